namespace SyraLin
{
    partial class frmAddDepartment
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddDepartment));
            this.wizardAddNewWebsite = new DevComponents.DotNetBar.Wizard();
            this.wizPageEntry = new DevComponents.DotNetBar.WizardPage();
            this.txtAddDepartmentInfo = new System.Windows.Forms.TextBox();
            this.txtAddDepartmentEmail = new System.Windows.Forms.TextBox();
            this.txtAddDepartmentName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbWebsitesAddDepartment = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ribbonControl1 = new DevComponents.DotNetBar.RibbonControl();
            this.office2007StartButton1 = new DevComponents.DotNetBar.Office2007StartButton();
            this.statusStripInfo = new DevComponents.DotNetBar.Bar();
            this.txtEmpty = new DevComponents.DotNetBar.LabelItem();
            this.chkDeptHide = new System.Windows.Forms.CheckBox();
            this.wizardAddNewWebsite.SuspendLayout();
            this.wizPageEntry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusStripInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardAddNewWebsite
            // 
            this.wizardAddNewWebsite.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardAddNewWebsite.BackColor = System.Drawing.SystemColors.Control;
            this.wizardAddNewWebsite.Cursor = System.Windows.Forms.Cursors.Default;
            this.wizardAddNewWebsite.FinishButtonTabIndex = 3;
            this.wizardAddNewWebsite.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
            this.wizardAddNewWebsite.FooterStyle.BackColorGradientAngle = 90;
            this.wizardAddNewWebsite.FooterStyle.BorderBottomWidth = 1;
            this.wizardAddNewWebsite.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizardAddNewWebsite.FooterStyle.BorderLeftWidth = 1;
            this.wizardAddNewWebsite.FooterStyle.BorderRightWidth = 1;
            this.wizardAddNewWebsite.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizardAddNewWebsite.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
            this.wizardAddNewWebsite.FooterStyle.BorderTopWidth = 1;
            this.wizardAddNewWebsite.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizardAddNewWebsite.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizardAddNewWebsite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.wizardAddNewWebsite.FormAcceptButton = DevComponents.DotNetBar.eWizardFormAcceptButton.FinishAndNext;
            this.wizardAddNewWebsite.HeaderImage = global::SyraLin.Properties.Resources.departments_36;
            this.wizardAddNewWebsite.HeaderImageSize = new System.Drawing.Size(36, 36);
            this.wizardAddNewWebsite.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.wizardAddNewWebsite.HeaderStyle.BackColorGradientAngle = 90;
            this.wizardAddNewWebsite.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizardAddNewWebsite.HeaderStyle.BorderBottomWidth = 1;
            this.wizardAddNewWebsite.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizardAddNewWebsite.HeaderStyle.BorderLeftWidth = 1;
            this.wizardAddNewWebsite.HeaderStyle.BorderRightWidth = 1;
            this.wizardAddNewWebsite.HeaderStyle.BorderTopWidth = 1;
            this.wizardAddNewWebsite.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizardAddNewWebsite.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizardAddNewWebsite.HelpButtonVisible = false;
            this.wizardAddNewWebsite.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.wizardAddNewWebsite.Location = new System.Drawing.Point(0, 66);
            this.wizardAddNewWebsite.Name = "wizardAddNewWebsite";
            this.wizardAddNewWebsite.Size = new System.Drawing.Size(360, 365);
            this.wizardAddNewWebsite.TabIndex = 85;
            this.wizardAddNewWebsite.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wizPageEntry});
            // 
            // wizPageEntry
            // 
            this.wizPageEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wizPageEntry.AntiAlias = false;
            this.wizPageEntry.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wizPageEntry.Controls.Add(this.txtAddDepartmentInfo);
            this.wizPageEntry.Controls.Add(this.txtAddDepartmentEmail);
            this.wizPageEntry.Controls.Add(this.txtAddDepartmentName);
            this.wizPageEntry.Controls.Add(this.label4);
            this.wizPageEntry.Controls.Add(this.cbWebsitesAddDepartment);
            this.wizPageEntry.Controls.Add(this.label3);
            this.wizPageEntry.Controls.Add(this.label2);
            this.wizPageEntry.Controls.Add(this.label1);
            this.wizPageEntry.Location = new System.Drawing.Point(7, 72);
            this.wizPageEntry.Name = "wizPageEntry";
            this.wizPageEntry.PageDescription = "Use the wizard to add an additional department to a website.";
            this.wizPageEntry.PageTitle = "Add a new department.";
            this.wizPageEntry.Size = new System.Drawing.Size(346, 235);
            this.wizPageEntry.TabIndex = 7;
            // 
            // txtAddDepartmentInfo
            // 
            this.txtAddDepartmentInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddDepartmentInfo.ForeColor = System.Drawing.Color.Black;
            this.txtAddDepartmentInfo.Location = new System.Drawing.Point(17, 166);
            this.txtAddDepartmentInfo.Multiline = true;
            this.txtAddDepartmentInfo.Name = "txtAddDepartmentInfo";
            this.txtAddDepartmentInfo.Size = new System.Drawing.Size(323, 67);
            this.txtAddDepartmentInfo.TabIndex = 89;
            // 
            // txtAddDepartmentEmail
            // 
            this.txtAddDepartmentEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddDepartmentEmail.ForeColor = System.Drawing.Color.Black;
            this.txtAddDepartmentEmail.Location = new System.Drawing.Point(17, 116);
            this.txtAddDepartmentEmail.Name = "txtAddDepartmentEmail";
            this.txtAddDepartmentEmail.Size = new System.Drawing.Size(323, 20);
            this.txtAddDepartmentEmail.TabIndex = 88;
            // 
            // txtAddDepartmentName
            // 
            this.txtAddDepartmentName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddDepartmentName.ForeColor = System.Drawing.Color.Black;
            this.txtAddDepartmentName.Location = new System.Drawing.Point(17, 67);
            this.txtAddDepartmentName.Name = "txtAddDepartmentName";
            this.txtAddDepartmentName.Size = new System.Drawing.Size(323, 20);
            this.txtAddDepartmentName.TabIndex = 87;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(14, 150);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 13);
            this.label4.TabIndex = 86;
            this.label4.Text = "Department Info:";
            // 
            // cbWebsitesAddDepartment
            // 
            this.cbWebsitesAddDepartment.DropDownHeight = 50;
            this.cbWebsitesAddDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWebsitesAddDepartment.FormattingEnabled = true;
            this.cbWebsitesAddDepartment.IntegralHeight = false;
            this.cbWebsitesAddDepartment.Location = new System.Drawing.Point(17, 16);
            this.cbWebsitesAddDepartment.Name = "cbWebsitesAddDepartment";
            this.cbWebsitesAddDepartment.Size = new System.Drawing.Size(323, 21);
            this.cbWebsitesAddDepartment.TabIndex = 85;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(14, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 13);
            this.label3.TabIndex = 62;
            this.label3.Text = "Department Email:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(14, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 13);
            this.label2.TabIndex = 61;
            this.label2.Text = "Department Name:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(14, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(255, 13);
            this.label1.TabIndex = 60;
            this.label1.Text = "Select website to create this department in:";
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
            this.ribbonControl1.Size = new System.Drawing.Size(348, 68);
            this.ribbonControl1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonControl1.TabGroupHeight = 14;
            this.ribbonControl1.TabIndex = 104;
            this.ribbonControl1.Text = "ribbonControl1";
            // 
            // office2007StartButton1
            // 
            this.office2007StartButton1.AutoExpandOnClick = true;
            this.office2007StartButton1.CanCustomize = false;
            this.office2007StartButton1.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.office2007StartButton1.Image = global::SyraLin.Properties.Resources.departments_64;
            this.office2007StartButton1.ImageFixedSize = new System.Drawing.Size(63, 63);
            this.office2007StartButton1.ImagePaddingHorizontal = 2;
            this.office2007StartButton1.ImagePaddingVertical = 2;
            this.office2007StartButton1.Name = "office2007StartButton1";
            this.office2007StartButton1.ShowSubItems = false;
            this.office2007StartButton1.Text = "&File";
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
            this.statusStripInfo.Location = new System.Drawing.Point(0, 421);
            this.statusStripInfo.Name = "statusStripInfo";
            this.statusStripInfo.RoundCorners = false;
            this.statusStripInfo.Size = new System.Drawing.Size(348, 17);
            this.statusStripInfo.Stretch = true;
            this.statusStripInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.statusStripInfo.TabIndex = 105;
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
            // chkDeptHide
            // 
            this.chkDeptHide.AutoSize = true;
            this.chkDeptHide.BackColor = System.Drawing.SystemColors.MenuBar;
            this.chkDeptHide.Location = new System.Drawing.Point(24, 393);
            this.chkDeptHide.Name = "chkDeptHide";
            this.chkDeptHide.Size = new System.Drawing.Size(48, 17);
            this.chkDeptHide.TabIndex = 106;
            this.chkDeptHide.Text = "Hide";
            this.chkDeptHide.UseVisualStyleBackColor = false;
            // 
            // frmAddDepartment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.ClientSize = new System.Drawing.Size(348, 438);
            this.ControlBox = false;
            this.Controls.Add(this.chkDeptHide);
            this.Controls.Add(this.statusStripInfo);
            this.Controls.Add(this.wizardAddNewWebsite);
            this.Controls.Add(this.ribbonControl1);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddDepartment";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2007Black;
            this.Tag = " ";
            this.Load += new System.EventHandler(this.frmAddDepartment_Load);
            this.wizardAddNewWebsite.ResumeLayout(false);
            this.wizPageEntry.ResumeLayout(false);
            this.wizPageEntry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusStripInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevComponents.DotNetBar.Wizard wizardAddNewWebsite;
        private DevComponents.DotNetBar.WizardPage wizPageEntry;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.RibbonControl ribbonControl1;
        private DevComponents.DotNetBar.Office2007StartButton office2007StartButton1;
        private DevComponents.DotNetBar.Bar statusStripInfo;
        private DevComponents.DotNetBar.LabelItem txtEmpty;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbWebsitesAddDepartment;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtAddDepartmentName;
        private System.Windows.Forms.TextBox txtAddDepartmentEmail;
        private System.Windows.Forms.TextBox txtAddDepartmentInfo;
        private System.Windows.Forms.CheckBox chkDeptHide;
    }
}
