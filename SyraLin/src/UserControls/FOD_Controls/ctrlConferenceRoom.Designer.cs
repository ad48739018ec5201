namespace SyraLin.UserControls.FOD_Controls
{
    partial class ctrlConferenceRoom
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyraLin.UserControls.FOD_Controls.ctrlConferenceRoom));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.txtRoomSubject = new DevComponents.DotNetBar.TextBoxItem();
            this.chkPrivateRoom = new DevComponents.DotNetBar.CheckBoxItem();
            this.txtPassword = new DevComponents.DotNetBar.TextBoxItem();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.btnCreateConferenceRoom = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyRoomLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.joinRoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendRoomLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendToUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendToAllAdministratorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendSpecificOperatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendToAllBusinessContactsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendToBusinessContactToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemPanel2 = new DevComponents.DotNetBar.ItemPanel();
            this.labelItem6 = new DevComponents.DotNetBar.LabelItem();
            this.roomContainer = new DevComponents.DotNetBar.ItemContainer();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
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
            this.labelX1.TabIndex = 164;
            this.labelX1.Text = "Conference Room";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.itemPanel2);
            this.panel1.Controls.Add(this.labelX2);
            this.panel1.Controls.Add(this.itemPanel1);
            this.panel1.Controls.Add(this.labelX1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(726, 635);
            this.panel1.TabIndex = 165;
            // 
            // labelX2
            // 
            this.labelX2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX2.Location = new System.Drawing.Point(27, 56);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(596, 43);
            this.labelX2.TabIndex = 169;
            this.labelX2.Text = resources.GetString("labelX2.Text");
            this.labelX2.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelX2.WordWrap = true;
            // 
            // itemPanel1
            // 
            this.itemPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemPanel1.AutoScroll = true;
            this.itemPanel1.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel1.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanel1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemPanel1.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel1.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel1.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel1.BackgroundStyle.PaddingRight = 1;
            this.itemPanel1.BackgroundStyle.PaddingTop = 1;
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.itemContainer1,
            this.itemContainer5,
            this.itemContainer3});
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel1.Location = new System.Drawing.Point(27, 105);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.Size = new System.Drawing.Size(658, 103);
            this.itemPanel1.TabIndex = 168;
            this.itemPanel1.Text = "itemPanel1";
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
            this.labelItem1.Text = "<b>Create a new room.</b>";
            // 
            // itemContainer1
            // 
            this.itemContainer1.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.txtRoomSubject,
            this.chkPrivateRoom,
            this.txtPassword});
            // 
            // txtRoomSubject
            // 
            this.txtRoomSubject.Name = "txtRoomSubject";
            this.txtRoomSubject.Text = "textBoxItem1";
            this.txtRoomSubject.TextBoxWidth = 350;
            // 
            // chkPrivateRoom
            // 
            this.chkPrivateRoom.Name = "chkPrivateRoom";
            this.chkPrivateRoom.Text = "Create Private Room";
            // 
            // txtPassword
            // 
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Text = "textBoxItem2";
            this.txtPassword.TextBoxWidth = 125;
            // 
            // itemContainer5
            // 
            this.itemContainer5.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer5.Name = "itemContainer5";
            this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem2});
            // 
            // labelItem2
            // 
            this.labelItem2.Name = "labelItem2";
            // 
            // itemContainer3
            // 
            this.itemContainer3.ItemSpacing = 2;
            this.itemContainer3.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem5,
            this.btnCreateConferenceRoom});
            // 
            // labelItem5
            // 
            this.labelItem5.Name = "labelItem5";
            // 
            // btnCreateConferenceRoom
            // 
            this.btnCreateConferenceRoom.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCreateConferenceRoom.CustomColorName = "BlueWithBackground";
            this.btnCreateConferenceRoom.ImagePaddingHorizontal = 8;
            this.btnCreateConferenceRoom.Name = "btnCreateConferenceRoom";
            this.btnCreateConferenceRoom.Text = "Create Room";
            this.btnCreateConferenceRoom.Click += new System.EventHandler(this.btnCreateConferenceRoom_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyRoomLinkToolStripMenuItem,
            this.joinRoomToolStripMenuItem,
            this.sendRoomLinkToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(163, 70);
            // 
            // copyRoomLinkToolStripMenuItem
            // 
            this.copyRoomLinkToolStripMenuItem.Name = "copyRoomLinkToolStripMenuItem";
            this.copyRoomLinkToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.copyRoomLinkToolStripMenuItem.Text = "Copy Room Link";
            this.copyRoomLinkToolStripMenuItem.Click += new System.EventHandler(this.contextMenuStrip1_Click);
            // 
            // joinRoomToolStripMenuItem
            // 
            this.joinRoomToolStripMenuItem.Name = "joinRoomToolStripMenuItem";
            this.joinRoomToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.joinRoomToolStripMenuItem.Text = "Join Room";
            this.joinRoomToolStripMenuItem.Click += new System.EventHandler(this.joinRoomToolStripMenuItem_Click);
            // 
            // sendRoomLinkToolStripMenuItem
            // 
            this.sendRoomLinkToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendToUserToolStripMenuItem,
            this.sendToAllAdministratorsToolStripMenuItem,
            this.sendToAllBusinessContactsToolStripMenuItem,
            this.sendSpecificOperatorToolStripMenuItem,
            this.sendToBusinessContactToolStripMenuItem});
            this.sendRoomLinkToolStripMenuItem.Image = global::SyraLin.Properties.Resources.newtabs_chatbubble;
            this.sendRoomLinkToolStripMenuItem.Name = "sendRoomLinkToolStripMenuItem";
            this.sendRoomLinkToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.sendRoomLinkToolStripMenuItem.Text = "Send Room Link";
            // 
            // sendToUserToolStripMenuItem
            // 
            this.sendToUserToolStripMenuItem.Name = "sendToUserToolStripMenuItem";
            this.sendToUserToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.sendToUserToolStripMenuItem.Text = "Send to all Operators";
            this.sendToUserToolStripMenuItem.Click += new System.EventHandler(this.sendToUserToolStripMenuItem_Click);
            // 
            // sendToAllAdministratorsToolStripMenuItem
            // 
            this.sendToAllAdministratorsToolStripMenuItem.Name = "sendToAllAdministratorsToolStripMenuItem";
            this.sendToAllAdministratorsToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.sendToAllAdministratorsToolStripMenuItem.Text = "Send to all Administrators";
            this.sendToAllAdministratorsToolStripMenuItem.Click += new System.EventHandler(this.sendToAllAdministratorsToolStripMenuItem_Click);
            // 
            // sendSpecificOperatorToolStripMenuItem
            // 
            this.sendSpecificOperatorToolStripMenuItem.Name = "sendSpecificOperatorToolStripMenuItem";
            this.sendSpecificOperatorToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.sendSpecificOperatorToolStripMenuItem.Text = "Send to Operator";
            // 
            // sendToAllBusinessContactsToolStripMenuItem
            // 
            this.sendToAllBusinessContactsToolStripMenuItem.Name = "sendToAllBusinessContactsToolStripMenuItem";
            this.sendToAllBusinessContactsToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.sendToAllBusinessContactsToolStripMenuItem.Text = "Send to all Business Contacts";
            this.sendToAllBusinessContactsToolStripMenuItem.Click += new System.EventHandler(this.sendToAllBusinessContactsToolStripMenuItem_Click);
            // 
            // sendToBusinessContactToolStripMenuItem
            // 
            this.sendToBusinessContactToolStripMenuItem.Name = "sendToBusinessContactToolStripMenuItem";
            this.sendToBusinessContactToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.sendToBusinessContactToolStripMenuItem.Text = "Send to Business Contact";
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
            this.labelItem6,
            this.roomContainer});
            this.itemPanel2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel2.Location = new System.Drawing.Point(27, 209);
            this.itemPanel2.Name = "itemPanel2";
            this.itemPanel2.Size = new System.Drawing.Size(658, 329);
            this.itemPanel2.TabIndex = 183;
            this.itemPanel2.Text = "itemPanel2";
            this.itemPanel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.itemPanel2_MouseUp);
            // 
            // labelItem6
            // 
            this.labelItem6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem6.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem6.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem6.Name = "labelItem6";
            this.labelItem6.PaddingBottom = 1;
            this.labelItem6.PaddingLeft = 1;
            this.labelItem6.PaddingRight = 1;
            this.labelItem6.PaddingTop = 1;
            this.labelItem6.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem6.Text = "<b>Join an existing room.</b>";
            // 
            // roomContainer
            // 
            this.roomContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.roomContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.roomContainer.Name = "roomContainer";
            // 
            // ctrlConferenceRoom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Name = "ctrlConferenceRoom";
            this.Size = new System.Drawing.Size(726, 635);
            this.Load += new System.EventHandler(this.ctrlConferenceRoom_Load);
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.ItemPanel itemPanel1;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.TextBoxItem txtRoomSubject;
        private DevComponents.DotNetBar.CheckBoxItem chkPrivateRoom;
        private DevComponents.DotNetBar.TextBoxItem txtPassword;
        private DevComponents.DotNetBar.ButtonItem btnCreateConferenceRoom;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.LabelItem labelItem5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem copyRoomLinkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem joinRoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendRoomLinkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendToAllAdministratorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendToUserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendSpecificOperatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendToAllBusinessContactsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendToBusinessContactToolStripMenuItem;
        private DevComponents.DotNetBar.ItemPanel itemPanel2;
        private DevComponents.DotNetBar.LabelItem labelItem6;
        private DevComponents.DotNetBar.ItemContainer roomContainer;

    }
}
