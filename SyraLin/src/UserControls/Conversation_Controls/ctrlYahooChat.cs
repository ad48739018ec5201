/*
 * Runs one chat conversation with a single contact: a transcript box (txtIncoming) above a toolbar
 * and a spell-checked input box (txtOutgoing). Sending appends the line locally, then raises
 * OnYahooSendMessage. Incoming messages come through yahoochatClient_PrivateMessage, are
 * marshalled onto the UI thread, and are appended by PrintText. Text appended to the transcript
 * sets off txtIncoming_SelectionChanged, which colours the new line using shared flags
 * (_oIncomingMsg, isSystemMessage) that each append path sets first. Optional translation,
 * printing, history, clipboard menus and a session-duration timer hang off the same control.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using SyraLin.Objects;
using SyraLin.Objects.Chat_Logger;
using SyraLin.Objects.Sounds;
using Keyoti.RapidSpell;

#endregion

namespace SyraLin.UserControls.Conversation_Controls
{
    /// <summary>
    ///     Conversation control for a single chat contact.
    /// </summary>
    public class ctrlYahooChat : UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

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
        /// <summary>
        /// Name of the contact this control talks to; every incoming message is matched against it,
        /// and it forms part of the log key "{name}_{medium}".
        /// </summary>
        private string YahooBuddyName = "";
        private Panel panel2;
        private Panel panel1;
        private DevComponents.DotNetBar.ButtonX btnSendMessage;
        private ToolStrip toolStrip1;
        private ToolStripButton btnShowChatHistory;
        private ToolStripButton btnPrintChatText;
        private ToolStripLabel toolStripSendFile;
        private AYTRichTextBox txtOutgoing;
        private RapidSpellAsYouType rapidSpellAsYouType1;
        private ToolStripSplitButton btnCopy;
        private ToolStripMenuItem copyCurrentChatTextToolStripMenuItem;
        private ToolStripMenuItem copyChatHistoryTextToolStripMenuItem;
        /// <summary>
        /// Applies the name and message colours and fonts to each newly appended transcript line.
        /// </summary>
        private readonly RichTextFormatter _Format = new RichTextFormatter();
        private object _UserObject;
        private bool boolTranslationOn;
        private ELDELIA.Translation _Translation;
        private frmChatContainer _frmChatContainer;
        /// <summary>
        /// Holds the raw incoming text only while PrintText appends it; non-null tells
        /// txtIncoming_SelectionChanged to use the incoming colours, null means the outgoing ones.
        /// </summary>
        private object _oIncomingMsg;
        /// <summary>
        /// Captured when the control is built; the timer measures the displayed session duration
        /// from this moment.
        /// </summary>
        private DateTime SessionStartTime = DateTime.Now;
        private System.Timers.Timer tmrIsTyping;
        private PrintDocument ThePrintDocument;
        /// <summary>
        /// Shared between PrintChatDocument, which creates it, and ThePrintDocument_PrintPage,
        /// which reads it line by line across pages.
        /// </summary>
        private StringReader myReader;
        /// <summary>
        /// Last transcript position already formatted; starts at -1 so the first selection event,
        /// at position 0, still counts as forward.
        /// </summary>
        private int SelectionStartIndex = -1;
        /// <summary>
        /// Re-entrancy guard: formatting and DeselectAll move the selection themselves, which would
        /// raise SelectionChanged again.
        /// </summary>
        private bool txtIncomingSelectionChanging;
        /// <summary>
        /// True only while a system translation line is being appended, so that line skips chat
        /// formatting.
        /// </summary>
        private bool isSystemMessage;

        public ctrlYahooChat(frmChatContainer _frmChatContainerref, object _UserObjectRef, string contact_name)
        {
            // Must run first: the spell checker below and the fields it sets up are created here.
            InitializeComponent();

            // ADD TO SPELL CHECKER
            this.rapidSpellAsYouType1.AddTextComponent(txtOutgoing);

            _UserObject = _UserObjectRef;
            _frmChatContainer = _frmChatContainerref;
            YahooBuddyName = contact_name;

            // Hooked up once for the control's lifetime; each print job reuses this document with
            // a fresh reader.
            ThePrintDocument = new PrintDocument();
            ThePrintDocument.PrintPage += new PrintPageEventHandler(ThePrintDocument_PrintPage);
        }

        public object UserObject
        {
            get { return _UserObject; }
        }

        /// <summary>
        ///     Gets Translation State
        /// </summary>
        public object TranslationOn
        {
            get { return boolTranslationOn; }
        }

        /// <summary>
        ///     Gets _ELDELIATranslation
        /// </summary>
        public ELDELIA.Translation ELDELIATranslation
        {
            get { return _Translation; }
        }

        /// <summary>
        /// Raised by YahooSessionClosed with the contact name and its buddy entry.
        /// </summary>
        public event Yahoo_Session_Closed OnYahooSessionClosed;


        /// <summary>
        /// Raised by SendInput with the contact name and the text to send, translated when
        /// translation is on.
        /// </summary>
        public event Yahoo_Send_Message OnYahooSendMessage;

        /// <summary>
        /// Runs when the control loads: it gives the container's focus to the input box, disables
        /// the history-copy item and starts the duration timer.
        /// </summary>
        private void ctrlYahooChat_Load(object sender, EventArgs e)
        {
            _frmChatContainer.ActiveControl = txtOutgoing;
            copyChatHistoryTextToolStripMenuItem.Enabled = false;
            LoadIsTypingTimer(); //Starts IsTyping Timer
        }

        /// <summary>
        /// Sends the input box text unless it is blank after trimming. The local echo must be
        /// appended before SendInput and before the box is cleared, because the formatting pass in
        /// txtIncoming_SelectionChanged reads txtOutgoing.Text to colour the echoed line. A sound
        /// plays only if sounds are not disabled and sending sounds are allowed.
        /// </summary>
        private void btnSendMessage_Click(object sender, EventArgs e)
        {
            if (txtOutgoing.Text.Trim().Length > 0)
            {
                txtIncoming.AppendText("[" + Settings.strYahooUsername + "]: " + txtOutgoing.Text + "\r\n");
                if (!Settings.disableSounds)
                    if (Settings.boolAllowSendingSounds)
                    {
                        Sounds.PlaySound(Settings.strOutgoingSounds, 0,
                                         Convert.ToInt32(Sounds.PlaySoundFlags.SND_APPLICATION | Sounds.PlaySoundFlags.SND_ASYNC));
                    }
                SendInput(); // Sends Input 
                txtOutgoing.SuspendLayout();
                txtOutgoing.Clear();
                txtOutgoing.Text = "";
                txtOutgoing.Text = txtOutgoing.Text.Replace("\r\n", "");
                txtOutgoing.Text = txtOutgoing.Text.Replace("\n", "");
                txtOutgoing.ResumeLayout();
            }
        }

        private delegate void PrintTextDelegate(string name, string text);

        /// <summary>
        /// Runs on the UI thread. It records the sender as the current contact and appends the
        /// message, translated first when translation is on. _oIncomingMsg is set before the append
        /// so the formatting handler picks the incoming colours, and is reset to null afterwards so
        /// later appends default to outgoing.
        /// </summary>
        private void PrintText(string name, string text)
        {
            _oIncomingMsg = text;
            YahooBuddyName = name;

            if (!boolTranslationOn)
                txtIncoming.AppendText("[" + name + "]: " + text + "\r\n");
            else
            {
                string translatedmessage = Translate_IncomingMessage(text);
                txtIncoming.AppendText("[" + name + "]: " + translatedmessage + "\r\n");
            }

            if (!Settings.disableSounds)
                if (Settings.boolAllowIncomingSounds)
                {
                    Sounds.PlaySound(Settings.strIncomingSounds, 0,
                                     Convert.ToInt32(Sounds.PlaySoundFlags.SND_APPLICATION | Sounds.PlaySoundFlags.SND_ASYNC));
                }
            _oIncomingMsg = null;
        }

        ///<summary>
        /// This function invokes when other user (Not self) terminate conversation window.
        ///</summary>
        public void YahooSessionClosed()
        {
            // Raises the closed event, then writes the whole transcript to the log under
            // "{name}_{medium}", the same key btnShowChatHistory_Click reads back; any exception
            // is swallowed.
            try
            {
                if (OnYahooSessionClosed != null)
                    OnYahooSessionClosed(YahooBuddyName,
                                         BuddyManager.FindBuddy(YahooBuddyName, Buddy.Medium.YahooUser));

                // Logs the complete conversation
                Logger.WriteConversation(string.Format("{0}_{1}", YahooBuddyName, Buddy.Medium.YahooUser), txtIncoming, "", "");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Both calls are made so the input box holds focus within this control as well as at
        /// window level; failures are ignored.
        /// </summary>
        public void SetOutgoingFocus()
        {
            try
            {
                txtOutgoing.Focus();
                ActiveControl = txtOutgoing;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Ignores null or empty names and any sender other than this control's contact, so a
        /// message shared among several chat controls lands only in the matching one.
        /// </summary>
        private void YahooPrintText(string name, string text)
        {
            if (name == null || name == "")
            {
                return;
            }
            // this will ensure that the message will go to specific contact who to send this message...
            if (YahooBuddyName.CompareTo(name) == 0)
                Invoke(new PrintTextDelegate(PrintText), new object[]
                                                             {
                                                                 name, text
                                                             });
        }

        private delegate void YahooPrintTextDelegate(string name, string text);

        /// <summary>
        /// Entry point for received messages, which may arrive off the UI thread; Invoke marshals
        /// the call onto the control's thread. The name is checked here and again in
        /// YahooPrintText, and any exception, such as calling Invoke before the handle exists, is
        /// swallowed.
        /// </summary>
        public void yahoochatClient_PrivateMessage(string fromUser, string message)
        {
            try
            {
                if (YahooBuddyName.CompareTo(fromUser) == 0)
                    Invoke(new YahooPrintTextDelegate(YahooPrintText), new object[]
                                                                           {
                                                                               fromUser, message
                                                                           });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Does nothing without a contact name or text. With translation on, the translated text is
        /// sent as is and also shown as a system line; if translation fails, TranslateMessage hands
        /// back the original, which is then sent unchanged.
        /// </summary>
        private void SendInput()
        {
            try
            {
                if (YahooBuddyName.Length == 0)
                {
                    return;
                }
                if (txtOutgoing.Text.Length == 0)
                {
                    return;
                }
                if (!boolTranslationOn)
                {
                    if (OnYahooSendMessage != null)
                        OnYahooSendMessage(YahooBuddyName, txtOutgoing.Text);
                }
                else
                {
                    string translatedmsg = TranslateMessage(txtOutgoing.Text);
                    if (OnYahooSendMessage != null)
                        OnYahooSendMessage(YahooBuddyName, translatedmsg);

                    ShowTranslatedMessage(translatedmsg);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Return sends the message; the key press itself is not suppressed here, so
        /// txtOutgoing_KeyUp clears whatever line break it leaves behind.
        /// </summary>
        private void txtOutgoing_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnSendMessage_Click(null, null);
        }

        /// <summary>
        /// Keeps the transcript scrolled to the newest text by moving the caret to the end. It also
        /// flashes the container window when the window lacks focus or is minimized, so new lines
        /// draw the user's attention.
        /// </summary>
        private void txtIncoming_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtIncoming.SelectionStart = txtIncoming.Text.Length;
                txtIncoming.ScrollToCaret();
                txtIncoming.DeselectAll();

                if (!_frmChatContainer.ContainsFocus || _frmChatContainer.WindowState == FormWindowState.Minimized)
                {
                    _frmChatContainer.FlashWindowEx(_frmChatContainer.Handle);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Makes the transcript read-only from the keyboard: Ctrl+C, Shift+Right, Left, Up, Down,
        /// End, Home, PageDown and PageUp pass through, and every other key press is suppressed.
        /// </summary>
        private void txtIncoming_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                return; // Allow CTRL+C
            }
            else if (e.Shift && e.KeyCode == Keys.Right)
            {
            }
            else if (e.KeyCode == Keys.Left ||
                     e.KeyCode == Keys.Up ||
                     e.KeyCode == Keys.Down ||
                     e.KeyCode == Keys.End ||
                     e.KeyCode == Keys.Home ||
                     e.KeyCode == Keys.PageDown)
            {
            }
            else if (e.KeyCode == Keys.PageUp)
            {
            }
            else
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Clears the input box again after Return is released, removing any line break the Enter
        /// press inserted after the send had already cleared it.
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
                return;
            }
        }

        /// <summary>
        /// Formats each newly appended line once. It acts only when the caret moves past
        /// SelectionStartIndex, no formatting pass is already running and no system line is being
        /// added. For example, after appending "[bob]: hi" at position 40, SelectionStart becomes
        /// 50, which is greater than 40, so that text is coloured from position 50. The caret
        /// moving back to an earlier spot triggers nothing.
        /// </summary>
        private void txtIncoming_SelectionChanged(object sender, EventArgs e)
        {
            if (txtIncoming.SelectionStart > SelectionStartIndex && !txtIncomingSelectionChanging &&
                !isSystemMessage)
            {
                txtIncomingSelectionChanging = true;
                txtIncoming.SuspendLayout();

                SelectionStartIndex = txtIncoming.SelectionStart;
                // Null means the append came from the send path, so the outgoing colours and the
                // local user's name are used.
                if (_oIncomingMsg == null)
                {
                    _Format.FormatChatMessageText(txtIncoming, Settings.strYahooUsername, SelectionStartIndex,
                                                  "[" + Settings.strYahooUsername + "]: " + txtOutgoing.Text,
                                                  Properties.Settings.Default.OutgoingNameColor,
                                                  Properties.Settings.Default.OutgoingMessageColor,
                                                  Properties.Settings.Default.OutgoingMessageBackColor,
                                                  Properties.Settings.Default.OutgoingMessageFont);
                }
                else
                {
                    _Format.FormatChatMessageText(txtIncoming, YahooBuddyName, SelectionStartIndex,
                                                  "[" + YahooBuddyName + "]: " + _oIncomingMsg,
                                                  Properties.Settings.Default.IncomingNameColor,
                                                  Properties.Settings.Default.IncomingMessageColor,
                                                  Properties.Settings.Default.IncomingMessageBackColor,
                                                  Properties.Settings.Default.IncomingMessageFont);
                }

                txtIncoming.DeselectAll();
                txtIncoming.Refresh();
                txtIncoming.ResumeLayout();

                txtIncomingSelectionChanging = false;
            }

            // A system line is skipped, but the index still advances to its end so a later pass
            // does not treat it as new text.
            if (isSystemMessage)
            {
                SelectionStartIndex = txtIncoming.SelectionStart;
            }
        }

        /// <summary>
        /// Opens a clicked link through the shell only if it parses as an absolute URI with an
        /// http, https or mailto scheme; every other link is ignored and any failure is swallowed.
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
                if (!Uri.TryCreate(e.LinkText, UriKind.Absolute, out linkUri))
                {
                    return;
                }
                if (linkUri.Scheme != Uri.UriSchemeHttp &&
                    linkUri.Scheme != Uri.UriSchemeHttps &&
                    linkUri.Scheme != Uri.UriSchemeMailto)
                {
                    return;
                }
                System.Diagnostics.Process.Start(linkUri.AbsoluteUri);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Every 3 seconds tmrIsTyping_Elapsed pushes the session duration to the container.
        /// Elapsed runs on a thread-pool thread, not the UI thread.
        /// </summary>
        private void LoadIsTypingTimer()
        {
            // Starts the timer with 3s interval
            tmrIsTyping = new System.Timers.Timer(3000);
            // Hook up the Elapsed Event
            tmrIsTyping.Elapsed += tmrIsTyping_Elapsed;
            // Enable it
            tmrIsTyping.Enabled = true;
            tmrIsTyping.Start();
        }

        /// <summary>
        /// Stops timer used in Background 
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
            catch
            {
            }
        }

        /// <summary>
        /// Formats the time since SessionStartTime, dropping hours when they are zero. For example,
        /// 125 seconds gives "2m5s" and 3725 seconds gives "1h2m5s".
        /// </summary>
        private void tmrIsTyping_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (_frmChatContainer != null)
                {
                    TimeSpan t = DateTime.Now.Subtract(SessionStartTime);
                    if (t.Hours == 0)
                    {
                        _frmChatContainer.SetDuration_BG(t.Minutes + "m" + t.Seconds + "s");
                    }
                    else
                    {
                        _frmChatContainer.SetDuration_BG(t.Hours + "h" + t.Minutes + "m" + t.Seconds + "s");
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// On a right-click, the shared context menu is shown for the transcript. Editing items are
        /// disabled, Copy is enabled only with a selection, and Select All only when there is text.
        /// Tag records the target box, which the menu handlers cast back to RichTextBox.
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
                    mnuCopy.Enabled = false;
                else
                    mnuCopy.Enabled = true;

                if (txtIncoming.TextLength <= 0)
                    mnuSelectAll.Enabled = false;
                else
                    mnuSelectAll.Enabled = true;

                mnuRightClick.Tag = txtIncoming;
                mnuRightClick.Show(this, new Point(e.X, e.Y));
            }
        }

        private void txtOutgoing_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Each context-menu handler works on whatever RichTextBox is stored in mnuRightClick.Tag
        /// and does nothing while Tag is null.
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
        /// Removes the selected range by rebuilding Text from a plain string with the selection cut
        /// out.
        /// </summary>
        private void mnuDelete_Click(object sender, EventArgs e)
        {
            if (mnuRightClick.Tag != null)
            {
                if (((RichTextBox)mnuRightClick.Tag).SelectedText != "")
                {
                    ((RichTextBox)mnuRightClick.Tag).Text =
                        ((RichTextBox)mnuRightClick.Tag).Text.Remove(((RichTextBox)mnuRightClick.Tag).SelectionStart,
                                                                     ((RichTextBox)mnuRightClick.Tag).SelectedText.
                                                                         Length);
                }
            }
        }

        /// <summary>
        /// Gives the target focus first so the selection is visible, then selects its full text.
        /// </summary>
        private void mnuSelectAll_Click(object sender, EventArgs e)
        {
            if (mnuRightClick.Tag != null)
            {
                ActiveControl = (RichTextBox)mnuRightClick.Tag;
                ((RichTextBox)mnuRightClick.Tag).Select(0, ((RichTextBox)mnuRightClick.Tag).TextLength);
                ((RichTextBox)mnuRightClick.Tag).SelectAll();
            }
        }

        /// <summary>
        /// Copies the selection to the clipboard, or the whole transcript when nothing is selected.
        /// </summary>
        private void copyCurrentChatTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnCopy.Tag = txtIncoming;
            if (btnCopy.Tag != null)
            {
                RichTextBox copyTarget = (RichTextBox)btnCopy.Tag;
                ActiveControl = copyTarget;
                if (copyTarget.SelectedText == "")
                {
                    copyTarget.SelectAll();
                    copyTarget.Copy();
                    return;
                }
                copyTarget.Select();
                copyTarget.Copy();
            }
        }

        /// <summary>
        /// Takes a snapshot of the transcript into a new reader before the dialog opens, so each
        /// print job starts from the first line. Printing happens only if the user confirms the
        /// dialog.
        /// </summary>
        public void PrintChatDocument()
        {
            PrintDialog pd = new PrintDialog();
            pd.Document = ThePrintDocument;

            string fulltext = txtIncoming.Text;
            myReader = new StringReader(fulltext);

            if (pd.ShowDialog() == DialogResult.OK)
            {
                ThePrintDocument.Print();
            }
        }

        private void btnPrintChatText_Click(object sender, EventArgs e)
        {
            PrintChatDocument();
        }

        /// <summary>
        /// Called once per page. It fits as many lines as the margin height allows; for example, a
        /// 900-unit height with a 15-unit line gives 60 lines. Lines are drawn top-down from the
        /// shared reader, and more pages are requested while the last read returned a line.
        /// </summary>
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
            linesPerPage = ev.MarginBounds.Height/printFont.GetHeight(ev.Graphics);

            while (count < linesPerPage &&
                   ((line = myReader.ReadLine()) != null))
            {
                yPos = topMargin + (count*
                                    printFont.GetHeight(ev.Graphics));
                ev.Graphics.DrawString(line, printFont, myBrush, leftMargin,
                                       yPos, new StringFormat());
                count++;
            }
            if (line != null)
                ev.HasMorePages = true;
            else
                ev.HasMorePages = false;
            myBrush.Dispose();
        }

        /// <summary>
        /// Opens the log for "{name}_{medium}", the key YahooSessionClosed writes under; nothing
        /// happens when no user object was given.
        /// </summary>
        private void btnShowChatHistory_Click(object sender, EventArgs e)
        {
            if (_UserObject == null)
            {
                return;
            }
            Logger.showHistory(string.Format("{0}_{1}", YahooBuddyName, Buddy.Medium.YahooUser));
        }

        #region Translation Code

        /// <summary>
        /// Returns the original text whenever translation is off, there is no translation object,
        /// the text is empty, IsDefault() is true, the service reports an error or anything throws.
        /// The error text is cleared so the next call starts clean.
        /// </summary>
        private string TranslateMessage(string message)
        {
            try
            {
                if (boolTranslationOn)
                {
                    if (_Translation == null)
                        return message;

                    if (message.Length > 0 && !_Translation.IsDefault())
                    {
                        _Translation.Post(new Uri("http://translationfarm.eldelia.com/Translation"),
                                          ELDELIA.Translation.LanguageActions.Translate, message);
                        if (_Translation.Excetpion != string.Empty)
                        {
                            _Translation.Excetpion = string.Empty;
                            return message;
                        }

                        return _Translation.Text.Message;
                    }
                    else
                        return message;
                }
                else return message;
            }
            catch (Exception)
            {
                return message;
            }
        }

        /// <summary>
        /// Works the same way as TranslateMessage but uses the incoming action and HTML-decodes the
        /// result; for example, "&amp;amp;" becomes "&amp;".
        /// </summary>
        private string Translate_IncomingMessage(string message)
        {
            try
            {
                if (boolTranslationOn)
                {
                    if (_Translation == null)
                        return message;

                    if (message.Length > 0 && !_Translation.IsDefault())
                    {
                        _Translation.Post(new Uri("http://translationfarm.eldelia.com/Translation"),
                                          ELDELIA.Translation.LanguageActions.TranslateIncoming, message);
                        if (_Translation.Excetpion != string.Empty)
                        {
                            _Translation.Excetpion = string.Empty;
                            return message;
                        }

                        return System.Web.HttpUtility.HtmlDecode(_Translation.Text.Message);
                    }
                    else
                        return message;
                }
                else return message;
            }
            catch (Exception)
            {
                return message;
            }
        }

        /// <summary>
        /// Decodes HTML entities for display only, since SendInput has already sent the undecoded
        /// text. isSystemMessage brackets the append so txtIncoming_SelectionChanged skips chat
        /// formatting for this line.
        /// </summary>
        private void ShowTranslatedMessage(string message)
        {
            try
            {
                message = System.Web.HttpUtility.HtmlDecode(message);

                isSystemMessage = true;
                txtIncoming.AppendText("[SYSTEM TRANSLATION]: " + message + "\r\n");
                isSystemMessage = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turning translation on stores the given object and switches its language pair. If that
        /// reports an error, the message is shown and cleared, and translation stays on with the
        /// object kept. Turning it off drops the object, so every translate call returns its input.
        /// </summary>
        public void UpdateELDELIATranslation(ELDELIA.Translation _LanguageTranslation, bool TranslationON,
                                         string LanguagePair)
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

        /// <summary>
        /// Disposes the designer container, which owns the context menu and spell checker.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout: a horizontal split with the transcript on top, and the toolbar plus
        /// input box below. It also wires every event handler used above, including the
        /// transcript's selection, key, link, mouse and text events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlYahooChat));
            this.txtIncoming = new System.Windows.Forms.RichTextBox();
            this.splitContinaerChatSeperator = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtOutgoing = new Keyoti.RapidSpell.AYTRichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSendMessage = new DevComponents.DotNetBar.ButtonX();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnShowChatHistory = new System.Windows.Forms.ToolStripButton();
            this.btnPrintChatText = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripSplitButton();
            this.copyCurrentChatTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyChatHistoryTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSendFile = new System.Windows.Forms.ToolStripLabel();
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
            this.txtIncoming.SelectionChanged += new System.EventHandler(this.txtIncoming_SelectionChanged);
            this.txtIncoming.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIncoming_KeyDown);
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
            this.txtOutgoing.TabIndex = 7;
            this.txtOutgoing.Text = "";
            this.txtOutgoing.UnderlineYOffset = 0;
            this.txtOutgoing.UseUndoCompatibleTextAccess = false;
            this.txtOutgoing.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtOutgoing_MouseDown);
            this.txtOutgoing.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOutgoing_KeyDown);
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
            this.btnSendMessage.HoverImage = SyraLin.Properties.Resources.send_yim_hover;
            this.btnSendMessage.Image = SyraLin.Properties.Resources.send_yim;
            this.btnSendMessage.Location = new System.Drawing.Point(346, 0);
            this.btnSendMessage.Name = "btnSendMessage";
            this.btnSendMessage.PressedImage = SyraLin.Properties.Resources.send_yim_hover;
            this.btnSendMessage.Size = new System.Drawing.Size(75, 23);
            this.btnSendMessage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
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
            this.btnCopy,
            this.toolStripSendFile});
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
            this.rapidSpellAsYouType1.OptionsStorageLocation = Keyoti.RapidSpell.Options.UserOptions.StorageType.Local;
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
            // ctrlYahooChat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContinaerChatSeperator);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "ctrlYahooChat";
            this.Size = new System.Drawing.Size(425, 300);
            this.Load += new System.EventHandler(this.ctrlYahooChat_Load);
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

        #region Nested type: Yahoo_Send_Message

        /// <summary>
        /// Signature of OnYahooSendMessage: the contact name and the text to send.
        /// </summary>
        public delegate void Yahoo_Send_Message(string name, string message);

        #endregion

        #region Nested type: Yahoo_Session_Closed

        /// <summary>
        /// Signature of OnYahooSessionClosed: the contact name and the buddy entry found for it.
        /// </summary>
        public delegate void Yahoo_Session_Closed(string name, Buddy _buddy);

        #endregion
    }
}
