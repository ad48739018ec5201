using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    /// <summary>
    /// Keep-alive sent on each connection; it carries no child tags.
    /// </summary>
    public class oPing : Element
    {
        public oPing()
        {
            TagName = "oPing";
            Namespace = "syralin:" + TagName;
        }

        #region Public Properties
        #endregion
    }
}
