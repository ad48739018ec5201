using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;  
    
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using SyraLin.Properties;

using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;

namespace SyraLin.UserControls.Setttings_Controls
{
    public class ctlSettings_WebsiteSettings : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.explorerFeatureOnDemand = new DevComponents.DotNetBar.ExplorerBar();
            this.explorerBarGroupItem4 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.btnWebsiteSettings = new DevComponents.DotNetBar.ButtonItem();
            this.panelWebsiteSettings = new System.Windows.Forms.Panel();
            this.chkEnableRoundRobin = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkEnableLanguageSupport = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkEnableCaptcha = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkEnableEmailCollection = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkEnableChatCollection = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbWebsites = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.explorerFeatureOnDemand)).BeginInit();
            this.panelWebsiteSettings.SuspendLayout();
            this.SuspendLayout();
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
            this.explorerBarGroupItem4});
            this.explorerFeatureOnDemand.Images = null;
            this.explorerFeatureOnDemand.Location = new System.Drawing.Point(0, 0);
            this.explorerFeatureOnDemand.Name = "explorerFeatureOnDemand";
            this.explorerFeatureOnDemand.Size = new System.Drawing.Size(200, 517);
            this.explorerFeatureOnDemand.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.WindowsMediaPlayer;
            this.explorerFeatureOnDemand.TabIndex = 28;
            // 
            // explorerBarGroupItem4
            // 
            // 
            // 
            // 
            this.explorerBarGroupItem4.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.explorerBarGroupItem4.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem4.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItem4.BackStyle.BorderColor = System.Drawing.Color.White;
            this.explorerBarGroupItem4.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem4.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItem4.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem4.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItem4.CanCustomize = false;
            this.explorerBarGroupItem4.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerBarGroupItem4.DropShadow = false;
            this.explorerBarGroupItem4.ExpandButtonVisible = false;
            this.explorerBarGroupItem4.Expanded = true;
            this.explorerBarGroupItem4.Image = global::SyraLin.Properties.Resources.multisite_36;
            this.explorerBarGroupItem4.ImageIndex = 0;
            this.explorerBarGroupItem4.Name = "explorerBarGroupItem4";
            this.explorerBarGroupItem4.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.WindowsMediaPlayer;
            this.explorerBarGroupItem4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnWebsiteSettings});
            this.explorerBarGroupItem4.Text = "Website Settings";
            // 
            // 
            // 
            this.explorerBarGroupItem4.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem4.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(215)))), ((int)(((byte)(224)))));
            this.explorerBarGroupItem4.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem4.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            // 
            // 
            // 
            this.explorerBarGroupItem4.TitleStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem4.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(215)))), ((int)(((byte)(224)))));
            this.explorerBarGroupItem4.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem4.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            // 
            // btnWebsiteSettings
            // 
            this.btnWebsiteSettings.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnWebsiteSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWebsiteSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.btnWebsiteSettings.HotFontUnderline = true;
            this.btnWebsiteSettings.HotForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.btnWebsiteSettings.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.btnWebsiteSettings.ImagePaddingHorizontal = 8;
            this.btnWebsiteSettings.Name = "btnWebsiteSettings";
            this.btnWebsiteSettings.Text = "Website Settings";
            // 
            // panelWebsiteSettings
            // 
            this.panelWebsiteSettings.Controls.Add(this.chkEnableRoundRobin);
            this.panelWebsiteSettings.Controls.Add(this.chkEnableLanguageSupport);
            this.panelWebsiteSettings.Controls.Add(this.chkEnableCaptcha);
            this.panelWebsiteSettings.Controls.Add(this.chkEnableEmailCollection);
            this.panelWebsiteSettings.Controls.Add(this.chkEnableChatCollection);
            this.panelWebsiteSettings.Controls.Add(this.cmbWebsites);
            this.panelWebsiteSettings.Controls.Add(this.labelX5);
            this.panelWebsiteSettings.Controls.Add(this.labelX3);
            this.panelWebsiteSettings.Controls.Add(this.labelX1);
            this.panelWebsiteSettings.Location = new System.Drawing.Point(200, 0);
            this.panelWebsiteSettings.Name = "panelWebsiteSettings";
            this.panelWebsiteSettings.Size = new System.Drawing.Size(543, 517);
            this.panelWebsiteSettings.TabIndex = 29;
            // 
            // chkEnableRoundRobin
            // 
            this.chkEnableRoundRobin.Location = new System.Drawing.Point(12, 138);
            this.chkEnableRoundRobin.Name = "chkEnableRoundRobin";
            this.chkEnableRoundRobin.Size = new System.Drawing.Size(273, 23);
            this.superTooltip1.SetSuperTooltip(this.chkEnableRoundRobin, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "Enable this option to receive chat requests in a round robin order.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, true, new System.Drawing.Size(325, 18)));
            this.chkEnableRoundRobin.TabIndex = 23;
            this.chkEnableRoundRobin.Text = "Enable Round Robin";
            this.chkEnableRoundRobin.Click += new System.EventHandler(this.chkEnableRoundRobin_Click);
            // 
            // chkEnableLanguageSupport
            // 
            this.chkEnableLanguageSupport.Location = new System.Drawing.Point(12, 168);
            this.chkEnableLanguageSupport.Name = "chkEnableLanguageSupport";
            this.chkEnableLanguageSupport.Size = new System.Drawing.Size(273, 23);
            this.superTooltip1.SetSuperTooltip(this.chkEnableLanguageSupport, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "When enabled your web chat window can be avilable in multiple languages.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, true, new System.Drawing.Size(375, 18)));
            this.chkEnableLanguageSupport.TabIndex = 22;
            this.chkEnableLanguageSupport.Text = "Enable chat window language support.";
            this.chkEnableLanguageSupport.Click += new System.EventHandler(this.chkEnableLanguageSupport_Click);
            // 
            // chkEnableCaptcha
            // 
            this.chkEnableCaptcha.Location = new System.Drawing.Point(12, 197);
            this.chkEnableCaptcha.Name = "chkEnableCaptcha";
            this.chkEnableCaptcha.Size = new System.Drawing.Size(273, 23);
            this.superTooltip1.SetSuperTooltip(this.chkEnableCaptcha, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "When enabled your visitors must enter a valid character code before starting chat" +
                        ".", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, true, new System.Drawing.Size(412, 18)));
            this.chkEnableCaptcha.TabIndex = 21;
            this.chkEnableCaptcha.Text = "Enable chat window captcha protection.";
            this.chkEnableCaptcha.Click += new System.EventHandler(this.chkEnableCaptcha_Click);
            // 
            // chkEnableEmailCollection
            // 
            this.chkEnableEmailCollection.Location = new System.Drawing.Point(12, 256);
            this.chkEnableEmailCollection.Name = "chkEnableEmailCollection";
            this.chkEnableEmailCollection.Size = new System.Drawing.Size(273, 23);
            this.superTooltip1.SetSuperTooltip(this.chkEnableEmailCollection, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "Require your visitors to enter an email (recommended when Sales Force Integration" +
                        " is enabled).", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, true, new System.Drawing.Size(480, 18)));
            this.chkEnableEmailCollection.TabIndex = 20;
            this.chkEnableEmailCollection.Text = "Require chat window email collection.";
            this.chkEnableEmailCollection.Click += new System.EventHandler(this.chkEnableEmailCollection_Click);
            // 
            // chkEnableChatCollection
            // 
            this.chkEnableChatCollection.Location = new System.Drawing.Point(12, 226);
            this.chkEnableChatCollection.Name = "chkEnableChatCollection";
            this.chkEnableChatCollection.Size = new System.Drawing.Size(273, 23);
            this.superTooltip1.SetSuperTooltip(this.chkEnableChatCollection, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "When this option is enabled your visitors do not have to enter a name, email an" +
                        "d/or question.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon, true, true, new System.Drawing.Size(460, 18)));
            this.chkEnableChatCollection.TabIndex = 19;
            this.chkEnableChatCollection.Text = "Skip chat window information collection.";
            this.chkEnableChatCollection.Click += new System.EventHandler(this.chkEnableChatCollection_Click);
            // 
            // cmbWebsites
            // 
            this.cmbWebsites.DisplayMember = "Text";
            this.cmbWebsites.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbWebsites.FormattingEnabled = true;
            this.cmbWebsites.Location = new System.Drawing.Point(12, 97);
            this.cmbWebsites.Name = "cmbWebsites";
            this.cmbWebsites.Size = new System.Drawing.Size(215, 21);
            this.cmbWebsites.TabIndex = 18;
            this.cmbWebsites.SelectionChangeCommitted += new System.EventHandler(this.cmbWebsites_SelectionChangeCommitted);
            // 
            // labelX5
            // 
            this.labelX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX5.Location = new System.Drawing.Point(12, 10);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(482, 23);
            this.labelX5.TabIndex = 17;
            this.labelX5.Text = "Website Settings";
            // 
            // labelX3
            // 
            this.labelX3.Location = new System.Drawing.Point(12, 37);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(482, 24);
            this.labelX3.TabIndex = 16;
            this.labelX3.Text = "Configure the settings for your website(s).";
            this.labelX3.WordWrap = true;
            // 
            // labelX1
            // 
            this.labelX1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX1.Location = new System.Drawing.Point(12, 67);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(513, 23);
            this.labelX1.TabIndex = 15;
            this.labelX1.Text = "Website";
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // ctlSettings_WebsiteSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelWebsiteSettings);
            this.Controls.Add(this.explorerFeatureOnDemand);
            this.Name = "ctlSettings_WebsiteSettings";
            this.Size = new System.Drawing.Size(743, 517);
            this.Load += new System.EventHandler(this.ctlSettings_WebsiteSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.explorerFeatureOnDemand)).EndInit();
            this.panelWebsiteSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ExplorerBar explorerFeatureOnDemand;
        private ExplorerBarGroupItem explorerBarGroupItem4;
        private System.Windows.Forms.Panel panelWebsiteSettings;
        private LabelX labelX5;
        private LabelX labelX3;
        private LabelX labelX1;
        private ComboBoxEx cmbWebsites;
        private CheckBoxX chkEnableCaptcha;
        private CheckBoxX chkEnableEmailCollection;
        private CheckBoxX chkEnableChatCollection;
        private CheckBoxX chkEnableLanguageSupport;
        private CheckBoxX chkEnableRoundRobin;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.ButtonItem btnWebsiteSettings;

        //
        // Website Settings
        //
        #region "Website Settings"

        #region "Globals"

        frmMainhWnd MainForm = null;
        frmMainhWnd MainConsole = null;
        frmSettingshWnd _Settings = null;

        #endregion

        #region "Constructors/Destructors"

        public ctlSettings_WebsiteSettings(frmSettingshWnd _frmSettings, frmMainhWnd _frmMainhWnd)
        {
            InitializeComponent();
            _Settings = _frmSettings;
            MainForm = _frmMainhWnd;
        }

        #endregion

        private void ctlSettings_WebsiteSettings_Load(object sender, EventArgs e)
        {
            if (MainForm != null)
            {
                foreach (oWebsite webObj in MainForm._WebsiteList)
                {
                    cmbWebsites.Items.Add(webObj.Domain);
                    if (cmbWebsites.SelectedIndex == -1)
                    {
                        chkEnableRoundRobin.Checked = (webObj.isRoundRobin == 0 ? false : true);
                        chkEnableChatCollection.Checked = (webObj.DirectQue == 0 ? false : true);
                        chkEnableCaptcha.Checked = (webObj.RequireCaptcha == 0 ? false : true);
                        chkEnableEmailCollection.Checked = (webObj.RequireInfo == 0 ? false : true);
                        chkEnableLanguageSupport.Checked = (webObj.LanguageSupport == 0 ? false : true);
                        cmbWebsites.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                foreach (oWebsite webObj in MainConsole.csConnection.Websites)
                {
                    cmbWebsites.Items.Add(webObj.Domain);
                    if (cmbWebsites.SelectedIndex == -1)
                    {
                        chkEnableRoundRobin.Checked = (webObj.isRoundRobin == 0 ? false : true);
                        chkEnableChatCollection.Checked = (webObj.DirectQue == 0 ? false : true);
                        chkEnableCaptcha.Checked = (webObj.RequireCaptcha == 0 ? false : true);
                        chkEnableEmailCollection.Checked = (webObj.RequireInfo == 0 ? false : true);
                        chkEnableLanguageSupport.Checked = (webObj.LanguageSupport == 0 ? false : true);
                        cmbWebsites.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Called when a user selects another website from the drop down menu, this will change what website settings are being viewed.
        /// </summary>
        private void cmbWebsites_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbWebsites.SelectedIndex < 0)
            {
                //No Web setting is selected we wont try to load settings
                return;
            }

            if (MainForm != null)
            {
                chkEnableRoundRobin.Checked = (((oWebsite)MainForm._WebsiteList[cmbWebsites.SelectedIndex]).isRoundRobin == 0 ? false : true);
                chkEnableChatCollection.Checked = (((oWebsite)MainForm._WebsiteList[cmbWebsites.SelectedIndex]).DirectQue == 0 ? false : true);
                chkEnableCaptcha.Checked = (((oWebsite)MainForm._WebsiteList[cmbWebsites.SelectedIndex]).RequireCaptcha == 0 ? false : true);
                chkEnableEmailCollection.Checked = (((oWebsite)MainForm._WebsiteList[cmbWebsites.SelectedIndex]).RequireInfo == 0 ? false : true);
                chkEnableLanguageSupport.Checked = (((oWebsite)MainForm._WebsiteList[cmbWebsites.SelectedIndex]).LanguageSupport == 0 ? false : true);
            }
            else
            {
                chkEnableRoundRobin.Checked = (((oWebsite)MainConsole.csConnection.Websites[cmbWebsites.SelectedIndex]).isRoundRobin == 0 ? false : true);
                chkEnableChatCollection.Checked = (((oWebsite)MainConsole.csConnection.Websites[cmbWebsites.SelectedIndex]).DirectQue == 0 ? false : true);
                chkEnableCaptcha.Checked = (((oWebsite)MainConsole.csConnection.Websites[cmbWebsites.SelectedIndex]).RequireCaptcha == 0 ? false : true);
                chkEnableEmailCollection.Checked = (((oWebsite)MainConsole.csConnection.Websites[cmbWebsites.SelectedIndex]).RequireInfo == 0 ? false : true);
                chkEnableLanguageSupport.Checked = (((oWebsite)MainConsole.csConnection.Websites[cmbWebsites.SelectedIndex]).LanguageSupport == 0 ? false : true);
            }
        }

        private void chkEnableChatCollection_Click(object sender, EventArgs e)
        {
            try
            {
                if (_Settings == null)
                {
                    return;
                }

                Boolean isChatCollectionOn = !chkEnableChatCollection.Checked;
                oWebsite curWebsite = null;
                if (MainForm != null)
                {
                    curWebsite = MainForm.GetWebsiteFromArray(((oWebsite)MainForm._WebsiteList[cmbWebsites.SelectedIndex]).ID);
                    curWebsite.UpdateType = ObjectUpdateType.DirectQueStatus;
                    curWebsite.DirectQue = (isChatCollectionOn ? 1 : 0);
                    MainForm.CS_AGSXMPP_Client.WebsiteUpdate(curWebsite);
                }
                else
                {
                    curWebsite = ((oWebsite)MainConsole.csConnection.Websites[cmbWebsites.SelectedIndex]);
                    curWebsite.UpdateType = ObjectUpdateType.DirectQueStatus;
                    curWebsite.DirectQue = (isChatCollectionOn ? 1 : 0);
                    MainConsole.csConnection.WebsiteUpdate(curWebsite);
                }
                curWebsite = null;
            }
            catch { }
        }

        private void chkEnableEmailCollection_Click(object sender, EventArgs e)
        {
            try
            {
                if (_Settings == null)
                {
                    return;
                }
                Boolean IsEmailCollectionOn = !chkEnableEmailCollection.Checked;
                oWebsite curWebsite = null;
                if (MainForm != null)
                {
                    curWebsite = MainForm.GetWebsiteFromArray(((oWebsite)MainForm._WebsiteList[cmbWebsites.SelectedIndex]).ID);
                    curWebsite.UpdateType = ObjectUpdateType.DirectQueStatus;
                    curWebsite.RequireInfo = (IsEmailCollectionOn ? 1 : 0);
                    MainForm.CS_AGSXMPP_Client.WebsiteUpdate(curWebsite);
                }
                else
                {
                    curWebsite = ((oWebsite)MainConsole.csConnection.Websites[cmbWebsites.SelectedIndex]);
                    curWebsite.UpdateType = ObjectUpdateType.DirectQueStatus;
                    curWebsite.RequireInfo = (IsEmailCollectionOn ? 1 : 0);
                    MainConsole.csConnection.WebsiteUpdate(curWebsite);
                }
                curWebsite = null;
            }
            catch { }
        }

        private void chkEnableCaptcha_Click(object sender, EventArgs e)
        {
            try
            {
                if (_Settings == null)
                {
                    return;
                }
                Boolean isCaptchaOn = !chkEnableCaptcha.Checked;
                oWebsite curWebsite = null;
                if (MainForm != null)
                {
                    curWebsite = MainForm.GetWebsiteFromArray(((oWebsite)MainForm._WebsiteList[cmbWebsites.SelectedIndex]).ID);
                    curWebsite.UpdateType = ObjectUpdateType.DirectQueStatus;
                    curWebsite.RequireCaptcha = (isCaptchaOn ? 1 : 0);
                    MainForm.CS_AGSXMPP_Client.WebsiteUpdate(curWebsite);
                }
                else
                {
                    curWebsite = ((oWebsite)MainConsole.csConnection.Websites[cmbWebsites.SelectedIndex]);
                    curWebsite.UpdateType = ObjectUpdateType.DirectQueStatus;
                    curWebsite.RequireCaptcha = (isCaptchaOn ? 1 : 0);
                    MainConsole.csConnection.WebsiteUpdate(curWebsite);
                }
                curWebsite = null;
            }
            catch { }
        }

        private void chkEnableLanguageSupport_Click(object sender, EventArgs e)
        {
            try
            {
                if (_Settings == null)
                {
                    return;
                }
                Boolean isLanguageSupportOn = !chkEnableLanguageSupport.Checked;
                oWebsite curWebsite = null;
                if (MainForm != null)
                {
                    curWebsite = MainForm.GetWebsiteFromArray(((oWebsite)MainForm._WebsiteList[cmbWebsites.SelectedIndex]).ID);
                    curWebsite.UpdateType = ObjectUpdateType.DirectQueStatus;
                    curWebsite.LanguageSupport = (isLanguageSupportOn ? 1 : 0);
                    MainForm.CS_AGSXMPP_Client.WebsiteUpdate(curWebsite);
                }
                else
                {
                    curWebsite = ((oWebsite)MainConsole.csConnection.Websites[cmbWebsites.SelectedIndex]);
                    curWebsite.UpdateType = ObjectUpdateType.DirectQueStatus;
                    curWebsite.LanguageSupport = (isLanguageSupportOn ? 1 : 0);
                    MainConsole.csConnection.WebsiteUpdate(curWebsite);
                }
                curWebsite = null;
            }
            catch { }
        }

        private void chkEnableRoundRobin_Click(object sender, EventArgs e)
        {
            try
            {
                if (_Settings == null)
                {
                    return;
                }
                Boolean isRoundRobinOn = !chkEnableRoundRobin.Checked;
                oWebsite curWebsite = null;
                if (MainForm != null)
                {
                    curWebsite = MainForm.GetWebsiteFromArray(((oWebsite)MainForm._WebsiteList[cmbWebsites.SelectedIndex]).ID);
                    curWebsite.UpdateType = ObjectUpdateType.RoundRobin;
                    curWebsite.isRoundRobin = (isRoundRobinOn ? 1 : 0);
                    if (MainForm.CS_AGSXMPP_Client != null)
                    {
                        MainForm.CS_AGSXMPP_Client.UpdateCSStatus(curWebsite);
                        if (MainForm.CS_AGSXMPP_Client != null)
                            MainForm.CS_AGSXMPP_Client.UpdateCSStatus(curWebsite);
                    }
                }
                else
                {
                    curWebsite = ((oWebsite)MainConsole.csConnection.Websites[cmbWebsites.SelectedIndex]);
                    curWebsite.UpdateType = ObjectUpdateType.RoundRobin;
                    curWebsite.isRoundRobin = (isRoundRobinOn ? 1 : 0);
                    if (MainConsole.csConnection != null)
                    {
                        MainConsole.csConnection.UpdateCSStatus(curWebsite);
                        if (MainConsole.csConnection != null)
                            MainConsole.csConnection.UpdateCSStatus(curWebsite);
                    }
                }
                curWebsite = null;
            }
            catch { }
        }
        #endregion
    }
}
