/*
 * Reports a change in an operator's presence as an agsXMPP element. It carries the operator and
 * website IDs, the new UserPresence and three flags. Each value is kept as text in a same-named
 * child element and parsed back with the typed GetTag helpers.
 */
using agsXMPP.Xml.Dom;
namespace CSAPIOBJRef.APIObjects
{
    public class oOperatorPresenceChange : Element
    {
        public oOperatorPresenceChange()
        {
            this.TagName = "oOperatorPresenceChange";
            this.Namespace = "syralin:oOperatorPresenceChange";
        }
        public int ID
        {
            get { return GetTagInt("ID"); }
            set { SetTag("ID", value.ToString()); }
        }
        /// <summary>
        /// This flag is separate from Presence and is written as its own bool child element.
        /// </summary>
        public bool JustLoggedIn
        {
            get { return GetTagBool("JustLoggedIn"); }
            set { SetTag("JustLoggedIn", value.ToString()); }
        }
        public int WebsiteID
        {
            get { return GetTagInt("WebsiteID"); }
            set { SetTag("WebsiteID", value.ToString()); }
        }
        public UserPresence Presence
        {
            get { return (UserPresence)GetTagEnum("Presence", typeof(UserPresence)); }
            set { SetTag("Presence", value.ToString()); }
        }
        public bool IsSyraLinB2BContact
        {
            get { return GetTagBool("IsSyraLinB2BContact"); }
            set { SetTag("IsSyraLinB2BContact", value.ToString()); }
        }
        /// <summary>
        /// ShouldBroadCast is stored only as a flag, and this class doesn't act on it.
        /// </summary>
        public bool ShouldBroadCast
        {
            get { return GetTagBool("ShouldBroadCast"); }
            set { SetTag("ShouldBroadCast", value.ToString()); }
        }
    }
}
