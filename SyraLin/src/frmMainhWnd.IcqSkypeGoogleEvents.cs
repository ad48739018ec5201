/*
 * Handles events from the ICQ, Skype and Google Talk clients for the main window. It keeps the
 * contact tree in step with each contact's presence and routes incoming messages and file
 * transfers to chat windows. Callbacks that arrive off the UI thread re-enter themselves through
 * Invoke or BeginInvoke before touching any node. Presence handlers find a node with
 * BuddySystem.GetBuddyFromTree and update the Buddy held in the node's Key (contact_object,
 * status, icon). They then let BuddySystem move the node between the online contacts node and the
 * offline contacts node.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using AIM;
using HtmlSnap2;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.roster;
using DevComponents.DotNetBar;
using Crownwood.DotNetMagic.Controls;
using SKYPEAPILib;
using SyraLin.Objects;

namespace SyraLin
{
	public partial class frmMainhWnd : DevComponents.DotNetBar.Office2007Form
	{
		#region ICQ Client Events

		/// <summary>
		/// Re-enters itself on the UI thread, finds the ICQ node, and maps the presence to an icon
		/// and status. Away and Online store the contact and a status string, then move the node to
		/// the online side. Offline and None clear the contact and move it to the offline side. Any
		/// other presence value leaves the node unchanged.
		/// </summary>
		private void ICQClient_PresenceUpdate(AIM.Contact buddy)
		{
			try
			{
				if (this.InvokeRequired)
				{
					this.Invoke(new BuddyPresenceUpdate_BG(this.ICQClient_PresenceUpdate), new object[] { buddy });
				}
				else
				{
					Node _node = BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, buddy.Name, Buddy.Medium.ICQUser);

					if (_node == null)
					{
						// Second lookup with the name lowercased, so a contact reported as
						// "Abc123" still matches a node stored as "abc123".
						_node = BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, buddy.Name.ToLower(), Buddy.Medium.ICQUser);
					}

					if (_node != null)
					{

					// The "away" and "online" strings written here are what OnICQSessionClosed
					// reads later to restore the icon after a chat ends.
					switch (buddy.Presence)
						{
							case OscarPresence.Away:
								ChangeTreeMediumStatusIcon(_node, TreeMediumStatusIcon.Away);
								((Buddy)_node.Key).contact_object = buddy;
								((Buddy)_node.Key).status = "away";
								BuddySystem.HandleOfflineToOnlineBuddy(_OfflineContactsNode, _ContactsNode, _node);
								break;
							case OscarPresence.Online:
								ChangeTreeMediumStatusIcon(_node, TreeMediumStatusIcon.Online);									
								((Buddy)_node.Key).contact_object = buddy;
								((Buddy)_node.Key).status = "online";
								BuddySystem.HandleOfflineToOnlineBuddy(_OfflineContactsNode, _ContactsNode, _node);
								break;
							case OscarPresence.Offline:
							case OscarPresence.None:
								ChangeTreeMediumStatusIcon(_node, TreeMediumStatusIcon.Offline);
								((Buddy)_node.Key).contact_object = null;
								ChangeTreeItemStatus(_node, TreeMediumStatusIcon.Offline);					
								BuddySystem.HandleOnlineToOfflineBuddy(_OfflineContactsNode, _ContactsNode, _node);
								break;
							default:
								break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception from the lookup or the tree update is caught and dropped. Calling
				// ToString changes no state.
				ex.ToString();
			}
		}

		/// <summary>
		/// Gets or creates the chat window for the sender through GetChatContainer, marks the
		/// sender's node as chatting, then appends the message. If no window comes back, the
		/// message goes nowhere.
		/// </summary>
		private void ICQClient_Message(AIM.Contact buddy, string message)
		{
			try
			{
				if (this.InvokeRequired)
				{
					this.Invoke(new AIM.MessageHandler(this.ICQClient_Message), new object[] { buddy, message });
				}
				else
				{
					frmChatContainer frm = this.GetChatContainer(buddy.Name, Buddy.Medium.ICQUser, buddy);

					if (frm != null)
					{
						// The window key joins the prefix, the local ICQ name and the sender name,
						// e.g. local "me" and buddy "pal" give "frmChatContainer_me_pal".
						string key = "frmChatContainer_" + Settings.strICQUsername + "_" + buddy.Name;

						Node _buddyNode = BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, buddy.Name, Buddy.Medium.ICQUser);

						if (_buddyNode != null)
						{
							ChangeTreeMediumStatusIcon(_buddyNode, TreeMediumStatusIcon.Chatting);
							// Forces the node to show while a conversation is active, even if it
							// had been hidden.
							_buddyNode.Visible = true;
						}

						frm.AddConversationMessage(TreeItem.Item_Type.ICQUser, message, buddy, key);
					}
				}
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}

		/// <summary>
		/// Does nothing when no ICQ client exists. Any exception from the send is swallowed, so the
		/// caller gets no sign of failure.
		/// </summary>
		public void SendICQMessage(string screenName, string text)
		{
			try
			{
				if (this.ICQClient != null)
				{
					ICQClient.SendMessage(screenName, text);
				}
			}
			catch
			{}
		}

		/// <summary>
		/// Puts back the presence icon that the Chatting icon replaced, using the status string
		/// stored by ICQClient_PresenceUpdate. Any other status leaves the icon as it is.
		/// </summary>
		private void OnICQSessionClosed(string screenName)
		{
			try
			{
				Node _buddyNode = BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, screenName, Buddy.Medium.ICQUser);

				if (_buddyNode != null)
				{
					if (((Buddy)_buddyNode.Key).status == "online")
					{
						ChangeTreeMediumStatusIcon(_buddyNode, TreeMediumStatusIcon.Online);
					}
					else if (((Buddy)_buddyNode.Key).status == "away")
					{
						ChangeTreeMediumStatusIcon(_buddyNode, TreeMediumStatusIcon.Away);
					}
				}
			}
			catch
			{}
		}

		/// <summary>
		/// Finds the transfer control by the cookie it was registered under and cancels it. An
		/// unknown cookie is ignored.
		/// </summary>
		private void ICQClient_FileTransferCancelled(csammisrun.OscarLib.Cookie cookie, string reason)
		{
			try
			{
				UserControls.ctrlFileTransfer ctrlFileTransferRequest = this._frmCollection.GetFileTransferRequestForm(cookie);
				if (ctrlFileTransferRequest != null)
				{
					ctrlFileTransferRequest.CancelTransfer();
				}
				ctrlFileTransferRequest = null;
			}
			catch{}
		}

		/// <summary>
		/// Re-enters on the UI thread and asks the sender's chat window to show an incoming
		/// transfer. The cookie passed on is the key that the later progress, completion and cancel
		/// events use to find the same control.
		/// </summary>
		private void ICQClient_FileTransferRequest(AIM.Contact c, string IP, string filename, uint filesize, csammisrun.OscarLib.Cookie key)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new chat_FileRequest_BG(this.ICQClient_FileTransferRequest), new object[] { c, IP, filename, filesize, key });
			}
			else
			{
				frmChatContainer frm = this.GetChatContainer(c.Name, Buddy.Medium.ICQUser, c);
				if (frm != null)
				{
					frm.AddFileTransferRequest(TreeItem.Item_Type.ICQUser, SyraLin.UserControls.ctrlFileTransfer.FileTransferType.IncomingFileTransfer, 
						key, IP, filename, filesize);
				}
				frm = null;
			}
		}

		/// <summary>
		/// Looks up the transfer control by cookie and marks it finished. Cookies with no control
		/// are ignored.
		/// </summary>
		private void ICQClient_FileTransferCompleted(csammisrun.OscarLib.Cookie cookie)
		{
			try
			{
				UserControls.ctrlFileTransfer ctrlFileTransferRequest = this._frmCollection.GetFileTransferRequestForm(cookie);
				if (ctrlFileTransferRequest != null)
				{
					ctrlFileTransferRequest.TransferCompleted();
				}
				ctrlFileTransferRequest = null;
			}
			catch {}
		}

		/// <summary>
		/// Forwards the byte counts unchanged to the matching control, e.g. 512 of 2048 bytes.
		/// </summary>
		private void ICQClient_FileTransferProgress(csammisrun.OscarLib.Cookie cookie, uint BytesTransfered, uint BytesTotal)
		{
			try
			{
				UserControls.ctrlFileTransfer ctrlFileTransferRequest = this._frmCollection.GetFileTransferRequestForm(cookie);
				if (ctrlFileTransferRequest != null)
				{
					ctrlFileTransferRequest.SetProgress(BytesTransfered, BytesTotal);
				}
				ctrlFileTransferRequest = null;
			}
			catch{}
		}
		#endregion

		

		#region Skype Client Events

		/// <summary>
		/// Detaches the five Skype handlers. A new delegate with the same target and method
		/// compares equal to the one added, so the removal works. Does nothing when no Skype object
		/// exists.
		/// </summary>
		private void UnloadSkypeHooks()
		{	
			if (this.m_objSkype != null)
			{
				this.m_objSkype.UserStatusChanged -= new SKYPEAPILib._IAccessEvents_UserStatusChangedEventHandler(this.m_objSkype_UserStatusChanged);
				this.m_objSkype.APIStatusChanged -= new SKYPEAPILib._IAccessEvents_APIStatusChangedEventHandler(this.m_objSkype_APIStatusChanged);
				this.m_objSkype.OnlineStatusChanged -= new SKYPEAPILib._IAccessEvents_OnlineStatusChangedEventHandler(this.m_objSkype_OnlineStatusChanged);
				this.m_objSkype.ChatMessageReceived -= new SKYPEAPILib._IAccessEvents_ChatMessageReceivedEventHandler(this.m_objSkype_ChatMessageReceived);
				this.m_objSkype.CallStatusChanged -= new SKYPEAPILib._IAccessEvents_CallStatusChangedEventHandler(this.m_objSkype_CallStatusChanged);
			}
		}

		/// <summary>
		/// Lets AddSkypeUserToList_BG re-enter itself on the UI thread.
		/// </summary>
		private delegate void AddSkypeUserToList(SKYPEAPILib.User userObject);
		/// <summary>
		/// Picks a display name, skips the local account, then either refreshes an existing node or
		/// registers a new Buddy and node. Both paths set contact_object to the Skype handle and
		/// bring the status to online.
		/// </summary>
		private void AddSkypeUserToList_BG(SKYPEAPILib.User userObject)
		{
			if (this.treeItems.InvokeRequired)
			{
				AddSkypeUserToList method = new AddSkypeUserToList(AddSkypeUserToList_BG);
				this.Invoke(method, new object[] { userObject });
			}
			else
			{
				string displayname = userObject.DisplayName;
				// Fallback order is DisplayName, then FullName, then Handle. A user with both
				// names empty is shown by handle.
				if (displayname == string.Empty)
				{
					displayname = userObject.FullName;
				}
				if (displayname == string.Empty)
				{
					displayname = userObject.Handle;
				}

				if (displayname.CompareTo(Settings.strSkypeUsername) == 0)
				{
					return;
				}
				// Also skips any name found inside the local Skype name, e.g. local "sam.work"
				// causes a contact named "sam" to be skipped.
				if (Settings.strSkypeUsername.IndexOf(displayname) > -1)
				{
					return;
				}

				
				//check for buddy in online list
				//1. Find the group
				//2. Find the buddy in the group
				//3. if buddy is not found, add it
				//4. update the buddy.status to online and the image
				Node n = BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, displayname, Buddy.Medium.SkypeUser);

				if (n != null)
				{
					try
					{
						// Layout is suspended while the icon, Buddy fields and position change
						// together.
						this.treeItems.SuspendLayout();
						//Change node icon
						if (userObject.IsSkypeOut)
						{
							// SkypeOut contacts get the call icon. All others get image index 7.
							n.ImageIndex = (int)IconIndex.SkypeCallIcon;
							n.SelectedImageIndex = (int)IconIndex.SkypeCallIcon;
						}
						else
						{
							n.ImageIndex = 7;
							n.SelectedImageIndex = 7;
						}

						((Buddy)n.Key).contact_object = userObject.Handle;
						((Buddy)n.Key).display_name = displayname;

						//set buddy as online
						if (((Buddy)n.Key).status != "online")
						{
							// Only runs when the stored status is not already "online", so
							// repeated online events do not repeat the change.
							ChangeTreeItemStatus(n, TreeMediumStatusIcon.Online);
						}

						//reorganize treeview here
						BuddySystem.HandleOfflineToOnlineBuddy(this._OfflineContactsNode, this._ContactsNode, n);

						this.treeItems.ResumeLayout();
					}
					catch
					{}
				}
				else
				{
					// New contact path. The contact is registered with BuddyManager first so that
					// FindBuddy can return the Buddy stored in the node's Key.
					this.treeItems.SuspendLayout();

					BuddyManager.AddContact(displayname, displayname, false, Buddy.Medium.SkypeUser);

					n = new Node();
					n.Text = displayname;
					// Later code casts Key to Buddy, so Key must hold the object returned here.
					n.Key = BuddyManager.FindBuddy(displayname, Buddy.Medium.SkypeUser);

					if (userObject.IsSkypeOut)
					{
						n.ImageIndex = (int)IconIndex.SkypeCallIcon;
						n.SelectedImageIndex = (int)IconIndex.SkypeCallIcon;
					}
					else
					{
						n.ImageIndex = 7;
						n.SelectedImageIndex = 7;
					}

					((Buddy)n.Key).contact_object = userObject.Handle;
					((Buddy)n.Key).display_name = displayname;			

					// The node is placed in the tree before its status is changed, the reverse of
					// the Google add path.
					this.AddBuddy(n);

					//set buddy as online
					if (((Buddy)n.Key).status != "online")
					{
						ChangeTreeItemStatus(n, TreeMediumStatusIcon.Online);
					}


					this.treeItems.ResumeLayout();
				}
			}
		}



		private delegate void RemoveSkypeUserFromList(SKYPEAPILib.User userObject);
		/// <summary>
		/// Looks up the node by the user's Handle, sets image index 12, clears the contact object,
		/// moves the node to the offline side and marks it offline.
		/// </summary>
		private void RemoveSkypeUserFromList_BG(SKYPEAPILib.User userObject)
		{
			if (this.treeItems.InvokeRequired)
			{
				RemoveSkypeUserFromList method = new RemoveSkypeUserFromList(RemoveSkypeUserFromList_BG);
				this.Invoke(method, new object[] { userObject });
			}
			else
			{
				this.treeItems.SuspendLayout();

				Node node = BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, userObject.Handle, Buddy.Medium.SkypeUser);
				if (node != null)
				{
					node.ImageIndex = 12;
					node.SelectedImageIndex = 12;
					((Buddy)node.Key).contact_object = null;

					//reorganize treeview here
					BuddySystem.HandleOnlineToOfflineBuddy(this._OfflineContactsNode, this._ContactsNode, node);

					ChangeTreeItemStatus(node, TreeMediumStatusIcon.Offline);
					node = null;

					this.treeItems.ResumeLayout();
				}
			}
		}

		/// <summary>
		/// Walks the Skype friend list and adds every SkypeOut contact and every user whose status
		/// is online, away, not available or do not disturb. It pauses 500 ms after each one, so
		/// ten such users take about five seconds. Errors are logged, not thrown.
		/// </summary>
		private void UpdateList()
		{
			try
			{
				if (this.m_objSkype == null)
				{
					return;
				}

				UserCollection list = this.m_objSkype.GetFriendList();
				// The collection is indexed from 1 to Count inclusive, not from 0.
				for (int i = 1; i <= list.Count; i++)
				{
					User user = list[i];

					// Users are skipped only when they are not SkypeOut and none of the four
					// listed statuses match. A SkypeOut contact is added whatever its status.
					if (!user.IsSkypeOut &&
						user.OnlineStatus != SkypeOnlineStatus.olOnline &&
						user.OnlineStatus != SkypeOnlineStatus.olAway &&
						user.OnlineStatus != SkypeOnlineStatus.olNotAvailable &&
						user.OnlineStatus != SkypeOnlineStatus.olDoNotDisturb
						)
						continue;

					AddSkypeUserToList_BG(user);
					// Blocks the calling thread for each added user. That thread is whichever one
					// raised APIStatusChanged.
					Thread.Sleep(500);
				}

			}
			catch (Exception ex)
			{
				SyraLin.ClientAPI.EventLogging.WriteEvent("Skype:UpdateList", ex);
			}
		}

		private void m_objSkype_CallStatusChanged(SKYPEAPILib.Call ChangedCall, SKYPEAPILib.SkypeCallProgress Status)
		{
			if ((Status == SkypeCallProgress.cpsRinging) && (ChangedCall.Type != SkypeCallType.clsRingingIn))
			{
				
			}
		}

		private void mnuPlaceCall_Click(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Creates and connects the Skype object on first use, normalises the number, then places a
		/// call or cancels the stored one. Creation errors are logged and end the method before any
		/// dialing.
		/// </summary>
		public void PlaceSkypeCall(string strPhoneNumber, bool bPlaceCall)
		{
			try
			{
				if (this.m_objSkype == null)
				{
					try
					{
						this.m_objSkype = new SKYPEAPILib.AccessClass();
                        
						// Hooks are attached before Connect, so events raised while connecting
						// reach the handlers.
						this.LoadSkypeHooks();
						this.m_objSkype.Connect();
					}
					catch (Exception ex)
					{
						SyraLin.ClientAPI.EventLogging.WriteEvent("Skype:PlaceSkypeCall", ex);
						return;
					}
				}

				if (!strPhoneNumber.StartsWith("+"))
				{
					if (!this.boolDialSkypeUser)
					{
						// PadLeft to length+1 adds exactly one '+', e.g. "123456" becomes
						// "+123456". Numbers are left as they are when boolDialSkypeUser is set,
						// because a Skype name is being dialed.
						strPhoneNumber = strPhoneNumber.PadLeft(strPhoneNumber.Length + 1, '+');
					}
				}

				try
				{
					if (bPlaceCall)
					{
						// The call object is kept so that a later call with bPlaceCall false can
						// cancel it.
						this.m_objSkypeCall = this.m_objSkype.PlaceCall(strPhoneNumber);
					}
					else
					{
						this.m_objSkypeCall.Status = SkypeCallProgress.cpsCancelled;
					}
				}
				catch{}
			}
			catch (Exception ex)
			{
				SyraLin.ClientAPI.EventLogging.WriteEvent("Skype:PlaceSkypeCall", ex);
			}
		}

		/// <summary>
		/// Only the Online and Offline statuses act here. Away or busy changes are ignored, and
		/// users with an empty handle are skipped.
		/// </summary>
		private void m_objSkype_OnlineStatusChanged(SKYPEAPILib.User SkypeUser, SKYPEAPILib.SkypeOnlineStatus Status)
		{
			if (SkypeUser.Handle != "")
			{
				if (Status == SkypeOnlineStatus.olOnline)
				{
					this.AddSkypeUserToList_BG(SkypeUser);
				}
				else if (Status == SkypeOnlineStatus.olOffline)
				{
					this.RemoveSkypeUserFromList_BG(SkypeUser);
				}			
			}
		}

		/// <summary>
		/// A full friend-list refresh runs only when the API reports it is available. UpdateList
		/// runs outside the lock, which guards only the comparison.
		/// </summary>
		private void m_objSkype_APIStatusChanged(SKYPEAPILib.SkypeAPIAttachmentStatus Status)
		{
			bool boolUpdateList = false;

			lock (this)
			{
				boolUpdateList = Status == SkypeAPIAttachmentStatus.aaAvailable;
			}
			
			if (boolUpdateList)
			{
				this.UpdateList();
			}
		}

		private void m_objSkype_UserStatusChanged(SKYPEAPILib.SkypeOnlineStatus Status)
		{
			SKYPEAPILib.SkypeOnlineStatus statusCheck = Status;
		}
		#endregion

		

		#region Google Client Events

		/// <summary>
		/// Subscribes eleven handlers to the XMPP connection. Calling it twice on the same
		/// connection would make each handler run twice per event.
		/// </summary>
		private void LoadGoogleHooks()
		{
			this.gmail.OnLogin += new agsXMPP.ObjectHandler(this.gmail_OnLogin);
			this.gmail.OnRosterItem += new XmppClientConnection.RosterHandler(this.gmail_OnRosterItem);
			this.gmail.OnAgentStart += new agsXMPP.ObjectHandler(this.gmail_OnAgentStart);
			this.gmail.OnAgentEnd += new agsXMPP.ObjectHandler(this.gmail_OnAgentEnd);
			this.gmail.OnAgentItem += new XmppClientConnection.AgentHandler(this.gmail_OnAgentItem);
			this.gmail.OnClose += new agsXMPP.ObjectHandler(this.gmail_OnClose);
			this.gmail.OnError += new agsXMPP.ErrorHandler(this.gmail_OnError);
			this.gmail.OnPresence += new PresenceHandler(this.gmail_OnPresence);
			this.gmail.OnMessage += new agsXMPP.protocol.client.MessageHandler(this.gmail_OnMessage);
			this.gmail.OnAuthError += new XmppElementHandler(this.gmail_OnAuthError);
			this.gmail.OnXmppConnectionStateChanged += new XmppConnectionStateHandler(this.gmail_OnXmppConnectionStateChanged);
		}

		/// <summary>
		/// Detaches the same eleven handlers plus the SASL start handler. Does nothing when no
		/// connection exists.
		/// </summary>
		private void UnloadGoogleHooks()
		{
			if (this.gmail != null)
			{				
				this.gmail.OnLogin -= new agsXMPP.ObjectHandler(this.gmail_OnLogin);
				this.gmail.OnRosterItem -= new XmppClientConnection.RosterHandler(this.gmail_OnRosterItem);
				this.gmail.OnAgentStart -= new agsXMPP.ObjectHandler(this.gmail_OnAgentStart);
				this.gmail.OnAgentEnd -= new agsXMPP.ObjectHandler(this.gmail_OnAgentEnd);
				this.gmail.OnAgentItem -= new XmppClientConnection.AgentHandler(this.gmail_OnAgentItem);
				this.gmail.OnClose -= new agsXMPP.ObjectHandler(this.gmail_OnClose);
				this.gmail.OnError -= new agsXMPP.ErrorHandler(this.gmail_OnError);
				this.gmail.OnPresence -= new PresenceHandler(this.gmail_OnPresence);
				this.gmail.OnMessage -= new agsXMPP.protocol.client.MessageHandler(this.gmail_OnMessage);
				this.gmail.OnAuthError -= new XmppElementHandler(this.gmail_OnAuthError);
				this.gmail.OnXmppConnectionStateChanged -= new XmppConnectionStateHandler(this.gmail_OnXmppConnectionStateChanged);
				this.gmail.OnSaslStart -= new SaslHandler(gmail_OnSaslStart);
			}
		}

		private void gmail_OnRosterItem(object sender, agsXMPP.protocol.iq.roster.RosterItem item)
		{
		}

		private void gmail_OnAgentStart(object sender)
		{
		}

		private void gmail_OnAgentEnd(object sender)
		{
		}

		private void gmail_OnAgentItem(object sender, agsXMPP.protocol.iq.agent.Agent itemAgent)
		{
		}

		/// <summary>
		/// Announces our presence, checks the mail count through GMailAgent, then marks the Google
		/// medium online. The online status is set only after the mail check returns.
		/// </summary>
		private void gmail_OnLogin(object sender)
		{
			this.gmail.SendMyPresence();
			newMailsInboxCount();

			this.ChangeMediumStatus(TreeItem.Item_Type.GoogleUser, Medium_Status.Online);
		}

		private void gmail_OnError(object sender, Exception e)
		{
			e.ToString();
		}

		/// <summary>
		/// Sets the flag that GoogleReconnectOnDisconnect_BG reads on the next close, so a failed
		/// login resets the menus instead of disconnecting or reconnecting.
		/// </summary>
		private void gmail_OnAuthError(object sender, agsXMPP.Xml.Dom.Element element)
		{
			try
			{
				this.boolGmailFailedLogin = true;
				this.ChangeMediumStatus(TreeItem.Item_Type.GoogleUser, Medium_Status.Offline);
			}
			catch{}
		}

		/// <summary>
		/// Acts only when the application is not closing and the connection reports Disconnected.
		/// Closes in any other state are ignored.
		/// </summary>
		private void gmail_OnClose(object sender)
		{
			if (this.gmail != null && !this.SyraLinClosing)
			{
				agsXMPP.XmppConnectionState state = this.gmail.XmppConnectionState;

				if (state != XmppConnectionState.Disconnected)
					return;

				this.GoogleReconnectOnDisconnect_BG();
			}
		}

		private delegate void GoogleReconnectOnDisconnect();
		/// <summary>
		/// Three outcomes. After a failed login, it clears the flag and re-enables Connect while
		/// disabling the other Google menu items. When auto-reconnect is on, it disconnects through
		/// the menu handler and sets bGoogleReconnecting. Otherwise it disconnects and shows Google
		/// as offline.
		/// </summary>
		private void GoogleReconnectOnDisconnect_BG()
		{
			if (this.InvokeRequired)
			{
				GoogleReconnectOnDisconnect method = new GoogleReconnectOnDisconnect(GoogleReconnectOnDisconnect_BG);
				this.Invoke(method, new object[] { });
			}
			else
			{
				try
				{
					if (!this.boolGmailFailedLogin)
					{
						if (Settings.GoogleReconnectOnDisconnect)
						{							
							if (this.gmail != null)
							{
								this.mnuGoogleDisconnect_Click(null, null);
								this.bGoogleReconnecting = true;
							}
						}
						else
						{
							if (this.gmail != null)
							{
								this.mnuGoogleDisconnect_Click(null, null);
								this.ChangeMediumStatus(TreeItem.Item_Type.GoogleUser, Medium_Status.Offline);
							}
						}
					}
					else
					{
						// Reset so that the next close after a fresh attempt follows the normal
						// path.
						this.boolGmailFailedLogin = false;

						this.mnuGoogleConnect.Enabled = true;
						this.mnuGoogleDisconnect.Enabled = false;
						this.mnuGoogleSetStatus.Enabled = false;
						this.addRemoveGoogleContact.Enabled = false;

						this.bGoogleConnected = false;
					}
				}
				catch{}
			}
		}

		/// <summary>
		/// Accepts the server certificate only when no policy errors are reported. A name mismatch
		/// or a broken chain returns false.
		/// </summary>
		private bool ClientSocket_OnValidateCertificate(object sender,
			System.Security.Cryptography.X509Certificates.X509Certificate certificate,
			System.Security.Cryptography.X509Certificates.X509Chain chain,
			System.Net.Security.SslPolicyErrors sslPolicyErrors)
		{
			return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;			
		}

		private void gmail_OnXmppConnectionStateChanged(object sender, agsXMPP.XmppConnectionState state)
		{
		}

		private delegate void OnGooglePresenceDelegate(object sender, Presence pres);
		/// <summary>
		/// Re-posts itself to the UI thread with BeginInvoke, so the XMPP thread does not wait.
		/// Subscription requests and replies are ignored. Unavailable removes and available adds,
		/// both by the user part of the sender JID. Other presence types fall through with no
		/// effect.
		/// </summary>
		private void gmail_OnPresence(object sender, Presence pres)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new OnGooglePresenceDelegate(this.gmail_OnPresence), new object[] { sender, pres });
				return;
			}

			if (pres.Type == PresenceType.subscribe)
			{
				return;
			}
			
			if (pres.Type == PresenceType.subscribed)
			{
				return;
			}
			
			if (pres.Type == PresenceType.unsubscribe)
			{
				return;
			}
			
			if (pres.Type == PresenceType.unsubscribed)
			{
				return;
			}
			
			if (pres.Type == PresenceType.unavailable)
			{
				this.RemoveGoogleUserFromList_BG(pres.From.User);
				return;
			}
			
			if (pres.Type == PresenceType.available)
			{
				this.AddGoogleUserToList_BG(pres.From.User);
				return;
			}
		}

		private delegate void OnGoogleMessageDelegate(object sender, agsXMPP.protocol.client.Message msg);
		/// <summary>
		/// Handles only the first message of a conversation. Group chat and error messages are
		/// dropped. When a chat form is already registered for the sender's bare JID, nothing
		/// happens here. Messages with a null, empty or whitespace-only body do not open a window.
		/// </summary>
		private void gmail_OnMessage(object sender, agsXMPP.protocol.client.Message msg)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new OnGoogleMessageDelegate(this.gmail_OnMessage), new object[] { sender, msg });
				return;
			}

			if (msg.Type == MessageType.groupchat)
				return;
			if (msg.Type == MessageType.error)
				return;			

			if (!Util.ChatForms.ContainsKey(msg.From.Bare))
			{
				if (msg.Body == null)
				{
					return;
				}
				
				if (msg.Body.Trim().CompareTo(string.Empty) == 0)
				{
					return;
				}

				// Sets the sender's node to image index 47 before the window opens.
				BuddySystem.GetBuddyFromTree(_OfflineContactsNode, _ContactsNode, 
					msg.From.User, Buddy.Medium.GoogleUser).ImageIndex = 47;

				BuddySystem.GetBuddyFromTree(_OfflineContactsNode, _ContactsNode,
					msg.From.User, Buddy.Medium.GoogleUser).SelectedImageIndex = 47;	

				// Same key format as HandleGoogle_TreeItems, so a window opened here is found
				// again when the contact is clicked.
				string key = "frmChatContainer_" + Settings.strGoogleUsername + "_" + msg.From.User;

				// The JID is rebuilt from the sender's user part, server and resource.
				agsXMPP.Jid _jid = new agsXMPP.Jid(msg.From.User, msg.From.Server, msg.From.Resource);
				frmChatContainer frm = new frmChatContainer(this, TreeItem.Item_Type.GoogleUser, _jid, msg.From.User, msg.Body, false, key);

				object uc = frm.GetChatUserControl(key);
				
				// The form is added to the collection and shown only when it contains a Google
				// chat control for this key.
				if (uc != null)
				{
					((UserControls.Conversation_Controls.ctrlGoogleTalkChat)uc).SetGoogleParameters(_jid, this.gmail, msg.From.User, msg.Body, this);
					_frmCollection.Add(frm);
					frm.Show();
				}
			}
		}

		/// <summary>
		/// Clears the chatting mark and sets the node's icon back to index 15, the same index the
		/// Google add path uses for online contacts. A null buddy is ignored.
		/// </summary>
		public void UnMarkGoogleIsChatting(Buddy _b)
		{
			try
			{
				if (_b != null)
				{
					_b.IsChatting = 0;
					BuddySystem.GetBuddyFromTree(_OfflineContactsNode, _ContactsNode, 
						_b.medium_info, Buddy.Medium.GoogleUser).ImageIndex = 15;

					BuddySystem.GetBuddyFromTree(_OfflineContactsNode, _ContactsNode,
						_b.medium_info, Buddy.Medium.GoogleUser).SelectedImageIndex = 15;
				}
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}

		private delegate void AddGoogleUserToList(string contact);
		/// <summary>
		/// Skips the local account (exact match or substring of the local name), then refreshes the
		/// existing node or registers a new Buddy and node. Both paths store the contact name as
		/// contact_object, set icon 15 and bring the status to online.
		/// </summary>
		private void AddGoogleUserToList_BG(string contact)
		{
			if (this.treeItems.InvokeRequired)
			{
				AddGoogleUserToList method = new AddGoogleUserToList(AddGoogleUserToList_BG);
				this.Invoke(method, new object[] { contact });
			}
			else
			{
				if (contact.CompareTo(Settings.strGoogleUsername) == 0)
				{
					return;
				}
				if (Settings.strGoogleUsername.IndexOf(contact) > -1)
				{
					return;
				}

				//Google Talk Users
				Node n = BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, contact, Buddy.Medium.GoogleUser);
				if (n != null)
				{
					try
					{
						this.treeItems.SuspendLayout();

						n.ImageIndex = 15;
						n.SelectedImageIndex = 15;
						
						((Buddy)n.Key).contact_object = contact;
						
						//set buddy as online
						if (((Buddy)n.Key).status != "online")
						{
							ChangeTreeItemStatus(n, TreeMediumStatusIcon.Online);
						}

						//reorganize treeview here
						BuddySystem.HandleOfflineToOnlineBuddy(this._OfflineContactsNode, this._ContactsNode, n);

						this.treeItems.ResumeLayout();
					}
					catch
					{}
				}
				else
				{
					this.treeItems.SuspendLayout();

					// Registration comes first so that FindBuddy returns the Buddy to store in the
					// node's Key.
					BuddyManager.AddContact(contact, contact, false, Buddy.Medium.GoogleUser);
					n = new Node();
					n.Text = contact;
					n.Key = BuddyManager.FindBuddy(contact, Buddy.Medium.GoogleUser);

					((Buddy)n.Key).contact_object = contact;
					n.ImageIndex = 15;
					n.SelectedImageIndex = 15;

					//set buddy as online
					if (((Buddy)n.Key).status != "online")
					{
						ChangeTreeItemStatus(n, TreeMediumStatusIcon.Online);
					}

					AddBuddy(n);

					this.treeItems.ResumeLayout();
				}				
			}
		}

		/// <summary>
		/// Inserts the node at the top of its group when a group node with that key exists, but
		/// only if no node with the same Buddy key is already present. Otherwise it goes to the top
		/// of the contacts node without that check.
		/// </summary>
		private void AddBuddy(Node buddynode)
		{
			string bg = BuddySystem.GetBuddyGroup((Buddy)buddynode.Key);

			if (this.treeItems.GetNodeFromKey(bg) != null)
			{
				if (this.treeItems.GetNodeFromKey(buddynode.Key) == null)
				{				
					this.treeItems.GetNodeFromKey(bg).Nodes.Insert(0, buddynode);
				}
			}
			else
			{
				this._ContactsNode.Nodes.Insert(0, buddynode);
			}
		}

		private delegate void RemoveGoogleUserFromList(string contact);
		/// <summary>
		/// Marks a Google contact offline with icon 16 and moves it to the offline side. A contact
		/// not yet in the tree is registered and inserted straight into the offline node. The local
		/// account is ignored.
		/// </summary>
		private void RemoveGoogleUserFromList_BG(string contact)
		{
			if (this.treeItems.InvokeRequired)
			{
				RemoveGoogleUserFromList method = new RemoveGoogleUserFromList(RemoveGoogleUserFromList_BG);
				this.Invoke(method, new object[] { contact });
			}
			else
			{
				try
				{
					if (contact.CompareTo(Settings.strGoogleUsername) == 0)
					{
						return;
					}
					this.treeItems.SuspendLayout();

					Node node = BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, contact, Buddy.Medium.GoogleUser);					
					if (node != null)
					{
						node.ImageIndex = 16;
						node.SelectedImageIndex = 16;

						((Buddy)node.Key).contact_object = null;

						ChangeTreeItemStatus(node, TreeMediumStatusIcon.Offline);

						BuddySystem.HandleOnlineToOfflineBuddy(this._OfflineContactsNode, this._ContactsNode, node);
						
						node = null;
					}
					else
					{
						this.treeItems.SuspendLayout();

						BuddyManager.AddContact(contact, contact, false, Buddy.Medium.GoogleUser);
						node = new Node();
						node.Text = contact;
						node.Key = BuddyManager.FindBuddy(contact, Buddy.Medium.GoogleUser);

						((Buddy)node.Key).contact_object = contact;
						node.ImageIndex = 16;
						node.SelectedImageIndex = 16;
						ChangeTreeItemStatus(node, TreeMediumStatusIcon.Offline);

						// Unknown contacts are placed first under the offline node, not under
						// their group.
						_OfflineContactsNode.Nodes.Insert(0, node);

						this.treeItems.ResumeLayout();
					}
				}
				catch{}
			}
			// Runs on both the invoking and the UI-thread path, after any early return inside the
			// try.
			this.treeItems.ResumeLayout();
		}

		/// <summary>
		/// Opens a chat window for the clicked Google contact, or brings back the existing one with
		/// the same key. Nodes without a Buddy key do nothing.
		/// </summary>
		private void HandleGoogle_TreeItems(Node _clickedNode)
		{
			Buddy buddy = null;

			try
			{
				if (_clickedNode != null)
				{
					if (_clickedNode.Key != null)
					{
						buddy = (Buddy)_clickedNode.Key;
					}
				}

				if (buddy == null)
				{
					return;
				}

				string contact = (string)buddy.contact_object;
				string key = "frmChatContainer_" + Settings.strGoogleUsername + "_" + contact;

				// The JID is built from the stored contact name plus our own connection's server
				// and resource.
				agsXMPP.Jid _jid = new agsXMPP.Jid(contact, this.gmail.Server, this.gmail.Resource);

				if (!_frmCollection.FormExists(key))
				{
					frmChatContainer frm = new frmChatContainer(this, TreeItem.Item_Type.GoogleUser, _jid, contact, string.Empty, true, key);

					object uc = frm.GetChatUserControl(key);
					if (uc != null)
					{
						((SyraLin.UserControls.Conversation_Controls.ctrlGoogleTalkChat)uc).SetGoogleParameters(_jid, this.gmail, 
							contact, string.Empty, this);

						_frmCollection.Add(frm);
						frm.Show();
					}
				}
				else
				{
					frmChatContainer frm = (frmChatContainer)_frmCollection.GetRibbonFormByName(key);
					if (frm != null)
					{
						// A window in Normal state is focused and shown if hidden. A minimized
						// window is restored. A maximized window is left as it is.
						switch (frm.WindowState)
						{
							case FormWindowState.Normal:
								frm.WindowState = FormWindowState.Normal;
								frm.Focus();
								if (!frm.Visible)
								{
									frm.Show();
								}
								break;
							case FormWindowState.Minimized:
								frm.WindowState = FormWindowState.Normal;
								break;
						}
					}
					frm = null;
				}
			}
			catch
			{
				buddy = null;
			}
			finally
			{
				if (buddy != null)
				{
					buddy = null;
				}
			}
		}

		/// <summary>
		/// Builds a mail agent from the stored Google credentials and asks for the new-mail count.
		/// The returned value is not used here.
		/// </summary>
		private void newMailsInboxCount()
		{
			GMailAgent.clsGMailAgent g = new GMailAgent.clsGMailAgent(Settings.strGoogleUsername,
				Settings.strGooglePassword);
			g.GetNewMailCount();
		}

		#endregion
	}
}
