/*
 * Shows the account's websites in a grid and lets the user add sites, delete non-primary sites and
 * toggle four per-site chat options. Rows are built from the parent form's website list on Load,
 * and more are appended when the client raises AddWebsite. Each option cell is filled from the
 * site's DirectQue, RequireInfo and RequireCaptcha values. A click on an option or delete cell
 * asks for confirmation, changes the matching object in the parent list and sends it through the
 * client's WebsiteUpdate. Deleting a site also lowers the feature's stored quantity and sends it
 * back as a feature update. Grid cells are addressed by position, so the column order set in the
 * designer must stay as it is.
 */
using System;
using System.Windows.Forms;
using SyraLin.Properties;
using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;

namespace SyraLin.UserControls.FOD_Controls
{
    public partial class ctrlWebsiteManager : UserControl
    {
        /// <summary>
        /// Feature record whose FODValue holds the site quantity as text; it is changed and sent
        /// again when a site is deleted.
        /// </summary>
        private oFeatureOnDemand _FOD;
        /// <summary>
        /// Container form that owns the shared website list and gives access to the main form's
        /// client connection.
        /// </summary>
        private frmFeatureContainer _frmParent;
        /// <summary>
        /// Integer copy of the FODValue quantity, kept in step with it on each delete.
        /// </summary>
        protected int _fodValue;

        /// <summary>
        /// Builds the controls, sets the branding text, reads the current site quantity and hooks
        /// the client's website events.
        /// </summary>
        public ctrlWebsiteManager(oFeatureOnDemand fod, frmFeatureContainer parent)
        {
            InitializeComponent();
            // Runs after InitializeComponent and only sets the text fields used later in the
            // delete warning.
            HandlePrivateLabeling();
            this._FOD = fod;
            _frmParent = parent;

            // With no stored quantity the count starts at one and the record is given the matching
            // text "1".
            if (this._FOD.FODValue == null)
            {
                this._FOD.FODValue = "1";
                this._fodValue = 1;
            }
            else
            {
                // A text value such as "3" gives 3; Convert.ToInt32 throws on text that is not a
                // number, which would stop construction here.
                _fodValue = (int)(Convert.ToInt32(this._FOD.FODValue));
            }
            // Website events from the client may arrive on another thread, so the add handler
            // marshals its work onto the UI thread.
            this._frmParent.MainForm.CS_AGSXMPP_Client.UpdateWebsite += new SyraLin.ClientAPI.ClientP.dgUpdateWebsite(this.CS_AGSXMPP_Client_UpdateWebsite);
            this._frmParent.MainForm.CS_AGSXMPP_Client.AddWebsite += new SyraLin.ClientAPI.ClientP.dgAddWebsite(this.CS_AGSXMPP_Client_AddWebsite);
            this._frmParent.MainForm.CS_AGSXMPP_Client.RemoveWebsite += new SyraLin.ClientAPI.ClientP.dgRemoveWebsite(this.CS_AGSXMPP_Client_RemoveWebsite);
            // The client is captured in a local so that the Disposed handler unsubscribes from the
            // same instance it subscribed to.
            SyraLin.ClientAPI.ClientP client = this._frmParent.MainForm.CS_AGSXMPP_Client;
            // Unsubscribing on dispose stops the client from keeping this control alive and from
            // calling into it once its grid is gone.
            Disposed += delegate { client.UpdateWebsite -= CS_AGSXMPP_Client_UpdateWebsite; client.AddWebsite -= CS_AGSXMPP_Client_AddWebsite; client.RemoveWebsite -= CS_AGSXMPP_Client_RemoveWebsite; };
        }

        /// <summary>
        /// Appends one row per site in the parent's list, in list order, and reaches each new row's
        /// cells through the last index, Rows.Count - 1, right after the row is added.
        /// </summary>
        private void ctrlWebsiteManager_Load(object sender, EventArgs e)
        {
            oWebsite website;


            // Entries are read as oWebsite; this is the list owned by the container form, and it
            // is also the list that GetWebsiteFromArray searches.
            foreach (oWebsite website_loopVariable in _frmParent._WebsiteList)
            {
                website = website_loopVariable;
                // Cell indexes follow the designer's column order: 0 hidden ID, 3 primary, 4
                // domain, 5 skip collection, 6 force department, 7 require email, 8 require
                // captcha.
                this.dgWebsites.Rows.Add(new System.Windows.Forms.DataGridViewRow());
                (((DataGridViewTextBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[0])).Value = website.ID;
                // Here a site is primary when its ParentSiteID equals its own ID, that is, when it
                // is its own parent.
                if (website.ParentSiteID == website.ID)
                {
                    (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[3])).Value = true;
                }
                else
                {
                    (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[3])).Value = false;
                }
                (((DataGridViewTextBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[4])).Value = website.Domain;
                // The primary row is made read-only and frozen; freezing a row also freezes the
                // rows above it, so it stays in view while scrolling.
                if (website.ParentSiteID == website.ID)
                {
                    this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].ReadOnly = true;
                    this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Frozen = true;
                }
              
                // DirectQue packs two options into one number: 0 means neither, 1 means skip the
                // collection window, and any other value means force department, so cells 5 and 6
                // are never both checked.
                if (website.DirectQue.ToString() != null)
                {
                    if (website.DirectQue.ToString().Length > 0)
                    {
                        // For example, DirectQue 2 reaches the last branch and checks only the
                        // force department cell.
                        if (website.DirectQue == 0)
                        {
                            (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[5])).Value = false;
                            (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[5])).ToolTipText = "Check Option to Skip Customer Information Collection Window.";
                            (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[6])).Value = false;
                        }
                        else if (website.DirectQue == 1)
                        {
                            (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[5])).Value = true;
                            (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[5])).ToolTipText = "Check Option to Enable Customer Information Collection Window.";
                            (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[6])).Value = false;
                        }
                        else
                        {
                            (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[6])).Value = true;
                            (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[6])).ToolTipText = "Check Option to Select for Force Dept.";
                            (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[5])).Value = false;
                        }
                    }
                    else
                    {
                        (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[5])).Value = false;
                        (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[5])).ToolTipText = "Check option to Skip Customer Information Collection Window.";
                        (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[6])).Value = false;
                        (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[6])).ToolTipText = "Check option to select for Force Department.";
                    }
                }
                else
                {
                    (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[5])).Value = false;
                    (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[5])).ToolTipText = "Check option to Skip Customer Information Collection Window.";
                    (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[6])).Value = false;
                    (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[6])).ToolTipText = "Check option to select for Force Department.";
                }

                // RequireInfo is read as a flag: 0 leaves the email cell unchecked and any other
                // value checks it, with a tooltip describing what a click will do.
                int requireInfo = (int)website.RequireInfo;
                if (requireInfo.ToString().Length > 0)
                {
                    if (((int)website.RequireInfo) == 0)
                    {
                        (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[7])).Value = false;
                        (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[7])).ToolTipText = "Check option to force Customer email colleciton.";
                    }
                    else
                    {
                        (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[7])).Value = true;
                        (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[7])).ToolTipText = "Check option to disable Customer email colleciton";
                    }
                }
                else
                {
                    (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[7])).Value = false;
                    (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[7])).ToolTipText = "Check option to force Customer email colleciton";
                }

                // Captcha follows the same rule: 0 leaves the cell unchecked and any other value
                // checks it.
                if (website.RequireCaptcha.ToString().Length > 0)
                {
                    if (((int)website.RequireCaptcha) == 0)
                    {
                        (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[8])).Value = false;
                        (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[8])).ToolTipText = "Check option to force captcha flood protection.";
                    }
                    else
                    {
                        (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[8])).Value = true;
                        (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[8])).ToolTipText = "Check option to disable captcha flood protection";
                    }
                }
                else
                {
                    (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[8])).Value = false;
                    (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[8])).ToolTipText = "Check option to force Customer email colleciton";
                }
            }
            
        }

        /// <summary>
        /// Opens the add-website dialog only when the feature is active and the record is either
        /// subscribed or on trial; an active feature with neither state opens nothing and shows no
        /// message.
        /// </summary>
        public void newWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (FeatureManager.IsActiveFeature((int)FeatureOnDemandTypes.MultipleWebsiteSupport))
                {
                    // Subscribed and trial states open the same dialog.
                    if (_FOD.IsSubscribed)
                    {
                        // ShowDialog blocks until the dialog closes; nothing in this method adds a
                        // grid row itself.
                        frmAddWebsite addWebsite = new frmAddWebsite(this, this._frmParent.MainForm);
                        addWebsite.ShowDialog();
                    }
                    else if (this._FOD.IsOnTrial)
                    {
                        frmAddWebsite addWebsite = new frmAddWebsite(this, this._frmParent.MainForm);
                        addWebsite.ShowDialog();
                    }
                }
                else
                {
                    // Shown when the feature is not active; an exception from any step in this
                    // method is caught and dropped below.
                    MessageBox.Show("This feature is not active.  Please activate the feature by subscribing or starting the 30 day trial.");
                }
            }
            catch
            {
            }
        }

        private void CS_AGSXMPP_Client_RemoveWebsite(oWebsite Website)
        {
        }

        /// <summary>
        /// Appends one row for a site reported by the client, using the same cell layout and option
        /// rules as Load, then repaints the grid.
        /// </summary>
        private void CS_AGSXMPP_Client_AddWebsite(oWebsite Website)
        {

            // The client can raise this event off the UI thread, and WinForms controls must only
            // be touched on the thread that created them.
            if (this.dgWebsites.InvokeRequired)
            {
                dgCS_AGSXMPP_Client_AddWebsite d = new dgCS_AGSXMPP_Client_AddWebsite(this.CS_AGSXMPP_Client_AddWebsite);
                // Invoke runs this same method again on the UI thread, where InvokeRequired is
                // false, and blocks the caller until it finishes; the return keeps the off-thread
                // call from touching the grid.
                this.Invoke(d, new Object[] { Website });
                return;
            }

            this.dgWebsites.Rows.Add(new System.Windows.Forms.DataGridViewRow());
            (((DataGridViewTextBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[0])).Value = Website.ID;
            // This handler treats a site as primary when its ParentSiteID is 0.
            if (Website.ParentSiteID == 0)
            {
                (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[3])).Value = true;
            }
            else
            {
                (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[3])).Value = false;
            }
            (((DataGridViewTextBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[4])).Value = Website.Domain;
            if (Website.ParentSiteID == 0)
            {
                this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].ReadOnly = true;
                this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Frozen = true;
            }
            // DirectQue is decoded as in Load: 0 means neither option, 1 means skip collection,
            // and any other value means force department.
            if (Website.DirectQue.ToString() != null)
            {
                if (Website.DirectQue.ToString().Length > 0)
                {
                    if (Website.DirectQue == 0)
                    {
                        (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[5])).Value = false;
                        (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[5])).ToolTipText = "Check Option to Skip Customer Information Collection Window.";
                        (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[6])).Value = false;

                    }
                    else if (Website.DirectQue == 1)
                    {
                        (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[5])).Value = true;
                        (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[5])).ToolTipText = "Check Option to Enable Customer Information Collection Window.";
                        (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[6])).Value = false;
                    }
                    else
                    {
                        (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[6])).Value = true;
                        (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[6])).ToolTipText = "Check Option to Select for Force Dept.";
                        (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[5])).Value = false;
                    }
                }
                else
                {
                    (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[5])).Value = false;
                    (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[5])).ToolTipText = "Check Option to Skip Customer Information Collection Window.";
                    (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[6])).Value = false;
                    (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[6])).ToolTipText = "Check option to select for Force Department.";
                }
            }
            else
            {
                (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[5])).Value = false;
                (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[5])).ToolTipText = "Check Option to Skip Customer Information Collection Window.";
                (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[6])).Value = false;
                (((DataGridViewCheckBoxCell)this.dgWebsites.Rows[this.dgWebsites.Rows.Count - 1].Cells[6])).ToolTipText = "Check option to select for Force Department.";
            }
            // Forces a repaint so the new row shows at once.
            this.dgWebsites.Refresh();
            
        }

        private void CS_AGSXMPP_Client_UpdateWebsite(oWebsite Website)
        {
        }

        /// <summary>
        /// Passes a request for one more website seat to the container form.
        /// </summary>
        public void AddNewWebsiteSeat()
        {
            this._frmParent.AddNewWebsiteSeat();
        }

        /// <summary>
        /// Handles clicks on the delete image and on the four option checkboxes; header clicks
        /// arrive with index -1 and are ignored, and any exception in the handler is caught and
        /// dropped.
        /// </summary>
        private void dgWebsites_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    // Indexes match the designer columns: 2 delete, 5 skip collection, 6 force
                    // department, 7 require email, 8 require captcha; clicks on other columns do
                    // nothing.
                    switch (e.ColumnIndex)
                    {
                        case 2:
                            // The row's hidden ID is compared with the ParentSiteID of the
                            // client's first website, which is taken as the primary site's ID; a
                            // matching row cannot be deleted.
                            if (Convert.ToInt32(dgWebsites.Rows[e.RowIndex].Cells[0].Value) != ((oWebsite)_frmParent.MainForm.CS_AGSXMPP_Client.Websites[0]).ParentSiteID)
                            {
                                // This is the first of two Yes/No prompts; answering No to either
                                // one leaves the site, the row and the quantity untouched.
                                if (MessageBox.Show("Are you sure you want to delete this website?\r\nBy deleting this website all operators under each website will be reset and assigned to your primary domain account.", "Delete Website?", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    // The second confirmation includes the short branding text
                                    // chosen by HandlePrivateLabeling.
                                    if (MessageBox.Show("Remember, " + _ShortCompanyText + " Support Team CAN NOT recover deleted sites, their departments, and their operator assignments.\r\nThis process is NON RECOVERABLE.\r\n\r\nAre you sure you want to delete this site?", "Delete Website?", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        // The object comes from the shared list, so the delete
                                        // flag is set on the same instance the parent form holds.
                                        oWebsite w = GetWebsiteFromArray(Convert.ToInt32(dgWebsites.Rows[e.RowIndex].Cells[0].Value));
                                        w.UpdateType = ObjectUpdateType.Delete;
                                        _frmParent.MainForm.CS_AGSXMPP_Client.WebsiteUpdate(w);
                                        // The row is removed right after the update is sent.
                                        dgWebsites.Rows.RemoveAt(e.RowIndex);
                                        dgWebsites.Refresh();
                                        // Each delete lowers the site quantity by one; for
                                        // example, a FODValue of "3" becomes 2 and is stored back
                                        // as "2".
                                        _fodValue--;
                                        this._FOD.FODValue = _fodValue.ToString();
                                        this._FOD.UpdateType = ObjectUpdateType.Update;
                                        // The record is flagged as a quantity update and sent
                                        // through the client with the new count.
                                        this._FOD.FODUpdateStatus = FeatureOnDemandUpdateType.QuantityUpdate;
                                        _frmParent.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(this._FOD);
                                    }
                                }
                            }
                            else
                            {
                                // Reached when the clicked row is the primary site.
                                MessageBox.Show("You can not delete the primary site for this account!");
                            }

                            break;
                        case 5:
                            // During CellContentClick the cell's Value still holds the state from
                            // before the click, and the toggled state is only a pending edit; so
                            // false here means the user is checking the box.
                            if (!Convert.ToBoolean(dgWebsites.Rows[e.RowIndex].Cells[5].Value))
                            {
                                if (MessageBox.Show("Are you sure you want this website to skip the visitor information collection window?\r\nBy skipping the collection window visitors will go directly to queue when starting a chat.", "Skip Visitor Information Collection?", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    // Checking skip collection clears force department in the
                                    // grid, which keeps the two options exclusive, and DirectQue
                                    // becomes 1.
                                    dgWebsites.Rows[e.RowIndex].Cells[5].Value = true;
                                    dgWebsites.Rows[e.RowIndex].Cells[6].Value = false;
                                    oWebsite w = GetWebsiteFromArray(Convert.ToInt32(dgWebsites.Rows[e.RowIndex].Cells[0].Value));
                                    w.UpdateType = ObjectUpdateType.Update;
                                    w.DirectQue = 1;
                                    // Sends the changed object; the grid cells were already
                                    // updated before the send.
                                    _frmParent.MainForm.CS_AGSXMPP_Client.WebsiteUpdate(w);
                                }
                                else
                                {
                                    // Declining calls RefreshEdit, which drops the pending toggle
                                    // and redraws the cell from its stored value.
                                    dgWebsites.RefreshEdit();
                                }
                            }
                            else
                            {
                                // Unchecking skip collection asks first, then recomputes DirectQue
                                // from both option cells.
                                if (MessageBox.Show("Are you sure you want this website to disable the visitor information collection window?\r\nBy disabling the collection window, visitors will be able to enter optional information.", "Skip Visitor Information Collection?", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    dgWebsites.Rows[e.RowIndex].Cells[5].Value = false;
                                    oWebsite w = GetWebsiteFromArray(Convert.ToInt32(dgWebsites.Rows[e.RowIndex].Cells[0].Value));
                                    w.UpdateType = ObjectUpdateType.Update;
                                    // Cell 5 was just set to false, so the result depends on cell
                                    // 6: unchecked gives 0 and checked gives 2; while the two stay
                                    // exclusive this yields 0.
                                    w.DirectQue = (!Convert.ToBoolean(dgWebsites.Rows[e.RowIndex].Cells[6].Value) && !Convert.ToBoolean(dgWebsites.Rows[e.RowIndex].Cells[5].Value)) ? 0 : 2;
                                    _frmParent.MainForm.CS_AGSXMPP_Client.WebsiteUpdate(w);
                                }
                                else
                                {
                                    dgWebsites.RefreshEdit();
                                }
                            }
                            break;
                        case 6:
                            if (!Convert.ToBoolean(dgWebsites.Rows[e.RowIndex].Cells[6].Value))
                            {
                                if (MessageBox.Show("Are you sure to want select the Force Department window option for the website?\r\nBy selecting Force Department option, visitors will be forced to select a department.", "Force Department Selection", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    // Checking force department clears skip collection and sets
                                    // DirectQue to 2, a value that Load reads as force department.
                                    dgWebsites.Rows[e.RowIndex].Cells[6].Value = true;
                                    dgWebsites.Rows[e.RowIndex].Cells[5].Value = false;
                                    oWebsite w = GetWebsiteFromArray(Convert.ToInt32(dgWebsites.Rows[e.RowIndex].Cells[0].Value));
                                    w.UpdateType = ObjectUpdateType.Update;
                                    w.DirectQue = 2;
                                    _frmParent.MainForm.CS_AGSXMPP_Client.WebsiteUpdate(w);
                                }
                                else
                                {
                                    dgWebsites.RefreshEdit();
                                }
                            }
                            else
                            {
                                // Unchecking force department is confirmed the same way and then
                                // recomputes DirectQue from both cells.
                                if (MessageBox.Show("Are You sure to want deselect the Force Department option from this website?\r\nBy deselecting Force Department option, the department selection is not mandatory for the visitors.", "Force Department Selection", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    dgWebsites.Rows[e.RowIndex].Cells[6].Value = false;
                                    oWebsite w = GetWebsiteFromArray(Convert.ToInt32(dgWebsites.Rows[e.RowIndex].Cells[0].Value));
                                    w.UpdateType = ObjectUpdateType.Update;
                                    // This mirrors the skip-collection case: cell 6 is now false,
                                    // so the result is 0 unless cell 5 is checked, which gives 1.
                                    w.DirectQue = (!Convert.ToBoolean(dgWebsites.Rows[e.RowIndex].Cells[6].Value) && !Convert.ToBoolean(dgWebsites.Rows[e.RowIndex].Cells[5].Value)) ? 0 : 1;
                                    _frmParent.MainForm.CS_AGSXMPP_Client.WebsiteUpdate(w);
                                }
                                else
                                {
                                    dgWebsites.RefreshEdit();
                                }
                            }
                            break;

                        case 7:
                            // Email collection is a plain flag: checking sends RequireInfo 1 and
                            // unchecking sends 0, each after a confirmation.
                            if (!Convert.ToBoolean(dgWebsites.Rows[e.RowIndex].Cells[7].Value))
                            {
                                if (MessageBox.Show("Are you sure you want this website to force the visitor email collection?\r\nBy forcing email collection visitors must enter an email before starting a chat.", "Visitor Email Collection?", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    dgWebsites.Rows[e.RowIndex].Cells[7].Value = true;
                                    oWebsite w = GetWebsiteFromArray(Convert.ToInt32(dgWebsites.Rows[e.RowIndex].Cells[0].Value));
                                    w.UpdateType = ObjectUpdateType.Update;
                                    w.RequireInfo = 1;
                                    _frmParent.MainForm.CS_AGSXMPP_Client.WebsiteUpdate(w);
                                }
                            }
                            else
                            {
                                if (MessageBox.Show("Are you sure you want this website to disable visitor email collection?\r\nBy disabling email collection visitors do not need to enter an email before starting a chat.", "Visitor Email Collection?", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    dgWebsites.Rows[e.RowIndex].Cells[7].Value = false;
                                    oWebsite w = GetWebsiteFromArray(Convert.ToInt32(dgWebsites.Rows[e.RowIndex].Cells[0].Value));
                                    w.UpdateType = ObjectUpdateType.Update;
                                    w.RequireInfo = 0;
                                    _frmParent.MainForm.CS_AGSXMPP_Client.WebsiteUpdate(w);
                                }
                            }
                            break;
                        case 8:
                            // Captcha works like the email flag: RequireCaptcha is 1 when checked
                            // and 0 when cleared, and the change is sent through WebsiteUpdate.
                            if (!Convert.ToBoolean(dgWebsites.Rows[e.RowIndex].Cells[8].Value))
                            {
                                if (MessageBox.Show("Are you sure you want this website to force a captcha protection?\r\nBy enabling captcha protection web visitors must enter unique characters before starting chat.", "Captcha Protection?", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    dgWebsites.Rows[e.RowIndex].Cells[8].Value = true;
                                    oWebsite w = GetWebsiteFromArray(Convert.ToInt32(dgWebsites.Rows[e.RowIndex].Cells[0].Value));
                                    w.UpdateType = ObjectUpdateType.Update;
                                    w.RequireCaptcha = 1;
                                    _frmParent.MainForm.CS_AGSXMPP_Client.WebsiteUpdate(w);
                                }
                            }
                            else
                            {
                                if (MessageBox.Show("Are you sure you want this website to disable captcha protection?\r\nBy disabling captcha protection web visitors do not need to enter unique characters before starting chat.", "Captcha Protection?", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    dgWebsites.Rows[e.RowIndex].Cells[8].Value = false;
                                    oWebsite w = GetWebsiteFromArray(Convert.ToInt32(dgWebsites.Rows[e.RowIndex].Cells[0].Value));
                                    w.UpdateType = ObjectUpdateType.Update;
                                    w.RequireCaptcha = 0;
                                    _frmParent.MainForm.CS_AGSXMPP_Client.WebsiteUpdate(w);
                                }
                            }
                            break;
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Searches the parent's website list in order for the first site whose ID matches and
        /// returns null when none does. The returned object is the list's own entry, so callers
        /// that change it also change the shared list.
        /// </summary>
        private oWebsite GetWebsiteFromArray(int website_id)
        {
            oWebsite website;
            oWebsite site;


            foreach (oWebsite site_loopVariable in _frmParent._WebsiteList)
            {
                site = site_loopVariable;
                // IDs are compared as integers; if the list holds duplicates, the first match is
                // returned.
                if ((site.ID == website_id))
                {
                    website = site;
                    return website;
                }
            }
            return null;
        }

        /// <summary>
        /// Branding text: the short form appears in the delete warning. Both fields start empty and
        /// are set during construction.
        /// </summary>
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";

        /// <summary>
        /// Picks the short and long branding strings from the configured affiliate ID; each listed
        /// ID has its own pair.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            switch (Settings.PrivateAffilaiteID)
            {
                case "ALRIDEX":
                    _ShortCompanyText = "Ringback Desk";
                    _LongCompanyText = "Ringback Desk";
                    break;
                case "CS-BBBF74":
                    _ShortCompanyText = "Polyglot Talk";
                    _LongCompanyText = "Polyglot Works Ltd";
                    break;
                case "CS-CRFL":
                    _ShortCompanyText = "Shopfront Talk ";
                    _LongCompanyText = "Shopfront Suite";
                    break;
                case "CS-EB26C0":
                    _ShortCompanyText = "Tongueline Talk";
                    _LongCompanyText = "Tongueline";
                    break;
                case "SELSANOR":
                    _ShortCompanyText = "Relaypoint";
                    _LongCompanyText = "Relaypoint Systems Corp.";
                    break;
                case "CS-DD81D6":
                    _ShortCompanyText = "Webhold Talk";
                    _LongCompanyText = "Webhold Group";
                    break;
                // Used for any affiliate ID not listed above.
                default:
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    break;
            }
        }

        /// <summary>
        /// Its signature matches CS_AGSXMPP_Client_AddWebsite, so the handler can wrap itself in
        /// this delegate and pass it to Invoke.
        /// </summary>
        private delegate void dgCS_AGSXMPP_Client_AddWebsite(oWebsite Website);
    }
}
