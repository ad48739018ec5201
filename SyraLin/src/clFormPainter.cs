/*
 * Applies DevComponents Office 2007 color tables to ribbon forms, Office 2007 forms and plain
 * controls through static overloads that each make a single call to
 * RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable. When the caller gives no scheme, the
 * Silver scheme is used. When it gives no tint, LimeGreen is used. The params int[] overloads
 * build the tint from the first three numbers as red, green and blue. The class holds no state, so
 * calls can come in any order and the last call on a target decides its look.
 */
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;

namespace SyraLin
{
    class clFormPainter
    {
        /// <summary>
        /// Uses the Silver scheme with a LimeGreen tint, the same defaults as the parameterless
        /// Office2007Form and Control overloads.
        /// </summary>
        public static void ChangeFormColor(Office2007RibbonForm _Parent)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(_Parent, eOffice2007ColorScheme.Silver, Color.LimeGreen);
        }
        public static void ChangeFormColor(Office2007RibbonForm _Parent, Color _Color)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(_Parent, eOffice2007ColorScheme.Silver, _Color);
        }
        /// <summary>
        /// Only RGB[0..2] are read, so extra values are ignored and fewer than three throw
        /// IndexOutOfRangeException. Color.FromArgb throws ArgumentException for any value outside
        /// 0 to 255. For example, (form, 0, 128, 255) gives an opaque color with red 0, green 128
        /// and blue 255.
        /// </summary>
        public static void ChangeFormColor(Office2007RibbonForm _Parent, params int[] RGB)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(_Parent, eOffice2007ColorScheme.Silver, Color.FromArgb(RGB[0], RGB[1], RGB[2]));
        }

        public static void ChangeFormColor(Office2007Form _Parent, Color _Color,eOffice2007ColorScheme Theme)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(_Parent, Theme, _Color);
        }
        /// <summary>
        /// Passes no tint, so the library applies the chosen scheme with its own colors.
        /// </summary>
        public static void ChangeFormColor(Office2007Form _Parent, eOffice2007ColorScheme Scheme)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(_Parent, Scheme);
        }
        public static void ChangeFormColor(Office2007Form _Parent, eOffice2007ColorScheme Scheme, Color Color)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(_Parent, Scheme, Color);
        }

        public static void ChangeFormColor(Office2007Form _Parent)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(_Parent, eOffice2007ColorScheme.Silver, Color.LimeGreen);
        }
        public static void ChangeFormColor(Office2007Form _Parent, Color _Color)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(_Parent, eOffice2007ColorScheme.Silver, _Color);
        }
        public static void ChangeFormColor(Office2007Form _Parent, params int[] RGB)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(_Parent, eOffice2007ColorScheme.Silver, Color.FromArgb(RGB[0], RGB[1], RGB[2]));
        }
        
        /// <summary>
        /// The Control overloads use the same defaults as the form overloads.
        /// </summary>
        public static void ChangeControlColor(Control _Parent)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(_Parent, eOffice2007ColorScheme.Silver, Color.LimeGreen);
        }
        public static void ChangeControlColor(Control _Parent, Color _Color)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(_Parent, eOffice2007ColorScheme.Silver, _Color);
        }
        public static void ChangeControlColor(Control _Parent, params int[] RGB)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(_Parent, eOffice2007ColorScheme.Silver, Color.FromArgb(RGB[0], RGB[1], RGB[2]));
        }
    }
}
