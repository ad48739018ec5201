namespace SyraLin.UserControls.Conversation_Controls
{
    partial class ctrlWebChat
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                StopDurationTimer();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtIncoming = new System.Windows.Forms.RichTextBox();
            this.splitContinaerChatSeperator = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtOutgoing = new Keyoti.RapidSpell.AYTRichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSendMessage = new DevComponents.DotNetBar.ButtonX();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnShowChatHistory = new System.Windows.Forms.ToolStripButton();
            this.btnCannedResponses = new System.Windows.Forms.ToolStripButton();
            this.btnTransfer = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnSalesforce = new System.Windows.Forms.ToolStripButton();
            this.btnEndChat = new System.Windows.Forms.ToolStripButton();
            this.rapidSpellAsYouType1 = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
            this.splitContinaerChatSeperator.Panel1.SuspendLayout();
            this.splitContinaerChatSeperator.Panel2.SuspendLayout();
            this.splitContinaerChatSeperator.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtIncoming
            // 
            this.txtIncoming.BackColor = System.Drawing.Color.White;
            this.txtIncoming.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIncoming.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIncoming.Location = new System.Drawing.Point(0, 0);
            this.txtIncoming.Name = "txtIncoming";
            this.txtIncoming.ReadOnly = true;
            this.txtIncoming.Size = new System.Drawing.Size(423, 211);
            this.txtIncoming.TabIndex = 0;
            this.txtIncoming.Text = "";
            this.txtIncoming.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txtIncoming_LinkClicked);
            this.txtIncoming.TextChanged += new System.EventHandler(this.txtIncoming_TextChanged);
            // 
            // splitContinaerChatSeperator
            // 
            this.splitContinaerChatSeperator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContinaerChatSeperator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContinaerChatSeperator.Location = new System.Drawing.Point(0, 0);
            this.splitContinaerChatSeperator.Name = "splitContinaerChatSeperator";
            this.splitContinaerChatSeperator.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContinaerChatSeperator.Panel1.Controls.Add(this.txtIncoming);
            this.splitContinaerChatSeperator.Panel2.Controls.Add(this.panel2);
            this.splitContinaerChatSeperator.Panel2.Controls.Add(this.panel1);
            this.splitContinaerChatSeperator.Size = new System.Drawing.Size(425, 300);
            this.splitContinaerChatSeperator.SplitterDistance = 213;
            this.splitContinaerChatSeperator.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtOutgoing);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 3;
            // 
            // txtOutgoing
            // 
            this.txtOutgoing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOutgoing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOutgoing.Name = "txtOutgoing";
            this.txtOutgoing.ShowCutCopyPasteContextMenuStrip = true;
            this.txtOutgoing.TabIndex = 0;
            this.txtOutgoing.Text = "";
            this.txtOutgoing.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOutgoing_KeyDown);
            this.txtOutgoing.TextChanged += new System.EventHandler(this.txtOutgoing_TextChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.btnSendMessage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(423, 27);
            this.panel1.TabIndex = 2;
            // 
            // btnSendMessage
            // 
            this.btnSendMessage.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSendMessage.HoverImage = global::SyraLin.Properties.Resources.send_cs_hover;
            this.btnSendMessage.Image = global::SyraLin.Properties.Resources.send_cs;
            this.btnSendMessage.Name = "btnSendMessage";
            this.btnSendMessage.PressedImage = global::SyraLin.Properties.Resources.send_cs_press;
            this.btnSendMessage.Size = new System.Drawing.Size(75, 27);
            this.btnSendMessage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnSendMessage.TabIndex = 2;
            this.btnSendMessage.Text = "Send";
            this.btnSendMessage.Click += new System.EventHandler(this.btnSendMessage_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnShowChatHistory,
            this.btnCannedResponses,
            this.btnTransfer,
            this.btnSalesforce,
            this.btnEndChat});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 1;
            // 
            // btnShowChatHistory
            // 
            this.btnShowChatHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowChatHistory.Image = global::SyraLin.Properties.Resources.ViewConversationLogs;
            this.btnShowChatHistory.Name = "btnShowChatHistory";
            this.btnShowChatHistory.ToolTipText = "View Message History with the current visitor.";
            this.btnShowChatHistory.Click += new System.EventHandler(this.btnShowChatHistory_Click);
            // 
            // btnCannedResponses
            // 
            this.btnCannedResponses.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCannedResponses.Image = global::SyraLin.Properties.Resources.greetings_18;
            this.btnCannedResponses.Name = "btnCannedResponses";
            this.btnCannedResponses.ToolTipText = "Canned Responses";
            this.btnCannedResponses.Click += new System.EventHandler(this.btnCannedResponses_Click);
            // 
            // btnTransfer
            // 
            this.btnTransfer.Image = global::SyraLin.Properties.Resources.operators_18;
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Text = "Transfer";
            this.btnTransfer.ToolTipText = "Transfer the chat to another operator";
            this.btnTransfer.DropDownOpening += new System.EventHandler(this.btnTransfer_DropDownOpening);
            // 
            // btnSalesforce
            // 
            this.btnSalesforce.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSalesforce.Image = global::SyraLin.Properties.Resources.salesforce_36;
            this.btnSalesforce.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.SizeToFit;
            this.btnSalesforce.Name = "btnSalesforce";
            this.btnSalesforce.ToolTipText = "Salesforce";
            this.btnSalesforce.Visible = false;
            this.btnSalesforce.Click += new System.EventHandler(this.btnSalesforce_Click);
            // 
            // btnEndChat
            // 
            this.btnEndChat.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnEndChat.Image = global::SyraLin.Properties.Resources.icon_exit;
            this.btnEndChat.Name = "btnEndChat";
            this.btnEndChat.Text = "End Chat";
            this.btnEndChat.Click += new System.EventHandler(this.btnEndChat_Click);
            // 
            // ctrlWebChat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContinaerChatSeperator);
            this.Name = "ctrlWebChat";
            this.Size = new System.Drawing.Size(425, 300);
            this.Load += new System.EventHandler(this.ctrlWebChat_Load);
            this.splitContinaerChatSeperator.Panel1.ResumeLayout(false);
            this.splitContinaerChatSeperator.Panel2.ResumeLayout(false);
            this.splitContinaerChatSeperator.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContinaerChatSeperator;
        private System.Windows.Forms.RichTextBox txtIncoming;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Keyoti.RapidSpell.AYTRichTextBox txtOutgoing;
        private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpellAsYouType1;
        private DevComponents.DotNetBar.ButtonX btnSendMessage;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnShowChatHistory;
        private System.Windows.Forms.ToolStripButton btnCannedResponses;
        private System.Windows.Forms.ToolStripDropDownButton btnTransfer;
        private System.Windows.Forms.ToolStripButton btnSalesforce;
        private System.Windows.Forms.ToolStripButton btnEndChat;
    }
}
