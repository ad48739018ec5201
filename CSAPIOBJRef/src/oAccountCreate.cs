/*
 * Holds an account creation request as a syralin:oAccountCreate element, with one child tag per
 * property. Besides the input fields, it has tags marked as callback fields (WebsiteID, UserID,
 * CreationDate, ResultMessage, FeatureString) and two update enums. A single instance can
 * therefore carry both the values that are sent and the tags added later. Values are kept as text:
 * ints as digits, bools as True or False, and enums by member name.
 */
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oAccountCreate : Element
    {
        #region Public Properties
        /// <summary>
        /// Namespace is derived from TagName, so these two assignments must stay in this order.
        /// </summary>
        public oAccountCreate()
        {
            TagName = "oAccountCreate";
            Namespace = "syralin:" + TagName;
        }
        public string Email
        {
            get { return GetTag("Email"); }
            set { SetTag("Email", value.ToString()); }
        }
        public string Username
        {
            get { return GetTag("Username"); }
            set { SetTag("Username", value.ToString()); }
        }
        public string Password
        {
            get { return GetTag("Password"); }
            set { SetTag("Password", value.ToString()); }
        }
        public string Domain
        {
            get { return GetTag("Domain"); }
            set { SetTag("Domain", value.ToString()); }
        }
        public string SecurityQuestion
        {
            get { return GetTag("SecurityQuestion"); }
            set { SetTag("SecurityQuestion", value.ToString()); }
        }
        public string SecurityAnswer
        {
            get { return GetTag("SecurityAnswer"); }
            set { SetTag("SecurityAnswer", value.ToString()); }
        }
        public int AccountMode
        {
            // AccountMode is an int here and is written as digits, so 2 becomes "2". oAccount
            // keeps a tag of the same name as an AccountType member name, so the two elements do
            // not share a format for it.
            get { return GetTagInt("AccountMode"); }
            set { SetTag("AccountMode", value.ToString()); }
        }
        public string ResellerID
        {
            get { return GetTag("ResellerID"); }
            set { SetTag("ResellerID", value.ToString()); }
        }
        public string PhoneNumber
        {
            get { return GetTag("PhoneNumber"); }
            set { SetTag("PhoneNumber", value.ToString()); }
        }
        public bool EnableTrialFOD
        {
            // Setting true stores the text True through bool.ToString, and GetTagBool converts
            // that tag text back.
            get { return GetTagBool("EnableTrialFOD"); }
            set { SetTag("EnableTrialFOD", value.ToString()); }
        }

        //call back fields
        public int WebsiteID
        {
            get { return GetTagInt("WebsiteID"); }
            set { SetTag("WebsiteID", value.ToString()); }
        }
        public int UserID
        {
            get { return GetTagInt("UserID"); }
            set { SetTag("UserID", value.ToString()); }
        }
        public string CreationDate
        {
            get { return GetTag("CreationDate"); }
            // CreationDate is raw text and is never parsed as a date, so its format is whatever
            // the writer put in.
            set { SetTag("CreationDate", value.ToString()); }
        }
        public string ResultMessage
        {
            get { return GetTag("ResultMessage"); }
            set { SetTag("ResultMessage", value.ToString()); }
        }
        //call back feature string
        public string FeatureString
        {
            get { return GetTag("FeatureString"); }
            set { SetTag("FeatureString", value.ToString()); }
        }
        public ObjectUpdateType UpdateType
        {
            get
            {
                // UpdateType and UpdateStatus share the ObjectUpdateType enum but live in separate
                // tags, so setting one never changes the other.
                return (ObjectUpdateType)GetTagEnum("UpdateType", typeof(ObjectUpdateType));
            }
            set
            {
                SetTag("UpdateType", value.ToString());
            }
        }
        public ObjectUpdateType UpdateStatus
        {
            get
            {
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
