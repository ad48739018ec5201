using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CSAPIOBJRef.APIObjects;
using SyraLin.Objects;
using SyraLin.Objects.Language_Pairs;
using SyraLin.UserControls;
using SyraLin.UserControls.Conversation_Controls;

namespace SyraLin
{
    /// <summary>
    /// The window of a conversation: one tab per conversation control (web visitor, operator,
    /// business-to-business, AIM, ICQ, MSN, Yahoo, Google Talk, Jabber), a tab for file transfers
    /// while there are any, a translation bar and the typing and duration status. Both the window
    /// and its conversation control are named after the conversation's key, which is how the main
    /// window's form collection finds and removes it.
    /// </summary>
    public partial class frmChatContainer : DevComponents.DotNetBar.Office2007RibbonForm
    {
        #region Private Variables
        private frmMainhWnd _MainForm;
        private TreeItem.Item_Type _ChatType;
        private ArrayList _ConversationControls = new ArrayList();
        private SortedList _ListFileTransfers = new SortedList(new KeyTextComparer());
        private TabPage _TabTransfers;
        private FlowLayoutPanel _FlowTransfers;
        private ctrlSalesforce _SalesForce;
        private string _PeerName = "";
        private string _Duration = "";
        private bool _boolTranslationOn;
        private static bool _FlashUnavailable;
        #endregion

        /// <summary>
        /// _UserObject and _ChatObject depend on the type: a web chat gets the chat request (null
        /// for an invitation) and the visitor; an operator chat the operator and the first message
        /// (or null); the instant-messaging types their contact object and screen name. _Message is
        /// the greeting of a chat the operator starts; _OperatorStarted says who started it.
        /// </summary>
        public frmChatContainer(frmMainhWnd _frmMainh, TreeItem.Item_Type _Type, object _UserObject, object _ChatObject, string _Message, bool _OperatorStarted, string _Key)
        {
            InitializeComponent();
            _MainForm = _frmMainh;
            _ChatType = _Type;
            Name = _Key;
            ClientAPI.ClientP _Client = _MainForm != null ? _MainForm.CS_AGSXMPP_Client : null;
            Control _Conversation = null;
            switch (_Type)
            {
                case TreeItem.Item_Type.ChatUsr:
                    _Conversation = new ctrlWebChat(this, _Client, _UserObject as oChatRequest, _ChatObject, _Message, _OperatorStarted);
                    if (_UserObject is oChatRequest)
                        _PeerName = ((oChatRequest)_UserObject).Guest_Username;
                    else if (_ChatObject is oWebVisitor)
                        _PeerName = ((oWebVisitor)_ChatObject).IP;
                    Text = "Web Chat with " + _PeerName;
                    break;
                case TreeItem.Item_Type.OperatorUsr:
                    _Conversation = new ctrlOperatorToOperatorChat(this, _Client, _UserObject, _ChatObject);
                    _PeerName = _UserObject is oOperator ? ((oOperator)_UserObject).Email : "";
                    Text = "Operator Chat with " + _PeerName;
                    break;
                case TreeItem.Item_Type.SyraLinB2BUser:
                    _Conversation = new ctrlBusinessToBusinessChat(this, _Client, _UserObject);
                    _PeerName = _UserObject is oOperator ? ((oOperator)_UserObject).Email : "";
                    Text = "Business Chat with " + _PeerName;
                    break;
                case TreeItem.Item_Type.AIMUser:
                    _PeerName = Convert.ToString(_ChatObject);
                    _Conversation = new ctrlAimChat(this, _PeerName);
                    Text = "AIM Conversation with " + _PeerName;
                    break;
                case TreeItem.Item_Type.ICQUser:
                    _PeerName = Convert.ToString(_ChatObject);
                    _Conversation = new ctrlICQChat(this, _PeerName);
                    Text = "ICQ Conversation with " + _PeerName;
                    break;
                case TreeItem.Item_Type.YahooUser:
                    _PeerName = Convert.ToString(_ChatObject);
                    _Conversation = new ctrlYahooChat(this, _UserObject, _PeerName);
                    Text = "Yahoo Conversation with " + _PeerName;
                    break;
                case TreeItem.Item_Type.MSNUser:
                    _PeerName = Convert.ToString(_ChatObject);
                    _Conversation = new ctrlMSNChat(this, _UserObject, _PeerName);
                    // The MSN control puts the contact's display name after this exact text.
                    Text = "MSN Conversation with ";
                    break;
                case TreeItem.Item_Type.GoogleUser:
                    _PeerName = Convert.ToString(_ChatObject);
                    _Conversation = new ctrlGoogleTalkChat(this, _PeerName);
                    Text = "Google Talk Conversation with " + _PeerName;
                    break;
                case TreeItem.Item_Type.JabberUser:
                    _PeerName = Convert.ToString(_ChatObject);
                    _Conversation = new ctrlJabberChat(this, _PeerName);
                    Text = "Jabber Conversation with " + _PeerName;
                    break;
            }
            if (_Conversation != null)
            {
                AddConversation(_Conversation, _Key, _PeerName);
            }
            UpdateFeatureLanguageTranslation();
        }

        #region Properties
        public frmMainhWnd MainForm
        {
            get { return _MainForm; }
        }

        public TreeItem.Item_Type ChatType
        {
            get { return _ChatType; }
        }

        public ArrayList ConversationControls
        {
            get { return _ConversationControls; }
        }

        /// <summary>
        /// File transfer rows by transfer key (an OSCAR cookie or another key); keys are ordered by
        /// their text, so any key type can be stored.
        /// </summary>
        public SortedList ListFileTransfers
        {
            get { return _ListFileTransfers; }
        }

        public bool boolTranslationOn
        {
            get { return _boolTranslationOn; }
        }
        #endregion

        #region Conversations
        private void AddConversation(Control _Conversation, string _Key, string _Title)
        {
            _Conversation.Name = _Key;
            _Conversation.Dock = DockStyle.Fill;
            TabPage _Page = new TabPage(_Title);
            _Page.Controls.Add(_Conversation);
            tabConversations.TabPages.Add(_Page);
            _ConversationControls.Add(_Conversation);
        }

        /// <summary>
        /// The conversation control with this key (case ignored), or null.
        /// </summary>
        public object GetChatUserControl(string _Key)
        {
            foreach (Control c in _ConversationControls)
            {
                if (c != null && string.Compare(c.Name, _Key, true) == 0)
                {
                    return c;
                }
            }
            return null;
        }

        private ctrlWebChat GetWebChat(string _Key)
        {
            return GetChatUserControl(_Key) as ctrlWebChat;
        }

        /// <summary>
        /// Hands an incoming line to the conversation with this key: an oChatRequestMessage for a
        /// web chat, an oOperatorMessage for an operator chat, the text and the AIM contact for AIM
        /// and ICQ.
        /// </summary>
        public void AddConversationMessage(TreeItem.Item_Type _Type, object _Message, object _User, string _Key)
        {
            object c = GetChatUserControl(_Key);
            if (c == null || _Message == null)
            {
                return;
            }
            switch (_Type)
            {
                case TreeItem.Item_Type.ChatUsr:
                    ((ctrlWebChat)c).DisplayMessage((oChatRequestMessage)_Message);
                    break;
                case TreeItem.Item_Type.OperatorUsr:
                    ((ctrlOperatorToOperatorChat)c).DisplayMessage(_Message);
                    break;
                case TreeItem.Item_Type.SyraLinB2BUser:
                    ((ctrlBusinessToBusinessChat)c).DisplayMessage(_Message);
                    break;
                case TreeItem.Item_Type.AIMUser:
                    ((ctrlAimChat)c).DisplayMessage(Convert.ToString(_Message), _User is AIM.Contact ? ((AIM.Contact)_User).Name : _PeerName);
                    break;
                case TreeItem.Item_Type.ICQUser:
                    ((ctrlICQChat)c).DisplayMessage(Convert.ToString(_Message), _User is AIM.Contact ? ((AIM.Contact)_User).Name : _PeerName);
                    break;
            }
            tabConversations.SelectedTab = (TabPage)((Control)c).Parent;
        }

        /// <summary>
        /// Previous conversations of the visitor, shown in the web chat.
        /// </summary>
        public void fnShowChatHistory(string _History)
        {
            foreach (Control c in _ConversationControls)
            {
                if (c is ctrlWebChat)
                {
                    ((ctrlWebChat)c).ShowChatHistory(_History);
                }
            }
        }

        /// <summary>
        /// Ownership of the visitor's chat was taken again while this window was open: the web chat
        /// takes the new request and can send again.
        /// </summary>
        public void UpdateUserInformation(TreeItem.Item_Type _Type, object _UserObject, object _Visitor, string _Key)
        {
            ctrlWebChat c = GetWebChat(_Key);
            if (_Type == TreeItem.Item_Type.ChatUsr && c != null && _UserObject is oChatRequest)
            {
                c.EnableSession_SendMessage(true, (oChatRequest)_UserObject);
            }
        }

        /// <summary>
        /// The chat is engaged to this operator (an invitation reached the visitor), so the
        /// operator can write.
        /// </summary>
        public void UpdateOperatorEngagement(oChatRequest _ChatRequest, object _Visitor, string _Key)
        {
            ctrlWebChat c = GetWebChat(_Key);
            if (c != null && _ChatRequest != null)
            {
                c.EnableSession_SendMessage(true, _ChatRequest);
            }
        }

        public void UpdateChatHelpStatusChanged(oChatRequest _ChatRequest, object _Visitor, string _Key)
        {
            ctrlWebChat c = GetWebChat(_Key);
            if (c != null)
            {
                c.ChatRequestStatusChanged(_ChatRequest);
            }
        }

        public void UpdateTransferMenus(oOperator _Operator, oOperatorPresenceChange _PresenceChange)
        {
            foreach (Control c in _ConversationControls)
            {
                if (c is ctrlWebChat && _Operator != null && _PresenceChange != null)
                {
                    ((ctrlWebChat)c).UpdateTransferOperator(_Operator, _PresenceChange.Presence);
                }
            }
        }
        #endregion

        #region Status Bar
        private delegate void dgSetText(string text);
        private delegate void dgSetTyping(int isTyping);

        /// <summary>
        /// 1 shows "name is typing...", anything else clears it; safe from any thread.
        /// </summary>
        public void SetTypingIndicator_BG(int _IsTyping)
        {
            try
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new dgSetTyping(SetTypingIndicator_BG), _IsTyping);
                    return;
                }
                lblTypingIndicator.Text = _IsTyping == 1 ? _PeerName + " is typing..." : "";
            }
            catch
            {
            }
        }

        /// <summary>
        /// The conversation's running time, e.g. "5m7s"; called from the controls' timer threads.
        /// </summary>
        public void SetDuration_BG(string _Text)
        {
            try
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new dgSetText(SetDuration_BG), _Text);
                    return;
                }
                _Duration = _Text;
                lblDuration.Text = "Duration: " + _Text;
            }
            catch
            {
            }
        }
        #endregion

        #region File Transfers
        public void AddFileTransferRequest(TreeItem.Item_Type _Type, ctrlFileTransfer.FileTransferType _TransferType, object _TransferKey, string _IP, string _FileName, uint _FileSize)
        {
            if (_TransferKey == null || _ListFileTransfers.ContainsKey(_TransferKey))
            {
                return;
            }
            ctrlFileTransfer _Transfer = new ctrlFileTransfer(_TransferType, _MainForm, this, _IP, _FileName, _FileSize, _TransferKey, _Type);
            _ListFileTransfers.Add(_TransferKey, _Transfer);
            if (_TabTransfers == null)
            {
                _FlowTransfers = new FlowLayoutPanel();
                _FlowTransfers.Dock = DockStyle.Fill;
                _FlowTransfers.FlowDirection = FlowDirection.TopDown;
                _FlowTransfers.WrapContents = false;
                _FlowTransfers.AutoScroll = true;
                _TabTransfers = new TabPage();
                _TabTransfers.Controls.Add(_FlowTransfers);
                tabConversations.TabPages.Add(_TabTransfers);
            }
            _FlowTransfers.Controls.Add(_Transfer);
            RefreshTransferTab();
            tabConversations.SelectedTab = _TabTransfers;
        }

        public void RefreshTransferTab()
        {
            if (_TabTransfers != null)
            {
                _TabTransfers.Text = "File Transfers (" + _ListFileTransfers.Count + ")";
                _TabTransfers.Refresh();
            }
        }

        /// <summary>
        /// Takes the row out of the list and the tab; the tab goes when it is empty.
        /// </summary>
        public void RemoveFileTransferRequest(ctrlFileTransfer _Transfer)
        {
            int i = _ListFileTransfers.IndexOfValue(_Transfer);
            if (i > -1)
            {
                _ListFileTransfers.RemoveAt(i);
            }
            if (_FlowTransfers != null)
            {
                _FlowTransfers.Controls.Remove(_Transfer);
            }
            if (_TabTransfers != null && _ListFileTransfers.Count == 0)
            {
                tabConversations.TabPages.Remove(_TabTransfers);
                _TabTransfers.Dispose();
                _TabTransfers = null;
                _FlowTransfers = null;
            }
            RefreshTransferTab();
        }

        /// <summary>
        /// AIM and ICQ transfers go through their OSCAR client, keyed by the transfer's cookie.
        /// </summary>
        public void AcceptFileTransferRequest(ctrlFileTransfer _Transfer, string _SaveLocation)
        {
            AIM.OscarChatClient _Oscar = OscarClient();
            if (_Oscar != null && _Transfer.TransferID is csammisrun.OscarLib.Cookie)
            {
                _Oscar.AcceptFileTransfer((csammisrun.OscarLib.Cookie)_Transfer.TransferID, _SaveLocation);
            }
        }

        public void CancelFileTransferRequest(ctrlFileTransfer _Transfer)
        {
            AIM.OscarChatClient _Oscar = OscarClient();
            if (_Oscar != null && _Transfer.TransferID is csammisrun.OscarLib.Cookie)
            {
                _Oscar.CancelFileTransfer((csammisrun.OscarLib.Cookie)_Transfer.TransferID);
            }
        }

        private AIM.OscarChatClient OscarClient()
        {
            if (_MainForm == null) return null;
            if (_ChatType == TreeItem.Item_Type.AIMUser) return _MainForm.AIMClient;
            if (_ChatType == TreeItem.Item_Type.ICQUser) return _MainForm.ICQClient;
            return null;
        }

        /// <summary>
        /// Orders keys by their text, so keys of types without an ordering (such as OSCAR cookies)
        /// can be stored.
        /// </summary>
        private class KeyTextComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                return string.CompareOrdinal(Convert.ToString(x), Convert.ToString(y));
            }
        }
        #endregion

        #region Salesforce
        public void ShowSalesForceUserControl(ctrlWebChat _WebChat)
        {
            if (_SalesForce == null)
            {
                _SalesForce = new ctrlSalesforce(this, _WebChat.UserObject, _MainForm != null ? _MainForm.MyAuthItem : null, _ConversationControls);
                _SalesForce.Dock = DockStyle.Fill;
                splitChat.Panel2.Controls.Add(_SalesForce);
            }
            if (splitChat.Panel2Collapsed)
            {
                Width += 420;
                splitChat.Panel2Collapsed = false;
                splitChat.SplitterDistance = Math.Max(splitChat.Panel1MinSize, splitChat.Width - 420);
            }
        }

        public void HideSalesForceUserControl()
        {
            if (!splitChat.Panel2Collapsed)
            {
                splitChat.Panel2Collapsed = true;
                Width = Math.Max(MinimumSize.Width, Width - 420);
            }
        }

        /// <summary>
        /// A lead created in Salesforce from this chat is recorded on the server.
        /// </summary>
        public void InsertSalesForceLeadDetails(oSalesForce _SalesForceItem)
        {
            if (_MainForm != null && _MainForm.CS_AGSXMPP_Client != null && _SalesForceItem != null)
            {
                _MainForm.CS_AGSXMPP_Client.SendSalesLead(_SalesForceItem);
            }
        }
        #endregion

        #region Translation
        /// <summary>
        /// The translation bar shows only while the Language Translation feature is active; when
        /// it goes away, translation is switched off.
        /// </summary>
        public void UpdateFeatureLanguageTranslation()
        {
            bool active = FeatureManager.IsActiveFeature((int)FeatureOnDemandTypes.LanguageTranslation);
            toolStripTranslation.Visible = active;
            if (active)
            {
                UpdateComboBoxLanguagePairs();
            }
            else if (btnTranslate.Checked)
            {
                btnTranslate.Checked = false;
            }
        }

        /// <summary>
        /// Reloads the installed language pairs, keeping the chosen one when it is still there.
        /// </summary>
        public void UpdateComboBoxLanguagePairs()
        {
            string _Selected = Convert.ToString(cmbLanguagePairs.SelectedItem);
            cmbLanguagePairs.Items.Clear();
            if (CS_LanguagePairs.LoadLanguagePairs() && CS_LanguagePairs._LanguagePairList != null)
            {
                foreach (object pair in CS_LanguagePairs._LanguagePairList)
                {
                    if (Convert.ToString(pair) != "")
                        cmbLanguagePairs.Items.Add(pair.ToString());
                }
            }
            cmbLanguagePairs.SelectedIndex = cmbLanguagePairs.Items.IndexOf(_Selected);
        }

        private void btnTranslate_CheckedChanged(object sender, EventArgs e)
        {
            ApplyTranslation();
        }

        private void cmbLanguagePairs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (btnTranslate.Checked)
            {
                ApplyTranslation();
            }
        }

        /// <summary>
        /// Switches every conversation that can translate to the chosen pair, or back to none.
        /// </summary>
        private void ApplyTranslation()
        {
            _boolTranslationOn = btnTranslate.Checked && cmbLanguagePairs.SelectedIndex > -1;
            string _Pair = Convert.ToString(cmbLanguagePairs.SelectedItem);
            foreach (Control c in _ConversationControls)
            {
                System.Reflection.MethodInfo m = c.GetType().GetMethod("UpdateELDELIATranslation");
                if (m != null)
                {
                    try
                    {
                        m.Invoke(c, new object[] { _boolTranslationOn ? new ELDELIA.Translation() : null, _boolTranslationOn, _Pair });
                    }
                    catch
                    {
                    }
                }
            }
        }
        #endregion

        #region Screen Sharing
        /// <summary>
        /// Warns that the other operator will see this screen, then sends the link of the sharing
        /// session the operator started, as "[G2A Sharing Screen With Operator:],&lt;link&gt;".
        /// </summary>
        public void ShowG2A_WarningBox()
        {
            DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
            if (DevComponents.DotNetBar.MessageBoxEx.Show(this, "The other operator will be able to see your screen.\r\nStart your screen sharing session first, then paste its link.\r\n\r\nContinue?", "Share Screen", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            string _Link = Microsoft.VisualBasic.Interaction.InputBox("Link of your screen sharing session:", "Share Screen", "https://", -1, -1);
            Uri _Uri;
            if (!Uri.TryCreate(_Link, UriKind.Absolute, out _Uri) || (_Uri.Scheme != Uri.UriSchemeHttp && _Uri.Scheme != Uri.UriSchemeHttps) || _Link.IndexOf(',') > -1)
            {
                return;
            }
            foreach (Control c in _ConversationControls)
            {
                if (c is ctrlOperatorToOperatorChat)
                {
                    ((ctrlOperatorToOperatorChat)c).PushG2A_ScreenShareURL("[G2A Sharing Screen With Operator:]," + _Uri.AbsoluteUri);
                }
            }
        }
        #endregion

        #region Window
        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        [DllImport("user32.dll", EntryPoint = "FlashWindowEx")]
        private static extern bool FlashWindowEx_API(ref FLASHWINFO pwfi);

        /// <summary>
        /// Flashes the caption and taskbar button until the window comes to the front. Where
        /// user32 is missing (Mono on Linux) it does nothing.
        /// </summary>
        public bool FlashWindowEx(IntPtr hWnd)
        {
            if (_FlashUnavailable)
            {
                return false;
            }
            try
            {
                FLASHWINFO fi = new FLASHWINFO();
                fi.cbSize = (uint)Marshal.SizeOf(fi);
                fi.hwnd = hWnd;
                fi.dwFlags = 3 | 12; // FLASHW_ALL | FLASHW_TIMERNOFG
                return FlashWindowEx_API(ref fi);
            }
            catch
            {
                _FlashUnavailable = true;
                return false;
            }
        }

        /// <summary>
        /// The conversation opacity of the settings, applied while the window is in the background.
        /// </summary>
        public void SetChatFormOpacity()
        {
            try
            {
                Opacity = (double)Settings.decConversationsOpacity;
            }
            catch
            {
            }
        }

        private void frmChatContainer_Activated(object sender, EventArgs e)
        {
            Opacity = 1;
            tabConversations_SelectedIndexChanged(null, null);
        }

        private void frmChatContainer_Deactivate(object sender, EventArgs e)
        {
            SetChatFormOpacity();
        }

        private void tabConversations_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabConversations.SelectedTab != null && tabConversations.SelectedTab.Controls.Count > 0)
            {
                System.Reflection.MethodInfo m = tabConversations.SelectedTab.Controls[0].GetType().GetMethod("SetOutgoingFocus");
                if (m != null)
                {
                    try { m.Invoke(tabConversations.SelectedTab.Controls[0], null); } catch { }
                }
            }
        }

        /// <summary>
        /// Each conversation is closed the way its network needs (web chats end and keep their
        /// transcript, operator chats are archived, IM sessions are closed and logged).
        /// </summary>
        private void frmChatContainer_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (Control c in _ConversationControls)
            {
                try
                {
                    switch (c.GetType().Name)
                    {
                        case "ctrlWebChat": ((ctrlWebChat)c).EndSession(); break;
                        case "ctrlOperatorToOperatorChat": ((ctrlOperatorToOperatorChat)c).ArchiveConversation(_Duration); break;
                        case "ctrlAimChat": ((ctrlAimChat)c).AIMSessionClosed(); break;
                        case "ctrlICQChat": ((ctrlICQChat)c).ICQSessionClosed(); break;
                        case "ctrlYahooChat": ((ctrlYahooChat)c).YahooSessionClosed(); break;
                        case "ctrlMSNChat": ((ctrlMSNChat)c).MSNSessionClosed(); break;
                        case "ctrlGoogleTalkChat": ((ctrlGoogleTalkChat)c).GoogleSessionClosed(); break;
                        case "ctrlJabberChat": ((ctrlJabberChat)c).JabberSessionClosed(); break;
                    }
                    System.Reflection.MethodInfo m = c.GetType().GetMethod("StopDurationTimer");
                    if (m != null) m.Invoke(c, null);
                }
                catch
                {
                }
            }
        }

        private void frmChatContainer_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_MainForm != null)
            {
                _MainForm.ChathWnd_Closed(Name, _ChatType);
            }
        }
        #endregion
    }
}
