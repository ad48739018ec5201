using agsXMPP.Xml.Dom;

namespace CSAPIOBJRef.APIObjects
{
    /// <summary>
    /// Affiliate record; registered for parsing, no fields are read or written by the client.
    /// </summary>
    public class oAffiliate : Element
    {
        public oAffiliate()
        {
            TagName = "oAffiliate";
            Namespace = "syralin:" + TagName;
        }

        #region Public Properties
        #endregion
    }
}
