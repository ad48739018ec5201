// Stand-in for agsXMPP (Xml.Dom part) in SyraLin's build: written from SyraLin's callers only.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace agsXMPP.Xml.Dom
{
    /// <summary>
    /// An XML element: tag name, namespace, attributes and child nodes. The typed message
    /// classes keep each property in a child element ("tag") holding one text node.
    /// </summary>
    public class Element : Node
    {
        private readonly Dictionary<string, string> _attributes = new Dictionary<string, string>();

        public Element() { NodeType = NodeType.Element; }
        public Element(string tagName) : this() { TagName = tagName; }
        public Element(string tagName, string tagText) : this(tagName) { Value = tagText; }
        public Element(string tagName, string tagText, string ns) : this(tagName, tagText) { Namespace = ns; }

        public string TagName { get; set; }
        public string Prefix { get; set; }

        /// <summary>The namespace set on this element (null: inherited from the parent).</summary>
        public string Namespace { get; set; }

        public Dictionary<string, string> Attributes { get { return _attributes; } }

        /// <summary>All text below this element; setting it replaces the children with one text node.</summary>
        public override string Value
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (Node n in ChildNodes)
                    if (n is Text) sb.Append(n.Value);
                    else if (n is Element) sb.Append(n.Value);
                return sb.ToString();
            }
            set
            {
                ChildNodes.Clear();
                if (value != null) AddChild(new Text(value));
            }
        }

        #region Attributes
        public string GetAttribute(string name)
        {
            string v;
            return _attributes.TryGetValue(name, out v) ? v : null;
        }
        public void SetAttribute(string name, string value)
        {
            if (value == null) _attributes.Remove(name); else _attributes[name] = value;
        }
        public bool HasAttribute(string name) { return _attributes.ContainsKey(name); }
        public void RemoveAttribute(string name) { _attributes.Remove(name); }
        #endregion

        #region Child elements
        private IEnumerable<Element> ChildElements()
        {
            foreach (Node n in ChildNodes)
                if (n is Element) yield return (Element)n;
        }

        public Element SelectSingleElement(string tagName)
        {
            foreach (Element e in ChildElements())
                if (e.TagName == tagName) return e;
            return null;
        }

        /// <summary>The first child of exactly this type (types come from ElementFactory at parse time).</summary>
        public Element SelectSingleElement(Type type)
        {
            foreach (Element e in ChildElements())
                if (e.GetType() == type) return e;
            return null;
        }

        public ElementList SelectElements(string tagName)
        {
            ElementList list = new ElementList();
            foreach (Element e in ChildElements())
                if (e.TagName == tagName) list.Add(e);
            return list;
        }

        public ElementList SelectElements(Type type)
        {
            ElementList list = new ElementList();
            foreach (Element e in ChildElements())
                if (e.GetType() == type) list.Add(e);
            return list;
        }

        public bool HasTag(string tagName) { return SelectSingleElement(tagName) != null; }
        public bool HasTag(Type type) { return SelectSingleElement(type) != null; }
        #endregion

        #region Tags (child elements holding one value)
        /// <summary>Text of the first child element with this name, or null when there is none.</summary>
        public string GetTag(string tagName)
        {
            Element e = SelectSingleElement(tagName);
            return e == null ? null : e.Value;
        }

        /// <summary>Missing or non-numeric: 0.</summary>
        public int GetTagInt(string tagName)
        {
            int i;
            return int.TryParse(GetTag(tagName), out i) ? i : 0;
        }

        /// <summary>"True"/"true"/"1" are true; anything else, or no tag, is false.</summary>
        public bool GetTagBool(string tagName)
        {
            string s = GetTag(tagName);
            if (s == null) return false;
            s = s.Trim();
            return s == "1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Parsed in the current culture, as the setters write it; missing: 0.</summary>
        public double GetTagDouble(string tagName)
        {
            double d;
            return double.TryParse(GetTag(tagName), NumberStyles.Float | NumberStyles.AllowThousands,
                CultureInfo.CurrentCulture, out d) ? d : 0;
        }

        /// <summary>
        /// Reads an enum written by member name (exact case first, since names such as "Delete"
        /// and "DELETE" can be different members; a number is accepted too). A missing or empty
        /// tag gives the value -1; a name the enum does not have throws.
        /// </summary>
        public object GetTagEnum(string tagName, Type enumType)
        {
            string s = GetTag(tagName);
            if (string.IsNullOrEmpty(s)) return Enum.ToObject(enumType, -1);
            s = s.Trim();
            return Enum.Parse(enumType, s, !Enum.IsDefined(enumType, s));
        }

        /// <summary>Sets the text of the named child element, adding it when absent; null removes it.</summary>
        public void SetTag(string tagName, string value)
        {
            if (value == null) { RemoveTag(tagName); return; }
            Element e = SelectSingleElement(tagName);
            if (e == null) AddChild(new Element(tagName, value));
            else e.Value = value;
        }

        public void SetTag(string tagName) { SetTag(tagName, ""); }

        /// <summary>Removes the first child element with this name; false when there was none.</summary>
        public bool RemoveTag(string tagName)
        {
            Element e = SelectSingleElement(tagName);
            if (e == null) return false;
            e.Remove();
            return true;
        }

        public bool RemoveTag(Type type)
        {
            Element e = SelectSingleElement(type);
            if (e == null) return false;
            e.Remove();
            return true;
        }
        #endregion

        #region Writing
        /// <summary>The element as XML text; xmlns is written where it differs from the parent's.</summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            WriteTo(sb, null);
            return sb.ToString();
        }

        private string QualifiedName { get { return string.IsNullOrEmpty(Prefix) ? TagName : Prefix + ":" + TagName; } }

        private string WriteStart(StringBuilder sb, string parentNamespace)
        {
            sb.Append('<').Append(QualifiedName);
            string ns = Namespace ?? parentNamespace;
            if (Namespace != null && Namespace != parentNamespace && string.IsNullOrEmpty(Prefix))
                sb.Append(" xmlns=\"").Append(System.Security.SecurityElement.Escape(Namespace)).Append('"');
            foreach (KeyValuePair<string, string> a in _attributes)
                sb.Append(' ').Append(a.Key).Append("=\"").Append(System.Security.SecurityElement.Escape(a.Value)).Append('"');
            return ns;
        }

        internal override void WriteTo(StringBuilder sb, string parentNamespace)
        {
            string ns = WriteStart(sb, parentNamespace);
            if (ChildNodes.Count == 0) { sb.Append("/>"); return; }
            sb.Append('>');
            foreach (Node n in ChildNodes) n.WriteTo(sb, ns);
            sb.Append("</").Append(QualifiedName).Append('>');
        }
        #endregion
    }
}
