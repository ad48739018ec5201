// Stand-in for XihSolutions DotMSN (MSN Messenger) in SyraLin's build.
// The MSN servers are gone: a Messenger signs in to the server stand-in stubs/MsnServer over TCP at the
// address in the environment variable MSN_SERVER (host:port, default 127.0.0.1:1863). The server makes an
// account by its first sign-in and keeps its password and contact list (AddNewContact, RemoveContact,
// BlockContact); presence and switchboard conversations pass through it between the signed-in Messengers
// of any process, and arrive as their events, raised on the thread that reads the connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace XihSolutions.DotMSN
{
    public enum PresenceStatus { Offline, Online, Away }

    public delegate void ContactChangedEventHandler(object sender, ContactEventArgs e);
    public delegate void ConversationCreatedEventHandler(object sender, ConversationCreatedEventArgs e);
    public delegate void TextMessageReceivedEventHandler(object sender, TextMessageEventArgs e);
    public delegate void HandlerExceptionEventHandler(object sender, ExceptionEventArgs e);

    public class ContactEventArgs : EventArgs { public Contact Contact; }
    public class ConversationCreatedEventArgs : EventArgs { public Conversation Conversation; }
    public class ExceptionEventArgs : EventArgs { public Exception Exception; }
    public class TextMessageEventArgs : EventArgs { public Contact Sender; public TextMessage Message; }

    public class TextMessage
    {
        public TextMessage(string text) { Text = text; }
        public string Text { get; set; }
    }

    public class Credentials
    {
        public string Account { get; set; }
        public string Password { get; set; }
    }

    public class Contact
    {
        internal Contact(string mail) { Mail = mail; }
        public string Mail { get; private set; }
        public virtual PresenceStatus Status { get; set; }
        public bool Online { get { return Status != PresenceStatus.Offline; } }
    }

    /// <summary>The signed-in user: setting Status tells everyone who lists this account.</summary>
    public class Owner : Contact
    {
        private readonly Messenger _messenger;
        internal Owner(Messenger messenger, string mail) : base(mail) { _messenger = messenger; }

        public override PresenceStatus Status
        {
            get { return base.Status; }
            set
            {
                base.Status = value;
                if (_messenger.Connected) _messenger.Send("CHG " + value);
            }
        }
    }

    public class ContactList
    {
        internal readonly Dictionary<string, Contact> Items = new Dictionary<string, Contact>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The contact of that account, made on first use.</summary>
        public Contact GetContact(string mail)
        {
            lock (Items)
            {
                Contact c;
                if (!Items.TryGetValue(mail, out c)) Items[mail] = c = new Contact(mail);
                return c;
            }
        }
    }

    public class NSMessageHandler
    {
        private readonly Messenger _messenger;
        internal NSMessageHandler(Messenger messenger) { _messenger = messenger; ContactList = new ContactList(); }

        public ContactList ContactList { get; private set; }

        public event EventHandler SignedIn;
        public event EventHandler SignedOff;
        public event HandlerExceptionEventHandler AuthenticationError;
        public event ContactChangedEventHandler ContactOnline;
        public event ContactChangedEventHandler ContactOffline;
        public event ContactChangedEventHandler ContactStatusChanged;
        public event ContactChangedEventHandler ReverseAdded;

        internal void RaiseSignedIn() { if (SignedIn != null) SignedIn(this, EventArgs.Empty); }
        internal void RaiseSignedOff() { if (SignedOff != null) SignedOff(this, EventArgs.Empty); }
        internal void RaiseAuthenticationError(string message) { if (AuthenticationError != null) AuthenticationError(this, new ExceptionEventArgs { Exception = new Exception(message) }); }
        internal void RaiseReverseAdded(string mail) { if (ReverseAdded != null) ReverseAdded(this, new ContactEventArgs { Contact = ContactList.GetContact(mail) }); }

        /// <summary>Updates a listed contact and raises ContactOnline, ContactOffline or ContactStatusChanged.</summary>
        internal void SetStatus(string mail, PresenceStatus status)
        {
            Contact c = ContactList.GetContact(mail);
            PresenceStatus old = c.Status;
            c.Status = status;
            ContactChangedEventHandler h = old == PresenceStatus.Offline ? ContactOnline : status == PresenceStatus.Offline ? ContactOffline : ContactStatusChanged;
            if (old != status && h != null) h(this, new ContactEventArgs { Contact = c });
        }

        /// <summary>Adds an account to this user's list; if it is signed in, its status follows and it hears ReverseAdded.</summary>
        public Contact AddNewContact(string mail)
        {
            _messenger.Send("ADC " + mail);
            return ContactList.GetContact(mail);
        }

        public void RemoveContact(Contact contact)
        {
            _messenger.Send("REM " + contact.Mail);
            lock (ContactList.Items) ContactList.Items.Remove(contact.Mail);
        }

        /// <summary>The blocked account sees this user go offline and can no longer reach it.</summary>
        public void BlockContact(Contact contact)
        {
            _messenger.Send("BLK " + contact.Mail);
        }

        /// <summary>
        /// This stub only marks the conversation's switchboard connected and sends nothing, where
        /// DotMSN asks the notification server for a new switchboard session.
        /// </summary>
        public void RequestSwitchboard(SBMessageHandler switchboard, object initiator)
        {
            switchboard.Conversation.SwitchboardProcessor.Connected = true;
        }
    }

    public class SocketMessageProcessor
    {
        public bool Connected { get; internal set; }
    }

    public class SBMessageHandler
    {
        internal SBMessageHandler(Conversation conversation) { Conversation = conversation; Contacts = new List<Contact>(); }

        internal Conversation Conversation { get; private set; }
        public List<Contact> Contacts { get; private set; }
        public event TextMessageReceivedEventHandler TextMessageReceived;

        internal void RaiseTextMessage(string mail, string text)
        {
            if (TextMessageReceived != null)
                TextMessageReceived(this, new TextMessageEventArgs { Sender = Conversation.Messenger.Nameserver.ContactList.GetContact(mail), Message = new TextMessage(text) });
        }

        /// <summary>Delivers the message to every contact in this conversation.</summary>
        public void SendTextMessage(TextMessage message)
        {
            Conversation.Messenger.Send("MSG " + Conversation.Id + " " + Convert.ToBase64String(Encoding.UTF8.GetBytes(message.Text)));
        }

        /// <summary>Leaves the conversation; the others no longer list this user in it.</summary>
        public void Close()
        {
            Conversation.SwitchboardProcessor.Connected = false;
            Conversation.Messenger.Send("BYE " + Conversation.Id);
            lock (Contacts) Contacts.Clear();
        }
    }

    public class Conversation
    {
        internal Conversation(Messenger messenger, string id)
        {
            Messenger = messenger;
            Id = id;
            Switchboard = new SBMessageHandler(this);
            SwitchboardProcessor = new SocketMessageProcessor { Connected = true };
            lock (messenger.Conversations) messenger.Conversations[id] = this;
        }

        internal string Id { get; private set; }
        public Messenger Messenger { get; private set; }
        public SBMessageHandler Switchboard { get; private set; }
        public SocketMessageProcessor SwitchboardProcessor { get; private set; }

        /// <summary>Brings a signed-in contact into the conversation: its Messenger raises ConversationCreated, and the contact joins Switchboard.Contacts.</summary>
        public void Invite(Contact contact)
        {
            if (SwitchboardProcessor.Connected) Messenger.Send("CAL " + Id + " " + contact.Mail);
        }
    }

    public class Messenger
    {
        private TcpClient _tcp;
        private StreamWriter _out;
        internal readonly Dictionary<string, Conversation> Conversations = new Dictionary<string, Conversation>();

        public Messenger()
        {
            Credentials = new Credentials();
            Nameserver = new NSMessageHandler(this);
        }

        public Credentials Credentials { get; private set; }
        public Owner Owner { get; private set; }
        public NSMessageHandler Nameserver { get; private set; }
        public bool Connected { get; private set; }
        public event ConversationCreatedEventHandler ConversationCreated;

        internal void Send(string line)
        {
            try { lock (this) if (_out != null) _out.WriteLine(line); }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        /// <summary>
        /// Signs in on a thread of its own: SignedIn and a ContactOnline for each listed contact that is on,
        /// or AuthenticationError for a wrong password; SignedOff when the server cannot be reached or ends the connection.
        /// </summary>
        public void Connect()
        {
            string mail = Credentials.Account, password = Credentials.Password;
            string[] server = (Environment.GetEnvironmentVariable("MSN_SERVER") ?? "127.0.0.1:1863").Split(':');
            new Thread(() =>
            {
                TcpClient tcp = null;
                try
                {
                    tcp = new TcpClient(server[0], int.Parse(server[1]));
                    StreamReader reader = new StreamReader(tcp.GetStream(), Encoding.UTF8);
                    lock (this)
                    {
                        _tcp = tcp;
                        _out = new StreamWriter(tcp.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\r\n" };
                    }
                    Send("USR " + mail + " " + password);
                    if (reader.ReadLine() != "USR OK")
                    {
                        Close(tcp);
                        Nameserver.RaiseAuthenticationError("Authentication failed for " + mail);
                        return;
                    }
                    Owner = new Owner(this, mail) { Status = PresenceStatus.Online };
                    Connected = true;
                    Nameserver.RaiseSignedIn();
                    string line;
                    while ((line = reader.ReadLine()) != null) Dispatch(line.Split(' '));
                }
                catch (IOException) { }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
                if (Close(tcp)) Nameserver.RaiseSignedOff();
            }) { IsBackground = true }.Start();
        }

        /// <summary>Closes the connection and ends its conversations; true if it was still this Messenger's.</summary>
        private bool Close(TcpClient tcp)
        {
            lock (this)
            {
                if (tcp == null || _tcp != tcp) return tcp == null;
                _tcp = null;
                _out = null;
                Connected = false;
            }
            tcp.Close();
            lock (Conversations)
                foreach (Conversation c in Conversations.Values)
                {
                    c.SwitchboardProcessor.Connected = false;
                    lock (c.Switchboard.Contacts) c.Switchboard.Contacts.Clear();
                }
            return true;
        }

        /// <summary>Acts on one line from the server.</summary>
        private void Dispatch(string[] f)
        {
            Conversation c = null;
            if (f[0] == "RNG") c = new Conversation(this, f[1]);
            else lock (Conversations) Conversations.TryGetValue(f[1], out c);
            switch (f[0])
            {
                case "LST":
                case "NLN":
                    Nameserver.SetStatus(f[1], (PresenceStatus)Enum.Parse(typeof(PresenceStatus), f[2]));
                    break;
                case "FLN":
                    Nameserver.SetStatus(f[1], PresenceStatus.Offline);
                    break;
                case "RAD":
                    Nameserver.RaiseReverseAdded(f[1]);
                    break;
                case "RNG":
                    c.Switchboard.Contacts.Add(Nameserver.ContactList.GetContact(f[2]));
                    if (ConversationCreated != null) ConversationCreated(this, new ConversationCreatedEventArgs { Conversation = c });
                    break;
                case "JOI":
                    if (c != null) lock (c.Switchboard.Contacts) c.Switchboard.Contacts.Add(Nameserver.ContactList.GetContact(f[2]));
                    break;
                case "BYE":
                    if (c != null) lock (c.Switchboard.Contacts) c.Switchboard.Contacts.RemoveAll(x => x.Mail == f[2]);
                    break;
                case "MSG":
                    if (c != null) c.Switchboard.RaiseTextMessage(f[2], Encoding.UTF8.GetString(Convert.FromBase64String(f[3])));
                    break;
            }
        }

        public void Disconnect()
        {
            if (!Connected) return;
            Send("OUT");
            if (Close(_tcp)) Nameserver.RaiseSignedOff();
        }

        public Conversation CreateConversation()
        {
            return new Conversation(this, Guid.NewGuid().ToString("N"));
        }
    }
}

namespace XihSolutions.DotMSN.DataTransfer
{
    /// <summary>The header fields and body of a P2P (file transfer) message.</summary>
    [Serializable]
    public class P2PMessage
    {
        public uint SessionId { get; set; }
        public uint Identifier { get; set; }
        public ulong Offset { get; set; }
        public ulong TotalSize { get; set; }
        public uint MessageSize { get; set; }
        public uint Flags { get; set; }
        public uint AckSessionId { get; set; }
        public uint AckIdentifier { get; set; }
        public ulong AckTotalSize { get; set; }
        public uint Footer { get; set; }
        public byte[] InnerBody { get; set; }
    }
}
