/*
 * Carries a record under the oSalesForce tag as an agsXMPP element: the website user ID, the
 * creator's ID and name, a creation date and a lead ID. Each value lives as text in a same-named
 * child element. It is read back with GetTagInt, GetTag or Convert.ToDateTime.
 */
using System;
using agsXMPP.Xml.Dom;
namespace CSAPIOBJRef.APIObjects
{
    public class oSalesForce : Element
    {
        public oSalesForce()
        {
            this.TagName = "oSalesForce";
            this.Namespace = "syralin:oSalesForce";
        }
        public int Cs_User_ID
        {
            get { return this.GetTagInt("Cs_User_ID"); }
            set { this.SetTag("Cs_User_ID", value.ToString()); }
        }
        public int Created_By
        {
            get { return this.GetTagInt("Created_By"); }
            set { this.SetTag("Created_By", value.ToString()); }
        }
        /// <summary>
        /// DateTime.ToString and Convert.ToDateTime both use the current culture, so both ends need
        /// the same culture for the text to parse. If the child is missing, the null text becomes
        /// DateTime.MinValue.
        /// </summary>
        public DateTime Created_Date
        {
            get { return Convert.ToDateTime(this.GetTag("Created_Date")); }
            set { this.SetTag("Created_Date", value.ToString()); }
        }
        /// <summary>
        /// Lead_ID is kept as a string, so it is stored and returned as given.
        /// </summary>
        public string Lead_ID
        {
            get { return this.GetTag("Lead_ID"); }
            set { this.SetTag("Lead_ID", value.ToString()); }
        }
        public string Created_Name
        {
            get { return this.GetTag("Created_Name"); }
            set { this.SetTag("Created_Name", value.ToString()); }
        }
    }
}
