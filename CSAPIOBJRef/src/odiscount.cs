/*
 * Describes a discount record as an XML element with an int CSUID, Domain and AffiliateID strings,
 * three bool flags, an amount kept as a string, and two ObjectUpdateType values. Each property
 * reads or writes the child element named like it.
 */
using System;

using agsXMPP;
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oDiscount : Element
    {
        public oDiscount()
        {
            this.TagName = "oDiscount";
            this.Namespace = "syralin:oDiscount";
        }


        public int CSUID
        {
            get { return this.GetTagInt("CSUID"); }
            set { this.SetTag("CSUID", value.ToString()); }
        }

        public String Domain
        {
            get { return this.GetTag("Domain"); }
            set { this.SetTag("Domain", value.ToString()); }
        }

        public String AffiliateID
        {
            get { return this.GetTag("AffiliateID"); }
            set { this.SetTag("AffiliateID", value.ToString()); }
        }


        public bool FODWalletSetup
        {
            get { return this.GetTagBool("FODWalletSetup"); }
            set { this.SetTag("FODWalletSetup", value.ToString()); }
        }

        /// <summary>
        /// Bools are written with bool.ToString(), giving "True" or "False". Nothing here ties
        /// IsPercentage to how DiscountAmount is read, and the amount comes back as raw text.
        /// </summary>
        public bool IsPercentage
        {
            get { return this.GetTagBool("IsPercentage"); }
            set { this.SetTag("IsPercentage", value.ToString()); }
        }

        public bool HasDiscount
        {
            get { return this.GetTagBool("HasDiscount"); }
            set { this.SetTag("HasDiscount", value.ToString()); }
        }

        public String DiscountAmount
        {
            get { return this.GetTag("DiscountAmount"); }
            set { this.SetTag("DiscountAmount", value.ToString()); }
        }

        public ObjectUpdateType UpdateType
        {
            get { return (ObjectUpdateType)this.GetTagEnum("UpdateType", typeof(ObjectUpdateType)); }
            set { this.SetTag("UpdateType", value.ToString()); }
        }

        /// <summary>
        /// UpdateStatus reuses the ObjectUpdateType enum but has its own child tag, so it and
        /// UpdateType are set and read independently.
        /// </summary>
        public ObjectUpdateType UpdateStatus
        {
            get { return (ObjectUpdateType)this.GetTagEnum("UpdateStatus", typeof(ObjectUpdateType)); }
            set { this.SetTag("UpdateStatus", value.ToString()); }
        }
    }

}
