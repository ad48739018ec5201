/*
 * Manages the operator list of a chat account and a per-operator editor, and keeps a
 * feature-on-demand seat count in step with adds and deletes. The client object of the host's main
 * form pushes operator add and remove events, which are moved onto the UI thread and reconcile the
 * left-hand operator tree. Clicking a node fills the General, Websites and Departments tabs, and
 * Save turns those tabs into an update sent back through the same client. The Websites and
 * Departments tabs each hide their tree behind a purchase panel until the matching feature is
 * active. The trial and buy buttons on those panels send feature updates, then refresh both the
 * panel and the host's buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevComponents.DotNetBar;
using Crownwood.DotNetMagic.Controls;
using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;
using System.Collections.Generic;
namespace SyraLin.UserControls.FOD_Controls
{
    public partial class ctrlOperatorManager : UserControl
    {
        #region Private Variables
        /// <summary>
        /// Web service proxy used only to send the optional welcome email after an operator is
        /// created; its completion event is wired in the constructor.
        /// </summary>
        private SyraLin.syralin.accountservices.Index _AccountServices;
        /// <summary>
        /// Held true while LoadOperatorDetails fills the editor, so the programmatic change of the
        /// name box is not counted as a user edit.
        /// </summary>
        private bool skipChange = false;
        /// <summary>
        /// Set by user edits to the name box or the streaming checkbox, and cleared at the end of
        /// every save attempt.
        /// </summary>
        private bool isEditing = false;
        /// <summary>
        /// Tooltip host for the delete toolbar item; its Source records which sender currently owns
        /// the tooltip, so repeated mouse moves do not reopen it.
        /// </summary>
        private SuperToolTipProviderEX ToolTipProvider = new SuperToolTipProviderEX();
        private int _rowIndex = -1;
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";
        #endregion
        #region Public Variables
        /// <summary>
        /// Feature record whose FODValue carries the operator seat count; IncreaseOperatorSeats and
        /// DecreaseOperatorSeats overwrite it with a new total and push it to the server.
        /// </summary>
        private oFeatureOnDemand _FOD;
        /// <summary>
        /// Host form; supplies the main form with its client and login data, plus the website and
        /// department lists used to build the editor trees.
        /// </summary>
        private frmFeatureContainer _frmParent;
        private int _UserOwnerID;
        /// <summary>
        /// One-shot flag: when true, the next AddOperator event is treated as the answer to this
        /// account's own add request rather than an operator pushed from elsewhere.
        /// </summary>
        private bool _added_operator = false;
        /// <summary>
        /// One-shot flag raised by btnDeleteOperator_Click so that only the matching RemoveOperator
        /// event triggers a full reload of the tree.
        /// </summary>
        private bool _operator_removed = false; 
        #endregion
        #region Initialization
        /// <summary>
        /// Public so another component can arm the add flag before an add request; the add and
        /// remove handlers both clear it.
        /// </summary>
        public bool OperatorAdded
        {
            get
            {
                return _added_operator;
            }
            set
            {
                _added_operator = value;
            }
        }
        /// <summary>
        /// The host's MainForm must already hold its client object, because events are subscribed
        /// on it before InitializeComponent creates the controls.
        /// </summary>
        public ctrlOperatorManager(oFeatureOnDemand fod, frmFeatureContainer parent)
        {
            _FOD = fod;
            _frmParent = parent;
            // Five client events are subscribed here and the Disposed handler below removes the
            // same five; a handler added to this list needs a matching removal there, or the
            // client keeps calling into a disposed control.
            _frmParent.MainForm.CS_AGSXMPP_Client.AddOperator += new ClientAPI.ClientP.dgAddOperator(CS_AGSXMPP_Client_AddOperator);
            _frmParent.MainForm.CS_AGSXMPP_Client.RemoveOperator += new ClientAPI.ClientP.dgRemoveOperator(CS_AGSXMPP_Client_RemoveOperator);
            _frmParent.MainForm.CS_AGSXMPP_Client.EditingOperatorStatus += new ClientAPI.ClientP.dgEditingOperatorStatus(CS_AGSXMPP_Client_EditingOperatorStatus);
            _frmParent.MainForm.CS_AGSXMPP_Client.GetWebsitesForEditors += new ClientAPI.ClientP.dgGetWebsitesForEditors(CS_AGSXMPP_Client_GetWebsitesForEditors);
            _frmParent.MainForm.CS_AGSXMPP_Client.GetDepartmentsForEditors += new ClientAPI.ClientP.dgGetDepartmentsForEditors(CS_AGSXMPP_Client_GetDepartmentsForEditors);
            // Captured in a local so the unsubscribe lambda does not have to reach back through
            // _frmParent when it runs.
            ClientAPI.ClientP client = _frmParent.MainForm.CS_AGSXMPP_Client;
            Disposed += delegate { client.AddOperator -= CS_AGSXMPP_Client_AddOperator; client.RemoveOperator -= CS_AGSXMPP_Client_RemoveOperator; client.EditingOperatorStatus -= CS_AGSXMPP_Client_EditingOperatorStatus; client.GetWebsitesForEditors -= CS_AGSXMPP_Client_GetWebsitesForEditors; client.GetDepartmentsForEditors -= CS_AGSXMPP_Client_GetDepartmentsForEditors; };
            _AccountServices = new SyraLin.syralin.accountservices.Index();
            _AccountServices.SendEmailCompleted += new SyraLin.syralin.accountservices.SendEmailCompletedEventHandler(_AccountServices_SendEmailCompleted);
            InitializeComponent();
            // Picks the branding strings from the configured affiliate id.
            HandlePrivateLabeling();
            // A null seat value is replaced by "1" before any load or event handler reads it.
            if (_FOD.FODValue == null)
            {
                _FOD.FODValue = "1";
            }
        }
        #endregion
        #region Load Events and Update AGSXMPP Events
        /// <summary>
        /// Decides for the website feature and the department feature whether the purchase panel or
        /// the tree is in front, passing true so the price labels are filled when a panel shows. It
        /// then places each feature's description on its panel and fills the operator tree.
        /// </summary>
        private void ctrlOperatorManager_Load(object sender, EventArgs e)
        {
            EnableDisableWebsiteSupport(true);
            EnableDisableDeptmentManager(true);
            lblDepartmentText.Text = FeatureManager.GetFeature(2).Description;
            lblMultiSitesText.Text = FeatureManager.GetFeature(6).Description;
            LoadOperators();
        }
        /// <summary>
        /// Called by the client, possibly from a worker thread; in that case it re-enters itself on
        /// the UI thread through Invoke, which blocks the caller until the UI thread has run it.
        /// </summary>
        private void CS_AGSXMPP_Client_GetDepartmentsForEditors(oDepartment Department)
        {
            if (treeOperators.InvokeRequired)
            {
                dgCS_AGSXMPP_Client_GetDepartmentsForEditors c = new dgCS_AGSXMPP_Client_GetDepartmentsForEditors(CS_AGSXMPP_Client_GetDepartmentsForEditors);
                this.Invoke(c, new object[] { Department });
            }
        }
        /// <summary>
        /// Same marshalling pattern as the department handler, for website items.
        /// </summary>
        private void CS_AGSXMPP_Client_GetWebsitesForEditors(oWebsite Website)
        {
            if (treeOperators.InvokeRequired)
            {
                dgCS_AGSXMPP_Client_GetWebsitesForEditors c = new dgCS_AGSXMPP_Client_GetWebsitesForEditors(CS_AGSXMPP_Client_GetWebsitesForEditors);
                this.Invoke(c, new object[] { Website });
            }
        }
        /// <summary>
        /// Handles a removal reported by the client. On the UI thread it always clears the add
        /// flag, and reloads the whole tree only when _operator_removed was raised by this control;
        /// removals coming from elsewhere leave the tree unchanged.
        /// </summary>
        private void CS_AGSXMPP_Client_RemoveOperator(oOperator Operator)
        {
            try
            {
                if (treeOperators.InvokeRequired)
                {
                    dgOperatorRemoveOperator c = new dgOperatorRemoveOperator(CS_AGSXMPP_Client_RemoveOperator);
                    this.Invoke(c, new object[] { Operator });
                }
                else
                {
                    OperatorAdded = false;
                    if (_operator_removed)
                    {
                        _operator_removed = false;
                        LoadOperators();
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the flag is dropped so a stale true cannot cause a reload on a later,
                // unrelated removal.
                _operator_removed = false;
                ex.ToString();
            }
        }
        /// <summary>
        /// Handles an operator reported by the client. If the add flag is armed, the event answers
        /// this account's own add: the flag is consumed and, unless the ID is -1, the seat count is
        /// raised, the editor and tree are rebuilt, and a welcome email may be offered. Otherwise
        /// the operator is appended to the tree when its ID is positive and not already listed.
        /// </summary>
        private void CS_AGSXMPP_Client_AddOperator(oOperator Operator)
        {
            try
            {
                if (treeOperators.InvokeRequired)
                {
                    dgOperatorAddOperator c = new dgOperatorAddOperator(CS_AGSXMPP_Client_AddOperator);
                    this.Invoke(c, new object[] { Operator });
                }
                else
                {
                    if (OperatorAdded)
                    {
                        OperatorAdded = false;
                        // An ID of -1 skips the seat update, the reload and the email prompt.
                        if (Operator.ID != -1)
                        {
                            // The armed branch never adds a node itself, so the new operator is
                            // not in the tree yet and the seat total is the node count plus one.
                            // For example, three listed operators send a seat value of "4";
                            // ReloadEditorItems then rebuilds the tree from the client's list.
                            IncreaseOperatorSeats(treeOperators.Nodes.Count + 1);
                            ReloadEditorItems();
                            // The email prompt is offered only when no affiliate id is set or it
                            // is the default id; private-labelled builds skip it.
                            if (Settings.PrivateAffilaiteID == "" || Settings.PrivateAffilaiteID == "SYRALIN")
                            {
                                if (MessageBox.Show("Operator creation completed.\r\nWould you like to send an Alert Email to this operator?  When sending an Alert Email, an email will be sent to this operator informing of their new account.", "Send Alert Email", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    try
                                    {
                                        // Sent asynchronously; the result arrives in
                                        // _AccountServices_SendEmailCompleted, and only exceptions
                                        // thrown while starting the call are caught here.
                                        _AccountServices.SendEmailAsync(Operator.Email,
                                            "Thank you for installing the SyraLin customer engagement system. We hope that you will find that installing live chat on your website allows you to better communicate, support, and sell to your customers. If at any time you have a problem or need help, please contact us by clicking on the live chat icon located at http://www.syralin.example. We are committed to customer service.\r\n\r\nYou may use the following credentials to login to your new account:\r\nLogin Email: " + Operator.Email + "\r\nLogin Password: the password provided to you by your account administrator\r\n\r\n\r\n\r\nWe truly hope that you enjoy using our product, and if you ever have any questions or comments, please feel free to write me directly,\r\n\r\n\r\nSincerely,\r\nJordan Ellis\r\nPresident / Founder\r\nSyraLin Technologies Inc.\r\n000-555-0100\r\n\r\n\r\n"
                                            , "SyraLin Account Administration",
                                            false);
                                    }
                                    catch (Exception ex)
                                    {
                                        ex.ToString();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Operators pushed while no add is pending are deduplicated by ID, and IDs
                        // of zero or below are ignored.
                        if (!OperatorExistsInTree(Operator.ID) && Operator.ID > 0)
                        {
                            Node n = new Node();
                            n.Text = Operator.Username + " [" + Operator.Email + "]";
                            n.Tag = Operator;
                            AddOperatorToTree(n);
                            n = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure also disarms the flag, so the next unrelated add is not taken for
                // this one.
                OperatorAdded = false;
                ex.ToString();
            }
        }

        /// <summary>
        /// Completion callback for the welcome email wired in the constructor; it checks for a
        /// non-null, uncancelled result with no error.
        /// </summary>
        void _AccountServices_SendEmailCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e != null && e.Cancelled == false)
                {
                    if (e.Error == null)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Receives operator update notices from the client and moves them onto the UI thread
        /// before examining the update type.
        /// </summary>
        private void CS_AGSXMPP_Client_EditingOperatorStatus(oOperatorUpdate OperatorInfo)
        {
            try
            {
                if (treeOperators.InvokeRequired)
                {
                    dgOperatorUpdateEditingStatus c = new dgOperatorUpdateEditingStatus(CS_AGSXMPP_Client_EditingOperatorStatus);
                    this.Invoke(c, new object[] { OperatorInfo });
                }
                else
                {
                    switch (OperatorInfo.UpdateType)
                    {
                        case OperatorUpdateType.Edit:
                            break;
                        case OperatorUpdateType.Add:
                            break;
                        case OperatorUpdateType.Remove:
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Tells whether an operator belongs to a department. For the logged-in user the answer
        /// comes from the auth item's RelatedWebsitesAndDepartments string; for anyone else it
        /// comes from the client's operator list, where both the operator ID and the department ID
        /// must match.
        /// </summary>
        private bool UserRelatedToDepartment(int departmentid, int opreator_id)
        {
            if (opreator_id == _frmParent.MainForm.MyAuthItem.UserID)
            {
                try
                {
                    // The string has the shape btnSaveOperatorChanges_Click writes: one
                    // "WEBID:w;DEPT:d" entry per site, separated by commas. Splitting
                    // "WEBID:5;DEPT:3" on ':' gives "WEBID", "5;DEPT" and "3", so index 2 is the
                    // department ID.
                    string[] related_string = _frmParent.MainForm.MyAuthItem.RelatedWebsitesAndDepartments.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string parts in related_string)
                    {
                        if (parts.Length > 0)
                        {
                            string sSplit = parts;
                            // A malformed entry throws out of the loop into the empty catch, which
                            // ends the scan and returns false even if a later entry would have
                            // matched.
                            sSplit = sSplit.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)[2].ToString();
                            if (Convert.ToInt32(sSplit) == departmentid)
                            {
                                return true;
                            }
                        }
                    }
                }
                catch { }
            }
            else
            {
                // Any entry in the client's operator list whose ID and department ID both match
                // counts; null entries are skipped.
                foreach (oOperator op in _frmParent.MainForm.CS_AGSXMPP_Client.Operators)
                {
                    if (op != null && op.DepartmentID == departmentid && opreator_id == op.ID)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Website counterpart of UserRelatedToDepartment, using the same two sources.
        /// </summary>
        private bool UserRelatedToSite(int websiteid, int opreator_id)
        {
            if (opreator_id == _frmParent.MainForm.MyAuthItem.UserID)
            {
                try
                {
                    string[] related_string = _frmParent.MainForm.MyAuthItem.RelatedWebsitesAndDepartments.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string parts in related_string)
                    {
                        if (parts.Length > 0)
                        {
                            string sSplit = parts;
                            // Index 1 of "WEBID:5;DEPT:3" split on ':' is "5;DEPT"; removing
                            // ";DEPT" leaves "5", the website ID.
                            sSplit = sSplit.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)[1].ToString().Replace(";DEPT", "");
                            if (Convert.ToInt32(sSplit) == websiteid)
                            {
                                return true;
                            }
                        }
                    }
                }
                catch { }
            }
            else
            {
                foreach (oOperator op in _frmParent.MainForm.CS_AGSXMPP_Client.Operators)
                {
                    if (op != null && op.WebsiteID == websiteid && opreator_id == op.ID)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
        #region Public and Private Methods
        /// <summary>
        /// Only the delete item follows this switch; the add and save items stay enabled. The call
        /// is marshalled to the UI thread when needed.
        /// </summary>
        private void HandleEnableDisableToolbars(bool enabled)
        {
            if (treeEditOperatorDomain.InvokeRequired)
            {
                dgHandleEnableDisableToolbars c = new dgHandleEnableDisableToolbars(HandleEnableDisableToolbars);
                this.Invoke(c, new object[] { enabled });
            }
            else
            {
                btnDeleteOperator.Enabled = enabled;
            }
        }
        /// <summary>
        /// Linear scan of the top-level nodes by operator ID; every node's Tag is cast to
        /// oOperator.
        /// </summary>
        private bool OperatorExistsInTree(int operator_id)
        {
            foreach (Node _Node in treeOperators.Nodes)
            {
                if (((oOperator)_Node.Tag).ID == operator_id)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// All tree changes go through helpers like this one, so a call arriving on a client thread
        /// is marshalled with Invoke first.
        /// </summary>
        private void ClearOperatorTree()
        {
            if (treeOperators.InvokeRequired)
            {
                dgClearOperatorTree c = new dgClearOperatorTree(ClearOperatorTree);
                this.Invoke(c, new object[] { });
            }
            else
            {
                treeOperators.Nodes.Clear();
            }
        }
        /// <summary>
        /// Runs at the end of every LoadOperators call and disables the General tab, so nothing can
        /// be edited until an operator is clicked again.
        /// </summary>
        private void OperatorsLoaded()
        {
            if (this.InvokeRequired)
            {
                dgOperatorsLoaded c = new dgOperatorsLoaded(OperatorsLoaded);
                this.Invoke(c);
                return;
            }
            panelTabOperatorEditor.Enabled = false;
        }
        /// <summary>
        /// Clears the General tab fields and returns to the first tab; the website and department
        /// trees are left as they are until the next LoadOperatorDetails rebuilds them.
        /// </summary>
        private void ResetEditorItems()
        {
            try
            {
                if (treeOperators.InvokeRequired)
                {
                    dgResetEditorItems c = new dgResetEditorItems(ResetEditorItems);
                    this.Invoke(c);
                }
                else
                {
                    txtEditOperatorEmail.Text = "";
                    txtEditOperatorName.Text = "";
                    txtEditOperatorPassword.Text = "";
                    chkEditOperatorAllowsDataStreaming.Checked = false;
                    chkEditOperatorIsAdmin.Checked = false;
                    chkEdit_DisableIM.Checked = false;
                    tabControlOperatorEditor.SelectedTabIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        private void AddOperatorToTree(Node _Node)
        {
            if (treeOperators.InvokeRequired)
            {
                dgAddOperatorToTree c = new dgAddOperatorToTree(AddOperatorToTree);
                this.Invoke(c, new object[] { _Node });
            }
            else
            {
                treeOperators.Nodes.Add(_Node);
            }
        }
        /// <summary>
        /// Removes the first node whose operator ID matches, skipping nodes with no Tag. The loop
        /// stops at the match, so it never keeps enumerating the collection it has just changed.
        /// </summary>
        private void RemoveOperatorFromTree(oOperator _Operator)
        {
            if (treeOperators.InvokeRequired)
            {
                dgRemoveOperatorFromTree c = new dgRemoveOperatorFromTree(RemoveOperatorFromTree);
                this.Invoke(c, new object[] { _Operator });
            }
            else
            {
                foreach (Node _Node in treeOperators.Nodes)
                {
                    if (_Node != null && _Node.Tag != null)
                    {
                        if (((oOperator)_Node.Tag).ID == _Operator.ID)
                        {
                            treeOperators.Nodes.Remove(_Node);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Public entry for refreshing one operator's label and Tag in place; if no node has that
        /// ID, nothing changes.
        /// </summary>
        public void UpdateOperator(oOperator _Operator)
        {
            if (treeOperators.InvokeRequired)
            {
                dgUpdateOperator c = new dgUpdateOperator(UpdateOperator);
                this.Invoke(c, new object[] { _Operator });
            }
            else
            {
                foreach (Node _Node in treeOperators.Nodes)
                {
                    if (_Node != null && _Node.Tag != null)
                    {
                        if (((oOperator)_Node.Tag).ID == _Operator.ID)
                        {
                            _Node.Text = _Operator.Username + " [" + _Operator.Email + "]";
                            _Node.Tag = _Operator;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds the operator tree from scratch. The logged-in user always goes first, built
        /// from the main form's auth item; after that come all non-null operators from the client
        /// list whose ID is not already present, so the current user never appears twice.
        /// </summary>
        private void LoadOperators()
        {
            try
            {
                // After a rebuild no operator is selected, so the delete item stays disabled until
                // a node is clicked.
                HandleEnableDisableToolbars(false);
                ClearOperatorTree();
                Node n;
                oOperator op = new oOperator();
                op.DepartmentID = 0;
                op.Email = _frmParent.MainForm.MyAuthItem.Email;
                op.EnableIM = _frmParent.MainForm.MyAuthItem.EnableIM;
                op.ID = _frmParent.MainForm.MyAuthItem.UserID;
                op.IsAdmin = _frmParent.MainForm.MyAuthItem.IsAdmin;
                op.Password = _frmParent.MainForm.MyAuthItem.Password;
                op.Presence = _frmParent.MainForm.MyAuthItem.Presence;
                op.Username = _frmParent.MainForm.MyAuthItem.DisplayName;
                // The user's own entry is given the first website in the client's list. An empty
                // list throws here, before any node is added, and the catch below leaves the tree
                // empty.
                op.WebsiteID = ((oWebsite)_frmParent.MainForm.CS_AGSXMPP_Client.Websites[0]).ID;
                n = new Node();
                n.Text = op.Username + " [" + op.Email + "]";
                n.Tag = op;
                AddOperatorToTree(n);
                op = null;
                n = null;
                foreach (oOperator _Operator in _frmParent.MainForm.CS_AGSXMPP_Client.Operators)
                {
                    if (_Operator != null)
                    {
                        if (!OperatorExistsInTree(_Operator.ID))
                        {
                            n = new Node();
                            n.Text = _Operator.Username + " [" + _Operator.Email + "]";
                            n.Tag = _Operator;
                            AddOperatorToTree(n);
                        }
                    }
                }
                n = null;
            }
            catch (Exception)
            {
            }
            // Placed outside the try, so the editor is disabled even when loading failed.
            OperatorsLoaded();
        }
        /// <summary>
        /// Fills all three tabs from one operator; a null operator leaves the editor untouched.
        /// skipChange is held true for the whole fill, so the name box's TextChanged does not mark
        /// an edit.
        /// </summary>
        private void LoadOperatorDetails(oOperator _OperatorUser)
        {
            if (_OperatorUser == null)
            {
                return;
            }
            skipChange = true;
            treeEditOperatorDomainDepartments.Nodes.Clear();
            treeEditOperatorDomain.Nodes.Clear();
            txtEditOperatorName.Text = _OperatorUser.Username;
            txtEditOperatorEmail.Text = _OperatorUser.Email;
            chkEdit_DisableIM.Checked = _OperatorUser.EnableIM;
            chkEditOperatorIsAdmin.Checked = _OperatorUser.IsAdmin;
            // The operator object holds the password encrypted, and it is shown decrypted;
            // btnSaveOperatorChanges_Click encrypts it again before sending.
            txtEditOperatorPassword.Text = Encrypt.decrypt(_OperatorUser.Password);
            // Each website gets two nodes: a checkbox node in the Websites tree and a parent node
            // in the Departments tree. Both are tagged with the same oWebsite, so Save can pair
            // them by ID.
            foreach (oWebsite _WebSite in _frmParent._WebsiteList)
            {
                Node tmpNode;
                tmpNode = new Node();
                tmpNode.Tag = _WebSite;
                tmpNode.Text = _WebSite.Domain;
                tmpNode.CheckStates = NodeCheckStates.TwoStateCheck;
                if (UserRelatedToSite(_WebSite.ID, _OperatorUser.ID))
                {
                    tmpNode.Checked = true;
                }
                else
                {
                    tmpNode.Checked = false;
                }
                treeEditOperatorDomain.Nodes.Add(tmpNode);
                tmpNode = null;
                tmpNode = new Node();
                tmpNode.Tag = _WebSite;
                tmpNode.Text = _WebSite.Domain;
                // Nodes.Add returns the added node, kept as rSite so the department radios can be
                // attached under it.
                Node rSite = treeEditOperatorDomainDepartments.Nodes.Add(tmpNode);
                tmpNode = null;
                // Every site gets a "None" radio with ID 0 as its first child, checked by default,
                // and a related department unchecks it. Save reads the first checked radio, so an
                // untouched site reports department 0.
                oDepartment oDept = new oDepartment();
                oDept.Name = "None";
                oDept.ID = 0;
                tmpNode = new Node();
                tmpNode.CheckStates = NodeCheckStates.Radio;
                tmpNode.Tag = oDept;
                tmpNode.Text = oDept.Name;
                tmpNode.Checked = true;
                rSite.Nodes.Add(tmpNode);
                oDept = null;
                foreach (oDepartment _Department in _frmParent._DepartmentList)
                {
                    // Departments are grouped under their own site by WebsiteID; the radio nodes
                    // under one site form that site's single department choice.
                    if (_Department.WebsiteID == _WebSite.ID)
                    {
                        if (_Department != null)
                        {
                            tmpNode = new Node();
                            tmpNode.CheckStates = NodeCheckStates.Radio;
                            tmpNode.Tag = _Department;
                            tmpNode.Text = _Department.Name;
                            if (UserRelatedToDepartment(_Department.ID, _OperatorUser.ID))
                            {
                                tmpNode.Checked = true;
                                // Index 0 is always the "None" node added above.
                                rSite.Nodes[0].Checked = false;
                            }
                            else
                            {
                                tmpNode.Checked = false;
                            }
                            rSite.Nodes.Add(tmpNode);
                        }
                    }
                }
            }
            // Both trees are expanded so every site's departments are visible without clicking.
            treeEditOperatorDomain.ExpandAll();
            treeEditOperatorDomainDepartments.ExpandAll();
            treeEditOperatorDomain.Refresh();
            treeEditOperatorDomainDepartments.Refresh();
            tabControlOperatorEditor.SelectedTabIndex = 0;
            skipChange = false;
        }
        #endregion
        #region Toolbar and Button Events
        /// <summary>
        /// Checks the General tab, then turns the checked sites and their chosen departments into a
        /// string and sends an Edit update for the selected operator. Checks run in order:
        /// non-empty name, reserved name text, non-empty password, at least one site. The first
        /// failure shows a message and stops.
        /// </summary>
        private void btnSaveOperatorChanges_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeOperators.SelectedNode == null)
                {
                    return;
                }
                if (treeOperators.SelectedNode.Tag == null)
                {
                    return;
                }
                // A display name containing the reserved product text, compared in lower case, is
                // refused unless one of the account's websites has ID 1, which sets syralinLocked.
                bool syralinLocked = false;
                foreach (oWebsite site in _frmParent._WebsiteList)
                {
                    if (site.ID == 1)
                    {
                        syralinLocked = true;
                    }
                }
                    oOperator _OperatorTag = (oOperator)treeOperators.SelectedNode.Tag;
                    if (txtEditOperatorName.Text.Trim().Length <= 0)
                    {
                        MessageBox.Show("You must provide a name for this operator!");
                        txtEditOperatorName.Focus();
                    }
                    else if (txtEditOperatorName.Text.Trim().ToLower().IndexOf("syralin") > -1 && !syralinLocked)
                    {
                        txtEditOperatorName.Focus();
                        MessageBox.Show("You are not be able to make an account with a \"@syralin.example\" email address or have \"SyraLin\" in their Display Name. This is an effort to prevent Phishing and fraud.", "Invalid Name Detected");
                    }
                    else if (txtEditOperatorPassword.Text.Trim().Length <= 0)
                    {
                        MessageBox.Show("You must provide a password for this operator!");
                        txtEditOperatorPassword.Focus();
                    }
                    else
                    {
                        bool has_sites_checked = false;
                        for (int i = 0; i < treeEditOperatorDomain.Nodes.Count; i++)
                        {
                            if (treeEditOperatorDomain.Nodes[i].Checked == true)
                            {
                                has_sites_checked = true;
                                break;
                            }
                        }
                        // Without a checked site, the Websites tab is brought forward so the user
                        // sees where to fix it.
                        if (!has_sites_checked)
                        {
                            MessageBox.Show("Before updating this operator you have to assign them to a domain!!");
                            tabControlOperatorEditor.SelectedTab = tabItemWebsites;
                            tabControlOperatorEditor.Refresh();
                        }
                        else
                        {
                            bool canProceed = true;

                            if (canProceed)
                            {
                                string name = txtEditOperatorName.Text;
                                // The password goes out encrypted, and the email is taken from the
                                // stored operator rather than the read-only text box.
                                string password = Encrypt.encrypt(txtEditOperatorPassword.Text);
                                oOperatorUpdate op = new oOperatorUpdate();
                                op.UpdateType = OperatorUpdateType.Edit;
                                op.OperatorID = _OperatorTag.ID;
                                op.Email = _OperatorTag.Email;
                                op.Username = name;
                                op.Password = password;
                                op.IsAdmin = chkEditOperatorIsAdmin.Checked;
                                // The IM checkbox value is sent unchanged as EnableIM.
                                op.EnableIM = chkEdit_DisableIM.Checked;
                                op.RelatedWebsitesAndDepartments = "";
                                // Builds one "WEBID:w;DEPT:d," entry per checked site, in tree
                                // order. Example: sites 5 and 7 are checked, department 3 is
                                // chosen under site 5 and "None" under site 7. That gives
                                // "WEBID:5;DEPT:3,WEBID:7;DEPT:0,", the shape UserRelatedToSite
                                // and UserRelatedToDepartment parse.
                                for (int i = 0; i < treeEditOperatorDomain.Nodes.Count; i++)
                                {
                                    if (treeEditOperatorDomain.Nodes[i].Checked == true)
                                    {
                                        op.RelatedWebsitesAndDepartments += "WEBID:" + ((oWebsite)(treeEditOperatorDomain.Nodes[i].Tag)).ID.ToString() + ";";
                                        int department_id = 0;
                                        // Finds the Departments-tree node tagged with the same
                                        // website ID, takes the department ID of its first checked
                                        // child and stops; if no child is checked the value stays
                                        // 0.
                                        for (int z = 0; z < treeEditOperatorDomainDepartments.Nodes.Count; z++)
                                        {
                                            if (((oWebsite)(treeEditOperatorDomain.Nodes[i].Tag)).ID == ((oWebsite)(treeEditOperatorDomainDepartments.Nodes[z].Tag)).ID)
                                            {
                                                for (int m = 0; m < treeEditOperatorDomainDepartments.Nodes[z].Nodes.Count; m++)
                                                {
                                                    if (treeEditOperatorDomainDepartments.Nodes[z].Nodes[m].Checked == true)
                                                    {
                                                        department_id = ((oDepartment)(treeEditOperatorDomainDepartments.Nodes[z].Nodes[m].Tag)).ID;
                                                        break;
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                        op.RelatedWebsitesAndDepartments += "DEPT:" + department_id.ToString() + ",";
                                    }
                                }
                                // Sends the Edit update; the tree is not patched here but rebuilt
                                // below from the client's list.
                                _frmParent.MainForm.CS_AGSXMPP_Client.UpdateOperatorInfo(op);
                                MessageBox.Show("Operator: " + _OperatorTag.Email + " has been updated.", "Operator Information Updated.");
                                ResetEditorItems();
                                LoadOperators();
                                _OperatorTag = null;
                            }
                        }
                    }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            // Runs after every attempt, whether the update was sent, a check failed or an
            // exception was thrown.
            isEditing = false;
        }
        /// <summary>
        /// Opens the add wizard modally and passes this control, so the wizard holds a reference to
        /// it and to the main form.
        /// </summary>
        public void btnAddNewOperator_Click(object sender, EventArgs e)
        {
            frmAddNewOperatorWizard _AddWizard = new frmAddNewOperatorWizard(this, _frmParent.MainForm);
            _AddWizard.ShowDialog();
            _AddWizard = null;
        }
        /// <summary>
        /// Deletion is refused silently when there is no selection, the node has no Tag, or the
        /// node is the logged-in user. It is refused with a message for the site creator
        /// (IsSuperAdmin).
        /// </summary>
        private void btnDeleteOperator_Click(object sender, EventArgs e)
        {
            if (treeOperators.SelectedNode == null)
            {
                return;
            }
            if (treeOperators.SelectedNode.Tag == null)
            {
                return;
            }
            if (((oOperator)treeOperators.SelectedNode.Tag).ID == _frmParent.MainForm.MyAuthItem.UserID)
            {
                return;
            }
            if (((oOperator)treeOperators.SelectedNode.Tag).IsSuperAdmin)
            {
                MessageBox.Show("You are not able to delete the Website Site Creator.\r\nPlease contact us at support@syralin.example if you must delete this account.", "Attempt to delete the Site Creator!");
                return;
            }
            if (MessageBox.Show("Are you sure you want to delete this operator?", "Delete Operator", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                oOperator _Operator = ((oOperator)treeOperators.SelectedNode.Tag);
                oOperatorUpdate op = new oOperatorUpdate();
                op.UpdateType = OperatorUpdateType.Remove;
                op.OperatorID = _Operator.ID;
                op.Email = _Operator.Email;
                op.Username = _Operator.Username;
                op.Password = _Operator.Password;
                op.IsAdmin = _Operator.IsAdmin;
                op.EnableIM = _Operator.EnableIM;
                op.IsSuperAdmin = _Operator.IsSuperAdmin;
                op.RelatedWebsitesAndDepartments = "";
                // The site/department string is built from the editor trees in the same format
                // Save uses.
                for (int i = 0; i < treeEditOperatorDomain.Nodes.Count; i++)
                {
                    if (treeEditOperatorDomain.Nodes[i].Checked == true)
                    {
                        op.RelatedWebsitesAndDepartments += "WEBID:" + ((oWebsite)(treeEditOperatorDomain.Nodes[i].Tag)).ID.ToString() + ";";
                        int department_id = 0;
                        for (int z = 0; z < treeEditOperatorDomainDepartments.Nodes.Count; z++)
                        {
                            if (((oWebsite)(treeEditOperatorDomain.Nodes[i].Tag)).ID == ((oWebsite)(treeEditOperatorDomainDepartments.Nodes[z].Tag)).ID)
                            {
                                for (int m = 0; m < treeEditOperatorDomainDepartments.Nodes[z].Nodes.Count; m++)
                                {
                                    if (treeEditOperatorDomainDepartments.Nodes[z].Nodes[m].Checked == true)
                                    {
                                        department_id = ((oDepartment)(treeEditOperatorDomainDepartments.Nodes[z].Nodes[m].Tag)).ID;
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        op.RelatedWebsitesAndDepartments += "DEPT:" + department_id.ToString() + ",";
                    }
                }
                // Order matters. The flag is raised before the update is sent, so the
                // RemoveOperator event that follows is recognised and reloads. The node is removed
                // first, so the seat count passed on is already reduced: four nodes become three
                // and "3" is sent.
                _operator_removed = true;
                RemoveOperatorFromTree(_Operator);
                DecreaseOperatorSeats(treeOperators.Nodes.Count);
                _frmParent.MainForm.CS_AGSXMPP_Client.UpdateOperatorInfo(op);
                ResetEditorItems();
            }
        }
        /// <summary>
        /// Double-click and single click both load the operator into the editor, enable the General
        /// tab and enable the delete item.
        /// </summary>
        private void treeOperators_DoubleClick(object sender, EventArgs e)
        {
            if (treeOperators.SelectedNode == null)
            {
                return;
            }
            HandleEnableDisableToolbars(true);
            LoadOperatorDetails((oOperator)treeOperators.SelectedNode.Tag);
            panelTabOperatorEditor.Enabled = true;
        }
        private void treeOperators_Click(object sender, EventArgs e)
        {
            try
            {
                HandleEnableDisableToolbars(true);
                // The node under the mouse position is used rather than SelectedNode. A click on
                // empty space finds no node, so the Tag access throws and the empty catch leaves
                // the editor as it was.
                LoadOperatorDetails((oOperator)treeOperators.GetNodeAt(((MouseEventArgs)e).X, ((MouseEventArgs)e).Y).Tag);
                panelTabOperatorEditor.Enabled = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes an absolute seat total, not a difference, into the shared feature record and
        /// sends it as an UpdateFODValue edit; failures are swallowed.
        /// </summary>
        public void IncreaseOperatorSeats(int _Count)
        {
            try
            {
                _FOD.UpdateType = ObjectUpdateType.Edit;
                _FOD.FODUpdateStatus = FeatureOnDemandUpdateType.UpdateFODValue;
                _FOD.FODValue = Convert.ToString(_Count);
                _frmParent.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(_FOD);
            }
            catch { }
        }
        /// <summary>
        /// Same body as IncreaseOperatorSeats; the caller supplies the already reduced total.
        /// </summary>
        public void DecreaseOperatorSeats(int _Count)
        {
            try
            {
                _FOD.UpdateType = ObjectUpdateType.Edit;
                _FOD.FODUpdateStatus = FeatureOnDemandUpdateType.UpdateFODValue;
                _FOD.FODValue = Convert.ToString(_Count);
                _frmParent.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(_FOD);
            }
            catch { }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Public entry callable from any thread: it marshals to the UI thread, clears the editor
        /// and rebuilds the tree.
        /// </summary>
        public void ReloadEditorItems()
        {
            try
            {
                if (treeOperators.InvokeRequired)
                {
                    dgReloadEditorItems c = new dgReloadEditorItems(ReloadEditorItems);
                    this.Invoke(c);
                }
                else
                {
                    ResetEditorItems();
                    LoadOperators();
                }
            }
            catch { }
        }
        public void ShowLoadingEditorItems()
        {
            try
            {
                if (treeOperators.InvokeRequired)
                {
                    dgShowEditorItems c = new dgShowEditorItems(ShowLoadingEditorItems);
                    this.Invoke(c);
                }
            }
            catch { }
        }
        /// <summary>
        /// Only user typing counts as an edit; text set while loading an operator is ignored
        /// through skipChange.
        /// </summary>
        private void txtEditOperatorName_TextChanged(object sender, EventArgs e)
        {
            if (!skipChange)
            {
                isEditing = true;
            }
        }
        private void chkEditOperatorAllowsDataStreaming_Click(object sender, EventArgs e)
        {
            isEditing = true;
        }
        /// <summary>
        /// Shows a custom tooltip below the cursor while the delete item is enabled. Source is
        /// compared with the sender, so the tooltip is built and shown once per hover rather than
        /// on every mouse move.
        /// </summary>
        private void btnDeleteOperator_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (btnDeleteOperator.Enabled && ToolTipProvider.Source != sender)
                {

                    ToolTipProvider.Source = sender;
                    SuperTooltipInfo info = null;
                    info = new SuperTooltipInfo();
                    info.HeaderVisible = false;
                    info.FooterVisible = false;
                    info.BodyText = "Delete Operator";
                    info.CustomSize = new System.Drawing.Size(87, 19);
                    superTooltip1.DelayTooltipHideDuration = 25000;
                    superTooltip1.SetSuperTooltip(ToolTipProvider, info);
                    ToolTipProvider.Show(Cursor.Position.X, Cursor.Position.Y + 20);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Hides the tooltip only if this sender owns it, and clears Source so the next hover shows
        /// it again.
        /// </summary>
        private void btnDeleteOperator_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (ToolTipProvider.Source == sender)
                {
                    ToolTipProvider.Hide();
                    ToolTipProvider.Source = null;
                }
            }
            catch
            {
            }
        }
        #endregion
        #region Feature On Demand 
        /// <summary>
        /// Feature 6 governs the Websites tab, where the purchase panel and the tree both fill the
        /// same tab page. When the feature is active the panel is sent behind the tree, exposing
        /// it. Otherwise the panel is brought in front, with its price labels refreshed first when
        /// load_details is true.
        /// </summary>
        public void EnableDisableWebsiteSupport(bool load_details)
        {
            if (FeatureManager.IsActiveFeature(6))
            {
                this.panelPurchaseMultiSite.SendToBack();
            }
            else
            {
                if (load_details)
                {
                    LoadFODItemDetail(FeatureManager.GetFeature(6));
                }
                this.panelPurchaseMultiSite.BringToFront();
            }
        }
        /// <summary>
        /// Same scheme for feature 2 and the Departments tab.
        /// </summary>
        public void EnableDisableDeptmentManager(bool load_details)
        {
            if (FeatureManager.IsActiveFeature(2))
            {
                this.panelPurchaseDept.SendToBack();
            }
            else
            {
                if (load_details)
                {
                    LoadFODItemDetail(FeatureManager.GetFeature(2));
                }
                this.panelPurchaseDept.BringToFront();
            }
        }
        /// <summary>
        /// Fills one purchase panel's price labels from the feature's Price and FODValue, then
        /// resets that panel's buttons. The daily cost is the monthly cost divided by the number of
        /// days in the current month.
        /// </summary>
        private void LoadFODItemDetail(oFeatureOnDemand _FeatureOnDemand)
        {
            int days = 0;
            int operator_seats = 0;
            decimal cost_per_month = 0.0M;
            switch (_FeatureOnDemand.ID)
            {
                case (int)FeatureOnDemandTypes.MultipleWebsiteSupport: //Multi Sites Feature
                    if (_FeatureOnDemand.FODValue == null)
                    {
                        operator_seats = 0;
                    }
                    else
                    {
                        // For multiple websites the first site is not charged. FODValue "3" with
                        // Price 5 gives 2 seats, $10.00 a month and, in a 30-day month, $0.33 a
                        // day; a null value counts as 0 seats.
                        operator_seats = Convert.ToInt32(_FeatureOnDemand.FODValue) - 1;
                    }
                    cost_per_month = ((decimal)_FeatureOnDemand.Price) * (decimal)operator_seats;
                    // Formatting is pinned to en-US so the decimal separator is always a dot,
                    // whatever the machine's culture.
                    lblCostPerMonth.Text = "$" + cost_per_month.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                    days = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
                    decimal total_per_day = cost_per_month / days;
                    lblCostPerDay.Text = "$" + total_per_day.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                    lblSettingValue.Text = operator_seats + " Seats";
                    HandleButtonEnableDisable(_FeatureOnDemand, false);
                    break;
                case (int)FeatureOnDemandTypes.DepartmentSupport: //Department Feature
                    // For departments every unit of FODValue is charged; Convert.ToInt32 of a null
                    // string yields 0, so a null value prices at $0.00.
                    operator_seats = Convert.ToInt32(_FeatureOnDemand.FODValue);
                    cost_per_month = ((decimal)_FeatureOnDemand.Price) * (decimal)operator_seats;
                    lblCostPerMonth2.Text = "$" + cost_per_month.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                    days = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
                    decimal total_per_day_2 = cost_per_month / days;
                    lblCostPerDay2.Text = "$" + total_per_day_2.ToString("0.00", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                    lblSettingValue2.Text = "";
                    // Passing false ends the recursion. HandleButtonEnableDisable then calls the
                    // panel method with false, which does not call LoadFODItemDetail again.
                    HandleButtonEnableDisable(_FeatureOnDemand, false);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Sets the trial and buy buttons of the feature's panel from its state. Any trial, expired
        /// or not, allows only buying; a subscription disables both buttons; neither state enables
        /// both. The matching panel is then moved in front of or behind its tree, and the host
        /// rebuilds its site and department buttons.
        /// </summary>
        private void HandleButtonEnableDisable(oFeatureOnDemand _FeatureOnDemand, bool load_details)
        {
            if (_FeatureOnDemand == null)
            {
                return;
            }
            switch (_FeatureOnDemand.ID)
            {
                case (int)FeatureOnDemandTypes.DepartmentSupport: //Department Feature
                    if (_FeatureOnDemand.IsOnTrial)
                    {
                        if (_FeatureOnDemand.TrialExpired)
                        {
                            //the current trial has expired. Do not allow to start another trial
                            btn7DayTrial2.Enabled = false;
                            btnBuyNow2.Enabled = true;
                        }
                        else
                        {
                            //currently running on a trial - disable try option and enable buy option
                            btn7DayTrial2.Enabled = false;
                            btnBuyNow2.Enabled = true;
                        }
                    }
                    else
                        if (_FeatureOnDemand.IsSubscribed)
                        {
                            btn7DayTrial2.Enabled = false;
                            btnBuyNow2.Enabled = false;
                        }
                        else
                        {
                            btn7DayTrial2.Enabled = true;
                            btnBuyNow2.Enabled = true;
                        }
                    EnableDisableDeptmentManager(load_details);
                    break;
                case (int)FeatureOnDemandTypes.MultipleWebsiteSupport: //Multi Sites Feature
                    if (_FeatureOnDemand.IsOnTrial)
                    {
                        if (_FeatureOnDemand.TrialExpired)
                        {
                            //the current trial has expired. Do not allow to start another trial
                            btn7DayTrial.Enabled = false;
                            btnBuyNow.Enabled = true;
                        }
                        else
                        {
                            //currently running on a trial - disable try option and enable buy option
                            btn7DayTrial.Enabled = false;
                            btnBuyNow.Enabled = true;
                        }
                    }
                    else
                        if (_FeatureOnDemand.IsSubscribed)
                        {
                            btn7DayTrial.Enabled = false;
                            btnBuyNow.Enabled = false;
                        }
                        else
                        {
                            btn7DayTrial.Enabled = true;
                            btnBuyNow.Enabled = true;
                        }
                    EnableDisableWebsiteSupport(load_details);
                    break;
                default:
                    break;
            }
            // Runs for any non-null feature, including IDs that match neither case above.
            _frmParent.AddSiteAndDeptButtons_OperatorSeatsExplorerBar();
        }
        /// <summary>
        /// Both buy buttons share this handler, so the feature is chosen from the open tab: 1 is
        /// Websites (feature 6) and 2 is Departments (feature 2). On the General tab nothing
        /// happens.
        /// </summary>
        private void btnBuyNow_Click(object sender, EventArgs e)
        {
            oFeatureOnDemand item = null;
            if (tabControlOperatorEditor.SelectedTabIndex == 1)
            {
                item = FeatureManager.GetFeature(6);
            }
            else if (tabControlOperatorEditor.SelectedTabIndex == 2)
            {
                item = FeatureManager.GetFeature(2);
            }
            if (item != null)
            {
                // Buying needs a wallet; without one the user is offered the wallet screen
                // instead.
                if (_frmParent.MainForm.CS_AGSXMPP_Client.Wallet.FODWalletSetup)
                {
                    item.IsSubscribed = true;
                    // A direct purchase first sets FODValue from the feature type, while
                    // converting a trial keeps the value the trial already had.
                    if (!item.IsOnTrial)
                    {
                        switch (item.ID)
                        {
                            case (int)FeatureOnDemandTypes.OperatorSeats:
                                item.FODValue = FeatureManager.GetOperatorSeatTotal().ToString();
                                break;
                            case (int)FeatureOnDemandTypes.MultipleWebsiteSupport:
                                item.FODValue = "1";
                                break;
                            case (int)FeatureOnDemandTypes.AutoChatInvites:
                                item.FODValue = "0,45";
                                break;
                            default:
                                item.FODValue = "1";
                                break;
                        }
                        item.UpdateType = ObjectUpdateType.Edit;
                        item.FODUpdateStatus = FeatureOnDemandUpdateType.PurchaseFODFromWallet;
                        _frmParent.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(item);
                    }
                    else
                    {
                        item.UpdateType = ObjectUpdateType.Edit;
                        item.FODUpdateStatus = FeatureOnDemandUpdateType.PurchaseFODFromWallet;
                        _frmParent.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(item);
                    }
                    // Local state is set to subscribed and out of trial before the buttons and
                    // panel are refreshed with load_details true; the view then returns to the
                    // General tab.
                    item.IsOnTrial = false;
                    item.TrialExpired = true;
                    item.SubscriptionMarkedForCancellation = false;
                    HandleButtonEnableDisable(item, true);
                    tabControlOperatorEditor.SelectedTabIndex = 0;
                    CSMessageBox mBox = new CSMessageBox(CSMessageBox.CSMessageBox_Type.OKONLY, "Feature Enabled", "", "THANK YOU. This feature on Demand is now active.", Color.Red);
                    mBox.ShowDialog();
                    mBox = null;
                }
                else
                {
                    if (MessageBoxEx.Show(this, "Before purchasing a subscription to this Feature On Demand you need to have a wallet setup.\r\nWould you like to setup a wallet now?", "Setup Feature On Demand Wallet?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                    {
                        _frmParent.HandleFeatureUserControl(frmFeatureContainer.FeatureType.Wallet, null, true);
                    }
                }
            }
        }
        /// <summary>
        /// Trial counterpart of btnBuyNow_Click with the same tab-to-feature mapping. It marks the
        /// item as on trial, sets a starting FODValue by type and sends a PurchaseFODTrial update,
        /// without a wallet check.
        /// </summary>
        private void btn7DayTrial_Click(object sender, EventArgs e)
        {
            oFeatureOnDemand item = null;
            if (tabControlOperatorEditor.SelectedTabIndex == 1)
            {
                item = FeatureManager.GetFeature(6);
            }
            else if (tabControlOperatorEditor.SelectedTabIndex == 2)
            {
                item = FeatureManager.GetFeature(2);
            }
            if (item != null)
            {
                item.IsOnTrial = true;
                switch (item.ID)
                {
                    case 1:
                        item.FODValue = "0";
                        break;
                    case (int)FeatureOnDemandTypes.OperatorSeats:
                        item.FODValue = FeatureManager.GetOperatorSeatTotal().ToString();
                        break;
                    case (int)FeatureOnDemandTypes.MultipleWebsiteSupport:
                        item.FODValue = "1";
                        break;
                    case (int)FeatureOnDemandTypes.AutoChatInvites:
                        item.FODValue = "0,45";
                        break;
                    default:
                        item.FODValue = "1";
                        break;
                }
                item.UpdateType = ObjectUpdateType.Edit;
                item.FODUpdateStatus = FeatureOnDemandUpdateType.PurchaseFODTrial;
                _frmParent.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(item);

                // IsOnTrial was set above, so this refresh leaves the panel's buttons at buy-only.
                HandleButtonEnableDisable(item, true);
                tabControlOperatorEditor.SelectedTabIndex = 0;
                CSMessageBox mBox = new CSMessageBox(CSMessageBox.CSMessageBox_Type.OKONLY, "Feature Enabled", "", "THANK YOU. This feature on Demand is now active.", Color.Red);
                mBox.ShowDialog();
                mBox = null;
            }
        }

        #endregion
        #region Private Labeling
        /// <summary>
        /// Chooses the short and long branding strings from the configured affiliate id; any id not
        /// listed falls back to the default names.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            switch (Settings.PrivateAffilaiteID)
            {
                case "ALRIDEX":
                    _ShortCompanyText = "Call Button Chat";
                    _LongCompanyText = "Call Button Chat";
                    break;
                case "CS-BBBF74":
                    _ShortCompanyText = "Partner One Messenger";
                    _LongCompanyText = "Partner One Company, LLC";
                    break;
                case "CS-CRFL":
                    _ShortCompanyText = "Partner Two Messenger ";
                    _LongCompanyText = "Partner Two";
                    break;
                case "CS-EB26C0":
                    _ShortCompanyText = "Partner Three Messenger";
                    _LongCompanyText = "Partner Three";
                    break;
                case "SELSANOR":
                    _ShortCompanyText = "Hosted Chat";
                    _LongCompanyText = "Hosted Chat Technologies, Inc.";
                    break;
                case "CS-DD81D6":
                    _ShortCompanyText = "Partner Four Messenger";
                    _LongCompanyText = "Partner Four";
                    break;
                default:
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    break;
            }
        }
        #endregion
        #region Public Delegates
        /// <summary>
        /// Delegate types used to re-enter the methods above on the UI thread through Invoke; each
        /// signature mirrors its method.
        /// </summary>
        delegate void dgAddOperatorToTree(Node _Node);
        delegate void dgClearOperatorTree();
        delegate void dgHandleEnableDisableToolbars(bool enabled);
        delegate void dgOperatorAddOperator(oOperator Operator);
        delegate void dgOperatorRemoveOperator(oOperator Operator);
        delegate void dgOperatorUpdateEditingStatus(oOperatorUpdate _OperatorInfo);
        delegate void dgOperatorUpdateOperator(oOperator Operator);
        delegate void dgOperatorsLoaded();
        delegate void dgReloadEditorItems();
        delegate void dgRemoveOperatorFromTree(oOperator _Operator);
        delegate void dgResetEditorItems();
        delegate void dgShowEditorItems();
        delegate void dgUpdateOperator(oOperator _Operator);
        public delegate void dgCS_AGSXMPP_Client_GetDepartmentsForEditors(oDepartment Department);
        public delegate void dgCS_AGSXMPP_Client_GetWebsitesForEditors(oWebsite Website);
        #endregion

    }
}
