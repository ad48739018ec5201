using System;
using System.Collections;
using System.Drawing;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;
using SyraLin.Objects;
using SyraLin.Objects.CannedResponses;
using SyraLin.Objects.Chat_Logger;

namespace SyraLin.UserControls.Conversation_Controls
{
    /// <summary>
    /// The conversation with one web visitor. Lines go to the visitor through ClientP as
    /// oChatRequestMessage and come back through the chat container. Sending is possible only while
    /// the session is enabled: from the moment the chat is this operator's until it is ended,
    /// transferred, or left by the visitor.
    /// </summary>
    public partial class ctrlWebChat : UserControl
    {
        #region Private Variables
        private RichTextFormatter _Format = new RichTextFormatter();
        private frmChatContainer _frmChatContainer;
        private ClientAPI.ClientP _Client;
        private oChatRequest _UserObject;
        private oWebVisitor _Visitor;
        private string _Greeting;
        private bool _InitiatedByOperator;
        private bool _SessionEnabled;
        /// <summary>
        /// Set once the chat was ended, transferred or left here; later status pushes do not
        /// reopen it, only a new ownership does.
        /// </summary>
        private bool _SessionClosed;
        private bool _TranscriptWritten;
        private int _LastHelpStatus = int.MinValue;
        private bool StartTypingAnimate;
        private DateTime SessionStartTime = DateTime.Now;
        private System.Timers.Timer tmrDuration;
        private frmCannedResponses _CannedResponses;
        private bool boolTranslationOn;
        private ELDELIA.Translation _Translation;
        /// <summary>
        /// Operators this chat can be handed to, keyed by operator ID. Seeded from the client's list
        /// and kept current by UpdateTransferOperator.
        /// </summary>
        private SortedList _TransferOperators = new SortedList();
        #endregion

        public ctrlWebChat(frmChatContainer _frmChatContainerref, ClientAPI.ClientP Client, oChatRequest _ChatRequest, object _VisitorRef, string _GreetingText, bool _OperatorStarted)
        {
            InitializeComponent();
            this.rapidSpellAsYouType1.AddTextComponent(txtOutgoing);
            _frmChatContainer = _frmChatContainerref;
            _Client = Client;
            _UserObject = _ChatRequest;
            _Visitor = _VisitorRef as oWebVisitor;
            _InitiatedByOperator = _OperatorStarted;
            // An explicit greeting (an invitation) wins; otherwise the configured one when enabled.
            _Greeting = !string.IsNullOrEmpty(_GreetingText) ? _GreetingText : (Settings.boolUseCannedMessages ? Settings.strGreetingMessage : "");
            btnSalesforce.Visible = FeatureManager.IsActiveFeature((int)FeatureOnDemandTypes.SalesForceIntegration);
            if (_Client != null && _Client.Operators != null)
            {
                foreach (oOperator op in _Client.Operators)
                {
                    UpdateTransferOperator(op, op.Presence);
                }
            }
            SetSendingEnabled(false);
            if (_InitiatedByOperator)
            {
                AppendSystemLine("Invitation sent to " + VisitorIP + ". Waiting for the visitor to accept.");
            }
            else if (_UserObject != null)
            {
                // The window of an accepted request opens once ownership is taken.
                EnableSession_SendMessage(true, _UserObject);
            }
        }

        #region Properties
        public object UserObject
        {
            get { return _UserObject; }
        }

        public frmChatContainer ChatContainer
        {
            get { return _frmChatContainer; }
        }

        public bool SessionEnabled
        {
            get { return _SessionEnabled; }
        }

        /// <summary>
        /// The whole transcript, as the Salesforce panel stores it.
        /// </summary>
        public string _ConversationText
        {
            get { return txtIncoming.Text; }
        }

        public string[] _ConversationLines
        {
            get { return txtIncoming.Lines; }
        }

        public object TranslationOn
        {
            get { return boolTranslationOn; }
        }

        private string VisitorIP
        {
            get
            {
                if (_UserObject != null && !string.IsNullOrEmpty(_UserObject.Guest_User_IP)) return _UserObject.Guest_User_IP;
                return _Visitor != null ? _Visitor.IP : "visitor";
            }
        }

        private string GuestName
        {
            get { return (_UserObject != null && !string.IsNullOrEmpty(_UserObject.Guest_Username)) ? _UserObject.Guest_Username : VisitorIP; }
        }

        private string MyName
        {
            get
            {
                if (_frmChatContainer != null && _frmChatContainer.MainForm != null && _frmChatContainer.MainForm.MyAuthItem != null)
                    return _frmChatContainer.MainForm.MyAuthItem.DisplayName;
                return "Operator";
            }
        }

        private int MyID
        {
            get
            {
                if (_frmChatContainer != null && _frmChatContainer.MainForm != null && _frmChatContainer.MainForm.MyAuthItem != null)
                    return _frmChatContainer.MainForm.MyAuthItem.UserID;
                return 0;
            }
        }

        /// <summary>
        /// Per-visitor log name, e.g. "10.0.0.7_webchat"; the transcript and the history button
        /// use the same one.
        /// </summary>
        public string LogName
        {
            get { return String.Format("{0}_{1}", VisitorIP, "webchat"); }
        }
        #endregion

        private void ctrlWebChat_Load(object sender, EventArgs e)
        {
            if (_frmChatContainer != null)
            {
                _frmChatContainer.ActiveControl = txtOutgoing;
            }
            tmrDuration = new System.Timers.Timer(3000);
            tmrDuration.Elapsed += new ElapsedEventHandler(tmrDuration_Elapsed);
            tmrDuration.Start();
        }

        #region Session
        /// <summary>
        /// Turns sending on or off for this chat. Enabling also takes the (newer) chat request and,
        /// the first time, puts the greeting into the outgoing box for the operator to send.
        /// </summary>
        public void EnableSession_SendMessage(bool enable, oChatRequest _ChatRequest)
        {
            if (_ChatRequest != null)
            {
                _UserObject = _ChatRequest;
            }
            bool starting = enable && !_SessionEnabled;
            _SessionEnabled = enable && _UserObject != null;
            if (_SessionEnabled) _SessionClosed = false;
            SetSendingEnabled(_SessionEnabled);
            if (starting && _SessionEnabled)
            {
                SessionStartTime = DateTime.Now;
                _TranscriptWritten = false;
                AppendSystemLine("Chat with " + GuestName + " started.");
                if (!string.IsNullOrEmpty(_Greeting) && txtOutgoing.TextLength == 0)
                {
                    SetTextFromResponse(_Greeting);
                }
                _Greeting = "";
            }
        }

        /// <summary>
        /// Follows the visitor's side of the chat: -1 engaged by this operator, 2 chatting, 1 chat
        /// over, -2/-3 the visitor declined, and a chat now owned by another operator. Each change
        /// is noted once.
        /// </summary>
        public void ChatRequestStatusChanged(oChatRequest _ChatRequest)
        {
            if (_ChatRequest == null)
            {
                return;
            }
            _UserObject = _ChatRequest;
            if (_frmChatContainer != null)
            {
                _frmChatContainer.SetTypingIndicator_BG(_ChatRequest.Guest_Typing);
            }
            if (_ChatRequest.HelpStatus == _LastHelpStatus)
            {
                return;
            }
            _LastHelpStatus = _ChatRequest.HelpStatus;
            if (_ChatRequest.Mod_ID > 0 && MyID > 0 && _ChatRequest.Mod_ID != MyID)
            {
                StopSession("This chat is now handled by " + _ChatRequest.Mod_Username + ".");
                return;
            }
            switch (_ChatRequest.HelpStatus)
            {
                case -1:
                case 2:
                    if (!_SessionClosed)
                    {
                        EnableSession_SendMessage(true, _ChatRequest);
                    }
                    break;
                case 1:
                    StopSession(GuestName + " has left the chat.");
                    break;
                case -2:
                case -3:
                    StopSession(GuestName + " declined the chat.");
                    break;
            }
        }

        /// <summary>
        /// Ends the chat for the visitor (once) and keeps the transcript. Called by End Chat and
        /// when the container closes.
        /// </summary>
        public void EndSession()
        {
            if (_SessionEnabled && _UserObject != null && _Client != null)
            {
                oChatRequestEnd _End = new oChatRequestEnd();
                _End.Help_Session_ID = _UserObject.Help_Session_ID;
                _End.WebsiteID = _UserObject.WebsiteID;
                _End.EndChatRequest = true;
                _End.IsDeniedRequest = false;
                _Client.EndChatRequest(_End);
                try
                {
                    SendExitPoll();
                }
                catch
                {
                }
            }
            StopSession("Chat ended.");
        }

        /// <summary>
        /// With the Exit Poll feature on, an ended chat registers a poll for the visitor, who
        /// answers it on the website; the operator sees the answers in the Exit Poll feature.
        /// </summary>
        private void SendExitPoll()
        {
            if (!FeatureManager.IsActiveFeature((int)FeatureOnDemandTypes.ExitPoll))
            {
                return;
            }
            oExitPoll _Poll = new oExitPoll();
            _Poll.VisitorIp = VisitorIP;
            _Poll.VisitorName = GuestName;
            _Poll.VisitorEmail = _UserObject.Guest_Email;
            _Poll.WebsiteID = _UserObject.WebsiteID;
            _Poll.OperatorID = MyID;
            _Poll.OperatorName = MyName;
            _Poll.ExitPollComments = "";
            _Poll.UpdateType = ObjectUpdateType.Add;
            _Client.ExitPollUpdate(_Poll);
        }

        private void StopSession(string reason)
        {
            bool wasEnabled = _SessionEnabled;
            _SessionEnabled = false;
            _SessionClosed = true;
            SetSendingEnabled(false);
            if (wasEnabled || !_TranscriptWritten)
            {
                AppendSystemLine(reason);
            }
            if (!_TranscriptWritten && txtIncoming.TextLength > 0)
            {
                _TranscriptWritten = true;
                try
                {
                    Logger.WriteConversation(LogName, txtIncoming, "", "");
                }
                catch
                {
                }
            }
        }

        private void SetSendingEnabled(bool enable)
        {
            btnSendMessage.Enabled = enable;
            btnTransfer.Enabled = enable;
            btnEndChat.Enabled = enable;
            txtOutgoing.ReadOnly = !enable;
        }
        #endregion

        #region Messages
        /// <summary>
        /// Sends one line to the visitor and shows it in the transcript. Nothing goes out while the
        /// session is off or the text is blank; the result says whether it was sent.
        /// </summary>
        public bool SendMessage(string text)
        {
            if (!_SessionEnabled || _UserObject == null || _Client == null || text == null || text.Trim().Length == 0)
            {
                return false;
            }
            string _ToSend = Translate(text.Trim(), ELDELIA.Translation.LanguageActions.Translate);
            oChatRequestMessage _Message = new oChatRequestMessage();
            _Message.Help_Session_ID = _UserObject.Help_Session_ID;
            _Message.Guest_User_ID = _UserObject.Guest_User_ID;
            _Message.Guest_Name = _UserObject.Guest_Username;
            _Message.ChatMessage = _ToSend;
            _Client.SendChatRequestMessage(_Message);
            AppendLine(MyName, text.Trim(), false);
            if (_ToSend != text.Trim())
            {
                AppendSystemLine("[SYSTEM TRANSLATION]: " + _ToSend);
            }
            PlaySound(Settings.boolAllowSendingSounds, Settings.strOutgoingSounds);
            return true;
        }

        /// <summary>
        /// Shows a line from the visitor (or a "System" line from the Salesforce panel).
        /// </summary>
        public void DisplayMessage(oChatRequestMessage msg)
        {
            if (msg == null || string.IsNullOrEmpty(msg.ChatMessage))
            {
                return;
            }
            string _Name = string.IsNullOrEmpty(msg.Guest_Name) ? GuestName : msg.Guest_Name;
            AppendLine(_Name, Translate(msg.ChatMessage, ELDELIA.Translation.LanguageActions.TranslateIncoming), true);
            if (_frmChatContainer != null)
            {
                _frmChatContainer.SetTypingIndicator_BG(0);
            }
            PlaySound(Settings.boolAllowIncomingSounds, Settings.strIncomingSounds);
        }

        /// <summary>
        /// Earlier conversations of this visitor, as the server sent them, shown above the chat.
        /// </summary>
        public void ShowChatHistory(string history)
        {
            if (!string.IsNullOrEmpty(history))
            {
                AppendSystemLine("Previous conversations:\r\n" + history.TrimEnd() + "\r\n-----------------------------------------------------------");
            }
        }

        /// <summary>
        /// Appends "[name]: text" and colours it as an incoming or outgoing line.
        /// </summary>
        private void AppendLine(string name, string text, bool incoming)
        {
            string _Line = "[" + name + "]: " + text;
            txtIncoming.AppendText(_Line + "\r\n");
            Properties.Settings s = Properties.Settings.Default;
            _Format.FormatChatMessageText(txtIncoming, name, txtIncoming.TextLength, _Line,
                incoming ? s.IncomingNameColor : s.OutgoingNameColor,
                incoming ? s.IncomingMessageColor : s.OutgoingMessageColor,
                incoming ? s.IncomingMessageBackColor : s.OutgoingMessageBackColor,
                incoming ? s.IncomingMessageFont : s.OutgoingMessageFont);
        }

        private void AppendSystemLine(string text)
        {
            txtIncoming.AppendText(text + "\r\n");
        }

        private void btnSendMessage_Click(object sender, EventArgs e)
        {
            try
            {
                if (SendMessage(txtOutgoing.Text))
                {
                    txtOutgoing.Clear();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter sends (the key itself is swallowed, so no line break is left behind); Shift+Enter
        /// starts a new line.
        /// </summary>
        private void txtOutgoing_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !e.Shift)
            {
                e.SuppressKeyPress = true;
                btnSendMessage_Click(null, null);
            }
        }

        /// <summary>
        /// Tells the visitor when the operator starts typing (1) and when the box is empty again
        /// (0); one notice per change, not per keystroke.
        /// </summary>
        private void txtOutgoing_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_SessionEnabled || _UserObject == null || _Client == null)
                {
                    return;
                }
                bool typing = txtOutgoing.TextLength > 0;
                if (typing == StartTypingAnimate)
                {
                    return;
                }
                StartTypingAnimate = typing;
                oTypingIndicator TI = new oTypingIndicator();
                TI.ConversationID = _UserObject.Help_Session_ID;
                TI.SenderID = MyID;
                TI.SenderEmail = (_frmChatContainer != null && _frmChatContainer.MainForm != null && _frmChatContainer.MainForm.MyAuthItem != null) ? _frmChatContainer.MainForm.MyAuthItem.Email : "";
                TI.RecepientEmail = _UserObject.Guest_Email;
                TI.RecepientID = 0;
                TI.IsTyping = typing ? 1 : 0;
                TI.ItemAction = IsTypingType.None;
                _Client.SendOperatorTyping(TI);
            }
            catch
            {
            }
        }

        private void txtIncoming_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtIncoming.SelectionStart = txtIncoming.TextLength;
                txtIncoming.ScrollToCaret();
                if (_frmChatContainer != null && !_frmChatContainer.ContainsFocus)
                {
                    _frmChatContainer.FlashWindowEx(_frmChatContainer.Handle);
                }
            }
            catch
            {
            }
        }

        private void txtIncoming_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Uri link;
            // Only absolute web and mail links are handed to the shell.
            if (e != null && Uri.TryCreate(e.LinkText, UriKind.Absolute, out link) &&
                (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps || link.Scheme == Uri.UriSchemeMailto))
            {
                try { System.Diagnostics.Process.Start(link.AbsoluteUri); } catch { }
            }
        }

        private static void PlaySound(bool allowed, string file)
        {
            try
            {
                if (!Settings.disableSounds && allowed)
                {
                    SyraLin.Objects.Sounds.Sounds.PlaySound(file, 0, Convert.ToInt32(SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_FILENAME | SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC));
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Canned Responses
        private void btnCannedResponses_Click(object sender, EventArgs e)
        {
            if (_CannedResponses == null)
            {
                _CannedResponses = new frmCannedResponses();
                _CannedResponses._WebChatControl = this;
                _CannedResponses.Show();
            }
            else
            {
                _CannedResponses.Activate();
            }
        }

        public void CannedResponsesClosed()
        {
            _CannedResponses = null;
        }

        /// <summary>
        /// Puts a canned response or greeting into the outgoing box at the caret, replacing any
        /// selection, for the operator to edit or send.
        /// </summary>
        public void SetTextFromResponse(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            txtOutgoing.SelectedText = text;
            txtOutgoing.Focus();
        }
        #endregion

        #region Transfer
        /// <summary>
        /// Keeps the transfer list to available operators other than this one.
        /// </summary>
        public void UpdateTransferOperator(oOperator _Operator, UserPresence _Presence)
        {
            if (_Operator == null)
            {
                return;
            }
            _TransferOperators.Remove(_Operator.ID);
            if (_Presence == UserPresence.Available && _Operator.ID != MyID)
            {
                _TransferOperators.Add(_Operator.ID, _Operator);
            }
        }

        private void btnTransfer_DropDownOpening(object sender, EventArgs e)
        {
            btnTransfer.DropDownItems.Clear();
            foreach (oOperator op in _TransferOperators.Values)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(op.Username + " (" + op.Email + ")");
                item.Tag = op;
                item.Click += new EventHandler(TransferItem_Click);
                btnTransfer.DropDownItems.Add(item);
            }
            if (btnTransfer.DropDownItems.Count == 0)
            {
                btnTransfer.DropDownItems.Add(new ToolStripMenuItem("No other operator is available") { Enabled = false });
            }
        }

        private void TransferItem_Click(object sender, EventArgs e)
        {
            TransferTo((oOperator)((ToolStripItem)sender).Tag);
        }

        /// <summary>
        /// Hands the chat to another operator; this window keeps the transcript but can no longer
        /// send.
        /// </summary>
        public bool TransferTo(oOperator _Operator)
        {
            if (!_SessionEnabled || _UserObject == null || _Client == null || _Operator == null)
            {
                return false;
            }
            oChatRequestTransfer _Transfer = new oChatRequestTransfer();
            _Transfer.Help_Session_ID = _UserObject.Help_Session_ID;
            _Transfer.TransferToOperatorID = _Operator.ID;
            _Client.TransferChatRequest(_Transfer);
            StopSession("Chat transferred to " + _Operator.Username + ".");
            return true;
        }
        #endregion

        #region Toolbar
        private void btnShowChatHistory_Click(object sender, EventArgs e)
        {
            try
            {
                Logger.showHistory(LogName);
            }
            catch
            {
            }
        }

        private void btnSalesforce_Click(object sender, EventArgs e)
        {
            if (_frmChatContainer != null && _UserObject != null)
            {
                _frmChatContainer.ShowSalesForceUserControl(this);
            }
        }

        private void btnEndChat_Click(object sender, EventArgs e)
        {
            EndSession();
        }
        #endregion

        #region Duration Timer
        public void StopDurationTimer()
        {
            if (tmrDuration != null)
            {
                tmrDuration.Stop();
                tmrDuration.Elapsed -= new ElapsedEventHandler(tmrDuration_Elapsed);
                tmrDuration = null;
            }
        }

        private void tmrDuration_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (_frmChatContainer != null && _SessionEnabled)
            {
                TimeSpan t = DateTime.Now.Subtract(SessionStartTime);
                _frmChatContainer.SetDuration_BG((t.Hours > 0 ? t.Hours + "h" : "") + t.Minutes + "m" + t.Seconds + "s");
            }
        }
        #endregion

        #region Translation
        public void UpdateELDELIATranslation(ELDELIA.Translation _LanguageTranslation, bool TranslationON, string LanguagePair)
        {
            boolTranslationOn = TranslationON && _LanguageTranslation != null;
            _Translation = boolTranslationOn ? _LanguageTranslation : null;
            if (boolTranslationOn)
            {
                _Translation.ChangeLanguages(LanguagePair);
                if (_Translation.Excetpion != "")
                {
                    MessageBox.Show(_Translation.Excetpion);
                    _Translation.Excetpion = "";
                }
            }
        }

        /// <summary>
        /// The translated text, or the text itself when translation is off, on its default pair,
        /// or fails.
        /// </summary>
        private string Translate(string message, ELDELIA.Translation.LanguageActions action)
        {
            if (!boolTranslationOn || _Translation == null || message.Length == 0 || _Translation.IsDefault())
            {
                return message;
            }
            try
            {
                _Translation.Post(new Uri("http://translator.example/Translation"), action, message);
                if (_Translation.Excetpion != "")
                {
                    _Translation.Excetpion = "";
                    return message;
                }
                return HttpUtility.HtmlDecode(_Translation.Text.Message);
            }
            catch
            {
                return message;
            }
        }
        #endregion
    }
}
