/*
 * Represents a request to transfer a chat session to another operator, as an XML element. Both IDs
 * are stored as text in child elements and parsed back to integers when read.
 */
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oChatRequestTransfer : Element
    {
        public oChatRequestTransfer()
        {
            this.TagName = "oChatRequestTransfer";
            this.Namespace = "syralin:oChatRequestTransfer";
        }
        public int Help_Session_ID
        {
            get { return GetTagInt("Help_Session_ID"); }
            set { SetTag("Help_Session_ID", value.ToString()); }
        }
        public int TransferToOperatorID
        {
            get { return GetTagInt("TransferToOperatorID"); }
            set { SetTag("TransferToOperatorID", value.ToString()); }
        }
    }
}
