/*
 * Represents one past chat session as an XML element holding session and user ids, names, an
 * email, the question, a comment and two timestamps, each kept in a child element named like its
 * property. Getters convert the child's text, and setters call ToString on the value and write it
 * back, so the element is the only storage.
 */
using System;

using agsXMPP;
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oChatHistory : Element
    {
        public oChatHistory()
        {
            this.TagName = "oChatHistory";
            this.Namespace = "syralin:oChatHistory";
        }

        public int Help_Session_ID
        {
            get { return this.GetTagInt("Help_Session_ID"); }
            set { this.SetTag("Help_Session_ID", value.ToString()); }
        }

        public string UserName
        {
            get { return this.GetTag("UserName"); }
            set { this.SetTag("UserName", value.ToString()); }
        }

        public string Operator_Name
        {
            get { return this.GetTag("Operator_Name"); }
            set { this.SetTag("Operator_Name", value.ToString()); }
        }

        public string Guest_Email
        {
            get { return this.GetTag("Guest_Email"); }
            set { this.SetTag("Guest_Email", value.ToString()); }
        }

        public string Help_Comment
        {
            get { return this.GetTag("Help_Comment"); }
            set { this.SetTag("Help_Comment", value.ToString()); }
        }

        public System.DateTime Operator_Enter_Crdate
        {
            // If GetTag gives null, Convert.ToDateTime returns DateTime.MinValue, and text it
            // cannot parse throws FormatException. DateTime.ToString() and Convert.ToDateTime both
            // use the current culture, so both ends need matching culture settings for the date to
            // round trip.
            get { return Convert.ToDateTime(this.GetTag("Operator_Enter_Crdate")); }
            set { this.SetTag("Operator_Enter_Crdate", value.ToString()); }
        }

        public System.DateTime Help_Crdate
        {
            get { return Convert.ToDateTime(this.GetTag("Help_Crdate")); }
            set { this.SetTag("Help_Crdate", value.ToString()); }
        }

        public string Help_Question
        {
            get { return this.GetTag("Help_Question"); }
            set { this.SetTag("Help_Question", value.ToString()); }
        }

        public int Mod_ID
        {
            get { return this.GetTagInt("Mod_ID"); }
            set { this.SetTag("Mod_ID", value.ToString()); }
        }

        public int CS_User_ID
        {
            get { return this.GetTagInt("CS_User_ID"); }
            set { this.SetTag("CS_User_ID", value.ToString()); }
        }
    }
}
