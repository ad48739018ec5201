namespace SyraLin.UserControls.FOD_Controls
{
    partial class ctrlOperatorManager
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

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlOperatorManager));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControlOperatorEditor = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelPurchaseDept = new System.Windows.Forms.Panel();
            this.lblSettingValue2 = new System.Windows.Forms.Label();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.btn7DayTrial2 = new System.Windows.Forms.Button();
            this.btnBuyNow2 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCostPerDay2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblCostPerMonth2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.lblDepartmentText = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.treeEditOperatorDomainDepartments = new Crownwood.DotNetMagic.Controls.TreeControl();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabPageWebsites = new DevComponents.DotNetBar.TabControlPanel();
            this.panelPurchaseMultiSite = new System.Windows.Forms.Panel();
            this.lblSettingValue = new System.Windows.Forms.Label();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btn7DayTrial = new System.Windows.Forms.Button();
            this.btnBuyNow = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCostPerDay = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCostPerMonth = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTitleFODName = new DevComponents.DotNetBar.LabelX();
            this.lblMultiSitesText = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.treeEditOperatorDomain = new Crownwood.DotNetMagic.Controls.TreeControl();
            this.tabItemWebsites = new DevComponents.DotNetBar.TabItem(this.components);
            this.panelTabOperatorEditor = new DevComponents.DotNetBar.TabControlPanel();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.label112 = new System.Windows.Forms.Label();
            this.chkEdit_DisableIM = new System.Windows.Forms.CheckBox();
            this.txtEditOperatorPassword = new System.Windows.Forms.TextBox();
            this.chkEditOperatorIsAdmin = new System.Windows.Forms.CheckBox();
            this.lblSelOperatorID = new System.Windows.Forms.Label();
            this.txtEditOperatorEmail = new System.Windows.Forms.TextBox();
            this.label113 = new System.Windows.Forms.Label();
            this.chkEditOperatorAllowsDataStreaming = new System.Windows.Forms.CheckBox();
            this.label115 = new System.Windows.Forms.Label();
            this.txtEditOperatorName = new System.Windows.Forms.TextBox();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.panelOperatorList = new System.Windows.Forms.Panel();
            this.treeOperators = new Crownwood.DotNetMagic.Controls.TreeControl();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.buttonX1 = new DevComponents.DotNetBar.ButtonItem();
            this.btnDeleteOperator = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaveOperatorChanges = new DevComponents.DotNetBar.ButtonItem();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlOperatorEditor)).BeginInit();
            this.tabControlOperatorEditor.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.panelPurchaseDept.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.tabPageWebsites.SuspendLayout();
            this.panelPurchaseMultiSite.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelTabOperatorEditor.SuspendLayout();
            this.panelOperatorList.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.tabControlOperatorEditor);
            this.panel1.Location = new System.Drawing.Point(260, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(460, 563);
            this.panel1.TabIndex = 1;
            // 
            // tabControlOperatorEditor
            // 
            this.tabControlOperatorEditor.BackColor = System.Drawing.Color.White;
            this.tabControlOperatorEditor.CanReorderTabs = true;
            this.tabControlOperatorEditor.Controls.Add(this.panelTabOperatorEditor);
            this.tabControlOperatorEditor.Controls.Add(this.tabPageWebsites);
            this.tabControlOperatorEditor.Controls.Add(this.tabControlPanel3);
            this.tabControlOperatorEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlOperatorEditor.Location = new System.Drawing.Point(0, 0);
            this.tabControlOperatorEditor.Name = "tabControlOperatorEditor";
            this.tabControlOperatorEditor.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControlOperatorEditor.SelectedTabIndex = 0;
            this.tabControlOperatorEditor.Size = new System.Drawing.Size(460, 563);
            this.tabControlOperatorEditor.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
            this.tabControlOperatorEditor.TabIndex = 183;
            this.tabControlOperatorEditor.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.MultiLineNoNavigationBox;
            this.tabControlOperatorEditor.Tabs.Add(this.tabItem1);
            this.tabControlOperatorEditor.Tabs.Add(this.tabItemWebsites);
            this.tabControlOperatorEditor.Tabs.Add(this.tabItem3);
            this.tabControlOperatorEditor.Text = "tabControl1";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.panelPurchaseDept);
            this.tabControlPanel3.Controls.Add(this.treeEditOperatorDomainDepartments);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(460, 541);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // panelPurchaseDept
            // 
            this.panelPurchaseDept.Controls.Add(this.lblSettingValue2);
            this.panelPurchaseDept.Controls.Add(this.panelEx2);
            this.panelPurchaseDept.Controls.Add(this.label4);
            this.panelPurchaseDept.Controls.Add(this.lblCostPerDay2);
            this.panelPurchaseDept.Controls.Add(this.label6);
            this.panelPurchaseDept.Controls.Add(this.lblCostPerMonth2);
            this.panelPurchaseDept.Controls.Add(this.label8);
            this.panelPurchaseDept.Controls.Add(this.labelX4);
            this.panelPurchaseDept.Controls.Add(this.lblDepartmentText);
            this.panelPurchaseDept.Controls.Add(this.labelX6);
            this.panelPurchaseDept.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPurchaseDept.Location = new System.Drawing.Point(1, 1);
            this.panelPurchaseDept.Name = "panelPurchaseDept";
            this.panelPurchaseDept.Size = new System.Drawing.Size(458, 539);
            this.panelPurchaseDept.TabIndex = 86;
            // 
            // lblSettingValue2
            // 
            this.lblSettingValue2.AutoSize = true;
            this.lblSettingValue2.Location = new System.Drawing.Point(136, 282);
            this.lblSettingValue2.Name = "lblSettingValue2";
            this.lblSettingValue2.Size = new System.Drawing.Size(0, 13);
            this.lblSettingValue2.TabIndex = 51;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.Controls.Add(this.btn7DayTrial2);
            this.panelEx2.Controls.Add(this.btnBuyNow2);
            this.panelEx2.Location = new System.Drawing.Point(193, 242);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(204, 84);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(210)))), ((int)(((byte)(212)))));
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(161)))), ((int)(((byte)(164)))));
            this.panelEx2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 49;
            // 
            // btn7DayTrial2
            // 
            this.btn7DayTrial2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn7DayTrial2.Location = new System.Drawing.Point(10, 16);
            this.btn7DayTrial2.Name = "btn7DayTrial2";
            this.btn7DayTrial2.Size = new System.Drawing.Size(187, 23);
            this.btn7DayTrial2.TabIndex = 29;
            this.btn7DayTrial2.Text = "30 day FREE Trial";
            this.btn7DayTrial2.UseVisualStyleBackColor = true;
            this.btn7DayTrial2.Click += new System.EventHandler(this.btn7DayTrial_Click);
            // 
            // btnBuyNow2
            // 
            this.btnBuyNow2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuyNow2.Location = new System.Drawing.Point(10, 45);
            this.btnBuyNow2.Name = "btnBuyNow2";
            this.btnBuyNow2.Size = new System.Drawing.Size(187, 23);
            this.btnBuyNow2.TabIndex = 30;
            this.btnBuyNow2.Text = "Buy Subscription";
            this.btnBuyNow2.UseVisualStyleBackColor = true;
            this.btnBuyNow2.Click += new System.EventHandler(this.btnBuyNow_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(29, 282);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 13);
            this.label4.TabIndex = 50;
            this.label4.Text = "Setting/Seats:";
            // 
            // lblCostPerDay2
            // 
            this.lblCostPerDay2.AutoSize = true;
            this.lblCostPerDay2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCostPerDay2.Location = new System.Drawing.Point(133, 263);
            this.lblCostPerDay2.Name = "lblCostPerDay2";
            this.lblCostPerDay2.Size = new System.Drawing.Size(35, 13);
            this.lblCostPerDay2.TabIndex = 48;
            this.lblCostPerDay2.Text = "$0.00";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(29, 263);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 13);
            this.label6.TabIndex = 47;
            this.label6.Text = "Cost Per Day:";
            // 
            // lblCostPerMonth2
            // 
            this.lblCostPerMonth2.AutoSize = true;
            this.lblCostPerMonth2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCostPerMonth2.Location = new System.Drawing.Point(133, 242);
            this.lblCostPerMonth2.Name = "lblCostPerMonth2";
            this.lblCostPerMonth2.Size = new System.Drawing.Size(35, 13);
            this.lblCostPerMonth2.TabIndex = 46;
            this.lblCostPerMonth2.Text = "$0.00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(29, 242);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 13);
            this.label8.TabIndex = 45;
            this.label8.Text = "Cost Per Month:";
            // 
            // labelX4
            // 
            this.labelX4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX4.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX4.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX4.ForeColor = System.Drawing.Color.Black;
            this.labelX4.Location = new System.Drawing.Point(25, 206);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(402, 23);
            this.labelX4.TabIndex = 44;
            this.labelX4.Text = " Options:";
            // 
            // lblDepartmentText
            // 
            this.lblDepartmentText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDepartmentText.Location = new System.Drawing.Point(32, 49);
            this.lblDepartmentText.Name = "lblDepartmentText";
            this.lblDepartmentText.Size = new System.Drawing.Size(371, 110);
            this.lblDepartmentText.TabIndex = 1;
            this.lblDepartmentText.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblDepartmentText.WordWrap = true;
            // 
            // labelX6
            // 
            this.labelX6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX6.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX6.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX6.Location = new System.Drawing.Point(25, 20);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(402, 23);
            this.labelX6.TabIndex = 0;
            this.labelX6.Text = "Department Manager";
            // 
            // treeEditOperatorDomainDepartments
            // 
            this.treeEditOperatorDomainDepartments.BorderStyle = Crownwood.DotNetMagic.Controls.TreeBorderStyle.Theme;
            this.treeEditOperatorDomainDepartments.BoxDrawStyle = Crownwood.DotNetMagic.Controls.DrawStyle.Themed;
            this.treeEditOperatorDomainDepartments.CheckDrawStyle = Crownwood.DotNetMagic.Controls.DrawStyle.Themed;
            this.treeEditOperatorDomainDepartments.ClickExpand = Crownwood.DotNetMagic.Controls.ClickExpandAction.Expand;
            this.treeEditOperatorDomainDepartments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeEditOperatorDomainDepartments.FocusNode = null;
            this.treeEditOperatorDomainDepartments.ForeColor = System.Drawing.Color.Black;
            this.treeEditOperatorDomainDepartments.GroupBackColor = System.Drawing.Color.DarkGray;
            this.treeEditOperatorDomainDepartments.GroupClickExpand = Crownwood.DotNetMagic.Controls.ClickExpandAction.None;
            this.treeEditOperatorDomainDepartments.GroupDoubleClickExpand = Crownwood.DotNetMagic.Controls.ClickExpandAction.None;
            this.treeEditOperatorDomainDepartments.GroupHotBackColor = System.Drawing.Color.DarkGray;
            this.treeEditOperatorDomainDepartments.GroupHotForeColor = System.Drawing.Color.Black;
            this.treeEditOperatorDomainDepartments.GroupImageBoxColumnColor = System.Drawing.Color.DarkGray;
            this.treeEditOperatorDomainDepartments.GroupSelectedBackColor = System.Drawing.Color.DarkGray;
            this.treeEditOperatorDomainDepartments.GroupSelectedForeColor = System.Drawing.Color.Black;
            this.treeEditOperatorDomainDepartments.GroupSelectedNoFocusBackColor = System.Drawing.Color.DarkGray;
            this.treeEditOperatorDomainDepartments.HotBackColor = System.Drawing.Color.Empty;
            this.treeEditOperatorDomainDepartments.HotForeColor = System.Drawing.Color.Black;
            this.treeEditOperatorDomainDepartments.InstantUpdate = true;
            this.treeEditOperatorDomainDepartments.LabelEdit = false;
            this.treeEditOperatorDomainDepartments.LineDashStyle = Crownwood.DotNetMagic.Controls.LineDashStyle.Solid;
            this.treeEditOperatorDomainDepartments.LineVisibility = Crownwood.DotNetMagic.Controls.LineBoxVisibility.Everywhere;
            this.treeEditOperatorDomainDepartments.Location = new System.Drawing.Point(1, 1);
            this.treeEditOperatorDomainDepartments.Name = "treeEditOperatorDomainDepartments";
            this.treeEditOperatorDomainDepartments.SelectedNode = null;
            this.treeEditOperatorDomainDepartments.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
            this.treeEditOperatorDomainDepartments.Size = new System.Drawing.Size(458, 539);
            this.treeEditOperatorDomainDepartments.TabIndex = 85;
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "Departments";
            // 
            // tabPageWebsites
            // 
            this.tabPageWebsites.Controls.Add(this.panelPurchaseMultiSite);
            this.tabPageWebsites.Controls.Add(this.treeEditOperatorDomain);
            this.tabPageWebsites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPageWebsites.Location = new System.Drawing.Point(0, 22);
            this.tabPageWebsites.Name = "tabPageWebsites";
            this.tabPageWebsites.Padding = new System.Windows.Forms.Padding(1);
            this.tabPageWebsites.Size = new System.Drawing.Size(460, 541);
            this.tabPageWebsites.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabPageWebsites.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabPageWebsites.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabPageWebsites.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabPageWebsites.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabPageWebsites.Style.GradientAngle = 90;
            this.tabPageWebsites.TabIndex = 2;
            this.tabPageWebsites.TabItem = this.tabItemWebsites;
            // 
            // panelPurchaseMultiSite
            // 
            this.panelPurchaseMultiSite.Controls.Add(this.lblSettingValue);
            this.panelPurchaseMultiSite.Controls.Add(this.panelEx1);
            this.panelPurchaseMultiSite.Controls.Add(this.label2);
            this.panelPurchaseMultiSite.Controls.Add(this.lblCostPerDay);
            this.panelPurchaseMultiSite.Controls.Add(this.label3);
            this.panelPurchaseMultiSite.Controls.Add(this.lblCostPerMonth);
            this.panelPurchaseMultiSite.Controls.Add(this.label1);
            this.panelPurchaseMultiSite.Controls.Add(this.lblTitleFODName);
            this.panelPurchaseMultiSite.Controls.Add(this.lblMultiSitesText);
            this.panelPurchaseMultiSite.Controls.Add(this.labelX2);
            this.panelPurchaseMultiSite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPurchaseMultiSite.Location = new System.Drawing.Point(1, 1);
            this.panelPurchaseMultiSite.Name = "panelPurchaseMultiSite";
            this.panelPurchaseMultiSite.Size = new System.Drawing.Size(458, 539);
            this.panelPurchaseMultiSite.TabIndex = 85;
            // 
            // lblSettingValue
            // 
            this.lblSettingValue.AutoSize = true;
            this.lblSettingValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettingValue.Location = new System.Drawing.Point(133, 286);
            this.lblSettingValue.Name = "lblSettingValue";
            this.lblSettingValue.Size = new System.Drawing.Size(0, 13);
            this.lblSettingValue.TabIndex = 51;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.Controls.Add(this.btn7DayTrial);
            this.panelEx1.Controls.Add(this.btnBuyNow);
            this.panelEx1.Location = new System.Drawing.Point(193, 242);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(204, 84);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(210)))), ((int)(((byte)(212)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(161)))), ((int)(((byte)(164)))));
            this.panelEx1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 49;
            // 
            // btn7DayTrial
            // 
            this.btn7DayTrial.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn7DayTrial.Location = new System.Drawing.Point(10, 16);
            this.btn7DayTrial.Name = "btn7DayTrial";
            this.btn7DayTrial.Size = new System.Drawing.Size(187, 23);
            this.btn7DayTrial.TabIndex = 29;
            this.btn7DayTrial.Text = "30 day FREE Trial";
            this.btn7DayTrial.UseVisualStyleBackColor = true;
            this.btn7DayTrial.Click += new System.EventHandler(this.btn7DayTrial_Click);
            // 
            // btnBuyNow
            // 
            this.btnBuyNow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuyNow.Location = new System.Drawing.Point(10, 45);
            this.btnBuyNow.Name = "btnBuyNow";
            this.btnBuyNow.Size = new System.Drawing.Size(187, 23);
            this.btnBuyNow.TabIndex = 30;
            this.btnBuyNow.Text = "Buy Subscription";
            this.btnBuyNow.UseVisualStyleBackColor = true;
            this.btnBuyNow.Click += new System.EventHandler(this.btnBuyNow_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(29, 282);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 50;
            this.label2.Text = "Setting/Seats:";
            // 
            // lblCostPerDay
            // 
            this.lblCostPerDay.AutoSize = true;
            this.lblCostPerDay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCostPerDay.Location = new System.Drawing.Point(133, 263);
            this.lblCostPerDay.Name = "lblCostPerDay";
            this.lblCostPerDay.Size = new System.Drawing.Size(35, 13);
            this.lblCostPerDay.TabIndex = 48;
            this.lblCostPerDay.Text = "$0.00";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(29, 263);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 47;
            this.label3.Text = "Cost Per Day:";
            // 
            // lblCostPerMonth
            // 
            this.lblCostPerMonth.AutoSize = true;
            this.lblCostPerMonth.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCostPerMonth.Location = new System.Drawing.Point(133, 242);
            this.lblCostPerMonth.Name = "lblCostPerMonth";
            this.lblCostPerMonth.Size = new System.Drawing.Size(35, 13);
            this.lblCostPerMonth.TabIndex = 46;
            this.lblCostPerMonth.Text = "$0.00";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(29, 242);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 45;
            this.label1.Text = "Cost Per Month:";
            // 
            // lblTitleFODName
            // 
            this.lblTitleFODName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitleFODName.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblTitleFODName.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblTitleFODName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleFODName.ForeColor = System.Drawing.Color.Black;
            this.lblTitleFODName.Location = new System.Drawing.Point(25, 206);
            this.lblTitleFODName.Name = "lblTitleFODName";
            this.lblTitleFODName.Size = new System.Drawing.Size(402, 23);
            this.lblTitleFODName.TabIndex = 44;
            this.lblTitleFODName.Text = " Options:";
            // 
            // lblMultiSitesText
            // 
            this.lblMultiSitesText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMultiSitesText.Location = new System.Drawing.Point(32, 49);
            this.lblMultiSitesText.Name = "lblMultiSitesText";
            this.lblMultiSitesText.Size = new System.Drawing.Size(371, 118);
            this.lblMultiSitesText.TabIndex = 1;
            this.lblMultiSitesText.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblMultiSitesText.WordWrap = true;
            // 
            // labelX2
            // 
            this.labelX2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX2.Location = new System.Drawing.Point(25, 20);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(402, 23);
            this.labelX2.TabIndex = 0;
            this.labelX2.Text = "Multiple Website Support";
            // 
            // treeEditOperatorDomain
            // 
            this.treeEditOperatorDomain.BorderStyle = Crownwood.DotNetMagic.Controls.TreeBorderStyle.Theme;
            this.treeEditOperatorDomain.BoxDrawStyle = Crownwood.DotNetMagic.Controls.DrawStyle.Themed;
            this.treeEditOperatorDomain.CheckDrawStyle = Crownwood.DotNetMagic.Controls.DrawStyle.Themed;
            this.treeEditOperatorDomain.ClickExpand = Crownwood.DotNetMagic.Controls.ClickExpandAction.Expand;
            this.treeEditOperatorDomain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeEditOperatorDomain.FocusNode = null;
            this.treeEditOperatorDomain.ForeColor = System.Drawing.Color.Black;
            this.treeEditOperatorDomain.GroupBackColor = System.Drawing.Color.DarkGray;
            this.treeEditOperatorDomain.GroupClickExpand = Crownwood.DotNetMagic.Controls.ClickExpandAction.None;
            this.treeEditOperatorDomain.GroupDoubleClickExpand = Crownwood.DotNetMagic.Controls.ClickExpandAction.None;
            this.treeEditOperatorDomain.GroupHotBackColor = System.Drawing.Color.DarkGray;
            this.treeEditOperatorDomain.GroupHotForeColor = System.Drawing.Color.Black;
            this.treeEditOperatorDomain.GroupImageBoxColumnColor = System.Drawing.Color.DarkGray;
            this.treeEditOperatorDomain.GroupSelectedBackColor = System.Drawing.Color.DarkGray;
            this.treeEditOperatorDomain.GroupSelectedForeColor = System.Drawing.Color.Black;
            this.treeEditOperatorDomain.GroupSelectedNoFocusBackColor = System.Drawing.Color.DarkGray;
            this.treeEditOperatorDomain.HotBackColor = System.Drawing.Color.Empty;
            this.treeEditOperatorDomain.HotForeColor = System.Drawing.Color.Black;
            this.treeEditOperatorDomain.InstantUpdate = true;
            this.treeEditOperatorDomain.LabelEdit = false;
            this.treeEditOperatorDomain.LineDashStyle = Crownwood.DotNetMagic.Controls.LineDashStyle.Solid;
            this.treeEditOperatorDomain.LineVisibility = Crownwood.DotNetMagic.Controls.LineBoxVisibility.Everywhere;
            this.treeEditOperatorDomain.Location = new System.Drawing.Point(1, 1);
            this.treeEditOperatorDomain.Name = "treeEditOperatorDomain";
            this.treeEditOperatorDomain.SelectedNode = null;
            this.treeEditOperatorDomain.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
            this.treeEditOperatorDomain.Size = new System.Drawing.Size(458, 539);
            this.treeEditOperatorDomain.TabIndex = 84;
            // 
            // tabItemWebsites
            // 
            this.tabItemWebsites.AttachedControl = this.tabPageWebsites;
            this.tabItemWebsites.Name = "tabItemWebsites";
            this.tabItemWebsites.Text = "Websites";
            // 
            // panelTabOperatorEditor
            // 
            this.panelTabOperatorEditor.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelTabOperatorEditor.Controls.Add(this.labelX5);
            this.panelTabOperatorEditor.Controls.Add(this.labelX3);
            this.panelTabOperatorEditor.Controls.Add(this.label112);
            this.panelTabOperatorEditor.Controls.Add(this.chkEdit_DisableIM);
            this.panelTabOperatorEditor.Controls.Add(this.txtEditOperatorPassword);
            this.panelTabOperatorEditor.Controls.Add(this.chkEditOperatorIsAdmin);
            this.panelTabOperatorEditor.Controls.Add(this.lblSelOperatorID);
            this.panelTabOperatorEditor.Controls.Add(this.txtEditOperatorEmail);
            this.panelTabOperatorEditor.Controls.Add(this.label113);
            this.panelTabOperatorEditor.Controls.Add(this.chkEditOperatorAllowsDataStreaming);
            this.panelTabOperatorEditor.Controls.Add(this.label115);
            this.panelTabOperatorEditor.Controls.Add(this.txtEditOperatorName);
            this.panelTabOperatorEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTabOperatorEditor.Location = new System.Drawing.Point(0, 22);
            this.panelTabOperatorEditor.Name = "panelTabOperatorEditor";
            this.panelTabOperatorEditor.Padding = new System.Windows.Forms.Padding(1);
            this.panelTabOperatorEditor.Size = new System.Drawing.Size(460, 541);
            this.panelTabOperatorEditor.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.panelTabOperatorEditor.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.panelTabOperatorEditor.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelTabOperatorEditor.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.panelTabOperatorEditor.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.panelTabOperatorEditor.Style.GradientAngle = 90;
            this.panelTabOperatorEditor.TabIndex = 1;
            this.panelTabOperatorEditor.TabItem = this.tabItem1;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(32, 49);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(385, 47);
            this.labelX5.TabIndex = 91;
            this.labelX5.Text = "Click the operator name to change website(s), department(s) and permissions click the save button to commit changes.";
            this.labelX5.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX5.WordWrap = true;
            // 
            // labelX3
            // 
            this.labelX3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX3.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX3.Location = new System.Drawing.Point(25, 20);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(402, 23);
            this.labelX3.TabIndex = 90;
            this.labelX3.Text = "Operator General Information";
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.BackColor = System.Drawing.Color.Transparent;
            this.label112.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label112.ForeColor = System.Drawing.Color.Black;
            this.label112.Location = new System.Drawing.Point(29, 112);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(121, 14);
            this.label112.TabIndex = 56;
            this.label112.Text = "Operator Display Name:";
            // 
            // chkEdit_DisableIM
            // 
            this.chkEdit_DisableIM.AutoSize = true;
            this.chkEdit_DisableIM.BackColor = System.Drawing.Color.Transparent;
            this.chkEdit_DisableIM.ForeColor = System.Drawing.Color.Black;
            this.chkEdit_DisableIM.Location = new System.Drawing.Point(32, 261);
            this.chkEdit_DisableIM.Name = "chkEdit_DisableIM";
            this.chkEdit_DisableIM.Size = new System.Drawing.Size(140, 17);
            this.chkEdit_DisableIM.TabIndex = 89;
            this.chkEdit_DisableIM.Text = "Enable IM's for Operator";
            this.chkEdit_DisableIM.UseVisualStyleBackColor = false;
            // 
            // txtEditOperatorPassword
            // 
            this.txtEditOperatorPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEditOperatorPassword.ForeColor = System.Drawing.Color.Black;
            this.txtEditOperatorPassword.Location = new System.Drawing.Point(32, 215);
            this.txtEditOperatorPassword.MaxLength = 16;
            this.txtEditOperatorPassword.Name = "txtEditOperatorPassword";
            this.txtEditOperatorPassword.PasswordChar = '*';
            this.txtEditOperatorPassword.Size = new System.Drawing.Size(183, 20);
            this.txtEditOperatorPassword.TabIndex = 62;
            // 
            // chkEditOperatorIsAdmin
            // 
            this.chkEditOperatorIsAdmin.AutoSize = true;
            this.chkEditOperatorIsAdmin.BackColor = System.Drawing.Color.Transparent;
            this.chkEditOperatorIsAdmin.ForeColor = System.Drawing.Color.Black;
            this.chkEditOperatorIsAdmin.Location = new System.Drawing.Point(32, 241);
            this.chkEditOperatorIsAdmin.Name = "chkEditOperatorIsAdmin";
            this.chkEditOperatorIsAdmin.Size = new System.Drawing.Size(107, 17);
            this.chkEditOperatorIsAdmin.TabIndex = 66;
            this.chkEditOperatorIsAdmin.Text = "Site Administrator";
            this.chkEditOperatorIsAdmin.UseVisualStyleBackColor = false;
            // 
            // lblSelOperatorID
            // 
            this.lblSelOperatorID.AutoSize = true;
            this.lblSelOperatorID.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelOperatorID.ForeColor = System.Drawing.Color.Black;
            this.lblSelOperatorID.Location = new System.Drawing.Point(152, 112);
            this.lblSelOperatorID.Name = "lblSelOperatorID";
            this.lblSelOperatorID.Size = new System.Drawing.Size(0, 14);
            this.lblSelOperatorID.TabIndex = 88;
            this.lblSelOperatorID.Visible = false;
            // 
            // txtEditOperatorEmail
            // 
            this.txtEditOperatorEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEditOperatorEmail.ForeColor = System.Drawing.Color.Black;
            this.txtEditOperatorEmail.Location = new System.Drawing.Point(33, 171);
            this.txtEditOperatorEmail.Name = "txtEditOperatorEmail";
            this.txtEditOperatorEmail.ReadOnly = true;
            this.txtEditOperatorEmail.Size = new System.Drawing.Size(183, 20);
            this.txtEditOperatorEmail.TabIndex = 61;
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.BackColor = System.Drawing.Color.Transparent;
            this.label113.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label113.ForeColor = System.Drawing.Color.Black;
            this.label113.Location = new System.Drawing.Point(30, 154);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(109, 14);
            this.label113.TabIndex = 57;
            this.label113.Text = "Operator Login Email:";
            // 
            // chkEditOperatorAllowsDataStreaming
            // 
            this.chkEditOperatorAllowsDataStreaming.AutoSize = true;
            this.chkEditOperatorAllowsDataStreaming.BackColor = System.Drawing.Color.Transparent;
            this.chkEditOperatorAllowsDataStreaming.ForeColor = System.Drawing.Color.Black;
            this.chkEditOperatorAllowsDataStreaming.Location = new System.Drawing.Point(32, 282);
            this.chkEditOperatorAllowsDataStreaming.Name = "chkEditOperatorAllowsDataStreaming";
            this.chkEditOperatorAllowsDataStreaming.Size = new System.Drawing.Size(175, 17);
            this.chkEditOperatorAllowsDataStreaming.TabIndex = 67;
            this.chkEditOperatorAllowsDataStreaming.Text = "Allow Statistical Data Streaming";
            this.chkEditOperatorAllowsDataStreaming.UseVisualStyleBackColor = false;
            this.chkEditOperatorAllowsDataStreaming.Visible = false;
            this.chkEditOperatorAllowsDataStreaming.Click += new System.EventHandler(this.chkEditOperatorAllowsDataStreaming_Click);
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.BackColor = System.Drawing.Color.Transparent;
            this.label115.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label115.ForeColor = System.Drawing.Color.Black;
            this.label115.Location = new System.Drawing.Point(29, 198);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(135, 14);
            this.label115.TabIndex = 58;
            this.label115.Text = "Operator Login Password:";
            // 
            // txtEditOperatorName
            // 
            this.txtEditOperatorName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEditOperatorName.ForeColor = System.Drawing.Color.Black;
            this.txtEditOperatorName.Location = new System.Drawing.Point(32, 128);
            this.txtEditOperatorName.Name = "txtEditOperatorName";
            this.txtEditOperatorName.Size = new System.Drawing.Size(183, 20);
            this.txtEditOperatorName.TabIndex = 60;
            this.txtEditOperatorName.TextChanged += new System.EventHandler(this.txtEditOperatorName_TextChanged);
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.panelTabOperatorEditor;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "General";
            // 
            // panelOperatorList
            // 
            this.panelOperatorList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.panelOperatorList.BackColor = System.Drawing.Color.Transparent;
            this.panelOperatorList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOperatorList.Controls.Add(this.treeOperators);
            this.panelOperatorList.Controls.Add(this.ribbonBar1);
            this.panelOperatorList.Location = new System.Drawing.Point(0, 0);
            this.panelOperatorList.Name = "panelOperatorList";
            this.panelOperatorList.Size = new System.Drawing.Size(258, 563);
            this.panelOperatorList.TabIndex = 96;
            // 
            // treeOperators
            // 
            this.treeOperators.AutoEdit = false;
            this.treeOperators.BackColor = System.Drawing.Color.White;
            this.treeOperators.BorderColor = System.Drawing.Color.White;
            this.treeOperators.BoxBorderColor = System.Drawing.Color.White;
            this.treeOperators.CheckBorderColor = System.Drawing.Color.White;
            this.treeOperators.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeOperators.FocusNode = null;
            this.treeOperators.ForeColor = System.Drawing.Color.Black;
            this.treeOperators.HorizontalScrollbar = Crownwood.DotNetMagic.Controls.ScrollVisibility.Never;
            this.treeOperators.HotBackColor = System.Drawing.Color.Empty;
            this.treeOperators.HotForeColor = System.Drawing.Color.Empty;
            this.treeOperators.ImageIndex = 5;
            this.treeOperators.ImageList = this.imgList;
            this.treeOperators.Location = new System.Drawing.Point(0, 26);
            this.treeOperators.Name = "treeOperators";
            this.treeOperators.SelectedImageIndex = 5;
            this.treeOperators.SelectedNode = null;
            this.treeOperators.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
            this.treeOperators.Size = new System.Drawing.Size(256, 535);
            this.treeOperators.TabIndex = 98;
            this.treeOperators.DoubleClick += new System.EventHandler(this.treeOperators_DoubleClick);
            this.treeOperators.Click += new System.EventHandler(this.treeOperators_Click);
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
            this.imgList.Images.SetKeyName(5, "icon_operators.png");
            this.imgList.Images.SetKeyName(6, "icon_save.png");
            this.imgList.Images.SetKeyName(7, "icon_world.png");
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            this.ribbonBar1.BackgroundHoverEnabled = false;
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonBar1.ImagesMedium = this.imageList1;
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonX1,
            this.btnDeleteOperator,
            this.btnSaveOperatorChanges});
            this.ribbonBar1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.ribbonBar1.Location = new System.Drawing.Point(0, 0);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(256, 26);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar1.TabIndex = 118;
            this.ribbonBar1.TitleVisible = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "operators_18.png");
            this.imageList1.Images.SetKeyName(1, "icon_delete.png");
            this.imageList1.Images.SetKeyName(2, "icon_save.png");
            // 
            // buttonX1
            // 
            this.buttonX1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonX1.Image = global::SyraLin.Properties.Resources.operators_18;
            this.buttonX1.ImagePaddingHorizontal = 8;
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.SubItemsExpandWidth = 14;
            this.buttonX1.Text = "New Operator";
            this.buttonX1.Click += new System.EventHandler(this.btnAddNewOperator_Click);
            // 
            // btnDeleteOperator
            // 
            this.btnDeleteOperator.Image = global::SyraLin.Properties.Resources.icon_delete;
            this.btnDeleteOperator.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.btnDeleteOperator.ImagePaddingHorizontal = 8;
            this.btnDeleteOperator.ImageSmall = global::SyraLin.Properties.Resources.icon_delete;
            this.btnDeleteOperator.Name = "btnDeleteOperator";
            this.btnDeleteOperator.SubItemsExpandWidth = 14;
            this.btnDeleteOperator.Text = "buttonItem2";
            this.btnDeleteOperator.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnDeleteOperator_MouseMove);
            this.btnDeleteOperator.MouseLeave += new System.EventHandler(this.btnDeleteOperator_MouseLeave);
            this.btnDeleteOperator.Click += new System.EventHandler(this.btnDeleteOperator_Click);
            // 
            // btnSaveOperatorChanges
            // 
            this.btnSaveOperatorChanges.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSaveOperatorChanges.Image = global::SyraLin.Properties.Resources.icon_save;
            this.btnSaveOperatorChanges.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.btnSaveOperatorChanges.ImagePaddingHorizontal = 8;
            this.btnSaveOperatorChanges.ImageSmall = global::SyraLin.Properties.Resources.icon_save;
            this.btnSaveOperatorChanges.Name = "btnSaveOperatorChanges";
            this.btnSaveOperatorChanges.SubItemsExpandWidth = 14;
            this.btnSaveOperatorChanges.Text = "Save";
            this.btnSaveOperatorChanges.Click += new System.EventHandler(this.btnSaveOperatorChanges_Click);
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.panelOperatorList);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Location = new System.Drawing.Point(3, 72);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(723, 563);
            this.panel2.TabIndex = 90;
            // 
            // labelX1
            // 
            this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX1.Location = new System.Drawing.Point(14, 26);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(485, 23);
            this.labelX1.TabIndex = 170;
            this.labelX1.Text = "Operator Seats";
            // 
            // ctrlOperatorManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.panel2);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "ctrlOperatorManager";
            this.Size = new System.Drawing.Size(726, 635);
            this.Load += new System.EventHandler(this.ctrlOperatorManager_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlOperatorEditor)).EndInit();
            this.tabControlOperatorEditor.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.panelPurchaseDept.ResumeLayout(false);
            this.panelPurchaseDept.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.tabPageWebsites.ResumeLayout(false);
            this.panelPurchaseMultiSite.ResumeLayout(false);
            this.panelPurchaseMultiSite.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelTabOperatorEditor.ResumeLayout(false);
            this.panelTabOperatorEditor.PerformLayout();
            this.panelOperatorList.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelOperatorList;
        private Crownwood.DotNetMagic.Controls.TreeControl treeOperators;
        private System.Windows.Forms.CheckBox chkEdit_DisableIM;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label lblSelOperatorID;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.TextBox txtEditOperatorName;
        private System.Windows.Forms.CheckBox chkEditOperatorAllowsDataStreaming;
        private System.Windows.Forms.TextBox txtEditOperatorEmail;
        private System.Windows.Forms.CheckBox chkEditOperatorIsAdmin;
        private System.Windows.Forms.TextBox txtEditOperatorPassword;
        private Crownwood.DotNetMagic.Controls.TreeControl treeEditOperatorDomain;
        private Crownwood.DotNetMagic.Controls.TreeControl treeEditOperatorDomainDepartments;
        private System.Windows.Forms.ImageList imgList;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.RibbonBar ribbonBar1;
        private DevComponents.DotNetBar.ButtonItem buttonX1;
        private DevComponents.DotNetBar.ButtonItem btnDeleteOperator;
        private DevComponents.DotNetBar.ButtonItem btnSaveOperatorChanges;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.TabControl tabControlOperatorEditor;
        private DevComponents.DotNetBar.TabControlPanel panelTabOperatorEditor;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabPageWebsites;
        private DevComponents.DotNetBar.TabItem tabItemWebsites;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private System.Windows.Forms.Panel panelPurchaseMultiSite;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX lblMultiSitesText;
        private System.Windows.Forms.Panel panelPurchaseDept;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private System.Windows.Forms.Button btn7DayTrial2;
        private System.Windows.Forms.Button btnBuyNow2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblCostPerDay2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblCostPerMonth2;
        private System.Windows.Forms.Label label8;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX lblDepartmentText;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.Button btn7DayTrial;
        private System.Windows.Forms.Button btnBuyNow;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblCostPerDay;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCostPerMonth;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.LabelX lblTitleFODName;
        private System.Windows.Forms.Label lblSettingValue;
        private System.Windows.Forms.Label lblSettingValue2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX5;
    }
}
