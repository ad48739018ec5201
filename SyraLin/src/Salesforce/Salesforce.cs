/*
 * Holds per-user state for Salesforce-related actions and defines the lead, case and task records
 * that are saved to and loaded from XML with XmlSerializer. Each record keeps its values in plain
 * properties marked XmlIgnore and exposes a matching sf-prefixed property as an XML attribute.
 * That attribute property HTML-encodes the value when the serializer reads it during a save, and
 * HTML-decodes it when the serializer sets it during a load. Leads and cases carry their tasks in
 * ArrayList fields that serialize as nested TaskItem elements. SalesForceUserState ties one action
 * to the case, lead or chat request it works on, plus search text.
 */
using System;
using System.Xml;
using System.Web.UI;
using System.Collections;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Web;
using System.Web.Services;
using System.CodeDom.Compiler;

using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;

namespace SyraLin.Salesforce
{
    /// <summary>
    /// Bundles what one user is doing: the selected action and whichever case, lead or chat request
    /// it refers to. The object fields start as null, so code reading Case, Lead or ChatRequest has
    /// to allow for that. The two strings start empty instead, so they can be compared or
    /// concatenated without a null check. Unlike the item classes below, this class carries no
    /// Serializable or XML attributes.
    /// </summary>
    public class SalesForceUserState
    {
        /// <summary>
        /// Being an enum field, Action starts as the enum's zero value when the object is created,
        /// until something assigns it.
        /// </summary>
        public SalesForceActions Action;
        public CaseItem Case;
        public LeadItem Lead;
        public oChatRequest ChatRequest;
        public string SearchValue = string.Empty;
        public string QueryString = string.Empty;
    }

    /// <summary>
    /// Marked Serializable and shaped for XmlSerializer. Only the sf-prefixed properties and
    /// LeadTaskList reach the XML, as attributes and a nested list. Serializable also lets
    /// field-based formatters store the compiler-generated backing fields directly, and that path
    /// skips the encode and decode steps of the sf wrappers.
    /// </summary>
    [Serializable()]
    public class LeadItem
    {
        /// <summary>
        /// With no name given, XmlAttribute uses the property name, so the stored attribute is
        /// literally sfID. Renaming any sf property changes the XML name, and documents written
        /// under the old name then load with that field left unset.
        /// </summary>
        [XmlAttribute]
        public string sfID
        {
            // Assign sfID only with HTML-encoded text, because the value is decoded on the way in.
            // Raw text that happens to contain an entity such as "&lt;" would be changed to "<".
            // Null and empty input both store string.Empty, so a field that was null comes back as
            // "" after a save and reload.
            set { if (!string.IsNullOrEmpty(value)) { ID = System.Web.HttpUtility.HtmlDecode(value); } else { ID = string.Empty; } }
            // Worked example: ID "R&D <1>" is returned as "R&amp;D &lt;1&gt;", and XmlSerializer
            // escapes that again when writing the attribute. Reading reverses both layers, so the
            // setter receives "R&amp;D &lt;1&gt;" and decodes it back to "R&D <1>". Because the
            // getter never returns null, the attribute is always written, as sfID="" when empty.
            get { if (!string.IsNullOrEmpty(ID)) { return System.Web.HttpUtility.HtmlEncode(ID); } else { return string.Empty; } }
        }

        /// <summary>
        /// The plain property the rest of the program works with. XmlIgnore keeps it out of the XML
        /// so the value is written only once, through sfID.
        /// </summary>
        [XmlIgnore]
        public string ID { get; set; }
        /// <summary>
        /// If a loaded document has no sfFirstName attribute, the setter is never called and
        /// FirstName keeps its default of null. A present but empty attribute gives string.Empty
        /// instead. The same holds for every string pair in these classes.
        /// </summary>
        [XmlIgnore]
        public string FirstName { get; set; }
        [XmlAttribute]
        public string sfFirstName
        {
            set { if (!string.IsNullOrEmpty(value)) { FirstName = System.Web.HttpUtility.HtmlDecode(value); } else { FirstName = string.Empty; } }
            get { if (!string.IsNullOrEmpty(FirstName)) { return System.Web.HttpUtility.HtmlEncode(FirstName); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string LastName { get; set; }
        [XmlAttribute]
        public string sfLastName
        {
            set { if (!string.IsNullOrEmpty(value)) { LastName = System.Web.HttpUtility.HtmlDecode(value); } else { LastName = string.Empty; } }
            get { if (!string.IsNullOrEmpty(LastName)) { return System.Web.HttpUtility.HtmlEncode(LastName); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string Company { get; set; }
        [XmlAttribute]
        public string sfCompany
        {
            set { if (!string.IsNullOrEmpty(value)) { Company = System.Web.HttpUtility.HtmlDecode(value); } else { Company = string.Empty; } }
            get { if (!string.IsNullOrEmpty(Company)) { return System.Web.HttpUtility.HtmlEncode(Company); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string Fax { get; set; }
        [XmlAttribute]
        public string sfFax
        {
            set { if (!string.IsNullOrEmpty(value)) { Fax = System.Web.HttpUtility.HtmlDecode(value); } else { Fax = string.Empty; } }
            get { if (!string.IsNullOrEmpty(Fax)) { return System.Web.HttpUtility.HtmlEncode(Fax); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string MobilePhone { get; set; }
        [XmlAttribute]
        public string sfMobilePhone
        {
            set { if (!string.IsNullOrEmpty(value)) { MobilePhone = System.Web.HttpUtility.HtmlDecode(value); } else { MobilePhone = string.Empty; } }
            get { if (!string.IsNullOrEmpty(MobilePhone)) { return System.Web.HttpUtility.HtmlEncode(MobilePhone); } else { return string.Empty; } }
        }

        /// <summary>
        /// Kept as text like the other fields, so the value is stored and returned exactly as
        /// given, with no numeric parsing or formatting in this class.
        /// </summary>
        [XmlIgnore]
        public string AnnualRevenue { get; set; }
        [XmlAttribute]
        public string sfAnnualRevenue
        {
            set { if (!string.IsNullOrEmpty(value)) { AnnualRevenue = System.Web.HttpUtility.HtmlDecode(value); } else { AnnualRevenue = string.Empty; } }
            get { if (!string.IsNullOrEmpty(AnnualRevenue)) { return System.Web.HttpUtility.HtmlEncode(AnnualRevenue); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string Title { get; set; }
        [XmlAttribute]
        public string sfTitle
        {
            set { if (!string.IsNullOrEmpty(value)) { Title = System.Web.HttpUtility.HtmlDecode(value); } else { Title = string.Empty; } }
            get { if (!string.IsNullOrEmpty(Title)) { return System.Web.HttpUtility.HtmlEncode(Title); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string Website { get; set; }
        [XmlAttribute]
        public string sfWebsite
        {
            set { if (!string.IsNullOrEmpty(value)) { Website = System.Web.HttpUtility.HtmlDecode(value); } else { Website = string.Empty; } }
            get { if (!string.IsNullOrEmpty(Website)) { return System.Web.HttpUtility.HtmlEncode(Website); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string Street { get; set; }
        [XmlAttribute]
        public string sfStreet
        {
            set { if (!string.IsNullOrEmpty(value)) { Street = System.Web.HttpUtility.HtmlDecode(value); } else { Street = string.Empty; } }
            get { if (!string.IsNullOrEmpty(Street)) { return System.Web.HttpUtility.HtmlEncode(Street); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string City { get; set; }
        [XmlAttribute]
        public string sfCity
        {
            set { if (!string.IsNullOrEmpty(value)) { City = System.Web.HttpUtility.HtmlDecode(value); } else { City = string.Empty; } }
            get { if (!string.IsNullOrEmpty(City)) { return System.Web.HttpUtility.HtmlEncode(City); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string State { get; set; }
        [XmlAttribute]
        public string sfState
        {
            set { if (!string.IsNullOrEmpty(value)) { State = System.Web.HttpUtility.HtmlDecode(value); } else { State = string.Empty; } }
            get { if (!string.IsNullOrEmpty(State)) { return System.Web.HttpUtility.HtmlEncode(State); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string Country { get; set; }
        [XmlAttribute]
        public string sfCountry
        {
            set { if (!string.IsNullOrEmpty(value)) { Country = System.Web.HttpUtility.HtmlDecode(value); } else { Country = string.Empty; } }
            get { if (!string.IsNullOrEmpty(Country)) { return System.Web.HttpUtility.HtmlEncode(Country); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string PostalCode { get; set; }
        [XmlAttribute]
        public string sfPostalCode
        {
            set { if (!string.IsNullOrEmpty(value)) { PostalCode = System.Web.HttpUtility.HtmlDecode(value); } else { PostalCode = string.Empty; } }
            get { if (!string.IsNullOrEmpty(PostalCode)) { return System.Web.HttpUtility.HtmlEncode(PostalCode); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string Email { get; set; }
        [XmlAttribute]
        public string sfEmail
        {
            set { if (!string.IsNullOrEmpty(value)) { Email = System.Web.HttpUtility.HtmlDecode(value); } else { Email = string.Empty; } }
            get { if (!string.IsNullOrEmpty(Email)) { return System.Web.HttpUtility.HtmlEncode(Email); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string Phone { get; set; }
        [XmlAttribute]
        public string sfPhone
        {
            set { if (!string.IsNullOrEmpty(value)) { Phone = System.Web.HttpUtility.HtmlDecode(value); } else { Phone = string.Empty; } }
            get { if (!string.IsNullOrEmpty(Phone)) { return System.Web.HttpUtility.HtmlEncode(Phone); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string Description { get; set; }
        [XmlAttribute]
        public string sfDescription
        {
            set { if (!string.IsNullOrEmpty(value)) { Description = System.Web.HttpUtility.HtmlDecode(value); } else { Description = string.Empty; } }
            get { if (!string.IsNullOrEmpty(Description)) { return System.Web.HttpUtility.HtmlEncode(Description); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string LeadSource { get; set; }
        [XmlAttribute]
        public string sfLeadSource
        {
            set { if (!string.IsNullOrEmpty(value)) { LeadSource = System.Web.HttpUtility.HtmlDecode(value); } else { LeadSource = string.Empty; } }
            get { if (!string.IsNullOrEmpty(LeadSource)) { return System.Web.HttpUtility.HtmlEncode(LeadSource); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string LeadIndustry { get; set; }
        [XmlAttribute]
        public string sfLeadIndustry
        {
            set { if (!string.IsNullOrEmpty(value)) { LeadIndustry = System.Web.HttpUtility.HtmlDecode(value); } else { LeadIndustry = string.Empty; } }
            get { if (!string.IsNullOrEmpty(LeadIndustry)) { return System.Web.HttpUtility.HtmlEncode(LeadIndustry); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string LeadRating { get; set; }
        [XmlAttribute]
        public string sfLeadRating
        {
            set { if (!string.IsNullOrEmpty(value)) { LeadRating = System.Web.HttpUtility.HtmlDecode(value); } else { LeadRating = string.Empty; } }
            get { if (!string.IsNullOrEmpty(LeadRating)) { return System.Web.HttpUtility.HtmlEncode(LeadRating); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string LeadSalutation { get; set; }
        [XmlAttribute]
        public string sfLeadSalutation
        {
            set { if (!string.IsNullOrEmpty(value)) { LeadSalutation = System.Web.HttpUtility.HtmlDecode(value); } else { LeadSalutation = string.Empty; } }
            get { if (!string.IsNullOrEmpty(LeadSalutation)) { return System.Web.HttpUtility.HtmlEncode(LeadSalutation); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string LeadStatus { get; set; }
        [XmlAttribute]
        public string sfLeadStatus
        {
            set { if (!string.IsNullOrEmpty(value)) { LeadStatus = System.Web.HttpUtility.HtmlDecode(value); } else { LeadStatus = string.Empty; } }
            get { if (!string.IsNullOrEmpty(LeadStatus)) { return System.Web.HttpUtility.HtmlEncode(LeadStatus); } else { return string.Empty; } }
        }

        /// <summary>
        /// Bool fields skip the encode and decode step because their values need no escaping.
        /// XmlSerializer writes the attribute as true or false on every save, false included, and a
        /// missing attribute leaves the default false.
        /// </summary>
        [XmlIgnore]
        public bool IsConverted { get; set; }
        [XmlAttribute]
        public bool sfIsConverted
        {
            set { IsConverted = value; }
            get { return IsConverted; }
        }

        /// <summary>
        /// XmlArray names the wrapper element and XmlArrayItem names each entry, both LeadTaskList,
        /// so tasks appear as LeadTaskList elements nested inside a LeadTaskList element. TaskItem
        /// is the only type declared for this untyped ArrayList, and adding any other kind of
        /// object makes serialization fail. The initializer gives each new lead an empty list, so
        /// deserialized tasks are added to an empty list rather than to null.
        /// </summary>
        [XmlArrayItem("LeadTaskList", typeof(TaskItem))]
        [XmlArray("LeadTaskList")]
        public ArrayList LeadTaskList = new ArrayList();
    }

    /// <summary>
    /// Follows the same pattern as LeadItem: each string field pairs an XmlIgnore property with an
    /// sf-prefixed attribute that HTML-encodes on save and decodes on load, with null or empty
    /// input stored as string.Empty. Only the wrappers and CaseTaskList are written to XML.
    /// </summary>
    [Serializable()]
    public class CaseItem
    {
        /// <summary>
        /// ParentId, ID and ContactId are kept as plain strings. Nothing in this class checks their
        /// format or that they refer to existing records.
        /// </summary>
        [XmlIgnore]
        public string ParentId { get; set; }
        [XmlAttribute]
        public string sfParentId
        {
            set { if (!string.IsNullOrEmpty(value)) { ParentId = System.Web.HttpUtility.HtmlDecode(value); } else { ParentId = string.Empty; } }
            get { if (!string.IsNullOrEmpty(ParentId)) { return System.Web.HttpUtility.HtmlEncode(ParentId); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string CaseNumber { get; set; }
        [XmlAttribute]
        public string sfCaseNumber
        {
            set { if (!string.IsNullOrEmpty(value)) { CaseNumber = System.Web.HttpUtility.HtmlDecode(value); } else { CaseNumber = string.Empty; } }
            get { if (!string.IsNullOrEmpty(CaseNumber)) { return System.Web.HttpUtility.HtmlEncode(CaseNumber); } else { return string.Empty; } }
        }

        /// <summary>
        /// Separate from CaseNumber: both are stored as their own attributes, sfID and
        /// sfCaseNumber, and neither is derived from the other here.
        /// </summary>
        [XmlIgnore]
        public string ID { get; set; }
        [XmlAttribute]
        public string sfID
        {
            set { if (!string.IsNullOrEmpty(value)) { ID = System.Web.HttpUtility.HtmlDecode(value); } else { ID = string.Empty; } }
            get { if (!string.IsNullOrEmpty(ID)) { return System.Web.HttpUtility.HtmlEncode(ID); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string SuppliedName { get; set; }
        [XmlAttribute]
        public string sfSuppliedName
        {
            set { if (!string.IsNullOrEmpty(value)) { SuppliedName = System.Web.HttpUtility.HtmlDecode(value); } else { SuppliedName = string.Empty; } }
            get { if (!string.IsNullOrEmpty(SuppliedName)) { return System.Web.HttpUtility.HtmlEncode(SuppliedName); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string SuppliedCompany { get; set; }
        [XmlAttribute]
        public string sfSuppliedCompany
        {
            set { if (!string.IsNullOrEmpty(value)) { SuppliedCompany = System.Web.HttpUtility.HtmlDecode(value); } else { SuppliedCompany = string.Empty; } }
            get { if (!string.IsNullOrEmpty(SuppliedCompany)) { return System.Web.HttpUtility.HtmlEncode(SuppliedCompany); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string SuppliedEmail { get; set; }
        [XmlAttribute]
        public string sfSuppliedEmail
        {
            set { if (!string.IsNullOrEmpty(value)) { SuppliedEmail = System.Web.HttpUtility.HtmlDecode(value); } else { SuppliedEmail = string.Empty; } }
            get { if (!string.IsNullOrEmpty(SuppliedEmail)) { return System.Web.HttpUtility.HtmlEncode(SuppliedEmail); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string SuppliedPhone { get; set; }
        [XmlAttribute]
        public string sfSuppliedPhone
        {
            set { if (!string.IsNullOrEmpty(value)) { SuppliedPhone = System.Web.HttpUtility.HtmlDecode(value); } else { SuppliedPhone = string.Empty; } }
            get { if (!string.IsNullOrEmpty(SuppliedPhone)) { return System.Web.HttpUtility.HtmlEncode(SuppliedPhone); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string Description { get; set; }
        [XmlAttribute]
        public string sfDescription
        {
            set { if (!string.IsNullOrEmpty(value)) { Description = System.Web.HttpUtility.HtmlDecode(value); } else { Description = string.Empty; } }
            get { if (!string.IsNullOrEmpty(Description)) { return System.Web.HttpUtility.HtmlEncode(Description); } else { return string.Empty; } }
        }

        /// <summary>
        /// Free text like this is where the encode layer matters most. Characters such as &amp;,
        /// &lt; and double quotes are written as entities and come back unchanged after a save and
        /// reload.
        /// </summary>
        [XmlIgnore]
        public string InternalComments { get; set; }
        [XmlAttribute]
        public string sfInternalComments
        {
            set { if (!string.IsNullOrEmpty(value)) { InternalComments = System.Web.HttpUtility.HtmlDecode(value); } else { InternalComments = string.Empty; } }
            get { if (!string.IsNullOrEmpty(InternalComments)) { return System.Web.HttpUtility.HtmlEncode(InternalComments); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string Origin { get; set; }
        [XmlAttribute]
        public string sfOrigin
        {
            set { if (!string.IsNullOrEmpty(value)) { Origin = System.Web.HttpUtility.HtmlDecode(value); } else { Origin = string.Empty; } }
            get { if (!string.IsNullOrEmpty(Origin)) { return System.Web.HttpUtility.HtmlEncode(Origin); } else { return string.Empty; } }
        }

        /// <summary>
        /// Status, Priority, Origin, Type and Reason are free strings, and no list of allowed
        /// values is enforced here.
        /// </summary>
        [XmlIgnore]
        public string Priority { get; set; }
        [XmlAttribute]
        public string sfPriority
        {
            set { if (!string.IsNullOrEmpty(value)) { Priority = System.Web.HttpUtility.HtmlDecode(value); } else { Priority = string.Empty; } }
            get { if (!string.IsNullOrEmpty(Priority)) { return System.Web.HttpUtility.HtmlEncode(Priority); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string ContactId { get; set; }
        [XmlAttribute]
        public string sfContactId
        {
            set { if (!string.IsNullOrEmpty(value)) { ContactId = System.Web.HttpUtility.HtmlDecode(value); } else { ContactId = string.Empty; } }
            get { if (!string.IsNullOrEmpty(ContactId)) { return System.Web.HttpUtility.HtmlEncode(ContactId); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string Type { get; set; }
        [XmlAttribute]
        public string sfType
        {
            set { if (!string.IsNullOrEmpty(value)) { Type = System.Web.HttpUtility.HtmlDecode(value); } else { Type = string.Empty; } }
            get { if (!string.IsNullOrEmpty(Type)) { return System.Web.HttpUtility.HtmlEncode(Type); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string Subject { get; set; }
        [XmlAttribute]
        public string sfSubject
        {
            set { if (!string.IsNullOrEmpty(value)) { Subject = System.Web.HttpUtility.HtmlDecode(value); } else { Subject = string.Empty; } }
            get { if (!string.IsNullOrEmpty(Subject)) { return System.Web.HttpUtility.HtmlEncode(Subject); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string Status { get; set; }
        [XmlAttribute]
        public string sfStatus
        {
            set { if (!string.IsNullOrEmpty(value)) { Status = System.Web.HttpUtility.HtmlDecode(value); } else { Status = string.Empty; } }
            get { if (!string.IsNullOrEmpty(Status)) { return System.Web.HttpUtility.HtmlEncode(Status); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string Reason { get; set; }
        [XmlAttribute]
        public string sfReason
        {
            set { if (!string.IsNullOrEmpty(value)) { Reason = System.Web.HttpUtility.HtmlDecode(value); } else { Reason = string.Empty; } }
            get { if (!string.IsNullOrEmpty(Reason)) { return System.Web.HttpUtility.HtmlEncode(Reason); } else { return string.Empty; } }
        }

        /// <summary>
        /// Serializes like LeadTaskList, with tasks as CaseTaskList elements inside a CaseTaskList
        /// wrapper. Only TaskItem entries are declared for it.
        /// </summary>
        [XmlArrayItem("CaseTaskList", typeof(TaskItem))]
        [XmlArray("CaseTaskList")]
        public ArrayList CaseTaskList = new ArrayList();
    }

    /// <summary>
    /// A task stored inside a lead's or case's list, with the same encode-on-save and
    /// decode-on-load attribute wrappers as the other items.
    /// </summary>
    [Serializable()]
    public class TaskItem
    {
        /// <summary>
        /// TaskID is an ordinary string with no uniqueness check, so one list can hold two tasks
        /// with the same ID.
        /// </summary>
        [XmlIgnore]
        public string TaskID { get; set; }
        [XmlAttribute]
        public string sfTaskID
        {
            set { if (!string.IsNullOrEmpty(value)) { TaskID = System.Web.HttpUtility.HtmlDecode(value); } else { TaskID = string.Empty; } }
            get { if (!string.IsNullOrEmpty(TaskID)) { return System.Web.HttpUtility.HtmlEncode(TaskID); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string Subject { get; set; }
        [XmlAttribute]
        public string sfSubject
        {
            set { if (!string.IsNullOrEmpty(value)) { Subject = System.Web.HttpUtility.HtmlDecode(value); } else { Subject = string.Empty; } }
            get { if (!string.IsNullOrEmpty(Subject)) { return System.Web.HttpUtility.HtmlEncode(Subject); } else { return string.Empty; } }
        }

        [XmlIgnore]
        public string Description { get; set; }
        [XmlAttribute]
        public string sfDescription
        {
            set { if (!string.IsNullOrEmpty(value)) { Description = System.Web.HttpUtility.HtmlDecode(value); } else { Description = string.Empty; } }
            get { if (!string.IsNullOrEmpty(Description)) { return System.Web.HttpUtility.HtmlEncode(Description); } else { return string.Empty; } }
        }

        /// <summary>
        /// A flag stored with the task. Nothing in this class sets it from the list the task sits
        /// in, so a task added to LeadTaskList keeps whatever value the caller gave it, which is
        /// false by default.
        /// </summary>
        [XmlIgnore]
        public bool ForLead { get; set; }
        [XmlAttribute]
        public bool sfForLead
        {
            set { ForLead = value; }
            get { return ForLead; }
        }
    }
}
