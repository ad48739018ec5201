/*
 * Lets the operator view, add and remove blocked web visitor IPs through the signed-in client. The
 * constructor subscribes to the client's GetBlockedIPList event and asks for the list, and each
 * block or unblock sends its change and then asks again. The reply handler moves onto the UI
 * thread and rebuilds the list view, keeping only the entries that match the panel's mode. Master
 * mode hides the website picker and allows edits only when MayManageMasterList accepts the
 * signed-in e-mail. Without a client, the inputs are disabled and nothing is requested.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using agsXMPP.Xml.Dom;
using CSAPIOBJRef.APIObjects;
using SyraLin.ClientAPI;

namespace SyraLin.UserControls.Setttings_Controls
{
    /// <summary>
    /// The web visitor IPs blocked on the account server for the operator's websites. The list is
    /// asked for when the panel opens and again after every block or unblock; the reply arrives
    /// through ClientP.GetBlockedIPList, off the UI thread. BlockType "1" blocks on one website,
    /// "2" is the global block set from the visitor tree and "3" the master block, which only
    /// ctlSettings_MasterIPBlockMgmt shows.
    /// </summary>
    public class ctlSettings_BlockedIPMgmt : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX lblWebsite;
        private DevComponents.DotNetBar.LabelX lblIP;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbWebsites;
        private DevComponents.DotNetBar.Controls.TextBoxX txtIP;
        private DevComponents.DotNetBar.ButtonX btnBlock;
        private DevComponents.DotNetBar.ButtonX btnUnblock;
        private DevComponents.DotNetBar.ButtonX btnRefresh;
        private System.Windows.Forms.ListView lvBlockedIPs;

        protected frmMainhWnd MainForm;
        /// <summary>
        /// Fixed for the panel's life: it filters each reply and decides the BlockType and
        /// WebsiteID that btnBlock_Click sends.
        /// </summary>
        private readonly bool _Master;
        // The client whose GetBlockedIPList event this panel listens to, released on Dispose.
        private ClientP _Client;

        public ctlSettings_BlockedIPMgmt(frmMainhWnd _MainForm, string _IPToBlock)
            : this(_MainForm, _IPToBlock, false)
        {
        }

        /// <summary>
        /// Protected, so the master flag can only be set by a derived panel; the public constructor
        /// always passes false.
        /// </summary>
        protected ctlSettings_BlockedIPMgmt(frmMainhWnd _MainForm, string _IPToBlock, bool _MasterList)
        {
            _Master = _MasterList;
            InitializeComponent();
            MainForm = _MainForm;
            // The given IP is only prefilled, and nothing is blocked until Block is clicked.
            txtIP.Text = _IPToBlock;

            if (_Master)
            {
                labelX5.Text = "Master Block Web Visitor IPs";
                labelX1.Text = "IPs on the master list are blocked on every website.";
                lblWebsite.Visible = cmbWebsites.Visible = false;
                // A missing main form, auth item or e-mail leaves the master list read-only, while
                // Refresh stays enabled.
                bool allowed = MainForm != null && MainForm.MyAuthItem != null && MayManageMasterList(MainForm.MyAuthItem.Email);
                txtIP.Enabled = btnBlock.Enabled = btnUnblock.Enabled = allowed;
            }

            if (MainForm != null && MainForm.CS_AGSXMPP_Client != null)
            {
                // The instance is kept so that Dispose detaches from this same client.
                _Client = MainForm.CS_AGSXMPP_Client;
                LoadWebsites();
                // The handler is attached before the request goes out, so the reply has a listener
                // when it arrives.
                _Client.GetBlockedIPList += new ClientP.dgGetBlockedIPList(CS_AGSXMPP_Client_GetBlockedIPList);
                _Client.GetBlockedIPs();
            }
            else
            {
                labelX1.Text = "Sign in to SyraLin to manage blocked IPs.";
                // _Client stays null on this path, and the disabled buttons keep the handlers that
                // use it from running.
                txtIP.Enabled = btnBlock.Enabled = btnUnblock.Enabled = btnRefresh.Enabled = false;
            }
        }

        /// <summary>
        /// The operators named (case-insensitively) in Settings.strMasterIPBlockPermissionList, a
        /// comma separated list of e-mail addresses, may change the master list.
        /// </summary>
        public static bool MayManageMasterList(string email)
        {
            // A null or empty e-mail returns false at once, so empty entries from doubled commas
            // never grant access.
            if (string.IsNullOrEmpty(email) || Settings.strMasterIPBlockPermissionList == null) return false;
            foreach (string allowed in Settings.strMasterIPBlockPermissionList.Split(','))
            {
                // Entries are trimmed, so spaces after the commas do not prevent a match.
                if (allowed.Trim().Equals(email, StringComparison.OrdinalIgnoreCase)) return true;
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_Client != null)
                {
                    // A new delegate for the same method and instance compares equal, so this
                    // removes the handler added in the constructor.
                    _Client.GetBlockedIPList -= new ClientP.dgGetBlockedIPList(CS_AGSXMPP_Client_GetBlockedIPList);
                    _Client = null;
                }
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The header, help text and website row set here are changed or hidden by the constructor
        /// in master mode or when no client is signed in.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.lblWebsite = new DevComponents.DotNetBar.LabelX();
            this.lblIP = new DevComponents.DotNetBar.LabelX();
            this.cmbWebsites = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtIP = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnBlock = new DevComponents.DotNetBar.ButtonX();
            this.btnUnblock = new DevComponents.DotNetBar.ButtonX();
            this.btnRefresh = new DevComponents.DotNetBar.ButtonX();
            this.lvBlockedIPs = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // labelX5
            // 
            this.labelX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelX5.Location = new System.Drawing.Point(12, 10);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(482, 23);
            this.labelX5.Text = "Manage Blocked IPs";
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(12, 36);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(600, 23);
            this.labelX1.Text = "Web visitors from a blocked IP are not shown and cannot start a chat.";
            // 
            // lblWebsite
            // 
            this.lblWebsite.Location = new System.Drawing.Point(24, 66);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Size = new System.Drawing.Size(60, 21);
            this.lblWebsite.Text = "Website";
            // 
            // cmbWebsites
            // 
            this.cmbWebsites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWebsites.Location = new System.Drawing.Point(90, 66);
            this.cmbWebsites.Name = "cmbWebsites";
            this.cmbWebsites.Size = new System.Drawing.Size(250, 21);
            // 
            // lblIP
            // 
            this.lblIP.Location = new System.Drawing.Point(24, 96);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(60, 21);
            this.lblIP.Text = "IP address";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(90, 96);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(170, 20);
            // 
            // btnBlock
            // 
            this.btnBlock.Location = new System.Drawing.Point(270, 94);
            this.btnBlock.Name = "btnBlock";
            this.btnBlock.Size = new System.Drawing.Size(70, 23);
            this.btnBlock.Text = "Block";
            this.btnBlock.Click += new System.EventHandler(this.btnBlock_Click);
            // 
            // lvBlockedIPs
            // 
            this.lvBlockedIPs.CheckBoxes = true;
            this.lvBlockedIPs.FullRowSelect = true;
            this.lvBlockedIPs.Location = new System.Drawing.Point(24, 130);
            this.lvBlockedIPs.Name = "lvBlockedIPs";
            this.lvBlockedIPs.Size = new System.Drawing.Size(500, 300);
            this.lvBlockedIPs.View = System.Windows.Forms.View.Details;
            this.lvBlockedIPs.Columns.Add("IP address", 150);
            this.lvBlockedIPs.Columns.Add("Website", 220);
            this.lvBlockedIPs.Columns.Add("Block", 100);
            // 
            // btnUnblock
            // 
            this.btnUnblock.Location = new System.Drawing.Point(24, 440);
            this.btnUnblock.Name = "btnUnblock";
            this.btnUnblock.Size = new System.Drawing.Size(120, 23);
            this.btnUnblock.Text = "Unblock checked";
            this.btnUnblock.Click += new System.EventHandler(this.btnUnblock_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(154, 440);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 23);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // ctlSettings_BlockedIPMgmt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.lblWebsite);
            this.Controls.Add(this.cmbWebsites);
            this.Controls.Add(this.lblIP);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.btnBlock);
            this.Controls.Add(this.lvBlockedIPs);
            this.Controls.Add(this.btnUnblock);
            this.Controls.Add(this.btnRefresh);
            this.Name = "ctlSettings_BlockedIPMgmt";
            this.Size = new System.Drawing.Size(743, 517);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each item keeps its oWebsite in Tag for btnBlock_Click. The first site is preselected,
        /// while an empty list leaves nothing selected, and btnBlock_Click then refuses a website
        /// block.
        /// </summary>
        private void LoadWebsites()
        {
            cmbWebsites.Items.Clear();
            foreach (oWebsite site in _Client.Websites)
            {
                DevComponents.Editors.ComboItem item = new DevComponents.Editors.ComboItem();
                item.Text = site.Domain;
                item.Tag = site;
                cmbWebsites.Items.Add(item);
            }
            if (cmbWebsites.Items.Count > 0) cmbWebsites.SelectedIndex = 0;
        }

        private string WebsiteName(int websiteID)
        {
            if (_Client != null)
            {
                foreach (oWebsite site in _Client.Websites)
                {
                    if (site.ID == websiteID) return site.Domain;
                }
            }
            // When no client is held or no website matches, the ID itself is shown: a reply for
            // website 12 that the client does not list shows "12".
            return websiteID.ToString();
        }

        /// <summary>
        /// Fills the list from a GetBlockedIPs reply, keeping the entries this panel manages.
        /// </summary>
        public void CS_AGSXMPP_Client_GetBlockedIPList(ElementList blockedIPs)
        {
            // A reply can arrive after the panel has closed, and BeginInvoke on a disposed control
            // throws, so the handler returns first.
            if (IsDisposed) return;
            if (InvokeRequired)
            {
                // Reposts the same call to the UI thread without waiting; on that second run
                // InvokeRequired is false, so the list is filled.
                BeginInvoke(new ClientP.dgGetBlockedIPList(CS_AGSXMPP_Client_GetBlockedIPList), new object[] { blockedIPs });
                return;
            }
            lvBlockedIPs.BeginUpdate();
            lvBlockedIPs.Items.Clear();
            foreach (Element element in blockedIPs)
            {
                oBlockedIP ip = element as oBlockedIP;
                if (ip == null || string.IsNullOrEmpty(ip.IP)) continue;
                // BlockType is compared as text with the enum value's number. A row is kept only
                // when its master flag matches the panel's mode, so the website panel shows local
                // and global rows and the master panel shows only master rows.
                bool master = ip.BlockType == ((int)frmMainhWnd.BlockTypeVal.Master).ToString();
                if (master != _Master) continue;

                ListViewItem item = new ListViewItem(ip.IP);
                item.SubItems.Add(master ? "All websites" : WebsiteName(ip.WebsiteID));
                item.SubItems.Add(master ? "Master" : ip.BlockType == ((int)frmMainhWnd.BlockTypeVal.Global).ToString() ? "Global" : "Website");
                // The reply's oBlockedIP stays in Tag so that btnUnblock_Click can copy its IP,
                // website and block type.
                item.Tag = ip;
                lvBlockedIPs.Items.Add(item);
            }
            lvBlockedIPs.EndUpdate();
        }

        private void btnBlock_Click(object sender, EventArgs e)
        {
            IPAddress address;
            // The trimmed text, not the parsed address, is what gets sent.
            string ip = txtIP.Text.Trim();
            if (!IPAddress.TryParse(ip, out address))
            {
                MessageBoxEx.Show("Please enter a valid IP address.", "Block IP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!_Master && cmbWebsites.SelectedItem == null)
            {
                MessageBoxEx.Show("Please choose the website to block the IP on.", "Block IP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            oBlockedIP blocked = new oBlockedIP();
            blocked.IP = ip;
            // Master blocks carry website 0; the other blocks carry the ID of the selected item's
            // oWebsite.
            blocked.WebsiteID = _Master ? 0 : ((oWebsite)((DevComponents.Editors.ComboItem)cmbWebsites.SelectedItem).Tag).ID;
            // Operator 0 is sent when the main form holds no auth item.
            blocked.OperatorID = MainForm.MyAuthItem != null ? MainForm.MyAuthItem.UserID : 0;
            blocked.BlockType = ((int)(_Master ? frmMainhWnd.BlockTypeVal.Master : frmMainhWnd.BlockTypeVal.Local)).ToString();

            ElementList list = new ElementList();
            list.Add(blocked);
            _Client.SendBlockedIP(list);
            txtIP.Text = "";
            // Asks for the list again right after sending, so the view follows the server once
            // that reply arrives.
            _Client.GetBlockedIPs();
        }

        private void btnUnblock_Click(object sender, EventArgs e)
        {
            ElementList list = new ElementList();
            foreach (ListViewItem item in lvBlockedIPs.CheckedItems)
            {
                oBlockedIP old = (oBlockedIP)item.Tag;
                oBlockedIP unblock = new oBlockedIP();
                unblock.IP = old.IP;
                unblock.WebsiteID = old.WebsiteID;
                unblock.OperatorID = MainForm.MyAuthItem != null ? MainForm.MyAuthItem.UserID : 0;
                unblock.BlockType = old.BlockType ?? "";
                unblock.Option = "delete";
                list.Add(unblock);
            }
            // Nothing is sent when no row is checked.
            if (list.Count == 0)
            {
                MessageBoxEx.Show("Tick the IPs to unblock first.", "Unblock IP", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            _Client.DeleteBlockedIPs(list);
            // A reply listing no IPs raises nothing, so the unblocked rows go at once.
            foreach (ListViewItem item in lvBlockedIPs.CheckedItems)
                lvBlockedIPs.Items.Remove(item);
            _Client.GetBlockedIPs();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Does nothing when no client was available when the panel was built.
            if (_Client != null) _Client.GetBlockedIPs();
        }
    }
}
