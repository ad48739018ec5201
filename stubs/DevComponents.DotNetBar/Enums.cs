// Stand-in for DevComponents DotNetBar in SyraLin's build: enumerations, style holders, event args and delegates.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public enum eButtonColor { Mac, BlueWithBackground, OrangeWithBackground }
    public enum eBarType { MenuBar, StatusBar }
    /// <summary>
    /// DotNetBar has further styles after Office2007, such as Office2010 and StyleManaged. They are
    /// not defined here, so designer code that names them does not compile against this stub.
    /// </summary>
    public enum eDotNetBarStyle { Office2000, OfficeXP, Office2003, VS2005, Office2007 }
    [Flags] public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8 }
    public enum eBorderType { None, SingleLine, DashLine, Etched }
    public enum eButtonStyle { Default, ImageAndText, TextOnlyAlways }
    public enum eButtonTextAlignment { Center, Left }
    public enum eColorSchemePart { None, BarBackground, PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eCornerType { Inherit, Square, Rounded }
    public enum eExplorerBarStockStyle { Custom, BlueSpecial, Card, Office2003, Office2007, Office2007TaskItems, OliveGreen, SideNavigation, Silver, SimpleWithBackgroundImage, SystemColors, TaskItem, VSNET2003_Outlook, WindowsMediaPlayer }
    public enum eHorizontalItemsAlignment { Left, Right }
    public enum eHotTrackingStyle { None, Color, Image, Underline }
    public enum eItemAlignment { Near, Far }
    /// <summary>
    /// DotNetBar's eMenuVisibility also has VisibleIfRecentlyUsed, but only VisibleAlways is
    /// defined here.
    /// </summary>
    public enum eMenuVisibility { VisibleAlways }
    public enum eOrientation { Horizontal, Vertical }
    public enum eProgressItemType { Standard, Marquee }
    public enum eStyleBackgroundImage { Stretch, Tile, TopLeft, TopRight, BottomRight }
    public enum eStyleBorderType { None, Solid, Etched }
    public enum eStyleTextAlignment { Near, Center }
    public enum eTabLayoutType { FixedWithNavigationBox, MultiLineNoNavigationBox }
    public enum eTabStripStyle { Office2007Document, VS2005Dock, VS2008Document }
    public enum eTooltipColor { System, Lemon, Silver }
    public enum eWizardButtonState { Auto, True, False }
    public enum eWizardFormAcceptButton { FinishAndNext }

    /// <summary>Style of a DotNetBar element; it only holds the values the designer sets.</summary>
    public class ElementStyle
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Image BackgroundImage { get; set; }
        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderTopColor { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public string Class { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eCornerType CornerTypeTopLeft { get; set; }
        public eCornerType CornerTypeTopRight { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public Color TextColor { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
    }

    /// <summary>A colour that may come from a colour-scheme part.</summary>
    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Style of panels (PanelEx, TabControlPanel); it only holds values.</summary>
    public class ItemStyle
    {
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public StringAlignment Alignment { get; set; }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public eCornerType CornerType { get; set; }
        public int GradientAngle { get; set; }
    }

    public class ClickEventArgs : EventArgs { }
    public delegate void ClickEventHandler(object sender, ClickEventArgs e);

    public class MarkupLinkClickEventArgs : EventArgs
    {
        public MarkupLinkClickEventArgs(string text, string href) { LinkText = text; HRef = href; }
        public string LinkText { get; private set; }
        public string HRef { get; private set; }
    }
    public delegate void MarkupLinkClickEventHandler(object sender, MarkupLinkClickEventArgs e);

    public class WizardPageChangeEventArgs : EventArgs
    {
        public WizardPageChangeEventArgs(WizardPage oldPage, WizardPage newPage) { OldPage = oldPage; NewPage = newPage; }
        public WizardPage OldPage { get; private set; }
        public WizardPage NewPage { get; private set; }
    }
    public class WizardCancelPageChangeEventArgs : WizardPageChangeEventArgs
    {
        public WizardCancelPageChangeEventArgs(WizardPage oldPage, WizardPage newPage) : base(oldPage, newPage) { }
        public bool Cancel { get; set; }
    }
    public delegate void WizardPageChangeEventHandler(object sender, WizardPageChangeEventArgs e);
    public delegate void WizardCancelPageChangeEventHandler(object sender, WizardCancelPageChangeEventArgs e);
}
