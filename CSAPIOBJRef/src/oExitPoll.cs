/*
 * Represents a visitor's exit poll as an XML element: poll, website and operator ids, visitor
 * details, comments, a creation date kept as text, and an ObjectUpdateType value. Each property is
 * a thin view over the child element of the same name, so setting a property edits the XML
 * directly and reading one parses the current text.
 */
using System;

using agsXMPP;
using agsXMPP.Xml.Dom;


namespace CSAPIOBJRef.APIObjects
{
    public class oExitPoll : Element
    {
        public oExitPoll()
        {
            this.TagName = "oExitPoll";
            this.Namespace = "syralin:oExitPoll";
        }

        /// <summary>
        /// The int setters write value.ToString(), so 42 becomes the text "42", which GetTagInt
        /// reads back as an int.
        /// </summary>
        public int ExitpollID
        {
            get { return this.GetTagInt("ExitpollID"); }
            set { this.SetTag("ExitpollID", value.ToString()); }
        }

        public string VisitorIp
        {
            get { return this.GetTag("VisitorIp"); }
            set { this.SetTag("VisitorIp", value.ToString()); }
        }

        public string VisitorName
        {
            get { return this.GetTag("VisitorName"); }
            set { this.SetTag("VisitorName", value.ToString()); }
        }

        public string VisitorEmail
        {
            get { return this.GetTag("VisitorEmail"); }
            set { this.SetTag("VisitorEmail", value.ToString()); }
        }

        public int WebsiteID
        {
            get { return this.GetTagInt("WebsiteID"); }
            set { this.SetTag("WebsiteID", value.ToString()); }
        }

        public string ExitPollComments
        {
            get { return this.GetTag("ExitPollComments"); }
            set { this.SetTag("ExitPollComments", value.ToString()); }
        }

        public ObjectUpdateType UpdateType
        {
            get { return (ObjectUpdateType)this.GetTagEnum("UpdateType", typeof(ObjectUpdateType)); }
            set { this.SetTag("UpdateType", value.ToString()); }
        }

        /// <summary>
        /// Unlike the DateTime properties in other classes here, the creation date stays a string,
        /// so the text the sender wrote comes back unchanged and unparsed.
        /// </summary>
        public String DateCreated
        {
            get { return this.GetTag("DateCreated"); }
            set { this.SetTag("DateCreated", value.ToString()); }
        }

        public int OperatorID
        {
            get { return this.GetTagInt("OperatorID"); }
            set { this.SetTag("OperatorID", value.ToString()); }
        }

        public string OperatorName
        {
            get { return this.GetTag("OperatorName"); }
            set { this.SetTag("OperatorName", value.ToString()); }
        }

    }
}
