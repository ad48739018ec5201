/*
 * Wires the MSN, Yahoo and Skype libraries into the main window's contact tree and chat windows.
 * Each Load*Hooks method subscribes its handlers and does nothing while its library object is
 * null; the MSN and Yahoo Unload methods remove the same set again. Handlers that arrive off the
 * UI thread call themselves again on it, through Invoke or, for Skype, through BeginInvoke. Chat
 * windows live in _frmCollection under the key "frmChatContainer_" + own user name + "_" + other
 * user, and are created on the first message. Buddy nodes are found by name and medium under both
 * the offline and the contacts nodes.
 */
using System;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using DevComponents.DotNetBar;
using SyraLin.Objects;
using SyraLin.UserControls.Conversation_Controls;

namespace SyraLin
{
    public partial class frmMainhWnd
    {
        /// <summary>
        /// The settings panels reach the connection under this name.
        /// </summary>
        public ClientAPI.ClientP csConnection
        {
            // Gives back the same object as _Client.
            get { return _Client; }
        }

        #region Disconnect notices

        /// <summary>
        /// The disconnect menus raise these before clearing the tree; the open Google and Jabber
        /// chat windows listen on GoogleDisconnected and JabberDisconnected.
        /// </summary>
        private OnGoogleDisconnected _remove_buddies_google_event
        {
            // Read-only alias that gives back GoogleDisconnected as it stands when read.
            get { return GoogleDisconnected; }
        }

        private OnJabberDisconnected _remove_buddies_jabber_event
        {
            get { return JabberDisconnected; }
        }

        private void gmail_OnSaslStart(object sender, agsXMPP.SaslEventArgs args)
        {
        }

        #endregion

        #region MSN Hooks

        /// <summary>
        /// ContactStatusChanged is routed to the ContactOnline handler, so any status change
        /// updates the contact and re-picks its online or away icon.
        /// </summary>
        private void LoadMsnHooks()
        {
            if (messenger == null) return;
            messenger.Nameserver.SignedOff += new EventHandler(Nameserver_SignedOff);
            messenger.Nameserver.AuthenticationError += new XihSolutions.DotMSN.HandlerExceptionEventHandler(Nameserver_AuthenticationError);
            messenger.Nameserver.ContactOnline += new XihSolutions.DotMSN.ContactChangedEventHandler(Nameserver_ContactOnline);
            messenger.Nameserver.ContactStatusChanged += new XihSolutions.DotMSN.ContactChangedEventHandler(Nameserver_ContactOnline);
            messenger.Nameserver.ContactOffline += new XihSolutions.DotMSN.ContactChangedEventHandler(Nameserver_ContactOffline);
            messenger.ConversationCreated += new XihSolutions.DotMSN.ConversationCreatedEventHandler(messenger_ConversationCreated);
        }

        /// <summary>
        /// Removing a newly created delegate works because delegate removal matches on target and
        /// method; this list must mirror LoadMsnHooks, or handlers stay attached.
        /// </summary>
        private void UnloadMsnHooks()
        {
            if (messenger == null) return;
            messenger.Nameserver.SignedOff -= new EventHandler(Nameserver_SignedOff);
            messenger.Nameserver.AuthenticationError -= new XihSolutions.DotMSN.HandlerExceptionEventHandler(Nameserver_AuthenticationError);
            messenger.Nameserver.ContactOnline -= new XihSolutions.DotMSN.ContactChangedEventHandler(Nameserver_ContactOnline);
            messenger.Nameserver.ContactStatusChanged -= new XihSolutions.DotMSN.ContactChangedEventHandler(Nameserver_ContactOnline);
            messenger.Nameserver.ContactOffline -= new XihSolutions.DotMSN.ContactChangedEventHandler(Nameserver_ContactOffline);
            messenger.ConversationCreated -= new XihSolutions.DotMSN.ConversationCreatedEventHandler(messenger_ConversationCreated);
        }

        private void Nameserver_ContactOnline(object sender, XihSolutions.DotMSN.ContactEventArgs e)
        {
            AddMSNUserToList_BG(e.Contact);
        }

        private void Nameserver_ContactOffline(object sender, XihSolutions.DotMSN.ContactEventArgs e)
        {
            RemoveMSNUserFromList_BG(e.Contact);
        }

        private void Nameserver_SignedOff(object sender, EventArgs e)
        {
            SetMSNServerSignOff_BG();
        }

        private void Nameserver_AuthenticationError(object sender, XihSolutions.DotMSN.ExceptionEventArgs e)
        {
            // Only the exception's message text reaches the user.
            SetMSNFailedLogin_BG(e.Exception.Message);
        }

        private void messenger_ConversationCreated(object sender, XihSolutions.DotMSN.ConversationCreatedEventArgs e)
        {
            CreateConversation_BG(e.Conversation);
        }

        /// <summary>
        /// Adds the contact to the tree, or updates it, with the online or away icon. Contacts are
        /// keyed by their mail address and carry the DotMSN contact, as HandleMSN_TreeItems expects.
        /// </summary>
        private void AddMSNUserToList_BG(XihSolutions.DotMSN.Contact contact)
        {
            // Invoke waits, so the library's thread is held until the tree update is done on the
            // UI thread.
            if (this.treeItems.InvokeRequired)
            {
                this.Invoke(new AddMSNUserToList(AddMSNUserToList_BG), new object[] { contact });
                return;
            }
            this.treeItems.SuspendLayout();
            // The contact is matched by its mail address as an MSN user, in either the offline or
            // the contacts group.
            Node node = BuddySystem.GetBuddyFromTree(_OfflineContactsNode, _ContactsNode, contact.Mail, Buddy.Medium.MSNUser);
            if (node == null)
            {
                // An unknown contact is first stored in BuddyManager, with its mail address passed
                // as both of the first two arguments.
                BuddyManager.AddContact(contact.Mail, contact.Mail, false, Buddy.Medium.MSNUser);
                node = new Node();
                node.Text = contact.Mail;
                // The key must be the Buddy itself: the cast just after this block depends on it.
                node.Key = BuddyManager.FindBuddy(contact.Mail, Buddy.Medium.MSNUser);
                AddBuddy(node);
            }
            ((Buddy)node.Key).contact_object = contact;
            // Only the Away presence gives the away icon; every other status, busy included, shows
            // online, while the item status is always set online.
            ChangeTreeMediumStatusIcon(node, contact.Status == XihSolutions.DotMSN.PresenceStatus.Away ? TreeMediumStatusIcon.Away : TreeMediumStatusIcon.Online);
            ChangeTreeItemStatus(node, TreeMediumStatusIcon.Online);
            BuddySystem.HandleOfflineToOnlineBuddy(_OfflineContactsNode, _ContactsNode, node);
            this.treeItems.ResumeLayout();
        }

        private void RemoveMSNUserFromList_BG(XihSolutions.DotMSN.Contact contact)
        {
            if (this.treeItems.InvokeRequired)
            {
                this.Invoke(new RemoveMSNUserFromList(RemoveMSNUserFromList_BG), new object[] { contact });
                return;
            }
            Node node = BuddySystem.GetBuddyFromTree(_OfflineContactsNode, _ContactsNode, contact.Mail, Buddy.Medium.MSNUser);
            // An offline notice for a contact that is not in the tree is ignored.
            if (node == null) return;
            ((Buddy)node.Key).contact_object = null;
            ChangeTreeMediumStatusIcon(node, TreeMediumStatusIcon.Offline);
            ChangeTreeItemStatus(node, TreeMediumStatusIcon.Offline);
            BuddySystem.HandleOnlineToOfflineBuddy(_OfflineContactsNode, _ContactsNode, node);
        }

        /// <summary>
        /// A refused sign-in ends like a sign-off: mnuMSNConnect_Click has already shown MSN as
        /// connected before the answer came.
        /// </summary>
        private void SetMSNFailedLogin_BG(string text)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetMSNFailedLogin(SetMSNFailedLogin_BG), new object[] { text });
                return;
            }
            // The tree and menus are reset before the modal box opens, so they are already correct
            // while it waits.
            SetMSNServerSignOff_BG();
            MessageBoxEx.EnableGlass = false;
            MessageBoxEx.Show(text, "MSN sign-in failed");
        }

        private void SetMSNServerSignOff_BG()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetMSNServerSignOff(SetMSNServerSignOff_BG));
                return;
            }
            // Re-enables Connect and disables Disconnect, Add Contact and Set Status, so only a
            // new sign-in can be started.
            bMSNConnected = false;
            ClearMSNTreeItems();
            mnuMSNConnect.Enabled = true;
            mnuMSNDisconnect.Enabled = false;
            mnuMSNAddContact.Enabled = false;
            mnuMSNSetStatus.Enabled = false;
            ChangeMediumStatus(TreeItem.Item_Type.MSNUser, Medium_Status.Offline);
        }

        /// <summary>
        /// A conversation another user started with us: its messages are hooked and its window is
        /// opened, or the open window takes the new conversation. Conversations started here are
        /// hooked by HandleMSN_TreeItems and have no contact yet.
        /// </summary>
        private void CreateConversation_BG(XihSolutions.DotMSN.Conversation conversation)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new CreateConversationDelegate(CreateConversation_BG), new object[] { conversation });
                return;
            }
            // A switchboard with no contacts is ignored; otherwise only its first contact is
            // treated as the peer.
            if (conversation.Switchboard.Contacts.Count == 0) return;
            XihSolutions.DotMSN.Contact contact = conversation.Switchboard.Contacts[0];
            // The handler is attached once per conversation, because each conversation brings its
            // own switchboard.
            conversation.Switchboard.TextMessageReceived += new XihSolutions.DotMSN.TextMessageReceivedEventHandler(MSNTextMessageReceived);

            if (_frmCollection == null) _frmCollection = new FormCollections();
            // For example, own name "me@x" and contact "bob@y" give "frmChatContainer_me@x_bob@y";
            // MSNTextMessageReceived builds the same key from the sender, so the two must match.
            string strFormKey = "frmChatContainer_" + Settings.strMSNUsername + "_" + contact.Mail;
            frmChatContainer frm = (frmChatContainer)_frmCollection.GetRibbonFormByName(strFormKey);
            bool isNew = frm == null;
            if (isNew)
                frm = new frmChatContainer(this, TreeItem.Item_Type.MSNUser, contact, contact.Mail, "", false, strFormKey);
            ctrlMSNChat UC = frm.GetChatUserControl(strFormKey) as ctrlMSNChat;
            // If the window holds no MSN chat control, a newly built window is neither stored nor
            // shown.
            if (UC == null) return;
            UC.SetMSNParameters(conversation, contact, contact.Mail, "");
            // An open window only takes the new conversation; it is not shown again.
            if (isNew)
            {
                _frmCollection.Add(frm);
                frm.Show();
            }
        }

        /// <summary>
        /// Hands a received MSN message to the chat window of its sender.
        /// </summary>
        private void MSNTextMessageReceived(object sender, XihSolutions.DotMSN.TextMessageEventArgs e)
        {
            try
            {
                // A message whose sender has no open window is dropped; this path never opens one.
                string strFormKey = "frmChatContainer_" + Settings.strMSNUsername + "_" + e.Sender.Mail;
                frmChatContainer frm = _frmCollection == null ? null : (frmChatContainer)_frmCollection.GetRibbonFormByName(strFormKey);
                ctrlMSNChat UC = frm == null ? null : frm.GetChatUserControl(strFormKey) as ctrlMSNChat;
                if (UC != null)
                    UC.MSNClient_PrivateMessage(e.Sender.Mail, e.Message.Text);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        public void OnMSNClosed(string name, Buddy _buddy)
        {
            EndIMChat(name, _buddy, Buddy.Medium.MSNUser);
        }

        /// <summary>
        /// A closed chat window takes the buddy's node off the chatting icon.
        /// </summary>
        private void EndIMChat(string name, Buddy _buddy, Buddy.Medium medium)
        {
            try
            {
                // The chatting flag is cleared even when the buddy's node is not found.
                if (_buddy != null) _buddy.IsChatting = 0;
                Node node = BuddySystem.GetBuddyFromTree(_OfflineContactsNode, _ContactsNode, name, medium);
                // A status string of exactly "away" gives the away icon; any other value shows
                // online.
                if (node != null)
                    ChangeTreeMediumStatusIcon(node, ((Buddy)node.Key).status == "away" ? TreeMediumStatusIcon.Away : TreeMediumStatusIcon.Online);
            }
            catch { }
        }

        #endregion

        #region Yahoo Hooks

        /// <summary>
        /// Subscribes the six Yahoo events; UnloadYahooHooks must remove the same six.
        /// </summary>
        private void LoadYahooHooks()
        {
            if (yahoo == null) return;
            yahoo.PrivateMessage += new Yahoo.ChatEventHandler(yahoo_PrivateMessage);
            yahoo.PresenceChange += new Yahoo.ContactPresenceHandler(yahoo_PresenceChange);
            yahoo.NewMailReceived += new Yahoo.ChatEventHandler(yahoo_NewMailReceived);
            yahoo.FriendRequest += new Yahoo.ChatEventHandler(yahoo_FriendRequest);
            yahoo.AddBuddyConfirm += new Yahoo.ChatEventHandler(yahoo_AddBuddyConfirm);
            yahoo.RemoveBuddyConfirm += new Yahoo.ChatEventHandler(yahoo_RemoveBuddyConfirm);
        }

        private void UnloadYahooHooks()
        {
            if (yahoo == null) return;
            yahoo.PrivateMessage -= new Yahoo.ChatEventHandler(yahoo_PrivateMessage);
            yahoo.PresenceChange -= new Yahoo.ContactPresenceHandler(yahoo_PresenceChange);
            yahoo.NewMailReceived -= new Yahoo.ChatEventHandler(yahoo_NewMailReceived);
            yahoo.FriendRequest -= new Yahoo.ChatEventHandler(yahoo_FriendRequest);
            yahoo.AddBuddyConfirm -= new Yahoo.ChatEventHandler(yahoo_AddBuddyConfirm);
            yahoo.RemoveBuddyConfirm -= new Yahoo.ChatEventHandler(yahoo_RemoveBuddyConfirm);
        }

        private void yahoo_PresenceChange(object sender, Yahoo.ContactPresenceArgs e)
        {
            YahooUserPresenceChange_BG(e);
        }

        private void yahoo_PrivateMessage(object sender, Yahoo.ChatEventArgs e)
        {
            // The event's ID is used as the sender's user name.
            OpenChatConversationWindow_BG(e.ID, e);
        }

        /// <summary>
        /// Opens (or finds) the Yahoo chat window for the user and shows the event's text in it.
        /// The window key is the one HandleYahoo_TreeItems uses.
        /// </summary>
        private void OpenChatConversationWindow_BG(string strUserName, Yahoo.ChatEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OpenChatConversationWindow(OpenChatConversationWindow_BG), new object[] { strUserName, e });
                return;
            }
            try
            {
                if (_frmCollection == null) _frmCollection = new FormCollections();
                // Built the same way as the MSN key, but with the Yahoo user name.
                string strFormKey = "frmChatContainer_" + Settings.strYahooUsername + "_" + strUserName;
                frmChatContainer frm = (frmChatContainer)_frmCollection.GetRibbonFormByName(strFormKey);
                if (frm == null)
                {
                    frm = new frmChatContainer(this, TreeItem.Item_Type.YahooUser, BuddyManager.FindBuddy(strUserName, Buddy.Medium.YahooUser), strUserName, "", false, strFormKey);
                    ctrlYahooChat newChat = frm.GetChatUserControl(strFormKey) as ctrlYahooChat;
                    if (newChat == null) return;
                    // The close and send handlers are attached only when the window is created, so
                    // a reused window never gets them twice.
                    newChat.OnYahooSessionClosed += new ctrlYahooChat.Yahoo_Session_Closed(OnYahooSessionClosed);
                    newChat.OnYahooSendMessage += new ctrlYahooChat.Yahoo_Send_Message(OnYahooSendMessage);
                    _frmCollection.Add(frm);
                    frm.Show();
                }

                // Every incoming message, to a new or an existing window, sets the buddy's
                // chatting flag and icon.
                Node node = BuddySystem.GetBuddyFromTree(_OfflineContactsNode, _ContactsNode, strUserName, Buddy.Medium.YahooUser);
                if (node != null)
                {
                    ((Buddy)node.Key).IsChatting = 1;
                    ChangeTreeMediumStatusIcon(node, TreeMediumStatusIcon.Chatting);
                }

                ctrlYahooChat chat = frm.GetChatUserControl(strFormKey) as ctrlYahooChat;
                // Text is passed on only when the event and its data are present; otherwise the
                // window is just opened or found.
                if (chat != null && e != null && e.Data != null)
                    chat.yahoochatClient_PrivateMessage(strUserName, e.Data.ToString());
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void OnYahooSendMessage(string name, string message)
        {
            try
            {
                // With no Yahoo connection the message is not sent and no error is raised.
                if (yahoo != null)
                    yahoo.SendInstantMessage(message, name);
            }
            catch { }
        }

        private void OnYahooSessionClosed(string name, Buddy _buddy)
        {
            EndIMChat(name, _buddy, Buddy.Medium.YahooUser);
        }

        #endregion

        #region Skype Hooks

        private void LoadSkypeHooks()
        {
            // Subscribes five Skype events; nothing happens while the Skype object is null.
            if (this.m_objSkype == null) return;
            this.m_objSkype.UserStatusChanged += new SKYPEAPILib._IAccessEvents_UserStatusChangedEventHandler(this.m_objSkype_UserStatusChanged);
            this.m_objSkype.APIStatusChanged += new SKYPEAPILib._IAccessEvents_APIStatusChangedEventHandler(this.m_objSkype_APIStatusChanged);
            this.m_objSkype.OnlineStatusChanged += new SKYPEAPILib._IAccessEvents_OnlineStatusChangedEventHandler(this.m_objSkype_OnlineStatusChanged);
            this.m_objSkype.ChatMessageReceived += new SKYPEAPILib._IAccessEvents_ChatMessageReceivedEventHandler(this.m_objSkype_ChatMessageReceived);
            this.m_objSkype.CallStatusChanged += new SKYPEAPILib._IAccessEvents_CallStatusChangedEventHandler(this.m_objSkype_CallStatusChanged);
        }

        /// <summary>
        /// Skype chats run in Skype's own window: the first message of a chat opens it and marks
        /// the buddy as chatting until m_objSkype_SessionClosed forgets the user.
        /// </summary>
        private void m_objSkype_ChatMessageReceived(SKYPEAPILib.User pUser, string Body)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke returns at once, so the Skype thread does not wait for this handler
                // to finish.
                this.BeginInvoke(new SKYPEAPILib._IAccessEvents_ChatMessageReceivedEventHandler(m_objSkype_ChatMessageReceived), new object[] { pUser, Body });
                return;
            }
            try
            {
                // Only a user's first message acts; later ones return here because Skype's window
                // already shows them.
                if (listSkypeChatClients.ContainsKey(pUser.Handle)) return;
                listSkypeChatClients.Add(pUser.Handle, pUser);

                Node node = BuddySystem.GetBuddyFromTree(_OfflineContactsNode, _ContactsNode, pUser.Handle, Buddy.Medium.SkypeUser);
                if (node != null)
                {
                    ((Buddy)node.Key).IsChatting = 1;
                    ChangeTreeMediumStatusIcon(node, TreeMediumStatusIcon.Chatting);
                }
                // Opens Skype's own chat dialog for the user with empty text.
                m_objSkype.OpenIMDialog(pUser.Handle, "");
            }
            catch (Exception ex)
            {
                // A failure is written to the event log instead of being raised.
                ClientAPI.EventLogging.WriteEvent("Skype:ChatMessageReceived", ex);
            }
        }

        #endregion

        /// <summary>
        /// Starts a chat with a web visitor shown in the grid, found by its visitor id.
        /// </summary>
        private void ActivateChat(int visitorId, int projectId, access_chat.oInterface chatInterface, int siteId)
        {
            // Rows are scanned in order; rows whose Tag is not a visitor are skipped, the first
            // visitor with a matching id gets the invite, and with no match nothing happens.
            foreach (DataGridViewRow row in dgSiteActivity.Rows)
            {
                CSAPIOBJRef.APIObjects.oWebVisitor visitor = row.Tag as CSAPIOBJRef.APIObjects.oWebVisitor;
                if (visitor != null && visitor.Id == visitorId)
                {
                    StartChatInvite(visitor);
                    return;
                }
            }
        }
    }
}

namespace SyraLin.access_chat
{
    /// <summary>
    /// Where a chat is started from.
    /// </summary>
    public enum oInterface
    {
        /// <summary>
        /// The only value, used when a chat is started from a web visitor.
        /// </summary>
        WebVisitor
    }
}
