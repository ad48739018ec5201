/*
 * Runs one XMPP chat pane: it registers with a connection's message grabber for one bare JID,
 * shows received and sent lines in a rich text box whose key handler blocks editing, and sends
 * typed text as chat messages. Transcript lines always enter through AppendText, and the
 * SelectionChanged handler then colours the new line, choosing incoming, outgoing or no styling
 * from _oIncomingMsg and isSystemMessage, which callers set around each append.
 * SetJabberParameters must run before any send, because it supplies the connection and the peer
 * JID; JabberSessionClosed undoes those registrations and writes the transcript to the log.
 * Optional translation passes text through an ELDELIA.Translation and falls back to the original
 * text on any error. A timer refreshes the container's elapsed-time display, and the transcript
 * can be printed page by page or copied.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Timers;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;

using agsXMPP;
using agsXMPP.Xml;
using agsXMPP.Net;
using agsXMPP.Collections;
using agsXMPP.protocol;
using agsXMPP.protocol.iq.roster;
using agsXMPP.protocol.iq.disco;
using agsXMPP.protocol.iq.vcard;
using agsXMPP.protocol.x.muc;
using agsXMPP.protocol.x.muc.iq.admin;
using agsXMPP.protocol.x.muc.iq.owner;
using agsXMPP.protocol.x.muc.iq.unique;
using agsXMPP.protocol.client;

using XihSolutions.DotMSN;

using SyraLin.Objects.Chat_Logger;
using SyraLin.Properties;

namespace SyraLin.UserControls.Conversation_Controls
{
    public partial class ctrlJabberChat : System.Windows.Forms.UserControl
    {
        #region Private Members

        private SyraLin.Objects.RichTextFormatter _Format = new SyraLin.Objects.RichTextFormatter();
        /// <summary>
        /// Set when the control is constructed; the timer measures the displayed session duration
        /// from this moment.
        /// </summary>
        private System.DateTime SessionStartTime = System.DateTime.Now;
        /// <summary>
        /// Chooses the plain or the translated path in both sending and receiving; changed only by
        /// UpdateELDELIATranslation.
        /// </summary>
        private bool boolTranslationOn;
        private ELDELIA.Translation _Translation;

        private frmChatContainer _frmChatContainer;
        private System.Timers.Timer tmrIsTyping = null;
        /// <summary>
        /// Caret position reached by the last formatted append. It starts at -1, so the first
        /// append, which puts the caret at 0 or beyond, always exceeds it and is formatted.
        /// </summary>
        private int SelectionStartIndex = -1;

        private PrintDocument ThePrintDocument;
        /// <summary>
        /// Holds the transcript text between PrintPage calls; each page reads on from where the
        /// previous page stopped, so a new reader is made before every print job.
        /// </summary>
        private StringReader myReader; 

        /// <summary>
        /// Re-entrancy guard: the formatter, DeselectAll and Refresh inside SelectionChanged can
        /// raise SelectionChanged again, and this flag stops those nested calls from formatting a
        /// second time.
        /// </summary>
        private bool txtIncomingSelectionChanging;
        /// <summary>
        /// True only while a translation line is being appended, so that line keeps default styling
        /// and only advances SelectionStartIndex.
        /// </summary>
        private bool isSystemMessage;
        /// <summary>
        /// Holds the body of the incoming line during its append; null means the line being
        /// appended is the user's own, and the formatter then reads txtOutgoing.Text instead.
        /// </summary>
        private object _oIncomingMsg;

        private XmppClientConnection _jconnection;
        private Jid m_Jabberid;
        /// <summary>
        /// Starts as the buddy name given to the constructor and is replaced by the nickname passed
        /// to SetJabberParameters; it labels incoming lines and forms the log and history key.
        /// </summary>
        private string _jnickname;

        #endregion

        #region Public Members

        public object TranslationOn
        {
            get
            {
                return boolTranslationOn;
            }
        }

        public ELDELIA.Translation ELDELIATranslation
        {
            get
            {
                return _Translation;
            }
        }

        #endregion

        #region "E V E N T S"

        /// <summary>
        /// Registers the outgoing box with the spell checker and wires the print handler once, so
        /// every later print job reuses the same PrintDocument.
        /// </summary>
        public ctrlJabberChat( frmChatContainer _frmChatContainerref, string _BuddyName)
        {
            InitializeComponent();
            this.rapidSpellAsYouType1.AddTextComponent(this.txtOutgoing);
            _frmChatContainer = _frmChatContainerref;
            _jnickname = _BuddyName;
            ThePrintDocument = new PrintDocument();
            this.ThePrintDocument.PrintPage += new PrintPageEventHandler(this.ThePrintDocument_PrintPage);
        }

        private void ctrlJabberChat_Load(object sender, EventArgs e)
        {
            // Gives the outgoing box focus inside the container, disables the history copy item,
            // and starts the duration timer.
            _frmChatContainer.ActiveControl = txtOutgoing;
            copyChatHistoryTextToolStripMenuItem.Enabled = false;
            LoadIsTypingTimer();
        }

        private void btnSendMessage_Click(object sender, EventArgs e)
        {
            // Whitespace-only input is ignored. Sending needs SetJabberParameters to have set
            // _jconnection and m_Jabberid first.
            if( txtOutgoing.Text.Trim().Length > 0 )
            {
                if (!boolTranslationOn)
                {
                    // TextMessage only carries the text here; its Text becomes the body of a
                    // chat-type XMPP message addressed to the peer JID.
                    TextMessage msg = new XihSolutions.DotMSN.TextMessage(txtOutgoing.Text);

                    agsXMPP.protocol.client.Message m = new agsXMPP.protocol.client.Message();
                    m.Type = agsXMPP.protocol.client.MessageType.chat;
                    m.To = m_Jabberid;
                    m.Body = msg.Text;
                    _jconnection.Send(m);

                    // The echo is appended before the outgoing box is cleared below, because the
                    // SelectionChanged formatting this append triggers reads the line from
                    // txtOutgoing.Text while _oIncomingMsg is null.
                    this.txtIncoming.AppendText("[" + Settings.strJabberUsername + "]: " + msg.Text  + "\r\n");
                }
                else
                {
                    // The translation goes on the wire, while the transcript shows the user's
                    // original text followed by a separate decoded translation line.
                    TextMessage msg = new XihSolutions.DotMSN.TextMessage(TranslateMessage( txtOutgoing.Text));

                    agsXMPP.protocol.client.Message m = new agsXMPP.protocol.client.Message();
                    m.Type = agsXMPP.protocol.client.MessageType.chat;
                    m.To = m_Jabberid;
                    m.Body = msg.Text;
                    _jconnection.Send(m);

                    this.txtIncoming.AppendText("[" + Settings.strJabberUsername + "]: " + txtOutgoing.Text + "\r\n" );
                    ShowTranslatedMessage( msg.Text );
                }

                if (!Settings.disableSounds && Settings.boolAllowSendingSounds)
                {
                    // SND_FILENAME makes PlaySound treat the setting as a file path, and
                    // SND_NODEFAULT keeps it silent when that file cannot be played.
                    SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strOutgoingSounds, 0, Convert.ToInt32(SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_FILENAME | SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_NODEFAULT));
                }

                txtOutgoing.SuspendLayout();
                txtOutgoing.Clear();
                txtOutgoing.Text = "";
                txtOutgoing.Text = txtOutgoing.Text.Replace("\r\n", "");
                txtOutgoing.Text = txtOutgoing.Text.Replace("\n", "");
                txtOutgoing.ResumeLayout();

            }
        }
        /// <summary>
        /// Binds the pane to one peer: stores the JID, connection and nickname, adds itself to
        /// Util.ChatForms under the lower-cased bare JID, and closes the container when the main
        /// form reports a Jabber disconnect.
        /// </summary>
        public void SetJabberParameters(agsXMPP.Jid jid, agsXMPP.XmppClientConnection con, string nickname, string strIncomingMessage, frmMainhWnd fm)
        {
            m_Jabberid = jid;
            _jconnection = con;
            _jnickname = nickname;

            Util.ChatForms.Add(m_Jabberid.Bare.ToLower() , this);

            #region "Detect disconnection On Form Containing this User Control "

            fm.JabberDisconnected += new frmMainhWnd.OnJabberDisconnected(fm_JabberDisconnected);
            #endregion
            // BareJidComparer matches on the bare JID, so messages from any resource of the peer
            // reach JabberMessageCallback.
            con.MessageGrabber.Add(jid, new BareJidComparer(), new agsXMPP.MessageCB(JabberMessageCallback), null);
            
            if (strIncomingMessage != null && strIncomingMessage.Length > 0)
            {
                // The first message is shown with incoming styling by setting _oIncomingMsg around
                // its append, in the same way the message callback does.
                _oIncomingMsg = strIncomingMessage;
                this.txtIncoming.AppendText("[" + _jnickname + "]: " + strIncomingMessage + "\r\n");
                _oIncomingMsg = null;
                #region "Make Sound For New Conversation"
                if (!Settings.disableSounds && Settings.boolAllowIncomingSounds)
                {
                    SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strIncomingSounds, 0, Convert.ToInt32(SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_FILENAME | SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_NODEFAULT));
                }
                #endregion
            }

        }
        public void fm_JabberDisconnected()
        {
            _frmChatContainer.Close();
        }
        /// <summary>
        /// Undoes SetJabberParameters and saves the transcript under "nickname_medium". An
        /// exception at any step ends the method silently and skips the steps after it, so the log
        /// is written only when the earlier removals succeed.
        /// </summary>
        public void JabberSessionClosed()
        {
            try
            {
                Util.ChatForms.Remove(m_Jabberid.Bare.ToLower());
                _jconnection.MessageGrabber.Remove(m_Jabberid);
                _jconnection = null;
                this._frmChatContainer.MainForm.UnMarkJabberIsChatting(BuddyManager.FindBuddy(_jnickname, Buddy.Medium.JabberUser));
                Logger.WriteConversation(string.Format("{0}_{1}", _jnickname, Buddy.Medium.JabberUser.ToString()), txtIncoming, "", "");
            }
            catch { }
        }

        private void JabberMessageCallback(object sender, agsXMPP.protocol.client.Message msg, object data)
        {
            // The grabber can call back on a non-UI thread; BeginInvoke re-queues the same call
            // onto the UI thread and returns at once.
            if (this.InvokeRequired)
                BeginInvoke(new MessageCB(JabberMessageCallback), new object[] { sender, msg, data });
            
            else
            {
                // Messages without a body are ignored.
                if (msg == null) return ;

                // show the message
                if (msg.Body != null)
                {
                    // Set before the append so SelectionChanged formats this line as incoming; it
                    // is cleared after the append and the sound.
                    _oIncomingMsg = msg.Body;
                    if (!boolTranslationOn)
                    {
                        this.txtIncoming.AppendText("[" + _jnickname + "]: " + msg.Body + "\r\n");
                    }
                    else
                    {
                        string msg_Translated = Translate_IncomingMessage(msg.Body);
                        this.txtIncoming.AppendText("[" + _jnickname + "]: " + msg_Translated + "\r\n");
                    }
                    
                    #region Play Message Notification
                        if (Settings.boolAllowIncomingSounds && !Settings.disableSounds)
                        {
                            SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strIncomingSounds, 0, Convert.ToInt32(SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_FILENAME | SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_NODEFAULT));
                        }
                    #endregion

                    _oIncomingMsg = null;
                }
            }
        }

        public void SetOutgoingFocus()
        {
            try
            {
                this.txtOutgoing.Focus();
                this.ActiveControl = this.txtOutgoing;
            }catch{}
        }
        /// <summary>
        /// Any Return press sends, whatever modifier is held; the key press is not suppressed.
        /// </summary>
        private void txtOutgoing_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSendMessage_Click(null, null);
            }
        }
        private void txtIncoming_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the newest line in view by moving the caret to the end and scrolling
                // there.
                this.txtIncoming.SelectionStart = this.txtIncoming.Text.Length;
                this.txtIncoming.ScrollToCaret();
                this.txtIncoming.DeselectAll();

                //WE Must DO ALL OF THIS IN ORDER For Flashing To Take Affect Correctly
                //Flash MainPanel And Controls Contained Inside
                if (!(_frmChatContainer.ContainsFocus) || this._frmChatContainer.WindowState == FormWindowState.Minimized)
                {
                    _frmChatContainer.FlashWindowEx(this._frmChatContainer.Handle);
                }
            }
            catch { }// something broke!!!  
        }
        /// <summary>
        /// Makes the transcript behave as read-only: Ctrl+C, Shift+Right and the navigation keys,
        /// with any modifiers, pass through, and every other key press is suppressed.
        /// </summary>
        private void txtIncoming_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {// User Trying To copy
                return;
            }
            else if (e.Shift && e.KeyCode == Keys.Right)
            {// User trying to highlight text
              return;
            }
            else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.End || e.KeyCode == Keys.Home || e.KeyCode == Keys.PageDown || e.KeyCode == Keys.PageUp)
            {
                return;
            }
            else
            e.SuppressKeyPress = true;
        }
        /// <summary>
        /// Since KeyDown does not suppress Return, its newline lands in the box after the send has
        /// cleared it; clearing again on key release removes that newline.
        /// </summary>
        private void txtOutgoing_KeyUp(object sender, KeyEventArgs e)
        {
            if( e.KeyCode == Keys.Return )
            {
                txtOutgoing.SuspendLayout();
                txtOutgoing.Clear();
                txtOutgoing.Text = "";
                txtOutgoing.Text = txtOutgoing.Text.Replace("\r\n", "");
                txtOutgoing.Text = txtOutgoing.Text.Replace("\n", "");
                txtOutgoing.ResumeLayout();
            }
        }
        private void txtIncoming_SelectionChanged(object sender, EventArgs e)
        {
            // Runs only when an append has pushed the caret past the last formatted position.
            // Example: with the last index at 40, an append that leaves the caret at 60 formats
            // the line and stores 60.
            if (txtIncoming.SelectionStart > SelectionStartIndex && !txtIncomingSelectionChanging && !isSystemMessage)
            {
                txtIncomingSelectionChanging = true;
                txtIncoming.SuspendLayout();
                SelectionStartIndex = txtIncoming.SelectionStart;

                if (_oIncomingMsg == null)
                 {
                     _Format.FormatChatMessageText(txtIncoming, Settings.strJabberUsername, SelectionStartIndex, "[" + Settings.strJabberUsername + "]: " + txtOutgoing.Text, SyraLin.Properties.Settings.Default.OutgoingNameColor, SyraLin.Properties.Settings.Default.OutgoingMessageColor, SyraLin.Properties.Settings.Default.OutgoingMessageBackColor, SyraLin.Properties.Settings.Default.OutgoingMessageFont);
                 }
                 else
                 {
                     _Format.FormatChatMessageText(txtIncoming, _jnickname, SelectionStartIndex, "[" + _jnickname + "]: " + _oIncomingMsg.ToString(), SyraLin.Properties.Settings.Default.IncomingNameColor, SyraLin.Properties.Settings.Default.IncomingMessageColor, SyraLin.Properties.Settings.Default.IncomingMessageBackColor, SyraLin.Properties.Settings.Default.IncomingMessageFont);
                 }

                txtIncoming.DeselectAll();
                txtIncoming.Refresh();
                txtIncoming.ResumeLayout();
                txtIncomingSelectionChanging = false;
            }
            // Translation lines skip formatting, but the stored index still moves to their end so
            // the next append is compared against the right position.
            if (isSystemMessage)
            {
                SelectionStartIndex = txtIncoming.SelectionStart;
            }
        }
        private void txtIncoming_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                if (sender == null) return; 
                if (e == null) return ;
                string link = e.LinkText;
                if (string.IsNullOrEmpty(link)) return;
                Uri uri;
                if (!Uri.TryCreate(link, UriKind.Absolute, out uri) && link.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
                {
                    Uri.TryCreate("http://" + link, UriKind.Absolute, out uri);
                }
                // Only http, https, ftp and mailto links are opened; any other scheme, or a link
                // that still fails to parse, is ignored.
                if (uri == null || !IsWebLink(uri)) return;
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }catch{}// Link Is Bad
        }
        private static bool IsWebLink(Uri uri)
        {
            return uri.Scheme == Uri.UriSchemeHttp
                || uri.Scheme == Uri.UriSchemeHttps
                || uri.Scheme == Uri.UriSchemeFtp
                || uri.Scheme == Uri.UriSchemeMailto;
        }
        #endregion

        #region METHODS

        private void LoadIsTypingTimer()
        {
            // A 3000 ms interval, so the duration display changes every three seconds. No
            // SynchronizingObject is set, so Elapsed is raised on a thread-pool thread.
            tmrIsTyping = new System.Timers.Timer(3000);
            tmrIsTyping.Elapsed += new System.Timers.ElapsedEventHandler(tmrIsTyping_Elapsed);
            tmrIsTyping.Enabled = true;
            tmrIsTyping.Start();
        }
        public void StopDurationTimer()
        {
            try
            {
                // Does nothing unless the timer exists and is enabled; afterwards the handler is
                // detached and the field cleared.
                if (tmrIsTyping != null && tmrIsTyping.Enabled == true)
                {
                    tmrIsTyping.Stop();
                    tmrIsTyping.Enabled = false;
                    tmrIsTyping.Elapsed -= new System.Timers.ElapsedEventHandler(tmrIsTyping_Elapsed);
                    tmrIsTyping = null;
                }
            }
            catch { }
        }
        private void tmrIsTyping_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (_frmChatContainer != null)
                {
                    TimeSpan ts = System.DateTime.Now.Subtract(SessionStartTime);
                    // Hours drops out under one hour: 4 min 7 s shows "4m7s", 1 h 2 min 5 s shows
                    // "1h2m5s". ts.Hours runs from 0 to 23, so whole days are not shown.
                    if (ts.Hours == 0)
                    {
                        _frmChatContainer.SetDuration_BG(ts.Minutes.ToString() + "m" + ts.Seconds.ToString() + "s");
                    }
                    else
                    {
                        _frmChatContainer.SetDuration_BG(ts.Hours.ToString() + "h" + ts.Minutes.ToString() + "m" + ts.Seconds.ToString() + "s");
                    }
                }

            }
            catch { }
        }
        #endregion

        #region Rich Edit Box Selection Methods

        /// <summary>
        /// On right-click the editing items stay disabled because the transcript is not editable;
        /// Copy needs a selection and Select All needs text.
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
                // Tag records the target box; every menu handler below casts Tag to RichTextBox
                // and does nothing when it is null.
                mnuRightClick.Tag = txtIncoming;
                mnuRightClick.Show(this, new Point(e.X, e.Y));
            }
        }
        private void txtOutgoing_MouseDown(object sender, MouseEventArgs e)
        {
        }
        private void mnuUndo_Click(object sender, EventArgs e)
        {
            if (mnuRightClick.Tag != null)
            {
                if (((System.Windows.Forms.RichTextBox)mnuRightClick.Tag).CanUndo)
                {
                    ((System.Windows.Forms.RichTextBox)mnuRightClick.Tag).Undo();
                }
            }
        }
        private void mnuCut_Click(object sender, EventArgs e)
        {
            if (mnuRightClick.Tag != null)
            {
                if (((System.Windows.Forms.RichTextBox)mnuRightClick.Tag).SelectedText != "")
                {
                    ((System.Windows.Forms.RichTextBox)mnuRightClick.Tag).Cut();
                }
            }
        }
        private void mnuCopy_Click(object sender, EventArgs e)
        {
            if (mnuRightClick.Tag != null)
            {
                if (((System.Windows.Forms.RichTextBox)mnuRightClick.Tag).SelectedText != "")
                {
                    ((System.Windows.Forms.RichTextBox)mnuRightClick.Tag).Copy();
                }
            }

        }
        private void mnuPaste_Click(object sender, EventArgs e)
        {
            try
            {
                if (mnuRightClick.Tag != null)
                {
                    ((System.Windows.Forms.RichTextBox)mnuRightClick.Tag).Paste();
                }
            }
            catch (Exception error)
            {
                // Paste failures are caught and discarded.
                error.ToString();
            }
        }
        private void mnuDelete_Click(object sender, EventArgs e)
        {
            if (mnuRightClick.Tag != null)
            {
                // Assigning Text rewrites the box as plain text, so formatting in the rest of the
                // box is not kept.
                if (((System.Windows.Forms.RichTextBox)mnuRightClick.Tag).SelectedText != "")
                {
                    ((System.Windows.Forms.RichTextBox)mnuRightClick.Tag).Text = ((System.Windows.Forms.RichTextBox)mnuRightClick.Tag).Text.Remove(((System.Windows.Forms.RichTextBox)mnuRightClick.Tag).SelectionStart, ((System.Windows.Forms.RichTextBox)mnuRightClick.Tag).SelectedText.Length);
                }
            }
        }
        private void mnuSelectAll_Click(object sender, EventArgs e)
        {
            if (mnuRightClick.Tag != null)
            {
                // The box is focused first so the selection shows.
                this.ActiveControl = (System.Windows.Forms.RichTextBox)mnuRightClick.Tag;
                ((System.Windows.Forms.RichTextBox)mnuRightClick.Tag).Select(0, ((System.Windows.Forms.RichTextBox)mnuRightClick.Tag).TextLength);
                ((System.Windows.Forms.RichTextBox)mnuRightClick.Tag).SelectAll();
            }
        }       

        #endregion

        #region "P R I N T I N G"

        /// <summary>
        /// Builds a new reader over the transcript's plain text before the dialog opens, so each
        /// print job starts from the first line.
        /// </summary>
        public void PrintChatDocument()
        {
            //
            // Open the print dialog
            //
            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = ThePrintDocument;
            //
            // Create a StringReader with source string.
            //
            string HTMLStr = this.txtIncoming.Text;
            myReader = new StringReader(HTMLStr); 
            //
            // Show the print dialog      
            //
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                // Call Print Method... 
                this.ThePrintDocument.Print();
            }
        }
        private void btnPrintChatText_Click(object sender, EventArgs e)
        {
            PrintChatDocument();
        }

        protected void ThePrintDocument_PrintPage(object sender, PrintPageEventArgs ev)
        {
            //
            // Print each line.
            //
            float LinesPerPage = 0;
            float xPos = 0;
            float yPos = 0;
            int count = 0;
            float leftMargin = ev.MarginBounds.Left;
            float topMargin = ev.MarginBounds.Top;
            string Line = null;
            Font PrintFont = this.txtIncoming.Font;
            SolidBrush PrintBrush = new SolidBrush(Color.Black);


            // Lines per page is the margin height divided by the font's line height; for example,
            // a 900-unit margin height with 15-unit lines gives 60 lines.
            LinesPerPage = ev.MarginBounds.Height / (PrintFont.GetHeight(ev.Graphics));

            // Reads and draws lines until the page is full or the text ends. Each line is drawn at
            // a point, so long lines are not wrapped.
            while (count < LinesPerPage && ((Line = myReader.ReadLine()) != null))
            {
                yPos = topMargin + (count * PrintFont.GetHeight(ev.Graphics));
                ev.Graphics.DrawString(Line, PrintFont, PrintBrush, leftMargin, yPos, new StringFormat());
                count++;
            }

            // Line is non-null only when the page filled before the text ran out, so another page
            // is requested. When the text ends exactly at the page limit, one more page is still
            // requested, and on it ReadLine returns null at once.
            if (Line != null)
            {
                ev.HasMorePages = true;
            }
            else
            {
                ev.HasMorePages = false;
            }
            PrintBrush.Dispose();
        }

        #endregion

        private void btnShowChatHistory_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same "nickname_medium" key that JabberSessionClosed writes the
                // transcript under.
                Logger.showHistory(string.Format("{0}_{1}", _jnickname, Buddy.Medium.JabberUser.ToString()));
            }
            catch { }
        }

        #region "Translation"
        private string TranslateMessage(string message)
        {
            try
            {
                // Returns the input unchanged unless translation is on, a translator is set, the
                // text is non-empty and IsDefault is false.
                if (boolTranslationOn)
                {
                    if (_Translation == null) return message;
                    if (message.Length > 0 && !_Translation.IsDefault())
                    {
                        _Translation.Post(new Uri("http://translationfarm.example/Translation"), ELDELIA.Translation.LanguageActions.Translate, message);

                        // The translator reports errors through Excetpion rather than by throwing;
                        // it is reset here so the next call starts clean, and the untranslated
                        // text is returned.
                        if (_Translation.Excetpion != string.Empty)
                        {
                            _Translation.Excetpion = string.Empty;
                            return message;
                        }
                        else
                        {
                            // The raw result is returned because it is what gets sent;
                            // ShowTranslatedMessage decodes it for display only.
                            return _Translation.Text.Message;
                        }
                    }
                    else return message;
                }
                else
                {
                    return message;
                }
            }
            catch (Exception error)
            {
                return message;
            }
        }
        private string Translate_IncomingMessage(string message)
        {
            try
            {
                if (boolTranslationOn)
                {
                    if (_Translation == null) return message;
                    if (message.Length > 0 && !_Translation.IsDefault())
                    {
                        _Translation.Post(new Uri("http://translationfarm.example/Translation"), ELDELIA.Translation.LanguageActions.TranslateIncoming, message);

                        if (_Translation.Excetpion != string.Empty)
                        {
                            _Translation.Excetpion = string.Empty;
                            return message;
                        }
                        else
                        {
                            // The incoming result is HTML-decoded before display, so "&amp;"
                            // becomes "&".
                            return System.Web.HttpUtility.HtmlDecode(_Translation.Text.Message); ;
                        }
                    }
                    else return message;
                }
                else
                {
                    return message;
                }
            }
            catch (Exception error)
            {
                return message;
            }
        }

        private void ShowTranslatedMessage(string message)
        {
            try
            {
                message = System.Web.HttpUtility.HtmlDecode(message);
                // The flag is set only around this append, so SelectionChanged leaves the line
                // unformatted.
                isSystemMessage = true;
                this.txtIncoming.AppendText("[SYSTEM TRANSLATION]: " + message + "\r\n");
                isSystemMessage = false;
            }
            catch { }
        }

        public void UpdateELDELIATranslation(ELDELIA.Translation _LanguageTranslation, bool TranslationON, string LanguagePair)
        {
            // The flag and the translator are stored before ChangeLanguages. If that call reports
            // an error, the message is shown and the method returns with translation still on.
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

        private void copyCurrentChatTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tag is always the transcript box, so the null check passes. With no selection the
            // whole transcript is selected and copied; otherwise Select() only activates the box
            // and the existing selection is copied.
            btnCopy.Tag = txtIncoming;
            if (btnCopy.Tag != null)
            {
                this.ActiveControl = (System.Windows.Forms.RichTextBox)btnCopy.Tag;
                if (((System.Windows.Forms.RichTextBox)btnCopy.Tag).SelectedText == "")
                {
                    ((System.Windows.Forms.RichTextBox)btnCopy.Tag).SelectAll();
                    ((System.Windows.Forms.RichTextBox)btnCopy.Tag).Copy();
                }
                else
                {
                    ((System.Windows.Forms.RichTextBox)btnCopy.Tag).Select();
                    ((System.Windows.Forms.RichTextBox)btnCopy.Tag).Copy();
                }
            }
        }
   }
}
