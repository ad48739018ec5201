// Stand-in for DevComponents DotNetBar in SyraLin's build: items (ButtonItem, LabelItem, ...) and the strips that show them.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A list of items; a change anywhere below it reaches the control that shows it.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        readonly BaseItem owner;
        internal event Action Changed;
        internal SubItemsCollection(BaseItem owner) { this.owner = owner; }
        public void AddRange(BaseItem[] items) { foreach (BaseItem i in items) Add(i); }
        protected override void InsertItem(int index, BaseItem item) { base.InsertItem(index, item); item.Parent = owner; item.Collection = this; OnChanged(); }
        protected override void RemoveItem(int index) { this[index].Collection = null; base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
        internal void OnChanged()
        {
            if (owner != null) owner.OnChanged();
            else if (Changed != null) Changed();
        }
    }

    /// <summary>Base of all items: holds their state and shows them through a ToolStripItem when hosted.</summary>
    public class BaseItem : Component
    {
        string text; bool visible = true, enabled = true; Image image; string tooltip;
        internal ToolStripItem View;
        internal SubItemsCollection Collection;
        public BaseItem() { SubItems = new SubItemsCollection(this); }
        public string Name { get; set; }
        public object Tag { get; set; }
        public BaseItem Parent { get; internal set; }
        public SubItemsCollection SubItems { get; private set; }
        public string Text { get { return text; } set { text = value; Sync(); } }
        public bool Visible { get { return visible; } set { visible = value; Sync(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Sync(); } }
        public Image Image { get { return image; } set { image = value; Sync(); } }
        public string Tooltip { get { return tooltip; } set { tooltip = value; Sync(); } }
        public bool CanCustomize { get; set; }
        public bool BeginGroup { get; set; }
        /// <summary>
        /// Stretch only holds its value here. In DotNetBar a stretched item takes up the space left
        /// in its container.
        /// </summary>
        public bool Stretch { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        public AccessibleRole AccessibleRole { get; set; }
        public Cursor Cursor { get; set; }
        public Rectangle DisplayRectangle { get { return View != null ? View.Bounds : Rectangle.Empty; } }

        public event EventHandler Click;
        public event MouseEventHandler MouseMove;
        public event EventHandler MouseLeave;
        public void RaiseClick() { OnClick(); }
        protected virtual void OnClick() { if (Click != null) Click(this, EventArgs.Empty); }
        public void Refresh() { Sync(); }

        internal void OnChanged() { if (Collection != null) Collection.OnChanged(); }

        /// <summary>Adds this item's views to a strip or menu.</summary>
        internal virtual void AddViews(ToolStripItemCollection target, bool inMenu)
        {
            ToolStripItem v = CreateView(inMenu);
            if (v == null) return;
            if (BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
            View = v; v.Tag = this;
            v.Click += delegate { OnClick(); };
            v.MouseMove += delegate(object s, MouseEventArgs e) { if (MouseMove != null) MouseMove(this, e); };
            v.MouseLeave += delegate { if (MouseLeave != null) MouseLeave(this, EventArgs.Empty); };
            if (ItemAlignment == eItemAlignment.Far) v.Alignment = ToolStripItemAlignment.Right;
            Sync();
            target.Add(v);
        }
        internal virtual ToolStripItem CreateView(bool inMenu) { return new ToolStripLabel(); }
        internal virtual void Sync()
        {
            if (View == null) return;
            if (!(View is ToolStripControlHost)) { View.Text = text; View.Image = image; }
            View.Visible = visible; View.Enabled = enabled; View.ToolTipText = tooltip;
        }
    }

    public class ButtonItem : BaseItem
    {
        bool isChecked;
        public ButtonItem() { }
        public ButtonItem(string name) { Name = name; }
        public ButtonItem(string name, string text) { Name = name; Text = text; }
        public bool Checked { get { return isChecked; } set { isChecked = value; Sync(); } }
        /// <summary>
        /// ButtonStyle, ColorTable and the hot-tracking settings are not read here, because
        /// ToolStrip draws the button. DotNetBar paints the button with them.
        /// </summary>
        public eButtonStyle ButtonStyle { get; set; }
        public eButtonColor ColorTable { get; set; }
        public string CustomColorName { get; set; }
        public Color ForeColor { get; set; }
        public Color HotForeColor { get; set; }
        public bool HotFontUnderline { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public Size ImageFixedSize { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public Image ImageSmall { get; set; }
        /// <summary>
        /// OptionGroup is only held here, so checking one button does not uncheck the others in the
        /// same group, as it does in DotNetBar.
        /// </summary>
        public string OptionGroup { get; set; }
        public int SubItemsExpandWidth { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public bool ShowSubItems { get; set; }
        public bool AutoCheckOnClick { get; set; }
        protected override void OnClick() { if (AutoCheckOnClick) Checked = !isChecked; base.OnClick(); }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            ToolStripDropDownItem drop = null;
            if (inMenu) drop = new ToolStripMenuItem();
            else if (SubItems.Count > 0) drop = new ToolStripDropDownButton();
            if (drop == null) return new ToolStripButton();
            foreach (BaseItem i in SubItems) i.AddViews(drop.DropDownItems, true);
            return drop;
        }
        internal override void Sync()
        {
            base.Sync();
            if (View is ToolStripButton) ((ToolStripButton)View).Checked = isChecked;
            if (View is ToolStripMenuItem) ((ToolStripMenuItem)View).Checked = isChecked;
        }
    }

    public class Office2007StartButton : ButtonItem { }

    public class LabelItem : BaseItem
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public Color SingleLineColor { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public StringAlignment TextAlignment { get; set; }
        internal override void Sync()
        {
            base.Sync();
            if (View == null) return;
            if (Font != null) View.Font = Font;
            if (!ForeColor.IsEmpty) View.ForeColor = ForeColor;
            if (!BackColor.IsEmpty) View.BackColor = BackColor;
        }
    }

    /// <summary>Groups items; its sub-items are shown in line in the host.</summary>
    public class ItemContainer : BaseItem
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        /// <summary>
        /// Spacing, orientation, minimum size and MultiLine are ignored here, because the sub-items
        /// go in line into the host's strip. DotNetBar's ItemContainer lays them out by these
        /// settings, for example stacking them when LayoutOrientation is Vertical.
        /// </summary>
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public int ItemSpacing { get; set; }
        public eOrientation LayoutOrientation { get; set; }
        public Size MinimumSize { get; set; }
        public bool MultiLine { get; set; }
        internal override void AddViews(ToolStripItemCollection target, bool inMenu)
        {
            if (!Visible) return;
            foreach (BaseItem i in SubItems) i.AddViews(target, inMenu);
        }
    }

    public class TextBoxItem : BaseItem
    {
        public TextBoxItem() { TextBox = new TextBox(); TextBox.KeyPress += (s, e) => { if (KeyPress != null) KeyPress(this, e); }; }
        public TextBox TextBox { get; private set; }
        public int TextBoxWidth { get { return TextBox.Width; } set { TextBox.Width = value; } }
        /// <summary>
        /// The watermark is not shown here. DotNetBar shows it as grey text while the box is empty.
        /// </summary>
        public string WatermarkText { get; set; }
        public event KeyPressEventHandler KeyPress;
        internal override void AddViews(ToolStripItemCollection target, bool inMenu)
        {
            if (!string.IsNullOrEmpty(Text)) target.Add(new ToolStripLabel(Text));
            base.AddViews(target, inMenu);
        }
        internal override ToolStripItem CreateView(bool inMenu) { return new ToolStripControlHost(TextBox); }
    }

    public class ComboBoxItem : BaseItem
    {
        readonly ComboBox box = new ComboBox();
        public ComboBoxItem() { box.SelectedIndexChanged += (s, e) => { if (SelectedIndexChanged != null) SelectedIndexChanged(this, e); }; }
        public ComboBox.ObjectCollection Items { get { return box.Items; } }
        public int SelectedIndex { get { return box.SelectedIndex; } set { box.SelectedIndex = value; } }
        public string SelectedText { get { return box.SelectedItem == null ? "" : box.SelectedItem.ToString(); } }
        public new string Text { get { return box.Text; } set { box.Text = value; } }
        public event EventHandler SelectedIndexChanged;
        internal override ToolStripItem CreateView(bool inMenu) { return new ToolStripControlHost(box); }
    }

    public class CheckBoxItem : BaseItem
    {
        readonly CheckBox box = new CheckBox { AutoSize = true };
        public bool Checked { get { return box.Checked; } set { box.Checked = value; } }
        internal override ToolStripItem CreateView(bool inMenu) { return new ToolStripControlHost(box); }
        internal override void Sync() { base.Sync(); box.Text = Text; }
    }

    public class ProgressBarItem : BaseItem
    {
        readonly ProgressBar bar = new ProgressBar();
        public int Value { get { return bar.Value; } set { bar.Value = value; } }
        public float ChunkGradientAngle { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
        public bool RecentlyUsed { get; set; }
        internal override ToolStripItem CreateView(bool inMenu) { return new ToolStripControlHost(bar); }
    }

    /// <summary>A group of an ExplorerBar: a header that folds its sub-items away.</summary>
    public class ExplorerBarGroupItem : BaseItem
    {
        bool expanded = true;
        public bool Expanded { get { return expanded; } set { expanded = value; OnChanged(); } }
        public ElementStyle BackStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle TitleHotStyle { get; } = new ElementStyle();
        public bool DropShadow { get; set; }
        public bool ExpandButtonVisible { get; set; }
        public bool HeaderExpands { get; set; }
        public int ImageIndex { get; set; }
        public eExplorerBarStockStyle StockStyle { get; set; }
        internal override void AddViews(ToolStripItemCollection target, bool inMenu)
        {
            if (!Visible) return;
            base.AddViews(target, inMenu);
            if (expanded) foreach (BaseItem i in SubItems) i.AddViews(target, inMenu);
        }
        internal override ToolStripItem CreateView(bool inMenu)
        {
            ToolStripButton b = new ToolStripButton();
            b.Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
            return b;
        }
        /// <summary>
        /// Any click on the header folds or unfolds the group here, whatever HeaderExpands says. In
        /// DotNetBar, HeaderExpands decides whether a header click does so.
        /// </summary>
        protected override void OnClick() { base.OnClick(); Expanded = !expanded; }
    }

    public class DockContainerItem : BaseItem { }

    /// <summary>A ToolStrip laid out twice: Mono's stack layout brings an item back from the overflow without placing
    /// it (it keeps its place in the overflow menu, over the first item); the second pass places it.</summary>
    internal class StackStrip : ToolStrip
    {
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); base.OnLayout(e); }
    }

    /// <summary>Shows a list of items as a ToolStrip inside a host control.</summary>
    internal class ItemStrip : StackStrip
    {
        readonly SubItemsCollection items;
        internal ItemStrip(SubItemsCollection items, bool vertical)
        {
            this.items = items;
            GripStyle = ToolStripGripStyle.Hidden;
            Dock = DockStyle.Fill;
            LayoutStyle = vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
            items.Changed += Rebuild;
        }
        internal void Rebuild()
        {
            if (InvokeRequired) { BeginInvoke(new Action(Rebuild)); return; }
            Items.Clear();
            foreach (BaseItem i in items) i.AddViews(Items, false);
        }
        internal BaseItem ItemAt(Point p)
        {
            ToolStripItem v = GetItemAt(p);
            return v == null ? null : v.Tag as BaseItem;
        }
    }

    /// <summary>Base of the controls that show items (Bar, ItemPanel, RibbonBar, ...).</summary>
    public class ItemHost : Panel
    {
        internal ItemStrip Strip;
        public ItemHost() { Items = new SubItemsCollection(null); Strip = AddStrip(Items, false); }
        public SubItemsCollection Items { get; private set; }
        internal ItemStrip AddStrip(SubItemsCollection list, bool vertical)
        {
            ItemStrip s = new ItemStrip(list, vertical);
            s.MouseUp += (o, e) => OnMouseUp(e);
            Controls.Add(s);
            return s;
        }
        /// <summary>
        /// Style and LicenseKey only hold values here. The strip is drawn by ToolStrip, not in the
        /// chosen DotNetBar style.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }
        public string LicenseKey { get; set; }
    }
}
