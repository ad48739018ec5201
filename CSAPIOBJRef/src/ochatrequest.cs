/*
 * Represents a chat session as one XML element whose children hold Guest_ and Mod_ ids, names,
 * typing values and last-ping times, plus session, website and department ids, a status, an
 * engaged value and several dates. Every property maps to a child element named exactly like the
 * property, so getters parse that child's text, setters overwrite it, and the object keeps nothing
 * outside its XML. Some ids are strings and others are ints, and the getters follow those types.
 */
using System;

using agsXMPP;
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oChatRequest : Element
    {
        public oChatRequest()
        {
            this.TagName = "oChatRequest";
            this.Namespace = "syralin:oChatRequest";
        }

        public int Help_Session_ID
        {
            get { return this.GetTagInt("Help_Session_ID"); }
            set { this.SetTag("Help_Session_ID", value.ToString()); }
        }

        public string Inital_Help_Question
        {
            get { return this.GetTag("Inital_Help_Question"); }
            set { this.SetTag("Inital_Help_Question", value.ToString()); }
        }

        /// <summary>
        /// Guest_User_ID is a string while Mod_ID is an int; both are written as text, but this
        /// getter never parses its value as a number.
        /// </summary>
        public string Guest_User_ID
        {
            get { return this.GetTag("Guest_User_ID"); }
            set { this.SetTag("Guest_User_ID", value.ToString()); }
        }

        public string Guest_User_IP
        {
            get { return this.GetTag("Guest_User_IP"); }
            set { this.SetTag("Guest_User_IP", value.ToString()); }
        }

        public string Guest_Username
        {
            get { return this.GetTag("Guest_Username"); }
            set { this.SetTag("Guest_Username", value.ToString()); }
        }

        public string Guest_Email
        {
            get { return this.GetTag("Guest_Email"); }
            set { this.SetTag("Guest_Email", value.ToString()); }
        }

        /// <summary>
        /// Typing is an int rather than a bool, so its text is a number such as "1" produced by
        /// int.ToString.
        /// </summary>
        public int Guest_Typing
        {
            get { return this.GetTagInt("Guest_Typing"); }
            set { this.SetTag("Guest_Typing", value.ToString()); }
        }

        public System.DateTime Guest_Last_Ping
        {
            // A missing Guest_Last_Ping child gives DateTime.MinValue, because Convert.ToDateTime
            // returns MinValue for a null string, while unparseable text throws FormatException.
            get { return Convert.ToDateTime(this.GetTag("Guest_Last_Ping")); }
            set { this.SetTag("Guest_Last_Ping", value.ToString()); }
        }

        public int Mod_ID
        {
            get { return this.GetTagInt("Mod_ID"); }
            set { this.SetTag("Mod_ID", value.ToString()); }
        }

        public string Mod_User_ID
        {
            get { return this.GetTag("Mod_User_ID"); }
            set { this.SetTag("Mod_User_ID", value.ToString()); }
        }

        public string Mod_Username
        {
            get { return this.GetTag("Mod_Username"); }
            set { this.SetTag("Mod_Username", value.ToString()); }
        }

        public int Mod_Typing
        {
            get { return this.GetTagInt("Mod_Typing"); }
            set { this.SetTag("Mod_Typing", value.ToString()); }
        }

        public System.DateTime Mod_Last_Ping
        {
            get { return Convert.ToDateTime(this.GetTag("Mod_Last_Ping")); }
            set { this.SetTag("Mod_Last_Ping", value.ToString()); }
        }

        public int HelpStatus
        {
            get { return this.GetTagInt("HelpStatus"); }
            set { this.SetTag("HelpStatus", value.ToString()); }
        }

        /// <summary>
        /// Dates are written with DateTime.ToString() and read with Convert.ToDateTime, and both
        /// use the current culture, so a sender and receiver with different culture settings can
        /// swap day and month or fail to parse.
        /// </summary>
        public System.DateTime Session_StartDate
        {
            get { return Convert.ToDateTime(this.GetTag("Session_StartDate")); }
            set { this.SetTag("Session_StartDate", value.ToString()); }
        }

        public System.DateTime Session_EndDate
        {
            get { return Convert.ToDateTime(this.GetTag("Session_EndDate")); }
            set { this.SetTag("Session_EndDate", value.ToString()); }
        }

        public int WebsiteID
        {
            get { return this.GetTagInt("WebsiteID"); }
            set { this.SetTag("WebsiteID", value.ToString()); }
        }

        public int OperatorEngaged
        {
            get { return this.GetTagInt("OperatorEngaged"); }
            set { this.SetTag("OperatorEngaged", value.ToString()); }
        }

        public int DepartmentID
        {
            get { return this.GetTagInt("DepartmentID"); }
            set { this.SetTag("DepartmentID", value.ToString()); }
        }

        /// <summary>
        /// The tag strings keep the spellings Inital_Help_Question and Initator_ID, and the peer
        /// must send exactly these names, so changing a spelling changes the wire format.
        /// </summary>
        public string Initator_ID
        {
            get { return this.GetTag("Initator_ID"); }
            set { this.SetTag("Initator_ID", value.ToString()); }
        }

        public System.DateTime Operator_EnterDate
        {
            get { return Convert.ToDateTime(this.GetTag("Operator_EnterDate")); }
            set { this.SetTag("Operator_EnterDate", value.ToString()); }
        }
    }
}
