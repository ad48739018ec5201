/*
 * Carries one account's data as an agsXMPP Element, keeping each value in a child tag named after
 * its property instead of in fields. The constructor names the element oAccount in namespace
 * syralin:oAccount, and each getter reads whatever child tag is present at the time of the call.
 * The two enum properties are stored by member name and the string properties are stored as set.
 */
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oAccount : Element
    {
        #region Public Properties
        /// <summary>
        /// TagName is set before Namespace because the namespace text is built from it; here the
        /// result is syralin:oAccount.
        /// </summary>
        public oAccount()
        {
            TagName = "oAccount";
            Namespace = "syralin:" + TagName;
        }
        public AccountType AccountMode
        {
            get
            {
                // The setter writes value.ToString(), so the tag holds the AccountType member
                // name, and GetTagEnum turns that name back into the enum.
                return (AccountType)GetTagEnum("AccountMode", typeof(AccountType));
            }
            set
            {
                SetTag("AccountMode", value.ToString());
            }
        }
        public AccountCreationStatus Status
        {
            get
            {
                return (AccountCreationStatus)GetTagEnum("Status", typeof(AccountCreationStatus));
            }
            set
            {
                SetTag("Status", value.ToString());
            }
        }
        public string Username
        {
            get { return GetTag("Username"); }
            // The setter calls ToString on value, so assigning null throws NullReferenceException
            // instead of removing the Username tag; every string property in this class behaves
            // the same way.
            set { SetTag("Username", value.ToString()); }
        }
        public string Password
        {
            get { return GetTag("Password"); }
            set { SetTag("Password", value.ToString()); }
        }
        public string Email
        {
            get { return GetTag("Email"); }
            set { SetTag("Email", value.ToString()); }
        }
        public string DomainName
        {
            get { return GetTag("DomainName"); }
            set { SetTag("DomainName", value.ToString()); }
        }
        public string SecurityQuestion
        {
            get { return GetTag("SecurityQuestion"); }
            set { SetTag("SecurityQuestion", value.ToString()); }
        }
        public string SecurityAnswer
        {
            get { return GetTag("SecurityAnswer"); }
            set { SetTag("SecurityAnswer", value.ToString()); }
        }
        public string PhoneNumber
        {
            get { return GetTag("PhoneNumber"); }
            set { SetTag("PhoneNumber", value.ToString()); }
        }


        public string ResellerID
        {
            get { return GetTag("ResellerID"); }
            set { SetTag("ResellerID", value.ToString()); }
        }




        #endregion

    }
}
