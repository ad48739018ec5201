/*
 * Lays out a control whose full-size panels let users pick, create and edit chat window and logo
 * templates per website.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using SyraLin;

namespace SyraLin.UserControls.FOD_Controls
{
    public partial class ctrlLogoConversation : UserControl
    {
        /// <summary>
        /// Creates the child controls and suspends layout before setting properties, then continues
        /// setup through three further initialization methods.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelManagePopups = new System.Windows.Forms.Panel();
            btnSetActive = new DevComponents.DotNetBar.ButtonX();
            cmbSelectAvailableTemplate = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            labelX1 = new DevComponents.DotNetBar.LabelX();
            btnDeleteTEmplate = new DevComponents.DotNetBar.ButtonX();
            cmbManageTabWebsites = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            labelX21 = new DevComponents.DotNetBar.LabelX();
            labelX26 = new DevComponents.DotNetBar.LabelX();
            labelX28 = new DevComponents.DotNetBar.LabelX();
            panelCreateTemplate = new System.Windows.Forms.Panel();
            btnCreateTemplate = new DevComponents.DotNetBar.ButtonX();
            txtTemplateName = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX60 = new DevComponents.DotNetBar.LabelX();
            tabControlCreateTemplate = new DevComponents.DotNetBar.TabControl();
            tabControlPanelHeaderText = new DevComponents.DotNetBar.TabControlPanel();
            txtSkypeText = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX50 = new DevComponents.DotNetBar.LabelX();
            txtCollectionText = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX63 = new DevComponents.DotNetBar.LabelX();
            txtSkypeBarText = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtChatBarText = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX11 = new DevComponents.DotNetBar.LabelX();
            txtCallbackBarText = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX10 = new DevComponents.DotNetBar.LabelX();
            labelX9 = new DevComponents.DotNetBar.LabelX();
            txtOperatorsOffline = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX8 = new DevComponents.DotNetBar.LabelX();
            txtOperatorCallback = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX7 = new DevComponents.DotNetBar.LabelX();
            txtOperatorsOnline = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX6 = new DevComponents.DotNetBar.LabelX();
            tabItemHeaderText = new DevComponents.DotNetBar.TabItem(this.components);
            tabControlPanelCallbackWindowText = new DevComponents.DotNetBar.TabControlPanel();
            chkDisablePhoneCallback = new DevComponents.DotNetBar.Controls.CheckBoxX();
            labelX2 = new DevComponents.DotNetBar.LabelX();
            txtCallbackSendCallback = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtCallback_InternationalPhone = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX31 = new DevComponents.DotNetBar.LabelX();
            labelX32 = new DevComponents.DotNetBar.LabelX();
            txtCallback_USPhone = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtCallbackPhoneNumber = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX20 = new DevComponents.DotNetBar.LabelX();
            labelX22 = new DevComponents.DotNetBar.LabelX();
            txtCallbackQuestion = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtCallbackOperator = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtCallbackEmail = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX23 = new DevComponents.DotNetBar.LabelX();
            txtCallbackByOperator = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX24 = new DevComponents.DotNetBar.LabelX();
            labelX25 = new DevComponents.DotNetBar.LabelX();
            txtCallbackByDepartment = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX27 = new DevComponents.DotNetBar.LabelX();
            txtCallbackDepartment = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX29 = new DevComponents.DotNetBar.LabelX();
            txtCallbackName = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX30 = new DevComponents.DotNetBar.LabelX();
            tabItemCallbackText = new DevComponents.DotNetBar.TabItem(this.components);
            tabControlPanelChatWindowText = new DevComponents.DotNetBar.TabControlPanel();
            chkEmailRequired = new System.Windows.Forms.CheckBox();
            chkShowDepartment = new System.Windows.Forms.CheckBox();
            chkShowOperator = new System.Windows.Forms.CheckBox();
            chkNameReq = new System.Windows.Forms.CheckBox();
            chkQuestionReq = new System.Windows.Forms.CheckBox();
            labelX12 = new DevComponents.DotNetBar.LabelX();
            txtChatStartChat = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX15 = new DevComponents.DotNetBar.LabelX();
            labelX18 = new DevComponents.DotNetBar.LabelX();
            txtSearchText = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX19 = new DevComponents.DotNetBar.LabelX();
            labelX103 = new DevComponents.DotNetBar.LabelX();
            txtHelpText = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtChatQuestion = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtChatEmail = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtChatByOperator = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX13 = new DevComponents.DotNetBar.LabelX();
            labelX14 = new DevComponents.DotNetBar.LabelX();
            txtChatByDepartment = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX16 = new DevComponents.DotNetBar.LabelX();
            txtChatName = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX17 = new DevComponents.DotNetBar.LabelX();
            tabItemChatWindow = new DevComponents.DotNetBar.TabItem(this.components);
            tabControlPanelSkypeWindow = new DevComponents.DotNetBar.TabControlPanel();
            txtSkypeSendCallback = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX33 = new DevComponents.DotNetBar.LabelX();
            labelX34 = new DevComponents.DotNetBar.LabelX();
            txtSkypeQuestion = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtSkypeOperator = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtSkypeHandle = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX35 = new DevComponents.DotNetBar.LabelX();
            txtSkypeByOperator = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX36 = new DevComponents.DotNetBar.LabelX();
            labelX37 = new DevComponents.DotNetBar.LabelX();
            txtSkypeByDepartment = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX38 = new DevComponents.DotNetBar.LabelX();
            txtSkypeDepartment = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX39 = new DevComponents.DotNetBar.LabelX();
            txtSkypeName = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX40 = new DevComponents.DotNetBar.LabelX();
            tabItemSkypeText = new DevComponents.DotNetBar.TabItem(this.components);
            tabControlPanelFonts = new DevComponents.DotNetBar.TabControlPanel();
            btnOperatorMessageFont = new DevComponents.DotNetBar.ButtonX();
            btnVisitorMessageFont = new DevComponents.DotNetBar.ButtonX();
            btnSystemMessageFont = new DevComponents.DotNetBar.ButtonX();
            btnGlobalFont = new DevComponents.DotNetBar.ButtonX();
            btnOperatorMessageColor = new DevComponents.DotNetBar.ButtonX();
            btnVisitorMessageColor = new DevComponents.DotNetBar.ButtonX();
            btnSystemMessageColor = new DevComponents.DotNetBar.ButtonX();
            btnGlobalColor = new DevComponents.DotNetBar.ButtonX();
            lblOperatorMessageFont = new DevComponents.DotNetBar.LabelX();
            labelX58 = new DevComponents.DotNetBar.LabelX();
            labelX59 = new DevComponents.DotNetBar.LabelX();
            lblSampleVisitorFont = new DevComponents.DotNetBar.LabelX();
            labelX55 = new DevComponents.DotNetBar.LabelX();
            labelX56 = new DevComponents.DotNetBar.LabelX();
            lblSampleSystemMessageFont = new DevComponents.DotNetBar.LabelX();
            labelX52 = new DevComponents.DotNetBar.LabelX();
            labelX53 = new DevComponents.DotNetBar.LabelX();
            lblSampleGlobalFont = new DevComponents.DotNetBar.LabelX();
            labelX49 = new DevComponents.DotNetBar.LabelX();
            labelX48 = new DevComponents.DotNetBar.LabelX();
            labelX47 = new DevComponents.DotNetBar.LabelX();
            labelX46 = new DevComponents.DotNetBar.LabelX();
            labelX45 = new DevComponents.DotNetBar.LabelX();
            labelX44 = new DevComponents.DotNetBar.LabelX();
            picColor_Operator_Font = new System.Windows.Forms.PictureBox();
            picColor_Visitor_Font = new System.Windows.Forms.PictureBox();
            picColor_System_Font = new System.Windows.Forms.PictureBox();
            picColor_Global_Font = new System.Windows.Forms.PictureBox();
            btnBodySelectColor = new DevComponents.DotNetBar.ButtonX();
            labelX43 = new DevComponents.DotNetBar.LabelX();
            labelX42 = new DevComponents.DotNetBar.LabelX();
            labelX41 = new DevComponents.DotNetBar.LabelX();
            cmbBodyBGImageRepeat = new System.Windows.Forms.ComboBox();
            txtAddBGImage = new System.Windows.Forms.TextBox();
            picBodyBGColor = new System.Windows.Forms.PictureBox();
            tabItemFontStyles = new DevComponents.DotNetBar.TabItem(this.components);
            tabControlPanelLogo = new DevComponents.DotNetBar.TabControlPanel();
            btnBrowseLogoImage = new DevComponents.DotNetBar.ButtonX();
            txtPoweredBy = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX62 = new DevComponents.DotNetBar.LabelX();
            labelX61 = new DevComponents.DotNetBar.LabelX();
            picImageToUpload = new System.Windows.Forms.PictureBox();
            tabItemChatLogo = new DevComponents.DotNetBar.TabItem(this.components);
            cmbCreateTemplateWebsites = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            labelX3 = new DevComponents.DotNetBar.LabelX();
            labelX4 = new DevComponents.DotNetBar.LabelX();
            labelX5 = new DevComponents.DotNetBar.LabelX();
            panelEditTemplates = new System.Windows.Forms.Panel();
            cmbEditTemplates = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            btnSaveEditedTemplate = new DevComponents.DotNetBar.ButtonX();
            labelX64 = new DevComponents.DotNetBar.LabelX();
            tabControlEditTemplates = new DevComponents.DotNetBar.TabControl();
            tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            txtEditSkypeText = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX65 = new DevComponents.DotNetBar.LabelX();
            txtEditTranscriptText = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX66 = new DevComponents.DotNetBar.LabelX();
            txtEditSkypeBarText = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtEditChatBarText = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX67 = new DevComponents.DotNetBar.LabelX();
            txtEditCallbackBarText = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX68 = new DevComponents.DotNetBar.LabelX();
            labelX69 = new DevComponents.DotNetBar.LabelX();
            txtEditOperatorsOffline = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX70 = new DevComponents.DotNetBar.LabelX();
            txtEditCallbackText = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX71 = new DevComponents.DotNetBar.LabelX();
            txtEditOperatorsOnline = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX72 = new DevComponents.DotNetBar.LabelX();
            tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            chkEditQuestionReq = new System.Windows.Forms.CheckBox();
            chkEditEmailReq = new System.Windows.Forms.CheckBox();
            chkEditNameReq = new System.Windows.Forms.CheckBox();
            chkEditShowDepartment = new System.Windows.Forms.CheckBox();
            chkEditShowOperator = new System.Windows.Forms.CheckBox();
            labelX75 = new DevComponents.DotNetBar.LabelX();
            labelX78 = new DevComponents.DotNetBar.LabelX();
            txtEditSearchText = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX100 = new DevComponents.DotNetBar.LabelX();
            txtEditHelpText = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtEditChatStartChat = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX73 = new DevComponents.DotNetBar.LabelX();
            labelX74 = new DevComponents.DotNetBar.LabelX();
            txtEditChatQuestion = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtEditChatEmail = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtEditChatByOperator = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX76 = new DevComponents.DotNetBar.LabelX();
            labelX77 = new DevComponents.DotNetBar.LabelX();
            txtEditChatByDepartment = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX79 = new DevComponents.DotNetBar.LabelX();
            txtEditChatName = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX80 = new DevComponents.DotNetBar.LabelX();
            tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            chkEditDisablePhoneCallback = new DevComponents.DotNetBar.Controls.CheckBoxX();
            labelX81 = new DevComponents.DotNetBar.LabelX();
            txtEditCallbackSendCallback = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtEditCallbackInternational = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX82 = new DevComponents.DotNetBar.LabelX();
            labelX83 = new DevComponents.DotNetBar.LabelX();
            txtEditCallbackUS = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtEditCallbackPhone = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX84 = new DevComponents.DotNetBar.LabelX();
            labelX85 = new DevComponents.DotNetBar.LabelX();
            txtEditCallbackQuestion = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtEditCallbackOperator = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtEditCallbackEmail = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX86 = new DevComponents.DotNetBar.LabelX();
            txtEditCallbackByOperator = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX87 = new DevComponents.DotNetBar.LabelX();
            labelX88 = new DevComponents.DotNetBar.LabelX();
            txtEditCallbackByDepartment = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX89 = new DevComponents.DotNetBar.LabelX();
            txtEditCallbackDepartment = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX90 = new DevComponents.DotNetBar.LabelX();
            txtEditCallbackName = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX91 = new DevComponents.DotNetBar.LabelX();
            tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            txtEditSkypeStartChat = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX92 = new DevComponents.DotNetBar.LabelX();
            labelX93 = new DevComponents.DotNetBar.LabelX();
            txtEditSkypeQuestion = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtEditSkypeOperator = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtEditSkypeHandle = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX94 = new DevComponents.DotNetBar.LabelX();
            txtEditSkypeByOperator = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX95 = new DevComponents.DotNetBar.LabelX();
            labelX96 = new DevComponents.DotNetBar.LabelX();
            txtEditSkypeByDepartment = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX97 = new DevComponents.DotNetBar.LabelX();
            txtEditSkypeDepartment = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX98 = new DevComponents.DotNetBar.LabelX();
            txtEditSkypeName = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX99 = new DevComponents.DotNetBar.LabelX();
            tabItem4 = new DevComponents.DotNetBar.TabItem(this.components);
            tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            btnEdit_OperatorFont = new DevComponents.DotNetBar.ButtonX();
            btnEdit_VisitorFont = new DevComponents.DotNetBar.ButtonX();
            btnEdit_SystemFont = new DevComponents.DotNetBar.ButtonX();
            btnEdit_GlobalFont = new DevComponents.DotNetBar.ButtonX();
            btnEdit_OperatorColor = new DevComponents.DotNetBar.ButtonX();
            btnEdit_VisitorColor = new DevComponents.DotNetBar.ButtonX();
            btnEdit_MessageColor = new DevComponents.DotNetBar.ButtonX();
            btnEdit_GlobalColor = new DevComponents.DotNetBar.ButtonX();
            lblEditOperatorFont = new DevComponents.DotNetBar.LabelX();
            labelX101 = new DevComponents.DotNetBar.LabelX();
            labelX102 = new DevComponents.DotNetBar.LabelX();
            lblEditVisitorFont = new DevComponents.DotNetBar.LabelX();
            labelX104 = new DevComponents.DotNetBar.LabelX();
            labelX105 = new DevComponents.DotNetBar.LabelX();
            lblEditSystemFont = new DevComponents.DotNetBar.LabelX();
            labelX107 = new DevComponents.DotNetBar.LabelX();
            labelX108 = new DevComponents.DotNetBar.LabelX();
            lblEditGlobalFont = new DevComponents.DotNetBar.LabelX();
            labelX110 = new DevComponents.DotNetBar.LabelX();
            labelX111 = new DevComponents.DotNetBar.LabelX();
            labelX112 = new DevComponents.DotNetBar.LabelX();
            labelX113 = new DevComponents.DotNetBar.LabelX();
            labelX114 = new DevComponents.DotNetBar.LabelX();
            labelX115 = new DevComponents.DotNetBar.LabelX();
            picEdit_OperatorColor = new System.Windows.Forms.PictureBox();
            picEdit_VisitorColor = new System.Windows.Forms.PictureBox();
            picEdit_SystemColor = new System.Windows.Forms.PictureBox();
            picEdit_GlobalColor = new System.Windows.Forms.PictureBox();
            btnEdit_BGColor = new DevComponents.DotNetBar.ButtonX();
            labelX116 = new DevComponents.DotNetBar.LabelX();
            labelX117 = new DevComponents.DotNetBar.LabelX();
            labelX118 = new DevComponents.DotNetBar.LabelX();
            cmbEditSyleBackgroundRepeat = new System.Windows.Forms.ComboBox();
            txtEditBackgroundURL = new System.Windows.Forms.TextBox();
            picEdit_BGColor = new System.Windows.Forms.PictureBox();
            tabItem5 = new DevComponents.DotNetBar.TabItem(this.components);
            tabControlPanel6 = new DevComponents.DotNetBar.TabControlPanel();
            btnEditPoweredByImage = new DevComponents.DotNetBar.ButtonX();
            txtEditedPoweredByImage = new DevComponents.DotNetBar.Controls.TextBoxX();
            labelX119 = new DevComponents.DotNetBar.LabelX();
            labelX120 = new DevComponents.DotNetBar.LabelX();
            picEditPoweredByImage = new System.Windows.Forms.PictureBox();
            tabItem6 = new DevComponents.DotNetBar.TabItem(this.components);
            cmbEditWebsites = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            labelX121 = new DevComponents.DotNetBar.LabelX();
            labelX122 = new DevComponents.DotNetBar.LabelX();
            labelX123 = new DevComponents.DotNetBar.LabelX();
            panelUploadingImages = new System.Windows.Forms.Panel();
            lblUploadProgress = new DevComponents.DotNetBar.LabelX();
            labelX51 = new DevComponents.DotNetBar.LabelX();
            labelX54 = new DevComponents.DotNetBar.LabelX();
            labelX57 = new DevComponents.DotNetBar.LabelX();
            progressBarUpload = new DevComponents.DotNetBar.Controls.ProgressBarX();
            fontDialog1 = new System.Windows.Forms.FontDialog();
            colorDialog1 = new System.Windows.Forms.ColorDialog();
            panelLoadingImages = new System.Windows.Forms.Panel();
            lblProgress = new DevComponents.DotNetBar.LabelX();
            labelX106 = new DevComponents.DotNetBar.LabelX();
            labelX109 = new DevComponents.DotNetBar.LabelX();
            labelX124 = new DevComponents.DotNetBar.LabelX();
            progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();

            this.panelManagePopups.SuspendLayout();
            this.panelCreateTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlCreateTemplate)).BeginInit();
            this.tabControlCreateTemplate.SuspendLayout();
            this.tabControlPanelHeaderText.SuspendLayout();
            this.tabControlPanelCallbackWindowText.SuspendLayout();
            this.tabControlPanelChatWindowText.SuspendLayout();
            this.tabControlPanelSkypeWindow.SuspendLayout();
            this.tabControlPanelFonts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColor_Operator_Font)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColor_Visitor_Font)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColor_System_Font)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColor_Global_Font)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBodyBGColor)).BeginInit();
            this.tabControlPanelLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImageToUpload)).BeginInit();
            this.panelEditTemplates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEditTemplates)).BeginInit();
            this.tabControlEditTemplates.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.tabControlPanel4.SuspendLayout();
            this.tabControlPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit_OperatorColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit_VisitorColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit_SystemColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit_GlobalColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit_BGColor)).BeginInit();
            this.tabControlPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEditPoweredByImage)).BeginInit();
            this.panelUploadingImages.SuspendLayout();
            this.panelLoadingImages.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelManagePopups
            // 
            this.panelManagePopups.BackColor = System.Drawing.Color.White;
            this.panelManagePopups.Controls.Add(this.btnSetActive);
            this.panelManagePopups.Controls.Add(this.cmbSelectAvailableTemplate);
            this.panelManagePopups.Controls.Add(this.labelX1);
            this.panelManagePopups.Controls.Add(this.btnDeleteTEmplate);
            this.panelManagePopups.Controls.Add(this.cmbManageTabWebsites);
            this.panelManagePopups.Controls.Add(this.labelX21);
            this.panelManagePopups.Controls.Add(this.labelX26);
            this.panelManagePopups.Controls.Add(this.labelX28);
            this.panelManagePopups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelManagePopups.Location = new System.Drawing.Point(0, 0);
            this.panelManagePopups.Name = "panelManagePopups";
            this.panelManagePopups.Size = new System.Drawing.Size(726, 635);
            this.panelManagePopups.TabIndex = 132;
            // 
            // btnSetActive
            // 
            this.btnSetActive.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetActive.Location = new System.Drawing.Point(289, 194);
            this.btnSetActive.Name = "btnSetActive";
            this.btnSetActive.Size = new System.Drawing.Size(75, 23);
            this.btnSetActive.TabIndex = 183;
            this.btnSetActive.Text = "Set Active";
            this.btnSetActive.Click += new System.EventHandler(this.btnSetActive_Click);
            // 
            // cmbSelectAvailableTemplate
            // 
            this.cmbSelectAvailableTemplate.DisplayMember = "Text";
            this.cmbSelectAvailableTemplate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSelectAvailableTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectAvailableTemplate.FormattingEnabled = true;
            this.cmbSelectAvailableTemplate.Location = new System.Drawing.Point(40, 196);
            this.cmbSelectAvailableTemplate.Name = "cmbSelectAvailableTemplate";
            this.cmbSelectAvailableTemplate.Size = new System.Drawing.Size(243, 21);
            this.cmbSelectAvailableTemplate.TabIndex = 182;
            this.cmbSelectAvailableTemplate.WatermarkText = "Select an Existing Template";
            // 
            // labelX1
            // 
            this.labelX1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX1.Location = new System.Drawing.Point(21, 165);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(496, 23);
            this.labelX1.TabIndex = 181;
            this.labelX1.Text = "Select a Template";
            // 
            // btnDeleteTEmplate
            // 
            this.btnDeleteTEmplate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeleteTEmplate.Image = global::SyraLin.Properties.Resources.icon_delete;
            this.btnDeleteTEmplate.Location = new System.Drawing.Point(370, 194);
            this.btnDeleteTEmplate.Name = "btnDeleteTEmplate";
            this.btnDeleteTEmplate.Size = new System.Drawing.Size(27, 23);
            this.btnDeleteTEmplate.TabIndex = 180;
            this.btnDeleteTEmplate.Click += new System.EventHandler(this.btnDeleteTEmplate_Click);
            // 
            // cmbManageTabWebsites
            // 
            this.cmbManageTabWebsites.DisplayMember = "Text";
            this.cmbManageTabWebsites.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbManageTabWebsites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbManageTabWebsites.FormattingEnabled = true;
            this.cmbManageTabWebsites.Location = new System.Drawing.Point(40, 121);
            this.cmbManageTabWebsites.Name = "cmbManageTabWebsites";
            this.cmbManageTabWebsites.Size = new System.Drawing.Size(243, 21);
            this.cmbManageTabWebsites.TabIndex = 175;
            this.cmbManageTabWebsites.WatermarkText = "Select a Website to Manage";
            this.cmbManageTabWebsites.SelectionChangeCommitted += new System.EventHandler(this.cmbManageTabWebsites_SelectionChangeCommitted);
            // 
            // labelX21
            // 
            this.labelX21.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX21.Location = new System.Drawing.Point(14, 26);
            this.labelX21.Name = "labelX21";
            this.labelX21.Size = new System.Drawing.Size(482, 23);
            this.labelX21.TabIndex = 14;
            this.labelX21.Text = "Manage Conversation and Logo Control Templates";
            // 
            // labelX26
            // 
            this.labelX26.Location = new System.Drawing.Point(19, 51);
            this.labelX26.Name = "labelX26";
            this.labelX26.Size = new System.Drawing.Size(482, 23);
            this.labelX26.TabIndex = 10;
            this.labelX26.Text = "Choose an Existing template to set as the active chat widnow style.";
            // 
            // labelX28
            // 
            this.labelX28.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX28.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX28.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX28.Location = new System.Drawing.Point(21, 90);
            this.labelX28.Name = "labelX28";
            this.labelX28.Size = new System.Drawing.Size(496, 23);
            this.labelX28.TabIndex = 9;
            this.labelX28.Text = "Select Website";
            // 
            // panelCreateTemplate
            // 
            this.panelCreateTemplate.BackColor = System.Drawing.Color.White;
            this.panelCreateTemplate.Controls.Add(this.btnCreateTemplate);
            this.panelCreateTemplate.Controls.Add(this.txtTemplateName);
            this.panelCreateTemplate.Controls.Add(this.labelX60);
            this.panelCreateTemplate.Controls.Add(this.tabControlCreateTemplate);
            this.panelCreateTemplate.Controls.Add(this.cmbCreateTemplateWebsites);
            this.panelCreateTemplate.Controls.Add(this.labelX3);
            this.panelCreateTemplate.Controls.Add(this.labelX4);
            this.panelCreateTemplate.Controls.Add(this.labelX5);
            this.panelCreateTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCreateTemplate.Location = new System.Drawing.Point(0, 0);
            this.panelCreateTemplate.Name = "panelCreateTemplate";
            this.panelCreateTemplate.Size = new System.Drawing.Size(726, 635);
            this.panelCreateTemplate.TabIndex = 184;
            // 
            // btnCreateTemplate
            // 
            this.btnCreateTemplate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCreateTemplate.Location = new System.Drawing.Point(341, 547);
            this.btnCreateTemplate.Name = "btnCreateTemplate";
            this.btnCreateTemplate.Size = new System.Drawing.Size(52, 23);
            this.btnCreateTemplate.TabIndex = 188;
            this.btnCreateTemplate.Text = "Save";
            this.btnCreateTemplate.Click += new System.EventHandler(this.btnCreateTemplate_Click);
            // 
            // txtTemplateName
            // 
            // 
            // 
            // 
            this.txtTemplateName.Border.Class = "TextBoxBorder";
            this.txtTemplateName.Location = new System.Drawing.Point(36, 549);
            this.txtTemplateName.Name = "txtTemplateName";
            this.txtTemplateName.Size = new System.Drawing.Size(299, 20);
            this.txtTemplateName.TabIndex = 187;
            this.txtTemplateName.WatermarkText = "Enter a Template Name";
            // 
            // labelX60
            // 
            this.labelX60.BackColor = System.Drawing.Color.Transparent;
            this.labelX60.Location = new System.Drawing.Point(36, 524);
            this.labelX60.Name = "labelX60";
            this.labelX60.Size = new System.Drawing.Size(153, 23);
            this.labelX60.TabIndex = 186;
            this.labelX60.Text = "<b>Save Template As:</b>";
            // 
            // tabControlCreateTemplate
            // 
            this.tabControlCreateTemplate.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            // 
            // 
            // 
            this.tabControlCreateTemplate.CanReorderTabs = true;
            this.tabControlCreateTemplate.Controls.Add(this.tabControlPanelHeaderText);
            this.tabControlCreateTemplate.Controls.Add(this.tabControlPanelCallbackWindowText);
            this.tabControlCreateTemplate.Controls.Add(this.tabControlPanelChatWindowText);
            this.tabControlCreateTemplate.Controls.Add(this.tabControlPanelSkypeWindow);
            this.tabControlCreateTemplate.Controls.Add(this.tabControlPanelFonts);
            this.tabControlCreateTemplate.Controls.Add(this.tabControlPanelLogo);
            this.tabControlCreateTemplate.Location = new System.Drawing.Point(24, 147);
            this.tabControlCreateTemplate.Name = "tabControlCreateTemplate";
            this.tabControlCreateTemplate.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControlCreateTemplate.SelectedTabIndex = 0;
            this.tabControlCreateTemplate.Size = new System.Drawing.Size(627, 371);
            this.tabControlCreateTemplate.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005Dock;
            this.tabControlCreateTemplate.TabIndex = 182;
            this.tabControlCreateTemplate.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControlCreateTemplate.Tabs.Add(this.tabItemHeaderText);
            this.tabControlCreateTemplate.Tabs.Add(this.tabItemChatWindow);
            this.tabControlCreateTemplate.Tabs.Add(this.tabItemCallbackText);
            this.tabControlCreateTemplate.Tabs.Add(this.tabItemSkypeText);
            this.tabControlCreateTemplate.Tabs.Add(this.tabItemFontStyles);
            this.tabControlCreateTemplate.Tabs.Add(this.tabItemChatLogo);
            this.tabControlCreateTemplate.Text = "tabControl1";
            // 
            // tabControlPanelHeaderText
            // 
            this.tabControlPanelHeaderText.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.tabControlPanelHeaderText.Controls.Add(this.txtSkypeText);
            this.tabControlPanelHeaderText.Controls.Add(this.labelX50);
            this.tabControlPanelHeaderText.Controls.Add(this.txtCollectionText);
            this.tabControlPanelHeaderText.Controls.Add(this.labelX63);
            this.tabControlPanelHeaderText.Controls.Add(this.txtSkypeBarText);
            this.tabControlPanelHeaderText.Controls.Add(this.txtChatBarText);
            this.tabControlPanelHeaderText.Controls.Add(this.labelX11);
            this.tabControlPanelHeaderText.Controls.Add(this.txtCallbackBarText);
            this.tabControlPanelHeaderText.Controls.Add(this.labelX10);
            this.tabControlPanelHeaderText.Controls.Add(this.labelX9);
            this.tabControlPanelHeaderText.Controls.Add(this.txtOperatorsOffline);
            this.tabControlPanelHeaderText.Controls.Add(this.labelX8);
            this.tabControlPanelHeaderText.Controls.Add(this.txtOperatorCallback);
            this.tabControlPanelHeaderText.Controls.Add(this.labelX7);
            this.tabControlPanelHeaderText.Controls.Add(this.txtOperatorsOnline);
            this.tabControlPanelHeaderText.Controls.Add(this.labelX6);
            this.tabControlPanelHeaderText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelHeaderText.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanelHeaderText.Name = "tabControlPanelHeaderText";
            this.tabControlPanelHeaderText.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelHeaderText.Size = new System.Drawing.Size(627, 349);
            this.tabControlPanelHeaderText.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanelHeaderText.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanelHeaderText.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelHeaderText.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanelHeaderText.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelHeaderText.Style.GradientAngle = 90;
            this.tabControlPanelHeaderText.TabIndex = 1;
            this.tabControlPanelHeaderText.TabItem = this.tabItemHeaderText;
            // 
            // txtSkypeText
            // 
            // 
            // 
            // 
            this.txtSkypeText.Border.Class = "TextBoxBorder";
            this.txtSkypeText.Location = new System.Drawing.Point(19, 276);
            this.txtSkypeText.Multiline = true;
            this.txtSkypeText.Name = "txtSkypeText";
            this.txtSkypeText.Size = new System.Drawing.Size(243, 66);
            this.txtSkypeText.TabIndex = 7;
            this.txtSkypeText.Text = "Please fill out the call me back form so that one of our operators can answer you" +
                "r questions via skype.";
            this.txtSkypeText.WatermarkText = "Please fill out the call me back form so that one of our operators can answer you" +
                "r questions via skype.";
            // 
            // labelX50
            // 
            this.labelX50.BackColor = System.Drawing.Color.Transparent;
            this.labelX50.Location = new System.Drawing.Point(19, 251);
            this.labelX50.Name = "labelX50";
            this.labelX50.Size = new System.Drawing.Size(198, 23);
            this.labelX50.TabIndex = 16;
            this.labelX50.Text = "Skype Text";
            this.labelX50.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtCollectionText
            // 
            // 
            // 
            // 
            this.txtCollectionText.Border.Class = "TextBoxBorder";
            this.txtCollectionText.Location = new System.Drawing.Point(333, 276);
            this.txtCollectionText.Multiline = true;
            this.txtCollectionText.Name = "txtCollectionText";
            this.txtCollectionText.Size = new System.Drawing.Size(243, 66);
            this.txtCollectionText.TabIndex = 8;
            this.txtCollectionText.Text = "To receive a transcript of this conversation, enter your email below.  All infor" +
                "mation is optional. Hit the START LIVE CHAT button to continue";
            this.txtCollectionText.WatermarkText = "To receive a transcript of this conversation, enter your email below.  All infor" +
                "mation is optional. Hit the START LIVE CHAT button to continue";
            // 
            // labelX63
            // 
            this.labelX63.BackColor = System.Drawing.Color.Transparent;
            this.labelX63.Location = new System.Drawing.Point(333, 251);
            this.labelX63.Name = "labelX63";
            this.labelX63.Size = new System.Drawing.Size(198, 23);
            this.labelX63.TabIndex = 14;
            this.labelX63.Text = "Transcript and Collection Text";
            this.labelX63.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtSkypeBarText
            // 
            // 
            // 
            // 
            this.txtSkypeBarText.Border.Class = "TextBoxBorder";
            this.txtSkypeBarText.Location = new System.Drawing.Point(333, 197);
            this.txtSkypeBarText.Multiline = true;
            this.txtSkypeBarText.Name = "txtSkypeBarText";
            this.txtSkypeBarText.Size = new System.Drawing.Size(243, 53);
            this.txtSkypeBarText.TabIndex = 6;
            this.txtSkypeBarText.Text = "Call me back now using Skype.";
            this.txtSkypeBarText.WatermarkText = "Call me back now using Skype.";
            // 
            // txtChatBarText
            // 
            // 
            // 
            // 
            this.txtChatBarText.Border.Class = "TextBoxBorder";
            this.txtChatBarText.Location = new System.Drawing.Point(333, 35);
            this.txtChatBarText.Multiline = true;
            this.txtChatBarText.Name = "txtChatBarText";
            this.txtChatBarText.Size = new System.Drawing.Size(243, 53);
            this.txtChatBarText.TabIndex = 2;
            this.txtChatBarText.Text = "Click to chat with me now.";
            this.txtChatBarText.WatermarkText = "Click to chat with me now.";
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(333, 173);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(118, 23);
            this.labelX11.TabIndex = 10;
            this.labelX11.Text = "Skype Bar Text";
            this.labelX11.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtCallbackBarText
            // 
            // 
            // 
            // 
            this.txtCallbackBarText.Border.Class = "TextBoxBorder";
            this.txtCallbackBarText.Location = new System.Drawing.Point(333, 116);
            this.txtCallbackBarText.Multiline = true;
            this.txtCallbackBarText.Name = "txtCallbackBarText";
            this.txtCallbackBarText.Size = new System.Drawing.Size(243, 53);
            this.txtCallbackBarText.TabIndex = 4;
            this.txtCallbackBarText.Text = "Call me back now by phone.";
            this.txtCallbackBarText.WatermarkText = "Call me back now by phone.";
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.Location = new System.Drawing.Point(333, 91);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(125, 23);
            this.labelX10.TabIndex = 8;
            this.labelX10.Text = "Callback Bar Text";
            this.labelX10.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(333, 10);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(118, 23);
            this.labelX9.TabIndex = 6;
            this.labelX9.Text = "Chat Bar Text";
            this.labelX9.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtOperatorsOffline
            // 
            // 
            // 
            // 
            this.txtOperatorsOffline.Border.Class = "TextBoxBorder";
            this.txtOperatorsOffline.Location = new System.Drawing.Point(19, 117);
            this.txtOperatorsOffline.Multiline = true;
            this.txtOperatorsOffline.Name = "txtOperatorsOffline";
            this.txtOperatorsOffline.Size = new System.Drawing.Size(243, 53);
            this.txtOperatorsOffline.TabIndex = 3;
            this.txtOperatorsOffline.Text = "There are no operators online to assist you. Please leave a message and we will c" +
                "ontact you as soon as possible.";
            this.txtOperatorsOffline.WatermarkText = "There are no operators online to assist you. Please leave a message and we will c" +
                "ontact you as soon as possible.";
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(19, 173);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(153, 23);
            this.labelX8.TabIndex = 4;
            this.labelX8.Text = "Callback Text";
            this.labelX8.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtOperatorCallback
            // 
            // 
            // 
            // 
            this.txtOperatorCallback.Border.Class = "TextBoxBorder";
            this.txtOperatorCallback.Location = new System.Drawing.Point(19, 197);
            this.txtOperatorCallback.Multiline = true;
            this.txtOperatorCallback.Name = "txtOperatorCallback";
            this.txtOperatorCallback.Size = new System.Drawing.Size(243, 53);
            this.txtOperatorCallback.TabIndex = 5;
            this.txtOperatorCallback.Text = "Please fill out the call me back form so that one of our operators can answer you" +
                "r questions via phone or email.";
            this.txtOperatorCallback.WatermarkText = "Please fill out the call me back form so that one of our operators can answer you" +
                "r questions via phone or email.";
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(19, 92);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(148, 23);
            this.labelX7.TabIndex = 2;
            this.labelX7.Text = "Operators Offline Text";
            this.labelX7.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtOperatorsOnline
            // 
            this.txtOperatorsOnline.Location = new System.Drawing.Point(19, 35);
            this.txtOperatorsOnline.Multiline = true;
            this.txtOperatorsOnline.Name = "txtOperatorsOnline";
            this.txtOperatorsOnline.Size = new System.Drawing.Size(243, 53);
            this.txtOperatorsOnline.TabIndex = 1;
            this.txtOperatorsOnline.Text = "There are live chat operators ready to assist you.";
            this.txtOperatorsOnline.WatermarkText = "There are live chat operators ready to assist you.";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(19, 10);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(153, 23);
            this.labelX6.TabIndex = 0;
            this.labelX6.Text = "Operators Online Text";
            this.labelX6.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tabItemHeaderText
            // 
            this.tabItemHeaderText.AttachedControl = this.tabControlPanelHeaderText;
            this.tabItemHeaderText.Name = "tabItemHeaderText";
            this.tabItemHeaderText.Text = "Header Text";
            // 
            // tabControlPanelCallbackWindowText
            // 
            this.tabControlPanelCallbackWindowText.Controls.Add(this.chkDisablePhoneCallback);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.labelX2);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.txtCallbackSendCallback);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.txtCallback_InternationalPhone);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.labelX31);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.labelX32);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.txtCallback_USPhone);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.txtCallbackPhoneNumber);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.labelX20);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.labelX22);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.txtCallbackQuestion);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.txtCallbackOperator);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.txtCallbackEmail);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.labelX23);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.txtCallbackByOperator);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.labelX24);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.labelX25);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.txtCallbackByDepartment);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.labelX27);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.txtCallbackDepartment);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.labelX29);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.txtCallbackName);
            this.tabControlPanelCallbackWindowText.Controls.Add(this.labelX30);
            this.tabControlPanelCallbackWindowText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelCallbackWindowText.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanelCallbackWindowText.Name = "tabControlPanelCallbackWindowText";
            this.tabControlPanelCallbackWindowText.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelCallbackWindowText.Size = new System.Drawing.Size(627, 349);
            this.tabControlPanelCallbackWindowText.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanelCallbackWindowText.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanelCallbackWindowText.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelCallbackWindowText.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanelCallbackWindowText.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelCallbackWindowText.Style.GradientAngle = 90;
            this.tabControlPanelCallbackWindowText.TabIndex = 3;
            this.tabControlPanelCallbackWindowText.TabItem = this.tabItemCallbackText;
            // 
            // chkDisablePhoneCallback
            // 
            this.chkDisablePhoneCallback.BackColor = System.Drawing.Color.Transparent;
            this.chkDisablePhoneCallback.Location = new System.Drawing.Point(333, 311);
            this.chkDisablePhoneCallback.Name = "chkDisablePhoneCallback";
            this.chkDisablePhoneCallback.Size = new System.Drawing.Size(243, 23);
            this.superTooltip1.SetSuperTooltip(this.chkDisablePhoneCallback, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "When this option is checked visitors will be unable to leave a phone number call" +
                        "back message.", null, null, DevComponents.DotNetBar.eTooltipColor.Lemon, false, false, new System.Drawing.Size(293, 30)));
            this.chkDisablePhoneCallback.TabIndex = 52;
            this.chkDisablePhoneCallback.Text = "Disable phone number callback messages.";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(19, 286);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(153, 23);
            this.labelX2.TabIndex = 51;
            this.labelX2.Text = "Send Callback Text";
            this.labelX2.TextLineAlignment = System.Drawing.StringAlignment.Far;

            // 
            // txtCallbackSendCallback
            // 
            // 
            // 
            // 
            this.txtCallbackSendCallback.Border.Class = "TextBoxBorder";
            this.txtCallbackSendCallback.Location = new System.Drawing.Point(19, 311);
            this.txtCallbackSendCallback.Multiline = true;
            this.txtCallbackSendCallback.Name = "txtCallbackSendCallback";
            this.txtCallbackSendCallback.Size = new System.Drawing.Size(243, 24);
            this.txtCallbackSendCallback.TabIndex = 27;
            this.txtCallbackSendCallback.Text = "Send Callback Request";
            this.txtCallbackSendCallback.WatermarkText = "Send Callback Request";
            // 
            // txtCallback_InternationalPhone
            // 
            // 
            // 
            // 
            this.txtCallback_InternationalPhone.Border.Class = "TextBoxBorder";
            this.txtCallback_InternationalPhone.Location = new System.Drawing.Point(333, 257);
            this.txtCallback_InternationalPhone.Multiline = true;
            this.txtCallback_InternationalPhone.Name = "txtCallback_InternationalPhone";
            this.txtCallback_InternationalPhone.Size = new System.Drawing.Size(243, 24);
            this.txtCallback_InternationalPhone.TabIndex = 26;
            this.txtCallback_InternationalPhone.Text = "International";
            this.txtCallback_InternationalPhone.WatermarkText = "International";
            // 
            // labelX31
            // 
            this.labelX31.BackColor = System.Drawing.Color.Transparent;
            this.labelX31.Location = new System.Drawing.Point(333, 232);
            this.labelX31.Name = "labelX31";
            this.labelX31.Size = new System.Drawing.Size(118, 23);
            this.labelX31.TabIndex = 48;
            this.labelX31.Text = "International Text";
            this.labelX31.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX32
            // 
            this.labelX32.BackColor = System.Drawing.Color.Transparent;
            this.labelX32.Location = new System.Drawing.Point(19, 232);
            this.labelX32.Name = "labelX32";
            this.labelX32.Size = new System.Drawing.Size(153, 23);
            this.labelX32.TabIndex = 47;
            this.labelX32.Text = "United States Text:";
            this.labelX32.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtCallback_USPhone
            // 
            // 
            // 
            // 
            this.txtCallback_USPhone.Border.Class = "TextBoxBorder";
            this.txtCallback_USPhone.Location = new System.Drawing.Point(19, 257);
            this.txtCallback_USPhone.Multiline = true;
            this.txtCallback_USPhone.Name = "txtCallback_USPhone";
            this.txtCallback_USPhone.Size = new System.Drawing.Size(243, 24);
            this.txtCallback_USPhone.TabIndex = 25;
            this.txtCallback_USPhone.Text = "US";
            this.txtCallback_USPhone.WatermarkText = "US";
            // 
            // txtCallbackPhoneNumber
            // 
            // 
            // 
            // 
            this.txtCallbackPhoneNumber.Border.Class = "TextBoxBorder";
            this.txtCallbackPhoneNumber.Location = new System.Drawing.Point(333, 202);
            this.txtCallbackPhoneNumber.Multiline = true;
            this.txtCallbackPhoneNumber.Name = "txtCallbackPhoneNumber";
            this.txtCallbackPhoneNumber.Size = new System.Drawing.Size(243, 24);
            this.txtCallbackPhoneNumber.TabIndex = 24;
            this.txtCallbackPhoneNumber.Text = "Phone #:";
            this.txtCallbackPhoneNumber.WatermarkText = "Phone #:";
            // 
            // labelX20
            // 
            this.labelX20.BackColor = System.Drawing.Color.Transparent;
            this.labelX20.Location = new System.Drawing.Point(333, 177);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(118, 23);
            this.labelX20.TabIndex = 44;
            this.labelX20.Text = "Phone Number Text";
            this.labelX20.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX22
            // 
            this.labelX22.BackColor = System.Drawing.Color.Transparent;
            this.labelX22.Location = new System.Drawing.Point(19, 177);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(153, 23);
            this.labelX22.TabIndex = 43;
            this.labelX22.Text = "Question Text";
            this.labelX22.TextLineAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtCallbackQuestion
            // 
            // 
            // 
            // 
            this.txtCallbackQuestion.Border.Class = "TextBoxBorder";
            
            this.txtCallbackQuestion.Location = new System.Drawing.Point(19, 202);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}
