/*
 * Keeps the main form's contact tree, menus and chat windows in step with events from Yahoo, AIM
 * and ICQ clients. Most handlers check InvokeRequired and, when raised off the UI thread, call
 * themselves again through Invoke, so the tree and menu work runs on the UI thread while the
 * client thread waits for it. The handlers share the _ContactsNode and _OfflineContactsNode tree
 * roots, the BuddyManager registry, the connection flags and the AIMClient and ICQClient fields.
 * New contacts are registered with BuddyManager first and then placed as nodes whose Key is the
 * matching Buddy. For AIM and ICQ, LoadAIMHooks or LoadICQHooks must run before any event arrives,
 * and a logout status unhooks the handlers and clears the client field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Media;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Web;

using Microsoft.Win32;

using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Common;
using System.IO;

namespace SyraLin
{
	public partial class frmMainhWnd : DevComponents.DotNetBar.Office2007Form
	{
		#region BG_YahooEasyConnect

		/// <summary>
		/// Applies one Yahoo presence change to the tree: an existing node for the contact is
		/// updated in place, otherwise a Buddy and a node are created. Called from a client thread,
		/// it re-enters itself through Invoke, which blocks that thread until the UI-thread call
		/// returns.
		/// </summary>
		private void YahooUserPresenceChange_BG( Yahoo.ContactPresenceArgs Contact )
		{
			try
			{
				//before updating UI, check if a call back is required
				if(this.treeItems.InvokeRequired)
				{
					//create an instance of the call back/delegate
					dgYahooUserPresenceChange mi = new dgYahooUserPresenceChange(YahooUserPresenceChange_BG);

					//invoke the call back
					Invoke(mi, new object[]{Contact});
				}
				else
				{
					// A null contact, a null group or an empty group string ends the call with no
					// change, so contacts without a group never appear in the tree.
					if(Contact == null)
						return;

					if(Contact.Group == null)
						return;

					if(Contact.Group.Length <= 0)
						return;

					//see if the user already exists in either Online or Offline lists. if so then find him and update.
					Node nodeUser = BuddySystem.GetBuddyFromTree(_OfflineContactsNode, _ContactsNode, Contact.Name, Buddy.Medium.YahooUser);
					// The lookup searches both the offline and the contacts roots, so a match is
					// found wherever the contact currently sits.
					if(nodeUser != null)
					{
						this.treeItems.SuspendLayout();

						ChangeTreeMediumStatusIcon(nodeUser, TreeMediumStatusIcon.Online);

						//update just the state.
						((Buddy)nodeUser.Key).contact_object = Contact.Name;
						((Buddy)nodeUser.Key).GroupName = Contact.Group;
						((Buddy)nodeUser.Key).IsChatting = 0;

						// Away and Idle both show the Away icon; None shows the Offline icon but
						// goes through HandleOfflineToOnlineBuddy; Offline and any unlisted value
						// go through HandleOnlineToOfflineBuddy. For example, an Idle contact gets
						// the Away icon and the offline-to-online handling.
						switch(Contact.Presence)
						{
							case Yahoo.YPresence.Away:
							{
								ChangeTreeMediumStatusIcon(nodeUser, TreeMediumStatusIcon.Away);
								BuddySystem.HandleOfflineToOnlineBuddy(_OfflineContactsNode, _ContactsNode, nodeUser);
								break;
							}
							case Yahoo.YPresence.Idle:
							{
								ChangeTreeMediumStatusIcon(nodeUser, TreeMediumStatusIcon.Away);
								BuddySystem.HandleOfflineToOnlineBuddy(_OfflineContactsNode, _ContactsNode, nodeUser);
								break;
							}
							case Yahoo.YPresence.None:
							{
								ChangeTreeMediumStatusIcon(nodeUser, TreeMediumStatusIcon.Offline);
								BuddySystem.HandleOfflineToOnlineBuddy(_OfflineContactsNode, _ContactsNode, nodeUser);
								break;
							}
							case Yahoo.YPresence.Offline:
							{
								ChangeTreeMediumStatusIcon(nodeUser, TreeMediumStatusIcon.Offline);
								BuddySystem.HandleOnlineToOfflineBuddy(_OfflineContactsNode, _ContactsNode, nodeUser);
								break;
							}
							case Yahoo.YPresence.Online:
							{
								ChangeTreeMediumStatusIcon(nodeUser, TreeMediumStatusIcon.Online);
								BuddySystem.HandleOfflineToOnlineBuddy(_OfflineContactsNode, _ContactsNode, nodeUser);
								break;
							}
							default:
							{
								ChangeTreeMediumStatusIcon(nodeUser, TreeMediumStatusIcon.Offline);
								BuddySystem.HandleOnlineToOfflineBuddy(_OfflineContactsNode, _ContactsNode, nodeUser);
								break;
							}
						}
					
						this.treeItems.ResumeLayout();
					}
					else
					{
						//add the user in the list.
						this.treeItems.SuspendLayout();

						// The Buddy is registered before the node is built because the node's Key
						// is read back with FindBuddy just below, and the casts through that Key
						// would throw if it were null. For Yahoo, contact_object holds the
						// contact's name string.
						BuddyManager.AddContact(Contact.Name, Contact.Name, false, Buddy.Medium.YahooUser);

						nodeUser = new Node();
						nodeUser.Text = Contact.Name;
						nodeUser.Key = BuddyManager.FindBuddy(Contact.Name, Buddy.Medium.YahooUser);

						((Buddy)nodeUser.Key).contact_object = Contact.Name;
						((Buddy)nodeUser.Key).GroupName = Contact.Group;
						((Buddy)nodeUser.Key).IsChatting = 0;

						// For a new node, Offline and unlisted presences insert it at index 0 of
						// the offline root; every other listed presence hands it to AddBuddy.
						switch(Contact.Presence)
						{
							case Yahoo.YPresence.Away:
							{
								ChangeTreeMediumStatusIcon(nodeUser, TreeMediumStatusIcon.Away);
								AddBuddy(nodeUser);
								break;
							}
							case Yahoo.YPresence.Idle:
							{
								ChangeTreeMediumStatusIcon(nodeUser, TreeMediumStatusIcon.Away);
								AddBuddy(nodeUser);
								break;
							}
							case Yahoo.YPresence.None:
							{
								ChangeTreeMediumStatusIcon(nodeUser, TreeMediumStatusIcon.Offline);
								AddBuddy(nodeUser);
								break;
							}
							case Yahoo.YPresence.Offline:
							{
								ChangeTreeMediumStatusIcon(nodeUser, TreeMediumStatusIcon.Offline);
								this._OfflineContactsNode.Nodes.Insert(0, nodeUser);
								break;
							}
							case Yahoo.YPresence.Online:
							{
								ChangeTreeMediumStatusIcon(nodeUser, TreeMediumStatusIcon.Online);
								AddBuddy(nodeUser);
								break;
							}
							default:
							{
								ChangeTreeMediumStatusIcon(nodeUser, TreeMediumStatusIcon.Offline);
								this._OfflineContactsNode.Nodes.Insert(0, nodeUser);
								break;
							}
						}
					
						this.treeItems.ResumeLayout();
					}					
				}
			}
			catch(Exception ex)
			{
				ex.ToString();
			}
		}

		#endregion
		

		#region Yahoo_Events

		#region Mail Notification

		/// <summary>
		/// e.Data is turned into text here, before any thread switch, so a null Data would throw in
		/// the client's thread.
		/// </summary>
		private void yahoo_NewMailReceived(object sender, Yahoo.ChatEventArgs e)
		{
			YahooNewMailReceived_BG(e.Data.ToString());
		}

		/// <summary>
		/// Off the UI thread it calls itself again through Invoke with the same count text; on the
		/// UI thread the body takes no further action.
		/// </summary>
		private void YahooNewMailReceived_BG(string strNewMailCount)
		{
			if(this.treeItems.InvokeRequired)
			{
				YahooEmailReceived mi = new YahooEmailReceived(YahooNewMailReceived_BG);

				Invoke(mi, new object[]{strNewMailCount});
			}
		}

		#endregion

		/// <summary>
		/// Removal happens only when Data reads exactly "Y" (an ordinal, case-sensitive
		/// comparison). The Yahoo buddy is looked up by e.ID and removed from BuddyManager and from
		/// the tree using its stored medium_info, display_name and im_client; an unknown ID changes
		/// nothing.
		/// </summary>
		private void yahoo_RemoveBuddyConfirm(object sender, Yahoo.ChatEventArgs e)
		{
			if(InvokeRequired)
			{
				Invoke(
					new Yahoo.ChatEventHandler(yahoo_RemoveBuddyConfirm), 
					new object[] { sender, e }
				);
			}
			else
			{
				if(e.Data.ToString() == "Y")
				{
					Buddy buddy = BuddyManager.FindBuddy(e.ID.ToString(), Buddy.Medium.YahooUser);
					if(buddy != null)
					{
						BuddyManager.RemoveContact(buddy.medium_info, buddy.im_client);
						this.RemoveContactFromTree(buddy.medium_info, buddy.display_name, buddy.im_client);
					}
					buddy = null;
				}
			}
		}

		/// <summary>
		/// The 100 ms sleep runs on the client thread and then again on the UI thread when the
		/// method re-enters itself through Invoke. The dialog is shown only when the ID is unknown
		/// both to BuddyManager and to the Yahoo client's own buddy list.
		/// </summary>
		private void yahoo_FriendRequest(object sender, Yahoo.ChatEventArgs e)
		{
			//there is a bug in the remote implementation of the library. Sometimes, the respective "buddy" 
			//for the message you have received from the server has not been added to the buddy list even
			//though the server sent this event. In that case we need to perform a search for the buddy according
			//to the message
			//then load the ADD Contact form if no contact found.
			//then pass the name to the buddy manager and then to the local list
			System.Threading.Thread.Sleep(100);
		
			if(InvokeRequired)
			{
				Invoke(
					new Yahoo.ChatEventHandler(this.yahoo_FriendRequest), 
					new object[] { sender, e }
				);
			}
			else
			{
				if(BuddyManager.FindBuddy(e.ID.ToString(), Buddy.Medium.YahooUser) == null)
				{
					frmUnknownContact buddyForm = new frmUnknownContact(e.ID.ToString());

					//make sure that this user does not exist in the buddy list.
					if(!yahoo.IsBuddy(e.ID.ToString()))
					{
						// ShowDialog blocks until the form closes; its three flags are checked in
						// order Add-and-talk, Deny, Just-talk, and if none is set the request is
						// left unanswered with nothing added.
						buddyForm.ShowDialog();

						if(buddyForm.m_bAddAndTalk)
						{
							try
							{
								//add buddy to list permanently..
								BuddyManager.AddContact(e.ID.ToString(), e.ID.ToString(), false, Buddy.Medium.YahooUser);

								string m_strContact = e.ID.ToString();
								// The contact is registered locally first, then added on the
								// server under the group "Friends", and only then is the
								// conversation window opened.
								yahoo.AddBuddy(m_strContact, "Friends");
								this.OpenChatConversationWindow_BG(e.ID.ToString(), e);

								//must add some sleep time or otherwise the 2 calls to session start conversation window could
								//crash.
								System.Threading.Thread.Sleep(500);
							}
							catch(Exception ex)
							{
								ex.ToString();
							}
						}
						else if(buddyForm.m_bDeny)
						{
							// Deny only rejects on the server; nothing is added to BuddyManager or
							// the tree.
							yahoo.RejectBuddy(e.ID.ToString());                    
						}
						else if(buddyForm.m_bJustTalk)
						{
							//open chat session. 
							this.OpenChatConversationWindow_BG(e.ID.ToString(), e);

							//must add some sleep time or otherwise the 2 calls to session start conversation window could
							//crash.
							System.Threading.Thread.Sleep(500);
						}

						buddyForm = null;
					}
				}
			}
		}

		private void yahoo_AddBuddyConfirm(object sender, Yahoo.ChatEventArgs e)
		{
			//a new buddy was added to the user's list.
		}

		#endregion

		#region AIM Easy Connect

		/// <summary>
		/// Creates the AIM client on first use and subscribes ten handlers. Each call adds another
		/// subscription, so calling it twice without UnloadAIMHooks in between would run every
		/// handler twice per event.
		/// </summary>
		private void LoadAIMHooks()
		{
			if(AIMClient == null)
				AIMClient = new AIM.OscarChatClient();
			AIMClient.LoginStatus += new AIM.LoginStatusHandler(AIMClient_LoginStatus);
			AIMClient.ContactListCompleted += new AIM.ContactListCompletedHandler(AIMClient_ContactListCompleted);
			AIMClient.Message += new AIM.MessageHandler(AIMClient_Message);
			AIMClient.PresenceUpdate += new AIM.PresenceUpdateHandler(AIMClient_PresenceUpdate);
			AIMClient.AuthRequest += new AIM.AuthorizationRequestHandler(AIMClient_AuthRequest);
			AIMClient.AuthResponse += new AIM.AuthorizationResponseHandler(AIMClient_AuthResponse);
			AIMClient.FileTransferProgress += new AIM.FileProgressHandler(AIMClient_FileTransferProgress);
			AIMClient.FileTransferCompleted += new AIM.FileCompletedHandler(AIMClient_FileTransferCompleted);
			AIMClient.FileTransferRequest += new AIM.FileRequestHandler(AIMClient_FileTransferRequest);
			AIMClient.FileTransferCancelled += new AIM.FileCancelledHandler(AIMClient_FileTransferCancelled);
		}

		/// <summary>
		/// Unsubscribes the same ten handlers; fresh delegate instances still remove the earlier
		/// ones because delegates compare by target and method. Clearing AIMClient makes the next
		/// LoadAIMHooks build a new client.
		/// </summary>
		private void UnloadAIMHooks()
		{
			if(AIMClient == null) return;

			AIMClient.LoginStatus -= new AIM.LoginStatusHandler(AIMClient_LoginStatus);
			AIMClient.ContactListCompleted -= new AIM.ContactListCompletedHandler(AIMClient_ContactListCompleted);
			AIMClient.Message -= new AIM.MessageHandler(AIMClient_Message);
			AIMClient.PresenceUpdate -= new AIM.PresenceUpdateHandler(AIMClient_PresenceUpdate);
			AIMClient.AuthRequest -= new AIM.AuthorizationRequestHandler(AIMClient_AuthRequest);
			AIMClient.AuthResponse -= new AIM.AuthorizationResponseHandler(AIMClient_AuthResponse);
			AIMClient.FileTransferProgress -= new AIM.FileProgressHandler(AIMClient_FileTransferProgress);
			AIMClient.FileTransferCompleted -= new AIM.FileCompletedHandler(AIMClient_FileTransferCompleted);
			AIMClient.FileTransferRequest -= new AIM.FileRequestHandler(AIMClient_FileTransferRequest);
			AIMClient.FileTransferCancelled -= new AIM.FileCancelledHandler(AIMClient_FileTransferCancelled);
			AIMClient = null;
		}

		/// <summary>
		/// True switches the AIM menus to their connected state, clears the reconnecting flag, sets
		/// bAIMConnected, marks the medium online and makes the contacts node visible. False undoes
		/// the menus and flag and marks the medium offline.
		/// </summary>
		private void AIMClient_LoginStatus(bool LoggedIn)
		{
			try
			{
				if(this.InvokeRequired)
				{
					this.Invoke(new delAIMLoginStatus(AIMClient_LoginStatus), new object[] { LoggedIn });
				}
				else
				{
					if(LoggedIn)
					{
						mnuAIMConnect.Enabled = false;
						mnuAIMDisconnect.Enabled = true;
						mnuAIMAddContact.Enabled = true;
						mnuAIMSetStatus.Enabled = true;
					
						bAIMReconnecting = false;
						bAIMConnected = true;

						ChangeMediumStatus(SyraLin.Objects.TreeItem.Item_Type.AIMUser, Medium_Status.Online);

						//show contacts tree node if it's not visible already.
						if(!_ContactsNode.Visible)
							_ContactsNode.Show();
					}
					else
					{
						// Unhooking also clears AIMClient, so SendAIMMessage sends nothing from
						// here until LoadAIMHooks runs again.
						UnloadAIMHooks();
						
						mnuAIMConnect.Enabled = true;
						mnuAIMDisconnect.Enabled = false;
						mnuAIMAddContact.Enabled = false;
						mnuAIMSetStatus.Enabled = false;
						bAIMConnected = false;

						ChangeMediumStatus(SyraLin.Objects.TreeItem.Item_Type.AIMUser, Medium_Status.Offline);
						AIMClient = null;
					}
				}
			}
			catch{}
		}

		private void AIMClient_AuthResponse(string screenname, bool authorizationGranted, string reason)
		{
		}

		private void AIMClient_AuthRequest(string screenname, string reason)
		{
		}
		
		/// <summary>
		/// Adds every contact from the server list that has no node yet, all as offline with a null
		/// contact_object; nodes that already exist are left as they are.
		/// </summary>
		private void AIMClient_ContactListCompleted(List<AIM.Contact> _ContactList)
		{
			try
			{
				if(this.InvokeRequired)
				{
					this.Invoke(new AddBuddiesToList_BG(AIMClient_ContactListCompleted), new object[] { _ContactList });
				}
				else
				{
					Node eachNode;

					foreach(AIM.Contact eachBuddy in _ContactList)
					{
						eachNode = BuddySystem.GetBuddyFromTree(_OfflineContactsNode, _ContactsNode, eachBuddy.Name, Buddy.Medium.AIMUser);
						// The retry uses the lower-cased name: a server name "BobSmith" that
						// missed on the exact lookup is tried again as "bobsmith".
						if(eachNode == null)
						{
							//try to search without Caps
							eachNode = BuddySystem.GetBuddyFromTree(_OfflineContactsNode, _ContactsNode, eachBuddy.Name.ToLower(), Buddy.Medium.AIMUser);
						}

						if(eachNode == null)
						{
							BuddyManager.AddContact(eachBuddy.Name, eachBuddy.Name, false, Buddy.Medium.AIMUser);

							eachNode = new Node();
							eachNode.Text = eachBuddy.Name;
							eachNode.Key = BuddyManager.FindBuddy(eachBuddy.Name, Buddy.Medium.AIMUser);
							
							//everyone should be offline
							ChangeTreeMediumStatusIcon(eachNode, TreeMediumStatusIcon.Offline);
							((Buddy)eachNode.Key).contact_object = null;
							// Each new node goes to index 0 of the offline root, so a list of a,
							// b, c ends up ordered c, b, a above any earlier children.
							ChangeTreeItemStatus(eachNode, TreeMediumStatusIcon.Offline);
							
							//add to the "offline" node
							this._OfflineContactsNode.Nodes.Insert(0, eachNode);
						}
						eachNode = null;
					}
				}
			}
			catch{}
		}
		
		/// <summary>
		/// While a contact is Away or Online, contact_object holds the AIM.Contact and status
		/// records "away" or "online" for OnAIMSessionClosed; Offline and None clear contact_object
		/// but leave status unchanged. Presence values outside these four leave the node untouched.
		/// </summary>
		private void AIMClient_PresenceUpdate(AIM.Contact buddy)
		{
			try
			{
				if(this.InvokeRequired)
				{
					this.Invoke(new BuddyPresenceUpdate_BG(AIMClient_PresenceUpdate), new object[] { buddy });
				}
				else
				{
					Node eachNode = BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, buddy.Name, Buddy.Medium.AIMUser);
					if(eachNode == null)
					{
						//try to search without Caps
						eachNode = BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, buddy.Name.ToLower(), Buddy.Medium.AIMUser);
					}

					// Screen names without a node are ignored here; only OnAIMAddBuddy and the
					// contact-list handler create AIM nodes.
					if(eachNode != null)
					{
						switch(buddy.Presence)
						{
							case AIM.OscarPresence.Away:
							{
								ChangeTreeMediumStatusIcon(eachNode, frmMainhWnd.TreeMediumStatusIcon.Away);
								((Buddy)eachNode.Key).contact_object = buddy;
								((Buddy)eachNode.Key).status = "away";
								BuddySystem.HandleOfflineToOnlineBuddy(this._OfflineContactsNode, this._ContactsNode, eachNode);
								break;
							}

							case AIM.OscarPresence.Online:
							{
								ChangeTreeMediumStatusIcon(eachNode, frmMainhWnd.TreeMediumStatusIcon.Online);
								((Buddy)eachNode.Key).contact_object = buddy;
								((Buddy)eachNode.Key).status = "online";
								BuddySystem.HandleOfflineToOnlineBuddy(this._OfflineContactsNode, this._ContactsNode, eachNode);
								break;
							}
							
							case AIM.OscarPresence.Offline:
							{
								ChangeTreeMediumStatusIcon(eachNode, frmMainhWnd.TreeMediumStatusIcon.Offline);
								((Buddy)eachNode.Key).contact_object = null;
								ChangeTreeItemStatus(eachNode, frmMainhWnd.TreeMediumStatusIcon.Offline);
								BuddySystem.HandleOnlineToOfflineBuddy(this._OfflineContactsNode, this._ContactsNode, eachNode);
								break;
							}

							case AIM.OscarPresence.None:
							{
								ChangeTreeMediumStatusIcon(eachNode, frmMainhWnd.TreeMediumStatusIcon.Offline);
								((Buddy)eachNode.Key).contact_object = null;
								ChangeTreeItemStatus(eachNode, frmMainhWnd.TreeMediumStatusIcon.Offline);
								BuddySystem.HandleOnlineToOfflineBuddy(this._OfflineContactsNode, this._ContactsNode, eachNode);
								break;
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				ex.ToString();
			}
		}

		/// <summary>
		/// Public and callable from any thread; a null contact or one that already has a node
		/// (exact or lower-cased name) causes no change, even if its presence differs.
		/// </summary>
		public void OnAIMAddBuddy(AIM.Contact buddy)
		{
			try
			{
				if(this.InvokeRequired)
				{
					this.Invoke(new delOnAIMAddBuddy(OnAIMAddBuddy), new object[] { buddy });
				}
				else
				{
					if(buddy == null)
						return;

					Node eachNode = BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, buddy.Name, Buddy.Medium.AIMUser);
					if(eachNode == null)
					{
						//try to search without Caps
						eachNode = BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, buddy.Name.ToLower(), Buddy.Medium.AIMUser);
					}

					if(eachNode == null)
					{
						//the AIM user is not in our tree yet, so add him to the buddy manager and show him in the tree.
						BuddyManager.AddContact(buddy.Name, buddy.Name, false, Buddy.Medium.AIMUser);

						eachNode = new Node();
						eachNode.Text = buddy.Name;
						eachNode.Key = BuddyManager.FindBuddy(buddy.Name, Buddy.Medium.AIMUser);

						// Away and Online nodes are handed to AddBuddy with the contact stored;
						// Offline and None nodes go to the top of the offline root. Presence
						// values outside these four register the Buddy but never place the node in
						// the tree.
						switch(buddy.Presence)
						{
							case AIM.OscarPresence.Away:
							{
								ChangeTreeMediumStatusIcon(eachNode, TreeMediumStatusIcon.Away);
								((Buddy)eachNode.Key).contact_object = buddy;
								((Buddy)eachNode.Key).status = "away";
								ChangeTreeItemStatus(eachNode, TreeMediumStatusIcon.Away);
								AddBuddy(eachNode);
								break;
							}

							case AIM.OscarPresence.Online:
							{
								ChangeTreeMediumStatusIcon(eachNode, TreeMediumStatusIcon.Online);
								((Buddy)eachNode.Key).contact_object = buddy;
								((Buddy)eachNode.Key).status = "online";
								ChangeTreeItemStatus(eachNode, TreeMediumStatusIcon.Online);
								AddBuddy(eachNode);
								break;
							}
							case AIM.OscarPresence.Offline:
							{
								ChangeTreeMediumStatusIcon(eachNode, TreeMediumStatusIcon.Offline);
								((Buddy)eachNode.Key).contact_object = null;
								ChangeTreeItemStatus(eachNode, TreeMediumStatusIcon.Offline);
								//insert at TOP of node
								this._OfflineContactsNode.Nodes.Insert(0, eachNode);
								break;
							}

							case AIM.OscarPresence.None:
							{
								ChangeTreeMediumStatusIcon(eachNode, TreeMediumStatusIcon.Offline);
								((Buddy)eachNode.Key).contact_object = null;
								ChangeTreeItemStatus(eachNode, TreeMediumStatusIcon.Offline);
								//insert at TOP of node
								this._OfflineContactsNode.Nodes.Insert(0, eachNode);
								break;
							}
						}

						eachNode = null;
					}
				}
			}
			catch{}

		}
		
		#region On AIM message

		/// <summary>
		/// A message is delivered only when GetChatContainer returns a container for this AIM
		/// contact; otherwise it is dropped without any tree change.
		/// </summary>
		private void AIMClient_Message(AIM.Contact buddy, string message)
		{
			try
			{
				if(this.InvokeRequired)
				{
					this.Invoke(new AIM.MessageHandler(AIMClient_Message), new object[] { buddy, message });
				}
				else
				{
					frmChatContainer frmContainer = GetChatContainer(buddy.Name, Buddy.Medium.AIMUser, buddy);

					if(frmContainer != null)
					{
						string _strWindowRef = "";
						// The reference joins the own AIM username and the buddy's name, so user
						// "me" chatting with "bob" gives "frmChatContainer_me_bob".
						_strWindowRef = "frmChatContainer_" + Settings.strAIMUsername + "_" + buddy.Name; //important!

						Node eachNode = BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, buddy.Name, Buddy.Medium.AIMUser);

						//show buddy as chatting
						if(eachNode != null)
						{
							// The node shows the Chatting icon and is forced visible;
							// OnAIMSessionClosed later puts back the online or away icon from the
							// stored status.
							ChangeTreeMediumStatusIcon(eachNode, frmMainhWnd.TreeMediumStatusIcon.Chatting);
							eachNode.Visible = true;
						}

						frmContainer.AddConversationMessage(
							SyraLin.Objects.TreeItem.Item_Type.AIMUser, 
							message, 
							buddy, 
							_strWindowRef);

						_strWindowRef = "";
						frmContainer = null;
					}
				}
			}
			catch(Exception ex)
			{
				ex.ToString();
			}
		}
		#endregion

		/// <summary>
		/// Sends only while AIMClient exists, that is between LoadAIMHooks and a logout; an
		/// exception from SendMessage is caught here, so callers get no sign of failure.
		/// </summary>
		public void SendAIMMessage(string screenName, string text)
		{
			try
			{
				if(AIMClient != null)
				{
					AIMClient.SendMessage(screenName, text);
				}
			}
			catch{}
		}
		
		/// <summary>
		/// Runs without Invoke and uses only the exact screen name, with no lower-cased retry.
		/// </summary>
		private void OnAIMSessionClosed(string screenName)
		{
			try
			{
				Node eachNode = BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, screenName, Buddy.Medium.AIMUser);
				//restore the buddy's status icon
				if(eachNode != null)
				{
					// Only the "online" and "away" values set by the presence handlers restore an
					// icon; any other status leaves the Chatting icon in place.
					if(((Buddy)eachNode.Key).status == "online")
					{
						ChangeTreeMediumStatusIcon(eachNode, frmMainhWnd.TreeMediumStatusIcon.Online);
					}
					else if( ((Buddy)eachNode.Key).status == "away")
					{
						ChangeTreeMediumStatusIcon(eachNode, frmMainhWnd.TreeMediumStatusIcon.Away);
					}
				}
			}
			catch{}
		}

		#region File Transfer

		#region AIM File Transfer

		/// <summary>
		/// Finds the transfer control by the OscarLib cookie and passes both byte counts on; the
		/// handler has no Invoke step, so it calls the control on the thread that raised the event.
		/// </summary>
		private void AIMClient_FileTransferProgress(csammisrun.OscarLib.Cookie cookie, uint BytesTransfered, uint BytesTotal)
		{
			try
			{
				SyraLin.UserControls.ctrlFileTransfer _ctrl = _frmCollection.GetFileTransferRequestForm(cookie);
				if(_ctrl != null)
				{
					_ctrl.SetProgress(BytesTransfered, BytesTotal);
				}

				_ctrl = null;
			}
			catch{}
		}

		/// <summary>
		/// Marks the control for this cookie as completed; an unknown cookie changes nothing.
		/// </summary>
		private void AIMClient_FileTransferCompleted(csammisrun.OscarLib.Cookie cookie)
		{
			try
			{
				SyraLin.UserControls.ctrlFileTransfer _ctrl = _frmCollection.GetFileTransferRequestForm(cookie);
				if (_ctrl != null)
				{
					_ctrl.TransferCompleted();
				}

				_ctrl = null;
			}
			catch{}
		}

		/// <summary>
		/// Builds an incoming transfer entry in the sender's chat container, handing over the
		/// cookie that the progress, completion and cancel handlers later use for their lookup. No
		/// container means the request is not shown.
		/// </summary>
		private void AIMClient_FileTransferRequest(AIM.Contact c, string IP, string filename, uint filesize, csammisrun.OscarLib.Cookie key)
		{
			//show a file send request from.
			if(this.InvokeRequired)
			{
				this.Invoke(new chat_FileRequest_BG(AIMClient_FileTransferRequest), new object[] { c, IP, filename, filesize, key });
			}
			else
			{
				frmChatContainer _chatContainer = GetChatContainer(c.Name, Buddy.Medium.AIMUser, c);
				if(_chatContainer != null)
				{
					_chatContainer.AddFileTransferRequest(
						SyraLin.Objects.TreeItem.Item_Type.AIMUser, 
						SyraLin.UserControls.ctrlFileTransfer.FileTransferType.IncomingFileTransfer, 
						key, 
						IP, 
						filename, 
						filesize);
				}

				_chatContainer = null;
			}
		}

		/// <summary>
		/// Cancels the control for this cookie; the reason text is not used.
		/// </summary>
		private void AIMClient_FileTransferCancelled(csammisrun.OscarLib.Cookie cookie, string reason)
		{
			try
			{
				SyraLin.UserControls.ctrlFileTransfer _ctrl = _frmCollection.GetFileTransferRequestForm(cookie);
				if(_ctrl != null)
				{
					_ctrl.CancelTransfer();
				}
				_ctrl = null;
			}
			catch{}
		}
		#endregion

		#endregion
		#endregion

		#region ICQ Easy Connect

		#region ICQ Hooks

		/// <summary>
		/// ICQ uses the same OscarChatClient class as AIM but its own field and handler set; the
		/// same ten events are subscribed, with the same duplicate-subscription rule as
		/// LoadAIMHooks.
		/// </summary>
		private void LoadICQHooks()
		{
			if(ICQClient == null)
				ICQClient = new AIM.OscarChatClient();
			ICQClient.LoginStatus += new AIM.LoginStatusHandler(ICQClient_LoginStatus);
			ICQClient.ContactListCompleted += new AIM.ContactListCompletedHandler(ICQClient_ContactListCompleted);
			ICQClient.Message += new AIM.MessageHandler(ICQClient_Message);
			ICQClient.PresenceUpdate += new AIM.PresenceUpdateHandler(ICQClient_PresenceUpdate);
			ICQClient.AuthRequest += new AIM.AuthorizationRequestHandler(ICQClient_AuthRequest);
			ICQClient.AuthResponse += new AIM.AuthorizationResponseHandler(ICQClient_AuthResponse);
			ICQClient.FileTransferProgress += new AIM.FileProgressHandler(ICQClient_FileTransferProgress);
			ICQClient.FileTransferCompleted += new AIM.FileCompletedHandler(ICQClient_FileTransferCompleted);
			ICQClient.FileTransferRequest += new AIM.FileRequestHandler(ICQClient_FileTransferRequest);
			ICQClient.FileTransferCancelled += new AIM.FileCancelledHandler(ICQClient_FileTransferCancelled);
		}

		/// <summary>
		/// Holding the form's monitor lets only one thread unhook at a time; the finally block
		/// releases it even on the early return when ICQClient is already null.
		/// </summary>
		private void UnloadICQHooks()
		{
			Monitor.Enter(this);
			try
			{
				if(ICQClient == null) return;

				ICQClient.LoginStatus -= new AIM.LoginStatusHandler(ICQClient_LoginStatus);
				ICQClient.ContactListCompleted -= new AIM.ContactListCompletedHandler(ICQClient_ContactListCompleted);
				ICQClient.Message -= new AIM.MessageHandler(ICQClient_Message);
				ICQClient.PresenceUpdate -= new AIM.PresenceUpdateHandler(ICQClient_PresenceUpdate);
				ICQClient.AuthRequest -= new AIM.AuthorizationRequestHandler(ICQClient_AuthRequest);
				ICQClient.AuthResponse -= new AIM.AuthorizationResponseHandler(ICQClient_AuthResponse);
				ICQClient.FileTransferProgress -= new AIM.FileProgressHandler(ICQClient_FileTransferProgress);
				ICQClient.FileTransferCompleted -= new AIM.FileCompletedHandler(ICQClient_FileTransferCompleted);
				ICQClient.FileTransferRequest -= new AIM.FileRequestHandler(ICQClient_FileTransferRequest);
				ICQClient.FileTransferCancelled -= new AIM.FileCancelledHandler(ICQClient_FileTransferCancelled);
				ICQClient = null;
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		#endregion

		#region ICQ Easyconnect Methods

		private void ICQClient_AuthResponse(string screenname, bool authorizationGranted, string reason)
		{
		}

		private void ICQClient_AuthRequest(string screenname, string reason)
		{
		}

		/// <summary>
		/// Mirrors the AIM login handler for the ICQ menus, flags and medium status; on logout the
		/// handlers are removed before the menus are reset.
		/// </summary>
		private void ICQClient_LoginStatus(bool LoggedIn)
		{
			try
			{
				if(this.InvokeRequired)
				{
					this.Invoke(new delICQLoginStatus(ICQClient_LoginStatus), new object[] { LoggedIn });
				}
				else
				{
					if(LoggedIn)
					{
						mnuICQConnect.Enabled = false;
						mnuICQDisconnect.Enabled = true;
						mnuICQAddContact.Enabled = true;
						mnuICQSetStatus.Enabled = true;
					
						bICQReconnecting = false;
						bICQConnected = true;

						ChangeMediumStatus(SyraLin.Objects.TreeItem.Item_Type.ICQUser, Medium_Status.Online);

						//show contacts tree node if it's not visible already.
						if(!_ContactsNode.Visible)
							_ContactsNode.Show();
					}
					else
					{
						UnloadICQHooks();
						ICQClient = null;

						mnuICQSetStatus.Enabled = false;
						mnuICQConnect.Enabled = true;
						mnuICQDisconnect.Enabled = false;
						mnuICQAddContact.Enabled = false;
						bICQConnected = false;

						ChangeMediumStatus(SyraLin.Objects.TreeItem.Item_Type.ICQUser, Medium_Status.Offline);
					}
				}
			}
			catch{}
		}

		/// <summary>
		/// Same placement rules as OnAIMAddBuddy, applied to ICQ buddies: Away and Online go
		/// through AddBuddy, Offline and None go to the top of the offline root.
		/// </summary>
		public void OnICQAddBuddy(AIM.Contact buddy)
		{
			try
			{
				if(this.InvokeRequired)
				{
					this.Invoke(new delOnICQAddBuddy(OnICQAddBuddy), new object[] { buddy });
				}
				else
				{
					if(buddy == null)
						return;

					Node eachNode = BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, buddy.Name, Buddy.Medium.ICQUser);
					if(eachNode == null)
					{
						//try to search without Caps
						eachNode = BuddySystem.GetBuddyFromTree(this._OfflineContactsNode, this._ContactsNode, buddy.Name.ToLower(), Buddy.Medium.ICQUser);
					}

					if(eachNode == null)
					{
						//the ICQ user is not in our tree yet, so add him to the buddy manager and show him in the tree.
						BuddyManager.AddContact(buddy.Name, buddy.Name, false, Buddy.Medium.ICQUser);

						eachNode = new Node();
						eachNode.Text = buddy.Name;
						eachNode.Key = BuddyManager.FindBuddy(buddy.Name, Buddy.Medium.ICQUser);

						switch(buddy.Presence)
						{
							case AIM.OscarPresence.Away:
							{
								ChangeTreeMediumStatusIcon(eachNode, TreeMediumStatusIcon.Away);
								((Buddy)eachNode.Key).contact_object = buddy;
								((Buddy)eachNode.Key).status = "away";
								ChangeTreeItemStatus(eachNode, TreeMediumStatusIcon.Away);
								AddBuddy(eachNode);
								break;
							}

							case AIM.OscarPresence.Online:
							{
								ChangeTreeMediumStatusIcon(eachNode, TreeMediumStatusIcon.Online);
								((Buddy)eachNode.Key).contact_object = buddy;
								((Buddy)eachNode.Key).status = "online";
								ChangeTreeItemStatus(eachNode, TreeMediumStatusIcon.Online);
								AddBuddy(eachNode);
								break;
							}
							case AIM.OscarPresence.Offline:
							{
								ChangeTreeMediumStatusIcon(eachNode, TreeMediumStatusIcon.Offline);
								((Buddy)eachNode.Key).contact_object = null;
								ChangeTreeItemStatus(eachNode, TreeMediumStatusIcon.Offline);
								//insert at TOP of node
								this._OfflineContactsNode.Nodes.Insert(0, eachNode);
								break;
							}

							case AIM.OscarPresence.None:
							{
								ChangeTreeMediumStatusIcon(eachNode, TreeMediumStatusIcon.Offline);
								((Buddy)eachNode.Key).contact_object = null;
								ChangeTreeItemStatus(eachNode, TreeMediumStatusIcon.Offline);
								//insert at TOP of node
								this._OfflineContactsNode.Nodes.Insert(0, eachNode);
								break;
							}
						}

						eachNode = null;
					}
				}
			}
			catch{}
		}
		
		/// <summary>
		/// Same as the AIM contact-list handler for ICQ: only missing contacts are added, all
		/// offline and each inserted at index 0, so the list order ends up reversed.
		/// </summary>
		private void ICQClient_ContactListCompleted(List<AIM.Contact> _ContactList)
		{
			try
			{
				if(this.InvokeRequired)
				{
					this.Invoke(new AddBuddiesToList_BG(ICQClient_ContactListCompleted), new object[] { _ContactList });
				}
				else
				{
					Node eachNode;

					foreach(AIM.Contact eachBuddy in _ContactList)
					{
						eachNode = BuddySystem.GetBuddyFromTree(_OfflineContactsNode, _ContactsNode, eachBuddy.Name, Buddy.Medium.ICQUser);
						if(eachNode == null)
						{
							//try to search without Caps
							eachNode = BuddySystem.GetBuddyFromTree(_OfflineContactsNode, _ContactsNode, eachBuddy.Name.ToLower(), Buddy.Medium.ICQUser);
						}

						if(eachNode == null)
						{
							BuddyManager.AddContact(eachBuddy.Name, eachBuddy.Name, false, Buddy.Medium.ICQUser);

							eachNode = new Node();
							eachNode.Text = eachBuddy.Name;
							eachNode.Key = BuddyManager.FindBuddy(eachBuddy.Name, Buddy.Medium.ICQUser);
							
							//everyone should be offline
							ChangeTreeMediumStatusIcon(eachNode, TreeMediumStatusIcon.Offline);
							((Buddy)eachNode.Key).contact_object = null;
							ChangeTreeItemStatus(eachNode, TreeMediumStatusIcon.Offline);
							
							//add to the "offline" node
							this._OfflineContactsNode.Nodes.Insert(0, eachNode);
						}
						eachNode = null;
					}
				}
			}
			catch{}
		}
		#endregion
		#endregion
	}
}
