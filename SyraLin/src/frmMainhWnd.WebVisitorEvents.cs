/*
 * Handles the client API's events about web visitors, operator chat, typing indicators and
 * administration notices, and reflects each one in this form's controls. Each handler checks
 * InvokeRequired and re-enters itself through Invoke, so all control access happens on the form's
 * own thread. Visitor add, update and remove keep either the tree (legacy view) or the site
 * activity grid in step with the client's visitor list, and the view mode setting picks which one.
 * Blocked visitors are taken out of the client list and the view before any display work. Chat
 * messages and typing indicators find their chat window through a key built from the sender and
 * the signed-in user.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Menus;
using System.Web.Mail;
using System.Net.Sockets;
using SyraLin;
using System.IO.Compression;
using System.ComponentModel.Design;
using System.Globalization;
using SyraLin.ClientAPI;
using DevComponents.DotNetBar;
using System.Web.UI.WebControls.WebParts;
using Microsoft.Win32;
using SyraLin.Objects;
using System.Diagnostics;
using SyraLin.UserControls;
using CSAPIOBJRef;
using System.Windows.Forms;
using SyraLin.ZALRITO;

using System.Net.NetworkInformation;
using Keyoti.RapidSpell;
using System.Drawing.Printing;
using System.Net.Mail;

namespace SyraLin
{
    public partial class frmMainhWnd : DevComponents.DotNetBar.Office2007Form
    {
        #region "Web Visitor API"

        /// <summary>
        /// Shows a newly reported visitor in the current view. A blocked visitor is removed
        /// instead. When the connection is recent, balloons and sounds are held back. Any exception
        /// ends the method through the empty catch at the bottom.
        /// </summary>
        private void _Client_AddWebVisitor(CSAPIOBJRef.APIObjects.oWebVisitor WebVisitor)
        {
            try
            {
                // Invoke is synchronous, so the calling thread waits until the UI-thread pass of
                // this same method has finished.
                if (this.InvokeRequired)
                {
                    ClientP.dgAddWebVisitor d = new SyraLin.ClientAPI.ClientP.dgAddWebVisitor(_Client_AddWebVisitor);
                    this.Invoke(d, new object[] { WebVisitor });
                }
                else
                {
                    /*
                     * If (Website is blocked)
                     *  Then do not add visitor - Remove visitor from list and exit
                     * Else Add visitor
                     */
                    if (WebVisitor.IsBlocked)
                    {
                        // The visitor is dropped from the client list before the view is updated.
                        // _Client_RemoveWebVisitor then no longer finds it there, so its tree
                        // count uses the plain list size rather than size minus one.
                        _Client.RemoveVisitorFromList(WebVisitor);
                        _Client_RemoveWebVisitor(WebVisitor);
                        return;
                    }

                    // Starts as true, so with IP filtering switched off every visitor counts as
                    // visible.
                    bool isVisible=true;
                    if (Settings.boolFilterIPs)
                    {
                        isVisible = IPFilterManager.IPAddressIsVisible(WebVisitor);
                    }
                    DateTime Now = DateTime.Now;
                    // Age of the connection, used twice below. A visitor reported under two
                    // minutes after connecting gets no balloon, and under one minute no sound. For
                    // example, at 90 seconds no balloon is shown but a sound can still play.
                    TimeSpan diff = Now.Subtract(this.TimeSyraLinConnected);

                    if (diff.TotalMinutes >= 2)
                    {
                        if (isVisible)
                        {
                            CreateBalloonNotification(WebVisitor, WebVisitor.WebsiteID.ToString());
                        }
                    }


                    if (Settings.SyraLin_View_Mode == VIEW_MODE.SYRALIN_LEGACY_VIEW)
                    {
                        if (isVisible)
                        {
                            // The legacy tree needs both the website node (key "oWebsite_" plus
                            // the website ID) and its visitors folder (key "0_" plus the ID). If
                            // either is missing, nothing is added and no sound plays.
                            Node webSite = treeItems.GetNodeFromKey("oWebsite_" + WebVisitor.WebsiteID.ToString());
                            if (webSite != null)
                            {
                                Node nVisitors = this.treeItems.GetNodeFromKey(string.Concat("0_", WebVisitor.WebsiteID));
                                if (nVisitors != null)
                                {
                                    WebVisitorNode node = new WebVisitorNode(WebVisitor);
                                    node.UpdateNodeText += new WebVisitorNode.dgUpdateNodeText(_VisitorNode_UpdateNodeText);

                                    // This key is what the remove, update and node-text handlers
                                    // look the node up by, so it must stay in step with them.
                                    node.Key = "oWebVisitor_" + WebVisitor.Visitor_UniqueID;
                                    node.Tag = WebVisitor;
                                    node.SelectedImageIndex = (int)IconIndex.Status_Unhelped;
                                    node.ImageIndex = (int)IconIndex.Status_Unhelped;

                                    // A node is inserted, at the top of the folder, only if no
                                    // node with the same key exists yet, so a repeated add does
                                    // not show the visitor twice.
                                    if (this.treeItems.GetNodeFromKey(node.Key) == null)
                                    {
                                        nVisitors.Nodes.Insert(0, node);
                                    }

                                    int intCount = 0;
                                    bool blnVisitorFound = false;

                                    // Counts the whole _Client.WebVisitors list, without filtering
                                    // by WebsiteID. A visitor not yet in that list is added to the
                                    // count. For example, 3 entries without this visitor gives
                                    // "Web Visitors (4)", and 3 entries including it gives 3.
                                    foreach (CSAPIOBJRef.APIObjects.oWebVisitor temp in this._Client.WebVisitors)
                                    {
                                        if (temp.Visitor_UniqueID == WebVisitor.Visitor_UniqueID)
                                        {
                                            blnVisitorFound = true;
                                            break;
                                        }
                                    }

                                    if (!blnVisitorFound)
                                    {
                                        intCount = (this._Client.WebVisitors.Count + 1);
                                    }
                                    else
                                    {
                                        intCount = this._Client.WebVisitors.Count;
                                    }

                                    // Keeps the label from ever showing a negative number.
                                    if (intCount < 0)
                                    {
                                        intCount = 0;
                                    }

                                    nVisitors.Text = this._Client.WebVisitors == null ? "Web Visitors" : "Web Visitors (" + intCount + ")";
                                    if (node.Visible)
                                    {
                                        // A sound needs a visible node, a connection at least a
                                        // minute old, sounds not disabled and a non-empty sound
                                        // path. With SND_ASYNC the call returns at once. With
                                        // SND_NODEFAULT no fallback system sound plays if the file
                                        // cannot be played.
                                        if ((diff.TotalMinutes >= 1) && (!Settings.disableWebVisitorSound) && (Settings.strWebVisitorSound != ""))
                                        {
                                            SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strWebVisitorSound, 0, Convert.ToInt32(SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_NODEFAULT | SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC));
                                        }
                                    }
                                }
                                nVisitors = null;
                            }
                        }
                    }
                    else
                    {
                        // Grid view: the active time is the last ping minus the arrival time. The
                        // calculation has three fallbacks, nested in the try blocks below.
                        TimeSpan ts;
                        try
                        {
                            try
                            {
                                CultureInfo enUS = new CultureInfo("en-US");
                                // If the current culture's full date/time pattern matches en-US,
                                // the two DateTimes are subtracted directly. Otherwise both are
                                // cut to their long time string and parsed again, which keeps only
                                // the time of day on today's date. That drops whole days and goes
                                // negative across midnight: 23:59:50 to 00:00:10 gives minus
                                // 23:59:40.
                                if (CultureInfo.CurrentCulture.DateTimeFormat.FullDateTimePattern == enUS.DateTimeFormat.FullDateTimePattern)
                                {
                                    ts = WebVisitor.VisitorLastPingTimeDate.Subtract(WebVisitor.VisitArriveTimeDate);
                                }
                                else
                                {
                                    ts = Convert.ToDateTime(WebVisitor.VisitorLastPingTimeDate.ToLongTimeString()).Subtract(Convert.ToDateTime(WebVisitor.VisitArriveTimeDate.ToLongTimeString()));
                                }
                            }
                            catch
                            {
                                ts = WebVisitor.VisitorLastPingTimeDate.Subtract(WebVisitor.VisitArriveTimeDate);
                            }
                        }
                        catch
                        {
                            // Used only if even the direct subtraction throws. It measures from
                            // the visitor's internal last-updated time up to now.
                            ts = DateTime.Now.Subtract(WebVisitor.InternalLastUpdated);
                        }
                    
                        DataGridViewTextBoxCell cell;


                        // Builds " (Dd Hh Mm Ss)". A span of 1 day 2:03:04 gives " (1d 2h 3m 4s)".
                        // Hours, minutes and seconds that print with a minus sign are shown as 0.
                        // Days are not checked. A span of minus 20 seconds gives " (0d 0h 0m 0s)".
                        string strActiveTime = " (" + ts.Days.ToString() + "d ";

                        if (ts.Hours.ToString().IndexOf("-") == -1)
                        {
                            strActiveTime += ts.Hours.ToString() + "h ";
                        }
                        else
                        {
                            strActiveTime += "0h ";
                        }

                        if (ts.Minutes.ToString().IndexOf("-") == -1)
                        {
                            strActiveTime += ts.Minutes.ToString() + "m ";
                        }
                        else
                        {
                            strActiveTime += "0m ";
                        }

                        if (ts.Seconds.ToString().IndexOf("-") == -1)
                        {
                            strActiveTime += ts.Seconds.ToString() + "s)";
                        }
                        else
                        {
                            strActiveTime += "0s)";
                        }

                        DataGridViewImageCell picCell ;
                        // Cells are added in the order of the grid's columns, and the numbered
                        // markers label them. The status cell made with marker 1 is only appended
                        // after the page group cell, though, so from marker 5 on each cell sits
                        // one index later than its marker.
                        DataGridViewRow gridRow = new DataGridViewRow();
                        //0
                        cell = new DataGridViewTextBoxCell();
                        // The first cell holds the unique ID. _Client_RemoveWebVisitor finds rows
                        // by comparing this cell, read through colRowID, with the visitor's ID.
                        cell.Value = WebVisitor.Visitor_UniqueID;
                        gridRow.Cells.Add(cell);

                        cell = null;

                        //1
                        picCell = new DataGridViewImageCell();
                        picCell.Value = Properties.Resources.newUserStatus_new;
                        DataGridViewTextBoxCell statusCell = new DataGridViewTextBoxCell();
                        statusCell.Value = "Unhelped";
                        picCell.ImageLayout = DataGridViewImageCellLayout.Normal;
                        gridRow.Cells.Add(picCell);
                        picCell = null;

                        //2
                        cell = new DataGridViewTextBoxCell();
                        cell.Value = WebVisitor.IP;
                        gridRow.Cells.Add(cell);

                        cell = null;

                        //3
                        cell = new DataGridViewTextBoxCell();
                        cell.Value = strActiveTime;
                        // The cell's Tag records when the row was created, separately from the
                        // displayed text.
                        cell.Tag = DateTime.Now;
                        gridRow.Cells.Add(cell);

                        cell = null;

                        //4
                        string temp = Globals.ParseGuestUserInfo(WebVisitor.GuestUserInfo, Globals.CookieCutterType.PAGEGROUP);
                        // The page group comes from the guest info string. An empty result or
                        // "none" in any letter case gives a blank cell.
                        if (temp.Length > 0)
                        {
                            if (temp.ToLower() == "none")
                            {
                                cell = new DataGridViewTextBoxCell();
                                cell.Value = "";
                                gridRow.Cells.Add(cell);
                                cell = null;
                            }
                            else
                            {
                                cell = new DataGridViewTextBoxCell();
                                cell.Value = temp;
                                gridRow.Cells.Add(cell);
                                cell = null;
                            }
                        }
                        else
                        {
                            cell = new DataGridViewTextBoxCell();
                            cell.Value = "";
                            gridRow.Cells.Add(cell);
                            cell = null;
                        }
                        // Index 5: the "Unhelped" status text created earlier next to the status
                        // image.
                        gridRow.Cells.Add(statusCell);
                        statusCell = null;

                        //5
                        string siteName = "";
                        // Finds the domain of the visitor's website by ID. If no website matches,
                        // the cell stays empty.
                        foreach (CSAPIOBJRef.APIObjects.oWebsite site in _Client.Websites)
                        {
                            if (site.ID != WebVisitor.WebsiteID)
                            {
                                continue;
                            }
                            siteName = site.Domain;
                            break;
                        }

                        cell = new DataGridViewTextBoxCell();
                        cell.Value = siteName;
                        gridRow.Cells.Add(cell);
                        cell = null;

                        //6
                        picCell = new DataGridViewImageCell();
                        picCell.ImageLayout = DataGridViewImageCellLayout.Normal;
                        picCell.ToolTipText = Globals.ParseGuestUserInfo(WebVisitor.GuestUserInfo, Globals.CookieCutterType.browser_type);
                        // With no Browser value the Firefox icon is used. Otherwise an image from
                        // the user agent is tried first. If that returns null or throws, a
                        // substring match on BrowserType chooses the icon.
                        if (String.IsNullOrEmpty(WebVisitor.Browser))
                        {
                            picCell.Value = Properties.Resources._16x16_FireFox;
                        }
                        else
                        {
                            bool blnUnknownBrowserType = true;
                            try
                            {
                                System.Drawing.Image img = Globals.BrowserImage(WebVisitor.UserAgent);

                                if (img != null)
                                {
                                    picCell.Value = img;
                                    blnUnknownBrowserType = false;
                                }
                                img = null;
                            }
                            catch
                            {
                                blnUnknownBrowserType = true;
                            }

                            if (blnUnknownBrowserType)
                            {
                                // Tests run in order and the first match wins. "ie" is tested
                                // first and matches anywhere in the lower-cased text, so any
                                // BrowserType containing those two letters gets the Internet
                                // Explorer icon. Anything unmatched gets the Mozilla icon.
                                if (WebVisitor.BrowserType.ToLower().IndexOf("ie") > -1)
                                {
                                    picCell.Value = Properties.Resources._16x16_InternetExplorer;
                                }
                                else if (WebVisitor.BrowserType.ToLower().IndexOf("firefox") > -1)
                                {
                                    picCell.Value = Properties.Resources._16x16_FireFox;
                                }
                                else if (WebVisitor.BrowserType.ToLower().IndexOf("safari") > -1)
                                {
                                    picCell.Value = Properties.Resources._16x16_Safari;
                                }
                                else if (WebVisitor.BrowserType.ToLower().IndexOf("opera") > -1)
                                {
                                    picCell.Value = Properties.Resources._16x16_Opera;
                                }
                                else
                                {
                                    picCell.Value = Properties.Resources._16x16_Mozilla;
                                }
                            }
                        }

                        gridRow.Cells.Add(picCell);
                        picCell = null;

                        //7
                        cell = new DataGridViewTextBoxCell();
                        cell.Value = WebVisitor.CurrentURL;
                        gridRow.Cells.Add(cell);
                        cell = null;

                        //8
                        cell = new DataGridViewTextBoxCell();
                        string strRefURL=string.Empty;
                        // Null, empty, "0" and "-1" all show as an empty referrer.
                        strRefURL = String.IsNullOrEmpty(WebVisitor.InitialReferringURL) ? "" : WebVisitor.InitialReferringURL;
                        if (strRefURL == "0" || strRefURL == "-1")
                        {
                            strRefURL = "";
                        }
                        cell.Value = strRefURL;
                        gridRow.Cells.Add(cell);
                        cell = null;

                        //9
                        cell = new DataGridViewTextBoxCell();
                        // The raw PagesVisited text is stored here. The update handler later
                        // rewrites it with "|" replaced by ", ".
                        if (WebVisitor.PagesVisited != null)
                        {
                            cell.Value = WebVisitor.PagesVisited;
                        }
                        else
                        {
                            cell.Value = WebVisitor.CurrentURL;
                        }
                        gridRow.Cells.Add(cell);

                        cell = null;

                        //10
                        cell = new DataGridViewTextBoxCell();
                        cell.Value = "";
                        gridRow.Cells.Add(cell);

                        cell = null;

                        // The row's Tag holds the visitor object. _Client_UpdateWebVisitor matches
                        // rows by the Visitor_UniqueID of this Tag.
                        gridRow.Tag = WebVisitor;
                        // New visitors go to the top row.
                        this.dgSiteActivity.Rows.Insert(0, gridRow);
                        gridRow = null;

                        // Unlike the balloon check, this calls IPAddressIsVisible whether or not
                        // IP filtering is switched on. The one-minute, disabled and empty-path
                        // conditions match the legacy branch.
                        if ((IPFilterManager.IPAddressIsVisible(WebVisitor) && (diff.TotalMinutes >= 1)) && (!Settings.disableWebVisitorSound) && (Settings.strWebVisitorSound != ""))
                        {
                            SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strWebVisitorSound, 0, Convert.ToInt32(SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_NODEFAULT | SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC));
                        }
                        // Called after every row insert in the grid view.
                        this.FilterSiteActivity();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes a visitor out of the current view only. The client's list is not changed here, and
        /// the caller decides whether to change it first. Exceptions are caught and end the method.
        /// </summary>
        private void _Client_RemoveWebVisitor(CSAPIOBJRef.APIObjects.oWebVisitor WebVisitor)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    ClientP.dgRemoveWebVisitor d = new SyraLin.ClientAPI.ClientP.dgRemoveWebVisitor(_Client_RemoveWebVisitor);
                    this.Invoke(d, new object[] { WebVisitor });
                }
                else
                {
                    if (Settings.SyraLin_View_Mode == VIEW_MODE.SYRALIN_LEGACY_VIEW)
                    {
                        WebVisitorNode node = (WebVisitorNode)this.treeItems.GetNodeFromKey("oWebVisitor_" + WebVisitor.Visitor_UniqueID);
                        if (null != node)
                        {
                            // A newly built delegate can unsubscribe the one added earlier,
                            // because delegate equality compares the target object and the method.
                            // The node is then disposed and taken out of the tree.
                            node.UpdateNodeText -= new WebVisitorNode.dgUpdateNodeText(_VisitorNode_UpdateNodeText);
                            node.Dispose();
                            node.Remove();
                        }
                        node = null;


                        Node nVisitors = this.treeItems.GetNodeFromKey(string.Concat("0_", WebVisitor.WebsiteID.ToString()));
                        if (nVisitors != null)
                        {
                            int intCount = 0;
                            bool blnVisitorFound = false;

                            foreach (CSAPIOBJRef.APIObjects.oWebVisitor temp in this._Client.WebVisitors)
                            {
                                if (temp.Visitor_UniqueID == WebVisitor.Visitor_UniqueID)
                                {
                                    blnVisitorFound = true;
                                    break;
                                }
                            }

                            // If the visitor is still in the client list, it is about to leave, so
                            // one is subtracted. For example, 4 entries including this visitor
                            // gives "Web Visitors (3)". When the blocked path has already removed
                            // it, the list size is used as it is.
                            if (blnVisitorFound)
                            {
                                intCount = (this._Client.WebVisitors.Count - 1);
                            }
                            else
                            {
                                intCount = this._Client.WebVisitors.Count;
                            }
                            if (intCount < 0)
                            {
                                intCount = 0;
                            }

                            nVisitors.Text = this._Client.WebVisitors == null ? "Web Visitors" : "Web Visitors (" + intCount + ")";
                        }
                        nVisitors = null;
                    }
                    else
                    {
                        //Delete Item From DataGrid
                        for (int i = 0; i < this.dgSiteActivity.Rows.Count; i++)
                        {
                            // Compares the row-ID cell's text with the visitor's unique ID. Only
                            // the first matching row is removed, and the loop stops at once, so
                            // removing during the index loop skips no row.
                            if (this.dgSiteActivity.Rows[i].Cells[colRowID.Name].Value.ToString() == WebVisitor.Visitor_UniqueID)
                            {
                                this.dgSiteActivity.Rows.Remove(this.dgSiteActivity.Rows[i]);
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
        /// Refreshes a known visitor with newer data. The blocked-visitor handling is the same as
        /// in add. Nothing is created here: a visitor without a node or row is ignored.
        /// </summary>
        private void _Client_UpdateWebVisitor(CSAPIOBJRef.APIObjects.oWebVisitor WebVisitor)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    ClientP.dgUpdateWebVisitor d = new SyraLin.ClientAPI.ClientP.dgUpdateWebVisitor(_Client_UpdateWebVisitor);
                    this.Invoke(d, new object[] { WebVisitor });
                }
                else
                {
                    /*
                     * If (Website is blocked)
                     *  Then do not add visitor - Remove visitor from list and exit
                     * Else Add visitor
                     */
                    if (WebVisitor.IsBlocked)
                    {
                        _Client.RemoveVisitorFromList(WebVisitor);
                        _Client_RemoveWebVisitor(WebVisitor);
                        return;
                    }

                    if (Settings.SyraLin_View_Mode == VIEW_MODE.SYRALIN_LEGACY_VIEW)
                    {
                        // In the legacy view only the node's Tag is replaced. The node's text
                        // changes through the UpdateNodeText event handled below.
                        WebVisitorNode webVisitor = (WebVisitorNode)this.treeItems.GetNodeFromKey("oWebVisitor_" + WebVisitor.Visitor_UniqueID);
                        if (webVisitor != null)
                        {
                            webVisitor.Tag = WebVisitor;
                        }
                    }
                    else
                    {
                        //Find Row Visitor And Update
                        foreach (DataGridViewRow gridRow in this.dgSiteActivity.Rows)
                        {
                            // Rows without a Tag are skipped by these checks before the cast, so
                            // the cast is only tried on tagged rows.
                            if ((gridRow != null) && (gridRow.Tag != null) && (((CSAPIOBJRef.APIObjects.oWebVisitor)(gridRow.Tag)).Visitor_UniqueID == WebVisitor.Visitor_UniqueID))
                            {
                                // The detail panel is reloaded only if it exists, its half of the
                                // split container is showing, and this row is selected.
                                if ((this._GridVisitorInfoPanel != null) && (!this.splitContainerQuickBrowserInfo.Panel2Collapsed))
                                {
                                    if (gridRow.Selected)
                                    {
                                        this._GridVisitorInfoPanel.LoadVisitorDetails(WebVisitor, true);
                                    }
                                }

                                gridRow.Tag = WebVisitor;

                                // Same active-time calculation and formatting as in
                                // _Client_AddWebVisitor, including the fallbacks and the mapping
                                // of negative parts to 0.
                                TimeSpan ts;
                                try
                                {
                                    try
                                    {
                                        CultureInfo enUS = new CultureInfo("en-US");
                                        if (CultureInfo.CurrentCulture.DateTimeFormat.FullDateTimePattern == enUS.DateTimeFormat.FullDateTimePattern)
                                        {
                                            ts = WebVisitor.VisitorLastPingTimeDate.Subtract(WebVisitor.VisitArriveTimeDate);
                                        }
                                        else
                                        {
                                            ts = Convert.ToDateTime(WebVisitor.VisitorLastPingTimeDate.ToLongTimeString()).Subtract(Convert.ToDateTime(WebVisitor.VisitArriveTimeDate.ToLongTimeString()));
                                        }
                                    }
                                    catch
                                    {
                                        ts = WebVisitor.VisitorLastPingTimeDate.Subtract(WebVisitor.VisitArriveTimeDate);
                                    }
                                }
                                catch
                                {
                                    ts = DateTime.Now.Subtract(WebVisitor.InternalLastUpdated);
                                }

                                string strActiveTime = " (" + ts.Days.ToString() + "d ";

                                if (ts.Hours.ToString().IndexOf("-") == -1)
                                {
                                    strActiveTime += ts.Hours.ToString() + "h ";
                                }
                                else
                                {
                                    strActiveTime += "0h ";
                                }

                                if (ts.Minutes.ToString().IndexOf("-") == -1)
                                {
                                    strActiveTime += ts.Minutes.ToString() + "m ";
                                }
                                else
                                {
                                    strActiveTime += "0m ";
                                }

                                if (ts.Seconds.ToString().IndexOf("-") == -1)
                                {
                                    strActiveTime += ts.Seconds.ToString() + "s)";
                                }
                                else
                                {
                                    strActiveTime += "0s)";
                                }

                                gridRow.Cells[this.colActiveTime.Name].Value = strActiveTime;
                                gridRow.Cells[this.colCurrentUrl.Name].Value = WebVisitor.CurrentURL;
                                
                                if (WebVisitor.PagesVisited != null)
                                {
                                    gridRow.Cells[this.colPageHistory.Name].Value = WebVisitor.PagesVisited.Replace("|", ", ");
                                }
                                else
                                {
                                    gridRow.Cells[this.colPageHistory.Name].Value = WebVisitor.CurrentURL;
                                }
                                // The page group here comes from WebVisitor.PageGroup, not from
                                // parsing GuestUserInfo as in add. "none" in any letter case
                                // becomes an empty cell. Each branch breaks, so the loop stops
                                // after the first matching row.
                                string temp = WebVisitor.PageGroup;
                                if (temp.Length > 0)
                                {
                                    if (temp.ToLower() == "none")
                                    {
                                        gridRow.Cells[this.colRoomType.Name].Value = "";
                                        break;
                                    }
                                    else
                                    {
                                        gridRow.Cells[this.colRoomType.Name].Value = temp;
                                        
                                        break;
                                    }
                                }
                                else
                                {
                                    gridRow.Cells[this.colRoomType.Name].Value = temp;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Runs when a visitor node reports new text. Nothing happens while SyraLinClosing is true.
        /// The check uses treeItems' thread, but the re-entry goes through the form's Invoke.
        /// </summary>
        private void _VisitorNode_UpdateNodeText(WebVisitorNode _Node, string text)
        {
            try
            {
                if (SyraLinClosing == false)
                {
                    if (this.treeItems.InvokeRequired)
                    {
                        WebVisitorNode.dgUpdateNodeText d = new SyraLin.Objects.WebVisitorNode.dgUpdateNodeText(_VisitorNode_UpdateNodeText);
                        this.Invoke(d, new object[] { _Node, text });
                    }
                    else
                    {
                        // The text is applied only while a node with this key is still in the
                        // tree, so a removed node gets no updates.
                        Node curNode = this.treeItems.GetNodeFromKey(_Node.Key);
                        if (curNode != null)
                        {
                            _Node.Text = text;

                            //Check Filter IPs Visible - If Hidden - Remove Visitor from list
                            if (Settings.boolFilterIPs)
                            {
                                if (_Node.Tag != null)
                                {
                                    if (!IPFilterManager.IPAddressIsVisible((CSAPIOBJRef.APIObjects.oWebVisitor)_Node.Tag))
                                    {
                                        _Client_RemoveWebVisitor((CSAPIOBJRef.APIObjects.oWebVisitor)_Node.Tag);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        #endregion
                                
        #region "OPERATOR CHAT"
        /// <summary>
        /// Sends an operator's chat message to its chat window, or offers screen sharing. It has no
        /// try/catch, unlike the visitor handlers.
        /// </summary>
        private void _Client_OperatorChatMessage(CSAPIOBJRef.APIObjects.oOperatorMessage OperatorChatMessage)
        {
            if (this.InvokeRequired)
            {
                ClientP.dgOperatorChatMessage d = new SyraLin.ClientAPI.ClientP.dgOperatorChatMessage(_Client_OperatorChatMessage);
                this.Invoke(d, new object[] { OperatorChatMessage });
            }
            else
            {
                CSAPIOBJRef.APIObjects.oOperator oTempOperator = new CSAPIOBJRef.APIObjects.oOperator();
                oTempOperator.Email = OperatorChatMessage.FromOperatorEmail;
                oTempOperator.Username = OperatorChatMessage.FromOperatorName;
                oTempOperator.ID = OperatorChatMessage.FromOperatorID;

                // Format "frmChatContainer_{sender ID}_{sender email}_{own user ID}_{own email}".
                // _Client_OperatorTypingIndicatorChange builds the same key, so both reach the
                // same window.
                string strKey = "frmChatContainer_" + oTempOperator.ID.ToString() + "_" + oTempOperator.Email + "_" + _MyAuthItem.UserID.ToString() + "_" + _MyAuthItem.Email;
                if (!_frmCollection.FormExists(strKey))
                {
                    // When no window exists, only the G2A marker is treated as a sharing request.
                    // Answering No opens no chat window, so that message is not shown. Any other
                    // message, including one with the other sharing marker, opens a new chat
                    // window holding the message and registers it in _frmCollection.
                    if (OperatorChatMessage.ChatMessage.IndexOf("[G2A Sharing Screen With Operator:]") > -1)
                    {
                        if (MessageBox.Show("An Operator has started a remote screen sharing session with you.\r\nWould you like to accept the session?", "Accept Screen Sharing?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            string[] strSegments = OperatorChatMessage.ChatMessage.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            OpenSharingLink(strSegments);
                            return;
                        }
                    }
                    else
                    {
                        frmChatContainer frmTempChat = new frmChatContainer(this, Objects.TreeItem.Item_Type.OperatorUsr, oTempOperator, OperatorChatMessage, OperatorChatMessage.ChatMessage, false, strKey);
                        frmTempChat.Show();
                        this._frmCollection.Add(frmTempChat);
                        frmTempChat = null;
                    }
                }
                else
                {
                    if (OperatorChatMessage.ChatMessage.IndexOf("[Sharing Screen With Operator:") > -1)
                    {
                        // Removes the marker prefix and the closing "']" to get the session ID.
                        // For example, "[Sharing Screen With Operator:'abc123']" gives "abc123".
                        string strSessionID = OperatorChatMessage.ChatMessage.Replace("[Sharing Screen With Operator:'", "");
                        strSessionID = strSessionID.Replace("']", "");

                        // Feature value "2" for remote screen access chooses which login the link
                        // uses. Otherwise the two branches are the same.
                        if (FeatureManager.GetFeature((int)FeatureOnDemandTypes.RemoteScreenAccess).FODValue == "2")
                        {
                            string strURL = "http://www.livelook.com/new_agent.asp?login=agentrc@support.example&password=LIVELOOK_PASSWORD&SID=LIVELOOK_ACCOUNT_ID:" + strSessionID;
                            // EnableGlass is a static setting, so turning it off here also applies
                            // to later MessageBoxEx dialogs.
                            DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
                            if (DevComponents.DotNetBar.MessageBoxEx.Show("The web visitor has started a remote screen sharing session with you.\r\nWould you like to accept and view their screen?", "Accept Visitor Screen Sharing?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // Process.Start with a URL opens it in the system's default
                                // handler. In both sharing branches the message is never added to
                                // the chat window, whether the answer is Yes or No.
                                System.Diagnostics.Process.Start(strURL);
                                return;
                            }
                        }
                        else
                        {
                            string strURL = "http://www.livelook.com/new_agent.asp?login=agent@support.example&password=LIVELOOK_PASSWORD&SID=LIVELOOK_ACCOUNT_ID:" + strSessionID;
                            DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
                            if (DevComponents.DotNetBar.MessageBoxEx.Show("The web visitor has started a remote screen sharing session with you.\r\nWould you like to accept and view their screen?", "Accept Visitor Screen Sharing?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                System.Diagnostics.Process.Start(strURL);
                                return;
                            }
                        }
                    }
                    else if (OperatorChatMessage.ChatMessage.IndexOf("[G2A Sharing Screen With Operator:]") > -1)
                    {
                        if (MessageBox.Show("An Operator has started a remote screen sharing session with you.\r\nWould you like to accept the session?", "Accept Screen Sharing?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {

                            string[] strSegments = OperatorChatMessage.ChatMessage.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            OpenSharingLink(strSegments);
                            return;
                        }
                    }
                    else
                    {
                        // Ordinary messages go to the existing window. If the collection returns
                        // null for the key, the message is dropped.
                        frmChatContainer frmTempChat = (frmChatContainer)_frmCollection.GetRibbonFormByName(strKey);
                        if (frmTempChat != null)
                        {
                            frmTempChat.AddConversationMessage(Objects.TreeItem.Item_Type.OperatorUsr, OperatorChatMessage, null, strKey);
                        }
                        frmTempChat = null;

                    }
                }
            }
        }

        /// <summary>
        /// Opens the segment at index 1 only if it parses as an absolute http or https URI. Any
        /// other segment is ignored. Splitting drops empty entries, so with input "marker,,link"
        /// the link is still at index 1. A comma inside the link would cut it short.
        /// </summary>
        private static void OpenSharingLink(string[] strSegments)
        {
            Uri link;
            if (strSegments.Length > 1 && Uri.TryCreate(strSegments[1], UriKind.Absolute, out link) && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(link.AbsoluteUri);
            }
        }

        /// <summary>
        /// Sets the typing indicator on the chat window found by the sender's ID and email. With no
        /// open window the indicator is ignored, and no window is created.
        /// </summary>
        private void _Client_OperatorTypingIndicatorChange(CSAPIOBJRef.APIObjects.oTypingIndicator TypingIndicator)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    ClientP.dgOperatorTypingIndicatorChange d = new SyraLin.ClientAPI.ClientP.dgOperatorTypingIndicatorChange(_Client_OperatorTypingIndicatorChange);
                    this.Invoke(d, new object[] { TypingIndicator });
                }
                else
                {
                    string strKey = "frmChatContainer_" + TypingIndicator.SenderID.ToString() + "_" + TypingIndicator.SenderEmail + "_" + _MyAuthItem.UserID.ToString() + "_" + _MyAuthItem.Email;
                    frmChatContainer frmTempChat = (frmChatContainer)_frmCollection.GetRibbonFormByName(strKey);
                    if (frmTempChat != null)
                    {
                        frmTempChat.SetTypingIndicator_BG(TypingIndicator.IsTyping);
                    }
                    frmTempChat = null;
                }
            }
            catch
            {

            }
        }

        #endregion

        #region "Client Connection Events"

        #region "Administration Messages"
        /// <summary>
        /// Shows administration notices in one reused window. The first notice creates and shows
        /// it, and later ones only replace its text while the field is still set.
        /// </summary>
        private void _Client_AdministrationMessage(CSAPIOBJRef.APIObjects.oAdminNotifyMessage _AdminMessage)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    ClientP.dgAdmistrationMessage d = new SyraLin.ClientAPI.ClientP.dgAdmistrationMessage(_Client_AdministrationMessage);
                    this.Invoke(d, new object[] { _AdminMessage });
                }
                else
                {
                    if (_ZalriToMessageWindow == null)
                    {
                        _ZalriToMessageWindow = new frmZalriToMessage_Received(this, _AdminMessage);
                        _ZalriToMessageWindow.Show();
                    }
                    else
                    {
                        _ZalriToMessageWindow.UpdateText(_AdminMessage);
                    }
                }
            }
            catch
            {
            }
        }
        #endregion


        #endregion
    }
}
