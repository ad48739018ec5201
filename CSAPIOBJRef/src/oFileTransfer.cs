using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    /// <summary>
    /// File transfer notice; no fields are read or written by the client yet.
    /// </summary>
    public class oFileTransfer : Element
    {
        public oFileTransfer()
        {
            TagName = "oFileTransfer";
            Namespace = "syralin:" + TagName;
        }

        #region Public Properties
        #endregion
    }
}
