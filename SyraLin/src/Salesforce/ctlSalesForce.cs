/*
 * Shows one chat visitor's CRM case and lead data in a two-tab WinForms panel and saves changes
 * back. On load it fills the pick-list combos from the main form and seeds name and email from the
 * chat request. It then starts an asynchronous chain: the case lookup handler fills the case tab
 * and starts the lead lookup, and the lead handler fills the lead tab. Each save button validates
 * the fields, chooses create or update from a known ID or case number, disables the tab control
 * and hands the item to clSalesForce. The matching completion handler re-enables the tabs and
 * records the returned ID. Handlers share state through sForce, the two matching lists and the tab
 * control's Enabled flag.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using SyraLin.UserControls.Conversation_Controls;
using CSAPIOBJRef.APIObjects;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace SyraLin.Salesforce
{
    /// <summary>
    /// Side panel for one chat visitor. On load it looks the visitor up by email, first among cases
    /// and then among leads. Each operation opens its own connection through InitializeSalesForce,
    /// and the completion handler closes it through DisposeSalesForce.
    /// </summary>
    public class ctlSalesForce : UserControl
    {
        /// <summary>
        /// The chat request this panel belongs to. Its Guest_Email drives both lookups, and its
        /// Guest_User_ID is compared with the request passed back to the save completion handlers.
        /// </summary>
        private oChatRequest UserObject;
        /// <summary>
        /// Used to post the found message, to read the transcript lines and to hide this panel when
        /// the return link is clicked.
        /// </summary>
        private ctrlWebChat ChatControl;
        /// <summary>
        /// Supplies the pick lists, the create and update permission flags, and the credentials in
        /// MyAuthItem.
        /// </summary>
        private frmMainhWnd MainForm;
        /// <summary>
        /// Set true by ShowFoundMessage and never cleared here, so the found message is posted at
        /// most once for this panel.
        /// </summary>
        private bool MessageSent;
        /// <summary>
        /// Current connection, null between operations. InitializeSalesForce replaces it with a new
        /// object whose events are wired to this panel; DisposeSalesForce logs it out and clears
        /// it.
        /// </summary>
        private clSalesForce sForce;
        /// <summary>
        /// Last contact reported while a connection was open. Only the case lookup handler reads
        /// it, as a fallback for empty case fields.
        /// </summary>
        private ContactItem _ContactItem;
        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Besides holding both tabs, its Enabled flag marks a save in flight. The save handlers
        /// clear it and the completion handlers test it before applying a result.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tabControlSalesforce;
        private TabControlPanel tabControlPanelLeadInfo;
        private TabItem tabItemLeadInfo;
        private PictureBox pictureBox1;
        private TextBox textBoxFirstName;
        private LabelX labelFirstName;
        private TextBox textBoxLastName;
        private LabelX labelLastName;
        private LabelX labelWebsite;
        private TextBox textBoxWebsite;
        private LabelX labelCompany;
        private TextBox textBoxCompany;
        private LabelX labelTitle;
        private TextBox textBoxTitle;
        private LabelX labelEmail;
        private TextBox textBoxPhone;
        private LabelX labelPhone;
        private TextBox textBoxEmail;
        private ButtonX buttonXSaveLead;
        private LabelX labelXHeadingBasicInfo;
        private TabControlPanel tabControlPanelCaseInfo;
        private TabItem tabItemCaseInfo;
        private LabelX labelXHeadingCaseInfo;
        private ButtonX buttonXSaveCase;
        private TextBoxX textBoxCaseOpNotes;
        private LabelX label9;
        private TextBox textBoxCaseCompany;
        private LabelX label11;
        private TextBox textBoxCasePhone;
        private LabelX label12;
        private TextBox textBoxCaseEmail;
        private TextBox textBoxCaseName;
        private LabelX label13;
        private PictureBox pictureBox4;
        private ComboBoxEx cmbCasePriority;
        private LabelX label3;
        private LabelX label5;
        private ComboBoxEx cmbCaseOrigin;
        private LabelX label4;
        private ComboBoxEx cmbCaseStatus;
        private LabelX lblCaseInformation;
        private LabelX labelX2;
        private LabelX label7;
        private ComboBoxEx cmbCaseReason;
        private LabelX label6;
        private ComboBoxEx cmbCaseType;
        private LabelX label10;
        private LabelX label8;
        private LabelX label1;
        private TextBox txtCaseSubject;
        private TextBoxX txtCaseInternalComments;
        private LabelX labelX3;
        private ComboBoxEx cmbLeadSalutation;
        private LabelX label16;
        private ComboBoxEx cmbLeadIndustry;
        private LabelX label14;
        private ComboBoxEx cmbLeadSource;
        private LabelX label21;
        private ComboBoxEx cmbLeadRating;
        private LabelX label20;
        private ComboBoxEx cmbLeadStatus;
        private TextBox txtFax;
        private LabelX label19;
        private TextBox txtMobile;
        private LabelX label18;
        private TextBox textBoxPostalCode;
        private TextBoxX textBoxOpNotes;
        private LabelX labelOpNotes;
        private LabelX labelX5;
        private TextBox textBoxCountry;
        private TextBox textBoxStreet;
        private LabelX labelCountry;
        private LabelX labelPostalCode;
        private LabelX labelCity;
        private LabelX labelStreet;
        private TextBox textBoxCity;
        private LabelX labelState;
        private TextBox textBoxState;
        /// <summary>
        /// Its text decides between creating and updating a case. It is filled only by the case
        /// lookup and by a finished case save.
        /// </summary>
        private TextBox txtCaseNumber;
        private LabelX label22;
        /// <summary>
        /// Clicking it replaces the case description with the chat transcript.
        /// </summary>
        private PictureBox picAddConversationText;
        private SuperTooltip superTooltip1;
        /// <summary>
        /// Start empty so both save handlers can search them before any lookup has returned.
        /// </summary>
        private MatchingLeads _MatchingLeads = new MatchingLeads();
        private MatchingCases _MatchingCases = new MatchingCases();

        /// <summary>
        /// None of the arguments is checked here. Load dereferences UserObject, and most handlers
        /// dereference MainForm or ChatControl.
        /// </summary>
        public ctlSalesForce(frmMainhWnd _MainForm, oChatRequest _UserObject, ctrlWebChat _ChatControl)
        {
            // Stored before InitializeComponent so the Load handler can use them.
            MainForm = _MainForm;
            UserObject = _UserObject;
            ChatControl = _ChatControl;
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the panel first loads. Any exception is swallowed, for example from a null
        /// UserObject, and leaves the form partly filled with no message.
        /// </summary>
        private void ctlSalesForce_Load(object sender, EventArgs e)
        {
            try
            {
                // Lists are filled before any lookup, so a matched record's picklist values can be
                // selected from them.
                AddComboBoxItems();
                // Both tabs start from the chat request's name and email, and a matched record
                // later overwrites them.
                textBoxFirstName.Text = UserObject.Guest_Username;
                textBoxEmail.Text = UserObject.Guest_Email;
                textBoxCaseName.Text = UserObject.Guest_Username;
                textBoxCaseEmail.Text = UserObject.Guest_Email;
                // When a credential is missing, sForce stays null and the FindCase call below
                // throws into the empty catch, so no lookup runs at all.
                InitializeSalesForce();
                // The case lookup starts the chain. Its completion handler then runs the lead
                // lookup.
                sForce.FindCase(UserObject.Guest_Email);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Wired to the link clicks of both heading labels, whose markup text is loaded from
        /// resources.
        /// </summary>
        private void Label_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            try
            {
                // Only a markup link whose href is "return", in any case, closes the panel.
                if (!string.IsNullOrEmpty(e.HRef) && e.HRef.ToLower() == "return" && ChatControl != null)
                {
                    ChatControl.ChatContainer.HideSalesForceUserControl();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Validation runs in this order: email, subject length, then name. The first failure shows
        /// a message and returns with the tab re-enabled.
        /// </summary>
        private void buttonXSaveCase_Click(object sender, EventArgs e)
        {
            // Checked before the tab is disabled, so this return needs no re-enable.
            if (MainForm == null)
            {
                return;
            }

            try
            {
                // The tab stays disabled until the save completes. Every early return and the
                // catch must re-enable it, or the panel stays locked.
                tabControlSalesforce.Enabled = false;

                if (!Globals.IsEmail(textBoxCaseEmail.Text))
                {
                    MessageBox.Show("Please ensure all required fields have a value entered.");
                    textBoxCaseEmail.Focus();
                    tabControlSalesforce.Enabled = true;
                    return;
                }

                // The check is on the current text length: a 256-character subject is rejected,
                // while 255 passes.
                if (txtCaseSubject.TextLength > 255)
                {
                    MessageBox.Show("Please ensure that the Subject is less than 255 characters.");
                    textBoxCompany.Focus();
                    tabControlSalesforce.Enabled = true;
                    return;
                }

                // Only spaces are trimmed, so a name made only of tabs passes.
                if (textBoxCaseName.Text.Trim(' ').Length <= 0)
                {
                    MessageBox.Show("Please ensure all required fields have a value entered.");
                    textBoxCaseName.Focus();
                    tabControlSalesforce.Enabled = true;
                    return;
                }

                // Only CaseNumber, ID and the fields assigned below are set on this item before it
                // is sent.
                CaseItem caseItem = new CaseItem();
                caseItem.CaseNumber = txtCaseNumber.Text;

                // The case number box can't be typed into. It only holds a number from a matched
                // case or from a finished save. An empty box means a new case; otherwise the ID
                // comes from the matching case with the same number.
                if (!string.IsNullOrEmpty(caseItem.CaseNumber))
                {
                    // Example: the box holds a number that one item in _MatchingCases also has, so
                    // that item's ID is copied. With no such item, the loop ends and ID stays
                    // unset.
                    foreach (CaseItem existing in _MatchingCases.Cases)
                    {
                        if (caseItem.CaseNumber == existing.CaseNumber)
                        {
                            caseItem.ID = existing.ID;
                            break;
                        }
                    }
                }

                // ID is only set when a number exists, so an empty number here always leads to the
                // create branch further down. Permission is checked for that same path.
                if (string.IsNullOrEmpty(caseItem.CaseNumber))
                {
                    // A null PickListItems throws here, and the catch re-enables the tab without a
                    // message.
                    if (!MainForm.PickListItems.CanCreateCase)
                    {
                        MessageBox.Show("Salesforce.com permissions prevent you from creating a case.\r\nPlease, contact your Salesforce.com administrator and try again.", "Create Case Permission Denied", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        tabControlSalesforce.Enabled = true;
                        return;
                    }
                }
                else if (!MainForm.PickListItems.CanUpdateCase)
                {
                    MessageBox.Show("Salesforce.com permissions prevent you from updating a case.\r\nPlease, contact your Salesforce.com administrator and try again.", "Update Case Permission Denied", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabControlSalesforce.Enabled = true;
                    return;
                }

                // Values are copied as typed, with no trimming, so leading or trailing spaces are
                // sent as they are.
                caseItem.SuppliedName = textBoxCaseName.Text;
                caseItem.SuppliedCompany = textBoxCaseCompany.Text;
                caseItem.SuppliedEmail = textBoxCaseEmail.Text;
                caseItem.SuppliedPhone = textBoxCasePhone.Text;
                caseItem.Subject = txtCaseSubject.Text;
                caseItem.Description = textBoxCaseOpNotes.Text;
                // SelectedItem is null when a list got no items. ToString then throws, and the
                // catch below re-enables the tab without saving.
                caseItem.Origin = cmbCaseOrigin.SelectedItem.ToString();
                caseItem.Reason = cmbCaseReason.SelectedItem.ToString();
                caseItem.Priority = cmbCasePriority.SelectedItem.ToString();
                caseItem.Status = cmbCaseStatus.SelectedItem.ToString();
                caseItem.Type = cmbCaseType.SelectedItem.ToString();

                // Create only when neither an ID nor a number is known. A number with no match in
                // _MatchingCases leaves ID empty but still takes the update path.
                if (string.IsNullOrEmpty(caseItem.ID) && string.IsNullOrEmpty(caseItem.CaseNumber))
                {
                    // After Yes the tab stays disabled until sForce_SaveCaseCompleted runs. If
                    // credentials are missing, sForce is null, SaveCase throws, and the catch
                    // re-enables the tab.
                    if (MessageBox.Show("Are you sure you would like to save this case?\r\nOnce the case is saved you will be unable to modify the email, company, name and phone.\r\n\r\nTo proceed with the save click \"Yes\" else click \"No\"", "Save Case?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        InitializeSalesForce();
                        sForce.SaveCase(caseItem, UserObject);
                    }
                    else
                    {
                        tabControlSalesforce.Enabled = true;
                    }
                }
                else if (MessageBox.Show("Are you sure you would like to update this case?\r\n\r\nTo proceed with the update click \"Yes\" else click \"No\"", "Update Case?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    InitializeSalesForce();
                    sForce.UpdateCase(caseItem, UserObject);
                }
                else
                {
                    tabControlSalesforce.Enabled = true;
                }
            }
            catch
            {
                // Covers any throw from building the item or starting the call. The user sees no
                // message, only the tab becoming usable again.
                tabControlSalesforce.Enabled = true;
            }
        }

        /// <summary>
        /// There is no up-front MainForm check here. A null MainForm throws at the permission
        /// check, and the catch re-enables the tab.
        /// </summary>
        private void buttonXSaveLead_Click(object sender, EventArgs e)
        {
            try
            {
                tabControlSalesforce.Enabled = false;

                // Required fields are checked in this order: first name, last name, email,
                // company. An empty string fails, but a value made only of whitespace passes these
                // checks.
                if (string.IsNullOrEmpty(textBoxFirstName.Text))
                {
                    MessageBox.Show("Please ensure all required fields have a value entered.");
                    textBoxFirstName.Focus();
                    tabControlSalesforce.Enabled = true;
                    return;
                }

                if (string.IsNullOrEmpty(textBoxLastName.Text))
                {
                    MessageBox.Show("Please ensure all required fields have a value entered.");
                    textBoxLastName.Focus();
                    tabControlSalesforce.Enabled = true;
                    return;
                }

                if (!Globals.IsEmail(textBoxEmail.Text))
                {
                    MessageBox.Show("Please ensure all required fields have a value entered.");
                    textBoxEmail.Focus();
                    tabControlSalesforce.Enabled = true;
                    return;
                }

                if (string.IsNullOrEmpty(textBoxCompany.Text))
                {
                    MessageBox.Show("Please ensure all required fields have a value entered.");
                    textBoxCompany.Focus();
                    tabControlSalesforce.Enabled = true;
                    return;
                }

                // A first name of 41 characters or more is rejected. The box's MaxLength of 40
                // only limits typing, so a longer value can arrive from the chat name or from a
                // matched lead.
                if (textBoxFirstName.TextLength > 40)
                {
                    MessageBox.Show("Please ensure that the First Name is less than 40 characters.");
                    textBoxCompany.Focus();
                    tabControlSalesforce.Enabled = true;
                    return;
                }

                if (textBoxFirstName.TextLength > 80)
                {
                    MessageBox.Show("Please ensure that the Last Name is less than 80 characters.");
                    textBoxCompany.Focus();
                    tabControlSalesforce.Enabled = true;
                    return;
                }

                LeadItem lead = new LeadItem();
                // An existing lead is found by case-sensitive email equality against the last
                // lookup result. No match means a new lead is created.
                foreach (LeadItem existing in _MatchingLeads.Leads)
                {
                    if (textBoxEmail.Text == existing.Email)
                    {
                        lead.ID = existing.ID;
                        lead.IsConverted = existing.IsConverted;
                        break;
                    }
                }

                // Converted leads are rejected here, before the permission check.
                if (!string.IsNullOrEmpty(lead.ID) && lead.IsConverted)
                {
                    MessageBox.Show("You cannot update or delete a converted lead", "SalesForce Error!", MessageBoxButtons.OK);
                    tabControlSalesforce.Enabled = true;
                    return;
                }

                // Same rule as the case save: the permission checked is the one for the path this
                // save will take.
                if (string.IsNullOrEmpty(lead.ID))
                {
                    if (!MainForm.PickListItems.CanCreateLead)
                    {
                        MessageBox.Show("Salesforce.com permissions prevent you from creating a lead.\r\nPlease, contact your Salesforce.com administrator and try again.", "Create Lead Permission Denied", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        tabControlSalesforce.Enabled = true;
                        return;
                    }
                }
                else if (!MainForm.PickListItems.CanUpdateLead)
                {
                    MessageBox.Show("Salesforce.com permissions prevent you from updating a lead.\r\nPlease, contact your Salesforce.com administrator and try again.", "Update Lead Permission Denied", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabControlSalesforce.Enabled = true;
                    return;
                }

                // Every box is copied, including values the lookup filled, so an update sends back
                // everything the tab shows.
                lead.FirstName = textBoxFirstName.Text;
                lead.LastName = textBoxLastName.Text;
                lead.Company = textBoxCompany.Text;
                lead.Title = textBoxTitle.Text;
                lead.Website = textBoxWebsite.Text;
                lead.Fax = txtFax.Text;
                lead.MobilePhone = txtMobile.Text;
                lead.Phone = textBoxPhone.Text;
                lead.Street = textBoxStreet.Text;
                lead.City = textBoxCity.Text;
                lead.State = textBoxState.Text;
                lead.Country = textBoxCountry.Text;
                lead.PostalCode = textBoxPostalCode.Text;
                lead.Email = textBoxEmail.Text;
                lead.Description = textBoxOpNotes.Text;
                // The same SelectedItem rule as the case save applies: an empty combo makes
                // ToString throw, and the catch abandons the save.
                lead.LeadSource = cmbLeadSource.SelectedItem.ToString();
                lead.LeadIndustry = cmbLeadIndustry.SelectedItem.ToString();
                lead.LeadSalutation = cmbLeadSalutation.SelectedItem.ToString();
                lead.LeadStatus = cmbLeadStatus.SelectedItem.ToString();
                lead.LeadRating = cmbLeadRating.SelectedItem.ToString();

                // ID is set only when the email matched an entry in _MatchingLeads, so it alone
                // chooses between SaveLead and UpdateLead.
                if (string.IsNullOrEmpty(lead.ID))
                {
                    if (MessageBox.Show("Are you sure you would like to save this lead?\r\n\r\nTo proceed with the save click \"Yes\" else click \"No\"", "Save Lead?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        InitializeSalesForce();
                        sForce.SaveLead(lead, UserObject);
                    }
                    else
                    {
                        tabControlSalesforce.Enabled = true;
                    }
                }
                else if (MessageBox.Show("Are you sure you would like to update this lead?\r\n\r\nTo proceed with the update click \"Yes\" else click \"No\"", "Update Lead?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    InitializeSalesForce();
                    sForce.UpdateLead(lead, UserObject);
                }
                else
                {
                    tabControlSalesforce.Enabled = true;
                }
            }
            catch
            {
                // Any throw above ends here. The tab is made usable again with no message.
                tabControlSalesforce.Enabled = true;
            }
        }

        /// <summary>
        /// Makes a text box read-only from the keyboard. Ctrl+C, Shift+Right and Left, Up, Down,
        /// Home, End, PageUp and PageDown still work. Every other key is suppressed, including
        /// typing, Delete and Ctrl+V.
        /// </summary>
        private void txtCaseNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                return;
            }

            // KeyCode carries no modifier bits, so Shift+Left is allowed through the switch below
            // like plain Left. A plain Right arrow is not listed, so it is suppressed.
            if (e.Shift && e.KeyCode == Keys.Right)
            {
                return;
            }

            // These navigation keys return before the suppression, whether or not Shift or Ctrl is
            // held.
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.End:
                case Keys.Home:
                case Keys.PageDown:
                case Keys.PageUp:
                    return;
            }

            // SuppressKeyPress also marks the key handled, so neither the character nor Delete
            // reaches the box.
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Called once from Load, before any lookup result can arrive.
        /// </summary>
        private void AddComboBoxItems()
        {
            try
            {
                // Without pick lists every combo stays empty. Both save handlers then fail on
                // SelectedItem.
                if (MainForm == null || MainForm.PickListItems == null)
                {
                    return;
                }

                // Clearing first means a second call would not duplicate entries.
                cmbCaseReason.Items.Clear();
                cmbCaseOrigin.Items.Clear();
                cmbCasePriority.Items.Clear();
                cmbCaseStatus.Items.Clear();
                cmbCaseType.Items.Clear();
                cmbLeadIndustry.Items.Clear();
                cmbLeadRating.Items.Clear();
                cmbLeadSalutation.Items.Clear();
                cmbLeadSource.Items.Clear();
                cmbLeadStatus.Items.Clear();

                // Filled in this order, reason first. A throw in one FillComboBox leaves that list
                // and every later one without a selection.
                FillComboBox(cmbCaseReason, MainForm.PickListItems.CaseReasons, MainForm.PickListItems.DefaultCaseReason);
                FillComboBox(cmbCaseOrigin, MainForm.PickListItems.CaseOrigins, MainForm.PickListItems.DefaultCaseOrigin);
                FillComboBox(cmbCasePriority, MainForm.PickListItems.CasePriority, MainForm.PickListItems.DefaultCasePriority);
                FillComboBox(cmbCaseStatus, MainForm.PickListItems.CaseStatus, MainForm.PickListItems.DefaultCaseStatus);
                FillComboBox(cmbCaseType, MainForm.PickListItems.CaseTypes, MainForm.PickListItems.DefaultCaseType);
                FillComboBox(cmbLeadIndustry, MainForm.PickListItems.LeadIndustry, MainForm.PickListItems.DefaultLeadIndustry);
                FillComboBox(cmbLeadRating, MainForm.PickListItems.LeadRating, MainForm.PickListItems.DefaultLeadRating);
                FillComboBox(cmbLeadSalutation, MainForm.PickListItems.LeadSalutation, MainForm.PickListItems.DefaultLeadSalutation);
                FillComboBox(cmbLeadSource, MainForm.PickListItems.LeadSource, MainForm.PickListItems.DefaultLeadSource);
                FillComboBox(cmbLeadStatus, MainForm.PickListItems.LeadStatus, MainForm.PickListItems.DefaultLeadStatus);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each item is cast to string, so a non-string entry throws. The default is matched with
        /// FindStringExact, which ignores case: a default of "high" selects "High". With no default
        /// or no match, the first item is selected. An empty list throws on index 0, and the catch
        /// in AddComboBoxItems then skips the remaining lists.
        /// </summary>
        private static void FillComboBox(ComboBoxEx comboBox, IEnumerable items, string defaultItem)
        {
            foreach (string item in items)
            {
                comboBox.Items.Add(item);
            }

            if (!string.IsNullOrEmpty(defaultItem))
            {
                // A start index of -1 makes FindStringExact search from the first item, and it
                // returns -1 when nothing matches.
                int index = comboBox.FindStringExact(defaultItem, -1);
                if (index > -1)
                {
                    comboBox.SelectedIndex = index;
                }
            }

            // Example: items Low, Medium, High with an empty default. Nothing is selected, so
            // index 0 is chosen and Low shows.
            if (comboBox.SelectedIndex == -1)
            {
                comboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// An unknown value leaves the current selection, normally the pick-list default,
        /// unchanged.
        /// </summary>
        private static void SelectExact(ComboBoxEx comboBox, string text)
        {
            int index = comboBox.FindStringExact(text, -1);
            if (index != -1)
            {
                comboBox.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Called by both lookup handlers after AddComboBoxItems has filled the lists. It moves
        /// each combo to the value stored on the record.
        /// </summary>
        private void SetComboBoxItems(object Item)
        {
            try
            {
                if (Item == null)
                {
                    return;
                }

                // Exact type comparison: a subclass of CaseItem or LeadItem matches neither
                // branch.
                if (Item.GetType() == typeof(CaseItem))
                {
                    CaseItem caseItem = (CaseItem)Item;
                    SelectExact(cmbCaseReason, caseItem.Reason);
                    SelectExact(cmbCaseOrigin, caseItem.Origin);
                    SelectExact(cmbCasePriority, caseItem.Priority);
                    SelectExact(cmbCaseStatus, caseItem.Status);
                    SelectExact(cmbCaseType, caseItem.Type);
                }
                else if (Item.GetType() == typeof(LeadItem))
                {
                    LeadItem lead = (LeadItem)Item;
                    SelectExact(cmbLeadIndustry, lead.LeadIndustry);
                    SelectExact(cmbLeadRating, lead.LeadRating);
                    SelectExact(cmbLeadSalutation, lead.LeadSalutation);
                    SelectExact(cmbLeadSource, lead.LeadSource);
                    SelectExact(cmbLeadStatus, lead.LeadStatus);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the case description with the transcript, one line per entry. Empty lines and
        /// lines with the data-found alert are skipped. MaxLength applies only to typing, so longer
        /// text is kept.
        /// </summary>
        private void picAddConversationText_Click(object sender, EventArgs e)
        {
            try
            {
                textBoxCaseOpNotes.Clear();
                // _ConversationLines is read straight from the chat control. Every kept line gets
                // a CRLF, so the text also ends with one.
                foreach (string line in ChatControl._ConversationLines)
                {
                    if (!string.IsNullOrEmpty(line) && line.IndexOf("Alert, Salesforce data exists.") == -1)
                    {
                        textBoxCaseOpNotes.Text = textBoxCaseOpNotes.Text + line + "\r\n";
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only fills a blank subject, so one the agent typed is kept. A subject of spaces only
        /// counts as blank; tabs don't.
        /// </summary>
        public void UpdateCaseSubject(string InitialQuestion)
        {
            try
            {
                if (txtCaseSubject.Text.Trim(' ').Length <= 0)
                {
                    // A null or empty question leaves the subject as an empty string.
                    txtCaseSubject.Text = string.IsNullOrEmpty(InitialQuestion) ? "" : InitialQuestion;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Ends the connection and clears sForce, so the next operation must call
        /// InitializeSalesForce first.
        /// </summary>
        public void DisposeSalesForce()
        {
            try
            {
                // Logout runs before the field is cleared. If Logout throws, the catch skips the
                // assignment and sForce keeps the old object.
                if (sForce != null)
                {
                    sForce.Logout();
                }
                sForce = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Callers must wrap this in try. A null MainForm throws here. If any of the three
        /// credentials is empty, sForce keeps its previous value, which can be null, and the
        /// following Find or Save call throws.
        /// </summary>
        public void InitializeSalesForce()
        {
            if (MainForm.MyAuthItem == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(MainForm.MyAuthItem.SalesForceUsername)
                && !string.IsNullOrEmpty(MainForm.MyAuthItem.SalesForcePassword)
                && !string.IsNullOrEmpty(MainForm.MyAuthItem.SalesForceSecurityToken))
            {
                // Each call builds a new wrapper with its own subscriptions. Any previous object
                // is replaced without Logout, because only DisposeSalesForce logs out.
                sForce = new clSalesForce(MainForm.MyAuthItem);
                // All six events route to this panel. The save handlers filter by guest ID, and
                // ContactFound filters on a null sForce.
                sForce.MatchingCasesCompleted += new clSalesForce.dgMatchingCasesCompleted(sForce_MatchingCasesCompleted);
                sForce.MatchingLeadsCompleted += new clSalesForce.dgMatchingLeadsCompleted(sForce_MatchingLeadsCompleted);
                sForce.ContactFound += new clSalesForce.dgContactFound(sForce_ContactFound);
                sForce.UnhandeledException += new clSalesForce.dgUnhandeledException(sForce_UnhandeledException);
                sForce.SaveCaseCompleted += new clSalesForce.dgSaveCaseCompleted(sForce_SaveCaseCompleted);
                sForce.SaveLeadCompleted += new clSalesForce.dgSaveLeadCompleted(sForce_SaveLeadCompleted);
            }
        }

        /// <summary>
        /// Closes the connection whether or not the result applied to this chat.
        /// </summary>
        private void sForce_SaveLeadCompleted(LeadItem Lead, Exception err, oChatRequest UserObject)
        {
            // Applies the returned lead when the guard passes and always closes the connection
            // afterwards.
            try
            {
                // Same guard as the case save: only the chat that started the save, and only while
                // the tab is still disabled.
                if (UserObject != null && UserObject.Guest_User_ID == this.UserObject.Guest_User_ID && !tabControlSalesforce.Enabled)
                {
                    tabControlSalesforce.Enabled = true;

                    // The tab is already re-enabled above, so on error the agent can retry after
                    // reading the message.
                    if (err != null)
                    {
                        MessageBox.Show("The lead could not be saved.\r\n" + err.Message, "SalesForce Error!", MessageBoxButtons.OK);
                        DisposeSalesForce();
                        return;
                    }

                    // Matching is by exact email. Adding a lead that wasn't found lets the next
                    // Save Lead see its ID and take the update path.
                    bool found = false;
                    // Example: a lead saved with an email not in the list is appended. A second
                    // Save Lead click then finds its ID by that email and asks to update.
                    for (int index = 0; index < _MatchingLeads.Leads.Count; index++)
                    {
                        LeadItem existing = (LeadItem)_MatchingLeads.Leads[index];
                        if (existing.Email == Lead.Email)
                        {
                            existing.ID = Lead.ID;
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        _MatchingLeads.Leads.Add(Lead);
                    }
                }
            }
            catch
            {
            }

            // Reached both when the guard fails and after the try throws, so this save's
            // connection is closed in either case.
            DisposeSalesForce();
        }

        private void sForce_SaveCaseCompleted(CaseItem Case, Exception err, oChatRequest UserObject)
        {
            try
            {
                // A disabled tab control marks a save in flight. Results for another guest, or
                // results that arrive after the tab was re-enabled, are ignored here.
                if (UserObject != null && UserObject.Guest_User_ID == this.UserObject.Guest_User_ID && !tabControlSalesforce.Enabled)
                {
                    // On failure the tab is re-enabled before the message, and the case number box
                    // keeps its previous text.
                    if (err != null)
                    {
                        tabControlSalesforce.Enabled = true;
                        MessageBox.Show("The case could not be saved.\r\n" + err.Message, "SalesForce Error!", MessageBoxButtons.OK);
                        DisposeSalesForce();
                        return;
                    }

                    // Writing the returned number here makes the next Save Case take the update
                    // path, because an empty case number means create.
                    txtCaseNumber.Text = Case.CaseNumber;
                    tabControlSalesforce.Enabled = true;
                    // After a case exists, name, company, email and phone are kept read-only. The
                    // create prompt warns the agent about this.
                    LockCaseContactFields();

                    // Entries are matched by case number, not ID. A case created in this panel is
                    // appended the first time, and later saves only refresh its ID.
                    bool found = false;
                    for (int index = 0; index < _MatchingCases.Cases.Count; index++)
                    {
                        CaseItem existing = (CaseItem)_MatchingCases.Cases[index];
                        if (existing.CaseNumber == Case.CaseNumber)
                        {
                            existing.ID = Case.ID;
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        _MatchingCases.Cases.Add(Case);
                    }
                }
            }
            catch
            {
            }

            DisposeSalesForce();
        }

        /// <summary>
        /// Gives the four case contact boxes the grey look and key filter of the case number box,
        /// so they cannot be edited by typing.
        /// </summary>
        private void LockCaseContactFields()
        {
            textBoxCaseName.BackColor = SystemColors.Control;
            textBoxCaseName.KeyDown += new KeyEventHandler(txtCaseNumber_KeyDown);
            textBoxCaseCompany.BackColor = SystemColors.Control;
            textBoxCaseCompany.KeyDown += new KeyEventHandler(txtCaseNumber_KeyDown);
            textBoxCaseEmail.BackColor = SystemColors.Control;
            textBoxCaseEmail.KeyDown += new KeyEventHandler(txtCaseNumber_KeyDown);
            textBoxCasePhone.BackColor = SystemColors.Control;
            textBoxCasePhone.KeyDown += new KeyEventHandler(txtCaseNumber_KeyDown);
        }

        private void sForce_ContactFound(ContactItem Contact)
        {
            // A contact that arrives after the connection was closed is dropped.
            if (sForce != null)
            {
                _ContactItem = Contact;
            }
        }

        /// <summary>
        /// Both lookups can find data, but MessageSent limits the chat to one system line. Cases
        /// are looked up first, so if both match, the case tab stays selected.
        /// </summary>
        private void ShowFoundMessage(TabItem tabToSelect)
        {
            if (MessageSent)
            {
                return;
            }

            // The message appears in the chat under the name System.
            oChatRequestMessage message = new oChatRequestMessage();
            message.Guest_Name = "System";
            message.ChatMessage = "visitor found on salesforce";
            ChatControl.DisplayMessage(message);
            MessageSent = true;
            tabControlSalesforce.SelectedTab = tabToSelect;
        }

        /// <summary>
        /// Only the first lead fills the form, while the whole list is kept for the save lookup. An
        /// empty list, a first entry that isn't a LeadItem, or a null argument leaves the form
        /// unchanged, but the connection is still closed below.
        /// </summary>
        private void sForce_MatchingLeadsCompleted(MatchingLeads Leads)
        {
            try
            {
                if (Leads.Leads.Count == 0)
                {
                    return;
                }

                LeadItem lead = Leads.Leads[0] as LeadItem;
                if (lead == null)
                {
                    return;
                }

                // Replacing the list drops any lead a save in this panel added earlier.
                _MatchingLeads = Leads;
                ShowFoundMessage(tabItemLeadInfo);

                SetComboBoxItems(lead);
                // These overwrite the chat name and email seeded on load.
                textBoxFirstName.Text = lead.FirstName;
                textBoxLastName.Text = lead.LastName;
                textBoxCompany.Text = lead.Company;
                textBoxTitle.Text = lead.Title;
                textBoxWebsite.Text = lead.Website;
                textBoxStreet.Text = lead.Street;
                textBoxCity.Text = lead.City;
                textBoxState.Text = lead.State;
                textBoxCountry.Text = lead.Country;
                textBoxPostalCode.Text = lead.PostalCode;
                textBoxEmail.Text = lead.Email;
                textBoxPhone.Text = lead.Phone;
                textBoxOpNotes.Text = lead.Description;
                txtMobile.Text = lead.MobilePhone;
                txtFax.Text = lead.Fax;
            }
            catch
            {
            }

            // This ends the lookup chain. The connection is closed whether or not a lead was
            // found.
            DisposeSalesForce();
        }

        /// <summary>
        /// A match fills the case tab and locks its contact fields. Contact data only fills fields
        /// the case left empty. The lead lookup is chained from here.
        /// </summary>
        private void sForce_MatchingCasesCompleted(MatchingCases Cases)
        {
            try
            {
                if (Cases.Cases.Count == 0)
                {
                    return;
                }

                // The first case is the one shown. The others stay in _MatchingCases for number
                // matching on save.
                CaseItem caseItem = Cases.Cases[0] as CaseItem;
                if (caseItem == null)
                {
                    return;
                }

                _MatchingCases = Cases;
                ShowFoundMessage(tabItemCaseInfo);

                SetComboBoxItems(caseItem);
                // Filling the number here sends the next Save Case down the update path for this
                // case.
                txtCaseNumber.Text = caseItem.CaseNumber;
                // A null Description is shown as empty.
                textBoxCaseOpNotes.Text = (caseItem.Description ?? "").Replace("\n", "\r\n");
                txtCaseSubject.Text = caseItem.Subject;
                textBoxCaseName.Text = caseItem.SuppliedName;
                textBoxCaseCompany.Text = caseItem.SuppliedCompany;
                textBoxCaseEmail.Text = caseItem.SuppliedEmail;
                textBoxCasePhone.Text = caseItem.SuppliedPhone;
                LockCaseContactFields();

                // _ContactItem is only set if ContactFound arrived while a connection was open.
                // Otherwise these fallbacks are skipped.
                if (_ContactItem != null)
                {
                    // Example: the case has no SuppliedName and the contact has a Name, so the
                    // contact name is used. If both are empty, the box stays empty.
                    if (string.IsNullOrEmpty(textBoxCaseName.Text))
                    {
                        textBoxCaseName.Text = string.IsNullOrEmpty(_ContactItem.Name) ? caseItem.SuppliedName : _ContactItem.Name;
                    }
                    if (string.IsNullOrEmpty(textBoxCaseEmail.Text))
                    {
                        textBoxCaseEmail.Text = string.IsNullOrEmpty(_ContactItem.Email) ? caseItem.SuppliedEmail : _ContactItem.Email;
                    }
                    if (string.IsNullOrEmpty(textBoxCasePhone.Text))
                    {
                        textBoxCasePhone.Text = string.IsNullOrEmpty(_ContactItem.Phone) ? caseItem.SuppliedPhone : _ContactItem.Phone;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Kept apart from the block above so that a failure while filling fields doesn't stop
                // the lead lookup. The case connection is closed and a fresh one opened for it.
                try
                {
                    DisposeSalesForce();
                    InitializeSalesForce();
                    sForce.FindLead(UserObject.Guest_Email);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Only closes the connection. The tab control is left as it is.
        /// </summary>
        private void sForce_UnhandeledException(Exception err)
        {
            // Any lookup or save whose error arrives through this event leaves the tab control as
            // it was.
            DisposeSalesForce();
        }

        /// <summary>
        /// Releases the designer components only. Any open connection in sForce is not logged out
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the Case Information tab at index 0, which is selected by default, and the Lead
        /// Information tab. It also wires the Load, save, KeyDown, link-click and transcript-click
        /// handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSalesForce));
            tabControlSalesforce = new DevComponents.DotNetBar.TabControl();
            tabControlPanelCaseInfo = new TabControlPanel();
            picAddConversationText = new PictureBox();
            label22 = new LabelX();
            txtCaseNumber = new TextBox();
            label10 = new LabelX();
            label8 = new LabelX();
            label1 = new LabelX();
            txtCaseSubject = new TextBox();
            txtCaseInternalComments = new TextBoxX();
            labelX2 = new LabelX();
            label7 = new LabelX();
            cmbCaseReason = new ComboBoxEx();
            label6 = new LabelX();
            cmbCaseType = new ComboBoxEx();
            lblCaseInformation = new LabelX();
            label5 = new LabelX();
            cmbCaseOrigin = new ComboBoxEx();
            label4 = new LabelX();
            cmbCaseStatus = new ComboBoxEx();
            label9 = new LabelX();
            textBoxCaseName = new TextBox();
            textBoxCaseCompany = new TextBox();
            label11 = new LabelX();
            label3 = new LabelX();
            textBoxCasePhone = new TextBox();
            label13 = new LabelX();
            label12 = new LabelX();
            labelXHeadingCaseInfo = new LabelX();
            textBoxCaseEmail = new TextBox();
            cmbCasePriority = new ComboBoxEx();
            buttonXSaveCase = new ButtonX();
            textBoxCaseOpNotes = new TextBoxX();
            pictureBox4 = new PictureBox();
            tabItemCaseInfo = new TabItem(components);
            tabControlPanelLeadInfo = new TabControlPanel();
            textBoxPostalCode = new TextBox();
            textBoxOpNotes = new TextBoxX();
            labelOpNotes = new LabelX();
            labelX5 = new LabelX();
            textBoxCountry = new TextBox();
            textBoxStreet = new TextBox();
            labelCountry = new LabelX();
            labelPostalCode = new LabelX();
            labelCity = new LabelX();
            labelStreet = new LabelX();
            textBoxCity = new TextBox();
            labelState = new LabelX();
            textBoxState = new TextBox();
            label21 = new LabelX();
            cmbLeadRating = new ComboBoxEx();
            label20 = new LabelX();
            cmbLeadStatus = new ComboBoxEx();
            txtFax = new TextBox();
            label19 = new LabelX();
            txtMobile = new TextBox();
            label18 = new LabelX();
            textBoxEmail = new TextBox();
            labelEmail = new LabelX();
            textBoxWebsite = new TextBox();
            labelWebsite = new LabelX();
            label16 = new LabelX();
            textBoxPhone = new TextBox();
            cmbLeadIndustry = new ComboBoxEx();
            labelPhone = new LabelX();
            label14 = new LabelX();
            cmbLeadSource = new ComboBoxEx();
            textBoxLastName = new TextBox();
            cmbLeadSalutation = new ComboBoxEx();
            textBoxTitle = new TextBox();
            labelTitle = new LabelX();
            labelCompany = new LabelX();
            labelLastName = new LabelX();
            textBoxCompany = new TextBox();
            textBoxFirstName = new TextBox();
            labelX3 = new LabelX();
            labelXHeadingBasicInfo = new LabelX();
            labelFirstName = new LabelX();
            buttonXSaveLead = new ButtonX();
            pictureBox1 = new PictureBox();
            tabItemLeadInfo = new TabItem(components);
            superTooltip1 = new SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)tabControlSalesforce).BeginInit();
            tabControlSalesforce.SuspendLayout();
            tabControlPanelCaseInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picAddConversationText).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
            tabControlPanelLeadInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // tabControlSalesforce
            // 
            tabControlSalesforce.CanReorderTabs = false;
            tabControlSalesforce.Controls.Add(tabControlPanelCaseInfo);
            tabControlSalesforce.Controls.Add(tabControlPanelLeadInfo);
            tabControlSalesforce.Dock = DockStyle.Fill;
            tabControlSalesforce.Location = new Point(0, 0);
            tabControlSalesforce.Name = "tabControlSalesforce";
            tabControlSalesforce.SelectedTabFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            tabControlSalesforce.SelectedTabIndex = 0;
            tabControlSalesforce.Size = new Size(642, 534);
            tabControlSalesforce.Style = eTabStripStyle.Office2007Document;
            tabControlSalesforce.TabIndex = 2;
            tabControlSalesforce.TabLayoutType = eTabLayoutType.FixedWithNavigationBox;
            tabControlSalesforce.Tabs.Add(tabItemCaseInfo);
            tabControlSalesforce.Tabs.Add(tabItemLeadInfo);
            tabControlSalesforce.Text = "tabControl1";
            // 
            // tabControlPanelCaseInfo
            // 
            tabControlPanelCaseInfo.AutoScroll = true;
            tabControlPanelCaseInfo.Controls.Add(picAddConversationText);
            tabControlPanelCaseInfo.Controls.Add(label22);
            tabControlPanelCaseInfo.Controls.Add(txtCaseNumber);
            tabControlPanelCaseInfo.Controls.Add(label10);
            tabControlPanelCaseInfo.Controls.Add(label8);
            tabControlPanelCaseInfo.Controls.Add(label1);
            tabControlPanelCaseInfo.Controls.Add(txtCaseSubject);
            tabControlPanelCaseInfo.Controls.Add(txtCaseInternalComments);
            tabControlPanelCaseInfo.Controls.Add(labelX2);
            tabControlPanelCaseInfo.Controls.Add(label7);
            tabControlPanelCaseInfo.Controls.Add(cmbCaseReason);
            tabControlPanelCaseInfo.Controls.Add(label6);
            tabControlPanelCaseInfo.Controls.Add(cmbCaseType);
            tabControlPanelCaseInfo.Controls.Add(lblCaseInformation);
            tabControlPanelCaseInfo.Controls.Add(label5);
            tabControlPanelCaseInfo.Controls.Add(cmbCaseOrigin);
            tabControlPanelCaseInfo.Controls.Add(label4);
            tabControlPanelCaseInfo.Controls.Add(cmbCaseStatus);
            tabControlPanelCaseInfo.Controls.Add(label9);
            tabControlPanelCaseInfo.Controls.Add(textBoxCaseName);
            tabControlPanelCaseInfo.Controls.Add(textBoxCaseCompany);
            tabControlPanelCaseInfo.Controls.Add(label11);
            tabControlPanelCaseInfo.Controls.Add(label3);
            tabControlPanelCaseInfo.Controls.Add(textBoxCasePhone);
            tabControlPanelCaseInfo.Controls.Add(label13);
            tabControlPanelCaseInfo.Controls.Add(label12);
            tabControlPanelCaseInfo.Controls.Add(labelXHeadingCaseInfo);
            tabControlPanelCaseInfo.Controls.Add(textBoxCaseEmail);
            tabControlPanelCaseInfo.Controls.Add(cmbCasePriority);
            tabControlPanelCaseInfo.Controls.Add(buttonXSaveCase);
            tabControlPanelCaseInfo.Controls.Add(textBoxCaseOpNotes);
            tabControlPanelCaseInfo.Controls.Add(pictureBox4);
            tabControlPanelCaseInfo.Dock = DockStyle.Fill;
            tabControlPanelCaseInfo.Location = new Point(0, 22);
            tabControlPanelCaseInfo.Name = "tabControlPanelCaseInfo";
            tabControlPanelCaseInfo.Padding = new Padding(1);
            tabControlPanelCaseInfo.Size = new Size(642, 512);
            tabControlPanelCaseInfo.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
            tabControlPanelCaseInfo.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
            tabControlPanelCaseInfo.Style.Border = eBorderType.SingleLine;
            tabControlPanelCaseInfo.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
            tabControlPanelCaseInfo.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            tabControlPanelCaseInfo.Style.GradientAngle = 90;
            tabControlPanelCaseInfo.TabIndex = 5;
            tabControlPanelCaseInfo.TabItem = tabItemCaseInfo;
            // 
            // picAddConversationText
            // 
            picAddConversationText.BackgroundImage = SyraLin.Properties.Resources.images_Copy;
            picAddConversationText.BackgroundImageLayout = ImageLayout.Stretch;
            picAddConversationText.Cursor = Cursors.Hand;
            picAddConversationText.Location = new Point(573, 252);
            picAddConversationText.Name = "picAddConversationText";
            picAddConversationText.Size = new Size(21, 18);
            superTooltip1.SetSuperTooltip(picAddConversationText, new SuperTooltipInfo("", "", "Click to add Conversation text.", (Image)null, (Image)null, eTooltipColor.System, false, false, new Size(155, 18)));
            picAddConversationText.TabIndex = 92;
            picAddConversationText.TabStop = false;
            picAddConversationText.Click += new EventHandler(picAddConversationText_Click);
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.BackColor = Color.Transparent;
            label22.Location = new Point(27, 87);
            label22.Name = "label22";
            label22.Size = new Size(40, 15);
            label22.TabIndex = 91;
            label22.Text = "Case #:";
            // 
            // txtCaseNumber
            // 
            txtCaseNumber.BackColor = SystemColors.Control;
            txtCaseNumber.Location = new Point(76, 84);
            txtCaseNumber.MaxLength = 80;
            txtCaseNumber.Name = "txtCaseNumber";
            txtCaseNumber.Size = new Size(197, 20);
            txtCaseNumber.TabIndex = 90;
            txtCaseNumber.TabStop = false;
            txtCaseNumber.KeyDown += new KeyEventHandler(txtCaseNumber_KeyDown);
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.BackColor = Color.Transparent;
            label10.Location = new Point(15, 327);
            label10.Name = "label10";
            label10.Size = new Size(59, 15);
            label10.TabIndex = 89;
            label10.Text = "Comments:";
            label10.Visible = false;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = Color.Transparent;
            label8.Location = new Point(10, 255);
            label8.Name = "label8";
            label8.Size = new Size(61, 15);
            label8.TabIndex = 88;
            label8.Text = "Description:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Location = new Point(25, 231);
            label1.Name = "label1";
            label1.Size = new Size(42, 15);
            label1.TabIndex = 87;
            label1.Text = "Subject:";
            // 
            // txtCaseSubject
            // 
            txtCaseSubject.Location = new Point(76, 228);
            txtCaseSubject.MaxLength = 80;
            txtCaseSubject.Name = "txtCaseSubject";
            txtCaseSubject.Size = new Size(490, 20);
            txtCaseSubject.TabIndex = 37;
            // 
            // txtCaseInternalComments
            // 
            txtCaseInternalComments.AcceptsReturn = true;
            txtCaseInternalComments.Border.Class = "TextBoxBorder";
            txtCaseInternalComments.Location = new Point(77, 324);
            txtCaseInternalComments.MaxLength = 300;
            txtCaseInternalComments.Multiline = true;
            txtCaseInternalComments.Name = "txtCaseInternalComments";
            txtCaseInternalComments.ScrollBars = ScrollBars.Vertical;
            txtCaseInternalComments.Size = new Size(491, 38);
            txtCaseInternalComments.TabIndex = 39;
            txtCaseInternalComments.Visible = false;
            // 
            // labelX2
            // 
            labelX2.BackColor = Color.Transparent;
            labelX2.BackgroundStyle.BorderBottom = eStyleBorderType.Solid;
            labelX2.BackgroundStyle.BorderBottomWidth = 1;
            labelX2.BackgroundStyle.BorderColor = Color.DarkGray;
            labelX2.Font = new Font("Microsoft Sans Serif", 8.75f);
            labelX2.Location = new Point(17, 199);
            labelX2.Name = "labelX2";
            labelX2.Size = new Size(575, 23);
            labelX2.TabIndex = 84;
            labelX2.Text = "Description Information";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = Color.Transparent;
            label7.Location = new Point(323, 175);
            label7.Name = "label7";
            label7.Size = new Size(43, 15);
            label7.TabIndex = 83;
            label7.Text = "Reason:";
            // 
            // cmbCaseReason
            // 
            cmbCaseReason.DisplayMember = "Text";
            cmbCaseReason.DrawMode = DrawMode.OwnerDrawFixed;
            cmbCaseReason.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCaseReason.FormattingEnabled = true;
            cmbCaseReason.ItemHeight = 14;
            cmbCaseReason.Location = new Point(373, 171);
            cmbCaseReason.Name = "cmbCaseReason";
            cmbCaseReason.Size = new Size(198, 20);
            cmbCaseReason.TabIndex = 36;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = Color.Transparent;
            label6.Location = new Point(335, 88);
            label6.Name = "label6";
            label6.Size = new Size(30, 15);
            label6.TabIndex = 81;
            label6.Text = "Type:";
            // 
            // cmbCaseType
            // 
            cmbCaseType.DisplayMember = "Text";
            cmbCaseType.DrawMode = DrawMode.OwnerDrawFixed;
            cmbCaseType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCaseType.FormattingEnabled = true;
            cmbCaseType.ItemHeight = 14;
            cmbCaseType.Location = new Point(373, 84);
            cmbCaseType.Name = "cmbCaseType";
            cmbCaseType.Size = new Size(197, 20);
            cmbCaseType.TabIndex = 32;
            // 
            // lblCaseInformation
            // 
            lblCaseInformation.BackColor = Color.Transparent;
            lblCaseInformation.BackgroundStyle.BorderBottom = eStyleBorderType.Solid;
            lblCaseInformation.BackgroundStyle.BorderBottomWidth = 1;
            lblCaseInformation.BackgroundStyle.BorderColor = Color.DarkGray;
            lblCaseInformation.Font = new Font("Microsoft Sans Serif", 8.75f);
            lblCaseInformation.Location = new Point(17, 52);
            lblCaseInformation.Name = "lblCaseInformation";
            lblCaseInformation.Size = new Size(575, 23);
            lblCaseInformation.TabIndex = 79;
            lblCaseInformation.Text = "Case Information";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = Color.Transparent;
            label5.Location = new Point(331, 153);
            label5.Name = "label5";
            label5.Size = new Size(35, 15);
            label5.TabIndex = 78;
            label5.Text = "Origin:";
            // 
            // cmbCaseOrigin
            // 
            cmbCaseOrigin.DisplayMember = "Text";
            cmbCaseOrigin.DrawMode = DrawMode.OwnerDrawFixed;
            cmbCaseOrigin.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCaseOrigin.FormattingEnabled = true;
            cmbCaseOrigin.ItemHeight = 14;
            cmbCaseOrigin.Location = new Point(373, 149);
            cmbCaseOrigin.Name = "cmbCaseOrigin";
            cmbCaseOrigin.Size = new Size(197, 20);
            cmbCaseOrigin.TabIndex = 35;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = Color.Transparent;
            label4.Location = new Point(329, 109);
            label4.Name = "label4";
            label4.Size = new Size(37, 15);
            label4.TabIndex = 76;
            label4.Text = "Status:";
            // 
            // cmbCaseStatus
            // 
            cmbCaseStatus.DisplayMember = "Text";
            cmbCaseStatus.DrawMode = DrawMode.OwnerDrawFixed;
            cmbCaseStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCaseStatus.FormattingEnabled = true;
            cmbCaseStatus.ItemHeight = 14;
            cmbCaseStatus.Location = new Point(373, 106);
            cmbCaseStatus.Name = "cmbCaseStatus";
            cmbCaseStatus.Size = new Size(197, 20);
            cmbCaseStatus.TabIndex = 33;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.BackColor = Color.Transparent;
            label9.Location = new Point(14, 133);
            label9.Name = "label9";
            label9.Size = new Size(53, 15);
            label9.TabIndex = 54;
            label9.Text = "Company:";
            // 
            // textBoxCaseName
            // 
            textBoxCaseName.Location = new Point(75, 107);
            textBoxCaseName.MaxLength = 80;
            textBoxCaseName.Name = "textBoxCaseName";
            textBoxCaseName.Size = new Size(197, 20);
            textBoxCaseName.TabIndex = 28;
            // 
            // textBoxCaseCompany
            // 
            textBoxCaseCompany.Location = new Point(75, 130);
            textBoxCaseCompany.MaxLength = 80;
            textBoxCaseCompany.Name = "textBoxCaseCompany";
            textBoxCaseCompany.Size = new Size(197, 20);
            textBoxCaseCompany.TabIndex = 29;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.BackColor = Color.Transparent;
            label11.Location = new Point(31, 179);
            label11.Name = "label11";
            label11.Size = new Size(36, 15);
            label11.TabIndex = 56;
            label11.Text = "<font color=\"#C0504D\">*</font>Email:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.Location = new Point(326, 131);
            label3.Name = "label3";
            label3.Size = new Size(40, 15);
            label3.TabIndex = 39;
            label3.Text = "Priority:";
            // 
            // textBoxCasePhone
            // 
            textBoxCasePhone.Location = new Point(75, 152);
            textBoxCasePhone.MaxLength = 40;
            textBoxCasePhone.Name = "textBoxCasePhone";
            textBoxCasePhone.Size = new Size(197, 20);
            textBoxCasePhone.TabIndex = 30;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.BackColor = Color.Transparent;
            label13.Location = new Point(31, 110);
            label13.Name = "label13";
            label13.Size = new Size(38, 15);
            label13.TabIndex = 30;
            label13.Text = "<font color=\"#C0504D\">*</font>Name:";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.BackColor = Color.Transparent;
            label12.Location = new Point(30, 157);
            label12.Name = "label12";
            label12.Size = new Size(37, 15);
            label12.TabIndex = 55;
            label12.Text = "Phone:";
            // 
            // labelXHeadingCaseInfo
            // 
            labelXHeadingCaseInfo.BackColor = Color.Transparent;
            labelXHeadingCaseInfo.Location = new Point(76, 6);
            labelXHeadingCaseInfo.Name = "labelXHeadingCaseInfo";
            labelXHeadingCaseInfo.Size = new Size(492, 49);
            labelXHeadingCaseInfo.TabIndex = 74;
            labelXHeadingCaseInfo.Text = resources.GetString("labelXHeadingCaseInfo.Text");
            labelXHeadingCaseInfo.WordWrap = true;
            labelXHeadingCaseInfo.MarkupLinkClick += new MarkupLinkClickEventHandler(Label_MarkupLinkClick);
            // 
            // textBoxCaseEmail
            // 
            textBoxCaseEmail.Location = new Point(75, 175);
            textBoxCaseEmail.MaxLength = 80;
            textBoxCaseEmail.Name = "textBoxCaseEmail";
            textBoxCaseEmail.Size = new Size(197, 20);
            textBoxCaseEmail.TabIndex = 31;
            // 
            // cmbCasePriority
            // 
            cmbCasePriority.DisplayMember = "Text";
            cmbCasePriority.DrawMode = DrawMode.OwnerDrawFixed;
            cmbCasePriority.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCasePriority.FormattingEnabled = true;
            cmbCasePriority.ItemHeight = 14;
            cmbCasePriority.Location = new Point(373, 127);
            cmbCasePriority.Name = "cmbCasePriority";
            cmbCasePriority.Size = new Size(197, 20);
            cmbCasePriority.TabIndex = 34;
            // 
            // buttonXSaveCase
            // 
            buttonXSaveCase.AccessibleRole = AccessibleRole.PushButton;
            buttonXSaveCase.Location = new Point(492, 295);
            buttonXSaveCase.Name = "buttonXSaveCase";
            buttonXSaveCase.Size = new Size(75, 23);
            buttonXSaveCase.TabIndex = 39;
            buttonXSaveCase.Text = "Save Case";
            buttonXSaveCase.Click += new EventHandler(buttonXSaveCase_Click);
            // 
            // textBoxCaseOpNotes
            // 
            textBoxCaseOpNotes.AcceptsReturn = true;
            textBoxCaseOpNotes.Border.Class = "TextBoxBorder";
            textBoxCaseOpNotes.Location = new Point(76, 251);
            textBoxCaseOpNotes.MaxLength = 300;
            textBoxCaseOpNotes.Multiline = true;
            textBoxCaseOpNotes.Name = "textBoxCaseOpNotes";
            textBoxCaseOpNotes.ScrollBars = ScrollBars.Vertical;
            textBoxCaseOpNotes.Size = new Size(491, 38);
            textBoxCaseOpNotes.TabIndex = 38;
            // 
            // pictureBox4
            // 
            pictureBox4.BackColor = Color.Transparent;
            pictureBox4.Image = SyraLin.Properties.Resources.salesforce_36;
            pictureBox4.Location = new Point(4, 4);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new Size(36, 36);
            pictureBox4.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox4.TabIndex = 68;
            pictureBox4.TabStop = false;
            // 
            // tabItemCaseInfo
            // 
            tabItemCaseInfo.AttachedControl = tabControlPanelCaseInfo;
            tabItemCaseInfo.Name = "tabItemCaseInfo";
            tabItemCaseInfo.Text = "Case Information";
            // 
            // tabControlPanelLeadInfo
            // 
            tabControlPanelLeadInfo.AutoScroll = true;
            tabControlPanelLeadInfo.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            tabControlPanelLeadInfo.Controls.Add(textBoxPostalCode);
            tabControlPanelLeadInfo.Controls.Add(textBoxOpNotes);
            tabControlPanelLeadInfo.Controls.Add(labelOpNotes);
            tabControlPanelLeadInfo.Controls.Add(labelX5);
            tabControlPanelLeadInfo.Controls.Add(textBoxCountry);
            tabControlPanelLeadInfo.Controls.Add(textBoxStreet);
            tabControlPanelLeadInfo.Controls.Add(labelCountry);
            tabControlPanelLeadInfo.Controls.Add(labelPostalCode);
            tabControlPanelLeadInfo.Controls.Add(labelCity);
            tabControlPanelLeadInfo.Controls.Add(labelStreet);
            tabControlPanelLeadInfo.Controls.Add(textBoxCity);
            tabControlPanelLeadInfo.Controls.Add(labelState);
            tabControlPanelLeadInfo.Controls.Add(textBoxState);
            tabControlPanelLeadInfo.Controls.Add(label21);
            tabControlPanelLeadInfo.Controls.Add(cmbLeadRating);
            tabControlPanelLeadInfo.Controls.Add(label20);
            tabControlPanelLeadInfo.Controls.Add(cmbLeadStatus);
            tabControlPanelLeadInfo.Controls.Add(txtFax);
            tabControlPanelLeadInfo.Controls.Add(label19);
            tabControlPanelLeadInfo.Controls.Add(txtMobile);
            tabControlPanelLeadInfo.Controls.Add(label18);
            tabControlPanelLeadInfo.Controls.Add(textBoxEmail);
            tabControlPanelLeadInfo.Controls.Add(labelEmail);
            tabControlPanelLeadInfo.Controls.Add(textBoxWebsite);
            tabControlPanelLeadInfo.Controls.Add(labelWebsite);
            tabControlPanelLeadInfo.Controls.Add(label16);
            tabControlPanelLeadInfo.Controls.Add(textBoxPhone);
            tabControlPanelLeadInfo.Controls.Add(cmbLeadIndustry);
            tabControlPanelLeadInfo.Controls.Add(labelPhone);
            tabControlPanelLeadInfo.Controls.Add(label14);
            tabControlPanelLeadInfo.Controls.Add(cmbLeadSource);
            tabControlPanelLeadInfo.Controls.Add(textBoxLastName);
            tabControlPanelLeadInfo.Controls.Add(cmbLeadSalutation);
            tabControlPanelLeadInfo.Controls.Add(textBoxTitle);
            tabControlPanelLeadInfo.Controls.Add(labelTitle);
            tabControlPanelLeadInfo.Controls.Add(labelCompany);
            tabControlPanelLeadInfo.Controls.Add(labelLastName);
            tabControlPanelLeadInfo.Controls.Add(textBoxCompany);
            tabControlPanelLeadInfo.Controls.Add(textBoxFirstName);
            tabControlPanelLeadInfo.Controls.Add(labelX3);
            tabControlPanelLeadInfo.Controls.Add(labelXHeadingBasicInfo);
            tabControlPanelLeadInfo.Controls.Add(labelFirstName);
            tabControlPanelLeadInfo.Controls.Add(buttonXSaveLead);
            tabControlPanelLeadInfo.Controls.Add(pictureBox1);
            tabControlPanelLeadInfo.Dock = DockStyle.Fill;
            tabControlPanelLeadInfo.Location = new Point(0, 22);
            tabControlPanelLeadInfo.Name = "tabControlPanelLeadInfo";
            tabControlPanelLeadInfo.Padding = new Padding(1);
            tabControlPanelLeadInfo.Size = new Size(642, 512);
            tabControlPanelLeadInfo.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
            tabControlPanelLeadInfo.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
            tabControlPanelLeadInfo.Style.Border = eBorderType.SingleLine;
            tabControlPanelLeadInfo.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
            tabControlPanelLeadInfo.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            tabControlPanelLeadInfo.Style.GradientAngle = 90;
            tabControlPanelLeadInfo.TabIndex = 2;
            tabControlPanelLeadInfo.TabItem = tabItemLeadInfo;
            // 
            // textBoxPostalCode
            // 
            textBoxPostalCode.Location = new Point(389, 179);
            textBoxPostalCode.MaxLength = 20;
            textBoxPostalCode.Name = "textBoxPostalCode";
            textBoxPostalCode.Size = new Size(205, 20);
            textBoxPostalCode.TabIndex = 15;
            // 
            // textBoxOpNotes
            // 
            textBoxOpNotes.AcceptsReturn = true;
            textBoxOpNotes.Border.Class = "TextBoxBorder";
            textBoxOpNotes.Location = new Point(101, 322);
            textBoxOpNotes.MaxLength = 300;
            textBoxOpNotes.Multiline = true;
            textBoxOpNotes.Name = "textBoxOpNotes";
            textBoxOpNotes.ScrollBars = ScrollBars.Vertical;
            textBoxOpNotes.Size = new Size(491, 38);
            textBoxOpNotes.TabIndex = 21;
            // 
            // labelOpNotes
            // 
            labelOpNotes.AutoSize = true;
            labelOpNotes.BackColor = Color.Transparent;
            labelOpNotes.Location = new Point(32, 324);
            labelOpNotes.Name = "labelOpNotes";
            labelOpNotes.Size = new Size(61, 15);
            labelOpNotes.TabIndex = 109;
            labelOpNotes.Text = "Description:";
            // 
            // labelX5
            // 
            labelX5.BackColor = Color.Transparent;
            labelX5.BackgroundStyle.BorderBottom = eStyleBorderType.Solid;
            labelX5.BackgroundStyle.BorderBottomWidth = 1;
            labelX5.BackgroundStyle.BorderColor = Color.DarkGray;
            labelX5.Font = new Font("Microsoft Sans Serif", 8.75f);
            labelX5.Location = new Point(17, 293);
            labelX5.Name = "labelX5";
            labelX5.Size = new Size(575, 23);
            labelX5.TabIndex = 107;
            labelX5.Text = "Description Information:";
            // 
            // textBoxCountry
            // 
            textBoxCountry.Location = new Point(389, 156);
            textBoxCountry.MaxLength = 40;
            textBoxCountry.Name = "textBoxCountry";
            textBoxCountry.Size = new Size(205, 20);
            textBoxCountry.TabIndex = 14;
            // 
            // textBoxStreet
            // 
            textBoxStreet.Location = new Point(389, 86);
            textBoxStreet.MaxLength = 250;
            textBoxStreet.Name = "textBoxStreet";
            textBoxStreet.Size = new Size(205, 20);
            textBoxStreet.TabIndex = 11;
            // 
            // labelCountry
            // 
            labelCountry.AutoSize = true;
            labelCountry.BackColor = Color.Transparent;
            labelCountry.Location = new Point(338, 159);
            labelCountry.Name = "labelCountry";
            labelCountry.Size = new Size(44, 15);
            labelCountry.TabIndex = 106;
            labelCountry.Text = "Country:";
            // 
            // labelPostalCode
            // 
            labelPostalCode.AutoSize = true;
            labelPostalCode.BackColor = Color.Transparent;
            labelPostalCode.Location = new Point(318, 182);
            labelPostalCode.Name = "labelPostalCode";
            labelPostalCode.Size = new Size(65, 15);
            labelPostalCode.TabIndex = 105;
            labelPostalCode.Text = "Postal Code:";
            // 
            // labelCity
            // 
            labelCity.AutoSize = true;
            labelCity.BackColor = Color.Transparent;
            labelCity.Location = new Point(357, 113);
            labelCity.Name = "labelCity";
            labelCity.Size = new Size(25, 15);
            labelCity.TabIndex = 103;
            labelCity.Text = "City:";
            // 
            // labelStreet
            // 
            labelStreet.AutoSize = true;
            labelStreet.BackColor = Color.Transparent;
            labelStreet.Location = new Point(346, 90);
            labelStreet.Name = "labelStreet";
            labelStreet.Size = new Size(35, 15);
            labelStreet.TabIndex = 104;
            labelStreet.Text = "Street:";
            // 
            // textBoxCity
            // 
            textBoxCity.Location = new Point(389, 110);
            textBoxCity.MaxLength = 40;
            textBoxCity.Name = "textBoxCity";
            textBoxCity.Size = new Size(205, 20);
            textBoxCity.TabIndex = 12;
            // 
            // labelState
            // 
            labelState.AutoSize = true;
            labelState.BackColor = Color.Transparent;
            labelState.Location = new Point(351, 137);
            labelState.Name = "labelState";
            labelState.Size = new Size(31, 15);
            labelState.TabIndex = 102;
            labelState.Text = "State:";
            // 
            // textBoxState
            // 
            textBoxState.Location = new Point(389, 133);
            textBoxState.MaxLength = 20;
            textBoxState.Name = "textBoxState";
            textBoxState.Size = new Size(205, 20);
            textBoxState.TabIndex = 13;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.BackColor = Color.Transparent;
            label21.Location = new Point(346, 229);
            label21.Name = "label21";
            label21.Size = new Size(37, 15);
            label21.TabIndex = 95;
            label21.Text = "Rating:";
            // 
            // cmbLeadRating
            // 
            cmbLeadRating.DisplayMember = "Text";
            cmbLeadRating.DrawMode = DrawMode.OwnerDrawFixed;
            cmbLeadRating.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLeadRating.FormattingEnabled = true;
            cmbLeadRating.ItemHeight = 14;
            cmbLeadRating.Location = new Point(389, 225);
            cmbLeadRating.Name = "cmbLeadRating";
            cmbLeadRating.Size = new Size(205, 20);
            cmbLeadRating.TabIndex = 18;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.BackColor = Color.Transparent;
            label20.Location = new Point(320, 205);
            label20.Name = "label20";
            label20.Size = new Size(64, 15);
            label20.TabIndex = 93;
            label20.Text = "Lead Status:";
            // 
            // cmbLeadStatus
            // 
            cmbLeadStatus.DisplayMember = "Text";
            cmbLeadStatus.DrawMode = DrawMode.OwnerDrawFixed;
            cmbLeadStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLeadStatus.FormattingEnabled = true;
            cmbLeadStatus.ItemHeight = 14;
            cmbLeadStatus.Location = new Point(389, 202);
            cmbLeadStatus.Name = "cmbLeadStatus";
            cmbLeadStatus.Size = new Size(205, 20);
            cmbLeadStatus.TabIndex = 17;
            // 
            // txtFax
            // 
            txtFax.Location = new Point(101, 271);
            txtFax.MaxLength = 40;
            txtFax.Name = "txtFax";
            txtFax.Size = new Size(205, 20);
            txtFax.TabIndex = 10;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.BackColor = Color.Transparent;
            label19.Location = new Point(68, 275);
            label19.Name = "label19";
            label19.Size = new Size(24, 15);
            label19.TabIndex = 91;
            label19.Text = "Fax:";
            // 
            // txtMobile
            // 
            txtMobile.Location = new Point(101, 248);
            txtMobile.MaxLength = 40;
            txtMobile.Name = "txtMobile";
            txtMobile.Size = new Size(205, 20);
            txtMobile.TabIndex = 9;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.BackColor = Color.Transparent;
            label18.Location = new Point(55, 252);
            label18.Name = "label18";
            label18.Size = new Size(38, 15);
            label18.TabIndex = 89;
            label18.Text = "Mobile:";
            // 
            // textBoxEmail
            // 
            textBoxEmail.Location = new Point(101, 133);
            textBoxEmail.MaxLength = 80;
            textBoxEmail.Name = "textBoxEmail";
            textBoxEmail.Size = new Size(205, 20);
            textBoxEmail.TabIndex = 4;
            // 
            // labelEmail
            // 
            labelEmail.AutoSize = true;
            labelEmail.BackColor = Color.Transparent;
            labelEmail.Location = new Point(58, 137);
            labelEmail.Name = "labelEmail";
            labelEmail.Size = new Size(36, 15);
            labelEmail.TabIndex = 56;
            labelEmail.Text = "<font color=\"#C0504D\">*</font>Email:";
            // 
            // textBoxWebsite
            // 
            textBoxWebsite.Location = new Point(101, 202);
            textBoxWebsite.MaxLength = 255;
            textBoxWebsite.Name = "textBoxWebsite";
            textBoxWebsite.Size = new Size(205, 20);
            textBoxWebsite.TabIndex = 7;
            // 
            // labelWebsite
            // 
            labelWebsite.AutoSize = true;
            labelWebsite.BackColor = Color.Transparent;
            labelWebsite.Location = new Point(49, 207);
            labelWebsite.Name = "labelWebsite";
            labelWebsite.Size = new Size(45, 15);
            labelWebsite.TabIndex = 58;
            labelWebsite.Text = "Website:";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.BackColor = Color.Transparent;
            label16.Location = new Point(337, 274);
            label16.Name = "label16";
            label16.Size = new Size(45, 15);
            label16.TabIndex = 85;
            label16.Text = "Industry:";
            // 
            // textBoxPhone
            // 
            textBoxPhone.Location = new Point(101, 225);
            textBoxPhone.MaxLength = 40;
            textBoxPhone.Name = "textBoxPhone";
            textBoxPhone.Size = new Size(205, 20);
            textBoxPhone.TabIndex = 8;
            // 
            // cmbLeadIndustry
            // 
            cmbLeadIndustry.DisplayMember = "Text";
            cmbLeadIndustry.DrawMode = DrawMode.OwnerDrawFixed;
            cmbLeadIndustry.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLeadIndustry.FormattingEnabled = true;
            cmbLeadIndustry.ItemHeight = 14;
            cmbLeadIndustry.Location = new Point(389, 271);
            cmbLeadIndustry.Name = "cmbLeadIndustry";
            cmbLeadIndustry.Size = new Size(205, 20);
            cmbLeadIndustry.TabIndex = 20;
            // 
            // labelPhone
            // 
            labelPhone.AutoSize = true;
            labelPhone.BackColor = Color.Transparent;
            labelPhone.Location = new Point(57, 228);
            labelPhone.Name = "labelPhone";
            labelPhone.Size = new Size(37, 15);
            labelPhone.TabIndex = 55;
            labelPhone.Text = "Phone:";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.BackColor = Color.Transparent;
            label14.Location = new Point(315, 252);
            label14.Name = "label14";
            label14.Size = new Size(68, 15);
            label14.TabIndex = 83;
            label14.Text = "Lead Source:";
            // 
            // cmbLeadSource
            // 
            cmbLeadSource.DisplayMember = "Text";
            cmbLeadSource.DrawMode = DrawMode.OwnerDrawFixed;
            cmbLeadSource.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLeadSource.FormattingEnabled = true;
            cmbLeadSource.ItemHeight = 14;
            cmbLeadSource.Location = new Point(389, 248);
            cmbLeadSource.Name = "cmbLeadSource";
            cmbLeadSource.Size = new Size(205, 20);
            cmbLeadSource.TabIndex = 19;
            // 
            // textBoxLastName
            // 
            textBoxLastName.Location = new Point(101, 110);
            textBoxLastName.MaxLength = 80;
            textBoxLastName.Name = "textBoxLastName";
            textBoxLastName.Size = new Size(205, 20);
            textBoxLastName.TabIndex = 3;
            // 
            // cmbLeadSalutation
            // 
            cmbLeadSalutation.DisplayMember = "Text";
            cmbLeadSalutation.DrawMode = DrawMode.OwnerDrawFixed;
            cmbLeadSalutation.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLeadSalutation.FormattingEnabled = true;
            cmbLeadSalutation.ItemHeight = 14;
            cmbLeadSalutation.Location = new Point(101, 87);
            cmbLeadSalutation.Name = "cmbLeadSalutation";
            cmbLeadSalutation.Size = new Size(68, 20);
            cmbLeadSalutation.TabIndex = 1;
            // 
            // textBoxTitle
            // 
            textBoxTitle.Location = new Point(101, 179);
            textBoxTitle.MaxLength = 80;
            textBoxTitle.Name = "textBoxTitle";
            textBoxTitle.Size = new Size(205, 20);
            textBoxTitle.TabIndex = 6;
            // 
            // labelTitle
            // 
            labelTitle.AutoSize = true;
            labelTitle.BackColor = Color.Transparent;
            labelTitle.Location = new Point(67, 182);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new Size(26, 15);
            labelTitle.TabIndex = 57;
            labelTitle.Text = "Title:";
            // 
            // labelCompany
            // 
            labelCompany.AutoSize = true;
            labelCompany.BackColor = Color.Transparent;
            labelCompany.Location = new Point(38, 159);
            labelCompany.Name = "labelCompany";
            labelCompany.Size = new Size(56, 15);
            labelCompany.TabIndex = 54;
            labelCompany.Text = "<font color=\"#C0504D\">*</font>Company:";
            // 
            // labelLastName
            // 
            labelLastName.AutoSize = true;
            labelLastName.BackColor = Color.Transparent;
            labelLastName.Location = new Point(29, 113);
            labelLastName.Name = "labelLastName";
            labelLastName.Size = new Size(65, 15);
            labelLastName.TabIndex = 31;
            labelLastName.Text = " <font color=\"#C0504D\">*</font>Last Name:";
            // 
            // textBoxCompany
            // 
            textBoxCompany.Location = new Point(101, 156);
            textBoxCompany.MaxLength = 250;
            textBoxCompany.Name = "textBoxCompany";
            textBoxCompany.Size = new Size(205, 20);
            textBoxCompany.TabIndex = 5;
            // 
            // textBoxFirstName
            // 
            textBoxFirstName.Location = new Point(175, 87);
            textBoxFirstName.MaxLength = 40;
            textBoxFirstName.Name = "textBoxFirstName";
            textBoxFirstName.Size = new Size(131, 20);
            textBoxFirstName.TabIndex = 2;
            // 
            // labelX3
            // 
            labelX3.BackColor = Color.Transparent;
            labelX3.BackgroundStyle.BorderBottom = eStyleBorderType.Solid;
            labelX3.BackgroundStyle.BorderBottomWidth = 1;
            labelX3.BackgroundStyle.BorderColor = Color.DarkGray;
            labelX3.Font = new Font("Microsoft Sans Serif", 8.75f);
            labelX3.Location = new Point(17, 52);
            labelX3.Name = "labelX3";
            labelX3.Size = new Size(575, 23);
            labelX3.TabIndex = 80;
            labelX3.Text = "Lead Information";
            // 
            // labelXHeadingBasicInfo
            // 
            labelXHeadingBasicInfo.BackColor = Color.Transparent;
            labelXHeadingBasicInfo.Location = new Point(76, 6);
            labelXHeadingBasicInfo.Name = "labelXHeadingBasicInfo";
            labelXHeadingBasicInfo.Size = new Size(492, 49);
            labelXHeadingBasicInfo.TabIndex = 66;
            labelXHeadingBasicInfo.Text = resources.GetString("labelXHeadingBasicInfo.Text");
            labelXHeadingBasicInfo.WordWrap = true;
            labelXHeadingBasicInfo.MarkupLinkClick += new MarkupLinkClickEventHandler(Label_MarkupLinkClick);
            // 
            // labelFirstName
            // 
            labelFirstName.AutoSize = true;
            labelFirstName.BackColor = Color.Transparent;
            labelFirstName.Location = new Point(31, 90);
            labelFirstName.Name = "labelFirstName";
            labelFirstName.Size = new Size(63, 15);
            labelFirstName.TabIndex = 30;
            labelFirstName.Text = "<font color=\"#C0504D\">*</font>First Name:";
            // 
            // buttonXSaveLead
            // 
            buttonXSaveLead.AccessibleRole = AccessibleRole.PushButton;
            buttonXSaveLead.Location = new Point(517, 366);
            buttonXSaveLead.Name = "buttonXSaveLead";
            buttonXSaveLead.Size = new Size(75, 23);
            buttonXSaveLead.TabIndex = 22;
            buttonXSaveLead.Text = "Save Lead";
            buttonXSaveLead.Click += new EventHandler(buttonXSaveLead_Click);
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = Color.Transparent;
            pictureBox1.Image = SyraLin.Properties.Resources.salesforce_36;
            pictureBox1.Location = new Point(4, 4);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(36, 36);
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 35;
            pictureBox1.TabStop = false;
            // 
            // tabItemLeadInfo
            // 
            tabItemLeadInfo.AttachedControl = tabControlPanelLeadInfo;
            tabItemLeadInfo.Name = "tabItemLeadInfo";
            tabItemLeadInfo.Text = "Lead Information";
            // 
            // superTooltip1
            // 
            superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // ctlSalesForce
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tabControlSalesforce);
            Name = "ctlSalesForce";
            Size = new Size(642, 534);
            Load += new EventHandler(ctlSalesForce_Load);
            ((System.ComponentModel.ISupportInitialize)tabControlSalesforce).EndInit();
            tabControlSalesforce.ResumeLayout(false);
            tabControlPanelCaseInfo.ResumeLayout(false);
            tabControlPanelCaseInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picAddConversationText).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
            tabControlPanelLeadInfo.ResumeLayout(false);
            tabControlPanelLeadInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }
    }
}
