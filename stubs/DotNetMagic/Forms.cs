// Stand-in for Crownwood DotNetMagic in SyraLin's build: forms, visual styles and tab pages.
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Common
{
    public enum VisualStyle { Plain, IDE, IDE2005, Office2003, Office2007Blue, Office2007Silver, Office2007Black }
}

namespace Crownwood.DotNetMagic.Forms
{
    public class DotNetMagicForm : Form
    {
        public Common.VisualStyle Style { get; set; }
    }
}

namespace Crownwood.DotNetMagic.Controls
{
    public delegate void SelectTabHandler(TabControl sender, TabPage oldPage, TabPage newPage);

    public class TabControl : System.Windows.Forms.TabControl
    {
        TabPage _current;

        public event SelectTabHandler SelectionChanged;

        public Common.VisualStyle Style { get; set; }
        public bool PositionTop { get { return Alignment == TabAlignment.Top; } set { Alignment = value ? TabAlignment.Top : TabAlignment.Bottom; } }
        public bool TextTips { get { return ShowToolTips; } set { ShowToolTips = value; } }
        public bool OfficeDockSides { get; set; }
        public bool ShowDropSelect { get; set; }
        public bool ShrinkPagesToFit { get; set; }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            TabPage old = _current;
            _current = SelectedTab as TabPage;
            if (SelectionChanged != null) SelectionChanged(this, old, _current);
        }
    }

    public class TabPage : System.Windows.Forms.TabPage
    {
        public string Title { get { return Text; } set { Text = value; } }
        public string ToolTip { get { return ToolTipText; } set { ToolTipText = value; } }
        public bool Selected
        {
            get { return Parent is System.Windows.Forms.TabControl && ((System.Windows.Forms.TabControl)Parent).SelectedTab == this; }
            set { if (value && Parent is System.Windows.Forms.TabControl) ((System.Windows.Forms.TabControl)Parent).SelectedTab = this; }
        }
        public Color InactiveBackColor { get; set; }
        public Color InactiveTextBackColor { get; set; }
        public Color InactiveTextColor { get; set; }
        public Color SelectBackColor { get; set; }
        public Color SelectTextBackColor { get; set; }
        public Color SelectTextColor { get; set; }
    }
}

// Namespaces of the library that SyraLin's files name only in using lines.
namespace Crownwood.DotNetMagic.Docking { internal class NamespaceMarker { } }
namespace Crownwood.DotNetMagic.Menus { internal class NamespaceMarker { } }
namespace Crownwood.DotNetMagic.MenuStrip { internal class NamespaceMarker { } }
namespace Crownwood.DotNetMagic.FileTree { internal class NamespaceMarker { } }
