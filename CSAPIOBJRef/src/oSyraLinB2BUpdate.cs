/*
 * Carries an update between two operators as a syralin:oSyraLinB2BUpdate element. It holds an ID,
 * email and user name for one side (the My prefix) and for the other side (the Other prefix), plus
 * a presence, an update type and an update status. Each field is its own child tag, and the enum
 * fields are written by member name.
 */
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oSyraLinB2BUpdate : Element
    {
        /// <summary>
        /// TagName must be assigned first, since Namespace concatenates it.
        /// </summary>
        public oSyraLinB2BUpdate()
        {
            TagName = "oSyraLinB2BUpdate";
            Namespace = "syralin:" + TagName;
        }
        #region Public Properties
        public int MyOperatorID
        {
            get { return GetTagInt("MyOperatorID"); }
            set { SetTag("MyOperatorID", value.ToString()); }
        }
        public string MyEmail
        {
            get { return GetTag("MyEmail"); }
            set { SetTag("MyEmail", value.ToString()); }
        }
        public string MyUserName
        {
            get { return GetTag("MyUserName"); }
            set { SetTag("MyUserName", value.ToString()); }
        }
        public int OtherOperatorID
        {
            get { return GetTagInt("OtherOperatorID"); }
            set { SetTag("OtherOperatorID", value.ToString()); }
        }
        public string OtherEmail
        {
            get { return GetTag("OtherEmail"); }
            set { SetTag("OtherEmail", value.ToString()); }
        }
        public string OtherUserName
        {
            get { return GetTag("OtherUserName"); }
            set { SetTag("OtherUserName", value.ToString()); }
        }
        public UserPresence Presence
        {
            get
            {
                // Presence is stored as the UserPresence member name through ToString and read
                // back with GetTagEnum.
                return (UserPresence)GetTagEnum("Presence", typeof(UserPresence));
            }
            set
            {
                SetTag("Presence", value.ToString());
            }
        }

        public ObjectUpdateType UpdateType
        {
            get
            {
                return (ObjectUpdateType)GetTagEnum("UpdateType", typeof(ObjectUpdateType));
            }
            set
            {
                SetTag("UpdateType", value.ToString());
            }
        }
        public ObjectUpdateType UpdateStatus
        {
            get
            {
                // This is a separate tag from UpdateType, even though both use ObjectUpdateType.
                return (ObjectUpdateType)GetTagEnum("UpdateStatus", typeof(ObjectUpdateType));
            }
            set
            {
                SetTag("UpdateStatus", value.ToString());
            }
        }

        #endregion
    }

}
