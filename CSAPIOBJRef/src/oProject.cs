using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    /// <summary>
    /// Project entry of the local project list: display name with its project and site ids.
    /// </summary>
    public class oProject : Element
    {
        public oProject()
        {
            TagName = "oProject";
            Namespace = "syralin:" + TagName;
        }

        #region Public Properties
        public string DisplayName
        {
            get { return GetTag("DisplayName"); }
            set { SetTag("DisplayName", value); }
        }

        public int ProjectId
        {
            get { return GetTagInt("ProjectId"); }
            set { SetTag("ProjectId", value.ToString()); }
        }

        public int SiteId
        {
            get { return GetTagInt("SiteId"); }
            set { SetTag("SiteId", value.ToString()); }
        }
        #endregion
    }
}
