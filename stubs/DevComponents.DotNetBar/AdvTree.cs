// Stand-in for DevComponents DotNetBar in SyraLin's build: DevComponents.AdvTree nodes, and namespaces 003 names only in using lines.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevComponents.AdvTree
{
    public class ColumnWidth { public int Absolute { get; set; } }

    public class ColumnHeader
    {
        public ColumnHeader(string text) { Text = text; Width = new ColumnWidth(); }
        public string Text { get; set; }
        public ColumnWidth Width { get; private set; }
    }

    public class Cell
    {
        public Cell(string text) { Text = text; }
        public string Text { get; set; }
    }

    /// <summary>A tree node with extra cells (one per column after the node's own text).</summary>
    public class Node : TreeNode
    {
        public Node() { Cells = new List<Cell>(); NodesColumns = new List<ColumnHeader>(); }
        public List<Cell> Cells { get; private set; }
        public List<ColumnHeader> NodesColumns { get; private set; }
        public bool DragDropEnabled { get; set; }
        public bool Expanded { get { return IsExpanded; } set { if (value) Expand(); else Collapse(); } }
    }
}

// Namespaces that 003 names in using lines only.
namespace DevComponents.Tree { internal class NamespaceMarker { } }
namespace DevComponents.Editors.DateTimeAdv { internal class NamespaceMarker { } }
namespace DevComponents.DotNetBar.TabStrip { internal class NamespaceMarker { } }
namespace DevComponents.DotNetBar.SuperGrid { internal class NamespaceMarker { } }
namespace DevComponents.Schedule.Model { internal class NamespaceMarker { } }
