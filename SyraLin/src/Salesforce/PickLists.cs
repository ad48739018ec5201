/*
 * Defines data classes that XmlSerializer converts to and from XML: one contact record, three list
 * wrappers, and a settings object. The settings object holds permission flags, default values and
 * pick-list collections. Each value has a plain property marked [XmlIgnore] and an sf-prefixed
 * twin that is the only member the serializer reads or writes. String twins pass through
 * HtmlEncode on the way out and HtmlDecode on the way in, while bool twins pass the value
 * unchanged. Collections are untyped ArrayLists whose allowed element type is fixed only by their
 * XmlArrayItem attribute. There are no methods and no shared state; the serializer builds each
 * object with its parameterless constructor and then calls the sf setters one by one.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;

namespace SyraLin.Salesforce
{
    #region Data Structures

    /// <summary>
    /// One contact serialized as a single XML element with every field as an attribute and no child
    /// elements. All fields are strings, including the date fields, so they keep whatever text was
    /// assigned.
    /// </summary>
    [Serializable]
    public class ContactItem
    {
        #region fields
        /// <summary>
        /// XmlSerializer requires a public parameterless constructor. Every plain property starts
        /// as null, but its sf twin reads that null as an empty string, so a freshly built contact
        /// serializes with all attributes empty.
        /// </summary>
        public ContactItem() { }
        /// <summary>
        /// Only the plain property is meant for program code. [XmlIgnore] keeps it out of the XML
        /// so the value is written once, through sfID, rather than twice.
        /// </summary>
        [XmlIgnore]
        public string ID { get; set; }
        /// <summary>
        /// No name is given to XmlAttribute, so the attribute is named after the property, here
        /// "sfID". Renaming any sf property changes the XML name, and files written under the old
        /// name would then load with that field empty.
        /// </summary>
        [XmlAttribute]
        public string sfID
        {
            // The stored attribute holds the HTML-encoded form of ID, and XmlSerializer escapes
            // that text again when it writes the attribute. So "A&B" is stored as "A&amp;amp;B" in
            // the raw file and reads back as "A&amp;B" before this setter decodes it to "A&B". The
            // getter and setter must stay mirror images, or values drift by one encoding level on
            // each round trip.
            get { return !String.IsNullOrEmpty(ID) ? System.Web.HttpUtility.HtmlEncode(ID) : String.Empty; }
            // Null and empty input both become String.Empty. So an ID that was null before
            // serializing comes back as "" after a round trip, and code that tests for null
            // instead of using IsNullOrEmpty will see a difference.
            set { if (!String.IsNullOrEmpty(value)) ID = System.Web.HttpUtility.HtmlDecode(value); else ID = String.Empty; }
        }

        /// <summary>
        /// Same pattern as ID: a plain value for code and an encoded twin for XML.
        /// </summary>
        [XmlIgnore]
        public string AccountId { get; set; }
        [XmlAttribute]
        public string sfAccountId
        {
            // Example: AccountId null gives "", so the attribute is still written, just empty.
            // Because the getter never returns null, XmlSerializer never drops the attribute.
            get { return !String.IsNullOrEmpty(AccountId) ? System.Web.HttpUtility.HtmlEncode(AccountId) : String.Empty; }
            // Reading an empty attribute sets AccountId to "", not null, matching what the getter
            // wrote.
            set { if (!String.IsNullOrEmpty(value)) AccountId = System.Web.HttpUtility.HtmlDecode(value); else AccountId = String.Empty; }
        }

        /// <summary>
        /// The assistant fields follow the same encode-on-write, decode-on-read rule as every
        /// string field in this class.
        /// </summary>
        [XmlIgnore]
        public string AssistantName { get; set; }
        [XmlAttribute]
        public string sfAssistantName
        {
            // Example: "Smith & Co" is returned as "Smith &amp; Co", and the serializer then
            // escapes that ampersand once more in the file.
            get { return !String.IsNullOrEmpty(AssistantName) ? System.Web.HttpUtility.HtmlEncode(AssistantName) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) AssistantName = System.Web.HttpUtility.HtmlDecode(value); else AssistantName = String.Empty; }
        }

        /// <summary>
        /// Phone numbers are free text; no digit or format check is made here.
        /// </summary>
        [XmlIgnore]
        public string AssistantPhone { get; set; }
        [XmlAttribute]
        public string sfAssistantPhone
        {
            get { return !String.IsNullOrEmpty(AssistantPhone) ? System.Web.HttpUtility.HtmlEncode(AssistantPhone) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) AssistantPhone = System.Web.HttpUtility.HtmlDecode(value); else AssistantPhone = String.Empty; }
        }

        /// <summary>
        /// Kept as a string with no date parsing or format check. Any text assigned is written back
        /// unchanged apart from HTML encoding.
        /// </summary>
        [XmlIgnore]
        public string Birthdate { get; set; }
        [XmlAttribute]
        public string sfBirthdate
        {
            // A value such as "1980-01-31" contains no characters that HtmlEncode alters, so the
            // attribute text equals Birthdate.
            get { return !String.IsNullOrEmpty(Birthdate) ? System.Web.HttpUtility.HtmlEncode(Birthdate) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) Birthdate = System.Web.HttpUtility.HtmlDecode(value); else Birthdate = String.Empty; }
        }

        /// <summary>
        /// Department is plain text; the mirror encode/decode keeps characters such as "&amp;" or
        /// "&lt;" stable across round trips.
        /// </summary>
        [XmlIgnore]
        public string Department { get; set; }
        [XmlAttribute]
        public string sfDepartment
        {
            // Example: Department "R&D" gives sfDepartment "R&amp;D", and reading that back
            // decodes to "R&D".
            get { return !String.IsNullOrEmpty(Department) ? System.Web.HttpUtility.HtmlEncode(Department) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) Department = System.Web.HttpUtility.HtmlDecode(value); else Department = String.Empty; }
        }

        /// <summary>
        /// Description can hold long or multi-line text, but it is still stored as an attribute.
        /// </summary>
        [XmlIgnore]
        public string Description { get; set; }
        [XmlAttribute]
        public string sfDescription
        {
            get { return !String.IsNullOrEmpty(Description) ? System.Web.HttpUtility.HtmlEncode(Description) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) Description = System.Web.HttpUtility.HtmlDecode(value); else Description = String.Empty; }
        }

        /// <summary>
        /// Email is not validated here; any string is accepted.
        /// </summary>
        [XmlIgnore]
        public string Email { get; set; }
        [XmlAttribute]
        public string sfEmail
        {
            // Example: "a<b@x" is returned as "a&lt;b@x", so the stored attribute holds entity
            // text rather than the raw character.
            get { return !String.IsNullOrEmpty(Email) ? System.Web.HttpUtility.HtmlEncode(Email) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) Email = System.Web.HttpUtility.HtmlDecode(value); else Email = String.Empty; }
        }

        /// <summary>
        /// Same paired-property rule as the other string fields.
        /// </summary>
        [XmlIgnore]
        public string Fax { get; set; }
        [XmlAttribute]
        public string sfFax
        {
            get { return !String.IsNullOrEmpty(Fax) ? System.Web.HttpUtility.HtmlEncode(Fax) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) Fax = System.Web.HttpUtility.HtmlDecode(value); else Fax = String.Empty; }
        }

        /// <summary>
        /// FirstName is independent of Name; nothing in this class combines FirstName and LastName
        /// into Name.
        /// </summary>
        [XmlIgnore]
        public string FirstName { get; set; }
        [XmlAttribute]
        public string sfFirstName
        {
            get { return !String.IsNullOrEmpty(FirstName) ? System.Web.HttpUtility.HtmlEncode(FirstName) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) FirstName = System.Web.HttpUtility.HtmlDecode(value); else FirstName = String.Empty; }
        }

        [XmlIgnore]
        public string HomePhone { get; set; }
        [XmlAttribute]
        public string sfHomePhone
        {
            get { return !String.IsNullOrEmpty(HomePhone) ? System.Web.HttpUtility.HtmlEncode(HomePhone) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) HomePhone = System.Web.HttpUtility.HtmlDecode(value); else HomePhone = String.Empty; }
        }

        /// <summary>
        /// Stored as raw text like Birthdate, with no conversion to a date type. Comparing or
        /// sorting these values sorts them as strings.
        /// </summary>
        [XmlIgnore]
        public string LastCURequestDate { get; set; }
        [XmlAttribute]
        public string sfLastCURequestDate
        {
            get { return !String.IsNullOrEmpty(LastCURequestDate) ? System.Web.HttpUtility.HtmlEncode(LastCURequestDate) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) LastCURequestDate = System.Web.HttpUtility.HtmlDecode(value); else LastCURequestDate = String.Empty; }
        }

        /// <summary>
        /// Same as LastCURequestDate: an unparsed string that only gets HTML encoding.
        /// </summary>
        [XmlIgnore]
        public string LastCUUpdateDate { get; set; }
        [XmlAttribute]
        public string sfLastCUUpdateDate
        {
            get { return !String.IsNullOrEmpty(LastCUUpdateDate) ? System.Web.HttpUtility.HtmlEncode(LastCUUpdateDate) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) LastCUUpdateDate = System.Web.HttpUtility.HtmlDecode(value); else LastCUUpdateDate = String.Empty; }
        }

        /// <summary>
        /// LastName is kept separately and is not derived from Name.
        /// </summary>
        [XmlIgnore]
        public string LastName { get; set; }
        [XmlAttribute]
        public string sfLastName
        {
            get { return !String.IsNullOrEmpty(LastName) ? System.Web.HttpUtility.HtmlEncode(LastName) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) LastName = System.Web.HttpUtility.HtmlDecode(value); else LastName = String.Empty; }
        }

        /// <summary>
        /// Holds the contact's own value as text. Nothing here checks it against any pick list in
        /// PickLists.
        /// </summary>
        [XmlIgnore]
        public string LeadSource { get; set; }
        [XmlAttribute]
        public string sfLeadSource
        {
            get { return !String.IsNullOrEmpty(LeadSource) ? System.Web.HttpUtility.HtmlEncode(LeadSource) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) LeadSource = System.Web.HttpUtility.HtmlDecode(value); else LeadSource = String.Empty; }
        }

        /// <summary>
        /// Mailing and Other address fields are two separate sets; nothing copies one into the
        /// other.
        /// </summary>
        [XmlIgnore]
        public string MailingCity { get; set; }
        [XmlAttribute]
        public string sfMailingCity
        {
            get { return !String.IsNullOrEmpty(MailingCity) ? System.Web.HttpUtility.HtmlEncode(MailingCity) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) MailingCity = System.Web.HttpUtility.HtmlDecode(value); else MailingCity = String.Empty; }
        }

        [XmlIgnore]
        public string MailingState { get; set; }
        [XmlAttribute]
        public string sfMailingState
        {
            get { return !String.IsNullOrEmpty(MailingState) ? System.Web.HttpUtility.HtmlEncode(MailingState) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) MailingState = System.Web.HttpUtility.HtmlDecode(value); else MailingState = String.Empty; }
        }

        [XmlIgnore]
        public string MailingCountry { get; set; }
        [XmlAttribute]
        public string sfMailingCountry
        {
            get { return !String.IsNullOrEmpty(MailingCountry) ? System.Web.HttpUtility.HtmlEncode(MailingCountry) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) MailingCountry = System.Web.HttpUtility.HtmlDecode(value); else MailingCountry = String.Empty; }
        }

        /// <summary>
        /// Postal codes are strings, so leading zeros survive the round trip.
        /// </summary>
        [XmlIgnore]
        public string MailingPostalCode { get; set; }
        [XmlAttribute]
        public string sfMailingPostalCode
        {
            get { return !String.IsNullOrEmpty(MailingPostalCode) ? System.Web.HttpUtility.HtmlEncode(MailingPostalCode) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) MailingPostalCode = System.Web.HttpUtility.HtmlDecode(value); else MailingPostalCode = String.Empty; }
        }

        /// <summary>
        /// A street value with line breaks is still stored as an attribute value.
        /// </summary>
        [XmlIgnore]
        public string MailingStreet { get; set; }
        [XmlAttribute]
        public string sfMailingStreet
        {
            get { return !String.IsNullOrEmpty(MailingStreet) ? System.Web.HttpUtility.HtmlEncode(MailingStreet) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) MailingStreet = System.Web.HttpUtility.HtmlDecode(value); else MailingStreet = String.Empty; }
        }

        /// <summary>
        /// A plain string with the same encode/decode handling as ID.
        /// </summary>
        [XmlIgnore]
        public string MasterRecordId { get; set; }
        [XmlAttribute]
        public string sfMasterRecordId
        {
            get { return !String.IsNullOrEmpty(MasterRecordId) ? System.Web.HttpUtility.HtmlEncode(MasterRecordId) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) MasterRecordId = System.Web.HttpUtility.HtmlDecode(value); else MasterRecordId = String.Empty; }
        }

        /// <summary>
        /// Name is independent: changing FirstName or LastName does not update it, and setting it
        /// does not split it.
        /// </summary>
        [XmlIgnore]
        public string Name { get; set; }
        [XmlAttribute]
        public string sfName
        {
            get { return !String.IsNullOrEmpty(Name) ? System.Web.HttpUtility.HtmlEncode(Name) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) Name = System.Web.HttpUtility.HtmlDecode(value); else Name = String.Empty; }
        }

        /// <summary>
        /// The Other address set mirrors the Mailing set field for field.
        /// </summary>
        [XmlIgnore]
        public string OtherCity { get; set; }
        [XmlAttribute]
        public string sfOtherCity
        {
            get { return !String.IsNullOrEmpty(OtherCity) ? System.Web.HttpUtility.HtmlEncode(OtherCity) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) OtherCity = System.Web.HttpUtility.HtmlDecode(value); else OtherCity = String.Empty; }
        }

        [XmlIgnore]
        public string OtherCountry { get; set; }
        [XmlAttribute]
        public string sfOtherCountry
        {
            get { return !String.IsNullOrEmpty(OtherCountry) ? System.Web.HttpUtility.HtmlEncode(OtherCountry) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) OtherCountry = System.Web.HttpUtility.HtmlDecode(value); else OtherCountry = String.Empty; }
        }

        [XmlIgnore]
        public string OtherPostalCode { get; set; }
        [XmlAttribute]
        public string sfOtherPostalCode
        {
            get { return !String.IsNullOrEmpty(OtherPostalCode) ? System.Web.HttpUtility.HtmlEncode(OtherPostalCode) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) OtherPostalCode = System.Web.HttpUtility.HtmlDecode(value); else OtherPostalCode = String.Empty; }
        }

        [XmlIgnore]
        public string OtherState { get; set; }
        [XmlAttribute]
        public string sfOtherState
        {
            get { return !String.IsNullOrEmpty(OtherState) ? System.Web.HttpUtility.HtmlEncode(OtherState) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) OtherState = System.Web.HttpUtility.HtmlDecode(value); else OtherState = String.Empty; }
        }

        [XmlIgnore]
        public string OtherPhone { get; set; }
        [XmlAttribute]
        public string sfOtherPhone
        {
            get { return !String.IsNullOrEmpty(OtherPhone) ? System.Web.HttpUtility.HtmlEncode(OtherPhone) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) OtherPhone = System.Web.HttpUtility.HtmlDecode(value); else OtherPhone = String.Empty; }
        }

        [XmlIgnore]
        public string OtherStreet { get; set; }
        [XmlAttribute]
        public string sfOtherStreet
        {
            get { return !String.IsNullOrEmpty(OtherStreet) ? System.Web.HttpUtility.HtmlEncode(OtherStreet) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) OtherStreet = System.Web.HttpUtility.HtmlDecode(value); else OtherStreet = String.Empty; }
        }

        /// <summary>
        /// Treated like every other string field; nothing checks it against any user list.
        /// </summary>
        [XmlIgnore]
        public string OwnerId { get; set; }
        [XmlAttribute]
        public string sfOwnerId
        {
            get { return !String.IsNullOrEmpty(OwnerId) ? System.Web.HttpUtility.HtmlEncode(OwnerId) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) OwnerId = System.Web.HttpUtility.HtmlDecode(value); else OwnerId = String.Empty; }
        }

        /// <summary>
        /// Phone is free text like the other phone fields.
        /// </summary>
        [XmlIgnore]
        public string Phone { get; set; }
        [XmlAttribute]
        public string sfPhone
        {
            get { return !String.IsNullOrEmpty(Phone) ? System.Web.HttpUtility.HtmlEncode(Phone) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) Phone = System.Web.HttpUtility.HtmlDecode(value); else Phone = String.Empty; }
        }

        /// <summary>
        /// Nothing here checks this value against ContactSalutation or DefaultContactSalutation in
        /// PickLists.
        /// </summary>
        [XmlIgnore]
        public string Salutation { get; set; }
        [XmlAttribute]
        public string sfSalutation
        {
            get { return !String.IsNullOrEmpty(Salutation) ? System.Web.HttpUtility.HtmlEncode(Salutation) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) Salutation = System.Web.HttpUtility.HtmlDecode(value); else Salutation = String.Empty; }
        }

        /// <summary>
        /// Title is the last field; any new field needs both the ignored property and an sf twin,
        /// or it will either be written twice or not at all.
        /// </summary>
        [XmlIgnore]
        public string Title { get; set; }
        [XmlAttribute]
        public string sfTitle
        {
            get { return !String.IsNullOrEmpty(Title) ? System.Web.HttpUtility.HtmlEncode(Title) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) Title = System.Web.HttpUtility.HtmlDecode(value); else Title = String.Empty; }
        }
        #endregion
    }

    /// <summary>
    /// A wrapper so that a list of contacts serializes as one root object. With both names set to
    /// "Contacts", the XML nests as a Contacts element holding repeated Contacts elements.
    /// </summary>
    [Serializable]
    public class SalesForceContacts
    {
        /// <summary>
        /// ArrayList accepts any object, but XmlArrayItem declares ContactItem as the only element
        /// type the serializer knows. Adding another type compiles but makes serialization throw.
        /// The initializer keeps the list non-null on a fresh object.
        /// </summary>
        [XmlArrayItem("Contacts", typeof(ContactItem))][XmlArray("Contacts")]
        public ArrayList Contacts = new ArrayList();
    }


    /// <summary>
    /// Same wrapper shape for leads: a Leads element containing repeated Leads items.
    /// </summary>
    [Serializable]
    public class MatchingLeads
    {
        /// <summary>
        /// The declared element type is LeadItem; objects of any other type in this list cannot be
        /// serialized.
        /// </summary>
        [XmlArray("Leads")]
        [XmlArrayItem("Leads", typeof(LeadItem))]
        public ArrayList Leads = new ArrayList();
    }


    /// <summary>
    /// Same wrapper shape for cases, with CaseItem as the declared element type.
    /// </summary>
    [Serializable]
    public class MatchingCases
    {
        [XmlArray("Cases")]
        [XmlArrayItem("Cases", typeof(CaseItem))]
        public ArrayList Cases = new ArrayList();
    }

    /// <summary>
    /// Settings object carrying six permission flags, thirteen default values and thirteen
    /// pick-list collections, all serialized as one element. Flags and defaults are attributes, and
    /// each list becomes a child element.
    /// </summary>
    [Serializable]
    public class PickLists
    {
        /// <summary>
        /// Bool pairs use the same split as the strings, but the twin only forwards the value.
        /// XmlSerializer writes it as "true" or "false" text.
        /// </summary>
        [XmlIgnore]
        public bool CanUpdateCase { get; set; }
        [XmlAttribute]
        public bool sfCanUpdateCase
        {
            // No encoding is applied here, unlike the string twins, because a bool has no
            // characters to escape.
            get { return CanUpdateCase; }
            set { CanUpdateCase = value; }
        }
        /// <summary>
        /// When the attribute is missing on read, the setter is not called and the flag keeps its
        /// default of false.
        /// </summary>
        [XmlIgnore]
        public bool CanCreateCase { get; set; }
        [XmlAttribute]
        public bool sfCanCreateCase
        {
            get { return CanCreateCase; }
            set { CanCreateCase = value; }
        }

        /// <summary>
        /// The lead flags follow the same forwarding pattern as the case flags.
        /// </summary>
        [XmlIgnore]
        public bool CanCreateLead { get; set; }
        [XmlAttribute]
        public bool sfCanCreateLead
        {
            get { return CanCreateLead; }
            set { CanCreateLead = value; }
        }
        [XmlIgnore]
        public bool CanUpdateLead { get; set; }
        [XmlAttribute]
        public bool sfCanUpdateLead
        {
            get { return CanUpdateLead; }
            set { CanUpdateLead = value; }
        }
        /// <summary>
        /// The contact flags are the last of the six bools; all default to false.
        /// </summary>
        [XmlIgnore]
        public bool CanUpdateContact { get; set; }
        [XmlAttribute]
        public bool sfCanUpdateContact
        {
            get { return CanUpdateContact; }
            set { CanUpdateContact = value; }
        }
        [XmlIgnore]
        public bool CanCreateContact { get; set; }
        [XmlAttribute]
        public bool sfCanCreateContact
        {
            get { return CanCreateContact; }
            set { CanCreateContact = value; }
        }
        /// <summary>
        /// The default is stored separately from CaseOrigins. Nothing here checks that it appears
        /// in that list.
        /// </summary>
        [XmlIgnore]
        public string DefaultCaseOrigin { get; set; }
        [XmlAttribute]
        public string sfDefaultCaseOrigin
        {
            // Same encode/decode as ContactItem, so an empty or null default is written as an
            // empty attribute.
            get { return !String.IsNullOrEmpty(DefaultCaseOrigin) ? System.Web.HttpUtility.HtmlEncode(DefaultCaseOrigin) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) DefaultCaseOrigin = System.Web.HttpUtility.HtmlDecode(value); else DefaultCaseOrigin = String.Empty; }
        }
        /// <summary>
        /// Like every default below, it goes through the same mirror HtmlEncode and HtmlDecode
        /// pair.
        /// </summary>
        [XmlIgnore]
        public string DefaultCasePriority { get; set; }
        [XmlAttribute]
        public string sfDefaultCasePriority
        {
            get { return !String.IsNullOrEmpty(DefaultCasePriority) ? System.Web.HttpUtility.HtmlEncode(DefaultCasePriority) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) DefaultCasePriority = System.Web.HttpUtility.HtmlDecode(value); else DefaultCasePriority = String.Empty; }
        }
        [XmlIgnore]
        public string DefaultCaseType { get; set; }
        [XmlAttribute]
        public string sfDefaultCaseType
        {
            get { return !String.IsNullOrEmpty(DefaultCaseType) ? System.Web.HttpUtility.HtmlEncode(DefaultCaseType) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) DefaultCaseType = System.Web.HttpUtility.HtmlDecode(value); else DefaultCaseType = String.Empty; }
        }
        [XmlIgnore]
        public string DefaultCaseStatus { get; set; }
        [XmlAttribute]
        public string sfDefaultCaseStatus
        {
            get { return !String.IsNullOrEmpty(DefaultCaseStatus) ? System.Web.HttpUtility.HtmlEncode(DefaultCaseStatus) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) DefaultCaseStatus = System.Web.HttpUtility.HtmlDecode(value); else DefaultCaseStatus = String.Empty; }
        }
        [XmlIgnore]
        public string DefaultCaseReason { get; set; }
        [XmlAttribute]
        public string sfDefaultCaseReason
        {
            get { return !String.IsNullOrEmpty(DefaultCaseReason) ? System.Web.HttpUtility.HtmlEncode(DefaultCaseReason) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) DefaultCaseReason = System.Web.HttpUtility.HtmlDecode(value); else DefaultCaseReason = String.Empty; }
        }
        /// <summary>
        /// Lead defaults are stored as plain strings, independent of the LeadSource and related
        /// lists below.
        /// </summary>
        [XmlIgnore]
        public string DefaultLeadSource { get; set; }
        [XmlAttribute]
        public string sfDefaultLeadSource
        {
            get { return !String.IsNullOrEmpty(DefaultLeadSource) ? System.Web.HttpUtility.HtmlEncode(DefaultLeadSource) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) DefaultLeadSource = System.Web.HttpUtility.HtmlDecode(value); else DefaultLeadSource = String.Empty; }
        }
        [XmlIgnore]
        public string DefaultLeadIndustry { get; set; }
        [XmlAttribute]
        public string sfDefaultLeadIndustry
        {
            get { return !String.IsNullOrEmpty(DefaultLeadIndustry) ? System.Web.HttpUtility.HtmlEncode(DefaultLeadIndustry) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) DefaultLeadIndustry = System.Web.HttpUtility.HtmlDecode(value); else DefaultLeadIndustry = String.Empty; }
        }
        [XmlIgnore]
        public string DefaultLeadRating { get; set; }
        [XmlAttribute]
        public string sfDefaultLeadRating
        {
            get { return !String.IsNullOrEmpty(DefaultLeadRating) ? System.Web.HttpUtility.HtmlEncode(DefaultLeadRating) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) DefaultLeadRating = System.Web.HttpUtility.HtmlDecode(value); else DefaultLeadRating = String.Empty; }
        }
        [XmlIgnore]
        public string DefaultLeadSalutation { get; set; }
        [XmlAttribute]
        public string sfDefaultLeadSalutation
        {
            get { return !String.IsNullOrEmpty(DefaultLeadSalutation) ? System.Web.HttpUtility.HtmlEncode(DefaultLeadSalutation) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) DefaultLeadSalutation = System.Web.HttpUtility.HtmlDecode(value); else DefaultLeadSalutation = String.Empty; }
        }
        [XmlIgnore]
        public string DefaultLeadStatus { get; set; }
        [XmlAttribute]
        public string sfDefaultLeadStatus
        {
            get { return !String.IsNullOrEmpty(DefaultLeadStatus) ? System.Web.HttpUtility.HtmlEncode(DefaultLeadStatus) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) DefaultLeadStatus = System.Web.HttpUtility.HtmlDecode(value); else DefaultLeadStatus = String.Empty; }
        }
        /// <summary>
        /// Contact defaults follow the same rule; the list they may come from is ContactSalutation
        /// or ContactLeadSource, but no link is enforced.
        /// </summary>
        [XmlIgnore]
        public string DefaultContactSalutation { get; set; }
        [XmlAttribute]
        public string sfDefaultContactSalutation
        {
            get { return !String.IsNullOrEmpty(DefaultContactSalutation) ? System.Web.HttpUtility.HtmlEncode(DefaultContactSalutation) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) DefaultContactSalutation = System.Web.HttpUtility.HtmlDecode(value); else DefaultContactSalutation = String.Empty; }
        }
        [XmlIgnore]
        public string DefaultContactSource { get; set; }
        [XmlAttribute]
        public string sfDefaultContactSource
        {
            get { return !String.IsNullOrEmpty(DefaultContactSource) ? System.Web.HttpUtility.HtmlEncode(DefaultContactSource) : String.Empty; }
            set { if (!String.IsNullOrEmpty(value)) DefaultContactSource = System.Web.HttpUtility.HtmlDecode(value); else DefaultContactSource = String.Empty; }
        }

        /// <summary>
        /// Each list's wrapper element and item elements share one name, so the XML nests
        /// CaseReasons inside CaseReasons. Only CaseItem objects can be serialized from it.
        /// </summary>
        [XmlArrayItem("CaseReasons", typeof(CaseItem))]
        [XmlArray("CaseReasons")]
        public ArrayList CaseReasons = new ArrayList();

        /// <summary>
        /// Attribute order does not matter; XmlArray and XmlArrayItem are read together whichever
        /// comes first.
        /// </summary>
        [XmlArray("CaseOrigins")]
        [XmlArrayItem("CaseOrigins", typeof(CaseItem))]
        public ArrayList CaseOrigins = new ArrayList();

        [XmlArray("CaseTypes")]
        [XmlArrayItem("CaseTypes", typeof(CaseItem))]
        public ArrayList CaseTypes = new ArrayList();

        /// <summary>
        /// The field name is singular but it holds the whole priority list.
        /// </summary>
        [XmlArray("CasePriority")]
        [XmlArrayItem("CasePriority", typeof(CaseItem))]
        public ArrayList CasePriority = new ArrayList();

        [XmlArrayItem("CaseStatus", typeof(CaseItem))]
        [XmlArray("CaseStatus")]
        public ArrayList CaseStatus = new ArrayList();

        /// <summary>
        /// The lead lists also declare CaseItem as their element type, as every list in this class
        /// does, so lead values must be CaseItem objects.
        /// </summary>
        [XmlArray("LeadSource")]
        [XmlArrayItem("LeadSource", typeof(CaseItem))]
        public ArrayList LeadSource = new ArrayList();

        [XmlArray("LeadIndustry")]
        [XmlArrayItem("LeadIndustry", typeof(CaseItem))]
        public ArrayList LeadIndustry = new ArrayList();

        [XmlArray("LeadRating")]
        [XmlArrayItem("LeadRating", typeof(CaseItem))]
        public ArrayList LeadRating = new ArrayList();

        [XmlArray("LeadSalutation")]
        [XmlArrayItem("LeadSalutation", typeof(CaseItem))]
        public ArrayList LeadSalutation = new ArrayList();

        [XmlArrayItem("LeadStatus", typeof(CaseItem))]
        [XmlArray("LeadStatus")]
        public ArrayList LeadStatus = new ArrayList();

        /// <summary>
        /// Separate from LeadSource; the two lists are filled and serialized independently.
        /// </summary>
        [XmlArray("ContactLeadSource")]
        [XmlArrayItem("ContactLeadSource", typeof(CaseItem))]
        public ArrayList ContactLeadSource = new ArrayList();

        /// <summary>
        /// The last list. A new list needs both attributes, or the serializer will not accept its
        /// CaseItem elements.
        /// </summary>
        [XmlArrayItem("ContactSalutation", typeof(CaseItem))]
        [XmlArray("ContactSalutation")]
        public ArrayList ContactSalutation = new ArrayList();
    }
    #endregion

}
