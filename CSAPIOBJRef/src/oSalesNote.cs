using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    /// <summary>
    /// Sales note; registered for parsing, no fields are read or written by the client.
    /// </summary>
    public class oSalesNote : Element
    {
        public oSalesNote()
        {
            TagName = "oSalesNote";
            Namespace = "syralin:" + TagName;
        }

        #region Public Properties
        #endregion
    }
}
