/*
 * Builds an element with only the oAuthChallenge tag and namespace and no child values.
 */
using agsXMPP;
using agsXMPP.Xml.Dom;


namespace CSAPIOBJRef.APIObjects
{
    public class oAuthChallenge : Element
    {
        public oAuthChallenge()
        {
            this.TagName = "oAuthChallenge";
            this.Namespace = "syralin:oAuthChallenge";
 
        }

    }
}
