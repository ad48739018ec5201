// Stand-in for agsXMPP (protocol.client) in SyraLin's build: written from SyraLin's callers only.
using System;
using agsXMPP.Xml.Dom;

namespace agsXMPP.protocol.client
{
    public enum MessageType { normal, chat, groupchat, headline, error }

    /// <summary>"available" is the absence of a type attribute.</summary>
    public enum PresenceType { available, subscribe, subscribed, unsubscribe, unsubscribed, unavailable, invisible, error, probe }

    public delegate void MessageHandler(object sender, Message msg);
    public delegate void PresenceHandler(object sender, Presence pres);

    /// <summary>A stanza with to/from addresses, the common part of message and presence.</summary>
    public abstract class Stanza : Element
    {
        protected Stanza(string tag) { TagName = tag; Namespace = "jabber:client"; }

        public Jid To
        {
            get { string s = GetAttribute("to"); return s == null ? null : new Jid(s); }
            set { SetAttribute("to", value == null ? null : value.ToString()); }
        }

        public Jid From
        {
            get { string s = GetAttribute("from"); return s == null ? null : new Jid(s); }
            set { SetAttribute("from", value == null ? null : value.ToString()); }
        }

        protected T TypeAttr<T>(T absent) where T : struct
        {
            T t;
            string s = GetAttribute("type");
            return s != null && Enum.TryParse(s, out t) ? t : absent;
        }
    }

    public class Message : Stanza
    {
        public Message() : base("message") { }

        /// <summary>No type attribute reads as normal.</summary>
        public MessageType Type
        {
            get { return TypeAttr(MessageType.normal); }
            set { SetAttribute("type", value == MessageType.normal ? null : value.ToString()); }
        }

        public string Body
        {
            get { return GetTag("body"); }
            set { if (value == null) RemoveTag("body"); else SetTag("body", value); }
        }
    }

    public class Presence : Stanza
    {
        public Presence() : base("presence") { }

        public PresenceType Type
        {
            get { return TypeAttr(PresenceType.available); }
            set { SetAttribute("type", value == PresenceType.available ? null : value.ToString()); }
        }
    }
}
