/*
 * Describes one website of the account as child tags of an agsXMPP element: ids, domain, chat
 * routing and form options, template ids, language support, texts shown to visitors and CRM login.
 * Every property formats or parses its tag on each access, so the element's children are the only
 * state.
 */
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    /// <summary>
    /// Website of the account with its chat options (the int flags are 0 or 1) and CRM login.
    /// </summary>
    public class oWebsite : Element
    {
        /// <summary>
        /// Namespace is derived from TagName ("syralin:oWebsite"), so the order of these two lines
        /// matters.
        /// </summary>
        public oWebsite()
        {
            TagName = "oWebsite";
            Namespace = "syralin:" + TagName;
        }

        #region Public Properties
        public int ID
        {
            get { return GetTagInt("ID"); }
            set { SetTag("ID", value.ToString()); }
        }

        public int ParentSiteID
        {
            get { return GetTagInt("ParentSiteID"); }
            set { SetTag("ParentSiteID", value.ToString()); }
        }

        public string Domain
        {
            get { return GetTag("Domain"); }
            set { SetTag("Domain", value); }
        }

        /// <summary>
        /// The options below are int tags, not bools: setting 1 writes the tag text "1", unlike the
        /// "True"/"False" that bool tags carry.
        /// </summary>
        public int isRoundRobin
        {
            get { return GetTagInt("isRoundRobin"); }
            set { SetTag("isRoundRobin", value.ToString()); }
        }

        public int ChatRequestTimeInterval
        {
            get { return GetTagInt("ChatRequestTimeInterval"); }
            set { SetTag("ChatRequestTimeInterval", value.ToString()); }
        }

        public int DirectQue
        {
            get { return GetTagInt("DirectQue"); }
            set { SetTag("DirectQue", value.ToString()); }
        }

        public int RequireCaptcha
        {
            get { return GetTagInt("RequireCaptcha"); }
            set { SetTag("RequireCaptcha", value.ToString()); }
        }

        public int RequireInfo
        {
            get { return GetTagInt("RequireInfo"); }
            set { SetTag("RequireInfo", value.ToString()); }
        }

        /// <summary>
        /// Both template ids are stored as decimal text, like the other ids.
        /// </summary>
        public int Active_Icon_Template_ID
        {
            get { return GetTagInt("Active_Icon_Template_ID"); }
            set { SetTag("Active_Icon_Template_ID", value.ToString()); }
        }

        public int Active_Window_Template_ID
        {
            get { return GetTagInt("Active_Window_Template_ID"); }
            set { SetTag("Active_Window_Template_ID", value.ToString()); }
        }

        public int LanguageSupport
        {
            get { return GetTagInt("LanguageSupport"); }
            set { SetTag("LanguageSupport", value.ToString()); }
        }

        /// <summary>
        /// RemoteControlTOS and PopupInviteHtml are stored as element text, so any markup in them
        /// is escaped when the element is written instead of becoming child elements of this one.
        /// </summary>
        public string RemoteControlTOS
        {
            get { return GetTag("RemoteControlTOS"); }
            set { SetTag("RemoteControlTOS", value); }
        }

        public string PopupInviteHtml
        {
            get { return GetTag("PopupInviteHtml"); }
            set { SetTag("PopupInviteHtml", value); }
        }

        /// <summary>
        /// The three SalesForce tags are plain strings written exactly as given; this class does no
        /// encoding of them.
        /// </summary>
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
        /// UpdateType and UpdateStatus share the ObjectUpdateType enum but live in separate tags,
        /// so setting one leaves the other unchanged; both are written as the member name.
        /// </summary>
        public ObjectUpdateType UpdateType
        {
            get { return (ObjectUpdateType)GetTagEnum("UpdateType", typeof(ObjectUpdateType)); }
            set { SetTag("UpdateType", value.ToString()); }
        }

        public ObjectUpdateType UpdateStatus
        {
            get { return (ObjectUpdateType)GetTagEnum("UpdateStatus", typeof(ObjectUpdateType)); }
            set { SetTag("UpdateStatus", value.ToString()); }
        }
        #endregion
    }
}
