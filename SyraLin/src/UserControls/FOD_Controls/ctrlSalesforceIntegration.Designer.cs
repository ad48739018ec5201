namespace SyraLin.UserControls.FOD_Controls
{
    partial class ctrlSalesforceIntegration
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.textBoxSfUsername = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxSfPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxSfSecurityToken = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonSave = new DevComponents.DotNetBar.ButtonX();
            this.dataGridViewOperators = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ColumnIsSalesAgent = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnOperatorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.lblTotalAgents = new DevComponents.DotNetBar.LabelX();
            this.buttonChange = new DevComponents.DotNetBar.ButtonX();
            this.buttonTestConn = new DevComponents.DotNetBar.ButtonX();
            this.labelConnStatus = new DevComponents.DotNetBar.LabelX();
            this.labelOrgName = new DevComponents.DotNetBar.LabelX();
            this.panelSalesForceAgents = new System.Windows.Forms.Panel();
            this.panelCaseSearch = new System.Windows.Forms.Panel();
            this.label22 = new DevComponents.DotNetBar.LabelX();
            this.txtCaseNumber = new System.Windows.Forms.TextBox();
            this.label8 = new DevComponents.DotNetBar.LabelX();
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.txtCaseSubject = new System.Windows.Forms.TextBox();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.label7 = new DevComponents.DotNetBar.LabelX();
            this.cmbCaseReason = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label6 = new DevComponents.DotNetBar.LabelX();
            this.cmbCaseType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblCaseInformation = new DevComponents.DotNetBar.LabelX();
            this.label5 = new DevComponents.DotNetBar.LabelX();
            this.cmbCaseOrigin = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label4 = new DevComponents.DotNetBar.LabelX();
            this.cmbCaseStatus = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label9 = new DevComponents.DotNetBar.LabelX();
            this.textBoxCaseName = new System.Windows.Forms.TextBox();
            this.textBoxCaseCompany = new System.Windows.Forms.TextBox();
            this.label11 = new DevComponents.DotNetBar.LabelX();
            this.label3 = new DevComponents.DotNetBar.LabelX();
            this.textBoxCasePhone = new System.Windows.Forms.TextBox();
            this.label13 = new DevComponents.DotNetBar.LabelX();
            this.label12 = new DevComponents.DotNetBar.LabelX();
            this.textBoxCaseEmail = new System.Windows.Forms.TextBox();
            this.cmbCasePriority = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.buttonXSaveCase = new DevComponents.DotNetBar.ButtonX();
            this.textBoxCaseOpNotes = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.btnSearchCases = new DevComponents.DotNetBar.ButtonX();
            this.txtSearchCases = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lstViewCaseResults = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panelLeadSearch = new System.Windows.Forms.Panel();
            this.textBoxOpNotes = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.buttonXSaveLead = new DevComponents.DotNetBar.ButtonX();
            this.textBoxPostalCode = new System.Windows.Forms.TextBox();
            this.textBoxCountry = new System.Windows.Forms.TextBox();
            this.textBoxStreet = new System.Windows.Forms.TextBox();
            this.labelCountry = new DevComponents.DotNetBar.LabelX();
            this.labelPostalCode = new DevComponents.DotNetBar.LabelX();
            this.labelCity = new DevComponents.DotNetBar.LabelX();
            this.labelStreet = new DevComponents.DotNetBar.LabelX();
            this.textBoxCity = new System.Windows.Forms.TextBox();
            this.labelState = new DevComponents.DotNetBar.LabelX();
            this.textBoxState = new System.Windows.Forms.TextBox();
            this.label21 = new DevComponents.DotNetBar.LabelX();
            this.cmbLeadRating = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label20 = new DevComponents.DotNetBar.LabelX();
            this.cmbLeadStatus = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label16 = new DevComponents.DotNetBar.LabelX();
            this.cmbLeadIndustry = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label14 = new DevComponents.DotNetBar.LabelX();
            this.cmbLeadSource = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.label19 = new DevComponents.DotNetBar.LabelX();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.label18 = new DevComponents.DotNetBar.LabelX();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.labelEmail = new DevComponents.DotNetBar.LabelX();
            this.textBoxWebsite = new System.Windows.Forms.TextBox();
            this.labelWebsite = new DevComponents.DotNetBar.LabelX();
            this.textBoxPhone = new System.Windows.Forms.TextBox();
            this.labelPhone = new DevComponents.DotNetBar.LabelX();
            this.textBoxLastName = new System.Windows.Forms.TextBox();
            this.cmbLeadSalutation = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.labelTitle = new DevComponents.DotNetBar.LabelX();
            this.labelCompany = new DevComponents.DotNetBar.LabelX();
            this.labelLastName = new DevComponents.DotNetBar.LabelX();
            this.textBoxCompany = new System.Windows.Forms.TextBox();
            this.textBoxFirstName = new System.Windows.Forms.TextBox();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelFirstName = new DevComponents.DotNetBar.LabelX();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.btnSearchLeads = new DevComponents.DotNetBar.ButtonX();
            this.txtSearchLeads = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lstViewLeadResults = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOperators)).BeginInit();
            this.groupPanel2.SuspendLayout();
            this.panelSalesForceAgents.SuspendLayout();
            this.panelCaseSearch.SuspendLayout();
            this.panelLeadSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.Location = new System.Drawing.Point(17, 26);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(482, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "Manage Salesforce Integration";
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.Location = new System.Drawing.Point(29, 55);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(191, 15);
            this.labelX2.TabIndex = 1;
            this.labelX2.Text = "Enter the credentials for force.com API";
            // 
            // textBoxSfUsername
            // 
            this.textBoxSfUsername.Border.Class = "TextBoxBorder";
            this.textBoxSfUsername.Location = new System.Drawing.Point(101, 87);
            this.textBoxSfUsername.Name = "textBoxSfUsername";
            this.textBoxSfUsername.Size = new System.Drawing.Size(171, 20);
            this.textBoxSfUsername.TabIndex = 2;
            // 
            // textBoxSfPassword
            // 
            this.textBoxSfPassword.Border.Class = "TextBoxBorder";
            this.textBoxSfPassword.Location = new System.Drawing.Point(101, 120);
            this.textBoxSfPassword.Name = "textBoxSfPassword";
            this.textBoxSfPassword.PasswordChar = '*';
            this.textBoxSfPassword.Size = new System.Drawing.Size(171, 20);
            this.textBoxSfPassword.TabIndex = 3;
            // 
            // textBoxSfSecurityToken
            // 
            this.textBoxSfSecurityToken.Border.Class = "TextBoxBorder";
            this.textBoxSfSecurityToken.Location = new System.Drawing.Point(101, 155);
            this.textBoxSfSecurityToken.Name = "textBoxSfSecurityToken";
            this.textBoxSfSecurityToken.Size = new System.Drawing.Size(171, 20);
            this.textBoxSfSecurityToken.TabIndex = 4;
            // 
            // buttonSave
            // 
            this.buttonSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSave.Location = new System.Drawing.Point(404, 154);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(105, 23);
            this.buttonSave.TabIndex = 8;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // dataGridViewOperators
            // 
            this.dataGridViewOperators.AllowUserToAddRows = false;
            this.dataGridViewOperators.AllowUserToDeleteRows = false;
            this.dataGridViewOperators.AllowUserToResizeColumns = false;
            this.dataGridViewOperators.AllowUserToResizeRows = false;
            this.dataGridViewOperators.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewOperators.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewOperators.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewOperators.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewOperators.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewOperators.ColumnHeadersVisible = false;
            this.dataGridViewOperators.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnIsSalesAgent,
            this.ColumnOperatorName});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewOperators.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewOperators.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewOperators.Location = new System.Drawing.Point(29, 264);
            this.dataGridViewOperators.MultiSelect = false;
            this.dataGridViewOperators.Name = "dataGridViewOperators";
            this.dataGridViewOperators.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewOperators.RowHeadersVisible = false;
            this.dataGridViewOperators.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewOperators.Size = new System.Drawing.Size(665, 333);
            this.dataGridViewOperators.TabIndex = 10;
            this.dataGridViewOperators.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewOperators_CellContentClick);
            // 
            // ColumnIsSalesAgent
            // 
            this.ColumnIsSalesAgent.FillWeight = 23.46364F;
            this.ColumnIsSalesAgent.HeaderText = "Is Sales Agent";
            this.ColumnIsSalesAgent.MinimumWidth = 35;
            this.ColumnIsSalesAgent.Name = "ColumnIsSalesAgent";
            this.ColumnIsSalesAgent.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnOperatorName
            // 
            this.ColumnOperatorName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnOperatorName.FillWeight = 92.09477F;
            this.ColumnOperatorName.HeaderText = "Operator";
            this.ColumnOperatorName.Name = "ColumnOperatorName";
            this.ColumnOperatorName.ReadOnly = true;
            // 
            // labelX6
            // 
            this.labelX6.Location = new System.Drawing.Point(29, 85);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(66, 23);
            this.labelX6.TabIndex = 11;
            this.labelX6.Text = "Username: <font color=\"#C0504D\">*</font>";
            // 
            // labelX7
            // 
            this.labelX7.Location = new System.Drawing.Point(30, 120);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(66, 23);
            this.labelX7.TabIndex = 12;
            this.labelX7.Text = "Password: <font color=\"#C0504D\">*</font>";
            // 
            // labelX8
            // 
            this.labelX8.Location = new System.Drawing.Point(48, 152);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(48, 23);
            this.labelX8.TabIndex = 13;
            this.labelX8.Text = "Token: <font color=\"#C0504D\">*</font>";
            // 
            // groupPanel2
            // 
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.groupPanel2.Controls.Add(this.labelX3);
            this.groupPanel2.Controls.Add(this.lblTotalAgents);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(29, 210);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(665, 54);
            this.groupPanel2.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupPanel2.Style.BackColor2 = System.Drawing.Color.White;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.TabIndex = 23;
            // 
            // labelX3
            // 
            this.labelX3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(74, 9);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(386, 23);
            this.labelX3.TabIndex = 12;
            this.labelX3.Text = "Please select which operators you wish to be able to utilize the SalesForce API";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelX3.WordWrap = true;
            // 
            // lblTotalAgents
            // 
            this.lblTotalAgents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalAgents.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalAgents.Location = new System.Drawing.Point(500, 9);
            this.lblTotalAgents.Name = "lblTotalAgents";
            this.lblTotalAgents.Size = new System.Drawing.Size(157, 23);
            this.lblTotalAgents.TabIndex = 11;
            this.lblTotalAgents.Text = "Total Sales Agents (0)";
            this.lblTotalAgents.TextAlignment = System.Drawing.StringAlignment.Far;
            this.lblTotalAgents.WordWrap = true;
            // 
            // buttonChange
            // 
            this.buttonChange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonChange.Location = new System.Drawing.Point(283, 154);
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.Size = new System.Drawing.Size(105, 23);
            this.buttonChange.TabIndex = 24;
            this.buttonChange.Text = "Change";
            this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
            // 
            // buttonTestConn
            // 
            this.buttonTestConn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonTestConn.Location = new System.Drawing.Point(525, 154);
            this.buttonTestConn.Name = "buttonTestConn";
            this.buttonTestConn.Size = new System.Drawing.Size(105, 23);
            this.buttonTestConn.TabIndex = 25;
            this.buttonTestConn.Text = "Test Connection";
            this.buttonTestConn.Click += new System.EventHandler(this.buttonTestConn_Click);
            // 
            // labelConnStatus
            // 
            this.labelConnStatus.Location = new System.Drawing.Point(283, 119);
            this.labelConnStatus.Name = "labelConnStatus";
            this.labelConnStatus.Size = new System.Drawing.Size(347, 23);
            this.labelConnStatus.TabIndex = 26;
            // 
            // labelOrgName
            // 
            this.labelOrgName.Location = new System.Drawing.Point(283, 86);
            this.labelOrgName.Name = "labelOrgName";
            this.labelOrgName.Size = new System.Drawing.Size(347, 23);
            this.labelOrgName.TabIndex = 27;
            // 
            // panelSalesForceAgents
            // 
            this.panelSalesForceAgents.Controls.Add(this.labelOrgName);
            this.panelSalesForceAgents.Controls.Add(this.labelX1);
            this.panelSalesForceAgents.Controls.Add(this.labelConnStatus);
            this.panelSalesForceAgents.Controls.Add(this.labelX2);
            this.panelSalesForceAgents.Controls.Add(this.buttonTestConn);
            this.panelSalesForceAgents.Controls.Add(this.textBoxSfUsername);
            this.panelSalesForceAgents.Controls.Add(this.buttonChange);
            this.panelSalesForceAgents.Controls.Add(this.textBoxSfPassword);
            this.panelSalesForceAgents.Controls.Add(this.groupPanel2);
            this.panelSalesForceAgents.Controls.Add(this.textBoxSfSecurityToken);
            this.panelSalesForceAgents.Controls.Add(this.labelX8);
            this.panelSalesForceAgents.Controls.Add(this.buttonSave);
            this.panelSalesForceAgents.Controls.Add(this.labelX7);
            this.panelSalesForceAgents.Controls.Add(this.dataGridViewOperators);
            this.panelSalesForceAgents.Controls.Add(this.labelX6);
            this.panelSalesForceAgents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSalesForceAgents.Location = new System.Drawing.Point(0, 0);
            this.panelSalesForceAgents.Name = "panelSalesForceAgents";
            this.panelSalesForceAgents.Size = new System.Drawing.Size(726, 635);
            this.panelSalesForceAgents.TabIndex = 28;
            // 
            // panelCaseSearch
            // 
            this.panelCaseSearch.Controls.Add(this.label22);
            this.panelCaseSearch.Controls.Add(this.txtCaseNumber);
            this.panelCaseSearch.Controls.Add(this.label8);
            this.panelCaseSearch.Controls.Add(this.label1);
            this.panelCaseSearch.Controls.Add(this.txtCaseSubject);
            this.panelCaseSearch.Controls.Add(this.labelX9);
            this.panelCaseSearch.Controls.Add(this.label7);
            this.panelCaseSearch.Controls.Add(this.cmbCaseReason);
            this.panelCaseSearch.Controls.Add(this.label6);
            this.panelCaseSearch.Controls.Add(this.cmbCaseType);
            this.panelCaseSearch.Controls.Add(this.lblCaseInformation);
            this.panelCaseSearch.Controls.Add(this.label5);
            this.panelCaseSearch.Controls.Add(this.cmbCaseOrigin);
            this.panelCaseSearch.Controls.Add(this.label4);
            this.panelCaseSearch.Controls.Add(this.cmbCaseStatus);
            this.panelCaseSearch.Controls.Add(this.label9);
            this.panelCaseSearch.Controls.Add(this.textBoxCaseName);
            this.panelCaseSearch.Controls.Add(this.textBoxCaseCompany);
            this.panelCaseSearch.Controls.Add(this.label11);
            this.panelCaseSearch.Controls.Add(this.label3);
            this.panelCaseSearch.Controls.Add(this.textBoxCasePhone);
            this.panelCaseSearch.Controls.Add(this.label13);
            this.panelCaseSearch.Controls.Add(this.label12);
            this.panelCaseSearch.Controls.Add(this.textBoxCaseEmail);
            this.panelCaseSearch.Controls.Add(this.cmbCasePriority);
            this.panelCaseSearch.Controls.Add(this.buttonXSaveCase);
            this.panelCaseSearch.Controls.Add(this.textBoxCaseOpNotes);
            this.panelCaseSearch.Controls.Add(this.labelX5);
            this.panelCaseSearch.Controls.Add(this.labelX4);
            this.panelCaseSearch.Controls.Add(this.btnSearchCases);
            this.panelCaseSearch.Controls.Add(this.txtSearchCases);
            this.panelCaseSearch.Controls.Add(this.lstViewCaseResults);
            this.panelCaseSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCaseSearch.Location = new System.Drawing.Point(0, 0);
            this.panelCaseSearch.Name = "panelCaseSearch";
            this.panelCaseSearch.Size = new System.Drawing.Size(726, 635);
            this.panelCaseSearch.TabIndex = 28;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Location = new System.Drawing.Point(52, 247);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(40, 15);
            this.label22.TabIndex = 118;
            this.label22.Text = "Case #:";
            // 
            // txtCaseNumber
            // 
            this.txtCaseNumber.BackColor = System.Drawing.SystemColors.Control;
            this.txtCaseNumber.Location = new System.Drawing.Point(101, 244);
            this.txtCaseNumber.MaxLength = 80;
            this.txtCaseNumber.Name = "txtCaseNumber";
            this.txtCaseNumber.Size = new System.Drawing.Size(197, 20);
            this.txtCaseNumber.TabIndex = 117;
            this.txtCaseNumber.TabStop = false;
            this.txtCaseNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCaseNumber_KeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(35, 431);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 15);
            this.label8.TabIndex = 116;
            this.label8.Text = "Description:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(50, 407);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 15);
            this.label1.TabIndex = 115;
            this.label1.Text = "Subject:";
            // 
            // txtCaseSubject
            // 
            this.txtCaseSubject.Location = new System.Drawing.Point(101, 404);
            this.txtCaseSubject.MaxLength = 80;
            this.txtCaseSubject.Name = "txtCaseSubject";
            this.txtCaseSubject.Size = new System.Drawing.Size(390, 20);
            this.txtCaseSubject.TabIndex = 37;
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX9.BackgroundStyle.BorderBottomWidth = 1;
            this.labelX9.BackgroundStyle.BorderColor = System.Drawing.Color.DarkGray;
            this.labelX9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F);
            this.labelX9.Location = new System.Drawing.Point(42, 375);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(598, 23);
            this.labelX9.TabIndex = 114;
            this.labelX9.Text = "Description Information";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(317, 333);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 15);
            this.label7.TabIndex = 113;
            this.label7.Text = "Reason:";
            // 
            // cmbCaseReason
            // 
            this.cmbCaseReason.DisplayMember = "Text";
            this.cmbCaseReason.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCaseReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCaseReason.FormattingEnabled = true;
            this.cmbCaseReason.ItemHeight = 14;
            this.cmbCaseReason.Location = new System.Drawing.Point(367, 329);
            this.cmbCaseReason.Name = "cmbCaseReason";
            this.cmbCaseReason.Size = new System.Drawing.Size(198, 20);
            this.cmbCaseReason.TabIndex = 36;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(329, 246);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 15);
            this.label6.TabIndex = 112;
            this.label6.Text = "Type:";
            // 
            // cmbCaseType
            // 
            this.cmbCaseType.DisplayMember = "Text";
            this.cmbCaseType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCaseType.FormattingEnabled = true;
            this.cmbCaseType.ItemHeight = 14;
            this.cmbCaseType.Location = new System.Drawing.Point(367, 242);
            this.cmbCaseType.Name = "cmbCaseType";
            this.cmbCaseType.Size = new System.Drawing.Size(197, 20);
            this.cmbCaseType.TabIndex = 32;
            // 
            // lblCaseInformation
            // 
            this.lblCaseInformation.BackColor = System.Drawing.Color.Transparent;
            this.lblCaseInformation.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.lblCaseInformation.BackgroundStyle.BorderBottomWidth = 1;
            this.lblCaseInformation.BackgroundStyle.BorderColor = System.Drawing.Color.DarkGray;
            this.lblCaseInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F);
            this.lblCaseInformation.Location = new System.Drawing.Point(35, 212);
            this.lblCaseInformation.Name = "lblCaseInformation";
            this.lblCaseInformation.Size = new System.Drawing.Size(595, 23);
            this.lblCaseInformation.TabIndex = 111;
            this.lblCaseInformation.Text = "Case Information";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(325, 311);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 15);
            this.label5.TabIndex = 110;
            this.label5.Text = "Origin:";
            // 
            // cmbCaseOrigin
            // 
            this.cmbCaseOrigin.DisplayMember = "Text";
            this.cmbCaseOrigin.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCaseOrigin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCaseOrigin.FormattingEnabled = true;
            this.cmbCaseOrigin.ItemHeight = 14;
            this.cmbCaseOrigin.Location = new System.Drawing.Point(367, 307);
            this.cmbCaseOrigin.Name = "cmbCaseOrigin";
            this.cmbCaseOrigin.Size = new System.Drawing.Size(197, 20);
            this.cmbCaseOrigin.TabIndex = 35;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(323, 267);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 15);
            this.label4.TabIndex = 109;
            this.label4.Text = "Status:";
            // 
            // cmbCaseStatus
            // 
            this.cmbCaseStatus.DisplayMember = "Text";
            this.cmbCaseStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCaseStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCaseStatus.FormattingEnabled = true;
            this.cmbCaseStatus.ItemHeight = 14;
            this.cmbCaseStatus.Location = new System.Drawing.Point(367, 264);
            this.cmbCaseStatus.Name = "cmbCaseStatus";
            this.cmbCaseStatus.Size = new System.Drawing.Size(197, 20);
            this.cmbCaseStatus.TabIndex = 33;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(39, 293);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 15);
            this.label9.TabIndex = 105;
            this.label9.Text = "Company:";
            // 
            // textBoxCaseName
            // 
            this.textBoxCaseName.Location = new System.Drawing.Point(100, 267);
            this.textBoxCaseName.MaxLength = 80;
            this.textBoxCaseName.Name = "textBoxCaseName";
            this.textBoxCaseName.Size = new System.Drawing.Size(197, 20);
            this.textBoxCaseName.TabIndex = 28;
            // 
            // textBoxCaseCompany
            // 
            this.textBoxCaseCompany.Location = new System.Drawing.Point(100, 290);
            this.textBoxCaseCompany.MaxLength = 80;
            this.textBoxCaseCompany.Name = "textBoxCaseCompany";
            this.textBoxCaseCompany.Size = new System.Drawing.Size(197, 20);
            this.textBoxCaseCompany.TabIndex = 29;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(56, 339);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(36, 15);
            this.label11.TabIndex = 107;
            this.label11.Text = "<font color=\"#C0504D\">*</font>Email:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(320, 289);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 15);
            this.label3.TabIndex = 104;
            this.label3.Text = "Priority:";
            // 
            // textBoxCasePhone
            // 
            this.textBoxCasePhone.Location = new System.Drawing.Point(100, 312);
            this.textBoxCasePhone.MaxLength = 40;
            this.textBoxCasePhone.Name = "textBoxCasePhone";
            this.textBoxCasePhone.Size = new System.Drawing.Size(197, 20);
            this.textBoxCasePhone.TabIndex = 30;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(56, 270);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 15);
            this.label13.TabIndex = 94;
            this.label13.Text = "Name:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(55, 317);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(37, 15);
            this.label12.TabIndex = 106;
            this.label12.Text = "Phone:";
            // 
            // textBoxCaseEmail
            // 
            this.textBoxCaseEmail.Location = new System.Drawing.Point(100, 335);
            this.textBoxCaseEmail.MaxLength = 80;
            this.textBoxCaseEmail.Name = "textBoxCaseEmail";
            this.textBoxCaseEmail.Size = new System.Drawing.Size(197, 20);
            this.textBoxCaseEmail.TabIndex = 31;
            // 
            // cmbCasePriority
            // 
            this.cmbCasePriority.DisplayMember = "Text";
            this.cmbCasePriority.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCasePriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCasePriority.FormattingEnabled = true;
            this.cmbCasePriority.ItemHeight = 14;
            this.cmbCasePriority.Location = new System.Drawing.Point(367, 285);
            this.cmbCasePriority.Name = "cmbCasePriority";
            this.cmbCasePriority.Size = new System.Drawing.Size(197, 20);
            this.cmbCasePriority.TabIndex = 34;
            // 
            // buttonXSaveCase
            // 
            this.buttonXSaveCase.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSaveCase.Location = new System.Drawing.Point(497, 402);
            this.buttonXSaveCase.Name = "buttonXSaveCase";
            this.buttonXSaveCase.Size = new System.Drawing.Size(75, 23);
            this.buttonXSaveCase.TabIndex = 39;
            this.buttonXSaveCase.Text = "Save Case";
            this.buttonXSaveCase.Click += new System.EventHandler(this.buttonXSaveCase_Click);
            // 
            // textBoxCaseOpNotes
            // 
            this.textBoxCaseOpNotes.AcceptsReturn = true;
            this.textBoxCaseOpNotes.Border.Class = "TextBoxBorder";
            this.textBoxCaseOpNotes.Location = new System.Drawing.Point(101, 427);
            this.textBoxCaseOpNotes.MaxLength = 300;
            this.textBoxCaseOpNotes.Multiline = true;
            this.textBoxCaseOpNotes.Name = "textBoxCaseOpNotes";
            this.textBoxCaseOpNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxCaseOpNotes.Size = new System.Drawing.Size(390, 56);
            this.textBoxCaseOpNotes.TabIndex = 38;
            // 
            // labelX5
            // 
            this.labelX5.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX5.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX5.Location = new System.Drawing.Point(17, 26);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(482, 23);
            this.labelX5.TabIndex = 5;
            this.labelX5.Text = "Manage Salesforce Integration";
            // 
            // labelX4
            // 
            this.labelX4.Location = new System.Drawing.Point(35, 58);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(606, 23);
            this.labelX4.TabIndex = 4;
            this.labelX4.Text = "Search for cases and using email and case numbers";
            // 
            // btnSearchCases
            // 
            this.btnSearchCases.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSearchCases.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSearchCases.Location = new System.Drawing.Point(262, 86);
            this.btnSearchCases.Name = "btnSearchCases";
            this.btnSearchCases.Size = new System.Drawing.Size(45, 23);
            this.btnSearchCases.TabIndex = 27;
            this.btnSearchCases.Text = "Search";
            this.btnSearchCases.Click += new System.EventHandler(this.btnSearchCases_Click);
            // 
            // txtSearchCases
            // 
            this.txtSearchCases.Border.Class = "TextBoxBorder";
            this.txtSearchCases.Location = new System.Drawing.Point(35, 89);
            this.txtSearchCases.Name = "txtSearchCases";
            this.txtSearchCases.Size = new System.Drawing.Size(221, 20);
            this.txtSearchCases.TabIndex = 26;
            this.txtSearchCases.WatermarkText = "Search case numbers and emails.";
            // 
            // lstViewCaseResults
            // 
            this.lstViewCaseResults.Border.Class = "ListViewBorder";
            this.lstViewCaseResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstViewCaseResults.FullRowSelect = true;
            this.lstViewCaseResults.Location = new System.Drawing.Point(35, 113);
            this.lstViewCaseResults.Name = "lstViewCaseResults";
            this.lstViewCaseResults.Size = new System.Drawing.Size(595, 94);
            this.lstViewCaseResults.TabIndex = 25;
            this.lstViewCaseResults.UseCompatibleStateImageBehavior = false;
            this.lstViewCaseResults.View = System.Windows.Forms.View.Details;
            this.lstViewCaseResults.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lstViewCaseResults_ItemSelectionChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Case #";
            this.columnHeader1.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Email";
            this.columnHeader2.Width = 119;
            // 
            // panelLeadSearch
            // 
            this.panelLeadSearch.Controls.Add(this.textBoxOpNotes);
            this.panelLeadSearch.Controls.Add(this.labelX11);
            this.panelLeadSearch.Controls.Add(this.buttonXSaveLead);
            this.panelLeadSearch.Controls.Add(this.textBoxPostalCode);
            this.panelLeadSearch.Controls.Add(this.textBoxCountry);
            this.panelLeadSearch.Controls.Add(this.textBoxStreet);
            this.panelLeadSearch.Controls.Add(this.labelCountry);
            this.panelLeadSearch.Controls.Add(this.labelPostalCode);
            this.panelLeadSearch.Controls.Add(this.labelCity);
            this.panelLeadSearch.Controls.Add(this.labelStreet);
            this.panelLeadSearch.Controls.Add(this.textBoxCity);
            this.panelLeadSearch.Controls.Add(this.labelState);
            this.panelLeadSearch.Controls.Add(this.textBoxState);
            this.panelLeadSearch.Controls.Add(this.label21);
            this.panelLeadSearch.Controls.Add(this.cmbLeadRating);
            this.panelLeadSearch.Controls.Add(this.label20);
            this.panelLeadSearch.Controls.Add(this.cmbLeadStatus);
            this.panelLeadSearch.Controls.Add(this.label16);
            this.panelLeadSearch.Controls.Add(this.cmbLeadIndustry);
            this.panelLeadSearch.Controls.Add(this.label14);
            this.panelLeadSearch.Controls.Add(this.cmbLeadSource);
            this.panelLeadSearch.Controls.Add(this.txtFax);
            this.panelLeadSearch.Controls.Add(this.label19);
            this.panelLeadSearch.Controls.Add(this.txtMobile);
            this.panelLeadSearch.Controls.Add(this.label18);
            this.panelLeadSearch.Controls.Add(this.textBoxEmail);
            this.panelLeadSearch.Controls.Add(this.labelEmail);
            this.panelLeadSearch.Controls.Add(this.textBoxWebsite);
            this.panelLeadSearch.Controls.Add(this.labelWebsite);
            this.panelLeadSearch.Controls.Add(this.textBoxPhone);
            this.panelLeadSearch.Controls.Add(this.labelPhone);
            this.panelLeadSearch.Controls.Add(this.textBoxLastName);
            this.panelLeadSearch.Controls.Add(this.cmbLeadSalutation);
            this.panelLeadSearch.Controls.Add(this.textBoxTitle);
            this.panelLeadSearch.Controls.Add(this.labelTitle);
            this.panelLeadSearch.Controls.Add(this.labelCompany);
            this.panelLeadSearch.Controls.Add(this.labelLastName);
            this.panelLeadSearch.Controls.Add(this.textBoxCompany);
            this.panelLeadSearch.Controls.Add(this.textBoxFirstName);
            this.panelLeadSearch.Controls.Add(this.labelX10);
            this.panelLeadSearch.Controls.Add(this.labelFirstName);
            this.panelLeadSearch.Controls.Add(this.labelX24);
            this.panelLeadSearch.Controls.Add(this.labelX25);
            this.panelLeadSearch.Controls.Add(this.btnSearchLeads);
            this.panelLeadSearch.Controls.Add(this.txtSearchLeads);
            this.panelLeadSearch.Controls.Add(this.lstViewLeadResults);
            this.panelLeadSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeadSearch.Location = new System.Drawing.Point(0, 0);
            this.panelLeadSearch.Name = "panelLeadSearch";
            this.panelLeadSearch.Size = new System.Drawing.Size(726, 635);
            this.panelLeadSearch.TabIndex = 119;
            // 
            // textBoxOpNotes
            // 
            this.textBoxOpNotes.AcceptsReturn = true;
            this.textBoxOpNotes.Border.Class = "TextBoxBorder";
            this.textBoxOpNotes.Location = new System.Drawing.Point(119, 479);
            this.textBoxOpNotes.MaxLength = 300;
            this.textBoxOpNotes.Multiline = true;
            this.textBoxOpNotes.Name = "textBoxOpNotes";
            this.textBoxOpNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxOpNotes.Size = new System.Drawing.Size(390, 56);
            this.textBoxOpNotes.TabIndex = 23;
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX11.BackgroundStyle.BorderBottomWidth = 1;
            this.labelX11.BackgroundStyle.BorderColor = System.Drawing.Color.DarkGray;
            this.labelX11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F);
            this.labelX11.Location = new System.Drawing.Point(35, 450);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(595, 23);
            this.labelX11.TabIndex = 132;
            this.labelX11.Text = "Description Information:";
            // 
            // buttonXSaveLead
            // 
            this.buttonXSaveLead.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSaveLead.Location = new System.Drawing.Point(521, 479);
            this.buttonXSaveLead.Name = "buttonXSaveLead";
            this.buttonXSaveLead.Size = new System.Drawing.Size(75, 23);
            this.buttonXSaveLead.TabIndex = 24;
            this.buttonXSaveLead.Text = "Save Lead";
            this.buttonXSaveLead.Click += new System.EventHandler(this.buttonXSaveLead_Click);
            // 
            // textBoxPostalCode
            // 
            this.textBoxPostalCode.Location = new System.Drawing.Point(392, 380);
            this.textBoxPostalCode.MaxLength = 20;
            this.textBoxPostalCode.Name = "textBoxPostalCode";
            this.textBoxPostalCode.Size = new System.Drawing.Size(205, 20);
            this.textBoxPostalCode.TabIndex = 20;
            // 
            // textBoxCountry
            // 
            this.textBoxCountry.Location = new System.Drawing.Point(392, 357);
            this.textBoxCountry.MaxLength = 40;
            this.textBoxCountry.Name = "textBoxCountry";
            this.textBoxCountry.Size = new System.Drawing.Size(205, 20);
            this.textBoxCountry.TabIndex = 19;
            // 
            // textBoxStreet
            // 
            this.textBoxStreet.Location = new System.Drawing.Point(392, 287);
            this.textBoxStreet.MaxLength = 250;
            this.textBoxStreet.Name = "textBoxStreet";
            this.textBoxStreet.Size = new System.Drawing.Size(205, 20);
            this.textBoxStreet.TabIndex = 16;
            // 
            // labelCountry
            // 
            this.labelCountry.AutoSize = true;
            this.labelCountry.BackColor = System.Drawing.Color.Transparent;
            this.labelCountry.Location = new System.Drawing.Point(341, 360);
            this.labelCountry.Name = "labelCountry";
            this.labelCountry.Size = new System.Drawing.Size(44, 15);
            this.labelCountry.TabIndex = 129;
            this.labelCountry.Text = "Country:";
            // 
            // labelPostalCode
            // 
            this.labelPostalCode.AutoSize = true;
            this.labelPostalCode.BackColor = System.Drawing.Color.Transparent;
            this.labelPostalCode.Location = new System.Drawing.Point(321, 383);
            this.labelPostalCode.Name = "labelPostalCode";
            this.labelPostalCode.Size = new System.Drawing.Size(65, 15);
            this.labelPostalCode.TabIndex = 128;
            this.labelPostalCode.Text = "Postal Code:";
            // 
            // labelCity
            // 
            this.labelCity.AutoSize = true;
            this.labelCity.BackColor = System.Drawing.Color.Transparent;
            this.labelCity.Location = new System.Drawing.Point(360, 314);
            this.labelCity.Name = "labelCity";
            this.labelCity.Size = new System.Drawing.Size(25, 15);
            this.labelCity.TabIndex = 126;
            this.labelCity.Text = "City:";
            // 
            // labelStreet
            // 
            this.labelStreet.AutoSize = true;
            this.labelStreet.BackColor = System.Drawing.Color.Transparent;
            this.labelStreet.Location = new System.Drawing.Point(349, 291);
            this.labelStreet.Name = "labelStreet";
            this.labelStreet.Size = new System.Drawing.Size(35, 15);
            this.labelStreet.TabIndex = 127;
            this.labelStreet.Text = "Street:";
            // 
            // textBoxCity
            // 
            this.textBoxCity.Location = new System.Drawing.Point(392, 311);
            this.textBoxCity.MaxLength = 40;
            this.textBoxCity.Name = "textBoxCity";
            this.textBoxCity.Size = new System.Drawing.Size(205, 20);
            this.textBoxCity.TabIndex = 17;
            // 
            // labelState
            // 
            this.labelState.AutoSize = true;
            this.labelState.BackColor = System.Drawing.Color.Transparent;
            this.labelState.Location = new System.Drawing.Point(354, 338);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(31, 15);
            this.labelState.TabIndex = 125;
            this.labelState.Text = "State:";
            // 
            // textBoxState
            // 
            this.textBoxState.Location = new System.Drawing.Point(392, 334);
            this.textBoxState.MaxLength = 20;
            this.textBoxState.Name = "textBoxState";
            this.textBoxState.Size = new System.Drawing.Size(205, 20);
            this.textBoxState.TabIndex = 18;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Location = new System.Drawing.Point(61, 430);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(37, 15);
            this.label21.TabIndex = 124;
            this.label21.Text = "Rating:";
            // 
            // cmbLeadRating
            // 
            this.cmbLeadRating.DisplayMember = "Text";
            this.cmbLeadRating.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLeadRating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLeadRating.FormattingEnabled = true;
            this.cmbLeadRating.ItemHeight = 14;
            this.cmbLeadRating.Location = new System.Drawing.Point(104, 426);
            this.cmbLeadRating.Name = "cmbLeadRating";
            this.cmbLeadRating.Size = new System.Drawing.Size(205, 20);
            this.cmbLeadRating.TabIndex = 13;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(35, 406);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(64, 15);
            this.label20.TabIndex = 123;
            this.label20.Text = "Lead Status:";
            // 
            // cmbLeadStatus
            // 
            this.cmbLeadStatus.DisplayMember = "Text";
            this.cmbLeadStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLeadStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLeadStatus.FormattingEnabled = true;
            this.cmbLeadStatus.ItemHeight = 14;
            this.cmbLeadStatus.Location = new System.Drawing.Point(104, 403);
            this.cmbLeadStatus.Name = "cmbLeadStatus";
            this.cmbLeadStatus.Size = new System.Drawing.Size(205, 20);
            this.cmbLeadStatus.TabIndex = 12;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(339, 430);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(45, 15);
            this.label16.TabIndex = 122;
            this.label16.Text = "Industry:";
            // 
            // cmbLeadIndustry
            // 
            this.cmbLeadIndustry.DisplayMember = "Text";
            this.cmbLeadIndustry.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLeadIndustry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLeadIndustry.FormattingEnabled = true;
            this.cmbLeadIndustry.ItemHeight = 14;
            this.cmbLeadIndustry.Location = new System.Drawing.Point(391, 427);
            this.cmbLeadIndustry.Name = "cmbLeadIndustry";
            this.cmbLeadIndustry.Size = new System.Drawing.Size(205, 20);
            this.cmbLeadIndustry.TabIndex = 22;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(317, 408);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 15);
            this.label14.TabIndex = 121;
            this.label14.Text = "Lead Source:";
            // 
            // cmbLeadSource
            // 
            this.cmbLeadSource.DisplayMember = "Text";
            this.cmbLeadSource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLeadSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLeadSource.FormattingEnabled = true;
            this.cmbLeadSource.ItemHeight = 14;
            this.cmbLeadSource.Location = new System.Drawing.Point(391, 404);
            this.cmbLeadSource.Name = "cmbLeadSource";
            this.cmbLeadSource.Size = new System.Drawing.Size(205, 20);
            this.cmbLeadSource.TabIndex = 21;
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(391, 263);
            this.txtFax.MaxLength = 40;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(205, 20);
            this.txtFax.TabIndex = 15;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Location = new System.Drawing.Point(358, 267);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(24, 15);
            this.label19.TabIndex = 111;
            this.label19.Text = "Fax:";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(391, 240);
            this.txtMobile.MaxLength = 40;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(205, 20);
            this.txtMobile.TabIndex = 14;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(345, 244);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(38, 15);
            this.label18.TabIndex = 110;
            this.label18.Text = "Mobile:";
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxEmail.Location = new System.Drawing.Point(104, 287);
            this.textBoxEmail.MaxLength = 80;
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(205, 20);
            this.textBoxEmail.TabIndex = 7;
            this.textBoxEmail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCaseNumber_KeyDown);
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.BackColor = System.Drawing.Color.Transparent;
            this.labelEmail.Location = new System.Drawing.Point(61, 291);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(36, 15);
            this.labelEmail.TabIndex = 106;
            this.labelEmail.Text = "<font color=\"#C0504D\">*</font>Email:";
            // 
            // textBoxWebsite
            // 
            this.textBoxWebsite.Location = new System.Drawing.Point(104, 356);
            this.textBoxWebsite.MaxLength = 255;
            this.textBoxWebsite.Name = "textBoxWebsite";
            this.textBoxWebsite.Size = new System.Drawing.Size(205, 20);
            this.textBoxWebsite.TabIndex = 10;
            // 
            // labelWebsite
            // 
            this.labelWebsite.AutoSize = true;
            this.labelWebsite.BackColor = System.Drawing.Color.Transparent;
            this.labelWebsite.Location = new System.Drawing.Point(52, 361);
            this.labelWebsite.Name = "labelWebsite";
            this.labelWebsite.Size = new System.Drawing.Size(45, 15);
            this.labelWebsite.TabIndex = 108;
            this.labelWebsite.Text = "Website:";
            // 
            // textBoxPhone
            // 
            this.textBoxPhone.Location = new System.Drawing.Point(104, 379);
            this.textBoxPhone.MaxLength = 40;
            this.textBoxPhone.Name = "textBoxPhone";
            this.textBoxPhone.Size = new System.Drawing.Size(205, 20);
            this.textBoxPhone.TabIndex = 11;
            // 
            // labelPhone
            // 
            this.labelPhone.AutoSize = true;
            this.labelPhone.BackColor = System.Drawing.Color.Transparent;
            this.labelPhone.Location = new System.Drawing.Point(60, 382);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Size = new System.Drawing.Size(37, 15);
            this.labelPhone.TabIndex = 105;
            this.labelPhone.Text = "Phone:";
            // 
            // textBoxLastName
            // 
            this.textBoxLastName.Location = new System.Drawing.Point(104, 264);
            this.textBoxLastName.MaxLength = 80;
            this.textBoxLastName.Name = "textBoxLastName";
            this.textBoxLastName.Size = new System.Drawing.Size(205, 20);
            this.textBoxLastName.TabIndex = 6;
            // 
            // cmbLeadSalutation
            // 
            this.cmbLeadSalutation.DisplayMember = "Text";
            this.cmbLeadSalutation.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLeadSalutation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLeadSalutation.FormattingEnabled = true;
            this.cmbLeadSalutation.ItemHeight = 14;
            this.cmbLeadSalutation.Location = new System.Drawing.Point(104, 241);
            this.cmbLeadSalutation.Name = "cmbLeadSalutation";
            this.cmbLeadSalutation.Size = new System.Drawing.Size(68, 20);
            this.cmbLeadSalutation.TabIndex = 4;
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(104, 333);
            this.textBoxTitle.MaxLength = 80;
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(205, 20);
            this.textBoxTitle.TabIndex = 9;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Location = new System.Drawing.Point(70, 336);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(26, 15);
            this.labelTitle.TabIndex = 107;
            this.labelTitle.Text = "Title:";
            // 
            // labelCompany
            // 
            this.labelCompany.AutoSize = true;
            this.labelCompany.BackColor = System.Drawing.Color.Transparent;
            this.labelCompany.Location = new System.Drawing.Point(41, 313);
            this.labelCompany.Name = "labelCompany";
            this.labelCompany.Size = new System.Drawing.Size(56, 15);
            this.labelCompany.TabIndex = 104;
            this.labelCompany.Text = "<font color=\"#C0504D\">*</font>Company:";
            // 
            // labelLastName
            // 
            this.labelLastName.AutoSize = true;
            this.labelLastName.BackColor = System.Drawing.Color.Transparent;
            this.labelLastName.Location = new System.Drawing.Point(32, 267);
            this.labelLastName.Name = "labelLastName";
            this.labelLastName.Size = new System.Drawing.Size(65, 15);
            this.labelLastName.TabIndex = 103;
            this.labelLastName.Text = " <font color=\"#C0504D\">*</font>Last Name:";
            // 
            // textBoxCompany
            // 
            this.textBoxCompany.Location = new System.Drawing.Point(104, 310);
            this.textBoxCompany.MaxLength = 250;
            this.textBoxCompany.Name = "textBoxCompany";
            this.textBoxCompany.Size = new System.Drawing.Size(205, 20);
            this.textBoxCompany.TabIndex = 8;
            // 
            // textBoxFirstName
            // 
            this.textBoxFirstName.Location = new System.Drawing.Point(178, 241);
            this.textBoxFirstName.MaxLength = 40;
            this.textBoxFirstName.Name = "textBoxFirstName";
            this.textBoxFirstName.Size = new System.Drawing.Size(131, 20);
            this.textBoxFirstName.TabIndex = 5;
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX10.BackgroundStyle.BorderBottomWidth = 1;
            this.labelX10.BackgroundStyle.BorderColor = System.Drawing.Color.DarkGray;
            this.labelX10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F);
            this.labelX10.Location = new System.Drawing.Point(35, 212);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(592, 23);
            this.labelX10.TabIndex = 109;
            this.labelX10.Text = "Lead Information";
            // 
            // labelFirstName
            // 
            this.labelFirstName.AutoSize = true;
            this.labelFirstName.BackColor = System.Drawing.Color.Transparent;
            this.labelFirstName.Location = new System.Drawing.Point(34, 244);
            this.labelFirstName.Name = "labelFirstName";
            this.labelFirstName.Size = new System.Drawing.Size(63, 15);
            this.labelFirstName.TabIndex = 102;
            this.labelFirstName.Text = "<font color=\"#C0504D\">*</font>First Name:";
            // 
            // labelX24
            // 
            this.labelX24.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX24.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX24.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX24.Location = new System.Drawing.Point(17, 26);
            this.labelX24.Name = "labelX24";
            this.labelX24.Size = new System.Drawing.Size(482, 23);
            this.labelX24.TabIndex = 5;
            this.labelX24.Text = "Manage Salesforce Integration";
            // 
            // labelX25
            // 
            this.labelX25.Location = new System.Drawing.Point(35, 58);
            this.labelX25.Name = "labelX25";
            this.labelX25.Size = new System.Drawing.Size(606, 23);
            this.labelX25.TabIndex = 4;
            this.labelX25.Text = "Search for leads and using last name and emails.";
            // 
            // btnSearchLeads
            // 
            this.btnSearchLeads.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSearchLeads.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSearchLeads.Location = new System.Drawing.Point(262, 85);
            this.btnSearchLeads.Name = "btnSearchLeads";
            this.btnSearchLeads.Size = new System.Drawing.Size(45, 23);
            this.btnSearchLeads.TabIndex = 3;
            this.btnSearchLeads.Text = "Search";
            this.btnSearchLeads.Click += new System.EventHandler(this.btnSearchLeads_Click);
            // 
            // txtSearchLeads
            // 
            this.txtSearchLeads.Border.Class = "TextBoxBorder";
            this.txtSearchLeads.Location = new System.Drawing.Point(35, 88);
            this.txtSearchLeads.Name = "txtSearchLeads";
            this.txtSearchLeads.Size = new System.Drawing.Size(221, 20);
            this.txtSearchLeads.TabIndex = 2;
            this.txtSearchLeads.WatermarkText = "Search leads by email.";
            // 
            // lstViewLeadResults
            // 
            this.lstViewLeadResults.Border.Class = "ListViewBorder";
            this.lstViewLeadResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.lstViewLeadResults.FullRowSelect = true;
            this.lstViewLeadResults.Location = new System.Drawing.Point(35, 113);
            this.lstViewLeadResults.Name = "lstViewLeadResults";
            this.lstViewLeadResults.Size = new System.Drawing.Size(595, 94);
            this.lstViewLeadResults.TabIndex = 1;
            this.lstViewLeadResults.UseCompatibleStateImageBehavior = false;
            this.lstViewLeadResults.View = System.Windows.Forms.View.Details;
            this.lstViewLeadResults.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lstViewLeadResults_ItemSelectionChanged);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Last Name";
            this.columnHeader3.Width = 124;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Email";
            this.columnHeader4.Width = 137;
            // 
            // ctrlSalesforceIntegration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelSalesForceAgents);
            this.Controls.Add(this.panelLeadSearch);
            this.Controls.Add(this.panelCaseSearch);
            this.Name = "ctrlSalesforceIntegration";
            this.Size = new System.Drawing.Size(726, 635);
            this.Load += new System.EventHandler(this.ctrlSalesforceIntegration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOperators)).EndInit();
            this.groupPanel2.ResumeLayout(false);
            this.panelSalesForceAgents.ResumeLayout(false);
            this.panelSalesForceAgents.PerformLayout();
            this.panelCaseSearch.ResumeLayout(false);
            this.panelCaseSearch.PerformLayout();
            this.panelLeadSearch.ResumeLayout(false);
            this.panelLeadSearch.PerformLayout();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxSfUsername;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxSfPassword;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxSfSecurityToken;
        private DevComponents.DotNetBar.ButtonX buttonSave;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewOperators;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX lblTotalAgents;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnIsSalesAgent;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOperatorName;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.ButtonX buttonChange;
        private DevComponents.DotNetBar.ButtonX buttonTestConn;
        private DevComponents.DotNetBar.LabelX labelConnStatus;
        private DevComponents.DotNetBar.LabelX labelOrgName;
        private System.Windows.Forms.Panel panelSalesForceAgents;
        private System.Windows.Forms.Panel panelCaseSearch;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.ButtonX btnSearchCases;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSearchCases;
        private DevComponents.DotNetBar.Controls.ListViewEx lstViewCaseResults;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX label22;
        private System.Windows.Forms.TextBox txtCaseNumber;
        private DevComponents.DotNetBar.LabelX label8;
        private DevComponents.DotNetBar.LabelX label1;
        private System.Windows.Forms.TextBox txtCaseSubject;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX label7;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbCaseReason;
        private DevComponents.DotNetBar.LabelX label6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbCaseType;
        private DevComponents.DotNetBar.LabelX lblCaseInformation;
        private DevComponents.DotNetBar.LabelX label5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbCaseOrigin;
        private DevComponents.DotNetBar.LabelX label4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbCaseStatus;
        private DevComponents.DotNetBar.LabelX label9;
        private System.Windows.Forms.TextBox textBoxCaseName;
        private System.Windows.Forms.TextBox textBoxCaseCompany;
        private DevComponents.DotNetBar.LabelX label11;
        private DevComponents.DotNetBar.LabelX label3;
        private System.Windows.Forms.TextBox textBoxCasePhone;
        private DevComponents.DotNetBar.LabelX label13;
        private DevComponents.DotNetBar.LabelX label12;
        private System.Windows.Forms.TextBox textBoxCaseEmail;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbCasePriority;
        private DevComponents.DotNetBar.ButtonX buttonXSaveCase;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxCaseOpNotes;
        private System.Windows.Forms.Panel panelLeadSearch;
        private DevComponents.DotNetBar.LabelX labelX24;
        private DevComponents.DotNetBar.LabelX labelX25;
        private DevComponents.DotNetBar.ButtonX btnSearchLeads;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSearchLeads;
        private DevComponents.DotNetBar.Controls.ListViewEx lstViewLeadResults;
        private System.Windows.Forms.TextBox txtFax;
        private DevComponents.DotNetBar.LabelX label19;
        private System.Windows.Forms.TextBox txtMobile;
        private DevComponents.DotNetBar.LabelX label18;
        private System.Windows.Forms.TextBox textBoxEmail;
        private DevComponents.DotNetBar.LabelX labelEmail;
        private System.Windows.Forms.TextBox textBoxWebsite;
        private DevComponents.DotNetBar.LabelX labelWebsite;
        private System.Windows.Forms.TextBox textBoxPhone;
        private DevComponents.DotNetBar.LabelX labelPhone;
        private System.Windows.Forms.TextBox textBoxLastName;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbLeadSalutation;
        private System.Windows.Forms.TextBox textBoxTitle;
        private DevComponents.DotNetBar.LabelX labelTitle;
        private DevComponents.DotNetBar.LabelX labelCompany;
        private DevComponents.DotNetBar.LabelX labelLastName;
        private System.Windows.Forms.TextBox textBoxCompany;
        private System.Windows.Forms.TextBox textBoxFirstName;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelFirstName;
        private System.Windows.Forms.TextBox textBoxPostalCode;
        private System.Windows.Forms.TextBox textBoxCountry;
        private System.Windows.Forms.TextBox textBoxStreet;
        private DevComponents.DotNetBar.LabelX labelCountry;
        private DevComponents.DotNetBar.LabelX labelPostalCode;
        private DevComponents.DotNetBar.LabelX labelCity;
        private DevComponents.DotNetBar.LabelX labelStreet;
        private System.Windows.Forms.TextBox textBoxCity;
        private DevComponents.DotNetBar.LabelX labelState;
        private System.Windows.Forms.TextBox textBoxState;
        private DevComponents.DotNetBar.LabelX label21;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbLeadRating;
        private DevComponents.DotNetBar.LabelX label20;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbLeadStatus;
        private DevComponents.DotNetBar.LabelX label16;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbLeadIndustry;
        private DevComponents.DotNetBar.LabelX label14;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbLeadSource;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxOpNotes;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.ButtonX buttonXSaveLead;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
    }
}
