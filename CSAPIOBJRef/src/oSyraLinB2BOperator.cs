/*
 * Describes an operator as an XML element with an int ID, an email, a username, a UserPresence
 * value and an ObjectUpdateType value, each stored as the text of a child element.
 */
using agsXMPP;
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oSyraLinB2BOperator : Element
    {
        public oSyraLinB2BOperator()
        {
            this.TagName = "oSyraLinB2BOperator";
            this.Namespace = "syralin:oSyraLinB2BOperator";
        }

        public int ID
        {
            get { return this.GetTagInt("ID"); }
            set { this.SetTag("ID", value.ToString()); }
        }

        public string Email
        {
            get { return this.GetTag("Email"); }
            set { this.SetTag("Email", value.ToString()); }
        }

        public string Username
        {
            get { return this.GetTag("Username"); }
            set { this.SetTag("Username", value.ToString()); }
        }

        /// <summary>
        /// Both enum properties store the member name from ToString, and their getters parse it
        /// back against the matching enum type.
        /// </summary>
        public UserPresence Presence
        {
            get { return (UserPresence)(this.GetTagEnum("Presence", typeof(UserPresence))); }
            set { this.SetTag("Presence", value.ToString()); }
        }

        public ObjectUpdateType UpdateType
        {
            get { return (ObjectUpdateType)this.GetTagEnum("UpdateType", typeof(ObjectUpdateType)); }
            set { this.SetTag("UpdateType", value.ToString()); }
        }
    }
}
