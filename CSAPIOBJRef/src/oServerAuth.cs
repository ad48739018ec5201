/*
 * Carries a user ID, a pass flag and a server name in a syralin:oServerAuth element.
 */
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oServerAuth : Element
    {
        public oServerAuth()
        {
            TagName = "oServerAuth";
            Namespace = "syralin:" + TagName;
        }

        #region public properties
        public int UserID
        {
            get { return GetTagInt("UserID"); }
            set { SetTag("UserID", value.ToString()); }
        }
        public bool PassedAuth
        {
            // PassedAuth reads and writes the tag isValidLogin, not PassedAuth, so the XML uses
            // that name.
            get { return GetTagBool("isValidLogin"); }
            set { SetTag("isValidLogin", value.ToString()); }
        }
        public string ServerName
        {
            get { return GetTag("ServerName"); }
            set { SetTag("ServerName", value.ToString()); }
        }

        #endregion
    }
}
