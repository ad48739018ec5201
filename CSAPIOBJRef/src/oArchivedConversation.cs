/*
 * Represents an archived conversation as a syralin:oArchivedConversation element. It holds website
 * and operator IDs, the conversation text, its date and duration, and a start and end date for
 * searching, each in its own child tag. The three DateTime properties are converted to text: they
 * are written with DateTime.ToString and read with Convert.ToDateTime.
 */
using System;
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
	public class oArchivedConversation : Element
	{
        public oArchivedConversation()
        {
            TagName = "oArchivedConversation";
            Namespace = "syralin:" + TagName;
        }

        #region Public Properties
        public int ParentWebsiteID
        {
            get { return GetTagInt("ParentWebsiteID"); }
            set { SetTag("ParentWebsiteID", value.ToString()); }
        }
        public int WebsiteID
        {
            get { return GetTagInt("WebsiteID"); }
            set { SetTag("WebsiteID", value.ToString()); }
        }
        public int OperatorID
        {
            get { return GetTagInt("OperatorID"); }
            set { SetTag("OperatorID", value.ToString()); }
        }
        public string ConversationText
        {
            get { return GetTag("ConversationText"); }
            set { SetTag("ConversationText", value.ToString()); }
        }
        public DateTime ConversationDate
        {
            // Neither ToString nor Convert.ToDateTime is given a format provider, so both use the
            // current culture, and writer and reader must share date formats. If GetTag yields
            // null, Convert.ToDateTime returns DateTime.MinValue.
            get { return Convert.ToDateTime(GetTag("ConversationDate")); }
            set { SetTag("ConversationDate", value.ToString()); }
        }
        public string Duration
        {
            // Duration stays as text, and no time parsing is done on it.
            get { return GetTag("Duration"); }
            set { SetTag("Duration", value.ToString()); }
        }
        public DateTime StartDateSearch
        {
            get { return Convert.ToDateTime(GetTag("StartDateSearch")); }
            // StartDateSearch and EndDateSearch use the same culture-bound text as
            // ConversationDate.
            set { SetTag("StartDateSearch", value.ToString()); }
        }
        public DateTime EndDateSearch
        {
            get { return Convert.ToDateTime(GetTag("EndDateSearch")); }
            set { SetTag("EndDateSearch", value.ToString()); }
        }

        public ObjectUpdateType UpdateType
        {
            get
            {
                return (ObjectUpdateType)GetTagEnum("UpdateType", typeof(ObjectUpdateType));
            }
            set
            {
                SetTag("UpdateType", value.ToString());
            }
        }
       

        #endregion
    }
}
