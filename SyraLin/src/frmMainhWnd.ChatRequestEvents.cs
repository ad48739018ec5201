/*
 * Handles the chat-request events raised by the client object and reflects them in the main form's
 * visitor view, the open chat windows and the stacked request boxes. Each handler first re-invokes
 * itself on the UI thread when called from another thread. On the UI thread it finds the visitor
 * either as a tree node (legacy view) or as a row in dgSiteActivity, sets its icon and status from
 * the request's HelpStatus code, and then passes the request on. It goes to the chat container
 * form keyed "frmChatContainer_" plus Guest_User_ID, and to the ctlChatRequestBox keyed by
 * Help_Session_ID in _listChatRequestUserControls. _Client_AddChatRequest is the only handler that
 * creates boxes and the list that holds them; the update handlers only refresh boxes already
 * present. Every handler except _Client_ChatRequestOperatorEngaged wraps its body in a catch that
 * discards the exception, so a failure in one step silently skips the steps after it.
 */
#region --- Imported Classes ---
using System;
using System.Collections;
using System.Windows.Forms;
using System.Media;
using System.Security.Cryptography;
using System.Web;
using SyraLin;
using SyraLin.ClientAPI;
using SyraLin.Objects;
using SyraLin.UserControls;
using CSAPIOBJRef.APIObjects;
using CSAPIOBJRef;
#endregion 


namespace SyraLin
{
	#region --- Class frmMainHWND ---
	public partial class frmMainhWnd : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Applies a help-status change for one visitor in three places, in this order: the
        /// visitor's tree node or grid row, the visitor's open chat container, and the matching
        /// request box. HelpStatus codes handled are 0 unhelped, 1 previously chatted, -1 helping,
        /// 2 accepted, -2 denied and -3 denied busy. The tree view ignores any other code, while
        /// the grid view treats it as unhelped.
        /// </summary>
        private void _Client_ChatRequestHelpStatusChange(oChatRequest _ChatRequest)
        {
            // Any exception, such as an InvalidCastException when a node or row Tag is not the
            // expected type, ends the handler here with nothing reported. The chat form and
            // request box updates that follow are then skipped.
            try
            {
                // The form's InvokeRequired is the marshalling test (under Mono the pane's is false
                // until the pane's handle is made). Invoke blocks the caller until the UI thread
                // has run the same method again.
                if (base.InvokeRequired)
                {
                    // The delegate points back at this same method, so the call made on the UI
                    // thread passes the InvokeRequired test and runs the else branch.
                    ClientP.dgChatRequestHelpStatusChange d = new ClientP.dgChatRequestHelpStatusChange(this._Client_ChatRequestHelpStatusChange);
                    base.Invoke(d, new object[] { _ChatRequest });
                }
                else
                {
                    // Holds the visitor object that is handed to the chat container. It stays null
                    // in the tree view when no node exists for the visitor.
                    object tag = null;
                    // The view mode decides whether the visitor lives in treeItems or in the
                    // dgSiteActivity grid. Only one of the two is searched.
                    if (Settings.SyraLin_View_Mode == VIEW_MODE.SYRALIN_LEGACY_VIEW) /*treeview*/
                    {
                        // Tree keys are built from the guest id, e.g. Guest_User_ID 42 gives
                        // "oWebVisitor_42". A missing node yields null and the tree step is
                        // skipped, but the form and box updates below still run.
                        Objects.WebVisitorNode nWebVisitor = (WebVisitorNode)treeItems.GetNodeFromKey((string)("oWebVisitor_" + _ChatRequest.Guest_User_ID));
                        if (nWebVisitor != null)
                        {
                            // The node's Tag is the visitor object. It is kept for the chat
                            // container and cast below to read the current URL.
                            tag = nWebVisitor.Tag;
                            oWebVisitor _WebVisitor = (oWebVisitor)nWebVisitor.Tag;
                            string strSite = _WebVisitor.CurrentURL;


                            Crownwood.DotNetMagic.Controls.Node nOperator = null;
                            // Each case sets both the normal and the selected image index so the
                            // icon does not change when the node is selected. A code outside the
                            // six listed leaves the node untouched.
                            switch (_ChatRequest.HelpStatus)
                            {
                                case 0: /*Not helped*/
                                    nWebVisitor.ImageIndex = (int)IconIndex.Status_Unhelped;
                                    nWebVisitor.SelectedImageIndex = (int)IconIndex.Status_Unhelped;
                                    // Unhelped visitors go back from their current parent to the
                                    // website's group node, keyed "0_" plus WebsiteID (website 7
                                    // gives "0_7").
                                    MoveWebVisitor(nWebVisitor.Parent, (Crownwood.DotNetMagic.Controls.Node)treeItems.GetNodeFromKey((string)("0_" + _ChatRequest.WebsiteID.ToString())), nWebVisitor);
                                    break;
                                case 1: /*Previously chatted*/
                                    nWebVisitor.ImageIndex = (int)IconIndex.Status_PreviouslyChatted;
                                    nWebVisitor.SelectedImageIndex = (int)IconIndex.Status_PreviouslyChatted;
                                    // Operator nodes are keyed per operator and per website, e.g.
                                    // Mod_ID 3 on website 7 gives "oOperator_3_7". An operator who
                                    // serves two sites has two nodes.
                                    nOperator = (Crownwood.DotNetMagic.Controls.Node)treeItems.GetNodeFromKey("oOperator_"+_ChatRequest.Mod_ID+"_"+_ChatRequest.WebsiteID);
                                    if (nOperator != null )
                                    {
                                        // The visitor is moved under the operator only while that
                                        // operator is not Offline. An offline or missing operator
                                        // leaves the visitor under its current parent, with only
                                        // the icon changed.
                                        if (((oOperator)nOperator.Tag).Presence != UserPresence.Offline)
                                        {
                                            MoveWebVisitor(nWebVisitor.Parent, nOperator, nWebVisitor);//Un get Chat Request.
                                            break;
                                        }
                                        else
                                        {
                                            nOperator = null;
                                        }
                                    }
                                    break;
                                // Helping uses the same operator lookup and online check as
                                // previously chatted, but shows the accepting-requests icon.
                                case -1: /*Helping*/
                                    nWebVisitor.ImageIndex = (int)IconIndex.Status_AcceptingRequests;
                                    nWebVisitor.SelectedImageIndex = (int)IconIndex.Status_AcceptingRequests;
                                    nOperator = (Crownwood.DotNetMagic.Controls.Node)treeItems.GetNodeFromKey("oOperator_" + _ChatRequest.Mod_ID + "_" + _ChatRequest.WebsiteID);
                                    if (nOperator != null)
                                    {
                                        if (((oOperator)nOperator.Tag).Presence != UserPresence.Offline)
                                        {
                                            MoveWebVisitor(nWebVisitor.Parent, nOperator, nWebVisitor);//Un get Chat Request.
                                            break;
                                        }
                                        else
                                        {
                                            nOperator = null;
                                        }
                                    }
                                    break;
                                // Accepted also places the visitor under the serving operator's
                                // node when that operator is online.
                                case 2: /*Accepted*/
                                    nWebVisitor.ImageIndex = (int)IconIndex.Status_ChattingRequestAccepted;
                                    nWebVisitor.SelectedImageIndex = (int)IconIndex.Status_ChattingRequestAccepted;
                                    nOperator = (Crownwood.DotNetMagic.Controls.Node)treeItems.GetNodeFromKey("oOperator_" + _ChatRequest.Mod_ID + "_" + _ChatRequest.WebsiteID);
                                    if (nOperator != null)
                                    {
                                        if (((oOperator)nOperator.Tag).Presence != UserPresence.Offline)
                                        {
                                            MoveWebVisitor(nWebVisitor.Parent, nOperator, nWebVisitor);
                                            break;
                                        }
                                        else
                                        {
                                            nOperator = null;
                                        }
                                    }
                                    break;
                                // Denied still files the visitor under the operator who made the
                                // offer, when that operator is online, and marks it with the
                                // denied icon.
                                case -2: /*Denied*/
                                    nWebVisitor.ImageIndex = (int)IconIndex.Status_AcceptingRequestsDenied;
                                    nWebVisitor.SelectedImageIndex = (int)IconIndex.Status_AcceptingRequestsDenied;
                                    nOperator = (Crownwood.DotNetMagic.Controls.Node)treeItems.GetNodeFromKey("oOperator_" + _ChatRequest.Mod_ID + "_" + _ChatRequest.WebsiteID);
                                    if (nOperator != null)
                                    {
                                        if (((oOperator)nOperator.Tag).Presence != UserPresence.Offline)
                                        {
                                            MoveWebVisitor(nWebVisitor.Parent, nOperator, nWebVisitor);//Un get Chat Request.
                                            break;
                                        }
                                        else
                                        {
                                            nOperator = null;
                                        }
                                    }
                                    break;
                                // Busy denial uses the same icon as plain denial, so the tree does
                                // not tell the two apart.
                                case -3: /*Denied. BUSY*/
                                    nWebVisitor.ImageIndex = (int)IconIndex.Status_AcceptingRequestsDenied;
                                    nWebVisitor.SelectedImageIndex = (int)IconIndex.Status_AcceptingRequestsDenied;
                                    nOperator = (Crownwood.DotNetMagic.Controls.Node)treeItems.GetNodeFromKey("oOperator_" + _ChatRequest.Mod_ID + "_" + _ChatRequest.WebsiteID);
                                    if (nOperator != null)
                                    {
                                        if (((oOperator)nOperator.Tag).Presence != UserPresence.Offline)
                                        {
                                            MoveWebVisitor(nWebVisitor.Parent, nOperator, nWebVisitor);//Un get Chat Request.
                                            break;
                                        }
                                        else
                                        {
                                            nOperator = null;
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Grid view does a linear scan of every row and compares each row's
                        // visitor id with the request's guest id.
                        foreach (DataGridViewRow gRow2 in this.dgSiteActivity.Rows)
                        {
                            // Rows with no Tag are skipped, because the cast to oWebVisitor below
                            // needs a visitor object.
                            if (gRow2 != null && gRow2.Tag != null)
                            {
                                // tag is assigned before the id comparison. If no row matches, tag
                                // ends up holding the last tagged row's visitor, and that visitor
                                // is what the chat container receives.
                                tag = gRow2.Tag;
                                if (((oWebVisitor)gRow2.Tag).Visitor_UniqueID == _ChatRequest.Guest_User_ID)
                                {
                                    string strSite = ((oWebVisitor)gRow2.Tag).CurrentURL;

                                    switch (_ChatRequest.HelpStatus)
                                    {
                                        // Unhelped resets the type icon and status text, but
                                        // leaves colContactTime and colStatusImage as they are.
                                        case 0: // Not helped
                                            ((DataGridViewImageCell)gRow2.Cells["colType"]).Value = Properties.Resources.newUserStatus_new;
                                            ((DataGridViewTextBoxCell)gRow2.Cells["colStatus"]).Value = "Unhelped";
                                            break;
                                        case 1: // Previously chatted
                                            ((DataGridViewImageCell)gRow2.Cells["colType"]).Value = Properties.Resources.icon_previously_chatted;
                                            ((DataGridViewTextBoxCell)gRow2.Cells["colStatus"]).Value = "Previously Chatted.";
                                            // The contact time is stamped only when the cell holds
                                            // a non-null value whose text is empty. For example,
                                            // "" becomes DateTime.Now, a null cell stays null, and
                                            // an earlier timestamp is kept, so the first contact
                                            // time survives later status changes.
                                            if (((DataGridViewTextBoxCell)gRow2.Cells["colContactTime"]).Value != null && ((DataGridViewTextBoxCell)gRow2.Cells["colContactTime"]).Value.ToString().Length == 0)
                                            {
                                                ((DataGridViewTextBoxCell)gRow2.Cells["colContactTime"]).Value = DateTime.Now;
                                            }
                                            break;
                                        case -1: // Helping
                                            ((DataGridViewImageCell)gRow2.Cells["colType"]).Value = Properties.Resources.newUserStatus_chatting;
                                            ((DataGridViewTextBoxCell)gRow2.Cells["colStatus"]).Value = "Engaged By Operator.";
                                            if (((DataGridViewTextBoxCell)gRow2.Cells["colContactTime"]).Value != null && ((DataGridViewTextBoxCell)gRow2.Cells["colContactTime"]).Value.ToString().Length == 0)
                                            {
                                                ((DataGridViewTextBoxCell)gRow2.Cells["colContactTime"]).Value = DateTime.Now;
                                            }
                                            break;
                                        // Accepted is the only status that writes colStatusImage.
                                        // No other case clears it, so the chat-request image stays
                                        // after the status moves on.
                                        case 2: // Accepted
                                            ((DataGridViewImageCell)gRow2.Cells["colType"]).Value = Properties.Resources.newUserStatus_chatting;
                                            ((DataGridViewImageCell)gRow2.Cells["colStatusImage"]).Value = Properties.Resources.icon_chat_request;
                                            ((DataGridViewTextBoxCell)gRow2.Cells["colStatus"]).Value = "Chatting With An Operator.";
                                            if (((DataGridViewTextBoxCell)gRow2.Cells["colContactTime"]).Value != null && ((DataGridViewTextBoxCell)gRow2.Cells["colContactTime"]).Value.ToString().Length == 0)
                                            {
                                                ((DataGridViewTextBoxCell)gRow2.Cells["colContactTime"]).Value = DateTime.Now;
                                            }
                                            break;
                                        case -2: // Denied. Sent back to them!
                                            ((DataGridViewImageCell)gRow2.Cells["colType"]).Value = Properties.Resources.newUserStatus_reject;
                                            ((DataGridViewTextBoxCell)gRow2.Cells["colStatus"]).Value = "Denied Operator Engagement.";
                                            if (((DataGridViewTextBoxCell)gRow2.Cells["colContactTime"]).Value != null && ((DataGridViewTextBoxCell)gRow2.Cells["colContactTime"]).Value.ToString().Length == 0)
                                            {
                                                ((DataGridViewTextBoxCell)gRow2.Cells["colContactTime"]).Value = DateTime.Now;
                                            }
                                            break;
                                        // Busy denial writes the same icon and text as plain
                                        // denial, so the grid shows no difference between them
                                        // either.
                                        case -3: // Denied. BUSY Sent back to them!
                                            ((DataGridViewImageCell)gRow2.Cells["colType"]).Value = Properties.Resources.newUserStatus_reject;
                                            ((DataGridViewTextBoxCell)gRow2.Cells["colStatus"]).Value = "Denied Operator Engagement.";
                                            if (((DataGridViewTextBoxCell)gRow2.Cells["colContactTime"]).Value != null && ((DataGridViewTextBoxCell)gRow2.Cells["colContactTime"]).Value.ToString().Length == 0)
                                            {
                                                ((DataGridViewTextBoxCell)gRow2.Cells["colContactTime"]).Value = DateTime.Now;
                                            }
                                            break;
                                        // Codes outside the known six are shown as unhelped in the
                                        // grid, unlike the tree branch, which leaves the node
                                        // unchanged.
                                        default: // Not helped
                                            ((DataGridViewImageCell)gRow2.Cells["colType"]).Value = Properties.Resources.newUserStatus_new;
                                            ((DataGridViewTextBoxCell)gRow2.Cells["colStatus"]).Value = "Unhelped";
                                            break;
                                    }
                                    // Leaves the row scan after the first matching row, so any
                                    // later row with the same visitor id is not updated.
                                    break;
                                }
                            }
                        }
                    }
                    // Chat container forms are registered by name, one per guest, e.g. guest 42
                    // gives "frmChatContainer_42". A null result means no chat window is open for
                    // that visitor.
                    string strFRMname = ("frmChatContainer_" + _ChatRequest.Guest_User_ID);
                    frmChatContainer _frmTmp = (frmChatContainer)this._frmCollection.GetRibbonFormByName(strFRMname);
                    if (_frmTmp != null)
                    {
                        // The container gets the request, the visitor object found above (or null
                        // or another row's visitor, as described for tag) and its own registered
                        // name.
                        _frmTmp.UpdateChatHelpStatusChanged(_ChatRequest, tag, strFRMname);
                    }


                    // The list stays null until _Client_AddChatRequest creates it, so requests
                    // that arrive before any box exists only update the view and the form.
                    if (_listChatRequestUserControls != null)
                    {
                        // Keys are compared as strings because SortedList stores them as objects,
                        // e.g. key 15 and session 15 both give "15". The box is then fetched by
                        // Help_Session_ID, and its ChattingUserRequest setter takes the new
                        // request.
                        for (int i = 0; i < _listChatRequestUserControls.Count; i++)
                        {
                            if (_listChatRequestUserControls.GetKey(i).ToString() == _ChatRequest.Help_Session_ID.ToString())
                            {
                                ((ctlChatRequestBox)_listChatRequestUserControls[_ChatRequest.Help_Session_ID]).ChattingUserRequest = _ChatRequest;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Does the same view, chat form and box refresh as _Client_ChatRequestHelpStatusChange,
        /// with four differences. A null request is ignored, and the grid status shows the
        /// operator's username. An accepted visitor with an online operator returns to the website
        /// group node. A -2 denial closes the visitor's open chat window after telling the
        /// operator.
        /// </summary>
        private void _Client_UpdateChatRequest(oChatRequest _ChatRequest)
        {
            try
            {
                if (base.InvokeRequired)
                {
                    ClientP.dgUpdateChatRequest d = new ClientP.dgUpdateChatRequest(this._Client_UpdateChatRequest);
                    base.Invoke(d, new object[] { _ChatRequest });
                }
                else
                {
                    object tag = null;
                    // A null request does nothing. Without this check the key building below would
                    // throw, and the catch would swallow it.
                    if (_ChatRequest != null)
                    {

                        if (Settings.SyraLin_View_Mode == VIEW_MODE.SYRALIN_LEGACY_VIEW) /*treeview*/
                        {
                            // Same "oWebVisitor_" plus guest id key as the status-change handler.
                            // A missing node skips only the tree step.
                            Objects.WebVisitorNode nWebVisitor = (WebVisitorNode)treeItems.GetNodeFromKey((string)("oWebVisitor_" + _ChatRequest.Guest_User_ID));
                            if (nWebVisitor != null)
                            {
                                tag = nWebVisitor.Tag;
                                oWebVisitor _WebVisitor = (oWebVisitor)nWebVisitor.Tag;
                                string strSite = _WebVisitor.CurrentURL;

                                Crownwood.DotNetMagic.Controls.Node nOperator = null;
                                // Codes and icons match the status-change handler, and codes
                                // outside the six leave the node unchanged.
                                switch (_ChatRequest.HelpStatus)
                                {
                                    case 0: /*Not helped*/
                                        nWebVisitor.ImageIndex = (int)IconIndex.Status_Unhelped;
                                        nWebVisitor.SelectedImageIndex = (int)IconIndex.Status_Unhelped;
                                        // Unhelped visitors return to the website group node "0_"
                                        // plus WebsiteID, whatever their current parent is.
                                        MoveWebVisitor(nWebVisitor.Parent, (Crownwood.DotNetMagic.Controls.Node)treeItems.GetNodeFromKey((string)("0_" + _ChatRequest.WebsiteID.ToString())), nWebVisitor);//UnGet Chat Request
                                        break;
                                    case 1: /*Previously chatted*/
                                        nWebVisitor.ImageIndex = (int)IconIndex.Status_PreviouslyChatted;
                                        nWebVisitor.SelectedImageIndex = (int)IconIndex.Status_PreviouslyChatted;
                                        // Operator node key is "oOperator_" plus Mod_ID, "_" and
                                        // WebsiteID. The visitor is moved under it only while that
                                        // operator is not Offline.
                                        nOperator = (Crownwood.DotNetMagic.Controls.Node)treeItems.GetNodeFromKey("oOperator_" + _ChatRequest.Mod_ID + "_" + _ChatRequest.WebsiteID);
                                        if (nOperator != null)
                                        {
                                            if (((oOperator)nOperator.Tag).Presence != UserPresence.Offline)
                                            {
                                                MoveWebVisitor(nWebVisitor.Parent, (Crownwood.DotNetMagic.Controls.Node)nOperator, nWebVisitor);
                                                break;
                                            }
                                            else
                                            {
                                                nOperator = null;
                                            }
                                        }
                                        break;
                                    // Helping files the visitor under the engaging operator when
                                    // that operator is online. Otherwise the visitor keeps its
                                    // current parent.
                                    case -1: /*Helping*/
                                        nWebVisitor.ImageIndex = (int)IconIndex.Status_AcceptingRequests;
                                        nWebVisitor.SelectedImageIndex = (int)IconIndex.Status_AcceptingRequests;
                                        nOperator = (Crownwood.DotNetMagic.Controls.Node)treeItems.GetNodeFromKey("oOperator_" + _ChatRequest.Mod_ID + "_" + _ChatRequest.WebsiteID);
                                        if (nOperator != null)
                                        {
                                            if (((oOperator)nOperator.Tag).Presence != UserPresence.Offline)
                                            {
                                                MoveWebVisitor(nWebVisitor.Parent, (Crownwood.DotNetMagic.Controls.Node)nOperator, nWebVisitor);
                                                break;
                                            }
                                            else
                                            {
                                                nOperator = null;
                                            }
                                        }
                                        break;
                                    // Accepted is handled differently from the status-change
                                    // handler. With an online operator, the visitor is moved back
                                    // to the website group node rather than under the operator
                                    // node.
                                    case 2: /*Accepted*/
                                        nWebVisitor.ImageIndex = (int)IconIndex.Status_ChattingRequestAccepted;
                                        nWebVisitor.SelectedImageIndex = (int)IconIndex.Status_ChattingRequestAccepted;
                                        nOperator = (Crownwood.DotNetMagic.Controls.Node)treeItems.GetNodeFromKey("oOperator_" + _ChatRequest.Mod_ID + "_" + _ChatRequest.WebsiteID);
                                        if (nOperator != null)
                                        {
                                            if (((oOperator)nOperator.Tag).Presence != UserPresence.Offline)
                                            {
                                                // The group node key is built without ToString on
                                                // WebsiteID, and string concatenation gives the same
                                                // text, e.g. website 7 gives "0_7".
                                                Crownwood.DotNetMagic.Controls.Node tmpNode = (Crownwood.DotNetMagic.Controls.Node)treeItems.GetNodeFromKey((string)("0_" + _ChatRequest.WebsiteID));
                                                MoveWebVisitor(nWebVisitor.Parent, tmpNode, nWebVisitor);// Send To Operators Group
                                                break;
                                            }
                                            else
                                            {
                                                nOperator = null;
                                            }
                                        }
                                        break;
                                    // Denied files the visitor under the offering operator, when
                                    // online, with the denied icon.
                                    case -2: /*Denied*/
                                        nWebVisitor.ImageIndex = (int)IconIndex.Status_AcceptingRequestsDenied;
                                        nWebVisitor.SelectedImageIndex = (int)IconIndex.Status_AcceptingRequestsDenied;
                                        nOperator = (Crownwood.DotNetMagic.Controls.Node)treeItems.GetNodeFromKey("oOperator_" + _ChatRequest.Mod_ID + "_" + _ChatRequest.WebsiteID);
                                        if (nOperator != null)
                                        {
                                            if (((oOperator)nOperator.Tag).Presence != UserPresence.Offline)
                                            {
                                                MoveWebVisitor(nWebVisitor.Parent, nOperator, nWebVisitor);//UnGet Chat Request
                                                break;
                                            }
                                            else
                                            {
                                                nOperator = null;
                                            }
                                        }
                                        break;
                                    // Busy denial has the same icon and tree placement as plain
                                    // denial.
                                    case -3: /*Denied. BUSY*/
                                        nWebVisitor.ImageIndex = (int)IconIndex.Status_AcceptingRequestsDenied;
                                        nWebVisitor.SelectedImageIndex = (int)IconIndex.Status_AcceptingRequestsDenied;
                                        nOperator = (Crownwood.DotNetMagic.Controls.Node)treeItems.GetNodeFromKey("oOperator_" + _ChatRequest.Mod_ID + "_" + _ChatRequest.WebsiteID);
                                        if (nOperator != null)
                                        {
                                            if (((oOperator)nOperator.Tag).Presence != UserPresence.Offline)
                                            {
                                                MoveWebVisitor(nWebVisitor.Parent, nOperator, nWebVisitor);//UnGetChat Request
                                                break;
                                            }
                                            else
                                            {
                                                nOperator = null;
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Grid view scans every row for the visitor whose Visitor_UniqueID
                            // equals the guest id.
                            foreach (DataGridViewRow gRow in this.dgSiteActivity.Rows)
                            {
                                if (gRow != null && gRow.Tag != null)
                                {
                                    // As in the status-change handler, tag takes each tagged row's
                                    // visitor before the id test. With no match it holds the last
                                    // tagged row's visitor.
                                    tag = gRow.Tag;
                                    if (((oWebVisitor)gRow.Tag).Visitor_UniqueID == _ChatRequest.Guest_User_ID)
                                    {
                                        string strSite = ((oWebVisitor)gRow.Tag).CurrentURL;

                                        // Filled only for helping and accepted, which are the two
                                        // statuses that name the operator.
                                        string strOperator = string.Empty;
                                        switch (_ChatRequest.HelpStatus)
                                        {
                                            case 0: // Not helped
                                                ((DataGridViewImageCell)gRow.Cells["colType"]).Value = Properties.Resources.newUserStatus_new;
                                                ((DataGridViewTextBoxCell)gRow.Cells["colStatus"]).Value = "Unhelped";
                                                break;
                                            case 1: // Previously chatted
                                                ((DataGridViewImageCell)gRow.Cells["colType"]).Value = Properties.Resources.icon_previously_chatted;
                                                ((DataGridViewTextBoxCell)gRow.Cells["colStatus"]).Value = "Previously Chatted.";
                                                // The contact time is stamped only when the cell
                                                // text is present and empty, so the first contact
                                                // time is kept.
                                                if (((DataGridViewTextBoxCell)gRow.Cells["colContactTime"]).Value != null && ((DataGridViewTextBoxCell)gRow.Cells["colContactTime"]).Value.ToString().Length == 0)
                                                {
                                                    ((DataGridViewTextBoxCell)gRow.Cells["colContactTime"]).Value = DateTime.Now;
                                                }
                                                break;
                                            case -1: // Helping
                                                ((DataGridViewImageCell)gRow.Cells["colType"]).Value = Properties.Resources.newUserStatus_chatting;
                                                // An unknown Mod_ID gives an empty name and the
                                                // generic text. A known one gives e.g. "Engaged By
                                                // op1" for username op1.
                                                strOperator = GetOperatorName(_ChatRequest.Mod_ID);
                                                ((DataGridViewTextBoxCell)gRow.Cells["colStatus"]).Value = (string.IsNullOrEmpty(strOperator) 
                                                    ? "Engaged By Operator." : "Engaged By "+strOperator);
                                                if (((DataGridViewTextBoxCell)gRow.Cells["colContactTime"]).Value != null && ((DataGridViewTextBoxCell)gRow.Cells["colContactTime"]).Value.ToString().Length == 0)
                                                {
                                                    ((DataGridViewTextBoxCell)gRow.Cells["colContactTime"]).Value = DateTime.Now;
                                                }
                                                break;
                                            case 2: // Accepted
                                                ((DataGridViewImageCell)gRow.Cells["colType"]).Value = Properties.Resources.newUserStatus_chatting;
                                                ((DataGridViewImageCell)gRow.Cells["colStatusImage"]).Value = Properties.Resources.icon_chat_request;
                                                // Accepted sets the chat-request image and names the
                                                // operator, e.g. "Chatting With op1", or falls back
                                                // to "Chatting With An Operator." when no username
                                                // is found.
                                                strOperator = GetOperatorName(_ChatRequest.Mod_ID);
                                                ((DataGridViewTextBoxCell)gRow.Cells["colStatus"]).Value = (string.IsNullOrEmpty(strOperator)
                                                    ? "Chatting With An Operator." : "Chatting With " + strOperator);
                                                if (((DataGridViewTextBoxCell)gRow.Cells["colContactTime"]).Value != null && ((DataGridViewTextBoxCell)gRow.Cells["colContactTime"]).Value.ToString().Length == 0)
                                                {
                                                    ((DataGridViewTextBoxCell)gRow.Cells["colContactTime"]).Value = DateTime.Now;
                                                }
                                                break;
                                            // Denial writes the same icon and text for -2 and -3.
                                            // Only -2 also closes the chat window further down.
                                            case -2: // Denied. Send Back to them
                                                ((DataGridViewImageCell)gRow.Cells["colType"]).Value = Properties.Resources.newUserStatus_reject;
                                                ((DataGridViewTextBoxCell)gRow.Cells["colStatus"]).Value = "Denied Operator Engagement.";
                                                if (((DataGridViewTextBoxCell)gRow.Cells["colContactTime"]).Value != null && ((DataGridViewTextBoxCell)gRow.Cells["colContactTime"]).Value.ToString().Length == 0)
                                                {
                                                    ((DataGridViewTextBoxCell)gRow.Cells["colContactTime"]).Value = DateTime.Now;
                                                }
                                                break;
                                            case -3: // Denied. BUSY Send Back to them
                                                ((DataGridViewImageCell)gRow.Cells["colType"]).Value = Properties.Resources.newUserStatus_reject;
                                                ((DataGridViewTextBoxCell)gRow.Cells["colStatus"]).Value = "Denied Operator Engagement.";
                                                if (((DataGridViewTextBoxCell)gRow.Cells["colContactTime"]).Value != null && ((DataGridViewTextBoxCell)gRow.Cells["colContactTime"]).Value.ToString().Length == 0)
                                                {
                                                    ((DataGridViewTextBoxCell)gRow.Cells["colContactTime"]).Value = DateTime.Now;
                                                }
                                                break;
                                            // Any other code is shown as unhelped in the grid.
                                            default: // Not helped
                                                ((DataGridViewImageCell)gRow.Cells["colType"]).Value = Properties.Resources.newUserStatus_new;
                                                ((DataGridViewTextBoxCell)gRow.Cells["colStatus"]).Value = "Unhelped";
                                                break;
                                        }
                                        // Leaves the scan after the first matching row.
                                        break;
                                    }
                                }
                            }
                        }
                        // Looks up the visitor's open chat container by its registered name.
                        string strFRMname = ("frmChatContainer_" + _ChatRequest.Guest_User_ID);
                        frmChatContainer _frmTmp = (frmChatContainer)this._frmCollection.GetRibbonFormByName(strFRMname);
                        if (_frmTmp != null)
                        {
                            // The form receives the new status before any closing below, so it
                            // always sees the denial first.
                            _frmTmp.UpdateChatHelpStatusChanged(_ChatRequest, tag, strFRMname);
                            // Only a plain denial (-2) closes the window. A busy denial (-3)
                            // leaves the chat container open.
                            if (_ChatRequest.HelpStatus == -2) // Closing the pop-up
                            {
                                // EnableGlass is a static MessageBoxEx setting, so turning it off
                                // here also affects message boxes shown later.
                                DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
                                // The message box is modal, so the form is not removed or closed
                                // until the operator dismisses it.
                                DevComponents.DotNetBar.MessageBoxEx.Show("The Visitor Declined Your Pop Up Request! ");
                                // The form is removed from the collection before it is closed, so
                                // later name lookups for this guest do not return the closing
                                // form.
                                if (_frmCollection.FormExists(strFRMname))
                                {
                                    _frmCollection.RemoveFormByName(strFRMname);
                                }
                                _frmTmp.Close();
                            }
                        }
                        _frmTmp = null;

                        // Copies the updated request into the request box whose key text equals
                        // Help_Session_ID, if the list and that box exist.
                        if (_listChatRequestUserControls != null)
                        {
                            for (int i = 0; i < _listChatRequestUserControls.Count; i++)
                            {
                                if (_listChatRequestUserControls.GetKey(i).ToString() == _ChatRequest.Help_Session_ID.ToString())
                                {
                                    ((ctlChatRequestBox)_listChatRequestUserControls[_ChatRequest.Help_Session_ID]).ChattingUserRequest = _ChatRequest;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Does a linear search of _Client.Operators and returns the Username of the first operator
        /// whose ID matches. It returns an empty string when none matches, which callers use to
        /// pick their generic wording.
        /// </summary>
        private string GetOperatorName(int operatorID)
        {
            string returnValue = string.Empty;
            foreach (oOperator _op in _Client.Operators)
            {
                if (operatorID == _op.ID)
                {
                    return _op.Username;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Runs on the UI thread, and passes only requests whose HelpStatus is not 0 to
        /// RemoveChatRequest_FromGrid. A request still marked unhelped is left where it is.
        /// </summary>
        private void _Client_RemoveChatRequest(oChatRequest _ChatRequest)
        {
            try
            {
                if (base.InvokeRequired)
                {
                    ClientP.dgRemoveChatRequest d = new ClientP.dgRemoveChatRequest(this._Client_RemoveChatRequest);
                    // The delegate targets this method, so the UI-thread call takes the HelpStatus
                    // branch.
                    base.Invoke(d, new object[] { _ChatRequest });
                }
                else if (_ChatRequest.HelpStatus != 0)
                {
                    RemoveChatRequest_FromGrid(_ChatRequest);
                }
            }
            catch (Exception exception)
            {
                // The exception text is built and then discarded, so a failed removal, including a
                // null request, ends here without any report.
                exception.ToString();
            }
        }

        /// <summary>
        /// Finds the engaged visitor's object and hands it, with the request, to that visitor's
        /// open chat container. Unlike the other handlers it has no catch, so an exception here
        /// reaches the caller, which is the client thread when the call came through Invoke.
        /// </summary>
        private void _Client_ChatRequestOperatorEngaged(oChatRequest _ChatRequest)
        {
            if (base.InvokeRequired)
            {
                ClientP.dgChatRequestOperatorEngaged d = new ClientP.dgChatRequestOperatorEngaged(this._Client_ChatRequestOperatorEngaged);
                base.Invoke(d, new object[] { _ChatRequest });
            }
            else
            {
                // Creates the form collection if it does not exist yet, so the name lookup below
                // has an object to call. A new collection holds no forms registered here.
                if (this._frmCollection == null)
                {
                    this._frmCollection = new FormCollections();
                }
                object tag = null;
                // Only the visitor object is needed here. The tree node or grid row itself is not
                // changed by an engagement.
                if (Settings.SyraLin_View_Mode == VIEW_MODE.SYRALIN_LEGACY_VIEW) /*treeview*/
                {
                    Objects.WebVisitorNode nWebVisitor = (WebVisitorNode)treeItems.GetNodeFromKey((string)("oWebVisitor_" + _ChatRequest.Guest_User_ID));
                    if (nWebVisitor != null)
                    {
                        tag = nWebVisitor.Tag;
                    }
                }
                else
                {
                    foreach (DataGridViewRow gRowWV in this.dgSiteActivity.Rows)
                    {
                        // Unlike the update handlers, this scan sets tag only for the matching row
                        // and stops at it, so tag stays null when the visitor is not in the grid.
                        if (gRowWV != null && gRowWV.Tag != null && ((oWebVisitor)gRowWV.Tag).Visitor_UniqueID == _ChatRequest.Guest_User_ID)
                        {
                            tag = gRowWV.Tag;
                            break;
                        }
                    }
                }
                // One chat container per guest, named "frmChatContainer_" plus Guest_User_ID. With
                // no open window the engagement is not passed on.
                string strFRMname = ("frmChatContainer_" + _ChatRequest.Guest_User_ID);
                frmChatContainer _frmTmp = (frmChatContainer) this._frmCollection.GetRibbonFormByName(strFRMname);
                if (_frmTmp != null)
                {
                    _frmTmp.UpdateOperatorEngagement(_ChatRequest, tag, strFRMname);
                }
                _frmTmp = null;

            }
        }

        /// <summary>
        /// Turns a new chat request into a ctlChatRequestBox stacked in panelChatRequestContainer.
        /// It also shows a balloon, raises the main window, plays the callback sound and opens the
        /// request panel. Requests that fail the presence check or AllowChatRequest produce none of
        /// these.
        /// </summary>
        private void _Client_AddChatRequest(oChatRequest _ChatRequest)
        {
            try
            {
                if (base.InvokeRequired)
                {
                    ClientP.dgAddChatRequest d = new ClientP.dgAddChatRequest(this._Client_AddChatRequest);
                    base.Invoke(d, new object[] { _ChatRequest });
                }
                else
                {
                    // The loop has no break, so if several websites share the ID the last one's
                    // isRoundRobin wins. If none matches, the value stays 0.
                    int iRoundRobin = 0; // The Website's Round Robin Setting
                    foreach (oWebsite _w in _Client.Websites)
                    {
                        if (_ChatRequest.WebsiteID == _w.ID)
                        {
                            iRoundRobin = _w.isRoundRobin;
                        }
                    }
                    //security check
                    if ((_MyStatus == UserPresence.Invisible || _MyStatus == UserPresence.Away) && (_ChatRequest.Mod_ID != _MyAuthItem.UserID))
                    {
                        // An operator who is Invisible or Away drops any request addressed to
                        // another operator (Mod_ID not equal to the own UserID), before the list
                        // is created or a balloon shown.
                        return;
                    }

                    // Created on first use. The list is keyed by Help_Session_ID, and the update
                    // handlers look boxes up by that key.
                    if (_listChatRequestUserControls == null)
                    {
                        _listChatRequestUserControls = new SortedList();
                    }
                    
                    // AllowChatRequest decides, from the request and the round-robin setting,
                    // whether this operator sees it. When it returns false nothing is shown.
                    if(AllowChatRequest(_ChatRequest, iRoundRobin))
                    {
                            //add the pop up notification
                    string chat_Needs_Help = (iRoundRobin == 1) ? "Waiting for You" : "Waiting for Any Operator";
                    // Visitor details stay empty strings when the visitor is not found in
                    // _Client.WebVisitors.
                    string strURL = "";
                    string strRef = "";
                    string strIP = "";

                    string strQuestion = string.Empty;
                    strQuestion = _ChatRequest.Inital_Help_Question;
                
                    // The balloon is shown before the box is built, so it still appears if
                    // building or adding the box fails later.
                    CreateBalloonNotification(_ChatRequest, strQuestion);
                    
                    // A failure during the department or visitor lookup keeps whatever values were
                    // set so far, and the box is still created.
                    try
                    {
                        // Worked case: round robin 0, Mod_ID 5 against own UserID 3, DepartmentID
                        // 2 named "Sales" gives "Waiting for Sales". With Mod_ID 3 it gives
                        // "Waiting for You". With no matching department it stays "Waiting for Any
                        // Operator".
                        if (iRoundRobin == 0)
                        {
                            if (_ChatRequest.Mod_ID == _MyAuthItem.UserID)
                            {
                                chat_Needs_Help = "Waiting for You";
                            }
                            else
                            {
                                // A negative DepartmentID, or a null department list, skips the
                                // department lookup.
                                if (_ChatRequest.DepartmentID >= 0 && _Client.Departments != null)
                                {
                                    foreach (oDepartment _department in _Client.Departments)
                                    {
                                        if (_department != null && _department.ID == _ChatRequest.DepartmentID)
                                        {
                                            chat_Needs_Help = "Waiting for " + _department.Name;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        
                        // Takes the current URL, referrer and guest info from the first visitor
                        // whose id matches the request's guest id.
                        foreach (oWebVisitor _w in _Client.WebVisitors)
                        {
                            if (_w.Visitor_UniqueID == _ChatRequest.Guest_User_ID)
                            {
                                strURL = _w.CurrentURL;
                                strRef = _w.ReferringURL;
                                strIP = _w.GuestUserInfo;
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    
                    // The third argument is passed as an empty string. The remaining arguments
                    // carry the question, the waiting label and the visitor details gathered
                    // above.
                    ctlChatRequestBox cr = new ctlChatRequestBox(this, _ChatRequest, "", strQuestion, chat_Needs_Help, strURL , strRef , strIP);
                    // SortedList.Add throws on a duplicate key. A second request with the same
                    // Help_Session_ID therefore ends in the outer catch, after its balloon was
                    // shown but with no new box and no window raise or sound.
                    _listChatRequestUserControls.Add(_ChatRequest.Help_Session_ID, cr);
                    // The first box sits 5 pixels from the top of the panel.
                    if (_listChatRequestUserControls.Count == 1)
                    {
                        cr.SetBounds(panelChatRequestContainer.Left, 5, panelChatRequestContainer.Width, cr.Height);
                    }
                    else
                    {
                        // Top is Height times (Count - 1) plus 5, the same formula as the
                        // first-box case. With 80-pixel boxes the third box lands at 80 * 3 - 80 +
                        // 5 = 165, so the placement assumes the earlier boxes fill the slots above
                        // it.
                        cr.SetBounds(panelChatRequestContainer.Left, (cr.Height * _listChatRequestUserControls.Count) - cr.Height + 5, panelChatRequestContainer.Width, cr.Height);
                    }

                    cr.Show();
                    // Anchoring to the left and right makes each box stretch with the panel's
                    // width, which it matched when it was placed.
                    cr.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                    // The box becomes visible in the panel only once it is added to the panel's
                    // Controls.
                    panelChatRequestContainer.Controls.Add(cr);
                    cr.BringToFront();
                    cr = null;
                    // Activates the form, then shows it again in its current state. A minimized
                    // window is restored to Normal after the notify-menu text is updated, while a
                    // maximized or normal window keeps its state.
                    base.Activate();
                        switch (base.WindowState)
                        {
                            case FormWindowState.Maximized:
                                base.Show();
                                base.WindowState = FormWindowState.Maximized;
                                break;

                            case FormWindowState.Minimized:
                                base.Show();
                                this.setMnuNotifyShowMeText();
                                base.WindowState = FormWindowState.Normal;
                                break;

                            case FormWindowState.Normal:
                                base.Show();
                                base.WindowState = FormWindowState.Normal;
                                break;
                        }
                        // Plays the callback sound unless sounds are disabled in Settings. The
                        // flags ask for asynchronous playback that does not interrupt a sound
                        // already playing, so the UI thread does not wait for the sound to finish.
                        if (!Settings.disableSounds)
                        SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strCallBackSound, 0, System.Convert.ToInt32(SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_NOSTOP | SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC));
                       
                        // Fire the click to display the Chat Request Panel
                        btnChatRequestPanel.RaiseClick();
                    
                    }

                }
            }
            catch (Exception)
            {
            }
        }

	}
	#endregion 
}
