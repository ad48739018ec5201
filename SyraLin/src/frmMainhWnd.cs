/*
 * Holds the state of the main window, a partial form class derived from Office2007Form. It
 * declares Win32 message constants, fields for the window's menus, bars, grids, dock sites and
 * login controls, per-network connection flags and client handles, and references to child forms.
 * Dispose is the only method. On an explicit dispose it releases the components container, and it
 * always passes on to the base form afterwards. Fields without an initializer hold their type's
 * default (null, false or zero) until assigned, so code that reads them early must allow for those
 * values.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Threading;
using System.Collections.Generic;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using System.Windows.Forms;
using Keyoti.RapidSpell.EditBoxHook;
using SyraLin.UserControls;
using System.Xml.XPath;
using System.Web;
using System.Web.Services;
using AIM;
using System.Xml.Schema;
using System.Security.Cryptography.X509Certificates;
using SyraLin.ZALRITO;
using System.Xml.Serialization;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.TabStrip;
using DevComponents.Schedule.Model;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using SyraLin.syralin.stats;

namespace SyraLin
{
    public partial class frmMainhWnd : Office2007Form
    {
        /// <summary>
        /// These three texts are compile-time constants. Changing a wording changes the text
        /// everywhere the constant is used, in one place.
        /// </summary>
        private const string strCallbackAll = "View all Callbacks except Deleted ones";
        /// <summary>
        /// The three callback texts are distinct strings. Keep them distinct when editing a
        /// wording, because equal texts could no longer be told apart wherever one is compared with
        /// another.
        /// </summary>
        private const string strActiveCallback = "View only New Callbacks";
        private const string strDeletedCallback = "View only Deleted Callbacks";
        /// <summary>
        /// Windows sends WM_QUERYENDSESSION (0x0011) when the user logs off or the system shuts
        /// down. The value must match the Win32 constant exactly, or the message will not be
        /// recognised.
        /// </summary>
        private const int WM_QUERYENDSESSION = 17;

        /// <summary>
        /// Distance in pixels, kept as a named constant beside the window-position message it is
        /// declared with.
        /// </summary>
        private const int SnapOffset = 20;
        /// <summary>
        /// WM_WINDOWPOSCHANGING (0x0046) is sent before a window's position or size changes. The
        /// value must match the Win32 constant exactly.
        /// </summary>
        private const int WM_WINDOWPOSCHANGING = 70;


        /// <summary>
        /// Fields marked internal, such as this image list, the tooltip and the tree menu items,
        /// can be reached from any type in the same assembly. Private fields can only be reached
        /// from inside this form, so changing the type of an internal field can affect code outside
        /// this class.
        /// </summary>
        internal System.Windows.Forms.ImageList imgTreeItems;
        internal System.Windows.Forms.ToolTip ToolTip1;
        /// <summary>
        /// This is the container that Dispose empties. Disposing an IContainer disposes every
        /// component added to it, so a component that was never added is not released by that call.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Two menu systems sit side by side. The classic ContextMenu and MenuItem types are used
        /// here and for the minimized-icon menu, while ContextMenuStrip types with
        /// ToolStripMenuItem entries serve the call center, grid and per-network menus. Items of
        /// one system cannot be added to a menu of the other, and they raise different events.
        /// </summary>
        internal System.Windows.Forms.ContextMenu mnuTreeItem;
        internal System.Windows.Forms.MenuItem mnuTreeItem_SendMessage;
        internal System.Windows.Forms.MenuItem mnu_ViewChatHistory;
        internal System.Windows.Forms.MenuItem mnuMainSyraLinOptionsDivider;
        internal System.Windows.Forms.MenuItem mnuMainSyraLinOptions;
        internal System.Windows.Forms.MenuItem mnuSyraLinVisitURL;
        /// <summary>
        /// This is one of two NotifyIcon fields; notifyUpdates is the other. Each puts its own icon
        /// in the taskbar notification area, and each is shown or hidden separately through its
        /// Visible property.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        internal System.Windows.Forms.ContextMenu mnuMinimizedRightClick;
        internal System.Windows.Forms.MenuItem menuItem15;
        internal System.Windows.Forms.MenuItem menuItem16;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem mnuNotifyShowMe;
        private System.Windows.Forms.MenuItem mnuChatWindows;
        private System.Windows.Forms.MenuItem menuItem1;

        private System.Windows.Forms.Panel panelMain;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread through the message loop. Its handler
        /// can therefore touch controls directly, but a long-running handler freezes the window
        /// until it returns.
        /// </summary>
        private System.Windows.Forms.Timer CheckIdleTimer;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem mnuSyraLinExit;
        private System.Windows.Forms.NotifyIcon notifyUpdates;
        /// <summary>
        /// BackgroundWorker runs DoWork on a thread-pool thread. ProgressChanged and
        /// RunWorkerCompleted are raised back through the synchronization context captured when the
        /// work started, so controls should only be touched from those two events. Calling
        /// RunWorkerAsync while the worker is still busy throws InvalidOperationException.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundUpdater;
        private System.Windows.Forms.ContextMenuStrip contextMenuCallCenter;
        private System.Windows.Forms.ToolStripMenuItem callCenterCallMenuItem;
        private System.Windows.Forms.ToolStripMenuItem callCenterEmailMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator32;
        private System.Windows.Forms.ToolStripMenuItem callCenterDeleteMenuItem;
        /// <summary>
        /// Menu for the browser-user grid. Its two sort submenus, for date and for call status,
        /// each declare one ascending item and one descending item.
        /// </summary>
        private ContextMenuStrip contextMenuBrowserUserGrid;
        private ToolStripMenuItem mnuGridEngageBrowserUser;
        private ToolStripMenuItem sToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator34;
        private ToolStripMenuItem MenuItemAddNote;
        private ToolStripMenuItem mnuTakePossession;
        private SuperTooltip superTooltip;
        private ToolStripSeparator toolStripSeparator35;
        private ToolStripMenuItem toolStripSortDate;
        private ToolStripMenuItem ascendingToolStripMenuItem;
        private ToolStripMenuItem descendingToolStripMenuItem;
        private ToolStripMenuItem toolStripCallStatus;
        private ToolStripMenuItem toolStripCallStatusAscending;
        private ToolStripMenuItem toolStripCallStatusDescending;
        private ButtonItem btnGlobalAddBuddy;
        private ButtonItem btnMenuView;
        private ButtonItem btnLogout;
        private ButtonItem btnHelpMenuItem;
        private ButtonItem btnQTask_SiteHTML;
        private ButtonItem buttonItem10;
        private ButtonItem btnAboutSyraLin;
        private ButtonItem buttonItem9;
        private ButtonItem btnQTask_Operators;
        private ButtonItem btnQTask_ConferenceRooms;
        private ButtonItem btnMainSortContacts;
        private ButtonItem btnGlobalStatus;
        private ButtonItem btnMenuStats;
        private ButtonItem btnIMEmail;
        private ButtonItem btnChatHistory;
        private ButtonItem buttonItem20;
        private ButtonItem buttonItem21;
        private ButtonItem buttonItem22;
        private ButtonItem btnMainSortAscName;
        private ButtonItem btnMainSortDscName;
        private ButtonItem btnMainSortAscIM;
        private ButtonItem btnMainSortDscIM;
        private ButtonItem btnMainSortAscIMName;
        private ButtonItem btnMainSortDscIMName;
        private LabelItem txtStatusInfo;
        private LabelItem btnStatus_AccountServer;
        private LabelItem btnStatus_VisitorServer;
        private LabelItem btnStatus_ChatServer;
        private ButtonItem BtnSetGlobalStatus;
        /// <summary>
        /// Both bubble bars, this one and toolStripMediumStatus, declare one button field for each
        /// of the same eight network names, listed in a different order. The two sets only stay
        /// matched if a button is added to or removed from both bars together.
        /// </summary>
        private BubbleBar bubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private BubbleButton btnSyraLin;
        private BubbleButton btnAIM;
        private BubbleButton btnICQ;
        private BubbleButton btnMSN;
        private BubbleButton btnYahoo;
        private BubbleButton btnGoogleTalk;
        private BubbleButton btnJabber;
        private BubbleButton btnSkype;
        private BubbleBar toolStripMediumStatus;
        private BubbleBarTab bubbleBarTab2;
        private BubbleButton btnSyraLinStatus;
        private BubbleButton btnAIMStatus;
        private BubbleButton btnMSNStatus;
        private BubbleButton btnYahooStatus;
        private BubbleButton btnGoogleStatus;
        private BubbleButton btnSkypeStatus;
        private BubbleButton btnICQStatus;
        private BubbleButton btnJabberStatus;
        /// <summary>
        /// Eight per-network context menus share one layout: connect, disconnect, a separator, a
        /// set-status item with an available entry and an away or not-available entry, a second
        /// separator, and a contact item. Yahoo and MSN call the second status Away, and the others
        /// call it NotAvailable. Google and Jabber name their contact item addRemove. The Skype
        /// menu declares no second separator and no contact item.
        /// </summary>
        private ContextMenuStrip contextMenuYahoo;
        private ToolStripMenuItem mnuYahooConnect;
        private ToolStripMenuItem mnuYahooDisconnect;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem mnuYahooSetStatus;
        private ToolStripMenuItem mnuYahooAvailable;
        private ToolStripMenuItem mnuYahooAway;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem mnuYahooAddContact;
        private ContextMenuStrip contextMenuAIM;
        private ToolStripMenuItem mnuAIMConnect;
        private ToolStripMenuItem mnuAIMDisconnect;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem mnuAIMSetStatus;
        private ToolStripMenuItem mnuAIMAvailable;
        private ToolStripMenuItem mnuAIMNotAvailable;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem mnuAIMAddContact;
        private ContextMenuStrip contextMenuICQ;
        private ToolStripMenuItem mnuICQConnect;
        private ToolStripMenuItem mnuICQDisconnect;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem mnuICQSetStatus;
        private ToolStripMenuItem mnuICQAvailable;
        private ToolStripMenuItem mnuICQNotAvailable;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem mnuICQAddContact;
        /// <summary>
        /// Of the eight menus, only the SyraLin menu has a third status item, mnuSyraLinAwayToWeb,
        /// which is declared further down beside the callback columns.
        /// </summary>
        private ContextMenuStrip contextMenuSyraLin;
        private ToolStripMenuItem mnuSyraLinConnect;
        private ToolStripMenuItem mnuSyraLinDisconnect;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem mnuSyraLinSetStatus;
        private ToolStripMenuItem mnuSyraLinAvailable;
        private ToolStripMenuItem mnuSyraLinNotAvailable;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem mnuSyraLinAddContact;
        private ContextMenuStrip contextMenuMSN;
        private ToolStripMenuItem mnuMSNConnect;
        private ToolStripMenuItem mnuMSNDisconnect;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem mnuMSNSetStatus;
        private ToolStripMenuItem mnuMSNAvailable;
        private ToolStripMenuItem mnuMSNAway;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem mnuMSNAddContact;
        private ContextMenuStrip contextMenuGoogleTalk;
        private ToolStripMenuItem mnuGoogleConnect;
        private ToolStripMenuItem mnuGoogleDisconnect;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem mnuGoogleSetStatus;
        private ToolStripMenuItem mnuGoogleAvailable;
        private ToolStripMenuItem mnuGoogleNotAvailable;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem addRemoveGoogleContact;
        private ContextMenuStrip contextMenuJabber;
        private ToolStripMenuItem mnuJabberConnect;
        private ToolStripMenuItem mnuJabberDisconnect;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem mnuJabberSetStatus;
        private ToolStripMenuItem mnuJabberAvailable;
        private ToolStripMenuItem mnuJabberNotAvailable;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem addRemoveJabberContact;
        private ContextMenuStrip contextMenuSkype;
        private ToolStripMenuItem mnuSkypeConnect;
        private ToolStripMenuItem mnuSkypeDisconnect;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem mnuSkypeSetStatus;
        private ToolStripMenuItem mnuSkypeAvailable;
        private ToolStripMenuItem mnuSkypeNotAvailable;


        /// <summary>
        /// Two server-status buttons are declared here, and a third, btnWebVisitorServerStatus,
        /// sits beside the main status bar. The three btnStatus_ fields above are LabelItem, not
        /// buttons, despite their prefix.
        /// </summary>
        private ButtonItem btnSettings;
        private ButtonItem btnAccountServerStatus;
        private ButtonItem btnWebChatServerStatus;

        /// <summary>
        /// The navigation pane has three NavigationPanePanel fields: the main view, the call center
        /// and the chat requests.
        /// </summary>
        private NavigationPane navigationPanelMain;
        private NavigationPanePanel navigationPanelMainView;
        private SplitContainer splitContainerQuickBrowserInfo;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgSiteActivity;
        internal TreeControl treeItems;

        private SyraLin.UserControls.ctlGridViewBrowserInfo _GridVisitorInfoPanel;
        /// <summary>
        /// These start as null rather than empty. Code that reads them before they are filled must
        /// handle null.
        /// </summary>
        protected ArrayList _listWebsites = null;
        /// <summary>
        /// ArrayList stores its items as object, so every read needs a cast. An item of the wrong
        /// type only fails at that cast, with InvalidCastException, not at compile time.
        /// </summary>
        protected ArrayList _listOperators = null;
        protected ArrayList _listStatuses = null;
        private ButtonItem btnSyraLinPanel;
        private NavigationPanePanel navigationPanelCallCenter;
        private System.Windows.Forms.TextBox txtCallbackMessage;
        /// <summary>
        /// Twelve numbered buttons, button3 through button14, with no number missing. They are
        /// declared out of numeric order, so a button's number does not match its place in the
        /// declarations.
        /// </summary>
        private ButtonX button11;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgCallBack;
        private ButtonX button10;
        private ButtonX button6;
        private ButtonX button9;
        private ButtonX button7;
        private ButtonX button14;
        private ButtonX button8;
        private ButtonX button13;
        private ButtonX button5;
        private ButtonX button12;
        private ButtonX button4;
        private ButtonX button3;
        /// <summary>
        /// The talk and end buttons are separate fields beside the numbered buttons, followed by
        /// the group panel and the ButtonItem that share the dial-pad name.
        /// </summary>
        private ButtonX dialerBtnTalk;
        private ButtonX dialerBtnEnd;
        private ButtonItem btnCallCenterDialPad;
        private DevComponents.DotNetBar.Controls.GroupPanel groupDialPad;
        private ImageList imgSignInAs;
        /// <summary>
        /// These child-form references have an explicit null initializer. Other form fields below,
        /// such as _frmBrowser, _frmAbout and frmSettingsWnd, have no initializer but are null as
        /// well, so both kinds need the same null checks before use.
        /// </summary>
        private ZALRITO.frmZalriToMessage_Received _ZalriToMessageWindow = null;
        private frmWalletCreation _frmWalletCreation = null;
        private frmGraphs _frmGraphs = null;

        /// <summary>
        /// Public so that other forms can read and set it directly. It starts false.
        /// </summary>
        public bool IsMovingGraphDownloading = false;

        /// <summary>
        /// SortedList keeps its entries ordered by key, so every key must be comparable with every
        /// other key. Add with a key that is already present throws ArgumentException, while
        /// assigning through the indexer replaces the stored value. With no initializer, the list
        /// is null until it is created.
        /// </summary>
        private System.Collections.SortedList _listChatRequestUserControls;
        /// <summary>
        /// Eight callback-named columns. Three are DataGridViewImageColumn, which shows an Image in
        /// each cell, and five are text columns, which show the cell value as text.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colCallbackID;
        private System.Windows.Forms.DataGridViewImageColumn colCallbackAccepted;
        private System.Windows.Forms.DataGridViewImageColumn colRespond;
        private System.Windows.Forms.DataGridViewImageColumn colDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCalled;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCallDate;
        private ToolStripMenuItem mnuSyraLinAwayToWeb;
        private ButtonItem btnQTask_Stats;
        private ButtonItem btnChatRequestPanel;
        private NavigationPanePanel navigationPanelChatRequests;
        private Panel panelChatRequestContainer;
        private ButtonItem btnAdminMessage;
        private ButtonItem btnCheckForUpdates;
        private ButtonItem btnUpdateSettings;
        private ButtonItem btnIpFiltering;
        /// <summary>
        /// The wallet panel fields: a status label and five picture boxes, pictureBox1 to
        /// pictureBox5, declared out of numeric order.
        /// </summary>
        private Panel panelWalletCreation;
        private DevComponents.DotNetBar.LabelX lblWalletStatus;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ButtonItem btnDataPreservation;
        private System.Windows.Forms.PictureBox picLoginLogo;
        private System.Windows.Forms.LinkLabel linkCreateSyraLinAccount;
        private System.Windows.Forms.LinkLabel linkLabel_ForgotPassword;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUserLoginPassword;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSignInAs;
        /// <summary>
        /// Despite its txt prefix this is a ComboBoxEx. Its value can be typed into Text or picked
        /// from its Items list, unlike the password field above, which is a TextBoxX.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx txtUserLoginEmail;
        private Panel panelLogin;
        private ButtonX btnCSLogin;
        /// <summary>
        /// Four login check boxes are declared: this pair, plus chkLoginIamFirewalled and
        /// chkLaunchOnStartup further down. chkLoginAtStart and chkLaunchOnStartup are separate
        /// fields, each with its own Checked state.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX chkLoginAtStart;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkRememberMe;
        private ButtonX btnCSCancelLogin;
        private ComboBoxEx cbCallbackOptions;
        private Bar barTopMainMenu;
        private ButtonItem btnMainMenu;
        private ButtonItem btnQuickTasks;
        private ButtonItem btnQTask_FreeFeatures;
        private ButtonItem btnQTask_PaidFeatures;
        private ButtonItem btnExitAndCloseSyraLin;
        private Bar statusMain;
        private ButtonItem buttonItem1;
        private ButtonItem btnWebVisitorServerStatus;
        private DevComponents.DotNetBar.LabelX lblLoginEmailAddress;
        private DevComponents.DotNetBar.LabelX lblLoginPassword;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        /// <summary>
        /// Phone number entry. The call-type combo beside it declares three ComboItem fields, one
        /// per call type.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtPhoneNumber;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDialPadCallType;
        private DevComponents.Editors.ComboItem cmbDialPad_US;
        private DevComponents.Editors.ComboItem cmbDialPad_International;
        private DevComponents.Editors.ComboItem cmbDialPad_SkypeCall;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        /// <summary>
        /// Nine DockSite fields are declared: seven numbered and two named for the IM view and the
        /// grid view. The numbering skips dockSite2.
        /// </summary>
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSiteIMView;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.DockSite dockSite5;
        private DevComponents.DotNetBar.DockSite dockSite6;
        private DevComponents.DotNetBar.DockSite dockSite7;
        private DevComponents.DotNetBar.DockSite dockSite8;
        private DevComponents.DotNetBar.DockSite dockSiteGridView;
        /// <summary>
        /// Each of the two numbered bars is declared with a PanelDockContainer and a
        /// DockContainerItem that carry the same number.
        /// </summary>
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer2;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem2;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer1;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem1;
        /// <summary>
        /// The filter bar declares three combo boxes (status, website and operator) and three
        /// chk-prefixed fields. Those three are ButtonItem, not check box controls.
        /// </summary>
        private DevComponents.DotNetBar.Bar barGridFilterOptions;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ComboBoxItem cmbByStatus;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ComboBoxItem cmbByWebsite;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ComboBoxItem cmbByOperator;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem chkHideIdleVisitors;
        private DevComponents.DotNetBar.ButtonItem chkHideConversationsOperatorIsIn;
        private DevComponents.DotNetBar.ButtonItem chkFilterIPs;
        private DevComponents.DotNetBar.ButtonItem btnFilterIPList;
        private DevComponents.DotNetBar.ButtonItem btnRefresh;
        /// <summary>
        /// Twelve grid columns. colType and colBrowserType are image columns, and the other ten
        /// hold text.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colRowID;
        private System.Windows.Forms.DataGridViewImageColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplay;
        private System.Windows.Forms.DataGridViewTextBoxColumn colActiveTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRoomType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWebsiteName;
        private System.Windows.Forms.DataGridViewImageColumn colBrowserType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrentUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReferralURL;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPageHistory;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactTime;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkLoginIamFirewalled;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkLaunchOnStartup;
        private frmFeatureContainer _frmFeaturesOnDemandController;
        private Node _ContactsNode = null;
        private Node _OfflineContactsNode = null;
        private frmWebExplorer _frmBrowser;
        private frmAbout _frmAbout;

        private CSStats _StatsService;

        /// <summary>
        /// Public and zero until set. Zero is the default value of an unassigned int.
        /// </summary>
        public int MgWebsiteId = 0;
        /// <summary>
        /// These are public fields, not properties. Any class holding this form can change them at
        /// any time, and the form is not notified when that happens.
        /// </summary>
        public bool MgFileExist = false;
        /// <summary>
        /// No initializer, so this starts false, as do the private flags below. first_run therefore
        /// begins false and stays so until something assigns it.
        /// </summary>
        public bool messageBoxShown;
        private bool SyraLinClosing;
        private bool IsReconnecting;
        private bool ReconnectionFailed;
        public frmAccountCreation objAccountCreate;
        /// <summary>
        /// As an int field with no initializer, the failed-attempt count starts at zero.
        /// </summary>
        private int FailedLoginAttempts;
        private bool AwayStateChanged;
        private bool first_run;
        /// <summary>
        /// A DateTime field with no initializer holds DateTime.MinValue until assigned. An elapsed
        /// time measured from it before it is set would span thousands of years.
        /// </summary>
        private DateTime TimeSyraLinConnected;
        private bool InitialCallback;
        private frmSettingshWnd frmSettingsWnd;
        private bool LoginFromAnotherLocation;
        private bool isCheckForUpdate;
        private bool isSyraLinReconnecting;

        #region External Application(IM Messages) Variables
        /// <summary>
        /// Counter of unread inbox items. It starts at zero.
        /// </summary>
        private int m_nInboxUnread = 0;

        /// <summary>
        /// The other networks' connected flags are public, but this one is private. Yahoo has no
        /// connected flag here, only public disconnecting and reconnecting flags.
        /// </summary>
        private bool bMSNConnected;
        public bool bYahooDisconnecting;
        public bool bYahooReconnecting;

        /// <summary>
        /// The AIM and ICQ connections both use AIM.OscarChatClient but are held as separate
        /// instances. Each has its own connected and reconnecting flags. Both are null until a
        /// connection is created.
        /// </summary>
        public AIM.OscarChatClient AIMClient = null;
        public bool bAIMReconnecting;
        public bool bAIMConnected;

        public AIM.OscarChatClient ICQClient = null;
        public bool bICQReconnecting;
        public bool bICQConnected;

        /// <summary>
        /// Skype COM objects start as null. Callers must check for null before use.
        /// </summary>
        public SKYPEAPILib.Access m_objSkype = null;
        /// <summary>
        /// The call object is a separate field from the access object, so either one can be null
        /// while the other is set.
        /// </summary>
        public SKYPEAPILib.Call m_objSkypeCall = null;

        /// <summary>
        /// XMPP identities for the Google Talk and Jabber accounts are kept apart. Each is null
        /// until that account signs in.
        /// </summary>
        private agsXMPP.Jid m_Jid = null;
        private OnGoogleDisconnected ke;

        /// <summary>
        /// No initializer, so both Google flags start false, as does the private Gmail login flag.
        /// </summary>
        public bool bGoogleConnected;
        public bool bGoogleReconnecting;
        private bool boolGmailFailedLogin;

        private agsXMPP.Jid m_Jabberid = null;


        public bool bJabberConnected;
        public bool bJabberReconnecting;
        private OnJabberDisconnected kf;
        #endregion

        /// <summary>
        /// The authentication item and client stay null until sign-in assigns them.
        /// </summary>
        private CSAPIOBJRef.APIObjects.oAuth _MyAuthItem = null;
        private SyraLin.ClientAPI.ClientP _Client = null;

        /// <summary>
        /// These are unset at construction: the two flags are false and the defaults object is
        /// null.
        /// </summary>
        private bool _MaxSeatsReached;
        private bool _LoginAlert;
        private CSAPIOBJRef.APIObjects.oDefaults _SyraLinDefaults;
        /// <summary>
        /// One-time notification flags, all false at construction.
        /// </summary>
        private bool CheckWalletSetup = false;
        private bool _notified_User = false;
        private bool _FODExpiredWalletNotify = false;

        /// <summary>
        /// The IP filter list window reference is null until assigned.
        /// </summary>
        private SyraLin.UserControls.frmIpFilterList _frmFilterList = null;

        /// <summary>
        /// Visitor-grid filter states start false, so no conversations or idle visitors are hidden
        /// by default.
        /// </summary>
        protected bool _filterHideYourConversations = false;
        /// <summary>
        /// With both flags false, nothing is filtered out until one of them is set.
        /// </summary>
        protected bool _filterHideIdleUsers = false;

        /// <summary>
        /// Last callback row selected in the callback grid. It is null when no row is selected.
        /// </summary>
        private DataGridViewRow _selectedCallbackRoad;

        /// <summary>
        /// Explicitly false, which is the same value a bool field gets without an initializer.
        /// </summary>
        private bool boolDialSkypeUser = false;

        private SyraLin.syralin.accountservices.Index _AccountServices = null;

        /// <summary>
        /// Both node references start null and hold no link to the tree until they are assigned.
        /// </summary>
        private Node _DraggedNode;
        private Node _DestinationNode;
        private SyraLin.Salesforce.clSalesForce SalesForceAPI;
        private bool displayedError;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer added no components that need disposal, hence
            // the null check. It is only disposed on an explicit Dispose, not from the finalizer
            // path (disposing is false there).
            if (disposing && components != null)
            {
                // Disposing the container disposes each component registered with it. Components
                // that were never added to the container are not reached by this call.
                components.Dispose();
            }

            // The base form must always be disposed, whether or not components existed. Otherwise
            // the window handle and child controls are not released.
            base.Dispose(disposing);
        }
    }
}
