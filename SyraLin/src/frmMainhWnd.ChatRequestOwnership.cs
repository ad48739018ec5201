/*
 * Handles chat-request, chat-message and callback events from the client connection and shows them
 * in the operator's main window. Each event handler first re-runs itself on the UI thread through
 * Invoke with the matching delegate, then updates shared state: the sorted list of pending request
 * boxes keyed by help session ID, the open chat windows named "frmChatContainer_" plus the guest
 * ID, the callback grid, and the website list. A request box is created when a conversation is
 * transferred to this operator. Its stored request is refreshed when ownership changes. A chat
 * window is opened from it when ownership is confirmed for this operator, and that window gets the
 * transcript the history handler last left in sHelpComment. Helper methods decide whether a
 * request, site or department concerns this operator, and turn visitor and operator state into
 * presence codes and image indices. Every event handler catches all exceptions, so a failure ends
 * it silently, possibly partway through.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using SyraLin.ZALRITO;
using SyraLin.ClientAPI;
using CSAPIOBJRef.APIObjects;
using SyraLin.Objects;
using SyraLin.Objects.Sounds;
using SyraLin.UserControls;
using CSAPIOBJRef;
using DevComponents.DotNetBar;
using Crownwood.DotNetMagic.Controls;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

#endregion


namespace SyraLin
{
    public partial class frmMainhWnd
        : Office2007Form
    {
        #region - Client Events -

        /// <summary>
        /// Runs when the server reports a conversation transferred to an operator. It builds a
        /// pending-request box only when the request's Mod_ID is this operator's user ID. It then
        /// stacks the box in the request panel, brings the window forward, plays the callback sound
        /// unless sounds are disabled, and expands the panel.
        /// </summary>
        private void _Client_ChatRequestTransferedConversation(oChatRequest _ChatRequest)
        {
            try
            {
                // Client events can arrive off the UI thread, so the method calls itself through
                // Invoke with the matching delegate and all control work below runs on the form's
                // thread. Invoke blocks the calling thread until that finishes.
                if (InvokeRequired)
                {
                    ClientP.dgChatRequestTransferedConversation d =
                        _Client_ChatRequestTransferedConversation;
                    Invoke(d, _ChatRequest);
                }
                else
                {
                    // The list is created lazily here because both ownership handlers return early
                    // while it is still null.
                    if (_listChatRequestUserControls == null)
                    {
                        _listChatRequestUserControls = new SortedList();
                    }

                    // Requests assigned to other operators are ignored entirely: no box is added
                    // and the window is not raised.
                    if (_ChatRequest.Mod_ID == _MyAuthItem.UserID)
                    {
                        //add user control to list
                        string _BottomLabelText = "Waiting for Any Operator";
                        string _HelpComment = "";
                        string _Help_Question = "";
                        string _VisitorEmailAddress = "";
                        string _VisitorComputerDetails = "";

                        if (_ChatRequest.Mod_ID == _MyAuthItem.UserID)
                        {
                            _BottomLabelText = "Waiting for You";
                        }

                        //Get all information about this chat request
                        foreach (oWebVisitor WebVisitor in _Client.WebVisitors)
                        {
                            if (WebVisitor.Visitor_UniqueID == _ChatRequest.Guest_User_ID)
                            {
                                _Help_Question = WebVisitor.CurrentURL;
                                _HelpComment = WebVisitor.ReferringURL;
                                _VisitorEmailAddress = WebVisitor.GuestUserInfo;
                                break;
                            }
                        }

                        ctlChatRequestBox _Control = new ctlChatRequestBox(this, _ChatRequest, "", _VisitorComputerDetails, _BottomLabelText,
                                                                           _Help_Question, _HelpComment, _VisitorEmailAddress);

                        // The box is keyed by Help_Session_ID, which the ownership handlers use to
                        // find it again. SortedList.Add throws on a duplicate key, so a second
                        // transfer of the same session lands in the catch below and no second box
                        // is shown.
                        _listChatRequestUserControls.Add(_ChatRequest.Help_Session_ID, _Control);

                        if (_listChatRequestUserControls.Count == 1)
                        {
                            _Control.SetBounds(panelChatRequestContainer.Left, 5, panelChatRequestContainer.Width, _Control.Height);
                        }
                        else
                        {
                            // Places the box by count: top = Height * Count - Height + 5. With a
                            // 60-pixel box and three entries the top is 125, directly below boxes
                            // at 5 and 65. A single entry also gives 5, matching the first branch.
                            _Control.SetBounds(panelChatRequestContainer.Left, (_Control.Height*_listChatRequestUserControls.Count) - _Control.Height + 5,
                                               panelChatRequestContainer.Width, _Control.Height);
                        }
                        _Control.Show();
                        // Anchoring left and right makes the box stretch with the panel width once
                        // it is in the panel.
                        _Control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                        panelChatRequestContainer.Controls.Add(_Control);
                        _Control.BringToFront();

                        //force minimized window to show
                        Activate();
                        // A minimized window is restored to Normal and the tray menu text is
                        // updated. Maximized and normal windows keep their state but are shown
                        // again in case they were hidden.
                        switch (WindowState)
                        {
                            case FormWindowState.Minimized:
                                Show();
                                setMnuNotifyShowMeText();
                                WindowState = FormWindowState.Normal;
                                break;
                            case FormWindowState.Maximized:
                                Show();
                                WindowState = FormWindowState.Maximized;
                                break;
                            case FormWindowState.Normal:
                                Show();
                                WindowState = FormWindowState.Normal;
                                break;
                        }

                        //play a sound
                        if (Settings.disableSounds == false)
                        {
                            // Plays asynchronously without waiting, so the UI thread is not held
                            // while the sound plays.
                            Sounds.PlaySound(Settings.strCallBackSound, 0, Convert.ToInt32(Sounds.PlaySoundFlags.SND_NOWAIT | Sounds.PlaySoundFlags.SND_ASYNC));
                        }

                        //expand the panel
                        btnChatRequestPanel.RaiseClick();
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Replaces the request stored in the matching pending box with the updated one from the
        /// server, so a later ownership confirmation reads the latest request data from that box.
        /// </summary>
        private void _Client_ChatRequestOwnershipTaken(oChatRequest _ChatRequest)
        {
            try
            {
                if (InvokeRequired)
                {
                    ClientP.dgChatRequestOwnershipTaken d = _Client_ChatRequestOwnershipTaken;
                    Invoke(d, _ChatRequest);
                }
                else
                {
                    if (_listChatRequestUserControls == null)
                    {
                        return;
                    }
                    for (int i = 0; i < _listChatRequestUserControls.Count; i++)
                    {
                        // Keys are compared as strings. Once a match is found, the box is fetched
                        // through the indexer with the request's own session ID.
                        if (_listChatRequestUserControls.GetKey(i).ToString() == _ChatRequest.Help_Session_ID.ToString())
                        {
                            ((ctlChatRequestBox) _listChatRequestUserControls[_ChatRequest.Help_Session_ID]).ChattingUserRequest =
                                _ChatRequest;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the server's answer to this operator's attempt to take a request, identified by
        /// HelpSessionID. It acts only when a pending box exists for that session, and it uses the
        /// request stored in the box rather than data from the answer.
        /// </summary>
        private void _Client_ChatRequestOwnershipTakenByYou(oChatRequestTakeOwnerShip _oChatRequestTakeOwnerShip)
        {
            try
            {
                if (InvokeRequired)
                {
                    ClientP.dgChatRequestOwnershipTakenByYou d = _Client_ChatRequestOwnershipTakenByYou;
                    Invoke(d, _oChatRequestTakeOwnerShip);
                }
                else
                {
                    if (_listChatRequestUserControls == null)
                    {
                        return;
                    }
                    // The non-generic SortedList indexer returns null for a missing key, so an
                    // answer for an unknown session does nothing.
                    if (_listChatRequestUserControls[_oChatRequestTakeOwnerShip.HelpSessionID] != null)
                    {
                        oChatRequest _oChatRequest =
                            ((ctlChatRequestBox)
                             _listChatRequestUserControls[_oChatRequestTakeOwnerShip.HelpSessionID]).
                                ChattingUserRequest;
                        object _UserObject = null;
                        // Finds the visitor object handed to the chat window. In the legacy view
                        // it comes from the tree node keyed "oWebVisitor_" plus the guest ID;
                        // otherwise it is the tag of the site-activity grid row with that visitor
                        // ID. It stays null if neither holds the visitor.
                        if (Settings.SyraLin_View_Mode == VIEW_MODE.SYRALIN_LEGACY_VIEW)
                        {
                            WebVisitorNode VisitorNode =
                                (WebVisitorNode)
                                treeItems.GetNodeFromKey("oWebVisitor_" + _oChatRequestTakeOwnerShip.Guest_User_ID);
                            if (VisitorNode != null)
                            {
                                _UserObject = VisitorNode.Tag;
                            }
                        }
                        else
                            foreach (DataGridViewRow row in dgSiteActivity.Rows)
                            {
                                if (row != null && row.Tag != null && ((oWebVisitor)row.Tag).Visitor_UniqueID == _oChatRequestTakeOwnerShip.Guest_User_ID)
                                {
                                    _UserObject = row.Tag;
                                    break;
                                }
                            }

                        // Statuses other than the two handled below do nothing, and the pending
                        // box stays.
                        switch (_oChatRequestTakeOwnerShip.OwnershipStatus)
                        {
                            case ChatOwnerShipTakenStatus.SuccessfullyTaken:
                                // There is one chat window per guest; the name built here is the
                                // key used by the window collection, the message handler and
                                // ChathWnd_Closed.
                                string strFormName = "frmChatContainer_" + _oChatRequest.Guest_User_ID;
                                // A new window receives the transcript currently in sHelpComment,
                                // which is whatever _Client_CallBackChatHistory built last. If no
                                // history has arrived for this request yet, the window gets the
                                // earlier text or an empty one.
                                if (!_frmCollection.FormExists(strFormName))
                                {
                                    //open the chat panel
                                    frmChatContainer _frmChatContainer = new frmChatContainer
                                        (this,SyraLin.Objects.TreeItem.Item_Type.ChatUsr,
                                         _oChatRequest, _UserObject,
                                         "", false, strFormName);
                                    //PASS THE CHAT HISTORO FOR THE HELPSESSION, TO THE CHAT 
                                    _frmChatContainer.fnShowChatHistory(sHelpComment);
                                    _frmChatContainer.Show();
                                    _frmCollection.Add(_frmChatContainer);
                                    
                                    RemoveChatRequest_FromGrid(_oChatRequest);
                                }
                                else
                                {
                                    // An already open window is refreshed with the new request and
                                    // visitor object instead of opening a second one. The pending
                                    // request is removed only when that window is actually found.
                                    frmChatContainer _frmChatContainer =
                                        (frmChatContainer) _frmCollection.GetRibbonFormByName(strFormName);
                                    if (_frmChatContainer != null)
                                    {
                                        _frmChatContainer.UpdateUserInformation(SyraLin.Objects.TreeItem.Item_Type.ChatUsr,
                                             _oChatRequest, _UserObject, strFormName);

                                        RemoveChatRequest_FromGrid(_oChatRequest);
                                    }
                                }
                                break;
                            // The request no longer exists on the server, so the operator is told
                            // and the pending entry is removed.
                            case ChatOwnerShipTakenStatus.ChatRequestNotValid:
                                MessageBoxEx.EnableGlass = false;
                                MessageBoxEx.Show("This chat session is no longer available. This could be because another opeartor has accepted the chat, or because the visitor already closed the chat window.");
                                RemoveChatRequest_FromGrid(_oChatRequest);
                                break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Routes a chat message from a visitor. A screen-sharing marker leads to a prompt to open
        /// a viewer; any other non-empty message goes to the visitor's open chat window.
        /// </summary>
        private void _Client_ChatRequestMessage(oChatRequestMessage _ChatRequestMessage)
        {
            try
            {
                if (InvokeRequired)
                {
                    ClientP.dgChatRequestMessage d = _Client_ChatRequestMessage;
                    Invoke(d, _ChatRequestMessage);
                }
                else
                {
                    // Null messages and empty message text are ignored.
                    if ((_ChatRequestMessage != null) && _ChatRequestMessage.ChatMessage != null && _ChatRequestMessage.ChatMessage.Length > 0)
                    {
                        // Example: "[Sharing Screen With Operator:'ABC']" loses its prefix and the
                        // trailing "']", leaving ABC as the meeting ID. That ID is escaped before
                        // it is appended to the viewer URL.
                        if (_ChatRequestMessage.ChatMessage.IndexOf("[Sharing Screen With Operator:") > -1)
                        {
                            string sMeetingID = _ChatRequestMessage.ChatMessage.Replace("[Sharing Screen With Operator:'", "");
                            sMeetingID = sMeetingID.Replace("']", "");

                            // A feature setting chooses between two agent logins for the same
                            // viewer page; both branches prompt the operator the same way.
                            if (FeatureManager.GetFeature(21).FODValue == "2")
                            {
                                // Target site was Livelook  http://www.livelook.com/
                                string strURL = "http://www.livelook.com/new_agent.asp?login=agentrc@mail.example&password=YOUR_PASSWORD&SID=YOUR_SID:" + Uri.EscapeDataString(sMeetingID);

                                MessageBoxEx.EnableGlass = false;
                                if (MessageBoxEx.Show("The web visitor has started a remote screen sharing session with you.\r\nWould you like to accept and view their screen?", "Accept Visitor Screen Sharing?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    // Process.Start with a URL opens it with the system's default
                                    // handler, and only after the operator answers Yes.
                                    System.Diagnostics.Process.Start(strURL);
                                }
                            }
                            else
                            {
                                string strURL = "http://www.livelook.com/new_agent.asp?login=agent@mail.example&password=YOUR_PASSWORD&SID=YOUR_SID:" + Uri.EscapeDataString(sMeetingID);

                                MessageBoxEx.EnableGlass = false;
                                if (MessageBoxEx.Show("The web visitor has started a remote screen sharing session with you.\r\nWould you like to accept and view their screen?", "Accept Visitor Screen Sharing?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    System.Diagnostics.Process.Start(strURL);
                                }
                            }
                        }
                        else
                        {
                            // Messages for a guest with no open chat window are dropped.
                            string strFormName = "frmChatContainer_" + _ChatRequestMessage.Guest_User_ID;
                            frmChatContainer _frmChatContainer = (frmChatContainer) _frmCollection.GetRibbonFormByName(strFormName);
                            if (_frmChatContainer != null)
                            {
                                _frmChatContainer.AddConversationMessage(SyraLin.Objects.TreeItem.Item_Type.ChatUsr,
                                           _ChatRequestMessage,
                                           null, strFormName);
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
            }
        }

        /// <summary>
        /// Replaces the callback grid's contents with the deleted-callback list. Rows are cleared
        /// first, so the grid shows exactly the entries received.
        /// </summary>
        void _Client_GetDeletedCallBackList(agsXMPP.Xml.Dom.ElementList _CallBackRequestArray)
        {
            try
            {
                if (InvokeRequired)
                {
                    ClientP.dgGetDeletedCallBackList d = _Client_GetDeletedCallBackList;
                    Invoke(d, _CallBackRequestArray);
                }
                else
                {
                    dgCallBack.Rows.Clear();
                    foreach (oCallbackRequest _CallbackRequest in _CallBackRequestArray)
                    {
                        ShowCallback(_CallbackRequest);
                    }
                }
            }
            catch (Exception err)
            {
            }
        }

        /// <summary>
        /// Applies a batch of callback changes to the grid, then treats the batch as the complete
        /// current set: rows whose ID is not in the batch are removed.
        /// </summary>
        private void _Client_CallbackRequestUpdate(agsXMPP.Xml.Dom.ElementList _CallBackRequestArray)
        {
            try
            {
                if (InvokeRequired)
                {
                    ClientP.dgCallbackRequestUpdate d = _Client_CallbackRequestUpdate;
                    Invoke(d, _CallBackRequestArray);
                }
                else
                {
                    // While the deleted-callback list is selected, live updates are ignored so
                    // they do not mix into it.
                    if (cbCallbackOptions.SelectedItem.ToString() == strDeletedCallback)
                    {
                        return;   
                    }

                    cbCallbackOptions.Enabled = true;

                    foreach (oCallbackRequest _CallbackRequest in _CallBackRequestArray)
                    {
                        // In the active view, requests already read (HasRead not 0) are skipped.
                        // Their existing rows are left untouched, because the pruning pass below
                        // still counts them as present.
                        if (cbCallbackOptions.SelectedItem.ToString() == strActiveCallback && _CallbackRequest.HasRead != 0)
                        {
                            continue;
                        }

                        // AddCallback goes straight to ShowCallback. CancelCallback removes the
                        // row only when CallBackExistsInGrid finds it.
                        switch (_CallbackRequest.CallBackUpdateType)
                        {
                            case CallBackRequestUpdateType.AddCallback:
                                ShowCallback(_CallbackRequest);
                                break;
                            case CallBackRequestUpdateType.CancelCallback:
                                if (CallBackExistsInGrid(_CallbackRequest))
                                {
                                    RemoveCallback(_CallbackRequest);
                                }
                                break;
                            case CallBackRequestUpdateType.UpdateCallBack:
                                // Finds the row by its colCallBackID value, then stores the new
                                // HasRead value and the request itself in the colCalled cell.
                                foreach (DataGridViewRow row in dgCallBack.Rows)
                                {
                                    if (row != null && Convert.ToInt32(row.Cells["colCallBackID"].Value) == _CallbackRequest.CallBackID)
                                    {
                                        row.Cells["colCalled"].Value = _CallbackRequest.HasRead;
                                        row.Cells["colCalled"].Tag = _CallbackRequest;
                                        // With HasRead 1, the callback is redrawn through
                                        // ShowCallback, and the row is grayed when an operator
                                        // accepted it with a message.
                                        if (_CallbackRequest.HasRead == 1)
                                        {
                                            ShowCallback(_CallbackRequest);
                                            if (_CallbackRequest.OperatorAcceptedMessage != "")
                                            {
                                                row.DefaultCellStyle.BackColor = Color.LightGray;
                                                row.DefaultCellStyle.ForeColor = Color.Black;
                                            }
                                        }
                                        else if (_CallbackRequest.HasRead == 2)
                                        {
                                            // With HasRead 2, the row stays (grayed when a message
                                            // exists) only if this operator accepted the callback.
                                            // A callback accepted by someone else is removed from
                                            // this grid.
                                            if (_CallbackRequest.OperatorAcceptedID == _MyAuthItem.UserID)
                                            {
                                                row.Cells["colCalled"].Value = _CallbackRequest.HasRead;
                                                row.Cells["colCalled"].Tag = _CallbackRequest;
                                                if (_CallbackRequest.OperatorAcceptedMessage != "")
                                                {
                                                    row.DefaultCellStyle.BackColor = Color.LightGray;
                                                    row.DefaultCellStyle.ForeColor = Color.Black;
                                                }
                                            }
                                            else
                                            {
                                                if (CallBackExistsInGrid(_CallbackRequest))
                                                {
                                                    RemoveCallback(_CallbackRequest);
                                                }
                                            }
                                        }
                                        break;
                                    }
                                }
                                break;
                        }
                    }

                    //remove grid requests that are no longer present
                    foreach (DataGridViewRow row in new ArrayList(dgCallBack.Rows))
                    {
                        // Rows are iterated over an ArrayList copy, so RemoveAt does not disturb
                        // enumeration of the live row collection. Example: grid IDs 3, 5 and 8
                        // with batch IDs 3 and 8 remove only the row for 5.
                        if (row != null)
                        {
                            bool bFlag = true;
                            foreach (oCallbackRequest _CallbackRequest in _CallBackRequestArray)
                            {
                                if (Convert.ToInt32(row.Cells["colCallbackID"].Value) == _CallbackRequest.CallBackID)
                                {
                                    bFlag = false;
                                }
                            }
                            if (bFlag)
                            {
                                dgCallBack.Rows.RemoveAt(row.Index);
                            }
                        }
                    }
                    // playCallbackSound is set only after a full pass, and any exception skips it.
                    playCallbackSound = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a plain-text transcript from callback history entries. It stores the result in
        /// sHelpComment, where the next chat window opened on ownership picks it up.
        /// </summary>
        private void _Client_CallBackChatHistory(agsXMPP.Xml.Dom.ElementList _CallBackHistoryArray) 
        {
            try
            {
                if (InvokeRequired)
                {
                    ClientP.dgCallBackChatHistory d = _Client_CallBackChatHistory;
                    Invoke(d, _CallBackHistoryArray);
                }
                else
                { 
                    String helpComment = String.Empty;
                    bool flag = true;
                    int _old_session_id = 0;

                    foreach (oChatHistory _ChathHistory in _CallBackHistoryArray)
                    {
                        // An entry with a session ID of zero or less replaces whatever has been
                        // built so far with the no-history text and ends the loop.
                        if (_ChathHistory.Help_Session_ID <= 0)
                        {
                            helpComment = "There is No History";
                            break;
                        }

                        // Only the first entry writes a header line, made of its operator-enter
                        // date, UserName and Help_Question.
                        if (flag)
                            helpComment = "[" + _ChathHistory.Operator_Enter_Crdate.ToString("G") + "][" + _ChathHistory.UserName + "] : " + _ChathHistory.Help_Question.ToString() + "\r\n";


                        // When the session ID changes from a previous nonzero one, a separator
                        // starts the next session, followed by a new header if UserName is set.
                        // Example: sessions 7, 7, 9 give header, line, line, separator, header,
                        // line.
                        if (_ChathHistory.Help_Session_ID != _old_session_id && _old_session_id != 0)
                        {
                            helpComment += "\r\n-----------------------------------------------------------\r\n";
                            if (_ChathHistory.UserName != "")
                            {
                                helpComment = helpComment + "[" + _ChathHistory.Operator_Enter_Crdate.ToString("G") + "][" + _ChathHistory.UserName + "] : " + _ChathHistory.Help_Question.ToString() + "\r\n";
                            }
                        }

                        _old_session_id = _ChathHistory.Help_Session_ID;
                        // Every entry adds one line with its Help_Crdate, Operator_Name and
                        // Help_Comment. The "G" format writes the date as the current culture's
                        // short date plus long time.
                        helpComment = helpComment + "[" + _ChathHistory.Help_Crdate.ToString("G") + "][" + _ChathHistory.Operator_Name + "] : " + _ChathHistory.Help_Comment.ToString() + "\r\n";
                        flag = false;
                    }

                    // An empty array leaves an empty string here, which clears any earlier
                    // transcript.
                    this.sHelpComment = helpComment;
                }

                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a website reported for editors to _WebsiteList unless one with the same ID is
        /// already there. The thread check uses the tree control, but the call is marshalled
        /// through the form.
        /// </summary>
        private void CS_AGSXMPP_Client_GetWebsitesForEditors(oWebsite Website)
        {
            try
            {
                if (treeItems.InvokeRequired)
                {
                    dgCS_AGSXMPP_Client_GetWebsitesForEditors d =
                        CS_AGSXMPP_Client_GetWebsitesForEditors;
                    Invoke(d, Website);
                }
                else
                {
                    bool bFlag = false;

                    // This is a linear search by ID that stops at the first match.
                    foreach (oWebsite _Website in _WebsiteList)
                    {
                        if (Website.ID == _Website.ID)
                        {
                            bFlag = true;
                            break;
                        }
                    }
                    if (bFlag == false)
                    {
                        _WebsiteList.Add(Website);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Parses RelatedWebsitesAndDepartments, a comma-separated list of colon-separated entries,
        /// and compares the third part of each entry with the department ID. A third part of 0
        /// matches any department. Example: for the entry "A:12;DEPT:7" the third part is 7, so
        /// department 7 matches.
        /// </summary>
        public bool IsDepartmentRelatedToMe(int departmentid)
        {
            string[] strSites;
            string strTmp;
            try
            {
                strSites = MyAuthItem.RelatedWebsitesAndDepartments.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string strSite in strSites)
                {
                    if (strSite.Length > 0)
                    {

                        strTmp = strSite;
                        // RemoveEmptyEntries shifts positions when a part is empty, and an entry
                        // with fewer than three parts throws here.
                        strTmp = strTmp.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)[2].ToString();
                        if (Convert.ToInt32(strTmp) == departmentid)
                        {
                            return true;
                        }
                        else if (Convert.ToInt32(strTmp) == 0)
                        {
                            return true;
                        }
                    }

                }
                return false;
            }
            catch
            {
                // Any parsing failure, including a non-numeric part, counts as related.
                // IsSiteRelatedToMe returns false in the same case.
                return true;
            }
        }

        /// <summary>
        /// Uses the same parsing as IsDepartmentRelatedToMe but compares the second part with
        /// ";DEPT" removed. Example: "A:12;DEPT:7" gives "12;DEPT", then 12, so website 12 matches.
        /// There is no wildcard value here, and any failure returns false.
        /// </summary>
        public bool IsSiteRelatedToMe(int websiteid)
        {
            string[] strSites;
            string strTmp;
            try
            {
                strSites = MyAuthItem.RelatedWebsitesAndDepartments.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string strSite in strSites)
                {
                    if (strSite.Length > 0)
                    {
                        strTmp = strSite;
                        strTmp = strTmp.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)[1].ToString().Replace(";DEPT", "");
                        if (Convert.ToInt32(strTmp) == websiteid)
                        {
                            return true;
                        }
                    }

                }
                return false;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Decides whether this operator may receive a request. With isRoundRobin 1, only requests
        /// assigned to this operator pass. With 0, three kinds pass: unassigned requests with no
        /// department, direct requests to this operator, and unassigned requests for a related
        /// department. Any other isRoundRobin value, any other HelpStatus, or an exception gives
        /// false.
        /// </summary>
        private bool AllowChatRequest(oChatRequest _ChatRequest, int isRoundRobin)
        {
            bool bResult = false;
            try
            {
                if (_ChatRequest.HelpStatus == 0 || _ChatRequest.HelpStatus == -1) // 0 == open, -1 == denied awaiting retry.
                {
                    if (_ChatRequest.Mod_ID == _MyAuthItem.UserID && isRoundRobin == 1)
                    {
                        bResult = true;
                    }

                    if (isRoundRobin == 0)
                    {
                        // The order matters. A request with no operator and no department passes
                        // before the department check, so IsDepartmentRelatedToMe is consulted
                        // only for unassigned requests that carry a department.
                        if (_ChatRequest.Mod_ID <= 0 && _ChatRequest.DepartmentID <= 0)
                        {
                            // Round Robin
                            bResult = true;
                        }
                        else if (_ChatRequest.Mod_ID == _MyAuthItem.UserID)
                        {
                            //Direct Request

                            bResult = true;

                        }
                        else if (_ChatRequest.Mod_ID <= 0 && IsDepartmentRelatedToMe(_ChatRequest.DepartmentID))
                        {
                            //Department Chat
                            bResult = true;
                        }
                    }
                }
            }
            catch
            {
            }

            return bResult;

        }

        public void RemoveSyraLinAdminMessageWindow()
        {
            try
            {
                // Only the reference is cleared; this method does not close the window itself.
                _ZalriToMessageWindow = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each item type removes its window from the collection only if it exists. SyraLinB2BUser
        /// removes it without that check.
        /// </summary>
        public void ChathWnd_Closed(string frmName, SyraLin.Objects.TreeItem.Item_Type _Type)
        {
            try
            {
                // Item types not listed here leave the window collection unchanged.
                switch (_Type)
                {
                    case SyraLin.Objects.TreeItem.Item_Type.ChatUsr:
                        if (_frmCollection.FormExists(frmName))
                        {
                            _frmCollection.RemoveFormByName(frmName);
                        }
                        break;
                    case SyraLin.Objects.TreeItem.Item_Type.OperatorUsr:
                        if (_frmCollection.FormExists(frmName))
                        {
                            _frmCollection.RemoveFormByName(frmName);
                        }
                        break;

                    case SyraLin.Objects.TreeItem.Item_Type.SyraLinB2BUser:
                        _frmCollection.RemoveFormByName(frmName);
                        break;
                    case SyraLin.Objects.TreeItem.Item_Type.GoogleUser:
                        if (_frmCollection.FormExists(frmName))
                        {
                            _frmCollection.RemoveFormByName(frmName);
                        }
                        break;
                    case SyraLin.Objects.TreeItem.Item_Type.JabberUser:
                        if (_frmCollection.FormExists(frmName))
                        {
                            _frmCollection.RemoveFormByName(frmName);
                        }
                        break;
                    case SyraLin.Objects.TreeItem.Item_Type.MSNUser:
                        if (_frmCollection.FormExists(frmName))
                        {
                            _frmCollection.RemoveFormByName(frmName);
                        }
                        break;
                    case SyraLin.Objects.TreeItem.Item_Type.YahooUser:
                        if (_frmCollection.FormExists(frmName))
                        {
                            _frmCollection.RemoveFormByName(frmName);
                        }
                        break;
                    case SyraLin.Objects.TreeItem.Item_Type.AIMUser:
                        if (_frmCollection.FormExists(frmName))
                        {
                            _frmCollection.RemoveFormByName(frmName);
                        }
                        break;
                    case SyraLin.Objects.TreeItem.Item_Type.ICQUser:
                        if (_frmCollection.FormExists(frmName))
                        {
                            _frmCollection.RemoveFormByName(frmName);
                        }
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes the named window without an existence check; any exception from the collection
        /// is discarded.
        /// </summary>
        public void ChathWnd_Closed(string frmName)
        {
            try
            {
                _frmCollection.RemoveFormByName(frmName);
            }
            catch { }
        }

        //1.  TREEVIEW UPDATE TESTER FOR VISITORS & OPERATORS
        private bool IsSyraLinTreeNode(Node _ClickedNode)
        {
            // Matches on the runtime type's simple name, so only those five exact class names
            // count. A node without a tag never counts.
            if (_ClickedNode.Tag != null)
            {
                switch (_ClickedNode.Tag.GetType().Name)
                {
                    case "oOperator":
                        return true;
                    case "oWebVisitor":
                        return true;
                    case "oDepartment":
                        return true;
                    case "oSyraLinB2BOperator":
                        return true;
                    case "oWebsite":
                        return true;
                    default:
                        return false;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Moves a visitor node to another parent by building a replacement node rather than
        /// reparenting the existing one.
        /// </summary>
        private void MoveWebVisitor(Node _ParentNode, Node _NewParentNode, WebVisitorNode _NodeToMove)
        {
            if (_ParentNode == null || _NewParentNode == null || _NodeToMove==null)
            {
                return;
            }
            if (_ParentNode.Key == null || _NewParentNode.Key == null || _NodeToMove.Key == null)
            {
                return;
            }
            // A node that is already under the target parent is left where it is.
            if (_NewParentNode.Key == _NodeToMove.Parent.Key)
            {
                return;
            }
            if (_NodeToMove.Tag == null)
            {
                return;
            }

            //1. DEL FROM PARENT
            //2. CREATE NEW VISITOR IN NEW PARENT DEPARTMENT

            WebVisitorNode _NewNode = new WebVisitorNode((oWebVisitor)_NodeToMove.Tag);
            // The new node gets the same update handler, key format, visitor tag and images.
            // Lookups by "oWebVisitor_" plus the visitor ID, as in the ownership handler and
            // GetWebVisitorPresence, therefore find it as before.
            _NewNode.UpdateNodeText +=_VisitorNode_UpdateNodeText; 
            _NewNode.Key = "oWebVisitor_" + ((oWebVisitor)_NodeToMove.Tag).Visitor_UniqueID;
            _NewNode.Tag = (oWebVisitor) _NodeToMove.Tag;
            _NewNode.SelectedImageIndex = _NodeToMove.SelectedImageIndex;
            _NewNode.ImageIndex= _NodeToMove.ImageIndex;

            if (_NodeToMove != null)
            {
                _NodeToMove.UpdateNodeText -=null;
                // The old node is disposed and removed before the new one is added, so the tree
                // never holds both nodes at once.
                _NodeToMove.Dispose();
                _NodeToMove.Remove();
            }
            _NewParentNode.Nodes.Add(_NewNode);
        }

        /// <summary>
        /// Returns a presence code for a visitor. In the legacy view it is read from the tree
        /// node's image index; otherwise it comes from the status text in the site-activity grid.
        /// The result is 0 when the visitor is not found.
        /// </summary>
        public int GetWebVisitorPresence(oWebVisitor WebVisitor)
        {
            int nRet=0; 
            if (Settings.SyraLin_View_Mode == VIEW_MODE.SYRALIN_LEGACY_VIEW)
            {
                WebVisitorNode node = (WebVisitorNode)treeItems.GetNodeFromKey("oWebVisitor_" + WebVisitor.Visitor_UniqueID);
            
                if (node != null)
                {
                    // Index 64 gives -1 if the visitor is in listStartingBrowserChat and 1
                    // otherwise. Index 65 gives 2, index 67 gives -2, and 66 or any other index
                    // gives 0.
                    switch (node.ImageIndex)
                    {
                        case 64:
                            if (listStartingBrowserChat.Contains(WebVisitor.Visitor_UniqueID))
                                nRet = -1;
                            else nRet = 1;
                            break;
                        case 65:
                            nRet = 2;
                            break;
                        case 66:
                            nRet = 0;
                            break;
                        case 67:
                            nRet = -2;
                            break;
                        default:
                            nRet = 0;
                            break;
                    }
                }
            }
            else
            {
                // The loop does not stop at a match, so if several rows carry the same visitor,
                // the last one decides.
                foreach (DataGridViewRow row in dgSiteActivity.Rows)
                {
                    if (row != null && row.Tag != null && ((oWebVisitor)row.Tag).Visitor_UniqueID == WebVisitor.Visitor_UniqueID)
                    {
                        // The checks run in this order, so status text containing both
                        // "Previously" and "Chatting" yields 2. The codes match the tree view:
                        // "Previously" 2, "Engaged" -1, "Chatting" 1, "Denied" -2, anything else
                        // 0.
                        if (row.Cells["colStatus"].Value.ToString().IndexOf("Previously") > -1)
                        {
                            nRet = 2;
                        }
                        else if (row.Cells["colStatus"].Value.ToString().IndexOf("Engaged") > -1)
                        {
                            nRet = -1;
                        }
                        else if (row.Cells["colStatus"].Value.ToString().IndexOf("Chatting") > -1)
                        {
                            nRet = 1;
                        }
                        else if (row.Cells["colStatus"].Value.ToString().IndexOf("Denied") > -1)
                        {
                            nRet = -2;
                        }
                        else
                        {
                            nRet = 0;
                        }
                    }
                }
            }
            return nRet;
        }

        /// <summary>
        /// Maps an operator presence to a tree image index. Away and Busy share one index, and
        /// Offline shares another with any unlisted presence.
        /// </summary>
        private int GetOperatorPresence_ImageIndex(UserPresence _uPresence)
        {
            switch (_uPresence)
            {
                case UserPresence.Online:
                    return 0x03;
                case UserPresence.Offline:
                    return 0x46;
                case UserPresence.Away:
                    return 0x3F;
                case UserPresence.Busy:
                    return 0x3F;
                default:
                    return 0x46;

            }
        }
        #endregion
    }
}
