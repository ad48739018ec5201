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
						_frmGraphs = new frmGraphs(this, AccessedFromTree: true);//Indicate the location of the signup.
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
								timesUnavailable[1] = ((end.Date - begin.Date).Days > 0 ? DateTime.Now.Date.AddDays((end.Date - begin.Date).Days).Date : DateTime.Now.Date + end.TimeOfDay).ToString();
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

	}
}
