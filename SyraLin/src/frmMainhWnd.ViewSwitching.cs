/*
 * Builds and refreshes the main window's two live views from the client's in-memory collections,
 * and handles the clicks, keys, tooltips and buttons around them. SwitchToGridView and
 * SwitchToIMView each clear treeItems, add back _ContactsNode, and put one node per website above
 * it. Both then find those nodes again through a fixed set of string keys: "oWebsite_",
 * "oOperator_", "oDepartment_", "oWebVisitor_", "0_" and "-1_" followed by IDs. The grid view also
 * adds one dgSiteActivity row per visitor, with the visitor object in the row's Tag. The grid's
 * mouse and menu handlers, tooltip links and balloon notifications all read that Tag back to reach
 * the visitor, chat request or callback object. The task-bar buttons open the settings and
 * department windows, building a new one when showing the old one fails.
 */
using System;
using System.Drawing;
using System.Timers;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Media;

using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;

using SyraLin.UserControls;
using SyraLin.Objects;
using SyraLin.ClientAPI;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using CSAPIOBJRef.APIObjects;
using CSAPIOBJRef;

namespace SyraLin
{
    public partial class frmMainhWnd : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Selects the row under the pointer when a cell or row header is pressed, opens the lower
        /// visitor-information panel if it is collapsed, and loads the clicked visitor into
        /// _GridVisitorInfoPanel. Any exception is caught and dropped, so a click on a row with no
        /// visitor Tag leaves the panel unchanged.
        /// </summary>
        private void dgSiteActivity_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // The hit test uses the event's client coordinates. Column headers and empty space
                // fall outside the two accepted hit types, so clicks there do nothing.
                DataGridViewX.HitTestInfo hit = dgSiteActivity.HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader)
                {
                    DataGridViewRow gridRow = dgSiteActivity.Rows[hit.RowIndex];

                    gridRow.Selected = true;

                    // The split is only set when the panel is being opened, so a size the user
                    // dragged to is kept on later clicks. Example: a form 800 pixels high gets a
                    // splitter distance of 650, which leaves roughly the bottom 150 pixels for the
                    // info panel.
                    if (splitContainerQuickBrowserInfo.Panel2Collapsed)
                    {
                        splitContainerQuickBrowserInfo.SplitterDistance = (this.Height - 150);
                        splitContainerQuickBrowserInfo.Panel2Collapsed = false;
                    }

                    // The row's Tag holds the oWebVisitor that SwitchToGridView stored when it
                    // built the row.
                    _GridVisitorInfoPanel.LoadVisitorDetails((oWebVisitor)dgSiteActivity.Rows[gridRow.Index].Tag, false);
                    _GridVisitorInfoPanel.Refresh();
                }
            }
            catch (System.Exception eee)
            {
                eee.ToString();
            }
        }
        private void dgSiteActivity_MouseLeave(object sender, System.EventArgs e)
        {
        }
        private void dgSiteActivity_RowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1)
                {
                    if (dgSiteActivity.Rows[e.RowIndex].Visible)
                    {
                        if (dgSiteActivity.Rows[e.RowIndex].Tag != null)
                        {
                            if (dgSiteActivity.SelectedRows[0].Visible)
                            {
                                if (splitContainerQuickBrowserInfo.Panel2Collapsed)
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Menu shortcut for the double-click action. Passing nulls works because
        /// dgSiteActivity_DoubleClick never reads its sender or event arguments.
        /// </summary>
        private void mnuGridEngageBrowserUser_Click(object sender, System.EventArgs e)
        {
            dgSiteActivity_DoubleClick(null, null);
        }
        private void sToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens one lookup window per selected row. _frmBrowser is overwritten on each
                // pass, so after a multi-row selection it refers only to the last window opened.
                foreach (DataGridViewRow row in dgSiteActivity.SelectedRows)
                {
                    if (row != null && row.Tag != null)
                    {
                        // The visitor's IP is formatted into the query string of the lookup page.
                        // Rows whose Tag is null are skipped by the check above.
                        _frmBrowser = new frmWebExplorer(string.Format("http://geo.example/GeoIPLocator.aspx?ip={0}", ((oWebVisitor)row.Tag).IP));
                        _frmBrowser.Show();
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Sends a chat invitation through StartChatInvite to every selected row that carries a
        /// visitor. Rows without a Tag, such as rows added by other code, are ignored.
        /// </summary>
        private void dgSiteActivity_DoubleClick(object sender, System.EventArgs e)
        {
            foreach (DataGridViewRow row in dgSiteActivity.SelectedRows)
            {
                if (row != null && row.Tag != null)
                    StartChatInvite((oWebVisitor)row.Tag);
            }
        }
        /// <summary>
        /// The link text itself is used as the address, so the embedded explorer opens exactly what
        /// the rich text box detected as a link.
        /// </summary>
        private void txtPagesVisited_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                frmWebExplorer _WebExplorer = new frmWebExplorer(e.LinkText);
                _WebExplorer.Show();
            }
            catch { }
        }
        /// <summary>
        /// Makes the pages-visited box behave as read-only while keeping copying and cursor
        /// movement. Only the key combinations that return early are let through. Every other key
        /// has SuppressKeyPress set, which also marks the key as handled.
        /// </summary>
        private void txtPagesVisited_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+C is allowed so the user can copy text out of the box.
                if (e.Control && e.KeyCode == Keys.C)
                {
                    return;
                }
                // Shift+Right is allowed for extending a selection. A plain Right arrow is not in
                // this list and not in the navigation list below, so it is suppressed.
                if (e.Shift && e.KeyCode == Keys.Right)
                {
                    return;
                }
                // Left, Up, Down, End, Home, Page Down (Next) and Page Up (Prior) pass through for
                // scrolling and moving the caret.
                if ((e.KeyCode == Keys.Left ||
                    e.KeyCode == Keys.Up ||
                    e.KeyCode == Keys.Down ||
                    e.KeyCode == Keys.End ||
                    e.KeyCode == Keys.Home ||
                    e.KeyCode == Keys.Next ||
                    e.KeyCode == Keys.Prior))
                {
                    return;
                }
                e.SuppressKeyPress = true;
            }
            catch (System.Exception) { }
        }
        private void splitContainerIMConsole_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }
        private void splitContainerIMConsole_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
        }
        private void splitContainerQuickBrowserInfo_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }
        private void splitContainerMain_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }
        /// <summary>
        /// Rebuilds the tree for grid mode and adds a grid row for each visitor. In this mode the
        /// tree holds websites and operators only, while visitors go to dgSiteActivity. Website
        /// nodes must exist before the visitor loop, because each row's domain cell is read from
        /// the matching "oWebsite_" node. Any exception ends the whole rebuild part way and is
        /// caught at the bottom.
        /// </summary>
        private void SwitchToGridView()
        {
            try
            {
                //Clear the treeItems control
                treeItems.Nodes.Clear();
                // _ContactsNode is added back first so each website can be inserted at its index.
                // That keeps the contacts node below all websites, with the websites in collection
                // order.
                treeItems.Nodes.Add(_ContactsNode);
                Crownwood.DotNetMagic.Controls.Node webNode;
                Crownwood.DotNetMagic.Controls.Node webUnHelpedLists;
                foreach (oWebsite website in _Client.Websites)
                {
                    webNode = new Crownwood.DotNetMagic.Controls.Node();
                    webNode.Text = website.Domain;
                    webNode.Tag = website;
                    // The key "oWebsite_" plus the website ID is how the operator and visitor
                    // loops find this node again through GetNodeFromKey.
                    webNode.Key = "oWebsite_" + website.ID;
                    webNode.Image = global::SyraLin.Properties.Resources.globe;
                    webNode.SelectedImage = global::SyraLin.Properties.Resources.globe;
                    webNode.Expanded = true;

                    webUnHelpedLists = new Crownwood.DotNetMagic.Controls.Node();
                    webUnHelpedLists.Text = "Offline Operators";
                    webUnHelpedLists.Tag = null;
                    // The offline-operators group is keyed "-1_" plus the website ID. Offline
                    // operators for that site are later added under it.
                    webUnHelpedLists.Key = "-1_" + website.ID;
                    webUnHelpedLists.ImageIndex = 72;
                    webUnHelpedLists.SelectedImageIndex = 72;
                    webNode.Nodes.Add(webUnHelpedLists);

                    treeItems.Nodes.Insert(_ContactsNode.Index, webNode);
                }
                Crownwood.DotNetMagic.Controls.Node webSubNode;
                Crownwood.DotNetMagic.Controls.Node offlineNode;
                // Operators whose website has no node are skipped, and the key check below stops
                // one operator ID from being added twice under the same website.
                foreach (oOperator Associate in _Client.Operators)
                {
                    // The website lookup reads Associate.WebsiteID before the null test on the
                    // next line.
                    webSubNode = treeItems.GetNodeFromKey("oWebsite_" + Associate.WebsiteID);
                    if (Associate != null && webSubNode != null)
                    {
                        if (treeItems.GetNodeFromKey("oOperator_" + Associate.ID + "_" + Associate.WebsiteID) == null)
                        {
                            Crownwood.DotNetMagic.Controls.Node Node = new Crownwood.DotNetMagic.Controls.Node();
                            Node.Text = Associate.Username + " [" + Associate.Email + "]";
                            Node.Tag = Associate;
                            Node.Key = "oOperator_" + Associate.ID + "_" + Associate.WebsiteID;
                            // Available, unavailable and inactive operators go to index 0 of the
                            // website node, above the offline group, so the last one processed
                            // ends up on top. Offline operators go inside the "-1_" group. A
                            // presence value not listed here leaves the node built but never
                            // added.
                            switch (Associate.Presence)
                            {
                                case UserPresence.available:
                                    Node.ImageIndex = (int)IconIndex.ICON_Online;
                                    Node.SelectedImageIndex = (int)IconIndex.ICON_Online;
                                    webSubNode.Nodes.Insert(0, Node);
                                    break;
                                case UserPresence.offline:
                                    // If the website has no offline group the operator is not
                                    // shown at all.
                                    offlineNode = treeItems.GetNodeFromKey("-1_" + Associate.WebsiteID);
                                    if (offlineNode != null)
                                    {
                                        Node.ImageIndex = 70;
                                        Node.SelectedImageIndex = 70;
                                        offlineNode.Nodes.Add(Node);
                                    }
                                    offlineNode = null;
                                    break;
                                case UserPresence.unavailable:
                                    Node.ImageIndex = (int)IconIndex.ICON_AwayToWeb;
                                    Node.SelectedImageIndex = (int)IconIndex.ICON_AwayToWeb;
                                    webSubNode.Nodes.Insert(0, Node);
                                    break;
                                case UserPresence.inactive:
                                    Node.ImageIndex = (int)IconIndex.ICON_AwayToWeb;
                                    Node.SelectedImageIndex = (int)IconIndex.ICON_AwayToWeb;
                                    webSubNode.Nodes.Insert(0, Node);
                                    break;
                            }
                        }
                    }
                    webSubNode = null;
                }
                // Each pass computes how long the visitor has been on the site, formats it as "
                // (Xd Xh Xm Xs)", builds an eleven-cell row, and inserts it at the top of the
                // grid.
                TimeSpan TimeDifference;
                CultureInfo En = new CultureInfo("en-US");
                string visitDurationTime;
                DataGridViewTextBoxCell txtCell;
                DataGridViewImageCell imgCell;
                DataGridViewRow row;
                DataGridViewTextBoxCell statusCell;
                Crownwood.DotNetMagic.Controls.Node webNode2;
                bool hasImage;
                Image tmpGuestImage;
                string url;
                foreach (oWebVisitor webVisitor in _Client.WebVisitors)
                {
                    if (webVisitor == null) { continue; }

                    try
                    {
                        try
                        {
                            // When the current culture uses the same full date-time pattern as
                            // en-US, the two timestamps are subtracted directly. Otherwise each is
                            // turned into its long time string and parsed back with
                            // Convert.ToDateTime, which keeps only the time of day. The date part
                            // is lost, so a visit that crossed midnight can give a negative span.
                            if (CultureInfo.CurrentCulture.DateTimeFormat.FullDateTimePattern == En.DateTimeFormat.FullDateTimePattern)
                            {
                                TimeDifference = webVisitor.VisitorLastPingTimeDate.Subtract(webVisitor.VisitArriveTimeDate);
                            }
                            else
                            {
                                DateTime ndt1 = Convert.ToDateTime(webVisitor.VisitorLastPingTimeDate.ToLongTimeString());
                                TimeDifference = ndt1.Subtract(Convert.ToDateTime(webVisitor.VisitArriveTimeDate.ToLongTimeString()));
                            }
                        }
                        catch
                        {
                            // A failed re-parse falls back to subtracting the original timestamps.
                            TimeDifference = webVisitor.VisitorLastPingTimeDate.Subtract(webVisitor.VisitArriveTimeDate);
                        }
                    }
                    catch
                    {
                        // If even that throws, the duration is measured from the visitor's
                        // InternalLastUpdated to the current time.
                        TimeDifference = DateTime.Now.Subtract(webVisitor.InternalLastUpdated);
                    }
                    // Days is written as is. A negative hour, minute or second component is shown
                    // as 0 instead. Example: a span of -1h 30m has Days 0, Hours -1 and Minutes
                    // -30, so it prints " (0d 0h 0m 0s)". A span of 1 day 2:03:04 prints " (1d 2h
                    // 3m 4s)".
                    visitDurationTime = " (" + TimeDifference.Days + "d ";
                    if (TimeDifference.Hours.ToString().IndexOf("-") == -1)
                    {
                        visitDurationTime += TimeDifference.Hours + "h ";
                    }
                    else
                    {
                        visitDurationTime += "0h ";
                    }
                    if (TimeDifference.Minutes.ToString().IndexOf("-") == -1)
                    {
                        visitDurationTime += TimeDifference.Minutes + "m ";
                    }
                    else
                    {
                        visitDurationTime += "0m ";
                    }
                    if (TimeDifference.Seconds.ToString().IndexOf("-") == -1)
                    {
                        visitDurationTime += TimeDifference.Seconds + "s)";
                    }
                    else
                    {
                        visitDurationTime += "0s)";
                    }
                    txtCell = null;
                    imgCell = null;

                    // Cells are added by position, so their order must match the grid's column
                    // order: unique ID, status icon, IP, duration, page group, status text,
                    // domain, browser icon, current URL, referrer and pages visited.
                    row = new DataGridViewRow();
                    txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = webVisitor.Visitor_UniqueID;
                    row.Cells.Add(txtCell);
                    txtCell = null;

                    imgCell = new DataGridViewImageCell();
                    imgCell.Value = global::SyraLin.Properties.Resources.newUserStatus_new;
                    // The status text cell is built here beside the status icon but is only added
                    // after the page-group cell further down. Its place in the row is set by the
                    // Add order, not by where it is created.
                    statusCell = new DataGridViewTextBoxCell();
                    statusCell.Value = "Unhelped";
                    imgCell.ImageLayout = DataGridViewImageCellLayout.Normal;
                    row.Cells.Add(imgCell);
                    imgCell = null;

                    txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = webVisitor.IP;
                    row.Cells.Add(txtCell);
                    txtCell = null;

                    txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = visitDurationTime;
                    // The duration cell's Tag records when the row was built, giving code that
                    // reads the cell a time reference for this displayed duration.
                    txtCell.Tag = DateTime.Now;
                    row.Cells.Add(txtCell);
                    txtCell = null;
                    txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = webVisitor.PageGroup;
                    row.Cells.Add(txtCell);
                    txtCell = null;
                    row.Cells.Add(statusCell);
                    statusCell = null;

                    txtCell = new DataGridViewTextBoxCell();

                    // The domain comes from the website node's Tag rather than from the visitor. A
                    // visitor whose website has no node gets an empty domain cell.
                    webNode2 = treeItems.GetNodeFromKey("oWebsite_" + webVisitor.WebsiteID);
                    if (webNode2 != null)
                    {
                        txtCell.Value = ((oWebsite)webNode2.Tag).Domain;
                    }
                    else
                    {
                        txtCell.Value = "";
                    }
                    webNode2 = null;
                    row.Cells.Add(txtCell);
                    txtCell = null;

                    imgCell = new DataGridViewImageCell();
                    imgCell.ImageLayout = DataGridViewImageCellLayout.Normal;
                    imgCell.ToolTipText = Globals.ParseGuestUserInfo(webVisitor.GuestUserInfo, Globals.CookieCutterType.browser_type);

                    // A visitor with no Browser value always gets the Firefox icon. Otherwise an
                    // icon is looked up from the user agent first.
                    if (string.IsNullOrEmpty(webVisitor.Browser))
                    {
                        imgCell.Value = global::SyraLin.Properties.Resources._16x16_FireFox;
                    }
                    else
                    {
                        // BrowserImage
                        hasImage = true;
                        // hasImage stays true only when BrowserImage returned nothing or threw,
                        // and that is what triggers the substring match on BrowserType below.
                        try
                        {
                            tmpGuestImage = Globals.BrowserImage(webVisitor.UserAgent);
                            if (tmpGuestImage != null)
                            {
                                imgCell.Value = tmpGuestImage;
                                hasImage = false;
                            }
                            tmpGuestImage = null;
                        }
                        catch { }

                        if (hasImage)
                        {
                            // The substrings are tested in order and the first match wins, so any
                            // BrowserType that contains "ie" anywhere gets the Internet Explorer
                            // icon before the later tests run. Types that match none of them get
                            // the Mozilla icon.
                            if (webVisitor.BrowserType.ToLower().IndexOf("ie") > -1)
                            {
                                imgCell.Value = global::SyraLin.Properties.Resources._16x16_InternetExplorer;
                            }
                            else if (webVisitor.BrowserType.ToLower().IndexOf("firefox") > -1)
                            {
                                imgCell.Value = global::SyraLin.Properties.Resources._16x16_FireFox;
                            }
                            else if (webVisitor.BrowserType.ToLower().IndexOf("safari") > -1)
                            {
                                imgCell.Value = global::SyraLin.Properties.Resources._16x16_Safari;
                            }
                            else if (webVisitor.BrowserType.ToLower().IndexOf("opera") > -1)
                            {
                                imgCell.Value = global::SyraLin.Properties.Resources._16x16_Opera;
                            }
                            else
                            {
                                imgCell.Value = global::SyraLin.Properties.Resources._16x16_Mozilla;
                            }
                        }
                    }
                    row.Cells.Add(imgCell);
                    imgCell = null;

                    txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = webVisitor.CurrentURL;
                    row.Cells.Add(txtCell);
                    txtCell = null;

                    txtCell = new DataGridViewTextBoxCell();
                    url = string.Empty;
                    url = string.IsNullOrEmpty(webVisitor.InitialReferringURL) ? "" : webVisitor.InitialReferringURL;
                    // The values "0" and "-1" in the referring URL are shown as an empty cell.
                    if (url == "0" || url == "-1")
                    {
                        url = "";
                    }
                    txtCell.Value = url;
                    row.Cells.Add(txtCell);
                    txtCell = null;

                    // When no visit history is recorded, the last column repeats the current URL.
                    if (webVisitor.PagesVisited == null)
                    {
                        txtCell = new DataGridViewTextBoxCell();
                        txtCell.Value = webVisitor.CurrentURL;
                        row.Cells.Add(txtCell);
                        txtCell = null;
                    }
                    else
                    {
                        txtCell = new DataGridViewTextBoxCell();
                        // The stored history is pipe-separated. Example: "a.html|b.html" is shown
                        // as "a.html; b.html".
                        txtCell.Value = webVisitor.PagesVisited.Replace("|", "; ");
                        row.Cells.Add(txtCell);
                        txtCell = null;
                    }

                    row.Tag = webVisitor;
                    // Every row goes in at index 0, so the last visitor in _Client.WebVisitors
                    // ends up at the top of the grid.
                    dgSiteActivity.Rows.Insert(0, row);
                    row = null;
                    // The filter is applied again after each insert, so the grid's filter rules
                    // cover each new row before the next visitor is processed.
                    FilterSiteActivity();
                }
            }
            catch (System.Exception y)
            {
                y.ToString();
            }
        }
        /// <summary>
        /// Rebuilds the tree for IM mode, where websites, departments, operators and web visitors
        /// all appear in the tree. Each website gets two fixed child groups, "Web Visitors" and
        /// "Offline Operators", and the offline group always stays the last child. Any exception
        /// stops the rebuild where it happened and is caught at the end.
        /// </summary>
        protected void SwitchToIMView()
        {
            try
            {
                //Clear the treeItems control
                treeItems.Nodes.Clear();
                treeItems.Nodes.Add(_ContactsNode);
                Crownwood.DotNetMagic.Controls.Node webNode;
                Crownwood.DotNetMagic.Controls.Node webWUsers;
                Crownwood.DotNetMagic.Controls.Node webUnHelpedLists;
                foreach (oWebsite website in _Client.Websites)
                {
                    webNode = new Crownwood.DotNetMagic.Controls.Node();
                    webNode.Text = website.Domain;
                    webNode.Tag = website;
                    webNode.Key = "oWebsite_" + website.ID;
                    webNode.Image = global::SyraLin.Properties.Resources.globe;
                    webNode.SelectedImage = global::SyraLin.Properties.Resources.globe;
                    webNode.Expanded = true;

                    // The visitors group is keyed "0_" plus the website ID. The visitor loop finds
                    // it through that key.
                    webWUsers = new Crownwood.DotNetMagic.Controls.Node();
                    webWUsers.Text = "Web Visitors";
                    webWUsers.Tag = null;
                    webWUsers.Key = "0_" + website.ID;
                    webWUsers.ImageIndex = 71;
                    webWUsers.SelectedImageIndex = 71;
                    webWUsers.Expanded = true;
                    webNode.Nodes.Add(webWUsers);

                    // Added after the visitors group so it is the last child. Operators are later
                    // inserted at Count - 1, which places them just above this group.
                    webUnHelpedLists = new Crownwood.DotNetMagic.Controls.Node();
                    webUnHelpedLists.Text = "Offline Operators";
                    webUnHelpedLists.Tag = null;
                    webUnHelpedLists.Key = "-1_" + website.ID;
                    webUnHelpedLists.ImageIndex = 72;
                    webUnHelpedLists.SelectedImageIndex = 72;
                    webNode.Nodes.Add(webUnHelpedLists);

                    // Inserting at the contacts node's index keeps the contacts node below all
                    // websites.
                    treeItems.Nodes.Insert(_ContactsNode.Index, webNode);

                    webUnHelpedLists = null;
                    webWUsers = null;
                    webNode = null;
                }
                Crownwood.DotNetMagic.Controls.Node webSubNode;
                // Department nodes are only built when the department feature is active. Without
                // them every non-offline operator falls back to the website level.
                if (FeatureManager.IsActiveFeature((int)FeatureOnDemandTypes.DepartmentSupport) == true)
                {
                    foreach (oDepartment department in _Client.Departments)
                    {
                        if (department == null)
                        {
                            continue;
                        }

                        webSubNode = treeItems.GetNodeFromKey("oWebsite_" + department.WebsiteID);
                        if (webSubNode != null)
                        {
                            if (treeItems.GetNodeFromKey("oDepartment_" + department.ID + "_" + department.WebsiteID) == null)
                            {
                                Crownwood.DotNetMagic.Controls.Node Node = new Crownwood.DotNetMagic.Controls.Node();
                                Node.Text = department.Name;
                                Node.Tag = department;
                                Node.Key = "oDepartment_" + department.ID + "_" + department.WebsiteID;
                                Node.ImageIndex = 72;
                                Node.SelectedImageIndex = 72;
                                // Each department is inserted at index 0, above the two fixed
                                // groups, so the offline group stays last.
                                webSubNode.Nodes.Insert(0, Node);
                                webSubNode.Expanded = true;
                                Node = null;
                            }
                        }
                        webSubNode = null;
                    }
                }
                Crownwood.DotNetMagic.Controls.Node departmentNode;
                Crownwood.DotNetMagic.Controls.Node offlineNode;
                foreach (oOperator Associate in _Client.Operators)
                {
                    if (Associate != null)
                    {
                        webSubNode = treeItems.GetNodeFromKey("oWebsite_" + Associate.WebsiteID);
                        if (webSubNode != null)
                        {
                            if (treeItems.GetNodeFromKey("oOperator_" + Associate.ID + "_" + Associate.WebsiteID) == null)
                            {
                                Crownwood.DotNetMagic.Controls.Node Node = new Crownwood.DotNetMagic.Controls.Node();
                                Node.Text = Associate.Username + " [" + Associate.Email + "]";
                                Node.Tag = Associate;
                                Node.Key = "oOperator_" + Associate.ID + "_" + Associate.WebsiteID;
                                // Only the icon depends on presence here. Where the node goes is
                                // decided below, so an operator with an unlisted presence is still
                                // added, with no icon set.
                                switch (Associate.Presence)
                                {
                                    case UserPresence.available:
                                        Node.ImageIndex = (int)IconIndex.ICON_Online;
                                        Node.SelectedImageIndex = (int)IconIndex.ICON_Online;
                                        break;
                                    case UserPresence.offline:
                                        Node.ImageIndex = 70;
                                        Node.SelectedImageIndex = 70;
                                        break;
                                    case UserPresence.unavailable:
                                        Node.ImageIndex = (int)IconIndex.ICON_AwayToWeb;
                                        Node.SelectedImageIndex = (int)IconIndex.ICON_AwayToWeb;
                                        break;
                                    case UserPresence.inactive:
                                        Node.ImageIndex = (int)IconIndex.ICON_AwayToWeb;
                                        Node.SelectedImageIndex = (int)IconIndex.ICON_AwayToWeb;
                                        break;
                                }
                                // if no departmentID was set, or the feature is not active then dont 
                                //      sort by department
                                if (Associate.Presence == UserPresence.offline)
                                {
                                    // Offline operators always go to the offline group, whatever
                                    // their department. A website with no such group drops them.
                                    offlineNode = treeItems.GetNodeFromKey("-1_" + Associate.WebsiteID);
                                    if (offlineNode != null)
                                    {
                                        offlineNode.Nodes.Add(Node);
                                    }
                                    offlineNode = null;
                                }
                                else if (Associate.DepartmentID != 0 && FeatureManager.IsActiveFeature((int)FeatureOnDemandTypes.DepartmentSupport) == true)
                                {
                                    // An operator whose department has no node, for example
                                    // because the department belongs to another website, is placed
                                    // at the website level instead.
                                    departmentNode = treeItems.GetNodeFromKey("oDepartment_" + Associate.DepartmentID + "_" + Associate.WebsiteID);
                                    if (departmentNode != null)
                                    {
                                        departmentNode.Nodes.Add(Node);
                                        departmentNode.Expanded = true;
                                    }
                                    else
                                    {
                                        // Count - 1 is the index of the offline group, so the
                                        // operator lands just above it and the group stays last.
                                        webSubNode.Nodes.Insert(webSubNode.Nodes.Count - 1, Node);
                                    }
                                    departmentNode = null;
                                }
                                else
                                {
                                    webSubNode.Nodes.Insert(webSubNode.Nodes.Count - 1, Node);
                                }
                                webSubNode.Expanded = true;
                            }
                        }
                    }
                }
                bool EvalVisibleIP;
                Crownwood.DotNetMagic.Controls.Node webNode2;
                Crownwood.DotNetMagic.Controls.Node visitorsNode;
                WebVisitorNode webVisitNode;

                // Visitors are skipped when IP filtering is on and IPFilterManager reports the
                // address as not visible.
                foreach (oWebVisitor webVisitor in _Client.WebVisitors)
                {
                    EvalVisibleIP = true;
                    // The filter call receives the visitor before the null test below.
                    if (Settings.boolFilterIPs) { EvalVisibleIP = IPFilterManager.IPAddressIsVisible(webVisitor); }
                    // dont continue if not allowed to see
                    if (webVisitor == null) { continue; }
                    if (EvalVisibleIP == false) { continue; }

                    webNode2 = treeItems.GetNodeFromKey("oWebsite_" + webVisitor.WebsiteID);
                    if (webNode2 != null)
                    {
                        visitorsNode = treeItems.GetNodeFromKey("0_" + webVisitor.WebsiteID);
                        if (visitorsNode != null)
                        {
                            // The key is based on the visitor's unique ID alone, with no website
                            // ID, so a visitor already in the tree under any website is not added
                            // again.
                            if (treeItems.GetNodeFromKey("oWebVisitor_" + webVisitor.Visitor_UniqueID) == null)
                            {
                                webVisitNode = new WebVisitorNode(webVisitor);
                                // The handler lets the node have its text updated through
                                // _VisitorNode_UpdateNodeText after it is shown.
                                webVisitNode.UpdateNodeText += new WebVisitorNode.dgUpdateNodeText(_VisitorNode_UpdateNodeText);
                                webVisitNode.Key = "oWebVisitor_" + webVisitor.Visitor_UniqueID;
                                webVisitNode.Tag = webVisitor;
                                webVisitNode.SelectedImageIndex = (int)IconIndex.Status_Unhelped;
                                webVisitNode.ImageIndex = (int)IconIndex.Status_Unhelped;
                                // Inserted at index 0 of its website's visitors group, so the last
                                // visitor in the collection is listed first. New visitors start
                                // with the unhelped status icon.
                                visitorsNode.Nodes.Insert(0, webVisitNode);
                            }
                        }
                    }
                }
            }
            catch (System.Exception p)
            {
                p.ToString();
            }
        }
        /// <summary>
        /// Moves the tooltip to the top-left corner of the component that triggered it, rather than
        /// to where the pointer is.
        /// </summary>
        private void superTooltip_BeforeTooltipDisplay(object sender, SuperTooltipEventArgs e)
        {
            if (ToolTipProvider != null)
            {
                e.Location = ToolTipProvider.ComponentRectangle.Location;
            }
        }
        /// <summary>
        /// Hides any open tooltip and clears its source when the user starts resizing, so it does
        /// not stay at the old position. The later link handler then sees no source.
        /// </summary>
        private void frmMainhWnd_ResizeBegin(object sender, System.EventArgs e)
        {
            if (ToolTipProvider != null)
            {
                if (ToolTipProvider.Source != null)
                {
                    ToolTipProvider.Hide();
                    ToolTipProvider.Source = null;
                }
            }
        }
        /// <summary>
        /// Handles links inside tooltip markup. The first matching rule decides the action, and the
        /// tooltip is closed afterwards. Any exception, including one from starting an external
        /// process, is dropped.
        /// </summary>
        private void superTooltip_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            try
            {
                // An empty link does nothing and leaves the tooltip open.
                if (e.HRef == string.Empty)
                {
                    return;
                }
                // A memo link only acts when the tooltip came from a grid row whose "colCalled"
                // cell carries a callback request in its Tag. A memo link from any other source
                // falls through to the later tests.
                if (e.HRef.IndexOf("ViewMemo") > -1 && ToolTipProvider.Source != null && ToolTipProvider.Source.GetType().Name == "DataGridViewRow")
                {
                    if (((DataGridViewRow)ToolTipProvider.Source).Cells["colCalled"].Tag != null)
                    {
                        frmPhoneNumber phoneNumber = new frmPhoneNumber();
                        phoneNumber.objParent = this;
                        // The callback request object from the row is handed to the phone-number
                        // window, which is shown without keeping a reference.
                        phoneNumber._Callback = (oCallbackRequest)((DataGridViewRow)ToolTipProvider.Source).Cells["colCalled"].Tag;
                        phoneNumber.SetUserSettings(string.Empty, Buddy.Medium.ChatUsr, string.Empty, "");
                        phoneNumber.Show();
                        phoneNumber = null;
                    }
                }
                else if (e.HRef.IndexOf("http://geo.example/GeoIPLocator.aspx?ip=") > -1)
                {
                    // Lookup links open in the embedded explorer with a fixed window title instead
                    // of going to the system browser.
                    frmWebExplorer webBrowser = new frmWebExplorer(e.HRef);
                    webBrowser.Text = "Geographical Position";
                    webBrowser.Show();
                    webBrowser = null;
                }
                else if (e.HRef.IndexOf("www") > -1 || e.HRef.IndexOf("http") > -1)
                {
                    // Any other link containing "www" or "http" is handed to Process.Start, which
                    // opens it with the system's default handler for that address.
                    Process.Start(e.HRef);
                }
                if (ToolTipProvider != null)
                {
                    ToolTipProvider.Hide();
                    ToolTipProvider.Source = null;
                }
            }
            catch { }
        }
        private void superTooltip_TooltipClosed(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Shows a balloon for a new browsing visitor or chat request, picking the layout from the
        /// runtime type name of ObjItem. Any other type, a global setting that disables
        /// notifications, or the per-type setting being off produces no balloon. Any exception is
        /// dropped.
        /// </summary>
        private void CreateBalloonNotification(object ObjItem, string message)
        {
            try
            {
                if (!Settings.disableNotification)
                {
                    string url = "";
                    string createdBy = "Any";
                    string language = "English (United States)";
                    switch (ObjItem.GetType().Name)
                    {
                        case "oWebVisitor":
                            if (!Settings.boolBrowserNotifications) { break; }
                            url = ((oWebVisitor)ObjItem).CurrentURL;
                            url = url.Replace("http://", "").Replace("https://", "").Replace("www.", "").ToString();
                            if (url.IndexOf("?") > -1)
                            {
                                // Remove takes a start index and a count. The count is the length
                                // minus the start index, which removes the rest of the string.
                                url = url.Remove(url.IndexOf("?"), url.Length - url.IndexOf("?"));
                            }
                            url = url.Replace("?", "");
                            _Notifications.AddNotification(new BalloonNotifyEX("Web Browser",
                            "IP Address:  " + ((oWebVisitor)ObjItem).IP + "<br />" +
                            "Language:  " + CultureInfo.GetCultureInfo(Globals.ParseGuestUserInfo(((oWebVisitor)ObjItem).GuestUserInfo, Globals.CookieCutterType.language)).DisplayName + "<br />" +
                            "URL:  <u><b>" + url + "</b></u>",
                            Properties.Resources.liveChatIncoming_BG, this, BalloonNotifyEX.NotificationType.browsing_user, ObjItem, message));
                            break;
                        case "oChatRequest":
                            if (!Settings.boolChatNotifications) { break; }
                            try
                            {
                                // The balloon says "You" when the request's Mod_ID matches the
                                // signed-in user's ID, and otherwise keeps "Any".
                                if (((oChatRequest)ObjItem).Mod_ID == _MyAuthItem.UserID)
                                {
                                    createdBy = "You";
                                }
                                // The visitor's language code is parsed from the guest ID and
                                // turned into a culture display name. If that throws, the language
                                // stays "English (United States)" and the truncation below is
                                // skipped, so the full message is shown.
                                language = CultureInfo.GetCultureInfo(Globals.ParseVisitorUniqueID(((oChatRequest)ObjItem).Guest_User_ID, Globals.CookieCutterType.language)).DisplayName;
                                // Messages longer than 42 characters are cut. Example: a
                                // 50-character message keeps its first 42 characters followed by
                                // "...".
                                if (message.Length > 42)
                                {
                                    message = message.Remove(42, message.Length - 42) + "...";
                                }
                            }
                            catch { }
                            // The browsing balloon passes the message as its last argument, while
                            // the chat balloon puts the message in its body text and passes null
                            // there.
                            _Notifications.AddNotification(new BalloonNotifyEX("Live Chat Request",
                            ((oChatRequest)ObjItem).Guest_User_IP + ":  " + message + "\r\n" +
                            "\r\nWaiting for " + createdBy +
                            "\r\nLanguage:  " + language,
                            Properties.Resources.liveChatIncoming_BG, this, BalloonNotifyEX.NotificationType.chat_request, ObjItem, null));
                            break;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Uses the same exit path as the application menu's exit item.
        /// </summary>
        private void btnExitAndCloseSyraLin_Click(object sender, EventArgs e)
        {
            this.mnuSyraLinExit_Click(null, null);
        }
        /// <summary>
        /// Opens the settings window on its HTML management page. Nothing happens unless the button
        /// is enabled, a client exists and is connected to the account server, and a user is signed
        /// in.
        /// </summary>
        private void btnQTask_SiteHTML_Click(object sender, EventArgs e)
        {
            if (btnQTask_SiteHTML.Enabled == false) { return; }
            if (_Client == null) { return; }
            if (_Client.AccountServerConnected == false) { return; }
            if (_MyAuthItem == null) { return; }

            // The settings window is created once and kept in frmSettingsWnd, so later clicks
            // reuse the same instance.
            if (this.frmSettingsWnd == null)
            {
                this.frmSettingsWnd = new frmSettingshWnd(this);
                this.frmSettingsWnd.Show();
                this.frmSettingsWnd.ViewHTMLManagement();
            }
            else
            {
                // If showing the kept window throws, the reference is dropped and a new window is
                // built and opened on the same page.
                try
                {
                    this.frmSettingsWnd.Show();
                    this.frmSettingsWnd.ViewHTMLManagement();
                }
                catch
                {
                    this.frmSettingsWnd = null;
                    this.frmSettingsWnd = new frmSettingshWnd(this);
                    this.frmSettingsWnd.Show();
                    this.frmSettingsWnd.ViewHTMLManagement();
                }
            }
            // Runs after either path so the settings window ends up in front of the main form.
            BringSettingsToFront();
        }
        /// <summary>
        /// Opens the department manager inside the feature container window. It requires a
        /// connected client with wallet and feature-on-demand data and a signed-in user, and only
        /// administrators get past the final check.
        /// </summary>
        private void btnQTask_Departments_Click(object sender, EventArgs e)
        {
            if (btnQTask_Stats.Enabled == false) { return; }
            if (_Client == null) { return; }
            if (_Client.AccountServerConnected == false) { return; }
            if (_Client.Wallet == null) { return; }
            if (_MyAuthItem == null) { return; }
            if (_Client.FeatureOnDemands == null) { return; }
            // Non-administrators get a message box instead of the window.
            if (_MyAuthItem.IsAdmin == true)
            {
                if (this._frmFeaturesOnDemandController == null)
                {
                    this._frmFeaturesOnDemandController = new frmFeatureContainer(this,
                    frmFeatureContainer.FeatureType.DepartmentManager,
                        FeatureManager.GetFeature((int)FeatureOnDemandTypes.DepartmentSupport));
                    this._frmFeaturesOnDemandController.Show();
                }
                else
                {
                    try
                    {
                        this._frmFeaturesOnDemandController.Show();
                        // Restores a minimized window to normal size. Maximized and normal windows
                        // are set to the state they already have.
                        switch (this._frmFeaturesOnDemandController.WindowState)
                        {
                            case FormWindowState.Minimized:
                                this._frmFeaturesOnDemandController.WindowState = FormWindowState.Normal;
                                break;
                            case FormWindowState.Maximized:
                                this._frmFeaturesOnDemandController.WindowState = FormWindowState.Maximized;
                                break;
                            case FormWindowState.Normal:
                                this._frmFeaturesOnDemandController.WindowState = FormWindowState.Normal;
                                break;
                        }
                    }
                    catch
                    {
                        // If the kept window cannot be shown, it is replaced with a new container
                        // built with the same feature type and feature data.
                        this._frmFeaturesOnDemandController = null;
                        this._frmFeaturesOnDemandController = new frmFeatureContainer(this,
                        frmFeatureContainer.FeatureType.DepartmentManager,
                        FeatureManager.GetFeature((int)FeatureOnDemandTypes.DepartmentSupport));
                        this._frmFeaturesOnDemandController.Show();
                    }
                }
            }
            else
            {
                // Glass is turned off on the message box class before the message is shown.
                MessageBoxEx.EnableGlass = false;
                MessageBoxEx.Show("Only Administrators are able to manage Feature On Demand.");
            }
        }
    }
}
