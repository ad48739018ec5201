/*
 * Drives the visitor-activity filters of the main window and moves instant-messaging contacts
 * offline when a service logs out. LoadSearchPanel fills the status, website and operator combo
 * boxes, each paired with a list of values, and restores the saved check states from SysRegistry.
 * Each _GridSearchPanel_* handler stores one setting in a form field and calls FilterSiteActivity,
 * which re-checks every row of dgSiteActivity against all stored settings and the IP filter.
 * IP-filter changes either add or remove visitor nodes in treeItems (legacy view) or toggle grid
 * row visibility (grid view). The Clear*TreeItems methods move one medium's Buddy nodes out of the
 * contacts node and the buddy groups into _OfflineContactsNode.
 */
using System;
using System.Collections ;
using System.Globalization;
using System.Net.Sockets;
using System.Windows.Forms;
using SyraLin.Objects;
using Crownwood.DotNetMagic.Controls;
using CSAPIOBJRef.APIObjects;
using DevComponents.DotNetBar.Rendering;
using System.Text.RegularExpressions;
using SyraLin.UserControls;
using System.Transactions;
using System.Web;
using System.Web.Services;
using System.Web.Mail;

using OscarLib;
using agsXMPP;
using Keyoti.RapidSpell;

using SKYPEAPILib;

namespace SyraLin
{
    public partial class frmMainhWnd : DevComponents.DotNetBar.Office2007Form
    {

        /// <summary>
        /// Creates a new ctlGridViewBrowserInfo, docks it in Panel2 of
        /// splitContainerQuickBrowserInfo and stores it in _GridVisitorInfoPanel.
        /// FilterSiteActivity later clears this panel when the selected row is hidden. Both
        /// branches build the panel the same way and differ only in the co-browsing flag.
        /// </summary>
        public void LoadGridBrowserInfo(bool initial_load)
        {
            if (initial_load)
            {
                // On the initial load, visual co-browsing is always turned off, whatever the
                // active features are.
                _GridVisitorInfoPanel = new SyraLin.UserControls.ctlGridViewBrowserInfo(this);
                _GridVisitorInfoPanel.Dock = DockStyle.Fill;
                _GridVisitorInfoPanel.VisualCoBrowsing_Enabled(false);
                splitContainerQuickBrowserInfo.Panel2.Controls.Add(_GridVisitorInfoPanel);
                // AutoScroll lets Panel2 scroll when the visitor details are larger than the pane.
                splitContainerQuickBrowserInfo.Panel2.AutoScroll = true;
            }
            else
            {
                _GridVisitorInfoPanel = new SyraLin.UserControls.ctlGridViewBrowserInfo(this);
                _GridVisitorInfoPanel.Dock = DockStyle.Fill;
                // On later loads, co-browsing is enabled only when FeatureManager reports the
                // PageThumbnails feature as active.
                _GridVisitorInfoPanel.VisualCoBrowsing_Enabled(FeatureManager.IsActiveFeature((int)FeatureOnDemandTypes.PageThumbnails));
                splitContainerQuickBrowserInfo.Panel2.Controls.Add(_GridVisitorInfoPanel);
                splitContainerQuickBrowserInfo.Panel2.AutoScroll = true;
            }
        }

        /// <summary>
        /// Each combo box is paired with an ArrayList that holds the filter value for the item at
        /// the same index, so index i in cmbByStatus maps to _listStatuses[i]. The value 500 is
        /// paired with "Any" in all three lists. FilterSiteActivity treats 500 as "no filtering"
        /// for status, website and operator.
        /// </summary>
        public void LoadSearchPanel()
        {

            // The three value lists are rebuilt here, so calling this method again discards their
            // earlier entries.
            _listWebsites = new System.Collections.ArrayList();
            _listOperators = new System.Collections.ArrayList();
            _listStatuses = new System.Collections.ArrayList();

           
            // The two hide check boxes get their Click handlers here. When saved state is restored
            // further down, the code sets Checked and then calls these handlers directly.
            this.chkHideIdleVisitors.Click += new EventHandler(chkHideIdleVisitors_Click);
            this.chkHideConversationsOperatorIsIn.Click += new EventHandler(chkHideConversationsOperatorIsIn_Click);
            // The display texts are added in this order, and their filter values are added to
            // _listStatuses in the same order just below.
            this.cmbByStatus.Items.Add("Any");
            this.cmbByStatus.Items.Add("Unhelped");
            this.cmbByStatus.Items.Add("Denied/Unanswered");
            this.cmbByStatus.Items.Add("Chatting/Being Enagaged");
            this.cmbByStatus.Items.Add("Previously Chatted");
            this.cmbByStatus.SelectedIndexChanged += new EventHandler(cmbByStatus_SelectedIndexChanged);
            // The parallel values are Any=500, Unhelped=0, Denied/Unanswered=-2, Chatting=1 and
            // Previously Chatted=2. They match the case labels of the status switch in
            // FilterSiteActivity.
            _listStatuses.Add(500);
            _listStatuses.Add(0);
            _listStatuses.Add(-2);
            _listStatuses.Add(1);
            _listStatuses.Add(2);

            this.cmbByStatus.SelectedIndex = 0;

            // The website and operator combos start with only "Any" (value 500). This method adds
            // no other entries.
            this.cmbByWebsite.Items.Add("Any");
            this.cmbByWebsite.SelectedIndexChanged += new EventHandler(cmbByWebsite_SelectedIndexChanged);            
            _listWebsites.Add(500);
            this.cmbByWebsite.SelectedIndex = 0;

            this.cmbByOperator.Items.Add("Any");
            this.cmbByOperator.SelectedIndexChanged += new EventHandler(cmbByOperator_SelectedIndexChanged);
            _listOperators.Add(500);
            this.cmbByOperator.SelectedIndex = 0;

            // Saved settings are strings in SysRegistry, and the default "false" leaves the box
            // unchecked when the key is missing. Convert.ToBoolean accepts "true" or "false" in
            // any letter case and throws on any other text.
            if (Convert.ToBoolean(SysRegistry.GetReg("gridFilter_filterIdle", "false")))
            {
                this.chkHideIdleVisitors.Checked = true;
                this.chkHideIdleVisitors_Click(null, null);
                
            }

            if (Convert.ToBoolean(SysRegistry.GetReg("gridFilter_filterActiveConv", "false")))
            {
                this.chkHideConversationsOperatorIsIn.Checked = true;
                this.chkHideConversationsOperatorIsIn_Click(null, null);
            }

            // The IP-filter flag is stored in Settings.boolFilterIPs and also shown in
            // chkFilterIPs. Its handler runs only when the flag is true.
            Settings.boolFilterIPs = Convert.ToBoolean(SysRegistry.GetReg("FilterIPs", "False"));
            if (Settings.boolFilterIPs)
            {
                this.chkFilterIPs.Checked = true;
                this.chkFilterIPs_Click(null, null);
            }


            // The Refresh and IP-filtering buttons are wired last, after the saved filter state
            // has been applied.
            this.btnRefresh.Click += new EventHandler(btnRefresh_Click);
            this.btnIpFiltering.Click += new EventHandler(btnIpFiltering_Click);
        }

        public void UnloadSearchPanel()
        {
        }

        /// <summary>
        /// Applies the IP filtering option through SetIPFilteringOption. Any exception it throws is
        /// swallowed, so a failure never reaches the caller.
        /// </summary>
        public void SetGridPanelFiltering()
        {
            try
            {
                SetIPFilteringOption();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Like the handlers below, this stores one setting in a field and re-runs
        /// FilterSiteActivity. That method reads every field, so the filters combine instead of
        /// replacing each other. A website_id of 500 means any website; otherwise the row is
        /// matched on website_name.
        /// </summary>
        void _GridSearchPanel_FilterByWebsiteChange(int website_id, string website_name)
        {
            _filterWebsiteSite = website_id;
            _filterWebsiteName = website_name;
            FilterSiteActivity();
        }

        void _GridSearchPanel_FilterByStatusChange(int status)
        {
            // The status takes the values from _listStatuses: 500 for any, or 0, -2, 1 or 2.
            _filterStatus = status;
            FilterSiteActivity();
        }

        void _GridSearchPanel_FilterByOperatorChange(int operator_id, string operator_name)
        {
            // FilterSiteActivity uses operator_id only to test for 500 (any). The actual match
            // uses operator_name as a case-insensitive substring of the row's status text.
            _filterOperator = operator_id;
            _filterOperatorName = operator_name;
            FilterSiteActivity();
        }

        void _GridSearchPanel_HideIdleUsers(bool hide)
        {
            // When true, rows whose active-time text shows one hour or more are hidden on the next
            // pass.
            _filterHideIdleUsers = hide;
            FilterSiteActivity();
        }

        void _GridSearchPanel_HideYourActiveConversations(bool hide)
        {
            // When true, rows whose status mentions the signed-in user's display name are hidden.
            // When false, those same rows are forced visible.
            _filterHideYourConversations = hide;
            FilterSiteActivity();
        }

        /// <summary>
        /// Opens the settings window on its blocked-IP view and reuses frmSettingsWnd when it
        /// already exists. If showing the existing instance throws, the reference is dropped and a
        /// new window is created and shown.
        /// </summary>
        void _GridSearchPanel_ShowFilterIPList()
        {
            try
            {
                if (frmSettingsWnd == null)
                {
                    frmSettingsWnd = new frmSettingshWnd(this);
                    frmSettingsWnd.Show();
                    frmSettingsWnd.ViewIPBlockedList();
                }
                else
                {
                    try
                    {
                        frmSettingsWnd.Show();
                        frmSettingsWnd.ViewIPBlockedList();
                    }
                    catch
                    {
                        frmSettingsWnd = null;
                        frmSettingsWnd = new frmSettingshWnd(this);
                        frmSettingsWnd.Show();
                        frmSettingsWnd.ViewIPBlockedList();
                    }
                }
                // Runs on both paths. The outer catch swallows any failure, including one raised
                // while creating the replacement window.
                BringSettingsToFront();
            }
            catch
            { 
            }
        }

        void _GridSearchPanel_FilterIps(System.Collections.ArrayList IPFilterList, bool _Hide)
        {
            try
            {
                if (_Client == null) { return; }
                if (!_Client.AccountServerConnected) { return; }
                if (_MyAuthItem == null) { return; }
                if (_Client.FeatureOnDemands == null) { return; }
                if (IPFilterList == null) { return; }
                // The foreach casts each element to IPFilter. Entries whose HideIP is false are
                // skipped entirely.
                foreach (IPFilter FoundIP in IPFilterList)
                {
                    if (FoundIP.HideIP)
                    {
                        // The legacy view works on the treeItems node tree. Any other view mode
                        // works on the rows of dgSiteActivity.
                        if (Settings.SyraLin_View_Mode == VIEW_MODE.SYRALIN_LEGACY_VIEW)
                        {

                            if (_Hide)
                            {
                                // Hiding in the tree removes visitor nodes. For each website that
                                // has a node keyed "oWebsite_<ID>", its visitors sit under the
                                // node keyed "0_<ID>".
                                foreach (CSAPIOBJRef.APIObjects.oWebsite ws in _Client.Websites)
                                {
                                    Node n = treeItems.GetNodeFromKey("oWebsite_" + ws.ID);
                                    if (n != null)
                                    {
                                        Node m = treeItems.GetNodeFromKey("0_" + ws.ID);
                                        if (m != null)
                                        {
                                            // The loop runs from the last child down to index 0,
                                            // so removing the node at t does not shift the
                                            // children still to be visited.
                                            for (int t = m.Nodes.Count - 1; t > -1; t--)
                                            {
                                                Node tn = m.Nodes[t];
                                                // Each node's Tag holds its oWebVisitor. The exact
                                                // IP match is tried first, and the wildcard prefix
                                                // is tried only when the entry contains "*".
                                                if (FoundIP.IP == ((oWebVisitor)tn.Tag).IP)
                                                {
                                                    _Client_RemoveWebVisitor((oWebVisitor)tn.Tag);
                                                }
                                                else if (FoundIP.IP.IndexOf("*") > -1)
                                                {
                                                    if (((oWebVisitor)tn.Tag).IP.StartsWith(FoundIP.IP.Replace("*", "")))
                                                    {
                                                        _Client_RemoveWebVisitor((oWebVisitor)tn.Tag);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Showing in the tree re-adds nodes without comparing against
                                // FoundIP. A new WebVisitorNode is created for every client
                                // visitor whose website nodes exist, who has no
                                // "oWebVisitor_<Visitor_UniqueID>" node yet, and whom
                                // IPFilterManager reports as visible. The key check prevents
                                // duplicate nodes.
                                foreach (oWebVisitor wv in _Client.WebVisitors)
                                {
                                    Node n = treeItems.GetNodeFromKey("oWebsite_" + wv.WebsiteID);
                                    if (n != null)
                                    {
                                        Node m = treeItems.GetNodeFromKey("0_" + wv.WebsiteID);
                                        if (m != null)
                                        {
                                            if (treeItems.GetNodeFromKey("oWebVisitor_" + wv.Visitor_UniqueID) == null && IPFilterManager.IPAddressIsVisible(wv))
                                            {
                                                WebVisitorNode webNode = new WebVisitorNode(wv);
                                                // The node subscribes to UpdateNodeText so its label
                                                // can be refreshed through
                                                // _VisitorNode_UpdateNodeText. Every re-added node
                                                // starts with the Unhelped icon, whatever the
                                                // visitor's current status is.
                                                webNode.UpdateNodeText += new WebVisitorNode.dgUpdateNodeText(_VisitorNode_UpdateNodeText);
                                                webNode.Key = "oWebVisitor_" + wv.Visitor_UniqueID;
                                                webNode.Tag = wv;
                                                webNode.SelectedImageIndex = (int)IconIndex.Status_Unhelped;
                                                webNode.ImageIndex = (int)IconIndex.Status_Unhelped;
                                                m.Nodes.Add(webNode);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Grid mode compares exact IPs first and then uses the same
                            // prefix match for wildcard entries.
                            foreach (DataGridViewRow row in dgSiteActivity.Rows)
                            {
                                // Rows without a Tag are skipped. For a matching row, Visible is
                                // simply the opposite of _Hide.
                                if (row != null && row.Tag != null)
                                {
                                    if (((oWebVisitor)row.Tag).IP == FoundIP.IP)
                                    {
                                        if (_Hide)
                                        {
                                            row.Visible = false;
                                        }
                                        else
                                        {
                                            row.Visible = true;
                                        }
                                    }
                                    else if (FoundIP.IP.IndexOf("*") > -1)
                                    {
                                        if (((oWebVisitor)row.Tag).IP.StartsWith(FoundIP.IP.Replace("*", "")))
                                        {
                                            if (_Hide)
                                            {
                                                row.Visible = false;
                                            }
                                            else
                                            {
                                                row.Visible = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// For each client visitor, finds the grid row with the same Visitor_UniqueID and rewrites
        /// its active time, current URL, referral and page history. The scan stops at the first
        /// matching row. If that row is hidden, nothing is written to it.
        /// </summary>
        void _GridSearchPanel_RefreshIPList()
        {
            try
            {
                foreach (oWebVisitor wv in _Client.WebVisitors)
                {
                    if (wv != null)
                    {
                        foreach (DataGridViewRow row in dgSiteActivity.Rows)
                        {
                            if (row != null && row.Tag != null && wv.Visitor_UniqueID == ((oWebVisitor)row.Tag).Visitor_UniqueID)
                            {
                                if (row.Visible == false) { break; }
                                TimeSpan TS;
                                try
                                {
                                    try
                                    {
                                        // Active time is the last ping minus the arrival. When the
                                        // current culture's full date-time pattern equals en-US,
                                        // the ping string is parsed directly. Otherwise both
                                        // values are reduced to their long time string and parsed
                                        // again, so both fall on today's date and only the time of
                                        // day counts. For example, arrival 23:50 and ping 00:10
                                        // the next day give minus 23h 40m.
                                        CultureInfo DefaultDateFormat = new CultureInfo("en-US");
                                        if (CultureInfo.CurrentCulture.DateTimeFormat.FullDateTimePattern == DefaultDateFormat.DateTimeFormat.FullDateTimePattern)
                                        {
                                            TS = Convert.ToDateTime(wv.VisitorLastPingTimeDate).Subtract(wv.VisitArriveTimeDate);
                                        }
                                        else
                                        {
                                            TS = Convert.ToDateTime(Convert.ToDateTime(wv.VisitorLastPingTimeDate).ToLongTimeString()).Subtract(Convert.ToDateTime(Convert.ToDateTime(wv.VisitArriveTimeDate).ToLongTimeString()));
                                        }
                                    }
                                    catch
                                    {
                                        // If the culture-dependent parse throws, the direct
                                        // subtraction is tried again. If that also throws, the
                                        // outer catch measures from wv.InternalLastUpdated to now
                                        // instead.
                                        TS = Convert.ToDateTime(wv.VisitorLastPingTimeDate).Subtract(wv.VisitArriveTimeDate);
                                    }
                                }
                                catch
                                {
                                    TS = DateTime.Now.Subtract(wv.InternalLastUpdated);
                                }
                                // Builds " (Dd Hh Mm Ss)" with a leading space; for example 1h 5m
                                // 3s becomes " (0d 1h 5m 3s)". Negative hour, minute or second
                                // parts carry a "-" and are shown as 0, while days are printed as
                                // they are. FilterSiteActivity reads the hour from this exact
                                // layout, so the spacing has to stay the same.
                                string ActiveTime = " (" + TS.Days.ToString() + "d ";
                                if (TS.Hours.ToString().IndexOf("-") == -1)
                                {
                                    ActiveTime = ActiveTime + TS.Hours.ToString() + "h ";
                                }
                                else
                                {
                                    ActiveTime = ActiveTime + "0h ";
                                }
                                if (TS.Minutes.ToString().IndexOf("-") == -1)
                                {
                                    ActiveTime = ActiveTime + TS.Minutes.ToString() + "m ";
                                }
                                else
                                {
                                    ActiveTime = ActiveTime + "0m ";
                                }
                                if (TS.Seconds.ToString().IndexOf("-") == -1)
                                {
                                    ActiveTime = ActiveTime + TS.Seconds.ToString() + "s)";
                                }
                                else
                                {
                                    ActiveTime = ActiveTime + "0s)";
                                }
                                row.Cells["colActiveTime"].Value = ActiveTime;
                                row.Cells["colCurrentUrl"].Value = wv.CurrentURL;
                                // A ReferringURL of "0" is shown as "None".
                                if (wv.ReferringURL == "0")
                                {
                                    row.Cells["colReferralURL"].Value = "None";
                                }
                                else
                                {
                                    row.Cells["colReferralURL"].Value = wv.ReferringURL;
                                }
                                // PagesVisited is "|"-separated and is shown comma-separated.
                                row.Cells["colPageHistory"].Value = wv.PagesVisited.Replace("|", ",");
                                break;
                            }                        
                        }
                    }
                }
            }
            catch
            {
            }
        }



        /// <summary>
        /// Recomputes Visible for every grid row from the stored filter fields in a fixed order:
        /// idle, status, website, operator, own conversations, then IP. Most stages only act on a
        /// row that is still passing. The own-conversation stage ignores earlier results and can
        /// turn a row back on or force it off. Layout is suspended for the whole pass.
        /// </summary>
        private void FilterSiteActivity()
        {
            dgSiteActivity.SuspendLayout();
            bool filter = true;
            try
            {
                
                foreach (DataGridViewRow row in dgSiteActivity.Rows)
                {
                    filter = true;

                    #region Idle Filter
                    // Reads the hour count from the text written by
                    // _GridSearchPanel_RefreshIPList. " (0d 2h 5m 3s)" splits on spaces into "",
                    // "(0d", "2h", and so on, so index 2 gives 2. Days are not counted, so " (1d
                    // 0h ...)" gives 0. A null cell or text with a different shape throws, which
                    // ends the pass.
                    string time = row.Cells["colActiveTime"].Value.ToString();
                    string hours = time.Split(Convert.ToChar(" "))[2].Replace("h", "").Replace("(", "").Trim();
                    // An hour count of 1 or more hides the row only when _filterHideIdleUsers is
                    // set. Otherwise filter stays true.
                    if ((Convert.ToInt32(hours) >= 1))
                    {
                        if (_filterHideIdleUsers)
                        {
                            filter = false;
                        }
                        else
                        {
                            filter = true;
                        }
                    }
                    #endregion

                    if (filter)
                    {
                        #region Status Filter
                        // 500 lets every status through. Otherwise a substring of the colStatus
                        // text decides. 0 needs "Unhelped", -2 needs "Denied Operator", 1 needs
                        // "Engaged By" or "chatting" in any case, and 2 needs "Previously
                        // Chatted". The other matches are case-sensitive, and an unknown value
                        // leaves filter unchanged.
                        if (_filterStatus == 500)
                        {
                            filter = true;
                        }
                        else
                        {
                            switch (_filterStatus)
                            {
                                case 0:
                                    //Unhelped
                                    if (row.Cells["colStatus"].Value.ToString().IndexOf("Unhelped") > -1)
                                    {
                                        filter = true;
                                    }
                                    else
                                    {
                                        filter = false;
                                    }
                                    break;
                                case -2:
                                    //Denied Unanswered
                                    if (row.Cells["colStatus"].Value.ToString().IndexOf("Denied Operator") > -1)
                                    {
                                        filter = true;
                                    }
                                    else
                                    {
                                        filter = false;
                                    }
                                    break;
                                case 1:
                                    //Engaged/Chatting
                                    if ((row.Cells["colStatus"].Value.ToString().IndexOf("Engaged By") > -1) ||
                                        (row.Cells["colStatus"].Value.ToString().ToLower().IndexOf("chatting") > -1))
                                    {
                                        filter = true;
                                    }
                                    else
                                    {
                                        filter = false;
                                    }
                                    break;
                                case 2:
                                    //Previously Chatted
                                    if (row.Cells["colStatus"].Value.ToString().IndexOf("Previously Chatted") > -1)
                                    {
                                        filter = true;
                                    }
                                    else
                                    {
                                        filter = false;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        #endregion
                    }

                    #region Website Filter
                    // With 500 (any), the website stage changes nothing. Otherwise colWebsiteName
                    // must exactly equal _filterWebsiteName, unless that name is null, empty or
                    // "Any", in which case the row passes.
                    if (_filterWebsiteSite == 500)
                    {
                        //website site filter
                        if (filter)
                        {
                            filter = true;
                        }
                    }
                    else
                    {
                        if (filter)
                        {
                            bool wb_filter = string.IsNullOrEmpty(_filterWebsiteName) ? false : true;
                            if (wb_filter)
                            {
                                if (_filterWebsiteName == "Any")
                                {
                                    filter = true;
                                }
                                else
                                {
                                    if (row.Cells["colWebsiteName"].Value.ToString() == _filterWebsiteName)
                                    {
                                        filter = true;
                                    }
                                    else
                                    {
                                        filter = false;
                                    }
                                }
                            }
                            else
                            {
                                filter = true;
                            }
                        }
                    }
                    #endregion

                    #region Operator Filter
                    // Unless _filterOperator is 500, a row stays only if its colStatus text
                    // contains _filterOperatorName, compared case-insensitively. A null
                    // _filterOperatorName would throw at ToLower.
                    if (_filterOperator == 500)
                    {
                        //operator filter
                        if (filter)
                        {
                            filter = true;
                        }
                    }
                    else
                    {
                        if (filter)
                        {
                            if (row.Cells["colStatus"].Value.ToString().ToLower().IndexOf(_filterOperatorName.ToLower()) > -1)
                            {
                                filter = true;
                            }
                            else
                            {
                                filter = false;
                            }
                        }
                    }
                    #endregion


                    #region Hide Your Active Conversations Filter - Active Conversations
                    // This stage runs whether or not earlier stages rejected the row. When own
                    // conversations are not hidden, a row whose status mentions
                    // _MyAuthItem.DisplayName (case-insensitive) is forced visible even if an
                    // earlier stage hid it. When they are hidden, such a row is forced hidden.
                    if (!_filterHideYourConversations)
                    {
                        if (row.Cells["colStatus"].Value.ToString().ToLower().IndexOf(_MyAuthItem.DisplayName.ToLower()) > -1)
                        {
                            filter = true;
                        }
                    }
                    else
                    {
                        if (row.Cells["colStatus"].Value.ToString().ToLower().IndexOf(_MyAuthItem.DisplayName.ToLower()) > -1)
                        {
                            filter = false;
                        }
                    }
                    #endregion

                    // The IP filter is checked last and only for rows still passing, so a row
                    // forced visible by the previous stage can still be hidden by IP.
                    if (filter)
                    {
                        filter = IPFilterManager.IPAddressIsVisible((oWebVisitor)row.Tag);
                    }

                    row.Visible = filter;
                    // Hiding the selected row collapses the details pane and clears
                    // _GridVisitorInfoPanel, so that panel stops showing a visitor who is no
                    // longer listed.
                    if ((row.Selected) && (!row.Visible))
                    {
                        if (!splitContainerQuickBrowserInfo.Panel2Collapsed)
                        {
                            splitContainerQuickBrowserInfo.Panel2Collapsed = true;
                        }
                        _GridVisitorInfoPanel.ClearVisitorDetails();
                    }
                }
            }
            catch (Exception err)
            {
                // The exception is discarded. Rows after the one that failed keep the visibility
                // they had before this pass.
                err.ToString();
            }
            
            // This runs after any exception too, because the catch above swallows it.
            dgSiteActivity.ResumeLayout();
        }




        /// <summary>
        /// Can be called from any thread. When statusMain needs invoking, it calls itself again
        /// through Invoke with the same text. Invoke waits until the UI thread has set
        /// txtStatusInfo.
        /// </summary>
        private void ChangeStatusText(string text)
        {
            if (this.statusMain.InvokeRequired)
            {
                dgChangeStatusText del = new dgChangeStatusText(ChangeStatusText);
                this.Invoke(del, new object[] { text });
            }
            else
            {
                this.txtStatusInfo.Text = text;
            } 
        }

        /// <summary>
        /// Removes every node whose key contains "oSyraLinB2BOperator_", both inside buddy groups
        /// and directly under the contacts and offline nodes.
        /// </summary>
        private void ClearSyraLinB2BItems()
        {
            try
            {
                this.treeItems.SuspendLayout();
                // Scans the contacts node backwards. After any removal, i is set to Count, so the
                // loop's decrement restarts the scan from the last remaining node. This repeats
                // until a full pass removes nothing.
                for (int i = (_ContactsNode.Nodes.Count - 1); i > -1; i--)
                {
                    if (_ContactsNode.Nodes[i].Key != null)
                    {
                        if (_ContactsNode.Nodes[i].Tag != null)
                        {
                            // Group nodes are recognised by a Tag of exactly type BuddyGroups, and
                            // their own children are scanned backwards for the key.
                            if (_ContactsNode.Nodes[i].Tag.GetType() == typeof(BuddyGroups))
                            {
                                for (int o = (_ContactsNode.Nodes[i].Nodes.Count - 1); o > -1; o--)
                                {
                                    if (_ContactsNode.Nodes[i].Nodes[o] != null)
                                    {
                                        if (_ContactsNode.Nodes[i].Nodes[o].Key != null)
                                        {
                                            if (_ContactsNode.Nodes[i].Nodes[o].Key.ToString().IndexOf("oSyraLinB2BOperator_") > -1)
                                            {
                                                _ContactsNode.Nodes[i].Nodes[o].Remove();
                                                // Setting the outer index restarts the outer scan
                                                // only after this group's inner loop ends. The inner
                                                // loop keeps moving downward and can remove further
                                                // matches in the same group.
                                                i = _ContactsNode.Nodes.Count;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (_ContactsNode.Nodes[i].Key.ToString().IndexOf("oSyraLinB2BOperator_") > -1)
                                {
                                    _ContactsNode.Nodes.RemoveAt(i);
                                    i = _ContactsNode.Nodes.Count;
                                }
                            }
                        }
                        else
                        {
                            // Nodes without a Tag are checked by their key alone.
                            if (_ContactsNode.Nodes[i].Key.ToString().IndexOf("oSyraLinB2BOperator_") > -1)
                            {
                                _ContactsNode.Nodes.RemoveAt(i);
                                i = _ContactsNode.Nodes.Count;
                            }
                        }
                    }
                }
                // Only the direct children of the offline node are checked. Any groups below it
                // are not searched.
                for (int i = (_OfflineContactsNode.Nodes.Count - 1); i > -1; i--)
                {
                    if (_OfflineContactsNode.Nodes[i].Key != null)
                    {
                        if (_OfflineContactsNode.Nodes[i].Key.ToString().IndexOf("oSyraLinB2BOperator_") > -1)
                        {
                            _OfflineContactsNode.Nodes.RemoveAt(i);
                            i = _OfflineContactsNode.Nodes.Count;
                        }
                    }
                }
                // Resuming and refreshing happen only when no exception was thrown. On failure,
                // both are skipped and the exception is swallowed.
                this.treeItems.ResumeLayout();
                this.treeItems.Refresh();
            }
            catch (Exception err)
            {
                err.ToString();
            }
        }

        /// <summary>
        /// Marks every top-level Yahoo contact offline. This applies to each node whose Key is not
        /// a string, whose key text is not numeric, and whose Buddy has im_client YahooUser. Each
        /// such node gets the offline icon, its contact_object set to null and status "offline",
        /// and is moved to the top of _OfflineContactsNode. Grouped contacts are then handled by
        /// ClearIMFromGroupsOnLogout. The AIM, MSN, ICQ, Skype and Google methods repeat these
        /// steps for their own medium.
        /// </summary>
        private void ClearYahooTreeItems()
        {
            try
            {   
                this.treeItems.SuspendLayout();
                for (int i = (_ContactsNode.Nodes.Count - 1); i > -1; i--)
                {
                    // String keys are skipped. Any other key that is not numeric is cast to Buddy,
                    // and a key of another type would throw and end the method through the catch.
                    if (_ContactsNode.Nodes[i].Key.GetType() != typeof(System.String))
                    {
                        if (!VBScript.String.isNumeric(_ContactsNode.Nodes[i].Key.ToString()))
                        {
                            if (((Buddy)_ContactsNode.Nodes[i].Key).im_client == Buddy.Medium.YahooUser)
                            {
                                ChangeTreeMediumStatusIcon(_ContactsNode.Nodes[i], TreeMediumStatusIcon.Offline);
                                ((Buddy)_ContactsNode.Nodes[i].Key).contact_object = null;
                                ((Buddy)_ContactsNode.Nodes[i].Key).status = "offline";
                                // The new Node is replaced at once by the existing one. The
                                // original node object is moved, together with its Key and
                                // children.
                                Node node = new Node();
                                node = _ContactsNode.Nodes[i];
                                _ContactsNode.Nodes.RemoveAt(i);
                                // Inserting at index 0 places each moved contact at the top of the
                                // offline list.
                                _OfflineContactsNode.Nodes.Insert(0, node);
                                // After each move, the scan restarts from the new last index, so
                                // it ends only after a pass that moves nothing.
                                i = _ContactsNode.Nodes.Count;
                            }
                        }
                    }
                }
                // Runs after the top-level contacts are moved, so that contacts inside buddy
                // groups also end up offline.
                ClearIMFromGroupsOnLogout(Buddy.Medium.YahooUser);
                this.treeItems.ResumeLayout();
                this.treeItems.Refresh();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Refreshes BuddyManager's group list, finds each group's tree node by using GroupName as
        /// the key, and moves that medium's buddies to the offline node with the same checks as the
        /// top-level loops. A group with no matching node leaves cat null, and the resulting
        /// exception has no catch here, so it goes to the caller's catch.
        /// </summary>
        private void ClearIMFromGroupsOnLogout(Buddy.Medium IM)
        {
            BuddyManager.fillGroupList();
            ArrayList _grouplist = BuddyManager._groupList;
            for (int i = 0; i < _grouplist.Count; i++)
            {
                    //Find Group By Name
                    Node cat = treeItems.GetNodeFromKey(((BuddyGroups)_grouplist[i]).GroupName);

                    // After each move, order is set to the group's new Count, so the scan of that
                    // group restarts from its last child.
                    for (int order = (cat.Nodes.Count - 1); order > -1; order--)
                    {
                        if (cat.Nodes[order].Key.GetType() != typeof(System.String))
                        {
                            if (!VBScript.String.isNumeric(cat.Nodes[order].Key.ToString()))
                            {
                                if (((Buddy)cat.Nodes[order].Key).im_client == IM)
                                {
                                    ChangeTreeMediumStatusIcon(cat.Nodes[order], TreeMediumStatusIcon.Offline);
                                    ((Buddy)cat.Nodes[order].Key).contact_object = null;
                                    ((Buddy)cat.Nodes[order].Key).status = "offline";
                                    Node node = new Node();
                                    node = cat.Nodes[order];
                                    cat.Nodes.RemoveAt(order);
                                    _OfflineContactsNode.Nodes.Insert(0, node);
                                    order = cat.Nodes.Count;
                                }
                            }
                        }
                    }
            }
        }

        /// <summary>
        /// Same steps as the Yahoo method, applied to AIMUser buddies, ending with the group pass
        /// for AIMUser.
        /// </summary>
        private void ClearAIMTreeItems()
        {
            try
            {
                this.treeItems.SuspendLayout();
                for (int i = (_ContactsNode.Nodes.Count - 1); i > -1; i--)
                {
                    if (_ContactsNode.Nodes[i].Key.GetType() != typeof(System.String))
                    {
                        if (!VBScript.String.isNumeric(_ContactsNode.Nodes[i].Key.ToString()))
                        {
                            if (((Buddy)_ContactsNode.Nodes[i].Key).im_client == Buddy.Medium.AIMUser)
                            {
                                ChangeTreeMediumStatusIcon(_ContactsNode.Nodes[i], TreeMediumStatusIcon.Offline);
                                ((Buddy)_ContactsNode.Nodes[i].Key).contact_object = null;
                                ((Buddy)_ContactsNode.Nodes[i].Key).status = "offline";
                                Node node = new Node();
                                node = _ContactsNode.Nodes[i];
                                _ContactsNode.Nodes.RemoveAt(i);
                                _OfflineContactsNode.Nodes.Insert(0, node);
                                i = _ContactsNode.Nodes.Count;
                            }
                        }
                    }
                }
                ClearIMFromGroupsOnLogout(Buddy.Medium.AIMUser);
                this.treeItems.ResumeLayout();
                this.treeItems.Refresh();
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Same steps as the Yahoo method, applied to MSNUser buddies, ending with the group pass
        /// for MSNUser.
        /// </summary>
        private void ClearMSNTreeItems()
        {
            try
            {
                this.treeItems.SuspendLayout();
                for (int i = (_ContactsNode.Nodes.Count - 1); i > -1; i--)
                {
                    if (_ContactsNode.Nodes[i].Key.GetType() != typeof(System.String))
                    {
                        if (!VBScript.String.isNumeric(_ContactsNode.Nodes[i].Key.ToString()))
                        {
                            if (((Buddy)_ContactsNode.Nodes[i].Key).im_client == Buddy.Medium.MSNUser)
                            {
                                ChangeTreeMediumStatusIcon(_ContactsNode.Nodes[i], TreeMediumStatusIcon.Offline);
                                ((Buddy)_ContactsNode.Nodes[i].Key).contact_object = null;
                                ((Buddy)_ContactsNode.Nodes[i].Key).status = "offline";
                                Node node = new Node();
                                node = _ContactsNode.Nodes[i];
                                _ContactsNode.Nodes.RemoveAt(i);
                                _OfflineContactsNode.Nodes.Insert(0, node);
                                i = _ContactsNode.Nodes.Count;
                            }
                        }
                    }
                }
                ClearIMFromGroupsOnLogout(Buddy.Medium.MSNUser);
                this.treeItems.ResumeLayout();
                this.treeItems.Refresh();
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Same steps as the Yahoo method, applied to ICQUser buddies, ending with the group pass
        /// for ICQUser.
        /// </summary>
        private void ClearICQTreeItems()
        {
            try
            {
                this.treeItems.SuspendLayout();
                for (int i = (_ContactsNode.Nodes.Count - 1); i > -1; i--)
                {
                    if (_ContactsNode.Nodes[i].Key.GetType() != typeof(System.String))
                    {
                        if (!VBScript.String.isNumeric(_ContactsNode.Nodes[i].Key.ToString()))
                        {
                            if (((Buddy)_ContactsNode.Nodes[i].Key).im_client == Buddy.Medium.ICQUser)
                            {
                                ChangeTreeMediumStatusIcon(_ContactsNode.Nodes[i], TreeMediumStatusIcon.Offline);
                                ((Buddy)_ContactsNode.Nodes[i].Key).contact_object = null;
                                ((Buddy)_ContactsNode.Nodes[i].Key).status = "offline";
                                Node node = new Node();
                                node = _ContactsNode.Nodes[i];
                                _ContactsNode.Nodes.RemoveAt(i);
                                _OfflineContactsNode.Nodes.Insert(0, node);
                                i = _ContactsNode.Nodes.Count;
                            }
                        }
                    }
                }
                ClearIMFromGroupsOnLogout(Buddy.Medium.ICQUser);
                this.treeItems.ResumeLayout();
                this.treeItems.Refresh();
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Same steps as the Yahoo method, applied to SkypeUser buddies, ending with the group pass
        /// for SkypeUser.
        /// </summary>
        private void ClearSkypeTreeItems()
        {
            try
            {
                this.treeItems.SuspendLayout();
                for (int i = (_ContactsNode.Nodes.Count - 1); i > -1; i--)
                {
                    if (_ContactsNode.Nodes[i].Key.GetType() != typeof(System.String))
                    {
                        if (!VBScript.String.isNumeric(_ContactsNode.Nodes[i].Key.ToString()))
                        {
                            if (((Buddy)_ContactsNode.Nodes[i].Key).im_client == Buddy.Medium.SkypeUser)
                            {
                                ChangeTreeMediumStatusIcon(_ContactsNode.Nodes[i], TreeMediumStatusIcon.Offline);
                                ((Buddy)_ContactsNode.Nodes[i].Key).contact_object = null;
                                ((Buddy)_ContactsNode.Nodes[i].Key).status = "offline";
                                Node node = new Node();
                                node = _ContactsNode.Nodes[i];
                                _ContactsNode.Nodes.RemoveAt(i);
                                _OfflineContactsNode.Nodes.Insert(0, node);
                                i = _ContactsNode.Nodes.Count;
                            }
                        }
                    }
                }
                ClearIMFromGroupsOnLogout(Buddy.Medium.SkypeUser);
                this.treeItems.ResumeLayout();
                this.treeItems.Refresh();
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Same move-to-offline pass for GoogleUser buddies, but callable from any thread. When
        /// treeItems needs invoking, the method re-enters itself on the UI thread through Invoke,
        /// using the ClearGoogleTreeItems delegate type and an empty argument array.
        /// </summary>
        private void ClearGoogleTreeItems_BG()
        {
            if (this.treeItems.InvokeRequired)
            {
                ClearGoogleTreeItems del = new ClearGoogleTreeItems(ClearGoogleTreeItems_BG);
                this.Invoke(del, new object[] { });
            }
            else
            {
                try
                {
                    this.treeItems.SuspendLayout();
                    for (int i = (_ContactsNode.Nodes.Count - 1); i > -1; i--)
                    {
                        if (_ContactsNode.Nodes[i].Key.GetType() != typeof(System.String))
                        {
                            if (!VBScript.String.isNumeric(_ContactsNode.Nodes[i].Key.ToString()))
                            {
                                if (((Buddy)_ContactsNode.Nodes[i].Key).im_client == Buddy.Medium.GoogleUser)
                                {
                                    ChangeTreeMediumStatusIcon(_ContactsNode.Nodes[i], TreeMediumStatusIcon.Offline);
                                    ((Buddy)_ContactsNode.Nodes[i].Key).contact_object = null;
                                    ((Buddy)_ContactsNode.Nodes[i].Key).status = "offline";
                                    Node node = new Node();
                                    node = _ContactsNode.Nodes[i];
                                    _ContactsNode.Nodes.RemoveAt(i);
                                    _OfflineContactsNode.Nodes.Insert(0, node);
                                    i = _ContactsNode.Nodes.Count;
                                }
                            }
                        }
                    }
                    ClearIMFromGroupsOnLogout(Buddy.Medium.GoogleUser);
                    this.treeItems.ResumeLayout();
                    this.treeItems.Refresh();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The body is empty, so calling it leaves Jabber contacts where they are.
        /// </summary>
        private void ClearJabberTreeItems_BG()
        {
        }

    }
}
