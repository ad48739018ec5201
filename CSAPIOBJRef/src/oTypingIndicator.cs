/*
 * Links a conversation, a sender and a recipient by ID and email in a syralin:oTypingIndicator
 * element. It also holds an int IsTyping value and an IsTypingType action.
 */
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oTypingIndicator : Element
    {
        public oTypingIndicator()
        {
            TagName = "oTypingIndicator";
            Namespace = "syralin:" + TagName;
        }

        #region public properties
        public int ConversationID
        {
            get { return GetTagInt("ConversationID"); }
            set { SetTag("ConversationID", value.ToString()); }
        }
        public int IsTyping
        {
            // IsTyping is an int, so it is sent as digits, with 1 written as "1" rather than True
            // or False.
            get { return GetTagInt("IsTyping"); }
            set { SetTag("IsTyping", value.ToString()); }
        }
        public int SenderID
        {
            get { return GetTagInt("SenderID"); }
            set { SetTag("SenderID", value.ToString()); }
        }
        public int RecepientID
        {
            // The tag names RecepientID and RecepientEmail come from these literals and must match
            // the receiver's names character for character.
            get { return GetTagInt("RecepientID"); }
            set { SetTag("RecepientID", value.ToString()); }
        }
        public string SenderEmail
        {
            get { return GetTag("SenderEmail"); }
            set { SetTag("SenderEmail", value.ToString()); }
        }
        public string RecepientEmail
        {
            get { return GetTag("RecepientEmail"); }
            set { SetTag("RecepientEmail", value.ToString()); }
        }
        public IsTypingType ItemAction
        {
            get
            {
                return (IsTypingType)GetTagEnum("ItemAction", typeof(IsTypingType));
            }
            set
            {
                SetTag("ItemAction", value.ToString());
            }
        }
        #endregion
    }
}
