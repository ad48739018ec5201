// Stand-in for csammisrun OscarLib (AIM/ICQ) in SyraLin's build.
// The OSCAR servers are gone, so the sessions of one process meet in an in-process server (OscarServer):
// an account is made by its first logon and keeps that password, starts with one group ("Buddies", or
// "General" for a numeric ICQ number) and keeps the buddy list built by the SSI calls made. Messages,
// presence, authorisation and file transfers pass between logged-on sessions and arrive as their events.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace csammisrun.OscarLib
{
    [Flags]
    public enum Capabilities { None = 0 }

    [Flags]
    public enum Classification { None = 0, Away = 0x20, ICQ = 0x40 }

    public enum LoginErrorCode { WrongPassword }

    public enum ServerErrorCode { RecipientNotLoggedIn }

    public sealed class Cookie
    {
        private static int _next;
        private readonly string _id = "C" + Interlocked.Increment(ref _next);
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

    /// <summary>The in-process OSCAR server: accounts with their stored lists, and who is on.</summary>
    internal static class OscarServer
    {
        internal class Account
        {
            public string Password;
            public List<SSIGroup> Groups = new List<SSIGroup>();
            public List<SSIBuddy> Buddies = new List<SSIBuddy>();
            public ushort NextID = 1;
        }

        internal class Transfer
        {
            public Session From, To;
            public string Path;
        }

        internal static readonly object Lock = new object();
        internal static readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
        internal static readonly Dictionary<string, Session> Online = new Dictionary<string, Session>();
        internal static readonly Dictionary<string, Transfer> Transfers = new Dictionary<string, Transfer>();

        internal static string Key(string screenName) { return screenName.Replace(" ", "").ToLowerInvariant(); }

        internal static Session Find(string screenName)
        {
            Session s;
            lock (Lock) Online.TryGetValue(Key(screenName), out s);
            return s;
        }

        /// <summary>Online sessions with an active buddy list that holds this name.</summary>
        internal static List<Session> Watchers(string screenName)
        {
            List<Session> list = new List<Session>();
            lock (Lock)
                foreach (Session s in Online.Values)
                    if (s.Active && s.Account.Buddies.Exists(b => Key(b.Name) == Key(screenName)))
                        list.Add(s);
            return list;
        }
    }

    public class MessageManager
    {
        private readonly Session _session;
        internal MessageManager(Session session) { _session = session; }

        public event MessageReceivedHandler MessageReceived;

        public void SendMessage(string screenName, string message)
        {
            Session to = OscarServer.Find(screenName);
            if (to == null)
                _session.RaiseError(ServerErrorCode.RecipientNotLoggedIn);
            else if (to.Messages.MessageReceived != null)
                to.Messages.MessageReceived(to.Messages, new MessageReceivedEventArgs { Message = new InstantMessage { ScreenName = _session.ScreenName, Message = message } });
        }
    }

    public class StatusManager
    {
        private readonly Session _session;
        internal StatusManager(Session session) { _session = session; }

        public event UserOfflineHandler UserOffline;
        public event UserStatusReceivedHandler UserStatusReceived;
        public event UserInfoReceivedHandler UserInfoReceived;

        public void SetAwayMessage(string message) { _session.Away = true; _session.AnnounceStatus(); }
        public void DropAwayMessage() { _session.Away = false; _session.AnnounceStatus(); }

        internal void RaiseStatus(UserInfo info) { if (UserStatusReceived != null) UserStatusReceived(this, info); }
        internal void RaiseOffline(UserInfo info) { if (UserOffline != null) UserOffline(this, info); }
    }

    public class SSIManager
    {
        private readonly Session _session;
        internal SSIManager(Session session) { _session = session; }

        public SSIGroup GetGroupByID(ushort id)
        {
            lock (OscarServer.Lock) return _session.Account.Groups.Find(g => g.ID == id);
        }

        public List<SSIBuddy> GetSSIBuddyList()
        {
            lock (OscarServer.Lock) return new List<SSIBuddy>(_session.Account.Buddies);
        }
    }

    public class Session
    {
        private readonly string _password;
        internal OscarServer.Account Account;
        internal bool Active, Away;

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

        internal UserInfo Info
        {
            get
            {
                Classification c = Away ? Classification.Away : Classification.None;
                uint uin;
                if (uint.TryParse(ScreenName, out uin)) c |= Classification.ICQ;
                return new UserInfo { ScreenName = ScreenName, Class = c };
            }
        }

        internal void RaiseError(ServerErrorCode code) { if (ErrorMessage != null) ErrorMessage(this, code); }

        /// <summary>Logs on in the background, as the real session does: the outcome and the stored list arrive as events.</summary>
        public void Logon(string host, int port)
        {
            new Thread(() =>
            {
                lock (OscarServer.Lock)
                {
                    string key = OscarServer.Key(ScreenName);
                    if (!OscarServer.Accounts.TryGetValue(key, out Account) && !string.IsNullOrEmpty(_password))
                    {
                        Account = new OscarServer.Account { Password = _password };
                        uint uin;
                        Account.Groups.Add(new SSIGroup { ID = Account.NextID++, Name = uint.TryParse(ScreenName, out uin) ? "General" : "Buddies" });
                        OscarServer.Accounts[key] = Account;
                    }
                    LoggedIn = Account != null && Account.Password == _password;
                    if (LoggedIn) OscarServer.Online[key] = this;
                }
                if (!LoggedIn)
                {
                    if (LoginFailed != null) LoginFailed(this, LoginErrorCode.WrongPassword);
                    return;
                }
                if (LoginCompleted != null) LoginCompleted(this);
                List<SSIGroup> groups;
                List<SSIBuddy> buddies;
                lock (OscarServer.Lock)
                {
                    groups = new List<SSIGroup>(Account.Groups);
                    buddies = new List<SSIBuddy>(Account.Buddies);
                }
                if (MasterGroupItemReceived != null) MasterGroupItemReceived(this, groups.Count);
                foreach (SSIGroup g in groups)
                    if (GroupItemReceived != null) GroupItemReceived(this, g);
                foreach (SSIBuddy b in buddies)
                    if (BuddyItemReceived != null) BuddyItemReceived(this, b);
                if (ContactListFinished != null) ContactListFinished(this, DateTime.Now);
            }) { IsBackground = true }.Start();
        }

        public void Logoff()
        {
            lock (OscarServer.Lock)
            {
                OscarServer.Online.Remove(OscarServer.Key(ScreenName));
                LoggedIn = Active = false;
            }
            foreach (Session w in OscarServer.Watchers(ScreenName)) w.Statuses.RaiseOffline(Info);
        }

        /// <summary>Starts presence: this session hears which buddies are on, and those watching it hear it is on.</summary>
        public void ActivateBuddyList()
        {
            List<Session> on = new List<Session>();
            lock (OscarServer.Lock)
            {
                Active = true;
                foreach (SSIBuddy b in Account.Buddies)
                {
                    Session s;
                    if (OscarServer.Online.TryGetValue(OscarServer.Key(b.Name), out s) && !on.Contains(s)) on.Add(s);
                }
            }
            foreach (Session s in on) Statuses.RaiseStatus(s.Info);
            AnnounceStatus();
        }

        internal void AnnounceStatus()
        {
            foreach (Session w in OscarServer.Watchers(ScreenName))
                if (w != this) w.Statuses.RaiseStatus(Info);
        }

        public void AddBuddy(string name, ushort groupID, string alias, string email, string sms, string comment, string soundFile, bool authorizationRequired, string authorizationReason)
        {
            lock (OscarServer.Lock)
            {
                SSIGroup g = Account.Groups.Find(x => x.ID == groupID);
                if (g == null) return;
                SSIBuddy b = new SSIBuddy { Name = name, DisplayName = alias, GroupID = groupID, ID = Account.NextID++ };
                Account.Buddies.Add(b);
                g.Children.Add(b.ID);
            }
        }

        public void RemoveBuddy(ushort id, ushort groupID)
        {
            lock (OscarServer.Lock)
            {
                Account.Buddies.RemoveAll(b => b.ID == id && b.GroupID == groupID);
                SSIGroup g = Account.Groups.Find(x => x.ID == groupID);
                if (g != null) g.Children.Remove(id);
            }
        }

        public void AddGroup(string name)
        {
            lock (OscarServer.Lock) Account.Groups.Add(new SSIGroup { ID = Account.NextID++, Name = name });
        }

        public void RemoveGroup(ushort groupID)
        {
            lock (OscarServer.Lock)
            {
                Account.Groups.RemoveAll(g => g.ID == groupID);
                Account.Buddies.RemoveAll(b => b.GroupID == groupID);
            }
        }

        public void SendAuthorizationRequest(string screenName, string reason)
        {
            Session to = OscarServer.Find(screenName);
            if (to == null) RaiseError(ServerErrorCode.RecipientNotLoggedIn);
            else if (to.AuthorizationRequestReceived != null) to.AuthorizationRequestReceived(to, ScreenName, reason);
        }

        public void SendAuthorizationResponse(string screenName, bool authorizationGranted, string reason)
        {
            Session to = OscarServer.Find(screenName);
            if (to == null) RaiseError(ServerErrorCode.RecipientNotLoggedIn);
            else if (to.AuthorizationResponseReceived != null) to.AuthorizationResponseReceived(to, ScreenName, authorizationGranted, reason);
        }

        #region File transfer

        /// <summary>Offers a file to another session; it arrives there as FileTransferRequestReceived.</summary>
        public Cookie SendFileProxied(string screenName, string filename)
        {
            Cookie key = new Cookie();
            Session to = OscarServer.Find(screenName);
            if (to == null)
            {
                RaiseError(ServerErrorCode.RecipientNotLoggedIn);
                return key;
            }
            lock (OscarServer.Lock) OscarServer.Transfers[key.ToString()] = new OscarServer.Transfer { From = this, To = to, Path = filename };
            if (to.FileTransferRequestReceived != null)
                to.FileTransferRequestReceived(to, Info, "127.0.0.1", Path.GetFileName(filename), (uint)new FileInfo(filename).Length, "", key);
            return key;
        }

        /// <summary>Copies the offered file to saveLocation in the background, reporting progress to both ends.</summary>
        public void AcceptFileTransfer(Cookie key, string saveLocation)
        {
            OscarServer.Transfer t;
            lock (OscarServer.Lock) OscarServer.Transfers.TryGetValue(key.ToString(), out t);
            if (t == null) return;
            new Thread(() =>
            {
                using (FileStream src = File.OpenRead(t.Path))
                using (FileStream dst = File.Create(saveLocation))
                {
                    byte[] buf = new byte[8192];
                    int n;
                    while ((n = src.Read(buf, 0, buf.Length)) > 0)
                    {
                        lock (OscarServer.Lock)
                            if (!OscarServer.Transfers.ContainsKey(key.ToString())) return;
                        dst.Write(buf, 0, n);
                        foreach (Session s in new[] { t.From, t.To })
                            if (s.FileTransferProgress != null) s.FileTransferProgress(s, key, (uint)src.Position, (uint)src.Length);
                    }
                }
                lock (OscarServer.Lock) OscarServer.Transfers.Remove(key.ToString());
                foreach (Session s in new[] { t.From, t.To })
                    if (s.FileTransferCompleted != null) s.FileTransferCompleted(s, key);
            }) { IsBackground = true }.Start();
        }

        /// <summary>Stops a transfer; the other end hears FileTransferCancelled.</summary>
        public void CancelFileTransfer(Cookie key)
        {
            OscarServer.Transfer t;
            lock (OscarServer.Lock)
            {
                OscarServer.Transfers.TryGetValue(key.ToString(), out t);
                OscarServer.Transfers.Remove(key.ToString());
            }
            if (t == null) return;
            Session other = t.From == this ? t.To : t.From;
            if (other.FileTransferCancelled != null) other.FileTransferCancelled(other, Info, key, "Cancelled by " + ScreenName);
        }

        #endregion
    }
}

namespace OscarLib
{
    public enum OscarPresence { Offline }
}
