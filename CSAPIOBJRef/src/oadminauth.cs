/*
 * Holds an email, a password and a login-result flag as child elements of an oAdminAuth element.
 */
using agsXMPP;
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oAdminAuth : Element
    {
        public oAdminAuth()
        {
            this.TagName = "oAdminAuth";
            this.Namespace = "syralin:oAdminAuth";
        }


        /// <summary>
        /// The child tags are _email, _password and isValidLogin rather than the property names, so
        /// the peer must use those tag names.
        /// </summary>
        public string Email
        {
            get { return this.GetTag("_email"); }
            set { this.SetTag("_email", value.ToString()); }
        }


        public string Password
        {
            get { return this.GetTag("_password"); }
            set { this.SetTag("_password", value.ToString()); }
        }

        public bool PassedAuth
        {
            get { return this.GetTagBool("isValidLogin"); }
            set { this.SetTag("isValidLogin", value.ToString()); }
        }
    }

}
