/*
 * Carries a login notice as an agsXMPP element: a NotificationType, stored by its member name, and
 * a free-text message. Each is read from a child element with the same name.
 */
using agsXMPP.Xml.Dom;
namespace CSAPIOBJRef.APIObjects
{
    public class oLoginDataPushNotification : Element
    {
        public oLoginDataPushNotification()
        {
            this.TagName = "oLoginDataPushNotification";
            this.Namespace = "syralin:oLoginDataPushNotification";
        }
        public NotificationType NoticeType
        {
            get { return (NotificationType)GetTagEnum("NoticeType", typeof(NotificationType)); }
            set { SetTag("NoticeType",value.ToString()); }
        }
        public string NoticeMessage
        {
            get { return GetTag("NoticeMessage"); }
            set { SetTag("NoticeMessage", value.ToString()); }
        }
    }
}
