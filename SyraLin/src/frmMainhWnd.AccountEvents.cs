/*
 * Handles events from the account-server client on the main form. Each handler that takes an event
 * first checks InvokeRequired and, if needed, calls itself again on the UI thread through Invoke
 * with a matching ClientP delegate, so its body only ever runs on the form's thread. A successful
 * login resets the reconnect flags and sets CheckWalletSetup, which the next wallet update uses
 * up. Status notifications then step the status text through each loading phase until
 * LoginCompleted requests all websites. Feature events change the Settings limits and buttons, and
 * website and department events keep the tree in step through string keys such as "oWebsite_" + ID
 * and "oDepartment_" + ID + "_" + WebsiteID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;


using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;

using System.Web;

using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;
using SyraLin.ClientAPI;

using SyraLin.Objects;
using SyraLin.UserControls;
using SyraLin.UserControls.FOD_Controls;
using SyraLin;

using agsXMPP;
using agsXMPP.protocol.client;


using DevComponents.DotNetBar;
using DevComponents.Editors;

namespace SyraLin
{
	public partial class frmMainhWnd : Office2007Form
	{
		/// <summary>
		/// Walks the tree and removes every node whose Tag is exactly oOperator; a subclass of
		/// oOperator does not match GetType() == typeof. A null parent starts at the tree's root
		/// nodes. Any exception is swallowed, so one failure stops the sweep partway with no
		/// report.
		/// </summary>
		private void ClearOperatorsFromTree(Node mParentNode)
		{
			try
			{
				if (mParentNode == null)
				{
					// The loop runs over an ArrayList copy because Remove changes treeItems.Nodes
					// during the loop, which would break a foreach over the live collection.
					foreach (Node pNode in new ArrayList(treeItems.Nodes))
					{
						if (pNode.Tag != null && pNode.Tag.GetType() == typeof(oOperator))
						{
							pNode.Remove();
							// This recurses into a node that has already been detached. That
							// node's children leave the tree along with it.
							ClearOperatorsFromTree(pNode);
						}
						else
						{
							if (pNode.Nodes.Count > 0)
							{
								ClearOperatorsFromTree(pNode);
							}
						}
					}
				}
				else
				{
					// Same sweep as the root branch, run over a snapshot of the given parent's
					// children.
					foreach (Node pNode in new ArrayList(mParentNode.Nodes))
					{
						if (pNode.Tag != null && pNode.Tag.GetType() == typeof(oOperator))
						{
							pNode.Remove();
							ClearOperatorsFromTree(pNode);
						}
						else
						{
							if (pNode.Nodes.Count > 0)
							{
								ClearOperatorsFromTree(pNode);
							}
						}
					}
				}
			}
			catch { }
		}

		#region Client_Event_LoggedIn

		private void _Client_LoggedIn(oAuth AuthInfo)
		{
			// Invoke is synchronous: the worker thread waits until the UI-thread call below has
			// finished.
			if (this.InvokeRequired)
			{
				ClientP.dgLoggedIn updatedelegate = new ClientP.dgLoggedIn(_Client_LoggedIn);
				this.Invoke(updatedelegate, new object[] { AuthInfo });
			}
			else
			{
				// Clears both reconnect flags so a login after a dropped connection is treated as
				// a normal connected state.
				IsReconnecting = false;
				ReconnectionFailed = false;

				picLoginLogo.BackgroundImage = Properties.Resources.fod_128;
				// This is the first of the progress messages. _Client_StatusNotification replaces
				// it as the feature, website and operator lists arrive.
				txtStatusInfo.Text = "Receiving Feature On Demand List";
				btnQuickTasks.Enabled = true;

				// _MyAuthItem is set here and read later by the wallet, feature and LoginCompleted
				// handlers. Those handlers therefore depend on this login event arriving first.
				_MyAuthItem = AuthInfo;

				Settings.bolSyraLinLoggedIn = true;
				isSyraLinReconnecting = false;

				listStartingBrowserChat = new SortedList();

				TimeSyraLinConnected = DateTime.Now;

				//Add the user to the global _HashSets
				AddFilterOperator(AuthInfo.DisplayName, AuthInfo.UserID);

				// Sets up a one-time wallet check. _Client_WalletDataUpdate clears this flag on
				// the first wallet update it handles.
				CheckWalletSetup = true;

				//Load the unavailable time
				LoadUnavailableTime();

				//Setup the blocking menu items
				mnuBlockBrowser.Text = "Block";
				mnuBlockBrowser.Image = Properties.Resources.blockBuddy_16x16;
				mnuBlockBrowser.Click += new EventHandler(mnuBlockBrowser_Click);
				// The Contains check keeps the Block item from appearing twice in the browser
				// right-click menu across repeated logins.
				if (!mnuBrowserRightClick.Items.Contains(mnuBlockBrowser))
				{
					mnuBrowserRightClick.Items.Add(mnuBlockBrowser);
				}
				if (_MyAuthItem.IsAdmin)
				{
					mnuBlockGloballyBrowser.Text = "Block Globally";
					mnuBlockGloballyBrowser.Image = Properties.Resources.blockBuddy_16x16;
					mnuBlockGloballyBrowser.Click += new EventHandler(mnuBlockBrowser_Click);
					mnuBrowserRightClick.Items.Add(mnuBlockGloballyBrowser);
				}

                this.timerMovingGraph.Tick += new EventHandler(this.timerMovingGraph_Tick);
				this.timerMovingGraph.Enabled = true;
				this.timerMovingGraph.Interval = 300000;
				this.timerMovingGraph.Start();

				// The cache path joins the user's Personal folder, Settings.ApplicationPath and
				// "\\GraphCACHE" by plain string concatenation. Directory.CreateDirectory also
				// creates any missing parent folders.
				if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Settings.ApplicationPath + "\\GraphCACHE"))
				{
					Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Settings.ApplicationPath + "\\GraphCACHE");
				}

				FillCallbackOptions();
			}
		}

		#endregion

		#region Client_Event_FailedLogin

		private void _Client_FailedLogin(oAuth AuthInfo)
		{
			if (this.InvokeRequired)
			{
				ClientP.dgFailedLogin updatedelegate = new ClientP.dgFailedLogin(_Client_FailedLogin);
				this.Invoke(updatedelegate, new object[] { AuthInfo });
			}
			else
			{
				// A failed login also ends any reconnect attempt.
				isSyraLinReconnecting = false;

				_LoginAlert = true;
				// Sets the stored reconnect server to an empty string.
				SysRegistry.SetReg("csReconnectServer", "");
				// The check uses lower case, so the server message matches "operator seats"
				// whatever its casing. In that case the status text and _MaxSeatsReached record
				// the seat limit before the message box appears.
				if (AuthInfo.AuthMessage.ToLower().IndexOf("operator seats") > -1)
				{
					txtStatusInfo.Text = "Maximum Seats Reached.";
					_MaxSeatsReached = true;
				}
				DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
				// The message box is modal, so the disconnect below runs only after the user
				// dismisses it.
				DevComponents.DotNetBar.MessageBoxEx.Show(AuthInfo.AuthMessage, "Login Error");

				mnuSyraLinDisconnect_Click(null, null);
			}
		}

		#endregion

		#region ChatRequest_Server_EngineError

		private void _ChatRequestEngine_EngineError(string message)
		{
		}

		#endregion

		#region Client_Event_StatusNotification

		private void _Client_WalletDataUpdate(oWallet Wallet)
		{
			if (this.InvokeRequired)
			{
				ClientP.dgWalletDataUpdate updatedelegate = new ClientP.dgWalletDataUpdate(_Client_WalletDataUpdate);
				this.Invoke(updatedelegate, new object[] { Wallet });
			}
			else
			{
				// Both this handler and _Client_AddFeatureOnDemand register this form with
				// FeatureManager on first use, whichever of them runs first.
				if (FeatureManager._ParentForm == null) FeatureManager._ParentForm = this;
				if (CheckWalletSetup)
				{
					// The flag is cleared before any check runs, so only the first wallet update
					// after login can open the wallet setup flow. Every later update goes to the
					// VerifyStatus branch.
					CheckWalletSetup = false;

					// Setup starts only if no creation form is already open, the Wallet feature is
					// not active and the account server is connected. It then disables the menus,
					// brings the wallet panel forward and sets presence to Unavailable.
					if ((_frmWalletCreation == null) && (!FeatureManager.IsActiveFeature((int)FeatureOnDemandTypes.Wallet)) && (_Client.AccountServerConnected))
					{
						DisableMenuItems();

						panelWalletCreation.BringToFront();

						ChangePresence(UserPresence.Unavailable);

						// Admins get the creation form, which keeps the wallet data it was given.
						// Other users only see a message and are left with the menus disabled.
						if (MyAuthItem.IsAdmin)
						{
							_frmWalletCreation = new frmWalletCreation(this, FeatureManager.GetFeature((int)FeatureOnDemandTypes.Wallet), Wallet);
							_frmWalletCreation.Show();
						}
						else
						{
							DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
							DevComponents.DotNetBar.MessageBoxEx.Show("You are not an adminstrator.  Please contact your site adminstrator to create a Feature On Demand wallet.");
						}
					}
				}
				else
				{
					// Later updates are passed on to the creation form only when the status is
					// CorruptingWalletData or Unknown and the form is open. VerificationFailed and
					// any other status change nothing here.
					switch (Wallet.VerifyStatus)
					{
						case WalletVerifyStatus.CorruptingWalletData:
							if (_frmWalletCreation != null)
							{
								_frmWalletCreation.Start_FeatureSubscriptions(Wallet.VerifyStatus);
							}
							break;
						case WalletVerifyStatus.Unknown:
							if (_frmWalletCreation != null)
							{
								_frmWalletCreation.Start_FeatureSubscriptions(Wallet.VerifyStatus);
							}
							break;
						case WalletVerifyStatus.VerificationFailed:
							break;
					}
				}
			}
		}

		private void _Client_StatusNotification(oLoginDataPushNotification Notification)
		{
			try
			{
				// The try also wraps Invoke, so an exception thrown by the UI-thread call or by
				// any case below is swallowed.
				if (this.InvokeRequired)
				{
					ClientP.dgStatusNotification updatedelegate = new ClientP.dgStatusNotification(_Client_StatusNotification);
					this.Invoke(updatedelegate, new object[] { Notification });
				}
				else
				{
					// The switch is on the int value so that -1, which is not matched by name, can
					// be handled as its own case.
					switch ((int)Notification.NoticeType)
					{
						case (int)LoginDataPushNoticeType.FeaturesList:
							//Feature On Demand Processing
							txtStatusInfo.Text = "Receiving Website List";
							picLoginLogo.BackgroundImage = Properties.Resources.websites_128;
							break;
						case (int)LoginDataPushNoticeType.Operators:
							//Operators Processing
							txtStatusInfo.Text = "Receiving Operator/B2B List";
							picLoginLogo.BackgroundImage = Properties.Resources.contacts_128;
							break;
						case (int)LoginDataPushNoticeType.LoginCompleted:
							// Uses _MyAuthItem, which _Client_LoggedIn must already have set. If
							// it is null, the exception is caught and the rest of the
							// login-completed steps are skipped.
							txtStatusInfo.Text = "Logged In. [" + _MyAuthItem.Email + "]";
							picLoginLogo.BackgroundImage = Properties.Resources.contacts_128;

							HandleSyraLinLoginSuccess();

							// Runs after HandleSyraLinLoginSuccess, so the chat medium shows as
							// online only once login handling has completed.
							ChangeMediumStatus(TreeItem.Item_Type.ChatUsr, Medium_Status.Online);

							btnAccountServerStatus.Image = SysImage.ResizeImage(Properties.Resources.server_connection_online, new Size(8, 8));

							//get all websites based on the client.websites[0].parentsiteid
							if (_Client.Websites != null && _Client.Websites.Count > 0)
							{

								// Websites[0] is cast to oWebsite, and its ParentSiteID decides
								// both who sees the admin message button and which site family
								// GetAllWebsites asks for.
								if (MyAuthItem.IsAdmin)
								{
									// ParentSiteID 1 marks a top-level site. There, only the one super
									// administrator account gets the admin message button. Any admin
									// on a child site gets it.
									if (((oWebsite)_Client.Websites[0]).ParentSiteID == 1)
									{
										//Super Administrator
										if (_MyAuthItem.Email.ToLower() == "superadmin@vendor.example")
										{
											btnAdminMessage.Visible = true;
										}
									}
									else
									{
										btnAdminMessage.Visible = true;
									}
								}

								// Requests every website under the first site's parent. The
								// results arrive through _Client_AddWebsite.
								_Client.GetAllWebsites(((oWebsite)_Client.Websites[0]).ParentSiteID);
							}

							//Put the display panel back on screen and remove the loading panel from the display panel
							HandleDisplayViewAfterLogin();
							break;
						case -1:
							//Set the newloginfromserver value
							LoginFromAnotherLocation = true;
							btnLogout_Click(null, null);
							break;
						// The five application and template notices share one step: if the
						// features controller form is open, it is told which notice arrived.
						// Otherwise they are ignored.
						case (int)LoginDataPushNoticeType.ApplicationDownload:
							if (_frmFeaturesOnDemandController != null)
							{
								_frmFeaturesOnDemandController.TemplatesLoaded(Notification.NoticeType);
							}
							break;
						case (int)LoginDataPushNoticeType.ApplicationWorkspaceUpdate:
							if (_frmFeaturesOnDemandController != null)
							{
								_frmFeaturesOnDemandController.TemplatesLoaded(Notification.NoticeType);
							}
							break;
						case (int)LoginDataPushNoticeType.ApplicationWorkspaceDownload:
							if (_frmFeaturesOnDemandController != null)
							{
								_frmFeaturesOnDemandController.TemplatesLoaded(Notification.NoticeType);
							}
							break;
						case (int)LoginDataPushNoticeType.ApplicationDownloadUpdateCompleted:
							if (_frmFeaturesOnDemandController != null)
							{
								_frmFeaturesOnDemandController.TemplatesLoaded(Notification.NoticeType);
							}
							break;
						case (int)LoginDataPushNoticeType.ApplicationUpdateCompleted:
							if (_frmFeaturesOnDemandController != null)
							{
								_frmFeaturesOnDemandController.TemplatesLoaded(Notification.NoticeType);
							}

							break;
					}

				}
			}
			catch { }
		}

		private void _Client_ApplicationUpdateExists(oUpdate AppUpdateData)
		{
			if (this.InvokeRequired)
			{
				ClientP.dgApplicationUpdate updatedelegate = new ClientP.dgApplicationUpdate(_Client_ApplicationUpdateExists);
				this.Invoke(updatedelegate, new object[] { AppUpdateData });
			}
			else
			{
				
			}
		}

		#endregion

		#region Defaults Receieved

		private void _Client_SetDefaultItems(oDefaults Defaults)
		{
			if (this.InvokeRequired)
			{
				ClientP.dgSetDefaultItems deldefaultitems = new ClientP.dgSetDefaultItems(_Client_SetDefaultItems);
				this.Invoke(deldefaultitems, new object[] { Defaults });
			}
			else
			{
				// Keeps the server's defaults object by reference. Nothing else is done with it in
				// this handler.
				_SyraLinDefaults = Defaults;
			}
		}

		#endregion

		#region Features On Demand Received

		private void _Client_AddFeatureOnDemand(oFeatureOnDemand FeatureOnDemand)
		{
			if (this.InvokeRequired)
			{
				ClientP.dgAddFeatureOnDemand updatedelegate = new ClientP.dgAddFeatureOnDemand(_Client_AddFeatureOnDemand);
				this.Invoke(updatedelegate, new object[] { FeatureOnDemand });
			}
			else
			{
				try
				{
					if (FeatureManager._ParentForm == null) FeatureManager._ParentForm = this;

					// This starts from FeatureManager's own check. The OperatorSeats and
					// MultipleWebsiteSupport cases below can force it to true when a trial has
					// expired.
					bool FOD_TRIAL_EXPIRED = FeatureManager.FeatureNeedsAttention(FeatureOnDemand.ID);

					switch (FeatureOnDemand.ID)
					{
						// Limit rule: a subscription not marked for cancellation, or a running
						// trial, uses FODValue, and an expired trial falls back to 2 seats.
						// Example: a subscription marked for cancellation, not on trial and not
						// expired, matches no branch, so fod_OperatorSeats keeps its earlier
						// value.
						case (int)FeatureOnDemandTypes.OperatorSeats:
							//FeatureOnDemand.FODValue holds the number of operator seats to show in the grid
							if (FeatureOnDemand.IsSubscribed && !FeatureOnDemand.SubscriptionMarkedForCancellation)
							{
								// If FODValue cannot be converted, the exception goes to the outer
								// catch. The expiry bookkeeping after the switch is then skipped
								// for this feature.
								Settings.fod_OperatorSeats = Convert.ToInt32(FeatureOnDemand.FODValue);
							}
							else
							{
								if (FeatureOnDemand.TrialExpired)
								{
									FOD_TRIAL_EXPIRED = true;
									Settings.fod_OperatorSeats = 2;
								}
								else if (FeatureOnDemand.IsOnTrial)
								{
									Settings.fod_OperatorSeats = Convert.ToInt32(FeatureOnDemand.FODValue);
								}
							}
							break;

						// Same rule as operator seats, except that an expired trial falls back to
						// 1 allowed site. _Client_AddWebsite reads this feature to decide whether
						// to show child sites.
						case (int)FeatureOnDemandTypes.MultipleWebsiteSupport:
							//FeatureOnDemand.FODValue holds the number of allowed website connections to show in the grid
							if (FeatureOnDemand.IsSubscribed && !FeatureOnDemand.SubscriptionMarkedForCancellation)
							{
								Settings.fod_Total_Sites_Allowed = Convert.ToInt32(FeatureOnDemand.FODValue);
							}
							else
							{
								if (FeatureOnDemand.TrialExpired)
								{
									FOD_TRIAL_EXPIRED = true;
									Settings.fod_Total_Sites_Allowed = 1;
								}
								else if (FeatureOnDemand.IsOnTrial)
								{
									Settings.fod_Total_Sites_Allowed = Convert.ToInt32(FeatureOnDemand.FODValue);
								}
							}
							break;

						// Co-browsing is turned on for an active subscription or a running trial
						// and off otherwise. The thumbnail XML cache is loaded only when the
						// feature is usable and Settings.boolCacheThumbnails is set.
						case (int)FeatureOnDemandTypes.PageThumbnails:
							if (FeatureOnDemand.IsSubscribed && !FeatureOnDemand.SubscriptionMarkedForCancellation)
							{
								if (Settings.boolCacheThumbnails)
								{
									ThumbnailSerializer.LoadXMLDocument();
								}
								if (_GridVisitorInfoPanel != null)
								{
									_GridVisitorInfoPanel.VisualCoBrowsing_Enabled(true);
								}
							}
							else
							{
								if (FeatureOnDemand.TrialExpired)
								{
									if (_GridVisitorInfoPanel != null)
									{
										_GridVisitorInfoPanel.VisualCoBrowsing_Enabled(false);
									}
								}
								else if (FeatureOnDemand.IsOnTrial)
								{
									if (Settings.boolCacheThumbnails)
									{
										ThumbnailSerializer.LoadXMLDocument();
									}
									if (_GridVisitorInfoPanel != null)
									{
										_GridVisitorInfoPanel.VisualCoBrowsing_Enabled(true);
									}
								}
								else
								{
									if (_GridVisitorInfoPanel != null)
									{
										_GridVisitorInfoPanel.VisualCoBrowsing_Enabled(false);
									}
								}
							}
							break;
						case (int)FeatureOnDemandTypes.ApplicationSyncPerformance:
							//Nothing needs to happen here other than verifty if its enabled or not
							break;

						// Salesforce starts only for a sales agent whose username, password and
						// security token are all non-empty. It then asks for the case, lead and
						// contact object descriptions, provided InitializeSalesForce produced an
						// API object.
						case (int)FeatureOnDemandTypes.SalesForceIntegration:

							if (FeatureOnDemand.IsSubscribed && !FeatureOnDemand.SubscriptionMarkedForCancellation)
							{
								if ((MyAuthItem != null)
										&& (MyAuthItem.IsSalesAgent)
										&& (!string.IsNullOrEmpty(MyAuthItem.SalesForcePassword))
										&& (!string.IsNullOrEmpty(MyAuthItem.SalesForceSecurityToken))
										&& (!string.IsNullOrEmpty(MyAuthItem.SalesForceUsername)))
								{
									InitializeSalesForce();
									if (SalesForceAPI != null)
									{
										SalesForceAPI.DescribeSObjects("case,lead,contact");
									}
								}
							}
							else
							{
								if (!FeatureOnDemand.TrialExpired && FeatureOnDemand.IsOnTrial)
								{
									if ((MyAuthItem != null)
											&& (MyAuthItem.IsSalesAgent)
											&& (!string.IsNullOrEmpty(MyAuthItem.SalesForcePassword))
											&& (!string.IsNullOrEmpty(MyAuthItem.SalesForceSecurityToken))
											&& (!string.IsNullOrEmpty(MyAuthItem.SalesForceUsername)))
									{
										InitializeSalesForce();
										if (SalesForceAPI != null)
										{
											SalesForceAPI.DescribeSObjects("case,lead,contact");
										}
									}
								}
							}
							break;

						// Only admins have the button changed. For other users its visibility
						// stays as it was. The rule is the same as in
						// _Client_UpdateFeatureOnDemand.
						case (int)FeatureOnDemandTypes.ChatTranscriptPreservation:
							if (MyAuthItem.IsAdmin)
							{
								if (FeatureOnDemand.IsSubscribed && !FeatureOnDemand.SubscriptionMarkedForCancellation)
								{
									btnDataPreservation.Visible = true;
								}
								else
								{
									if (!FeatureOnDemand.TrialExpired && FeatureOnDemand.IsOnTrial)
									{
										btnDataPreservation.Visible = true;
									}
									else
									{
										btnDataPreservation.Visible = false;
									}
								}
							}
							break;

					}

					// With a wallet present, an expired trial adds one line to _fod_to_enable, and
					// the "FODExpire" + ID registry flag stops the same feature from being added
					// again. The expiry shown is the trial start plus 7 days, so a trial that
					// began on day D is reported as expired on D+7.
					if ((Settings.Has_FOD_Wallet == 1) && (FeatureOnDemand.IsOnTrial) && (FeatureOnDemand.TrialExpired))
					{
						if ((string)SysRegistry.GetReg("FODExpire" + FeatureOnDemand.ID.ToString(), "0") == "0")
						{
							// used to create strings and append other FODs to this list
							if (_fod_to_enable.Length <= 0)
							{
								_fod_to_enable = FeatureOnDemand.Name + " (Expired: " + FeatureOnDemand.Trial_Subscription_StartDate.AddDays(7).ToShortDateString() + ")";
							}
							else
							{
								_fod_to_enable = _fod_to_enable + Environment.NewLine +
															FeatureOnDemand.Name + " (Expired: " + FeatureOnDemand.Trial_Subscription_StartDate.AddDays(7).ToShortDateString() + ")";
							}
							_FODExpiredWalletNotify = true;
							//write the registry entry to ensure that the user doesn't get this message again this session
							SysRegistry.SetReg("FODExpire" + FeatureOnDemand.ID.ToString(), "1");
						}
					}

					// Without a wallet, the super admin is flagged through _notified_User only
					// once, because the FODTrialExpireWarn registry value is set to "1" at the
					// same time.
					if (Settings.Has_FOD_Wallet == 0)
					{
						if (FOD_TRIAL_EXPIRED && (Settings._IsSuperAdmin == 1) && ((string)SysRegistry.GetReg("FODTrialExpireWarn", "0") == "0"))
						{
							SysRegistry.SetReg("FODTrialExpireWarn", "1");
							_notified_User = true;
						}
					}
				}
				catch { }
			}
		}

		private void _Client_UpdateFeatureOnDemand(oFeatureOnDemand FeatureOnDemand)
		{
			if (this.InvokeRequired)
			{
				ClientP.dgUpdateFeatureOnDemand updatedelegate = new ClientP.dgUpdateFeatureOnDemand(_Client_UpdateFeatureOnDemand);
				this.Invoke(updatedelegate, new object[] { FeatureOnDemand });
			}
			else
			{
				switch (FeatureOnDemand.ID)
				{
					case (int)FeatureOnDemandTypes.LanguageTranslation:
						//A translation of a foreign chat has been completed, 
						//loop through all open forms 
						//and tell each form that "IS A" chat form
						// to refresh its translation
						try
						{
							// Forms are matched by a Name containing "frmChatContainer" and then
							// cast. A cast failure goes to the catch below, which also stops the
							// loop for the forms that remain.
							for (int i = 0; i < _frmCollection.Count; i++)
							{
								if (_frmCollection.GetRibbonFormByIndex(i) != null)
								{
									if (((Form)_frmCollection.GetRibbonFormByIndex(i)).Name.IndexOf("frmChatContainer") > -1)
									{
										((frmChatContainer)_frmCollection.GetRibbonFormByIndex(i)).UpdateFeatureLanguageTranslation();
									}
								}
							}
						}
						catch { }
						break;

					case (int)FeatureOnDemandTypes.PageThumbnails:
						if (_GridVisitorInfoPanel != null)
						{
							// Unlike the add handler, this takes the on/off state from
							// FeatureManager rather than from the fields of the object passed in.
							_GridVisitorInfoPanel.VisualCoBrowsing_Enabled(FeatureManager.IsActiveFeature((int)FeatureOnDemandTypes.PageThumbnails));
						}
						break;

					case (int)FeatureOnDemandTypes.ChatTranscriptPreservation:
						if (MyAuthItem.IsAdmin)
						{
							if (FeatureOnDemand.IsSubscribed && !FeatureOnDemand.SubscriptionMarkedForCancellation)
							{
								btnDataPreservation.Visible = true;
							}
							else
							{
								if (!FeatureOnDemand.TrialExpired && FeatureOnDemand.IsOnTrial)
								{
									btnDataPreservation.Visible = true;
								}
								else
								{
									btnDataPreservation.Visible = false;
								}
							}
						}
						break;
				}
			}
		}

		private void _Client_RemoveFeatureOnDemand(oFeatureOnDemand FeatureOnDemand)
		{
			if (this.InvokeRequired)
			{
                ClientP.dgRemoveFeatureOnDemand updatedelegate = new ClientP.dgRemoveFeatureOnDemand(_Client_RemoveFeatureOnDemand);
				this.Invoke(updatedelegate, new object[] { FeatureOnDemand });
			}
			else
			{
				switch (FeatureOnDemand.ID)
				{
					// Removing any other feature changes nothing on this form. Only PageThumbnails
					// turns co-browsing off.
					case (int)FeatureOnDemandTypes.PageThumbnails:
						if (_GridVisitorInfoPanel != null)
						{
							_GridVisitorInfoPanel.VisualCoBrowsing_Enabled(false);
						}
						break;
				}
			}
		}

		#endregion

		#region Website Status Changed

		private void _Client_AddWebsite(oWebsite Website)
		{
			if (this.InvokeRequired)
			{
				ClientP.dgAddWebsite updatedelegate = new ClientP.dgAddWebsite(_Client_AddWebsite);
				this.Invoke(updatedelegate, new object[] { Website });
			}
			else
			{
				//Verify that the feature is active for this account
				if((Website.ParentSiteID != 0) && (Website.ParentSiteID != Website.ID) && !FeatureManager.IsActiveFeature((int)FeatureOnDemandTypes.MultipleWebsiteSupport)) return;

				//Need to verify that this website doesn't exist first here...
				//Check the new Indexed Window Key System
				if (treeItems.GetNodeFromKey("oWebsite_" + Website.ID) != null) return;

				Node newnode = new Node();
				newnode.Text = Website.Domain;
				newnode.Tag = Website;
				newnode.Key = "oWebsite_" + Website.ID.ToString();
				newnode.Image = Properties.Resources.globe;
				newnode.Expanded = true;
				newnode.SelectedImage = Properties.Resources.globe;

				// Only the legacy view gets a "Web Visitors" child keyed "0_" + ID. Every view
				// gets the "Offline Operators" child keyed "-1_" + ID.
				if (Settings.SyraLin_View_Mode == VIEW_MODE.SYRALIN_LEGACY_VIEW)
				{
					//creat the page request node
					Node requestnode = new Node();
					requestnode.Text = "Web Visitors";
					requestnode.Tag = null;
					requestnode.Key = "0_" + Website.ID.ToString();
					requestnode.ImageIndex = 71;
					requestnode.SelectedImageIndex = 71;
					requestnode.Expanded = true;
					newnode.Nodes.Add(requestnode);
				}

				// The filter menu entry is added before the node is inserted. If the insert
				// throws, the filter entry stays.
				AddFilterWebsite(Website.Domain, Website.ID);			// adds the option to the filter data menu options

				//create the operator node
				Node opnode = new Node();
				opnode.Text = "Offline Operators";
				opnode.Tag = null;
				opnode.Key = "-1_" + Website.ID.ToString();
				opnode.ImageIndex = 72;
				opnode.SelectedImageIndex = 72;
				newnode.Nodes.Add(opnode);

				// Inserting at the contacts node's current index places each new site directly
				// before contacts and after the sites added earlier.
				treeItems.Nodes.Insert(_ContactsNode.Index, newnode);
			}
		}

		private void _Client_UpdateWebsite(oWebsite Website)
		{
			if (this.InvokeRequired)
			{
				ClientP.dgUpdateWebsite updatedelegate = new ClientP.dgUpdateWebsite(_Client_UpdateWebsite);
				this.Invoke(updatedelegate, new object[] { Website });
			}
			else
			{
				// A SalesForceDetails update only copies the credentials into MyAuthItem and
				// leaves the tree untouched. Any other update refreshes the node's text and tag,
				// or does nothing if the node is missing.
				if (Website.UpdateType == ObjectUpdateType.SalesForceDetails)
				{
					MyAuthItem.SalesForcePassword = Website.SalesForcePassword;
					MyAuthItem.SalesForceSecurityToken = Website.SalesForceSecurityToken;
					MyAuthItem.SalesForceUsername = Website.SalesForceUsername;
				}
				else
				{
					Node pnode = treeItems.GetNodeFromKey("oWebsite_" + Website.ID);
					if (pnode != null)
					{
						pnode.Text = Website.Domain;
						pnode.Tag = Website;
					}
					pnode = null;
				}
			}
		}

		private void _Client_RemoveWebsite(oWebsite Website)
		{
			if (this.InvokeRequired)
			{
				ClientP.dgRemoveWebsite updatedelegate = new ClientP.dgRemoveWebsite(_Client_RemoveWebsite);
				this.Invoke(updatedelegate, new object[] { Website });
			}
			else
			{
				// Removing the website node also removes its department and operator children. The
				// filter entry is removed even when no node is found.
				Node pnode = (Node)treeItems.GetNodeFromKey("oWebsite_" + Website.ID);
				if(pnode != null)
				{
					pnode.Remove();
				}
				pnode = null;
				
				RemoveFilterWebsite(Website.ID);
				
			}
		}

		private void _Client_EditingWebsiteStatus(oWebsite Website)
		{
		}

		#endregion

		#region Departments Updated

		private void _Client_AddDepartment(oDepartment Department)
		{
			if (this.InvokeRequired)
			{
				ClientP.dgAddDepartment updatedelegate = new ClientP.dgAddDepartment(_Client_AddDepartment);
				this.Invoke(updatedelegate, new object[] { Department });
			}
			else
			{
				//First verify that the Departments feature is active
				if(!FeatureManager.IsActiveFeature((int)FeatureOnDemandTypes.DepartmentSupport)) return;

				//Need to verify that this department doesn't exist first here...
				//Check the new Indexed Window Key System
				if (treeItems.GetNodeFromKey("oDepartment_" + Department.ID + "_" + Department.WebsiteID) != null) return;

				// Department nodes exist only in the legacy view. In other views the add is a
				// no-op, and the later update and remove events find no node.
				if (Settings.SyraLin_View_Mode == VIEW_MODE.SYRALIN_LEGACY_VIEW)
				{
					Node pnode = treeItems.GetNodeFromKey("oWebsite_" + Department.WebsiteID);
					if (pnode != null)
					{
						Node newnode = new Node();
						newnode.Text = Department.Name;
						newnode.Tag = Department;
						newnode.Key = "oDepartment_" + Department.ID + "_" + Department.WebsiteID;
						newnode.ImageIndex = 72;
						newnode.SelectedImageIndex = 72;

						if (treeItems.GetNodeFromKey(newnode.Key) == null)
						{
							// Inserting at index 0 puts departments ahead of the site's "Web
							// Visitors" and "Offline Operators" nodes.
							pnode.Nodes.Insert(0, newnode);
							pnode.Expanded = true;
						}
						newnode = null;
					}
					pnode = null;
				}
			}
		}

		private void _Client_UpdateDepartment(oDepartment Department)
		{
			if (this.InvokeRequired)
			{
				ClientP.dgUpdateDepartment updatedelegate = new ClientP.dgUpdateDepartment(_Client_UpdateDepartment);
				this.Invoke(updatedelegate, new object[] { Department });
			}
			else
			{
				//Verify that the Departments feature is enabled
				if(!FeatureManager.IsActiveFeature((int)FeatureOnDemandTypes.DepartmentSupport)) return;

				Node pnode = treeItems.GetNodeFromKey("oDepartment_" + Department.ID + "_" + Department.WebsiteID);
				if (pnode != null)
				{
					pnode.Text = Department.Name;
					pnode.Tag = Department;
				}
				pnode = null;
			}
		}

		private void _Client_RemoveDepartment(oDepartment Department)
		{
			if (this.InvokeRequired)
			{
				ClientP.dgRemoveDepartment updatedelegate = new ClientP.dgRemoveDepartment(_Client_RemoveDepartment);
				this.Invoke(updatedelegate, new object[] { Department });
			}
			else
			{
				//First verify that the Departments feature is active
				if(!FeatureManager.IsActiveFeature((int)FeatureOnDemandTypes.DepartmentSupport)) return;

				Node pnode = new Node();
				pnode = treeItems.GetNodeFromKey("oDepartment_" + Department.ID + "_" + Department.WebsiteID);
				if (pnode != null)
				{
					// The department's children are first parked on a temporary node, and the
					// department node is then removed. They are added back at the end of the
					// website's child list.
					Node newnode = new Node();
					// The loop runs over a snapshot so it is not affected if adding a node to
					// another parent changes pnode.Nodes.
					foreach (Node fnode in new ArrayList(pnode.Nodes))
					{
						if (fnode != null)
						{
							newnode.Nodes.Add(fnode);
						}
					}
					pnode.Remove();

					Node websitenode = treeItems.GetNodeFromKey("oWebsite_" + Department.WebsiteID);
					// If the website node is missing, the parked children are dropped along with
					// the temporary node.
					if (websitenode != null)
					{
						foreach (Node fnode in new ArrayList(newnode.Nodes))
						{
							if (fnode != null)
							{
								websitenode.Nodes.Add(fnode);
							}
						}
					}
					newnode = null;
					websitenode = null;
				}
				pnode = null;
			}
		}

		#endregion
	}
}
