/*
 * Shows and edits the application's startup options: launching with the system, signing in on
 * start, remembering the user, reconnecting after a drop, and the presence status used at sign-in.
 * The constructor builds the designer layout, applies branding chosen by affiliate ID, and then
 * loads the current values into the controls from the startup link, the Settings object and the
 * per-user application settings. Each control's change handler writes its new value back as soon
 * as it changes, so the page has no separate save step. The Skip flag keeps those handlers from
 * writing while the constructor is still filling the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SyraLin.Objects;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using System.Security.Permissions;


namespace SyraLin.UserControls.Setttings_Controls
{
    public partial class ctlSettings_StartupOptions : UserControl
    {
        private frmMainhWnd MainForm;
        private frmMainhWnd MainConsole;

        // Used to verify initialization of data
        private bool Skip;

        /// <summary>
        /// Branding values filled in by HandlePrivateLabeling according to the affiliate ID; every
        /// branch of that switch, default included, assigns all four.
        /// </summary>
        private string _html_url = "";
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";
        private Icon _CompanyIcon;

        //[ Constructor(s) ]================================================================================//
        public ctlSettings_StartupOptions(frmMainhWnd _MainForm)
        {
            // Set before InitializeComponent and LoadSettings because assigning Checked in
            // LoadSettings fires CheckedChangedEx; without it, loading would write the same values
            // straight back, including creating or deleting the startup link.
            Skip = true;
            this.InitializeComponent();
            MainForm = _MainForm;
            // Must follow InitializeComponent, since one branding case restyles the explorer bar
            // created there.
            HandlePrivateLabeling();
            LoadSettings();
            // From here on, control changes come from the user and are persisted by the handlers.
            Skip = false;
        }
        //[ Form Loading/Unloading routines ]===============================================================//
        private void LoadSettings()
        {
            // Any exception ends loading silently, so controls after the failing step keep their
            // designer defaults; for example, if checking the startup link throws, the sign-in
            // combo gets no items and no selection.
            try
            {
                // Check Registry for SyraLinLaunch Keys
                this.chkLaunchOnStartup.Checked = SyraLin_Startup.Link.Exists();

                // From Database Settings
                if (Settings.SyraLinConnectOnStartup)
                {
                    chkSignInOnStart.Checked = true;
                }
                else
                {
                    chkSignInOnStart.Checked = false;
                }

                // From User Level Settings
                if (Settings.boolRememberMe)
                {
                    chkRememberMe.Checked = true;
                }
                else
                {
                    chkRememberMe.Checked = false;
                }

                // Cleared every time this control is constructed, regardless of anything shown on
                // this page.
                Settings.boolCSLoginAsAway = false;

                // From User/Computer Settings
                if (Properties.Settings.Default.SyraLinReconnectOnDisconnect)
                {
                    chkReconnectOnDisconnect.Checked = true;
                }
                else
                {
                    chkReconnectOnDisconnect.Checked = false;
                }

                // Add sign in as Items
                ComboItem _Item = null;

                // Available
                _Item = new ComboItem();
                // Item order must match the SelectedIndex switch below: Available is 0, Away -
                // Global is 1 and Away - Web Side is 2. The Tag is the exact string stored in
                // Settings.CSSigninAS, and ImageIndex picks an entry from the combo's image list.
                _Item.Text = "  Sign in as ( Available )";
                _Item.ImageIndex = 3;
                _Item.Tag = "green_status";
                this.cmbSignInAs.Items.Add(_Item);

                // Away - Globally
                _Item = new ComboItem();
                _Item.Text = "  Sign in as ( Away - Global )";
                _Item.ImageIndex = 1;
                _Item.Tag = "status_away";
                this.cmbSignInAs.Items.Add(_Item);

                // Away - Web Only
                _Item = new ComboItem();
                _Item.Text = "  Sign in as ( Away - Web Side )";
                _Item.ImageIndex = 2;
                _Item.Tag = "status_away_to_web";
                this.cmbSignInAs.Items.Add(_Item);

                // Set Selected Index
                switch (Settings.CSSigninAS)
                {
                    case "green_status":
                        this.cmbSignInAs.SelectedIndex = 0;
                        break;
                    case "status_away":
                        this.cmbSignInAs.SelectedIndex = 1;
                        break;
                    case "status_away_to_web":
                        this.cmbSignInAs.SelectedIndex = 2;
                        break;
                    // Any stored value other than the three tags, null included, selects
                    // Available.
                    default:
                        this.cmbSignInAs.SelectedIndex = 0;
                        break;
                }
            }
            catch { }
        }
        private void HandlePrivateLabeling()
        {
            // IDs not listed here take the default branding.
            switch (Settings.PrivateAffilaiteID)
            {
                case "CLICKFORACALLCHAT":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "Dialtone Connect";
                    _LongCompanyText = "Dialtone Connect";
                    _CompanyIcon = SyraLin.Properties.Resources.garvevel;
                    break;

                case "CS-BBBF74":
                    _ShortCompanyText = "Verbo IM";
                    _html_url = "syralin.example";
                    _LongCompanyText = "Verbo Partners";
                    _CompanyIcon = SyraLin.Properties.Resources.eldeliaLogo;
                    break;

                case "CS-CRFL":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "Storefront IM ";
                    _LongCompanyText = "Storefront Suite";
                    _CompanyIcon = SyraLin.Properties.Resources.cre;
                    // Only this branch changes the side bar's look, switching it from the Card
                    // style set in the designer.
                    explorerFeatureOnDemand.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.SideNavigation;
                    break;

                case "CS-EB26C0":
                    _ShortCompanyText = "Polyglot Desk IM";
                    _LongCompanyText = "Polyglot Desk";
                    _html_url = "syralin.example";
                    _CompanyIcon = SyraLin.Properties.Resources._talleRa;
                    break;

                case "SELSANOR":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "SelsaNor";
                    _LongCompanyText = "SelsaNor Technologies, Inc.";
                    _CompanyIcon = SyraLin.Properties.Resources.selsanor;
                    break;

                case "CS-DD81D6": 
                    _html_url = "syralin.example";
                    _ShortCompanyText = "SolvaBex Messenger";
                    _LongCompanyText = "Bluefield Hosting";
                    _CompanyIcon = SyraLin.Properties.Resources.solvabexIconV2;
                    break;

                default:
                    _html_url = "syralin.example";
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    _CompanyIcon = SyraLin.Properties.Resources.ico_syralin;
                    break;
            }
        }

        //[ User Settings Manual Override Handling ]========================================================//
        // [ Manage Startup Options ]
        private void chkLaunchOnStartup_CheckedChangedEx(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
        {
            try
            {
                // Ignores the Checked assignment made by LoadSettings during construction.
                if (Skip) return;

                if (((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked )
                {
                    // The existence checks make both branches idempotent: the link is created only
                    // when absent and deleted only when present. If either call throws, the catch
                    // skips the Settings.boolLaunchOnStartup update, so the stored flag keeps its
                    // previous value while the checkbox shows the new one.
                    if (!SyraLin_Startup.Link.Exists())
                    {
                        SyraLin_Startup.Link.setV5LaunchOnStartup();
                    }
                    Settings.boolLaunchOnStartup = true;
                }
                else
                {
                    if (SyraLin_Startup.Link.Exists())
                    {
                        SyraLin_Startup.Link.deleteValue();
                    }
                    Settings.boolLaunchOnStartup = false;
                }
            }
            catch { }
        }
        private void chkSignInOnStart_CheckedChangedEx(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
        {
            // Writes the checkbox state directly into Settings.SyraLinConnectOnStartup, the same
            // setting LoadSettings reads at construction.
            if (Skip) return;

            if (chkSignInOnStart.Checked == true)
            {
                Settings.SyraLinConnectOnStartup = true;
            }
            else
            {
                Settings.SyraLinConnectOnStartup = false;
            }

            
        }
        private void chkRememberMe_CheckedChangedEx(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
        {
            // Skipped during construction; otherwise the checkbox state goes straight into
            // Settings.boolRememberMe.
            if (Skip) return;

            if (chkRememberMe.Checked == true)
            {
                Settings.boolRememberMe = true;
            }
            else
            {
                Settings.boolRememberMe = false;
            }


        }
        private void chkReconnectOnDisconnect_CheckedChangedEx(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
        {
            if (Skip) return;

            // Reads the state from the sender rather than the field; both refer to the same
            // checkbox.
            Properties.Settings.Default.SyraLinReconnectOnDisconnect = ((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked;
            // Save writes the per-user settings out right away, which LoadSettings reads again the
            // next time this page is built.
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// SelectionChangeCommitted is raised only for user-made selections, not for the
        /// SelectedIndex assignments in LoadSettings, so this handler needs no Skip check.
        /// </summary>
        private void cmbSignInAs_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // Both guards leave the stored value unchanged when no item or no tag is selected.
                if (this.cmbSignInAs.SelectedItem == null) return;

                if (((DevComponents.Editors.ComboItem)this.cmbSignInAs.SelectedItem).Tag == null) return;

                switch (((DevComponents.Editors.ComboItem)this.cmbSignInAs.SelectedItem).Tag.ToString())
                {
                    case "green_status":

                        Settings.CSSigninAS = "green_status";
                        break;

                    case "status_away_to_web":

                        Settings.CSSigninAS = "status_away_to_web";
                        break;
                    case "status_away":
                        Settings.CSSigninAS = "status_away";
                        break;

                    // Unknown tags fall back to Available, matching the default used when loading.
                    default:
                        Settings.CSSigninAS = "green_status";
                        break;
                }
            }
            catch { }            
        }
    }
}
