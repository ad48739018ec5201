/*
 * Carries a change to an operator account as an agsXMPP element: credentials, role and status
 * flags, related websites and departments, and the ID of the user sending the change. Each
 * property is backed by a same-named child element holding its text form. Getters parse ints,
 * bools and the OperatorUpdateType enum back from that text. It largely matches the fields of
 * oOperator but has its own tag name and namespace.
 */
using agsXMPP.Xml.Dom;
namespace CSAPIOBJRef.APIObjects
{
    public class oOperatorUpdate : Element
    {
        public oOperatorUpdate()
        {
            this.TagName = "oOperatorUpdate";
            this.Namespace = "syralin:oOperatorUpdate";
        }
        
        /// <summary>
        /// Named OperatorID here, while oOperator uses ID for the same kind of value.
        /// </summary>
        public int OperatorID
        {
            get { return this.GetTagInt("OperatorID"); }
            set { this.SetTag("OperatorID",value.ToString()); }
        }
        public string Email
        {
            get { return GetTag("Email"); }
            set { SetTag("Email", value.ToString()); }
        }
        /// <summary>
        /// Kept as plain text in the child element, so it is serialized as assigned.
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
        public bool IsAdmin
        {
            get { return GetTagBool("IsAdmin"); }
            set { SetTag("IsAdmin", value.ToString()); }
        }
        public bool IsSuperAdmin
        {
            get { return GetTagBool("IsSuperAdmin"); }
            set { SetTag("IsSuperAdmin", value.ToString()); }
        }
        public bool IsSalesAgent
        {
            get { return GetTagBool("IsSalesAgent"); }
            set { SetTag("IsSalesAgent", value.ToString()); }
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
        /// <summary>
        /// This is one string child, and these properties don't parse or check its format.
        /// </summary>
        public string RelatedWebsitesAndDepartments
        {
            get { return GetTag("RelatedWebsitesAndDepartments"); }
            set { SetTag("RelatedWebsitesAndDepartments", value.ToString()); }
        }
        /// <summary>
        /// The setter stores the OperatorUpdateType member name, and the getter passes that enum
        /// type to GetTagEnum and casts the result back.
        /// </summary>
        public OperatorUpdateType UpdateType
        {
            get { return (OperatorUpdateType)GetTagEnum("UpdateType", typeof(OperatorUpdateType)); }
            set { SetTag("UpdateType", value.ToString()); }
        }
        /// <summary>
        /// SenderUserID is stored alongside OperatorID, so the sending user and the operator being
        /// changed can differ within one element.
        /// </summary>
        public int SenderUserID
        {
            get { return GetTagInt("SenderUserID"); }
            set { SetTag("SenderUserID", value.ToString()); }
        }
        public string SfUserName
        {
            get { return GetTag("SfUserName"); }
            set { SetTag("SfUserName", value.ToString()); }
        }
        /// <summary>
        /// SfPassword and SfSecurityToken are plain-text children, like Password.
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
        public bool ShouldBroadCast
        {
            get { return GetTagBool("ShouldBroadCast"); }
            set { SetTag("ShouldBroadCast", value.ToString()); }
        }
    }
}
