/*
 * Represents an operator account as an agsXMPP element: identity, credentials, department and
 * website, presence, current chat count and several role and status flags. Each property keeps its
 * value as text in a same-named child element. Getters convert it back with GetTagInt, GetTagBool
 * or GetTagEnum. The Sf-prefixed strings are a second set of credential fields carried in the same
 * element.
 */
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oOperator : Element
    {
        public oOperator()
        {
            this.TagName = "oOperator";
            this.Namespace = "syralin:oOperator";
        }
        public int ID
        {
            get { return GetTagInt("ID"); }
            set { SetTag("ID", value.ToString()); }
        }
        public string Email
        {
            get { return GetTag("Email"); }
            set { SetTag("Email", value.ToString()); }
        }
        /// <summary>
        /// Kept as plain text in the child element, so it appears in the serialized XML as
        /// assigned.
        /// </summary>
        public string Password
        {
            get { return GetTag("Password"); }
            set { SetTag("Password", value.ToString()); }
        }
        public string Username
        {
            get { return GetTag("Username"); }
            set { SetTag("Username", value.ToString()); }
        }
        public int DepartmentID
        {
            get { return GetTagInt("DepartmentID"); }
            set { SetTag("DepartmentID", value.ToString()); }
        }
        /// <summary>
        /// Presence is stored as a UserPresence member name and parsed back with that enum type.
        /// </summary>
        public UserPresence Presence
        {
            get { return (UserPresence)GetTagEnum("Presence", typeof(UserPresence)); }
            set { SetTag("Presence", value.ToString()); }
        }
        /// <summary>
        /// The chat count is stored as text and parsed back with GetTagInt.
        /// </summary>
        public int CurrentChats
        {
            get { return GetTagInt("CurrentChats"); }
            set { SetTag("CurrentChats", value.ToString()); }
        }
        public int WebsiteID
        {
            get { return GetTagInt("WebsiteID"); }
            set { SetTag("WebsiteID", value.ToString()); }
        }
        /// <summary>
        /// IsAdmin, IsSalesAgent and IsSuperAdmin are independent child elements, and nothing here
        /// stops more than one being true at once.
        /// </summary>
        public bool IsAdmin
        {
            get { return GetTagBool("IsAdmin"); }
            set { SetTag("IsAdmin", value.ToString()); }
        }
        public bool IsSalesAgent
        {
            get { return GetTagBool("IsSalesAgent"); }
            set { SetTag("IsSalesAgent", value.ToString()); }
        }
        public bool IsSuperAdmin
        {
            get { return GetTagBool("IsSuperAdmin"); }
            set { SetTag("IsSuperAdmin", value.ToString()); }
        }
        public bool EnableIM
        {
            get { return GetTagBool("EnableIM"); }
            set { SetTag("EnableIM", value.ToString()); }
        }
        public bool IsBanned
        {
            get { return GetTagBool("IsBanned"); }
            set { SetTag("IsBanned", value.ToString()); }
        }
        public bool IsSuspended
        {
            get { return GetTagBool("IsSuspended"); }
            set { SetTag("IsSuspended", value.ToString()); }
        }
        public string Server
        {
            get { return GetTag("Server"); }
            set { SetTag("Server", value.ToString()); }
        }
        public string SfUserName
        {
            get { return GetTag("SfUserName"); }
            set { SetTag("SfUserName", value.ToString()); }
        }
        /// <summary>
        /// Like Password, SfPassword and SfSecurityToken are plain-text children, so they are
        /// serialized as assigned.
        /// </summary>
        public string SfPassword
        {
            get { return GetTag("SfPassword"); }
            set { SetTag("SfPassword", value.ToString()); }
        }
        public string SfSecurityToken
        {
            get { return GetTag("SfSecurityToken"); }
            set { SetTag("SfSecurityToken", value.ToString()); }
        }
        /// <summary>
        /// UpdateType uses ObjectUpdateType, while oOperatorUpdate uses OperatorUpdateType for its
        /// field of the same name.
        /// </summary>
        public ObjectUpdateType UpdateType
        {
            get { return (ObjectUpdateType)GetTagEnum("UpdateType", typeof(ObjectUpdateType)); }
            set { SetTag("UpdateType", value.ToString()); }
        }
    }
}
