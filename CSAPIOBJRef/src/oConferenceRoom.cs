/*
 * Represents a conference room as an agsXMPP element, holding its name, password, subject, privacy
 * flag, parent site and user count. Each property stores its value as the text of a same-named
 * child element and converts it back on read. Integers, booleans and enums go through the typed
 * GetTag helpers. The two enum properties record which update the object carries.
 */
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oConferenceRoom : Element
	{
		public oConferenceRoom()
		{
            this.TagName = "oConferenceRoom";
            this.Namespace = "syralin:oConferenceRoom";
		}
		public int RoomID
		{
            get { return this.GetTagInt("RoomID"); }
            set { this.SetTag("RoomID", value.ToString()); }
		}
		public string RoomName
		{
			get { return GetTag("RoomName"); }
			set { SetTag("RoomName", value.ToString()); }
		}

		/// <summary>
		/// The password is kept as plain text in its child element, so it shows in the serialized
		/// XML exactly as assigned.
		/// </summary>
		public string RoomPassword
		{
			get { return GetTag("RoomPassword"); }
			set { SetTag("RoomPassword", value.ToString()); }
		}

		public string RoomLastComment
		{
			get { return GetTag("RoomLastComment"); }
			set { SetTag("RoomLastComment", value.ToString()); }
		}

		/// <summary>
		/// The value is written as bool.ToString() text and read back through GetTagBool.
		/// </summary>
		public bool IsPrivate
		{
            get { return this.GetTagBool("IsPrivate"); }
            set { this.SetTag("IsPrivate", value.ToString()); }
		}

		public string RoomSubject
		{
			get { return GetTag("RoomSubject"); }
			set { SetTag("RoomSubject", value.ToString()); }
		}

		public int ParentSiteID
		{
            get { return this.GetTagInt("ParentSiteID"); }
            set { this.SetTag("ParentSiteID",value.ToString()); }
		}

        public int RoomUserCount
        {
            get { return this.GetTagInt("RoomUserCount"); }
            set { this.SetTag("RoomUserCount", value.ToString()); }
        }

        /// <summary>
        /// UpdateAction and UpdateStatus share the ObjectUpdateType enum but use separate child
        /// elements. The setter stores the member name, and the getter passes the enum type to
        /// GetTagEnum and casts the returned object back.
        /// </summary>
        public ObjectUpdateType UpdateAction
        {
            get { return (ObjectUpdateType)GetTagEnum("UpdateAction", typeof(ObjectUpdateType));}
            set { SetTag("UpdateAction", value.ToString()); }
        }
        public ObjectUpdateType UpdateStatus
        {
            get { return (ObjectUpdateType)GetTagEnum("UpdateStatus", typeof(ObjectUpdateType)); }
            set { SetTag("UpdateStatus", value.ToString()); }
        }
	}
}
