/*
 * Names one help session and its website, and uses two flags to say whether the chat is being
 * ended or the request denied. Every property round-trips through a child tag of the element.
 */
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    /// <summary>
    /// Ends or denies a web chat request for one help session.
    /// </summary>
    public class oChatRequestEnd : Element
    {
        public oChatRequestEnd()
        {
            TagName = "oChatRequestEnd";
            Namespace = "syralin:" + TagName;
        }

        #region Public Properties
        public int Help_Session_ID
        {
            get { return GetTagInt("Help_Session_ID"); }
            set { SetTag("Help_Session_ID", value.ToString()); }
        }

        public int WebsiteID
        {
            get { return GetTagInt("WebsiteID"); }
            set { SetTag("WebsiteID", value.ToString()); }
        }

        /// <summary>
        /// The two flags live in separate tags, so one message can set either or both; each is
        /// written as "True" or "False".
        /// </summary>
        public bool EndChatRequest
        {
            get { return GetTagBool("EndChatRequest"); }
            set { SetTag("EndChatRequest", value.ToString()); }
        }

        public bool IsDeniedRequest
        {
            get { return GetTagBool("IsDeniedRequest"); }
            set { SetTag("IsDeniedRequest", value.ToString()); }
        }
        #endregion
    }
}
