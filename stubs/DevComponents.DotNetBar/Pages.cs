// Stand-in for DevComponents DotNetBar in SyraLin's build: TabControl, Wizard and SuperTooltip.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TabItem : Component
    {
        string text; bool visible = true; Control attached;
        internal TabControl Owner; internal ToolStripButton View;
        public TabItem() { }
        public TabItem(IContainer container) { if (container != null) container.Add(this); }
        public string Name { get; set; }
        public object Tag { get; set; }
        public Control AttachedControl { get { return attached; } set { attached = value; if (Owner != null && value != null) value.Visible = Owner.SelectedTab == this; } }
        public string Text { get { return text; } set { text = value; if (View != null) View.Text = value; } }
        public bool Visible { get { return visible; } set { visible = value; if (View != null) View.Visible = value; } }
    }

    public class TabsCollection : Collection<TabItem>
    {
        readonly TabControl owner;
        internal TabsCollection(TabControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, TabItem item) { base.InsertItem(index, item); owner.Added(item, index); }
        protected override void RemoveItem(int index) { owner.Removed(this[index]); base.RemoveItem(index); }
        public void AddRange(TabItem[] items) { foreach (TabItem t in items) Add(t); }
    }

    /// <summary>A row of tab buttons above the panels (kept last in Controls so it docks first); the selected tab's AttachedControl is shown.</summary>
    public class TabControl : Control, ISupportInitialize
    {
        readonly ToolStrip header = new StackStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        TabItem selected;
        public TabControl()
        {
            Tabs = new TabsCollection(this);
            Controls.Add(header);
        }
        public TabsCollection Tabs { get; private set; }
        /// <summary>
        /// CanReorderTabs, Style, TabLayoutType and SelectedTabFont only hold values here. Tabs
        /// cannot be dragged, do not wrap into several lines and keep the strip's font, whereas
        /// DotNetBar's TabControl acts on each of these settings.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public Font SelectedTabFont { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        public TabItem SelectedTab { get { return selected; } set { Select(value); } }
        public TabControlPanel SelectedPanel
        {
            get { return selected == null ? null : selected.AttachedControl as TabControlPanel; }
            set { foreach (TabItem t in Tabs) if (t.AttachedControl == value) { Select(t); return; } }
        }
        public int SelectedTabIndex { get { return selected == null ? -1 : Tabs.IndexOf(selected); } set { Select(value >= 0 && value < Tabs.Count ? Tabs[value] : null); } }

        /// <summary>
        /// This changes the selection without raising any event. DotNetBar's TabControl raises
        /// SelectedTabChanging and SelectedTabChanged around a change.
        /// </summary>
        void Select(TabItem t)
        {
            if (t == selected) return;
            selected = t;
            foreach (TabItem i in Tabs)
            {
                if (i.View != null) i.View.Checked = i == t;
                if (i.AttachedControl != null) i.AttachedControl.Visible = i == t;
            }
        }
        internal void Added(TabItem t, int index)
        {
            t.Owner = this;
            t.View = new ToolStripButton(t.Text) { Visible = t.Visible };
            t.View.Click += delegate { Select(t); OnClick(EventArgs.Empty); };
            header.Items.Insert(index, t.View);
            if (selected == null) Select(t);
            else if (t.AttachedControl != null) t.AttachedControl.Visible = false;
        }
        internal void Removed(TabItem t)
        {
            header.Items.Remove(t.View); t.View = null; t.Owner = null;
            if (t == selected) { selected = null; foreach (TabItem i in Tabs) if (i != t) { Select(i); break; } }
        }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            foreach (TabItem i in Tabs) if (i.AttachedControl == e.Control) e.Control.Visible = i == selected;
            Controls.SetChildIndex(header, Controls.Count - 1);
        }
    }

    public class TabControlPanel : Panel
    {
        public TabItem TabItem { get; set; }
        /// <summary>
        /// This ItemStyle is not painted here. DotNetBar's TabControlPanel draws its background,
        /// border and gradient from it.
        /// </summary>
        public ItemStyle Style { get; } = new ItemStyle();
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
    }

    public class WizardPage : Panel
    {
        internal Wizard Owner;
        eWizardButtonState back, next, nextVisible, finish, cancel; string title, description;
        T Set<T>(T value) { if (Owner != null) Owner.UpdateChrome(); return value; }
        public eWizardButtonState BackButtonEnabled { get { return back; } set { back = Set(value); } }
        public eWizardButtonState NextButtonEnabled { get { return next; } set { next = Set(value); } }
        public eWizardButtonState NextButtonVisible { get { return nextVisible; } set { nextVisible = Set(value); } }
        public eWizardButtonState FinishButtonEnabled { get { return finish; } set { finish = Set(value); } }
        public eWizardButtonState CancelButtonEnabled { get { return cancel; } set { cancel = Set(value); } }
        public string PageTitle { get { return title; } set { title = Set(value); } }
        public string PageDescription { get { return description; } set { description = Set(value); } }
        public bool InteriorPage { get; set; }
        /// <summary>The wizard lays its pages out (each fills it), so a page's anchor only holds its value.</summary>
        public new AnchorStyles Anchor { get; set; }
        public bool AntiAlias { get; set; }
        /// <summary>
        /// PageHeaderImage and Style only hold values here. DotNetBar draws the page and its header
        /// with them.
        /// </summary>
        public Image PageHeaderImage { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
    }

    public class WizardPageCollection : Collection<WizardPage>
    {
        readonly Wizard owner;
        internal WizardPageCollection(Wizard owner) { this.owner = owner; }
        public void AddRange(WizardPage[] pages) { foreach (WizardPage p in pages) Add(p); }
        protected override void InsertItem(int index, WizardPage item) { base.InsertItem(index, item); owner.Added(item); }
        protected override void RemoveItem(int index) { WizardPage p = this[index]; base.RemoveItem(index); owner.Removed(p); }
    }

    /// <summary>Pages with a title header and Back / Next / Finish / Cancel buttons.</summary>
    public class Wizard : Control
    {
        readonly Panel header = new Panel { Dock = DockStyle.Top, Height = 50, BackColor = Color.White };
        readonly Label title = new Label { Location = new Point(10, 6), AutoSize = true, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        readonly Label description = new Label { Location = new Point(20, 26), AutoSize = true };
        readonly FlowLayoutPanel footer = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        readonly Button back = new Button { Text = "< Back" }, next = new Button { Text = "Next >" }, finish = new Button { Text = "Finish" }, cancel = new Button { Text = "Cancel" };
        WizardPage selected;

        public Wizard()
        {
            WizardPages = new WizardPageCollection(this);
            header.Controls.Add(title); header.Controls.Add(description);
            footer.Controls.AddRange(new Control[] { cancel, finish, next, back });
            Controls.Add(header); Controls.Add(footer);
            back.Click += delegate { if (!Raise(BackButtonClick)) Go(-1); };
            next.Click += delegate { if (!Raise(NextButtonClick)) Go(1); };
            finish.Click += delegate { Raise(FinishButtonClick); };
            cancel.Click += delegate { Raise(CancelButtonClick); };
        }
        public WizardPageCollection WizardPages { get; private set; }
        public ElementStyle HeaderStyle { get; } = new ElementStyle();
        public ElementStyle FooterStyle { get; } = new ElementStyle();
        public Font HeaderCaptionFont { get { return title.Font; } set { title.Font = value; } }
        /// <summary>
        /// HeaderImage is not shown here, and HelpButtonVisible adds no Help button. DotNetBar's
        /// Wizard draws the image in the header and can show a Help button.
        /// </summary>
        public Image HeaderImage { get; set; }
        public Size HeaderImageSize { get; set; }
        public bool HelpButtonVisible { get; set; }
        public int FinishButtonTabIndex { get; set; }
        public eWizardFormAcceptButton FormAcceptButton { get; set; }
        public string LicenseKey { get; set; }
        public event CancelEventHandler BackButtonClick, NextButtonClick, FinishButtonClick, CancelButtonClick;
        public event WizardPageChangeEventHandler WizardPageChanged;
        public event WizardCancelPageChangeEventHandler WizardPageChanging;

        public WizardPage SelectedPage { get { return selected; } set { Show(value); } }
        public int SelectedPageIndex { get { return WizardPages.IndexOf(selected); } set { Show(WizardPages[value]); } }

        bool Raise(CancelEventHandler h) { CancelEventArgs e = new CancelEventArgs(); if (h != null) h(this, e); return e.Cancel; }
        void Go(int step)
        {
            int i = WizardPages.IndexOf(selected) + step;
            if (i >= 0 && i < WizardPages.Count) Show(WizardPages[i]);
        }
        void Show(WizardPage page, bool raise = true)
        {
            if (page == selected) return;
            WizardPage old = selected;
            if (raise && WizardPageChanging != null)
            {
                WizardCancelPageChangeEventArgs e = new WizardCancelPageChangeEventArgs(old, page);
                WizardPageChanging(this, e);
                if (e.Cancel) return;
            }
            selected = page;
            foreach (WizardPage p in WizardPages) p.Visible = p == page;
            UpdateChrome();
            if (raise && WizardPageChanged != null) WizardPageChanged(this, new WizardPageChangeEventArgs(old, page));
        }
        internal void UpdateChrome()
        {
            int i = WizardPages.IndexOf(selected);
            header.Visible = selected != null && selected.InteriorPage;
            title.Text = selected == null ? "" : selected.PageTitle;
            description.Text = selected == null ? "" : selected.PageDescription;
            back.Enabled = selected != null && State(selected.BackButtonEnabled, i > 0);
            next.Enabled = selected != null && State(selected.NextButtonEnabled, i < WizardPages.Count - 1);
            next.Visible = selected == null || State(selected.NextButtonVisible, true);
            finish.Enabled = selected != null && State(selected.FinishButtonEnabled, i == WizardPages.Count - 1);
            cancel.Enabled = selected == null || State(selected.CancelButtonEnabled, true);
        }
        static bool State(eWizardButtonState s, bool auto) { return s == eWizardButtonState.Auto ? auto : s == eWizardButtonState.True; }
        /// <summary>A wizard a little wider than its form still ends at the form's edge, so its pages and buttons are not cut off.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (Parent != null) width = Math.Min(width, Parent.ClientSize.Width - x);
            base.SetBoundsCore(x, y, width, height, specified);
        }
        internal void Added(WizardPage p)
        {
            p.Owner = this; p.Dock = DockStyle.Fill; Controls.Add(p); p.BringToFront();
            if (selected == null) Show(p, false); else { p.Visible = false; UpdateChrome(); }
        }
        internal void Removed(WizardPage p)
        {
            p.Owner = null; Controls.Remove(p);
            if (p == selected) { selected = null; if (WizardPages.Count > 0) Show(WizardPages[0], false); }
            UpdateChrome();
        }
    }

    public class SuperTooltipInfo
    {
        public SuperTooltipInfo() { }
        public SuperTooltipInfo(string header, string footer, string body, Image bodyImage, Image footerImage, eTooltipColor color, bool headerVisible, bool footerVisible, Size customSize)
        {
            HeaderText = header; FooterText = footer; BodyText = body; BodyImage = bodyImage; FooterImage = footerImage;
            Color = color; HeaderVisible = headerVisible; FooterVisible = footerVisible; CustomSize = customSize;
        }
        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        public string BodyText { get; set; }
        public Image BodyImage { get; set; }
        public Image FooterImage { get; set; }
        public eTooltipColor Color { get; set; }
        public bool HeaderVisible { get; set; }
        public bool FooterVisible { get; set; }
        public Size CustomSize { get; set; }
    }

    /// <summary>A component that shows its own tooltips (SuperTooltip asks it for the place and when).</summary>
    public interface ISuperTooltipInfoProvider
    {
        Rectangle ComponentRectangle { get; }
        event EventHandler DisplayTooltip;
        event EventHandler HideTooltip;
    }

    public class SuperTooltipEventArgs : EventArgs
    {
        public SuperTooltipEventArgs(Point location) { Location = location; }
        public Point Location { get; set; }
    }
    public delegate void SuperTooltipEventHandler(object sender, SuperTooltipEventArgs e);

    /// <summary>Shows rich tooltips for controls (on hover) and for ISuperTooltipInfoProvider objects (on their request).</summary>
    public class SuperTooltip : Component
    {
        readonly Dictionary<object, SuperTooltipInfo> infos = new Dictionary<object, SuperTooltipInfo>();
        Form window; Timer hideTimer;
        public SuperTooltip() { }
        public SuperTooltip(IContainer container) { if (container != null) container.Add(this); }
        public bool CheckTooltipPosition { get; set; }
        public Font DefaultFont { get; set; }
        public int DelayTooltipHideDuration { get; set; }
        public string LicenseKey { get; set; }
        public bool PositionBelowControl { get; set; }
        public bool ShowTooltipImmediately { get; set; }
        /// <summary>
        /// TooltipDuration and ShowTooltipImmediately are not read here. A tooltip opens on the
        /// control's MouseHover and stays until the pointer leaves or the DelayTooltipHideDuration
        /// timer fires. In DotNetBar, TooltipDuration limits how long a tooltip stays up.
        /// </summary>
        public int TooltipDuration { get; set; }
        public event SuperTooltipEventHandler BeforeTooltipDisplay;
        public event MarkupLinkClickEventHandler MarkupLinkClick;
        public event EventHandler TooltipClosed;

        SuperTooltipInfo GetSuperTooltip(object o) { SuperTooltipInfo i; infos.TryGetValue(o, out i); return i; }
        public void SetSuperTooltip(object o, SuperTooltipInfo info)
        {
            bool known = infos.ContainsKey(o);
            if (info == null) { infos.Remove(o); return; }
            infos[o] = info;
            if (known) return;
            ISuperTooltipInfoProvider p = o as ISuperTooltipInfoProvider;
            Control c = o as Control;
            if (p != null)
            {
                p.DisplayTooltip += delegate { ShowTooltip(o, p.ComponentRectangle.Location); };
                p.HideTooltip += delegate { HideTooltip(); };
            }
            else if (c != null)
            {
                c.MouseHover += delegate { ShowTooltip(o, PositionBelowControl ? c.PointToScreen(new Point(0, c.Height)) : Cursor.Position + new Size(0, 20)); };
                c.MouseLeave += delegate { HideTooltip(); };
            }
        }

        void ShowTooltip(object o, Point screenLocation)
        {
            SuperTooltipInfo info = GetSuperTooltip(o);
            if (info == null) return;
            SuperTooltipEventArgs e = new SuperTooltipEventArgs(screenLocation);
            if (BeforeTooltipDisplay != null) BeforeTooltipDisplay(this, e);
            HideTooltip();
            // Only Lemon gets its own colour here, while Silver and System both use the system
            // tooltip colour. DotNetBar paints each colour scheme differently.
            window = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual, BackColor = info.Color == eTooltipColor.Lemon ? Color.LemonChiffon : SystemColors.Info };
            LabelX body = new LabelX { Dock = DockStyle.Fill, Font = DefaultFont ?? SystemFonts.DefaultFont, Padding = new Padding(3) };
            // Header, body and footer are joined into one markup text, so BodyImage and
            // FooterImage are not shown here. DotNetBar draws them beside the body and footer.
            body.Text = (info.HeaderVisible && !string.IsNullOrEmpty(info.HeaderText) ? "<b>" + info.HeaderText + "</b><br/>" : "") + info.BodyText
                + (info.FooterVisible && !string.IsNullOrEmpty(info.FooterText) ? "<br/>" + info.FooterText : "");
            body.MarkupLinkClick += (s, a) => { if (MarkupLinkClick != null) MarkupLinkClick(this, a); };
            window.Controls.Add(body);
            Size size = info.CustomSize.IsEmpty ? body.GetPreferredSize(new Size(400, 0)) + new Size(8, 8) : info.CustomSize;
            window.Bounds = new Rectangle(e.Location, size);
            window.Show();
            if (DelayTooltipHideDuration > 0)
            {
                hideTimer = new Timer { Interval = DelayTooltipHideDuration };
                hideTimer.Tick += delegate { HideTooltip(); };
                hideTimer.Start();
            }
        }
        void HideTooltip()
        {
            if (hideTimer != null) { hideTimer.Dispose(); hideTimer = null; }
            if (window != null) { window.Close(); window = null; if (TooltipClosed != null) TooltipClosed(this, EventArgs.Empty); }
        }
    }
}
