/*
 * Lists deleted callback requests for a chosen website and lets the user read or permanently
 * delete them. The constructor subscribes to the client's GetDeletedCallBackList event, and the
 * designer's Dispose removes that subscription. Load fills the website list and calls LoadResults,
 * which sends a query through the client. The rows are built only when the event handler receives
 * the response, and it marshals itself onto the UI thread first. Each row's colID cell keeps the
 * whole oCallbackRequest in its Tag; ShowDetails, the delete path and row clicks read it back from
 * there.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;
using SyraLin.ClientAPI;


using dotnetCHARTING.WinForms;


using System.Media;
using agsXMPP;
using agsXMPP.Xml;
using agsXMPP.Xml.Dom;
using CSAPIOBJRef.APIObjects;
using Keyoti.RapidSpell;
using Keyoti.RapidSpell.Common.Dictionary;
using Keyoti.RapidSpell.Dictionary;
using Keyoti.RapidSpell.WinForms;


namespace SyraLin.UserControls.Setttings_Controls
{
    public partial class ctrlSettings_CallbackMessagesMgmt : UserControl
    {
        /// <summary>
        /// Set only by HandlePrivateLabeling, together with _LongCompanyText.
        /// </summary>
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";
        frmMainhWnd MainForm;
        frmSettingshWnd _Settings;



        /// <summary>
        /// Both forms must be non-null here: MainForm and its client are dereferenced without a
        /// check, unlike the null-guarded Dispose.
        /// </summary>
        public ctrlSettings_CallbackMessagesMgmt(frmSettingshWnd _frmSettings, frmMainhWnd _frmMainhWnd)
        {
            InitializeComponent();
            _Settings = _frmSettings;
            MainForm = _frmMainhWnd;

            // Dispose must remove this handler again; otherwise the client keeps the control
            // reachable and can raise the event into a disposed control.
            MainForm.CS_AGSXMPP_Client.GetDeletedCallBackList += new ClientP.dgGetDeletedCallBackList(CS_AGSXMPP_Client_GetDeletedCallBackList);
        }

        private void ctrlOperatorManager_Load(object sender, EventArgs e)
        {        
            LoadWebSites();
        }

        #region Calllback Notes
        /// <summary>
        /// Builds the "Email / Number" column text. Preference 1 always searches the question for
        /// an email; 0 returns PhoneNumber; -1 returns the phone unless it is "None", and otherwise
        /// searches for an email only when the question says "Their email is". Any other ID, or no
        /// match, yields an empty string.
        /// </summary>
        private string GetPreference(oCallbackRequest _Callback)
        {
            string _ctn = string.Empty;
            bool _chk4_email = false;
            string _replaceit = _Callback.Question;

            if (_Callback.Callback_Preference_ID == 1)//email
            {
                _replaceit = _replaceit.Replace("\r\n", " ");
                _replaceit = _replaceit.Replace("\n", " ");
                //get the email from the question
                _chk4_email = true;
            }
            else if (_Callback.Callback_Preference_ID == 0)//phone number
            {
                //return what is there 
                _ctn = _Callback.PhoneNumber;
            }
            else if (_Callback.Callback_Preference_ID == -1)//Either
            {
                //if there is a number
                if (_Callback.PhoneNumber != "None")
                {
                    _ctn = _Callback.PhoneNumber;
                    //return what ever is there
                }

                else if (_Callback.Question.IndexOf("No email was provided.") >= 0)
                {
                    // This branch is reached only when PhoneNumber equals "None", so that literal
                    // text is returned.
                    _ctn = _Callback.PhoneNumber;
                    //return the phone number
                }
                else if (_Callback.Question.IndexOf("Their email is") >= 0)
                {
                    _replaceit = _replaceit.Replace("\r\n", " ");
                    _replaceit = _replaceit.Replace("\n", " ");
                    _chk4_email = true;
                    //Get the email from the question
                }
            }

            if (_chk4_email)
            {
                string[] klh = _replaceit.Split(' ');
                string tryit = "";
                foreach (string s in klh)
                {
                    try
                    {
                        tryit = "";
                        // An empty token, produced by two spaces in a row, skips the trim, because
                        // Remove(-1, 1) would throw.
                        if (s.Length - 1 >= 0)
                        {
                            tryit = s.Remove(s.Length - 1, 1);
                        }

                        if (Globals.IsEmail(s))
                        {
                            _ctn = s;
                        }
                        else if (Globals.IsEmail(tryit))
                        {
                            _ctn = tryit;
                        }
                    }
                    catch
                    { }
                }
            }
            return _ctn;
        }
        #endregion

        /// <summary>
        /// Maps the affiliate ID to a short and a long company name; any ID not listed gets the
        /// default pair.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            switch (Settings.PrivateAffilaiteID)
            {
                case "CLICKFORACALLCHAT":
                    _ShortCompanyText = "Northwind Talk";
                    _LongCompanyText = "Northwind Talk";
                    break;
                case "CS-BBBF74":
                    _ShortCompanyText = "Fabrikam Messenger";
                    _LongCompanyText = "Fabrikam Linguistics";
                    break;
                case "CS-CRFL":
                    _ShortCompanyText = "Contoso Messenger ";
                    _LongCompanyText = "Contoso Shop";
                    break;
                case "CS-EB26C0":
                    _ShortCompanyText = "Tailspin Messenger";
                    _LongCompanyText = "Tailspin";
                    break;
                case "SELSANOR":
                    _ShortCompanyText = "SelsaNor";
                    _LongCompanyText = "SelsaNor Technologies, Inc.";
                    break;
                case "CS-DD81D6":
                    _ShortCompanyText = "Woodgrove Messenger";
                    _LongCompanyText = "Woodgrove Hosting";
                    break;
                default:
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    break;
            }  

        }

        void LoadWebSites()
        {
            try
            {
                // "All" always takes index 0, and LoadResults recognises it by a case-insensitive
                // text comparison.
                cbWebsites.Items.Add("All");
                foreach (oWebsite site in MainForm.CS_AGSXMPP_Client.Websites)
                {
                    cbWebsites.Items.Add(site.Domain);
                }
                // With no websites nothing is selected, so SelectedItem is null and LoadResults
                // throws; this catch swallows it, and the grid stays empty.
                if (MainForm.CS_AGSXMPP_Client.Websites.Count > 0)
                    cbWebsites.SelectedIndex = 0;

                LoadResults();
            }
            catch
            { }
        }

        #region CSAPI

        /// <summary>
        /// Same signature as the handler, so Invoke can call the handler again on the UI thread.
        /// </summary>
        public delegate void dgCS_AGSXMPP_Client_GetDeletedCallBackList(ElementList callbackMsgs);
        void CS_AGSXMPP_Client_GetDeletedCallBackList(ElementList callbackMsgs)
        {
            try
            {
                // The client may raise the event on another thread; Invoke blocks until the
                // UI-thread call has finished.
                if (InvokeRequired)
                {
                    dgCS_AGSXMPP_Client_GetDeletedCallBackList d = new dgCS_AGSXMPP_Client_GetDeletedCallBackList(CS_AGSXMPP_Client_GetDeletedCallBackList);
                    Invoke(d, new object[] { callbackMsgs });
                }
                else
                {
                    // Each response replaces the whole list instead of appending to it.
                    if (dgCallback.Rows.Count > 0)
                        dgCallback.Rows.Clear();

                    foreach (oCallbackRequest callback in callbackMsgs)
                    {
                        lblCallBackMessages.Visible = true;
                        txtCallbackNotes.Visible = true;
                        // Each new row is the last one, so Rows.Count - 1 addresses it; the Tag on
                        // colID is the only link from a row back to its request.
                        dgCallback.Rows.Add(new DataGridViewRow());
                        ((DataGridViewTextBoxCell)dgCallback.Rows[dgCallback.Rows.Count - 1].Cells["colID"]).Value = callback.CallBackID;
                        ((DataGridViewTextBoxCell)dgCallback.Rows[dgCallback.Rows.Count - 1].Cells["colID"]).Tag = callback;
                        ((DataGridViewImageCell)dgCallback.Rows[dgCallback.Rows.Count - 1].Cells["colDelete"]).Value = Properties.Resources.icon_delete;
                        ((DataGridViewTextBoxCell)dgCallback.Rows[dgCallback.Rows.Count - 1].Cells["colName"]).Value = callback.Name;
                        ((DataGridViewTextBoxCell)dgCallback.Rows[dgCallback.Rows.Count - 1].Cells["colPreference"]).Value = GetPreference(callback);
                        ((DataGridViewTextBoxCell)dgCallback.Rows[dgCallback.Rows.Count - 1].Cells["colDate"]).Value = callback.DateAccepted;
                    }

                    // The first row's details are filled in; txtCallbackNotes is hidden when the
                    // response was empty.
                    if (dgCallback.Rows.Count > 0)
                        ShowDetails((oCallbackRequest)((DataGridViewTextBoxCell)dgCallback.Rows[0].Cells["colID"]).Tag);
                    else
                        txtCallbackNotes.Visible = false;

                    // When the grid reports no selected row, every detail control is hidden, even
                    // though ShowDetails has just filled them.
                    if (dgCallback.SelectedRows.Count <= 0)
                    {
                        lblNotes.Visible = false;
                        lblCallBackMessages.Visible = false;
                        txtNotes.Visible = false;
                        txtCallbackNotes.Visible = false;
                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// The question text is always shown. The owner notes appear only when HasRead &gt; 0 and
        /// an accepting operator email exists; "Last Activity" takes DatePlaced.
        /// </summary>
        void ShowDetails(oCallbackRequest _Callback)
        {            
            txtCallbackNotes.Text = _Callback.Question;
            lblNotes.Visible = false;
            txtNotes.Visible = false;
            if (_Callback.HasRead > 0 && _Callback.OperatorAcceptedEmail.Length > 0)
            {
                txtNotes.Text = "Owner:  " + _Callback.OperatorAcceptedEmail + "\r\nLast Activity:  " + _Callback.DatePlaced + "\r\nMemo:  " + _Callback.OperatorAcceptedMessage;
                lblNotes.Visible = true;
                txtNotes.Visible = true;
            }
            
        }
        #endregion

        private void LoadResults()
        {
            oCallbackRequest request = new oCallbackRequest();
            // Admins send -1, which goes with WebsiteID -1 for "All"; other users send their own
            // UserID.
            request.OperatorID = MainForm.MyAuthItem.IsAdmin ? -1 : MainForm.MyAuthItem.UserID;
            
            if (cbWebsites.SelectedItem.ToString().ToLower().Equals("all"))
            {
                request.WebsiteID = -1;
                MainForm.CS_AGSXMPP_Client.GetDeletedCallbackMessages(request);
            }
            else
            {
                // Domains are compared case-insensitively, and every matching site sends its own
                // request, so two sites with the same domain send two.
                foreach (oWebsite site in MainForm.CS_AGSXMPP_Client.Websites)
                {
                    if (cbWebsites.SelectedItem.ToString().ToLower().Equals(site.Domain.ToLower()))
                    {
                        request.WebsiteID = site.ID;
                        MainForm.CS_AGSXMPP_Client.GetDeletedCallbackMessages(request);
                    }
                }
            }

            // This check runs straight after the requests are sent, while the grid is refilled
            // only when the event handler runs.
            if (dgCallback.SelectedRows.Count <= 0)
            {
                lblNotes.Visible = false;
                lblCallBackMessages.Visible = false;
                txtNotes.Visible = false;
                txtCallbackNotes.Visible = false;
            }
        }
 


        private void btnLoadMessages_Click_1(object sender, EventArgs e)
        {
            LoadResults();
        }

        private void dgCallback_CellClick_1(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                oCallbackRequest request = new oCallbackRequest();
                int col = e.ColumnIndex;
                // Column 1 is colDelete, by the order of the designer's AddRange; RowIndex -1 is
                // the header row.
                if (col == 1 && e.RowIndex >= 0)
                {
                    DialogResult x = MessageBox.Show("Delete this callback message permanently?", "Delete callback message?", MessageBoxButtons.YesNo);
                    if (x == DialogResult.Yes)
                    {
                        // The clicked row: under Mono CellClick comes before the click selects it.
                        request = (CSAPIOBJRef.APIObjects.oCallbackRequest)dgCallback.Rows[e.RowIndex].Cells["colID"].Tag;
                        // The request object is taken from the row's Tag and changed in place,
                        // then sent. The row is removed at once, without waiting for any reply
                        // from the client.
                        request.CallBackUpdateType = CSAPIOBJRef.CallBackRequestUpdateType.Delete;
                        MainForm.CS_AGSXMPP_Client.CallBackUpdate(request);
                        dgCallback.Rows.RemoveAt(e.RowIndex);
                        // After the removal, whichever row the grid now reports as selected
                        // supplies the details; with none, the detail area is hidden.
                        if (dgCallback.SelectedRows.Count > 0)
                        {
                            request = (CSAPIOBJRef.APIObjects.oCallbackRequest)dgCallback.SelectedRows[0].Cells["colID"].Tag;
                            ShowDetails(request);
                        }
                        else
                        {
                            lblNotes.Visible = false;
                            lblCallBackMessages.Visible = false;
                            txtNotes.Visible = false;
                            txtCallbackNotes.Visible = false;
                        }
                    }
                }
                else
                {
                    // Any other cell click shows the clicked row. A header click (RowIndex -1)
                    // throws, and the catch ignores it.
                    request = (CSAPIOBJRef.APIObjects.oCallbackRequest)dgCallback.Rows[e.RowIndex].Cells["colID"].Tag;
                    ShowDetails(request);
                }
            }
            catch
            { }
        }
    }//EOF
}
