namespace SyraLin.UserControls.Setttings_Controls
{
    partial class ctlSettings_ContactMgmt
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSettings_ContactMgmt));
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.explorerFeatureOnDemand = new DevComponents.DotNetBar.ExplorerBar();
            this.explorerBarGroupItem2 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.btnManageContactListBehavior = new DevComponents.DotNetBar.ButtonItem();
            this.btnManageIMContacts = new DevComponents.DotNetBar.ButtonItem();
            this.btnFileTransferSettings = new DevComponents.DotNetBar.ButtonItem();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.panelContactManagement = new System.Windows.Forms.Panel();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.lstBlockedContacts = new System.Windows.Forms.ListView();
            this.panelContactListBehavior = new System.Windows.Forms.Panel();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.chkShowContactsTreeNode = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkShowSyraLinTreeNode = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.imgListMediums = new System.Windows.Forms.ImageList(this.components);
            this.panelFileTransferSettings = new System.Windows.Forms.Panel();
            this.btnChooseDirectory = new DevComponents.DotNetBar.ButtonX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.txtSaveFileToLocation = new System.Windows.Forms.TextBox();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.explorerFeatureOnDemand)).BeginInit();
            this.panelContactManagement.SuspendLayout();
            this.panelContactListBehavior.SuspendLayout();
            this.panelFileTransferSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgList
            // 
            this.imgList.Images.AddStrip(new System.Drawing.Bitmap(16 * 1, 16)); // blank placeholders: the list art is missing
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "contacts_80.png");
            // 
            // explorerFeatureOnDemand
            // 
            this.explorerFeatureOnDemand.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.explorerFeatureOnDemand.BackColor = System.Drawing.SystemColors.Control;
            this.explorerFeatureOnDemand.BackStyle.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.explorerFeatureOnDemand.BackStyle.BackColor2 = System.Drawing.Color.FromArgb(83, 83, 83);
            this.explorerFeatureOnDemand.BackStyle.BackColorGradientAngle = 90;
            this.explorerFeatureOnDemand.BackStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.BottomRight;
            this.explorerFeatureOnDemand.Dock = System.Windows.Forms.DockStyle.Left;
            this.explorerFeatureOnDemand.GroupImages = this.imgList;
            this.explorerFeatureOnDemand.Groups.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.explorerBarGroupItem2});
            this.explorerFeatureOnDemand.Images = this.imgList;
            this.explorerFeatureOnDemand.Location = new System.Drawing.Point(0, 0);
            this.explorerFeatureOnDemand.Name = "explorerFeatureOnDemand";
            this.explorerFeatureOnDemand.Size = new System.Drawing.Size(200, 519);
            this.explorerFeatureOnDemand.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Silver;
            this.explorerFeatureOnDemand.TabIndex = 27;
            // 
            // explorerBarGroupItem2
            // 
            this.explorerBarGroupItem2.BackStyle.BackColor = System.Drawing.Color.FromArgb(240, 241, 245);
            this.explorerBarGroupItem2.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem2.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItem2.BackStyle.BorderColor = System.Drawing.Color.White;
            this.explorerBarGroupItem2.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem2.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItem2.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem2.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItem2.CanCustomize = false;
            this.explorerBarGroupItem2.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerBarGroupItem2.DropShadow = false;
            this.explorerBarGroupItem2.ExpandButtonVisible = false;
            this.explorerBarGroupItem2.Expanded = true;
            this.explorerBarGroupItem2.ImageIndex = 0;
            this.explorerBarGroupItem2.Name = "explorerBarGroupItem2";
            this.explorerBarGroupItem2.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Silver;
            this.explorerBarGroupItem2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnManageContactListBehavior,
            this.btnManageIMContacts,
            this.btnFileTransferSettings});
            this.explorerBarGroupItem2.Text = "Contact Options";
            this.explorerBarGroupItem2.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem2.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(214, 215, 224);
            this.explorerBarGroupItem2.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem2.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem2.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem2.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.explorerBarGroupItem2.TitleStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem2.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(214, 215, 224);
            this.explorerBarGroupItem2.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem2.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem2.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem2.TitleStyle.TextColor = System.Drawing.Color.FromArgb(63, 61, 61);
            // 
            // btnManageContactListBehavior
            // 
            this.btnManageContactListBehavior.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnManageContactListBehavior.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnManageContactListBehavior.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.btnManageContactListBehavior.HotFontUnderline = true;
            this.btnManageContactListBehavior.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.btnManageContactListBehavior.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.btnManageContactListBehavior.ImagePaddingHorizontal = 8;
            this.btnManageContactListBehavior.Name = "btnManageContactListBehavior";
            this.btnManageContactListBehavior.Text = "Contact List Behavior";
            this.btnManageContactListBehavior.Click += new System.EventHandler(this.mnuNavigate_Click);
            // 
            // btnManageIMContacts
            // 
            this.btnManageIMContacts.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnManageIMContacts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnManageIMContacts.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.btnManageIMContacts.HotFontUnderline = true;
            this.btnManageIMContacts.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.btnManageIMContacts.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.btnManageIMContacts.ImagePaddingHorizontal = 8;
            this.btnManageIMContacts.Name = "btnManageIMContacts";
            this.btnManageIMContacts.Text = "Contact Management";
            this.btnManageIMContacts.Visible = false;
            this.btnManageIMContacts.Click += new System.EventHandler(this.mnuNavigate_Click);
            // 
            // btnFileTransferSettings
            // 
            this.btnFileTransferSettings.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnFileTransferSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFileTransferSettings.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.btnFileTransferSettings.HotFontUnderline = true;
            this.btnFileTransferSettings.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.btnFileTransferSettings.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.btnFileTransferSettings.ImagePaddingHorizontal = 8;
            this.btnFileTransferSettings.Name = "btnFileTransferSettings";
            this.btnFileTransferSettings.Text = "File Transfer Settings";
            this.btnFileTransferSettings.Click += new System.EventHandler(this.mnuNavigate_Click);
            // 
            // labelX4
            // 
            this.labelX4.Location = new System.Drawing.Point(11, 39);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(430, 23);
            this.labelX4.TabIndex = 4;
            this.labelX4.Text = "Manage your instant messenger contacts by deleting, renaming etc...";
            // 
            // labelX7
            // 
            this.labelX7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX7.Location = new System.Drawing.Point(12, 10);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(482, 23);
            this.labelX7.TabIndex = 9;
            this.labelX7.Text = "Instant Messenger Contacts";
            // 
            // panelContactManagement
            // 
            this.panelContactManagement.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContactManagement.Controls.Add(this.labelX10);
            this.panelContactManagement.Controls.Add(this.lstBlockedContacts);
            this.panelContactManagement.Controls.Add(this.labelX7);
            this.panelContactManagement.Controls.Add(this.labelX4);
            this.panelContactManagement.Location = new System.Drawing.Point(201, 0);
            this.panelContactManagement.Name = "panelContactManagement";
            this.panelContactManagement.Size = new System.Drawing.Size(543, 517);
            this.panelContactManagement.TabIndex = 26;
            // 
            // labelX10
            // 
            this.labelX10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX10.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX10.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX10.Location = new System.Drawing.Point(12, 79);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(513, 33);
            this.labelX10.TabIndex = 29;
            this.labelX10.Text = "Right Click on the desired Contact to Unblock or<br/>\r\nto Remove that Contact from your Contact List";
            // 
            // lstBlockedContacts
            // 
            this.lstBlockedContacts.ForeColor = System.Drawing.Color.Black;
            this.lstBlockedContacts.FullRowSelect = true;
            this.lstBlockedContacts.Location = new System.Drawing.Point(13, 118);
            this.lstBlockedContacts.MultiSelect = false;
            this.lstBlockedContacts.Name = "lstBlockedContacts";
            this.lstBlockedContacts.Size = new System.Drawing.Size(383, 151);
            this.lstBlockedContacts.TabIndex = 25;
            this.lstBlockedContacts.UseCompatibleStateImageBehavior = false;
            this.lstBlockedContacts.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstBlockedContacts_MouseUp);
            // 
            // panelContactListBehavior
            // 
            this.panelContactListBehavior.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContactListBehavior.Controls.Add(this.labelX11);
            this.panelContactListBehavior.Controls.Add(this.chkShowContactsTreeNode);
            this.panelContactListBehavior.Controls.Add(this.chkShowSyraLinTreeNode);
            this.panelContactListBehavior.Controls.Add(this.labelX8);
            this.panelContactListBehavior.Controls.Add(this.labelX5);
            this.panelContactListBehavior.Location = new System.Drawing.Point(201, 0);
            this.panelContactListBehavior.Name = "panelContactListBehavior";
            this.panelContactListBehavior.Size = new System.Drawing.Size(543, 517);
            this.panelContactListBehavior.TabIndex = 24;
            // 
            // labelX11
            // 
            this.labelX11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX11.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX11.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX11.Location = new System.Drawing.Point(12, 79);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(513, 23);
            this.labelX11.TabIndex = 23;
            this.labelX11.Text = "Contact List Behavior";
            // 
            // chkShowContactsTreeNode
            // 
            this.chkShowContactsTreeNode.Location = new System.Drawing.Point(18, 135);
            this.chkShowContactsTreeNode.Name = "chkShowContactsTreeNode";
            this.chkShowContactsTreeNode.Size = new System.Drawing.Size(178, 23);
            this.chkShowContactsTreeNode.TabIndex = 22;
            this.chkShowContactsTreeNode.Text = "Show Contacts View Section";
            this.toolTip1.SetToolTip(this.chkShowContactsTreeNode, "When checked your IM contacts are visible.");
            this.chkShowContactsTreeNode.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkShowContactsTreeNode_CheckedChangedEx);
            // 
            // chkShowSyraLinTreeNode
            // 
            this.chkShowSyraLinTreeNode.Location = new System.Drawing.Point(17, 112);
            this.chkShowSyraLinTreeNode.Name = "chkShowSyraLinTreeNode";
            this.chkShowSyraLinTreeNode.Size = new System.Drawing.Size(189, 23);
            this.chkShowSyraLinTreeNode.TabIndex = 21;
            this.chkShowSyraLinTreeNode.Text = "Show Website View Section";
            this.toolTip1.SetToolTip(this.chkShowSyraLinTreeNode, "When checked your website is visible.");
            this.chkShowSyraLinTreeNode.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkShowSyraLinTreeNode_CheckedChangedEx);
            // 
            // labelX8
            // 
            this.labelX8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX8.Location = new System.Drawing.Point(12, 10);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(482, 23);
            this.labelX8.TabIndex = 9;
            this.labelX8.Text = "Contact List Behavior";
            // 
            // labelX5
            // 
            this.labelX5.Location = new System.Drawing.Point(12, 39);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(430, 23);
            this.labelX5.TabIndex = 4;
            this.labelX5.Text = "Configure how items behave inside each contacts list";
            // 
            // imgListMediums
            // 
            this.imgListMediums.Images.AddStrip(new System.Drawing.Bitmap(16 * 10, 16)); // blank placeholders: the list art is missing
            this.imgListMediums.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 228);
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
            // panelFileTransferSettings
            // 
            this.panelFileTransferSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFileTransferSettings.Controls.Add(this.btnChooseDirectory);
            this.panelFileTransferSettings.Controls.Add(this.labelX12);
            this.panelFileTransferSettings.Controls.Add(this.txtSaveFileToLocation);
            this.panelFileTransferSettings.Controls.Add(this.labelX9);
            this.panelFileTransferSettings.Location = new System.Drawing.Point(201, 0);
            this.panelFileTransferSettings.Name = "panelFileTransferSettings";
            this.panelFileTransferSettings.Size = new System.Drawing.Size(543, 517);
            this.panelFileTransferSettings.TabIndex = 28;
            // 
            // btnChooseDirectory
            // 
            this.btnChooseDirectory.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnChooseDirectory.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnChooseDirectory.Location = new System.Drawing.Point(322, 111);
            this.btnChooseDirectory.Name = "btnChooseDirectory";
            this.btnChooseDirectory.Size = new System.Drawing.Size(102, 23);
            this.btnChooseDirectory.TabIndex = 34;
            this.btnChooseDirectory.Text = "Choose Folder";
            this.btnChooseDirectory.Click += new System.EventHandler(this.btnChooseDirectory_Click);
            // 
            // labelX12
            // 
            this.labelX12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX12.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX12.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX12.Location = new System.Drawing.Point(12, 79);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(513, 23);
            this.labelX12.TabIndex = 33;
            this.labelX12.Text = "File Transfer:  Directory to place files I receive.";
            // 
            // txtSaveFileToLocation
            // 
            this.txtSaveFileToLocation.Location = new System.Drawing.Point(21, 114);
            this.txtSaveFileToLocation.Name = "txtSaveFileToLocation";
            this.txtSaveFileToLocation.ReadOnly = true;
            this.txtSaveFileToLocation.Size = new System.Drawing.Size(288, 20);
            this.txtSaveFileToLocation.TabIndex = 31;
            // 
            // labelX9
            // 
            this.labelX9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX9.Location = new System.Drawing.Point(12, 10);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(482, 23);
            this.labelX9.TabIndex = 9;
            this.labelX9.Text = "File Transfer Settings";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 2000;
            this.toolTip1.ShowAlways = true;
            // 
            // ctlSettings_ContactMgmt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.explorerFeatureOnDemand);
            this.Controls.Add(this.panelContactListBehavior);
            this.Controls.Add(this.panelFileTransferSettings);
            this.Controls.Add(this.panelContactManagement);
            this.Name = "ctlSettings_ContactMgmt";
            this.Size = new System.Drawing.Size(745, 519);
            ((System.ComponentModel.ISupportInitialize)(this.explorerFeatureOnDemand)).EndInit();
            this.panelContactManagement.ResumeLayout(false);
            this.panelContactListBehavior.ResumeLayout(false);
            this.panelFileTransferSettings.ResumeLayout(false);
            this.panelFileTransferSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imgList;
        private DevComponents.DotNetBar.ExplorerBar explorerFeatureOnDemand;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem2;
        private DevComponents.DotNetBar.ButtonItem btnManageContactListBehavior;
        private DevComponents.DotNetBar.ButtonItem btnManageIMContacts;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX7;
        private System.Windows.Forms.Panel panelContactManagement;
        private System.Windows.Forms.Panel panelContactListBehavior;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX5;
        private System.Windows.Forms.ListView lstBlockedContacts;
        internal System.Windows.Forms.ImageList imgListMediums;
        private DevComponents.DotNetBar.ButtonItem btnFileTransferSettings;
        private System.Windows.Forms.Panel panelFileTransferSettings;
        private DevComponents.DotNetBar.LabelX labelX9;
        private System.Windows.Forms.TextBox txtSaveFileToLocation;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkShowContactsTreeNode;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkShowSyraLinTreeNode;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.ButtonX btnChooseDirectory;
    }
}
