/*
 * Hosts a settings window that shows one section at a time in a container panel, with a clickable
 * trail of icons and buttons above it. HandleSettingSwitchPanel is the hub: it disposes whatever
 * the container holds, builds the chosen section's control around MainForm or, when that is null,
 * MainConsole, and then either rebuilds the trail or replaces its last icon and button pair. Trail
 * clicks, SwitchTo and HandleWelcomeItemClick route back into it, while the View methods build
 * their panel and trail pair directly. Each section's newest control is kept in a field, and the
 * forwarding methods pass connection status, buddies, archived conversations and blocked IP lists
 * to it when that field is set. The trail places controls by summing the widths already placed,
 * and BuildSubItemsTrail assumes the main trail holds exactly four controls. Closing hides the
 * window and saves Settings, and the first constructor also applies affiliate branding to the icon
 * and, for one affiliate, the ribbon colours.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CSAPIOBJRef;
using SyraLin.Objects;

using agsXMPP;
using agsXMPP.Xml.Dom;


using Crownwood.DotNetMagic.Controls;
using System.Drawing.Drawing2D;

using DevComponents.DotNetBar;
using System.Text.RegularExpressions;


using dotnetCHARTING.WinForms;
using System.Web.Services;
using System.Runtime.InteropServices;

using Microsoft.Win32;
using Keyoti.RapidSpell;
using Keyoti.RapidSpell.Office;
using Keyoti.RapidSpell.Localisation;
using System.Data.OleDb;
using Microsoft.VisualBasic;
using System.Web;
using System.Data.Sql;
using System.Data.SqlClient;

using SyraLin.UserControls;
using SyraLin.UserControls.Setttings_Controls;
using System.Runtime.ConstrainedExecution;
using DevComponents.DotNetBar.Rendering;


namespace SyraLin
{
    public partial class frmSettingshWnd : DevComponents.DotNetBar.Office2007RibbonForm
    {
        #region private variables
        /// <summary>
        /// Has the same parameters as SetConnectedClients_BG, so a caller on a background thread
        /// can wrap that method in it and hand it to Invoke, which reruns it on the UI thread with
        /// the same two values.
        /// </summary>
        private delegate void SetConnectedClients(
                                       SyraLin.Objects.TreeItem.Item_Type _Type,
                                       frmMainhWnd.Medium_Status _Status);
 
        /// <summary>
        /// Each field holds the most recently created instance for its section. The instance is
        /// replaced, not reused, whenever that section is opened again.
        /// </summary>
        private SyraLin.UserControls.Setttings_Controls.ctlSettings_Welcome _SettingsWelcome;
        /// <summary>
        /// Written only by the Connections case of HandleSettingSwitchPanel. SetConnectedClients_BG
        /// forwards status changes to it whenever it is not null, including after another section
        /// has replaced it and ClearSettingsContainer has disposed it.
        /// </summary>
        private SyraLin.UserControls.Setttings_Controls.ctlSettings_Connections _SettingsConnections;
        private SyraLin.UserControls.Setttings_Controls.ctlSettings_AlertsNotices _SettingsAlertsNotices;
        /// <summary>
        /// Set by the Contacts case; AddBuddiesToBlockList hands buddies to whichever instance it
        /// last received.
        /// </summary>
        private SyraLin.UserControls.Setttings_Controls.ctlSettings_ContactMgmt _SettingsContacts;
        /// <summary>
        /// Set by both the Greetings and the ManageCannedCategories cases, so it refers to
        /// whichever of those two sections was opened last.
        /// </summary>
        private SyraLin.UserControls.Setttings_Controls.ctlSettings_GreetingsResponsesMgmt _SettingsGreetings;
        private SyraLin.UserControls.Setttings_Controls.ctlSettings_HTMLMgmt _SettingsHTML;
        private SyraLin.UserControls.Setttings_Controls.ctlSettings_LanguageMgmt _SettingsLanguage;
        /// <summary>
        /// Set by the Logs case and by ViewChatLogs, and fed by AddArchivedConversations.
        /// </summary>
        private SyraLin.UserControls.Setttings_Controls.ctlSettings_LogsHistory _SettingsLogs;
        private SyraLin.UserControls.Setttings_Controls.ctlSettings_StartupOptions _SettingsStartup;
        private SyraLin.UserControls.Setttings_Controls.ctlSettings_StatusMgmt _SettingsStatus;
        private SyraLin.UserControls.Setttings_Controls.ctlSettings_TransparencySkins _SettingsTransparencySkins;
        private SyraLin.UserControls.Setttings_Controls.ctlSettings_CallbackMgmt _SettingsCallbacks;
        private SyraLin.UserControls.Setttings_Controls.ctlSettings_WebsiteSettings _SettingsWebsiteSettingss;
        private SyraLin.UserControls.Setttings_Controls.ctlSettings_ManageCannedMsgCategoriesMgmt _SettingsCategoriesManage;
        /// <summary>
        /// This field and _SettingsMasterBlockIPManage both receive the list passed to
        /// GetBlockedIPList. This one is set by the BlockedIPs case and by ViewIPBlockedList, the
        /// master one only by the MasterBannedIPs case.
        /// </summary>
        private SyraLin.UserControls.Setttings_Controls.ctlSettings_BlockedIPMgmt _SettingsBlockIPManage;
        private SyraLin.UserControls.Setttings_Controls.ctlSettings_MasterIPBlockMgmt _SettingsMasterBlockIPManage;

        public frmAccountCreation objAccountCreate;
        /// <summary>
        /// The preferred host handed to every settings panel built here. The constructors assign it
        /// before any panel exists, and AddCallbackMessagesPanel and HandleLoggedInControls read it
        /// directly, without the MainConsole fallback.
        /// </summary>
        public frmMainhWnd MainForm;
        /// <summary>
        /// Read only as the fallback host, in the branches taken when MainForm is null.
        /// </summary>
        public frmMainhWnd MainConsole;
        
        bool frmShown;

        /// <summary>
        /// These three branding strings are filled in by HandlePrivateLabeling from the affiliate
        /// ID. They stay empty when the window is built with the constructor that does not call it.
        /// </summary>
        string _html_url = "";
        string _ShortCompanyText = "";
        string _LongCompanyText = "";

        /// <summary>
        /// Never set in this file.
        /// </summary>
        bool _DisconnectedFromSettings = false;

        /// <summary>
        /// Chosen per affiliate by HandlePrivateLabeling and assigned to the form's Icon at the end
        /// of that method.
        /// </summary>
        private System.Drawing.Icon _CompanyIcon;
        #endregion
        #region initilize and load/dispose forms
        /// <summary>
        /// Builds the controls, applies branding, shows the Welcome panel under its full trail,
        /// then toggles the login-dependent items on that panel, in that order.
        /// </summary>
        public frmSettingshWnd(frmMainhWnd _MainForm)
        {
            // Must come first: the container, the trail panel and the ribbon that every later call
            // writes to are created here.
            InitializeComponent();
            // Assigned before any panel is built, because each panel constructor receives
            // MainForm, and MainConsole is used only when this is null.
            MainForm = _MainForm;

            // Runs after InitializeComponent because it may recolour ribbonSettings and replaces
            // the icon that the designer loaded from resources.
            HandlePrivateLabeling();

            // Welcome always rebuilds the main trail, so the false flag makes no difference here;
            // the trail ends with its four Welcome controls.
            HandleSettingSwitchPanel(InitialSettingsForm.Welcome, false);
            // Has to follow the panel switch, because it acts on _SettingsWelcome, which the
            // Welcome case has just created.
            HandleLoggedInControls();
        }
        /// <summary>
        /// This overload does not call HandlePrivateLabeling, so the window keeps the designer icon
        /// and the default ribbon colours.
        /// </summary>
        public frmSettingshWnd(frmMainhWnd _MainForm, InitialSettingsForm PanelToLoadFirst)
        {
            // Same setup as the first constructor minus branding: icon and ribbon keep their
            // designer values and the branding strings stay empty.
            InitializeComponent();
            MainForm = _MainForm;

            // For a section other than Welcome or FeatureOnDemand the false flag leads to
            // BuildMainSettingsTrail, which leaves the trail empty; for example, opening with
            // Connections shows that panel under a blank path bar.
            HandleSettingSwitchPanel(PanelToLoadFirst, false);
            // Unless PanelToLoadFirst is Welcome or a value without its own case, _SettingsWelcome
            // is still null here and this call changes nothing.
            HandleLoggedInControls();
        }
       

        /// <summary>
        /// Nothing is done at load; all setup has already happened in the constructors.
        /// </summary>
        private void frmSettingshWnd_Load(object sender, EventArgs e)
        {
            
            
        }
        private void frmSettingshWnd_Shown(object sender, EventArgs e)
        {
            // Set once the form is first displayed, and never reset.
            frmShown = true;
        }

        /// <summary>
        /// The window is hidden before saving so it disappears at once. A failing save is swallowed
        /// and the close goes ahead.
        /// </summary>
        private void frmSettingshWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                    this.Hide();
                    // Settings is saved on every close, whichever panel is showing; this method
                    // does not ask the panels themselves to save anything.
                    Settings.Save();

                   
            }
            catch (Exception SaveExp)
            {
                // The resulting string is discarded, so the exception leaves no trace.
                SaveExp.ToString();
            }
        }
        #endregion
        #region clients connection and client updating
        /// <summary>
        /// Safe to call from any thread in the sense that it routes itself to the UI thread; on the
        /// UI thread the update runs straight away.
        /// </summary>
        public void SetConnectedClients_BG(
                                       SyraLin.Objects.TreeItem.Item_Type _Type,
                                       frmMainhWnd.Medium_Status _Status)
        {
            // Connection updates can arrive off the UI thread. Invoke marshals them and blocks the
            // caller until the panel is updated.
            if (this.InvokeRequired)
            {
                // Wraps this very method, so the Invoke below re-enters it on the UI thread, where
                // InvokeRequired is false and the else branch runs.
                SetConnectedClients d =
                    new SetConnectedClients(SetConnectedClients_BG);
                
                // The argument array must match the delegate's parameters in count, order and
                // type, or Invoke throws before the method is reached.
                this.Invoke(d, new object[] { _Type, _Status });
            }
            else
            {
                // Any exception raised by the connections panel is discarded here, so a failed
                // status update does not reach the caller, whether it came through Invoke or not.
                try
                {
                    // Only reaches the connections panel if it has been created at least once. The
                    // field keeps the last instance even after another panel replaces it.
                    if (_SettingsConnections != null)
                    {
                        _SettingsConnections.SetConnectedClients_BG(_Type, _Status);



                    }
                }
                catch { }
            }
        }
        #endregion
        #region settings controls handlers
        /// <summary>
        /// Appends the logs pair to the current trail rather than rebuilding it, so it expects the
        /// main trail to already be in place.
        /// </summary>
        public void ViewChatLogs()
        {
            try
            {
               // The shown panel is disposed before anything else changes, so if building the new
               // one fails, the container is left empty rather than showing the old panel.
               ClearSettingsContainer();

                // Layout is suspended while the trail pair and the new docked panel are added, and
                // resumed once both are in place.
                this.SuspendLayout();

                // With the four-control Welcome trail this appends the logs pair as controls 4 and
                // 5; with six controls present it first drops the earlier pair, so the logs pair
                // takes the same two slots.
                BuildSubItemsTrail(InitialSettingsForm.Logs);

                // Same host choice as the Logs case of HandleSettingSwitchPanel: MainForm when
                // set, otherwise MainConsole.
                if (MainForm != null)
                {
                    // Storing the instance in the field is what lets AddArchivedConversations
                    // reach this panel afterwards.
                    _SettingsLogs = new ctlSettings_LogsHistory(MainForm);
                    _SettingsLogs.Dock = DockStyle.Fill;
                    panelSettingsContainer.Controls.Add(_SettingsLogs);

                    _SettingsLogs.Show();
                }
                else
                {
                    _SettingsLogs = new ctlSettings_LogsHistory(MainConsole);
                    _SettingsLogs.Dock = DockStyle.Fill;
                    panelSettingsContainer.Controls.Add(_SettingsLogs);

                    _SettingsLogs.Show();
                }

                this.ResumeLayout();
            }
            catch { }
        }

        public void ViewHTMLManagement()
        {
            try
            {
                ClearSettingsContainer();

                this.SuspendLayout();

                // The trail gains the Site HTML Options pair even when no panel is created below.
                BuildSubItemsTrail(InitialSettingsForm.HTML);

                // The HTML panel is only created when hosted by frmMainhWnd. With MainConsole the
                // container is left empty.
                if (MainForm != null)
                {
                    // Unlike the logs panel, this one is also handed the settings form, matching
                    // the HTML case of HandleSettingSwitchPanel.
                    _SettingsHTML = new ctlSettings_HTMLMgmt(this, MainForm);
                    _SettingsHTML.Dock = DockStyle.Fill;
                    panelSettingsContainer.Controls.Add(_SettingsHTML);

                    _SettingsHTML.Show();
                }
                

                this.ResumeLayout();
            }
            catch { }
        }
        public void ViewIPBlockedList()
        {
            try
            {
                ClearSettingsContainer();

                this.SuspendLayout();

                BuildSubItemsTrail(InitialSettingsForm.BlockedIPs);

                // The blocked IP panel is only created when hosted by frmMainhWnd. With
                // MainConsole the container is left empty, but the trail still changes.
                if (MainForm != null)
                {
                    // Built with the same arguments as the BlockedIPs case of
                    // HandleSettingSwitchPanel, and stored so GetBlockedIPList can deliver the
                    // list to it.
                    _SettingsBlockIPManage = new ctlSettings_BlockedIPMgmt(MainForm, String.Empty);
                    _SettingsBlockIPManage.Dock = DockStyle.Fill;
                    panelSettingsContainer.Controls.Add(_SettingsBlockIPManage);

                    _SettingsBlockIPManage.Show();
                }
                this.ResumeLayout();
            }
            catch { }
        }
        /// <summary>
        /// Does nothing until the contacts panel has been created.
        /// </summary>
        public void AddBuddiesToBlockList(Buddy _buddy)
        {
            try
            {
                // The buddy is passed on as given, with no null check of its own, and any
                // exception raised by the contacts panel is discarded.
                if (_SettingsContacts != null)
                    _SettingsContacts.CreateListView_Item(_buddy);
            }
            catch { }
        }
        /// <summary>
        /// Does nothing until the logs panel has been opened. Either HandleSettingSwitchPanel or
        /// ViewChatLogs sets the field.
        /// </summary>
        public void AddArchivedConversations(CSAPIOBJRef.APIObjects.oArchivedConversation _ArchivedConvo)
        {
            try
            {
                // Each archived conversation goes straight to the logs panel; nothing is kept, so
                // conversations that arrive before the panel exists are not shown when it is
                // opened later.
                if (_SettingsLogs != null)
                    _SettingsLogs.CS_AGSXMPP_Client_ArchivedConversations(_ArchivedConvo);
            }
            catch { }
        }
        /// <summary>
        /// The same element list goes to both the per-site and the master block list panels,
        /// whichever have been created. Both may be null.
        /// </summary>
        public void GetBlockedIPList(ElementList blockedIPs)
        {
            try
            {
                // Two separate checks rather than else-if, so when both fields are set one call
                // updates both panels.
                if (_SettingsBlockIPManage != null)
                    _SettingsBlockIPManage.CS_AGSXMPP_Client_GetBlockedIPList(blockedIPs);


                if (_SettingsMasterBlockIPManage != null)
                    _SettingsMasterBlockIPManage.CS_AGSXMPP_Client_GetBlockedIPList(blockedIPs);

            }
            catch { }
        }
        /// <summary>
        /// Clears the container and replaces it with a newly built settings control for the
        /// requested section. The matching _Settings field then points at the new instance.
        /// Controls created with MainForm take precedence, and MainConsole is used only when
        /// MainForm is null. Unknown values fall back to the Welcome panel.
        /// </summary>
        protected void HandleSettingSwitchPanel(InitialSettingsForm PanelToLoadFirst, bool calledFromWelcomeScreen)
        {
            // Runs before the switch so the outgoing panel is removed and disposed first, leaving
            // the container with only what this call adds: one docked panel, or the callback
            // TabControl.
            ClearSettingsContainer();

            // Suspended for the whole switch and trail rebuild; the ResumeLayout at the end lays
            // out the new panel and the trail controls in one pass.
            this.SuspendLayout();

            // Every case with a panel builds its control, docks it to fill panelSettingsContainer,
            // adds and shows it, and stores it in that section's field; the two branches of each
            // case differ only in the host passed.
            switch (PanelToLoadFirst)
            {
                case InitialSettingsForm.Welcome:
                    if (MainForm != null)
                    {
                        // The Welcome, HTML and WebsiteSettings panels also receive this settings
                        // form, in addition to the host form.
                        _SettingsWelcome = new ctlSettings_Welcome(this, MainForm);
                        _SettingsWelcome.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsWelcome);

                        _SettingsWelcome.Show();
                    }
                    else
                    {
                        _SettingsWelcome = new ctlSettings_Welcome(this, MainConsole);
                        _SettingsWelcome.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsWelcome);

                        _SettingsWelcome.Show();
                    }
                    break;
                case InitialSettingsForm.Connections:
                    if (MainForm != null)
                    {
                        // Storing this instance is what lets SetConnectedClients_BG deliver status
                        // changes to it later.
                        _SettingsConnections = new ctlSettings_Connections(MainForm);
                        _SettingsConnections.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsConnections);

                        _SettingsConnections.Show();
                    }
                    else
                    {
                        _SettingsConnections = new ctlSettings_Connections(MainConsole);
                        _SettingsConnections.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsConnections);

                        _SettingsConnections.Show();
                    }
                    break;
                case InitialSettingsForm.Contacts:
                    if (MainForm != null)
                    {
                        // Stored so AddBuddiesToBlockList can hand buddies to this panel.
                        _SettingsContacts = new ctlSettings_ContactMgmt(MainForm);
                        _SettingsContacts.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsContacts);

                        _SettingsContacts.Show();
                    }
                    else
                    {
                        _SettingsContacts = new ctlSettings_ContactMgmt(MainConsole);
                        _SettingsContacts.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsContacts);

                        _SettingsContacts.Show();
                    }
                    break;
                case InitialSettingsForm.Greetings:
                    if (MainForm != null)
                    {
                        _SettingsGreetings = new ctlSettings_GreetingsResponsesMgmt(MainForm);
                        _SettingsGreetings.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsGreetings);

                        _SettingsGreetings.Show();
                    }
                    else
                    {
                        _SettingsGreetings = new ctlSettings_GreetingsResponsesMgmt(MainConsole);
                        _SettingsGreetings.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsGreetings);

                        _SettingsGreetings.Show();
                    }
                    break;
                case InitialSettingsForm.HTML:
                    if (MainForm != null)
                    {
                        _SettingsHTML = new ctlSettings_HTMLMgmt(this, MainForm);
                        _SettingsHTML.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsHTML);

                        _SettingsHTML.Show();
                    }
                    else
                    {
                        _SettingsHTML = new ctlSettings_HTMLMgmt(this, MainConsole);
                        _SettingsHTML.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsHTML);

                        _SettingsHTML.Show();
                    }
                    break;
                case InitialSettingsForm.Language:
                    if (MainForm != null)
                    {
                        _SettingsLanguage = new ctlSettings_LanguageMgmt(MainForm);
                        _SettingsLanguage.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsLanguage);

                        _SettingsLanguage.Show();
                    }
                    else
                    {
                        _SettingsLanguage = new ctlSettings_LanguageMgmt(MainConsole);
                        _SettingsLanguage.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsLanguage);

                        _SettingsLanguage.Show();
                    }
                    break;
                case InitialSettingsForm.Logs:
                    if (MainForm != null)
                    {
                        // Stored so AddArchivedConversations can hand archived conversations to
                        // this panel.
                        _SettingsLogs = new ctlSettings_LogsHistory(MainForm);
                        _SettingsLogs.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsLogs);

                        _SettingsLogs.Show();
                    }
                    else
                    {
                        _SettingsLogs = new ctlSettings_LogsHistory(MainConsole);
                        _SettingsLogs.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsLogs);

                        _SettingsLogs.Show();
                    }
                    break;
                case InitialSettingsForm.Startup:
                    if (MainForm != null)
                    {
                        _SettingsStartup = new ctlSettings_StartupOptions(MainForm);
                        _SettingsStartup.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsStartup);

                        _SettingsStartup.Show();
                    }
                    else
                    {
                        _SettingsStartup = new ctlSettings_StartupOptions(MainConsole);
                        _SettingsStartup.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsStartup);

                        _SettingsStartup.Show();
                    }
                    break;
                case InitialSettingsForm.Status:
                    if (MainForm != null)
                    {
                        _SettingsStatus = new ctlSettings_StatusMgmt(MainForm);
                        _SettingsStatus.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsStatus);

                        _SettingsStatus.Show();
                    }
                    else
                    {
                        _SettingsStatus = new ctlSettings_StatusMgmt(MainConsole);
                        _SettingsStatus.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsStatus);

                        _SettingsStatus.Show();
                    }
                    break;
                case InitialSettingsForm.TransparencySkins:
                    if (MainForm != null)
                    {
                        _SettingsTransparencySkins = new ctlSettings_TransparencySkins(MainForm);
                        _SettingsTransparencySkins.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsTransparencySkins);

                        _SettingsTransparencySkins.Show();
                    }
                    else
                    {
                        _SettingsTransparencySkins = new ctlSettings_TransparencySkins(MainConsole);
                        _SettingsTransparencySkins.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsTransparencySkins);

                        _SettingsTransparencySkins.Show();
                    }
                    break;
                case InitialSettingsForm.AlertsNotices:
                    if (MainForm != null)
                    {
                        _SettingsAlertsNotices = new ctlSettings_AlertsNotices(MainForm);
                        _SettingsAlertsNotices.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsAlertsNotices);

                        _SettingsAlertsNotices.Show();
                    }
                    else
                    {
                        _SettingsAlertsNotices = new ctlSettings_AlertsNotices(MainConsole);
                        _SettingsAlertsNotices.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsAlertsNotices);

                        _SettingsAlertsNotices.Show();
                    }
                    break;
                case InitialSettingsForm.Callbacks:
                    if (MainForm != null)
                    {
                        _SettingsCallbacks = new ctlSettings_CallbackMgmt(MainForm);
                        _SettingsCallbacks.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsCallbacks);

                        _SettingsCallbacks.Show();
                    }
                    else
                    {
                        _SettingsCallbacks = new ctlSettings_CallbackMgmt(MainConsole);
                        _SettingsCallbacks.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsCallbacks);

                        _SettingsCallbacks.Show();
                    }
                    // Must follow the Add above: it takes the callbacks control out of the
                    // container and puts it in a tab page. When its sign-in check fails, the
                    // control simply stays docked in the container.
                    AddCallbackMessagesPanel();
                    break;
				// Canned category management reuses the greetings control and field, so
				// _SettingsGreetings also points at this instance.
				case InitialSettingsForm.ManageCannedCategories:
                    if (MainForm != null)
                    {
                        _SettingsGreetings = new ctlSettings_GreetingsResponsesMgmt(MainForm);
                        _SettingsGreetings.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsGreetings);

                        _SettingsGreetings.Show();
                    }
                    else
                    {
                        _SettingsGreetings = new ctlSettings_GreetingsResponsesMgmt(MainConsole);
                        _SettingsGreetings.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsGreetings);

                        _SettingsGreetings.Show();
                    }
                    break;
				case InitialSettingsForm.BlockedIPs:
                    if (MainForm != null)
                    {
                        // String.Empty is the same second argument that ViewIPBlockedList passes.
                        _SettingsBlockIPManage = new ctlSettings_BlockedIPMgmt(MainForm, String.Empty);
                        _SettingsBlockIPManage.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsBlockIPManage);

                        _SettingsBlockIPManage.Show();
                    }
                    else
                    {
                        _SettingsBlockIPManage = new ctlSettings_BlockedIPMgmt(MainConsole, String.Empty);
                        _SettingsBlockIPManage.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsBlockIPManage);

                        _SettingsBlockIPManage.Show();
                    }
                    break;
				case InitialSettingsForm.MasterBannedIPs:
                    if (MainForm != null)
                    {
                        // Only this section fills _SettingsMasterBlockIPManage, the second target
                        // of GetBlockedIPList.
                        _SettingsMasterBlockIPManage = new ctlSettings_MasterIPBlockMgmt(MainForm);
                        _SettingsMasterBlockIPManage.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsMasterBlockIPManage);

                        _SettingsMasterBlockIPManage.Show();
                    }
                    else
                    {
                        _SettingsMasterBlockIPManage = new ctlSettings_MasterIPBlockMgmt(MainConsole);
                        _SettingsMasterBlockIPManage.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsMasterBlockIPManage);

                        _SettingsMasterBlockIPManage.Show();
                    }
                    break;
				case InitialSettingsForm.WebsiteSettings:
                    if (MainForm != null)
                    {
                        // Like Welcome and HTML, the website settings panel is given this form as
                        // well as the host.
                        _SettingsWebsiteSettingss = new ctlSettings_WebsiteSettings(this, MainForm);
                        _SettingsWebsiteSettingss.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsWebsiteSettingss);

                        _SettingsWebsiteSettingss.Show();
                    }
                    else
                    {
                        _SettingsWebsiteSettingss = new ctlSettings_WebsiteSettings(this, MainConsole);
                        _SettingsWebsiteSettingss.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsWebsiteSettingss);

                        _SettingsWebsiteSettingss.Show();
                    }
                    break;
				// FeatureOnDemand loads no panel, so the container stays empty and only the trail
				// changes.
				case InitialSettingsForm.FeatureOnDemand:
                    break;
                // Any value without its own case shows the Welcome panel, but the trail logic
                // below still runs for the original value; with the false flag such a value leaves
                // the trail empty, and with true it only removes a trailing pair.
                default:
                    if (MainForm != null)
                    {
                        _SettingsWelcome = new ctlSettings_Welcome(this, MainForm);
                        _SettingsWelcome.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsWelcome);

                        _SettingsWelcome.Show();
                    }
                    else
                    {
                        _SettingsWelcome = new ctlSettings_Welcome(this, MainConsole);
                        _SettingsWelcome.Dock = DockStyle.Fill;
                        panelSettingsContainer.Controls.Add(_SettingsWelcome);

                        _SettingsWelcome.Show();
                    }
                    break;
            }

            // When called from the Welcome screen or a trail button, the sub item pair is appended
            // to the existing trail. Otherwise the trail is rebuilt from scratch.
            // BuildMainSettingsTrail only has cases for Welcome and FeatureOnDemand, so for any
            // other section it just clears the trail.
            if (PanelToLoadFirst == InitialSettingsForm.FeatureOnDemand)
            {
                BuildMainSettingsTrail(InitialSettingsForm.FeatureOnDemand);
            }
            else if (PanelToLoadFirst == InitialSettingsForm.Welcome)
            {
                BuildMainSettingsTrail(InitialSettingsForm.Welcome);
            }
            else if (!calledFromWelcomeScreen)
            {
                // For example, SwitchTo with Connections lands here, and BuildMainSettingsTrail
                // clears the trail, so the Connections panel shows under an empty path bar.
                BuildMainSettingsTrail(PanelToLoadFirst);
            }
            else
            {
                // For example, from the four-control Welcome trail, choosing Logs adds its pair as
                // controls 4 and 5; choosing Status next removes that pair and puts the Status
                // pair in the same slots.
                BuildSubItemsTrail(PanelToLoadFirst);
            }

            // Ends the suspension begun at the top, after both the container and the trail have
            // their new controls.
            this.ResumeLayout();
        }

        /// <summary>
        /// Removes and disposes the panels shown, so a replaced panel stops listening to the
        /// client's events.
        /// </summary>
        private void ClearSettingsContainer()
        {
            // Copies the children out first, because Clear empties the collection and the controls
            // must still be reached afterwards to dispose them.
            Control[] shown = new Control[panelSettingsContainer.Controls.Count];
            panelSettingsContainer.Controls.CopyTo(shown, 0);
            panelSettingsContainer.Controls.Clear();
            // Disposing a control also disposes its children, so the callback TabControl takes
            // both tab contents with it. The section fields still refer to the disposed instances
            // afterwards.
            foreach (Control panel in shown)
                panel.Dispose();
        }

        /// <summary>
        /// The callback page holds two tabs once signed in: the callbacks cached on this computer
        /// and the deleted callback messages kept on the server, which need the connection.
        /// </summary>
        private void AddCallbackMessagesPanel()
        {
            // Needs MainForm itself, its client and its auth item. With MainConsole as host, or
            // when any of the three is null, the callbacks control stays docked directly in the
            // container without tabs.
            if (MainForm == null || MainForm.CS_AGSXMPP_Client == null || MainForm.MyAuthItem == null) return;

            // The TabControl fills the container just as a single section panel would.
            System.Windows.Forms.TabControl tabs = new System.Windows.Forms.TabControl();
            tabs.Dock = DockStyle.Fill;
            System.Windows.Forms.TabPage cached = new System.Windows.Forms.TabPage("Callback Manager");
            System.Windows.Forms.TabPage messages = new System.Windows.Forms.TabPage("Callback Messages");
            // Taken out of the container so that, once the tabs are added, the TabControl is the
            // container's only child.
            panelSettingsContainer.Controls.Remove(_SettingsCallbacks);
            cached.Controls.Add(_SettingsCallbacks);
            // This control is not stored in a field, so none of the forwarding methods can reach
            // it; it lives as long as its tab page, which ClearSettingsContainer disposes with the
            // TabControl.
            ctrlSettings_CallbackMessagesMgmt callbackMessages = new ctrlSettings_CallbackMessagesMgmt(this, MainForm);
            callbackMessages.Dock = DockStyle.Fill;
            messages.Controls.Add(callbackMessages);
            // Added in this order, so the cached callbacks tab comes first and is the one selected
            // when the page opens.
            tabs.TabPages.Add(cached);
            tabs.TabPages.Add(messages);
            panelSettingsContainer.Controls.Add(tabs);
        }

        /// <summary>
        /// Always passes false: Welcome and FeatureOnDemand get their main trails, and any other
        /// section gets an emptied trail.
        /// </summary>
        public void SwitchTo(InitialSettingsForm SettingPanel)
        {
            HandleSettingSwitchPanel(SettingPanel, false);
        }

        /// <summary>
        /// Login-dependent items on the Welcome panel are only toggled when hosted by frmMainhWnd.
        /// With MainConsole, or when another panel is showing, _SettingsWelcome may be stale or
        /// null and nothing changes.
        /// </summary>
        public void HandleLoggedInControls()
        {
            try
            {
                if (MainForm != null)
                {
                    // A null MyAuthItem removes the login items from the Welcome panel; any other
                    // value loads them onto it.
                    if (MainForm.MyAuthItem == null)
                    {
                        if (_SettingsWelcome != null)
                        {
                            _SettingsWelcome.RemoveItemsForLogin();
                        }
                    }
                    else
                    {
                        if (_SettingsWelcome != null)
                        {
                            _SettingsWelcome.LoadItemsForLogin();
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // The string is discarded; a failure in either Welcome call goes unreported.
                ex.ToString();
            }

        }
        #endregion
        #region wizard support items
        // HANDLE TRAIL CLICK
        public void HandleWelcomeItemClick(InitialSettingsForm _Section)
        {
            // Passes true, so for an ordinary section the Welcome trail stays and only the pair
            // after it changes; Welcome and FeatureOnDemand still rebuild their main trails.
            HandleSettingSwitchPanel(_Section, true);
        }

        // CONTRUCT THE TRAIL
        protected void BuildMainSettingsTrail(InitialSettingsForm _Section)
        {
            // Every call starts from an empty trail, and a section with no case below leaves it
            // empty. Cleared controls are removed but not disposed.
            panelSettingsPath.Controls.Clear();

            Button buttonTo;
            PictureBox picBoxTo;

            switch (_Section)
            { 
                // Builds four controls at indices 0 to 3: back arrow, Back button, section icon
                // and Welcome Center button. BuildSubItemsTrail relies on this count, adding its
                // pair at indices 4 and 5.
                case InitialSettingsForm.Welcome:
                    picBoxTo = new PictureBox();
                    picBoxTo.Size = new Size(15, 15);
                    picBoxTo.BackgroundImage = SyraLin.Properties.Resources.backArrow;
                    picBoxTo.BackgroundImageLayout = ImageLayout.Zoom;
                    // The panel is empty at this point, so GetTrailNextControlLocation returns 4;
                    // with this 15 pixel arrow in place, the Back button is then placed at 15 + 10
                    // = 25.
                    picBoxTo.Location = new Point(GetTrailNextControlLocation(), 4);
                    picBoxTo.Cursor = Cursors.Hand;
                    picBoxTo.Click += new EventHandler(_TrailPicBox_Click);
                    // Both the back arrow and the Back button carry the Welcome tag, so "Back"
                    // reloads the Welcome Center.
                    picBoxTo.Tag = _Section;
                    panelSettingsPath.Controls.Add(picBoxTo);

                    buttonTo = new Button();
                    buttonTo.BackColor = Color.White;
                    buttonTo.FlatStyle = FlatStyle.Flat;
                    buttonTo.FlatAppearance.BorderSize = 0;
                    buttonTo.FlatAppearance.MouseOverBackColor = Color.GhostWhite;
                    buttonTo.Cursor = Cursors.Hand;
                    buttonTo.Text = "Back";
                    buttonTo.TextAlign = ContentAlignment.MiddleLeft;
                    // A Button's AutoSize only grows by default, so this width of 25 acts as a
                    // minimum and the text may widen it.
                    buttonTo.Width = 25;
                    buttonTo.AutoSize = true;
                    buttonTo.Location = new Point(GetTrailNextControlLocation(), 0);
                    buttonTo.Click += new EventHandler(_TrailButton_Click);
                    buttonTo.Tag = _Section;
                    panelSettingsPath.Controls.Add(buttonTo);

                    picBoxTo = new PictureBox();
                    picBoxTo.Size = new Size(20, 20);
                    // This icon is 20 pixels rather than 15, and sits one pixel down instead of
                    // four.
                    picBoxTo.BackgroundImage = SyraLin.Properties.Resources.connecting_128;
                    picBoxTo.BackgroundImageLayout = ImageLayout.Zoom;
                    picBoxTo.Location = new Point(GetTrailNextControlLocation(), 1);
                    picBoxTo.Cursor = Cursors.Hand;
                    picBoxTo.Click += new EventHandler(_TrailPicBox_Click);
                    picBoxTo.Tag = _Section;
                    panelSettingsPath.Controls.Add(picBoxTo);

                    buttonTo = new Button();
                    buttonTo.BackColor = Color.White;
                    buttonTo.FlatStyle = FlatStyle.Flat;
                    buttonTo.FlatAppearance.BorderSize = 0;
                    buttonTo.FlatAppearance.MouseOverBackColor = Color.GhostWhite;
                    buttonTo.Cursor = Cursors.Hand;
                    buttonTo.Text = "Welcome Center";
                    buttonTo.AutoSize = true;
                    buttonTo.Location = new Point(GetTrailNextControlLocation(), 1);
                    buttonTo.Click += new EventHandler(_TrailButton_Click);
                    buttonTo.Tag = _Section;
                    panelSettingsPath.Controls.Add(buttonTo);
                    break;
                // Also four controls, so a later sub item pair lands at indices 4 and 5, just as
                // after the Welcome trail.
                case InitialSettingsForm.FeatureOnDemand:
                    picBoxTo = new PictureBox();
                    picBoxTo.Size = new Size(20, 20);
                    picBoxTo.BackgroundImage = SyraLin.Properties.Resources.connecting_128;
                    picBoxTo.BackgroundImageLayout = ImageLayout.Zoom;
                    picBoxTo.Location = new Point(GetTrailNextControlLocation(), 0);
                    picBoxTo.Cursor = Cursors.Hand;
                    picBoxTo.Click += new EventHandler(_TrailPicBox_Click);
                    // In the FeatureOnDemand trail the first icon and button are tagged Welcome,
                    // so clicking them returns to the Welcome Center.
                    picBoxTo.Tag = InitialSettingsForm.Welcome;
                    panelSettingsPath.Controls.Add(picBoxTo);

                    buttonTo = new Button();
                    buttonTo.BackColor = Color.White;
                    buttonTo.FlatStyle = FlatStyle.Flat;
                    buttonTo.FlatAppearance.BorderSize = 0;
                    buttonTo.FlatAppearance.MouseOverBackColor = Color.GhostWhite;
                    buttonTo.Cursor = Cursors.Hand;
                    buttonTo.Text = "Welcome Center";
                    buttonTo.AutoSize = true;
                    buttonTo.Location = new Point(GetTrailNextControlLocation(), 0);
                    buttonTo.Click += new EventHandler(_TrailButton_Click);
                    buttonTo.Tag = InitialSettingsForm.Welcome;
                    panelSettingsPath.Controls.Add(buttonTo);

                    picBoxTo = new PictureBox();
                    picBoxTo.Size = new Size(15, 15);
                    picBoxTo.BackgroundImage = SyraLin.Properties.Resources.forwardArrow;
                    picBoxTo.BackgroundImageLayout = ImageLayout.Zoom;
                    picBoxTo.Location = new Point(GetTrailNextControlLocation(), 1);
                    panelSettingsPath.Controls.Add(picBoxTo);

                    buttonTo = new Button();
                    buttonTo.BackColor = Color.White;
                    buttonTo.FlatStyle = FlatStyle.Flat;
                    buttonTo.FlatAppearance.BorderSize = 0;
                    buttonTo.FlatAppearance.MouseOverBackColor = Color.GhostWhite;
                    buttonTo.Cursor = Cursors.Hand;
                    buttonTo.Text = "Feature On Demand";
                    buttonTo.AutoSize = true;
                    buttonTo.Location = new Point(GetTrailNextControlLocation(), 0);
                    buttonTo.Click += new EventHandler(_TrailButton_Click);
                    // Only this last button carries the FeatureOnDemand tag; clicking it rebuilds
                    // this same trail, since HandleSettingSwitchPanel always gives FeatureOnDemand
                    // its main trail.
                    buttonTo.Tag = _Section;
                    panelSettingsPath.Controls.Add(buttonTo);
                    break;
            }

        }

        /// <summary>
        /// Adds one icon and button pair for a section to the end of the trail; unlike
        /// BuildMainSettingsTrail it never clears the panel first.
        /// </summary>
        protected void BuildSubItemsTrail(InitialSettingsForm _Section)
        {
            Button buttonTo;
            PictureBox picBoxTo;

            //remove previous subitem buttons
            if (panelSettingsPath.Controls.Count == 6)
            {
                // Six controls means a four-control main trail plus an earlier pair. Index 5 is
                // removed before 4 so that index 4 still points at that pair's icon; removed
                // controls are not disposed. With any other count the new pair is appended as is,
                // so on an empty trail it becomes controls 0 and 1, starting at x = 4.
                panelSettingsPath.Controls.RemoveAt(5);
                panelSettingsPath.Controls.RemoveAt(4);
            }

            // Welcome and any value without a case add nothing, after an earlier pair may already
            // have been removed. Sub item icons get no click handler; only the buttons navigate.
            switch (_Section)
            {
                case InitialSettingsForm.Connections:
                    picBoxTo = new PictureBox();
                    picBoxTo.Size = new Size(15, 15);
                    picBoxTo.BackgroundImage = SyraLin.Properties.Resources.IMcontacts_18;
                    picBoxTo.BackgroundImageLayout = ImageLayout.Zoom;
                    picBoxTo.Location = new Point(GetTrailNextControlLocation(), 4);
                    panelSettingsPath.Controls.Add(picBoxTo);

                    buttonTo = new Button();
                    buttonTo.BackColor = Color.White;
                    buttonTo.FlatStyle = FlatStyle.Flat;
                    buttonTo.FlatAppearance.BorderSize = 0;
                    buttonTo.FlatAppearance.MouseOverBackColor = Color.GhostWhite;
                    buttonTo.Cursor = Cursors.Hand;
                    buttonTo.Text = "IM Accounts";
                    buttonTo.AutoSize = true;
                    buttonTo.Location = new Point(GetTrailNextControlLocation(), 0);
                    buttonTo.Click += new EventHandler(_TrailButton_Click);
                    buttonTo.Tag = _Section;
                    panelSettingsPath.Controls.Add(buttonTo);
                    break;
                case InitialSettingsForm.AlertsNotices:
                    picBoxTo = new PictureBox();
                    picBoxTo.Size = new Size(15, 15);
                    picBoxTo.BackgroundImage = SyraLin.Properties.Resources.alerts_18;
                    picBoxTo.BackgroundImageLayout = ImageLayout.Zoom;
                    picBoxTo.Location = new Point(GetTrailNextControlLocation(), 4);
                    panelSettingsPath.Controls.Add(picBoxTo);

                    buttonTo = new Button();
                    buttonTo.BackColor = Color.White;
                    buttonTo.FlatStyle = FlatStyle.Flat;
                    buttonTo.FlatAppearance.BorderSize = 0;
                    buttonTo.FlatAppearance.MouseOverBackColor = Color.GhostWhite;
                    buttonTo.Cursor = Cursors.Hand;
                    // The doubled ampersand shows as a single one, because a lone & in button text
                    // marks a mnemonic key.
                    buttonTo.Text = "Alerts && Notification Options";
                    buttonTo.AutoSize = true;
                    buttonTo.Location = new Point(GetTrailNextControlLocation(), 0);
                    buttonTo.Click += new EventHandler(_TrailButton_Click);
                    buttonTo.Tag = _Section;
                    panelSettingsPath.Controls.Add(buttonTo);
                    break;
                case InitialSettingsForm.Contacts:
                    picBoxTo = new PictureBox();
                    picBoxTo.Size = new Size(15, 15);
                    picBoxTo.BackgroundImage = SyraLin.Properties.Resources.contacts_18;
                    picBoxTo.BackgroundImageLayout = ImageLayout.Zoom;
                    picBoxTo.Location = new Point(GetTrailNextControlLocation(), 4);
                    panelSettingsPath.Controls.Add(picBoxTo);

                    buttonTo = new Button();
                    buttonTo.BackColor = Color.White;
                    buttonTo.FlatStyle = FlatStyle.Flat;
                    buttonTo.FlatAppearance.BorderSize = 0;
                    buttonTo.FlatAppearance.MouseOverBackColor = Color.GhostWhite;
                    buttonTo.Cursor = Cursors.Hand;
                    buttonTo.Text = "Contacts Options";
                    buttonTo.AutoSize = true;
                    buttonTo.Location = new Point(GetTrailNextControlLocation(), 0);
                    buttonTo.Click += new EventHandler(_TrailButton_Click);
                    buttonTo.Tag = _Section;
                    panelSettingsPath.Controls.Add(buttonTo);
                    break;
                case InitialSettingsForm.Greetings:
                    picBoxTo = new PictureBox();
                    picBoxTo.Size = new Size(15, 15);
                    picBoxTo.BackgroundImage = SyraLin.Properties.Resources.greetings_18;
                    picBoxTo.BackgroundImageLayout = ImageLayout.Zoom;
                    picBoxTo.Location = new Point(GetTrailNextControlLocation(), 4);
                    panelSettingsPath.Controls.Add(picBoxTo);

                    buttonTo = new Button();
                    buttonTo.BackColor = Color.White;
                    buttonTo.FlatStyle = FlatStyle.Flat;
                    buttonTo.FlatAppearance.BorderSize = 0;
                    buttonTo.FlatAppearance.MouseOverBackColor = Color.GhostWhite;
                    buttonTo.Cursor = Cursors.Hand;
                    buttonTo.Text = "Canned Greetings && Responses Options";
                    buttonTo.AutoSize = true;
                    buttonTo.Location = new Point(GetTrailNextControlLocation(), 0);
                    buttonTo.Click += new EventHandler(_TrailButton_Click);
                    buttonTo.Tag = _Section;
                    panelSettingsPath.Controls.Add(buttonTo);
                    break;
                case InitialSettingsForm.HTML:
                    picBoxTo = new PictureBox();
                    picBoxTo.Size = new Size(15, 15);
                    picBoxTo.BackgroundImage = SyraLin.Properties.Resources.html_18;
                    picBoxTo.BackgroundImageLayout = ImageLayout.Zoom;
                    picBoxTo.Location = new Point(GetTrailNextControlLocation(), 4);
                    panelSettingsPath.Controls.Add(picBoxTo);

                    buttonTo = new Button();
                    buttonTo.BackColor = Color.White;
                    buttonTo.FlatStyle = FlatStyle.Flat;
                    buttonTo.FlatAppearance.BorderSize = 0;
                    buttonTo.FlatAppearance.MouseOverBackColor = Color.GhostWhite;
                    buttonTo.Cursor = Cursors.Hand;
                    buttonTo.Text = "Site HTML Options";
                    buttonTo.AutoSize = true;
                    buttonTo.Location = new Point(GetTrailNextControlLocation(), 0);
                    buttonTo.Click += new EventHandler(_TrailButton_Click);
                    buttonTo.Tag = _Section;
                    panelSettingsPath.Controls.Add(buttonTo);
                    break;
                case InitialSettingsForm.Language:
                    picBoxTo = new PictureBox();
                    picBoxTo.Size = new Size(15, 15);
                    picBoxTo.BackgroundImage = SyraLin.Properties.Resources.language_18;
                    picBoxTo.BackgroundImageLayout = ImageLayout.Zoom;
                    picBoxTo.Location = new Point(GetTrailNextControlLocation(), 4);
                    panelSettingsPath.Controls.Add(picBoxTo);

                    buttonTo = new Button();
                    buttonTo.BackColor = Color.White;
                    buttonTo.FlatStyle = FlatStyle.Flat;
                    buttonTo.FlatAppearance.BorderSize = 0;
                    buttonTo.FlatAppearance.MouseOverBackColor = Color.GhostWhite;
                    buttonTo.Cursor = Cursors.Hand;
                    buttonTo.Text = "Language && Translation Options";
                    buttonTo.AutoSize = true;
                    buttonTo.Location = new Point(GetTrailNextControlLocation(), 0);
                    buttonTo.Click += new EventHandler(_TrailButton_Click);
                    buttonTo.Tag = _Section;
                    panelSettingsPath.Controls.Add(buttonTo);
                    break;
                case InitialSettingsForm.Logs:
                    picBoxTo = new PictureBox();
                    picBoxTo.Size = new Size(15, 15);
                    picBoxTo.BackgroundImage = SyraLin.Properties.Resources.logs_18;
                    picBoxTo.BackgroundImageLayout = ImageLayout.Zoom;
                    picBoxTo.Location = new Point(GetTrailNextControlLocation(), 4);
                    panelSettingsPath.Controls.Add(picBoxTo);

                    buttonTo = new Button();
                    buttonTo.BackColor = Color.White;
                    buttonTo.FlatStyle = FlatStyle.Flat;
                    buttonTo.FlatAppearance.BorderSize = 0;
                    buttonTo.FlatAppearance.MouseOverBackColor = Color.GhostWhite;
                    buttonTo.Cursor = Cursors.Hand;
                    buttonTo.Text = "Log Files && History Options";
                    buttonTo.AutoSize = true;
                    buttonTo.Location = new Point(GetTrailNextControlLocation(), 0);
                    buttonTo.Click += new EventHandler(_TrailButton_Click);
                    buttonTo.Tag = _Section;
                    panelSettingsPath.Controls.Add(buttonTo);
                    break;
                case InitialSettingsForm.Startup:
                    picBoxTo = new PictureBox();
                    picBoxTo.Size = new Size(15, 15);
                    picBoxTo.BackgroundImage = SyraLin.Properties.Resources.startup_18;
                    picBoxTo.BackgroundImageLayout = ImageLayout.Zoom;
                    picBoxTo.Location = new Point(GetTrailNextControlLocation(), 4);
                    panelSettingsPath.Controls.Add(picBoxTo);

                    buttonTo = new Button();
                    buttonTo.BackColor = Color.White;
                    buttonTo.FlatStyle = FlatStyle.Flat;
                    buttonTo.FlatAppearance.BorderSize = 0;
                    buttonTo.FlatAppearance.MouseOverBackColor = Color.GhostWhite;
                    buttonTo.Cursor = Cursors.Hand;
                    buttonTo.Text = "Startup Options";
                    buttonTo.AutoSize = true;
                    buttonTo.Location = new Point(GetTrailNextControlLocation(), 0);
                    buttonTo.Click += new EventHandler(_TrailButton_Click);
                    buttonTo.Tag = _Section;
                    panelSettingsPath.Controls.Add(buttonTo);
                    break;
                case InitialSettingsForm.Status:
                    picBoxTo = new PictureBox();
                    picBoxTo.Size = new Size(15, 15);
                    picBoxTo.BackgroundImage = SyraLin.Properties.Resources.status_18;
                    picBoxTo.BackgroundImageLayout = ImageLayout.Zoom;
                    picBoxTo.Location = new Point(GetTrailNextControlLocation(), 4);
                    panelSettingsPath.Controls.Add(picBoxTo);

                    buttonTo = new Button();
                    buttonTo.BackColor = Color.White;
                    buttonTo.FlatStyle = FlatStyle.Flat;
                    buttonTo.FlatAppearance.BorderSize = 0;
                    buttonTo.FlatAppearance.MouseOverBackColor = Color.GhostWhite;
                    buttonTo.Cursor = Cursors.Hand;
                    buttonTo.Text = "Status Options";
                    buttonTo.AutoSize = true;
                    buttonTo.Location = new Point(GetTrailNextControlLocation(), 0);
                    buttonTo.Click += new EventHandler(_TrailButton_Click);
                    buttonTo.Tag = _Section;
                    panelSettingsPath.Controls.Add(buttonTo);
                    break;
                case InitialSettingsForm.TransparencySkins:
                    picBoxTo = new PictureBox();
                    picBoxTo.Size = new Size(15, 15);
                    picBoxTo.BackgroundImage = SyraLin.Properties.Resources.transparency_18;
                    picBoxTo.BackgroundImageLayout = ImageLayout.Zoom;
                    picBoxTo.Location = new Point(GetTrailNextControlLocation(), 4);
                    panelSettingsPath.Controls.Add(picBoxTo);

                    buttonTo = new Button();
                    buttonTo.BackColor = Color.White;
                    buttonTo.FlatStyle = FlatStyle.Flat;
                    buttonTo.FlatAppearance.BorderSize = 0;
                    buttonTo.FlatAppearance.MouseOverBackColor = Color.GhostWhite;
                    buttonTo.Cursor = Cursors.Hand;
                    buttonTo.Text = "Look && Feel Options";
                    buttonTo.AutoSize = true;
                    buttonTo.Location = new Point(GetTrailNextControlLocation(), 0);
                    buttonTo.Click += new EventHandler(_TrailButton_Click);
                    buttonTo.Tag = _Section;
                    panelSettingsPath.Controls.Add(buttonTo);
                    break;
                // Uses the forward arrow in place of a section icon, unlike the other pairs.
                case InitialSettingsForm.FeatureOnDemand:
                    picBoxTo = new PictureBox();
                    picBoxTo.Size = new Size(15, 15);
                    picBoxTo.BackgroundImage = SyraLin.Properties.Resources.forwardArrow;
                    picBoxTo.BackgroundImageLayout = ImageLayout.Zoom;
                    picBoxTo.Location = new Point(GetTrailNextControlLocation(), 4);
                    panelSettingsPath.Controls.Add(picBoxTo);

                    buttonTo = new Button();
                    buttonTo.BackColor = Color.White;
                    buttonTo.FlatStyle = FlatStyle.Flat;
                    buttonTo.FlatAppearance.BorderSize = 0;
                    buttonTo.FlatAppearance.MouseOverBackColor = Color.GhostWhite;
                    buttonTo.Cursor = Cursors.Hand;
                    buttonTo.Text = "Feature On Demand";
                    buttonTo.AutoSize = true;
                    buttonTo.Location = new Point(GetTrailNextControlLocation(), 0);
                    buttonTo.Click += new EventHandler(_TrailButton_Click);
                    buttonTo.Tag = _Section;
                    panelSettingsPath.Controls.Add(buttonTo);
                    break;
				case InitialSettingsForm.Callbacks:
                    picBoxTo = new PictureBox();
                    picBoxTo.Size = new Size(15, 15);
                    picBoxTo.BackgroundImage = SyraLin.Properties.Resources.callcenter_18;
                    picBoxTo.BackgroundImageLayout = ImageLayout.Zoom;
                    picBoxTo.Location = new Point(GetTrailNextControlLocation(), 4);
                    panelSettingsPath.Controls.Add(picBoxTo);

                    buttonTo = new Button();
                    buttonTo.BackColor = Color.White;
                    buttonTo.FlatStyle = FlatStyle.Flat;
                    buttonTo.FlatAppearance.BorderSize = 0;
                    buttonTo.FlatAppearance.MouseOverBackColor = Color.GhostWhite;
                    buttonTo.Cursor = Cursors.Hand;
                    buttonTo.Text = "Callback Manager";
                    buttonTo.AutoSize = true;
                    buttonTo.Location = new Point(GetTrailNextControlLocation(), 0);
                    buttonTo.Click += new EventHandler(_TrailButton_Click);
                    buttonTo.Tag = _Section;
                    panelSettingsPath.Controls.Add(buttonTo);
                    break;
				// Shares the greetings icon with the Greetings pair; only the text tells them
				// apart.
				case InitialSettingsForm.ManageCannedCategories:
                    picBoxTo = new PictureBox();
                    picBoxTo.Size = new Size(15, 15);
                    picBoxTo.BackgroundImage = SyraLin.Properties.Resources.greetings_18;
                    picBoxTo.BackgroundImageLayout = ImageLayout.Zoom;
                    picBoxTo.Location = new Point(GetTrailNextControlLocation(), 4);
                    panelSettingsPath.Controls.Add(picBoxTo);

                    buttonTo = new Button();
                    buttonTo.BackColor = Color.White;
                    buttonTo.FlatStyle = FlatStyle.Flat;
                    buttonTo.FlatAppearance.BorderSize = 0;
                    buttonTo.FlatAppearance.MouseOverBackColor = Color.GhostWhite;
                    buttonTo.Cursor = Cursors.Hand;
                    buttonTo.Text = "Manage Canned Messages";
                    buttonTo.AutoSize = true;
                    buttonTo.Location = new Point(GetTrailNextControlLocation(), 0);
                    buttonTo.Click += new EventHandler(_TrailButton_Click);
                    buttonTo.Tag = _Section;
                    panelSettingsPath.Controls.Add(buttonTo);
                    break;
				case InitialSettingsForm.BlockedIPs:
                    picBoxTo = new PictureBox();
                    picBoxTo.Size = new Size(15, 15);
                    picBoxTo.BackgroundImage = SyraLin.Properties.Resources.Blocked_18;
                    picBoxTo.BackgroundImageLayout = ImageLayout.Zoom;
                    picBoxTo.Location = new Point(GetTrailNextControlLocation(), 4);
                    panelSettingsPath.Controls.Add(picBoxTo);

                    buttonTo = new Button();
                    buttonTo.BackColor = Color.White;
                    buttonTo.FlatStyle = FlatStyle.Flat;
                    buttonTo.FlatAppearance.BorderSize = 0;
                    buttonTo.FlatAppearance.MouseOverBackColor = Color.GhostWhite;
                    buttonTo.Cursor = Cursors.Hand;
                    buttonTo.Text = "Manage Blocked IPs";
                    buttonTo.AutoSize = true;
                    buttonTo.Location = new Point(GetTrailNextControlLocation(), 0);
                    buttonTo.Click += new EventHandler(_TrailButton_Click);
                    buttonTo.Tag = _Section;
                    panelSettingsPath.Controls.Add(buttonTo);
                    break;
				// Shares the blocked icon with the BlockedIPs pair; only the text tells them
				// apart.
				case InitialSettingsForm.MasterBannedIPs:
                    picBoxTo = new PictureBox();
                    picBoxTo.Size = new Size(15, 15);
                    picBoxTo.BackgroundImage = SyraLin.Properties.Resources.Blocked_18;
                    picBoxTo.BackgroundImageLayout = ImageLayout.Zoom;
                    picBoxTo.Location = new Point(GetTrailNextControlLocation(), 4);
                    panelSettingsPath.Controls.Add(picBoxTo);

                    buttonTo = new Button();
                    buttonTo.BackColor = Color.White;
                    buttonTo.FlatStyle = FlatStyle.Flat;
                    buttonTo.FlatAppearance.BorderSize = 0;
                    buttonTo.FlatAppearance.MouseOverBackColor = Color.GhostWhite;
                    buttonTo.Cursor = Cursors.Hand;
                    buttonTo.Text = "Master Block web visitor IPs";
                    buttonTo.AutoSize = true;
                    buttonTo.Location = new Point(GetTrailNextControlLocation(), 0);
                    buttonTo.Click += new EventHandler(_TrailButton_Click);
                    buttonTo.Tag = _Section;
                    panelSettingsPath.Controls.Add(buttonTo);
                    break;
				case InitialSettingsForm.WebsiteSettings:
                    picBoxTo = new PictureBox();
                    picBoxTo.Size = new Size(15, 15);
                    picBoxTo.BackgroundImage = SyraLin.Properties.Resources.multisite_18;
                    picBoxTo.BackgroundImageLayout = ImageLayout.Zoom;
                    picBoxTo.Location = new Point(GetTrailNextControlLocation(), 4);
                    panelSettingsPath.Controls.Add(picBoxTo);

                    buttonTo = new Button();
                    buttonTo.BackColor = Color.White;
                    buttonTo.FlatStyle = FlatStyle.Flat;
                    buttonTo.FlatAppearance.BorderSize = 0;
                    buttonTo.FlatAppearance.MouseOverBackColor = Color.GhostWhite;
                    buttonTo.Cursor = Cursors.Hand;
                    buttonTo.Text = "Website Settings";
                    buttonTo.AutoSize = true;
                    buttonTo.Location = new Point(GetTrailNextControlLocation(), 0);
                    buttonTo.Click += new EventHandler(_TrailButton_Click);
                    buttonTo.Tag = _Section;
                    panelSettingsPath.Controls.Add(buttonTo);
                    break;
            }
        }

        // WIRING FOR TRAIL CLICKS
        private void _TrailButton_Click(object sender, EventArgs e)
        {
            if (((Button)sender).Tag == null)
            {
                return;
            }

            // Only InitialSettingsForm tags trigger navigation, and buttons with any other tag
            // type are ignored.
            switch (((Button)sender).Tag.GetType().Name)
            {
                // The tag's type is compared by its short name alone, without its namespace.
                case "InitialSettingsForm":
                    // Buttons pass true, so a sub item button keeps the Welcome trail and swaps
                    // only the last pair. A "Welcome Center" or "Back" button is tagged Welcome,
                    // and Welcome always rebuilds the main trail.
                    HandleSettingSwitchPanel((InitialSettingsForm)((Button)sender).Tag, true);
                    break;
            }
        }
        private void _TrailPicBox_Click(object sender, EventArgs e)
        {
            // Picture boxes pass false, so the trail is rebuilt. Only boxes given a click handler
            // reach this, and every one of those carries an InitialSettingsForm tag. The arrow
            // boxes that follow have no handler and no tag.
            HandleSettingSwitchPanel((InitialSettingsForm)((PictureBox)sender).Tag, false);
        }

        // LAYOUT CONTROL SUPPORT FOR TRAIL
        protected int GetTrailNextControlLocation()
        {
            // Places the next trail control just right of all existing ones by summing their
            // widths. An empty panel gives 4, otherwise the sum plus a 10 pixel gap, e.g. a 15
            // wide arrow and a 48 wide button give 63 + 10 = 73. Only widths count, so controls
            // must be added in left-to-right order.
            int _intNextControlLocation = 0;

            // Every control in the trail counts, pictures and buttons alike, using each one's
            // current width.
            foreach (Control _ctlExisting in panelSettingsPath.Controls)
            {
                _intNextControlLocation += _ctlExisting.Width;
            }
            // Zero arises only when the panel has no controls or every existing one has zero
            // width.
            if (_intNextControlLocation == 0)
            {
                return _intNextControlLocation + 4;
            }
            // A single 10 pixel gap is added whatever the count; for example, four Welcome
            // controls 15, 40, 20 and 100 wide put the next control at 175 + 10 = 185.
            return _intNextControlLocation + 10;
        }
        #endregion
        /// <summary>
        /// Sets the branding fields from Settings.PrivateAffilaiteID and applies the chosen icon;
        /// only the first constructor calls it.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            // The affiliate ID is matched exactly and is case-sensitive. Any ID not listed gets
            // the default branding.
            switch (Settings.PrivateAffilaiteID)
            {
                // Each listed ID sets the three branding strings and an icon resource; within this
                // method only the icon is applied to the form.
                case "ALRARIACHAT":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "Alpha Connect";
                    _LongCompanyText = "Alpha Connect";
                     _CompanyIcon=Properties.Resources.garvevel;
                    break;

                case "CS-BBBF74":
                    _ShortCompanyText = "Bravo Talk";
                    _html_url = "syralin.example";
                    _LongCompanyText = "Bravo Partners Ltd.";
                    _CompanyIcon = Properties.Resources.galneLio;
                    break;

                case "CS-CRFL":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "Cedar Talk ";
                    _LongCompanyText = "Cedar Works";
                    _CompanyIcon=Properties.Resources.cre;
                    // Only this affiliate changes the ribbon colour scheme. All others keep the
                    // designer's Black scheme.
                    ribbonSettings.Office2007ColorTable = eOffice2007ColorScheme.Blue;
                    break;

                case "CS-EB26C0":
                    _ShortCompanyText = "Delta Talk";
                    _LongCompanyText = "Delta Group";
                    _html_url = "syralin.example";
                    _CompanyIcon=Properties.Resources._talleRa;
                    break;

                case "SELSANOR":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "Echo Talk";
                    _LongCompanyText = "Echo Systems Corp.";
                    _CompanyIcon=Properties.Resources.selsanor;
                    break;
                case "CS-DD81D6":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "Foxtrot Talk";
                    _LongCompanyText = "Foxtrot Hosting";
                    _CompanyIcon=Properties.Resources.solvabexIconV2;
                    break;
                // Also reached when the ID is null, since a null string matches none of the case
                // labels.
                default:
                    _html_url = "syralin.example";
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    _CompanyIcon=Properties.Resources.ico_syralin;
                    break;
            }

            // Overrides the designer icon. This only runs from the constructors that call
            // HandlePrivateLabeling.
            this.Icon = _CompanyIcon;
        }
    }
}
