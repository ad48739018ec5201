/*
 * Holds two default HTML strings as child elements of an oDefaults element; each setter calls
 * ToString on its value, so null throws NullReferenceException before anything is written.
 */
using agsXMPP;
using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    public class oDefaults : Element
    {
        public oDefaults()
        {
            this.TagName = "oDefaults";
            this.Namespace = "syralin:oDefaults";
        }

        public string Default_SiteHTMLSnippet
        {
            get { return this.GetTag("Default_SiteHTMLSnippet"); }
            set { this.SetTag("Default_SiteHTMLSnippet", value.ToString()); }
        }


        public string Default_SitePOPUPHTML
        {
            get { return this.GetTag("Default_SitePOPUPHTML"); }
            set { this.SetTag("Default_SitePOPUPHTML", value.ToString()); }
        }

    }
}
