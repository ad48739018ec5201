using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    /// <summary>
    /// Application update check: the client sends its version, the server answers with the patch version.
    /// </summary>
    public class oUpdate : Element
    {
        public oUpdate()
        {
            TagName = "oUpdate";
            Namespace = "syralin:" + TagName;
        }

        #region Public Properties
        public string PatchVersion
        {
            get { return GetTag("PatchVersion"); }
            set { SetTag("PatchVersion", value); }
        }
        #endregion
    }
}
