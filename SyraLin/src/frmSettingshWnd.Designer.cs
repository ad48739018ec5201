namespace SyraLin
{
    partial class frmSettingshWnd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettingshWnd));
            this.imgListMediums = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.node1 = new Crownwood.DotNetMagic.Controls.Node();
            this.panelSettingsPath = new System.Windows.Forms.Panel();
            this.panelSettingsContainer = new System.Windows.Forms.Panel();
            this.barSettingsStatus = new DevComponents.DotNetBar.Bar();
            this.ribbonSettings = new DevComponents.DotNetBar.RibbonControl();
            ((System.ComponentModel.ISupportInitialize)(this.barSettingsStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // imgListMediums
            // 
            this.imgListMediums.Images.AddStrip(new System.Drawing.Bitmap(16 * 10, 16)); // blank placeholders: the list art is missing
            this.imgListMediums.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(228)))));
            this.imgListMediums.Images.SetKeyName(0, "");
            this.imgListMediums.Images.SetKeyName(1, "");
            this.imgListMediums.Images.SetKeyName(2, "");
            this.imgListMediums.Images.SetKeyName(3, "");
            this.imgListMediums.Images.SetKeyName(4, "");
            this.imgListMediums.Images.SetKeyName(5, "");
            this.imgListMediums.Images.SetKeyName(6, "");
            this.imgListMediums.Images.SetKeyName(7, "");
            this.imgListMediums.Images.SetKeyName(8, "groupSyralin.PNG");
            this.imgListMediums.Images.SetKeyName(9, "help1.gif");
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ShowAlways = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.CheckFileExists = false;
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // node1
            // 
            this.node1.Checked = false;
            this.node1.Text = "Available Websites";
            // 
            // panelSettingsPath
            // 
            this.panelSettingsPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSettingsPath.BackColor = System.Drawing.Color.White;
            this.panelSettingsPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSettingsPath.Location = new System.Drawing.Point(6, 33);
            this.panelSettingsPath.Name = "panelSettingsPath";
            this.panelSettingsPath.Size = new System.Drawing.Size(743, 25);
            this.panelSettingsPath.TabIndex = 14;
            // 
            // panelSettingsContainer
            // 
            this.panelSettingsContainer.BackColor = System.Drawing.Color.White;
            this.panelSettingsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSettingsContainer.Location = new System.Drawing.Point(4, 66);
            this.panelSettingsContainer.Name = "panelSettingsContainer";
            this.panelSettingsContainer.Size = new System.Drawing.Size(750, 513);
            this.panelSettingsContainer.TabIndex = 13;
            // 
            // barSettingsStatus
            // 
            this.barSettingsStatus.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.barSettingsStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barSettingsStatus.Location = new System.Drawing.Point(4, 579);
            this.barSettingsStatus.Name = "barSettingsStatus";
            this.barSettingsStatus.Size = new System.Drawing.Size(750, 25);
            this.barSettingsStatus.Stretch = true;
            this.barSettingsStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barSettingsStatus.TabIndex = 12;
            this.barSettingsStatus.TabStop = false;
            this.barSettingsStatus.Text = "bar1";
            // 
            // ribbonSettings
            // 
            this.ribbonSettings.AutoExpand = false;
            this.ribbonSettings.CanCustomize = false;
            this.ribbonSettings.CaptionVisible = true;
            this.ribbonSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonSettings.EnableQatPlacement = false;
            this.ribbonSettings.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.ribbonSettings.Location = new System.Drawing.Point(4, 1);
            this.ribbonSettings.Name = "ribbonSettings";
            this.ribbonSettings.Office2007ColorTable = DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black;
            this.ribbonSettings.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.ribbonSettings.Size = new System.Drawing.Size(750, 65);
            this.ribbonSettings.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonSettings.TabGroupHeight = 14;
            this.ribbonSettings.TabIndex = 11;
            this.ribbonSettings.UseCustomizeDialog = false;
            // 
            // frmSettingshWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(758, 606);
            this.Controls.Add(this.panelSettingsPath);
            this.Controls.Add(this.panelSettingsContainer);
            this.Controls.Add(this.barSettingsStatus);
            this.Controls.Add(this.ribbonSettings);
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmSettingshWnd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Preferences and Settings";
            this.Load += new System.EventHandler(this.frmSettingshWnd_Load);
            this.Shown += new System.EventHandler(this.frmSettingshWnd_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSettingshWnd_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.barSettingsStatus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        internal System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        internal System.Windows.Forms.ImageList imgListMediums;
        private Crownwood.DotNetMagic.Controls.Node node1;
        private System.Windows.Forms.Panel panelSettingsPath;
        private System.Windows.Forms.Panel panelSettingsContainer;
        private DevComponents.DotNetBar.Bar barSettingsStatus;
        private DevComponents.DotNetBar.RibbonControl ribbonSettings;
    }
}
