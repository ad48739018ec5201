/*
 * Represents a purchasable feature as an agsXMPP element: its price and type, trial and
 * subscription state, and how an update should be handled. Each property stores its value as text
 * in a child element named like the property. Getters convert that text back with the typed GetTag
 * helpers, or with Convert.ToDateTime for the date. Two separate enums describe the update.
 * UpdateType uses the shared ObjectUpdateType and FODUpdateStatus uses the feature-specific one.
 */
using System;
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oFeatureOnDemand : Element
    {
        public oFeatureOnDemand()
        {
            this.TagName = "oFeatureOnDemand";
            this.Namespace = "syralin:oFeatureOnDemand";
        }
        public int MainWebsiteID
        {
            get { return GetTagInt("MainWebsiteID"); }
            set { SetTag("MainWebsiteID", value.ToString()); }
        }
        /// <summary>
        /// This is the feature's own ID, kept apart from MainWebsiteID so both can be carried in
        /// one element.
        /// </summary>
        public int ID
        {
            get { return GetTagInt("ID"); }
            set { SetTag("ID", value.ToString()); }
        }
        public string Name
        {
            get { return GetTag("Name"); }
            set { SetTag("Name", value.ToString()); }
        }
        public string Description
        {
            get { return GetTag("Description"); }
            set { SetTag("Description", value.ToString()); }
        }
        public bool Enabled
        {
            get { return GetTagBool("Enabled"); }
            set { SetTag("Enabled", value.ToString()); }
        }
        /// <summary>
        /// double.ToString formats with the current culture, so the decimal separator in the stored
        /// text depends on the sender's culture settings.
        /// </summary>
        public double Price
        {
            get { return GetTagDouble("Price"); }
            set { SetTag("Price", value.ToString()); }
        }
        public bool PriceIsPerUnit
        {
            get { return GetTagBool("PriceIsPerUnit"); }
            set { SetTag("PriceIsPerUnit", value.ToString()); }
        }
        public string Type
        {
            get { return GetTag("Type"); }
            set { SetTag("Type", value.ToString()); }
        }
        public bool IsOnTrial
        {
            get { return GetTagBool("IsOnTrial"); }
            set { SetTag("IsOnTrial", value.ToString()); }
        }
        public bool IsSubscribed
        {
            get { return GetTagBool("IsSubscribed"); }
            set { SetTag("IsSubscribed", value.ToString()); }
        }
        /// <summary>
        /// The date is written with DateTime.ToString and parsed with Convert.ToDateTime, and both
        /// use the current culture, so both ends need matching culture settings. If the child
        /// element is absent, GetTag gives null, and Convert.ToDateTime turns null into
        /// DateTime.MinValue.
        /// </summary>
        public DateTime Trial_Subscription_StartDate
        {
            get { return Convert.ToDateTime(GetTag("Trial_Subscription_StartDate")); }
            set { SetTag("Trial_Subscription_StartDate", value.ToString()); }
        }
        public bool SubscriptionMarkedForCancellation
        {
            get { return GetTagBool("SubscriptionMarkedForCancellation"); }
            set { SetTag("SubscriptionMarkedForCancellation", value.ToString()); }
        }
        public bool TrialExpired
        {
            get { return GetTagBool("TrialExpired"); }
            set { SetTag("TrialExpired", value.ToString()); }
        }
        /// <summary>
        /// This value is free text with no parsing on either side.
        /// </summary>
        public string FODValue
        {
            get { return GetTag("FODValue"); }
            set { SetTag("FODValue", value.ToString()); }
        }
        public ObjectUpdateType UpdateType
        {
            get { return (ObjectUpdateType)GetTagEnum("UpdateType", typeof(ObjectUpdateType)); }
            set { SetTag("UpdateType", value.ToString()); }
        }
        /// <summary>
        /// This uses FeatureOnDemandUpdateType, not ObjectUpdateType, so its text has to name a
        /// member of that enum for GetTagEnum to parse it.
        /// </summary>
        public FeatureOnDemandUpdateType FODUpdateStatus
        {
            get { return (FeatureOnDemandUpdateType)GetTagEnum("FODUpdateStatus", typeof(FeatureOnDemandUpdateType)); }
            set { SetTag("FODUpdateStatus", value.ToString()); }
        }
        public int SenderUserID
        {
            get { return GetTagInt("SenderUserID"); }
            set { SetTag("SenderUserID", value.ToString()); }
        }
        /// <summary>
        /// Stored as a plain boolean flag alongside SenderUserID in the same element.
        /// </summary>
        public bool ShouldBroadCast
        {
            get { return GetTagBool("ShouldBroadCast"); }
            set { SetTag("ShouldBroadCast", value.ToString()); }
        }
    }
}
