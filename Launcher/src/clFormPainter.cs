/*
 * Applies a DotNetBar Office 2007 color table to a ribbon form, an Office 2007 form or any
 * control, always using the Black base scheme tinted with one color. Each target type gets three
 * overloads: no color (lime green), an explicit Color, or integer components. The methods are
 * static and keep no state, so they can be called in any order.
 */
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Launcher
{
    class clFormPainter
    {
        /// <summary>
        /// Calling ChangeFormColor(form) with no extra arguments binds here rather than to the
        /// params overload, because C# prefers a normal-form match over an empty params expansion,
        /// so the tint is lime green.
        /// </summary>
        public static void ChangeFormColor(DevComponents.DotNetBar.Office2007RibbonForm _Parent)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(_Parent, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black, Color.LimeGreen);
        }

        public static void ChangeFormColor(DevComponents.DotNetBar.Office2007RibbonForm _Parent, Color _Color)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(_Parent, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black, _Color);
        }

        /// <summary>
        /// Only RGB[0], RGB[1] and RGB[2] are read as red, green and blue. Fewer than three values
        /// throws IndexOutOfRangeException, extra values are ignored, and any value outside 0–255
        /// makes Color.FromArgb throw. For example, (form, 0, 128, 255) tints with a medium blue.
        /// </summary>
        public static void ChangeFormColor(DevComponents.DotNetBar.Office2007RibbonForm _Parent, params int[] RGB)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(_Parent, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black, Color.FromArgb(RGB[0], RGB[1], RGB[2]));
        }

        public static void ChangeFormColor(DevComponents.DotNetBar.Office2007Form _Parent)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(_Parent, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black, Color.LimeGreen);
        }

        public static void ChangeFormColor(DevComponents.DotNetBar.Office2007Form _Parent, Color _Color)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(_Parent, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black, _Color);
        }

        public static void ChangeFormColor(DevComponents.DotNetBar.Office2007Form _Parent, params int[] RGB)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(_Parent, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black, Color.FromArgb(RGB[0], RGB[1], RGB[2]));
        }

        /// <summary>
        /// These Control overloads give the same recoloring for controls that are neither of the
        /// two form types above.
        /// </summary>
        public static void ChangeControlColor(Control _Parent)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(_Parent, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black, Color.LimeGreen);
        }

        public static void ChangeControlColor(Control _Parent, Color _Color)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(_Parent, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black, _Color);
        }

        public static void ChangeControlColor(Control _Parent, params int[] RGB)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(_Parent, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black, Color.FromArgb(RGB[0], RGB[1], RGB[2]));
        }

    }
}
