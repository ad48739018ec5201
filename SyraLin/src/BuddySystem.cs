/*
 * Keeps buddy nodes in the contact tree in step with BuddyManager's buddy list and the buddies XML
 * file at BuddyManager.buddiesPath. LoadBuddyItems builds one node per buddy of a listed medium,
 * and the node's Key is the Buddy. The lookup, index and move methods find nodes by casting that
 * key and comparing im_client and medium_info; they search the online node, the offline node and
 * the group nodes named in the file. Sorting rebuilds child collections from sorted copies and
 * puts the offline node back at a fixed place. Methods that reach treeItems need
 * mainFrmBuddySystem set first, and most of them swallow exceptions, returning null, -1, 0 or
 * partial work.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Web;
using System.Windows.Forms;

using agsXMPP;
using agsXMPP.protocol.client;
using Crownwood.DotNetMagic.Controls;
using SyraLin.Objects;

namespace SyraLin
{
    /// <summary>
    /// Every member is static and works on nodes and trees passed in or reached through the form
    /// reference below.
    /// </summary>
    public class BuddySystem
    {
        /// <summary>
        /// Main form whose treeItems control finds group and buddy nodes by key; GetBuddyFromTree,
        /// both move methods and SortIMContactsGroups go through it, and it is null until assigned.
        /// </summary>
        public static frmMainhWnd mainFrmBuddySystem = null;

        #region Tree Handling
        //  Function to create the buddies on the tree view
        public static void LoadBuddyItems(Node _node)
        {
            // With no buddy list nothing is added; otherwise each listed buddy appends one child
            // after whatever _node already holds.
            if (BuddyManager._buddies != null)
            {
                for (int i = 0; i < BuddyManager._buddies.Count; i++)
                {
                    // The medium decides only the image; a buddy whose medium has no case here,
                    // such as UnknownUsr, gets no node.
                    switch (((Buddy)(BuddyManager._buddies[i])).im_client)
                    {
                        case Buddy.Medium.AIMUser:
                            Node aimnode = new Node();
                            // The Buddy from the list becomes the node key, which the lookups
                            // below cast back and compare by im_client and medium_info; the
                            // visible text is display_name.
                            aimnode.Key = (Buddy)(BuddyManager._buddies[i]);
                            aimnode.Text = ((Buddy)(BuddyManager._buddies[i])).display_name;
                            // Both image indexes get the same value so the icon does not change on
                            // selection; the seven cases use 10, 13, 9, 12, 18, 16 and 36.
                            aimnode.SelectedImageIndex = 10;
                            aimnode.ImageIndex = 10;
                            _node.Nodes.Add(aimnode);
                            break;
                        case Buddy.Medium.YahooUser:
                            Node yahoonode = new Node();
                            yahoonode.Key = (Buddy)(BuddyManager._buddies[i]);
                            yahoonode.Text = ((Buddy)(BuddyManager._buddies[i])).display_name;
                            yahoonode.SelectedImageIndex = 13;
                            yahoonode.ImageIndex = 13;
                            _node.Nodes.Add(yahoonode);
                            break;
                        case Buddy.Medium.MSNUser:
                            Node msnnode = new Node();
                            msnnode.Key = (Buddy)(BuddyManager._buddies[i]);
                            msnnode.Text = ((Buddy)(BuddyManager._buddies[i])).display_name;
                            msnnode.SelectedImageIndex = 9;
                            msnnode.ImageIndex = 9;
                            _node.Nodes.Add(msnnode);
                            break;
                        case Buddy.Medium.SkypeUser:
                            Node skypenode = new Node();
                            skypenode.Key = (Buddy)(BuddyManager._buddies[i]);
                            skypenode.Text = ((Buddy)(BuddyManager._buddies[i])).display_name;
                            skypenode.SelectedImageIndex = 12;
                            skypenode.ImageIndex = 12;
                            _node.Nodes.Add(skypenode);
                            break;
                        case Buddy.Medium.JabberUser:
                            Node jabbernode = new Node();
                            jabbernode.Key = (Buddy)(BuddyManager._buddies[i]);
                            jabbernode.Text = ((Buddy)(BuddyManager._buddies[i])).display_name;
                            jabbernode.SelectedImageIndex = 18;
                            jabbernode.ImageIndex = 18;
                            _node.Nodes.Add(jabbernode);
                            break;
                        case Buddy.Medium.GoogleUser:
                            Node gtalknode = new Node();
                            gtalknode.Key = (Buddy)(BuddyManager._buddies[i]);
                            gtalknode.Text = ((Buddy)(BuddyManager._buddies[i])).display_name;
                            gtalknode.SelectedImageIndex = 16;
                            gtalknode.ImageIndex = 16;
                            _node.Nodes.Add(gtalknode);
                            break;
                        case Buddy.Medium.ICQUser:
                            Node icqnode = new Node();
                            icqnode.Key = (Buddy)(BuddyManager._buddies[i]);
                            icqnode.Text = ((Buddy)(BuddyManager._buddies[i])).display_name;
                            icqnode.SelectedImageIndex = 36;
                            icqnode.ImageIndex = 36;
                            _node.Nodes.Add(icqnode);
                            break;
                    }
                }
            }
        }

        // Function to get buddy node from the treeview
        public static Node GetBuddyFromTree(Node _OfflineNode, Node _OnlineNode, string mediuminfo, Buddy.Medium client_type)
        {
            // Any exception, including one from reading or parsing the buddies file or from an
            // unset form reference, makes the search return null.
            try
            {
                int i = 0;
                for (i = 0; i < _OnlineNode.Nodes.Count; i++)
                {
                    // A child counts as a buddy node only if it has a key, the key's text is not
                    // numeric and the key's exact runtime type is Buddy; other children are
                    // skipped.
                    if (_OnlineNode.Nodes[i] != null && _OnlineNode.Nodes[i].Key != null && !VBScript.String.isNumeric(_OnlineNode.Nodes[i].Key.ToString()) && _OnlineNode.Nodes[i].Key.GetType() == typeof(Buddy))
                    {
                        // A match needs the same medium and an exactly equal medium_info string,
                        // so case matters; the first match in child order wins.
                        if (((Buddy)(_OnlineNode.Nodes[i].Key)).im_client == client_type && ((Buddy)(_OnlineNode.Nodes[i].Key)).medium_info == mediuminfo)
                        {
                            return _OnlineNode.Nodes[i];
                        }
                    }
                }
                // Reached only when no online child matched; the offline node's direct children
                // are searched the same way.
                for (i = 0; i < _OfflineNode.Nodes.Count; i++)
                {
                    if (_OfflineNode.Nodes[i] != null && _OfflineNode.Nodes[i].Key != null && !VBScript.String.isNumeric(_OfflineNode.Nodes[i].Key.ToString()) && _OfflineNode.Nodes[i].Key.GetType() == typeof(Buddy))
                    {
                        if (((Buddy)(_OfflineNode.Nodes[i].Key)).im_client == client_type && ((Buddy)(_OfflineNode.Nodes[i].Key)).medium_info == mediuminfo)
                        {
                            return _OfflineNode.Nodes[i];
                        }
                    }
                }
                string path = BuddyManager.buddiesPath;
                XmlDocument buddiesDetailsXmlFile = new XmlDocument();
                // The file is read before the File.Exists check below, so a missing file throws
                // here and the catch returns null.
                buddiesDetailsXmlFile.LoadXml(File.ReadAllText(path));
                Node tempNode = new Node();
                // Each group element's inner text is a group name; groups are visited in document
                // order and the first group holding a match wins.
                XmlNodeList nodesList = buddiesDetailsXmlFile.SelectNodes("//buddiesdetails//buddiesgroups//group");
                if (File.Exists(path))
                {
                    foreach (XmlNode buddyGroupNode in nodesList)
                    {
                        // Group names are stored HTML-encoded in the file and decoded here to
                        // match the group node key, so a group named "A&B" is stored as "A&amp;B".
                        tempNode = mainFrmBuddySystem.treeItems.GetNodeFromKey(HttpUtility.HtmlDecode(buddyGroupNode.InnerText));
                        // A group listed in the file with no node in the tree is skipped.
                        if (tempNode != null)
                        {
                            for (i = 0; i < tempNode.Nodes.Count; i++)
                            {
                                if (tempNode.Nodes[i] != null && tempNode.Nodes[i].Key != null && !VBScript.String.isNumeric(tempNode.Nodes[i].Key.ToString()) && tempNode.Nodes[i].Key.GetType() == typeof(Buddy))
                                {
                                    if (((Buddy)(tempNode.Nodes[i].Key)).im_client == client_type && ((Buddy)(tempNode.Nodes[i].Key)).medium_info == mediuminfo)
                                    {
                                        return tempNode.Nodes[i];
                                    }
                                }
                            }
                        }
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        // Function to get the buddies count
        public static int GetMediumBuddyCount(Buddy.Medium client_type)
        {
            // Counts buddies of one medium; with a null list the exception is swallowed and 0
            // comes back. Example: mediums AIM, MSN, AIM give 2 for AIMUser.
            int temp = 0;
            try
            {
                for (int i = 0; i < BuddyManager._buddies.Count; i++)
                {
                    if (((Buddy)(BuddyManager._buddies[i])).im_client == client_type)
                    {
                        temp++;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return temp;
        }

        // Function to get the Medium by the buddyname
        public static Buddy.Medium GetMediumByBuddyName(string buddyName)
        {
            try
            {
                // Buddies are taken in list order, so an earlier buddy whose display name equals
                // the name wins over a later one whose medium_info equals it.
                for (int i = 0; i < BuddyManager._buddies.Count; i++)
                {
                    if (((Buddy)(BuddyManager._buddies[i])).medium_info == buddyName)
                    {
                        return ((Buddy)(BuddyManager._buddies[i])).im_client;
                    }
                    else if (((Buddy)(BuddyManager._buddies[i])).display_name == buddyName)
                    {
                        return ((Buddy)(BuddyManager._buddies[i])).im_client;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            // UnknownUsr when no buddy matches or the list cannot be read.
            return Buddy.Medium.UnknownUsr;
        }

        // Gets the number of visible children in a node collection
        private static int VisibleChildCount(NodeCollection nodesCollection)
        {
            // Counts children whose Visible flag is set; ResetBuddiesIconViewStatus collapses a
            // node when this count is 1.
            int temp = 0;
            try
            {
                for (int i = 0; i < nodesCollection.Count; i++)
                {
                    if (nodesCollection[i].Visible == true)
                    {
                        temp = temp + 1;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return temp;
        }

        // Function to move buddy from offline to online
        public static void HandleOfflineToOnlineBuddy(Node _OfflineNode, Node _OnlineNode, Node _BuddyNode)
        {
            try
            {
                // Only direct children of the offline node are searched, by reference; if the node
                // sits elsewhere nothing moves.
                bool found = false;
                for (int i = 0; i < _OfflineNode.Nodes.Count; i++)
                {
                    if (_OfflineNode.Nodes[i] == _BuddyNode)
                    {
                        _OfflineNode.Nodes[i].Remove();
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    string group = "";
                    // GetBuddyGroup reads the buddies file again on every call.
                    group = BuddySystem.GetBuddyGroup((Buddy)(_BuddyNode.Key));
                    // When a group node keyed by that name exists, the buddy goes to its top and
                    // the group is expanded; otherwise it goes to the top of the online node.
                    if (mainFrmBuddySystem.treeItems.GetNodeFromKey(group) != null)
                    {
                        mainFrmBuddySystem.treeItems.GetNodeFromKey(group).Nodes.Insert(0, _BuddyNode);
                        mainFrmBuddySystem.treeItems.GetNodeFromKey(group).Expand();
                    }
                    else
                    {
                        _OnlineNode.Nodes.Insert(0, _BuddyNode);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        // Function to get the group of buddy
        public static string GetBuddyGroup(Buddy buddy)
        {
            // Returns groupname of the first buddy element whose uname matches this buddy's name
            // and medium, or an empty string when the file is absent or nothing matches. There is
            // no catch, so a malformed file or an element lacking uname or groupname throws to the
            // caller.
            if (File.Exists(BuddyManager.buddiesPath))
            {
                XmlDocument buddiesXmlFile = new XmlDocument();
                buddiesXmlFile.LoadXml(File.ReadAllText(BuddyManager.buddiesPath));
                XmlNodeList buddyNodesList = buddiesXmlFile.SelectNodes("//buddiesdetails//buddies//buddy");
                for (int i = 0; i < buddyNodesList.Count; i++)
                {
                    // The decoded uname goes to BuddyManager helpers: the name they yield is
                    // compared to medium_info ignoring case, and the medium they yield must equal
                    // im_client.
                    if (BuddyManager.GetMediumNameInfoForGroups(HttpUtility.HtmlDecode(buddyNodesList[i].Attributes["uname"].Value)).ToLower().Equals(buddy.medium_info.ToLower()))
                    {
                        if ((Buddy.Medium)BuddyManager.GetMediumNameForGroups(HttpUtility.HtmlDecode(buddyNodesList[i].Attributes["uname"].Value)) == buddy.im_client)
                        {
                            // groupname is returned as stored, without the HTML decoding applied
                            // to uname and to group names elsewhere, and callers use it as a node
                            // key directly.
                            return buddyNodesList[i].Attributes["groupname"].Value;
                        }
                    }
                }
            }
            return string.Empty;
        }

        // Function to move buddy from online to offline
        public static void HandleOnlineToOfflineBuddy(Node _OfflineNode, Node _OnlineNode, Node _BuddyNode)
        {
            try
            {
                bool found = false;
                // The whole tree is searched first for a node keyed by this Buddy, so a buddy
                // inside a group is found; the online node's direct children, compared by
                // reference, are the fallback.
                Node nodesTemp = mainFrmBuddySystem.treeItems.GetNodeFromKey((Buddy)(_BuddyNode.Key));
                if (nodesTemp != null)
                {
                    nodesTemp.Remove();
                    found = true;
                }
                else
                {
                    for (int i = 0; i < _OnlineNode.Nodes.Count; i++)
                    {
                        if (_OnlineNode.Nodes[i] == _BuddyNode)
                        {
                            _OnlineNode.Nodes[i].Remove();
                            found = true;
                            break;
                        }
                    }
                }
                if (found == true)
                {
                    // Only when something was removed is the passed node placed at the top of the
                    // offline node; otherwise the tree is unchanged.
                    _OfflineNode.Nodes.Insert(0, _BuddyNode);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        // Function to sort contacts
        public static void SortIMContacts(Node _OfflineNode, Node _OnlineNode, NodeComparer.NodeSortType _Type)
        {
            try
            {
                // Layout is suspended while nodes are cleared and added again; the finally block
                // resumes it even if anything throws.
                _OnlineNode.TreeControl.SuspendLayout();
                // One comparer built for the requested sort type orders both the online and the
                // offline children.
                NodeComparer comparer = new NodeComparer(_Type);
                // The online children are copied before SortIMContactsGroups runs, because that
                // call moves each group node into a detached holder.
                ArrayList arLst = new ArrayList(_OnlineNode.Nodes.Count);
                foreach (Node n in _OnlineNode.Nodes)
                {
                    arLst.Add(n);
                }
                arLst.Sort(comparer);
                Node nodesTemp = BuddySystem.SortIMContactsGroups(_Type);
                _OnlineNode.Nodes.Clear();
                bool bfound = false;


                // The group list is refreshed so the name checks below see current groups.
                BuddyManager.fillGroupList();

                ArrayList alGroups = BuddyManager._groupList;
                for (int i = 0; i < arLst.Count; i++)
                {
                    bfound = false;
                    // The offline node is recognised by its text and skipped here; it is appended
                    // after the loop.
                    if (((Node)arLst[i]).Text == "Offline")
                    {
                        bfound = true;
                    }
                    else
                    {
                        for (int j = 0; j < alGroups.Count; j++)
                        {
                            // A node whose text equals a group name is not added back here; it
                            // returns later from nodesTemp. Setting j past the end stops the scan
                            // with bfound still true. Example: copied "alice", "Friends",
                            // "Offline" with group Friends re-adds only alice.
                            bfound = ((Node)arLst[i]).Text == ((BuddyGroups)alGroups[j]).GroupName;
                            if (bfound == true)
                            {
                                j = alGroups.Count + 1;
                            }
                        }
                    }
                    if (bfound == false)
                    {
                        _OnlineNode.Nodes.Add((Node)arLst[i]);
                    }
                }
                // Final order under the online node: ungrouped buddies sorted, then the offline
                // node, then the group nodes in file order.
                _OnlineNode.Nodes.Add(_OfflineNode);
                arLst.Clear();
                arLst = null;
                // The offline node's own children get the same copy, sort, clear and add-back
                // treatment.
                arLst = new ArrayList(_OfflineNode.Nodes.Count);
                foreach (Node n in _OfflineNode.Nodes)
                {
                    arLst.Add(n);
                }
                arLst.Sort(comparer);
                _OfflineNode.Nodes.Clear();
                foreach (Node n in arLst)
                {
                    _OfflineNode.Nodes.Add(n);
                }
                arLst.Clear();
                arLst = null;
                // Adding each group node to _OnlineNode takes it out of nodesTemp, so a copy of
                // the collection is enumerated instead.
                foreach (Node n in new ArrayList(nodesTemp.Nodes))
                {
                    _OnlineNode.Nodes.Add(n);
                }
                comparer = null;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                if (_OnlineNode != null && _OnlineNode.TreeControl != null)
                {
                    _OnlineNode.TreeControl.ResumeLayout();
                }
            }
        }

        // Function to sort contacts groups
        public static Node SortIMContactsGroups(NodeComparer.NodeSortType _Type)
        {
            // Detached holder that collects group nodes; it is returned even when an exception
            // stops the work partway, holding the groups moved so far.
            Node tempNode = new Node();
            try
            {
                NodeComparer comparer = new NodeComparer(_Type);
                string path = BuddyManager.buddiesPath;
                XmlDocument buddiesDetailsXmlFile = new XmlDocument();
                // As in GetBuddyFromTree, the file is read before File.Exists is checked, so a
                // missing file throws and an empty holder is returned.
                buddiesDetailsXmlFile.LoadXml(File.ReadAllText(path));
                XmlNodeList nodesList = buddiesDetailsXmlFile.SelectNodes("//buddiesdetails//buddiesgroups//group");
                if (File.Exists(path))
                {
                    ArrayList arLst;
                    // Groups are gathered in document order; only their children are sorted, not
                    // the groups themselves.
                    foreach (XmlNode buddyGroupNode in nodesList)
                    {
                        // A group in the file with no tree node gives null here, and the exception
                        // on the next line ends the whole loop.
                        Node nodeTemp = mainFrmBuddySystem.treeItems.GetNodeFromKey(HttpUtility.HtmlDecode(buddyGroupNode.InnerText));
                        arLst = new ArrayList();
                        foreach (Node n in nodeTemp.Nodes)
                        {
                            arLst.Add(n);
                        }
                        arLst.Sort(comparer);
                        nodeTemp.Nodes.Clear();
                        foreach (Node n in arLst)
                        {
                            nodeTemp.Nodes.Add(n);
                        }
                        arLst.Clear();
                        arLst = null;
                        tempNode.Nodes.Add(nodeTemp);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return tempNode;
        }

        // Function to sort groups
        public static void SortGroups(NodeComparer.NodeSortType _Type, Node _ContactsNode, Node _OfflineNode)
        {
            try
            {
                // Sorts _ContactsNode's children, then appends _OfflineNode last whatever its sort
                // position, adding it even if it was not a child before.
                NodeComparer comparer = new NodeComparer(_Type);
                ArrayList arLst = new ArrayList(_ContactsNode.Nodes.Count);
                foreach (Node n in _ContactsNode.Nodes)
                {
                    arLst.Add(n);
                }
                arLst.Sort(comparer);
                _ContactsNode.Nodes.Clear();
                foreach (Node n in arLst)
                {
                    if (n != _OfflineNode)
                    {
                        _ContactsNode.Nodes.Add(n);
                    }
                }
                _ContactsNode.Nodes.Add(_OfflineNode);
                arLst.Clear();
                arLst = null;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        // Function to handle browser node when an operator left the room
        public static void HandleBrowserNode_OperatorLeft(Node _OperatorNode, Node _WebsiteNode, Node _BrowserNode)
        {
            // Only a direct child of the operator node, matched by reference, moves, and it goes
            // to the end of the website node; there is no exception handling here.
            bool found = false;
            for (int i = 0; i < _OperatorNode.Nodes.Count; i++)
            {
                if (_OperatorNode.Nodes[i] == _BrowserNode)
                {
                    _OperatorNode.Nodes[i].Remove();
                    found = true;
                    break;
                }
            }
            if (found == true)
            {
                _WebsiteNode.Nodes.Insert(_WebsiteNode.Nodes.Count, _BrowserNode);
            }
        }
        #endregion

        #region Misc
        // Function to reset the status of the buddies icon view
        public static void ResetBuddiesIconViewStatus(TreeControl _Tree)
        {
            try
            {
                // Layout is resumed after the inner catch, so a failure inside the loops still
                // resumes it.
                _Tree.SuspendLayout();
                Node contacts, group;
                try
                {
                    // The contacts root is the tree's third top-level node; with grouping by type
                    // its children are groups holding buddies, otherwise the buddies sit directly
                    // under it.
                    if (Settings.boolGroupMediumsByType == true)
                    {
                        contacts = _Tree.Nodes[2];
                        for (int i = 0; i < contacts.Nodes.Count; i++)
                        {
                            group = contacts.Nodes[i];
                            for (int j = 0; j < group.Nodes.Count; j++)
                            {
                                // Each child key is cast to Buddy; a key of another type throws
                                // and the inner catch ends the pass. Only buddies with no
                                // contact_object change, their visibility following
                                // boolShowOfflineUsers.
                                if (((Buddy)(group.Nodes[j].Key)).contact_object == null)
                                {
                                    // The count is taken before this child's visibility changes.
                                    // Example: a group whose only visible child is this buddy
                                    // counts 1 and collapses; with two visible children it stays
                                    // expanded.
                                    if (BuddySystem.VisibleChildCount(group.Nodes) == 1)
                                    {
                                        group.Expanded = false;
                                    }
                                    else
                                    {
                                        group.Expanded = true;
                                    }
                                    group.Nodes[j].Visible = Settings.boolShowOfflineUsers;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same rule for the root's direct children, walked from last to first.
                        for (int j = _Tree.Nodes[2].Nodes.Count - 1; j > -1; j--)
                        {
                            if (((Buddy)(_Tree.Nodes[2].Nodes[j].Key)).contact_object == null)
                            {
                                if (BuddySystem.VisibleChildCount(_Tree.Nodes[2].Nodes) == 1)
                                {
                                    _Tree.Nodes[2].Expanded = false;
                                }
                                else
                                {
                                    _Tree.Nodes[2].Expanded = true;
                                }
                                _Tree.Nodes[2].Nodes[j].Visible = Settings.boolShowOfflineUsers;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                contacts = null;
                group = null;
                _Tree.ResumeLayout();
            }
            catch
            {
            }
        }

        // Function to set the index of a buddy in the tree view
        public static int SetBuddyIndexOnTree(TreeControl _Tree, string mediuminfo, Buddy.Medium client_type, int nNewIndex)
        {
            try
            {
                // A child with children is scanned as a group; a childless child with a key is
                // compared as a buddy. The first match not already at nNewIndex moves within its
                // own collection.
                for (int i = 0; i < _Tree.Nodes[2].Nodes.Count; i++)
                {
                    if (_Tree.Nodes[2].Nodes[i].Nodes.Count > 0)
                    {
                        for (int j = 0; j < _Tree.Nodes[2].Nodes[i].Nodes.Count; j++)
                        {
                            // A buddy already at nNewIndex does not match, so the search goes on
                            // and ends with -1 unless another node matches.
                            if (((Buddy)(_Tree.Nodes[2].Nodes[i].Nodes[j].Key)).im_client == client_type && ((Buddy)(_Tree.Nodes[2].Nodes[i].Nodes[j].Key)).medium_info == mediuminfo && j != nNewIndex)
                            {
                                Node nodeTemp = _Tree.Nodes[2].Nodes[i].Nodes[j];
                                // nNewIndex is relative to this group's collection and must be 0
                                // to Count-1 of the original collection. Example: buddies at 0, 1,
                                // 2 with the match at 2 and nNewIndex 0: removed at 2, inserted at
                                // 0, 0 returned.
                                _Tree.Nodes[2].Nodes[i].Nodes.RemoveAt(j);
                                _Tree.Nodes[2].Nodes[i].Nodes.Insert(nNewIndex, nodeTemp);
                                return nNewIndex;
                            }
                        }
                    }
                    else
                    {
                        if (_Tree.Nodes[2].Nodes[i].Key != null)
                        {
                            if (((Buddy)(_Tree.Nodes[2].Nodes[i].Key)).im_client == client_type && ((Buddy)(_Tree.Nodes[2].Nodes[i].Key)).medium_info == mediuminfo && i != nNewIndex)
                            {
                                Node tempNode = _Tree.Nodes[2].Nodes[i];
                                _Tree.Nodes[2].Nodes.RemoveAt(i);
                                _Tree.Nodes[2].Nodes.Insert(nNewIndex, tempNode);
                                return nNewIndex;
                            }
                        }
                    }
                }
            }
            catch
            {
                // -1 also covers any exception, such as a childless child whose key is not a
                // Buddy.
                return -1;
            }
            return -1;
        }

        // Function to get the index of a buddy in the tree view
        public static int GetBuddyIndexFromTree(TreeControl _Tree, string mediuminfo, Buddy.Medium client_type)
        {
            try
            {
                // Same traversal as SetBuddyIndexOnTree; the index is within whichever collection
                // held the buddy, a group's or the root's, so equal values can mean different
                // places.
                for (int i = 0; i < _Tree.Nodes[2].Nodes.Count; i++)
                {
                    if (_Tree.Nodes[2].Nodes[i].Nodes.Count > 0)
                    {
                        for (int j = 0; j < _Tree.Nodes[2].Nodes[i].Nodes.Count; j++)
                        {
                            if (((Buddy)(_Tree.Nodes[2].Nodes[i].Nodes[j].Key)).im_client == client_type && ((Buddy)(_Tree.Nodes[2].Nodes[i].Nodes[j].Key)).medium_info == mediuminfo)
                            {
                                return j;
                            }
                        }
                    }
                    else
                    {
                        if (_Tree.Nodes[2].Nodes[i].Key != null)
                        {
                            if (((Buddy)(_Tree.Nodes[2].Nodes[i].Key)).im_client == client_type && ((Buddy)(_Tree.Nodes[2].Nodes[i].Key)).medium_info == mediuminfo)
                            {
                                return i;
                            }
                        }
                    }
                }
            }
            catch
            {
                return -1;
            }
            return -1;
        }

        // Function to get the buddies for a type of medium from the tree view
        public static SortedList GetBuddiesForMedium(TreeControl _Tree, Buddy.Medium client_type)
        {
            try
            {
                // Only the root's direct children are read, so buddies inside groups are not
                // listed; keys are display names kept in sorted order, and a repeated display name
                // is skipped.
                SortedList tempsl = new SortedList();
                for (int i = 0; i < _Tree.Nodes[2].Nodes.Count; i++)
                {
                    if (((Buddy)(_Tree.Nodes[2].Nodes[i].Key)).im_client == client_type)
                    {
                        if (!tempsl.Contains(((Buddy)(_Tree.Nodes[2].Nodes[i].Key)).display_name))
                        {
                            tempsl.Add(((Buddy)(_Tree.Nodes[2].Nodes[i].Key)).display_name, (Buddy)(_Tree.Nodes[2].Nodes[i].Key));
                        }
                    }
                }
                return tempsl;
            }
            catch (Exception ex)
            {
                // Any exception, including a direct child whose key is not a Buddy, discards the
                // partial list and returns null.
                ex.ToString();
            }
            return null;
        }

        // Function to get the buddy from the tree view
        public static Node GetBuddyFromTree(TreeControl _Tree, string mediuminfo, Buddy.Medium client_type)
        {
            try
            {
                // Same traversal as GetBuddyIndexFromTree, returning the node instead of its
                // index; null when not found or on any exception.
                for (int i = 0; i < _Tree.Nodes[2].Nodes.Count; i++)
                {
                    if (_Tree.Nodes[2].Nodes[i].Nodes.Count > 0)
                    {
                        for (int j = 0; j < _Tree.Nodes[2].Nodes[i].Nodes.Count; j++)
                        {
                            if (((Buddy)(_Tree.Nodes[2].Nodes[i].Nodes[j].Key)).im_client == client_type && ((Buddy)(_Tree.Nodes[2].Nodes[i].Nodes[j].Key)).medium_info == mediuminfo)
                            {
                                return _Tree.Nodes[2].Nodes[i].Nodes[j];
                            }
                        }
                    }
                    else
                    {
                        if (_Tree.Nodes[2].Nodes[i].Key != null)
                        {
                            if (((Buddy)(_Tree.Nodes[2].Nodes[i].Key)).im_client == client_type && ((Buddy)(_Tree.Nodes[2].Nodes[i].Key)).medium_info == mediuminfo)
                            {
                                return _Tree.Nodes[2].Nodes[i];
                            }
                        }
                    }
                }
            }
            catch
            {
                return null;
            }
            return null;
        }
        #endregion
    }
}
