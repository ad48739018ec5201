/*
 * Represents one chat message as an agsXMPP XML element, holding the session, the comment and the
 * guest. Each property keeps its value as the text of a child element with the same name. Setters
 * turn the value into text with ToString. Getters read that text back, and the integer fields are
 * parsed with GetTagInt.
 */
using agsXMPP.Xml.Dom;
namespace CSAPIOBJRef.APIObjects
{
    public class oChatRequestMessage : Element
    {
        public oChatRequestMessage()
        {
            // The serialized element carries this tag name and namespace, which match the class
            // name.
            this.TagName = "oChatRequestMessage";
            this.Namespace = "syralin:oChatRequestMessage";
        }
        public int Help_Comment_ID
        {
            get { return this.GetTagInt("Help_Comment_ID"); }
            set { this.SetTag("Help_Comment_ID", value.ToString()); }
        }
        public int Help_Session_ID
        {
            get { return this.GetTagInt("Help_Session_ID"); }
            set { this.SetTag("Help_Session_ID", value.ToString()); }
        }
        public string Guest_Name
        {
            get { return this.GetTag("Guest_Name"); }
            // Calling ToString on a null string throws a NullReferenceException, so null can't be
            // assigned to the string properties.
            set { this.SetTag("Guest_Name", value.ToString()); }
        }
        public string Guest_User_ID
        {
            get { return this.GetTag("Guest_User_ID"); }
            set { this.SetTag("Guest_User_ID", value.ToString()); }
        }
        public string ChatMessage
        {
            get { return this.GetTag("ChatMessage"); }
            set { this.SetTag("ChatMessage", value.ToString()); }
        }
        /// <summary>
        /// This flag is kept as an int, not a bool, so it is written as a number and read back with
        /// GetTagInt.
        /// </summary>
        public int Guest_IsTyping
        {
            get { return this.GetTagInt("Guest_IsTyping"); }
            set { this.SetTag("Guest_IsTyping", value.ToString()); }
        }
    }
}
