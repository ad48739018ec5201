namespace SyraLin
{
    partial class frmChatContainer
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
            this.toolStripTranslation = new System.Windows.Forms.ToolStrip();
            this.lblTranslate = new System.Windows.Forms.ToolStripLabel();
            this.cmbLanguagePairs = new System.Windows.Forms.ToolStripComboBox();
            this.btnTranslate = new System.Windows.Forms.ToolStripButton();
            this.splitChat = new System.Windows.Forms.SplitContainer();
            this.tabConversations = new System.Windows.Forms.TabControl();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblTypingIndicator = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDuration = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripTranslation.SuspendLayout();
            this.splitChat.Panel1.SuspendLayout();
            this.splitChat.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripTranslation
            // 
            this.toolStripTranslation.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripTranslation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblTranslate,
            this.cmbLanguagePairs,
            this.btnTranslate});
            this.toolStripTranslation.Name = "toolStripTranslation";
            this.toolStripTranslation.Visible = false;
            // 
            // lblTranslate
            // 
            this.lblTranslate.Image = global::SyraLin.Properties.Resources.language_18;
            this.lblTranslate.Name = "lblTranslate";
            this.lblTranslate.Text = "Language Pair:";
            // 
            // cmbLanguagePairs
            // 
            this.cmbLanguagePairs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguagePairs.Name = "cmbLanguagePairs";
            this.cmbLanguagePairs.Size = new System.Drawing.Size(160, 25);
            this.cmbLanguagePairs.SelectedIndexChanged += new System.EventHandler(this.cmbLanguagePairs_SelectedIndexChanged);
            // 
            // btnTranslate
            // 
            this.btnTranslate.CheckOnClick = true;
            this.btnTranslate.Name = "btnTranslate";
            this.btnTranslate.Text = "Translate";
            this.btnTranslate.CheckedChanged += new System.EventHandler(this.btnTranslate_CheckedChanged);
            // 
            // splitChat
            // 
            this.splitChat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitChat.Name = "splitChat";
            this.splitChat.Panel1.Controls.Add(this.tabConversations);
            this.splitChat.Panel2Collapsed = true;
            this.splitChat.Size = new System.Drawing.Size(440, 330);
            this.splitChat.SplitterDistance = 440;
            this.splitChat.TabIndex = 1;
            // 
            // tabConversations
            // 
            this.tabConversations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabConversations.Name = "tabConversations";
            this.tabConversations.SelectedIndex = 0;
            this.tabConversations.TabIndex = 0;
            this.tabConversations.SelectedIndexChanged += new System.EventHandler(this.tabConversations_SelectedIndexChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblTypingIndicator,
            this.lblDuration});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            // 
            // lblTypingIndicator
            // 
            this.lblTypingIndicator.Name = "lblTypingIndicator";
            this.lblTypingIndicator.Spring = true;
            this.lblTypingIndicator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDuration
            // 
            this.lblDuration.Name = "lblDuration";
            // 
            // frmChatContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 400);
            this.Controls.Add(this.splitChat);
            this.Controls.Add(this.toolStripTranslation);
            this.Controls.Add(this.statusStrip1);
            this.MinimumSize = new System.Drawing.Size(320, 260);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Activated += new System.EventHandler(this.frmChatContainer_Activated);
            this.Deactivate += new System.EventHandler(this.frmChatContainer_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmChatContainer_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmChatContainer_FormClosed);
            this.toolStripTranslation.ResumeLayout(false);
            this.toolStripTranslation.PerformLayout();
            this.splitChat.Panel1.ResumeLayout(false);
            this.splitChat.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripTranslation;
        private System.Windows.Forms.ToolStripLabel lblTranslate;
        private System.Windows.Forms.ToolStripComboBox cmbLanguagePairs;
        private System.Windows.Forms.ToolStripButton btnTranslate;
        private System.Windows.Forms.SplitContainer splitChat;
        private System.Windows.Forms.TabControl tabConversations;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblTypingIndicator;
        private System.Windows.Forms.ToolStripStatusLabel lblDuration;
    }
}
