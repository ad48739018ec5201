namespace Launcher
{
    partial class frmLauncher
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLauncher));
            this.webBrowserBelvirioSite = new System.Windows.Forms.WebBrowser();
            this.panelOptionsAndInfo = new System.Windows.Forms.Panel();
            this.btnStartSyraLin = new DevComponents.DotNetBar.ButtonX();
            this.lblXferRate = new DevComponents.DotNetBar.LabelX();
            this.lblDownloadingVersion = new DevComponents.DotNetBar.LabelX();
            this.progressDownloading = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.lblStatus = new DevComponents.DotNetBar.LabelX();
            this.barIMStatuses = new DevComponents.DotNetBar.Bar();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            System.Windows.Forms.PictureBox picLogoBanner = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            System.Windows.Forms.TableLayoutPanel launcherLayout = new System.Windows.Forms.TableLayoutPanel();
            this.chkEnableFireWallPorts = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelOptionsAndInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barIMStatuses)).BeginInit();
            this.barIMStatuses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picLogoBanner)).BeginInit();
            this.panel1.SuspendLayout();
            launcherLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // webBrowserBelvirioSite
            // 
            this.webBrowserBelvirioSite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserBelvirioSite.Location = new System.Drawing.Point(3, 3);
            this.webBrowserBelvirioSite.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserBelvirioSite.Name = "webBrowserBelvirioSite";
            this.webBrowserBelvirioSite.Size = new System.Drawing.Size(250, 207);
            this.webBrowserBelvirioSite.TabIndex = 13;
            this.webBrowserBelvirioSite.Url = new System.Uri("http://updates.example/UPDATES/NEWSPAGE", System.UriKind.Absolute);
            // 
            // panelOptionsAndInfo
            // 
            this.panelOptionsAndInfo.BackColor = System.Drawing.Color.White;
            this.panelOptionsAndInfo.Controls.Add(this.pictureBox1);
            this.panelOptionsAndInfo.Controls.Add(this.chkEnableFireWallPorts);
            this.panelOptionsAndInfo.Controls.Add(this.btnStartSyraLin);
            this.panelOptionsAndInfo.Controls.Add(this.lblXferRate);
            this.panelOptionsAndInfo.Controls.Add(this.lblDownloadingVersion);
            this.panelOptionsAndInfo.Controls.Add(this.progressDownloading);
            this.panelOptionsAndInfo.Controls.Add(this.lblStatus);
            this.panelOptionsAndInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOptionsAndInfo.Location = new System.Drawing.Point(259, 3);
            this.panelOptionsAndInfo.Name = "panelOptionsAndInfo";
            this.panelOptionsAndInfo.Size = new System.Drawing.Size(265, 207);
            this.panelOptionsAndInfo.TabIndex = 12;
            // 
            // btnStartSyraLin
            // 
            this.btnStartSyraLin.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStartSyraLin.ColorTable = DevComponents.DotNetBar.eButtonColor.Mac;
            this.btnStartSyraLin.FocusCuesEnabled = false;
            this.btnStartSyraLin.Image = ((System.Drawing.Image)(resources.GetObject("btnStartSyraLin.Image")));
            this.btnStartSyraLin.Location = new System.Drawing.Point(101, 153);
            this.btnStartSyraLin.Name = "btnStartSyraLin";
            this.btnStartSyraLin.Size = new System.Drawing.Size(159, 28);
            this.btnStartSyraLin.TabIndex = 21;
            this.btnStartSyraLin.Text = "Start SyraLin";
            this.btnStartSyraLin.Click += new System.EventHandler(this.btnStartSyraLin_Click);
            // 
            // lblXferRate
            // 
            this.lblXferRate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblXferRate.BackColor = System.Drawing.Color.Transparent;
            this.lblXferRate.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblXferRate.Location = new System.Drawing.Point(3, 75);
            this.lblXferRate.Name = "lblXferRate";
            this.lblXferRate.Size = new System.Drawing.Size(253, 14);
            this.lblXferRate.TabIndex = 19;
            this.lblXferRate.Text = "Download Rate: 0kbs";
            this.lblXferRate.TextAlignment = System.Drawing.StringAlignment.Far;
            this.lblXferRate.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblXferRate.Visible = false;
            this.lblXferRate.WordWrap = true;
            // 
            // lblDownloadingVersion
            // 
            this.lblDownloadingVersion.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDownloadingVersion.Location = new System.Drawing.Point(3, 3);
            this.lblDownloadingVersion.Name = "lblDownloadingVersion";
            this.lblDownloadingVersion.Size = new System.Drawing.Size(156, 16);
            this.lblDownloadingVersion.TabIndex = 20;
            this.lblDownloadingVersion.Text = "Downloading Version:";
            this.lblDownloadingVersion.Visible = false;
            // 
            // progressDownloading
            // 
            this.progressDownloading.Location = new System.Drawing.Point(3, 46);
            this.progressDownloading.MaximumSize = new System.Drawing.Size(480, 23);
            this.progressDownloading.Name = "progressDownloading";
            this.progressDownloading.Size = new System.Drawing.Size(257, 23);
            this.progressDownloading.TabIndex = 0;
            this.progressDownloading.Text = "Status";
            this.progressDownloading.TextVisible = true;
            this.progressDownloading.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(3, 20);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(208, 20);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "Checking for updates...";
            // 
            // barIMStatuses
            // 
            this.barIMStatuses.AccessibleDescription = "bar1 (bar1)";
            this.barIMStatuses.AccessibleName = "bar1";
            this.barIMStatuses.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barIMStatuses.AutoCreateCaptionMenu = false;
            this.barIMStatuses.BarType = DevComponents.DotNetBar.eBarType.MenuBar;
            this.barIMStatuses.CanAutoHide = false;
            this.barIMStatuses.CanCustomize = false;
            this.barIMStatuses.CanDockLeft = false;
            this.barIMStatuses.CanDockRight = false;
            this.barIMStatuses.CanDockTab = false;
            this.barIMStatuses.CanDockTop = false;
            this.barIMStatuses.CanReorderTabs = false;
            this.barIMStatuses.Controls.Add(this.labelX5);
            this.barIMStatuses.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barIMStatuses.Location = new System.Drawing.Point(0, 287);
            this.barIMStatuses.Name = "barIMStatuses";
            this.barIMStatuses.Size = new System.Drawing.Size(527, 25);
            this.barIMStatuses.Stretch = true;
            this.barIMStatuses.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barIMStatuses.TabIndex = 11;
            this.barIMStatuses.TabStop = false;
            this.barIMStatuses.Text = "bar1";
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelX5.Location = new System.Drawing.Point(0, 0);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(307, 25);
            this.labelX5.TabIndex = 0;
            // 
            // picLogoBanner
            // 
            picLogoBanner.Dock = System.Windows.Forms.DockStyle.Fill;
            picLogoBanner.Image = ((System.Drawing.Image)(resources.GetObject("picLogoBanner.Image")));
            picLogoBanner.Location = new System.Drawing.Point(0, 0);
            picLogoBanner.Name = "picLogoBanner";
            picLogoBanner.Size = new System.Drawing.Size(527, 74);
            picLogoBanner.TabIndex = 0;
            picLogoBanner.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(picLogoBanner);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(527, 74);
            this.panel1.TabIndex = 16;
            // 
            // launcherLayout
            // 
            launcherLayout.BackColor = System.Drawing.Color.White;
            launcherLayout.ColumnCount = 2;
            launcherLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.62543F));
            launcherLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.37457F));
            launcherLayout.Controls.Add(this.webBrowserBelvirioSite, 0, 0);
            launcherLayout.Controls.Add(this.panelOptionsAndInfo, 1, 0);
            launcherLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            launcherLayout.Location = new System.Drawing.Point(0, 74);
            launcherLayout.Name = "launcherLayout";
            launcherLayout.RowCount = 1;
            launcherLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            launcherLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 213F));
            launcherLayout.Size = new System.Drawing.Size(527, 213);
            launcherLayout.TabIndex = 15;
            // 
            // chkEnableFireWallPorts
            // 
            this.chkEnableFireWallPorts.Checked = global::Launcher.Properties.Settings.Default.BehindFireWall;
            this.chkEnableFireWallPorts.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Launcher.Properties.Settings.Default, "BehindFireWall", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkEnableFireWallPorts.FocusCuesEnabled = false;
            this.chkEnableFireWallPorts.Location = new System.Drawing.Point(26, 187);
            this.chkEnableFireWallPorts.Name = "chkEnableFireWallPorts";
            this.chkEnableFireWallPorts.Size = new System.Drawing.Size(234, 17);
            this.chkEnableFireWallPorts.TabIndex = 22;
            this.chkEnableFireWallPorts.Text = "I am behind a firewall.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 187);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(17, 17);
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            // 
            // frmLauncher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(517, 302);
            this.Controls.Add(launcherLayout);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.barIMStatuses);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FlattenMDIBorder = false;
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(533, 338);
            this.MinimumSize = new System.Drawing.Size(533, 338);
            this.Name = "frmLauncher";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Welcome To SyraLin !";
            this.Load += new System.EventHandler(this.frmLauncher_Load);
            this.panelOptionsAndInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barIMStatuses)).EndInit();
            this.barIMStatuses.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(picLogoBanner)).EndInit();
            this.panel1.ResumeLayout(false);
            launcherLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.WebBrowser webBrowserBelvirioSite;
        private DevComponents.DotNetBar.LabelX lblStatus;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressDownloading;
        private DevComponents.DotNetBar.Bar barIMStatuses;
        private DevComponents.DotNetBar.LabelX labelX5;
        private System.Windows.Forms.Panel panelOptionsAndInfo;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.LabelX lblXferRate;
        private DevComponents.DotNetBar.LabelX lblDownloadingVersion;
        private DevComponents.DotNetBar.ButtonX btnStartSyraLin;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkEnableFireWallPorts;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
