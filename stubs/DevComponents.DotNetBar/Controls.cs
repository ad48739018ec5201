// Stand-in for DevComponents DotNetBar in SyraLin's build: the controls of namespace DevComponents.DotNetBar.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar
{
    public class ButtonX : Button
    {
        static readonly ToolTip tips = new ToolTip();
        Image normalImage, hoverImage; string tooltip;
        /// <summary>
        /// The color table, focus-cue, fade, hot-tracking, pressed-image, fixed-size, pulse and
        /// style settings are only stored here and never change the plain button's look, while
        /// DotNetBar's ButtonX draws with them.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public bool FocusCuesEnabled { get; set; }
        public bool FadeEffect { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public Image PressedImage { get; set; }
        public Size ImageFixedSize { get; set; }
        public bool StopPulseOnMouseOver { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eButtonTextAlignment TextAlignment { get; set; }
        public Image HoverImage { get { return hoverImage; } set { hoverImage = value; } }
        public string Tooltip { get { return tooltip; } set { tooltip = value; tips.SetToolTip(this, value); } }
        protected override void OnMouseEnter(EventArgs e) { if (hoverImage != null) { normalImage = Image; Image = hoverImage; } base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { if (hoverImage != null && Image == hoverImage) Image = normalImage; base.OnMouseLeave(e); }
    }

    /// <summary>Label that shows DotNetBar text markup (&lt;b&gt;, &lt;br/&gt;, &lt;a href&gt;); links raise MarkupLinkClick.
    /// It draws its own text: Mono's labels clip aligned text, or text taller than the label, to nothing.</summary>
    public class LabelX : Label
    {
        StringAlignment h = StringAlignment.Near, v = StringAlignment.Center;
        string markup, plain = "";
        readonly List<LinkLabel.Link> links = new List<LinkLabel.Link>();
        public bool WordWrap { get; set; }
        /// <summary>
        /// The border and background settings are kept but never drawn, unlike DotNetBar, where
        /// they give the label its border and fill.
        /// </summary>
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public StringAlignment TextAlignment { get { return h; } set { h = value; Invalidate(); } }
        public StringAlignment TextLineAlignment { get { return v; } set { v = value; Invalidate(); } }
        public event MarkupLinkClickEventHandler MarkupLinkClick;

        public override string Text
        {
            get { return markup ?? base.Text; }
            set { markup = value; links.Clear(); plain = Markup.Apply(value, links) ?? ""; base.Text = plain; Invalidate(); }
        }
        StringFormat Format() { return new StringFormat { Alignment = h, LineAlignment = v, FormatFlags = StringFormatFlags.NoClip | (WordWrap ? 0 : StringFormatFlags.NoWrap) }; }
        /// <summary>The text's box: the client area less padding, at least one line tall (centred when the label is lower).</summary>
        RectangleF Box()
        {
            Rectangle r = ClientRectangle; r = new Rectangle(r.X + Padding.Left, r.Y + Padding.Top, r.Width - Padding.Horizontal, r.Height - Padding.Vertical);
            float line = Font.GetHeight();
            return r.Height >= line ? r : new RectangleF(r.X, r.Y + (r.Height - line) / 2, r.Width, line);
        }
        Region[] LinkRegions(Graphics g, StringFormat f)
        {
            if (links.Count == 0) return new Region[0];
            f.SetMeasurableCharacterRanges(links.ConvertAll(l => new CharacterRange(l.Start, l.Length)).ToArray());
            return g.MeasureCharacterRanges(plain, Font, Box(), f);
        }
        int LinkAt(Point p)
        {
            using (Graphics g = CreateGraphics()) using (StringFormat f = Format())
            {
                Region[] r = LinkRegions(g, f);
                for (int i = 0; i < r.Length; i++) if (r[i].IsVisible(p)) return i;
            }
            return -1;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            using (StringFormat f = Format()) using (Brush fore = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText), link = new SolidBrush(Color.Blue))
            {
                e.Graphics.DrawString(plain, Font, fore, Box(), f);
                foreach (Region r in LinkRegions(e.Graphics, f)) { e.Graphics.Clip = r; e.Graphics.DrawString(plain, Font, link, Box(), f); }
            }
        }
        public override Size GetPreferredSize(Size proposed)
        {
            using (Bitmap b = new Bitmap(1, 1)) using (Graphics g = Graphics.FromImage(b)) using (StringFormat f = Format())
                return Size.Ceiling(g.MeasureString(plain, Font, WordWrap && proposed.Width > 0 ? proposed.Width - Padding.Horizontal : int.MaxValue, f)) + Padding.Size;
        }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); if (links.Count > 0) Cursor = LinkAt(e.Location) >= 0 ? Cursors.Hand : Cursors.Default; }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int i = LinkAt(e.Location);
            if (i >= 0 && MarkupLinkClick != null) MarkupLinkClick(this, new MarkupLinkClickEventArgs((string)links[i].LinkData, links[i].Description));
        }
    }

    /// <summary>Turns markup into plain text plus links (LinkData = text, Description = href).</summary>
    internal static class Markup
    {
        /// <summary>
        /// Tags other than br and a, such as b or font, fall to the last alternative and are
        /// dropped, so their text shows unformatted, whereas DotNetBar renders that markup.
        /// </summary>
        static readonly Regex tag = new Regex(@"<br\s*/?>|<a\s+href\s*=\s*[""']?([^""'>]*)[""']?\s*>(.*?)</a>|<[^>]+>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        internal static string Apply(string text, List<LinkLabel.Link> links)
        {
            if (string.IsNullOrEmpty(text) || text.IndexOf('<') < 0) return text;
            var sb = new System.Text.StringBuilder(); int pos = 0;
            foreach (Match m in tag.Matches(text))
            {
                sb.Append(System.Net.WebUtility.HtmlDecode(text.Substring(pos, m.Index - pos))); pos = m.Index + m.Length;
                if (m.Value.StartsWith("<br", StringComparison.OrdinalIgnoreCase)) sb.Append("\n");
                else if (m.Groups[1].Success)
                {
                    string t = System.Net.WebUtility.HtmlDecode(Regex.Replace(m.Groups[2].Value, "<[^>]+>", ""));
                    links.Add(new LinkLabel.Link(sb.Length, t.Length, t) { Description = m.Groups[1].Value }); sb.Append(t);
                }
            }
            sb.Append(System.Net.WebUtility.HtmlDecode(text.Substring(pos)));
            return sb.ToString();
        }
    }

    public class Bar : ItemHost, ISupportInitialize
    {
        /// <summary>
        /// These docking and customizing flags are stored only and no docking exists in this stub,
        /// while DotNetBar uses them to allow or forbid those user actions.
        /// </summary>
        public bool AutoCreateCaptionMenu { get; set; }
        public eBarType BarType { get; set; }
        public bool CanAutoHide { get; set; }
        public bool CanCustomize { get; set; }
        public bool CanDockBottom { get; set; }
        public bool CanDockLeft { get; set; }
        public bool CanDockRight { get; set; }
        public bool CanDockTab { get; set; }
        public bool CanDockTop { get; set; }
        public bool CanReorderTabs { get; set; }
        public bool CanUndock { get; set; }
        public bool RoundCorners { get; set; }
        public bool Stretch { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ItemPanel : ItemHost
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eOrientation LayoutOrientation
        {
            get { return Strip.LayoutStyle == ToolStripLayoutStyle.VerticalStackWithOverflow ? eOrientation.Vertical : eOrientation.Horizontal; }
            set { Strip.LayoutStyle = value == eOrientation.Vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow; }
        }
        /// <summary>The item under the point (client coordinates), or null.</summary>
        public BaseItem HitTest(int x, int y) { return Strip.ItemAt(Strip.PointToClient(PointToScreen(new Point(x, y)))); }
    }

    public class RibbonBar : ItemHost
    {
        public bool AutoOverflowEnabled { get; set; }
        public bool BackgroundHoverEnabled { get; set; }
        public ImageList ImagesMedium { get; set; }
        public bool TitleVisible { get; set; }
    }

    public class RibbonControl : ItemHost
    {
        public RibbonControl()
        {
            QuickToolbarItems = new SubItemsCollection(null);
            AddStrip(QuickToolbarItems, false).Dock = DockStyle.Top;
        }
        public SubItemsCollection QuickToolbarItems { get; private set; }
        public bool AutoExpand { get; set; }
        public bool CanCustomize { get; set; }
        public bool CaptionVisible { get; set; }
        public bool EnableQatPlacement { get; set; }
        public Font KeyTipsFont { get; set; }
        public eOffice2007ColorScheme Office2007ColorTable { get; set; }
        public int TabGroupHeight { get; set; }
        public string TitleText { get; set; }
        public bool UseCustomizeDialog { get; set; }
    }

    /// <summary>Vertical list of groups; clicking a group header folds it.</summary>
    public class ExplorerBar : ItemHost, ISupportInitialize
    {
        public ExplorerBar() { Strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow; }
        public SubItemsCollection Groups { get { return Items; } }
        public ElementStyle BackStyle { get; } = new ElementStyle();
        public ImageList GroupImages { get; set; }
        public ImageList Images { get; set; }
        public eExplorerBarStockStyle StockStyle { get; set; }
        public bool ThemeAware { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PanelEx : Panel
    {
        /// <summary>
        /// Style, ColorSchemeStyle and CanvasColor are stored only; DotNetBar paints the panel with
        /// them.
        /// </summary>
        public ItemStyle Style { get; } = new ItemStyle();
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color CanvasColor { get; set; }
    }

    /// <summary>
    /// Plain panels and an empty component: none of DotNetBar's docking or bar management happens
    /// in this stub.
    /// </summary>
    public class DockSite : Panel { }
    public class PanelDockContainer : Panel { }
    public class DotNetBarManager : Component { }

    /// <summary>Buttons (Items) docked at the bottom; the NavigationPanePanel whose ParentItem is the checked button is shown.</summary>
    public class NavigationPane : ItemHost
    {
        public NavigationPane()
        {
            Strip.Dock = DockStyle.Bottom; Strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            Items.Changed += delegate { foreach (BaseItem i in Items) { i.Click -= Pick; i.Click += Pick; } };
        }
        void Pick(object sender, EventArgs e) { foreach (BaseItem i in Items) if (i is ButtonItem) ((ButtonItem)i).Checked = i == sender; ShowChecked(); }
        void ShowChecked()
        {
            foreach (Control c in Controls)
                if (c is NavigationPanePanel) c.Visible = ((NavigationPanePanel)c).ParentItem is ButtonItem && ((ButtonItem)((NavigationPanePanel)c).ParentItem).Checked;
        }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (Strip != null) Controls.SetChildIndex(Strip, Controls.Count - 1); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ShowChecked(); }
    }
    public class NavigationPanePanel : Panel { public BaseItem ParentItem { get; set; } }

    /// <summary>A button of a BubbleBar tab.</summary>
    public class BubbleButton : Component
    {
        internal BubbleBar Bar; internal ToolStripButton View;
        Image image; int imageIndex = -1; string tooltip;
        public string Name { get; set; }
        public object Tag { get; set; }
        public Image Image { get { return image; } set { image = value; Sync(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Sync(); } }
        public string TooltipText { get { return tooltip; } set { tooltip = value; Sync(); } }
        public event ClickEventHandler Click;
        internal void OnClick() { if (Click != null) Click(this, new ClickEventArgs()); }
        internal void Sync()
        {
            if (View == null) return;
            View.ToolTipText = tooltip;
            View.Image = image ?? (Bar != null && Bar.Images != null && imageIndex >= 0 && imageIndex < Bar.Images.Images.Count ? Bar.Images.Images[imageIndex] : null);
        }
    }

    public class BubbleBarTab : Component
    {
        public BubbleBarTab() { Buttons = new List<BubbleButton>(); }
        public BubbleBarTab(IContainer c) : this() { if (c != null) c.Add(this); }
        public List<BubbleButton> Buttons { get; private set; }
        public string Name { get; set; }
        public string Text { get; set; }
    }

    /// <summary>Shows the buttons of its first tab in a strip.</summary>
    public class BubbleBar : Panel
    {
        readonly ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill };
        public BubbleBar() { Tabs = new List<BubbleBarTab>(); Controls.Add(strip); }
        public List<BubbleBarTab> Tabs { get; private set; }
        public ImageList Images { get; set; }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Refresh(); }
        /// <summary>
        /// Other tabs never appear and buttons are not magnified, unlike DotNetBar's BubbleBar,
        /// which offers a tab strip and enlarges the button under the mouse.
        /// </summary>
        public override void Refresh()
        {
            strip.Items.Clear();
            if (Tabs.Count > 0)
                foreach (BubbleButton b in Tabs[0].Buttons)
                {
                    BubbleButton btn = b;
                    btn.Bar = this; btn.View = new ToolStripButton();
                    btn.View.Click += delegate { btn.OnClick(); };
                    btn.Sync(); strip.Items.Add(btn.View);
                }
            base.Refresh();
        }
    }
}
