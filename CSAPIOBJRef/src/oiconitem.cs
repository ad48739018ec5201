/*
 * Carries an icon template for a website as an XML element: ids, a template name, OnlineBinaryData
 * and OfflineBinaryData byte arrays, and action and status values. The byte arrays pass through
 * clBinary64Encoder to become element text and back, while the other properties use the plain tag
 * helpers.
 */
using agsXMPP;

using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oIconItem : Element
    {
        public oIconItem()
        {
            this.TagName = "oIconItem";
            this.Namespace = "syralin:oIconItem";
        }

        public int WebsiteID
        {
            get { return this.GetTagInt("WebsiteID"); }
            set { this.SetTag("WebsiteID", value.ToString()); }
        }

        public int ID
        {
            get { return this.GetTagInt("ID"); }
            set { this.SetTag("ID", value.ToString()); }
        }

        public string TemplateName
        {
            get { return this.GetTag("TemplateName"); }
            set { this.SetTag("TemplateName", value.ToString()); }
        }

        /// <summary>
        /// The getter passes whatever GetTag returns straight to
        /// clBinary64Encoder.ConvertStringToBinary, so what a missing child yields is decided by
        /// that method.
        /// </summary>
        public byte[] OnlineBinaryData
        {
            get
            {
                string base64 = this.GetTag("OnlineBinaryData");
                return clBinary64Encoder.ConvertStringToBinary(base64);
            }
            set
            {
                // Null removes the child instead of calling the encoder, so setting null and then
                // reading gives the getter's missing-child case; the other properties have no such
                // branch and call ToString on the value.
                if (value != null)
                {
                    string base64 = clBinary64Encoder.ConvertBinaryToString(value);
                    this.SetTag("OnlineBinaryData", base64);
                }
                else
                    this.RemoveTag("OnlineBinaryData");
            }

        }

        public byte[] OfflineBinaryData
        {
            get
            {
                string base64 = this.GetTag("OfflineBinaryData");
                return clBinary64Encoder.ConvertStringToBinary(base64);
            }
            set
            {
                if (value != null)
                {
                    string base64 = clBinary64Encoder.ConvertBinaryToString(value);
                    this.SetTag("OfflineBinaryData", base64);
                }
                else
                    this.RemoveTag("OfflineBinaryData");
            }

        }

        public IconItemAction IconItemAction
        {
            get { return (IconItemAction)(this.GetTagEnum("IconItemAction", typeof(IconItemAction))); }
            set { this.SetTag("IconItemAction", value.ToString()); }
        }

        /// <summary>
        /// IconItemStatus reuses the IconItemAction enum under a separate tag.
        /// </summary>
        public IconItemAction IconItemStatus
        {
            get { return (IconItemAction)(this.GetTagEnum("IconItemStatus", typeof(IconItemAction))); }
            set { this.SetTag("IconItemStatus", value.ToString()); }
        }
    }
}
