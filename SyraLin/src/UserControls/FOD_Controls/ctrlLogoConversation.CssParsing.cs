/*
 * Pulls single style values out of a stylesheet string for the conversation control, and picks the
 * branding text and icon from a settings value. ParseCSS_Style cuts the stylesheet at each closing
 * brace, finds the first rule that holds the marker for the requested CSSStyleType, and trims the
 * chosen property down to its bare value. GetEquivalentFont turns a CSS font shorthand, such as
 * the value ParseCSS_Style returns for a font type, into a System.Drawing.Font. Both parsing
 * methods swallow exceptions raised while parsing and fall back to what they already hold.
 * HandlePrivateLabeling sets the short text, long text and icon fields from the affiliate ID
 * setting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using CSAPIOBJRef.APIObjects;
using SyraLin.UserControls.FOD_Controls;


namespace SyraLin.UserControls.FOD_Controls
{
    public partial class ctrlLogoConversation : UserControl
    {
        #region <<PARSE CSS STYLE>>

        /// <summary>
        /// Picks which rule and which property ParseCSS_Style extracts: the background types read
        /// the first rule holding that background property, and the color and font pairs read the
        /// rule whose text holds a given class or selector name.
        /// </summary>
        private enum CSSStyleType
        {
            bg_color,
            bg_repeat,
            bg_image,
            visitor_color,
            visitor_font,
            operator_color,
            operator_font,
            system_color,
            system_font,
            global_color,
            global_font
        }

        /// <summary>
        /// Returns the bare value of one property, or an empty string if no rule matches; a null
        /// page_style throws in Split, and that is caught, so the result is empty.
        /// </summary>
        private string ParseCSS_Style(CSSStyleType styleType, string page_style)
        {
            string returnStyle = "";


            try
            {
                /* TO PARSE THE CSS STYLE WHEN THE STYLE IS OBTAINED */
                string[] lines = page_style.Split('}');
                // Set once a rule matches, so the loop stops at the first matching rule and later
                // rules with the same marker are ignored.
                bool passed = false;
                foreach (string line in lines)
                {
                    switch (styleType)
                    {
                        case CSSStyleType.bg_color:
                            if (line.IndexOf("background-color:") > -1)
                            {
                                returnStyle = line;
                                // Cutting the line at the image declaration first keeps a trailing
                                // url(...) out of the color value; the offsets below come from the
                                // unmodified line, which still matches returnStyle up to the cut.
                                if (line.IndexOf("background-image: url(") > -1)
                                { returnStyle = returnStyle.Remove(line.IndexOf("background-image: url(")).Replace("background-image: url(", ""); }
                                // Example: "body { background-color: #FFFFFF; background-image:
                                // url(bg.png); " is cut to "body { background-color: #FFFFFF; ",
                                // then to " #FFFFFF; ", then to " #FFFFFF" at the semicolon, and
                                // trims to "#FFFFFF".
                                returnStyle = returnStyle.Remove(0, line.IndexOf("background-color:")).Replace("background-color:", "");
                                if (returnStyle.IndexOf(";") > -1)
                                { returnStyle = returnStyle.Remove(returnStyle.IndexOf(";")).Replace(";", ""); }
                                returnStyle = returnStyle.Trim(' ');
                                // Line breaks and tabs are removed only after the space trim, so
                                // they are dropped wherever they sit in the value.
                                returnStyle = returnStyle.Replace("\r\n", "");
                                returnStyle = returnStyle.Replace("\t", "");
                                passed = true;
                            }
                            break;
                        case CSSStyleType.bg_image:
                            // The rule is matched on "background-image:" but the cut needs the
                            // exact text "background-image: url(" with one space; the result is
                            // the text up to the first ')', e.g. "url(images/bg.gif);" gives
                            // "images/bg.gif", with any quotes kept.
                            if (line.IndexOf("background-image:") > -1)
                            {
                                returnStyle = line;
                                returnStyle = returnStyle.Remove(0, line.IndexOf("background-image: url(")).Replace("background-image: url(", "");
                                returnStyle = returnStyle.Remove(returnStyle.IndexOf(")")).Replace(")", "");
                                returnStyle = returnStyle.Trim(' ');
                                passed = true;
                            }
                            break;
                        case CSSStyleType.bg_repeat:
                            if (line.IndexOf("background-repeat:") > -1)
                            {
                                returnStyle = line;
                                // Example: "background-repeat: no-repeat;" gives "no-repeat"; the
                                // value ends at the first semicolon after the property.
                                returnStyle = returnStyle.Remove(0, line.IndexOf("background-repeat:")).Replace("background-repeat:", "");
                                returnStyle = returnStyle.Remove(returnStyle.IndexOf(";")).Replace(";", "");
                                returnStyle = returnStyle.Trim(' ');
                                passed = true;
                            }
                            break;
                        case CSSStyleType.visitor_color:
                            // The class name may appear anywhere in the chunk, so it matches
                            // whether it is part of a selector or of some other text before the
                            // brace.
                            if (line.IndexOf("conversation_VisitorText") > -1)
                            {
                                returnStyle = line;
                                // IndexOf finds the first "color:" in the chunk, including one
                                // inside a longer property name such as "background-color:", and
                                // Replace then removes every "color:" in the rest.
                                returnStyle = returnStyle.Remove(0, line.IndexOf("color:")).Replace("color:", "");
                                returnStyle = returnStyle.Remove(returnStyle.IndexOf(";")).Replace(";", "");
                                returnStyle = returnStyle.Trim(' ');
                                passed = true;
                            }
                            break;
                        case CSSStyleType.visitor_font:
                            if (line.IndexOf("conversation_VisitorText") > -1)
                            {
                                returnStyle = line;
                                // "font-size:" does not contain "font:", so only the shorthand is
                                // found; "font: bold 12px Verdana;" gives "bold 12px Verdana".
                                returnStyle = returnStyle.Remove(0, line.IndexOf("font:")).Replace("font:", "");
                                returnStyle = returnStyle.Remove(returnStyle.IndexOf(";")).Replace(";", "");
                                returnStyle = returnStyle.Trim(' ');
                                passed = true;
                            }
                            break;
                        case CSSStyleType.operator_color:
                            if (line.IndexOf("conversation_OperatorText") > -1)
                            {
                                returnStyle = line;
                                returnStyle = returnStyle.Remove(0, line.IndexOf("color:")).Replace("color:", "");
                                returnStyle = returnStyle.Remove(returnStyle.IndexOf(";")).Replace(";", "");
                                returnStyle = returnStyle.Trim(' ');
                                passed = true;
                            }
                            break;
                        case CSSStyleType.operator_font:
                            if (line.IndexOf("conversation_OperatorText") > -1)
                            {
                                returnStyle = line;
                                returnStyle = returnStyle.Remove(0, line.IndexOf("font:")).Replace("font:", "");
                                returnStyle = returnStyle.Remove(returnStyle.IndexOf(";")).Replace(";", "");
                                returnStyle = returnStyle.Trim(' ');
                                passed = true;
                            }
                            break;
                        case CSSStyleType.global_color:
                            // The global values come from the rule whose text holds "basefont",
                            // read the same way as the class rules.
                            if (line.IndexOf("basefont") > -1)
                            {
                                returnStyle = line;
                                returnStyle = returnStyle.Remove(0, line.IndexOf("color:")).Replace("color:", "");
                                returnStyle = returnStyle.Remove(returnStyle.IndexOf(";")).Replace(";", "");
                                returnStyle = returnStyle.Trim(' ');
                                passed = true;
                            }
                            break;
                        case CSSStyleType.global_font:
                            if (line.IndexOf("basefont") > -1)
                            {
                                returnStyle = line;
                                returnStyle = returnStyle.Remove(0, line.IndexOf("font:")).Replace("font:", "");
                                returnStyle = returnStyle.Remove(returnStyle.IndexOf(";")).Replace(";", "");
                                returnStyle = returnStyle.Trim(' ');
                                passed = true;
                            }
                            break;
                        case CSSStyleType.system_color:
                            if (line.IndexOf("conversation_SystemText") > -1)
                            {
                                returnStyle = line;
                                returnStyle = returnStyle.Remove(0, line.IndexOf("color:")).Replace("color:", "");
                                returnStyle = returnStyle.Remove(returnStyle.IndexOf(";")).Replace(";", "");
                                returnStyle = returnStyle.Trim(' ');
                                passed = true;
                            }
                            break;
                        case CSSStyleType.system_font:
                            if (line.IndexOf("conversation_SystemText") > -1)
                            {
                                returnStyle = line;
                                returnStyle = returnStyle.Remove(0, line.IndexOf("font:")).Replace("font:", "");
                                returnStyle = returnStyle.Remove(returnStyle.IndexOf(";")).Replace(";", "");
                                returnStyle = returnStyle.Trim(' ');
                                passed = true;
                            }
                            break;
                    }

                    // Leaves the loop after the first rule that matched; rules are only split on
                    // '}', so text after the last brace is checked like any other chunk.
                    if (passed == true) { break; }
                }

            }
            catch { }


            // On an exception, whatever returnStyle held at that moment is returned: empty before
            // a match, or a partly cut line if a later step failed.
            return returnStyle;
        }

        /// <summary>
        /// Builds a font from a CSS shorthand: bold if "bold" appears anywhere, size from the first
        /// "px" token, and family from the text after the first "px"; e.g. "bold 12px Verdana"
        /// gives Verdana, 12, bold.
        /// </summary>
        private System.Drawing.Font GetEquivalentFont(string FontStyles)
        {
            // Defaults used when the shorthand has no usable size or family: 12 and "Arial", not
            // bold.
            float fSize = 12;
            string FontFamily = "Arial";
            bool IsBold = false;

            System.Drawing.Font returnFont;

            try
            {
                // The bold test ignores case and checks the whole string, so "Bold" or "bolder"
                // also set it.
                if (FontStyles.ToLower().IndexOf("bold") > -1) { IsBold = true; }
                foreach (string style in FontStyles.Split(' '))
                {
                    // The token must be a whole number once "px" is removed; "12px" gives 12,
                    // while "10.5px" throws, and the catch leaves size 12 and the family at its
                    // default.
                    if (style.IndexOf("px") > -1)
                    { fSize = Convert.ToInt32(style.Replace("px", "")); break; }
                }

                // Everything before the first "px" is dropped, so "bold 12px Verdana;" leaves "
                // Verdana" before the trim; without "px" the Remove throws and the family stays
                // "Arial".
                FontFamily = FontStyles.Remove(0, FontStyles.IndexOf("px")).Replace("px", "").Replace(";", "");
                FontFamily = FontFamily.Trim(' ');
            }
            catch { }

            // The font is built outside the try, so it uses whatever values parsing reached before
            // any failure.
            if (IsBold)
            { returnFont = new System.Drawing.Font(FontFamily, fSize, FontStyle.Bold); }
            else
            { returnFont = new System.Drawing.Font(FontFamily, fSize); }

            return returnFont;
        }


        #endregion

        #region <<TRANSFER OF CHAT AND CALLBACK>>

        /// <summary>
        /// Both delegate types share one signature, a single oWindowDesign argument and no return
        /// value, so a method of that shape fits either.
        /// </summary>
        private delegate void dgCS_AGSXMPP_Client_UpdateConversationWindowTemplate(oWindowDesign _WindowDesign);
        private delegate void dgCS_AGSXMPP_Client_AddConversationWindowTemplate(oWindowDesign _WindowDesign);

        #endregion

        /// <summary>
        /// Sets _ShortCompanyText, _LongCompanyText and _CompanyIcon together from
        /// Settings.PrivateAffilaiteID, so the three always come from the same case.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            // Matching is exact and case sensitive; a null or unknown ID falls to the default
            // branch rather than throwing.
            switch (Settings.PrivateAffilaiteID)
            {

                case "CLICKFORACALLCHAT":
                    _ShortCompanyText = "Ringback Desk";
                    _LongCompanyText = "Ringback Desk";
                    _CompanyIcon = SyraLin.Properties.Resources.garvevel;
                    break;
                case "CS-BBBF74":
                    _ShortCompanyText = "Linguara Talk";
                    _LongCompanyText = "Linguara Services, Ltd.";
                    _CompanyIcon = SyraLin.Properties.Resources.eldeliaLogo;
                    break;
                case "CS-CRFL":
                    _ShortCompanyText = "Shopwise Talk ";
                    _LongCompanyText = "Shopwise Cart";
                    _CompanyIcon = SyraLin.Properties.Resources.cre;
                    break;
                case "CS-EB26C0":
                    _ShortCompanyText = "Tongueline Talk";
                    _LongCompanyText = "Tongueline";
                    _CompanyIcon = SyraLin.Properties.Resources._talleRa;
                    break;
                case "SELSANOR":
                    _ShortCompanyText = "SelsaNor";
                    _LongCompanyText = "SelsaNor Technologies, Inc.";
                    _CompanyIcon = SyraLin.Properties.Resources.selsanor;
                    break;
                case "CS-DD81D6":
                    _ShortCompanyText = "SolvaBex Messenger";
                    _LongCompanyText = "Webhost Partners";
                    _CompanyIcon = SyraLin.Properties.Resources.solvabexIconV2;
                    break;
                // Any ID not listed above gets the product's own names and icon.
                default:
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    _CompanyIcon = SyraLin.Properties.Resources.ico_syralin;
                    break;

            }
        }
    }
}
