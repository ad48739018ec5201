/*
 * Represents a contact record as an agsXMPP element: name, email, postal address and a denied
 * flag, tied to a website. Every property maps to a child element with the same name. String
 * values are stored and returned as they are. The ID and flag fields are parsed back with
 * GetTagInt and GetTagBool, and UpdateType is parsed back as an ObjectUpdateType.
 */
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oIpContactInfo : Element
    {
        public oIpContactInfo()
        {
            this.TagName = "oIpContactInfo";
            this.Namespace = "syralin:oIpContactInfo";
        }
        /// <summary>
        /// WebsiteID and ID are separate child elements, so setting one leaves the other unchanged.
        /// </summary>
        public int WebsiteID
        {
            get { return GetTagInt("WebsiteID");}
            set { SetTag("WebsiteID", value.ToString()); }
        }

        public int ID
        {
            get { return GetTagInt("ID"); }
            set { SetTag("ID", value.ToString()); }
        }
        public string FirstName
        {
            get { return GetTag("FirstName");}
            set { SetTag("FirstName", value.ToString()); }
        }
        public string LastName
        {
            get { return GetTag("LastName"); }
            set { SetTag("LastName", value.ToString()); }
        }
        public string Email
        {
            get { return GetTag("Email"); }
            set { SetTag("Email", value.ToString()); }
        }
        public string Street
        {
            get { return GetTag("Street"); }
            set { SetTag("Street", value.ToString()); }
        }
        public string City
        {
            get { return GetTag("City"); }
            set { SetTag("City", value.ToString()); }
        }
        public string Country
        {
            get { return GetTag("Country"); }
            set { SetTag("Country", value.ToString()); }
        }
        public string State
        {
            get { return GetTag("State"); }
            set { SetTag("State", value.ToString()); }
        }
        /// <summary>
        /// The postal code is kept as a string, so leading zeros and letters survive unchanged.
        /// </summary>
        public string Postalcode
        {
            get { return GetTag("Postalcode"); }
            set { SetTag("Postalcode", value.ToString()); }
        }
        /// <summary>
        /// OperatorNodes is a single string, and these properties don't parse or check its
        /// contents.
        /// </summary>
        public string OperatorNodes
        {
            get { return GetTag("OperatorNodes"); }
            set { SetTag("OperatorNodes", value.ToString()); }
        }
        /// <summary>
        /// Written as bool text and read back through GetTagBool.
        /// </summary>
        public bool IsDenied
        {
            get { return GetTagBool("IsDenied"); }
            set { SetTag("IsDenied", value.ToString()); }
        }
        /// <summary>
        /// The setter stores the enum member name, and the getter parses it back as
        /// ObjectUpdateType.
        /// </summary>
        public ObjectUpdateType UpdateType
        {
            get { return (ObjectUpdateType)GetTagEnum("UpdateType", typeof(ObjectUpdateType)); }
            set { SetTag("UpdateType", value.ToString()); }
        }
    }
}
