/*
 * Runs one AIM conversation pane: it shows the transcript in txtIncoming, sends typed text through
 * OnAIMSendMessage, and offers file sending, printing, history, copying and optional translation.
 * Sent and received lines both reach the transcript through AppendText. The SelectionChanged
 * handler then styles the new span. It picks outgoing or incoming styling by whether _oIncomingMsg
 * is set at that moment, so that field must be set before an incoming append and cleared after it.
 * A timer started on Load sends the elapsed session time to the owning frmChatContainer every
 * three seconds until StopDurationTimer runs. Closing the session raises OnAIMSessionClosed and
 * writes the transcript through Logger under a name-plus-medium key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SyraLin;
using SyraLin.Properties;
using SyraLin.Objects;
using Keyoti.RapidSpell;
using SyraLin.Objects.Chat_Logger;
using ELDELIA;
using System.Web;
using System.Diagnostics;

namespace SyraLin.UserControls.Conversation_Controls

{
    public partial class ctrlAimChat : UserControl
    {
        #region [Global Objects]
        #region [Delegates]
        /// <summary>
        /// Signature of OnAIMSendMessage: the buddy name and the text to send, which is the
        /// translated text when translation is on.
        /// </summary>
        public delegate void AIM_Send_Message(string name, string message);
        public delegate void AIM_Session_Closed(string name);
        #endregion
        /// <summary>
        /// Shared formatter that styles each newly appended transcript span from
        /// txtIncoming_SelectionChanged.
        /// </summary>
        RichTextFormatter _Format = new RichTextFormatter();
        /// <summary>
        /// Captured when the control is built; tmrIsTyping_Elapsed measures the shown duration from
        /// this moment.
        /// </summary>
        private DateTime SessionStartTime = DateTime.Now;

        #region [Events]
        public event AIM_Session_Closed OnAIMSessionClosed;
        public event AIM_Send_Message OnAIMSendMessage;
        #endregion
        /// <summary>
        /// When true, sent and received text passes through _Translation; only
        /// UpdateELDELIATranslation changes it.
        /// </summary>
        bool boolTranslationOn=false;
        ELDELIA.Translation _Translation;

        /// <summary>
        /// Transcript position up to which text has already been formatted. The start value of -1
        /// lets the first caret position of 0 or more pass the greater-than test in
        /// txtIncoming_SelectionChanged.
        /// </summary>
        int SelectionStartIndex = -1;

        /// <summary>
        /// Used for events, the log key and incoming styling; DisplayMessage overwrites it with the
        /// sender name on every call.
        /// </summary>
        private String BuddyName = "";
       
       
        public SortedList ListFileTransfers;
        /// <summary>
        /// Owning container, which receives focus, window flashing, duration text and file transfer
        /// entries from this control.
        /// </summary>
        frmChatContainer _frmChatContainer;
        /// <summary>
        /// Fires every 3000 ms to refresh the session duration shown by the container;
        /// LoadIsTypingTimer creates it and StopDurationTimer releases it.
        /// </summary>
        System.Timers.Timer tmrIsTyping;

        private System.Drawing.Printing.PrintDocument ThePrintDocument;
        /// <summary>
        /// Holds the transcript text between PrintPage calls, so each page resumes reading where
        /// the previous page stopped; PrintChatDocument must create it before printing.
        /// </summary>
        System.IO.StringReader myReader;

        /// <summary>
        /// Non-null only while DisplayMessage appends a received line. txtIncoming_SelectionChanged
        /// reads it to choose incoming styling; null means the append is an outgoing line.
        /// </summary>
        private object _oIncomingMsg;
        #endregion
     
       
        #region [Properties]
        
        /// <summary>
        /// Returns the flag boxed as object, so callers must unbox it to bool.
        /// </summary>
        public object TranslationOn
        {
            get { return boolTranslationOn; }
        }
      


        public Translation ELDELIATranslation
        {
            get { return _Translation; }
        }
     

        #endregion
        
       
        /// <summary>
        /// Registers the outgoing box for spell checking and hooks the page handler once; every
        /// print run reuses ThePrintDocument and that handler.
        /// </summary>
        public ctrlAimChat(frmChatContainer _frmChatContainerref, String _BuddyName)
        {
            InitializeComponent();
            this.rapidSpellAsYouType1.AddTextComponent(this.txtOutgoing);
            _frmChatContainer = _frmChatContainerref;
            BuddyName = _BuddyName;

            ThePrintDocument = new System.Drawing.Printing.PrintDocument();
            ThePrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.ThePrintDocument_PrintPage);
        }

        /// <summary>
        /// Puts the caret in the outgoing box, disables the history-copy menu item and starts the
        /// duration timer.
        /// </summary>
        private void ctrlAimChat_Load(object sender, EventArgs e)
        {
            _frmChatContainer.ActiveControl = this.txtOutgoing;
            copyChatHistoryTextToolStripMenuItem.Enabled = false;
            LoadIsTypingTimer();
        }

        /// <summary>
        /// Asks the AIM client for a transfer to BuddyName and, when it returns a handle, lists the
        /// outgoing transfer in the container together with the file size. A cancelled dialog
        /// leaves _DelegateString null, so nothing is registered; any exception is swallowed.
        /// </summary>
        private void toolStripSendFile_Click(object sender, EventArgs e)
        {
            try
            {
                FileDialog dlg = new OpenFileDialog();
                DialogResult result = dlg.ShowDialog();

                object _DelegateString=null;

                if (result == DialogResult.OK)
                {
                    _DelegateString= _frmChatContainer.MainForm.AIMClient.SendFileTransferRequest(this.BuddyName, dlg.FileName);
                }

                if (_DelegateString != null)
                {
                    if (dlg.FileName.Length > 0)
                    {
                        _frmChatContainer.AddFileTransferRequest(TreeItem.Item_Type.AIMUser, ctrlFileTransfer.FileTransferType.OutgoingFileTransfer, _DelegateString, "", dlg.FileName, (UInt32)new System.IO.FileInfo(dlg.FileName).Length);
                    }
                }


            }
            catch (Exception ex) { ex.ToString(); }

        }

        /// <summary>
        /// Ignores empty or whitespace-only input. The line is appended before the event is raised
        /// and before the box is cleared, because the formatting pass set off by AppendText reads
        /// txtOutgoing.Text to style the new span.
        /// </summary>
        private void btnSendMessage_Click(object sender, EventArgs e)
        {
            if (txtOutgoing.Text.Trim().Length > 0)
            {
               
                if (!boolTranslationOn)
                {
                    // _oIncomingMsg is null here, so the formatting pass styles this span with the
                    // outgoing colours and the own username.
                    txtIncoming.AppendText("[" + Settings.strAIMUsername + "]: " + this.txtOutgoing.Text + "\r\n");

                    if (OnAIMSendMessage != null)
                    {
                        
                        OnAIMSendMessage(BuddyName, this.txtOutgoing.Text);
                    }

                    if (!Settings.disableSounds)
                    {
                        if (Settings.boolAllowSendingSounds)
                        {
                            // SND_NODEFAULT plays nothing instead of the system default sound when
                            // the file is missing, and SND_ASYNC returns at once, so playback does
                            // not hold up sending.
                            SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strOutgoingSounds, 0, (System.Int32)SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_NODEFAULT | (System.Int32)SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC);
                        }
                    }
                }
                else
                {
                   
                    // Translation falls back to the original text on any failure, so _Msg equals
                    // the input when the service reports an error.
                    string _Msg = TranslateMessage(this.txtOutgoing.Text);
                    // The transcript shows what the user typed. The buddy receives the translated
                    // text, which then appears as a system line.
                    txtIncoming.AppendText("[" + Settings.strAIMUsername + "]: " + this.txtOutgoing.Text + "\r\n");
                    
                    if (OnAIMSendMessage != null)
                    {
                       
                        OnAIMSendMessage(BuddyName, _Msg);
                        
                    }
                    ShowTranslatedMessage(_Msg);
                    if (!Settings.disableSounds)
                    {
                        if (Settings.boolAllowSendingSounds)
                        {
                            SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strOutgoingSounds, 0, (System.Int32)SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_NODEFAULT | (System.Int32)SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC);

                        }
                    }
                }

                txtOutgoing.SuspendLayout();
                this.txtOutgoing.Clear();
                txtOutgoing.Text = "";

                txtOutgoing.Text = this.txtOutgoing.Text.Replace("\r\n", "");
                txtOutgoing.Text = this.txtOutgoing.Text.Replace("\n", "");

                txtOutgoing.ResumeLayout();
            }
        }


        /// <summary>
        /// Stores the text in _oIncomingMsg before appending, so the formatting pass picks incoming
        /// colours and the sender name; it then clears the field so the next append counts as
        /// outgoing. A null text returns before anything is shown, but BuddyName is updated first
        /// either way.
        /// </summary>
        public void DisplayMessage(string text, string name)
        {
            _oIncomingMsg = text;
            BuddyName = name;

            if (_oIncomingMsg == null)
            {
                return;
            }


            if (!boolTranslationOn)
            {
                txtIncoming.AppendText("[" + name + "]: " + text + "\r\n");
                _oIncomingMsg = null;
                if (!Settings.disableSounds)
                {
                    if (Settings.boolAllowIncomingSounds)
                    {
                        SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strIncomingSounds, 0, (System.Int32)SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_NODEFAULT | (System.Int32)SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC);
                    }
                }
            }
            else
            {

                // With translation on, the shown line is the decoded translation; on error it
                // falls back to the raw text.
                string _Msg = Translate_IncomingMessage(text);
                txtIncoming.AppendText("[" + name + "]: " + _Msg + "\r\n");
                _oIncomingMsg = null;
                if (!Settings.disableSounds)
                {
                    if (Settings.boolAllowIncomingSounds)
                    {
                        SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strIncomingSounds, 0, (System.Int32)SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_NODEFAULT | (System.Int32)SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC);
                    }
                }
            }

            _oIncomingMsg = null;
        }


        #region [AIM Session Delegates]
        /// <summary>
        /// Raises the closed event first, then saves the transcript under a key built from name and
        /// medium: buddy1 gives buddy1_AIMUser. btnShowChatHistory_Click reads the same key.
        /// Failures in either step are swallowed.
        /// </summary>
        public void AIMSessionClosed()
        {
            try
            {
                
                if (this.OnAIMSessionClosed != null)
                {

                    OnAIMSessionClosed(BuddyName);
                }
                Logger.WriteConversation(String.Format("{0}_{1}", BuddyName, Buddy.Medium.AIMUser.ToString()), txtIncoming, "", "");
            }
            catch { }
        }
        #endregion

        public void SetOutgoingFocus()
        {
            try
            {
                txtOutgoing.Focus();
                this.ActiveControl = txtOutgoing;
            }
            catch { }
        }


        /// <summary>
        /// Return sends the message. The key is not suppressed here, so the line break it leaves in
        /// the box is cleared by txtOutgoing_KeyUp.
        /// </summary>
        private void txtOutgoing_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSendMessage_Click(null, null);
            }
        }

        /// <summary>
        /// Keeps the newest line in view by moving the caret to the end; that caret move also
        /// raises SelectionChanged, which formats the new span. The container window flashes when
        /// it lacks focus or is minimized.
        /// </summary>
        private void txtIncoming_TextChanged(object sender, EventArgs e)
        {
            try { 
                txtIncoming.SelectionStart = txtIncoming.Text.Length;
                txtIncoming.ScrollToCaret();
                txtIncoming.DeselectAll();

                if (!(_frmChatContainer.ContainsFocus) || _frmChatContainer.WindowState == FormWindowState.Minimized)
                {
                    _frmChatContainer.FlashWindowEx(_frmChatContainer.Handle);
                }
            }
            catch { }
        }

        /// <summary>
        /// Makes the transcript act as read-only: every key press is suppressed except Ctrl+C and
        /// navigation keys. Right passes only together with Shift, while Left, Up, Down, Home, End
        /// and the page keys pass with any modifier.
        /// </summary>
        private void txtIncoming_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C) { return; }
            if (e.Shift && e.KeyCode == Keys.Right) { return; }
            if (e.KeyCode == Keys.Left) { return; }
            if (e.KeyCode == Keys.Up) { return; }
            if (e.KeyCode == Keys.Down) { return; }
            if (e.KeyCode == Keys.End) { return; }
            if (e.KeyCode == Keys.Home) { return; }
            if (e.KeyCode == Keys.PageDown) { return; }
            if (e.KeyCode == Keys.PageUp) { return; }

            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Clears the outgoing box again after Return is released, removing the line break the
        /// unsuppressed key put in after the send had already cleared it.
        /// </summary>
        private void txtOutgoing_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtOutgoing.SuspendLayout();
                this.txtOutgoing.Clear();
                txtOutgoing.Text = "";

                txtOutgoing.Text = this.txtOutgoing.Text.Replace("\r\n", "");
                txtOutgoing.Text = this.txtOutgoing.Text.Replace("\n", "");

                txtOutgoing.ResumeLayout();
            }
        }

        #region [RTF Object Formatting]

        /// <summary>
        /// Re-entry guard. Formatting changes the selection, which raises SelectionChanged again;
        /// while this flag is set, those nested calls do nothing.
        /// </summary>
        private bool txtIncomingSelectionChanging = false;
        /// <summary>
        /// ShowTranslatedMessage sets this around its append, so system lines are left unformatted.
        /// </summary>
        private bool isSystemMessage = false;
        /// <summary>
        /// Formats only when the caret has moved past the last formatted point. For example, an
        /// append that moves the caret from 120 to 160 sets SelectionStartIndex to 160, and the
        /// formatter gets that position and the full line text. Outgoing styling uses the own
        /// username and txtOutgoing.Text; incoming styling uses BuddyName and _oIncomingMsg.
        /// </summary>
        private void txtIncoming_SelectionChanged(object sender, EventArgs e)
        {
            if (txtIncoming.SelectionStart > SelectionStartIndex && !txtIncomingSelectionChanging && !isSystemMessage)
            {
                txtIncomingSelectionChanging = true;

                txtIncoming.SuspendLayout();

                SelectionStartIndex = txtIncoming.SelectionStart;

                if (_oIncomingMsg == null)
                {
                    _Format.FormatChatMessageText(txtIncoming, Settings.strAIMUsername, SelectionStartIndex, "[" + Settings.strAIMUsername + "]: " + txtOutgoing.Text, SyraLin.Properties.Settings.Default.OutgoingNameColor, SyraLin.Properties.Settings.Default.OutgoingMessageColor, SyraLin.Properties.Settings.Default.OutgoingMessageBackColor, SyraLin.Properties.Settings.Default.OutgoingMessageFont);
                  
                }
                else
                {
                  
                    _Format.FormatChatMessageText(txtIncoming, BuddyName, SelectionStartIndex, "[" + BuddyName + "]: " + _oIncomingMsg.ToString(), SyraLin.Properties.Settings.Default.IncomingNameColor, SyraLin.Properties.Settings.Default.IncomingMessageColor, SyraLin.Properties.Settings.Default.IncomingMessageBackColor, SyraLin.Properties.Settings.Default.IncomingMessageFont);
                }

                txtIncoming.DeselectAll();

                txtIncoming.Refresh();


                txtIncoming.ResumeLayout();

                txtIncomingSelectionChanging = false;
            }

            // System lines still move the index forward, so the next real message is compared
            // against the end of the system line.
            if (isSystemMessage)
            {
                SelectionStartIndex = txtIncoming.SelectionStart;
            }
        }
        #endregion

        /// <summary>
        /// Opens only absolute http, https, ftp and mailto links through the shell; relative text,
        /// other schemes and errors do nothing.
        /// </summary>
        private void txtIncoming_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                if (sender == null) { return; }
                if (e == null) { return; }

                Uri linkUri;
                if (!Uri.TryCreate(e.LinkText, UriKind.Absolute, out linkUri)) { return; }
                if (linkUri.Scheme != Uri.UriSchemeHttp && linkUri.Scheme != Uri.UriSchemeHttps &&
                    linkUri.Scheme != Uri.UriSchemeFtp && linkUri.Scheme != Uri.UriSchemeMailto) { return; }

                System.Diagnostics.Process.Start(linkUri.AbsoluteUri);
            }
            catch { }
        }


        # region [Duration Timer]
        /// <summary>
        /// SynchronizingObject is not set, so Elapsed runs on a thread-pool thread rather than the
        /// UI thread.
        /// </summary>
        private void LoadIsTypingTimer()
        {
            tmrIsTyping = new System.Timers.Timer(3000);
            tmrIsTyping.Elapsed += new System.Timers.ElapsedEventHandler(tmrIsTyping_Elapsed);
            tmrIsTyping.Enabled = true;
            tmrIsTyping.Start();
        }

        /// <summary>
        /// Stops only a running timer, unhooks the handler and drops the reference; a later call
        /// finds null and does nothing.
        /// </summary>
        public void StopDurationTimer()
        {
            try
            {
                if (tmrIsTyping != null && tmrIsTyping.Enabled)
                {
                    tmrIsTyping.Stop();
                    tmrIsTyping.Enabled = false;
                    tmrIsTyping.Elapsed -= tmrIsTyping_Elapsed;
                    tmrIsTyping = null;
                }
            }
            catch { }
        }

        /// <summary>
        /// Formats the time elapsed since SessionStartTime and leaves out hours when they are zero:
        /// 2 min 7 s gives 2m7s, and 1 h 5 min 9 s gives 1h5m9s. SetDuration_BG receives the text
        /// from the timer thread.
        /// </summary>
        private void tmrIsTyping_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if(_frmChatContainer!=null)
                {
               
                    TimeSpan TimeSpanTemp = DateTime.Now.Subtract(SessionStartTime);

                    if (TimeSpanTemp.Hours == 0)
                    {
                        _frmChatContainer.SetDuration_BG(TimeSpanTemp.Minutes.ToString() + "m" + TimeSpanTemp.Seconds.ToString() + "s");
                       
                    }
                    else
                    {
                        _frmChatContainer.SetDuration_BG(TimeSpanTemp.Hours.ToString() + "h" + TimeSpanTemp.Minutes.ToString() + "m" + TimeSpanTemp.Seconds.ToString() + "s");
                      
                    }
                }
            }
            catch { }//if exception happen, forget about duration

        }
        # endregion

        #region [Text Box Right Click Menu]

        /// <summary>
        /// A right click on the transcript enables at most Copy, when text is selected, and Select
        /// All, when there is text; the editing items stay off because the box is display-only. Tag
        /// records the target box for the menu handlers.
        /// </summary>
        private void txtIncoming_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.mnuCut.Enabled = false;
                this.mnuDelete.Enabled = false;
                this.mnuPaste.Enabled = false;
                this.mnuUndo.Enabled = false;


                if (txtIncoming.SelectedText == "")
                {
                    this.mnuCopy.Enabled = false;
                }
                else
                {
                    this.mnuCopy.Enabled = true;
                }
                if (txtIncoming.TextLength <= 0)
                {
                    this.mnuSelectAll.Enabled = false;
                }
                else
                {
                    this.mnuSelectAll.Enabled = true;
                }


              

                mnuRightClick.Tag = txtIncoming;
                mnuRightClick.Show(this, new System.Drawing.Point(e.X, e.Y));
            }
        }

        private void txtOutgoing_MouseDown(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Every menu handler acts on the RichTextBox stored in mnuRightClick.Tag at right click;
        /// while Tag is null they do nothing.
        /// </summary>
        private void mnuUndo_Click(object sender, EventArgs e)
        {
            if (mnuRightClick.Tag != null)
            {
                if (((RichTextBox)mnuRightClick.Tag).CanUndo)
                {
                    ((RichTextBox)mnuRightClick.Tag).Undo();
                }
            }
        }

        private void mnuCut_Click(object sender, EventArgs e)
        {
            if (mnuRightClick.Tag != null)
            {
                if (((RichTextBox)mnuRightClick.Tag).SelectedText != "")
                {
                    ((RichTextBox)mnuRightClick.Tag).Cut();
                }
            }
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            if (mnuRightClick.Tag != null)
            {
                if (((RichTextBox)mnuRightClick.Tag).SelectedText != "")
                {
                    ((RichTextBox)mnuRightClick.Tag).Copy();
                }
            }
        }

        private void mnuPaste_Click(object sender, EventArgs e)
        {
            try
            {
                if (mnuRightClick.Tag != null)
                {
                    ((RichTextBox)mnuRightClick.Tag).Paste();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }

        /// <summary>
        /// Deletes by rebuilding Text as a string with the selected span removed: Text abcdef with
        /// cd selected at index 2 becomes abef.
        /// </summary>
        private void mnuDelete_Click(object sender, EventArgs e)
        {
            if (mnuRightClick.Tag != null)
            {
                if (((RichTextBox)mnuRightClick.Tag).SelectedText != "")
                {
                    ((RichTextBox)mnuRightClick.Tag).Text = ((RichTextBox)mnuRightClick.Tag).Text.Remove(((RichTextBox)mnuRightClick.Tag).SelectionStart, ((RichTextBox)mnuRightClick.Tag).SelectedText.Length);
                }
            }
        }

        /// <summary>
        /// Focuses the target first, so the selection highlight is visible, then selects its whole
        /// text.
        /// </summary>
        private void mnuSelectAll_Click(object sender, EventArgs e)
        {
            if (mnuRightClick.Tag != null)
            {
                this.ActiveControl = ((RichTextBox)mnuRightClick.Tag);
                ((RichTextBox)mnuRightClick.Tag).Select(0, ((RichTextBox)mnuRightClick.Tag).TextLength);
                ((RichTextBox)mnuRightClick.Tag).SelectAll();
            }
        }
        #endregion
     
        #region [Conversation]
        /// <summary>
        /// Copies the plain transcript text into myReader before showing the dialog, so the pages
        /// print that snapshot even if new messages arrive later.
        /// </summary>
        public void PrintChatDocument()
        {


            // Get the text to display and convert it to a stream of characters. 
            String strInput = txtIncoming.Text;
            myReader = new System.IO.StringReader(strInput);

            // Start the document printing process.
            PrintDialog dlg = new PrintDialog();
            dlg.Document = ThePrintDocument;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ThePrintDocument.Print();
            }
        }

        private void btnPrintChatText_Click(object sender, EventArgs e)
        {
            PrintChatDocument();
        }
        /// <summary>
        /// Called once per page and reads up to linesPerPage lines from myReader. When the line
        /// count stops the loop, line still holds the last printed line, so HasMorePages is set and
        /// the next call continues reading.
        /// </summary>
        protected void ThePrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            float linesPerPage = 0;
            float yPosition = 0;
            int count = 0;
            float leftMargin = ev.MarginBounds.Left;
            float topMargin = ev.MarginBounds.Top;
            String line = null;

            // Calculate the number of lines per page. 
            Font font = txtIncoming.Font;

            SolidBrush sb = new SolidBrush(Color.Black);

            // With a 900-unit margin height and a 15-unit line height, 60 lines fit. A fractional
            // result lets count run to the next whole number: 60.4 allows 61 lines.
            linesPerPage = ev.MarginBounds.Height / font.GetHeight(ev.Graphics);

            // Print each line of the file. 
            while (count < linesPerPage && ((line = myReader.ReadLine()) != null))
            {
                yPosition = topMargin + (count * font.GetHeight(ev.Graphics));
                ev.Graphics.DrawString(line, font, sb, leftMargin, yPosition, new StringFormat());
                count++;
            }

            // If more lines exist, print another page. 
            if (line != null)
            {
                // Because count is tested before ReadLine, a full page stops without reading the
                // next line, so no line is skipped between pages.
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
            }

            sb.Dispose();

        }


        /// <summary>
        /// Opens the history stored under the same name-plus-medium key that AIMSessionClosed
        /// writes.
        /// </summary>
        private void btnShowChatHistory_Click(object sender, EventArgs e)
        {
            Logger.showHistory(String.Format("{0}_{1}", BuddyName, Buddy.Medium.AIMUser.ToString()));
        }


        #endregion
        #region [Translation]
        /// <summary>
        /// Returns translated text only when translation is on, a translator is set, the text is
        /// non-empty and the translator is not default. Every other case, a reported error or any
        /// exception returns the input unchanged. A reported error is cleared so it does not affect
        /// the next call.
        /// </summary>
        private string TranslateMessage(String message)
        {
            try
            {
                if (boolTranslationOn)
                {
                    if (_Translation != null)
                    {
                        if (message.Length > 0)
                        {
                            if (!this._Translation.IsDefault())
                            {
                                this._Translation.Post(new Uri("http://translationfarm.example/Translation"), ELDELIA.Translation.LanguageActions.Translate, message);
                                if (this._Translation.Excetpion != String.Empty)
                                {
                                    this._Translation.Excetpion = String.Empty;
                                    return message;

                                }
                                else
                                {
                                    return this._Translation.Text.Message;
                                }
                            }
                            else

                                return message;
                        }
                        else return message;
                    }
                    else//still return original message if translation error
                    {
                        return message;
                    }
                }
                else
                    return message;
            }
            catch (Exception)
            {
                
                return message;
            }
        }
        /// <summary>
        /// Makes the same checks as TranslateMessage but requests incoming-direction translation
        /// and HTML-decodes the result, so &amp;amp; becomes &amp;.
        /// </summary>
        private string Translate_IncomingMessage(String message)
        {
            try
            {
                if (boolTranslationOn)
                {
                    if (_Translation != null)
                    {
                        if (message.Length > 0)
                        {
                            if (!this._Translation.IsDefault())
                            {
                                this._Translation.Post(new Uri("http://translationfarm.example/Translation"), ELDELIA.Translation.LanguageActions.TranslateIncoming, message);
                                if (this._Translation.Excetpion != String.Empty)
                                {
                                    this._Translation.Excetpion = String.Empty;
                                    return message;

                                }
                                else
                                {
                                    return HttpUtility.HtmlDecode(this._Translation.Text.Message);
                                }

                            }
                            else

                                return message;
                        }
                        else return message;
                    }
                    else//still return original message if translation error
                    {
                        return message;
                    }
                }
                else
                    return message;
            }
            catch (Exception)
            {
               
                return message;

            }
        }
        /// <summary>
        /// Decodes HTML entities and appends the line with isSystemMessage set, so the formatting
        /// pass skips it; the flag is reset right after the append.
        /// </summary>
        private void ShowTranslatedMessage(string message)
        {
            try
            {
                message = HttpUtility.HtmlDecode(message);
                isSystemMessage = true;
                txtIncoming.AppendText("[SYSTEM TRANSLATION]: " + message + "\r\n");
                isSystemMessage = false;
            }
            catch { }
        }

        /// <summary>
        /// Turning translation on stores the translator and switches it to LanguagePair; turning it
        /// off drops the translator. If the switch reports an error, the error is shown once and
        /// cleared, while the flag and translator stay set.
        /// </summary>
        public void UpdateELDELIATranslation(Translation _LanguageTranslation, bool TranslationON, String LanguagePair)
        {
            boolTranslationOn = TranslationON;


            if (boolTranslationOn)
            {
                this._Translation = _LanguageTranslation;
                _Translation.ChangeLanguages(LanguagePair);
                if (this._Translation.Excetpion != String.Empty)
                {
                    System.Windows.Forms.MessageBox.Show(this._Translation.Excetpion);
                    this._Translation.Excetpion = String.Empty;
                    return;
                
                }
            }
            else
            {
                _Translation = null;
            }


        }

        #endregion
        #region [Text Copy Menu]

        /// <summary>
        /// Copies the transcript selection, or the whole transcript when nothing is selected, in
        /// which case all text stays selected afterwards. The argument-less Select() only focuses
        /// the box and leaves the selection as it was.
        /// </summary>
        private void copyCurrentChatTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnCopy.Tag = txtIncoming;

            if (btnCopy.Tag != null)
            {
                this.ActiveControl = ((RichTextBox) btnCopy.Tag);

                if (((RichTextBox)btnCopy.Tag).SelectedText == "")
                {
                    ((RichTextBox)btnCopy.Tag).SelectAll();
                    ((RichTextBox)btnCopy.Tag).Copy();
                }
                else
                {

                    ((RichTextBox)btnCopy.Tag).Select();
                    ((RichTextBox)btnCopy.Tag).Copy();
                }


            }
        }

        #endregion
    }
}
