/*
 * Represents a message between operators as an XML element holding a message id, target and sender
 * ids, the sender's name and email, the text, an offline flag and a UserPresence value, each in a
 * child element named like its property.
 */
using agsXMPP;
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oOperatorMessage : Element
    {
        public oOperatorMessage()
        {
            this.TagName = "oOperatorMessage";
            this.Namespace = "syralin:oOperatorMessage";
        }


        /// <summary>
        /// Ints are written with ToString and read back with GetTagInt, so the ids travel as
        /// decimal text such as "17".
        /// </summary>
        public int MessageID
        {
            get { return this.GetTagInt("MessageID"); }
            set { this.SetTag("MessageID", value.ToString()); }
        }


        public int ToOperatorID
        {
            get { return this.GetTagInt("ToOperatorID"); }
            set { this.SetTag("ToOperatorID", value.ToString()); }
        }

        public int FromOperatorID
        {
            get { return this.GetTagInt("FromOperatorID"); }
            set { this.SetTag("FromOperatorID", value.ToString()); }
        }

        public string FromOperatorName
        {
            get { return this.GetTag("FromOperatorName"); }
            set { this.SetTag("FromOperatorName", value.ToString()); }
        }

        public string FromOperatorEmail
        {
            get { return this.GetTag("FromOperatorEmail"); }
            set { this.SetTag("FromOperatorEmail", value.ToString()); }
        }

        public string ChatMessage
        {
            get { return this.GetTag("ChatMessage"); }
            set { this.SetTag("ChatMessage", value.ToString()); }
        }

        /// <summary>
        /// OfflineMessage is written as "True" or "False" from bool.ToString().
        /// </summary>
        public bool OfflineMessage
        {
            get { return this.GetTagBool("OfflineMessage"); }
            set { this.SetTag("OfflineMessage", value.ToString()); }
        }

        /// <summary>
        /// Presence is stored as the UserPresence member name.
        /// </summary>
        public UserPresence Presence
        {
            get { return (UserPresence)(this.GetTagEnum("Presence", typeof(UserPresence))); }
            set { this.SetTag("Presence", value.ToString()); }
        }


        
    }
}
