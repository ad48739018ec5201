// Stand-in for csammisrun OscarLib (AIM/ICQ) in SyraLin's build.
// The OSCAR servers are gone, so a Session talks over TCP to stubs/OscarServer, found at OSCAR_SERVER
// (address:port), else on 127.0.0.1 at the port given to Logon; the host given there, the real service's,
// is never asked. As the real library does, the session keeps its copy of the server-stored buddy list
// (SSI), choosing the IDs of the items it adds and storing the list on the server after each change.
// Messages, presence, authorisation and file transfers (the bytes relayed by the server) arrive as events.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace csammisrun.OscarLib
{
    /// <summary>
    /// Runs an AIM/ICQ session over TCP in packets that are an Int32 count followed by that many
    /// BinaryWriter strings. Logon connects on a background thread, sends the logon packet, and
    /// then reads packets until the stream fails, handing each one to Handle. Handle raises the
    /// session's own events or passes the packet to the Messages and Statuses managers. Groups and
    /// Buddies, both guarded by Lock, hold the local copy of the stored list: a server "list"
    /// packet replaces them whole, and each local add or remove sends the full list back. File
    /// transfers are keyed by cookie string in _transfers, and the sender streams base64 pieces on
    /// its own thread after an "accept".
    /// </summary>
    [Flags]
    public enum Capabilities { None = 0 }

    [Flags]
    public enum Classification { None = 0, Away = 0x20, ICQ = 0x40 }

    public enum LoginErrorCode { WrongPassword, CantReachAuthServer }

    public enum ServerErrorCode { RecipientNotLoggedIn }

    public sealed class Cookie
    {
        private readonly string _id;
        internal Cookie(string id) { _id = id; }
        public override string ToString() { return _id; }
    }

    public class UserInfo
    {
        public string ScreenName;
        public Classification Class;
    }

    public class UserInfoResponse
    {
        public UserInfo Info;
    }

    public class InstantMessage
    {
        public string ScreenName;
        public string Message;
    }

    public class MessageReceivedEventArgs : EventArgs
    {
        public InstantMessage Message;
    }

    public class SSIGroup
    {
        public string Name;
        public ushort ID;
        public List<ushort> Children = new List<ushort>();
    }

    public class SSIBuddy
    {
        public string Name;
        public string DisplayName;
        public ushort GroupID;
        public ushort ID;
    }

    public delegate void LoginCompletedHandler(Session sess);
    public delegate void LoginFailedHandler(Session sess, LoginErrorCode reason);
    public delegate void ErrorMessageHandler(Session sess, ServerErrorCode error);
    public delegate void WarningMessageHandler(Session sess, ServerErrorCode error);
    public delegate void InformationMessageHandler(Session sess, string message);
    public delegate void MessageReceivedHandler(object sender, MessageReceivedEventArgs e);
    public delegate void UserOfflineHandler(object sender, UserInfo userinfo);
    public delegate void UserStatusReceivedHandler(object sender, UserInfo userinfo);
    public delegate void UserInfoReceivedHandler(object sender, UserInfoResponse info);
    public delegate void AuthorizationRequestReceivedHandler(Session sess, string screenname, string reason);
    public delegate void AuthorizationResponseReceivedHandler(Session sess, string screenname, bool authorizationGranted, string reason);
    public delegate void MasterGroupItemReceivedHandler(Session sess, int numgroups);
    public delegate void GroupItemReceivedHandler(Session sess, SSIGroup group);
    public delegate void BuddyItemReceivedHandler(Session sess, SSIBuddy buddy);
    public delegate void ContactListFinishedHandler(Session sess, DateTime lastModificationDate);
    public delegate void FileTransferProgressHandler(Session sess, Cookie cookie, uint bytesTransfered, uint bytesTotal);
    public delegate void FileTransferCompletedHandler(Session sess, Cookie cookie);
    public delegate void FileTransferCancelledHandler(Session sess, UserInfo other, Cookie cookie, string reason);
    public delegate void FileTransferRequestReceivedHandler(Session sess, UserInfo sender, string IP, string filename, uint filesize, string message, Cookie key);

    public class MessageManager
    {
        private readonly Session _session;
        internal MessageManager(Session session) { _session = session; }

        public event MessageReceivedHandler MessageReceived;

        public void SendMessage(string screenName, string message) { _session.Send("msg", screenName, message); }

        internal void Raise(string screenName, string message)
        {
            if (MessageReceived != null) MessageReceived(this, new MessageReceivedEventArgs { Message = new InstantMessage { ScreenName = screenName, Message = message } });
        }
    }

    public class StatusManager
    {
        private readonly Session _session;
        internal StatusManager(Session session) { _session = session; }

        public event UserOfflineHandler UserOffline;
        public event UserStatusReceivedHandler UserStatusReceived;
        public event UserInfoReceivedHandler UserInfoReceived;

        /// <summary>
        /// The away text is dropped here and only the flag "1" goes to the server, so buddies learn
        /// that the user is away but never read the message; the real library sends the away
        /// message text itself.
        /// </summary>
        public void SetAwayMessage(string message) { _session.Send("away", "1"); }
        public void DropAwayMessage() { _session.Send("away", "0"); }

        internal void RaiseStatus(UserInfo info) { if (UserStatusReceived != null) UserStatusReceived(this, info); }
        internal void RaiseOffline(UserInfo info) { if (UserOffline != null) UserOffline(this, info); }
    }

    public class SSIManager
    {
        private readonly Session _session;
        internal SSIManager(Session session) { _session = session; }

        public SSIGroup GetGroupByID(ushort id)
        {
            lock (_session.Lock) return _session.Groups.Find(g => g.ID == id);
        }

        public List<SSIBuddy> GetSSIBuddyList()
        {
            lock (_session.Lock) return new List<SSIBuddy>(_session.Buddies);
        }
    }

    public class Session
    {
        private class Transfer
        {
            public string Peer, Path;
            public FileStream File;
            public uint Size, Done;
        }

        private readonly string _password;
        private string _server;
        private TcpClient _client;
        private BinaryWriter _writer;
        private readonly Dictionary<string, Transfer> _transfers = new Dictionary<string, Transfer>();
        internal readonly object Lock = new object();
        internal List<SSIGroup> Groups = new List<SSIGroup>();
        internal List<SSIBuddy> Buddies = new List<SSIBuddy>();

        public Session(string screenName, string password)
        {
            ScreenName = screenName;
            _password = password;
            Messages = new MessageManager(this);
            Statuses = new StatusManager(this);
            SSI = new SSIManager(this);
        }

        public string ScreenName { get; private set; }
        public Capabilities ClientCapabilities { get; set; }
        public bool LoggedIn { get; private set; }
        public MessageManager Messages { get; private set; }
        public StatusManager Statuses { get; private set; }
        public SSIManager SSI { get; private set; }

        public event LoginCompletedHandler LoginCompleted;
        public event LoginFailedHandler LoginFailed;
        public event ErrorMessageHandler ErrorMessage;
        public event WarningMessageHandler WarningMessage;
        public event InformationMessageHandler StatusUpdate;
        public event AuthorizationRequestReceivedHandler AuthorizationRequestReceived;
        public event AuthorizationResponseReceivedHandler AuthorizationResponseReceived;
        public event MasterGroupItemReceivedHandler MasterGroupItemReceived;
        public event GroupItemReceivedHandler GroupItemReceived;
        public event BuddyItemReceivedHandler BuddyItemReceived;
        public event ContactListFinishedHandler ContactListFinished;
        public event FileTransferProgressHandler FileTransferProgress;
        public event FileTransferCompletedHandler FileTransferCompleted;
        public event FileTransferCancelledHandler FileTransferCancelled;
        public event FileTransferRequestReceivedHandler FileTransferRequestReceived;

        private static UserInfo Info(string screenName, bool away)
        {
            uint uin;
            Classification c = away ? Classification.Away : Classification.None;
            if (uint.TryParse(screenName, out uin)) c |= Classification.ICQ;
            return new UserInfo { ScreenName = screenName, Class = c };
        }

        /// <summary>Sends one packet to the server: a count, then that many strings.</summary>
        internal void Send(params string[] packet)
        {
            try
            {
                lock (Lock)
                {
                    if (_writer == null) return;
                    _writer.Write(packet.Length);
                    foreach (string f in packet) _writer.Write(f);
                    _writer.Flush();
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        /// <summary>Logs on in the background, as the real session does: the outcome and the stored list arrive as events.</summary>
        public void Logon(string host, int port)
        {
            string[] at = (Environment.GetEnvironmentVariable("OSCAR_SERVER") ?? "127.0.0.1:" + port).Split(':');
            new Thread(() =>
            {
                TcpClient client;
                try { client = new TcpClient(at[0], int.Parse(at[1])); }
                catch (SocketException)
                {
                    if (LoginFailed != null) LoginFailed(this, LoginErrorCode.CantReachAuthServer);
                    return;
                }
                lock (Lock)
                {
                    if (_client != null) _client.Close();
                    _client = client;
                    _server = at[0];
                    _writer = new BinaryWriter(client.GetStream());
                }
                Send("logon", ScreenName, _password);
                BinaryReader reader = new BinaryReader(client.GetStream());
                try
                {
                    while (true)
                    {
                        string[] p = new string[reader.ReadInt32()];
                        for (int i = 0; i < p.Length; i++) p[i] = reader.ReadString();
                        Handle(p);
                    }
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
        }

        /// <summary>Raises the events of one packet from the server.</summary>
        private void Handle(string[] p)
        {
            switch (p[0])
            {
                case "ok":
                    LoggedIn = true;
                    if (LoginCompleted != null) LoginCompleted(this);
                    break;
                case "fail":
                    if (LoginFailed != null) LoginFailed(this, LoginErrorCode.WrongPassword);
                    break;
                case "list":
                    List<SSIGroup> groups = new List<SSIGroup>();
                    List<SSIBuddy> buddies = new List<SSIBuddy>();
                    for (int i = 1; i + 4 < p.Length; i += 5)
                        if (p[i] == "g") groups.Add(new SSIGroup { ID = ushort.Parse(p[i + 1]), Name = p[i + 3] });
                        else buddies.Add(new SSIBuddy { ID = ushort.Parse(p[i + 1]), GroupID = ushort.Parse(p[i + 2]), Name = p[i + 3], DisplayName = p[i + 4] });
                    foreach (SSIBuddy b in buddies)
                    {
                        SSIGroup g = groups.Find(x => x.ID == b.GroupID);
                        if (g != null) g.Children.Add(b.ID);
                    }
                    lock (Lock)
                    {
                        Groups = groups;
                        Buddies = buddies;
                    }
                    if (MasterGroupItemReceived != null) MasterGroupItemReceived(this, groups.Count);
                    foreach (SSIGroup g in groups)
                        if (GroupItemReceived != null) GroupItemReceived(this, g);
                    foreach (SSIBuddy b in buddies)
                        if (BuddyItemReceived != null) BuddyItemReceived(this, b);
                    // DateTime.Now stands in for the list's last-modified time here, so it changes
                    // on every load, whereas the real library reports the modification date held
                    // by the server.
                    if (ContactListFinished != null) ContactListFinished(this, DateTime.Now);
                    break;
                case "status":
                    Statuses.RaiseStatus(Info(p[1], p[2] == "1"));
                    break;
                case "offline":
                    Statuses.RaiseOffline(Info(p[1], false));
                    break;
                case "msg":
                    Messages.Raise(p[1], p[2]);
                    break;
                case "auth":
                    if (AuthorizationRequestReceived != null) AuthorizationRequestReceived(this, p[1], p[2]);
                    break;
                case "authresp":
                    if (AuthorizationResponseReceived != null) AuthorizationResponseReceived(this, p[1], p[2] == "1", p[3]);
                    break;
                case "error":
                    // Every "error" packet becomes RecipientNotLoggedIn in this stub, whatever the
                    // server meant; the real library passes on the error code that the server
                    // sent.
                    if (ErrorMessage != null) ErrorMessage(this, ServerErrorCode.RecipientNotLoggedIn);
                    break;
                default:
                    HandleTransfer(p[0], p[1], new Cookie(p[2]), p);
                    break;
            }
        }

        public void Logoff()
        {
            lock (Lock)
            {
                LoggedIn = false;
                if (_client != null) _client.Close();
                _client = null;
                _writer = null;
            }
        }

        /// <summary>Starts presence: this session hears which buddies are on, and those listing it hear it is on.</summary>
        public void ActivateBuddyList() { Send("activate"); }

        #region Server-stored buddy list

        private ushort NextID()
        {
            int max = 0;
            foreach (SSIGroup g in Groups) max = Math.Max(max, g.ID);
            foreach (SSIBuddy b in Buddies) max = Math.Max(max, b.ID);
            return (ushort)(max + 1);
        }

        /// <summary>Stores this session's list on the server, five fields an item.</summary>
        private void StoreList()
        {
            List<string> list = new List<string> { "list" };
            lock (Lock)
            {
                foreach (SSIGroup g in Groups) list.AddRange(new[] { "g", g.ID.ToString(), "", g.Name, "" });
                foreach (SSIBuddy b in Buddies) list.AddRange(new[] { "b", b.ID.ToString(), b.GroupID.ToString(), b.Name, b.DisplayName ?? "" });
                Send(list.ToArray());
            }
        }

        public void AddBuddy(string name, ushort groupID, string alias, string email, string sms, string comment, string soundFile, bool authorizationRequired, string authorizationReason)
        {
            lock (Lock)
            {
                SSIGroup g = Groups.Find(x => x.ID == groupID);
                if (g == null) return;
                SSIBuddy b = new SSIBuddy { Name = name, DisplayName = alias, GroupID = groupID, ID = NextID() };
                Buddies.Add(b);
                g.Children.Add(b.ID);
                StoreList();
            }
        }

        public void RemoveBuddy(ushort id, ushort groupID)
        {
            lock (Lock)
            {
                Buddies.RemoveAll(b => b.ID == id && b.GroupID == groupID);
                SSIGroup g = Groups.Find(x => x.ID == groupID);
                if (g != null) g.Children.Remove(id);
                StoreList();
            }
        }

        public void AddGroup(string name)
        {
            lock (Lock)
            {
                Groups.Add(new SSIGroup { ID = NextID(), Name = name });
                StoreList();
            }
        }

        public void RemoveGroup(ushort groupID)
        {
            lock (Lock)
            {
                Groups.RemoveAll(g => g.ID == groupID);
                Buddies.RemoveAll(b => b.GroupID == groupID);
                StoreList();
            }
        }

        #endregion

        public void SendAuthorizationRequest(string screenName, string reason) { Send("auth", screenName, reason); }

        public void SendAuthorizationResponse(string screenName, bool authorizationGranted, string reason)
        {
            Send("authresp", screenName, authorizationGranted ? "1" : "0", reason);
        }

        #region File transfer

        private Transfer FindTransfer(Cookie key)
        {
            Transfer t;
            lock (Lock) _transfers.TryGetValue(key.ToString(), out t);
            return t;
        }

        /// <summary>Forgets an ended transfer and closes the file it was writing.</summary>
        private void Drop(Cookie key, Transfer t)
        {
            lock (Lock) _transfers.Remove(key.ToString());
            if (t.File != null) t.File.Close();
        }

        /// <summary>Offers a file to another user; it arrives there as FileTransferRequestReceived.</summary>
        public Cookie SendFileProxied(string screenName, string filename)
        {
            Cookie key = new Cookie(Guid.NewGuid().ToString("N"));
            lock (Lock) _transfers[key.ToString()] = new Transfer { Peer = screenName, Path = filename };
            Send("file", screenName, key.ToString(), Path.GetFileName(filename), new FileInfo(filename).Length.ToString());
            return key;
        }

        /// <summary>Accepts an offered file: the sender's bytes come through the server and are written to saveLocation.</summary>
        public void AcceptFileTransfer(Cookie key, string saveLocation)
        {
            Transfer t = FindTransfer(key);
            if (t == null) return;
            t.File = File.Create(saveLocation);
            Send("accept", t.Peer, key.ToString());
        }

        /// <summary>Stops a transfer; the other end hears FileTransferCancelled.</summary>
        public void CancelFileTransfer(Cookie key)
        {
            Transfer t = FindTransfer(key);
            if (t == null) return;
            Drop(key, t);
            Send("cancel", t.Peer, key.ToString());
        }

        /// <summary>
        /// One file-transfer packet from the other end: an offer, its acceptance (the sender then streams the file),
        /// a piece of the file, its end (the receiver then answers done), done, or a cancel.
        /// </summary>
        private void HandleTransfer(string what, string from, Cookie key, string[] p)
        {
            Transfer t = FindTransfer(key);
            switch (what)
            {
                case "file":
                    lock (Lock) _transfers[key.ToString()] = new Transfer { Peer = from, Size = uint.Parse(p[4]) };
                    if (FileTransferRequestReceived != null) FileTransferRequestReceived(this, Info(from, false), _server, p[3], uint.Parse(p[4]), "", key);
                    break;
                case "accept":
                    if (t != null) new Thread(() => SendPieces(t, key)) { IsBackground = true }.Start();
                    break;
                case "data":
                    if (t == null || t.File == null) break;
                    byte[] data = Convert.FromBase64String(p[3]);
                    t.File.Write(data, 0, data.Length);
                    t.Done += (uint)data.Length;
                    if (FileTransferProgress != null) FileTransferProgress(this, key, t.Done, t.Size);
                    break;
                case "end":
                case "done":
                    if (t == null) break;
                    Drop(key, t);
                    if (what == "end") Send("done", from, key.ToString());
                    if (FileTransferCompleted != null) FileTransferCompleted(this, key);
                    break;
                case "cancel":
                    if (t == null) break;
                    Drop(key, t);
                    if (FileTransferCancelled != null) FileTransferCancelled(this, Info(from, false), key, "Cancelled by " + from);
                    break;
            }
        }

        /// <summary>Sends an accepted file in pieces, reporting progress, until it ends or is cancelled.</summary>
        private void SendPieces(Transfer t, Cookie key)
        {
            using (FileStream src = File.OpenRead(t.Path))
            {
                byte[] buf = new byte[8192];
                int n;
                while ((n = src.Read(buf, 0, buf.Length)) > 0)
                {
                    if (FindTransfer(key) == null) return;
                    Send("data", t.Peer, key.ToString(), Convert.ToBase64String(buf, 0, n));
                    if (FileTransferProgress != null) FileTransferProgress(this, key, (uint)src.Position, (uint)src.Length);
                }
            }
            Send("end", t.Peer, key.ToString());
        }

        #endregion
    }
}

namespace OscarLib
{
    public enum OscarPresence { Offline }
}
