/*
 * Hosts one chat conversation with a single contact. The upper rich text box is a read-only
 * transcript, and the lower one takes typed text that is spell-checked as it is typed. A send
 * writes the line to the transcript first, then SendInput pushes the text through the
 * conversation's switchboard, translated when translation is switched on. Incoming text arrives on
 * another thread through MSNClient_PrivateMessage and is marshalled with Invoke into PrintText;
 * after each append, txtIncoming_SelectionChanged colours the new line, using _oIncomingMsg to
 * tell incoming from outgoing, SelectionStartIndex to remember the last formatted position and
 * isSystemMessage to skip system lines. SetMSNParameters must supply the conversation and contact
 * before anything can be sent, and MSNSessionClosed logs the transcript and clears the
 * conversation. A timer reports the elapsed session time to the container window, and the
 * transcript can also be printed page by page, copied, or opened as history.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using SyraLin.Properties;
using SyraLin.Objects.Chat_Logger;
using DevComponents.DotNetBar;
using Keyoti.RapidSpell;
using XihSolutions.DotMSN;
using XihSolutions.DotMSN.DataTransfer;
using SyraLin.Objects.Sounds;

namespace SyraLin.UserControls.Conversation_Controls
{
    public class ctrlMSNChat : UserControl
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Owns the context menu and the spell checker, which are created with it, so Dispose
        /// releases both; the duration timer and the print document are not added to it.
        /// </summary>
        private IContainer components = null;
        private SplitContainer splitContinaerChatSeperator;
        private RichTextBox txtIncoming;
        private ContextMenuStrip mnuRightClick;
        private ToolStripMenuItem mnuUndo;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuCut;
        private ToolStripMenuItem mnuCopy;
        private ToolStripMenuItem mnuPaste;
        private ToolStripMenuItem mnuDelete;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mnuSelectAll;
        private Panel panel2;
        private Panel panel1;
        private ButtonX btnSendMessage;
        private ToolStrip toolStrip1;
        private ToolStripButton btnShowChatHistory;
        private ToolStripButton btnPrintChatText;
        private ToolStripLabel toolStripSendFile;
        private AYTRichTextBox txtOutgoing;
        private RapidSpellAsYouType rapidSpellAsYouType1;
        /// <summary>
        /// The components are released only on an explicit dispose, while the base call always runs
        /// and disposes the child controls as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a horizontal split with the transcript filling the top panel; the bottom panel
        /// holds a toolbar strip with the send button above the outgoing box. It then wires the
        /// key, mouse, selection and link events that the rest of the class handles.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlMSNChat));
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
            this.txtOutgoing.TabIndex = 5;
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
            this.btnSendMessage.HoverImage = global::SyraLin.Properties.Resources.send_msn_hover;
            this.btnSendMessage.Image = global::SyraLin.Properties.Resources.send_msn;
            this.btnSendMessage.Location = new System.Drawing.Point(346, 0);
            this.btnSendMessage.Name = "btnSendMessage";
            this.btnSendMessage.PressedImage = global::SyraLin.Properties.Resources.send_msn_press;
            this.btnSendMessage.Size = new System.Drawing.Size(75, 23);
            this.btnSendMessage.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.btnSendMessage.TabIndex = 4;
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
            this.toolStrip1.TabIndex = 3;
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
            this.toolStripSendFile.Visible = false;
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
            this.rapidSpellAsYouType1.GUILanguage = Keyoti.RapidSpell.LanguageType.English;
            this.rapidSpellAsYouType1.IgnoreAllMenuText = "Ignore All";
            this.rapidSpellAsYouType1.IgnoreCapitalizedWords = false;
            this.rapidSpellAsYouType1.IgnoreURLsAndEmailAddresses = true;
            this.rapidSpellAsYouType1.IgnoreWordsWithDigits = true;
            this.rapidSpellAsYouType1.IgnoreXML = false;
            this.rapidSpellAsYouType1.IncludeUserDictionaryInSuggestions = false;
            this.rapidSpellAsYouType1.LanguageParser = Keyoti.RapidSpell.LanguageType.English;
            this.rapidSpellAsYouType1.LookIntoHyphenatedText = true;
            this.rapidSpellAsYouType1.OptionsEnabled = true;
            this.rapidSpellAsYouType1.OptionsFileName = "RapidSpell_UserSettings.xml";
            this.rapidSpellAsYouType1.OptionsStorageLocation = Keyoti.RapidSpell.Options.UserOptions.StorageType.LocalApplicationData;
            this.rapidSpellAsYouType1.RemoveDuplicateWordText = "Remove duplicate word";
            this.rapidSpellAsYouType1.SeparateHyphenWords = false;
            this.rapidSpellAsYouType1.ShowAddMenuOption = true;
            this.rapidSpellAsYouType1.ShowSuggestionsContextMenu = true;
            this.rapidSpellAsYouType1.ShowSuggestionsWhenTextIsSelected = false;
            this.rapidSpellAsYouType1.SuggestionsMethod = Keyoti.RapidSpell.SuggestionsMethodType.HashingSuggestions;
            this.rapidSpellAsYouType1.SuggestSplitWords = true;
            this.rapidSpellAsYouType1.TextComponent = null;
            this.rapidSpellAsYouType1.UnderlineColor = System.Drawing.Color.Red;
            this.rapidSpellAsYouType1.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.Squiggle;
            this.rapidSpellAsYouType1.UpdateAllTextBoxes = true;
            this.rapidSpellAsYouType1.UserDictionaryFile = null;
            this.rapidSpellAsYouType1.V2Parser = true;
            this.rapidSpellAsYouType1.WarnDuplicates = true;
            // 
            // ctrlMSNChat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContinaerChatSeperator);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "ctrlMSNChat";
            this.Size = new System.Drawing.Size(425, 300);
            this.Load += new System.EventHandler(this.ctrlMSNChat_Load);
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

        /// <summary>
        /// Serves both as the display name in the transcript and as the first half of the log key
        /// built in MSNSessionClosed and btnShowChatHistory_Click. SetMSNParameters and each
        /// printed incoming message overwrite it with the sender's current name.
        /// </summary>
        public string MSNBuddyName = "";
        /// <summary>
        /// Applies colours and fonts to a newly appended transcript line; it is called only from
        /// txtIncoming_SelectionChanged.
        /// </summary>
        private SyraLin.Objects.RichTextFormatter _Format = new SyraLin.Objects.RichTextFormatter();
        /// <summary>
        /// Null until SetMSNParameters runs, and set back to null by MSNSessionClosed; SendInput
        /// returns without sending while it is null.
        /// </summary>
        public Conversation MSNconversation;
        /// <summary>
        /// The contact that is invited when the switchboard has nobody on it; set by the
        /// constructor or by SetMSNParameters.
        /// </summary>
        public  Contact _UserObject;
        /// <summary>
        /// Changed only by UpdateELDELIATranslation; SendInput, PrintText and both translation
        /// helpers read it.
        /// </summary>
        private bool boolTranslationOn = false;

        private ELDELIA.Translation _Translation = null;
        private frmChatContainer _frmChatContainer = null;
        /// <summary>
        /// Initialised with the field, so the duration counts from construction rather than from
        /// the first message.
        /// </summary>
        private DateTime SessionStartTime = DateTime.Now;
        /// <summary>
        /// Starts at -1, below any caret position, so the first chat line appended passes the
        /// position check in txtIncoming_SelectionChanged.
        /// </summary>
        private int SelectionStartIndex = -1;
        /// <summary>
        /// Non-null only while PrintText is appending an incoming line; its value is the text the
        /// formatter uses for that line.
        /// </summary>
        private object _oIncomingMsg = null;
        private System.Timers.Timer tmrIsTyping;
        private System.Drawing.Printing.PrintDocument ThePrintDocument;
        /// <summary>
        /// Shared by PrintChatDocument, which creates it, and ThePrintDocument_PrintPage, which
        /// reads it forward one page per call.
        /// </summary>
        private System.IO.StringReader myReader;
        /// <summary>
        /// Re-entrancy guard for txtIncoming_SelectionChanged; it is true only while a line is
        /// being formatted.
        /// </summary>
        private bool txtIncomingSelectionChanging = false;
        /// <summary>
        /// True only around the append of a system or translation line, so the formatter leaves
        /// that line alone.
        /// </summary>
        private bool isSystemMessage;
        private ToolStripSplitButton btnCopy;
        private ToolStripMenuItem copyCurrentChatTextToolStripMenuItem;
        private ToolStripMenuItem copyChatHistoryTextToolStripMenuItem;

        public object TranslationOn
        {
            // This returns the bool boxed as an object.
            get { return boolTranslationOn; }
        }
        /// <summary>
        /// Null whenever translation was last switched off, because UpdateELDELIATranslation drops
        /// the object then.
        /// </summary>
        public ELDELIA.Translation ELDELIATranslation
        {
            get { return _Translation;}
        }

        /// <summary>
        /// ContactName is only the starting buddy name; incoming names and SetMSNParameters replace
        /// it later. The conversation itself is not known yet and arrives through SetMSNParameters.
        /// </summary>
        public ctrlMSNChat(frmChatContainer _frmChatContainerref, object _UserObjectRef, string ContactName)
        {
            InitializeComponent();
            // The designer leaves TextComponent null, so the spell checker is attached to the
            // outgoing box only here.
            rapidSpellAsYouType1.AddTextComponent(txtOutgoing);
            _frmChatContainer = _frmChatContainerref;
            MSNBuddyName = ContactName;
            // Created once and reused for every print. Its PrintPage handler reads from myReader,
            // which PrintChatDocument refills before each print.
            ThePrintDocument = new PrintDocument();
            ThePrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(ThePrintDocument_PrintPage);
            if (_UserObjectRef != null)
            {
                // Only an object whose exact type is Contact is kept. Any other object leaves
                // _UserObject null, and SendInput then returns without sending.
                if (_UserObjectRef.GetType() == typeof(XihSolutions.DotMSN.Contact))
                {
                    _UserObject = (XihSolutions.DotMSN.Contact)_UserObjectRef;
                }
            }
        }

        private void ctrlMSNChat_Load(object sender, EventArgs e)
        {
            // Focus is set through the container, so typing goes to the outgoing box when the
            // window opens.
            _frmChatContainer.ActiveControl = txtOutgoing;
            // Copying the history text is always disabled here.
            copyChatHistoryTextToolStripMenuItem.Enabled = false;
            // The timer starts only when the control loads, and it keeps running until
            // StopDurationTimer is called.
            LoadIsTypingTimer();
        }
        #region MSN Members
        /// <summary>
        /// Called when the conversation ends. MainForm.OnMSNClosed receives the name together with
        /// the buddy found for it on the same medium.
        /// </summary>
        public void MSNSessionClosed()
        {
            try
            {
                // The container is notified first. If closing the switchboard throws, the
                // transcript is not logged, but the conversation is still set to null so later
                // sends return early.
                if (_frmChatContainer != null)
                {                                                
                    _frmChatContainer.MainForm.OnMSNClosed(MSNBuddyName, BuddyManager.FindBuddy(MSNBuddyName,Buddy.Medium.MSNUser));
                }
                            
              
                // If MSNconversation is already null, this call throws into the empty catch, so
                // neither the close nor the log happens and the field simply stays null.
                MSNconversation.Switchboard.Close();
                // The log key joins the buddy name and the medium text with an underscore.
                // btnShowChatHistory_Click builds the same key, so its history shows what was
                // written here.
                string strLogInformation = string.Format("{0}_{1}", MSNBuddyName, Buddy.Medium.MSNUser.ToString());
                Logger.WriteConversation(strLogInformation, this.txtIncoming, "", "");
            }
            catch{}
            MSNconversation = null;
        }

        //used for testing the focus of the out going message box for sending messages.
        public void SetOutgoingFocus()
        {
            try
            {
                // Focus moves keyboard input to the box. Setting ActiveControl as well keeps the
                // control's own record of its active child on the outgoing box. Any exception is
                // swallowed.
                this.txtOutgoing.Focus();
                this.ActiveControl = this.txtOutgoing;
            }
            catch{}
        }
        #endregion

        #region Events
        /// <summary>
        /// The order matters: the line is appended to the transcript while txtOutgoing still holds
        /// the text, because both the formatter in txtIncoming_SelectionChanged and SendInput read
        /// txtOutgoing.Text. The box is cleared only afterwards. The transcript line shows the text
        /// as typed; when translation is on, the translated copy is added later by
        /// ShowTranslatedMessage.
        /// </summary>
        private void btnSendMessage_Click(object sender, EventArgs e)
        {
            #region Send and Print message to screen
            // A message that is only whitespace is not shown or sent.
            if (bool.Parse(txtOutgoing.Text.Trim().Length > 0 ? "true" : "false"))
            {
                //Prints whats being sent to the other users.
                this.txtIncoming.AppendText("[" + Settings.strMSNUsername + "]: " + this.txtOutgoing.Text + "\r\n");
                SendInput();
                // A sound plays only when sounds are not disabled globally and sending sounds are
                // allowed, and it plays whether or not SendInput actually sent. The async flag
                // lets PlaySound return without waiting for the sound to finish.
                if (!Settings.disableSounds)
                {
                    if (Settings.boolAllowSendingSounds == true)
                    {
                        Sounds.PlaySound(Settings.strOutgoingSounds, 0, (int)(Sounds.PlaySoundFlags.SND_FILENAME | Sounds.PlaySoundFlags.SND_ASYNC));
                    }
                }
                // The box is emptied here, and txtOutgoing_KeyUp empties it again when Return is
                // released.
                txtOutgoing.SuspendLayout();
                txtOutgoing.Clear();
                txtOutgoing.Text = "";
                txtOutgoing.Text = txtOutgoing.Text.Replace("\r\n","");
                txtOutgoing.Text = txtOutgoing.Text.Replace("\n","");
                txtOutgoing.ResumeLayout();
            }
            #endregion
        }
        #endregion
        #region MSN Methods
        /// <summary>
        /// Supplies the conversation, the contact and the nickname from the messaging side; until
        /// this runs, MSNconversation is null and SendInput does nothing. A first message passed
        /// here goes through MSNPrintText and is printed as an incoming line.
        /// </summary>
        public void SetMSNParameters(Conversation _MSNconversation, Contact _UserObjectRef, string nickname,string strIncomingMessage)
        {
            MSNconversation = _MSNconversation;
            this.MSNBuddyName = nickname;
            this._UserObject = _UserObjectRef;
            // A null or empty initial message prints nothing.
            if (strIncomingMessage != null && strIncomingMessage.Length > 0)
            {
                MSNPrintText(MSNBuddyName, strIncomingMessage);
            }
        }

        /// <summary>
        /// Sends the current text of txtOutgoing. Each early return is silent: the caller has
        /// already shown the line in the transcript, and no system line reports that nothing went
        /// out.
        /// </summary>
        private void SendInput()
        {
            #region Send - Present to MSN network-Present to User
            try
            {
                if (MSNconversation == null)
                {
                    return;
                }
                else if (MSNconversation.SwitchboardProcessor == null)
                {
                    return;
                }
                else if (_UserObject == null)
                {
                    return;
                }
                else if(_UserObject.GetType() == typeof(Contact))
                {
                        if (txtOutgoing.Text.Length == 0 )
                        {
                            return;
                        }
                        // If the switchboard is not connected, a new one is requested and the send
                        // goes ahead at once without waiting for the connection.
                        if (!MSNconversation.SwitchboardProcessor.Connected)
                        {
                            MSNconversation.Messenger.Nameserver.RequestSwitchboard(MSNconversation.Switchboard, this);
                        }
                        // With no contact on the switchboard, the buddy is invited and the calling
                        // thread, here the UI thread, is blocked for 2 s.
                        if (MSNconversation.Switchboard.Contacts.Count == 0)
                        {
                            MSNconversation.Invite(this._UserObject);
                            System.Threading.Thread.Sleep(2000);
                        }
                        // if not translation then send message as is.
                        if (!boolTranslationOn)
                        {
                            // TextMessage wraps the raw text as typed, including any line breaks
                            // it holds.
                            TextMessage msg = new TextMessage(txtOutgoing.Text);
                            MSNconversation.Switchboard.SendTextMessage(msg);
                        }
                        else
                        {
                            // send message as translation
                            TextMessage msg = new TextMessage(TranslateMessage(txtOutgoing.Text));
                            // The translated text goes out first and is then echoed as a system
                            // line, so the user sees what the contact received.
                            MSNconversation.Switchboard.SendTextMessage(msg);
                            ShowTranslatedMessage(msg.Text);
                        }
                }
            }
            catch (Exception)
            {
                // Any exception from the switchboard calls lands here. The flag keeps the
                // formatter from colouring the failure line as chat.
                isSystemMessage = true;
                this.txtIncoming.AppendText("[SYSTEM]: The last message could not be delivered.\r\n");
                isSystemMessage = false;
            }
            #endregion
        }
        #region MSN Print Methods
        delegate void PrintTextDelegate(string name, string text);
        /// <summary>
        /// Runs on the UI thread and is reached only through MSNPrintText, which drops null or
        /// empty names, so name.ToString() here never sees null.
        /// </summary>
        private void PrintText(string name, string text)
        {
            #region RichTextBox Delegate
            // Setting this before AppendText tells txtIncoming_SelectionChanged to use the
            // incoming colours and this text. It is reset to null at the end so a later send uses
            // the outgoing colours.
            _oIncomingMsg = text;
            //Updates the buddies nickname here.                 
            MSNBuddyName = name;
            // This exact text, with its leading space, is neither shown nor played as a sound, but
            // it still updates the buddy name and the title.
            if (text != " User left the conversation")
            {
                // With translation on, the displayed text comes from Translate_IncomingMessage,
                // which returns the original text on any failure; its Post call runs before the
                // line appears.
                if (!boolTranslationOn)
                {
                    this.txtIncoming.AppendText("[" + name.ToString() + "]: " + text + "\r\n");
                }
                else
                {
                    string strIncoming = Translate_IncomingMessage(text);
                    this.txtIncoming.AppendText("[" + name.ToString() + "]: " + strIncoming + "\r\n");
                }
                // Incoming sounds follow the same two-setting test as sending, with the incoming
                // flag and sound file.
                if (!Settings.disableSounds)
                {
                    if (Settings.boolAllowIncomingSounds == true)
                    {
                        Sounds.PlaySound(Settings.strIncomingSounds, 0, (int)(Sounds.PlaySoundFlags.SND_FILENAME | Sounds.PlaySoundFlags.SND_ASYNC));
                    }
                }
            }
            try
            {
                    // The title is filled in only while it still ends without a name, so a later
                    // nickname change does not rename the window.
                    if (_frmChatContainer.Text == "MSN Conversation with ")
                    {
                        _frmChatContainer.Text = "MSN Conversation with " + name;
                    }
            }
            catch {}
            // This is cleared even when the append was skipped for the left-conversation text, so
            // the next formatting pass never sees stale incoming text.
            _oIncomingMsg = null;
            #endregion
        }
        
        delegate void MSNPrintTextDelegate(string name,string message);
        /// <summary>
        /// This is the second hop onto the UI thread. MSNClient_PrivateMessage already runs it
        /// through Invoke, and Invoke from the UI thread calls PrintText directly; SetMSNParameters
        /// calls it from its own caller's thread.
        /// </summary>
        private void MSNPrintText(string name,string message)
        {
            try
            {
                // A message with a null or empty name is dropped.
                if (name == null || name == "") return;
                this.Invoke(new PrintTextDelegate(this.PrintText), new object[] {name, message});
            }
            catch{}
        }
        #region Public Methods
        public void MSNClient_PrivateMessage(string name, string message)
        {
            try
            {
                // This is called from the messaging thread and marshals to the UI thread. An
                // exception from Invoke, for example before the handle exists, is swallowed and
                // the message is dropped.
                this.Invoke(new MSNPrintTextDelegate(this.MSNPrintText), new object[] { name, message });
            }
            catch { }
        }
        #endregion
        #endregion
        #endregion
        #region Other Events
        //have the send control keys
        private void txtOutgoing_KeyDown(object sender, KeyEventArgs e)
        {
            // Only KeyCode is checked, so Shift+Return or Ctrl+Return also sends.
            if (e.KeyCode == Keys.Return)
            {
                // Null arguments are fine here because btnSendMessage_Click reads neither of them.
                btnSendMessage_Click(null, null);
            }
        }
        #region RichTextbox Events
        /// <summary>
        /// Raised by every change to the transcript, including sent lines, incoming lines and
        /// system lines.
        /// </summary>
        private void txtIncoming_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //scrolls to the bottom
                this.txtIncoming.SelectionStart = this.txtIncoming.Text.Length;
                // With the caret at the end of the text, ScrollToCaret keeps the newest line
                // visible. That end position is also what txtIncoming_SelectionChanged compares
                // with SelectionStartIndex.
                this.txtIncoming.ScrollToCaret();
                // The window flashes for any text change, including the user's own sent lines,
                // whenever the container lacks focus or is minimized.
                this.txtIncoming.DeselectAll();  // used to deselect the test from appearing highlighted.

                //have the chat window flash 
                if (!_frmChatContainer.ContainsFocus || _frmChatContainer.WindowState == FormWindowState.Minimized)
                    _frmChatContainer.FlashWindowEx(_frmChatContainer.Handle);
            }
            catch { }
        }
        /// <summary>
        /// Keys.Next and Keys.Prior are Page Down and Page Up. The navigation checks look only at
        /// KeyCode, so Shift with any arrow, Home or End also passes and can extend a selection.
        /// Ctrl+A, Delete, Backspace and typed characters are suppressed.
        /// </summary>
        private void txtIncoming_KeyDown(object sender, KeyEventArgs e)
        {
            // This makes the transcript behave as read-only. Ctrl+C, Shift+Right and the
            // navigation keys pass through, and every other key press is suppressed.
            if (e.Control && e.KeyCode == Keys.C)
                return;
            else if (e.Shift && e.KeyCode == Keys.Right)
                return;
            else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down
                || e.KeyCode == Keys.End || e.KeyCode == Keys.Home || e.KeyCode == Keys.Next
                || e.KeyCode == Keys.Prior)
                return;
            else
                e.SuppressKeyPress = true;
        }

        private void txtOutgoing_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return is not suppressed in KeyDown, so the box still inserts a line break after
                // the message was sent. Clearing again on KeyUp removes it.
                txtOutgoing.SuspendLayout();
                txtOutgoing.Clear();
                txtOutgoing.Text = "";
                txtOutgoing.Text = txtOutgoing.Text.Replace("\r\n","");
                txtOutgoing.Text = txtOutgoing.Text.Replace("\n","");
                txtOutgoing.ResumeLayout();
            }
        }
        /// <summary>
        /// For example, if the previous line ended the text at 40 and a new 20-character line moves
        /// the caret to 60, then 60 &gt; 40, so the line is formatted and 60 is stored. Nested
        /// events raised meanwhile are blocked by the flag, and any later event still at 60 fails
        /// the comparison.
        /// </summary>
        private void txtIncoming_SelectionChanged(object sender, EventArgs e)
        {
            #region Selection Changed
            // Formatting runs only once the caret has moved past the last formatted position. The
            // flag stops the nested SelectionChanged events raised by the formatter and
            // DeselectAll from running it again, and system lines are skipped so they keep plain
            // formatting.
            if (txtIncoming.SelectionStart > SelectionStartIndex && !txtIncomingSelectionChanging && !isSystemMessage)
            {
                txtIncomingSelectionChanging = true;
                txtIncoming.SuspendLayout();
                // The formatter receives this end position and the whole line text rebuilt below,
                // not the start of the line.
                SelectionStartIndex = txtIncoming.SelectionStart;
                // A null _oIncomingMsg means the append came from the send button, so the line is
                // rebuilt from txtOutgoing.Text. That is why btnSendMessage_Click appends before
                // it clears the outgoing box.
                if (_oIncomingMsg == null)
                {
                    this._Format.FormatChatMessageText(txtIncoming, Settings.strMSNUsername,
                        SelectionStartIndex, "[" + Settings.strMSNUsername + "]: " + txtOutgoing.Text,
                        global::SyraLin.Properties.Settings.Default.OutgoingNameColor,
                        global::SyraLin.Properties.Settings.Default.OutgoingMessageColor,
                        global::SyraLin.Properties.Settings.Default.OutgoingMessageBackColor,
                        global::SyraLin.Properties.Settings.Default.OutgoingMessageFont);
                }
                else
                {
                    this._Format.FormatChatMessageText(txtIncoming, MSNBuddyName,
                        SelectionStartIndex, "[" + MSNBuddyName + "]: " + _oIncomingMsg.ToString(),
                        global::SyraLin.Properties.Settings.Default.IncomingNameColor,
                        global::SyraLin.Properties.Settings.Default.IncomingMessageColor,
                        global::SyraLin.Properties.Settings.Default.IncomingMessageBackColor,
                        global::SyraLin.Properties.Settings.Default.IncomingMessageFont);
                }

                // Deselecting after formatting keeps the new line from appearing highlighted, and
                // Refresh repaints it with its new colours.
                txtIncoming.DeselectAll();
                txtIncoming.Refresh();
                txtIncoming.ResumeLayout();

                // The flag is cleared last, so any selection events raised by the steps above are
                // still ignored.
                txtIncomingSelectionChanging = false;
            }
            #endregion
            // Moving the index past a system translation line keeps the next chat message from
            // formatting from an earlier point.
            if (isSystemMessage)
            {
                SelectionStartIndex = txtIncoming.SelectionStart;
            }    
            
        }

        private void txtIncoming_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            #region Link Clicked
            try
            {
                if (sender == null) return;
                if (e == null) return;
                // Only text that GetWebLink accepts reaches Process.Start, which hands the address
                // to the system's default handler; any failure is swallowed.
                Uri link = GetWebLink(e.LinkText);
                if (link == null) return;
                System.Diagnostics.Process.Start(link.AbsoluteUri);
            }
            catch { }
            #endregion        
        }

        /// <summary>
        /// Text with no scheme fails the first parse and is retried with an http prefix, so a bare
        /// host name becomes an http link. A string that parses with another scheme, such as file,
        /// returns null, because only http, https, ftp and mailto pass. Null input returns null.
        /// </summary>
        private static Uri GetWebLink(string linkText)
        {
            if (linkText == null) return null;
            Uri link;
            if (!Uri.TryCreate(linkText, UriKind.Absolute, out link)
                && !Uri.TryCreate("http://" + linkText, UriKind.Absolute, out link))
            {
                return null;
            }
            if (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps
                || link.Scheme == Uri.UriSchemeFtp || link.Scheme == Uri.UriSchemeMailto)
            {
                return link;
            }
            return null;
        }

        private void LoadIsTypingTimer()
        {
            #region Typing Timer
            // System.Timers.Timer raises Elapsed on a pool thread every 3000 ms, not on the UI
            // thread.
            this.tmrIsTyping = new System.Timers.Timer(3000);
            // The handler only updates the conversation duration shown by the container.
            this.tmrIsTyping.Elapsed += new System.Timers.ElapsedEventHandler(tmrIsTyping_Elapsed);
            this.tmrIsTyping.Enabled = true;
            this.tmrIsTyping.Start();
            #endregion
        }
        /// <summary>
        /// The public way to stop the duration updates. A call before Load, or a second call, finds
        /// the field null and does nothing.
        /// </summary>
        public void StopDurationTimer()
        {
            try
            {
                if (tmrIsTyping != null)
                {
                    // This only acts while the timer is enabled. Setting the field to null turns
                    // later calls into no-ops.
                    if (tmrIsTyping.Enabled)
                    {
                        tmrIsTyping.Stop();
                        tmrIsTyping.Enabled = false;
                        // Unsubscribing with a new delegate instance works because delegate
                        // removal compares the target and method, not the instance.
                        tmrIsTyping.Elapsed -= new System.Timers.ElapsedEventHandler(tmrIsTyping_Elapsed);
                        tmrIsTyping = null;
                    }
                }
            }
            catch { }
        }
        private void tmrIsTyping_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            #region Text changer on Conversation Duration
            try
            {
                
                if (_frmChatContainer != null)
                {
                    // SessionStartTime is taken when the control is constructed, not on Load. For
                    // example, 3725 s shows "1h2m5s" and 125 s shows "2m5s". Days are not
                    // included, so the hour count restarts after 24 h.
                    TimeSpan ConversationDuration = DateTime.Now.Subtract(SessionStartTime);
                    // Minutes are always shown once the hour count is zero, so 5 s reads "0m5s"
                    // and 3600 s reads "1h0m0s".
                    if (ConversationDuration.Hours == 0)
                    {
                        _frmChatContainer.SetDuration_BG(ConversationDuration.Minutes.ToString() + "m" +
                            ConversationDuration.Seconds.ToString() + "s");
                    }
                    else
                    {
                        _frmChatContainer.SetDuration_BG(ConversationDuration.Hours.ToString()+ "h" + 
                            ConversationDuration.Minutes.ToString() + "m" +
                            ConversationDuration.Seconds.ToString() + "s");
                    }
                }
            }
            catch { }
            #endregion
        }
        #endregion

        #region Right Click Menu
        /// <summary>
        /// The menu is shared. This handler enables only Copy, when something is selected, and
        /// Select All, when the transcript has text.
        /// </summary>
        private void txtIncoming_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                mnuCut.Enabled = false;
                mnuDelete.Enabled = false;
                mnuPaste.Enabled = false;
                mnuUndo.Enabled = false;
                if (txtIncoming.SelectedText == "") 
                {
                    mnuCopy.Enabled = false;
                }
                else
                {
                    mnuCopy.Enabled = true;
                }
                if (txtIncoming.TextLength <= 0)
                {
                    mnuSelectAll.Enabled = false;
                }
                else
                {
                    mnuSelectAll.Enabled = true;
                }
                // The Tag tells the menu handlers which box to act on and is cast to RichTextBox
                // there. Only the transcript sets it, so cut, paste, delete and undo are disabled.
                this.mnuRightClick.Tag = txtIncoming;
                // The menu is shown at the mouse position that the transcript reported, placed
                // relative to this whole control.
                this.mnuRightClick.Show(this, new Point(e.X, e.Y));
            }
        }

        private void txtOutgoing_MouseDown(object sender, MouseEventArgs e)
        {
        }
        //Private Functions here
        private void mnuUndo_Click(object sender, EventArgs e)
        {
            // Every menu handler casts Tag to RichTextBox, so Tag must only ever hold a
            // RichTextBox; a null Tag makes each handler do nothing.
            if (this.mnuRightClick.Tag != null)
            {
                if (((RichTextBox)this.mnuRightClick.Tag).CanUndo == true)
                {
                    ((RichTextBox)this.mnuRightClick.Tag).Undo();
                }
            }
        }

        private void mnuCut_Click(object sender, EventArgs e)
        {
            if (this.mnuRightClick.Tag != null)
            {
                if (((RichTextBox)this.mnuRightClick.Tag).SelectedText != "") 
                {
                    ((RichTextBox)this.mnuRightClick.Tag).Cut();
                }
            }
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            if (this.mnuRightClick.Tag != null)
            {
                if (((RichTextBox)this.mnuRightClick.Tag).SelectedText != "")
                {
                    ((RichTextBox)this.mnuRightClick.Tag).Copy();
                }
            }
        }

        private void mnuPaste_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.mnuRightClick.Tag != null)
                {
                    ((RichTextBox)this.mnuRightClick.Tag).Paste();
                }
            }
            catch (Exception ex)
            {
                string strError = ex.ToString();
            }
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            if (this.mnuRightClick.Tag != null)
            {
                // This rebuilds the whole Text with the selection removed, which replaces the
                // content with plain text. For example, "abcdef" with "cd" selected at 2 becomes
                // "abef".
                if (((RichTextBox)this.mnuRightClick.Tag).SelectedText != "")
                {
                    ((RichTextBox)this.mnuRightClick.Tag).Text = ((RichTextBox)this.mnuRightClick.Tag).Text.Remove(((RichTextBox)this.mnuRightClick.Tag).SelectionStart, ((RichTextBox)this.mnuRightClick.Tag).SelectedText.Length);
                }
            }
        }

        private void mnuSelectAll_Click(object sender, EventArgs e)
        {
            if (this.mnuRightClick.Tag != null)
            {
                // Focus moves to the box first, so the full selection is visible.
                this.ActiveControl = ((RichTextBox)this.mnuRightClick.Tag);
                ((RichTextBox)this.mnuRightClick.Tag).Select(0, ((RichTextBox)this.mnuRightClick.Tag).TextLength);
                ((RichTextBox)this.mnuRightClick.Tag).SelectAll();
            }
        }
        #endregion
        #endregion
        #region Private Methods
        #region MSN Display Event
        /// <summary>
        /// Creates PrintDocument object and starts the printing process using the PrintPage event.
        /// </summary>
        public void PrintChatDocument()
        {
            // The dialog is bound to the shared print document, so Print uses the printer chosen
            // in it.
            System.Windows.Forms.PrintDialog dlg = new System.Windows.Forms.PrintDialog();
            dlg.Document = ThePrintDocument;
            string stringToPrint = this.txtIncoming.Text;
            // The reader is consumed by PrintPage, so it has to be recreated here before every
            // Print call.
            myReader = new System.IO.StringReader(stringToPrint);
            // If the dialog is cancelled, nothing prints, and the reader built above is simply
            // replaced next time.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                ThePrintDocument.Print();
        }
        private void btnPrintChatText_Click(object sender, EventArgs e)
        {
            PrintChatDocument();
        }
        /// <summary>
        /// Event handler for the PrintPage event raised by the documents Print method. 
        /// Printing is done from the PageSettings currently done.
        /// </summary>
        /// <param name="sender">An object raising the event.</param>
        /// <param name="ev">PrintPageEventArgs containing the print page info.</param>
        protected void ThePrintDocument_PrintPage(object sender,
            System.Drawing.Printing.PrintPageEventArgs ev)
        {
            float linesPerPage = 0;
            float yPos = 0;
            int count = 0;
            float leftMargin = ev.MarginBounds.Left;
            float topMargin = ev.MarginBounds.Top;
            string line = null;
            // Prints with the transcript's base font, in black only. Lines are read from the plain
            // Text, so colours and per-line fonts are not printed.
            Font printFont = this.txtIncoming.Font;
            SolidBrush myBrush = new SolidBrush(Color.Black);
            // This is float division, so the limit can be fractional, and the loop's count <
            // linesPerPage test is against that fractional value.
            linesPerPage = ev.MarginBounds.Height /
               printFont.GetHeight(ev.Graphics);
            // Each call prints up to linesPerPage lines, continuing from where the reader stopped
            // on the previous page. For example, a margin height of 900 and a line height of 15
            // gives 60 lines per page.
            while (count < linesPerPage && 
               ((line = myReader.ReadLine()) != null))
            {
                // Example: with a top margin of 100 and a line height of 15, the third line (count
                // 2) is drawn at y 130.
                yPos = topMargin + (count *
                  printFont.GetHeight(ev.Graphics));
                ev.Graphics.DrawString(line, printFont, myBrush,
                   leftMargin, yPos, new StringFormat());
                count++;
            }

            // When the page fills, line still holds the last printed line, so another page is
            // requested. It is null only after the reader is exhausted.
            if (line != null)
                ev.HasMorePages = true;
            else
                ev.HasMorePages = false;
            // The brush is created per page and disposed here. The font belongs to the transcript
            // and is not disposed.
            myBrush.Dispose();
        }
        #endregion

        private void btnShowChatHistory_Click(object sender, EventArgs e)
        {
            try
            {
                // MSNSessionClosed uses the same key when logging. Because MSNBuddyName follows
                // the latest incoming nickname, the key can differ from one built earlier in the
                // session.
                string strLogInformation = string.Format("{0}_{1}", MSNBuddyName, Buddy.Medium.MSNUser.ToString());
                Logger.showHistory(strLogInformation);
            }
            catch { }
        }
        #endregion

        #region Translation Methods
        /// <summary>
        /// Returns the input unchanged when translation is off, when no translation object is set,
        /// when the text is empty, when IsDefault() is true, when the request reports an error, or
        /// when anything throws. Only otherwise is _Translation.Text.Message returned.
        /// </summary>
        private string TranslateMessage(string message)
        {
            try
            {
                if (boolTranslationOn == true)
                {
                    if (_Translation == null)
                    {
                        return message;
                    }
                    // update translate using the TranslationFarm Language
                    if (message.Length > 0 && _Translation.IsDefault() == false)
                    {
                        // The result is read from the object after Post returns, so the translated
                        // text must be in place by then.
                        _Translation.Post(new Uri("http://translation.example/Translation"),
                             ELDELIA.Translation.LanguageActions.Translate, message);

                        // A non-empty Excetpion marks a failed request. It is cleared so the next
                        // call starts clean, and the untranslated text is sent instead.
                        if (_Translation.Excetpion != string.Empty)
                        {
                            _Translation.Excetpion = string.Empty;
                            return message;
                        }
                        return _Translation.Text.Message;
                    }
                    return message;
                }
                else { return message; }
            }
            catch (Exception)
            {
                return message;
            }
        }
        /// <summary>
        /// Mirrors TranslateMessage for received text, using the TranslateIncoming action and
        /// HTML-decoding the result before it is displayed.
        /// </summary>
        private string Translate_IncomingMessage(string message)
        {
            try
            {
                if (boolTranslationOn == true)
                {
                    if (_Translation == null)
                    {
                        return message;
                    }
                    // update translate using the TranslationFarm Language
                    if (message.Length > 0 && _Translation.IsDefault() == false)
                    {
                        _Translation.Post(new Uri("http://translation.example/Translation"),
                             ELDELIA.Translation.LanguageActions.TranslateIncoming, message);

                        if (_Translation.Excetpion != string.Empty)
                        {
                            _Translation.Excetpion = string.Empty;
                            return message;
                        }
                        // Incoming translations are HTML-decoded here. Outgoing ones are sent as
                        // returned and decoded only for display in ShowTranslatedMessage.
                        return System.Web.HttpUtility.HtmlDecode(_Translation.Text.Message);
                    }
                    return message;
                }
                else { return message; }
            }
            catch (Exception)
            {
                return message;
            }
        }
        private void ShowTranslatedMessage(string message)
        {
            try
            {
                // Decoding turns HTML entities in the returned text back into characters, for
                // example "&amp;" into "&".
                message = System.Web.HttpUtility.HtmlDecode(message);
                // The flag is set only around this append so the system line is neither coloured
                // as chat nor counted as the start of the next message.
                isSystemMessage = true;
                this.txtIncoming.AppendText("[SYSTEM TRANSLATION]: " + message + "\r\n");
                isSystemMessage = false;
            }
            catch { }
        }

        /// <summary>
        /// Switching on needs a non-null translation object, because ChangeLanguages is called on
        /// it at once; LanguagePair is passed on unchanged.
        /// </summary>
        public void UpdateELDELIATranslation(ELDELIA.Translation _LanguageTranslation,bool TranslationON, string LanguagePair)
        {
            boolTranslationOn = TranslationON;
            if (boolTranslationOn == true)
            {
                _Translation = _LanguageTranslation;
                _Translation.ChangeLanguages(LanguagePair);
                // On an error the message box is shown, but translation stays switched on with
                // this object kept.
                if (_Translation.Excetpion != string.Empty)
                {
                   
                    MessageBox.Show(_Translation.Excetpion);
                    _Translation.Excetpion = string.Empty;
                    return;
                }       
            }
            else
            {
                // Switching off drops the object, so TranslateMessage returns text unchanged even
                // if it is turned on without a new one.
                _Translation = null;
            }
        }
        #endregion

        /// <summary>
        /// Tag is set to the transcript on every click, so the null check below always passes.
        /// </summary>
        private void copyCurrentChatTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btnCopy.Tag = txtIncoming;
            if (this.btnCopy.Tag != null)
            {
                this.ActiveControl = ((RichTextBox)this.btnCopy.Tag);
                // With no selection, the whole transcript is copied. Otherwise only the current
                // selection is copied.
                if (((RichTextBox)this.btnCopy.Tag).SelectedText == "")
                {
                    ((RichTextBox)this.btnCopy.Tag).SelectAll();
                    ((RichTextBox)this.btnCopy.Tag).Copy();
                }
                else
                {
                    ((RichTextBox)this.btnCopy.Tag).Select();
                    ((RichTextBox)this.btnCopy.Tag).Copy();
                }
            }
        }


    }
}
