/*
 * Hosts one XMPP chat with a single contact: a read-only transcript above an input box, plus
 * print, copy, history and optional translation. SetGoogleParameters binds the control to a
 * contact's Jid and a live connection, registers it in Util.ChatForms and adds a message grabber,
 * so GoogleMessageCallback gets that contact's messages. Both sent and received lines are appended
 * to txtIncoming, and each append leads to txtIncoming_SelectionChanged, which colours the new
 * line. The fields _oIncomingMsg and isSystemMessage must be set before an append and cleared
 * after it, because that is how the colouring step tells incoming, outgoing and translation lines
 * apart. GoogleSessionClosed undoes the registration and writes the transcript to the chat log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Web;
using System.Windows.Forms;

using agsXMPP;
using agsXMPP.Collections;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.client;

using SyraLin.Objects;
using ELDELIA;

namespace SyraLin.UserControls.Conversation_Controls
{
    public partial class ctrlGoogleTalkChat : UserControl
    {
        /// <summary>
        /// Owning window, used to set focus, flash when unfocused, show the session duration and
        /// close on disconnect.
        /// </summary>
        private frmChatContainer _frmChatContainer;
        /// <summary>
        /// Set by SetGoogleParameters; it is the To address of every sent message and, as a
        /// lower-cased bare JID, the key in Util.ChatForms. It is null until that call.
        /// </summary>
        private Jid m_Jid;
        private DevComponents.DotNetBar.ButtonX btnSendMessage;
        private RichTextFormatter _Format = new RichTextFormatter();
        private System.Timers.Timer tmrIsTyping;
        private XmppClientConnection _connection;

        private PrintDocument ThePrintDocument;
        private StringReader myReader;
        private string _nickname;
        private bool txtIncomingSelectionChanging = false;
        private ContextMenuStrip mnuRightClick;
        private ToolStripMenuItem mnuUndo;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuCut;
        private ToolStripMenuItem mnuCopy;
        private ToolStripMenuItem mnuPaste;
        private ToolStripMenuItem mnuDelete;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mnuSelectAll;
        /// <summary>
        /// True only while ShowTranslatedMessage appends its line, so the colouring step skips that
        /// line.
        /// </summary>
        private bool isSystemMessage;
        /// <summary>
        /// Holds the body of the incoming line being appended, or null.
        /// txtIncoming_SelectionChanged reads null as "the line is ours" and non-null as "the line
        /// is the contact's", so it must be set just before AppendText and reset right after.
        /// </summary>
        private object _oIncomingMsg = null;

        private bool boolTranslationOn;
        private Translation _Translation;

        /// <summary>
        /// Returns the translation flag boxed as an object.
        /// </summary>
        public object TranslationOn { get { return this.boolTranslationOn; } }
        public Translation ELDELIATranslation { get { return this._Translation; } }

        public ctrlGoogleTalkChat(frmChatContainer _frmChatContainerref, string _BuddyName)
        {
            // The spell checker is attached to the outgoing box only, so the transcript is never
            // underlined.
            InitializeComponent();

            rapidSpellAsYouType1.AddTextComponent(txtOutgoing);
            _frmChatContainer = _frmChatContainerref;
            // Initial display name; SetGoogleParameters can replace it later.
            _nickname = _BuddyName;

            ThePrintDocument = new PrintDocument();
            // Wired once here; PrintChatDocument reuses the same document, and each print job
            // reads from a fresh myReader.
            ThePrintDocument.PrintPage += ThePrintDocument_PrintPage;
        }

        private void ctrlGoogleTalkChat_Load(object sender, EventArgs e)
        {
            // Focus goes to the input box so the user can type at once.
            _frmChatContainer.ActiveControl = txtOutgoing;

            this.copyChatHistoryTextToolStripMenuItem.Enabled = false;
            // Despite its name, this timer drives the session-duration display, not typing
            // notifications.
            LoadIsTypingTimer();
        }

        private void btnSendMessage_Click(object sender, EventArgs e)
        {
            // Whitespace-only input is not sent and the box is left as is.
            if (txtOutgoing.Text.Trim().Length > 0)
            {
                XihSolutions.DotMSN.TextMessage _msgOut;

                if (!boolTranslationOn)
                {
                    // The wrapper is used only to carry the text into Body.
                    _msgOut = new XihSolutions.DotMSN.TextMessage(txtOutgoing.Text);

                    agsXMPP.protocol.client.Message
                        m = new agsXMPP.protocol.client.Message
                                {
                                    Type = MessageType.chat,
                                    To = m_Jid,
                                    Body = _msgOut.Text
                                };
                    _connection.Send(m);
                    // The sent text is echoed locally. _oIncomingMsg is null here, so the
                    // colouring step uses the outgoing colours.
                    txtIncoming.AppendText("[" + Settings.strGoogleUsername + "]: " + _msgOut.Text + "\r\n");
                }
                else
                {
                    // The contact receives the translated text. TranslateMessage falls back to the
                    // original text on any failure.
                    _msgOut = new XihSolutions.DotMSN.TextMessage(TranslateMessage(txtOutgoing.Text));

                    agsXMPP.protocol.client.Message
                        m = new agsXMPP.protocol.client.Message
                                {
                                    Type = MessageType.chat,
                                    To = m_Jid,
                                    Body = _msgOut.Text
                                };
                    _connection.Send(m);
                    // The transcript shows what the user typed, not the translation. The
                    // translation follows on its own system line.
                    txtIncoming.AppendText("[" + Settings.strGoogleUsername + "]: " + txtOutgoing.Text + "\r\n");
                    ShowTranslatedMessage(_msgOut.Text);
                }

                if (!Settings.disableSounds && Settings.boolAllowSendingSounds)
                {
                    // SND_ASYNC returns at once without waiting for playback. SND_NODEFAULT plays
                    // nothing if the sound file is missing.
                    SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strOutgoingSounds, 0, Convert.ToInt32(SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC | SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_NODEFAULT));
                }

                _msgOut = null;

                // Clearing must come after the echo, because the outgoing branch of
                // txtIncoming_SelectionChanged rebuilds the line from txtOutgoing.Text.
                txtOutgoing.SuspendLayout();
                txtOutgoing.Clear();
                txtOutgoing.Text = "";
                txtOutgoing.Text = txtOutgoing.Text.Replace(System.Environment.NewLine, "");
                txtOutgoing.Text = txtOutgoing.Text.Replace("\n", "");
                txtOutgoing.ResumeLayout();
            }
        }

        /// <summary>
        /// If any step throws, the rest are skipped silently. For example, if SetGoogleParameters
        /// was never called, m_Jid is null and nothing is unregistered or logged.
        /// </summary>
        public void GoogleSessionClosed()
        {
            try
            {
                // Uses the same lower-cased bare key as the Add in SetGoogleParameters. Without
                // this removal the closed control would stay registered.
                Util.ChatForms.Remove(m_Jid.Bare.ToLower());
                _connection.MessageGrabber.Remove(m_Jid);
                // Dropping the connection means any later send in this control fails on a null
                // reference.
                _connection = null;

                _frmChatContainer.MainForm.UnMarkGoogleIsChatting(BuddyManager.FindBuddy(_nickname, Buddy.Medium.GoogleUser));

                // The log key "{nickname}_{GoogleUser}" matches the one btnShowChatHistory_Click
                // reads, so the saved transcript appears in that history.
                SyraLin.Objects.Chat_Logger.Logger.WriteConversation(
                    String.Format("{0}_{1}", _nickname, Buddy.Medium.GoogleUser.ToString()), txtIncoming, "", "");
            }
            catch { }
        }

        public void fm_GoogleDisconnected()
        {
            _frmChatContainer.Close();
        }

        /// <summary>
        /// Must run before any send or receive, since it supplies m_Jid and _connection. The
        /// optional strIncomingMessage shows a first message that arrived before this control
        /// existed.
        /// </summary>
        public void SetGoogleParameters(Jid jid, XmppClientConnection con, string nickname, string strIncomingMessage, frmMainhWnd fm)
        {
            m_Jid = jid;
            _connection = con;
            _nickname = nickname;
            // Registers this control under the contact's bare JID in lower case, so later lookups
            // ignore case and resource.
            Util.ChatForms.Add(m_Jid.Bare.ToLower(), this);
            fm.GoogleDisconnected += fm_GoogleDisconnected;
            // BareJidComparer matches by bare JID, so messages from any resource of this contact
            // come to GoogleMessageCallback.
            con.MessageGrabber.Add(jid, new BareJidComparer(), GoogleMessageCallback, null);

            if(strIncomingMessage != null && strIncomingMessage.Length > 0)
            {
                // Set around the append so the colouring step treats this first line as incoming.
                _oIncomingMsg = strIncomingMessage;
                txtIncoming.AppendText("[" + _nickname + "]: " + strIncomingMessage + System.Environment.NewLine);
                _oIncomingMsg = null;

                if (!Settings.disableSounds && Settings.boolAllowIncomingSounds)
                {
                    SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strIncomingSounds, 0, Convert.ToInt32(SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC | SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_NODEFAULT));
                }
            }
        }

        /// <summary>
        /// The grabber may call this on a network thread. In that case the call is re-queued with
        /// the same arguments on the UI thread and returns, and the second run does the work.
        /// </summary>
        private void GoogleMessageCallback(object sender, agsXMPP.protocol.client.Message msg, object data)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MessageCB(GoogleMessageCallback), new[] {sender, msg, data});
                return;
            }
            if (msg == null)
                return;

            // Messages without a Body are ignored, with no append and no sound.
            if (msg.Body != null)
            {
                // This holds the original body even when the displayed text is translated, so the
                // colouring step receives the untranslated text.
                _oIncomingMsg = msg.Body;

                if (!boolTranslationOn)
                {
                    txtIncoming.AppendText("[" + _nickname + "]: " + msg.Body + System.Environment.NewLine);
                }
                else
                {
                    string _Message = Translate_IncomingMessage(msg.Body);

                    txtIncoming.AppendText("[" + _nickname + "]: " + _Message + System.Environment.NewLine);
                }

                if (!Settings.disableSounds && Settings.boolAllowIncomingSounds)
                {
                    SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strIncomingSounds, 0, Convert.ToInt32(SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC | SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_NODEFAULT));
                }

                _oIncomingMsg = null;
            }
        }

        /// <summary>
        /// Exceptions are swallowed, so calling this while the control cannot take focus has no
        /// effect.
        /// </summary>
        public void SetOutgoingFocus()
        {
            try
            {
                txtOutgoing.Focus();
                this.ActiveControl = txtOutgoing;
            }
            catch { }
        }

        private void txtOutgoing_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter sends. The key press is not suppressed, so the KeyUp handler removes the
            // newline it leaves.
            if (e.KeyCode == Keys.Enter)
            {
                btnSendMessage_Click(null, null);
            }
        }

        private void txtIncoming_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // After each change the caret moves to the end and the view scrolls there, so the
                // newest line stays visible.
                txtIncoming.SelectionStart = txtIncoming.Text.Length;
                txtIncoming.ScrollToCaret();
                txtIncoming.DeselectAll();

                // The container flashes only when it lacks focus or is minimized.
                if (!_frmChatContainer.ContainsFocus || (_frmChatContainer.WindowState == FormWindowState.Minimized))
                {
                    _frmChatContainer.FlashWindowEx(_frmChatContainer.Handle);
                }
            }
            catch { }
        }

        /// <summary>
        /// Caret position of the last line that was coloured, or -1 before any. Only a caret past
        /// this position triggers colouring. For example, after a line ending at 20, clicking at 5
        /// colours nothing.
        /// </summary>
        private int SelectionStartIndex = -1;

        /// <summary>
        /// Keeps the transcript read-only while still allowing navigation and copying. Ctrl+C and
        /// Shift+Right pass through, and so does any key whose code is Left, Up, Down, End, Home,
        /// PageUp or PageDown, with or without modifiers. Every other key press is suppressed.
        /// </summary>
        private void txtIncoming_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                //Copy text in Control
                return;
            }

            if (e.Shift && e.KeyCode == Keys.Right)
            {
                return;
            }

            if (e.KeyCode != Keys.Left
                && e.KeyCode != Keys.Up
                && e.KeyCode != Keys.Down
                && e.KeyCode != Keys.End
                && e.KeyCode != Keys.Home
                && e.KeyCode != Keys.PageDown
                && e.KeyCode != Keys.PageUp)
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Runs after the Enter that KeyDown used to send, and clears the newline that key put into
        /// the now empty box.
        /// </summary>
        private void txtOutgoing_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtOutgoing.SuspendLayout();
                txtOutgoing.Clear();
                txtOutgoing.Text = "";
                txtOutgoing.Text = txtOutgoing.Text.Replace(System.Environment.NewLine, "");
                txtOutgoing.Text = txtOutgoing.Text.Replace("\n", "");
                txtOutgoing.ResumeLayout();
            }
        }

        private void txtIncoming_SelectionChanged(object sender, EventArgs e)
        {
            // Colours only when the caret has moved past the last coloured position. The re-entry
            // flag blocks the nested SelectionChanged events that the formatter's own selection
            // changes raise, and translation lines are skipped.
            if (txtIncoming.SelectionStart > SelectionStartIndex && !txtIncomingSelectionChanging
                && !isSystemMessage)
            {
                txtIncomingSelectionChanging = true;

                txtIncoming.SuspendLayout();
                SelectionStartIndex = txtIncoming.SelectionStart;

                // A null _oIncomingMsg means the append came from the send path, so the line is
                // rebuilt from the outgoing box with the outgoing colours and font.
                if (_oIncomingMsg == null)
                {
                    _Format.FormatChatMessageText(txtIncoming, Settings.strGoogleUsername, SelectionStartIndex, "[" + Settings.strGoogleUsername + "]: " + txtOutgoing.Text,
                       SyraLin.Properties.Settings.Default.OutgoingNameColor, SyraLin.Properties.Settings.Default.OutgoingMessageColor, SyraLin.Properties.Settings.Default.OutgoingMessageBackColor, SyraLin.Properties.Settings.Default.OutgoingMessageFont);
                }
                else
                {
                    _Format.FormatChatMessageText(txtIncoming, _nickname, SelectionStartIndex, "[" + _nickname + "]: " + _oIncomingMsg.ToString(),
                       SyraLin.Properties.Settings.Default.IncomingNameColor, SyraLin.Properties.Settings.Default.IncomingMessageColor, SyraLin.Properties.Settings.Default.IncomingMessageBackColor, SyraLin.Properties.Settings.Default.IncomingMessageFont);
                }

                txtIncoming.DeselectAll();
                txtIncoming.Refresh();
                txtIncoming.ResumeLayout();

                txtIncomingSelectionChanging = false;
            }
            // A translation line is not coloured, but the index still moves past it, so a later
            // click inside that line does not cause formatting.
            if (isSystemMessage)
            {
                SelectionStartIndex = txtIncoming.SelectionStart;
            }
        }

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

                Uri link;
                // Unless the text parses as a web, ftp or mailto address, the click does nothing.
                if (!TryGetWebLink(e.LinkText, out link))
                {
                    return;
                }

                System.Diagnostics.Process.Start(link.AbsoluteUri);
            }
            catch { }
        }

        private static bool TryGetWebLink(string linkText, out Uri link)
        {
            if (String.IsNullOrEmpty(linkText)
                || (!Uri.TryCreate(linkText, UriKind.Absolute, out link)
                    && !Uri.TryCreate(Uri.UriSchemeHttp + Uri.SchemeDelimiter + linkText, UriKind.Absolute, out link)))
            {
                link = null;
                return false;
            }

            return link.Scheme == Uri.UriSchemeHttp
                || link.Scheme == Uri.UriSchemeHttps
                || link.Scheme == Uri.UriSchemeFtp
                || link.Scheme == Uri.UriSchemeMailto;
        }

        private void LoadIsTypingTimer()
        {
            // The interval is 3000 ms. System.Timers.Timer raises Elapsed on a thread-pool thread,
            // not on the UI thread.
            tmrIsTyping = new System.Timers.Timer(3000);
            tmrIsTyping.Elapsed += tmrIsTyping_Elapsed;
            tmrIsTyping.Enabled = true;
            tmrIsTyping.Start();
        }

        public void StopDurationTimer()
        {
            try
            {
                // Only a running timer is stopped. Unhooking and nulling it means a later
                // LoadIsTypingTimer call is needed to restart the display.
                if (tmrIsTyping != null && tmrIsTyping.Enabled == true)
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
        /// Set when the control is constructed, so the duration counts from creation.
        /// </summary>
        DateTime SessionStartTime = DateTime.Now;

        private void tmrIsTyping_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (_frmChatContainer != null)
                {
                    TimeSpan span = DateTime.Now.Subtract(SessionStartTime);

                    // The hours part is left out when zero. For example, 2m3s shows as "2m3s", and
                    // 1h5m7s as "1h5m7s".
                    if (span.Hours == 0)
                    {
                        _frmChatContainer.SetDuration_BG(span.Minutes.ToString() + "m" + span.Seconds.ToString() + "s");
                    }
                    else
                    {
                        _frmChatContainer.SetDuration_BG(span.Hours.ToString() + "h" + span.Minutes.ToString() + "m" + span.Seconds.ToString() + "s");
                    }
                }
            }
            catch { }
        }

        private void txtIncoming_MouseDown(object sender, MouseEventArgs e)
        {
            // The transcript is read-only, so Cut, Delete, Paste and Undo are always disabled
            // here. Copy needs a selection and Select All needs text.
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
                // The menu handlers act on whatever box is stored in Tag, cast to RichTextBox.
                mnuRightClick.Tag = txtIncoming; ;
                mnuRightClick.Show(this, new Point(e.X, e.Y));
            }
        }

        private void txtOutgoing_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void mnuUndo_Click(object sender, EventArgs e)
        {
            if (mnuRightClick.Tag != null && ((RichTextBox)mnuRightClick.Tag).CanUndo)
            {
                ((RichTextBox)mnuRightClick.Tag).Undo();
            }
        }

        private void mnuCut_Click(object sender, EventArgs e)
        {
            if (mnuRightClick.Tag != null && ((RichTextBox)mnuRightClick.Tag).SelectedText != "")
            {
                ((RichTextBox)mnuRightClick.Tag).Cut();
            }
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            if (mnuRightClick.Tag != null && ((RichTextBox)mnuRightClick.Tag).SelectedText != "")
            {
                ((RichTextBox)mnuRightClick.Tag).Copy();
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
                string af = ex.ToString();
            }
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            // Removes the selected range by rebuilding Text with String.Remove from
            // SelectionStart.
            if (mnuRightClick.Tag != null && ((RichTextBox)mnuRightClick.Tag).SelectedText != "")
            {
                ((RichTextBox)mnuRightClick.Tag).Text = ((RichTextBox)mnuRightClick.Tag).Text.Remove(((RichTextBox)mnuRightClick.Tag).SelectionStart,
                    ((RichTextBox)mnuRightClick.Tag).SelectedText.Length);
            }
        }

        private void mnuSelectAll_Click(object sender, EventArgs e)
        {
            if (mnuRightClick.Tag != null)
            {
                // The box is made active first so the selection shows.
                this.ActiveControl = (RichTextBox)mnuRightClick.Tag;
                ((RichTextBox)mnuRightClick.Tag).Select(0, ((RichTextBox)mnuRightClick.Tag).TextLength);
                ((RichTextBox)mnuRightClick.Tag).SelectAll();
            }
        }

        /// <summary>
        /// The transcript is snapshotted into myReader before the dialog opens.
        /// ThePrintDocument_PrintPage reads pages from that shared reader, so each page continues
        /// where the last one stopped, and cancelling leaves the reader unused.
        /// </summary>
        public void PrintChatDocument()
        {
            PrintDialog PrintDialog1 = new PrintDialog();
            PrintDialog1.Document = ThePrintDocument;

            string strText = txtIncoming.Text;
            myReader = new StringReader(strText);

            if (PrintDialog1.ShowDialog() == DialogResult.OK)
            {
                ThePrintDocument.Print();
            }
        }
        
        private void btnPrintChatText_Click(object sender, EventArgs e)
        {
            PrintChatDocument();
        }
        
        protected void ThePrintDocument_PrintPage(object sender, PrintPageEventArgs ev)
        {
            float linesPerPage = 0;
            float yPos = 0;
            int count = 0;
            float leftMargin = ev.MarginBounds.Left;
            float topMargin = ev.MarginBounds.Top;
            string line = null;
            Font printFont = txtIncoming.Font;
            SolidBrush myBrush = new SolidBrush(Color.Black);

            
            // Calculate the number of lines per page.
            linesPerPage = ev.MarginBounds.Height / printFont.GetHeight(ev.Graphics);

            // Print each line of the file.
            while (count < linesPerPage && ((line = myReader.ReadLine()) != null))
            {
                // Lines are placed at fixed steps of one font height below the top margin, with no
                // wrapping.
                yPos = topMargin + (count * printFont.GetHeight(ev.Graphics));
                ev.Graphics.DrawString(line, printFont, myBrush, leftMargin, yPos, new StringFormat());
                count++;
            }

            // line is non-null when the loop stopped because the page was full rather than because
            // the reader ran out, and that asks for another page.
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

        private void btnShowChatHistory_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same "{nickname}_{GoogleUser}" key that GoogleSessionClosed writes
                // under.
                SyraLin.Objects.Chat_Logger.Logger.showHistory(String.Format("{0}_{1}", _nickname, Buddy.Medium.GoogleUser.ToString()));
            }
            catch { }
        }

        /// <summary>
        /// Returns the outgoing text translated, or the input unchanged when translation is off, no
        /// Translation object is set, the text is empty, IsDefault is true, Post reports an error,
        /// or anything throws.
        /// </summary>
        private string TranslateMessage(string message)
        {
            try
            {
                if (this.boolTranslationOn)
                {
                    if (this._Translation == null)
                    {
                        return message;
                    }

                    if (message.Length > 0 && !_Translation.IsDefault())
                    {
                        this._Translation.Post(new Uri("http://translation.example/Translation"), Translation.LanguageActions.Translate, message);

                        // The error text is reset so the next call starts clean, and the
                        // untranslated message is returned.
                        if (this._Translation.Excetpion != string.Empty)
                        {
                            this._Translation.Excetpion = string.Empty;
                            return message;
                        }
                        else
                        {
                            return this._Translation.Text.Message;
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
        /// Mirrors TranslateMessage but posts with TranslateIncoming and returns the result
        /// HTML-decoded. It has the same fallbacks to the original text.
        /// </summary>
        private string Translate_IncomingMessage(string message)
        {
            try
            {
                if (this.boolTranslationOn)
                {
                    if (this._Translation == null)
                    {
                        return message;
                    }

                    if (message.Length > 0 && !_Translation.IsDefault())
                    {
                        this._Translation.Post(new Uri("http://translation.example/Translation"), Translation.LanguageActions.TranslateIncoming, message);

                        if (this._Translation.Excetpion != string.Empty)
                        {
                            this._Translation.Excetpion = string.Empty;
                            return message;
                        }
                        else
                        {
                            // Decoded before display, e.g. "&amp;" shows as "&".
                            return System.Web.HttpUtility.HtmlDecode(this._Translation.Text.Message);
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
        /// Appends a decoded "[SYSTEM TRANSLATION]" line. Exceptions are swallowed.
        /// </summary>
        private void ShowTranslatedMessage(string message)
        {
            try
            {
                message = System.Web.HttpUtility.HtmlDecode(message);

              // Set around the append so the colouring step skips this line but still advances
              // SelectionStartIndex.
              isSystemMessage = true;
              txtIncoming.AppendText("[SYSTEM TRANSLATION]: " + message + "\r\n");
              isSystemMessage = false;
            }
            catch { }
        }

        /// <summary>
        /// Turning translation on stores the object and applies LanguagePair. Turning it off drops
        /// the reference, so both translate methods return their input.
        /// </summary>
        public void UpdateELDELIATranslation(Translation _LanguageTranslation, bool TranslationON, String LanguagePair)
        {
            this.boolTranslationOn = TranslationON;

            if (boolTranslationOn)
            {
                this._Translation = _LanguageTranslation;
                this._Translation.ChangeLanguages(LanguagePair);

                // After an error from ChangeLanguages, the message is shown and cleared, but the
                // flag and the object stay set.
                if (this._Translation.Excetpion != string.Empty)
                {
                    MessageBox.Show(_Translation.Excetpion);
                    this._Translation.Excetpion = string.Empty;
                    return;
                }
            }
            else
            {
                this._Translation = null;
            }
        }

        private void copyCurrentChatTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The copy button always targets the transcript box.
            this.btnCopy.Tag = this.txtIncoming;
            
            if (btnCopy.Tag != null)
            {
                this.ActiveControl = (RichTextBox)btnCopy.Tag;

                // With no selection the whole transcript is copied and left selected. Otherwise
                // only the current selection is copied.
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
    }
}
