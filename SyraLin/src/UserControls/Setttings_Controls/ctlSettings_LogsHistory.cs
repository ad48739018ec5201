/*
 * Lists the per-contact conversation logs on disk and searches the server's web chat archive.
 * Local logs are found by scanning the folder that holds files with Logger's path prefix, then
 * stripping that prefix and ".txt" from each name. View and delete pass that name back to Logger,
 * and delete reloads the list. An archive search clears the results and sends one Get request. The
 * client then raises ArchivedConversations once per match; the handler moves onto the UI thread,
 * filters by the pickers' dates and adds a row whose Tag holds the conversation shown on
 * selection.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using CSAPIOBJRef.APIObjects;
using SyraLin.ClientAPI;
using SyraLin.Objects.Chat_Logger;

namespace SyraLin.UserControls.Setttings_Controls
{
    /// <summary>
    /// Log files and history. The first page lists the conversation logs Logger keeps on this
    /// computer, one per contact, to view or delete. The second searches the web chat transcripts
    /// archived on the account server by date; each match arrives on its own through
    /// ClientP.ArchivedConversations, off the UI thread.
    /// </summary>
    public class ctlSettings_LogsHistory : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.LabelX labelX5;
        private System.Windows.Forms.TabControl tabLogs;
        private System.Windows.Forms.TabPage tabLocalLogs;
        private System.Windows.Forms.TabPage tabArchive;
        private System.Windows.Forms.ListBox lstLogs;
        private DevComponents.DotNetBar.ButtonX btnViewLog;
        private DevComponents.DotNetBar.ButtonX btnDeleteLog;
        private System.Windows.Forms.DateTimePicker dtFrom;
        private System.Windows.Forms.DateTimePicker dtTo;
        private DevComponents.DotNetBar.ButtonX btnSearch;
        private System.Windows.Forms.ListView lvArchive;
        private System.Windows.Forms.TextBox txtConversation;

        private frmMainhWnd MainForm;
        // The client whose ArchivedConversations event this panel listens to, released on Dispose.
        private ClientP _Client;

        public ctlSettings_LogsHistory(frmMainhWnd _MainForm)
        {
            InitializeComponent();
            MainForm = _MainForm;
            // Filled before the client check, so local logs are listed even when nobody is signed
            // in.
            LoadLogs();

            // Without a client no handler is attached and _Client stays null, which
            // btnSearch_Click also checks; MainForm is therefore non-null whenever _Client is set.
            if (MainForm != null && MainForm.CS_AGSXMPP_Client != null)
            {
                _Client = MainForm.CS_AGSXMPP_Client;
                _Client.ArchivedConversations += new ClientP.dgArchivedConversations(CS_AGSXMPP_Client_ArchivedConversations);
            }
            else
            {
                btnSearch.Enabled = false;
                txtConversation.Text = "Sign in to SyraLin to search the web chat archive.";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_Client != null)
                {
                    // Detaching here keeps the client from calling into this disposed control when
                    // later results arrive.
                    _Client.ArchivedConversations -= new ClientP.dgArchivedConversations(CS_AGSXMPP_Client_ArchivedConversations);
                    _Client = null;
                }
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.tabLogs = new System.Windows.Forms.TabControl();
            this.tabLocalLogs = new System.Windows.Forms.TabPage();
            this.tabArchive = new System.Windows.Forms.TabPage();
            this.lstLogs = new System.Windows.Forms.ListBox();
            this.btnViewLog = new DevComponents.DotNetBar.ButtonX();
            this.btnDeleteLog = new DevComponents.DotNetBar.ButtonX();
            this.dtFrom = new System.Windows.Forms.DateTimePicker();
            this.dtTo = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new DevComponents.DotNetBar.ButtonX();
            this.lvArchive = new System.Windows.Forms.ListView();
            this.txtConversation = new System.Windows.Forms.TextBox();
            this.tabLogs.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelX5
            // 
            this.labelX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelX5.Location = new System.Drawing.Point(12, 10);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(482, 23);
            this.labelX5.Text = "Manage Log Files && History";
            // 
            // tabLogs
            // 
            this.tabLogs.Location = new System.Drawing.Point(12, 40);
            this.tabLogs.Name = "tabLogs";
            this.tabLogs.Size = new System.Drawing.Size(715, 465);
            this.tabLogs.Controls.Add(this.tabLocalLogs);
            this.tabLogs.Controls.Add(this.tabArchive);
            // 
            // tabLocalLogs
            // 
            this.tabLocalLogs.Text = "Conversation logs";
            this.tabLocalLogs.BackColor = System.Drawing.Color.White;
            this.tabLocalLogs.Controls.Add(this.lstLogs);
            this.tabLocalLogs.Controls.Add(this.btnViewLog);
            this.tabLocalLogs.Controls.Add(this.btnDeleteLog);
            // 
            // lstLogs
            // 
            this.lstLogs.Location = new System.Drawing.Point(10, 10);
            this.lstLogs.Name = "lstLogs";
            this.lstLogs.Size = new System.Drawing.Size(400, 380);
            this.lstLogs.Sorted = true;
            this.lstLogs.DoubleClick += new System.EventHandler(this.btnViewLog_Click);
            // 
            // btnViewLog
            // 
            this.btnViewLog.Location = new System.Drawing.Point(420, 10);
            this.btnViewLog.Name = "btnViewLog";
            this.btnViewLog.Size = new System.Drawing.Size(90, 23);
            this.btnViewLog.Text = "View";
            this.btnViewLog.Click += new System.EventHandler(this.btnViewLog_Click);
            // 
            // btnDeleteLog
            // 
            this.btnDeleteLog.Location = new System.Drawing.Point(420, 40);
            this.btnDeleteLog.Name = "btnDeleteLog";
            this.btnDeleteLog.Size = new System.Drawing.Size(90, 23);
            this.btnDeleteLog.Text = "Delete";
            this.btnDeleteLog.Click += new System.EventHandler(this.btnDeleteLog_Click);
            // 
            // tabArchive
            // 
            this.tabArchive.Text = "Web chat archive";
            this.tabArchive.BackColor = System.Drawing.Color.White;
            this.tabArchive.Controls.Add(this.dtFrom);
            this.tabArchive.Controls.Add(this.dtTo);
            this.tabArchive.Controls.Add(this.btnSearch);
            this.tabArchive.Controls.Add(this.lvArchive);
            this.tabArchive.Controls.Add(this.txtConversation);
            // 
            // dtFrom, dtTo
            // 
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFrom.Location = new System.Drawing.Point(10, 10);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(110, 20);
            this.dtFrom.Value = DateTime.Today.AddDays(-7);
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtTo.Location = new System.Drawing.Point(130, 10);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(110, 20);
            this.dtTo.Value = DateTime.Today;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(250, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 23);
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lvArchive
            // 
            this.lvArchive.FullRowSelect = true;
            this.lvArchive.HideSelection = false;
            this.lvArchive.MultiSelect = false;
            this.lvArchive.Location = new System.Drawing.Point(10, 40);
            this.lvArchive.Name = "lvArchive";
            this.lvArchive.Size = new System.Drawing.Size(690, 160);
            this.lvArchive.View = System.Windows.Forms.View.Details;
            this.lvArchive.Columns.Add("Date", 160);
            this.lvArchive.Columns.Add("Duration", 100);
            this.lvArchive.Columns.Add("Website", 200);
            this.lvArchive.SelectedIndexChanged += new System.EventHandler(this.lvArchive_SelectedIndexChanged);
            // 
            // txtConversation
            // 
            this.txtConversation.Location = new System.Drawing.Point(10, 210);
            this.txtConversation.Multiline = true;
            this.txtConversation.Name = "txtConversation";
            this.txtConversation.ReadOnly = true;
            this.txtConversation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtConversation.Size = new System.Drawing.Size(690, 215);
            // 
            // ctlSettings_LogsHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.tabLogs);
            this.Name = "ctlSettings_LogsHistory";
            this.Size = new System.Drawing.Size(743, 517);
            this.tabLogs.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region conversation logs on this computer
        /// <summary>
        /// The prefix Logger gives every log file path. Where '\' is no directory separator (Mono
        /// on Linux) the logs are files in the documents folder whose names start with it.
        /// </summary>
        private static string LogPrefix
        {
            get { return Path.GetFullPath(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\" + @"\logs\"); }
        }

        /// <summary>
        /// The contact names that have a log file, as Logger names them.
        /// </summary>
        public static string[] GetLogNames()
        {
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            string prefix = LogPrefix;
            // A dummy file name is appended so GetDirectoryName returns the folder holding the
            // logs in both cases. On Windows the prefix ends in a separator, so this is the logs
            // folder. Where '\' is not a separator the whole tail counts as a file name, so this
            // is the documents folder.
            string folder = Path.GetDirectoryName(prefix + "x.txt");
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*.txt"))
                {
                    // The prefix test skips other .txt files in that folder, and the length test
                    // skips a file named only the prefix plus ".txt". With prefix P and file P +
                    // "contact1.txt" the name is "contact1": the prefix is cut off and the last
                    // four characters are dropped.
                    if (file.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) && file.Length > prefix.Length + 4)
                        names.Add(file.Substring(prefix.Length, file.Length - prefix.Length - 4));
                }
            }
            return names.ToArray();
        }

        private void LoadLogs()
        {
            lstLogs.Items.Clear();
            // A failure in reading the folder is logged and leaves the list empty.
            try
            {
                lstLogs.Items.AddRange(GetLogNames());
            }
            catch (Exception ex)
            {
                EventLogging.WriteEvent("Reading conversation logs: ", ex);
            }
            // Both buttons are off when there are no logs.
            btnViewLog.Enabled = btnDeleteLog.Enabled = lstLogs.Items.Count > 0;
        }

        private void btnViewLog_Click(object sender, EventArgs e)
        {
            if (lstLogs.SelectedItem == null) return;
            // The name is passed as listed; the list's double-click also lands here.
            Logger.showHistory(lstLogs.SelectedItem.ToString());
        }

        private void btnDeleteLog_Click(object sender, EventArgs e)
        {
            if (lstLogs.SelectedItem == null) return;
            if (MessageBoxEx.Show("Delete the conversation log of " + lstLogs.SelectedItem + "?", "Delete Log", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            Logger.DeleteLog(lstLogs.SelectedItem.ToString());
            // Reloading removes the deleted name and updates the buttons.
            LoadLogs();
        }
        #endregion

        #region web chat archive
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (_Client == null) return;
            // Results arrive later, one by one through the event, so old rows and text are cleared
            // now.
            lvArchive.Items.Clear();
            txtConversation.Text = "";

            oArchivedConversation request = new oArchivedConversation();
            // With no websites the ID is 0; otherwise the first website's parent site is used.
            request.ParentWebsiteID = _Client.Websites.Count > 0 ? ((oWebsite)_Client.Websites[0]).ParentSiteID : 0;
            request.OperatorID = MainForm.MyAuthItem != null ? MainForm.MyAuthItem.UserID : 0;
            request.StartDateSearch = dtFrom.Value.Date;
            // The end is exclusive and falls one day after the To date, so that whole day is
            // included. Picking the same day in both pickers searches from its midnight to the
            // next.
            request.EndDateSearch = dtTo.Value.Date.AddDays(1);
            request.UpdateType = CSAPIOBJRef.ObjectUpdateType.Get;
            _Client.ArchivedConversationUpdate(request);
        }

        /// <summary>
        /// Adds one archived conversation from the server to the results when it falls within the
        /// dates searched for.
        /// </summary>
        public void CS_AGSXMPP_Client_ArchivedConversations(oArchivedConversation _ArchivedConvo)
        {
            if (IsDisposed || _ArchivedConvo == null) return;
            // Calls from the client's thread are posted to the UI thread, and this method runs
            // again there.
            if (InvokeRequired)
            {
                BeginInvoke(new ClientP.dgArchivedConversations(CS_AGSXMPP_Client_ArchivedConversations), new object[] { _ArchivedConvo });
                return;
            }
            DateTime date;
            // A conversation whose date cannot be read is left out.
            try { date = _ArchivedConvo.ConversationDate; }
            catch (FormatException) { return; }
            // Matches are filtered again with the same half-open range, using the pickers as they
            // are now rather than as they were at search time.
            if (date < dtFrom.Value.Date || date >= dtTo.Value.Date.AddDays(1)) return;

            ListViewItem item = new ListViewItem(date.ToString());
            item.SubItems.Add(_ArchivedConvo.Duration ?? "");
            string site = _ArchivedConvo.WebsiteID.ToString();
            // The website ID is shown unless a known website has that ID, in which case its domain
            // is shown; with several matches the last one wins.
            foreach (oWebsite w in _Client.Websites)
            {
                if (w.ID == _ArchivedConvo.WebsiteID) site = w.Domain;
            }
            item.SubItems.Add(site);
            // The Tag keeps the conversation so selection can show its text.
            item.Tag = _ArchivedConvo;
            lvArchive.Items.Add(item);
        }

        private void lvArchive_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvArchive.SelectedItems.Count == 0) return;
            string text = ((oArchivedConversation)lvArchive.SelectedItems[0].Tag).ConversationText ?? "";
            // Each CRLF first becomes LF, then every LF becomes CRLF, so mixed endings all end up
            // CRLF without doubling: "a\r\nb\nc" gives "a\r\nb\r\nc". A lone LF would not start a
            // new line in the TextBox.
            txtConversation.Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
        }
        #endregion
    }
}
