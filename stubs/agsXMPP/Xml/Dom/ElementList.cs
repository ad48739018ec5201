// Stand-in for agsXMPP (Xml.Dom part) in SyraLin's build: written from SyraLin's callers only.
using System.Collections;

namespace agsXMPP.Xml.Dom
{
    /// <summary>A plain list of elements, filled by the caller.</summary>
    public class ElementList : CollectionBase
    {
        public void Add(Element e) { List.Add(e); }
        public void Remove(Element e) { List.Remove(e); }
        public Element this[int index] { get { return (Element)List[index]; } }
    }
}
