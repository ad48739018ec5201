/*
 * Shows embed snippets for each website inside a settings screen, and lets the user copy them but
 * not type into them. A left explorer bar holds one button per snippet kind. Clicking a button
 * refills that kind's website combo from the host window, selects the first site, writes the
 * generated snippet into the matching read-only text box and brings its panel to the front.
 * Choosing another site in a combo regenerates only that panel's text. The snippet builders
 * combine the website ID with the host name in _html_url, which HandlePrivateLabeling picks from
 * the affiliate setting during construction.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace SyraLin.UserControls.Setttings_Controls
{
    public class ctlSettings_HTMLMgmt : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Host name spliced into most snippet URLs, as in "adlink." + _html_url or "chat1." +
        /// _html_url. It starts empty and is set in every branch of HandlePrivateLabeling.
        /// </summary>
        private string _html_url = "";
        /// <summary>
        /// Set together with _LongCompanyText and _CompanyIcon by HandlePrivateLabeling, according
        /// to the affiliate ID.
        /// </summary>
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region [Private Members]
        /// <summary>
        /// Each of the six snippet panels owns one website combo and one output box. The pairs are
        /// cmbWebsites with txtHTMLCode, cmbWebsitesEmailSig with txtEmailSignature,
        /// cmbWebsiteDirectLink with txtDirectChatLink, cmbWebsiteInlineFlashChat with
        /// txtInlineFlashChat, cmbWebsiteAuctions with txtAuctionsSupport, and cmbInstantWebsite
        /// with txtInstantCallHtmlCode.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtDirectChatLink;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.ExplorerBar explorerBar1;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem1;
        private DevComponents.DotNetBar.ButtonItem btnJavascriptHTML;
        private DevComponents.DotNetBar.ButtonItem btnEmailSignature;
        private DevComponents.DotNetBar.ButtonItem btnDirectLink;
        private DevComponents.DotNetBar.ButtonItem btnInlineFlash;
        private DevComponents.DotNetBar.ButtonItem btnAuctionsSnippet;
        private System.Windows.Forms.Panel panelInlineFlash;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbWebsiteInlineFlashChat;
        private DevComponents.DotNetBar.Controls.TextBoxX txtInlineFlashChat;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbWebsiteDirectLink;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbWebsitesEmailSig;
        private DevComponents.DotNetBar.Controls.TextBoxX txtEmailSignature;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbWebsiteAuctions;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAuctionsSupport;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX17;
        private System.Windows.Forms.Panel panelAuctionsSupport;
        private DevComponents.DotNetBar.LabelX labelX11;
        private System.Windows.Forms.Panel panelDirectLink;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX7;
        private System.Windows.Forms.Panel panelEmailSignature;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbWebsites;
        private System.Windows.Forms.Panel panelJavascriptHtmlSnippet;
        private DevComponents.DotNetBar.Controls.TextBoxX txtHTMLCode;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.LabelX labelX22;
        private System.Windows.Forms.Panel panelInstantCallBack;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbInstantWebsite;
        private DevComponents.DotNetBar.Controls.TextBoxX txtInstantCallHtmlCode;
        private DevComponents.DotNetBar.LabelX labelX23;
        private DevComponents.DotNetBar.LabelX labelX24;
        private DevComponents.DotNetBar.ButtonItem btnInstantCallBack;

        /// <summary>
        /// Chosen per affiliate in HandlePrivateLabeling, alongside the two company texts.
        /// </summary>
        private System.Drawing.Icon _CompanyIcon = null;
        #endregion

        /// <summary>
        /// Host window whose _WebsiteList and MyAuthItem feed the combos and the e-mail-based
        /// snippets. Every member that reads it falls back to MainConsole when it is null.
        /// </summary>
        private frmMainhWnd MainForm = null;
        /// <summary>
        /// Read only when MainForm is null. In that case the websites come from
        /// csConnection.Websites and the e-mail from its MyAuthItem.
        /// </summary>
        private frmMainhWnd MainConsole = null;
        private frmSettingshWnd _Settings = null;
        #region Ctor
        /// <summary>
        /// Both constructors build the controls first and then apply private labelling, which
        /// touches them. They differ only in which host window supplies the website list and the
        /// user.
        /// </summary>
        public ctlSettings_HTMLMgmt(frmSettingshWnd _Settings, frmMainhWnd _MainForm)
        {
            InitializeComponent();
            // Stored before HandlePrivateLabeling runs, although the labelling step reads only the
            // static Settings and the designer controls.
            MainForm = _MainForm;
            HandlePrivateLabeling();
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer added no non-control components; child controls
            // are disposed by the base class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// All six panels are 540 by 482 and sit side by side with the explorer bar at x 175 (the
        /// callback panel at 177), so they overlap. Only the one last brought to front is visible.
        /// Every code box is multiline and ReadOnly, and every website combo is a DropDownList
        /// wired to cmbWebsites_SelectionChangeCommitted.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSettings_HTMLMgmt));
            this.txtDirectChatLink = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.explorerBar1 = new DevComponents.DotNetBar.ExplorerBar();
            this.explorerBarGroupItem1 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.btnJavascriptHTML = new DevComponents.DotNetBar.ButtonItem();
            this.btnEmailSignature = new DevComponents.DotNetBar.ButtonItem();
            this.btnDirectLink = new DevComponents.DotNetBar.ButtonItem();
            this.btnInlineFlash = new DevComponents.DotNetBar.ButtonItem();
            this.btnAuctionsSnippet = new DevComponents.DotNetBar.ButtonItem();
            this.btnInstantCallBack = new DevComponents.DotNetBar.ButtonItem();
            this.panelInlineFlash = new System.Windows.Forms.Panel();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.cmbWebsiteInlineFlashChat = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtInlineFlashChat = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.cmbWebsiteDirectLink = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbWebsitesEmailSig = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtEmailSignature = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.cmbWebsiteAuctions = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtAuctionsSupport = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.panelAuctionsSupport = new System.Windows.Forms.Panel();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.panelDirectLink = new System.Windows.Forms.Panel();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.panelEmailSignature = new System.Windows.Forms.Panel();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.cmbWebsites = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.panelJavascriptHtmlSnippet = new System.Windows.Forms.Panel();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.txtHTMLCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.panelInstantCallBack = new System.Windows.Forms.Panel();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.cmbInstantWebsite = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtInstantCallHtmlCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX23 = new DevComponents.DotNetBar.LabelX();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).BeginInit();
            this.panelInlineFlash.SuspendLayout();
            this.panelAuctionsSupport.SuspendLayout();
            this.panelDirectLink.SuspendLayout();
            this.panelEmailSignature.SuspendLayout();
            this.panelJavascriptHtmlSnippet.SuspendLayout();
            this.panelInstantCallBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDirectChatLink
            // 
            this.txtDirectChatLink.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDirectChatLink.BackColor = System.Drawing.SystemColors.Control;
            this.txtDirectChatLink.Border.Class = "TextBoxBorder";
            this.txtDirectChatLink.Location = new System.Drawing.Point(36, 184);
            this.txtDirectChatLink.Multiline = true;
            this.txtDirectChatLink.Name = "txtDirectChatLink";
            this.txtDirectChatLink.ReadOnly = true;
            this.txtDirectChatLink.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDirectChatLink.Size = new System.Drawing.Size(482, 279);
            this.txtDirectChatLink.TabIndex = 24;
            this.txtDirectChatLink.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreventInput_KeyDown);
            // 
            // labelX12
            // 
            this.labelX12.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX12.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX12.Location = new System.Drawing.Point(36, 107);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(482, 23);
            this.labelX12.TabIndex = 25;
            this.labelX12.Text = "Website HTML Section";
            // 
            // labelX10
            // 
            this.labelX10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX10.Location = new System.Drawing.Point(36, 35);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(485, 66);
            this.labelX10.TabIndex = 16;
            this.labelX10.Text = "A Direct Chat Link can be used to open a chat to a specific operator or department.";
            this.labelX10.WordWrap = true;
            // 
            // explorerBar1
            // 
            this.explorerBar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.explorerBar1.BackColor = System.Drawing.SystemColors.Control;
            this.explorerBar1.BackStyle.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.explorerBar1.BackStyle.BackColor2 = System.Drawing.Color.FromArgb(83, 83, 83);
            this.explorerBar1.BackStyle.BackColorGradientAngle = 90;
            this.explorerBar1.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.explorerBar1.GroupImages = null;
            this.explorerBar1.Groups.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.explorerBarGroupItem1});
            this.explorerBar1.Images = null;
            this.explorerBar1.Location = new System.Drawing.Point(0, 0);
            this.explorerBar1.Name = "explorerBar1";
            this.explorerBar1.Size = new System.Drawing.Size(175, 482);
            this.explorerBar1.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Silver;
            this.explorerBar1.TabIndex = 26;
            this.explorerBar1.Text = "explorerBar1";
            this.explorerBar1.ThemeAware = true;
            // 
            // explorerBarGroupItem1
            // 
            this.explorerBarGroupItem1.BackStyle.BackColor = System.Drawing.Color.FromArgb(240, 241, 245);
            this.explorerBarGroupItem1.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem1.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItem1.BackStyle.BorderColor = System.Drawing.Color.White;
            this.explorerBarGroupItem1.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem1.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItem1.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem1.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItem1.CanCustomize = false;
            this.explorerBarGroupItem1.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerBarGroupItem1.ExpandButtonVisible = false;
            this.explorerBarGroupItem1.Expanded = true;
            this.explorerBarGroupItem1.HeaderExpands = false;
            this.explorerBarGroupItem1.Image = SyraLin.Properties.Resources.html_32;
            this.explorerBarGroupItem1.Name = "explorerBarGroupItem1";
            this.explorerBarGroupItem1.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Silver;
            this.explorerBarGroupItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnJavascriptHTML,
            this.btnEmailSignature,
            this.btnDirectLink,
            this.btnInlineFlash,
            this.btnAuctionsSnippet,
            this.btnInstantCallBack});
            this.explorerBarGroupItem1.Text = "HTML Management";
            this.explorerBarGroupItem1.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem1.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(214, 215, 224);
            this.explorerBarGroupItem1.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem1.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem1.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem1.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.explorerBarGroupItem1.TitleStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem1.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(214, 215, 224);
            this.explorerBarGroupItem1.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem1.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem1.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem1.TitleStyle.TextColor = System.Drawing.Color.FromArgb(63, 61, 61);
            // 
            // btnJavascriptHTML
            // 
            this.btnJavascriptHTML.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnJavascriptHTML.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnJavascriptHTML.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.btnJavascriptHTML.HotFontUnderline = true;
            this.btnJavascriptHTML.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.btnJavascriptHTML.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.btnJavascriptHTML.ImagePaddingHorizontal = 8;
            this.btnJavascriptHTML.Name = "btnJavascriptHTML";
            this.btnJavascriptHTML.Text = "JavaScript HTML Snippet";
            this.btnJavascriptHTML.Click += new System.EventHandler(this.MenuNavitage_Click);
            // 
            // btnEmailSignature
            // 
            this.btnEmailSignature.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnEmailSignature.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEmailSignature.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.btnEmailSignature.HotFontUnderline = true;
            this.btnEmailSignature.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.btnEmailSignature.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.btnEmailSignature.ImagePaddingHorizontal = 8;
            this.btnEmailSignature.Name = "btnEmailSignature";
            this.btnEmailSignature.Text = "E-mail Signature Live Chat Link";
            this.btnEmailSignature.Visible = false;
            this.btnEmailSignature.Click += new System.EventHandler(this.MenuNavitage_Click);
            // 
            // btnDirectLink
            // 
            this.btnDirectLink.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDirectLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDirectLink.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.btnDirectLink.HotFontUnderline = true;
            this.btnDirectLink.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.btnDirectLink.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.btnDirectLink.ImagePaddingHorizontal = 8;
            this.btnDirectLink.Name = "btnDirectLink";
            this.btnDirectLink.Text = "Direct Chat Links";
            this.btnDirectLink.Visible = false;
            this.btnDirectLink.Click += new System.EventHandler(this.MenuNavitage_Click);
            // 
            // btnInlineFlash
            // 
            this.btnInlineFlash.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnInlineFlash.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInlineFlash.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.btnInlineFlash.HotFontUnderline = true;
            this.btnInlineFlash.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.btnInlineFlash.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.btnInlineFlash.ImagePaddingHorizontal = 8;
            this.btnInlineFlash.Name = "btnInlineFlash";
            this.btnInlineFlash.Text = "Inline Flash Chat";
            this.btnInlineFlash.Visible = false;
            this.btnInlineFlash.Click += new System.EventHandler(this.MenuNavitage_Click);
            // 
            // btnAuctionsSnippet
            // 
            this.btnAuctionsSnippet.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAuctionsSnippet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAuctionsSnippet.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.btnAuctionsSnippet.HotFontUnderline = true;
            this.btnAuctionsSnippet.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.btnAuctionsSnippet.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.btnAuctionsSnippet.ImagePaddingHorizontal = 8;
            this.btnAuctionsSnippet.Name = "btnAuctionsSnippet";
            this.btnAuctionsSnippet.Text = "Auctions Html Snippet";
            this.btnAuctionsSnippet.Visible = false;
            this.btnAuctionsSnippet.Click += new System.EventHandler(this.MenuNavitage_Click);
            // 
            // btnInstantCallBack
            // 
            this.btnInstantCallBack.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnInstantCallBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInstantCallBack.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.btnInstantCallBack.HotFontUnderline = true;
            this.btnInstantCallBack.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.btnInstantCallBack.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.btnInstantCallBack.ImagePaddingHorizontal = 8;
            this.btnInstantCallBack.Name = "btnInstantCallBack";
            this.btnInstantCallBack.Text = "Instant Call Back Now";
            this.btnInstantCallBack.Visible = false;
            this.btnInstantCallBack.Click += new System.EventHandler(this.MenuNavitage_Click);
            // 
            // panelInlineFlash
            // 
            this.panelInlineFlash.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelInlineFlash.Controls.Add(this.labelX18);
            this.panelInlineFlash.Controls.Add(this.labelX14);
            this.panelInlineFlash.Controls.Add(this.cmbWebsiteInlineFlashChat);
            this.panelInlineFlash.Controls.Add(this.txtInlineFlashChat);
            this.panelInlineFlash.Controls.Add(this.labelX2);
            this.panelInlineFlash.Controls.Add(this.labelX13);
            this.panelInlineFlash.Location = new System.Drawing.Point(175, 0);
            this.panelInlineFlash.Name = "panelInlineFlash";
            this.panelInlineFlash.Size = new System.Drawing.Size(540, 482);
            this.panelInlineFlash.TabIndex = 31;
            // 
            // labelX18
            // 
            this.labelX18.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX18.Location = new System.Drawing.Point(32, 12);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(482, 23);
            this.labelX18.TabIndex = 31;
            this.labelX18.Text = "Inline Flash Chat Management Window";
            // 
            // labelX14
            // 
            this.labelX14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX14.Location = new System.Drawing.Point(47, 142);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(168, 23);
            this.labelX14.TabIndex = 30;
            this.labelX14.Text = "Select Website to Manage:  ";
            // 
            // cmbWebsiteInlineFlashChat
            // 
            this.cmbWebsiteInlineFlashChat.DisplayMember = "Text";
            this.cmbWebsiteInlineFlashChat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbWebsiteInlineFlashChat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWebsiteInlineFlashChat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbWebsiteInlineFlashChat.FormattingEnabled = true;
            this.cmbWebsiteInlineFlashChat.Location = new System.Drawing.Point(230, 144);
            this.cmbWebsiteInlineFlashChat.Name = "cmbWebsiteInlineFlashChat";
            this.cmbWebsiteInlineFlashChat.Size = new System.Drawing.Size(223, 21);
            this.cmbWebsiteInlineFlashChat.TabIndex = 29;
            this.cmbWebsiteInlineFlashChat.SelectionChangeCommitted += new System.EventHandler(this.cmbWebsites_SelectionChangeCommitted);
            this.cmbWebsiteInlineFlashChat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreventInput_KeyDown);
            // 
            // txtInlineFlashChat
            // 
            this.txtInlineFlashChat.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtInlineFlashChat.BackColor = System.Drawing.SystemColors.Control;
            this.txtInlineFlashChat.Border.Class = "TextBoxBorder";
            this.txtInlineFlashChat.Location = new System.Drawing.Point(36, 175);
            this.txtInlineFlashChat.Multiline = true;
            this.txtInlineFlashChat.Name = "txtInlineFlashChat";
            this.txtInlineFlashChat.ReadOnly = true;
            this.txtInlineFlashChat.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInlineFlashChat.Size = new System.Drawing.Size(482, 288);
            this.txtInlineFlashChat.TabIndex = 28;
            this.txtInlineFlashChat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreventInput_KeyDown);
            // 
            // labelX2
            // 
            this.labelX2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX2.Location = new System.Drawing.Point(36, 107);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(482, 23);
            this.labelX2.TabIndex = 17;
            this.labelX2.Text = "Website HTML Section";
            // 
            // labelX13
            // 
            this.labelX13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX13.Location = new System.Drawing.Point(36, 35);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(485, 66);
            this.labelX13.TabIndex = 16;
            this.labelX13.Text = "When using the Inline Flash Chat your web vistors may speak with someone directly with a few simple clicks";
            this.labelX13.WordWrap = true;
            // 
            // labelX8
            // 
            this.labelX8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX8.Location = new System.Drawing.Point(47, 143);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(168, 23);
            this.labelX8.TabIndex = 23;
            this.labelX8.Text = "Select Website to Manage:  ";
            // 
            // cmbWebsiteDirectLink
            // 
            this.cmbWebsiteDirectLink.DisplayMember = "Text";
            this.cmbWebsiteDirectLink.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbWebsiteDirectLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWebsiteDirectLink.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbWebsiteDirectLink.FormattingEnabled = true;
            this.cmbWebsiteDirectLink.Location = new System.Drawing.Point(230, 154);
            this.cmbWebsiteDirectLink.Name = "cmbWebsiteDirectLink";
            this.cmbWebsiteDirectLink.Size = new System.Drawing.Size(223, 21);
            this.cmbWebsiteDirectLink.TabIndex = 26;
            this.cmbWebsiteDirectLink.SelectionChangeCommitted += new System.EventHandler(this.cmbWebsites_SelectionChangeCommitted);
            this.cmbWebsiteDirectLink.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreventInput_KeyDown);
            // 
            // cmbWebsitesEmailSig
            // 
            this.cmbWebsitesEmailSig.DisplayMember = "Text";
            this.cmbWebsitesEmailSig.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbWebsitesEmailSig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWebsitesEmailSig.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbWebsitesEmailSig.FormattingEnabled = true;
            this.cmbWebsitesEmailSig.Location = new System.Drawing.Point(230, 145);
            this.cmbWebsitesEmailSig.Name = "cmbWebsitesEmailSig";
            this.cmbWebsitesEmailSig.Size = new System.Drawing.Size(223, 21);
            this.cmbWebsitesEmailSig.TabIndex = 22;
            this.cmbWebsitesEmailSig.SelectionChangeCommitted += new System.EventHandler(this.cmbWebsites_SelectionChangeCommitted);
            this.cmbWebsitesEmailSig.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreventInput_KeyDown);
            // 
            // txtEmailSignature
            // 
            this.txtEmailSignature.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtEmailSignature.BackColor = System.Drawing.SystemColors.Control;
            this.txtEmailSignature.Border.Class = "TextBoxBorder";
            this.txtEmailSignature.Location = new System.Drawing.Point(36, 175);
            this.txtEmailSignature.Multiline = true;
            this.txtEmailSignature.Name = "txtEmailSignature";
            this.txtEmailSignature.ReadOnly = true;
            this.txtEmailSignature.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtEmailSignature.Size = new System.Drawing.Size(482, 288);
            this.txtEmailSignature.TabIndex = 20;
            this.txtEmailSignature.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreventInput_KeyDown);
            // 
            // labelX9
            // 
            this.labelX9.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX9.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX9.Location = new System.Drawing.Point(36, 107);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(482, 23);
            this.labelX9.TabIndex = 21;
            this.labelX9.Text = "Website HTML Section";
            // 
            // labelX15
            // 
            this.labelX15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX15.Location = new System.Drawing.Point(47, 142);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(168, 23);
            this.labelX15.TabIndex = 30;
            this.labelX15.Text = "Select Website to Manage:  ";
            // 
            // cmbWebsiteAuctions
            // 
            this.cmbWebsiteAuctions.DisplayMember = "Text";
            this.cmbWebsiteAuctions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbWebsiteAuctions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWebsiteAuctions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbWebsiteAuctions.FormattingEnabled = true;
            this.cmbWebsiteAuctions.Location = new System.Drawing.Point(230, 144);
            this.cmbWebsiteAuctions.Name = "cmbWebsiteAuctions";
            this.cmbWebsiteAuctions.Size = new System.Drawing.Size(223, 21);
            this.cmbWebsiteAuctions.TabIndex = 29;
            this.cmbWebsiteAuctions.SelectionChangeCommitted += new System.EventHandler(this.cmbWebsites_SelectionChangeCommitted);
            this.cmbWebsiteAuctions.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreventInput_KeyDown);
            // 
            // txtAuctionsSupport
            // 
            this.txtAuctionsSupport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtAuctionsSupport.BackColor = System.Drawing.SystemColors.Control;
            this.txtAuctionsSupport.Border.Class = "TextBoxBorder";
            this.txtAuctionsSupport.Location = new System.Drawing.Point(36, 175);
            this.txtAuctionsSupport.Multiline = true;
            this.txtAuctionsSupport.Name = "txtAuctionsSupport";
            this.txtAuctionsSupport.ReadOnly = true;
            this.txtAuctionsSupport.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAuctionsSupport.Size = new System.Drawing.Size(482, 288);
            this.txtAuctionsSupport.TabIndex = 28;
            this.txtAuctionsSupport.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreventInput_KeyDown);
            // 
            // labelX16
            // 
            this.labelX16.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX16.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX16.Location = new System.Drawing.Point(36, 107);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(482, 23);
            this.labelX16.TabIndex = 17;
            this.labelX16.Text = "Website HTML Section";
            // 
            // labelX17
            // 
            this.labelX17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX17.Location = new System.Drawing.Point(36, 35);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(485, 66);
            this.labelX17.TabIndex = 16;
            this.labelX17.Text = "This Feature On Demand allows you to place a live chat icon within an auction. Using this FOD you can monitor as many auctions as you like.";
            this.labelX17.WordWrap = true;
            // 
            // panelAuctionsSupport
            // 
            this.panelAuctionsSupport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelAuctionsSupport.Controls.Add(this.labelX19);
            this.panelAuctionsSupport.Controls.Add(this.labelX15);
            this.panelAuctionsSupport.Controls.Add(this.cmbWebsiteAuctions);
            this.panelAuctionsSupport.Controls.Add(this.txtAuctionsSupport);
            this.panelAuctionsSupport.Controls.Add(this.labelX16);
            this.panelAuctionsSupport.Controls.Add(this.labelX17);
            this.panelAuctionsSupport.Location = new System.Drawing.Point(175, 0);
            this.panelAuctionsSupport.Name = "panelAuctionsSupport";
            this.panelAuctionsSupport.Size = new System.Drawing.Size(540, 482);
            this.panelAuctionsSupport.TabIndex = 32;
            // 
            // labelX19
            // 
            this.labelX19.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX19.Location = new System.Drawing.Point(32, 12);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(482, 23);
            this.labelX19.TabIndex = 31;
            this.labelX19.Text = "Auctions HTML Snippet Management Window";
            // 
            // labelX11
            // 
            this.labelX11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX11.Location = new System.Drawing.Point(47, 152);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(168, 23);
            this.labelX11.TabIndex = 27;
            this.labelX11.Text = "Select Website to Manage:  ";
            // 
            // panelDirectLink
            // 
            this.panelDirectLink.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelDirectLink.Controls.Add(this.labelX20);
            this.panelDirectLink.Controls.Add(this.labelX11);
            this.panelDirectLink.Controls.Add(this.cmbWebsiteDirectLink);
            this.panelDirectLink.Controls.Add(this.txtDirectChatLink);
            this.panelDirectLink.Controls.Add(this.labelX12);
            this.panelDirectLink.Controls.Add(this.labelX10);
            this.panelDirectLink.Location = new System.Drawing.Point(175, 0);
            this.panelDirectLink.Name = "panelDirectLink";
            this.panelDirectLink.Size = new System.Drawing.Size(540, 482);
            this.panelDirectLink.TabIndex = 30;
            // 
            // labelX20
            // 
            this.labelX20.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX20.Location = new System.Drawing.Point(32, 12);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(482, 23);
            this.labelX20.TabIndex = 28;
            this.labelX20.Text = "Direct Chat Link Management Window";
            // 
            // labelX1
            // 
            this.labelX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX1.Location = new System.Drawing.Point(47, 143);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(168, 23);
            this.labelX1.TabIndex = 19;
            this.labelX1.Text = "Select Website to Manage:  ";
            // 
            // labelX7
            // 
            this.labelX7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX7.Location = new System.Drawing.Point(36, 35);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(485, 66);
            this.labelX7.TabIndex = 16;
            this.labelX7.Text = "The email signature is a small unscripted snippet that can be placed within your emails.  The recepient may click your email signature to start a chat.";
            this.labelX7.WordWrap = true;
            // 
            // panelEmailSignature
            // 
            this.panelEmailSignature.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelEmailSignature.Controls.Add(this.labelX21);
            this.panelEmailSignature.Controls.Add(this.labelX8);
            this.panelEmailSignature.Controls.Add(this.cmbWebsitesEmailSig);
            this.panelEmailSignature.Controls.Add(this.txtEmailSignature);
            this.panelEmailSignature.Controls.Add(this.labelX9);
            this.panelEmailSignature.Controls.Add(this.labelX7);
            this.panelEmailSignature.Location = new System.Drawing.Point(175, 0);
            this.panelEmailSignature.Name = "panelEmailSignature";
            this.panelEmailSignature.Size = new System.Drawing.Size(540, 482);
            this.panelEmailSignature.TabIndex = 29;
            // 
            // labelX21
            // 
            this.labelX21.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX21.Location = new System.Drawing.Point(32, 12);
            this.labelX21.Name = "labelX21";
            this.labelX21.Size = new System.Drawing.Size(482, 23);
            this.labelX21.TabIndex = 29;
            this.labelX21.Text = "Email Signature Live Chat Link";
            // 
            // cmbWebsites
            // 
            this.cmbWebsites.DisplayMember = "Text";
            this.cmbWebsites.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbWebsites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWebsites.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbWebsites.FormattingEnabled = true;
            this.cmbWebsites.Location = new System.Drawing.Point(230, 145);
            this.cmbWebsites.Name = "cmbWebsites";
            this.cmbWebsites.Size = new System.Drawing.Size(223, 21);
            this.cmbWebsites.TabIndex = 18;
            this.cmbWebsites.SelectionChangeCommitted += new System.EventHandler(this.cmbWebsites_SelectionChangeCommitted);
            this.cmbWebsites.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreventInput_KeyDown);
            // 
            // panelJavascriptHtmlSnippet
            // 
            this.panelJavascriptHtmlSnippet.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelJavascriptHtmlSnippet.Controls.Add(this.labelX22);
            this.panelJavascriptHtmlSnippet.Controls.Add(this.labelX1);
            this.panelJavascriptHtmlSnippet.Controls.Add(this.cmbWebsites);
            this.panelJavascriptHtmlSnippet.Controls.Add(this.txtHTMLCode);
            this.panelJavascriptHtmlSnippet.Controls.Add(this.labelX3);
            this.panelJavascriptHtmlSnippet.Controls.Add(this.labelX4);
            this.panelJavascriptHtmlSnippet.Location = new System.Drawing.Point(175, 0);
            this.panelJavascriptHtmlSnippet.Name = "panelJavascriptHtmlSnippet";
            this.panelJavascriptHtmlSnippet.Size = new System.Drawing.Size(540, 482);
            this.panelJavascriptHtmlSnippet.TabIndex = 28;
            // 
            // labelX22
            // 
            this.labelX22.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX22.Location = new System.Drawing.Point(32, 12);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(482, 23);
            this.labelX22.TabIndex = 20;
            this.labelX22.Text = "JavaScript Html Snippet";
            // 
            // txtHTMLCode
            // 
            this.txtHTMLCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtHTMLCode.BackColor = System.Drawing.SystemColors.Control;
            this.txtHTMLCode.Border.Class = "TextBoxBorder";
            this.txtHTMLCode.Location = new System.Drawing.Point(36, 175);
            this.txtHTMLCode.Multiline = true;
            this.txtHTMLCode.Name = "txtHTMLCode";
            this.txtHTMLCode.ReadOnly = true;
            this.txtHTMLCode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtHTMLCode.Size = new System.Drawing.Size(482, 288);
            this.txtHTMLCode.TabIndex = 9;
            this.txtHTMLCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreventInput_KeyDown);
            // 
            // labelX3
            // 
            this.labelX3.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX3.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX3.Location = new System.Drawing.Point(36, 107);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(482, 23);
            this.labelX3.TabIndex = 17;
            this.labelX3.Text = "Website HTML Section";
            // 
            // labelX4
            // 
            this.labelX4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX4.Location = new System.Drawing.Point(36, 35);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(485, 66);
            this.labelX4.TabIndex = 16;
            this.labelX4.Text = resources.GetString("labelX4.Text");
            this.labelX4.WordWrap = true;
            // 
            // panelInstantCallBack
            // 
            this.panelInstantCallBack.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelInstantCallBack.Controls.Add(this.labelX5);
            this.panelInstantCallBack.Controls.Add(this.labelX6);
            this.panelInstantCallBack.Controls.Add(this.cmbInstantWebsite);
            this.panelInstantCallBack.Controls.Add(this.txtInstantCallHtmlCode);
            this.panelInstantCallBack.Controls.Add(this.labelX23);
            this.panelInstantCallBack.Controls.Add(this.labelX24);
            this.panelInstantCallBack.Location = new System.Drawing.Point(177, 0);
            this.panelInstantCallBack.Name = "panelInstantCallBack";
            this.panelInstantCallBack.Size = new System.Drawing.Size(540, 482);
            this.panelInstantCallBack.TabIndex = 33;
            // 
            // labelX5
            // 
            this.labelX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX5.Location = new System.Drawing.Point(32, 12);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(482, 23);
            this.labelX5.TabIndex = 20;
            this.labelX5.Text = "Instant Call Back Now Snippet";
            // 
            // labelX6
            // 
            this.labelX6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX6.Location = new System.Drawing.Point(47, 143);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(168, 23);
            this.labelX6.TabIndex = 19;
            this.labelX6.Text = "Select Website to Manage:  ";
            // 
            // cmbInstantWebsite
            // 
            this.cmbInstantWebsite.DisplayMember = "Text";
            this.cmbInstantWebsite.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbInstantWebsite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstantWebsite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbInstantWebsite.FormattingEnabled = true;
            this.cmbInstantWebsite.Location = new System.Drawing.Point(230, 145);
            this.cmbInstantWebsite.Name = "cmbInstantWebsite";
            this.cmbInstantWebsite.Size = new System.Drawing.Size(223, 21);
            this.cmbInstantWebsite.TabIndex = 18;
            this.cmbInstantWebsite.SelectionChangeCommitted += new System.EventHandler(this.cmbWebsites_SelectionChangeCommitted);
            this.cmbInstantWebsite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreventInput_KeyDown);
            // 
            // txtInstantCallHtmlCode
            // 
            this.txtInstantCallHtmlCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtInstantCallHtmlCode.BackColor = System.Drawing.SystemColors.Control;
            this.txtInstantCallHtmlCode.Border.Class = "TextBoxBorder";
            this.txtInstantCallHtmlCode.Location = new System.Drawing.Point(36, 175);
            this.txtInstantCallHtmlCode.Multiline = true;
            this.txtInstantCallHtmlCode.Name = "txtInstantCallHtmlCode";
            this.txtInstantCallHtmlCode.ReadOnly = true;
            this.txtInstantCallHtmlCode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInstantCallHtmlCode.Size = new System.Drawing.Size(482, 288);
            this.txtInstantCallHtmlCode.TabIndex = 9;
            // 
            // labelX23
            // 
            this.labelX23.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX23.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX23.Location = new System.Drawing.Point(36, 107);
            this.labelX23.Name = "labelX23";
            this.labelX23.Size = new System.Drawing.Size(482, 23);
            this.labelX23.TabIndex = 17;
            this.labelX23.Text = "Website HTML Section";
            // 
            // labelX24
            // 
            this.labelX24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX24.Location = new System.Drawing.Point(36, 35);
            this.labelX24.Name = "labelX24";
            this.labelX24.Size = new System.Drawing.Size(485, 66);
            this.labelX24.TabIndex = 16;
            this.labelX24.Text = "By using this script, the web visitor can send Callback request for Instant calling over phone.";
            this.labelX24.WordWrap = true;
            // 
            // ctlSettings_HTMLMgmt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.explorerBar1);
            this.Controls.Add(this.panelJavascriptHtmlSnippet);
            this.Controls.Add(this.panelInlineFlash);
            this.Controls.Add(this.panelAuctionsSupport);
            this.Controls.Add(this.panelDirectLink);
            this.Controls.Add(this.panelEmailSignature);
            this.Controls.Add(this.panelInstantCallBack);
            this.Name = "ctlSettings_HTMLMgmt";
            this.Size = new System.Drawing.Size(715, 482);
            this.Load += new System.EventHandler(this.ctlSettings_HTMLMgmt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).EndInit();
            this.panelInlineFlash.ResumeLayout(false);
            this.panelAuctionsSupport.ResumeLayout(false);
            this.panelDirectLink.ResumeLayout(false);
            this.panelEmailSignature.ResumeLayout(false);
            this.panelJavascriptHtmlSnippet.ResumeLayout(false);
            this.panelInstantCallBack.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Events
        /// <summary>
        /// Runs when the control is first loaded. Feature checks happen here rather than in the
        /// constructor, so the flags are read once per control instance at load time.
        /// </summary>
        private void ctlSettings_HTMLMgmt_Load(object sender, EventArgs e)
        {
            // Feature flags only reveal snippet buttons. The JavaScript snippet button is visible
            // from the designer, and Instant Call Back is shown unconditionally below.
            if (FeatureManager.IsActiveFeature((int)FeatureOnDemandTypes.ClientFlash))
            {
                this.btnInlineFlash.Visible = true;
            }

            if (FeatureManager.IsActiveFeature((int)FeatureOnDemandTypes.AuctionSupport))
            {
                this.btnAuctionsSnippet.Visible = true;
            }

            // Direct links and e-mail signatures share one feature flag, so they appear or hide
            // together.
            if (FeatureManager.IsActiveFeature((int)FeatureOnDemandTypes.ExternalChatLink))
            {
                this.btnDirectLink.Visible = true;
                this.btnEmailSignature.Visible = true;
            }

            btnInstantCallBack.Visible = true;

            // The JavaScript panel is shown first by simulating its click. The null EventArgs is
            // not read.
            MenuNavitage_Click(this.btnJavascriptHTML, null);
        }

        /// <summary>
        /// Shared Click handler for all six menu buttons. Each click rebuilds the website list from
        /// the host, so the combo reflects the current list. As a result, the user's earlier
        /// website choice on that panel is reset to the first site.
        /// </summary>
        private void MenuNavitage_Click(object sender, EventArgs e) 
        {
            // A null sender would fail the ButtonItem cast below.
            if (sender == null)
            {
                return;
            }

            // Write index into temp; it advances once per website, so it ends equal to the list
            // count.
            int i = 0;
            object[] temp = null;
            // Exactly one of MainForm and MainConsole is set, depending on which constructor ran.
            // The website list and the user's e-mail are read from whichever one is non-null.
            if (MainForm != null)
            {
                // The array is sized to the list count, so every slot is filled and AddRange
                // receives no null entries.
                temp = new object[MainForm._WebsiteList.Count];
                foreach (CSAPIOBJRef.APIObjects.oWebsite w in MainForm._WebsiteList)
                {
                    // The combos use DisplayMember "Text", so the domain is what the user sees.
                    // The Tag keeps the whole oWebsite so the handlers can later read its ID.
                    ComboItem cbi = new ComboItem();
                    cbi.Text = w.Domain;
                    cbi.Tag = w;
                    temp[i] = cbi; i++;
                }
            }
            else
            {
                temp = new object[MainConsole.csConnection.Websites.Count];
                foreach (CSAPIOBJRef.APIObjects.oWebsite w in MainConsole.csConnection.Websites)
                {
                    ComboItem cbi = new ComboItem();
                    cbi.Text = w.Domain;
                    cbi.Tag = w;
                    temp[i] = cbi; i++;
                }
            }
            
            // Resolved once for all cases, but only the e-mail signature case passes it on; the
            // other builders either take no e-mail or read their own.
            string email = MainForm == null ? MainConsole.MyAuthItem.Email : MainForm.MyAuthItem.Email;
            // Layout is suspended while a combo is refilled and its text replaced, then resumed
            // and repainted once at the end.
            this.SuspendLayout();
            // Dispatch is by the designer Name string, so renaming a button without updating its
            // case makes the click silently do nothing.
            switch (((DevComponents.DotNetBar.ButtonItem)sender).Name)
            {
                case "btnJavascriptHTML":
                    this.cmbWebsites.Items.Clear();
                    this.cmbWebsites.Items.AddRange(temp);
                    // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so
                    // the snippet text is filled in on the next line rather than by the combo
                    // handler. An empty website list skips both steps and leaves the combo
                    // without a selection.
                    if (this.cmbWebsites.Items.Count > 0)
                    {
                        this.cmbWebsites.SelectedIndex = 0;
                        // Example: if the first website has ID 42, the loader script's src ends in
                        // JSBuilder.aspx?csuid=42.
                        this.txtHTMLCode.Text = GetWebsiteJasvascriptHTML(((CSAPIOBJRef.APIObjects.oWebsite)((ComboItem)this.cmbWebsites.Items[0]).Tag).ID);
                    }
                    this.panelJavascriptHtmlSnippet.BringToFront();
                    break;
                case "btnEmailSignature":
                    this.cmbWebsitesEmailSig.Items.Clear();
                    this.cmbWebsitesEmailSig.Items.AddRange(temp);
                    if (this.cmbWebsitesEmailSig.Items.Count > 0)
                    {
                        this.cmbWebsitesEmailSig.SelectedIndex = 0;
                        // An empty department sends GetWebsiteEmailSignature down its e-mail
                        // branch. If the user's e-mail is empty too, the link uses email=any.
                        this.txtEmailSignature.Text = GetWebsiteEmailSignature(((CSAPIOBJRef.APIObjects.oWebsite)((ComboItem)this.cmbWebsitesEmailSig.Items[0]).Tag).ID, email, string.Empty);
                    }
                    this.panelEmailSignature.BringToFront();
                    break;
                case "btnDirectLink":
                    this.cmbWebsiteDirectLink.Items.Clear();
                    this.cmbWebsiteDirectLink.Items.AddRange(temp);
                    if (this.cmbWebsiteDirectLink.Items.Count > 0)
                    {
                        this.cmbWebsiteDirectLink.SelectedIndex = 0;
                        // The operator sample inside this text takes its e-mail from the host
                        // window itself, through the same MainForm/MainConsole fallback.
                        this.txtDirectChatLink.Text = GetWebsiteDireckLink(((CSAPIOBJRef.APIObjects.oWebsite)((ComboItem)this.cmbWebsiteDirectLink.Items[0]).Tag).ID, email, string.Empty);
                    }
                    this.panelDirectLink.BringToFront();
                    break;
                case "btnInlineFlash":
                    this.cmbWebsiteInlineFlashChat.Items.Clear();
                    this.cmbWebsiteInlineFlashChat.Items.AddRange(temp);
                    if (this.cmbWebsiteInlineFlashChat.Items.Count > 0)
                    {
                        this.cmbWebsiteInlineFlashChat.SelectedIndex = 0;
                        // Window size and captions are fixed literals. The combo handler repeats
                        // the same values, so both places must change together or the text will
                        // differ after a website switch.
                        this.txtInlineFlashChat.Text = GetInlineFlashSnippet(((CSAPIOBJRef.APIObjects.oWebsite)((ComboItem)this.cmbWebsiteInlineFlashChat.Items[0]).Tag).ID, new Size(250, 300),
                            "Visitor", "Repsenatives are unavailable.", "Repsenatives are available!", "Live Assistance");
                    }
                    this.panelInlineFlash.BringToFront();
                    break;
                case "btnAuctionsSnippet":
                    this.cmbWebsiteAuctions.Items.Clear();
                    this.cmbWebsiteAuctions.Items.AddRange(temp);
                    if (this.cmbWebsiteAuctions.Items.Count > 0)
                    {
                        this.cmbWebsiteAuctions.SelectedIndex = 0;
                        this.txtAuctionsSupport.Text = GetAuctionsSnippet(((CSAPIOBJRef.APIObjects.oWebsite)((ComboItem)this.cmbWebsiteAuctions.Items[0]).Tag).ID);
                    }
                    this.panelAuctionsSupport.BringToFront();
                    break;
                case "btnInstantCallBack":
                    this.cmbInstantWebsite.Items.Clear();
                    this.cmbInstantWebsite.Items.AddRange(temp);
                    if (this.cmbInstantWebsite.Items.Count > 0)
                    {
                        this.cmbInstantWebsite.SelectedIndex = 0;
                        this.txtInstantCallHtmlCode.Text = GetInstantCallBackSnippet(((CSAPIOBJRef.APIObjects.oWebsite)((ComboItem)this.cmbInstantWebsite.Items[0]).Tag).ID);
                    }
                    this.panelInstantCallBack.BringToFront();
                    break;
            }
            // The ComboItems themselves stay referenced by the combo that received them.
            temp = null;
            // Matches the SuspendLayout above; Refresh then forces one repaint after the text and
            // z-order change.
            this.ResumeLayout();
            this.Refresh();
        }


        /// <summary>
        /// Shared SelectionChangeCommitted handler. It fires only on user selection, never on the
        /// SelectedIndex set in MenuNavitage_Click, so it regenerates text only when the user picks
        /// another site.
        /// </summary>
        private void cmbWebsites_SelectionChangeCommitted(object sender, EventArgs e) 
        {
            // Guards against a commit with no selection or an item without a website in its Tag,
            // either of which would fail the cast below.
            if (((ComboBoxEx)sender).SelectedItem == null || ((ComboItem)((ComboBoxEx)sender).SelectedItem).Tag == null)
            {
                return;
            }

            // Same host fallback as in MenuNavitage_Click; only the e-mail signature case uses it.
            string email = MainForm == null ? MainConsole.MyAuthItem.Email : MainForm.MyAuthItem.Email;
            this.SuspendLayout();
            // One handler serves all six website combos and picks the output box by combo Name; a
            // renamed combo falls through the switch and leaves its text unchanged.
            switch (((ComboBoxEx)sender).Name)
            {
                case "cmbWebsites":
                    // The website ID comes from the oWebsite stored in the item's Tag when the
                    // combo was filled.
                    this.txtHTMLCode.Text = GetWebsiteJasvascriptHTML(((CSAPIOBJRef.APIObjects.oWebsite)((ComboItem)((ComboBoxEx)sender).SelectedItem).Tag).ID);
                    break;
                case "cmbWebsitesEmailSig":
                    this.txtEmailSignature.Text = GetWebsiteEmailSignature(((CSAPIOBJRef.APIObjects.oWebsite)((ComboItem)((ComboBoxEx)sender).SelectedItem).Tag).ID, email, string.Empty);
                    break;
                case "cmbWebsiteDirectLink":
                    this.txtDirectChatLink.Text = GetWebsiteDireckLink(((CSAPIOBJRef.APIObjects.oWebsite)((ComboItem)((ComboBoxEx)sender).SelectedItem).Tag).ID, email, string.Empty);
                    break;
                case "cmbWebsiteInlineFlashChat":
                    // Keep these literals identical to the ones in MenuNavitage_Click so a site
                    // switch changes only csuid.
                    this.txtInlineFlashChat.Text = GetInlineFlashSnippet(((CSAPIOBJRef.APIObjects.oWebsite)((ComboItem)((ComboBoxEx)sender).SelectedItem).Tag).ID, new Size(250, 300),
                        "Visitor", "Repsenatives are unavailable.", "Repsenatives are available!", "Live Assistance");
                    break;
                case "cmbWebsiteAuctions":
                    this.txtAuctionsSupport.Text = GetAuctionsSnippet(((CSAPIOBJRef.APIObjects.oWebsite)((ComboItem)((ComboBoxEx)sender).SelectedItem).Tag).ID);
                    break;
                case "cmbInstantWebsite":
                    this.txtInstantCallHtmlCode.Text = GetInstantCallBackSnippet(((CSAPIOBJRef.APIObjects.oWebsite)((ComboItem)((ComboBoxEx)sender).SelectedItem).Tag).ID);
                    break;
            }
            this.ResumeLayout();
            this.Refresh();
        }
        #endregion

        #region Snippet Generation Methods
        /// <summary>
        /// Builds the loader script snippet for one website. The host comes from _html_url, which
        /// the private-label setup chooses.
        /// </summary>
        protected string GetWebsiteJasvascriptHTML(int websiteID)
        {
            // Output is HTML comment markers, an inline script declaring chat and chat_div_id, the
            // deferred loader script, and an empty div. The div id matches chat_div_id, so the
            // loader has a named target element. For websiteID 7 the loader query is csuid=7.
            return "<!--BEGINNING OF " + _html_url + " CODE-->\r\n" +
                   "<script type='text/javascript'>\r\nvar chat = 1;\r\nvar chat_div_id = \"chat_div\";\r\n</script>\r\n" + 
                   "<script type='text/javascript' src='https://adlink." + _html_url + "/JSBuilder.aspx?csuid=" + websiteID.ToString() + "' defer='defer'></script><div id=\"chat_div\"></div>\r\n" +
                   "<noscript></noscript>\r\n" +
                   "<!--END OF " + _html_url + " CODE-->\r\n";
        }

        protected string GetWebsiteEmailSignature(int websiteID, string email, string department)
        {
            // A department takes precedence over an e-mail. An empty e-mail becomes "any":
            // websiteID 42 with email "" gives ...offsiteHandle.asp?csuid=42&email=any. The
            // callers here always pass string.Empty for department.
            if (department == string.Empty)
            {
                if (email == string.Empty)
                {
                    return "<a href=\"http://www.syralin.com/syralin_offsiteHandle.asp?csuid=" + websiteID.ToString() + "&email=any\" target=\"_blank\"><img border=\"0\" src=\"http://adsrvr1."+_html_url+"/AppImages/IconImageSet.aspx?sig=1&csuid=" + websiteID.ToString() + "\"></a>";
                }
                else
                {
                    return "<a href=\"http://www.syralin.com/syralin_offsiteHandle.asp?csuid=" + websiteID.ToString() + "&email=" + email + "\" target=\"_blank\"><img border=\"0\" src=\"http://adsrvr1."+_html_url+"/AppImages/IconImageSet.aspx?sig=1&csuid=" + websiteID.ToString() + "\"></a>";
                }

            }
            else
            {
                // The department is placed in the query string as given, with no e-mail parameter.
                // The image source still uses the website ID only.
                return "<a href=\"http://www.syralin.com/syralin_offsiteHandle.asp?csuid=" + websiteID.ToString() + "&department=" + department + "\" target=\"_blank\"><img border=\"0\" src=\"http://adsrvr1."+_html_url+"/AppImages/IconImageSet.aspx?sig=1&csuid=" + websiteID.ToString() + "\"></a>";
            }

        }

        protected string GetWebsiteDireckLink(int websiteID, string email, string department)
        {
            // The operator link uses this value from the host window rather than the email
            // argument. The department sample keeps the literal [Name] placeholder.
            string email1 = MainForm == null ? MainConsole.MyAuthItem.Email : MainForm.MyAuthItem.Email;
            // [Name] is left literal for the user to replace with a department. The operator
            // sample is built from the signed-in user's e-mail.
            return "The following samples can be used as direct links to chat.  You can replace [Name] with the actual department name.  This will allow you to direct chats directly to a department.\r\n\r\n\r\n" +
                "This link will allow you to direct chats to a specific department. Change [Name] to the desired department.\r\nhttps://www.syralin.com/syralin_offsiteHandle.asp?csuid=" + websiteID.ToString() + "&department=[Name]\r\n\r\n" +
                "This link will allow you to direct chats to a specific operator. Change the email parameter to the desired operator email.\r\nhttps://www.syralin.com/syralin_offsiteHandle.asp?csuid=" + websiteID.ToString() + "&email=" + email1 + "\r\n\r\n" +
                "This link will allow you to direct chats to a website.\r\nhttps://www.syralin.com/syralin_offsiteHandle.asp?csuid=" + websiteID.ToString();
        }

        protected string GetInlineFlashSnippet(int websiteID, Size WinSize, string guestName, string UnavilMsg, string AvailMessage, string Title)
        {
            // The Size becomes plain numbers in the script: new Size(250, 300) emits "width=250;"
            // and "height=300;".
            return "<!--BEGINNING OF SYRALIN CODE\r\nLive Chat (Using Inline Flash)\r\n-->\r\n<script>\r\ncsuid=" + websiteID.ToString() + ";\r\ntitle=\"" + Title + "\";\r\n" +
                "availmsg=\"" + AvailMessage + "\";\r\nunavailmsg=\"" + UnavilMsg + "\";\r\nvisitorname=\"" + guestName + "\";\r\nwidth=" + WinSize.Width + ";\r\nheight=" +
                WinSize.Height + ";\r\n</script>\r\n<div align=left>\r\n<script src=\"http://www.syralin.com/flashchat/fci.js\"></script>\r\n</div>\r\n" +
                "<!--END OF SYRALIN CODE-->\r\n";

        }

        /// <summary>
        /// The emitted script writes a presence image that opens the chat in a 510 by 310 popup,
        /// plus a checker image that reports the page URL and referrer.
        /// </summary>
        protected string GetAuctionsSnippet(int websiteID)
        {
            // The emitted script escapes the page URL and referrer, and substitutes '0' when the
            // URL escapes to an empty string. The checker image query adds updTime from the
            // current time, so each page load builds a distinct image URL. The presence image
            // links to pu(), which opens the chat frame for this csuid.
            return "<!--BEGINNING OF SYRALIN CODE-->\r\n<script type=text/javascript>\r\n<!--\r\nvar adServerURL=\"https://adsrvr1." + _html_url + "/image_presence.aspx?csuid=\";\r\nvar csuid =" + websiteID.ToString() + ";\r\nvar uref = escape(document.referrer);\r\nvar uurl = escape(document.URL);\r\nif (uurl == '') uurl = '0';\r\n\r\n" +
                   "function write_ad()\r\n{\r\nvar img_tag = \"<a href='javascript:pu(\\\"https://chat1." + _html_url + "/chatframe.aspx?csuid=" + websiteID.ToString() + "\\\",0);'/><i\" + \"mg border='0' \" + \"src='\" + adServerURL + csuid + \"' name='imgcs2' /></a>\";\r\n" +
                   "var img_cs = \"<img name='imgcs1' src='https://adsrvr1." + _html_url + "/image_chatchecker.aspx?csinit=1&csuid=\" + csuid + \"&url=\" + uurl + \"&ref=\" + uref + \"&updTime=\" + (new Date()).getTime()+ \"'/>\";\r\n\r\n" +
                   "document.write(\"<font style='white-space:nowrap'>\");\r\ndocument.write(img_tag);\r\ndocument.write(img_cs);\r\ndocument.write(\"</font>\");\r\n}\r\n" +
                   "function pu(URL,pop)\r\n{\r\neval(\"chatwin = window.open(URL, 'chatwin', 'toolbar=no,scrollbars=no,location=no,statusbar=no,menubar=no,resizable=no,width=510,height=310,left = 200,top = 200');\");\r\n" +
                   "chatwin.focus();\r\n}\r\n\r\nwrite_ad();\r\n//-->\r\n</script>\r\n<noscript>\r\n</noscript>\r\n<!--END OF SYRALIN CODE-->\r\n";

        }

        /// <summary>
        /// Emits a styled div holding an iframe to the phone callback page for the given website.
        /// </summary>
        protected string GetInstantCallBackSnippet(int websiteID)
        {
            // The div's CSS size and the iframe's width and height are both 345 by 70. Changing
            // one without the other clips the iframe or leaves a gap.
            return "<!--BEGINNING OF SYRALIN CODE-->\r\n" +
                   "<style type=\"text/css\">\r\n" +
                        ".divClass\r\n" +
                        "{\r\n" +
                            "\tborder:2px solid Gray;width:345px;height:70px;\r\n" +
                        "}\r\n"+
                        ".clsInstantCallback\r\n" +
                        "{\r\n" +
                            "\tborder:0px solid gray;\r\n" +
                        "}\r\n"+
                   "</style>\r\n"+
                   "<div align=\"left\" class=\"divClass\">\r\n" +
                            "\t<iframe src=\"https://chat1." + _html_url + "/Callback_ByPhoneNow.aspx?csuid=" + websiteID.ToString() + "\" id=\"\" width=\"345px\" height=\"70px\" class=\"clsInstantCallback\"></iframe>\r\n" +
                    "</div>\r\n" +
                   "<!--END OF SYRALIN CODE-->\r\n";
        }

        #endregion

        /// <summary>
        /// Shared KeyDown handler that keeps the generated code read-only while leaving copying and
        /// caret movement available.
        /// </summary>
        private void PreventInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+C passes. Right arrow passes only while Shift is held, while Left, Up, Down,
            // Home, End, PageUp and PageDown pass with any modifiers. A plain Right arrow, Ctrl+A
            // or Delete reaches SuppressKeyPress below.
            if (e.Control && e.KeyCode== Keys.C) { return;  }
            else if (e.Shift && e.KeyCode == Keys.Right) { return; }
            else if (e.KeyCode==Keys.Left || e.KeyCode==Keys.Up || e.KeyCode==Keys.Down || e.KeyCode==Keys.End || e.KeyCode==Keys.Home || e.KeyCode==Keys.PageDown || e.KeyCode==Keys.PageUp) { return; }
            // Only the copy shortcut and the listed navigation keys pass through. Every other key
            // press is dropped, so the code boxes and the website combos cannot be typed into.
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Maps the static affiliate ID to the snippet host, the company texts and the icon. The
        /// switch compares exact, case-sensitive strings, and any ID not listed falls to the
        /// default branch.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            // This must run after InitializeComponent, because one branch restyles explorerBar1,
            // which is null before the designer code creates it.
            switch (Settings.PrivateAffilaiteID)
            {
                case "CLICKFORACALLCHAT":
                    _html_url = "syralin.com";
                    _ShortCompanyText = "Partner Alpha Chat";
                    _LongCompanyText = "Partner Alpha Chat";
                    _CompanyIcon = SyraLin.Properties.Resources.garvevel;
                    break;
                case "CS-BBBF74":
                    _ShortCompanyText = "Partner Beta Messenger";
                    _html_url = "syralin.com";
                    _LongCompanyText = "Partner Beta Company, LLC";
                    _CompanyIcon = SyraLin.Properties.Resources.eldeliaLogo;
                    break;
                case "CS-CRFL":
                    _html_url = "syralin.com";
                    _ShortCompanyText = "Partner Gamma Messenger ";
                    // Every branch sets _html_url, so the snippet generators never see the empty
                    // initial value once construction has finished.
                    _LongCompanyText = "Partner Gamma";
                    _CompanyIcon = SyraLin.Properties.Resources.cre;
                    // This is the only branch that replaces the Silver explorer bar style set in
                    // the designer.
                    explorerBar1.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.BlueSpecial;
                    break;
                case "CS-EB26C0":
                    _ShortCompanyText = "Partner Delta Messenger";
                    _LongCompanyText = "Partner Delta";
                    _html_url = "syralin.com";
                    _CompanyIcon = SyraLin.Properties.Resources._talleRa;
                    break;
                case "SELSANOR":
                    _html_url = "syralin.com";
                    _ShortCompanyText = "SelsaNor";
                    _LongCompanyText = "SelsaNor Technologies, Inc.";
                    _CompanyIcon = SyraLin.Properties.Resources.selsanor;
                    break;
                case "CS-DD81D6":
                    _html_url = "syralin.com";
                    _ShortCompanyText = "SolvaBex Messenger";
                    _LongCompanyText = "Partner Epsilon";
                    _CompanyIcon = SyraLin.Properties.Resources.solvabexIconV2;
                    break;
                default:
                    // The fallback host and branding used when no listed affiliate ID matches,
                    // including an empty or unexpected value.
                    _html_url = "syralin.com";
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    _CompanyIcon = SyraLin.Properties.Resources.ico_syralin;
                    break;
            }
        }     
    }
}
