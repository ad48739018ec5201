namespace SyraLin.UserControls.Conversation_Controls
{
    partial class ctrlBusinessToBusinessChat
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
            this.txtIncoming = new System.Windows.Forms.RichTextBox();
            this.txtOutgoing = new System.Windows.Forms.RichTextBox();
            this.btnSendMessage = new DevComponents.DotNetBar.ButtonX();
            this.splitContinaerChatSeperator = new System.Windows.Forms.SplitContainer();
            this.mnuRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContinaerChatSeperator.Panel1.SuspendLayout();
            this.splitContinaerChatSeperator.Panel2.SuspendLayout();
            this.splitContinaerChatSeperator.SuspendLayout();
            this.mnuRightClick.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtIncoming
            // 
            this.txtIncoming.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIncoming.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIncoming.Location = new System.Drawing.Point(0, 0);
            this.txtIncoming.Name = "txtIncoming";
            this.txtIncoming.Size = new System.Drawing.Size(423, 260);
            this.txtIncoming.TabIndex = 0;
            this.txtIncoming.Text = "";
            this.txtIncoming.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIncoming_KeyDown);
            this.txtIncoming.SelectionChanged += new System.EventHandler(this.txtIncoming_SelectionChanged);
            this.txtIncoming.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtIncoming_MouseDown);
            this.txtIncoming.TextChanged += new System.EventHandler(this.txtIncoming_TextChanged);
            // 
            // txtOutgoing
            // 
            this.txtOutgoing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOutgoing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOutgoing.Location = new System.Drawing.Point(3, 4);
            this.txtOutgoing.Name = "txtOutgoing";
            this.txtOutgoing.Size = new System.Drawing.Size(336, 25);
            this.txtOutgoing.TabIndex = 1;
            this.txtOutgoing.Text = "";
            this.txtOutgoing.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOutgoing_KeyDown);
            this.txtOutgoing.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtOutgoing_MouseDown);
            this.txtOutgoing.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtOutgoing_KeyUp);
            // 
            // btnSendMessage
            // 
            this.btnSendMessage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSendMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendMessage.HoverImage = global::SyraLin.Properties.Resources.send_cs_hover;
            this.btnSendMessage.Image = global::SyraLin.Properties.Resources.send_cs;
            this.btnSendMessage.Location = new System.Drawing.Point(345, 3);
            this.btnSendMessage.Name = "btnSendMessage";
            this.btnSendMessage.PressedImage = global::SyraLin.Properties.Resources.send_cs_press;
            this.btnSendMessage.Size = new System.Drawing.Size(75, 23);
            this.btnSendMessage.TabIndex = 2;
            this.btnSendMessage.Click += new System.EventHandler(this.btnSendMessage_Click);
            // 
            // splitContinaerChatSeperator
            // 
            this.splitContinaerChatSeperator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContinaerChatSeperator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContinaerChatSeperator.Location = new System.Drawing.Point(0, 0);
            this.splitContinaerChatSeperator.Name = "splitContinaerChatSeperator";
            this.splitContinaerChatSeperator.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContinaerChatSeperator.Panel1
            // 
            this.splitContinaerChatSeperator.Panel1.Controls.Add(this.txtIncoming);
            // 
            // splitContinaerChatSeperator.Panel2
            // 
            this.splitContinaerChatSeperator.Panel2.Controls.Add(this.txtOutgoing);
            this.splitContinaerChatSeperator.Panel2.Controls.Add(this.btnSendMessage);
            this.splitContinaerChatSeperator.Size = new System.Drawing.Size(425, 300);
            this.splitContinaerChatSeperator.SplitterDistance = 262;
            this.splitContinaerChatSeperator.TabIndex = 3;
            // 
            // mnuRightClick
            // 
            this.mnuRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUndo,
            this.toolStripSeparator1,
            this.mnuCut,
            this.mnuCopy,
            this.mnuPaste,
            this.mnuDelete,
            this.toolStripSeparator2,
            this.mnuSelectAll});
            this.mnuRightClick.Name = "mnuRightClick";
            this.mnuRightClick.Size = new System.Drawing.Size(123, 148);
            // 
            // mnuUndo
            // 
            this.mnuUndo.Name = "mnuUndo";
            this.mnuUndo.Size = new System.Drawing.Size(122, 22);
            this.mnuUndo.Text = "Undo";
            this.mnuUndo.Click += new System.EventHandler(this.mnuUndo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(119, 6);
            // 
            // mnuCut
            // 
            this.mnuCut.Name = "mnuCut";
            this.mnuCut.Size = new System.Drawing.Size(122, 22);
            this.mnuCut.Text = "Cut";
            this.mnuCut.Click += new System.EventHandler(this.mnuCut_Click);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(122, 22);
            this.mnuCopy.Text = "Copy";
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // mnuPaste
            // 
            this.mnuPaste.Name = "mnuPaste";
            this.mnuPaste.Size = new System.Drawing.Size(122, 22);
            this.mnuPaste.Text = "Paste";
            this.mnuPaste.Click += new System.EventHandler(this.mnuPaste_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(122, 22);
            this.mnuDelete.Text = "Delete";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(119, 6);
            // 
            // mnuSelectAll
            // 
            this.mnuSelectAll.Name = "mnuSelectAll";
            this.mnuSelectAll.Size = new System.Drawing.Size(122, 22);
            this.mnuSelectAll.Text = "Select All";
            this.mnuSelectAll.Click += new System.EventHandler(this.mnuSelectAll_Click);
            // 
            // ctrlBusinessToBusinessChat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContinaerChatSeperator);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "ctrlBusinessToBusinessChat";
            this.Size = new System.Drawing.Size(425, 300);
            this.Load += new System.EventHandler(this.ctlOperatorToOperatorChat_Load);
            this.splitContinaerChatSeperator.Panel1.ResumeLayout(false);
            this.splitContinaerChatSeperator.Panel2.ResumeLayout(false);
            this.splitContinaerChatSeperator.ResumeLayout(false);
            this.mnuRightClick.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContinaerChatSeperator;
        private System.Windows.Forms.RichTextBox txtIncoming;
        private System.Windows.Forms.RichTextBox txtOutgoing;
        private DevComponents.DotNetBar.ButtonX btnSendMessage;
        private System.Windows.Forms.ContextMenuStrip mnuRightClick;
        private System.Windows.Forms.ToolStripMenuItem mnuUndo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuCut;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuPaste;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuSelectAll;
    }
}
