/*
 * Holds the outcome of an account creation as a syralin:oAccountCreateResult element. It uses the
 * same tag names as the oAccountCreate callback fields for WebsiteID, UserID, ResultMessage,
 * FeatureString and UpdateStatus. Each property maps to one child tag of the same name.
 */
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oAccountCreateResult : Element
    {
        #region Public Properties
        public oAccountCreateResult()
        {
            TagName = "oAccountCreateResult";
            Namespace = "syralin:" + TagName;
        }
        public int WebsiteID
        {
            // GetTagInt reads the WebsiteID tag as an integer, and the setter writes it in
            // decimal, so 1057 is stored as "1057".
            get { return GetTagInt("WebsiteID"); }
            set { SetTag("WebsiteID", value.ToString()); }
        }
        public int UserID
        {
            get { return GetTagInt("UserID"); }
            set { SetTag("UserID", value.ToString()); }
        }
        public string Email
        {
            get { return GetTag("Email"); }
            set { SetTag("Email", value.ToString()); }
        }
        public string ResultMessage
        {
            get { return GetTag("ResultMessage"); }
            set { SetTag("ResultMessage", value.ToString()); }
        }

        public string ResellerID
        {
            get { return GetTag("ResellerID"); }
            set { SetTag("ResellerID", value.ToString()); }
        }
        //call back feature string
        public string FeatureString
        {
            get { return GetTag("FeatureString"); }
            set { SetTag("FeatureString", value.ToString()); }
        }
        public ObjectUpdateType UpdateStatus
        {
            get
            {
                // Written as the ObjectUpdateType member name and parsed back with GetTagEnum.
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
