using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;
using DevComponents.DotNetBar;
using SyraLin.UserControls.FOD_Controls;

namespace SyraLin
{
    /// <summary>
    /// The Features On Demand window: the features, the operator seats, sites and departments and the
    /// current page's tasks on the left, the page on the right. A feature that is neither subscribed
    /// nor on a running trial opens on its management page (trial, buy, cancel) instead of its own page.
    /// Each page is built once and kept until the window closes.
    /// </summary>
    public partial class frmFeatureContainer : Office2007RibbonForm
    {
        /// <summary>The pages; every value but FeatureLanding is the ID of its feature (FeatureOnDemandTypes).</summary>
        public enum FeatureType
        {
            FeatureLanding = 0, CallbackWithSkype = 1, DepartmentManager = 2, ChatTranscriptPreservation = 3,
            OperatorSeats = 4, EmbeddedFlashChat = 5, MultipleWebsiteSupport = 6, ApplicationSyncPerformance = 7,
            OperatorStatistics = 8, LanguageTranslation = 9, IconEditor = 10, PopupControl = 11, AuctionSupport = 12,
            ExternalChatLink = 13, DatastreammingSpeed = 14, LogoConversationControl = 15, PageThumbnails = 16,
            AutoChatInvites = 17, Wallet = 20, RemoteScreenAccess = 21, WebStatistics = 22, SalesForceIntegration = 23,
            ConferenceRoom = 24, ExitPoll = 25
        }

        public frmMainhWnd MainForm { get; private set; }
        /// <summary>The account's websites and departments, kept current from the client's add and remove events.</summary>
        public List<oWebsite> _WebsiteList = new List<oWebsite>();
        public ArrayList _DepartmentList = new ArrayList();

        private readonly Dictionary<string, Control> _Pages = new Dictionary<string, Control>();
        private Control _CurrentPage;

        public frmFeatureContainer(frmMainhWnd mainForm) : this(mainForm, FeatureType.FeatureLanding, null) { }

        public frmFeatureContainer(frmMainhWnd mainForm, FeatureType type, oFeatureOnDemand fod)
        {
            MainForm = mainForm;
            if (FeatureManager._ParentForm == null) FeatureManager._ParentForm = mainForm;
            InitializeComponent();
            ClientAPI.ClientP client = MainForm.CS_AGSXMPP_Client;
            lock (client.Websites) foreach (oWebsite w in client.Websites) _WebsiteList.Add(w);
            lock (client.Departments) _DepartmentList.AddRange(client.Departments);
            client.AddWebsite += Client_AddWebsite;
            client.RemoveWebsite += Client_RemoveWebsite;
            client.AddDepartment += Client_AddDepartment;
            client.RemoveDepartment += Client_RemoveDepartment;
            client.UpdateFeatureOnDemand += Client_UpdateFeatureOnDemand;
            LoadFeatureButtons();
            AddSiteAndDeptButtons_OperatorSeatsExplorerBar();
            HandleFeatureUserControl(type, fod, true);
        }

        /// <summary>
        /// Shows the page of a feature. With checkAccess, a feature that is not active opens on its
        /// management page (Operator Seats and Multiple Websites always open: their first seat and site
        /// are free). Without it the page opens as asked; the management page's Configure button, the
        /// only caller doing so, is enabled only when the code allows it. Wallet opens the wallet form.
        /// </summary>
        public void HandleFeatureUserControl(FeatureType type, oFeatureOnDemand fod, bool checkAccess)
        {
            if (type == FeatureType.Wallet)
            {
                new frmWalletCreation(MainForm, FeatureManager.GetFeature((int)FeatureOnDemandTypes.Wallet), MainForm.CS_AGSXMPP_Client.Wallet).Show(this);
                return;
            }
            if (fod == null && type != FeatureType.FeatureLanding) fod = FeatureManager.GetFeature((int)type);
            bool open = !checkAccess || type == FeatureType.FeatureLanding || type == FeatureType.OperatorSeats
                || type == FeatureType.MultipleWebsiteSupport || FeatureManager.IsActiveFeature((int)type);
            ShowBuilt(delegate { return (open ? GetPage(type, fod) : null) ?? GetManagementPage(fod); });
        }

        /// <summary>Builds and shows a page; a page that fails to build or load is replaced by the error.</summary>
        private void ShowBuilt(Func<Control> build)
        {
            Control page = null;
            try
            {
                page = build();
                ShowPage(page);
            }
            catch (Exception ex)
            {
                if (page != null) page.Visible = false;
                ShowPage(new Label { Text = "This page could not be opened: " + ex.Message, AutoSize = true });
            }
        }

        /// <summary>The feature's own page (built on first use), or null for a feature that has none.</summary>
        private Control GetPage(FeatureType type, oFeatureOnDemand fod)
        {
            string key = "page" + (int)type;
            Control page;
            if (_Pages.TryGetValue(key, out page)) return page;
            switch (type)
            {
                case FeatureType.FeatureLanding: page = new ctlFODBillingDetails(); break;
                case FeatureType.CallbackWithSkype: page = new ctrlVOIPCallback(fod, this); break;
                case FeatureType.DepartmentManager: page = new ctrlDepartmentManager(fod, this); break;
                case FeatureType.OperatorSeats: page = new ctrlOperatorManager(fod, this); break;
                case FeatureType.EmbeddedFlashChat: page = new ctrlInlineFlashChat(fod, this); break;
                case FeatureType.MultipleWebsiteSupport: page = new ctrlWebsiteManager(fod, this); break;
                case FeatureType.LanguageTranslation: page = new ctrlLanguageTranslation(fod, this); break;
                case FeatureType.IconEditor: page = new ctrlIconManager(fod, this); break;
                case FeatureType.PopupControl: page = new ctrlPopupControl(fod, this); break;
                case FeatureType.AuctionSupport: page = new ctrlAuctionSupport(fod, this); break;
                case FeatureType.ExternalChatLink: page = new ctrlExternalChatLinks(fod, this); break;
                case FeatureType.LogoConversationControl: page = new ctrlLogoConversation(fod, this); break;
                case FeatureType.PageThumbnails: page = new ctrlPageThumbnails(fod, this); break;
                case FeatureType.AutoChatInvites: page = new ctrlAutoChatStarter(fod, this); break;
                case FeatureType.SalesForceIntegration: page = new ctrlSalesforceIntegration(fod, this); break;
                case FeatureType.ConferenceRoom: page = new ctrlConferenceRoom(fod, this); break;
                case FeatureType.ExitPoll: page = new ctrlExitPoll(fod, this); break;
                case FeatureType.RemoteScreenAccess:
                    // LiveLook's viewing/control choice above, each website's terms of service below (the page scrolls to them).
                    page = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
                    ctrlLiveLook liveLook = new ctrlLiveLook(fod, this) { Dock = DockStyle.Top };
                    page.Controls.Add(new ctrlLiveLookTOS(fod, this) { Dock = DockStyle.Top });
                    page.Controls.Add(liveLook);
                    break;
                default: return null;
            }
            _Pages[key] = page;
            return page;
        }

        /// <summary>
        /// The management page of a feature: its description, price, trial, buy, cancel and configure.
        /// It is built again once the server has replaced the feature's entry, so it shows the server's state; the page it
        /// replaces is kept hidden, as it still listens to the client.
        /// </summary>
        private Control GetManagementPage(oFeatureOnDemand fod)
        {
            // GetFeature answers an empty entry (ID 0) for a feature the account's list lacks.
            if (fod == null || fod.ID <= 0) return GetPage(FeatureType.FeatureLanding, null);
            oFeatureOnDemand current = FeatureManager.GetFeature(fod.ID);
            if (current != null && current.ID == fod.ID) fod = current;
            string key = "manage" + fod.ID;
            Control page;
            if (_Pages.TryGetValue(key, out page) && page.Tag == fod) return page;
            _Pages[key] = page = new ctrlFeatureManagement(this, fod, true) { Tag = fod };
            return page;
        }

        private void ShowPage(Control page)
        {
            if (page.Parent != panelContent) panelContent.Controls.Add(page);
            if (_CurrentPage != null && _CurrentPage != page) _CurrentPage.Visible = false;
            _CurrentPage = page;
            page.Visible = true;
            page.BringToFront();
            SetTasks(page);
        }

        /// <summary>The Tasks group: the navigation buttons of the page shown (each page switches on their names).</summary>
        private void SetTasks(Control page)
        {
            List<BaseItem> tasks = new List<BaseItem>();
            if (page is ctrlOperatorManager)
                Task(tasks, "btnAddNewOperator", "Add New Operator", ((ctrlOperatorManager)page).btnAddNewOperator_Click);
            else if (page is ctrlWebsiteManager)
                Task(tasks, "btnAddWebsite", "Add New Website", ((ctrlWebsiteManager)page).newWebsiteToolStripMenuItem_Click);
            else if (page is ctrlDepartmentManager)
                Task(tasks, "btnAddDepartment", "Add New Department", delegate { ((ctrlDepartmentManager)page).CreateNewDepartment(); });
            else if (page is ctrlLogoConversation)
            {
                EventHandler h = ((ctrlLogoConversation)page).mnuNavigate_Click;
                Task(tasks, "btnManageTemplates", "Manage Templates", h);
                Task(tasks, "btnCreateTemplates", "Create Template", h);
                Task(tasks, "btnEditTemplates", "Edit Templates", h);
            }
            else if (page is ctrlPopupControl)
            {
                EventHandler h = ((ctrlPopupControl)page).MnuNavigate_Click;
                Task(tasks, "btnManagePopups", "Manage Popups", h);
                Task(tasks, "btnCreatePopups", "Create Popup", h);
                Task(tasks, "btnEditPopups", "Edit Popups", h);
            }
            else if (page is ctrlIconManager)
                Task(tasks, "btnManageIcons", "Manage Icon Templates", ((ctrlIconManager)page).MnuNavigate_Click);
            else if (page is ctrlPageThumbnails)
            {
                EventHandler h = ((ctrlPageThumbnails)page).MnuNavigate_Click;
                Task(tasks, "btnPageThumbnails", "Thumbnail Settings", h);
                Task(tasks, "btnPageThumbnailsViewer", "Thumbnail Viewer", h);
            }
            else if (page is ctrlSalesforceIntegration)
            {
                EventHandler h = ((ctrlSalesforceIntegration)page).MnuNavigate_Click;
                Task(tasks, "btnSalesforceManagement", "Salesforce Agents", h);
                Task(tasks, "btnSearchLeads", "Search Leads", h);
                Task(tasks, "btnSearchCases", "Search Cases", h);
            }
            grpTasks.Visible = tasks.Count > 0;
            grpTasks.SubItems.Clear();
            grpTasks.SubItems.AddRange(tasks.ToArray());
        }

        private static void Task(List<BaseItem> tasks, string name, string text, EventHandler click)
        {
            ButtonItem b = new ButtonItem(name, text);
            b.Click += click;
            tasks.Add(b);
        }

        private ButtonItem FeatureButton(string name, string text, FeatureType type, oFeatureOnDemand fod, bool checkAccess)
        {
            ButtonItem b = new ButtonItem(name, text);
            b.Click += delegate { HandleFeatureUserControl(type, fod, checkAccess); };
            return b;
        }

        /// <summary>The Features group: billing details, then every feature in FeatureManager's display order; each opens on its management page.</summary>
        private void LoadFeatureButtons()
        {
            grpFeatures.SubItems.Clear();
            grpFeatures.SubItems.Add(FeatureButton("btnFeatureLanding", "Billing Details", FeatureType.FeatureLanding, null, true));
            SortedList order = FeatureManager.PopularityOrder();
            if (order == null) return;
            foreach (oFeatureOnDemand fod in order.Values)
            {
                oFeatureOnDemand f = fod;
                ButtonItem b = new ButtonItem("btnFOD" + f.ID, f.Name);
                b.Click += delegate { ShowBuilt(() => GetManagementPage(f)); };
                grpFeatures.SubItems.Add(b);
            }
        }

        /// <summary>
        /// Rebuilds the operators group: Operators always, Websites and Departments once their
        /// features are active (until then the operator page offers them for trial or purchase).
        /// </summary>
        public void AddSiteAndDeptButtons_OperatorSeatsExplorerBar()
        {
            AddSiteAndDeptButtons(null);
        }

        private void AddSiteAndDeptButtons(oFeatureOnDemand updated)
        {
            grpOperatorSeats.SubItems.Clear();
            grpOperatorSeats.SubItems.Add(FeatureButton("btnOperators", "Operators", FeatureType.OperatorSeats, null, true));
            if (IsActive(FeatureOnDemandTypes.MultipleWebsiteSupport, updated))
                grpOperatorSeats.SubItems.Add(FeatureButton("btnWebsites", "Websites (" + _WebsiteList.Count + ")", FeatureType.MultipleWebsiteSupport, null, true));
            if (IsActive(FeatureOnDemandTypes.DepartmentSupport, updated))
                grpOperatorSeats.SubItems.Add(FeatureButton("btnDepartments", "Departments (" + _DepartmentList.Count + ")", FeatureType.DepartmentManager, null, true));
        }

        /// <summary>Whether a feature is active; an entry just sent decides for its own feature.</summary>
        private static bool IsActive(FeatureOnDemandTypes type, oFeatureOnDemand updated)
        {
            if (updated == null || updated.ID != (int)type) return FeatureManager.IsActiveFeature((int)type);
            return (updated.IsSubscribed && !updated.SubscriptionMarkedForCancellation) || (updated.IsOnTrial && !updated.TrialExpired);
        }

        /// <summary>Locks or frees the left bar while a page uploads or saves.</summary>
        public void EnableDisableExplorerButtons(bool enable)
        {
            explorerBarFeatures.Enabled = enable;
        }

        /// <summary>Called by the add-department dialog once it has sent the department; the list follows the server's answer.</summary>
        public void AddNewDepartment()
        {
            AddSiteAndDeptButtons_OperatorSeatsExplorerBar();
        }

        /// <summary>
        /// Called by the add-website dialog once it has sent the site: the Multiple Websites feature
        /// counts one more seat, sent to the server as a quantity update (a deleted site sends one less).
        /// </summary>
        public void AddNewWebsiteSeat()
        {
            oFeatureOnDemand fod = FeatureManager.GetFeature((int)FeatureOnDemandTypes.MultipleWebsiteSupport);
            int seats;
            if (!int.TryParse(fod.FODValue, out seats) || seats < 1) seats = 1;
            fod.FODValue = (seats + 1).ToString();
            fod.UpdateType = ObjectUpdateType.Update;
            fod.FODUpdateStatus = FeatureOnDemandUpdateType.QuantityUpdate;
            MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(fod);
            AddSiteAndDeptButtons_OperatorSeatsExplorerBar();
        }

        /// <summary>The server has sent a page's templates (or finished an upload): the page leaves its loading panel.</summary>
        public void TemplatesLoaded(NotificationType notice)
        {
            if (InvokeRequired) { BeginInvoke(new Action<NotificationType>(TemplatesLoaded), notice); return; }
            Control page = _CurrentPage;
            if (notice == NotificationType.IconTemplates_Loaded) _Pages.TryGetValue("page" + (int)FeatureType.IconEditor, out page);
            else if (notice == NotificationType.PopupTemplates_Loaded) _Pages.TryGetValue("page" + (int)FeatureType.PopupControl, out page);
            else if (notice == NotificationType.WindowTemplates_Loaded) _Pages.TryGetValue("page" + (int)FeatureType.LogoConversationControl, out page);
            if (page is ctrlIconManager) ((ctrlIconManager)page).TemplatesLoaded();
            else if (page is ctrlPopupControl) ((ctrlPopupControl)page).TemplatesLoaded();
            else if (page is ctrlLogoConversation) ((ctrlLogoConversation)page).TemplatesLoaded();
        }

        #region Client events (they arrive on the client's thread)
        private void OnUi(MethodInvoker action)
        {
            if (IsDisposed) return;
            if (IsHandleCreated && InvokeRequired) BeginInvoke(action); else action();
        }

        private void Client_AddWebsite(oWebsite w)
        {
            OnUi(delegate { if (!_WebsiteList.Exists(x => x.ID == w.ID)) _WebsiteList.Add(w); AddSiteAndDeptButtons_OperatorSeatsExplorerBar(); });
        }

        private void Client_RemoveWebsite(oWebsite w)
        {
            OnUi(delegate { _WebsiteList.RemoveAll(x => x.ID == w.ID); AddSiteAndDeptButtons_OperatorSeatsExplorerBar(); });
        }

        private void Client_AddDepartment(oDepartment d)
        {
            OnUi(delegate { RemoveDepartment(d.ID); _DepartmentList.Add(d); AddSiteAndDeptButtons_OperatorSeatsExplorerBar(); });
        }

        private void Client_RemoveDepartment(oDepartment d)
        {
            OnUi(delegate { RemoveDepartment(d.ID); AddSiteAndDeptButtons_OperatorSeatsExplorerBar(); });
        }

        private void RemoveDepartment(int id)
        {
            for (int i = _DepartmentList.Count - 1; i >= 0; i--)
                if (((oDepartment)_DepartmentList[i]).ID == id) _DepartmentList.RemoveAt(i);
        }

        private void Client_UpdateFeatureOnDemand(oFeatureOnDemand fod)
        {
            OnUi(delegate
            {
                AddSiteAndDeptButtons(fod);
                // The feature's management page, when shown, is built again on the server's entry (a refused trial shows refused).
                if (_CurrentPage is ctrlFeatureManagement && ((oFeatureOnDemand)_CurrentPage.Tag).ID == fod.ID) ShowBuilt(() => GetManagementPage(fod));
            });
        }

        private void frmFeatureContainer_FormClosed(object sender, FormClosedEventArgs e)
        {
            ClientAPI.ClientP client = MainForm.CS_AGSXMPP_Client;
            if (client == null) return;
            client.AddWebsite -= Client_AddWebsite;
            client.RemoveWebsite -= Client_RemoveWebsite;
            client.AddDepartment -= Client_AddDepartment;
            client.RemoveDepartment -= Client_RemoveDepartment;
            client.UpdateFeatureOnDemand -= Client_UpdateFeatureOnDemand;
        }
        #endregion
    }
}
