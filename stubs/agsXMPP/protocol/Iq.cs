// Stand-in for agsXMPP (protocol.iq roster and agent items) in SyraLin's build: written from SyraLin's callers only.
using agsXMPP.Xml.Dom;

namespace agsXMPP.protocol.iq.roster
{
    /// <summary>One contact of the roster (an &lt;item jid=".." name=".."/&gt; of jabber:iq:roster).</summary>
    public class RosterItem : Element
    {
        public RosterItem() { TagName = "item"; Namespace = "jabber:iq:roster"; }
        public Jid Jid { get { string s = GetAttribute("jid"); return s == null ? null : new Jid(s); } }
        public string Name { get { return GetAttribute("name"); } }
    }
}

namespace agsXMPP.protocol.iq.agent
{
    /// <summary>One service of the server (an &lt;agent jid=".."/&gt; of jabber:iq:agents).</summary>
    public class Agent : Element
    {
        public Agent() { TagName = "agent"; Namespace = "jabber:iq:agents"; }
        public Jid Jid { get { string s = GetAttribute("jid"); return s == null ? null : new Jid(s); } }
    }
}
