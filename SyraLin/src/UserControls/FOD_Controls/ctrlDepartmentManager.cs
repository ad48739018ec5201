/*
 * Shows the departments of one chosen website in a grid and lets the user edit, hide, delete or
 * add them through the chat client held by the parent form. On load it subscribes to the client's
 * add, remove and update events and fills the website combo box in the same order as the parent's
 * website list, so a combo index doubles as an index into that list. Selecting a row copies the
 * department into the edit tab. The update and delete actions change the department object kept in
 * the row's Tag and send it to the client, then rebuild the grid from the client's department
 * list. Client events can arrive off the UI thread, so the add and remove handlers marshal
 * themselves onto it before touching the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;

namespace SyraLin.UserControls.FOD_Controls
{
    public partial class ctrlDepartmentManager : System.Windows.Forms.UserControl
    {
        #region "Declarations"

        /// <summary>
        /// Kept from the constructor; nothing in the shown methods reads it.
        /// </summary>
        private oFeatureOnDemand _FOD = null;
        /// <summary>
        /// Source of the client, the website list and the department list; it must be non-null
        /// before Load fires, since Load dereferences it at once.
        /// </summary>
        private frmFeatureContainer _frmParent = null;

        /// <summary>
        /// When true, the next RowEnter only clears it and shows the edit tab instead of copying
        /// that row into the editor.
        /// </summary>
        private bool _userAddedDept = false;
        private System.Drawing.Icon _CompanyIcon = null;
        #endregion

        #region "Private Labling"
        /// <summary>
        /// Filled by HandlePrivateLabeling from the affiliate setting, as are _LongCompanyText and
        /// _CompanyIcon.
        /// </summary>
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";
        #endregion

        #region "Construct/Destruct"
        public ctrlDepartmentManager(oFeatureOnDemand fod, frmFeatureContainer parent)
        {
            InitializeComponent();
            // Runs after InitializeComponent and before the parent is stored, so it may only set
            // the labeling fields.
            HandlePrivateLabeling();    // create labels based upon syralin or sub-brand
            _FOD = fod;
            _frmParent = parent;      
        }
        #endregion

        #region "Events"
        private void ctrlDepartmentManager_Load(object sender, EventArgs e)
        {
            // Each handler is added once per Load; the Disposed handler below removes all three,
            // so the client does not keep calling into a disposed control.
            _frmParent.MainForm.CS_AGSXMPP_Client.AddDepartment += new ClientAPI.ClientP.dgAddDepartment(CS_AGSXMPP_Client_AddDepartment);
            _frmParent.MainForm.CS_AGSXMPP_Client.RemoveDepartment += new ClientAPI.ClientP.dgRemoveDepartment(CS_AGSXMPP_Client_RemoveDepartment);
            _frmParent.MainForm.CS_AGSXMPP_Client.UpdateDepartment += new ClientAPI.ClientP.dgUpdateDepartment(CS_AGSXMPP_Client_UpdateDepartment);
            // Captured in a local so the Disposed handler can unsubscribe without going through
            // _frmParent again.
            ClientAPI.ClientP client = _frmParent.MainForm.CS_AGSXMPP_Client;
            Disposed += delegate { client.AddDepartment -= CS_AGSXMPP_Client_AddDepartment; client.RemoveDepartment -= CS_AGSXMPP_Client_RemoveDepartment; client.UpdateDepartment -= CS_AGSXMPP_Client_UpdateDepartment; };

            ///// load websites                      
            foreach (oWebsite website in _frmParent._WebsiteList)
            {
                // Items are added in _WebsiteList order; LoadDepartments and LoadEditorDepartments
                // rely on this to map SelectedIndex back to an oWebsite.
                cbWebsitesUpdateDepartment.Items.Add(website.Domain);
                // True only right after the first website is added, so the grid is filled once,
                // for the first website; an empty website list leaves the combo and grid empty.
                if (cbWebsitesUpdateDepartment.Items.Count == 1)
                {
                    cbWebsitesUpdateDepartment.SelectedIndex = 0;
                    LoadDepartments();
                }
            }
        }

        #region "Tab Control"

        /// <summary>
        /// Subscribed but empty: updates raised by the client do not change the grid.
        /// </summary>
        private void CS_AGSXMPP_Client_UpdateDepartment(oDepartment Department)
        {
        }

        private delegate void dgCS_AGSXMPP_Client_RemoveDepartment(oDepartment Department);
        /// <summary>
        /// Finds the row whose hidden ID cell (column 0) equals Department.ID and removes it.
        /// </summary>
        private void CS_AGSXMPP_Client_RemoveDepartment(oDepartment Department)
        {
            // Client callbacks may come from another thread; Invoke re-enters this method on the
            // UI thread and blocks until it is done.
            if (dgDepartments.InvokeRequired == true)
            {
                dgCS_AGSXMPP_Client_RemoveDepartment d = new dgCS_AGSXMPP_Client_RemoveDepartment(CS_AGSXMPP_Client_RemoveDepartment);
                this.Invoke(d, new object[] { Department });
            }
            else
            {
                foreach (DataGridViewRow row in dgDepartments.Rows)
                {
                    if (Convert.ToInt32(((DataGridViewTextBoxCell)row.Cells[0]).Value) == Department.ID)
                    {
                        dgDepartments.Rows.Remove(row);
                        dgDepartments.Refresh();
                        // Stops after the first match; removing a row and then going on with the
                        // foreach would change the collection it is looping over.
                        break;
                    }
                }
            }
        }

        private delegate void dgCS_AGSXMPP_Client_AddDepartment(oDepartment Department);
        /// <summary>
        /// Appends a row in the same column layout as LoadDepartments: 0 ID with the department in
        /// Tag, 1 and 2 image tooltips, 3 name, 4 website domain with the oWebsite in Tag, 5 the
        /// enabled flag.
        /// </summary>
        private void CS_AGSXMPP_Client_AddDepartment(oDepartment Department)
        {
            if (dgDepartments.InvokeRequired == true)
            {
                dgCS_AGSXMPP_Client_AddDepartment d = new dgCS_AGSXMPP_Client_AddDepartment(CS_AGSXMPP_Client_AddDepartment);
                this.Invoke(d, new object[] { Department });
            }
            else
            {
                dgDepartments.Refresh();
                dgDepartments.Rows.Add(new DataGridViewRow());

                ((DataGridViewTextBoxCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[0]).Value = Department.ID;
                ((DataGridViewTextBoxCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[0]).Tag = Department;

                ((DataGridViewImageCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[1]).ToolTipText = "Edit Department: " + Department.Name;
                ((DataGridViewImageCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[2]).ToolTipText = "Delete Department: " + Department.Name;
                ((DataGridViewTextBoxCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[3]).Value = Department.Name;

                // Looks up the domain in the client's website list, not in the parent's, and adds
                // the row whatever website the combo shows; if no ID matches, cell 4 keeps no
                // value and no Tag.
                foreach (oWebsite curWebsite in _frmParent.MainForm.CS_AGSXMPP_Client.Websites)
                {
                    if (curWebsite.ID == Department.WebsiteID)
                    {
                        ((DataGridViewTextBoxCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[4]).Value = curWebsite.Domain;
                        ((DataGridViewTextBoxCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[4]).Tag = curWebsite;
                    }
                }
                ((DataGridViewTextBoxCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[5]).Value = Department.DepartmentEnabled;
                dgDepartments.Refresh();
            }
        }

        /// <summary>
        /// Same as LoadDepartments except that departments come from the parent's _DepartmentList;
        /// used when the user commits a new website in the combo.
        /// </summary>
        public void LoadEditorDepartments()
        {
            dgDepartments.Rows.Clear();

            try
            {
                // Any exception, such as SelectedIndex being -1 when nothing is selected, is
                // swallowed by the empty catch, leaving the grid as far as it got.
                ArrayList Departments = _frmParent._DepartmentList;
                foreach (oDepartment curDept in Departments)
                {
                    // Keeps only departments of the selected website; e.g. with SelectedIndex 1,
                    // only departments whose WebsiteID equals _WebsiteList[1].ID are shown.
                    if (curDept.WebsiteID == ((oWebsite)_frmParent._WebsiteList[cbWebsitesUpdateDepartment.SelectedIndex]).ID)
                    {
                        //Add Department Entry To grid
                        dgDepartments.Rows.Add(new DataGridViewRow());

                        ((DataGridViewTextBoxCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[0]).Value = curDept.ID;
                        ((DataGridViewTextBoxCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[0]).Tag = curDept;

                        ((DataGridViewImageCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[1]).ToolTipText = "Edit Department: " + curDept.Name + ", For Site: " + ((oWebsite)_frmParent._WebsiteList[cbWebsitesUpdateDepartment.SelectedIndex]).Domain;
                        ((DataGridViewImageCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[2]).ToolTipText = "Delete Department: " + curDept.Name + ", For Site: " + ((oWebsite)_frmParent._WebsiteList[cbWebsitesUpdateDepartment.SelectedIndex]).Domain;
                        ((DataGridViewTextBoxCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[3]).Value = curDept.Name;
                        ((DataGridViewTextBoxCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[4]).Value = ((oWebsite)_frmParent._WebsiteList[cbWebsitesUpdateDepartment.SelectedIndex]).Domain;
                        ((DataGridViewTextBoxCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[4]).Tag = (oWebsite)_frmParent._WebsiteList[cbWebsitesUpdateDepartment.SelectedIndex];
                        ((DataGridViewTextBoxCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[5]).Value = curDept.DepartmentEnabled;
                        dgDepartments.Refresh();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the grid from the client's current department list for the selected website; it
        /// is the refresh used after Load, update and delete.
        /// </summary>
        public void LoadDepartments()
        {
            // Clearing first means every call starts from an empty grid, so repeated calls don't
            // duplicate rows.
            dgDepartments.Rows.Clear();

            try
            {
                // Reads the live list on the client, so changes sent through DepartmentUpdate show
                // up here only once that list has them.
                ArrayList Departments = _frmParent.MainForm.CS_AGSXMPP_Client.Departments;
                foreach (oDepartment curDept in Departments)
                {
                    if (curDept.WebsiteID == ((oWebsite)_frmParent._WebsiteList[cbWebsitesUpdateDepartment.SelectedIndex]).ID)
                    {
                        //Add Department Entry To grid
                        dgDepartments.Rows.Add(new DataGridViewRow());

                        ((DataGridViewTextBoxCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[0]).Value = curDept.ID;
                        ((DataGridViewTextBoxCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[0]).Tag = curDept;

                        ((DataGridViewImageCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[1]).ToolTipText = "Edit Department: " + curDept.Name + ", For Site: " + ((oWebsite)_frmParent._WebsiteList[cbWebsitesUpdateDepartment.SelectedIndex]).Domain;
                        ((DataGridViewImageCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[2]).ToolTipText = "Delete Department: " + curDept.Name + ", For Site: " + ((oWebsite)_frmParent._WebsiteList[cbWebsitesUpdateDepartment.SelectedIndex]).Domain;
                        ((DataGridViewTextBoxCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[3]).Value = curDept.Name;
                        ((DataGridViewTextBoxCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[4]).Value = ((oWebsite)_frmParent._WebsiteList[cbWebsitesUpdateDepartment.SelectedIndex]).Domain;
                        ((DataGridViewTextBoxCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[4]).Tag = (oWebsite)_frmParent._WebsiteList[cbWebsitesUpdateDepartment.SelectedIndex];
                        ((DataGridViewTextBoxCell)dgDepartments.Rows[dgDepartments.Rows.Count - 1].Cells[5]).Value = curDept.DepartmentEnabled;
                        dgDepartments.Refresh();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Fires when a row becomes current, including rows made current by the grid while it is
        /// being filled.
        /// </summary>
        private void dgDepartments_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (_userAddedDept)
                {
                    // One-shot flag: it is reset here so only a single RowEnter is skipped.
                    _userAddedDept = false;
                    tabDepartmentManager.SelectedIndex = 0;
                }
                else
                {
                    // The department object is taken from the hidden column 0 Tag; edits later go
                    // back through the same object.
                    oDepartment dept = (oDepartment)((DataGridViewTextBoxCell)dgDepartments.Rows[e.RowIndex].Cells[0]).Tag;

                    txtDepartmentUpdateName.Text = dept.Name;
                    txtDepartmentUpdateEmail.Text = dept.Email;
                    txtDepartmentUpdateInfo.Text = dept.Info;
                    // Shows the row's website in the combo by matching text; a row with no Tag in
                    // cell 4 throws here and the catch leaves the editor partly filled.
                    cbWebsitesUpdateDepartment.Text = ((oWebsite)((DataGridViewTextBoxCell)dgDepartments.Rows[e.RowIndex].Cells[4]).Tag).Domain;
                    // hide checkbox
                    if (dept.DepartmentEnabled)
                    {
                        // The check box is the inverse of DepartmentEnabled: an enabled department
                        // shows as not hidden.
                        chkHideDepartment.Checked = false;
                    }
                    else
                    {
                        chkHideDepartment.Checked = true;
                    }

                    // Update stays disabled from design time until the first row has been loaded
                    // into the editor.
                    btnUpdateDepartment.Enabled = true;
                    tabDepartmentManager.SelectedIndex = 0;
                }
            }
            catch { }
        }

        private void dgDepartments_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column 2 is the delete image column; clicks on the edit image (column 1) or text
                // cells do nothing here.
                if (e.ColumnIndex == 2)
                {
                    if (MessageBox.Show("Are you sure you want to delete this department?\r\nAll operators assigned to this department will no longer be associated with a department.", "Delete Department", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        oDepartment dept = (oDepartment)((DataGridViewTextBoxCell)dgDepartments.Rows[e.RowIndex].Cells[0]).Tag;
                        // Delete is sent as an update with UpdateType DELETE on the same object
                        // that the row holds.
                        dept.UpdateType = ObjectUpdateType.DELETE;
                        _frmParent.MainForm.CS_AGSXMPP_Client.DepartmentUpdate(dept);

                        txtDepartmentUpdateEmail.Text = "";
                        txtDepartmentUpdateInfo.Text = "";
                        txtDepartmentUpdateName.Text = "";
                    }
                    // Runs whether the user chose Yes or No, so any delete click rebuilds the
                    // grid.
                    LoadDepartments();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Error deleting department. Please try again later.");
            }
        }

        private void btnUpdateDepartment_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbWebsitesUpdateDepartment.SelectedItem == null)
                { return; }

                // Indexing SelectedRows with no row selected throws rather than returning null;
                // the catch below then just restores the button.
                if (dgDepartments.SelectedRows[0] == null)
                { return; }

                // Only a name is required; email and info may be empty, and the name is sent
                // untrimmed.
                if (txtDepartmentUpdateName.Text.Trim().Length <= 0)
                {
                    MessageBox.Show("Before updating this department it is required that you provide it name.", "Missing Department Name");
                    txtDepartmentUpdateName.Focus();
                    return;
                }
                else
                {
                    // Disabled during the send so the same change is not sent twice; the catch
                    // restores it if any step fails.
                    btnUpdateDepartment.Enabled = false;
                    btnUpdateDepartment.Text = "Updating...";

                    // Changes are written into the row's own oDepartment before sending, so that
                    // object holds the new values even if the send fails.
                    oDepartment dept = (oDepartment)((DataGridViewTextBoxCell)dgDepartments.SelectedRows[0].Cells[0]).Tag;
                    dept.Name = txtDepartmentUpdateName.Text;
                    dept.Info = txtDepartmentUpdateInfo.Text;
                    dept.Email = txtDepartmentUpdateEmail.Text;
                    dept.UpdateType = ObjectUpdateType.UPDATE;
                    // hide checkbox
                    if (chkHideDepartment.Checked)
                    {
                        dept.DepartmentEnabled = false;
                    }
                    else
                    {
                        dept.DepartmentEnabled = true;
                    }
                    
                    _frmParent.MainForm.CS_AGSXMPP_Client.DepartmentUpdate(dept);

                    // Rebuilds the grid, which moves the current row and fires RowEnter, refilling
                    // the editor from the first row of the new grid.
                    LoadDepartments();
                    btnUpdateDepartment.Enabled = true;
                    btnUpdateDepartment.Text = "Update";
                }
            }
            catch
            {
                btnUpdateDepartment.Enabled = true;
                btnUpdateDepartment.Text = "Update";
            }
        }

        /// <summary>
        /// Selecting the second tab ("New Department") is turned into a command: the edit tab is
        /// reselected and the add dialog opens.
        /// </summary>
        private void tabDepartmentManager_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                bool isCreateDept = false;
                if (tabDepartmentManager.SelectedIndex > 0)
                { isCreateDept = true; }
                // Setting SelectedTab fires this handler again with index 0; that nested call
                // finds nothing to create and returns before the dialog is shown here.
                tabDepartmentManager.SelectedTab = tabEditDepartment;

                // popup new dept form
                if (isCreateDept)
                { CreateNewDepartment(); }
            }
            catch
            {
            }
        }

        public void CreateNewDepartment()
        {
            try
            {
                // The dialog gets this control so it can call back into AddNewDepartment;
                // ShowDialog blocks until it closes.
                frmAddDepartment frmAddDept = new frmAddDepartment(this, _frmParent.MainForm);
                frmAddDept.ShowDialog();
            }
            catch { }
        }

        public void AddNewDepartment()
        {
            // Passes the request on to the parent form, which owns the department creation.
            _frmParent.AddNewDepartment();
        }

        #endregion

        private void cbWebsitesUpdateDepartment_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Fires only on a user choice, not when SelectedIndex is set in code, so Load's own
            // selection does not trigger it.
            LoadEditorDepartments();
        }
        #endregion

        #region "Private Labeling"
        private void HandlePrivateLabeling()
        {
            // Picks the product texts and icon from the affiliate setting; any value not listed
            // falls back to the default labeling.
            switch (Settings.PrivateAffilaiteID)
            {
                case "CLICKFORACALLCHAT":
                    _ShortCompanyText = "Brightline Talk";
                    _LongCompanyText = "Brightline Talk";
                    _CompanyIcon = SyraLin.Properties.Resources.garvevel;
                    break;
                case "CS-BBBF74":
                    _ShortCompanyText = "Orbis Messenger";
                    _LongCompanyText = "Orbis Linguistics, LLC";
                    _CompanyIcon = SyraLin.Properties.Resources.eldeliaLogo;
                    break;
                case "CS-CRFL":
                    _ShortCompanyText = "Vantor Messenger ";
                    _LongCompanyText = "Vantor Commerce";
                    _CompanyIcon = SyraLin.Properties.Resources.cre;
                    break;
                case "CS-EB26C0":
                    _ShortCompanyText = "Tessaly Messenger";
                    _LongCompanyText = "Tessaly";
                    _CompanyIcon = SyraLin.Properties.Resources._talleRa;
                    break;
                case "SELSANOR":
                    _ShortCompanyText = "SelsaNor";
                    _LongCompanyText = "SelsaNor Technologies, Inc.";
                    _CompanyIcon = SyraLin.Properties.Resources.selsanor;
                    break;
                case "CS-DD81D6":
                    _ShortCompanyText = "SolvaBex Messenger";
                    _LongCompanyText = "Kestrel Hosting";
                    _CompanyIcon = SyraLin.Properties.Resources.solvabexIconV2;
                    break;
                default:
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    _CompanyIcon = SyraLin.Properties.Resources.ico_syralin;
                    break;
            }
        }
        #endregion
    }
}
