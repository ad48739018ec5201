/*
 * Carries one callback request as child tags of an agsXMPP element: the visitor's name, number and
 * question, the website and preference ids, the accepting operator's id, message and email, and
 * two dates. CallBackUpdateType tells the receiver which change the message reports. Each property
 * formats or parses its tag on every access and holds nothing else.
 */
using System;
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    /// <summary>
    /// Callback request left by a web visitor, with the operator who accepted it. Dates use the same culture-dependent round trip as the other date tags.
    /// </summary>
    public class oCallbackRequest : Element
    {
        /// <summary>
        /// Namespace is built from TagName, giving "syralin:oCallbackRequest", so the tag name has
        /// to be set first.
        /// </summary>
        public oCallbackRequest()
        {
            TagName = "oCallbackRequest";
            Namespace = "syralin:" + TagName;
        }

        #region Public Properties
        public int CallBackID
        {
            get { return GetTagInt("CallBackID"); }
            set { SetTag("CallBackID", value.ToString()); }
        }

        /// <summary>
        /// HasRead is an int tag, so it is written as decimal digits and not as the "True"/"False"
        /// that bool tags carry.
        /// </summary>
        public int HasRead
        {
            get { return GetTagInt("HasRead"); }
            set { SetTag("HasRead", value.ToString()); }
        }

        public int OperatorID
        {
            get { return GetTagInt("OperatorID"); }
            set { SetTag("OperatorID", value.ToString()); }
        }

        public int OperatorAcceptedID
        {
            get { return GetTagInt("OperatorAcceptedID"); }
            set { SetTag("OperatorAcceptedID", value.ToString()); }
        }

        public int WebsiteID
        {
            get { return GetTagInt("WebsiteID"); }
            set { SetTag("WebsiteID", value.ToString()); }
        }

        public int Callback_Preference_ID
        {
            get { return GetTagInt("Callback_Preference_ID"); }
            set { SetTag("Callback_Preference_ID", value.ToString()); }
        }

        public string Name
        {
            get { return GetTag("Name"); }
            set { SetTag("Name", value); }
        }

        public string PhoneNumber
        {
            get { return GetTag("PhoneNumber"); }
            set { SetTag("PhoneNumber", value); }
        }

        public string Question
        {
            get { return GetTag("Question"); }
            set { SetTag("Question", value); }
        }

        public string OperatorAcceptedMessage
        {
            get { return GetTag("OperatorAcceptedMessage"); }
            set { SetTag("OperatorAcceptedMessage", value); }
        }

        public string OperatorAcceptedEmail
        {
            get { return GetTag("OperatorAcceptedEmail"); }
            set { SetTag("OperatorAcceptedEmail", value); }
        }

        /// <summary>
        /// Written with DateTime.ToString() in the current culture, which also drops fractional
        /// seconds: 14:05:30.750 goes out as 14:05:30. Convert.ToDateTime reads it back with the
        /// current culture and throws FormatException when that culture cannot parse the text.
        /// </summary>
        public System.DateTime DatePlaced
        {
            get { return Convert.ToDateTime(GetTag("DatePlaced")); }
            set { SetTag("DatePlaced", value.ToString()); }
        }

        public System.DateTime DateAccepted
        {
            get { return Convert.ToDateTime(GetTag("DateAccepted")); }
            set { SetTag("DateAccepted", value.ToString()); }
        }

        /// <summary>
        /// Written as the enum member name and parsed back by name, so renaming a member breaks
        /// messages that still use the old name.
        /// </summary>
        public CallBackRequestUpdateType CallBackUpdateType
        {
            get { return (CallBackRequestUpdateType)GetTagEnum("CallBackUpdateType", typeof(CallBackRequestUpdateType)); }
            set { SetTag("CallBackUpdateType", value.ToString()); }
        }
        #endregion
    }
}
