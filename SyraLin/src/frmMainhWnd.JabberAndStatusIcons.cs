/*
 * Ties the Jabber (XMPP) connection's events to the main window's contact tree, chat windows and
 * per-network status buttons, and runs the timers that switch presence on idle time and during a
 * configured unavailable period. Events from the agsXMPP connection can arrive off the UI thread,
 * so each handler that touches controls first re-posts itself through Invoke or BeginInvoke.
 * Presence drives the tree: available moves or inserts the contact into the online group, and
 * unavailable moves it to the offline group. Both paths call ChangeTreeItemStatus so the Buddy's
 * status string matches the group. An incoming message from a contact with no open chat opens a
 * new chat container, while clicking a tree node opens one or brings it forward.
 * ChangeMediumStatus and ChangeTreeMediumStatusIcon hold the image-list indexes for each network;
 * Jabber's 17 (online), 18 (offline) and 51 (chatting) are set directly in several other places
 * too.
 */
#pragma warning disable 0168
#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Net.Sockets;
using System.Resources;
using System.Xml.Serialization;
using System.Media;
using Microsoft.Win32;
using MessageBox = DevComponents.DotNetBar.MessageBoxEx;
using DevComponents.DotNetBar;
using SyraLin.Objects;
using SyraLin.UserControls.Conversation_Controls;

using System.Net.Security;
using System.Security.Policy;
using System.Security.Cryptography.X509Certificates;
using System.Web.Services;
using System.Web;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;

using agsXMPP.protocol.iq.vcard;
using agsXMPP.protocol.iq.version;
using agsXMPP.protocol.extensions.avatars;
using agsXMPP.protocol.iq.search;
using agsXMPP;
using agsXMPP.protocol;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.roster;
using agsXMPP.Xml.Dom;

namespace SyraLin
{
    public partial class frmMainhWnd : Office2007Form
    {
		#region Jabber Stuff

		#region Jabber Core Methods/Variables

        
        /// <summary>
        /// Subscribes this form's handlers to the connection's events. Call it once per connection
        /// object: a second call adds every handler again, and each event would then run twice.
        /// Several of the handlers below are empty, so their events arrive here and change nothing.
        /// </summary>
        private void LoadJabberHooks()
        {
            jabber.OnLogin += new ObjectHandler(jabber_OnLogin);
            jabber.OnRosterItem += new agsXMPP.XmppClientConnection.RosterHandler(jabber_OnRosterItem);
            jabber.OnAgentStart += new ObjectHandler(jabber_OnAgentStart);
            jabber.OnAgentEnd += new ObjectHandler(jabber_OnAgentEnd);
            jabber.OnAgentItem += new agsXMPP.XmppClientConnection.AgentHandler(jabber_OnAgentItem);
            jabber.OnClose += new ObjectHandler(jabber_OnClose);
            jabber.OnError += new ErrorHandler(jabber_OnError);
            jabber.OnPresence += new agsXMPP.protocol.client.PresenceHandler(jabber_OnPresence);
            jabber.OnMessage += new agsXMPP.protocol.client.MessageHandler(jabber_OnMessage);
            jabber.OnAuthError += new XmppElementHandler(jabber_OnAuthError);
            jabber.OnXmppConnectionStateChanged += new XmppConnectionStateHandler(jabber_OnXmppConnectionStateChanged);
        }
        
        private void UnloadJabberHooks()
        {
            // Returns without touching anything when no connection object exists.
            if (jabber != null)
            {
                jabber.OnLogin += null;
                jabber.OnRosterItem += null;
                jabber.OnAgentStart += null;
                jabber.OnAgentEnd += null;
                jabber.OnAgentItem += null;
                jabber.OnClose += null;
                jabber.OnError += null;
                jabber.OnPresence += null;
                jabber.OnMessage += null;
                jabber.OnAuthError += null;
                jabber.OnXmppConnectionStateChanged += null;
                jabber.OnSaslStart += null;
            }
        }

        #region jabber protocol events
        /// <summary>
        /// Roster items change nothing in the tree; contacts enter it only through presence, in
        /// jabber_OnPresence.
        /// </summary>
        void jabber_OnRosterItem(object sender, agsXMPP.protocol.iq.roster.RosterItem item)
        {
        }

        /// <summary>
        /// Agent start, end and item events are subscribed but produce no change.
        /// </summary>
        void jabber_OnAgentStart(object sender)
        {
        }

        void jabber_OnAgentEnd(object sender)
        {
        }

        void jabber_OnAgentItem(object sender, agsXMPP.protocol.iq.agent.Agent itemAgent)
        {
        }

        /// <summary>
        /// A rejected login only switches the Jabber status button and the settings window entry to
        /// offline; no reconnect is started from here.
        /// </summary>
        private void jabber_OnAuthError(object sender, Element e)
        {
            this.ChangeMediumStatus(TreeItem.Item_Type.JabberUser, Medium_Status.Offline);
        }

        /// <summary>
        /// Connection errors are swallowed; the offline display comes from jabber_OnClose or
        /// jabber_OnAuthError instead.
        /// </summary>
        private void jabber_OnError(object sender, Exception e)
        {
        }

        /// <summary>
        /// Sends this account's presence as soon as login succeeds, then switches the Jabber button
        /// to its online image (index 17 in ChangeMediumStatus).
        /// </summary>
        private void jabber_OnLogin(object sender)
        {
            jabber.SendMyPresence();
            this.ChangeMediumStatus(TreeItem.Item_Type.JabberUser, Medium_Status.Online);
        }

        /// <summary>
        /// Closing the stream takes the disconnect path only when the connection reports
        /// Disconnected. Any other state, or an exception while reading the state, leaves
        /// everything as it is.
        /// </summary>
        private void jabber_OnClose(object sender)
        {
            try
            {
                if (jabber != null)
                {
                    switch (jabber.XmppConnectionState)
                    {
                        case XmppConnectionState.Disconnected:
                            JabberReconnectOnDisconnect_BG();
                            break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Must run on the UI thread, so a call from the socket thread runs this method again
        /// through a blocking Invoke. Both branches tear the connection down through the disconnect
        /// menu handler and show Jabber as offline. The only difference is that bJabberReconnecting
        /// is raised when Settings.JabberReconnectOnDisconnect is on.
        /// </summary>
        private void JabberReconnectOnDisconnect_BG()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    JabberReconnectOnDisconnect c = new JabberReconnectOnDisconnect(JabberReconnectOnDisconnect_BG);
                    this.Invoke(c);
                }
                else
                {
                    if (Settings.JabberReconnectOnDisconnect)
                    {
                        // Null sender and event args reuse the menu's disconnect logic, so that
                        // handler must not depend on either argument.
                        mnuJabberDisconnect_Click(null, null);
                        this.ChangeMediumStatus(TreeItem.Item_Type.JabberUser, Medium_Status.Offline);
                        bJabberReconnecting = true;
                    }
                    else
                    {
                        mnuJabberDisconnect_Click(null, null);
                        this.ChangeMediumStatus(TreeItem.Item_Type.JabberUser, Medium_Status.Offline);
                    }
                }
            }
            catch { }
        }

        private void jabber_OnXmppConnectionStateChanged(object sender, XmppConnectionState state)
        {
        }

        /// <summary>
        /// Same signature as jabber_OnPresence, so the handler can post itself to the UI thread.
        /// </summary>
        private delegate void OnJabberPresenceDelegate(object sender, agsXMPP.protocol.client.Presence pres);
        /// <summary>
        /// BeginInvoke queues the same call on the UI thread and returns at once, so the
        /// connection's thread does not wait while the tree updates.
        /// </summary>
        private void jabber_OnPresence(object sender, agsXMPP.protocol.client.Presence pres)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((Delegate)new OnJabberPresenceDelegate(this.jabber_OnPresence), new object[] {sender, pres});
            }
            else
            {
                // Subscription requests and replies are received but change nothing. Only
                // unavailable and available touch the tree, keyed by pres.From.User, which is the
                // user part of the sender's JID without server or resource.
                if (pres.Type == PresenceType.subscribe)
                {
                }
                else if (pres.Type == PresenceType.subscribed)
                {
                }
                else if (pres.Type == PresenceType.unavailable)
                {
                    RemoveJabberUserFromList_BG(pres.From.User);
                }
                else if (pres.Type == PresenceType.unsubscribe || pres.Type == PresenceType.unsubscribed)
                {
                }
                else if (pres.Type == PresenceType.available)
                {
                    // Available presence from a contact already in the tree runs the add path
                    // again; that path finds the existing node and reapplies the online icon and
                    // group.
                    AddJabberUserToList_BG(pres.From.User);
                }
            }
        }

        /// <summary>
        /// Same signature as jabber_OnMessage, so the handler can post itself to the UI thread.
        /// </summary>
        private delegate void OnJabberMessageDelegate(object sender, agsXMPP.protocol.client.Message msg);
        /// <summary>
        /// Handles one-to-one messages only. Like presence, it posts itself to the UI thread with
        /// BeginInvoke. Everything after that runs on the UI thread, and any exception is caught
        /// and dropped.
        /// </summary>
        private void jabber_OnMessage(object sender, agsXMPP.protocol.client.Message msg)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke((Delegate)new OnJabberMessageDelegate(this.jabber_OnMessage), new object[] { sender, msg });
                }
                else
                {
                    #region Handle Jabber for messages/etc.
                    // Group chat and error messages stop here without opening any window.
                    if (msg.Type == MessageType.groupchat)
                    {
                        return;
                    }
                    else if (msg.Type == MessageType.error)
                    {
                        return;
                    }
                    // Open chats are looked up by bare JID (user@server, no resource), so messages
                    // from several resources of one contact share one entry. When an entry already
                    // exists, nothing more is done with the message in this method.
                    string strFixed = msg.From.Bare;
                    if (!Util.ChatForms.ContainsKey(strFixed))
                    {
                        // A first message whose body is empty or only whitespace opens no window.
                        if (msg.Body.Trim().CompareTo("") == 0)
                        {
                            return;
                        }
                        try
                        {
                            // Index 51 is the Jabber Chatting image in ChangeTreeMediumStatusIcon.
                            // The tree lookup runs once for each property. If it fails, the empty
                            // catch absorbs the failure and the window still opens.
                            BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, msg.From.User, Buddy.Medium.JabberUser).ImageIndex = 51;
                            BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, msg.From.User, Buddy.Medium.JabberUser).SelectedImageIndex = 51;
                        }
                        catch { }
                        try
                        {
                            #region Show chat form
                            // Joins the logged-in Jabber username and the sender's user part, for
                            // example 'frmChatContainer_me_friend'. HandleJabber_TreeItems builds
                            // the same string, which is how a later click on the contact finds
                            // this window.
                            string WindowName = "frmChatContainer_" + Settings.strJabberUsername + "_" + msg.From.User;
                            // The reply address uses the sender's own server and resource, so
                            // replies go back to where the message came from.
                            Jid jTo = new Jid(msg.From.User, msg.From.Server, msg.From.Resource);
                            // The message body goes into the new container so the window starts
                            // with the first message; this path passes false where a click from
                            // the tree passes true.
                            frmChatContainer frmCollectionWnd_Tmp = new frmChatContainer(this, TreeItem.Item_Type.JabberUser, jTo, msg.From.User, msg.Body, false, WindowName);
                            ctrlJabberChat c = frmCollectionWnd_Tmp.GetChatUserControl(WindowName) as ctrlJabberChat;
                            // The container is registered in _frmCollection and shown only when
                            // its chat control is a ctrlJabberChat. Otherwise it is created but
                            // never displayed.
                            if(c != null)
                            {
                                c.SetJabberParameters(jTo, this.jabber, msg.From.User, msg.Body, this);
                                this._frmCollection.Add(frmCollectionWnd_Tmp);
                                frmCollectionWnd_Tmp.Show();
                            }
                            #endregion
                        }
                        catch (Exception exp)
                        {
                            exp.ToString();
                        }
                    }

                    #endregion
                }
            }
            catch (Exception ep)
            {
                ep.ToString();
            }
            
            
        }
        
        /// <summary>
        /// Clears the buddy's chatting mark and sets its tree node back to the Jabber online image
        /// (17), undoing the 51 set when a message arrived. The node is found by medium_info; a
        /// null buddy does nothing, and any failure in the lookup is caught and ignored.
        /// </summary>
        public void UnMarkJabberIsChatting(Buddy _b)
        {
            try
            {
                if (_b != null)
                {
                    _b.IsChatting = 0;
                    BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, _b.medium_info, Buddy.Medium.JabberUser).ImageIndex = 17;
                    BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, _b.medium_info, Buddy.Medium.JabberUser).SelectedImageIndex = 17;
                }
            }
            catch (Exception exp)
            {
                exp.ToString();
            }
        }
        #endregion
		#endregion
        #endregion

        #region Jabber Methods

        /// <summary>
        /// Same signature as AddJabberUserToList_BG, so the method can marshal itself to the tree's
        /// thread.
        /// </summary>
        delegate void AddJabberUserToList(string contact);
		/// <summary>
		/// Shows a contact as online. A call from another thread blocks on Invoke until the UI
		/// thread has run this same method.
		/// </summary>
		private void AddJabberUserToList_BG(string contact)
		{
			if(this.treeItems.InvokeRequired)
			{
				AddJabberUserToList c = new AddJabberUserToList(AddJabberUserToList_BG);
				this.Invoke(c, new object[]{contact});
            }
            else
            {
                #region Move user
                // The account's own presence is skipped. That covers an exact match, and also any
                // contact string found inside Settings.strJabberUsername, for example user 'me'
                // against own username 'me@host'. The substring test also skips a contact such as
                // 'an' when the own username is 'jan'.
                if(contact.CompareTo(Settings.strJabberUsername) == 0)
                {
                    return;
                }
                else if (Settings.strJabberUsername.IndexOf(contact) > -1)
                {
                    return;
                }
				// Searches both the offline and the online group, so the node is found wherever it
				// currently sits.
				Crownwood.DotNetMagic.Controls.Node objNode = BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, contact, Buddy.Medium.JabberUser);
			    if (objNode != null)
				{
                    try
                    {
                        // Layout is suspended while the icon and group change, so the tree redraws
                        // once after the move.
                        this.treeItems.SuspendLayout();
                        // Index 17 is the Jabber Online image. contact_object receives the
                        // presence user string, which HandleJabber_TreeItems reads back to address
                        // a chat.
                        objNode.ImageIndex = 17;
                        objNode.SelectedImageIndex = 17;
                        ((Buddy)objNode.Key).contact_object = contact;
                        // The status is set to 'online' only when it is not already.
                        // HandleOfflineToOnlineBuddy then moves the node into the online group
                        // either way.
                        if (((Buddy)objNode.Key).status != "online")
                        {
                            this.ChangeTreeItemStatus(objNode, TreeMediumStatusIcon.Online);
                        }
                        BuddySystem.HandleOfflineToOnlineBuddy(this._OfflineContactsNode, this._ContactsNode, objNode);
                        this.treeItems.ResumeLayout();
                    }
                    catch { }
				}
                else
                {
                    #region Insert user into tree
                    // An unknown contact is registered with BuddyManager first, so FindBuddy can
                    // return the Buddy that becomes the node's Key. Every later lookup and Buddy
                    // cast on this node relies on that Key.
                    this.treeItems.SuspendLayout();
                    BuddyManager.AddContact(contact, contact, false, Buddy.Medium.JabberUser);
                    objNode = new Crownwood.DotNetMagic.Controls.Node();
                    objNode.Text = contact;
                    objNode.Key = BuddyManager.FindBuddy(contact, Buddy.Medium.JabberUser);
                    ((Buddy)objNode.Key).contact_object = contact;
                    objNode.ImageIndex = 17;
                    objNode.SelectedImageIndex = 17;
                    // AddBuddy inserts the node before its status string is set, so it sees the
                    // Buddy with whatever status FindBuddy returned.
                    this.AddBuddy(objNode);
                    if (((Buddy)objNode.Key).status != "online")
                    {
                        this.ChangeTreeItemStatus(objNode, TreeMediumStatusIcon.Online);
                    }

					this.treeItems.ResumeLayout();

                    #endregion
                }

                #endregion
            }
        }

        /// <summary>
        /// Same signature as RemoveJabberUserFromList_BG, so the method can marshal itself to the
        /// tree's thread.
        /// </summary>
        delegate void RemoveJabberUserFromList(string contact);
		/// <summary>
		/// Handles unavailable presence and mirrors the add path, also marshalled with a blocking
		/// Invoke. An unknown contact leaves the tree untouched.
		/// </summary>
		private void RemoveJabberUserFromList_BG(string contact)
		{
			if(this.treeItems.InvokeRequired)
			{
				RemoveJabberUserFromList c = new RemoveJabberUserFromList(RemoveJabberUserFromList_BG);
				this.Invoke(c, new object[]{contact});
			}
			else
			{
                #region Remove user
                this.treeItems.SuspendLayout();
				Crownwood.DotNetMagic.Controls.Node objNode = BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, contact, Buddy.Medium.JabberUser);
                if (objNode != null)
                {
                    // Index 18 is the Jabber Offline image. Clearing contact_object drops the
                    // address that HandleJabber_TreeItems reads, and HandleOnlineToOfflineBuddy
                    // moves the node into the offline group.
                    objNode.ImageIndex = 18;
                    objNode.SelectedImageIndex = 18;
                    ((Buddy)objNode.Key).contact_object = null;
                    this.ChangeTreeItemStatus(objNode, TreeMediumStatusIcon.Offline);
                    BuddySystem.HandleOnlineToOfflineBuddy(this._OfflineContactsNode, this._ContactsNode, objNode);
                }
                objNode = null;
				this.treeItems.ResumeLayout();

                #endregion
            }
		}

        /// <summary>
        /// Opens the chat window for a clicked Jabber contact, or brings an existing one forward. A
        /// null node, or a node with no Key, returns at once.
        /// </summary>
        private void HandleJabber_TreeItems(Crownwood.DotNetMagic.Controls.Node _clickedNode)
        {
            Buddy tit = null;

            try
            {
                if (_clickedNode != null)
                {
                    if (_clickedNode.Key != null)
                    {
                        tit = (Buddy)_clickedNode.Key;
                    }
                }
                if (tit == null)
                {
                    return;
                }
                #region Show IM Window then

                #region Declare vars
                // contact_object is set from presence in AddJabberUserToList_BG and set to null
                // when the contact goes offline.
                string contact = (string)tit.contact_object;
                string WindowName = "frmChatContainer_" + Settings.strJabberUsername + "_" + contact;
                // An incoming message replies on the sender's own server and resource. A click
                // instead addresses the contact on this connection's own server and resource.
                Jid jTo = new Jid(contact, jabber.Server, jabber.Resource);
                #endregion

                #region Show chat form
                // A new window opens with an empty first message and true for the flag that
                // jabber_OnMessage passes as false. As with messages, it is registered and shown
                // only when its control is a ctrlJabberChat.
                if (!this._frmCollection.FormExists(WindowName))
                {
                    frmChatContainer frmCollectionWnd_Tmp = new frmChatContainer(this, TreeItem.Item_Type.JabberUser, jTo, contact, "", true, WindowName);
                    ctrlJabberChat c = frmCollectionWnd_Tmp.GetChatUserControl(WindowName) as ctrlJabberChat;
                    if (c != null)
                    {
                        c.SetJabberParameters(jTo, this.jabber, contact, "", this);
                        this._frmCollection.Add(frmCollectionWnd_Tmp);
                        frmCollectionWnd_Tmp.Show();
                    }
                }
                else
                {
                    // If the lookup returns null, nothing is changed.
                    frmChatContainer frmCollectionWnd_WindowExists = (frmChatContainer)this._frmCollection.GetRibbonFormByName(WindowName);
                    if (frmCollectionWnd_WindowExists != null)
                    {
                        // A minimized window is restored. A normal one is focused, and shown if
                        // hidden. Any other state, such as Maximized, is left unchanged.
                        switch (frmCollectionWnd_WindowExists.WindowState)
                        {
                            case (FormWindowState.Minimized):
                                frmCollectionWnd_WindowExists.WindowState = FormWindowState.Normal;
                                break;
                            case (FormWindowState.Normal):
                                {
                                    frmCollectionWnd_WindowExists.WindowState = FormWindowState.Normal;
                                    frmCollectionWnd_WindowExists.Focus();
                                    if (!frmCollectionWnd_WindowExists.Visible)
                                    {
                                        frmCollectionWnd_WindowExists.Show();
                                    }
                                }
                                break;
                        }
                    }
                    frmCollectionWnd_WindowExists = null;
                }
                #endregion
                tit = null;
                #endregion
            }
            finally
            {
                if (tit != null)
                {
                    tit = null;
                }
            }
        }

        /// <summary>
        /// Public entry point for adding a Jabber contact from outside this form. Exceptions from
        /// the add path are swallowed.
        /// </summary>
        public void OnJabberAddBuddy(string contact)
		{
			try
			{
				this.AddJabberUserToList_BG(contact);
			}
			catch{}
		}
        #endregion

        #region Syralin Methods

        /// <summary>
        /// Sets one network's status button to its online or offline image, and mirrors the state
        /// in the settings window when that window is open. Any status other than Online is shown
        /// as offline. The call is marshalled to the UI thread with a blocking Invoke, and
        /// exceptions are dropped.
        /// </summary>
        private void ChangeMediumStatus(TreeItem.Item_Type _Type, Medium_Status _Status)
        {
            if (this.treeItems.InvokeRequired)
            {
                ChangeTreeMediumStatus tnd = new ChangeTreeMediumStatus(ChangeMediumStatus);
                this.Invoke(tnd, new object[] { _Type, _Status });
            }
            else
            {
                try
                {
                    switch (_Type)
                    {
                        #region SyraLin
                        case TreeItem.Item_Type.ChatUsr:
                            {
                                if (_Status == Medium_Status.Online)
                                {
                                    // The SyraLin online state uses a resource image instead of an
                                    // image-list index; its offline state uses index 56.
                                    this.btnSyraLinStatus.Image = SyraLin.Properties.Resources.syralin_18x18;
                                    if (this.frmSettingsWnd != null)
                                    {
                                        this.frmSettingsWnd.SetConnectedClients_BG(TreeItem.Item_Type.ChatUsr, _Status);
                                    }
                                }
                                else
                                {
                                    this.btnSyraLinStatus.ImageIndex = 56;
                                    if (this.frmSettingsWnd != null)
                                    {
                                        this.frmSettingsWnd.SetConnectedClients_BG(TreeItem.Item_Type.ChatUsr, _Status);
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region AIM
                        case TreeItem.Item_Type.AIMUser:
                            {
                                if (_Status == Medium_Status.Online)
                                {
                                    this.btnAIMStatus.ImageIndex = 6;
                                    if (this.frmSettingsWnd != null)
                                    {
                                        this.frmSettingsWnd.SetConnectedClients_BG(TreeItem.Item_Type.AIMUser, _Status);
                                    }
                                }
                                else
                                {
                                    this.btnAIMStatus.ImageIndex = 10;
                                    if (this.frmSettingsWnd != null)
                                    {
                                        this.frmSettingsWnd.SetConnectedClients_BG(TreeItem.Item_Type.AIMUser, _Status);
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region MSN
                        case TreeItem.Item_Type.MSNUser:
                            {
                                if (_Status == Medium_Status.Online)
                                {
                                    this.btnMSNStatus.ImageIndex = 4;
                                    if (this.frmSettingsWnd != null)
                                    {
                                        this.frmSettingsWnd.SetConnectedClients_BG(TreeItem.Item_Type.MSNUser, _Status);
                                    }
                                }
                                else
                                {
                                    this.btnMSNStatus.ImageIndex = 9;
                                    if (this.frmSettingsWnd != null)
                                    {
                                        this.frmSettingsWnd.SetConnectedClients_BG(TreeItem.Item_Type.MSNUser, _Status);
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region Yahoo
                        case TreeItem.Item_Type.YahooUser:
                            {
                                if (_Status == Medium_Status.Online)
                                {
                                    this.btnYahooStatus.ImageIndex = 5;
                                    if (this.frmSettingsWnd != null)
                                    {
                                        this.frmSettingsWnd.SetConnectedClients_BG(TreeItem.Item_Type.YahooUser, _Status);
                                    }
                                }
                                else
                                {
                                    this.btnYahooStatus.ImageIndex = 13;
                                    if (this.frmSettingsWnd != null)
                                    {
                                        this.frmSettingsWnd.SetConnectedClients_BG(TreeItem.Item_Type.YahooUser, _Status);
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region Jabber
                        // Jabber uses 17 for online and 18 for offline, the same indexes set
                        // directly on Jabber contact nodes elsewhere in this file.
                        case TreeItem.Item_Type.JabberUser:
                            {
                                if (_Status == Medium_Status.Online)
                                {
                                    this.btnJabberStatus.ImageIndex = 17;
                                    if (this.frmSettingsWnd != null)
                                    {
                                        this.frmSettingsWnd.SetConnectedClients_BG(TreeItem.Item_Type.JabberUser, _Status);
                                    }
                                }
                                else
                                {
                                    this.btnJabberStatus.ImageIndex = 18;
                                    if (this.frmSettingsWnd != null)
                                    {
                                        this.frmSettingsWnd.SetConnectedClients_BG(TreeItem.Item_Type.JabberUser, _Status);
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region Google
                        case TreeItem.Item_Type.GoogleUser:
                            {
                                if (_Status == Medium_Status.Online)
                                {
                                    this.btnGoogleStatus.ImageIndex = 15;
                                    if (this.frmSettingsWnd != null)
                                    {
                                        this.frmSettingsWnd.SetConnectedClients_BG(TreeItem.Item_Type.GoogleUser, _Status);
                                    }
                                }
                                else
                                {
                                    this.btnGoogleStatus.ImageIndex = 16;
                                    if (this.frmSettingsWnd != null)
                                    {
                                        this.frmSettingsWnd.SetConnectedClients_BG(TreeItem.Item_Type.GoogleUser, _Status);
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region Skype
                        case TreeItem.Item_Type.SkypeUser:
                            {
                                if (_Status == Medium_Status.Online)
                                {
                                    this.btnSkypeStatus.ImageIndex = 7;
                                    if (this.frmSettingsWnd != null)
                                    {
                                        this.frmSettingsWnd.SetConnectedClients_BG(TreeItem.Item_Type.SkypeUser, _Status);
                                    }
                                }
                                else
                                {
                                    this.btnSkypeStatus.ImageIndex = 12;
                                    if (this.frmSettingsWnd != null)
                                    {
                                        this.frmSettingsWnd.SetConnectedClients_BG(TreeItem.Item_Type.SkypeUser, _Status);
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region ICQ
                        case TreeItem.Item_Type.ICQUser:
                            {
                                if (_Status == Medium_Status.Online)
                                {
                                    this.btnICQStatus.ImageIndex = 31;
                                    if (this.frmSettingsWnd != null)
                                    {
                                        this.frmSettingsWnd.SetConnectedClients_BG(TreeItem.Item_Type.ICQUser, _Status);
                                    }
                                }
                                else
                                {
                                    this.btnICQStatus.ImageIndex = 36;
                                    if (this.frmSettingsWnd != null)
                                    {
                                        this.frmSettingsWnd.SetConnectedClients_BG(TreeItem.Item_Type.ICQUser, _Status);
                                    }
                                }
                            }
                            break;
                        #endregion
                        // A type with no case leaves every button unchanged.
                        default:
                            break;
                    }

                }
                catch (Exception ep)
                {
                    ep.ToString();
                }
            }
        }

        /// <summary>
        /// Picks a contact's tree image from its network (the Buddy's im_client) and the requested
        /// status. ImageIndex and SelectedImageIndex are set together so the icon stays the same
        /// when the node is selected. The node's Key must be a Buddy, or the cast throws. A network
        /// or status with no case leaves the node as it is.
        /// </summary>
        private void ChangeTreeMediumStatusIcon(Crownwood.DotNetMagic.Controls.Node _BuddyNode, TreeMediumStatusIcon _StatusIcon)
        {
            if (this.treeItems.InvokeRequired)
            {
                ChangeTreeViewIconStatus tnd = new ChangeTreeViewIconStatus(ChangeTreeMediumStatusIcon);
                this.Invoke(tnd, new object[] { _BuddyNode, _StatusIcon });
            }
            else
            {
                switch (((Buddy)_BuddyNode.Key).im_client)
                {
                    #region Yahoo
                    case Buddy.Medium.YahooUser:
                        {
                            switch (_StatusIcon)
                            {
                                case TreeMediumStatusIcon.Chatting: { _BuddyNode.ImageIndex = 42; _BuddyNode.SelectedImageIndex = 42; } break;
                                case TreeMediumStatusIcon.Online: { _BuddyNode.ImageIndex = 5; _BuddyNode.SelectedImageIndex = 5; } break;
                                case TreeMediumStatusIcon.Offline: { _BuddyNode.ImageIndex = 13; _BuddyNode.SelectedImageIndex = 13; } break;
                                case TreeMediumStatusIcon.Away: { _BuddyNode.ImageIndex = 40; _BuddyNode.SelectedImageIndex = 40; } break;
                                case TreeMediumStatusIcon.Blocked: { _BuddyNode.ImageIndex = 41; _BuddyNode.SelectedImageIndex = 41; } break;
                            }
                        }
                        break;
                    #endregion
                    #region MSN
                    case Buddy.Medium.MSNUser:
                        {
                            switch (_StatusIcon)
                            {
                                case TreeMediumStatusIcon.Chatting: { _BuddyNode.ImageIndex = 38; _BuddyNode.SelectedImageIndex = 38; } break;
                                case TreeMediumStatusIcon.Online: { _BuddyNode.ImageIndex = 4; _BuddyNode.SelectedImageIndex = 4; } break;
                                case TreeMediumStatusIcon.Offline: { _BuddyNode.ImageIndex = 9; _BuddyNode.SelectedImageIndex = 9; } break;
                                case TreeMediumStatusIcon.Away: { _BuddyNode.ImageIndex = 11; _BuddyNode.SelectedImageIndex = 11; } break;
                                case TreeMediumStatusIcon.Blocked: { _BuddyNode.ImageIndex = 37; _BuddyNode.SelectedImageIndex = 37; } break;
                            }
                        }
                        break;
                    #endregion
                    #region AIM
                    case Buddy.Medium.AIMUser:
                        {
                            switch (_StatusIcon)
                            {
                                case TreeMediumStatusIcon.Chatting: { _BuddyNode.ImageIndex = 28; _BuddyNode.SelectedImageIndex = 28; } break;
                                case TreeMediumStatusIcon.Online: { _BuddyNode.ImageIndex = 6; _BuddyNode.SelectedImageIndex = 6; } break;
                                case TreeMediumStatusIcon.Offline: { _BuddyNode.ImageIndex = 10; _BuddyNode.SelectedImageIndex = 10; } break;
                                case TreeMediumStatusIcon.Away: { _BuddyNode.ImageIndex = 27; _BuddyNode.SelectedImageIndex = 27; } break;
                                case TreeMediumStatusIcon.Blocked: { _BuddyNode.ImageIndex = 29; _BuddyNode.SelectedImageIndex = 29; } break;
                            }
                        }
                        break;
                    #endregion
                    #region Skype
                    // Skype, Google and Jabber have no separate Away or Blocked images. Away
                    // reuses the online index and Blocked the offline one; for example, Skype Away
                    // gives 7, the same as Online.
                    case Buddy.Medium.SkypeUser:
                        {
                            switch (_StatusIcon)
                            {
                                case TreeMediumStatusIcon.Chatting: { _BuddyNode.ImageIndex = 55; _BuddyNode.SelectedImageIndex = 55; } break;
                                case TreeMediumStatusIcon.Online: { _BuddyNode.ImageIndex = 7; _BuddyNode.SelectedImageIndex = 7; } break;
                                case TreeMediumStatusIcon.Offline: { _BuddyNode.ImageIndex = 12; _BuddyNode.SelectedImageIndex = 12; } break;
                                case TreeMediumStatusIcon.Away: { _BuddyNode.ImageIndex = 7; _BuddyNode.SelectedImageIndex = 7; } break;
                                case TreeMediumStatusIcon.Blocked: { _BuddyNode.ImageIndex = 12; _BuddyNode.SelectedImageIndex = 12; } break;
                            }
                        }
                        break;
                    #endregion
                    #region Google
                    case Buddy.Medium.GoogleUser:
                        {
                            switch (_StatusIcon)
                            {
                                case TreeMediumStatusIcon.Chatting: { _BuddyNode.ImageIndex = 47; _BuddyNode.SelectedImageIndex = 47; } break;
                                case TreeMediumStatusIcon.Online: { _BuddyNode.ImageIndex = 15; _BuddyNode.SelectedImageIndex = 15; } break;
                                case TreeMediumStatusIcon.Offline: { _BuddyNode.ImageIndex = 16; _BuddyNode.SelectedImageIndex = 16; } break;
                                case TreeMediumStatusIcon.Away: { _BuddyNode.ImageIndex = 15; _BuddyNode.SelectedImageIndex = 15; } break;
                                case TreeMediumStatusIcon.Blocked: { _BuddyNode.ImageIndex = 16; _BuddyNode.SelectedImageIndex = 16; } break;
                            }
                        }
                        break;
                    #endregion
                    #region Jabber
                    case Buddy.Medium.JabberUser:
                        {
                            switch (_StatusIcon)
                            {
                                case TreeMediumStatusIcon.Chatting: { _BuddyNode.ImageIndex = 51; _BuddyNode.SelectedImageIndex = 51; } break;
                                case TreeMediumStatusIcon.Online: { _BuddyNode.ImageIndex = 17; _BuddyNode.SelectedImageIndex = 17; } break;
                                case TreeMediumStatusIcon.Offline: { _BuddyNode.ImageIndex = 18; _BuddyNode.SelectedImageIndex = 18; } break;
                                case TreeMediumStatusIcon.Away: { _BuddyNode.ImageIndex = 17; _BuddyNode.SelectedImageIndex = 17; } break;
                                case TreeMediumStatusIcon.Blocked: { _BuddyNode.ImageIndex = 18; _BuddyNode.SelectedImageIndex = 18; } break;
                            }
                        }
                        break;
                    #endregion
                    #region ICQ
                    case Buddy.Medium.ICQUser:
                        {
                            switch (_StatusIcon)
                            {
                                case TreeMediumStatusIcon.Chatting: { _BuddyNode.ImageIndex = 34; _BuddyNode.SelectedImageIndex = 34; } break;
                                case TreeMediumStatusIcon.Online: { _BuddyNode.ImageIndex = 31; _BuddyNode.SelectedImageIndex = 31; } break;
                                case TreeMediumStatusIcon.Offline: { _BuddyNode.ImageIndex = 36; _BuddyNode.SelectedImageIndex = 36; } break;
                                case TreeMediumStatusIcon.Away: { _BuddyNode.ImageIndex = 32; _BuddyNode.SelectedImageIndex = 32; } break;
                                case TreeMediumStatusIcon.Blocked: { _BuddyNode.ImageIndex = 33; _BuddyNode.SelectedImageIndex = 33; } break;
                            }
                        }
                        break;
                    #endregion
                }
            }
        }

        /// <summary>
        /// Only records 'online' or 'offline' in the Buddy's status string and leaves the image to
        /// the caller. Chatting, Away and Blocked leave the string unchanged. A call from another
        /// thread is handed to the UI thread through Invoke, which waits for it to finish.
        /// </summary>
        private void ChangeTreeItemStatus(Crownwood.DotNetMagic.Controls.Node _BuddyNode, TreeMediumStatusIcon _StatusIcon)
        {
            if (this.treeItems.InvokeRequired)
            {
                ChangeTreeViewIconStatus tnd = new ChangeTreeViewIconStatus(ChangeTreeItemStatus);
                this.Invoke(tnd, new object[] { _BuddyNode, _StatusIcon });
            }
            else
            {
                switch (_StatusIcon)
                {
                    case TreeMediumStatusIcon.Online:
                        {
                            ((Buddy)_BuddyNode.Key).status = "online";
                        }
                        break;
                    case TreeMediumStatusIcon.Offline:
                        {
                            ((Buddy)_BuddyNode.Key).status = "offline";
                        }
                        break;
                }
            }
        }

        #region Timer methods
        //Check to set automatically unavailable
        private void CheckUnavailableTimer_Tick(object sender, EventArgs e)
        {
            // SetUnavailable says which edge comes next: true means the start of the unavailable
            // period, false means its end. Each tick handles one edge and flips the flag, so the
            // ticks alternate between setting Busy and setting Online.
            if (SetUnavailable)
            {
                //Go to unavailable when time comes
                DateTime startTime = Convert.ToDateTime(timesUnavailable[0]);
                // timesUnavailable[0] is parsed as the start and [1] as the end. A string holding
                // only a time of day is given today's date by Convert.ToDateTime.
                DateTime endTime = Convert.ToDateTime(timesUnavailable[1]);

                int intToTime;
                // The next tick must land at the end time. Example: start 09:00 and end 17:00. A
                // tick at 10:00 sets an interval of 7 h = 25,200,000 ms, while a tick before 09:00
                // uses the whole 8 h = 28,800,000 ms.
                if (System.DateTime.Now > startTime) //Already past start time - count until end time
                {
                    TimeSpan diff = endTime - System.DateTime.Now;
                    intToTime = (int)diff.TotalMilliseconds;
                }
                else//Not yet at start time - count the span between start and end
                    intToTime = (int)(endTime - startTime).TotalMilliseconds;

                // Make unavailable status
                this.ChangePresence(CSAPIOBJRef.UserPresence.Busy);
                // Busy is stored in reconnectStatus as an int; the Online branch below leaves that
                // value unchanged.
                reconnectStatus = Convert.ToInt32(CSAPIOBJRef.UserPresence.Busy);

                //Unload Timer and restart
                CheckForUnavailableTimer.Stop();
                // The running timer is stopped and disposed from inside its own Tick handler. A
                // new timer is built because the next wait needs a different interval.
                CheckForUnavailableTimer.Enabled = false;
                CheckForUnavailableTimer.Dispose();
                CheckForUnavailableTimer = null;

                //Set up timer again
                CheckForUnavailableTimer = new System.Windows.Forms.Timer();
                CheckForUnavailableTimer.Interval = intToTime;
                // The new timer is wired to this same handler. Since the flag is set to false
                // below, its tick runs the Online branch.
                CheckForUnavailableTimer.Tick += new EventHandler(this.CheckUnavailableTimer_Tick);
                CheckForUnavailableTimer.Enabled = true;
                CheckForUnavailableTimer.Start();
                SetUnavailable = false;
            }
            else
            {
                //Go back to Online when time comes

                // Make online status
                this.ChangePresence(CSAPIOBJRef.UserPresence.Online);

                //Unload Timer
                CheckForUnavailableTimer.Stop();
                // After the Online branch the field is null, so this handler does not run again
                // until a new timer is assigned to CheckForUnavailableTimer.
                CheckForUnavailableTimer.Enabled = false;
                CheckForUnavailableTimer.Dispose();
                CheckForUnavailableTimer = null;

                //Set Flag
                SetUnavailable = true;
            }
        }

        /// <summary>
        /// Polls system-wide idle time and switches presence to Away once the auto-away limit is
        /// passed. On return from idle, the choice depends on SetUnavailable. When it is true (the
        /// unavailable period is not under way), presence goes back to Online; when it is false
        /// (the Busy period is active), presence goes back to Busy.
        /// </summary>
        private void CheckIdleTimer_Tick(Object sender, EventArgs e)
        {
            try
            {
                // Interval is reset to 1000 ms on every tick, so polling runs once a second
                // whatever interval the timer started with. Example: minutesForAutoAway '10' gives
                // 10 × 60 × 1000 = 600,000 ms. A value that is not a whole number makes
                // Convert.ToInt32 throw, and the empty catch skips that tick.
                this.CheckIdleTimer.Interval = 1000;
                //convert minute string to int
                int autoAwayMinutes = Convert.ToInt32(Settings.minutesForAutoAway);
                //Convert to MS then to Int32
                int autoAwayMilliseconds = autoAwayMinutes * 60 * 1000;
                //If idle timer exceeds the limit...go away
                if (ApplicationIdle.Win32.GetIdleTime() > autoAwayMilliseconds)
                {
                    // Runs again on every tick while the machine stays idle. Clearing
                    // AwayStateChanged arms the return branch, which neither changes
                    // AwayStateChanged nor boolIsGlobalAway itself.
                    ChangeAutoAwayPresence(CSAPIOBJRef.UserPresence.Away);
                    AwayStateChanged = false;
                    Settings.boolIsGlobalAway = true;
                }                
                else if (Settings.boolIsGlobalAway == true && AwayStateChanged == false)
                {
                    //Go back to online status 

                    //Handle out of office
                    if (SetUnavailable == true)
                        ChangeAutoAwayPresence(CSAPIOBJRef.UserPresence.Online);
                    else
                        ChangeAutoAwayPresence(CSAPIOBJRef.UserPresence.Busy);

                }
            }
            catch { }
        }
        #endregion
        #endregion
    }
}
