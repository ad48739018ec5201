/*
 * Holds one department as child tags: its id, owning website id, name, email, info text and
 * enabled flag. The element keeps no state beyond those tags, and each getter parses its tag again
 * on every read.
 */
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    /// <summary>
    /// Department of a website; UpdateType says what change the message carries.
    /// </summary>
    public class oDepartment : Element
    {
        /// <summary>
        /// Namespace is derived from TagName ("syralin:oDepartment"), so these two lines must stay
        /// in this order.
        /// </summary>
        public oDepartment()
        {
            TagName = "oDepartment";
            Namespace = "syralin:" + TagName;
        }

        #region Public Properties
        /// <summary>
        /// ID and WebsiteID are both written as decimal text and read back through GetTagInt.
        /// </summary>
        public int ID
        {
            get { return GetTagInt("ID"); }
            set { SetTag("ID", value.ToString()); }
        }

        public int WebsiteID
        {
            get { return GetTagInt("WebsiteID"); }
            set { SetTag("WebsiteID", value.ToString()); }
        }

        public string Name
        {
            get { return GetTag("Name"); }
            set { SetTag("Name", value); }
        }

        public string Email
        {
            get { return GetTag("Email"); }
            set { SetTag("Email", value); }
        }

        public string Info
        {
            get { return GetTag("Info"); }
            set { SetTag("Info", value); }
        }

        public bool DepartmentEnabled
        {
            get { return GetTagBool("DepartmentEnabled"); }
            set { SetTag("DepartmentEnabled", value.ToString()); }
        }

        /// <summary>
        /// Written as the ObjectUpdateType member name and parsed by name, so peers must agree on
        /// those names.
        /// </summary>
        public ObjectUpdateType UpdateType
        {
            get { return (ObjectUpdateType)GetTagEnum("UpdateType", typeof(ObjectUpdateType)); }
            set { SetTag("UpdateType", value.ToString()); }
        }
        #endregion
    }
}
