// Stand-in for DevComponents DotNetBar in SyraLin's build: forms, message box and colour schemes.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// This is a plain Form here, and EnableGlass and FlattenMDIBorder only hold their values.
    /// DotNetBar's Office2007Form draws its own Office 2007 styled frame.
    /// </summary>
    public class Office2007Form : Form
    {
        public bool EnableGlass { get; set; }
        public bool FlattenMDIBorder { get; set; }
    }

    public class Office2007RibbonForm : Form
    {
        public bool EnableGlass { get; set; }
    }

    public static class RibbonPredefinedColorSchemes
    {
        public static eOffice2007ColorScheme ColorScheme { get; private set; }
        public static Color BaseColor { get; private set; }

        public static void ChangeOffice2007ColorTable(Control control, eOffice2007ColorScheme scheme) { ChangeOffice2007ColorTable(control, scheme, Color.Empty); }

        // Records the scheme and tint and repaints the control.
        public static void ChangeOffice2007ColorTable(Control control, eOffice2007ColorScheme scheme, Color baseColor)
        {
            ColorScheme = scheme;
            BaseColor = baseColor;
            if (control != null) control.Invalidate(true);
        }
    }

    /// <summary>
    /// Each Show forwards to the standard MessageBox, so EnableGlass changes nothing here.
    /// DotNetBar's MessageBoxEx shows its own styled dialog.
    /// </summary>
    public static class MessageBoxEx
    {
        public static bool EnableGlass { get; set; }
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton def) { return MessageBox.Show(text, caption, buttons, icon, def); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton def) { return MessageBox.Show(owner, text, caption, buttons, icon, def); }
    }

}

namespace DevComponents.DotNetBar.Rendering
{
    public enum eOffice2007ColorScheme { Blue, Black, Silver }
}
