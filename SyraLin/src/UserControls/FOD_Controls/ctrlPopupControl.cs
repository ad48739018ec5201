/*
 * Lets the user view, activate, create, edit and delete popup chat invitation templates for the
 * websites held by the parent container form. Seven panels fill the control and sit on top of each
 * other; each handler shows one by bringing it to the front. Requests go out through the client's
 * PopupTemplatesUpdate with an ItemAction of List, Added, Edited, Active or Removed. Replies come
 * back through the AddPopupTemplateItem and UpdatedPopupTemplateItem events, are cached in
 * _PopupItems and are mirrored by name into two combos. Previews are HTML strings from
 * GetSampleTemplate shown in a new WebBrowser, and title styling is stored as font tags that
 * GetTitleStyles writes and AddTextStyles reads back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using CSAPIOBJRef;
using System.Collections;
using CSAPIOBJRef.APIObjects;

namespace SyraLin.UserControls.FOD_Controls
{
    /// <summary>
    /// Summary description for ctrlPopupControl.
    /// </summary>
    public class ctrlPopupControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Gives access to the website list, to the main form's client used for every request, and
        /// to EnableDisableExplorerButtons, which locks the explorer buttons while an upload is
        /// pending.
        /// </summary>
        private frmFeatureContainer _ParentForm;
        private CSAPIOBJRef.APIObjects.oFeatureOnDemand _FOD;
        /// <summary>
        /// The manage panel. Its preview browser is always placed at (31,145), and UploadComplete
        /// returns here.
        /// </summary>
        private System.Windows.Forms.Panel panelManagePopups;
        /// <summary>
        /// Template names for the manage panel. Navigation uses its SelectedIndex as an index into
        /// _PopupItems, so entries must be added in the same order as the cached items.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbPopupTemplates;
        private DevComponents.DotNetBar.ButtonX btnSetActive;
        private DevComponents.DotNetBar.ButtonX btnNext;
        private DevComponents.DotNetBar.ButtonX btnBack;
        private DevComponents.DotNetBar.ButtonX btnEnd;
        private DevComponents.DotNetBar.ButtonX btnStart;
        /// <summary>
        /// Website list for the manage panel. The edit panel's website combo follows it.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxManageTabWebsites;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.LabelX labelX26;
        private DevComponents.DotNetBar.LabelX labelX28;
        /// <summary>
        /// The edit panel. It is filled from the cached template picked in
        /// comboBoxAvailableTemplates.
        /// </summary>
        private System.Windows.Forms.Panel panelEditPopups;
        private DevComponents.DotNetBar.ButtonX btnDeleteTemplate;
        private DevComponents.DotNetBar.ButtonX btnEditTemplatesBrowseTitleFont;
        private DevComponents.DotNetBar.ButtonX btnEditTemplatesSubTitleFont;
        /// <summary>
        /// Names of the templates that can be edited or deleted. The add handler fills it with only
        /// the templates whose WebsiteID is above zero.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxAvailableTemplates;
        private DevComponents.DotNetBar.ButtonX btnEditTemplatesUpdate;
        private DevComponents.DotNetBar.ButtonX btnEditTemplatesViewSample;
        private DevComponents.DotNetBar.ButtonX btnEditTemplatesChangeBackColor;
        private DevComponents.DotNetBar.ButtonX btnEditTemplatesBrowseNoImage;
        private DevComponents.DotNetBar.ButtonX btnEditTemplatesBrowseYesImage;
        private DevComponents.DotNetBar.ButtonX btnEditTemplatesBrowseBGImage;
        private DevComponents.DotNetBar.Controls.TextBoxX txtEditTemplatesBackColor;
        /// <summary>
        /// The three edit image fields are read-only. They hold either a
        /// "&lt;TemplateName&gt;/chatInv_*.gif" placeholder or a local path set by the Browse
        /// buttons.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtEditTemplatesNoImage;
        private DevComponents.DotNetBar.Controls.TextBoxX txtEditTemplatesYesImage;
        private DevComponents.DotNetBar.Controls.TextBoxX txtEditTemplatesBGImage;
        private DevComponents.DotNetBar.Controls.TextBoxX txtEditTemplatesSubTitleMessage;
        private DevComponents.DotNetBar.Controls.TextBoxX txtEditTemplatesTitleMessage;
        /// <summary>
        /// Read-only, so values change only through the arrows or code, between 1 and 275. The
        /// width box below is the same with a range of 1 to 375.
        /// </summary>
        private System.Windows.Forms.NumericUpDown txtEditTemplatesHeight;
        private System.Windows.Forms.NumericUpDown txtEditTemplatesWidth;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.LabelX labelX20;
        /// <summary>
        /// Website list for the edit panel. Its selection supplies the WebsiteID for edits and for
        /// the reload after a delete.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEditTemplateWebsites;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX25;
        /// <summary>
        /// The create panel. Both client event handlers also use it to test InvokeRequired.
        /// </summary>
        private System.Windows.Forms.Panel panelCreatePopups;
        private DevComponents.DotNetBar.ButtonX btnCreateTemplateSubTitleFont;
        private DevComponents.DotNetBar.ButtonX btnCreateTemplateTitleFont;
        /// <summary>
        /// Website list for the create panel. It is not kept in step with the other two website
        /// combos.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxCreatePopupWebsites;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX btnCreateNewPopup;
        private DevComponents.DotNetBar.ButtonX btnViewCreatedSample;
        private DevComponents.DotNetBar.ButtonX btnBrowseChangeBackColor;
        private DevComponents.DotNetBar.ButtonX btnBrowseNoImage;
        private DevComponents.DotNetBar.ButtonX btnBrowseYesImage;
        private DevComponents.DotNetBar.ButtonX btnBrowseBgImage;
        /// <summary>
        /// Holds the back colour text, either a colour name or "#RRGGBB". It is copied into the
        /// template and the CSS unchanged.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtCreateTemplateBackColor;
        /// <summary>
        /// The create image fields are read-only and hold local file paths. The Browse handlers
        /// clear a field when the picked image is too large.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtCreateTemplateNoImage;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCreateTemplateYesImage;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCreateTemplateBgImage;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCreateTemplateSubTitleMessage;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCreateTemplateTitleMessage;
        /// <summary>
        /// The new template's name. Create checks it against the cached templates of the chosen
        /// website.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtTemplateName;
        /// <summary>
        /// Read-only up-downs for the new template's size, limited to 1 to 275 high and 1 to 375
        /// wide.
        /// </summary>
        private System.Windows.Forms.NumericUpDown UpDownHeight;
        private System.Windows.Forms.NumericUpDown UpDownWidth;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX27;
        /// <summary>
        /// Preview panel for the create form. Its browser sits at (31,160).
        /// </summary>
        private System.Windows.Forms.Panel panelViewingSampleTemplate;
        private DevComponents.DotNetBar.LabelX lblViewingSampleTemplateName;
        private DevComponents.DotNetBar.ButtonX btnBackToEdit;
        private DevComponents.DotNetBar.ButtonX btnSaveSample;
        private DevComponents.DotNetBar.LabelX labelX29;
        private DevComponents.DotNetBar.LabelX labelX30;
        private DevComponents.DotNetBar.LabelX labelX31;
        /// <summary>
        /// Shown while an add or edit upload waits for its reply. Its preview browser sits at
        /// (37,166).
        /// </summary>
        private System.Windows.Forms.Panel panelUploadingImages;
        private DevComponents.DotNetBar.LabelX lblUploadProgress;
        private DevComponents.DotNetBar.LabelX labelX22;
        private DevComponents.DotNetBar.LabelX labelX23;
        private DevComponents.DotNetBar.LabelX labelX24;
        /// <summary>
        /// Switched to Marquee when an upload starts and back to Standard when the reply arrives.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarUpload;
        private System.Windows.Forms.Panel panelViewingEditedTemplate;
        private DevComponents.DotNetBar.LabelX lblEditingTemplateName;
        private DevComponents.DotNetBar.ButtonX btnBackToEditing;
        private DevComponents.DotNetBar.ButtonX btnSaveEditedTemplate;
        private DevComponents.DotNetBar.LabelX labelX33;
        private DevComponents.DotNetBar.LabelX labelX34;
        private DevComponents.DotNetBar.LabelX labelX35;
        /// <summary>
        /// Added first to the control's Controls collection, so it starts in front. It is brought
        /// forward again each time a template list is requested.
        /// </summary>
        private System.Windows.Forms.Panel panelLoadingImages;
        private DevComponents.DotNetBar.LabelX lblProgress;
        private DevComponents.DotNetBar.LabelX labelX106;
        private DevComponents.DotNetBar.LabelX labelX109;
        private DevComponents.DotNetBar.LabelX labelX124;
        /// <summary>
        /// A marquee bar set in the designer; no handler changes it.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Index of the template shown on the manage panel, used for both _PopupItems and
        /// cmbPopupTemplates.
        /// </summary>
        private int CurrentIndex;
        private bool ShownDefault;
        /// <summary>
        /// Set from the IsEdited argument each time UploadPopupTemplate runs.
        /// </summary>
        private bool IsEdit;
        /// <summary>
        /// True from the moment an edit request is sent until the next UpdatedPopupTemplateItem
        /// reply.
        /// </summary>
        private bool IsImageUpdate;
        /// <summary>
        /// Templates of the currently chosen website, in arrival order. It is replaced by a new
        /// list whenever the website changes or a template is deleted.
        /// </summary>
        private ArrayList _PopupItems = new ArrayList();
        /// <summary>
        /// This field, the next one and the icon are set once by HandlePrivateLabeling from the
        /// affiliate setting.
        /// </summary>
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";
        private Icon _CompanyIcon;
        /// <summary>
        /// Subscribes to the client's template events for the life of the control. The handlers
        /// marshal to the UI thread themselves.
        /// </summary>
        public ctrlPopupControl(CSAPIOBJRef.APIObjects.oFeatureOnDemand FOD, frmFeatureContainer _frmParent)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The parent form must be stored before HandlePrivateLabeling and the subscriptions
            // below, because both read through it.
            _ParentForm = _frmParent;
            _FOD = FOD;
            // Picks the display texts and the icon before any event can arrive.
            HandlePrivateLabeling();
            // Edit and add replies arrive here. Delete, list and activate requests do not come
            // back through this handler in the code shown.
            _ParentForm.MainForm.CS_AGSXMPP_Client.UpdatedPopupTemplateItem += new SyraLin.ClientAPI.ClientP.dgUpdatedPopupTemplateItem(CS_AGSXMPP_Client_UpdatedPopupTemplateItem);
            // Every template of a list load arrives through this event one by one, as does a newly
            // added template.
            _ParentForm.MainForm.CS_AGSXMPP_Client.AddPopupTemplateItem += new SyraLin.ClientAPI.ClientP.dgAddPopupTemplateItem(CS_AGSXMPP_Client_AddPopupTemplateItem);
            // Keeps the client instance that was subscribed, so the Disposed handler unsubscribes
            // from that same object.
            SyraLin.ClientAPI.ClientP client = _ParentForm.MainForm.CS_AGSXMPP_Client;
            // Without the unsubscribe the client would keep a reference to this control and go on
            // raising events into it after disposal.
            Disposed += delegate { client.UpdatedPopupTemplateItem -= CS_AGSXMPP_Client_UpdatedPopupTemplateItem; client.AddPopupTemplateItem -= CS_AGSXMPP_Client_AddPopupTemplateItem; };
            
        }

        /// <summary>
        /// Fills the three website combos in _WebsiteList order, so a combo index is used directly
        /// as an index into _WebsiteList everywhere. Templates are requested once, for the first
        /// website, as it is added. With no websites nothing is requested.
        /// </summary>
        private void ctrlPopupControl_Load(object sender, System.EventArgs e)
        {
            // Each website is added to all three combos in the same position, which keeps their
            // indexes equal to indexes into _WebsiteList.
            foreach (oWebsite website in _ParentForm._WebsiteList)
            {
                // The combos show the domain text only. The oWebsite object is found again later
                // by index.
                comboBoxManageTabWebsites.Items.Add(website.Domain);
                comboBoxCreatePopupWebsites.Items.Add(website.Domain);
                comboBoxEditTemplateWebsites.Items.Add(website.Domain);
                // Count is 1 only right after the first website has been added, so the selection
                // and the list request happen once.
                if (comboBoxManageTabWebsites.Items.Count == 1)
                {
                    // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
                    // these three lines send no extra list requests.
                    comboBoxManageTabWebsites.SelectedIndex = 0;
                    comboBoxCreatePopupWebsites.SelectedIndex = 0;
                    comboBoxEditTemplateWebsites.SelectedIndex = 0;
                    //Request load of ItemTemplates
                    oPopupItem curItem = new oPopupItem();
                    // SelectedIndex is 0 here, so this is the first website's ID.
                    curItem.WebsiteID = ((oWebsite)_ParentForm._WebsiteList[(int)comboBoxManageTabWebsites.SelectedIndex]).ID;
                    // A List request carries only the website id. The templates come back one at a
                    // time through AddPopupTemplateItem.
                    curItem.ItemAction = IconItemAction.List;
                    _ParentForm.MainForm.CS_AGSXMPP_Client.PopupTemplatesUpdate(curItem);
                    curItem = null;
                    // The loading panel stays in front until TemplatesLoaded brings the manage
                    // panel forward.
                    panelLoadingImages.BringToFront();
                }
            }
        }
        /// <summary>
        /// Brings the manage panel forward over the loading panel.
        /// </summary>
        public void TemplatesLoaded()
        {
            // Public so that code outside this control can end the loading view once the list has
            // arrived.
            panelManagePopups.BringToFront();   
        }
        /// <summary>
        /// The sender must be a DotNetBar ButtonItem; its Name picks the panel, and unknown names
        /// are ignored. The manage view shows the built-in default preview (a null item), not the
        /// selected template.
        /// </summary>
        public void MnuNavigate_Click(object sender, System.EventArgs e)
        {
            // A cast failure throws InvalidCastException; there is no catch here.
            switch (((DevComponents.DotNetBar.ButtonItem)sender).Name)
            {
                case "btnManagePopups":
                    panelManagePopups.BringToFront();
                    // Rebuilds the manage preview every time the panel is chosen, so an earlier
                    // preview of a selected template is replaced by the default one.
                    ChangePanelWebBrowser(panelManagePopups, null, false, new Point(31, 145), false);
                    break;
                case "btnCreatePopups":
                    panelCreatePopups.BringToFront();
                    break;
                case "btnEditPopups":
                    // Create and edit keep whatever values their fields held before.
                    panelEditPopups.BringToFront(); ;
                    break;
            }
        }
        /// <summary>
        /// Replaces the preview browser on the given panel and brings that panel to the front. Any
        /// earlier browser named "webBrowserSample" is removed first, so each panel holds at most
        /// one. The break is needed because changing Controls inside the foreach would invalidate
        /// the enumeration.
        /// </summary>
        private void ChangePanelWebBrowser(Panel _PanelContainer, oPopupItem _ItemTemplate, bool UseLocalImages, Point _Location, bool IsEdited)
        {
            // Only the first browser with that name is removed. Since each call adds exactly one,
            // this keeps the count at one per panel.
            foreach (Control control in _PanelContainer.Controls)
            { 
                if(control.Name == "webBrowserSample")
                {
                    _PanelContainer.Controls.Remove(control);
                    break;
                }
            }
            // A new browser is created on every call rather than reusing the old one; the old one
            // is only removed from the panel.
            System.Windows.Forms.WebBrowser webBrowserSample = new System.Windows.Forms.WebBrowser();
            // Navigation, drops, the context menu and shortcuts are off, so clicks in the preview
            // cannot leave the generated page.
            webBrowserSample.AllowNavigation = false;
            webBrowserSample.AllowWebBrowserDrop = false;
            webBrowserSample.IsWebBrowserContextMenuEnabled = false;
            webBrowserSample.Location = _Location;
            // Minimum size for the control; the actual size is set to 400 by 300 below.
            webBrowserSample.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowserSample.Name = "webBrowserSample";
            // Stops script errors in the generated page from opening dialogs.
            webBrowserSample.ScriptErrorsSuppressed = true;
            webBrowserSample.ScrollBarsEnabled = false;
            // The size is fixed whatever the template's width and height. The template table sets
            // its own size inside this area.
            webBrowserSample.Size = new System.Drawing.Size(400, 300);
            webBrowserSample.TabIndex = 19;
            webBrowserSample.WebBrowserShortcutsEnabled = false;
            // The browser must be in the panel's Controls before the DocumentText line below.
            _PanelContainer.Controls.Add(webBrowserSample);
            // The HTML is set after the control has been added to the panel.
            webBrowserSample.DocumentText = GetSampleTemplate(_ItemTemplate, UseLocalImages, IsEdited);
            // Z-order first within the panel, then the panel within the control, so the preview
            // ends up visible.
            webBrowserSample.BringToFront();
            _PanelContainer.BringToFront();
            // Clears only the local; the panel still holds and owns the browser.
            webBrowserSample = null;
        }

        /// <summary>
        /// With an empty list the index is -1; the exception is caught and the view stays as it
        /// was.
        /// </summary>
        private void btnEnd_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With three items this shows index 2. With none, the index is -1 and the
                // ArrayList throws.
                ChangePanelWebBrowser(panelManagePopups, (oPopupItem)_PopupItems[_PopupItems.Count - 1], false, new Point(31, 145), false);
                // CurrentIndex and the combo are updated only after the preview succeeds, so a
                // failure leaves both as they were.
                CurrentIndex = _PopupItems.Count - 1;
                cmbPopupTemplates.SelectedIndex = CurrentIndex;
            }
            catch (Exception ex)
            {
                // Calling ToString only discards the exception; nothing is logged or shown.
                ex.ToString();
            }
        }

        /// <summary>
        /// Next at the last template falls back to End, which shows the last one again.
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With Count 3 and CurrentIndex 1, 2 is not above 2, so index 2 is shown. At
                // CurrentIndex 2 the test fails and End is called.
                if (CurrentIndex + 1 <= _PopupItems.Count - 1)
                {
                    ChangePanelWebBrowser(panelManagePopups, (oPopupItem)_PopupItems[CurrentIndex + 1], false, new Point(31, 145), false);
                    CurrentIndex = CurrentIndex + 1;
                    cmbPopupTemplates.SelectedIndex = CurrentIndex;
                }
                else
                {
                    // The sender and the event arguments are not read by End, so nulls are passed.
                    btnEnd_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Back at the first template falls back to Start. With an empty list the exception is
        /// caught and nothing changes.
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            try
            {
                // At CurrentIndex 0 the test fails and Start runs, which shows index 0 again.
                if (CurrentIndex - 1 >= 0)
                {
                    ChangePanelWebBrowser(panelManagePopups, (oPopupItem)_PopupItems[CurrentIndex - 1], false, new Point(31, 145), false);
                    CurrentIndex = CurrentIndex - 1;
                    cmbPopupTemplates.SelectedIndex = CurrentIndex;
                }
                else
                {
                    // The arguments are not read by Start, so nulls are passed.
                    btnStart_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Shows the first cached template. With an empty list, index 0 throws and the catch leaves
        /// everything unchanged.
        /// </summary>
        private void btnStart_Click(object sender, System.EventArgs e)
        {            
            try
            {
                // Index 0 is read from _PopupItems, which is in arrival order, not sorted.
                ChangePanelWebBrowser(panelManagePopups, (oPopupItem)_PopupItems[0], false, new Point(31, 145), false);
                CurrentIndex = 0;
                cmbPopupTemplates.SelectedIndex = CurrentIndex;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// A SelectedIndex of -1 throws inside and is ignored.
        /// </summary>
        private void cmbPopupTemplates_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            try
            {
                // The combo index is used directly as the list index, which relies on both holding
                // the same order.
                ChangePanelWebBrowser(panelManagePopups, (oPopupItem)_PopupItems[cmbPopupTemplates.SelectedIndex], false, new Point(31, 145), false);
                // Set after the preview, so CurrentIndex is left unchanged if the lookup throws.
                CurrentIndex = cmbPopupTemplates.SelectedIndex;
            }
            catch { }
        }
        /// <summary>
        /// Runs for each template the client reports, both during list loads and after an upload.
        /// It may be raised off the UI thread, so it re-enters itself through Invoke, which blocks
        /// until the UI thread has run it. Any exception is swallowed.
        /// </summary>
        private void CS_AGSXMPP_Client_AddPopupTemplateItem(CSAPIOBJRef.APIObjects.oPopupItem PopupTemplateItem)
        {
            try
            {
                // The panel was created on the UI thread, so its InvokeRequired shows whether this
                // call came from another thread.
                if (panelCreatePopups.InvokeRequired)
                {
                    SyraLin.ClientAPI.ClientP.dgAddPopupTemplateItem del = new SyraLin.ClientAPI.ClientP.dgAddPopupTemplateItem(CS_AGSXMPP_Client_AddPopupTemplateItem);
                    // Invoke runs this same method again on the UI thread, where InvokeRequired is
                    // false and the else branch does the work.
                    this.Invoke(del, new object[] { PopupTemplateItem });
                }
                else
                {
                    // Only templates with WebsiteID above zero are offered for editing. Delete
                    // refuses the others as defaults.
                    if (!comboBoxAvailableTemplates.Items.Contains(PopupTemplateItem.TemplateName) && PopupTemplateItem.WebsiteID > 0)
                    {
                        // Name-based de-duplication keeps the edit combo to one entry per name.
                        comboBoxAvailableTemplates.Items.Add(PopupTemplateItem.TemplateName);
                    }
                    // Names are de-duplicated in the manage combo, but every new item is still
                    // added to _PopupItems. Navigation indexes both with the same number, so the
                    // two stay aligned only while template names are unique within one load.
                    if (!cmbPopupTemplates.Items.Contains(PopupTemplateItem.TemplateName))
                    {
                        cmbPopupTemplates.Items.Add(PopupTemplateItem.TemplateName);
                        // Preselection needs a chosen website; with no selection it is skipped and
                        // only the lists are filled.
                        if (comboBoxManageTabWebsites.SelectedIndex > -1)
                        {
                            // When the website's PopupInviteHtml is numeric, it holds the id of
                            // the active template, and that template is preselected and previewed
                            // as it arrives. When it is not numeric, the template with id 1 is
                            // preselected instead.
                            if (VBScript.String.isNumeric(((oWebsite)_ParentForm._WebsiteList[(int)comboBoxManageTabWebsites.SelectedIndex]).PopupInviteHtml))
                            {
                                // Example: a PopupInviteHtml of "12" selects and previews the
                                // template whose ID is 12, whenever it arrives during the load.
                                if (Convert.ToInt32(((oWebsite)_ParentForm._WebsiteList[(int)comboBoxManageTabWebsites.SelectedIndex]).PopupInviteHtml) == PopupTemplateItem.ID)
                                {
                                    // Selecting by name sets SelectedIndex, which the next line
                                    // copies into CurrentIndex.
                                    cmbPopupTemplates.SelectedItem = PopupTemplateItem.TemplateName;
                                    CurrentIndex = cmbPopupTemplates.SelectedIndex;
                                    // Previews the arriving item itself rather than reading it
                                    // back from _PopupItems, which happens only further down.
                                    ChangePanelWebBrowser(panelManagePopups, PopupTemplateItem, false, new Point(31, 145), false);
                                }
                            }
                            else if (PopupTemplateItem.ID == 1)
                            {
                                cmbPopupTemplates.SelectedItem = PopupTemplateItem.TemplateName;
                                CurrentIndex = cmbPopupTemplates.SelectedIndex;
                                ChangePanelWebBrowser(panelManagePopups, PopupTemplateItem, false, new Point(31, 145), false);
                            }
                        }
                    }
                    
                    // Contains compares with oPopupItem's Equals.
                    if (!_PopupItems.Contains(PopupTemplateItem))
                    {
                        // Appended last, after the combos, so a new name gets the same position in
                        // cmbPopupTemplates and _PopupItems.
                        _PopupItems.Add(PopupTemplateItem);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Handles the reply to an add or edit upload. An Edited reply copies the new fields into
        /// the cached object in place, so the list entry keeps its index. An Added reply replaces
        /// the cached object with the same id, or adds it through the add handler. Any other action
        /// only resets the progress bar and IsImageUpdate.
        /// </summary>
        private void CS_AGSXMPP_Client_UpdatedPopupTemplateItem(CSAPIOBJRef.APIObjects.oPopupItem PopupTemplateItem)
        {
            // Same thread test as the add handler; Invoke re-enters this method on the UI thread.
            if (panelCreatePopups.InvokeRequired)
            {
                SyraLin.ClientAPI.ClientP.dgUpdatedPopupTemplateItem del = new SyraLin.ClientAPI.ClientP.dgUpdatedPopupTemplateItem(CS_AGSXMPP_Client_UpdatedPopupTemplateItem);
                this.Invoke(del, new object[] { PopupTemplateItem });
            }
            else
            {
                // Ends the marquee started by UploadPopupTemplate, whether the upload worked or
                // not.
                progressBarUpload.ProgressType = DevComponents.DotNetBar.eProgressItemType.Standard;
                // Set when an Added reply's id is already in the cache, so the item is not added a
                // second time.
                bool IsMatch = false;
                switch (PopupTemplateItem.ItemAction)
                {
                    case IconItemAction.Edited:
                        // Any status other than Completed is reported as a failed upload.
                        if (PopupTemplateItem.ItemStatus == IconItemAction.Completed)
                        {
                            // Matched by ID. TemplateName, WebsiteID and ID are not copied, so the
                            // entry keeps its position in both combos.
                            for (int i = 0; i < _PopupItems.Count; i++)
                            {
                                if (((oPopupItem)_PopupItems[i]).ID == PopupTemplateItem.ID)
                                {
                                    ((oPopupItem)_PopupItems[i]).Title = PopupTemplateItem.Title;
                                    ((oPopupItem)_PopupItems[i]).TitleFont = PopupTemplateItem.TitleFont;
                                    ((oPopupItem)_PopupItems[i]).SubTitle = PopupTemplateItem.SubTitle;
                                    ((oPopupItem)_PopupItems[i]).SubTitleFont = PopupTemplateItem.SubTitleFont;
                                    ((oPopupItem)_PopupItems[i]).BackColor = PopupTemplateItem.BackColor;
                                    ((oPopupItem)_PopupItems[i]).Height = PopupTemplateItem.Height;
                                    ((oPopupItem)_PopupItems[i]).Width = PopupTemplateItem.Width;
                                    ((oPopupItem)_PopupItems[i]).BackgroundImageBinaryData = PopupTemplateItem.BackgroundImageBinaryData;
                                    ((oPopupItem)_PopupItems[i]).YesImageBinaryData = PopupTemplateItem.YesImageBinaryData;
                                    ((oPopupItem)_PopupItems[i]).NoImageBinaryData = PopupTemplateItem.NoImageBinaryData;
                                    // Stops at the first match; a later entry with the same ID is
                                    // left as it was.
                                    break;
                                }
                            }
                            // Runs even when no cached entry matched the ID.
                            UploadComplete(PopupTemplateItem.TemplateName);
                        }
                        else
                        {
                            // Clears both forms and shows the failure, which ends the wait that
                            // btnEditTemplatesUpdate started.
                            UploadError("Error occured during upload and the popup template was not saved.");
                        }
                        break;
                    case IconItemAction.Added:
                        // Only a Completed status updates the cache; any other status is reported
                        // as a failure.
                        if (PopupTemplateItem.ItemStatus == IconItemAction.Completed)
                        {
                            for (int i = 0; i < _PopupItems.Count; i++)
                            {
                                // Same ID-based match as the edit branch, but here the whole
                                // object is replaced.
                                if (((oPopupItem)_PopupItems[i]).ID == PopupTemplateItem.ID)
                                {
                                    // An id that is already cached is replaced in the same slot,
                                    // so the combo index still matches.
                                    _PopupItems[i] = PopupTemplateItem;
                                    // Keeps the add handler below from appending a second copy.
                                    IsMatch = true;
                                    break;
                                }
                            }
                            // Only a template that is not cached yet is appended.
                            if (!IsMatch)
                            {
                                // Routed through the add handler so the combo entries and the
                                // preselection logic also run for the new template.
                                CS_AGSXMPP_Client_AddPopupTemplateItem(PopupTemplateItem);
                            }
                            // Shows the manage panel, re-enables the explorer buttons and clears
                            // both forms.
                            UploadComplete(PopupTemplateItem.TemplateName);
                        }
                        else
                        {
                            UploadError("Error occured during upload and the popup template was not saved.");
                        }
                        break;
                }
            }
            // Outside the else, so it also runs on the calling thread after Invoke returns.
            IsImageUpdate = false;
        }
        /// <summary>
        /// Ends an upload by re-enabling the explorer buttons that were disabled when it started,
        /// and by clearing both forms. The message argument is the template name.
        /// </summary>
        private void UploadComplete(string message)
        {
            // The manage panel is shown before the message box, so it is visible behind the
            // dialog.
            panelManagePopups.BringToFront();
            // Undoes the EnableDisableExplorerButtons(false) done when the upload started.
            _ParentForm.EnableDisableExplorerButtons(true);
            // Both forms are cleared, so a later create or edit starts from the defaults.
            ResetPopupCreateControls();
            // The message box is modal, so this call returns only after the user closes it.
            MessageBox.Show("Upload Completed\r\nTemplate Name: " + message + " was saved.", "Update Completed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Returns to the create panel even when an edit failed. The values that were entered are
        /// cleared.
        /// </summary>
        private void UploadError(string message)
        {
            // The create panel is shown for both failed creates and failed edits.
            panelCreatePopups.BringToFront();
            // Re-enables the explorer buttons so the user can leave the page after the failure.
            _ParentForm.EnableDisableExplorerButtons(true);
            ResetPopupCreateControls();
            // The text passed in is added to the message as it is.
            MessageBox.Show("Upload Failed:\r\n" + message);
        }
        /// <summary>
        /// Restores both the create and the edit form to their starting values: back colour
        /// "#D6D6D6", 8.5 pt black titles, 375 wide by 275 high. These equal the up-down maxima and
        /// the size and colour of the built-in default template.
        /// </summary>
        private void ResetPopupCreateControls()
        {
            // Gray text marks the back colour as the untouched default.
            txtCreateTemplateBackColor.Text = "#D6D6D6";
            txtCreateTemplateBackColor.ForeColor = Color.Gray;
            txtCreateTemplateBgImage.Text = "";
            txtCreateTemplateNoImage.Text = "";
            txtCreateTemplateYesImage.Text = "";
            txtTemplateName.Text = "";
            txtCreateTemplateSubTitleMessage.ForeColor = Color.Black;
            // A new 8.5 pt font replaces any font chosen in the dialog, so the next GetTitleStyles
            // call writes the default face.
            txtCreateTemplateSubTitleMessage.Font = new Font("Microsoft Sans Serif", 8.5F);
            txtCreateTemplateSubTitleMessage.Text = "";
            txtCreateTemplateTitleMessage.ForeColor = Color.Black;
            txtCreateTemplateTitleMessage.Font = new Font("Microsoft Sans Serif", 8.5F);
            txtCreateTemplateTitleMessage.Text = "";
            // 275 and 375 are the up-down maxima; they are valid for both up-downs and never throw
            // here.
            UpDownHeight.Value = 275;
            UpDownWidth.Value = 375;
            // The edit form is reset to the same values as the create form.
            txtEditTemplatesBackColor.Text = "#D6D6D6";
            txtEditTemplatesBackColor.ForeColor = Color.Gray;
            txtEditTemplatesBGImage.Text = "";
            txtEditTemplatesYesImage.Text = "";
            txtEditTemplatesNoImage.Text = "";
            txtEditTemplatesSubTitleMessage.ForeColor = Color.Black;
            txtEditTemplatesSubTitleMessage.Font = new Font("Microsoft Sans Serif", 8.5F);
            txtEditTemplatesSubTitleMessage.Text = "";
            txtEditTemplatesTitleMessage.ForeColor = Color.Black;
            txtEditTemplatesTitleMessage.Font = new Font("Microsoft Sans Serif", 8.5F);
            txtEditTemplatesTitleMessage.Text = "";
            // The edit up-downs share the create limits, so these values are also their maxima.
            txtEditTemplatesHeight.Value = 275;
            txtEditTemplatesWidth.Value = 375;
        }
        /// <summary>
        /// Builds the preview HTML. A null item gives the built-in default invitation at 375 by
        /// 275. Otherwise images come from the image server by template name and website id. With
        /// UseLocalImages they come from the create form's file paths instead, and with IsEdited as
        /// well the source is chosen per image. TitleFont and SubTitleFont are opening font tags,
        /// closed here with &lt;/font&gt;.
        /// </summary>
        private string GetSampleTemplate(oPopupItem _ItemTemplate, bool UseLocalImages, bool IsEdited)
        {
            // Null is passed by the manage menu handler to show the built-in invitation rather
            // than a stored one.
            if (_ItemTemplate == null)
            {
                // Fixed markup: the Default image set and a cs_user_id of 0, a 375 by 275 table
                // and the #D6D6D6 background.
                return "<HTML>" +
                                "<BODY>" +
                                "<div id='cs_messagealert'>" +
                                "<table cellpadding='5' cellspacing='0' width='375' height='275' style='background-image: url(http://adsrvr1.syralin.example/AppImages/PopupInviteImage.aspx?imgsetname=Default&imagename=chatInv_bg1&cs_user_id=0); background-position: bottom left; background-repeat: no-repeat; background-color: #D6D6D6; border: 1px solid #999;'>" +
                                    "<tr>" +
                                        "<td colspan='3' valign='top' align='center'>" +
                                            "<font color='#000000' size='3' face='Verdana, Arial, Helvetica, sans-serif'>" +
                                                "<b>An operator would like to assist you with your visit.</b></font>" +
                                        "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td width='125'>&nbsp;</td>" +
                                        "<td colspan='2' valign='middle'>" +
                                            "<font color='#000000' size='2' face='Verdana, Arial, Helvetica, sans-serif'>Would you " +
                                            "like to speak with the operator?</font>" +
                                        "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td width='125'>&nbsp;</td>" +
                                        "<td width='25'>&nbsp;</td>" +
                                        "<td align='center'>" +
                                        "<br>" +
                                        "<img src='http://adsrvr1.syralin.example/AppImages/PopupInviteImage.aspx?imgsetname=Default&imagename=chatInv_yes1&cs_user_id=0' border='0'>" +
                                        "</a></br>" +                                       
                                        "<img src='http://adsrvr1.syralin.example/AppImages/PopupInviteImage.aspx?imgsetname=Default&imagename=chatInv_no1&cs_user_id=0' border='0' border='0' name='nothanks' id='nothanks'>" +
                                        "<br>"+
                                        "<br>"+
                                        "</td></tr></table></div></HTML>" +
                                "</BODY>";
            }
            // Used for stored templates, whose images already exist on the server.
            if(!UseLocalImages)
            {
            // Server images are addressed by imgsetname (the template name), imagename and
            // cs_user_id, which receives the website id.
            return "<HTML>" +
                                "<BODY>" +
                                "<div id='cs_messagealert'>" +
                                "<table cellpadding='5' cellspacing='0' width='" + _ItemTemplate.Width + "' height='" + _ItemTemplate.Height + "' style='background-image: url(http://adsrvr1.syralin.example/AppImages/PopupInviteImage.aspx?imgsetname=" + _ItemTemplate.TemplateName + "&imagename=chatInv_bg1&cs_user_id=" + _ItemTemplate.WebsiteID + "); background-position: bottom left; background-repeat: no-repeat; background-color: " + _ItemTemplate.BackColor + "; border: 1px solid #999;'>" +
                                    "<tr>" +
                                        "<td colspan='3' valign='top' align='center'>" +
                                            _ItemTemplate.TitleFont +                                            
                                                "<b>" + _ItemTemplate.Title + "</b></font>" +
                                        "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td width='125'>&nbsp;</td>" +
                                        "<td colspan='2' valign='middle'>" +
                                        _ItemTemplate.SubTitleFont + _ItemTemplate.SubTitle + "</font>" +
                                        "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td width='125'>&nbsp;</td>" +
                                        "<td width='25'>&nbsp;</td>" +
                                        "<td align='center'>" +
                                        "<br>" +
                                        "<img src='http://adsrvr1.syralin.example/AppImages/PopupInviteImage.aspx?imgsetname=" + _ItemTemplate.TemplateName + "&imagename=chatInv_yes1&cs_user_id=" + _ItemTemplate.WebsiteID + "' border='0'>" +
                                        "</a></br>" +
                                        "<img src='http://adsrvr1.syralin.example/AppImages/PopupInviteImage.aspx?imgsetname=" + _ItemTemplate.TemplateName + "&imagename=chatInv_no1&cs_user_id=" + _ItemTemplate.WebsiteID + "' border='0' border='0' name='nothanks' id='nothanks'>" +
                                        "<br>" +
                                        "<br>" +
                                        "</td></tr></table></div></HTML>" +
                                "</BODY>";
            }
            else 
            {
                // Used by the create panel's preview and upload, where all three images are local
                // files.
                if (!IsEdited)
                {
                    // Reads the create form's path boxes directly rather than the item, so it
                    // previews whatever is currently picked on the create panel.
                    return "<HTML>" +
                                "<BODY>" +
                                "<div id='cs_messagealert'>" +
                                "<table cellpadding='5' cellspacing='0' width='" + _ItemTemplate.Width + "' height='" + _ItemTemplate.Height + "' style='background-image: url(" + txtCreateTemplateBgImage.Text + "); background-position: bottom left; background-repeat: no-repeat; background-color: " + _ItemTemplate.BackColor + "; border: 1px solid #999;'>" +
                                    "<tr>" +
                                        "<td colspan='3' valign='top' align='center'>" +
                                        _ItemTemplate.TitleFont +
                                                "<b>" + _ItemTemplate.Title + "</b></font>" +
                                        "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td width='125'>&nbsp;</td>" +
                                        "<td colspan='2' valign='middle'>" +
                                        _ItemTemplate.SubTitleFont + _ItemTemplate.SubTitle + "</font>" +
                                        "</td>" +
                                    "</tr>" +
                                    "<tr>" +
                                        "<td width='125'>&nbsp;</td>" +
                                        "<td width='25'>&nbsp;</td>" +
                                        "<td align='center'>" +
                                        "<br>" +
                                        "<img src='" + txtCreateTemplateYesImage.Text + "' border='0'>" +
                                        "</a></br>" +
                                        "<img src='" + txtCreateTemplateNoImage.Text + "' border='0' border='0' name='nothanks' id='nothanks'>" +
                                        "<br>" +
                                        "<br>" +
                                        "</td></tr></table></div></HTML>" +
                                "</BODY>";
                }
                else
                {
                    // The three sources are chosen separately below, so a preview can mix server
                    // and local images.
                    string background = "";
                    string yesImage = "";
                    string noImage = "";
                    // An edit field holding "<TemplateName>/chatInv_bg1.gif" (set when a template
                    // is picked) means the stored server image is unchanged; any other text is a
                    // local file chosen with Browse. Unchanged images are previewed from the
                    // server by template name and website id, changed ones from the local path.
                    // The Yes and No images follow the same rule below.
                    if (txtEditTemplatesBGImage.Text == _ItemTemplate.TemplateName + "/chatInv_bg1.gif")
                    {
                        // Example: for template "Spring" with the field still
                        // "Spring/chatInv_bg1.gif", the background is loaded from the server with
                        // imgsetname=Spring and the website id.
                        background = "http://adsrvr1.syralin.example/AppImages/PopupInviteImage.aspx?imgsetname=" + _ItemTemplate.TemplateName + "&imagename=chatInv_bg1&cs_user_id=" + _ItemTemplate.WebsiteID;
                    }
                    else
                    {
                        // A path picked with Browse goes into the CSS url() as it is.
                        background = txtEditTemplatesBGImage.Text;
                    }
                    // Same test for the Yes image, with the "/chatInv_yes1.gif" placeholder.
                    if (txtEditTemplatesYesImage.Text == _ItemTemplate.TemplateName + "/chatInv_yes1.gif")
                    {
                        yesImage = "http://adsrvr1.syralin.example/AppImages/PopupInviteImage.aspx?imgsetname=" + _ItemTemplate.TemplateName + "&imagename=chatInv_yes1&cs_user_id=" + _ItemTemplate.WebsiteID;
                    }
                    else
                    {
                        // A Yes image chosen with Browse is previewed from its local path.
                        yesImage = txtEditTemplatesYesImage.Text;
                    }
                    // Same test for the No image, with the "/chatInv_no1.gif" placeholder.
                    if (txtEditTemplatesNoImage.Text == _ItemTemplate.TemplateName + "/chatInv_no1.gif")
                    {
                        noImage = "http://adsrvr1.syralin.example/AppImages/PopupInviteImage.aspx?imgsetname=" + _ItemTemplate.TemplateName + "&imagename=chatInv_no1&cs_user_id=" + _ItemTemplate.WebsiteID;
                    }
                    else
                    {
                        // A No image chosen with Browse is previewed from its local path.
                        noImage = txtEditTemplatesNoImage.Text;
                    }
                    // Apart from the three image sources, this markup is the same as in the other
                    // branches.
                    return "<HTML>" +
                                    "<BODY>" +
                                    "<div id='cs_messagealert'>" +
                                    "<table cellpadding='5' cellspacing='0' width='" + _ItemTemplate.Width + "' height='" + _ItemTemplate.Height + "' style='background-image: url(" + background + "); background-position: bottom left; background-repeat: no-repeat; background-color: " + _ItemTemplate.BackColor + "; border: 1px solid #999;'>" +
                                        "<tr>" +
                                            "<td colspan='3' valign='top' align='center'>" +
                                            _ItemTemplate.TitleFont +
                                                    "<b>" + _ItemTemplate.Title + "</b></font>" +
                                            "</td>" +
                                        "</tr>" +
                                        "<tr>" +
                                            "<td width='125'>&nbsp;</td>" +
                                            "<td colspan='2' valign='middle'>" +
                                            _ItemTemplate.SubTitleFont + _ItemTemplate.SubTitle + "</font>" +
                                            "</td>" +
                                        "</tr>" +
                                        "<tr>" +
                                            "<td width='125'>&nbsp;</td>" +
                                            "<td width='25'>&nbsp;</td>" +
                                            "<td align='center'>" +
                                            "<br>" +
                                            "<img src='" + yesImage + "' border='0'>" +
                                            "</a></br>" +
                                            "<img src='" + noImage + "' border='0' border='0' name='nothanks' id='nothanks'>" +
                                            "<br>" +
                                            "<br>" +
                                            "</td></tr></table></div></HTML>" +
                                    "</BODY>";
                }
            }
        }
        /// <summary>
        /// Turns a text box's colour and font into the opening &lt;font&gt; tag stored as TitleFont
        /// or SubTitleFont; GetSampleTemplate appends the closing tag. The title always uses size 3
        /// and the subtitle size 2, whatever point size was chosen. Only the face name, the colour
        /// and bold, italic, underline and strikeout are carried over. Example: a bold red Arial
        /// title gives "&lt;font color='Red' size='3' face='Arial' style='font-weight: bold;'&gt;".
        /// </summary>
        private string GetTitleStyles(DevComponents.DotNetBar.Controls.TextBoxX txtBox, bool IsSubtitle)
        {
            // The colour, the style attribute and the finished tag are built up in separate steps.
            string HTMLColor = "";
            string HTMLStyle = "";
            string HTMLFont = "";
            // Becomes true when any style flag is set. Only then is the style attribute written.
            bool IsStyle = false;
            // Named colours are written by name ("Red"). Other colours go through
            // ColorTranslator.ToHtml, so ARGB 255,16,32,48 gives "#102030". AddTextStyles reads
            // both forms back with FromHtml.
            if (txtBox.ForeColor.IsNamedColor)
            {
                // Example: Color.Red gives "Red".
                HTMLColor = txtBox.ForeColor.Name;
            }
            else
            {
                HTMLColor = System.Drawing.ColorTranslator.ToHtml(txtBox.ForeColor);
            }
            // The attribute is opened here; the closing apostrophe is added when the tag is put
            // together below.
            HTMLStyle = "style='";
            if (txtBox.Font.Bold)
            {
                // Each flag appends its own declaration, so bold plus italic gives "font-weight:
                // bold;font-style:italic;".
                IsStyle = true;
                HTMLStyle = HTMLStyle + "font-weight: bold;";
            }
            if (txtBox.Font.Italic)
            {
                IsStyle = true;
                HTMLStyle = HTMLStyle + "font-style:italic;";
            }
            if (txtBox.Font.Underline)
            {
                IsStyle = true;
                HTMLStyle = HTMLStyle + "text-decoration: underline;";
            }
            // Underline and strikeout both write text-decoration. With both set, the CSS holds two
            // declarations and the later one, line-through, is what a browser applies.
            // AddTextStyles still restores both flags, because it matches keywords.
            if (txtBox.Font.Strikeout)
            {
                IsStyle = true;
                HTMLStyle = HTMLStyle + "text-decoration: line-through;";
            }
            // Subtitles get size 2 and titles size 3; the point size of the box is never used.
            if (IsSubtitle)
            {
                if (IsStyle)
                {
                    // Example: a bold blue Tahoma subtitle gives "<font color='Blue' size='2'
                    // face='Tahoma' style='font-weight: bold;'>".
                    HTMLFont = "<font color='" + HTMLColor + "' size='2' face='" + txtBox.Font.Name + "' " + HTMLStyle + "'>";
                }
                else
                {
                    // Without style flags the tag ends right after the face.
                    HTMLFont = "<font color='" + HTMLColor + "' size='2' face='" + txtBox.Font.Name + "'>";
                }
            }
            else
            {
                if (IsStyle)
                {
                    HTMLFont = "<font color='" + HTMLColor + "' size='3' face='" + txtBox.Font.Name + "' " + HTMLStyle + "'>";
                }
                else
                {
                    HTMLFont = "<font color='" + HTMLColor + "' size='3' face='" + txtBox.Font.Name + "'>";
                }
            }
            // Returns only the opening tag. The template HTML adds the text and then closes it
            // with </font>.
            return HTMLFont;
        }
        /// <summary>
        /// Restores colour, face and style flags into the text box from a tag in GetTitleStyles'
        /// form. Any failure is swallowed, which can leave only part of the box updated, for
        /// example a new colour with the old font.
        /// </summary>
        private void AddTextStyles(DevComponents.DotNetBar.Controls.TextBoxX txtBox, bool IsSubtitle, string HTMLFont)
        {
            try
            {
                // Parses a tag made by GetTitleStyles back into the text box. For "<font
                // color='Red' size='3' face='Arial' style='font-weight: bold;'>", cutting at
                // "size=" leaves "<font color='Red' ". Splitting that on the apostrophe, with
                // empty parts dropped, gives ["<font color=", "Red", " "], so element 1 is the
                // colour. This relies on color coming before size and on every value being
                // single-quoted.
                string tempColor = HTMLFont.Remove(HTMLFont.IndexOf("size="));
                tempColor = tempColor.Split(new string[] { "'" }, StringSplitOptions.RemoveEmptyEntries)[1];
                // FromHtml accepts both the colour names and the "#RRGGBB" values that
                // GetTitleStyles writes.
                txtBox.ForeColor = System.Drawing.ColorTranslator.FromHtml(tempColor);
                // The same split from "face=" onward turns "face='Arial' style=..." into "Arial"
                // at element 1. The box font is always rebuilt at 8.5 points, and the size in the
                // tag is not mapped back.
                string tempFontFamily = HTMLFont.Remove(0, HTMLFont.IndexOf("face="));
                tempFontFamily = tempFontFamily.Split(new string[] { "'" }, StringSplitOptions.RemoveEmptyEntries)[1];
                // Set before any styles are parsed, so a tag without a style attribute still gets
                // the face name.
                txtBox.Font = new Font(tempFontFamily, 8.5f);
                // GetTitleStyles writes style= only when a flag is set, so an unstyled tag skips
                // this block.
                if (HTMLFont.IndexOf("style=") > -1)
                {
                    // From "style=" the split gives ["style=", "font-weight: bold;", ">"]. Each
                    // part is scanned for keywords, so bold plus italic builds "Bold,Italic,"
                    // before the trailing comma is trimmed.
                    string[] tempStyle = HTMLFont.Remove(0, HTMLFont.IndexOf("style=")).Split(new string[] { "'" }, StringSplitOptions.RemoveEmptyEntries);
                    // Collects the names of the flags found, separated by commas.
                    string fontStyle = "";
                    foreach (string style in tempStyle)
                    {
                        // Split never returns null entries, so this test is always true.
                        if (style != null)
                        {
                            if (style.IndexOf("bold") > -1)
                            {
                                fontStyle = fontStyle + "Bold,";
                            }
                            if (style.IndexOf("italic") > -1)
                            {
                                fontStyle = fontStyle + "Italic,";
                            }
                            if (style.IndexOf("underline") > -1)
                            {
                                fontStyle = fontStyle + "Underline,";
                            }
                            if (style.IndexOf("line-through") > -1)
                            {
                                fontStyle = fontStyle + "Strikeout,";
                            }
                        }
                    }
                    // Example: "Bold,Underline," becomes "Bold,Underline".
                    fontStyle = fontStyle.TrimEnd(new Char[] { ',' });
                    // Enum.Parse accepts a comma-separated list of flag names, so "Bold,Italic"
                    // becomes FontStyle.Bold | FontStyle.Italic. If no keyword matched, the empty
                    // string is rejected and the catch keeps the plain font set above.
                    txtBox.Font = new Font(tempFontFamily, 8.5f, (FontStyle)FontStyle.Parse(typeof(FontStyle), fontStyle));
                }
            }
            catch (Exception ex)
            {
                // Discards the exception; the box keeps whatever the steps before the failure set.
                ex.ToString();
            }
        }
        /// <summary>
        /// Sends an edit or add request when the item passes its checks; otherwise it returns
        /// without sending, and no reply comes. The caller can tell an edit was sent because
        /// ItemAction becomes Edited. Exceptions from reading image files go to the caller.
        /// </summary>
        private void UploadPopupTemplate(oPopupItem _ItemTemplate, bool IsEdited)
        {
            // A null item returns before the progress bar or IsEdit change.
            if (_ItemTemplate == null)
            {
                return;
            }
            // Marquee while waiting for the reply; the update reply handler sets it back to
            // Standard.
            progressBarUpload.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
            // Recorded for both the edit and the add path.
            IsEdit = IsEdited;
            if (IsEdited)
            {
                // An edit needs a known template id and a website id, both above zero.
                if (_ItemTemplate.ID > 0 && _ItemTemplate.WebsiteID > 0)
                {
                    // Only images whose field no longer holds the placeholder are read from disk.
                    // The others keep the bytes copied from the cached template in
                    // btnEditTemplatesUpdate_Click.
                    if (txtEditTemplatesBGImage.Text != _ItemTemplate.TemplateName + "/chatInv_bg1.gif")
                    {
                        // Image.FromFile throws when the file is missing or not an image. The edit
                        // caller catches it, so no request goes out.
                        _ItemTemplate.BackgroundImageBinaryData = Globals.ImageToByteArray(System.Drawing.Image.FromFile(txtEditTemplatesBGImage.Text));
                    }
                    if (txtEditTemplatesYesImage.Text != _ItemTemplate.TemplateName + "/chatInv_yes1.gif")
                    {
                        // Reads the Yes image from disk only when the field holds a path picked
                        // with Browse.
                        _ItemTemplate.YesImageBinaryData = Globals.ImageToByteArray(System.Drawing.Image.FromFile(txtEditTemplatesYesImage.Text));
                    }
                    if (txtEditTemplatesNoImage.Text != _ItemTemplate.TemplateName + "/chatInv_no1.gif")
                    {
                        // Reads the No image from disk only when the field holds a path picked
                        // with Browse.
                        _ItemTemplate.NoImageBinaryData = Globals.ImageToByteArray(System.Drawing.Image.FromFile(txtEditTemplatesNoImage.Text));
                    }
                    // Sends only when all three image arrays exist and are non-empty. Otherwise no
                    // request goes out, so no UpdatedPopupTemplateItem reply is expected.
                    if (_ItemTemplate.WebsiteID > 0 && _ItemTemplate.BackgroundImageBinaryData != null && _ItemTemplate.YesImageBinaryData != null && _ItemTemplate.NoImageBinaryData != null && _ItemTemplate.NoImageBinaryData.Length > 0 && _ItemTemplate.BackgroundImageBinaryData.Length > 0 && _ItemTemplate.YesImageBinaryData.Length > 0)
                    {
                        // Stays true until the next update reply clears it.
                        IsImageUpdate = true;
                        // The action and status tell the client this is a new upload of an edited
                        // template. The reply comes back with ItemAction Edited.
                        _ItemTemplate.ItemAction = IconItemAction.Edited;
                        _ItemTemplate.ItemStatus = IconItemAction.TransferData;
                        // The reply arrives later through UpdatedPopupTemplateItem, which
                        // re-enables the explorer buttons.
                        _ParentForm.MainForm.CS_AGSXMPP_Client.PopupTemplatesUpdate(_ItemTemplate);
                    }
                }
            }
            else
            {
                // The same checks as for an edit. The create caller has already read all three
                // files before calling.
                if (_ItemTemplate.WebsiteID > 0 && _ItemTemplate.BackgroundImageBinaryData != null && _ItemTemplate.YesImageBinaryData != null && _ItemTemplate.NoImageBinaryData != null && _ItemTemplate.NoImageBinaryData.Length > 0 && _ItemTemplate.BackgroundImageBinaryData.Length > 0 && _ItemTemplate.YesImageBinaryData.Length > 0)
                {
                    // The reply carries Added and, on success, a Completed status.
                    _ItemTemplate.ItemAction = IconItemAction.Added;
                    _ItemTemplate.ItemStatus = IconItemAction.TransferData;
                    // As with edits, the reply ends the upload screen.
                    _ParentForm.MainForm.CS_AGSXMPP_Client.PopupTemplatesUpdate(_ItemTemplate);
                }
            }
        }
        /// <summary>
        /// Activates the template at CurrentIndex for the manage panel's website. An ID of -1 marks
        /// "not found"; the loop only confirms that the current item's id is in the list. An
        /// out-of-range CurrentIndex throws and shows the failure message.
        /// </summary>
        private void btnSetActive_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A new request object carries only the action, the website id and the template
                // id.
                oPopupItem item = new oPopupItem();
                item.ItemAction = IconItemAction.Active;
                // A manage combo with no selection indexes -1, which throws and shows the failure
                // message.
                item.WebsiteID = ((oWebsite)_ParentForm._WebsiteList[(int)comboBoxManageTabWebsites.SelectedIndex]).ID;
                // -1 stays only when CurrentIndex is inside the list but its id is not found.
                item.ID = -1;
                foreach (oPopupItem Item in _PopupItems)
                {
                    // Compares the entry at CurrentIndex with each cached entry. An out-of-range
                    // CurrentIndex throws here.
                    if (((oPopupItem)_PopupItems[CurrentIndex]).ID == Item.ID)
                    {
                        item.ID = Item.ID;
                        break;
                    }
                }
                // Example: with CurrentIndex 1 and an item of id 7 there, the request is sent with
                // ID 7.
                if (item.ID > -1)
                {
                    _ParentForm.MainForm.CS_AGSXMPP_Client.PopupTemplatesUpdate(item);
                    // Shown as soon as the request is sent; no confirmation is awaited.
                    DevComponents.DotNetBar.MessageBoxEx.Show("Popup Template is now Active", "Template is Active", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    // An asynchronous request to the script builder page with TemplateReset=1 for
                    // this website id. The response is read and discarded.
                    System.Net.WebClient _TemplateResetClient = new System.Net.WebClient();
                    _TemplateResetClient.OpenReadCompleted += new System.Net.OpenReadCompletedEventHandler(_TemplateResetClient_OpenReadCompleted);
                    // The query carries the website id and TemplateReset=1. The reply goes to
                    // _TemplateResetClient_OpenReadCompleted.
                    _TemplateResetClient.OpenReadAsync(new Uri("http://adlink.syralin.example/JSBuilder.aspx?csuid=" + item.WebsiteID + "&TemplateReset=1"));
                    // Only the local is cleared; the pending request still completes and raises
                    // OpenReadCompleted.
                    _TemplateResetClient = null;
                }
                // Clears the local request object.
                item = null;
            }
            catch
            {
                // Shown for any exception in the block above, including a bad index or a failure
                // when sending.
                DevComponents.DotNetBar.MessageBoxEx.Show("Unable to Set Template As Active.", "Active Template Failed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// e.Result throws when the request failed or was cancelled, and that is ignored.
        /// </summary>
        private void _TemplateResetClient_OpenReadCompleted(object sender, System.Net.OpenReadCompletedEventArgs e)
        {
            try
            {
                // Reading e.Result throws when the request failed, which sends control to the
                // empty catch.
                System.IO.StreamReader reader = new System.IO.StreamReader(e.Result);
                string results = reader.ReadToEnd();
                // Only the length is taken; the result is not used.
                int test = results.Length;
            }
            catch
            {
                
            }
        }


        /// <summary>
        /// The dialog's colour becomes the box's fore colour, which GetTitleStyles later writes
        /// into the font tag.
        /// </summary>
        private void btnCreateTemplateTitleFont_Click(object sender, System.EventArgs e)
        {
            FontDialog fd = new FontDialog();
            // Vertical fonts are hidden and the colour picker is shown, so one dialog sets both
            // the font and the colour.
            fd.AllowVerticalFonts = false;
            fd.ShowColor = true;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                // The whole font, size included, is applied to the box, but only its face and
                // style flags reach the HTML.
                txtCreateTemplateTitleMessage.Font = fd.Font;
                txtCreateTemplateTitleMessage.ForeColor = fd.Color;
            }
            fd = null;
        }

        /// <summary>
        /// Same as the title handler, applied to the create subtitle box.
        /// </summary>
        private void btnCreateTemplateSubTitleFont_Click(object sender, System.EventArgs e)
        {
            FontDialog fd = new FontDialog();
            fd.AllowVerticalFonts = false;
            fd.ShowColor = true;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                txtCreateTemplateSubTitleMessage.Font = fd.Font;
                txtCreateTemplateSubTitleMessage.ForeColor = fd.Color;
            }
            fd = null;
        }

        /// <summary>
        /// Background images are accepted up to 377 wide and 277 high. A rejected pick clears the
        /// path, so create and update refuse to proceed until another image is chosen.
        /// </summary>
        private void btnBrowseBgImage_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // Only .gif files are offered.
            ofd.Filter = "Gif / Animated Gif (*.gif)|*.gif";
            ofd.Title = "Select your Background .GIF file";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Loads the file to read its size before the path is accepted.
                Bitmap newBitMap = new Bitmap(ofd.FileName);
                // Example: 377 by 277 is accepted; 378 wide or 278 high is rejected.
                if (newBitMap.Height <= 277 && newBitMap.Width <= 377)
                {
                    txtCreateTemplateBgImage.Text = ofd.FileName;
                }
                else
                {
                    MessageBox.Show("This image is too large for the display area.\r\nPlease make sure the Height is less than 276 and the Width is less than 376", "Image too Large", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtCreateTemplateBgImage.Text = "";
                }
                // Clears only the local; the bitmap is not disposed here.
                newBitMap = null;
            }
        }

        /// <summary>
        /// Yes and No images are accepted up to 200 wide and 150 high. A rejected pick clears the
        /// path.
        /// </summary>
        private void btnBrowseYesImage_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Gif / Animated Gif (*.gif)|*.gif";
            ofd.Title = "Select your Yes .GIF file";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                Bitmap newBitMap = new Bitmap(ofd.FileName);
                // Example: a 200 by 150 image is accepted; 201 by 150 is rejected.
                if (newBitMap.Height <= 150 && newBitMap.Width <= 200)
                {
                    txtCreateTemplateYesImage.Text = ofd.FileName;
                }
                else
                {
                    MessageBox.Show("This image is too large for the display area.\r\nPlease make sure the Height is less than 150 and the Width is less than 200", "Image too Large", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtCreateTemplateYesImage.Text = "";
                }
                newBitMap = null;
            }
        }

        /// <summary>
        /// Same size limits as the Yes image, 200 wide by 150 high, for the No image.
        /// </summary>
        private void btnBrowseNoImage_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Gif / Animated Gif (*.gif)|*.gif";
            ofd.Title = "Select your No Thank You .GIF file";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                Bitmap newBitMap = new Bitmap(ofd.FileName);
                // The same 150 high by 200 wide limit as the Yes image.
                if (newBitMap.Height <= 150 && newBitMap.Width <= 200)
                {
                    txtCreateTemplateNoImage.Text = ofd.FileName;
                }
                else
                {
                    MessageBox.Show("This image is too large for the display area.\r\nPlease make sure the Height is less than 150 and the Width is less than 200", "Image too Large", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtCreateTemplateNoImage.Text = "";
                }
                newBitMap = null;
            }
        }

        /// <summary>
        /// Named colours are stored by name, others as "#RRGGBB". The text becomes the template's
        /// BackColor and goes into the CSS background-color as it is.
        /// </summary>
        private void btnBrowseChangeBackColor_Click(object sender, System.EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK)
            {
                // Named colours are stored by name ("Navy"), others as "#RRGGBB" from ToHtml.
                if (cd.Color.IsNamedColor)
                {
                    txtCreateTemplateBackColor.Text = cd.Color.Name;
                }
                else
                {
                    txtCreateTemplateBackColor.Text = System.Drawing.ColorTranslator.ToHtml(cd.Color);
                }
                // White is not applied as the box's text colour; the box keeps its previous fore
                // colour.
                if (cd.Color != Color.White)
                {
                    txtCreateTemplateBackColor.ForeColor = cd.Color;
                }
            }
            cd = null;
        }

        /// <summary>
        /// Title font picker for the edit panel; works like the create title handler.
        /// </summary>
        private void btnEditTemplatesBrowseTitleFont_Click(object sender, System.EventArgs e)
        {
            FontDialog fd = new FontDialog();
            fd.AllowVerticalFonts = false;
            fd.ShowColor = true;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                txtEditTemplatesTitleMessage.Font = fd.Font;
                txtEditTemplatesTitleMessage.ForeColor = fd.Color;
            }
            fd = null;
        }

        /// <summary>
        /// Subtitle font picker for the edit panel; works like the create subtitle handler.
        /// </summary>
        private void btnEditTemplatesSubTitleFont_Click(object sender, System.EventArgs e)
        {
            FontDialog fd = new FontDialog();
            fd.AllowVerticalFonts = false;
            fd.ShowColor = true;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                txtEditTemplatesSubTitleMessage.Font = fd.Font;
                txtEditTemplatesSubTitleMessage.ForeColor = fd.Color;
            }
            fd = null;
        }

        /// <summary>
        /// Same as the create background picker, but the edit field loses its placeholder, so the
        /// background counts as changed in preview and upload.
        /// </summary>
        private void btnEditTemplatesBrowseBGImage_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Gif / Animated Gif (*.gif)|*.gif";
            ofd.Title = "Select your Background .GIF file";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                Bitmap newBitMap = new Bitmap(ofd.FileName);
                if (newBitMap.Height <= 277 && newBitMap.Width <= 377)
                {
                    // Once a path replaces the placeholder, UploadPopupTemplate reads this file
                    // instead of keeping the cached bytes.
                    txtEditTemplatesBGImage.Text = ofd.FileName;
                }
                else
                {
                    MessageBox.Show("This image is too large for the display area.\r\nPlease make sure the Height is less than 276 and the Width is less than 376", "Image too Large", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // An empty field fails the edit validation, so update and preview refuse to go
                    // on.
                    txtEditTemplatesBGImage.Text = "";
                }
                newBitMap = null;
            }
        }

        /// <summary>
        /// Yes image picker for the edit panel, with the same 200 by 150 limit.
        /// </summary>
        private void btnEditTemplatesBrowseYesImage_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Gif / Animated Gif (*.gif)|*.gif";
            ofd.Title = "Select your Yes .GIF file";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                Bitmap newBitMap = new Bitmap(ofd.FileName);
                if (newBitMap.Height <= 150 && newBitMap.Width <= 200)
                {
                    txtEditTemplatesYesImage.Text = ofd.FileName;
                }
                else
                {
                    MessageBox.Show("This image is too large for the display area.\r\nPlease make sure the Height is less than 150 and the Width is less than 200", "Image too Large", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtEditTemplatesYesImage.Text = "";
                }
                newBitMap = null;
            }
        }

        /// <summary>
        /// No image picker for the edit panel, with the same 200 by 150 limit.
        /// </summary>
        private void btnEditTemplatesBrowseNoImage_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Gif / Animated Gif (*.gif)|*.gif";
            ofd.Title = "Select your No Thank You .GIF file";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                Bitmap newBitMap = new Bitmap(ofd.FileName);
                if (newBitMap.Height <= 150 && newBitMap.Width <= 200)
                {
                    txtEditTemplatesNoImage.Text = ofd.FileName;
                }
                else
                {
                    MessageBox.Show("This image is too large for the display area.\r\nPlease make sure the Height is less than 150 and the Width is less than 200", "Image too Large", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtEditTemplatesNoImage.Text = "";
                }
                newBitMap = null;
            }
        }

        /// <summary>
        /// Back colour picker for the edit panel; it stores colour text the same way as the create
        /// picker.
        /// </summary>
        private void btnEditTemplatesChangeBackColor_Click(object sender, System.EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK)
            {
                if (cd.Color.IsNamedColor)
                {
                    txtEditTemplatesBackColor.Text = cd.Color.Name;
                }
                else
                {
                    txtEditTemplatesBackColor.Text = System.Drawing.ColorTranslator.ToHtml(cd.Color);
                }
                if (cd.Color != Color.White)
                {
                    txtEditTemplatesBackColor.ForeColor = cd.Color;
                }
            }
            cd = null;
        }

        /// <summary>
        /// Validates, builds and uploads a new template for the website chosen on the create panel.
        /// A name and all three images are required.
        /// </summary>
        private void btnCreateNewPopup_Click(object sender, System.EventArgs e)
        {
            // Length <= 0 means an empty field. All four must be filled, and the create form has
            // no check on the title texts.
            if (txtCreateTemplateBgImage.Text.Length <= 0 || txtCreateTemplateYesImage.Text.Length <= 0 || txtCreateTemplateNoImage.Text.Length <= 0 || txtTemplateName.Text.Length <= 0)
            {
                MessageBox.Show("You must give the template a name and select an image for No, Yes, and a Background Image", "Missing Image", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                // Only the templates cached for the current website list are checked.
                foreach (oPopupItem item in _PopupItems)
                {
                    // The name must differ from every cached template of the same website. The
                    // comparison is exact and case-sensitive.
                    if (txtTemplateName.Text == item.TemplateName && item.WebsiteID == ((oWebsite)_ParentForm._WebsiteList[(int)comboBoxCreatePopupWebsites.SelectedIndex]).ID)
                    {
                        // Returns before anything is built or any file is read.
                        MessageBox.Show("You provide a unique template name for this template!");
                        return;
                    }
                }
                oPopupItem item1 = new oPopupItem();
                item1.TemplateName = txtTemplateName.Text;
                // The colour text goes into the template as it is.
                item1.BackColor = txtCreateTemplateBackColor.Text;
                item1.Title = txtCreateTemplateTitleMessage.Text;
                // Titles use size 3 and subtitles size 2 in the stored tags.
                item1.TitleFont = GetTitleStyles(txtCreateTemplateTitleMessage, false);
                item1.SubTitle = txtCreateTemplateSubTitleMessage.Text;
                item1.SubTitleFont = GetTitleStyles(txtCreateTemplateSubTitleMessage, true);
                // Takes the website from the create combo, which can differ from the website whose
                // templates are cached.
                item1.WebsiteID = ((oWebsite)_ParentForm._WebsiteList[(int)comboBoxCreatePopupWebsites.SelectedIndex]).ID;
                // Stored as decimal text, e.g. "375"; the edit panel converts it back with
                // Convert.ToDecimal.
                item1.Width = UpDownWidth.Value.ToString();
                item1.Height = UpDownHeight.Value.ToString();
                // An unreadable image file stops the process here, before any panel changes or
                // buttons are disabled.
                try
                {
                    // Each file is read separately. The first failure goes to the catch, and none
                    // of the byte arrays are used.
                    item1.BackgroundImageBinaryData = Globals.ImageToByteArray(System.Drawing.Image.FromFile(txtCreateTemplateBgImage.Text));
                    item1.YesImageBinaryData = Globals.ImageToByteArray(System.Drawing.Image.FromFile(txtCreateTemplateYesImage.Text));
                    item1.NoImageBinaryData = Globals.ImageToByteArray(System.Drawing.Image.FromFile(txtCreateTemplateNoImage.Text));
                }
                catch
                {
                    MessageBox.Show("Error: Unable to retreive images from file.\r\n\r\nPlease check the image location to ensure they exist.");
                    return;
                }
                
                // Shows the uploading panel with a preview built from the local files, then
                // disables the explorer buttons. UploadComplete or UploadError re-enables them
                // when the reply arrives.
                ChangePanelWebBrowser(panelUploadingImages, item1, true, new Point(37, 166), false);
                _ParentForm.EnableDisableExplorerButtons(false);
                // Sends the Added request; the result arrives through UpdatedPopupTemplateItem.
                UploadPopupTemplate(item1, false);
            }
        }

        private void btnViewCreatedSample_Click(object sender, System.EventArgs e)
        {
            // The same four fields as create are required, although the preview reads no image
            // bytes.
            if (txtCreateTemplateBgImage.Text.Length <= 0 || txtCreateTemplateYesImage.Text.Length <= 0 || txtCreateTemplateNoImage.Text.Length <= 0 || txtTemplateName.Text.Length <= 0)
            {
                MessageBox.Show("You must give the template a name and select an image for No, Yes, and a Background Image", "Missing Image", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                // The item exists only for the preview; it is not cached and not sent.
                oPopupItem item1 = new oPopupItem();
                item1.TemplateName = txtTemplateName.Text;
                item1.BackColor = txtCreateTemplateBackColor.Text;
                item1.Title = txtCreateTemplateTitleMessage.Text;
                item1.TitleFont = GetTitleStyles(txtCreateTemplateTitleMessage, false);
                item1.SubTitle = txtCreateTemplateSubTitleMessage.Text;
                item1.SubTitleFont = GetTitleStyles(txtCreateTemplateSubTitleMessage, true);
                item1.WebsiteID = ((oWebsite)_ParentForm._WebsiteList[(int)comboBoxCreatePopupWebsites.SelectedIndex]).ID;
                item1.Width = UpDownWidth.Value.ToString();
                item1.Height = UpDownHeight.Value.ToString();
                // The label shows the template name above the preview.
                lblViewingSampleTemplateName.Text = "Template Name:  " + item1.TemplateName;
                // UseLocalImages true and IsEdited false, so all three images come from the create
                // form's paths.
                ChangePanelWebBrowser(panelViewingSampleTemplate, item1, true, new Point(31, 160), false);
            }
        }

        private void btnBackToEdit_Click(object sender, System.EventArgs e)
        {
            // Returns to the create panel with its fields unchanged, so editing can continue.
            panelCreatePopups.BringToFront();
        }

        /// <summary>
        /// Repeats the create validation and builds the template again from the create form
        /// controls. The item shown in the preview is not reused.
        /// </summary>
        private void btnSaveSample_Click(object sender, System.EventArgs e)
        {
            // Passing nulls is fine because the create handler reads neither argument.
            btnCreateNewPopup_Click(null, null);
        }

        /// <summary>
        /// Builds the edited template from the edit form. The ID and the three image byte arrays
        /// come from the cached template matched by name. _PopupItems holds only the current
        /// website's templates, because every website change reloads it.
        /// </summary>
        private void btnEditTemplatesUpdate_Click(object sender, System.EventArgs e)
        {
            //Upload the new Image and update the ItemTemplate
            if (txtEditTemplatesBGImage.Text.Length <= 0 || txtEditTemplatesYesImage.Text.Length <= 0 || txtEditTemplatesNoImage.Text.Length <= 0 || comboBoxAvailableTemplates.SelectedItem == null)
            {
                // The edit image fields always hold either a placeholder or a path after a
                // template is picked, so this mostly catches a missing template choice.
                MessageBox.Show("You must select the template name and select an image for No, Yes, and a Background Image", "Missing Image", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                oPopupItem item = new oPopupItem();
                // The template name comes from the combo, not from a text box, so an edit cannot
                // rename a template.
                item.TemplateName = comboBoxAvailableTemplates.SelectedItem.ToString();
                item.BackColor = txtEditTemplatesBackColor.Text;
                item.Title = txtEditTemplatesTitleMessage.Text;
                item.TitleFont = GetTitleStyles(txtEditTemplatesTitleMessage, false);
                item.SubTitle = txtEditTemplatesSubTitleMessage.Text;
                item.SubTitleFont = GetTitleStyles(txtEditTemplatesSubTitleMessage, true);
                // The website comes from the edit combo.
                item.WebsiteID = ((oWebsite)_ParentForm._WebsiteList[(int)comboBoxEditTemplateWebsites.SelectedIndex]).ID;
                item.Width = txtEditTemplatesWidth.Value.ToString();
                item.Height = txtEditTemplatesHeight.Value.ToString();
                foreach (oPopupItem itemT in _PopupItems)
                {
                    // The first cached template with the same name supplies the id and the bytes.
                    if (item.TemplateName == itemT.TemplateName)
                    {
                        item.ID = itemT.ID;
                        // These bytes are sent for any image whose field still holds its
                        // placeholder.
                        item.BackgroundImageBinaryData = itemT.BackgroundImageBinaryData;
                        item.YesImageBinaryData = itemT.YesImageBinaryData;
                        item.NoImageBinaryData = itemT.NoImageBinaryData;
                        break;
                    }
                }
                // Without a name match the ID keeps whatever oPopupItem starts with, and
                // UploadPopupTemplate sends only when the ID is above zero.
                ChangePanelWebBrowser(panelUploadingImages, item, true, new Point(37, 166),true);
                // Locked until UploadComplete or UploadError re-enables them.
                _ParentForm.EnableDisableExplorerButtons(false);
                // List serves only as a marker here: UploadPopupTemplate changes it to Edited only
                // if it sends the request.
                item.ItemAction = IconItemAction.List;
                try
                {
                    // Swallows Image.FromFile failures so that the check below can report them.
                    UploadPopupTemplate(item, true);
                }
                catch { }
                // ItemAction becomes Edited only when the request was sent; otherwise no reply
                // will come to re-enable the buttons.
                if (item.ItemAction != IconItemAction.Edited)
                {
                    UploadError("Unable to read the template images and the popup template was not saved.");
                }
            }
        }

        /// <summary>
        /// Previews the edit form without reading any image bytes or sending anything.
        /// </summary>
        private void btnEditTemplatesViewSample_Click(object sender, System.EventArgs e)
        {
            if (txtEditTemplatesBGImage.Text.Length <= 0 || txtEditTemplatesYesImage.Text.Length <= 0 || txtEditTemplatesNoImage.Text.Length <= 0 || comboBoxAvailableTemplates.SelectedItem == null)
            {
                MessageBox.Show("You must select the template name and select an image for No, Yes, and a Background Image", "Missing Image", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                // Built for the preview only; it is not cached and not sent.
                oPopupItem item = new oPopupItem();
                item.TemplateName = comboBoxAvailableTemplates.SelectedItem.ToString();
                item.BackColor = txtEditTemplatesBackColor.Text;
                item.Title = txtEditTemplatesTitleMessage.Text;
                item.TitleFont = GetTitleStyles(txtEditTemplatesTitleMessage, false);
                item.SubTitle = txtEditTemplatesSubTitleMessage.Text;
                item.SubTitleFont = GetTitleStyles(txtEditTemplatesSubTitleMessage, true);
                item.WebsiteID = ((oWebsite)_ParentForm._WebsiteList[(int)comboBoxEditTemplateWebsites.SelectedIndex]).ID;
                item.Width = txtEditTemplatesWidth.Value.ToString();
                item.Height = txtEditTemplatesHeight.Value.ToString();
                // The label shows the template name above the preview.
                lblEditingTemplateName.Text = "Template Name:  " + item.TemplateName;
                // IsEdited true, so unchanged images come from the server and new ones from their
                // local paths.
                ChangePanelWebBrowser(panelViewingEditedTemplate, item, true, new Point(31, 160), true);
            }
        }

        private void btnBackToEditing_Click(object sender, System.EventArgs e)
        {
            // Returns to the edit panel with its fields unchanged.
            panelEditPopups.BringToFront();
        }

        /// <summary>
        /// Repeats the edit validation and rebuilds the template from the edit form.
        /// </summary>
        private void btnSaveEditedTemplate_Click(object sender, System.EventArgs e)
        {
            // The edit handler reads neither argument, so nulls are passed.
            btnEditTemplatesUpdate_Click(null, null);
        }

        /// <summary>
        /// Only templates with WebsiteID above zero can be deleted. After the remove request, the
        /// cache and both template combos are cleared, and a fresh list is requested for the
        /// website chosen on the edit panel. The templates then arrive again through the add
        /// handler while the loading panel is shown.
        /// </summary>
        private void btnDeleteTemplate_Click(object sender, System.EventArgs e)
        {
            // With no template chosen, nothing happens.
            if (comboBoxAvailableTemplates.SelectedItem == null)
            {
                return;
            }
            else
            {
                //Request delete complete template
                oPopupItem itemR = null;
                // Matched by name; the first cached template with the chosen name is removed.
                foreach (oPopupItem item in _PopupItems)
                {
                    if (comboBoxAvailableTemplates.SelectedItem.ToString() == item.TemplateName)
                    {
                        itemR = item;
                        break;
                    }
                }
                // When no cached template has that name, nothing is sent and no message is shown.
                if (itemR != null)
                {
                    if (itemR.WebsiteID > 0)
                    {
                        // The cached object itself is marked Removed and sent.
                        itemR.ItemAction = IconItemAction.Removed;
                        _ParentForm.MainForm.CS_AGSXMPP_Client.PopupTemplatesUpdate(itemR);
                        ResetPopupCreateControls();
                        // Both template combos and the cache are cleared together, so their
                        // indexes can be rebuilt in step by the next load.
                        comboBoxAvailableTemplates.Items.Clear();
                        cmbPopupTemplates.Items.Clear();
                        // A new ArrayList replaces the old one; CurrentIndex is not reset.
                        _PopupItems = null;
                        _PopupItems = new ArrayList();
                        oPopupItem curItem = new oPopupItem();
                        // Reloads the website chosen on the edit panel.
                        curItem.WebsiteID = ((oWebsite)_ParentForm._WebsiteList[(int)comboBoxEditTemplateWebsites.SelectedIndex]).ID;
                        curItem.ItemAction = IconItemAction.List;
                        // The List reply refills both combos and the cache through
                        // AddPopupTemplateItem.
                        _ParentForm.MainForm.CS_AGSXMPP_Client.PopupTemplatesUpdate(curItem);
                        curItem = null;
                        // The loading panel stays in front until TemplatesLoaded or another
                        // navigation brings a different panel forward.
                        panelLoadingImages.BringToFront();
                        // Shown as soon as the requests are sent; no reply to the removal is
                        // awaited.
                        System.Windows.Forms.MessageBox.Show("Template Removed", "Template Removed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // Templates with a WebsiteID of zero or less are treated as defaults here.
                        DevComponents.DotNetBar.MessageBoxEx.Show("You are unable to delete default templates!", "Unable to Delete Defaults", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
                itemR = null;
            }
        }
        /// <summary>
        /// Fills the edit form from the cached template. The image fields get placeholder text
        /// instead of paths, which GetSampleTemplate and UploadPopupTemplate treat as "unchanged".
        /// </summary>
        private void comboBoxAvailableTemplates_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            try
            {
                // Checked so that ToString below never runs on null.
                if (comboBoxAvailableTemplates.SelectedItem == null)
                {
                    return;
                }
                else
                {
                    // Takes the first cached template whose name matches the chosen one.
                    foreach (oPopupItem item in _PopupItems)
                    {
                        if (item.TemplateName == comboBoxAvailableTemplates.SelectedItem.ToString())
                        {
                            // The placeholders let GetSampleTemplate and UploadPopupTemplate tell
                            // unchanged server images from new local files.
                            txtEditTemplatesBGImage.Text = item.TemplateName + "/chatInv_bg1.gif";
                            txtEditTemplatesNoImage.Text = item.TemplateName + "/chatInv_no1.gif";
                            txtEditTemplatesYesImage.Text = item.TemplateName + "/chatInv_yes1.gif";
                            // The up-downs accept 1 to 375 wide and 1 to 275 high. A stored value
                            // outside that range throws, and the catch leaves the remaining fields
                            // as they were.
                            txtEditTemplatesWidth.Value = Convert.ToDecimal(item.Width);
                            txtEditTemplatesHeight.Value = Convert.ToDecimal(item.Height);
                            // The text is set before AddTextStyles, which changes only the colour
                            // and the font.
                            txtEditTemplatesSubTitleMessage.Text = item.SubTitle;
                            // Parses the stored subtitle tag back into colour, face and style on
                            // the box.
                            AddTextStyles(txtEditTemplatesSubTitleMessage, true, item.SubTitleFont);
                            txtEditTemplatesTitleMessage.Text = item.Title;
                            // The same for the title, from its stored font tag.
                            AddTextStyles(txtEditTemplatesTitleMessage, false, item.TitleFont);
                            // The colour text is shown as it was stored, either a name or
                            // "#RRGGBB".
                            txtEditTemplatesBackColor.Text = item.BackColor;
                            // White is never applied as the colour box's text colour. In that case
                            // the box keeps its previous fore colour.
                            if (System.Drawing.ColorTranslator.FromHtml(item.BackColor) != Color.White)
                            {
                                // FromHtml throws on text it cannot read, and the catch below then
                                // leaves this box's colour as it was.
                                txtEditTemplatesBackColor.ForeColor = System.Drawing.ColorTranslator.FromHtml(item.BackColor);
                            }
                            // Stops after the first match.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Discards the exception; the fields set before it keep their new values.
                ex.ToString();
            }
        }

        /// <summary>
        /// Keeps the manage and edit website choices on the same index. Setting SelectedIndex in
        /// code does not raise SelectionChangeCommitted, so the two handlers do not call each
        /// other. The cached templates are dropped and a new list is requested.
        /// </summary>
        private void comboBoxManageTabWebsites_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // The edit form is cleared because its template belongs to the old website.
            ResetPopupCreateControls();
            comboBoxAvailableTemplates.Items.Clear();
            cmbPopupTemplates.Items.Clear();
            // Setting the index in code raises no SelectionChangeCommitted, so the edit handler
            // does not run a second time.
            comboBoxEditTemplateWebsites.SelectedIndex = comboBoxManageTabWebsites.SelectedIndex;
            // The cache is replaced before the request is sent, so the new list starts empty.
            _PopupItems = null;
            _PopupItems = new ArrayList();
            //Request load of ItemTemplates
            oPopupItem curItem = new oPopupItem();
            // Requests the templates of the newly chosen website.
            curItem.WebsiteID = ((oWebsite)_ParentForm._WebsiteList[(int)comboBoxManageTabWebsites.SelectedIndex]).ID;
            curItem.ItemAction = IconItemAction.List;
            _ParentForm.MainForm.CS_AGSXMPP_Client.PopupTemplatesUpdate(curItem);
            curItem = null;
            // Loading stays in front until another panel is brought forward.
            panelLoadingImages.BringToFront();
        }

        /// <summary>
        /// Mirror of the manage handler, syncing the manage combo to this one.
        /// </summary>
        private void comboBoxEditTemplateWebsites_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Clears both forms, since their values belong to the old website.
            ResetPopupCreateControls();
            comboBoxAvailableTemplates.Items.Clear();
            cmbPopupTemplates.Items.Clear();
            // Sets the manage combo without raising its handler, so only one list request is sent.
            comboBoxManageTabWebsites.SelectedIndex = comboBoxEditTemplateWebsites.SelectedIndex;
            _PopupItems = null;
            _PopupItems = new ArrayList();
            //Request load of ItemTemplates
            oPopupItem curItem = new oPopupItem();
            // Requests the templates of the website chosen on the edit panel.
            curItem.WebsiteID = ((oWebsite)_ParentForm._WebsiteList[(int)comboBoxEditTemplateWebsites.SelectedIndex]).ID;
            curItem.ItemAction = IconItemAction.List;
            _ParentForm.MainForm.CS_AGSXMPP_Client.PopupTemplatesUpdate(curItem);
            curItem = null;
            panelLoadingImages.BringToFront();
        }

        /// <summary>
        /// The create panel's website is not synced to the other two combos.
        /// </summary>
        private void comboBoxCreatePopupWebsites_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Clears the forms and the cache just like the other website handlers.
            ResetPopupCreateControls();
            comboBoxAvailableTemplates.Items.Clear();
            cmbPopupTemplates.Items.Clear();
            _PopupItems = null;
            _PopupItems = new ArrayList();
            //Request load of ItemTemplates
            oPopupItem curItem = new oPopupItem();
            // Loads the templates of the create panel's website, which create uses to check that
            // names are unique.
            curItem.WebsiteID = ((oWebsite)_ParentForm._WebsiteList[(int)comboBoxCreatePopupWebsites.SelectedIndex]).ID;
            curItem.ItemAction = IconItemAction.List;
            _ParentForm.MainForm.CS_AGSXMPP_Client.PopupTemplatesUpdate(curItem);
            curItem = null;
            // Shows the loading panel while the list arrives.
            panelLoadingImages.BringToFront();
        }

        #region PrivateLabeling
        /// <summary>
        /// Picks the display names and icon from Settings.PrivateAffilaiteID. Any id not listed
        /// gets the default branding.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            // An exact, case-sensitive match on the setting's string value.
            switch (Settings.PrivateAffilaiteID)
            {
                // Each case sets both texts and the icon, taking the icon from the project's
                // resources.
                case "ALRARIACHAT":
                    _ShortCompanyText = "Partner One Messenger";
                    _LongCompanyText = "Partner One Messenger";
                    this._CompanyIcon = SyraLin.Properties.Resources.clickforcall;
                    break;
                case "CS-BBBF74":
                    _ShortCompanyText = "Partner Two Messenger";
                    _LongCompanyText = "Partner Two Group";
                    this._CompanyIcon = SyraLin.Properties.Resources.eldeliaLogo;
                    break;
                case "CS-CRFL":
                    _ShortCompanyText = "Partner Three Messenger ";
                    _LongCompanyText = "Partner Three Store";
                    this._CompanyIcon = SyraLin.Properties.Resources.cre;
                    break;
                case "CS-EB26C0":
                    _ShortCompanyText = "Partner Four Messenger";
                    _LongCompanyText = "Partner Four Services";
                    this._CompanyIcon = SyraLin.Properties.Resources._talleRa;
                    break;
                case "SELSANOR":
                    _ShortCompanyText = "SelsaNor";
                    _LongCompanyText = "SelsaNor Technologies, Inc.";
                    this._CompanyIcon = SyraLin.Properties.Resources.selsanor;
                    break;
                case "CS-DD81D6":
                    _ShortCompanyText = "SolvaBex Messenger";
                    _LongCompanyText = "Partner Five Hosting";
                    this._CompanyIcon = SyraLin.Properties.Resources.solvabexIconV2;
                    break;
                // Used for any value not listed above, including an empty one.
                default:
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    this._CompanyIcon = SyraLin.Properties.Resources.ico_syralin;
                    break;
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // True when called through Dispose rather than from a finalizer, so managed objects
            // may be released.
            if (disposing)
            {
                // InitializeComponent never assigns components, so the null check keeps this from
                // throwing.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call disposes the child controls, including preview browsers added at
            // runtime. It also raises Disposed, which runs the unsubscribe set up in the
            // constructor.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlPopupControl));
            this.panelManagePopups = new System.Windows.Forms.Panel();
            this.cmbPopupTemplates = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnSetActive = new DevComponents.DotNetBar.ButtonX();
            this.btnNext = new DevComponents.DotNetBar.ButtonX();
            this.btnBack = new DevComponents.DotNetBar.ButtonX();
            this.btnEnd = new DevComponents.DotNetBar.ButtonX();
            this.btnStart = new DevComponents.DotNetBar.ButtonX();
            this.comboBoxManageTabWebsites = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.labelX26 = new DevComponents.DotNetBar.LabelX();
            this.labelX28 = new DevComponents.DotNetBar.LabelX();
            this.panelEditPopups = new System.Windows.Forms.Panel();
            this.btnDeleteTemplate = new DevComponents.DotNetBar.ButtonX();
            this.btnEditTemplatesBrowseTitleFont = new DevComponents.DotNetBar.ButtonX();
            this.btnEditTemplatesSubTitleFont = new DevComponents.DotNetBar.ButtonX();
            this.comboBoxAvailableTemplates = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnEditTemplatesUpdate = new DevComponents.DotNetBar.ButtonX();
            this.btnEditTemplatesViewSample = new DevComponents.DotNetBar.ButtonX();
            this.btnEditTemplatesChangeBackColor = new DevComponents.DotNetBar.ButtonX();
            this.btnEditTemplatesBrowseNoImage = new DevComponents.DotNetBar.ButtonX();
            this.btnEditTemplatesBrowseYesImage = new DevComponents.DotNetBar.ButtonX();
            this.btnEditTemplatesBrowseBGImage = new DevComponents.DotNetBar.ButtonX();
            this.txtEditTemplatesBackColor = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtEditTemplatesNoImage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtEditTemplatesYesImage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtEditTemplatesBGImage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtEditTemplatesSubTitleMessage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtEditTemplatesTitleMessage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtEditTemplatesHeight = new System.Windows.Forms.NumericUpDown();
            this.txtEditTemplatesWidth = new System.Windows.Forms.NumericUpDown();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxEditTemplateWebsites = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.panelCreatePopups = new System.Windows.Forms.Panel();
            this.btnCreateTemplateSubTitleFont = new DevComponents.DotNetBar.ButtonX();
            this.btnCreateTemplateTitleFont = new DevComponents.DotNetBar.ButtonX();
            this.comboBoxCreatePopupWebsites = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.btnCreateNewPopup = new DevComponents.DotNetBar.ButtonX();
            this.btnViewCreatedSample = new DevComponents.DotNetBar.ButtonX();
            this.btnBrowseChangeBackColor = new DevComponents.DotNetBar.ButtonX();
            this.btnBrowseNoImage = new DevComponents.DotNetBar.ButtonX();
            this.btnBrowseYesImage = new DevComponents.DotNetBar.ButtonX();
            this.btnBrowseBgImage = new DevComponents.DotNetBar.ButtonX();
            this.txtCreateTemplateBackColor = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCreateTemplateNoImage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCreateTemplateYesImage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCreateTemplateBgImage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCreateTemplateSubTitleMessage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCreateTemplateTitleMessage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtTemplateName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.UpDownHeight = new System.Windows.Forms.NumericUpDown();
            this.UpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX27 = new DevComponents.DotNetBar.LabelX();
            this.panelViewingSampleTemplate = new System.Windows.Forms.Panel();
            this.lblViewingSampleTemplateName = new DevComponents.DotNetBar.LabelX();
            this.btnBackToEdit = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveSample = new DevComponents.DotNetBar.ButtonX();
            this.labelX29 = new DevComponents.DotNetBar.LabelX();
            this.labelX30 = new DevComponents.DotNetBar.LabelX();
            this.labelX31 = new DevComponents.DotNetBar.LabelX();
            this.panelUploadingImages = new System.Windows.Forms.Panel();
            this.lblUploadProgress = new DevComponents.DotNetBar.LabelX();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.labelX23 = new DevComponents.DotNetBar.LabelX();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.progressBarUpload = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.panelViewingEditedTemplate = new System.Windows.Forms.Panel();
            this.lblEditingTemplateName = new DevComponents.DotNetBar.LabelX();
            this.btnBackToEditing = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveEditedTemplate = new DevComponents.DotNetBar.ButtonX();
            this.labelX33 = new DevComponents.DotNetBar.LabelX();
            this.labelX34 = new DevComponents.DotNetBar.LabelX();
            this.labelX35 = new DevComponents.DotNetBar.LabelX();
            this.panelLoadingImages = new System.Windows.Forms.Panel();
            this.lblProgress = new DevComponents.DotNetBar.LabelX();
            this.labelX106 = new DevComponents.DotNetBar.LabelX();
            this.labelX109 = new DevComponents.DotNetBar.LabelX();
            this.labelX124 = new DevComponents.DotNetBar.LabelX();
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.panelManagePopups.SuspendLayout();
            this.panelEditPopups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditTemplatesHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditTemplatesWidth)).BeginInit();
            this.panelCreatePopups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownWidth)).BeginInit();
            this.panelViewingSampleTemplate.SuspendLayout();
            this.panelUploadingImages.SuspendLayout();
            this.panelViewingEditedTemplate.SuspendLayout();
            this.panelLoadingImages.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelManagePopups
            // 
            this.panelManagePopups.BackColor = System.Drawing.Color.White;
            this.panelManagePopups.Controls.Add(this.cmbPopupTemplates);
            this.panelManagePopups.Controls.Add(this.btnSetActive);
            this.panelManagePopups.Controls.Add(this.btnNext);
            this.panelManagePopups.Controls.Add(this.btnBack);
            this.panelManagePopups.Controls.Add(this.btnEnd);
            this.panelManagePopups.Controls.Add(this.btnStart);
            this.panelManagePopups.Controls.Add(this.comboBoxManageTabWebsites);
            this.panelManagePopups.Controls.Add(this.labelX21);
            this.panelManagePopups.Controls.Add(this.labelX26);
            this.panelManagePopups.Controls.Add(this.labelX28);
            this.panelManagePopups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelManagePopups.Location = new System.Drawing.Point(0, 0);
            this.panelManagePopups.Name = "panelManagePopups";
            this.panelManagePopups.Size = new System.Drawing.Size(726, 635);
            this.panelManagePopups.TabIndex = 126;
            // 
            // cmbPopupTemplates
            // 
            this.cmbPopupTemplates.DisplayMember = "Text";
            this.cmbPopupTemplates.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPopupTemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPopupTemplates.FormattingEnabled = true;
            this.cmbPopupTemplates.Location = new System.Drawing.Point(148, 456);
            this.cmbPopupTemplates.Name = "cmbPopupTemplates";
            this.cmbPopupTemplates.Size = new System.Drawing.Size(126, 21);
            this.cmbPopupTemplates.TabIndex = 181;
            this.cmbPopupTemplates.WatermarkText = "Select a Template";
            this.cmbPopupTemplates.SelectionChangeCommitted += new System.EventHandler(this.cmbPopupTemplates_SelectionChangeCommitted);
            // 
            // btnSetActive
            // 
            this.btnSetActive.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetActive.Location = new System.Drawing.Point(392, 454);
            this.btnSetActive.Name = "btnSetActive";
            this.btnSetActive.Size = new System.Drawing.Size(75, 23);
            this.btnSetActive.TabIndex = 180;
            this.btnSetActive.Text = "Set Active";
            this.btnSetActive.Click += new System.EventHandler(this.btnSetActive_Click);
            // 
            // btnNext
            // 
            this.btnNext.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNext.Location = new System.Drawing.Point(280, 454);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(59, 23);
            this.btnNext.TabIndex = 179;
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBack.Location = new System.Drawing.Point(83, 455);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(59, 23);
            this.btnBack.TabIndex = 178;
            this.btnBack.Text = "< Back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnEnd
            // 
            this.btnEnd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEnd.Location = new System.Drawing.Point(349, 454);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(37, 23);
            this.btnEnd.TabIndex = 177;
            this.btnEnd.Text = ">>";
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // btnStart
            // 
            this.btnStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStart.Location = new System.Drawing.Point(36, 455);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(37, 23);
            this.btnStart.TabIndex = 176;
            this.btnStart.Text = "<<";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // comboBoxManageTabWebsites
            // 
            this.comboBoxManageTabWebsites.DisplayMember = "Text";
            this.comboBoxManageTabWebsites.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxManageTabWebsites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxManageTabWebsites.FormattingEnabled = true;
            this.comboBoxManageTabWebsites.Location = new System.Drawing.Point(36, 120);
            this.comboBoxManageTabWebsites.Name = "comboBoxManageTabWebsites";
            this.comboBoxManageTabWebsites.Size = new System.Drawing.Size(243, 21);
            this.comboBoxManageTabWebsites.TabIndex = 175;
            this.comboBoxManageTabWebsites.WatermarkText = "Select a Website to Manage";
            this.comboBoxManageTabWebsites.SelectionChangeCommitted += new System.EventHandler(this.comboBoxManageTabWebsites_SelectionChangeCommitted);
            // 
            // labelX21
            // 
            this.labelX21.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX21.Location = new System.Drawing.Point(14, 26);
            this.labelX21.Name = "labelX21";
            this.labelX21.Size = new System.Drawing.Size(482, 23);
            this.labelX21.TabIndex = 14;
            this.labelX21.Text = "Manage Chat Popup Invitations";
            // 
            // labelX26
            // 
            this.labelX26.Location = new System.Drawing.Point(17, 56);
            this.labelX26.Name = "labelX26";
            this.labelX26.Size = new System.Drawing.Size(482, 23);
            this.labelX26.TabIndex = 10;
            this.labelX26.Text = "Choose an Existing Popup Invite to set as the active popup";
            // 
            // labelX28
            // 
            this.labelX28.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX28.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX28.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX28.Location = new System.Drawing.Point(17, 89);
            this.labelX28.Name = "labelX28";
            this.labelX28.Size = new System.Drawing.Size(496, 23);
            this.labelX28.TabIndex = 9;
            this.labelX28.Text = "Popup Chat Invitations";
            // 
            // panelEditPopups
            // 
            this.panelEditPopups.BackColor = System.Drawing.Color.White;
            this.panelEditPopups.Controls.Add(this.btnDeleteTemplate);
            this.panelEditPopups.Controls.Add(this.btnEditTemplatesBrowseTitleFont);
            this.panelEditPopups.Controls.Add(this.btnEditTemplatesSubTitleFont);
            this.panelEditPopups.Controls.Add(this.comboBoxAvailableTemplates);
            this.panelEditPopups.Controls.Add(this.btnEditTemplatesUpdate);
            this.panelEditPopups.Controls.Add(this.btnEditTemplatesViewSample);
            this.panelEditPopups.Controls.Add(this.btnEditTemplatesChangeBackColor);
            this.panelEditPopups.Controls.Add(this.btnEditTemplatesBrowseNoImage);
            this.panelEditPopups.Controls.Add(this.btnEditTemplatesBrowseYesImage);
            this.panelEditPopups.Controls.Add(this.btnEditTemplatesBrowseBGImage);
            this.panelEditPopups.Controls.Add(this.txtEditTemplatesBackColor);
            this.panelEditPopups.Controls.Add(this.txtEditTemplatesNoImage);
            this.panelEditPopups.Controls.Add(this.txtEditTemplatesYesImage);
            this.panelEditPopups.Controls.Add(this.txtEditTemplatesBGImage);
            this.panelEditPopups.Controls.Add(this.txtEditTemplatesSubTitleMessage);
            this.panelEditPopups.Controls.Add(this.txtEditTemplatesTitleMessage);
            this.panelEditPopups.Controls.Add(this.txtEditTemplatesHeight);
            this.panelEditPopups.Controls.Add(this.txtEditTemplatesWidth);
            this.panelEditPopups.Controls.Add(this.labelX12);
            this.panelEditPopups.Controls.Add(this.labelX13);
            this.panelEditPopups.Controls.Add(this.labelX14);
            this.panelEditPopups.Controls.Add(this.labelX15);
            this.panelEditPopups.Controls.Add(this.labelX16);
            this.panelEditPopups.Controls.Add(this.labelX17);
            this.panelEditPopups.Controls.Add(this.labelX18);
            this.panelEditPopups.Controls.Add(this.labelX19);
            this.panelEditPopups.Controls.Add(this.labelX20);
            this.panelEditPopups.Controls.Add(this.comboBoxEditTemplateWebsites);
            this.panelEditPopups.Controls.Add(this.labelX1);
            this.panelEditPopups.Controls.Add(this.labelX25);
            this.panelEditPopups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEditPopups.Location = new System.Drawing.Point(0, 0);
            this.panelEditPopups.Name = "panelEditPopups";
            this.panelEditPopups.Size = new System.Drawing.Size(726, 635);
            this.panelEditPopups.TabIndex = 182;
            // 
            // btnDeleteTemplate
            // 
            this.btnDeleteTemplate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeleteTemplate.Image = global::SyraLin.Properties.Resources.icon_delete;
            this.btnDeleteTemplate.Location = new System.Drawing.Point(381, 151);
            this.btnDeleteTemplate.Name = "btnDeleteTemplate";
            this.btnDeleteTemplate.Size = new System.Drawing.Size(30, 23);
            this.btnDeleteTemplate.TabIndex = 228;
            this.btnDeleteTemplate.Click += new System.EventHandler(this.btnDeleteTemplate_Click);
            // 
            // btnEditTemplatesBrowseTitleFont
            // 
            this.btnEditTemplatesBrowseTitleFont.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEditTemplatesBrowseTitleFont.Location = new System.Drawing.Point(483, 180);
            this.btnEditTemplatesBrowseTitleFont.Name = "btnEditTemplatesBrowseTitleFont";
            this.btnEditTemplatesBrowseTitleFont.Size = new System.Drawing.Size(75, 23);
            this.btnEditTemplatesBrowseTitleFont.TabIndex = 227;
            this.btnEditTemplatesBrowseTitleFont.Text = "Browse";
            this.btnEditTemplatesBrowseTitleFont.Click += new System.EventHandler(this.btnEditTemplatesBrowseTitleFont_Click);
            // 
            // btnEditTemplatesSubTitleFont
            // 
            this.btnEditTemplatesSubTitleFont.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEditTemplatesSubTitleFont.Location = new System.Drawing.Point(483, 209);
            this.btnEditTemplatesSubTitleFont.Name = "btnEditTemplatesSubTitleFont";
            this.btnEditTemplatesSubTitleFont.Size = new System.Drawing.Size(75, 23);
            this.btnEditTemplatesSubTitleFont.TabIndex = 226;
            this.btnEditTemplatesSubTitleFont.Text = "Browse";
            this.btnEditTemplatesSubTitleFont.Click += new System.EventHandler(this.btnEditTemplatesSubTitleFont_Click);
            // 
            // comboBoxAvailableTemplates
            // 
            this.comboBoxAvailableTemplates.DisplayMember = "Text";
            this.comboBoxAvailableTemplates.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxAvailableTemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAvailableTemplates.FormattingEnabled = true;
            this.comboBoxAvailableTemplates.Location = new System.Drawing.Point(132, 151);
            this.comboBoxAvailableTemplates.Name = "comboBoxAvailableTemplates";
            this.comboBoxAvailableTemplates.Size = new System.Drawing.Size(243, 21);
            this.comboBoxAvailableTemplates.TabIndex = 225;
            this.comboBoxAvailableTemplates.WatermarkText = "Select a Template to Edit";
            this.comboBoxAvailableTemplates.SelectionChangeCommitted += new System.EventHandler(this.comboBoxAvailableTemplates_SelectionChangeCommitted);
            // 
            // btnEditTemplatesUpdate
            // 
            this.btnEditTemplatesUpdate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEditTemplatesUpdate.Location = new System.Drawing.Point(15, 429);
            this.btnEditTemplatesUpdate.Name = "btnEditTemplatesUpdate";
            this.btnEditTemplatesUpdate.Size = new System.Drawing.Size(182, 23);
            this.btnEditTemplatesUpdate.TabIndex = 224;
            this.btnEditTemplatesUpdate.Text = "Update Popup Chat Invite";
            this.btnEditTemplatesUpdate.Click += new System.EventHandler(this.btnEditTemplatesUpdate_Click);
            // 
            // btnEditTemplatesViewSample
            // 
            this.btnEditTemplatesViewSample.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEditTemplatesViewSample.Location = new System.Drawing.Point(15, 458);
            this.btnEditTemplatesViewSample.Name = "btnEditTemplatesViewSample";
            this.btnEditTemplatesViewSample.Size = new System.Drawing.Size(182, 23);
            this.btnEditTemplatesViewSample.TabIndex = 223;
            this.btnEditTemplatesViewSample.Text = "View Sample Popup Chat Invite";
            this.btnEditTemplatesViewSample.Click += new System.EventHandler(this.btnEditTemplatesViewSample_Click);
            // 
            // btnEditTemplatesChangeBackColor
            // 
            this.btnEditTemplatesChangeBackColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEditTemplatesChangeBackColor.Location = new System.Drawing.Point(483, 326);
            this.btnEditTemplatesChangeBackColor.Name = "btnEditTemplatesChangeBackColor";
            this.btnEditTemplatesChangeBackColor.Size = new System.Drawing.Size(121, 23);
            this.btnEditTemplatesChangeBackColor.TabIndex = 222;
            this.btnEditTemplatesChangeBackColor.Text = "Change Back Color";
            this.btnEditTemplatesChangeBackColor.Click += new System.EventHandler(this.btnEditTemplatesChangeBackColor_Click);
            // 
            // btnEditTemplatesBrowseNoImage
            // 
            this.btnEditTemplatesBrowseNoImage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEditTemplatesBrowseNoImage.Location = new System.Drawing.Point(483, 297);
            this.btnEditTemplatesBrowseNoImage.Name = "btnEditTemplatesBrowseNoImage";
            this.btnEditTemplatesBrowseNoImage.Size = new System.Drawing.Size(75, 23);
            this.btnEditTemplatesBrowseNoImage.TabIndex = 221;
            this.btnEditTemplatesBrowseNoImage.Text = "Browse";
            this.btnEditTemplatesBrowseNoImage.Click += new System.EventHandler(this.btnEditTemplatesBrowseNoImage_Click);
            // 
            // btnEditTemplatesBrowseYesImage
            // 
            this.btnEditTemplatesBrowseYesImage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEditTemplatesBrowseYesImage.Location = new System.Drawing.Point(483, 268);
            this.btnEditTemplatesBrowseYesImage.Name = "btnEditTemplatesBrowseYesImage";
            this.btnEditTemplatesBrowseYesImage.Size = new System.Drawing.Size(75, 23);
            this.btnEditTemplatesBrowseYesImage.TabIndex = 220;
            this.btnEditTemplatesBrowseYesImage.Text = "Browse";
            this.btnEditTemplatesBrowseYesImage.Click += new System.EventHandler(this.btnEditTemplatesBrowseYesImage_Click);
            // 
            // btnEditTemplatesBrowseBGImage
            // 
            this.btnEditTemplatesBrowseBGImage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEditTemplatesBrowseBGImage.Location = new System.Drawing.Point(483, 238);
            this.btnEditTemplatesBrowseBGImage.Name = "btnEditTemplatesBrowseBGImage";
            this.btnEditTemplatesBrowseBGImage.Size = new System.Drawing.Size(75, 23);
            this.btnEditTemplatesBrowseBGImage.TabIndex = 219;
            this.btnEditTemplatesBrowseBGImage.Text = "Browse";
            this.btnEditTemplatesBrowseBGImage.Click += new System.EventHandler(this.btnEditTemplatesBrowseBGImage_Click);
            // 
            // txtEditTemplatesBackColor
            // 
            this.txtEditTemplatesBackColor.Border.Class = "TextBoxBorder";
            this.txtEditTemplatesBackColor.ForeColor = System.Drawing.Color.Black;
            this.txtEditTemplatesBackColor.Location = new System.Drawing.Point(132, 326);
            this.txtEditTemplatesBackColor.Name = "txtEditTemplatesBackColor";
            this.txtEditTemplatesBackColor.Size = new System.Drawing.Size(334, 20);
            this.txtEditTemplatesBackColor.TabIndex = 218;
            // 
            // txtEditTemplatesNoImage
            // 
            this.txtEditTemplatesNoImage.Border.Class = "TextBoxBorder";
            this.txtEditTemplatesNoImage.Location = new System.Drawing.Point(132, 297);
            this.txtEditTemplatesNoImage.Name = "txtEditTemplatesNoImage";
            this.txtEditTemplatesNoImage.ReadOnly = true;
            this.txtEditTemplatesNoImage.Size = new System.Drawing.Size(334, 20);
            this.txtEditTemplatesNoImage.TabIndex = 217;
            // 
            // txtEditTemplatesYesImage
            // 
            this.txtEditTemplatesYesImage.Border.Class = "TextBoxBorder";
            this.txtEditTemplatesYesImage.Location = new System.Drawing.Point(132, 268);
            this.txtEditTemplatesYesImage.Name = "txtEditTemplatesYesImage";
            this.txtEditTemplatesYesImage.ReadOnly = true;
            this.txtEditTemplatesYesImage.Size = new System.Drawing.Size(334, 20);
            this.txtEditTemplatesYesImage.TabIndex = 216;
            // 
            // txtEditTemplatesBGImage
            // 
            this.txtEditTemplatesBGImage.Border.Class = "TextBoxBorder";
            this.txtEditTemplatesBGImage.Location = new System.Drawing.Point(132, 239);
            this.txtEditTemplatesBGImage.Name = "txtEditTemplatesBGImage";
            this.txtEditTemplatesBGImage.ReadOnly = true;
            this.txtEditTemplatesBGImage.Size = new System.Drawing.Size(334, 20);
            this.txtEditTemplatesBGImage.TabIndex = 215;
            // 
            // txtEditTemplatesSubTitleMessage
            // 
            this.txtEditTemplatesSubTitleMessage.Border.Class = "TextBoxBorder";
            this.txtEditTemplatesSubTitleMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtEditTemplatesSubTitleMessage.ForeColor = System.Drawing.Color.Black;
            this.txtEditTemplatesSubTitleMessage.Location = new System.Drawing.Point(132, 210);
            this.txtEditTemplatesSubTitleMessage.Name = "txtEditTemplatesSubTitleMessage";
            this.txtEditTemplatesSubTitleMessage.Size = new System.Drawing.Size(334, 20);
            this.txtEditTemplatesSubTitleMessage.TabIndex = 214;
            // 
            // txtEditTemplatesTitleMessage
            // 
            this.txtEditTemplatesTitleMessage.Border.Class = "TextBoxBorder";
            this.txtEditTemplatesTitleMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtEditTemplatesTitleMessage.ForeColor = System.Drawing.Color.Black;
            this.txtEditTemplatesTitleMessage.Location = new System.Drawing.Point(132, 181);
            this.txtEditTemplatesTitleMessage.Name = "txtEditTemplatesTitleMessage";
            this.txtEditTemplatesTitleMessage.Size = new System.Drawing.Size(334, 20);
            this.txtEditTemplatesTitleMessage.TabIndex = 213;
            // 
            // txtEditTemplatesHeight
            // 
            this.txtEditTemplatesHeight.BackColor = System.Drawing.Color.White;
            this.txtEditTemplatesHeight.ForeColor = System.Drawing.Color.Black;
            this.txtEditTemplatesHeight.Location = new System.Drawing.Point(132, 386);
            this.txtEditTemplatesHeight.Maximum = new decimal(new int[] {
            275,
            0,
            0,
            0});
            this.txtEditTemplatesHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtEditTemplatesHeight.Name = "txtEditTemplatesHeight";
            this.txtEditTemplatesHeight.ReadOnly = true;
            this.txtEditTemplatesHeight.Size = new System.Drawing.Size(65, 20);
            this.txtEditTemplatesHeight.TabIndex = 212;
            this.txtEditTemplatesHeight.Value = new decimal(new int[] {
            275,
            0,
            0,
            0});
            // 
            // txtEditTemplatesWidth
            // 
            this.txtEditTemplatesWidth.BackColor = System.Drawing.Color.White;
            this.txtEditTemplatesWidth.ForeColor = System.Drawing.Color.Black;
            this.txtEditTemplatesWidth.Location = new System.Drawing.Point(132, 357);
            this.txtEditTemplatesWidth.Maximum = new decimal(new int[] {
            375,
            0,
            0,
            0});
            this.txtEditTemplatesWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtEditTemplatesWidth.Name = "txtEditTemplatesWidth";
            this.txtEditTemplatesWidth.ReadOnly = true;
            this.txtEditTemplatesWidth.Size = new System.Drawing.Size(65, 20);
            this.txtEditTemplatesWidth.TabIndex = 211;
            this.txtEditTemplatesWidth.Value = new decimal(new int[] {
            375,
            0,
            0,
            0});
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.Location = new System.Drawing.Point(15, 383);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(106, 23);
            this.labelX12.TabIndex = 210;
            this.labelX12.Text = "Height";
            this.labelX12.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX13
            // 
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.Location = new System.Drawing.Point(15, 354);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(106, 23);
            this.labelX13.TabIndex = 209;
            this.labelX13.Text = "Width";
            this.labelX13.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX14
            // 
            this.labelX14.BackColor = System.Drawing.Color.Transparent;
            this.labelX14.Location = new System.Drawing.Point(15, 325);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(106, 23);
            this.labelX14.TabIndex = 208;
            this.labelX14.Text = "Back Color";
            this.labelX14.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX15
            // 
            this.labelX15.BackColor = System.Drawing.Color.Transparent;
            this.labelX15.Location = new System.Drawing.Point(15, 296);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(106, 23);
            this.labelX15.TabIndex = 207;
            this.labelX15.Text = "No Image";
            this.labelX15.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX16
            // 
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.Location = new System.Drawing.Point(15, 267);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(106, 23);
            this.labelX16.TabIndex = 206;
            this.labelX16.Text = "Yes Image";
            this.labelX16.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX17
            // 
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.Location = new System.Drawing.Point(15, 238);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(106, 23);
            this.labelX17.TabIndex = 205;
            this.labelX17.Text = "Background Image";
            this.labelX17.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.Location = new System.Drawing.Point(15, 209);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(106, 23);
            this.labelX18.TabIndex = 204;
            this.labelX18.Text = "Sub Title Message";
            this.labelX18.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX19
            // 
            this.labelX19.BackColor = System.Drawing.Color.Transparent;
            this.labelX19.Location = new System.Drawing.Point(15, 180);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(106, 23);
            this.labelX19.TabIndex = 203;
            this.labelX19.Text = "Title Message";
            this.labelX19.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX20
            // 
            this.labelX20.BackColor = System.Drawing.Color.Transparent;
            this.labelX20.Location = new System.Drawing.Point(15, 151);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(106, 23);
            this.labelX20.TabIndex = 202;
            this.labelX20.Text = "Template Name";
            this.labelX20.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxEditTemplateWebsites
            // 
            this.comboBoxEditTemplateWebsites.DisplayMember = "Text";
            this.comboBoxEditTemplateWebsites.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEditTemplateWebsites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEditTemplateWebsites.FormattingEnabled = true;
            this.comboBoxEditTemplateWebsites.Location = new System.Drawing.Point(15, 115);
            this.comboBoxEditTemplateWebsites.Name = "comboBoxEditTemplateWebsites";
            this.comboBoxEditTemplateWebsites.Size = new System.Drawing.Size(243, 21);
            this.comboBoxEditTemplateWebsites.TabIndex = 201;
            this.comboBoxEditTemplateWebsites.WatermarkText = "Select a Website to Manage";
            this.comboBoxEditTemplateWebsites.SelectionChangeCommitted += new System.EventHandler(this.comboBoxEditTemplateWebsites_SelectionChangeCommitted);
            // 
            // labelX1
            // 
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX1.Location = new System.Drawing.Point(14, 26);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(482, 23);
            this.labelX1.TabIndex = 14;
            this.labelX1.Text = "Edit Existing Popup Chat Invitations";
            // 
            // labelX25
            // 
            this.labelX25.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX25.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX25.Location = new System.Drawing.Point(17, 53);
            this.labelX25.Name = "labelX25";
            this.labelX25.Size = new System.Drawing.Size(587, 56);
            this.labelX25.TabIndex = 10;
            this.labelX25.Text = resources.GetString("labelX25.Text");
            this.labelX25.WordWrap = true;
            // 
            // panelCreatePopups
            // 
            this.panelCreatePopups.BackColor = System.Drawing.Color.White;
            this.panelCreatePopups.Controls.Add(this.btnCreateTemplateSubTitleFont);
            this.panelCreatePopups.Controls.Add(this.btnCreateTemplateTitleFont);
            this.panelCreatePopups.Controls.Add(this.comboBoxCreatePopupWebsites);
            this.panelCreatePopups.Controls.Add(this.labelX2);
            this.panelCreatePopups.Controls.Add(this.btnCreateNewPopup);
            this.panelCreatePopups.Controls.Add(this.btnViewCreatedSample);
            this.panelCreatePopups.Controls.Add(this.btnBrowseChangeBackColor);
            this.panelCreatePopups.Controls.Add(this.btnBrowseNoImage);
            this.panelCreatePopups.Controls.Add(this.btnBrowseYesImage);
            this.panelCreatePopups.Controls.Add(this.btnBrowseBgImage);
            this.panelCreatePopups.Controls.Add(this.txtCreateTemplateBackColor);
            this.panelCreatePopups.Controls.Add(this.txtCreateTemplateNoImage);
            this.panelCreatePopups.Controls.Add(this.txtCreateTemplateYesImage);
            this.panelCreatePopups.Controls.Add(this.txtCreateTemplateBgImage);
            this.panelCreatePopups.Controls.Add(this.txtCreateTemplateSubTitleMessage);
            this.panelCreatePopups.Controls.Add(this.txtCreateTemplateTitleMessage);
            this.panelCreatePopups.Controls.Add(this.txtTemplateName);
            this.panelCreatePopups.Controls.Add(this.UpDownHeight);
            this.panelCreatePopups.Controls.Add(this.UpDownWidth);
            this.panelCreatePopups.Controls.Add(this.labelX11);
            this.panelCreatePopups.Controls.Add(this.labelX10);
            this.panelCreatePopups.Controls.Add(this.labelX9);
            this.panelCreatePopups.Controls.Add(this.labelX8);
            this.panelCreatePopups.Controls.Add(this.labelX7);
            this.panelCreatePopups.Controls.Add(this.labelX6);
            this.panelCreatePopups.Controls.Add(this.labelX5);
            this.panelCreatePopups.Controls.Add(this.labelX4);
            this.panelCreatePopups.Controls.Add(this.labelX3);
            this.panelCreatePopups.Controls.Add(this.labelX27);
            this.panelCreatePopups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCreatePopups.Location = new System.Drawing.Point(0, 0);
            this.panelCreatePopups.Name = "panelCreatePopups";
            this.panelCreatePopups.Size = new System.Drawing.Size(726, 635);
            this.panelCreatePopups.TabIndex = 229;
            // 
            // btnCreateTemplateSubTitleFont
            // 
            this.btnCreateTemplateSubTitleFont.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCreateTemplateSubTitleFont.Location = new System.Drawing.Point(484, 209);
            this.btnCreateTemplateSubTitleFont.Name = "btnCreateTemplateSubTitleFont";
            this.btnCreateTemplateSubTitleFont.Size = new System.Drawing.Size(75, 23);
            this.btnCreateTemplateSubTitleFont.TabIndex = 201;
            this.btnCreateTemplateSubTitleFont.Text = "Browse Font";
            this.btnCreateTemplateSubTitleFont.Click += new System.EventHandler(this.btnCreateTemplateSubTitleFont_Click);
            // 
            // btnCreateTemplateTitleFont
            // 
            this.btnCreateTemplateTitleFont.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCreateTemplateTitleFont.Location = new System.Drawing.Point(484, 180);
            this.btnCreateTemplateTitleFont.Name = "btnCreateTemplateTitleFont";
            this.btnCreateTemplateTitleFont.Size = new System.Drawing.Size(75, 23);
            this.btnCreateTemplateTitleFont.TabIndex = 200;
            this.btnCreateTemplateTitleFont.Text = "Browse Font";
            this.btnCreateTemplateTitleFont.Click += new System.EventHandler(this.btnCreateTemplateTitleFont_Click);
            // 
            // comboBoxCreatePopupWebsites
            // 
            this.comboBoxCreatePopupWebsites.DisplayMember = "Text";
            this.comboBoxCreatePopupWebsites.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxCreatePopupWebsites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCreatePopupWebsites.FormattingEnabled = true;
            this.comboBoxCreatePopupWebsites.Location = new System.Drawing.Point(16, 113);
            this.comboBoxCreatePopupWebsites.Name = "comboBoxCreatePopupWebsites";
            this.comboBoxCreatePopupWebsites.Size = new System.Drawing.Size(243, 21);
            this.comboBoxCreatePopupWebsites.TabIndex = 174;
            this.comboBoxCreatePopupWebsites.WatermarkText = "Select a Website to Manage";
            this.comboBoxCreatePopupWebsites.SelectionChangeCommitted += new System.EventHandler(this.comboBoxCreatePopupWebsites_SelectionChangeCommitted);
            // 
            // labelX2
            // 
            this.labelX2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX2.Location = new System.Drawing.Point(18, 51);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(587, 56);
            this.labelX2.TabIndex = 199;
            this.labelX2.Text = resources.GetString("labelX2.Text");
            this.labelX2.WordWrap = true;
            // 
            // btnCreateNewPopup
            // 
            this.btnCreateNewPopup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCreateNewPopup.Location = new System.Drawing.Point(16, 429);
            this.btnCreateNewPopup.Name = "btnCreateNewPopup";
            this.btnCreateNewPopup.Size = new System.Drawing.Size(182, 23);
            this.btnCreateNewPopup.TabIndex = 198;
            this.btnCreateNewPopup.Text = "Create New Popup Chat Invite";
            this.btnCreateNewPopup.Click += new System.EventHandler(this.btnCreateNewPopup_Click);
            // 
            // btnViewCreatedSample
            // 
            this.btnViewCreatedSample.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnViewCreatedSample.Location = new System.Drawing.Point(16, 458);
            this.btnViewCreatedSample.Name = "btnViewCreatedSample";
            this.btnViewCreatedSample.Size = new System.Drawing.Size(182, 23);
            this.btnViewCreatedSample.TabIndex = 197;
            this.btnViewCreatedSample.Text = "View Sample Popup Chat Invite";
            this.btnViewCreatedSample.Click += new System.EventHandler(this.btnViewCreatedSample_Click);
            // 
            // btnBrowseChangeBackColor
            // 
            this.btnBrowseChangeBackColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowseChangeBackColor.Location = new System.Drawing.Point(484, 326);
            this.btnBrowseChangeBackColor.Name = "btnBrowseChangeBackColor";
            this.btnBrowseChangeBackColor.Size = new System.Drawing.Size(121, 23);
            this.btnBrowseChangeBackColor.TabIndex = 196;
            this.btnBrowseChangeBackColor.Text = "Change Back Color";
            this.btnBrowseChangeBackColor.Click += new System.EventHandler(this.btnBrowseChangeBackColor_Click);
            // 
            // btnBrowseNoImage
            // 
            this.btnBrowseNoImage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowseNoImage.Location = new System.Drawing.Point(484, 297);
            this.btnBrowseNoImage.Name = "btnBrowseNoImage";
            this.btnBrowseNoImage.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseNoImage.TabIndex = 195;
            this.btnBrowseNoImage.Text = "Browse";
            this.btnBrowseNoImage.Click += new System.EventHandler(this.btnBrowseNoImage_Click);
            // 
            // btnBrowseYesImage
            // 
            this.btnBrowseYesImage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowseYesImage.Location = new System.Drawing.Point(484, 268);
            this.btnBrowseYesImage.Name = "btnBrowseYesImage";
            this.btnBrowseYesImage.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseYesImage.TabIndex = 194;
            this.btnBrowseYesImage.Text = "Browse";
            this.btnBrowseYesImage.Click += new System.EventHandler(this.btnBrowseYesImage_Click);
            // 
            // btnBrowseBgImage
            // 
            this.btnBrowseBgImage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowseBgImage.Location = new System.Drawing.Point(484, 238);
            this.btnBrowseBgImage.Name = "btnBrowseBgImage";
            this.btnBrowseBgImage.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseBgImage.TabIndex = 193;
            this.btnBrowseBgImage.Text = "Browse";
            this.btnBrowseBgImage.Click += new System.EventHandler(this.btnBrowseBgImage_Click);
            // 
            // txtCreateTemplateBackColor
            // 
            this.txtCreateTemplateBackColor.Border.Class = "TextBoxBorder";
            this.txtCreateTemplateBackColor.ForeColor = System.Drawing.Color.Gray;
            this.txtCreateTemplateBackColor.Location = new System.Drawing.Point(133, 326);
            this.txtCreateTemplateBackColor.Name = "txtCreateTemplateBackColor";
            this.txtCreateTemplateBackColor.Size = new System.Drawing.Size(334, 20);
            this.txtCreateTemplateBackColor.TabIndex = 192;
            this.txtCreateTemplateBackColor.Text = "#D6D6D6";
            // 
            // txtCreateTemplateNoImage
            // 
            this.txtCreateTemplateNoImage.Border.Class = "TextBoxBorder";
            this.txtCreateTemplateNoImage.Location = new System.Drawing.Point(133, 297);
            this.txtCreateTemplateNoImage.Name = "txtCreateTemplateNoImage";
            this.txtCreateTemplateNoImage.ReadOnly = true;
            this.txtCreateTemplateNoImage.Size = new System.Drawing.Size(334, 20);
            this.txtCreateTemplateNoImage.TabIndex = 191;
            // 
            // txtCreateTemplateYesImage
            // 
            this.txtCreateTemplateYesImage.Border.Class = "TextBoxBorder";
            this.txtCreateTemplateYesImage.Location = new System.Drawing.Point(133, 268);
            this.txtCreateTemplateYesImage.Name = "txtCreateTemplateYesImage";
            this.txtCreateTemplateYesImage.ReadOnly = true;
            this.txtCreateTemplateYesImage.Size = new System.Drawing.Size(334, 20);
            this.txtCreateTemplateYesImage.TabIndex = 190;
            // 
            // txtCreateTemplateBgImage
            // 
            this.txtCreateTemplateBgImage.Border.Class = "TextBoxBorder";
            this.txtCreateTemplateBgImage.Location = new System.Drawing.Point(133, 239);
            this.txtCreateTemplateBgImage.Name = "txtCreateTemplateBgImage";
            this.txtCreateTemplateBgImage.ReadOnly = true;
            this.txtCreateTemplateBgImage.Size = new System.Drawing.Size(334, 20);
            this.txtCreateTemplateBgImage.TabIndex = 189;
            // 
            // txtCreateTemplateSubTitleMessage
            // 
            this.txtCreateTemplateSubTitleMessage.Border.Class = "TextBoxBorder";
            this.txtCreateTemplateSubTitleMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtCreateTemplateSubTitleMessage.ForeColor = System.Drawing.Color.Black;
            this.txtCreateTemplateSubTitleMessage.Location = new System.Drawing.Point(133, 210);
            this.txtCreateTemplateSubTitleMessage.Name = "txtCreateTemplateSubTitleMessage";
            this.txtCreateTemplateSubTitleMessage.Size = new System.Drawing.Size(334, 20);
            this.txtCreateTemplateSubTitleMessage.TabIndex = 188;
            // 
            // txtCreateTemplateTitleMessage
            // 
            this.txtCreateTemplateTitleMessage.Border.Class = "TextBoxBorder";
            this.txtCreateTemplateTitleMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtCreateTemplateTitleMessage.ForeColor = System.Drawing.Color.Black;
            this.txtCreateTemplateTitleMessage.Location = new System.Drawing.Point(133, 181);
            this.txtCreateTemplateTitleMessage.Name = "txtCreateTemplateTitleMessage";
            this.txtCreateTemplateTitleMessage.Size = new System.Drawing.Size(334, 20);
            this.txtCreateTemplateTitleMessage.TabIndex = 187;
            // 
            // txtTemplateName
            // 
            this.txtTemplateName.Border.Class = "TextBoxBorder";
            this.txtTemplateName.Location = new System.Drawing.Point(133, 151);
            this.txtTemplateName.Name = "txtTemplateName";
            this.txtTemplateName.Size = new System.Drawing.Size(334, 20);
            this.txtTemplateName.TabIndex = 186;
            // 
            // UpDownHeight
            // 
            this.UpDownHeight.BackColor = System.Drawing.Color.White;
            this.UpDownHeight.ForeColor = System.Drawing.Color.Black;
            this.UpDownHeight.Location = new System.Drawing.Point(133, 386);
            this.UpDownHeight.Maximum = new decimal(new int[] {
            275,
            0,
            0,
            0});
            this.UpDownHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownHeight.Name = "UpDownHeight";
            this.UpDownHeight.ReadOnly = true;
            this.UpDownHeight.Size = new System.Drawing.Size(65, 20);
            this.UpDownHeight.TabIndex = 185;
            this.UpDownHeight.Value = new decimal(new int[] {
            275,
            0,
            0,
            0});
            // 
            // UpDownWidth
            // 
            this.UpDownWidth.BackColor = System.Drawing.Color.White;
            this.UpDownWidth.ForeColor = System.Drawing.Color.Black;
            this.UpDownWidth.Location = new System.Drawing.Point(133, 357);
            this.UpDownWidth.Maximum = new decimal(new int[] {
            375,
            0,
            0,
            0});
            this.UpDownWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownWidth.Name = "UpDownWidth";
            this.UpDownWidth.ReadOnly = true;
            this.UpDownWidth.Size = new System.Drawing.Size(65, 20);
            this.UpDownWidth.TabIndex = 184;
            this.UpDownWidth.Value = new decimal(new int[] {
            375,
            0,
            0,
            0});
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(16, 383);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(106, 23);
            this.labelX11.TabIndex = 183;
            this.labelX11.Text = "Height";
            this.labelX11.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.Location = new System.Drawing.Point(16, 354);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(106, 23);
            this.labelX10.TabIndex = 182;
            this.labelX10.Text = "Width";
            this.labelX10.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(16, 325);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(106, 23);
            this.labelX9.TabIndex = 181;
            this.labelX9.Text = "Back Color";
            this.labelX9.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(16, 296);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(106, 23);
            this.labelX8.TabIndex = 180;
            this.labelX8.Text = "No Image";
            this.labelX8.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(16, 267);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(106, 23);
            this.labelX7.TabIndex = 179;
            this.labelX7.Text = "Yes Image";
            this.labelX7.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(16, 238);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(106, 23);
            this.labelX6.TabIndex = 178;
            this.labelX6.Text = "Background Image";
            this.labelX6.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(16, 209);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(106, 23);
            this.labelX5.TabIndex = 177;
            this.labelX5.Text = "Sub Title Message";
            this.labelX5.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(16, 180);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(106, 23);
            this.labelX4.TabIndex = 176;
            this.labelX4.Text = "Title Message";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(16, 151);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(106, 23);
            this.labelX3.TabIndex = 175;
            this.labelX3.Text = "Template Name";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX27
            // 
            this.labelX27.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX27.Location = new System.Drawing.Point(14, 26);
            this.labelX27.Name = "labelX27";
            this.labelX27.Size = new System.Drawing.Size(482, 23);
            this.labelX27.TabIndex = 14;
            this.labelX27.Text = "Create Popup Chat Invitations";
            // 
            // panelViewingSampleTemplate
            // 
            this.panelViewingSampleTemplate.BackColor = System.Drawing.Color.White;
            this.panelViewingSampleTemplate.Controls.Add(this.lblViewingSampleTemplateName);
            this.panelViewingSampleTemplate.Controls.Add(this.btnBackToEdit);
            this.panelViewingSampleTemplate.Controls.Add(this.btnSaveSample);
            this.panelViewingSampleTemplate.Controls.Add(this.labelX29);
            this.panelViewingSampleTemplate.Controls.Add(this.labelX30);
            this.panelViewingSampleTemplate.Controls.Add(this.labelX31);
            this.panelViewingSampleTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelViewingSampleTemplate.Location = new System.Drawing.Point(0, 0);
            this.panelViewingSampleTemplate.Name = "panelViewingSampleTemplate";
            this.panelViewingSampleTemplate.Size = new System.Drawing.Size(726, 635);
            this.panelViewingSampleTemplate.TabIndex = 202;
            // 
            // lblViewingSampleTemplateName
            // 
            this.lblViewingSampleTemplateName.Location = new System.Drawing.Point(40, 126);
            this.lblViewingSampleTemplateName.Name = "lblViewingSampleTemplateName";
            this.lblViewingSampleTemplateName.Size = new System.Drawing.Size(370, 23);
            this.lblViewingSampleTemplateName.TabIndex = 22;
            this.lblViewingSampleTemplateName.Text = "Template Name: ";
            // 
            // btnBackToEdit
            // 
            this.btnBackToEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBackToEdit.Location = new System.Drawing.Point(165, 469);
            this.btnBackToEdit.Name = "btnBackToEdit";
            this.btnBackToEdit.Size = new System.Drawing.Size(100, 23);
            this.btnBackToEdit.TabIndex = 21;
            this.btnBackToEdit.Text = "Back To Edit";
            this.btnBackToEdit.Click += new System.EventHandler(this.btnBackToEdit_Click);
            // 
            // btnSaveSample
            // 
            this.btnSaveSample.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveSample.Location = new System.Drawing.Point(40, 469);
            this.btnSaveSample.Name = "btnSaveSample";
            this.btnSaveSample.Size = new System.Drawing.Size(112, 23);
            this.btnSaveSample.TabIndex = 20;
            this.btnSaveSample.Text = "Save Template";
            this.btnSaveSample.Click += new System.EventHandler(this.btnSaveSample_Click);
            // 
            // labelX29
            // 
            this.labelX29.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX29.Location = new System.Drawing.Point(14, 26);
            this.labelX29.Name = "labelX29";
            this.labelX29.Size = new System.Drawing.Size(482, 23);
            this.labelX29.TabIndex = 18;
            this.labelX29.Text = "Viewing Sample Popup Chat Invite";
            // 
            // labelX30
            // 
            this.labelX30.Location = new System.Drawing.Point(16, 51);
            this.labelX30.Name = "labelX30";
            this.labelX30.Size = new System.Drawing.Size(482, 23);
            this.labelX30.TabIndex = 17;
            this.labelX30.Text = "Create the template or go back to continue editing.";
            // 
            // labelX31
            // 
            this.labelX31.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX31.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX31.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX31.Location = new System.Drawing.Point(16, 84);
            this.labelX31.Name = "labelX31";
            this.labelX31.Size = new System.Drawing.Size(496, 23);
            this.labelX31.TabIndex = 16;
            this.labelX31.Text = "Sample Popup Chat Invitation";
            // 
            // panelUploadingImages
            // 
            this.panelUploadingImages.BackColor = System.Drawing.Color.White;
            this.panelUploadingImages.Controls.Add(this.lblUploadProgress);
            this.panelUploadingImages.Controls.Add(this.labelX22);
            this.panelUploadingImages.Controls.Add(this.labelX23);
            this.panelUploadingImages.Controls.Add(this.labelX24);
            this.panelUploadingImages.Controls.Add(this.progressBarUpload);
            this.panelUploadingImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUploadingImages.Location = new System.Drawing.Point(0, 0);
            this.panelUploadingImages.Name = "panelUploadingImages";
            this.panelUploadingImages.Size = new System.Drawing.Size(726, 635);
            this.panelUploadingImages.TabIndex = 127;
            // 
            // lblUploadProgress
            // 
            this.lblUploadProgress.Location = new System.Drawing.Point(42, 114);
            this.lblUploadProgress.Name = "lblUploadProgress";
            this.lblUploadProgress.Size = new System.Drawing.Size(369, 50);
            this.lblUploadProgress.TabIndex = 18;
            this.lblUploadProgress.Text = "Uploading your popup Chat Invite.  Please wait while this operation completes.";
            this.lblUploadProgress.WordWrap = true;
            // 
            // labelX22
            // 
            this.labelX22.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX22.Location = new System.Drawing.Point(14, 26);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(482, 23);
            this.labelX22.TabIndex = 17;
            this.labelX22.Text = "Uploading Popup Chat Invitation";
            // 
            // labelX23
            // 
            this.labelX23.Location = new System.Drawing.Point(17, 52);
            this.labelX23.Name = "labelX23";
            this.labelX23.Size = new System.Drawing.Size(482, 23);
            this.labelX23.TabIndex = 16;
            this.labelX23.Text = "Uploading popup chat invite to.  Once Complete you can set this template as Active" +
                "";
            // 
            // labelX24
            // 
            this.labelX24.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX24.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX24.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX24.Location = new System.Drawing.Point(17, 85);
            this.labelX24.Name = "labelX24";
            this.labelX24.Size = new System.Drawing.Size(496, 23);
            this.labelX24.TabIndex = 15;
            this.labelX24.Text = "Popup Chat Invitations";
            // 
            // progressBarUpload
            // 
            this.progressBarUpload.ForeColor = System.Drawing.SystemColors.ControlText;
            this.progressBarUpload.Location = new System.Drawing.Point(58, 463);
            this.progressBarUpload.Name = "progressBarUpload";
            this.progressBarUpload.Size = new System.Drawing.Size(369, 23);
            this.progressBarUpload.TabIndex = 0;
            this.progressBarUpload.Text = "Uploading Template Please Wait.";
            this.progressBarUpload.TextVisible = true;
            // 
            // panelViewingEditedTemplate
            // 
            this.panelViewingEditedTemplate.BackColor = System.Drawing.Color.White;
            this.panelViewingEditedTemplate.Controls.Add(this.lblEditingTemplateName);
            this.panelViewingEditedTemplate.Controls.Add(this.btnBackToEditing);
            this.panelViewingEditedTemplate.Controls.Add(this.btnSaveEditedTemplate);
            this.panelViewingEditedTemplate.Controls.Add(this.labelX33);
            this.panelViewingEditedTemplate.Controls.Add(this.labelX34);
            this.panelViewingEditedTemplate.Controls.Add(this.labelX35);
            this.panelViewingEditedTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelViewingEditedTemplate.Location = new System.Drawing.Point(0, 0);
            this.panelViewingEditedTemplate.Name = "panelViewingEditedTemplate";
            this.panelViewingEditedTemplate.Size = new System.Drawing.Size(726, 635);
            this.panelViewingEditedTemplate.TabIndex = 128;
            // 
            // lblEditingTemplateName
            // 
            this.lblEditingTemplateName.Location = new System.Drawing.Point(41, 127);
            this.lblEditingTemplateName.Name = "lblEditingTemplateName";
            this.lblEditingTemplateName.Size = new System.Drawing.Size(370, 23);
            this.lblEditingTemplateName.TabIndex = 22;
            this.lblEditingTemplateName.Text = "Template Name: ";
            // 
            // btnBackToEditing
            // 
            this.btnBackToEditing.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBackToEditing.Location = new System.Drawing.Point(166, 474);
            this.btnBackToEditing.Name = "btnBackToEditing";
            this.btnBackToEditing.Size = new System.Drawing.Size(100, 23);
            this.btnBackToEditing.TabIndex = 21;
            this.btnBackToEditing.Text = "Back To Edit";
            this.btnBackToEditing.Click += new System.EventHandler(this.btnBackToEditing_Click);
            // 
            // btnSaveEditedTemplate
            // 
            this.btnSaveEditedTemplate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveEditedTemplate.Location = new System.Drawing.Point(41, 474);
            this.btnSaveEditedTemplate.Name = "btnSaveEditedTemplate";
            this.btnSaveEditedTemplate.Size = new System.Drawing.Size(112, 23);
            this.btnSaveEditedTemplate.TabIndex = 20;
            this.btnSaveEditedTemplate.Text = "Save Template";
            this.btnSaveEditedTemplate.Click += new System.EventHandler(this.btnSaveEditedTemplate_Click);
            // 
            // labelX33
            // 
            this.labelX33.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX33.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX33.Location = new System.Drawing.Point(14, 26);
            this.labelX33.Name = "labelX33";
            this.labelX33.Size = new System.Drawing.Size(482, 23);
            this.labelX33.TabIndex = 18;
            this.labelX33.Text = "Viewing Sample Popup Chat Invite";
            // 
            // labelX34
            // 
            this.labelX34.Location = new System.Drawing.Point(17, 52);
            this.labelX34.Name = "labelX34";
            this.labelX34.Size = new System.Drawing.Size(482, 23);
            this.labelX34.TabIndex = 17;
            this.labelX34.Text = "Create the template or go back to continue editing.";
            // 
            // labelX35
            // 
            this.labelX35.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX35.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX35.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX35.Location = new System.Drawing.Point(17, 85);
            this.labelX35.Name = "labelX35";
            this.labelX35.Size = new System.Drawing.Size(496, 23);
            this.labelX35.TabIndex = 16;
            this.labelX35.Text = "Sample Popup Chat Invitation";
            // 
            // panelLoadingImages
            // 
            this.panelLoadingImages.BackColor = System.Drawing.Color.White;
            this.panelLoadingImages.Controls.Add(this.lblProgress);
            this.panelLoadingImages.Controls.Add(this.labelX106);
            this.panelLoadingImages.Controls.Add(this.labelX109);
            this.panelLoadingImages.Controls.Add(this.labelX124);
            this.panelLoadingImages.Controls.Add(this.progressBarX1);
            this.panelLoadingImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLoadingImages.Location = new System.Drawing.Point(0, 0);
            this.panelLoadingImages.Name = "panelLoadingImages";
            this.panelLoadingImages.Size = new System.Drawing.Size(726, 635);
            this.panelLoadingImages.TabIndex = 230;
            // 
            // lblProgress
            // 
            this.lblProgress.Location = new System.Drawing.Point(18, 113);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(496, 50);
            this.lblProgress.TabIndex = 18;
            this.lblProgress.Text = "<div align=\"center\">Loading default and custom Popup Chat Invitations, this may t" +
                "ake a few moments.</div>";
            this.lblProgress.WordWrap = true;
            // 
            // labelX106
            // 
            this.labelX106.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX106.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX106.Location = new System.Drawing.Point(14, 26);
            this.labelX106.Name = "labelX106";
            this.labelX106.Size = new System.Drawing.Size(482, 23);
            this.labelX106.TabIndex = 17;
            this.labelX106.Text = "Loading Popup Chat Invitations";
            // 
            // labelX109
            // 
            this.labelX109.Location = new System.Drawing.Point(18, 51);
            this.labelX109.Name = "labelX109";
            this.labelX109.Size = new System.Drawing.Size(482, 23);
            this.labelX109.TabIndex = 16;
            // 
            // labelX124
            // 
            this.labelX124.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX124.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX124.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX124.Location = new System.Drawing.Point(18, 84);
            this.labelX124.Name = "labelX124";
            this.labelX124.Size = new System.Drawing.Size(496, 23);
            this.labelX124.TabIndex = 15;
            this.labelX124.Text = "Popup Chat Invitations";
            // 
            // progressBarX1
            // 
            this.progressBarX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.progressBarX1.Location = new System.Drawing.Point(82, 169);
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.ProgressType = DevComponents.DotNetBar.eProgressItemType.Marquee;
            this.progressBarX1.Size = new System.Drawing.Size(369, 23);
            this.progressBarX1.TabIndex = 0;
            this.progressBarX1.Text = "Loading templates, please wait.";
            this.progressBarX1.TextVisible = true;
            this.progressBarX1.Value = 60;
            // 
            // ctrlPopupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelLoadingImages);
            this.Controls.Add(this.panelManagePopups);
            this.Controls.Add(this.panelUploadingImages);
            this.Controls.Add(this.panelViewingEditedTemplate);
            this.Controls.Add(this.panelViewingSampleTemplate);
            this.Controls.Add(this.panelCreatePopups);
            this.Controls.Add(this.panelEditPopups);
            this.Name = "ctrlPopupControl";
            this.Size = new System.Drawing.Size(726, 635);
            this.Load += new System.EventHandler(this.ctrlPopupControl_Load);
            this.panelManagePopups.ResumeLayout(false);
            this.panelEditPopups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtEditTemplatesHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditTemplatesWidth)).EndInit();
            this.panelCreatePopups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UpDownHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownWidth)).EndInit();
            this.panelViewingSampleTemplate.ResumeLayout(false);
            this.panelUploadingImages.ResumeLayout(false);
            this.panelViewingEditedTemplate.ResumeLayout(false);
            this.panelLoadingImages.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion            
        #endregion
    }
}
