/*
 * Handles the callback grid and chat-request actions of the main window. A mouse-down on a grid
 * row stores that row in _selectedCallbackRoad, shows its message and enables calling or emailing.
 * The context menu, cell-content clicks and the call, email, delete and possession handlers then
 * act on that stored row or on the grid's first selected row. Rows keep a status number in
 * colCalled's value, the oCallbackRequest in colCalled's Tag, the message text in colName's Tag
 * and a phone number or email address in colNumber. Status changes are written to both the cell
 * and the request before _Client.CallBackUpdate sends the request, and the chat handlers take or
 * deny ownership of oChatRequest objects passed in as sender.
 */
using System;

using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;

using System.Windows.Forms;
using agsXMPP;
using System.Web;

using SyraLin.ClientAPI;

namespace SyraLin
{
    public partial class frmMainhWnd
    {
        #region Call Back Tab Code
        /// <summary>
        /// Sets up the callback context menu from the first selected row before it opens. Status 1
        /// or 2 shows the call, email, note and possession items. The possession text comes from
        /// the request in colCalled's Tag: held by the current user with HasRead 1 gives Take, held
        /// by the current user with any other HasRead gives Give, held by someone else with HasRead
        /// 1 gives Take, and otherwise the item is hidden. For example, status 2 with
        /// OperatorAcceptedID equal to MyAuthItem.UserID and HasRead 2 shows Give.
        /// </summary>
        private void contextMenuCallCenter_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (dgCallBack.RowCount == 0)
                {
                    // An empty grid has nothing to act on, so the menu is not shown at all.
                    e.Cancel = true;
                    return;
                }

                if (dgCallBack.SelectedRows[0] == null)
                {
                    e.Cancel = true;
                    return;
                }

                if (dgCallBack.RowCount > 0)
                {
                    toolStripCallStatus.Enabled = true;
                    toolStripSortDate.Enabled = true;
                }
                else
                {
                    toolStripCallStatus.Enabled = false;
                    toolStripSortDate.Enabled = false;
                }

                // Convert.ToInt32 accepts the status whether the cell holds a number or its string
                // form; statuses other than 1 and 2 fall to the else branch.
                if (Convert.ToInt32(dgCallBack.SelectedRows[0].Cells["colCalled"].Value) == 1 || Convert.ToInt32(dgCallBack.SelectedRows[0].Cells["colCalled"].Value) == 2)
                {
                    this.callCenterCallMenuItem.Visible = true;
                    this.callCenterEmailMenuItem.Visible = true;
                    this.MenuItemAddNote.Visible = true;
                    this.mnuTakePossession.Visible = true;
                    if (dgCallBack.SelectedRows[0].Cells["colCalled"].Tag != null)
                    {
                        // mnuTakePossession_Click reads only the menu text chosen below to decide
                        // between taking and giving, so these strings must match its comparisons
                        // exactly.
                        if (((oCallbackRequest)dgCallBack.SelectedRows[0].Cells["colCalled"].Tag).OperatorAcceptedID == MyAuthItem.UserID)
                        {
                            if (((oCallbackRequest)dgCallBack.SelectedRows[0].Cells["colCalled"].Tag).HasRead == 1)
                            {
                                mnuTakePossession.Text = "Take Possession of this Call";
                            }
                            else
                            {
                                mnuTakePossession.Text = "Give Possession of this Call";
                            }
                        }
                        else
                        {
                            if (((oCallbackRequest)dgCallBack.SelectedRows[0].Cells["colCalled"].Tag).HasRead == 1)
                            {
                                mnuTakePossession.Visible = true;
                                mnuTakePossession.Text = "Take Possession of this Call";
                            }
                            else
                            {
                                mnuTakePossession.Visible = false;
                            }
                        }
                    }
                }
                else
                {
                    // For any other status, such as 0 or 3, call, email and note are hidden and
                    // only Take is offered; choosing it moves the row to status 2.
                    this.callCenterCallMenuItem.Visible = false;
                    this.callCenterEmailMenuItem.Visible = false;
                    this.MenuItemAddNote.Visible = false;
                    this.mnuTakePossession.Visible = true;
                    mnuTakePossession.Text = "Take Possession of this Call";
                }
            }
            catch 
            { }
        }
        /// <summary>
        /// Dials the colNumber value of the row stored by dgCallBack_MouseDown, not of the current
        /// selection, through PlaceSkypeCall. Any exception, including one from a null number, ends
        /// in the same not-connected message as the else branch.
        /// </summary>
        private void callCenterCallMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                DataGridViewCell cell2 = _selectedCallbackRoad.Cells["colNumber"];
                string Phone = (string)cell2.Value;

                // remove the temporary cell
                cell2 = null;
                // dial
                if (this.isSkypeConnected() && (int)this.m_objSkype.APIAttachmentStatus == 0x8001 || this.m_objSkype.APIAttachmentStatus == SKYPEAPILib.SkypeAPIAttachmentStatus.apiAttachSuccess)
                {
                    // A blank or whitespace-only number returns before any call is placed.
                    if (Phone.Trim() == "")
                    {
                        return;
                    }
                    // Only a value without a leading plus sets boolDialSkypeUser before dialing; a
                    // value starting with "+" skips this, and either way the trimmed value is
                    // passed on.
                    if (Phone.StartsWith("+") == false)
                    {
                        boolDialSkypeUser = true;
                    }
                    PlaceSkypeCall(Phone.Trim(), true);

                }
                else
                {
                    DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
                    DevComponents.DotNetBar.MessageBoxEx.Show("Install and log into skype before trying to place a call back.", "Skype not connected", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
                DevComponents.DotNetBar.MessageBoxEx.Show("Install and log into skype before trying to place a call back.", "Skype not connected", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                ex.ToString();
            }
        }
        /// <summary>
        /// Opens a non-modal emailer addressed to the colNumber value of the stored row, sent from
        /// the address in txtUserLoginEmail, with a fixed reply subject and the displayed callback
        /// message as the body. Errors are swallowed, so nothing opens if the row or cell is
        /// missing.
        /// </summary>
        private void callCenterEmailMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                DataGridViewCell cell2 = _selectedCallbackRoad.Cells["colNumber"];
                string Email = (string)cell2.Value;

                // remove the temporary cell
                cell2 = null;

                SyraLin.frmSyraLinEmailer frmEmailSend = new frmSyraLinEmailer(Email, txtUserLoginEmail.Text, "Re: Callback Reply", txtCallbackMessage.Text);
                frmEmailSend.Show();

            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes the stored row in two stages. A row already at status 3 is sent as a Delete
        /// update. Any other status is marked HasRead 3 with a fresh DateAccepted and sent as an
        /// Update. Both paths remove the row from the grid and clear the message box, and only
        /// after the user answers Yes.
        /// </summary>
        private void callCenterDeleteMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A row that is not attached to a grid has index -1, so there is nothing to
                // remove.
                if (_selectedCallbackRoad.Index < 0)
                {
                    return;
                }
                // Rows without a positive callback id have no server record to update.
                if (Convert.ToInt32(_selectedCallbackRoad.Cells["colCallbackID"].Value) <= 0)
                {
                    return;
                }
                // The prompt depends on status: 1 or 2 gives the plain question, 3 warns that the
                // delete is permanent, and anything else, such as 0, adds a note that the caller
                // was never called back.
                string strMessage = "";
                if (Convert.ToInt32(_selectedCallbackRoad.Cells["colCalled"].Value) == 1 || Convert.ToInt32(_selectedCallbackRoad.Cells["colCalled"].Value) == 2)
                {
                    strMessage = "Are you sure you want to delete the selected callback message?";
                }
                else if (Convert.ToInt32(_selectedCallbackRoad.Cells["colCalled"].Value) == 3)
                {
                    strMessage = "Are you sure you want to delete the selected callback message permanently?";
                }
                else
                {
                    strMessage = "Are you sure you want to delete the selected callback message?  " +
                        "Note this callback message has not been calledback are you sure you sill want to delete?";
                }

                DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
                if (DevComponents.DotNetBar.MessageBoxEx.Show(strMessage, "Delete callback message?", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    // need a grid cell item to update the database and remove completely
                    if (Convert.ToInt32(_selectedCallbackRoad.Cells["colCalled"].Value) == 3)
                    {
                        // ocr ends up as the same object held in the cell's Tag, so
                        // CallBackUpdateType is also left set on the row's request.
                        oCallbackRequest ocr = new oCallbackRequest();
                        ocr = (oCallbackRequest)_selectedCallbackRoad.Cells["colCalled"].Tag;
                        ocr.CallBackUpdateType = CallBackRequestUpdateType.CallBackRequestUpdateType_Delete;
                        _Client.CallBackUpdate(ocr);
                    }
                    else
                    {
                        // use a grid cell item to update on the database
                        ((oCallbackRequest)_selectedCallbackRoad.Cells["colCalled"].Tag).HasRead = 3;
                        ((oCallbackRequest)_selectedCallbackRoad.Cells["colCalled"].Tag).DateAccepted = DateTime.Now;
                        // The Tag request already carries HasRead 3 here, and ocr refers to that
                        // same object, so the Update sends the soft-delete status.
                        oCallbackRequest ocr = new oCallbackRequest();
                        ocr = (oCallbackRequest)_selectedCallbackRoad.Cells["colCalled"].Tag;
                        ocr.CallBackUpdateType = CallBackRequestUpdateType.CallBackRequestUpdateType_Update;
                        _Client.CallBackUpdate(ocr);
                    }
                    // remove from the grid
                    this.dgCallBack.Rows.RemoveAt(_selectedCallbackRoad.Index);
                    // Clearing the box keeps the removed row's message from staying on screen.
                    txtCallbackMessage.Clear();
                }
            }
            catch 
            { }
        }
        /// <summary>
        /// Opens a non-modal note window for the request in the first selected row's colCalled Tag,
        /// with this form as its parent. Setting PhoneWindow to null only drops the local
        /// reference; the shown window stays open. dgCallBack_CellContentClick calls it with null
        /// arguments, which it never reads.
        /// </summary>
        private void MenuItemAddNote_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmPhoneNumber PhoneWindow = new frmPhoneNumber();
                PhoneWindow.objParent = this;
                PhoneWindow._Callback = (oCallbackRequest)dgCallBack.SelectedRows[0].Cells["colCalled"].Tag;
                PhoneWindow.SetUserSettings("", Buddy.Medium.ChatUsr, "", "");
                PhoneWindow.Show();
                PhoneWindow = null;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Acts on the row stored by dgCallBack_MouseDown according to the menu text set when the
        /// menu opened. Take writes status 2, HasRead 2, the current user's id,
        /// Settings.strSyraLinUsername and the current time to the row and its request. Give, after
        /// a Yes, writes status 1, HasRead 1, operator id 0 and MyAuthItem.Email. Either change is
        /// sent as an Update, and any other text does nothing.
        /// </summary>
        private void mnuTakePossession_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (_selectedCallbackRoad.Index < 0)
                {
                    return;
                }
                if (Convert.ToInt32(_selectedCallbackRoad.Cells["colCallbackID"].Value) <= 0)
                {
                    return;
                }
                oCallbackRequest ocr = null;
                if (mnuTakePossession.Text == "Take Possession of this Call")
                {
                    // The cell value and the request are updated together so that the grid status
                    // and the data sent to the server agree.
                    _selectedCallbackRoad.Cells["colCalled"].Value = 2;
                    ((oCallbackRequest)_selectedCallbackRoad.Cells["colCalled"].Tag).HasRead = 2;
                    ((oCallbackRequest)_selectedCallbackRoad.Cells["colCalled"].Tag).OperatorAcceptedID = MyAuthItem.UserID;

                    ((oCallbackRequest)_selectedCallbackRoad.Cells["colCalled"].Tag).OperatorAcceptedEmail = Settings.strSyraLinUsername;
                    ((oCallbackRequest)_selectedCallbackRoad.Cells["colCalled"].Tag).DateAccepted = DateTime.Now;
                    ocr = new oCallbackRequest();
                    ocr = (oCallbackRequest)_selectedCallbackRoad.Cells["colCalled"].Tag;
                    ocr.CallBackUpdateType = CallBackRequestUpdateType.CallBackRequestUpdateType_Update;
                    _Client.CallBackUpdate(ocr);
                }
                else if (mnuTakePossession.Text == "Give Possession of this Call")
                {
                    DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
                    if (DevComponents.DotNetBar.MessageBoxEx.Show("Are you sure you want to give possession of the selected callback message", "Transfer callback message to queue?", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Giving back resets the operator id to 0 and moves the row to status 1,
                        // after which the context menu offers Take again.
                        _selectedCallbackRoad.Cells["colCalled"].Value = 1;
                        ((oCallbackRequest)_selectedCallbackRoad.Cells["colCalled"].Tag).HasRead = 1;
                        ((oCallbackRequest)_selectedCallbackRoad.Cells["colCalled"].Tag).OperatorAcceptedID = 0;
                        ((oCallbackRequest)_selectedCallbackRoad.Cells["colCalled"].Tag).OperatorAcceptedEmail = MyAuthItem.Email;
                        ((oCallbackRequest)_selectedCallbackRoad.Cells["colCalled"].Tag).DateAccepted = DateTime.Now;
                        ocr = new oCallbackRequest();
                        ocr = (oCallbackRequest)_selectedCallbackRoad.Cells["colCalled"].Tag;
                        ocr.CallBackUpdateType = CallBackRequestUpdateType.CallBackRequestUpdateType_Update;
                        _Client.CallBackUpdate(ocr);
                    }
                }
                ocr = null;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Sorts by call date, oldest first. dgCallBack.Tag records the sorted column's name, and
        /// only one of the four sort items stays checked. On an empty grid nothing happens, so the
        /// checks keep their previous state.
        /// </summary>
        private void ascendingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgCallBack.RowCount > 0)
            {
                dgCallBack.Tag = "colCallDate";
                dgCallBack.Sort(dgCallBack.Columns["colCallDate"], System.ComponentModel.ListSortDirection.Ascending);
                this.ascendingToolStripMenuItem.Checked = true;
                this.descendingToolStripMenuItem.Checked = false;
                this.toolStripCallStatusDescending.Checked = false;
                this.toolStripCallStatusAscending.Checked = false;
            }
        }
        /// <summary>
        /// Same as the ascending date sort, but newest first.
        /// </summary>
        private void descendingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgCallBack.RowCount > 0)
            {
                dgCallBack.Tag = "colCallDate";
                dgCallBack.Sort(dgCallBack.Columns["colCallDate"], System.ComponentModel.ListSortDirection.Descending);
                this.ascendingToolStripMenuItem.Checked = false;
                this.descendingToolStripMenuItem.Checked = true;
                this.toolStripCallStatusDescending.Checked = false;
                this.toolStripCallStatusAscending.Checked = false;
            }
        }
        
        /// <summary>
        /// Sorts by the status in colCalled, highest first. dgCallBack_SortCompare compares
        /// statuses as strings, which for single digits gives the order 3, 2, 1, 0.
        /// </summary>
        private void toolStripCallStatusDescending_Click(object sender, EventArgs e)
        {
            if (dgCallBack.RowCount > 0)
            {
                dgCallBack.Tag = "colCalled";
                dgCallBack.Sort(dgCallBack.Columns["colCalled"], System.ComponentModel.ListSortDirection.Descending);
                this.ascendingToolStripMenuItem.Checked = false;
                this.descendingToolStripMenuItem.Checked = false;
                this.toolStripCallStatusDescending.Checked = true;
                this.toolStripCallStatusAscending.Checked = false;
            }
        }
        /// <summary>
        /// Status sort lowest first, for example 0 before 1 before 2 before 3.
        /// </summary>
        private void toolStripCallStatusAscending_Click(object sender, EventArgs e)
        {
            if (dgCallBack.RowCount > 0)
            {
                dgCallBack.Tag = "colCalled";
                dgCallBack.Sort(dgCallBack.Columns["colCalled"], System.ComponentModel.ListSortDirection.Ascending);
                this.ascendingToolStripMenuItem.Checked = false;
                this.descendingToolStripMenuItem.Checked = false;
                this.toolStripCallStatusDescending.Checked = false;
                this.toolStripCallStatusAscending.Checked = true;
            }
        }
        /// <summary>
        /// Stores the row under the pointer as _selectedCallbackRoad, shows its message and enables
        /// the call and email items from its contact value. Pressing anywhere else, such as a
        /// column header or an empty area, disables both items and leaves _selectedCallbackRoad as
        /// it was. The call, email, delete and possession handlers rely on this running first.
        /// </summary>
        private void dgCallBack_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                System.Windows.Forms.DataGridView.HitTestInfo tth;
                tth = this.dgCallBack.HitTest(e.X, e.Y);
                // Only cell and row-header hits carry a valid row index; a column-header hit has
                // RowIndex -1.
                if (tth.Type == DataGridViewHitTestType.Cell || tth.Type == DataGridViewHitTestType.RowHeader)
                {
                    DataGridViewRow dgr = dgCallBack.Rows[tth.RowIndex];
                    dgr.Selected = true;
                    DataGridViewCell cell1 = dgr.Cells["colName"];
                    // The full callback message is kept in colName's Tag, not in its Value.
                    txtCallbackMessage.Text = (string)cell1.Tag;
                    DataGridViewCell cell2 = dgr.Cells["colNumber"];

                    // An email-like contact enables only email, the literal "None" enables
                    // neither, and anything else is treated as a phone number and enables only
                    // call. A null value throws on ToString; the catch swallows it, and the stored
                    // row is not updated.
                    if (Globals.IsEmail(cell2.Value.ToString()))
                    {
                        this.callCenterCallMenuItem.Enabled = false;
                        this.callCenterEmailMenuItem.Enabled = true;
                    }
                    else if (cell2.Value.ToString() == "None")
                    {
                        this.callCenterCallMenuItem.Enabled = false;
                        this.callCenterEmailMenuItem.Enabled = false;
                    }
                    else
                    {
                        this.callCenterCallMenuItem.Enabled = true;
                        this.callCenterEmailMenuItem.Enabled = false;
                    }
                    // remove the temporary cell
                    cell2 = null;

                    // Only the reference to the grid row is kept, so later edits through
                    // _selectedCallbackRoad change the row shown in the grid.
                    _selectedCallbackRoad = new DataGridViewRow();
                    _selectedCallbackRoad = dgr;

                    // kill off dgr
                    dgr = null;
                }
                else
                {
                    this.callCenterCallMenuItem.Enabled = false;
                    this.callCenterEmailMenuItem.Enabled = false;
                }
                tth = null;
            }
            catch
            { }
        }
        /// <summary>
        /// Handles clicks on the action columns of the first selected row: column 1 opens the note
        /// window, column 2 calls or emails, and column 3 deletes. The call, email and delete
        /// handlers read _selectedCallbackRoad, which dgCallBack_MouseDown sets to the pressed row
        /// before a mouse click reaches this event.
        /// </summary>
        private void dgCallBack_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                bool IsEmailRecord = false;
                bool IsPhoneRecord = false;
                DataGridViewCell cell1 = dgCallBack.SelectedRows[0].Cells["colName"];
                txtCallbackMessage.Text = (string)cell1.Tag;
                DataGridViewCell cell2 = dgCallBack.SelectedRows[0].Cells["colNumber"];

                // Classifies the contact the same way dgCallBack_MouseDown does: email, the
                // literal "None" (neither flag set), or phone.
                if (Globals.IsEmail(cell2.Value.ToString()))
                {
                    IsEmailRecord = true;
                }
                else if (cell2.Value.ToString() == "None")
                {
                    IsEmailRecord = false;
                    IsPhoneRecord = false;
                }
                else
                {
                    IsPhoneRecord = true;
                }

                switch (e.ColumnIndex)
                {
                    case 1: // add call bank
                        // Status 1 or 2 opens the note directly. Status 0 first takes possession
                        // for the current user and sends the update, then opens the note. Any
                        // other status, such as 3, just opens the note.
                        if (dgCallBack.SelectedRows[0].Cells["colCalled"].Value.ToString() == "1" || dgCallBack.SelectedRows[0].Cells["colCalled"].Value.ToString() == "2")
                        {
                            this.MenuItemAddNote_Click(null, null);
                        }
                        else if (dgCallBack.SelectedRows[0].Cells["colCalled"].Value.ToString() == "0")
                        {
                            dgCallBack.SelectedRows[0].Cells["colCalled"].Value = 2;
                            ((oCallbackRequest)dgCallBack.SelectedRows[0].Cells["colCalled"].Tag).HasRead = 2;
                            ((oCallbackRequest)dgCallBack.SelectedRows[0].Cells["colCalled"].Tag).OperatorAcceptedID = MyAuthItem.UserID;
                            ((oCallbackRequest)dgCallBack.SelectedRows[0].Cells["colCalled"].Tag).OperatorAcceptedEmail = Settings.strSyraLinUsername;
                            ((oCallbackRequest)dgCallBack.SelectedRows[0].Cells["colCalled"].Tag).DateAccepted = DateTime.Now;
                            oCallbackRequest ocr = new oCallbackRequest();
                            ocr = (oCallbackRequest)dgCallBack.SelectedRows[0].Cells["colCalled"].Tag;
                            ocr.CallBackUpdateType = CallBackRequestUpdateType.CallBackRequestUpdateType_Update;
                            _Client.CallBackUpdate(ocr);
                            this.MenuItemAddNote_Click(null, null);
                        }
                        else
                        {
                            this.MenuItemAddNote_Click(null, null);
                        }
                        break;
                    case 2: // call back process

                        // For status 1 or 2, only the operator whose id matches OperatorAcceptedID
                        // may call or email; anyone else gets a message instead.
                        if (dgCallBack.SelectedRows[0].Cells["colCalled"].Value.ToString() == "1" || dgCallBack.SelectedRows[0].Cells["colCalled"].Value.ToString() == "2")
                        {
                            if (((oCallbackRequest)dgCallBack.SelectedRows[0].Cells["colCalled"].Tag) != null)
                            {
                                if (((oCallbackRequest)dgCallBack.SelectedRows[0].Cells["colCalled"].Tag).OperatorAcceptedID == _MyAuthItem.UserID)
                                {
                                    if (IsEmailRecord == true)
                                    {
                                        this.callCenterEmailMenuItem_Click(null, null);
                                    }
                                    else if (IsPhoneRecord == true)
                                    {
                                        this.callCenterCallMenuItem_Click(null, null);
                                    }
                                }
                                else
                                {
                                    DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
                                    DevComponents.DotNetBar.MessageBoxEx.Show("You must have possession in order to place the call.");
                                }
                            }
                        }
                        else if (dgCallBack.SelectedRows[0].Cells["colCalled"].Value.ToString() == "0")
                        {
                            // An untaken row at status 0 is claimed for the current user with the
                            // same fields as the Take action, sent as an Update, and then
                            // contacted right away.
                            dgCallBack.SelectedRows[0].Cells["colCalled"].Value = 2;
                            ((oCallbackRequest)dgCallBack.SelectedRows[0].Cells["colCalled"].Tag).HasRead = 2;
                            ((oCallbackRequest)dgCallBack.SelectedRows[0].Cells["colCalled"].Tag).OperatorAcceptedID = MyAuthItem.UserID;
                            ((oCallbackRequest)dgCallBack.SelectedRows[0].Cells["colCalled"].Tag).OperatorAcceptedEmail = Settings.strSyraLinUsername;
                            ((oCallbackRequest)dgCallBack.SelectedRows[0].Cells["colCalled"].Tag).DateAccepted = DateTime.Now;
                            oCallbackRequest ocr = new oCallbackRequest();
                            ocr = (oCallbackRequest)dgCallBack.SelectedRows[0].Cells["colCalled"].Tag;
                            ocr.CallBackUpdateType = CallBackRequestUpdateType.CallBackRequestUpdateType_Update;
                            _Client.CallBackUpdate(ocr);

                            // A "None" contact sets neither flag, so no call or email is started.
                            if (IsEmailRecord == true)
                            {
                                this.callCenterEmailMenuItem_Click(null, null);
                            }
                            else if (IsPhoneRecord == true)
                            {
                                this.callCenterCallMenuItem_Click(null, null);
                            }
                        }
                        break;
                    case 3:
                        this.callCenterDeleteMenuItem_Click(null, null);
                        break;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Shows the message of the first selected row when a row is entered, but only when the
        /// entered cell is already selected. Negative indices, such as header positions, return
        /// early.
        /// </summary>
        private void dgCallBack_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }
                if (dgCallBack.Rows.Count < 0 && dgCallBack.Columns.Count < 0)
                {
                    return;
                }
                if (dgCallBack.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected == false)
                {
                    return;
                }
                DataGridViewCell cell1 = dgCallBack.SelectedRows[0].Cells["colName"];
                txtCallbackMessage.Text = (string)cell1.Tag;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Keeps the message box effectively read-only by suppressing every key press except Ctrl+C
        /// and the navigation keys listed below, so text can be selected and copied but not typed
        /// or deleted. Right arrow passes only with Shift held; the other listed keys pass with or
        /// without modifiers.
        /// </summary>
        private void txtCallbackMessage_KeyDown(object sender, KeyEventArgs e)
        {
            // allow copying of the message
            if (e.Control == true && e.KeyCode == Keys.C)
            {
                return;
            }
            // this is called when a user uses keyboard to select text
            if (e.Shift == true && e.KeyCode == Keys.Right)
                return; // don't suppress the event
            // these are needed for keyboard navigation
            if ((e.KeyCode == Keys.Left) ||
              (e.KeyCode == Keys.Up) ||
              (e.KeyCode == Keys.Down) ||
              (e.KeyCode == Keys.End) ||
              (e.KeyCode == Keys.Home) ||
              (e.KeyCode == Keys.PageDown))
                return; // don't suppress any of the above events
            if (e.KeyCode == Keys.PageUp)
                return; // don't suppress the event
            e.SuppressKeyPress = true;   // must be true or your readonly field will not be readonly
        }
        /// <summary>
        /// Supplies the compare result for grid sorts. The status, name and contact columns compare
        /// as strings. The date column parses both values with DateTime.Parse under the current
        /// culture, so dates order by time rather than by their text. Any other column leaves
        /// SortResult at 0, treating all its values as equal. If parsing or ToString throws,
        /// Handled stays false and the grid uses its own comparison for that pair.
        /// </summary>
        private void dgCallBack_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            try
            {
                switch (e.Column.Name)
                {
                    case "colCalled":
                        e.SortResult = String.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
                        break;
                    case "colCallDate":
                        e.SortResult = DateTime.Compare(DateTime.Parse(e.CellValue1.ToString()), DateTime.Parse(e.CellValue2.ToString()));
                        break;
                    case "colName":
                        e.SortResult = String.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
                        break;
                    case "colNumber":
                        e.SortResult = String.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
                        break;
                }
                e.Handled = true;
            }
            catch
            { }
        }
        private void splitContainerCallbacks_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }
        /// <summary>
        /// Shows hover help for the action columns. Column 1 passes the row's request and row to
        /// ShowOperatorCallbackNote, columns 2 and 3 show a small tooltip, and any other column
        /// hides it. ToolTipProvider.Source works as a shown-once guard: once it is set to the
        /// grid, later moves over columns 2 or 3 do not rebuild the tip until a move over another
        /// column clears it.
        /// </summary>
        private void dgCallBack_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                switch (e.ColumnIndex)
                {
                    case 1:
                        ShowOperatorCallbackNote((oCallbackRequest)dgCallBack.Rows[e.RowIndex].Cells["colCalled"].Tag, dgCallBack.Rows[e.RowIndex]);
                        break;
                    case 2:
                        if (ToolTipProvider.Source != sender)
                        {
                            ToolTipProvider.Source = sender;
                            DevComponents.DotNetBar.SuperTooltipInfo superTooltipInfo;
                            superTooltipInfo = null;
                            superTooltipInfo = new DevComponents.DotNetBar.SuperTooltipInfo();
                            superTooltipInfo.HeaderVisible = false;
                            superTooltipInfo.FooterVisible = false;

                            DataGridViewRow dgr = dgCallBack.Rows[e.RowIndex];
                            // The contact column's ToolTipText decides the label: exactly "Email"
                            // shows Email, and any other text shows Phone.
                            if (dgr.Cells[2].ToolTipText == "Email")
                            {
                                superTooltipInfo.BodyText = "Email";
                            }
                            else
                            {
                                superTooltipInfo.BodyText = "Phone";
                            }
                            // The tip is sized to its body text and shown at the pointer, offset
                            // downward by SnapOffset.
                            superTooltipInfo.CustomSize = ToolTipProvider.MeasureToolTipString(superTooltipInfo.BodyText, superTooltip.DefaultFont, this.CreateGraphics());
                            superTooltip.DelayTooltipHideDuration = 25000;
                            superTooltip.SetSuperTooltip(ToolTipProvider, superTooltipInfo);
                            ToolTipProvider.Show(Cursor.Position.X, Cursor.Position.Y + SnapOffset);
                        }
                        break;
                    case 3:
                        if (ToolTipProvider.Source != sender)
                        {
                            ToolTipProvider.Source = sender;
                            DevComponents.DotNetBar.SuperTooltipInfo superTooltipInfo;
                            superTooltipInfo = null;
                            superTooltipInfo = new DevComponents.DotNetBar.SuperTooltipInfo();
                            superTooltipInfo.HeaderVisible = false;
                            superTooltipInfo.FooterVisible = false;
                            superTooltipInfo.BodyText = "Delete";
                            superTooltipInfo.CustomSize = ToolTipProvider.MeasureToolTipString(superTooltipInfo.BodyText, superTooltip.DefaultFont, this.CreateGraphics());
                            superTooltip.DelayTooltipHideDuration = 25000;
                            superTooltip.SetSuperTooltip(ToolTipProvider, superTooltipInfo);
                            ToolTipProvider.Show(Cursor.Position.X, Cursor.Position.Y + SnapOffset);
                        }
                        break;
                    default:
                        // Leaving the action columns hides any tip and clears Source, so the next
                        // hover over column 2 or 3 shows a fresh one.
                        if (e.ColumnIndex != 1 && ToolTipProvider != null && ToolTipProvider.Source != null)
                        {
                            ToolTipProvider.Hide();
                            ToolTipProvider.Source = null;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion
        #region Chat Info

        /// <summary>
        /// This method is used to take ownership of a chat request and determine whether or not that chat request is available for acceptance.
        /// </summary>
        public void btnAcceptChat_Click(object sender, oWebsite website)
        {
            try
            {
                // sender carries the oChatRequest itself, not a control. A sender of any other
                // type throws on the cast below, and the catch swallows it.
                if (sender == null)
                {
                    return;
                }
                // The form collection is created on first use so that the lookups below never run
                // on null.
                if (_frmCollection == null)
                {
                    _frmCollection = new SyraLin.Objects.FormCollections();
                }

                if ((oChatRequest)sender != null)
                {
                    // Each guest has one container keyed by id; for example, Guest_User_ID 42
                    // gives "frmChatContainer_42".
                    string strFrmKey = "frmChatContainer_" + ((oChatRequest)sender).Guest_User_ID;
                    // Only a HelpStatus of 0 is accepted. Any other value shows the unavailable
                    // message and removes the request from the grid.
                    if (((oChatRequest)sender).HelpStatus == 0)
                    {
                        // With no open container, only ownership is requested. When one is already
                        // open, ownership is requested and its web chat control is re-enabled for
                        // sending with this request.
                        if (_frmCollection.FormExists(strFrmKey) == false)
                        {
                            _Client.TakeChatRequestOwnership((oChatRequest)sender);
                        }
                        else
                        {
                            frmChatContainer fChatContainer = (frmChatContainer)_frmCollection.GetRibbonFormByName(strFrmKey);
                            if (fChatContainer != null)
                            {
                                _Client.TakeChatRequestOwnership((oChatRequest)sender);
                                
                                // The control is looked up with the same key as the form, and the
                                // cast assumes it is a ctrlWebChat.
                                SyraLin.UserControls.Conversation_Controls.ctrlWebChat cwc = (SyraLin.UserControls.Conversation_Controls.ctrlWebChat)fChatContainer.GetChatUserControl(strFrmKey);
                                cwc.EnableSession_SendMessage(true, (oChatRequest)sender);
                            }
                            fChatContainer = null;
                        }
                    }
                    else
                    {
                        DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
                        DevComponents.DotNetBar.MessageBoxEx.Show("This chat session is no longer available. This could be because another opeartor has accepted the chat, or because the visitor already closed the chat window.");
                        RemoveChatRequest_FromGrid((oChatRequest)sender);
                    }
                }
                else
                {
                    DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
                    DevComponents.DotNetBar.MessageBoxEx.Show("This chat session is no longer available. This could be because another opeartor has accepted the chat, or because the visitor already closed the chat window.");
                    RemoveChatRequest_FromGrid((oChatRequest)sender);
                }
                website = null;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        public void btnDenyChat_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Denies a chat request passed as sender. Only a request whose Mod_ID is the
                // current user sends an end message flagged as a denial rather than an ended chat.
                // Any oChatRequest that reaches the removal step is taken off the grid.
                if (sender == null)
                {
                    return;
                }
                if ((oChatRequest)sender != null)
                {
                    if (((oChatRequest)sender).Mod_ID == MyAuthItem.UserID)
                    {
                        // The inner try keeps a failed send from skipping the grid removal below.
                        try
                        {
                            oChatRequestEnd r2 = new oChatRequestEnd();
                            r2.Help_Session_ID = ((oChatRequest)sender).Help_Session_ID;
                            r2.EndChatRequest = false;
                            r2.IsDeniedRequest = true;
                            r2.WebsiteID = ((oChatRequest)sender).WebsiteID;

                            _Client.EndChatRequest(r2);
                        }
                        catch (Exception ex)
                        {
                            ex.ToString();
                        }
                    }
                    RemoveChatRequest_FromGrid((oChatRequest)sender);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion
    }
}
