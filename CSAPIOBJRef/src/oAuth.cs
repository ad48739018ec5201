/*
 * Wraps one login exchange as an agsXMPP element whose child tags hold the fields. Each property
 * reads and writes the child tag of its own name, so one object serves as both the request the
 * client fills and the reply the server returns. The getters parse the tag text on every call and
 * keep no state of their own, so a value set and read back always passes through that text.
 */
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    /// <summary>
    /// Login request and its reply: the client sends Email, Password, Presence and version (or IsAccountCreation); the server fills in the user and PassedAuth, or AuthMessage on failure.
    /// </summary>
    public class oAuth : Element
    {
        /// <summary>
        /// TagName must be set before Namespace, which is built from it; here the namespace becomes
        /// "syralin:oAuth", while in the other order it would be formed from the previous tag name.
        /// </summary>
        public oAuth()
        {
            TagName = "oAuth";
            Namespace = "syralin:" + TagName;
        }

        #region Public Properties
        public string Email
        {
            get { return GetTag("Email"); }
            set { SetTag("Email", value); }
        }

        public string Password
        {
            get { return GetTag("Password"); }
            set { SetTag("Password", value); }
        }

        public string DisplayName
        {
            get { return GetTag("DisplayName"); }
            set { SetTag("DisplayName", value); }
        }

        public string AuthMessage
        {
            get { return GetTag("AuthMessage"); }
            set { SetTag("AuthMessage", value); }
        }

        public string CurrentAppVersion
        {
            get { return GetTag("CurrentAppVersion"); }
            set { SetTag("CurrentAppVersion", value); }
        }

        public string RelatedWebsitesAndDepartments
        {
            get { return GetTag("RelatedWebsitesAndDepartments"); }
            set { SetTag("RelatedWebsitesAndDepartments", value); }
        }

        public string SalesForceUsername
        {
            get { return GetTag("SalesForceUsername"); }
            set { SetTag("SalesForceUsername", value); }
        }

        public string SalesForcePassword
        {
            get { return GetTag("SalesForcePassword"); }
            set { SetTag("SalesForcePassword", value); }
        }

        public string SalesForceSecurityToken
        {
            get { return GetTag("SalesForceSecurityToken"); }
            set { SetTag("SalesForceSecurityToken", value); }
        }

        /// <summary>
        /// Stored as decimal text: 42 becomes the tag text "42", which GetTagInt turns back into
        /// the number.
        /// </summary>
        public int UserID
        {
            get { return GetTagInt("UserID"); }
            set { SetTag("UserID", value.ToString()); }
        }

        /// <summary>
        /// Written as the enum member's name rather than its number and parsed back by name through
        /// GetTagEnum, so both ends must use the same UserPresence member names.
        /// </summary>
        public UserPresence Presence
        {
            get { return (UserPresence)GetTagEnum("Presence", typeof(UserPresence)); }
            set { SetTag("Presence", value.ToString()); }
        }

        /// <summary>
        /// bool.ToString writes "True" or "False" as the tag text; the other bool properties below
        /// work the same way.
        /// </summary>
        public bool PassedAuth
        {
            get { return GetTagBool("PassedAuth"); }
            set { SetTag("PassedAuth", value.ToString()); }
        }

        public bool IsAccountCreation
        {
            get { return GetTagBool("IsAccountCreation"); }
            set { SetTag("IsAccountCreation", value.ToString()); }
        }

        public bool IsAdmin
        {
            get { return GetTagBool("IsAdmin"); }
            set { SetTag("IsAdmin", value.ToString()); }
        }

        public bool EnableIM
        {
            get { return GetTagBool("EnableIM"); }
            set { SetTag("EnableIM", value.ToString()); }
        }

        public bool IsSalesAgent
        {
            get { return GetTagBool("IsSalesAgent"); }
            set { SetTag("IsSalesAgent", value.ToString()); }
        }
        #endregion
    }
}
