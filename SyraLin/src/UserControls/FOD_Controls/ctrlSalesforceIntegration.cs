/*
 * Hosts three stacked full-size panels and shows one at a time: credential and sales-agent
 * management, case search and edit, and lead search and edit. The management grid lists the
 * signed-in operator and the client's other operators. Flag and credential changes go to the
 * server, whose replies arrive in CS_AGSXMPP_Client_OperatorSalesForceAgentUpdate and drive the
 * agent count sent back as the feature-on-demand value. Credential checks use their own
 * SforceService binding through test_SfConnection, which also sets orgName. Case and lead work
 * builds a clSalesForce with InitializeSalesForce and starts a call. The call finishes in an event
 * handler that re-enables the panel, caches the results and calls DisposeSalesForce.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyraLin.UserControls.FOD_Controls
{
    public partial class ctrlSalesforceIntegration : UserControl
    {	System.Collections.ArrayList OperIDs = new System.Collections.ArrayList();
		/// <summary>
		/// Container form whose MainForm supplies the chat client, the signed-in operator
		/// (MyAuthItem) and the pick lists for the combo boxes.
		/// </summary>
		private frmFeatureContainer _ParentForm;
		/// <summary>
		/// Feature-on-demand record whose FODValue holds the sales-agent count. It is shown at
		/// construction, and it is rewritten and sent to the server whenever the count is
		/// recomputed.
		/// </summary>
		private CSAPIOBJRef.APIObjects.oFeatureOnDemand _FOD;
        /// <summary>
        /// Signed-in operator captured on Load. Its row is added first, so row 0 of the grid holds
        /// this oAuth object.
        /// </summary>
        private CSAPIOBJRef.APIObjects.oAuth _currentOperator;
        /// <summary>
        /// Binding used only by login, Logout and test_SfConnection, and replaced on every login.
        /// It is separate from sForce, which handles case and lead calls.
        /// </summary>
        SyraLin.sforce.SforceService sf_Binding = null;
        /// <summary>
        /// Organization name from the last successful login. It is cleared on any failed login or
        /// logout, and the status labels read it after each connection test.
        /// </summary>
        string orgName = string.Empty;
        /// <summary>
        /// Created by InitializeSalesForce for one search or save, and set back to null by
        /// DisposeSalesForce when that operation completes.
        /// </summary>
        SyraLin.Salesforce.clSalesForce sForce = null;
        /// <summary>
        /// Contact reported by the ContactFound event during a case search. It is reset before each
        /// case search and fills blank name, email and phone fields of a selected case.
        /// </summary>
        SyraLin.Salesforce.ContactItem Contact = null;
        /// <summary>
        /// Last lead search results. buttonXSaveLead looks up the existing lead here by email, and
        /// sForce_SaveLeadCompleted updates the entry in place.
        /// </summary>
        SyraLin.Salesforce.MatchingLeads _MatchingLeads = new SyraLin.Salesforce.MatchingLeads();
        /// <summary>
        /// Last case search results. buttonXSaveCase looks up a case here by case number, and
        /// sForce_SaveCaseCompleted updates the entry in place.
        /// </summary>
        SyraLin.Salesforce.MatchingCases _MatchingCases = new SyraLin.Salesforce.MatchingCases();

		/// <summary>
		/// Shows the management panel and the stored agent count, then subscribes to the client's
		/// sales-agent update event.
		/// </summary>
		public ctrlSalesforceIntegration(CSAPIOBJRef.APIObjects.oFeatureOnDemand FOD, frmFeatureContainer _frmParent)
		{
            InitializeComponent();
			_ParentForm = _frmParent;
			_FOD = FOD;
            // All three panels fill the same space, so bringing this one to the front makes the
            // management view visible at start; Load repeats it.
            panelSalesForceAgents.BringToFront();
			// FODValue is shown as stored, e.g. "3" gives "Total Sales Agents (3).", until a
			// recount replaces it.
			lblTotalAgents.Text = "Total Sales Agents (" + _FOD.FODValue + ").";
			_ParentForm.MainForm.CS_AGSXMPP_Client.OperatorSalesForceAgentUpdate += new SyraLin.ClientAPI.ClientP.dgOperatorSalesForceAgentUpdate(CS_AGSXMPP_Client_OperatorSalesForceAgentUpdate);
			// The client is kept in a local so the Disposed handler unsubscribes from the same
			// instance it subscribed to, without going through _ParentForm again. Without the
			// unsubscribe, the client's event would keep a reference to this control and keep
			// invoking its handler after disposal.
			SyraLin.ClientAPI.ClientP client = _ParentForm.MainForm.CS_AGSXMPP_Client;
			Disposed += delegate { client.OperatorSalesForceAgentUpdate -= CS_AGSXMPP_Client_OperatorSalesForceAgentUpdate; };
		}

		/// <summary>
		/// Locks the credential boxes, then fills the operator grid: the signed-in operator first,
		/// then every client operator whose ID is not yet in OperIDs. OperIDs keeps a repeated Load
		/// from adding rows already shown. It also keeps the signed-in operator from appearing
		/// twice when the client's list holds the same ID.
		/// </summary>
		private void ctrlSalesforceIntegration_Load(object sender, EventArgs e)
        {
            panelSalesForceAgents.BringToFront();
			// Credentials start read-only; LoadSFDetails below fills them without unlocking.
			textBoxSfUsername.ReadOnly = true;
			textBoxSfPassword.ReadOnly = true;
            textBoxSfSecurityToken.ReadOnly = true;
            
            _currentOperator = _ParentForm.MainForm.MyAuthItem;
            // Adding this row first is what lets dataGridViewOperators_CellContentClick treat row
            // 0 as the oAuth row.
            if (_currentOperator != null && !OperIDs.Contains(_currentOperator.UserID))
            {
                OperIDs.Add(_currentOperator.UserID);
                // Cell 0 is the checkbox column and cell 1 the read-only operator text, per the
                // column order set in InitializeComponent. The row Tag keeps the operator object
                // for later clicks, saves and updates.
                dataGridViewOperators.Rows.Add(new DataGridViewRow());
                ((DataGridViewCheckBoxCell)dataGridViewOperators.Rows[dataGridViewOperators.Rows.Count - 1].Cells[0]).Value = _currentOperator.IsSalesAgent;
                ((DataGridViewCheckBoxCell)dataGridViewOperators.Rows[dataGridViewOperators.Rows.Count - 1].Cells[0]).ToolTipText = "Enable as Salesforce Agent";
                ((DataGridViewTextBoxCell)dataGridViewOperators.Rows[dataGridViewOperators.Rows.Count - 1].Cells[1]).Value = _currentOperator.DisplayName + " [" + _currentOperator.Email + "]";
                dataGridViewOperators.Rows[dataGridViewOperators.Rows.Count - 1].Tag = _currentOperator;
                // Selection colors match the normal ones, so the selected row does not look
                // highlighted even though buttonSave_Click acts on it.
                dataGridViewOperators.Rows[dataGridViewOperators.Rows.Count - 1].DefaultCellStyle.SelectionBackColor = Color.White;
                dataGridViewOperators.Rows[dataGridViewOperators.Rows.Count - 1].DefaultCellStyle.SelectionForeColor = Color.Black;
                dataGridViewOperators.Rows[dataGridViewOperators.Rows.Count - 1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // Shows the signed-in operator's stored credentials and runs a live test login
                // with them, so opening the control contacts Salesforce when credentials are
                // present.
                LoadSFDetails(_currentOperator.SalesForceUsername, _currentOperator.SalesForcePassword, _currentOperator.SalesForceSecurityToken);
            }
            // Other operators are shown by Username rather than DisplayName and tagged with
            // oOperator; later handlers tell the two row kinds apart by this tag type.
            foreach (CSAPIOBJRef.APIObjects.oOperator op in _ParentForm.MainForm.CS_AGSXMPP_Client.Operators)
            {
                if (op != null && !OperIDs.Contains(op.ID))
                {
                    OperIDs.Add(op.ID);
                    dataGridViewOperators.Rows.Add(new DataGridViewRow());
                    ((DataGridViewCheckBoxCell)dataGridViewOperators.Rows[dataGridViewOperators.Rows.Count - 1].Cells[0]).Value = op.IsSalesAgent;
                    ((DataGridViewCheckBoxCell)dataGridViewOperators.Rows[dataGridViewOperators.Rows.Count - 1].Cells[0]).ToolTipText = "Enable as Salesforce Agent";
                    ((DataGridViewTextBoxCell)dataGridViewOperators.Rows[dataGridViewOperators.Rows.Count - 1].Cells[1]).Value = op.Username + " [" + op.Email + "]";
                    dataGridViewOperators.Rows[dataGridViewOperators.Rows.Count - 1].Tag = op;
                    dataGridViewOperators.Rows[dataGridViewOperators.Rows.Count - 1].DefaultCellStyle.SelectionBackColor = Color.White;
                    dataGridViewOperators.Rows[dataGridViewOperators.Rows.Count - 1].DefaultCellStyle.SelectionForeColor = Color.Black;
                    dataGridViewOperators.Rows[dataGridViewOperators.Rows.Count - 1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
            }
		}

		/// <summary>
		/// Handles the client's sales-agent events. Calls from another thread are sent again to the
		/// UI thread, because the handler touches the grid and labels. Flag changes recount the
		/// checked rows and publish the count. Credential changes for the signed-in operator
		/// rebuild the main form's Salesforce session.
		/// </summary>
		private void CS_AGSXMPP_Client_OperatorSalesForceAgentUpdate(CSAPIOBJRef.APIObjects.oOperatorUpdate OperatorInfo)
		{
			try
			{
				if (dataGridViewOperators.InvokeRequired)
				{
					SyraLin.ClientAPI.ClientP.dgOperatorSalesForceAgentUpdate d = new SyraLin.ClientAPI.ClientP.dgOperatorSalesForceAgentUpdate(CS_AGSXMPP_Client_OperatorSalesForceAgentUpdate);
					// Invoke blocks until the UI thread has run this same method with
					// OperatorInfo, so the else branch always runs on the UI thread.
					this.Invoke(d, new object[] { OperatorInfo });
				}
				else
                {
					if (OperatorInfo != null)
					{
                        // The total comes from the grid's checkboxes, not from the event, e.g.
                        // three rows with two checked give 2.
                        int TotalSalesAgents = 0;
                        switch (OperatorInfo.UpdateType)
                        {
                            case CSAPIOBJRef.OperatorUpdateType.SalesAgentChange: // the server's answer to IsSalesAgent
                            case CSAPIOBJRef.OperatorUpdateType.IsSalesAgent:
                                foreach (DataGridViewRow op in dataGridViewOperators.Rows)
                                {
                                    if (op != null)
                                    {
                                        DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)op.Cells[0];
                                        if (cell != null)
                                        {
                                            // Value must be a bool here. A checkbox holding null
                                            // makes the cast throw, and the outer catch then ends
                                            // the handler without touching the label or the FOD
                                            // record.
                                            if ((bool)cell.Value)
                                                TotalSalesAgents++;
                                        }
                                    }
                                }
                                // Both branches publish the count the same way: UpdateType Update,
                                // the admin FOD status, FODValue as the count's string, then
                                // FeatureOnDemandUpdate sends the record to the server.
                                if (OperatorInfo.IsSalesAgent)
                                {
                                    lblTotalAgents.Text = "Total Sales Agents (" + TotalSalesAgents + ").";
                                    _FOD.UpdateType = CSAPIOBJRef.ObjectUpdateType.Update;
                                    _FOD.FODUpdateStatus = CSAPIOBJRef.FeatureOnDemandUpdateType.AdmunUpdateOnFOD;
                                    _FOD.FODValue = Convert.ToString(TotalSalesAgents);
                                    _ParentForm.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(_FOD);
                                    // The main form sets up and describes its own Salesforce
                                    // session only when the change concerns the signed-in operator
                                    // and all three stored credentials are present. MyAuthItem
                                    // must be non-null here, or the comparison throws into the
                                    // catch.
                                    if (OperatorInfo.OperatorID == _ParentForm.MainForm.MyAuthItem.UserID)
                                    {
                                        if (_ParentForm.MainForm.MyAuthItem.IsSalesAgent && 
                                            !string.IsNullOrEmpty(_ParentForm.MainForm.MyAuthItem.SalesForceUsername) && 
                                            !string.IsNullOrEmpty(_ParentForm.MainForm.MyAuthItem.SalesForcePassword) && 
                                            !string.IsNullOrEmpty(_ParentForm.MainForm.MyAuthItem.SalesForceSecurityToken))
                                        {
                                            _ParentForm.MainForm.InitializeSalesForce();
                                            _ParentForm.MainForm.DescribeSObjects();
                                        }
                                    }
                                }
                                else
                                {
                                    if (TotalSalesAgents <= 0)
                                        TotalSalesAgents = 0;
                                    lblTotalAgents.Text = "Total Sales Agents (" + TotalSalesAgents + ").";
                                    _FOD.UpdateType = CSAPIOBJRef.ObjectUpdateType.Update;
                                    _FOD.FODUpdateStatus = CSAPIOBJRef.FeatureOnDemandUpdateType.AdmunUpdateOnFOD;
                                    _FOD.FODValue = Convert.ToString(TotalSalesAgents);
                                    _ParentForm.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(_FOD);                                    
                                }
                                break;
                            case CSAPIOBJRef.OperatorUpdateType.SalesAgentUpdate: // the server's answer to SalesForceCred
                            case CSAPIOBJRef.OperatorUpdateType.SalesForceCred:
                                // A credential change for another operator needs nothing here. For
                                // the signed-in operator with complete credentials, the main
                                // form's session is rebuilt so it uses the new values.
                                if (OperatorInfo.OperatorID == _ParentForm.MainForm.MyAuthItem.UserID)
                                {
                                    if (_ParentForm.MainForm.MyAuthItem.IsSalesAgent && 
                                        !string.IsNullOrEmpty(_ParentForm.MainForm.MyAuthItem.SalesForceUsername) && 
                                        !string.IsNullOrEmpty(_ParentForm.MainForm.MyAuthItem.SalesForcePassword) &&
                                        !string.IsNullOrEmpty(_ParentForm.MainForm.MyAuthItem.SalesForceSecurityToken))
                                    {
                                        _ParentForm.MainForm.InitializeSalesForce();
                                        _ParentForm.MainForm.DescribeSObjects();
                                    }
                                }
                                break;
                        }												
					}				
				}
			}
			catch(Exception err)
			{
                // Exceptions are discarded, so a failed update leaves the label and the FOD value
                // as they were.
                err.ToString();
			}
		}

		/// <summary>
		/// Saves the typed credentials to the selected row's operator and to the server, then tests
		/// them live. Editing is gated by ReadOnly, so the user must press Change first. The
		/// connection test and status labels run even when the fields were incomplete, and then
		/// they report inactive.
		/// </summary>
		private void buttonSave_Click(object sender, EventArgs e)
		{            
			if (textBoxSfUsername.ReadOnly || textBoxSfPassword.ReadOnly || textBoxSfSecurityToken.ReadOnly)
			{
                MessageBox.Show("Please click the Change button to edit the credentials. Then Click Save button to save the credentials.");
				return;
			}
			if (!string.IsNullOrEmpty(textBoxSfUsername.Text) && !string.IsNullOrEmpty(textBoxSfPassword.Text) && !string.IsNullOrEmpty(textBoxSfSecurityToken.Text))
			{
				// Only rows with Selected set are sent. With MultiSelect off and full-row
				// selection that is at most one row; with nothing selected no update goes out, but
				// the boxes are still locked.
				foreach (DataGridViewRow op in dataGridViewOperators.Rows)
				{
					if (op != null && op.Tag != null && op.Selected)
					{
						CSAPIOBJRef.APIObjects.oOperatorUpdate OpertorUpdateInfo = new CSAPIOBJRef.APIObjects.oOperatorUpdate();
						// The tag type decides where the credentials are kept locally. oOperator
						// rows keep them on the tag object; the oAuth row keeps them on
						// MainForm.MyAuthItem, which is then put back on the row's tag.
						if (op.Tag.GetType() == typeof(CSAPIOBJRef.APIObjects.oOperator))
						{
							OpertorUpdateInfo.OperatorID = ((CSAPIOBJRef.APIObjects.oOperator)op.Tag).ID;
                            ((CSAPIOBJRef.APIObjects.oOperator)op.Tag).SfUserName = textBoxSfUsername.Text;
                            ((CSAPIOBJRef.APIObjects.oOperator)op.Tag).SfPassword = textBoxSfPassword.Text;
                            ((CSAPIOBJRef.APIObjects.oOperator)op.Tag).SfSecurityToken = textBoxSfSecurityToken.Text;
                        }
						if (op.Tag.GetType() == typeof(CSAPIOBJRef.APIObjects.oAuth))
						{
                            _ParentForm.MainForm.MyAuthItem.SalesForceUsername = textBoxSfUsername.Text;
                            _ParentForm.MainForm.MyAuthItem.SalesForcePassword = textBoxSfPassword.Text;
                            _ParentForm.MainForm.MyAuthItem.SalesForceSecurityToken = textBoxSfSecurityToken.Text;
							op.Tag = _ParentForm.MainForm.MyAuthItem;
							OpertorUpdateInfo.OperatorID = ((CSAPIOBJRef.APIObjects.oAuth)op.Tag).UserID;
						}
						// This update type sends the server's reply to the credential branch of
						// CS_AGSXMPP_Client_OperatorSalesForceAgentUpdate.
						OpertorUpdateInfo.UpdateType = CSAPIOBJRef.OperatorUpdateType.SalesForceCred;
                        OpertorUpdateInfo.SfUserName = textBoxSfUsername.Text;
                        OpertorUpdateInfo.SfPassword = textBoxSfPassword.Text;
                        OpertorUpdateInfo.SfSecurityToken = textBoxSfSecurityToken.Text;						
						_ParentForm.MainForm.CS_AGSXMPP_Client.UpdateOperatorInfo(OpertorUpdateInfo);
					}
				}
				// The boxes are locked again after a save, so a further edit needs Change.
				textBoxSfUsername.ReadOnly = true;
				textBoxSfPassword.ReadOnly = true;
                textBoxSfSecurityToken.ReadOnly = true;
			}
			else
			{
                MessageBox.Show("Please enter information in all the fields");
			}




            // Tests the box contents, trimmed. An empty username or password makes
            // test_SfConnection return false without a network call.
            if (test_SfConnection(textBoxSfUsername.Text.Trim(), textBoxSfPassword.Text.Trim(), textBoxSfSecurityToken.Text.Trim()))
            {
                labelConnStatus.Text = "API Connection: Active";
                labelConnStatus.Image = global::SyraLin.Properties.Resources.checkmark;
            }
            else
            {
                labelConnStatus.Text = "API Connection: Inactive";
                labelConnStatus.Image = global::SyraLin.Properties.Resources.alert_error;
            }

            // orgName holds whatever the test above left: the organization name on success, empty
            // on failure.
            if (!string.IsNullOrEmpty(orgName))
            {
                labelOrgName.Text = "Connected to Salesforce database: " + orgName;
            }
            else
            {
                labelOrgName.Text = "Not connected to Salesforce database";
            }
		}

		/// <summary>
		/// Any click on a cell's content loads that row's credentials and runs a test login. A
		/// click on the checkbox also flips that operator's sales-agent flag and sends it to the
		/// server. Header clicks arrive with index -1 and are ignored.
		/// </summary>
		private void dataGridViewOperators_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex < 0 || e.RowIndex < 0)
			{
				return;
			}
			else
			{
				DataGridViewRow op = null;
				op = dataGridViewOperators.Rows[e.RowIndex];
				if (op != null)
				{
					// Any tag that is not an oOperator is cast to oAuth, matching the two tag
					// types Load creates.
					if (op.Tag.GetType() == typeof(CSAPIOBJRef.APIObjects.oOperator))
					{
						CSAPIOBJRef.APIObjects.oOperator _Operator = (CSAPIOBJRef.APIObjects.oOperator)op.Tag;
                        LoadSFDetails(_Operator.SfUserName, _Operator.SfPassword, _Operator.SfSecurityToken);
					}
					else
					{
						CSAPIOBJRef.APIObjects.oAuth _Operator = (CSAPIOBJRef.APIObjects.oAuth)op.Tag;
                        LoadSFDetails(_Operator.SalesForceUsername, _Operator.SalesForcePassword, _Operator.SalesForceSecurityToken);
					}
					// Only the checkbox column (0) changes state; clicks on the name column just
					// load credentials.
					switch (e.ColumnIndex)
					{
						case 0:
							DataGridViewCheckBoxCell chk = null;
							chk = (DataGridViewCheckBoxCell)op.Cells[e.ColumnIndex];
							// Row 0 is taken to be the signed-in operator's oAuth row, which holds
							// when Load added that operator first.
							if (e.RowIndex == 0)
							{
								CSAPIOBJRef.APIObjects.oAuth _Operator = (CSAPIOBJRef.APIObjects.oAuth)op.Tag;
								// Inside CellContentClick the checkbox Value still holds the state
								// from before the click. Negating it gives the new state, which is
								// then written back to the cell, e.g. an unchecked box reads false
								// and becomes true.
								_Operator.IsSalesAgent = (bool)chk.Value;
								_Operator.IsSalesAgent = !_Operator.IsSalesAgent;
								op.Tag = _Operator;
								chk.Value = _Operator.IsSalesAgent;
								CSAPIOBJRef.APIObjects.oOperatorUpdate OpertorUpdateInfo = new CSAPIOBJRef.APIObjects.oOperatorUpdate();
								OpertorUpdateInfo.UpdateType = CSAPIOBJRef.OperatorUpdateType.IsSalesAgent;
								OpertorUpdateInfo.OperatorID = _Operator.UserID;
								OpertorUpdateInfo.IsSalesAgent = _Operator.IsSalesAgent;
								// The server replies through the client event, where the grid is
								// recounted and the new total is published.
								_ParentForm.MainForm.CS_AGSXMPP_Client.SalesAgentOperatorUpdate(OpertorUpdateInfo);
							}
							else
							{
								CSAPIOBJRef.APIObjects.oOperator _Operator = (CSAPIOBJRef.APIObjects.oOperator)op.Tag;
								_Operator.IsSalesAgent = (bool)chk.Value;
                                _Operator.IsSalesAgent = !_Operator.IsSalesAgent;
                                op.Tag = _Operator;
                                chk.Value = _Operator.IsSalesAgent;
                                CSAPIOBJRef.APIObjects.oOperatorUpdate OpertorUpdateInfo = new CSAPIOBJRef.APIObjects.oOperatorUpdate();
								OpertorUpdateInfo.UpdateType = CSAPIOBJRef.OperatorUpdateType.IsSalesAgent;
								// Other operators are identified by ID, whereas the oAuth row uses
								// UserID.
								OpertorUpdateInfo.OperatorID = _Operator.ID;
								OpertorUpdateInfo.IsSalesAgent = _Operator.IsSalesAgent;
								_ParentForm.MainForm.CS_AGSXMPP_Client.SalesAgentOperatorUpdate(OpertorUpdateInfo);
							}

							break;
					}
				}
			}

		}

		/// <summary>
		/// Unlocks the three credential boxes. buttonSave_Click refuses to save while any of them
		/// is read-only, and the next LoadSFDetails or save locks them again.
		/// </summary>
		private void buttonChange_Click(object sender, EventArgs e)
		{
            textBoxSfUsername.ReadOnly = false;
			textBoxSfPassword.ReadOnly = false;
            textBoxSfSecurityToken.ReadOnly = false;
		}

        /// <summary>
        /// Tests the credentials currently typed, saved or not, and reports the result both in the
        /// status label and in a message box.
        /// </summary>
        private void buttonTestConn_Click(object sender, EventArgs e)
        {
            if (test_SfConnection(textBoxSfUsername.Text.Trim(), textBoxSfPassword.Text.Trim(), textBoxSfSecurityToken.Text.Trim()))
            {
                labelConnStatus.Text = "API Connection: Active";
                labelConnStatus.Image = global::SyraLin.Properties.Resources.checkmark;
                System.Windows.Forms.MessageBox.Show("Test Connection successful");
            }
            else
            {
                labelConnStatus.Text = "API Connection: Inactive";
                labelConnStatus.Image = global::SyraLin.Properties.Resources.alert_error;
                System.Windows.Forms.MessageBox.Show("Test Connection failed");
            }
            if (!string.IsNullOrEmpty(orgName))
            {
                labelOrgName.Text = "Connected to Salesforce database: " + orgName;
            }
            else
            {
                labelOrgName.Text = "Not connected to Salesforce database";
            }
        }

        /// <summary>
        /// Shows a set of credentials, locks the boxes and tests the credentials live, updating the
        /// status and organization labels. It is called on Load for the signed-in operator and on
        /// every grid cell click, so each click costs a login and logout.
        /// </summary>
        private void LoadSFDetails(string _UserName, string _Password, string _SecurityToken)
        {
            textBoxSfPassword.Text = _Password;
            textBoxSfSecurityToken.Text = _SecurityToken;
            textBoxSfUsername.Text = _UserName;
            
            // Locking here discards edit mode when another row is clicked, so the user must press
            // Change again to edit.
            textBoxSfUsername.ReadOnly = true;
            textBoxSfPassword.ReadOnly = true;
            textBoxSfSecurityToken.ReadOnly = true;

            if (test_SfConnection(textBoxSfUsername.Text.Trim(), textBoxSfPassword.Text.Trim(), textBoxSfSecurityToken.Text.Trim()))
            {
                labelConnStatus.Text = "API Connection: Active";
                labelConnStatus.Image = global::SyraLin.Properties.Resources.checkmark;
            }
            else
            {
                labelConnStatus.Text = "API Connection: Inactive";
                labelConnStatus.Image = global::SyraLin.Properties.Resources.alert_error;
            }

            if (!string.IsNullOrEmpty(orgName))
            {
                labelOrgName.Text = "Connected to Salesforce database: " + orgName;
            }
            else
            {
                labelOrgName.Text = "Not connected to Salesforce database";
            }
        }

        /// <summary>
        /// Lets a text box be copied but not edited. Ctrl+C, Shift+Right and Left, Up, Down, Home,
        /// End, PageUp and PageDown pass through. Every other key press is suppressed, e.g. typing
        /// "5". The listed navigation keys pass with any modifier, so Shift+Left also selects text.
        /// InitializeComponent attaches it to txtCaseNumber and textBoxEmail, and each case
        /// selection attaches it to the case contact boxes.
        /// </summary>
        private void txtCaseNumber_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control == true && e.KeyCode == Keys.C)
                    return;
                else if (e.Shift == true && e.KeyCode == Keys.Right)
                    return;
                else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down ||
                        e.KeyCode == Keys.End || e.KeyCode == Keys.Home || e.KeyCode == Keys.PageDown ||
                        e.KeyCode == Keys.PageUp)
                    return;
                else
                {
                    // SuppressKeyPress also marks the key handled, so the box never receives it.
                    e.SuppressKeyPress = true;
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Matches menu buttons by Name, and the sender must be a DevComponents ButtonItem or the
        /// cast throws. The three panels all fill the control, so bringing one to the front
        /// switches the view; unknown names change nothing.
        /// </summary>
        public void MnuNavigate_Click(object sender, EventArgs e)
        {
            var nav = (DevComponents.DotNetBar.ButtonItem)sender;
            switch (nav.Name)
            {
                case "btnSalesforceManagement":
                    panelSalesForceAgents.BringToFront();
                    break;
                case "btnSearchLeads":
                    panelLeadSearch.BringToFront();
                    break;
                case "btnSearchCases":
                    panelCaseSearch.BringToFront();
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Refreshes the grid row of an operator changed elsewhere; calls from another thread are
        /// re-invoked on the UI thread. oOperator rows are matched by ID, and the oAuth row by
        /// UserID. For the oAuth row the new flag is copied into MainForm.MyAuthItem, so the row
        /// keeps its oAuth tag. Only the first match is updated, and an unknown ID changes nothing.
        /// </summary>
        public void UpdateOperator(CSAPIOBJRef.APIObjects.oOperator _Operator)
        {
            if (dataGridViewOperators.InvokeRequired)
            {
                SyraLin.ClientAPI.ClientP.dgUpdateOperator d = new SyraLin.ClientAPI.ClientP.dgUpdateOperator(UpdateOperator);
                this.Invoke(d, new object[] { _Operator });
            }
            else
            {

                // Rows with a null tag are skipped.
                foreach (DataGridViewRow op in dataGridViewOperators.Rows)
                {
                    if (op != null && op.Tag != null)
                    {
                        if (op.Tag.GetType() == typeof(CSAPIOBJRef.APIObjects.oOperator))
                        {
                            if (((CSAPIOBJRef.APIObjects.oOperator)op.Tag).ID == _Operator.ID)
                            {
                                ((DataGridViewTextBoxCell)op.Cells[1]).Value = _Operator.Username + " [" + _Operator.Email + "]";

                                // Replacing the tag means later clicks and saves work on the
                                // incoming operator object.
                                op.Tag = _Operator;
                                op.Cells[0].Value = _Operator.IsSalesAgent;
                                break;
                            }
                        }
                        else if (op.Tag.GetType() == typeof(CSAPIOBJRef.APIObjects.oAuth))
                        {
                            if (((CSAPIOBJRef.APIObjects.oAuth)op.Tag).UserID == _Operator.ID)
                            {
                                ((DataGridViewTextBoxCell)op.Cells[1]).Value = _Operator.Username + " [" + _Operator.Email + "]";
                                _ParentForm.MainForm.MyAuthItem.IsSalesAgent = _Operator.IsSalesAgent;
                                op.Tag = _ParentForm.MainForm.MyAuthItem;
                                op.Cells[0].Value = _Operator.IsSalesAgent;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the selected lead into the edit form. The event also fires on deselection; with
        /// nothing selected, SelectedItems[0] throws and the empty catch ends the handler.
        /// SetComboBoxItems runs before the text fields are set.
        /// </summary>
        private void lstViewLeadResults_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                if (lstViewLeadResults.SelectedItems != null)
                {
                    if (lstViewLeadResults.SelectedItems[0] != null)
                    {
                        if (lstViewLeadResults.SelectedItems[0].Tag != null)
                        {
                            // The as-cast gives null for a tag of another type, which then throws
                            // on the next lines and is swallowed.
                            SyraLin.Salesforce.LeadItem _Lead = lstViewLeadResults.SelectedItems[0].Tag as SyraLin.Salesforce.LeadItem;
                            SetComboBoxItems(_Lead);

                            textBoxFirstName.Text = _Lead.FirstName;
                            textBoxLastName.Text = _Lead.LastName;
                            textBoxCompany.Text = _Lead.Company;
                            textBoxTitle.Text = _Lead.Title;
                            textBoxWebsite.Text = _Lead.Website;
                            textBoxStreet.Text = _Lead.Street;
                            textBoxCity.Text = _Lead.City;
                            textBoxState.Text = _Lead.State;
                            textBoxCountry.Text = _Lead.Country;
                            textBoxPostalCode.Text = _Lead.PostalCode;
                            textBoxEmail.Text = _Lead.Email;
                            textBoxPhone.Text = _Lead.Phone;
                            textBoxOpNotes.Text = _Lead.Description;
                            txtMobile.Text = _Lead.MobilePhone;
                            txtFax.Text = _Lead.Fax;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the selected case into the form and gives the contact boxes a grey background and
        /// the key filter, so they only display values. Values from the last found Contact fill
        /// only those name, email and phone boxes the case left empty.
        /// </summary>
        private void lstViewCaseResults_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                if (lstViewCaseResults.SelectedItems != null)
                {
                    if (lstViewCaseResults.SelectedItems[0] != null)
                    {
                        if (lstViewCaseResults.SelectedItems[0].Tag != null)
                        {
                            SyraLin.Salesforce.CaseItem _Case = lstViewCaseResults.SelectedItems[0].Tag as SyraLin.Salesforce.CaseItem;
                            SetComboBoxItems(_Case);

                            txtCaseNumber.Text = _Case.CaseNumber;
                            // Bare \n breaks become \r\n, which a multiline TextBox needs to show
                            // separate lines. A null Description throws here and skips the
                            // remaining fields.
                            textBoxCaseOpNotes.Text = _Case.Description.Replace("\n", "\r\n");
                            txtCaseSubject.Text = _Case.Subject;
                            textBoxCaseName.Text = _Case.SuppliedName;
                            textBoxCaseName.BackColor = System.Drawing.SystemColors.Control;
                            textBoxCaseName.KeyDown += new KeyEventHandler(txtCaseNumber_KeyDown);
                            textBoxCaseCompany.Text = _Case.SuppliedCompany;
                            textBoxCaseCompany.BackColor = System.Drawing.SystemColors.Control;
                            textBoxCaseCompany.KeyDown += new KeyEventHandler(txtCaseNumber_KeyDown);
                            textBoxCaseEmail.Text = _Case.SuppliedEmail;
                            textBoxCaseEmail.BackColor = System.Drawing.SystemColors.Control;
                            textBoxCaseEmail.KeyDown += new KeyEventHandler(txtCaseNumber_KeyDown);
                            textBoxCasePhone.Text = _Case.SuppliedPhone;
                            textBoxCasePhone.BackColor = System.Drawing.SystemColors.Control;
                            textBoxCasePhone.KeyDown += new KeyEventHandler(txtCaseNumber_KeyDown);
                            
                            // Contact is cleared before each case search and set by
                            // sForce_ContactFound, so it comes from the latest search.
                            if (Contact != null)
                            {
                                if (string.IsNullOrEmpty(textBoxCaseName.Text))
                                {
                                    textBoxCaseName.Text = string.IsNullOrEmpty(Contact.Name) ? _Case.SuppliedName : Contact.Name;
                                }
                                if (string.IsNullOrEmpty(textBoxCaseEmail.Text))
                                {
                                    textBoxCaseEmail.Text = string.IsNullOrEmpty(Contact.Email) ? _Case.SuppliedEmail : Contact.Email;
                                }
                                if (string.IsNullOrEmpty(textBoxCasePhone.Text))
                                {
                                    textBoxCasePhone.Text = string.IsNullOrEmpty(Contact.Phone) ? _Case.SuppliedPhone : Contact.Phone;
                                }
                            }                            
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts a case search by email or by numeric case number. The panel stays disabled until
        /// sForce_MatchingCasesCompleted or sForce_UnhandeledException re-enables it. When
        /// InitializeSalesForce builds nothing and sForce is null, the call throws and the catch
        /// re-enables the panel.
        /// </summary>
        private void btnSearchCases_Click(object sender, EventArgs e)
        {
            try
            {
                // Only spaces are trimmed for the emptiness check, so an all-space entry does
                // nothing and shows no message.
                if (txtSearchCases.Text.Trim(' ').Length > 0)
                {
                    if (Globals.IsEmail(txtSearchCases.Text))
                    {
                        panelCaseSearch.Enabled = false;
                        // Clearing Contact keeps a contact from an earlier search out of this
                        // search's email column and form fields.
                        Contact = null;
                        this.InitializeSalesForce();
                        sForce.FindCase(txtSearchCases.Text);
                    }
                    else if(System.Text.RegularExpressions.Regex.IsMatch(txtSearchCases.Text.Trim(), @"^\d+$"))
                    {
                        // The pattern accepts only digits after trimming, e.g. "00001026" searches
                        // by case number, while "12a" or "#1026" falls through to the message.
                        panelCaseSearch.Enabled = false;
                        Contact = null;
                        this.InitializeSalesForce();
                        sForce.FindCaseByCaseNumber(txtSearchCases.Text);
                    }
                    else
                    {
                        MessageBox.Show("Please enter a valid email or a numeric Case Number to search.",
                            "Invalid Search", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch
            {
                panelCaseSearch.Enabled = true;
            }
        }
        /// <summary>
        /// Updates an existing case with the form's subject, description and picklist values. The
        /// case is looked up by case number in _MatchingCases. A case number not in the cache
        /// leaves a new CaseItem without an ID, which ends in the else branch, so no case is
        /// created. An update is sent only with a non-empty ID and case number and a Yes answer.
        /// </summary>
        private void buttonXSaveCase_Click(object sender, EventArgs e)
        {
            try
            {
                if (_ParentForm.MainForm != null)
                {
                    panelCaseSearch.Enabled = false;

                    if (txtCaseSubject.TextLength > 255)
                    {
                        MessageBox.Show("Please ensure that the Subject is less than 255 characters.");
                        textBoxCompany.Focus();
                        panelCaseSearch.Enabled = true;
                        return;
                    }

                    SyraLin.Salesforce.CaseItem _Case = new SyraLin.Salesforce.CaseItem();

                    _Case.CaseNumber = txtCaseNumber.Text;

                    if (!string.IsNullOrEmpty(_Case.CaseNumber))
                    {
                        foreach (SyraLin.Salesforce.CaseItem current in _MatchingCases.Cases)
                        {
                            if (_Case.CaseNumber == current.CaseNumber)
                            {
                                // The cached object itself is edited from here on, so its ID
                                // carries into the update.
                                _Case = current;
                                break;
                            }
                        }
                    }

                    _Case.Subject = txtCaseSubject.Text;
                    _Case.Description = textBoxCaseOpNotes.Text;
                    // SelectedItem is null while a combo is empty, as before a search has filled
                    // it. ToString then throws, and the catch re-enables the panel.
                    _Case.Origin = cmbCaseOrigin.SelectedItem.ToString();
                    _Case.Reason = cmbCaseReason.SelectedItem.ToString();
                    _Case.Priority = cmbCasePriority.SelectedItem.ToString();
                    _Case.Status = cmbCaseStatus.SelectedItem.ToString();
                    _Case.Type = cmbCaseType.SelectedItem.ToString();

                    if (!string.IsNullOrEmpty(_Case.ID) && !string.IsNullOrEmpty(_Case.CaseNumber) && MessageBox.Show("Are you sure you would like to update this case?\r\n\r\nTo proceed with the update click \"Yes\" else click \"No\"", "Update Case?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.InitializeSalesForce();
                        // The panel stays disabled until sForce_SaveCaseCompleted runs.
                        sForce.UpdateCase(_Case, null);
                    }
                    else
                    {
                        panelCaseSearch.Enabled = true;
                        return;
                    }
                }
            }
            catch
            {
                panelCaseSearch.Enabled = true;
            }
        }

        /// <summary>
        /// Starts a lead search and accepts only a valid email. Results reach
        /// sForce_MatchingLeadsCompleted, which re-enables the panel; a null sForce throws into the
        /// catch, which does the same.
        /// </summary>
        private void btnSearchLeads_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtSearchLeads.Text.Trim(' ').Length > 0)
                {
                    if (Globals.IsEmail(txtSearchLeads.Text))
                    {
                        panelLeadSearch.Enabled = false;
                        this.InitializeSalesForce();
                        sForce.FindLead(txtSearchLeads.Text);
                    }
                    else
                    {
                        MessageBox.Show("Please enter a valid email to search.",
                            "Invalid Search", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch
            {
                panelLeadSearch.Enabled = true;
            }
        }

        /// <summary>
        /// Validates the lead form, matches it by email against the last search results, and after
        /// confirmation sends an update for an existing, unconverted lead. Every early exit
        /// re-enables the panel disabled at the start. A lead not found in _MatchingLeads stays a
        /// new LeadItem without an ID and is not sent.
        /// </summary>
        private void buttonXSaveLead_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabling first blocks a second click while validation and the update run.
                panelLeadSearch.Enabled = false;

                // The required fields are the ones marked with a red asterisk in the designer:
                // first name, last name, email and company. The email must also pass
                // Globals.IsEmail.
                if (string.IsNullOrEmpty(textBoxFirstName.Text))
                {
                    MessageBox.Show("Please ensure all required fields have a value entered.");
                    textBoxFirstName.Focus();
                    panelLeadSearch.Enabled = true;
                    return;
                }
                if (string.IsNullOrEmpty(textBoxLastName.Text))
                {
                    MessageBox.Show("Please ensure all required fields have a value entered.");
                    textBoxLastName.Focus();
                    panelLeadSearch.Enabled = true;
                    return;
                }
                if (!Globals.IsEmail(textBoxEmail.Text))
                {
                    MessageBox.Show("Please ensure all required fields have a value entered.");
                    textBoxEmail.Focus();
                    panelLeadSearch.Enabled = true;
                    return;
                }
                if (string.IsNullOrEmpty(textBoxCompany.Text))
                {
                    MessageBox.Show("Please ensure all required fields have a value entered.");
                    textBoxCompany.Focus();
                    panelLeadSearch.Enabled = true;
                    return;
                }

                if (textBoxFirstName.TextLength > 40)
                {
                    MessageBox.Show("Please ensure that the First Name is less than 40 characters.");
                    textBoxCompany.Focus();
                    panelLeadSearch.Enabled = true;
                    return;
                }

                if (textBoxFirstName.TextLength > 80)
                {
                    MessageBox.Show("Please ensure that the Last Name is less than 80 characters.");
                    textBoxCompany.Focus();
                    panelLeadSearch.Enabled = true;
                    return;
                }


                SyraLin.Salesforce.LeadItem _Lead = new SyraLin.Salesforce.LeadItem();
                // Matching is exact and case-sensitive on the email text, and the first match
                // wins.
                foreach (SyraLin.Salesforce.LeadItem current in _MatchingLeads.Leads)
                {
                    if (textBoxEmail.Text == current.Email)
                    {
                        _Lead = current;
                        break;
                    }
                }

                // A found lead marked IsConverted is refused before any field is copied into it.
                if (!string.IsNullOrEmpty(_Lead.ID) && _Lead.IsConverted)
                {
                    MessageBox.Show("You cannot update or delete a converted lead", "SalesForce Error!", MessageBoxButtons.OK);
                    panelLeadSearch.Enabled = true;
                    return;
                }

                _Lead.FirstName = textBoxFirstName.Text;
                _Lead.LastName = textBoxLastName.Text;
                _Lead.Company = textBoxCompany.Text;
                _Lead.Title = textBoxTitle.Text;
                _Lead.Website = textBoxWebsite.Text;
                _Lead.Fax = txtFax.Text;
                _Lead.MobilePhone = txtMobile.Text;
                _Lead.Phone = textBoxPhone.Text;
                _Lead.Street = textBoxStreet.Text;
                _Lead.City = textBoxCity.Text;
                _Lead.State = textBoxState.Text;
                _Lead.Country = textBoxCountry.Text;
                _Lead.PostalCode = textBoxPostalCode.Text;
                _Lead.Email = textBoxEmail.Text;
                _Lead.Description = textBoxOpNotes.Text;
                // Throws when a combo has no selection, and the catch re-enables the panel.
                _Lead.LeadSource = cmbLeadSource.SelectedItem.ToString();
                _Lead.LeadIndustry = cmbLeadIndustry.SelectedItem.ToString();
                _Lead.LeadSalutation = cmbLeadSalutation.SelectedItem.ToString();
                _Lead.LeadStatus = cmbLeadStatus.SelectedItem.ToString();
                _Lead.LeadRating = cmbLeadRating.SelectedItem.ToString();

                // A Yes answer sends the update, and sForce_SaveLeadCompleted re-enables the
                // panel; an answer of No, or a missing ID, re-enables it here.
                if (!string.IsNullOrEmpty(_Lead.ID) && MessageBox.Show("Are you sure you would like to update this lead?\r\n\r\nTo proceed with the update click \"Yes\" else click \"No\"", "Update Lead?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.InitializeSalesForce();
                    sForce.UpdateLead(_Lead, null);
                }
                else
                {
                    panelLeadSearch.Enabled = true;
                    return;
                }
                
            }
            catch
            {
                panelLeadSearch.Enabled = true;
            }
        }

        /// <summary>
        /// Refills the five case picklists from MainForm.PickListItems. Each selects the configured
        /// default where it matches, otherwise the first item. An empty list makes SelectedIndex =
        /// 0 throw, and the empty catch leaves the later combos unfilled. Nothing happens when
        /// MainForm or PickListItems is null.
        /// </summary>
        private void AddCaseComboBoxItems()
        {
            try
            {
                if (_ParentForm.MainForm != null)
                {
                    if (_ParentForm.MainForm.PickListItems != null)
                    {
                        cmbCaseReason.Items.Clear();
                        cmbCaseOrigin.Items.Clear();
                        cmbCasePriority.Items.Clear();
                        cmbCaseStatus.Items.Clear();
                        cmbCaseType.Items.Clear();

                        // intIndex is reused for each combo, and FindStringExact overwrites it
                        // before each read.
                        int intIndex = -1;

                        foreach (string item in _ParentForm.MainForm.PickListItems.CaseReasons)
                        {
                            cmbCaseReason.Items.Add(item);
                        }

                        if (!string.IsNullOrEmpty(_ParentForm.MainForm.PickListItems.DefaultCaseReason))
                        {
                            // FindStringExact ignores case and returns -1 when nothing matches. A
                            // default that is not in the list leaves the selection at -1, and the
                            // check below then picks item 0.
                            intIndex = cmbCaseReason.FindStringExact(_ParentForm.MainForm.PickListItems.DefaultCaseReason);
                            if (intIndex > -1)
                            {
                                cmbCaseReason.SelectedIndex = intIndex;
                            }
                        }

                        // This also covers an empty default, where no search was made.
                        if (cmbCaseReason.SelectedIndex == -1)
                        {
                            cmbCaseReason.SelectedIndex = 0;
                        }

                        foreach (string item in _ParentForm.MainForm.PickListItems.CaseOrigins)
                        {
                            cmbCaseOrigin.Items.Add(item);
                        }

                        if (!string.IsNullOrEmpty(_ParentForm.MainForm.PickListItems.DefaultCaseOrigin))
                        {
                            intIndex = cmbCaseOrigin.FindStringExact(_ParentForm.MainForm.PickListItems.DefaultCaseOrigin);
                            if (intIndex > -1)
                            {
                                cmbCaseOrigin.SelectedIndex = intIndex;
                            }
                        }

                        if (cmbCaseOrigin.SelectedIndex == -1)
                        {
                            cmbCaseOrigin.SelectedIndex = 0;
                        }

                        foreach (string item in _ParentForm.MainForm.PickListItems.CasePriority)
                        {
                            cmbCasePriority.Items.Add(item);
                        }

                        if (!string.IsNullOrEmpty(_ParentForm.MainForm.PickListItems.DefaultCasePriority))
                        {
                            intIndex = cmbCasePriority.FindStringExact(_ParentForm.MainForm.PickListItems.DefaultCasePriority);
                            if (intIndex > -1)
                            {
                                cmbCasePriority.SelectedIndex = intIndex;
                            }
                        }

                        if (cmbCasePriority.SelectedIndex == -1)
                        {
                            cmbCasePriority.SelectedIndex = 0;
                        }

                        foreach (string item in _ParentForm.MainForm.PickListItems.CaseStatus)
                        {
                            cmbCaseStatus.Items.Add(item);
                        }

                        if (!string.IsNullOrEmpty(_ParentForm.MainForm.PickListItems.DefaultCaseStatus))
                        {
                            intIndex = cmbCaseStatus.FindStringExact(_ParentForm.MainForm.PickListItems.DefaultCaseStatus);
                            if (intIndex > -1)
                            {
                                cmbCaseStatus.SelectedIndex = intIndex;
                            }
                        }

                        if (cmbCaseStatus.SelectedIndex == -1)
                        {
                            cmbCaseStatus.SelectedIndex = 0;
                        }

                        foreach (string item in _ParentForm.MainForm.PickListItems.CaseTypes)
                        {
                            cmbCaseType.Items.Add(item);
                        }

                        if (!string.IsNullOrEmpty(_ParentForm.MainForm.PickListItems.DefaultCaseType))
                        {
                            intIndex = cmbCaseType.FindStringExact(_ParentForm.MainForm.PickListItems.DefaultCaseType);
                            if (intIndex > -1)
                            {
                                cmbCaseType.SelectedIndex = intIndex;
                            }
                        }

                        if (cmbCaseType.SelectedIndex == -1)
                        {
                            cmbCaseType.SelectedIndex = 0;
                        }



                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Does for the five lead picklists what AddCaseComboBoxItems does for cases: clear, fill,
        /// select the exact default, else item 0. An empty list stops at the throw and leaves the
        /// later combos unfilled.
        /// </summary>
        private void AddLeadComboBoxItems()
        {
            try
            {
                if (_ParentForm.MainForm != null)
                {
                    if (_ParentForm.MainForm.PickListItems != null)
                    {
                        cmbLeadIndustry.Items.Clear();
                        cmbLeadRating.Items.Clear();
                        cmbLeadSalutation.Items.Clear();
                        cmbLeadSource.Items.Clear();
                        cmbLeadStatus.Items.Clear();

                        int intIndex = -1;

                        foreach (string item in _ParentForm.MainForm.PickListItems.LeadIndustry)
                        {
                            cmbLeadIndustry.Items.Add(item);
                        }

                        if (!string.IsNullOrEmpty(_ParentForm.MainForm.PickListItems.DefaultLeadIndustry))
                        {
                            intIndex = cmbLeadIndustry.FindStringExact(_ParentForm.MainForm.PickListItems.DefaultLeadIndustry);
                            if (intIndex > -1)
                            {
                                cmbLeadIndustry.SelectedIndex = intIndex;
                            }
                        }

                        if (cmbLeadIndustry.SelectedIndex == -1)
                        {
                            cmbLeadIndustry.SelectedIndex = 0;
                        }

                        foreach (string item in _ParentForm.MainForm.PickListItems.LeadRating)
                        {
                            cmbLeadRating.Items.Add(item);
                        }

                        if (!string.IsNullOrEmpty(_ParentForm.MainForm.PickListItems.DefaultLeadRating))
                        {
                            intIndex = cmbLeadRating.FindStringExact(_ParentForm.MainForm.PickListItems.DefaultLeadRating);
                            if (intIndex > -1)
                            {
                                cmbLeadRating.SelectedIndex = intIndex;
                            }
                        }

                        if (cmbLeadRating.SelectedIndex == -1)
                        {
                            cmbLeadRating.SelectedIndex = 0;
                        }

                        foreach (string item in _ParentForm.MainForm.PickListItems.LeadSalutation)
                        {
                            cmbLeadSalutation.Items.Add(item);
                        }

                        if (!string.IsNullOrEmpty(_ParentForm.MainForm.PickListItems.DefaultLeadSalutation))
                        {
                            intIndex = cmbLeadSalutation.FindStringExact(_ParentForm.MainForm.PickListItems.DefaultLeadSalutation);
                            if (intIndex > -1)
                            {
                                cmbLeadSalutation.SelectedIndex = intIndex;
                            }
                        }

                        if (cmbLeadSalutation.SelectedIndex == -1)
                        {
                            cmbLeadSalutation.SelectedIndex = 0;
                        }

                        foreach (string item in _ParentForm.MainForm.PickListItems.LeadSource)
                        {
                            cmbLeadSource.Items.Add(item);
                        }

                        if (!string.IsNullOrEmpty(_ParentForm.MainForm.PickListItems.DefaultLeadSource))
                        {
                            intIndex = cmbLeadSource.FindStringExact(_ParentForm.MainForm.PickListItems.DefaultLeadSource);
                            if (intIndex > -1)
                            {
                                cmbLeadSource.SelectedIndex = intIndex;
                            }
                        }

                        if (cmbLeadSource.SelectedIndex == -1)
                        {
                            cmbLeadSource.SelectedIndex = 0;
                        }

                        foreach (string item in _ParentForm.MainForm.PickListItems.LeadStatus)
                        {
                            cmbLeadStatus.Items.Add(item);
                        }

                        if (!string.IsNullOrEmpty(_ParentForm.MainForm.PickListItems.DefaultLeadStatus))
                        {
                            intIndex = cmbLeadStatus.FindStringExact(_ParentForm.MainForm.PickListItems.DefaultLeadStatus);
                            if (intIndex > -1)
                            {
                                cmbLeadStatus.SelectedIndex = intIndex;
                            }
                        }

                        if (cmbLeadStatus.SelectedIndex == -1)
                        {
                            cmbLeadStatus.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch(Exception err)
            {
                err.ToString();
            }
        }

        /// <summary>
        /// Selects a case's or lead's picklist values in the matching five combos. The exact
        /// runtime type picks the set, and any other type or null does nothing. A value not in a
        /// list (-1) keeps that combo's current selection, e.g. the default set by the
        /// Add*ComboBoxItems method.
        /// </summary>
        private void SetComboBoxItems(object Item)
        {
            try
            {
                if (Item == null)
                    return;

                int intIndex = 0;

                // GetType compares exact types, so a subclass of CaseItem or LeadItem would match
                // neither branch.
                Type _Type = Item.GetType();
                if (_Type == typeof(SyraLin.Salesforce.CaseItem))
                {
                    intIndex = cmbCaseReason.FindStringExact(((SyraLin.Salesforce.CaseItem)Item).Reason);
                    if (intIndex != -1)
                        cmbCaseReason.SelectedIndex = intIndex;

                    intIndex = cmbCaseOrigin.FindStringExact(((SyraLin.Salesforce.CaseItem)Item).Origin);
                    if (intIndex != -1)
                        cmbCaseOrigin.SelectedIndex = intIndex;

                    intIndex = cmbCasePriority.FindStringExact(((SyraLin.Salesforce.CaseItem)Item).Priority);
                    if (intIndex != -1)
                        cmbCasePriority.SelectedIndex = intIndex;

                    intIndex = cmbCaseStatus.FindStringExact(((SyraLin.Salesforce.CaseItem)Item).Status);
                    if (intIndex != -1)
                        cmbCaseStatus.SelectedIndex = intIndex;

                    intIndex = cmbCaseType.FindStringExact(((SyraLin.Salesforce.CaseItem)Item).Type);
                    if (intIndex != -1)
                        cmbCaseType.SelectedIndex = intIndex;
                }
                else if (_Type == typeof(SyraLin.Salesforce.LeadItem))
                {
                    intIndex = cmbLeadIndustry.FindStringExact(((SyraLin.Salesforce.LeadItem)Item).LeadIndustry);
                    if (intIndex != -1)
                        cmbLeadIndustry.SelectedIndex = intIndex;

                    intIndex = cmbLeadRating.FindStringExact(((SyraLin.Salesforce.LeadItem)Item).LeadRating);
                    if (intIndex != -1)
                        cmbLeadRating.SelectedIndex = intIndex;

                    intIndex = cmbLeadSalutation.FindStringExact(((SyraLin.Salesforce.LeadItem)Item).LeadSalutation);
                    if (intIndex != -1)
                        cmbLeadSalutation.SelectedIndex = intIndex;

                    intIndex = cmbLeadSource.FindStringExact(((SyraLin.Salesforce.LeadItem)Item).LeadSource);
                    if (intIndex != -1)
                        cmbLeadSource.SelectedIndex = intIndex;

                    intIndex = cmbLeadStatus.FindStringExact(((SyraLin.Salesforce.LeadItem)Item).LeadStatus);
                    if (intIndex != -1)
                        cmbLeadStatus.SelectedIndex = intIndex;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Logs out the current clSalesForce and drops it, so the next search or save must call
        /// InitializeSalesForce again. If Logout throws, the catch is reached before sForce is
        /// cleared.
        /// </summary>
        public void DisposeSalesForce()
        {
            try
            {
                if (sForce != null)
                {
                    sForce.DescribeSObjectsCompleted -= null;
                    sForce.UnhandeledException -= null;
                    sForce.MatchingCasesCompleted -= null;
                    sForce.ContactFound -= null;
                    sForce.Logout();
                }
                sForce = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a fresh clSalesForce from the signed-in operator and subscribes this control's
        /// handlers to its result events. Without MyAuthItem, or when any of its three stored
        /// credentials is empty, it does nothing and sForce keeps its current value. The completion
        /// handlers call DisposeSalesForce to close each instance.
        /// </summary>
        public void InitializeSalesForce()
        {
            if (_ParentForm.MainForm.MyAuthItem == null)
                return;

            if (_ParentForm.MainForm.MyAuthItem != null)
            {
                // These are the credentials saved for the signed-in operator, not the text in the
                // boxes, so unsaved edits do not affect searches or saves.
                if (!string.IsNullOrEmpty(_ParentForm.MainForm.MyAuthItem.SalesForceUsername) && !string.IsNullOrEmpty(_ParentForm.MainForm.MyAuthItem.SalesForcePassword) && !string.IsNullOrEmpty(_ParentForm.MainForm.MyAuthItem.SalesForceSecurityToken))
                {
                    sForce = new SyraLin.Salesforce.clSalesForce(_ParentForm.MainForm.MyAuthItem);
                    sForce.MatchingCasesCompleted += new SyraLin.Salesforce.clSalesForce.dgMatchingCasesCompleted(sForce_MatchingCasesCompleted);
                    sForce.MatchingLeadsCompleted += new SyraLin.Salesforce.clSalesForce.dgMatchingLeadsCompleted(sForce_MatchingLeadsCompleted);
                    sForce.ContactFound += new SyraLin.Salesforce.clSalesForce.dgContactFound(sForce_ContactFound);
                    sForce.UnhandeledException += new SyraLin.Salesforce.clSalesForce.dgUnhandeledException(sForce_UnhandeledException);
                    sForce.SaveCaseCompleted += new SyraLin.Salesforce.clSalesForce.dgSaveCaseCompleted(sForce_SaveCaseCompleted);
                    sForce.SaveLeadCompleted += new SyraLin.Salesforce.clSalesForce.dgSaveLeadCompleted(sForce_SaveLeadCompleted);                    
                }
            }
        }

        /// <summary>
        /// Finishes a lead save: re-enables the panel, shows any error, replaces the cached lead
        /// with the same email or appends it, then closes the session. The cache is updated even
        /// when err is set. Disposal has its own try, so a failure above still closes the session.
        /// </summary>
        private void sForce_SaveLeadCompleted(SyraLin.Salesforce.LeadItem Lead, Exception err, CSAPIOBJRef.APIObjects.oChatRequest UserObject)
        {
            try
            {
                panelLeadSearch.Enabled = true;

                if (err != null)
                {
                    MessageBox.Show("The lead could not be saved.\r\n" + err.Message, "SalesForce Error!", MessageBoxButtons.OK);
                }

                bool blnFound = false;

                // Leads are keyed by email here, the same key buttonXSaveLead uses to find them.
                for (int i = 0; i < _MatchingLeads.Leads.Count; i++)
                {
                    if (((SyraLin.Salesforce.LeadItem)_MatchingLeads.Leads[i]).Email == Lead.Email)
                    {
                        _MatchingLeads.Leads[i] = Lead;
                        blnFound = true;
                        break;
                    }
                }

                if (!blnFound)
                {
                    _MatchingLeads.Leads.Add(Lead);
                }
            }
            catch
            {
            }

            try
            {
                // After this the next lead operation must build a new session.
                this.DisposeSalesForce();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Finishes a case save the same way as the lead save: re-enable the panel, report any
        /// error, update or append the cached case, then close the session in a separate try.
        /// </summary>
        private void sForce_SaveCaseCompleted(SyraLin.Salesforce.CaseItem Case, Exception err, CSAPIOBJRef.APIObjects.oChatRequest UserObject)
        {
            try
            {
                panelCaseSearch.Enabled = true;

                if (err != null)
                {
                    MessageBox.Show("The case could not be saved.\r\n" + err.Message, "SalesForce Error!", MessageBoxButtons.OK);
                }

                bool blnFound = false;

                // Cases are keyed by case number, matching the lookup in buttonXSaveCase.
                for (int i = 0; i < _MatchingCases.Cases.Count; i++)
                {
                    if (((SyraLin.Salesforce.CaseItem)_MatchingCases.Cases[i]).CaseNumber == Case.CaseNumber)
                    {
                        _MatchingCases.Cases[i] = Case;
                        blnFound = true;
                        break;
                    }
                }

                if (!blnFound)
                {
                    _MatchingCases.Cases.Add(Case);
                }
            }
            catch
            {
            }

            try
            {
                this.DisposeSalesForce();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the contact only while a session exists, so an event arriving after
        /// DisposeSalesForce is ignored. The parameter shadows the field, hence this.Contact.
        /// </summary>
        private void sForce_ContactFound(SyraLin.Salesforce.ContactItem Contact)
        {
            try
            {
                if (sForce != null)
                {
                    this.Contact = Contact;
                }
            }
            catch
            {
            }
        }

        private void sForce_MatchingLeadsCompleted(SyraLin.Salesforce.MatchingLeads Leads)
        {
            try
            {
                panelLeadSearch.Enabled = true;
                lstViewLeadResults.Items.Clear();

                AddLeadComboBoxItems();

                if (Leads.Leads.Count == 0)
                {
                    return;
                }
                
                // An empty result returns before this point and keeps the previous cache.
                // Otherwise these results become what buttonXSaveLead matches against.
                _MatchingLeads = Leads;
                ListViewItem newItem = null;
                bool blnSelectFirst = false;

                foreach (SyraLin.Salesforce.LeadItem currentEntry in _MatchingLeads.Leads)
                {
                    if (txtSearchLeads.Text == currentEntry.Email)
                    {
                        // Columns follow the list's header order: last name, then email.
                        newItem = new ListViewItem(new string[] { currentEntry.LastName, currentEntry.Email });
                        newItem.Tag = currentEntry;
                        if (!blnSelectFirst)
                        {
                            newItem.Selected = true;
                            blnSelectFirst = true;
                        }
                        lstViewLeadResults.Items.Add(newItem);
                        newItem = null;
                        // The break stops after the first exact match, so at most one row is
                        // listed.
                        break;
                    }
                }
            }
            catch
            {
            }

            try
            {
                this.DisposeSalesForce();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows case results: refills the case picklists, then lists every returned case by case
        /// number and email and selects the first. An empty result clears the list and keeps the
        /// previous _MatchingCases.
        /// </summary>
        private void sForce_MatchingCasesCompleted(SyraLin.Salesforce.MatchingCases Cases)
        {
            try
            {
                panelCaseSearch.Enabled = true;
                lstViewCaseResults.Items.Clear();

                AddCaseComboBoxItems();

                if (Cases.Cases.Count == 0)
                {
                    return;
                }

                _MatchingCases = Cases;
                ListViewItem newItem = null;
                bool blnSelectFirst = false;

                if (_MatchingCases != null)
                {
                    string strEmail;
                    foreach (SyraLin.Salesforce.CaseItem currentEntry in _MatchingCases.Cases)
                    {

                        // Email column: the case's supplied email, else the found contact's email,
                        // else empty. For example, a case with no supplied email and a contact
                        // that has one shows the contact's address.
                        strEmail = string.IsNullOrEmpty(currentEntry.SuppliedEmail) ? "" : currentEntry.SuppliedEmail;
                        if (string.IsNullOrEmpty(strEmail) && Contact != null)
                        {
                            strEmail = string.IsNullOrEmpty(Contact.Email) ? "" : Contact.Email;
                        }

                        newItem = new ListViewItem(new string[] { currentEntry.CaseNumber, strEmail });
                        newItem.Tag = currentEntry;
                        // Only the first item gets Selected, so one case is picked without user
                        // action.
                        if (!blnSelectFirst)
                        {
                            newItem.Selected = true;
                            blnSelectFirst = true;
                        }
                        lstViewCaseResults.Items.Add(newItem);
                        newItem = null;
                    }
                }
            }
            catch
            {
            }

            try
            {
                this.DisposeSalesForce();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Any unhandled error from the session re-enables both search panels, whichever one was
        /// disabled, and closes the session.
        /// </summary>
        private void sForce_UnhandeledException(System.Exception err)
        {
            try
            {
                panelLeadSearch.Enabled = true;
                panelCaseSearch.Enabled = true;

                this.DisposeSalesForce();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checks credentials by a full login followed by a logout, and returns true only if both
        /// succeed. A token, when given, is appended to the password as the Salesforce API login
        /// expects, e.g. password "abc" and token "XYZ" are sent as "abcXYZ". orgName keeps the
        /// name from a successful login and is cleared on every failure path.
        /// </summary>
        private bool test_SfConnection(string sf_username, string sf_password, string sf_securityToken)
        {
            bool _connected = false;

            if (!string.IsNullOrEmpty(sf_username) && !string.IsNullOrEmpty(sf_password))
            {
                if (!string.IsNullOrEmpty(sf_securityToken))
                {
                    sf_password = sf_password + sf_securityToken;
                }

                // Logout runs right after a successful login, so a test leaves no session open; a
                // failed logout still counts as a failed test.
                if (this.login(sf_username, sf_password))
                {
                     if (this.Logout())
                    {
                        _connected = true;
                    }
                    else
                    {
                        orgName = string.Empty;
                        _connected = false;
                    }
                }
                else
                {
                    orgName = string.Empty;
                    _connected = false;
                }
            }
            else
            {
                orgName = string.Empty;
                _connected = false;
            }
            return _connected;
        }

        /// <summary>
        /// Logs in with a new SforceService binding. On success the binding is pointed at the
        /// returned server URL with a session header, and orgName takes the organization name. An
        /// expired password or any exception returns false and clears orgName.
        /// </summary>
        public bool login(string sf_username, string sf_password)
        {
            bool _isLoggedIn = false;
            try
            {
                // A new binding each time drops the previous session object, whether or not it was
                // logged out.
                sf_Binding = new SyraLin.sforce.SforceService();

                SyraLin.sforce.LoginResult lr = sf_Binding.login(sf_username, sf_password);

                // An expired password gives no usable session, so it counts as a failure.
                if (!lr.passwordExpired)
                {
                    // Set the returned server URL and session ID.
                    sf_Binding.Url = lr.serverUrl;
                    sf_Binding.SessionHeaderValue = new SyraLin.sforce.SessionHeader();
                    sf_Binding.SessionHeaderValue.sessionId = lr.sessionId;

                    SyraLin.sforce.GetUserInfoResult userInfo = lr.userInfo;
                    orgName = userInfo.organizationName;

                    _isLoggedIn = true;
                }
                else
                {
                    orgName = string.Empty;
                    _isLoggedIn = false;
                }
            }
            catch (Exception)
            {
                orgName = string.Empty;
                _isLoggedIn = false;
            }
            return _isLoggedIn;
        }

        /// <summary>
        /// Ends the session on sf_Binding. Any exception, including a null binding before the first
        /// login, returns false and clears orgName.
        /// </summary>
        public bool Logout()
        {
            bool _isLogout = false;
            try
            {
                sf_Binding.logout();
                _isLogout = true;
            }
            catch (Exception)
            {
                orgName = string.Empty;
                _isLogout = false;
            }
            return _isLogout;
        }
    }
}
