/*
 * Shows a one-to-one chat between the signed-in operator and one peer operator, with the
 * transcript in txtIncoming above and the draft in txtOutgoing below. Incoming messages enter
 * through DisplayMessage and own messages through btnSendMessage_Click, and both append to the
 * transcript. Its TextChanged handler moves the caret and so fires SelectionChanged, which colours
 * the new line as incoming or outgoing depending on whether _oIncomingMsg is set at that moment.
 * When translation is on, text passes through the translator first. Typing state goes to the peer
 * as the draft fills and empties, a timer reports session length, and the toolbar offers history,
 * printing, copying and screen sharing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Data;
using System.IO;
using SyraLin.Objects.Sounds;
using SyraLin.Objects.Chat_Logger;
using SyraLin.Properties;
using SyraLin.Objects;
using System.Web; //HTTPUtility
using System.Diagnostics;
using System.Net; 

namespace SyraLin.UserControls.Conversation_Controls
{
    /// <summary>
    /// Each instance serves one peer, stored in _UserObject, and one hosting frmChatContainer.
    /// Through the container's MainForm it reads the signed-in operator's UserID, DisplayName and
    /// Email for every outgoing message, typing indicator and archive record.
    /// </summary>
    public class ctrlOperatorToOperatorChat : System.Windows.Forms.UserControl
    {
        #region Private Variables
        /// <summary>
        /// One formatter instance is reused for every transcript line. txtIncoming_SelectionChanged
        /// hands it the box, the sender email, the start index and the rebuilt line text, together
        /// with the colours and font from the settings.
        /// </summary>
        private SyraLin.Objects.RichTextFormatter  _Format=new SyraLin.Objects.RichTextFormatter();
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContinaerChatSeperator;
        private System.Windows.Forms.RichTextBox txtIncoming;
        private DevComponents.DotNetBar.ButtonX btnSendMessage;
        /// <summary>
        /// Holds the peer operator for the life of the panel. It is set only in the constructor and
        /// cast to oOperator wherever its ID, Email or WebsiteID is needed, so any other type makes
        /// those casts throw.
        /// </summary>
        private object                                         _UserObject;
        /// <summary>
        /// Changed only by UpdateELDELIATranslation. It chooses between the plain and translated
        /// branches in both DisplayMessage and btnSendMessage_Click, and the translate helpers
        /// check it again before posting.
        /// </summary>
        private bool                                           boolTranslationOn = false;
        private ELDELIA.Translation                                _Translation      = null;
        private frmChatContainer                               _frmChatContainer = null;
        private SyraLin.ClientAPI.ClientP                     _Client           = null;
        private CSAPIOBJRef.APIObjects.oOperatorMessage                _oIncomingMsg     = null;
        /// <summary>
        /// Null until Load and again after StopDurationTimer. The public stop method checks for
        /// null before touching it.
        /// </summary>
        private System.Timers.Timer                            tmrIsTyping;
        private System.Drawing.Printing.PrintDocument          ThePrintDocument;
        /// <summary>
        /// Read position over the transcript text for the current print job. PrintChatDocument
        /// replaces it before each dialog, and ThePrintDocument_PrintPage advances it page by page.
        /// </summary>
        private System.IO.StringReader                         myReader;
        private System.Drawing.Icon                            _CompanyIcon;
        private System.Windows.Forms.ContextMenuStrip          mnuRightClick;
        private System.Windows.Forms.ToolStripMenuItem         mnuUndo;
        private System.Windows.Forms.ToolStripSeparator        toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem         mnuCut;
        private System.Windows.Forms.ToolStripMenuItem         mnuCopy;
        private System.Windows.Forms.ToolStripMenuItem         mnuPaste;
        private System.Windows.Forms.ToolStripMenuItem         mnuDelete;
        private System.Windows.Forms.ToolStripSeparator        toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem         mnuSelectAll;
        private System.Windows.Forms.Panel                     panel2;
        private System.Windows.Forms.Panel                     panel1;
        private System.Windows.Forms.ToolStrip                 toolStrip1;
        private System.Windows.Forms.ToolStripButton           btnShowChatHistory;
        private System.Windows.Forms.ToolStripButton           btnPrintChatText;
        private System.Windows.Forms.ToolStripLabel            toolStripSendFile;
        private System.Windows.Forms.ToolStripButton           toolStripShareScreen;
        private System.Windows.Forms.ToolStripSplitButton      btnCopy;
        private System.Windows.Forms.ToolStripMenuItem         copyCurrentChatTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem         copyChatHistoryTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnG2AScreenShare;
        /// <summary>
        /// Raised while txtIncoming_SelectionChanged is formatting. This stops the selection moves
        /// made by the formatter and by DeselectAll from starting a second, nested formatting pass.
        /// </summary>
        private bool                                           txtIncomingSelectionChanging = false;
        /// <summary>
        /// Start of the most recently handled transcript position. It begins at -1, so the first
        /// caret position, which is 0 or more, always counts as new and gets formatted.
        /// </summary>
        private int                                            SelectionStartIndex          = -1;
        /// <summary>
        /// True only inside ShowTranslatedMessage, around its single AppendText call.
        /// </summary>
        private bool                                           isSystemMessage              = false;
        /// <summary>
        /// A field initialiser runs at construction, so both the live duration and the archived
        /// ConversationDate count from when the panel was created, not from Load or the first
        /// message.
        /// </summary>
        private DateTime                                       SessionStartTime             = System.DateTime.Now;
        /// <summary>
        /// Latch for the typing indicator. It is true after "typing" has been sent for the current
        /// draft, and false once the draft is empty again.
        /// </summary>
        private bool                                           StartTypingAnimate           = false;
        /// <summary>
        /// Last typing value sent to the peer, 1 for typing and 0 for stopped.
        /// </summary>
        private int                                            IsTyping                     = 0;
        private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpellAsYouType1;
        private Keyoti.RapidSpell.AYTRichTextBox txtOutgoing;
        private string                                         _html_url="";
        /// <summary>
        /// Branding texts filled by HandlePrivateLabeling from the affiliate id. Both start empty
        /// and are replaced for every id, including unknown ones.
        /// </summary>
        private string                                         _ShortCompanyText=""; 
        private string                                         _LongCompanyText="";
        #endregion

        /// <summary>
        /// Returns the peer as a plain object. Callers that need its fields must cast it to
        /// oOperator as this class does.
        /// </summary>
        public object UserObject
        {
            get { return _UserObject; }
        }

        /// <summary>
        /// The flag is returned through an object-typed property, so callers receive a boxed bool
        /// and must unbox it.
        /// </summary>
        public object TranslationOn
        { 
            get { return boolTranslationOn; }   
        }

        /// <summary>
        /// Null whenever translation is off, because turning it off in UpdateELDELIATranslation
        /// drops the reference.
        /// </summary>
        public ELDELIA.Translation ELDELIATranslation
        {
            get { return _Translation; } 
        }

        
        /// <summary>
        /// Wires the panel to its container, client connection and peer, then applies branding,
        /// prepares printing and sets toolbar visibility from the remote-screen feature. When msg
        /// is non-null it is shown at once, so a panel opened for an incoming message starts with
        /// that line.
        /// </summary>
        public ctrlOperatorToOperatorChat( frmChatContainer _frmChatContainerref , SyraLin.ClientAPI.ClientP Client ,object _UserObjectRef, object msg)
        {
            // Must come first, because every control referenced below, including txtOutgoing, the
            // send button and the toolbar items, is created here.
            InitializeComponent();
            // Attaches the as-you-type spell checker, since the designer leaves TextComponent
            // null.
            this.rapidSpellAsYouType1.AddTextComponent(txtOutgoing);
            // These fields are assigned before DisplayMessage runs at the end, because the
            // transcript handlers it triggers read _frmChatContainer. Sending and typing later
            // read _Client and _UserObject.
            _Client           = Client;
            _UserObject       = _UserObjectRef;
            this._frmChatContainer = _frmChatContainerref;
            // Runs after InitializeComponent because one affiliate branch overwrites the
            // send-button images the designer assigned. If it ran first, the designer would
            // overwrite those images.
            this.HandlePrivateLabeling();
            
            // One print document serves every print request. Its PrintPage handler reads from
            // myReader, which PrintChatDocument refreshes each time.
            this.ThePrintDocument = new System.Drawing.Printing.PrintDocument();               
            this.ThePrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.ThePrintDocument_PrintPage);
            
            // The user object must be an oOperator, and the same cast is repeated throughout the
            // class.
            this.isOperatorOnline(((CSAPIOBJRef.APIObjects.oOperator)_UserObjectRef).ID   );
            
            // The feature value "1" or "2" shows the share-screen button.
            if (FeatureManager.GetFeature((int)FeatureOnDemandTypes.RemoteScreenAccess).FODValue == "1" ||
                FeatureManager.GetFeature((int)FeatureOnDemandTypes.RemoteScreenAccess).FODValue == "2")
            {
                this.toolStripShareScreen.Visible = true;
                this.btnG2AScreenShare.Visible = true;
            }
            else
            {
                // Any other feature value hides only the share-screen button. btnG2AScreenShare is
                // set visible here as well, and Load sets it visible again.
                this.toolStripShareScreen.Visible = false;
                this.btnG2AScreenShare.Visible = true;
            }
            

            // With no first message the panel opens with an empty transcript.
            if (msg != null)
            {
                DisplayMessage(msg);
            }
        }

        /// <summary>
        /// Runs when the control is first shown. It gives the draft box focus, disables the
        /// history-copy menu item and starts the duration timer, so the duration display begins
        /// only once the panel appears.
        /// </summary>
        private void ctlOperatorToOperatorChat_Load(object sender, System.EventArgs e)
        {
            // Puts the cursor in the outgoing box when the panel loads, so the user can start
            // typing at once.
            this._frmChatContainer.ActiveControl = this.txtOutgoing;
            this.copyChatHistoryTextToolStripMenuItem.Enabled = false;
            
            // The timer is created here rather than in the constructor, so a panel that is never
            // shown never starts one.
            this.LoadIsTypingTimer();

            // The designer leaves this button hidden. It is shown here regardless of the feature
            // value checked in the constructor.
            this.btnG2AScreenShare.Visible = true;
         }

        /// <summary>
        /// Returns true only when the id is in the client's operator list and marked Available. An
        /// unknown id gives false.
        /// </summary>
        private bool isOperatorOnline(int opId)
        {
            // Walks the whole list. An id that is present but not Available is passed over rather
            // than ending the search, so if the same id were listed twice, an Available entry
            // anywhere in the list would still give true.
            foreach (CSAPIOBJRef.APIObjects.oOperator op in this._Client.Operators)
            {
                if (op.ID == opId)
                {
                    if (op.Presence == CSAPIOBJRef.UserPresence.Available)
                    {
                        return true;
                    }
                }
                
            }
            return false;
        }
        public void DisplayMessage(object msg)
        {
            // A null message leaves the transcript, the sound and _oIncomingMsg untouched.
            if (msg == null)
            {
                return;
            }
            // msg must be an oOperatorMessage. The field stays set only for the AppendText call,
            // which formats the line as incoming.
            _oIncomingMsg = (CSAPIOBJRef.APIObjects.oOperatorMessage)msg;
            if (this.boolTranslationOn == false)
            {
                if (((CSAPIOBJRef.APIObjects.oOperatorMessage)msg).OfflineMessage == false)
                {
                    this.txtIncoming.AppendText("[" + ((CSAPIOBJRef.APIObjects.oOperatorMessage)msg).FromOperatorEmail + "]: " +
                                                ((CSAPIOBJRef.APIObjects.oOperatorMessage)msg).ChatMessage + "\r\n");
                }else {
                    this.txtIncoming.AppendText("OFFLINE MESSAGE: [" + ((CSAPIOBJRef.APIObjects.oOperatorMessage)msg).FromOperatorEmail + "]: " +
                                                 ((CSAPIOBJRef.APIObjects.oOperatorMessage)msg).ChatMessage + "\r\n");
                }
                // Cleared straight after the append, so the next own line, which is appended while
                // the field is null, is coloured as outgoing.
                _oIncomingMsg = null;
                // Sound plays only when sounds are not globally disabled and incoming sounds are
                // allowed. Either setting alone turns it off.
                if (Settings.disableSounds == false && Settings.boolAllowIncomingSounds == true)
                {
                    // SND_ASYNC plays the file without blocking the UI thread.
                    SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strIncomingSounds, 0, Convert.ToInt32(SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_FILENAME | SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC));
                }
            }
            else
            {
                // Translation runs before the offline check, so offline and live messages are
                // translated alike.
                string Message = Translate_IncomingMessage(((CSAPIOBJRef.APIObjects.oOperatorMessage)msg).ChatMessage);
                if (((CSAPIOBJRef.APIObjects.oOperatorMessage)msg).OfflineMessage == false)
                {
                    this.txtIncoming.AppendText("[" + ((CSAPIOBJRef.APIObjects.oOperatorMessage)msg).FromOperatorEmail + "]: " +
                                                Message + "\r\n");
                }else {
                    this.txtIncoming.AppendText("OFFLINE MESSAGE: [" + ((CSAPIOBJRef.APIObjects.oOperatorMessage)msg).FromOperatorEmail + "]: " +
                                                 Message + "\r\n");
                }
                _oIncomingMsg = null;        

                if (Settings.disableSounds == false && Settings.boolAllowIncomingSounds == true)
                {
                    SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strIncomingSounds, 0, Convert.ToInt32(SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_FILENAME | SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC));
                }
            }
            _oIncomingMsg = null;        
        }

        /// <summary>
        /// Echoes the draft into the transcript, plays the send sound, sends the text to the peer
        /// and clears the box. It is also called from txtOutgoing_KeyDown with null arguments,
        /// which works because neither argument is used. Any exception ends the handler silently.
        /// </summary>
        private void btnSendMessage_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Whitespace-only input is ignored. If anything before the clear throws, the draft
                // stays in the box.
                if(this.txtOutgoing.Text.Trim().Length > 0)
                {
                    if(this.boolTranslationOn == false)
                    {
                        // The echo comes before the send call, so the line shows in the transcript
                        // even if sending then throws. In that case the clear below is skipped and
                        // the draft remains.
                        this.txtIncoming.AppendText("["+this._frmChatContainer.MainForm.MyAuthItem.Email+"]: "+txtOutgoing.Text+"\r\n");
                        if (Settings.disableSounds == false && Settings.boolAllowSendingSounds == true)
                        {
                            SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strOutgoingSounds, 0, Convert.ToInt32(SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_FILENAME | SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC));
                        }
                        // Arguments are the peer's ID, then the signed-in operator's UserID,
                        // DisplayName and Email, then the message text.
                        this._Client.SendOperatorMessage(((CSAPIOBJRef.APIObjects.oOperator)_UserObject).ID,this._frmChatContainer.MainForm.MyAuthItem.UserID, this._frmChatContainer.MainForm.MyAuthItem.DisplayName, this._frmChatContainer.MainForm.MyAuthItem.Email, txtOutgoing.Text);
                    }else {
                        // In translation mode the peer receives the translated text. The sender's
                        // own line shows the original, and the translation follows as a system
                        // line.
                        string Message = TranslateMessage(this.txtOutgoing.Text);
                        this.txtIncoming.AppendText("["+this._frmChatContainer.MainForm.MyAuthItem.Email+"]: " + txtOutgoing.Text+ "\r\n");
                        this._Client.SendOperatorMessage(((CSAPIOBJRef.APIObjects.oOperator)_UserObject).ID,this._frmChatContainer.MainForm.MyAuthItem.UserID, this._frmChatContainer.MainForm.MyAuthItem.DisplayName, this._frmChatContainer.MainForm.MyAuthItem.Email, Message);
                        ShowTranslatedMessage(Message);
                        if (Settings.disableSounds == false && Settings.boolAllowSendingSounds == true)
                        {
                            SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strOutgoingSounds, 0, Convert.ToInt32(SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_FILENAME | SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC));
                        }
                    }
                    // Layout is suspended around the clear so the repeated text assignments below
                    // do not each trigger a relayout of the box.
                    this.txtOutgoing.SuspendLayout();
                    this.txtOutgoing.Clear();
                    this.txtOutgoing.Text = "";
                    this.txtOutgoing.Text = this.txtOutgoing.Text.Replace("\r\n", "");
                    this.txtOutgoing.Text = this.txtOutgoing.Text.Replace("\n", "");
                    this.txtOutgoing.ResumeLayout();     
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the transcript in two places: on the server as an oArchivedConversation when
        /// transcript preservation is active, and in a local log named after the peer. duration is
        /// stored as the caller passes it. Any exception in either step is swallowed, and one
        /// raised in the server step also means the local log is not written.
        /// </summary>
        public void ArchiveConversation(string duration)
        {
            string FileNameFormat = "{0}_{1}";
            try
            {
                
                // The server copy is stored only when the feature is active. The local log below
                // is written either way.
                if (FeatureManager.IsActiveFeature((int)FeatureOnDemandTypes.ChatTranscriptPreservation))
                {
                    CSAPIOBJRef.APIObjects.oArchivedConversation Conversation = new CSAPIOBJRef.APIObjects.oArchivedConversation();
                    // The stored text is the plain transcript text, without the colours applied by
                    // the formatter.
                    Conversation.ConversationText = this.txtIncoming.Text;
                    Conversation.OperatorID = this._frmChatContainer.MainForm.MyAuthItem.UserID;
                    // Websites[0] must exist, and its parent site id is the fallback when the
                    // operator has no website id (zero or less).
                    Conversation.ParentWebsiteID = ((CSAPIOBJRef.APIObjects.oWebsite)this._frmChatContainer.MainForm.CS_AGSXMPP_Client.Websites[0]).ParentSiteID;
                    if (((CSAPIOBJRef.APIObjects.oOperator)_UserObject).WebsiteID <= 0)
                    {
                        Conversation.WebsiteID =((CSAPIOBJRef.APIObjects.oWebsite)this._frmChatContainer.MainForm.CS_AGSXMPP_Client.Websites[0]).ParentSiteID;
                    }
                    else {
                        Conversation.WebsiteID = ((CSAPIOBJRef.APIObjects.oOperator)_UserObject).WebsiteID;
                    }
                    Conversation.Duration = duration;
                    // The date is when this panel was created, not when archiving runs.
                    Conversation.ConversationDate = SessionStartTime;
                    Conversation.UpdateType = CSAPIOBJRef.ObjectUpdateType.Add;
                    _Client.ArchivedConversationUpdate(Conversation);

                }
                string logFilename = ((CSAPIOBJRef.APIObjects.oOperator)_UserObject).Email;
                // Keeps only what comes before the '@'. An email with no '@' makes IndexOf return
                // -1, Substring then throws, and the catch below ends the method without writing
                // the log.
                logFilename = logFilename.Substring(0,logFilename.IndexOf("@"));
                
                Logger.WriteConversation(String.Format(FileNameFormat, logFilename, "syralin"), this.txtIncoming, "", "");
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Lets the container send focus back to the draft box. Any error while focusing is
        /// swallowed.
        /// </summary>
        public void SetOutgoingFocus()
        {
            try
            {
                this.txtOutgoing.Focus();
                // Setting ActiveControl as well makes the box this control's active child even
                // when Focus() returns false, for example while the control is not yet visible.
                this.ActiveControl = this.txtOutgoing;
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Enter sends on key-down. The newline the box inserts afterwards is cleared again in
        /// txtOutgoing_KeyUp.
        /// </summary>
        private void txtOutgoing_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Modifiers are not checked, so Shift+Enter and Ctrl+Enter also send rather than
            // starting a new line.
            if (e.KeyCode == Keys.Enter)
            {
               this.btnSendMessage_Click(null, null);
            }
        }

        /// <summary>
        /// Runs for every append, whether incoming, own or system, and keeps the newest line in
        /// view. Exceptions are swallowed.
        /// </summary>
        private void txtIncoming_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Moving the caret to the end raises SelectionChanged, and that is what triggers
                // colouring of the new line. If this step is removed, appended text stays
                // unformatted.
                this.txtIncoming.SelectionStart = this.txtIncoming.Text.Length;
                this.txtIncoming.ScrollToCaret();
                this.txtIncoming.DeselectAll();
                // The container window flashes only when it does not have focus.
                if (_frmChatContainer.ContainsFocus == false)
                {
                    // The container's own handle is flashed, so the whole chat window signals the
                    // new line.
                    this._frmChatContainer.FlashWindowEx(this._frmChatContainer.Handle);
                }
            }
            catch
            {
               
            }
        }

        private void txtOutgoing_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Text changes that arrive before the constructor has set these fields are
                // ignored, because the indicator cannot be addressed without the container and the
                // peer.
                if (_frmChatContainer == null)
                {
                    return;
                }
                if(_UserObject == null)
                {
                    return;
                }
                // StartTypingAnimate latches the state, so "typing" (1) is sent once when text
                // first appears, not on every keystroke. The latch resets only when the box is
                // empty.
                if (this.StartTypingAnimate == false)
                {
                    // For example, typing "h" into an empty box sends 1 and sets the latch, and
                    // typing "i" then sends nothing. Deleting back to an empty box sends 0 in the
                    // block below and resets the latch, so the next character sends 1 again.
                    if (((RichTextBox)sender).TextLength > 0)
                    {
                        this.IsTyping = 1;
                        // Every indicator built in this handler uses ConversationID 0 and
                        // ItemAction None, and they differ only in IsTyping.
                        CSAPIOBJRef.APIObjects.oTypingIndicator TI = new CSAPIOBJRef.APIObjects.oTypingIndicator();
                        TI.SenderID = this._frmChatContainer.MainForm.MyAuthItem.UserID;
                        TI.SenderEmail = this._frmChatContainer.MainForm.MyAuthItem.Email;
                        TI.RecepientEmail = ((CSAPIOBJRef.APIObjects.oOperator)_UserObject).Email;
                        TI.RecepientID = ((CSAPIOBJRef.APIObjects.oOperator)_UserObject).ID;
                        TI.IsTyping = 1;
                        TI.ConversationID = 0;
                        TI.ItemAction = CSAPIOBJRef.IsTypingType.None;
                        this._Client.SendOperatorTypingChange(TI);
                        this.StartTypingAnimate = true;
                    }
                    else
                    {
                        this.IsTyping = 0;
                        CSAPIOBJRef.APIObjects.oTypingIndicator TI = new CSAPIOBJRef.APIObjects.oTypingIndicator();
                        TI.SenderID = this._frmChatContainer.MainForm.MyAuthItem.UserID;
                        TI.SenderEmail = this._frmChatContainer.MainForm.MyAuthItem.Email;
                        TI.RecepientEmail = ((CSAPIOBJRef.APIObjects.oOperator)_UserObject).Email;
                        TI.RecepientID = ((CSAPIOBJRef.APIObjects.oOperator)_UserObject).ID;
                        TI.IsTyping = 0;
                        TI.ConversationID = 0;
                        TI.ItemAction = CSAPIOBJRef.IsTypingType.None;
                        this._Client.SendOperatorTypingChange(TI);
                        this.StartTypingAnimate = false;
                    }
                }
                // Whenever the box becomes empty, including the clear after sending, the peer is
                // told typing stopped and the latch is reset.
                if (((RichTextBox)sender).TextLength <= 0)
                {
                    this.IsTyping = 0;
                    CSAPIOBJRef.APIObjects.oTypingIndicator TI = new CSAPIOBJRef.APIObjects.oTypingIndicator();
                    TI.SenderID = this._frmChatContainer.MainForm.MyAuthItem.UserID;
                    TI.SenderEmail = this._frmChatContainer.MainForm.MyAuthItem.Email;
                    TI.RecepientEmail = ((CSAPIOBJRef.APIObjects.oOperator)_UserObject).Email;
                    TI.RecepientID = ((CSAPIOBJRef.APIObjects.oOperator)_UserObject).ID;
                    TI.IsTyping = 0;
                    TI.ConversationID = 0;
                    TI.ItemAction = CSAPIOBJRef.IsTypingType.None;
                    this._Client.SendOperatorTypingChange(TI);
                    this.StartTypingAnimate = false;
                }
            }
            catch
            {
            }
        }

       
        private void txtIncoming_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // This keeps the transcript effectively read-only. Ctrl+C, Shift+Right and the
            // navigation keys pass through, Next and Prior are Page Down and Page Up, and every
            // other key press is suppressed.
            if (e.Control == true && e.KeyCode == Keys.C)
            {
                // Returning here leaves the key press unsuppressed, so the box's built-in copy
                // runs.
                return;
            } 
            if (e.Shift == true && e.KeyCode == Keys.Right )
            {
                
            }
            else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Up ||
                     e.KeyCode == Keys.Down || e.KeyCode == Keys.End || e.KeyCode == Keys.Home || e.KeyCode == Keys.Next)
            {
                
            }
            else if (e.KeyCode == Keys.Prior)
            {
                // Page Up passes through like the navigation keys above.
                return;
            }
            else
            {
                // SuppressKeyPress also marks the key handled, so typed characters, Delete,
                // Backspace and shortcuts such as Ctrl+V and Ctrl+X never change the transcript.
                e.SuppressKeyPress = true;
            }
        }

        private void txtOutgoing_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // This second clear removes the newline the RichTextBox inserted after the key-down
            // handler had already sent and cleared the text.
            if (e.KeyCode == Keys.Enter)
            {
                this.txtOutgoing.SuspendLayout();
                this.txtOutgoing.Clear();
                this.txtOutgoing.Text = "";
                this.txtOutgoing.Text = this.txtOutgoing.Text.Replace("\r\n", "");
                this.txtOutgoing.Text = this.txtOutgoing.Text.Replace("\n", "");
                this.txtOutgoing.ResumeLayout();
            }
        }

      
        private void txtIncoming_SelectionChanged(object sender, System.EventArgs e)
        {
            
            // Formatting runs once per new line. It runs only when the caret has moved past the
            // last formatted start, and the flag stops re-entry while the formatter itself moves
            // the selection. It is skipped for system lines.
            if (this.txtIncoming.SelectionStart > this.SelectionStartIndex
                && this.txtIncomingSelectionChanging == false && this.isSystemMessage == false)
            {
                this.txtIncomingSelectionChanging = true;
                this.txtIncoming.SuspendLayout();
                // The index is recorded before formatting, so later SelectionChanged events at or
                // before this position are not handled as a new line.
                this.SelectionStartIndex = this.txtIncoming.SelectionStart;

            
               
                if (this._oIncomingMsg == null)
                {
                    // With no incoming message pending, the new line is taken to be our own, and
                    // the line is rebuilt from txtOutgoing.Text. The send path therefore must
                    // append to the transcript before it clears the outgoing box, or the formatter
                    // would colour an empty string.
                    this._Format.FormatChatMessageText(  this.txtIncoming, this._frmChatContainer.MainForm.MyAuthItem.Email,
                                                    this.SelectionStartIndex,
                                                    "[" + this._frmChatContainer.MainForm.MyAuthItem.Email +"]: " + this.txtOutgoing.Text,
                                                    (Color)SyraLin.Properties.Settings.Default.OutgoingNameColor,
                                                    (Color)SyraLin.Properties.Settings.Default.OutgoingMessageColor,
                                                    (Color)SyraLin.Properties.Settings.Default.OutgoingMessageBackColor,
                                                    SyraLin.Properties.Settings.Default.OutgoingMessageFont);
                }else {
                    // Incoming messages take the incoming colours only because DisplayMessage sets
                    // _oIncomingMsg before AppendText and clears it afterwards. The append fires
                    // this handler synchronously, so the field is non-null only while an incoming
                    // line is being added.
                    this._Format.FormatChatMessageText(  this.txtIncoming, this._oIncomingMsg.FromOperatorEmail,
                                                        this.SelectionStartIndex,
                                                        "[" + this._oIncomingMsg.FromOperatorEmail +"]: " + this._oIncomingMsg.ChatMessage,
                                                        (Color)SyraLin.Properties.Settings.Default.IncomingNameColor,
                                                        (Color)SyraLin.Properties.Settings.Default.IncomingMessageColor,
                                                        (Color)SyraLin.Properties.Settings.Default.IncomingMessageBackColor,
                                                        SyraLin.Properties.Settings.Default.IncomingMessageFont);
                }
                // Clears any selection left by the formatter and repaints, so the new colours show
                // before layout resumes.
                this.txtIncoming.DeselectAll();
                this.txtIncoming.Refresh();
            
                this.txtIncoming.ResumeLayout();
                // The re-entry flag is cleared last, so every SelectionChanged raised by the
                // formatter, DeselectAll or Refresh above re-entered this handler and was ignored.
                this.txtIncomingSelectionChanging = false;
            }
            // For a system line the start index still moves forward. The translation text is left
            // unformatted, and the next real message is not formatted from an older position.
            if (this.isSystemMessage == true)
            {
                this.SelectionStartIndex = this.txtIncoming.SelectionStart;
            }
        }

        private void LoadIsTypingTimer()
        {
            // Despite its name, this timer drives the session-duration display every 3000 ms. It
            // starts on Load and measures from SessionStartTime, which is set at construction.
            this.tmrIsTyping = new System.Timers.Timer(3000);
            this.tmrIsTyping.Elapsed += new ElapsedEventHandler(this.tmrIsTyping_Elapsed);
            this.tmrIsTyping.Enabled = true;
            this.tmrIsTyping.Start();      
        }
        
        /// <summary>
        /// This only acts on a running timer. It unhooks the handler and drops the reference, so a
        /// later call does nothing.
        /// </summary>
        public void StopDurationTimer()
        {
            try
            {
                if (this.tmrIsTyping != null)
                {
                    if (this.tmrIsTyping.Enabled == true)
                    {
                        this.tmrIsTyping.Stop();
                        this.tmrIsTyping.Enabled = false;
                        // Removing a newly created delegate works because delegate equality
                        // compares the target object and method, not the delegate instance. An
                        // Elapsed call already queued on the thread pool can still run once after
                        // Stop.
                        this.tmrIsTyping.Elapsed -= new ElapsedEventHandler(this.tmrIsTyping_Elapsed);
                        this.tmrIsTyping = null;
                    }
                }     
            }
            catch
            { 
            }   
        }
 
        /// <summary>
        /// No SynchronizingObject is set, so this runs on a thread-pool thread. Anything it calls
        /// must not touch controls directly.
        /// </summary>
        private void tmrIsTyping_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (_frmChatContainer != null)
                {
                    // Hours is only the hours component, so days are not shown. A session of 25
                    // hours, 0 minutes and 0 seconds displays as "1h0m0s".
                    TimeSpan Time = DateTime.Now.Subtract(this.SessionStartTime);
                    // The hour part is shown only when non-zero. For example, 0:05:07 shows as
                    // "5m7s" and 1:05:07 as "1h5m7s".
                    if (Time.Hours == 0)
                    {
                        this._frmChatContainer.SetDuration_BG(Time.Minutes.ToString() + "m" + Time.Seconds.ToString() + "s");
                    }
                    else {
                        this._frmChatContainer.SetDuration_BG(Time.Hours.ToString() + "h" + Time.Minutes.ToString() + "m" + Time.Seconds.ToString() + "s");
                    }
                }
            }
            catch
            {
            }
        }
        
        private void txtIncoming_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the right button opens the menu. Other buttons keep the box's normal selection
            // behaviour.
            if (e.Button == MouseButtons.Right)
            {
                // The transcript is read-only, so only Copy and Select All depend on its state.
                this.mnuCut.Enabled = false;
                this.mnuDelete.Enabled = false;
                this.mnuPaste.Enabled = false;
                this.mnuUndo.Enabled = false;
                // Copy is enabled only when text is selected, and Select All only when the
                // transcript is not empty.
                if (this.txtIncoming.SelectedText == "")
                {
                    this.mnuCopy.Enabled = false;
                }else {
                    this.mnuCopy.Enabled = true;
                }
                if (this.txtIncoming.TextLength <= 0)
                {
                    this.mnuSelectAll.Enabled = false;
                }else {
                    this.mnuSelectAll.Enabled = true;
                }

                // The menu handlers act on whatever box is stored in Tag. Only txtIncoming is ever
                // stored here.
                this.mnuRightClick.Tag = this.txtIncoming;
                // txtIncoming fills the split container, which fills this control at 0,0. That is
                // why the box's mouse coordinates can be used relative to this control.
                this.mnuRightClick.Show(this, new Point(e.X, e.Y));
            }
        }
     
        /// <summary>
        /// The outgoing box does not use mnuRightClick. It gets its context menu from the
        /// spell-checker settings made in InitializeComponent.
        /// </summary>
        private void txtOutgoing_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Each menu handler acts on the box stored in mnuRightClick.Tag and does nothing while Tag
        /// is null. Undo also checks CanUndo first.
        /// </summary>
        private void mnuUndo_Click(object sender, System.EventArgs e)
        {
            if (this.mnuRightClick.Tag != null)
            {
                if( ((RichTextBox)this.mnuRightClick.Tag).CanUndo == true)
                {
                    ((RichTextBox)this.mnuRightClick.Tag).Undo();
                }
            
            }
        }

        private void mnuCut_Click(object sender, System.EventArgs e)
        {
            if (this.mnuRightClick.Tag != null)
            {
                // Cut acts only on a non-empty selection, so an empty selection leaves the
                // clipboard as it was.
                if (((RichTextBox)this.mnuRightClick.Tag).SelectedText != "")
                {
                    ((RichTextBox)this.mnuRightClick.Tag).Cut();
                }
            }
        }

        /// <summary>
        /// Copy leaves the clipboard unchanged when nothing is selected.
        /// </summary>
        private void mnuCopy_Click(object sender, System.EventArgs e)
        {
            if (this.mnuRightClick.Tag != null)
            {
                if (((RichTextBox)this.mnuRightClick.Tag).SelectedText != "")
                {
                    ((RichTextBox)this.mnuRightClick.Tag).Copy();
                }
            }
        }

        /// <summary>
        /// Only Paste is wrapped in a catch, since reading the clipboard can throw. An error is
        /// caught and nothing is pasted.
        /// </summary>
        private void mnuPaste_Click(object sender, System.EventArgs e)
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
                string Line = ex.ToString();
            }
        }

        private void mnuDelete_Click(object sender, System.EventArgs e)
        {
            if (this.mnuRightClick.Tag != null)
            {
                // Rebuilds Text without the selected span. With "abcdef", SelectionStart 2 and a
                // selection of "cde", the box becomes "abf". Assigning Text to a RichTextBox
                // discards its existing formatting.
                if (((RichTextBox)this.mnuRightClick.Tag).SelectedText != "")
                {
                   ((RichTextBox)this.mnuRightClick.Tag).Text = ((RichTextBox)this.mnuRightClick.Tag).Text.Remove( ((RichTextBox)this.mnuRightClick.Tag).SelectionStart, ((RichTextBox)this.mnuRightClick.Tag).SelectedText.Length);
                }
            }
        }

        private void mnuSelectAll_Click(object sender, System.EventArgs e)
        {
            if (this.mnuRightClick.Tag != null)
            {
                // The box becomes the active control first so the selection is shown highlighted.
                // Select(0, TextLength) and SelectAll then cover the same full range.
                this.ActiveControl = (RichTextBox)this.mnuRightClick.Tag;
                ((RichTextBox)this.mnuRightClick.Tag).Select(0, ((RichTextBox)this.mnuRightClick.Tag).TextLength);
                ((RichTextBox)this.mnuRightClick.Tag).SelectAll();
            }        
        }


        /// <summary>
        /// Handles links detected in the transcript and opens them with the shell's default handler
        /// for their scheme. Any exception from parsing or starting the process is swallowed.
        /// </summary>
        private void txtIncoming_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
        {
            try
            {
                if (sender == null)
                {
                    return;
                }
                if (e == null)
                {
                    return;
                }
                Uri link;
                // Only absolute http, https, ftp and mailto links are passed to the shell.
                // Anything else is ignored.
                if (!Uri.TryCreate(e.LinkText, UriKind.Absolute, out link))
                {
                    return;
                }
                if (link.Scheme != Uri.UriSchemeHttp && link.Scheme != Uri.UriSchemeHttps &&
                    link.Scheme != Uri.UriSchemeFtp && link.Scheme != Uri.UriSchemeMailto)
                {
                    return;
                }
                // AbsoluteUri is the parsed, normalised form of the link, so the shell receives
                // that rather than the raw clicked text.
                System.Diagnostics.Process.Start(link.AbsoluteUri);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prints the transcript as plain text in the transcript's font, without the colours.
        /// Cancelling the dialog prints nothing, and the reader created for it is replaced on the
        /// next call.
        /// </summary>
        public void PrintChatDocument()
        {            
            System.Windows.Forms.PrintDialog MyPrintDialog = new System.Windows.Forms.PrintDialog();
            MyPrintDialog.Document = this.ThePrintDocument;

            string strTxtToPrint = this.txtIncoming.Text;
            // The reader is created before the dialog and shared by every PrintPage call. Each
            // page continues from where the last one stopped.
            myReader = new System.IO.StringReader(strTxtToPrint);

            if (MyPrintDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Print raises PrintPage once per page and keeps going while the handler sets
                // HasMorePages to true.
                this.ThePrintDocument.Print();
            }
        }
        private void btnPrintChatText_Click(object sender, System.EventArgs e)
        {
            this.PrintChatDocument();
        }
        
        /// <summary>
        /// Draws lines from myReader top to bottom within the margins until the page is full or the
        /// text runs out. It then tells the print document whether another page follows.
        /// </summary>
        protected void ThePrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            float LinesPerPage = 0;
            float YPosition = 0;
            int Count = 0;
            float LeftMargin = ev.MarginBounds.Left;
            float TopMargin = ev.MarginBounds.Top;
            string Line = null;
            Font PrintFont = this.txtIncoming.Font;
            SolidBrush PrintColor = new SolidBrush(Color.Black);
          
            LinesPerPage = ev.MarginBounds.Height / PrintFont.GetHeight(ev.Graphics);
            
            // LinesPerPage is the margin height divided by the font's line height. For example,
            // 900 / 15 gives 60 lines.
            while (Count < LinesPerPage && ((Line = myReader.ReadLine()) != null))
            {
            
                // Each line sits one font height below the previous one. With a top margin of 100
                // and a line height of 15, the third line (Count 2) is drawn at 130.
                YPosition = TopMargin + (Count * PrintFont.GetHeight(ev.Graphics));
                ev.Graphics.DrawString(Line, PrintFont, PrintColor, LeftMargin, YPosition, new StringFormat());

                Count++;
            }

            // A non-null Line means the loop stopped because the page was full, not because the
            // text ran out.
            if (Line != null)
            {
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
            }
            // The brush is created and disposed per page. The font belongs to txtIncoming and is
            // left alone.
            PrintColor.Dispose();
        }

        private void btnShowChatHistory_Click(object sender, EventArgs e)
        {
            // Without a peer there is no email to build the log name from, so nothing opens.
            if (_UserObject == null)
            {
                return;
            }

            string FileNameFormat = "{0}_{1}";
            // Same naming rule as ArchiveConversation, so history opens the file that archiving
            // writes. This one has no catch around Substring.
            string logFilename    = ((CSAPIOBJRef.APIObjects.oOperator)_UserObject).Email;
            logFilename = logFilename.Substring(0,logFilename.IndexOf("@"));
                
            Logger.showHistory(String.Format(FileNameFormat, logFilename, "syralin"));    
        }

        /// <summary>
        /// Returns the text to send. It is the translator's result only when all of these hold:
        /// translation is on, a translator is set, the text is non-empty, the translator is not on
        /// its default setting, and the translator reports no error. In every other case, including
        /// any exception, the input comes back unchanged. The result is read from _Translation.Text
        /// as soon as Post returns.
        /// </summary>
        private string TranslateMessage(string message)
        {
            try
            {
                if (this.boolTranslationOn == true)
                {
                    if (this._Translation == null)
                    {
                        return message;
                    }
                    // Empty text, or a translator still on its default setting, is returned
                    // unchanged without a request.
                    if (message.Length > 0 && this._Translation.IsDefault() == false)
                    {
                        this._Translation.Post(new Uri("http://translator.example/Translation"), ELDELIA.Translation.LanguageActions.Translate, message);
                        // The translator reports failure through this string, not by throwing. It
                        // is reset here so the next call starts clean, and the untranslated text
                        // is used.
                        if (this._Translation.Excetpion != "")
                        {
                            this._Translation.Excetpion = "";
                            return message;
                        }else {
                            return this._Translation.Text.Message;
                        }
                    }
                    else
                    {
                        return message;
                    }
                }
                else {
                    return message;
                }
            }
            catch (Exception)
            {
                return message;
            } 
        }        

        /// <summary>
        /// Follows the same rules as TranslateMessage, but posts the TranslateIncoming action and
        /// HTML-decodes the result. Every fallback returns the original text, so a translator
        /// failure still shows the message untranslated.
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
                    if (message.Length > 0 && _Translation.IsDefault() == false)
                    {
                        _Translation.Post(new Uri("http://translator.example/Translation"), ELDELIA.Translation.LanguageActions.TranslateIncoming, message);
                        if (_Translation.Excetpion != "")
                        {
                            _Translation.Excetpion = "";
                            return message;
                        }
                        else {
                            // Incoming translations come back HTML-encoded and are decoded before
                            // display. Outgoing results are sent as returned and decoded only when
                            // shown.
                            return HttpUtility.HtmlDecode(_Translation.Text.Message);
                        }
                    }
                    else
                    {
                        return message;
                    }
                }
                else {
                    return message;
                }
            }
            catch (Exception)
            {
                return message;
            }
        }

        /// <summary>
        /// Adds the translated outgoing text to the transcript as a "[SYSTEM TRANSLATION]: " line.
        /// Errors are swallowed.
        /// </summary>
        private void ShowTranslatedMessage(string message)
        {
            try
            {
                // Decoding turns entities back into characters before display, for example "a
                // &amp; b" into "a & b".
                message = HttpUtility.HtmlDecode(message);
                // This flag is raised only around the append, so SelectionChanged skips formatting
                // for this one line and only records its start.
                this.isSystemMessage = true;
                this.txtIncoming.AppendText("[SYSTEM TRANSLATION]: " + message + "\r\n");
                this.isSystemMessage = false;
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Turning translation off drops the translator. When it is on, a ChangeLanguages error is
        /// shown to the user, but the flag and the translator stay set.
        /// </summary>
        public void UpdateELDELIATranslation(ELDELIA.Translation _LanguageTranslation, bool TranslationON, string LanguagePair)
        {
            this.boolTranslationOn = TranslationON;
            if (this.boolTranslationOn == true)
            {
                this._Translation = _LanguageTranslation;
                // ChangeLanguages takes the pair string as given. Like Post, it reports failure
                // through Excetpion rather than by throwing.
                this._Translation.ChangeLanguages(LanguagePair);
                if (this._Translation.Excetpion != "")
                {
                    MessageBox.Show(this._Translation.Excetpion);
                    this._Translation.Excetpion = "";
                    return;
                }
            }else {
                this._Translation = null;
            }
        }
       
        private void HandlePrivateLabeling()
        {
            // Chooses the branding texts by affiliate id, and one id also swaps the send-button
            // images. Unknown ids get the default.
            switch (Settings.PrivateAffilaiteID)
            {
                case "ALRARIACHAT":
                    this._ShortCompanyText = "Ringback Desk";
                    this._LongCompanyText = "Ringback Desk";
                    break;
                case "CS-BBBF74":
                    this._ShortCompanyText = "Polyglot Talk";
                    this._LongCompanyText = "Polyglot Works Ltd.";
                    break;
                case "CS-CRFL":
                    this._ShortCompanyText = "Shopwise Talk";
                    this._LongCompanyText = "Shopwise";
                    break;
                case "CS-EB26C0":
                    this._ShortCompanyText = "Verbatim Talk";
                    this._LongCompanyText = "Verbatim Services";
                    break;
                case "SELSANOR":
                    this._ShortCompanyText = "Relaypoint";
                    this._LongCompanyText = "Relaypoint Systems, Corp.";
                    break;
                case "CS-DD81D6":
                    this._ShortCompanyText = "Hostline Talk";
                    this._LongCompanyText = "Hostline Services";
                    this.btnSendMessage.Image = global::SyraLin.Properties.Resources.send_solvabex;
                    this.btnSendMessage.HoverImage = global::SyraLin.Properties.Resources.send_solvabex_hover;
                    this.btnSendMessage.PressedImage = global::SyraLin.Properties.Resources.send_solvabex_press;
                    break;
                default:
                    this._ShortCompanyText  = "SyraLin";
                    this._LongCompanyText = "SyraLin Technologies, Inc.";
                    break;
            }
        }

        /// <summary>
        /// This field is static, so the check covers all chat panels in the process. The value -1
        /// makes GetProcessById throw on the first use, which counts as "not running".
        /// </summary>
        private static Int32 processId = -1;
        /// <summary>
        /// Starts a browser session for screen sharing and announces it to the peer by chat
        /// message. A second session is refused while the process recorded in processId still
        /// exists, whether it was started from this panel or any other.
        /// </summary>
        private void toolStripShareScreen_Click(object sender, EventArgs e)
        {
            bool isRunning = false;
            string hostName = Dns.GetHostName();
            // This uses the first address the host name resolves to. On a multi-homed machine that
            // may not be the address the peer can reach.
            string ip = Dns.GetHostByName(hostName).AddressList[0].ToString();
            try
            {
                // GetProcessById throws when no process has this id, and the catch maps that to
                // "not running".
                var p_prev = System.Diagnostics.Process.GetProcessById(processId);
                if(p_prev != null)
                {
                    isRunning = true;
                }
            }
            catch
            {
                isRunning = false;
            }
            if(isRunning == true)
            {
                MessageBox.Show("Please close the existing/open share screen session before starting a new one");
                return;
            }
            // The browser is started by executable name, so that name must be resolvable when the
            // process starts.
            ProcessStartInfo pinf = new ProcessStartInfo("IExplore.exe");
            // The chat message and the session id both use the parent site id plus this machine's
            // first resolved address, so the peer can join the same session.
            string Message = "[Sharing Screen With Operator:'" + ((CSAPIOBJRef.APIObjects.oWebsite)this._frmChatContainer.MainForm.CS_AGSXMPP_Client.Websites[0]).ParentSiteID + "_" + ip + "']";
            string strBrowserPath = "https://www.livelook.com/new_client.asp?SID=LIVELOOK_ACCOUNT_ID:" + ((CSAPIOBJRef.APIObjects.oWebsite)this._frmChatContainer.MainForm.CS_AGSXMPP_Client.Websites[0]).ParentSiteID + "_" + ip;
            pinf.WindowStyle = ProcessWindowStyle.Normal;
            pinf.Arguments = strBrowserPath;
            
            // The id is stored in the shared static field before the peer is messaged, so the
            // check above sees this session from any panel.
            processId = System.Diagnostics.Process.Start(pinf).Id;
            // The notice goes to the peer only and is not echoed into this transcript.
            this._Client.SendOperatorMessage(((CSAPIOBJRef.APIObjects.oOperator)_UserObject).ID, this._frmChatContainer.MainForm.MyAuthItem.UserID, this._frmChatContainer.MainForm.MyAuthItem.DisplayName, this._frmChatContainer.MainForm.MyAuthItem.Email, Message);
        }

        private void copyCurrentChatTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tag is reassigned on every click, so this handler always targets the transcript box.
            this.btnCopy.Tag = this.txtIncoming;
            if( this.btnCopy.Tag != null)
            {
                // Activation comes first so the selection and copy act on the focused box. After a
                // whole-transcript copy, the text stays selected.
                this.ActiveControl = (RichTextBox)this.btnCopy.Tag;
                // With no selection, the whole transcript is copied. Otherwise the box is focused
                // and the existing selection is copied.
                if(((RichTextBox)this.btnCopy.Tag).SelectedText == "")
                {
                    ((RichTextBox)this.btnCopy.Tag).SelectAll();
                    ((RichTextBox)this.btnCopy.Tag).Copy();
                    
                }else {
                    ((RichTextBox)this.btnCopy.Tag).Select();
                    ((RichTextBox)this.btnCopy.Tag).Copy();
                }
            }
        }

        /// <summary>
        /// Hands off to the container's warning box and sends nothing itself. Any error from that
        /// call is swallowed.
        /// </summary>
        private void btnG2AScreenShare_Click(object sender, EventArgs e)
        {
            try
            {
                _frmChatContainer.ShowG2A_WarningBox();
            }
            catch
            { 
            }
        }

        /// <summary>
        /// The share URL goes to the peer as an ordinary chat message, and send errors are
        /// swallowed.
        /// </summary>
        public void PushG2A_ScreenShareURL(string text)
        {
            try
            {
                // Like the screen-share notice, the text is not echoed into this transcript.
                this._Client.SendOperatorMessage(((CSAPIOBJRef.APIObjects.oOperator)_UserObject).ID, this._frmChatContainer.MainForm.MyAuthItem.UserID, this._frmChatContainer.MainForm.MyAuthItem.DisplayName, this._frmChatContainer.MainForm.MyAuthItem.Email, text);
            }
            catch (Exception ex)
            { 
                string Line = ex.ToString();
            }
        }

        #region Windows Forms Designer Generated Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the context menu and the spell checker, which InitializeComponent
            // registered with it. They are released only on an explicit dispose.
            if (disposing )
            {
            
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlOperatorToOperatorChat));
            this.txtIncoming = new System.Windows.Forms.RichTextBox();
            this.splitContinaerChatSeperator = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtOutgoing = new Keyoti.RapidSpell.AYTRichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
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
            this.btnSendMessage = new DevComponents.DotNetBar.ButtonX();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnShowChatHistory = new System.Windows.Forms.ToolStripButton();
            this.btnPrintChatText = new System.Windows.Forms.ToolStripButton();
            this.toolStripSendFile = new System.Windows.Forms.ToolStripLabel();
            this.toolStripShareScreen = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripSplitButton();
            this.copyCurrentChatTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyChatHistoryTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnG2AScreenShare = new System.Windows.Forms.ToolStripButton();
            this.splitContinaerChatSeperator.Panel1.SuspendLayout();
            this.splitContinaerChatSeperator.Panel2.SuspendLayout();
            this.splitContinaerChatSeperator.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.mnuRightClick.SuspendLayout();
            this.toolStrip1.SuspendLayout();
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
            this.txtOutgoing.TabIndex = 0;
            this.txtOutgoing.Text = "";
            this.txtOutgoing.UnderlineYOffset = 0;
            this.txtOutgoing.UseUndoCompatibleTextAccess = false;
            this.txtOutgoing.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOutgoing_KeyDown);
            this.txtOutgoing.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtOutgoing_MouseDown);
            this.txtOutgoing.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtOutgoing_KeyUp);
            this.txtOutgoing.TextChanged += new System.EventHandler(this.txtOutgoing_TextChanged);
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
            this.rapidSpellAsYouType1.OptionsStorageLocation = Keyoti.RapidSpell.Options.UserOptions.StorageType.LocalAppData;
            this.rapidSpellAsYouType1.RemoveDuplicateWordText = "Remove duplicate word";
            this.rapidSpellAsYouType1.SeparateHyphenWords = false;
            this.rapidSpellAsYouType1.ShowAddMenuOption = true;
            this.rapidSpellAsYouType1.ShowSuggestionsContextMenu = true;
            this.rapidSpellAsYouType1.ShowSuggestionsWhenTextIsSelected = false;
            this.rapidSpellAsYouType1.SuggestionsMethod = Keyoti.RapidSpell.SuggestionsMethodType.HashingSuggestions;
            this.rapidSpellAsYouType1.SuggestSplitWords = true;
            this.rapidSpellAsYouType1.TextComponent = null;
            this.rapidSpellAsYouType1.UnderlineColor = System.Drawing.Color.Red;
            this.rapidSpellAsYouType1.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.Solid;
            this.rapidSpellAsYouType1.UpdateAllTextBoxes = true;
            this.rapidSpellAsYouType1.UserDictionaryFile = null;
            this.rapidSpellAsYouType1.V2Parser = true;
            this.rapidSpellAsYouType1.WarnDuplicates = true;
            // 
            // btnSendMessage
            // 
            this.btnSendMessage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSendMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendMessage.HoverImage = global::SyraLin.Properties.Resources.send_cs_hover;
            this.btnSendMessage.Image = global::SyraLin.Properties.Resources.send_cs;
            this.btnSendMessage.Location = new System.Drawing.Point(347, 0);
            this.btnSendMessage.Name = "btnSendMessage";
            this.btnSendMessage.PressedImage = global::SyraLin.Properties.Resources.send_cs_press;
            this.btnSendMessage.Size = new System.Drawing.Size(75, 23);
            this.btnSendMessage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btnSendMessage.TabIndex = 2;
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
            this.toolStripShareScreen,
            this.btnCopy,
            this.btnG2AScreenShare});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(421, 27);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 1;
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
            // toolStripShareScreen
            // 
            this.toolStripShareScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripShareScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripShareScreen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripShareScreen.Image")));
            this.toolStripShareScreen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripShareScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripShareScreen.Name = "toolStripShareScreen";
            this.toolStripShareScreen.Size = new System.Drawing.Size(23, 24);
            this.toolStripShareScreen.ToolTipText = "Share Screen";
            this.toolStripShareScreen.Click += new System.EventHandler(this.toolStripShareScreen_Click);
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
            this.copyCurrentChatTextToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.copyCurrentChatTextToolStripMenuItem.Text = "Copy Current Chat Text";
            this.copyCurrentChatTextToolStripMenuItem.Click += new System.EventHandler(this.copyCurrentChatTextToolStripMenuItem_Click);
            // 
            // copyChatHistoryTextToolStripMenuItem
            // 
            this.copyChatHistoryTextToolStripMenuItem.Name = "copyChatHistoryTextToolStripMenuItem";
            this.copyChatHistoryTextToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.copyChatHistoryTextToolStripMenuItem.Text = "Copy Chat History Text";
            // 
            // btnG2AScreenShare
            // 
            this.btnG2AScreenShare.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnG2AScreenShare.Image = global::SyraLin.Properties.Resources.g2a_logo_small;
            this.btnG2AScreenShare.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnG2AScreenShare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnG2AScreenShare.Name = "btnG2AScreenShare";
            this.btnG2AScreenShare.Size = new System.Drawing.Size(64, 24);
            this.btnG2AScreenShare.Text = "toolStripButton1";
            this.btnG2AScreenShare.ToolTipText = "Push Screen Share URL";
            this.btnG2AScreenShare.Visible = false;
            this.btnG2AScreenShare.Click += new System.EventHandler(this.btnG2AScreenShare_Click);
            // 
            // ctrlOperatorToOperatorChat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContinaerChatSeperator);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "ctrlOperatorToOperatorChat";
            this.Size = new System.Drawing.Size(425, 300);
            this.Load += new System.EventHandler(this.ctlOperatorToOperatorChat_Load);
            this.splitContinaerChatSeperator.Panel1.ResumeLayout(false);
            this.splitContinaerChatSeperator.Panel2.ResumeLayout(false);
            this.splitContinaerChatSeperator.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.mnuRightClick.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion // Designer generated code
		#endregion // Windows Forms Designer Generated Code
    }
}
