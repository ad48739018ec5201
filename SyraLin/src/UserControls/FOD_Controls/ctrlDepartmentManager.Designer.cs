namespace SyraLin.UserControls.FOD_Controls
{
    partial class ctrlDepartmentManager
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlDepartmentManager));
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.label124 = new System.Windows.Forms.Label();
            this.lblSelectedDepartmentID = new System.Windows.Forms.Label();
            this.dgDepartments = new System.Windows.Forms.DataGridView();
            this.colDepartmentID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEditDepartment = new System.Windows.Forms.DataGridViewImageColumn();
            this.colDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.colDepartmentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWebsite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DepartmentEnabled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabDepartmentManager = new System.Windows.Forms.TabControl();
            this.tabEditDepartment = new System.Windows.Forms.TabPage();
            this.cbWebsitesUpdateDepartment = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDepartmentUpdateInfo = new System.Windows.Forms.TextBox();
            this.txtDepartmentUpdateEmail = new System.Windows.Forms.TextBox();
            this.txtDepartmentUpdateName = new System.Windows.Forms.TextBox();
            this.btnUpdateDepartment = new System.Windows.Forms.Button();
            this.chkHideDepartment = new System.Windows.Forms.CheckBox();
            this.label117 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.imgFODIconsLarge = new System.Windows.Forms.ImageList(this.components);
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDepartments)).BeginInit();
            this.tabDepartmentManager.SuspendLayout();
            this.tabEditDepartment.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.labelX1);
            this.panel2.Controls.Add(this.label124);
            this.panel2.Controls.Add(this.lblSelectedDepartmentID);
            this.panel2.Controls.Add(this.dgDepartments);
            this.panel2.Controls.Add(this.tabDepartmentManager);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(726, 635);
            this.panel2.TabIndex = 125;
            // 
            // labelX1
            // 
            this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX1.Location = new System.Drawing.Point(14, 26);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(482, 23);
            this.labelX1.TabIndex = 164;
            this.labelX1.Text = "Department Manger";
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label124.ForeColor = System.Drawing.Color.Black;
            this.label124.Location = new System.Drawing.Point(340, 413);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(0, 14);
            this.label124.TabIndex = 80;
            this.label124.Visible = false;
            // 
            // lblSelectedDepartmentID
            // 
            this.lblSelectedDepartmentID.AutoSize = true;
            this.lblSelectedDepartmentID.BackColor = System.Drawing.Color.White;
            this.lblSelectedDepartmentID.ForeColor = System.Drawing.Color.Black;
            this.lblSelectedDepartmentID.Location = new System.Drawing.Point(352, 437);
            this.lblSelectedDepartmentID.Name = "lblSelectedDepartmentID";
            this.lblSelectedDepartmentID.Size = new System.Drawing.Size(0, 13);
            this.lblSelectedDepartmentID.TabIndex = 82;
            this.lblSelectedDepartmentID.Visible = false;
            // 
            // dgDepartments
            // 
            this.dgDepartments.AllowUserToAddRows = false;
            this.dgDepartments.AllowUserToDeleteRows = false;
            this.dgDepartments.AllowUserToResizeColumns = false;
            this.dgDepartments.AllowUserToResizeRows = false;
            this.dgDepartments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgDepartments.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgDepartments.BackgroundColor = System.Drawing.Color.White;
            this.dgDepartments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgDepartments.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgDepartments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDepartments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDepartmentID,
            this.colEditDepartment,
            this.colDelete,
            this.colDepartmentName,
            this.colWebsite,
            this.DepartmentEnabled});
            this.dgDepartments.Location = new System.Drawing.Point(0, 83);
            this.dgDepartments.MultiSelect = false;
            this.dgDepartments.Name = "dgDepartments";
            this.dgDepartments.RowHeadersVisible = false;
            this.dgDepartments.RowHeadersWidth = 20;
            this.dgDepartments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgDepartments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDepartments.ShowEditingIcon = false;
            this.dgDepartments.Size = new System.Drawing.Size(723, 335);
            this.dgDepartments.TabIndex = 79;
            this.dgDepartments.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDepartments_RowEnter);
            this.dgDepartments.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDepartments_CellContentClick);
            // 
            // colDepartmentID
            // 
            this.colDepartmentID.HeaderText = "Column1";
            this.colDepartmentID.Name = "colDepartmentID";
            this.colDepartmentID.ReadOnly = true;
            this.colDepartmentID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDepartmentID.Visible = false;
            // 
            // colEditDepartment
            // 
            this.colEditDepartment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colEditDepartment.FillWeight = 20F;
            this.colEditDepartment.HeaderText = "";
            this.colEditDepartment.Image = ((System.Drawing.Image)(resources.GetObject("colEditDepartment.Image")));
            this.colEditDepartment.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.colEditDepartment.MinimumWidth = 20;
            this.colEditDepartment.Name = "colEditDepartment";
            this.colEditDepartment.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colEditDepartment.Width = 20;
            // 
            // colDelete
            // 
            this.colDelete.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colDelete.FillWeight = 20F;
            this.colDelete.HeaderText = "";
            this.colDelete.Image = global::SyraLin.Properties.Resources.icon_delete;
            this.colDelete.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.colDelete.MinimumWidth = 20;
            this.colDelete.Name = "colDelete";
            this.colDelete.ReadOnly = true;
            this.colDelete.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDelete.Width = 20;
            // 
            // colDepartmentName
            // 
            this.colDepartmentName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colDepartmentName.FillWeight = 159.7356F;
            this.colDepartmentName.HeaderText = "Department Name";
            this.colDepartmentName.Name = "colDepartmentName";
            this.colDepartmentName.ReadOnly = true;
            this.colDepartmentName.Width = 202;
            // 
            // colWebsite
            // 
            this.colWebsite.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colWebsite.FillWeight = 159.7356F;
            this.colWebsite.HeaderText = "Website";
            this.colWebsite.Name = "colWebsite";
            this.colWebsite.ReadOnly = true;
            // 
            // DepartmentEnabled
            // 
            this.DepartmentEnabled.HeaderText = "DepartmentEnabled";
            this.DepartmentEnabled.Name = "DepartmentEnabled";
            this.DepartmentEnabled.Visible = false;
            // 
            // tabDepartmentManager
            // 
            this.tabDepartmentManager.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tabDepartmentManager.Controls.Add(this.tabEditDepartment);
            this.tabDepartmentManager.Controls.Add(this.tabPage1);
            this.tabDepartmentManager.ImageList = this.imgFODIconsLarge;
            this.tabDepartmentManager.Location = new System.Drawing.Point(-1, 420);
            this.tabDepartmentManager.Name = "tabDepartmentManager";
            this.tabDepartmentManager.SelectedIndex = 0;
            this.tabDepartmentManager.Size = new System.Drawing.Size(433, 212);
            this.tabDepartmentManager.TabIndex = 81;
            this.tabDepartmentManager.SelectedIndexChanged += new System.EventHandler(this.tabDepartmentManager_SelectedIndexChanged);
            // 
            // tabEditDepartment
            // 
            this.tabEditDepartment.BackColor = System.Drawing.Color.White;
            this.tabEditDepartment.Controls.Add(this.cbWebsitesUpdateDepartment);
            this.tabEditDepartment.Controls.Add(this.label2);
            this.tabEditDepartment.Controls.Add(this.txtDepartmentUpdateInfo);
            this.tabEditDepartment.Controls.Add(this.txtDepartmentUpdateEmail);
            this.tabEditDepartment.Controls.Add(this.txtDepartmentUpdateName);
            this.tabEditDepartment.Controls.Add(this.btnUpdateDepartment);
            this.tabEditDepartment.Controls.Add(this.chkHideDepartment);
            this.tabEditDepartment.Controls.Add(this.label117);
            this.tabEditDepartment.Controls.Add(this.label118);
            this.tabEditDepartment.Controls.Add(this.label119);
            this.tabEditDepartment.ForeColor = System.Drawing.Color.Black;
            this.tabEditDepartment.Location = new System.Drawing.Point(4, 25);
            this.tabEditDepartment.Name = "tabEditDepartment";
            this.tabEditDepartment.Padding = new System.Windows.Forms.Padding(3);
            this.tabEditDepartment.Size = new System.Drawing.Size(425, 183);
            this.tabEditDepartment.TabIndex = 1;
            this.tabEditDepartment.Text = "Edit Department";
            this.tabEditDepartment.UseVisualStyleBackColor = true;
            // 
            // cbWebsitesUpdateDepartment
            // 
            this.cbWebsitesUpdateDepartment.DropDownHeight = 50;
            this.cbWebsitesUpdateDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWebsitesUpdateDepartment.FormattingEnabled = true;
            this.cbWebsitesUpdateDepartment.IntegralHeight = false;
            this.cbWebsitesUpdateDepartment.Location = new System.Drawing.Point(9, 20);
            this.cbWebsitesUpdateDepartment.Name = "cbWebsitesUpdateDepartment";
            this.cbWebsitesUpdateDepartment.Size = new System.Drawing.Size(323, 21);
            this.cbWebsitesUpdateDepartment.TabIndex = 94;
            this.cbWebsitesUpdateDepartment.SelectionChangeCommitted += new System.EventHandler(this.cbWebsitesUpdateDepartment_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 93;
            this.label2.Text = "Website:";
            // 
            // txtDepartmentUpdateInfo
            // 
            this.txtDepartmentUpdateInfo.ForeColor = System.Drawing.Color.Black;
            this.txtDepartmentUpdateInfo.Location = new System.Drawing.Point(9, 107);
            this.txtDepartmentUpdateInfo.Multiline = true;
            this.txtDepartmentUpdateInfo.Name = "txtDepartmentUpdateInfo";
            this.txtDepartmentUpdateInfo.Size = new System.Drawing.Size(323, 43);
            this.txtDepartmentUpdateInfo.TabIndex = 92;
            // 
            // txtDepartmentUpdateEmail
            // 
            this.txtDepartmentUpdateEmail.ForeColor = System.Drawing.Color.Black;
            this.txtDepartmentUpdateEmail.Location = new System.Drawing.Point(175, 64);
            this.txtDepartmentUpdateEmail.Name = "txtDepartmentUpdateEmail";
            this.txtDepartmentUpdateEmail.Size = new System.Drawing.Size(157, 20);
            this.txtDepartmentUpdateEmail.TabIndex = 91;
            // 
            // txtDepartmentUpdateName
            // 
            this.txtDepartmentUpdateName.Location = new System.Drawing.Point(6, 63);
            this.txtDepartmentUpdateName.Name = "txtDepartmentUpdateName";
            this.txtDepartmentUpdateName.Size = new System.Drawing.Size(157, 20);
            this.txtDepartmentUpdateName.TabIndex = 90;
            // 
            // btnUpdateDepartment
            // 
            this.btnUpdateDepartment.Enabled = false;
            this.btnUpdateDepartment.Location = new System.Drawing.Point(9, 160);
            this.btnUpdateDepartment.Name = "btnUpdateDepartment";
            this.btnUpdateDepartment.Size = new System.Drawing.Size(99, 23);
            this.btnUpdateDepartment.TabIndex = 89;
            this.btnUpdateDepartment.Text = "Update";
            this.btnUpdateDepartment.UseVisualStyleBackColor = true;
            this.btnUpdateDepartment.Click += new System.EventHandler(this.btnUpdateDepartment_Click);
            // 
            // chkHideDepartment
            // 
            this.chkHideDepartment.AutoSize = true;
            this.chkHideDepartment.BackColor = System.Drawing.SystemColors.ControlLight;
            this.chkHideDepartment.Location = new System.Drawing.Point(133, 163);
            this.chkHideDepartment.Name = "chkHideDepartment";
            this.chkHideDepartment.Size = new System.Drawing.Size(48, 17);
            this.chkHideDepartment.TabIndex = 95;
            this.chkHideDepartment.Text = "Hide";
            this.chkHideDepartment.UseVisualStyleBackColor = false;
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.BackColor = System.Drawing.Color.Transparent;
            this.label117.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label117.Location = new System.Drawing.Point(6, 89);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(86, 14);
            this.label117.TabIndex = 85;
            this.label117.Text = "Department Info:";
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.BackColor = System.Drawing.Color.Transparent;
            this.label118.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label118.Location = new System.Drawing.Point(172, 47);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(92, 14);
            this.label118.TabIndex = 84;
            this.label118.Text = "Department Email:";
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.BackColor = System.Drawing.Color.Transparent;
            this.label119.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label119.Location = new System.Drawing.Point(6, 47);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(133, 14);
            this.label119.TabIndex = 83;
            this.label119.Text = "Department Display Name:";
            // 
            // tabPage1
            // 
            this.tabPage1.ImageIndex = 0;
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(425, 183);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "New Department";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // imgFODIconsLarge
            // 
            this.imgFODIconsLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgFODIconsLarge.ImageStream")));
            this.imgFODIconsLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imgFODIconsLarge.Images.SetKeyName(0, "departments_64.png");
            // 
            // ctrlDepartmentManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.panel2);
            this.Name = "ctrlDepartmentManager";
            this.Size = new System.Drawing.Size(726, 635);
            this.Load += new System.EventHandler(this.ctrlDepartmentManager_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDepartments)).EndInit();
            this.tabDepartmentManager.ResumeLayout(false);
            this.tabEditDepartment.ResumeLayout(false);
            this.tabEditDepartment.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Label lblSelectedDepartmentID;
        internal System.Windows.Forms.DataGridView dgDepartments;
        private System.Windows.Forms.TabControl tabDepartmentManager;
        private System.Windows.Forms.TabPage tabEditDepartment;
        private System.Windows.Forms.ComboBox cbWebsitesUpdateDepartment;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDepartmentUpdateInfo;
        private System.Windows.Forms.TextBox txtDepartmentUpdateEmail;
        private System.Windows.Forms.TextBox txtDepartmentUpdateName;
        private System.Windows.Forms.Button btnUpdateDepartment;
        private System.Windows.Forms.CheckBox chkHideDepartment;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.Label label119;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.ImageList imgFODIconsLarge;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDepartmentID;
        private System.Windows.Forms.DataGridViewImageColumn colEditDepartment;
        private System.Windows.Forms.DataGridViewImageColumn colDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDepartmentName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWebsite;
        private System.Windows.Forms.DataGridViewTextBoxColumn DepartmentEnabled;
    }
}
