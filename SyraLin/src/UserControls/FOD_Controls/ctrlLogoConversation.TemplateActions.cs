/*
 * Builds, activates, deletes and edits conversation-window templates from the control's form
 * fields. Each action copies controls into an oWindowDesign, sets its ItemAction (UpdateData,
 * Delete, UpdateTemplate or AssignBinaryImage) and passes it to ConversationWindowDesignUpdate on
 * the parent form's client. The handlers share _WindowDesignItems, the loaded template list that
 * they search by name or ID, and _ParentForm._WebsiteList, which they index by combo box position,
 * so the website combos must list websites in that list's order. Editing takes two steps in order:
 * choosing a template in cmbEditTemplates fills the edit controls, and the save handler later
 * reads those same controls back into the chosen item. The literal path \AppImages\poweredBy.jpg
 * is a marker for keeping the default logo, and it selects a text-only save with no image upload.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Media;
using System.IO;

using OscarLib;
using SyraLin.UserControls;
using SyraLin.UserControls.FOD_Controls;

using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;

using Keyoti.RapidSpell;
using DevComponents.DotNetBar;


namespace SyraLin.UserControls.FOD_Controls
{
    public partial class ctrlLogoConversation : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Validates the create form and, when every check passes, builds a new template and sends
        /// it with either an uploaded logo or the default one. The checks run in this order:
        /// website, name, logo, file existence, unique name, then text values. Each failure shows a
        /// message and returns before anything is sent.
        /// </summary>
        private void btnCreateTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                oWindowDesign newTemplate = null;
                bool useDefaultLogo = false;
                // SelectedIndex is -1 when nothing is chosen. It is tested first because the later
                // website lookups index _WebsiteList with it.
                if (cmbCreateTemplateWebsites.SelectedIndex == -1)
                {
                    System.Windows.Forms.MessageBox.Show("You must select a website for this template!");
                    return;
                }

                // Trim makes a name of only spaces count as missing, but the untrimmed text is
                // what is compared and stored below.
                if (txtTemplateName.Text.Trim().Length <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("You must provide a Name for this template!");
                    txtTemplateName.Focus();
                    return;
                }

                if (txtPoweredBy.TextLength <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("You must provide a Logo Image for this template!");
                    tabControlCreateTemplate.SelectedPanel = tabControlPanelLogo;
                    txtPoweredBy.Focus();
                    return;
                }

                // The default-logo marker is matched exactly and skips the File.Exists test. It
                // only sets useDefaultLogo, so no image is read for it; any other text must name
                // an existing file.
                if (txtPoweredBy.Text == @"\AppImages\poweredBy.jpg")
                {
                    useDefaultLogo = true;
                }
                else if (!File.Exists(txtPoweredBy.Text))
                {
                    System.Windows.Forms.MessageBox.Show("You must provide a Logo Image for this template!");
                    tabControlCreateTemplate.SelectedPanel = tabControlPanelLogo;
                    txtPoweredBy.Focus();
                    return;
                }

                //Check for bad temnplate name
                foreach (oWindowDesign _Item in _WindowDesignItems)
                {
                    // A name clashes only when both the name and the website match, compared
                    // case-sensitively. With "Sales" stored for website 7, creating "Sales" for
                    // website 7 is rejected, while "Sales" for website 3 or "sales" for website 7
                    // passes.
                    if (txtTemplateName.Text == _Item.TemplateName && _Item.WebsiteID == ((oWebsite)_ParentForm._WebsiteList[cmbCreateTemplateWebsites.SelectedIndex]).ID)
                    {
                        System.Windows.Forms.MessageBox.Show("You provide a unique template name for this template!");
                        return;
                    }
                }

                // ValidateTextValues decides whether anything is built; when it returns false,
                // this handler ends without showing a message of its own.
                if (ValidateTextValues())
                {
                    newTemplate = new oWindowDesign();
                    // The website ID comes from the same combo-position lookup used by the
                    // uniqueness check, so the stored ID is the one that was checked.
                    newTemplate.WebsiteID           = ((oWebsite)_ParentForm._WebsiteList[cmbCreateTemplateWebsites.SelectedIndex]).ID; 
                    newTemplate.TemplateName        = txtTemplateName.Text;
                    newTemplate.ChatName            = txtChatName.Text;
                    newTemplate.ChatEmail           = txtChatEmail.Text;
                    newTemplate.ChatByDepartment    = txtChatByDepartment.Text;
                    newTemplate.ChatByOperator      = txtChatByOperator.Text;
                    newTemplate.ChatQuestion        = txtChatQuestion.Text;
                    newTemplate.ChatStartChat       = txtChatStartChat.Text;

                    newTemplate.CallbackName = txtCallbackName.Text;
                    newTemplate.CallbackEmail = txtCallbackEmail.Text;
                    newTemplate.CallbackByDepartment    = txtCallbackByDepartment.Text;
                    newTemplate.CallbackByOperator      = txtCallbackByOperator.Text;
                    newTemplate.CallbackOperator = txtCallbackOperator.Text;
                    newTemplate.CallbackDepartment      = txtCallbackDepartment.Text;
                    newTemplate.CallbackQuestion        = txtCallbackQuestion.Text;
                    newTemplate.CallbackNumber          = txtCallbackPhoneNumber.Text;
                    newTemplate.CallbackUSA             = txtCallback_USPhone.Text;
                    newTemplate.CallbackInternational   = txtCallback_InternationalPhone.Text;
                    newTemplate.CallbackSendCall        = txtCallbackSendCallback.Text;

                    newTemplate.SkypeName = txtSkypeName.Text;
                    newTemplate.SkypeHandle = txtSkypeHandle.Text;
                    newTemplate.SkypeOperator = txtSkypeOperator.Text;
                    newTemplate.SkypeDepartment = txtSkypeDepartment.Text;
                    newTemplate.SkypeByDepartment       = txtSkypeByDepartment.Text;
                    newTemplate.SkypeByOperator         = txtSkypeByOperator.Text;
                    newTemplate.SkypeQuestion           = txtSkypeQuestion.Text;
                    newTemplate.SkypeSendCall           = txtSkypeSendCallback.Text;

                    newTemplate.ChatCollectionOptional  = txtCollectionText.Text;
                    newTemplate.WindowOnline            = txtOperatorsOnline.Text;
                    newTemplate.WindowOffline           = txtOperatorsOffline.Text;
                    newTemplate.WindowSkype             = txtSkypeText.Text;
                    newTemplate.WindowCallback = txtOperatorCallback.Text;
                    newTemplate.ChatBar = txtChatBarText.Text;
                    newTemplate.CallbackBar = txtCallbackBarText.Text;
                    newTemplate.SkypeBar = txtSkypeBarText.Text;
                    newTemplate.SearchText = txtSearchText.Text;
                    newTemplate.HelpText = txtHelpText.Text;

                    // Each checkbox becomes a 1 or 0 flag on the template. The edit loader maps 1
                    // back to checked, so create, load and save keep the same sense for these
                    // three boxes.
                    if (chkShowDepartment.Checked)
                        newTemplate.DisableDepartment        = 1;
                    else
                        newTemplate.DisableDepartment        = 0;

                    if (chkShowOperator.Checked)
                        newTemplate.DisableOperator          = 1;
                    else
                        newTemplate.DisableOperator          = 0;

                    if (chkDisablePhoneCallback.Checked)
                        newTemplate.DisablePhoneCallback    = 1;
                    else
                        newTemplate.DisablePhoneCallback    = 0;

                    // Convert.ToInt32 turns true into 1 and false into 0, the same encoding the
                    // flags above use. Convert.ToBoolean reverses it when the template is loaded
                    // for editing.
                    newTemplate.IsNameRequired   = Convert.ToInt32(chkNameReq.Checked);
                    newTemplate.IsEmailRequired  = Convert.ToInt32(chkEmailRequired.Checked);                    
                    newTemplate.IsQuestionRequired = Convert.ToInt32(chkQuestionReq.Checked);
                                        

                    // An empty string from GetStyleSheet stops the save here: no template is sent
                    // and this method shows no message.
                    newTemplate.StyleSheet = GetStyleSheet();
                    if (newTemplate.StyleSheet != "")
                    {
                        // A custom logo is read from disk and turned into bytes before upload.
                        // Image.FromFile throws on a missing or unreadable file; the inner catch
                        // turns that into a message naming the file, and nothing is uploaded.
                        if (useDefaultLogo == false)//MemoryStream Upload required
                        {
                            try
                            {
                                newTemplate.LogoImageBinaryData = Globals.ImageToByteArray(System.Drawing.Image.FromFile(txtPoweredBy.Text));
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("Unable to load image from file.\r\n\r\nFile Name: " + txtPoweredBy.Text);
                                return;
                            }

                            // UploadTemplate receives the template with its logo bytes already
                            // attached, so the image must be loaded before this call.
                            UploadTemplate(newTemplate);
                        }
                        else
                        {
                            //UPDATE XML ONLY
                            CreateCustomWithDefaultLogo(newTemplate);
                        }
                    }

                }

                newTemplate = null;
            }
            catch (Exception _ex)
            {
                _ex.ToString();
            }
        }//END FUNCTION

        /// <summary>
        /// Marks the template chosen in cmbSelectAvailableTemplate as active for the website chosen
        /// in cmbManageTabWebsites. It sends an UpdateData request that carries only the website ID
        /// and the template ID.
        /// </summary>
        private void btnSetActive_Click(object sender, EventArgs e)
        {
            try
            {
                oWindowDesign activateDesign = new oWindowDesign();
                activateDesign.ItemAction   = IconItemAction.UpdateData;
                activateDesign.WebsiteID    = ((oWebsite)_ParentForm._WebsiteList[cmbManageTabWebsites.SelectedIndex]).ID;
                // -1 means no template was found. It stays -1 unless the loop finds the ID, in
                // which case nothing is sent and no message appears.
                activateDesign.ID           = -1;

                foreach(oWindowDesign _Item in _WindowDesignItems)
                {
                    // The selected combo position is used as an index into _WindowDesignItems, so
                    // the combo must list templates in that collection's order. The loop then
                    // confirms the ID is present and copies it.
                    if(((oWindowDesign)_WindowDesignItems[cmbSelectAvailableTemplate.SelectedIndex]).ID == _Item.ID)
                    {
                        activateDesign.ID = _Item.ID;
                        break;
                    }
                }


                // Only a found template ID reaches the client. Any exception, such as an
                // out-of-range combo index or a failing request, lands in the catch below and
                // shows the failure box instead.
                if(activateDesign.ID > -1)
                {
                    _ParentForm.MainForm.CS_AGSXMPP_Client.ConversationWindowDesignUpdate(activateDesign);
                    MessageBoxEx.Show("Conversation Window Template is now Active", "Template is Active", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                activateDesign = null;
            }
            catch
            {
                MessageBoxEx.Show("Unable to Set Template As Active.", "Active Template Failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Deletes the template selected in cmbSelectAvailableTemplate, matched by its display text
        /// against TemplateName. It then reloads the list for the website selected in
        /// cmbManageTabWebsites.
        /// </summary>
        private void btnDeleteTEmplate_Click(object sender, EventArgs e)
        {
            if (cmbSelectAvailableTemplate.SelectedItem == null)
                return;

            oWindowDesign WDesign = null;

            // The loop does not break, so when several websites hold templates with the same name,
            // the last match is the one deleted. If any match has WebsiteID 0, the whole delete is
            // refused, even when another match is a custom template.
            foreach (oWindowDesign _Item in _WindowDesignItems)
            {
                if (_Item != null)
                    if (_Item.TemplateName == cmbSelectAvailableTemplate.SelectedItem.ToString())
                    {
                        // WebsiteID 0 marks a default template, which this control refuses to
                        // delete; only templates with a positive WebsiteID are sent for removal.
                        if (_Item.WebsiteID == 0)
                        {
                            MessageBoxEx.Show("You are unable to delete default templates!", "Unable to Delete Defaults", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        WDesign = _Item;
                    }
            }

            if (WDesign != null)
            {
                if (WDesign.WebsiteID > 0)
                {
                    WDesign.ItemAction = IconItemAction.Delete;
                    // The item object from _WindowDesignItems itself is sent with ItemAction set
                    // to Delete, so its ItemAction stays changed in the local list until the list
                    // is reloaded below.
                    _ParentForm.MainForm.CS_AGSXMPP_Client.ConversationWindowDesignUpdate(WDesign);
                    MessageBoxEx.Show("Template Removed", "Template Removed", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Reloading for the website in the manage combo refreshes the template list so
                    // the removed name no longer appears.
                    LoadAvailableWindowTemplates(((oWebsite)_ParentForm._WebsiteList[cmbManageTabWebsites.SelectedIndex]).ID);
                }
            }
        }

        private void cmbSelectAvailableTemplate_SelectionChangeCommitted(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends an edited template to the client, optionally followed by a second request that
        /// attaches a new logo image. IsUpdatedTemplate and the disabled explorer buttons mark the
        /// upload as in progress. The catch branch undoes both, brings back panelManagePopups and
        /// resets the edit controls.
        /// </summary>
        private void UpdateTemplate(oWindowDesign _ItemTemplate, bool UpdateImage)
        {
          
                // A null template returns before IsUpdatedTemplate is set, so no UI state changes.
                if (_ItemTemplate == null)
                    return;

                IsUpdatedTemplate = true;
                try
                {
                    _ParentForm.EnableDisableExplorerButtons(false);
                    // panelUploadingImages is brought to the front before any request, so it shows
                    // while the client calls run.
                    panelUploadingImages.BringToFront();

                    if (UpdateImage)
                    {
                        bool bLight = false;
                        // The text fields and style sheet go first, with the ItemAction the caller
                        // set; the image follows in a separate request.
                        _ParentForm.MainForm.CS_AGSXMPP_Client.ConversationWindowDesignUpdate(_ItemTemplate);


                        // NewWD is a field-by-field copy of the template, tagged AssignBinaryImage
                        // with status EditTemplate, so the image request carries the full template
                        // alongside its logo bytes. A field added to oWindowDesign must also be
                        // copied here, or the image request will leave it out.
                        oWindowDesign NewWD = new oWindowDesign();
                        NewWD.ItemAction = IconItemAction.AssignBinaryImage;
                        NewWD.ItemStatus = IconItemAction.EditTemplate;

                        NewWD.ID = _ItemTemplate.ID;
                        NewWD.WebsiteID = _ItemTemplate.WebsiteID;
                        NewWD.TemplateName = _ItemTemplate.TemplateName;
                        NewWD.ChatName = _ItemTemplate.ChatName;
                        NewWD.ChatEmail = _ItemTemplate.ChatEmail;
                        NewWD.ChatByDepartment = _ItemTemplate.ChatByDepartment;
                        NewWD.ChatByOperator = _ItemTemplate.ChatByOperator;
                        NewWD.ChatQuestion = _ItemTemplate.ChatQuestion;
                        NewWD.ChatStartChat = _ItemTemplate.ChatStartChat;

                        NewWD.CallbackName = _ItemTemplate.CallbackName;
                        NewWD.CallbackEmail = _ItemTemplate.CallbackEmail;
                        NewWD.CallbackByDepartment = _ItemTemplate.CallbackByDepartment;
                        NewWD.CallbackByOperator = _ItemTemplate.CallbackByOperator;
                        NewWD.CallbackOperator = _ItemTemplate.CallbackOperator;
                        NewWD.CallbackDepartment = _ItemTemplate.CallbackDepartment;
                        NewWD.CallbackQuestion = _ItemTemplate.CallbackQuestion;
                        NewWD.CallbackNumber = _ItemTemplate.CallbackNumber;
                        NewWD.CallbackUSA = _ItemTemplate.CallbackUSA;
                        NewWD.CallbackInternational = _ItemTemplate.CallbackInternational;
                        NewWD.CallbackSendCall = _ItemTemplate.CallbackSendCall;

                        NewWD.SkypeName = _ItemTemplate.SkypeName;
                        NewWD.SkypeHandle = _ItemTemplate.SkypeHandle;
                        NewWD.SkypeOperator = _ItemTemplate.SkypeOperator;
                        NewWD.SkypeDepartment = _ItemTemplate.SkypeDepartment;
                        NewWD.SkypeByDepartment = _ItemTemplate.SkypeByDepartment;
                        NewWD.SkypeByOperator = _ItemTemplate.SkypeByOperator;
                        NewWD.SkypeQuestion = _ItemTemplate.SkypeQuestion;
                        NewWD.SkypeSendCall = _ItemTemplate.SkypeSendCall;

                        NewWD.ChatCollectionOptional = _ItemTemplate.ChatCollectionOptional;
                        NewWD.WindowOnline = _ItemTemplate.WindowOnline;
                        NewWD.WindowOffline = _ItemTemplate.WindowOffline;
                        NewWD.WindowSkype = _ItemTemplate.WindowSkype;
                        
                        NewWD.WindowCallback = _ItemTemplate.WindowCallback;
                        NewWD.ChatBar = _ItemTemplate.ChatBar;
                        NewWD.CallbackBar = _ItemTemplate.CallbackBar;
                        NewWD.SkypeBar = _ItemTemplate.SkypeBar;
                        NewWD.SearchText = _ItemTemplate.SearchText;
                        NewWD.HelpText = _ItemTemplate.HelpText;
                        NewWD.IsNameRequired = _ItemTemplate.IsNameRequired;
                        NewWD.IsEmailRequired = _ItemTemplate.IsEmailRequired;
                        NewWD.IsQuestionRequired = _ItemTemplate.IsQuestionRequired;
                        NewWD.DisableDepartment = _ItemTemplate.DisableDepartment;
                        NewWD.DisableOperator = _ItemTemplate.DisableOperator;
                        NewWD.DisablePhoneCallback = _ItemTemplate.DisablePhoneCallback;
                        NewWD.StyleSheet = _ItemTemplate.StyleSheet;

                        // The logo bytes come from the file named in txtEditedPoweredByImage,
                        // which the save handler only passes here when it is not the default
                        // marker. The length check loads the file again when the first attempt
                        // produced zero bytes.
                        if (NewWD.LogoImageBinaryData == null)                            
                            NewWD.LogoImageBinaryData = Globals.ImageToByteArray(System.Drawing.Image.FromFile(txtEditedPoweredByImage.Text));

                        if(NewWD.LogoImageBinaryData.Length <= 0)
                            NewWD.LogoImageBinaryData = Globals.ImageToByteArray(System.Drawing.Image.FromFile(txtEditedPoweredByImage.Text));

                        // Only non-empty bytes are sent, and bLight records that the image request
                        // went out.
                        if (NewWD.LogoImageBinaryData != null && NewWD.LogoImageBinaryData.Length > 0)
                        {
                            _ParentForm.MainForm.CS_AGSXMPP_Client.ConversationWindowDesignUpdate(NewWD);
                            bLight = true;
                        }


                        // UploadComplete is called here only when no image request was sent; when
                        // one was sent, this method does not call it.
                        if (bLight == false)
                            UploadComplete(_ItemTemplate);
                    }
                    else
                    {
                        // On the text-only path, one request is sent with the caller's ItemAction,
                        // and UploadComplete follows right away.
                        _ParentForm.MainForm.CS_AGSXMPP_Client.ConversationWindowDesignUpdate(_ItemTemplate);
                        UploadComplete(_ItemTemplate);
                    }
                }
                catch
                {
                    
                    // Any exception from the requests or the image load restores the UI: the
                    // manage panel returns, explorer buttons are re-enabled, the in-progress flag
                    // clears and the edit controls reset.
                    panelManagePopups.BringToFront();
                    _ParentForm.EnableDisableExplorerButtons(true);
                    IsUpdatedTemplate = false;
                    ResetEditedControls();
                }
        }

        /// <summary>
        /// Loads the template picked in cmbEditTemplates into the edit controls. It decodes the
        /// template's style sheet into colors, fonts and background settings, then starts an
        /// asynchronous download of the stored logo.
        /// </summary>
        private void cmbEditTemplates_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbEditTemplates.SelectedItem == null)
                return;

            try
            {
                oWindowDesign WDesign = null;
                // Templates are matched by name only and the first match wins, so same-named
                // templates on different websites resolve to whichever comes first in
                // _WindowDesignItems.
                foreach (oWindowDesign _Item in _WindowDesignItems)
                {
                    if (_Item != null)
                        if (_Item.TemplateName == cmbEditTemplates.SelectedItem.ToString())
                        {
                            WDesign = _Item;
                            break;
                        }
                }

                if (WDesign != null)
                {
                    // Defaults (WebsiteID 0) are not loaded, so the edit controls keep their
                    // previous contents when one is picked.
                    if (WDesign.WebsiteID > 0)
                    {
                        txtEditCallbackBarText.Text = WDesign.CallbackBar;
                        txtEditCallbackByDepartment.Text = WDesign.CallbackByDepartment;
                        txtEditCallbackByOperator.Text = WDesign.CallbackByOperator;
                        txtEditCallbackDepartment.Text = WDesign.CallbackDepartment;
                        txtEditCallbackEmail.Text = WDesign.CallbackEmail;
                        txtEditCallbackInternational.Text = WDesign.CallbackInternational;
                        txtEditCallbackName.Text = WDesign.CallbackName;
                        txtEditCallbackOperator.Text = WDesign.CallbackOperator;
                        txtEditCallbackPhone.Text = WDesign.CallbackNumber;
                        txtEditCallbackQuestion.Text = WDesign.CallbackQuestion;
                        txtEditCallbackSendCallback.Text = WDesign.CallbackSendCall;
                        txtEditCallbackText.Text = WDesign.WindowCallback;
                        txtEditCallbackUS.Text = WDesign.CallbackUSA;
                        txtEditChatBarText.Text = WDesign.ChatBar;
                        txtEditChatByDepartment.Text = WDesign.ChatByDepartment;
                        txtEditChatByOperator.Text = WDesign.ChatByOperator;
                        txtEditChatEmail.Text = WDesign.ChatEmail;
                        txtEditChatName.Text = WDesign.ChatName;
                        txtEditChatQuestion.Text = WDesign.ChatQuestion;
                        txtEditChatStartChat.Text = WDesign.ChatStartChat;
                        // The image box is set to the default-logo marker rather than a file path,
                        // so saving without choosing a new image takes the text-only update path
                        // in btnSaveEditedTemplate_Click.
                        txtEditedPoweredByImage.Text = @"\AppImages\poweredBy.jpg";
                        txtEditOperatorsOffline.Text = WDesign.WindowOffline;
                        txtEditOperatorsOnline.Text = WDesign.WindowOnline;
                        txtEditSkypeBarText.Text = WDesign.SkypeBar;
                        txtEditSkypeByDepartment.Text = WDesign.SkypeByDepartment;
                        txtEditSkypeByOperator.Text = WDesign.SkypeByOperator;
                        txtEditSkypeDepartment.Text = WDesign.SkypeDepartment;
                        txtEditSkypeHandle.Text = WDesign.SkypeHandle;
                        txtEditSkypeName.Text = WDesign.SkypeName;
                        txtEditSkypeOperator.Text = WDesign.SkypeOperator;
                        txtEditSkypeQuestion.Text = WDesign.SkypeQuestion;
                        txtEditSkypeStartChat.Text = WDesign.SkypeSendCall;
                        txtEditSkypeText.Text = WDesign.WindowSkype;
                        txtEditTranscriptText.Text = WDesign.ChatCollectionOptional;
                        txtEditSearchText.Text = WDesign.SearchText;
                        txtEditHelpText.Text = WDesign.HelpText;

                        // A stored 1 checks the box and any other value clears it, matching the 1
                        // or 0 written when the template was created or saved.
                        if (WDesign.DisableDepartment == 1)
                            chkEditShowDepartment.Checked = true;
                        else
                            chkEditShowDepartment.Checked = false;

                        if (WDesign.DisableOperator == 1)
                            chkEditShowOperator.Checked = true;
                        else
                            chkEditShowOperator.Checked = false;

                        if (WDesign.DisablePhoneCallback == 1)
                            chkEditDisablePhoneCallback.Checked = true;
                        else
                            chkEditDisablePhoneCallback.Checked = false;

                        // Convert.ToBoolean maps 0 to false and any nonzero value to true.
                        chkEditNameReq.Checked = Convert.ToBoolean(WDesign.IsNameRequired);
                        chkEditEmailReq.Checked = Convert.ToBoolean(WDesign.IsEmailRequired);
                        chkEditQuestionReq.Checked = Convert.ToBoolean(WDesign.IsQuestionRequired);

                        // Each style value is pulled from the stored style sheet by
                        // ParseCSS_Style. ColorTranslator.FromHtml turns strings such as "#FF0000"
                        // into colors and throws on text it cannot parse, which ends loading in
                        // the empty catch with only the controls filled so far.
                        txtEditBackgroundURL.Text = ParseCSS_Style(CSSStyleType.bg_image, WDesign.StyleSheet);
                        picEdit_BGColor.BackColor = ColorTranslator.FromHtml(ParseCSS_Style(CSSStyleType.bg_color, WDesign.StyleSheet));
                        // The repeat mode picks a combo position: "repeat" is 0, "repeat-x" 1,
                        // "repeat-y" 2 and "no-repeat" 3. Anything else, including an empty value,
                        // falls back to 0, the same as "repeat".
                        switch (ParseCSS_Style(CSSStyleType.bg_repeat, WDesign.StyleSheet))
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
                            default:
                                cmbEditSyleBackgroundRepeat.SelectedIndex = 0;
                                break;
                        }
                        picEdit_GlobalColor.BackColor = ColorTranslator.FromHtml(ParseCSS_Style(CSSStyleType.global_color, WDesign.StyleSheet));
                        picEdit_OperatorColor.BackColor = ColorTranslator.FromHtml(ParseCSS_Style(CSSStyleType.operator_color, WDesign.StyleSheet));
                        picEdit_SystemColor.BackColor = ColorTranslator.FromHtml(ParseCSS_Style(CSSStyleType.system_color, WDesign.StyleSheet));
                        picEdit_VisitorColor.BackColor = ColorTranslator.FromHtml(ParseCSS_Style(CSSStyleType.visitor_color, WDesign.StyleSheet));
                        // GetEquivalentFont turns each parsed font string into a Font for its
                        // label, so the labels preview the stored fonts.
                        lblEditGlobalFont.Font = GetEquivalentFont(ParseCSS_Style(CSSStyleType.global_font, WDesign.StyleSheet));
                        lblEditOperatorFont.Font = GetEquivalentFont(ParseCSS_Style(CSSStyleType.operator_font, WDesign.StyleSheet));
                        lblEditSystemFont.Font = GetEquivalentFont(ParseCSS_Style(CSSStyleType.system_font, WDesign.StyleSheet));
                        lblEditVisitorFont.Font = GetEquivalentFont(ParseCSS_Style(CSSStyleType.visitor_font, WDesign.StyleSheet));

                        // The logo is fetched by website ID and template ID without blocking the
                        // UI. The result arrives in _WClient_OpenReadCompleted after this handler
                        // has returned.
                        WebClient _WClient = new WebClient();
                        _WClient.OpenReadCompleted += new OpenReadCompletedEventHandler(_WClient_OpenReadCompleted);
                        _WClient.OpenReadAsync(new Uri("https://logo-server.example/AppImages/LogoImage.aspx?cs_user_id=" + WDesign.WebsiteID + "&template_id=" + WDesign.ID));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the edit controls back into the template chosen in cmbEditTemplates and sends it
        /// with ItemAction UpdateTemplate. The button is disabled while this runs, so a second
        /// click cannot start another save. It is re-enabled at the end even after an exception,
        /// because the catch swallows it.
        /// </summary>
        private void btnSaveEditedTemplate_Click(object sender, EventArgs e)
        {
            btnSaveEditedTemplate.Enabled = false;
            try
            {
                if (ValidateEditedTextValues())
                {
                    oWindowDesign WDesign = null;
                    // The lookup matches the selected name and the first match wins, as in the
                    // loader. When nothing is selected, the ToString call throws, and the save
                    // ends in the catch with nothing sent.
                    foreach (oWindowDesign _Item in _WindowDesignItems)
                    {
                        if (_Item != null)
                            if (_Item.TemplateName == cmbEditTemplates.SelectedItem.ToString())
                            {
                                WDesign = _Item;
                                break;
                            }
                    }


                    if (WDesign != null)
                    {
                        if (WDesign.WebsiteID > 0)
                        {
                            // The fields are written into the object held in _WindowDesignItems
                            // itself, so the local list shows the edits even if the request that
                            // follows fails.
                            WDesign.ItemAction = IconItemAction.UpdateTemplate;
                            WDesign.ChatName                = txtEditChatName.Text;
                            WDesign.ChatEmail               = txtEditChatEmail.Text;
                            WDesign.ChatByDepartment        = txtEditChatByDepartment.Text;
                            WDesign.ChatByOperator          = txtEditChatByOperator.Text;
                            WDesign.ChatQuestion            = txtEditChatQuestion.Text;
                            WDesign.ChatStartChat           = txtEditChatStartChat.Text;

                            WDesign.CallbackName            = txtEditCallbackName.Text;
                            WDesign.CallbackEmail           = txtEditCallbackEmail.Text;
                            WDesign.CallbackByDepartment    = txtEditCallbackByDepartment.Text;
                            WDesign.CallbackByOperator      = txtEditCallbackByOperator.Text;
                            WDesign.CallbackOperator        = txtEditCallbackOperator.Text;
                            WDesign.CallbackDepartment      = txtEditCallbackDepartment.Text;
                            WDesign.CallbackQuestion        = txtEditCallbackQuestion.Text;
                            WDesign.CallbackNumber          = txtEditCallbackPhone.Text;
                            WDesign.CallbackUSA             = txtEditCallbackUS.Text;
                            WDesign.CallbackInternational   = txtEditCallbackInternational.Text;
                            WDesign.CallbackSendCall        = txtEditCallbackSendCallback.Text;

                            WDesign.SkypeName               = txtEditSkypeName.Text;
                            WDesign.SkypeHandle             = txtEditSkypeHandle.Text;
                            WDesign.SkypeOperator           = txtEditSkypeOperator.Text;
                            WDesign.SkypeDepartment         = txtEditSkypeDepartment.Text;
                            WDesign.SkypeByDepartment       = txtEditSkypeByDepartment.Text;
                            WDesign.SkypeByOperator         = txtEditSkypeByOperator.Text;
                            WDesign.SkypeQuestion           = txtEditSkypeQuestion.Text;
                            WDesign.SkypeSendCall           = txtEditSkypeStartChat.Text;
                            
                            WDesign.ChatCollectionOptional  = txtEditTranscriptText.Text;
                            WDesign.WindowOnline            = txtEditOperatorsOnline.Text;
                            WDesign.WindowOffline           = txtEditOperatorsOffline.Text;
                            WDesign.WindowSkype             = txtEditSkypeText.Text;
                            WDesign.WindowCallback          = txtEditCallbackText.Text;

                            WDesign.ChatBar                 = txtEditChatBarText.Text;
                            WDesign.CallbackBar             = txtEditCallbackBarText.Text;
                            WDesign.SkypeBar                = txtEditSkypeBarText.Text;
                            WDesign.SearchText              = txtEditSearchText.Text;
                            WDesign.HelpText                = txtEditHelpText.Text;

                            WDesign.IsNameRequired          = Convert.ToInt32(chkEditNameReq.Checked);
                            WDesign.IsEmailRequired         = Convert.ToInt32(chkEditEmailReq.Checked);                          
                            WDesign.IsQuestionRequired      = Convert.ToInt32(chkEditQuestionReq.Checked);

                            if(chkEditShowDepartment.Checked)
                                WDesign.DisableDepartment = 1;
                            else
                                WDesign.DisableDepartment = 0;


                            if(chkEditShowOperator.Checked)
                                WDesign.DisableOperator          = 1;
                            else
                                WDesign.DisableOperator = 0;


                            if(chkEditDisablePhoneCallback.Checked)
                                WDesign.DisablePhoneCallback    = 1;
                            else
                                WDesign.DisablePhoneCallback    = 0;


                            // GetEditedStyleSheet builds the style sheet from the edit controls;
                            // an empty result stops the save without sending anything.
                            WDesign.StyleSheet = GetEditedStyleSheet();
                            if (WDesign.StyleSheet != "")
                            {
                                // The marker placed by the loader means no new image was chosen,
                                // so only the text and style sheet are sent. Any other path is
                                // loaded as an image and sent after the text.
                                if (txtEditedPoweredByImage.Text == @"\AppImages\poweredBy.jpg")
                                {
                                    //UPDATE XML ONLY
                                    UpdateTemplate(WDesign, false);
                                }
                                else//UPDATE IMAGE BINARY AFTER XML
                                {
                                    UpdateTemplate(WDesign, true);
                                }
                            }

                        }
                    }
                }
            }
            catch 
            {
            }

            btnSaveEditedTemplate.Enabled = true;
        }

         

    }//END CLASS
}//END NAMESPACE
