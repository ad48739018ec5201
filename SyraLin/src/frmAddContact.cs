/*
 * Lets the user pick one of seven networks and type a contact name, then adds or removes that
 * contact through the main window's client object for that network. The constructor fills the
 * combo box from the parallel _Mediums and _MediumNames arrays. CheckInput maps the chosen index
 * back to a medium and rejects an empty name or an unconnected network. The two button handlers
 * then branch by medium: XMPP networks send presence and roster changes straight to the server,
 * while the others go through the main form and BuddyManager. Each handler closes the form only on
 * success; an exception leaves it open with a message.
 */
using System;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;

namespace SyraLin
{
    /// <summary>
    /// Adds a contact to, or removes one from, the buddy list of one network, through the main
    /// window's connection for that network. After the dialog closes m_nStatus tells what was done
    /// (0 nothing, 1 added, 2 removed) and m_strUserName names the contact.
    /// </summary>
    public partial class frmAddContact : DotNetMagicForm
    {
        /// <summary>
        /// Read by the caller after the dialog closes; it stays 0 when Cancel is pressed, a check
        /// fails or a call throws.
        /// </summary>
        public int m_nStatus = 0;
        public string m_strUserName = string.Empty;

        /// <summary>
        /// Source of every connection this dialog uses; set once in the constructor.
        /// </summary>
        private frmMainhWnd _MainForm;

        // The combo box items, in this order.
        private static readonly Buddy.Medium[] _Mediums = new Buddy.Medium[] {
            Buddy.Medium.SyraLinB2BUser, Buddy.Medium.MSNUser, Buddy.Medium.YahooUser, Buddy.Medium.AIMUser,
            Buddy.Medium.ICQUser, Buddy.Medium.JabberUser, Buddy.Medium.GoogleUser };
        /// <summary>
        /// Parallel to _Mediums: CheckInput uses the combo box index to pick the medium, so both
        /// arrays must keep the same length and order.
        /// </summary>
        private static readonly string[] _MediumNames = new string[] {
            "SyraLin operator (e-mail)", "MSN", "Yahoo", "AIM", "ICQ", "Jabber", "Google Talk" };

        public frmAddContact(frmMainhWnd mainForm)
        {
            InitializeComponent();
            _MainForm = mainForm;
            cmbNetwork.Items.AddRange(_MediumNames);
            // The first connected network is offered first.
            cmbNetwork.SelectedIndex = 0;
            // Index 0 stays selected when nothing is connected; otherwise the loop stops at the
            // first connected medium, so with Yahoo and Google both connected, Yahoo at index 2 is
            // chosen.
            for (int i = 0; i < _Mediums.Length; i++)
            {
                if (IsConnected(_Mediums[i])) { cmbNetwork.SelectedIndex = i; break; }
            }
        }

        private bool IsConnected(Buddy.Medium medium)
        {
            // Any exception from the main form's connection objects counts as not connected, as
            // does a medium missing from the switch.
            try
            {
                switch (medium)
                {
                    // The B2B case also needs the signed-in operator, because B2BUpdate reads
                    // MyAuthItem.
                    case Buddy.Medium.SyraLinB2BUser: return _MainForm.CS_AGSXMPP_Client != null && _MainForm.MyAuthItem != null;
                    case Buddy.Medium.MSNUser: return _MainForm.messenger != null && _MainForm.messenger.Connected;
                    case Buddy.Medium.YahooUser: return _MainForm.isYahooConnected();
                    case Buddy.Medium.AIMUser: return _MainForm.isAIMConnected();
                    case Buddy.Medium.ICQUser: return _MainForm.ICQClient != null && _MainForm.isICQConnected();
                    case Buddy.Medium.JabberUser: return _MainForm.isJabberConnected();
                    case Buddy.Medium.GoogleUser: return _MainForm.isGoogleConnected();
                }
            }
            catch { }
            return false;
        }

        private XmppClientConnection XmppFor(Buddy.Medium medium)
        {
            // Only called with Jabber or Google; any other medium falls through to the Google
            // connection.
            return medium == Buddy.Medium.JabberUser ? _MainForm.jabber : _MainForm.gmail;
        }

        /// <summary>
        /// XMPP contacts are kept under their user part; a name without a server is taken to be on
        /// the account's own server.
        /// </summary>
        private static Jid XmppJid(XmppClientConnection con, string name)
        {
            return name.IndexOf('@') > 0 ? new Jid(name) : new Jid(name, con.Server, null);
        }

        /// <summary>
        /// Fills in the signed-in operator's fields and the other operator's e-mail; callers reach
        /// it only after CheckInput has confirmed that MyAuthItem is set.
        /// </summary>
        private oSyraLinB2BUpdate B2BUpdate(ObjectUpdateType type, string email)
        {
            oSyraLinB2BUpdate update = new oSyraLinB2BUpdate();
            update.UpdateType = type;
            update.MyEmail = _MainForm.MyAuthItem.Email;
            update.MyOperatorID = _MainForm.MyAuthItem.UserID;
            update.MyUserName = _MainForm.MyAuthItem.DisplayName;
            update.OtherEmail = email;
            return update;
        }

        /// <summary>
        /// Returns false, after telling the user, when nothing was entered or the network is not
        /// connected.
        /// </summary>
        private bool CheckInput(out Buddy.Medium medium, out string name)
        {
            medium = _Mediums[cmbNetwork.SelectedIndex];
            name = txtUserName.Text.Trim();
            if (name.Length == 0)
            {
                MessageBox.Show("Please enter the contact's user name.", "Add Contact");
                return false;
            }
            if (medium == Buddy.Medium.SyraLinB2BUser && name.IndexOf('@') < 1)
            {
                MessageBox.Show("Please enter the operator's e-mail address.", "Add Contact");
                return false;
            }
            // Checked after the name, so a blank entry is reported even while offline.
            if (!IsConnected(medium))
            {
                MessageBox.Show("You are not connected to " + cmbNetwork.Text + ".", "Add Contact");
                return false;
            }
            return true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Buddy.Medium medium;
            string name;
            if (!CheckInput(out medium, out name)) { return; }
            try
            {
                switch (medium)
                {
                    case Buddy.Medium.SyraLinB2BUser:
                        // The server answers with the operator, who then appears in the tree.
                        _MainForm.CS_AGSXMPP_Client.Business2BusinessBuddyUpdate(B2BUpdate(ObjectUpdateType.Add, name));
                        break;
                    case Buddy.Medium.MSNUser:
                        // For MSN, a server failure throws before the local list changes; for
                        // Yahoo below, the local entry is made first.
                        _MainForm.messenger.Nameserver.AddNewContact(name);
                        BuddyManager.AddContact(name, name, false, Buddy.Medium.MSNUser);
                        break;
                    case Buddy.Medium.YahooUser:
                        BuddyManager.AddContact(name, name, false, Buddy.Medium.YahooUser);
                        _MainForm.yahoo.AddBuddy(name, "Friends");
                        break;
                    case Buddy.Medium.AIMUser:
                    {
                        // The auth request and the tree update use contact.Name as returned by the
                        // client, not the typed text.
                        AIM.Contact contact = _MainForm.AIMClient.AddContact(name, "Buddies");
                        _MainForm.AIMClient.SendAuthRequest(contact.Name, "");
                        _MainForm.OnAIMAddBuddy(contact);
                        break;
                    }
                    case Buddy.Medium.ICQUser:
                    {
                        AIM.Contact contact = _MainForm.ICQClient.AddContact(name, "General");
                        _MainForm.ICQClient.SendAuthRequest(contact.Name, "");
                        _MainForm.OnICQAddBuddy(contact);
                        break;
                    }
                    case Buddy.Medium.JabberUser:
                    case Buddy.Medium.GoogleUser:
                    {
                        // A subscription request adds the contact to the roster; the contact shows
                        // in the tree once its presence arrives.
                        XmppClientConnection con = XmppFor(medium);
                        Jid jid = XmppJid(con, name);
                        Presence subscribe = new Presence();
                        subscribe.Type = PresenceType.subscribe;
                        // Subscribes to the bare JID, so any resource in the typed name is
                        // dropped.
                        subscribe.To = new Jid(jid.Bare);
                        con.Send(subscribe);
                        name = jid.User;
                        BuddyManager.AddContact(name, name, false, medium);
                        break;
                    }
                }
                // Reached only when the switch did not throw; the caller then sees status 1 and
                // the name as stored.
                m_nStatus = 1;
                m_strUserName = name;
                this.Close();
            }
            catch (Exception ex)
            {
                // The dialog stays open with its status unchanged, so the user can retry.
                MessageBox.Show("The contact could not be added: " + ex.Message, "Add Contact");
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            Buddy.Medium medium;
            string name;
            if (!CheckInput(out medium, out name)) { return; }
            try
            {
                if (medium == Buddy.Medium.SyraLinB2BUser)
                {
                    // The B2B removal goes out as a server update carrying the full e-mail; no
                    // local entry is touched here.
                    _MainForm.CS_AGSXMPP_Client.Business2BusinessBuddyUpdate(B2BUpdate(ObjectUpdateType.Remove, name));
                }
                else if (medium == Buddy.Medium.JabberUser || medium == Buddy.Medium.GoogleUser)
                {
                    // Done here rather than by RemoveBuddy, which skips the server for a contact
                    // that is offline.
                    XmppClientConnection con = XmppFor(medium);
                    Jid jid = XmppJid(con, name);
                    // Unsubscribes before dropping the roster item, then clears BuddyManager and
                    // the tree under the user part, the same key btnAdd_Click stores.
                    con.PresenceManager.Unsubscribe(jid);
                    con.RosterManager.RemoveRosterItem(jid);
                    name = jid.User;
                    BuddyManager.RemoveContact(name, medium);
                    _MainForm.RemoveContactFromTree(name, name, medium);
                }
                else
                {
                    // Other networks remove only a contact already in BuddyManager under the exact
                    // name typed; a miss returns without closing and leaves the status as it was.
                    Buddy buddy = BuddyManager.FindBuddy(name, medium);
                    if (buddy == null)
                    {
                        MessageBox.Show(name + " is not in your " + cmbNetwork.Text + " contact list.", "Remove Contact");
                        return;
                    }
                    _MainForm.RemoveBuddy(buddy);
                }
                m_nStatus = 2;
                m_strUserName = name;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("The contact could not be removed: " + ex.Message, "Remove Contact");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves m_nStatus at 0.
            this.Close();
        }
    }
}
