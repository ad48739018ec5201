namespace SyraLin.UserControls.FOD_Controls
{
    using System;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Drawing;
    using CSAPIOBJRef.APIObjects;
    using SyraLin.Properties;

    public partial class ctrlWebsiteManager : UserControl
    {
        private IContainer components;
        internal DataGridView dgWebsites;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DataGridViewTextBoxColumn colDepartmentID;
        private DataGridViewImageColumn colEditDepartment;
        private DataGridViewImageColumn colDelete;
        private DataGridViewCheckBoxColumn colIsPrimarySite;
        private DataGridViewTextBoxColumn colWebsite;
        private DataGridViewCheckBoxColumn colSkipCollection;
        private DataGridViewCheckBoxColumn colForceDept;
        private DataGridViewCheckBoxColumn colRequireInfo;
        private DataGridViewCheckBoxColumn colRequireCaptcha;

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            this.dgWebsites = new DataGridView();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.colDepartmentID = new DataGridViewTextBoxColumn();
            this.colEditDepartment = new DataGridViewImageColumn();
            this.colDelete = new DataGridViewImageColumn();
            this.colIsPrimarySite = new DataGridViewCheckBoxColumn();
            this.colWebsite = new DataGridViewTextBoxColumn();
            this.colSkipCollection = new DataGridViewCheckBoxColumn();
            this.colForceDept = new DataGridViewCheckBoxColumn();
            this.colRequireInfo = new DataGridViewCheckBoxColumn();
            this.colRequireCaptcha = new DataGridViewCheckBoxColumn();
            ((ISupportInitialize)this.dgWebsites).BeginInit();
            base.SuspendLayout();
            this.dgWebsites.AllowUserToAddRows = false;
            this.dgWebsites.AllowUserToDeleteRows = false;
            this.dgWebsites.AllowUserToResizeColumns = false;
            this.dgWebsites.AllowUserToResizeRows = false;
            this.dgWebsites.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgWebsites.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgWebsites.BackgroundColor = Color.White;
            this.dgWebsites.BorderStyle = BorderStyle.None;
            this.dgWebsites.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgWebsites.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgWebsites.Columns.AddRange(new DataGridViewColumn[] { this.colDepartmentID, this.colEditDepartment, this.colDelete, this.colIsPrimarySite, this.colWebsite, this.colSkipCollection, this.colForceDept, this.colRequireInfo, this.colRequireCaptcha });
            this.dgWebsites.Location = new Point(0, 150);
            this.dgWebsites.MultiSelect = false;
            this.dgWebsites.Name = "dgWebsites";
            this.dgWebsites.RowHeadersVisible = false;
            this.dgWebsites.RowHeadersWidth = 20;
            this.dgWebsites.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgWebsites.ScrollBars = ScrollBars.Vertical;
            this.dgWebsites.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgWebsites.ShowEditingIcon = false;
            this.dgWebsites.Size = new Size(0x2d3, 0x1e5);
            this.dgWebsites.TabIndex = 80;
            this.dgWebsites.CellContentClick += new DataGridViewCellEventHandler(this.dgWebsites_CellContentClick);
            this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelX1.ForeColor = SystemColors.ControlText;
            this.labelX1.Location = new Point(14, 0x1a);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(0x1e2, 0x17);
            this.labelX1.TabIndex = 0xa4;
            this.labelX1.Text = "Multiple Website Support";
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.Image = Resources.multisite_18;
            this.buttonX1.Location = new Point(5, 0x76);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new Size(0x65, 0x17);
            this.buttonX1.TabIndex = 0xa5;
            this.buttonX1.Text = "New Website";
            this.buttonX1.Click += new EventHandler(this.newWebsiteToolStripMenuItem_Click);
            this.colDepartmentID.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colDepartmentID.DefaultCellStyle = style;
            this.colDepartmentID.HeaderText = "Column1";
            this.colDepartmentID.Name = "colDepartmentID";
            this.colDepartmentID.ReadOnly = true;
            this.colDepartmentID.Visible = false;
            this.colEditDepartment.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colEditDepartment.FillWeight = 20f;
            this.colEditDepartment.HeaderText = "";
            this.colEditDepartment.Image = Resources.icon_world;
            this.colEditDepartment.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.colEditDepartment.MinimumWidth = 20;
            this.colEditDepartment.Name = "colEditDepartment";
            this.colEditDepartment.Width = 20;
            this.colDelete.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colDelete.FillWeight = 20f;
            this.colDelete.HeaderText = "";
            this.colDelete.Image = Resources.icon_delete;
            this.colDelete.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.colDelete.MinimumWidth = 20;
            this.colDelete.Name = "colDelete";
            this.colDelete.Width = 20;
            this.colIsPrimarySite.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colIsPrimarySite.FillWeight = 80f;
            this.colIsPrimarySite.HeaderText = "Primary Site";
            this.colIsPrimarySite.MinimumWidth = 70;
            this.colIsPrimarySite.Name = "colIsPrimarySite";
            this.colIsPrimarySite.ReadOnly = true;
            this.colIsPrimarySite.Width = 70;
            this.colWebsite.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colWebsite.FillWeight = 183.9073f;
            this.colWebsite.HeaderText = "Website";
            this.colWebsite.Name = "colWebsite";
            this.colWebsite.ReadOnly = true;
            this.colSkipCollection.FillWeight = 116.444f;
            this.colSkipCollection.HeaderText = "Skip Collection Window";
            this.colSkipCollection.MinimumWidth = 15;
            this.colSkipCollection.Name = "colSkipCollection";
            this.colSkipCollection.ToolTipText = "Check Option to Skip Customer Information Collection Window.";
            this.colForceDept.FillWeight = 76.59566f;
            this.colForceDept.HeaderText = "Force Dept";
            this.colForceDept.Name = "colForceDept";
            this.colForceDept.Resizable = DataGridViewTriState.True;
            this.colForceDept.ToolTipText = "Check option to select Department before chat";
            this.colRequireInfo.FillWeight = 84.39751f;
            this.colRequireInfo.HeaderText = "Require Visitor Email";
            this.colRequireInfo.MinimumWidth = 10;
            this.colRequireInfo.Name = "colRequireInfo";
            this.colRequireCaptcha.FillWeight = 71.98679f;
            this.colRequireCaptcha.HeaderText = "Require Captcha";
            this.colRequireCaptcha.Name = "colRequireCaptcha";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.Controls.Add(this.buttonX1);
            base.Controls.Add(this.labelX1);
            base.Controls.Add(this.dgWebsites);
            base.Name = "ctrlWebsiteManager";
            base.Size = new Size(0x2da, 0x27b);
            base.Load += new EventHandler(this.ctrlWebsiteManager_Load);
            ((ISupportInitialize)this.dgWebsites).EndInit();
            base.ResumeLayout(false);
        }
    }
}
