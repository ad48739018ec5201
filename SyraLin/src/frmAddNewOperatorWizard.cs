/*
 * Collects the details for a new operator, optionally starts a trial or subscription for a
 * feature-on-demand record, and sends one operator-add request through the main form's client. The
 * constructor uses FeatureManager state and the client's operator count to remove wizard pages and
 * choose the first page. Load and Shown subscribe to the client's website and department callbacks
 * and then request both lists. The callbacks move each item to the UI thread and add it to a list
 * unless its ID is already there. Leaving the details page validates the inputs and rebuilds both
 * trees from those lists. Leaving the feature page sets the trial and subscription flags, and
 * Finish reads the trees and the flags to build the request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Crownwood.DotNetMagic.Forms;
using System.Collections;
using Keyoti.RapidSpell;
using SyraLin.ClientAPI;
using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;
using SyraLin;
namespace SyraLin
{
    public partial class frmAddNewOperatorWizard : Crownwood.DotNetMagic.Forms.DotNetMagicForm
    {
        #region "   DELEGATES   "
        /// <summary>
        /// Matches the departments callback's signature so the callback can post itself back
        /// through Invoke when it arrives off the UI thread.
        /// </summary>
        public delegate void dgCS_AGSXMPP_Client_GetDepartmentsForEditors(oDepartment Department);
        /// <summary>
        /// Same role as the departments delegate, for the websites callback.
        /// </summary>
        public delegate void dgCS_AGSXMPP_Client_GetWebsitesForEditors(oWebsite Website);
        #endregion

        #region "   VARIABLES   "

        private SyraLin.UserControls.ctlLoadingBox _LoadingBox;
        /// <summary>
        /// The manager that opened this wizard; when it is null, a successful Finish closes the
        /// form without flagging or reloading anything.
        /// </summary>
        private SyraLin.UserControls.FOD_Controls.ctrlOperatorManager _ctrlOperatorManager;
        /// <summary>
        /// Websites received from the client, kept unique by ID; LoadOperatorItems builds both
        /// trees from it, and the details-page check scans it for ID 1.
        /// </summary>
        private ArrayList _WebsiteList = new ArrayList();
        /// <summary>
        /// Departments received from the client, kept unique by ID; each one is placed under the
        /// website whose ID equals its WebsiteID when the trees are rebuilt.
        /// </summary>
        private ArrayList _DepartmentList = new ArrayList();
        /// <summary>
        /// Feature record fetched with GetFeature(4); its ID and TrialExpired decide the first
        /// page, and Finish changes and sends it when a trial or subscription was chosen.
        /// </summary>
        oFeatureOnDemand FOD;
        frmMainhWnd MainForm;
        /// <summary>
        /// Set true only in the Shown handler; until then WizardPageChanging returns at once, so
        /// the constructor's SelectedPage changes run no validation.
        /// </summary>
        bool FormLoaded = false;
        /// <summary>
        /// Both flags are set only when the feature page is left, and at most one of them is true;
        /// if that page was removed, both stay false and Finish sends no feature update.
        /// </summary>
        bool StartTrial = false;
        bool StartSubscription = false;
        #endregion

        //*************************************************
        //*  Public Routines
        //*************************************************

        #region "   PUBLIC ROUTINES   "
        public frmAddNewOperatorWizard(UserControls.FOD_Controls.ctrlOperatorManager _parent, frmMainhWnd frmMainhClient)
        {
            // Must run before the page pruning below, because it creates the wizard pages and
            // radio buttons that the constructor changes.
            InitializeComponent();

            // Set Data Parent
            _ctrlOperatorManager = _parent;
            MainForm = frmMainhClient;
                    
            // Stays false when the feature is inactive, which lets the operator-count check below
            // also remove the feature page.
            bool _OperatorSeatActive = false;

            FOD = FeatureManager.GetFeature(4);

            // Without feature 2 the departments page is dropped, and Finish then writes DEPT:0 for
            // each checked website instead of reading the department tree.
            if (FeatureManager.IsActiveFeature(2) == false)
                wizard1.WizardPages.Remove(wizardPageOperatorDepartments);

            // With the feature already active, its page is removed and the wizard starts on the
            // details page.
            if (FeatureManager.IsActiveFeature(FOD.ID) == true)
            {
                wizard1.WizardPages.Remove(wizardPageEnableFeature);
                wizard1.SelectedPage = wizardPageOperatorDetails;

                _OperatorSeatActive = true;
            }
            else
            {
                // With an expired trial, the trial option is disabled and subscription is
                // preselected, so leaving the page asks for a wallet.
                if (FOD.TrialExpired == true)
                {
                    radioStartTrial.Enabled = false;
                    radioStartSubscription.Checked = true;
                }
            }

            if (_OperatorSeatActive == false)
            {
                // With no operators loaded yet, the feature page is skipped as well. For example,
                // Count 0 starts the wizard on details, and both flags stay false.
                if (MainForm.CS_AGSXMPP_Client.Operators.Count == 0)
                {
                    wizard1.WizardPages.Remove(wizardPageEnableFeature);
                    wizard1.SelectedPage = wizardPageOperatorDetails;
                }
            }
         }

        #endregion

        //*************************************************
        //*  Form Event Routines
        //*************************************************

        #region "   FORM EVENT ROUTINES   "

        private void frmAddNewOperatorWizard_Load(object sender, EventArgs e)
        {
            // Subscribing before the request keeps early replies from being lost; the request
            // needs at least one entry in Websites, whose ParentSiteID scopes it.
            MainForm.CS_AGSXMPP_Client.GetWebsitesForEditors += new SyraLin.ClientAPI.ClientP.dgGetWebsitesForEditors(CS_AGSXMPP_Client_GetWebsitesForEditors);
            // Replies come back through the callback, one website per call.
            MainForm.CS_AGSXMPP_Client.GetAllWebsites(((oWebsite)MainForm.CS_AGSXMPP_Client.Websites[0]).ParentSiteID);
        }

        /// <summary>
        /// Departments are requested on Shown rather than Load; FormLoaded is set last, so
        /// page-change validation starts only after both requests are out.
        /// </summary>
        private void frmAddNewOperatorWizard_Shown(object sender, EventArgs e)
        {
            // Get Departments
            MainForm.CS_AGSXMPP_Client.GetDepartmentsForEditors += new SyraLin.ClientAPI.ClientP.dgGetDepartmentsForEditors(CS_AGSXMPP_Client_GetDepartmentsForEditors);
            MainForm.CS_AGSXMPP_Client.GetAllDepartments(((oWebsite)MainForm.CS_AGSXMPP_Client.Websites[0]).ParentSiteID);

            FormLoaded = true;
        }

        // A closed form's handlers would throw on the next reply and cut off the client's later handlers.
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            MainForm.CS_AGSXMPP_Client.GetWebsitesForEditors -= CS_AGSXMPP_Client_GetWebsitesForEditors;
            MainForm.CS_AGSXMPP_Client.GetDepartmentsForEditors -= CS_AGSXMPP_Client_GetDepartmentsForEditors;
            base.OnFormClosed(e);
        }

        #endregion

        //*************************************************
        //*  Client Event Routines
        //*************************************************
        
        #region "   CLIENT EVENT ROUTINES   "

        void CS_AGSXMPP_Client_GetDepartmentsForEditors(oDepartment Department)
        {
            // Any exception, including one from Invoke, is swallowed, so a failed item is simply
            // not added.
            try
            {
                // The website tree's handle decides whether marshaling is needed; re-entering this
                // method through Invoke keeps every access to the list on the UI thread.
                if (treeAddOperatorDomain.InvokeRequired)
                {
                    dgCS_AGSXMPP_Client_GetDepartmentsForEditors RC = new dgCS_AGSXMPP_Client_GetDepartmentsForEditors(CS_AGSXMPP_Client_GetDepartmentsForEditors);
                    Invoke(RC, new object[] { Department });
                }
                else
                {
                    // Linear scan by ID; when a department arrives twice, the first object
                    // received is kept and the later one is dropped.
                    bool Found = false;

                    foreach (oDepartment D in _DepartmentList)
                    {
                        if (Department.ID == D.ID)
                        {
                            Found = true;
                            break;
                        }
                    }

                    if (Found == false)
                        _DepartmentList.Add(Department);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern as the departments callback; an item that arrives after the details page
        /// was left appears only when that page is left again and the trees are rebuilt.
        /// </summary>
        void CS_AGSXMPP_Client_GetWebsitesForEditors(oWebsite Website)
        {
            try
            {
                if (treeAddOperatorDomain.InvokeRequired)
                {
                    dgCS_AGSXMPP_Client_GetWebsitesForEditors RC = new dgCS_AGSXMPP_Client_GetWebsitesForEditors(CS_AGSXMPP_Client_GetWebsitesForEditors);
                    Invoke(RC, new object[] { Website });
                }
                else
                {
                    bool Found = false;

                    foreach (oWebsite W in _WebsiteList)
                    {
                        if (Website.ID == W.ID)
                        {
                            Found = true;
                            break;
                        }
                    }

                    if (Found == false)
                        _WebsiteList.Add(Website);
                }
            }
            catch
            {
            }
        }

        #endregion

        //*************************************************
        //*  Private Routines
        //*************************************************

        #region "   PRIVATE USER CONTROL ROUTINES   "

        void LoadOperatorItems()
        {
            // Both trees are rebuilt from scratch each time the details page is left, so any
            // earlier checks in them are discarded.
            treeAddOperatorDomain.Nodes.Clear();
            treeAddOperatorDomainDepartments.Nodes.Clear();

            // When feature 6 is inactive, only the first non-null website is shown.
            bool WebsiteFeatureActive = FeatureManager.IsActiveFeature(6);
            // Counts the websites added so far. The first one is checked by default, and the count
            // drives the break below: with three websites and feature 6 off, the first is added,
            // the count becomes 1, and the loop stops before the second.
            int MainWebsiteCount = 0;

            foreach (oWebsite W in _WebsiteList)
            {
                if (WebsiteFeatureActive == false && MainWebsiteCount > 0)
                    break;

                if (W != null)
                {
                    Crownwood.DotNetMagic.Controls.Node wNode = new Crownwood.DotNetMagic.Controls.Node();

                    // Key holds the website object; Finish casts it back to oWebsite to read the
                    // ID.
                    wNode.Key = W;
                    wNode.Text = W.Domain;
                    wNode.CheckStates = Crownwood.DotNetMagic.Controls.NodeCheckStates.TwoStateCheck;

                    if (MainWebsiteCount == 0)
                        wNode.Checked = true;
                    else
                        wNode.Checked = false;

                    treeAddOperatorDomain.Nodes.Add(wNode);
                    wNode = null;

                    // Load Department List for designated website ID

                    wNode = new Crownwood.DotNetMagic.Controls.Node();
                    // A second node for the same website becomes the parent in the departments
                    // tree; Finish pairs these parents with the website tree by ID.
                    wNode.Key = W;
                    wNode.Text = W.Domain;
                    Crownwood.DotNetMagic.Controls.Node WebsiteNode = treeAddOperatorDomainDepartments.Nodes.Add(wNode);
                    wNode = null;

                    // Add Start Node First no matter what

                    oDepartment D = new oDepartment();

                    D.Name = "None";
                    D.ID = 0;

                    // The "None" entry with ID 0 is added first and checked. Radio children allow
                    // one choice per website, so Finish sends DEPT:0 unless another department was
                    // picked.
                    wNode = new Crownwood.DotNetMagic.Controls.Node();
                    wNode.CheckStates = Crownwood.DotNetMagic.Controls.NodeCheckStates.Radio;
                    wNode.Key = D;
                    wNode.Text = D.Name;
                    wNode.Checked = true;

                    WebsiteNode.Nodes.Add(wNode);

                    D = null;

                    // Departments are matched to this website by WebsiteID, and null entries are
                    // skipped.
                    foreach (oDepartment D2 in _DepartmentList)
                    {
                        if (D2 != null)
                        {
                            if (D2.WebsiteID == W.ID)
                            {
                                wNode = new Crownwood.DotNetMagic.Controls.Node();
                                wNode.CheckStates = Crownwood.DotNetMagic.Controls.NodeCheckStates.Radio;
                                wNode.Key = D2;
                                wNode.Text = D2.Name;
                                wNode.Checked = false;
                                WebsiteNode.Nodes.Add(wNode);
                            }
                        }
                    }

                    WebsiteNode = null;

                    // Incremented only for non-null websites, so null entries neither take the
                    // default check nor count toward the limit.
                    MainWebsiteCount += 1;
                }
            }

            // Expanding both trees shows every website's department choices without extra clicks.
            treeAddOperatorDomain.ExpandAll();
            treeAddOperatorDomainDepartments.ExpandAll();

            treeAddOperatorDomain.Refresh();
            treeAddOperatorDomainDepartments.Refresh();
        }

        #endregion

        //*************************************************
        //*  Wizard Event Routines
        //*************************************************

        #region "   WIZARD EVENT ROUTINES   "

        private void wizard1_CancelButtonClick(object sender, CancelEventArgs e)
        {
            // Closing runs OnFormClosed, which removes both client subscriptions.
            Close();
        }

        private void wizard1_FinishButtonClick(object sender, CancelEventArgs e)
        {
            bool Done = false;

            try
            {
                // Any feature update is sent before the operator-add request, and both go through
                // the same client.
                if (StartTrial == true || StartSubscription == true)
                {
                    oFeatureOnDemand FOD = this.FOD;

                    if (StartTrial == true)
                    {
                        FOD.FODValue = "2";
                        FOD.UpdateType = ObjectUpdateType.Update;
                        FOD.FODUpdateStatus = FeatureOnDemandUpdateType.TrialStart;
                        MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(FOD);
                    }
                    else
                    {
                        // start subscription
                        if (StartSubscription == true)
                        {
                            // The wallet is checked again here; the subscription value is the seat
                            // total from FeatureManager, sent as a string.
                            if (MainForm.CS_AGSXMPP_Client.Wallet.FODWalletSetup == true)
                            {
                                int OperatorLimit = FeatureManager.GetOperatorSeatTotal();

                                FOD.FODValue = OperatorLimit.ToString();
                                FOD.UpdateType = ObjectUpdateType.Update;
                                FOD.FODUpdateStatus = FeatureOnDemandUpdateType.Subscribe;
                                MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(FOD);
                            }
                        }
                    }

                    // Clears only the local variable; the field still holds the updated record.
                    FOD = null;
                }
            
                // The request is filled from the details-page controls as they stand when Finish
                // is pressed.
                oOperatorUpdate _OperatorUpdate = new oOperatorUpdate();

                _OperatorUpdate.UpdateType = OperatorUpdateType.Add;
                _OperatorUpdate.EnableIM = chkEdit_DisableIM.Checked;
                _OperatorUpdate.IsAdmin = chkAddOperatorIsAdmin.Checked;
                _OperatorUpdate.Username = txtAddOperatorName.Text;
                _OperatorUpdate.Email = txtAddOperatorEmail.Text;
                // The password goes through Encrypt.encrypt and is not sent as typed.
                _OperatorUpdate.Password = Encrypt.encrypt(txtAddOperatorPassword.Text);
                // Built as "WEBID:<id>;" for each checked website, then "DEPT:<id>,". For example,
                // websites 5 and 7 with department 12 under 5 and None under 7 give
                // "WEBID:5;DEPT:12,WEBID:7;DEPT:0,".
                _OperatorUpdate.RelatedWebsitesAndDepartments = "";

                for (int s = 0; s < treeAddOperatorDomain.Nodes.Count; s++)
                {
                    if (treeAddOperatorDomain.Nodes[s] != null && treeAddOperatorDomain.Nodes[s].Checked == true)
                    {
                        _OperatorUpdate.RelatedWebsitesAndDepartments += "WEBID:" + ((oWebsite)treeAddOperatorDomain.Nodes[s].Key).ID + ";";

                        if (FeatureManager.IsActiveFeature(2) == true)
                        {
                            // For the matching parent, the first checked child is taken; the radio
                            // style leaves at most one checked child.
                            foreach (Crownwood.DotNetMagic.Controls.Node deptTrees in treeAddOperatorDomainDepartments.Nodes)
                            {
                                if (deptTrees != null && ((oWebsite)deptTrees.Key).ID == ((oWebsite)treeAddOperatorDomain.Nodes[s].Key).ID)
                                {
                                    for (int d = 0; d < deptTrees.Nodes.Count; d++)
                                    {
                                        if (deptTrees.Nodes[d].Checked == true)
                                        {
                                            _OperatorUpdate.RelatedWebsitesAndDepartments += "DEPT:" + ((oDepartment)deptTrees.Nodes[d].Key).ID + ",";
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                            _OperatorUpdate.RelatedWebsitesAndDepartments += "DEPT:" + "0" + ",";

                        // The search covers the whole string. So this runs only while no DEPT
                        // token has been written for any website, and it then replaces the string
                        // with this website plus DEPT:0.
                        if (_OperatorUpdate.RelatedWebsitesAndDepartments.IndexOf("DEPT") == -1)
                            _OperatorUpdate.RelatedWebsitesAndDepartments = "WEBID:" + ((oWebsite)treeAddOperatorDomain.Nodes[s].Key).ID + ";" + "DEPT:" + "0" + ",";
                    }
                }

                // Any exception from building or sending goes to the catch, which reports the
                // error and keeps the wizard open.
                MainForm.CS_AGSXMPP_Client.UpdateOperatorInfo(_OperatorUpdate);

                Done = true;
            }
            catch (Exception ex)
            {
                Done = false;
                MessageBox.Show("The operator could not be added: " + ex.Message, "Add Operator", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Cancelling the event leaves the wizard on its page so the user can press Finish
                // again.
                e.Cancel = true;
                return;
            }

            // The manager is flagged and reloaded only after a successful send. After a failed
            // send the form stays open.
            if (Done == true && _ctrlOperatorManager != null)
            {
                _ctrlOperatorManager.OperatorAdded = true;

                _ctrlOperatorManager.ShowLoadingEditorItems();
            }

            // Reached only after a successful send; closing also removes the client subscriptions.
            Close();
        }

        private void wizard1_WizardPageChanging(object sender, DevComponents.DotNetBar.WizardCancelPageChangeEventArgs e)
        {
            // Before Shown has run, no page change, including those made in the constructor, is
            // validated.
            if (FormLoaded == false) return;

            if (e.OldPage != null)
            {
                switch (e.OldPage.Name)
                {
                    // These checks run when the details page is left in either direction, and
                    // passing them rebuilds the trees.
                    case "wizardPageOperatorDetails":

                        bool OperatorBeingAddedToDepartments = false;

                        if (e.NewPage != null && e.NewPage.Name == "wizardPageOperatorSeats")
                        {
                            OperatorBeingAddedToDepartments = true;
                        }

                        if (OperatorBeingAddedToDepartments == true)
                            break;

                        // True when any received website has ID 1; in that case the "syralin"
                        // checks on the name and email are skipped.
                        bool IsPrimaryDomain = false;

                        foreach (oWebsite W in _WebsiteList)
                        {
                            if (W.ID == 1)
                                IsPrimaryDomain = true;
                        }

                        //WIZARD MESSAGES FOR OPERATOR ADDITION
                        if(txtAddOperatorName.TextLength <= 0)
                        {
                            MessageBox.Show("Please enter a display name for the operator user.","Enter a display name",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                            txtAddOperatorName.Focus();
                            break;
                        }

                        // Globals.IsEmail alone decides whether the email text is accepted.
                        if(!Globals.IsEmail(txtAddOperatorEmail.Text))
                        {
                            MessageBox.Show("Please enter an email for the operator user.","Enter an email",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                            txtAddOperatorEmail.Focus();
                            break;
                        }

                        if(txtAddOperatorPassword.TextLength <= 0)
                        {
                            MessageBox.Show("Please enter a password for the operator user.","Enter a password",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                            txtAddOperatorPassword.Focus();
                            break;
                        }

                        if (IsPrimaryDomain == false && txtAddOperatorEmail.Text.Trim().ToLower().IndexOf("syralin") > -1)
                        {
                            txtAddOperatorEmail.Focus();
                            e.Cancel = true;
                            MessageBox.Show("You are not be able to make an account with a \"@syralin.com\" email address or have \"SyraLin\" in their Display Name. This is an effort to prevent Phishing and fraud.", "Invalid Name Detected");
                            break;
                        }

                        if (IsPrimaryDomain == false && txtAddOperatorName.Text.Trim().ToLower().IndexOf("syralin") > -1)
                        {
                            txtAddOperatorName.Focus();
                            e.Cancel = true;
                            MessageBox.Show("You are not be able to make an account with a \"@syralin.com\" email address or have \"SyraLin\" in their Display Name. This is an effort to prevent Phishing and fraud.", "Invalid Name Detected");
                            break;
                        }

                        // Runs only after every check has passed; a failed check leaves the trees
                        // as they were.
                        LoadOperatorItems();
                        break;
                    case "wizardPageOperatorWebsites":

                        bool WebsiteSelected = false;

                        // Leaving this page in either direction requires at least one checked
                        // website.
                        for (int w = 0; w < treeAddOperatorDomain.Nodes.Count; w++)
                        {
                            if (treeAddOperatorDomain.Nodes[w].Checked == true)
                            {
                                WebsiteSelected = true;
                                break;
                            }
                        }

                        if (WebsiteSelected == false)
                        {
                                MessageBox.Show("Before adding this operator you have to assign them to a domain!!");
                                e.Cancel = true;
                                break;
                        }

                        break;
                    case "wizardPageEnableFeature":

                        // A chosen subscription needs a wallet that is set up; without one, the
                        // page change is cancelled and neither flag changes.
                        if (radioStartSubscription.Checked == true)
                        {
                            if (MainForm.CS_AGSXMPP_Client.Wallet.FODWalletSetup == false)
                            {
                                DevComponents.DotNetBar.MessageBoxEx.Show(this,
                                    "Before purchasing a subscription to this Feature On Demand you need to have a wallet setup.",
                                    "Feature On Demand Wallet",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1);

                                e.Cancel = true;
                                break;
                            }

                            this.StartTrial = false;
                            this.StartSubscription = true;
                        }
                        else
                        {
                            // With the trial chosen, the flags are swapped so that Finish sends a
                            // trial start rather than a subscription.
                            if (radioStartTrial.Checked == true)
                            {
                                this.StartTrial = true;
                                this.StartSubscription = false;
                            }
                        }

                        break;
                }
            }
            
            // The summary is rebuilt on each entry to the confirmation page, so it shows the
            // latest edits.
            if (e.NewPage != null)
            {
                switch (e.NewPage.Name)
                {
                    case "wizardPageOperatorConfirmation":
                        lblOperatorConfirmation.Text = ConfirmationText();
                        break;
                }
            }
        }

        /// <summary>
        /// Joins the checked website names with ", ", for example "a.com, b.com", and wraps each
        /// field in b, u and br tags for lblOperatorConfirmation.
        /// </summary>
        string ConfirmationText()
        {
            string WebsiteList = "";
            string isAdmin = "";

            for (int w = 0; w < treeAddOperatorDomain.Nodes.Count; w++)
            {
                if (treeAddOperatorDomain.Nodes[w].Checked == true)
                {
                    if (WebsiteList.Length <= 0)
                        WebsiteList = treeAddOperatorDomain.Nodes[w].Text;
                    else
                        WebsiteList = WebsiteList + ", " + treeAddOperatorDomain.Nodes[w].Text;
                }
            }
            // Shows the admin checkbox as Yes or No in the summary.
            if (chkAddOperatorIsAdmin.Checked == true)
                isAdmin = "Yes";
            else
                isAdmin = "No";

            StringBuilder ConfirmHTML = new StringBuilder();

            ConfirmHTML.Append("<b><u>Confirm Operator</u></b><br/><br/>");
            ConfirmHTML.Append("<b>Display Name:  </b>" + txtAddOperatorName.Text + "<br/>");
            ConfirmHTML.Append("<b>Email:</b>  " + txtAddOperatorEmail.Text + "<br/>");
            ConfirmHTML.Append("<b>Password:  </b>" + txtAddOperatorPassword.Text + "<br/>");
            ConfirmHTML.Append("<b>Website(s):  </b>" + WebsiteList + "<br/>");
            ConfirmHTML.Append("<b>Is Administrator:  </b>" + isAdmin + "<br/>");

            return ConfirmHTML.ToString();
        }
        #endregion
    }
}
