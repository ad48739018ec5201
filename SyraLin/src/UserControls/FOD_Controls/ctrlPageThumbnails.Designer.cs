namespace SyraLin.UserControls.FOD_Controls
{
    partial class ctrlPageThumbnails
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
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.chkCacheThumbnail = new System.Windows.Forms.CheckBox();
            this.numericUpDownCacheDays = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.chkDelayThumbnail = new System.Windows.Forms.CheckBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelPageThumbnailViewer = new System.Windows.Forms.Panel();
            this.btnOpenFolder = new DevComponents.DotNetBar.ButtonX();
            this.btnChooseDirectory = new DevComponents.DotNetBar.ButtonX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.txtSaveFileToLocation = new System.Windows.Forms.TextBox();
            this.itemPanel2 = new DevComponents.DotNetBar.ItemPanel();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.columnContainer = new DevComponents.DotNetBar.ItemContainer();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCacheDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelPageThumbnailViewer.SuspendLayout();
            this.SuspendLayout();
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
            this.labelX1.TabIndex = 166;
            this.labelX1.Text = "Page Thumbnails";
            // 
            // chkCacheThumbnail
            // 
            this.chkCacheThumbnail.AutoSize = true;
            this.chkCacheThumbnail.Location = new System.Drawing.Point(39, 202);
            this.chkCacheThumbnail.Name = "chkCacheThumbnail";
            this.chkCacheThumbnail.Size = new System.Drawing.Size(114, 17);
            this.chkCacheThumbnail.TabIndex = 170;
            this.chkCacheThumbnail.Text = "Cache Thumbnails";
            this.chkCacheThumbnail.UseVisualStyleBackColor = true;
            this.chkCacheThumbnail.CheckedChanged += new System.EventHandler(this.chkCacheThumbnail_Click);
            // 
            // numericUpDownCacheDays
            // 
            this.numericUpDownCacheDays.Location = new System.Drawing.Point(160, 200);
            this.numericUpDownCacheDays.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownCacheDays.Name = "numericUpDownCacheDays";
            this.numericUpDownCacheDays.Size = new System.Drawing.Size(39, 20);
            this.numericUpDownCacheDays.TabIndex = 175;
            this.numericUpDownCacheDays.Visible = false;
            this.numericUpDownCacheDays.ValueChanged += new System.EventHandler(this.numericUpDownCacheDays_ValueChanged);
            this.numericUpDownCacheDays.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreventInput_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(204, 203);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 176;
            this.label1.Text = "(days)";
            this.label1.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(202, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 172;
            this.label5.Text = "(seconds)";
            // 
            // chkDelayThumbnail
            // 
            this.chkDelayThumbnail.AutoSize = true;
            this.chkDelayThumbnail.Location = new System.Drawing.Point(36, 126);
            this.chkDelayThumbnail.Name = "chkDelayThumbnail";
            this.chkDelayThumbnail.Size = new System.Drawing.Size(102, 17);
            this.chkDelayThumbnail.TabIndex = 167;
            this.chkDelayThumbnail.Text = "DelayThumbnail";
            this.chkDelayThumbnail.UseVisualStyleBackColor = true;
            this.chkDelayThumbnail.CheckedChanged += new System.EventHandler(this.chkDelayThumbnail_Click);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(157, 125);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(39, 20);
            this.numericUpDown1.TabIndex = 168;
            this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            this.numericUpDown1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreventInput_KeyDown);
            // 
            // labelX2
            // 
            this.labelX2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX2.Location = new System.Drawing.Point(27, 96);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(482, 23);
            this.labelX2.TabIndex = 177;
            this.labelX2.Text = "Use this setting if your website uses redirects.";
            // 
            // labelX3
            // 
            this.labelX3.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX3.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX3.Location = new System.Drawing.Point(27, 171);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(482, 23);
            this.labelX3.TabIndex = 178;
            this.labelX3.Text = "Cache your thumbnails for faster loading";
            this.labelX3.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelX3);
            this.panel1.Controls.Add(this.labelX2);
            this.panel1.Controls.Add(this.chkCacheThumbnail);
            this.panel1.Controls.Add(this.numericUpDownCacheDays);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.chkDelayThumbnail);
            this.panel1.Controls.Add(this.numericUpDown1);
            this.panel1.Controls.Add(this.labelX1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(726, 635);
            this.panel1.TabIndex = 179;
            // 
            // panelPageThumbnailViewer
            // 
            this.panelPageThumbnailViewer.Controls.Add(this.btnOpenFolder);
            this.panelPageThumbnailViewer.Controls.Add(this.btnChooseDirectory);
            this.panelPageThumbnailViewer.Controls.Add(this.labelX12);
            this.panelPageThumbnailViewer.Controls.Add(this.txtSaveFileToLocation);
            this.panelPageThumbnailViewer.Controls.Add(this.itemPanel2);
            this.panelPageThumbnailViewer.Controls.Add(this.labelX4);
            this.panelPageThumbnailViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPageThumbnailViewer.Location = new System.Drawing.Point(0, 0);
            this.panelPageThumbnailViewer.Name = "panelPageThumbnailViewer";
            this.panelPageThumbnailViewer.Size = new System.Drawing.Size(726, 635);
            this.panelPageThumbnailViewer.TabIndex = 179;
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOpenFolder.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOpenFolder.Location = new System.Drawing.Point(432, 107);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new System.Drawing.Size(102, 23);
            this.btnOpenFolder.TabIndex = 186;
            this.btnOpenFolder.Text = "Open Folder";
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // btnChooseDirectory
            // 
            this.btnChooseDirectory.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnChooseDirectory.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnChooseDirectory.Location = new System.Drawing.Point(324, 107);
            this.btnChooseDirectory.Name = "btnChooseDirectory";
            this.btnChooseDirectory.Size = new System.Drawing.Size(102, 23);
            this.btnChooseDirectory.TabIndex = 185;
            this.btnChooseDirectory.Text = "Choose Folder";
            this.btnChooseDirectory.Click += new System.EventHandler(this.btnChooseDirectory_Click);
            // 
            // labelX12
            // 
            this.labelX12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX12.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX12.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX12.Location = new System.Drawing.Point(27, 78);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(311, 23);
            this.labelX12.TabIndex = 184;
            this.labelX12.Text = "Thumbnail Images:  Directory to place thumbnail images.";
            // 
            // txtSaveFileToLocation
            // 
            this.txtSaveFileToLocation.Location = new System.Drawing.Point(27, 110);
            this.txtSaveFileToLocation.Name = "txtSaveFileToLocation";
            this.txtSaveFileToLocation.ReadOnly = true;
            this.txtSaveFileToLocation.Size = new System.Drawing.Size(288, 20);
            this.txtSaveFileToLocation.TabIndex = 183;
            // 
            // itemPanel2
            // 
            this.itemPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemPanel2.AutoScroll = true;
            this.itemPanel2.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel2.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel2.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel2.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanel2.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel2.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel2.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel2.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel2.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel2.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel2.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel2.BackgroundStyle.PaddingRight = 1;
            this.itemPanel2.BackgroundStyle.PaddingTop = 1;
            this.itemPanel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemPanel2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.columnContainer});
            this.itemPanel2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel2.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.itemPanel2.Location = new System.Drawing.Point(14, 151);
            this.itemPanel2.Name = "itemPanel2";
            this.itemPanel2.Size = new System.Drawing.Size(697, 448);
            this.itemPanel2.TabIndex = 182;
            this.itemPanel2.Text = "itemPanel2";
            // 
            // labelItem1
            // 
            this.labelItem1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.PaddingBottom = 1;
            this.labelItem1.PaddingLeft = 1;
            this.labelItem1.PaddingRight = 1;
            this.labelItem1.PaddingTop = 1;
            this.labelItem1.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem1.Text = "<b>Thumbnail Image(s)</b>";
            // 
            // columnContainer
            // 
            this.columnContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.columnContainer.MultiLine = true;
            this.columnContainer.Name = "columnContainer";
            // 
            // labelX4
            // 
            this.labelX4.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX4.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX4.Location = new System.Drawing.Point(14, 26);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(482, 23);
            this.labelX4.TabIndex = 179;
            this.labelX4.Text = "Page Thumbnails";
            // 
            // ctrlPageThumbnails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelPageThumbnailViewer);
            this.Name = "ctrlPageThumbnails";
            this.Size = new System.Drawing.Size(726, 635);
            this.Load += new System.EventHandler(this.ctrlPageThumbnails_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCacheDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelPageThumbnailViewer.ResumeLayout(false);
            this.panelPageThumbnailViewer.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.CheckBox chkCacheThumbnail;
        private System.Windows.Forms.NumericUpDown numericUpDownCacheDays;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkDelayThumbnail;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelPageThumbnailViewer;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.ItemPanel itemPanel2;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ItemContainer columnContainer;
        private DevComponents.DotNetBar.ButtonX btnChooseDirectory;
        private DevComponents.DotNetBar.LabelX labelX12;
        private System.Windows.Forms.TextBox txtSaveFileToLocation;
        private DevComponents.DotNetBar.ButtonX btnOpenFolder;
    }
}
