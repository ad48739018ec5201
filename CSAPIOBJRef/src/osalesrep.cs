/*
 * Describes a sales rep account as an XML element with an ID, an email, an access key, three
 * access flags, a commissions string and two ObjectUpdateType values, each read from or written to
 * a child element.
 */
using agsXMPP;
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oSalesRep : Element
    {
        public oSalesRep()
        {
            this.TagName = "oSalesRep";
            this.Namespace = "syralin:oSalesRep";
        }

        public int ID
        {
            get { return this.GetTagInt("ID"); }
            set { this.SetTag("ID", value.ToString()); }
        }

        public string Email
        {
            get { return this.GetTag("Email"); }
            set { this.SetTag("Email", value.ToString()); }
        }

        public string AccessKey
        {
            get { return this.GetTag("AccessKey"); }
            set { this.SetTag("AccessKey", value.ToString()); }
        }

        /// <summary>
        /// The three access properties use tag names that differ from their property names:
        /// AllowMessagingAccess maps to AdminMessagingAccess, AllowBillingAccess to
        /// AdminBillingAccess and AllowDirectBillingAccess to DirectBillingAccess, and the peer
        /// must use the tag names.
        /// </summary>
        public bool AllowMessagingAccess
        {
            get { return this.GetTagBool("AdminMessagingAccess"); }
            set { this.SetTag("AdminMessagingAccess", value.ToString()); }
        }

        public bool AllowBillingAccess
        {
            get { return this.GetTagBool("AdminBillingAccess"); }
            set { this.SetTag("AdminBillingAccess", value.ToString()); }
        }

        public bool AllowDirectBillingAccess
        {
            get { return this.GetTagBool("DirectBillingAccess"); }
            set { this.SetTag("DirectBillingAccess", value.ToString()); }
        }

        /// <summary>
        /// Commissions is kept as raw text with no numeric parsing, so its format is whatever the
        /// sender wrote.
        /// </summary>
        public string Commissions
        {
            get { return this.GetTag("Commissions"); }
            set { this.SetTag("Commissions", value.ToString()); }
        }

        public ObjectUpdateType UpdateType
        {
            get { return (ObjectUpdateType)this.GetTagEnum("UpdateType", typeof(ObjectUpdateType)); }
            set { this.SetTag("UpdateType", value.ToString()); }
        }

        /// <summary>
        /// UpdateStatus shares its enum type with UpdateType but lives under its own tag.
        /// </summary>
        public ObjectUpdateType UpdateStatus
        {
            get { return (ObjectUpdateType)this.GetTagEnum("UpdateStatus", typeof(ObjectUpdateType)); }
            set { this.SetTag("UpdateStatus", value.ToString()); }
        }
    }
}
