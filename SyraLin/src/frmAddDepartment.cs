/*
 * Dialog that collects a department's name, email, info, website and hidden flag and sends it as
 * an Add update through the main form's client. Each constructor subscribes to the client's
 * website replies and then asks for the site list. Replies are moved onto the UI thread and
 * appended to _WebsiteList and the combo box in the same order, so a combo index is also a list
 * index. Finish builds the oDepartment, sends it, tells whichever parent opened the form and
 * closes. Closing removes the subscription.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Crownwood.DotNetMagic.Forms;
using CSAPIOBJRef.APIObjects;
using SyraLin.ClientAPI;
using SyraLin.UserControls.FOD_Controls;

namespace SyraLin
{
    public partial class frmAddDepartment : DotNetMagicForm
    {
        /// <summary>
        /// Only one of these two parents is set, and which one depends on the constructor used. The
        /// Finish handler checks _ParentForm first.
        /// </summary>
        private Office2007RibbonForm _ParentForm;
        private ctrlDepartmentManager _ParentControl;
        private frmMainhWnd _MainForm;
        /// <summary>
        /// Runs parallel to cbWebsitesAddDepartment.Items, and the Finish handler resolves the
        /// selected index against this list.
        /// </summary>
        private ArrayList _WebsiteList = new ArrayList();
        /// <summary>
        /// Used to call the reply handler again on the UI thread.
        /// </summary>
        public delegate void dgCS_AGSXMPP_Client_GetWebsitesForEditors(CSAPIOBJRef.APIObjects.oWebsite Website);
        public frmAddDepartment(Office2007RibbonForm _Parent, frmMainhWnd frmMainhRef)
        {
            InitializeComponent();
            _ParentForm = _Parent;
            _MainForm = frmMainhRef;
            wizardAddNewWebsite.FinishButtonClick += new System.ComponentModel.CancelEventHandler(wizardAddNewWebsite_FinishButtonClick);
            // The handler is attached before the request is sent, so replies that arrive early are
            // still caught. Websites must hold at least one oWebsite, because the request uses the
            // ParentSiteID of entry 0.
            _MainForm.CS_AGSXMPP_Client.GetWebsitesForEditors += new SyraLin.ClientAPI.ClientP.dgGetWebsitesForEditors(CS_AGSXMPP_Client_GetWebsitesForEditors);
            _MainForm.CS_AGSXMPP_Client.GetAllWebsites(((oWebsite)_MainForm.CS_AGSXMPP_Client.Websites[0]).ParentSiteID);
        }
        public frmAddDepartment(ctrlDepartmentManager _Parent, frmMainhWnd frmMainhRef)
        {
            InitializeComponent();
            _ParentControl = _Parent;
            _MainForm = frmMainhRef;
            wizardAddNewWebsite.FinishButtonClick += new System.ComponentModel.CancelEventHandler(wizardAddNewWebsite_FinishButtonClick);
            _MainForm.CS_AGSXMPP_Client.GetWebsitesForEditors += new SyraLin.ClientAPI.ClientP.dgGetWebsitesForEditors(CS_AGSXMPP_Client_GetWebsitesForEditors);
            _MainForm.CS_AGSXMPP_Client.GetAllWebsites(((oWebsite)_MainForm.CS_AGSXMPP_Client.Websites[0]).ParentSiteID);
        }
        private void frmAddDepartment_Load(object sender, EventArgs e)
        {
            
        }

        // A closed form's handler would throw on the next reply and cut off the client's later handlers.
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _MainForm.CS_AGSXMPP_Client.GetWebsitesForEditors -= CS_AGSXMPP_Client_GetWebsitesForEditors;
            base.OnFormClosed(e);
        }
        
        
        private void CS_AGSXMPP_Client_GetWebsitesForEditors(CSAPIOBJRef.APIObjects.oWebsite Website)
        {
            // The reply can come on a client thread. Invoke blocks that thread until the handler
            // has run again on the UI thread.
            if (cbWebsitesAddDepartment.InvokeRequired == true)
            {
                dgCS_AGSXMPP_Client_GetWebsitesForEditors d = new dgCS_AGSXMPP_Client_GetWebsitesForEditors(CS_AGSXMPP_Client_GetWebsitesForEditors);
                this.Invoke(d, new object[] { Website });
            }
            else
            {
                _WebsiteList.Add(Website);
                cbWebsitesAddDepartment.Items.Add(Website.Domain);
                // The first website to arrive is selected automatically, so Finish has a valid
                // index once a single reply has come in.
                if (cbWebsitesAddDepartment.Items.Count == 1)
                {
                    cbWebsitesAddDepartment.SelectedIndex = 0;
                    cbWebsitesAddDepartment.Text = Website.Domain;
                }
            }
        }
        
        private void wizardAddNewWebsite_FinishButtonClick(object sender, CancelEventArgs e)
        {
            try
            {
                // A name made only of whitespace is rejected, but a valid name is stored
                // untrimmed.
                if (txtAddDepartmentName.Text.Trim().Length > 0)
                {
                    // The wizard is enabled again only in the catch, because a successful add
                    // closes the form.
                    wizardAddNewWebsite.Enabled = false;
                    oDepartment _Department = new oDepartment();
                    _Department.Name = txtAddDepartmentName.Text;
                    _Department.Email = txtAddDepartmentEmail.Text;
                    _Department.Info = txtAddDepartmentInfo.Text;
                    _Department.UpdateType = CSAPIOBJRef.ObjectUpdateType.Add;
                    // If no website has arrived yet, SelectedIndex is -1 and this throws; the
                    // catch below then shows a message and the form stays open with the wizard
                    // enabled again.
                    _Department.WebsiteID = ((oWebsite)(_WebsiteList[cbWebsitesAddDepartment.SelectedIndex])).ID;
                    // The checkbox is inverted: a checked Hide sends DepartmentEnabled as false.
                    if (chkDeptHide.Checked == true)
                    {
                        _Department.DepartmentEnabled = false;
                    }
                    else
                    {
                        _Department.DepartmentEnabled = true;
                    }
                    _MainForm.CS_AGSXMPP_Client.DepartmentUpdate(_Department);

                    txtAddDepartmentEmail.Text="";
                    txtAddDepartmentInfo.Text="";
                    txtAddDepartmentName.Text="";

                    // The form parent is notified only when its runtime type is exactly
                    // frmFeatureContainer. A subclass or any other ribbon form gets no call.
                    if (_ParentForm != null)
                    {
                        if (_ParentForm.GetType() == typeof(frmFeatureContainer))
                        {
                            ((frmFeatureContainer)_ParentForm).AddNewDepartment();
                        }
                    }
                    else if (_ParentControl != null)
                    {
                        _ParentControl.AddNewDepartment();
                    }
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Before adding this department it is required that you provide it name.", "Missing Department Name");
                    txtAddDepartmentName.Focus();
                }
            }
            catch (Exception ex)
            {
                wizardAddNewWebsite.Enabled = true;
                MessageBox.Show("The department could not be added: " + ex.Message, "Add Department");
            }
            
        }
        
        private void btnCancelAddingOperator_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
