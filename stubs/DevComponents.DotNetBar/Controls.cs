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

    /// <summary>Label that shows DotNetBar text markup (&lt;b&gt;, &lt;br/&gt;, &lt;a href&gt;); links raise MarkupLinkClick.</summary>
    public class LabelX : LinkLabel
    {
        StringAlignment h = StringAlignment.Near, v = StringAlignment.Center;
        string markup;
        readonly List<string> hrefs = new List<string>();
        public LabelX() { Links.Clear(); }
        public bool WordWrap { get; set; }
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public StringAlignment TextAlignment { get { return h; } set { h = value; Align(); } }
        public StringAlignment TextLineAlignment { get { return v; } set { v = value; Align(); } }
        public event MarkupLinkClickEventHandler MarkupLinkClick;
        void Align() { TextAlign = (ContentAlignment)((1 << (int)h) << (4 * (int)v)); }

        public override string Text
        {
            get { return markup ?? base.Text; }
            set
            {
                markup = value;
                List<Link> links = new List<Link>();
                base.Text = Markup.Apply(value, links);
                Links.Clear(); hrefs.Clear();
                foreach (Link l in links) { Links.Add(l.Start, l.Length, l.LinkData); hrefs.Add((string)l.Description); }
            }
        }
        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            int i = Links.IndexOf(e.Link);
            if (MarkupLinkClick != null && i >= 0) MarkupLinkClick(this, new MarkupLinkClickEventArgs(e.Link.LinkData as string, hrefs[i]));
        }
    }

    /// <summary>Turns markup into plain text plus links (LinkData = text, Description = href).</summary>
    internal static class Markup
    {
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
    public class ExplorerBar : ItemHost
    {
        public ExplorerBar() { Strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow; }
        public SubItemsCollection Groups { get { return Items; } }
        public ElementStyle BackStyle { get; } = new ElementStyle();
        public ImageList GroupImages { get; set; }
        public ImageList Images { get; set; }
        public eExplorerBarStockStyle StockStyle { get; set; }
        public bool ThemeAware { get; set; }
    }

    public class PanelEx : Panel
    {
        public ItemStyle Style { get; } = new ItemStyle();
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color CanvasColor { get; set; }
    }

    public class DockSite : Panel { }
    public class PanelDockContainer : Panel { }
    public class DotNetBarManager : Component { }
    public class NavigationPane : Panel { }
    public class NavigationPanePanel : Panel { }

    /// <summary>A button of a BubbleBar tab.</summary>
    public class BubbleButton : Component
    {
        internal BubbleBar Bar; internal ToolStripButton View;
        Image image; int imageIndex = -1;
        public string Name { get; set; }
        public object Tag { get; set; }
        public Image Image { get { return image; } set { image = value; Sync(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Sync(); } }
        public event ClickEventHandler Click;
        internal void OnClick() { if (Click != null) Click(this, new ClickEventArgs()); }
        internal void Sync()
        {
            if (View == null) return;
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
