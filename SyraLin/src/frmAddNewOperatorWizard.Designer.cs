namespace SyraLin
{
    partial class frmAddNewOperatorWizard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddNewOperatorWizard));
            this.treeAddOperatorDomain = new Crownwood.DotNetMagic.Controls.TreeControl();
            this.treeAddOperatorDomainDepartments = new Crownwood.DotNetMagic.Controls.TreeControl();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.chkEdit_DisableIM = new System.Windows.Forms.CheckBox();
            this.label112 = new System.Windows.Forms.Label();
            this.lblSelOperatorID = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.label115 = new System.Windows.Forms.Label();
            this.txtAddOperatorName = new System.Windows.Forms.TextBox();
            this.chkAddOperatorAllowsDataStreaming = new System.Windows.Forms.CheckBox();
            this.txtAddOperatorEmail = new System.Windows.Forms.TextBox();
            this.chkAddOperatorIsAdmin = new System.Windows.Forms.CheckBox();
            this.txtAddOperatorPassword = new System.Windows.Forms.TextBox();
            this.statusStripInfo = new DevComponents.DotNetBar.Bar();
            this.txtEmpty = new DevComponents.DotNetBar.LabelItem();
            this.ribbonControl1 = new DevComponents.DotNetBar.RibbonControl();
            this.office2007StartButton1 = new DevComponents.DotNetBar.Office2007StartButton();
            this.wizard1 = new DevComponents.DotNetBar.Wizard();
            this.wizardPageEnableFeature = new DevComponents.DotNetBar.WizardPage();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.radioStartSubscription = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.radioStartTrial = new System.Windows.Forms.RadioButton();
            this.wizardPageOperatorDetails = new DevComponents.DotNetBar.WizardPage();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.wizardPageOperatorWebsites = new DevComponents.DotNetBar.WizardPage();
            this.wizardPageOperatorDepartments = new DevComponents.DotNetBar.WizardPage();
            this.wizardPageOperatorConfirmation = new DevComponents.DotNetBar.WizardPage();
            this.lblOperatorConfirmation = new DevComponents.DotNetBar.LabelX();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.statusStripInfo)).BeginInit();
            this.wizard1.SuspendLayout();
            this.wizardPageEnableFeature.SuspendLayout();
            this.wizardPageOperatorDetails.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.wizardPageOperatorWebsites.SuspendLayout();
            this.wizardPageOperatorDepartments.SuspendLayout();
            this.wizardPageOperatorConfirmation.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeAddOperatorDomain
            // 
            this.treeAddOperatorDomain.BorderStyle = Crownwood.DotNetMagic.Controls.TreeBorderStyle.Theme;
            this.treeAddOperatorDomain.BoxDrawStyle = Crownwood.DotNetMagic.Controls.DrawStyle.Themed;
            this.treeAddOperatorDomain.CheckDrawStyle = Crownwood.DotNetMagic.Controls.DrawStyle.Themed;
            this.treeAddOperatorDomain.ClickExpand = Crownwood.DotNetMagic.Controls.ClickExpandAction.Expand;
            this.treeAddOperatorDomain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeAddOperatorDomain.FocusNode = null;
            this.treeAddOperatorDomain.ForeColor = System.Drawing.Color.Black;
            this.treeAddOperatorDomain.GroupBackColor = System.Drawing.Color.DarkGray;
            this.treeAddOperatorDomain.GroupClickExpand = Crownwood.DotNetMagic.Controls.ClickExpandAction.None;
            this.treeAddOperatorDomain.GroupDoubleClickExpand = Crownwood.DotNetMagic.Controls.ClickExpandAction.None;
            this.treeAddOperatorDomain.GroupHotBackColor = System.Drawing.Color.DarkGray;
            this.treeAddOperatorDomain.GroupHotForeColor = System.Drawing.Color.Black;
            this.treeAddOperatorDomain.GroupImageBoxColumnColor = System.Drawing.Color.DarkGray;
            this.treeAddOperatorDomain.GroupSelectedBackColor = System.Drawing.Color.DarkGray;
            this.treeAddOperatorDomain.GroupSelectedForeColor = System.Drawing.Color.Black;
            this.treeAddOperatorDomain.GroupSelectedNoFocusBackColor = System.Drawing.Color.DarkGray;
            this.treeAddOperatorDomain.HotBackColor = System.Drawing.Color.Empty;
            this.treeAddOperatorDomain.HotForeColor = System.Drawing.Color.Black;
            this.treeAddOperatorDomain.InstantUpdate = true;
            this.treeAddOperatorDomain.LabelEdit = false;
            this.treeAddOperatorDomain.LineDashStyle = Crownwood.DotNetMagic.Controls.LineDashStyle.Solid;
            this.treeAddOperatorDomain.LineVisibility = Crownwood.DotNetMagic.Controls.LineBoxVisibility.OnlyBelowRoot;
            this.treeAddOperatorDomain.Location = new System.Drawing.Point(0, 0);
            this.treeAddOperatorDomain.Name = "treeAddOperatorDomain";
            this.treeAddOperatorDomain.SelectedNode = null;
            this.treeAddOperatorDomain.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
            this.treeAddOperatorDomain.Size = new System.Drawing.Size(365, 133);
            this.treeAddOperatorDomain.TabIndex = 84;
            // 
            // treeAddOperatorDomainDepartments
            // 
            this.treeAddOperatorDomainDepartments.BorderStyle = Crownwood.DotNetMagic.Controls.TreeBorderStyle.Theme;
            this.treeAddOperatorDomainDepartments.BoxDrawStyle = Crownwood.DotNetMagic.Controls.DrawStyle.Themed;
            this.treeAddOperatorDomainDepartments.CheckDrawStyle = Crownwood.DotNetMagic.Controls.DrawStyle.Themed;
            this.treeAddOperatorDomainDepartments.ClickExpand = Crownwood.DotNetMagic.Controls.ClickExpandAction.Expand;
            this.treeAddOperatorDomainDepartments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeAddOperatorDomainDepartments.FocusNode = null;
            this.treeAddOperatorDomainDepartments.ForeColor = System.Drawing.Color.Black;
            this.treeAddOperatorDomainDepartments.GroupBackColor = System.Drawing.Color.DarkGray;
            this.treeAddOperatorDomainDepartments.GroupClickExpand = Crownwood.DotNetMagic.Controls.ClickExpandAction.None;
            this.treeAddOperatorDomainDepartments.GroupDoubleClickExpand = Crownwood.DotNetMagic.Controls.ClickExpandAction.None;
            this.treeAddOperatorDomainDepartments.GroupHotBackColor = System.Drawing.Color.DarkGray;
            this.treeAddOperatorDomainDepartments.GroupHotForeColor = System.Drawing.Color.Black;
            this.treeAddOperatorDomainDepartments.GroupImageBoxColumnColor = System.Drawing.Color.DarkGray;
            this.treeAddOperatorDomainDepartments.GroupSelectedBackColor = System.Drawing.Color.DarkGray;
            this.treeAddOperatorDomainDepartments.GroupSelectedForeColor = System.Drawing.Color.Black;
            this.treeAddOperatorDomainDepartments.GroupSelectedNoFocusBackColor = System.Drawing.Color.DarkGray;
            this.treeAddOperatorDomainDepartments.HotBackColor = System.Drawing.Color.Empty;
            this.treeAddOperatorDomainDepartments.HotForeColor = System.Drawing.Color.Black;
            this.treeAddOperatorDomainDepartments.InstantUpdate = true;
            this.treeAddOperatorDomainDepartments.LabelEdit = false;
            this.treeAddOperatorDomainDepartments.LineDashStyle = Crownwood.DotNetMagic.Controls.LineDashStyle.Solid;
            this.treeAddOperatorDomainDepartments.LineVisibility = Crownwood.DotNetMagic.Controls.LineBoxVisibility.OnlyBelowRoot;
            this.treeAddOperatorDomainDepartments.Location = new System.Drawing.Point(0, 0);
            this.treeAddOperatorDomainDepartments.Name = "treeAddOperatorDomainDepartments";
            this.treeAddOperatorDomainDepartments.SelectedNode = null;
            this.treeAddOperatorDomainDepartments.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
            this.treeAddOperatorDomainDepartments.Size = new System.Drawing.Size(365, 133);
            this.treeAddOperatorDomainDepartments.TabIndex = 85;
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "icon_collapse.png");
            this.imgList.Images.SetKeyName(1, "icon_delete.png");
            this.imgList.Images.SetKeyName(2, "icon_edit.png");
            this.imgList.Images.SetKeyName(3, "icon_expand.png");
            this.imgList.Images.SetKeyName(4, "icon_folder.png");
            this.imgList.Images.SetKeyName(5, "icon_person.png");
            this.imgList.Images.SetKeyName(6, "icon_save.png");
            this.imgList.Images.SetKeyName(7, "icon_world.png");
            // 
            // chkEdit_DisableIM
            // 
            this.chkEdit_DisableIM.AutoSize = true;
            this.chkEdit_DisableIM.ForeColor = System.Drawing.Color.Black;
            this.chkEdit_DisableIM.Location = new System.Drawing.Point(5, 23);
            this.chkEdit_DisableIM.Name = "chkEdit_DisableIM";
            this.chkEdit_DisableIM.Size = new System.Drawing.Size(140, 17);
            this.chkEdit_DisableIM.TabIndex = 89;
            this.chkEdit_DisableIM.Text = "Enable IM's for Operator";
            this.toolTip1.SetToolTip(this.chkEdit_DisableIM, "Check to grant operator access to instant messengers.");
            this.chkEdit_DisableIM.UseVisualStyleBackColor = true;
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label112.ForeColor = System.Drawing.Color.Black;
            this.label112.Location = new System.Drawing.Point(-1, 0);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(121, 14);
            this.label112.TabIndex = 56;
            this.label112.Text = "Operator Display Name:";
            // 
            // lblSelOperatorID
            // 
            this.lblSelOperatorID.AutoSize = true;
            this.lblSelOperatorID.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelOperatorID.ForeColor = System.Drawing.Color.Black;
            this.lblSelOperatorID.Location = new System.Drawing.Point(0, 0);
            this.lblSelOperatorID.Name = "lblSelOperatorID";
            this.lblSelOperatorID.Size = new System.Drawing.Size(0, 14);
            this.lblSelOperatorID.TabIndex = 88;
            this.lblSelOperatorID.Visible = false;
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label113.ForeColor = System.Drawing.Color.Black;
            this.label113.Location = new System.Drawing.Point(-1, 46);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(109, 14);
            this.label113.TabIndex = 57;
            this.label113.Text = "Operator Login Email:";
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label115.ForeColor = System.Drawing.Color.Black;
            this.label115.Location = new System.Drawing.Point(-1, 91);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(135, 14);
            this.label115.TabIndex = 58;
            this.label115.Text = "Operator Login Password:";
            // 
            // txtAddOperatorName
            // 
            this.txtAddOperatorName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddOperatorName.ForeColor = System.Drawing.Color.Black;
            this.txtAddOperatorName.Location = new System.Drawing.Point(1, 17);
            this.txtAddOperatorName.Name = "txtAddOperatorName";
            this.txtAddOperatorName.Size = new System.Drawing.Size(165, 20);
            this.txtAddOperatorName.TabIndex = 60;
            // 
            // chkAddOperatorAllowsDataStreaming
            // 
            this.chkAddOperatorAllowsDataStreaming.AutoSize = true;
            this.chkAddOperatorAllowsDataStreaming.ForeColor = System.Drawing.Color.Black;
            this.chkAddOperatorAllowsDataStreaming.Location = new System.Drawing.Point(5, 43);
            this.chkAddOperatorAllowsDataStreaming.Name = "chkAddOperatorAllowsDataStreaming";
            this.chkAddOperatorAllowsDataStreaming.Size = new System.Drawing.Size(175, 17);
            this.chkAddOperatorAllowsDataStreaming.TabIndex = 67;
            this.chkAddOperatorAllowsDataStreaming.Text = "Allow Statistical Data Streaming";
            this.toolTip1.SetToolTip(this.chkAddOperatorAllowsDataStreaming, "When checked the operator will be able to view stats.");
            this.chkAddOperatorAllowsDataStreaming.UseVisualStyleBackColor = true;
            this.chkAddOperatorAllowsDataStreaming.Visible = false;
            // 
            // txtAddOperatorEmail
            // 
            this.txtAddOperatorEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddOperatorEmail.ForeColor = System.Drawing.Color.Black;
            this.txtAddOperatorEmail.Location = new System.Drawing.Point(2, 63);
            this.txtAddOperatorEmail.Name = "txtAddOperatorEmail";
            this.txtAddOperatorEmail.Size = new System.Drawing.Size(164, 20);
            this.txtAddOperatorEmail.TabIndex = 61;
            // 
            // chkAddOperatorIsAdmin
            // 
            this.chkAddOperatorIsAdmin.AutoSize = true;
            this.chkAddOperatorIsAdmin.ForeColor = System.Drawing.Color.Black;
            this.chkAddOperatorIsAdmin.Location = new System.Drawing.Point(6, 4);
            this.chkAddOperatorIsAdmin.Name = "chkAddOperatorIsAdmin";
            this.chkAddOperatorIsAdmin.Size = new System.Drawing.Size(107, 17);
            this.chkAddOperatorIsAdmin.TabIndex = 66;
            this.chkAddOperatorIsAdmin.Text = "Site Administrator";
            this.toolTip1.SetToolTip(this.chkAddOperatorIsAdmin, "Check to grant operator access to Feature On Demand and Site HTML.");
            this.chkAddOperatorIsAdmin.UseVisualStyleBackColor = true;
            // 
            // txtAddOperatorPassword
            // 
            this.txtAddOperatorPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddOperatorPassword.ForeColor = System.Drawing.Color.Black;
            this.txtAddOperatorPassword.Location = new System.Drawing.Point(1, 108);
            this.txtAddOperatorPassword.MaxLength = 16;
            this.txtAddOperatorPassword.Name = "txtAddOperatorPassword";
            this.txtAddOperatorPassword.PasswordChar = '*';
            this.txtAddOperatorPassword.Size = new System.Drawing.Size(165, 20);
            this.txtAddOperatorPassword.TabIndex = 62;
            // 
            // statusStripInfo
            // 
            this.statusStripInfo.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.statusStripInfo.CanAutoHide = false;
            this.statusStripInfo.CanCustomize = false;
            this.statusStripInfo.CanDockLeft = false;
            this.statusStripInfo.CanDockRight = false;
            this.statusStripInfo.CanDockTab = false;
            this.statusStripInfo.CanDockTop = false;
            this.statusStripInfo.CanReorderTabs = false;
            this.statusStripInfo.CanUndock = false;
            this.statusStripInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusStripInfo.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.txtEmpty});
            this.statusStripInfo.Location = new System.Drawing.Point(0, 331);
            this.statusStripInfo.Name = "statusStripInfo";
            this.statusStripInfo.RoundCorners = false;
            this.statusStripInfo.Size = new System.Drawing.Size(379, 19);
            this.statusStripInfo.Stretch = true;
            this.statusStripInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.statusStripInfo.TabIndex = 107;
            this.statusStripInfo.TabStop = false;
            this.statusStripInfo.Text = "bar1";
            // 
            // txtEmpty
            // 
            this.txtEmpty.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.txtEmpty.Name = "txtEmpty";
            this.txtEmpty.PaddingRight = 15;
            this.txtEmpty.TextAlignment = System.Drawing.StringAlignment.Center;
            this.txtEmpty.Visible = false;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.CanCustomize = false;
            this.ribbonControl1.CaptionVisible = true;
            this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControl1.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Office2007ColorTable = DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black;
            this.ribbonControl1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.ribbonControl1.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.office2007StartButton1});
            this.ribbonControl1.Size = new System.Drawing.Size(379, 68);
            this.ribbonControl1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonControl1.TabGroupHeight = 14;
            this.ribbonControl1.TabIndex = 106;
            this.ribbonControl1.Text = "ribbonControl1";
            // 
            // office2007StartButton1
            // 
            this.office2007StartButton1.AutoExpandOnClick = true;
            this.office2007StartButton1.CanCustomize = false;
            this.office2007StartButton1.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.office2007StartButton1.Image = global::SyraLin.Properties.Resources.operators_64;
            this.office2007StartButton1.ImageFixedSize = new System.Drawing.Size(63, 63);
            this.office2007StartButton1.ImagePaddingHorizontal = 2;
            this.office2007StartButton1.ImagePaddingVertical = 2;
            this.office2007StartButton1.Name = "office2007StartButton1";
            this.office2007StartButton1.ShowSubItems = false;
            this.office2007StartButton1.Text = "&File";
            // 
            // wizard1
            // 
            this.wizard1.BackColor = System.Drawing.SystemColors.Control;
            this.wizard1.Cursor = System.Windows.Forms.Cursors.Default;
            this.wizard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard1.FinishButtonTabIndex = 3;
            this.wizard1.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
            this.wizard1.FooterStyle.BackColorGradientAngle = 90;
            this.wizard1.FooterStyle.BorderBottomWidth = 1;
            this.wizard1.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizard1.FooterStyle.BorderLeftWidth = 1;
            this.wizard1.FooterStyle.BorderRightWidth = 1;
            this.wizard1.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizard1.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
            this.wizard1.FooterStyle.BorderTopWidth = 1;
            this.wizard1.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizard1.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizard1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.wizard1.HeaderImageSize = new System.Drawing.Size(36, 36);
            this.wizard1.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.wizard1.HeaderStyle.BackColorGradientAngle = 90;
            this.wizard1.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizard1.HeaderStyle.BorderBottomWidth = 1;
            this.wizard1.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizard1.HeaderStyle.BorderLeftWidth = 1;
            this.wizard1.HeaderStyle.BorderRightWidth = 1;
            this.wizard1.HeaderStyle.BorderTopWidth = 1;
            this.wizard1.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizard1.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizard1.HelpButtonVisible = false;
            this.wizard1.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.wizard1.Location = new System.Drawing.Point(0, 68);
            this.wizard1.Name = "wizard1";
            this.wizard1.Size = new System.Drawing.Size(379, 263);
            this.wizard1.TabIndex = 108;
            this.wizard1.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wizardPageEnableFeature,
            this.wizardPageOperatorDetails,
            this.wizardPageOperatorWebsites,
            this.wizardPageOperatorDepartments,
            this.wizardPageOperatorConfirmation});
            this.wizard1.CancelButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_CancelButtonClick);
            this.wizard1.WizardPageChanging += new DevComponents.DotNetBar.WizardCancelPageChangeEventHandler(this.wizard1_WizardPageChanging);
            this.wizard1.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_FinishButtonClick);
            // 
            // wizardPageEnableFeature
            // 
            this.wizardPageEnableFeature.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPageEnableFeature.AntiAlias = false;
            this.wizardPageEnableFeature.Controls.Add(this.labelX4);
            this.wizardPageEnableFeature.Controls.Add(this.radioStartSubscription);
            this.wizardPageEnableFeature.Controls.Add(this.label1);
            this.wizardPageEnableFeature.Controls.Add(this.radioStartTrial);
            this.wizardPageEnableFeature.Location = new System.Drawing.Point(7, 72);
            this.wizardPageEnableFeature.Name = "wizardPageEnableFeature";
            this.wizardPageEnableFeature.PageDescription = "Feature On Demand Status";
            this.wizardPageEnableFeature.PageHeaderImage = global::SyraLin.Properties.Resources.operators_36;
            this.wizardPageEnableFeature.PageTitle = "Feature On Demand Details";
            this.wizardPageEnableFeature.Size = new System.Drawing.Size(365, 133);
            this.wizardPageEnableFeature.TabIndex = 7;
            // 
            // labelX4
            // 
            this.labelX4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX4.Location = new System.Drawing.Point(3, 0);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(356, 60);
            this.labelX4.TabIndex = 65;
            this.labelX4.Text = "You have reached the maximum amount of operator seats. You may either start the 7 day trial or start a subscribtion to increase the amount of your operator seats";
            this.labelX4.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX4.WordWrap = true;
            // 
            // radioStartSubscription
            // 
            this.radioStartSubscription.AutoSize = true;
            this.radioStartSubscription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioStartSubscription.ForeColor = System.Drawing.Color.Black;
            this.radioStartSubscription.Location = new System.Drawing.Point(30, 97);
            this.radioStartSubscription.Name = "radioStartSubscription";
            this.radioStartSubscription.Size = new System.Drawing.Size(197, 17);
            this.radioStartSubscription.TabIndex = 64;
            this.radioStartSubscription.Text = "Start Subscription ( requires wallet )";
            this.radioStartSubscription.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(5, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(181, 13);
            this.label1.TabIndex = 63;
            this.label1.Text = "Enable the Feature On Demand";
            // 
            // radioStartTrial
            // 
            this.radioStartTrial.AutoSize = true;
            this.radioStartTrial.Checked = true;
            this.radioStartTrial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioStartTrial.ForeColor = System.Drawing.Color.Black;
            this.radioStartTrial.Location = new System.Drawing.Point(30, 81);
            this.radioStartTrial.Name = "radioStartTrial";
            this.radioStartTrial.Size = new System.Drawing.Size(152, 17);
            this.radioStartTrial.TabIndex = 62;
            this.radioStartTrial.TabStop = true;
            this.radioStartTrial.Text = "Start the 30 day free trial.";
            this.radioStartTrial.UseVisualStyleBackColor = true;
            // 
            // wizardPageOperatorDetails
            // 
            this.wizardPageOperatorDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPageOperatorDetails.AntiAlias = false;
            this.wizardPageOperatorDetails.Controls.Add(this.groupPanel1);
            this.wizardPageOperatorDetails.Controls.Add(this.label112);
            this.wizardPageOperatorDetails.Controls.Add(this.lblSelOperatorID);
            this.wizardPageOperatorDetails.Controls.Add(this.label113);
            this.wizardPageOperatorDetails.Controls.Add(this.label115);
            this.wizardPageOperatorDetails.Controls.Add(this.txtAddOperatorName);
            this.wizardPageOperatorDetails.Controls.Add(this.txtAddOperatorPassword);
            this.wizardPageOperatorDetails.Controls.Add(this.txtAddOperatorEmail);
            this.wizardPageOperatorDetails.Location = new System.Drawing.Point(7, 72);
            this.wizardPageOperatorDetails.Name = "wizardPageOperatorDetails";
            this.wizardPageOperatorDetails.PageDescription = "Enter operator details.";
            this.wizardPageOperatorDetails.PageHeaderImage = global::SyraLin.Properties.Resources.operators_36;
            this.wizardPageOperatorDetails.PageTitle = "Create New Operator";
            this.wizardPageOperatorDetails.Size = new System.Drawing.Size(365, 133);
            this.wizardPageOperatorDetails.TabIndex = 9;
            // 
            // groupPanel1
            // 
            this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.CanvasColor = System.Drawing.Color.Transparent;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.chkAddOperatorIsAdmin);
            this.groupPanel1.Controls.Add(this.chkAddOperatorAllowsDataStreaming);
            this.groupPanel1.Controls.Add(this.chkEdit_DisableIM);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(172, 2);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(183, 127);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 90;
            this.groupPanel1.Text = "Permissions";
            // 
            // wizardPageOperatorWebsites
            // 
            this.wizardPageOperatorWebsites.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPageOperatorWebsites.AntiAlias = false;
            this.wizardPageOperatorWebsites.Controls.Add(this.treeAddOperatorDomain);
            this.wizardPageOperatorWebsites.Location = new System.Drawing.Point(7, 72);
            this.wizardPageOperatorWebsites.Name = "wizardPageOperatorWebsites";
            this.wizardPageOperatorWebsites.PageDescription = "Select the domain(s) to add the operator to";
            this.wizardPageOperatorWebsites.PageHeaderImage = global::SyraLin.Properties.Resources.multisite_36;
            this.wizardPageOperatorWebsites.PageTitle = "Add operator to a website";
            this.wizardPageOperatorWebsites.Size = new System.Drawing.Size(365, 133);
            this.wizardPageOperatorWebsites.TabIndex = 10;
            // 
            // wizardPageOperatorDepartments
            // 
            this.wizardPageOperatorDepartments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPageOperatorDepartments.AntiAlias = false;
            this.wizardPageOperatorDepartments.Controls.Add(this.treeAddOperatorDomainDepartments);
            this.wizardPageOperatorDepartments.Location = new System.Drawing.Point(7, 72);
            this.wizardPageOperatorDepartments.Name = "wizardPageOperatorDepartments";
            this.wizardPageOperatorDepartments.PageDescription = "Select the department(s) to add the operator to";
            this.wizardPageOperatorDepartments.PageHeaderImage = global::SyraLin.Properties.Resources.departments_36;
            this.wizardPageOperatorDepartments.PageTitle = "Add operator to a department";
            this.wizardPageOperatorDepartments.Size = new System.Drawing.Size(365, 133);
            this.wizardPageOperatorDepartments.TabIndex = 11;
            // 
            // wizardPageOperatorConfirmation
            // 
            this.wizardPageOperatorConfirmation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardPageOperatorConfirmation.AntiAlias = false;
            this.wizardPageOperatorConfirmation.Controls.Add(this.lblOperatorConfirmation);
            this.wizardPageOperatorConfirmation.Location = new System.Drawing.Point(7, 72);
            this.wizardPageOperatorConfirmation.Name = "wizardPageOperatorConfirmation";
            this.wizardPageOperatorConfirmation.PageHeaderImage = global::SyraLin.Properties.Resources.operators_36;
            this.wizardPageOperatorConfirmation.PageTitle = "Finish operator creation";
            this.wizardPageOperatorConfirmation.Size = new System.Drawing.Size(365, 133);
            this.wizardPageOperatorConfirmation.TabIndex = 12;
            // 
            // lblOperatorConfirmation
            // 
            this.lblOperatorConfirmation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOperatorConfirmation.Location = new System.Drawing.Point(0, -3);
            this.lblOperatorConfirmation.Name = "lblOperatorConfirmation";
            this.lblOperatorConfirmation.Size = new System.Drawing.Size(357, 166);
            this.lblOperatorConfirmation.TabIndex = 0;
            this.lblOperatorConfirmation.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 2000;
            // 
            // frmAddNewOperatorWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(379, 350);
            this.ControlBox = false;
            this.Controls.Add(this.wizard1);
            this.Controls.Add(this.statusStripInfo);
            this.Controls.Add(this.ribbonControl1);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmAddNewOperatorWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2007Black;
            this.Load += new System.EventHandler(this.frmAddNewOperatorWizard_Load);
            this.Shown += new System.EventHandler(this.frmAddNewOperatorWizard_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.statusStripInfo)).EndInit();
            this.wizard1.ResumeLayout(false);
            this.wizardPageEnableFeature.ResumeLayout(false);
            this.wizardPageEnableFeature.PerformLayout();
            this.wizardPageOperatorDetails.ResumeLayout(false);
            this.wizardPageOperatorDetails.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.wizardPageOperatorWebsites.ResumeLayout(false);
            this.wizardPageOperatorDepartments.ResumeLayout(false);
            this.wizardPageOperatorConfirmation.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox chkEdit_DisableIM;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label lblSelOperatorID;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.TextBox txtAddOperatorName;
        private System.Windows.Forms.CheckBox chkAddOperatorAllowsDataStreaming;
        private System.Windows.Forms.TextBox txtAddOperatorEmail;
        private System.Windows.Forms.CheckBox chkAddOperatorIsAdmin;
        private System.Windows.Forms.TextBox txtAddOperatorPassword;
        private Crownwood.DotNetMagic.Controls.TreeControl treeAddOperatorDomain;
        private Crownwood.DotNetMagic.Controls.TreeControl treeAddOperatorDomainDepartments;
        private System.Windows.Forms.ImageList imgList;
        private DevComponents.DotNetBar.Bar statusStripInfo;
        private DevComponents.DotNetBar.LabelItem txtEmpty;
        private DevComponents.DotNetBar.RibbonControl ribbonControl1;
        private DevComponents.DotNetBar.Office2007StartButton office2007StartButton1;
        private DevComponents.DotNetBar.Wizard wizard1;
        private DevComponents.DotNetBar.WizardPage wizardPageEnableFeature;
        private DevComponents.DotNetBar.WizardPage wizardPageOperatorDetails;
        private System.Windows.Forms.RadioButton radioStartSubscription;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioStartTrial;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.WizardPage wizardPageOperatorWebsites;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.WizardPage wizardPageOperatorDepartments;
        private DevComponents.DotNetBar.WizardPage wizardPageOperatorConfirmation;
        private DevComponents.DotNetBar.LabelX lblOperatorConfirmation;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
