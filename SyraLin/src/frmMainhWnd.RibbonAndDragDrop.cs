/*
 * Holds the main window's ribbon and toolbar click handlers, the hover tooltips for three side
 * buttons, contact drag-and-drop into buddy groups, and the website and operator grid filters.
 * Four feature handlers share one _frmFeaturesOnDemandController field. A click reuses that window
 * if it exists and creates a new one if it doesn't. Drag-and-drop keeps state in two fields that
 * follow the drag from start to drop. treeItems_NodeDrag arms _DraggedNode, then DragEnter and
 * DragOver set _DestinationNode for each valid group under the cursor. treeItems_DragDrop moves
 * the node, saves through BuddyManager and clears both fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;
using DevComponents.DotNetBar;

namespace SyraLin
{
    public partial class frmMainhWnd : DevComponents.DotNetBar.Office2007Form
    {

        /// <summary>
        /// Opens the feature window for operator seats, but only for an administrator on a
        /// connected client. The guards run in order and each one returns silently. A disabled
        /// button, no client, no account server connection, no wallet, no auth item or no feature
        /// list means nothing happens.
        /// </summary>
        private void btnQTask_Operators_Click(object sender, EventArgs e)
        {
            // The button's own Enabled state is checked as well, so a call made in code while the
            // button is disabled does nothing.
            if (!this.btnQTask_Operators.Enabled)
                return;

            if (_Client == null)
                return;

            if (!_Client.AccountServerConnected)
                return;

            if (_Client.Wallet == null)
                return;

            if (_MyAuthItem == null)
                return;

            if (_Client.FeatureOnDemands == null)
                return;

            // Non-admins get a message box below instead of the window, so admin status is the
            // last gate.
            if (_MyAuthItem.IsAdmin)
            {
                // All four feature handlers share this field. If another handler has already
                // created the window, it is shown again as it is, whatever feature type it was
                // built with.
                if (_frmFeaturesOnDemandController == null)
                { 
                    _frmFeaturesOnDemandController = new frmFeatureContainer(this, frmFeatureContainer.FeatureType.OperatorSeats, FeatureManager.GetFeature(4));
                    _frmFeaturesOnDemandController.Show();
                }
                else
                {
                    try
                    {
                        // Show on a form that has been closed and disposed throws. The catch below
                        // then replaces it, so a closed window is rebuilt on the next click.
                        _frmFeaturesOnDemandController.Show();
                        // The only change is that a minimized window returns to Normal. A
                        // maximized or normal window is set to the state it already has.
                        switch (_frmFeaturesOnDemandController.WindowState)
                        {
                            case FormWindowState.Minimized:
                                {
                                    _frmFeaturesOnDemandController.WindowState = FormWindowState.Normal;
                                    break;
                                }
                            case FormWindowState.Maximized:
                                {
                                    _frmFeaturesOnDemandController.WindowState = FormWindowState.Maximized;
                                    break;
                                }
                            case FormWindowState.Normal:
                                {
                                    _frmFeaturesOnDemandController.WindowState = FormWindowState.Normal;
                                    break;
                                }
                        }
                        
                    }
                    catch
                    {
                        // The field is reset before a new container is built, so a failed
                        // constructor leaves null behind and not the dead form.
                        _frmFeaturesOnDemandController = null;
                        _frmFeaturesOnDemandController = new frmFeatureContainer(this, frmFeatureContainer.FeatureType.OperatorSeats, FeatureManager.GetFeature(4));
                        _frmFeaturesOnDemandController.Show();
                    }
                    
                }
            }
            else
            {
                // Glass is turned off on the shared MessageBoxEx setting before showing. This
                // affects any later MessageBoxEx call as well.
                DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
                DevComponents.DotNetBar.MessageBoxEx.Show("Only Administrators are able to manage Feature On Demand.");
                return;
            }

        }


        /// <summary>
        /// Follows the same gated, admin-only flow as the operator seats handler for multiple
        /// website support. The whole body sits in an empty catch, so any exception from the
        /// guards, the switch or the message box is swallowed.
        /// </summary>
        private void btnQTask_Websites_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.btnQTask_ConferenceRooms.Enabled)
                    return;

                if (_Client == null)
                    return;

                if (!_Client.AccountServerConnected)
                    return;

                if (_Client.Wallet == null)
                    return;

                if (_MyAuthItem == null)
                    return;

                if (_Client.FeatureOnDemands == null)
                    return;

                if (_MyAuthItem.IsAdmin)
                {
                    // Like the other feature handlers, this reuses any open container and doesn't
                    // check which feature it shows.
                    if (_frmFeaturesOnDemandController == null)
                    {
                        _frmFeaturesOnDemandController = new frmFeatureContainer(this, frmFeatureContainer.FeatureType.MultipleWebsiteSupport, FeatureManager.GetFeature(6));
                        _frmFeaturesOnDemandController.Show();
                    }
                    else
                    {
                        try
                        {
                            _frmFeaturesOnDemandController.Show();
                            switch (_frmFeaturesOnDemandController.WindowState)
                            {
                                case FormWindowState.Minimized:
                                    {
                                        _frmFeaturesOnDemandController.WindowState = FormWindowState.Normal;
                                        break;
                                    }
                                case FormWindowState.Maximized:
                                    {
                                        _frmFeaturesOnDemandController.WindowState = FormWindowState.Maximized;
                                        break;
                                    }
                                case FormWindowState.Normal:
                                    {
                                        _frmFeaturesOnDemandController.WindowState = FormWindowState.Normal;
                                        break;
                                    }
                            }
                            
                        }
                        catch
                        {
                            // Reached when Show throws on the existing window, usually because it
                            // was disposed. A fresh container is built for this feature.
                            _frmFeaturesOnDemandController = null;
                            _frmFeaturesOnDemandController = new frmFeatureContainer(this, frmFeatureContainer.FeatureType.MultipleWebsiteSupport, FeatureManager.GetFeature(6));
                            _frmFeaturesOnDemandController.Show();
                        }
                    }
                }
                else
                {
                    DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
                    DevComponents.DotNetBar.MessageBoxEx.Show("Only Administrators are able to manage Feature On Demand.");
                    return;
                }
            }
            catch { }
        }
        /// <summary>
        /// Forwards to btnChatHistory_Click once the client, connection, auth item and feature list
        /// guards pass. Unlike the feature handlers, it needs no wallet and no admin rights.
        /// </summary>
        private void btnQTask_Logs_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.btnQTask_ConferenceRooms.Enabled)
                    return;

                if (_Client == null)
                    return;

                if (!_Client.AccountServerConnected)
                    return;

                if (_MyAuthItem == null)
                    return;

                if (_Client.FeatureOnDemands == null)
                    return;

               
                // Passes null sender and args. btnChatHistory_Click must not depend on either.
                btnChatHistory_Click(null, null);
                              

            }
            catch { }
        }
        /// <summary>
        /// Opens the feature container for conference rooms with the same guards, admin check and
        /// window reuse as the other feature handlers. Exceptions are swallowed by the outer catch.
        /// </summary>
        private void btnQTask_ConferenceRooms_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.btnQTask_ConferenceRooms.Enabled)
                    return;

                if (_Client == null)
                    return;

                if (!_Client.AccountServerConnected)
                    return;

                if (_Client.Wallet == null)
                    return;

                if (_MyAuthItem == null)
                    return;

                if (_Client.FeatureOnDemands == null)
                    return;

                // Only admins reach the window. Everyone else gets the shared "Only
                // Administrators" message.
                if (_MyAuthItem.IsAdmin)
                {
                    if (_frmFeaturesOnDemandController == null)
                    {
                        _frmFeaturesOnDemandController = new frmFeatureContainer(this, frmFeatureContainer.FeatureType.ConferenceRoom, FeatureManager.GetFeature(24));
                        _frmFeaturesOnDemandController.Show();
                    }
                    else
                    {
                        try
                        {
                            _frmFeaturesOnDemandController.Show();
                            switch (_frmFeaturesOnDemandController.WindowState)
                            {
                                case FormWindowState.Minimized:
                                    {
                                        _frmFeaturesOnDemandController.WindowState = FormWindowState.Normal;
                                        break;
                                    }
                                case FormWindowState.Maximized:
                                    {
                                        _frmFeaturesOnDemandController.WindowState = FormWindowState.Maximized;
                                        break;
                                    }
                                case FormWindowState.Normal:
                                    {
                                        _frmFeaturesOnDemandController.WindowState = FormWindowState.Normal;
                                        break;
                                    }
                            }
                            
                        }
                        catch
                        {
                            // Replaces a window whose Show threw, passing feature 24 to
                            // FeatureManager.GetFeature as at creation.
                            _frmFeaturesOnDemandController = null;
                            _frmFeaturesOnDemandController = new frmFeatureContainer(this, frmFeatureContainer.FeatureType.ConferenceRoom, FeatureManager.GetFeature(24));
                            _frmFeaturesOnDemandController.Show();
                        }
                    }
                }
                else
                {
                    DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
                    DevComponents.DotNetBar.MessageBoxEx.Show("Only Administrators are able to manage Feature On Demand.");
                    return;
                }
            }
            catch { }
        }

        /// <summary>
        /// Checks only its own Enabled flag and forwards to btnMenuStats_Click. Connection and auth
        /// checks, if any, happen there.
        /// </summary>
        private void btnQTask_Stats_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.btnQTask_Stats.Enabled)
                    return;

                btnMenuStats_Click(null, null);
            }
            catch { }
        }

        /// <summary>
        /// Opens the feature container for chat transcript preservation. It runs the same
        /// connection, wallet, auth and admin checks as the other feature handlers, but doesn't
        /// check any button's Enabled state. This handler also has no outer try, so an exception
        /// thrown outside the inner reuse block reaches the caller.
        /// </summary>
        private void btnDataPreservation_Click(object sender, EventArgs e)
        {
            if (_Client == null)
                return;

            if (!_Client.AccountServerConnected)
                return;

            if (_Client.Wallet == null)
                return;

            if (_MyAuthItem == null)
                return;

            if (_Client.FeatureOnDemands == null)
                return;

            if (_MyAuthItem.IsAdmin)
            {
                // A first click builds and shows the window. Later clicks go through the reuse
                // path below.
                if (_frmFeaturesOnDemandController == null)
                {
                    _frmFeaturesOnDemandController = new frmFeatureContainer(this, frmFeatureContainer.FeatureType.ChatTranscriptPreservation, FeatureManager.GetFeature(3));
                    _frmFeaturesOnDemandController.Show();
                }
                else
                {
                    try
                    {
                        _frmFeaturesOnDemandController.Show();
                        switch (_frmFeaturesOnDemandController.WindowState)
                        {
                            case FormWindowState.Minimized:
                                {
                                    _frmFeaturesOnDemandController.WindowState = FormWindowState.Normal;
                                    break;
                                }
                            case FormWindowState.Maximized:
                                {
                                    _frmFeaturesOnDemandController.WindowState = FormWindowState.Maximized;
                                    break;
                                }
                            case FormWindowState.Normal:
                                {
                                    _frmFeaturesOnDemandController.WindowState = FormWindowState.Normal;
                                    break;
                                }
                        }
                        
                    }
                    catch
                    {
                        // The window whose Show threw is dropped and rebuilt with feature 3 from
                        // FeatureManager.
                        _frmFeaturesOnDemandController = null;
                        _frmFeaturesOnDemandController = new frmFeatureContainer(this, frmFeatureContainer.FeatureType.ChatTranscriptPreservation, FeatureManager.GetFeature(3));
                        _frmFeaturesOnDemandController.Show();
                    }
                }
            }
            else
            {
                DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
                DevComponents.DotNetBar.MessageBoxEx.Show("Only Administrators are able to manage Feature On Demand.");
                return;
            }
        }

        /// <summary>
        /// Creates and shows the About window only while _frmAbout is null. Once it is set, further
        /// clicks do nothing here, not even bring the window forward.
        /// </summary>
        private void btnAboutSyraLin_Click(object sender, EventArgs e)
        {
            try
            {
                if (_frmAbout == null)
                {
                    // The back-reference to this form is assigned before Show, so the About window
                    // has it from the start.
                    _frmAbout = new frmAbout(); _frmAbout.frmMainh = this;
                    _frmAbout.Show();
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the add-contact dialog modally with this form as its argument. The handler returns
        /// only after the dialog closes.
        /// </summary>
        private void btnGlobalAddBuddy_Click(object sender, EventArgs e)
        {
            frmAddContact frmAddContact = new frmAddContact(this);
            frmAddContact.ShowDialog();
        }

        /// <summary>
        /// Marks the away state as changed before asking for a presence update. The flag is
        /// therefore already true when ChangeGlobalPresence runs.
        /// </summary>
        private void btnGlobalStatus_Click(object sender, EventArgs e)
        {
            AwayStateChanged = true;
            ChangeGlobalPresence();
        }
        /// <summary>
        /// Flips between the legacy IM view and the grid view and stores the new mode in Settings.
        /// The two branches do their steps in different orders. Going to the grid, the location is
        /// recomputed and the grid built before the dock sites are rearranged and the grid shown.
        /// Going back, the grid is hidden and emptied before the location is recomputed and the IM
        /// view restored.
        /// </summary>
        private void btnViewModeToggle_Click(object sender, EventArgs e)
        {
            if (Settings.SyraLin_View_Mode == VIEW_MODE.SYRALIN_LEGACY_VIEW)
            {
                // Any mode other than legacy counts as grid, so a click from grid or any other
                // value goes to legacy in the else branch.
                Settings.SyraLin_View_Mode = VIEW_MODE.SYRALIN_GRID_VIEW;
                SetLocation_OnViewChange();
                SwitchToGridView();
                dockSiteIMView.Dock = DockStyle.Right;
                dockSiteGridView.Dock = DockStyle.Fill;
                dockSiteGridView.Visible = true;
            }
            else
            {               
                Settings.SyraLin_View_Mode = VIEW_MODE.SYRALIN_LEGACY_VIEW;
                dockSiteGridView.Visible = false;
                dockSiteIMView.Dock = DockStyle.Fill;
                dockSiteGridView.Dock = DockStyle.None;
                // Site activity rows are dropped when leaving the grid view. Switching back to the
                // grid starts with an empty grid until SwitchToGridView or later updates refill
                // it.
                dgSiteActivity.Rows.Clear();
                SetLocation_OnViewChange();
                SwitchToIMView();
            }
        }

        /// <summary>
        /// Applies the stored view mode after login without toggling it, using the same step order
        /// as btnViewModeToggle_Click for the matching target.
        /// </summary>
        private void HandleDisplayViewAfterLogin()
        {
            if (Settings.SyraLin_View_Mode == VIEW_MODE.SYRALIN_LEGACY_VIEW)
            {
                // Writes back the value it just tested. Any non-legacy value is normalized to
                // SYRALIN_GRID_VIEW in the else branch.
                Settings.SyraLin_View_Mode = VIEW_MODE.SYRALIN_LEGACY_VIEW;
                dockSiteGridView.Visible = false;
                dockSiteIMView.Dock = DockStyle.Fill;
                dockSiteGridView.Dock = DockStyle.None;
                dgSiteActivity.Rows.Clear();
                SetLocation_OnViewChange();
                SwitchToIMView();
            }
            else
            {
                Settings.SyraLin_View_Mode = VIEW_MODE.SYRALIN_GRID_VIEW;
                SetLocation_OnViewChange();
                SwitchToGridView();
                dockSiteIMView.Dock = DockStyle.Right;
                dockSiteGridView.Dock = DockStyle.Fill;
                dockSiteGridView.Visible = true;
            }
        }

        /// <summary>
        /// Works the same as btnGlobalStatus_Click: it sets the away flag, then changes the global
        /// presence.
        /// </summary>
        private void BtnSetGlobalStatus_Click(object sender, EventArgs e)
        {
            AwayStateChanged = true;
            ChangeGlobalPresence();
        }

        /// <summary>
        /// Shows the IP filter list in the grid search panel. Any exception it raises is swallowed.
        /// </summary>
        private void btnIpFiltering_Click(object sender, EventArgs e)
        {
            try
            {
                _GridSearchPanel_ShowFilterIPList();
            }
            catch { }
        }
        /// <summary>
        /// Opens the SyraLin status menu at the current screen cursor position with no further
        /// checks.
        /// </summary>
        private void btnSyraLinStatus_Click(object sender, ClickEventArgs e)
        {
            contextMenuSyraLin.Show(System.Windows.Forms.Cursor.Position);
        }
        /// <summary>
        /// Each IM network button below opens its status menu at the cursor only when an auth item
        /// exists and has EnableIM set. Otherwise the click is ignored.
        /// </summary>
        private void btnAIMStatus_Click(object sender, ClickEventArgs e)
        {
            if (_MyAuthItem != null && _MyAuthItem.EnableIM)
                contextMenuAIM.Show(System.Windows.Forms.Cursor.Position);
        }
        private void btnMSNStatus_Click(object sender, ClickEventArgs e)
        {
            if (_MyAuthItem != null && _MyAuthItem.EnableIM)
                contextMenuMSN.Show(System.Windows.Forms.Cursor.Position);
        }
        private void btnYahooStatus_Click(object sender, ClickEventArgs e)
        {
            if (_MyAuthItem != null && _MyAuthItem.EnableIM)
                contextMenuYahoo.Show(System.Windows.Forms.Cursor.Position);
        }
        private void btnGoogleStatus_Click(object sender, ClickEventArgs e)
        {
            if (_MyAuthItem != null && _MyAuthItem.EnableIM)
                contextMenuGoogleTalk.Show(System.Windows.Forms.Cursor.Position);
        }
        private void btnJabberStatus_Click(object sender, ClickEventArgs e)
        {
            if (_MyAuthItem != null && _MyAuthItem.EnableIM)
                contextMenuJabber.Show(System.Windows.Forms.Cursor.Position);
        }
        private void btnSkypeStatus_Click(object sender, ClickEventArgs e)
        {
            if (_MyAuthItem != null && _MyAuthItem.EnableIM)
                contextMenuSkype.Show(System.Windows.Forms.Cursor.Position);
        }
        private void btnICQStatus_Click(object sender, ClickEventArgs e)
        {
            if (_MyAuthItem != null && _MyAuthItem.EnableIM)
                contextMenuICQ.Show(System.Windows.Forms.Cursor.Position);
        }

        /// <summary>
        /// Opens the settings window, reusing it if one exists, then brings it to front. Public, so
        /// other code can call it with any sender and args.
        /// </summary>
        public void btnSettings_Click(object sender, EventArgs e)
        {
            // The gate is the Enabled state of btnQTask_FreeFeatures, not of a settings button.
            // The remaining guards need a connected client and an auth item, but no wallet or
            // admin rights.
            if (!this.btnQTask_FreeFeatures.Enabled)
                return;

            if (_Client == null)
                return;

            if (!_Client.AccountServerConnected)
                return;

            if (_MyAuthItem == null)
                return;

            if (frmSettingsWnd == null)
            {
                frmSettingsWnd = new frmSettingshWnd(this);
                frmSettingsWnd.Show();
            }
            else
            {
                try
                {
                    // Show throws if the form was disposed. The catch rebuilds it.
                    frmSettingsWnd.Show();
                }
                catch
                {
                    frmSettingsWnd = null;
                    frmSettingsWnd = new frmSettingshWnd(this);
                    frmSettingsWnd.Show();
                }
            }
            // Runs on every successful path, whether the window was just created, reused or
            // rebuilt.
            BringSettingsToFront();
        }

        /// <summary>
        /// Shows a "Chat Requests" tooltip for the button while the cursor moves over it. The
        /// tooltip appears only when the button's display rectangle is not empty and its Bottom is
        /// under 105.
        /// </summary>
        private void btnChatRequestPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (btnChatRequestPanel.DisplayRectangle.IsEmpty == false)
                {
                    // Checking Source against sender means the tooltip is built and shown once per
                    // entry, not again on every mouse move. MouseLeave resets Source so the next
                    // entry shows it again.
                    if (btnChatRequestPanel.DisplayRectangle.Bottom < 105 && ToolTipProvider.Source != sender)
                    {
                        ToolTipProvider.Source = sender;
                        SuperTooltipInfo stt = null;

                        stt = new SuperTooltipInfo();
                        stt.HeaderVisible = false;
                        stt.FooterVisible = false;
                        stt.BodyText = "Chat Requests";
                        // The size is measured from the body text with the tooltip's default font.
                        // The other two buttons use fixed sizes.
                        stt.CustomSize = ToolTipProvider.MeasureToolTipString(stt.BodyText, superTooltip.DefaultFont, CreateGraphics());
                        // 25000 milliseconds, so the tooltip stays up for 25 seconds unless
                        // MouseLeave or ribbonMain_MouseEnter hides it first.
                        superTooltip.DelayTooltipHideDuration = 25000;
                        superTooltip.SetSuperTooltip(ToolTipProvider, stt);
                        // Shown at the cursor position, moved down by SnapOffset pixels.
                        ToolTipProvider.Show(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y + SnapOffset);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Hides the tooltip only if this button owns it. A tooltip showing for another control is
        /// left alone.
        /// </summary>
        private void btnChatRequestPanel_MouseLeave(object sender, System.EventArgs e)
        {
            try
            {
                if (ToolTipProvider.Source == sender)
                {
                    ToolTipProvider.Hide();
                    ToolTipProvider.Source = null;
                }
            }
            catch { ;}
        }

        /// <summary>
        /// Tooltip for the call center and dial pad button. It uses the same ownership rule as the
        /// chat requests button, but the Bottom threshold is 75 and the size is fixed.
        /// </summary>
        private void btnCallCenterDialPad_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (btnCallCenterDialPad.DisplayRectangle.IsEmpty == false)
                {
                    // Shows only when the display rectangle's Bottom is below 75 and the tooltip
                    // isn't already owned by this button.
                    if (btnCallCenterDialPad.DisplayRectangle.Bottom < 75 && ToolTipProvider.Source != sender)
                    {
                        ToolTipProvider.Source = sender;
                        SuperTooltipInfo stt = null;

                        stt = new SuperTooltipInfo();
                        stt.HeaderVisible = false;
                        stt.FooterVisible = false;
                        stt.BodyText = "Call Center && Dial Pad";
                        // A fixed 120 by 19 size, not measured, so changing the body text may need
                        // a new size.
                        stt.CustomSize = new System.Drawing.Size(120, 19);
                        superTooltip.DelayTooltipHideDuration = 25000;
                        superTooltip.SetSuperTooltip(ToolTipProvider, stt);
                        ToolTipProvider.Show(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y + SnapOffset);
                    }
                }
            }
            catch { }
        }

        private void btnCallCenterDialPad_MouseLeave(object sender, System.EventArgs e)
        {
            try
            {
                if (ToolTipProvider.Source == sender)
                {
                    ToolTipProvider.Hide();
                    ToolTipProvider.Source = null;
                }
            }
            catch { ;}
        }

        /// <summary>
        /// Tooltip for the websites and contacts button. It shows only when the display rectangle's
        /// Bottom is below 35, and the size is fixed.
        /// </summary>
        private void btnSyraLinPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (btnSyraLinPanel.DisplayRectangle.IsEmpty == false)
                {
                    if (btnSyraLinPanel.DisplayRectangle.Bottom < 35 && ToolTipProvider.Source != sender)
                    {
                        ToolTipProvider.Source = sender;
                        SuperTooltipInfo stt = null;

                        stt = new SuperTooltipInfo();
                        stt.HeaderVisible = false;
                        stt.FooterVisible = false;
                        stt.BodyText = "Websites && Contacts";
                        // Fixed 110 by 19 size, set by hand as for the dial pad tooltip.
                        stt.CustomSize=new System.Drawing.Size(110,19);
                        superTooltip.DelayTooltipHideDuration = 25000;
                        superTooltip.SetSuperTooltip(ToolTipProvider, stt);
                        ToolTipProvider.Show(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y + SnapOffset);
                    }
                }
            }
            catch { }
        }

        private void btnSyraLinPanel_MouseLeave(object sender, System.EventArgs e)
        {
            try
            {
                if (ToolTipProvider.Source == sender)
                {
                    ToolTipProvider.Hide();
                    ToolTipProvider.Source = null;
                }
            }
            catch { ;}
        }

        /// <summary>
        /// Moving onto the ribbon hides any tooltip from another control. The one exception is a
        /// tooltip whose source type is named "WebVisitorNode".
        /// </summary>
        private void ribbonMain_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // The match is on the short type name, so any class named WebVisitorNode in any
                // namespace is exempt.
                if (ToolTipProvider != null && ToolTipProvider.Source != null && ToolTipProvider.Source.GetType().Name != "WebVisitorNode")
                {
                    ToolTipProvider.Hide();
                    ToolTipProvider.Source = null;
                }
            }
            catch { }
        }

        private void btnServerStatus_MouseHover(object sender, EventArgs e)
        {

        }


        #region "Buddy Drag / Drop Stuff"

        /// <summary>
        /// Starts a drag only for a contact that can take one. A contact tree node whose Key string
        /// is "SyraLin.Buddy" carries a Buddy in Key. Any other node qualifies only through a Tag
        /// of type oSyraLinB2BOperator. _DraggedNode is cleared first, so a rejected or failed
        /// start never leaves an earlier node armed for treeItems_DragDrop.
        /// </summary>
        private void treeItems_NodeDrag(Crownwood.DotNetMagic.Controls.TreeControl tc, Crownwood.DotNetMagic.Controls.StartDragEventArgs e)
        {
            // The outer catch clears both drag fields, so an exception from a cast below or from
            // DoDragDrop leaves no half-armed drag.
            try
            {
                _DraggedNode = null;

                if (e.Node == null)
                    return;

                if (e.Node.Key == null)
                    return;

                // The Key is cast to Buddy only after its ToString gives "SyraLin.Buddy". A medium
                // not listed in the switch leaves _DraggedNode null, and no drag starts.
                if (e.Node.Key.ToString() == "SyraLin.Buddy")
                {
                    switch (((Buddy)e.Node.Key).im_client)
                    {
                        case Buddy.Medium.AIMUser:
                            {
                                if (((Buddy)e.Node.Key).contact_object == null)
                                    return;

                                // AIM contacts are refused when offline. Presence is compared with
                                // AIM's Offline value and, by integer value, with OscarLib's
                                // Offline value, and a match with either blocks the drag.
                                if (((AIM.Contact)((Buddy)e.Node.Key).contact_object).Presence == AIM.OscarPresence.Offline || (int)((AIM.Contact)((Buddy)e.Node.Key).contact_object).Presence == (int)OscarLib.OscarPresence.Offline)
                                    return;

                                _DraggedNode = e.Node;

                                break;
                            }
                        case Buddy.Medium.MSNUser:
                            {
                                if (((Buddy)e.Node.Key).contact_object == null)
                                    return;

                                // MSN contacts are refused only when their DotMSN status is
                                // Offline. Any other status allows the drag.
                                if (((XihSolutions.DotMSN.Contact)((Buddy)e.Node.Key).contact_object).Status == XihSolutions.DotMSN.PresenceStatus.Offline)
                                    return;

                                _DraggedNode = e.Node;

                                break;
                            }
                        // Yahoo, Google and Jabber contacts need only a contact object. Their
                        // presence is not checked.
                        case Buddy.Medium.YahooUser:
                            {
                                if (((Buddy)e.Node.Key).contact_object == null)
                                    return;

                                _DraggedNode = e.Node;

                                break;
                            }
                        case Buddy.Medium.GoogleUser:
                            {

                                if (((Buddy)e.Node.Key).contact_object == null)
                                    return;

                                _DraggedNode = e.Node;

                                break;
                            }
                        case Buddy.Medium.JabberUser:
                            {
                                if (((Buddy)e.Node.Key).contact_object == null)
                                    return;

                                _DraggedNode = e.Node;

                                break;
                            }
                        case Buddy.Medium.SkypeUser:
                            {
                                if (((Buddy)e.Node.Key).contact_object == null)
                                    return;

                                // Skype contacts are refused when the node shows image index 61,
                                // not by a presence field.
                                if (e.Node.ImageIndex == 61)
                                    return;

                                _DraggedNode = e.Node;

                                break;
                            }
                        // ICQ contacts go through the same Oscar presence test as AIM, since
                        // contact_object is cast to AIM.Contact.
                        case Buddy.Medium.ICQUser:

                            if (((Buddy)e.Node.Key).contact_object == null)
                                return;

                            if (((AIM.Contact)((Buddy)e.Node.Key).contact_object).Presence == AIM.OscarPresence.Offline || (int)((AIM.Contact)((Buddy)e.Node.Key).contact_object).Presence == (int)OscarLib.OscarPresence.Offline)
                                return;

                            _DraggedNode = e.Node;

                            break;
                    }
                }
                else if (e.Node.Tag != null)
                {
                    // The exact type must match, so a subclass of oSyraLinB2BOperator does not
                    // qualify. An offline operator is refused like an offline IM contact.
                    if (e.Node.Tag.GetType() == typeof(oSyraLinB2BOperator))
                    {
                        if (((oSyraLinB2BOperator)e.Node.Tag).Presence == UserPresence.Offline)
                            return;

                        _DraggedNode = e.Node;
                    }
                }

                if (_DraggedNode != null)
                {
                    // Passes the node itself as drag data. The drop handler checks for the Node
                    // format name before it uses the stored fields.
                    DoDragDrop(_DraggedNode, DragDropEffects.All);
                }

            }
            catch
            {
                // On failure both fields are cleared, so a later DragOver or DragDrop sees no
                // armed drag and does nothing.
                _DestinationNode = null;
                _DraggedNode = null;
            }
        }
        /// <summary>
        /// Completes a contact move into a buddy group. It needs a node armed by
        /// treeItems_NodeDrag, a destination set by DragEnter or DragOver, and node data in the
        /// drop. Whatever happens, both fields are cleared afterwards.
        /// </summary>
        private void treeItems_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (_DraggedNode != null)
                {
                    if (_DestinationNode != null)
                    {
                        // The format string is the full type name of the node passed to
                        // DoDragDrop. Data from another source is ignored here even if the fields
                        // are set.
                        if (e.Data.GetDataPresent("Crownwood.DotNetMagic.Controls.Node", false))
                        {
                            // The destination is checked again at drop time, because the group
                            // list could have changed since the last DragOver.
                            if (_DestinationNode.Key != null && _DestinationNode.Tag != null && _DestinationNode.Tag.GetType() == typeof(BuddyGroups))
                            {
                                bool _BuddyGroupExists = false;

                                // Group names are compared with the destination Key as text. A
                                // null group list means no group matches and nothing moves.
                                if (BuddyManager._groupList != null)
                                {
                                    foreach (BuddyGroups buddyGroup in BuddyManager._groupList)
                                    {
                                        if (buddyGroup.GroupName == _DestinationNode.Key.ToString())
                                        {
                                            _BuddyGroupExists = true;
                                            break;
                                        }
                                    }
                                }

                                if (_BuddyGroupExists)
                                {
                                    // The node is cloned, and Tag and Key are copied across so the
                                    // clone refers to the same Buddy or operator object. The clone
                                    // is added to the group before the original is removed.
                                    Crownwood.DotNetMagic.Controls.Node _newNode = (Crownwood.DotNetMagic.Controls.Node)_DraggedNode.Clone();

                                    _newNode.Tag = _DraggedNode.Tag;
                                    _newNode.Key = _DraggedNode.Key;

                                    _DestinationNode.Nodes.Add(_newNode);
                                    _DestinationNode.Expand();
                                    // The original leaves its old parent only after the copy is in
                                    // place. If Add throws, the tree still holds the original.
                                    _DraggedNode.Remove();

                                    // Operators get their group changed through BuddyManager with
                                    // the B2B medium. Any other node must carry a Buddy in Key,
                                    // and only its GroupNameCS is changed.
                                    if (_newNode.Tag != null)
                                    {
                                        if (_newNode.Tag.GetType() == typeof(oSyraLinB2BOperator))
                                        {
                                            BuddyManager.UpdateSyraLinB2BOperatorGroup(((oSyraLinB2BOperator)_newNode.Tag).Username, ((oSyraLinB2BOperator)_newNode.Tag).Email, _DestinationNode.Key.ToString(), Buddy.Medium.SyraLinB2BUser);
                                        }
                                        else
                                            ((Buddy)_newNode.Key).GroupNameCS = _DestinationNode.Key.ToString();
                                    }
                                    else
                                        ((Buddy)_newNode.Key).GroupNameCS = _DestinationNode.Key.ToString();

                                    // Saved after each move. The new group is stored in
                                    // BuddyManager before the save runs.
                                    BuddyManager.Save();

                                }

                            }

                        }

                    }

                }

                // Cleared on every path, including drops that were refused. The next drag must be
                // armed again by NodeDrag.
                _DestinationNode = null;
                _DraggedNode = null;
            }
            catch
            {
                _DestinationNode = null;
                _DraggedNode = null;
            }
        }
        /// <summary>
        /// Runs as the cursor moves. It sets _DestinationNode only while the cursor is over a node
        /// whose Tag is exactly BuddyGroups and whose Key names a group in BuddyManager._groupList.
        /// </summary>
        private void treeItems_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // Reset first, so moving off a valid group clears the target. A drop on empty
                // space or a contact then finds no destination.
                _DestinationNode = null;

                if (_DraggedNode == null)
                    return;

                // Drag coordinates are in screen space, so they are converted to the tree's client
                // space before the node lookup.
                Point pt = ((Crownwood.DotNetMagic.Controls.TreeControl)sender).PointToClient(new Point(e.X, e.Y));
                Crownwood.DotNetMagic.Controls.Node Dest = ((Crownwood.DotNetMagic.Controls.TreeControl)sender).GetNodeAt(pt);

                if (Dest != null)
                {
                    if (Dest.Key != null && Dest.Tag != null && Dest.Tag.GetType() == typeof(BuddyGroups))
                    {
                        bool _BuddyGroupExists = false;

                        if (BuddyManager._groupList != null)
                        {
                            foreach (BuddyGroups buddyGroup in BuddyManager._groupList)
                            {
                                if (buddyGroup.GroupName == Dest.Key.ToString())
                                {
                                    _BuddyGroupExists = true;
                                    break;
                                }
                            }
                        }

                        if (_BuddyGroupExists)
                        {
                            // The effect is set only over a valid group. Elsewhere it keeps the
                            // value given to the event.
                            e.Effect = DragDropEffects.All;

                            _DestinationNode = Dest;
                        }
                    }

                }

                Dest = null;

            }
            catch
            {
                _DestinationNode = null;
                _DraggedNode = null;
            }
        }
        /// <summary>
        /// Runs when a drag enters the tree. It allows every effect on entry, then finds a
        /// destination the same way DragOver does, but without setting the effect again.
        /// </summary>
        private void treeItems_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Set before the armed check, so even a drag not started from this tree gets All
                // on entry. DragDrop still does nothing unless _DraggedNode is set.
                e.Effect = DragDropEffects.All;
                _DestinationNode = null;

                if (_DraggedNode == null)
                    return;

                Point pt = ((Crownwood.DotNetMagic.Controls.TreeControl)sender).PointToClient(new Point(e.X, e.Y));
                Crownwood.DotNetMagic.Controls.Node Dest = ((Crownwood.DotNetMagic.Controls.TreeControl)sender).GetNodeAt(pt);

                if (Dest != null)
                {
                    if (Dest.Key != null && Dest.Tag != null && Dest.Tag.GetType() == typeof(BuddyGroups))
                    {
                        bool _BuddyGroupExists = false;

                        if (BuddyManager._groupList != null)
                        {
                            foreach (BuddyGroups buddyGroup in BuddyManager._groupList)
                            {
                                if (buddyGroup.GroupName == Dest.Key.ToString())
                                {
                                    _BuddyGroupExists = true;
                                    break;
                                }
                            }
                        }

                        if (_BuddyGroupExists)
                        {
                            // Entering directly over a valid group arms the destination at once,
                            // so a drop before any DragOver still works.
                            _DestinationNode = Dest;
                        }
                    }

                }

                Dest = null;
            }
            catch
            {
                _DestinationNode = null;
                _DraggedNode = null;

            }
        }
        #endregion

        #region "Website / Operator Filter Methods"

        /// <summary>
        /// Adds a website name to the filter combo once per website id. A duplicate id is ignored
        /// even with a new name, while two ids with the same name each add an entry.
        /// </summary>
        public void AddFilterWebsite(string website_name, int website_id)
        {
            try
            {
                if (!_listWebsites.Contains(website_id))
                {
                    cmbByWebsite.Items.Add(website_name);
                    _listWebsites.Add(website_id);

                    // Restores the saved filter when the added name matches the registry value,
                    // which defaults to "Any". Example: with "Shop" saved,
                    // AddFilterWebsite("Shop", 7) adds the entry, selects it and runs the change
                    // handler. A second call with id 7 does nothing.
                    if (SysRegistry.GetReg("gridFilter_filterWebsite", "Any").ToString() == website_name)
                    {
                        cmbByWebsite.Text = SysRegistry.GetReg("gridFilter_filterWebsite", "Any").ToString();
                        // The handler is called directly with null arguments so the saved filter
                        // takes effect as soon as its entry exists.
                        cmbByWebsite_SelectedIndexChanged(null, null);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Does for operators what AddFilterWebsite does for websites, with ids kept in
        /// _listOperators and the saved name under "gridFilter_filterOperator".
        /// </summary>
        public void AddFilterOperator(string operator_name, int operator_id)
        {
            try
            {
                // Id and name are added together inside one try. If adding the combo item throws,
                // the id is not recorded, and a later call can retry.
                if (!_listOperators.Contains(operator_id))
                {
                    cmbByOperator.Items.Add(operator_name);
                    _listOperators.Add(operator_id);

                    // The registry value is read twice, once to compare and once to set the text.
                    // Both reads use the "Any" default.
                    if (SysRegistry.GetReg("gridFilter_filterOperator", "Any").ToString() == operator_name)
                    {
                        cmbByOperator.Text = SysRegistry.GetReg("gridFilter_filterOperator", "Any").ToString();
                        cmbByOperator_SelectedIndexChanged(null, null);
                    }
                }
            }
            catch { }
        }
        #endregion
    }
}
