/*
 * Hosts one ICQ conversation: a transcript box above an outgoing box with spell checking, a send
 * button and a toolbar for history, printing, file sending and copying. Sending appends the user's
 * line to the transcript, raises OnICQSendMessage for the owner to deliver, then empties the
 * outgoing box; incoming text arrives through DisplayMessage. When translation is switched on
 * through UpdateELDELIATranslation, both directions pass through the translation object first. The
 * transcript's SelectionChanged handler formats each new line and picks incoming or outgoing from
 * _oIncomingMsg, so every append must happen while that field and the outgoing box hold the
 * matching text. A timer reports session duration to the container, and closing the session logs
 * the transcript.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Timers;
using System.Web;
using System.Windows.Forms;

using SyraLin.Objects;
using SyraLin.Objects.Chat_Logger;
using SyraLin.Objects.Sounds;
using SyraLin.Properties;

using Keyoti.RapidSpell;

namespace SyraLin.UserControls.Conversation_Controls
{
    public partial class ctrlICQChat : UserControl
    {
        #region Delegates
        #region ICQ_Session_Closed Delegate

        /// <summary>
        /// Signature for OnICQSessionClosed; the argument is the buddy name current when the
        /// session ends.
        /// </summary>
        public delegate void ICQ_Session_Closed(string name);

        #endregion

        #region ICQ_Send_Messag Delagate

        /// <summary>
        /// Signature for OnICQSendMessage: the buddy name and the text to deliver, which is the
        /// translated text when translation is on.
        /// </summary>
        public delegate void ICQ_Send_Message(string name, string message);

        #endregion
        #endregion Delegates

        /// <summary>
        /// Exposes the translation switch as a boxed bool; it reads false until
        /// UpdateELDELIATranslation sets it.
        /// </summary>
        public object TranslationOn => boolTranslationOn;

        /// <summary>
        /// Null whenever translation is off, because UpdateELDELIATranslation drops the object when
        /// switching off.
        /// </summary>
        public ELDELIA.Translation ELDELIATranslation => _Translation;

        #region Events
        #region ICQ_Session_Closed event

        /// <summary>
        /// Raised by ICQSessionClosed before the transcript is written to the log.
        /// </summary>
        public event ICQ_Session_Closed OnICQSessionClosed;
        #endregion

        #region ICQ_Send_Message Event

        /// <summary>
        /// Raised once per accepted send; this control only shows the line and leaves delivery to
        /// the subscriber.
        /// </summary>
        public event ICQ_Send_Message OnICQSendMessage;

        #endregion
        #endregion Events

        #region -- Local Class Declarations --
        bool boolTranslationOn = false;
        ELDELIA.Translation _Translation = null;
        public SortedList ListFileTransfers = new SortedList();
        /// <summary>
        /// Owning window that supplies the ICQ client, the file transfer list, the duration display
        /// and window flashing, so most handlers need it non-null.
        /// </summary>
        frmChatContainer _frmChatContainer = null;
        /// <summary>
        /// No synchronizing object is set, so Elapsed runs on a thread-pool thread; created on Load
        /// and discarded by StopDurationTimer.
        /// </summary>
        System.Timers.Timer tmrIsTyping;
        private PrintDocument ThePrintDocument;
        /// <summary>
        /// Transcript snapshot read line by line across PrintPage calls; PrintChatDocument sets it
        /// before each print.
        /// </summary>
        StringReader myReader;
        RichTextFormatter _Format = new RichTextFormatter();
        /// <summary>
        /// Captured at construction, so the shown duration counts from when the control was
        /// created.
        /// </summary>
        DateTime SessionStartTime = DateTime.Now;
        /// <summary>
        /// Start index of the last formatted line; starting at -1 lets a first selection at index 0
        /// pass the greater-than test.
        /// </summary>
        int SelectionStartIndex = -1;
        string BuddyName = "";
        /// <summary>
        /// Re-entry guard, since formatting moves the selection and fires SelectionChanged again.
        /// </summary>
        bool txtIncomingSelectionChanging = false;
        /// <summary>
        /// True only while ShowTranslatedMessage appends, so that line is left unformatted.
        /// </summary>
        bool isSystemMessage = false;
        /// <summary>
        /// Holds the incoming text while it is appended; null means the next formatted line is the
        /// user's own.
        /// </summary>
        object _oIncomingMsg = null;
        #endregion

        #region -- Constructor --
        /// <summary>
        /// Registers the outgoing box with the spell checker, since the designer leaves its text
        /// component unset, and wires the print handler once for every later print.
        /// </summary>
        public ctrlICQChat(frmChatContainer _frmChatContainerref, string _BuddyName)
        {
            InitializeComponent();

            this.rapidSpellAsYouType1.AddTextComponent(txtOutgoing);

            _frmChatContainer = _frmChatContainerref;
            BuddyName = _BuddyName;

            ThePrintDocument = new System.Drawing.Printing.PrintDocument();
            ThePrintDocument.PrintPage += new PrintPageEventHandler(ThePrintDocument_PrintPage);
        }

        #endregion

        #region -- Local Events --
        #region Loading
        /// <summary>
        /// Puts the caret in the outgoing box, disables the history copy item and starts the
        /// duration timer; the timer exists only after Load.
        /// </summary>
        private void ctrlICQChat_Load(object sender, EventArgs e)
        {
            _frmChatContainer.ActiveControl = txtOutgoing;
            this.copyChatHistoryTextToolStripMenuItem.Enabled = false;

            LoadIsTypingTimer();
        }
        #endregion Loading

        #region Sending File
        /// <summary>
        /// Asks for a file and, if the ICQ client returns a request object for it, adds an outgoing
        /// transfer entry with the file size. Cancelling leaves the request null, so nothing is
        /// added; any failure is swallowed.
        /// </summary>
        private void toolStripSendFile_Click(object sender, EventArgs e)
        {
            try
            {
                FileDialog ofdFile = new OpenFileDialog();
                DialogResult result = ofdFile.ShowDialog();
                object oFileTransferRequest = null;
                if (result == DialogResult.OK)
                    oFileTransferRequest = _frmChatContainer.MainForm.ICQClient.SendFileTransferRequest(BuddyName, ofdFile.FileName);
                // The size is read from the file at this moment and passed as a uint.
                if (oFileTransferRequest != null && ofdFile.FileName.Length != 0)
                    _frmChatContainer.AddFileTransferRequest(TreeItem.Item_Type.ICQUser, ctrlFileTransfer.FileTransferType.OutgoingFileTransfer, oFileTransferRequest, "", ofdFile.FileName, (uint)new FileInfo(ofdFile.FileName).Length);
            }
            catch
            {
            }
        }
        #endregion

        #region Message Routines
        /// <summary>
        /// Appends an incoming line as [name]: text, translated first when translation is on, and
        /// plays the incoming sound if sounds are enabled and allowed. It also replaces BuddyName,
        /// so later sends, logs and history use this name. A null text returns before anything is
        /// appended.
        /// </summary>
        public void DisplayMessage(string text, string name)
        {
            // Must be set before AppendText, because the SelectionChanged handler the append
            // triggers reads this field to choose the incoming colors and the buddy's name.
            _oIncomingMsg = text;
            BuddyName = name;

            if (_oIncomingMsg == null)
            {
                return;
            }

            if (!boolTranslationOn)
            {
                txtIncoming.AppendText("[" + name + "]: " + text + "\r\n");
                // Cleared right after the append so the next formatted line defaults to outgoing.
                _oIncomingMsg = null;
                
                #region -- Sound --
                if (!Settings.disableSounds)
                {
                    if (Settings.boolAllowIncomingSounds)
                    {
                        // The flags treat the setting as a sound file path and play it without
                        // blocking.
                        Sounds.PlaySound(Settings.strIncomingSounds, 0, Convert.ToInt32(Sounds.PlaySoundFlags.SND_FILENAME | Sounds.PlaySoundFlags.SND_ASYNC));
                    }
                }
                #endregion
            }
            else
            {
                // Translate incoming message
                string strIncomingMessage = Translate_IncomingMessage(text);

                txtIncoming.AppendText("[" + name + "]: " + strIncomingMessage + "\r\n");
                _oIncomingMsg = null;
                
                #region -- Sound --
                if (!Settings.disableSounds)
                {
                    if (Settings.boolAllowIncomingSounds)
                    {
                        Sounds.PlaySound(Settings.strIncomingSounds, 0, Convert.ToInt32(Sounds.PlaySoundFlags.SND_FILENAME | Sounds.PlaySoundFlags.SND_ASYNC));
                    }
                }
                #endregion
            }

            _oIncomingMsg = null;
        }
        #endregion

        #region Send Message
        /// <summary>
        /// Ignores input that is empty or only whitespace and leaves it in the box. Otherwise
        /// appends the user's line, raises OnICQSendMessage, plays the send sound and then clears
        /// the box. The clear must come after the append, because the formatting the append
        /// triggers rebuilds the line from txtOutgoing.Text.
        /// </summary>
        private void btnSendMessage_Click(object sender, EventArgs e)
        {
            if (txtOutgoing.Text.Trim().Length > 0)
            {
                if (!boolTranslationOn)
                {
                    // Shown as typed, not trimmed; for example, a message with two leading spaces
                    // keeps them.
                    txtIncoming.AppendText("[" + Settings.strICQUsername + "]: " + txtOutgoing.Text + "\r\n");
                    if (OnICQSendMessage != null)
                    {
                        OnICQSendMessage(BuddyName, txtOutgoing.Text);
                    }

                    #region -- Sound --
                        if (!Settings.disableSounds)
                        {
                            if (Settings.boolAllowSendingSounds)
                            {
                                Sounds.PlaySound(Settings.strOutgoingSounds, 0, Convert.ToInt32(Sounds.PlaySoundFlags.SND_FILENAME | Sounds.PlaySoundFlags.SND_ASYNC));
                            }
                        }
                    #endregion
                }
                else
                {
                    #region -- Translation --
                        // Translate outgoing message
                        string strTranslatedMsg = TranslateMessage(txtOutgoing.Text);

                        // Show original outgoing message
                        txtIncoming.AppendText("[" + Settings.strICQUsername + "]: " + txtOutgoing.Text + "\r\n");
                        // Send outgoing translated message
                        if (OnICQSendMessage != null)
                        {
                            // The raw translated result is what gets sent; HTML decoding is
                            // applied only to the displayed copy in ShowTranslatedMessage.
                            OnICQSendMessage(BuddyName, strTranslatedMsg);
                        }
                        // Show outgoing translated message
                        ShowTranslatedMessage(strTranslatedMsg);

                        #region -- Sound --
                            if (!Settings.disableSounds)
                            {
                                if (Settings.boolAllowSendingSounds)
                                {
                                    Sounds.PlaySound(Settings.strOutgoingSounds, 0, Convert.ToInt32(Sounds.PlaySoundFlags.SND_FILENAME | Sounds.PlaySoundFlags.SND_ASYNC));
                                }
                            }
                        #endregion
                    #endregion
                }

                // Clears the box through both Clear and Text; the Replace calls then act on an
                // empty string.
                txtOutgoing.SuspendLayout();
                txtOutgoing.Clear();
                txtOutgoing.Text = "";
                txtOutgoing.Text = txtOutgoing.Text.Replace("\r\n", "");
                txtOutgoing.Text = txtOutgoing.Text.Replace("\n", "");
                txtOutgoing.ResumeLayout();
            }
        }

        #endregion

        #region End Sessoion
        /// <summary>
        /// Raises OnICQSessionClosed and then logs the transcript under BuddyName plus the ICQ
        /// medium, the same key the history button opens. An exception, including one thrown by an
        /// event handler, skips the log write and is swallowed.
        /// </summary>
        public void ICQSessionClosed()
        {
            try
            {
                if (OnICQSessionClosed != null)
                {
                    OnICQSessionClosed(BuddyName);
                }

                // Save Conversation
                Logger.WriteConversation(string.Format("{0}_{1}", BuddyName, Buddy.Medium.ICQUser), txtIncoming, "", "");
            }
            catch
            {
            }
        }
        #endregion

        #region Activate Outgoing Focus
        /// <summary>
        /// Focuses the outgoing box and makes it this control's active control; failures are
        /// ignored.
        /// </summary>
        public void SetOutgoingFocus()
        {
            try
            {
                txtOutgoing.Focus();
                this.ActiveControl = txtOutgoing;
            }
            catch
            {
            }
        }
        #endregion

        #region -- Local Events --

        #region txtOutgoing Key Down
        /// <summary>
        /// Enter sends the message. The key press is not suppressed, so the newline still reaches
        /// the box after the send, and txtOutgoing_KeyUp clears it.
        /// </summary>
        private void txtOutgoing_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSendMessage_Click(null, null);
            }
        }
        #endregion 

        #region txtIncoming Text Changed
        /// <summary>
        /// Keeps the newest line in view by moving the caret to the end and scrolling. It then
        /// flashes the container window when that window lacks focus or is minimized, for incoming
        /// and own lines alike.
        /// </summary>
        private void txtIncoming_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtIncoming.SelectionStart = txtIncoming.Text.Length;
                txtIncoming.ScrollToCaret();
                txtIncoming.DeselectAll();

                if ((!_frmChatContainer.ContainsFocus) || (_frmChatContainer.WindowState == FormWindowState.Minimized))
                {
                    _frmChatContainer.FlashWindowEx(_frmChatContainer.Handle);
                }
            }
            catch
            {
            }
        }
        #endregion 

        #region txtIncoming Key Down
        /// <summary>
        /// Blocks typing in the transcript but allows copying and moving. Ctrl+C, Shift+Right,
        /// Left, Up, Down, End, Home, Page Down and Page Up pass through; every other key press,
        /// plain Right included, is suppressed.
        /// </summary>
        private void txtIncoming_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                return;
            }

            if ((e.Shift) && (e.KeyCode == Keys.Right))
            {
                return;
            }
            else if ((e.KeyCode == Keys.Left) || (e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down) || (e.KeyCode == Keys.End) || (e.KeyCode == Keys.Home) || (e.KeyCode == Keys.Next) || (e.KeyCode == Keys.Prior))
            {
                return;
            }
            else
            {
                e.SuppressKeyPress = true;
            }
        }
        #endregion

        #region txtOutgoing KeyUp
        /// <summary>
        /// Second half of Enter handling: removes the newline that the Enter press added after
        /// KeyDown had already sent and cleared the text.
        /// </summary>
        private void txtOutgoing_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtOutgoing.SuspendLayout();
                txtOutgoing.Clear();
                txtOutgoing.Text = "";

                txtOutgoing.Text = txtOutgoing.Text.Replace("\r\n", "");
                txtOutgoing.Text = txtOutgoing.Text.Replace("\n", "");
                txtOutgoing.ResumeLayout();
            }
        }
        #endregion


        #region txtIncoming Selection Changed
        /// <summary>
        /// Formats each newly appended line once. With _oIncomingMsg null it formats the user's
        /// name and current outgoing text with the outgoing colors and font; otherwise it uses the
        /// buddy's name and the stored incoming text with the incoming ones.
        /// </summary>
        private void txtIncoming_SelectionChanged(object sender, EventArgs e)
        {
            // Runs only when the caret has moved past the last formatted index, no formatting is
            // in progress and no system line is being appended; clicking earlier in the transcript
            // gives a smaller index and reformats nothing.
            if ((this.txtIncoming.SelectionStart > SelectionStartIndex) && (!txtIncomingSelectionChanging && !isSystemMessage))
            {
                txtIncomingSelectionChanging = true;
                txtIncoming.SuspendLayout();
                SelectionStartIndex = txtIncoming.SelectionStart;

                if (_oIncomingMsg == null)
                {
                    _Format.FormatChatMessageText(txtIncoming, Settings.strICQUsername, SelectionStartIndex, "[" + Settings.strICQUsername + "]: " + txtOutgoing.Text, Properties.Settings.Default.OutgoingNameColor, Properties.Settings.Default.OutgoingMessageColor, Properties.Settings.Default.OutgoingMessageBackColor, Properties.Settings.Default.OutgoingMessageFont);
                }
                else
                {
                    _Format.FormatChatMessageText(txtIncoming, BuddyName, SelectionStartIndex, "[" + BuddyName + "]: " + _oIncomingMsg.ToString(), Properties.Settings.Default.IncomingNameColor, Properties.Settings.Default.IncomingMessageColor, Properties.Settings.Default.IncomingMessageBackColor, Properties.Settings.Default.IncomingMessageFont);
                }
                // Clears whatever selection the formatter left and repaints before lifting the
                // guard.
                txtIncoming.DeselectAll();
                txtIncoming.Refresh();
                txtIncoming.ResumeLayout();
                txtIncomingSelectionChanging = false;
            }

            // A system line still advances the index, so the next real line is compared against
            // the end of the system line.
            if (isSystemMessage)
            {
                SelectionStartIndex = txtIncoming.SelectionStart;
            }
        }

        #endregion

        #region txtIncoming_LinkClicked
        /// <summary>
        /// Opens a clicked link with the system's default handler, but only when TryGetWebLink
        /// accepts it; errors from starting the process are swallowed.
        /// </summary>
        private void txtIncoming_LinkClicked(object sender, LinkClickedEventArgs e)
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

                Uri linkUri;
                if (!TryGetWebLink(e.LinkText, out linkUri))
                {
                    return;
                }
                System.Diagnostics.Process.Start(linkUri.AbsoluteUri);
            }
            catch
            { }
        }

        /// <summary>
        /// Trims the link text and parses it as an absolute URI, retrying with the HTTP scheme and
        /// delimiter prefixed when that fails. Only http, https, ftp and mailto are accepted, so a
        /// link that parses as a file URI returns false. Empty or whitespace text returns false
        /// with linkUri null.
        /// </summary>
        private static bool TryGetWebLink(string linkText, out Uri linkUri)
        {
            linkUri = null;
            if (string.IsNullOrWhiteSpace(linkText))
            {
                return false;
            }

            string text = linkText.Trim();
            if (!Uri.TryCreate(text, UriKind.Absolute, out linkUri))
            {
                if (!Uri.TryCreate(Uri.UriSchemeHttp + Uri.SchemeDelimiter + text, UriKind.Absolute, out linkUri))
                {
                    return false;
                }
            }

            return linkUri.Scheme == Uri.UriSchemeHttp
                || linkUri.Scheme == Uri.UriSchemeHttps
                || linkUri.Scheme == Uri.UriSchemeFtp
                || linkUri.Scheme == Uri.UriSchemeMailto;
        }
        #endregion

        #endregion

        #region Duration Timer Methods
        /// <summary>
        /// Fires every 3000 ms, so the duration display updates about every three seconds.
        /// </summary>
        private void LoadIsTypingTimer()
        {
            tmrIsTyping = new System.Timers.Timer(3000);
            tmrIsTyping.Elapsed += new System.Timers.ElapsedEventHandler(tmrIsTyping_Elapsed);
            tmrIsTyping.Enabled = true;
            tmrIsTyping.Start();
        }
        /// <summary>
        /// Stops and unsubscribes the timer and then nulls it, so a second call, or a call before
        /// Load, does nothing. A new delegate instance works for removal because delegates compare
        /// by method and target.
        /// </summary>
        public void StopDurationTimer()
        {
            try
            {
                if (tmrIsTyping != null && tmrIsTyping.Enabled == true)
                {
                    tmrIsTyping.Stop();
                    tmrIsTyping.Enabled = false;
                    tmrIsTyping.Elapsed -= new ElapsedEventHandler(tmrIsTyping_Elapsed);
                    tmrIsTyping = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Formats the time elapsed since SessionStartTime. For example, 1 hour 5 minutes 7 seconds
        /// gives 1h5m7s, and under an hour it gives 5m7s with no hour part. It runs on a timer
        /// thread and passes the string to the container's SetDuration_BG.
        /// </summary>
        private void tmrIsTyping_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (this._frmChatContainer != null)
                {
                    TimeSpan SessionDuration = DateTime.Now.Subtract(SessionStartTime);
                    if (SessionDuration.Hours == 0)
                    {
                       _frmChatContainer.SetDuration_BG((SessionDuration.Minutes.ToString() + "m" + SessionDuration.Seconds.ToString() +"s"));
                    }
                    else
                    {
                        _frmChatContainer.SetDuration_BG((SessionDuration.Hours.ToString() + "h" + SessionDuration.Minutes.ToString()+ "m" + SessionDuration.Seconds.ToString() +"s"));
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Right Click Settings
        /// <summary>
        /// On right click, opens the shared context menu with Cut, Delete, Paste and Undo disabled,
        /// since the transcript takes no edits. Copy is enabled only with a selection and Select
        /// All only when there is text. The Tag tells the shared menu handlers which box to act on.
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

                mnuRightClick.Tag = txtIncoming;

                mnuRightClick.Show(this, new Point(e.X, e.Y));
            }
        }

        private void txtOutgoing_MouseDown(object sender, MouseEventArgs e)
        {
        }


        /// <summary>
        /// Each menu handler acts on the RichTextBox stored in the menu's Tag and does nothing
        /// while the Tag is null.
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

        /// <summary>
        /// Cut, like Copy and Delete, acts only when some text is selected.
        /// </summary>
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

        /// <summary>
        /// Paste errors are caught and discarded.
        /// </summary>
        private void mnuPaste_Click(object sender, EventArgs e)
        {
            try
            {
                if (mnuRightClick.Tag != null)
                {
                    ((RichTextBox)mnuRightClick.Tag).Paste();
                }
            }
            catch (Exception exp)
            {
                exp.ToString();
            }
        }

        /// <summary>
        /// Rebuilds Text with the selected run removed: with Text abcdef, selection start 2 and
        /// length 2, the result is abef.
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
        /// Focuses the box and selects its whole text.
        /// </summary>
        private void mnuSelectAll_Click(object sender, EventArgs e)
        {
            if (mnuRightClick.Tag != null)
            {
                this.ActiveControl = (RichTextBox)mnuRightClick.Tag;
                ((RichTextBox)mnuRightClick.Tag).Select(0, ((RichTextBox)mnuRightClick.Tag).TextLength);
                ((RichTextBox)mnuRightClick.Tag).SelectAll();
            }
        }
        #endregion

        #region PrintChatDocument
        /// <summary>
        /// Snapshots the transcript text into the shared reader before the dialog opens. Printing
        /// starts only on OK, and PrintPage then consumes the reader page by page.
        /// </summary>
        public void PrintChatDocument()
        {
            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = ThePrintDocument;
            string stringToPrint = txtIncoming.Text;
            myReader = new StringReader(stringToPrint);
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                ThePrintDocument.Print();
            }
        }

        private void btnPrintChatText_Click(object sender, EventArgs e)
        {
            PrintChatDocument();
        }

        /// <summary>
        /// Prints as many lines as fit in the margin height, in black with the transcript's font,
        /// and asks for another page when it stopped because the page was full. For example, a
        /// margin height of 900 and a line height of 15 give 60 lines per page, so 130 lines print
        /// as 60, 60 and 10.
        /// </summary>
        protected void ThePrintDocument_PrintPage(object sender, PrintPageEventArgs ev)
        {
            float linesPerPage = 0;
            float yPos = 0;
            int count = 0;
            float leftMargin = ev.MarginBounds.Left;
            float topMargin = ev.MarginBounds.Top;
            string line = null;
            Font printFont = this.txtIncoming.Font;
            SolidBrush myBrush = new SolidBrush(Color.Black);
            linesPerPage = ev.MarginBounds.Height / printFont.GetHeight(ev.Graphics);
            while (count < linesPerPage && ((line = myReader.ReadLine()) != null))
            {
                yPos = topMargin + (count *
                   printFont.GetHeight(ev.Graphics));
                ev.Graphics.DrawString(line, printFont, myBrush, leftMargin,
                   yPos, new StringFormat());
                count++;
            }
            // line still holds the last printed line when the page filled, and is null only when
            // the reader ran out.
            if (line != null)
            {
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
            }
            myBrush.Dispose();
        }

        #endregion

        #region Method: Show chat History
        /// <summary>
        /// Opens the log stored under the same key that ICQSessionClosed writes to.
        /// </summary>
        private void btnShowChatHistory_Click(object sender, EventArgs e)
        {
            Logger.showHistory(string.Format("{0}_{1}", BuddyName, Buddy.Medium.ICQUser));
        }
        #endregion

        #region -- DotNetTranslator Methods --
        /// <summary>
        /// Returns translated text only when translation is on, an object is set, the message is
        /// non-empty, IsDefault is false and the post records no error. In every other case,
        /// including any exception, the original message comes back unchanged. A recorded error is
        /// cleared so it does not affect the next call.
        /// </summary>
        private string TranslateMessage(string message)
        {
            try
            {
                if (boolTranslationOn)
                {
                    if (_Translation == null)
                    {
                        return message;
                    }
                    else if (message.Length > 0 && !_Translation.IsDefault())
                    {
                        _Translation.Post(new Uri("http://translationfarm.eldelia.com/Translation"), ELDELIA.Translation.LanguageActions.Translate, message);
                        if (_Translation.Excetpion != string.Empty)
                        {
                            _Translation.Excetpion = string.Empty;
                            return message;
                        }
                        else
                        {
                            return _Translation.Text.Message;
                        }
                    }
                    else
                    {
                        return message;
                    }
                }
                else
                {
                    return message;
                }
            }
            catch (Exception)
            {
                return message;
            }
        }

        /// <summary>
        /// Follows the same rules as TranslateMessage, but posts the incoming action and
        /// HTML-decodes the result before returning it.
        /// </summary>
        private string Translate_IncomingMessage(string message)
        {
            try
            {
                if (boolTranslationOn)
                {
                    if (_Translation == null)
                    {
                        return message;
                    }
                    else if (message.Length > 0 && !_Translation.IsDefault())
                    {
                        _Translation.Post(new Uri("http://translationfarm.eldelia.com/Translation"), ELDELIA.Translation.LanguageActions.TranslateIncoming, message);
                        if (_Translation.Excetpion != string.Empty)
                        {
                            _Translation.Excetpion = string.Empty;
                            return message;
                        }
                        else
                        {
                            return HttpUtility.HtmlDecode(_Translation.Text.Message);
                        }
                    }
                    else
                    {
                        return message;
                    }
                }
                else
                {
                    return message;
                }
            }
            catch (Exception)
            {
                return message;
            }
        }

        /// <summary>
        /// Appends the decoded translation as a system line. isSystemMessage is raised around the
        /// append so SelectionChanged skips formatting it and only advances its index.
        /// </summary>
        private void ShowTranslatedMessage(string message)// To show the translated string of sent message
        {
            try
            {
                message = HttpUtility.HtmlDecode(message);
                isSystemMessage = true;
                txtIncoming.AppendText("[SYSTEM TRANSLATION]: " + message + "\r\n");
                isSystemMessage = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Switches translation on or off. Turning it on stores the given object and changes its
        /// language pair, so the object must then be non-null. A recorded error is shown in a
        /// message box and cleared, but translation stays on. Turning it off drops the object.
        /// </summary>
        public void UpdateELDELIATranslation(ELDELIA.Translation _LanguageTranslation, Boolean TranslationON, string LanguagePair)
        {
            boolTranslationOn = TranslationON;
            if (boolTranslationOn)
            {
                _Translation = _LanguageTranslation;
                _Translation.ChangeLanguages(LanguagePair);

                if (_Translation.Excetpion != string.Empty)
                {
                    MessageBox.Show(_Translation.Excetpion);
                    _Translation.Excetpion = string.Empty;
                    return;
                }
            }
            else
            {
                _Translation = null;
            }
        }
        #endregion

        #region Copy Text
        /// <summary>
        /// Copies the whole transcript when nothing is selected, otherwise only the selection.
        /// Select() without arguments only focuses the box and keeps the selection.
        /// </summary>
        private void copyCurrentChatTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnCopy.Tag = this.txtIncoming;
            if (btnCopy.Tag != null)
            {
                this.ActiveControl = (RichTextBox)btnCopy.Tag;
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
        #endregion
    }
}
