/*
 * Manages the operator's presence on the main form and starts operator-initiated chats with web
 * visitors. Each of the three presence routines re-enters itself on the UI thread through Invoke
 * and its matching delegate. It then updates _MyStatus, tells _Client, records reconnectStatus and
 * refreshes the status buttons, menu checks and Settings flags. ChangePresence and
 * ChangeGlobalPresence also refresh the operator's node under each website in treeItems.
 * StartChatInvite checks a visitor's state with GetWebVisitorPresence, may ask the operator to
 * confirm, then sends an invite and opens one chat window per visitor, tracked in _frmCollection.
 * The remaining helpers find contact nodes and websites, finish wallet setup, and open a messaging
 * tool.
 */
#region Namespaces

using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Web;

using DevComponents.DotNetBar;
using DevComponents.Tree;
using DevComponents.AdvTree;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using Crownwood.DotNetMagic;
using Crownwood.DotNetMagic.Docking;
using System.Timers;
using Microsoft.Win32;

using SyraLin.ClientAPI;
using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;
using SyraLin.Objects;
using System.ComponentModel;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.roster;
using agsXMPP.protocol.iq.version;
using agsXMPP.protocol.iq.disco;
using agsXMPP.protocol.iq.time;
using agsXMPP;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.iq.agent;
using agsXMPP.protocol.iq.vcard;

#endregion

namespace SyraLin
{
    public partial class frmMainhWnd:Office2007Form
    {
        #region Delegates

        /// <summary>
        /// Matches ChangePresence's signature so Invoke can call ChangePresence again on the UI
        /// thread with the same status argument.
        /// </summary>
        public delegate void ChangePresence_BG(CSAPIOBJRef.UserPresence MyStatus);
        /// <summary>
        /// Parameterless because ChangeGlobalPresence works out the next status from _MyStatus
        /// itself.
        /// </summary>
        public delegate void ChangeGlobalPresence_BG();
        /// <summary>
        /// Matches ChangeAutoAwayPresence so a background caller, such as an idle check, can
        /// marshal the call onto the UI thread.
        /// </summary>
        public delegate void ChangeAutoAwayPresence_BG(CSAPIOBJRef.UserPresence MyStatus);

        #endregion

        #region Form Functions

        /// <summary>
        /// ObjItem must be an oWebVisitor; it is cast again at each use. Any exception, including a
        /// failed cast, is swallowed by the empty catch, so the operator sees nothing when the call
        /// fails.
        /// </summary>
        public void StartChatInvite(object ObjItem) {
            try {
                bool boolCont_Start_Visitor_Engagement = false;

                //Check if User Has Recently Declined Invite
                int status = GetWebVisitorPresence((oWebVisitor)ObjItem);
                // Status codes as handled here: 0 lets the call go ahead unless an engagement is
                // already starting, -2 (declined) and 2 (recently chatted) ask for confirmation,
                // and 1 and -1 refuse with a message. Any other value leaves the flag false, so
                // nothing is sent.
                switch (status) {
                    case 0:
                        //Check if this user is already in an engagement
                        if (listStartingBrowserChat != null) {
                            // Visitor_UniqueID is the key; if it is already in the list, the case
                            // ends silently with no message box.
                            if (listStartingBrowserChat.Contains(((oWebVisitor)ObjItem).Visitor_UniqueID)) {
                                boolCont_Start_Visitor_Engagement = false;
                            } else {
                                boolCont_Start_Visitor_Engagement = true;
                            }
                        } else {
                            boolCont_Start_Visitor_Engagement = true;
                        }
                        break;
                    case -2:
                        // Glass is switched off before every message box in this switch, so each
                        // dialog opens with the same look whichever branch runs.
                        MessageBoxEx.EnableGlass = false;
                        if (MessageBoxEx.Show(((oWebVisitor)ObjItem).IP + ", has recently declined a live chat with an online operator.\r\n\r\nWould you like to proceed and start the chat session anyways?", "Web visitor declined a prior engagement from an operator.\r\nEngage anyways?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                            boolCont_Start_Visitor_Engagement = true;
                        }
                        break;
                    case 1:
                        MessageBoxEx.EnableGlass = false;
                        MessageBoxEx.Show(((oWebVisitor)ObjItem).IP + " is currently in a chat session.\r\nUnable to start a new conversation at this time.", "Web visitor Is currently chatting with an operator.");
                        break;
                    case -1:
                        MessageBoxEx.EnableGlass = false;
                        MessageBoxEx.Show(((oWebVisitor)ObjItem).IP + " has been already been engaged by an operator.\r\nUnable to start a new conversation at this time.", "Web visitor is currently being engaged by an operator.");
                        break;
                    case 2:
                        MessageBoxEx.EnableGlass = false;
                        if (MessageBoxEx.Show(((oWebVisitor)ObjItem).IP + ", has recently spoken with an online operator.\r\n\r\nWould you like to proceed and start the chat session?", "Engage a new chat session?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                            boolCont_Start_Visitor_Engagement = true;
                        }
                        break;
                }
                // From here on, the visitor has either passed the checks or the operator answered
                // Yes.
                if (boolCont_Start_Visitor_Engagement) {
                    oChatRequest objCR = new oChatRequest();
                    
                    // The guest fields come from the visitor record; name and email are fixed
                    // placeholders because a visitor who has not started a chat gives neither.
                    objCR.Guest_User_ID = ((oWebVisitor)ObjItem).Visitor_UniqueID;
                    objCR.WebsiteID = ((oWebVisitor)ObjItem).WebsiteID;
                    objCR.Guest_User_IP = ((oWebVisitor)ObjItem).IP;

                    objCR.Guest_Username = "Visitor";
                    objCR.Guest_Email = "unknown";

                    objCR.Mod_ID = MyAuthItem.UserID;
                    // Builds the operator's chat identity from the user and website IDs. For
                    // example, UserID 7 and WebsiteID 3 give "CS_Operator_7_3".
                    objCR.Mod_User_ID = "CS_Operator_" + MyAuthItem.UserID.ToString() + "_" + ((oWebVisitor)ObjItem).WebsiteID.ToString();
                    objCR.Mod_Username = MyAuthItem.DisplayName;

                    // The invite goes out before the window check below, so it is sent even when a
                    // chat window for this visitor is already open.
                    _Client.SendChatRequestInvite(objCR);

                    // _frmCollection is created on first use, so an invite can be the first thing
                    // that needs it.
                    if (_frmCollection == null) {
                        _frmCollection = new FormCollections();
                    }

                    // The key is unique per visitor, e.g. "frmChatContainer_" plus the visitor ID.
                    // FormExists on this key keeps a visitor to a single chat window.
                    string UniqueChatFormID = "frmChatContainer_" + objCR.Guest_User_ID;
                    if (!_frmCollection.FormExists(UniqueChatFormID)) {
                        // Passes this form, the ChatUsr item type, the visitor object and the
                        // greeting text from Settings to the new chat window.
                        frmChatContainer frmNewChat = new frmChatContainer(this, TreeItem.Item_Type.ChatUsr, null, ObjItem, Settings.strGreetingMessage, true, UniqueChatFormID);
                        frmNewChat.Show();

                        _frmCollection.Add(frmNewChat);
                        // Only the local variable is cleared; _frmCollection still holds the
                        // window.
                        frmNewChat = null;

                        // The pending request is taken off the grid only when a new window was
                        // opened here.
                        RemoveChatRequest_FromGrid(objCR);
                    }
                }
            } catch {
            }
        }

        /// <summary>
        /// Sets presence to an explicit status. Off the UI thread it re-invokes itself
        /// synchronously; on it, the call does nothing when there is no client, the account server
        /// is not connected, or the status is unchanged.
        /// </summary>
        private void ChangePresence(UserPresence MyStatus) {
            try {
                if (this.InvokeRequired) {
                    ChangePresence_BG MyDelegate = new ChangePresence_BG(ChangePresence);
                    this.Invoke(MyDelegate, new object[] { MyStatus });
                } else {
                    if (_Client == null) return;
                    if (!_Client.AccountServerConnected) return;

                    // Because of this guard, asking for the current status again does not refresh
                    // the icons or menus.
                    if (MyStatus == _MyStatus) {
                        return;
                    }

                    // _MyStatus is set before the switch, and the switch and the tree sweep below
                    // both read it.
                    _MyStatus = MyStatus;
                    // This routine stores the status on btnGlobalStatus.Tag. ChangeGlobalPresence
                    // writes BtnSetGlobalStatus.Tag instead.
                    btnGlobalStatus.Tag = MyStatus;
                    // Each branch sets button images and text, reconnectStatus, the client
                    // presence, the web-visitor away flag and the three web-presence menu checks.
                    switch (_MyStatus) {
                        case UserPresence.Available:
                            // The Available and Away branches clear boolIsGlobalAway; the
                            // NotAvailable branch here leaves it as it was.
                            Settings.boolIsGlobalAway = false;

                            btnGlobalStatus.Image = SyraLin.Properties.Resources.statusIcon_available;
                            BtnSetGlobalStatus.Image = SyraLin.Properties.Resources.green_status;
                            btnGlobalStatus.Text = "Set Away to Web Visitors";
                            
                            // reconnectStatus holds the enum's integer value for the presence to
                            // restore after a reconnect.
                            reconnectStatus = Convert.ToInt32(UserPresence.Available);

                            _Client.ChangePresence(_MyStatus);

                            Settings.boolSyraLinAway = false;

                            mnuSyraLinAwayToWeb.Checked = false;
                            mnuSyraLinNotAvailable.Checked = false;
                            mnuSyraLinAvailable.Checked = true;

                            break;
                        case UserPresence.Away:
                        // Away and AwayToWeb share one branch. reconnectStatus records Away for
                        // both, but the client is sent the exact value in _MyStatus.
                        case UserPresence.AwayToWeb:
                            Settings.boolIsGlobalAway = false;

                            btnGlobalStatus.Text = "Set Global Away";
                            btnGlobalStatus.Image = SyraLin.Properties.Resources.status_unavailable1;
                            BtnSetGlobalStatus.Image = SyraLin.Properties.Resources.status_unavailable1;

                            // With AwayToWeb requested, reconnectStatus still stores Away, not
                            // AwayToWeb.
                            reconnectStatus = Convert.ToInt32(UserPresence.Away);

                            _Client.ChangePresence(_MyStatus);

                            Settings.boolSyraLinAway = true;

                            mnuSyraLinNotAvailable.Checked = false;
                            mnuSyraLinAvailable.Checked = false;
                            mnuSyraLinAwayToWeb.Checked = true;

                            break;
                        case UserPresence.NotAvailable:
                            // NotAvailable changes only the web-visitor menus and flag here; the
                            // other networks' menus are not touched in this routine.
                            btnGlobalStatus.Image = SyraLin.Properties.Resources.statusIcon_unavail;
                            BtnSetGlobalStatus.Image = SyraLin.Properties.Resources.status_away;
                            btnGlobalStatus.Text = "Set Global Available";
                            
                            reconnectStatus = Convert.ToInt32(UserPresence.NotAvailable);

                            _Client.ChangePresence(_MyStatus);

                            Settings.boolSyraLinAway = true;

                            mnuSyraLinAwayToWeb.Checked = false;
                            mnuSyraLinAvailable.Checked = false;
                            mnuSyraLinNotAvailable.Checked = true;
                            
                            break;
                        // Offline only swaps the icon and records reconnectStatus. The client is
                        // not called, and text, menus and flags keep their last values.
                        case UserPresence.Offline:
                            BtnSetGlobalStatus.Image = SyraLin.Properties.Resources.server_connection_offline;

                            reconnectStatus = Convert.ToInt32(UserPresence.Offline);
                            break;
                    }

                    // Updates the operator's own node under each website. For website ID 12 and
                    // user 5, the keys are "oWebsite_12" for the site and "oOperator_5_12" for the
                    // operator. Sites without a node in the tree are skipped.
                    try {
                        // If any Tag is not an oOperator, the cast throws and this catch ends the
                        // sweep for the remaining websites; the presence change itself has already
                        // been sent.
                        foreach (oWebsite objWebsite in CS_AGSXMPP_Client.Websites) {
                            if (objWebsite != null) {
                                Crownwood.DotNetMagic.Controls.Node node = treeItems.GetNodeFromKey("oWebsite_" + objWebsite.ID);
                                if (node != null) {
                                    Crownwood.DotNetMagic.Controls.Node node_child = treeItems.GetNodeFromKey("oOperator_" + MyAuthItem.UserID + "_" + objWebsite.ID);
                                    if (node_child != null) {

                                        switch (_MyStatus) {
                                            // NotAvailable uses the same ICON_AwayToWeb image as
                                            // Away, so the two differ only in the Presence value
                                            // stored on the tag.
                                            case UserPresence.NotAvailable:
                                                node_child.ImageIndex = (int)IconIndex.ICON_AwayToWeb;
                                                node_child.SelectedImageIndex = (int)IconIndex.ICON_AwayToWeb;

                                                ((oOperator)node_child.Tag).Presence = UserPresence.NotAvailable;
                                                break;
                                            case UserPresence.Away:
                                            case UserPresence.AwayToWeb:
                                                node_child.ImageIndex = (int)IconIndex.ICON_AwayToWeb;
                                                node_child.SelectedImageIndex = (int)IconIndex.ICON_AwayToWeb;

                                                ((oOperator)node_child.Tag).Presence = UserPresence.Away;
                                                break;
                                            // Offline has no case here, so switching to Offline
                                            // leaves the tree icons as they were.
                                            case UserPresence.Available:
                                                node_child.ImageIndex = (int)IconIndex.ICON_Online;
                                                node_child.SelectedImageIndex = (int)IconIndex.ICON_Online;

                                                ((oOperator)node_child.Tag).Presence = UserPresence.Available;
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    } catch {
                    }
                }
            } catch {
            }
        }

        /// <summary>
        /// Cycles the status one step per call: Available goes to Away, Away or AwayToWeb goes to
        /// NotAvailable, and NotAvailable goes back to Available; Offline only refreshes the icon.
        /// There is no null or connection check on _Client, so if the client call throws, the outer
        /// catch ends the call before any UI state changes.
        /// </summary>
        private void ChangeGlobalPresence() {
            try {
                if (this.InvokeRequired) {
                    ChangeGlobalPresence_BG MyDelegate = new ChangeGlobalPresence_BG(ChangeGlobalPresence);
                    this.Invoke(MyDelegate);
                } else {
                    switch (_MyStatus) {
                        case UserPresence.Available:
                            // The client is told first and _MyStatus is updated afterwards, so if
                            // that call throws, _MyStatus keeps its old value.
                            _Client.ChangePresence(UserPresence.Away);
                            _MyStatus = UserPresence.Away;

                            // The new status is stored on BtnSetGlobalStatus.Tag, while
                            // ChangePresence writes btnGlobalStatus.Tag.
                            BtnSetGlobalStatus.Tag = UserPresence.Away;

                            reconnectStatus = Convert.ToInt32(_MyStatus);

                            // Only the NotAvailable step of the cycle sets boolIsGlobalAway to
                            // true; the Away step keeps it false.
                            Settings.boolIsGlobalAway = false;

                            btnGlobalStatus.Text = "Set Global Away";
                            btnGlobalStatus.Image = SyraLin.Properties.Resources.status_unavailable1;
                            BtnSetGlobalStatus.Image = SyraLin.Properties.Resources.status_unavailable1;

                            mnuSyraLinAvailable.Checked = false;
                            mnuSyraLinNotAvailable.Checked = false;
                            mnuSyraLinAwayToWeb.Checked = true;

                            // The same per-website tree sweep as in ChangePresence, here with the
                            // icon and presence fixed for this branch.
                            try {
                                foreach (oWebsite objWebsite in CS_AGSXMPP_Client.Websites) {
                                    if (objWebsite != null) {
                                        Crownwood.DotNetMagic.Controls.Node node = treeItems.GetNodeFromKey("oWebsite_" + objWebsite.ID);
                                        if (node != null) {
                                            Crownwood.DotNetMagic.Controls.Node node_child = treeItems.GetNodeFromKey("oOperator_" + MyAuthItem.UserID + "_" + objWebsite.ID);
                                            if (node_child != null) {
                                                node_child.ImageIndex = (int)IconIndex.ICON_AwayToWeb;
                                                node_child.SelectedImageIndex = (int)IconIndex.ICON_AwayToWeb;

                                                ((oOperator)node_child.Tag).Presence = UserPresence.Away;
                                            }
                                        }
                                    }
                                }
                            } catch {
                            }
                            break;
                        case UserPresence.Away:
                        case UserPresence.AwayToWeb:
                            // The second step goes NotAvailable: besides the web-visitor status,
                            // it drives each other network's away handler below.
                            _Client.ChangePresence(UserPresence.NotAvailable);
                            _MyStatus = UserPresence.NotAvailable;

                            BtnSetGlobalStatus.Tag = UserPresence.NotAvailable;

                            reconnectStatus = Convert.ToInt32(_MyStatus);

                            // boolIsGlobalAway is true only while every network is set away by
                            // this step.
                            Settings.boolIsGlobalAway = true;

                            btnGlobalStatus.Image = SyraLin.Properties.Resources.statusIcon_unavail;
                            BtnSetGlobalStatus.Image = SyraLin.Properties.Resources.status_away;

                            try {
                                foreach (oWebsite objWebsite in CS_AGSXMPP_Client.Websites) {
                                    if (objWebsite != null) {
                                        Crownwood.DotNetMagic.Controls.Node node = treeItems.GetNodeFromKey("oWebsite_" + objWebsite.ID);
                                        if (node != null) {
                                            Crownwood.DotNetMagic.Controls.Node node_child = treeItems.GetNodeFromKey("oOperator_" + MyAuthItem.UserID + "_" + objWebsite.ID);
                                            if (node_child != null) {
                                                node_child.ImageIndex = (int)IconIndex.ICON_AwayToWeb;
                                                node_child.SelectedImageIndex = (int)IconIndex.ICON_AwayToWeb;

                                                ((oOperator)node_child.Tag).Presence = UserPresence.NotAvailable;
                                            }
                                        }
                                    }
                                }
                            } catch {
                            }


                            btnGlobalStatus.Text = "Set Global Available";
                            mnuSyraLinAvailable.Checked = false;
                            mnuSyraLinNotAvailable.Checked = true;
                            mnuSyraLinAwayToWeb.Checked = false;
                            Settings.boolSyraLinAway = true;

                            // Each network follows the same order: set the menu checks, run that
                            // menu's click handler with null sender and args, then store the
                            // Settings flag. The handlers therefore have to work without sender or
                            // e.
                            mnuMSNAvailable.Checked = false;
                            mnuMSNAway.Checked = true;
                            mnuMSNAway_Click(null, null);
                            Settings.boolMSNAway = true;

                            mnuYahooAvailable.Checked = false;
                            mnuYahooAway.Checked = true;
                            mnuYahooAway_Click(null, null);
                            Settings.boolYahooAway = true;

                            mnuAIMAvailable.Checked = false;
                            mnuAIMNotAvailable.Checked = true;
                            mnuAIMNotAvailable_Click(null, null);
                            Settings.boolAIMAway = true;

                            mnuSkypeAvailable.Checked = false;
                            mnuSkypeNotAvailable.Checked = true;
                            mnuSkypeNotAvailable_Click(null, null);
                            Settings.boolSkypeAway = true;

                            mnuGoogleAvailable.Checked = false;
                            mnuGoogleNotAvailable.Checked = true;
                            mnuGoogleNotAvailable_Click(null, null);
                            Settings.boolGoogleAway = true;

                            mnuJabberAvailable.Checked = false;
                            mnuJabberNotAvailable.Checked = true;
                            mnuJabberNotAvailable_Click(null, null);
                            Settings.boolJabberAway = true;

                            mnuICQAvailable.Checked = false;
                            mnuICQNotAvailable.Checked = true;
                            mnuICQNotAvailable_Click(null, null);
                            Settings.boolICQAway = true;

                            break;
                        case UserPresence.NotAvailable:
                            // The third step returns to Available and reverses every network flag
                            // and menu set by the second step.
                            _Client.ChangePresence(UserPresence.Available);
                            _MyStatus = UserPresence.Available;

                            BtnSetGlobalStatus.Tag = UserPresence.Available;

                            reconnectStatus = Convert.ToInt32(_MyStatus);

                            // Clearing boolIsGlobalAway here ends the global-away state that the
                            // previous step set.
                            Settings.boolIsGlobalAway = false;

                            btnGlobalStatus.Image = SyraLin.Properties.Resources.statusIcon_available;
                            BtnSetGlobalStatus.Image = SyraLin.Properties.Resources.green_status;
                            btnGlobalStatus.Text = "Set Away to Web Visitors";

                            try {
                                foreach (oWebsite objWebsite in CS_AGSXMPP_Client.Websites) {
                                    if (objWebsite != null) {
                                        Crownwood.DotNetMagic.Controls.Node node = treeItems.GetNodeFromKey("oWebsite_" + objWebsite.ID);
                                        if (node != null) {
                                            Crownwood.DotNetMagic.Controls.Node node_child = treeItems.GetNodeFromKey("oOperator_" + MyAuthItem.UserID + "_" + objWebsite.ID);
                                            if (node_child != null) {
                                                node_child.ImageIndex = (int)IconIndex.ICON_Online;
                                                node_child.SelectedImageIndex = (int)IconIndex.ICON_Online;

                                                ((oOperator)node_child.Tag).Presence = UserPresence.Available;
                                            }
                                        }
                                    }
                                }
                            } catch {
                            }


                            mnuSyraLinAvailable.Checked = true;
                            mnuSyraLinNotAvailable.Checked = false;
                            mnuSyraLinAwayToWeb.Checked = false;
                            Settings.boolSyraLinAway = false;

                            // The same per-network order as in the away step, using each network's
                            // available handler.
                            mnuMSNAvailable.Checked = true;
                            mnuMSNAway.Checked = false;
                            mnuMSNAvailable_Click(null, null);
                            Settings.boolMSNAway = false;

                            mnuYahooAvailable.Checked = true;
                            mnuYahooAway.Checked = false;
                            mnuYahooAvailable_Click(null, null);
                            Settings.boolYahooAway = false;

                            mnuAIMAvailable.Checked = true;
                            mnuAIMNotAvailable.Checked = false;
                            mnuAIMAvailable_Click(null, null);
                            Settings.boolAIMAway = false;

                            mnuSkypeAvailable.Checked = true;
                            mnuSkypeNotAvailable.Checked = false;
                            mnuSkypeAvailable_Click(null, null);
                            Settings.boolSkypeAway = false;

                            mnuGoogleAvailable.Checked = true;
                            mnuGoogleNotAvailable.Checked = false;
                            mnuGoogleAvailable_Click(null, null);
                            Settings.boolGoogleAway = false;

                            mnuJabberAvailable.Checked = true;
                            mnuJabberNotAvailable.Checked = false;
                            mnuJabberAvailable_Click(null, null);
                            Settings.boolJabberAway = false;

                            mnuICQAvailable.Checked = true;
                            mnuICQNotAvailable.Checked = false;
                            mnuICQAvailable_Click(null, null);
                            Settings.boolICQAway = false;

                            break;
                        // An Offline status does not move the cycle; repeated calls keep landing
                        // here until the status changes elsewhere.
                        case UserPresence.Offline:
                            BtnSetGlobalStatus.Image = SyraLin.Properties.Resources.server_connection_offline;

                            reconnectStatus = Convert.ToInt32(UserPresence.Offline);
                            break;
                    }
                }
            } catch {
            }
        }

        /// <summary>
        /// Applies a status chosen automatically. It has the same client, connection and duplicate
        /// guards as ChangePresence, but does not touch the website tree nodes. Available restores
        /// all networks and NotAvailable sets all networks away, while Away changes only the
        /// web-visitor status. AwayToWeb has no case, so it only updates _MyStatus and
        /// btnGlobalStatus.Tag.
        /// </summary>
        private void ChangeAutoAwayPresence(UserPresence MyStatus) {
            try
            {
                if (this.InvokeRequired) {
                    ChangeAutoAwayPresence_BG MyDelegate = new ChangeAutoAwayPresence_BG(ChangeAutoAwayPresence);
                    this.Invoke(MyDelegate, new object[] { MyStatus });
                } else {
                    if (_Client == null) return;

                    if (_Client.AccountServerConnected) {
                        // A repeat of the current status returns before _MyStatus or any control
                        // changes.
                        if (MyStatus == _MyStatus) {
                            return;
                        }

                        _MyStatus = MyStatus;
                        btnGlobalStatus.Tag = MyStatus;
                        switch (_MyStatus) {
                            case UserPresence.Available:
                                Settings.boolIsGlobalAway = false;

                                // In this routine the client is told before the images and menus
                                // change.
                                _Client.ChangePresence(_MyStatus);

                                btnGlobalStatus.Image = SyraLin.Properties.Resources.statusIcon_available;
                                BtnSetGlobalStatus.Image = SyraLin.Properties.Resources.green_status;
                                // Both button tags end up holding the status here:
                                // btnGlobalStatus.Tag above and BtnSetGlobalStatus.Tag on this
                                // line.
                                BtnSetGlobalStatus.Tag = _MyStatus;

                                reconnectStatus = Convert.ToInt32(_MyStatus);

                                btnGlobalStatus.Text = "Set Away to Web Visitors";
                                mnuSyraLinAvailable.Checked = true;
                                mnuSyraLinNotAvailable.Checked = false;
                                mnuSyraLinAwayToWeb.Checked = false;
                                Settings.boolSyraLinAway = false;

                                // Coming back from auto-away runs every network's available
                                // handler, even for networks the operator had set away by hand.
                                mnuMSNAvailable.Checked = true;
                                mnuMSNAway.Checked = false;
                                mnuMSNAvailable_Click(null, null);
                                Settings.boolMSNAway = false;

                                mnuYahooAvailable.Checked = true;
                                mnuYahooAway.Checked = false;
                                mnuYahooAvailable_Click(null, null);
                                Settings.boolYahooAway = false;

                                mnuAIMAvailable.Checked = true;
                                mnuAIMNotAvailable.Checked = false;
                                mnuAIMAvailable_Click(null, null);
                                Settings.boolAIMAway = false;

                                mnuSkypeAvailable.Checked = true;
                                mnuSkypeNotAvailable.Checked = false;
                                mnuSkypeAvailable_Click(null, null);
                                Settings.boolSkypeAway = false;

                                mnuGoogleAvailable.Checked = true;
                                mnuGoogleNotAvailable.Checked = false;
                                mnuGoogleAvailable_Click(null, null);
                                Settings.boolGoogleAway = false;

                                mnuJabberAvailable.Checked = true;
                                mnuJabberNotAvailable.Checked = false;
                                mnuJabberAvailable_Click(null, null);
                                Settings.boolJabberAway = false;

                                mnuICQAvailable.Checked = true;
                                mnuICQNotAvailable.Checked = false;
                                mnuICQAvailable_Click(null, null);
                                Settings.boolICQAway = false;
                                break;
                            // Auto-away leaves the other networks and boolSyraLinAway as they
                            // were. Only the web-visitor status and its menu change.
                            case UserPresence.Away:
                                // BtnSetGlobalStatus.Tag is not updated in this branch, unlike the
                                // Available and NotAvailable branches.
                                _Client.ChangePresence(_MyStatus);

                                Settings.boolIsGlobalAway = false;

                                btnGlobalStatus.Text = "Set Global Away";
                                btnGlobalStatus.Image = SyraLin.Properties.Resources.status_unavailable1;
                                BtnSetGlobalStatus.Image = SyraLin.Properties.Resources.status_unavailable1;

                                // reconnectStatus records Away, so a reconnect made while
                                // auto-away restores Away.
                                reconnectStatus = Convert.ToInt32(_MyStatus);

                                mnuSyraLinAvailable.Checked = false;
                                mnuSyraLinNotAvailable.Checked = false;
                                mnuSyraLinAwayToWeb.Checked = true;
                                break;
                            case UserPresence.NotAvailable:
                                _Client.ChangePresence(_MyStatus);

                                // This is the only branch of this routine that sets
                                // boolIsGlobalAway to true.
                                Settings.boolIsGlobalAway = true;

                                btnGlobalStatus.Image = SyraLin.Properties.Resources.statusIcon_unavail;
                                BtnSetGlobalStatus.Image = SyraLin.Properties.Resources.status_away;
                                BtnSetGlobalStatus.Tag = _MyStatus;

                                reconnectStatus = Convert.ToInt32(_MyStatus);

                                btnGlobalStatus.Text = "Set Global Available";
                                mnuSyraLinAvailable.Checked = false;
                                mnuSyraLinNotAvailable.Checked = true;
                                mnuSyraLinAwayToWeb.Checked = false;
                                Settings.boolSyraLinAway = true;

                                // Network order and handler calls match the away step of
                                // ChangeGlobalPresence.
                                mnuMSNAvailable.Checked = false;
                                mnuMSNAway.Checked = true;
                                mnuMSNAway_Click(null, null);
                                Settings.boolMSNAway = true;

                                mnuYahooAvailable.Checked = false;
                                mnuYahooAway.Checked = true;
                                mnuYahooAway_Click(null, null);
                                Settings.boolYahooAway = true;

                                mnuAIMAvailable.Checked = false;
                                mnuAIMNotAvailable.Checked = true;
                                mnuAIMNotAvailable_Click(null, null);
                                Settings.boolAIMAway = true;

                                mnuSkypeAvailable.Checked = false;
                                mnuSkypeNotAvailable.Checked = true;
                                mnuSkypeNotAvailable_Click(null, null);
                                Settings.boolSkypeAway = true;

                                mnuGoogleAvailable.Checked = false;
                                mnuGoogleNotAvailable.Checked = true;
                                mnuGoogleNotAvailable_Click(null, null);
                                Settings.boolGoogleAway = true;

                                mnuJabberAvailable.Checked = false;
                                mnuJabberNotAvailable.Checked = true;
                                mnuJabberNotAvailable_Click(null, null);
                                Settings.boolJabberAway = true;

                                mnuICQAvailable.Checked = false;
                                mnuICQNotAvailable.Checked = true;
                                mnuICQNotAvailable_Click(null, null);
                                Settings.boolICQAway = true;

                                break;

                            // Offline only changes the icon and reconnectStatus; no client call is
                            // made and the menus stay as they were.
                            case UserPresence.Offline:
                                BtnSetGlobalStatus.Image = SyraLin.Properties.Resources.server_connection_offline;

                                reconnectStatus = Convert.ToInt32(UserPresence.Offline);
                                break;
                        }
                    }
                }
            } catch
            {
            }
        }

        /// <summary>
        /// Runs after the wallet setup form finishes. It enables the menus, shows the main panel
        /// and asks for Available presence; ChangePresence does nothing if the client is not
        /// connected or already Available.
        /// </summary>
        public void WalletCreationCompleted() {
            try
            {
                EnableMenuItems();
                panelMain.BringToFront();

                // EnableMenuItems runs before the presence call, so the menus are enabled even
                // when the presence call does nothing.
                ChangePresence(UserPresence.Available);

                // Only the reference is dropped; the form is not closed or disposed here.
                if (_frmWalletCreation != null) {
                    _frmWalletCreation = null;
                }
            } catch (Exception ex) {
                // The exception text is built and thrown away, so a failure here leaves no trace.
                ex.ToString();
            }
        }

        /// <summary>
        /// Finds the tree node for a business-to-business contact. It first tries the direct key,
        /// e.g. user 42 seen by operator 5 gives "oSyraLinB2BOperator_42_5_" followed by the
        /// operator's email. Otherwise it searches top-level contacts, then offline contacts, then
        /// contacts inside groups, and returns null if all of them miss.
        /// </summary>
        private Crownwood.DotNetMagic.Controls.Node FindSyraLinBusinessToBusinessNode(int B2B_UserID) {
            Crownwood.DotNetMagic.Controls.Node itnode = treeItems.GetNodeFromKey("oSyraLinB2BOperator_" + B2B_UserID + "_" + MyAuthItem.UserID + "_" + MyAuthItem.Email);
            if (itnode == null) {
                try {
                    //-----------------------------
                    //Find node in acitve nodes
                    //-----------------------------
                    foreach (oSyraLinB2BOperator item in _Client.Business2Business) {
                        if (item.ID == B2B_UserID) {
                            foreach (Crownwood.DotNetMagic.Controls.Node childnode in _ContactsNode.Nodes) {
                                if (item != null) {
                                    if (childnode.Tag != null) {
                                        // The type test compares exact types, so a node whose Tag
                                        // is a subclass of oSyraLinB2BOperator is not matched.
                                        if (childnode.Tag.GetType() == typeof(oSyraLinB2BOperator)) {
                                            if (((oSyraLinB2BOperator)childnode.Tag).ID == B2B_UserID) {
                                                itnode = childnode;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //-----------------------------
                    //Find node in offline nodes
                    //-----------------------------
                    if (itnode == null) {
                        // The offline search runs only if the online pass found nothing, and it
                        // uses the same matching rules.
                        foreach (oSyraLinB2BOperator item in _Client.Business2Business) {
                            if (item.ID == B2B_UserID) {
                                foreach (Crownwood.DotNetMagic.Controls.Node childnode in _OfflineContactsNode.Nodes) {
                                    if (item != null) {
                                        if (childnode.Tag != null) {
                                            if (childnode.Tag.GetType() == typeof(oSyraLinB2BOperator)) {
                                                if (((oSyraLinB2BOperator)childnode.Tag).ID == B2B_UserID) {
                                                    itnode = childnode;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //-----------------------------
                    //Find node in company node
                    //Under group
                    //-----------------------------
                    if (itnode == null) {
                        foreach (oSyraLinB2BOperator item in _Client.Business2Business) {
                            if (item.ID == B2B_UserID) {
                                // A grouped contact is found by looking up its buddy by email and
                                // the SyraLinB2BUser medium. The buddy's GroupNameCS must equal a
                                // group node's Key; an empty or null group name skips this pass.
                                Buddy Groupname = BuddyManager.FindBuddy(item.Email, Buddy.Medium.SyraLinB2BUser);
                                if (Groupname != null) {
                                    if (Groupname.GroupNameCS != null && Groupname.GroupNameCS != "") {
                                        foreach (Crownwood.DotNetMagic.Controls.Node childnode in _ContactsNode.Nodes) {
                                            if (childnode.Key != null) {
                                                if (childnode.Tag != null) {
                                                    // Only BuddyGroups nodes whose key matches the group
                                                    // name are searched, so the contact is looked for in
                                                    // that one group only.
                                                    if (childnode.Tag.GetType() == typeof(BuddyGroups) && Groupname.GroupNameCS == childnode.Key.ToString()) {
                                                        foreach (Crownwood.DotNetMagic.Controls.Node childnode1 in childnode.Nodes) {
                                                            if (childnode1.Tag != null) {
                                                                if (childnode1.Tag.GetType() == typeof(oSyraLinB2BOperator)) {
                                                                    if (((oSyraLinB2BOperator)childnode1.Tag).ID == ((oSyraLinB2BOperator)item).ID) {
                                                                        itnode = childnode1;
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // The first group with a matching name ends the
                                                        // group search, whether or not the contact was found
                                                        // in it.
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // The first list item with the requested ID ends the grouped
                                // search.
                                break;
                            }
                        }
                    }
                } catch {
                }
            }
            return itnode;
        }

        /// <summary>
        /// Linear search over _WebsiteList that returns the first website with a matching ID, or
        /// null when none matches.
        /// </summary>
        public oWebsite GetWebsiteFromArray(int website_id) {
            foreach (oWebsite itm in _WebsiteList) {
                if (itm.ID == website_id) {
                    return itm;
                }
            }
            return null;
        }

        /// <summary>
        /// Has the event-handler signature so it can be attached to a menu or button click. Each
        /// call opens a new tool dialog modally, with a reference back to this form, and blocks
        /// until the dialog closes.
        /// </summary>
        private void SendMessageToUsers(object sender, EventArgs e) {
            SyraLin.ZALRITO.frmZalriToTool objFrmZalriToTool = new SyraLin.ZALRITO.frmZalriToTool();
            objFrmZalriToTool.frmMainh = this;
            objFrmZalriToTool.ShowDialog();
        } 
        #endregion
    }
}
