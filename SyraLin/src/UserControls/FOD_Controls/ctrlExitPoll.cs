/*
 * Shows the exit-poll records of one website in a grid and lets the operator turn the feature on
 * or off. The constructor subscribes to the XMPP client's ExitPollDetails event and then calls
 * LoadWebsites, which fills the combo box and asks for the polls of the selected website. Replies
 * arrive only through CS_AGSXMPP_Client_ExitPoll, which rebuilds the grid and stores each poll
 * object in its row's colID Tag. The click handler reads that Tag to delete a poll or open it in
 * frmExitPoll. The checkbox writes "1" or "0" into the shared feature object and sends it back
 * through the client.
 */
using System;
using System.Windows.Forms;
using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;
using SyraLin.ClientAPI;

namespace SyraLin.UserControls.FOD_Controls
{
    public partial class ctrlExitPoll : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Supplies the client (through MainForm) and _WebsiteList, whose order the combo box
        /// indexes mirror.
        /// </summary>
        protected frmFeatureContainer _ParentForm;
        /// <summary>
        /// Feature record whose FODValue is "1" when exit polls are enabled; it is read at load and
        /// rewritten on each checkbox change.
        /// </summary>
        protected oFeatureOnDemand _FOD;
        private System.Drawing.Icon _CompanyIcon;

        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";
        public ctrlExitPoll(oFeatureOnDemand fod, frmFeatureContainer _Parent)
        {
            _FOD = fod;
            _ParentForm = _Parent;
            InitializeComponent();
            HandlePrivateLabeling();
            // Subscribes before LoadWebsites so that the handler is attached before the first
            // request is sent.
            _ParentForm.MainForm.CS_AGSXMPP_Client.ExitPollDetails += new ClientAPI.ClientP.dgExitPoll(CS_AGSXMPP_Client_ExitPoll);
            LoadWebsites();
            // The client is held in a local so the Disposed handler detaches from the same
            // instance it attached to, and no reply reaches a disposed grid.
            ClientAPI.ClientP client = _ParentForm.MainForm.CS_AGSXMPP_Client;
            Disposed += delegate { client.ExitPollDetails -= CS_AGSXMPP_Client_ExitPoll; };

        }
        private void LoadWebsites()
        {
            try
            {
                // Setting Checked to true here raises CheckedChanged, which sends a
                // FeatureOnDemandUpdate with FODValue "1".
                chkEnableExitPoll.Checked = (_FOD.FODValue == "1") ? true : false;
                foreach (oWebsite website in _ParentForm._WebsiteList)
                {
                    cbWebsites.Items.Add(website.Domain);
                    // Setting SelectedIndex to 0 on the first added item raises
                    // SelectedIndexChanged, which already requests polls for that website. The
                    // call at the end of this method requests them again.
                    if (cbWebsites.SelectedIndex == -1)
                        cbWebsites.SelectedIndex = 0;
                }
                if (cbWebsites != null && cbWebsites.SelectedIndex >= 0)
                {
                    if (_ParentForm != null && _ParentForm._WebsiteList != null && _ParentForm._WebsiteList.Count > 0)
                    {
                        // This works only because items were added in list order, so combo index n
                        // is _WebsiteList[n].
                        GetExitPollData(((oWebsite)_ParentForm._WebsiteList[cbWebsites.SelectedIndex]).ID);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Unknown affiliate IDs fall through to the default SyraLin texts and icon.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            // Sets the short text, long text and icon from the affiliate ID, matched exactly
            // against each case string.
            switch (Settings.PrivateAffilaiteID)
            {
                case "CLICKFORACALLCHAT":
                    this._ShortCompanyText = "Fabrikam Live";
                    this._LongCompanyText = "Fabrikam Live";
                    this._CompanyIcon = Properties.Resources.clickforcall;
                    break;
                case "CS-BBBF74":
                    this._ShortCompanyText = "Contoso Desk";
                    this._LongCompanyText = "Contoso Languages Ltd.";
                    this._CompanyIcon = Properties.Resources.eldeliaLogo;
                    break;
                case "CS-CRFL":
                    this._ShortCompanyText = "Northwind Desk ";
                    this._LongCompanyText = "Northwind Commerce";
                    this._CompanyIcon = Properties.Resources.cre;
                    break;
                case "CS-EB26C0":
                    this._ShortCompanyText = "Tailspin Desk";
                    this._LongCompanyText = "Tailspin";
                    this._CompanyIcon = Properties.Resources._1800Translate;
                    break;
                case "SELSANOR":
                    this._ShortCompanyText = "Litware";
                    this._LongCompanyText = "Litware Systems Ltd.";
                    this._CompanyIcon = Properties.Resources.selsanor;
                    break;
                case "CS-DD81D6":
                    this._ShortCompanyText = "Woodgrove Desk";
                    this._LongCompanyText = "Woodgrove Networks";
                    this._CompanyIcon = Properties.Resources.solvabexIconV2;
                    break;
                default:
                    this._ShortCompanyText = "SyraLin";
                    this._LongCompanyText = "SyraLin Technologies, Inc.";
                    this._CompanyIcon = Properties.Resources.ico_syralin;
                    break;
            }
        }

        private void cbWebsites_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the combo index back to the website list by position. For example, index 2
            // sends the ID of _WebsiteList[2].
            GetExitPollData(((oWebsite)_ParentForm._WebsiteList[cbWebsites.SelectedIndex]).ID);

        }
        /// <summary>
        /// Sends only a request. The records come back asynchronously through ExitPollDetails, and
        /// any exception is swallowed, leaving the grid unchanged.
        /// </summary>
        private void GetExitPollData(Int32 websiteID)
        {
            try
            {
                oExitPoll _Poll = new oExitPoll();
                _Poll.WebsiteID = websiteID;
                // Export is the update type this request uses to ask for records rather than
                // change them.
                _Poll.UpdateType = ObjectUpdateType.Export;
                _ParentForm.MainForm.CS_AGSXMPP_Client.GetExitPollDetails(_Poll);

            }
            catch
            {
            }
        }
        /// <summary>
        /// Signature used to re-enter CS_AGSXMPP_Client_ExitPoll through Invoke on the UI thread.
        /// </summary>
        public delegate void dgCS_AGSXMPP_Client_ExitPoll(agsXMPP.Xml.Dom.ElementList _ExitPollArray);
        /// <summary>
        /// Called by the XMPP client, possibly off the UI thread; Invoke blocks that caller until
        /// the grid has been rebuilt. The window's InvokeRequired is the test: under Mono the
        /// page's is false until the page's handle is made, which the first answer may precede.
        /// </summary>
        private void CS_AGSXMPP_Client_ExitPoll(agsXMPP.Xml.Dom.ElementList _ExitPollArray)
        {
            try
            {
                if (_ParentForm.InvokeRequired)
                {
                    dgCS_AGSXMPP_Client_ExitPoll d = new dgCS_AGSXMPP_Client_ExitPoll(CS_AGSXMPP_Client_ExitPoll);
                    _ParentForm.Invoke(d, new object[] { _ExitPollArray });
                }
                else
                {
                    // The grid is rebuilt from scratch on each reply, so rows from a previously
                    // selected website never remain.
                    dgExitPoll.Rows.Clear();
                    if (_ExitPollArray.Count > 0)
                    {
                        foreach (oExitPoll m in _ExitPollArray)
                        {
                            // A Clear item empties the grid and stops the loop. For example, with
                            // items A, Clear, B, row A is added, then removed, and B is never
                            // read.
                            if (m.UpdateType == ObjectUpdateType.Clear)
                            {
                                dgExitPoll.Rows.Clear();
                                break;
                            }
                            else if (m != null)
                            {
                                // Each cell is addressed by column name on the last row. The colID
                                // Tag keeps the whole poll object for the click handler.
                                dgExitPoll.Rows.Add(new DataGridViewRow());
                                ((DataGridViewTextBoxCell)dgExitPoll.Rows[dgExitPoll.Rows.Count - 1].Cells["colID"]).Value = m.ExitpollID;
                                ((DataGridViewTextBoxCell)dgExitPoll.Rows[dgExitPoll.Rows.Count - 1].Cells["colID"]).Tag = m;
                                ((DataGridViewImageCell)dgExitPoll.Rows[dgExitPoll.Rows.Count - 1].Cells["colDelete"]).Value = global::SyraLin.Properties.Resources.icon_delete;
                                ((DataGridViewTextBoxCell)dgExitPoll.Rows[dgExitPoll.Rows.Count - 1].Cells["colIp"]).Value = m.VisitorIp;
                                ((DataGridViewTextBoxCell)dgExitPoll.Rows[dgExitPoll.Rows.Count - 1].Cells["colName"]).Value = m.VisitorName;
                                ((DataGridViewTextBoxCell)dgExitPoll.Rows[dgExitPoll.Rows.Count - 1].Cells["colEmail"]).Value = m.VisitorEmail;
                                ((DataGridViewTextBoxCell)dgExitPoll.Rows[dgExitPoll.Rows.Count - 1].Cells["colCreatedDate"]).Value = m.DateCreated;
                                ((DataGridViewTextBoxCell)dgExitPoll.Rows[dgExitPoll.Rows.Count - 1].Cells["colComments"]).Value = m.ExitPollComments;
                                ((DataGridViewTextBoxCell)dgExitPoll.Rows[dgExitPoll.Rows.Count - 1].Cells["colOperatorName"]).Value = m.OperatorName;

                                dgExitPoll.Refresh();
                            }
                        }
                    }
                    else
                    {
                        dgExitPoll.Rows.Clear();
                    }
                }
            }
            catch
            {
            }
        }

        private void dgExitPoll_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            
            try
            {
                oExitPoll poll = new oExitPoll();
                switch (e.ColumnIndex)
                {
                    // Index 1 is colDelete, the second column added in InitializeComponent. The
                    // hidden colID is index 0.
                    case 1:
                        if (MessageBox.Show("Are you sure you want to delete the selected poll?", "Delete selected poll?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // The clicked row: under Mono CellClick comes before the click selects it.
                            poll = (oExitPoll)((DataGridViewTextBoxCell)(dgExitPoll.Rows[e.RowIndex].Cells["colID"])).Tag;
                            // The row is removed locally before ExitPollUpdate is sent, so the
                            // grid does not wait for the server. If the send throws, the row is
                            // already gone.
                            poll.UpdateType = ObjectUpdateType.Remove;

                            dgExitPoll.Rows.RemoveAt(e.RowIndex);
                            _ParentForm.MainForm.CS_AGSXMPP_Client.ExitPollUpdate(poll);
                        }
                        break;
                    default:
                        // A header click gives RowIndex -1, and the row indexer throws; the empty
                        // catch absorbs it. Cells[0] is the same colID cell whose Tag is read
                        // below.
                        if (dgExitPoll.Rows[e.RowIndex] != null && (oExitPoll)((DataGridViewTextBoxCell)dgExitPoll.Rows[e.RowIndex].Cells[0]).Tag!=null)
                        {
                            // The form receives the same poll object held in the row, not a fresh
                            // copy built here.
                            frmExitPoll _dt = new frmExitPoll((oExitPoll)((DataGridViewTextBoxCell)dgExitPoll.Rows[e.RowIndex].Cells["colID"]).Tag);
                            _dt.Show();
                        }
                        break;
                }
            }
            catch
            {
            }
        }

        private void chkEnableExitPoll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The feature value is stored as the strings "1" and "0", matching the comparison
                // in LoadWebsites.
                if (chkEnableExitPoll.Checked)
                {
                    _FOD.FODValue = "1";
                }
                else
                {
                    _FOD.FODValue = "0";
                }
                // Both markers are set on the shared _FOD object before it is sent, so they remain
                // on it after this call.
                _FOD.UpdateType = ObjectUpdateType.Update;
                _FOD.FODUpdateStatus = FeatureOnDemandUpdateType.UpdateStatus;

                _ParentForm.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(_FOD);
            }
            catch
            {
            }
        }

        private void dgExitPoll_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {

        }

    }
}
