/*
 * Drives the main window's sign-in panel and the state of the window around it. The login button
 * saves the entered credentials and options to Settings and starts a connection.
 * HandleSyraLinLoginSuccess and HandleSyraLinLoginFailureOrDisconnect then swap between the login
 * panel and panelMain and enable or disable the menu buttons. Remembered logins are kept in two
 * parallel pipe-separated registry values, where an address and its encrypted password share the
 * same index. The same partial class also removes chat request boxes, clears the visitor and tree
 * views, and resizes the window when the view mode changes. It also opens visitor URLs from the
 * activity grid, but only after IsWebAddress accepts them.
 */
#define TRACE
#define DEBUG
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Web;
using System.Xml.Serialization;

using agsXMPP;
using agsXMPP.Xml.Dom;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;
using SyraLin.UserControls;
using System.Runtime.InteropServices;
using System.Deployment.Application;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using Keyoti.RapidSpell;

namespace SyraLin
{
    public partial class frmMainhWnd : DevComponents.DotNetBar.Office2007Form
    {
        #region Dispose Forms

        #region Chat Request Grid Item Removal
        /// <summary>
        /// Removes Chat Request From UserChat Request(s) Grid View
        /// </summary>
        public void RemoveChatRequest_FromGrid(oChatRequest objItem)
        {
            // Callers on a worker thread are sent back through Invoke. This runs the same method
            // synchronously on the UI thread, because controls may only be touched from the thread
            // that created them.
            if (InvokeRequired)
            {
                RemoveChat_FromGrid_BG x = new RemoveChat_FromGrid_BG(RemoveChatRequest_FromGrid);
                this.Invoke(x, new object[] { objItem });
            }
            else
            {
                try
                {
                    // A null request is ignored, and control returns quietly through the
                    // finally-free try block.
                    if (objItem == null)
                    {
                        return;
                    }

                    // Set only when a matching box was found and removed from the panel, so the
                    // relayout and the empty-panel switch run only after a real removal.
                    bool boolRemove = false;

                    if (_listChatRequestUserControls != null)
                    {
                        for (int i = 0; i < _listChatRequestUserControls.Count; i++)
                        {
                            // Keys and session IDs are compared as strings, so the match works
                            // whatever types the list key and Help_Session_ID hold.
                            if (_listChatRequestUserControls.GetKey(i).ToString() == objItem.Help_Session_ID.ToString())
                            {
                                _listChatRequestUserControls.RemoveAt(i);

                                // The list entry and the on-screen box are separate objects, so
                                // the panel is searched by the same session ID. Every child
                                // control is cast to ctlChatRequestBox, which means the panel is
                                // expected to hold only those boxes.
                                for (int r = 0; r < panelChatRequestContainer.Controls.Count; r++)
                                {
                                    if (((ctlChatRequestBox)panelChatRequestContainer.Controls[r]).ChattingUserRequest.Help_Session_ID == objItem.Help_Session_ID)
                                    {
                                        ((ctlChatRequestBox)panelChatRequestContainer.Controls[r]).StopNotifyTimer();
                                        // StopNotifyTimer runs first, so the removed box does not
                                        // keep notifying after it leaves the panel.
                                        panelChatRequestContainer.Controls.RemoveAt(r);
                                        boolRemove = true;
                                        break;
                                    }
                                }

                                // Only the first list entry with this session ID is handled; the
                                // outer loop ends here whether or not a box was found.
                                break;
                            }
                        }

                        if (boolRemove)
                        {
                            // Re-arrange all the chat request items that are in the Chat Request Panel after the object removal
                            for (int i = 0; i < panelChatRequestContainer.Controls.Count; i++)
                            {
                                if (((ctlChatRequestBox)panelChatRequestContainer.Controls[i]) != null)
                                {
                                    // Both branches give the same top, Height*i + 5. For example,
                                    // with a box height of 60, index 0 sits at 5, index 1 at 65
                                    // and index 2 at 125, which closes the gap left by the removed
                                    // box.
                                    if (i == 0)
                                    {
                                        ((ctlChatRequestBox)panelChatRequestContainer.Controls[i]).SetBounds(((ctlChatRequestBox)panelChatRequestContainer.Controls[i]).Left, 5, ((ctlChatRequestBox)panelChatRequestContainer.Controls[i]).Width, ((ctlChatRequestBox)panelChatRequestContainer.Controls[i]).Height);
                                    }
                                    else
                                    {
                                        ((ctlChatRequestBox)panelChatRequestContainer.Controls[i]).SetBounds(((ctlChatRequestBox)panelChatRequestContainer.Controls[i]).Left, (((ctlChatRequestBox)panelChatRequestContainer.Controls[i]).Height * (i + 1)) - ((ctlChatRequestBox)panelChatRequestContainer.Controls[i]).Height + 5, ((ctlChatRequestBox)panelChatRequestContainer.Controls[i]).Width, ((ctlChatRequestBox)panelChatRequestContainer.Controls[i]).Height);
                                    }
                                }
                            }

                            // When the last request is gone, clicking btnSyraLinPanel switches
                            // the view away from the empty request panel.
                            if (panelChatRequestContainer.Controls.Count <= 0)
                            {
                                btnSyraLinPanel.RaiseClick();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception during removal or relayout is swallowed, so the caller never
                    // sees a failure.
                    ex.ToString();
                }
            }
        }
        #endregion

        #endregion

        #region Button Login / Cancel & Misc Handling
        /// <summary>
        /// Picking a remembered address fills the password box from the csLoginPasswords entry at
        /// the same index. For example, csLogins "a|b" with csLoginPasswords "p1|p2" means choosing
        /// index 1 decrypts "p2". An index past the end of the password list throws and is silently
        /// ignored.
        /// </summary>
        private void txtUserLoginEmail_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] arrayusers = null;

            try
            {
                arrayusers = SysRegistry.GetReg("csLoginPasswords", "").ToString().Split(Convert.ToChar("|"));

                txtUserLoginPassword.Text = Encrypt.decrypt(arrayusers[txtUserLoginEmail.SelectedIndex].ToString());
            }
            catch { }
        }

        /// <summary>
        /// Clears and Resets User Name / Password
        /// Resets Login Panel
        /// </summary>
        private void HandleLoginPanel()
        {
            // Every time the panel is shown, the away flag is cleared and focus goes to the
            // address box.
            Settings.boolSyraLinAway = false;

            this.ActiveControl = txtUserLoginEmail;

            if (Settings.boolRememberMe)
            {
                // With Remember Me on, the drop-down is rebuilt from the csLogins registry value,
                // and the last saved username and password are put back in the text boxes.
                txtUserLoginEmail.Items.Clear();

                txtUserLoginEmail.Text = Settings.strSyraLinUsername;
                txtUserLoginPassword.Text = Settings.strSyraLinPassword;

                string[] arrayusers = null;
                string[] arraypasswords = null;

                arrayusers = SysRegistry.GetReg("csLogins", "").ToString().Split(Convert.ToChar("|"));
                arraypasswords = SysRegistry.GetReg("csLoginPasswords", "").ToString().Split(Convert.ToChar("|"));

                for (int i = 0; i < arrayusers.Length; i++)
                {
                    // Splitting an empty registry value yields one empty string, so blank entries
                    // are skipped rather than added as empty items.
                    if (arrayusers[i].Trim().Length > 0)
                    {
                        txtUserLoginEmail.Items.Add(arrayusers[i]);
                    }
                }

                chkRememberMe.Checked = true;
            }
            else
            {
                // With Remember Me off, both boxes are blanked, so no stored credentials appear on
                // the panel.
                txtUserLoginEmail.Text = "";
                txtUserLoginPassword.Text = "";
                chkRememberMe.Checked = false;
            }

            if (Settings.SyraLinConnectOnStartup)
            {
                chkLoginAtStart.Checked = true;
            }
            else
            {
                chkLoginAtStart.Checked = false;
            }

            // The menu stays disabled while the login panel is up, and HandleSyraLinLoginSuccess
            // enables it again.
            DisableMenuItems();
        }

        private void HandleSyraLinLoginSuccess()
        {
            // The login button stays disabled while connected, and
            // HandleSyraLinLoginFailureOrDisconnect is what enables it again.
            EnableMenuItems();
            btnCSLogin.Enabled = false;
            
            // The login panel is undocked and shrunk instead of hidden, and panelMain is brought
            // above it. HandleSyraLinLoginFailureOrDisconnect restores it by docking it to Fill
            // again.
            panelLogin.Dock = System.Windows.Forms.DockStyle.None;
            panelLogin.SetBounds(50, 50, 50, 50);
            panelLogin.SendToBack();
            panelMain.BringToFront();
            btnCSCancelLogin.Visible = false;
        }

        private void HandleSyraLinLoginFailureOrDisconnect()
        {
            // Undoes HandleSyraLinLoginSuccess: the menu is disabled, the button is reset to its
            // idle "Sign In" state, and the login panel is docked to Fill over the main panel
            // again.
            DisableMenuItems();
            btnCSLogin.Enabled = true;
            btnCSLogin.Text = "Sign In";
            btnCSLogin.Refresh();

            panelLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            btnCSCancelLogin.Visible = false;
            
            // The check boxes are reloaded from Settings, so their shown state matches the stored
            // options after a disconnect.
            if (Settings.SyraLinConnectOnStartup)
            {
                chkLoginAtStart.Checked = true;
            }
            else
            {
                chkLoginAtStart.Checked = false;
            }

            if (Settings.boolRememberMe)
            {
                chkRememberMe.Checked = true;
            }
            else
            {
                chkRememberMe.Checked = false;
            }
            
            // Force stop the stats / graph update logic
            if (_frmFeaturesOnDemandController != null)
            {
                // The features and settings windows are closed and their fields nulled, so
                // whatever code opens them next has to create fresh instances.
                _frmFeaturesOnDemandController.Close();
                _frmFeaturesOnDemandController = null;
            }

            if (frmSettingsWnd != null)
            {
                frmSettingsWnd.Close();
                frmSettingsWnd = null;
            }
            
            txtCallbackMessage.Text = "";

            // All three server indicators are reset to the offline image, scaled to 8x8 pixels.
            btnWebChatServerStatus.Image = SysImage.ResizeImage(SyraLin.Properties.Resources.server_connection_offline, new System.Drawing.Size(8, 8));
            btnAccountServerStatus.Image = SysImage.ResizeImage(SyraLin.Properties.Resources.server_connection_offline, new System.Drawing.Size(8, 8));
            btnWebVisitorServerStatus.Image = SysImage.ResizeImage(SyraLin.Properties.Resources.server_connection_offline, new System.Drawing.Size(8, 8));
        }

        /// <summary>
        /// Disables all of the Menu Items.
        /// </summary>
        private void DisableMenuItems()
        {
            try
            {
                // btnAdminMessage is hidden here, but EnableMenuItems does not make it visible
                // again, so it stays hidden after sign-in until other code shows it.
                btnAdminMessage.Visible = false;
                btnMenuView.Enabled = false;
                btnMainSortContacts.Enabled = false;
                btnLogout.Enabled = false;

                btnGlobalAddBuddy.Enabled = false;
                
                BtnSetGlobalStatus.Enabled = false;
                
                btnGlobalStatus.Enabled = false;
                
                btnSettings.Enabled = false;
                
                btnQTask_SiteHTML.Enabled = false;
                
                btnQTask_ConferenceRooms.Enabled = false;
                
                btnQTask_Operators.Enabled = false;
                
                btnQTask_FreeFeatures.Enabled = false;
                
                btnQTask_PaidFeatures.Enabled = false;

                btnQTask_Stats.Enabled = false;
            }
            catch
            { }
        }

        /// <summary>
        /// Enables all of the Menu Items.
        /// </summary>
        private void EnableMenuItems()
        {
            // Turns on the buttons that DisableMenuItems turned off, except btnAdminMessage. Any
            // exception is swallowed, so a failure part way leaves the later buttons unchanged.
            try
            {
                btnMainSortContacts.Enabled = true;
                btnSettings.Enabled = true;
                btnLogout.Enabled = true;
                
                btnGlobalAddBuddy.Enabled = true;
                
                BtnSetGlobalStatus.Enabled = true;
                
                btnGlobalStatus.Enabled = true;

                btnMenuView.Enabled = true;

                btnQTask_Stats.Enabled = true;

                btnQTask_SiteHTML.Enabled = true;
                
                btnQTask_ConferenceRooms.Enabled = true;

                btnQTask_Operators.Enabled = true;
                
                btnQTask_FreeFeatures.Enabled = true;
                
                btnQTask_PaidFeatures.Enabled = true;

                btnQTask_Stats.Enabled = true;
            }
            catch
            { }
        }

        /// <summary>
        /// Saves the Login Settings and Connects To SyraLin
        /// </summary>
        private void btnCSLogin_Click(object sender, EventArgs e)
        {
            // Empty boxes do not overwrite the saved username or password, so the check below can
            // still pass with values left over from an earlier save.
            if (txtUserLoginEmail.Text != "")
            {
                Settings.strSyraLinUsername = txtUserLoginEmail.Text.Trim();
            }

            if (txtUserLoginPassword.Text != "")
            {
                Settings.strSyraLinPassword = txtUserLoginPassword.Text.Trim();
            }

            if (chkLoginIamFirewalled.Checked)
            {
                Settings.mIamFirewalled = true;
            }
            else
            {
                Settings.mIamFirewalled = false;
            }

            // The first Save stores the credentials and firewall flag before validation, so they
            // are kept even when sign-in is refused by the empty-field check.
            Settings.Save();

            // Both the username and the password must be non-blank after trimming, otherwise a
            // message is shown and no connection is attempted.
            if (Settings.strSyraLinUsername.Trim().Length <= 0 || Settings.strSyraLinPassword.Trim().Length <= 0)
            {
                MessageBoxEx.EnableGlass = false;
                MessageBoxEx.Show("Your SyraLin Username and/or Password CAN NOT be empty.\r\nPlease try again.");
                return;
            }
            
            if (chkLoginAtStart.Checked)
            {
                Settings.SyraLinConnectOnStartup = true;
            }
            else
            {
                Settings.SyraLinConnectOnStartup = false;
            }

            // A second Save stores the sign-in-at-start choice, which is set only after validation
            // passes.
            Settings.Save();

            // The button is disabled and relabelled before the connect call. Refresh repaints it
            // at once, so "Signing In..." shows while mnuSyraLinConnect_Click runs.
            btnCSLogin.Enabled = false;
            btnCSLogin.Text = "Signing In...";
            btnCSLogin.Refresh();

            mnuSyraLinConnect_Click(null, null);

            try
            {
                // Remember Me is handled after the connect call. The registry update is wrapped in
                // a try block that swallows errors, so a failed write never affects sign-in.
                if (chkRememberMe.Checked)
                {
                    if (SysRegistry.GetReg("csLogins", "").ToString().Length > 0)
                    {
                        bool isNewLogin = true;

                        string[] arrayusers = null;
                        string[] arraypasswords = null;

                        arrayusers = SysRegistry.GetReg("csLogins", "").ToString().Split(Convert.ToChar("|"));
                        arraypasswords = SysRegistry.GetReg("csLoginPasswords", "").ToString().Split(Convert.ToChar("|"));

                        for (int i = 0; i < arrayusers.Length; i++)
                        {
                            // Addresses are matched without regard to case. An address that is
                            // already remembered leaves both registry values as they are,
                            // including its stored password entry.
                            if (arrayusers[i].ToLower() == txtUserLoginEmail.Text.ToLower())
                            {
                                isNewLogin = false;
                            }
                        }

                        if (isNewLogin)
                        {
                            string CSLogins = "";
                            string CSPassLogins = "";

                            // Rebuilds both pipe-separated strings from the split arrays, then
                            // appends the new address and its encrypted password. For example,
                            // csLogins "a|b" becomes "a|b|c", which keeps the two lists aligned by
                            // index.
                            for (int i = 0; i < arrayusers.Length; i++)
                            {
                                if (i == 0)
                                {
                                    CSLogins = arrayusers[i];
                                    CSPassLogins = arraypasswords[i];
                                }
                                else
                                {
                                    CSLogins += "|" + arrayusers[i];
                                    CSPassLogins += "|" + arraypasswords[i];
                                }
                            }

                            CSLogins += "|" + txtUserLoginEmail.Text;
                            CSPassLogins += "|" + Encrypt.encrypt(txtUserLoginPassword.Text);

                            SysRegistry.SetReg("csLogins", CSLogins);
                            SysRegistry.SetReg("csLoginPasswords", CSPassLogins);
                        }
                    }
                    else
                    {
                        // With no remembered logins yet, both registry values are started with a
                        // single entry, so there is no leading separator.
                        SysRegistry.SetReg("csLogins", txtUserLoginEmail.Text);
                        SysRegistry.SetReg("csLoginPasswords", Encrypt.encrypt(txtUserLoginPassword.Text));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disconnect From SyraLin Server and return to Login Panel
        /// </summary>
        private void btnCSCancelLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // Disconnects first, then logs out, then resets the panel and finally restores the
                // login panel. An exception at any step skips the remaining steps.
                mnuSyraLinDisconnect_Click(null, null);

                btnLogout_Click(null, null);
                HandleLoginPanel();
                HandleSyraLinLoginFailureOrDisconnect();
            }
            catch
            {
            }
        }

        private void chkLoginAtStart_Click(object sender, EventArgs e)
        {
            
        }
        
        private void chkRememberMe_Click(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Stores the Remember Me choice in the Settings
        /// </summary>
        private void chkRememberMe_CheckedChangedEx(object sender, CheckBoxXChangeEventArgs e)
        {
            // Only updates the value held in Settings. In this code, Settings.Save is called only
            // from btnCSLogin_Click, which stores it.
            if (chkRememberMe.Checked)
            {
                Settings.boolRememberMe = true;
            }
            else
            {
                Settings.boolRememberMe = false;
            }
        }

        /// <summary>
        /// Login When SyraLin Application Is Started
        /// </summary>
        private void chkLoginAtStart_CheckedChangedEx(object sender, CheckBoxXChangeEventArgs e)
        {
            // Same as for Remember Me: the value reaches storage only when btnCSLogin_Click calls
            // Settings.Save.
            if (chkLoginAtStart.Checked)
            {
                Settings.SyraLinConnectOnStartup = true;
            }
            else
            {
                Settings.SyraLinConnectOnStartup = false;
            }
        }
        /// <summary>
        /// Reuses the one account-creation window held in objAccountCreate. A new
        /// frmAccountCreation is built when there is none, or when Show throws, for example on a
        /// form that was already disposed.
        /// </summary>
        private void linkCreateSyraLinAccount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (objAccountCreate == null)
            {
                objAccountCreate = new frmAccountCreation(true, this);
                objAccountCreate.Show();
            }
            else
            {
                try
                {
                    objAccountCreate.Show();
                }
                catch
                {
                    objAccountCreate = null;

                    objAccountCreate = new frmAccountCreation(true, this);
                    objAccountCreate.Show();
                }
            }
        }

        private void linkLabel_ForgotPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A password reset needs an address, so a blank box shows a prompt and moves focus
            // back to the address box.
            if (txtUserLoginEmail.Text.Trim().Length <= 0)
            {
                MessageBoxEx.EnableGlass = false;
                MessageBoxEx.Show("Please enter a SyraLin Email Login before attempting to retrieve a forgotten password.");
                txtUserLoginEmail.Focus();
                return;
            }
            
            try
            {
                // The account service client is created on first use and then kept in
                // _AccountServices for later calls.
                if (_AccountServices == null)
                {
                    _AccountServices = new SyraLin.syralin.accountservices.Index();
                }
                _AccountServices.ForgotPassword(txtUserLoginEmail.Text);
                
                MessageBoxEx.EnableGlass = false;
                // The confirmation appears only when ForgotPassword returns without throwing. Any
                // failure is swallowed, and the user sees no message.
                MessageBoxEx.Show("Your password has been emailed to: " + txtUserLoginEmail.Text);
            }
            catch { }
        }

        public void SetLoginPanelUsernamePass(string username, string password)
        {
            txtUserLoginEmail.Text = username;
            txtUserLoginPassword.Text = password;
        }

        public void EnableLogin(bool Enabled)
        {
            // Enabling or disabling the whole panel affects every input on it together.
            panelLogin.Enabled = Enabled;
        }

        public void DisposeAcctCreate()
        {
            try
            {
                if (objAccountCreate != null)
                {
                    objAccountCreate.Dispose();
                }
            }
            catch { }

            // The reference is cleared even when Dispose throws, so
            // linkCreateSyraLinAccount_LinkClicked builds a new form next time.
            objAccountCreate = null;
        }
        #endregion

        /// <summary>
        /// Copies the password on every validation, including when it is empty, so Settings always
        /// matches the box.
        /// </summary>
        private void txtUserLoginPassword_Validated(object sender, EventArgs e)
        {
            Settings.strSyraLinPassword = txtUserLoginPassword.Text;
        }

        private void txtUserLoginEmail_Validated(object sender, EventArgs e)
        {
            // An empty address is accepted here. The emptiness check in btnCSLogin_Click handles
            // that case instead.
            if (txtUserLoginEmail.Text == "") return;

            // Only an address that passes Globals.IsEmail is copied to Settings. Otherwise a
            // warning is shown, the text is selected for correction, and the stored username stays
            // as it was.
            if (Globals.IsEmail(txtUserLoginEmail.Text))
            {
                Settings.strSyraLinUsername = txtUserLoginEmail.Text;
            }
            else
            {
                MessageBoxEx.EnableGlass = false;
                MessageBoxEx.Show("Your SyraLin username should be in the form of an email address.", "Invalid Username!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtUserLoginEmail.Focus();
                txtUserLoginEmail.SelectAll();
                return;
            }
        }

        private void HandlePrivateLabeling()
        {
            // Black is treated as meaning no custom colour, so only the colour scheme is applied.
            // Any other FormColor is passed on as the tint.
            if (clPrivateLabelSettings.FormColor != System.Drawing.Color.Black)
            {
                clFormPainter.ChangeFormColor(this as Office2007Form, clPrivateLabelSettings.FormColorScheme, clPrivateLabelSettings.FormColor);
            }
            else
            {
                clFormPainter.ChangeFormColor(this as Office2007Form, clPrivateLabelSettings.FormColorScheme);
            }

            this.Icon = clPrivateLabelSettings.CompanyIcon;

            notifyIcon1.Icon = clPrivateLabelSettings.CompanyIcon;

            picLoginLogo.BackgroundImage = clPrivateLabelSettings.CompanyLoginSplashImage;

            btnMainMenu.Image = clPrivateLabelSettings.CompanyMainMenuLogoImage;

            this.Text = clPrivateLabelSettings.ShortCompanyName;

            // The tray icon's balloon text and tooltip, and the login labels below, all take the
            // short name from clPrivateLabelSettings, so none of them carry a fixed product name.
            notifyIcon1.BalloonTipText = "Double Click To Show " + clPrivateLabelSettings.ShortCompanyName;
            notifyIcon1.BalloonTipTitle = clPrivateLabelSettings.ShortCompanyName + " " + Application.ProductVersion;
            notifyIcon1.Text = clPrivateLabelSettings.ShortCompanyName + " " + Application.ProductVersion;

            chkLoginAtStart.Text = "Sign In When " + clPrivateLabelSettings.ShortCompanyName + " Starts";
            linkLabel_ForgotPassword.Text = "Forgot your " + clPrivateLabelSettings.ShortCompanyName + " Password?";
            linkCreateSyraLinAccount.Text = "Create a " + clPrivateLabelSettings.ShortCompanyName + " Account";
            lblLoginEmailAddress.Text = clPrivateLabelSettings.ShortCompanyName + " Login Email Address:";
            lblLoginPassword.Text = clPrivateLabelSettings.ShortCompanyName + " Login Password:";
        }

        public void DestroyfrmBrowserQuickInfo()
        {
        }

        /// <summary>
        /// Resizes the window to the stored size for the current view mode while keeping it on
        /// screen. The edge it was docked against, or the nearer side, decides where the new width
        /// is anchored.
        /// </summary>
        private void SetLocation_OnViewChange()
        {
            try
            {
                Rectangle mRect = new Rectangle();

                if (Settings.SyraLin_View_Mode == VIEW_MODE.SYRALIN_GRID_VIEW)
                {
                    // A window flush with the screen's right edge stays flush. For example, with a
                    // right edge at 1920 and a grid width of 756, X becomes 1164.
                    if (Screen.FromControl(this).Bounds.Right == this.Right)
                    {
                        mRect.X = Screen.FromControl(this).Bounds.Right - Settings.GridViewSize.Width;
                        this.SetBounds(mRect.X, this.Location.Y, Settings.GridViewSize.Width, this.Height);
                    }
                    else if (Screen.FromControl(this).Bounds.Left == this.Left)
                    {
                        this.SetBounds(Screen.FromControl(this).Bounds.Left, this.Location.Y, Settings.GridViewSize.Width, this.Height);
                    }
                    else
                    {
                        // Screen.Bounds.Width / 2 is used as the midpoint. The tests check whether
                        // the window, at the new width, would lie in the left half when measured
                        // from its left edge or from its right edge.
                        if (this.Left + Settings.GridViewSize.Width < Screen.FromControl(this).Bounds.Width / 2)
                        {
                            if (this.Right - Settings.GridViewSize.Width < Screen.FromControl(this).Bounds.Width / 2)
                            {
                                // Both sides fall in the left half, so the left edge is kept. X
                                // only decides whether to snap to the screen's left edge, and the
                                // width is GridViewSize.Width either way.
                                mRect.X = this.Left + Settings.GridViewSize.Width - this.Width;

                                if (mRect.X <= Screen.FromControl(this).Bounds.Left)
                                {
                                    this.SetBounds(Screen.FromControl(this).Bounds.Left, this.Location.Y, Settings.GridViewSize.Width, this.Height);
                                }
                                else
                                {
                                    this.SetBounds(this.Left, this.Location.Y, Settings.GridViewSize.Width, this.Height);
                                }
                            }
                            else
                            {
                                // The right edge is kept (X = Right - width). X is then clamped,
                                // so the window does not pass the screen's left or right edge.
                                mRect.X = this.Right - Settings.GridViewSize.Width;

                                if (mRect.X <= Screen.FromControl(this).Bounds.Left)
                                {
                                    this.SetBounds(Screen.FromControl(this).Bounds.Left, this.Location.Y, Settings.GridViewSize.Width, this.Height);
                                }
                                else if ((mRect.X + Settings.GridViewSize.Width) >= Screen.FromControl(this).Bounds.Right)
                                {
                                    this.SetBounds(Screen.FromControl(this).Bounds.Right - Settings.GridViewSize.Width, this.Location.Y, Settings.GridViewSize.Width, this.Height);
                                }
                                else
                                {
                                    this.SetBounds(mRect.X, this.Location.Y, Settings.GridViewSize.Width, this.Height);
                                }
                            }
                        }
                        else
                        {
                            mRect.X = this.Right - Settings.GridViewSize.Width;

                            if (mRect.X <= Screen.FromControl(this).Bounds.Left)
                            {
                                this.SetBounds(Screen.FromControl(this).Bounds.Left, this.Location.Y, Settings.GridViewSize.Width, this.Height);
                            }
                            else if ((mRect.X + Settings.GridViewSize.Width) >= Screen.FromControl(this).Bounds.Right)
                            {
                                this.SetBounds(Screen.FromControl(this).Bounds.Right - Settings.GridViewSize.Width, this.Location.Y, Settings.GridViewSize.Width, this.Height);
                            }
                            else
                            {
                                this.SetBounds(mRect.X, this.Location.Y, Settings.GridViewSize.Width, this.Height);
                            }
                        }
                    }

                    // Grid view starts with the visitor info panel collapsed. Its splitter is
                    // placed 150 pixels above the bottom, with a minimum panel height of 189 for
                    // when it is expanded.
                    splitContainerQuickBrowserInfo.SplitterDistance = this.Height - 150;
                    splitContainerQuickBrowserInfo.Panel2MinSize = 189;
                    splitContainerQuickBrowserInfo.Panel2Collapsed = true;

                    // Grid view needs a minimum of 756x649, and the IM view below a minimum of
                    // 318x679.
                    this.MinimumSize = new Size(756, 649);
                }
                else
                {
                    
                    // The minimum size is lowered before the bounds are set, so the narrower IM
                    // width is not blocked by the grid view's larger minimum.
                    this.MinimumSize = new Size(318, 679);

                    if (Screen.FromControl(this).Bounds.Right == this.Right)
                    {
                        mRect.X = Screen.FromControl(this).Bounds.Right - Settings.IMViewSize.Width;
                        this.SetBounds(mRect.X, this.Location.Y, Settings.IMViewSize.Width, this.Height);
                    }
                    else if (Screen.FromControl(this).Bounds.Left == this.Left || this.Left.ToString().IndexOf("-") > -1)
                    {
                        this.SetBounds(Screen.FromControl(this).Bounds.Left, this.Location.Y, Settings.IMViewSize.Width, this.Height);
                    }
                    else
                    {
                        // Unlike the grid branch, the IM view does not clamp X to the screen edges
                        // after keeping the left or right edge.
                        if (this.Left + Settings.IMViewSize.Width < Screen.FromControl(this).Bounds.Width / 2)
                        {
                            if (this.Right - Settings.IMViewSize.Width < Screen.FromControl(this).Bounds.Width / 2)
                            {
                                this.SetBounds(this.Left, this.Location.Y, Settings.IMViewSize.Width, this.Height);
                            }
                            else
                            {
                                mRect.X = this.Right - Settings.IMViewSize.Width;
                                this.SetBounds(mRect.X, this.Location.Y, Settings.IMViewSize.Width, this.Height);
                            }
                        }
                        else
                        {
                            mRect.X = this.Right - Settings.IMViewSize.Width;
                            this.SetBounds(mRect.X, this.Location.Y, Settings.IMViewSize.Width, this.Height);
                        }
                    }
                }

                toolStripMediumStatus.Refresh();
            }
            catch (Exception ex)
            {
                // Layout errors are swallowed, so a failure leaves the window at whatever bounds
                // it had reached.
                ex.ToString();
            }
        }

        #region TreeView & DataGrid Handling
        /// <summary>
        /// Removes the Main Tree View (treeItems) Nodes from the Tree View.
        /// </summary>
        protected void RemoveMainNodeItems()
        {
            // Removes every top-level node except the one titled "Contacts". After each removal
            // the method calls itself, which rescans the node collection from the start.
            try
            {
                // remove all the main nodes
                lock (treeItems)
                {
                    // Go through each of the menu tree main nodes.
                    foreach (Crownwood.DotNetMagic.Controls.Node tMainNode in treeItems.Nodes)
                    {
                        try
                        {
                            if (tMainNode.Text != "Contacts")
                            {
                                // SuspendLayout and ResumeLayout surround each single removal, so
                                // the tree lays out once per removed node.
                                treeItems.SuspendLayout();
                                tMainNode.Remove();
                                treeItems.ResumeLayout();
                                RemoveMainNodeItems();
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Removes The DataGrid View Grids
        /// </summary>
        protected void RemoveGridViewItems()
        {
            // Clears both visitor grids. It also wipes the details panel and collapses it, so no
            // stale visitor stays on view, but only when that panel exists.
            try
            {
                dgSiteActivity.SuspendLayout();
                dgSiteActivity.Rows.Clear();
                dgSiteActivity.Refresh();
                dgSiteActivity.ResumeLayout();

                dgCallBack.SuspendLayout();
                dgCallBack.Rows.Clear();
                dgCallBack.Refresh();
                dgCallBack.ResumeLayout();

                if (_GridVisitorInfoPanel != null)
                {
                    _GridVisitorInfoPanel.ClearVisitorDetails();

                    if (!splitContainerQuickBrowserInfo.Panel2Collapsed)
                    {
                        splitContainerQuickBrowserInfo.Panel2Collapsed = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checks if the Browser window exists in the List View Data Grid
        /// </summary>
        private bool BrowserExists_InGridView(int row_id)
        {
            // Exists becomes true just before the loop breaks. Any exception, such as a row with
            // no colRowID value, therefore returns false.
            bool Exists = false;

            try
            {
                if (dgSiteActivity.Rows.Count > 0 && dgSiteActivity.ColumnCount > 0)
                {
                    foreach (DataGridViewRow dr in dgSiteActivity.Rows)
                    {
                        // The row ID is compared as text with the cell value, so the cell's own
                        // type does not matter.
                        if (dr.Cells["colRowID"].Value.ToString() == row_id.ToString())
                        {
                            Exists = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

            return Exists;
        }

        /// <summary>
        /// Only lets absolute http / https addresses be handed to the shell
        /// </summary>
        private static bool IsWebAddress(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        private void dgSiteActivity_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only visible rows are considered. The selected-row branch currently takes no
                // action.
                if (e.RowIndex > -1 && dgSiteActivity.Rows[e.RowIndex].Visible == true)
                {
                    if (dgSiteActivity.Rows[e.RowIndex].Selected == true)
                    {
                    }
                }
            }
            catch
            {
            }
        }

        private void InfoPanel_OnChatRequest(object sender, EventArgs e)
        {
            try
            {
                // The visitor comes from the first selected row. With nothing selected, indexing
                // SelectedRows throws and the request is dropped by the catch.
                if (dgSiteActivity.SelectedRows != null)
                {
                    CSAPIOBJRef.APIObjects.oWebVisitor obj = (CSAPIOBJRef.APIObjects.oWebVisitor)dgSiteActivity.SelectedRows[0].Cells["colActivityVisitorVar"].Value;

                    foreach (oProject prTmp in Settings.SyraLin_Projects)
                    {
                        // The visitor's Site_Name is matched against each project's DisplayName.
                        // The first match supplies the project and site IDs for ActivateChat, and
                        // later matches are ignored.
                        if (prTmp.DisplayName == obj.Site_Name)
                        {
                            ActivateChat(obj.Id, prTmp.ProjectId, access_chat.oInterface.WebVisitor, prTmp.SiteId);
                            break;
                        }
                    }
                }
            }
            catch { }
        }

        private void dgSiteActivity_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
        }
        
        /// <summary>
        /// Shows Computer Location, When CLicking On GeoIPLocator Cell Column
        /// </summary>
        private void dgSiteActivity_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Each row's Tag holds its oWebVisitor. Header clicks, where an index is -1, and
                // rows without a Tag are ignored.
                if (e.RowIndex > -1 && e.ColumnIndex > -1 && dgSiteActivity.Rows[e.RowIndex].Tag != null)
                {
                    CSAPIOBJRef.APIObjects.oWebVisitor eCurrentItem = (CSAPIOBJRef.APIObjects.oWebVisitor)dgSiteActivity.Rows[e.RowIndex].Tag;

                    switch (dgSiteActivity.Columns[e.ColumnIndex].Name)
                    {
                        // The location column opens frmWebExplorer on a lookup page, with the
                        // visitor's IP appended to the query string. Each double-click assigns a
                        // new window to _frmBrowser.
                        case "dataGridViewImageColumn1":
                            // Launch the Geographical Information Viewer
                            _frmBrowser = new frmWebExplorer("http://www.visitor-lookup.example/GeoIPLocator.aspx?ip=" + eCurrentItem.IP);
                            _frmBrowser.Show();

                            break;

                        case "colCurrentUrl":
                            // URLs go to the shell only after IsWebAddress accepts them, so the
                            // default browser opens only http or https addresses.
                            if (IsWebAddress(eCurrentItem.CurrentURL))
                            {
                                Process.Start(eCurrentItem.CurrentURL);
                            }
                            break;
                        
                        case "colReferralURL":
                            // The referrer is opened only when it is non-empty and is an http or
                            // https address.
                            if (eCurrentItem.ReferringURL.Length > 0 && eCurrentItem.ReferringURL.Length > 0 && IsWebAddress(eCurrentItem.ReferringURL))
                            {
                                Process.Start(eCurrentItem.ReferringURL);
                            }
                            break;
                    }

                    eCurrentItem = null;
                }
            }
            catch
            { }
        }
        
        private void dgSiteActivity_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Unlike the double-click handler, this one reads the URL from the first selected
                // row, not from e.RowIndex. With no selection, the indexing throws and the click
                // is ignored.
                switch (dgSiteActivity.Columns[e.ColumnIndex].Name)
                {
                    case "colCurrentUrl":
                        if (dgSiteActivity.SelectedRows[0].Cells["colCurrentUrl"].Value != null && !string.IsNullOrEmpty(dgSiteActivity.SelectedRows[0].Cells["colCurrentUrl"].Value.ToString()))
                        {
                            if ((dgSiteActivity.SelectedRows[0].Cells["colCurrentUrl"].Value.ToString().IndexOf("www.") > -1 || dgSiteActivity.SelectedRows[0].Cells["colCurrentUrl"].Value.ToString().IndexOf("http") > -1) && IsWebAddress(dgSiteActivity.SelectedRows[0].Cells["colCurrentUrl"].Value.ToString()))
                            {
                                System.Diagnostics.Process.Start(dgSiteActivity.SelectedRows[0].Cells["colCurrentUrl"].Value.ToString());
                            }
                        }
                        break;
                    case "colReferralURL":
                        if (dgSiteActivity.SelectedRows[0].Cells["colReferralURL"].Value != null && !string.IsNullOrEmpty(dgSiteActivity.SelectedRows[0].Cells["colReferralURL"].Value.ToString()))
                        {
                            if ((dgSiteActivity.SelectedRows[0].Cells["colReferralURL"].Value.ToString().IndexOf("www.") > -1 || dgSiteActivity.SelectedRows[0].Cells["colReferralURL"].Value.ToString().IndexOf("http") > -1) && IsWebAddress(dgSiteActivity.SelectedRows[0].Cells["colReferralURL"].Value.ToString()))
                            {
                                System.Diagnostics.Process.Start(dgSiteActivity.SelectedRows[0].Cells["colReferralURL"].Value.ToString());
                            }
                        }
                        break;
                }

                // Finds the visitor behind the clicked row. The collapsed-panel branch currently
                // takes no action.
                if (e.RowIndex > -1 && e.ColumnIndex > -1 && dgSiteActivity.Rows[e.RowIndex].Tag != null)
                {
                    CSAPIOBJRef.APIObjects.oWebVisitor eCurrentItem = (CSAPIOBJRef.APIObjects.oWebVisitor)dgSiteActivity.Rows[e.RowIndex].Tag;

                    if (splitContainerQuickBrowserInfo.Panel2Collapsed)
                    {
                    }
                }
            }
            catch
            { }
        }
        #endregion
    }
}
