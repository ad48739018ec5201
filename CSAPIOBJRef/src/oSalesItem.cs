/*
 * Records a sale for a website as a syralin:oSalesItem element. It holds item and sales-rep IDs,
 * the domain and owner, trial state, the sale time and two feature strings. Each property reads or
 * writes one child tag of the same name, so a fresh instance has no tag for a property until it is
 * set. UpdateType and UpdateStatus are separate tags of the same enum.
 */
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oSalesItem : Element
    {

        #region Public Properties
        public oSalesItem()
        {
            TagName = "oSalesItem";
            Namespace = "syralin:" + TagName;
        }
        public int ItemID
        {
            // GetTagInt converts the ItemID tag text to an int, and the setter writes the decimal
            // digits.
            get { return GetTagInt("ItemID"); }
            set { SetTag("ItemID", value.ToString()); }
        }
        //sales rep id
        public int SalesRepID
        {
            get { return GetTagInt("SalesRepID"); }
            set { SetTag("SalesRepID", value.ToString()); }
        }
        //sales rep email
        public string SalesRepEmail
        {
            get { return GetTag("SalesRepEmail"); }
            set { SetTag("SalesRepEmail", value.ToString()); }
        }
        //website
        public int WebsiteID
        {
            get { return GetTagInt("WebsiteID"); }
            set { SetTag("WebsiteID", value.ToString()); }
        }
        public string Domain
        {
            get { return GetTag("Domain"); }
            set { SetTag("Domain", value.ToString()); }
        }
        //email of owner
        public string OwnerEmail
        {
            get { return GetTag("OwnerEmail"); }
            set { SetTag("OwnerEmail", value.ToString()); }
        }
        //owner account id
        public int OwnerID
        {
            get { return GetTagInt("OwnerID"); }
            set { SetTag("OwnerID", value.ToString()); }
        }
        public bool IsOnTrial
        {
            get { return GetTagBool("IsOnTrial"); }
            // Written as True or False by bool.ToString.
            set { SetTag("IsOnTrial", value.ToString()); }
        }

        public string SalesDateTime
        {
            // SalesDateTime is plain text and no date conversion happens here, unlike the DateTime
            // properties of oArchivedConversation.
            get { return GetTag("SalesDateTime"); }
            set { SetTag("SalesDateTime", value.ToString()); }
        }
        public string TrialFeatures
        {
            get { return GetTag("TrialFeatures"); }
            // TrialFeatures and SubscriptionFeatures are stored as opaque strings, and this class
            // neither splits nor checks them.
            set { SetTag("TrialFeatures", value.ToString()); }
        }

        public string SubscriptionFeatures
        {
            get { return GetTag("SubscriptionFeatures"); }
            set { SetTag("SubscriptionFeatures", value.ToString()); }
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
        public ObjectUpdateType UpdateStatus
        {
            get
            {
                // UpdateStatus has its own tag, so it can hold a different member than UpdateType
                // on the same item.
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
