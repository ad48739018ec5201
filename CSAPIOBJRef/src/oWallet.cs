/*
 * Carries billing wallet data as an element of child tags. It holds a primary website ID, a verify
 * status and an update type, card fields, billing address fields, an owner email, and FOD-related
 * flags and a password. Each property maps to a child tag of the same name: strings are stored
 * exactly as set, bools as True or False, and enums by member name. Nothing here validates or
 * formats card or address data, so callers must supply it in the form the receiver expects.
 */
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    /// <summary>
    /// Billing wallet message; its tag name and derived namespace "syralin:oWallet" identify it to
    /// the receiver.
    /// </summary>
    public class oWallet : Element
    {
        /// <summary>
        /// Namespace is built from TagName, so TagName is set first.
        /// </summary>
        public oWallet()
        {
            TagName = "oWallet";
            Namespace = "syralin:" + TagName;
        }

        #region Public Properties
        public int PrimaryWebsiteID
        {
            get { return GetTagInt("PrimaryWebsiteID"); }
            set { SetTag("PrimaryWebsiteID", value.ToString()); }
        }
        public WalletVerifyStatus VerifyStatus
        {
            get
            {
                // VerifyStatus is written as its WalletVerifyStatus member name and parsed back by
                // GetTagEnum.
                return (WalletVerifyStatus)GetTagEnum("VerifyStatus", typeof(WalletVerifyStatus));
            }
            set
            {
                SetTag("VerifyStatus", value.ToString());
            }
        }
        public ObjectUpdateType UpdateType
        {
            get
            {
                return (ObjectUpdateType)GetTagEnum("UpdateType", typeof(ObjectUpdateType));
            }
            set
            {
                SetTag("UpdateType", value.ToString());
            }
        }
        public string CCNameOnCard
        {
            get { return GetTag("CCNameOnCard"); }
            // Like every string property in this class, the setter calls ToString on value, so
            // assigning null throws NullReferenceException rather than removing the tag.
            set { SetTag("CCNameOnCard", value.ToString()); }
        }
        public string CCNumber
        {
            get { return GetTag("CCNumber"); }
            // CCNumber is kept as a string, so any leading zeros or separators are preserved
            // exactly as given.
            set { SetTag("CCNumber", value.ToString()); }
        }
        public string CCExp
        {
            get { return GetTag("CCExp"); }
            // CCExp is plain text with no date parsing, so its layout is set by whoever writes it.
            set { SetTag("CCExp", value.ToString()); }
        }
        public string CCType
        {
            get { return GetTag("CCType"); }
            set { SetTag("CCType", value.ToString()); }
        }
        public string Billing_Firstname
        {
            get { return GetTag("Billing_Firstname"); }
            set { SetTag("Billing_Firstname", value.ToString()); }
        }
        public string Billing_Lastname
        {
            get { return GetTag("Billing_Lastname"); }
            set { SetTag("Billing_Lastname", value.ToString()); }
        }
        public string Billing_Address1
        {
            get { return GetTag("Billing_Address1"); }
            set { SetTag("Billing_Address1", value.ToString()); }
        }
        public string Billing_Address2
        {
            get { return GetTag("Billing_Address2"); }
            set { SetTag("Billing_Address2", value.ToString()); }
        }
        public string Billing_City
        {
            get { return GetTag("Billing_City"); }
            set { SetTag("Billing_City", value.ToString()); }
        }
        public string Billing_StateProv
        {
            get { return GetTag("Billing_StateProv"); }
            set { SetTag("Billing_StateProv", value.ToString()); }
        }
        public string Billing_Zip
        {
            get { return GetTag("Billing_Zip"); }
            set { SetTag("Billing_Zip", value.ToString()); }
        }
        public string OwnerEmail
        {
            get { return GetTag("OwnerEmail"); }
            set { SetTag("OwnerEmail", value.ToString()); }
        }
        public string Billing_Country
        {
            get { return GetTag("Billing_Country"); }
            set { SetTag("Billing_Country", value.ToString()); }
        }
        public bool FODWalletSetup
        {
            get { return GetTagBool("FODWalletSetup"); }
            // FODWalletSetup and ShouldBroadCast are separate bool tags, each written as True or
            // False and read back with GetTagBool.
            set { SetTag("FODWalletSetup", value.ToString()); }
        }
        public string FODPassword
        {
            get { return GetTag("FODPassword"); }
            set { SetTag("FODPassword", value.ToString()); }
        }
        public bool ShouldBroadCast
        {
            get { return GetTagBool("ShouldBroadCast"); }
            set { SetTag("ShouldBroadCast", value.ToString()); }
        }

        #endregion
    }
}
