namespace SyraLin.UserControls.Conversation_Controls
{
    partial class ctrlAimChat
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlAimChat));
            this.txtIncoming = new System.Windows.Forms.RichTextBox();
            this.splitContinaerChatSeperator = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtOutgoing = new Keyoti.RapidSpell.AYTRichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSendMessage = new DevComponents.DotNetBar.ButtonX();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnShowChatHistory = new System.Windows.Forms.ToolStripButton();
            this.btnPrintChatText = new System.Windows.Forms.ToolStripButton();
            this.toolStripSendFile = new System.Windows.Forms.ToolStripLabel();
            this.btnCopy = new System.Windows.Forms.ToolStripSplitButton();
            this.copyCurrentChatTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyChatHistoryTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.rapidSpellAsYouType1 = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
            this.splitContinaerChatSeperator.Panel1.SuspendLayout();
            this.splitContinaerChatSeperator.Panel2.SuspendLayout();
            this.splitContinaerChatSeperator.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.mnuRightClick.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtIncoming
            // 
            this.txtIncoming.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIncoming.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIncoming.Location = new System.Drawing.Point(0, 0);
            this.txtIncoming.Name = "txtIncoming";
            this.txtIncoming.Size = new System.Drawing.Size(423, 211);
            this.txtIncoming.TabIndex = 0;
            this.txtIncoming.Text = "";
            this.txtIncoming.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIncoming_KeyDown);
            this.txtIncoming.SelectionChanged += new System.EventHandler(this.txtIncoming_SelectionChanged);
            this.txtIncoming.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txtIncoming_LinkClicked);
            this.txtIncoming.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtIncoming_MouseDown);
            this.txtIncoming.TextChanged += new System.EventHandler(this.txtIncoming_TextChanged);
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
            this.splitContinaerChatSeperator.Panel2.Controls.Add(this.panel2);
            this.splitContinaerChatSeperator.Panel2.Controls.Add(this.panel1);
            this.splitContinaerChatSeperator.Size = new System.Drawing.Size(425, 300);
            this.splitContinaerChatSeperator.SplitterDistance = 213;
            this.splitContinaerChatSeperator.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.txtOutgoing);
            this.panel2.Location = new System.Drawing.Point(0, 26);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(424, 56);
            this.panel2.TabIndex = 3;
            // 
            // txtOutgoing
            // 
            this.txtOutgoing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOutgoing.ContextMenuDefault = null;
            this.txtOutgoing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOutgoing.Location = new System.Drawing.Point(0, 0);
            this.txtOutgoing.Name = "txtOutgoing";
            this.txtOutgoing.ShowCutCopyPasteContextMenu = false;
            this.txtOutgoing.ShowCutCopyPasteContextMenuStrip = true;
            this.txtOutgoing.Size = new System.Drawing.Size(424, 56);
            this.txtOutgoing.TabIndex = 1;
            this.txtOutgoing.Text = "";
            this.txtOutgoing.UnderlineYOffset = 0;
            this.txtOutgoing.UseUndoCompatibleTextAccess = false;
            this.txtOutgoing.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOutgoing_KeyDown);
            this.txtOutgoing.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtOutgoing_MouseDown);
            this.txtOutgoing.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtOutgoing_KeyUp);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.btnSendMessage);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Location = new System.Drawing.Point(1, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(421, 27);
            this.panel1.TabIndex = 2;
            // 
            // btnSendMessage
            // 
            this.btnSendMessage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSendMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendMessage.HoverImage = global::SyraLin.Properties.Resources.send_aim_hover;
            this.btnSendMessage.Image = global::SyraLin.Properties.Resources.send_aim;
            this.btnSendMessage.Location = new System.Drawing.Point(347, 0);
            this.btnSendMessage.Name = "btnSendMessage";
            this.btnSendMessage.PressedImage = global::SyraLin.Properties.Resources.send_aim_press;
            this.btnSendMessage.Size = new System.Drawing.Size(75, 23);
            this.btnSendMessage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
            this.btnSendMessage.TabIndex = 3;
            this.btnSendMessage.Click += new System.EventHandler(this.btnSendMessage_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip1.BackgroundImage")));
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 26);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnShowChatHistory,
            this.btnPrintChatText,
            this.toolStripSendFile,
            this.btnCopy});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(421, 27);
            this.toolStrip1.TabIndex = 2;
            // 
            // btnShowChatHistory
            // 
            this.btnShowChatHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowChatHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnShowChatHistory.Image")));
            this.btnShowChatHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowChatHistory.Name = "btnShowChatHistory";
            this.btnShowChatHistory.Size = new System.Drawing.Size(36, 24);
            this.btnShowChatHistory.ToolTipText = "View Message History with the current user.";
            this.btnShowChatHistory.Click += new System.EventHandler(this.btnShowChatHistory_Click);
            // 
            // btnPrintChatText
            // 
            this.btnPrintChatText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrintChatText.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintChatText.Image")));
            this.btnPrintChatText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintChatText.Name = "btnPrintChatText";
            this.btnPrintChatText.Size = new System.Drawing.Size(36, 24);
            this.btnPrintChatText.ToolTipText = "Print Conversation Transcript.";
            this.btnPrintChatText.Click += new System.EventHandler(this.btnPrintChatText_Click);
            // 
            // toolStripSendFile
            // 
            this.toolStripSendFile.Image = global::SyraLin.Properties.Resources.logs_16x16;
            this.toolStripSendFile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripSendFile.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.toolStripSendFile.Name = "toolStripSendFile";
            this.toolStripSendFile.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.toolStripSendFile.Size = new System.Drawing.Size(80, 24);
            this.toolStripSendFile.Text = "Send File";
            this.toolStripSendFile.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStripSendFile.Click += new System.EventHandler(this.toolStripSendFile_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.AutoSize = false;
            this.btnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCopy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyCurrentChatTextToolStripMenuItem,
            this.copyChatHistoryTextToolStripMenuItem});
            this.btnCopy.Image = global::SyraLin.Properties.Resources.images_Copy;
            this.btnCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.btnCopy.Size = new System.Drawing.Size(34, 20);
            this.btnCopy.ToolTipText = "Copy Text\r\n";
            // 
            // copyCurrentChatTextToolStripMenuItem
            // 
            this.copyCurrentChatTextToolStripMenuItem.Name = "copyCurrentChatTextToolStripMenuItem";
            this.copyCurrentChatTextToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.copyCurrentChatTextToolStripMenuItem.Text = "Copy Current Chat Text";
            this.copyCurrentChatTextToolStripMenuItem.Click += new System.EventHandler(this.copyCurrentChatTextToolStripMenuItem_Click);
            // 
            // copyChatHistoryTextToolStripMenuItem
            // 
            this.copyChatHistoryTextToolStripMenuItem.Name = "copyChatHistoryTextToolStripMenuItem";
            this.copyChatHistoryTextToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.copyChatHistoryTextToolStripMenuItem.Text = "Copy Chat History Text";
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
            // rapidSpellAsYouType1
            // 
            this.rapidSpellAsYouType1.AddMenuText = "Add";
            this.rapidSpellAsYouType1.AllowAnyCase = false;
            this.rapidSpellAsYouType1.AllowMixedCase = false;
            this.rapidSpellAsYouType1.AutoCorrectEnabled = true;
            this.rapidSpellAsYouType1.CheckAsYouType = true;
            this.rapidSpellAsYouType1.CheckCompoundWords = false;
            this.rapidSpellAsYouType1.CheckDisabledTextBoxes = false;
            this.rapidSpellAsYouType1.CheckReadOnlyTextBoxes = false;
            this.rapidSpellAsYouType1.ConsiderationRange = 500;
            this.rapidSpellAsYouType1.ContextMenuStripEnabled = true;
            this.rapidSpellAsYouType1.DictFilePath = null;
            this.rapidSpellAsYouType1.FindCapitalizedSuggestions = false;
            this.rapidSpellAsYouType1.GUILanguage = Keyoti.RapidSpell.LanguageType.ENGLISH;
            this.rapidSpellAsYouType1.IgnoreAllMenuText = "Ignore All";
            this.rapidSpellAsYouType1.IgnoreCapitalizedWords = false;
            this.rapidSpellAsYouType1.IgnoreURLsAndEmailAddresses = true;
            this.rapidSpellAsYouType1.IgnoreWordsWithDigits = true;
            this.rapidSpellAsYouType1.IgnoreXML = false;
            this.rapidSpellAsYouType1.IncludeUserDictionaryInSuggestions = false;
            this.rapidSpellAsYouType1.LanguageParser = Keyoti.RapidSpell.LanguageType.ENGLISH;
            this.rapidSpellAsYouType1.LookIntoHyphenatedText = true;
            this.rapidSpellAsYouType1.OptionsEnabled = true;
            this.rapidSpellAsYouType1.OptionsFileName = "RapidSpell_UserSettings.xml";
            this.rapidSpellAsYouType1.OptionsStorageLocation = Keyoti.RapidSpell.Options.UserOptions.StorageType.IsolatedStorage;
            this.rapidSpellAsYouType1.RemoveDuplicateWordText = "Remove duplicate word";
            this.rapidSpellAsYouType1.SeparateHyphenWords = false;
            this.rapidSpellAsYouType1.ShowAddMenuOption = true;
            this.rapidSpellAsYouType1.ShowSuggestionsContextMenu = true;
            this.rapidSpellAsYouType1.ShowSuggestionsWhenTextIsSelected = false;
            this.rapidSpellAsYouType1.SuggestionsMethod = Keyoti.RapidSpell.SuggestionsMethodType.HashingSuggestions;
            this.rapidSpellAsYouType1.SuggestSplitWords = true;
            this.rapidSpellAsYouType1.TextComponent = null;
            this.rapidSpellAsYouType1.UnderlineColor = System.Drawing.Color.Red;
            this.rapidSpellAsYouType1.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.Wavy;
            this.rapidSpellAsYouType1.UpdateAllTextBoxes = true;
            this.rapidSpellAsYouType1.UserDictionaryFile = null;
            this.rapidSpellAsYouType1.V2Parser = true;
            this.rapidSpellAsYouType1.WarnDuplicates = true;
            // 
            // ctrlAimChat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContinaerChatSeperator);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "ctrlAimChat";
            this.Size = new System.Drawing.Size(425, 300);
            this.Load += new System.EventHandler(this.ctrlAimChat_Load);
            this.splitContinaerChatSeperator.Panel1.ResumeLayout(false);
            this.splitContinaerChatSeperator.Panel2.ResumeLayout(false);
            this.splitContinaerChatSeperator.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.mnuRightClick.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContinaerChatSeperator;
        private System.Windows.Forms.RichTextBox txtIncoming;
        private System.Windows.Forms.ContextMenuStrip mnuRightClick;
        private System.Windows.Forms.ToolStripMenuItem mnuUndo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuCut;
        private System.Windows.Forms.ToolStripMenuItem mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuPaste;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuSelectAll;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnShowChatHistory;
        private System.Windows.Forms.ToolStripButton btnPrintChatText;
        private System.Windows.Forms.ToolStripLabel toolStripSendFile;
        private DevComponents.DotNetBar.ButtonX btnSendMessage;
        private Keyoti.RapidSpell.AYTRichTextBox txtOutgoing;
        private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpellAsYouType1;
        private System.Windows.Forms.ToolStripSplitButton btnCopy;
        private System.Windows.Forms.ToolStripMenuItem copyCurrentChatTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyChatHistoryTextToolStripMenuItem;
    }
}
