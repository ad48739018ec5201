/*
 * Settings page for contact options. A left explorer bar switches between three overlapping
 * panels: contact-list section toggles, a list of blocked buddies, and the folder where received
 * file transfers are saved. The constructor builds the controls, picks the branding, copies the
 * static Settings values into the controls and then fills the blocked list from
 * BuddyManager._buddies. The isLoad flag stays true through those steps so the checkbox handlers
 * ignore changes made by the code. Right-clicking a blocked row opens a context menu whose Delete
 * or Unblock handler removes the row stored in _BuddyIndex and updates BuddyManager.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Drawing.Imaging;

namespace SyraLin.UserControls.Setttings_Controls
{
    public partial class ctlSettings_ContactMgmt : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Row index of the blocked contact last right-clicked, or -1 before any. DeleteBuddy and
        /// UnblockBuddy remove the list row at this index.
        /// </summary>
        int _BuddyIndex = -1;
        frmMainhWnd MainForm;
        frmMainhWnd MainConsole;
        /// <summary>
        /// True while the constructor runs. The CheckedChangedEx handlers return early while it is
        /// set, so LoadSettings can set the checkboxes without writing back to Settings or calling
        /// MainForm.SettingChangeEvents.
        /// </summary>
        bool isLoad = true;

        /// <summary>
        /// Branding values filled in by HandlePrivateLabeling from the affiliate ID. They start
        /// empty and _CompanyIcon starts null until that call.
        /// </summary>
        string _html_url = "";
        string _ShortCompanyText = "";
        string _LongCompanyText = "";
        System.Drawing.Icon _CompanyIcon;

        /// <summary>
        /// The order matters. InitializeComponent must create the controls before
        /// HandlePrivateLabeling can restyle the explorer bar. GetBlockedBuddies adds the list
        /// columns that CreateListView_Item checks for. isLoad is cleared only after every control
        /// has been filled.
        /// </summary>
        public ctlSettings_ContactMgmt(frmMainhWnd _MainForm)
        {
            isLoad = true;
            InitializeComponent();

            MainForm = _MainForm;
 
            HandlePrivateLabeling();
            
            LoadSettings();

            GetBlockedBuddies();

            isLoad = false;
        }


        private void LoadSettings()
        {
            // These assignments raise CheckedChangedEx, which isLoad makes a no-op during
            // construction.
            if (Settings.bolShowSyraLinTreeNode)
            {
                chkShowSyraLinTreeNode.Checked = true;
            }
            else
            {
                chkShowSyraLinTreeNode.Checked = false;
            }

            if (Settings.bolShowContactsTreeNode)
            {
                chkShowContactsTreeNode.Checked = true;
            }
            else
            {
                chkShowContactsTreeNode.Checked = false;
            }

            // An empty setting falls back to a SyraLin\FTP folder under the user's documents
            // folder and stores it in Settings, so Documents becomes Documents\SyraLin\FTP. The
            // folder is created only in this fallback. A path already saved is shown as is without
            // checking that it exists.
            if (String.IsNullOrEmpty(Settings.strSaveFileTransferToLocation))
            {
                // GetFolderPath(Personal) returns the user's documents folder; the literal suffix
                // is appended with a backslash.
                Settings.strSaveFileTransferToLocation = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\FTP";
                if (!Directory.Exists(Settings.strSaveFileTransferToLocation))
                {
                    Directory.CreateDirectory(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\FTP");
                }
            }
            // The full path also goes into the tooltip because the read-only box can be narrower
            // than a long path.
            txtSaveFileToLocation.Text = Settings.strSaveFileTransferToLocation;
            toolTip1.SetToolTip(txtSaveFileToLocation, Settings.strSaveFileTransferToLocation);
       }
       
        /// <summary>
        /// Shared Click handler for the three explorer-bar buttons, dispatched on the button's
        /// Name. The three panels sit at the same location and size, so BringToFront is what shows
        /// one and hides the others. An unmatched name changes nothing but still triggers the
        /// relayout and refresh.
        /// </summary>
        void mnuNavigate_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            switch (((DevComponents.DotNetBar.ButtonItem)sender).Name)
            {
                case "btnManageContactListBehavior":
                    this.panelContactListBehavior.BringToFront();
                    break;
                case "btnManageIMContacts":
                    this.panelContactManagement.BringToFront();
                    break;
                case "btnFileTransferSettings":
                    this.panelFileTransferSettings.BringToFront();
                    break;
            }

            ResumeLayout();
            this.Refresh();
        }
 
       #region HANDLING PRIVATE LABELLING

       /// <summary>
       /// Keyed on Settings.PrivateAffilaiteID. Any unlisted ID, including null, gets the default
       /// SyraLin branding.
       /// </summary>
       private void HandlePrivateLabeling()
       {
           switch (Settings.PrivateAffilaiteID)
           {
               case "CLICKFORACALLCHAT":
                   _html_url = "syralin.example";
                   _ShortCompanyText = "Harbor Talk";
                   _LongCompanyText = "Harbor Talk";
                   _CompanyIcon = global::SyraLin.Properties.Resources.garvevel;
                   break;
               case "CS-BBBF74":
                   _ShortCompanyText = "Bluefield IM";
                   _html_url = "syralin.example";
                   _LongCompanyText = "Bluefield Group";
                   _CompanyIcon = global::SyraLin.Properties.Resources.eldeliaLogo;
                   break;
               case "CS-CRFL":
                   _html_url = "syralin.example";
                   _ShortCompanyText = "Redwood IM ";
                   _LongCompanyText = "Redwood Commerce";
                   _CompanyIcon = global::SyraLin.Properties.Resources.cre;
                   // Only this affiliate also changes the explorer bar's colour scheme. Every
                   // other case keeps the Silver style set in the designer.
                   this.explorerFeatureOnDemand.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.BlueSpecial;
                   break;
               case "CS-EB26C0":
                   _ShortCompanyText = "Lingo Line IM";
                   _LongCompanyText = "Lingo Line";
                   _html_url = "syralin.example";
                  _CompanyIcon = global::SyraLin.Properties.Resources._talleRa;
                   break;
                case "SELSANOR":
                   _html_url = "syralin.example";
                   _ShortCompanyText = "SelsaNor";
                   _LongCompanyText = "SelsaNor Technologies, Inc.";
                   _CompanyIcon = global::SyraLin.Properties.Resources.selsanor;
                   break;
               case "CS-DD81D6":
                   _html_url = "syralin.example";
                   _ShortCompanyText = "SolvaBex Messenger";
                   _LongCompanyText = "Summit Hosting";
                   _CompanyIcon = global::SyraLin.Properties.Resources.solvabexIconV2;
                   break;
               default:
                   _html_url = "syralin.example";
                   _ShortCompanyText = "SyraLin";
                   _LongCompanyText = "SyraLin Technologies, Inc.";
                   _CompanyIcon = global::SyraLin.Properties.Resources.ico_syralin;
                    break;
            }
       }

       #endregion


        /// <summary>
        /// Stores the sender's checked state and asks the main form to apply the settings. A sender
        /// that is not a CheckBox throws on the cast, and the empty catch drops the exception,
        /// leaving Settings unchanged.
        /// </summary>
        private void chkShowOfflineUsers_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                 Settings.boolShowOfflineUsers = ((System.Windows.Forms.CheckBox)sender).Checked;
                if (MainForm != null)
                {
                    MainForm.SettingChangeEvents();
                }

               
            }
            catch { }
        }
            
        /// <summary>
        /// After construction, copies the box state into Settings and tells the main form to
        /// reapply its settings. A null MainForm only skips the notification.
        /// </summary>
        private void chkShowContactsTreeNode_CheckedChangedEx(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
        {
            try
            {
                if (isLoad)
                {
                    return;
                }
                Settings.bolShowContactsTreeNode = ((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked;
                if (MainForm != null)
                {
                    MainForm.SettingChangeEvents();
                }
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as the contacts toggle, for the website section flag.
        /// </summary>
        private void chkShowSyraLinTreeNode_CheckedChangedEx(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
        {
            try
            {
                if (isLoad)
                {
                    return;
                }
                Settings.bolShowSyraLinTreeNode = ((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked;
                if (MainForm != null)
                {
                    MainForm.SettingChangeEvents();
                }
            }
            catch { }
        }

        #region ListView Manipulation
 /// <summary>
 /// Adds a row only when the columns already exist and no row shows the same buddy name. The
 /// duplicate test matches the name alone, so the same name on a second medium is not added. The
 /// switch chooses the first-column text and an image index from 0 to 7 for each medium. A medium
 /// not listed leaves lvItem null, and nothing is added.
 /// </summary>
 public void CreateListView_Item(Buddy _buddy)
        {
            if (lstBlockedContacts.Columns.Count > 0 && BuddyItemExists(_buddy) == false)
            {
                System.Windows.Forms.ListViewItem lvItem = null;

                // The image indices point into imgListMediums, which the right-click menu uses for
                // the Unblock icon. For example, a Yahoo buddy gets index 2.
                switch (_buddy.im_client)
                {
                    case Buddy.Medium.AIMUser:
                        lvItem = new ListViewItem("AIM", 0);
                        AddBuddiesToBlockList(lvItem, _buddy.medium_info);
                        break;
                    case Buddy.Medium.GoogleUser:
                        lvItem = new ListViewItem("Google", 3);
                        AddBuddiesToBlockList(lvItem, _buddy.medium_info);
                        break;
                    case Buddy.Medium.ICQUser:
                        lvItem = new ListViewItem("ICQ", 6);
                        AddBuddiesToBlockList(lvItem, _buddy.medium_info);
                        break;
                    case Buddy.Medium.JabberUser:
                        lvItem = new ListViewItem("Jabber", 4);
                        AddBuddiesToBlockList(lvItem, _buddy.medium_info);
                        break;
                    case Buddy.Medium.MSNUser:
                        lvItem = new ListViewItem("MSN", 1);
                        AddBuddiesToBlockList(lvItem, _buddy.medium_info);
                        break;
                    case Buddy.Medium.SkypeUser:
                        lvItem = new ListViewItem("Skype", 5);
                        AddBuddiesToBlockList(lvItem, _buddy.medium_info);
                        break;
                    case Buddy.Medium.YahooUser:
                        lvItem = new ListViewItem("Yahoo", 2);
                        AddBuddiesToBlockList(lvItem, _buddy.medium_info);
                        break;
                    case Buddy.Medium.BrowserUsr:
                        lvItem = new ListViewItem("Browser", 7);
                        AddBuddiesToBlockList(lvItem, _buddy.medium_info);
                        break;
                }

                lvItem = null;
            }
        }

        /// <summary>
        /// Called once from the constructor. Calling it again would add a second pair of columns.
        /// The first exception ends the scan and is dropped, so buddies after that point are not
        /// listed.
        /// </summary>
        private void GetBlockedBuddies()
        {
            this.lstBlockedContacts.View = System.Windows.Forms.View.Details;

            lstBlockedContacts.Columns.Add("IM Client", 100, System.Windows.Forms.HorizontalAlignment.Left);
            lstBlockedContacts.Columns.Add("Buddy Name", 200, System.Windows.Forms.HorizontalAlignment.Left);

            try
            {
                for (int i = 0; i < BuddyManager._buddies.Count; i++)
                {
                    // Only buddies whose blocked value converts to true are listed. Each one goes
                    // through CreateListView_Item, which skips names already shown.
                    if (Convert.ToBoolean(((Buddy)BuddyManager._buddies[i]).blocked) == true)
                    {
                        CreateListView_Item((Buddy)BuddyManager._buddies[i]);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Compares the second column, the buddy name, of every row against _buddy.medium_info. An
        /// exception, such as a row with no second column, is reported as "not present".
        /// </summary>
        private bool BuddyItemExists(Buddy _buddy)
        {
            try
            {
                for (int i = 0; i < lstBlockedContacts.Items.Count; i++)
                {
                    if (lstBlockedContacts.Items[i].SubItems[1].Text == _buddy.medium_info)
                    {
                        return true;
                    }
              }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Appends the buddy name as the second column of the prepared item, then adds the item to
        /// the list. The item text already holds the medium name.
        /// </summary>
        private void AddBuddiesToBlockList(System.Windows.Forms.ListViewItem _Medium, string buddyName)
        {
            try
            {
                ListViewItem.ListViewSubItem addSubItem = new ListViewItem.ListViewSubItem(_Medium, buddyName);
                _Medium.SubItems.Add(addSubItem);
                lstBlockedContacts.Items.Add(_Medium);
                addSubItem = null;
                _Medium = null;
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Builds a new context menu on each right-click for the focused row. Non-browser rows get
        /// Delete and Unblock items, while browser rows get only Unblock. The menu text, "Delete
        /// name?" or "Unblock name?", is what the handlers later parse to recover the name. Any
        /// exception is dropped and no menu appears.
        /// </summary>
        private void lstBlockedContacts_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    System.Windows.Forms.ListViewItem lvItem = null;
                    System.Windows.Forms.ListViewItem.ListViewSubItem lvSubItem = null;

                    lvItem = ((ListView)sender).FocusedItem;
                    lvSubItem = lvItem.SubItems[1];

                    if (lvItem != null && lvSubItem != null)
                    {
                        System.Windows.Forms.ContextMenuStrip mnuBlockedContacts = new ContextMenuStrip();
                        mnuBlockedContacts.BackColor = Color.LightGray;

                        if (lvItem.Text.ToLower() != "browser")
                        {
                            mnuBlockedContacts.Items.Add("Delete " + lvSubItem.Text + "?", null, new EventHandler(DeleteBuddy) );
                            mnuBlockedContacts.Items.Add("Unblock " + lvSubItem.Text + "?", null, new EventHandler(UnblockBuddy) );

                            mnuBlockedContacts.Items[0].BackgroundImage = global::SyraLin.Properties.Resources.newmenu_bg;
                            mnuBlockedContacts.Items[1].BackgroundImage = global::SyraLin.Properties.Resources.newmenu_bg;
                            mnuBlockedContacts.Items[0].Image = global::SyraLin.Properties.Resources.deleteX;

                            mnuBlockedContacts.Items[1].Image = imgListMediums.Images[lvItem.ImageIndex];
                            mnuBlockedContacts.Items[0].Tag = lvSubItem.Text;
                            mnuBlockedContacts.Items[1].Tag = lvSubItem.Text;

                            // ContextMenuStrip.Show returns without waiting for a choice, so
                            // _BuddyIndex is still set before a menu item's Click handler can run.
                            mnuBlockedContacts.Show(lstBlockedContacts, e.X, e.Y);
                            _BuddyIndex = lvItem.Index;
                        }
                        else
                        {
                            mnuBlockedContacts.Items.Add("Unblock " + lvSubItem.Text + "?", null, new EventHandler(UnblockBuddy));

                            mnuBlockedContacts.Items[0].BackgroundImage = global::SyraLin.Properties.Resources.newmenu_bg;
                            mnuBlockedContacts.Items[0].Image = imgListMediums.Images[lvItem.ImageIndex];
                            mnuBlockedContacts.Items[0].Tag = lvItem.Text;

                            mnuBlockedContacts.Show(lstBlockedContacts, e.X, e.Y);
                            _BuddyIndex = lvItem.Index;
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// The sender is the clicked menu item, and ToString on a ToolStripItem gives its text.
        /// Removing "Delete " and "?" turns "Delete bob?" back into "bob". After confirmation, the
        /// remembered row is removed first. Then every blocked buddy with that name is dropped from
        /// the main form's tree, when a main form exists, and removed through BuddyManager.
        /// </summary>
        private void DeleteBuddy(Object sender, EventArgs e)
        {
            try
            {
                string buddyname = sender.ToString();
                buddyname = buddyname.Replace("Delete ", "");
                buddyname = buddyname.Replace("?", "");

                if (MessageBox.Show("This will Remove " + buddyname + " from your Contact List.  Continue?", "Remove Contact?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    lstBlockedContacts.SuspendLayout();
                    lstBlockedContacts.Items.RemoveAt(_BuddyIndex);
                    lstBlockedContacts.Refresh();
                    lstBlockedContacts.ResumeLayout();
                    // Matches on name and blocked state only, so blocked buddies with the same
                    // name on different mediums are all removed.
                    for (int i = 0; i < BuddyManager._buddies.Count; i++)
                    {

                        if (Convert.ToBoolean(((Buddy)BuddyManager._buddies[i]).blocked) == true && ((Buddy)BuddyManager._buddies[i]).medium_info == buddyname)
                        {
                            if (MainForm != null)
                            {
                                MainForm.RemoveContactFromTree(((Buddy)BuddyManager._buddies[i]).medium_info, ((Buddy)BuddyManager._buddies[i]).display_name, ((Buddy)BuddyManager._buddies[i]).im_client);
                            }
                            BuddyManager.RemoveContact(((Buddy)BuddyManager._buddies[i]).medium_info, ((Buddy)BuddyManager._buddies[i]).im_client);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Parses the name the same way DeleteBuddy does, from "Unblock name?". After confirmation
        /// it removes the remembered row, then handles each blocked buddy with that name. Browser
        /// visitors are removed from BuddyManager outright, and others are unblocked through
        /// BuddyManager.UnblockContact.
        /// </summary>
        private void UnblockBuddy(Object sender, EventArgs e)
        {
            try
            {
                string buddyname = sender.ToString();
                buddyname = buddyname.Replace("Unblock ", "");
                buddyname = buddyname.Replace("?", "");

                if (MessageBox.Show("This will unblock " + buddyname + " from your Contact List.  Continue?", "Unblock Contact?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    lstBlockedContacts.SuspendLayout();
                    lstBlockedContacts.Items.RemoveAt(_BuddyIndex);
                    lstBlockedContacts.Refresh();
                    lstBlockedContacts.ResumeLayout();

                    for (int i = 0; i < BuddyManager._buddies.Count; i++)
                    {
                        if (Convert.ToBoolean(((Buddy)BuddyManager._buddies[i]).blocked) == true && ((Buddy)BuddyManager._buddies[i]).medium_info == buddyname)
                        {
                            if (((Buddy)BuddyManager._buddies[i]).im_client == Buddy.Medium.BrowserUsr)
                            {
                                BuddyManager.RemoveContact(((Buddy)BuddyManager._buddies[i]).medium_info, ((Buddy)BuddyManager._buddies[i]).im_client);
                            }
                            else
                            {
                                BuddyManager.UnblockContact(((Buddy)BuddyManager._buddies[i]).medium_info, ((Buddy)BuddyManager._buddies[i]).im_client);

                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Only an OK result changes anything. The chosen path is stored in Settings and shown in
        /// the text box and tooltip without creating or checking the folder. Cancel leaves the
        /// current setting in place.
        /// </summary>
        private void btnChooseDirectory_Click(object sender, EventArgs e)
        {
            try
            {

                FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                DialogResult result = System.Windows.Forms.DialogResult.Cancel;

                result = folderDialog.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    Settings.strSaveFileTransferToLocation = folderDialog.SelectedPath;
                    txtSaveFileToLocation.Text = Settings.strSaveFileTransferToLocation;
                    toolTip1.SetToolTip(txtSaveFileToLocation, Settings.strSaveFileTransferToLocation);
               
                }
            }
            catch { }
        }
       
  }

}
