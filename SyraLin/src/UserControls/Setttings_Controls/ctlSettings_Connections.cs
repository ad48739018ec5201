/*
 * Builds a settings page where the user enters credentials, server details and startup flags for
 * seven chat networks, and connects or disconnects each one. The constructor builds the controls,
 * picks branding values, then copies stored values from the static Settings class into the
 * controls. From then on, designer-wired change handlers copy every edit straight back to
 * Settings. Connect and disconnect clicks call login and logout methods on the main window and
 * switch a panel between a locked connected look and an editable one. Status changes pushed from
 * the main window go through SetConnectedClients_BG, which moves onto the UI thread before
 * touching any control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyraLin.UserControls.Setttings_Controls
{
    /// <summary>
    /// Settings page listing one account panel per chat network. Every edit is written at once to
    /// the static Settings class, so there is no separate save step. Connect and disconnect reach
    /// the networks only through MainForm; when MainForm is null the buttons only toggle this
    /// page's controls.
    /// </summary>
    public class ctlSettings_Connections : UserControl
    {
        /// <summary>
        /// Only one of these is set, depending on which constructor ran. Every connection call and
        /// state query in this class goes through MainForm alone.
        /// </summary>
        private frmMainhWnd MainForm = null;
        private frmMainhWnd MainConsole = null;
        /// <summary>
        /// Branding values filled in by HandlePrivateLabeling from the affiliate id.
        /// </summary>
        String _html_url = "";
        String _ShortCompanyText = "";
        String _LongCompanyText = "";
        Icon _CompanyIcon = null;

        #region construction and properties
        /// <summary>
        /// Constructor used with the main window. MainForm is set before LoadSettings, so the
        /// connection-state sync at the end of LoadSettings runs.
        /// </summary>
        public ctlSettings_Connections(frmMainhWnd _MainForm)
        {
            // Must come first: HandlePrivateLabeling and LoadSettings both touch designer controls
            // that do not exist before this call.
            this.InitializeComponent();
            // No null check is made here; every later use of MainForm tests it first, so a null
            // argument still yields a working page that edits Settings but never reaches a
            // network.
            MainForm = _MainForm;

            // Must follow InitializeComponent, because one branding case changes the explorer
            // bar's StockStyle. Run earlier, that value would be overwritten by the designer's
            // Silver style.
            HandlePrivateLabeling();
            // Runs after branding, but neither step reads the other's output. LoadSettings touches
            // only the credential, server and flag controls, and HandlePrivateLabeling touches
            // only its own fields and the sidebar style.
            LoadSettings();
        }
        /// <summary>
        /// Copies stored credentials, server details and flags into the controls. The TextChanged
        /// and CheckedChanged handlers are already wired by the designer, so each assignment here
        /// also writes back to Settings.
        /// </summary>
        private void LoadSettings()
        {
            //-- aim
            txtAOLUsername.Text = Settings.strAIMUsername;
            // Assigning Text raises TextChanged only when the value differs, and the handler then
            // stores the same string it came from, so loading leaves Settings unchanged.
            txtAOLPassword.Text = Settings.strAIMPassword;
            

            //-- yahoo
            txtYahooUsername.Text = Settings.strYahooUsername;
            // Each box must receive its own network's Settings field. The handler writes the box
            // straight back to its own field, so a swapped pair here would copy one network's
            // value into another network's field as soon as the page opens.
            txtYahooPassword.Text = Settings.strYahooPassword;
            

            //-- msn
            txtMSNUsername.Text = Settings.strMSNUsername;
            // MSN, Skype, Google, Jabber and ICQ follow the same two-line pattern as AIM and
            // Yahoo: username first, then password, each echoed back through TextChanged.
            txtMSNPassword.Text = Settings.strMSNPassword;
            

            //-- skype
            txtSkypeUsername.Text = Settings.strSkypeUsername;
            txtSkypePassword.Text = Settings.strSkypePassword;
           

            //-- google
            txtGoogleUsername.Text = Settings.strGoogleUsername;
            txtGooglePassword.Text = Settings.strGooglePassword;
           

            //-- jabber
            txtJabberUsername.Text = Settings.strJabberUsername;
            txtJabberPassword.Text = Settings.strJabberPassword;
            

            //-- icq
            txtICQUsername.Text = Settings.strICQUsername;
            // The ICQ username box sits under the label "ICQ Number:", but it still reads from and
            // writes to strICQUsername.
            txtICQPassword.Text = Settings.strICQPassword;
          

            //-- jabber server information
            txtJabberConnectServer.Text = Settings._jabber_connect_server;
            // Server names are stored exactly as typed. Neither this load nor the TextChanged
            // handlers trim them or check their format.
            txtJabberServer.Text = Settings._jabber_server;
            // The port goes through a string round trip. A stored 1234 becomes "1234", and the
            // TextChanged handler converts it back to 1234.
            txtJabberServerPort.Text = Settings._jabber_port.ToString();

            //-- google server information
            txtGoogleConnectServer.Text = Settings._google_connect_server;
            // Google uses the same three server fields as Jabber, in the same order: server,
            // connect server, then port.
            txtGoogleServer.Text = Settings._google_server;
            // int.ToString always produces text that Convert.ToInt32 accepts, so loading never
            // raises the port error message. For example, a stored -5 becomes "-5" and parses back
            // to -5, and a stored 0 round-trips as "0".
            txtGoogleServerPort.Text = Settings._google_port.ToString();


            //-- connect on startup
            if (Settings.AIMConnectOnStartUp)
            {
                // Setting Checked raises CheckedChanged only on a real change, and the handler
                // writes the same flag back to Settings. The ICQ boxes are wired to
                // CheckStateChanged instead, with the same effect here.
                chkAOLConnectOnStartup.Checked = true;
            }
            else
            {
                // The designer leaves every check box unchecked, so this false branch normally
                // changes nothing and raises no event; only a stored true actually fires the
                // handler.
                chkAOLConnectOnStartup.Checked = false;
            }
            //-- reconnect on disconnect
            if (Settings.AIMReconnectOnDisconnect)
            {
                chkAOLReconnectOnDisconnect.Checked = true;
            }
            else
            {
                chkAOLReconnectOnDisconnect.Checked = false;
            }

            //-- connect on startup
            if (Settings.YahooConnectOnStartup)
            {
                // Each if/else pair has the same effect as assigning the stored flag to Checked
                // directly. The same holds for all fourteen flag blocks in this method.
                chkYahooConnectOnStartup.Checked = true;
            }
            else
            {
                chkYahooConnectOnStartup.Checked = false;
            }
            //-- reconnect on disconnect
            if (Settings.YahooReconnectOnDisconnect)
            {
                chkYahooReconnectOnDisconnect.Checked = true;
            }
            else
            {
                chkYahooReconnectOnDisconnect.Checked = false;
            }

            //-- connect on startup
            if (Settings.MSNConnectOnStartup)
            {
                chkMSNConnectOnStartup.Checked = true;
            }
            else
            {
                chkMSNConnectOnStartup.Checked = false;
            }
            //-- reconnect on disconnect
            if (Settings.MSNReconnectOnDisconnect)
            {
                chkMSNReconnectOnDisconnect.Checked = true;
            }
            else
            {
                chkMSNReconnectOnDisconnect.Checked = false;
            }

            //-- connect on startup
            if (Settings.SkypeConnectOnStartUp)
            {
                chkSkypeConnectOnStartup.Checked = true;
            }
            else
            {
                chkSkypeConnectOnStartup.Checked = false;
            }
            //-- reconnect on disconnect
            if (Settings.SkypeReconnectOnDisconnect)
            {
                chkSkypeReconnectOnDisconnect.Checked = true;
            }
            else
            {
                chkSkypeReconnectOnDisconnect.Checked = false;
            }

            //-- connect on startup
            if (Settings.GoogleConnectOnStartup)
            {
                chkGoogleConnectOnStartup.Checked = true;
            }
            else
            {
                chkGoogleConnectOnStartup.Checked = false;
            }
            //-- reconnect on disconnect
            if (Settings.GoogleReconnectOnDisconnect)
            {
                chkGoogleReconnectOnDisconnect.Checked = true;
            }
            else
            {
                chkGoogleReconnectOnDisconnect.Checked = false;
            }

            //-- connect on startup
            if (Settings.JabberConnectOnStartup)
            {
                chkJabberConnectOnStartup.Checked = true;
            }
            else
            {
                chkJabberConnectOnStartup.Checked = false;
            }
            //-- reconnect on disconnect
            if (Settings.JabberReconnectOnDisconnect)
            {
                chkJabberReconnectOnDisconnect.Checked = true;
            }
            else
            {
                chkJabberReconnectOnDisconnect.Checked = false;
            }

            //-- connect on startup
            if (Settings.ICQConnectOnStartup)
            {
                // The ICQ boxes listen on CheckStateChanged; for a two-state box that event fires
                // on exactly the same changes as CheckedChanged, so loading behaves the same.
                chkICQConnectOnStartup.Checked = true;
            }
            else
            {
                chkICQConnectOnStartup.Checked = false;
            }
            //-- reconnect on disconnect
            if (Settings.ICQReconnectOnDisconnect)
            {
                chkICQReconnectOnDisconnect.Checked = true;
            }
            else
            {
                chkICQReconnectOnDisconnect.Checked = false;
            }


            //-- connect buttons
            if (MainForm != null)
            {
                // Needs MainForm to ask each network whether it is connected. Under the frmMain
                // constructor this step is skipped.
                SetConnectedClientsOnLoad_BG();
            }

        }
        #endregion construction
        #region connections

        /// <summary>
        /// Updates one network's panel from a status change. Any thread may call it.
        /// </summary>
        public void SetConnectedClients_BG(SyraLin.Objects.TreeItem.Item_Type _Type, frmMainhWnd.Medium_Status _Status)
        {
            // Windows Forms controls may only be touched on the thread that created them. Calls
            // from other threads are re-run on the UI thread and this call returns.
            if (this.InvokeRequired == true)
            {
                // The delegate points back at this same method, so the UI-thread pass re-enters
                // with InvokeRequired false and falls through to the switch below.
                SetConnectedClients c = new SetConnectedClients(SetConnectedClients_BG);
                // Invoke blocks the calling thread until the UI thread has run the update.
                this.Invoke(c, new object[] { _Type, _Status });
                // Returning stops the calling thread from touching controls itself after the
                // marshalled update has already run.
                return;
            }
            // The try covers only the Enabled assignments. If one throws, the exception is
            // discarded and the panel keeps whichever of its four controls were already set.
            try
            {
                //-- check to see who we are connected to at the time
                switch (_Type)
                {
                    // Worked example: Yahoo with Online disables Connect, enables Disconnect and
                    // locks both credential boxes. Any other status, for example a status meaning
                    // offline or away, gives the exact opposite four values.
                    case Objects.TreeItem.Item_Type.YahooUser:
                        // Only Online counts as connected. Every other Medium_Status value
                        // re-enables Connect and the credential fields.
                        if (_Status == SyraLin.frmMainhWnd.Medium_Status.Online)
                        {
                            btnYahooConnect.Enabled = false;
                            btnYahooDisconnect.Enabled = true;
                            txtYahooPassword.Enabled = false;
                            txtYahooUsername.Enabled = false;
                        }
                        else
                        {
                            btnYahooDisconnect.Enabled = false;
                            btnYahooConnect.Enabled = true;
                            txtYahooPassword.Enabled = true;
                            txtYahooUsername.Enabled = true;
                        }
                        break;
                    // Each network case sets the same four controls, and its two branches are
                    // exact mirrors, so the panel is always fully connected-looking or fully
                    // editable.
                    case Objects.TreeItem.Item_Type.MSNUser:
                        if (_Status == SyraLin.frmMainhWnd.Medium_Status.Online)
                        {
                            btnMSNConnect.Enabled = false;
                            btnMSNDisconnect.Enabled = true;
                            txtMSNUsername.Enabled = false;
                            txtMSNPassword.Enabled = false;
                        }
                        else
                        {
                            btnMSNConnect.Enabled = true;
                            btnMSNDisconnect.Enabled = false;
                            txtMSNUsername.Enabled = true;
                            txtMSNPassword.Enabled = true;
                        }
                        break;
                    // The AIMUser item type drives the controls named with AOL; the two names
                    // refer to the same panel.
                    case Objects.TreeItem.Item_Type.AIMUser:
                        if (_Status == SyraLin.frmMainhWnd.Medium_Status.Online)
                        {
                            btnAOLConnect.Enabled = false;
                            btnAOLDisconnect.Enabled = true;
                            txtAOLUsername.Enabled = false;
                            txtAOLPassword.Enabled = false;
                        }
                        else
                        {
                            btnAOLConnect.Enabled = true;
                            btnAOLDisconnect.Enabled = false;
                            txtAOLUsername.Enabled = true;
                            txtAOLPassword.Enabled = true;
                        }
                        break;
                    // Skype, Google, Jabber and ICQ repeat the pattern with their own button and
                    // text box names.
                    case Objects.TreeItem.Item_Type.SkypeUser:
                        if (_Status == SyraLin.frmMainhWnd.Medium_Status.Online)
                        {
                            btnSkypeConnect.Enabled = false;
                            btnSkypeDisconnect.Enabled = true;
                            txtSkypeUsername.Enabled = false;
                            txtSkypePassword.Enabled = false;
                        }
                        else
                        {
                            btnSkypeConnect.Enabled = true;
                            btnSkypeDisconnect.Enabled = false;
                            txtSkypeUsername.Enabled = true;
                            txtSkypePassword.Enabled = true;
                        }
                        break;
                    case Objects.TreeItem.Item_Type.GoogleUser:
                        if (_Status == SyraLin.frmMainhWnd.Medium_Status.Online)
                        {
                            btnGoogleConnect.Enabled = false;
                            btnGoogleDisconnect.Enabled = true;
                            txtGoogleUsername.Enabled = false;
                            txtGooglePassword.Enabled = false;
                        }
                        else
                        {
                            btnGoogleConnect.Enabled = true;
                            btnGoogleDisconnect.Enabled = false;
                            txtGoogleUsername.Enabled = true;
                            txtGooglePassword.Enabled = true;
                        }
                        break;
                    case Objects.TreeItem.Item_Type.JabberUser:
                        if (_Status == SyraLin.frmMainhWnd.Medium_Status.Online)
                        {
                            btnJabberConnect.Enabled = false;
                            btnJabberDisconnect.Enabled = true;
                            txtJabberUsername.Enabled = false;
                            txtJabberPassword.Enabled = false;
                        }
                        else
                        {
                            btnJabberConnect.Enabled = true;
                            btnJabberDisconnect.Enabled = false;
                            txtJabberUsername.Enabled = true;
                            txtJabberPassword.Enabled = true;
                        }
                        break;
                    // Within a branch the order of the four assignments does not matter; nothing
                    // reads the controls between them.
                    case Objects.TreeItem.Item_Type.ICQUser:
                        if (_Status == SyraLin.frmMainhWnd.Medium_Status.Online)
                        {
                            btnICQConnect.Enabled = false;
                            btnICQDisconnect.Enabled = true;
                            txtICQPassword.Enabled = false;
                            txtICQUsername.Enabled = false;
                        }
                        else
                        {
                            btnICQConnect.Enabled = true;
                            btnICQDisconnect.Enabled = false;
                            txtICQUsername.Enabled = true;
                            txtICQPassword.Enabled = true;
                        }
                        break;
                    // Item types without a panel here are ignored.
                    default:
                        break;
                }
                
            }
            catch
            {
            }
        }
        /// <summary>
        /// Must match SetConnectedClients_BG's parameters exactly, or the marshalled Invoke fails.
        /// </summary>
        private delegate void SetConnectedClients(SyraLin.Objects.TreeItem.Item_Type _Type, frmMainhWnd.Medium_Status _Status);
        /// <summary>
        /// Sets all seven panels from the live connection state reported by MainForm.
        /// </summary>
        public void SetConnectedClientsOnLoad_BG()
        {
            // When called from the constructor the control has no window handle yet, so
            // InvokeRequired is false and the method runs straight through on the constructing
            // thread.
            if (this.InvokeRequired == true)
            {
                // The delegate takes no parameters, so the marshalled call below passes an empty
                // argument array.
                SetConnectedClientsOnLoad c = new SetConnectedClientsOnLoad(SetConnectedClientsOnLoad_BG);
                // The calling thread waits here until the UI thread has applied all seven panels,
                // or stopped early on an exception.
                this.Invoke(c, new object[] {});
                return;
            }

            // Checked after marshalling so the null test runs on the UI thread. With no MainForm,
            // the designer defaults stay in place.
            if (MainForm == null)
            {
                return;
            }
            // The networks are queried one after another inside one try block. If one query
            // throws, the remaining panels keep whatever state they already had, and the exception
            // is discarded.
            try
            {
                //-- yahoo
                if (MainForm.isYahooConnected())
                {
                    // Each connection query runs synchronously on the UI thread, so the page does
                    // not repaint until it returns.
                    btnYahooConnect.Enabled = false;
                    btnYahooDisconnect.Enabled = true;
                    txtYahooPassword.Enabled = false;
                    txtYahooUsername.Enabled = false;
                }
                else
                {
                    btnYahooDisconnect.Enabled = false;
                    btnYahooConnect.Enabled = true;
                    txtYahooPassword.Enabled = true;
                    txtYahooUsername.Enabled = true;
                }

                //-- msn
                if (MainForm.IsMSNConnected())
                {
                    btnMSNConnect.Enabled = false;
                    btnMSNDisconnect.Enabled = true;
                    txtMSNUsername.Enabled = false;
                    txtMSNPassword.Enabled = false;
                }
                else
                {
                    btnMSNConnect.Enabled = true;
                    btnMSNDisconnect.Enabled = false;
                    txtMSNUsername.Enabled = true;
                    txtMSNPassword.Enabled = true;
                }

                //-- aim
                if (MainForm.isAIMConnected())
                {
                    // Queries run in the order Yahoo, MSN, AIM, Skype, Google, Jabber, ICQ. For
                    // example, if the AIM query throws, the Skype, Google, Jabber and ICQ panels
                    // keep their previous states while Yahoo and MSN are already updated.
                    btnAOLConnect.Enabled = false;
                    btnAOLDisconnect.Enabled = true;
                    txtAOLUsername.Enabled = false;
                    txtAOLPassword.Enabled = false;
                }
                else
                {
                    btnAOLConnect.Enabled = true;
                    btnAOLDisconnect.Enabled = false;
                    txtAOLUsername.Enabled = true;
                    txtAOLPassword.Enabled = true;
                }

                //-- skype
                if (MainForm.isSkypeConnected())
                {
                    btnSkypeConnect.Enabled = false;
                    btnSkypeDisconnect.Enabled = true;
                    txtSkypeUsername.Enabled = false;
                    txtSkypePassword.Enabled = false;
                }
                else
                {
                    btnSkypeConnect.Enabled = true;
                    btnSkypeDisconnect.Enabled = false;
                    txtSkypeUsername.Enabled = true;
                    txtSkypePassword.Enabled = true;
                }

                //-- google talk
                if (MainForm.isGoogleConnected())
                {
                    btnGoogleConnect.Enabled = false;
                    btnGoogleDisconnect.Enabled = true;
                    txtGoogleUsername.Enabled = false;
                    txtGooglePassword.Enabled = false;
                }
                else
                {
                    btnGoogleConnect.Enabled = true;
                    btnGoogleDisconnect.Enabled = false;
                    txtGoogleUsername.Enabled = true;
                    txtGooglePassword.Enabled = true;
                }

                //-- jabber
                if (MainForm.isJabberConnected())
                {
                    btnJabberConnect.Enabled = false;
                    btnJabberDisconnect.Enabled = true;
                    txtJabberUsername.Enabled = false;
                    txtJabberPassword.Enabled = false;
                }
                else
                {
                    btnJabberConnect.Enabled = true;
                    btnJabberDisconnect.Enabled = false;
                    txtJabberUsername.Enabled = true;
                    txtJabberPassword.Enabled = true;
                }

                //-- icq
                if (MainForm.isICQConnected())
                {
                    btnICQConnect.Enabled = false;
                    btnICQDisconnect.Enabled = true;
                    txtICQPassword.Enabled = false;
                    txtICQUsername.Enabled = false;
                }
                else
                {
                    btnICQConnect.Enabled = true;
                    btnICQDisconnect.Enabled = false;
                    txtICQUsername.Enabled = true;
                    txtICQPassword.Enabled = true;
                }
                
            }
            catch
            {
            }
        }
        /// <summary>
        /// Parameterless delegate whose signature matches SetConnectedClientsOnLoad_BG, so Invoke
        /// can marshal that method onto the UI thread.
        /// </summary>
        private delegate void SetConnectedClientsOnLoad();
        #endregion connections

        #region show groupboxes
        /// <summary>
        /// All seven group boxes and picConnectionLanding share the same location, 215,170. Each
        /// show handler hides every other panel and the landing picture, so only one is ever
        /// visible. The sidebar items and the icon buttons both use these handlers.
        /// </summary>
        private void btnShowSetupYahoo_Click(object sender, EventArgs e)
        {
            // The landing picture is hidden first. Once a panel has been chosen, no handler shows
            // the picture again.
            picConnectionLanding.Visible = false;
            // Each show handler sets all eight visibility flags, so the result does not depend on
            // which panel was visible before.
            groupAOL.Visible = false;
            groupGoogle.Visible = false;
            groupICQ.Visible = false;
            groupJabber.Visible = false;
            groupMSN.Visible = false;
            groupSkype.Visible = false;
            // Showing a panel does not refresh its enabled state. That state comes only from the
            // load-time sync, a status push, or the panel's own buttons.
            groupYahoo.Visible = true;
        }
        private void btnShowSetupMSN_Click(object sender, EventArgs e)
        {
            picConnectionLanding.Visible = false;
            groupAOL.Visible = false;
            groupGoogle.Visible = false;
            groupICQ.Visible = false;
            groupJabber.Visible = false;
            groupSkype.Visible = false;
            groupYahoo.Visible = false;
            groupMSN.Visible = true;
        }
        /// <summary>
        /// The AIM choice reveals groupAOL, the panel whose controls all carry the AOL name.
        /// </summary>
        private void btnShowSetupAIM_Click(object sender, EventArgs e)
        {
            picConnectionLanding.Visible = false;
            groupGoogle.Visible = false;
            groupICQ.Visible = false;
            groupJabber.Visible = false;
            groupMSN.Visible = false;
            groupSkype.Visible = false;
            groupYahoo.Visible = false;
            groupAOL.Visible = true;
        }
        private void btnShowSetupICQ_Click(object sender, EventArgs e)
        {
            picConnectionLanding.Visible = false;
            groupAOL.Visible = false;
            groupGoogle.Visible = false;
            groupJabber.Visible = false;
            groupMSN.Visible = false;
            groupSkype.Visible = false;
            groupYahoo.Visible = false;
            groupICQ.Visible = true;
        }
        /// <summary>
        /// Google Talk and Jabber reveal the two larger panels that also hold server, connect
        /// server and port fields.
        /// </summary>
        private void btnShowSetupGoogleTalk_Click(object sender, EventArgs e)
        {
            picConnectionLanding.Visible = false;
            groupAOL.Visible = false;
            groupICQ.Visible = false;
            groupJabber.Visible = false;
            groupMSN.Visible = false;
            groupSkype.Visible = false;
            groupYahoo.Visible = false;
            groupGoogle.Visible = true;
        }
        private void btnShowSetupJabber_Click(object sender, EventArgs e)
        {
            picConnectionLanding.Visible = false;
            groupAOL.Visible = false;
            groupGoogle.Visible = false;
            groupICQ.Visible = false;
            groupMSN.Visible = false;
            groupSkype.Visible = false;
            groupYahoo.Visible = false;
            groupJabber.Visible = true;
        }
        /// <summary>
        /// Skype is the last of the seven; its icon button sits one pixel higher than the others
        /// but uses the same handler pattern.
        /// </summary>
        private void btnShowSetupSkype_Click(object sender, EventArgs e)
        {
            picConnectionLanding.Visible = false;
            groupAOL.Visible = false;
            groupGoogle.Visible = false;
            groupICQ.Visible = false;
            groupJabber.Visible = false;
            groupMSN.Visible = false;
            groupYahoo.Visible = false;
            groupSkype.Visible = true;
        }
        #endregion show groupboxes
        #region aim events
        private void txtAOLPassword_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, so Settings always holds exactly what the box shows,
            // including an empty string.
            Settings.strAIMPassword = ((TextBox)sender).Text;
        }
        /// <summary>
        /// Validated fires each time focus leaves the box after validation. The warning can
        /// therefore repeat, and it never blocks focus or changes the text.
        /// </summary>
        private void txtAOLUsername_Validated(object sender, EventArgs e)
        {
            // Reads Settings rather than the box. These are the same value, because TextChanged
            // has already copied the text across. An '@' anywhere in the name triggers the
            // message.
            if (Settings.strAIMUsername.IndexOf("@") > -1)
            {
                // Only a hint: the stored name keeps the '@', and Connect still accepts it because
                // its guard checks length alone.
                MessageBox.Show("When connecting to AIM it is not necessary to use @aol.com, please remove the @aol.com and connect using your screen name");
            }
        }
        /// <summary>
        /// Only the AIM and Yahoo username boxes also have a Validated hint. MSN, Skype, Google,
        /// Jabber and ICQ names take an '@' without any message.
        /// </summary>
        private void txtAOLUsername_TextChanged(object sender, EventArgs e)
        {
            Settings.strAIMUsername = ((TextBox)sender).Text;
        }
        /// <summary>
        /// Stores the flag only; nothing on this page acts on the reconnect setting.
        /// </summary>
        private void chkAOLReconnectOnDisconnect_CheckedChanged(object sender, EventArgs e)
        {
            Settings.AIMReconnectOnDisconnect = ((CheckBox)sender).Checked;
        }
        private void chkAOLConnectOnStartup_CheckedChanged(object sender, EventArgs e)
        {
            Settings.AIMConnectOnStartUp = ((CheckBox)sender).Checked;
        }
        /// <summary>
        /// Connect handlers only start a login; the Online state comes back later through
        /// SetConnectedClients_BG.
        /// </summary>
        private void btnAOLConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // Both fields must be non-empty; spaces count as text. Otherwise the click does
                // nothing and shows no message.
                if (txtAOLUsername.Text.Length > 0 && txtAOLPassword.Text.Length > 0)
                {
                    // The controls are switched before the login call. If LoginToAIM throws, the
                    // exception is discarded and the panel still shows connected. The Yahoo,
                    // Google and ICQ handlers use this same order.
                    btnAOLConnect.Enabled = false;
                    btnAOLDisconnect.Enabled = true;
                    txtAOLUsername.Enabled = false;
                    txtAOLPassword.Enabled = false;

                    // Without MainForm no login happens, but the panel still switches to its
                    // connected look.
                    if (MainForm != null)
                    {
                        // No credentials are passed here. The TextChanged handlers have already
                        // copied the boxes' text into Settings before any click can happen.
                        MainForm.LoginToAIM();
                    }
                }
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// Disconnect runs the network call first, then re-enables Connect and the credential
        /// fields. If the call throws, the UI stays in its connected look.
        /// </summary>
        private void btnAOLDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (MainForm != null)
                {
                    // No credential check is made before disconnecting; the button is enabled only
                    // in the connected look.
                    MainForm.DisconnectFromAIM();
                }
                // Reached when the disconnect call returns normally, or straight away when
                // MainForm is null.
                btnAOLConnect.Enabled = true;
                btnAOLDisconnect.Enabled = false;
                txtAOLUsername.Enabled = true;
                txtAOLPassword.Enabled = true;
            }
            catch
            {
                
            }
        }
        #endregion aim events
        #region yahoo events
        private void txtYahooPassword_TextChanged(object sender, EventArgs e)
        {
            Settings.strYahooPassword = ((TextBox)sender).Text;
        }
        private void txtYahooUsername_Validated(object sender, EventArgs e)
        {
            // As with AIM, an '@' at any position shows the hint. For example, both "me@host" and
            // a lone "@" trigger it, while "me" does not.
            if (Settings.strYahooUsername.IndexOf("@") > -1)
            {
                MessageBox.Show("When connecting to Yahoo it is not necessary to use @yahoo.com, please remove the @yahoo.com and connect using your screen name");
            }
        }
        private void txtYahooUsername_TextChanged(object sender, EventArgs e)
        {
            Settings.strYahooUsername = ((TextBox)sender).Text;
        }
        private void chkYahooReconnectOnDisconnect_CheckedChanged(object sender, EventArgs e)
        {
            Settings.YahooReconnectOnDisconnect = ((CheckBox)sender).Checked;
        }
        private void chkYahooConnectOnStartup_CheckedChanged(object sender, EventArgs e)
        {
            Settings.YahooConnectOnStartup = ((CheckBox)sender).Checked;
        }
        private void btnYahooConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // TextLength gives the same count as Text.Length used by the other networks.
                if (txtYahooUsername.TextLength > 0 && txtYahooPassword.TextLength > 0)
                {
                    btnYahooConnect.Enabled = false;
                    btnYahooDisconnect.Enabled = true;
                    txtYahooPassword.Enabled = false;
                    txtYahooUsername.Enabled = false;

                    if (MainForm != null)
                    {
                        // Same as AIM: the panel has already switched, so an exception here leaves
                        // it looking connected.
                        MainForm.LoginToYahoo();
                    }
                }
            }
            catch
            {
            }
        }
        private void btnYahooDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (MainForm != null)
                {
                    // Same order as AIM: network call first, UI switch after.
                    MainForm.DisconnectFromYahoo();
                }
                btnYahooConnect.Enabled = true;
                btnYahooDisconnect.Enabled = false;
                txtYahooPassword.Enabled = true;
                txtYahooUsername.Enabled = true;
            }
            catch
            {
            }
        }
        #endregion yahoo events
        #region msn events
        private void txtMSNUsername_TextChanged(object sender, EventArgs e)
        {
            // MSN has no '@' hint, so an address-style name is stored and later used exactly as
            // typed.
            Settings.strMSNUsername = ((TextBox)sender).Text;
        }
        private void txtMSNPassword_TextChanged(object sender, EventArgs e)
        {
            Settings.strMSNPassword = ((TextBox)sender).Text;
        }
        private void chkMSNReconnectOnDisconnect_CheckedChanged(object sender, EventArgs e)
        {
            Settings.MSNReconnectOnDisconnect = ((CheckBox)sender).Checked;
        }
        private void chkMSNConnectOnStartup_CheckedChanged(object sender, EventArgs e)
        {
            Settings.MSNConnectOnStartup = ((CheckBox)sender).Checked;
        }
        private void btnMSNConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // Here login runs before the controls switch, so an exception from LoginToMSN
                // leaves the panel editable. The Skype and Jabber handlers use this order too.
                if (txtMSNUsername.TextLength > 0 && txtMSNPassword.TextLength > 0)
                {
                    if (MainForm != null)
                    {
                        // A throw from this call skips the four assignments below, so Connect
                        // stays enabled for another attempt.
                        MainForm.LoginToMSN();
                    }
                    // Reached when LoginToMSN returns normally, or when MainForm is null and no
                    // login is tried.
                    btnMSNConnect.Enabled = false;
                    btnMSNDisconnect.Enabled = true;
                    txtMSNUsername.Enabled = false;
                    txtMSNPassword.Enabled = false;                    
                }
            }
            catch
            {
            }
        }
        private void btnMSNDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (MainForm != null)
                {
                    // The same call-then-switch order as the AIM and Yahoo disconnect handlers.
                    MainForm.DisconnectFromMSN();
                }
                btnMSNConnect.Enabled = true;
                btnMSNDisconnect.Enabled = false;
                txtMSNUsername.Enabled = true;
                txtMSNPassword.Enabled = true;
            }
            catch
            {
            }
        }
        #endregion msn events
        #region skype events
        private void txtSkypeUsername_TextChanged(object sender, EventArgs e)
        {
            // Skype credentials are stored per keystroke like the others, even though the notice
            // below asks for approval inside Skype itself.
            Settings.strSkypeUsername = ((TextBox)sender).Text;
        }
        private void txtSkypePassword_TextChanged(object sender, EventArgs e)
        {
            Settings.strSkypePassword = ((TextBox)sender).Text;
        }
        private void chkSkypeReconnectOnDisconnect_CheckedChanged(object sender, EventArgs e)
        {
            Settings.SkypeReconnectOnDisconnect = ((CheckBox)sender).Checked;
        }
        private void chkSkypeConnectOnStartup_CheckedChanged(object sender, EventArgs e)
        {
            Settings.SkypeConnectOnStartUp = ((CheckBox)sender).Checked;
        }
        private void btnSkypeConnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtSkypeUsername.Text.Length > 0 && txtSkypePassword.Text.Length > 0)
                {
                    // Shown on every Connect click with valid fields, before LoginToSkype.
                    string msgbox_text = "Skype sometimes requires You to give SYRALIN permission to use SKYPE.\r\n" +
                    "If Your contacts do not immediately load, go on to the Skype main panel, and look for an EVENT entitled,\r\n" +
                    "'Allow SyraLin to use SKYPE? Yes/No.' at that time choose to ALLOW SYRALIN TO USE SKYPE.";
                    // Modal: the login does not start until the user closes this box.
                    MessageBox.Show(msgbox_text, "SyraLin Notification");

                    if (MainForm != null)
                    {
                        // As with MSN, a throw here skips the switch below, leaving the panel
                        // editable and Connect enabled.
                        MainForm.LoginToSkype();
                    }
                    // Reached only after the notice has been closed and the login call has
                    // returned.
                    btnSkypeConnect.Enabled = false;
                    btnSkypeDisconnect.Enabled = true;
                    txtSkypeUsername.Enabled = false;
                    txtSkypePassword.Enabled = false;
                }
            }
            catch
            {
            }
        }
        private void btnSkypeDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (MainForm != null)
                {
                    // Network call first, then the UI switch, as for the other networks except
                    // Google.
                    MainForm.DisconnectFromSkype();
                }
                btnSkypeConnect.Enabled = true;
                btnSkypeDisconnect.Enabled = false;
                txtSkypeUsername.Enabled = true;
                txtSkypePassword.Enabled = true;
            }
            catch
            {
            }
        }
        #endregion skype events

        #region google talk events
        private void txtGooglePassword_TextChanged(object sender, EventArgs e)
        {
            // Google stores credentials per keystroke like every other network.
            Settings.strGooglePassword = ((TextBox)sender).Text;
        }
        private void txtGoogleUsername_TextChanged(object sender, EventArgs e)
        {
            Settings.strGoogleUsername = ((TextBox)sender).Text;
        }
        private void chkGoogleReconnectOnDisconnect_CheckedChanged(object sender, EventArgs e)
        {
            Settings.GoogleReconnectOnDisconnect = ((CheckBox)sender).Checked;
        }
        private void chkGoogleConnectOnStartup_CheckedChanged(object sender, EventArgs e)
        {
            Settings.GoogleConnectOnStartup = ((CheckBox)sender).Checked;
        }
        private void btnGoogleConnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtGoogleUsername.Text.Length > 0 && txtGooglePassword.Text.Length > 0)
                {
                    btnGoogleConnect.Enabled = false;
                    btnGoogleDisconnect.Enabled = true;
                    txtGooglePassword.Enabled = false;
                    txtGoogleUsername.Enabled = false;

                    if (MainForm != null)
                    {
                        // Same order as AIM: the panel switches first, so a throw here leaves it
                        // looking connected.
                        MainForm.LoginToGoogle();
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Unlike the other disconnect handlers, the controls switch back first. The page therefore
        /// shows disconnected even if DisconnectFromGoogle then throws.
        /// </summary>
        private void btnGoogleDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                btnGoogleConnect.Enabled = true;
                btnGoogleDisconnect.Enabled = false;
                txtGoogleUsername.Enabled = true;
                txtGooglePassword.Enabled = true;
                // With MainForm null only the UI switch above takes effect.
                if (MainForm != null)
                {
                    MainForm.DisconnectFromGoogle();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Stores the host text per keystroke; clearing the box stores an empty string, with no
        /// error message unlike the port box.
        /// </summary>
        private void txtGoogleServer_TextChanged(object sender, EventArgs e)
        {
            Settings._google_server = ((TextBox)sender).Text;
        }
        /// <summary>
        /// Stored separately from the server name; the page never checks that the two agree.
        /// </summary>
        private void txtGoogleConnectServer_TextChanged(object sender, EventArgs e)
        {
            Settings._google_connect_server = ((TextBox)sender).Text;
        }
        /// <summary>
        /// Runs per keystroke, so every intermediate text is converted.
        /// </summary>
        private void txtGoogleServerPort_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt32 throws on "", on non-digits such as "52a", and on values past
                // Int32 range. In those cases Settings keeps the last port that parsed. No range
                // is enforced here: "-5" and "70000" both parse and are stored.
                Settings._google_port = Convert.ToInt32(((TextBox)sender).Text);
            }
            catch
            {
                // Appears on each keystroke that leaves the box unparseable, including clearing it
                // to type a new number.
                MessageBox.Show("Only integer values allowed for Google Server Port!");
            }
        }
        #endregion google talk events
        #region jabber events
        private void txtJabberPassword_TextChanged(object sender, EventArgs e)
        {
            Settings.strJabberPassword = ((TextBox)sender).Text;
        }
        private void txtJabberUsername_TextChanged(object sender, EventArgs e)
        {
            // Jabber has no '@' hint, so a full address typed here is stored as is.
            Settings.strJabberUsername = ((TextBox)sender).Text;
        }
        private void chkJabberReconnectOnDisconnect_CheckedChanged(object sender, EventArgs e)
        {
            Settings.JabberReconnectOnDisconnect = ((CheckBox)sender).Checked;
        }
        private void chkJabberConnectOnStartup_CheckedChanged(object sender, EventArgs e)
        {
            // Jabber's two flags are written on each click, the same as every other network.
            Settings.JabberConnectOnStartup = ((CheckBox)sender).Checked;
        }
        private void btnJabberConnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtJabberUsername.Text.Length > 0 && txtJabberPassword.Text.Length > 0)
                {
                    if (MainForm != null)
                    {
                        // As with MSN, a throw here leaves the panel editable because the switch
                        // below is skipped.
                        MainForm.LoginToJabber();
                    }
                    btnJabberConnect.Enabled = false;
                    btnJabberDisconnect.Enabled = true;
                    txtJabberPassword.Enabled = false;
                    txtJabberUsername.Enabled = false;
                }
            }
            catch
            {
            }
        }
        private void btnJabberDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (MainForm != null)
                {
                    // Disconnect first, then re-enable, matching AIM, Yahoo, MSN, Skype and ICQ.
                    MainForm.DisconnectFromJabber();
                }
                btnJabberConnect.Enabled = true;
                btnJabberDisconnect.Enabled = false;
                txtJabberUsername.Enabled = true;
                txtJabberPassword.Enabled = true;
            }
            catch
            {
            }
        }
        private void txtJabberServer_TextChanged(object sender, EventArgs e)
        {
            // Host text is stored per keystroke; an empty box stores an empty string with no
            // message.
            Settings._jabber_server = ((TextBox)sender).Text;
        }
        private void txtJabberConnectServer_TextChanged(object sender, EventArgs e)
        {
            Settings._jabber_connect_server = ((TextBox)sender).Text;
        }
        /// <summary>
        /// Same rules as the Google port: any text Convert.ToInt32 accepts is stored; anything else
        /// shows the message and keeps the previous port.
        /// </summary>
        private void txtJabberServerPort_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty box, non-digits or a value beyond Int32 range throw and land in the
                // catch below.
                Settings._jabber_port = Convert.ToInt32(((TextBox)sender).Text);
            }
            catch
            {
                // Worked example: typing "5222" stores 5, 52, 522 and then 5222 with no message,
                // while deleting back to an empty box shows the message once and keeps 5.
                MessageBox.Show("Only integer values allowed for Jabber Server Port!");
            }
        }
        #endregion jabber events
        #region icq events
        private void txtICQPassword_TextChanged(object sender, EventArgs e)
        {
            // ICQ credentials follow the same per-keystroke copy as the other networks.
            Settings.strICQPassword = ((TextBox)sender).Text;
        }
        private void txtICQUsername_TextChanged(object sender, EventArgs e)
        {
            Settings.strICQUsername = ((TextBox)sender).Text;
        }
        private void chkICQReconnectOnDisconnect_CheckedChanged(object sender, EventArgs e)
        {
            // Wired through CheckStateChanged; for a two-state box this fires on exactly the same
            // clicks as CheckedChanged, so Settings gets the same value.
            Settings.ICQReconnectOnDisconnect = ((CheckBox)sender).Checked;
        }
        private void chkICQConnectOnStartup_CheckedChanged(object sender, EventArgs e)
        {
            Settings.ICQConnectOnStartup = ((CheckBox)sender).Checked;
        }
        private void btnICQConnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtICQUsername.Text.Length > 0 && txtICQPassword.Text.Length > 0)
                {
                    btnICQConnect.Enabled = false;
                    btnICQDisconnect.Enabled = true;
                    txtICQUsername.Enabled = false;
                    txtICQPassword.Enabled = false;
                    if (MainForm != null)
                    {
                        // Same order as AIM: the panel has already switched before this call.
                        MainForm.LoginToICQ();
                    }
                }
            }
            catch
            {
            }
        }
        private void btnICQDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (MainForm != null)
                {
                    // Network call first, then the UI switch, as for most other networks.
                    MainForm.DisconnectFromICQ();
                }
                btnICQConnect.Enabled = true;
                btnICQDisconnect.Enabled = false;
                txtICQUsername.Enabled = true;
                txtICQPassword.Enabled = true;
            }
            catch
            {
            }
        }
        #endregion icq events

        /// <summary>
        /// Chooses brand text, a link and an icon from Settings.PrivateAffilaiteID. Matching is
        /// exact and case-sensitive.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            // A null id matches no case label and falls through to default, like any unknown id.
            switch (Settings.PrivateAffilaiteID)
            {
                // Labels are compared as whole strings, so an id with extra characters, such as a
                // trailing space after a listed value, reaches default.
                case "CLICKFORACALLCHAT":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "Northwind Talk";
                    _LongCompanyText = "Northwind Talk";
                    _CompanyIcon = (Icon)SyraLin.Properties.Resources.garvevel;
                    break;
                // Here the short and long texts differ, whereas the first case gives both the same
                // value.
                case "CS-BBBF74":
                    _ShortCompanyText = "Contoso Messenger";
                    _html_url = "syralin.example";
                    _LongCompanyText = "Contoso Ltd.";
                    _CompanyIcon = (Icon)SyraLin.Properties.Resources.galneLio;
                    break;
                case "CS-CRFL":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "Fabrikam Messenger ";
                    _LongCompanyText = "Fabrikam";
                    _CompanyIcon = (Icon)SyraLin.Properties.Resources.cre;
                    // The only case that changes a control. It relies on InitializeComponent
                    // having already applied the designer's Silver style.
                    this.explorerFeatureOnDemand.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.BlueSpecial;
                    break;
                case "CS-EB26C0":
                    _ShortCompanyText = "Tailspin Messenger";
                    _LongCompanyText = "Tailspin";
                    _html_url = "syralin.example";
                    _CompanyIcon = (Icon)SyraLin.Properties.Resources._talleRa;
                    break;
                // Apart from its values, this case follows the same field assignments as the other
                // named cases.
                case "SELSANOR":
                    _html_url = "syralin.example";
                    _ShortCompanyText = "SelsaNor";
                    _LongCompanyText = "SelsaNor Technologies, Inc.";
                    _CompanyIcon = (Icon)SyraLin.Properties.Resources.selsanor;
                    break;
                // This case assigns no _html_url, so the field keeps its initial value.
                case "CS-DD81D6":
                    _ShortCompanyText = "SolvaBex Messenger";
                    _LongCompanyText = "Wingtip Systems";
                    _CompanyIcon = (Icon)SyraLin.Properties.Resources.solvabexIconV2;
                    break;
                // Any id not listed above, including empty or null, gets the default branding.
                default:
                    // Default fills all four branding fields, so an unknown id never leaves any of
                    // them empty.
                    _html_url = "syralin.example";
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    _CompanyIcon = (Icon)SyraLin.Properties.Resources.ico_syralin;
                    break;
            }
        }

        /// <summary>
        /// Standard designer disposal. components owns the image list created with it in
        /// InitializeComponent; the controls are disposed by the base class through the Controls
        /// collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is created at the start of InitializeComponent, so it is null only if
            // that call never ran.
            if (disposing && (components != null))
            {
                // Disposing the container also disposes imgSettingImages, which was registered
                // with it.
                components.Dispose();
            }
            // Always runs, on both the disposing and the finalizer path, so the base class can
            // release its own resources.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer defaults: every group box is hidden, and every Disconnect button is disabled.
        /// The page relies on these until a show handler or a state sync changes them. The two ICQ
        /// check boxes are wired to CheckStateChanged; all other check boxes use CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSettings_Connections));
            this.imgSettingImages = new System.Windows.Forms.ImageList(this.components);
            this.explorerFeatureOnDemand = new DevComponents.DotNetBar.ExplorerBar();
            this.explorerBarGroupItem1 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem7 = new DevComponents.DotNetBar.ButtonItem();
            this.picConnectionLanding = new System.Windows.Forms.PictureBox();
            this.groupGoogle = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txtGoogleServerPort = new System.Windows.Forms.TextBox();
            this.txtGoogleConnectServer = new System.Windows.Forms.TextBox();
            this.txtGoogleServer = new System.Windows.Forms.TextBox();
            this.btnGoogleDisconnect = new System.Windows.Forms.Button();
            this.btnGoogleConnect = new System.Windows.Forms.Button();
            this.chkGoogleConnectOnStartup = new System.Windows.Forms.CheckBox();
            this.chkGoogleReconnectOnDisconnect = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtGooglePassword = new System.Windows.Forms.TextBox();
            this.txtGoogleUsername = new System.Windows.Forms.TextBox();
            this.groupJabber = new System.Windows.Forms.GroupBox();
            this.txtJabberUsername = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtJabberServerPort = new System.Windows.Forms.TextBox();
            this.txtJabberConnectServer = new System.Windows.Forms.TextBox();
            this.txtJabberServer = new System.Windows.Forms.TextBox();
            this.btnJabberDisconnect = new System.Windows.Forms.Button();
            this.btnJabberConnect = new System.Windows.Forms.Button();
            this.chkJabberConnectOnStartup = new System.Windows.Forms.CheckBox();
            this.chkJabberReconnectOnDisconnect = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtJabberPassword = new System.Windows.Forms.TextBox();
            this.btnShowSetupYahoo = new System.Windows.Forms.Button();
            this.btnShowSetupMSN = new System.Windows.Forms.Button();
            this.btnShowSetupAIM = new System.Windows.Forms.Button();
            this.btnShowSetupICQ = new System.Windows.Forms.Button();
            this.btnShowSetupGoogleTalk = new System.Windows.Forms.Button();
            this.btnShowSetupJabber = new System.Windows.Forms.Button();
            this.btnShowSetupSkype = new System.Windows.Forms.Button();
            this.groupMSN = new System.Windows.Forms.GroupBox();
            this.btnMSNDisconnect = new System.Windows.Forms.Button();
            this.btnMSNConnect = new System.Windows.Forms.Button();
            this.chkMSNConnectOnStartup = new System.Windows.Forms.CheckBox();
            this.chkMSNReconnectOnDisconnect = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtMSNPassword = new System.Windows.Forms.TextBox();
            this.txtMSNUsername = new System.Windows.Forms.TextBox();
            this.groupICQ = new System.Windows.Forms.GroupBox();
            this.btnICQDisconnect = new System.Windows.Forms.Button();
            this.btnICQConnect = new System.Windows.Forms.Button();
            this.chkICQConnectOnStartup = new System.Windows.Forms.CheckBox();
            this.chkICQReconnectOnDisconnect = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtICQPassword = new System.Windows.Forms.TextBox();
            this.txtICQUsername = new System.Windows.Forms.TextBox();
            this.groupAOL = new System.Windows.Forms.GroupBox();
            this.btnAOLDisconnect = new System.Windows.Forms.Button();
            this.btnAOLConnect = new System.Windows.Forms.Button();
            this.chkAOLConnectOnStartup = new System.Windows.Forms.CheckBox();
            this.chkAOLReconnectOnDisconnect = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtAOLPassword = new System.Windows.Forms.TextBox();
            this.txtAOLUsername = new System.Windows.Forms.TextBox();
            this.groupYahoo = new System.Windows.Forms.GroupBox();
            this.btnYahooDisconnect = new System.Windows.Forms.Button();
            this.btnYahooConnect = new System.Windows.Forms.Button();
            this.chkYahooConnectOnStartup = new System.Windows.Forms.CheckBox();
            this.chkYahooReconnectOnDisconnect = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtYahooPassword = new System.Windows.Forms.TextBox();
            this.txtYahooUsername = new System.Windows.Forms.TextBox();
            this.groupSkype = new System.Windows.Forms.GroupBox();
            this.btnSkypeDisconnect = new System.Windows.Forms.Button();
            this.btnSkypeConnect = new System.Windows.Forms.Button();
            this.chkSkypeConnectOnStartup = new System.Windows.Forms.CheckBox();
            this.chkSkypeReconnectOnDisconnect = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtSkypePassword = new System.Windows.Forms.TextBox();
            this.txtSkypeUsername = new System.Windows.Forms.TextBox();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.explorerFeatureOnDemand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConnectionLanding)).BeginInit();
            this.groupGoogle.SuspendLayout();
            this.groupJabber.SuspendLayout();
            this.groupMSN.SuspendLayout();
            this.groupICQ.SuspendLayout();
            this.groupAOL.SuspendLayout();
            this.groupYahoo.SuspendLayout();
            this.groupSkype.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgSettingImages
            // 
            this.imgSettingImages.Images.AddStrip(new System.Drawing.Bitmap(16 * 11, 16)); // blank placeholders: the list art is missing
            this.imgSettingImages.TransparentColor = System.Drawing.Color.Transparent;
            this.imgSettingImages.Images.SetKeyName(0, "connections_64.png");
            this.imgSettingImages.Images.SetKeyName(1, "alerts_64.png");
            this.imgSettingImages.Images.SetKeyName(2, "contacts_64.png");
            this.imgSettingImages.Images.SetKeyName(3, "greetings_64.png");
            this.imgSettingImages.Images.SetKeyName(4, "html_64.png");
            this.imgSettingImages.Images.SetKeyName(5, "language_64.png");
            this.imgSettingImages.Images.SetKeyName(6, "logs_64.png");
            this.imgSettingImages.Images.SetKeyName(7, "startup_64.png");
            this.imgSettingImages.Images.SetKeyName(8, "status_64.png");
            this.imgSettingImages.Images.SetKeyName(9, "transparency_64.png");
            this.imgSettingImages.Images.SetKeyName(10, "fod_80.png");
            // 
            // explorerFeatureOnDemand
            // 
            this.explorerFeatureOnDemand.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.explorerFeatureOnDemand.BackColor = System.Drawing.SystemColors.Control;
            this.explorerFeatureOnDemand.BackStyle.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.explorerFeatureOnDemand.BackStyle.BackColor2 = System.Drawing.Color.FromArgb(83, 83, 83);
            this.explorerFeatureOnDemand.BackStyle.BackColorGradientAngle = 90;
            this.explorerFeatureOnDemand.BackStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Tile;
            this.explorerFeatureOnDemand.Dock = System.Windows.Forms.DockStyle.Left;
            this.explorerFeatureOnDemand.GroupImages = null;
            this.explorerFeatureOnDemand.Groups.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.explorerBarGroupItem1});
            this.explorerFeatureOnDemand.Images = null;
            this.explorerFeatureOnDemand.Location = new System.Drawing.Point(0, 0);
            this.explorerFeatureOnDemand.Name = "explorerFeatureOnDemand";
            this.explorerFeatureOnDemand.Size = new System.Drawing.Size(200, 519);
            this.explorerFeatureOnDemand.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Silver;
            this.explorerFeatureOnDemand.TabIndex = 7;
            // 
            // explorerBarGroupItem1
            // 
            this.explorerBarGroupItem1.BackStyle.BackColor = System.Drawing.Color.FromArgb(240, 241, 245);
            this.explorerBarGroupItem1.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem1.BackStyle.BorderBottomWidth = 1;
            this.explorerBarGroupItem1.BackStyle.BorderColor = System.Drawing.Color.White;
            this.explorerBarGroupItem1.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem1.BackStyle.BorderLeftWidth = 1;
            this.explorerBarGroupItem1.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.explorerBarGroupItem1.BackStyle.BorderRightWidth = 1;
            this.explorerBarGroupItem1.CanCustomize = false;
            this.explorerBarGroupItem1.Cursor = System.Windows.Forms.Cursors.Default;
            this.explorerBarGroupItem1.DropShadow = false;
            this.explorerBarGroupItem1.ExpandButtonVisible = false;
            this.explorerBarGroupItem1.Expanded = true;
            this.explorerBarGroupItem1.Image = SyraLin.Properties.Resources.connections_32;
            this.explorerBarGroupItem1.ImageIndex = 0;
            this.explorerBarGroupItem1.Name = "explorerBarGroupItem1";
            this.explorerBarGroupItem1.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Silver;
            this.explorerBarGroupItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem1,
            this.buttonItem2,
            this.buttonItem3,
            this.buttonItem4,
            this.buttonItem5,
            this.buttonItem6,
            this.buttonItem7});
            this.explorerBarGroupItem1.Text = "Instant Messengers";
            this.explorerBarGroupItem1.TitleHotStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem1.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(214, 215, 224);
            this.explorerBarGroupItem1.TitleHotStyle.CornerDiameter = 3;
            this.explorerBarGroupItem1.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem1.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem1.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.explorerBarGroupItem1.TitleStyle.BackColor = System.Drawing.Color.White;
            this.explorerBarGroupItem1.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(214, 215, 224);
            this.explorerBarGroupItem1.TitleStyle.CornerDiameter = 3;
            this.explorerBarGroupItem1.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem1.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.explorerBarGroupItem1.TitleStyle.TextColor = System.Drawing.Color.FromArgb(63, 61, 61);
            // 
            // buttonItem1
            // 
            this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonItem1.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.buttonItem1.HotFontUnderline = true;
            this.buttonItem1.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.buttonItem1.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonItem1.Image = SyraLin.Properties.Resources.yahoo_18x18;
            this.buttonItem1.ImagePaddingHorizontal = 8;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "Yahoo";
            this.buttonItem1.Click += new System.EventHandler(this.btnShowSetupYahoo_Click);
            // 
            // buttonItem2
            // 
            this.buttonItem2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonItem2.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.buttonItem2.HotFontUnderline = true;
            this.buttonItem2.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.buttonItem2.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonItem2.Image = SyraLin.Properties.Resources.msn_18x18;
            this.buttonItem2.ImagePaddingHorizontal = 8;
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "MSN";
            this.buttonItem2.Click += new System.EventHandler(this.btnShowSetupMSN_Click);
            // 
            // buttonItem3
            // 
            this.buttonItem3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonItem3.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.buttonItem3.HotFontUnderline = true;
            this.buttonItem3.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.buttonItem3.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonItem3.Image = SyraLin.Properties.Resources.aim_18x18;
            this.buttonItem3.ImagePaddingHorizontal = 8;
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Text = "AIM";
            this.buttonItem3.Click += new System.EventHandler(this.btnShowSetupAIM_Click);
            // 
            // buttonItem4
            // 
            this.buttonItem4.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonItem4.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.buttonItem4.HotFontUnderline = true;
            this.buttonItem4.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.buttonItem4.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonItem4.Image = SyraLin.Properties.Resources.icq_18x18;
            this.buttonItem4.ImagePaddingHorizontal = 8;
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.Text = "ICQ";
            this.buttonItem4.Click += new System.EventHandler(this.btnShowSetupICQ_Click);
            // 
            // buttonItem5
            // 
            this.buttonItem5.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonItem5.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.buttonItem5.HotFontUnderline = true;
            this.buttonItem5.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.buttonItem5.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonItem5.Image = SyraLin.Properties.Resources.google_18x18;
            this.buttonItem5.ImagePaddingHorizontal = 8;
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.Text = "Google Talk";
            this.buttonItem5.Click += new System.EventHandler(this.btnShowSetupGoogleTalk_Click);
            // 
            // buttonItem6
            // 
            this.buttonItem6.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonItem6.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.buttonItem6.HotFontUnderline = true;
            this.buttonItem6.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.buttonItem6.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonItem6.Image = SyraLin.Properties.Resources.jabber_18x18;
            this.buttonItem6.ImagePaddingHorizontal = 8;
            this.buttonItem6.Name = "buttonItem6";
            this.buttonItem6.Text = "Jabber";
            this.buttonItem6.Click += new System.EventHandler(this.btnShowSetupJabber_Click);
            // 
            // buttonItem7
            // 
            this.buttonItem7.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonItem7.ForeColor = System.Drawing.Color.FromArgb(63, 61, 61);
            this.buttonItem7.HotFontUnderline = true;
            this.buttonItem7.HotForeColor = System.Drawing.Color.FromArgb(126, 124, 124);
            this.buttonItem7.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.buttonItem7.Image = SyraLin.Properties.Resources.skype_18x18;
            this.buttonItem7.ImagePaddingHorizontal = 8;
            this.buttonItem7.Name = "buttonItem7";
            this.buttonItem7.Text = "Skype";
            this.buttonItem7.Click += new System.EventHandler(this.btnShowSetupSkype_Click);
            // 
            // picConnectionLanding
            // 
            this.picConnectionLanding.Image = ((System.Drawing.Image)(resources.GetObject("picConnectionLanding.Image")));
            this.picConnectionLanding.Location = new System.Drawing.Point(215, 170);
            this.picConnectionLanding.Name = "picConnectionLanding";
            this.picConnectionLanding.Size = new System.Drawing.Size(483, 84);
            this.picConnectionLanding.TabIndex = 65;
            this.picConnectionLanding.TabStop = false;
            // 
            // groupGoogle
            // 
            this.groupGoogle.BackgroundImage = SyraLin.Properties.Resources.google1;
            this.groupGoogle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupGoogle.Controls.Add(this.label24);
            this.groupGoogle.Controls.Add(this.label25);
            this.groupGoogle.Controls.Add(this.label31);
            this.groupGoogle.Controls.Add(this.txtGoogleServerPort);
            this.groupGoogle.Controls.Add(this.txtGoogleConnectServer);
            this.groupGoogle.Controls.Add(this.txtGoogleServer);
            this.groupGoogle.Controls.Add(this.btnGoogleDisconnect);
            this.groupGoogle.Controls.Add(this.btnGoogleConnect);
            this.groupGoogle.Controls.Add(this.chkGoogleConnectOnStartup);
            this.groupGoogle.Controls.Add(this.chkGoogleReconnectOnDisconnect);
            this.groupGoogle.Controls.Add(this.label15);
            this.groupGoogle.Controls.Add(this.label16);
            this.groupGoogle.Controls.Add(this.txtGooglePassword);
            this.groupGoogle.Controls.Add(this.txtGoogleUsername);
            this.groupGoogle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupGoogle.ForeColor = System.Drawing.Color.Black;
            this.groupGoogle.Location = new System.Drawing.Point(215, 170);
            this.groupGoogle.Name = "groupGoogle";
            this.groupGoogle.Size = new System.Drawing.Size(471, 167);
            this.groupGoogle.TabIndex = 51;
            this.groupGoogle.TabStop = false;
            this.groupGoogle.Text = "          Google Talk";
            this.groupGoogle.Visible = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label24.Location = new System.Drawing.Point(196, 110);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(66, 14);
            this.label24.TabIndex = 21;
            this.label24.Text = "Google Port:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label25.Location = new System.Drawing.Point(196, 72);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(123, 14);
            this.label25.TabIndex = 20;
            this.label25.Text = "Google Connect Server:";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label31.Location = new System.Drawing.Point(196, 34);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(80, 14);
            this.label31.TabIndex = 19;
            this.label31.Text = "Google Server:";
            // 
            // txtGoogleServerPort
            // 
            this.txtGoogleServerPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGoogleServerPort.Font = new System.Drawing.Font("Arial", 6.75F);
            this.txtGoogleServerPort.ForeColor = System.Drawing.Color.Black;
            this.txtGoogleServerPort.Location = new System.Drawing.Point(199, 127);
            this.txtGoogleServerPort.Name = "txtGoogleServerPort";
            this.txtGoogleServerPort.Size = new System.Drawing.Size(148, 18);
            this.txtGoogleServerPort.TabIndex = 18;
            this.txtGoogleServerPort.TextChanged += new System.EventHandler(this.txtGoogleServerPort_TextChanged);
            // 
            // txtGoogleConnectServer
            // 
            this.txtGoogleConnectServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGoogleConnectServer.Font = new System.Drawing.Font("Arial", 6.75F);
            this.txtGoogleConnectServer.ForeColor = System.Drawing.Color.Black;
            this.txtGoogleConnectServer.Location = new System.Drawing.Point(199, 89);
            this.txtGoogleConnectServer.Name = "txtGoogleConnectServer";
            this.txtGoogleConnectServer.Size = new System.Drawing.Size(148, 18);
            this.txtGoogleConnectServer.TabIndex = 17;
            this.txtGoogleConnectServer.TextChanged += new System.EventHandler(this.txtGoogleConnectServer_TextChanged);
            // 
            // txtGoogleServer
            // 
            this.txtGoogleServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGoogleServer.Font = new System.Drawing.Font("Arial", 6.75F);
            this.txtGoogleServer.ForeColor = System.Drawing.Color.Black;
            this.txtGoogleServer.Location = new System.Drawing.Point(199, 51);
            this.txtGoogleServer.Name = "txtGoogleServer";
            this.txtGoogleServer.Size = new System.Drawing.Size(148, 18);
            this.txtGoogleServer.TabIndex = 16;
            this.txtGoogleServer.TextChanged += new System.EventHandler(this.txtGoogleServer_TextChanged);
            // 
            // btnGoogleDisconnect
            // 
            this.btnGoogleDisconnect.BackColor = System.Drawing.Color.White;
            this.btnGoogleDisconnect.Enabled = false;
            this.btnGoogleDisconnect.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnGoogleDisconnect.FlatAppearance.BorderSize = 0;
            this.btnGoogleDisconnect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGoogleDisconnect.Image = SyraLin.Properties.Resources.Settings_medium_Disconnect;
            this.btnGoogleDisconnect.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnGoogleDisconnect.Location = new System.Drawing.Point(373, 37);
            this.btnGoogleDisconnect.Name = "btnGoogleDisconnect";
            this.btnGoogleDisconnect.Size = new System.Drawing.Size(92, 22);
            this.btnGoogleDisconnect.TabIndex = 9;
            this.btnGoogleDisconnect.Text = "  Disconnect";
            this.btnGoogleDisconnect.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnGoogleDisconnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGoogleDisconnect.UseVisualStyleBackColor = false;
            this.btnGoogleDisconnect.Click += new System.EventHandler(this.btnGoogleDisconnect_Click);
            // 
            // btnGoogleConnect
            // 
            this.btnGoogleConnect.BackColor = System.Drawing.Color.White;
            this.btnGoogleConnect.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnGoogleConnect.FlatAppearance.BorderSize = 0;
            this.btnGoogleConnect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGoogleConnect.Image = SyraLin.Properties.Resources.Settings_medium_connect;
            this.btnGoogleConnect.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnGoogleConnect.Location = new System.Drawing.Point(373, 12);
            this.btnGoogleConnect.Name = "btnGoogleConnect";
            this.btnGoogleConnect.Size = new System.Drawing.Size(92, 22);
            this.btnGoogleConnect.TabIndex = 8;
            this.btnGoogleConnect.Text = "  Connect";
            this.btnGoogleConnect.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnGoogleConnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGoogleConnect.UseVisualStyleBackColor = false;
            this.btnGoogleConnect.Click += new System.EventHandler(this.btnGoogleConnect_Click);
            // 
            // chkGoogleConnectOnStartup
            // 
            this.chkGoogleConnectOnStartup.AutoSize = true;
            this.chkGoogleConnectOnStartup.Font = new System.Drawing.Font("Arial", 6.75F);
            this.chkGoogleConnectOnStartup.Location = new System.Drawing.Point(36, 130);
            this.chkGoogleConnectOnStartup.Name = "chkGoogleConnectOnStartup";
            this.chkGoogleConnectOnStartup.Size = new System.Drawing.Size(104, 16);
            this.chkGoogleConnectOnStartup.TabIndex = 5;
            this.chkGoogleConnectOnStartup.Text = "Connect on startup";
            this.chkGoogleConnectOnStartup.UseVisualStyleBackColor = true;
            this.chkGoogleConnectOnStartup.CheckedChanged += new System.EventHandler(this.chkGoogleConnectOnStartup_CheckedChanged);
            // 
            // chkGoogleReconnectOnDisconnect
            // 
            this.chkGoogleReconnectOnDisconnect.AutoSize = true;
            this.chkGoogleReconnectOnDisconnect.Font = new System.Drawing.Font("Arial", 6.75F);
            this.chkGoogleReconnectOnDisconnect.Location = new System.Drawing.Point(36, 113);
            this.chkGoogleReconnectOnDisconnect.Name = "chkGoogleReconnectOnDisconnect";
            this.chkGoogleReconnectOnDisconnect.Size = new System.Drawing.Size(102, 16);
            this.chkGoogleReconnectOnDisconnect.TabIndex = 4;
            this.chkGoogleReconnectOnDisconnect.Text = "Reconnect on D/C";
            this.chkGoogleReconnectOnDisconnect.UseVisualStyleBackColor = true;
            this.chkGoogleReconnectOnDisconnect.CheckedChanged += new System.EventHandler(this.chkGoogleReconnectOnDisconnect_CheckedChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label15.Location = new System.Drawing.Point(32, 72);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 14);
            this.label15.TabIndex = 3;
            this.label15.Text = "Password:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label16.Location = new System.Drawing.Point(32, 34);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 14);
            this.label16.TabIndex = 2;
            this.label16.Text = "Username:";
            // 
            // txtGooglePassword
            // 
            this.txtGooglePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGooglePassword.Font = new System.Drawing.Font("Arial", 6.75F);
            this.txtGooglePassword.ForeColor = System.Drawing.Color.Black;
            this.txtGooglePassword.Location = new System.Drawing.Point(35, 89);
            this.txtGooglePassword.Name = "txtGooglePassword";
            this.txtGooglePassword.PasswordChar = '*';
            this.txtGooglePassword.Size = new System.Drawing.Size(148, 18);
            this.txtGooglePassword.TabIndex = 1;
            this.txtGooglePassword.TextChanged += new System.EventHandler(this.txtGooglePassword_TextChanged);
            // 
            // txtGoogleUsername
            // 
            this.txtGoogleUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGoogleUsername.Font = new System.Drawing.Font("Arial", 6.75F);
            this.txtGoogleUsername.ForeColor = System.Drawing.Color.Black;
            this.txtGoogleUsername.Location = new System.Drawing.Point(35, 51);
            this.txtGoogleUsername.Name = "txtGoogleUsername";
            this.txtGoogleUsername.Size = new System.Drawing.Size(148, 18);
            this.txtGoogleUsername.TabIndex = 0;
            this.txtGoogleUsername.TextChanged += new System.EventHandler(this.txtGoogleUsername_TextChanged);
            // 
            // groupJabber
            // 
            this.groupJabber.BackgroundImage = SyraLin.Properties.Resources.jabber1;
            this.groupJabber.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupJabber.Controls.Add(this.txtJabberUsername);
            this.groupJabber.Controls.Add(this.label23);
            this.groupJabber.Controls.Add(this.label8);
            this.groupJabber.Controls.Add(this.label7);
            this.groupJabber.Controls.Add(this.txtJabberServerPort);
            this.groupJabber.Controls.Add(this.txtJabberConnectServer);
            this.groupJabber.Controls.Add(this.txtJabberServer);
            this.groupJabber.Controls.Add(this.btnJabberDisconnect);
            this.groupJabber.Controls.Add(this.btnJabberConnect);
            this.groupJabber.Controls.Add(this.chkJabberConnectOnStartup);
            this.groupJabber.Controls.Add(this.chkJabberReconnectOnDisconnect);
            this.groupJabber.Controls.Add(this.label17);
            this.groupJabber.Controls.Add(this.label18);
            this.groupJabber.Controls.Add(this.txtJabberPassword);
            this.groupJabber.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupJabber.ForeColor = System.Drawing.Color.Black;
            this.groupJabber.Location = new System.Drawing.Point(215, 170);
            this.groupJabber.Name = "groupJabber";
            this.groupJabber.Size = new System.Drawing.Size(471, 167);
            this.groupJabber.TabIndex = 52;
            this.groupJabber.TabStop = false;
            this.groupJabber.Text = "          Jabber";
            this.groupJabber.Visible = false;
            // 
            // txtJabberUsername
            // 
            this.txtJabberUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtJabberUsername.Font = new System.Drawing.Font("Arial", 6.75F);
            this.txtJabberUsername.ForeColor = System.Drawing.Color.Black;
            this.txtJabberUsername.Location = new System.Drawing.Point(35, 51);
            this.txtJabberUsername.Name = "txtJabberUsername";
            this.txtJabberUsername.Size = new System.Drawing.Size(148, 18);
            this.txtJabberUsername.TabIndex = 0;
            this.txtJabberUsername.TextChanged += new System.EventHandler(this.txtJabberUsername_TextChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label23.Location = new System.Drawing.Point(196, 110);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(65, 14);
            this.label23.TabIndex = 15;
            this.label23.Text = "Jabber Port:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label8.Location = new System.Drawing.Point(196, 72);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(122, 14);
            this.label8.TabIndex = 14;
            this.label8.Text = "Jabber Connect Server:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label7.Location = new System.Drawing.Point(196, 34);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 14);
            this.label7.TabIndex = 13;
            this.label7.Text = "Jabber Server:";
            // 
            // txtJabberServerPort
            // 
            this.txtJabberServerPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtJabberServerPort.Font = new System.Drawing.Font("Arial", 6.75F);
            this.txtJabberServerPort.ForeColor = System.Drawing.Color.Black;
            this.txtJabberServerPort.Location = new System.Drawing.Point(199, 127);
            this.txtJabberServerPort.Name = "txtJabberServerPort";
            this.txtJabberServerPort.Size = new System.Drawing.Size(148, 18);
            this.txtJabberServerPort.TabIndex = 12;
            this.txtJabberServerPort.TextChanged += new System.EventHandler(this.txtJabberServerPort_TextChanged);
            // 
            // txtJabberConnectServer
            // 
            this.txtJabberConnectServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtJabberConnectServer.Font = new System.Drawing.Font("Arial", 6.75F);
            this.txtJabberConnectServer.ForeColor = System.Drawing.Color.Black;
            this.txtJabberConnectServer.Location = new System.Drawing.Point(199, 89);
            this.txtJabberConnectServer.Name = "txtJabberConnectServer";
            this.txtJabberConnectServer.Size = new System.Drawing.Size(148, 18);
            this.txtJabberConnectServer.TabIndex = 11;
            this.txtJabberConnectServer.TextChanged += new System.EventHandler(this.txtJabberConnectServer_TextChanged);
            // 
            // txtJabberServer
            // 
            this.txtJabberServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtJabberServer.Font = new System.Drawing.Font("Arial", 6.75F);
            this.txtJabberServer.ForeColor = System.Drawing.Color.Black;
            this.txtJabberServer.Location = new System.Drawing.Point(199, 51);
            this.txtJabberServer.Name = "txtJabberServer";
            this.txtJabberServer.Size = new System.Drawing.Size(148, 18);
            this.txtJabberServer.TabIndex = 10;
            this.txtJabberServer.TextChanged += new System.EventHandler(this.txtJabberServer_TextChanged);
            // 
            // btnJabberDisconnect
            // 
            this.btnJabberDisconnect.BackColor = System.Drawing.Color.White;
            this.btnJabberDisconnect.Enabled = false;
            this.btnJabberDisconnect.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnJabberDisconnect.FlatAppearance.BorderSize = 0;
            this.btnJabberDisconnect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnJabberDisconnect.Image = SyraLin.Properties.Resources.Settings_medium_Disconnect;
            this.btnJabberDisconnect.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnJabberDisconnect.Location = new System.Drawing.Point(373, 37);
            this.btnJabberDisconnect.Name = "btnJabberDisconnect";
            this.btnJabberDisconnect.Size = new System.Drawing.Size(92, 22);
            this.btnJabberDisconnect.TabIndex = 9;
            this.btnJabberDisconnect.Text = "  Disconnect";
            this.btnJabberDisconnect.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnJabberDisconnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnJabberDisconnect.UseVisualStyleBackColor = false;
            this.btnJabberDisconnect.Click += new System.EventHandler(this.btnJabberDisconnect_Click);
            // 
            // btnJabberConnect
            // 
            this.btnJabberConnect.BackColor = System.Drawing.Color.White;
            this.btnJabberConnect.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnJabberConnect.FlatAppearance.BorderSize = 0;
            this.btnJabberConnect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnJabberConnect.Image = SyraLin.Properties.Resources.Settings_medium_connect;
            this.btnJabberConnect.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnJabberConnect.Location = new System.Drawing.Point(373, 12);
            this.btnJabberConnect.Name = "btnJabberConnect";
            this.btnJabberConnect.Size = new System.Drawing.Size(92, 22);
            this.btnJabberConnect.TabIndex = 8;
            this.btnJabberConnect.Text = "  Connect";
            this.btnJabberConnect.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnJabberConnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnJabberConnect.UseVisualStyleBackColor = false;
            this.btnJabberConnect.Click += new System.EventHandler(this.btnJabberConnect_Click);
            // 
            // chkJabberConnectOnStartup
            // 
            this.chkJabberConnectOnStartup.AutoSize = true;
            this.chkJabberConnectOnStartup.Font = new System.Drawing.Font("Arial", 6.75F);
            this.chkJabberConnectOnStartup.Location = new System.Drawing.Point(36, 130);
            this.chkJabberConnectOnStartup.Name = "chkJabberConnectOnStartup";
            this.chkJabberConnectOnStartup.Size = new System.Drawing.Size(104, 16);
            this.chkJabberConnectOnStartup.TabIndex = 5;
            this.chkJabberConnectOnStartup.Text = "Connect on startup";
            this.chkJabberConnectOnStartup.UseVisualStyleBackColor = true;
            this.chkJabberConnectOnStartup.CheckedChanged += new System.EventHandler(this.chkJabberConnectOnStartup_CheckedChanged);
            // 
            // chkJabberReconnectOnDisconnect
            // 
            this.chkJabberReconnectOnDisconnect.AutoSize = true;
            this.chkJabberReconnectOnDisconnect.Font = new System.Drawing.Font("Arial", 6.75F);
            this.chkJabberReconnectOnDisconnect.Location = new System.Drawing.Point(36, 113);
            this.chkJabberReconnectOnDisconnect.Name = "chkJabberReconnectOnDisconnect";
            this.chkJabberReconnectOnDisconnect.Size = new System.Drawing.Size(102, 16);
            this.chkJabberReconnectOnDisconnect.TabIndex = 4;
            this.chkJabberReconnectOnDisconnect.Text = "Reconnect on D/C";
            this.chkJabberReconnectOnDisconnect.UseVisualStyleBackColor = true;
            this.chkJabberReconnectOnDisconnect.CheckedChanged += new System.EventHandler(this.chkJabberReconnectOnDisconnect_CheckedChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label17.Location = new System.Drawing.Point(32, 72);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 14);
            this.label17.TabIndex = 3;
            this.label17.Text = "Password:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label18.Location = new System.Drawing.Point(32, 34);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 14);
            this.label18.TabIndex = 2;
            this.label18.Text = "Username:";
            // 
            // txtJabberPassword
            // 
            this.txtJabberPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtJabberPassword.Font = new System.Drawing.Font("Arial", 6.75F);
            this.txtJabberPassword.ForeColor = System.Drawing.Color.Black;
            this.txtJabberPassword.Location = new System.Drawing.Point(35, 89);
            this.txtJabberPassword.Name = "txtJabberPassword";
            this.txtJabberPassword.PasswordChar = '*';
            this.txtJabberPassword.Size = new System.Drawing.Size(148, 18);
            this.txtJabberPassword.TabIndex = 1;
            this.txtJabberPassword.TextChanged += new System.EventHandler(this.txtJabberPassword_TextChanged);
            // 
            // btnShowSetupYahoo
            // 
            this.btnShowSetupYahoo.BackgroundImage = SyraLin.Properties.Resources.yahoo1;
            this.btnShowSetupYahoo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnShowSetupYahoo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowSetupYahoo.ForeColor = System.Drawing.Color.Black;
            this.btnShowSetupYahoo.Location = new System.Drawing.Point(215, 124);
            this.btnShowSetupYahoo.Name = "btnShowSetupYahoo";
            this.btnShowSetupYahoo.Size = new System.Drawing.Size(40, 40);
            this.btnShowSetupYahoo.TabIndex = 56;
            this.btnShowSetupYahoo.UseVisualStyleBackColor = true;
            this.btnShowSetupYahoo.Click += new System.EventHandler(this.btnShowSetupYahoo_Click);
            // 
            // btnShowSetupMSN
            // 
            this.btnShowSetupMSN.BackgroundImage = SyraLin.Properties.Resources.msn1;
            this.btnShowSetupMSN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnShowSetupMSN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowSetupMSN.ForeColor = System.Drawing.Color.Black;
            this.btnShowSetupMSN.Location = new System.Drawing.Point(266, 124);
            this.btnShowSetupMSN.Name = "btnShowSetupMSN";
            this.btnShowSetupMSN.Size = new System.Drawing.Size(40, 40);
            this.btnShowSetupMSN.TabIndex = 57;
            this.btnShowSetupMSN.UseVisualStyleBackColor = true;
            this.btnShowSetupMSN.Click += new System.EventHandler(this.btnShowSetupMSN_Click);
            // 
            // btnShowSetupAIM
            // 
            this.btnShowSetupAIM.BackgroundImage = SyraLin.Properties.Resources.aim1;
            this.btnShowSetupAIM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnShowSetupAIM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowSetupAIM.ForeColor = System.Drawing.Color.Black;
            this.btnShowSetupAIM.Location = new System.Drawing.Point(313, 124);
            this.btnShowSetupAIM.Name = "btnShowSetupAIM";
            this.btnShowSetupAIM.Size = new System.Drawing.Size(40, 40);
            this.btnShowSetupAIM.TabIndex = 58;
            this.btnShowSetupAIM.UseVisualStyleBackColor = true;
            this.btnShowSetupAIM.Click += new System.EventHandler(this.btnShowSetupAIM_Click);
            // 
            // btnShowSetupICQ
            // 
            this.btnShowSetupICQ.BackgroundImage = SyraLin.Properties.Resources.ICQ1;
            this.btnShowSetupICQ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnShowSetupICQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowSetupICQ.ForeColor = System.Drawing.Color.Black;
            this.btnShowSetupICQ.Location = new System.Drawing.Point(363, 124);
            this.btnShowSetupICQ.Name = "btnShowSetupICQ";
            this.btnShowSetupICQ.Size = new System.Drawing.Size(40, 40);
            this.btnShowSetupICQ.TabIndex = 59;
            this.btnShowSetupICQ.UseVisualStyleBackColor = true;
            this.btnShowSetupICQ.Click += new System.EventHandler(this.btnShowSetupICQ_Click);
            // 
            // btnShowSetupGoogleTalk
            // 
            this.btnShowSetupGoogleTalk.BackgroundImage = SyraLin.Properties.Resources.google1;
            this.btnShowSetupGoogleTalk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnShowSetupGoogleTalk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowSetupGoogleTalk.ForeColor = System.Drawing.Color.Black;
            this.btnShowSetupGoogleTalk.Location = new System.Drawing.Point(414, 124);
            this.btnShowSetupGoogleTalk.Name = "btnShowSetupGoogleTalk";
            this.btnShowSetupGoogleTalk.Size = new System.Drawing.Size(40, 40);
            this.btnShowSetupGoogleTalk.TabIndex = 60;
            this.btnShowSetupGoogleTalk.UseVisualStyleBackColor = true;
            this.btnShowSetupGoogleTalk.Click += new System.EventHandler(this.btnShowSetupGoogleTalk_Click);
            // 
            // btnShowSetupJabber
            // 
            this.btnShowSetupJabber.BackgroundImage = SyraLin.Properties.Resources.jabber1;
            this.btnShowSetupJabber.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnShowSetupJabber.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowSetupJabber.ForeColor = System.Drawing.Color.Black;
            this.btnShowSetupJabber.Location = new System.Drawing.Point(462, 124);
            this.btnShowSetupJabber.Name = "btnShowSetupJabber";
            this.btnShowSetupJabber.Size = new System.Drawing.Size(40, 40);
            this.btnShowSetupJabber.TabIndex = 61;
            this.btnShowSetupJabber.UseVisualStyleBackColor = true;
            this.btnShowSetupJabber.Click += new System.EventHandler(this.btnShowSetupJabber_Click);
            // 
            // btnShowSetupSkype
            // 
            this.btnShowSetupSkype.BackgroundImage = SyraLin.Properties.Resources.skype1;
            this.btnShowSetupSkype.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnShowSetupSkype.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowSetupSkype.ForeColor = System.Drawing.Color.Black;
            this.btnShowSetupSkype.Location = new System.Drawing.Point(511, 123);
            this.btnShowSetupSkype.Name = "btnShowSetupSkype";
            this.btnShowSetupSkype.Size = new System.Drawing.Size(40, 40);
            this.btnShowSetupSkype.TabIndex = 62;
            this.btnShowSetupSkype.UseVisualStyleBackColor = true;
            this.btnShowSetupSkype.Click += new System.EventHandler(this.btnShowSetupSkype_Click);
            // 
            // groupMSN
            // 
            this.groupMSN.BackgroundImage = SyraLin.Properties.Resources.msn1;
            this.groupMSN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupMSN.Controls.Add(this.btnMSNDisconnect);
            this.groupMSN.Controls.Add(this.btnMSNConnect);
            this.groupMSN.Controls.Add(this.chkMSNConnectOnStartup);
            this.groupMSN.Controls.Add(this.chkMSNReconnectOnDisconnect);
            this.groupMSN.Controls.Add(this.label11);
            this.groupMSN.Controls.Add(this.label12);
            this.groupMSN.Controls.Add(this.txtMSNPassword);
            this.groupMSN.Controls.Add(this.txtMSNUsername);
            this.groupMSN.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupMSN.ForeColor = System.Drawing.Color.Black;
            this.groupMSN.Location = new System.Drawing.Point(215, 170);
            this.groupMSN.Name = "groupMSN";
            this.groupMSN.Size = new System.Drawing.Size(471, 167);
            this.groupMSN.TabIndex = 49;
            this.groupMSN.TabStop = false;
            this.groupMSN.Text = "          MSN Messenger";
            this.groupMSN.Visible = false;
            // 
            // btnMSNDisconnect
            // 
            this.btnMSNDisconnect.BackColor = System.Drawing.Color.White;
            this.btnMSNDisconnect.Enabled = false;
            this.btnMSNDisconnect.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMSNDisconnect.FlatAppearance.BorderSize = 0;
            this.btnMSNDisconnect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMSNDisconnect.Image = SyraLin.Properties.Resources.Settings_medium_Disconnect;
            this.btnMSNDisconnect.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnMSNDisconnect.Location = new System.Drawing.Point(373, 37);
            this.btnMSNDisconnect.Name = "btnMSNDisconnect";
            this.btnMSNDisconnect.Size = new System.Drawing.Size(92, 22);
            this.btnMSNDisconnect.TabIndex = 9;
            this.btnMSNDisconnect.Text = "  Disconnect";
            this.btnMSNDisconnect.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnMSNDisconnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMSNDisconnect.UseVisualStyleBackColor = false;
            this.btnMSNDisconnect.Click += new System.EventHandler(this.btnMSNDisconnect_Click);
            // 
            // btnMSNConnect
            // 
            this.btnMSNConnect.BackColor = System.Drawing.Color.White;
            this.btnMSNConnect.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMSNConnect.FlatAppearance.BorderSize = 0;
            this.btnMSNConnect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMSNConnect.Image = ((System.Drawing.Image)(resources.GetObject("btnMSNConnect.Image")));
            this.btnMSNConnect.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnMSNConnect.Location = new System.Drawing.Point(373, 12);
            this.btnMSNConnect.Name = "btnMSNConnect";
            this.btnMSNConnect.Size = new System.Drawing.Size(92, 22);
            this.btnMSNConnect.TabIndex = 8;
            this.btnMSNConnect.Text = "  Connect";
            this.btnMSNConnect.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnMSNConnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMSNConnect.UseVisualStyleBackColor = false;
            this.btnMSNConnect.Click += new System.EventHandler(this.btnMSNConnect_Click);
            // 
            // chkMSNConnectOnStartup
            // 
            this.chkMSNConnectOnStartup.AutoSize = true;
            this.chkMSNConnectOnStartup.Font = new System.Drawing.Font("Arial", 6.75F);
            this.chkMSNConnectOnStartup.Location = new System.Drawing.Point(36, 130);
            this.chkMSNConnectOnStartup.Name = "chkMSNConnectOnStartup";
            this.chkMSNConnectOnStartup.Size = new System.Drawing.Size(104, 16);
            this.chkMSNConnectOnStartup.TabIndex = 5;
            this.chkMSNConnectOnStartup.Text = "Connect on startup";
            this.chkMSNConnectOnStartup.UseVisualStyleBackColor = true;
            this.chkMSNConnectOnStartup.CheckedChanged += new System.EventHandler(this.chkMSNConnectOnStartup_CheckedChanged);
            // 
            // chkMSNReconnectOnDisconnect
            // 
            this.chkMSNReconnectOnDisconnect.AutoSize = true;
            this.chkMSNReconnectOnDisconnect.Font = new System.Drawing.Font("Arial", 6.75F);
            this.chkMSNReconnectOnDisconnect.Location = new System.Drawing.Point(36, 113);
            this.chkMSNReconnectOnDisconnect.Name = "chkMSNReconnectOnDisconnect";
            this.chkMSNReconnectOnDisconnect.Size = new System.Drawing.Size(102, 16);
            this.chkMSNReconnectOnDisconnect.TabIndex = 4;
            this.chkMSNReconnectOnDisconnect.Text = "Reconnect on D/C";
            this.chkMSNReconnectOnDisconnect.UseVisualStyleBackColor = true;
            this.chkMSNReconnectOnDisconnect.CheckedChanged += new System.EventHandler(this.chkMSNReconnectOnDisconnect_CheckedChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label11.Location = new System.Drawing.Point(32, 72);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 14);
            this.label11.TabIndex = 3;
            this.label11.Text = "Password:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label12.Location = new System.Drawing.Point(32, 34);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 14);
            this.label12.TabIndex = 2;
            this.label12.Text = "Username:";
            // 
            // txtMSNPassword
            // 
            this.txtMSNPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMSNPassword.Font = new System.Drawing.Font("Arial", 6.75F);
            this.txtMSNPassword.ForeColor = System.Drawing.Color.Black;
            this.txtMSNPassword.Location = new System.Drawing.Point(35, 89);
            this.txtMSNPassword.Name = "txtMSNPassword";
            this.txtMSNPassword.PasswordChar = '*';
            this.txtMSNPassword.Size = new System.Drawing.Size(148, 18);
            this.txtMSNPassword.TabIndex = 1;
            this.txtMSNPassword.TextChanged += new System.EventHandler(this.txtMSNPassword_TextChanged);
            // 
            // txtMSNUsername
            // 
            this.txtMSNUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMSNUsername.Font = new System.Drawing.Font("Arial", 6.75F);
            this.txtMSNUsername.ForeColor = System.Drawing.Color.Black;
            this.txtMSNUsername.Location = new System.Drawing.Point(35, 51);
            this.txtMSNUsername.Name = "txtMSNUsername";
            this.txtMSNUsername.Size = new System.Drawing.Size(148, 18);
            this.txtMSNUsername.TabIndex = 0;
            this.txtMSNUsername.TextChanged += new System.EventHandler(this.txtMSNUsername_TextChanged);
            // 
            // groupICQ
            // 
            this.groupICQ.BackgroundImage = SyraLin.Properties.Resources.ICQ1;
            this.groupICQ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupICQ.Controls.Add(this.btnICQDisconnect);
            this.groupICQ.Controls.Add(this.btnICQConnect);
            this.groupICQ.Controls.Add(this.chkICQConnectOnStartup);
            this.groupICQ.Controls.Add(this.chkICQReconnectOnDisconnect);
            this.groupICQ.Controls.Add(this.label21);
            this.groupICQ.Controls.Add(this.label22);
            this.groupICQ.Controls.Add(this.txtICQPassword);
            this.groupICQ.Controls.Add(this.txtICQUsername);
            this.groupICQ.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupICQ.ForeColor = System.Drawing.Color.Black;
            this.groupICQ.Location = new System.Drawing.Point(215, 170);
            this.groupICQ.Name = "groupICQ";
            this.groupICQ.Size = new System.Drawing.Size(471, 167);
            this.groupICQ.TabIndex = 53;
            this.groupICQ.TabStop = false;
            this.groupICQ.Text = "          ICQ";
            this.groupICQ.Visible = false;
            // 
            // btnICQDisconnect
            // 
            this.btnICQDisconnect.BackColor = System.Drawing.Color.White;
            this.btnICQDisconnect.Enabled = false;
            this.btnICQDisconnect.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnICQDisconnect.FlatAppearance.BorderSize = 0;
            this.btnICQDisconnect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnICQDisconnect.Image = SyraLin.Properties.Resources.Settings_medium_Disconnect;
            this.btnICQDisconnect.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnICQDisconnect.Location = new System.Drawing.Point(373, 37);
            this.btnICQDisconnect.Name = "btnICQDisconnect";
            this.btnICQDisconnect.Size = new System.Drawing.Size(92, 22);
            this.btnICQDisconnect.TabIndex = 9;
            this.btnICQDisconnect.Text = "  Disconnect";
            this.btnICQDisconnect.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnICQDisconnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnICQDisconnect.UseVisualStyleBackColor = false;
            this.btnICQDisconnect.Click += new System.EventHandler(this.btnICQDisconnect_Click);
            // 
            // btnICQConnect
            // 
            this.btnICQConnect.BackColor = System.Drawing.Color.White;
            this.btnICQConnect.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnICQConnect.FlatAppearance.BorderSize = 0;
            this.btnICQConnect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnICQConnect.Image = SyraLin.Properties.Resources.Settings_medium_connect;
            this.btnICQConnect.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnICQConnect.Location = new System.Drawing.Point(373, 12);
            this.btnICQConnect.Name = "btnICQConnect";
            this.btnICQConnect.Size = new System.Drawing.Size(92, 22);
            this.btnICQConnect.TabIndex = 8;
            this.btnICQConnect.Text = "  Connect";
            this.btnICQConnect.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnICQConnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnICQConnect.UseVisualStyleBackColor = false;
            this.btnICQConnect.Click += new System.EventHandler(this.btnICQConnect_Click);
            // 
            // chkICQConnectOnStartup
            // 
            this.chkICQConnectOnStartup.AutoSize = true;
            this.chkICQConnectOnStartup.Font = new System.Drawing.Font("Arial", 6.75F);
            this.chkICQConnectOnStartup.Location = new System.Drawing.Point(36, 130);
            this.chkICQConnectOnStartup.Name = "chkICQConnectOnStartup";
            this.chkICQConnectOnStartup.Size = new System.Drawing.Size(104, 16);
            this.chkICQConnectOnStartup.TabIndex = 5;
            this.chkICQConnectOnStartup.Text = "Connect on startup";
            this.chkICQConnectOnStartup.UseVisualStyleBackColor = true;
            this.chkICQConnectOnStartup.CheckStateChanged += new System.EventHandler(this.chkICQConnectOnStartup_CheckedChanged);
            // 
            // chkICQReconnectOnDisconnect
            // 
            this.chkICQReconnectOnDisconnect.AutoSize = true;
            this.chkICQReconnectOnDisconnect.Font = new System.Drawing.Font("Arial", 6.75F);
            this.chkICQReconnectOnDisconnect.Location = new System.Drawing.Point(36, 113);
            this.chkICQReconnectOnDisconnect.Name = "chkICQReconnectOnDisconnect";
            this.chkICQReconnectOnDisconnect.Size = new System.Drawing.Size(102, 16);
            this.chkICQReconnectOnDisconnect.TabIndex = 4;
            this.chkICQReconnectOnDisconnect.Text = "Reconnect on D/C";
            this.chkICQReconnectOnDisconnect.UseVisualStyleBackColor = true;
            this.chkICQReconnectOnDisconnect.CheckStateChanged += new System.EventHandler(this.chkICQReconnectOnDisconnect_CheckedChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label21.Location = new System.Drawing.Point(32, 72);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(60, 14);
            this.label21.TabIndex = 3;
            this.label21.Text = "Password:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label22.Location = new System.Drawing.Point(32, 34);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(73, 14);
            this.label22.TabIndex = 2;
            this.label22.Text = "ICQ Number:  ";
            // 
            // txtICQPassword
            // 
            this.txtICQPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtICQPassword.Font = new System.Drawing.Font("Arial", 6.75F);
            this.txtICQPassword.ForeColor = System.Drawing.Color.Black;
            this.txtICQPassword.Location = new System.Drawing.Point(35, 89);
            this.txtICQPassword.Name = "txtICQPassword";
            this.txtICQPassword.PasswordChar = '*';
            this.txtICQPassword.Size = new System.Drawing.Size(148, 18);
            this.txtICQPassword.TabIndex = 1;
            this.txtICQPassword.TextChanged += new System.EventHandler(this.txtICQPassword_TextChanged);
            // 
            // txtICQUsername
            // 
            this.txtICQUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtICQUsername.Font = new System.Drawing.Font("Arial", 6.75F);
            this.txtICQUsername.ForeColor = System.Drawing.Color.Black;
            this.txtICQUsername.Location = new System.Drawing.Point(35, 51);
            this.txtICQUsername.Name = "txtICQUsername";
            this.txtICQUsername.Size = new System.Drawing.Size(148, 18);
            this.txtICQUsername.TabIndex = 0;
            this.txtICQUsername.TextChanged += new System.EventHandler(this.txtICQUsername_TextChanged);
            // 
            // groupAOL
            // 
            this.groupAOL.BackgroundImage = SyraLin.Properties.Resources.aim1;
            this.groupAOL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupAOL.Controls.Add(this.btnAOLDisconnect);
            this.groupAOL.Controls.Add(this.btnAOLConnect);
            this.groupAOL.Controls.Add(this.chkAOLConnectOnStartup);
            this.groupAOL.Controls.Add(this.chkAOLReconnectOnDisconnect);
            this.groupAOL.Controls.Add(this.label19);
            this.groupAOL.Controls.Add(this.label20);
            this.groupAOL.Controls.Add(this.txtAOLPassword);
            this.groupAOL.Controls.Add(this.txtAOLUsername);
            this.groupAOL.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupAOL.ForeColor = System.Drawing.Color.Black;
            this.groupAOL.Location = new System.Drawing.Point(215, 170);
            this.groupAOL.Name = "groupAOL";
            this.groupAOL.Size = new System.Drawing.Size(471, 167);
            this.groupAOL.TabIndex = 54;
            this.groupAOL.TabStop = false;
            this.groupAOL.Text = "         AOL Instant Messenger";
            this.groupAOL.Visible = false;
            // 
            // btnAOLDisconnect
            // 
            this.btnAOLDisconnect.BackColor = System.Drawing.Color.White;
            this.btnAOLDisconnect.Enabled = false;
            this.btnAOLDisconnect.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAOLDisconnect.FlatAppearance.BorderSize = 0;
            this.btnAOLDisconnect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAOLDisconnect.Image = SyraLin.Properties.Resources.Settings_medium_Disconnect;
            this.btnAOLDisconnect.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnAOLDisconnect.Location = new System.Drawing.Point(373, 37);
            this.btnAOLDisconnect.Name = "btnAOLDisconnect";
            this.btnAOLDisconnect.Size = new System.Drawing.Size(92, 22);
            this.btnAOLDisconnect.TabIndex = 9;
            this.btnAOLDisconnect.Text = "  Disconnect";
            this.btnAOLDisconnect.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnAOLDisconnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAOLDisconnect.UseVisualStyleBackColor = false;
            this.btnAOLDisconnect.Click += new System.EventHandler(this.btnAOLDisconnect_Click);
            // 
            // btnAOLConnect
            // 
            this.btnAOLConnect.BackColor = System.Drawing.Color.White;
            this.btnAOLConnect.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAOLConnect.FlatAppearance.BorderSize = 0;
            this.btnAOLConnect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAOLConnect.Image = SyraLin.Properties.Resources.Settings_medium_connect;
            this.btnAOLConnect.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnAOLConnect.Location = new System.Drawing.Point(373, 12);
            this.btnAOLConnect.Name = "btnAOLConnect";
            this.btnAOLConnect.Size = new System.Drawing.Size(92, 22);
            this.btnAOLConnect.TabIndex = 8;
            this.btnAOLConnect.Text = "  Connect";
            this.btnAOLConnect.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnAOLConnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAOLConnect.UseVisualStyleBackColor = false;
            this.btnAOLConnect.Click += new System.EventHandler(this.btnAOLConnect_Click);
            // 
            // chkAOLConnectOnStartup
            // 
            this.chkAOLConnectOnStartup.AutoSize = true;
            this.chkAOLConnectOnStartup.Font = new System.Drawing.Font("Arial", 6.75F);
            this.chkAOLConnectOnStartup.Location = new System.Drawing.Point(36, 130);
            this.chkAOLConnectOnStartup.Name = "chkAOLConnectOnStartup";
            this.chkAOLConnectOnStartup.Size = new System.Drawing.Size(104, 16);
            this.chkAOLConnectOnStartup.TabIndex = 5;
            this.chkAOLConnectOnStartup.Text = "Connect on startup";
            this.chkAOLConnectOnStartup.UseVisualStyleBackColor = true;
            this.chkAOLConnectOnStartup.CheckedChanged += new System.EventHandler(this.chkAOLConnectOnStartup_CheckedChanged);
            // 
            // chkAOLReconnectOnDisconnect
            // 
            this.chkAOLReconnectOnDisconnect.AutoSize = true;
            this.chkAOLReconnectOnDisconnect.Font = new System.Drawing.Font("Arial", 6.75F);
            this.chkAOLReconnectOnDisconnect.Location = new System.Drawing.Point(36, 113);
            this.chkAOLReconnectOnDisconnect.Name = "chkAOLReconnectOnDisconnect";
            this.chkAOLReconnectOnDisconnect.Size = new System.Drawing.Size(102, 16);
            this.chkAOLReconnectOnDisconnect.TabIndex = 4;
            this.chkAOLReconnectOnDisconnect.Text = "Reconnect on D/C";
            this.chkAOLReconnectOnDisconnect.UseVisualStyleBackColor = true;
            this.chkAOLReconnectOnDisconnect.CheckedChanged += new System.EventHandler(this.chkAOLReconnectOnDisconnect_CheckedChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label19.Location = new System.Drawing.Point(32, 72);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(60, 14);
            this.label19.TabIndex = 3;
            this.label19.Text = "Password:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label20.Location = new System.Drawing.Point(32, 34);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(59, 14);
            this.label20.TabIndex = 2;
            this.label20.Text = "Username:";
            // 
            // txtAOLPassword
            // 
            this.txtAOLPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAOLPassword.Font = new System.Drawing.Font("Arial", 6.75F);
            this.txtAOLPassword.ForeColor = System.Drawing.Color.Black;
            this.txtAOLPassword.Location = new System.Drawing.Point(35, 89);
            this.txtAOLPassword.Name = "txtAOLPassword";
            this.txtAOLPassword.PasswordChar = '*';
            this.txtAOLPassword.Size = new System.Drawing.Size(148, 18);
            this.txtAOLPassword.TabIndex = 1;
            this.txtAOLPassword.TextChanged += new System.EventHandler(this.txtAOLPassword_TextChanged);
            // 
            // txtAOLUsername
            // 
            this.txtAOLUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAOLUsername.Font = new System.Drawing.Font("Arial", 6.75F);
            this.txtAOLUsername.ForeColor = System.Drawing.Color.Black;
            this.txtAOLUsername.Location = new System.Drawing.Point(35, 51);
            this.txtAOLUsername.Name = "txtAOLUsername";
            this.txtAOLUsername.Size = new System.Drawing.Size(148, 18);
            this.txtAOLUsername.TabIndex = 0;
            this.txtAOLUsername.TextChanged += new System.EventHandler(this.txtAOLUsername_TextChanged);
            this.txtAOLUsername.Validated += new System.EventHandler(this.txtAOLUsername_Validated);
            // 
            // groupYahoo
            // 
            this.groupYahoo.BackgroundImage = SyraLin.Properties.Resources.yahoo1;
            this.groupYahoo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupYahoo.Controls.Add(this.btnYahooDisconnect);
            this.groupYahoo.Controls.Add(this.btnYahooConnect);
            this.groupYahoo.Controls.Add(this.chkYahooConnectOnStartup);
            this.groupYahoo.Controls.Add(this.chkYahooReconnectOnDisconnect);
            this.groupYahoo.Controls.Add(this.label9);
            this.groupYahoo.Controls.Add(this.label10);
            this.groupYahoo.Controls.Add(this.txtYahooPassword);
            this.groupYahoo.Controls.Add(this.txtYahooUsername);
            this.groupYahoo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupYahoo.ForeColor = System.Drawing.Color.Black;
            this.groupYahoo.Location = new System.Drawing.Point(215, 170);
            this.groupYahoo.Name = "groupYahoo";
            this.groupYahoo.Size = new System.Drawing.Size(471, 167);
            this.groupYahoo.TabIndex = 48;
            this.groupYahoo.TabStop = false;
            this.groupYahoo.Text = "          Yahoo! Messenger";
            this.groupYahoo.Visible = false;
            // 
            // btnYahooDisconnect
            // 
            this.btnYahooDisconnect.BackColor = System.Drawing.Color.White;
            this.btnYahooDisconnect.Enabled = false;
            this.btnYahooDisconnect.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnYahooDisconnect.FlatAppearance.BorderSize = 0;
            this.btnYahooDisconnect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnYahooDisconnect.Image = SyraLin.Properties.Resources.Settings_medium_Disconnect;
            this.btnYahooDisconnect.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnYahooDisconnect.Location = new System.Drawing.Point(373, 37);
            this.btnYahooDisconnect.Name = "btnYahooDisconnect";
            this.btnYahooDisconnect.Size = new System.Drawing.Size(92, 22);
            this.btnYahooDisconnect.TabIndex = 9;
            this.btnYahooDisconnect.Text = "  Disconnect";
            this.btnYahooDisconnect.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnYahooDisconnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnYahooDisconnect.UseVisualStyleBackColor = false;
            this.btnYahooDisconnect.Click += new System.EventHandler(this.btnYahooDisconnect_Click);
            // 
            // btnYahooConnect
            // 
            this.btnYahooConnect.BackColor = System.Drawing.Color.White;
            this.btnYahooConnect.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnYahooConnect.FlatAppearance.BorderSize = 0;
            this.btnYahooConnect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnYahooConnect.Image = SyraLin.Properties.Resources.Settings_medium_connect;
            this.btnYahooConnect.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnYahooConnect.Location = new System.Drawing.Point(373, 12);
            this.btnYahooConnect.Name = "btnYahooConnect";
            this.btnYahooConnect.Size = new System.Drawing.Size(92, 22);
            this.btnYahooConnect.TabIndex = 8;
            this.btnYahooConnect.Text = "  Connect";
            this.btnYahooConnect.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnYahooConnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnYahooConnect.UseVisualStyleBackColor = false;
            this.btnYahooConnect.Click += new System.EventHandler(this.btnYahooConnect_Click);
            // 
            // chkYahooConnectOnStartup
            // 
            this.chkYahooConnectOnStartup.AutoSize = true;
            this.chkYahooConnectOnStartup.Font = new System.Drawing.Font("Arial", 6.75F);
            this.chkYahooConnectOnStartup.Location = new System.Drawing.Point(36, 130);
            this.chkYahooConnectOnStartup.Name = "chkYahooConnectOnStartup";
            this.chkYahooConnectOnStartup.Size = new System.Drawing.Size(104, 16);
            this.chkYahooConnectOnStartup.TabIndex = 5;
            this.chkYahooConnectOnStartup.Text = "Connect on startup";
            this.chkYahooConnectOnStartup.UseVisualStyleBackColor = true;
            this.chkYahooConnectOnStartup.CheckedChanged += new System.EventHandler(this.chkYahooConnectOnStartup_CheckedChanged);
            // 
            // chkYahooReconnectOnDisconnect
            // 
            this.chkYahooReconnectOnDisconnect.AutoSize = true;
            this.chkYahooReconnectOnDisconnect.Font = new System.Drawing.Font("Arial", 6.75F);
            this.chkYahooReconnectOnDisconnect.Location = new System.Drawing.Point(36, 113);
            this.chkYahooReconnectOnDisconnect.Name = "chkYahooReconnectOnDisconnect";
            this.chkYahooReconnectOnDisconnect.Size = new System.Drawing.Size(102, 16);
            this.chkYahooReconnectOnDisconnect.TabIndex = 4;
            this.chkYahooReconnectOnDisconnect.Text = "Reconnect on D/C";
            this.chkYahooReconnectOnDisconnect.UseVisualStyleBackColor = true;
            this.chkYahooReconnectOnDisconnect.CheckedChanged += new System.EventHandler(this.chkYahooReconnectOnDisconnect_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label9.Location = new System.Drawing.Point(32, 72);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 14);
            this.label9.TabIndex = 3;
            this.label9.Text = "Password:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label10.Location = new System.Drawing.Point(32, 34);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 14);
            this.label10.TabIndex = 2;
            this.label10.Text = "Username:";
            // 
            // txtYahooPassword
            // 
            this.txtYahooPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtYahooPassword.Font = new System.Drawing.Font("Arial", 6.75F);
            this.txtYahooPassword.ForeColor = System.Drawing.Color.Black;
            this.txtYahooPassword.Location = new System.Drawing.Point(35, 89);
            this.txtYahooPassword.Name = "txtYahooPassword";
            this.txtYahooPassword.PasswordChar = '*';
            this.txtYahooPassword.Size = new System.Drawing.Size(148, 18);
            this.txtYahooPassword.TabIndex = 1;
            this.txtYahooPassword.TextChanged += new System.EventHandler(this.txtYahooPassword_TextChanged);
            // 
            // txtYahooUsername
            // 
            this.txtYahooUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtYahooUsername.Font = new System.Drawing.Font("Arial", 6.75F);
            this.txtYahooUsername.ForeColor = System.Drawing.Color.Black;
            this.txtYahooUsername.Location = new System.Drawing.Point(35, 51);
            this.txtYahooUsername.Name = "txtYahooUsername";
            this.txtYahooUsername.Size = new System.Drawing.Size(148, 18);
            this.txtYahooUsername.TabIndex = 0;
            this.txtYahooUsername.TextChanged += new System.EventHandler(this.txtYahooUsername_TextChanged);
            this.txtYahooUsername.Validated += new System.EventHandler(this.txtYahooUsername_Validated);
            // 
            // groupSkype
            // 
            this.groupSkype.BackgroundImage = SyraLin.Properties.Resources.skype1;
            this.groupSkype.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupSkype.Controls.Add(this.btnSkypeDisconnect);
            this.groupSkype.Controls.Add(this.btnSkypeConnect);
            this.groupSkype.Controls.Add(this.chkSkypeConnectOnStartup);
            this.groupSkype.Controls.Add(this.chkSkypeReconnectOnDisconnect);
            this.groupSkype.Controls.Add(this.label13);
            this.groupSkype.Controls.Add(this.label14);
            this.groupSkype.Controls.Add(this.txtSkypePassword);
            this.groupSkype.Controls.Add(this.txtSkypeUsername);
            this.groupSkype.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupSkype.ForeColor = System.Drawing.Color.Black;
            this.groupSkype.Location = new System.Drawing.Point(215, 170);
            this.groupSkype.Name = "groupSkype";
            this.groupSkype.Size = new System.Drawing.Size(471, 167);
            this.groupSkype.TabIndex = 50;
            this.groupSkype.TabStop = false;
            this.groupSkype.Text = "         Skype";
            this.groupSkype.Visible = false;
            // 
            // btnSkypeDisconnect
            // 
            this.btnSkypeDisconnect.BackColor = System.Drawing.Color.White;
            this.btnSkypeDisconnect.Enabled = false;
            this.btnSkypeDisconnect.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSkypeDisconnect.FlatAppearance.BorderSize = 0;
            this.btnSkypeDisconnect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSkypeDisconnect.Image = SyraLin.Properties.Resources.Settings_medium_Disconnect;
            this.btnSkypeDisconnect.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnSkypeDisconnect.Location = new System.Drawing.Point(373, 37);
            this.btnSkypeDisconnect.Name = "btnSkypeDisconnect";
            this.btnSkypeDisconnect.Size = new System.Drawing.Size(92, 22);
            this.btnSkypeDisconnect.TabIndex = 9;
            this.btnSkypeDisconnect.Text = "  Disconnect";
            this.btnSkypeDisconnect.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnSkypeDisconnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSkypeDisconnect.UseVisualStyleBackColor = false;
            this.btnSkypeDisconnect.Click += new System.EventHandler(this.btnSkypeDisconnect_Click);
            // 
            // btnSkypeConnect
            // 
            this.btnSkypeConnect.BackColor = System.Drawing.Color.White;
            this.btnSkypeConnect.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSkypeConnect.FlatAppearance.BorderSize = 0;
            this.btnSkypeConnect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSkypeConnect.Image = SyraLin.Properties.Resources.Settings_medium_connect;
            this.btnSkypeConnect.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnSkypeConnect.Location = new System.Drawing.Point(373, 12);
            this.btnSkypeConnect.Name = "btnSkypeConnect";
            this.btnSkypeConnect.Size = new System.Drawing.Size(92, 22);
            this.btnSkypeConnect.TabIndex = 8;
            this.btnSkypeConnect.Text = "  Connect";
            this.btnSkypeConnect.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnSkypeConnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSkypeConnect.UseVisualStyleBackColor = false;
            this.btnSkypeConnect.Click += new System.EventHandler(this.btnSkypeConnect_Click);
            // 
            // chkSkypeConnectOnStartup
            // 
            this.chkSkypeConnectOnStartup.AutoSize = true;
            this.chkSkypeConnectOnStartup.Font = new System.Drawing.Font("Arial", 6.75F);
            this.chkSkypeConnectOnStartup.Location = new System.Drawing.Point(36, 130);
            this.chkSkypeConnectOnStartup.Name = "chkSkypeConnectOnStartup";
            this.chkSkypeConnectOnStartup.Size = new System.Drawing.Size(104, 16);
            this.chkSkypeConnectOnStartup.TabIndex = 5;
            this.chkSkypeConnectOnStartup.Text = "Connect on startup";
            this.chkSkypeConnectOnStartup.UseVisualStyleBackColor = true;
            this.chkSkypeConnectOnStartup.CheckedChanged += new System.EventHandler(this.chkSkypeConnectOnStartup_CheckedChanged);
            // 
            // chkSkypeReconnectOnDisconnect
            // 
            this.chkSkypeReconnectOnDisconnect.AutoSize = true;
            this.chkSkypeReconnectOnDisconnect.Font = new System.Drawing.Font("Arial", 6.75F);
            this.chkSkypeReconnectOnDisconnect.Location = new System.Drawing.Point(36, 113);
            this.chkSkypeReconnectOnDisconnect.Name = "chkSkypeReconnectOnDisconnect";
            this.chkSkypeReconnectOnDisconnect.Size = new System.Drawing.Size(102, 16);
            this.chkSkypeReconnectOnDisconnect.TabIndex = 4;
            this.chkSkypeReconnectOnDisconnect.Text = "Reconnect on D/C";
            this.chkSkypeReconnectOnDisconnect.UseVisualStyleBackColor = true;
            this.chkSkypeReconnectOnDisconnect.CheckedChanged += new System.EventHandler(this.chkSkypeReconnectOnDisconnect_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label13.Location = new System.Drawing.Point(32, 72);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 14);
            this.label13.TabIndex = 3;
            this.label13.Text = "Password:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label14.Location = new System.Drawing.Point(32, 34);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 14);
            this.label14.TabIndex = 2;
            this.label14.Text = "Username:";
            // 
            // txtSkypePassword
            // 
            this.txtSkypePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSkypePassword.Font = new System.Drawing.Font("Arial", 6.75F);
            this.txtSkypePassword.ForeColor = System.Drawing.Color.Black;
            this.txtSkypePassword.Location = new System.Drawing.Point(35, 89);
            this.txtSkypePassword.Name = "txtSkypePassword";
            this.txtSkypePassword.PasswordChar = '*';
            this.txtSkypePassword.Size = new System.Drawing.Size(148, 18);
            this.txtSkypePassword.TabIndex = 1;
            this.txtSkypePassword.TextChanged += new System.EventHandler(this.txtSkypePassword_TextChanged);
            // 
            // txtSkypeUsername
            // 
            this.txtSkypeUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSkypeUsername.Font = new System.Drawing.Font("Arial", 6.75F);
            this.txtSkypeUsername.ForeColor = System.Drawing.Color.Black;
            this.txtSkypeUsername.Location = new System.Drawing.Point(35, 51);
            this.txtSkypeUsername.Name = "txtSkypeUsername";
            this.txtSkypeUsername.Size = new System.Drawing.Size(148, 18);
            this.txtSkypeUsername.TabIndex = 0;
            this.txtSkypeUsername.TextChanged += new System.EventHandler(this.txtSkypeUsername_TextChanged);
            // 
            // labelX5
            // 
            this.labelX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX5.Location = new System.Drawing.Point(215, 19);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(482, 23);
            this.labelX5.TabIndex = 68;
            this.labelX5.Text = "Manage Your Current IM Accounts";
            // 
            // labelX2
            // 
            this.labelX2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX2.Location = new System.Drawing.Point(215, 48);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(530, 23);
            this.labelX2.TabIndex = 67;
            this.labelX2.Text = "Configure your individual IM accounts.  You may connect to more than one messenger at the same time.";
            // 
            // labelX4
            // 
            this.labelX4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX4.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX4.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX4.Location = new System.Drawing.Point(215, 88);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(513, 23);
            this.labelX4.TabIndex = 66;
            this.labelX4.Text = "Instant Messenger Accounts";
            // 
            // ctlSettings_Connections
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.picConnectionLanding);
            this.Controls.Add(this.groupGoogle);
            this.Controls.Add(this.groupJabber);
            this.Controls.Add(this.btnShowSetupYahoo);
            this.Controls.Add(this.btnShowSetupMSN);
            this.Controls.Add(this.btnShowSetupAIM);
            this.Controls.Add(this.btnShowSetupICQ);
            this.Controls.Add(this.btnShowSetupGoogleTalk);
            this.Controls.Add(this.btnShowSetupJabber);
            this.Controls.Add(this.btnShowSetupSkype);
            this.Controls.Add(this.groupMSN);
            this.Controls.Add(this.groupICQ);
            this.Controls.Add(this.groupAOL);
            this.Controls.Add(this.groupYahoo);
            this.Controls.Add(this.groupSkype);
            this.Controls.Add(this.explorerFeatureOnDemand);
            this.Name = "ctlSettings_Connections";
            this.Size = new System.Drawing.Size(745, 519);
            ((System.ComponentModel.ISupportInitialize)(this.explorerFeatureOnDemand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConnectionLanding)).EndInit();
            this.groupGoogle.ResumeLayout(false);
            this.groupGoogle.PerformLayout();
            this.groupJabber.ResumeLayout(false);
            this.groupJabber.PerformLayout();
            this.groupMSN.ResumeLayout(false);
            this.groupMSN.PerformLayout();
            this.groupICQ.ResumeLayout(false);
            this.groupICQ.PerformLayout();
            this.groupAOL.ResumeLayout(false);
            this.groupAOL.PerformLayout();
            this.groupYahoo.ResumeLayout(false);
            this.groupYahoo.PerformLayout();
            this.groupSkype.ResumeLayout(false);
            this.groupSkype.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Container that owns imgSettingImages, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds eleven 16x16 images keyed by file name, indexes 0 to 10, all cut from one strip 16
        /// × 11 = 176 pixels wide.
        /// </summary>
        private System.Windows.Forms.ImageList imgSettingImages;
        /// <summary>
        /// Left-docked sidebar 200 pixels wide; HandlePrivateLabeling may change its stock style
        /// after the designer has set Silver.
        /// </summary>
        private DevComponents.DotNetBar.ExplorerBar explorerFeatureOnDemand;
        /// <summary>
        /// The single sidebar group; it is expanded and cannot be collapsed, because its expand
        /// button is hidden.
        /// </summary>
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem1;
        /// <summary>
        /// Sidebar items 1 to 7 map to Yahoo, MSN, AIM, ICQ, Google Talk, Jabber and Skype in that
        /// order, each using the same show handler as the matching icon button.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItem7;
        /// <summary>
        /// Starts visible at the same 215,170 origin as the panels, sized 483x84 against the
        /// panels' 471x167.
        /// </summary>
        private System.Windows.Forms.PictureBox picConnectionLanding;
        /// <summary>
        /// The Google and Jabber panels carry three extra server fields; the other five panels hold
        /// only credentials, two flags and two buttons.
        /// </summary>
        private System.Windows.Forms.GroupBox groupGoogle;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label31;
        /// <summary>
        /// Port box whose TextChanged handler parses every keystroke and may show an error each
        /// time.
        /// </summary>
        private System.Windows.Forms.TextBox txtGoogleServerPort;
        private System.Windows.Forms.TextBox txtGoogleConnectServer;
        private System.Windows.Forms.TextBox txtGoogleServer;
        /// <summary>
        /// Disabled by the designer; it becomes enabled only through a connect click, a status push
        /// or the load-time sync.
        /// </summary>
        private System.Windows.Forms.Button btnGoogleDisconnect;
        private System.Windows.Forms.Button btnGoogleConnect;
        private System.Windows.Forms.CheckBox chkGoogleConnectOnStartup;
        private System.Windows.Forms.CheckBox chkGoogleReconnectOnDisconnect;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtGooglePassword;
        private System.Windows.Forms.TextBox txtGoogleUsername;
        private System.Windows.Forms.GroupBox groupJabber;
        private System.Windows.Forms.TextBox txtJabberUsername;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Jabber port box, with the same parse-per-keystroke rules as the Google port box.
        /// </summary>
        private System.Windows.Forms.TextBox txtJabberServerPort;
        private System.Windows.Forms.TextBox txtJabberConnectServer;
        private System.Windows.Forms.TextBox txtJabberServer;
        private System.Windows.Forms.Button btnJabberDisconnect;
        private System.Windows.Forms.Button btnJabberConnect;
        private System.Windows.Forms.CheckBox chkJabberConnectOnStartup;
        private System.Windows.Forms.CheckBox chkJabberReconnectOnDisconnect;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtJabberPassword;
        /// <summary>
        /// Icon buttons run along y 124 (Skype at 123), at x 215, 266, 313, 363, 414, 462 and 511,
        /// each 40x40 and wired to its network's show handler.
        /// </summary>
        private System.Windows.Forms.Button btnShowSetupYahoo;
        private System.Windows.Forms.Button btnShowSetupMSN;
        private System.Windows.Forms.Button btnShowSetupAIM;
        private System.Windows.Forms.Button btnShowSetupICQ;
        private System.Windows.Forms.Button btnShowSetupGoogleTalk;
        private System.Windows.Forms.Button btnShowSetupJabber;
        private System.Windows.Forms.Button btnShowSetupSkype;
        private System.Windows.Forms.GroupBox groupMSN;
        private System.Windows.Forms.Button btnMSNDisconnect;
        /// <summary>
        /// Unlike the other Connect buttons, its image comes from this control's resource file
        /// rather than from the shared project resources.
        /// </summary>
        private System.Windows.Forms.Button btnMSNConnect;
        private System.Windows.Forms.CheckBox chkMSNConnectOnStartup;
        private System.Windows.Forms.CheckBox chkMSNReconnectOnDisconnect;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtMSNPassword;
        private System.Windows.Forms.TextBox txtMSNUsername;
        private System.Windows.Forms.GroupBox groupICQ;
        private System.Windows.Forms.Button btnICQDisconnect;
        private System.Windows.Forms.Button btnICQConnect;
        private System.Windows.Forms.CheckBox chkICQConnectOnStartup;
        private System.Windows.Forms.CheckBox chkICQReconnectOnDisconnect;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtICQPassword;
        /// <summary>
        /// Shown beside the label "ICQ Number:", but stored as strICQUsername.
        /// </summary>
        private System.Windows.Forms.TextBox txtICQUsername;
        private System.Windows.Forms.GroupBox groupAOL;
        private System.Windows.Forms.Button btnAOLDisconnect;
        private System.Windows.Forms.Button btnAOLConnect;
        private System.Windows.Forms.CheckBox chkAOLConnectOnStartup;
        private System.Windows.Forms.CheckBox chkAOLReconnectOnDisconnect;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtAOLPassword;
        /// <summary>
        /// Wired to both TextChanged and Validated, so it stores per keystroke and shows the '@'
        /// hint when focus leaves.
        /// </summary>
        private System.Windows.Forms.TextBox txtAOLUsername;
        private System.Windows.Forms.GroupBox groupYahoo;
        private System.Windows.Forms.Button btnYahooDisconnect;
        private System.Windows.Forms.Button btnYahooConnect;
        private System.Windows.Forms.CheckBox chkYahooConnectOnStartup;
        private System.Windows.Forms.CheckBox chkYahooReconnectOnDisconnect;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtYahooPassword;
        /// <summary>
        /// Like the AIM username box, also wired to Validated for the '@' hint.
        /// </summary>
        private System.Windows.Forms.TextBox txtYahooUsername;
        private System.Windows.Forms.GroupBox groupSkype;
        private System.Windows.Forms.Button btnSkypeDisconnect;
        private System.Windows.Forms.Button btnSkypeConnect;
        private System.Windows.Forms.CheckBox chkSkypeConnectOnStartup;
        private System.Windows.Forms.CheckBox chkSkypeReconnectOnDisconnect;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtSkypePassword;
        private System.Windows.Forms.TextBox txtSkypeUsername;
        /// <summary>
        /// Title label at the top of the content area, in bold at 12 points.
        /// </summary>
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX2;
        /// <summary>
        /// Section caption with a bottom border line; anchored left and right, so it stretches with
        /// the page width while the other two labels keep fixed sizes.
        /// </summary>
        private DevComponents.DotNetBar.LabelX labelX4;
    }
}
