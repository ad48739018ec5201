// Stand-in for agsXMPP (Xml.Dom part) in SyraLin's build: written from SyraLin's callers only.
using System.Text;
using agsXMPP.Factory;

namespace agsXMPP.Xml.Dom
{
    /// <summary>Holds one parsed root element; elements are built through ElementFactory.</summary>
    public class Document : Node
    {
        public Document() { NodeType = NodeType.Document; }

        public Element RootElement
        {
            get
            {
                foreach (Node n in ChildNodes)
                    if (n is Element) return (Element)n;
                return null;
            }
        }

        /// <summary>Replaces the content with the element tree parsed from <paramref name="xml"/>.</summary>
        public void LoadXml(string xml)
        {
            ChildNodes.Clear();
            AddChild(ElementFactory.Parse(xml));
        }

        internal override void WriteTo(StringBuilder sb, string parentNamespace)
        {
            foreach (Node n in ChildNodes) n.WriteTo(sb, parentNamespace);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            WriteTo(sb, null);
            return sb.ToString();
        }
    }
}
