/*
 * Turns clicks and edits on the main window's contact tree into chat windows, and keeps that tree,
 * the mail nodes and the login state up to date. Each chat window is stored in _frmCollection
 * under a string key built from the medium, the signed-in account and the contact, so a later
 * click on the same contact reuses the window that is already open. New AIM, ICQ and Yahoo windows
 * have their chat control's send and session-closed events wired back to this form, MSN windows
 * receive a live conversation, and Skype contacts go to the Skype client's own dialog or call.
 * Methods that can be reached from other threads re-invoke themselves on the UI thread before
 * touching controls. Disconnecting logs the client off and resets the login controls; when a
 * sender is passed, it also clears the trees and the chat request boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using XihSolutions.DotMSN;
using XihSolutions.DotMSN.DataTransfer;
using AIM;

using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;
using OscarLib;
using OscarLib.Packets;
using OscarLib.Packets.SNACs.Services.ICBM;
using DevComponents.DotNetBar;


using Node = Crownwood.DotNetMagic.Controls.Node;
using TreeControl = Crownwood.DotNetMagic.Controls.TreeControl;
using CancelNodeEventArgs = Crownwood.DotNetMagic.Controls.CancelNodeEventArgs;
using NodeEventArgs = Crownwood.DotNetMagic.Controls.NodeEventArgs;
using LabelEditEventArgs = Crownwood.DotNetMagic.Controls.LabelEditEventArgs;

namespace SyraLin
{
    public partial class frmMainhWnd :
        DevComponents.DotNetBar.Office2007Form
    {
        #region getChatContainer

        /// <summary>
        /// Returns the AIM or ICQ chat window for screenName, creating it if none exists under its
        /// key. A contact missing from BuddyManager gets a modal frmUnknownContact first, and that
        /// dialog's m_bAddAndTalk choice decides whether the contact is added before the window
        /// opens. An existing window is returned as it is, without being shown or focused. Any
        /// other medium leaves frm null, so the method returns null.
        /// </summary>
        private frmChatContainer GetChatContainer(string screenName,
            Buddy.Medium client_type, AIM.Contact buddy)
        {
            frmChatContainer frm = null;

            try
            {
                // The key joins the signed-in account and the remote name. For example, own AIM
                // name "me" and screenName "pal" give "frmChatContainer_me_pal", so each pair of
                // accounts maps to at most one window in _frmCollection.
                string strFormKey = "";
                switch (client_type)
                {
                    case Buddy.Medium.AIMUser:
                        strFormKey = "frmChatContainer_" +
                            Settings.strAIMUsername + "_" + screenName;
                        // GetRibbonFormByName returns null when no form has this key, and only
                        // then is a new window built.
                        frm = (frmChatContainer)_frmCollection.GetRibbonFormByName(strFormKey);

                        if (frm == null)
                        {
                            bool bolInBuddyList = false;

                            //Check the buddy manager for a buddy list
                            if (BuddyManager.FindBuddy(screenName, Buddy.Medium.AIMUser) != null)
                            {
                                //Buddy exists
                                bolInBuddyList = true;
                            }
                            // A second lookup with the lowercased name catches buddy entries
                            // stored in lower case, so a contact saved as "pal" still matches an
                            // incoming "Pal".
                            if (BuddyManager.FindBuddy(screenName.ToLower(), Buddy.Medium.AIMUser) != null)
                            {
                                //Buddy exists
                                bolInBuddyList = true;
                            }

                            // The dialog is constructed in both cases, but it is shown modally
                            // only for unknown contacts. Its flags are read after it closes.
                            frmUnknownContact frmNewContact = new
                                frmUnknownContact(screenName);
                            if (bolInBuddyList == false)
                            {
                                frmNewContact.ShowDialog();
                            }
                            else
                            {
                                // Known buddies skip the dialog. m_bJustTalk is set directly, so
                                // the chat opens without adding the contact again, as long as the
                                // dialog leaves m_bAddAndTalk false in this case.
                                frmNewContact.m_bJustTalk = true;
                            }
                            if (frmNewContact.m_bAddAndTalk)
                            {
                                // The new contact goes into the "Buddies" group. sn.Name is then
                                // used for the authorisation request below.
                                AIM.Contact sn = AIMClient.AddContact(screenName, "Buddies");
                                // A non-null buddy argument marks this call as a callback, so an
                                // authorisation request is sent and the add is announced through
                                // OnAIMAddBuddy. With a null buddy the contact is only added.
                                if (buddy != null)
                                {
                                    //This is a callback so we need to inform the user
                                    AIMClient.SendAuthRequest(sn.Name, "");
                                    OnAIMAddBuddy(sn);
                                }

                                // The buddy is looked up again after AddContact, so the window
                                // receives the newly added entry if BuddyManager already holds it,
                                // or null otherwise.
                                frm = new frmChatContainer(this, SyraLin.Objects.TreeItem.Item_Type.AIMUser,
                                    BuddyManager.FindBuddy(screenName, Buddy.Medium.AIMUser), screenName, "", false, strFormKey);

                                object UC = frm.GetChatUserControl(strFormKey);
                                // The window is registered and shown only when it contains a chat
                                // control for this key. Otherwise the unshown frm is still
                                // returned to the caller.
                                if (UC != null)
                                {
                                    ((SyraLin.UserControls.Conversation_Controls.ctrlAimChat)UC).OnAIMSendMessage +=
                                        new UserControls.Conversation_Controls.ctrlAimChat.AIM_Send_Message(this.SendAIMMessage);
                                    ((SyraLin.UserControls.Conversation_Controls.ctrlAimChat)UC).OnAIMSessionClosed +=
                                        new UserControls.Conversation_Controls.ctrlAimChat.AIM_Session_Closed(this.OnAIMSessionClosed);

                                    // Adding the form to _frmCollection before showing it lets the
                                    // next lookup with the same key find it instead of opening a
                                    // duplicate.
                                    this._frmCollection.Add(frm);
                                    frm.Show();
                                }
                            }
                            else
                            {
                                // This branch builds the same window without adding the contact.
                                // It covers known buddies and unknown contacts for whom the dialog
                                // did not ask to add.
                                frm = new frmChatContainer(this, SyraLin.Objects.TreeItem.Item_Type.AIMUser,
                                    BuddyManager.FindBuddy(screenName, Buddy.Medium.AIMUser), screenName, "", false, strFormKey);

                                object UC = frm.GetChatUserControl(strFormKey);
                                if (UC != null)
                                {
                                    ((SyraLin.UserControls.Conversation_Controls.ctrlAimChat)UC).OnAIMSendMessage +=
                                        new UserControls.Conversation_Controls.ctrlAimChat.AIM_Send_Message(this.SendAIMMessage);
                                    ((SyraLin.UserControls.Conversation_Controls.ctrlAimChat)UC).OnAIMSessionClosed +=
                                        new UserControls.Conversation_Controls.ctrlAimChat.AIM_Session_Closed(this.OnAIMSessionClosed);

                                    this._frmCollection.Add(frm);
                                    frm.Show();
                                }

                            }

                        }
                        break;

                    // The ICQ branch repeats the AIM steps with the ICQ account name in the key,
                    // the ICQ client, the "General" contact group and the ICQ chat control events.
                    case Buddy.Medium.ICQUser:
                        strFormKey = "frmChatContainer_" +
                            Settings.strICQUsername + "_" + screenName;
                        frm = (frmChatContainer)_frmCollection.GetRibbonFormByName(strFormKey);

                        if (frm == null)
                        {
                            bool bolInBuddyList = false;

                            //Check the buddy manager for a buddy list
                            if (BuddyManager.FindBuddy(screenName, Buddy.Medium.ICQUser) != null)
                            {
                                //Buddy exists
                                bolInBuddyList = true;
                            }
                            if (BuddyManager.FindBuddy(screenName.ToLower(), Buddy.Medium.ICQUser) != null)
                            {
                                //Buddy exists
                                bolInBuddyList = true;
                            }

                            frmUnknownContact frmNewContact = new
                                frmUnknownContact(screenName);
                            if (bolInBuddyList == false)
                            {
                                frmNewContact.ShowDialog();
                            }
                            else
                            {
                                frmNewContact.m_bJustTalk = true;
                            }
                            if (frmNewContact.m_bAddAndTalk)
                            {
                                AIM.Contact sn = ICQClient.AddContact(screenName, "General");
                                if (buddy != null)
                                {
                                    //This is a callback so we need to inform the user
                                    ICQClient.SendAuthRequest(sn.Name, "");
                                    OnICQAddBuddy(sn);
                                }

                                frm = new frmChatContainer(this, SyraLin.Objects.TreeItem.Item_Type.ICQUser,
                                    BuddyManager.FindBuddy(screenName, Buddy.Medium.ICQUser), screenName, "", false, strFormKey);

                                object UC = frm.GetChatUserControl(strFormKey);
                                if (UC != null)
                                {
                                    ((SyraLin.UserControls.Conversation_Controls.ctrlICQChat)UC).OnICQSendMessage +=
                                        new UserControls.Conversation_Controls.ctrlICQChat.ICQ_Send_Message(this.SendICQMessage);
                                    ((SyraLin.UserControls.Conversation_Controls.ctrlICQChat)UC).OnICQSessionClosed +=
                                        new UserControls.Conversation_Controls.ctrlICQChat.ICQ_Session_Closed(this.OnICQSessionClosed);

                                    this._frmCollection.Add(frm);
                                    frm.Show();
                                }
                            }
                            else
                            {
                                frm = new frmChatContainer(this, SyraLin.Objects.TreeItem.Item_Type.ICQUser,
                                    BuddyManager.FindBuddy(screenName, Buddy.Medium.ICQUser), screenName, "", false, strFormKey);

                                object UC = frm.GetChatUserControl(strFormKey);
                                if (UC != null)
                                {
                                    ((SyraLin.UserControls.Conversation_Controls.ctrlICQChat)UC).OnICQSendMessage +=
                                        new UserControls.Conversation_Controls.ctrlICQChat.ICQ_Send_Message(this.SendICQMessage);
                                    ((SyraLin.UserControls.Conversation_Controls.ctrlICQChat)UC).OnICQSessionClosed +=
                                        new UserControls.Conversation_Controls.ctrlICQChat.ICQ_Session_Closed(this.OnICQSessionClosed);

                                    this._frmCollection.Add(frm);
                                    frm.Show();
                                }

                            }

                        }
                        break;

                }
                // The result is the found or new window, or null for a medium other than AIM and
                // ICQ.
                return frm;
            }
            catch (Exception ex)
            {
                // An exception in any step, including a failed cast of the chat control, is
                // discarded here and the caller receives null.
                ex.ToString();
            }

            return null;
        }

        #endregion

        #region handleColl_TreeItems

        /// <summary>
        /// Opens or restores the chat window for a SyraLin operator node, or starts a chat invite
        /// for a web visitor node. Nodes without a Tag, and Tags of any other type, are ignored.
        /// </summary>
        private void HandleSyraLin_Items(Node _ClickedNode)
        {
            if (_ClickedNode.Tag != null)
            {
                oOperator _CSOprItem;
                // Types are matched on their exact runtime class name, so a subclass of oOperator
                // falls through to the default case and nothing happens.
                switch (_ClickedNode.Tag.GetType().Name)
                {
                    case "oOperator":
                        _CSOprItem = (oOperator)_ClickedNode.Tag;
                        break;

                    case "oSyraLinB2BOperator":
                        // A B2B operator is converted into a new oOperator that holds only Email,
                        // Username and ID. Those are the fields the window key and the self check
                        // below read.
                        _CSOprItem = new oOperator();
                        _CSOprItem.Email = ((oSyraLinB2BOperator)_ClickedNode.Tag).Email;
                        _CSOprItem.Username = ((oSyraLinB2BOperator)_ClickedNode.Tag).Username;
                        _CSOprItem.ID = ((oSyraLinB2BOperator)_ClickedNode.Tag).ID;
                        break;

                    case "oWebVisitor":
                        // Web visitors use the invite flow and never reach the operator window
                        // logic.
                        StartChatInvite((oWebVisitor)_ClickedNode.Tag);
                        return;

                    default:
                        return;

                }

                string strFormKey = "";
                // The key combines both sides of the conversation. For example, operator ID 7 and
                // own UserID 3 give "frmChatContainer_7_<operator email>_3_<own email>".
                strFormKey = "frmChatContainer_" + _CSOprItem.ID.ToString() +
                    "_" + _CSOprItem.Email + "_" +
                    _MyAuthItem.UserID.ToString() +
                    "_" +
                    _MyAuthItem.Email;

                if (_frmCollection.FormExists(strFormKey) == false)
                {
                    //OK the user didn't click themselves
                    if (_CSOprItem.ID != _MyAuthItem.UserID)
                    {
                        // The operator object goes to the window, and the screen name argument is
                        // null for operator chats.
                        frmChatContainer frmChat = new frmChatContainer(this, SyraLin.Objects.TreeItem.Item_Type.OperatorUsr,
                            _CSOprItem, null, "", true, strFormKey);
                        frmChat.Show();

                        this._frmCollection.Add(frmChat);
                        frmChat = null;
                    }
                }
                else
                {
                    frmChatContainer frm = (frmChatContainer)_frmCollection.GetRibbonFormByName(strFormKey);
                    if (frm != null)
                    {
                        // A minimized window is only restored, without receiving focus. A normal
                        // window is focused and shown again if hidden. A maximized window is left
                        // untouched.
                        switch (frm.WindowState)
                        {
                            case FormWindowState.Minimized:
                                frm.WindowState = FormWindowState.Normal;
                                break;

                            case FormWindowState.Normal:
                                frm.WindowState = FormWindowState.Normal;
                                frm.Focus();
                                if (frm.Visible == false)
                                    frm.Show();
                                break;
                        }
                    }
                    frm = null;
                }
            }

        }

        #endregion

        #region HandleYahoo_TreeItems

        /// <summary>
        /// Opens or restores the Yahoo chat window for the clicked node. The key is built from the
        /// signed-in Yahoo name and the buddy's medium_info.
        /// </summary>
        private void HandleYahoo_TreeItems(Node _clickedNode)
        {
            Buddy objBuddy = null;
            try
            {
                try
                {
                    if (_clickedNode != null)
                    {
                        if (_clickedNode.Key != null)
                            objBuddy = (Buddy)treeItems.SelectedNode.Key;
                    }
                    // If no buddy was read, this dereference throws and the inner catch ends the
                    // method without opening anything.
                    string screenName = objBuddy.medium_info;
                    string strFormKey = "frmChatContainer_" + Settings.strYahooUsername + "_" + screenName;

                    if (_frmCollection.FormExists(strFormKey) == false)
                    {
                        //Change the icon status
                        objBuddy.IsChatting = 1;
                        // The buddy is flagged as chatting and its tree icon changed before the
                        // window is built, so the flag and icon are set even if the chat control
                        // turns out to be missing.
                        ChangeTreeMediumStatusIcon(_clickedNode, TreeMediumStatusIcon.Chatting);

                        // Session-closed and send events are wired only when the window contains a
                        // Yahoo chat control. Without one, the window is neither registered nor
                        // shown.
                        frmChatContainer frm = new frmChatContainer(this, SyraLin.Objects.TreeItem.Item_Type.YahooUser, objBuddy, screenName, "", true, strFormKey);
                        object UC = frm.GetChatUserControl(strFormKey);
                        if (UC != null)
                        {
                            (((SyraLin.UserControls.Conversation_Controls.ctrlYahooChat)UC)).OnYahooSessionClosed += new UserControls.Conversation_Controls.ctrlYahooChat.Yahoo_Session_Closed(OnYahooSessionClosed);
                            ((SyraLin.UserControls.Conversation_Controls.ctrlYahooChat)UC).OnYahooSendMessage +=
                                new UserControls.Conversation_Controls.ctrlYahooChat.Yahoo_Send_Message(this.OnYahooSendMessage);

                            this._frmCollection.Add(frm);
                            frm.Show();
                        }
                        UC = null;
                        frm = null;
                    }
                    else
                    {
                        if (_clickedNode != null)
                        {
                            // Reopening an existing chat switches the node to the message-window
                            // icon before the window is restored.
                            _clickedNode.ImageIndex = (int)IconIndex.WindowMsgIcon;
                            _clickedNode.SelectedImageIndex = (int)IconIndex.WindowMsgIcon;
                        }

                        frmChatContainer frm = (frmChatContainer)_frmCollection.GetRibbonFormByName(strFormKey);
                        if (frm != null)
                        {
                            switch (frm.WindowState)
                            {
                                case FormWindowState.Minimized:
                                    frm.WindowState = FormWindowState.Normal;
                                    break;

                                case FormWindowState.Normal:
                                    frm.WindowState = FormWindowState.Normal;
                                    frm.Focus();
                                    if (frm.Visible == false)
                                        frm.Show();
                                    break;
                            }
                        }
                        frm = null;
                    }
                }
                catch
                {
                    // Any exception from the steps above is absorbed here, and the click has no
                    // further effect.
                    objBuddy = null;
                }

            }
            finally
            {
                // Only the local reference is cleared. The Buddy object itself stays in the tree
                // node's Key.
                if (objBuddy != null)
                {
                    objBuddy = null;
                }
            }
        }

        #endregion

        #region HandleIM_TreeItems

        /// <summary>
        /// For a Skype node, this either places a call or opens the Skype IM dialog for the buddy.
        /// contact_object is expected to hold the Skype name as a string.
        /// </summary>
        private void HandleSkype_TreeItems(Node _clickedNode)
        {
            Buddy objBuddy = null;

            try
            {
                try
                {
                    if (_clickedNode != null)
                    {
                        if (_clickedNode.Key != null)
                            objBuddy = (Buddy)_clickedNode.Key;
                    }

                    if (objBuddy == null)
                    {
                        return;
                    }

                    // The call path is taken only when the buddy's node currently shows the Skype
                    // call icon and m_objSkypeCall is already set. Every other case falls through
                    // to the IM dialog.
                    if ((((Node)treeItems.GetNodeFromKey(objBuddy)).ImageIndex == ((int)IconIndex.SkypeCallIcon)) &&
                        (m_objSkypeCall != null))
                    {
                        try
                        {
                            m_objSkypeCall = m_objSkype.PlaceCall((string)objBuddy.contact_object);
                        }
                        catch (Exception ex)
                        {
                            // A failed call is written to the event log, and the click ends there.
                            ClientAPI.EventLogging.WriteEvent("Skype:HandleSkype_TreeItems:PlaceCall", ex);
                        }
                    }
                    else
                    {
                        if (m_objSkype != null)
                        {
                            // If contact_object is not a string, this cast throws and the outer
                            // catch swallows it, so no dialog opens.
                            string strSkypeName = (string)objBuddy.contact_object;
                            if (strSkypeName != null)
                                m_objSkype.OpenIMDialog(strSkypeName, "");
                        }
                    }
                }
                catch
                {
                    objBuddy = null;
                }

            }
            finally
            {
                if (objBuddy != null)
                {
                    objBuddy = null;
                }
            }
        }

        /// <summary>
        /// Runs when a Skype chat session ends. It clears the chatting flag and forgets the
        /// session's client entry.
        /// </summary>
        void m_objSkype_SessionClosed(string strUserName)
        {
            try
            {
                //Change the icon status
                if (treeItems.SelectedNode.Key != null)
                {
                    // The flag is cleared on the buddy of the node selected in the tree;
                    // strUserName is not used to find it.
                    Buddy objBuddy = (Buddy)treeItems.SelectedNode.Key;
                    objBuddy.IsChatting = 0;
                }

                // strUserName only selects which listSkypeChatClients entry is removed. An unknown
                // name leaves the list unchanged.
                if (listSkypeChatClients.ContainsKey(strUserName))
                {
                    listSkypeChatClients.Remove(strUserName);
                }

            }
            catch { }
        }

        #endregion

        #region HandleMSN_TreeItems

        /// <summary>
        /// Opens an MSN chat for the clicked node, or restores the window already open for it. The
        /// key uses the signed-in MSN name and the contact's Mail address.
        /// </summary>
        private void HandleMSN_TreeItems(Node _clickedNode)
        {
            Buddy objBuddy = null;

            try
            {
                try
                {
                    if (_clickedNode != null)
                    {
                        if (_clickedNode.Key != null)
                            objBuddy = (Buddy)_clickedNode.Key;
                    }

                    if (objBuddy == null)
                    {
                        return;
                    }


                    //Retrieve the MSN user
                    XihSolutions.DotMSN.Contact msUsr = (XihSolutions.DotMSN.Contact)objBuddy.contact_object;
                    // A buddy whose contact_object holds no MSN contact is ignored. A non-Contact
                    // value makes the cast throw, which the inner catch absorbs.
                    if (msUsr == null)
                    {
                        return;
                    }
                    string strFormKey = "frmChatContainer_" + Settings.strMSNUsername + "_" + msUsr.Mail;
                    if (_frmCollection.FormExists(strFormKey) == false)
                    {
                        //Change the icon status
                        objBuddy.IsChatting = 1;
                        // The chatting flag and icon are set before the online check. For an
                        // offline contact they change, but no conversation or window is created.
                        ChangeTreeMediumStatusIcon(_clickedNode, TreeMediumStatusIcon.Chatting);

                        if (msUsr != null)
                        {
                            if (msUsr.Online)
                            {
                                //Proceed with the chat process
                                XihSolutions.DotMSN.Conversation chatMSN = messenger.CreateConversation();
                                // The message handler is attached to the switchboard before
                                // Invite, so messages that arrive once the contact joins are not
                                // missed.
                                chatMSN.Switchboard.TextMessageReceived += new XihSolutions.DotMSN.TextMessageReceivedEventHandler(MSNTextMessageReceived);
                                chatMSN.Invite(msUsr);

                                frmChatContainer frm = new frmChatContainer(this, SyraLin.Objects.TreeItem.Item_Type.MSNUser, msUsr,
                                    msUsr.Mail, "", true, strFormKey);
                                object UC = frm.GetChatUserControl(strFormKey);
                                // The conversation and contact are passed to the chat control.
                                // Without a control the window is not registered, and the
                                // conversation stays open with no window.
                                if (UC != null)
                                {
                                    ((SyraLin.UserControls.Conversation_Controls.ctrlMSNChat)UC).SetMSNParameters(chatMSN, msUsr, msUsr.Mail, "");
                                    this._frmCollection.Add(frm);
                                    frm.Show();
                                }

                                UC = null;
                                frm = null;

                            }
                        }
                    }
                    else
                    {
                        if (_clickedNode != null)
                        {
                            // Clicking a contact whose chat is already open switches its node to
                            // the message-window icon, then restores the window.
                            _clickedNode.ImageIndex = (int)IconIndex.WindowMsgIcon;
                            _clickedNode.SelectedImageIndex = (int)IconIndex.WindowMsgIcon;
                        }

                        frmChatContainer frm = (frmChatContainer)_frmCollection.GetRibbonFormByName(strFormKey);
                        if (frm != null)
                        {
                            switch (frm.WindowState)
                            {
                                case FormWindowState.Minimized:
                                    frm.WindowState = FormWindowState.Normal;
                                    break;

                                case FormWindowState.Normal:
                                    frm.WindowState = FormWindowState.Normal;
                                    frm.Focus();
                                    if (frm.Visible == false)
                                        frm.Show();
                                    break;
                            }
                        }
                        frm = null;
                    }
                }
                catch
                {
                    objBuddy = null;
                }

            }
            finally
            {
                if (objBuddy != null)
                {
                    objBuddy = null;
                }
            }
        }

        #endregion

        #region Update Tree Mail Items

        /// <summary>
        /// Every click resets the tree's selection style to bold white text on grey.
        /// treeItems_BeforeSelect can change these colours again on the next selection.
        /// </summary>
        private void treeItems_Click(object sender, EventArgs e)
        {
            treeItems.SelectedFontStyle = FontStyle.Bold;
            treeItems.SelectedForeColor = Color.White;
            treeItems.SelectedBackColor = Color.Gray;
        }

        /// <summary>
        /// Rewrites the label of the first mail node under the root whose Key equals key. For
        /// example, name "Inbox" and count 4 give "Inbox Mail (4)". No node is added if the key is
        /// not found, and there is no Invoke check, so callers must already be on the UI thread.
        /// </summary>
        private void UpdateTreeMailItem(string key, string name, int mail_cnt)
        {
            Node rootNode = new Node();
            rootNode = (Node)this.treeItems.Nodes[0];

            // Only direct children of the first root node are searched. Mail nodes are always
            // added there by AddTreeMailItem.
            for (int j = 0; j < rootNode.Nodes.Count; j++)
            {
                if ((string)rootNode.Nodes[j].Key == key)
                {
                    //Already in the tree
                    rootNode.Nodes[j].Text = name + " Mail (" + mail_cnt + ")";
                    rootNode = null;
                    return;
                }
            }

            rootNode = null;
        }

        private void AddTreeMailItem(string key, string name, int mail_cnt)
        {
            // When called from another thread, the method re-invokes itself on the UI thread
            // through the AddMailItem delegate with the same arguments, then returns.
            if (this.treeItems.InvokeRequired)
            {
                AddMailItem ctlDel = new AddMailItem(AddTreeMailItem);
                this.Invoke(ctlDel, new object[] { key, name, mail_cnt });
                return;
            }

            Node rootNode = new Node();
            rootNode = (Node)this.treeItems.Nodes[0];

            Node siteNode = new Node();
            siteNode.Text = name + " Mail (" + mail_cnt + ")";
            siteNode.ImageIndex = (int)IconIndex.MailBoxIcon;
            siteNode.SelectedImageIndex = (int)IconIndex.MailBoxIcon;
            siteNode.Key = key;

            // The node is appended without checking for an existing key. A repeated call creates a
            // second node, and the update and remove methods then act on the first match only.
            rootNode.Nodes.Add(siteNode);
            rootNode = null;
        }

        /// <summary>
        /// Removes the first mail node under the root whose Key equals key, marshalling to the UI
        /// thread first if needed. An unknown key changes nothing.
        /// </summary>
        private void RemoveTreeMailItem(string key)
        {
            if (this.treeItems.InvokeRequired)
            {
                RemoveMailItem ctlDel = new RemoveMailItem(RemoveTreeMailItem);
                this.Invoke(ctlDel, new object[] { key });
                return;
            }

            Node rootNode = new Node();
            rootNode = (Node)this.treeItems.Nodes[0];
            for (int j = 0; j < rootNode.Nodes.Count; j++)
            {
                if ((string)rootNode.Nodes[j].Key == key)
                {
                    // Returning right after RemoveAt means the shifted indexes of later nodes
                    // never matter to the loop.
                    rootNode.Nodes.RemoveAt(j);
                    rootNode = null;
                    return;
                }
            }
            rootNode = null;
        }

        #endregion

        #region SettingChangeEvents

        /// <summary>
        /// Applies the visibility settings to the tree. Every website node is hidden or shown
        /// according to bolShowSyraLinTreeNode, and the contacts node according to
        /// bolShowContactsTreeNode.
        /// </summary>
        public void SettingChangeEvents()
        {
            try
            {
                Node objTreeNode;

                foreach (oWebsite objItem in _Client.Websites)
                {
                    if (objItem != null)
                    {
                        // Website nodes are keyed "oWebsite_" plus the site ID, so a site with ID
                        // 12 is found under "oWebsite_12". Sites with no node in the tree are
                        // skipped.
                        objTreeNode = (Node)treeItems.GetNodeFromKey("oWebsite_" + objItem.ID);
                        if (objTreeNode != null)
                        {
                            if (Settings.bolShowSyraLinTreeNode == false)
                            {
                                objTreeNode.Hide();
                            }
                            else
                            {
                                objTreeNode.Show();
                            }
                        }
                        objTreeNode = null;
                    }
                }

                //Show the contacts node
                if (Settings.bolShowContactsTreeNode == false)
                {
                    // Because everything shares one try, an exception in the website loop, for
                    // example when _Client is null, also leaves the contacts node unchanged.
                    _ContactsNode.Hide();
                }
                else
                {
                    _ContactsNode.Show();
                }
            }
            catch { }

        }

        #endregion

        #region TreeItems Stuff

        /// <summary>
        /// Chooses the selection colours before a node is selected. Selection itself is never
        /// cancelled; only its highlight changes between grey and transparent.
        /// </summary>
        private void treeItems_BeforeSelect(TreeControl tc, CancelNodeEventArgs e)
        {
            try
            {
                //Selected node is a root object node
                bool openWindow = false;

                if (e.Node != null)
                {
                    // Root nodes, nodes without a valid index, and the two contact group headers
                    // themselves keep openWindow false, so they get the transparent highlight.
                    if ((e.Node.Parent != null) &&
                            e.Node.Index >= 0 &&
                            e.Node != _OfflineContactsNode &&
                            e.Node != _ContactsNode)
                    {
                        try
                        {
                            if ((e.Node.Parent == _OfflineContactsNode) ||
                                (e.Node.Parent == _ContactsNode))
                            {
                                //Offline Contacts
                                treeItems.SelectedBackColor = SystemColors.GrayText;
                                treeItems.SelectedForeColor = Color.White;
                                openWindow = true;
                            }
                            else
                            {
                                // Other nodes must carry a SyraLin TreeItem in Key. A different
                                // Key type throws in the cast, the inner catch absorbs it, and the
                                // node falls back to the transparent highlight.
                                if (((SyraLin.Objects.TreeItem)e.Node.Key).Type ==
                                           Objects.TreeItem.Item_Type.OperatorUsr)
                                {
                                    //SyraLin Contacts
                                    treeItems.SelectedBackColor = SystemColors.GrayText;
                                    treeItems.SelectedForeColor = Color.White;
                                    openWindow = true;
                                }
                                else if (((SyraLin.Objects.TreeItem)e.Node.Key).Type ==
                                   Objects.TreeItem.Item_Type.ChatUsr)
                                {
                                    //Waiting & Chatting
                                    treeItems.SelectedBackColor = SystemColors.GrayText;
                                    treeItems.SelectedForeColor = Color.White;
                                    openWindow = true;
                                }
                                else if (((SyraLin.Objects.TreeItem)e.Node.Key).Type ==
                                  Objects.TreeItem.Item_Type.BrowserUsr)
                                {
                                    //Browsing
                                    treeItems.SelectedBackColor = SystemColors.GrayText;
                                    treeItems.SelectedForeColor = Color.White;
                                    openWindow = true;
                                }
                            }
                        }
                        catch { }
                    }
                }

                // Nodes that match none of the listed kinds get a transparent background with
                // black text, so they look unselected.
                if (openWindow == false)
                {
                    //Not A valid window. Lets not show this.
                    treeItems.SelectedBackColor = Color.Transparent;
                    treeItems.SelectedForeColor = Color.Black;
                }
            }
            catch { }
        }

        /// <summary>
        /// Commits a renamed buddy label, or rejects an empty one. Either way, label editing is
        /// turned off afterwards, so each rename has to enable LabelEdit again.
        /// </summary>
        private void treeItems_AfterLabelEdit(TreeControl tc, LabelEditEventArgs e)
        {
            // Change the text of the node as requested, if not empty.
            if (e.Label.Trim().Length > 0)
            {
                tc.SelectedNode.Text = e.Label;

                ((Buddy)e.Node.Key).display_name = e.Label;
                // The new name is stored in three places: the node text, the Buddy object's
                // display_name, and BuddyManager under the buddy's medium_info and im_client.
                BuddyManager.UpdateBuddyName(((Buddy)e.Node.Key).medium_info, ((Buddy)e.Node.Key).im_client, e.Label);
            }
            else
            {
                // Otherwise cancel the edit
                e.Cancel = true;
                // A blank label such as "   " fails the Trim check, and the node text goes back to
                // the buddy's stored display_name.
                tc.SelectedNode.Text = ((Buddy)e.Node.Key).display_name;
            }

            tc.LabelEdit = false;
            tc.Refresh();
        }

        /// <summary>
        /// Selection needs no action here. Highlighting is handled in treeItems_BeforeSelect and
        /// treeItems_Click.
        /// </summary>
        private void treeItems_AfterSelect(TreeControl tc, NodeEventArgs e)
        {
        }
        #endregion

        #region SetDesktopPosition

        /// <summary>
        /// Moves a form to (intX, intY) while keeping its size. For the browser chat invite form,
        /// the resulting location is also stored in rectInvitePosition, which SetFormInvitePosition
        /// reads to place the next invite.
        /// </summary>
        private void SetDesktopPosition(System.Windows.Forms.Form objFrm, int intX, int intY)
        {
            try
            {
                objFrm.SetDesktopBounds(intX, intY, objFrm.Width,
                    objFrm.Height);
                // Only the form named "frmStartBrowserChat" updates rectInvitePosition. Moving any
                // other form does not change where the next invite goes.
                if (objFrm.Name == "frmStartBrowserChat")
                {
                    rectInvitePosition.Location = objFrm.DesktopBounds.Location;
                }
            }
            catch { }
        }

        /// <summary>
        /// Places an invite form in one of three columns of the working area, using the last stored
        /// invite position. The cases are tried in order: a start at (0,0) goes to the top of the
        /// centre column; each column then steps down 100 pixels while the last Y plus 150 still
        /// fits in the height; a full centre column moves to the top of the left column, and a full
        /// left column to the top of the right column. When none of the cases match, for example
        /// when the right column is full, the form stays where it is.
        /// </summary>
        private void SetFormInvitePosition(System.Windows.Forms.Form objFrm)
        {
            try
            {
                if (objFrm != null)
                {
                    Rectangle rect = new Rectangle();
                    // The area is the one Screen.GetWorkingArea returns for an empty rectangle at
                    // the origin. For example, with a width of 1920, a height of 1040 and a form
                    // 400 wide, the centre column is at x = 960 - 200 = 760, the left column at
                    // 360 and the right at 1160. The centre column fills down to Y = 900, since
                    // 900 + 150 exceeds 1040.
                    rect = Screen.GetWorkingArea(rect);

                    //Do the logic
                    if ((rectInvitePosition.Location.Y <= 0) &&
                          (rectInvitePosition.Location.X == 0))
                    {
                        //Top Left Corner(0, 0)
                        SetDesktopPosition(objFrm, (rect.Width / 2) - (objFrm.Width / 2), 0);
                    }
                    else if (((rectInvitePosition.Location.Y + 150 <= rect.Height) &&
                           (rectInvitePosition.Location.X == ((rect.Width / 2) - (objFrm.Width / 2)))))
                    {
                        //Top Center(TC)
                        SetDesktopPosition(objFrm, (rect.Width / 2) - (objFrm.Width / 2), rectInvitePosition.Location.Y + 100);
                    }
                    else if (rectInvitePosition.Location.X == (rect.Width / 2) - (objFrm.Width / 2))
                    {
                        //Left
                        SetDesktopPosition(objFrm, rectInvitePosition.Location.X - objFrm.Width, 0);
                    }
                    else if (((rectInvitePosition.Location.Y + 150 <= rect.Height) &&
                                (rectInvitePosition.Location.X == ((rect.Width / 2) - (objFrm.Width / 2) - objFrm.Width))))
                    {
                        //Left Center(LC)
                        SetDesktopPosition(objFrm, rectInvitePosition.Location.X,
                            rectInvitePosition.Location.Y + 100);
                    }
                    else if ((rectInvitePosition.Location.X == (rect.Width / 2) - (objFrm.Width / 2) - objFrm.Width))
                    {
                        //Right
                        SetDesktopPosition(objFrm, (rect.Width / 2) - (objFrm.Width / 2) + objFrm.Width, 0);
                    }
                    else if (((rectInvitePosition.Location.Y + 150 <= rect.Height) &&
                              (rectInvitePosition.Location.X == (rect.Width / 2) - (objFrm.Width / 2) + objFrm.Width)))
                    {
                        //Right Center(RC)
                        SetDesktopPosition(objFrm, rectInvitePosition.Location.X,
                            rectInvitePosition.Location.Y + 100);
                    }
                }
            }
            catch { }
        }

        #endregion

        #region Form Stuff

        /// <summary>
        /// Logging out runs the same disconnect as the menu and passes the real sender, so the
        /// login panel is brought forward and the trees are cleared.
        /// </summary>
        private void btnLogout_Click(object sender, EventArgs e)
        {
            mnuSyraLinDisconnect_Click(sender, e);
        }

        #endregion

        #region Connect / Disconnect Menus

        /// <summary>
        /// Starts a SyraLin login through LoadHooks, but only when both a username and a password
        /// are stored.
        /// </summary>
        private void mnuSyraLinConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // Hiding nothing else first, this shows the cancel-login button and resets
                // _LoginAlert before the hooks load, so a failure reported during LoadHooks sets
                // the flag afresh.
                if ((Settings.strSyraLinUsername.Length > 0) && (Settings.strSyraLinPassword.Length > 0))
                {
                    btnCSCancelLogin.Visible = true;
                    _LoginAlert = false;
                    LoadHooks();
                }
            }
            catch (Exception ex)
            {
                // Only an exception whose text contains the tcp channel registration message
                // produces an alert, which asks the user to close account creation. Every other
                // exception, including one from a null setting, is silently dropped.
                string crash = ex.ToString();
                if (crash.IndexOf("The channel 'tcp' is already registered.") >= 0)
                {
                    LoginErrorAlert("Please Close Account Creation before trying to connect");
                }
            }
        }

        /// <summary>
        /// Logs off from SyraLin and returns the window to its logged-out state. It re-invokes
        /// itself on the UI thread when needed and does nothing when there is no client.
        /// </summary>
        private void mnuSyraLinDisconnect_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                mnuSyraLinDisconnect_BG ctlDel = new mnuSyraLinDisconnect_BG(this.mnuSyraLinDisconnect_Click);
                this.Invoke(ctlDel, new object[] { sender, e });
                return;
            }

            if (_Client == null) return;

            btnCSCancelLogin.Visible = false;
            // reconnectStatus is set to offline before LogOff and UnLoadHooks run.
            reconnectStatus = Convert.ToInt32(UserPresence.OFFLINE);
            _Client.LogOff();
            UnLoadHooks();

            txtStatusInfo.Text = "Disconnecting...";
            // The registry value csReconnectServer is cleared to an empty string.
            SysRegistry.SetReg("csReconnectServer", string.Empty);

            Settings.bolSyraLinLoggedIn = false;
            picLoginLogo.BackgroundImage = clPrivateLabelSettings.CompanyLoginSplashImage;
            // Stored credentials stay in the login boxes only when "remember me" is set.
            if (Settings.boolRememberMe == false)
            {
                txtUserLoginEmail.Text = "";
                txtUserLoginPassword.Text = "";
            }

            chkLoginAtStart.Enabled = true;
            chkRememberMe.Enabled = true;
            chkLaunchOnStartup.Enabled = true;
            chkLoginIamFirewalled.Enabled = true;
            txtUserLoginEmail.Enabled = true;
            txtUserLoginPassword.Enabled = true;
            cmbSignInAs.Enabled = true;

            // Whatever text was in the status box, including "Maximum Seats Reached." from
            // LoginErrorAlert, is replaced by "Offline." here.
            txtStatusInfo.Text = "Offline.";

            mnuSyraLinConnect.Enabled = true;
            mnuSyraLinDisconnect.Enabled = false;

            ChangeMediumStatus(SyraLin.Objects.TreeItem.Item_Type.ChatUsr,
                Medium_Status.Offline);

            // Offline status for chat users is applied first, then the shared
            // failure-or-disconnect handling runs.
            HandleSyraLinLoginFailureOrDisconnect();
            txtStatusInfo.Refresh();

            LoginFromAnotherLocation = false;

            // A null sender, as passed by LoginErrorAlert, skips bringing the login panel forward
            // and clearing the trees, so the lists stay as they are after a login error. Any
            // non-null sender clears them.
            if (sender != null)
            {
                panelLogin.BringToFront();
                btnQuickTasks.Enabled = false;
                ClearSyraLinTreeItems();
                ClearTreeOnDisconnect();
            }
            // The login panel handling runs on every disconnect path, whether the trees were
            // cleared or not.
            HandleLoginPanel();
        }

        /// <summary>
        /// Empties every tree, grid, menu and request list that was filled while logged in. The
        /// browser chat list and the chat request box dictionary end up null, so code that uses
        /// them later has to create them again or check for null.
        /// </summary>
        private void ClearTreeOnDisconnect()
        {
            RemoveMainNodeItems();
            RemoveGridViewItems();
            ClearSyraLinSTATMenuItems();
            ClearSyraLinB2BItems();

            //Clear the chat request listings
            this.dgCallBack.Rows.Clear();

            //Clear the Browser requests in list
            if (listStartingBrowserChat != null)
            {
                listStartingBrowserChat.Clear();
            }
            listStartingBrowserChat = null;

            //Clear the user controls
            if (_listChatRequestUserControls != null)
            {
                foreach (UserControls.ctlChatRequestBox box in _listChatRequestUserControls.Values)
                {
                    // Each request box has its notify timer stopped before it is removed from the
                    // panel, so its timer does not keep running once the box is gone.
                    box.StopNotifyTimer();
                    panelChatRequestContainer.Controls.Remove(box);
                }
                _listChatRequestUserControls.Clear();
            }
            _listChatRequestUserControls = null;
        }

        #endregion Connect / Disconnect Menus

        #region Login Error Alert

        /// <summary>
        /// Reports a login error to the user and then disconnects. It re-invokes itself on the UI
        /// thread when needed and sets _LoginAlert to record that an alert was shown.
        /// </summary>
        private void LoginErrorAlert(string message)
        {
            if (this.InvokeRequired)
            {
                LoginErrorAlert_BG ctlDel = new LoginErrorAlert_BG(this.LoginErrorAlert);
                this.Invoke(ctlDel, new object[] { message });
                return;
            }

            _LoginAlert = true;

            // The check is case-insensitive, so any message containing "Operator Seats" in any
            // casing sets _MaxSeatsReached.
            if (message.ToLower().IndexOf("operator seats")>-1)
            {
                txtStatusInfo.Text = "Maximum Seats Reached.";
                _MaxSeatsReached = true;
            }

            DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
            DevComponents.DotNetBar.MessageBoxEx.Show(message, "Login Error");
            // The modal message box must be closed before this runs. Passing a null sender makes
            // the disconnect skip the panel switch and the tree clearing.
            mnuSyraLinDisconnect_Click(null, null);
        }

        #endregion

    }
}
