/*
 * A chat panel between the signed-in user and one other operator: incoming messages, local echoes
 * of sent text and an offline notice are appended to a read-only history box and then styled by a
 * formatter. Formatting is not done where text is appended. Appending raises TextChanged, which
 * moves the caret to the end, and that raises SelectionChanged, which styles the new text. Whether
 * it gets incoming or outgoing colours depends on whether _oIncomingMsg is set at that moment. The
 * right-click menu is shared by both boxes, and its Tag records which box a command acts on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CSAPIOBJRef;
using APIObjects = CSAPIOBJRef.APIObjects;

namespace SyraLin.UserControls.Conversation_Controls
{
    public partial class ctrlBusinessToBusinessChat : UserControl
    {
        /// <summary>
        /// Cast to APIObjects.oOperator by the constructor and by the send handler, so any other
        /// type throws there.
        /// </summary>
        private object _UserObject;
        public object UserObject { get { return _UserObject; } }
        public object TranslationOn { get { return boolTranslationOn; } }
        private Boolean boolTranslationOn;
        private frmChatContainer _frmChatContainer;
        private ClientAPI.ClientP _Client;
        private Objects.RichTextFormatter _Format = new Objects.RichTextFormatter();
        /// <summary>
        /// Non-null only while DisplayMessage appends a message. This is how
        /// txtIncoming_SelectionChanged tells an incoming message from the user's own echo.
        /// </summary>
        private APIObjects.oOperatorMessage _oIncomingMsg;
        /// <summary>
        /// Caret position after the last formatted append. Starting at -1 means the first caret
        /// position, 0, already counts as new text.
        /// </summary>
        private Int32 SelectionStartIndex = -1;
        /// <summary>
        /// Re-entrancy guard: the formatter and DeselectAll move the selection again, which would
        /// re-enter the SelectionChanged handler.
        /// </summary>
        private Boolean txtIncomingSelectionChanging;
        /// <summary>
        /// While true, SelectionChanged only records the caret position and skips formatting.
        /// </summary>
        private Boolean isSystemMessage;

        public ctrlBusinessToBusinessChat(frmChatContainer _frmChatContainerref, ClientAPI.ClientP Client, object _UserObjectRef)
        {
            InitializeComponent();
            _Client = Client;
            _UserObject = _UserObjectRef;
            _frmChatContainer = _frmChatContainerref;
            // The offline notice is appended as a system message, so it stays unstyled and later
            // messages are compared against its end.
            isSystemMessage = true;
            if (((APIObjects.oOperator)_UserObjectRef).Presence == UserPresence.Offline) { txtIncoming.AppendText("SyraLin Buddy Is Offline. Messages sent to user will be recieved next time they login.\r\n"); }
            isSystemMessage = false;
        }

        public void DisplayMessage(Object msg)
        {
            // Must be set before AppendText so the SelectionChanged handler picks the incoming
            // colours, and cleared afterwards so later local echoes use the outgoing ones.
            _oIncomingMsg = (APIObjects.oOperatorMessage)msg;
            if (!((APIObjects.oOperatorMessage)msg).OfflineMessage) { txtIncoming.AppendText("[" + ((APIObjects.oOperatorMessage)msg).FromOperatorEmail + "]: " + ((APIObjects.oOperatorMessage)msg).ChatMessage + "\r\n"); }
            else { txtIncoming.AppendText("OFFLINE MESSAGE: [" + ((APIObjects.oOperatorMessage)msg).FromOperatorEmail + "]: " + ((APIObjects.oOperatorMessage)msg).ChatMessage + "\r\n"); }
            _oIncomingMsg = null;
            // Plays only when sounds are not disabled globally and incoming sounds are allowed.
            // SND_ASYNC returns without waiting for playback, and SND_NOSTOP keeps a sound that is
            // already playing from being cut off.
            if (Settings.disableSounds == false && Settings.boolAllowIncomingSounds == true) { Objects.Sounds.Sounds.PlaySound(Settings.strIncomingSounds, 0, Convert.ToInt32(Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC | Objects.Sounds.Sounds.PlaySoundFlags.SND_NOSTOP)); }
        }

        private void ctlOperatorToOperatorChat_Load(object sender, EventArgs e)
        {
            // Gives keyboard focus to the outgoing box, so the user can type straight away.
            _frmChatContainer.ActiveControl = txtOutgoing;
        }

        private void btnSendMessage_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input is neither echoed nor sent.
            if (txtOutgoing.Text.Trim().Length > 0)
            {
                // The echo is appended while _oIncomingMsg is null, so formatting uses the
                // outgoing colours and reads txtOutgoing.Text. That text is still present here
                // because it is cleared only on KeyUp.
                txtIncoming.AppendText("[" + _frmChatContainer.MainForm.MyAuthItem.Email + "]: " + txtOutgoing.Text + "\r\n");
                if (Settings.disableSounds == false && Settings.boolAllowSendingSounds == true) { Objects.Sounds.Sounds.PlaySound(Settings.strOutgoingSounds, 0, Convert.ToInt32(Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC | Objects.Sounds.Sounds.PlaySoundFlags.SND_NOSTOP)); }
                // The recipient is the ID of the operator this panel was opened for, followed by
                // the sender's own ID, display name and email.
                _Client.SendOperatorMessage(((APIObjects.oOperator)_UserObject).ID, _frmChatContainer.MainForm.MyAuthItem.UserID, _frmChatContainer.MainForm.MyAuthItem.DisplayName, _frmChatContainer.MainForm.MyAuthItem.Email, txtOutgoing.Text);
            }
        }

        private void txtOutgoing_KeyDown(object sender, KeyEventArgs e)
        {
            // Return sends on KeyDown. The matching KeyUp then clears the box, including the
            // newline the keypress inserted.
            if (e.KeyCode == Keys.Return) { btnSendMessage_Click(null, null); }
        }

        private void txtIncoming_TextChanged(object sender, EventArgs e)
        {
            // Moving the caret to the end scrolls to the newest line and raises SelectionChanged,
            // which drives the formatting of the appended text.
            txtIncoming.SelectionStart = txtIncoming.Text.Length;
            txtIncoming.ScrollToCaret();
            txtIncoming.DeselectAll();
        }

        private void txtIncoming_KeyDown(object sender, KeyEventArgs e)
        {
            // Makes the history box effectively read-only: Ctrl+C, Shift+Right and the navigation
            // keys pass through, and every other key press is suppressed.
            if (e.Control && e.KeyCode == Keys.C) { return; }
            else if (e.Shift && e.KeyCode == Keys.Right) { return; }
            else if (e.KeyCode == Keys.Left) { return; }
            else if (e.KeyCode == Keys.Up) { return; }
            else if (e.KeyCode == Keys.Down) { return; }
            else if (e.KeyCode == Keys.End) { return; }
            else if (e.KeyCode == Keys.Home) { return; }
            else if (e.KeyCode == Keys.PageDown) { return; }
            else if (e.KeyCode == Keys.PageUp) { return; }
            else { e.SuppressKeyPress = true; }
        }

        private void txtOutgoing_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs after KeyDown has already sent the text.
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

        private void txtIncoming_SelectionChanged(object sender, EventArgs e)
        {
            // Formats only when the caret has moved past the last recorded position. For example,
            // if the box held 40 characters and a line of 12 is appended, the caret jumps to 52,
            // which is greater than 40, so formatting runs and 52 is stored. A later click back at
            // position 10 is ignored because 10 is less than 52.
            if (txtIncoming.SelectionStart > SelectionStartIndex && txtIncomingSelectionChanging == false && isSystemMessage == false)
            {
                txtIncomingSelectionChanging = true;
                txtIncoming.SuspendLayout();
                SelectionStartIndex = txtIncoming.SelectionStart;
                if (_oIncomingMsg == null)
                {
                    // Own message: styled with the user's email and the outgoing name, text, back
                    // colour and font settings.
                    _Format.FormatChatMessageText(txtIncoming,
                                                  _frmChatContainer.MainForm.MyAuthItem.Email,
                                                  SelectionStartIndex,
                                                  "[" + _frmChatContainer.MainForm.MyAuthItem.Email + "]: " + txtOutgoing.Text,
                                                  Properties.Settings.Default.OutgoingNameColor,
                                                  Properties.Settings.Default.OutgoingMessageColor,
                                                  Properties.Settings.Default.OutgoingMessageBackColor,
                                                  Properties.Settings.Default.OutgoingMessageFont);
                }
                else
                {
                    // Incoming message: styled with the sender's email and the incoming settings.
                    _Format.FormatChatMessageText(txtIncoming,
                                                  _oIncomingMsg.FromOperatorEmail,
                                                  SelectionStartIndex,
                                                  "[" + _oIncomingMsg.FromOperatorEmail + "]: " + _oIncomingMsg.ChatMessage,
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
            // For system text, only the caret position is recorded, so the next real message is
            // measured from the end of the notice.
            if (isSystemMessage) { SelectionStartIndex = txtIncoming.SelectionStart; }
        }

        #region Context Menu Commands
        private void txtIncoming_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The history box cannot be edited, so only Copy and Select All can become
                // enabled.
                mnuCut.Enabled = false;
                mnuDelete.Enabled = false;
                mnuPaste.Enabled = false;
                mnuUndo.Enabled = false;
                if (txtIncoming.SelectedText == "") { mnuCopy.Enabled = false; } else { mnuCopy.Enabled = true; }
                if (txtIncoming.TextLength <= 0) { mnuSelectAll.Enabled = false; } else { mnuSelectAll.Enabled = true; }
                // Every menu handler acts on whichever RichTextBox is stored here.
                mnuRightClick.Tag = txtIncoming;
                mnuRightClick.Show(this, new Point(e.X, e.Y));
            }
        }

        private void txtOutgoing_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Paste is always offered for the outgoing box, whatever the clipboard holds.
                mnuPaste.Enabled = true;
                if (txtOutgoing.SelectedText == "")
                {
                    mnuDelete.Enabled = false;
                    mnuCopy.Enabled = false;
                    mnuCut.Enabled = false;
                }
                else
                {
                    mnuDelete.Enabled = true;
                    mnuCopy.Enabled = true;
                    mnuCut.Enabled = true;
                }
                if (txtOutgoing.TextLength <= 0) { mnuSelectAll.Enabled = false; } else { mnuSelectAll.Enabled = true; }
                // Undo follows the box's own undo state.
                if (txtOutgoing.CanUndo == true) { mnuUndo.Enabled = true; } else { mnuUndo.Enabled = false; }
                mnuRightClick.Tag = txtOutgoing;
                mnuRightClick.Show(txtOutgoing, new Point(e.X, e.Y));
            }
        }

        private void mnuUndo_Click(object sender, EventArgs e)
        {
            // Tag is null until the first right-click, so each handler checks it before casting.
            if (mnuRightClick.Tag != null) { if (((RichTextBox)mnuRightClick.Tag).CanUndo == true) { ((RichTextBox)mnuRightClick.Tag).Undo(); } }
        }

        private void mnuCut_Click(object sender, EventArgs e)
        {
            if (mnuRightClick.Tag != null) { if (((RichTextBox)mnuRightClick.Tag).SelectedText != "") { ((RichTextBox)mnuRightClick.Tag).Cut(); } }
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            if (mnuRightClick.Tag != null) { if (((RichTextBox)mnuRightClick.Tag).SelectedText != "") { ((RichTextBox)mnuRightClick.Tag).Copy(); } }
        }

        private void mnuPaste_Click(object sender, EventArgs e)
        {
            // Any exception thrown by Paste is caught and discarded, so the menu click does not
            // raise it further.
            try
            {
                if (mnuRightClick.Tag != null)
                {
                    ((RichTextBox)mnuRightClick.Tag).Paste();
                }
            }
            catch (Exception Ex)
            {
                Ex.ToString();
            }
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            // Removes the selected range from the plain string and reassigns the whole Text. Any
            // rich formatting in the box is replaced by the plain result.
            if (mnuRightClick.Tag != null) { if (((RichTextBox)mnuRightClick.Tag).SelectedText != "") { ((RichTextBox)mnuRightClick.Tag).Text = ((RichTextBox)mnuRightClick.Tag).Text.Remove(((RichTextBox)mnuRightClick.Tag).SelectionStart, ((RichTextBox)mnuRightClick.Tag).SelectedText.Length); } }
        }

        private void mnuSelectAll_Click(object sender, EventArgs e)
        {
            if (mnuRightClick.Tag != null)
            {
                // Focuses the target box first so the selection is visible.
                ActiveControl = (RichTextBox)mnuRightClick.Tag;
                ((RichTextBox)mnuRightClick.Tag).Select(0, ((RichTextBox)mnuRightClick.Tag).TextLength);
                ((RichTextBox)mnuRightClick.Tag).SelectAll();
            }
        }
        #endregion
    }
}
