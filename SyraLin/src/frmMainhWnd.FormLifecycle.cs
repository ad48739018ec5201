/*
 * Runs the main window's life: field initializers build the context menus, timers and protocol
 * clients (MSN, Yahoo, Google and Jabber XMPP, Skype). The constructor fills the sign-in combo and
 * prepares images and the stats service. The Load handler then wires the rest in a fixed order:
 * saved settings, tree nodes, menus, protocol hooks and timers. While the application is not
 * exiting, closing the window only hides it to the tray. FormClosed tears down the browser form,
 * the chat windows, each client and an external process. Activate and Deactivate switch the window
 * between full and configured opacity.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using System.Diagnostics;
using Microsoft.Win32;


// MSN
using XihSolutions.DotMSN;

using Yahoo;
using Yahoo.Ymsg;

// Office 2007
using DevComponents.DotNetBar;
using System.Web;
// Skype
using SKYPEAPILib;
using SyraLin.syralin.stats;
using SyraLin.Objects;
using System.Web.Services;
using agsXMPP;
using agsXMPP.protocol.client;
using SyraLin.UserControls;
using DevComponents.DotNetBar.Controls;
using System.Collections.Generic;
using System.Security;
using DevComponents.AdvTree;

namespace SyraLin
{
	public partial class frmMainhWnd : DevComponents.DotNetBar.Office2007Form
	{
		// VARIABLES ---------------------------------

			SyraLin.UserControls.SuperToolTipProviderEX ToolTipProvider = new SyraLin.UserControls.SuperToolTipProviderEX();
			/// <summary>
			/// Holds the open child forms; FormClosed scans it for chat containers and
			/// SetChatWindowOpacity hands the opacity change to it.
			/// </summary>
			SyraLin.Objects.FormCollections _frmCollection = new SyraLin.Objects.FormCollections();

		// Global login session variables
			NotificationCollection _Notifications = new NotificationCollection();
			
			public string sHelpComment = String.Empty;

			System.Collections.Hashtable serverTable = new System.Collections.Hashtable();

			string ReconnectServer = "";
			int ReconnectServerTime = 1;

			/// <summary>
			/// Started by LoadAutoLoginTimer only when this is not a first run; StopAllTimers sets
			/// it to null.
			/// </summary>
			System.Windows.Forms.Timer timerAutoLogin = new System.Windows.Forms.Timer();
			System.Windows.Forms.Timer timerMovingGraph = new System.Windows.Forms.Timer();

			GraphItems _GraphItems = new GraphItems();
			System.DateTime currentDate = new System.DateTime(0);
			System.Collections.ArrayList movingGraphWebsites = new System.Collections.ArrayList();



		// Office 2007 Right Click
			private System.Windows.Forms.ContextMenuStrip mnuSyraLinRightClick = new System.Windows.Forms.ContextMenuStrip();
			/// <summary>
			/// These menu items are created empty here; their text, images and Click handlers are
			/// filled in by the Create...RightClickMenu methods, which Load calls once.
			/// </summary>
			private System.Windows.Forms.ToolStripMenuItem mnuSyraLinSendMessage = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuSyraLinHistory = new System.Windows.Forms.ToolStripMenuItem();
			
			private System.Windows.Forms.ToolStripMenuItem mnuSyraLinBuddyDelete = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuSyraLinBuddyCreateGroup = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuSyraLinBuddyJoinGroup = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripSeparator mnuSyraLinBuddyToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			
			private System.Windows.Forms.ToolStripMenuItem mnuCS_SortIMContacts = new System.Windows.Forms.ToolStripMenuItem();
			
			private System.Windows.Forms.ToolStripMenuItem mnuCS_SortNames = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuCS_AscendingSortNames = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuCS_DescendingSortNames = new System.Windows.Forms.ToolStripMenuItem();
			
			private System.Windows.Forms.ToolStripMenuItem mnuCS_SortIM = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuCS_AscendingSortIM = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuCS_DescendingSortIM = new System.Windows.Forms.ToolStripMenuItem();
			
			private System.Windows.Forms.ToolStripMenuItem mnuCS_SortIMAndName = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuCS_AscendingSortIMAndName = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuCS_DescendingSortIMAndName = new System.Windows.Forms.ToolStripMenuItem();


			private System.Windows.Forms.ContextMenuStrip mnuBuddyRightClick = new System.Windows.Forms.ContextMenuStrip();
			private System.Windows.Forms.ToolStripMenuItem mnuBuddySendInstantMessage = new System.Windows.Forms.ToolStripMenuItem();

			private System.Windows.Forms.ToolStripMenuItem mnuBuddyCall = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuBuddyBlock = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuBuddyDelete = new System.Windows.Forms.ToolStripMenuItem();

			private System.Windows.Forms.ToolStripMenuItem mnuBuddyPhoneNumber = new System.Windows.Forms.ToolStripMenuItem();


			private System.Windows.Forms.ToolStripMenuItem mnuBuddyViewHistory = new System.Windows.Forms.ToolStripMenuItem();

			private System.Windows.Forms.ToolStripMenuItem mnuRenameBuddy = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuSendFileTransfer = new System.Windows.Forms.ToolStripMenuItem();

			private System.Windows.Forms.ToolStripMenuItem mnuSortIMContacts = new System.Windows.Forms.ToolStripMenuItem();

			private System.Windows.Forms.ToolStripMenuItem mnuSortNames = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuAscendingSortNames = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuDescendingSortNames = new System.Windows.Forms.ToolStripMenuItem();

			private System.Windows.Forms.ToolStripMenuItem mnuSortIM = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuAscendingSortIM = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuDescendingSortIM = new System.Windows.Forms.ToolStripMenuItem();

			private System.Windows.Forms.ToolStripMenuItem mnuSortIMAndName = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuAscendingSortIMAndName = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuDescendingSortIMAndName = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuGroupJoin = new System.Windows.Forms.ToolStripMenuItem();

			private System.Windows.Forms.Timer CheckForUnavailableTimer = new System.Windows.Forms.Timer();

			//SYRALIN SYSTEM BROWSER MENU
			private System.Windows.Forms.ContextMenuStrip mnuBrowserRightClick = new System.Windows.Forms.ContextMenuStrip();
			private System.Windows.Forms.ToolStripMenuItem mnuSendBrowserMsg = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuShowGeoPosition = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuBlockBrowser = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuBlockGloballyBrowser = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuNavigateURL = new System.Windows.Forms.ToolStripMenuItem();


			private System.Windows.Forms.ContextMenuStrip mnuGroupRightClick = new System.Windows.Forms.ContextMenuStrip();
			private System.Windows.Forms.ToolStripMenuItem mnuCreateGroup = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuDeleteGroup = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripMenuItem mnuRenameGroup = new System.Windows.Forms.ToolStripMenuItem();
			private System.Windows.Forms.ToolStripSeparator _GroupMenuItemSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			private System.Windows.Forms.ToolStripSeparator _GroupMenuItemSeparator2 = new System.Windows.Forms.ToolStripSeparator();

			/// <summary>
			/// Adds items in a fixed order: send message at 0, geo position at 1, separator at 2,
			/// navigate URL at 3. SetMenuImageTransparency relies on those positions, so reordering
			/// the Add calls changes which images it processes. Each call also adds another Click
			/// handler to the same field items, so the method is meant to run once.
			/// </summary>
			private void CreateBrowserRightClickMenu()
			{
				System.Windows.Forms.ToolStripSeparator sep1 = null;

				mnuSendBrowserMsg.Text = "Send Instant Message";
				mnuSendBrowserMsg.Image = SyraLin.Properties.Resources.sendInstantMessage;
				mnuSendBrowserMsg.Click += new EventHandler(mnuSendBrowserMsg_Click);
				mnuBrowserRightClick.Items.Add(mnuSendBrowserMsg);


				mnuShowGeoPosition.Text = "Show GeoPosition";
				mnuShowGeoPosition.Image = SyraLin.Properties.Resources.website;
				mnuShowGeoPosition.Click += new EventHandler(mnuShowGeoPosition_Click);
				mnuBrowserRightClick.Items.Add(mnuShowGeoPosition);

				sep1 = new System.Windows.Forms.ToolStripSeparator();
				sep1.Text = "-";
				mnuBrowserRightClick.Items.Add(sep1);


				mnuNavigateURL.Text = "Navigate Current URL";
				mnuNavigateURL.Click += new EventHandler(mnuNavigateURL_Click);
				mnuBrowserRightClick.Items.Add(mnuNavigateURL);
				
				sep1 = new System.Windows.Forms.ToolStripSeparator();
				sep1.Text = "-";
				mnuBrowserRightClick.Items.Add(sep1);

				// Must come after the Add calls, because the transparency step reads items by
				// index.
				SetMenuImageTransparency(mnuBrowserRightClick);
			}

			/// <summary>
			/// Builds the group menu as create, separator, delete, separator, rename, using the two
			/// separator fields rather than new instances; no transparency pass is run for this
			/// menu.
			/// </summary>
			private void CreateGroupRightClickMenu()
			{
				mnuCreateGroup.Text = "Create Group";
				mnuCreateGroup.Click += new EventHandler(mnuCreateGroup_Click);
				mnuGroupRightClick.Items.Add(mnuCreateGroup);

				_GroupMenuItemSeparator1.Text = "-";
				mnuGroupRightClick.Items.Add(this._GroupMenuItemSeparator1);

				mnuDeleteGroup.Text = "Delete Group";
				mnuDeleteGroup.Click += new EventHandler(mnuDeleteGroup_Click);
				mnuGroupRightClick.Items.Add(mnuDeleteGroup);

				_GroupMenuItemSeparator2.Text = "-";
				mnuGroupRightClick.Items.Add(this._GroupMenuItemSeparator2);

				mnuRenameGroup.Text = "Rename Group";
				mnuRenameGroup.Click += new EventHandler(mnuRenameGroup_Click);
				mnuGroupRightClick.Items.Add(mnuRenameGroup);
			}
			/// <summary>
			/// Picks the image indexes by comparing the sender by reference with the three known
			/// menus; any other strip, including the group menu, is left unchanged. The indexes for
			/// the buddy menu (0, 3, 4) depend on the order in which that menu's items are added.
			/// Any exception, such as an index past the item count, is swallowed, so a wrong index
			/// fails silently.
			/// </summary>
			private void SetMenuImageTransparency(object sender)
			{
				try
				{
					if (sender.ToString() != "Main")
					{
						if ((sender as ContextMenuStrip) == mnuBuddyRightClick)
						{
							SysImage.SetImageTransparent(((System.Windows.Forms.ContextMenuStrip)sender).Items[0].Image);
							SysImage.SetImageTransparent(((System.Windows.Forms.ContextMenuStrip)sender).Items[3].Image);
							SysImage.SetImageTransparent(((System.Windows.Forms.ContextMenuStrip)sender).Items[4].Image);
						}
						else if ((sender as ContextMenuStrip) == mnuSyraLinRightClick)
						{
							SysImage.SetImageTransparent(((System.Windows.Forms.ContextMenuStrip)sender).Items[0].Image);
						}
						else if ((sender as ContextMenuStrip) == mnuBrowserRightClick)
						{
							SysImage.SetImageTransparent(((System.Windows.Forms.ContextMenuStrip)sender).Items[0].Image);
							SysImage.SetImageTransparent(((System.Windows.Forms.ContextMenuStrip)sender).Items[1].Image);
							SysImage.SetImageTransparent(((System.Windows.Forms.ContextMenuStrip)sender).Items[3].Image);
						}
					}
				}
				catch (Exception ex) { ex.ToString(); }
			}


		// END Office Right Click

		// URL MONITOR VARIABLES
			public Rectangle rectInvitePosition = new Rectangle();
			public bool SetUnavailable = true;
			public System.Collections.SortedList listStartingBrowserChat = new SortedList();
			public System.Collections.ArrayList listClientsReconnecting = new ArrayList();


			//EVENT SYSTEM
				#region " Event Systems "

				//AUTO LOGOUT DELEGATES
				public event OnGoogleDisconnected GoogleDisconnected;

				//AUTO LOGOUT DELEGATES
				public event OnJabberDisconnected JabberDisconnected;
			
				#endregion

			// MSN CLASSES
				public XihSolutions.DotMSN.Messenger messenger = new XihSolutions.DotMSN.Messenger();

			// YAHOO CLASSES
				public YmsgClient yahoo = new YmsgClient();

			// SKYPE CLASSES
				public System.Collections.SortedList listSkypeChatClients = new SortedList();

			// GOOGLE CLASSES
				public XmppClientConnection gmail = new XmppClientConnection(true);

			// Jabber CLASSES
				public XmppClientConnection jabber = new XmppClientConnection(false);


		// API Objects
			CSAPIOBJRef.UserPresence _MyStatus = CSAPIOBJRef.UserPresence.BUDDY_AVAILABLE;

		// COLLECTIONS
			public ArrayList _WebsiteList = new ArrayList();

			string _fod_to_enable = "";	


		// FILTER VARIABLES

		protected int _filterWebsiteSite = 500;
		protected string _filterWebsiteName = "Any";

		protected int _filterOperator = 500;
		protected string _filterOperatorName = "Any";

		protected int _filterStatus = 500;
		
		#region " Constructors and Destructors "
			/// <summary>
			/// InitializeComponent has to run first, because every later line touches
			/// designer-created controls.
			/// </summary>
			public frmMainhWnd()
			{

				InitializeComponent();

				FeatureManager._ParentForm = this;

				// The order of these three items defines the indexes 0, 1 and 2 that Load maps
				// Settings.CSSigninAS onto; each Tag carries the presence value for its entry.
				this.cmbSignInAs.Items.Add(new DevComponents.Editors.ComboItem() { Text = "  Available", ImageIndex = 3, Tag = CSAPIOBJRef.UserPresence.BUDDY_AVAILABLE });
				this.cmbSignInAs.Items.Add(new DevComponents.Editors.ComboItem() { Text = "  Away (Globally)", ImageIndex = 1, Tag = CSAPIOBJRef.UserPresence.BUDDY_AWAY_GLOBALLY });
				this.cmbSignInAs.Items.Add(new DevComponents.Editors.ComboItem() { Text = "  Away (Web Only)", ImageIndex = 2, Tag = CSAPIOBJRef.UserPresence.BUDDY_AWAY_TO_WEB });
				// Available is selected as a default here, and Load overwrites the selection from
				// saved settings.
				this.cmbSignInAs.SelectedIndex = 0;




				imgTreeItems.Images[47] = SysImage.SetImageTransparent(imgTreeItems.Images[47]);

				// The three server status button images are shrunk to 8 by 8 pixels.
				btnAccountServerStatus.Image = SysImage.ResizeImage(btnAccountServerStatus.Image, new Size(8, 8));
				btnWebChatServerStatus.Image = SysImage.ResizeImage(btnWebChatServerStatus.Image, new Size(8, 8));
				btnWebVisitorServerStatus.Image = SysImage.ResizeImage(btnWebVisitorServerStatus.Image, new Size(8, 8));

				Point p = new Point(0, 0);
				panelLogin.BringToFront();
				splitContainerQuickBrowserInfo.Panel2Collapsed = true;
				_StatsService = new CSStats();
				// The moving graph result arrives asynchronously through this completion handler,
				// so it is registered before any request can be made.
				_StatsService.GetMovingGraphTypeCompleted += new SyraLin.syralin.stats.GetMovingGraphTypeCompletedEventHandler(_StatsService_GetMovingGraphCompleted);

				// If creating the Skype COM objects throws, the error is ignored and construction
				// goes on, leaving m_objSkype and m_objSkypeCall without the new objects.
				try
				{

					m_objSkype = new Access();
					m_objSkypeCall = new SKYPEAPILib.Call();
				}
				catch
				{

				}
			}
		#endregion

		
		/// <summary>
		/// This method will fill in the callback options
		/// </summary>
		private void FillCallbackOptions()
		{
			// The box is cleared before refilling, so repeated calls do not duplicate entries. The
			// deleted-callback option is added only for admins, and index 0 (all callbacks) is
			// always selected.
			this.cbCallbackOptions.Enabled = false;
			this.cbCallbackOptions.Items.Clear();
			this.cbCallbackOptions.Items.Add(strCallbackAll);
			this.cbCallbackOptions.Items.Add(strActiveCallback);
			if (this.MyAuthItem.IsAdmin)
				this.cbCallbackOptions.Items.Add(strDeletedCallback);
			this.cbCallbackOptions.SelectedIndex = 0;
		}
		
		
		#region " Maximize Minimize Close ResizeEnd"
			/// <summary>
			/// A minimize goes through btnMinimize_Click, so the window may end up hidden to the
			/// tray instead. Any other size change repaints the form and the tree.
			/// </summary>
			private void frmMainhWnd_Resize(object sender, System.EventArgs e)
			{
				try
				{
					if (WindowState == FormWindowState.Minimized)
					{
						btnMinimize_Click(null, null);
					} // if

					else
					{
						Refresh();
						treeItems.Refresh();
					} // else


					// Added AdvSuperTooltip support
					if ((this.ToolTipProvider != null))
					{
						if ((this.ToolTipProvider.Source != null))
						{
							this.ToolTipProvider.Hide();
							this.ToolTipProvider.Source = null;
						}
					}



				}
				catch (Exception ex)
				{
					ex.ToString();
				}

			} // Sub

			/// <summary>
			/// Only a Normal window state is saved, so a maximized or minimized size never
			/// overwrites the stored bounds.
			/// </summary>
			private void frmMainhWnd_ResizeEnd(object sender, System.EventArgs e)
			{
				

				try
				{
					if (WindowState == FormWindowState.Normal)
					{
						SaveFormLocation();
					} // If

				}
				catch
				{

				}
				
			}

			/// <summary>
			/// When hiding is enabled, the window is hidden rather than minimized. notifyIcon1.Tag
			/// acts as a once-per-session flag, so the 1000 ms balloon appears only the first time.
			/// The tray menu text is refreshed afterwards.
			/// </summary>
			private void btnMinimize_Click(System.Object sender, System.EventArgs e)
			{
				if (Settings.boolHideSyraLin == true)
				{
					Hide();
					if (notifyIcon1.Tag == null)
					{
						notifyIcon1.Tag = "Shown";
						notifyIcon1.ShowBalloonTip(1000, clPrivateLabelSettings.ShortCompanyName + " Running in Background", clPrivateLabelSettings.ShortCompanyName + " is now running in background mode so that you can remain online and keep working.", ToolTipIcon.Info);
					} // if

					setMnuNotifyShowMeText();
				}
				else
				{
					WindowState = FormWindowState.Minimized;
				}
			}

			/// <summary>
			/// Bounds are stored in the registry as strings. The current view mode keeps its full
			/// size, while the other mode keeps its own width but takes the current height, so both
			/// modes share one height.
			/// </summary>
			private void SaveFormLocation()
			{
				SysRegistry.SetReg("WindowH", Convert.ToString(Height));
				SysRegistry.SetReg("WindowW", Convert.ToString(Width));
				SysRegistry.SetReg("WindowX", Convert.ToString(Location.X));
				SysRegistry.SetReg("WindowY", Convert.ToString(Location.Y));


				if (Settings.SyraLin_View_Mode == VIEW_MODE.SYRALIN_GRID_VIEW)
				{
					Settings.GridViewSize = new Size(this.Width, this.Height);
					Settings.IMViewSize = new Size(Settings.IMViewSize.Width, this.Height);

				} // if
				else
				{

					Settings.IMViewSize = new Size(this.Width, this.Height);
					Settings.GridViewSize = new Size(Settings.GridViewSize.Width, this.Height);
				} // else
			}

			/// <summary>
			/// The mainWindow rectangle is used only as a holder: its Width carries the saved X and
			/// its Height the saved Y. A non-numeric registry value makes Convert.ToInt32 throw,
			/// and that exception reaches the Load handler.
			/// </summary>
			private void LoadFormLocation()
			{
				Rectangle workingArea = System.Windows.Forms.Screen.GetWorkingArea(this);
				Rectangle mainWindow = new Rectangle(0, 0, Convert.ToInt32(SysRegistry.GetReg("WindowX", "0")), Convert.ToInt32(SysRegistry.GetReg("WindowY", "0")));
				// yHeight and ViewableWidth are computed from the size the form has before the
				// width is set to 318 below.
				int yHeight = (Height + mainWindow.Height);
				int ViewableWidth = (workingArea.Width - Width);




				// The window always starts in IM view: the IM dock site fills the form and the
				// grid dock site is hidden.
				dockSiteGridView.Visible = false;
				dockSiteIMView.Dock = DockStyle.Fill;
				dockSiteGridView.Dock = DockStyle.None;

				// The width is always 318, whatever WindowW holds; only the height is restored,
				// with a default of 532.
				this.Size = new Size(318, Convert.ToInt32(SysRegistry.GetReg("WindowH", "532")));

				// A negative Y becomes 0, and so does a Y that would push the bottom edge past the
				// working area. For example, with Y 600, height 532 and a working area 1040 high,
				// 1132 is greater than 1040, so Y becomes 0.
				if (mainWindow.Height < 0)
				{
					mainWindow.Height = 0;
				}
				else if (workingArea.Height < yHeight)
				{
					mainWindow.Height = 0;
				} // else

				// With a working area 1920 wide and a width of 318, a saved X of 1800 is more than
				// 1602, so X becomes 1602 and the right edge stays on screen.
				if (mainWindow.Width > ViewableWidth)
				{
					mainWindow.Width = workingArea.Width - Width;
				} // if

				// The clamped values are used as the window location.
				SetDesktopLocation(mainWindow.Width, mainWindow.Height);
			} // Sub

		#endregion


		#region " Form object action events "

			/// <summary>
			/// Order matters here. The buddy system gets its form reference first, and
			/// CheckFirstRun sets first_run, which is read below to skip auto login. PrepTreeView
			/// creates _OfflineContactsNode before LoadBuddyItems fills it.
			/// </summary>
			private void frmMainhWnd_Load(object sender, System.EventArgs e)
			{
				BuddySystem.mainFrmBuddySystem = this;

				CheckFirstRun();
				HandlePrivateLabeling();

				if (Settings.SyraLinConnectOnStartup)
				{
					txtStatusInfo.Text = "Preparing Connection";
				} // if
				else
				{
					txtStatusInfo.Text = "Offline.";
				} // else

				LoadFormLocation();
				HandleLoginPanel();
				BuddyManager.Load();
				PrepTreeView();
				BindContactGroups();
				CreateBuddyRightClickMenu();
				CreateSyraLinRightClickMenu();
				CreateBrowserRightClickMenu();
				CreateGroupRightClickMenu();
				BuddySystem.LoadBuddyItems(_OfflineContactsNode);

				// The sound scheme is created before the protocol hooks are loaded.
				SyraLin.Objects.Sound_Schemes.SoundScheme.CreateSoundScheme();
				LoadMsnHooks();
				LoadYahooHooks();
				LoadAIMHooks();
				LoadGoogleHooks();
				LoadJabberHooks();
				LoadSkypeHooks();

				LoadGridBrowserInfo(true);
				LoadSearchPanel();

				ToolTip1.InitialDelay = 2000;
				ToolTip1.ToolTipIcon = ToolTipIcon.Info;
				ToolTip1.ToolTipTitle = clPrivateLabelSettings.ShortCompanyName + " Information";
				notifyIcon1.ContextMenu = mnuMinimizedRightClick;
				setMnuNotifyShowMeText();
				
				if (Settings.boolAutoAway)
				{
					LoadAutoAwayTimer();
				} // if

				// On a first run the account creation form is open, so auto login does not start.
				if (!first_run)
				{
					LoadAutoLoginTimer();
				} // if

				SettingChangeEvents();

				// Each saved sign-in value selects the combo index and the global status Tag added
				// in the constructor. An unknown or empty value falls back to Available.
				switch (Settings.CSSigninAS)
				{
					case "green_status":
						cmbSignInAs.SelectedIndex = 0;
						btnGlobalStatus.Tag = CSAPIOBJRef.UserPresence.BUDDY_AVAILABLE;
						break;
					case "status_away":
						cmbSignInAs.SelectedIndex = 1;
						btnGlobalStatus.Tag = CSAPIOBJRef.UserPresence.BUDDY_AWAY_GLOBALLY;
						break;
					case "status_away_to_web":
						cmbSignInAs.SelectedIndex = 2;
						btnGlobalStatus.Tag = CSAPIOBJRef.UserPresence.BUDDY_AWAY_TO_WEB;
						break;
					default:
						cmbSignInAs.SelectedIndex = 0;
						btnGlobalStatus.Tag = CSAPIOBJRef.UserPresence.BUDDY_AVAILABLE;
						break;
				}

				// With one screen, or no screen list, the second-monitor option is switched off.
				if (Screen.AllScreens != null)
				{
					if (Screen.AllScreens.Length <= 1)
					{
						Settings.boolShowOnSecondMonitor = false;
					} // if
				}//if
				else
				{
					Settings.boolShowOnSecondMonitor = false;
				}  // else

				Settings._IPFilterList = IPFilterManager.LoadIPFilterList();

				this.cmbDialPadCallType.SelectedIndex = 0;

				try
				{
					// Both URL columns get a blue, underlined hyperlink look; a failure here is
					// ignored and leaves the default style.
					System.Windows.Forms.DataGridViewCellStyle HyperLinkCell = new System.Windows.Forms.DataGridViewCellStyle();
					HyperLinkCell.ForeColor = System.Drawing.Color.Blue;
					HyperLinkCell.Font = new Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Underline);

					this.colReferralURL.DefaultCellStyle = HyperLinkCell;
					this.colCurrentUrl.DefaultCellStyle = HyperLinkCell;
				}
				catch
				{
				}

				chkLoginIamFirewalled.Checked = Settings.mIamFirewalled;
				chkLaunchOnStartup.Checked = SyraLin.Objects.SyraLin_Startup.Link.Exists();
			}

			private void frmMainhWnd_Shown(object sender, System.EventArgs e)
			{
				this.Focus();
			}

			#endregion




		#region " Hook Solution Events & Support "

			/// <summary>
			/// Loadsup auto login timer
			/// </summary>
			private void LoadAutoLoginTimer()
			{
				// Every call adds another Tick handler, so calling this twice would run
				// timerAutoLogin_Tick twice per second.
				timerAutoLogin.Tick += new EventHandler(timerAutoLogin_Tick);
				timerAutoLogin.Enabled = true;
				timerAutoLogin.Interval = 1000;
				timerAutoLogin.Start();
			}

			/// <summary>
			/// Checks idle state every 10 seconds. Like the auto login timer, each call adds
			/// another Tick handler, and StopAutoAwayTimer does not remove it. Stopping and then
			/// loading again therefore doubles the handler.
			/// </summary>
			public void LoadAutoAwayTimer()
			{
				CheckIdleTimer.Interval = 10000;
				CheckIdleTimer.Tick += new EventHandler(CheckIdleTimer_Tick);
				CheckIdleTimer.Enabled = true;
				CheckIdleTimer.Start();
			} // Sub

			public void StopAutoAwayTimer()
			{
				CheckIdleTimer.Enabled = false;
				CheckIdleTimer.Stop();
			} // Sub

			/// <summary>
			/// Each timer field is set to null after being stopped, and only
			/// CheckForUnavailableTimer is disposed. After this runs, LoadAutoAwayTimer and
			/// StopAutoAwayTimer would dereference a null CheckIdleTimer.
			/// </summary>
			private void StopAllTimers()
			{
				if ((timerAutoLogin != null))
				{
					timerAutoLogin.Enabled = false;
					timerAutoLogin.Stop();
					timerAutoLogin = null;
				}
				if ((CheckIdleTimer != null))
				{
					CheckIdleTimer.Enabled = false;
					CheckIdleTimer.Stop();
					CheckIdleTimer = null;
				}

				if ((CheckForUnavailableTimer != null))
				{
					CheckForUnavailableTimer.Enabled = false;
					CheckForUnavailableTimer.Stop();
					CheckForUnavailableTimer.Dispose();
					CheckForUnavailableTimer = null;
				}

			}

			private void CheckFirstRun()
			{
				// A missing "firstload" value defaults to "true", so a fresh install counts as a
				// first run. The account creation form is shown without blocking and only if one
				// is not already open.
				if (Convert.ToString(SysRegistry.GetReg("firstload", "true")) == "true")
				{
					first_run = true;
					if ((objAccountCreate == null))
					{
						objAccountCreate = new frmAccountCreation(false, this);
						objAccountCreate.Show();
					} // if
				} // if
			}

			private void frmMainhWnd_FormClosing(object sender, FormClosingEventArgs e)
			{
				
				// Any exception from hiding or saving is swallowed, so a failure here never stops
				// the close.
				try
				{
					// While the application is not exiting, closing the window only hides it to
					// the tray. The close is cancelled so the session and network connections stay
					// alive. Only when SyraLinClosing is set does the close go through and the
					// login panel state get saved.
					if (!SyraLinClosing)
					{
						btnClose_Click();
						e.Cancel = true;
					} // if
					else
					{
						Settings.SaveLoginPanel();
					} // else
				}
				catch
				{
					
				}

				
			}

			/// <summary>
			/// The window is hidden first so the teardown is not visible.
			/// </summary>
			private void frmMainhWnd_FormClosed(object sender, FormClosedEventArgs e)
			{
				this.Hide();

				if (_frmBrowser != null)
				{
					try
					{
						_frmBrowser.Close();
					}
					catch { }
					_frmBrowser = null;
				}

				// CLOSE ALL MAIN WINDOWS
				try
				{
					// The scan runs from the end. After a chat container is closed, i is reset to
					// Count so the scan restarts from the end of the collection as it stands after
					// the Close. Chat containers are recognised by "frmChatContainer" appearing in
					// the form Name.
					for (int i = _frmCollection.Count - 1; i > -1; i--)
					{
						if (_frmCollection.GetRibbonFormByIndex(i) != null)
						{
							if (_frmCollection.GetRibbonFormByIndex(i).Name.IndexOf("frmChatContainer") > -1)
							{
								((frmChatContainer)_frmCollection.GetRibbonFormByIndex(i)).Close();
								i = _frmCollection.Count;
							} // if
						}
					} // for
				}
				catch (Exception ex) {ex.ToString();}

				// Each client is shut down in its own try block, so one failing logout does not
				// keep the others open. Each field is then set to null.
				if (yahoo != null)
				{
					try
					{
						yahoo.Logout();
					}
					catch
					{
					}
					yahoo = null;
				} // if

				if (gmail != null)
				{
					try
					{
						gmail.Close();
					}
					catch
					{
					}
					gmail = null;
				}

				if (jabber != null)
				{
					try
					{
						jabber.Close();
					}
					catch
					{
					}
					jabber = null;
				}

				if ((messenger != null))
				{
					try
					{
						
						messenger.Disconnect();
					}
					catch
					{
					}
					messenger = null;
				}

				// GetProcessesByName returns an empty array when no StatGraph process runs;
				// indexing it then throws, and the empty catch ignores that. Only the first
				// matching process is killed.
				try
				{
					System.Diagnostics.Process[] procList;
					procList = System.Diagnostics.Process.GetProcessesByName("StatGraph");

					if (procList[0] != null)
					{
						procList[0].Kill();
					} // If

					procList = null;
				}
				catch
				{ }

			}

			/// <summary>
			/// The background balloon appears at most once: the Tag marks it for this session, and
			/// DisableBackgroundRunningMessage is then set so later calls skip it even if the Tag
			/// were cleared.
			/// </summary>
			private void btnClose_Click()
			{
				Hide();
				if (Settings.DisableBackgroundRunningMessage == false)
				{
					if (notifyIcon1.Tag == null)
					{
						notifyIcon1.Tag = "Shown";
						notifyIcon1.ShowBalloonTip(1000, clPrivateLabelSettings.ShortCompanyName + " Running in Background", clPrivateLabelSettings.ShortCompanyName + " is now running in background mode so that you can remain online and keep working.", ToolTipIcon.Info);
						Settings.DisableBackgroundRunningMessage = true;
					} // if
				} // if

				setMnuNotifyShowMeText();

			} // Sub

			/// <summary>
			/// Inside this method, Settings refers to the parameter, not the settings class. Off
			/// the UI thread, the method re-invokes itself through Invoke, which then takes the
			/// else branch on the UI thread. An isPopUp of 1 hides the tray icon; any other value
			/// shows the background balloon. Errors are ignored.
			/// </summary>
			private void CS_AGSXMPP_Client_EditUserSettings(CSAPIOBJRef.APIObjects.oSettings Settings)
			{
				dgCsS_AGSXMPP_Client_EditUserSettings dgEditUserSettings = default(dgCsS_AGSXMPP_Client_EditUserSettings);
				try
				{
					if (this.InvokeRequired == true)
					{
						dgEditUserSettings = new dgCsS_AGSXMPP_Client_EditUserSettings(CS_AGSXMPP_Client_EditUserSettings);
						this.Invoke(dgEditUserSettings, new Object[] { Settings });
					}
					else
					{
						if (Settings.isPopUp == 1)
						{
							notifyIcon1.Visible = false;
						} // If
						else
						{
							notifyIcon1.Tag = "Shown";
							notifyIcon1.ShowBalloonTip(1000, clPrivateLabelSettings.ShortCompanyName + " Running in Background", clPrivateLabelSettings.ShortCompanyName + " is now running in background mode so that you can remain online and keep working.", ToolTipIcon.Info);
						} // Else
					}
				}
				catch { }
			}
	

			private void frmMainhWnd_DoubleClick(object sender, System.EventArgs e)
			{
				// View mode 0 toggles the view. Mode 1 does nothing. Mode 2 toggles the view and
				// also maximizes when the window was Normal. Any other value does nothing.
				switch(Settings.SyraLin_View_Mode)
				{
					case 0:
						btnViewModeToggle_Click(null, null);
						break;
					case 1:
						break;
					case 2:
						if (this.WindowState == FormWindowState.Normal)
						{
							btnViewModeToggle_Click(null, null);
							this.WindowState = FormWindowState.Maximized;
						} // if
						else
						{
							btnViewModeToggle_Click(null, null);
						} // else
						break;
				} ; // switch
			} // Sub
	

			private void frmMainhWnd_Activated(object sender, System.EventArgs e)
			{
				try
				{
					// Once SyraLinClosing is set, opacity is no longer changed during shutdown.
					if ((!SyraLinClosing))
					{
						Opacity = 1;
					} // if
				}
				catch(Exception ex)
				{
					ex.ToString();
				} // try
			} // Sub

			private void frmMainhWnd_Deactivate(object sender, System.EventArgs e)
			{
				try
				{

					if ((!SyraLinClosing))
					{
						// If the configured value cannot be converted or applied, the catch
						// restores full opacity.
						Opacity = Convert.ToDouble(Settings.decMainOpacity);
					} // if
				}
				catch(Exception ex)
				{
					Opacity = 1;
					ex.ToString();
				} // try
			}

			/// <summary>
			/// This function will set the parent forms properties
			/// </summary>
			public void SetMainOpacity()
			{
				// A focused window stays fully opaque, matching the Activated handler; the
				// configured opacity applies only while the window lacks focus.
				if (ContainsFocus == false)
				{
					Opacity = Convert.ToDouble(Settings.decMainOpacity);
					Refresh();
				} // if
			}

			/// <summary>
			/// This function will set the children form properties
			/// </summary>
			public void SetChatWindowOpacity()
			{
				// Errors raised while applying opacity to the child windows are ignored.
				try
				{
					_frmCollection.SetChatWindowOpacity();
				}
				catch{}
			}
		#endregion



		#region " Self management"
		/// <summary>
		/// Builds an expanded Contacts root with an Offline child. Load calls it once, before buddy
		/// items are loaded into _OfflineContactsNode, and a second call would add another Contacts
		/// root.
		/// </summary>
		private void PrepTreeView()
		{
			_ContactsNode = new Crownwood.DotNetMagic.Controls.Node();
			_ContactsNode.Text = "Contacts";
			_ContactsNode.Expand();
			treeItems.Nodes.Add(_ContactsNode);

			_OfflineContactsNode = new Crownwood.DotNetMagic.Controls.Node();
			_OfflineContactsNode.Text = "Offline";
			_OfflineContactsNode.ImageIndex = 72;
			_OfflineContactsNode.SelectedImageIndex = 72;

			// The Offline node's Key is a placeholder Buddy whose medium is UnknownUsr rather than
			// null. Setting TmpKey to null only clears the local variable; the node keeps the
			// object.
			Buddy TmpKey = new Buddy();
			TmpKey.im_client = Buddy.Medium.UnknownUsr;
			_OfflineContactsNode.Key = TmpKey;
			TmpKey = null;

			_ContactsNode.Nodes.Add(_OfflineContactsNode);
		}


		#endregion

	} // class
} // namespace
