// Stand-in for agsXMPP (XmppClientConnection and its helpers) in SyraLin's build: written from SyraLin's callers only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using agsXMPP.Factory;
using agsXMPP.Net;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.agent;
using agsXMPP.protocol.iq.roster;
using agsXMPP.Xml.Dom;

namespace agsXMPP
{
    public enum XmppConnectionState { Disconnected, Connecting, Connected, Authenticating, Authenticated, Binding, Binded, SessionStarted }

    public delegate void ObjectHandler(object sender);
    public delegate void ErrorHandler(object sender, Exception ex);
    public delegate void XmppElementHandler(object sender, Element e);
    public delegate void XmppConnectionStateHandler(object sender, XmppConnectionState state);
    public delegate void MessageCB(object sender, Message msg, object data);
    public delegate void SaslHandler(object sender, SaslEventArgs args);

    public class SaslEventArgs : EventArgs
    {
        /// <summary>The mechanism about to be used (this stand-in signs in with PLAIN only).</summary>
        public string Mechanism { get; set; }
    }

    /// <summary>
    /// A client stream over TCP to Server:Port (ConnectServer when set and not auto-resolving;
    /// there is no SRV lookup, so auto-resolving connects to Server itself). Incoming stanzas are
    /// built through ElementFactory and raised as events on the connection's reader thread.
    /// With Username set, Open signs in: SASL PLAIN, resource bind, session, then OnLogin, the
    /// roster and the agents list. Without it the stream carries stanzas as soon as it is open.
    /// </summary>
    public class XmppClientConnection
    {
        public delegate void RosterHandler(object sender, RosterItem item);
        public delegate void AgentHandler(object sender, Agent agent);

        static XmppClientConnection()
        {
            ElementFactory.AddElementType("message", "jabber:client", typeof(Message));
            ElementFactory.AddElementType("presence", "jabber:client", typeof(Presence));
            ElementFactory.AddElementType("item", "jabber:iq:roster", typeof(RosterItem));
            ElementFactory.AddElementType("agent", "jabber:iq:agents", typeof(Agent));
        }

        public XmppClientConnection() : this(false) { }

        /// <summary>The fork's switch; its callers do not show what it selects, so it changes nothing here.</summary>
        public XmppClientConnection(bool flag)
        {
            ClientSocket = new ClientSocket();
            MessageGrabber = new MessageGrabber(this);
            PresenceManager = new PresenceManager(this);
            RosterManager = new RosterManager(this);
        }

        public string Server { get; set; }
        public int Port { get; set; } = 5222;
        public string ConnectServer { get; set; }
        public bool AutoResolveConnectServer { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Resource { get; set; }
        public AddressFamily NetworkType { get; set; } = AddressFamily.InterNetwork;
        /// <summary>Kept only: the stand-in never negotiates stream compression.</summary>
        public bool UseCompression { get; set; }
        /// <summary>Sends a single space every KeepAliveInterval seconds while connected.</summary>
        public bool KeepAlive { get; set; } = true;
        public int KeepAliveInterval { get; set; } = 120;
        /// <summary>The full address the server bound after sign-in.</summary>
        public Jid MyJID { get; private set; }

        public ClientSocket ClientSocket { get; private set; }
        public MessageGrabber MessageGrabber { get; private set; }
        public PresenceManager PresenceManager { get; private set; }
        public RosterManager RosterManager { get; private set; }

        private XmppConnectionState _state;
        public XmppConnectionState XmppConnectionState { get { return _state; } }

        public event MessageHandler OnMessage;
        public event PresenceHandler OnPresence;
        public event ErrorHandler OnError;
        public event ErrorHandler OnSocketError;
        public event ObjectHandler OnLogin;
        public event ObjectHandler OnClose;
        public event ObjectHandler OnAgentStart;
        public event ObjectHandler OnAgentEnd;
        public event AgentHandler OnAgentItem;
        public event RosterHandler OnRosterItem;
        public event XmppElementHandler OnAuthError;
        public event XmppConnectionStateHandler OnXmppConnectionStateChanged;
        public event SaslHandler OnSaslStart;

        private bool _session;

        /// <summary>Connects on a background thread and returns at once.</summary>
        public void Open()
        {
            SetState(XmppConnectionState.Connecting);
            new Thread(Run) { IsBackground = true, Name = "XMPP " + Server }.Start();
        }

        /// <summary>Ends the stream, then closes the socket.</summary>
        public void Close()
        {
            try { ClientSocket.Send("</stream:stream>"); } catch { }
            ClientSocket.Disconnect();
        }

        public void SocketDisconnect() { ClientSocket.Disconnect(); }

        /// <summary>Writes the element to the stream; throws when no socket is open.</summary>
        public void Send(Element e) { ClientSocket.Send(e.ToString()); }

        /// <summary>Announces this client as available.</summary>
        public void SendMyPresence() { Send(new Presence()); }

        private void Run()
        {
            TcpClient tcp = new TcpClient(NetworkType);
            Timer keepAlive = null;
            bool attached = false;
            try
            {
                tcp.Connect(AutoResolveConnectServer || string.IsNullOrEmpty(ConnectServer) ? Server : ConnectServer, Port);
                Stream stream = ClientSocket.Attach(tcp);
                attached = true;
                SetState(XmppConnectionState.Connected);
                if (KeepAlive && KeepAliveInterval > 0)
                    keepAlive = new Timer(delegate { try { ClientSocket.Send(" "); } catch { } }, null, KeepAliveInterval * 1000, KeepAliveInterval * 1000);
                XmlReader r = OpenStream(stream);
                while (r.Read())
                {
                    if (r.NodeType == XmlNodeType.EndElement && r.Depth == 0) break;
                    if (r.NodeType != XmlNodeType.Element || r.Depth != 1) continue;
                    Element e = ElementFactory.ReadElement(r);
                    bool restart = false;
                    try { restart = Handle(e); }
                    catch (Exception ex) { Raise(() => OnError?.Invoke(this, ex)); }
                    if (restart) r = OpenStream(stream);
                }
            }
            catch (Exception ex)
            {
                // Not raised when the socket was closed on purpose (Close, SocketDisconnect, a newer Open).
                if (!attached || ClientSocket.Owns(tcp)) Raise(() => OnSocketError?.Invoke(this, ex));
            }
            if (keepAlive != null) keepAlive.Dispose();
            tcp.Close();
            if (!ClientSocket.Owns(tcp) && ClientSocket.Connected) return; // a newer Open owns the connection
            ClientSocket.Disconnect();
            SetState(XmppConnectionState.Disconnected);
            Raise(() => OnClose?.Invoke(this));
        }

        /// <summary>Sends a stream header and returns a reader for the server's stream.</summary>
        private XmlReader OpenStream(Stream stream)
        {
            ClientSocket.Send("<?xml version='1.0'?><stream:stream to='" + Server + "' xmlns='jabber:client' xmlns:stream='http://etherx.jabber.org/streams' version='1.0'>");
            return XmlReader.Create(stream, new XmlReaderSettings { IgnoreWhitespace = true, CloseInput = false, DtdProcessing = DtdProcessing.Prohibit });
        }

        /// <summary>Handles one stanza; true when the stream must be opened again (after SASL success).</summary>
        private bool Handle(Element e)
        {
            switch (e.TagName)
            {
                case "features": Features(e); break;
                case "success":
                    SetState(XmppConnectionState.Authenticated);
                    return true;
                case "failure":
                    Raise(() => OnAuthError?.Invoke(this, e));
                    Close();
                    break;
                case "error":
                    Raise(() => OnError?.Invoke(this, new Exception("stream error: " + e)));
                    break;
                case "message":
                    if (!(e is Message)) break;
                    MessageGrabber.Handle((Message)e);
                    Raise(() => OnMessage?.Invoke(this, (Message)e));
                    break;
                case "presence":
                    if (e is Presence) Raise(() => OnPresence?.Invoke(this, (Presence)e));
                    break;
                case "iq": Iq(e); break;
            }
            return false;
        }

        private void Features(Element e)
        {
            if (string.IsNullOrEmpty(Username)) return;
            Element mechanisms = e.SelectSingleElement("mechanisms");
            if (mechanisms != null)
            {
                bool plain = false;
                foreach (Element m in mechanisms.SelectElements("mechanism")) plain |= m.Value == "PLAIN";
                if (!plain)
                {
                    Raise(() => OnAuthError?.Invoke(this, e));
                    Close();
                    return;
                }
                SaslEventArgs args = new SaslEventArgs { Mechanism = "PLAIN" };
                // A handler's change to args.Mechanism is never read back, so PLAIN is sent
                // whatever the handler sets; agsXMPP lets an OnSaslStart handler choose the
                // mechanism itself, through the Auto and Mechanism properties of its
                // SaslEventArgs.
                Raise(() => OnSaslStart?.Invoke(this, args));
                SetState(XmppConnectionState.Authenticating);
                Element auth = new Element("auth", Convert.ToBase64String(Encoding.UTF8.GetBytes("\0" + Username + "\0" + Password)), "urn:ietf:params:xml:ns:xmpp-sasl");
                auth.SetAttribute("mechanism", "PLAIN");
                Send(auth);
            }
            else if (e.HasTag("bind"))
            {
                _session = e.HasTag("session");
                SetState(XmppConnectionState.Binding);
                Element bind = new Element("bind", null, "urn:ietf:params:xml:ns:xmpp-bind");
                if (!string.IsNullOrEmpty(Resource)) bind.AddChild(new Element("resource", Resource));
                SendIq("set", "bind", null, bind);
            }
        }

        private void Iq(Element iq)
        {
            string type = iq.GetAttribute("type"), id = iq.GetAttribute("id");
            Element query = iq.SelectSingleElement("query");
            if (type == "error" && (id == "bind" || id == "session"))
                throw new Exception("sign-in refused: " + iq);
            if (type == "result" && id == "bind")
            {
                MyJID = new Jid(iq.SelectSingleElement("bind").GetTag("jid"));
                SetState(XmppConnectionState.Binded);
                if (_session) SendIq("set", "session", null, new Element("session", null, "urn:ietf:params:xml:ns:xmpp-session"));
                else LoggedIn();
            }
            else if (type == "result" && id == "session") LoggedIn();
            else if (id == "agents" && (type == "result" || type == "error"))
            {
                Raise(() => OnAgentStart?.Invoke(this));
                if (query != null)
                    foreach (Agent a in query.SelectElements(typeof(Agent))) Raise(() => OnAgentItem?.Invoke(this, a));
                Raise(() => OnAgentEnd?.Invoke(this));
            }
            else if (query != null && query.Namespace == "jabber:iq:roster" && (type == "result" || type == "set"))
            {
                // Roster items are raised one by one with no start or end event around them;
                // agsXMPP raises OnRosterStart before and OnRosterEnd after the items of a roster
                // result.
                foreach (RosterItem item in query.SelectElements(typeof(RosterItem))) Raise(() => OnRosterItem?.Invoke(this, item));
                if (type == "set") Reply(iq, "result", null);
            }
            else if (type == "get" || type == "set")
            {
                Element error = new Element("error");
                error.SetAttribute("type", "cancel");
                error.AddChild(new Element("service-unavailable", null, "urn:ietf:params:xml:ns:xmpp-stanzas"));
                Reply(iq, "error", error);
            }
        }

        private void LoggedIn()
        {
            SetState(XmppConnectionState.SessionStarted);
            Raise(() => OnLogin?.Invoke(this));
            // The roster and agents requests go out after every sign-in here; agsXMPP sends them
            // only while its AutoRoster and AutoAgents switches are on (both on by default), and
            // this stub has no such switches.
            SendIq("get", "roster", null, new Element("query", null, "jabber:iq:roster"));
            SendIq("get", "agents", Server, new Element("query", null, "jabber:iq:agents"));
        }

        internal void SendIq(string type, string id, string to, Element child)
        {
            Element iq = new Element("iq", null, "jabber:client");
            iq.SetAttribute("type", type);
            iq.SetAttribute("id", id);
            iq.SetAttribute("to", to);
            if (child != null) iq.AddChild(child);
            Send(iq);
        }

        private void Reply(Element iq, string type, Element child)
        {
            SendIq(type, iq.GetAttribute("id"), iq.GetAttribute("from"), child);
        }

        private void SetState(XmppConnectionState state)
        {
            _state = state;
            Raise(() => OnXmppConnectionStateChanged?.Invoke(this, state));
        }

        /// <summary>Raises an event; a handler's exception is not let through to the reader thread.</summary>
        private static void Raise(Action raise)
        {
            try { raise(); } catch { }
        }
    }

    /// <summary>Calls back for messages from chosen contacts (compared with the given comparer).</summary>
    public class MessageGrabber
    {
        private readonly XmppClientConnection _con;
        private readonly Dictionary<string, object[]> _grabs = new Dictionary<string, object[]>();

        internal MessageGrabber(XmppClientConnection con) { _con = con; }

        public void Add(Jid jid, IComparer comparer, MessageCB cb, object data)
        {
            lock (_grabs) _grabs[jid.ToString()] = new object[] { jid, comparer, cb, data };
        }

        public void Remove(Jid jid)
        {
            lock (_grabs) _grabs.Remove(jid.ToString());
        }

        internal void Handle(Message msg)
        {
            if (msg.From == null) return;
            List<object[]> grabs;
            lock (_grabs) grabs = new List<object[]>(_grabs.Values);
            foreach (object[] g in grabs)
                if (((IComparer)g[1]).Compare(g[0], msg.From) == 0)
                    ((MessageCB)g[2])(_con, msg, g[3]);
        }
    }

    public class PresenceManager
    {
        private readonly XmppClientConnection _con;
        internal PresenceManager(XmppClientConnection con) { _con = con; }

        /// <summary>Withdraws the contact's permission to see this account's presence.</summary>
        public void Unsubscribe(Jid jid)
        {
            _con.Send(new Presence { Type = PresenceType.unsubscribe, To = new Jid(jid.Bare) });
        }
    }

    public class RosterManager
    {
        private readonly XmppClientConnection _con;
        internal RosterManager(XmppClientConnection con) { _con = con; }

        /// <summary>Asks the server to delete the contact from the roster.</summary>
        public void RemoveRosterItem(Jid jid)
        {
            Element item = new Element("item");
            item.SetAttribute("jid", jid.Bare);
            item.SetAttribute("subscription", "remove");
            Element query = new Element("query", null, "jabber:iq:roster");
            query.AddChild(item);
            _con.SendIq("set", "remove-" + jid.Bare, null, query);
        }
    }
}

namespace agsXMPP.Net
{
    /// <summary>The connection's TCP socket; OnDisconnect is raised once each time an open socket is closed.</summary>
    public class ClientSocket
    {
        private TcpClient _tcp;
        private Stream _stream;

        public event ObjectHandler OnDisconnect;

        public bool Connected { get { return _tcp != null; } }

        internal Stream Attach(TcpClient tcp)
        {
            lock (this) { _tcp = tcp; _stream = tcp.GetStream(); return _stream; }
        }

        internal bool Owns(TcpClient tcp) { return _tcp == tcp; }

        internal void Send(string xml)
        {
            byte[] data = Encoding.UTF8.GetBytes(xml);
            lock (this)
            {
                if (_stream == null) throw new IOException("Not connected.");
                _stream.Write(data, 0, data.Length);
            }
        }

        public void Disconnect()
        {
            TcpClient tcp;
            lock (this) { tcp = _tcp; _tcp = null; _stream = null; }
            if (tcp == null) return;
            tcp.Close();
            if (OnDisconnect != null) try { OnDisconnect(this); } catch { }
        }
    }
}
