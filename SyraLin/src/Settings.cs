/*
 * Holds the program's settings as static fields and moves them between those fields and the
 * registry through SysRegistry. Load reads each stored key with a fallback default, converts it to
 * the field's type, decodes the stored passwords with Encrypt, parses the two window sizes, maps
 * the visual style name, and finally calls ReplaceV4FileStructure to rewrite and create the
 * storage folders. Save encrypts the password fields in place, checks the two storage folders and
 * writes its keys. It then calls Load, which reloads everything and turns the passwords back into
 * plain text. SaveLoginPanel writes only the two values the login panel edits, without reloading.
 * Because every field is static, all code sees the values left by the last Load or assignment.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Net.Sockets;
using Microsoft.Win32;
using System.IO;
using System.Web;
using System.Security.Principal;
using Crownwood.DotNetMagic.Common;
using System.Drawing;

namespace SyraLin
{
    /// <summary>
    /// All members shown are static, so nothing here needs an instance. Fields start at the initial
    /// values below when the type is first used, and Load replaces the persisted ones. Load's
    /// registry defaults differ from these initial values in places, for example the auto-away
    /// minutes and the chat request rings.
    /// </summary>
    public class Settings
    {
        #region "Fod Items"
        /// <summary>
        /// Numbering starts at 1, so the default value of a FOD_Items variable, 0, names no member;
        /// check for that when the value comes from a cast or an uninitialised field.
        /// </summary>
        public enum FOD_Items
        {
            VOIP_Suite = 1,
            Department_Mgmt = 2
        }
        #endregion

        #region "FOD"

        /// <summary>
        /// Load, Save and SaveLoginPanel neither read nor write any of the FOD fields, so they keep
        /// these initial values until other code assigns them, and they are not stored between
        /// runs.
        /// </summary>
        public static int Has_FOD_Wallet = 0;
        public static bool _UserAllowedDataStreaming = false;
        public static double FOD_Total_Cost = 0;
        public static int lngFODOperators = 5;
        public static int fod_Total_Sites_Allowed = 1;
        public static int fod_DataStream_Speed = 86400000;
        public static int fod_OperatorSeats = 2;
        #endregion


        // Vars Used multiple Times Throughout Software

        // [syralin counter] - How Many Chat Sessions Have **BEEN Officially Established**
        // Starts Counting from 0. IE, You Have 1 Conversation even though the value is still 0. 
        public static int TotalChatSessions = 0;


        /// <summary>
        /// Not read or written by Load or Save; it holds whatever is assigned during the run and
        /// starts empty.
        /// </summary>
        public static string PrivateAffilaiteID = "";

        /// <summary>
        /// Persisted under the key SyraLin_ViewMode with a default of 0; a stored value that is not
        /// an integer makes Convert.ToInt32 throw inside Load.
        /// </summary>
        public static int SyraLin_View_Mode = 0;

        // Chat Grid View Size
        public static System.Drawing.Size GridViewSize = new Size(756, 649);
        // IM Mode View Size
        public static System.Drawing.Size IMViewSize = new Size(299, 640);

        /// <summary>
        /// _IsSuperAdmin, _OwnerID and Account_Mode are plain ints that Load and Save never touch,
        /// so each starts at 0 on every run.
        /// </summary>
        public static int _IsSuperAdmin = 0;
        public static int _OwnerID = 0;

        public static int Account_Mode = 0;

        public static string strChartKey = "YOUR_CHART_LICENSE_KEY";

        public static bool bolSyraLinLoggedIn = false; // Syralin is not loggedin unless signin successful.
        public static int lngCurrentConnections = 0; // Used to handle current active connections.
        /// <summary>
        /// Runtime flag only; no registry key is kept for it.
        /// </summary>
        public static bool OperUserAlreadyLoggedIn = false;

        /// <summary>
        /// Persisted under DisplaySyraLinView, and the contacts flag below under
        /// DisplayContactsView, both defaulting to True in Load.
        /// </summary>
        public static bool bolShowSyraLinTreeNode = true;   // Display SyraLin node in tree
        public static bool bolShowContactsTreeNode = true;  // Display Contacts node in tree

        /// <summary>
        /// Written both by Save and by SaveLoginPanel under the key CSLoginAsAway, so a login-panel
        /// change survives without a full Save.
        /// </summary>
        public static bool boolCSLoginAsAway = false;    // login as away

        /// <summary>
        /// Runtime flag only; Load and Save skip it, so it is false at every start.
        /// </summary>
        public static bool boolHelpOpen = false;       // help is open
        /// <summary>
        /// Persisted under RememberMe, default False.
        /// </summary>
        public static bool boolRememberMe = false;  // remember me

        /// <summary>
        /// Persisted under DisplayCSInfoWindow; Load defaults it to True, matching this initial
        /// value.
        /// </summary>
        public static bool boolShowCSInfoWindow = true;   // Display popup customer information

        /// <summary>
        /// Persisted under LaunchOnStartup; boolLoadSyraLinWhenWindowsLoads further down is a
        /// separate field that Load and Save do not touch.
        /// </summary>
        public static bool boolLaunchOnStartup = false; // Automatically launch SyraLin on startup


        //IM Connect on Startup bools
        public static bool MSNConnectOnStartup = false; // automatically connect to MSN
        /// <summary>
        /// Each connect-on-startup flag is stored under a key made from the service name and the
        /// suffix _ConnectOnStartup, default False; the capital U in two field names does not
        /// appear in their keys.
        /// </summary>
        public static bool YahooConnectOnStartup = false; // automatically connect to Yahoo
        public static bool SyraLinConnectOnStartup = false; // automatically connect to SyraLin
        public static bool AIMConnectOnStartUp = false; // autoconnect to AIM
        public static bool SkypeConnectOnStartUp = false; // auto connect to Skype
        public static bool GoogleConnectOnStartup = false; // auto connect *it* to google servers
        public static bool JabberConnectOnStartup = false; // auto connect *it* to jabber servers;
        public static bool ICQConnectOnStartup = false; // auto connect *it* to ICQ servers;
        //IM Reconnect Bools
        public static bool YahooReconnectOnDisconnect = false; // automatically recoonect if signed-out abnormally
        /// <summary>
        /// Each reconnect flag is stored under a key ending in _ReconnectOnDisconnect, default
        /// False; all are read by Load and written by Save.
        /// </summary>
        public static bool MSNReconnectOnDisconnect = false; // automatically recoonect if signed-out abnormally
        public static bool AIMReconnectOnDisconnect = false; // automatically reconnect to AIM
        public static bool SkypeReconnectOnDisconnect = false; // auto reconnect to Skype
        public static bool GoogleReconnectOnDisconnect = false; // auto reconnect *it* to google servers
        public static bool JabberReconnectOnDisconnect = false; // auto reconnect *it* to jabber servers
        public static bool ICQReconnectOnDisconnect = false; // auto reconnect *it* to ICQ servers



        // Auto login username / password MSN
        public static string strMSNUsername = "";
        /// <summary>
        /// Every password field holds plain text between Load calls. Save overwrites each non-empty
        /// one with its encrypted form just before writing it, and the Load that Save ends with
        /// decrypts it again, so the plain text is back in the field once Save returns.
        /// </summary>
        public static string strMSNPassword = "";

        // Auto login username / password Yahoo
        public static string strYahooUsername = "";
        /// <summary>
        /// Stored under the key made of the service name, a space and Password, like the other
        /// password keys.
        /// </summary>
        public static string strYahooPassword = "";

        // Auto login username / password Syralin
        public static string strSyraLinUsername = "";
        /// <summary>
        /// Load and Save do not persist the display name; only the username and password have keys.
        /// </summary>
        public static string strSyraLinDisplayName = "";
        /// <summary>
        /// Stored under SyraLin_Password, with an underscore, unlike the other services whose keys
        /// use a space.
        /// </summary>
        public static string strSyraLinPassword = "";

        // Auto login username / password AIM
        public static string strAIMUsername = "";
        /// <summary>
        /// Stored under the key made of the service name, a space and Password.
        /// </summary>
        public static string strAIMPassword = "";

        //Skype
        public static string strSkypePassword = "";
        /// <summary>
        /// Its username and password keys are written in the reverse order of the other services in
        /// Save; the key names still follow the same pattern.
        /// </summary>
        public static string strSkypeUsername = "";

        //Google
        public static string strGooglePassword = "";
        /// <summary>
        /// The key for this pair uses a longer service prefix than the field name, so search the
        /// registry names, not the field names, when tracing it.
        /// </summary>
        public static string strGoogleUsername = "";

        //Jabber
        public static string strJabberPassword = "";
        /// <summary>
        /// Stored under the key made of the service name, a space and Username or Password.
        /// </summary>
        public static string strJabberUsername = "";

        //ICQ
        public static string strICQUsername = "";
        /// <summary>
        /// Stored under the key made of the service name, a space and Password, and handled by the
        /// same encrypt and decrypt steps as the others.
        /// </summary>
        public static string strICQPassword = "";

        //firewall
        public static bool mIamFirewalled = false;

        //disable sounds
        public static bool disableSounds = false;
        //Task Notifier
        public static bool displayedTaskNotifier = false;
        // disable notifications
        public static bool disableNotification = false;

        //Web visitor Sound Enabled / Disabled
        public static bool disableWebVisitorSound = false;

        //Minutes before setting someone to away
        public static int minutesForAutoAway = 10;
        /// <summary>
        /// Persisted under AutoAway, default True. The minutes value above is persisted under
        /// AutoAway_Time, and Load's default for it is 30, so the 10 here only holds until Load
        /// runs.
        /// </summary>
        public static bool boolAutoAway = true;

        /// <summary>
        /// Persisted under ServerConnection, default "primary", and read near the end of Load.
        /// </summary>
        public static string ServerConnection = "primary";

        /// <summary>
        /// These four allow flags are stored under the keys bool_IncomingChatSound,
        /// bool_OutgoingChatSound, bool_OperatorEnterSound and bool_OperatorExitSound, each default
        /// False.
        /// </summary>
        public static bool boolAllowIncomingSounds = false;
        public static bool boolAllowSendingSounds = false;
        public static bool boolAllowEnterSounds = false;
        public static bool boolAllowExitSounds = false;

        /// <summary>
        /// The sound path strings are persisted under keys without the bool_ prefix, for example
        /// IncomingChatSound; an empty string is the default.
        /// </summary>
        public static string strIncomingSounds = "";
        public static string strOutgoingSounds = "";
        public static string strEnterSounds = "";
        public static string strExitSounds = "";
        public static string strWebVisitorSound = "";
        /// <summary>
        /// Neither strSoundEffects nor strMiscSounds below is read or written by Load or Save.
        /// </summary>
        public static string strSoundEffects = "";

        public static string strMiscSounds = "";
        public static string strCallSound = "";
        public static string strCallBackSound = "";
        /// <summary>
        /// Load's default for CallBackMethod is the text None, so after Load this field is never
        /// the empty string it starts as unless the stored value is empty.
        /// </summary>
        public static string strCallBackMethod = "" ;


        /// <summary>
        /// Persisted under ChatRequestRings; Load's default is 4, not the 10 set here.
        /// </summary>
        public static int TotalChatRequestRings = 10;    // Total Rings Before Resubmit SyraLin_request_chat_during_polling

        public static int OperatorSearch_Time = 90000;  // Search Time in Milliseconds

        /// <summary>
        /// Persisted under CacheCallbacks, default True.
        /// </summary>
        public static bool CacheCallbacks = true;

        /// <summary>
        /// Persisted under AutoSwitchCallCenter, default True.
        /// </summary>
        public static bool AutoSwitchToCallCenter = true; // Auto Switch To Group when New Call Is Recieved

        /// <summary>
        /// Persisted under ShowOfflineUsers and, for the grouping flag, GroupByMedium. Load passes
        /// the lowercase default false there, which Convert.ToBoolean accepts because its parsing
        /// ignores case.
        /// </summary>
        public static bool boolShowOfflineUsers = false; // Show Offline Users 
        public static bool boolGroupMediumsByType = false; // Group Mediums By Type

        /// <summary>
        /// Not read or written by Load or Save.
        /// </summary>
        public static bool boolLoadSyraLinWhenWindowsLoads = false;

        /// <summary>
        /// Persisted under DockContactList, default True.
        /// </summary>
        public static bool boolDockContactList = true;

        /// <summary>
        /// Persisted under the key HideContactList, default True.
        /// </summary>
        public static bool boolHideSyraLin = true;

        /// <summary>
        /// Persisted under FilterIPs; Load's default is False, so a missing key turns this initial
        /// true into false.
        /// </summary>
        public static bool boolFilterIPs = true;

        /// <summary>
        /// Persisted under CSSigninAs, default green_status.
        /// </summary>
        public static string CSSigninAS = "green_status";

        //First login
        public static bool boolIsGlobalAway = false;
        /// <summary>
        /// The away flags are runtime state only; no registry key exists for any of them, so each
        /// starts false on every run.
        /// </summary>
        public static bool boolSyraLinAway = false;
        public static bool boolMSNAway = false;
        public static bool boolAIMAway = false;
        public static bool boolYahooAway = false;
        public static bool boolGoogleAway = false;
        public static bool boolJabberAway = false;
        public static bool boolSkypeAway = false;
        public static bool boolICQAway = false;

        //Balloon tips
        public static bool boolBalloonOff = false;
        /// <summary>
        /// The four balloon flags are stored and loaded independently under BalloonTipOff,
        /// BalloonTipShort, BalloonTipMedium and BalloonTipLong. Nothing here keeps them mutually
        /// exclusive; Load's defaults set only Medium.
        /// </summary>
        public static bool boolBalloonShort = false;
        public static bool boolBalloonMedium = true;
        public static bool boolBalloonLong = false;


        // Colors
        public static string strMyNameColor = "";
        /// <summary>
        /// Stored under MyNameColor and YouNameColor; note the second key lacks the r of the field
        /// name.
        /// </summary>
        public static string strYourNameColor = "";


        /// <summary>
        /// Persisted under GreetingMessage with this same text as Load's default. The two flags
        /// below are stored under UseGreetingMessage and UseCannedMessages, default True.
        /// </summary>
        public static string strGreetingMessage = "Hello, how can I help you today?";
        public static bool boolUseGreetingMessage = true;
        public static bool boolUseCannedMessages = true;


        public static string strEmailIDs = "user1@mail.example,user2@mail.example,user3@mail.example,user4@mail.example";
        /// <summary>
        /// Static field initialisers run in textual order, so this copies the list assigned just
        /// above. Load then replaces it from the MasterIPBlockPermissionList key, using that same
        /// list when the key is missing.
        /// </summary>
        public static string strMasterIPBlockPermissionList = Settings.strEmailIDs;


        // Flash Window Width and Height
        public static int FlashWindowWidth = 170;
        /// <summary>
        /// Both sizes are persisted under FlashWindowWidth and FlashWindowHeight, with Load
        /// defaults of 170 and 250 matching these values.
        /// </summary>
        public static int FlashWindowHeight = 250;

        // Cache Thumbnails
        public static bool boolCacheThumbnails = true;

        // Delay Sending of Thumbnails
        public static bool boolDelayThumbnail = false;
        // How Many Seconds to wait
        public static int ThumbnailDelayTime = 1000;

        //Thumbnail Cache Time
        public static int ThumbnailCacheTime = 0;


        // Opacity Controls
        public static decimal decMainOpacity = 1;
        /// <summary>
        /// Both opacities are written with Convert.ToString and read back with Convert.ToDecimal,
        /// both of which use the current culture. A value saved as 0,8 under one culture only reads
        /// back as the same number under a culture with the same decimal separator.
        /// </summary>
        public static decimal decConversationsOpacity = 1;

        // Xmpp Connectivity vars
        public static string _jabber_connect_server = "";
        /// <summary>
        /// Load fills the connect server, server and port from the keys jabberConnectServer,
        /// jabberServer and jabberPort, defaulting the port to 5222. An empty or non-numeric stored
        /// port makes Convert.ToInt32 throw.
        /// </summary>
        public static string _jabber_server = "";
        public static int _jabber_port = 0;

        /// <summary>
        /// Loaded from googleConnectServer, googleServer and googlePort, with a default port of
        /// 5222, and written back by Save under the same keys.
        /// </summary>
        public static string _google_connect_server = "";
        public static string _google_server = "";
        public static int _google_port = 0;


        // Taskbar notifier values.

        public static int intOpacity = 100;            
        /// <summary>
        /// The notifier values are persisted under taskOpacity, NotifyDualMonitor, DelayDuration,
        /// TaskAnimationDuration and MaxStackNotify, with Load defaults equal to these initial
        /// values.
        /// </summary>
        public static bool boolShowOnSecondMonitor = false;     
        public static int intDelayDuration = 4000;                 
        public static int intAnimationDelay = 200;                 
        public static int intMaxToStack = 4; // Max To Stack - Starts Counting from 0

        /// <summary>
        /// Persisted under StackNotifications, default True.
        /// </summary>
        public static bool boolEnableStackingNotifications = true;

        /// <summary>
        /// Stored under BrowserNotifications (default False) and ChatNotifications (default True).
        /// </summary>
        public static bool boolBrowserNotifications = false; // web watcher / CS notifications
        public static bool boolChatNotifications = true;     // New Chat Requests


        /// <summary>
        /// The default folder is built by plain concatenation onto the Personal special folder, the
        /// user's documents folder. Load, Save and ReplaceV4FileStructure all rebuild this same
        /// string, so changing the folder name means changing every copy.
        /// </summary>
        public static string strSaveFileTransferToLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\FTP";
        /// <summary>
        /// Same pattern as the file-transfer folder, ending in Thumbnails; the literal appears
        /// again in Load, Save and ReplaceV4FileStructure.
        /// </summary>
        public static string strSaveThumbnailsToLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\Thumbnails";
        // The program's folder under Personal, and the projects the visitor grid can open chats for
        public static string ApplicationPath = @"\SyraLin";
        /// <summary>
        /// A non-generic ArrayList created once when the type loads, so items are stored as object
        /// and need a cast when read.
        /// </summary>
        public static System.Collections.ArrayList SyraLin_Projects = new System.Collections.ArrayList();

        /// <summary>
        /// Stored under the key BackgroundRunningMessage. The value written is this disable flag
        /// itself, so True in the registry means the message is turned off.
        /// </summary>
        public static bool DisableBackgroundRunningMessage = false;

        // Master Server Connection
        public static string mAccountServer_Host = "";
        /// <summary>
        /// The three host names and three ports below are not persisted by Load or Save; they hold
        /// only what is assigned during the run.
        /// </summary>
        public static string mWebVisitorServer_Host = "";
        public static string mWebChatServer_Host = "";

        public static int mAccountServer_PORT = 0;
        public static int mWebVisitorServer_PORT = 0;
        public static int mWebChatServer_PORT = 0;


        // IPAddess Filter List
        public static IPFilterList _IPFilterList = new IPFilterList();


        // Window Appearance
        public static Crownwood.DotNetMagic.Common.VisualStyle _FormStyle;

        /// <summary>
        /// Stays at default(DateTime) unless assigned; Load and Save do not persist it.
        /// </summary>
        public static DateTime accountCreationDate;




        /// <summary>
        /// Reads every persisted setting from the registry into the static fields, overwriting
        /// their current values. Password fields come out as plain text. Must run before the folder
        /// fields are used, because ReplaceV4FileStructure, called last, may rewrite and create
        /// them.
        /// </summary>
        public static void Load()
        { //loads my parameters
            // Each value is read with SysRegistry.GetReg(key, default) and converted with Convert.
            // A stored text that is not a valid number, bool or decimal makes Convert throw
            // FormatException, which ends Load at that line and leaves every later field with its
            // earlier value.
            SyraLin_View_Mode = Convert.ToInt32(SysRegistry.GetReg("SyraLin_ViewMode", "0"));

            //Auto login username
            strSyraLinUsername = Convert.ToString(SysRegistry.GetReg("SyraLin_Username", ""));
            // The password fields hold the stored text here; the encrypt and decrypt blocks
            // further down turn them into plain text before Load returns.
            strSyraLinPassword = Convert.ToString(SysRegistry.GetReg("SyraLin_Password", ""));
            strMSNUsername = Convert.ToString(SysRegistry.GetReg("MSN Username", ""));
            strMSNPassword = Convert.ToString(SysRegistry.GetReg("MSN Password", ""));
            strYahooUsername = Convert.ToString(SysRegistry.GetReg("Yahoo Username", ""));
            strYahooPassword = Convert.ToString(SysRegistry.GetReg("Yahoo Password", ""));
            strAIMUsername = Convert.ToString(SysRegistry.GetReg("AIM Username", ""));
            strAIMPassword = Convert.ToString(SysRegistry.GetReg("AIM Password", ""));
            strSkypeUsername = Convert.ToString(SysRegistry.GetReg("Skype Username", ""));
            strSkypePassword = Convert.ToString(SysRegistry.GetReg("Skype Password", ""));
            strGoogleUsername = Convert.ToString(SysRegistry.GetReg("GoogleTalk Username", ""));
            strGooglePassword = Convert.ToString(SysRegistry.GetReg("GoogleTalk Password", ""));
            strJabberUsername = Convert.ToString(SysRegistry.GetReg("Jabber Username", ""));
            strJabberPassword = Convert.ToString(SysRegistry.GetReg("Jabber Password", ""));
            strICQUsername = Convert.ToString(SysRegistry.GetReg("ICQ Username", ""));
            strICQPassword = Convert.ToString(SysRegistry.GetReg("ICQ Password", ""));
            //firewall
            mIamFirewalled = Convert.ToBoolean(SysRegistry.GetReg("mIamFirewalled", "False"));
            //Sound setup
            boolAllowIncomingSounds = Convert.ToBoolean(SysRegistry.GetReg("bool_IncomingChatSound", "False"));
            boolAllowSendingSounds = Convert.ToBoolean(SysRegistry.GetReg("bool_OutgoingChatSound", "False"));
            boolAllowEnterSounds = Convert.ToBoolean(SysRegistry.GetReg("bool_OperatorEnterSound", "False"));
            boolAllowExitSounds = Convert.ToBoolean(SysRegistry.GetReg("bool_OperatorExitSound", "False"));
            strIncomingSounds = Convert.ToString(SysRegistry.GetReg("IncomingChatSound", ""));
            strOutgoingSounds = Convert.ToString(SysRegistry.GetReg("OutgoingChatSound", ""));
            strEnterSounds = Convert.ToString(SysRegistry.GetReg("OperatorEnterSound", ""));
            strExitSounds = Convert.ToString(SysRegistry.GetReg("OperatorExitSound", ""));
            strCallSound = Convert.ToString(SysRegistry.GetReg("CallSound", ""));
            strCallBackSound = Convert.ToString(SysRegistry.GetReg("CallBackSound", ""));

            strWebVisitorSound = Convert.ToString(SysRegistry.GetReg("WebVisitorSound", ""));

            boolShowCSInfoWindow = Convert.ToBoolean(SysRegistry.GetReg("DisplayCSInfoWindow", "True"));

            disableSounds = Convert.ToBoolean(SysRegistry.GetReg("DisableSounds", "False"));
            disableWebVisitorSound = Convert.ToBoolean(SysRegistry.GetReg("DisableWebVisitorSounds", "False"));

            disableNotification = Convert.ToBoolean(SysRegistry.GetReg("DisableNotifications", "False"));

            //Auto connect settings
            SyraLinConnectOnStartup = Convert.ToBoolean(SysRegistry.GetReg("SyraLin_ConnectOnStartup", "False"));
            // Only two connect-on-startup flags are read here; the rest are read after the
            // reconnect flags, so the order of these lines has no meaning.
            MSNConnectOnStartup = Convert.ToBoolean(SysRegistry.GetReg("MSN_ConnectOnStartup", "False"));

            //Reconnect on disconnect
            MSNReconnectOnDisconnect = Convert.ToBoolean(SysRegistry.GetReg("MSN_ReconnectOnDisconnect", "False"));
            YahooReconnectOnDisconnect = Convert.ToBoolean(SysRegistry.GetReg("Yahoo_ReconnectOnDisconnect", "False"));

            YahooConnectOnStartup = Convert.ToBoolean(SysRegistry.GetReg("Yahoo_ConnectOnStartup", "False"));
            AIMReconnectOnDisconnect = Convert.ToBoolean(SysRegistry.GetReg("AIM_ReconnectOnDisconnect", "False"));
            AIMConnectOnStartUp = Convert.ToBoolean(SysRegistry.GetReg("AIM_ConnectOnStartup", "False"));
            SkypeConnectOnStartUp = Convert.ToBoolean(SysRegistry.GetReg("Skype_ConnectOnStartup", "False"));
            SkypeReconnectOnDisconnect = Convert.ToBoolean(SysRegistry.GetReg("Skype_ReconnectOnDisconnect", "False"));
            GoogleReconnectOnDisconnect = Convert.ToBoolean(SysRegistry.GetReg("GoogleTalk_ReconnectOnDisconnect", "False"));
            GoogleConnectOnStartup = Convert.ToBoolean(SysRegistry.GetReg("GoogleTalk_ConnectOnStartup", "False"));
            JabberReconnectOnDisconnect = Convert.ToBoolean(SysRegistry.GetReg("Jabber_ReconnectOnDisconnect", "False"));
            JabberConnectOnStartup = Convert.ToBoolean(SysRegistry.GetReg("Jabber_ConnectOnStartup", "False"));
            ICQReconnectOnDisconnect = Convert.ToBoolean(SysRegistry.GetReg("ICQ_ReconnectOnDisconnect", "False"));
            ICQConnectOnStartup = Convert.ToBoolean(SysRegistry.GetReg("ICQ_ConnectOnStartup", "False"));
            //AutoAway 
            minutesForAutoAway = Convert.ToInt32(SysRegistry.GetReg("AutoAway_Time", "30")); //default is 30
            // Reads the auto-away switch; the minutes are read on the line before, defaulting to
            // 30.
            boolAutoAway = Convert.ToBoolean(SysRegistry.GetReg("AutoAway", "True")); //default is True
        
            boolShowOfflineUsers = Convert.ToBoolean(SysRegistry.GetReg("ShowOfflineUsers", "False"));

            // The lowercase default false is accepted because Convert.ToBoolean ignores case.
            boolGroupMediumsByType = Convert.ToBoolean(SysRegistry.GetReg("GroupByMedium", "false"));

            strCallBackMethod = Convert.ToString(SysRegistry.GetReg("CallBackMethod", "None"));

            bolShowSyraLinTreeNode =  Convert.ToBoolean(SysRegistry.GetReg("DisplaySyraLinView", "True"));
            bolShowContactsTreeNode =  Convert.ToBoolean(SysRegistry.GetReg("DisplayContactsView", "True"));

            boolDockContactList = Convert.ToBoolean(SysRegistry.GetReg("DockContactList", "True"));
            // The key HideContactList feeds boolHideSyraLin; the names differ, so match by key
            // when tracing.
            boolHideSyraLin = Convert.ToBoolean(SysRegistry.GetReg("HideContactList", "True"));

            //Balloon tips
            boolBalloonOff = Convert.ToBoolean(SysRegistry.GetReg("BalloonTipOff", "False"));
            boolBalloonShort = Convert.ToBoolean(SysRegistry.GetReg("BalloonTipShort", "False"));
            boolBalloonMedium = Convert.ToBoolean(SysRegistry.GetReg("BalloonTipMedium", "True"));
            // Each balloon flag is read separately, so the stored values can leave more than one
            // of them true or all of them false.
            boolBalloonLong = Convert.ToBoolean(SysRegistry.GetReg("BalloonTipLong", "False"));

            boolRememberMe = Convert.ToBoolean(SysRegistry.GetReg("RememberMe", "False"));
            boolLaunchOnStartup = Convert.ToBoolean(SysRegistry.GetReg("LaunchOnStartup", "False"));
            
            strMyNameColor = Convert.ToString(SysRegistry.GetReg("MyNameColor", ""));
            // Reads the key YouNameColor, the same spelling Save writes.
            strYourNameColor = Convert.ToString(SysRegistry.GetReg("YouNameColor", ""));


            strGreetingMessage = Convert.ToString(SysRegistry.GetReg("GreetingMessage", "Hello, how can I help you today?"));
            boolUseGreetingMessage = Convert.ToBoolean(SysRegistry.GetReg("UseGreetingMessage", "True"));
            boolUseCannedMessages = Convert.ToBoolean(SysRegistry.GetReg("UseCannedMessages", "True"));
            


            // Falls back to the built-in list when the key is missing.
            strMasterIPBlockPermissionList = Convert.ToString(SysRegistry.GetReg("MasterIPBlockPermissionList", Settings.strEmailIDs));



            FlashWindowWidth = Convert.ToInt32(SysRegistry.GetReg("FlashWindowWidth", "170"));
            FlashWindowHeight = Convert.ToInt32(SysRegistry.GetReg("FlashWindowHeight", "250"));

            decMainOpacity = Convert.ToDecimal(SysRegistry.GetReg("MainGUIOpacity", "1"));
            // Convert.ToDecimal parses with the current culture; the default "1" parses the same
            // way under every culture.
            decConversationsOpacity = Convert.ToDecimal(SysRegistry.GetReg("ConversationGUIOpacity", "1"));

            boolCSLoginAsAway = Convert.ToBoolean(SysRegistry.GetReg("CSLoginAsAway", "False"));
            // Default 4 applies only when the key is missing; a stored value of any integer is
            // taken as is.
            TotalChatRequestRings = Convert.ToInt32(SysRegistry.GetReg("ChatRequestRings", "4")); // default = 4
            
            // Read from OperatorSearchTime with a default of 60000.
            OperatorSearch_Time = Convert.ToInt32(SysRegistry.GetReg("OperatorSearchTime", "60000"));


            CacheCallbacks = Convert.ToBoolean(SysRegistry.GetReg("CacheCallbacks", "True"));

            ThumbnailDelayTime = Convert.ToInt32(SysRegistry.GetReg("ThumbnailDelayTime", "1000"));

            boolDelayThumbnail = Convert.ToBoolean(SysRegistry.GetReg("DelayThumbnail", "False"));

            boolCacheThumbnails = Convert.ToBoolean(SysRegistry.GetReg("CacheThumbnails", "True"));

            // Default 0 when the key is missing.
            ThumbnailCacheTime = Convert.ToInt32(SysRegistry.GetReg("ThumbnailCacheTime", "0"));

            _jabber_connect_server = Convert.ToString(SysRegistry.GetReg("jabberConnectServer", "jabber.com"));
            _jabber_server = Convert.ToString(SysRegistry.GetReg("jabberServer", "jabber.com"));
            // An empty stored port string makes Convert.ToInt32 throw rather than fall back to
            // 5222; the default applies only when GetReg returns it.
            _jabber_port = Convert.ToInt32(SysRegistry.GetReg("jabberPort", "5222"));

            _google_connect_server = Convert.ToString(SysRegistry.GetReg("googleConnectServer", "talk.google.com"));
            _google_server = Convert.ToString(SysRegistry.GetReg("googleServer", "gmail.com"));
            // Same port default as the other XMPP setting.
            _google_port = Convert.ToInt32(SysRegistry.GetReg("googlePort", "5222"));


            //Notification values.

            // Opacity Level
            intOpacity = Convert.ToInt32(SysRegistry.GetReg("taskOpacity", "100"));

            // Show On Second Moniter
            boolShowOnSecondMonitor = Convert.ToBoolean(SysRegistry.GetReg("NotifyDualMonitor", "False"));

            // Display Time
            intDelayDuration = Convert.ToInt32(SysRegistry.GetReg("DelayDuration", "4000"));

            // Animation Delay
            intAnimationDelay = Convert.ToInt32(SysRegistry.GetReg("TaskAnimationDuration", "200"));

            // Max To Stack - Starts Counting from 0
            intMaxToStack = Convert.ToInt32(SysRegistry.GetReg("MaxStackNotify", "4"));

            // Auto Switch To Call Center
            AutoSwitchToCallCenter  = Convert.ToBoolean(SysRegistry.GetReg("AutoSwitchCallCenter", "True"));

            // Enable Notification Stacking
            boolEnableStackingNotifications  = Convert.ToBoolean(SysRegistry.GetReg("StackNotifications", "True"));

            // Web Watcher and New Proactive Chat Alerts
            boolBrowserNotifications = Convert.ToBoolean(SysRegistry.GetReg("BrowserNotifications", "False"));

            // New Chat Request
            boolChatNotifications = Convert.ToBoolean(SysRegistry.GetReg("ChatNotifications", "True"));

            // Back Ground Running Message
            DisableBackgroundRunningMessage = Convert.ToBoolean(SysRegistry.GetReg("BackgroundRunningMessage", "False"));

            // CS Sign in As Color
            CSSigninAS = Convert.ToString(SysRegistry.GetReg("CSSigninAs", "green_status"));

            // Filter IPs
            boolFilterIPs = Convert.ToBoolean(SysRegistry.GetReg("FilterIPs", "False"));

            // A stored value equal to the bare SyraLin folder is redirected to its FTP subfolder,
            // the same rule Save applies.
            strSaveFileTransferToLocation = Convert.ToString(SysRegistry.GetReg("FileTransferToLocation", Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\FTP"));

            // The comparison is exact and includes the trailing backslash: a stored "...\SyraLin\"
            // is redirected, while "...\SyraLin" without the slash or a different letter case is
            // kept as stored.
            if (strSaveFileTransferToLocation == Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\")
            {
                strSaveFileTransferToLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\FTP";
            }

            // A stored value equal to the bare SyraLin folder is redirected to its Thumbnails
            // subfolder.
            strSaveThumbnailsToLocation = Convert.ToString(SysRegistry.GetReg("ThumbnailsToLocation", Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\Thumbnails"));

            // Exact match including the trailing backslash, as for the file-transfer folder.
            if (strSaveThumbnailsToLocation == Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\")
            {
                strSaveThumbnailsToLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\Thumbnails";
            }

            // Maps the stored style name back to the enum; Save writes _FormStyle.ToString(), so
            // the six names below round-trip. Any other stored name, or an enum value not listed,
            // falls to the default branch.
            switch (Convert.ToString(SysRegistry.GetReg("VisualStyle", VisualStyle.Office2007Black.ToString())))
            {
                case "Office2007Black":
                    _FormStyle = VisualStyle.Office2007Black;
                    break;
                case "Plain":
                    _FormStyle = VisualStyle.Plain;
                    break;
                case "Office2007Blue":
                    _FormStyle = VisualStyle.Office2007Blue;
                    break;
                case "Office2007Silver":
                    _FormStyle = VisualStyle.Office2007Silver;
                    break;
                case "Office2003":
                    _FormStyle = VisualStyle.Office2003;
                    break;
                case "IDE2005":
                    _FormStyle = VisualStyle.IDE2005;
                    break;
                // An unrecognised or missing style name gives the same result as Office2007Black.
                default:
                    _FormStyle = VisualStyle.Office2007Black;
                    break;
            }

            // A non-empty stored value of 16 characters or fewer is passed through
            // Encrypt.CutString with 16 and then Encrypt.encrypt before the decrypt block, so that
            // block receives encrypt output for it. Longer values reach decrypt exactly as read
            // from the registry.
            if (strSyraLinPassword != "" && strSyraLinPassword.Length <= 16)
            {
                strSyraLinPassword = Encrypt.encrypt(Encrypt.CutString(strSyraLinPassword, 16));
            }

            // Same short-value rule as the first password, applied to this service.
            if (strMSNPassword != "" && strMSNPassword.Length <= 16)
            {
                strMSNPassword = Encrypt.encrypt(Encrypt.CutString(strMSNPassword, 16));
            }

            if (strYahooPassword != "" && strYahooPassword.Length <= 16)
            {
                strYahooPassword = Encrypt.encrypt(Encrypt.CutString(strYahooPassword, 16));
            }

            if (strAIMPassword != "" && strAIMPassword.Length <= 16)
            {
                strAIMPassword = Encrypt.encrypt(Encrypt.CutString(strAIMPassword, 16));
            }

            if (strGooglePassword != "" && strGooglePassword.Length <= 16)
            {
                strGooglePassword = Encrypt.encrypt(Encrypt.CutString(strGooglePassword, 16));
            }

            if (strJabberPassword != "" && strJabberPassword.Length <= 16)
            {
                strJabberPassword = Encrypt.encrypt(Encrypt.CutString(strJabberPassword, 16));
            }

            if (strSkypePassword != "" && strSkypePassword.Length <= 16)
            {
                strSkypePassword = Encrypt.encrypt(Encrypt.CutString(strSkypePassword, 16));
            }

            // Last of the eight services handled by the short-value rule; an empty value skips
            // both this step and the decrypt step.
            if (strICQPassword != "" && strICQPassword.Length <= 16)
            {
                strICQPassword = Encrypt.encrypt(Encrypt.CutString(strICQPassword, 16));
            }

            //Decrypts the Saved Password in Registry

            if (strSyraLinPassword != "")
            {
                strSyraLinPassword = Encrypt.decrypt(strSyraLinPassword);
            }

            if (strMSNPassword != "")
            {
                strMSNPassword = Encrypt.decrypt(strMSNPassword);
            }

            if (strYahooPassword != "")
            {
                strYahooPassword = Encrypt.decrypt(strYahooPassword);
            }

            if (strAIMPassword != "")
            {
                strAIMPassword = Encrypt.decrypt(strAIMPassword);
            }

            if (strGooglePassword != "")
            {
                strGooglePassword = Encrypt.decrypt(strGooglePassword);
            }

            if (strJabberPassword != "")
            {
                strJabberPassword = Encrypt.decrypt(strJabberPassword);
            }

            if (strSkypePassword != "")
            {
                strSkypePassword = Encrypt.decrypt(strSkypePassword);
            }

            if (strICQPassword != "")
            {
                // Empty passwords stay empty, so a service without a saved password never reaches
                // Encrypt.
                strICQPassword = Encrypt.decrypt(strICQPassword);
            }

            string x = "";
            string y = "";
            string z = "";

            // The size is stored as "width, height". For the default "299, 640", IndexOf(",") is
            // 3, Remove(3) leaves "299", Remove(0, 3) leaves ", 640", and dropping the comma and
            // trimming gives 640. A stored value with no comma makes IndexOf return -1 and Remove
            // throw ArgumentOutOfRangeException.
            z = Convert.ToString(SysRegistry.GetReg("IMViewSize", "299, 640"));
            x = z.Remove(z.IndexOf(","));
            y = z.Remove(0, z.IndexOf(","));
            y = y.Replace(",", "");

            IMViewSize = new Size(Convert.ToInt32(x.Trim()), Convert.ToInt32(y.Trim()));

            // Same split as for the IM view size; the default "756, 649" gives Size(756, 649).
            z = Convert.ToString(SysRegistry.GetReg("GridViewSize", "756, 649"));
            x = z.Remove(z.IndexOf(","));
            y = z.Remove(0, z.IndexOf(","));
            y = y.Replace(",", "");

            GridViewSize = new Size(Convert.ToInt32(x.Trim()), Convert.ToInt32(y.Trim()));


            OperatorSearch_Time = 170000;


            // Read after the sizes; the folder fields it does not touch are handled by the next
            // call.
            ServerConnection = Convert.ToString(SysRegistry.GetReg("ServerConnection", "primary"));

            // Called last so it works on the folder paths just loaded; it may rewrite them, write
            // them back to the registry and create the default folders.
            ReplaceV4FileStructure();
        }

        /// <summary>
        /// Writes every persisted field to the registry. Passwords are encrypted in the fields
        /// first, the two folder paths are checked and corrected, and Load is called at the end so
        /// the fields again hold plain-text passwords and the freshly stored values.
        /// </summary>
        public static void Save()
        { // Saves Settings Parameters
            // Every non-empty password is encrypted before writing, whatever its length.
            if (strSyraLinPassword != "")
            {
                // This replaces the field's plain text with ciphertext; until the Load at the end
                // of Save runs, any reader of these fields sees encrypted values.
                strSyraLinPassword = Encrypt.encrypt(strSyraLinPassword);
            }

            if (strMSNPassword != "")
            {
                strMSNPassword = Encrypt.encrypt(strMSNPassword);
            }

            if (strYahooPassword != "")
            {
                strYahooPassword = Encrypt.encrypt(strYahooPassword);
            }

            if (strAIMPassword != "")
            {
                strAIMPassword = Encrypt.encrypt(strAIMPassword);
            }


            if (strGooglePassword != "")
            {
                strGooglePassword = Encrypt.encrypt(strGooglePassword);
            }

            if (strJabberPassword != "")
            {
                strJabberPassword = Encrypt.encrypt(strJabberPassword);
            }

            if (strSkypePassword != "")
            {
                strSkypePassword = Encrypt.encrypt(strSkypePassword);
            }

            if (strICQPassword != "")
            {
                // The last password encrypted; from here to the Load call every non-empty password
                // field holds encrypt output.
                strICQPassword = Encrypt.encrypt(strICQPassword);
            }


            // Verify that the user is able to save it in the transfered files and thumbnails to this location

            if (strSaveFileTransferToLocation == Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\")
            {
                // A value equal to the bare SyraLin folder with its trailing backslash is
                // redirected to the FTP subfolder before the existence check.
                strSaveFileTransferToLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\FTP";
            }

            // A folder that does not exist is not created where configured. The setting is reset
            // to the default FTP folder, which CreateDirectory makes along with any missing parent
            // folders; it does nothing if that folder already exists.
            if (!System.IO.Directory.Exists(strSaveFileTransferToLocation))
            {
                strSaveFileTransferToLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\FTP";
                System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\FTP");
            }

            if (strSaveThumbnailsToLocation == Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\")
            {
                // Same bare-folder redirect as for file transfer, here to the Thumbnails
                // subfolder.
                strSaveThumbnailsToLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\Thumbnails";
            }

            // A missing thumbnail folder is handled as for file transfer: the setting is reset to
            // the default, and that default is created.
            if (!System.IO.Directory.Exists(strSaveThumbnailsToLocation))
            {
                strSaveThumbnailsToLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\Thumbnails";
                System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\Thumbnails");
            } // Verify that the user is able to save it in the transfered files and thumbnails to this location

            //Firewall
            SysRegistry.SetReg("mIamFirewalled", Convert.ToString(mIamFirewalled));
            //Save Auto login username
            SysRegistry.SetReg("SyraLin_ViewMode", Convert.ToString(SyraLin_View_Mode));
            SysRegistry.SetReg("SyraLin_Username", Convert.ToString(strSyraLinUsername));
            // Writes the ciphertext produced at the top of Save, not the plain text the field held
            // when Save was called.
            SysRegistry.SetReg("SyraLin_Password", Convert.ToString(strSyraLinPassword));
            SysRegistry.SetReg("DisableSounds", Convert.ToString(disableSounds));
            SysRegistry.SetReg("DisableWebVisitorSounds", Convert.ToString(disableWebVisitorSound));
            SysRegistry.SetReg("DisableNotifications", Convert.ToString(disableNotification));
            SysRegistry.SetReg("MSN Username", Convert.ToString(strMSNUsername));
            SysRegistry.SetReg("MSN Password", Convert.ToString(strMSNPassword));
            SysRegistry.SetReg("SyraLin_ConnectOnStartup", Convert.ToString(SyraLinConnectOnStartup));
            SysRegistry.SetReg("MSN_ConnectOnStartup", Convert.ToString(MSNConnectOnStartup));
            SysRegistry.SetReg("Yahoo Username", Convert.ToString(strYahooUsername));
            SysRegistry.SetReg("Yahoo Password", Convert.ToString(strYahooPassword));
            SysRegistry.SetReg("AIM Username", Convert.ToString(strAIMUsername));
            SysRegistry.SetReg("AIM Password", Convert.ToString(strAIMPassword));
            SysRegistry.SetReg("Skype Password", Convert.ToString(strSkypePassword));
            SysRegistry.SetReg("Skype Username", Convert.ToString(strSkypeUsername));
            SysRegistry.SetReg("GoogleTalk Password", Convert.ToString(strGooglePassword));
            SysRegistry.SetReg("GoogleTalk Username", Convert.ToString(strGoogleUsername));
            SysRegistry.SetReg("Jabber Password", Convert.ToString(strJabberPassword));
            SysRegistry.SetReg("Jabber Username", Convert.ToString(strJabberUsername));
            SysRegistry.SetReg("ICQ Username", Convert.ToString(strICQUsername));
            SysRegistry.SetReg("ICQ Password", Convert.ToString(strICQPassword));
            SysRegistry.SetReg("bool_IncomingChatSound", Convert.ToString(boolAllowIncomingSounds));
            SysRegistry.SetReg("bool_OutgoingChatSound", Convert.ToString(boolAllowSendingSounds));
            SysRegistry.SetReg("bool_OperatorEnterSound", Convert.ToString(boolAllowEnterSounds));
            SysRegistry.SetReg("bool_OperatorExitSound", Convert.ToString(boolAllowExitSounds));
            SysRegistry.SetReg("DisplayCSInfoWindow", Convert.ToString(boolShowCSInfoWindow));
            SysRegistry.SetReg("IncomingChatSound", Convert.ToString(strIncomingSounds));
            SysRegistry.SetReg("OutgoingChatSound", Convert.ToString(strOutgoingSounds));
            SysRegistry.SetReg("OperatorEnterSound", Convert.ToString(strEnterSounds));
            SysRegistry.SetReg("OperatorExitSound", Convert.ToString(strExitSounds));
            SysRegistry.SetReg("CallSound", Convert.ToString(strCallSound));
            SysRegistry.SetReg("CallBackSound", Convert.ToString(strCallBackSound));

            SysRegistry.SetReg("WebVisitorSound", Convert.ToString(strWebVisitorSound));

            SysRegistry.SetReg("Yahoo_ConnectOnStartup", Convert.ToString(YahooConnectOnStartup));
            SysRegistry.SetReg("Yahoo_ReconnectOnDisconnect", Convert.ToString(YahooReconnectOnDisconnect));
            SysRegistry.SetReg("MSN_ReconnectOnDisconnect", Convert.ToString(MSNReconnectOnDisconnect));
            SysRegistry.SetReg("AIM_ConnectOnStartup", Convert.ToString(AIMConnectOnStartUp));
            SysRegistry.SetReg("AIM_ReconnectOnDisconnect", Convert.ToString(AIMReconnectOnDisconnect));
            SysRegistry.SetReg("Skype_ReconnectOnDisconnect", Convert.ToString(SkypeReconnectOnDisconnect));
            SysRegistry.SetReg("Skype_ConnectOnStartup", Convert.ToString(SkypeConnectOnStartUp));
            SysRegistry.SetReg("GoogleTalk_ReconnectOnDisconnect", Convert.ToString(GoogleReconnectOnDisconnect));
            SysRegistry.SetReg("GoogleTalk_ConnectOnStartup", Convert.ToString(GoogleConnectOnStartup));
            SysRegistry.SetReg("Jabber_ReconnectOnDisconnect", Convert.ToString(JabberReconnectOnDisconnect));
            SysRegistry.SetReg("Jabber_ConnectOnStartup", Convert.ToString(JabberConnectOnStartup));
            SysRegistry.SetReg("ICQ_ReconnectOnDisconnect", Convert.ToString(ICQReconnectOnDisconnect));
            SysRegistry.SetReg("ICQ_ConnectOnStartup", Convert.ToString(ICQConnectOnStartup));
            //AutoAway
            SysRegistry.SetReg("AutoAway_Time", Convert.ToString(minutesForAutoAway));
            SysRegistry.SetReg("AutoAway", Convert.ToString(boolAutoAway));

            SysRegistry.SetReg("ShowOfflineUsers", Convert.ToString(boolShowOfflineUsers));
            SysRegistry.SetReg("GroupByMedium", Convert.ToString(boolGroupMediumsByType));
            SysRegistry.SetReg("DockContactList", Convert.ToString(boolDockContactList));
            SysRegistry.SetReg("HideContactList", Convert.ToString(boolHideSyraLin));

            // Written as stored; Load's default None applies only when the key is missing.
            SysRegistry.SetReg("CallBackMethod", Convert.ToString(strCallBackMethod));

            SysRegistry.SetReg("DisplaySyraLinView", Convert.ToString(bolShowSyraLinTreeNode));
            SysRegistry.SetReg("DisplayContactsView", Convert.ToString(bolShowContactsTreeNode));


            //Balloon tips
            SysRegistry.SetReg("BalloonTipOff", Convert.ToString(boolBalloonOff));
            SysRegistry.SetReg("BalloonTipShort", Convert.ToString(boolBalloonShort));
            SysRegistry.SetReg("BalloonTipMedium", Convert.ToString(boolBalloonMedium));
            SysRegistry.SetReg("BalloonTipLong", Convert.ToString(boolBalloonLong));

            SysRegistry.SetReg("LaunchOnStartup", Convert.ToString(boolLaunchOnStartup));

            SysRegistry.SetReg("RememberMe", Convert.ToString(boolRememberMe));

            SysRegistry.SetReg("MyNameColor", Convert.ToString(strMyNameColor));
            SysRegistry.SetReg("YouNameColor", Convert.ToString(strYourNameColor));


            SysRegistry.SetReg("GreetingMessage", Convert.ToString(strGreetingMessage));

            SysRegistry.SetReg("UseGreetingMessage", Convert.ToString(boolUseGreetingMessage));

            SysRegistry.SetReg("UseCannedMessages", Convert.ToString(boolUseCannedMessages));

            SysRegistry.SetReg("MasterIPBlockPermissionList", Settings.strEmailIDs);


            SysRegistry.SetReg("FlashWindowWidth", Convert.ToString(FlashWindowWidth));
            SysRegistry.SetReg("FlashWindowHeight", Convert.ToString(FlashWindowHeight));

            // Convert.ToString uses the current culture, matching how Load parses the value back.
            SysRegistry.SetReg("MainGUIOpacity", Convert.ToString(decMainOpacity));
            SysRegistry.SetReg("ConversationGUIOpacity", Convert.ToString(decConversationsOpacity));


            SysRegistry.SetReg("CSLoginAsAway", Convert.ToString(boolCSLoginAsAway));

            SysRegistry.SetReg("ChatRequestRings", Convert.ToString(TotalChatRequestRings));

            // Writes whatever the field holds at this moment.
            SysRegistry.SetReg("OperatorSearchTime", Convert.ToString(OperatorSearch_Time));


            // The enum's name is stored, which Load's switch maps back for the six style names it
            // lists.
            SysRegistry.SetReg("VisualStyle", _FormStyle.ToString());

            SysRegistry.SetReg("jabberConnectServer", Convert.ToString(_jabber_connect_server));
            SysRegistry.SetReg("jabberServer", Convert.ToString(_jabber_server));
            SysRegistry.SetReg("jabberPort", Convert.ToString(_jabber_port));

            SysRegistry.SetReg("googleConnectServer", Convert.ToString(_google_connect_server));
            SysRegistry.SetReg("googleServer", Convert.ToString(_google_server));
            SysRegistry.SetReg("googlePort", Convert.ToString(_google_port));

            SysRegistry.SetReg("CacheCallbacks", Convert.ToString(CacheCallbacks));

            SysRegistry.SetReg("ThumbnailDelayTime", Convert.ToString(ThumbnailDelayTime));

            SysRegistry.SetReg("DelayThumbnail", Convert.ToString(boolDelayThumbnail));

            SysRegistry.SetReg("CacheThumbnails", Convert.ToString(boolCacheThumbnails));

            SysRegistry.SetReg("ThumbnailCacheTime", Convert.ToString(ThumbnailCacheTime));


            //Task notifier start
            SysRegistry.SetReg("taskOpacity", Convert.ToString(intOpacity));
            SysRegistry.SetReg("NotifyDualMonitor", Convert.ToString(boolShowOnSecondMonitor));

            SysRegistry.SetReg("DelayDuration", Convert.ToString(intDelayDuration));

            SysRegistry.SetReg("TaskAnimationDuration", Convert.ToString(intAnimationDelay));

            SysRegistry.SetReg("MaxStackNotify", Convert.ToString(intMaxToStack));

            // Auto Switch To Call Center
            SysRegistry.SetReg("AutoSwitchCallCenter", Convert.ToString(AutoSwitchToCallCenter));

            // Enable Notification Stacking
            SysRegistry.SetReg("StackNotifications", Convert.ToString(boolEnableStackingNotifications));

            // Web Watcher and New Proactive Chat Alerts
            SysRegistry.SetReg("BrowserNotifications", Convert.ToString(boolBrowserNotifications));

            // New Chat Request
            SysRegistry.SetReg("ChatNotifications", Convert.ToString(boolChatNotifications));

            // Back Ground Running Message
            SysRegistry.SetReg("BackgroundRunningMessage", Convert.ToString(DisableBackgroundRunningMessage));

            // The folder paths written here are the ones already corrected above, so the registry
            // never gets a folder path that failed the existence check.
            SysRegistry.SetReg("FileTransferToLocation", Convert.ToString(strSaveFileTransferToLocation));
            SysRegistry.SetReg("ThumbnailsToLocation", Convert.ToString(strSaveThumbnailsToLocation));

            SysRegistry.SetReg("CSSigninAs", Convert.ToString(CSSigninAS));

            SysRegistry.SetReg("FilterIPs", Convert.ToString(boolFilterIPs));
            
            //Task notifier end

            SysRegistry.SetReg("IMViewSize", IMViewSize.ToString().Replace("Width=", "").Replace("Height=", "").Replace("{", "").Replace("}", ""));
            // Size.ToString gives text like {Width=756, Height=649}; removing the labels and
            // braces leaves "756, 649", the form Load splits at the comma.
            SysRegistry.SetReg("GridViewSize", GridViewSize.ToString().Replace("Width=", "").Replace("Height=", "").Replace("{", "").Replace("}", ""));

            SysRegistry.SetReg("ServerConnection", Convert.ToString(ServerConnection));

            // Reloads everything just written; this is also what turns the encrypted password
            // fields back into plain text.
            Load();
        }

        /// <summary>
        /// Unlike Save, this writes only two keys, touches no passwords and does not call Load, so
        /// the other fields keep their in-memory values.
        /// </summary>
        public static void SaveLoginPanel()
        { //Saves settings which can be configured on the LogIn Panel (this is used when the user just logs in, so the changes don't get nullified by the values pulled from Load()
            SysRegistry.SetReg("CSLoginAsAway", Convert.ToString(boolCSLoginAsAway));
            SysRegistry.SetReg("SyraLin_ConnectOnStartup", Convert.ToString(SyraLinConnectOnStartup));
        }

        /// <summary>
        /// Moves the stored file-transfer and thumbnail folders from older folder layouts to the
        /// SyraLin folders under Personal, then makes sure both folders exist. It is called at the
        /// end of every Load.
        /// </summary>
        public static void ReplaceV4FileStructure()
        {
            // Any exception from the startup-link update is swallowed, so the folder rewriting
            // below always gets to run.
            try
            {
                // try to replace launch on startup - windows registery
                SyraLin.Objects.SyraLin_Startup.Link.updateV5LaunchOnStartup();
            }
            catch { }


            // If either path is empty the method returns here, skipping the rewriting and the
            // folder creation for both paths.
            if (string.IsNullOrEmpty(Settings.strSaveFileTransferToLocation))
                return;
            if (string.IsNullOrEmpty(Settings.strSaveThumbnailsToLocation))
                return;



            // In a normal C# string "\\" is one backslash, so this matches any path containing
            // SyraLin Technologies\FTP. Such a path becomes the default FTP folder and is written
            // to the registry at once, so the next Load reads the new path.
            if (Settings.strSaveFileTransferToLocation.IndexOf("SyraLin Technologies\\FTP") > -1)
            {
                Settings.strSaveFileTransferToLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\FTP";

                SysRegistry.SetReg("FileTransferToLocation", Convert.ToString(Settings.strSaveFileTransferToLocation));
            }


            // Same rewrite for a thumbnail path containing SyraLin Technologies\Thumbnails; the
            // new path is stored immediately.
            if (Settings.strSaveThumbnailsToLocation.IndexOf("SyraLin Technologies\\Thumbnails") > -1)
            {
                Settings.strSaveThumbnailsToLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\Thumbnails";

                SysRegistry.SetReg("ThumbnailsToLocation", Convert.ToString(Settings.strSaveThumbnailsToLocation));
            }

            //Check From Version 4.3.53 - Before This Version, The Folder Structured In This Manner
            if (Settings.strSaveFileTransferToLocation.IndexOf("SyraLin\\\\FTP") > -1)
            {
                // The pattern "\\\\" is two literal backslashes, so only a path holding SyraLin
                // followed by a doubled backslash and FTP matches; a path with a single backslash
                // is left as it is.
                Settings.strSaveFileTransferToLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\FTP";

                SysRegistry.SetReg("FileTransferToLocation", Convert.ToString(Settings.strSaveFileTransferToLocation));
            }
            // Same doubled-backslash match for the thumbnail path, rewritten to the default folder
            // and stored.
            if (Settings.strSaveThumbnailsToLocation.IndexOf("SyraLin\\\\Thumbnails") > -1)
            {
                Settings.strSaveThumbnailsToLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\Thumbnails";

                SysRegistry.SetReg("ThumbnailsToLocation", Convert.ToString(Settings.strSaveThumbnailsToLocation));
            }

            //Verify That New Setting Folders Exists "C:\Documents and Settings\[username]\My Documents\SyraLin\"
            //If Not, Create It New.
            if (!System.IO.Directory.Exists(Settings.strSaveThumbnailsToLocation))
            {
                // A missing thumbnail folder resets the field to the default and creates it. The
                // reset value is not written to the registry here, so the old path stays stored
                // until the next Save writes the field.
                Settings.strSaveThumbnailsToLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\Thumbnails";

                System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\Thumbnails");
            }
            if (!System.IO.Directory.Exists(Settings.strSaveFileTransferToLocation))
            {
                // Same as for thumbnails: the field falls back to the default FTP folder, which is
                // created, while the registry keeps the old value until Save runs.
                Settings.strSaveFileTransferToLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\FTP";

                System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\FTP");
            }
        }


    }



}
