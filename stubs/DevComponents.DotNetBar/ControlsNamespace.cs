// Stand-in for DevComponents DotNetBar in SyraLin's build: namespace DevComponents.DotNetBar.Controls.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;

namespace DevComponents.DotNetBar.Controls
{
    public class ProgressBarX : ProgressBar
    {
        public bool TextVisible { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eProgressItemType ProgressType
        {
            get { return Style == ProgressBarStyle.Marquee ? eProgressItemType.Marquee : eProgressItemType.Standard; }
            set { Style = value == eProgressItemType.Marquee ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks; }
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (TextVisible) TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class CheckBoxXChangeEventArgs : EventArgs { }
    public delegate void CheckBoxXChangeEventHandler(object sender, CheckBoxXChangeEventArgs e);

    public class CheckBoxX : CheckBox
    {
        public bool FocusCuesEnabled { get; set; }
        public event CheckBoxXChangeEventHandler CheckedChangedEx;
        /// <summary>Raised before the box toggles: SyraLin's Click handlers read the state the click leaves.</summary>
        public new event EventHandler Click;
        protected override void OnClick(EventArgs e)
        {
            if (Click != null) Click(this, e);
            base.OnClick(e);
        }
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (CheckedChangedEx != null) CheckedChangedEx(this, new CheckBoxXChangeEventArgs());
        }
    }

    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
        /// <summary>
        /// The watermark is stored but never drawn, unlike DotNetBar's TextBoxX, which shows it
        /// while the box is empty.
        /// </summary>
        public string WatermarkText { get; set; }
    }

    /// <summary>Combo box that draws ComboItem entries with their image from Images.</summary>
    public class ComboBoxEx : ComboBox
    {
        public ImageList Images { get; set; }
        /// <summary>
        /// WatermarkText and WatermarkFont are stored only; DotNetBar's ComboBoxEx shows the
        /// watermark while the box is empty.
        /// </summary>
        public string WatermarkText { get; set; }
        public Font WatermarkFont { get; set; }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                object o = Items[e.Index];
                ComboItem ci = o as ComboItem;
                int x = e.Bounds.X;
                if (ci != null && Images != null && ci.ImageIndex >= 0 && ci.ImageIndex < Images.Images.Count)
                {
                    e.Graphics.DrawImage(Images.Images[ci.ImageIndex], x, e.Bounds.Y);
                    x += Images.ImageSize.Width + 2;
                }
                TextRenderer.DrawText(e.Graphics, GetItemText(o), e.Font, new Point(x, e.Bounds.Y), e.ForeColor);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class DataGridViewX : DataGridView
    {
        public bool PaintEnhancedSelection { get; set; }
        public bool SelectAllSignVisible { get; set; }
    }

    public class GroupPanel : GroupBox
    {
        public ElementStyle Style { get; } = new ElementStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool DrawTitleBox { get; set; }
    }

    public class ListViewEx : ListView
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }
}

namespace DevComponents.Editors
{
    public class ComboItem
    {
        public ComboItem() { ImageIndex = -1; }
        public string Text { get; set; }
        public int ImageIndex { get; set; }
        public object Tag { get; set; }
        public override string ToString() { return Text; }
    }
}
