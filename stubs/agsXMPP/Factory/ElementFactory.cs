// Stand-in for agsXMPP (Factory part) in SyraLin's build: written from SyraLin's callers only.
using System;
using System.Collections.Generic;
using System.Xml;
using agsXMPP.Xml.Dom;

namespace agsXMPP.Factory
{
    /// <summary>
    /// Maps (tag name, namespace) to the class an incoming element is built as. Unregistered
    /// elements become plain Element objects.
    /// </summary>
    public static class ElementFactory
    {
        private static readonly Dictionary<string, Type> _types = new Dictionary<string, Type>();

        private static string Key(string tag, string ns) { return (ns ?? "") + "\n" + tag; }

        public static void AddElementType(string tag, string ns, Type t)
        {
            lock (_types) _types[Key(tag, ns)] = t;
        }

        /// <summary>A new element for this tag and namespace: the registered type, else Element.</summary>
        public static Element GetElement(string prefix, string tag, string ns)
        {
            Type t;
            lock (_types) _types.TryGetValue(Key(tag, ns), out t);
            Element e = t != null ? (Element)Activator.CreateInstance(t) : new Element();
            e.TagName = tag;
            e.Namespace = ns;
            e.Prefix = string.IsNullOrEmpty(prefix) ? null : prefix;
            return e;
        }

        /// <summary>
        /// Reads one element and everything under it from <paramref name="reader"/>, building
        /// registered types. The reader must be on the element's start tag; on return it is on the
        /// element's end tag (or on the element itself when it is empty), so nothing past the
        /// element is read. Whitespace-only text between tags is dropped.
        /// </summary>
        public static Element ReadElement(XmlReader reader)
        {
            if (reader.NodeType != XmlNodeType.Element)
                throw new InvalidOperationException("The reader is not on an element.");
            Element root = StartElement(reader);
            if (reader.IsEmptyElement) return root;
            Stack<Element> open = new Stack<Element>();
            open.Push(root);
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        Element e = StartElement(reader);
                        open.Peek().AddChild(e);
                        if (!reader.IsEmptyElement) open.Push(e);
                        break;
                    case XmlNodeType.Text:
                    case XmlNodeType.CDATA:
                    case XmlNodeType.SignificantWhitespace:
                        open.Peek().AddChild(new Text(reader.Value));
                        break;
                    case XmlNodeType.EndElement:
                        open.Pop();
                        if (open.Count == 0) return root;
                        break;
                }
            }
            throw new XmlException("The XML ended inside <" + root.TagName + ">.");
        }

        /// <summary>Parses XML text holding one root element into a typed element tree.</summary>
        public static Element Parse(string xml)
        {
            XmlReaderSettings s = new XmlReaderSettings { IgnoreWhitespace = true, DtdProcessing = DtdProcessing.Prohibit };
            using (XmlReader r = XmlReader.Create(new System.IO.StringReader(xml), s))
            {
                r.MoveToContent();
                return ReadElement(r);
            }
        }

        private static Element StartElement(XmlReader reader)
        {
            Element e = GetElement(reader.Prefix, reader.LocalName, reader.NamespaceURI);
            if (reader.MoveToFirstAttribute())
            {
                do
                {
                    if (reader.Name != "xmlns") e.SetAttribute(reader.Name, reader.Value);
                } while (reader.MoveToNextAttribute());
                reader.MoveToElement();
            }
            return e;
        }
    }
}
