/*
 * Lets the user view and edit chat window templates. ShowEditableTemplate copies a stored
 * template's texts, flags, colours and fonts into the edit controls, reading the colours and fonts
 * out of the template's stylesheet. It then starts an asynchronous image download whose result
 * _WClient_OpenReadCompleted places in a picture box. The two validators scan the text boxes on
 * the create and edit tab controls and ask the user whether to continue when one is empty.
 * GetStyleSheet and GetEditedStyleSheet build the same CSS layout from the create-side and
 * edit-side controls, with ToHtml turning each picked colour into a #RRGGBB value.
 */
using System;
using System.Net;
using System.Drawing;
using System.Windows.Forms;
using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;
using System.Reflection;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Web;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web.Services;
using System.Net.Sockets;
using System.Web.Services.Protocols;
using System.Data.SqlClient;

namespace SyraLin.UserControls.FOD_Controls
{
    public partial class ctrlLogoConversation : UserControl
    {
        #region TemplateDisplay

             
        /// <summary>
        /// Fills the edit tab from one template record: texts go straight into text boxes, integer
        /// flags become check states, and colours, fonts and background settings are parsed out of
        /// the stored StyleSheet string before being applied. Nothing here catches exceptions, so a
        /// parse or colour conversion failure propagates to the caller and leaves the controls
        /// partly filled.
        /// </summary>
        private void ShowEditableTemplate(oWindowDesign _Item)
        {
            
            // A null item or a WebsiteID of zero or less leaves every edit control as it was,
            // including whatever a previous template put there, and starts no download.
            if (_Item != null && _Item.WebsiteID > 0)
            {
                txtEditCallbackBarText.Text = _Item.CallbackBar;
                txtEditCallbackByDepartment.Text = _Item.CallbackByDepartment;
                txtEditCallbackByOperator.Text = _Item.CallbackByOperator;
                txtEditCallbackDepartment.Text = _Item.CallbackDepartment;
                txtEditCallbackEmail.Text = _Item.CallbackEmail;
                txtEditCallbackInternational.Text = _Item.CallbackInternational;
                txtEditCallbackName.Text = _Item.CallbackName;
                txtEditCallbackOperator.Text = _Item.CallbackOperator;
                txtEditCallbackPhone.Text = _Item.CallbackNumber;
                txtEditCallbackQuestion.Text = _Item.CallbackQuestion;
                txtEditCallbackSendCallback.Text = _Item.CallbackSendCall;
                txtEditCallbackText.Text = _Item.WindowCallback;
                txtEditCallbackUS.Text = _Item.CallbackUSA;
                txtEditChatBarText.Text = _Item.ChatBar;
                txtEditChatByDepartment.Text = _Item.ChatByDepartment;
                txtEditChatByOperator.Text = _Item.ChatByOperator;
                txtEditChatEmail.Text = _Item.ChatEmail;
                txtEditChatName.Text = _Item.ChatName;
                txtEditChatQuestion.Text = _Item.ChatQuestion;
                txtEditChatStartChat.Text = _Item.ChatStartChat;
                // This path is fixed and does not come from the template, so every template shows
                // the same value here.
                txtEditedPoweredByImage.Text = @"\AppImages\poweredBy.jpg";
                txtEditOperatorsOffline.Text = _Item.WindowOffline;
                txtEditOperatorsOnline.Text = _Item.WindowOnline;
                txtEditSkypeBarText.Text = _Item.SkypeBar;
                txtEditSkypeByDepartment.Text = _Item.SkypeByDepartment;
                txtEditSkypeByOperator.Text = _Item.SkypeByOperator;
                txtEditSkypeDepartment.Text = _Item.SkypeDepartment;
                txtEditSkypeHandle.Text = _Item.SkypeHandle;
                txtEditSkypeName.Text = _Item.SkypeName;
                txtEditSkypeOperator.Text = _Item.SkypeOperator;
                txtEditSkypeQuestion.Text = _Item.SkypeQuestion;
                txtEditSkypeStartChat.Text = _Item.SkypeSendCall;
                txtEditSkypeText.Text = _Item.WindowSkype;
                txtEditTranscriptText.Text = _Item.ChatCollectionOptional;
                txtEditSearchText.Text = _Item.SearchText;
                txtEditHelpText.Text = _Item.HelpText;


                // Only the exact value 1 checks the box; 0, 2 or any other number leaves it
                // unchecked. The same rule applies to the operator and phone callback flags below.
                if (_Item.DisableDepartment == 1)
                {
                    chkEditShowDepartment.Checked = true;
                }
                else
                {
                    chkEditShowDepartment.Checked = false;
                }

                if (_Item.DisableOperator == 1)
                {
                    chkEditShowOperator.Checked = true;
                }
                else
                {
                    chkEditShowOperator.Checked = false;
                }

                if (_Item.DisablePhoneCallback == 1)
                {
                    chkEditDisablePhoneCallback.Checked = true;
                }
                else
                {
                    chkEditDisablePhoneCallback.Checked = false;
                }

                // These three flags go through Convert.ToBoolean, so whatever type the properties
                // hold follows that method's conversion rules rather than the equals-1 test used
                // for the flags above.
                chkEditNameReq.Checked = Convert.ToBoolean(_Item.IsNameRequired);
                chkEditEmailReq.Checked = Convert.ToBoolean(_Item.IsEmailRequired);
                chkEditQuestionReq.Checked = Convert.ToBoolean(_Item.IsQuestionRequired);

                // ParseCSS_Style pulls one named value out of the stored stylesheet text. The
                // background image is shown as returned, with no check that it is a valid URL.
                txtEditBackgroundURL.Text = ParseCSS_Style(CSSStyleType.bg_image, _Item.StyleSheet);
                // ColorTranslator.FromHtml converts the parsed CSS colour into a Color for the
                // swatch. A value it cannot read throws here, and that exception is not caught in
                // this method.
                picEdit_BGColor.BackColor = ColorTranslator.FromHtml(ParseCSS_Style(CSSStyleType.bg_color, _Item.StyleSheet));
                
                // Maps the CSS repeat keyword to a combo index, so the combo's items must stay in
                // the order repeat, repeat-x, repeat-y, no-repeat. GetEditedStyleSheet later
                // writes the combo's Text back into the CSS, so the item texts must also match
                // these keywords.
                switch (ParseCSS_Style(CSSStyleType.bg_repeat, _Item.StyleSheet))
                {
                    case "repeat":
                        cmbEditSyleBackgroundRepeat.SelectedIndex = 0;
                        break;
                    case "repeat-x":
                        cmbEditSyleBackgroundRepeat.SelectedIndex = 1;
                        break;
                    case "repeat-y":
                        cmbEditSyleBackgroundRepeat.SelectedIndex = 2;
                        break;
                    case "no-repeat":
                        cmbEditSyleBackgroundRepeat.SelectedIndex = 3;
                        break;
                    // An absent or unrecognised repeat value falls back to index 0, the same as
                    // "repeat". For example, "repeat-X" in another case does not match and also
                    // selects 0.
                    default:
                        cmbEditSyleBackgroundRepeat.SelectedIndex = 0;
                        break;
                }

                // The three message colours and the global colour are read the same way as the
                // background colour and are subject to the same uncaught conversion errors.
                picEdit_GlobalColor.BackColor = ColorTranslator.FromHtml(ParseCSS_Style(CSSStyleType.global_color, _Item.StyleSheet));
                picEdit_OperatorColor.BackColor = ColorTranslator.FromHtml(ParseCSS_Style(CSSStyleType.operator_color, _Item.StyleSheet));
                picEdit_SystemColor.BackColor = ColorTranslator.FromHtml(ParseCSS_Style(CSSStyleType.system_color, _Item.StyleSheet));
                picEdit_VisitorColor.BackColor = ColorTranslator.FromHtml(ParseCSS_Style(CSSStyleType.visitor_color, _Item.StyleSheet));

                // GetEquivalentFont turns the parsed CSS font value into a Font for the sample
                // label. GetEditedStyleSheet later reads Bold, Size and FontFamily back from these
                // labels, so whatever font is set here is what gets saved.
                lblEditGlobalFont.Font = GetEquivalentFont(ParseCSS_Style(CSSStyleType.global_font, _Item.StyleSheet));
                lblEditOperatorFont.Font = GetEquivalentFont(ParseCSS_Style(CSSStyleType.operator_font, _Item.StyleSheet));
                lblEditSystemFont.Font = GetEquivalentFont(ParseCSS_Style(CSSStyleType.system_font, _Item.StyleSheet));
                lblEditVisitorFont.Font = GetEquivalentFont(ParseCSS_Style(CSSStyleType.visitor_font, _Item.StyleSheet));


                
                // A new WebClient is created on each call and is not kept in a field. The method
                // returns right away; the downloaded image arrives later in
                // _WClient_OpenReadCompleted, which sets the powered-by picture.
                WebClient _WClient = new WebClient();
                _WClient.OpenReadCompleted += new OpenReadCompletedEventHandler(_WClient_OpenReadCompleted);
                // The request identifies the image by the template's website ID and its own ID,
                // both joined into the query string as plain numbers.
                _WClient.OpenReadAsync(new System.Uri("https://images.example/AppImages/LogoImage.aspx?cs_user_id="
                    + _Item.WebsiteID + "&template_id=" + _Item.ID));
            }
        }
         
        #endregion

        #region Template Validation

        /// <summary>
        /// Checks the create-template tabs for empty text boxes before a template is created. It
        /// returns true when none are empty or when the user agrees to continue, and false when the
        /// user declines or when anything throws.
        /// </summary>
        private bool ValidateTextValues()
        {
            try
            {
                foreach (object _TabPanel in tabControlCreateTemplate.Controls)
                {

                    // GetType() equality accepts only panels of exactly this type; subclasses of
                    // TabControlPanel and any other child controls are skipped.
                    if (_TabPanel.GetType() == typeof(DevComponents.DotNetBar.TabControlPanel))
                    {
                        // Only the panel's direct children are examined, so a text box nested
                        // inside a group box or another container on the panel is never checked.
                        foreach (object _Autocomplete in ((DevComponents.DotNetBar.TabControlPanel)_TabPanel).Controls)
                        {
                            // TextLength counts whitespace, so a box holding only spaces counts as
                            // filled; only a truly empty box stops the scan.
                            if (_Autocomplete.GetType() == typeof(DevComponents.DotNetBar.Controls.TextBoxX) && ((DevComponents.DotNetBar.Controls.TextBoxX)_Autocomplete).TextLength <= 0)
                            {
                                // The prompt appears at most once: the first empty box found
                                // decides the result, whichever button the user picks.
                                if (DevComponents.DotNetBar.MessageBoxEx.Show("Some text values are missing would you like to create the template with the missing text?", "Missing Text Value", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
                                {

                                    // On No, the panel holding the empty box is brought to the
                                    // front before focusing, because a control on a hidden tab
                                    // panel cannot take focus.
                                    this.tabControlCreateTemplate.SelectedPanel = (DevComponents.DotNetBar.TabControlPanel)_TabPanel;

                                    ((DevComponents.DotNetBar.Controls.TextBoxX)_Autocomplete).Focus();

                                    return false;
                                }
                                else
                                {
                                    // On Yes, the method returns at once without looking at later
                                    // boxes, so further empty fields pass without another prompt.
                                    return true;

                                }
                            }

                        }
                    }
                }
                // Reached only when every scanned panel has no empty direct text box.
                return true;
            }
            catch
            {
                // Any exception during the scan is reported as a failed validation, without a
                // message to the user.
                return false;
            }
        }

        /// <summary>
        /// Performs the same scan as ValidateTextValues over the edit-template tabs, with the same
        /// one-prompt, direct-children-only, exact-type rules. The prompt text is shared and also
        /// speaks of creating a template.
        /// </summary>
        private bool ValidateEditedTextValues()
        {
            try
            {
                foreach (object _TabPanel in tabControlEditTemplates.Controls)
                {

                    if (_TabPanel.GetType() == typeof(DevComponents.DotNetBar.TabControlPanel))
                    {
                        foreach (object _Autocomplete in ((DevComponents.DotNetBar.TabControlPanel)_TabPanel).Controls)
                        {
                            if (_Autocomplete.GetType() == typeof(DevComponents.DotNetBar.Controls.TextBoxX) && ((DevComponents.DotNetBar.Controls.TextBoxX)_Autocomplete).TextLength <= 0)
                            {
                                if (DevComponents.DotNetBar.MessageBoxEx.Show("Some text values are missing would you like to create the template with the missing text?", "Missing Text Value", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
                                {

                                    this.tabControlEditTemplates.SelectedPanel = (DevComponents.DotNetBar.TabControlPanel)_TabPanel;

                                    ((DevComponents.DotNetBar.Controls.TextBoxX)_Autocomplete).Focus();

                                    return false;
                                }
                                else
                                {
                                    return true;
                                }
                            }

                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Style_FormatArea
        /// <summary>
        /// Builds the CSS for a new template from the create-tab controls. The body background, the
        /// base font and colour, and the system, operator and visitor message fonts and colours
        /// come from user choices; every other block is fixed text. The result is returned as a
        /// string and nothing is stored here.
        /// </summary>
        private string GetStyleSheet()
        {
            // The sheet starts with a line break, and every line ends with CRLF.
            string _txtStyle = "\r\n";
            _txtStyle += "BODY \r\n";
            _txtStyle += "{ \r\n";
            _txtStyle += "\tmargin: 0px; \r\n";
            _txtStyle += "\tbackground-color: " + ToHtml(picBodyBGColor.BackColor) + ";\r\n";
            if (txtAddBGImage.Text.ToLower().Replace("http://", "").Trim().Length > 0)
            {
                // The repeat value is taken from the combo's displayed text, so the combo items
                // must be valid CSS background-repeat keywords.
                _txtStyle += "\tbackground-image: url(" + txtAddBGImage.Text + ") !important; \r\n";
                _txtStyle += "\tbackground-repeat: " + cmbBodyBGImageRepeat.Text + "; \r\n";
            }
            _txtStyle += "} \r\n";
            _txtStyle += ".basefont \r\n";
            _txtStyle += "{ \r\n";            

            // Font.Size is written with a px suffix, whatever unit the font was created in. For
            // example, a bold 9-point Tahoma becomes "font: bold 9px Tahoma;". Only the bold flag
            // is carried over; italic and underline are dropped.
            if (lblSampleGlobalFont.Font.Bold)
            {
                _txtStyle += "\tfont: bold " + lblSampleGlobalFont.Font.Size.ToString() + "px " + lblSampleGlobalFont.Font.FontFamily.Name + "; \r\n";
            }
            else
            {
                _txtStyle += "\tfont: normal " + lblSampleGlobalFont.Font.Size.ToString() + "px " + lblSampleGlobalFont.Font.FontFamily.Name + "; \r\n";
            }
            _txtStyle +="\tcolor: " + ToHtml(picColor_Global_Font.BackColor) + "; \r\n";
            _txtStyle +="} \r\n";
            // The blocks from here down to the system text block are constant and are the same for
            // every template, as are the divRow blocks at the end.
            _txtStyle +="#headerImg \r\n";
            _txtStyle +="{ \r\n";
            _txtStyle +="\tmargin-left: 5px; \r\n";
            _txtStyle +="\twidth: 100%; \r\n";
            _txtStyle +="\ttext-align: left; \r\n";
            _txtStyle +="\tfont: normal 16px Arial, Helvetica, sans-serif; \r\n";           
            _txtStyle += "\tfont-weight: bold; \r\n";
            _txtStyle += "\tcolor: #000000; \r\n";  
            _txtStyle +="} \r\n";
            _txtStyle +="#chatOutFrame \r\n";
            _txtStyle +="{ \r\n";
            _txtStyle +="\twidth: 100%; \r\n";
            _txtStyle +="\tmargin-left: 5px; \r\n";
            _txtStyle +="\tmargin-top: 5px; \r\n";
            _txtStyle +="\tfont: normal 16px Arial, Helvetica, sans-serif; \r\n";
            _txtStyle += "\tfont-weight: bold; \r\n";
            _txtStyle += "\tcolor: #000000; \r\n";  
            _txtStyle +="} \r\n";
            _txtStyle +="#chatFrame \r\n";
            _txtStyle +="{ \r\n";
            _txtStyle +="\twidth: 100%; \r\n";
            _txtStyle +="\theight: 180px; \r\n";
            _txtStyle +="\tbackground-color: #FFFFFF; \r\n";
            _txtStyle +="\ttext-align:left; \r\n";
            _txtStyle +="\toverflow: auto; \r\n";
            _txtStyle +="\tfont: normal 12px Arial, Helvetica, sans-serif; \r\n";
            _txtStyle +="} \r\n";
            _txtStyle +=".topFrameBorder \r\n";
            _txtStyle +="{ \r\n";
            _txtStyle +="\tbackground-image: url(Images/top.gif) !important; \r\n";
            _txtStyle +="\tbackground-repeat: repeat-x; \r\n";
            _txtStyle +="} \r\n";
            _txtStyle +=".bottomFrameBorder \r\n";
            _txtStyle +="{ \r\n";
            _txtStyle +="\tbackground-image: url(Images/bottom.gif) !important; \r\n";
            _txtStyle +="\tbackground-repeat: repeat-x; \r\n";
            _txtStyle +="} \r\n";
            _txtStyle +=".leftFrameBorder \r\n";
            _txtStyle +="{ \r\n";
            _txtStyle +="\tbackground-image: url(Images/left.gif) !important; \r\n";
            _txtStyle +="\tbackground-repeat: repeat-y; \r\n";
            _txtStyle +="} \r\n";
            _txtStyle +=".rightFrameBorder \r\n";
            _txtStyle +="{ \r\n";
            _txtStyle +="\tbackground-image: url(Images/right.gif) !important; \r\n";
            _txtStyle +="\tbackground-repeat: repeat-y; \r\n";
            _txtStyle +="} \r\n";
            _txtStyle +="#chatOutReply \r\n";
            _txtStyle +="{ \r\n";
            _txtStyle +="\tfloat: left; \r\n";
            _txtStyle +="\twidth: 290; \r\n";
            _txtStyle +="\tmargin-left: 5px; \r\n";
            _txtStyle +="\tmargin-top: 5px; \r\n";
            _txtStyle += "\tfont: normal 16px Arial, Helvetica, sans-serif; \r\n";
            _txtStyle += "\tfont-weight: bold; \r\n";
            _txtStyle += "\tcolor: #000000; \r\n";  
            _txtStyle +="} \r\n";
            _txtStyle +=".chatReplyTD \r\n";
            _txtStyle +="{ \r\n";
            _txtStyle +="\tbackground-color: #FFFFFF; \r\n";
            _txtStyle +="} \r\n";
            _txtStyle +=".chatReply \r\n";
            _txtStyle +="{ \r\n";
            _txtStyle +="\twidth: 290px; \r\n";
            _txtStyle +="\theight: 40px; \r\n";
            _txtStyle +="\tborder: 0px; \r\n";
            _txtStyle +="\tbackground-color: #FFFFFF; \r\n";
            _txtStyle +="\ttext-align:left; \r\n";
            _txtStyle +="\tfont: normal 12px Arial, Helvetica, sans-serif; \r\n";
            _txtStyle +="} \r\n";
            _txtStyle +="#chatOutSend \r\n";
            _txtStyle +="{ \r\n";
            _txtStyle +="\tfloat: left; \r\n";
            _txtStyle +="\twidth: 100px; \r\n";
            _txtStyle +="\tmargin-left: 15px; \r\n";
            _txtStyle +="\tmargin-top: 5px; \r\n";
            _txtStyle += "\tfont: normal 16px Arial, Helvetica, sans-serif; \r\n";
            _txtStyle += "\tfont-weight: bold; \r\n";
            _txtStyle += "\tcolor: #000000; \r\n";  
            _txtStyle +="} \r\n";
            _txtStyle +="#ELDELIA \r\n";
            _txtStyle +="{ \r\n";
            _txtStyle +="   float: left; \r\n";
            _txtStyle +="   width: 60px; \r\n";
            _txtStyle +="   margin-top: 5px; \r\n";
            _txtStyle +="} \r\n";
            _txtStyle +="#typing \r\n";
            _txtStyle +="{ \r\n";
            _txtStyle +="\tmargin-top: 7px; \r\n";
            _txtStyle +="\tfont: normal 10px Arial, Helvetica, sans-serif;\u007F \r\n";
            _txtStyle += "\tfont-weight: normal; \r\n";
            _txtStyle += "\tcolor: #666666; \r\n";
            _txtStyle +="} \r\n";
            _txtStyle +=".conversation_SystemText \r\n";
            _txtStyle +="{ \r\n";

            // The system, operator and visitor blocks follow the same bold-or-normal pattern as
            // basefont, each taking its font from its own sample label and its colour from its own
            // swatch.
            if (lblSampleSystemMessageFont.Font.Bold)
            {
                _txtStyle += "\tfont: bold " + lblSampleSystemMessageFont.Font.Size.ToString() + "px " + lblSampleSystemMessageFont.Font.FontFamily.Name + "; \r\n";
            }
            else
            {
                _txtStyle += "\tfont: normal " + lblSampleSystemMessageFont.Font.Size.ToString() + "px " + lblSampleSystemMessageFont.Font.FontFamily.Name + "; \r\n";
            }
            _txtStyle += "\tcolor: " + ToHtml(picColor_System_Font.BackColor) + "; \r\n";
            _txtStyle +="} \r\n";
            _txtStyle +=".conversation_OperatorText \r\n";
            _txtStyle +="{ \r\n";

            if (lblOperatorMessageFont.Font.Bold)
            {
                _txtStyle += "\tfont: bold " + lblOperatorMessageFont.Font.Size.ToString() + "px " + lblOperatorMessageFont.Font.FontFamily.Name + "; \r\n";
            }
            else
            {
                _txtStyle += "\tfont: normal " + lblOperatorMessageFont.Font.Size.ToString() + "px " + lblOperatorMessageFont.Font.FontFamily.Name + "; \r\n";
            }
            _txtStyle += "\tcolor: " + ToHtml(picColor_Operator_Font.BackColor) + "; \r\n";           
            _txtStyle +="} \r\n";
            _txtStyle +=".conversation_VisitorText \r\n";
            _txtStyle +="{ \r\n";

            if (lblSampleVisitorFont.Font.Bold)
            {
                _txtStyle += "\tfont: bold " + lblSampleVisitorFont.Font.Size.ToString() + "px " + lblSampleVisitorFont.Font.FontFamily.Name + "; \r\n";
            }
            else
            {
                _txtStyle += "\tfont: normal " + lblSampleVisitorFont.Font.Size.ToString() + "px " + lblSampleVisitorFont.Font.FontFamily.Name + "; \r\n";
            }
            _txtStyle += "\tcolor: " + ToHtml(picColor_Visitor_Font.BackColor) + "; \r\n";
            
            _txtStyle +="} \r\n";
            _txtStyle +=".divRow \r\n";
            _txtStyle +="{ \r\n";
            _txtStyle +="\tfont: normal 12px Arial, Helvetica, sans-serif; \r\n";
            _txtStyle +="\tpadding: 2px; \r\n";
            _txtStyle +="} \r\n";
            _txtStyle +=".divRow2 \r\n";
            _txtStyle +="{ \r\n";
            _txtStyle +="\tfont: normal 12px Arial, Helvetica, sans-serif; \r\n";
            _txtStyle +="\tbackground-color: #CCC; \r\n";
            _txtStyle +="\tborder-top: 2px solid #999; \r\n";
            _txtStyle +="\tborder-left: 2px solid #999; \r\n";
            _txtStyle +="\tborder-right: 2px solid #EEE; \r\n";
            _txtStyle +="\tborder-bottom: 2px solid #EEE; \r\n";            
            _txtStyle +="}\r\n";
            // The returned text has the same block order and property layout as
            // GetEditedStyleSheet's output, so sheets from either builder share one structure.
            return _txtStyle;        
        }

        /// <summary>
        /// Builds the same CSS layout as GetStyleSheet but reads the edit-tab controls, which
        /// ShowEditableTemplate filled from the stored template's stylesheet. The only logic
        /// difference is the test that decides whether to write the background image.
        /// </summary>
        private string GetEditedStyleSheet()
        {
            string _txtStyle = "\r\n";
            _txtStyle += "BODY \r\n";
            _txtStyle += "{ \r\n";
            _txtStyle += "\tmargin: 0px; \r\n";
            _txtStyle += "\tbackground-color: " + ToHtml(picEdit_BGColor.BackColor) + ";\r\n";             
            if (txtEditBackgroundURL.Text.ToLower().Replace("images/bg.gif", "").Trim().Length > 0)
            {
                _txtStyle += "\tbackground-image: url(" + txtEditBackgroundURL.Text+ ") !important; \r\n";
                _txtStyle += "\tbackground-repeat: " + cmbEditSyleBackgroundRepeat.Text + "; \r\n";                
            }
            _txtStyle += "} \r\n";
            _txtStyle += ".basefont \r\n";
            _txtStyle += "{ \r\n";

            // Same bold-or-normal font rule as GetStyleSheet, applied to the label that
            // ShowEditableTemplate set through GetEquivalentFont.
            if (lblEditGlobalFont.Font.Bold)
            {
                _txtStyle += "\tfont: bold " + lblEditGlobalFont.Font.Size.ToString() + "px " + lblEditGlobalFont.Font.FontFamily.Name + "; \r\n";
            }
            else
            {
                _txtStyle += "\tfont: normal " + lblEditGlobalFont.Font.Size.ToString() + "px " + lblEditGlobalFont.Font.FontFamily.Name + "; \r\n";
            }

            _txtStyle += "\tcolor: " + ToHtml(picEdit_GlobalColor.BackColor) + "; \r\n";
            _txtStyle += "} \r\n";
            _txtStyle += "#headerImg \r\n";
            _txtStyle += "{ \r\n";
            _txtStyle += "\tmargin-left: 5px; \r\n";
            _txtStyle += "\twidth: 100%; \r\n";
            _txtStyle += "\ttext-align: left; \r\n";
            _txtStyle += "\tfont: normal 16px Arial, Helvetica, sans-serif; \r\n";
            _txtStyle += "\tfont-weight: bold; \r\n";
            _txtStyle += "\tcolor: #000000; \r\n";  
            _txtStyle += "} \r\n";
            _txtStyle += "#chatOutFrame \r\n";
            _txtStyle += "{ \r\n";
            _txtStyle += "\twidth: 100%; \r\n";
            _txtStyle += "\tmargin-left: 5px; \r\n";
            _txtStyle += "\tmargin-top: 5px; \r\n";
            _txtStyle += "\tfont: normal 16px Arial, Helvetica, sans-serif; \r\n";
            _txtStyle += "\tfont-weight: bold; \r\n";
            _txtStyle += "\tcolor: #000000; \r\n";  
            _txtStyle += "} \r\n";
            _txtStyle += "#chatFrame \r\n";
            _txtStyle += "{ \r\n";
            _txtStyle += "\twidth: 100%; \r\n";
            _txtStyle += "\theight: 180px; \r\n";
            _txtStyle += "\tbackground-color: #FFFFFF; \r\n";
            _txtStyle += "\ttext-align:left; \r\n";
            _txtStyle += "\toverflow: auto; \r\n";
            _txtStyle += "\tfont: normal 12px Arial, Helvetica, sans-serif; \r\n";
            _txtStyle += "} \r\n";
            _txtStyle += ".topFrameBorder \r\n";
            _txtStyle += "{ \r\n";
            _txtStyle += "\tbackground-image: url(Images/top.gif) !important; \r\n";
            _txtStyle += "\tbackground-repeat: repeat-x; \r\n";
            _txtStyle += "} \r\n";
            _txtStyle += ".bottomFrameBorder \r\n";
            _txtStyle += "{ \r\n";
            _txtStyle += "\tbackground-image: url(Images/bottom.gif) !important; \r\n";
            _txtStyle += "\tbackground-repeat: repeat-x; \r\n";
            _txtStyle += "} \r\n";
            _txtStyle += ".leftFrameBorder \r\n";
            _txtStyle += "{ \r\n";
            _txtStyle += "\tbackground-image: url(Images/left.gif) !important; \r\n";
            _txtStyle += "\tbackground-repeat: repeat-y; \r\n";
            _txtStyle += "} \r\n";
            _txtStyle += ".rightFrameBorder \r\n";
            _txtStyle += "{ \r\n";
            _txtStyle += "\tbackground-image: url(Images/right.gif) !important; \r\n";
            _txtStyle += "\tbackground-repeat: repeat-y; \r\n";
            _txtStyle += "} \r\n";
            _txtStyle += "#chatOutReply \r\n";
            _txtStyle += "{ \r\n";
            _txtStyle += "\tfloat: left; \r\n";
            _txtStyle += "\twidth: 290; \r\n";
            _txtStyle += "\tmargin-left: 5px; \r\n";
            _txtStyle += "\tmargin-top: 5px; \r\n";
            _txtStyle += "\tfont: normal 16px Arial, Helvetica, sans-serif; \r\n";
            _txtStyle += "\tfont-weight: bold; \r\n";
            _txtStyle += "\tcolor: #000000; \r\n";  
            _txtStyle += "} \r\n";
            _txtStyle += ".chatReplyTD \r\n";
            _txtStyle += "{ \r\n";
            _txtStyle += "\tbackground-color: #FFFFFF; \r\n";
            _txtStyle += "} \r\n";
            _txtStyle += ".chatReply \r\n";
            _txtStyle += "{ \r\n";
            _txtStyle += "\twidth: 290px; \r\n";
            _txtStyle += "\theight: 40px; \r\n";
            _txtStyle += "\tborder: 0px; \r\n";
            _txtStyle += "\tbackground-color: #FFFFFF; \r\n";
            _txtStyle += "\ttext-align:left; \r\n";
            _txtStyle += "\tfont: normal 12px Arial, Helvetica, sans-serif; \r\n";
            _txtStyle += "} \r\n";
            _txtStyle += "#chatOutSend \r\n";
            _txtStyle += "{ \r\n";
            _txtStyle += "\tfloat: left; \r\n";
            _txtStyle += "\twidth: 100px; \r\n";
            _txtStyle += "\tmargin-left: 15px; \r\n";
            _txtStyle += "\tmargin-top: 5px; \r\n";
            _txtStyle += "\tfont: normal 16px Arial, Helvetica, sans-serif; \r\n";
            _txtStyle += "\tfont-weight: bold; \r\n";
            _txtStyle += "\tcolor: #000000; \r\n";  
            _txtStyle += "} \r\n";
            _txtStyle += "#ELDELIA \r\n";
            _txtStyle += "{ \r\n";
            _txtStyle += "   float: left; \r\n";
            _txtStyle += "   width: 60px; \r\n";
            _txtStyle += "   margin-top: 5px; \r\n";
            _txtStyle += "} \r\n";
            _txtStyle += "#typing \r\n";
            _txtStyle += "{ \r\n";
            _txtStyle += "\tmargin-top: 7px; \r\n";
            _txtStyle += "\tfont: normal 10px Arial, Helvetica, sans-serif;\u007F \r\n";
            _txtStyle += "\tfont-weight: normal; \r\n";
            _txtStyle += "\tcolor: #666666; \r\n"; 
            _txtStyle += "} \r\n";
            _txtStyle += ".conversation_SystemText \r\n";
            _txtStyle += "{ \r\n";

            if (lblEditSystemFont.Font.Bold)
            {
                _txtStyle += "\tfont: bold " + lblEditSystemFont.Font.Size.ToString() + "px " + lblEditSystemFont.Font.FontFamily.Name + "; \r\n";
            }
            else
            {
                _txtStyle += "\tfont: normal " + lblEditSystemFont.Font.Size.ToString() + "px " + lblEditSystemFont.Font.FontFamily.Name + "; \r\n";
            }

            // The message colours come from the edit swatches, so an unchanged swatch writes back
            // the colour parsed from the stored sheet, minus any alpha that ToHtml drops.
            _txtStyle += "\tcolor: " + ToHtml(picEdit_SystemColor.BackColor) + "; \r\n";
            _txtStyle += "} \r\n";
            _txtStyle += ".conversation_OperatorText \r\n";
            _txtStyle += "{ \r\n";

            if (lblEditOperatorFont.Font.Bold)
            {
                _txtStyle += "\tfont: bold " + lblEditOperatorFont.Font.Size.ToString() + "px " + lblEditOperatorFont.Font.FontFamily.Name + "; \r\n";
            }
            else
            {
                _txtStyle += "\tfont: normal " + lblEditOperatorFont.Font.Size.ToString() + "px " + lblEditOperatorFont.Font.FontFamily.Name + "; \r\n";
            }

            _txtStyle += "\tcolor: " + ToHtml(picEdit_OperatorColor.BackColor) + "; \r\n";  
            _txtStyle += "} \r\n";
            _txtStyle += ".conversation_VisitorText \r\n";
            _txtStyle += "{ \r\n";

            if (lblEditVisitorFont.Font.Bold)
            {
                _txtStyle += "\tfont: bold " + lblEditVisitorFont.Font.Size.ToString() + "px " + lblEditVisitorFont.Font.FontFamily.Name + "; \r\n";
            }
            else
            {
                _txtStyle += "\tfont: normal " + lblEditVisitorFont.Font.Size.ToString() + "px " + lblEditVisitorFont.Font.FontFamily.Name + "; \r\n";
            }
            _txtStyle += "\tcolor: " + ToHtml(picEdit_VisitorColor.BackColor) + "; \r\n";
            _txtStyle += "} \r\n";
            _txtStyle += ".divRow \r\n";
            _txtStyle += "{ \r\n";
            _txtStyle += "\tfont: normal 12px Arial, Helvetica, sans-serif; \r\n";
            _txtStyle += "\tpadding: 2px; \r\n";
            _txtStyle += "} \r\n";
            _txtStyle += ".divRow2 \r\n";
            _txtStyle += "{ \r\n";
            _txtStyle += "\tfont: normal 12px Arial, Helvetica, sans-serif; \r\n";
            _txtStyle += "\tbackground-color: #CCC; \r\n";
            _txtStyle += "\tborder-top: 2px solid #999; \r\n";
            _txtStyle += "\tborder-left: 2px solid #999; \r\n";
            _txtStyle += "\tborder-right: 2px solid #EEE; \r\n";
            _txtStyle += "\tborder-bottom: 2px solid #EEE; \r\n";
            _txtStyle += "}\r\n";
            return _txtStyle;
        }

        /// <summary>
        /// Formats a colour as a CSS hex value of six uppercase digits.
        /// </summary>
        private string ToHtml(Color color)
        {
            // Masking with 0xFFFFFF drops the alpha byte. For example, Color.Red has ToArgb
            // 0xFFFF0000, which becomes 0xFF0000 and so "#FF0000". "X6" pads with zeros, so RGB
            // (0,0,16) becomes "#000010". Transparency is lost, so a translucent colour is written
            // as opaque.
            return "#" + (color.ToArgb() & 0xFFFFFF).ToString("X6");
        } 
        #endregion

        #region Download Background Picture

        /// <summary>
        /// Completion handler for the download started in ShowEditableTemplate. It puts the
        /// returned stream into the powered-by picture box as its background image.
        /// </summary>
        private void _WClient_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            try
            {
                // e.Result throws if the download failed or was cancelled, and Image.FromStream
                // throws if the data is not an image. The empty catch swallows both, leaving the
                // picture box's previous image in place.
                picEditPoweredByImage.BackgroundImage = System.Drawing.Image.FromStream(e.Result);
            }
            catch
            {
            }
        }

        #endregion

    }
}
