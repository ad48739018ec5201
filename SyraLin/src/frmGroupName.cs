/*
 * Trims the entered name, rejects an empty one, then takes one of two paths. Rename asks
 * BuddyManager.RenameGroup first and, only once it agrees, patches the group object, the tree node
 * and the right-click menus. Create checks for a duplicate, calls BuddyManager.AddGroup, checks
 * again that the group now exists, and then rebinds the main window's groups. Every failed check
 * shows a message and leaves the dialog open, so only success closes it.
 */
using System;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.Controls;

namespace SyraLin
{
    /// <summary>
    /// Asks for a contact group name and creates or renames the group in the buddy list, the main
    /// window's tree and its "join group" menus.
    /// </summary>
    public partial class frmGroupName : DotNetMagicForm
    {
        /// <summary>
        /// Rename only takes effect when a group is also passed to the constructor; otherwise OK
        /// runs the create path.
        /// </summary>
        public enum GroupAction
        {
            Create,
            Rename
        }

        private GroupAction _Action;
        private BuddyGroups _Group;

        /// <summary>
        /// Defaults to creating a group, with no existing group.
        /// </summary>
        public frmGroupName() : this(GroupAction.Create, null)
        {
        }

        public frmGroupName(GroupAction action) : this(action, null)
        {
        }

        /// <summary>
        /// With Rename and a group, the title and text box are filled from the current name; Rename
        /// without a group behaves as Create in btnOK_Click.
        /// </summary>
        public frmGroupName(GroupAction action, BuddyGroups group)
        {
            InitializeComponent();
            _Action = action;
            _Group = group;
            if (_Action == GroupAction.Rename && _Group != null)
            {
                this.Text = "Rename Group";
                txtGroupName.Text = _Group.GroupName;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match, so "Work" and "work" count as different groups; a null
        /// group list counts as no groups.
        /// </summary>
        private bool GroupExists(string name)
        {
            if (BuddyManager._groupList != null)
            {
                foreach (BuddyGroups g in BuddyManager._groupList)
                {
                    if (g.GroupName == name) { return true; }
                }
            }
            return false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Surrounding spaces are dropped, so "  " counts as empty and " Sales " is saved as
            // "Sales".
            string name = txtGroupName.Text.Trim();
            if (name.Length == 0)
            {
                MessageBox.Show("Please enter a group name.", "Group Name");
                return;
            }
            // When this is null the stored groups still change, but the tree and menus are not
            // updated.
            frmMainhWnd main = BuddySystem.mainFrmBuddySystem;

            if (_Action == GroupAction.Rename && _Group != null)
            {
                string oldName = _Group.GroupName;
                // An unchanged name closes the dialog without touching anything.
                if (name == oldName) { this.Close(); return; }
                // RenameGroup refuses a name that is already a group and renames the stored
                // buddies' group along with it.
                if (!BuddyManager.RenameGroup(oldName, name))
                {
                    MessageBox.Show("A group named \"" + name + "\" already exists.", "Group Name");
                    return;
                }
                _Group.GroupName = name;
                if (main != null)
                {
                    // The node is looked up by the old name before its key is changed; after that,
                    // the old key no longer finds it.
                    Node node = main.treeItems.GetNodeFromKey(oldName);
                    if (node != null)
                    {
                        node.Text = name;
                        node.Key = name;
                        if (node.Tag is BuddyGroups) { ((BuddyGroups)node.Tag).GroupName = name; }
                    }
                    // The old menu entry is removed before the new one is added, and the list is
                    // then sorted again.
                    main.RemoveGroupFromRightClickMenu(oldName);
                    main.AddToRightClickMenu(name);
                    main.SortRenamedGroupItem();
                }
            }
            else
            {
                if (GroupExists(name))
                {
                    MessageBox.Show("A group named \"" + name + "\" already exists.", "Group Name");
                    return;
                }
                BuddyManager.AddGroup(name);
                // AddGroup does nothing while no buddy list file exists yet.
                if (!GroupExists(name))
                {
                    MessageBox.Show("The group could not be created because no contact list has been saved yet.", "Group Name");
                    return;
                }
                if (main != null)
                {
                    main.BindContactGroups();
                }
            }
            // Only reached after a successful rename or create, because every failed check returns
            // earlier.
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
