/*
 * Wraps one statistic as an XML element: a description, a value, and start and end dates, all kept
 * as plain strings, plus an AdminStatsType. Each property reads or writes the child element of the
 * same name, so the object holds no state beyond its XML.
 */
using agsXMPP;
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oAdminStatsItem : Element
    {
        public oAdminStatsItem()
        {
            this.TagName = "oAdminStatsItem";
            this.Namespace = "syralin:oAdminStatsItem";
        }

        public string StatDescription
        {
            get { return this.GetTag("StatDescription"); }
            set { this.SetTag("StatDescription", value.ToString()); }
        }

        public string StatValue
        {
            get { return this.GetTag("StatValue"); }
            set { this.SetTag("StatValue", value.ToString()); }
        }

        public string StartDate
        {
            get { return this.GetTag("StartDate"); }
            set { this.SetTag("StartDate", value.ToString()); }
        }

        public string EndDate
        {
            get { return this.GetTag("EndDate"); }
            set { this.SetTag("EndDate", value.ToString()); }
        }

        public AdminStatsType StatItemType
        {
            // Stored as the enum member's name from ToString, which GetTagEnum parses back against
            // AdminStatsType.
            get { return (AdminStatsType)(this.GetTagEnum("StatItemType", typeof(AdminStatsType))); }
            set { this.SetTag("StatItemType", value.ToString()); }
        }
    }

}
