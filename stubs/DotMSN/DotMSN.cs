// Stand-in for XihSolutions DotMSN (MSN Messenger) in SyraLin's build.
// The MSN servers are gone, so the Messengers of one process meet in an in-process server (MsnServer):
// an account is made by its first sign-in and keeps that password and its contact list (AddNewContact,
// RemoveContact, BlockContact). Presence and switchboard conversations pass between signed-in Messengers
// and arrive as their events, raised on the caller's thread (sign-in on a thread of its own).
using System;
using System.Collections.Generic;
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
                if (_messenger.Connected) MsnServer.Announce(_messenger, false);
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

    internal static class MsnServer
    {
        internal class Account
        {
            public string Password;
            public List<string> Contacts = new List<string>();
            public List<string> Blocked = new List<string>();
        }

        internal static readonly object Lock = new object();
        internal static readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);
        internal static readonly Dictionary<string, Messenger> Online = new Dictionary<string, Messenger>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The signed-in Messenger of that account, unless it has blocked <paramref name="from"/>.</summary>
        internal static Messenger Reach(string mail, string from)
        {
            lock (Lock)
            {
                Messenger m;
                return Online.TryGetValue(mail, out m) && !Accounts[mail].Blocked.Contains(from) ? m : null;
            }
        }

        /// <summary>Tells each signed-in Messenger that lists <paramref name="who"/> its current status.</summary>
        internal static void Announce(Messenger who, bool leaving)
        {
            string mail = who.Owner.Mail;
            List<Messenger> watchers = new List<Messenger>();
            lock (Lock)
            {
                foreach (Messenger m in Online.Values)
                    if (m != who && Accounts[m.Owner.Mail].Contacts.Contains(mail)) watchers.Add(m);
                if (Accounts[mail].Blocked.Count > 0) watchers.RemoveAll(m => Accounts[mail].Blocked.Contains(m.Owner.Mail));
            }
            foreach (Messenger m in watchers)
                m.Nameserver.SetStatus(mail, leaving ? PresenceStatus.Offline : who.Owner.Status);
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

        /// <summary>Updates a listed contact and raises ContactOnline, ContactOffline or ContactStatusChanged.</summary>
        internal void SetStatus(string mail, PresenceStatus status)
        {
            Contact c = ContactList.GetContact(mail);
            PresenceStatus old = c.Status;
            c.Status = status;
            ContactChangedEventHandler h = old == PresenceStatus.Offline ? ContactOnline : status == PresenceStatus.Offline ? ContactOffline : ContactStatusChanged;
            if (old != status && h != null) h(this, new ContactEventArgs { Contact = c });
        }

        private MsnServer.Account Account { get { return MsnServer.Accounts[_messenger.Owner.Mail]; } }

        /// <summary>Adds an account to this user's list; if it is signed in, it hears ReverseAdded.</summary>
        public Contact AddNewContact(string mail)
        {
            lock (MsnServer.Lock) if (!Account.Contacts.Contains(mail)) Account.Contacts.Add(mail);
            Contact c = ContactList.GetContact(mail);
            Messenger other = MsnServer.Reach(mail, _messenger.Owner.Mail);
            if (other != null)
            {
                SetStatus(mail, other.Owner.Status);
                if (other.Nameserver.ReverseAdded != null)
                    other.Nameserver.ReverseAdded(other.Nameserver, new ContactEventArgs { Contact = other.Nameserver.ContactList.GetContact(_messenger.Owner.Mail) });
            }
            return c;
        }

        public void RemoveContact(Contact contact)
        {
            lock (MsnServer.Lock) Account.Contacts.Remove(contact.Mail);
            lock (ContactList.Items) ContactList.Items.Remove(contact.Mail);
        }

        /// <summary>The blocked account sees this user go offline and can no longer reach it.</summary>
        public void BlockContact(Contact contact)
        {
            lock (MsnServer.Lock) if (!Account.Blocked.Contains(contact.Mail)) Account.Blocked.Add(contact.Mail);
            Messenger other;
            lock (MsnServer.Lock) MsnServer.Online.TryGetValue(contact.Mail, out other);
            if (other != null) other.Nameserver.SetStatus(_messenger.Owner.Mail, PresenceStatus.Offline);
        }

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
        internal readonly List<SBMessageHandler> Peers = new List<SBMessageHandler>();
        internal SBMessageHandler(Conversation conversation) { Conversation = conversation; Contacts = new List<Contact>(); }

        internal Conversation Conversation { get; private set; }
        public List<Contact> Contacts { get; private set; }
        public event TextMessageReceivedEventHandler TextMessageReceived;

        /// <summary>Delivers the message to every contact in this conversation.</summary>
        public void SendTextMessage(TextMessage message)
        {
            string me = Conversation.Messenger.Owner.Mail;
            foreach (SBMessageHandler peer in Peers.ToArray())
                if (peer.TextMessageReceived != null)
                    peer.TextMessageReceived(peer, new TextMessageEventArgs { Sender = peer.Conversation.Messenger.Nameserver.ContactList.GetContact(me), Message = message });
        }

        /// <summary>Leaves the conversation; the others no longer list this user in it.</summary>
        public void Close()
        {
            Conversation.SwitchboardProcessor.Connected = false;
            foreach (SBMessageHandler peer in Peers.ToArray())
            {
                peer.Peers.Remove(this);
                peer.Contacts.RemoveAll(c => c.Mail == Conversation.Messenger.Owner.Mail);
            }
            Peers.Clear();
            Contacts.Clear();
        }
    }

    public class Conversation
    {
        internal Conversation(Messenger messenger)
        {
            Messenger = messenger;
            Switchboard = new SBMessageHandler(this);
            SwitchboardProcessor = new SocketMessageProcessor { Connected = true };
        }

        public Messenger Messenger { get; private set; }
        public SBMessageHandler Switchboard { get; private set; }
        public SocketMessageProcessor SwitchboardProcessor { get; private set; }

        /// <summary>Brings a signed-in contact into the conversation; its Messenger raises ConversationCreated.</summary>
        public void Invite(Contact contact)
        {
            Messenger other = MsnServer.Reach(contact.Mail, Messenger.Owner.Mail);
            if (other == null || !SwitchboardProcessor.Connected) return;
            Conversation theirs = new Conversation(other);
            theirs.Switchboard.Contacts.Add(other.Nameserver.ContactList.GetContact(Messenger.Owner.Mail));
            foreach (SBMessageHandler peer in Switchboard.Peers)
            {
                theirs.Switchboard.Peers.Add(peer);
                peer.Peers.Add(theirs.Switchboard);
                peer.Contacts.Add(peer.Conversation.Messenger.Nameserver.ContactList.GetContact(contact.Mail));
            }
            theirs.Switchboard.Peers.Add(Switchboard);
            Switchboard.Peers.Add(theirs.Switchboard);
            Switchboard.Contacts.Add(contact);
            other.RaiseConversationCreated(theirs);
        }
    }

    public class Messenger
    {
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

        internal void RaiseConversationCreated(Conversation c) { if (ConversationCreated != null) ConversationCreated(this, new ConversationCreatedEventArgs { Conversation = c }); }

        /// <summary>
        /// Signs in on a thread of its own: SignedIn and a ContactOnline for each listed contact that is on,
        /// or AuthenticationError for a wrong password.
        /// </summary>
        public void Connect()
        {
            string mail = Credentials.Account, password = Credentials.Password;
            new Thread(() =>
            {
                MsnServer.Account account;
                lock (MsnServer.Lock)
                {
                    if (!MsnServer.Accounts.TryGetValue(mail, out account) && !string.IsNullOrEmpty(password))
                        MsnServer.Accounts[mail] = account = new MsnServer.Account { Password = password };
                    if (account != null && account.Password == password)
                    {
                        Owner = new Owner(this, mail) { Status = PresenceStatus.Online };
                        MsnServer.Online[mail] = this;
                        Connected = true;
                    }
                }
                if (!Connected)
                {
                    Nameserver.RaiseAuthenticationError("Authentication failed for " + mail);
                    return;
                }
                Nameserver.RaiseSignedIn();
                foreach (string c in account.Contacts.ToArray())
                {
                    Messenger other = MsnServer.Reach(c, mail);
                    Nameserver.ContactList.GetContact(c);
                    if (other != null) Nameserver.SetStatus(c, other.Owner.Status);
                }
                MsnServer.Announce(this, false);
            }) { IsBackground = true }.Start();
        }

        public void Disconnect()
        {
            if (!Connected) return;
            lock (MsnServer.Lock) MsnServer.Online.Remove(Owner.Mail);
            MsnServer.Announce(this, true);
            Connected = false;
            Nameserver.RaiseSignedOff();
        }

        public Conversation CreateConversation()
        {
            return new Conversation(this);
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
