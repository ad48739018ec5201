/*
 * Pairs a help session ID and a guest user ID with an ownership status in a
 * syralin:oChatRequestTakeOwnerShip element.
 */
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oChatRequestTakeOwnerShip : Element
    {
        #region Public Properties
        public oChatRequestTakeOwnerShip()
        {
            TagName = "oChatRequestTakeOwnerShip";
            Namespace = "syralin:" + TagName;
        }
        public int HelpSessionID
        {
            get { return GetTagInt("HelpSessionID"); }
            set { SetTag("HelpSessionID", value.ToString()); }
        }
        public string Guest_User_ID
        {
            get { return GetTag("Guest_User_ID"); }
            set { SetTag("Guest_User_ID", value.ToString()); }
        }
        public ChatOwnerShipTakenStatus OwnershipStatus
        {
            get
            {
                // OwnershipStatus is stored as the ChatOwnerShipTakenStatus member name and parsed
                // back by GetTagEnum, so renaming a member changes the text that is sent.
                return (ChatOwnerShipTakenStatus)GetTagEnum("OwnershipStatus", typeof(ChatOwnerShipTakenStatus));
            }
            set
            {
                SetTag("OwnershipStatus", value.ToString());
            }
        }
        #endregion
    }
}
