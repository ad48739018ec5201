/*
 * Builds the settings start page: a list of setting areas on the right and a bar of quick-link
 * buttons on the left. On Load it reads the operator's auth object from MainForm, or from
 * MainConsole when MainForm is null. It then adds list items, each tagged with an
 * InitialSettingsForm value, and uses the auth flags, a feature check and an email permission list
 * to decide which items appear. Double-clicking an item or clicking a link passes that tag to
 * SettingsForm.HandleWelcomeItemClick. LoadItemsForLogin and RemoveItemsForLogin let a caller
 * rebuild the login-dependent entries after Load has run.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CSAPIOBJRef;

namespace SyraLin.UserControls.Setttings_Controls
{
    /// <summary>
    /// Start page of the settings window. It fills the list with the setting areas the signed-in
    /// operator may open, and each quick link and each list item hands an InitialSettingsForm value
    /// to SettingsForm.HandleWelcomeItemClick.
    /// </summary>
    public class ctlSettings_Welcome : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Owns imgSettingImages, which is created with this container, so Dispose releases the
        /// image list along with the other components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonItem btnHTML;
        private System.Windows.Forms.ListView listViewSettings;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colCategory;
        private System.Windows.Forms.ImageList imgSettingImages;
        private DevComponents.DotNetBar.ButtonItem btnAlerts;
        private DevComponents.DotNetBar.ButtonItem btnConnections;
        private DevComponents.DotNetBar.ExplorerBar explorerFeatureOnDemand;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem2;
        private DevComponents.DotNetBar.ButtonItem btnGreetings;
        private DevComponents.DotNetBar.ButtonItem btnCannedMessageManage;
        private DevComponents.DotNetBar.ButtonItem btnItemBlockedIPs;
        private DevComponents.DotNetBar.ButtonItem btnMasterBanList;
        /// <summary>
        /// Every click handler and the list double-click call into this form, so a null parent
        /// throws on the first click.
        /// </summary>
        private frmSettingshWnd SettingsForm;
        /// <summary>
        /// Only Load reads this, to get the auth object that gates the HTML, IM Accounts and master
        /// ban entries.
        /// </summary>
        private frmMainhWnd MainForm;
        /// <summary>
        /// Read in Load only when MainForm is null.
        /// </summary>
        private frmMainhWnd MainConsole;

        /// <summary>
        /// Releases the components container only when disposing is true; a finalizer-path call
        /// only runs the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Settings & Preferences", System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSettings_Welcome));
            this.listViewSettings = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colCategory = new System.Windows.Forms.ColumnHeader();
            this.imgSettingImages = new System.Windows.Forms.ImageList(this.components);
            this.explorerFeatureOnDemand = new DevComponents.DotNetBar.ExplorerBar();
            this.explorerBarGroupItem2 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.btnConnections = new DevComponents.DotNetBar.ButtonItem();
            this.btnAlerts = new DevComponents.DotNetBar.ButtonItem();
            this.btnHTML = new DevComponents.DotNetBar.ButtonItem();
            this.btnGreetings = new DevComponents.DotNetBar.ButtonItem();
            this.btnCannedMessageManage = new DevComponents.DotNetBar.ButtonItem();
            this.btnItemBlockedIPs = new DevComponents.DotNetBar.ButtonItem();
            this.btnMasterBanList = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.explorerFeatureOnDemand)).BeginInit();
            this.SuspendLayout();
            // 
            // listViewSettings
            // 
            this.listViewSettings.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewSettings.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colCategory});
            this.listViewSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            listViewGroup1.Header = "Settings & Preferences";
            listViewGroup1.Name = "listViewGroup1";
            this.listViewSettings.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1});
            this.listViewSettings.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSettings.LargeImageList = this.imgSettingImages;
            this.listViewSettings.Location = new System.Drawing.Point(200, 0);
            this.listViewSettings.Name = "listViewSettings";
            this.listViewSettings.Size = new System.Drawing.Size(518, 493);
            this.listViewSettings.TabIndex = 6;
            this.listViewSettings.UseCompatibleStateImageBehavior = false;
            this.listViewSettings.DoubleClick += new System.EventHandler(this.listViewSettings_DoubleClick);
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 100;
            // 
            // colCategory
            // 
            this.colCategory.Text = "Category";
            this.colCategory.Width = 100;
            // 
            // imgSettingImages
            // 
            this.imgSettingImages.Images.AddStrip(new System.Drawing.Bitmap(16 * 18, 16)); // blank placeholders: the list art is missing
            this.imgSettingImages.TransparentColor = System.Drawing.Color.Transparent;
            this.imgSettingImages.Images.SetKeyName(0, "connections_64.png");
            this.imgSettingImages.Images.SetKeyName(1, "alerts_64.png");
            this.imgSettingImages.Images.SetKeyName(2, "contacts_64.png");
            this.imgSettingImages.Images.SetKeyName(3, "greetings_64.png");
            this.imgSettingImages.Images.SetKeyName(4, "html_64.png");
            this.imgSettingImages.Images.SetKeyName(5, "language_64.png");
            this.imgSettingImages.Images.SetKeyName(6, "logs_64.png");
            this.imgSettingImages.Images.SetKeyName(7, "startup_64.png");
            this.imgSettingImages.Images.SetKeyName(8, "status_64.png");
            this.imgSettingImages.Images.SetKeyName(9, "transparency_64.png");
            this.imgSettingImages.Images.SetKeyName(10, "fod_80.png");
            this.imgSettingImages.Images.SetKeyName(11, "callcenter_64.png");
            this.imgSettingImages.Images.SetKeyName(12, "IMcontacts_64.png");
            this.imgSettingImages.Images.SetKeyName(13, "greetings_64.png");
            this.imgSettingImages.Images.SetKeyName(14, "Blocked_64.png");
            this.imgSettingImages.Images.SetKeyName(15, "Blocked_64.png");
            this.imgSettingImages.Images.SetKeyName(16, "multisite_64.png");
            this.imgSettingImages.Images.SetKeyName(17, "callcenter_64.png");
            // 
            // explorerFeatureOnDemand
            // 
            this.explorerFeatureOnDemand.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.explorerFeatureOnDemand.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.explorerFeatureOnDemand.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.explorerFeatureOnDemand.BackStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.explorerFeatureOnDemand.BackStyle.BackColorGradientAngle = 90;
            this.explorerFeatureOnDemand.Dock = System.Windows.Forms.DockStyle.Left;
            this.explorerFeatureOnDemand.GroupImages = null;
            this.explorerFeatureOnDemand.Groups.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.explorerBarGroupItem2});
            this.explorerFeatureOnDemand.Images = null;
            this.explorerFeatureOnDemand.Location = new System.Drawing.Point(0, 0);
            this.explorerFeatureOnDemand.Name = "explorerFeatureOnDemand";
            this.explorerFeatureOnDemand.Size = new System.Drawing.Size(200, 493);
            this.explorerFeatureOnDemand.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Silver;
            this.explorerFeatureOnDemand.TabIndex = 5;
            // 
            // explorerBarGroupItem2
            // 
            // 
            // 
            // 
            this.explorerBarGroupItem2.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.explorerBarGroupItem2.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem2.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItem2.BackStyle.BorderColor = System.Drawing.Color.White;
            this.explorerBarGroupItem2.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem2.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItem2.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem2.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItem2.CanCustomize = false;
            this.explorerBarGroupItem2.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerBarGroupItem2.DropShadow = false;
            this.explorerBarGroupItem2.ExpandButtonVisible = false;
            this.explorerBarGroupItem2.Expanded = true;
            this.explorerBarGroupItem2.Image = global::SyraLin.Properties.Resources.icon_settings;
            this.explorerBarGroupItem2.ImageIndex = 0;
            this.explorerBarGroupItem2.Name = "explorerBarGroupItem2";
            this.explorerBarGroupItem2.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Silver;
            this.explorerBarGroupItem2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnConnections,
            this.btnAlerts,
            this.btnHTML,
            this.btnGreetings,
            this.btnCannedMessageManage,
            this.btnItemBlockedIPs,
            this.btnMasterBanList});
            this.explorerBarGroupItem2.Text = "Quick Links";
            // 
            // 
            // 
            this.explorerBarGroupItem2.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem2.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(215)))), ((int)(((byte)(224)))));
            this.explorerBarGroupItem2.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem2.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem2.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem2.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            // 
            // 
            // 
            this.explorerBarGroupItem2.TitleStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem2.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(215)))), ((int)(((byte)(224)))));
            this.explorerBarGroupItem2.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem2.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem2.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem2.TitleStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            // 
            // btnConnections
            // 
            this.btnConnections.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnConnections.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConnections.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.btnConnections.HotFontUnderline = true;
            this.btnConnections.HotForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.btnConnections.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.btnConnections.Image = global::SyraLin.Properties.Resources.IMcontacts_18;
            this.btnConnections.ImagePaddingHorizontal = 8;
            this.btnConnections.Name = "btnConnections";
            this.btnConnections.Text = "IM Accounts";
            this.btnConnections.Click += new System.EventHandler(this.btnConnections_Click);
            // 
            // btnAlerts
            // 
            this.btnAlerts.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAlerts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlerts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.btnAlerts.HotFontUnderline = true;
            this.btnAlerts.HotForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.btnAlerts.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.btnAlerts.Image = global::SyraLin.Properties.Resources.alerts_18;
            this.btnAlerts.ImagePaddingHorizontal = 8;
            this.btnAlerts.Name = "btnAlerts";
            this.btnAlerts.Text = "Alerts && Notification Options";
            this.btnAlerts.Click += new System.EventHandler(this.btnAlerts_Click);
            // 
            // btnHTML
            // 
            this.btnHTML.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnHTML.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHTML.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.btnHTML.HotFontUnderline = true;
            this.btnHTML.HotForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.btnHTML.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.btnHTML.Image = global::SyraLin.Properties.Resources.html_18;
            this.btnHTML.ImagePaddingHorizontal = 8;
            this.btnHTML.Name = "btnHTML";
            this.btnHTML.Text = "Site HTML Options";
            this.btnHTML.Click += new System.EventHandler(this.btnHTML_Click);
            // 
            // btnGreetings
            // 
            this.btnGreetings.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnGreetings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGreetings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.btnGreetings.HotFontUnderline = true;
            this.btnGreetings.HotForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.btnGreetings.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.btnGreetings.Image = global::SyraLin.Properties.Resources.greetings_18;
            this.btnGreetings.ImagePaddingHorizontal = 8;
            this.btnGreetings.Name = "btnGreetings";
            this.btnGreetings.Text = "Greetings && Responses";
            this.btnGreetings.Visible = false;
            this.btnGreetings.Click += new System.EventHandler(this.btnGreetings_Click);
            // 
            // btnCannedMessageManage
            // 
            this.btnCannedMessageManage.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCannedMessageManage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCannedMessageManage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.btnCannedMessageManage.HotFontUnderline = true;
            this.btnCannedMessageManage.HotForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.btnCannedMessageManage.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.btnCannedMessageManage.Image = global::SyraLin.Properties.Resources.greetings_18;
            this.btnCannedMessageManage.ImagePaddingHorizontal = 8;
            this.btnCannedMessageManage.Name = "btnCannedMessageManage";
            this.btnCannedMessageManage.Text = "Manage Canned Messages";
            this.btnCannedMessageManage.Click += new System.EventHandler(this.btnCannedMessageManage_Click);
            // 
            // btnItemBlockedIPs
            // 
            this.btnItemBlockedIPs.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnItemBlockedIPs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnItemBlockedIPs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.btnItemBlockedIPs.HotFontUnderline = true;
            this.btnItemBlockedIPs.HotForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.btnItemBlockedIPs.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.btnItemBlockedIPs.Image = global::SyraLin.Properties.Resources.Blocked_18;
            this.btnItemBlockedIPs.ImagePaddingHorizontal = 8;
            this.btnItemBlockedIPs.Name = "btnItemBlockedIPs";
            this.btnItemBlockedIPs.Text = "Manage Blocked IPs";
            this.btnItemBlockedIPs.Click += new System.EventHandler(this.btnItemBlockedIPs_Click);
            // 
            // btnMasterBanList
            // 
            this.btnMasterBanList.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMasterBanList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMasterBanList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.btnMasterBanList.HotFontUnderline = true;
            this.btnMasterBanList.HotForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.btnMasterBanList.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.btnMasterBanList.Image = global::SyraLin.Properties.Resources.Blocked_18;
            this.btnMasterBanList.ImagePaddingHorizontal = 8;
            this.btnMasterBanList.Name = "btnMasterBanList";
            this.btnMasterBanList.Text = "Master Ban IP List";
            this.btnMasterBanList.Click += new System.EventHandler(this.btnMasterBanList_Click);
            // 
            // ctlSettings_Welcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.listViewSettings);
            this.Controls.Add(this.explorerFeatureOnDemand);
            this.Name = "ctlSettings_Welcome";
            this.Size = new System.Drawing.Size(718, 493);
            this.Load += new System.EventHandler(this.ctlSettings_Welcome_Load);
            ((System.ComponentModel.ISupportInitialize)(this.explorerFeatureOnDemand)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Set by HandlePrivateLabeling together with the two texts and the icon below, once per
        /// constructor call.
        /// </summary>
        string _html_url = "";
        string _ShortCompanyText = "";
        string _LongCompanyText = "";
        System.Drawing.Icon _CompanyIcon;
        
        public ctlSettings_Welcome(frmSettingshWnd _ParentForm, frmMainhWnd _MainForm)
        {
            // HandlePrivateLabeling must run after InitializeComponent, because one brand case
            // restyles explorerFeatureOnDemand, which is null until then.
            InitializeComponent();

            // Stored before HandlePrivateLabeling runs, but nothing in that method reads either
            // form.
            SettingsForm = _ParentForm;
            MainForm = _MainForm;
            HandlePrivateLabeling();
        }


        /// <summary>
        /// Clears the login-dependent items, then adds "Site HTML Options" once. Presence is judged
        /// by item text only, so an item with the same text and any Tag counts as already there.
        /// </summary>
        public void LoadItemsForLogin()
        {
            // Clearing first means repeated calls leave exactly one HTML item. Any FeatureOnDemand
            // item is dropped and is not added back here.
            RemoveItemsForLogin();

            ListViewItem lvi = null;

            //HTML
            lvi = new ListViewItem();
            lvi.Tag = InitialSettingsForm.HTML;
            lvi.Text = "Site HTML Options";
            // Index 4 in imgSettingImages is keyed html_64.png, the same image Load gives this
            // item.
            lvi.ImageIndex = 4;
            if (!ContainsListViewItem(listViewSettings, lvi))
            {
                this.listViewSettings.Items.Add(lvi);
            }
            lvi = null;
        }

        /// <summary>
        /// Removes every HTML and FeatureOnDemand item. Each item's Tag must hold an
        /// InitialSettingsForm value; unboxing a null or different Tag throws.
        /// </summary>
        public void RemoveItemsForLogin()
        {
            foreach (ListViewItem li in listViewSettings.Items)
            {
                // The HTML and FeatureOnDemand branches do the same remove-and-rescan. Any other
                // tag value is left in place.
                if ((InitialSettingsForm)li.Tag == InitialSettingsForm.HTML)
                {
                    li.Remove();
                    // After a removal the method calls itself and rescans from the first item. It
                    // stops once a full pass finds nothing to remove.
                    RemoveItemsForLogin();
                }
                else if ((InitialSettingsForm)li.Tag == InitialSettingsForm.FeatureOnDemand)
                {
                    li.Remove();
                    RemoveItemsForLogin();
                }
            }
        }

        /// <summary>
        /// Runs once when the control loads. Apart from HTML, no item is checked for an existing
        /// copy, so the list order is the order of the Add calls below. Example: EnableIM false,
        /// translation feature off, and the email not in the list gives 11 items, from Site HTML
        /// Options through Manage Blocked IPs, with the IM link hidden.
        /// </summary>
        private void ctlSettings_Welcome_Load(object sender, System.EventArgs e)
        {
            // MainForm wins when set, otherwise MainConsole is read. If both are null this throws.
            // A null objAuth means no signed-in account and leaves the account-based checks open.
            CSAPIOBJRef.APIObjects.oAuth objAuth = (MainForm == null ? MainConsole.MyAuthItem : MainForm.MyAuthItem);

            ListViewItem lvi = null;

            //HTML
            if (objAuth != null)
            {
                // Uses the same text check as LoadItemsForLogin, so calling that method after Load
                // still leaves a single HTML item.
                lvi = new ListViewItem();
                lvi.Tag = InitialSettingsForm.HTML;
                lvi.Text = "Site HTML Options";
                lvi.ImageIndex = 4;
                if (!ContainsListViewItem(listViewSettings, lvi))
                {
                    this.listViewSettings.Items.Add(lvi);
                }
            }

            //Connections
            if (objAuth != null)
            {
                // Only an explicit EnableIM of false hides IM Accounts. With no auth object, the
                // item is still listed.
                if (objAuth.EnableIM == false)
                {
                    // Hides the quick link as well as skipping the list item, so IM Accounts is
                    // unreachable from this page.
                    btnConnections.Visible=false;
                }
                else
                {
                    lvi = new ListViewItem();
                    lvi.Tag = InitialSettingsForm.Connections;
                    lvi.Text = "IM Accounts";
                    lvi.ImageIndex = 12;
                    // Added without a duplicate check, unlike the HTML item.
                    this.listViewSettings.Items.Add(lvi);
                }
            }
            else
            {
                lvi = new ListViewItem();
                lvi.Tag = InitialSettingsForm.Connections;
                lvi.Text = "IM Accounts";
                lvi.ImageIndex = 12;
                this.listViewSettings.Items.Add(lvi);
            }

            //Website Settings
            lvi = new ListViewItem();
            lvi.Tag = InitialSettingsForm.WebsiteSettings;
            lvi.Text = "Website Settings";
            // ImageIndex values are positions in imgSettingImages. For example, 16 is
            // multisite_64.png, 13 is greetings_64.png, and 14 and 15 are Blocked_64.png.
            lvi.ImageIndex = 16;
            this.listViewSettings.Items.Add(lvi);

            //Alerts
            lvi = new ListViewItem();
            lvi.Tag = InitialSettingsForm.AlertsNotices;
            lvi.Text = "Alerts & Notification Options";
            lvi.ImageIndex = 1;
            this.listViewSettings.Items.Add(lvi);

            //Contacts
            lvi = new ListViewItem();
            lvi.Tag = InitialSettingsForm.Contacts;
            lvi.Text = "Contacts Options";
            lvi.ImageIndex = 2;
            this.listViewSettings.Items.Add(lvi);

            // The Language item appears only when FeatureManager reports the LanguageTranslation
            // feature as active for this run.
            if (FeatureManager.IsActiveFeature((int)FeatureOnDemandTypes.LanguageTranslation))
            {
                //Language
                lvi = new ListViewItem();
                lvi.Tag = InitialSettingsForm.Language;
                lvi.Text = "Language & Translation Options";
                lvi.ImageIndex = 5;
                this.listViewSettings.Items.Add(lvi);
            }

            //Logs
            lvi = new ListViewItem();
            lvi.Tag = InitialSettingsForm.Logs;
            lvi.Text = "Log Files & History Options";
            lvi.ImageIndex = 6;
            this.listViewSettings.Items.Add(lvi);

            //Startup
            lvi = new ListViewItem();
            lvi.Tag = InitialSettingsForm.Startup;
            lvi.Text = "Startup Options";
            lvi.ImageIndex = 7;
            this.listViewSettings.Items.Add(lvi);

            //Status
            lvi = new ListViewItem();
            lvi.Tag = InitialSettingsForm.Status;
            lvi.Text = "Status Options";
            lvi.ImageIndex = 8;
            this.listViewSettings.Items.Add(lvi);

            //LooknFeel
            lvi = new ListViewItem();
            lvi.Tag = InitialSettingsForm.TransparencySkins;
            lvi.Text = "Look & Feel Options";
            lvi.ImageIndex = 9;
            this.listViewSettings.Items.Add(lvi);

            //Callbacks
            lvi = new ListViewItem();
            lvi.Tag = InitialSettingsForm.Callbacks;
            lvi.Text = "Callback Manager";
            lvi.ImageIndex = 11;
            this.listViewSettings.Items.Add(lvi);

            // Uses the same tag as the Manage Canned Messages quick link, so both open the same
            // page.
            lvi = new ListViewItem();
            lvi.Tag = InitialSettingsForm.ManageCannedCategories;
            lvi.Text = "Manage Canned Messages";
            lvi.ImageIndex = 13;
            this.listViewSettings.Items.Add(lvi);

            lvi = new ListViewItem();
            // Uses the same tag as btnItemBlockedIPs, so the list item and the link lead to the
            // same place.
            lvi.Tag = InitialSettingsForm.BlockedIPs;
            lvi.Text = "Manage Blocked IPs";
            lvi.ImageIndex = 14;
            this.listViewSettings.Items.Add(lvi); 

            // With no auth object or no permission list, this block is skipped and the button
            // stays hidden.
            btnMasterBanList.Visible = false;
            if (objAuth != null && Settings.strMasterIPBlockPermissionList != null)
            {
                // The button is hidden first and shown again only when the operator's address is
                // in the list.
                btnMasterBanList.Visible = false;
                string[] list = Settings.strMasterIPBlockPermissionList.Split(',');
                foreach (string email in list)
                {
                    // Each matching entry adds one list item, so an address listed twice adds the
                    // item twice.
                    if (objAuth.Email.ToLower().Equals(email.ToLower()))
                    {
                        this.btnMasterBanList.Visible = true;

                        lvi = new ListViewItem();
                        lvi.Tag = InitialSettingsForm.MasterBannedIPs;
                        lvi.Text = "Master Block Web Visitor IPs";
                        lvi.ImageIndex = 15;
                        this.listViewSettings.Items.Add(lvi); 
                    }
                }
            }

            lvi = null;
        }

        /// <summary>
        /// Fires for a double-click anywhere on the list. The selected item's tag is passed
        /// unchanged, so the list tags define where each entry leads.
        /// </summary>
        private void listViewSettings_DoubleClick(object sender, System.EventArgs e)
        {
            // Reads the first selected item, so it needs at least one selection. Its Tag must be
            // an InitialSettingsForm value.
            SettingsForm.HandleWelcomeItemClick((InitialSettingsForm)listViewSettings.SelectedItems[0].Tag);
        }

        /// <summary>
        /// Returns true when any item has exactly the same Text (ordinal, case-sensitive). Tags are
        /// ignored. An empty list returns false.
        /// </summary>
        private bool ContainsListViewItem(ListView _View, ListViewItem _ListIem)
        {
            // The loop does not stop at the first match. It scans the whole list and returns true
            // if any item matched.
            bool Result = false;

            foreach (ListViewItem lvi in _View.Items)
            {
                // Plain string equality: "Site HTML Options" and "site html options" count as
                // different items.
                if (lvi.Text == _ListIem.Text)
                {
                    Result = true;
                }
            }

            return Result;
        }

        /// <summary>
        /// Like every quick link, this sends a fixed InitialSettingsForm value and ignores the
        /// sender and event arguments.
        /// </summary>
        private void btnCannedMessageManage_Click(object sender, System.EventArgs e)
        {
            SettingsForm.HandleWelcomeItemClick(InitialSettingsForm.ManageCannedCategories);
        }

        /// <summary>
        /// The designer hides btnGreetings, and no list item carries the Greetings tag. This
        /// handler is the only path that sends that value.
        /// </summary>
        private void btnGreetings_Click(object sender, System.EventArgs e)
        {
            SettingsForm.HandleWelcomeItemClick(InitialSettingsForm.Greetings);
        }

        private void btnHTML_Click(object sender, System.EventArgs e)
        {
            SettingsForm.HandleWelcomeItemClick(InitialSettingsForm.HTML);
        }

        private void btnAlerts_Click(object sender, System.EventArgs e)
        {
            SettingsForm.HandleWelcomeItemClick(InitialSettingsForm.AlertsNotices);
        }

        private void btnConnections_Click(object sender, System.EventArgs e)
        {
            SettingsForm.HandleWelcomeItemClick(InitialSettingsForm.Connections);
        }

        /// <summary>
        /// Picks the brand URL, texts and icon from Settings.PrivateAffilaiteID. An unknown or null
        /// ID falls to the default branch, so every field is always set.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            // C# string switch matching is ordinal and case-sensitive. A null ID matches no case
            // and reaches default.
            switch (Settings.PrivateAffilaiteID)
            {
                case "ALRARIACHAT":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "Dialback Live Help";
                    _LongCompanyText = "Dialback Live Help";
                    _CompanyIcon = Properties.Resources.garvevel;
                    break;
                // The lowercase "cs-bbbf74" would not match this case and would get the default
                // branding.
                case "CS-BBBF74":
                    _ShortCompanyText = "Glossa Messenger";
                    _html_url = "syralin.example";
                    _LongCompanyText = "Glossa Partners Ltd.";  
                    _CompanyIcon = Properties.Resources.eldeliaLogo;
                    break;
                    
                // Of all the cases, only this one changes a control, so it depends on
                // InitializeComponent having run first.
                case "CS-CRFL":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "Storefront Messenger ";
                    _LongCompanyText = "Storefront Suite";  
                    _CompanyIcon = Properties.Resources.cre;
                    // This brand also swaps the quick-links bar style, which otherwise keeps the
                    // designer's Silver.
                    this.explorerFeatureOnDemand.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.BlueSpecial;
                    break;
                case "CS-EB26C0":
                    _ShortCompanyText = "Polyglot Line Messenger";
                    _LongCompanyText = "Polyglot Line";
                    _html_url = "syralin.example";
                    _CompanyIcon = Properties.Resources._talleRa;
                    break;
                case "SELSANOR":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "SelsaNor";
                    _LongCompanyText = "SelsaNor Technologies, Inc.";  
                    _CompanyIcon = Properties.Resources.selsanor;
                    break;
                case "CS-DD81D6":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "SolvaBex Messenger";
                    _LongCompanyText = "Domainworks Hosting";  
                    _CompanyIcon = Properties.Resources.solvabexIconV2;
                    break;
                // The default values guarantee the four brand fields are assigned whatever the ID
                // holds.
                default:
                    _html_url = "syralin.example";
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";  
                    _CompanyIcon = Properties.Resources.ico_syralin;
                    break;
            }
        }

        private void btnItemBlockedIPs_Click(object sender, System.EventArgs e)
        {
            SettingsForm.HandleWelcomeItemClick(InitialSettingsForm.BlockedIPs);
        }

        /// <summary>
        /// The button is visible only after Load has matched the operator's email against the
        /// permission list, the same check that adds the Master Block list item.
        /// </summary>
        private void btnMasterBanList_Click(object sender, System.EventArgs e)
        {
            SettingsForm.HandleWelcomeItemClick(InitialSettingsForm.MasterBannedIPs);
        }
    }
}
