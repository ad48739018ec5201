namespace Yahoo
{
	public delegate void ContactPresenceHandler(object sender, ContactPresenceArgs e);

	public class ContactPresenceArgs : System.EventArgs
	{
		public string Name;
		public string Group;
		public YPresence Presence;

		public ContactPresenceArgs(string name, string group, YPresence presence)
		{
			Name = name;
			Group = group;
			Presence = presence;
		}
	}

	/// <summary>
	/// One buddy-list entry. Every assignment to Presence raises PresenceChange, even with the same
	/// value, so listeners also learn a changed group.
	/// </summary>
	public class Contact
	{
		private YPresence _presence = YPresence.Offline;

		public string Name;
		public string Group;
		public event ContactPresenceHandler PresenceChange;

		public YPresence Presence
		{
			get
			{
				return _presence;
			}
			set
			{
				_presence = value;
				if (PresenceChange != null)
					PresenceChange(this, new ContactPresenceArgs(Name, Group, _presence));
			}
		}
	}
}
