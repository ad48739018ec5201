/*
 * Handles the main window's sign-in and server-link side. It snaps the window to the edges of the
 * screen's working area while it is being moved, builds the client connection, subscribes the
 * form's handlers to its events and starts the sign-in. After each sign-in attempt it can store
 * the login in the registry, and it tears the connection state down again on unload. A
 * timer-driven pass fetches hourly unique-visitor data one website at a time: each request's
 * completion handler writes or extends a per-website cache text file and then starts the next
 * website, sharing movingGraphWebsites, MgWebsiteId, MgFileExist, currentDate and _GraphItems
 * across calls. Server up and down events update the small status icons and ask the client to
 * reconnect.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Runtime.InteropServices;
using System.IO;
using System.Security.Principal;

namespace SyraLin
{
    public partial class frmMainhWnd : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Reads the proposed window position from the WINDOWPOS structure that LParam points to,
        /// moves x and y onto a working-area edge when they fall within SnapOffset of it, and
        /// writes the result back to the same memory. Adjustment is subtracted from the
        /// frame-border padding added to the client size. A null form is ignored.
        /// </summary>
        private void SnapToDesktopBorder(Form clientForm, IntPtr LParam, int Adjustment)
        {
            if(clientForm == null)
                return;

            try
            {
                WINDOWPOS wp = new WINDOWPOS();
                wp = (WINDOWPOS)Marshal.PtrToStructure(LParam, typeof(WINDOWPOS));
                // When either proposed coordinate is already 0, nothing is snapped and the
                // structure is left as Windows supplied it.
                if (wp.y == 0 || wp.x == 0)
                    return;

                // Get current form size
                Rectangle client = clientForm.RectangleToScreen(clientForm.ClientRectangle);
                // The screen size of the client area is widened by the frame border less
                // Adjustment. The height also adds the status bar and subtracts Adjustment and
                // SnapOffset. Only the right and bottom edge tests below use these sizes.
                client.Width = client.Width + (SystemInformation.FrameBorderSize.Width - Adjustment);
                client.Height = client.Height + (SystemInformation.FrameBorderSize.Height + statusMain.Height - (Adjustment + SnapOffset));

                Rectangle workingArea = Screen.FromControl(clientForm).WorkingArea;

                // Left edge: a proposed x within SnapOffset on either side of the working area's
                // left edge is set to that edge. For example, with SnapOffset 10 and the working
                // area starting at 0, an x of 7 becomes 0.
                if (wp.x >= workingArea.X - SnapOffset && wp.x <= workingArea.X + SnapOffset)
                    wp.x = Convert.ToUInt32(workingArea.X);

                Rectangle Desktop = Screen.FromControl(clientForm).Bounds;
                // The screen height minus the working-area height. On a 1080-pixel-high screen
                // with a 1040-pixel working area this is 40. It bounds how far below the top a
                // window may be and still snap upward.
                int TaskBarSize = (Desktop.Height - workingArea.Height);

                // Top edge: when the working area starts below the screen top, the band reaches
                // down to TaskBarSize plus SnapOffset. When the working area starts at or above 0,
                // only a y of up to 20 snaps.
                if ((wp.y >= -20 && workingArea.Y > 0 && (wp.y <= TaskBarSize + SnapOffset)) ||
                    (workingArea.Y <= 0 && wp.y <= 20))
                {
                    // Snaps to the top of the working area when the heights differ, and otherwise
                    // to the screen top at 0.
                    if (TaskBarSize > 0)
                        wp.y = Convert.ToUInt32(workingArea.Y);
                    else
                        wp.y = 0;
                }

                // Right edge: the test is whether the window's right side (x plus the estimated
                // width) falls within SnapOffset of the working area's right edge.
                if (wp.x + client.Width <= workingArea.Right + SnapOffset && wp.x + client.Width >= workingArea.Right - SnapOffset)
                {
                    // The new x places the window flush right, less one more frame width. For
                    // example, with Right 1920, width 800 and a frame width of 4, it becomes 1116.
                    // A window wider than the area gets 0 instead, because the unsigned field
                    // cannot hold a negative value.
                    if (workingArea.Right - (client.Width + SystemInformation.FrameBorderSize.Width) >= 0)
                        wp.x = Convert.ToUInt32(workingArea.Right - (client.Width + SystemInformation.FrameBorderSize.Width));
                    else
                        wp.x = Convert.ToUInt32(0);
                }

                // Bottom edge follows the same pattern with the estimated height. The target also
                // subtracts the status bar height and adds back 5. It is clamped to 0 when it
                // would be negative.
                if (wp.y + client.Height <= workingArea.Bottom + SnapOffset && wp.y + client.Height >= workingArea.Bottom - SnapOffset)
                {
                    if (workingArea.Bottom - (client.Height + statusMain.Height - 5) >= 0)
                        wp.y = Convert.ToUInt32(workingArea.Bottom - (client.Height + statusMain.Height - 5));
                    else
                        wp.y = Convert.ToUInt32(0);
                }
                // Store new location
                Marshal.StructureToPtr(wp, LParam, true);
            }
            catch(ArgumentException ae)
            {
                ae.ToString();
            }
        }

        /// <summary>
        /// Returns the stored auth object. UnLoadHooks sets it to null.
        /// </summary>
        public CSAPIOBJRef.APIObjects.oAuth MyAuthItem
        {
            get
            {
                return _MyAuthItem;
            }
        }
        /// <summary>
        /// Returns the current client connection. It is null before LoadHooks runs and after
        /// UnLoadHooks.
        /// </summary>
        public ClientAPI.ClientP CS_AGSXMPP_Client
        {
            get
            {
                return _Client;
            }
        }
        /// <summary>
        /// Creates the client from the three host and port pairs and the firewall flag in Settings,
        /// then subscribes this form's handlers to its events. It starts the sign-in last, so that
        /// events raised during login already reach the handlers.
        /// </summary>
        private void LoadHooks()
        {
            _Client = new ClientAPI.ClientP(Settings.mAccountServer_Host,Settings.mAccountServer_PORT, Settings.mWebChatServer_Host, Settings.mWebChatServer_PORT,Settings.mWebVisitorServer_Host, Settings.mWebVisitorServer_PORT, Settings.mIamFirewalled);
            // A new, empty website list is created for each new client.
            _WebsiteList = new ArrayList();
            _Client.ApplicationUpdateExists += new ClientAPI.ClientP.dgApplicationUpdate(_Client_ApplicationUpdateExists);
            _Client.AccountServerOnline += new ClientAPI.ClientP.dgAccountServerOnline(_Client_AccountServerOnline);
            _Client.AccountServerDown += new ClientAPI.ClientP.dgAccountServerDown(_Client_ServerDown);
            _Client.WebVisitorServerDown += new ClientAPI.ClientP.dgWebVisitorServerDown(_Client_WebVisitorServerDown);
            _Client.WebVisitorServerOnline += new ClientAPI.ClientP.dgWebVisitorServerOnline(_Client_WebVisitorServerOnline);
            _Client.VisitorChatServerOnline += new ClientAPI.ClientP.dgVisitorChatServerOnline(_Client_VisitorChatServerOnline);
            _Client.VisitorChatServerDown += new ClientAPI.ClientP.dgVisitorChatServerDown(_Client_VisitorChatServerDown);
            _Client.LoggedIn += new ClientAPI.ClientP.dgLoggedIn(_Client_LoggedIn);
            _Client.FailedLogin += new ClientAPI.ClientP.dgFailedLogin(_Client_FailedLogin);
            _Client.SetDefaultItems += new ClientAPI.ClientP.dgSetDefaultItems(_Client_SetDefaultItems);
            _Client.AddWebsite += new ClientAPI.ClientP.dgAddWebsite(_Client_AddWebsite);
            _Client.AddFeatureOnDemand += new ClientAPI.ClientP.dgAddFeatureOnDemand(_Client_AddFeatureOnDemand);
            _Client.AddDepartment += new ClientAPI.ClientP.dgAddDepartment(_Client_AddDepartment);
            _Client.AddOperator += new ClientAPI.ClientP.dgAddOperator(_Client_AddOperator);
            _Client.AddWebVisitor += new ClientAPI.ClientP.dgAddWebVisitor(_Client_AddWebVisitor);
            _Client.AddSyraLinB2bOperator += new ClientAPI.ClientP.dgAddSyraLinB2bOperator(_Client_AddSyraLinB2bOperator);
            _Client.EditingWebsiteStatus += new ClientAPI.ClientP.dgEditingWebsiteStatus(_Client_EditingWebsiteStatus);
            _Client.EditingOperatorStatus += new ClientAPI.ClientP.dgEditingOperatorStatus(_Client_EditingOperatorStatus);
            _Client.EditingB2BOperatorStatus += new ClientAPI.ClientP.dgEditingB2BOperatorStatus(_Client_EditingB2BOperatorStatus);
            _Client.UpdateFeatureOnDemand += new ClientAPI.ClientP.dgUpdateFeatureOnDemand(_Client_UpdateFeatureOnDemand);
            _Client.UpdateWebVisitor += new ClientAPI.ClientP.dgUpdateWebVisitor(_Client_UpdateWebVisitor);
            _Client.UpdateDepartment += new ClientAPI.ClientP.dgUpdateDepartment(_Client_UpdateDepartment);
            _Client.UpdateOperator += new ClientAPI.ClientP.dgUpdateOperator(_Client_UpdateOperator);
            _Client.UpdateWebsite += new ClientAPI.ClientP.dgUpdateWebsite(_Client_UpdateWebsite);
            _Client.UpdateSyraLinB2bOperator += new ClientAPI.ClientP.dgUpdateSyraLinB2bOperator(_Client_UpdateSyraLinB2bOperator);
            _Client.WalletDataUpdate += new ClientAPI.ClientP.dgWalletDataUpdate(_Client_WalletDataUpdate);
            _Client.RemoveWebVisitor += new ClientAPI.ClientP.dgRemoveWebVisitor(_Client_RemoveWebVisitor);
            _Client.RemoveSyraLinB2bOperator += new ClientAPI.ClientP.dgRemoveSyraLinB2bOperator(_Client_RemoveSyraLinB2bOperator);
            _Client.RemoveDepartment += new ClientAPI.ClientP.dgRemoveDepartment(_Client_RemoveDepartment);
            _Client.RemoveWebsite += new ClientAPI.ClientP.dgRemoveWebsite(_Client_RemoveWebsite);
            _Client.RemoveOperator += new ClientAPI.ClientP.dgRemoveOperator(_Client_RemoveOperator);
            _Client.RemoveFeatureOnDemand += new ClientAPI.ClientP.dgRemoveFeatureOnDemand(_Client_RemoveFeatureOnDemand);
            _Client.OperatorPresenceChange += new ClientAPI.ClientP.dgOperatorPresenceChange(_Client_OperatorPresenceChange);
            _Client.StatusNotification += new ClientAPI.ClientP.dgStatusNotification(_Client_StatusNotification);
            _Client.OperatorChatMessage += new ClientAPI.ClientP.dgOperatorChatMessage(_Client_OperatorChatMessage);
            _Client.OperatorTypingIndicatorChange += new ClientAPI.ClientP.dgOperatorTypingIndicatorChange(_Client_OperatorTypingIndicatorChange);
            _Client.AddChatRequest += new ClientAPI.ClientP.dgAddChatRequest(_Client_AddChatRequest);
            _Client.RemoveChatRequest += new ClientAPI.ClientP.dgRemoveChatRequest(_Client_RemoveChatRequest);
            _Client.UpdateChatRequest += new ClientAPI.ClientP.dgUpdateChatRequest(_Client_UpdateChatRequest);
            _Client.ChatRequestHelpStatusChange += new ClientAPI.ClientP.dgChatRequestHelpStatusChange(_Client_ChatRequestHelpStatusChange);
            _Client.ChatRequestMessage += new ClientAPI.ClientP.dgChatRequestMessage(_Client_ChatRequestMessage);
            _Client.ChatRequestOwnershipTaken += new ClientAPI.ClientP.dgChatRequestOwnershipTaken(_Client_ChatRequestOwnershipTaken);
            _Client.ChatRequestOwnershipTakenByYou += new ClientAPI.ClientP.dgChatRequestOwnershipTakenByYou(_Client_ChatRequestOwnershipTakenByYou);
            _Client.ChatRequestOperatorEngaged += new ClientAPI.ClientP.dgChatRequestOperatorEngaged(_Client_ChatRequestOperatorEngaged);
            _Client.ChatRequestTransferedConversation += new ClientAPI.ClientP.dgChatRequestTransferedConversation(_Client_ChatRequestTransferedConversation);
            _Client.CallbackRequestUpdate += new ClientAPI.ClientP.dgCallbackRequestUpdate(_Client_CallbackRequestUpdate);
            _Client.AdministrationMessage += new ClientAPI.ClientP.dgAdmistrationMessage(_Client_AdministrationMessage);
            _Client.CallBackChatHistory += new ClientAPI.ClientP.dgCallBackChatHistory(_Client_CallBackChatHistory);
            _Client.GetDeletedCallBackList += new ClientAPI.ClientP.dgGetDeletedCallBackList(_Client_GetDeletedCallBackList);
            _Client.GetWebsitesForEditors += new ClientAPI.ClientP.dgGetWebsitesForEditors(CS_AGSXMPP_Client_GetWebsitesForEditors);


            // Runs only after every subscription above is in place.
            loginProcess();
        }

        /// <summary>
        /// Locks the sign-in controls and shows a connecting state, picks the presence to sign in
        /// with, then calls Login and sets the global status buttons to match. If anything in the
        /// try block throws, the catch shows the server as down and re-enables only the sign-in
        /// button and the connect and disconnect menu items; the login fields stay disabled.
        /// loginComplete runs after the attempt whether it succeeded or not.
        /// </summary>
        private void loginProcess()
        {

            // Without a client there is nothing to log in with, so the controls are left
            // untouched.
            if (_Client == null)
                return;

            // The list is emptied and then dropped, so any code that checks for null sees that no
            // browser chats are pending for the new session.
            if (listStartingBrowserChat != null)
            {
                listStartingBrowserChat.Clear();
            }
            listStartingBrowserChat = null;

            btnCSLogin.Text = "Signing In...";
            btnCSLogin.Refresh();

            // The inputs are disabled so the credentials and options cannot change while the
            // sign-in is in progress.
            txtUserLoginEmail.Enabled = false;
            cmbSignInAs.Enabled = false;
            txtUserLoginPassword.Enabled = false;
            chkLoginAtStart.Enabled = false;
            chkRememberMe.Enabled = false;
            chkLaunchOnStartup.Enabled = false;
            chkLoginIamFirewalled.Enabled = false;

            cmbSignInAs.Enabled = false;

            // A new, empty collection of chat-request controls replaces the previous session's.
            _listChatRequestUserControls = new SortedList();
            btnAccountServerStatus.Image = SysImage.ResizeImage(Properties.Resources.server_connection_offline, new Size(8, 8));
            txtStatusInfo.Text = "Connecting...";
            mnuSyraLinConnect.Enabled = false;
            mnuSyraLinDisconnect.Enabled = true;
            picLoginLogo.BackgroundImage = Properties.Resources.connecting_128;

            try
            {
                // The drop-down is read only when no earlier presence is remembered, so a
                // reconnect keeps the status the user had. For example, index 1 gives Away and
                // stores "status_away" as the sign-in setting. Any index outside 0 to 2 leaves the
                // value Offline, so no case in the next switch matches and Login is not called.
                if (this.reconnectStatus == (int)CSAPIOBJRef.UserPresence.Offline)
                {
                    switch (cmbSignInAs.SelectedIndex)
                    {
                        case 0:
                            this.reconnectStatus = (int)CSAPIOBJRef.UserPresence.Available;
                            Settings.CSSigninAS = "green_status";
                            break;
                        case 1:
                            this.reconnectStatus = (int)CSAPIOBJRef.UserPresence.Away;
                            Settings.CSSigninAS = "status_away";
                            break;
                        case 2:
                            this.reconnectStatus = (int)CSAPIOBJRef.UserPresence.AwayToWeb;
                            Settings.CSSigninAS = "status_away_to_web";
                            break;
                    }
                }


                switch ((CSAPIOBJRef.UserPresence)this.reconnectStatus)
                {
                    case CSAPIOBJRef.UserPresence.Available:
                        _Client.Login(Settings.strSyraLinUsername, Settings.strSyraLinPassword, Application.ProductVersion.Replace(".", ""), CSAPIOBJRef.UserPresence.Available);
                        this._MyStatus = CSAPIOBJRef.UserPresence.Available;
                        btnGlobalStatus.Tag = _MyStatus;
                        btnGlobalStatus.Text = "Set Away to Web Visitors";
                        btnGlobalStatus.Image = Properties.Resources.statusIcon_available;
                        BtnSetGlobalStatus.Image = Properties.Resources.green_status;
                        break;
                    case CSAPIOBJRef.UserPresence.Away:
                        _Client.Login(Settings.strSyraLinUsername, Settings.strSyraLinPassword, Application.ProductVersion.Replace(".", ""), CSAPIOBJRef.UserPresence.Away);
                        this._MyStatus = CSAPIOBJRef.UserPresence.Away;
                        btnGlobalStatus.Tag = _MyStatus;
                        btnGlobalStatus.Text = "Set Global Available";
                        btnGlobalStatus.Image = Properties.Resources.statusIcon_unavail;
                        BtnSetGlobalStatus.Image = Properties.Resources.status_away;
                        break;
                    case CSAPIOBJRef.UserPresence.AwayToWeb:
                        _Client.Login(Settings.strSyraLinUsername, Settings.strSyraLinPassword, Application.ProductVersion.Replace(".", ""), CSAPIOBJRef.UserPresence.AwayToWeb);
                        this._MyStatus = CSAPIOBJRef.UserPresence.AwayToWeb;
                        btnGlobalStatus.Tag = _MyStatus;
                        btnGlobalStatus.Text = "Set Global Away";
                        btnGlobalStatus.Image = Properties.Resources.status_unavailable1;
                        BtnSetGlobalStatus.Image = Properties.Resources.status_unavailable1;
                        break;
                }
            }
            catch
            {
                // Reached when Login or any of the updates above throws. It restores the controls
                // needed to try again.
                txtStatusInfo.Text = "Server/Inet Down";
                mnuSyraLinConnect.Enabled = true;
                mnuSyraLinDisconnect.Enabled = false;
                btnCSLogin.Enabled = true;
                btnCSLogin.Text = "Sign In";
                txtStatusInfo.Refresh();
            }
            // Stores the login when Remember Me is checked, even after a failed attempt.
            loginComplete();
        }
        /// <summary>
        /// When Remember Me is checked, appends the typed email and the encrypted password to the
        /// pipe-separated registry values csLogins and csLoginPasswords. Entries in the two values
        /// match up by position. An email that is already stored is not added again, and its stored
        /// password is not changed. Every exception is swallowed.
        /// </summary>
        private void loginComplete()
        {
            try
            {
                if (chkRememberMe.Checked)
                {
                    // An empty csLogins value goes to the else branch, which writes the single
                    // email and encrypted password directly.
                    if (SysRegistry.GetReg("csLogins", "").ToString().Length > 0)
                    {
                        bool myBool = true;
                        string[] items = SysRegistry.GetReg("csLogins", "").ToString().Split(Convert.ToChar("|"));
                        string[] passItems = SysRegistry.GetReg("csLoginPasswords", "").ToString().Split(Convert.ToChar("|"));
                        for (int i = 0; i < items.Length; i++)
                        {
                            if (items[i].ToLower() == this.txtUserLoginEmail.Text.ToLower())
                            {
                                myBool = false;
                            }
                        }
                        if (myBool)
                        {
                            string newLogin = "";
                            string newPass = "";
                            // The stored parts are joined again with '|' and the new entry is
                            // appended. For example, "a|b" plus "c" gives "a|b|c".
                            for (int xx = 0; xx < items.Length; xx++)
                            {
                                if (xx == 0)
                                {
                                    newLogin = items[xx];
                                    newPass = passItems[xx];
                                }
                                else
                                {
                                    newLogin = newLogin + "|" + items[xx];
                                    newPass = newPass + "|" + passItems[xx];
                                }
                            }
                            newLogin = newLogin + "|" + this.txtUserLoginEmail.Text;
                            // The password is passed through Encrypt.encrypt before it is written
                            // to the registry. The email is stored as typed.
                            newPass = newPass + "|" + Encrypt.encrypt(this.txtUserLoginPassword.Text);

                            SysRegistry.SetReg("csLogins", newLogin);
                            SysRegistry.SetReg("csLoginPasswords", newPass);
                        }
                    }
                    else
                    {
                        SysRegistry.SetReg("csLogins", this.txtUserLoginEmail.Text);
                        SysRegistry.SetReg("csLoginPasswords", Encrypt.encrypt(this.txtUserLoginPassword.Text));
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Detaches the client's events, disposes the Salesforce object when one exists, and then
        /// drops the client, the website list, the defaults and the auth item. The nulling at the
        /// end sits outside both try blocks, so it runs even if an earlier step throws. Afterwards
        /// loginProcess returns immediately until LoadHooks runs again.
        /// </summary>
        private void UnLoadHooks()
        {
            try
            {
                _Client.ApplicationUpdateExists -= null;
                _Client.LoggedIn -= null;
                _Client.FailedLogin -= null;
                _Client.AddWebsite -= null;
                _Client.AddOperator -= null;
                _Client.OperatorPresenceChange -= null;
                _Client.OperatorChatMessage -= null;
                _Client.AccountServerDown -= null;
                _Client.AddDepartment -= null;
                _Client.AddFeatureOnDemand -= null;
                _Client.StatusNotification -= null;
                _Client.AddSyraLinB2bOperator -= null;
                _Client.AddWebVisitor -= null;
                _Client.UpdateWebVisitor -= null;
                _Client.RemoveWebVisitor -= null;
                _Client.SetDefaultItems -= null;
                _Client.UpdateFeatureOnDemand -= null;
                _Client.RemoveFeatureOnDemand -= null;
                _Client.RemoveOperator -= null;
                _Client.RemoveWebsite -= null;
                _Client.RemoveDepartment -= null;
                _Client.RemoveDepartment -= null;
                _Client.RemoveSyraLinB2bOperator -= null;
                _Client.UpdateSyraLinB2bOperator -= null;
                _Client.UpdateWebsite -= null;
                _Client.UpdateOperator -= null;
                _Client.UpdateDepartment -= null;
                _Client.WalletDataUpdate -= null;
                _Client.EditingWebsiteStatus -= null;
                _Client.EditingOperatorStatus -= null;
                _Client.EditingB2BOperatorStatus -= null;
                _Client.AddChatRequest -= null;
                _Client.RemoveChatRequest -= null;
                _Client.UpdateChatRequest -= null;
                _Client.ChatRequestHelpStatusChange -= null;
                _Client.ChatRequestMessage -= null;
                _Client.ChatRequestOwnershipTaken -= null;
                _Client.ChatRequestOwnershipTakenByYou -= null;
                _Client.ChatRequestOperatorEngaged -= null;
                _Client.AdministrationMessage -= null;
                _Client.ChatRequestTransferedConversation -= null;
                _Client.FileTransferAccepted -= null;
                _Client.FileTransferCancelled -= null;
                _Client.FileTransferCompleted -= null;
                _Client.FileTransferProgress -= null;
                _Client.GetWebsitesForEditors -= null;

                try
                {
                    // This has its own try block, so a failure while disposing is ignored and does
                    // not end the outer block.
                    if (SalesForceAPI != null)
                    {
                        DisposeSalesForce();
                    }
                }
                catch
                {
                }
            }
            catch
            {
            }
            // After this, MyAuthItem and CS_AGSXMPP_Client return null.
            _WebsiteList = null;
            _SyraLinDefaults = null;
            _MyAuthItem = null;
            _Client = null;
        }
        /// <summary>
        /// Each tick starts a new pass. Any exception is swallowed, so the timer handler never
        /// throws.
        /// </summary>
        private void timerMovingGraph_Tick(object sender, EventArgs e)
        {
            try
            {
                StartingMovingGraph();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Starts a pass that fetches hourly unique-visitor data. movingGraphWebsites records which website
        /// IDs have been requested during this pass.
        /// </summary>
        public void StartingMovingGraph()
        {
            try
            {
                // Clears the record of requested IDs for the new pass. currentDate is the end of
                // every range requested in this pass, and it is stored as MGLastDate when the pass
                // ends.
                movingGraphWebsites.Clear();
                currentDate = System.DateTime.Now;

                // With no graphs form open, the timer is stopped and the pass starts from the
                // first website. The completion handler then works through the rest. With no
                // websites, no request is sent.
                if (_frmGraphs == null)
                {
                    timerMovingGraph.Enabled = false;
                    timerMovingGraph.Stop();
                    IsMovingGraphDownloading = true;
                    if (_Client.Websites.Count > 0)
                    {
                        movingGraphWebsites.Add(((CSAPIOBJRef.APIObjects.oWebsite)_Client.Websites[0]).ID);
                        GettingMovingGraph(((CSAPIOBJRef.APIObjects.oWebsite)_Client.Websites[0]).ID);
                    }
                }
                else
                {
                    // With the graphs form open, only the website chosen there is requested, and
                    // only when its ID is above 0.
                    if (_frmGraphs != null && _frmGraphs.btnMgWebsiteId > 0)
                    {
                        movingGraphWebsites.Add(_frmGraphs.btnMgWebsiteId);
                        GettingMovingGraph(_frmGraphs.btnMgWebsiteId);
                    }
                }
            }
            catch (Exception)
            {
            }


        }
        /// <summary>
        /// Sets MgWebsiteId and MgFileExist before sending the request, so that the completion
        /// handler knows which cache file to write and whether to create it or append to it.
        /// Without a cache file, the request covers currentDate only. With one, it covers
        /// MGLastDate up to currentDate. Exceptions are swallowed.
        /// </summary>
        private void GettingMovingGraph(int webSiteId)
        {
            try
            {
                // The cache file is named after the website ID under
                // Documents\SyraLin\GraphCACHE.
                string strUploadPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) +
                    "\\SyraLin\\" + "\\GraphCACHE\\MG_ForWebSiteID_" + webSiteId + ".txt";


                if (!System.IO.File.Exists(strUploadPath))
                {
                    this.MgWebsiteId = webSiteId;
                    this.MgFileExist = false;

                    _StatsService.GetMovingGraphTypeAsync(SyraLin.syralin.stats.GraphType.Unique_Visitors, 0, webSiteId, currentDate, currentDate);
                }
                else
                {
                    this.MgWebsiteId = webSiteId;
                    this.MgFileExist = true;
                    string splitter2 = "MGLastDate";
                    DateTime lastDate;
                    DateTime noDate = DateTime.MinValue;
                    // The registry default is the text of DateTime.MinValue, so a missing key
                    // converts back to MinValue.
                    lastDate = Convert.ToDateTime(SysRegistry.GetReg(splitter2, noDate.ToString()));
                    // When the stored date is MinValue, no request is sent, although MgWebsiteId
                    // and MgFileExist have already been set.
                    if (lastDate != DateTime.MinValue)
                    {
                        _StatsService.GetMovingGraphTypeAsync(SyraLin.syralin.stats.GraphType.Unique_Visitors, 0, webSiteId, lastDate, currentDate);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Handles the end of one website's request. It copies the returned items, creates or
        /// extends that website's cache file and opens the graph if the graphs form is waiting for
        /// this website. It then clears MgWebsiteId and requests the next website not yet
        /// requested. When every website has been requested and none was just started, it saves
        /// currentDate as MGLastDate and clears the downloading flag.
        /// </summary>
        private void _StatsService_GetMovingGraphCompleted(object sender, SyraLin.syralin.stats.GetMovingGraphTypeCompletedEventArgs e)
        {
            // Invoke re-enters this same method on the UI thread, so the rest of the work always
            // runs there.
            if (this.InvokeRequired == true)
            {
                dg_StatsService_GetMovingGraphCompleted d = new dg_StatsService_GetMovingGraphCompleted(_StatsService_GetMovingGraphCompleted);
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                try
                {
                    if (e.Result != null)
                    {
                        // _GraphItems is replaced by each non-null result. A null result leaves
                        // the previous items in place and writes nothing.
                        _GraphItems.Clear();
                        foreach (SyraLin.syralin.stats.GraphItem gItem in e.Result)
                        {
                            _GraphItems.Add(gItem);
                        }


                        //Generate cached graph file
                        if (MgWebsiteId > 0 && !this.MgFileExist && this._GraphItems.Count > 0)
                        {

                            // The path is built from MgWebsiteId in the same way as in
                            // GettingMovingGraph, so the file checked before the request is the
                            // one written here.
                            string strUploadPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) +
                    "\\SyraLin\\" + "\\GraphCACHE\\MG_ForWebSiteID_" + MgWebsiteId + ".txt";
                            if (!System.IO.File.Exists(strUploadPath))
                            {
                                System.IO.TextWriter tw = new System.IO.StreamWriter(strUploadPath);

                                //Header first 
                                tw.WriteLine("Date, Hr, Tot, Txt1, Txt2, Txt3");

                                foreach (SyraLin.syralin.stats.GraphItem gItem in _GraphItems)
                                {
                                    // Each row holds the short date, the hour, Value2 and Value1.
                                    // Value2 is padded with zeros to four digits. For example, an
                                    // item at hour 14 with Value2 37 and Value1 5 gives "<date>,
                                    // 14, 0037, 5,,". Longer numbers are not cut.
                                    tw.WriteLine(gItem.Date.ToShortDateString() + ", " + gItem.Date.Hour.ToString() + ", " + gItem.Value2.ToString().PadLeft(4, '0') + ", " + gItem.Value1.ToString() + ",,");
                                }
                                tw.Close();
                            }

                        }
                        else
                        {
                            if (MgWebsiteId > 0 && this.MgFileExist && this._GraphItems.Count > 0)
                            {
                                string strUploadPath2 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) +
                        "\\SyraLin\\" + "\\GraphCACHE\\MG_ForWebSiteID_" + MgWebsiteId + ".txt";

                                if (System.IO.File.Exists(strUploadPath2))
                                {
                                    // The second argument opens the file in append mode, so the
                                    // new rows follow the existing ones and no second header is
                                    // written.
                                    System.IO.TextWriter tw1 = new System.IO.StreamWriter(strUploadPath2, true);

                                    foreach (SyraLin.syralin.stats.GraphItem gItem in _GraphItems)
                                    {
                                        tw1.WriteLine(gItem.Date.ToShortDateString() + ", " + gItem.Date.Hour.ToString() + ", " + gItem.Value2.ToString().PadLeft(4, '0') + ", " + gItem.Value1.ToString() + ",,");
                                    }
                                    tw1.Close();

                                }
                            }
                        }

                    }

                    // Opens the graph straight away when the graphs form is waiting for this
                    // website.
                    if (_frmGraphs != null && _frmGraphs.btnMgWebsiteId == MgWebsiteId)
                    {
                        GenerateMovingGraph();
                    }

                    // Cleared before the loop. GettingMovingGraph sets it again, so a nonzero
                    // value at the end check means another website has been started.
                    MgWebsiteId = 0;
                    this.MgFileExist = false;

                    // Requests the next website that has not yet been requested in this pass. The
                    // call sets MgWebsiteId again.
                    for (int xx123 = 0; xx123 < _Client.Websites.Count; xx123++)
                    {
                        // Websites are taken in list order, one per completion, so requests run
                        // one after another. For example, with IDs 3, 7 and 9, the completion for
                        // 3 starts 7, and the completion for 7 starts 9. After 9 completes, three
                        // IDs are recorded and MgWebsiteId stays 0.
                        if (!movingGraphWebsites.Contains(((CSAPIOBJRef.APIObjects.oWebsite)_Client.Websites[xx123]).ID))
                        {
                            GettingMovingGraph(((CSAPIOBJRef.APIObjects.oWebsite)_Client.Websites[xx123]).ID);
                            movingGraphWebsites.Add(((CSAPIOBJRef.APIObjects.oWebsite)_Client.Websites[xx123]).ID);
                            break;
                        }
                    }

                    // Storing currentDate means that the next pass, for websites that already have
                    // a cache file, asks only for data from this point onward.
                    if (movingGraphWebsites.Count == _Client.Websites.Count && MgWebsiteId == 0)
                    {
                        SysRegistry.SetReg("MGLastDate", currentDate.ToString());
                        this.IsMovingGraphDownloading = false;
                        if (_frmGraphs != null && _frmGraphs.btnMgWebsiteId > 0)
                        {
                            // GenerateMovingGraph resets btnMgWebsiteId to 0, so this call happens
                            // only if the earlier call in this handler did not already open the
                            // graph.
                            GenerateMovingGraph();
                        }

                    }
                }
                catch (Exception)
                {
                }

            }
        }
        /// <summary>
        /// Dereferences _frmGraphs without a check, so callers must make sure it is not null. If
        /// the cache file for the selected website exists, it starts StatGraph.exe from the
        /// application folder with the file path as its argument. The selection is reset to 0
        /// whether or not the file existed.
        /// </summary>
        private void GenerateMovingGraph()
        {
            if (_frmGraphs.btnMgWebsiteId > 0)
            {
                string strUploadPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) +
                       "\\SyraLin\\" + "\\GraphCACHE\\MG_ForWebSiteID_" + _frmGraphs.btnMgWebsiteId + ".txt";

                if (File.Exists(strUploadPath))
                {

                    System.Diagnostics.Process.Start(Application.StartupPath + "\\StatGraph.exe", "\"" + strUploadPath);
                }
                _frmGraphs.btnMgWebsiteId = 0;
            }

        }

        /// <summary>
        /// Marshals onto the UI thread, shows the web chat server link as offline and asks the
        /// client to log in to that server again. Exceptions are swallowed.
        /// </summary>
        private void _Client_VisitorChatServerDown()
        {
            if (this.InvokeRequired == true)
            {
                ClientAPI.ClientP.dgVisitorChatServerDown d = new ClientAPI.ClientP.dgVisitorChatServerDown(_Client_VisitorChatServerDown);
                this.Invoke(d, new object[] { });
            }
            else
            {
                try
                {
                    btnWebChatServerStatus.Image = SysImage.ResizeImage(Properties.Resources.server_connection_offline, new Size(8, 8));
                    _Client.ReLoginWebChatServer();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Marshals onto the UI thread and shows the web chat server link as online.
        /// </summary>
        private void _Client_VisitorChatServerOnline()
        {
            if (this.InvokeRequired == true)
            {
                ClientAPI.ClientP.dgVisitorChatServerOnline d = new ClientAPI.ClientP.dgVisitorChatServerOnline(_Client_VisitorChatServerOnline);
                this.Invoke(d, new object[] { });
            }
            else
            {
                try
                {
                    btnWebChatServerStatus.Image = SysImage.ResizeImage(Properties.Resources.server_connection_online, new Size(8, 8));
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Marshals onto the UI thread and shows the web visitor server link as online.
        /// </summary>
        private void _Client_WebVisitorServerOnline()
        {
            if (this.InvokeRequired == true)
            {
                ClientAPI.ClientP.dgWebVisitorServerOnline d = new ClientAPI.ClientP.dgWebVisitorServerOnline(_Client_WebVisitorServerOnline);
                this.Invoke(d, new object[] { });
            }
            else
            {
                try
                {
                    btnWebVisitorServerStatus.Image = SysImage.ResizeImage(Properties.Resources.server_connection_online, new Size(8, 8));
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Marshals onto the UI thread, shows the web visitor server link as offline and asks the
        /// client to log in to that server again.
        /// </summary>
        private void _Client_WebVisitorServerDown()
        {
            if (this.InvokeRequired == true)
            {
                ClientAPI.ClientP.dgWebVisitorServerDown d = new ClientAPI.ClientP.dgWebVisitorServerDown(_Client_WebVisitorServerDown);
                this.Invoke(d, new object[] { });
            }
            else
            {
                try
                {
                    btnWebVisitorServerStatus.Image = SysImage.ResizeImage(Properties.Resources.server_connection_offline, new Size(8, 8));
                    _Client.ReLoginVisitorServer();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Marshals onto the UI thread and shows the account server link as online.
        /// </summary>
        private void _Client_AccountServerOnline()
        {
            if (this.InvokeRequired == true)
            {
                ClientAPI.ClientP.dgAccountServerOnline d = new ClientAPI.ClientP.dgAccountServerOnline(_Client_AccountServerOnline);
                this.Invoke(d, new object[] { });
            }
            else
            {
                try
                {
                    btnAccountServerStatus.Image = SysImage.ResizeImage(Properties.Resources.server_connection_online, new Size(8, 8));
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Nothing is done while the application is closing. Otherwise the call is moved to the UI
        /// thread with Invoke and then returns, so the body runs once, on that thread, and a
        /// failing Invoke is ignored. Unless the session was taken over by a login elsewhere, it
        /// disables the task buttons, clears the menu, B2B and operator tree items, and marks chat
        /// users offline. It then reconnects with the presence the user last had.
        /// </summary>
        private void _Client_ServerDown()
        {
            if (this.SyraLinClosing == false)
            {

                if (this.InvokeRequired == true)
                {
                    try
                    {
                        ClientAPI.ClientP.dgAccountServerDown d = new ClientAPI.ClientP.dgAccountServerDown(_Client_ServerDown);
                        this.Invoke(d, new object[] { });
                    }
                    catch
                    {
                    }
                    return;
                }
                isSyraLinReconnecting = false;
                if (!LoginFromAnotherLocation)
                {
                    btnQuickTasks.Enabled = false;
                    btnQTask_PaidFeatures.Enabled = false;
                    btnLogout.Enabled = false;

                    ClearSyraLinSTATMenuItems();
                    ClearSyraLinB2BItems();
                    ClearOperatorsFromTree(null);
                    ChangeMediumStatus(Objects.TreeItem.Item_Type.ChatUsr, Medium_Status.Offline);
                    btnAccountServerStatus.Image = SysImage.ResizeImage(Properties.Resources.server_connection_offline, new Size(8, 8));
                    LoginFromAnotherLocation = false;
                    _Client.ReLoginAccountServer(_MyStatus);
                }
            }
        }
    }
}
