namespace SyraLin.UserControls.Setttings_Controls
{
    partial class ctlSettings_StartupOptions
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSettings_StartupOptions));
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.explorerBarGroupItem4 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.btnStartupOptions = new DevComponents.DotNetBar.ButtonItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.cmbSignInAs = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.imgSignInAs = new System.Windows.Forms.ImageList(this.components);
            this.chkReconnectOnDisconnect = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkRememberMe = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSignInOnStart = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkLaunchOnStartup = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.explorerFeatureOnDemand = new DevComponents.DotNetBar.ExplorerBar();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerFeatureOnDemand)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX5
            // 
            this.labelX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelX5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX5.Location = new System.Drawing.Point(12, 10);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(482, 23);
            this.labelX5.TabIndex = 23;
            this.labelX5.Text = "Manage Application Startup Options";
            // 
            // explorerBarGroupItem4
            // 
            // 
            // 
            // 
            this.explorerBarGroupItem4.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.explorerBarGroupItem4.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem4.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItem4.BackStyle.BorderColor = System.Drawing.Color.White;
            this.explorerBarGroupItem4.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem4.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItem4.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem4.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItem4.CanCustomize = false;
            this.explorerBarGroupItem4.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerBarGroupItem4.DropShadow = false;
            this.explorerBarGroupItem4.ExpandButtonVisible = false;
            this.explorerBarGroupItem4.Expanded = true;
            this.explorerBarGroupItem4.Image = global::SyraLin.Properties.Resources.startup_32;
            this.explorerBarGroupItem4.ImageIndex = 0;
            this.explorerBarGroupItem4.Name = "explorerBarGroupItem4";
            this.explorerBarGroupItem4.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Card;
            this.explorerBarGroupItem4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnStartupOptions});
            this.explorerBarGroupItem4.Text = "Startup Options";
            // 
            // 
            // 
            this.explorerBarGroupItem4.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem4.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(215)))), ((int)(((byte)(224)))));
            this.explorerBarGroupItem4.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem4.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            // 
            // 
            // 
            this.explorerBarGroupItem4.TitleStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem4.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(215)))), ((int)(((byte)(224)))));
            this.explorerBarGroupItem4.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem4.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem4.TitleStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            // 
            // btnStartupOptions
            // 
            this.btnStartupOptions.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnStartupOptions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStartupOptions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.btnStartupOptions.HotFontUnderline = true;
            this.btnStartupOptions.HotForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.btnStartupOptions.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Underline;
            this.btnStartupOptions.ImagePaddingHorizontal = 8;
            this.btnStartupOptions.Name = "btnStartupOptions";
            this.btnStartupOptions.Text = "Manage Startup Options";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelX2);
            this.panel1.Controls.Add(this.cmbSignInAs);
            this.panel1.Controls.Add(this.chkReconnectOnDisconnect);
            this.panel1.Controls.Add(this.chkRememberMe);
            this.panel1.Controls.Add(this.chkSignInOnStart);
            this.panel1.Controls.Add(this.chkLaunchOnStartup);
            this.panel1.Controls.Add(this.labelX5);
            this.panel1.Controls.Add(this.labelX3);
            this.panel1.Controls.Add(this.labelX1);
            this.panel1.Location = new System.Drawing.Point(200, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(543, 517);
            this.panel1.TabIndex = 28;
            // 
            // labelX2
            // 
            this.labelX2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX2.Location = new System.Drawing.Point(12, 199);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(513, 23);
            this.labelX2.TabIndex = 29;
            this.labelX2.Text = "Connection Options";
            // 
            // cmbSignInAs
            // 
            this.cmbSignInAs.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbSignInAs.DisplayMember = "Text";
            this.cmbSignInAs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSignInAs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSignInAs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSignInAs.FormattingEnabled = true;
            this.cmbSignInAs.Images = this.imgSignInAs;
            this.cmbSignInAs.ItemHeight = 16;
            this.cmbSignInAs.Location = new System.Drawing.Point(12, 228);
            this.cmbSignInAs.Name = "cmbSignInAs";
            this.cmbSignInAs.Size = new System.Drawing.Size(219, 22);
            this.cmbSignInAs.TabIndex = 28;
            this.cmbSignInAs.WatermarkFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSignInAs.SelectionChangeCommitted += new System.EventHandler(this.cmbSignInAs_SelectionChangeCommitted);
            // 
            // imgSignInAs
            // 
            this.imgSignInAs.Images.AddStrip(new System.Drawing.Bitmap(16 * 4, 16)); // blank placeholders: the list art is missing
            this.imgSignInAs.TransparentColor = System.Drawing.Color.Transparent;
            this.imgSignInAs.Images.SetKeyName(0, "server_connection_offline.png");
            this.imgSignInAs.Images.SetKeyName(1, "status_unavailable.png");
            this.imgSignInAs.Images.SetKeyName(2, "status_unavailable1.png");
            this.imgSignInAs.Images.SetKeyName(3, "statusIcon_available.png");
            // 
            // chkReconnectOnDisconnect
            // 
            this.chkReconnectOnDisconnect.Location = new System.Drawing.Point(12, 283);
            this.chkReconnectOnDisconnect.Name = "chkReconnectOnDisconnect";
            this.chkReconnectOnDisconnect.Size = new System.Drawing.Size(153, 23);
            this.chkReconnectOnDisconnect.TabIndex = 27;
            this.chkReconnectOnDisconnect.Text = "Reconnect On Disconnect";
            this.chkReconnectOnDisconnect.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkReconnectOnDisconnect_CheckedChangedEx);
            // 
            // chkRememberMe
            // 
            this.chkRememberMe.Location = new System.Drawing.Point(12, 256);
            this.chkRememberMe.Name = "chkRememberMe";
            this.chkRememberMe.Size = new System.Drawing.Size(153, 23);
            this.chkRememberMe.TabIndex = 26;
            this.chkRememberMe.Text = "Remember Me";
            this.chkRememberMe.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkRememberMe_CheckedChangedEx);
            // 
            // chkSignInOnStart
            // 
            this.chkSignInOnStart.Location = new System.Drawing.Point(12, 134);
            this.chkSignInOnStart.Name = "chkSignInOnStart";
            this.chkSignInOnStart.Size = new System.Drawing.Size(153, 23);
            this.chkSignInOnStart.TabIndex = 25;
            this.chkSignInOnStart.Text = "Login On Start";
            this.chkSignInOnStart.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkSignInOnStart_CheckedChangedEx);
            // 
            // chkLaunchOnStartup
            // 
            this.chkLaunchOnStartup.Location = new System.Drawing.Point(12, 108);
            this.chkLaunchOnStartup.Name = "chkLaunchOnStartup";
            this.chkLaunchOnStartup.Size = new System.Drawing.Size(153, 23);
            this.chkLaunchOnStartup.TabIndex = 24;
            this.chkLaunchOnStartup.Text = "Launch On Startup";
            this.chkLaunchOnStartup.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkLaunchOnStartup_CheckedChangedEx);
            // 
            // labelX3
            // 
            this.labelX3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX3.Location = new System.Drawing.Point(12, 39);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(482, 23);
            this.labelX3.TabIndex = 12;
            this.labelX3.Text = "Configure how the application starts";
            // 
            // labelX1
            // 
            this.labelX1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX1.Location = new System.Drawing.Point(12, 79);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(513, 23);
            this.labelX1.TabIndex = 11;
            this.labelX1.Text = "Startup Options";
            // 
            // explorerFeatureOnDemand
            // 
            this.explorerFeatureOnDemand.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.explorerFeatureOnDemand.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.explorerFeatureOnDemand.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.explorerFeatureOnDemand.BackStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.explorerFeatureOnDemand.BackStyle.BackColorGradientAngle = 90;
            this.explorerFeatureOnDemand.BackStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.TopRight;
            this.explorerFeatureOnDemand.Dock = System.Windows.Forms.DockStyle.Left;
            this.explorerFeatureOnDemand.GroupImages = null;
            this.explorerFeatureOnDemand.Groups.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.explorerBarGroupItem4});
            this.explorerFeatureOnDemand.Images = null;
            this.explorerFeatureOnDemand.Location = new System.Drawing.Point(0, 0);
            this.explorerFeatureOnDemand.Name = "explorerFeatureOnDemand";
            this.explorerFeatureOnDemand.Size = new System.Drawing.Size(200, 517);
            this.explorerFeatureOnDemand.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Card;
            this.explorerFeatureOnDemand.TabIndex = 29;
            // 
            // ctlSettings_StartupOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.explorerFeatureOnDemand);
            this.Name = "ctlSettings_StartupOptions";
            this.Size = new System.Drawing.Size(743, 517);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerFeatureOnDemand)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem4;
        private DevComponents.DotNetBar.ButtonItem btnStartupOptions;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ExplorerBar explorerFeatureOnDemand;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkReconnectOnDisconnect;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkRememberMe;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSignInOnStart;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkLaunchOnStartup;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSignInAs;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.ImageList imgSignInAs;
    }
}
