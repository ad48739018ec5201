// Stand-in for the Skype COM API library (Interop.SKYPEAPILib) in SyraLin's build.
// There is no COM and no Skype client here: Access plays a local Skype client that attaches at once,
// holds a friend list, places calls whose status changes are raised as CallStatusChanged, and hears
// its contacts through FromContact (the one member SyraLin does not call: a test or host plays the
// Skype network with it).
using System.Collections.Generic;

namespace SKYPEAPILib
{
    public enum SkypeAPIAttachmentStatus
    {
        apiAttachSuccess = 0,
        apiAttachNotAvailable = 3,
        apiAttachAvailable = 0x8001,
        aaAvailable = apiAttachAvailable
    }

    public enum SkypeOnlineStatus { olOffline, olOnline, olAway, olNotAvailable, olDoNotDisturb }
    public enum SkypeCallProgress { cpsRinging, cpsCancelled }
    public enum SkypeCallType { clsOutgoing, clsRingingIn }
    public enum SkypeBuddyStatus { ApprovedByMe }

    public delegate void _IAccessEvents_UserStatusChangedEventHandler(SkypeOnlineStatus Status);
    public delegate void _IAccessEvents_APIStatusChangedEventHandler(SkypeAPIAttachmentStatus Status);
    public delegate void _IAccessEvents_OnlineStatusChangedEventHandler(User pUser, SkypeOnlineStatus Status);
    public delegate void _IAccessEvents_ChatMessageReceivedEventHandler(User pUser, string Body);
    public delegate void _IAccessEvents_CallStatusChangedEventHandler(Call pCall, SkypeCallProgress Status);

    public class User
    {
        public string Handle = "";
        public string DisplayName = "";
        public string FullName = "";
        public bool IsSkypeOut;
        public SkypeOnlineStatus OnlineStatus;
        public SkypeBuddyStatus BuddyStatus;
    }

    /// <summary>Friends numbered from 1 to Count, as the COM collection is.</summary>
    public class UserCollection
    {
        private readonly List<User> _users;
        internal UserCollection(List<User> users) { _users = users; }
        public int Count { get { return _users.Count; } }
        public User this[int index] { get { return _users[index - 1]; } }
    }

    public class Call
    {
        internal Access Owner;
        private SkypeCallProgress _status;

        public SkypeCallType Type { get; internal set; }

        /// <summary>Setting the status (cpsCancelled hangs up) is reported as CallStatusChanged.</summary>
        public SkypeCallProgress Status
        {
            get { return _status; }
            set
            {
                _status = value;
                if (Owner != null) Owner.RaiseCallStatus(this);
            }
        }
    }

    public class Access
    {
        private readonly List<User> _friends = new List<User>();

        public SkypeAPIAttachmentStatus APIAttachmentStatus { get; private set; }

        public event _IAccessEvents_UserStatusChangedEventHandler UserStatusChanged;
        public event _IAccessEvents_APIStatusChangedEventHandler APIStatusChanged;
        public event _IAccessEvents_OnlineStatusChangedEventHandler OnlineStatusChanged;
        public event _IAccessEvents_ChatMessageReceivedEventHandler ChatMessageReceived;
        public event _IAccessEvents_CallStatusChangedEventHandler CallStatusChanged;

        public Access() { APIAttachmentStatus = SkypeAPIAttachmentStatus.apiAttachNotAvailable; }

        /// <summary>Attaches to the (stand-in) Skype client; APIStatusChanged reports the API available.</summary>
        public void Connect()
        {
            APIAttachmentStatus = SkypeAPIAttachmentStatus.apiAttachAvailable;
            if (APIStatusChanged != null) APIStatusChanged(APIAttachmentStatus);
        }

        public UserCollection GetFriendList() { return new UserCollection(new List<User>(_friends)); }

        /// <summary>Skype's own chat window does not exist here.</summary>
        public void OpenIMDialog(string handle, string message) { }

        public Call PlaceCall(string target)
        {
            Call call = new Call { Owner = this, Type = SkypeCallType.clsOutgoing };
            call.Status = SkypeCallProgress.cpsRinging;
            return call;
        }

        /// <summary>
        /// A contact is heard from: it is a friend with this status (OnlineStatusChanged when the status
        /// changes), and a body that is not null arrives as ChatMessageReceived.
        /// </summary>
        public void FromContact(string handle, SkypeOnlineStatus status, string body)
        {
            User user = _friends.Find(u => u.Handle == handle);
            if (user == null) _friends.Add(user = new User { Handle = handle });
            if (user.OnlineStatus != status)
            {
                user.OnlineStatus = status;
                if (OnlineStatusChanged != null) OnlineStatusChanged(user, status);
            }
            if (body != null && ChatMessageReceived != null) ChatMessageReceived(user, body);
        }

        internal void RaiseCallStatus(Call call) { if (CallStatusChanged != null) CallStatusChanged(call, call.Status); }
    }

    public class AccessClass : Access { }
}
