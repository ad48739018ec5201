/*
 * Keeps the operator tree and the B2B contact list in step with client events: operators being
 * added, updated or removed, presence changes, and profile edits. Every handler first re-runs
 * itself on the form's UI thread through Invoke, then finds tree nodes by string keys built from
 * IDs, such as "oOperator_{ID}_{WebsiteID}", "oWebsite_{ID}", "oDepartment_{DeptID}_{WebsiteID}"
 * and "-1_{WebsiteID}". B2B contacts are keyed "oSyraLinB2BOperator_{ID}_{myUserID}_{myEmail}" and
 * live under _ContactsNode or _OfflineContactsNode. When presence changes, a node is moved by
 * cloning it, removing the original and inserting the clone under the new parent. The handlers
 * share MyAuthItem, Settings, TimeSyraLinConnected and the tree itself.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Security.Cryptography;
using Microsoft.Win32;
using DevComponents.DotNetBar;
using DevComponents.Editors;

namespace SyraLin
{
	public partial class frmMainhWnd : DevComponents.DotNetBar.Office2007Form
	{
		#region Client Event Handlers

		/// <summary>
		/// Adds one B2B contact node unless a node with the same key is already in the tree.
		/// Online, Busy and Away contacts go under _ContactsNode, or under a matching group child
		/// of it. Offline contacts and any other presence value go under _OfflineContactsNode.
		/// Every insert is at index 0, so the newest contact shows first.
		/// </summary>
		private void _Client_AddSyraLinB2bOperator(CSAPIOBJRef.APIObjects.oSyraLinB2BOperator SyraLinB2BOperator)
		{
			// Client events can arrive on a non-UI thread. Invoke re-runs this method
			// synchronously on the form's thread, and the return keeps the original call from
			// touching controls.
			if (this.InvokeRequired)
			{
				ClientAPI.ClientP.dgAddSyraLinB2bOperator d = new ClientAPI.ClientP.dgAddSyraLinB2bOperator(_Client_AddSyraLinB2bOperator);
				this.Invoke(d, new object[] { SyraLinB2BOperator });
				return;
			}
			// The key includes the logged-in user's ID and email, so the same contact seen under a
			// different login gets its own node. Calling this twice for one contact under one
			// login adds nothing the second time.
			if (treeItems.GetNodeFromKey("oSyraLinB2BOperator_" + SyraLinB2BOperator.ID + "_" + MyAuthItem.UserID + "_" + MyAuthItem.Email) == null)
			{
				Crownwood.DotNetMagic.Controls.Node NewContact = new Crownwood.DotNetMagic.Controls.Node();
				NewContact.Text = SyraLinB2BOperator.Username + " [" + SyraLinB2BOperator.Email + "]";
				NewContact.Tag = SyraLinB2BOperator;
				NewContact.Key = "oSyraLinB2BOperator_" + SyraLinB2BOperator.ID + "_" + MyAuthItem.UserID + "_" + MyAuthItem.Email;
			    Buddy buddy = null;
			    // The contact is registered before the switch, and the FindBuddy calls below look
			    // it up by the same email and medium to learn its group.
			    BuddyManager.AddContact(SyraLinB2BOperator.Username, SyraLinB2BOperator.Email, false, Buddy.Medium.SyraLinB2BUser);

				switch (SyraLinB2BOperator.Presence)
				{
					#region Online

					case CSAPIOBJRef.UserPresence.Online:
						NewContact.ImageIndex = (int)IconIndex.ICON_Online;
						NewContact.SelectedImageIndex = (int)IconIndex.ICON_Online;

						// No enter sound is played for the user's own login.
						if (MyAuthItem.UserID != SyraLinB2BOperator.ID)
						{
							TimeSpan ts = DateTime.Now.Subtract(TimeSyraLinConnected);
							// A sound plays only once at least a minute has passed since
							// connecting, so contacts arriving in the first burst after login stay
							// silent. For example, 40 seconds after connecting, TotalMinutes is
							// 0.67 and nothing plays; 65 seconds after, it is 1.08 and the sound
							// plays.
							if (ts.TotalMinutes >= 1 && !Settings.disableSounds)
							{
								if (Settings.boolAllowEnterSounds)
								{
									Objects.Sounds.Sounds.PlaySound(Settings.strEnterSounds, 0, Convert.ToInt32(Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC | Objects.Sounds.Sounds.PlaySoundFlags.SND_NOSTOP));
								}
							}
						}

                        // If the buddy has a group name, only the direct children of _ContactsNode
                        // are searched for a node whose Tag is a BuddyGroups and whose Key equals
                        // that name, compared case-sensitively. With no buddy, no group name or no
                        // match, the contact goes to the top level of _ContactsNode.
                        buddy = BuddyManager.FindBuddy(SyraLinB2BOperator.Email, Buddy.Medium.SyraLinB2BUser);
						if (buddy != null)
						{
							if (!string.IsNullOrEmpty(buddy.GroupNameCS))
							{
                                // This fresh node is only a placeholder; it is used only after the
                                // loop has replaced it with a matching group node.
                                Crownwood.DotNetMagic.Controls.Node NewContacts = new Crownwood.DotNetMagic.Controls.Node();
								bool Exists = false;
								foreach (Crownwood.DotNetMagic.Controls.Node nde in _ContactsNode.Nodes)
								{
									if ((nde.Key != null) && (nde.Tag != null) && (nde.Tag.GetType() == typeof(BuddyGroups)) && buddy.GroupNameCS == nde.Key.ToString())
									{
										Exists = true;
										NewContacts = nde;
										break;
									}
								}
								if (Exists)
								{
									NewContacts.Nodes.Insert(0, NewContact);
									NewContacts.Expand();
								}
								else
								{
									_ContactsNode.Nodes.Insert(0, NewContact);
								}
								NewContacts = null;
							}
							else
							{
								_ContactsNode.Nodes.Insert(0, NewContact);
							}
						}
						else
						{
							_ContactsNode.Nodes.Insert(0, NewContact);
						}
                        buddy = null;
						break;
					#endregion

					#region Offline

					case CSAPIOBJRef.UserPresence.Offline:
						// Offline contacts use image index 70, the same value the default branch
						// uses.
						NewContact.ImageIndex = 70;
						NewContact.SelectedImageIndex = 70;
						_OfflineContactsNode.Nodes.Insert(0, NewContact);
						break;
					#endregion

					#region Busy

					// Busy uses the same icon and placement rules as Away, and neither plays the
					// enter sound.
					case CSAPIOBJRef.UserPresence.Busy:
						NewContact.ImageIndex = (int)IconIndex.ICON_AwayToWeb;
						NewContact.SelectedImageIndex = (int)IconIndex.ICON_AwayToWeb;

                        buddy = BuddyManager.FindBuddy(SyraLinB2BOperator.Email, Buddy.Medium.SyraLinB2BUser);
						if (buddy != null)
						{
							if (!string.IsNullOrEmpty(buddy.GroupNameCS))
							{
                                Crownwood.DotNetMagic.Controls.Node NewContacts = new Crownwood.DotNetMagic.Controls.Node();
								bool Exists = false;
								foreach (Crownwood.DotNetMagic.Controls.Node nde in _ContactsNode.Nodes)
								{
									if ((nde.Key != null) && (nde.Tag != null) && (nde.Tag.GetType() == typeof(BuddyGroups)) && buddy.GroupNameCS == nde.Key.ToString())
									{
										Exists = true;
										NewContacts = nde;
										break;
									}
								}
								if (Exists)
								{
									NewContacts.Nodes.Insert(0, NewContact);
									NewContacts.Expand();
								}
								else
								{
									_ContactsNode.Nodes.Insert(0, NewContact);
								}
								NewContacts = null;
							}
							else
							{
								_ContactsNode.Nodes.Insert(0, NewContact);
							}
						}
						else
						{
							_ContactsNode.Nodes.Insert(0, NewContact);
						}
                        buddy = null;
						break;
					#endregion

					#region Away

					case CSAPIOBJRef.UserPresence.Away:
						NewContact.ImageIndex = (int)IconIndex.ICON_AwayToWeb;
						NewContact.SelectedImageIndex = (int)IconIndex.ICON_AwayToWeb;

                        buddy = BuddyManager.FindBuddy(SyraLinB2BOperator.Email, Buddy.Medium.SyraLinB2BUser);
						if (buddy != null)
						{
							if (!string.IsNullOrEmpty(buddy.GroupNameCS))
							{
                                Crownwood.DotNetMagic.Controls.Node NewContacts = new Crownwood.DotNetMagic.Controls.Node();
								bool Exists = false;
								foreach (Crownwood.DotNetMagic.Controls.Node nde in _ContactsNode.Nodes)
								{
									if ((nde.Key != null) && (nde.Tag != null) && (nde.Tag.GetType() == typeof(BuddyGroups)) && buddy.GroupNameCS == nde.Key.ToString())
									{
										Exists = true;
										NewContacts = nde;
										break;
									}
								}
								if (Exists)
								{
									NewContacts.Nodes.Insert(0, NewContact);
									NewContacts.Expand();
								}
								else
								{
									_ContactsNode.Nodes.Insert(0, NewContact);
								}
								NewContacts = null;
							}
							else
							{
								_ContactsNode.Nodes.Insert(0, NewContact);
							}
						}
						else
						{
							_ContactsNode.Nodes.Insert(0, NewContact);
						}
						break;
					#endregion

					// Any presence value other than the four listed is placed exactly like
					// Offline.
					default:
						NewContact.ImageIndex = 70;
						NewContact.SelectedImageIndex = 70;
						_OfflineContactsNode.Nodes.Insert(0, NewContact);
						break;
				}
                buddy = null;
			}
		}

		/// <summary>
		/// Refreshes only the text and Tag of an existing B2B contact node; icon and parent are
		/// left as they are. An event for a contact with no node is ignored.
		/// </summary>
		private void _Client_UpdateSyraLinB2bOperator(CSAPIOBJRef.APIObjects.oSyraLinB2BOperator SyraLinB2BOperator)
		{
			if (this.InvokeRequired)
			{
				ClientAPI.ClientP.dgUpdateSyraLinB2bOperator d = new ClientAPI.ClientP.dgUpdateSyraLinB2bOperator(_Client_UpdateSyraLinB2bOperator);
				this.Invoke(d, new object[] { SyraLinB2BOperator });
				return;
			}


			Crownwood.DotNetMagic.Controls.Node NodeExists = treeItems.GetNodeFromKey("oSyraLinB2BOperator_" + SyraLinB2BOperator.ID + "_" + MyAuthItem.UserID + "_" + MyAuthItem.Email);
			if (NodeExists != null)
			{
				NodeExists.Text = SyraLinB2BOperator.Username + " [" + SyraLinB2BOperator.Email + "]";
				NodeExists.Tag = SyraLinB2BOperator;
			}
			NodeExists = null;
		}

		/// <summary>
		/// Removes the B2B contact node for this login's key if it exists; otherwise does nothing.
		/// </summary>
		private void _Client_RemoveSyraLinB2bOperator(CSAPIOBJRef.APIObjects.oSyraLinB2BOperator SyraLinB2BOperator)
		{
			if (this.InvokeRequired)
			{
				ClientAPI.ClientP.dgRemoveSyraLinB2bOperator d = new ClientAPI.ClientP.dgRemoveSyraLinB2bOperator(_Client_RemoveSyraLinB2bOperator);
				this.Invoke(d, new object[] { SyraLinB2BOperator });
				return;
			}
			Crownwood.DotNetMagic.Controls.Node NodeExists = treeItems.GetNodeFromKey("oSyraLinB2BOperator_" + SyraLinB2BOperator.ID + "_" + MyAuthItem.UserID + "_" + MyAuthItem.Email);
			if (NodeExists != null)
			{
				NodeExists.Remove();
			}
			NodeExists = null;
		}

		/// <summary>
		/// Each listed update type breaks without acting, and any other value also leaves the
		/// switch untouched, so this handler changes nothing.
		/// </summary>
		private void _Client_EditingB2BOperatorStatus(CSAPIOBJRef.APIObjects.oSyraLinB2BUpdate _B2BOperatorUpdate)
		{
			if (this.InvokeRequired)
			{
				ClientAPI.ClientP.dgEditingB2BOperatorStatus d = new ClientAPI.ClientP.dgEditingB2BOperatorStatus(_Client_EditingB2BOperatorStatus);
				this.Invoke(d, new object[] { _B2BOperatorUpdate });
				return;
			}
			switch (_B2BOperatorUpdate.UpdateStatus)
			{
				case CSAPIOBJRef.ObjectUpdateType.Login:
						break;

				case CSAPIOBJRef.ObjectUpdateType.ChangeDepartment:
						break;

				case CSAPIOBJRef.ObjectUpdateType.ChangeEmail:
						break;

				case CSAPIOBJRef.ObjectUpdateType.ChangePassword:
						break;

				case CSAPIOBJRef.ObjectUpdateType.ChangeUsername:
						break;

				case CSAPIOBJRef.ObjectUpdateType.DisableIM:
						break;
			}
		}

		/// <summary>
		/// Builds an operator node and places it under its website. Offline and raw presence -1 go
		/// to the website's "-1_" group. In legacy view, operators with a department go under the
		/// department node when it exists. All others go just before the website node's last child.
		/// Nothing happens when the website node isn't in the tree.
		/// </summary>
		private void _Client_AddOperator(CSAPIOBJRef.APIObjects.oOperator Operator)
		{
			if (this.InvokeRequired)
			{
				ClientAPI.ClientP.dgAddOperator d = new ClientAPI.ClientP.dgAddOperator(_Client_AddOperator);
				this.Invoke(d, new object[] { Operator });
				return;
			}
			// IDs of zero or below are ignored.
			if (Operator.ID <= 0)
			{
				return;
			}
			// For the user's own entry, the local EnableIM, Presence and NodeType replace what the
			// event carried, so the own icon follows the local state.
			if (Operator.ID == _MyAuthItem.UserID)
			{
				Operator.EnableIM = _MyAuthItem.EnableIM;
				Operator.Presence = _MyAuthItem.Presence;
				Operator.NodeType = _MyAuthItem.NodeType;
			}

			Crownwood.DotNetMagic.Controls.Node _WebsiteNode = treeItems.GetNodeFromKey("oWebsite_" + Operator.WebsiteID);
			if (_WebsiteNode != null)
			{
				Crownwood.DotNetMagic.Controls.Node NodeExists = new Crownwood.DotNetMagic.Controls.Node();
				NodeExists.Text = Operator.Username + " [" + Operator.Email + "]";
				NodeExists.Tag = Operator;
				NodeExists.Key = "oOperator_" + Operator.ID + "_" + Operator.WebsiteID;
				switch (Operator.Presence)
				{
					case CSAPIOBJRef.UserPresence.Online:
						NodeExists.ImageIndex = (int)IconIndex.ICON_Online;
						NodeExists.SelectedImageIndex = (int)IconIndex.ICON_Online;
						// Online, Busy and Away operators are added to the active-operator filter;
						// Offline and unknown values are not.
						AddFilterOperator(Operator.Username, Operator.ID);
						if (_MyAuthItem.UserID != Operator.ID)
						{
							TimeSpan ts = DateTime.Now.Subtract(TimeSyraLinConnected);
							if (ts.TotalMinutes >= 1 && !Settings.disableSounds)
							{
								if (Settings.boolAllowEnterSounds)
								{
									SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strEnterSounds, 0, Convert.ToInt32(Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC | Objects.Sounds.Sounds.PlaySoundFlags.SND_NOSTOP));
								}
							}
						}
						break;

					case CSAPIOBJRef.UserPresence.Offline:
						NodeExists.ImageIndex = 70;
						NodeExists.SelectedImageIndex = 70;
						break;

					case CSAPIOBJRef.UserPresence.Busy:
						NodeExists.ImageIndex = (int)IconIndex.ICON_AwayToWeb;
						NodeExists.SelectedImageIndex = (int)IconIndex.ICON_AwayToWeb;
						AddFilterOperator(Operator.Username, Operator.ID);
						break;

					case CSAPIOBJRef.UserPresence.Away:
						NodeExists.ImageIndex = (int)IconIndex.ICON_AwayToWeb;
						NodeExists.SelectedImageIndex = (int)IconIndex.ICON_AwayToWeb;
						AddFilterOperator(Operator.Username, Operator.ID);
						break;

					default:
						NodeExists.ImageIndex = 70;
						NodeExists.SelectedImageIndex = 70;
						break;
				}
				// An unknown presence other than -1 gets image 70 from the default case, but it is
				// still placed under the website or department below rather than the offline
				// group.
				if (((Operator.Presence == CSAPIOBJRef.UserPresence.Offline) || (Convert.ToInt32(Operator.Presence) == -1)))
				{
					// Each placement checks the key against the whole tree first, so a repeated
					// add event for the same operator and website inserts nothing.
					if (treeItems.GetNodeFromKey(NodeExists.Key) == null)
					{
						treeItems.GetNodeFromKey("-1_" + Operator.WebsiteID).Nodes.Add(NodeExists);
					}
				}
				else if (Settings.SyraLin_View_Mode == VIEW_MODE.SYRALIN_LEGACY_VIEW)
				{
					if (Operator.DepartmentID != 0)
					{
						Crownwood.DotNetMagic.Controls.Node DepNode = treeItems.GetNodeFromKey("oDepartment_" + Operator.DepartmentID + "_" + Operator.WebsiteID);
						if (DepNode != null)
						{
							if (treeItems.GetNodeFromKey(NodeExists.Key) == null)
							{
								DepNode.Nodes.Add(NodeExists);
								DepNode.Expanded = true;
							}
						}
						else if (treeItems.GetNodeFromKey(NodeExists.Key) == null)
						{
							// Inserting at Count - 1 keeps the website node's current last child
							// at the bottom. With children [A, B, C], Count is 3, and the new node
							// goes to index 2, giving [A, B, new, C].
							_WebsiteNode.Nodes.Insert(_WebsiteNode.Nodes.Count - 1, NodeExists);
						}
					}
					else
					{
						if (treeItems.GetNodeFromKey(NodeExists.Key) == null)
						{
							_WebsiteNode.Nodes.Insert(_WebsiteNode.Nodes.Count - 1, NodeExists);
						}
					}
				}
				else
				{
					if (treeItems.GetNodeFromKey(NodeExists.Key) == null)
					{
						_WebsiteNode.Nodes.Insert(_WebsiteNode.Nodes.Count - 1, NodeExists);
					}
				}
				// The website node is expanded even when the operator already existed and nothing
				// was inserted.
				_WebsiteNode.Expanded = true;
			}
		}

		/// <summary>
		/// Refreshes an operator's text and Tag, and in legacy view moves a non-offline operator
		/// whose department changed. The move builds a new node, so the old node's children go with
		/// the removed node. Any exception inside is caught and ignored.
		/// </summary>
		private void _Client_UpdateOperator(CSAPIOBJRef.APIObjects.oOperator Operator)
		{
			if (this.InvokeRequired)
			{
				ClientAPI.ClientP.dgUpdateOperator d = new ClientAPI.ClientP.dgUpdateOperator(_Client_UpdateOperator);
				this.Invoke(d, new object[] { Operator });
				return;
			}
			try
			{
				Crownwood.DotNetMagic.Controls.Node WebSiteNode = treeItems.GetNodeFromKey("oWebsite_" + Operator.WebsiteID);
				if (WebSiteNode != null)
				{
					Crownwood.DotNetMagic.Controls.Node OperatorNode = treeItems.GetNodeFromKey("oOperator_" + Operator.ID + "_" + Operator.WebsiteID);
					if (OperatorNode != null)
					{
						// The old department ID must be read from the previous Tag before the Tag
						// is overwritten; otherwise the change test below would always compare
						// equal values.
						Int32 OrigDeptID = ((CSAPIOBJRef.APIObjects.oOperator)OperatorNode.Tag).DepartmentID;
						OperatorNode.Text = Operator.Username + " [" + Operator.Email + "]";
						OperatorNode.Tag = Operator;

						if (((Settings.SyraLin_View_Mode == VIEW_MODE.SYRALIN_LEGACY_VIEW) && (Operator.Presence != CSAPIOBJRef.UserPresence.Offline) && (Operator.DepartmentID != OrigDeptID)))
						{
							OperatorNode.Remove();

							Crownwood.DotNetMagic.Controls.Node ConvertedNode = new Crownwood.DotNetMagic.Controls.Node();
							ConvertedNode.Text = Operator.Username + " [" + Operator.Email + "]";
							ConvertedNode.Tag = Operator;
							// The icon comes from GetOperatorPresence_ImageIndex rather than the
							// inline switch used elsewhere.
							ConvertedNode.ImageIndex = GetOperatorPresence_ImageIndex(Operator.Presence);
							ConvertedNode.SelectedImageIndex = GetOperatorPresence_ImageIndex(Operator.Presence);
							ConvertedNode.Key = "oOperator_" + Operator.ID + "_" + Operator.WebsiteID;

							Crownwood.DotNetMagic.Controls.Node DepNode = treeItems.GetNodeFromKey("oDepartment_" + Operator.DepartmentID + "_" + Operator.WebsiteID);
                            
							if (DepNode != null)
							{
								DepNode.Nodes.Add(ConvertedNode);
								DepNode.Expanded = true;
							}
							else
							{
								// if current department is not assigned to this (website of this) Operator
								WebSiteNode.Nodes.Insert(WebSiteNode.Nodes.Count - 1, ConvertedNode);
							}
							ConvertedNode = null;
							DepNode = null;
						}
					}
					OperatorNode = null;
				}
				WebSiteNode = null;
			}
			catch { }
		}

		/// <summary>
		/// Removes the operator's node for one website. If it is the logged-in user's own node, the
		/// client disconnects through the menu handler. The filter entry is removed whether or not
		/// a node was found.
		/// </summary>
		private void _Client_RemoveOperator(CSAPIOBJRef.APIObjects.oOperator Operator)
		{
			if (this.InvokeRequired)
			{
				ClientAPI.ClientP.dgRemoveOperator d = new ClientAPI.ClientP.dgRemoveOperator(_Client_RemoveOperator);
				this.Invoke(d, new object[] { Operator });
				return;
			}
			Crownwood.DotNetMagic.Controls.Node NodeExists = treeItems.GetNodeFromKey("oOperator_" + Operator.ID + "_" + Operator.WebsiteID);
			if (NodeExists != null)
			{
				NodeExists.Remove();
				if (Operator.ID == MyAuthItem.UserID)
				{
					mnuSyraLinDisconnect_Click(null, null);
				}
			}
			//Active Users Filter Removal
			RemoveFilterOperator(Operator.ID);

			NodeExists = null;
		}

		/// <summary>
		/// Applies a presence change. For ordinary operators it loops over each known website. B2B
		/// contacts are handled in the else branch, and an ordinary operator who also has a B2B
		/// node gets a second, recursive pass through it.
		/// </summary>
		private void _Client_OperatorPresenceChange(CSAPIOBJRef.APIObjects.oOperatorPresenceChange OperatorPresenceChange)
		{
			if (this.InvokeRequired)
			{
				ClientAPI.ClientP.dgOperatorPresenceChange d = new ClientAPI.ClientP.dgOperatorPresenceChange(_Client_OperatorPresenceChange);
				this.Invoke(d, new object[] { OperatorPresenceChange });
				return;
			}
			if (!OperatorPresenceChange.IsSyraLinB2BContact)
			{
				foreach (CSAPIOBJRef.APIObjects.oWebsite oWeb in _Client.Websites)
				{
					if (oWeb != null)
					{
						Crownwood.DotNetMagic.Controls.Node NodeExists = treeItems.GetNodeFromKey("oOperator_" + OperatorPresenceChange.ID + "_" + oWeb.ID);
						Crownwood.DotNetMagic.Controls.Node WebSiteNode = treeItems.GetNodeFromKey("oWebsite_" + oWeb.ID);
						Crownwood.DotNetMagic.Controls.Node OfflineNode = treeItems.GetNodeFromKey("-1_" + oWeb.ID);

						// An operator is updated for a website only when its node, the website
						// node and that website's "-1_" offline node are all present.
						if (((NodeExists != null) && (WebSiteNode != null)) && (OfflineNode != null))
						{
							// A fresh login to a non-offline state moves the node out of the
							// offline group. Any other change updates it in place, except going
							// Offline, which moves it into the offline group.
							if (OperatorPresenceChange.JustLoggedIn && OperatorPresenceChange.Presence != CSAPIOBJRef.UserPresence.Offline)
							{
								switch (OperatorPresenceChange.Presence)
								{
									case CSAPIOBJRef.UserPresence.Online:
										NodeExists.ImageIndex = (int)IconIndex.ICON_Online;
										NodeExists.SelectedImageIndex = (int)IconIndex.ICON_Online;
										break;

									case CSAPIOBJRef.UserPresence.Busy:
										NodeExists.ImageIndex = (int)IconIndex.ICON_AwayToWeb;
										NodeExists.SelectedImageIndex = (int)IconIndex.ICON_AwayToWeb;
										break;

									case CSAPIOBJRef.UserPresence.Away:
										NodeExists.ImageIndex = (int)IconIndex.ICON_AwayToWeb;
										NodeExists.SelectedImageIndex = (int)IconIndex.ICON_AwayToWeb;
										break;

									// A presence value other than Online, Busy or Away on login
									// gets the same icon as Away.
									default:
										NodeExists.ImageIndex = (int)IconIndex.ICON_AwayToWeb;
										NodeExists.SelectedImageIndex = (int)IconIndex.ICON_AwayToWeb;
										break;
								}
								((CSAPIOBJRef.APIObjects.oOperator)NodeExists.Tag).Presence = OperatorPresenceChange.Presence;
								// Tag and Key are set on the clone explicitly, so the re-inserted
								// node carries the same operator object and lookup key. The
								// original is removed before the clone is inserted.
								Crownwood.DotNetMagic.Controls.Node NodeExists2 = (Crownwood.DotNetMagic.Controls.Node)NodeExists.Clone();
								NodeExists2.Tag = NodeExists.Tag;
								NodeExists2.Key = NodeExists.Key;

								NodeExists.Remove();
								// Placement repeats the rules of _Client_AddOperator: department
								// node in legacy view when found, otherwise just before the
								// website node's last child.
								if (Settings.SyraLin_View_Mode == VIEW_MODE.SYRALIN_LEGACY_VIEW)
								{
									if (((CSAPIOBJRef.APIObjects.oOperator)NodeExists2.Tag).DepartmentID != 0)
									{
										Crownwood.DotNetMagic.Controls.Node DepNode = treeItems.GetNodeFromKey("oDepartment_" + ((CSAPIOBJRef.APIObjects.oOperator)NodeExists2.Tag).DepartmentID + "_" + ((CSAPIOBJRef.APIObjects.oOperator)NodeExists2.Tag).WebsiteID);
										if ((DepNode != null))
										{
											DepNode.Nodes.Add(NodeExists2);
											DepNode.Expanded = true;
										}
										else
										{
											WebSiteNode.Nodes.Insert(WebSiteNode.Nodes.Count - 1, NodeExists2);
										}
									}
									else
									{
										WebSiteNode.Nodes.Insert(WebSiteNode.Nodes.Count - 1, NodeExists2);
									}
								}
								else
								{
									WebSiteNode.Nodes.Insert(WebSiteNode.Nodes.Count - 1, NodeExists2);
								}
								//Active Users Filter Adding
								AddFilterOperator(((CSAPIOBJRef.APIObjects.oOperator)NodeExists2.Tag).Username, ((CSAPIOBJRef.APIObjects.oOperator)NodeExists2.Tag).ID);
							}
							else
							{
								switch (OperatorPresenceChange.Presence)
								{
									case CSAPIOBJRef.UserPresence.Online:
										NodeExists.ImageIndex = (int)IconIndex.ICON_Online;
										NodeExists.SelectedImageIndex = (int)IconIndex.ICON_Online;
										((CSAPIOBJRef.APIObjects.oOperator)NodeExists.Tag).Presence = OperatorPresenceChange.Presence;
										break;

									case CSAPIOBJRef.UserPresence.Offline:
										#region Offline
										// Moving visitors and removing the filter entry share one
										// try block, so a failure in the move also skips the
										// filter removal. Either way the operator still moves to
										// the offline group below.
										try
										{
											/********************************************************
											 * Sets all the nodes visitors to no Assigned                *
											 ********************************************************/
											if (Settings.SyraLin_View_Mode == VIEW_MODE.SYRALIN_LEGACY_VIEW)
											{
												// In legacy view, visitors under the operator are
												// moved to the website's "0_" node. Each child is
												// cast to WebVisitorNode.
												Crownwood.DotNetMagic.Controls.Node NoDepNode = treeItems.GetNodeFromKey("0_" + ((CSAPIOBJRef.APIObjects.oOperator)NodeExists.Tag).WebsiteID);
												if (NodeExists.Nodes != null && NoDepNode != null)
												{
													// Children are walked from last to first, so if
													// moving one takes it out of NodeExists.Nodes, the
													// indexes still to visit stay valid.
													for (Int32 i = NodeExists.Nodes.Count - 1; i > -1; i--)
													{
														SyraLin.Objects.WebVisitorNode node = (SyraLin.Objects.WebVisitorNode)treeItems.GetNodeFromKey(NodeExists.Nodes[i].Key);
														MoveWebVisitor(NodeExists, NoDepNode, node);
														node = null;
													}
												}
												NoDepNode = null;
											}
											//Active Users Filter Removal
											RemoveFilterOperator(((CSAPIOBJRef.APIObjects.oOperator)NodeExists.Tag).ID);
										}
										catch { }
										// Children are cleared before the clone is taken, so none
										// can come along with the operator into the offline group.
										NodeExists.Nodes.Clear();
										Crownwood.DotNetMagic.Controls.Node NodeExists2 = (Crownwood.DotNetMagic.Controls.Node)NodeExists.Clone();
										NodeExists2.Tag = NodeExists.Tag;
										NodeExists2.Key = NodeExists.Key;
										
										NodeExists.Remove();
										NodeExists2.ImageIndex = 70;
										NodeExists2.SelectedImageIndex = 70;
										((CSAPIOBJRef.APIObjects.oOperator)NodeExists2.Tag).Presence = OperatorPresenceChange.Presence;
										OfflineNode.Nodes.Add(NodeExists2);
										// The exit sound uses the same one-minute window, and it
										// is gated by boolAllowEnterSounds just like the enter
										// sound.
										TimeSpan ts = DateTime.Now.Subtract(TimeSyraLinConnected);
										if (ts.TotalMinutes >= 1 && !Settings.disableSounds)
										{
											if (Settings.boolAllowEnterSounds)
											{
												SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strExitSounds, 0, Convert.ToInt32(Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC | Objects.Sounds.Sounds.PlaySoundFlags.SND_NOSTOP));
											}
										}
										break;
									#endregion

									case CSAPIOBJRef.UserPresence.Busy:
										NodeExists.ImageIndex = (int)IconIndex.ICON_AwayToWeb;
										NodeExists.SelectedImageIndex = (int)IconIndex.ICON_AwayToWeb;
										((CSAPIOBJRef.APIObjects.oOperator)NodeExists.Tag).Presence = OperatorPresenceChange.Presence;
										break;

									case CSAPIOBJRef.UserPresence.Away:
										NodeExists.ImageIndex = (int)IconIndex.ICON_AwayToWeb;
										NodeExists.SelectedImageIndex = (int)IconIndex.ICON_AwayToWeb;
										((CSAPIOBJRef.APIObjects.oOperator)NodeExists.Tag).Presence = OperatorPresenceChange.Presence;
										// A presence with no case here, when not a fresh login,
										// leaves the node and its Tag unchanged.
										break;
								}
							}
						}
						#region Updating transfer menus
						// This runs once for each website, and updates every open form whose Name
						// contains "frmChatContainer". If the operator has no node for that
						// website, those forms are skipped for it.
						try
						{
							for (Int32 idx = 0; idx < _frmCollection.Count; idx++)
							{
								if ((_frmCollection.GetRibbonFormByIndex(idx) != null) && _frmCollection.GetRibbonFormByIndex(idx).Name.IndexOf("frmChatContainer") > -1)
								{
									Crownwood.DotNetMagic.Controls.Node operatorNode = treeItems.GetNodeFromKey("oOperator_" + OperatorPresenceChange.ID + "_" + oWeb.ID);
									if (operatorNode != null && operatorNode.Tag != null)
									{
										((frmChatContainer)_frmCollection.GetRibbonFormByIndex(idx)).UpdateTransferMenus((CSAPIOBJRef.APIObjects.oOperator)operatorNode.Tag, OperatorPresenceChange);
									}
								}
							}
						}
						catch { }
						#endregion
					}
				}
				try
				{
					Crownwood.DotNetMagic.Controls.Node NodeExists23 = treeItems.GetNodeFromKey("oSyraLinB2BOperator_" + OperatorPresenceChange.ID + "_" + MyAuthItem.UserID + "_" + MyAuthItem.Email);
					if (NodeExists23 != null)
					{
						// NN refers to the same object as the argument, so setting
						// IsSyraLinB2BContact also changes the caller's instance. The recursive
						// call then takes the B2B branch and does not loop.
						CSAPIOBJRef.APIObjects.oOperatorPresenceChange NN = OperatorPresenceChange;
						NN.IsSyraLinB2BContact = true;
						_Client_OperatorPresenceChange(NN);
						NN = null;
					}
					else
					{
						// When the exact key misses, for example because the contact was keyed
						// under a different login, FindSyraLinBusinessToBusinessNode looks it up
						// by ID instead.
						NodeExists23 = FindSyraLinBusinessToBusinessNode(OperatorPresenceChange.ID);
						if (NodeExists23 != null)
						{
							CSAPIOBJRef.APIObjects.oOperatorPresenceChange NN = OperatorPresenceChange;
							NN.IsSyraLinB2BContact = true;
							_Client_OperatorPresenceChange(NN);
							NN = null;
						}

					}
					NodeExists23 = null;
				}
				catch { }
			}
			else
			{
				// B2B pass: the node is looked up by exact key, then by ID, and the method returns
				// if neither finds it.
				Crownwood.DotNetMagic.Controls.Node NodeExists = treeItems.GetNodeFromKey("oSyraLinB2BOperator_" + OperatorPresenceChange.ID + "_" + MyAuthItem.UserID + "_" + MyAuthItem.Email);
				if (NodeExists == null)
				{
					NodeExists = FindSyraLinBusinessToBusinessNode(OperatorPresenceChange.ID);
					if (NodeExists == null)
						return;
				}
				switch (OperatorPresenceChange.Presence)
				{
					case CSAPIOBJRef.UserPresence.Online:
						// On a fresh login, the contact moves to the top level of _ContactsNode
						// rather than into its buddy group. Without a fresh login, only the icon
						// and Tag change.
						if (OperatorPresenceChange.JustLoggedIn)
						{
							NodeExists.ImageIndex = (int)IconIndex.ICON_Online;
							NodeExists.SelectedImageIndex = (int)IconIndex.ICON_Online;
							((CSAPIOBJRef.APIObjects.oSyraLinB2BOperator)NodeExists.Tag).Presence = OperatorPresenceChange.Presence;
							Crownwood.DotNetMagic.Controls.Node NodeExists2 = (Crownwood.DotNetMagic.Controls.Node)NodeExists.Clone();
							NodeExists2.Tag = NodeExists.Tag;
							NodeExists2.Key = NodeExists.Key;
							NodeExists.Remove();
							_ContactsNode.Nodes.Insert(0, NodeExists2);
							NodeExists2 = null;
						}
						else
						{
							NodeExists.ImageIndex = (int)IconIndex.ICON_Online;
							NodeExists.SelectedImageIndex = (int)IconIndex.ICON_Online;
							((CSAPIOBJRef.APIObjects.oSyraLinB2BOperator)NodeExists.Tag).Presence = OperatorPresenceChange.Presence;
						}
						break;
					// Going Offline always moves the contact to the top of _OfflineContactsNode,
					// whether or not it just logged in. Presence values other than the four cases
					// change nothing.
					case CSAPIOBJRef.UserPresence.Offline:
						NodeExists.ImageIndex = 70;
						NodeExists.SelectedImageIndex = 70;
						((CSAPIOBJRef.APIObjects.oSyraLinB2BOperator)NodeExists.Tag).Presence = OperatorPresenceChange.Presence;

						Crownwood.DotNetMagic.Controls.Node NodeExists22 = (Crownwood.DotNetMagic.Controls.Node)NodeExists.Clone();
						NodeExists22.Tag = NodeExists.Tag;
						NodeExists22.Key = NodeExists.Key;
						NodeExists.Remove();
						_OfflineContactsNode.Nodes.Insert(0, NodeExists22);
						NodeExists22 = null;
						break;
					case CSAPIOBJRef.UserPresence.Busy:
						if (OperatorPresenceChange.JustLoggedIn)
						{
							NodeExists.ImageIndex = (int)IconIndex.ICON_AwayToWeb;
							NodeExists.SelectedImageIndex = (int)IconIndex.ICON_AwayToWeb;
							((CSAPIOBJRef.APIObjects.oSyraLinB2BOperator)NodeExists.Tag).Presence = OperatorPresenceChange.Presence;
							Crownwood.DotNetMagic.Controls.Node NodeExists2 = (Crownwood.DotNetMagic.Controls.Node)NodeExists.Clone();
							NodeExists2.Tag = NodeExists.Tag;
							NodeExists2.Key = NodeExists.Key;
							NodeExists.Remove();
							_ContactsNode.Nodes.Insert(0, NodeExists2);
							NodeExists2 = null;
						}
						else
						{
							NodeExists.ImageIndex = (int)IconIndex.ICON_AwayToWeb;
							NodeExists.SelectedImageIndex = (int)IconIndex.ICON_AwayToWeb;
							((CSAPIOBJRef.APIObjects.oSyraLinB2BOperator)NodeExists.Tag).Presence = OperatorPresenceChange.Presence;
						}
						break;
					case CSAPIOBJRef.UserPresence.Away:
						if (OperatorPresenceChange.JustLoggedIn)
						{
							NodeExists.ImageIndex = (int)IconIndex.ICON_AwayToWeb;
							NodeExists.SelectedImageIndex = (int)IconIndex.ICON_AwayToWeb;
							((CSAPIOBJRef.APIObjects.oSyraLinB2BOperator)NodeExists.Tag).Presence = OperatorPresenceChange.Presence;
							Crownwood.DotNetMagic.Controls.Node NodeExists2 = (Crownwood.DotNetMagic.Controls.Node)NodeExists.Clone();
							NodeExists2.Tag = NodeExists.Tag;
							NodeExists2.Key = NodeExists.Key;
							NodeExists.Remove();
							_ContactsNode.Nodes.Insert(0, NodeExists2);
							NodeExists2 = null;
						}
						else
						{
							NodeExists.ImageIndex = (int)IconIndex.ICON_AwayToWeb;
							NodeExists.SelectedImageIndex = (int)IconIndex.ICON_AwayToWeb;
							((CSAPIOBJRef.APIObjects.oSyraLinB2BOperator)NodeExists.Tag).Presence = OperatorPresenceChange.Presence;
						}
						break;
				}
				NodeExists = null;
			}
		}

		/// <summary>
		/// Applies profile edits and deletions that concern the logged-in user; edits to other
		/// operators are ignored here. Tree nodes are not touched.
		/// </summary>
		private void _Client_EditingOperatorStatus(CSAPIOBJRef.APIObjects.oOperatorUpdate OperatorInfo)
		{
			if (this.InvokeRequired)
			{
				ClientAPI.ClientP.dgEditingOperatorStatus d = new ClientAPI.ClientP.dgEditingOperatorStatus(_Client_EditingOperatorStatus);
				this.Invoke(d, new object[] { OperatorInfo });
				return;
			}
			switch (OperatorInfo.UpdateType)
			{
				case CSAPIOBJRef.OperatorUpdateType.ChangeProfile:
					// The server's profile values replace the local session fields. A ban or
					// suspension then disconnects the client at once.
					if (OperatorInfo.OperatorID == _MyAuthItem.UserID)
					{
						_MyAuthItem.DisplayName = OperatorInfo.Username;
						_MyAuthItem.Email = OperatorInfo.Email;
						_MyAuthItem.IsAdmin = OperatorInfo.IsAdmin;
						_MyAuthItem.Password = OperatorInfo.Password;
						_MyAuthItem.RelatedWebsitesAndDepartments = OperatorInfo.RelatedWebsitesAndDepartments;
						_MyAuthItem.EnableIM = OperatorInfo.EnableIM;
						if (OperatorInfo.IsBanned || OperatorInfo.IsSuspended)
						{
							mnuSyraLinDisconnect_Click(null, null);
							return;
						}
					}
					return;

				case CSAPIOBJRef.OperatorUpdateType.Delete:
					if (OperatorInfo.OperatorID == _MyAuthItem.UserID)
					{
						// Deleting the user's own account disconnects the client; deleting anyone
						// else does nothing here.
						mnuSyraLinDisconnect_Click(null, null);
					}
					return;

				default:
					return;
			}
		}

		#endregion
	}
}
