using System;
using System.Windows.Forms;
using System.Xml;

namespace SyraLin
{
	partial class frmMainhWnd
	{
		public NotificationCollection Notification
		{
			get { return _Notifications; }
		}

		public ToolStripMenuItem StripMenuItem
		{
			set
			{
				value.Click += new EventHandler(this.mnuGroupCreate_Click);
				mnuBuddyRightClick.Items.Add(value);
			}
		}

		/// <summary>
		/// Adds a contact node with groups in the buddylist and sorts the groups.
		/// </summary>
		public Crownwood.DotNetMagic.Controls.Node ContactNodeWithGroups
		{
			set
			{
				_ContactsNode.Nodes.Add(value);
				BuddySystem.SortGroups(SyraLin.Objects.NodeComparer.NodeSortType.ascGroups, _ContactsNode, _OfflineContactsNode);
			}
		}

		public void _FODSettings_Click(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				dgObjectWithSenderAndArgs dgStart = new dgObjectWithSenderAndArgs(_FODSettings_Click);
				this.Invoke(dgStart, new object[] { sender, e });
				return;
			}

			if (btnQTask_PaidFeatures.Enabled == false)
				return;

			if (_Client == null)
				return;

			if (_Client.AccountServerConnected == false)
				return;

			if (_Client.Wallet == null)
				return;

			if (_Client.FeatureOnDemands == null)
				return;

			if (_MyAuthItem == null)
				return;

			//Only Administrators can manage Feature On Demand.
			if (MyAuthItem.IsAdmin == true)
			{
				if (_frmFeaturesOnDemandController == null)
				{
					_frmFeaturesOnDemandController = new frmFeatureContainer(this);
					_frmFeaturesOnDemandController.Show();
				}
				else
				{
					try
					{
						//If form is already open just display it and 
						//don't generate a second form.
						_frmFeaturesOnDemandController.Show();

						//Handle the Restore Button Depending What State the window was in.
						switch (_frmFeaturesOnDemandController.WindowState)
						{
							case FormWindowState.Minimized:
								_frmFeaturesOnDemandController.WindowState = FormWindowState.Normal;
								break;
							case FormWindowState.Maximized:
								_frmFeaturesOnDemandController.WindowState = FormWindowState.Maximized;
								break;
							case FormWindowState.Normal:
								_frmFeaturesOnDemandController.WindowState = FormWindowState.Normal;
								break;
						}
					}
					catch
					{
						_frmFeaturesOnDemandController = null;
						_frmFeaturesOnDemandController = new frmFeatureContainer(this);
						_frmFeaturesOnDemandController.Show();
					}
				}
			}
			else
			{
				DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
				DevComponents.DotNetBar.MessageBoxEx.Show("Only Administrators are able to manage Feature On Demand.");
			}
		}

		/// <summary>
		/// Opens the about form object.
		/// </summary>
		private void mnuSyraLinAbout_Click(object sender, EventArgs e)
		{
			try
			{
				if (_frmAbout == null)
				{
					_frmAbout = new frmAbout();
					_frmAbout.frmMainh = this;

					_frmAbout.Show();
				}
			}
			catch
			{ }
		}

		/// <summary>
		/// Destroys the About Box object upon the form's closing event.
		/// frmAbout needs to call this method upon having the close
		/// button clicked.
		/// </summary>
		public void DestroyAboutBox()
		{
			try
			{
				if (_frmAbout != null)
				{
					_frmAbout = null;
				}
			}
			catch (Exception ex)
			{ string strMsg = ex.ToString(); }
		}


		/// <summary>
		/// This event occurs when clicking the "Stats" menu item from the "Web Search" banner. 
		/// </summary>
		public void btnMenuStats_Click(object sender, EventArgs e)
		{
			try
			{

				if (_Client == null)
					return;

				if (_Client.AccountServerConnected == false)
					return;

				if (_Client.Wallet == null)
					return;

				if (_MyAuthItem == null)
					return;

				if (_Client.FeatureOnDemands == null)
					return;

				//Web statistics or simple statistics.
				if (FeatureManager.IsActiveFeature(22) == true ||
					FeatureManager.IsActiveFeature(8) == true)
				{
					if (sender != null)
					{
						_frmGraphs = new frmGraphs(this, true);//Indicate the location of the signup.
						_frmGraphs.Show();
					}
					else if (_frmGraphs == null)
					{
						_frmGraphs = new frmGraphs(this);
						_frmGraphs.Show();
					}
					else
					{
						try
						{
							//If form is already open just display it and 
							//don't generate a second form.
							_frmGraphs.Show();
						}
						catch
						{
							_frmGraphs = null;
							_frmGraphs = new frmGraphs(this);
							_frmGraphs.Show();
						}
					}
				}
				else
				{
					if (_MyAuthItem.IsAdmin == true)
					{
						if (_frmFeaturesOnDemandController == null)
						{
							_frmFeaturesOnDemandController = new frmFeatureContainer(this, frmFeatureContainer.FeatureType.WebStatistics, FeatureManager.GetFeature(22));
							_frmFeaturesOnDemandController.Show();
						}
						else
						{
							try
							{
								//If form is already open just display it and 
								//don't generate a second form.
								_frmFeaturesOnDemandController.Show();

								//Handle the Restore Button Depending What State the window was in.
								switch (_frmFeaturesOnDemandController.WindowState)
								{
									case FormWindowState.Minimized:
										_frmFeaturesOnDemandController.WindowState = FormWindowState.Normal;
										break;
									case FormWindowState.Maximized:
										_frmFeaturesOnDemandController.WindowState = FormWindowState.Maximized;
										break;
									case FormWindowState.Normal:
										_frmFeaturesOnDemandController.WindowState = FormWindowState.Normal;
										break;
								}
							}
							catch
							{
								_frmFeaturesOnDemandController = null;
								_frmFeaturesOnDemandController = new frmFeatureContainer(this, frmFeatureContainer.FeatureType.WebStatistics, FeatureManager.GetFeature(22));
								_frmFeaturesOnDemandController.Show();
							}
						}
					}
					else
					{
						DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
						DevComponents.DotNetBar.MessageBoxEx.Show("You must be logged in to access FeatureOnDemand");
					}
				}
			}
			catch (Exception ex)
			{
				string s = ex.Message;
			}

		}

		/// <summary>
		/// Used for the help menu and display the bug report web page.
		/// </summary>
		private void mnuHelpBugSystem_Click(object sender, EventArgs e)
		{
			//Open the SyraLin Bug Reporting System.
			_frmBrowser = new frmWebExplorer("http://www.vendor.example/progress.php");

			_frmBrowser.Show();
		}

		/// <summary>
		/// Used for the help menu and display the forums page.
		/// </summary>
		private void mnuHelpForums_Click(object sender, EventArgs e)
		{
			//Open the SyraLin Forum.
			_frmBrowser = new frmWebExplorer("http://forums.vendor.example/");

			_frmBrowser.Show();
		}

		/// <summary>
		/// Used for the help menu and display the videos page.
		/// </summary>
		private void mnuHelpVideos_Click(object sender, EventArgs e)
		{
			//help video page.
			_frmBrowser = new frmWebExplorer("http://www.vendor.example/helpvideo");
			_frmBrowser.Show();
		}

		/// <summary>
		/// Used for the help menu and display the manual web page.
		/// </summary>
		private void mnuHelpManual_Click(object sender, EventArgs e)
		{
			//Open the SyraLin Users Manual.
			frmWebExplorer _frmBrowser = new frmWebExplorer(clPrivateLabelSettings.CompanyManualURL);

			_frmBrowser.Show();
		}


		/// <summary>
		/// Opens a browser window to the company website.
		/// </summary>
		private void mnuGoTo_SyraLin_Click(object sender, EventArgs e)
		{
			//Open the company website.
			_frmBrowser = new frmWebExplorer(clPrivateLabelSettings.CompanySiteURL);

			_frmBrowser.Show();
		}


		/// <summary>
		/// Chat history button is clicked from the toolbar
		/// to display the chat logs in the settings window.
		/// </summary>
		private void btnChatHistory_Click(object sender, EventArgs e)
		{
			//If the window is not already open, then 
			//then open this window.
			if (frmSettingsWnd == null)
			{
				frmSettingsWnd = new frmSettingshWnd(this);
				frmSettingsWnd.Show();

				frmSettingsWnd.ViewChatLogs();
			}
			else
			{
				try
				{
					//If form is already open just display it and 
					//don't generate a second form.
					frmSettingsWnd.Show();

					frmSettingsWnd.ViewChatLogs();
				}
				catch
				{
					frmSettingsWnd = null;
					frmSettingsWnd = new frmSettingshWnd(this);
					frmSettingsWnd.Show();

					frmSettingsWnd.ViewChatLogs();
				}
			}

			//Bring the form to the fromt
			//and requests for focus.
			BringSettingsToFront();

		
		}
		
		/// <summary>
		/// Creates the SyraLin Contacts right click menu.
		/// </summary>
		private void CreateSyraLinRightClickMenu()
		{
			//Create right click menu for the buddylist.
			if (mnuSyraLinRightClick == null)
				mnuSyraLinRightClick = new ContextMenuStrip();

			// 
			// mnuSendInstantMessage
			//
			mnuSyraLinSendMessage.Text = "Send Instant Message";
			mnuSyraLinSendMessage.Image = global::SyraLin.Properties.Resources.sendInstantMessage;
			mnuSyraLinSendMessage.Click += new EventHandler(mnuSyraLinSendMessage_Click);
			mnuSyraLinRightClick.Items.Add(mnuSyraLinSendMessage);

			
			ToolStripSeparator tsep = new ToolStripSeparator();
			tsep.Text = "-";
			mnuSyraLinRightClick.Items.Add(tsep);
			tsep = null;
			// 
			// mnuHistory
			//
			mnuSyraLinHistory.Text = "View Contact History";
			mnuSyraLinHistory.Image = global::SyraLin.Properties.Resources.ViewConversationLogs;
			mnuSyraLinHistory.Click += new EventHandler(mnuSyraLinHistory_Click);
			mnuSyraLinRightClick.Items.Add(mnuSyraLinHistory);


			tsep = new ToolStripSeparator();
			tsep.Text = "-";
			mnuSyraLinRightClick.Items.Add(tsep);
			tsep = null;

			// 
			// mnuDeleteContact
			//
			mnuSyraLinBuddyDelete.Text = "Delete From Buddy List";
			mnuSyraLinBuddyDelete.Image = global::SyraLin.Properties.Resources.icon_delete;
			mnuSyraLinBuddyDelete.Click += new EventHandler(mnuSyraLinBuddyDelete_Click);
			mnuSyraLinRightClick.Items.Add(mnuSyraLinBuddyDelete);

			//Handles the menu item's transparency for this collection
			SetMenuImageTransparency(mnuSyraLinRightClick);

			//Sorting Functionality.
			CreateCSSortingMenuOption();

			// 
			// mnuSyraLinBuddyToolStripSeparator
			//
			mnuSyraLinBuddyToolStripSeparator.Text = "-";
			mnuSyraLinRightClick.Items.Add(mnuSyraLinBuddyToolStripSeparator);

			// 
			// mnuCreateGroup
			//
			mnuSyraLinBuddyCreateGroup.Text = "Create Group";
			mnuSyraLinBuddyCreateGroup.Click += new EventHandler(mnuCreateGroup_Click);
			mnuSyraLinRightClick.Items.Add(mnuSyraLinBuddyCreateGroup);


			// 
			// mnuJoinGroup
			//
			mnuSyraLinBuddyJoinGroup.Text = "Join Group";
			mnuSyraLinRightClick.Items.Add(mnuSyraLinBuddyJoinGroup);

		}

		/// <summary>
		/// Creates the Sorting Menu Option and associates handlers with the sorting options.
		/// </summary>
		private void CreateCSSortingMenuOption()
		{

			// 
			// mnuSortIMContacts
			//
			mnuCS_SortIMContacts.Text = "Sort Contacts";
			mnuSyraLinRightClick.Items.Add(mnuCS_SortIMContacts);

			// 
			// mnuSortNames
			//
			mnuCS_SortNames.Text = "Name";
			mnuCS_SortIMContacts.DropDownItems.Add(mnuCS_SortNames);

			// 
			// mnuAscendingSortNames
			//
			mnuCS_AscendingSortNames.Text = "Ascending";
			mnuCS_AscendingSortNames.Click += new EventHandler(btnMainSortAscName_Click);
			mnuCS_SortNames.DropDownItems.Add(mnuCS_AscendingSortNames);
			// 
			// mnuDescendingSortNames
			//
			mnuCS_DescendingSortNames.Text = "Descending";
			mnuCS_DescendingSortNames.Click += new EventHandler(btnMainSortDscName_Click);
			mnuCS_SortNames.DropDownItems.Add(mnuCS_DescendingSortNames);
			////////////////////////////////////////////////////


			// 
			// mnuSortIM
			//
			mnuCS_SortIM.Text = "Instant Messenger";
			mnuCS_SortIMContacts.DropDownItems.Add(mnuCS_SortIM);
			// 
			// mnuAscendingSortIM
			//
			mnuCS_AscendingSortIM.Text = "Ascending";
			mnuCS_AscendingSortIM.Click += new EventHandler(btnMainSortAscIM_Click);
			mnuCS_SortIM.DropDownItems.Add(mnuCS_AscendingSortIM);
			// 
			// mnuDescendingSortIM
			//
			mnuCS_DescendingSortIM.Text = "Descending";
			mnuCS_DescendingSortIM.Click += new EventHandler(btnMainSortDscIM_Click);
			mnuCS_SortIM.DropDownItems.Add(mnuCS_DescendingSortIM);


			////////////////////////////////////////////////////


			// 
			// mnuSortIMAndName
			//
			mnuCS_SortIMAndName.Text = "Instant Messenger / Name";
			mnuCS_SortIMContacts.DropDownItems.Add(mnuCS_SortIMAndName);
			// 
			// mnuAscendingSortIMAndName
			//
			mnuCS_AscendingSortIMAndName.Text = "Ascending";
			mnuCS_AscendingSortIMAndName.Click += new EventHandler(btnMainSortAscIMName_Click);
			mnuCS_SortIMAndName.DropDownItems.Add(mnuCS_AscendingSortIMAndName);
			// 
			// mnuDescendingSortIMAndName
			//
			mnuCS_DescendingSortIMAndName.Text = "Descending";
			mnuCS_DescendingSortIMAndName.Click += new EventHandler(btnMainSortDscIMName_Click);
			mnuCS_SortIMAndName.DropDownItems.Add(mnuCS_DescendingSortIMAndName);
		}

		/// <summary>
		/// Creates the Right click menu for the contacts
		/// </summary>
		private void CreateBuddyRightClickMenu()
		{

			// 
			// mnuSendInstantMessage
			//
			ToolStripSeparator mnubr = null; //Used for Creating Groups Only.
			
			mnuBuddySendInstantMessage.Text = "Send Instant Message";
			mnuBuddySendInstantMessage.Image = global::SyraLin.Properties.Resources.sendInstantMessage;
			mnuBuddySendInstantMessage.Click += new EventHandler(mnuBuddySendInstantMessage_Click);
			mnuBuddyRightClick.Items.Add(mnuBuddySendInstantMessage);
			// 
			// mnuCall
			//
			mnuBuddyCall.Text = "Call";
			mnuBuddyCall.Click += new EventHandler(mnuBuddyCall_Click);
			mnuBuddyRightClick.Items.Add(mnuBuddyCall);

			mnubr = new ToolStripSeparator();
			mnubr.Text = "-";
			mnuBuddyRightClick.Items.Add(mnubr);
			mnubr = null;

			// 
			// mnuBlock
			//
			mnuBuddyBlock.Text = "Block";
			mnuBuddyBlock.Image = SyraLin.Properties.Resources.blockBuddy_16x16;
			mnuBuddyBlock.Click += new EventHandler(mnuBuddyBlock_Click);
			mnuBuddyRightClick.Items.Add(mnuBuddyBlock);

			// 
			// mnuDeleteContact
			//
			mnuBuddyDelete.Text = "Delete From Buddy List";
			mnuBuddyDelete.Image = global::SyraLin.Properties.Resources.deletecontact;
			mnuBuddyDelete.Click += new EventHandler(mnuBuddyDelete_Click);
			mnuBuddyRightClick.Items.Add(mnuBuddyDelete);

			mnubr = new ToolStripSeparator();
			mnubr.Text = "-";
			mnuBuddyRightClick.Items.Add(mnubr);
			mnubr = null;

			//
			// mnuViewHistory
			//
			mnuBuddyViewHistory.Text = "View Contact History";
			mnuBuddyViewHistory.Image = SyraLin.Properties.Resources.ViewConversationLogs;
			mnuBuddyViewHistory.Click += new EventHandler(mnuBuddyViewHistory_Click);
			mnuBuddyRightClick.Items.Add(mnuBuddyViewHistory);


			//
			// mnuEditPhoneNumber
			//
			mnuBuddyPhoneNumber.Text = "Edit Phone Number";
			mnuBuddyPhoneNumber.Click += new EventHandler(mnuBuddyPhoneNumber_Click);
			mnuBuddyRightClick.Items.Add(mnuBuddyPhoneNumber);

			//mnuSeparatorRightClick
			mnubr = new ToolStripSeparator();
			mnubr.Text = "-";
			mnuBuddyRightClick.Items.Add(mnubr);
			mnubr = null;

			// 
			// mnuRenameBuddy
			//
			mnuRenameBuddy.Text = "Rename Contact";
			mnuRenameBuddy.Image = global::SyraLin.Properties.Resources.edit_16x16;
			mnuRenameBuddy.Click += new EventHandler(mnuRenameBuddy_Click);
			mnuBuddyRightClick.Items.Add(mnuRenameBuddy);


			// 
			// mnuSendFileTransfer
			//
			mnuSendFileTransfer.Text = "Send File";
			mnuSendFileTransfer.Image = global::SyraLin.Properties.Resources.logs_16x16;
			mnuSendFileTransfer.Click += new EventHandler(mnuSendFileTransfer_Click);
			mnuBuddyRightClick.Items.Add(mnuSendFileTransfer);


			if (mnubr != null)
			{
				mnubr = null;
			}

			//Optimizes the transparency setting.
			SetMenuImageTransparency(mnuBuddyRightClick);

			//Sorting Functionality.
			CreateIMSortingMenuOption();

			//Used to display all available groups.
			GetContactsGroups();
		}

		/// <summary>
		/// Gets the groups currently in the xml local config file.
		/// </summary>
		private void GetContactsGroups()
		{
			try
			{

				ToolStripSeparator mnubr = new ToolStripSeparator();
				mnubr.Text = "-";
				mnuBuddyRightClick.Items.Add(mnubr);
				mnubr = null;

				ToolStripMenuItem createGroups = new ToolStripMenuItem();
				createGroups.Text = "Create Group";
				createGroups.Click += new EventHandler(this.CreateContactsGroups);
				mnuBuddyRightClick.Items.Add(createGroups);

				mnuGroupJoin.Text = "Join Group";
				mnuGroupJoin.Visible = false;
				mnuBuddyRightClick.Items.Add(mnuGroupJoin);

				string buddypath = BuddyManager.buddiesPath;

				if (System.IO.File.Exists(buddypath))
				{
					XmlDocument doc = new XmlDocument();
					doc.Load(buddypath);

					XmlNodeList nodeList = doc.SelectNodes("//buddiesdetails//buddiesgroups//group");

					ToolStripMenuItem datToolStripMenu;

					foreach (XmlNode nodeItem in nodeList)
					{
						mnuGroupJoin.Visible = true;

						datToolStripMenu = new ToolStripMenuItem();
						datToolStripMenu.Text = System.Web.HttpUtility.HtmlDecode(nodeItem.InnerText);
						datToolStripMenu.Name = System.Web.HttpUtility.HtmlDecode(nodeItem.InnerText);
						datToolStripMenu.Click += new EventHandler(this.mnuGroupCreate_Click);
						mnuGroupJoin.DropDownItems.Add(datToolStripMenu);

						//The same group is offered on the right click menu for SyraLin contacts,
						//which is a different menu collection and needs its own item.
						ToolStripMenuItem csToolStripMenu = new ToolStripMenuItem();
						csToolStripMenu.Text = datToolStripMenu.Text;
						csToolStripMenu.Name = datToolStripMenu.Name;
						csToolStripMenu.Click += new EventHandler(this.mnuGroupCreate_Click);
						mnuSyraLinBuddyJoinGroup.DropDownItems.Add(csToolStripMenu);

					}
				}
			}
			catch (Exception exGRP)
			{ string strmsg = exGRP.ToString(); }
		}

		/// <summary>
		/// Adds a right click menu item to the group menu.
		/// </summary>
		public void AddToRightClickMenu(string nodeInnerText)
		{
			if (mnuGroupJoin != null)
			{
				mnuGroupJoin.Visible = true;
				ToolStripMenuItem datToolStripMenu;
				datToolStripMenu = new ToolStripMenuItem();
				datToolStripMenu.Text = nodeInnerText;
				datToolStripMenu.Name = nodeInnerText;
				datToolStripMenu.Click += new EventHandler(this.mnuGroupCreate_Click);
				mnuGroupJoin.DropDownItems.Add(datToolStripMenu);

				ToolStripMenuItem csToolStripMenu = new ToolStripMenuItem();
				csToolStripMenu.Text = nodeInnerText;
				csToolStripMenu.Name = nodeInnerText;
				csToolStripMenu.Click += new EventHandler(this.mnuGroupCreate_Click);
				mnuSyraLinBuddyJoinGroup.DropDownItems.Add(csToolStripMenu);
			}
		}

		/// <summary>
		/// Removes a right click menu item to the group menu.
		/// </summary>
		public void RemoveGroupFromRightClickMenu(string nodeInnerText)
		{
			try
			{
				int i = -1;

				for (int forItems = 0; forItems < mnuGroupJoin.DropDownItems.Count; forItems++)
				{
					if (mnuGroupJoin.DropDownItems[forItems] != null && mnuGroupJoin.DropDownItems[forItems].Text == nodeInnerText)
					{
						i = forItems;
						break;
					}
				}

				if (i > -1)
				{
					mnuGroupJoin.DropDownItems.RemoveAt(i);
				}


				i = -1;

				for (int forItems = 0; forItems < mnuSyraLinBuddyJoinGroup.DropDownItems.Count; forItems++)
				{
					if (mnuSyraLinBuddyJoinGroup.DropDownItems[forItems] != null && mnuSyraLinBuddyJoinGroup.DropDownItems[forItems].Text == nodeInnerText)
					{
						i = forItems;
						break;
					}
				}

				if (i > -1)
				{
					mnuSyraLinBuddyJoinGroup.DropDownItems.RemoveAt(i);
				}

			}
			catch
			{ }
		}

		/// <summary>
		/// From the right click menu, clicking on the group name will move
		/// the contact to the existing group.
		/// </summary>
		/// <remark>The sender's text is the name of the group.</remark>
		private void mnuGroupCreate_Click(object sender, EventArgs e)
		{
			JoinGroup(sender, String.Empty);
		}

		/// <summary>
		/// Used to join a group from a contact's right click menu.
		/// </summary>
		public void JoinGroup(object sender, string groupName)
		{
			Crownwood.DotNetMagic.Controls.Node objTreeNode = new Crownwood.DotNetMagic.Controls.Node();
			objTreeNode = treeItems.SelectedNode;
			if (objTreeNode == null)
				return;

			string strGroupName = string.Empty;

			if (sender != null)
			{
				strGroupName = sender.ToString().Replace("Join Group ", string.Empty);
			}
			else
			{
				strGroupName = groupName;
			}

			//Update the local XML file configuration settings.
			if (objTreeNode != null)
			{
				if (objTreeNode.Tag != null)
				{
					if (objTreeNode.Tag.GetType() == typeof(CSAPIOBJRef.APIObjects.oSyraLinB2BOperator))
					{
						BuddyManager.UpdateSyraLinB2BOperatorGroup(((CSAPIOBJRef.APIObjects.oSyraLinB2BOperator)objTreeNode.Tag).Username, ((CSAPIOBJRef.APIObjects.oSyraLinB2BOperator)objTreeNode.Tag).Email, strGroupName, Buddy.Medium.SyraLinB2BUser);
					}
					else if (objTreeNode.Key != null)
					{
						((Buddy)objTreeNode.Key).GroupNameCS = strGroupName;
					}
				}
				else if (objTreeNode.Key != null)
				{
					((Buddy)objTreeNode.Key).GroupNameCS = strGroupName;
				}
			}
			BuddyManager.Save();

			//Contacts shown with these images are not moved in the tree views.
			switch (objTreeNode.SelectedImageIndex)
			{
				case 9:
				case 10:
				case 12:
				case 13:
				case 16:
				case 18:
				case 36:
				case 70:
					return;
			}

			//Update the tree views.
			//Suspend layout and prepare to transfer.
			((System.Windows.Forms.Control)treeItems).SuspendLayout();

			//Clone the contact node for the contact.
			Crownwood.DotNetMagic.Controls.Node objClonedNode = (Crownwood.DotNetMagic.Controls.Node)objTreeNode.Clone();
			objClonedNode.Tag = objTreeNode.Tag; //Object Reference.
			objClonedNode.Key = objTreeNode.Key;

			Crownwood.DotNetMagic.Controls.Node objNewTreeNode = treeItems.GetNodeFromKey(strGroupName);
			if (objNewTreeNode != null)
			{
				objNewTreeNode.Nodes.Insert(0, objClonedNode);
				objNewTreeNode.Expand();

				objTreeNode.Remove();

				objClonedNode = null;
			}

			objNewTreeNode = null;

			//Restore from loading layout and draw control.
			((System.Windows.Forms.Control)treeItems).ResumeLayout();
			((System.Windows.Forms.Control)treeItems).Refresh();
		}

		/// <summary>
		/// Shows the create group form for Skype Contacts.
		/// Which asks a user to create a new group.
		/// </summary>
		private void CreateContactsGroups(object sender, EventArgs e)
		{
			try
			{
				frmGroupName objfrmGroupName = new frmGroupName();
				objfrmGroupName.Show();

			}
			catch
			{ }
		}

		/// <summary>
		/// Displays the group names to the buddylist.
		/// </summary>
		public void BindContactGroups()
		{
			try
			{
				string configPath = string.Empty;

				configPath = BuddyManager.buddiesPath;

				//select buddies.xml and append the contacts
				if (System.IO.File.Exists(configPath))
				{
					string buddypath = configPath;

					XmlDocument doc = new XmlDocument();
					doc.Load(buddypath);
					XmlNodeList nodeList = doc.SelectNodes("//buddiesdetails//buddiesgroups//group");

					bool bolTreeViewChanged = false;

					BuddyGroups datBuddyGroup;
					Crownwood.DotNetMagic.Controls.Node objTreeNode;

					foreach (XmlNode nodeItem in nodeList)
					{
						datBuddyGroup = new BuddyGroups();
						datBuddyGroup.GroupName = System.Web.HttpUtility.HtmlDecode(nodeItem.InnerText);

						//Create a new contact group node.
						objTreeNode = new Crownwood.DotNetMagic.Controls.Node();
						objTreeNode.Text = datBuddyGroup.GroupName;
						objTreeNode.Key = datBuddyGroup.GroupName;
						objTreeNode.Tag = datBuddyGroup;

						objTreeNode.ImageIndex = (int)IconIndex.img8x8_ContactGroup;
						objTreeNode.SelectedImageIndex = (int)IconIndex.img8x8_ContactGroup;

						if (treeItems.GetNodeFromKey(objTreeNode.Key) == null)
						{
							_ContactsNode.Nodes.Add(objTreeNode);
							bolTreeViewChanged = true;
						}

						datBuddyGroup = null;
					}

					if (bolTreeViewChanged == true)
					{
						BuddySystem.SortGroups(SyraLin.Objects.NodeComparer.NodeSortType.ascGroups, _ContactsNode, _OfflineContactsNode);
					}

				}

			}
			catch
			{ }
		}

		/// <summary>
		/// Loads the time the user is unavailable.
		/// </summary>
		public void LoadUnavailableTime()
		{
			GetUnavailableTime();

			if (SetUnavailable == false)
			{
				ChangeAutoAwayPresence(CSAPIOBJRef.UserPresence.Visible);
				SetUnavailable = true;
			}

			if (CheckForUnavailableTimer != null)
			{
				CheckForUnavailableTimer.Stop();
				CheckForUnavailableTimer.Dispose();
				CheckForUnavailableTimer = null;
			}

			if (timesUnavailable[2].Equals(string.Empty) == true)
				return;

			if (Convert.ToBoolean(timesUnavailable[2]) == false)
				return;

			CheckForUnavailableTimer = new System.Windows.Forms.Timer();

			SetUnavailable = true;

			if (DateTime.Now < Convert.ToDateTime(timesUnavailable[1]))
			{
				if (Convert.ToDateTime(timesUnavailable[0]) >= DateTime.Now)
				{
					CheckForUnavailableTimer.Interval = (int)((Convert.ToDateTime(timesUnavailable[0]) - DateTime.Now).TotalMilliseconds);
				}

				CheckForUnavailableTimer.Tick += new EventHandler(CheckUnavailableTimer_Tick);
				CheckForUnavailableTimer.Enabled = true;
				CheckForUnavailableTimer.Start();
			}
		}

		/// <summary>
		/// Gets the time that the user is unavailable.
		/// </summary>
		/// <returns>A string array containing the date and time that the user is 
		/// unavailable. The first element is the time, second is the date and time.
		/// The third element is if the auto away option is enabled.</returns>
		public string[] GetUnavailableTime()
		{
			string configPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\SyraLin\\cs_UserPreferences.xml";

			if (timesUnavailable[0] == null || timesUnavailable[1] == null || timesUnavailable[2] == null)
			{
				timesUnavailable[0] = string.Empty;
				timesUnavailable[1] = string.Empty;
				timesUnavailable[2] = string.Empty;
			}
			else
			{
				if (timesUnavailable[0] != string.Empty || timesUnavailable[1] != string.Empty || timesUnavailable[2] != string.Empty)
					return timesUnavailable;
			}

			timesUnavailable[0] = string.Empty;
			timesUnavailable[1] = string.Empty;
			timesUnavailable[2] = string.Empty;

			if (System.IO.File.Exists(configPath))
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(configPath);

				XmlNode nodeBegin, nodeEnd, nodeAccess;
				XmlNodeList nodeList = doc.SelectNodes("//Settings//Feature");

				//Inner Variables
				DateTime begin, end;

				foreach (XmlNode nodeItem in nodeList)
				{
					if (nodeItem.Attributes["name"].Value == "setAway")
					{
						nodeBegin = nodeItem.SelectSingleNode("//AwayFrom");
						nodeEnd = nodeItem.SelectSingleNode("//AwayTo");
						nodeAccess = nodeItem.SelectSingleNode("//FeatureAvailable");

						if (string.IsNullOrEmpty(nodeBegin.InnerText) == false && string.IsNullOrEmpty(nodeEnd.InnerText) == false)
						{
							begin = Convert.ToDateTime(nodeBegin.InnerText);
							end = Convert.ToDateTime(nodeEnd.InnerText);

							if (nodeBegin != null)
							{
								timesUnavailable[0] = (DateTime.Now.Date + begin.TimeOfDay).ToString();
							}

							if (nodeEnd != null)
							{
								timesUnavailable[1] = ((end.Date - begin.Date).Days > 0 ? DateTime.Now.Date.AddDays((end.Date - begin.Date).Days) + end.TimeOfDay : DateTime.Now.Date + end.TimeOfDay).ToString();
							}

							if (nodeAccess != null)
							{
								timesUnavailable[2] = nodeAccess.InnerText;
							}
						}
					}
				}
			}
			return timesUnavailable;
		}

		/// <summary>
		/// Resets the SyraLin presence back to be visible
		/// to support the functionality if autoaway was available, 
		/// even after closing the window.
		/// </summary>
		public void ResetPresence()
		{
			if (SetUnavailable == false)
			{
				ChangeAutoAwayPresence(CSAPIOBJRef.UserPresence.Visible);
			}
		}

		/// <summary>
		/// Creates the Sorting Menu Option
		/// </summary>
		private void CreateIMSortingMenuOption()
		{

			// 
			// mnuSortIMContacts
			//
			mnuSortIMContacts.Text = "Sort Contacts";
			mnuBuddyRightClick.Items.Add(mnuSortIMContacts);

			// 
			// mnuSortNames
			//
			mnuSortNames.Text = "Name";
			mnuSortIMContacts.DropDownItems.Add(mnuSortNames);

			// 
			// mnuAscendingSortNames
			//
			mnuAscendingSortNames.Text = "Ascending";
			mnuAscendingSortNames.Click += new EventHandler(btnMainSortAscName_Click);
			mnuSortNames.DropDownItems.Add(mnuAscendingSortNames);
			// 
			// mnuDescendingSortNames
			//
			mnuDescendingSortNames.Text = "Descending";
			mnuDescendingSortNames.Click += new EventHandler(btnMainSortDscName_Click);
			mnuSortNames.DropDownItems.Add(mnuDescendingSortNames);
			////////////////////////////////////////////////////


			// 
			// mnuSortIM
			//
			mnuSortIM.Text = "Instant Messenger";
			mnuSortIMContacts.DropDownItems.Add(mnuSortIM);
			// 
			// mnuAscendingSortIM
			//
			mnuAscendingSortIM.Text = "Ascending";
			mnuAscendingSortIM.Click += new EventHandler(btnMainSortAscIM_Click);
			mnuSortIM.DropDownItems.Add(mnuAscendingSortIM);
			// 
			// mnuDescendingSortIM
			//
			mnuDescendingSortIM.Text = "Descending";
			mnuDescendingSortIM.Click += new EventHandler(btnMainSortDscIM_Click);
			mnuSortIM.DropDownItems.Add(mnuDescendingSortIM);


			////////////////////////////////////////////////////


			// 
			// mnuSortIMAndName
			//
			mnuSortIMAndName.Text = "Instant Messenger / Name";
			mnuSortIMContacts.DropDownItems.Add(mnuSortIMAndName);
			// 
			// mnuAscendingSortIMAndName
			//
			mnuAscendingSortIMAndName.Text = "Ascending";
			mnuAscendingSortIMAndName.Click += new EventHandler(btnMainSortAscIMName_Click);
			mnuSortIMAndName.DropDownItems.Add(mnuAscendingSortIMAndName);
			// 
			// mnuDescendingSortIMAndName
			//
			mnuDescendingSortIMAndName.Text = "Descending";
			mnuDescendingSortIMAndName.Click += new EventHandler(btnMainSortDscIMName_Click);
			mnuSortIMAndName.DropDownItems.Add(mnuDescendingSortIMAndName);
		}


		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.imgTreeItems = new System.Windows.Forms.ImageList(this.components);
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.superTooltip = new DevComponents.DotNetBar.SuperTooltip(this.components);
			this.CheckIdleTimer = new System.Windows.Forms.Timer(this.components);
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.mnuMinimizedRightClick = new System.Windows.Forms.ContextMenu();
			this.mnuNotifyShowMe = new System.Windows.Forms.MenuItem();
			this.mnuSyraLinExit = new System.Windows.Forms.MenuItem();
			this.mnu_ViewChatHistory = new System.Windows.Forms.MenuItem();
			this.barTopMainMenu = new DevComponents.DotNetBar.Bar();
			this.btnMainMenu = new DevComponents.DotNetBar.ButtonItem();
			this.btnSettings = new DevComponents.DotNetBar.ButtonItem();
			this.btnAdminMessage = new DevComponents.DotNetBar.ButtonItem();
			this.btnLogout = new DevComponents.DotNetBar.ButtonItem();
			this.btnExitAndCloseSyraLin = new DevComponents.DotNetBar.ButtonItem();
			this.btnMenuView = new DevComponents.DotNetBar.ButtonItem();
			this.btnMainSortContacts = new DevComponents.DotNetBar.ButtonItem();
			this.btnMainSortAscName = new DevComponents.DotNetBar.ButtonItem();
			this.btnMainSortDscName = new DevComponents.DotNetBar.ButtonItem();
			this.btnMainSortAscIM = new DevComponents.DotNetBar.ButtonItem();
			this.btnMainSortDscIM = new DevComponents.DotNetBar.ButtonItem();
			this.btnMainSortAscIMName = new DevComponents.DotNetBar.ButtonItem();
			this.btnMainSortDscIMName = new DevComponents.DotNetBar.ButtonItem();
			this.btnChatHistory = new DevComponents.DotNetBar.ButtonItem();
			this.btnMenuStats = new DevComponents.DotNetBar.ButtonItem();
			this.btnQuickTasks = new DevComponents.DotNetBar.ButtonItem();
			this.btnQTask_FreeFeatures = new DevComponents.DotNetBar.ButtonItem();
			this.btnQTask_SiteHTML = new DevComponents.DotNetBar.ButtonItem();
			this.btnQTask_Operators = new DevComponents.DotNetBar.ButtonItem();
			this.btnQTask_ConferenceRooms = new DevComponents.DotNetBar.ButtonItem();
			this.btnQTask_Stats = new DevComponents.DotNetBar.ButtonItem();
			this.btnDataPreservation = new DevComponents.DotNetBar.ButtonItem();
			this.btnIpFiltering = new DevComponents.DotNetBar.ButtonItem();
			this.btnQTask_PaidFeatures = new DevComponents.DotNetBar.ButtonItem();
			this.btnHelpMenuItem = new DevComponents.DotNetBar.ButtonItem();
			this.btnAboutSyraLin = new DevComponents.DotNetBar.ButtonItem();
			this.btnGlobalStatus = new DevComponents.DotNetBar.ButtonItem();
			this.BtnSetGlobalStatus = new DevComponents.DotNetBar.ButtonItem();
			this.btnGlobalAddBuddy = new DevComponents.DotNetBar.ButtonItem();
			this.statusMain = new DevComponents.DotNetBar.Bar();
			this.txtStatusInfo = new DevComponents.DotNetBar.LabelItem();
			this.btnAccountServerStatus = new DevComponents.DotNetBar.ButtonItem();
			this.btnWebChatServerStatus = new DevComponents.DotNetBar.ButtonItem();
			this.btnWebVisitorServerStatus = new DevComponents.DotNetBar.ButtonItem();
			this.panelLogin = new System.Windows.Forms.Panel();
			this.picLoginLogo = new System.Windows.Forms.PictureBox();
			this.lblLoginEmailAddress = new DevComponents.DotNetBar.LabelX();
			this.txtUserLoginEmail = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.lblLoginPassword = new DevComponents.DotNetBar.LabelX();
			this.txtUserLoginPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.cmbSignInAs = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.chkRememberMe = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkLoginAtStart = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkLoginIamFirewalled = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkLaunchOnStartup = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.btnCSLogin = new DevComponents.DotNetBar.ButtonX();
			this.btnCSCancelLogin = new DevComponents.DotNetBar.ButtonX();
			this.linkCreateSyraLinAccount = new System.Windows.Forms.LinkLabel();
			this.linkLabel_ForgotPassword = new System.Windows.Forms.LinkLabel();
			this.panelWalletCreation = new System.Windows.Forms.Panel();
			this.lblWalletStatus = new DevComponents.DotNetBar.LabelX();
			this.panelMain = new System.Windows.Forms.Panel();
			this.toolStripMediumStatus = new DevComponents.DotNetBar.BubbleBar();
			this.bubbleBarTab2 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
			this.btnSyraLinStatus = new DevComponents.DotNetBar.BubbleButton();
			this.btnAIMStatus = new DevComponents.DotNetBar.BubbleButton();
			this.btnICQStatus = new DevComponents.DotNetBar.BubbleButton();
			this.btnMSNStatus = new DevComponents.DotNetBar.BubbleButton();
			this.btnYahooStatus = new DevComponents.DotNetBar.BubbleButton();
			this.btnGoogleStatus = new DevComponents.DotNetBar.BubbleButton();
			this.btnJabberStatus = new DevComponents.DotNetBar.BubbleButton();
			this.btnSkypeStatus = new DevComponents.DotNetBar.BubbleButton();
			this.dockSiteIMView = new DevComponents.DotNetBar.DockSite();
			this.navigationPanelMain = new DevComponents.DotNetBar.NavigationPane();
			this.btnSyraLinPanel = new DevComponents.DotNetBar.ButtonItem();
			this.btnChatRequestPanel = new DevComponents.DotNetBar.ButtonItem();
			this.btnCallCenterDialPad = new DevComponents.DotNetBar.ButtonItem();
			this.navigationPanelMainView = new DevComponents.DotNetBar.NavigationPanePanel();
			this.treeItems = new Crownwood.DotNetMagic.Controls.TreeControl();
			this.navigationPanelChatRequests = new DevComponents.DotNetBar.NavigationPanePanel();
			this.panelChatRequestContainer = new System.Windows.Forms.Panel();
			this.navigationPanelCallCenter = new DevComponents.DotNetBar.NavigationPanePanel();
			this.cbCallbackOptions = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.dgCallBack = new DevComponents.DotNetBar.Controls.DataGridViewX();
			this.colCallbackID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCallbackAccepted = new System.Windows.Forms.DataGridViewImageColumn();
			this.colRespond = new System.Windows.Forms.DataGridViewImageColumn();
			this.colDelete = new System.Windows.Forms.DataGridViewImageColumn();
			this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCalled = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCallDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuCallCenter = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.callCenterCallMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.callCenterEmailMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemAddNote = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTakePossession = new System.Windows.Forms.ToolStripMenuItem();
			this.callCenterDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSortDate = new System.Windows.Forms.ToolStripMenuItem();
			this.ascendingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.descendingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripCallStatus = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripCallStatusAscending = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripCallStatusDescending = new System.Windows.Forms.ToolStripMenuItem();
			this.txtCallbackMessage = new System.Windows.Forms.TextBox();
			this.groupDialPad = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.txtPhoneNumber = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.cmbDialPadCallType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.cmbDialPad_US = new DevComponents.Editors.ComboItem();
			this.cmbDialPad_International = new DevComponents.Editors.ComboItem();
			this.cmbDialPad_SkypeCall = new DevComponents.Editors.ComboItem();
			this.button3 = new DevComponents.DotNetBar.ButtonX();
			this.button4 = new DevComponents.DotNetBar.ButtonX();
			this.button5 = new DevComponents.DotNetBar.ButtonX();
			this.button6 = new DevComponents.DotNetBar.ButtonX();
			this.button7 = new DevComponents.DotNetBar.ButtonX();
			this.button8 = new DevComponents.DotNetBar.ButtonX();
			this.button9 = new DevComponents.DotNetBar.ButtonX();
			this.button10 = new DevComponents.DotNetBar.ButtonX();
			this.button11 = new DevComponents.DotNetBar.ButtonX();
			this.button12 = new DevComponents.DotNetBar.ButtonX();
			this.button13 = new DevComponents.DotNetBar.ButtonX();
			this.button14 = new DevComponents.DotNetBar.ButtonX();
			this.dialerBtnTalk = new DevComponents.DotNetBar.ButtonX();
			this.dialerBtnEnd = new DevComponents.DotNetBar.ButtonX();
			this.dockSiteGridView = new DevComponents.DotNetBar.DockSite();
			this.splitContainerQuickBrowserInfo = new System.Windows.Forms.SplitContainer();
			this.barGridFilterOptions = new DevComponents.DotNetBar.Bar();
			this.cmbByStatus = new DevComponents.DotNetBar.ComboBoxItem();
			this.cmbByWebsite = new DevComponents.DotNetBar.ComboBoxItem();
			this.cmbByOperator = new DevComponents.DotNetBar.ComboBoxItem();
			this.chkHideIdleVisitors = new DevComponents.DotNetBar.ButtonItem();
			this.chkHideConversationsOperatorIsIn = new DevComponents.DotNetBar.ButtonItem();
			this.chkFilterIPs = new DevComponents.DotNetBar.ButtonItem();
			this.btnFilterIPList = new DevComponents.DotNetBar.ButtonItem();
			this.btnRefresh = new DevComponents.DotNetBar.ButtonItem();
			this.dgSiteActivity = new DevComponents.DotNetBar.Controls.DataGridViewX();
			this.colRowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colType = new System.Windows.Forms.DataGridViewImageColumn();
			this.colDisplay = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colActiveTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colRoomType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colWebsiteName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colBrowserType = new System.Windows.Forms.DataGridViewImageColumn();
			this.colCurrentUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colReferralURL = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPageHistory = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colContactTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuBrowserUserGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuGridEngageBrowserUser = new System.Windows.Forms.ToolStripMenuItem();
			this.sToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuSyraLin = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuSyraLinConnect = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSyraLinDisconnect = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSyraLinSetStatus = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSyraLinAvailable = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSyraLinAwayToWeb = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSyraLinNotAvailable = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSyraLinAddContact = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuAIM = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuAIMConnect = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAIMDisconnect = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAIMSetStatus = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAIMAvailable = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAIMNotAvailable = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAIMAddContact = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuICQ = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuICQConnect = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuICQDisconnect = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuICQSetStatus = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuICQAvailable = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuICQNotAvailable = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuICQAddContact = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuMSN = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuMSNConnect = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMSNDisconnect = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMSNSetStatus = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMSNAvailable = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMSNAway = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMSNAddContact = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuYahoo = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuYahooConnect = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuYahooDisconnect = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuYahooSetStatus = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuYahooAvailable = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuYahooAway = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuYahooAddContact = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuGoogleTalk = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuGoogleConnect = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuGoogleDisconnect = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuGoogleSetStatus = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuGoogleAvailable = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuGoogleNotAvailable = new System.Windows.Forms.ToolStripMenuItem();
			this.addRemoveGoogleContact = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuJabber = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuJabberConnect = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuJabberDisconnect = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuJabberSetStatus = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuJabberAvailable = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuJabberNotAvailable = new System.Windows.Forms.ToolStripMenuItem();
			this.addRemoveJabberContact = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuSkype = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuSkypeConnect = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSkypeDisconnect = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSkypeSetStatus = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSkypeAvailable = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSkypeNotAvailable = new System.Windows.Forms.ToolStripMenuItem();
			this.SuspendLayout();
			// 
			// components: tree images (blank placeholders, one per IconIndex up to 72), tooltips, idle timer, tray icon
			// 
			this.imgTreeItems.Images.AddStrip(new System.Drawing.Bitmap(16 * 73, 16));
			this.superTooltip.BeforeTooltipDisplay += new DevComponents.DotNetBar.SuperTooltipEventHandler(this.superTooltip_BeforeTooltipDisplay);
			this.superTooltip.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.superTooltip_MarkupLinkClick);
			this.superTooltip.TooltipClosed += new System.EventHandler(this.superTooltip_TooltipClosed);
			this.notifyIcon1.Text = "SyraLin";
			this.notifyIcon1.Visible = true;
			this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
			this.notifyIcon1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseMove);
			this.mnuMinimizedRightClick.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.mnuNotifyShowMe, this.mnuSyraLinExit });
			this.mnuNotifyShowMe.Text = "Hide";
			this.mnuNotifyShowMe.Click += new System.EventHandler(this.mnuNotifyShowMe_Click);
			this.mnuSyraLinExit.Text = "Exit";
			this.mnuSyraLinExit.Click += new System.EventHandler(this.mnuSyraLinExit_Click);
			this.mnu_ViewChatHistory.Text = "View Chat History";
			// 
			// barTopMainMenu: main menu, quick tasks, help, global status and add contact
			// 
			this.barTopMainMenu.Dock = System.Windows.Forms.DockStyle.Top;
			this.barTopMainMenu.Name = "barTopMainMenu";
			this.barTopMainMenu.Size = new System.Drawing.Size(318, 25);
			this.barTopMainMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.btnMainMenu, this.btnMenuView, this.btnQuickTasks, this.btnHelpMenuItem, this.btnGlobalStatus, this.BtnSetGlobalStatus, this.btnGlobalAddBuddy });
			this.btnMainMenu.Text = "Menu";
			this.btnMainMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.btnSettings, this.btnAdminMessage, this.btnLogout, this.btnExitAndCloseSyraLin });
			this.btnSettings.Text = "Settings";
			this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
			this.btnAdminMessage.Text = "Admin Message";
			this.btnAdminMessage.Visible = false;
			this.btnAdminMessage.Click += new System.EventHandler(this.SendMessageToUsers);
			this.btnLogout.Text = "Sign Out";
			this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
			this.btnExitAndCloseSyraLin.Text = "Exit";
			this.btnExitAndCloseSyraLin.Click += new System.EventHandler(this.btnExitAndCloseSyraLin_Click);
			this.btnMenuView.Text = "View";
			this.btnMenuView.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.btnMainSortContacts, this.btnChatHistory, this.btnMenuStats });
			this.btnMainSortContacts.Text = "Sort Contacts";
			this.btnMainSortContacts.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.btnMainSortAscName, this.btnMainSortDscName, this.btnMainSortAscIM, this.btnMainSortDscIM, this.btnMainSortAscIMName, this.btnMainSortDscIMName });
			this.btnMainSortAscName.Text = "Name, Ascending";
			this.btnMainSortAscName.Click += new System.EventHandler(this.btnMainSortAscName_Click);
			this.btnMainSortDscName.Text = "Name, Descending";
			this.btnMainSortDscName.Click += new System.EventHandler(this.btnMainSortDscName_Click);
			this.btnMainSortAscIM.Text = "Instant Messenger, Ascending";
			this.btnMainSortAscIM.Click += new System.EventHandler(this.btnMainSortAscIM_Click);
			this.btnMainSortDscIM.Text = "Instant Messenger, Descending";
			this.btnMainSortDscIM.Click += new System.EventHandler(this.btnMainSortDscIM_Click);
			this.btnMainSortAscIMName.Text = "Instant Messenger / Name, Ascending";
			this.btnMainSortAscIMName.Click += new System.EventHandler(this.btnMainSortAscIMName_Click);
			this.btnMainSortDscIMName.Text = "Instant Messenger / Name, Descending";
			this.btnMainSortDscIMName.Click += new System.EventHandler(this.btnMainSortDscIMName_Click);
			this.btnChatHistory.Text = "Chat History";
			this.btnChatHistory.Click += new System.EventHandler(this.btnChatHistory_Click);
			this.btnMenuStats.Text = "Web Search Stats";
			this.btnMenuStats.Click += new System.EventHandler(this.btnMenuStats_Click);
			this.btnQuickTasks.Text = "Tasks";
			this.btnQuickTasks.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.btnQTask_FreeFeatures, this.btnQTask_PaidFeatures });
			this.btnQTask_FreeFeatures.Text = "Free Features";
			this.btnQTask_FreeFeatures.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.btnQTask_SiteHTML, this.btnQTask_Operators, this.btnQTask_ConferenceRooms, this.btnQTask_Stats, this.btnDataPreservation, this.btnIpFiltering });
			this.btnQTask_SiteHTML.Text = "Website HTML";
			this.btnQTask_SiteHTML.Click += new System.EventHandler(this.btnQTask_SiteHTML_Click);
			this.btnQTask_Operators.Text = "Operators";
			this.btnQTask_Operators.Click += new System.EventHandler(this.btnQTask_Operators_Click);
			this.btnQTask_ConferenceRooms.Text = "Conference Rooms";
			this.btnQTask_ConferenceRooms.Click += new System.EventHandler(this.btnQTask_ConferenceRooms_Click);
			this.btnQTask_Stats.Text = "Statistics";
			this.btnQTask_Stats.Click += new System.EventHandler(this.btnQTask_Stats_Click);
			this.btnDataPreservation.Text = "Data Preservation";
			this.btnDataPreservation.Click += new System.EventHandler(this.btnDataPreservation_Click);
			this.btnIpFiltering.Text = "IP Filtering";
			this.btnQTask_PaidFeatures.Text = "Features On Demand";
			this.btnQTask_PaidFeatures.Click += new System.EventHandler(this._FODSettings_Click);
			this.btnHelpMenuItem.Text = "Help";
			this.btnHelpMenuItem.SubItems.Add(this.btnAboutSyraLin);
			this.btnAboutSyraLin.Text = "About";
			this.btnAboutSyraLin.Click += new System.EventHandler(this.btnAboutSyraLin_Click);
			this.btnGlobalStatus.Text = "Set Away to Web Visitors";
			this.btnGlobalStatus.Click += new System.EventHandler(this.btnGlobalStatus_Click);
			this.BtnSetGlobalStatus.Tooltip = "Status";
			this.BtnSetGlobalStatus.Click += new System.EventHandler(this.BtnSetGlobalStatus_Click);
			this.btnGlobalAddBuddy.Text = "Add Contact";
			this.btnGlobalAddBuddy.Click += new System.EventHandler(this.btnGlobalAddBuddy_Click);
			// 
			// statusMain: status text and the three server lights
			// 
			this.statusMain.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
			this.statusMain.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.statusMain.Name = "statusMain";
			this.statusMain.Size = new System.Drawing.Size(318, 25);
			this.statusMain.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.txtStatusInfo, this.btnAccountServerStatus, this.btnWebChatServerStatus, this.btnWebVisitorServerStatus });
			this.txtStatusInfo.Text = "Offline.";
			this.txtStatusInfo.Stretch = true;
			this.btnAccountServerStatus.Image = global::SyraLin.Properties.Resources.server_connection_offline;
			this.btnAccountServerStatus.Tooltip = "Account Server";
			this.btnAccountServerStatus.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
			this.btnWebChatServerStatus.Image = global::SyraLin.Properties.Resources.server_connection_offline;
			this.btnWebChatServerStatus.Tooltip = "Web Chat Server";
			this.btnWebChatServerStatus.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
			this.btnWebVisitorServerStatus.Image = global::SyraLin.Properties.Resources.server_connection_offline;
			this.btnWebVisitorServerStatus.Tooltip = "Web Visitor Server";
			this.btnWebVisitorServerStatus.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
			// 
			// panelLogin
			// 
			this.panelLogin.AutoScroll = true;
			this.panelLogin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLogin.Name = "panelLogin";
			this.panelLogin.Controls.AddRange(new System.Windows.Forms.Control[] { this.picLoginLogo, this.lblLoginEmailAddress, this.txtUserLoginEmail, this.lblLoginPassword, this.txtUserLoginPassword, this.cmbSignInAs, this.chkRememberMe, this.chkLoginAtStart, this.chkLoginIamFirewalled, this.chkLaunchOnStartup, this.btnCSLogin, this.btnCSCancelLogin, this.linkCreateSyraLinAccount, this.linkLabel_ForgotPassword });
			this.picLoginLogo.Bounds = new System.Drawing.Rectangle(20, 10, 270, 60);
			this.picLoginLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.lblLoginEmailAddress.Bounds = new System.Drawing.Rectangle(20, 78, 270, 20);
			this.lblLoginEmailAddress.Text = "Email Address:";
			this.txtUserLoginEmail.Bounds = new System.Drawing.Rectangle(20, 98, 270, 21);
			this.txtUserLoginEmail.Name = "txtUserLoginEmail";
			this.txtUserLoginEmail.SelectedIndexChanged += new System.EventHandler(this.txtUserLoginEmail_SelectedIndexChanged);
			this.txtUserLoginEmail.Validated += new System.EventHandler(this.txtUserLoginEmail_Validated);
			this.lblLoginPassword.Bounds = new System.Drawing.Rectangle(20, 126, 270, 20);
			this.lblLoginPassword.Text = "Password:";
			this.txtUserLoginPassword.Bounds = new System.Drawing.Rectangle(20, 146, 270, 21);
			this.txtUserLoginPassword.Name = "txtUserLoginPassword";
			this.txtUserLoginPassword.UseSystemPasswordChar = true;
			this.txtUserLoginPassword.Validated += new System.EventHandler(this.txtUserLoginPassword_Validated);
			this.cmbSignInAs.Bounds = new System.Drawing.Rectangle(20, 176, 270, 21);
			this.cmbSignInAs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSignInAs.Name = "cmbSignInAs";
			this.chkRememberMe.Bounds = new System.Drawing.Rectangle(20, 206, 270, 20);
			this.chkRememberMe.Text = "Remember me";
			this.chkRememberMe.Click += new System.EventHandler(this.chkRememberMe_Click);
			this.chkRememberMe.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkRememberMe_CheckedChangedEx);
			this.chkLoginAtStart.Bounds = new System.Drawing.Rectangle(20, 228, 270, 20);
			this.chkLoginAtStart.Text = "Sign me in when the program starts";
			this.chkLoginAtStart.Click += new System.EventHandler(this.chkLoginAtStart_Click);
			this.chkLoginAtStart.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkLoginAtStart_CheckedChangedEx);
			this.chkLoginIamFirewalled.Bounds = new System.Drawing.Rectangle(20, 250, 270, 20);
			this.chkLoginIamFirewalled.Text = "I am behind a firewall";
			this.chkLaunchOnStartup.Bounds = new System.Drawing.Rectangle(20, 272, 270, 20);
			this.chkLaunchOnStartup.Text = "Launch when Windows starts";
			this.chkLaunchOnStartup.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkLaunchOnStartup_CheckedChangedEx);
			this.btnCSLogin.Bounds = new System.Drawing.Rectangle(20, 302, 130, 25);
			this.btnCSLogin.Name = "btnCSLogin";
			this.btnCSLogin.Text = "Sign In";
			this.btnCSLogin.Click += new System.EventHandler(this.btnCSLogin_Click);
			this.btnCSCancelLogin.Bounds = new System.Drawing.Rectangle(160, 302, 130, 25);
			this.btnCSCancelLogin.Name = "btnCSCancelLogin";
			this.btnCSCancelLogin.Text = "Cancel";
			this.btnCSCancelLogin.Click += new System.EventHandler(this.btnCSCancelLogin_Click);
			this.linkCreateSyraLinAccount.Bounds = new System.Drawing.Rectangle(20, 340, 270, 18);
			this.linkCreateSyraLinAccount.Text = "Create an account";
			this.linkCreateSyraLinAccount.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCreateSyraLinAccount_LinkClicked);
			this.linkLabel_ForgotPassword.Bounds = new System.Drawing.Rectangle(20, 360, 270, 18);
			this.linkLabel_ForgotPassword.Text = "Forgot your password?";
			this.linkLabel_ForgotPassword.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ForgotPassword_LinkClicked);
			// 
			// panelWalletCreation: covers the console while the wallet is set up
			// 
			this.panelWalletCreation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWalletCreation.Name = "panelWalletCreation";
			this.panelWalletCreation.Controls.Add(this.lblWalletStatus);
			this.lblWalletStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblWalletStatus.Text = "Your wallet is being set up.";
			this.lblWalletStatus.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// panelMain: network status bubbles, the IM view (contacts, chat requests, call center) and the grid view
			// 
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Name = "panelMain";
			this.panelMain.Controls.AddRange(new System.Windows.Forms.Control[] { this.dockSiteGridView, this.dockSiteIMView, this.toolStripMediumStatus });
			this.toolStripMediumStatus.Dock = System.Windows.Forms.DockStyle.Top;
			this.toolStripMediumStatus.Size = new System.Drawing.Size(318, 28);
			this.toolStripMediumStatus.Images = this.imgTreeItems;
			this.toolStripMediumStatus.Tabs.Add(this.bubbleBarTab2);
			this.bubbleBarTab2.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] { this.btnSyraLinStatus, this.btnAIMStatus, this.btnICQStatus, this.btnMSNStatus, this.btnYahooStatus, this.btnGoogleStatus, this.btnJabberStatus, this.btnSkypeStatus });
			this.btnSyraLinStatus.TooltipText = "SyraLin";
			this.btnSyraLinStatus.Click += new DevComponents.DotNetBar.ClickEventHandler(this.btnSyraLinStatus_Click);
			this.btnAIMStatus.TooltipText = "AIM";
			this.btnAIMStatus.Click += new DevComponents.DotNetBar.ClickEventHandler(this.btnAIMStatus_Click);
			this.btnICQStatus.TooltipText = "ICQ";
			this.btnICQStatus.Click += new DevComponents.DotNetBar.ClickEventHandler(this.btnICQStatus_Click);
			this.btnMSNStatus.TooltipText = "MSN";
			this.btnMSNStatus.Click += new DevComponents.DotNetBar.ClickEventHandler(this.btnMSNStatus_Click);
			this.btnYahooStatus.TooltipText = "Yahoo";
			this.btnYahooStatus.Click += new DevComponents.DotNetBar.ClickEventHandler(this.btnYahooStatus_Click);
			this.btnGoogleStatus.TooltipText = "Google Talk";
			this.btnGoogleStatus.Click += new DevComponents.DotNetBar.ClickEventHandler(this.btnGoogleStatus_Click);
			this.btnJabberStatus.TooltipText = "Jabber";
			this.btnJabberStatus.Click += new DevComponents.DotNetBar.ClickEventHandler(this.btnJabberStatus_Click);
			this.btnSkypeStatus.TooltipText = "Skype";
			this.btnSkypeStatus.Click += new DevComponents.DotNetBar.ClickEventHandler(this.btnSkypeStatus_Click);
			// 
			// dockSiteIMView / navigationPanelMain: contacts tree, chat requests, call center
			// 
			this.dockSiteIMView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dockSiteIMView.Name = "dockSiteIMView";
			this.dockSiteIMView.Width = 318;
			this.dockSiteIMView.Controls.Add(this.navigationPanelMain);
			this.navigationPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navigationPanelMain.Name = "navigationPanelMain";
			this.navigationPanelMain.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.btnSyraLinPanel, this.btnChatRequestPanel, this.btnCallCenterDialPad });
			this.navigationPanelMain.Controls.AddRange(new System.Windows.Forms.Control[] { this.navigationPanelMainView, this.navigationPanelChatRequests, this.navigationPanelCallCenter });
			this.btnSyraLinPanel.Text = "Contacts";
			this.btnSyraLinPanel.Checked = true;
			this.btnSyraLinPanel.Click += new System.EventHandler(this.btnSyraLinPanel_Click);
			this.btnSyraLinPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnSyraLinPanel_MouseMove);
			this.btnSyraLinPanel.MouseLeave += new System.EventHandler(this.btnSyraLinPanel_MouseLeave);
			this.btnChatRequestPanel.Text = "Chat Requests";
			this.btnChatRequestPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnChatRequestPanel_MouseMove);
			this.btnChatRequestPanel.MouseLeave += new System.EventHandler(this.btnChatRequestPanel_MouseLeave);
			this.btnCallCenterDialPad.Text = "Call Center";
			this.btnCallCenterDialPad.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnCallCenterDialPad_MouseMove);
			this.btnCallCenterDialPad.MouseLeave += new System.EventHandler(this.btnCallCenterDialPad_MouseLeave);
			this.navigationPanelMainView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navigationPanelMainView.ParentItem = this.btnSyraLinPanel;
			this.navigationPanelMainView.Controls.Add(this.treeItems);
			this.treeItems.AllowDrop = true;
			this.treeItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeItems.ImageList = this.imgTreeItems;
			this.treeItems.Name = "treeItems";
			this.treeItems.Click += new System.EventHandler(this.treeItems_Click);
			this.treeItems.DoubleClick += new System.EventHandler(this.treeItems_DoubleClick);
			this.treeItems.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeItems_MouseMove);
			this.treeItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeItems_MouseUp);
			this.treeItems.MouseLeave += new System.EventHandler(this.treeItems_MouseLeave);
			this.treeItems.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeItems_DragDrop);
			this.treeItems.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeItems_DragEnter);
			this.treeItems.DragOver += new System.Windows.Forms.DragEventHandler(this.treeItems_DragOver);
			this.treeItems.NodeDrag += new Crownwood.DotNetMagic.Controls.StartDragEventHandler(this.treeItems_NodeDrag);
			this.treeItems.BeforeSelect += new Crownwood.DotNetMagic.Controls.CancelNodeEventHandler(this.treeItems_BeforeSelect);
			this.treeItems.AfterSelect += new Crownwood.DotNetMagic.Controls.NodeEventHandler(this.treeItems_AfterSelect);
			this.treeItems.AfterLabelEdit += new Crownwood.DotNetMagic.Controls.LabelEditEventHandler(this.treeItems_AfterLabelEdit);
			this.navigationPanelChatRequests.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navigationPanelChatRequests.ParentItem = this.btnChatRequestPanel;
			this.navigationPanelChatRequests.Controls.Add(this.panelChatRequestContainer);
			this.panelChatRequestContainer.AutoScroll = true;
			this.panelChatRequestContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelChatRequestContainer.Name = "panelChatRequestContainer";
			this.navigationPanelCallCenter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navigationPanelCallCenter.ParentItem = this.btnCallCenterDialPad;
			this.navigationPanelCallCenter.Controls.AddRange(new System.Windows.Forms.Control[] { this.dgCallBack, this.txtCallbackMessage, this.groupDialPad, this.cbCallbackOptions });
			// 
			// call center: callback list, its message, its menu and the dial pad
			// 
			this.cbCallbackOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.cbCallbackOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCallbackOptions.Name = "cbCallbackOptions";
			this.cbCallbackOptions.SelectedIndexChanged += new System.EventHandler(this.cbCallbackOptions_SelectedIndexChanged_1);
			this.dgCallBack.AllowUserToAddRows = false;
			this.dgCallBack.ContextMenuStrip = this.contextMenuCallCenter;
			this.dgCallBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgCallBack.Name = "dgCallBack";
			this.dgCallBack.ReadOnly = true;
			this.dgCallBack.RowHeadersVisible = false;
			this.dgCallBack.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgCallBack.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colCallbackID, this.colCallbackAccepted, this.colRespond, this.colDelete, this.colName, this.colNumber, this.colCalled, this.colCallDate });
			this.dgCallBack.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCallBack_CellContentClick);
			this.dgCallBack.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgCallBack_CellMouseMove);
			this.dgCallBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgCallBack_MouseDown);
			this.dgCallBack.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCallBack_RowEnter);
			this.dgCallBack.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgCallBack_SortCompare);
			this.colCallbackID.Name = "colCallbackID";
			this.colCallbackID.Visible = false;
			this.colCallbackAccepted.Name = "colCallbackAccepted";
			this.colCallbackAccepted.HeaderText = "Notes";
			this.colRespond.Name = "colRespond";
			this.colRespond.HeaderText = "Type";
			this.colDelete.Name = "colDelete";
			this.colDelete.HeaderText = "Delete";
			this.colName.Name = "colName";
			this.colName.HeaderText = "Name";
			this.colNumber.Name = "colNumber";
			this.colNumber.HeaderText = "Contact";
			this.colCalled.Name = "colCalled";
			this.colCalled.HeaderText = "Status";
			this.colCallDate.Name = "colCallDate";
			this.colCallDate.HeaderText = "Date";
			this.contextMenuCallCenter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.callCenterCallMenuItem, this.callCenterEmailMenuItem, this.MenuItemAddNote, this.mnuTakePossession, this.callCenterDeleteMenuItem, this.toolStripSortDate, this.toolStripCallStatus });
			this.contextMenuCallCenter.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuCallCenter_Opening);
			this.callCenterCallMenuItem.Text = "Call";
			this.callCenterCallMenuItem.Click += new System.EventHandler(this.callCenterCallMenuItem_Click);
			this.callCenterEmailMenuItem.Text = "Email";
			this.callCenterEmailMenuItem.Click += new System.EventHandler(this.callCenterEmailMenuItem_Click);
			this.MenuItemAddNote.Text = "Add Note";
			this.MenuItemAddNote.Click += new System.EventHandler(this.MenuItemAddNote_Click);
			this.mnuTakePossession.Text = "Take Possession of this Call";
			this.mnuTakePossession.Click += new System.EventHandler(this.mnuTakePossession_Click);
			this.callCenterDeleteMenuItem.Text = "Delete";
			this.callCenterDeleteMenuItem.Click += new System.EventHandler(this.callCenterDeleteMenuItem_Click);
			this.toolStripSortDate.Text = "Sort by Date";
			this.toolStripSortDate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ascendingToolStripMenuItem, this.descendingToolStripMenuItem });
			this.ascendingToolStripMenuItem.Text = "Ascending";
			this.ascendingToolStripMenuItem.Click += new System.EventHandler(this.ascendingToolStripMenuItem_Click);
			this.descendingToolStripMenuItem.Text = "Descending";
			this.descendingToolStripMenuItem.Click += new System.EventHandler(this.descendingToolStripMenuItem_Click);
			this.toolStripCallStatus.Text = "Sort by Status";
			this.toolStripCallStatus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripCallStatusAscending, this.toolStripCallStatusDescending });
			this.toolStripCallStatusAscending.Text = "Ascending";
			this.toolStripCallStatusAscending.Click += new System.EventHandler(this.toolStripCallStatusAscending_Click);
			this.toolStripCallStatusDescending.Text = "Descending";
			this.toolStripCallStatusDescending.Click += new System.EventHandler(this.toolStripCallStatusDescending_Click);
			this.txtCallbackMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtCallbackMessage.Height = 60;
			this.txtCallbackMessage.Multiline = true;
			this.txtCallbackMessage.Name = "txtCallbackMessage";
			this.txtCallbackMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtCallbackMessage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCallbackMessage_KeyDown);
			this.groupDialPad.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupDialPad.Height = 190;
			this.groupDialPad.Text = "Dial Pad";
			this.groupDialPad.Controls.AddRange(new System.Windows.Forms.Control[] { this.cmbDialPadCallType, this.txtPhoneNumber, this.button3, this.button4, this.button5, this.button6, this.button7, this.button8, this.button9, this.button10, this.button11, this.button12, this.button13, this.button14, this.dialerBtnTalk, this.dialerBtnEnd });
			this.cmbDialPadCallType.Bounds = new System.Drawing.Rectangle(8, 18, 120, 21);
			this.cmbDialPadCallType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDialPadCallType.Items.AddRange(new object[] { this.cmbDialPad_US, this.cmbDialPad_International, this.cmbDialPad_SkypeCall });
			this.cmbDialPad_US.Text = "US Number";
			this.cmbDialPad_International.Text = "International";
			this.cmbDialPad_SkypeCall.Text = "Skype User";
			this.txtPhoneNumber.Bounds = new System.Drawing.Rectangle(134, 18, 160, 21);
			this.txtPhoneNumber.WatermarkText = "xxx-xxx-xxxx";
			this.txtPhoneNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPhoneNumber_KeyPress);
			this.button3.Bounds = new System.Drawing.Rectangle(8, 46, 50, 30);
			this.button3.Tag = "1";
			this.button3.Text = "1";
			this.button4.Bounds = new System.Drawing.Rectangle(62, 46, 50, 30);
			this.button4.Tag = "2";
			this.button4.Text = "2";
			this.button5.Bounds = new System.Drawing.Rectangle(116, 46, 50, 30);
			this.button5.Tag = "3";
			this.button5.Text = "3";
			this.button6.Bounds = new System.Drawing.Rectangle(8, 80, 50, 30);
			this.button6.Tag = "4";
			this.button6.Text = "4";
			this.button7.Bounds = new System.Drawing.Rectangle(62, 80, 50, 30);
			this.button7.Tag = "5";
			this.button7.Text = "5";
			this.button8.Bounds = new System.Drawing.Rectangle(116, 80, 50, 30);
			this.button8.Tag = "6";
			this.button8.Text = "6";
			this.button9.Bounds = new System.Drawing.Rectangle(8, 114, 50, 30);
			this.button9.Tag = "7";
			this.button9.Text = "7";
			this.button10.Bounds = new System.Drawing.Rectangle(62, 114, 50, 30);
			this.button10.Tag = "8";
			this.button10.Text = "8";
			this.button11.Bounds = new System.Drawing.Rectangle(116, 114, 50, 30);
			this.button11.Tag = "9";
			this.button11.Text = "9";
			this.button12.Bounds = new System.Drawing.Rectangle(8, 148, 50, 30);
			this.button12.Tag = "star";
			this.button12.Text = "*";
			this.button13.Bounds = new System.Drawing.Rectangle(62, 148, 50, 30);
			this.button13.Tag = "0";
			this.button13.Text = "0";
			this.button14.Bounds = new System.Drawing.Rectangle(116, 148, 50, 30);
			this.button14.Tag = "pound";
			this.button14.Text = "#";
			foreach (System.Windows.Forms.Control dialerBtn in new System.Windows.Forms.Control[] { this.button3, this.button4, this.button5, this.button6, this.button7, this.button8, this.button9, this.button10, this.button11, this.button12, this.button13, this.button14 })
				dialerBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dialerBtn_MouseUp);
			this.dialerBtnTalk.Bounds = new System.Drawing.Rectangle(180, 46, 114, 64);
			this.dialerBtnTalk.Tag = "talk";
			this.dialerBtnTalk.Text = "Talk";
			this.dialerBtnTalk.Click += new System.EventHandler(this.dialerBtnTalk_Click);
			this.dialerBtnEnd.Bounds = new System.Drawing.Rectangle(180, 114, 114, 64);
			this.dialerBtnEnd.Tag = "end";
			this.dialerBtnEnd.Text = "End";
			this.dialerBtnEnd.Click += new System.EventHandler(this.dialerBtnEnd_Click);
			// 
			// dockSiteGridView: filter bar, visitor grid and its menu; the info panel goes in Panel2 at run time
			// 
			this.dockSiteGridView.Name = "dockSiteGridView";
			this.dockSiteGridView.Visible = false;
			this.dockSiteGridView.Controls.Add(this.splitContainerQuickBrowserInfo);
			this.splitContainerQuickBrowserInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerQuickBrowserInfo.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainerQuickBrowserInfo.Name = "splitContainerQuickBrowserInfo";
			this.splitContainerQuickBrowserInfo.Panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.dgSiteActivity, this.barGridFilterOptions });
			this.splitContainerQuickBrowserInfo.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainerQuickBrowserInfo_SplitterMoved);
			this.barGridFilterOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.barGridFilterOptions.Name = "barGridFilterOptions";
			this.barGridFilterOptions.Size = new System.Drawing.Size(600, 27);
			this.barGridFilterOptions.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.cmbByStatus, this.cmbByWebsite, this.cmbByOperator, this.chkHideIdleVisitors, this.chkHideConversationsOperatorIsIn, this.chkFilterIPs, this.btnFilterIPList, this.btnRefresh });
			this.chkHideIdleVisitors.AutoCheckOnClick = true;
			this.chkHideIdleVisitors.Text = "Hide Idle";
			this.chkHideConversationsOperatorIsIn.AutoCheckOnClick = true;
			this.chkHideConversationsOperatorIsIn.Text = "Hide My Chats";
			this.chkFilterIPs.AutoCheckOnClick = true;
			this.chkFilterIPs.Text = "Filter IPs";
			this.chkFilterIPs.Click += new System.EventHandler(this.chkFilterIPs_Click);
			this.btnFilterIPList.Text = "IP List";
			this.btnFilterIPList.Click += new System.EventHandler(this.btnFilterIPList_Click);
			this.btnRefresh.Text = "Refresh";
			this.dgSiteActivity.AllowUserToAddRows = false;
			this.dgSiteActivity.ContextMenuStrip = this.contextMenuBrowserUserGrid;
			this.dgSiteActivity.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgSiteActivity.Name = "dgSiteActivity";
			this.dgSiteActivity.ReadOnly = true;
			this.dgSiteActivity.RowHeadersVisible = false;
			this.dgSiteActivity.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgSiteActivity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colRowID, this.colType, this.colDisplay, this.colActiveTime, this.colRoomType, this.colStatus, this.colWebsiteName, this.colBrowserType, this.colCurrentUrl, this.colReferralURL, this.colPageHistory, this.colContactTime });
			this.dgSiteActivity.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSiteActivity_CellContentClick);
			this.dgSiteActivity.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSiteActivity_CellContentDoubleClick);
			this.dgSiteActivity.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSiteActivity_CellValueChanged);
			this.dgSiteActivity.DoubleClick += new System.EventHandler(this.dgSiteActivity_DoubleClick);
			this.dgSiteActivity.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgSiteActivity_MouseDown);
			this.dgSiteActivity.MouseLeave += new System.EventHandler(this.dgSiteActivity_MouseLeave);
			this.dgSiteActivity.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSiteActivity_RowEnter);
			this.dgSiteActivity.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgSiteActivity_RowsRemoved);
			this.colRowID.Name = "colRowID";
			this.colRowID.Visible = false;
			this.colType.Name = "colType";
			this.colType.HeaderText = "";
			this.colDisplay.Name = "colDisplay";
			this.colDisplay.HeaderText = "Visitor";
			this.colActiveTime.Name = "colActiveTime";
			this.colActiveTime.HeaderText = "Active Time";
			this.colRoomType.Name = "colRoomType";
			this.colRoomType.HeaderText = "Room";
			this.colStatus.Name = "colStatus";
			this.colStatus.HeaderText = "Status";
			this.colWebsiteName.Name = "colWebsiteName";
			this.colWebsiteName.HeaderText = "Website";
			this.colBrowserType.Name = "colBrowserType";
			this.colBrowserType.HeaderText = "Browser";
			this.colCurrentUrl.Name = "colCurrentUrl";
			this.colCurrentUrl.HeaderText = "Current Page";
			this.colReferralURL.Name = "colReferralURL";
			this.colReferralURL.HeaderText = "Referred By";
			this.colPageHistory.Name = "colPageHistory";
			this.colPageHistory.HeaderText = "Pages Visited";
			this.colContactTime.Name = "colContactTime";
			this.colContactTime.HeaderText = "Contact Time";
			this.contextMenuBrowserUserGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuGridEngageBrowserUser, this.sToolStripMenuItem });
			this.mnuGridEngageBrowserUser.Text = "Engage Visitor";
			this.mnuGridEngageBrowserUser.Click += new System.EventHandler(this.mnuGridEngageBrowserUser_Click);
			this.sToolStripMenuItem.Text = "Show Location";
			this.sToolStripMenuItem.Click += new System.EventHandler(this.sToolStripMenuItem_Click);
			// 
			// network menus, opened from the status bubbles
			// 
			this.contextMenuSyraLin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuSyraLinConnect, this.mnuSyraLinDisconnect, this.mnuSyraLinSetStatus, this.mnuSyraLinAddContact });
			this.mnuSyraLinConnect.Text = "Connect";
			this.mnuSyraLinConnect.Click += new System.EventHandler(this.mnuSyraLinConnect_Click);
			this.mnuSyraLinDisconnect.Text = "Disconnect";
			this.mnuSyraLinDisconnect.Click += new System.EventHandler(this.mnuSyraLinDisconnect_Click);
			this.mnuSyraLinSetStatus.Text = "Set Status";
			this.mnuSyraLinSetStatus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuSyraLinAvailable, this.mnuSyraLinAwayToWeb, this.mnuSyraLinNotAvailable });
			this.mnuSyraLinAvailable.Text = "Available";
			this.mnuSyraLinAvailable.Click += new System.EventHandler(this.mnuSyraLinAvailable_Click);
			this.mnuSyraLinAwayToWeb.Text = "Away to Web Visitors";
			this.mnuSyraLinAwayToWeb.Click += new System.EventHandler(this.mnuSyraLinAwayToWeb_Click);
			this.mnuSyraLinNotAvailable.Text = "Away";
			this.mnuSyraLinNotAvailable.Click += new System.EventHandler(this.mnuSyraLinNotAvailable_Click);
			this.mnuSyraLinAddContact.Text = "Add Contact";
			this.mnuSyraLinAddContact.Click += new System.EventHandler(this.mnuSyraLinAddContact_Click);
			this.contextMenuAIM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuAIMConnect, this.mnuAIMDisconnect, this.mnuAIMSetStatus, this.mnuAIMAddContact });
			this.mnuAIMConnect.Text = "Connect";
			this.mnuAIMConnect.Click += new System.EventHandler(this.mnuAIMConnect_Click);
			this.mnuAIMDisconnect.Text = "Disconnect";
			this.mnuAIMDisconnect.Click += new System.EventHandler(this.mnuAIMDisconnect_Click);
			this.mnuAIMSetStatus.Text = "Set Status";
			this.mnuAIMSetStatus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuAIMAvailable, this.mnuAIMNotAvailable });
			this.mnuAIMAvailable.Text = "Available";
			this.mnuAIMAvailable.Click += new System.EventHandler(this.mnuAIMAvailable_Click);
			this.mnuAIMNotAvailable.Text = "Not Available";
			this.mnuAIMNotAvailable.Click += new System.EventHandler(this.mnuAIMNotAvailable_Click);
			this.mnuAIMAddContact.Text = "Add Contact";
			this.mnuAIMAddContact.Click += new System.EventHandler(this.mnuAIMAddContact_Click);
			this.contextMenuICQ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuICQConnect, this.mnuICQDisconnect, this.mnuICQSetStatus, this.mnuICQAddContact });
			this.mnuICQConnect.Text = "Connect";
			this.mnuICQConnect.Click += new System.EventHandler(this.mnuICQConnect_Click);
			this.mnuICQDisconnect.Text = "Disconnect";
			this.mnuICQDisconnect.Click += new System.EventHandler(this.mnuICQDisconnect_Click);
			this.mnuICQSetStatus.Text = "Set Status";
			this.mnuICQSetStatus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuICQAvailable, this.mnuICQNotAvailable });
			this.mnuICQAvailable.Text = "Available";
			this.mnuICQAvailable.Click += new System.EventHandler(this.mnuICQAvailable_Click);
			this.mnuICQNotAvailable.Text = "Not Available";
			this.mnuICQNotAvailable.Click += new System.EventHandler(this.mnuICQNotAvailable_Click);
			this.mnuICQAddContact.Text = "Add Contact";
			this.mnuICQAddContact.Click += new System.EventHandler(this.mnuICQAddContact_Click);
			this.contextMenuMSN.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuMSNConnect, this.mnuMSNDisconnect, this.mnuMSNSetStatus, this.mnuMSNAddContact });
			this.mnuMSNConnect.Text = "Connect";
			this.mnuMSNConnect.Click += new System.EventHandler(this.mnuMSNConnect_Click);
			this.mnuMSNDisconnect.Text = "Disconnect";
			this.mnuMSNDisconnect.Click += new System.EventHandler(this.mnuMSNDisconnect_Click);
			this.mnuMSNSetStatus.Text = "Set Status";
			this.mnuMSNSetStatus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuMSNAvailable, this.mnuMSNAway });
			this.mnuMSNAvailable.Text = "Available";
			this.mnuMSNAvailable.Click += new System.EventHandler(this.mnuMSNAvailable_Click);
			this.mnuMSNAway.Text = "Away";
			this.mnuMSNAway.Click += new System.EventHandler(this.mnuMSNAway_Click);
			this.mnuMSNAddContact.Text = "Add Contact";
			this.mnuMSNAddContact.Click += new System.EventHandler(this.mnuMSNAddContact_Click);
			this.contextMenuYahoo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuYahooConnect, this.mnuYahooDisconnect, this.mnuYahooSetStatus, this.mnuYahooAddContact });
			this.mnuYahooConnect.Text = "Connect";
			this.mnuYahooConnect.Click += new System.EventHandler(this.mnuYahooConnect_Click);
			this.mnuYahooDisconnect.Text = "Disconnect";
			this.mnuYahooDisconnect.Click += new System.EventHandler(this.mnuYahooDisconnect_Click);
			this.mnuYahooSetStatus.Text = "Set Status";
			this.mnuYahooSetStatus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuYahooAvailable, this.mnuYahooAway });
			this.mnuYahooAvailable.Text = "Available";
			this.mnuYahooAvailable.Click += new System.EventHandler(this.mnuYahooAvailable_Click);
			this.mnuYahooAway.Text = "Away";
			this.mnuYahooAway.Click += new System.EventHandler(this.mnuYahooAway_Click);
			this.mnuYahooAddContact.Text = "Add Contact";
			this.mnuYahooAddContact.Click += new System.EventHandler(this.mnuYahooAddContact_Click);
			this.contextMenuGoogleTalk.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuGoogleConnect, this.mnuGoogleDisconnect, this.mnuGoogleSetStatus, this.addRemoveGoogleContact });
			this.mnuGoogleConnect.Text = "Connect";
			this.mnuGoogleConnect.Click += new System.EventHandler(this.mnuGoogleConnect_Click);
			this.mnuGoogleDisconnect.Text = "Disconnect";
			this.mnuGoogleDisconnect.Click += new System.EventHandler(this.mnuGoogleDisconnect_Click);
			this.mnuGoogleSetStatus.Text = "Set Status";
			this.mnuGoogleSetStatus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuGoogleAvailable, this.mnuGoogleNotAvailable });
			this.mnuGoogleAvailable.Text = "Available";
			this.mnuGoogleAvailable.Click += new System.EventHandler(this.mnuGoogleAvailable_Click);
			this.mnuGoogleNotAvailable.Text = "Not Available";
			this.mnuGoogleNotAvailable.Click += new System.EventHandler(this.mnuGoogleNotAvailable_Click);
			this.addRemoveGoogleContact.Text = "Add / Remove Contact";
			this.addRemoveGoogleContact.Click += new System.EventHandler(this.addRemoveGoogleContact_Click);
			this.contextMenuJabber.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuJabberConnect, this.mnuJabberDisconnect, this.mnuJabberSetStatus, this.addRemoveJabberContact });
			this.mnuJabberConnect.Text = "Connect";
			this.mnuJabberConnect.Click += new System.EventHandler(this.mnuJabberConnect_Click);
			this.mnuJabberDisconnect.Text = "Disconnect";
			this.mnuJabberDisconnect.Click += new System.EventHandler(this.mnuJabberDisconnect_Click);
			this.mnuJabberSetStatus.Text = "Set Status";
			this.mnuJabberSetStatus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuJabberAvailable, this.mnuJabberNotAvailable });
			this.mnuJabberAvailable.Text = "Available";
			this.mnuJabberAvailable.Click += new System.EventHandler(this.mnuJabberAvailable_Click);
			this.mnuJabberNotAvailable.Text = "Not Available";
			this.mnuJabberNotAvailable.Click += new System.EventHandler(this.mnuJabberNotAvailable_Click);
			this.addRemoveJabberContact.Text = "Add / Remove Contact";
			this.addRemoveJabberContact.Click += new System.EventHandler(this.addRemoveJabberContact_Click);
			this.contextMenuSkype.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuSkypeConnect, this.mnuSkypeDisconnect, this.mnuSkypeSetStatus });
			this.mnuSkypeConnect.Text = "Connect";
			this.mnuSkypeConnect.Click += new System.EventHandler(this.mnuSkypeConnect_Click);
			this.mnuSkypeDisconnect.Text = "Disconnect";
			this.mnuSkypeDisconnect.Click += new System.EventHandler(this.mnuSkypeDisconnect_Click);
			this.mnuSkypeSetStatus.Text = "Set Status";
			this.mnuSkypeSetStatus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuSkypeAvailable, this.mnuSkypeNotAvailable });
			this.mnuSkypeAvailable.Text = "Available";
			this.mnuSkypeAvailable.Click += new System.EventHandler(this.mnuSkypeAvailable_Click);
			this.mnuSkypeNotAvailable.Text = "Not Available";
			this.mnuSkypeNotAvailable.Click += new System.EventHandler(this.mnuSkypeNotAvailable_Click);
			// 
			// frmMainhWnd: a border of its own surface around the panes, where a double-click switches tree and grid
			// 
			this.ClientSize = new System.Drawing.Size(318, 532);
			this.Padding = new System.Windows.Forms.Padding(4);
			this.Controls.Add(this.panelLogin);
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.panelWalletCreation);
			this.Controls.Add(this.statusMain);
			this.Controls.Add(this.barTopMainMenu);
			this.Name = "frmMainhWnd";
			this.Text = "SyraLin";
			this.Activated += new System.EventHandler(this.frmMainhWnd_Activated);
			this.Deactivate += new System.EventHandler(this.frmMainhWnd_Deactivate);
			this.DoubleClick += new System.EventHandler(this.frmMainhWnd_DoubleClick);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMainhWnd_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMainhWnd_FormClosing);
			this.Load += new System.EventHandler(this.frmMainhWnd_Load);
			this.Resize += new System.EventHandler(this.frmMainhWnd_Resize);
			this.ResizeBegin += new System.EventHandler(this.frmMainhWnd_ResizeBegin);
			this.ResizeEnd += new System.EventHandler(this.frmMainhWnd_ResizeEnd);
			this.Shown += new System.EventHandler(this.frmMainhWnd_Shown);
			this.ResumeLayout(false);
		}

		#endregion

	}
}
