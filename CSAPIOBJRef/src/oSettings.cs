/*
 * Holds settings in a syralin:oSettings element: an ID, an update type, a pop-up value and an
 * operator ID, each kept in its own child tag.
 */
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oSettings : Element
    {
        #region Public Properties
        public oSettings()
        {
            TagName = "oSettings";
            Namespace = "syralin:" + TagName;
        }
        public int ID
        {
            get { return GetTagInt("ID"); }
            set { SetTag("ID", value.ToString()); }
        }
        public ObjectUpdateType UpdateType
        {
            get
            {
                // Stored by ObjectUpdateType member name.
                return (ObjectUpdateType)GetTagEnum("UpdateType", typeof(ObjectUpdateType));
            }
            set
            {
                SetTag("UpdateType", value.ToString());
            }
        }
        public int isPopUp
        {
            get
            {
                // isPopUp is an int, not a bool, so it is written as digits (setting 1 gives "1")
                // rather than True or False.
                return GetTagInt("isPopUp");
            }
            set
            {
                SetTag("isPopUp", value.ToString());
            }
        }

        public int OperatorID
        {
            get
            {
                return GetTagInt("OperatorID");
            }
            set
            {
                SetTag("OperatorID", value.ToString());
            }
        }

        #endregion
    }
}
