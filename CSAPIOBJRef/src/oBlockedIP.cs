/*
 * Carries one blocked IP entry as a syralin:oBlockedIP element. IP, BlockType and Option are free
 * text, while WebsiteID and OperatorID are integers, each in a child tag of its own name.
 */
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oBlockedIP : Element
    {
        #region Public Properties
        public oBlockedIP()
        {
            TagName = "oBlockedIP";
            Namespace = "syralin:" + TagName;
        }
        public string IP
        {
            // The IP is stored exactly as given, and this class does not check that it is a valid
            // address.
            get { return GetTag("IP"); }
            set { SetTag("IP", value.ToString()); }
        }
        public int WebsiteID
        {
            get { return GetTagInt("WebsiteID"); }
            set { SetTag("WebsiteID", value.ToString()); }
        }
        public int OperatorID
        {
            get { return GetTagInt("OperatorID"); }
            set { SetTag("OperatorID", value.ToString()); }
        }
        public string BlockType
        {
            get { return GetTag("BlockType"); }
            set { SetTag("BlockType", value.ToString()); }
        }
        public string Option
        {
            get { return GetTag("Option"); }
            set { SetTag("Option", value.ToString()); }
        }

        #endregion
    }
}
