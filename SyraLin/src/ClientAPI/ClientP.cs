/*
 * Keeps three XMPP client connections open for an operator console: account, web visitor and web
 * chat. It answers each server's authentication challenge and turns the typed elements in incoming
 * messages into .NET events, while caching websites, operators, departments, B2B operators,
 * features, visitors and chat requests in in-memory lists. Login opens the account connection, and
 * a passed auth reply starts that connection's 60-second ping. A later WebVisitorServerLogin
 * notice opens the visitor and chat connections, and each is marked online as soon as its
 * credentials go out. Outgoing calls wrap one element in a Message and send it on one connection;
 * the three Send helpers turn a failed send into that connection's Down event and stop its ping.
 * The ReLogin methods schedule reconnect timers that act at most once per 30 seconds, and LogOff
 * silences disconnect events, closes all three sockets and nulls the connections for good.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Timers;
using agsXMPP;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.client;
using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Text.RegularExpressions;

namespace SyraLin.ClientAPI
{
    /// <summary>
    /// Keeps three XMPP connections (account, web visitor, web chat) and caches the lists built
    /// from their messages. Every event is raised without a null check. In the message handlers, a
    /// missing subscriber throws, the catch logs or swallows it, and the rest of that message is
    /// skipped. Timer events run on thread-pool threads.
    /// </summary>
    public class ClientP : IDisposable
    {
        #region " Delegates "
        /// <summary>
        /// Each delegate below matches one public event. Subscribers run synchronously inside the
        /// handler that raises them, so a slow subscriber delays the rest of that message, and a
        /// throwing one stops it.
        /// </summary>
        public delegate void dgApplicationUpdate(oUpdate AppUpdateData);
        public delegate void dgAccountServerOnline();
        public delegate void dgAccountServerDown();
        public delegate void dgVisitorChatServerOnline();
        public delegate void dgVisitorChatServerDown();
        public delegate void dgWebVisitorServerOnline();
        public delegate void dgWebVisitorServerDown();
        public delegate void dgLoggedIn(oAuth AuthInfo);
        public delegate void dgFailedLogin(oAuth AuthInfo);
        public delegate void dgSetDefaultItems(oDefaults Defaults);
        public delegate void dgAddWebsite(oWebsite Website);
        public delegate void dgRemoveWebsite(oWebsite Website);
        public delegate void dgUpdateWebsite(oWebsite Website);
        public delegate void dgEditingWebsiteStatus(oWebsite Website);
        public delegate void dgGetWebsitesForEditors(oWebsite Website);
        public delegate void dgGetDepartmentsForEditors(oDepartment Department);
        public delegate void dgWalletDataUpdate(oWallet Wallet);
        public delegate void dgAddOperator(oOperator Operator);      //Add new operator to websites chat stats
        public delegate void dgRemoveOperator(oOperator Operator);   //Remove operator from websites chat stats
        public delegate void dgUpdateOperator(oOperator Operator);   //Update operator in websites chat stats
        public delegate void dgEditingOperatorStatus(oOperatorUpdate OperatorInfo); // Update oper. that u edit
        public delegate void dgEditingB2BOperatorStatus(oSyraLinB2BUpdate _B2BOperatorUpdate); // Update oB2B Operator list
        public delegate void dgOperatorPresenceChange(oOperatorPresenceChange OperatorPresenceChange);
        public delegate void dgOperatorUpdateFailed(oOperatorUpdate OperatorInfo);
        public delegate void dgOperatorSalesForceAgentUpdate(oOperatorUpdate OperatorInfo);
        public delegate void dgOperatorChatMessage(oOperatorMessage OperatorChatMessage);
        public delegate void dgOperatorTypingIndicatorChange(oTypingIndicator TypingIndicator);
        public delegate void dgAddDepartment(oDepartment Department);
        public delegate void dgUpdateDepartment(oDepartment Department);
        public delegate void dgRemoveDepartment(oDepartment Department);
        public delegate void dgAddFeatureOnDemand(oFeatureOnDemand FeatureOnDemand);
        public delegate void dgUpdateFeatureOnDemand(oFeatureOnDemand FeatureOnDemand);
        public delegate void dgRemoveFeatureOnDemand(oFeatureOnDemand FeatureOnDemand);
        public delegate void dgStatusNotification(oLoginDataPushNotification Notification);
        public delegate void dgAddSyraLinB2bOperator(oSyraLinB2BOperator SyraLinB2BOperator);
        public delegate void dgRemoveSyraLinB2bOperator(oSyraLinB2BOperator SyraLinB2BOperator);
        public delegate void dgUpdateSyraLinB2bOperator(oSyraLinB2BOperator SyraLinB2BOperator);
        public delegate void dgAddWebVisitor(oWebVisitor WebVisitor);
        public delegate void dgUpdateWebVisitor(oWebVisitor WebVisitor);
        public delegate void dgRemoveWebVisitor(oWebVisitor WebVisitor);
        public delegate void dgAddIconTemplateItem(oIconItem IconTemplateItem);
        public delegate void dgUploadIconTemplate_Completed(oIconItem IconTemplateItem);
        public delegate void dgAddPopupTemplateItem(oPopupItem PopupTemplateItem);
        public delegate void dgUpdatedPopupTemplateItem(oPopupItem PopupTemplateItem);
        public delegate void dgAddConversationWindowTemplate(oWindowDesign _WindowDesign);
        public delegate void dgUpdateConversationWindowTemplate(oWindowDesign _WindowDesign);
        public delegate void dgFileTransferRequested(oFileTransfer FileTransfer);
        public delegate void dgFileTransferCancelled(oFileTransfer FileTransfer);
        public delegate void dgFileTransferAccepted(oFileTransfer FileTransfer);
        public delegate void dgFileTransferRejected(oFileTransfer FileTransfer);
        public delegate void dgFileTransferCompleted(oFileTransfer FileTransfer);
        public delegate void dgFileTransferProgress(oFileTransfer FileTransfer);
        public delegate void dgAddChatRequest(oChatRequest _ChatRequest);
        public delegate void dgRemoveChatRequest(oChatRequest _ChatRequest);
        public delegate void dgUpdateChatRequest(oChatRequest _ChatRequest);
        public delegate void dgChatRequestHelpStatusChange(oChatRequest _ChatRequest);
        public delegate void dgChatRequestOwnershipTaken(oChatRequest _ChatRequest);
        public delegate void dgChatRequestOwnershipTakenByYou(oChatRequestTakeOwnerShip _oChatRequestTakeOwnerShip);
        public delegate void dgChatRequestMessage(oChatRequestMessage _ChatRequestMessage);
        public delegate void dgChatRequestOperatorEngaged(oChatRequest _ChatRequest);
        public delegate void dgChatRequestTransferedConversation(oChatRequest _ChatRequest);
        public delegate void dgUpdateIpContactInfo(oIpContactInfo IpContactInfo);
        public delegate void dgChatRequestTransferConversation(oChatRequest _ChatRequest);
        /// <summary>
        /// The delegates taking an ElementList receive a batch. The handler builds it from a
        /// message's child elements, after removing the first child, and filters some entries out
        /// on the way.
        /// </summary>
        public delegate void dgCallbackRequestUpdate(ElementList _CallBackRequest);
        public delegate void dgAdmistrationMessage(oAdminNotifyMessage _AdminMessage);
        public delegate void dgArchivedConversations(oArchivedConversation _ArchivedConvo);
        public delegate void dgAddChatHistory(oChatHistory ChatHistory);
        public delegate void dgCallBackChatHistory(ElementList _CallBackChatHistoryList);
        public delegate void dgConferenceRoomList(ElementList _ConferenceRoomList);
        public delegate void dgAddConferenceRoom(oConferenceRoom _ConferenceRoom);
        public delegate void dgGetBlockedIPList(ElementList blockedIPs);
        public delegate void dgGetDeletedCallBackList(ElementList deletedCallbackMsgs);
        public delegate void dgExitPoll(ElementList _ExitPoll);
        /// <summary>
        /// Raised for every oAccountCreateResult element on the account connection, passed on
        /// exactly as received.
        /// </summary>
        public delegate void dgAccountCreateResponse(oAccountCreateResult oAccountCreateResult);
        #endregion

        /// <summary>
        /// Raised whenever an oUpdate element arrives on the account connection.
        /// ApplicationUpdateCheck is the method that sends one out.
        /// </summary>
        public event dgApplicationUpdate ApplicationUpdateExists;
        /// <summary>
        /// AccountServerOnline fires only after a passed auth reply during a login.
        /// AccountServerDown comes from socket drops, connection errors, failed logins and failed
        /// account sends.
        /// </summary>
        public event dgAccountServerOnline AccountServerOnline;
        public event dgAccountServerDown AccountServerDown;
        /// <summary>
        /// The chat and visitor Online events are not tied to a server reply. They fire in the
        /// challenge handlers right after the credentials are handed to the send helper.
        /// </summary>
        public event dgVisitorChatServerOnline VisitorChatServerOnline;
        public event dgVisitorChatServerDown VisitorChatServerDown;
        public event dgWebVisitorServerOnline WebVisitorServerOnline;
        public event dgWebVisitorServerDown WebVisitorServerDown;
        /// <summary>
        /// LoggedIn fires for any passed auth reply, whether or not a login is in progress.
        /// FailedLogin fires only while _Login is true.
        /// </summary>
        public event dgLoggedIn LoggedIn;
        public event dgFailedLogin FailedLogin;
        public event dgSetDefaultItems SetDefaultItems;
        /// <summary>
        /// Website, operator, department and B2B events fire from the account connection. Most of
        /// them run before the matching cache change, so their handlers still see the old list.
        /// </summary>
        public event dgAddWebsite AddWebsite;
        public event dgRemoveWebsite RemoveWebsite;
        public event dgUpdateWebsite UpdateWebsite;
        public event dgEditingWebsiteStatus EditingWebsiteStatus;
        public event dgGetWebsitesForEditors GetWebsitesForEditors;
        public event dgGetDepartmentsForEditors GetDepartmentsForEditors;
        public event dgWalletDataUpdate WalletDataUpdate;
        public event dgAddOperator AddOperator;
        public event dgRemoveOperator RemoveOperator;
        public event dgUpdateOperator UpdateOperator;
        public event dgEditingOperatorStatus EditingOperatorStatus;
        public event dgEditingB2BOperatorStatus EditingB2BOperatorStatus;
        public event dgOperatorPresenceChange OperatorPresenceChange;
        public event dgOperatorUpdateFailed OperatorUpdateFailed;
        public event dgOperatorSalesForceAgentUpdate OperatorSalesForceAgentUpdate;
        public event dgOperatorChatMessage OperatorChatMessage;
        public event dgOperatorTypingIndicatorChange OperatorTypingIndicatorChange;
        public event dgAddDepartment AddDepartment;
        public event dgUpdateDepartment UpdateDepartment;
        public event dgRemoveDepartment RemoveDepartment;
        public event dgAddFeatureOnDemand AddFeatureOnDemand;
        public event dgUpdateFeatureOnDemand UpdateFeatureOnDemand;
        public event dgRemoveFeatureOnDemand RemoveFeatureOnDemand;
        public event dgStatusNotification StatusNotification;
        public event dgAddSyraLinB2bOperator AddSyraLinB2bOperator;
        public event dgRemoveSyraLinB2bOperator RemoveSyraLinB2bOperator;
        public event dgUpdateSyraLinB2bOperator UpdateSyraLinB2bOperator;
        /// <summary>
        /// Visitor events come from two sources, the account connection and the visitor connection.
        /// The two apply different rules for Add, Edit and Delete.
        /// </summary>
        public event dgAddWebVisitor AddWebVisitor;
        public event dgUpdateWebVisitor UpdateWebVisitor;
        public event dgRemoveWebVisitor RemoveWebVisitor;
        public event dgAddIconTemplateItem AddIconTemplateItem;
        public event dgUploadIconTemplate_Completed UploadIconTemplateCompleted;
        public event dgAddPopupTemplateItem AddPopupTemplateItem;
        public event dgUpdatedPopupTemplateItem UpdatedPopupTemplateItem;
        public event dgAddConversationWindowTemplate AddConversationWindowTemplate;
        public event dgUpdateConversationWindowTemplate UpdateConversationWindowTemplate;
        public event dgFileTransferRequested FileTransferRequested;
        public event dgFileTransferCancelled FileTransferCancelled;
        public event dgFileTransferAccepted FileTransferAccepted;
        public event dgFileTransferRejected FileTransferRejected;
        public event dgFileTransferCompleted FileTransferCompleted;
        public event dgFileTransferProgress FileTransferProgress;
        /// <summary>
        /// Chat-request events come only from the chat connection. They are raised through
        /// ChatRequestManager and through the stale callback of the stored request wrappers.
        /// </summary>
        public event dgAddChatRequest AddChatRequest;
        public event dgRemoveChatRequest RemoveChatRequest;
        public event dgUpdateChatRequest UpdateChatRequest;
        public event dgChatRequestHelpStatusChange ChatRequestHelpStatusChange;
        public event dgChatRequestOwnershipTaken ChatRequestOwnershipTaken;
        public event dgChatRequestOwnershipTakenByYou ChatRequestOwnershipTakenByYou;
        public event dgChatRequestMessage ChatRequestMessage;
        public event dgChatRequestOperatorEngaged ChatRequestOperatorEngaged;
        public event dgChatRequestTransferedConversation ChatRequestTransferedConversation;
        /// <summary>
        /// Raised for every oIpContactInfo element on the chat connection, whatever the caller sent
        /// with AddIpContactInfo or EditIpContactInfo.
        /// </summary>
        public event dgUpdateIpContactInfo EditIpContactInfodetails;
        public event dgChatRequestTransferConversation ChatRequestTransferConversation;
        public event dgCallbackRequestUpdate CallbackRequestUpdate;
        public event dgAdmistrationMessage AdministrationMessage;
        public event dgArchivedConversations ArchivedConversations;
        public event dgAddChatHistory AddChatHistory;
        public event dgCallBackChatHistory CallBackChatHistory;
        public event dgConferenceRoomList ConferenceRoomList;
        public event dgAddConferenceRoom AddConferenceRoom;
        /// <summary>
        /// Raised only when a blocked-IP batch contains at least one entry whose Option is
        /// "select".
        /// </summary>
        public event dgGetBlockedIPList GetBlockedIPList;
        public event dgGetDeletedCallBackList GetDeletedCallBackList;
        public event dgExitPoll ExitPollDetails;
        public event dgAccountCreateResponse AccountCreateResponse;

        #region " Properties "
        /// <summary>
        /// Public and writable. LogOff sets it and Login clears it. While it is true, socket drops
        /// raise no Down event and the ReLogin methods schedule no reconnect timer.
        /// </summary>
        public bool bolUserDisconnect;
        /// <summary>
        /// Each connection is created once in the constructor and set to null by LogOff. Every
        /// open, send and disconnect in this class goes through these three fields.
        /// </summary>
        private XmppClientConnection objXMPPAccountConnection { get; set; }
        private XmppClientConnection objXMPPWebVisitorConnection { get; set; }
        private XmppClientConnection objXMPPWebChatConnection { get; set; }
        /// <summary>
        /// The constructor fills these host and port pairs. Each Login method copies them onto its
        /// connection every time it opens it.
        /// </summary>
        private string AccountServer_HOST { get; set; }
        private int AccountServer_PORT { get; set; }
        private string WebVisitorServer_HOST { get; set; }
        private int WebVisitorServer_PORT { get; set; }
        private string WebChatServer_HOST { get; set; }
        private int WebChatServer_PORT { get; set; }
        /// <summary>
        /// Set by an oOperator insert whose ID equals user_id. AddNewChatRequest reads its ID for
        /// every new chat request, so it must be set before chat requests arrive.
        /// </summary>
        public oOperator MyOperatorItem { get; set; }

        /// <summary>
        /// These caches are built from account-server messages. Most handlers lock on the list
        /// object itself before changing it, and the public properties hand out the same live
        /// lists.
        /// </summary>
        private ArrayList _Websites;
        private ArrayList _Operators;
        private ArrayList _Departments;
        private ArrayList _B2B;
        private ArrayList _FeatureOnDemands;
        private ArrayList _WebVisitors;
        private ArrayList _FileTransfers;
        /// <summary>
        /// Null until the first oWallet message arrives; after that it holds the most recent one.
        /// </summary>
        private oWallet _Wallet;
        /// <summary>
        /// Created on the first oClientConnection snapshot. It maps UserID to connection text and
        /// is refilled from each snapshot, so it only reflects the latest one.
        /// </summary>
        private Hashtable _OnlineOperators;

        /// <summary>
        /// Holds the UserID from the last passed auth reply received during a login. It is 0 before
        /// any such reply.
        /// </summary>
        public int UserID
        {
            get { return user_id; }
        }

        /// <summary>
        /// Returns the live cached list, not a copy. A caller enumerating it while a handler adds
        /// or removes an entry can get an exception unless it locks on the same list.
        /// </summary>
        public ArrayList Websites
        {
            get { return _Websites; }
        }

        /// <summary>
        /// Holds one entry per operator per website and department pair, so its Count is not the
        /// number of operators; GetOperatorSeatTotal counts distinct IDs instead.
        /// </summary>
        public ArrayList Operators
        {
            get { return _Operators; }
        }

        /// <summary>
        /// Filled from oDepartment inserts and updates; Get replies for editors are not stored
        /// here.
        /// </summary>
        public ArrayList Departments
        {
            get { return _Departments; }
        }

        /// <summary>
        /// Filled only from oSyraLinB2BOperator messages. oSyraLinB2BUpdate messages raise an event
        /// but leave this list unchanged.
        /// </summary>
        public ArrayList Business2Business
        {
            get { return _B2B; }
        }

        /// <summary>
        /// The feature queries further down all read this list. An empty list makes each of them
        /// return false, zero results or null.
        /// </summary>
        public ArrayList FeatureOnDemands
        {
            get { return _FeatureOnDemands; }
        }

        /// <summary>
        /// The live list of cached visitors. It is emptied by visitor-connection errors and by
        /// ReLoginVisitorServer.
        /// </summary>
        public ArrayList WebVisitors
        {
            get { return _WebVisitors; }
        }

        /// <summary>
        /// Returns the wallet from the latest oWallet message, or null before any arrives.
        /// </summary>
        public oWallet Wallet
        {
            get { return _Wallet; }
        }

        /// <summary>
        /// Becomes true once the visitor credentials have been passed to the send helper. Only the
        /// visitor connection's two error handlers set it back to false.
        /// </summary>
        public bool WebVisitorServerConnected
        {
            get { return _vserver_loggedIn; }
        }

        /// <summary>
        /// Set true after the chat credentials are sent. Only the chat connection's error handlers
        /// set it false; a plain disconnect or CServerIsDown leaves it true.
        /// </summary>
        public bool VisitorChatServerConnected
        {
            get { return _cserver_loggedIn; }
        }

        /// <summary>
        /// Set true by a passed auth reply during a login and cleared by a failed reply or
        /// ServerIsDown. The account error handlers raise AccountServerDown but leave this flag as
        /// it was.
        /// </summary>
        public bool AccountServerConnected
        {
            get { return _aserver_loggedIn; }
        }

        /// <summary>
        /// Stored by Login and resent in every challenge answer on all three connections, including
        /// the answers sent during reconnects.
        /// </summary>
        private string username = "";
        private string password = "";
        private string _app_version = "";
        /// <summary>
        /// One timestamp per server. Each is written only by its own reconnect timer handler and
        /// compared with the current time on every tick.
        /// </summary>
        private DateTime ASrvr_LastConnAttempt = DateTime.MinValue;
        private DateTime WVSrvr_LastConnAttempt = DateTime.MinValue;
        private DateTime WCSrvr_LastConnAttempt = DateTime.MinValue;
        #endregion

        #region " Timers "
        /// <summary>
        /// Idle-check timers that send an oPing on their connection once a minute while pinging is
        /// allowed. Each works together with an AllowPing flag further down.
        /// </summary>
        private System.Timers.Timer timerAccountServerIdleCheck;
        private System.Timers.Timer timerVisitorServerIdleCheck;
        private System.Timers.Timer timerChatServerIdleCheck;
        /// <summary>
        /// The presence sent in every challenge answer. Login sets it, and ReLoginAccountServer
        /// sets it too, turning Offline into Available.
        /// </summary>
        private UserPresence _MyPresence;
        private bool _loggedIn;
        private int user_id;
        private bool _aserver_loggedIn;
        private bool _vserver_loggedIn;
        private bool _cserver_loggedIn;
        private bool _cserver_reconnecting;
        /// <summary>
        /// Decides two things: how an account challenge is answered and whether a failed auth reply
        /// raises FailedLogin. Login and LoginAccountServer set it; ConnectOnly, account errors,
        /// ServerIsDown and a failed reply clear it.
        /// </summary>
        private bool _Login = false;
        /// <summary>
        /// Gates oWebVisitor messages on the account connection. Login and Dispose clear it, while
        /// LoginAccountServer and the InitialWebVisitorsLoaded notice set it.
        /// </summary>
        private bool _InitialVisitorsLoaded;
        private int v_server_down_times = 0;
        private int c_server_down_times = 0;

        #endregion

        #region " Constructors "
        /// <summary>
        /// Stores the hosts and ports, creates the empty caches and three stopped ping timers, and
        /// wires each connection's message, error, socket-error and disconnect handlers. Nothing is
        /// opened until a Login method or ConnectOnly is called.
        /// </summary>
        public ClientP(string account_server_ip, int account_server_port, string chat_server_ip, int chat_server_port, string visitor_server_ip, int visitor_server_port, bool mIsBehindFirewall)
        {
            RegisterAPIObjects.Register();
            // Each host argument goes to its own connection: account to account, chat to web chat,
            // visitor to web visitor.
            this.AccountServer_HOST = account_server_ip;
            this.WebChatServer_HOST = chat_server_ip;
            this.WebVisitorServer_HOST = visitor_server_ip;

            // Behind a firewall all three connections use port 80; otherwise they use the standard
            // XMPP client port 5222.
            if (mIsBehindFirewall)
            {
                this.AccountServer_PORT = 80;
                this.WebChatServer_PORT = 80;
                this.WebVisitorServer_PORT = 80;
            }
            else
            {
                this.AccountServer_PORT = 5222;
                this.WebChatServer_PORT = 5222;
                this.WebVisitorServer_PORT = 5222;
            }

            // The chat-request list is created here as well. Unlike the other caches, Dispose
            // leaves it in place.
            this._Websites = new ArrayList();
            this._Operators = new ArrayList();
            this._Departments = new ArrayList();
            this._B2B = new ArrayList();
            this._FeatureOnDemands = new ArrayList();
            this._WebVisitors = new ArrayList();
            this._FileTransfers = new ArrayList();
            this._CurrentChatRequests = new ArrayList();

            // A System.Timers.Timer raises Elapsed on a thread-pool thread, so a ping send can run
            // at the same moment as a message handler on the same connection.
            timerAccountServerIdleCheck = new System.Timers.Timer();
            // Pings every 60 s once started; the timers stay off until a login succeeds.
            timerAccountServerIdleCheck.Interval = 60000;
            timerAccountServerIdleCheck.Elapsed += new System.Timers.ElapsedEventHandler(timerAccountServerIdleCheck_Elapsed);
            timerAccountServerIdleCheck.Enabled = false;

            timerVisitorServerIdleCheck = new System.Timers.Timer();
            timerVisitorServerIdleCheck.Interval = 60000;
            timerVisitorServerIdleCheck.Elapsed += new System.Timers.ElapsedEventHandler(timerVisitorServerIdleCheck_Elapsed);
            timerVisitorServerIdleCheck.Enabled = false;

            timerChatServerIdleCheck = new System.Timers.Timer();
            timerChatServerIdleCheck.Interval = 60000;
            timerChatServerIdleCheck.Elapsed += new System.Timers.ElapsedEventHandler(timerChatServerIdleCheck_Elapsed);
            timerChatServerIdleCheck.Enabled = false;


            // Each connection gets four separate handlers. An error handler and the disconnect
            // handler each raise their own Down event, and nothing here merges them, so one
            // failure can reach a subscriber more than once.
            objXMPPAccountConnection = new XmppClientConnection(false);
            objXMPPAccountConnection.OnMessage += objXMPPAccountConnection_OnMessage;
            objXMPPAccountConnection.OnError += objXMPPAccountConnection_OnError;
            objXMPPAccountConnection.OnSocketError += objXMPPAccountConnection_OnSocketError;
            // The disconnect handler is attached to the ClientSocket instance taken at
            // construction time.
            objXMPPAccountConnection.ClientSocket.OnDisconnect+= AccountClientSocket_OnDisconnect;

            objXMPPWebVisitorConnection = new XmppClientConnection(false);
            objXMPPWebVisitorConnection.OnMessage += objXMPPWebVisitorConnection_OnMessage;
            objXMPPWebVisitorConnection.OnError += objXMPPWebVisitorConnection_OnError;
            objXMPPWebVisitorConnection.OnSocketError += objXMPPWebVisitorConnection_OnSocketError;
            objXMPPWebVisitorConnection.ClientSocket.OnDisconnect += WebVisitorClientSocket_OnDisconnect;

            objXMPPWebChatConnection = new XmppClientConnection(false);
            objXMPPWebChatConnection.OnMessage += objXMPPWebChatConnection_OnMessage;
            objXMPPWebChatConnection.OnError += objXMPPWebChatConnection_OnError;
            objXMPPWebChatConnection.OnSocketError += objXMPPWebChatConnection_OnSocketError;
            objXMPPWebChatConnection.ClientSocket.OnDisconnect += WebChatClientSocket_OnDisconnect;


        }

        public void Dispose()
        {
            try
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Once true, any later Dispose call skips all cleanup.
        /// </summary>
        bool disposed = false;

        /// <summary>
        /// Clears the caches and marks the object disposed, even if the cleanup threw. The
        /// connections are not closed here; LogOff does that. Messages arriving afterwards fail on
        /// the null lists inside the handlers' catch blocks.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            try
            {
                if (!this.disposed)
                {
                    if (disposing)
                    {
                        // After this, the public list properties return null. The feature and seat
                        // queries check for null and return empty results, while message handlers
                        // touching a cache throw into their catch blocks.
                        _Websites = null;
                        _Operators = null;
                        _Departments = null;
                        _B2B = null;
                        _FeatureOnDemands = null;
                        _WebVisitors = null;
                        _FileTransfers = null;
                        _Wallet = null;
                        _OnlineOperators = null;
                        MyOperatorItem = null;

                        if (objXMPPAccountConnection != null)
                        {
                            objXMPPAccountConnection.OnMessage -= null;
                            objXMPPAccountConnection.OnError -= null;
                            objXMPPAccountConnection.OnSocketError -= null;
                        }

                        if (objXMPPWebVisitorConnection != null)
                        {
                            objXMPPWebVisitorConnection.OnMessage -= null;
                            objXMPPWebVisitorConnection.OnError -= null;
                            objXMPPWebVisitorConnection.OnSocketError -= null;
                        }

                        if (objXMPPWebChatConnection != null)
                        {
                            objXMPPWebChatConnection.OnMessage -= null;
                            objXMPPWebChatConnection.OnError -= null;
                            objXMPPWebChatConnection.OnSocketError -= null;
                        }

                        _InitialVisitorsLoaded = false;
                    }

                }
            }
            catch (Exception)
            {
            }
            this.disposed = true;
        }
        #endregion

        #region " Server Events "
        /// <summary>
        /// A drop leaves _Login, _aserver_loggedIn and the account ping timer as they were; only
        /// the Down event and the log entry follow.
        /// </summary>
        private void AccountClientSocket_OnDisconnect(object sender)
        {
            // bolUserDisconnect is set by LogOff, so only drops the user did not ask for raise
            // Down events.
            if (bolUserDisconnect == false)
            {
                AccountServerDown();
                try
                {
                    // Logging failures are swallowed, so a broken log cannot stop the handler or
                    // hide the Down event, which has already fired.
                    EventLogging.WriteEvent("AccountClientSocket_OnDisconnect", new Exception("Account server disconnected"));
                }
                catch { }
            }
        }

        /// <summary>
        /// A visitor drop only raises WebVisitorServerDown. The cached visitors and the visitor
        /// ping stay as they are, unlike on a visitor error.
        /// </summary>
        private void WebVisitorClientSocket_OnDisconnect(object sender)
        {
            if (bolUserDisconnect == false)
            {
                WebVisitorServerDown();
                try
                {
                    EventLogging.WriteEvent("WebVisitorClientSocket_OnDisconnect", new Exception("Visitor server disconnected"));
                }
                catch { }
            }
        }

        /// <summary>
        /// A chat drop only raises VisitorChatServerDown. _cserver_loggedIn and the chat ping stay
        /// as they are.
        /// </summary>
        private void WebChatClientSocket_OnDisconnect(object sender)
        {
            if (bolUserDisconnect == false)
            {
                VisitorChatServerDown();
                try
                {
                    EventLogging.WriteEvent("WebChatClientSocket_OnDisconnect", new Exception("Web Chat server disconnected"));
                }
                catch { }
            }
        }
        #endregion

        #region " XMPP Account Server Connection "
        /// <summary>
        /// Socket errors and protocol errors on the account connection are handled alike. Neither
        /// one closes the connection or schedules a reconnect; a subscriber has to call
        /// ReLoginAccountServer for that.
        /// </summary>
        private void objXMPPAccountConnection_OnSocketError(object sender, Exception ex)
        {
            // With _Login cleared, a challenge on a later connection is answered as account
            // creation unless Login or LoginAccountServer runs first.
            _Login = false;
            // Stopping the ping also clears AllowPing, so a tick that is already queued returns
            // without sending.
            StopAccountServerPing();
            AccountServerDown();
            try
            {
                EventLogging.WriteEvent("objXMPPAccountConnection_OnSocketError", ex);
            }
            catch { }
        }
        
        /// <summary>
        /// Does the same as the socket-error handler above; only the log source name differs.
        /// </summary>
        private void objXMPPAccountConnection_OnError(object sender, Exception ex)
        {
            _Login = false;
            StopAccountServerPing();
            AccountServerDown();
            try
            {
                EventLogging.WriteEvent("objXMPPAccountConnection_OnError", ex);
            }
            catch { }
        }

        /// <summary>
        /// Element types are tested in a fixed order and only the first match is handled, so a
        /// message carrying several known elements is treated as the earliest type in this chain.
        /// The first exception, whether from parsing, a cache or a subscriber, is logged and ends
        /// processing of that message.
        /// </summary>
        private void objXMPPAccountConnection_OnMessage(object sender, Message msg)
        {
            try
            {
                if (msg.HasTag(typeof(oAuthChallenge)))
                {
                    // _Login is true only after Login or LoginAccountServer, and then the
                    // challenge is answered with the stored credentials. After ConnectOnly, or
                    // after an account-server error, it is false. In that case the challenge is
                    // answered with an account-creation request that carries no credentials.
                    if (_Login)
                    {
                        // The email and the encrypted password come from Login. CurrentAppVersion
                        // is the running product version with its dots removed, so a version of
                        // the form a.b.c.d is sent as abcd.
                        oAuth _newAuth = new oAuth();
                        _newAuth.Email = username;
                        _newAuth.Password = password;
                        _newAuth.Presence = _MyPresence;
                        _newAuth.CurrentAppVersion = System.Windows.Forms.Application.ProductVersion.Replace(".", "");
                        SendMessage(_newAuth);
                    }
                    else
                    {
                        oAuth _newAuth = new oAuth();
                        _newAuth.IsAccountCreation = true;
                        _newAuth.CurrentAppVersion = System.Windows.Forms.Application.ProductVersion.Replace(".", "");
                        SendMessage(_newAuth);
                    }

                }
                else if (msg.HasTag(typeof(oAuth)))
                {
                    
                    oAuth _oAuth = ((oAuth)msg.SelectSingleElement(typeof(oAuth)));
                    if (_Login)
                    {
                        if (_oAuth.PassedAuth)
                        {
                            // LoggedIn and AccountServerOnline fire before user_id and
                            // _aserver_loggedIn are set. Their handlers therefore still see the
                            // previous UserID and AccountServerConnected values. Pinging starts
                            // last, so the first ping goes out 60 seconds after this reply.
                            LoggedIn(_oAuth);
                            AccountServerOnline();
                            user_id = _oAuth.UserID;
                            _aserver_loggedIn = true;
                            StartAccountServerPing();
                        }
                        else
                        {
                            // FailedLogin runs before _Login and _aserver_loggedIn are cleared.
                            // Anything its handler sets on these two fields is overwritten by the
                            // lines below.
                            FailedLogin(_oAuth);
                            _Login = false;
                            _aserver_loggedIn = false;
                            // AccountServerDown follows FailedLogin, so wrong credentials also
                            // reach subscribers as a server-down event.
                            AccountServerDown();
                        }
                    }
                    else
                    {
                        // Outside a login, only success is reported; a failed reply raises no
                        // event.
                        if (_oAuth.PassedAuth)
                        {
                            LoggedIn(_oAuth);
                        }
                    }
                    _oAuth = null;
                }
                else if (msg.HasTag(typeof(oDefaults)))
                {
                    // The defaults are passed on as received and are not cached.
                    oDefaults _oDefaults = ((oDefaults)msg.SelectSingleElement(typeof(oDefaults)));
                    SetDefaultItems(_oDefaults);
                }
                else if (msg.HasTag(typeof(oWebsite)))
                {
                    // Website replies are dispatched on UpdateType. Get replies go to editors only
                    // and are never cached.
                    oWebsite _oWebsite = ((oWebsite)msg.SelectSingleElement(typeof(oWebsite)));
                    switch (_oWebsite.UpdateType)
                    {
                        case ObjectUpdateType.Get:
                            GetWebsitesForEditors(_oWebsite);
                            break;
                        case ObjectUpdateType.Insert:
                            // An insert is only cached and announced when UpdateStatus is
                            // EscalationReceived or the raw value -1. EditingWebsiteStatus fires
                            // for every insert reply whatever its status.
                            if (_oWebsite.UpdateStatus == ObjectUpdateType.EscalationReceived || (int)_oWebsite.UpdateStatus == -1)
                            {
                                // AddWebsite fires before the cache add, so a handler reading
                                // Websites does not see the new site yet.
                                AddWebsite(_oWebsite);
                                // Duplicates are judged by ArrayList.Contains, which calls Equals
                                // on the elements, not by comparing IDs.
                                lock (_Websites = this._Websites)
                                {
                                    if (!_Websites.Contains(_oWebsite))
                                    {
                                        _Websites.Add(_oWebsite);
                                    }
                                }
                            }
                            EditingWebsiteStatus(_oWebsite);
                            break;
                        case ObjectUpdateType.Delete:
                            // A delete leaves the cache only when its status is
                            // EscalationProcessComplete, and then only the first entry with the ID
                            // is removed.
                            if (_oWebsite.UpdateStatus == ObjectUpdateType.EscalationProcessComplete)
                            {
                                RemoveWebsite(_oWebsite);
                                lock (_Websites = this._Websites)
                                {
                                    // The condition i <= Count - 1 means the same as i < Count, so
                                    // an empty list runs no iterations.
                                    for (int i = 0; (i <= (_Websites.Count - 1)); i++)
                                    {
                                        if (((oWebsite)_Websites[i]).ID == _oWebsite.ID) { _Websites.RemoveAt(i); break; }
                                    }
                                }
                            }
                            EditingWebsiteStatus(_oWebsite);
                            break;
                        case ObjectUpdateType.Update:
                            UpdateWebsite(_oWebsite);
                            lock (_Websites = this._Websites)
                            {
                                // Replaces the first entry with the same ID. When none matches,
                                // the cache stays unchanged, but UpdateWebsite has already fired.
                                for (int i = 0; (i <= (_Websites.Count - 1)); i++)
                                {
                                    if (((oWebsite)_Websites[i]).ID == _oWebsite.ID)
                                    {
                                        _Websites[i] = _oWebsite;
                                        break;
                                    }
                                }
                            }
                            break;
                        case ObjectUpdateType.CoreComponentFix:
                            // Matches the cached site whose ID equals the incoming ParentSiteID
                            // and copies only the three SalesForce fields into it. The event that
                            // follows carries the incoming partial object, not the cached one.
                            // SalesForceCredentialUpdate sends this shape with ID and ParentSiteID
                            // both set to the parent site.
                            lock (_Websites = this._Websites)
                            {
                                for (int i = 0; (i <= (_Websites.Count - 1)); i++)
                                {
                                    if (((oWebsite)_Websites[i]).ID == _oWebsite.ParentSiteID)
                                    {
                                        ((oWebsite)_Websites[i]).SalesForceUsername = _oWebsite.SalesForceUsername;
                                        ((oWebsite)_Websites[i]).SalesForcePassword = _oWebsite.SalesForcePassword;
                                        ((oWebsite)_Websites[i]).SalesForceSecurityToken = _oWebsite.SalesForceSecurityToken;
                                        break;
                                    }
                                }
                            }
                            UpdateWebsite(_oWebsite);
                            break;
                    }
                    _oWebsite = null;
                }
                else if (msg.HasTag(typeof(oOperator)))
                {
                    // oOperator messages carry one whole operator. Unlike oOperatorUpdate below,
                    // they add, replace and remove entries without regard to website or
                    // department.
                    oOperator _oOperator = ((oOperator)msg.SelectSingleElement(typeof(oOperator)));
                    switch (_oOperator.UpdateType)
                    {
                        case ObjectUpdateType.Insert:
                            // A presence of -1 from the server is mapped to Offline before the UI
                            // sees it.
                            if (Convert.ToInt32(_oOperator.Presence) == -1)
                                _oOperator.Presence = UserPresence.Offline;
                            // AddOperator fires before the cache add, as with websites.
                            AddOperator(_oOperator);
                            lock (_Operators = this._Operators)
                            {
                                if (!_Operators.Contains(_oOperator))
                                {
                                    _Operators.Add(_oOperator);
                                }
                            }

                            // Depends on user_id, which is set only once the login reply has been
                            // handled. An insert handled before that never sets MyOperatorItem.
                            if (_oOperator.ID == user_id)
                            {
                                MyOperatorItem = _oOperator;
                            }
                            break;
                        case ObjectUpdateType.Update:
                            // UpdateOperator fires before the cache changes, and it fires even
                            // when no cached entry has the ID.
                            UpdateOperator(_oOperator);
                            lock (_Operators = this._Operators)
                            {
                                // The list can hold one entry per operator per website and
                                // department. This replaces only the first entry with the ID.
                                for (int i = 0; (i <= (_Operators.Count - 1)); i++)
                                {
                                    if (((oOperator)_Operators[i]).ID == _oOperator.ID)
                                    {
                                        _Operators[i] = _oOperator;
                                        break;
                                    }
                                }
                            }
                            break;
                        case ObjectUpdateType.Delete:
                            // Removal uses Equals, not the ID, so the cache changes only when an
                            // equal entry is stored. RemoveOperator fires either way.
                            RemoveOperator(_oOperator);
                            lock (_Operators = this._Operators)
                            {
                                if (_Operators.Contains(_oOperator))
                                {
                                    _Operators.Remove(_oOperator);
                                }
                            }
                            break;
                    }
                }
                else if (msg.HasTag(typeof(oOperatorUpdate)))
                {
                    // RelatedWebsitesAndDepartments is a comma-separated list of website and
                    // department pairs for one operator. Each pair becomes its own oOperator entry
                    // in the cache.
                    oOperatorUpdate _oOperatorUpdate = ((oOperatorUpdate)msg.SelectSingleElement(typeof(oOperatorUpdate)));
                    string[] _RelatedWebsitesAndDepartments = null;
                    // Empty pieces are dropped. A null or empty field leaves the array null, and
                    // Insert, Update and Delete then return without touching the cache or raising
                    // events.
                    if (_oOperatorUpdate.RelatedWebsitesAndDepartments != null && _oOperatorUpdate.RelatedWebsitesAndDepartments.Length > 0)
                        _RelatedWebsitesAndDepartments = _oOperatorUpdate.RelatedWebsitesAndDepartments.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    string _websiteid = "";
                    string _dept = "";
                    switch (_oOperatorUpdate.UpdateType)
                    {
                        case OperatorUpdateType.Insert:
                            if (_RelatedWebsitesAndDepartments == null)
                                break;
                            foreach (string dept in _RelatedWebsitesAndDepartments)
                            {
                                if (dept.Length > 0)
                                {
                                    _websiteid = dept;
                                    _dept = dept;
                                    // Each entry is split on ':'. Part 1 with ";DEPT" removed is
                                    // the website ID, and part 2 is the department ID. For
                                    // "X:12;DEPT:5" the parts are "X", "12;DEPT" and "5", which
                                    // gives website 12 and department 5. An entry with fewer than
                                    // three parts, or with a non-numeric ID, throws here. The
                                    // outer catch logs it, and the remaining entries and events of
                                    // this message are skipped.
                                    _websiteid = _websiteid.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)[1].ToString().Replace(";DEPT", "");
                                    _dept = _dept.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)[2].ToString();
                                    // Identity, credential and permission fields are copied from
                                    // the update. Only the website and department IDs vary from
                                    // one pair to the next.
                                    oOperator _oOperator = new oOperator();
                                    _oOperator.ID = _oOperatorUpdate.OperatorID;
                                    _oOperator.Email = _oOperatorUpdate.Email;
                                    _oOperator.Username = _oOperatorUpdate.Username;
                                    _oOperator.Password = _oOperatorUpdate.Password;
                                    _oOperator.DepartmentID = Convert.ToInt32(_dept);
                                    _oOperator.WebsiteID = Convert.ToInt32(_websiteid);
                                    _oOperator.IsSuperAdmin = _oOperatorUpdate.IsSuperAdmin;
                                    _oOperator.IsAdmin = _oOperatorUpdate.IsAdmin;
                                    _oOperator.EnableIM = _oOperatorUpdate.EnableIM;
                                    _oOperator.Presence = UserPresence.Offline;
                                    // One cache entry is built per website and department pair,
                                    // always as Offline. AddOperator fires only when Contains
                                    // finds no equal entry.
                                    lock (_Operators = this._Operators)
                                    {
                                        if (!_Operators.Contains(_oOperator))
                                        {
                                            _Operators.Add(_oOperator);
                                            AddOperator(_oOperator);
                                        }
                                    }
                                    _oOperator = null;
                                }
                            }
                            break;
                        case OperatorUpdateType.Update:
                            if (_RelatedWebsitesAndDepartments == null)
                                break;
                            foreach (string dept in _RelatedWebsitesAndDepartments)
                            {
                                if (dept.Length > 0)
                                {
                                    _websiteid = dept;
                                    _dept = dept;
                                    _websiteid = _websiteid.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)[1].ToString().Replace(";DEPT", "");
                                    _dept = _dept.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)[2].ToString();
                                    oOperator _oOperator = new oOperator();
                                    _oOperator.ID = _oOperatorUpdate.OperatorID;
                                    _oOperator.Email = _oOperatorUpdate.Email;
                                    _oOperator.Username = _oOperatorUpdate.Username;
                                    _oOperator.Password = _oOperatorUpdate.Password;
                                    _oOperator.DepartmentID = Convert.ToInt32(_dept);
                                    _oOperator.WebsiteID = Convert.ToInt32(_websiteid);
                                    _oOperator.IsSuperAdmin = _oOperatorUpdate.IsSuperAdmin;
                                    _oOperator.IsAdmin = _oOperatorUpdate.IsAdmin;
                                    _oOperator.EnableIM = _oOperatorUpdate.EnableIM;


                                    lock (_Operators = this._Operators)
                                    {
                                        bool _found = false;
                                        for (int i = 0; (i <= (_Operators.Count - 1)); i++)
                                        {
                                            // Entries are matched on operator, website and
                                            // department, and the cached presence is kept. A pair
                                            // with no match is added as Offline and announced with
                                            // AddOperator.
                                            if (((oOperator)_Operators[i]).ID == _oOperator.ID && ((oOperator)_Operators[i]).WebsiteID == _oOperator.WebsiteID && ((oOperator)_Operators[i]).DepartmentID == _oOperator.DepartmentID)
                                            {
                                                _found = true;
                                                _oOperator.Presence = ((oOperator)_Operators[i]).Presence;
                                                _Operators[i] = _oOperator;
                                                UpdateOperator(_oOperator);
                                                break;
                                            }
                                        }

                                        // When no operator, website and department match was
                                        // found, Contains is still checked, so an equal entry
                                        // already in the cache blocks the add.
                                        if (_found == false)
                                        {
                                            if (!_Operators.Contains(_oOperator))
                                            {
                                                _oOperator.Presence = UserPresence.Offline;
                                                _Operators.Add(_oOperator);
                                                AddOperator(_oOperator);
                                            }
                                        }
                                    }
                                    _oOperator = null;
                                }
                                // Clearing the local has no effect on the running foreach, which
                                // already holds the array.
                                _RelatedWebsitesAndDepartments = null;    
                            }
                            // Raised only when the related list is non-empty. An update with no
                            // related entries breaks out above without this event.
                            EditingOperatorStatus(_oOperatorUpdate);
                            break;
                        case OperatorUpdateType.Delete:
                            if (_RelatedWebsitesAndDepartments == null)
                                break;
                            foreach (string dept in _RelatedWebsitesAndDepartments)
                            {
                                if (dept.Length > 0)
                                {
                                    _websiteid = dept;
                                    _dept = dept;
                                    _websiteid = _websiteid.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)[1].ToString().Replace(";DEPT", "");
                                    _dept = _dept.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)[2].ToString();
                                    oOperator _oOperator = new oOperator();
                                    _oOperator.ID = _oOperatorUpdate.OperatorID;
                                    _oOperator.Email = _oOperatorUpdate.Email;
                                    _oOperator.Username = _oOperatorUpdate.Username;
                                    _oOperator.Password = _oOperatorUpdate.Password;
                                    _oOperator.DepartmentID = Convert.ToInt32(_dept);
                                    _oOperator.WebsiteID = Convert.ToInt32(_websiteid);
                                    _oOperator.IsSuperAdmin = _oOperatorUpdate.IsSuperAdmin;
                                    _oOperator.IsAdmin = _oOperatorUpdate.IsAdmin;
                                    _oOperator.EnableIM = _oOperatorUpdate.EnableIM;
                                    // The Offline presence set here only reaches RemoveOperator's
                                    // handler, because the cached entry is removed rather than
                                    // changed.
                                    _oOperator.Presence = UserPresence.Offline;
                                    lock (_Operators = this._Operators)
                                    {
                                        for (int i = 0; (i <= (_Operators.Count - 1)); i++)
                                        {
                                            // The first entry for that operator, website and
                                            // department is removed. RemoveOperator fires even
                                            // when no entry matched.
                                            if (((oOperator)_Operators[i]).ID == _oOperator.ID && ((oOperator)_Operators[i]).WebsiteID == Convert.ToInt32(_websiteid) && ((oOperator)_Operators[i]).DepartmentID == _oOperator.DepartmentID)
                                            {
                                                _Operators.RemoveAt(i);
                                                break;
                                            }
                                        }
                                    }
                                    RemoveOperator(_oOperator);
                                    _oOperator = null;
                                }
                            }
                            break;
                        // A failed update changes no cache entry and goes straight to
                        // OperatorUpdateFailed.
                        case OperatorUpdateType.Failed:
                            OperatorUpdateFailed(_oOperatorUpdate);
                            break;
                        case OperatorUpdateType.SalesAgentChange:
                            lock (_Operators = this._Operators)
                            {
                                for (int i = 0; (i <= (_Operators.Count - 1)); i++)
                                {
                                    // Only the first cached entry for the operator gets the new
                                    // IsSalesAgent. Its entries for other websites keep the old
                                    // value.
                                    if (((oOperator)_Operators[i]).ID == _oOperatorUpdate.OperatorID)
                                    {
                                        ((oOperator)_Operators[i]).IsSalesAgent = _oOperatorUpdate.IsSalesAgent;
                                        UpdateOperator((oOperator)_Operators[i]); break;
                                    }
                                }
                            }
                            // OperatorSalesForceAgentUpdate fires after the loop, even when no
                            // cached entry had the operator ID.
                            OperatorSalesForceAgentUpdate(_oOperatorUpdate);
                            break;
                        case OperatorUpdateType.SalesAgentUpdate:
                            if (_oOperatorUpdate == null)
                                break;
                            OperatorSalesForceAgentUpdate(_oOperatorUpdate);
                            break;
                    }

                }
                else if (msg.HasTag(typeof(oOperatorPresenceChange)))
                {
                    // Presence changes pushed by the server are forwarded as they are; the
                    // Presence of cached operators is not updated here.
                    oOperatorPresenceChange _oOperatorPresenceChange = ((oOperatorPresenceChange)msg.SelectSingleElement(typeof(oOperatorPresenceChange)));
                    OperatorPresenceChange(_oOperatorPresenceChange);
                }
                else if (msg.HasTag(typeof(oOperatorMessage)))
                {
                    // Operator-to-operator chat messages are forwarded without being stored.
                    // SendOperatorMessage sends the same element type on this connection.
                    oOperatorMessage _oOperatorMessage = ((oOperatorMessage)msg.SelectSingleElement(typeof(oOperatorMessage)));
                    OperatorChatMessage(_oOperatorMessage);
                }
                else if (msg.HasTag(typeof(oTypingIndicator)))
                {
                    // Typing indicators are forwarded as they are, with no check on sender or
                    // recipient.
                    oTypingIndicator _oOperatorTypingIndicator = ((oTypingIndicator)msg.SelectSingleElement(typeof(oTypingIndicator)));
                    OperatorTypingIndicatorChange(_oOperatorTypingIndicator);
                }
                else if (msg.HasTag(typeof(oDepartment)))
                {
                    oDepartment _oDepartment = ((oDepartment)msg.SelectSingleElement(typeof(oDepartment)));
                    switch (_oDepartment.UpdateType)
                    {
                        case ObjectUpdateType.Insert:
                            // AddDepartment fires before the cache add; Contains again decides
                            // duplicates by Equals.
                            AddDepartment(_oDepartment);
                            lock (_Departments = this._Departments)
                            {
                                if (!_Departments.Contains(_oDepartment))
                                {
                                    _Departments.Add(_oDepartment);
                                }
                            }
                            break;
                        case ObjectUpdateType.Delete:
                            // RemoveDepartment fires before the cache is searched, whether or not
                            // a department with the ID is stored.
                            RemoveDepartment(_oDepartment);
                            lock (_Departments = this._Departments)
                            {
                                for (int i = 0; (i <= (_Departments.Count - 1)); i++)
                                {
                                    if (((oDepartment)_Departments[i]).ID == _oDepartment.ID)
                                    {
                                        _Departments.RemoveAt(i);
                                    }
                                }
                            }
                            break;
                        case ObjectUpdateType.Update:
                            // The event fires first; then the first cached department with the ID
                            // is replaced by the incoming object.
                            UpdateDepartment(_oDepartment);
                            lock (_Departments = this._Departments)
                            {
                                for (int i = 0; (i <= (_Departments.Count - 1)); i++)
                                {
                                    if (((oDepartment)_Departments[i]).ID == _oDepartment.ID)
                                    {
                                        _Departments[i] = _oDepartment;
                                        break;
                                    }
                                }
                            }
                            break;
                        case ObjectUpdateType.Get:
                            GetDepartmentsForEditors(_oDepartment);
                            break;
                    }
                }
                else if (msg.HasTag(typeof(oFeatureOnDemand)))
                {
                    // Feature messages feed the cache that isFeatureTrialed, isSubscribed and the
                    // other feature queries further down read.
                    oFeatureOnDemand _oFeatureOnDemand = ((oFeatureOnDemand)msg.SelectSingleElement(typeof(oFeatureOnDemand)));
                    switch (_oFeatureOnDemand.UpdateType)
                    {
                        case ObjectUpdateType.Insert:
                            AddFeatureOnDemand(_oFeatureOnDemand);
                            lock (_FeatureOnDemands = this._FeatureOnDemands)
                            {
                                if (!_FeatureOnDemands.Contains(_oFeatureOnDemand))
                                {
                                    _FeatureOnDemands.Add(_oFeatureOnDemand);
                                }
                            }
                            break;
                        case ObjectUpdateType.Delete:
                            RemoveFeatureOnDemand(_oFeatureOnDemand);
                            lock (_FeatureOnDemands = this._FeatureOnDemands)
                            {
                                if (_FeatureOnDemands.Contains(_oFeatureOnDemand))
                                {
                                    _FeatureOnDemands.Remove(_oFeatureOnDemand);
                                }
                            }
                            break;
                        case ObjectUpdateType.Update:
                            // For features the cache is updated before UpdateFeatureOnDemand
                            // fires, so its handlers already see the new entry. For websites,
                            // operators and departments the event comes first.
                            lock (_FeatureOnDemands = this._FeatureOnDemands)
                            {
                                for (int i = 0; (i <= (_FeatureOnDemands.Count - 1)); i++)
                                {
                                    if (((oFeatureOnDemand)_FeatureOnDemands[i]).ID == _oFeatureOnDemand.ID)
                                    {
                                        _FeatureOnDemands[i] = _oFeatureOnDemand;
                                        break;
                                    }
                                }
                            }
                            UpdateFeatureOnDemand(_oFeatureOnDemand);
                            break;
                    }
                }
                else if (msg.HasTag(typeof(oLoginDataPushNotification)))
                {
                    // StatusNotification fires for every notice type before the switch acts on the
                    // types it knows.
                    oLoginDataPushNotification _oLoginDataPushNotification = ((oLoginDataPushNotification)msg.SelectSingleElement(typeof(oLoginDataPushNotification)));
                    StatusNotification(_oLoginDataPushNotification);
                    switch (_oLoginDataPushNotification.NoticeType)
                    {
                        case NotificationType.WebVisitorServerLogin:
                            // A WebVisitorServerLogin notice is what opens the visitor and chat
                            // connections after the account login. Each one is opened only if it
                            // is not already logged in.
                            if (WebVisitorServerConnected == false)
                                LoginVisitorServer();
                            if (VisitorChatServerConnected == false)
                                LoginWebChatServer();
                            break;
                        case NotificationType.InitialWebVisitorsLoaded:
                            // Until this notice arrives, oWebVisitor messages on the account
                            // connection are dropped.
                            _InitialVisitorsLoaded = true;
                            break;
                    }
                }
                else if (msg.HasTag(typeof(oSyraLinB2BOperator)))
                {
                    // B2B operators follow the same pattern as the other caches: the event first,
                    // then an Equals-guarded add, a first-ID replace, or an Equals-based remove.
                    oSyraLinB2BOperator _oSyraLinB2BOperator = ((oSyraLinB2BOperator)msg.SelectSingleElement(typeof(oSyraLinB2BOperator)));
                    switch (_oSyraLinB2BOperator.UpdateType)
                    {
                        case ObjectUpdateType.Insert:
                            AddSyraLinB2bOperator(_oSyraLinB2BOperator);
                            lock (_B2B = this._B2B)
                            {
                                if (!_B2B.Contains(_oSyraLinB2BOperator))
                                {
                                    _B2B.Add(_oSyraLinB2BOperator);
                                }
                            }
                            break;
                        case ObjectUpdateType.Update:
                            UpdateSyraLinB2bOperator(_oSyraLinB2BOperator);
                            lock (_B2B = this._B2B)
                            {
                                for (int i = 0; (i <= (_B2B.Count - 1)); i++)
                                {
                                    if (((oSyraLinB2BOperator)_B2B[i]).ID == _oSyraLinB2BOperator.ID)
                                    {
                                        _B2B[i] = _oSyraLinB2BOperator;
                                        break;
                                    }
                                }
                            }
                            break;
                        case ObjectUpdateType.Delete:
                            RemoveSyraLinB2bOperator(_oSyraLinB2BOperator);
                            lock (_B2B = this._B2B)
                            {
                                if (_B2B.Contains(_oSyraLinB2BOperator))
                                {
                                    _B2B.Remove(_oSyraLinB2BOperator);
                                }
                            }
                            break;
                    }
                }
                else if (msg.HasTag(typeof(oSyraLinB2BUpdate)))
                {
                    oSyraLinB2BUpdate _oSyraLinB2BUpdate = ((oSyraLinB2BUpdate)msg.SelectSingleElement(typeof(oSyraLinB2BUpdate)));
                    switch (_oSyraLinB2BUpdate.UpdateType)
                    {
                        // Only Insert and Delete are forwarded; other update types are ignored.
                        case ObjectUpdateType.Insert:
                            EditingB2BOperatorStatus(_oSyraLinB2BUpdate);
                            break;
                        case ObjectUpdateType.Delete:
                            EditingB2BOperatorStatus(_oSyraLinB2BUpdate);
                            break;
                    }
                }
                else if (msg.HasTag(typeof(oUpdate)))
                {
                    // Forwarded as received; nothing is cached.
                    oUpdate _oUpdate = ((oUpdate)msg.SelectSingleElement(typeof(oUpdate)));
                    ApplicationUpdateExists(_oUpdate);
                }
                else if (msg.HasTag(typeof(oWallet)))
                {
                    var _oWallet = ((oWallet)msg.SelectSingleElement(typeof(oWallet)));
                    // The cached wallet is replaced whole with each message.
                    _Wallet = _oWallet;
                    WalletDataUpdate(_oWallet);
                }
                else if (msg.HasTag(typeof(oIconItem)))
                {
                    var _oIconItem = ((oIconItem)msg.SelectSingleElement(typeof(oIconItem)));
                    // Actions other than Add and UploadIcon are ignored.
                    switch (_oIconItem.IconItemAction)
                    {
                        case IconItemAction.Add:
                            AddIconTemplateItem(_oIconItem);
                            break;
                        case IconItemAction.UploadIcon:
                            UploadIconTemplateCompleted(_oIconItem);
                            break;
                        default:
                            break;
                    }
                }
                else if (msg.HasTag(typeof(oPopupItem)))
                {
                    oPopupItem _PopupItem = ((oPopupItem)msg.SelectSingleElement(typeof(oPopupItem)));
                    switch (_PopupItem.ItemAction)
                    {
                        // Edit, UploadIcon, SetAsDefault and SetAsPublic all raise
                        // UpdatedPopupTemplateItem; other actions are ignored.
                        case IconItemAction.Add:
                            AddPopupTemplateItem(_PopupItem);
                            break;
                        case IconItemAction.Edit:
                            UpdatedPopupTemplateItem(_PopupItem);
                            break;
                        case IconItemAction.UploadIcon:
                            UpdatedPopupTemplateItem(_PopupItem);
                            break;
                        case IconItemAction.SetAsDefault:
                            UpdatedPopupTemplateItem(_PopupItem);
                            break;
                        case IconItemAction.SetAsPublic:
                            UpdatedPopupTemplateItem(_PopupItem);
                            break;
                        default:
                            break;
                    }
                }
                else if (msg.HasTag(typeof(oWindowDesign)))
                {
                    oWindowDesign _WindowDesign = ((oWindowDesign)msg.SelectSingleElement(typeof(oWindowDesign)));
                    switch (_WindowDesign.ItemAction)
                    {
                        // Every listed action except Add raises UpdateConversationWindowTemplate,
                        // including Delete.
                        case IconItemAction.Add:
                            AddConversationWindowTemplate(_WindowDesign);
                            break;
                        case IconItemAction.UploadIcon:
                            UpdateConversationWindowTemplate(_WindowDesign);
                            break;
                        case IconItemAction.Update:
                            UpdateConversationWindowTemplate(_WindowDesign);
                            break;
                        case IconItemAction.SetAsPublic:
                            UpdateConversationWindowTemplate(_WindowDesign);
                            break;
                        case IconItemAction.Delete:
                            UpdateConversationWindowTemplate(_WindowDesign);
                            break;
                        case IconItemAction.SetAsDefault:
                            UpdateConversationWindowTemplate(_WindowDesign);
                            break;
                        default:
                            break;
                    }
                }
                else if (msg.HasTag(typeof(oAdminNotifyMessage)))
                {
                    // Admin notices and archived conversations are forwarded as received, without
                    // caching.
                    oAdminNotifyMessage _AdminMessage = ((oAdminNotifyMessage)msg.SelectSingleElement(typeof(oAdminNotifyMessage)));
                    AdministrationMessage(_AdminMessage);
                }
                else if (msg.HasTag(typeof(oArchivedConversation)))
                {
                    oArchivedConversation _ArchivedConvo = ((oArchivedConversation)msg.SelectSingleElement(typeof(oArchivedConversation)));
                    ArchivedConversations(_ArchivedConvo);
                }
                else if (msg.HasTag(typeof(oChatHistory)))
                {
                    oChatHistory _ChatHistory = ((oChatHistory)msg.SelectSingleElement(typeof(oChatHistory)));
                    // A single history item from the account server; the chat server sends whole
                    // batches, handled separately.
                    AddChatHistory(_ChatHistory);
                }
                else if (msg.HasTag(typeof(oChatRequestMessage)))
                {
                    oChatRequestMessage _ChatRequestMessage = ((oChatRequestMessage)msg.SelectSingleElement(typeof(oChatRequestMessage)));
                    // Pass it to work horse to update gui.
                    ChatRequestMessage(_ChatRequestMessage);
                }
                else if (msg.HasTag(typeof(oConferenceRoom)))
                {
                    // When ChildNodes is null, nothing is raised, not even an empty
                    // ConferenceRoomList. The exit-poll and callback branches below still raise
                    // their event in that case.
                    if (msg.ChildNodes != null)
                    {
                        ElementList _ELIST = new ElementList();
                        // The first child node is removed before the rest are read. Every
                        // remaining child must be an oConferenceRoom, or the cast in the foreach
                        // throws and the whole message is dropped.
                        msg.ChildNodes.RemoveAt(0);
                        foreach (oConferenceRoom _ConferenceData in msg.ChildNodes.ToArray())
                        {
                            if (_ConferenceData != null)
                            {
                                // Escalate only raises AddConferenceRoom. EscalationReceived
                                // raises it and also lists the room. Every other status only lists
                                // the room. ConferenceRoomList fires even when the list is empty.
                                switch (_ConferenceData.UpdateStatus)
                                {
                                    case ObjectUpdateType.Escalate:
                                        AddConferenceRoom(_ConferenceData);
                                        break;
                                    case ObjectUpdateType.EscalationReceived:
                                        AddConferenceRoom(_ConferenceData);
                                        _ELIST.Add(_ConferenceData);
                                        break;
                                    case ObjectUpdateType.Get:
                                        _ELIST.Add(_ConferenceData);
                                        break;
                                    default:
                                        _ELIST.Add(_ConferenceData);
                                        break;
                                }
                            }
                        }
                        ConferenceRoomList(_ELIST);
                        _ELIST = null;
                    }
                }
                else if (msg.HasTag(typeof(oBlockedIP)))
                {
                    // Records whether any entry in the batch is a reply to a "select" request.
                    bool bolFound = false;
                    ElementList arrElementList = new ElementList();
                    if (msg.ChildNodes != null)
                    {
                        msg.ChildNodes.RemoveAt(0);
                        // A child that is not an oBlockedIP fails the foreach cast and sends the
                        // whole message into the outer catch.
                        foreach (oBlockedIP _BlockedIP in msg.ChildNodes.ToArray())
                        {
                            arrElementList.Add(_BlockedIP);
                            // The comparison is exact and case-sensitive against the lowercase
                            // "select".
                            if (_BlockedIP.Option == "select")
                            {
                                bolFound = true;
                            }
                        }
                    }
                    // The list is passed on only when the reply contains a "select" entry, which
                    // matches the request made by GetBlockedIPs. Insert and delete echoes raise
                    // nothing.
                    if (bolFound == true)
                    {
                        GetBlockedIPList(arrElementList);
                    }
                }
                else if (msg.HasTag(typeof(oCallbackRequest)))
                {
                    // Callback batches on the account connection drop entries with OperatorID -1
                    // and rebuild unreadable dates differently from the chat connection.
                    ElementList ELIST = new ElementList();
                    if (msg.ChildNodes != null)
                    {
                        msg.ChildNodes.RemoveAt(0);
                        foreach (oCallbackRequest _CallbackReq in msg.ChildNodes.ToArray())
                        {
                            try
                            {
                                // Reading DatePlaced serves as a parse probe. If it throws, both
                                // dates are rebuilt from the element text by ClientPUtils.
                                DateTime _Test = _CallbackReq.DatePlaced;
                                _Test.ToString();
                            }
                            catch
                            {
                                // These dates are rebuilt by ClientPUtils.GetLocalizedVisitorTime.
                                // The chat connection's callbacks go through
                                // GetLocalizedCallbackTime in this class instead.
                                _CallbackReq.DatePlaced = ClientPUtils.GetLocalizedVisitorTime(_CallbackReq, "DatePlaced");
                                _CallbackReq.DateAccepted = ClientPUtils.GetLocalizedVisitorTime(_CallbackReq, "DateAccepted");
                            }
                            // Entries with OperatorID -1 are left out of the list.
                            if (_CallbackReq.OperatorID != -1)
                            {
                                ELIST.Add(_CallbackReq);
                            }
                        }
                    }
                    // Callbacks from the account server go to GetDeletedCallBackList; callbacks
                    // from the chat server go to CallbackRequestUpdate.
                    GetDeletedCallBackList(ELIST);
                }
                else if (msg.HasTag(typeof(oClientConnection)))
                {
                    if (msg.ChildNodes != null)
                    {
                        msg.ChildNodes.RemoveAt(0);
                        // The online table is rebuilt from every snapshot. Hashtable.Add throws on
                        // a repeated UserID, which aborts the rest of this message before any
                        // presence events are raised.
                        if (_OnlineOperators != null)
                        {
                            // Clear keeps the same Hashtable instance from one snapshot to the
                            // next.
                            _OnlineOperators.Clear();
                        }
                        else
                        {
                            _OnlineOperators = new Hashtable();
                        }
                        foreach (oClientConnection _OnlineUser in msg.ChildNodes.ToArray())
                        {
                            _OnlineOperators.Add(_OnlineUser.UserID, _OnlineUser.ClientConnection);
                        }
                        // A non-empty op.Server marks an operator as seen online. Missing from the
                        // snapshot means a log-off. Present with a different presence means a
                        // status change. An empty Server but present in the snapshot means a new
                        // login, and Server is then filled from the connection text. Only events
                        // are raised here; op.Presence itself is not changed. An operator with
                        // several cached entries (one per website and department) gets one event
                        // per entry.
                        foreach (oOperator op in _Operators)
                        {
                            // The signed-in user's own entries are skipped, so no presence events
                            // are raised about the user.
                            if (op.ID != user_id)
                            {
                                if (string.IsNullOrEmpty(op.Server) == false)
                                {
                                    //logg off happened
                                    if (_OnlineOperators.ContainsKey(op.ID) == false)
                                    {
                                        oOperatorPresenceChange ev = new oOperatorPresenceChange();
                                        ev.ID = op.ID;
                                        ev.WebsiteID = op.WebsiteID;
                                        ev.Presence = UserPresence.Offline;
                                        // Server is cleared so that the next snapshot listing this
                                        // operator is treated as a fresh login.
                                        op.Server = String.Empty;
                                        OperatorPresenceChange(ev);
                                    }
                                    //not logged off, someone may have changed status
                                    else
                                    {
                                        // The snapshot is scanned for this operator's entries.
                                        // JustLoggedIn is set when the cached presence was
                                        // Offline.
                                        foreach (oClientConnection user in msg.ChildNodes.ToArray())
                                        {
                                            if (user.UserID == op.ID && op.Presence != user.Presence)
                                            {
                                                oOperatorPresenceChange ev = new oOperatorPresenceChange();
                                                if (op.Presence == UserPresence.Offline) ev.JustLoggedIn = true;
                                                ev.ID = op.ID;
                                                ev.WebsiteID = op.WebsiteID;
                                                ev.Presence = user.Presence;
                                                OperatorPresenceChange(ev);
                                            }
                                        }
                                    }
                                }
                                //logging into another machine
                                else
                                {
                                    if (_OnlineOperators.ContainsKey(op.ID))
                                    {
                                        foreach (oClientConnection user in msg.ChildNodes.ToArray())
                                        {
                                            if (user.UserID == op.ID)
                                            {
                                                // Keeps the text before the first ':', so "a:b"
                                                // gives "a".
                                                op.Server = user.ClientConnection.Split(':')[0];
                                                oOperatorPresenceChange ev = new oOperatorPresenceChange();
                                                ev.ID = op.ID;
                                                ev.WebsiteID = op.WebsiteID;
                                                ev.Presence = user.Presence;
                                                ev.JustLoggedIn = true;
                                                OperatorPresenceChange(ev);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (msg.HasTag(typeof(oExitPoll)))
                {
                    // Exit-poll entries are collected into one batch from the message's children.
                    ElementList ELIST = new ElementList();
                    if (msg.ChildNodes != null)
                    {
                        msg.ChildNodes.RemoveAt(0);
                        foreach (oExitPoll _ExitPoll in msg.ChildNodes.ToArray())
                        {
                            try
                            {
                                // Only an empty VisitorIp is skipped. A null one is not equal to
                                // String.Empty and is kept.
                                if (_ExitPoll.VisitorIp != String.Empty)
                                {
                                    ELIST.Add(_ExitPoll);
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                    // Raised even when no entry was kept.
                    ExitPollDetails(ELIST);
                }
                else if (msg.HasTag(typeof(oWebVisitor)))
                {
                    // Visitor messages are dropped, not queued, until InitialWebVisitorsLoaded
                    // arrives; Login clears the flag.
                    if (!_InitialVisitorsLoaded)
                        return;
                    oWebVisitor _oWebVisitor = ((oWebVisitor)msg.SelectSingleElement(typeof(oWebVisitor)));
                    // A missing visitor element is ignored without an event.
                    if (_oWebVisitor != null)
                    {
                        // Except for Delete, the action type sent by the server is replaced: an
                        // unknown unique ID becomes Add and a known one becomes Edit.
                        if (_oWebVisitor.ObjectActionType != ObjectActionType.Delete)
                            _oWebVisitor.ObjectActionType = GetVisitorByUniqueID(_oWebVisitor.Visitor_UniqueID) == null ? ObjectActionType.Add : ObjectActionType.Edit;
                        switch (_oWebVisitor.ObjectActionType)
                        {
                            case ObjectActionType.Add:
                                // New visitors are stamped with local time on arrival.
                                _oWebVisitor.InternalLastUpdated = DateTime.Now;
                                _oWebVisitor.VisitArriveTimeDate = DateTime.Now;
                                _oWebVisitor.VisitorLastPingTimeDate = DateTime.Now;
                                if (String.IsNullOrEmpty(_oWebVisitor.InitialLandingPage))
                                    _oWebVisitor.InitialLandingPage = WebVisitor_OriginalURL(_oWebVisitor);
                                if (String.IsNullOrEmpty(_oWebVisitor.InitialReferringURL))
                                {
                                    // Without a referrer there is no search-engine attribution:
                                    // the engine is forced to None and the keywords are emptied.
                                    _oWebVisitor.InitialReferringURL = "";
                                    _oWebVisitor.SearchEngine = SearchEngineType.None;
                                    _oWebVisitor.SearchEngineKeywords = "";
                                }
                                else if (_oWebVisitor.SearchEngine == SearchEngineType.None || _oWebVisitor.SearchEngine == SearchEngineType.Other)
                                {
                                    // Search engine and keywords are derived from the referrer
                                    // only when the server gave None or Other.
                                    _oWebVisitor.SearchEngine = Globals.GetEngineTypeFromURL(_oWebVisitor.InitialReferringURL);
                                    _oWebVisitor.SearchEngineKeywords = Globals.GetKeywordsFromURL(_oWebVisitor.InitialReferringURL);
                                }
                                // AddWebVisitor fires before the cache add, so a handler reading
                                // WebVisitors does not see the visitor yet.
                                AddWebVisitor(_oWebVisitor);
                                lock (_WebVisitors = this._WebVisitors)
                                {
                                    // Added without a duplicate check; the GetVisitorByUniqueID
                                    // test above limits this to IDs that were not cached.
                                    _WebVisitors.Add(_oWebVisitor);
                                }
                                break;
                            case ObjectActionType.Edit:
                                // UpdateVisitor returns null for update types other than
                                // NewPageRequested and UpdatePing. No event is raised for those
                                // types.
                                oWebVisitor _UpdatedVisitor = UpdateVisitor(_oWebVisitor);
                                if (_UpdatedVisitor != null)
                                {
                                    UpdateWebVisitor(_UpdatedVisitor);
                                }
                                _UpdatedVisitor = null;
                                break;
                            case ObjectActionType.Delete:
                                // The cached copy is removed first. RemoveWebVisitor then fires
                                // with the incoming object, whether or not the visitor was known.
                                if (GetVisitorByUniqueID(_oWebVisitor.Visitor_UniqueID) != null)
                                {
                                    RemoveVisitor(_oWebVisitor);
                                }
                                RemoveWebVisitor(_oWebVisitor);
                                break;
                        }
                    }
                }
                else if (msg.HasTag(typeof(oAccountCreateResult)))
                {
                    oAccountCreateResult _CreateResult = ((oAccountCreateResult)msg.SelectSingleElement(typeof(oAccountCreateResult)));
                    AccountCreateResponse(_CreateResult);
                }

            }
            catch (Exception ex)
            {
                // One log source name is used for every element type, so only the logged exception
                // shows which branch failed.
                EventLogging.WriteEvent("ClientP:objXMPPClientCon_OnMessage", ex);
            }
        }

        /// <summary>
        /// Pinging stays stopped until the next successful login.
        /// </summary>
        protected void ServerIsDown()
        {
            // Clearing _aserver_loggedIn makes AccountServerConnected false. The account
            // connection itself stays open, and no reconnect is scheduled.
            _aserver_loggedIn = false;
            _Login = false;
            StopAccountServerPing();
            AccountServerDown();
        }
        #endregion

        #region " XMPP WebVisitor Server Connection "
        /// <summary>
        /// The Down event fires before the visitors are removed, so its handlers still see the old
        /// list.
        /// </summary>
        private void objXMPPWebVisitorConnection_OnSocketError(object sender, Exception ex)
        {
            WebVisitorServerDown();
            // Every cached visitor is removed, and a RemoveWebVisitor event is raised for each.
            RemoveAllWebVisitors();
            // With the flag false, the next WebVisitorServerLogin notice on the account connection
            // opens the visitor connection again.
            _vserver_loggedIn = false;
            StopVisitorServerPing();
            try
            {
                EventLogging.WriteEvent("objXMPPWebVisitorConnection_OnSocketError", ex);
            }
            catch { }
        }

        /// <summary>
        /// Does the same as the socket-error handler above, with a different log source name.
        /// </summary>
        private void objXMPPWebVisitorConnection_OnError(object sender, Exception ex)
        {
            WebVisitorServerDown();
            RemoveAllWebVisitors();
            _vserver_loggedIn = false;
            StopVisitorServerPing();
            try
            {
                EventLogging.WriteEvent("objXMPPWebVisitorConnection_OnError", ex);
            }
            catch { }
        }

        /// <summary>
        /// Only the challenge and oWebVisitor are handled; other elements are ignored. Exceptions,
        /// including those thrown by subscribers, are swallowed without logging.
        /// </summary>
        private void objXMPPWebVisitorConnection_OnMessage(object sender, Message msg)
        {
            try
            {
                if (msg.HasTag(typeof(oAuthChallenge)))
                {
                    // The connection is marked online and pinging starts as soon as the
                    // credentials are sent; no auth reply is awaited.
                    oAuth _newAuth = new oAuth();
                    _newAuth.Email = username;
                    _newAuth.Password = password;
                    _newAuth.Presence = _MyPresence;
                    _newAuth.CurrentAppVersion = System.Windows.Forms.Application.ProductVersion.Replace(".", "");
                    // The send helper catches its own failure. After a failed send, the Down event
                    // it raises is followed at once by Online, and the ping restarts.
                    SendWebVisitorServerMessage(_newAuth);
                    WebVisitorServerOnline();
                    // The ping starts before _vserver_loggedIn is set; its first tick comes 60
                    // seconds later.
                    StartVisitorServerPing();
                    _vserver_loggedIn = true;
                }
                else if (msg.HasTag(typeof(oWebVisitor)))
                {
                    oWebVisitor _oWebVisitor = ((oWebVisitor)msg.SelectSingleElement(typeof(oWebVisitor)));
                    if (_oWebVisitor != null)
                    {

                        // Unlike the account connection, this one raises the event with the
                        // incoming object before the cache changes. Edit forwards the incoming
                        // object, not the merged cached one.
                        switch (_oWebVisitor.ObjectActionType)
                        {
                            case ObjectActionType.Add:
                                try
                                {
                                    // The same parse probe as for callbacks. If
                                    // VisitorLastPingTimeDate cannot be read, both visitor times
                                    // are rebuilt from the element text and InternalLastUpdated is
                                    // set to now.
                                    DateTime _Test = _oWebVisitor.VisitorLastPingTimeDate;
                                    _Test.ToString();
                                }
                                catch
                                {
                                    _oWebVisitor.InternalLastUpdated = DateTime.Now;
                                    _oWebVisitor.VisitorLastPingTimeDate = ClientPUtils.GetLocalizedVisitorTime(_oWebVisitor, "VisitorLastPingTimeDate");
                                    _oWebVisitor.VisitArriveTimeDate = ClientPUtils.GetLocalizedVisitorTime(_oWebVisitor, "VisitArriveTimeDate");
                                }
                                // AddWebVisitor fires before the cache add. Nothing checks for
                                // duplicates here, so a repeated Add with the same unique ID
                                // stores a second entry.
                                AddWebVisitor(_oWebVisitor);
                                lock (_WebVisitors = this._WebVisitors)
                                {
                                    _WebVisitors.Add(_oWebVisitor);
                                }
                                break;
                            case ObjectActionType.Delete:
                                RemoveWebVisitor(_oWebVisitor);
                                if (GetVisitorByUniqueID(_oWebVisitor.Visitor_UniqueID) != null)
                                {
                                    RemoveVisitor(_oWebVisitor);
                                }
                                break;
                            case ObjectActionType.Edit:
                                UpdateWebVisitor(_oWebVisitor);
                                if (GetVisitorByUniqueID(_oWebVisitor.Visitor_UniqueID) != null)
                                {
                                    // The return value is discarded here, but the merge still
                                    // changes the cached object in place.
                                    UpdateVisitor(_oWebVisitor);
                                }
                                break;
                        }
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Unlike the visitor error handlers, this leaves _vserver_loggedIn and the cached visitors
        /// as they are.
        /// </summary>
        protected void VServerIsDown()
        {
            StopVisitorServerPing();
            WebVisitorServerDown();
        }
        #endregion

        #region " XMPP WebChat Server Connection "
        /// <summary>
        /// The chat ping keeps running after a chat error; only CServerIsDown and LogOff stop it.
        /// </summary>
        private void objXMPPWebChatConnection_OnSocketError(object sender, Exception ex)
        {
            VisitorChatServerDown();
            // With the flag false, the next WebVisitorServerLogin notice reopens the chat
            // connection.
            _cserver_loggedIn = false;
            try
            {
                EventLogging.WriteEvent("objXMPPWebChatConnection_OnSocketError", ex);
            }
            catch { }
        }

        private void objXMPPWebChatConnection_OnError(object sender, Exception ex)
        {
            VisitorChatServerDown();
            _cserver_loggedIn = false;
            try
            {
                EventLogging.WriteEvent("objXMPPWebChatConnection_OnError", ex);
            }
            catch { }
        }

        /// <summary>
        /// Handles chat requests, ownership replies, chat messages, callback and history batches,
        /// and IP contact info. Exceptions are swallowed without logging.
        /// </summary>
        private void objXMPPWebChatConnection_OnMessage(object sender, Message msg)
        {
            try
            {
                if (msg.HasTag(typeof(oAuthChallenge)))
                {
                    oAuth _newAuth = new oAuth();
                    _newAuth.Email = username;
                    _newAuth.Password = password;
                    _newAuth.Presence = _MyPresence;
                    _newAuth.CurrentAppVersion = System.Windows.Forms.Application.ProductVersion.Replace(".", "");
                    SendChatServerMessage(_newAuth);
                    // As with the visitor connection, the chat server is marked online right after
                    // sending credentials, without waiting for a reply.
                    VisitorChatServerOnline();
                    _cserver_loggedIn = true;
                    StartChatServerPing();
                }
                else if (msg.HasTag(typeof(oChatRequest)))
                {
                    // Every oChatRequest goes through ChatRequestManager, which chooses between
                    // add, engaged and update events.
                    oChatRequest _ChatRequest = ((oChatRequest)msg.SelectSingleElement(typeof(oChatRequest)));
                    ChatRequestManager(_ChatRequest);
                }
                else if (msg.HasTag(typeof(oLoginDataPushNotification)))
                {
                    oLoginDataPushNotification _oLoginDataPushNotification = ((oLoginDataPushNotification)msg.SelectSingleElement(typeof(oLoginDataPushNotification)));
                    if (_oLoginDataPushNotification.NoticeType == NotificationType.InitialWebVisitorsLoaded)
                    {
                    }
                }
                else if (msg.HasTag(typeof(oChatRequestTakeOwnerShip)))
                {
                    // Ownership replies are forwarded as they are; the stored chat request wrapper
                    // is not changed here.
                    oChatRequestTakeOwnerShip _oChatRequestTakeOwnerShip = ((oChatRequestTakeOwnerShip)msg.SelectSingleElement(typeof(oChatRequestTakeOwnerShip)));
                    ChatRequestOwnershipTakenByYou(_oChatRequestTakeOwnerShip);
                }
                else if (msg.HasTag(typeof(oChatRequestMessage)))
                {
                    oChatRequestMessage _ChatRequestMessage = ((oChatRequestMessage)msg.SelectSingleElement(typeof(oChatRequestMessage)));
                    // Pass it to work horse to update gui.
                    ChatRequestMessage(_ChatRequestMessage);
                }
                else if (msg.HasTag(typeof(oCallbackRequest)))
                {
                    // Unlike the account connection's callback branch, no entry is filtered out
                    // here.
                    ElementList ELIST = new ElementList();
                    if (msg.ChildNodes != null)
                    {
                        msg.ChildNodes.RemoveAt(0);
                        foreach (oCallbackRequest _CallbackReq in msg.ChildNodes.ToArray())
                        {
                            try
                            {
                                DateTime _Test = _CallbackReq.DatePlaced;
                                _Test.ToString();
                            }
                            catch
                            {
                                // Callback dates from the chat server are read as en-US and
                                // rebuilt in the current culture, but only when the probe above
                                // fails.
                                _CallbackReq.DatePlaced = GetLocalizedCallbackTime(_CallbackReq, "DatePlaced", new CultureInfo("en-US", true), new CultureInfo(CultureInfo.CurrentCulture.IetfLanguageTag, true));
                                _CallbackReq.DateAccepted = GetLocalizedCallbackTime(_CallbackReq, "DateAccepted", new CultureInfo("en-US", true), new CultureInfo(CultureInfo.CurrentCulture.IetfLanguageTag, true));
                            }
                            ELIST.Add(_CallbackReq);
                        }
                    }
                    // Raised with the whole batch, even when it is empty.
                    CallbackRequestUpdate(ELIST);
                }
                else if (msg.HasTag(typeof(oChatHistory)))
                {
                    // History entries are all kept. A Help_Crdate that cannot be read is rebuilt
                    // from its en-US text.
                    ElementList ELIST = new ElementList();
                    if (msg.ChildNodes != null)
                    {
                        msg.ChildNodes.RemoveAt(0);
                        foreach (oChatHistory _ChatHistory in msg.ChildNodes.ToArray())
                        {
                            try
                            {
                                DateTime _Test = _ChatHistory.Help_Crdate;
                                _Test.ToString();
                            }
                            catch
                            {
                                _ChatHistory.Help_Crdate = GetLocalizedCallbackTime(_ChatHistory, "Help_Crdate", new CultureInfo("en-US", true), new CultureInfo(CultureInfo.CurrentCulture.IetfLanguageTag, true));
                            }
                            ELIST.Add(_ChatHistory);
                        }
                    }
                    CallBackChatHistory(ELIST);
                }
                else if (msg.HasTag(typeof(oIpContactInfo)))
                {
                    // Every oIpContactInfo element raises EditIpContactInfodetails, whatever its
                    // action.
                    oIpContactInfo _oIpContactInfo = ((oIpContactInfo)msg.SelectSingleElement(typeof(oIpContactInfo)));
                    EditIpContactInfodetails(_oIpContactInfo);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Leaves _cserver_loggedIn set. WebVisitorServerLogin notices therefore do not reopen the
        /// chat connection until a chat error handler clears the flag.
        /// </summary>
        protected void CServerIsDown()
        {
            StopChatServerPing();
            VisitorChatServerDown();
        }
        #endregion

        #region " Methods "
        /// <summary>
        /// Any exception from Send marks the whole account connection down and stops its pings.
        /// </summary>
        public void SendMessage(Node obj)
        {
            Message msg = new Message();
            // Each of the three Send helpers wraps its element in one Message addressed to this
            // fixed Jid. The chat request methods further down address a different Jid.
            msg.To = new Jid("SyraLin:client");
            msg.AddChild(obj);
            try
            {
                // After LogOff the field is null. The resulting NullReferenceException is caught
                // here as well and still raises AccountServerDown.
                objXMPPAccountConnection.Send(msg);
            }
            catch (Exception ex)
            {
                EventLogging.WriteEvent("ClientP:SendMessage", ex);
                ServerIsDown();
            }
        }

        /// <summary>
        /// The chat-side counterpart of SendMessage: a failure calls CServerIsDown, which stops the
        /// chat ping and raises VisitorChatServerDown.
        /// </summary>
        public void SendChatServerMessage(Node obj)
        {
            Message msg = new Message();
            msg.To = new Jid("SyraLin:client");
            msg.AddChild(obj);
            try
            {
                objXMPPWebChatConnection.Send(msg);
            }
            catch (Exception ex)
            {
                EventLogging.WriteEvent("ClientP:SendChatServerMessage", ex);
                CServerIsDown();
            }
        }

        /// <summary>
        /// The visitor-side counterpart: a failure calls VServerIsDown, which stops the visitor
        /// ping and raises WebVisitorServerDown.
        /// </summary>
        public void SendWebVisitorServerMessage(Node obj)
        {
            Message msg = new Message();
            msg.To = new Jid("SyraLin:client");
            msg.AddChild(obj);
            try
            {
                objXMPPWebVisitorConnection.Send(msg);
            }
            catch (Exception ex)
            {
                EventLogging.WriteEvent("ClientP:SendWebVisitorServerMessage", ex);
                VServerIsDown();
            }
        }

        /// <summary>
        /// Holds InternalChatRequest wrappers. An entry leaves the list when a message arrives with
        /// a different Mod_ID or when the wrapper reports itself stale.
        /// </summary>
        private ArrayList _CurrentChatRequests;

        private void ChatRequestManager(oChatRequest _ChatRequest)
        {
            // Requests are keyed by Help_Session_ID.
            if (ChatRequestsExists(_ChatRequest) == false)
            {
                AddNewChatRequest(_ChatRequest);
            }
            else
            {
                UpdateExistingChatRequest(_ChatRequest);
            }
        }

        /// <summary>
        /// A request counts as known when a stored entry has the same Help_Session_ID. If that
        /// entry's Mod_ID differs from the incoming one, the old entry is dropped and false is
        /// returned. ChatRequestManager then adds it again as new, so the UI gets a fresh add or
        /// engaged event instead of an update.
        /// </summary>
        private bool ChatRequestsExists(oChatRequest _ChatRequest)
        {
            try
            {
                // The first wrapper with the session ID decides the result; later ones are not
                // checked.
                foreach (InternalChatRequest _IChatRequest in _CurrentChatRequests)
                {
                    if (_IChatRequest.ChatRequest.Help_Session_ID == _ChatRequest.Help_Session_ID)
                    {
                        if (_IChatRequest.ChatRequest.Mod_ID != _ChatRequest.Mod_ID)
                        {
                            // The method returns straight after the removal, so the foreach never
                            // steps on after the list has changed.
                            RemoveExistingChatRequest(_IChatRequest.ChatRequest);
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }
            // An exception during the scan also ends up here with false, and the request is then
            // added again as new.
            return false;
        }

        private void AddNewChatRequest(oChatRequest _ChatRequest)
        {
            try
            {
                InternalChatRequest _IChatRequest = new InternalChatRequest(_ChatRequest);
                // When the request goes stale, it is taken out of the list again and the UI is
                // told.
                _IChatRequest.ChatRequestIsStale += new InternalChatRequest.dgChatRequestIsStale(_InternalChatRequest_ChatRequestIsStale);
                // The wrapper is stored before either event fires, so it is in the list even when
                // the event handler throws.
                _CurrentChatRequests.Add(_IChatRequest);
                // A request already held by this operator with HelpStatus -1 is announced as
                // engaged, not as new. If MyOperatorItem is still null, the exception is swallowed
                // after the request has been stored, so neither event fires for it.
                if (_ChatRequest.Mod_ID == MyOperatorItem.ID && _ChatRequest.HelpStatus == -1)
                {
                    ChatRequestOperatorEngaged(_ChatRequest);
                }
                else
                {
                    AddChatRequest(_ChatRequest);
                }
            }
            catch
            {
            }
        }
        #region " callback messages"
        /// <summary>
        /// There is no try here, so a send failure, or a null connection after LogOff, reaches the
        /// caller.
        /// </summary>
        public void GetCallbackMessages(oCallbackRequest _CallbackReq)
        {
            // Uses the same server Jid as the other chat request methods. The callback element is
            // sent exactly as the caller built it.
            Message msg = new Message();
            msg.To = new Jid("syralin:server");
            msg.AddChild(_CallbackReq);
            objXMPPWebChatConnection.Send(msg);
        }
        #endregion
        #region "Exit Poll Update"
        /// <summary>
        /// Like GetCallbackMessages, this sends on the chat connection without a catch, so any
        /// failure reaches the caller.
        /// </summary>
        public void ExitPollUpdate(oExitPoll exitPoll)
        {
            Message msg = new Message();
            msg.To = new Jid("syralin:server");
            msg.AddChild(exitPoll);
            objXMPPWebChatConnection.Send(msg);
        }
        #endregion

        private void UpdateExistingChatRequest(oChatRequest _ChatRequest)
        {

            try
            {
                // There is no break, so every wrapper with the session ID is updated, and each one
                // raises its own events.
                foreach (InternalChatRequest _IChatRequest in _CurrentChatRequests)
                {
                    if (_IChatRequest.ChatRequest.Help_Session_ID == _ChatRequest.Help_Session_ID)
                    {
                        // Transitions are tested in this order: HelpStatus 1 to 0 is a transfer,
                        // Mod_ID 0 to non-zero is ownership taken, and anything else is a plain
                        // update. A message that matches both conditions fires only the transfer
                        // events. In every branch the stored entry is updated and
                        // UpdateChatRequest fires before the specific event.
                        if (_IChatRequest.ChatRequest.HelpStatus == 1 && _ChatRequest.HelpStatus == 0)
                        {
                            _IChatRequest.Update(_ChatRequest);
                            UpdateChatRequest(_ChatRequest);
                            ChatRequestTransferedConversation(_ChatRequest);
                        }
                        else if (_IChatRequest.ChatRequest.Mod_ID == 0 && _ChatRequest.Mod_ID != 0)
                        {
                            _IChatRequest.Update(_ChatRequest);
                            UpdateChatRequest(_ChatRequest);
                            ChatRequestOwnershipTaken(_ChatRequest);
                        }
                        else
                        {
                            _IChatRequest.Update(_ChatRequest);
                            UpdateChatRequest(_ChatRequest);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void RemoveExistingChatRequest(oChatRequest _ChatRequest)
        {
            try
            {
                int _SelectedIndex = -1;
                // Only the first entry with the session ID is removed.
                for (int i = 0; i < _CurrentChatRequests.Count; i++)
                {
                    if (((InternalChatRequest)_CurrentChatRequests[i]).ChatRequest.Help_Session_ID == _ChatRequest.Help_Session_ID)
                    {
                        _SelectedIndex = i;
                        break;
                    }
                }

                if (_SelectedIndex != -1)
                {
                    _CurrentChatRequests.RemoveAt(_SelectedIndex);
                }
            }
            catch
            {
            }
        }

        private void _InternalChatRequest_ChatRequestIsStale(oChatRequest oChatRequest)
        {
            try
            {
                // The UI is told before the entry leaves the list.
                RemoveChatRequest(oChatRequest);
                RemoveExistingChatRequest(oChatRequest);
            }
            catch
            {
            }
        }
        #region "Geting Response Time From XMPP String
        /// <summary>
        /// Pulls each "&lt;tag&gt;text&lt;/tag&gt;" pair out of the element's XML with a regex:
        /// group 2 is the text, group 3 the closing tag name. The text for Key is parsed in
        /// ServerFormat, written out in _culture, and parsed back with the thread's current
        /// culture. Returns DateTime.Now when the key is missing, the sender is of another type, or
        /// parsing throws. For oChatHistory, _culture is not used; the current culture is used in
        /// its place.
        /// </summary>
        private DateTime GetLocalizedCallbackTime(object sender, string Key, IFormatProvider ServerFormat, CultureInfo _culture)
        {
            MatchCollection matchs = null;
            try
            {
                matchs = null;
                if (sender.GetType() == typeof(oCallbackRequest))
                {
                    oCallbackRequest localized = sender as oCallbackRequest;
                    // ToString gives the element's XML. The lazy pattern pairs each opening tag
                    // with the nearest closing tag, so only leaf elements with plain text are
                    // matched cleanly.
                    matchs = Regex.Matches(localized.ToString(), "<(.*?)>(.*?)</(.*?)>");
                    foreach (Match match in matchs)
                    {
                        switch (match.Groups[3].Value)
                        {
                            case "DatePlaced":
                                if (Key == "DatePlaced")
                                {
                                    // AdjustToUniversal converts a value carrying a time-zone
                                    // offset to UTC. Text without zone information comes back
                                    // unconverted.
                                    DateTime _DatePlaced = DateTime.Parse(match.Groups[2].Value.ToString(), ServerFormat, DateTimeStyles.AdjustToUniversal);
                                    string _LocalizedDatePlaced = _DatePlaced.ToString(_culture);
                                    // Convert.ToDateTime parses with the thread's current culture,
                                    // so the round trip works only when _culture and the current
                                    // culture agree on the date format.
                                    return Convert.ToDateTime(_LocalizedDatePlaced);
                                }
                                break;
                            case "DateAccepted":
                                if (Key == "DateAccepted")
                                {
                                    DateTime _DateAccepted = DateTime.Parse(match.Groups[2].Value.ToString(), ServerFormat, DateTimeStyles.AdjustToUniversal);
                                    string _LocalizedDateAccepted = _DateAccepted.ToString(_culture);
                                    return Convert.ToDateTime(_LocalizedDateAccepted);
                                }
                                break;
                        }
                    }
                    // Reached when the requested key had no matching tag in the XML.
                    return DateTime.Now;
                }
                else if (sender.GetType() == typeof(oChatHistory))
                {
                    oChatHistory localized = sender as oChatHistory;
                    matchs = Regex.Matches(localized.ToString(), "<(.*?)>(.*?)</(.*?)>");
                    foreach (Match match in matchs)
                    {
                        switch (match.Groups[3].Value)
                        {
                            case "Help_Crdate":
                                if (Key == "Help_Crdate")
                                {
                                    DateTime _DatePlaced = DateTime.Parse(match.Groups[2].Value.ToString(), ServerFormat, DateTimeStyles.AdjustToUniversal);
                                    string _LocalizedDatePlaced = _DatePlaced.ToString(new CultureInfo(CultureInfo.CurrentCulture.IetfLanguageTag, true));
                                    return Convert.ToDateTime(_LocalizedDatePlaced);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch
            {
            }
            return DateTime.Now;
        }
        #endregion

        /// <summary>
        /// Failures are swallowed, and the chat connection is not marked down, unlike with
        /// SendChatServerMessage.
        /// </summary>
        public void TakeChatRequestOwnership(oChatRequest _ChatRequest)
        {
            try
            {
                oChatRequestTakeOwnerShip _oChatRequestTakeOwnerShip = new oChatRequestTakeOwnerShip();
                // Only the session ID is copied into the ownership element; nothing else from the
                // request is sent.
                _oChatRequestTakeOwnerShip.HelpSessionID = _ChatRequest.Help_Session_ID;

                Message msg = new Message();
                msg.To = new Jid("syralin:server");
                msg.AddChild(_oChatRequestTakeOwnerShip);
                objXMPPWebChatConnection.Send(msg);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// This method and the chat methods that follow swallow every failure, including a null
        /// connection after LogOff. No Down event fires and the chat ping keeps running.
        /// </summary>
        public void EndChatRequest(oChatRequestEnd _ChatRequestEnd)
        {
            try
            {
                Message msg = new Message();
                msg.To = new Jid("syralin:server");
                msg.AddChild(_ChatRequestEnd);
                objXMPPWebChatConnection.Send(msg);
            }
            catch (Exception) { }
        }

        public void SendSalesLead(oSalesForce _oSalesForce)
        {
            try
            {
                Message msg = new Message();
                msg.To = new Jid("syralin:server");
                msg.AddChild(_oSalesForce);
                objXMPPWebChatConnection.Send(msg);
            }
            catch (Exception) { }
        }

        public void SendChatRequestMessage(oChatRequestMessage _ChatRequestMessage)
        {
            try
            {
                Message msg = new Message();
                msg.To = new Jid("syralin:server");
                msg.AddChild(_ChatRequestMessage);
                objXMPPWebChatConnection.Send(msg);
            }
            catch (Exception) { }
        }

        public void AddIpContactInfo(oIpContactInfo _IpContactInfo)
        {
            try
            {
                Message msg = new Message();
                msg.To = new Jid("syralin:server");
                msg.AddChild(_IpContactInfo);
                objXMPPWebChatConnection.Send(msg);
            }
            catch (Exception) { }
        }

        public void EditIpContactInfo(oIpContactInfo _oIpContactEditInfo)
        {
            try
            {
                Message msg = new Message();
                msg.To = new Jid("syralin:server");
                msg.AddChild(_oIpContactEditInfo);
                objXMPPWebChatConnection.Send(msg);
            }
            catch (Exception) { }

        }

        public void SendChatRequestInvite(oChatRequest _ChatRequest)
        {
            try
            {
                Message msg = new Message();
                msg.To = new Jid("syralin:server");
                msg.AddChild(_ChatRequest);
                objXMPPWebChatConnection.Send(msg);
            }
            catch (Exception) { }
        }

        public void CallBackUpdate(oCallbackRequest _CallBackRequest)
        {
            try
            {
                // Cult is read before any switch so it can be restored afterwards. With de-DE, for
                // example, the dates are parsed as German text and rewritten in en-US form.
                string Cult = CultureInfo.CurrentCulture.IetfLanguageTag;
                // For any culture other than en-US, the thread culture is switched to en-US for
                // the conversion and the send, and switched back afterwards. Both dates are parsed
                // in the user's culture and rewritten in en-US form before the element is sent.
                if (Cult.ToLower() != "en-us")
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                    _CallBackRequest.DatePlaced = GetLocalizedCallbackTime(_CallBackRequest, "DatePlaced", new CultureInfo(Cult, true), new CultureInfo("en-US", true));
                    _CallBackRequest.DateAccepted = GetLocalizedCallbackTime(_CallBackRequest, "DateAccepted", new CultureInfo(Cult, true), new CultureInfo("en-US", true));
                }

                Message msg = new Message();
                msg.To = new Jid("syralin:server");
                msg.AddChild(_CallBackRequest);
                objXMPPWebChatConnection.Send(msg);

                if (Cult.ToLower() != "en-us")
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(Cult);
                }
            }
            catch (Exception) { }

        }

        public void TransferChatRequest(oChatRequestTransfer _ChatRequestTransfer)
        {
            try
            {
                Message msg = new Message();
                msg.To = new Jid("syralin:server");
                msg.AddChild(_ChatRequestTransfer);
                objXMPPWebChatConnection.Send(msg);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Sends the typing state on the chat connection. SendOperatorTypingChange further down
        /// uses the account connection and checks the IDs first.
        /// </summary>
        public void SendOperatorTyping(oTypingIndicator _oIsTyping)
        {
            try
            {
                Message msg = new Message();
                msg.To = new Jid("syralin:server");
                msg.AddChild(_oIsTyping);
                objXMPPWebChatConnection.Send(msg);
            }
            catch (Exception) { }
        }

        #region " Timer Methods "

        /// <summary>
        /// Read by the account ping tick. It is set and cleared only together with the timer's
        /// Enabled flag.
        /// </summary>
        private bool AllowPing = false;
        private void StartAccountServerPing()
        {
            if (timerAccountServerIdleCheck != null)
            {
                AllowPing = true;
                timerAccountServerIdleCheck.Enabled = true;
                // On a System.Timers.Timer, setting Enabled to true and calling Start do the same
                // thing; both are done here.
                timerAccountServerIdleCheck.Start();
            }
        }

        private void StopAccountServerPing()
        {
            if (timerAccountServerIdleCheck != null)
            {
                AllowPing = false;
                timerAccountServerIdleCheck.Enabled = false;
                timerAccountServerIdleCheck.Stop();
            }
        }

        private void timerAccountServerIdleCheck_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (timerAccountServerIdleCheck != null)
                {
                    // The timer is switched off while the ping is sent, so a slow send cannot
                    // overlap the next tick. It is switched back on only when a ping was
                    // attempted.
                    timerAccountServerIdleCheck.Enabled = false;
                }
                try
                {
                    // While pinging is stopped or a reconnect is pending, the handler returns with
                    // the timer off. Pings then only resume through StartAccountServerPing after
                    // the next successful login.
                    if (AllowPing == false)
                    {
                        timerAccountServerIdleCheck.Enabled = false;
                        return;
                    }
                    else if (timerReconnectAccountServer != null)
                    {
                        timerAccountServerIdleCheck.Enabled = false;
                        return;
                    }
                    else
                    {
                        // On failure, SendMessage calls ServerIsDown, which clears AllowPing and
                        // stops the timer. The re-enable below turns it back on, but the next tick
                        // returns at the AllowPing test and leaves it off.
                        SendMessage(new oPing());
                    }
                }
                catch
                {
                }
                if (timerAccountServerIdleCheck != null)
                {
                    timerAccountServerIdleCheck.Enabled = true;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Visitor ping gate, with the same role as AllowPing.
        /// </summary>
        private bool AllowPingWV = false;
        private void StartVisitorServerPing()
        {
            if (timerVisitorServerIdleCheck != null)
            {
                AllowPingWV = true;
                timerVisitorServerIdleCheck.Enabled = true;
                timerVisitorServerIdleCheck.Start();
            }
        }

        private void StopVisitorServerPing()
        {
            if (timerVisitorServerIdleCheck != null)
            {
                AllowPingWV = false;
                timerVisitorServerIdleCheck.Enabled = false;
                timerVisitorServerIdleCheck.Stop();
            }
        }

        /// <summary>
        /// Follows the same pattern as the account ping, for the visitor connection and its
        /// reconnect timer.
        /// </summary>
        private void timerVisitorServerIdleCheck_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (timerVisitorServerIdleCheck != null)
                {
                    timerVisitorServerIdleCheck.Enabled = false;
                }
                try
                {
                    if (AllowPingWV == false)
                    {
                        timerVisitorServerIdleCheck.Enabled = false;
                        return;
                    }
                    else if (timerReconnectVisitorServer != null)
                    {
                        timerVisitorServerIdleCheck.Enabled = false;
                        return;
                    }
                    else
                    {
                        SendWebVisitorServerMessage(new oPing());
                    }
                }
                catch
                {
                }
                if (timerVisitorServerIdleCheck != null)
                {
                    timerVisitorServerIdleCheck.Enabled = true;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Chat ping gate, with the same role as AllowPing.
        /// </summary>
        private bool AllowPingWC = false;
        private void StartChatServerPing()
        {
            if (timerChatServerIdleCheck != null)
            {
                AllowPingWC = true;
                timerChatServerIdleCheck.Enabled = true;
                timerChatServerIdleCheck.Start();
            }
        }

        private void StopChatServerPing()
        {
            if (timerChatServerIdleCheck != null)
            {
                AllowPingWC = false;
                timerChatServerIdleCheck.Enabled = false;
                timerChatServerIdleCheck.Stop();
            }
        }

        /// <summary>
        /// Follows the same pattern as the account ping, for the chat connection and its reconnect
        /// timer.
        /// </summary>
        private void timerChatServerIdleCheck_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (timerChatServerIdleCheck != null)
                {
                    timerChatServerIdleCheck.Enabled = false;
                }
                try
                {
                    if (AllowPingWC == false)
                    {
                        timerChatServerIdleCheck.Enabled = false;
                        return;
                    }
                    else if (timerReconnectWebChatServer != null)
                    {
                        timerChatServerIdleCheck.Enabled = false;
                        return;
                    }
                    else
                    {
                        SendChatServerMessage(new oPing());
                    }
                }
                catch
                {
                }
                if (timerChatServerIdleCheck != null)
                {
                    timerChatServerIdleCheck.Enabled = true;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Non-null while an account reconnect is pending. The account ping tick stands down while
        /// it exists, and ReLoginAccountServer creates at most one at a time.
        /// </summary>
        private System.Timers.Timer timerReconnectAccountServer;

        private void timerReconnectAccountServer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The timer ticks every 15 s but only acts once more than 30 s have passed since the
            // last attempt. LastConnAttempt starts at DateTime.MinValue, so the very first tick
            // acts. Example: an attempt at T, then ReLogin at T+1 s. The tick at T+16 s is skipped
            // and the tick at T+31 s reconnects.
            TimeSpan _TimeSpan = DateTime.Now.Subtract(ASrvr_LastConnAttempt);
            //@30 seconds past last connection attempt try again to connect
            if (_TimeSpan.TotalMilliseconds > 30000)
            {
                ASrvr_LastConnAttempt = DateTime.Now;
                try
                {
                    timerReconnectAccountServer.Enabled = false;
                    timerReconnectAccountServer.Stop();
                    // Clearing the field lets ReLoginAccountServer create a new timer and lets the
                    // ping handler run again.
                    timerReconnectAccountServer = null;
                }
                catch
                {
                }
                // If LoginAccountServer throws, the exception leaves this handler with the timer
                // already cleared. No new attempt follows until ReLoginAccountServer is called
                // again.
                LoginAccountServer();
            }
        }

        private System.Timers.Timer timerReconnectVisitorServer;

        private void timerReconnectVisitorServer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The same rule with 10 s ticks. After an attempt at T, the ticks near T+10 and T+20
            // are skipped, and the first tick past T+30 reconnects.
            TimeSpan _TimeSpan = DateTime.Now.Subtract(WVSrvr_LastConnAttempt);
            //@30 seconds past last connection attempt try again to connect
            if (_TimeSpan.TotalMilliseconds > 30000)
            {
                WVSrvr_LastConnAttempt = DateTime.Now;
                try
                {
                    timerReconnectVisitorServer.Enabled = false;
                    timerReconnectVisitorServer.Stop();
                    timerReconnectVisitorServer = null;
                }
                catch
                {
                }
                // Opens the visitor connection; the credentials go out when its challenge arrives.
                LoginVisitorServer();
            }
        }

        /// <summary>
        /// The chat reconnect timer. ReLoginWebChatServer creates it with a 10-second interval.
        /// </summary>
        private System.Timers.Timer timerReconnectWebChatServer;

        private void timerReconnectWebChatServer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The same 30-second rule as the other two reconnect timers.
            TimeSpan _TimeSpan = DateTime.Now.Subtract(WCSrvr_LastConnAttempt);
            //@30 seconds past last connection attempt try again to connect
            if (_TimeSpan.TotalMilliseconds > 30000)
            {
                WCSrvr_LastConnAttempt = DateTime.Now;
                try
                {
                    timerReconnectWebChatServer.Enabled = false;
                    timerReconnectWebChatServer.Stop();
                    timerReconnectWebChatServer = null;
                }
                catch
                {
                }
                LoginWebChatServer();
            }
        }

        private void RemoveVisitor(oWebVisitor oWebVisitor)
        {
            oWebVisitor _oWebVisitor = null;
            try
            {
                // Removes the first cached visitor with the same unique ID.
                for (int i = 0; i < _WebVisitors.Count; i++)
                {
                    if (((oWebVisitor)_WebVisitors[i]).Visitor_UniqueID == oWebVisitor.Visitor_UniqueID)
                    {
                        _oWebVisitor = (oWebVisitor)_WebVisitors[i];
                        break;
                    }
                }
                if (_oWebVisitor != null)
                {
                    // Remove is given the instance found above, so the entry removed is the one
                    // matched by ID.
                    _WebVisitors.Remove(_oWebVisitor);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the cached instance after merging into it. The account handler forwards that
        /// instance in UpdateWebVisitor.
        /// </summary>
        private oWebVisitor UpdateVisitor(oWebVisitor _oWebVisitor)
        {
            oWebVisitor Result = null;
            try
            {
                lock (_WebVisitors = this._WebVisitors)
                {
                    for (int i = 0; i < _WebVisitors.Count; i++)
                    {
                        if (((oWebVisitor)_WebVisitors[i]).Visitor_UniqueID == _oWebVisitor.Visitor_UniqueID)
                        {
                            // Merges into the cached object in place. Update types other than
                            // these two leave Result null.
                            switch (_oWebVisitor.WebVisitorUpdateType)
                            {
                                case WebVisitorUpdateType.NewPageRequested:
                                    Result = _WebVisitors[i] as oWebVisitor;
                                    Result.CurrentURL = _oWebVisitor.CurrentURL;
                                    Result.ReferringURL = _oWebVisitor.ReferringURL;
                                    Result.PagesVisited = _oWebVisitor.PagesVisited;
                                    Result.PageGroup = _oWebVisitor.PageGroup;
                                    Result.InternalLastUpdated = DateTime.Now;
                                    Result.VisitorLastPingTimeDate = DateTime.Now;
                                    // The stored instance is the same object that was changed
                                    // above.
                                    _WebVisitors[i] = Result;
                                    break;
                                case WebVisitorUpdateType.UpdatePing:
                                    Result = _WebVisitors[i] as oWebVisitor;
                                    Result.InternalLastUpdated = DateTime.Now;
                                    Result.VisitorLastPingTimeDate = DateTime.Now;
                                    Result.PageGroup = _oWebVisitor.PageGroup;
                                    _WebVisitors[i] = Result;
                                    break;
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ev)
            {
                ev.ToString();
            }
            return Result;
        }

        /// <summary>
        /// Returns the first cached visitor with the ID. It returns null when none matches or when
        /// the scan throws, for example when Dispose has set the list to null.
        /// </summary>
        private oWebVisitor GetVisitorByUniqueID(string UniqueID)
        {
            oWebVisitor _oWebVisitor = null;
            try
            {
                lock (_WebVisitors = this._WebVisitors)
                {
                    foreach (oWebVisitor wv in _WebVisitors)
                    {
                        if (wv.Visitor_UniqueID == UniqueID)
                        {
                            _oWebVisitor = wv;
                            break;
                        }
                    }
                }
            }
            catch
            {
                return null;
            }
            return _oWebVisitor;
        }

        private string WebVisitor_OriginalURL(oWebVisitor _WebVisitor)
        {
            string Result = "";
            try
            {
                if (!String.IsNullOrEmpty(_WebVisitor.PagesVisited))
                {
                    string[] Pages = null;
                    // Takes the first '|'-separated entry of PagesVisited, e.g. "a|b|c" gives "a".
                    Pages = _WebVisitor.PagesVisited.Split(Convert.ToChar("|"));
                    if (Pages != null && !String.IsNullOrEmpty(Pages[0]))
                        Result = Pages[0];
                }
            }
            catch
            {
            }

            // Falls back to InitialLandingPage, then to CurrentURL.
            if (String.IsNullOrEmpty(Result))
                Result = String.IsNullOrEmpty(_WebVisitor.InitialLandingPage) ? _WebVisitor.CurrentURL : _WebVisitor.InitialLandingPage;
            return Result;
        }

        /// <summary>
        /// RemoveWebVisitor fires for each visitor while the list is locked. The list is cleared
        /// only after the loop has finished.
        /// </summary>
        private void RemoveAllWebVisitors()
        {

            lock (_WebVisitors)
            {
                foreach (oWebVisitor _webVisitor in _WebVisitors)
                {
                    // Marked Delete before the event, so handlers see it as a removal.
                    _webVisitor.ObjectActionType = ObjectActionType.Delete;
                    RemoveWebVisitor(_webVisitor);
                }
            }
            // A RemoveWebVisitor handler that throws ends the loop early and leaves every visitor,
            // including those already announced, in the cache.
            _WebVisitors.Clear();
        }

        /// <summary>
        /// Looks up the feature by ID in the cached list. Returns false when the cache is null or
        /// no entry qualifies.
        /// </summary>
        public bool isFeatureTrialed(int ID)
        {
            bool found = false;
            if (FeatureOnDemands != null)
            {
                lock (_FeatureOnDemands = this._FeatureOnDemands)
                {
                    // FeatureOnDemands returns the same list as _FeatureOnDemands, so this
                    // enumeration is covered by the lock.
                    foreach (oFeatureOnDemand cf in FeatureOnDemands)
                    {
                        // True only for an unexpired trial; subscription state is not checked.
                        if (cf.ID == ID && cf.IsOnTrial && !cf.TrialExpired)
                        {
                            found = true;
                            break;
                        }
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Returns false when the cache is null or no matching entry is subscribed.
        /// </summary>
        public bool isSubscribed(int ID)
        {
            bool found = false;
            if (FeatureOnDemands != null)
            {
                lock (_FeatureOnDemands = this._FeatureOnDemands)
                {
                    foreach (oFeatureOnDemand cf in FeatureOnDemands)
                    {
                        // A subscription marked for cancellation no longer counts.
                        if (cf.ID == ID && cf.IsSubscribed && !cf.SubscriptionMarkedForCancellation)
                        {
                            found = true;
                            break;
                        }
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// True as soon as any entry with the ID is marked for cancellation, whatever its
        /// subscription or trial state.
        /// </summary>
        public bool isCanceled(int ID)
        {
            bool found = false;
            if (FeatureOnDemands != null)
            {
                lock (_FeatureOnDemands = this._FeatureOnDemands)
                {
                    foreach (oFeatureOnDemand cf in FeatureOnDemands)
                    {
                        if (cf.ID == ID && cf.SubscriptionMarkedForCancellation)
                        {
                            found = true;
                            break;
                        }
                    }
                }
            }
            return found;
        }

        public bool FeatureNeedsAttention(int ID)
        {
            bool found = false;
            if (FeatureOnDemands != null)
            {
                lock (_FeatureOnDemands = this._FeatureOnDemands)
                {
                    foreach (oFeatureOnDemand feature in FeatureOnDemands)
                    {
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// A matching entry that does not qualify does not end the scan, so a later entry with the
        /// same ID can still return true.
        /// </summary>
        public bool IsActiveFeature(int ID)
        {
            bool found = false;
            if (FeatureOnDemands != null)
            {
                lock (_FeatureOnDemands = this._FeatureOnDemands)
                {
                    foreach (oFeatureOnDemand cf in FeatureOnDemands)
                    {
                        if (cf.ID == ID)
                        {
                            // Active means subscribed and not marked for cancellation, or on an
                            // unexpired trial.
                            if (cf.IsSubscribed && !cf.SubscriptionMarkedForCancellation)
                            {
                                found = true;
                                break;
                            }
                            else if (cf.IsOnTrial && !cf.TrialExpired)
                            {
                                found = true;
                                break;
                            }
                        }
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// True if any cached feature is subscribed and not marked for cancellation, whatever its
        /// ID.
        /// </summary>
        public bool HasSubscribedFeatures()
        {
            bool found = false;
            if (FeatureOnDemands != null)
            {
                lock (_FeatureOnDemands = this._FeatureOnDemands)
                {
                    foreach (oFeatureOnDemand cf in FeatureOnDemands)
                    {
                        if (cf.IsSubscribed && !cf.SubscriptionMarkedForCancellation)
                        {
                            found = true;
                            break;
                        }
                    }
                }
            }
            return found;
        }

        public int GetOperatorSeatTotal()
        {
            int TotalSeats = 0;
            if (Operators != null)
            {
                // this.Operators returns _Operators, so the lock is on the live list.
                lock (_Operators = this.Operators)
                {
                    //Each operator will be in Operator list based on Departments they belong to, so one Operator may be
                    //in list twice if they are in more then one department, so to research duplicision I create a list
                    //of IDs and check if it contains that one.
                    ArrayList _SeatList = new ArrayList();
                    foreach (oOperator CurrentOperator in Operators)
                    {
                        if (!_SeatList.Contains(CurrentOperator.ID))
                        {
                            _SeatList.Add(CurrentOperator.ID);
                        }
                    }
                    // For example, operator 7 in two departments plus operator 9 in one gives
                    // three entries and two seats.
                    TotalSeats = _SeatList.Count;
                }
            }
            return TotalSeats;
        }

        /// <summary>
        /// Returns the cached instance itself, not a copy, or null when the ID is missing or the
        /// cache is null.
        /// </summary>
        public oFeatureOnDemand GetFeature(int ID)
        {
            oFeatureOnDemand Result = null;
            if (FeatureOnDemands != null)
            {
                lock (_FeatureOnDemands = this._FeatureOnDemands)
                {
                    foreach (oFeatureOnDemand cf in FeatureOnDemands)
                    {
                        if (cf.ID == ID)
                        {
                            Result = cf;
                            break;
                        }
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Get all the trial features that are active.
        /// </summary>
        public List<oFeatureOnDemand> GetTrialFeatures()
        {
            // For example, a feature on an unexpired trial that is not subscribed is listed; the
            // same feature once subscribed is not.
            List<oFeatureOnDemand> trailsolist = new List<oFeatureOnDemand>();
            if (FeatureOnDemands != null)
            {
                lock (_FeatureOnDemands = this._FeatureOnDemands)
                {
                    foreach (oFeatureOnDemand feature in FeatureOnDemands)
                    {
                        // Trials already turned into a subscription are left out.
                        if (feature.IsOnTrial && !feature.TrialExpired && !feature.IsSubscribed)
                        {
                            trailsolist.Add(feature);
                        }
                    }
                }
            }
            return trailsolist;
        }
        /// <summary>
        /// Get all Subscribed Features
        /// </summary>
        public List<oFeatureOnDemand> GetSubscribedFeatures()
        {
            // Uses the same condition as isSubscribed, but collects every match instead of looking
            // up one ID.
            List<oFeatureOnDemand> subscribed = new List<oFeatureOnDemand>();
            if (FeatureOnDemands != null)
            {
                lock (_FeatureOnDemands = this._FeatureOnDemands)
                {
                    foreach (oFeatureOnDemand feature in FeatureOnDemands)
                    {
                        if (feature.IsSubscribed && !feature.SubscriptionMarkedForCancellation)
                        {
                            subscribed.Add(feature);
                        }
                    }
                }
            }
            return subscribed;
        }
        /// <summary>
        /// Get all that are canceled.
        /// </summary>
        /// <returns>List<oFeatureOnDemand></returns>
        public List<oFeatureOnDemand> GetCanceledFeatures()
        {
            // Collects every feature marked for cancellation, whatever its trial or subscription
            // state.
            List<oFeatureOnDemand> canceled = new List<oFeatureOnDemand>();
            if (FeatureOnDemands != null)
            {
                lock (_FeatureOnDemands = this._FeatureOnDemands)
                {
                    foreach (oFeatureOnDemand feature in FeatureOnDemands)
                    {
                        if (feature.SubscriptionMarkedForCancellation)
                        {
                            canceled.Add(feature);
                        }
                    }
                }
            }
            return canceled;
        }
        /// <summary>
        /// Returns all features that client does have access to.
        /// </summary>
        /// <returns>List<oFeatureOnDemand></returns>
        public List<oFeatureOnDemand> GetActiveFeatures()
        {
            List<oFeatureOnDemand> active = new List<oFeatureOnDemand>();
            if (FeatureOnDemands != null)
            {
                lock (_FeatureOnDemands = this._FeatureOnDemands)
                {
                    foreach (oFeatureOnDemand feature in FeatureOnDemands)
                    {
                        // Only features with IsOnTrial set are considered. Unlike IsActiveFeature,
                        // a subscription without the trial flag is not returned.
                        if (feature.IsOnTrial)
                        {
                            // For example, a feature whose trial has expired is kept only if it is
                            // also subscribed and not marked for cancellation.
                            if (!feature.TrialExpired || (feature.IsSubscribed && !feature.SubscriptionMarkedForCancellation))
                            {
                                active.Add(feature);
                            }
                        }
                    }
                }
            }
            return active;
        }

        public List<oFeatureOnDemand> PopularityOrder()
        {
            List<oFeatureOnDemand> result = new List<oFeatureOnDemand>();
            if (FeatureOnDemands != null)
            {
                lock (_FeatureOnDemands = this._FeatureOnDemands)
                {
                    foreach (oFeatureOnDemand feature in FeatureOnDemands)
                    {
                    }
                }
            }
            return result;
        }
        #endregion
        #endregion

        #region " Send XMPP methods "
        /// <summary>
        /// Sends the given version as PatchVersion. Any oUpdate element that arrives later on the
        /// account connection raises ApplicationUpdateExists.
        /// </summary>
        public void ApplicationUpdateCheck(string application_version)
        {
            oUpdate _Update = new oUpdate();
            _Update.PatchVersion = application_version;
            SendMessage(_Update);
        }

        /// <summary>
        /// After LogOff the connections are null, so this throws and a new ClientP is needed.
        /// </summary>
        public void Login(string username, string password, string application_version, UserPresence _Presence)
        {
            // Clearing bolUserDisconnect re-enables the Down events and reconnect timers.
            bolUserDisconnect = false;
            //set this to true so that we know we need to complete login
            //in objXMPPClientCon_OnMessage after we get server challenge
            _Login = true;
            // The parameters share the fields' names, so this. is needed to reach the fields.
            this.username = username;
            // Only the encrypted form is kept, and it is what every challenge answer sends.
            this.password = Encrypt.encrypt(password);
            _app_version = application_version;
            _MyPresence = _Presence;
            // Visitors from the account connection are ignored until the server sends
            // InitialWebVisitorsLoaded.
            _InitialVisitorsLoaded = false;
            
            // After Open, the login is completed in objXMPPAccountConnection_OnMessage once an
            // oAuthChallenge element arrives.
            objXMPPAccountConnection.Server = AccountServer_HOST;
            objXMPPAccountConnection.Port = AccountServer_PORT;
            // The connection is made over IPv4 only.
            objXMPPAccountConnection.NetworkType = AddressFamily.InterNetwork;
            objXMPPAccountConnection.UseCompression = true;
            objXMPPAccountConnection.KeepAlive = true;
            // Every method that opens a connection sets compression, keep-alive and its interval
            // the same way.
            objXMPPAccountConnection.KeepAliveInterval = 60;
            objXMPPAccountConnection.Open();
        }

        /// <summary>
        /// Reopens the account connection with the credentials and presence stored earlier. The
        /// account reconnect timer calls it.
        /// </summary>
        public void LoginAccountServer()
        {
            _Login = true;
            // A reconnect sets this at once, so visitor messages are accepted without a new
            // InitialWebVisitorsLoaded notice.
            _InitialVisitorsLoaded = true;
            objXMPPAccountConnection.Server = AccountServer_HOST;
            objXMPPAccountConnection.Port = AccountServer_PORT;
            objXMPPAccountConnection.NetworkType = AddressFamily.InterNetwork;
            objXMPPAccountConnection.UseCompression = true;
            objXMPPAccountConnection.KeepAlive = true;
            objXMPPAccountConnection.KeepAliveInterval = 60;
            objXMPPAccountConnection.Open();
        }

        /// <summary>
        /// Schedules the reconnect instead of performing it. The first tick comes 15 seconds later
        /// and acts only when the last attempt is over 30 seconds old.
        /// </summary>
        public void ReLoginAccountServer(UserPresence UPresence)
        {
            try
            {
                // The caches are emptied so that the inserts arriving after the new login start
                // from empty lists.
                if (_Websites != null) _Websites.Clear();
                if (_Operators != null) _Operators.Clear();
                if (_Departments != null) _Departments.Clear();
                if (_B2B != null) _B2B.Clear();
                if (_FeatureOnDemands != null) _FeatureOnDemands.Clear();
                if (_OnlineOperators != null) _OnlineOperators.Clear();
            }
            catch
            {
            }

            // After LogOff no reconnect is scheduled, but the caches above have still been
            // cleared.
            if (bolUserDisconnect == false)
            {
                // Only one reconnect timer exists at a time. Calls made while one is pending only
                // clear the lists above.
                if (timerReconnectAccountServer == null)
                {
                    // A reconnect never goes out as Offline; Offline is replaced by Available.
                    if (UPresence == UserPresence.Offline)
                    {
                        _MyPresence = UserPresence.Available;
                    }
                    else
                    {
                        _MyPresence = UPresence;
                    }
                    timerReconnectAccountServer = new System.Timers.Timer();
                    timerReconnectAccountServer.Interval = 15000;
                    timerReconnectAccountServer.Enabled = true;
                    timerReconnectAccountServer.Elapsed += new System.Timers.ElapsedEventHandler(timerReconnectAccountServer_Elapsed);
                    timerReconnectAccountServer.Start();
                }
            }
        }

        public void LogOff()
        {
            // Set before closing, so the OnDisconnect handlers raise no Down events for this
            // shutdown.
            bolUserDisconnect = true;
            StopAccountServerPing();
            StopChatServerPing();
            StopVisitorServerPing();
            if (objXMPPAccountConnection != null)
            {
                try //Disconnect seems to throw an error if the connection is already closed elsewhere.
                {
                    // Both calls are tried inside one try, so if the first one throws, the second
                    // is skipped.
                    objXMPPAccountConnection.ClientSocket.Disconnect();
                    objXMPPAccountConnection.SocketDisconnect();
                }
                catch
                {
                    //the socket connection is already closed
                }
            }

            //now visitor sockets if open
            if (objXMPPWebChatConnection != null)
            {
                try //Disconnect seems to throw an error if the connection is already closed elsewhere.
                {
                    objXMPPWebChatConnection.ClientSocket.Disconnect();
                    objXMPPWebChatConnection.SocketDisconnect();
                }
                catch
                {
                }
            }
            if (objXMPPWebVisitorConnection != null)
            {
                try //Disconnect seems to throw an error if the connection is already closed elsewhere.
                {
                    objXMPPWebVisitorConnection.ClientSocket.Disconnect();
                    objXMPPWebVisitorConnection.SocketDisconnect();
                }
                catch
                {
                }
            }
            // The connections are dropped for good. Every later Login or direct send on this
            // instance throws on the null connection, while ConnectOnly does nothing.
            objXMPPAccountConnection = null;
            objXMPPWebChatConnection = null;
            objXMPPWebVisitorConnection = null;

        }

        /// <summary>
        /// No credentials are passed here. The visitor challenge handler answers with the values
        /// Login stored.
        /// </summary>
        public void LoginVisitorServer()
        {
            objXMPPWebVisitorConnection.Server = WebVisitorServer_HOST;
            objXMPPWebVisitorConnection.Port = WebVisitorServer_PORT;
            objXMPPWebVisitorConnection.NetworkType = System.Net.Sockets.AddressFamily.InterNetwork;
            objXMPPWebVisitorConnection.UseCompression = true;
            objXMPPWebVisitorConnection.KeepAlive = true;
            objXMPPWebVisitorConnection.KeepAliveInterval = 60;
            objXMPPWebVisitorConnection.Open();
        }

        /// <summary>
        /// As with the visitor connection, the chat challenge handler sends the stored credentials
        /// and presence.
        /// </summary>
        public void LoginWebChatServer()
        {
            objXMPPWebChatConnection.Server = WebChatServer_HOST;
            objXMPPWebChatConnection.Port = WebChatServer_PORT;
            objXMPPWebChatConnection.NetworkType = System.Net.Sockets.AddressFamily.InterNetwork;
            objXMPPWebChatConnection.UseCompression = true;
            objXMPPWebChatConnection.KeepAlive = true;
            objXMPPWebChatConnection.KeepAliveInterval = 60;
            objXMPPWebChatConnection.Open();
        }

        public void ReLoginVisitorServer()
        {
            // Visitors are cleared at once, with a RemoveWebVisitor event for each, even when no
            // reconnect gets scheduled.
            RemoveAllWebVisitors();
            if (bolUserDisconnect == false)
            {
                if (timerReconnectVisitorServer == null)
                {
                    timerReconnectVisitorServer = new System.Timers.Timer();
                    // Ticks every 10 seconds; the Elapsed handler applies the 30-second gap
                    // between attempts.
                    timerReconnectVisitorServer.Interval = 10000;
                    timerReconnectVisitorServer.Enabled = true;
                    timerReconnectVisitorServer.Elapsed += new System.Timers.ElapsedEventHandler(timerReconnectVisitorServer_Elapsed);
                    timerReconnectVisitorServer.Start();
                }
            }
        }

        /// <summary>
        /// Unlike ReLoginVisitorServer, nothing is cleared before the reconnect is scheduled.
        /// </summary>
        public void ReLoginWebChatServer()
        {
            if (bolUserDisconnect == false)
            {
                if (timerReconnectWebChatServer == null)
                {
                    timerReconnectWebChatServer = new System.Timers.Timer();
                    timerReconnectWebChatServer.Interval = 10000;
                    timerReconnectWebChatServer.Enabled = true;
                    timerReconnectWebChatServer.Elapsed += new System.Timers.ElapsedEventHandler(timerReconnectWebChatServer_Elapsed);
                    timerReconnectWebChatServer.Start();
                }
            }
        }

        /// <summary>
        /// Builds one oOperatorMessage from the arguments and sends it on the account connection. A
        /// failed send raises AccountServerDown.
        /// </summary>
        public void SendOperatorMessage(int ToOperatorID, int YourOperatorID, string YourDisplayName, string yourEmail, string ChatMessage)
        {
            oOperatorMessage _oOperatorMessage = new oOperatorMessage();
            _oOperatorMessage.ToOperatorID = ToOperatorID;
            _oOperatorMessage.FromOperatorID = YourOperatorID;
            _oOperatorMessage.FromOperatorEmail = yourEmail;
            _oOperatorMessage.FromOperatorName = YourDisplayName;
            _oOperatorMessage.ChatMessage = ChatMessage;
            SendMessage(_oOperatorMessage);
        }

        public void SendOperatorTypingChange(oTypingIndicator _oIsTyping)
        {
            // Typing changes are sent only when both sender and recipient IDs are positive.
            if (_oIsTyping.SenderID > 0 && _oIsTyping.RecepientID > 0)
            {
                SendMessage(_oIsTyping);
            }
        }


        public void SendAdministrationMessage(oAdminNotifyMessage AdminMessage)
        {
            SendMessage(AdminMessage);
        }

        public void ChangePresence(UserPresence Presence)
        {
            oOperatorPresenceChange _oOperatorPresenceChange = new oOperatorPresenceChange();

            _oOperatorPresenceChange.Presence = Presence;
            // user_id is 0 until the first successful login.
            _oOperatorPresenceChange.ID = user_id;
            SendMessage(_oOperatorPresenceChange);
        }

        public void CreateAccount(oAccount _Account)
        {
            SendMessage(_Account);
        }

        /// <summary>
        /// This method and the next few forward their element unchanged through SendMessage, with
        /// its Down handling on failure.
        /// </summary>
        public void WalletUpdate(oWallet _Wallet)
        {
            SendMessage(_Wallet);
        }

        public void DepartmentUpdate(oDepartment _Department)
        {
            SendMessage(_Department);
        }

        public void OperatorUpdate(oOperator _Operator)
        {
            SendMessage(_Operator);
        }

        public void UpdateOperatorInfo(oOperatorUpdate OperatorUpdateInfo)
        {
            SendMessage(OperatorUpdateInfo);
        }

        public void SalesAgentOperatorUpdate(oOperatorUpdate OperatorUpdateInfo)
        {
            SendMessage(OperatorUpdateInfo);
        }

        public void WebsiteUpdate(oWebsite _Website)
        {
            // Sent to all three servers. Each send catches its own failure and marks only that
            // connection down, so the remaining servers are still tried.
            SendMessage(_Website);
            SendWebVisitorServerMessage(_Website);
            SendChatServerMessage(_Website);
        }

        public void SalesForceCredentialUpdate(int ParentSiteID, string sfUsername, string sfPassword, string sfSecurityToken)
        {
            // ID and ParentSiteID both hold the parent site, and the reply is matched on
            // ParentSiteID.
            oWebsite tempWebsite = new oWebsite();
            tempWebsite.ParentSiteID = ParentSiteID;
            tempWebsite.ID = ParentSiteID;
            tempWebsite.SalesForceUsername = sfUsername;
            tempWebsite.SalesForcePassword = sfPassword;
            tempWebsite.SalesForceSecurityToken = sfSecurityToken;
            tempWebsite.UpdateType = ObjectUpdateType.CoreComponentFix;
            SendMessage(tempWebsite);

        }

        /// <summary>
        /// Sends the same three-way broadcast as WebsiteUpdate. A failure on one server does not
        /// stop the sends to the others.
        /// </summary>
        public void UpdateCSStatus(oWebsite _Website)
        {
            SendMessage(_Website);
            SendWebVisitorServerMessage(_Website);
            SendChatServerMessage(_Website);
        }

        /// <summary>
        /// oCallbackRequest elements that arrive on the account connection raise
        /// GetDeletedCallBackList, without the entries whose OperatorID is -1.
        /// </summary>
        public void GetDeletedCallbackMessages(oCallbackRequest _CallbackReq)
        {
            SendMessage(_CallbackReq);
        }

        public void FeatureOnDemandUpdate(oFeatureOnDemand _FeatureOnDemandUpdate)
        {
            SendMessage(_FeatureOnDemandUpdate);
        }

        public void Business2BusinessBuddyUpdate(oSyraLinB2BUpdate _B2BOperatorUpdate)
        {
            SendMessage(_B2BOperatorUpdate);
        }

        public void ArchivedConversationUpdate(oArchivedConversation _ArchivedConvo)
        {
            SendMessage(_ArchivedConvo);
        }

        public void GetIconTemplates(oIconItem _IconItem)
        {
            SendMessage(_IconItem);
        }

        public void PopupTemplatesUpdate(oPopupItem _PopupItem)
        {
            SendMessage(_PopupItem);
        }

        public void ConversationWindowDesignUpdate(oWindowDesign _WindowDesign)
        {
            SendMessage(_WindowDesign);
        }

        public void GetAllDepartments(int _ParentSiteID)
        {
            oDepartment _oDepartment = new oDepartment();
            // Sent with UpdateType All and only the website ID set.
            _oDepartment.UpdateType = ObjectUpdateType.All;
            _oDepartment.WebsiteID = _ParentSiteID;
            SendMessage(_oDepartment);
        }

        /// <summary>
        /// Uses the same request shape as GetAllDepartments, for websites: UpdateType All with only
        /// ParentSiteID set.
        /// </summary>
        public void GetAllWebsites(int _ParentSiteID)
        {
            oWebsite _oWebsite = new oWebsite();
            _oWebsite.UpdateType = ObjectUpdateType.All;
            _oWebsite.ParentSiteID = _ParentSiteID;
            SendMessage(_oWebsite);
        }

        /// <summary>
        /// UpdateAction is always overwritten with Get, whatever the caller set.
        /// </summary>
        public void GetConferenceRooms(oConferenceRoom _ConferenceRoom)
        {
            // Setting up defaults  
            _ConferenceRoom.UpdateAction = ObjectUpdateType.Get;
            SendMessage(_ConferenceRoom);
        }

        /// <summary>
        /// UpdateAction is always overwritten with Insert, whatever the caller set.
        /// </summary>
        public void CreateConferenceRoom(oConferenceRoom _ConferenceRoom)
        {
            // Setting up defaults  
            _ConferenceRoom.UpdateAction = ObjectUpdateType.Insert;
            SendMessage(_ConferenceRoom);
        }

        public void GetExitPollDetails(oExitPoll _ExitPoll)
        {
            try
            {
                SendMessage(_ExitPoll);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Each entry is sent as its own message. A non-oBlockedIP entry fails the foreach cast and
        /// ends the loop, so later entries are not sent.
        /// </summary>
        public void SendBlockedIP(ElementList blockedList)
        {
            try
            {
                foreach (oBlockedIP _oBlockedIP in blockedList)
                {
                    // Option is forced to "insert" whatever the caller set.
                    _oBlockedIP.Option = "insert";
                    SendMessage(_oBlockedIP);
                }
            }
            catch (Exception)
            {
            }
        }

        public void RemoveVisitorFromList(oWebVisitor webvisitor)
        {
        }

        /// <summary>
        /// There is no try here, so a cast failure in the foreach reaches the caller.
        /// </summary>
        public void DeleteBlockedIPs(ElementList arrUnblockIPs)
        {
            foreach (oBlockedIP _oBlockedIP in arrUnblockIPs)
            {
                // Option is sent exactly as the caller set it.
                SendMessage(_oBlockedIP);
            }
        }

        public void GetBlockedIPs()
        {
            oBlockedIP _oBlockedIP = new oBlockedIP();
            // "select" is what makes the reply raise GetBlockedIPList.
            _oBlockedIP.Option = "select";
            SendMessage(_oBlockedIP);
        }

        /// <summary>
        /// Used without Login: the stored credentials are left unchanged, and no ping starts,
        /// because a passed reply outside a login only raises LoggedIn.
        /// </summary>
        public void ConnectOnly(bool ResetConnection)
        {
            if (objXMPPAccountConnection != null)
            {
                if (ResetConnection)
                {
                    try 
                    {
                        // Closes the current socket first when ResetConnection is set. Errors from
                        // a socket that is already closed are ignored.
                        objXMPPAccountConnection.ClientSocket.Disconnect();
                        objXMPPAccountConnection.SocketDisconnect();
                    }
                    catch { }
                }

                // With _Login false, the server challenge is answered with an account-creation
                // request instead of credentials.
                _Login = false;
                objXMPPAccountConnection.Server = AccountServer_HOST;
                objXMPPAccountConnection.Port = AccountServer_PORT;
                objXMPPAccountConnection.NetworkType = AddressFamily.InterNetwork;
                objXMPPAccountConnection.UseCompression = true;
                objXMPPAccountConnection.KeepAlive = true;
                objXMPPAccountConnection.KeepAliveInterval = 60;
                objXMPPAccountConnection.Open();
            }
        }
        #endregion
    }
}
