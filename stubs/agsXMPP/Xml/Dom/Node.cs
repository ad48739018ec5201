// Stand-in for agsXMPP (Xml.Dom part) in SyraLin's build: written from SyraLin's callers only.
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace agsXMPP.Xml.Dom
{
    public enum NodeType { Element, Text }

    /// <summary>A node of an element tree; elements hold children.</summary>
    public abstract class Node
    {
        private readonly NodeList _childNodes;

        protected Node() { _childNodes = new NodeList(this); }

        public Node Parent { get; internal set; }
        public NodeType NodeType { get; set; }
        public virtual string Value { get; set; }
        public NodeList ChildNodes { get { return _childNodes; } }

        public void AddChild(Node node) { _childNodes.Add(node); }

        /// <summary>Takes this node out of its parent.</summary>
        public void Remove()
        {
            if (Parent != null) Parent.ChildNodes.Remove(this);
        }

        internal abstract void WriteTo(StringBuilder sb, string parentNamespace);
    }

    /// <summary>Text content of an element.</summary>
    public class Text : Node
    {
        public Text() { NodeType = NodeType.Text; }
        public Text(string value) : this() { Value = value; }
        internal override void WriteTo(StringBuilder sb, string parentNamespace)
        {
            sb.Append(System.Security.SecurityElement.Escape(Value ?? ""));
        }
        public override string ToString() { return Value; }
    }

    /// <summary>Children of a node, in document order.</summary>
    public class NodeList : IEnumerable
    {
        private readonly List<Node> _items = new List<Node>();
        private readonly Node _owner;

        internal NodeList(Node owner) { _owner = owner; }

        public int Count { get { return _items.Count; } }
        public Node this[int index] { get { return _items[index]; } }

        public void Add(Node node)
        {
            if (node.Parent != null) node.Parent.ChildNodes.Remove(node);
            node.Parent = _owner;
            _items.Add(node);
        }

        public void Remove(Node node)
        {
            if (_items.Remove(node)) node.Parent = null;
        }

        public void RemoveAt(int index)
        {
            _items[index].Parent = null;
            _items.RemoveAt(index);
        }

        public void Clear()
        {
            foreach (Node n in _items) n.Parent = null;
            _items.Clear();
        }

        public Node[] ToArray() { return _items.ToArray(); }
        public IEnumerator GetEnumerator() { return _items.ToArray().GetEnumerator(); }
    }
}
