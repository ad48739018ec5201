using System.Text.RegularExpressions;

namespace Yahoo
{
	public delegate void ChatEventHandler(object sender, ChatEventArgs e);

	/// <summary>
	/// Base of the chat clients: the current user and room, the operations every client offers and
	/// the events its receive thread raises.
	/// </summary>
	public abstract class ChatClient
	{
		protected string currentUser;
		protected string currentRoom;

		/// <summary>
		/// The room joined last, or null before JoinRoom and after Logout.
		/// </summary>
		public string RoomName
		{
			get { return currentRoom; }
		}

		public event ChatEventHandler Message;
		public event ChatEventHandler PrivateMessage;
		public event ChatEventHandler Error;
		public event ChatEventHandler Other;
		public event ChatEventHandler NewMailReceived;
		public event ChatEventHandler FriendRequest;
		public event ChatEventHandler AddBuddyConfirm;
		public event ChatEventHandler RemoveBuddyConfirm;
		public event ContactPresenceHandler PresenceChange;

		public abstract string Login(string username, string password);
		public abstract void JoinRoom(string roomName);
		public abstract void SendMessage(string message);
		public abstract void SendInstantMessage(string message, string target);
		public abstract void Ping();
		public abstract void Logout();
		public abstract void AddBuddy(string username, string group);
		public abstract void RemoveBuddy(string username, string group);
		public abstract void RejectBuddy(string username);

		protected virtual void OnMessage(ChatEventArgs e) { if (Message != null) Message(this, e); }
		protected virtual void OnPrivateMessage(ChatEventArgs e) { if (PrivateMessage != null) PrivateMessage(this, e); }
		protected virtual void OnError(ChatEventArgs e) { if (Error != null) Error(this, e); }
		protected virtual void OnOther(ChatEventArgs e) { if (Other != null) Other(this, e); }
		protected virtual void OnNewMailReceived(ChatEventArgs e) { if (NewMailReceived != null) NewMailReceived(this, e); }
		protected virtual void OnFriendRequest(ChatEventArgs e) { if (FriendRequest != null) FriendRequest(this, e); }
		protected virtual void OnAddBuddyConfirm(ChatEventArgs e) { if (AddBuddyConfirm != null) AddBuddyConfirm(this, e); }
		protected virtual void OnRemoveBuddyConfirm(ChatEventArgs e) { if (RemoveBuddyConfirm != null) RemoveBuddyConfirm(this, e); }
		protected virtual void OnPresenceChange(ContactPresenceArgs e) { if (PresenceChange != null) PresenceChange(this, e); }

		/// <summary>
		/// Drops markup tags and the colour escapes ("ESC[...m") that messages carry, so "&lt;b&gt;hi&lt;/b&gt;" reads "hi".
		/// </summary>
		protected string RemoveTags(string text)
		{
			return Regex.Replace(text, "<[^>]*>|\x1b\\[[^m]*m", "");
		}
	}
}
