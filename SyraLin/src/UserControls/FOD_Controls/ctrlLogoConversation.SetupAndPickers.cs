/*
 * Manages conversation-window templates for each website in the parent form's website list.
 * Picking a website clears the stored designs and asks the XMPP client for all of that site's
 * templates. The client's add event then delivers them one at a time, filling the template pickers
 * and _WindowDesignItems. UploadTemplate and CreateCustomWithDefaultLogo send a design to the
 * client, and the client's update event reports the outcome, which leads to UploadComplete or
 * UploadError. Both of those reset the editors and return to the manage panel. The color and font
 * buttons only copy a dialog choice into a preview control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;
using System.Net;
using System.Drawing.Imaging;
using System.Web;

namespace SyraLin.UserControls.FOD_Controls
{
    public partial class ctrlLogoConversation : UserControl
    {
        #region Declared Variables
        /// <summary>
        /// Holds the oWindowDesign objects received for the website currently loaded. The add
        /// handler appends to it, UploadComplete replaces an entry whose ID matches, and
        /// LoadAvailableWindowTemplates swaps it for a new empty list. The edit-tab navigation
        /// searches it for the first design belonging to the chosen website.
        /// </summary>
        System.Collections.ArrayList _WindowDesignItems = new System.Collections.ArrayList();
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";
        #endregion
        #region Constructor

        public ctrlLogoConversation(CSAPIOBJRef.APIObjects.oFeatureOnDemand fod,
            frmFeatureContainer _Parent)
        {
            // _FOD and _ParentForm are assigned before InitializeComponent and
            // HandlePrivateLabeling run, so both are available to anything those calls touch.
            _FOD = fod;
            _ParentForm = _Parent;
            InitializeComponent();
            HandlePrivateLabeling();
            // Subscribes to the client's template events; replies to template requests reach this
            // control only through these two handlers.
            _ParentForm.MainForm.CS_AGSXMPP_Client.AddConversationWindowTemplate 
                += new ClientAPI.ClientP.dgAddConversationWindowTemplate(CS_AGSXMPP_Client_AddConversationWindowTemplate);
            _ParentForm.MainForm.CS_AGSXMPP_Client.UpdateConversationWindowTemplate
                += new ClientAPI.ClientP.dgUpdateConversationWindowTemplate(CS_AGSXMPP_Client_UpdateConversationWindowTemplate);
            // The client is captured in a local so that the Disposed handler unsubscribes from the
            // same instance that was subscribed to here. Without that, the client would keep
            // calling the handlers of a disposed control.
            ClientAPI.ClientP client = _ParentForm.MainForm.CS_AGSXMPP_Client;
            Disposed += delegate { client.AddConversationWindowTemplate -= CS_AGSXMPP_Client_AddConversationWindowTemplate; client.UpdateConversationWindowTemplate -= CS_AGSXMPP_Client_UpdateConversationWindowTemplate; };
        }
                
        #endregion
        #region EventsAndMethods
        private void ctrlLogoConversation_Load(object sender, EventArgs e)
        {
            try
            {
                // Each website gets one ComboItem, and that same item object is added to all three
                // website pickers. Their indexes therefore line up with _WebsiteList, which is
                // what the index lookups elsewhere rely on.
                foreach(oWebsite w in _ParentForm._WebsiteList)
                {
                    DevComponents.Editors.ComboItem newItem = new DevComponents.Editors.ComboItem();
                    newItem.Text = w.Domain;
                    newItem.Tag = w;
                    this.cmbEditWebsites.Items.Add(newItem);
                    this.cmbManageTabWebsites.Items.Add(newItem);
                    this.cmbCreateTemplateWebsites.Items.Add(newItem);
                    // The count is 1 only right after the first website is added, so the three
                    // pickers are set to the first site once. With an empty website list, nothing
                    // is selected.
                    if (this.cmbManageTabWebsites.Items.Count == 1)
                    {
                        this.cmbCreateTemplateWebsites.SelectedIndex = 0;
                        this.cmbEditWebsites.SelectedIndex = 0;
                        this.cmbManageTabWebsites.SelectedIndex = 0;
                    }
                }
                // Default powered-by path. The browse handler replaces it with the chosen file
                // name, and it is restored when an image is rejected or a create request fails.
                this.txtPoweredBy.Text = @"\AppImages\poweredBy.jpg";
                try
                {
                    // Starts an asynchronous download of the default logo;
                    // DefaultLogo_OpenReadCompleted puts the image into picImageToUpload when it
                    // arrives.
                    WebClient client = new WebClient();
                    client.OpenReadCompleted += new OpenReadCompletedEventHandler(DefaultLogo_OpenReadCompleted);
                    Uri u = new Uri("http://adserver.example/AppImages/LogoImage.aspx?cs_user_id=0&template_id=1");

                    client.OpenReadAsync(u);
                    client = null;
                }
                catch { }
            }
            catch { }
        }
        /// <summary>
        /// Chooses a panel by the sender's Name, so the sender must be a DotNetBar ButtonItem for
        /// the cast to succeed. A name not listed below does nothing.
        /// </summary>
        public void mnuNavigate_Click(object sender, System.EventArgs e)
        {
            switch (((DevComponents.DotNetBar.ButtonItem)sender).Name)
            {
                case "btnManageTemplates":
                    this.panelManagePopups.BringToFront();
                    break;
                case "btnCreateTemplates":
                    
                    // Puts the background-repeat picker back on its first entry each time the
                    // create panel is opened.
                    this.cmbBodyBGImageRepeat.SelectedIndex = 0;
                    
                    this.panelCreateTemplate.BringToFront();
                    break;
                case "btnEditTemplates":
                    this.panelEditTemplates.BringToFront();
                    try
                    {
                        // Fills the edit tab only while _display_template is false. The flag is
                        // set once a matching design is shown, so a later visit keeps whatever is
                        // being edited.
                        if (!_display_template)
                        {
                            // Looks up the website by the edit picker's index. With no selection
                            // the index is -1, the lookup throws, and the catch leaves the panel
                            // without a template.
                            oWebsite website = _ParentForm._WebsiteList[this.cmbEditWebsites.SelectedIndex] as oWebsite;
                            // Only the first stored design whose WebsiteID equals the site's ID is
                            // shown; the break below stops the search.
                            foreach (oWindowDesign _WindowDesign in _WindowDesignItems)
                            {
                                if (website.ID == _WindowDesign.WebsiteID)
                                {
                                    _display_template = true;
                                    this.ShowEditableTemplate(_WindowDesign);
                                    // FindString returns the first item that starts with the name,
                                    // ignoring case. The loop below runs only when that finds
                                    // nothing, and it compares each item's text exactly.
                                    int _index = this.cmbEditTemplates.FindString(_WindowDesign.TemplateName);
                                    if (_index == -1)
                                    {
                                        for (int i_design = 0; i_design < this.cmbEditTemplates.Items.Count; i_design++)
                                        {
                                            if (_WindowDesign.TemplateName == this.cmbEditTemplates.Items[i_design].ToString())
                                            {
                                                _index = i_design;
                                                break;
                                            }
                                        }
                                    }
                                    // If neither search finds the name, the template picker keeps
                                    // its current selection.
                                    if (_index > -1)
                                    {
                                        this.cmbEditTemplates.SelectedIndex = _index;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    catch { }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Brings the manage panel back over panelLoadingImages, which LoadAvailableWindowTemplates
        /// shows while templates are arriving.
        /// </summary>
        public void TemplatesLoaded()
        {
            this.panelManagePopups.BringToFront();
        }
        #region manageTemplates code
        /// <summary>
        /// May be raised off the UI thread. Invoke re-enters this method synchronously on the UI
        /// thread, so the else branch always runs there.
        /// </summary>
        private void CS_AGSXMPP_Client_AddConversationWindowTemplate(CSAPIOBJRef.APIObjects.oWindowDesign _WindowDesign)
        {
            if (this.InvokeRequired)
            {
                ClientAPI.ClientP.dgAddConversationWindowTemplate d = new ClientAPI.ClientP.dgAddConversationWindowTemplate(this.CS_AGSXMPP_Client_AddConversationWindowTemplate);
                this.Invoke(d, new object[] { _WindowDesign });
            }
            else
            {
                // Template names are kept unique in the available-templates picker, so a repeated
                // name is added only once.
                if (!this.cmbSelectAvailableTemplate.Items.Contains(_WindowDesign.TemplateName))
                {
                    this.cmbSelectAvailableTemplate.Items.Add(_WindowDesign.TemplateName);
                    try
                    {
                        // Selects a design only if nothing is selected yet and its ID equals the
                        // active template ID of the site chosen on the manage tab. For example, if
                        // the active ID is 7, the design with ID 7 is selected when it arrives and
                        // later designs leave the selection alone.
                        if (this.cmbSelectAvailableTemplate.SelectedIndex == -1 && _WindowDesign.ID == ((oWebsite)_ParentForm._WebsiteList[cmbManageTabWebsites.SelectedIndex]).Active_Window_Template_ID)
                        {
                            this.cmbSelectAvailableTemplate.SelectedItem = _WindowDesign.TemplateName;
                        }
                    }
                    catch { }
                }
                // Only designs with a positive WebsiteID are offered for editing; the others still
                // appear in the available list and are still stored.
                if (_WindowDesign.WebsiteID > 0)
                {
                    if (!this.cmbEditTemplates.Items.Contains(_WindowDesign.TemplateName))
                    {
                        this.cmbEditTemplates.Items.Add(_WindowDesign.TemplateName);
                    }
                }
                // Contains compares with the object's Equals, so a design already in the list is
                // not added twice.
                if (!_WindowDesignItems.Contains(_WindowDesign))
                {
                    this._WindowDesignItems.Add(_WindowDesign);
                }
            }
        }
        /// <summary>
        /// Handles the client's reply to an upload or create request, marshalled to the UI thread
        /// the same way as the add handler.
        /// </summary>
        private void CS_AGSXMPP_Client_UpdateConversationWindowTemplate(CSAPIOBJRef.APIObjects.oWindowDesign _WindowDesign)
        {
            if (this.InvokeRequired)
            {
                ClientAPI.ClientP.dgUpdateConversationWindowTemplate d = new ClientAPI.ClientP.dgUpdateConversationWindowTemplate(this.CS_AGSXMPP_Client_UpdateConversationWindowTemplate);
                this.Invoke(d, new object[] { _WindowDesign });
            }
            else 
            {
                // Switches the progress bar back to standard mode for every reply, including
                // actions that the switch below ignores.
                this.progressBarUpload.ProgressType = DevComponents.DotNetBar.eProgressItemType.Standard;
                // Accepted results for the three add/update actions all go to UploadComplete, and
                // any other status goes to UploadError. Other actions are ignored.
                switch (_WindowDesign.ItemAction)
                {
                    case IconItemAction.AddConversationWindowTemplateDefault:
                        if (_WindowDesign.ItemStatus == IconItemAction.Accepted)
                        {
                            UploadComplete(_WindowDesign);
                        }
                        else
                        {
                            UploadError("Error occured during upload and the popup template was not saved.");
                        }
                        break;
                    case IconItemAction.AddConversationWindowTemplate:

                        if (_WindowDesign.ItemStatus == IconItemAction.Accepted)
                        {
                            UploadComplete(_WindowDesign);
                        }
                        else
                        {
                            UploadError("Error occured during upload and the popup template was not saved.");
                        }
                        break;
                    case IconItemAction.UpdateConversationWindowTemplate:
                        if (_WindowDesign.ItemStatus == IconItemAction.Accepted)
                        {
                            UploadComplete(_WindowDesign);
                        }
                        else
                        {
                            UploadError("Error occured during upload and the popup template was not saved.");
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Resets both editors, shows the manage panel, re-enables the explorer buttons and clears
        /// IsUpdatedTemplate. It then stores the returned design.
        /// </summary>
        private void UploadComplete(CSAPIOBJRef.APIObjects.oWindowDesign _WindowDesign)
        {
            ResetEditedControls();
            ResetControls();
            this.panelManagePopups.BringToFront();
            _ParentForm.EnableDisableExplorerButtons(true);
            this.IsUpdatedTemplate = false;
            
            bool exists = false;
            // Replaces a stored design that has the same ID; the template pickers keep their
            // existing items.
            for (int i = 0; i < _WindowDesignItems.Count; i++)
            {
                if (((oWindowDesign)_WindowDesignItems[i]).ID == _WindowDesign.ID)
                {
                    exists = true;
                    _WindowDesignItems[i] = _WindowDesign;
                    break;
                }
            }
            if (!exists)
            {
                // A design not seen before goes through the add handler so that its name also
                // reaches the pickers.
                this.CS_AGSXMPP_Client_AddConversationWindowTemplate(_WindowDesign);
            }
            MessageBox.Show("Upload Completed\r\nTemplate Name: " + _WindowDesign.TemplateName + " was saved.", "Update Completed", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// Restores the same UI state as a success, but leaves _WindowDesignItems and
        /// IsUpdatedTemplate untouched.
        /// </summary>
        private void UploadError(string message)
        {
            this.panelManagePopups.BringToFront();
            _ParentForm.EnableDisableExplorerButtons(true);
            ResetEditedControls();
            ResetControls();
            MessageBox.Show("Upload Failed:\r\n" + message);
        }

        #endregion
        /// <summary>
        /// Lists the website domains in _WebsiteList order and selects the first. The list must
        /// hold at least one website, because setting SelectedIndex to 0 on an empty ComboBox
        /// throws.
        /// </summary>
        private void AddWebSitesToDropDown(DevComponents.DotNetBar.Controls.ComboBoxEx _ComboBox)
        {
            _ComboBox.Items.Clear();
            foreach (oWebsite ws in _ParentForm._WebsiteList)
            {
                _ComboBox.Items.Add(ws.Domain);
            }
            _ComboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Clears both template pickers and the stored designs, then asks the client for every
        /// template of the given website. Results arrive later through the add handler, one design
        /// per event.
        /// </summary>
        private void LoadAvailableWindowTemplates(int WebsiteID)
        {
            this.cmbSelectAvailableTemplate.Items.Clear();
            this.cmbSelectAvailableTemplate.Text = "";
            this.cmbEditTemplates.Items.Clear();
            this.cmbEditTemplates.Text = "";
            if (_WindowDesignItems != null)
            {
                _WindowDesignItems.Clear();
            }
            _WindowDesignItems = null;
            _WindowDesignItems = new System.Collections.ArrayList();
            // The request carries only the website ID and the GetAllConversationWindowTemplates
            // action.
            oWindowDesign o = new oWindowDesign();
            o.WebsiteID = WebsiteID;
            o.ItemAction = IconItemAction.GetAllConversationWindowTemplates;
            _ParentForm.MainForm.CS_AGSXMPP_Client.ConversationWindowDesignUpdate(o);
            o = null;
            // The loading panel stays in front until TemplatesLoaded or a panel switch brings
            // another one forward.
            this.panelLoadingImages.BringToFront();
        }
        /// <summary>
        /// Restores the create tab's defaults: a white background, black global text, red operator
        /// text, gray system text, blue visitor text, Arial 12 samples and an empty template name.
        /// </summary>
        private void ResetControls()
        {
            try
            {
                this.txtAddBGImage.Text = "http://";
                this.cmbBodyBGImageRepeat.SelectedIndex = 0;
                this.picBodyBGColor.BackColor = Color.White;
                this.picColor_Global_Font.BackColor = Color.Black;
                this.picColor_Operator_Font.BackColor = Color.Red;
                this.picColor_System_Font.BackColor = Color.Gray;
                this.picColor_Visitor_Font.BackColor = Color.Blue;
                this.lblOperatorMessageFont.Font = new Font("Arial", 12);
                this.lblSampleGlobalFont.Font = new Font("Arial", 12);
                this.lblSampleSystemMessageFont.Font = new Font("Arial", 12);
                this.lblSampleVisitorFont.Font = new Font("Arial", 12);
                this.txtTemplateName.Text = "";
                // Starts a fresh default-logo download. The noimage placeholder set just below
                // shows until that download completes and replaces it.
                WebClient client = new WebClient();
                client.OpenReadCompleted += new OpenReadCompletedEventHandler(DefaultLogo_OpenReadCompleted);
                Uri u = new Uri("http://adserver.example/AppImages/LogoImage.aspx?cs_user_id=0&template_id=1");
                client.OpenReadAsync(u);
                client = null;
                this.picImageToUpload.BackgroundImage = Properties.Resources.noimage;
                // Only TextBoxX controls placed directly on a TabControlPanel are reset, and the
                // exact-type comparison skips subclasses. Create-tab boxes are refilled with their
                // watermark text.
                foreach (object c in this.tabControlCreateTemplate.Controls)
                {
                    if (c.GetType() == typeof(DevComponents.DotNetBar.TabControlPanel))
                    {
                        foreach (object o in ((DevComponents.DotNetBar.TabControlPanel)c).Controls)
                        {
                            if (o.GetType() == typeof(DevComponents.DotNetBar.Controls.TextBoxX))
                            {
                                ((DevComponents.DotNetBar.Controls.TextBoxX)o).Text = ((DevComponents.DotNetBar.Controls.TextBoxX)o).WatermarkText;
                            }
                        }
                    }
                }
            }
            catch { }

        }
        /// <summary>
        /// Reading e.Result throws when the download failed or was cancelled. The catch then leaves
        /// the current image in place.
        /// </summary>
        private void DefaultLogo_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            try
            {

                this.picImageToUpload.BackgroundImage = System.Drawing.Image.FromStream(e.Result);
            }
            catch { }
        }
        /// <summary>
        /// Sets the edit tab to the same default colors and fonts as ResetControls and puts the
        /// noimage placeholder in the powered-by preview. It empties its text boxes rather than
        /// filling in watermarks.
        /// </summary>
        private void ResetEditedControls()
        {
            try
            {
                this.txtEditBackgroundURL.Text = "http://";
                this.cmbEditSyleBackgroundRepeat.SelectedIndex = 0;
                this.picEdit_BGColor.BackColor = Color.White;
                this.picEdit_GlobalColor.BackColor = Color.Black;
                this.picEdit_OperatorColor.BackColor = Color.Red;
                this.picEdit_SystemColor.BackColor = Color.Gray;
                this.picEdit_VisitorColor.BackColor = Color.Blue;
                this.lblEditOperatorFont.Font = new Font("Arial", 12);
                this.lblEditGlobalFont.Font = new Font("Arial", 12);
                this.lblEditSystemFont.Font = new Font("Arial", 12);
                this.lblEditVisitorFont.Font = new Font("Arial", 12);
                this.picEditPoweredByImage.BackgroundImage = Properties.Resources.noimage;
                foreach (object c in this.tabControlEditTemplates.Controls)
                {
                    if (c.GetType() == typeof(DevComponents.DotNetBar.TabControlPanel))
                    {
                        foreach (object o in ((DevComponents.DotNetBar.TabControlPanel)c).Controls)
                        {
                            if (o.GetType() == typeof(DevComponents.DotNetBar.Controls.TextBoxX))
                            {
                                ((DevComponents.DotNetBar.Controls.TextBoxX)o).Text = "";
                            }
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Reloads templates for the website picked on the create tab. This picker is not kept in
        /// step with the other two.
        /// </summary>
        private void cmbCreateTemplateWebsites_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.LoadAvailableWindowTemplates(((CSAPIOBJRef.APIObjects.oWebsite)_ParentForm._WebsiteList[this.cmbCreateTemplateWebsites.SelectedIndex]).ID);
        }
        /// <summary>
        /// Reloads templates for the new site, copies the index to the edit-tab picker so both show
        /// the same website, and clears any half-edited template.
        /// </summary>
        private void cmbManageTabWebsites_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.LoadAvailableWindowTemplates(((CSAPIOBJRef.APIObjects.oWebsite)_ParentForm._WebsiteList[this.cmbManageTabWebsites.SelectedIndex]).ID);
            this.cmbEditWebsites.SelectedIndex = this.cmbManageTabWebsites.SelectedIndex;
            this.ResetEditedControls();
        }
        /// <summary>
        /// Mirror of the manage-tab handler: reloads, copies the index back to the manage picker,
        /// and clears the edit tab.
        /// </summary>
        private void cmbEditWebsites_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.LoadAvailableWindowTemplates(((CSAPIOBJRef.APIObjects.oWebsite)_ParentForm._WebsiteList[this.cmbEditWebsites.SelectedIndex]).ID);
            this.cmbManageTabWebsites.SelectedIndex = this.cmbEditWebsites.SelectedIndex;
            this.ResetEditedControls();
        }
        private void cmbBodyBGImageRepeat_SelectionChangeCommitted(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Every color button shares colorDialog1, so the dialog opens on the last color picked
        /// anywhere. Cancel leaves the swatch unchanged.
        /// </summary>
        private void btnBodySelectColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.picBodyBGColor.BackColor = this.colorDialog1.Color;
            }
        }
        private void btnGlobalColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.picColor_Global_Font.BackColor = this.colorDialog1.Color;
            }
        }
        private void btnVisitorMessageColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.picColor_Visitor_Font.BackColor = this.colorDialog1.Color;
            }
        }
        private void btnSystemMessageColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.picColor_System_Font.BackColor = this.colorDialog1.Color;
            }
        }
        private void btnOperatorMessageColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.picColor_Operator_Font.BackColor = this.colorDialog1.Color;
            }
        }
        /// <summary>
        /// The font buttons share fontDialog1 in the same way; Cancel leaves the sample label's
        /// font as it was.
        /// </summary>
        private void btnGlobalFont_Click(object sender, EventArgs e)
        {
            if (this.fontDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lblSampleGlobalFont.Font = this.fontDialog1.Font;
            }
        }
        private void btnVisitorMessageFont_Click(object sender, EventArgs e)
        {
            if (this.fontDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lblSampleVisitorFont.Font = this.fontDialog1.Font;
            }
        }
        private void btnSystemMessageFont_Click(object sender, EventArgs e)
        {
            if (this.fontDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lblSampleSystemMessageFont.Font = this.fontDialog1.Font;
            }
        }
        private void btnOperatorMessageFont_Click(object sender, EventArgs e)
        {
            if (this.fontDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lblOperatorMessageFont.Font = this.fontDialog1.Font;
            }
        }
        /// <summary>
        /// Accepts an image only if it is at most 55 pixels high and 511 wide. A 500×55 image is
        /// kept, while a 512×40 image is rejected.
        /// </summary>
        private void btnBrowseLogoImage_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog FileDialog = new OpenFileDialog();
                FileDialog.Filter = "Images (*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF|All files (*.*)|*.*";
                FileDialog.Title = "Select your .JPG file";
                if (FileDialog.ShowDialog() == DialogResult.OK)
                {
                    // If the file cannot be read as an image, the Bitmap constructor throws and
                    // the catch below keeps the previous image and path.
                    Bitmap _BackgroundImageTemp = new Bitmap(FileDialog.FileName);
                    if (_BackgroundImageTemp.Height <= 55 && _BackgroundImageTemp.Width <= 511)
                    {
                        this.picImageToUpload.BackgroundImage = _BackgroundImageTemp;
                        this.txtPoweredBy.Text = FileDialog.FileName;
                    }
                    else
                    {
                        // On rejection, the default powered-by path and the noimage placeholder
                        // are restored.
                        MessageBox.Show("This image is too large for the display area. Please select a different image\r\nPlease make sure the Height is less than 56 and the Width is less than 511", "Image too Large", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txtPoweredBy.Text = @"\AppImages\poweredBy.jpg";
                        this.picImageToUpload.BackgroundImage = SyraLin.Properties.Resources.noimage;
                    }
                    _BackgroundImageTemp = null;
                }
                FileDialog = null;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        private void btnEdit_BGColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.picEdit_BGColor.BackColor = this.colorDialog1.Color;
            }
        }
        private void btnEdit_GlobalColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.picEdit_GlobalColor.BackColor = this.colorDialog1.Color;
            }
        }
        private void btnEdit_GlobalFont_Click(object sender, EventArgs e)
        {
            if (this.fontDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lblEditGlobalFont.Font = this.fontDialog1.Font;
            }
        }
        private void btnEdit_VisitorColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.picEdit_VisitorColor.BackColor = this.colorDialog1.Color;
            }
        }
        private void btnEdit_VisitorFont_Click(object sender, EventArgs e)
        {
            if (this.fontDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lblEditVisitorFont.Font = this.fontDialog1.Font;
            }
        }
        /// <summary>
        /// Despite its name, this button sets the system-message swatch.
        /// </summary>
        private void btnEdit_MessageColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.picEdit_SystemColor.BackColor = this.colorDialog1.Color;
            }
        }
        private void btnEdit_SystemFont_Click(object sender, EventArgs e)
        {
            if (this.fontDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lblEditSystemFont.Font = this.fontDialog1.Font;
            }
        }
        private void btnEdit_OperatorColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.picEdit_OperatorColor.BackColor = this.colorDialog1.Color;
            }
        }
        private void btnEdit_OperatorFont_Click(object sender, EventArgs e)
        {
            if (this.fontDialog1.ShowDialog() == DialogResult.OK)
            {
                this.lblEditOperatorFont.Font = this.fontDialog1.Font;
            }
        }
        /// <summary>
        /// Applies the same 55×511 limit to the edit tab's powered-by image. A rejected image
        /// leaves the path empty instead of restoring the default path.
        /// </summary>
        private void btnEditPoweredByImage_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog FileDialog = new OpenFileDialog();
                FileDialog.Filter = "Images (*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF|All files (*.*)|*.*";
                FileDialog.Title = "Select your .JPG file";
                if (FileDialog.ShowDialog() == DialogResult.OK)
                {
                    Bitmap _BackgroundImageTemp = new Bitmap(FileDialog.FileName);
                    if (_BackgroundImageTemp.Height <= 55 && _BackgroundImageTemp.Width <= 511)
                    {
                        this.picEditPoweredByImage.BackgroundImage = _BackgroundImageTemp;
                        this.txtEditedPoweredByImage.Text = FileDialog.FileName;
                    }
                    else
                    {
                        MessageBox.Show("This image is too large for the display area. Please select a different image\r\nPlease make sure the Height is less than 56 and the Width is less than 511", "Image too Large", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.txtEditedPoweredByImage.Text = "";
                        this.picEditPoweredByImage.BackgroundImage = SyraLin.Properties.Resources.noimage;
                    }
                    _BackgroundImageTemp = null;
                }
                FileDialog = null;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #region update server code
        /// <summary>
        /// Sends an edited template as an update. It returns silently, with nothing changed, if the
        /// design is null, has no positive WebsiteID, has no logo bytes, or has no name.
        /// </summary>
        private void UploadTemplate(CSAPIOBJRef.APIObjects.oWindowDesign _ItemTemplate)
        {
            if (_ItemTemplate == null)
            {
                return;
            }
            if (_ItemTemplate.WebsiteID <= 0)
            {
                return;
            }
            if (_ItemTemplate.LogoImageBinaryData == null)
            {
                return;
            }
            else if (_ItemTemplate.LogoImageBinaryData.Length <= 0)
            {
                return;
            }
            else if (string.IsNullOrEmpty(_ItemTemplate.TemplateName))
            {
                return;
            }
            // Disables the explorer buttons and shows the uploading panel; UploadComplete or
            // UploadError undoes both when the reply arrives.
            this._ParentForm.EnableDisableExplorerButtons(false);
            this.panelUploadingImages.BringToFront();
            // Overwrites the caller's action so that the reply is handled by the
            // UpdateConversationWindowTemplate case.
            _ItemTemplate.ItemAction = IconItemAction.UpdateConversationWindowTemplate;
            _ParentForm.MainForm.CS_AGSXMPP_Client.ConversationWindowDesignUpdate(_ItemTemplate);
        }
        /// <summary>
        /// Sends a new template marked AddConversationWindowTemplate. Unlike UploadTemplate it does
        /// not require logo bytes, only a positive WebsiteID and a name.
        /// </summary>
        private void CreateCustomWithDefaultLogo(CSAPIOBJRef.APIObjects.oWindowDesign _ItemTemplate)
        {
            try
            {
                if (_ItemTemplate == null)
                {
                    return;
                }
                if (_ItemTemplate.WebsiteID <= 0)
                {
                    return;
                }
                else if (string.IsNullOrEmpty(_ItemTemplate.TemplateName))
                {
                    return;
                }
                this._ParentForm.EnableDisableExplorerButtons(false);
                this.panelUploadingImages.BringToFront();
                _ItemTemplate.ItemAction = IconItemAction.AddConversationWindowTemplate;
                _ParentForm.MainForm.CS_AGSXMPP_Client.ConversationWindowDesignUpdate(_ItemTemplate);
            }
            catch
            {
                this.panelManagePopups.BringToFront();
                _ParentForm.EnableDisableExplorerButtons(true);
                this.txtPoweredBy.Text = @"\AppImages\poweredBy.jpg";
                return;
            }
        }
        #endregion
        #endregion
    }
}
