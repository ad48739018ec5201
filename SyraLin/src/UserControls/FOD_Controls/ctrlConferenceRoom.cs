/*
 * Lets the user create conference rooms and browse existing ones, with every request and reply
 * going through the client object on the parent container's main form. The constructor subscribes
 * to the client's room-list and room-added events, and Disposed detaches them again. Load sends a
 * room query, and the reply arrives later through ConferenceRoomList, which adds one tagged
 * ButtonItem per room to roomContainer. The create button sends an Add request and stays disabled
 * until AddConferenceRoom reports the result. A right-click on a room stores that button in
 * SelectedItem, rebuilds the send-to submenus from who is online, and shows the context menu; the
 * menu handlers then read the room from the button's Tag to copy, open or send its link.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;
using SyraLin.ClientAPI;

using agsXMPP.Xml.Dom;
using DevComponents.DotNetBar;

namespace SyraLin.UserControls.FOD_Controls
{
    public partial class ctrlConferenceRoom : UserControl
    {
        private oFeatureOnDemand _FOD = null;
        /// <summary>
        /// Gives the control its route to MainForm and to the client; both the rooms requests and
        /// the operator lists are read through it.
        /// </summary>
        private frmFeatureContainer _frmParent = null;
        /// <summary>
        /// Holds the room button last right-clicked in itemPanel2, set only by itemPanel2_MouseUp.
        /// The context-menu handlers read it, and several set it back to null after acting.
        /// </summary>
        private object SelectedItem = null;

        public ctrlConferenceRoom(oFeatureOnDemand fod, frmFeatureContainer parent)
        {
            InitializeComponent();
            _FOD = fod;
            _frmParent = parent;

            // Both handlers can be raised while the control is open, so they must exist before
            // Load sends the first query or the reply would be missed.
            _frmParent.MainForm.CS_AGSXMPP_Client.AddConferenceRoom += new SyraLin.ClientAPI.ClientP.dgAddConferenceRoom(CS_AGSXMPP_Client_AddConferenceRoom);
            _frmParent.MainForm.CS_AGSXMPP_Client.ConferenceRoomList += new SyraLin.ClientAPI.ClientP.dgConferenceRoomList(CS_AGSXMPP_Client_ConferenceRoomList);
            // Captured in a local so the Disposed handler detaches from the instance it attached
            // to; without the detach the client would keep a reference to this control and keep
            // calling into it after disposal.
            SyraLin.ClientAPI.ClientP client = _frmParent.MainForm.CS_AGSXMPP_Client;
            Disposed += delegate { client.AddConferenceRoom -= CS_AGSXMPP_Client_AddConferenceRoom; client.ConferenceRoomList -= CS_AGSXMPP_Client_ConferenceRoomList; };
        }

        private void ctrlConferenceRoom_Load(object sender, EventArgs e)
        {
            txtPassword.WatermarkText = "Enter a password.";
            // Convert.ToChar on the one-character string gives '*', which masks what is typed.
            txtPassword.TextBox.PasswordChar = Convert.ToChar("*");

            txtRoomSubject.WatermarkText = "Enter a subject here.";

            // Only sends the request; no buttons exist until the client raises ConferenceRoomList.
            LoadConferenceRooms();
        }

        private void LoadConferenceRooms()
        {
            try
            {
                oConferenceRoom _ConferenceRoom = new oConferenceRoom();
                // Reads the first entry of Websites; if that list is empty the indexing throws,
                // the catch below drops it, and no rooms are requested.
                _ConferenceRoom.ParentSiteID = ((oWebsite)_frmParent.MainForm.CS_AGSXMPP_Client.Websites[0]).ParentSiteID;
                // Only ParentSiteID and the Get action are set before the object is handed to the
                // client.
                _ConferenceRoom.UpdateAction = ObjectUpdateType.Get;

                _frmParent.MainForm.CS_AGSXMPP_Client.GetConferenceRooms(_ConferenceRoom);

                _ConferenceRoom = null;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        private delegate void dgCS_AGSXMPP_Client_ConferenceRoomList(ElementList _ConferenceRoomList);
        private void CS_AGSXMPP_Client_ConferenceRoomList(ElementList _ConferenceRoomList)
        {
            try
            {
                // The client may raise this event on another thread; Invoke runs this same method
                // again on the UI thread and waits, and that second call takes the else branch.
                if (this.InvokeRequired == true)
                {
                    dgCS_AGSXMPP_Client_ConferenceRoomList d = new dgCS_AGSXMPP_Client_ConferenceRoomList(CS_AGSXMPP_Client_ConferenceRoomList);
                    this.Invoke(d, new object[] { _ConferenceRoomList });
                }
                else
                {
                    DevComponents.DotNetBar.ButtonItem btnItem = null;
                    // Each element is cast to oConferenceRoom; one of another type throws, and the
                    // catch ends the loop, keeping the buttons already added.
                    foreach (oConferenceRoom _ConferenceRoom in _ConferenceRoomList)
                    {
                        btnItem = new ButtonItem();
                        // Existing items in roomContainer are not removed first, so each list
                        // event appends to what is shown.
                        btnItem.Name = "btnItem" + _ConferenceRoom.RoomName;
                        btnItem.Image = SyraLin.Properties.Resources.conference_24;
                        // The text uses DotNetBar markup, so each <br /> starts a new line. A
                        // public room "4829137" with subject "Sales" shows its name line,
                        // "Subject: Sales", "Is Public Room", then the underlined room link.
                        btnItem.Text = "Conference Room: " + _ConferenceRoom.RoomName + "<br />" +
                            "Subject: " + _ConferenceRoom.RoomSubject;
                        
                        if (_ConferenceRoom.IsPrivate == true)
                        {
                            btnItem.Text += "<br />Is Private Room";
                        }
                        else
                        {
                            btnItem.Text += "<br />Is Public Room";
                        }
                        btnItem.Text += "<br/>Room Link:  <font color=\"#5C83B4\"><u>" + 
                            "http://chat.example/Room-" + _ConferenceRoom.RoomName + ".html</u></font>";
                        // A left-click on the button goes to JoinConferenceRoom_Click with the
                        // button as sender.
                        btnItem.Click += new EventHandler(JoinConferenceRoom_Click);

                        // The room object in Tag is how the join, copy and send handlers find the
                        // room; a button without a Tag is ignored by all of them.
                        btnItem.Tag = _ConferenceRoom;
                        btnItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                        btnItem.ImagePaddingHorizontal = 25;
                        btnItem.Tooltip = "Click to join this room or right-click for more options";
                        roomContainer.SubItems.Add(btnItem);

                        btnItem = null;
                    }

                    // Repaints the panel so the newly added items are drawn.
                    panel1.Refresh();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private delegate void dgCS_AGSXMPP_Client_AddConferenceRoom(oConferenceRoom _ConferenceRoom);
        /// <summary>
        /// Handles the client's report on a CreateConferenceRoom request, marshalled to the UI
        /// thread like the list handler.
        /// </summary>
        private void CS_AGSXMPP_Client_AddConferenceRoom(oConferenceRoom _ConferenceRoom)
        {
            try
            {
                if (this.InvokeRequired == true)
                {
                    dgCS_AGSXMPP_Client_AddConferenceRoom d = new dgCS_AGSXMPP_Client_AddConferenceRoom(CS_AGSXMPP_Client_AddConferenceRoom);
                    this.Invoke(d, new object[] { _ConferenceRoom });
                }
                else
                {
                    // For a null report nothing changes, so the create button keeps whatever state
                    // it had.
                    if (_ConferenceRoom != null)
                    {
                        switch (_ConferenceRoom.UpdateStatus)
                        {
                            // This handler re-enables the button disabled in
                            // btnCreateConferenceRoom_Click and clears the inputs; it does not add
                            // a button for the new room.
                            case ObjectUpdateType.Add_Success:
                                btnCreateConferenceRoom.Enabled = true;

                                txtPassword.TextBox.Text = "";
                                txtRoomSubject.TextBox.Text = "";
                                chkPrivateRoom.Checked = false;

                                break;
                            // The inputs are left filled so the user can submit the same room
                            // again.
                            case ObjectUpdateType.Validation_Error_No_Add:
                                btnCreateConferenceRoom.Enabled = true;
                                System.Windows.Forms.MessageBox.Show("Room Creation failed please try creating the room again");
                                break;
                            // Any other status resets the form the same way as success.
                            default:

                                txtPassword.TextBox.Text = "";
                                txtRoomSubject.TextBox.Text = "";
                                chkPrivateRoom.Checked = false;
                                btnCreateConferenceRoom.Enabled = true;

                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Re-enabling here keeps the create button usable if handling the report throws.
                btnCreateConferenceRoom.Enabled = true;
                ex.ToString();
            }
        }

        /// <summary>
        /// Shared by the room buttons and the Join Room menu item. The exact-type check means
        /// subclasses of ButtonItem do not match.
        /// </summary>
        private void JoinConferenceRoom_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender == null) return;
                if (sender.GetType() == typeof(ButtonItem) && ((ButtonItem)sender).Tag != null)
                {
                    oConferenceRoom cr = (oConferenceRoom)((ButtonItem)sender).Tag;

                    // Joins only rooms with a positive RoomID that belong to the same ParentSiteID
                    // as the first website; any other room is silently skipped.
                    if ((cr.RoomID > 0) && (cr.ParentSiteID == ((oWebsite)_frmParent.MainForm.CS_AGSXMPP_Client.Websites[0]).ParentSiteID))
                    {
                        if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Are you sure you would like to join " + cr.RoomName + "?", "Join Conference Room?",
                            System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                        {
                            // Process.Start with a web address opens it in the system's default
                            // browser.
                            System.Diagnostics.Process.Start("http://www.chat.example/Room-" + cr.RoomName + ".html");
                        }
                    }
                    cr = null;
                }
            }
            catch { }
        }

        /// <summary>
        /// The button is disabled first so repeated clicks cannot send duplicate requests; each
        /// path that returns without sending re-enables it, and after a send it stays disabled
        /// until AddConferenceRoom answers.
        /// </summary>
        private void btnCreateConferenceRoom_Click(object sender, EventArgs e)
        {
            try
            {
                btnCreateConferenceRoom.Enabled = false;

                Boolean isPrivate = chkPrivateRoom.Checked;
                if (isPrivate)
                {
                    // Trim(' ') strips only spaces, so "   " gives length 0 and is rejected, while
                    // a password made of tabs passes.
                    if (txtPassword.TextBox.Text.Trim(' ').Length <= 0)
                    {
                        MessageBox.Show("Please enter a password for this private room", "Missing Password",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtPassword.TextBox.Focus();

                        btnCreateConferenceRoom.Enabled = true;
                        return;
                    }
                }

                if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Are you sure you would like to create this conference room", "Create Conference Room?",
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                {
                    Random r = new Random();
                    // The upper bound of Next is exclusive, so the number runs from 100000 to
                    // 999998 and always has six digits.
                    Int32 rNumber = r.Next(100000, 999999);
                    r = null;

                    // The room name is the random number followed by ParentSiteID, for example
                    // 482913 and site 7 give "4829137".
                    string ConferenceRoomName = rNumber + "" + ((oWebsite)_frmParent.MainForm.CS_AGSXMPP_Client.Websites[0]).ParentSiteID;

                    oConferenceRoom _ConferenceRoom = new oConferenceRoom();
                    _ConferenceRoom.ParentSiteID = ((oWebsite)_frmParent.MainForm.CS_AGSXMPP_Client.Websites[0]).ParentSiteID;
                    _ConferenceRoom.RoomName = ConferenceRoomName;
                    _ConferenceRoom.IsPrivate = isPrivate;

                    // A public room always sends an empty password, even if the password box has
                    // text.
                    if (_ConferenceRoom.IsPrivate == true)
                    {
                        _ConferenceRoom.RoomPassword = txtPassword.TextBox.Text;
                    }
                    else
                    {
                        _ConferenceRoom.RoomPassword = "";
                    }

                    _ConferenceRoom.RoomSubject = txtRoomSubject.TextBox.Text;

                    _ConferenceRoom.UpdateAction = ObjectUpdateType.Add;

                    // The result arrives later through the AddConferenceRoom event, not as a
                    // return value.
                    _frmParent.MainForm.CS_AGSXMPP_Client.CreateConferenceRoom(_ConferenceRoom);

                    _ConferenceRoom = null;
                }
                else
                {
                    btnCreateConferenceRoom.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                btnCreateConferenceRoom.Enabled = true;
                ex.ToString();
            }
        }

        /// <summary>
        /// Wired to Copy Room Link; a SelectedItem that is not a ButtonItem is just cleared.
        /// </summary>
        private void contextMenuStrip1_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectedItem == null) return;

                if (SelectedItem.GetType() == typeof(ButtonItem))
                {
                    if (((ButtonItem)SelectedItem).Tag == null) return;
                    System.Windows.Forms.Clipboard.SetText("http://chat.example/Room-" + ((oConferenceRoom)((ButtonItem)SelectedItem).Tag).RoomName + ".html");
                }

                SelectedItem = null;
            }
            catch { }
        }

        /// <summary>
        /// Passes the stored button as sender so the same RoomID, site check and confirmation
        /// prompt in JoinConferenceRoom_Click apply.
        /// </summary>
        private void joinRoomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectedItem == null) return;

                if (SelectedItem.GetType() == typeof(ButtonItem))
                {
                    if (((ButtonItem)SelectedItem).Tag == null) return;
                    JoinConferenceRoom_Click(SelectedItem, e);
                }

                SelectedItem = null;
            }
            catch { }
        }

        /// <summary>
        /// Click handler for one entry under Send to Operator, attached in BuildOperatorSendToList
        /// with the oOperator in the sender's Tag. The invitation goes out under the current user's
        /// ID, display name and email.
        /// </summary>
        private void _OperatorItemSendRoomLink_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender == null) return;
                if (((ToolStripItem)sender).Tag == null) return;
                if (SelectedItem == null) return;
                if (((ButtonItem)SelectedItem).Tag == null) return;

                _frmParent.MainForm.CS_AGSXMPP_Client.SendOperatorMessage(((oOperator)((ToolStripItem)sender).Tag).ID, _frmParent.MainForm.MyAuthItem.UserID, _frmParent.MainForm.MyAuthItem.DisplayName, _frmParent.MainForm.MyAuthItem.Email, "You have been invited to join a conference room http://chat.example/Room-" + ((oConferenceRoom)((ButtonItem)SelectedItem).Tag).RoomName + ".html");

                SelectedItem = null;
            }
            catch { }
        }

        /// <summary>
        /// Behind the "Send to all Operators" item: sends the invitation to each operator who is
        /// not offline, skipping the current user.
        /// </summary>
        private void sendToUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectedItem == null) return;
                if (((ButtonItem)SelectedItem).Tag == null) return;

                foreach (oOperator _mOperator in _frmParent.MainForm.CS_AGSXMPP_Client.Operators)
                {
                    if (_mOperator.Presence != UserPresence.Offline)
                    {
                        if (_mOperator.ID != _frmParent.MainForm.MyAuthItem.UserID)
                        {
                            _frmParent.MainForm.CS_AGSXMPP_Client.SendOperatorMessage(_mOperator.ID, _frmParent.MainForm.MyAuthItem.UserID, _frmParent.MainForm.MyAuthItem.DisplayName, _frmParent.MainForm.MyAuthItem.Email, "You have been invited to join a conference room http://chat.example/Room-" + ((oConferenceRoom)((ButtonItem)SelectedItem).Tag).RoomName + ".html.");
                        }
                    }
                }

                SelectedItem = null;
            }
            catch { }
        }

        /// <summary>
        /// Same as the all-operators send, restricted to operators with IsAdmin set.
        /// </summary>
        private void sendToAllAdministratorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectedItem == null) return;
                if (((ButtonItem)SelectedItem).Tag == null) return;

                foreach (oOperator _mOperator in _frmParent.MainForm.CS_AGSXMPP_Client.Operators)
                {
                    if (_mOperator.ID != _frmParent.MainForm.MyAuthItem.UserID && _mOperator.IsAdmin == true && _mOperator.Presence != UserPresence.Offline)
                    {
                        _frmParent.MainForm.CS_AGSXMPP_Client.SendOperatorMessage(_mOperator.ID, _frmParent.MainForm.MyAuthItem.UserID, _frmParent.MainForm.MyAuthItem.DisplayName, _frmParent.MainForm.MyAuthItem.Email, "You have been invited to join a conference room http://chat.example/Room-" + ((oConferenceRoom)((ButtonItem)SelectedItem).Tag).RoomName + ".html.");
                    }
                }
            }
            catch { }
        }

        private void _oSyraLinB2BOperatorItemSendRoomLink_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender == null) return;
                if (((ToolStripItem)sender).Tag == null) return;
                if (SelectedItem == null) return;
                if (((ButtonItem)SelectedItem).Tag == null) return;

                // The sender's Tag is the oSyraLinB2BOperator attached in
                // BuildOperatorSendToList.
                _frmParent.MainForm.CS_AGSXMPP_Client.SendOperatorMessage(((oSyraLinB2BOperator)((ToolStripItem)sender).Tag).ID, _frmParent.MainForm.MyAuthItem.UserID, _frmParent.MainForm.MyAuthItem.DisplayName, _frmParent.MainForm.MyAuthItem.Email, "You have been invited to join a conference room http://chat.example/Room-" + ((oConferenceRoom)((ButtonItem)SelectedItem).Tag).RoomName + ".html");

                SelectedItem = null;
            }
            catch { }
        }

        /// <summary>
        /// Sends to each business contact in Business2Business who is not offline and is not the
        /// current user.
        /// </summary>
        private void sendToAllBusinessContactsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectedItem == null) return;
                if (((ButtonItem)SelectedItem).Tag == null) return;

                foreach (oSyraLinB2BOperator _mOperator in _frmParent.MainForm.CS_AGSXMPP_Client.Business2Business)
                {
                    if (_mOperator.ID != _frmParent.MainForm.MyAuthItem.UserID && _mOperator.Presence != UserPresence.Offline)
                    {
                        _frmParent.MainForm.CS_AGSXMPP_Client.SendOperatorMessage(_mOperator.ID, _frmParent.MainForm.MyAuthItem.UserID, _frmParent.MainForm.MyAuthItem.DisplayName, _frmParent.MainForm.MyAuthItem.Email, "You have been invited to join a conference room http://chat.example/Room-" + ((oConferenceRoom)((ButtonItem)SelectedItem).Tag).RoomName + ".html.");
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Only a right-click on a room button opens the menu; a click on the header label, on
        /// empty space or on an item without a Tag does nothing.
        /// </summary>
        private void itemPanel2_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    if (sender == null) return;
                    object _selectedSender = itemPanel2.HitTest(e.X, e.Y);
                    if (_selectedSender == null) return;

                    if (_selectedSender.GetType() == typeof(ButtonItem))
                    {
                        if (((ButtonItem)_selectedSender).Tag == null) return;
                        SelectedItem = _selectedSender;
                        // The submenus are rebuilt before showing, so they reflect who is online
                        // at this moment.
                        BuildOperatorSendToList();
                        // Cursor.Position is in screen coordinates, which is what this Show
                        // overload takes, so the menu opens at the pointer.
                        contextMenuStrip1.Show(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Clears both per-person submenus and hides every send entry, then shows each only if some
        /// other user in that group is not offline. With one online administrator and no online
        /// business contacts, Send to Operator, Send to all Operators and Send to all
        /// Administrators appear and the business entries stay hidden.
        /// </summary>
        private void BuildOperatorSendToList()
        {
            try
            {
                sendSpecificOperatorToolStripMenuItem.DropDownItems.Clear();
                sendToBusinessContactToolStripMenuItem.DropDownItems.Clear();

                bool _SendRoomLinkVisible = false;

                sendSpecificOperatorToolStripMenuItem.Visible = false;
                sendToAllAdministratorsToolStripMenuItem.Visible = false;
                sendToUserToolStripMenuItem.Visible = false;

                sendToAllBusinessContactsToolStripMenuItem.Visible = false;
                sendToBusinessContactToolStripMenuItem.Visible = false;

                ToolStripMenuItem _OperatorItem = null;
                // Only users who are not offline and are not the current user get an entry,
                // labelled "email [username]".
                foreach (oOperator _mOperator in _frmParent.MainForm.CS_AGSXMPP_Client.Operators)
                {
                    if (_mOperator.ID != _frmParent.MainForm.MyAuthItem.UserID && _mOperator.Presence != UserPresence.Offline)
                    {
                        sendSpecificOperatorToolStripMenuItem.Visible = true;
                        sendToUserToolStripMenuItem.Visible = true;
                        _SendRoomLinkVisible = true;

                        if (_mOperator.IsAdmin == true)
                        {
                            sendToAllAdministratorsToolStripMenuItem.Visible = true;
                        }

                        _OperatorItem = new ToolStripMenuItem();
                        _OperatorItem.Text = _mOperator.Email + " [" + _mOperator.Username + "]";
                        _OperatorItem.Tag = _mOperator;
                        _OperatorItem.Click += new EventHandler(_OperatorItemSendRoomLink_Click);
                        sendSpecificOperatorToolStripMenuItem.DropDownItems.Add(_OperatorItem);
                        _OperatorItem = null;
                    }
                }

                ToolStripMenuItem _oC2BOperatorItem = null;
                foreach (oSyraLinB2BOperator _mOperator in _frmParent.MainForm.CS_AGSXMPP_Client.Business2Business)
                {
                    if (_mOperator.ID != _frmParent.MainForm.MyAuthItem.UserID && _mOperator.Presence != UserPresence.Offline)
                    {
                        sendToAllBusinessContactsToolStripMenuItem.Visible = true;
                        sendToBusinessContactToolStripMenuItem.Visible = true;
                        _SendRoomLinkVisible = true;

                        _oC2BOperatorItem = new ToolStripMenuItem();
                        _oC2BOperatorItem.Text = _mOperator.Email + " [" + _mOperator.Username + "]";
                        _oC2BOperatorItem.Tag = _mOperator;
                        _oC2BOperatorItem.Click += new EventHandler(_oSyraLinB2BOperatorItemSendRoomLink_Click);
                        sendToBusinessContactToolStripMenuItem.DropDownItems.Add(_oC2BOperatorItem);
                        _oC2BOperatorItem = null;
                    }
                }

                // If no other user is online in either group, the whole Send Room Link entry is
                // hidden.
                sendRoomLinkToolStripMenuItem.Visible = _SendRoomLinkVisible;
            }
            catch { }
        }
    }
}
