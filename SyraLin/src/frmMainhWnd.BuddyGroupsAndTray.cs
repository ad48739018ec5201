/*
 * Contact-list actions for the main window: blocking and removing buddies across several IM
 * networks, deleting and renaming buddy groups in the contact tree, context-menu actions for
 * operators and web visitors, connection-state queries, window-message handling and the tray icon.
 * Blocking and removal share one pattern: update the local list through BuddyManager, update the
 * tree or settings window, then tell the network client, and only if that client object exists.
 * Group deletion moves each online member out of the group node to the top of _ContactsNode before
 * the group node goes. Most handlers swallow every exception, so a failure partway leaves earlier
 * steps done and later ones skipped.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Web;
using System.Web.Compilation;
using System.Web.Services;
using System.Drawing.Drawing2D;
using System.Diagnostics.Eventing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.Menus;

using CSAPIOBJRef.APIObjects;
using SyraLin.Objects;
using SyraLin.ClientAPI;
using XihSolutions.DotMSN;
using AIM;
using SKYPEAPILib;
using Yahoo.Ymsg;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.iq.roster;
using agsXMPP.protocol.iq.disco;
using dotnetCHARTING.WinForms;
using dotnetCHARTING;
using Keyoti.RapidSpell.RapidSpellSharedComponents.Dictionary;
using Keyoti.RapidSpell.RapidSpellSharedComponents.Common;
using Keyoti.RapidSpell.RapidSpellSharedComponents.EditBoxControls.RichTextBox;
using Keyoti.RapidSpell.RapidSpellSharedComponents.EditBoxControls.TextBox;
using Keyoti.RapidSpell.RapidSpellSharedComponents.Config;
using Keyoti.RapidSpell.RapidSpellSharedComponents.Dialog;
using Keyoti.RapidSpell.RapidSpell_NET2;
using Keyoti.RapidSpell_NET2_Dialog.Dialog;
using Keyoti.RapidSpell_NET2_RichTextBox.EditBoxControls.RichTextBox;
using Keyoti.RapidSpell_NET2_TextBox.EditBoxControls.TextBox;
using Flags = Keyoti.RapidSpell.RapidSpellSharedComponents.Language;
using Node = Crownwood.DotNetMagic.Controls.Node;

namespace SyraLin
{
	public partial class frmMainhWnd : DevComponents.DotNetBar.Office2007Form
	{
        #region Block Buddy Method
        /// <summary>
        /// Blocks a buddy
        /// </summary>
		private void BlockBuddy( Buddy _buddy )
		{
			// Every network gets the same local steps (BuddyManager.BlockContact, then the
			// settings window's block list if that window is open); the cases differ only in the
			// server call that follows. AIM and ICQ get no server call here. The outer catch
			// swallows any failure, so a server-side error leaves the local block in place.
			try
			{
				// contact_object holds the network's own handle as a string for Yahoo, Google,
				// Jabber and Skype; when it is not a string the cast throws, the empty catch
				// leaves sContact null, and those server calls are skipped.
				string sContact = null;
				// The cast runs before the null check on _buddy; a null buddy throws here, the
				// catch absorbs it, and the check below then skips the switch.
				try { sContact = (string)_buddy.contact_object; }
				catch{}

                

				if( _buddy != null )
				{
					switch( _buddy.im_client )
					{
						case Buddy.Medium.MSNUser:

                            
							// Both branches do the same local blocking, so a contact is still
							// marked blocked while MSN is offline; only the nameserver call needs
							// a live messenger.
							if( messenger != null )
							{
								#region Set icon in Tree & Tag info as well as block contact
								BuddyManager.BlockContact( _buddy.medium_info, _buddy.im_client );
                                if (frmSettingsWnd != null)
                                {
                                    frmSettingsWnd.AddBuddiesToBlockList(_buddy);
                                }

								// The contact is looked up in the MSN nameserver's own list by its
								// address (medium_info), because BlockContact takes the library's
								// Contact object, not the string.
								XihSolutions.DotMSN.Contact c = messenger.Nameserver.ContactList.GetContact( _buddy.medium_info );
								messenger.Nameserver.BlockContact( c );
								#endregion
							}
							else
							{
								BuddyManager.BlockContact( _buddy.medium_info, _buddy.im_client );
                                if (frmSettingsWnd != null)
                                {
                                    frmSettingsWnd.AddBuddiesToBlockList(_buddy);
                                }
							}
							break;
						case Buddy.Medium.AIMUser:
							BuddyManager.BlockContact( _buddy.medium_info, _buddy.im_client );
                            if (frmSettingsWnd != null)
                            {
                                frmSettingsWnd.AddBuddiesToBlockList(_buddy);
                            }
							break;
                        case Buddy.Medium.ICQUser:
                            BuddyManager.BlockContact(_buddy.medium_info, _buddy.im_client);
                            if (frmSettingsWnd != null)
                            {
                                frmSettingsWnd.AddBuddiesToBlockList(_buddy);
                            }
                            break;
						case Buddy.Medium.YahooUser:
							BuddyManager.BlockContact( _buddy.medium_info, _buddy.im_client );
                            if (frmSettingsWnd != null)
                            {
                                frmSettingsWnd.AddBuddiesToBlockList(_buddy);
                            }
							// Yahoo blocking is done by rejecting the buddy through the Yahoo
							// client, using the handle from contact_object.
							if( yahoo != null && sContact != null ) { yahoo.RejectBuddy( sContact ); }
							break;
                        case Buddy.Medium.GoogleUser:

                            #region Set icon in Tag Block
                            BuddyManager.BlockContact(_buddy.medium_info, _buddy.im_client);
                            if (frmSettingsWnd != null)
                            {
                                frmSettingsWnd.AddBuddiesToBlockList(_buddy);
                            }
                            #endregion

                            if (gmail != null && sContact != null)
                            {
                                // Google builds the Jid with the client's server and resource,
                                // while the Jabber case uses a null resource; both unsubscribe
                                // from presence first and then drop the roster item.
                                Jid j = new Jid(sContact, gmail.Server, gmail.Resource);
                                gmail.PresenceManager.Unsubscribe(j);
                                gmail.RosterManager.RemoveRosterItem(j);
                            }
                            
                            break;
                        case Buddy.Medium.JabberUser:

                            #region Set icon in Tag Block
                            BuddyManager.BlockContact(_buddy.medium_info, _buddy.im_client);
                            if (frmSettingsWnd != null)
                            {
                                frmSettingsWnd.AddBuddiesToBlockList(_buddy);
                            }
                            #endregion

                            if (jabber != null && sContact != null) 
                            {
                                // Same sequence as the Google case, but the Jid carries no
                                // resource.
                                Jid j = new Jid(sContact, jabber.Server, null);
                                jabber.PresenceManager.Unsubscribe(j);
                                jabber.RosterManager.RemoveRosterItem(j);
                            }
                            break;
                        case Buddy.Medium.SkypeUser:

                            #region Set icon in Tag Block
                            BuddyManager.BlockContact(_buddy.medium_info, _buddy.im_client);

                            if (frmSettingsWnd != null)
                            {
                                frmSettingsWnd.AddBuddiesToBlockList(_buddy);
                            }
                            #endregion

                            if (m_objSkype != null && sContact != null)
                            {
                                // UserCollection is indexed from 1, so the loop runs 1..Count
                                // inclusive; it stops early at the first null entry.
                                UserCollection skypeFriends = m_objSkype.GetFriendList();
                                for (int i = 1; i <= skypeFriends.Count; i++)
                                {
                                    if (skypeFriends[i] == null) { break; }
                                    // Handles are compared with ==, so the match on the Skype
                                    // handle is exact and case-sensitive.
                                    if (skypeFriends[i].Handle == sContact)
                                    {
                                        skypeFriends[i].BuddyStatus = SkypeBuddyStatus.ApprovedByMe;
                                    }
                                }
                            }
                            break;
					}
				}
				
			}
			catch{}
		}
        #endregion
        #region Remove buddy methods
        /// <summary>
        /// Removes a buddy from the contact list, the tree and the IM service
        /// </summary>
        public void RemoveBuddy(Buddy _buddy)
        {
            // For each network the contact is dropped from BuddyManager and from the tree, then
            // from the server when the client is connected. As in BlockBuddy, a null buddy or a
            // non-string contact_object is absorbed by the inner catch.
            try
            {
                string sContact = null;
                try { sContact = (string)_buddy.contact_object; }
                catch { }

                if (_buddy != null)
                {
                    switch (_buddy.im_client)
                    {
                        // SyraLin B2B contacts are left alone: nothing is removed locally, from
                        // the tree or from a server.
                        case Buddy.Medium.SyraLinB2BUser:
                            break;
                        case Buddy.Medium.MSNUser:
                            // The local record and tree node go first, so the contact vanishes
                            // from the UI even if the MSN call below fails and the outer catch
                            // swallows it.
                            BuddyManager.RemoveContact(_buddy.medium_info, _buddy.im_client);
                            RemoveContactFromTree(_buddy.medium_info, _buddy.display_name, _buddy.im_client );
                               
                            if ( messenger != null )
                            {
                               
                                XihSolutions.DotMSN.Contact c = messenger.Nameserver.ContactList.GetContact( _buddy.medium_info );
                                messenger.Nameserver.RemoveContact(c);
                            }

                            break;
                        case Buddy.Medium.AIMUser:
                            BuddyManager.RemoveContact(_buddy.medium_info, _buddy.im_client);
                            RemoveContactFromTree(_buddy.medium_info, _buddy.display_name, _buddy.im_client );

                            // AIM and ICQ store an AIM.Contact in contact_object; its ID and
                            // GroupID together identify the entry the server is asked to remove.
                            if (AIMClient != null && _buddy.contact_object != null)
                            {
                                AIM.Contact c = (AIM.Contact)_buddy.contact_object;
                                if (c == null) { break; }
                                AIMClient.RemoveContact(c.ID, c.GroupID);
                            }
                            break;
                        case Buddy.Medium.ICQUser:
                            BuddyManager.RemoveContact(_buddy.medium_info, _buddy.im_client);
                            RemoveContactFromTree(_buddy.medium_info, _buddy.display_name, _buddy.im_client);

                            if (ICQClient != null && _buddy.contact_object != null)
                            {
                                AIM.Contact c = (AIM.Contact)_buddy.contact_object;
                                if (c == null) { break; }
                                ICQClient.RemoveContact(c.ID, c.GroupID);
                            }
                            break;
                        case Buddy.Medium.YahooUser:
                            #region Add buddy to Remove List
                            // Yahoo is the one case where the server call comes first: it needs
                            // the buddy's GroupName, read through BuddyManager.FindBuddy before
                            // BuddyManager.RemoveContact runs for the same contact. If no local
                            // record is found, the server removal is skipped but local removal
                            // still happens.
                            if (yahoo != null && sContact != null)
                            {
                                Buddy b = BuddyManager.FindBuddy(_buddy.medium_info, Buddy.Medium.YahooUser);
                                if (b != null) { yahoo.RemoveBuddy(sContact, b.GroupName); }
                                b = null;                                                                     
                            }
                            #endregion
                                                                        
                            BuddyManager.RemoveContact(_buddy.medium_info, _buddy.im_client);
                            RemoveContactFromTree(_buddy.medium_info, _buddy.display_name, _buddy.im_client );
                            break;
                        case Buddy.Medium.GoogleUser:
                            #region Remove Buddy
                            BuddyManager.RemoveContact(_buddy.medium_info, _buddy.im_client);
                            RemoveContactFromTree(_buddy.medium_info, _buddy.display_name, _buddy.im_client);
                            // Removal on Google and Jabber is the same presence-unsubscribe plus
                            // roster-removal pair that BlockBuddy sends; only the local step
                            // differs.
                            if (gmail != null && sContact != null)
                            {
                                Jid j = new Jid(sContact, gmail.Server, gmail.Resource);
                                gmail.PresenceManager.Unsubscribe(j);
                                gmail.RosterManager.RemoveRosterItem(j);
                            }
                            #endregion

                            break;
                        case Buddy.Medium.JabberUser:
                            #region Remove Buddy
                            BuddyManager.RemoveContact(_buddy.medium_info, _buddy.im_client);
                            RemoveContactFromTree(_buddy.medium_info, _buddy.display_name, _buddy.im_client);
                            if (jabber != null && sContact != null)
                            {
                                Jid j = new Jid(sContact, jabber.Server, null);
                                jabber.PresenceManager.Unsubscribe(j);
                                jabber.RosterManager.RemoveRosterItem(j);
                            }
                            #endregion

                            break;
                        case Buddy.Medium.SkypeUser:
                            BuddyManager.RemoveContact(_buddy.medium_info, _buddy.im_client);
                            RemoveContactFromTree(_buddy.medium_info, _buddy.display_name, _buddy.im_client);
                            // Skype removal walks the friend list exactly as BlockBuddy does,
                            // matching the handle and setting the same BuddyStatus value.
                            if (m_objSkype != null && sContact != null)
                            {
                                UserCollection skypeFriends = m_objSkype.GetFriendList();
                                for (int i = 1; i <= skypeFriends.Count; i++)
                                {
                                    if (skypeFriends[i] == null) { break; }
                                    if (skypeFriends[i].Handle == sContact)
                                    {
                                        skypeFriends[i].BuddyStatus = SkypeBuddyStatus.ApprovedByMe;
                                    }
                                }
                            }
                            break;
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// Looks the contact up under both the offline and online root nodes by address and network
        /// type through BuddySystem.GetBuddyFromTree, and removes the node if one is found; no
        /// match leaves the tree unchanged.
        /// </summary>
        public void RemoveContactFromTree(string str_medium_info, string str_display_name, Buddy.Medium type)
        {
            try
            {
                Node n = null;
                n = BuddySystem.GetBuddyFromTree(_OfflineContactsNode, _ContactsNode, str_medium_info, type);
                if( n != null ) { n.Remove(); }
            }
            catch{}
        }
        #endregion
        #region Sorting Controls (Name & IM)
        /// <summary>
        /// Each sort button passes one NodeSortType to BuddySystem.SortIMContacts, which is given
        /// both the offline and the online root node.
        /// </summary>
        private void btnMainSortAscName_Click( object sender, EventArgs e )
		{
			BuddySystem.SortIMContacts( _OfflineContactsNode, _ContactsNode, NodeComparer.NodeSortType.ascName );
		}
		private void btnMainSortDscName_Click( object sender, EventArgs e )
		{
			BuddySystem.SortIMContacts( _OfflineContactsNode, _ContactsNode, NodeComparer.NodeSortType.dscName );
		}
		private void btnMainSortAscIM_Click( object sender, EventArgs e )
		{
			BuddySystem.SortIMContacts( _OfflineContactsNode, _ContactsNode, NodeComparer.NodeSortType.ascIM );
		}
		private void btnMainSortDscIM_Click( object sender, EventArgs e )
		{
			BuddySystem.SortIMContacts( _OfflineContactsNode, _ContactsNode, NodeComparer.NodeSortType.dscIM );
		}
		private void btnMainSortAscIMName_Click( object sender, EventArgs e )
		{
			BuddySystem.SortIMContacts( _OfflineContactsNode, _ContactsNode, NodeComparer.NodeSortType.ascNameIM );
		}
		private void btnMainSortDscIMName_Click( object sender, EventArgs e )
		{
			BuddySystem.SortIMContacts( _OfflineContactsNode, _ContactsNode, NodeComparer.NodeSortType.dscNameIM );
		}
        #endregion
        #region Create,Delete,Rename Buddy Groups
		/// <summary>
		/// Opens the group-name dialog non-modally in Create mode; the local reference is cleared
		/// at once, so this method keeps no handle on the open form.
		/// </summary>
		private void mnuCreateGroup_Click( object sender, EventArgs e )
		{
			try
			{
				frmGroupName frm = new frmGroupName( frmGroupName.GroupAction.Create );
				frm.Show();
				frm = null;
			}
			catch{}
		}
        /// <summary>
        /// The selected node counts as a group only if its Tag is a BuddyGroups and its Key's
        /// string form matches a GroupName in BuddyManager._groupList; the first match wins. Any
        /// other selection does nothing.
        /// </summary>
        private void mnuDeleteGroup_Click(object sender, EventArgs e)
        {
            try
            {
                Node n = treeItems.SelectedNode;
                if (n == null) { return; }
                BuddyGroups b = null;
                if (n.Key != null && n.Tag != null && n.Tag.GetType() == typeof(BuddyGroups))
                {
                    if (BuddyManager._groupList != null)
                    {
                        foreach (BuddyGroups g in BuddyManager._groupList)
                        {
                            if (g.GroupName == n.Key.ToString()) { b = g; break; }
                        }
                    }
                }
                if (b != null)
                {
                    bool remove = false;
                    // A group with a null or empty child list is removed from the tree only when
                    // BuddyManager.DeleteGroup reports success; on false the node stays and the
                    // menu entry is kept.
                    if (n.Nodes == null)
                    {
                        if (BuddyManager.DeleteGroup(b.GroupName))
                        {                            
                            n.Remove();
                            remove = true;
                        }
                    }
                    else if (n.Nodes.Count <= 0)
                    {
                        if (BuddyManager.DeleteGroup(b.GroupName))
                        {                           
                            n.Remove();
                            remove = true;
                        }
                    }
                    else if (BuddyManager.DeleteGroup(b.GroupName))
                    {
                        // Children are walked from last to first because moved nodes are removed
                        // from n.Nodes during the loop; a forward index would skip the entry that
                        // slides into a removed slot.
                        for (int i = n.Nodes.Count - 1; i > -1; i--)
                        {
                            Node nd = n.Nodes[i];
                            if (nd == null) { continue; }
                            // Buddy entries are recognised by their Key's string form being
                            // exactly "SyraLin.Buddy"; any other child falls through to the
                            // operator check below.
                            if (nd.Key.ToString() == "SyraLin.Buddy")
                            {
                                switch (((Buddy)nd.Key).im_client)
                                {
                                    case Buddy.Medium.AIMUser:
                                        // Offline members are skipped with continue and are not
                                        // moved; they go away with the group node when n.Remove()
                                        // runs after the loop. For AIM, a missing contact object
                                        // or a Presence of Offline or 0 counts as offline.
                                        if (((Buddy)nd.Key).contact_object == null || ((AIM.Contact)((Buddy)nd.Key).contact_object).Presence == OscarPresence.Offline || ((AIM.Contact)((Buddy)nd.Key).contact_object).Presence == 0) { continue; }
                                        // The clone gets Tag and Key assigned explicitly, and the
                                        // shared Buddy has GroupNameCS cleared, so the same Buddy
                                        // object now reads as ungrouped.
                                        Node an = (Node)nd.Clone();
                                        an.Tag = nd.Tag;
                                        an.Key = nd.Key;

                                        ((Buddy)an.Key).GroupNameCS = "";

                                        // Inserting at index 0 puts each moved contact at the top
                                        // of the online list; since children are visited last to
                                        // first, they end up in their original relative order.
                                        _ContactsNode.Nodes.Insert(0, an);
                                        nd.Remove();
                                        continue;
                                    case Buddy.Medium.MSNUser:
                                        // MSN uses the library's PresenceStatus on the contact
                                        // object to decide whether the member is online and so
                                        // moved.
                                        if (((Buddy)nd.Key).contact_object == null || ((XihSolutions.DotMSN.Contact)((Buddy)nd.Key).contact_object).Status == XihSolutions.DotMSN.PresenceStatus.Offline) { continue; }
                                        Node mn = (Node)nd.Clone();
                                        mn.Tag = nd.Tag;
                                        mn.Key = nd.Key;

                                        ((Buddy)mn.Key).GroupNameCS = "";

                                        _ContactsNode.Nodes.Insert(0, mn);
                                        nd.Remove();
                                        continue;
                                    case Buddy.Medium.YahooUser:
                                        // Yahoo, Google and Jabber have no presence test here: any
                                        // member with a contact object is moved.
                                        if (((Buddy)nd.Key).contact_object == null) { continue; }
                                        Node yn = (Node)nd.Clone();
                                        yn.Tag = nd.Tag;
                                        yn.Key = nd.Key;

                                        ((Buddy)yn.Key).GroupNameCS = "";

                                        _ContactsNode.Nodes.Insert(0, yn);
                                        nd.Remove();
                                        continue;
                                    case Buddy.Medium.GoogleUser:
                                        if (((Buddy)nd.Key).contact_object == null) { continue; }
                                        Node gn = (Node)nd.Clone();
                                        gn.Tag = nd.Tag;
                                        gn.Key = nd.Key;

                                        ((Buddy)gn.Key).GroupNameCS = "";

                                        _ContactsNode.Nodes.Insert(0, gn);
                                        nd.Remove();
                                        continue;
                                    case Buddy.Medium.JabberUser:
                                        if (((Buddy)nd.Key).contact_object == null) { continue; }
                                        Node jn = (Node)nd.Clone();
                                        jn.Tag = nd.Tag;
                                        jn.Key = nd.Key;

                                        ((Buddy)jn.Key).GroupNameCS = "";

                                        _ContactsNode.Nodes.Insert(0, jn);
                                        nd.Remove();
                                        continue;
                                    case Buddy.Medium.SkypeUser:
                                        // Skype members are skipped when there is no contact
                                        // object or when the node shows image index 61; the rest
                                        // are moved like the others.
                                        if (((Buddy)nd.Key).contact_object == null || nd.ImageIndex == 61) { continue; }
                                        Node sn = (Node)nd.Clone();
                                        sn.Tag = nd.Tag;
                                        sn.Key = nd.Key;

                                        ((Buddy)sn.Key).GroupNameCS = "";

                                        _ContactsNode.Nodes.Insert(0, sn);
                                        nd.Remove();

                                        continue;
                                    case Buddy.Medium.ICQUser:
                                        if (((Buddy)nd.Key).contact_object == null || ((AIM.Contact)((Buddy)nd.Key).contact_object).Presence == OscarPresence.Offline || ((AIM.Contact)((Buddy)nd.Key).contact_object).Presence == 0 ) { continue; }
                                        Node icqn = (Node)nd.Clone();
                                        icqn.Tag = nd.Tag;
                                        icqn.Key = nd.Key;

                                        ((Buddy)icqn.Key).GroupNameCS = "";

                                        _ContactsNode.Nodes.Insert(0, icqn);
                                        nd.Remove();

                                        continue;
                                    default:
                                        continue;
                                }
                            }
                            else if (nd.Tag != null && nd.Tag.GetType() == typeof(oSyraLinB2BOperator))
                            {
                                // Operators not in the Offline presence are moved to the online
                                // list, and their stored group is reset to an empty name through
                                // BuddyManager.UpdateSyraLinB2BOperatorGroup so the stored group
                                // matches the tree.
                                if (((oSyraLinB2BOperator)nd.Tag).Presence != CSAPIOBJRef.UserPresence.Offline)
                                {
                                    Node bo = (Node)nd.Clone();
                                    bo.Tag = nd.Tag;
                                    bo.Key = nd.Key;
                                    BuddyManager.UpdateSyraLinB2BOperatorGroup(((oSyraLinB2BOperator)bo.Tag).Username, ((oSyraLinB2BOperator)bo.Tag).Email, "", Buddy.Medium.SyraLinB2BUser);
                                    _ContactsNode.Nodes.Insert(0, bo);
                                    nd.Remove();
                                }
                            }
                        }
                        // Reached only when DeleteGroup succeeded, so the group node and every
                        // member still under it are removed together here.
                        remove = true;
                        n.Remove();
                    }

                    if (remove)
                    {
                        // The group's entry in the right-click menu is dropped only when the tree
                        // node was actually removed, keeping menu and tree in step.
                        RemoveGroupFromRightClickMenu(b.GroupName);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Finds the selected group the same way as deletion, then hands the BuddyGroups object to
        /// a non-modal dialog in Rename mode; nothing is renamed in this method.
        /// </summary>
        private void mnuRenameGroup_Click(object sender, EventArgs e)
        {
            try
            {
                Node n = treeItems.SelectedNode;
                if (n == null) { return; }
                BuddyGroups b = null;
                if (n.Key != null && n.Tag != null && n.Tag.GetType() == typeof(BuddyGroups))
                {
                    if (BuddyManager._groupList != null)
                    {
                        foreach (BuddyGroups g in BuddyManager._groupList)
                        {
                            if (g.GroupName == n.Key.ToString()) { b = g; break; }
                        }
                    }
                }
                if (b != null)
                {                    
                    frmGroupName frm = new frmGroupName( frmGroupName.GroupAction.Rename, b );
				    frm.Show();
				    frm = null;
                }
            }
            catch { }
        }
        /// <summary>
        /// Re-sorts the group nodes in ascending order under both the online and offline roots;
        /// errors are swallowed.
        /// </summary>
        public void SortRenamedGroupItem()
        {
            try
            {
                BuddySystem.SortGroups(NodeComparer.NodeSortType.ascGroups,_ContactsNode,_OfflineContactsNode);
            }
            catch { }
        }        
        #endregion
        #region Chat,Email,Phone,Call a SyraLin Operator
        private void mnuSyraLinHistory_Click(object sender, EventArgs e)
        {
            try
            {
                // History is keyed by the node's Tag type name: web visitors by their unique ID,
                // operators by the part of their email before '@' joined to "syralin" by the
                // "{0}_{1}" template.
                Node n = treeItems.SelectedNode;
                if (n == null) { return; }
                string str_phone = "{0}_{1}";
                string email = "";
                if (n.Tag != null)
                {
                    switch (n.Tag.GetType().Name)
                    {
                        case "oOperator":
                            email = ((oOperator)n.Tag).Email;
                            // An email without '@' makes IndexOf return -1, Substring then throws,
                            // and the catch swallows it, so no history window opens.
                            email = email.Substring(0, email.IndexOf("@"));
                            // For example, an email that starts "anna@" gives the key
                            // "anna_syralin".
                            SyraLin.Objects.Chat_Logger.Logger.showHistory(string.Format(str_phone, email, "syralin"));
                            break;
                        case "oWebVisitor":
                            SyraLin.Objects.Chat_Logger.Logger.showHistory(((oWebVisitor)n.Tag).Visitor_UniqueID);
                            break;
                        case "oSyraLinB2BOperator":
                            email = ((oSyraLinB2BOperator)n.Tag).Email;
                            email = email.Substring(0, email.IndexOf("@"));
                            SyraLin.Objects.Chat_Logger.Logger.showHistory(string.Format(str_phone, email, "syralin"));
                            break;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Both the send-message and browser-message menu items pass the selected node to
        /// HandleSyraLin_Items, which decides what to do from the node itself.
        /// </summary>
        private void mnuSyraLinSendMessage_Click(object sender, EventArgs e)
        {
            try
            {
                Node n = treeItems.SelectedNode;
                if (n == null) { return; }
                this.HandleSyraLin_Items(n);
                n = null;
            }
            catch (Exception) { }
        }
        
        /// <summary>
        /// Only web-visitor nodes respond: a lookup address is built from the visitor's IP and
        /// opened in a new frmWebExplorer, replacing whatever form _frmBrowser referred to before.
        /// </summary>
        private void mnuShowGeoPosition_Click(object sender, EventArgs e)
        {
            try
            {
                Node n = treeItems.SelectedNode;
                if (n == null) { return; }
                if (n.Tag != null)
                {
                    switch (n.Tag.GetType().Name)
                    {
                        case "oWebVisitor":
                            string str_SendTo = "http://www.geoip-lookup.example/GeoIPLocator.aspx?ip=" + ((oWebVisitor)n.Tag).IP;
                            this._frmBrowser = new frmWebExplorer(str_SendTo);
                            _frmBrowser.Show();
                            break;
                    }
                }
                n = null;

            }
            catch (Exception ex) { ex.ToString(); }
        }
        private void mnuSendBrowserMsg_Click(object sender, EventArgs e)
        {
            try
            {
                Node n = treeItems.SelectedNode;
                if (n == null) { return; }
                this.HandleSyraLin_Items(n);
                n = null;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// The sender's string form picks the scope: "block" (any case) asks about this site and
        /// sends BlockType "1"; anything else asks about a global block and sends "2".
        /// </summary>
        private void mnuBlockBrowser_Click(object sender, EventArgs e)
        {
            try
            {
                oBlockedIP _oBlocked = new oBlockedIP();
                Node n = treeItems.SelectedNode;
                if (n != null)
                {
                    // n.Tag is not checked for null here; a node without a Tag throws, the catch
                    // absorbs it, and nothing is blocked.
                    if (n.Tag.GetType().Name == "oWebVisitor")
                    {
                        DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
                        if (DevComponents.DotNetBar.MessageBoxEx.Show(sender.ToString().ToLower().Equals("block") ? "Are you sure you want to block this IP?" : "Are you sure you want to block this IP globally?", "Block IP", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            oWebVisitor _oVisitor = (oWebVisitor)n.Tag;

                            _oBlocked.IP = _oVisitor.IP;
                            _oBlocked.WebsiteID = _oVisitor.WebsiteID;
                            _oBlocked.OperatorID = MyAuthItem.UserID;
                            _oBlocked.BlockType = sender.ToString().ToLower().Equals("block") ? "1" : "2";

                            // The visitor is dropped from the client's list and the tree is
                            // updated before the block record is sent, so the node disappears even
                            // if SendBlockedIP fails.
                            _Client.RemoveVisitorFromList(_oVisitor);
                            if (n != null)
                            {
                                n.Remove();
                                n.Dispose();
                            }

                            // The server call takes an ElementList, so the single block record is
                            // wrapped in a one-item list.
                            ElementList eles = new ElementList();
                            eles.Add(_oBlocked);

                            _Client.SendBlockedIP(eles);
                        }
                    }
                }
            }
            catch { }
        }
        private void mnuNavigateURL_Click(object sender, EventArgs e)
        {
            try
            {
                Node n = treeItems.SelectedNode;
                if (n == null) { return; }
                if (n.Tag != null)
                {
                    switch (n.Tag.GetType().Name)
                    {
                        case "oWebVisitor":
                            string url = ((oWebVisitor)n.Tag).CurrentURL;
                            Uri uri;
                            // Only absolute http or https URLs are launched through Process.Start;
                            // relative URLs, other schemes and a null URL (TryCreate returns
                            // false) are ignored.
                            if (url != string.Empty && Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)) { Process.Start(url); }
                            break;
                    }
                }
                n = null;

            }
            catch { }        
        }       
        #endregion

        /// <summary>
        /// These public wrappers reuse the menu click handlers with null sender and arguments, so
        /// each connect or disconnect handler must work without them.
        /// </summary>
        public void LoginToSyraLin() { this.mnuSyraLinConnect_Click(null, null); }   
		public void LoginToMSN() { this.mnuMSNConnect_Click( null, null );    }        
        public void LoginToYahoo() { this.mnuYahooConnect_Click(null, null); } 
		public void LoginToAIM() {  this.mnuAIMConnect_Click(null, null); }
        public void LoginToSkype() { this.mnuSkypeConnect_Click(null, null); }
        public void LoginToJabber() { this.mnuJabberConnect_Click( null, null ); }
        public void LoginToGoogle() { this.mnuGoogleConnect_Click(null, null); }
        public void LoginToICQ() { this.mnuICQConnect_Click(null, null); }

        public void DisconnectFromSyraLin() { this.mnuSyraLinDisconnect_Click(null, null); } 
		public void DisconnectFromMSN() { this.mnuMSNDisconnect_Click( null, null );  }
		public void DisconnectFromYahoo() { this.mnuYahooDisconnect_Click(null, null); }
		public void DisconnectFromAIM() { this.mnuAIMDisconnect_Click(null, null); }
        public void DisconnectFromSkype() { this.mnuSkypeDisconnect_Click(null, null); }
        public void DisconnectFromJabber() { this.mnuJabberDisconnect_Click( null, null );  }
        public void DisconnectFromGoogle() { this.mnuGoogleDisconnect_Click(null, null); }
        public void DisconnectFromICQ() { this.mnuICQDisconnect_Click(null, null); }

		/// <summary>
		/// MSN counts as connected only when the messenger exists and its own Connected flag is
		/// set.
		/// </summary>
		public bool IsMSNConnected()
		{
			if( messenger == null ) { return false; }
			else if ( messenger.Connected ) return true;
			else return false;
		}

		/// <summary>
		/// Yahoo is reported connected when the client exists and its RoomName is non-null.
		/// </summary>
		public bool isYahooConnected()
		{
			if( yahoo == null ) { return false; }
			else if( yahoo.RoomName == null ) { return false; }
			else return true;
		}
		/// <summary>
		/// AIM needs all three: a client object, the bAIMConnected flag, and the Connect menu item
		/// disabled.
		/// </summary>
		public bool isAIMConnected()
		{
			if( AIMClient == null )
			{
				return false;
			}
			else if( bAIMConnected == true )
			{
				if( mnuAIMConnect.Enabled == true ) { return false; } 
                else { return true; }
			}
			else { return false; }			
		}

        /// <summary>
        /// Skype is judged by both Skype objects being present and the Disconnect menu item being
        /// enabled, not by a state on the Skype objects.
        /// </summary>
        public bool isSkypeConnected()
        {
            if (m_objSkype != null && m_objSkypeCall != null)
            {
                if (mnuSkypeDisconnect.Enabled) { return true; }
                else { return false; }
            }
            else return false;
        }

        /// <summary>
        /// Jabber needs a non-Disconnected XMPP state and the Connect menu item disabled; Google
        /// checks the XMPP state alone.
        /// </summary>
        public bool isJabberConnected()
        {
            if (jabber == null) { return false; }
            else if (jabber.XmppConnectionState != XmppConnectionState.Disconnected && !mnuJabberConnect.Enabled ) { return true; }
            return false;
        }

        public bool isGoogleConnected()
        {
            if (gmail == null) { return false; }
            else if (gmail.XmppConnectionState != XmppConnectionState.Disconnected) { return true; }
            return false;
        }

        /// <summary>
        /// ICQ state is read only from the Connect menu item: disabled means connected, whether or
        /// not a client object exists.
        /// </summary>
        public bool isICQConnected()
        {
            if (!mnuICQConnect.Enabled) { return true; }
            return false;
        }

        #region Open Windows
        /// <summary>
        /// Both intercepted messages still fall through to base.WndProc, so default handling is
        /// never suppressed.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			switch( m.Msg )
			{
				case WM_QUERYENDSESSION:
					{
						// Sets the same SyraLinClosing flag the Exit menu sets before closing,
						// when Windows asks whether the session may end.
						SyraLinClosing = true;
						break;
					}
                case WM_WINDOWPOSCHANGING:
					{
                        // With contact-list docking on, the WINDOWPOS pointer in LParam is passed
                        // to SnapToDesktopBorder before base.WndProc runs, so any change made to
                        // that structure is seen by the default handling.
                        if( Settings.boolDockContactList )
                            { SnapToDesktopBorder( this, m.LParam, 0 ); }
						break;
					}
			}
			base.WndProc( ref m );
		}      

        /// <summary>
        /// A minimized settings window is restored and a normal one gets focus; a maximized one is
        /// left as it is.
        /// </summary>
        private void BringSettingsToFront()
        {
            try
            {
                if (frmSettingsWnd != null)
                {
                    switch (frmSettingsWnd.WindowState)
                    {
                        case FormWindowState.Minimized:
                            frmSettingsWnd.WindowState = FormWindowState.Normal;
                            break;
                        case FormWindowState.Normal:
                            frmSettingsWnd.Focus();
                            break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Asks the chat-window collection to refresh its language lists; any failure is swallowed.
        /// </summary>
        public void UpdateChat_LanguagePairs()
        {
            try
            {
                _frmCollection.UpdateLanguages();
            }
            catch { }
        }
        #endregion
        #region Notify Icon
        /// <summary>
        /// The tray tooltip is rebuilt on every mouse move from the short company name and the
        /// application version.
        /// </summary>
        private void notifyIcon1_MouseMove( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			notifyIcon1.Text = clPrivateLabelSettings.ShortCompanyName + " " + Application.ProductVersion;
		}
		/// <summary>
		/// Three outcomes: hidden shows the window and flips the menu text; visible but minimized
		/// is restored; visible and normal is minimized through btnMinimize_Click. In every case
		/// the form is then activated and the other windows brought forward.
		/// </summary>
		private void notifyIcon1_MouseDoubleClick( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			if( this.Visible == false ) // bring into view
			{
                this.Show();
				setMnuNotifyShowMeText();
				this.WindowState = FormWindowState.Normal;
			}
			else
			{
				if( this.WindowState == FormWindowState.Minimized )
				{
					this.WindowState = FormWindowState.Normal;
				}
				else { this.btnMinimize_Click( null, null ); }
			}
			this.Activate();
			ShowAllWindowsOnTop();
		}
		private void mnuNotifyShowMe_Click( object sender, EventArgs e )
		{
			// The menu text doubles as the window state: "Show" reuses the double-click path,
			// anything else hides the form and flips the text back.
			if( mnuNotifyShowMe.Text == "Show" ) { this.notifyIcon1_MouseDoubleClick( null, null ); }
			else 
            {
                this.Hide();
                setMnuNotifyShowMeText(); 
            }
		}
		/// <summary>
		/// On confirmation the order matters: the closing flag is set first, auto-connect is turned
		/// off unless Remember Me is on, settings are saved before logout, and timers are stopped
		/// before Close.
		/// </summary>
		public void mnuSyraLinExit_Click( object sender, EventArgs e )
		{
			DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
			if( MessageBoxEx.Show( "Are you sure you want to close " + clPrivateLabelSettings.ShortCompanyName + "?", "Close " + clPrivateLabelSettings.ShortCompanyName, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
			{
				this.SyraLinClosing = true;
                if (!Settings.boolRememberMe) { Settings.SyraLinConnectOnStartup = false; }
                Settings.Save();
                this.btnLogout_Click( null, null );   
                this.StopAllTimers();

				this.Close();
			}
		}
        
        private void ShowAllWindowsOnTop()
        {
            try
            {
                // The settings window is handled in its own try so a failure there still lets the
                // chat windows be brought forward.
                try
                {
                    if (frmSettingsWnd != null)
                    {
                        switch (frmSettingsWnd.WindowState)
                        {
                            case FormWindowState.Minimized:
                                frmSettingsWnd.WindowState = FormWindowState.Normal;
                                break;
                            default:
                                frmSettingsWnd.Activate();
                                break;
                        }
                    }
                }
                catch (Exception) { }
                _frmCollection.BringAllWindowsToFront();
            }
            catch { }
        }
        /// <summary>
        /// Toggles the text only; it assumes the text is changed once per visibility change,
        /// otherwise the label and the window's real state drift apart.
        /// </summary>
        public void setMnuNotifyShowMeText()
        {
            if (mnuNotifyShowMe.Text == "Show")
            {
                mnuNotifyShowMe.Text = "Hide";
            }
            else
            {
                mnuNotifyShowMe.Text = "Show";
            }
        }
        #endregion  
    }
}
