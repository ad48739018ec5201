/*
 * Lets a chat operator look up, create and update Salesforce leads and cases for the visitor of
 * one web chat, and log that chat as a task on the saved record. The constructor copies the
 * visitor's email, name, first question and statistics out of the chat request. On Load,
 * reset_control logs in, searches for leads and cases whose email and LeadSource or Origin match
 * the visitor and the website, reads their tasks, and fills the matching tabs and both info forms.
 * A radio button picked on a matching tab sets selected_lead_index or selected_case_index, and the
 * Save buttons read these to choose between create and update. Every CRM operation logs in through
 * login, keeps the session in sf_Binding and ends with Logout; after a successful save,
 * reset_control runs the search again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace SyraLin.UserControls
{
    /// <summary>
    /// Summary description for ctrlSalesforce.
    /// </summary>
    public class ctrlSalesforce : System.Windows.Forms.UserControl
    {
        #region Designer Variables

        /// <summary>
        /// Holds the components created with it in InitializeComponent, such as the tab items, and
        /// is disposed together with the control in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hosts the six tabs. reset_control, the radio button handlers and the save buttons change
        /// SelectedTab to move the operator between the matching, info and calls pages.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tabControlSalesforce;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelMatchingLeads;
        private System.Windows.Forms.PictureBox pictureBox0;
        private DevComponents.DotNetBar.TabItem tabItemMatchingLeads;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelLeadCalls;
        private DevComponents.DotNetBar.TabItem tabItemLeadCalls;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelLeadInfo;
        private DevComponents.DotNetBar.TabItem tabItemLeadInfo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Read-only box on the Lead Calls tab that shows a matching lead's tasks. Its MaxLength of
        /// 32000 caps how many tasks populate_lead_fields joins into it.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxChatTranscript;
        private System.Windows.Forms.PictureBox pictureBox2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelLeadPersonalInfo;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelLeadCompanyInfo;
        private System.Windows.Forms.TextBox textBoxFirstName;
        private System.Windows.Forms.Label labelFirstName;
        private System.Windows.Forms.TextBox textBoxLastName;
        private System.Windows.Forms.Label labelLastName;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelLeadOpNotes;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelLeadContactInfo;
        private System.Windows.Forms.Label labelStreet;
        private System.Windows.Forms.TextBox textBoxPostalCode;
        private System.Windows.Forms.TextBox textBoxCountry;
        private System.Windows.Forms.TextBox textBoxStreet;
        private System.Windows.Forms.Label labelCountry;
        private System.Windows.Forms.Label labelPostalCode;
        private System.Windows.Forms.Label labelCity;
        private System.Windows.Forms.TextBox textBoxCity;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.TextBox textBoxState;
        private System.Windows.Forms.Label labelWebsite;
        private System.Windows.Forms.TextBox textBoxWebsite;
        private System.Windows.Forms.Label labelCompany;
        private System.Windows.Forms.TextBox textBoxCompany;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.TextBox textBoxPhone;
        private System.Windows.Forms.Label labelPhone;
        private System.Windows.Forms.TextBox textBoxEmail;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxOpNotes;
        private System.Windows.Forms.Label labelOpNotes;
        private DevComponents.DotNetBar.ButtonX buttonXSaveLead;
        /// <summary>
        /// Rebuilt by populate_matching_leads_tab with one row per matching lead plus a final None
        /// row; its two columns hold the radio button and the label.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMatchingLeads;
        private DevComponents.DotNetBar.LabelX labelXHeadingMatchingLeads;
        private DevComponents.DotNetBar.LabelX labelXHeadingBasicInfo;
        private DevComponents.DotNetBar.LabelX labelXHeadingLeadCalls;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelMatchingCases;
        private DevComponents.DotNetBar.TabItem tabItemMatchingCases;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelCaseInfo;
        private DevComponents.DotNetBar.TabItem tabItemCaseInfo;
        private DevComponents.DotNetBar.LabelX labelXHeadingMatchingCases;
        /// <summary>
        /// Rebuilt by populate_matching_cases_tab in the same layout as the leads table: one row
        /// per matching case and a None row last.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMatchingCases;
        private System.Windows.Forms.PictureBox pictureBox3;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelCaseCalls;
        private DevComponents.DotNetBar.TabItem tabItemCaseCalls;
        private DevComponents.DotNetBar.LabelX labelXHeadingCaseInfo;
        private DevComponents.DotNetBar.ButtonX buttonXSaveCase;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelCaseOpNotes;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxCaseOpNotes;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelCaseCompanyInfo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxCaseCompany;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxCasePhone;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxCaseEmail;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelCasePersonalInfo;
        private System.Windows.Forms.TextBox textBoxCaseName;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.PictureBox pictureBox4;
        private DevComponents.DotNetBar.LabelX labelXHeadingCaseCalls;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Read-only box on the Case Calls tab. populate_case_fields stops adding tasks once the
        /// joined text would pass its MaxLength of 32000.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxCaseChatTranscript;
        private System.Windows.Forms.PictureBox pictureBox5;

        #endregion

        #region Data

        // visitor data
        public string visitor_email = string.Empty;
        /// <summary>
        /// Set by the constructor from the first word of the guest name. reset_control cuts it to
        /// the first-name box's MaxLength and writes the shorter value back here.
        /// </summary>
        public string visitor_fname = string.Empty;
        /// <summary>
        /// The rest of the guest name after the first word, joined with single spaces; empty for a
        /// one-word name.
        /// </summary>
        public string visitor_lname = string.Empty;
        /// <summary>
        /// The visitor's first question. The create and update paths use it as the subject of the
        /// task they add, and Create_Task sends an empty subject when it is blank.
        /// </summary>
        public string visitor_question = string.Empty;
        /// <summary>
        /// Statistics text built in the constructor. It is either empty or begins with a newline,
        /// and it is appended after the transcript in the description of every task this control
        /// creates.
        /// </summary>
        public string visitor_details = string.Empty;

        // initial selection data
        public ArrayList matching_leads = new ArrayList();
        /// <summary>
        /// -1 means nothing chosen, so saving creates a new lead. It is set back to -1 whenever the
        /// matching list is rebuilt.
        /// </summary>
        public int selected_lead_index = -1;
        /// <summary>
        /// Filled by CheckVisitorInSf with the cases from Set_Matching_Cases, or null when that
        /// search fails or finds nothing. The case radio button indexes point into this list.
        /// </summary>
        public ArrayList matching_cases = new ArrayList();
        /// <summary>
        /// -1 means nothing chosen, so saving creates a new case.
        /// </summary>
        public int selected_case_index = -1;

        /// <summary>
        /// The chat request given to the constructor. Code casts it to oChatRequest wherever it
        /// needs the website ID, Mod_ID or Guest_User_ID, so an object of another type throws at
        /// the cast.
        /// </summary>
        public System.Object _UserObject;
        /// <summary>
        /// The operator's authentication item. It supplies the CRM username, password and security
        /// token, the Email put in front of saved notes, and the DisplayName stored locally after a
        /// lead is created.
        /// </summary>
        public CSAPIOBJRef.APIObjects.oAuth _MyAuthItem;
        /// <summary>
        /// The container form. Create_Lead calls its InsertSalesForceLeadDetails to keep a local
        /// record of a new lead. Only the four-argument constructor sets it.
        /// </summary>
        private frmChatContainer MainForm;
        /// <summary>
        /// The list given by the container, kept as the same reference, so later changes to the
        /// caller's list are seen here. Get_Chat_Transcript and LabelMarkupLink_Clicked walk it
        /// looking for web chat controls.
        /// </summary>
        public ArrayList _ConversationControls;

        /// <summary>
        /// Set by reset_control from CheckVisitorInSf.
        /// </summary>
        public bool VisitorInSf = false;

        /// <summary>
        /// r and l hold the buttons and labels of the matching leads tab, and Cr and Cl those of
        /// the cases tab. Each has one entry per match plus "None" at the end.
        /// </summary>
        public RadioButton[] r = null;
        public Label[] l = null;
        public RadioButton[] Cr = null;
        public Label[] Cl = null;

        /// <summary>
        /// a reference to the service.
        /// </summary>
        public SyraLin.sforce.SforceService sf_Binding;
        #endregion

        #region Constructors

        /// <summary>
        /// Builds only the designer layout. The visitor fields stay empty, so on Load
        /// CheckVisitorInSf returns false at its first check and both matching tabs stay hidden;
        /// _ConversationControls also stays null.
        /// </summary>
        public ctrlSalesforce()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the visitor's email, name and first question from the chat request and builds the
        /// statistics text. The values reach the boxes only later, through reset_control on Load.
        /// _cc is kept as given and searched for the matching web chat.
        /// </summary>
        public ctrlSalesforce(frmChatContainer objFrmChatContainer, System.Object _ChatRequestOjbect, CSAPIOBJRef.APIObjects.oAuth _MyAuthItemref, ArrayList _cc)
        {
            // The references are stored before the chat request is read, so they are set even when
            // _ChatRequestOjbect is null.
            MainForm = objFrmChatContainer;
            _UserObject = _ChatRequestOjbect;
            _MyAuthItem = _MyAuthItemref;
            _ConversationControls = _cc;

            // With a null chat request every visitor field keeps its empty default, and the
            // matching search on Load returns false before logging in.
            if (_UserObject != null)
            {
                // The cast requires an oChatRequest; any other object throws here, before
                // InitializeComponent has run.
                CSAPIOBJRef.APIObjects.oChatRequest chatRequest = (CSAPIOBJRef.APIObjects.oChatRequest)_UserObject;

                // Guest_Email must be non-null, because Trim is called before the emptiness check.
                // An email made only of spaces leaves visitor_email empty.
                if (!string.IsNullOrEmpty(chatRequest.Guest_Email.Trim()))
                {
                    visitor_email = chatRequest.Guest_Email.Trim();
                }

                // split the guest name into first and last name
                if (!string.IsNullOrEmpty(chatRequest.Guest_Username.Trim()))
                {
                    // The first word becomes the first name and the rest, joined with spaces, the
                    // last name. "Ann Lee Park" gives "Ann" and "Lee Park"; a single word gives a
                    // first name only. Consecutive spaces produce empty parts, and the trim below
                    // removes any left at the ends.
                    string guestName = chatRequest.Guest_Username.Trim();
                    // Both parts are cleared before the split because the loop below appends to
                    // visitor_lname with +=.
                    visitor_fname = string.Empty;
                    visitor_lname = string.Empty;

                    if (guestName.Length > 0)
                    {
                        // Only the space character separates parts; a tab or other whitespace
                        // stays inside a part.
                        string[] nameParts = guestName.Split(new char[] { ' ' });
                        if (nameParts.Length > 1)
                        {
                            visitor_fname = nameParts[0];
                            for (int i = 1; i < nameParts.Length; i++)
                            {
                                // Each later part is added with a leading space, so the built
                                // value begins with a space until the trim below.
                                visitor_lname += " " + nameParts[i];
                            }
                        }
                        else if (nameParts.Length > 0)
                        {
                            visitor_fname = nameParts[0];
                            visitor_lname = string.Empty;
                        }
                        else
                        {
                            visitor_fname = string.Empty;
                            visitor_lname = string.Empty;
                        }

                        visitor_fname = visitor_fname.Trim();
                        visitor_lname = visitor_lname.Trim();
                    }
                }

                // A question made only of spaces leaves visitor_question empty, and the tasks
                // created later then get an empty subject.
                if (!string.IsNullOrEmpty(chatRequest.Inital_Help_Question.Trim()))
                {
                    visitor_question = chatRequest.Inital_Help_Question.Trim();
                }

                // visitor statistics
                string guestIP = chatRequest.Guest_User_IP.Trim();
                // Language, browser and machine are parsed out of Guest_User_ID. The language code
                // is turned into its display name through the culture.
                string language = System.Globalization.CultureInfo.GetCultureInfo(Globals.ParseVisitorUniqueID(chatRequest.Guest_User_ID, Globals.CookieCutterType.language)).DisplayName;
                // Browser and machine come out of the same Guest_User_ID as the language and are
                // used as returned, checked only for emptiness.
                string browser = Globals.ParseVisitorUniqueID(chatRequest.Guest_User_ID, Globals.CookieCutterType.browser_type);
                string machine = Globals.ParseVisitorUniqueID(chatRequest.Guest_User_ID, Globals.CookieCutterType.machine);

                // Each piece present adds "Label: value " with a trailing space, and the trim
                // after the last piece removes the final space. An IP alone gives "IP Address: "
                // followed by the IP with nothing after it.
                if (!string.IsNullOrEmpty(guestIP))
                {
                    // Plain assignment here, since this is the first piece and visitor_details
                    // still holds its empty default.
                    visitor_details = "IP Address: " + guestIP + " ";
                }

                if (!string.IsNullOrEmpty(language))
                {
                    visitor_details += "Language: " + language + " ";
                }

                if (!string.IsNullOrEmpty(browser))
                {
                    visitor_details += "Browser: " + browser + " ";
                }

                if (!string.IsNullOrEmpty(machine))
                {
                    visitor_details += "Machine: " + machine + " ";
                }

                visitor_details = visitor_details.Trim();
                if (!string.IsNullOrEmpty(visitor_details))
                {
                    // Empty pieces are left out. With only a browser the text becomes "\r\nLive
                    // chat statistics data\r\nBrowser: ...", and the leading newline puts it on
                    // its own line after the transcript. When every piece is empty,
                    // visitor_details stays empty and gets no heading.
                    visitor_details = System.Environment.NewLine + "Live chat statistics data" + System.Environment.NewLine + visitor_details;
                }
            }

            InitializeComponent();
        }

        #endregion

        #region Other Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call releases components; a call with false goes straight to the
            // base class.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: six tabs with their panels, fields and headings, plus the handlers for
        /// the heading links, the two save buttons, the text box clicks, the tab click and Load.
        /// Both matching tabs start hidden, and reset_control shows them when there are matches.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlSalesforce));
            this.tabControlSalesforce = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanelCaseCalls = new DevComponents.DotNetBar.TabControlPanel();
            this.labelXHeadingCaseCalls = new DevComponents.DotNetBar.LabelX();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxCaseChatTranscript = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.tabItemCaseCalls = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelLeadCalls = new DevComponents.DotNetBar.TabControlPanel();
            this.labelXHeadingLeadCalls = new DevComponents.DotNetBar.LabelX();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxChatTranscript = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tabItemLeadCalls = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelLeadInfo = new DevComponents.DotNetBar.TabControlPanel();
            this.labelXHeadingBasicInfo = new DevComponents.DotNetBar.LabelX();
            this.buttonXSaveLead = new DevComponents.DotNetBar.ButtonX();
            this.groupPanelLeadOpNotes = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.textBoxOpNotes = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelOpNotes = new System.Windows.Forms.Label();
            this.groupPanelLeadContactInfo = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelStreet = new System.Windows.Forms.Label();
            this.textBoxPostalCode = new System.Windows.Forms.TextBox();
            this.textBoxCountry = new System.Windows.Forms.TextBox();
            this.textBoxStreet = new System.Windows.Forms.TextBox();
            this.labelCountry = new System.Windows.Forms.Label();
            this.labelPostalCode = new System.Windows.Forms.Label();
            this.labelCity = new System.Windows.Forms.Label();
            this.textBoxCity = new System.Windows.Forms.TextBox();
            this.labelState = new System.Windows.Forms.Label();
            this.textBoxState = new System.Windows.Forms.TextBox();
            this.groupPanelLeadCompanyInfo = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelWebsite = new System.Windows.Forms.Label();
            this.textBoxWebsite = new System.Windows.Forms.TextBox();
            this.labelCompany = new System.Windows.Forms.Label();
            this.textBoxCompany = new System.Windows.Forms.TextBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.labelEmail = new System.Windows.Forms.Label();
            this.textBoxPhone = new System.Windows.Forms.TextBox();
            this.labelPhone = new System.Windows.Forms.Label();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.groupPanelLeadPersonalInfo = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.textBoxFirstName = new System.Windows.Forms.TextBox();
            this.labelFirstName = new System.Windows.Forms.Label();
            this.textBoxLastName = new System.Windows.Forms.TextBox();
            this.labelLastName = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabItemLeadInfo = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelMatchingLeads = new DevComponents.DotNetBar.TabControlPanel();
            this.labelXHeadingMatchingLeads = new DevComponents.DotNetBar.LabelX();
            this.tableLayoutPanelMatchingLeads = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox0 = new System.Windows.Forms.PictureBox();
            this.tabItemMatchingLeads = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelCaseInfo = new DevComponents.DotNetBar.TabControlPanel();
            this.labelXHeadingCaseInfo = new DevComponents.DotNetBar.LabelX();
            this.buttonXSaveCase = new DevComponents.DotNetBar.ButtonX();
            this.groupPanelCaseOpNotes = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.textBoxCaseOpNotes = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label1 = new System.Windows.Forms.Label();
            this.groupPanelCaseCompanyInfo = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxCaseCompany = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxCasePhone = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxCaseEmail = new System.Windows.Forms.TextBox();
            this.groupPanelCasePersonalInfo = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.textBoxCaseName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.tabItemCaseInfo = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelMatchingCases = new DevComponents.DotNetBar.TabControlPanel();
            this.labelXHeadingMatchingCases = new DevComponents.DotNetBar.LabelX();
            this.tableLayoutPanelMatchingCases = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.tabItemMatchingCases = new DevComponents.DotNetBar.TabItem(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlSalesforce)).BeginInit();
            this.tabControlSalesforce.SuspendLayout();
            this.tabControlPanelCaseCalls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.tabControlPanelLeadCalls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tabControlPanelLeadInfo.SuspendLayout();
            this.groupPanelLeadOpNotes.SuspendLayout();
            this.groupPanelLeadContactInfo.SuspendLayout();
            this.groupPanelLeadCompanyInfo.SuspendLayout();
            this.groupPanelLeadPersonalInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControlPanelMatchingLeads.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox0)).BeginInit();
            this.tabControlPanelCaseInfo.SuspendLayout();
            this.groupPanelCaseOpNotes.SuspendLayout();
            this.groupPanelCaseCompanyInfo.SuspendLayout();
            this.groupPanelCasePersonalInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.tabControlPanelMatchingCases.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlSalesforce
            // 
            this.tabControlSalesforce.CanReorderTabs = false;
            this.tabControlSalesforce.Controls.Add(this.tabControlPanelLeadInfo);
            this.tabControlSalesforce.Controls.Add(this.tabControlPanelLeadCalls);
            this.tabControlSalesforce.Controls.Add(this.tabControlPanelCaseInfo);
            this.tabControlSalesforce.Controls.Add(this.tabControlPanelCaseCalls);
            this.tabControlSalesforce.Controls.Add(this.tabControlPanelMatchingCases);
            this.tabControlSalesforce.Controls.Add(this.tabControlPanelMatchingLeads);
            this.tabControlSalesforce.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlSalesforce.Location = new System.Drawing.Point(0, 0);
            this.tabControlSalesforce.Name = "tabControlSalesforce";
            this.tabControlSalesforce.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControlSalesforce.SelectedTabIndex = 0;
            this.tabControlSalesforce.Size = new System.Drawing.Size(642, 534);
            this.tabControlSalesforce.Style = DevComponents.DotNetBar.eTabStripStyle.VS2008Document;
            this.tabControlSalesforce.TabIndex = 2;
            this.tabControlSalesforce.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControlSalesforce.Tabs.Add(this.tabItemMatchingLeads);
            this.tabControlSalesforce.Tabs.Add(this.tabItemLeadInfo);
            this.tabControlSalesforce.Tabs.Add(this.tabItemLeadCalls);
            this.tabControlSalesforce.Tabs.Add(this.tabItemMatchingCases);
            this.tabControlSalesforce.Tabs.Add(this.tabItemCaseInfo);
            this.tabControlSalesforce.Tabs.Add(this.tabItemCaseCalls);
            this.tabControlSalesforce.Text = "tabControl1";
            this.tabControlSalesforce.Click += new System.EventHandler(this.tabControlSalesforce_Click);
            // 
            // tabControlPanelCaseCalls
            // 
            this.tabControlPanelCaseCalls.Controls.Add(this.labelXHeadingCaseCalls);
            this.tabControlPanelCaseCalls.Controls.Add(this.label15);
            this.tabControlPanelCaseCalls.Controls.Add(this.textBoxCaseChatTranscript);
            this.tabControlPanelCaseCalls.Controls.Add(this.pictureBox5);
            this.tabControlPanelCaseCalls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelCaseCalls.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanelCaseCalls.Name = "tabControlPanelCaseCalls";
            this.tabControlPanelCaseCalls.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelCaseCalls.Size = new System.Drawing.Size(642, 512);
            this.tabControlPanelCaseCalls.Style.BackColor1.Color = System.Drawing.Color.FromArgb(247, 247, 247);
            this.tabControlPanelCaseCalls.Style.BackColor2.Color = System.Drawing.Color.FromArgb(195, 195, 195);
            this.tabControlPanelCaseCalls.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelCaseCalls.Style.BorderColor.Color = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControlPanelCaseCalls.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanelCaseCalls.Style.GradientAngle = 90;
            this.tabControlPanelCaseCalls.TabIndex = 6;
            this.tabControlPanelCaseCalls.TabItem = this.tabItemCaseCalls;
            // 
            // labelXHeadingCaseCalls
            // 
            this.labelXHeadingCaseCalls.BackColor = System.Drawing.Color.Transparent;
            this.labelXHeadingCaseCalls.Location = new System.Drawing.Point(76, 6);
            this.labelXHeadingCaseCalls.Name = "labelXHeadingCaseCalls";
            this.labelXHeadingCaseCalls.Size = new System.Drawing.Size(492, 49);
            this.labelXHeadingCaseCalls.TabIndex = 46;
            this.labelXHeadingCaseCalls.Text = "Scroll down to see the logged calls.  Click Save to create or update the lead. <br /><a href=\"return\">Click here to return to chat.</a>";
            this.labelXHeadingCaseCalls.WordWrap = true;
            this.labelXHeadingCaseCalls.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.LabelMarkupLink_Clicked);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(17, 63);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(71, 13);
            this.label15.TabIndex = 44;
            this.label15.Text = "Logged Calls:";
            // 
            // textBoxCaseChatTranscript
            // 
            this.textBoxCaseChatTranscript.AcceptsReturn = true;
            this.textBoxCaseChatTranscript.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxCaseChatTranscript.Border.Class = "TextBoxBorder";
            this.textBoxCaseChatTranscript.Location = new System.Drawing.Point(17, 79);
            this.textBoxCaseChatTranscript.MaxLength = 32000;
            this.textBoxCaseChatTranscript.Multiline = true;
            this.textBoxCaseChatTranscript.Name = "textBoxCaseChatTranscript";
            this.textBoxCaseChatTranscript.ReadOnly = true;
            this.textBoxCaseChatTranscript.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxCaseChatTranscript.Size = new System.Drawing.Size(583, 135);
            this.textBoxCaseChatTranscript.TabIndex = 43;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox5.Image = global::SyraLin.Properties.Resources.salesforce_36;
            this.pictureBox5.Location = new System.Drawing.Point(4, 4);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(36, 36);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox5.TabIndex = 42;
            this.pictureBox5.TabStop = false;
            // 
            // tabItemCaseCalls
            // 
            this.tabItemCaseCalls.AttachedControl = this.tabControlPanelCaseCalls;
            this.tabItemCaseCalls.Name = "tabItemCaseCalls";
            this.tabItemCaseCalls.Text = "Case Calls";
            // 
            // tabControlPanelLeadCalls
            // 
            this.tabControlPanelLeadCalls.AutoScroll = true;
            this.tabControlPanelLeadCalls.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.tabControlPanelLeadCalls.Controls.Add(this.labelXHeadingLeadCalls);
            this.tabControlPanelLeadCalls.Controls.Add(this.label2);
            this.tabControlPanelLeadCalls.Controls.Add(this.textBoxChatTranscript);
            this.tabControlPanelLeadCalls.Controls.Add(this.pictureBox2);
            this.tabControlPanelLeadCalls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelLeadCalls.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanelLeadCalls.Name = "tabControlPanelLeadCalls";
            this.tabControlPanelLeadCalls.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelLeadCalls.Size = new System.Drawing.Size(642, 512);
            this.tabControlPanelLeadCalls.Style.BackColor1.Color = System.Drawing.Color.FromArgb(247, 247, 247);
            this.tabControlPanelLeadCalls.Style.BackColor2.Color = System.Drawing.Color.FromArgb(195, 195, 195);
            this.tabControlPanelLeadCalls.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelLeadCalls.Style.BorderColor.Color = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControlPanelLeadCalls.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanelLeadCalls.Style.GradientAngle = 90;
            this.tabControlPanelLeadCalls.TabIndex = 3;
            this.tabControlPanelLeadCalls.TabItem = this.tabItemLeadCalls;
            // 
            // labelXHeadingLeadCalls
            // 
            this.labelXHeadingLeadCalls.BackColor = System.Drawing.Color.Transparent;
            this.labelXHeadingLeadCalls.Location = new System.Drawing.Point(76, 6);
            this.labelXHeadingLeadCalls.Name = "labelXHeadingLeadCalls";
            this.labelXHeadingLeadCalls.Size = new System.Drawing.Size(492, 49);
            this.labelXHeadingLeadCalls.TabIndex = 41;
            this.labelXHeadingLeadCalls.Text = "Scroll down to see the logged calls.  Click Save to create or update the lead. <br /><a href=\"return\">Click here to return to chat.</a>";
            this.labelXHeadingLeadCalls.WordWrap = true;
            this.labelXHeadingLeadCalls.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.LabelMarkupLink_Clicked);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(17, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 39;
            this.label2.Text = "Logged Calls:";
            // 
            // textBoxChatTranscript
            // 
            this.textBoxChatTranscript.AcceptsReturn = true;
            this.textBoxChatTranscript.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxChatTranscript.Border.Class = "TextBoxBorder";
            this.textBoxChatTranscript.Location = new System.Drawing.Point(17, 79);
            this.textBoxChatTranscript.MaxLength = 32000;
            this.textBoxChatTranscript.Multiline = true;
            this.textBoxChatTranscript.Name = "textBoxChatTranscript";
            this.textBoxChatTranscript.ReadOnly = true;
            this.textBoxChatTranscript.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxChatTranscript.Size = new System.Drawing.Size(583, 135);
            this.textBoxChatTranscript.TabIndex = 38;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::SyraLin.Properties.Resources.salesforce_36;
            this.pictureBox2.Location = new System.Drawing.Point(4, 4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(36, 36);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 36;
            this.pictureBox2.TabStop = false;
            // 
            // tabItemLeadCalls
            // 
            this.tabItemLeadCalls.AttachedControl = this.tabControlPanelLeadCalls;
            this.tabItemLeadCalls.Name = "tabItemLeadCalls";
            this.tabItemLeadCalls.Text = "Lead Calls";
            // 
            // tabControlPanelLeadInfo
            // 
            this.tabControlPanelLeadInfo.AutoScroll = true;
            this.tabControlPanelLeadInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.tabControlPanelLeadInfo.Controls.Add(this.labelXHeadingBasicInfo);
            this.tabControlPanelLeadInfo.Controls.Add(this.buttonXSaveLead);
            this.tabControlPanelLeadInfo.Controls.Add(this.groupPanelLeadOpNotes);
            this.tabControlPanelLeadInfo.Controls.Add(this.groupPanelLeadContactInfo);
            this.tabControlPanelLeadInfo.Controls.Add(this.groupPanelLeadCompanyInfo);
            this.tabControlPanelLeadInfo.Controls.Add(this.groupPanelLeadPersonalInfo);
            this.tabControlPanelLeadInfo.Controls.Add(this.pictureBox1);
            this.tabControlPanelLeadInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelLeadInfo.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanelLeadInfo.Name = "tabControlPanelLeadInfo";
            this.tabControlPanelLeadInfo.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelLeadInfo.Size = new System.Drawing.Size(642, 512);
            this.tabControlPanelLeadInfo.Style.BackColor1.Color = System.Drawing.Color.FromArgb(247, 247, 247);
            this.tabControlPanelLeadInfo.Style.BackColor2.Color = System.Drawing.Color.FromArgb(195, 195, 195);
            this.tabControlPanelLeadInfo.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelLeadInfo.Style.BorderColor.Color = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControlPanelLeadInfo.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanelLeadInfo.Style.GradientAngle = 90;
            this.tabControlPanelLeadInfo.TabIndex = 2;
            this.tabControlPanelLeadInfo.TabItem = this.tabItemLeadInfo;
            // 
            // labelXHeadingBasicInfo
            // 
            this.labelXHeadingBasicInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelXHeadingBasicInfo.Location = new System.Drawing.Point(76, 6);
            this.labelXHeadingBasicInfo.Name = "labelXHeadingBasicInfo";
            this.labelXHeadingBasicInfo.Size = new System.Drawing.Size(492, 49);
            this.labelXHeadingBasicInfo.TabIndex = 66;
            this.labelXHeadingBasicInfo.Text = "Enter or edit the information for the lead that you want to create or update, then click Save.  <a href=\"return\">Click here to return to chat.</a>";
            this.labelXHeadingBasicInfo.WordWrap = true;
            this.labelXHeadingBasicInfo.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.LabelMarkupLink_Clicked);
            // 
            // buttonXSaveLead
            // 
            this.buttonXSaveLead.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSaveLead.Location = new System.Drawing.Point(554, 334);
            this.buttonXSaveLead.Name = "buttonXSaveLead";
            this.buttonXSaveLead.Size = new System.Drawing.Size(75, 23);
            this.buttonXSaveLead.TabIndex = 65;
            this.buttonXSaveLead.Text = "Save Lead";
            this.buttonXSaveLead.Click += new System.EventHandler(this.buttonSaveLead_Click);
            // 
            // groupPanelLeadOpNotes
            // 
            this.groupPanelLeadOpNotes.BackColor = System.Drawing.Color.Transparent;
            this.groupPanelLeadOpNotes.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelLeadOpNotes.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelLeadOpNotes.Controls.Add(this.textBoxOpNotes);
            this.groupPanelLeadOpNotes.Controls.Add(this.labelOpNotes);
            this.groupPanelLeadOpNotes.Location = new System.Drawing.Point(342, 176);
            this.groupPanelLeadOpNotes.Name = "groupPanelLeadOpNotes";
            this.groupPanelLeadOpNotes.Size = new System.Drawing.Size(287, 152);
            this.groupPanelLeadOpNotes.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelLeadOpNotes.Style.BackColorGradientAngle = 90;
            this.groupPanelLeadOpNotes.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelLeadOpNotes.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLeadOpNotes.Style.BorderBottomWidth = 1;
            this.groupPanelLeadOpNotes.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelLeadOpNotes.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLeadOpNotes.Style.BorderLeftWidth = 1;
            this.groupPanelLeadOpNotes.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLeadOpNotes.Style.BorderRightWidth = 1;
            this.groupPanelLeadOpNotes.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLeadOpNotes.Style.BorderTopWidth = 1;
            this.groupPanelLeadOpNotes.Style.CornerDiameter = 4;
            this.groupPanelLeadOpNotes.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelLeadOpNotes.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelLeadOpNotes.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelLeadOpNotes.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelLeadOpNotes.TabIndex = 64;
            this.groupPanelLeadOpNotes.Text = "Notes";
            // 
            // textBoxOpNotes
            // 
            this.textBoxOpNotes.AcceptsReturn = true;
            this.textBoxOpNotes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxOpNotes.Border.Class = "TextBoxBorder";
            this.textBoxOpNotes.Location = new System.Drawing.Point(5, 20);
            this.textBoxOpNotes.MaxLength = 300;
            this.textBoxOpNotes.Multiline = true;
            this.textBoxOpNotes.Name = "textBoxOpNotes";
            this.textBoxOpNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxOpNotes.Size = new System.Drawing.Size(271, 106);
            this.textBoxOpNotes.TabIndex = 36;
            // 
            // labelOpNotes
            // 
            this.labelOpNotes.AutoSize = true;
            this.labelOpNotes.BackColor = System.Drawing.Color.Transparent;
            this.labelOpNotes.Location = new System.Drawing.Point(5, 5);
            this.labelOpNotes.Name = "labelOpNotes";
            this.labelOpNotes.Size = new System.Drawing.Size(79, 13);
            this.labelOpNotes.TabIndex = 37;
            this.labelOpNotes.Text = "Operator Notes";
            // 
            // groupPanelLeadContactInfo
            // 
            this.groupPanelLeadContactInfo.BackColor = System.Drawing.Color.Transparent;
            this.groupPanelLeadContactInfo.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelLeadContactInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelLeadContactInfo.Controls.Add(this.labelStreet);
            this.groupPanelLeadContactInfo.Controls.Add(this.textBoxPostalCode);
            this.groupPanelLeadContactInfo.Controls.Add(this.textBoxCountry);
            this.groupPanelLeadContactInfo.Controls.Add(this.textBoxStreet);
            this.groupPanelLeadContactInfo.Controls.Add(this.labelCountry);
            this.groupPanelLeadContactInfo.Controls.Add(this.labelPostalCode);
            this.groupPanelLeadContactInfo.Controls.Add(this.labelCity);
            this.groupPanelLeadContactInfo.Controls.Add(this.textBoxCity);
            this.groupPanelLeadContactInfo.Controls.Add(this.labelState);
            this.groupPanelLeadContactInfo.Controls.Add(this.textBoxState);
            this.groupPanelLeadContactInfo.Location = new System.Drawing.Point(17, 176);
            this.groupPanelLeadContactInfo.Name = "groupPanelLeadContactInfo";
            this.groupPanelLeadContactInfo.Size = new System.Drawing.Size(312, 152);
            this.groupPanelLeadContactInfo.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelLeadContactInfo.Style.BackColorGradientAngle = 90;
            this.groupPanelLeadContactInfo.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelLeadContactInfo.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLeadContactInfo.Style.BorderBottomWidth = 1;
            this.groupPanelLeadContactInfo.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelLeadContactInfo.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLeadContactInfo.Style.BorderLeftWidth = 1;
            this.groupPanelLeadContactInfo.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLeadContactInfo.Style.BorderRightWidth = 1;
            this.groupPanelLeadContactInfo.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLeadContactInfo.Style.BorderTopWidth = 1;
            this.groupPanelLeadContactInfo.Style.CornerDiameter = 4;
            this.groupPanelLeadContactInfo.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelLeadContactInfo.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelLeadContactInfo.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelLeadContactInfo.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelLeadContactInfo.TabIndex = 63;
            this.groupPanelLeadContactInfo.Text = "Contact Info";
            // 
            // labelStreet
            // 
            this.labelStreet.AutoSize = true;
            this.labelStreet.BackColor = System.Drawing.Color.Transparent;
            this.labelStreet.Location = new System.Drawing.Point(8, 10);
            this.labelStreet.Name = "labelStreet";
            this.labelStreet.Size = new System.Drawing.Size(38, 13);
            this.labelStreet.TabIndex = 62;
            this.labelStreet.Text = "Street:";
            // 
            // textBoxPostalCode
            // 
            this.textBoxPostalCode.Location = new System.Drawing.Point(165, 101);
            this.textBoxPostalCode.MaxLength = 20;
            this.textBoxPostalCode.Name = "textBoxPostalCode";
            this.textBoxPostalCode.Size = new System.Drawing.Size(131, 20);
            this.textBoxPostalCode.TabIndex = 59;
            this.textBoxPostalCode.Click += new System.EventHandler(this.textBoxPostalCode_Click);
            // 
            // textBoxCountry
            // 
            this.textBoxCountry.Location = new System.Drawing.Point(8, 101);
            this.textBoxCountry.MaxLength = 40;
            this.textBoxCountry.Name = "textBoxCountry";
            this.textBoxCountry.Size = new System.Drawing.Size(131, 20);
            this.textBoxCountry.TabIndex = 58;
            this.textBoxCountry.Click += new System.EventHandler(this.textBoxCountry_Click);
            // 
            // textBoxStreet
            // 
            this.textBoxStreet.Location = new System.Drawing.Point(8, 25);
            this.textBoxStreet.MaxLength = 250;
            this.textBoxStreet.Name = "textBoxStreet";
            this.textBoxStreet.Size = new System.Drawing.Size(291, 20);
            this.textBoxStreet.TabIndex = 55;
            this.textBoxStreet.Click += new System.EventHandler(this.textBoxStreet_Click);
            // 
            // labelCountry
            // 
            this.labelCountry.AutoSize = true;
            this.labelCountry.BackColor = System.Drawing.Color.Transparent;
            this.labelCountry.Location = new System.Drawing.Point(8, 86);
            this.labelCountry.Name = "labelCountry";
            this.labelCountry.Size = new System.Drawing.Size(46, 13);
            this.labelCountry.TabIndex = 64;
            this.labelCountry.Text = "Country:";
            // 
            // labelPostalCode
            // 
            this.labelPostalCode.AutoSize = true;
            this.labelPostalCode.BackColor = System.Drawing.Color.Transparent;
            this.labelPostalCode.Location = new System.Drawing.Point(165, 86);
            this.labelPostalCode.Name = "labelPostalCode";
            this.labelPostalCode.Size = new System.Drawing.Size(67, 13);
            this.labelPostalCode.TabIndex = 63;
            this.labelPostalCode.Text = "Postal Code:";
            // 
            // labelCity
            // 
            this.labelCity.AutoSize = true;
            this.labelCity.BackColor = System.Drawing.Color.Transparent;
            this.labelCity.Location = new System.Drawing.Point(8, 48);
            this.labelCity.Name = "labelCity";
            this.labelCity.Size = new System.Drawing.Size(27, 13);
            this.labelCity.TabIndex = 61;
            this.labelCity.Text = "City:";
            // 
            // textBoxCity
            // 
            this.textBoxCity.Location = new System.Drawing.Point(8, 63);
            this.textBoxCity.MaxLength = 40;
            this.textBoxCity.Name = "textBoxCity";
            this.textBoxCity.Size = new System.Drawing.Size(131, 20);
            this.textBoxCity.TabIndex = 56;
            this.textBoxCity.Click += new System.EventHandler(this.textBoxCity_Click);
            // 
            // labelState
            // 
            this.labelState.AutoSize = true;
            this.labelState.BackColor = System.Drawing.Color.Transparent;
            this.labelState.Location = new System.Drawing.Point(165, 48);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(35, 13);
            this.labelState.TabIndex = 60;
            this.labelState.Text = "State:";
            // 
            // textBoxState
            // 
            this.textBoxState.Location = new System.Drawing.Point(165, 63);
            this.textBoxState.MaxLength = 20;
            this.textBoxState.Name = "textBoxState";
            this.textBoxState.Size = new System.Drawing.Size(131, 20);
            this.textBoxState.TabIndex = 57;
            this.textBoxState.Click += new System.EventHandler(this.textBoxState_Click);
            // 
            // groupPanelLeadCompanyInfo
            // 
            this.groupPanelLeadCompanyInfo.BackColor = System.Drawing.Color.Transparent;
            this.groupPanelLeadCompanyInfo.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelLeadCompanyInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelLeadCompanyInfo.Controls.Add(this.labelWebsite);
            this.groupPanelLeadCompanyInfo.Controls.Add(this.textBoxWebsite);
            this.groupPanelLeadCompanyInfo.Controls.Add(this.labelCompany);
            this.groupPanelLeadCompanyInfo.Controls.Add(this.textBoxCompany);
            this.groupPanelLeadCompanyInfo.Controls.Add(this.labelTitle);
            this.groupPanelLeadCompanyInfo.Controls.Add(this.textBoxTitle);
            this.groupPanelLeadCompanyInfo.Controls.Add(this.labelEmail);
            this.groupPanelLeadCompanyInfo.Controls.Add(this.textBoxPhone);
            this.groupPanelLeadCompanyInfo.Controls.Add(this.labelPhone);
            this.groupPanelLeadCompanyInfo.Controls.Add(this.textBoxEmail);
            this.groupPanelLeadCompanyInfo.Location = new System.Drawing.Point(185, 63);
            this.groupPanelLeadCompanyInfo.Name = "groupPanelLeadCompanyInfo";
            this.groupPanelLeadCompanyInfo.Size = new System.Drawing.Size(444, 107);
            this.groupPanelLeadCompanyInfo.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelLeadCompanyInfo.Style.BackColorGradientAngle = 90;
            this.groupPanelLeadCompanyInfo.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelLeadCompanyInfo.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLeadCompanyInfo.Style.BorderBottomWidth = 1;
            this.groupPanelLeadCompanyInfo.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelLeadCompanyInfo.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLeadCompanyInfo.Style.BorderLeftWidth = 1;
            this.groupPanelLeadCompanyInfo.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLeadCompanyInfo.Style.BorderRightWidth = 1;
            this.groupPanelLeadCompanyInfo.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLeadCompanyInfo.Style.BorderTopWidth = 1;
            this.groupPanelLeadCompanyInfo.Style.CornerDiameter = 4;
            this.groupPanelLeadCompanyInfo.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelLeadCompanyInfo.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelLeadCompanyInfo.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelLeadCompanyInfo.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelLeadCompanyInfo.TabIndex = 62;
            this.groupPanelLeadCompanyInfo.Text = "Company Info";
            // 
            // labelWebsite
            // 
            this.labelWebsite.AutoSize = true;
            this.labelWebsite.BackColor = System.Drawing.Color.Transparent;
            this.labelWebsite.Location = new System.Drawing.Point(7, 45);
            this.labelWebsite.Name = "labelWebsite";
            this.labelWebsite.Size = new System.Drawing.Size(49, 13);
            this.labelWebsite.TabIndex = 58;
            this.labelWebsite.Text = "Website:";
            // 
            // textBoxWebsite
            // 
            this.textBoxWebsite.Location = new System.Drawing.Point(7, 60);
            this.textBoxWebsite.MaxLength = 255;
            this.textBoxWebsite.Name = "textBoxWebsite";
            this.textBoxWebsite.Size = new System.Drawing.Size(131, 20);
            this.textBoxWebsite.TabIndex = 51;
            this.textBoxWebsite.Click += new System.EventHandler(this.textBoxWebsite_Click);
            // 
            // labelCompany
            // 
            this.labelCompany.AutoSize = true;
            this.labelCompany.BackColor = System.Drawing.Color.Transparent;
            this.labelCompany.Location = new System.Drawing.Point(7, 6);
            this.labelCompany.Name = "labelCompany";
            this.labelCompany.Size = new System.Drawing.Size(54, 13);
            this.labelCompany.TabIndex = 54;
            this.labelCompany.Text = "Company:";
            // 
            // textBoxCompany
            // 
            this.textBoxCompany.Location = new System.Drawing.Point(7, 21);
            this.textBoxCompany.MaxLength = 250;
            this.textBoxCompany.Name = "textBoxCompany";
            this.textBoxCompany.Size = new System.Drawing.Size(198, 20);
            this.textBoxCompany.TabIndex = 49;
            this.textBoxCompany.Click += new System.EventHandler(this.textBoxCompany_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Location = new System.Drawing.Point(234, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(30, 13);
            this.labelTitle.TabIndex = 57;
            this.labelTitle.Text = "Title:";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(234, 21);
            this.textBoxTitle.MaxLength = 80;
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(198, 20);
            this.textBoxTitle.TabIndex = 50;
            this.textBoxTitle.Click += new System.EventHandler(this.textBoxTitle_Click);
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.BackColor = System.Drawing.Color.Transparent;
            this.labelEmail.Location = new System.Drawing.Point(301, 45);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(35, 13);
            this.labelEmail.TabIndex = 56;
            this.labelEmail.Text = "Email:";
            // 
            // textBoxPhone
            // 
            this.textBoxPhone.Location = new System.Drawing.Point(153, 60);
            this.textBoxPhone.MaxLength = 40;
            this.textBoxPhone.Name = "textBoxPhone";
            this.textBoxPhone.Size = new System.Drawing.Size(131, 20);
            this.textBoxPhone.TabIndex = 52;
            this.textBoxPhone.Click += new System.EventHandler(this.textBoxPhone_Click);
            // 
            // labelPhone
            // 
            this.labelPhone.AutoSize = true;
            this.labelPhone.BackColor = System.Drawing.Color.Transparent;
            this.labelPhone.Location = new System.Drawing.Point(153, 45);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Size = new System.Drawing.Size(41, 13);
            this.labelPhone.TabIndex = 55;
            this.labelPhone.Text = "Phone:";
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Location = new System.Drawing.Point(301, 60);
            this.textBoxEmail.MaxLength = 80;
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.Size = new System.Drawing.Size(131, 20);
            this.textBoxEmail.TabIndex = 53;
            this.textBoxEmail.Click += new System.EventHandler(this.textBoxEmail_Click);
            // 
            // groupPanelLeadPersonalInfo
            // 
            this.groupPanelLeadPersonalInfo.BackColor = System.Drawing.Color.Transparent;
            this.groupPanelLeadPersonalInfo.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelLeadPersonalInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelLeadPersonalInfo.Controls.Add(this.textBoxFirstName);
            this.groupPanelLeadPersonalInfo.Controls.Add(this.labelFirstName);
            this.groupPanelLeadPersonalInfo.Controls.Add(this.textBoxLastName);
            this.groupPanelLeadPersonalInfo.Controls.Add(this.labelLastName);
            this.groupPanelLeadPersonalInfo.Location = new System.Drawing.Point(17, 63);
            this.groupPanelLeadPersonalInfo.Name = "groupPanelLeadPersonalInfo";
            this.groupPanelLeadPersonalInfo.Size = new System.Drawing.Size(152, 107);
            this.groupPanelLeadPersonalInfo.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelLeadPersonalInfo.Style.BackColorGradientAngle = 90;
            this.groupPanelLeadPersonalInfo.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelLeadPersonalInfo.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLeadPersonalInfo.Style.BorderBottomWidth = 1;
            this.groupPanelLeadPersonalInfo.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelLeadPersonalInfo.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLeadPersonalInfo.Style.BorderLeftWidth = 1;
            this.groupPanelLeadPersonalInfo.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLeadPersonalInfo.Style.BorderRightWidth = 1;
            this.groupPanelLeadPersonalInfo.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelLeadPersonalInfo.Style.BorderTopWidth = 1;
            this.groupPanelLeadPersonalInfo.Style.CornerDiameter = 4;
            this.groupPanelLeadPersonalInfo.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelLeadPersonalInfo.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelLeadPersonalInfo.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelLeadPersonalInfo.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelLeadPersonalInfo.TabIndex = 61;
            this.groupPanelLeadPersonalInfo.Text = "Personal Info";
            // 
            // textBoxFirstName
            // 
            this.textBoxFirstName.Location = new System.Drawing.Point(8, 21);
            this.textBoxFirstName.MaxLength = 40;
            this.textBoxFirstName.Name = "textBoxFirstName";
            this.textBoxFirstName.Size = new System.Drawing.Size(131, 20);
            this.textBoxFirstName.TabIndex = 28;
            // 
            // labelFirstName
            // 
            this.labelFirstName.AutoSize = true;
            this.labelFirstName.BackColor = System.Drawing.Color.Transparent;
            this.labelFirstName.Location = new System.Drawing.Point(8, 6);
            this.labelFirstName.Name = "labelFirstName";
            this.labelFirstName.Size = new System.Drawing.Size(60, 13);
            this.labelFirstName.TabIndex = 30;
            this.labelFirstName.Text = "First Name:";
            // 
            // textBoxLastName
            // 
            this.textBoxLastName.Location = new System.Drawing.Point(8, 60);
            this.textBoxLastName.MaxLength = 80;
            this.textBoxLastName.Name = "textBoxLastName";
            this.textBoxLastName.Size = new System.Drawing.Size(131, 20);
            this.textBoxLastName.TabIndex = 29;
            // 
            // labelLastName
            // 
            this.labelLastName.AutoSize = true;
            this.labelLastName.BackColor = System.Drawing.Color.Transparent;
            this.labelLastName.Location = new System.Drawing.Point(8, 45);
            this.labelLastName.Name = "labelLastName";
            this.labelLastName.Size = new System.Drawing.Size(61, 13);
            this.labelLastName.TabIndex = 31;
            this.labelLastName.Text = "Last Name:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::SyraLin.Properties.Resources.salesforce_36;
            this.pictureBox1.Location = new System.Drawing.Point(4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(36, 36);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 35;
            this.pictureBox1.TabStop = false;
            // 
            // tabItemLeadInfo
            // 
            this.tabItemLeadInfo.AttachedControl = this.tabControlPanelLeadInfo;
            this.tabItemLeadInfo.Name = "tabItemLeadInfo";
            this.tabItemLeadInfo.Text = "Lead Info";
            // 
            // tabControlPanelMatchingLeads
            // 
            this.tabControlPanelMatchingLeads.AutoScroll = true;
            this.tabControlPanelMatchingLeads.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.tabControlPanelMatchingLeads.Controls.Add(this.labelXHeadingMatchingLeads);
            this.tabControlPanelMatchingLeads.Controls.Add(this.tableLayoutPanelMatchingLeads);
            this.tabControlPanelMatchingLeads.Controls.Add(this.pictureBox0);
            this.tabControlPanelMatchingLeads.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelMatchingLeads.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanelMatchingLeads.Name = "tabControlPanelMatchingLeads";
            this.tabControlPanelMatchingLeads.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelMatchingLeads.Size = new System.Drawing.Size(642, 512);
            this.tabControlPanelMatchingLeads.Style.BackColor1.Color = System.Drawing.Color.FromArgb(247, 247, 247);
            this.tabControlPanelMatchingLeads.Style.BackColor2.Color = System.Drawing.Color.FromArgb(195, 195, 195);
            this.tabControlPanelMatchingLeads.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelMatchingLeads.Style.BorderColor.Color = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControlPanelMatchingLeads.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanelMatchingLeads.Style.GradientAngle = 90;
            this.tabControlPanelMatchingLeads.TabIndex = 1;
            this.tabControlPanelMatchingLeads.TabItem = this.tabItemMatchingLeads;
            // 
            // labelXHeadingMatchingLeads
            // 
            this.labelXHeadingMatchingLeads.BackColor = System.Drawing.Color.Transparent;
            this.labelXHeadingMatchingLeads.Location = new System.Drawing.Point(76, 6);
            this.labelXHeadingMatchingLeads.Name = "labelXHeadingMatchingLeads";
            this.labelXHeadingMatchingLeads.Size = new System.Drawing.Size(492, 49);
            this.labelXHeadingMatchingLeads.TabIndex = 38;
            this.labelXHeadingMatchingLeads.Text = resources.GetString("labelXHeadingMatchingLeads.Text");
            this.labelXHeadingMatchingLeads.WordWrap = true;
            this.labelXHeadingMatchingLeads.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.LabelMarkupLink_Clicked);
            // 
            // tableLayoutPanelMatchingLeads
            // 
            this.tableLayoutPanelMatchingLeads.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanelMatchingLeads.AutoSize = true;
            this.tableLayoutPanelMatchingLeads.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelMatchingLeads.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.tableLayoutPanelMatchingLeads.ColumnCount = 2;
            this.tableLayoutPanelMatchingLeads.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelMatchingLeads.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 95F));
            this.tableLayoutPanelMatchingLeads.Location = new System.Drawing.Point(17, 63);
            this.tableLayoutPanelMatchingLeads.Name = "tableLayoutPanelMatchingLeads";
            this.tableLayoutPanelMatchingLeads.RowCount = 1;
            this.tableLayoutPanelMatchingLeads.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMatchingLeads.Size = new System.Drawing.Size(604, 42);
            this.tableLayoutPanelMatchingLeads.TabIndex = 37;
            // 
            // pictureBox0
            // 
            this.pictureBox0.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox0.Image = global::SyraLin.Properties.Resources.salesforce_36;
            this.pictureBox0.Location = new System.Drawing.Point(4, 4);
            this.pictureBox0.Name = "pictureBox0";
            this.pictureBox0.Size = new System.Drawing.Size(36, 36);
            this.pictureBox0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox0.TabIndex = 36;
            this.pictureBox0.TabStop = false;
            // 
            // tabItemMatchingLeads
            // 
            this.tabItemMatchingLeads.AttachedControl = this.tabControlPanelMatchingLeads;
            this.tabItemMatchingLeads.Name = "tabItemMatchingLeads";
            this.tabItemMatchingLeads.Text = "Matching Leads";
            this.tabItemMatchingLeads.Visible = false;
            // 
            // tabControlPanelCaseInfo
            // 
            this.tabControlPanelCaseInfo.Controls.Add(this.labelXHeadingCaseInfo);
            this.tabControlPanelCaseInfo.Controls.Add(this.buttonXSaveCase);
            this.tabControlPanelCaseInfo.Controls.Add(this.groupPanelCaseOpNotes);
            this.tabControlPanelCaseInfo.Controls.Add(this.groupPanelCaseCompanyInfo);
            this.tabControlPanelCaseInfo.Controls.Add(this.groupPanelCasePersonalInfo);
            this.tabControlPanelCaseInfo.Controls.Add(this.pictureBox4);
            this.tabControlPanelCaseInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelCaseInfo.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanelCaseInfo.Name = "tabControlPanelCaseInfo";
            this.tabControlPanelCaseInfo.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelCaseInfo.Size = new System.Drawing.Size(642, 512);
            this.tabControlPanelCaseInfo.Style.BackColor1.Color = System.Drawing.Color.FromArgb(247, 247, 247);
            this.tabControlPanelCaseInfo.Style.BackColor2.Color = System.Drawing.Color.FromArgb(195, 195, 195);
            this.tabControlPanelCaseInfo.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelCaseInfo.Style.BorderColor.Color = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControlPanelCaseInfo.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanelCaseInfo.Style.GradientAngle = 90;
            this.tabControlPanelCaseInfo.TabIndex = 5;
            this.tabControlPanelCaseInfo.TabItem = this.tabItemCaseInfo;
            // 
            // labelXHeadingCaseInfo
            // 
            this.labelXHeadingCaseInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelXHeadingCaseInfo.Location = new System.Drawing.Point(76, 6);
            this.labelXHeadingCaseInfo.Name = "labelXHeadingCaseInfo";
            this.labelXHeadingCaseInfo.Size = new System.Drawing.Size(492, 49);
            this.labelXHeadingCaseInfo.TabIndex = 74;
            this.labelXHeadingCaseInfo.Text = "Enter or edit the information for the case that you want to create or update, then click Save.  <a href=\"return\">Click here to return to chat.</a>";
            this.labelXHeadingCaseInfo.WordWrap = true;
            this.labelXHeadingCaseInfo.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.LabelMarkupLink_Clicked);
            // 
            // buttonXSaveCase
            // 
            this.buttonXSaveCase.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSaveCase.Location = new System.Drawing.Point(554, 334);
            this.buttonXSaveCase.Name = "buttonXSaveCase";
            this.buttonXSaveCase.Size = new System.Drawing.Size(75, 23);
            this.buttonXSaveCase.TabIndex = 73;
            this.buttonXSaveCase.Text = "Save Case";
            this.buttonXSaveCase.Click += new System.EventHandler(this.buttonSaveCase_Click);
            // 
            // groupPanelCaseOpNotes
            // 
            this.groupPanelCaseOpNotes.BackColor = System.Drawing.Color.Transparent;
            this.groupPanelCaseOpNotes.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelCaseOpNotes.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelCaseOpNotes.Controls.Add(this.textBoxCaseOpNotes);
            this.groupPanelCaseOpNotes.Controls.Add(this.label1);
            this.groupPanelCaseOpNotes.Location = new System.Drawing.Point(17, 176);
            this.groupPanelCaseOpNotes.Name = "groupPanelCaseOpNotes";
            this.groupPanelCaseOpNotes.Size = new System.Drawing.Size(612, 152);
            this.groupPanelCaseOpNotes.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelCaseOpNotes.Style.BackColorGradientAngle = 90;
            this.groupPanelCaseOpNotes.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelCaseOpNotes.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCaseOpNotes.Style.BorderBottomWidth = 1;
            this.groupPanelCaseOpNotes.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelCaseOpNotes.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCaseOpNotes.Style.BorderLeftWidth = 1;
            this.groupPanelCaseOpNotes.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCaseOpNotes.Style.BorderRightWidth = 1;
            this.groupPanelCaseOpNotes.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCaseOpNotes.Style.BorderTopWidth = 1;
            this.groupPanelCaseOpNotes.Style.CornerDiameter = 4;
            this.groupPanelCaseOpNotes.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelCaseOpNotes.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelCaseOpNotes.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelCaseOpNotes.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelCaseOpNotes.TabIndex = 72;
            this.groupPanelCaseOpNotes.Text = "Notes";
            // 
            // textBoxCaseOpNotes
            // 
            this.textBoxCaseOpNotes.AcceptsReturn = true;
            this.textBoxCaseOpNotes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxCaseOpNotes.Border.Class = "TextBoxBorder";
            this.textBoxCaseOpNotes.Location = new System.Drawing.Point(5, 20);
            this.textBoxCaseOpNotes.MaxLength = 300;
            this.textBoxCaseOpNotes.Multiline = true;
            this.textBoxCaseOpNotes.Name = "textBoxCaseOpNotes";
            this.textBoxCaseOpNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxCaseOpNotes.Size = new System.Drawing.Size(590, 106);
            this.textBoxCaseOpNotes.TabIndex = 36;
            this.textBoxCaseOpNotes.Click += new System.EventHandler(this.textBoxCaseOpNotes_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Operator Notes";
            // 
            // groupPanelCaseCompanyInfo
            // 
            this.groupPanelCaseCompanyInfo.BackColor = System.Drawing.Color.Transparent;
            this.groupPanelCaseCompanyInfo.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelCaseCompanyInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelCaseCompanyInfo.Controls.Add(this.label9);
            this.groupPanelCaseCompanyInfo.Controls.Add(this.textBoxCaseCompany);
            this.groupPanelCaseCompanyInfo.Controls.Add(this.label11);
            this.groupPanelCaseCompanyInfo.Controls.Add(this.textBoxCasePhone);
            this.groupPanelCaseCompanyInfo.Controls.Add(this.label12);
            this.groupPanelCaseCompanyInfo.Controls.Add(this.textBoxCaseEmail);
            this.groupPanelCaseCompanyInfo.Location = new System.Drawing.Point(185, 63);
            this.groupPanelCaseCompanyInfo.Name = "groupPanelCaseCompanyInfo";
            this.groupPanelCaseCompanyInfo.Size = new System.Drawing.Size(444, 107);
            this.groupPanelCaseCompanyInfo.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelCaseCompanyInfo.Style.BackColorGradientAngle = 90;
            this.groupPanelCaseCompanyInfo.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelCaseCompanyInfo.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCaseCompanyInfo.Style.BorderBottomWidth = 1;
            this.groupPanelCaseCompanyInfo.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelCaseCompanyInfo.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCaseCompanyInfo.Style.BorderLeftWidth = 1;
            this.groupPanelCaseCompanyInfo.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCaseCompanyInfo.Style.BorderRightWidth = 1;
            this.groupPanelCaseCompanyInfo.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCaseCompanyInfo.Style.BorderTopWidth = 1;
            this.groupPanelCaseCompanyInfo.Style.CornerDiameter = 4;
            this.groupPanelCaseCompanyInfo.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelCaseCompanyInfo.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelCaseCompanyInfo.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelCaseCompanyInfo.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelCaseCompanyInfo.TabIndex = 70;
            this.groupPanelCaseCompanyInfo.Text = "Company Info";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(7, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 13);
            this.label9.TabIndex = 54;
            this.label9.Text = "Company:";
            // 
            // textBoxCaseCompany
            // 
            this.textBoxCaseCompany.Location = new System.Drawing.Point(7, 21);
            this.textBoxCaseCompany.MaxLength = 80;
            this.textBoxCaseCompany.Name = "textBoxCaseCompany";
            this.textBoxCaseCompany.Size = new System.Drawing.Size(425, 20);
            this.textBoxCaseCompany.TabIndex = 49;
            this.textBoxCaseCompany.Click += new System.EventHandler(this.textBoxCaseCompany_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(235, 45);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 56;
            this.label11.Text = "Email:";
            // 
            // textBoxCasePhone
            // 
            this.textBoxCasePhone.Location = new System.Drawing.Point(7, 60);
            this.textBoxCasePhone.MaxLength = 40;
            this.textBoxCasePhone.Name = "textBoxCasePhone";
            this.textBoxCasePhone.Size = new System.Drawing.Size(197, 20);
            this.textBoxCasePhone.TabIndex = 52;
            this.textBoxCasePhone.Click += new System.EventHandler(this.textBoxCasePhone_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(7, 45);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 13);
            this.label12.TabIndex = 55;
            this.label12.Text = "Phone:";
            // 
            // textBoxCaseEmail
            // 
            this.textBoxCaseEmail.Location = new System.Drawing.Point(235, 60);
            this.textBoxCaseEmail.MaxLength = 80;
            this.textBoxCaseEmail.Name = "textBoxCaseEmail";
            this.textBoxCaseEmail.Size = new System.Drawing.Size(197, 20);
            this.textBoxCaseEmail.TabIndex = 53;
            this.textBoxCaseEmail.Click += new System.EventHandler(this.textBoxCaseEmail_Click);
            // 
            // groupPanelCasePersonalInfo
            // 
            this.groupPanelCasePersonalInfo.BackColor = System.Drawing.Color.Transparent;
            this.groupPanelCasePersonalInfo.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelCasePersonalInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelCasePersonalInfo.Controls.Add(this.textBoxCaseName);
            this.groupPanelCasePersonalInfo.Controls.Add(this.label13);
            this.groupPanelCasePersonalInfo.Location = new System.Drawing.Point(17, 63);
            this.groupPanelCasePersonalInfo.Name = "groupPanelCasePersonalInfo";
            this.groupPanelCasePersonalInfo.Size = new System.Drawing.Size(152, 107);
            this.groupPanelCasePersonalInfo.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelCasePersonalInfo.Style.BackColorGradientAngle = 90;
            this.groupPanelCasePersonalInfo.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelCasePersonalInfo.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCasePersonalInfo.Style.BorderBottomWidth = 1;
            this.groupPanelCasePersonalInfo.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelCasePersonalInfo.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCasePersonalInfo.Style.BorderLeftWidth = 1;
            this.groupPanelCasePersonalInfo.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCasePersonalInfo.Style.BorderRightWidth = 1;
            this.groupPanelCasePersonalInfo.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCasePersonalInfo.Style.BorderTopWidth = 1;
            this.groupPanelCasePersonalInfo.Style.CornerDiameter = 4;
            this.groupPanelCasePersonalInfo.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelCasePersonalInfo.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelCasePersonalInfo.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelCasePersonalInfo.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelCasePersonalInfo.TabIndex = 69;
            this.groupPanelCasePersonalInfo.Text = "Personal Info";
            // 
            // textBoxCaseName
            // 
            this.textBoxCaseName.Location = new System.Drawing.Point(8, 34);
            this.textBoxCaseName.MaxLength = 80;
            this.textBoxCaseName.Name = "textBoxCaseName";
            this.textBoxCaseName.Size = new System.Drawing.Size(131, 20);
            this.textBoxCaseName.TabIndex = 28;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(8, 19);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(38, 13);
            this.label13.TabIndex = 30;
            this.label13.Text = "Name:";
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.Image = global::SyraLin.Properties.Resources.salesforce_36;
            this.pictureBox4.Location = new System.Drawing.Point(4, 4);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(36, 36);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 68;
            this.pictureBox4.TabStop = false;
            // 
            // tabItemCaseInfo
            // 
            this.tabItemCaseInfo.AttachedControl = this.tabControlPanelCaseInfo;
            this.tabItemCaseInfo.Name = "tabItemCaseInfo";
            this.tabItemCaseInfo.Text = "Case Info";
            // 
            // tabControlPanelMatchingCases
            // 
            this.tabControlPanelMatchingCases.Controls.Add(this.labelXHeadingMatchingCases);
            this.tabControlPanelMatchingCases.Controls.Add(this.tableLayoutPanelMatchingCases);
            this.tabControlPanelMatchingCases.Controls.Add(this.pictureBox3);
            this.tabControlPanelMatchingCases.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelMatchingCases.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanelMatchingCases.Name = "tabControlPanelMatchingCases";
            this.tabControlPanelMatchingCases.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelMatchingCases.Size = new System.Drawing.Size(642, 512);
            this.tabControlPanelMatchingCases.Style.BackColor1.Color = System.Drawing.Color.FromArgb(247, 247, 247);
            this.tabControlPanelMatchingCases.Style.BackColor2.Color = System.Drawing.Color.FromArgb(195, 195, 195);
            this.tabControlPanelMatchingCases.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelMatchingCases.Style.BorderColor.Color = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControlPanelMatchingCases.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanelMatchingCases.Style.GradientAngle = 90;
            this.tabControlPanelMatchingCases.TabIndex = 4;
            this.tabControlPanelMatchingCases.TabItem = this.tabItemMatchingCases;
            // 
            // labelXHeadingMatchingCases
            // 
            this.labelXHeadingMatchingCases.BackColor = System.Drawing.Color.Transparent;
            this.labelXHeadingMatchingCases.Location = new System.Drawing.Point(76, 6);
            this.labelXHeadingMatchingCases.Name = "labelXHeadingMatchingCases";
            this.labelXHeadingMatchingCases.Size = new System.Drawing.Size(492, 49);
            this.labelXHeadingMatchingCases.TabIndex = 41;
            this.labelXHeadingMatchingCases.Text = resources.GetString("labelXHeadingMatchingCases.Text");
            this.labelXHeadingMatchingCases.WordWrap = true;
            this.labelXHeadingMatchingCases.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.LabelMarkupLink_Clicked);
            // 
            // tableLayoutPanelMatchingCases
            // 
            this.tableLayoutPanelMatchingCases.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanelMatchingCases.AutoSize = true;
            this.tableLayoutPanelMatchingCases.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelMatchingCases.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.tableLayoutPanelMatchingCases.ColumnCount = 2;
            this.tableLayoutPanelMatchingCases.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelMatchingCases.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 95F));
            this.tableLayoutPanelMatchingCases.Location = new System.Drawing.Point(17, 63);
            this.tableLayoutPanelMatchingCases.Name = "tableLayoutPanelMatchingCases";
            this.tableLayoutPanelMatchingCases.RowCount = 1;
            this.tableLayoutPanelMatchingCases.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMatchingCases.Size = new System.Drawing.Size(604, 42);
            this.tableLayoutPanelMatchingCases.TabIndex = 40;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = global::SyraLin.Properties.Resources.salesforce_36;
            this.pictureBox3.Location = new System.Drawing.Point(4, 4);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(36, 36);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 39;
            this.pictureBox3.TabStop = false;
            // 
            // tabItemMatchingCases
            // 
            this.tabItemMatchingCases.AttachedControl = this.tabControlPanelMatchingCases;
            this.tabItemMatchingCases.Name = "tabItemMatchingCases";
            this.tabItemMatchingCases.Text = "Matching Cases";
            this.tabItemMatchingCases.Visible = false;
            // 
            // ctrlSalesforce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlSalesforce);
            this.Name = "ctrlSalesforce";
            this.Size = new System.Drawing.Size(642, 534);
            this.Load += new System.EventHandler(this.ctrlSalesforce_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlSalesforce)).EndInit();
            this.tabControlSalesforce.ResumeLayout(false);
            this.tabControlPanelCaseCalls.ResumeLayout(false);
            this.tabControlPanelCaseCalls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.tabControlPanelLeadCalls.ResumeLayout(false);
            this.tabControlPanelLeadCalls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tabControlPanelLeadInfo.ResumeLayout(false);
            this.tabControlPanelLeadInfo.PerformLayout();
            this.groupPanelLeadOpNotes.ResumeLayout(false);
            this.groupPanelLeadOpNotes.PerformLayout();
            this.groupPanelLeadContactInfo.ResumeLayout(false);
            this.groupPanelLeadContactInfo.PerformLayout();
            this.groupPanelLeadCompanyInfo.ResumeLayout(false);
            this.groupPanelLeadCompanyInfo.PerformLayout();
            this.groupPanelLeadPersonalInfo.ResumeLayout(false);
            this.groupPanelLeadPersonalInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControlPanelMatchingLeads.ResumeLayout(false);
            this.tabControlPanelMatchingLeads.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox0)).EndInit();
            this.tabControlPanelCaseInfo.ResumeLayout(false);
            this.tabControlPanelCaseInfo.PerformLayout();
            this.groupPanelCaseOpNotes.ResumeLayout(false);
            this.groupPanelCaseOpNotes.PerformLayout();
            this.groupPanelCaseCompanyInfo.ResumeLayout(false);
            this.groupPanelCaseCompanyInfo.PerformLayout();
            this.groupPanelCasePersonalInfo.ResumeLayout(false);
            this.groupPanelCasePersonalInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.tabControlPanelMatchingCases.ResumeLayout(false);
            this.tabControlPanelMatchingCases.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Web Services Methods

        #endregion
        #region Custom Methods

        /// <summary>
        /// Escapes a value for use inside a quoted SOQL string literal.
        /// </summary>
        private static string EscapeSoql(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            // Backslashes are doubled before quotes are escaped. In the other order, the backslash
            // put in front of each quote would itself be doubled and the quote would end the
            // literal again. For example, O'Brien becomes O\'Brien and a\b becomes a\\b. Null and
            // empty values come back unchanged.
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// Logs in and points sf_Binding at the session. An expired password or any exception shows
        /// a message box and returns false, and callers then skip all CRM work.
        /// </summary>
        private bool login(string sf_username, string sf_password)
        {
            // Starts false, so any path that does not finish a successful login reports failure to
            // the caller.
            bool login_result = false;
            // Any exception from the binding or the login call lands in the catch below. The
            // binding is assigned before the call, so after a throw sf_Binding holds a binding
            // with no session, and callers stop on the false result.
            try
            {
                // A new binding is created on every login, so the URL and session header from any
                // earlier login are dropped.
                sf_Binding = new sforce.SforceService();
                // The returned LoginResult carries passwordExpired, serverUrl and sessionId, which
                // decide the rest of this method.
                sforce.LoginResult lr = sf_Binding.login(sf_username, sf_password);

                // An expired password counts as failure even though the call itself returned, and
                // neither the URL nor the session header is set.
                if (!lr.passwordExpired)
                {
                    // Later calls must go to the server URL returned by login and carry its
                    // session id. At the login endpoint, or without the header, they would not be
                    // authorised.
                    sf_Binding.Url = lr.serverUrl;
            	    sf_Binding.SessionHeaderValue = new sforce.SessionHeader();
                    sf_Binding.SessionHeaderValue.sessionId = lr.sessionId;
                    // after a successful login, you would normally get some information from the
                    // login result, such as the user full name, user timezone and so on.
                    sforce.GetUserInfoResult gr = lr.userInfo;
                    // Success is written to the client event log at INFO level.
                    ClientAPI.EventLogging.WriteEvent("ctrlSalesForce:Login", ClientAPI.EventLogging.EventType.INFO, "login to force.com API success");
                    login_result = true;
                }
                else
                {
                    // The expired case is logged and also shown to the operator in a message box.
                    ClientAPI.EventLogging.WriteEvent("ctrlSalesforce:Login", ClientAPI.EventLogging.EventType.INFO, "force.com API password expired");
                    MessageBox.Show("Your force.com API password is expired");
                    login_result = false;
                }
            }
            catch(System.Exception ex)
            {
                // A SOAP fault or network error from the login call ends here with a generic
                // message box and a false result.
                MessageBox.Show("Unexpected error during login to Salesforce");
                login_result = false;
            }
            return login_result;
        }

        /// <summary>
        /// Needs both a username and a password in _MyAuthItem. Missing either, or a null
        /// _MyAuthItem, returns false without contacting the CRM.
        /// </summary>
        private bool Save_Lead()
        {
            // Every branch below assigns save_result; it becomes true only when login succeeds and
            // the create or update then reports success.
            bool save_result = false;

            // Credentials are copied from _MyAuthItem after trimming; the security token is
            // optional.
            string sf_username = "";
            string sf_password = "";
            string sf_securitytoken = "";

            if (_MyAuthItem != null)
            {
                // SalesForceUsername and SalesForcePassword must be non-null, since Trim is called
                // on them; a value made only of spaces counts as missing.
                if (!string.IsNullOrEmpty(_MyAuthItem.SalesForceUsername.Trim()) && !string.IsNullOrEmpty(_MyAuthItem.SalesForcePassword.Trim()))
                {
                    sf_username = _MyAuthItem.SalesForceUsername.Trim();
                    sf_password = _MyAuthItem.SalesForcePassword.Trim();
                    // The token is read only after username and password pass, and its Trim also
                    // needs a non-null value.
                    if (!string.IsNullOrEmpty(_MyAuthItem.SalesForceSecurityToken.Trim()))
                    {
                        sf_securitytoken = _MyAuthItem.SalesForceSecurityToken.Trim();
                        // Password and security token are sent as one string, with the token
                        // appended directly and no separator, as the SOAP login call expects.
                        // Without a token the password is sent alone.
                        sf_password += sf_securitytoken;
                    }

                    // After a successful login, selected_lead_index decides between create and
                    // update. -1, the "None" choice, creates a new lead; a lead picked on the
                    // matching tab is updated. Logout follows either way, but only when login
                    // succeeded.
                    if (login(sf_username, sf_password))
                    {
                        // Is new lead?
                        if (selected_lead_index < 0)
                        {
                            // it is a case for adding one new lead...
                            if (Create_Lead())
                            {
                                save_result = true;
                            }
                            else
                            {
                                save_result = false;
                            }
                        }
                        // update existing lead
                        else
                        {
                            if (Update_Lead())
                            {
                                save_result = true;
                            }
                            else
                            {
                                save_result = false;
                            }
                        }
                        Logout();
                    }
                    else
                    {
                        // A failed login has already shown its own message box;
                        // buttonSaveLead_Click then shows its generic save error as well.
                        save_result = false;
                    }
                }
                else
                {
                    // Missing credentials return false with no message of their own, so the
                    // operator sees only the caller's generic save error.
                    save_result = false;
                }
            }
            else
            {
                save_result = false;
            }
            return save_result;
        }

        /// <summary>
        /// Case counterpart of Save_Lead. It reads the same credentials from _MyAuthItem and
        /// returns false without any CRM call when the item is null or the username or password is
        /// blank.
        /// </summary>
        private bool Save_Case()
        {
            bool save_result = false;

            string sf_username = "";
            string sf_password = "";
            string sf_securitytoken = "";

            if (_MyAuthItem != null)
            {
                if (!string.IsNullOrEmpty(_MyAuthItem.SalesForceUsername.Trim()) && !string.IsNullOrEmpty(_MyAuthItem.SalesForcePassword.Trim()))
                {
                    sf_username = _MyAuthItem.SalesForceUsername.Trim();
                    sf_password = _MyAuthItem.SalesForcePassword.Trim();
                    if (!string.IsNullOrEmpty(_MyAuthItem.SalesForceSecurityToken.Trim()))
                    {
                        sf_securitytoken = _MyAuthItem.SalesForceSecurityToken.Trim();
                        // Same joining as for leads: the token follows the password with no
                        // separator.
                        sf_password += sf_securitytoken;
                    }

                    // As for leads: -1 creates a case, and an index picked on the matching cases
                    // tab updates that case. Logout follows either way.
                    if (login(sf_username, sf_password))
                    {
                        // Is new case?
                        if (selected_case_index < 0)
                        {
                            // it is a case for adding one new case...
                            if (Create_Case())
                            {
                                save_result = true;
                            }
                            else
                            {
                                save_result = false;
                            }
                        }
                        // update existing case
                        else
                        {
                            if (Update_Case())
                            {
                                save_result = true;
                            }
                            else
                            {
                                save_result = false;
                            }
                        }
                        Logout();
                    }
                    else
                    {
                        save_result = false;
                    }
                }
                else
                {
                    save_result = false;
                }
            }
            else
            {
                save_result = false;
            }
            return save_result;
        }

        /// <summary>
        /// Creates a lead from the Lead Info fields unless one with the same email exists, in which
        /// case it offers to update that one. After a successful save it adds a task holding the
        /// transcript and visitor statistics. Requires the session from login; a null sf_Binding
        /// returns false at once.
        /// </summary>
        private bool Create_Lead()
        {
            // Stays false unless the create, or the update offered for a duplicate, succeeds. It
            // also decides whether the task block at the end runs.
            bool create_result = false;
            // Filled from the create result or, on the update path, from the duplicate's id; the
            // task block attaches the chat to this id.
            string sf_leadID = string.Empty;
            string query = string.Empty;
            sforce.QueryResult qr = null;

            // Save_Lead calls this only after login has set sf_Binding; without a binding there is
            // no session to use.
            if (sf_Binding == null)
            {
                return false;
            }

            try
            {
                // A new QueryOptions object replaces any earlier one before the query, as in every
                // query method of this class.
                sf_Binding.QueryOptionsValue = new sforce.QueryOptions();

                // The duplicate check runs before any create. A lead with the same email blocks
                // creation regardless of its LeadSource, unlike the matching search, and the
                // operator is offered an update of that lead instead. Only one record is fetched.
                query = "select ID, Description from Lead where Email='" + EscapeSoql(textBoxEmail.Text.Trim()) + "' limit 1";

                // Make the query call and get the query results
                qr = sf_Binding.query(query);

                // With limit 1 the reported size is 0 or 1 here.
                if (qr.size > 0)
                {
                    //duplicate email exists... notify user
                    create_result = false;
                    string oldNotes = "";
                    string leadID = "";
                    // Reading the fields has its own try: any error leaves leadID empty, and the
                    // plain "already exists" message follows instead of the update offer.
                    try
                    {
                        // records[0].Any holds the fields of the found record as XML elements.
                        if (qr.records[0] != null && qr.records[0].Any != null)
                        {
                            foreach (System.Xml.XmlElement element in qr.records[0].Any)
                            {
                                // The cases compare the full element names, prefix included. A
                                // record without an Id element leaves leadID empty and leads to
                                // the plain message below.
                                switch (element.Name)
                                {
                                    case "sf:Id":
                                        leadID = element.InnerText;
                                        break;

                                    case "sf:Description":
                                        oldNotes = element.InnerText;
                                        break;

                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    catch 
                    {
                        //do nothing
                    }

                    //show message
                    if (!string.IsNullOrEmpty(leadID))
                    {
                        if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("A lead with the specified email already exists.  Would you like to update this lead?\r\n\r\nTo update the lead click \"Yes\" else click \"No\".", "Lead Exists", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                        {
                            // Yes updates the found lead, keeping its old Description in front of
                            // the new notes. The result becomes create_result, so the task block
                            // at the end also runs for an updated lead; UpdateExisting_Lead adds
                            // no task itself.
                            create_result = UpdateExisting_Lead(leadID, oldNotes);
                            // Setting sf_leadID lets the task block below attach this chat to the
                            // existing lead.
                            sf_leadID = leadID;
                        }
                        else
                        {
                            // Declining writes nothing and leaves create_result false.
                            textBoxEmail.Focus();
                        }
                    }
                    else
                    {
                        // Reached when a duplicate exists but its Id element could not be read.
                        // Nothing is saved and focus returns to the email box.
                        System.Windows.Forms.MessageBox.Show("A lead with the specified email already exists.", "Lead Exists", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        textBoxEmail.Focus();
                    }
                }
                else
                {
                    // Without a chat request there is no website ID for LeadSource, so nothing is
                    // created and create_result stays false.
                    if (_UserObject != null)
                    {
                        // create a new sf lead objcet and fill up properties
                        sforce.sObject lead = new sforce.sObject();
                        // type names the CRM object; Any carries each field as an element named
                        // after that field.
                        lead.type = "Lead";

                        System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                        // Every slot from 0 to 13 is filled below, so a new field needs a larger
                        // array.
                        System.Xml.XmlElement[] fields = new System.Xml.XmlElement[14];

                        // Values come straight from the Lead Info boxes, trimmed; any placeholder
                        // text still in a box is saved as it stands.
                        fields[0] = xmlDoc.CreateElement("FirstName");
                        fields[0].InnerText = textBoxFirstName.Text.Trim();

                        fields[1] = xmlDoc.CreateElement("LastName");
                        fields[1].InnerText = textBoxLastName.Text.Trim();

                        fields[2] = xmlDoc.CreateElement("Company");
                        fields[2].InnerText = textBoxCompany.Text.Trim();

                        fields[3] = xmlDoc.CreateElement("Title");
                        fields[3].InnerText = textBoxTitle.Text.Trim();

                        fields[4] = xmlDoc.CreateElement("Website");
                        fields[4].InnerText = textBoxWebsite.Text.Trim();

                        fields[5] = xmlDoc.CreateElement("Street");
                        fields[5].InnerText = textBoxStreet.Text.Trim();

                        fields[6] = xmlDoc.CreateElement("City");
                        fields[6].InnerText = textBoxCity.Text.Trim();

                        fields[7] = xmlDoc.CreateElement("State");
                        fields[7].InnerText = textBoxState.Text.Trim();

                        fields[8] = xmlDoc.CreateElement("Country");
                        fields[8].InnerText = textBoxCountry.Text.Trim();

                        fields[9] = xmlDoc.CreateElement("PostalCode");
                        fields[9].InnerText = textBoxPostalCode.Text.Trim();

                        fields[10] = xmlDoc.CreateElement("Email");
                        fields[10].InnerText = textBoxEmail.Text.Trim();

                        fields[11] = xmlDoc.CreateElement("Phone");
                        fields[11].InnerText = textBoxPhone.Text.Trim();

                        if (_MyAuthItem != null)
                        {
                            if (!string.IsNullOrEmpty(_MyAuthItem.Email))
                            {
                                fields[12] = xmlDoc.CreateElement("Description");
                                // When the operator's email is known, the notes are stored as
                                // "[operator email] said: notes".
                                fields[12].InnerText = "[" + _MyAuthItem.Email + "] said: " + textBoxOpNotes.Text.Trim();
                            }
                            else
                            {
                                // Without an operator email, or with no auth item at all, the
                                // notes are stored unchanged.
                                fields[12] = xmlDoc.CreateElement("Description");
                                fields[12].InnerText = textBoxOpNotes.Text.Trim();
                            }
                        }
                        else
                        {
                            fields[12] = xmlDoc.CreateElement("Description");
                            fields[12].InnerText = textBoxOpNotes.Text.Trim();
                        }

                        fields[13] = xmlDoc.CreateElement("LeadSource");
                        // LeadSource carries the website ID, the same value Set_Matching_Leads
                        // filters on. This lead therefore shows up as a match on later chats from
                        // that site.
                        fields[13].InnerText = ((CSAPIOBJRef.APIObjects.oChatRequest)_UserObject).WebsiteID.ToString();

                        lead.Any = fields;

                        // create takes an array; only this one lead is sent, so one SaveResult
                        // comes back for it.
                        sforce.sObject[] leadAy = new sforce.sObject[1];
                        leadAy[0] = lead;

                        // Invoke the create() call
                        sforce.SaveResult[] saveResults = sf_Binding.create(leadAy);

                        // The loop runs for the single result, and that result sets create_result.
                        for (int j = 0; j < saveResults.Length; j++)
                        {
                            if (saveResults[j].success)
                            {
                                // The id is trimmed before it is used for the local record and the
                                // task.
                                sf_leadID = saveResults[j].id.Trim();

                                MessageBox.Show("A lead was created successfully with an ID: " + saveResults[j].id);
                                
                                // The local record ties the new lead to the chat's Mod_ID as
                                // creator and WebsiteID as Cs_User_ID, together with the
                                // operator's display name.
                                CSAPIOBJRef.APIObjects.oSalesForce CS_SalesForceFieldsItem = new CSAPIOBJRef.APIObjects.oSalesForce();
                                CS_SalesForceFieldsItem.Created_By = ((CSAPIOBJRef.APIObjects.oChatRequest)_UserObject).Mod_ID;
                                CS_SalesForceFieldsItem.Cs_User_ID = ((CSAPIOBJRef.APIObjects.oChatRequest)_UserObject).WebsiteID;
                                // _MyAuthItem is used here without a null check. Save_Lead only
                                // calls this method when _MyAuthItem is non-null.
                                CS_SalesForceFieldsItem.Created_Name = _MyAuthItem.DisplayName;
                                
                                // The local store keeps at most the first 50 characters of the id.
                                if (sf_leadID.Length > 50)
                                {
                                    CS_SalesForceFieldsItem.Lead_ID = sf_leadID.Remove(50);
                                }
                                else
                                {
                                    CS_SalesForceFieldsItem.Lead_ID = sf_leadID;
                                }

                                // The local record is written only when the chat has a positive
                                // Mod_ID and WebsiteID and an id came back. Otherwise the lead
                                // exists in the CRM with no local record.
                                if (CS_SalesForceFieldsItem.Created_By > 0 && CS_SalesForceFieldsItem.Cs_User_ID > 0 && CS_SalesForceFieldsItem.Lead_ID.Length > 0)
                                {
                                    // This call runs inside the outer try. If it throws,
                                    // create_result is never set to true, so the method returns
                                    // false and adds no task, although the lead already exists in
                                    // the CRM.
                                    MainForm.InsertSalesForceLeadDetails(CS_SalesForceFieldsItem);
                                }

                                create_result = true;
                            }
                            else
                            {
                                for (int k = 0; k < saveResults[j].errors.Length; k++)
                                {
                                    sforce.Error err = saveResults[j].errors[k];
                                }
                                create_result = false;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception in the query or the create, including a missing element in the
                // returned record, ends here with false and no message from this method.
                create_result = false;
            }

            // add task for the new lead
            try
            {
                // The task is added in its own try after the create, so a failed task never turns
                // a successful create into a failure. Create_Task's result is not checked.
                if (create_result)
                {
                    // Transcript and statistics are joined directly. visitor_details, when not
                    // empty, starts with a newline, so the statistics begin on their own line.
                    // With no transcript, the description holds only the statistics.
                    string task_desc = Get_Chat_Transcript() + visitor_details;
                    // forLead true attaches the task through WhoId. The subject is the visitor's
                    // first question.
                    Create_Task(true, visitor_question, sf_leadID, task_desc);
                }
            }
            catch(System.Exception ex)
            {

            }

            // False covers a declined duplicate, a failed create or update, and any exception; the
            // caller shows the same generic error for all of them.
            return create_result;
        }

        /// <summary>
        /// Creates a case from the Case Info fields unless one with the same SuppliedEmail exists,
        /// in which case it offers to update that one. A successful save adds a task attached
        /// through WhatId.
        /// </summary>
        private bool Create_Case()
        {
            // Works like Create_Lead for cases, except that no local record is written after a
            // create.
            bool create_result = false;
            // Set only by a successful create. On the duplicate path it stays empty, so the task
            // block below adds nothing: Create_Task returns false for an empty id, and
            // UpdateExisting_Case adds the task itself.
            string sf_caseID = string.Empty;
            string query = string.Empty;
            sforce.QueryResult qr = null;

            // Save_Case calls this only after a successful login.
            if (sf_Binding == null)
            {
                return false;
            }

            try
            {
                // The query options are replaced before the duplicate query, as in Create_Lead.
                sf_Binding.QueryOptionsValue = new sforce.QueryOptions();

                // Cases are checked for a duplicate by SuppliedEmail alone, regardless of Origin.
                query = "select Id, Description from Case where SuppliedEmail='" + EscapeSoql(textBoxCaseEmail.Text.Trim()) + "' limit 1";

                // Make the query call and get the query results
                qr = sf_Binding.query(query);

                // A case with the same SuppliedEmail blocks the create; with limit 1 the size is 0
                // or 1.
                if (qr.size > 0)
                {
                    //duplicate email exists... notify user
                    create_result = false;
                    string oldNotes = "";
                    string caseID = "";
                    // An error while reading the record leaves caseID empty and leads to the plain
                    // message below.
                    try
                    {
                        if (qr.records[0] != null && qr.records[0].Any != null)
                        {
                            foreach (System.Xml.XmlElement element in qr.records[0].Any)
                            {
                                switch (element.Name)
                                {
                                    // Element names are compared with their sf: prefix, as in
                                    // Create_Lead.
                                    case "sf:Id":
                                        caseID = element.InnerText;
                                        break;

                                    case "sf:Description":
                                        oldNotes = element.InnerText;
                                        break;

                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    catch
                    {
                        //do nothing
                    }

                    //show message
                    if (!string.IsNullOrEmpty(caseID))
                    {
                        if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("A case with the specified email already exists.  Would you like to update this case?\r\n\r\nTo update the case click \"Yes\" else click \"No\".", "Case Exists", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                        {
                            // Yes updates the found case with its old Description kept in front,
                            // and the result becomes create_result.
                            create_result = UpdateExisting_Case(caseID, oldNotes);
                        }
                        else
                        {
                            // Declining writes nothing; create_result stays false and
                            // buttonSaveCase_Click then reports its generic save error.
                            textBoxCaseEmail.Focus();
                        }
                    }
                    else
                    {
                        // Reached when the duplicate's Id could not be read; the operator is sent
                        // back to the email box.
                        System.Windows.Forms.MessageBox.Show("A case with the specified email already exists. Please enter a different email address or try again.");
                        textBoxCaseEmail.Focus();
                    }
                }
                else
                {
                    // A null chat request skips the create and leaves create_result false.
                    if (_UserObject != null)
                    {
                        // create a new sf case object and fill up properties
                        sforce.sObject SFCase = new sforce.sObject();
                        SFCase.type = "Case";

                        System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                        // Every slot from 0 to 5 is filled below, so a new field needs a larger
                        // array.
                        System.Xml.XmlElement[] fields = new System.Xml.XmlElement[6];

                        // Each Case Info box maps to one Supplied field, trimmed.
                        fields[0] = xmlDoc.CreateElement("SuppliedName");
                        fields[0].InnerText = textBoxCaseName.Text.Trim();

                        fields[1] = xmlDoc.CreateElement("SuppliedCompany");
                        fields[1].InnerText = textBoxCaseCompany.Text.Trim();

                        fields[2] = xmlDoc.CreateElement("SuppliedEmail");
                        fields[2].InnerText = textBoxCaseEmail.Text.Trim();

                        fields[3] = xmlDoc.CreateElement("SuppliedPhone");
                        fields[3].InnerText = textBoxCasePhone.Text.Trim();

                        // As for leads, the operator's email goes in front of the notes only when
                        // _MyAuthItem has one.
                        if (_MyAuthItem != null)
                        {
                            if (!string.IsNullOrEmpty(_MyAuthItem.Email))
                            {
                                fields[4] = xmlDoc.CreateElement("Description");
                                fields[4].InnerText = "[" + _MyAuthItem.Email + "] said: " + textBoxCaseOpNotes.Text.Trim();
                            }
                            else
                            {
                                fields[4] = xmlDoc.CreateElement("Description");
                                fields[4].InnerText = textBoxCaseOpNotes.Text.Trim();
                            }
                        }
                        else
                        {
                            fields[4] = xmlDoc.CreateElement("Description");
                            fields[4].InnerText = textBoxCaseOpNotes.Text.Trim();
                        }

                        fields[5] = xmlDoc.CreateElement("Origin");
                        // Origin carries the website ID, the value Set_Matching_Cases filters on.
                        fields[5].InnerText = ((CSAPIOBJRef.APIObjects.oChatRequest)_UserObject).WebsiteID.ToString();


                        SFCase.Any = fields;

                        sforce.sObject[] leadAy = new sforce.sObject[1];
                        leadAy[0] = SFCase;

                        // Invoke the create() call
                        sforce.SaveResult[] saveResults = sf_Binding.create(leadAy);

                        // One SaveResult comes back for the single case; success sets
                        // create_result and keeps the new id for the task.
                        for (int j = 0; j < saveResults.Length; j++)
                        {
                            if (saveResults[j].success)
                            {
                                sf_caseID = saveResults[j].id.Trim();

                                // Nothing is stored locally for cases; only this message box
                                // reports the new id.
                                MessageBox.Show("A case was created successfully with an ID: " + saveResults[j].id);

                                create_result = true;
                            }
                            else
                            {
                                for (int k = 0; k < saveResults[j].errors.Length; k++)
                                {
                                    sforce.Error err = saveResults[j].errors[k];
                                }
                                create_result = false;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions end here with false, and the caller's generic error message follows.
                create_result = false;
            }

            // add task for the new case
            try
            {
                if (create_result)
                {
                    string task_desc = Get_Chat_Transcript() + visitor_details;
                    // forLead false attaches the task through WhatId.
                    Create_Task(false, visitor_question, sf_caseID, task_desc);
                }
            }
            catch (System.Exception ex)
            {

            }

            return create_result;
        }

        /// <summary>
        /// Updates the lead picked on the matching tab with the Lead Info fields. Falls back to
        /// Create_Lead when no valid lead is picked or it no longer exists.
        /// </summary>
        private bool Update_Lead()
        {
            // Only a successful update() sets this; the fallback paths return Create_Lead's result
            // directly instead.
            bool update_result = false;
            // get the selected lead_ID
            string sf_leadID = string.Empty;
            string query = string.Empty;
            sforce.QueryResult qr = null;

            if (sf_Binding == null)
            {
                return false;
            }

            try
            {
                sf_Binding.QueryOptionsValue = new sforce.QueryOptions();

                // The index is checked again against the current list. An index outside it, or a
                // lead without an id, leaves sf_leadID empty and falls through to Create_Lead.
                if (selected_lead_index > -1 && selected_lead_index < matching_leads.Count)
                {
                    // matching_leads holds the Sf_Lead items added by Set_Matching_Leads, which
                    // this cast relies on.
                    Sf_Lead emptyLead = (Sf_Lead)matching_leads[selected_lead_index];
                    if (emptyLead != null)
                    {
                        if (!string.IsNullOrEmpty(emptyLead.id))
                        {
                            sf_leadID = emptyLead.id.Trim();
                        }
                        emptyLead = null;
                    }
                }

                if (!string.IsNullOrEmpty(sf_leadID))
                {
                    // The chosen lead is looked up again by id. One removed since the search is
                    // then created afresh instead of failing the update.
                    query = "select ID from Lead where Id='" + EscapeSoql(sf_leadID) + "' limit 1";

                    // Make the query call and get the query results
                    qr = sf_Binding.query(query);

                    // A null query result returns false, with no create and no task.
                    if (qr != null)
                    {
                        // Create_Lead's result is returned directly, so the task block at the end
                        // is skipped. Create_Lead adds its own task, so the chat is logged once.
                        if (qr.size <= 0)
                        {
                            //create a lead since it does not exist
                            return Create_Lead();
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    //create a lead since it does not exist
                    return Create_Lead();
                }

                /* Update */
                if (_UserObject != null)
                {
                    // create a new sf lead objcet and fill up properties
                    sforce.sObject lead = new sforce.sObject();
                    lead.type = "Lead";

                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    // Fifteen slots: the fourteen lead fields written by Create_Lead, in the same
                    // order, plus the ID element last.
                    System.Xml.XmlElement[] fields = new System.Xml.XmlElement[15];

                    fields[0] = xmlDoc.CreateElement("FirstName");
                    fields[0].InnerText = textBoxFirstName.Text.Trim();

                    fields[1] = xmlDoc.CreateElement("LastName");
                    fields[1].InnerText = textBoxLastName.Text.Trim();

                    fields[2] = xmlDoc.CreateElement("Company");
                    fields[2].InnerText = textBoxCompany.Text.Trim();

                    fields[3] = xmlDoc.CreateElement("Title");
                    fields[3].InnerText = textBoxTitle.Text.Trim();

                    fields[4] = xmlDoc.CreateElement("Website");
                    fields[4].InnerText = textBoxWebsite.Text.Trim();

                    fields[5] = xmlDoc.CreateElement("Street");
                    fields[5].InnerText = textBoxStreet.Text.Trim();

                    fields[6] = xmlDoc.CreateElement("City");
                    fields[6].InnerText = textBoxCity.Text.Trim();

                    fields[7] = xmlDoc.CreateElement("State");
                    fields[7].InnerText = textBoxState.Text.Trim();

                    fields[8] = xmlDoc.CreateElement("Country");
                    fields[8].InnerText = textBoxCountry.Text.Trim();

                    fields[9] = xmlDoc.CreateElement("PostalCode");
                    fields[9].InnerText = textBoxPostalCode.Text.Trim();

                    fields[10] = xmlDoc.CreateElement("Email");
                    fields[10].InnerText = textBoxEmail.Text.Trim();

                    fields[11] = xmlDoc.CreateElement("Phone");
                    fields[11].InnerText = textBoxPhone.Text.Trim();

                    if (_MyAuthItem != null)
                    {
                        if (!string.IsNullOrEmpty(_MyAuthItem.Email))
                        {
                            fields[12] = xmlDoc.CreateElement("Description");
                            fields[12].InnerText = "[" + _MyAuthItem.Email + "] said: " + textBoxOpNotes.Text.Trim();
                        }
                        else
                        {
                            fields[12] = xmlDoc.CreateElement("Description");
                            fields[12].InnerText = textBoxOpNotes.Text.Trim();
                        }
                    }
                    else
                    {
                        fields[12] = xmlDoc.CreateElement("Description");
                        fields[12].InnerText = textBoxOpNotes.Text.Trim();
                    }

                    // LeadSource is rewritten with this chat's website ID, so the updated lead
                    // matches later chats from the same site.
                    fields[13] = xmlDoc.CreateElement("LeadSource");
                    fields[13].InnerText = ((CSAPIOBJRef.APIObjects.oChatRequest)_UserObject).WebsiteID.ToString();

                    // The id element tells update() which record to change. Every other field in
                    // the array overwrites the stored value, including Description, which is
                    // replaced by the notes box and not appended to.
                    fields[14] = xmlDoc.CreateElement("ID");
                    fields[14].InnerText = sf_leadID.Trim();


                    lead.Any = fields;

                    sforce.sObject[] updateLeads = new sforce.sObject[1];
                    updateLeads[0] = lead;

                    // Update the record in the sObject
                    sforce.SaveResult[] saveResults = sf_Binding.update(updateLeads);

                    // One result comes back for the single lead; success shows a message and sets
                    // update_result.
                    for (int j = 0; j < saveResults.Length; j++)
                    {
                        if (saveResults[j].success)
                        {
                            MessageBox.Show("The lead was updated successfully");

                            update_result = true;
                        }
                        else
                        {
                            for (int k = 0; k < saveResults[j].errors.Length; k++)
                            {
                                sforce.Error err = saveResults[j].errors[k];
                            }
                            update_result = false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception in the lookup or the update ends here with false, and the task
                // block below then does nothing.
                update_result = false;
            }

            // add task for the lead
            try
            {
                // The task is added only after a successful update, in its own try, so a task
                // failure leaves update_result as it is.
                if (update_result)
                {
                    string task_desc = Get_Chat_Transcript() + visitor_details;
                    Create_Task(true, visitor_question, sf_leadID, task_desc);
                }
            }
            catch (System.Exception ex)
            {

            }


            return update_result;
        }

        /// <summary>
        /// Case counterpart of Update_Lead, including the fallback to Create_Case.
        /// </summary>
        private bool Update_Case()
        {
            // Works like Update_Lead: the fallbacks return Create_Case's result directly, and only
            // a real update reaches the task block.
            bool update_result = false;
            // get the selected case_ID
            string sf_caseID = string.Empty;
            string query = string.Empty;
            sforce.QueryResult qr = null;

            if (sf_Binding == null)
            {
                return false;
            }

            try
            {
                sf_Binding.QueryOptionsValue = new sforce.QueryOptions();

                // An index outside the current list, or a case without an id, leaves sf_caseID
                // empty and falls through to Create_Case.
                if (selected_case_index > -1 && selected_case_index < matching_cases.Count)
                {
                    // The cast relies on matching_cases holding the Sf_Case items from
                    // Set_Matching_Cases.
                    Sf_Case emptyCase = (Sf_Case)matching_cases[selected_case_index];
                    if (emptyCase != null)
                    {
                        if (!string.IsNullOrEmpty(emptyCase.id))
                        {
                            sf_caseID = emptyCase.id.Trim();
                        }
                        emptyCase = null;
                    }
                }

                if (!string.IsNullOrEmpty(sf_caseID))
                {
                    // The chosen case is looked up again by id; one removed since the search is
                    // then created afresh.
                    query = "select Id from Case where Id='" + EscapeSoql(sf_caseID) + "' limit 1";

                    // Make the query call and get the query results
                    qr = sf_Binding.query(query);

                    if (qr != null)
                    {
                        // Create_Case's result is returned directly, so the task block below is
                        // skipped.
                        if (qr.size <= 0)
                        {
                            //create a case since it does not exist
                            return Create_Case();
                        }
                    }
                    else
                    {
                        // A null query result returns false, with no create and no task.
                        return false;
                    }
                }
                else
                {
                    //create a case since it does not exist
                    return Create_Case();
                }

                /* Update */
                if (_UserObject != null)
                {
                    // create a new sf case object and fill up properties
                    sforce.sObject SFCase = new sforce.sObject();
                    SFCase.type = "Case";

                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    // Seven slots: the six case fields written by Create_Case plus the Id element
                    // last.
                    System.Xml.XmlElement[] fields = new System.Xml.XmlElement[7];

                    fields[0] = xmlDoc.CreateElement("SuppliedName");
                    fields[0].InnerText = textBoxCaseName.Text.Trim();

                    fields[1] = xmlDoc.CreateElement("SuppliedCompany");
                    fields[1].InnerText = textBoxCaseCompany.Text.Trim();

                    fields[2] = xmlDoc.CreateElement("SuppliedEmail");
                    fields[2].InnerText = textBoxCaseEmail.Text.Trim();

                    fields[3] = xmlDoc.CreateElement("SuppliedPhone");
                    fields[3].InnerText = textBoxCasePhone.Text.Trim();

                    if (_MyAuthItem != null)
                    {
                        if (!string.IsNullOrEmpty(_MyAuthItem.Email))
                        {
                            fields[4] = xmlDoc.CreateElement("Description");
                            fields[4].InnerText = "[" + _MyAuthItem.Email + "] said: " + textBoxCaseOpNotes.Text.Trim();
                        }
                        else
                        {
                            fields[4] = xmlDoc.CreateElement("Description");
                            fields[4].InnerText = textBoxCaseOpNotes.Text.Trim();
                        }
                    }
                    else
                    {
                        fields[4] = xmlDoc.CreateElement("Description");
                        fields[4].InnerText = textBoxCaseOpNotes.Text.Trim();
                    }

                    // Origin is rewritten with this chat's website ID, keeping the case a match
                    // for later chats from the same site.
                    fields[5] = xmlDoc.CreateElement("Origin");
                    fields[5].InnerText = ((CSAPIOBJRef.APIObjects.oChatRequest)_UserObject).WebsiteID.ToString();


                    // The Id element selects the record. Description is replaced by the notes box.
                    fields[6] = xmlDoc.CreateElement("Id");
                    fields[6].InnerText = sf_caseID.Trim();


                    SFCase.Any = fields;

                    sforce.sObject[] updateLeads = new sforce.sObject[1];
                    updateLeads[0] = SFCase;

                    // Update the record in the sObject
                    sforce.SaveResult[] saveResults = sf_Binding.update(updateLeads);

                    // One result comes back for the single case; success shows a message and lets
                    // the task block run.
                    for (int j = 0; j < saveResults.Length; j++)
                    {
                        if (saveResults[j].success)
                        {
                            MessageBox.Show("The case was updated successfully");

                            update_result = true;
                        }
                        else
                        {
                            for (int k = 0; k < saveResults[j].errors.Length; k++)
                            {
                                sforce.Error err = saveResults[j].errors[k];
                            }
                            update_result = false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions leave update_result false, which also skips the task block.
                update_result = false;
            }

            // add task for the case
            try
            {
                // The task goes to the updated case through WhatId, in its own try, only after a
                // successful update.
                if (update_result)
                {
                    string task_desc = Get_Chat_Transcript() + visitor_details;
                    Create_Task(false, visitor_question, sf_caseID, task_desc);
                }
            }
            catch (System.Exception ex)
            {

            }

            return update_result;
        }

        /// <summary>
        /// Creates a task attached to a lead (WhoId) or a case (WhatId).
        /// </summary>
        /// <param name="forLead"></param>
        /// <param name="subject"></param>
        /// <param name="lead_id"></param>
        /// <param name="description"></param>
        /// <returns></returns>
        private bool Create_Task(bool forLead, string subject, string lead_id, string description)
        {
            // Returns false without a session. None of the callers in this class uses the return
            // value, so a missing task never changes a save result.
            if (sf_Binding == null)
            {
                return false;
            }

            // lead_id holds a lead or a case id depending on forLead, and must be non-null for
            // Trim; a blank id returns false before any CRM call.
            if (string.IsNullOrEmpty(lead_id.Trim()))
            {
                return false;
            }

            // A subject or description made only of spaces is sent as empty.
            if (string.IsNullOrEmpty(subject.Trim()))
            {
                subject = string.Empty;
            }

            if (string.IsNullOrEmpty(description.Trim()))
            {
                description = string.Empty;
            }

            bool create_result = false;
            try
            {
                sforce.sObject sf_task = new sforce.sObject();
                sf_task.type = "Task";

                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                // Three elements: Subject, the link field and Description.
                System.Xml.XmlElement[] task_elements = new System.Xml.XmlElement[3];

                task_elements[0] = xmlDoc.CreateElement("Subject");
                // Leading and trailing spaces are trimmed from the subject before it is sent.
                task_elements[0].InnerText = subject.Trim();

                // The id goes into WhoId for a lead and WhatId for a case. These are the same
                // fields Set_Lead_Tasks and Set_Case_Tasks query by.
                if (forLead)
                {
                    task_elements[1] = xmlDoc.CreateElement("WhoId");
                    task_elements[1].InnerText = lead_id.Trim();
                }
                else
                {
                    task_elements[1] = xmlDoc.CreateElement("WhatId");
                    task_elements[1].InnerText = lead_id.Trim();
                }

                task_elements[2] = xmlDoc.CreateElement("Description");
                // Only the ends are trimmed, so inner line breaks stay. With no transcript the
                // description starts with the newline of visitor_details, and this trim drops it.
                task_elements[2].InnerText = description.Trim();

                sf_task.Any = task_elements;

                sforce.sObject[] leadAy = new sforce.sObject[1];
                leadAy[0] = sf_task;

                // Invoke the create() call
                sforce.SaveResult[] saveResults = sf_Binding.create(leadAy);

                // One result comes back for the single task; success sets create_result.
                for (int j = 0; j < saveResults.Length; j++)
                {
                    if (saveResults[j].success)
                    {
                        create_result = true;
                    }
                    else
                    {
                        for (int k = 0; k < saveResults[j].errors.Length; k++)
                        {
                            sforce.Error err = saveResults[j].errors[k];
                        }
                        create_result = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception, such as a SOAP fault, ends here with false.
                create_result = false;
            }

            return create_result;

        }

        /// <summary>
        /// Overwrites a lead found by email with the form values, keeping its old Description in
        /// front of the new notes. Adds no task; Create_Lead does that when this returns true.
        /// </summary>
        private bool UpdateExisting_Lead(string sf_leadID, string notes)
        {
            // Create_Lead calls this only with the id read from the duplicate record; an empty id
            // returns false before anything is sent.
            if (string.IsNullOrEmpty(sf_leadID))
            {
                return false;
            }

            bool update_result = false;
            string query = string.Empty;
            // Old notes stay ahead of the new ones, separated by a line break. "first call" and
            // new notes "[operator email] said: second call" give "first call\r\n[operator email]
            // said: second call". Empty old notes add no blank line.
            notes = string.IsNullOrEmpty(notes) ? "" : notes + "\r\n";
            // Checked after the notes are prepared; without a session the method returns false and
            // nothing is updated.
            if (sf_Binding == null)
            {
                return false;
            }

            try
            {
                // A null chat request skips the update, since LeadSource is taken from it, and the
                // method returns false.
                if (_UserObject != null)
                {
                    // create a new sf lead objcet and fill up properties
                    sforce.sObject lead = new sforce.sObject();
                    lead.type = "Lead";

                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    // Fifteen slots, as in Update_Lead: fourteen fields plus the ID element last.
                    System.Xml.XmlElement[] fields = new System.Xml.XmlElement[15];

                    fields[0] = xmlDoc.CreateElement("FirstName");
                    fields[0].InnerText = textBoxFirstName.Text.Trim();

                    fields[1] = xmlDoc.CreateElement("LastName");
                    fields[1].InnerText = textBoxLastName.Text.Trim();

                    fields[2] = xmlDoc.CreateElement("Company");
                    fields[2].InnerText = textBoxCompany.Text.Trim();

                    fields[3] = xmlDoc.CreateElement("Title");
                    fields[3].InnerText = textBoxTitle.Text.Trim();

                    fields[4] = xmlDoc.CreateElement("Website");
                    fields[4].InnerText = textBoxWebsite.Text.Trim();

                    fields[5] = xmlDoc.CreateElement("Street");
                    fields[5].InnerText = textBoxStreet.Text.Trim();

                    fields[6] = xmlDoc.CreateElement("City");
                    fields[6].InnerText = textBoxCity.Text.Trim();

                    fields[7] = xmlDoc.CreateElement("State");
                    fields[7].InnerText = textBoxState.Text.Trim();

                    fields[8] = xmlDoc.CreateElement("Country");
                    fields[8].InnerText = textBoxCountry.Text.Trim();

                    fields[9] = xmlDoc.CreateElement("PostalCode");
                    fields[9].InnerText = textBoxPostalCode.Text.Trim();

                    fields[10] = xmlDoc.CreateElement("Email");
                    fields[10].InnerText = textBoxEmail.Text.Trim();

                    fields[11] = xmlDoc.CreateElement("Phone");
                    fields[11].InnerText = textBoxPhone.Text.Trim();

                    if (_MyAuthItem != null)
                    {
                        if (!string.IsNullOrEmpty(_MyAuthItem.Email))
                        {
                            fields[12] = xmlDoc.CreateElement("Description");
                            fields[12].InnerText = notes + "[" + _MyAuthItem.Email + "] said: " + textBoxOpNotes.Text.Trim();
                        }
                        else
                        {
                            fields[12] = xmlDoc.CreateElement("Description");
                            // Without an operator email the old and new notes are joined by the
                            // line break alone: "first call" and "second call" give "first
                            // call\r\nsecond call".
                            fields[12].InnerText = notes + textBoxOpNotes.Text.Trim();
                        }
                    }
                    else
                    {
                        fields[12] = xmlDoc.CreateElement("Description");
                        fields[12].InnerText = notes + textBoxOpNotes.Text.Trim();
                    }

                    fields[13] = xmlDoc.CreateElement("LeadSource");
                    // LeadSource is overwritten with this chat's website ID, so a lead found by
                    // email under another source will match later chats from this site.
                    fields[13].InnerText = ((CSAPIOBJRef.APIObjects.oChatRequest)_UserObject).WebsiteID.ToString();

                    // The ID element picks the record to change. All other fields, including
                    // Description, replace the stored values.
                    fields[14] = xmlDoc.CreateElement("ID");
                    fields[14].InnerText = sf_leadID.Trim();


                    lead.Any = fields;

                    sforce.sObject[] updateLeads = new sforce.sObject[1];
                    updateLeads[0] = lead;

                    // Update the record in the sObject
                    sforce.SaveResult[] saveResults = sf_Binding.update(updateLeads);

                    // The success message is shown here, and Create_Lead shows none of its own on
                    // this path.
                    for (int j = 0; j < saveResults.Length; j++)
                    {
                        if (saveResults[j].success)
                        {
                            MessageBox.Show("The lead was updated successfully");

                            update_result = true;
                        }
                        else
                        {
                            for (int k = 0; k < saveResults[j].errors.Length; k++)
                            {
                                sforce.Error err = saveResults[j].errors[k];
                            }
                            update_result = false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions return false; Create_Lead then returns false too and adds no task.
                update_result = false;
            }

            return update_result;
        }

        /// <summary>
        /// Case counterpart of UpdateExisting_Lead. This one adds a task itself when the update
        /// succeeds.
        /// </summary>
        private bool UpdateExisting_Case(string sf_caseID, string notes)
        {
            // Create_Case calls this with the id read from the duplicate record; an empty id
            // returns false at once.
            if (string.IsNullOrEmpty(sf_caseID))
            {
                return false;
            }

            bool update_result = false;
            string query = string.Empty;
            // Old notes go first, followed by a line break, unless they are empty.
            notes = string.IsNullOrEmpty(notes) ? "" : notes + "\r\n";
            if (sf_Binding == null)
            {
                return false;
            }

            try
            {
                // A null chat request skips the update and returns false.
                if (_UserObject != null)
                {
                    // create a new sf case object and fill up properties
                    sforce.sObject SFCase = new sforce.sObject();
                    SFCase.type = "Case";

                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    // Seven slots: the six case fields plus the Id element last.
                    System.Xml.XmlElement[] fields = new System.Xml.XmlElement[7];

                    fields[0] = xmlDoc.CreateElement("SuppliedName");
                    fields[0].InnerText = textBoxCaseName.Text.Trim();

                    fields[1] = xmlDoc.CreateElement("SuppliedCompany");
                    fields[1].InnerText = textBoxCaseCompany.Text.Trim();

                    fields[2] = xmlDoc.CreateElement("SuppliedEmail");
                    fields[2].InnerText = textBoxCaseEmail.Text.Trim();

                    fields[3] = xmlDoc.CreateElement("SuppliedPhone");
                    fields[3].InnerText = textBoxCasePhone.Text.Trim();

                    if (_MyAuthItem != null)
                    {
                        if (!string.IsNullOrEmpty(_MyAuthItem.Email))
                        {
                            fields[4] = xmlDoc.CreateElement("Description");
                            fields[4].InnerText = notes + "[" + _MyAuthItem.Email + "] said: " + textBoxCaseOpNotes.Text.Trim();
                        }
                        else
                        {
                            fields[4] = xmlDoc.CreateElement("Description");
                            // Without an operator email the old notes, a line break and the new
                            // notes are joined directly.
                            fields[4].InnerText = notes + textBoxCaseOpNotes.Text.Trim();
                        }
                    }
                    else
                    {
                        fields[4] = xmlDoc.CreateElement("Description");
                        fields[4].InnerText = notes + textBoxCaseOpNotes.Text.Trim();
                    }

                    fields[5] = xmlDoc.CreateElement("Origin");
                    // Origin is rewritten with this chat's website ID, as in the other case save
                    // paths.
                    fields[5].InnerText = ((CSAPIOBJRef.APIObjects.oChatRequest)_UserObject).WebsiteID.ToString();


                    fields[6] = xmlDoc.CreateElement("Id");
                    fields[6].InnerText = sf_caseID.Trim();


                    SFCase.Any = fields;

                    sforce.sObject[] updateLeads = new sforce.sObject[1];
                    updateLeads[0] = SFCase;

                    // Update the record in the sObject
                    sforce.SaveResult[] saveResults = sf_Binding.update(updateLeads);

                    for (int j = 0; j < saveResults.Length; j++)
                    {
                        if (saveResults[j].success)
                        {
                            MessageBox.Show("The case was updated successfully");

                            update_result = true;
                        }
                        else
                        {
                            for (int k = 0; k < saveResults[j].errors.Length; k++)
                            {
                                sforce.Error err = saveResults[j].errors[k];
                            }
                            update_result = false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                update_result = false;
            }

            // add task for the case
            try
            {
                // The task is added only after a successful update, in a separate try, so a task
                // failure leaves update_result as it is.
                if (update_result)
                {
                    string task_desc = Get_Chat_Transcript() + visitor_details;
                    Create_Task(false, visitor_question, sf_caseID, task_desc);
                }
            }
            catch (System.Exception ex)
            {

            }

            return update_result;
        }
        
        /// <summary>
        /// Fills matching_leads and matching_cases for the visitor and loads each match's tasks.
        /// Returns true only when at least one lead or case survived. Any exception yields false.
        /// </summary>
        public bool CheckVisitorInSf(string v_email, string v_fname, string v_lname)
        {
            // visitor_found is the result; lead_found and case_found record whether each list
            // survived loading its tasks.
            bool visitor_found = false;
            bool lead_found = false;
            bool case_found = false;
            // The trims below need non-null arguments; reset_control passes the visitor fields,
            // which this class keeps non-null.
            try
            {
                // With no email and no name there is nothing to search with, and no login is made.
                if (string.IsNullOrEmpty(v_email.Trim()) && string.IsNullOrEmpty(v_fname.Trim()) && string.IsNullOrEmpty(v_lname.Trim()))
                {
                    return false;
                }

                // check if there is any match
                string username = "";
                string password = "";
                string securitytoken = "";

                // A null auth item, or a blank username or password, returns false with no login.
                if (_MyAuthItem != null)
                {
                    if (!string.IsNullOrEmpty(_MyAuthItem.SalesForceUsername.Trim()) && !string.IsNullOrEmpty(_MyAuthItem.SalesForcePassword.Trim()))
                    {
                        username = _MyAuthItem.SalesForceUsername.Trim();
                        password = _MyAuthItem.SalesForcePassword.Trim();
                        if (!string.IsNullOrEmpty(_MyAuthItem.SalesForceSecurityToken.Trim()))
                        {
                            securitytoken = _MyAuthItem.SalesForceSecurityToken.Trim();
                            password += securitytoken;
                        }

                        // One login serves both searches and every task query. The Logout at the
                        // end closes that session, so each later save logs in again.
                        if (login(username, password))
                        {
                            //Check for previous lead
                            string websiteID = string.Empty;
                            // Without a chat request the website ID stays empty, and the searches
                            // then ask for an empty LeadSource or Origin.
                            if (_UserObject != null)
                            {
                                websiteID = ((CSAPIOBJRef.APIObjects.oChatRequest)_UserObject).WebsiteID.ToString();
                            }

                            // Both searches share the one session, and each sets its selection
                            // index back to -1 before querying.
                            matching_leads = Set_Matching_Leads(v_email.Trim(), v_fname.Trim(), v_lname.Trim(), websiteID);
                            matching_cases = Set_Matching_Cases(v_email.Trim(), v_fname.Trim(), v_lname.Trim(), websiteID);
                            
                            // Each list is null when its query failed or found nothing.
                            if (matching_leads == null && matching_cases == null)
                            {
                                visitor_found = false;
                            }
                            else
                            {
                                // Tasks are loaded lead by lead; a null entry empties the list
                                // just as a failed task query does.
                                if (matching_leads != null && matching_leads.Count > 0)
                                {
                                    foreach (Sf_Lead fLead in matching_leads)
                                    {
                                        if (fLead != null)
                                        {
                                            // A lead whose tasks cannot be read empties the whole
                                            // lead list, not just that entry. lead_found then
                                            // stays false and the matching leads tab is not shown.
                                            if (!Set_Lead_Tasks(fLead))
                                            {
                                                lead_found = false;
                                                matching_leads.Clear();
                                                break;
                                            }
                                            else
                                            {
                                                lead_found = true;
                                            }
                                        }
                                        else
                                        {
                                            lead_found = false;
                                            matching_leads.Clear();
                                            break;
                                        }
                                    }
                                }

                                // Cases are handled separately from leads, so a lead failure does
                                // not keep the matching cases tab from showing.
                                if (matching_cases != null && matching_cases.Count > 0)
                                {
                                    foreach (Sf_Case fcase in matching_cases)
                                    {
                                        if (fcase != null)
                                        {
                                            // A case whose tasks cannot be read empties the whole
                                            // case list. case_found then stays false and the
                                            // matching cases tab is not shown.
                                            if (!Set_Case_Tasks(fcase))
                                            {
                                                case_found = false;
                                                matching_cases.Clear();
                                                break;
                                            }
                                            else
                                            {
                                                case_found = true;
                                            }
                                        }
                                        else
                                        {
                                            case_found = false;
                                            matching_cases.Clear();
                                            break;
                                        }
                                    }
                                }

                                //See if ok
                                if (lead_found || case_found)
                                {
                                    visitor_found = true;
                                }
                            }
                            // Runs whenever login succeeded, including when no match was found.
                            Logout();
                        }
                        else
                        {
                            visitor_found = false;
                        }
                    }
                    else
                    {
                        visitor_found = false;
                    }
                }
                else
                {
                    visitor_found = false;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception, including one from a search or a task load, returns false; the
                // lists keep whatever was assigned to them before it.
                visitor_found = false;
            }

            return visitor_found;
        }
        
        /// <summary>
        /// Queries the leads that share the visitor's email and website ID. It first sets
        /// selected_lead_index back to -1, because the old index would otherwise point into a list
        /// that is about to be replaced. It needs the session opened by login and uses sf_Binding
        /// without a null check.
        /// </summary>
        public ArrayList Set_Matching_Leads(string v_email, string v_fname, string v_lname, string v_leadSource)
        {
            //Reset the leads
            selected_lead_index = -1;

            //Get leads
            if (string.IsNullOrEmpty(v_email.Trim()) && string.IsNullOrEmpty(v_fname.Trim()) && string.IsNullOrEmpty(v_lname.Trim()))
            {
                // Callers treat this null the same as no matches.
                return null;
            }

            // Stays null until the query reports at least one record, so null means either no
            // match or a failure.
            ArrayList matchingLeads = null;
            string query_email = string.Empty,
                    query_fname = string.Empty,
                    query_lname = string.Empty,
                    query_ws = string.Empty;

            try
            {
                /*
                * Matching is done by email and lead source.
                */

                if (!string.IsNullOrEmpty(v_email.Trim()))
                {
                    query_email = v_email.Trim();
                }

                if (!string.IsNullOrEmpty(v_fname.Trim()))
                {
                    query_fname = v_fname.Trim();
                }

                if (!string.IsNullOrEmpty(v_lname.Trim()))
                {
                    query_lname = v_lname.Trim();
                }

                // v_leadSource is used untrimmed; an empty value leaves query_ws empty and the
                // filter then asks for LeadSource=''.
                if (!string.IsNullOrEmpty(v_leadSource))
                {
                    query_ws = v_leadSource;
                }

                sforce.QueryResult QResult = null;
                sf_Binding.QueryOptionsValue = new sforce.QueryOptions();

                // First and last name are collected above, but only the email goes into the
                // filter. Without an email the method returns null before any query is sent.
                String SOQL = "select ID, FirstName, LastName, Company, Title, Website, Street, City, State, Country, PostalCode, Email, Phone, Description, LeadSource from Lead ";
                // add from Email matching
                if (query_email.Length > 0)
                {
                    // A lead matches only when both conditions hold: its Email equals the
                    // visitor's and its LeadSource equals the website ID. The create and update
                    // paths write the website ID into LeadSource, so a lead saved from this panel
                    // is found again only for chats from the same website.
                    SOQL += " where (Email='" + EscapeSoql(query_email) + "') AND (LeadSource='" + EscapeSoql(query_ws) + "')";
                }
                else
                {
                    return null;
                }

                // Make the query call and get the query results
                QResult = sf_Binding.query(SOQL);

                // A null result is treated like no match.
                if (QResult == null)
                {
                    return null;
                }

                int size = QResult.size;
                if (size > 0)
                {
                    // The list is created only after records are reported, so this method never
                    // returns an empty list from a successful query.
                    matchingLeads = new ArrayList();
                }
                else
                {
                    // No matches returns null, not an empty list. CheckVisitorInSf and
                    // reset_control test for both.
                    return null;
                }

                bool done = true;
                // The loop keeps reading while done is true, and done turns false once the server
                // reports the last batch. Each queryMore call replaces QResult with the next
                // batch, and the inner loop walks only the records of the current batch.
                while (done && QResult != null)
                {
                    for (int i = 0; i < QResult.size; ++i)
                    {
                        //Get a matching lead
                        sforce.sObject lead = QResult.records[i];

                        // The indexes follow the column order of the select list above: Any[0] is
                        // ID, Any[1] FirstName, and so on through Any[14] LeadSource. Adding,
                        // removing or reordering a column in the query shifts every value after
                        // it, so the query text and these indexes must change together.
                        string Lead_id = lead.Any[0].InnerText.Trim(),
                                Lead_Fname = lead.Any[1].InnerText.Trim(),
                                Lead_Lname = lead.Any[2].InnerText.Trim(),
                                Lead_Company = lead.Any[3].InnerText.Trim(),
                                Lead_Title = lead.Any[4].InnerText.Trim(),
                                Lead_Website = lead.Any[5].InnerText.Trim(),
                                Lead_Street = lead.Any[6].InnerText.Trim(),
                                Lead_City = lead.Any[7].InnerText.Trim(),
                                Lead_State = lead.Any[8].InnerText.Trim(),
                                Lead_Country = lead.Any[9].InnerText.Trim(),
                                Lead_PostalCode = lead.Any[10].InnerText.Trim(),
                                Lead_Email = lead.Any[11].InnerText.Trim(),
                                Lead_Phone = lead.Any[12].InnerText.Trim(),
                                Lead_opNotes = lead.Any[13].InnerText.Trim(),
                                Lead_LeadSource = lead.Any[14].InnerText.Trim();

                        //Add this lead to the list
                        Sf_Lead SfLead = new Sf_Lead(Lead_id, Lead_Fname, Lead_Lname,
                                                            Lead_Company, Lead_Title, Lead_Website,
                                                            Lead_Street, Lead_City, Lead_State,
                                                            Lead_Country, Lead_PostalCode,
                                                            Lead_Email, Lead_Phone, Lead_opNotes, Lead_LeadSource);

                        // Leads are kept in the order the server returns them, and the radio
                        // buttons on the matching tab use these positions as their indexes.
                        matchingLeads.Add(SfLead);
                        SfLead = null;
                    }
                    if (QResult.done)
                    {
                        done = false;
                    }
                    else
                    {
                        // queryMore takes the locator of the current batch and returns the next
                        // one.
                        QResult = sf_Binding.queryMore(QResult.queryLocator);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A failure on any batch, including a later one, discards the records already
                // read. The caller sees either every match or none.
                if (matchingLeads != null)
                {
                    matchingLeads.Clear();
                }
                matchingLeads = null;
            }

            // Returns null, or a list holding at least one Sf_Lead.
            return matchingLeads;
        }

        /// <summary>
        /// Case counterpart of Set_Matching_Leads. The local matching_cases hides the field of the
        /// same name; CheckVisitorInSf stores the returned list into the field.
        /// </summary>
        public ArrayList Set_Matching_Cases(string v_email, string v_fname, string v_lname, string v_origin)
        {
            //Reset the cases
            selected_case_index = -1;

            //Get cases
            if (string.IsNullOrEmpty(v_email.Trim()) && string.IsNullOrEmpty(v_fname.Trim()) && string.IsNullOrEmpty(v_lname.Trim()))
            {
                // Same early exit as for leads: with no email and no name the result is null.
                return null;
            }

            // Stays null unless the query reports at least one case.
            ArrayList matching_cases = null;
            string query_email = string.Empty,
                    query_fname = string.Empty,
                    query_lname = string.Empty,
                    query_or = string.Empty;

            try
            {
                /*
                * Fields to check to see if the person is a duplicate:
                * 1) SuppliedEmail for email
                * 2) Origin for origin
                */

                if (!string.IsNullOrEmpty(v_email.Trim()))
                {
                    query_email = v_email.Trim();
                }

                if (!string.IsNullOrEmpty(v_fname.Trim()))
                {
                    query_fname = v_fname.Trim();
                }

                if (!string.IsNullOrEmpty(v_lname.Trim()))
                {
                    query_lname = v_lname.Trim();
                }

                // v_origin is used as given; an empty value makes the filter ask for Origin=''.
                if (!string.IsNullOrEmpty(v_origin))
                {
                    query_or = v_origin;
                }

                sforce.QueryResult QResult = null;
                // sf_Binding must hold a logged-in session; there is no null check here.
                sf_Binding.QueryOptionsValue = new sforce.QueryOptions();

                String SOQL = "select Id, SuppliedName, SuppliedCompany, SuppliedEmail, SuppliedPhone, Description, Origin from Case ";
                // add from Email matching
                if (query_email.Length > 0)
                {
                    // A case matches only when SuppliedEmail equals the visitor's email and Origin
                    // equals the website ID. That is the same value the create and update paths
                    // write into Origin.
                    SOQL += " where (SuppliedEmail='" + EscapeSoql(query_email) + "') AND (Origin='" + EscapeSoql(query_or) + "')";
                }
                else
                {
                    // Without an email no case query is sent, even when a name is known.
                    return null;
                }

                // Make the query call and get the query results
                QResult = sf_Binding.query(SOQL);

                // A null result counts as no match.
                if (QResult == null)
                {
                    return null;
                }

                int size = QResult.size;
                if (size > 0)
                {
                    matching_cases = new ArrayList();
                }
                else
                {
                    // No cases returns null rather than an empty list.
                    return null;
                }

                bool done = true;
                // Batches are read until the server marks the result done, with queryMore
                // supplying the next one.
                while (done && QResult != null)
                {
                    for (int i = 0; i < QResult.size; ++i)
                    {
                        //Get a matching case
                        sforce.sObject SFCase = QResult.records[i];

                        // Positions follow the select list: 0 Id, 1 SuppliedName, 2
                        // SuppliedCompany, 3 SuppliedEmail, 4 SuppliedPhone, 5 Description, 6
                        // Origin. Keep this in step with the query text.
                        string Case_id = SFCase.Any[0].InnerText.Trim(),
                                Case_SuppName = SFCase.Any[1].InnerText.Trim(),
                                Case_SuppCompany = SFCase.Any[2].InnerText.Trim(),
                                Case_SuppEmail = SFCase.Any[3].InnerText.Trim(),
                                Case_SurrPhone = SFCase.Any[4].InnerText.Trim(),
                                Case_opNotes = SFCase.Any[5].InnerText.Trim(),
                                Case_Origin = SFCase.Any[6].InnerText.Trim();
                        
                        //Add this case to the list
                        Sf_Case sf_case = new Sf_Case(Case_id, Case_SuppName, Case_SuppCompany, Case_SuppEmail, Case_SurrPhone, Case_opNotes, Case_Origin);

                        // Cases keep the server's order, which the Crb_ button indexes follow.
                        matching_cases.Add(sf_case);
                        sf_case = null;
                    }
                    if (QResult.done)
                    {
                        done = false;
                    }
                    else
                    {
                        QResult = sf_Binding.queryMore(QResult.queryLocator);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A failure on any batch drops the cases already read, so the caller gets all of
                // them or none.
                if (matching_cases != null)
                {
                    matching_cases.Clear();
                }
                matching_cases = null;
            }

            return matching_cases;
        }

        /// <summary>
        /// Loads the tasks linked to one lead into its lead_tasklist, newest first. It returns
        /// false for a null lead, a missing binding, a lead without an id, a null query result or
        /// an exception, and true with an empty list for a lead with no tasks. CheckVisitorInSf
        /// calls it for every matching lead while its session is open.
        /// </summary>
        public bool Set_Lead_Tasks(Sf_Lead ipLead)
        {
            // Set true only after the last batch has been read.
            bool lead_set_status = false;
            if (ipLead == null || sf_Binding == null)
            {
                return false;
            }

            // A lead without an id cannot be linked to tasks; its list is left as it was.
            if (string.IsNullOrEmpty(ipLead.id))
            {
                return false;
            }

            try
            {
                // Query for the task
                sforce.QueryResult QResult = null;

                sf_Binding.QueryOptionsValue = new sforce.QueryOptions();

                string SOQL = "select ID, Subject, Description from Task  ";

                // Tasks hang off a lead through WhoId, which is what Create_Task writes for leads.
                SOQL += " where WhoId='" + EscapeSoql(ipLead.id) + "' ";

                // Newest first. populate_lead_fields appends in this order and stops at the text
                // box limit, so the oldest tasks are the ones left out.
                SOQL += " order by CreatedDate desc";

                // Make the query call and get the query results
                QResult = sf_Binding.query(SOQL);

                if (QResult == null)
                {
                    // A null result returns false before lead_tasklist is replaced, so the lead
                    // keeps any earlier list.
                    return false;
                }

                //init list
                ipLead.lead_tasklist = new ArrayList();

                // The list is created before this check so that a lead with no tasks still has an
                // empty, non-null list for populate_lead_fields to walk. Zero tasks counts as
                // success.
                int size = QResult.size;
                if (size <= 0)
                {
                    return true; //it's ok for not having any task set.
                }

                bool done = true;
                // Batches are walked as in Set_Matching_Leads, with queryMore until the result is
                // done.
                while (done && QResult != null)
                {
                    for (int i = 0; i < QResult.size; ++i)
                    {
                        //Get a task
                        sforce.sObject Task = QResult.records[i];

                        // Any[0], Any[1] and Any[2] map to ID, Subject and Description in the
                        // select list. The owning lead's id comes from the argument, not from the
                        // task record.
                        string Lead_id = ipLead.id.Trim(),
                            Task_id = Task.Any[0].InnerText.Trim(),
                            Task_Subject = Task.Any[1].InnerText.Trim(),
                            Task_Description = Task.Any[2].InnerText.Trim();

                        //Add this task to the list
                        Sf_Task leadTask = new Sf_Task(Lead_id, Task_id, Task_Subject, Task_Description);
                        // Tasks are stored in query order, newest first.
                        ipLead.lead_tasklist.Add(leadTask);
                        leadTask = null;
                    }
                    if (QResult.done)
                    {
                        done = false;
                    }
                    else
                    {
                        QResult = sf_Binding.queryMore(QResult.queryLocator);
                    }
                }
                // Reached only after the final batch.
                lead_set_status = true;
            }
            catch (System.Exception ex)
            {
                // Tasks read before the failure are dropped, so the lead carries either all its
                // tasks or none.
                ipLead.lead_tasklist.Clear();
                lead_set_status = false;
            }

            return lead_set_status;
        }

        /// <summary>
        /// Case counterpart of Set_Lead_Tasks: loads the tasks linked through WhatId into
        /// case_tasklist, newest first, with the same results for null, empty and failing input.
        /// </summary>
        public bool Set_Case_Tasks(Sf_Case ipCase)
        {
            bool case_set_status = false;
            if (ipCase == null || sf_Binding == null)
            {
                return false;
            }

            // A case without an id returns false and leaves its list as it was.
            if (string.IsNullOrEmpty(ipCase.id))
            {
                return false;
            }

            try
            {
                // Query for the task
                sforce.QueryResult QResult = null;

                sf_Binding.QueryOptionsValue = new sforce.QueryOptions();

                string SOQL = "select ID, Subject, Description from Task  ";

                // Tasks hang off a case through WhatId, which is what Create_Task writes for
                // cases.
                SOQL += " where WhatId='" + EscapeSoql(ipCase.id) + "' ";

                // Newest first, so populate_case_fields leaves out the oldest tasks once its box
                // fills.
                SOQL += " order by CreatedDate desc";

                // Make the query call and get the query results
                QResult = sf_Binding.query(SOQL);

                if (QResult == null)
                {
                    // A null result returns false before case_tasklist is replaced.
                    return false;
                }

                //init list
                ipCase.case_tasklist = new ArrayList();

                // As for leads, the empty list is already in place, and zero tasks counts as
                // success.
                int size = QResult.size;
                if (size <= 0)
                {
                    return true; //it's ok for not having any task set.
                }

                bool done = true;
                // Batches are read until the server reports done.
                while (done && QResult != null)
                {
                    for (int i = 0; i < QResult.size; ++i)
                    {
                        //Get a task
                        sforce.sObject Task = QResult.records[i];

                        // Same column mapping as for lead tasks. The case id comes from the
                        // argument.
                        string Case_id = ipCase.id.Trim(),
                            Task_id = Task.Any[0].InnerText.Trim(),
                            Task_Subject = Task.Any[1].InnerText.Trim(),
                            Task_Description = Task.Any[2].InnerText.Trim();

                        //Add this task to the list
                        Sf_Task caseTask = new Sf_Task(Case_id, Task_id, Task_Subject, Task_Description);
                        ipCase.case_tasklist.Add(caseTask);
                        caseTask = null;
                    }
                    if (QResult.done)
                    {
                        done = false;
                    }
                    else
                    {
                        QResult = sf_Binding.queryMore(QResult.queryLocator);
                    }
                }
                // Set only after the final batch has been read.
                case_set_status = true;
            }
            catch (System.Exception ex)
            {
                // As for leads, a partly read list is discarded.
                ipCase.case_tasklist.Clear();
                case_set_status = false;
            }

            return case_set_status;
        }

        /// <summary>
        /// Returns false when there is no binding or the call fails. Callers ignore the result.
        /// </summary>
        private bool Logout()
        {
            // Starts false; only a completed logout call sets it to true.
            bool result = false;
            try
            {
                if (sf_Binding == null)
                {
                    return false;
                }

                // Ends the session held by sf_Binding. The binding object stays, and the next
                // operation calls login, which replaces it.
                sf_Binding.logout();
                result = true;
            }
            catch (System.Exception ex)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Returns true only when every Lead Info box passes. The length checks count the untrimmed
        /// text, so a box holding one space passes here and is saved empty after the Trim in the
        /// save methods.
        /// </summary>
        private bool validate_Lead_Input()
        {
            // Checks run in screen order and stop at the first failure, which gets the message and
            // the focus.
            if (textBoxFirstName.Text.Length <= 0)
            {
                System.Windows.Forms.MessageBox.Show("Please enter a first name");
                textBoxFirstName.Focus();
                return false;
            }

            if (textBoxLastName.Text.Length <= 0)
            {
                System.Windows.Forms.MessageBox.Show("Please enter a last name");
                textBoxLastName.Focus();
                return false;
            }

            if (textBoxCompany.Text.Length <= 0)
            {
                System.Windows.Forms.MessageBox.Show("Please enter a company name");
                textBoxCompany.Focus();
                return false;
            }

            if (textBoxTitle.Text.Length <= 0)
            {
                System.Windows.Forms.MessageBox.Show("Please enter a title");
                textBoxTitle.Focus();
                return false;
            }

            if (textBoxWebsite.Text.Length <= 0)
            {
                System.Windows.Forms.MessageBox.Show("Please enter a website");
                textBoxWebsite.Focus();
                return false;
            }

            // The pattern is not anchored, so it passes if it occurs anywhere in the text.
            // "555-123-4567", "(555) 123-4567" and "1234567" all match.
            string strValidate = "(((\\(\\d{3}\\))|(\\d{3}))(([- ])?))?\\d{3}([- ])?\\d{4}";
            // Text with fewer than seven digits in a row, such as "555-12", fails the local
            // pattern; the placeholder "123-123-1234" passes it.
            if (!Regex.IsMatch(textBoxPhone.Text, strValidate))
            {
                // check for international phone number format
                strValidate = @"\+?\d{10,14}";
                if (!Regex.IsMatch(textBoxPhone.Text, strValidate))
                {
                    System.Windows.Forms.MessageBox.Show("Please enter a valid phone number");
                    textBoxPhone.Focus();
                    return false;
                }
            }

            // Globals.IsEmail judges the format of the untrimmed text.
            if (!Globals.IsEmail(textBoxEmail.Text))
            {
                System.Windows.Forms.MessageBox.Show("Please enter a valid email addresss");
                textBoxEmail.Focus();
                return false;
            }

            if (textBoxStreet.Text.Length <= 0)
            {
                System.Windows.Forms.MessageBox.Show("Please enter a street address");
                textBoxStreet.Focus();
                return false;
            }

            if (textBoxCity.Text.Length <= 0)
            {
                System.Windows.Forms.MessageBox.Show("Please enter a city name");
                textBoxCity.Focus();
                return false;
            }

            // Letters only, anchored at both ends: "NY" passes, while "New York" and an empty box
            // fail.
            strValidate = "^[a-zA-Z][a-zA-Z]*$";
            if (!Regex.IsMatch(textBoxState.Text, strValidate))
            {
                System.Windows.Forms.MessageBox.Show("Please enter a state name");
                textBoxState.Focus();
                return false;
            }

            // Same letters-only rule for the country: "USA" passes, while "United States" fails on
            // the space.
            strValidate = "^[a-zA-Z][a-zA-Z]*$";
            if (!Regex.IsMatch(textBoxCountry.Text, strValidate))
            {
                System.Windows.Forms.MessageBox.Show("Please enter a country name");
                textBoxCountry.Focus();
                return false;
            }

            // Any single character satisfies the postal code check; digits are not required.
            if (textBoxPostalCode.Text.Length <= 0)
            {
                System.Windows.Forms.MessageBox.Show("Please enter a postal code");
                textBoxPostalCode.Focus();
                return false;
            }

            // Operator notes are required; one character is enough, and the box holds at most 300.
            if (textBoxOpNotes.Text.Length <= 0)
            {
                System.Windows.Forms.MessageBox.Show("Please enter operator notes");
                textBoxOpNotes.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Name, company, phone, email and notes are checked in that order. The phone patterns are
        /// the same as for leads.
        /// </summary>
        private bool validate_Case_Input()
        {
            if (textBoxCaseName.Text.Length <= 0)
            {
                System.Windows.Forms.MessageBox.Show("Please enter a name");
                textBoxCaseName.Focus();
                return false;
            }

            if (textBoxCaseCompany.Text.Length <= 0)
            {
                System.Windows.Forms.MessageBox.Show("Please enter a company name");
                textBoxCaseCompany.Focus();
                return false;
            }


            // The local pattern is tried first and the international one only if it fails; "(555)
            // 123-4567" passes the first.
            string strValidate = "(((\\(\\d{3}\\))|(\\d{3}))(([- ])?))?\\d{3}([- ])?\\d{4}";
            if (!Regex.IsMatch(textBoxCasePhone.Text, strValidate))
            {
                // check for international phone number format
                strValidate = @"\+?\d{10,14}";
                if (!Regex.IsMatch(textBoxCasePhone.Text, strValidate))
                {
                    System.Windows.Forms.MessageBox.Show("Please enter a valid phone number");
                    textBoxCasePhone.Focus();
                    return false;
                }
            }

            // Globals.IsEmail judges the untrimmed text, as for leads.
            if (!Globals.IsEmail(textBoxCaseEmail.Text))
            {
                System.Windows.Forms.MessageBox.Show("Please enter a valid email addresss");
                textBoxCaseEmail.Focus();
                return false;
            }

            // Notes are required; any non-empty text passes.
            if (textBoxCaseOpNotes.Text.Length <= 0)
            {
                System.Windows.Forms.MessageBox.Show("Please enter operator notes");
                textBoxCaseOpNotes.Focus();
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Runs on Load and after every successful save. It searches the CRM again, so a record
        /// just saved appears as a match, and it resets all fields to the visitor's values.
        /// CheckVisitorInSf must run first, because the tab code below reads the lists it fills.
        /// </summary>
        public void reset_control()
        {
            //Check if visitor already exist in sf
            //Check all of the pages and then display
            VisitorInSf = CheckVisitorInSf(visitor_email, visitor_fname, visitor_lname);

            //Initial tab handling
            bool show_matching_leads_tab = false;
            // The two flags record which matching tabs got content, so the hide steps below run
            // only for tabs left empty.
            bool show_matching_cases_tab = false;

            // The tabs are filled only when at least one list survived; otherwise both are hidden
            // below.
            if (VisitorInSf)
            {
                // Populate Matching Leads
                if (matching_leads != null && matching_leads.Count > 0)
                {
                    this.tabItemMatchingLeads.Visible = true;
                    // With lead matches, the matching leads tab is selected. The matching cases
                    // tab is shown but not selected.
                    this.tabControlSalesforce.SelectedTab = this.tabItemMatchingLeads;
                    // populate_matching_leads_tab rebuilds the radio buttons and sets
                    // selected_lead_index to -1, so a save right after a reset creates a new lead
                    // unless the operator picks one.
                    populate_matching_leads_tab();
                    show_matching_leads_tab = true;
                }

                // Populate Matching Cases
                if (matching_cases != null && matching_cases.Count > 0)
                {
                    this.tabItemMatchingCases.Visible = true;
                    // The case tab is rebuilt the same way, with selected_case_index back at -1.
                    populate_matching_cases_tab();
                    show_matching_cases_tab = true;
                }
            }

            if (!show_matching_leads_tab)
            {
                this.tabItemMatchingLeads.Visible = false;
                // Without lead matches the Lead Info tab is selected, even when case matches
                // exist.
                this.tabControlSalesforce.SelectedTab = this.tabItemLeadInfo;
            }

            if (!show_matching_cases_tab)
            {
                this.tabItemMatchingCases.Visible = false;
            }

            // Populate other fields from basic info
            // Lead Info Tab
            clear_lead_fields();
            // Both forms go back to placeholders before the visitor's values are copied in, so
            // edits from before a save are discarded.
            clear_case_fields();

            // Setting Text from code is not limited by MaxLength, so values are cut here: a
            // 50-character first name keeps 40. The cut is stored back into visitor_fname, so
            // later resets use the shorter value.
            if (visitor_fname.Length > this.textBoxFirstName.MaxLength)
            {
                visitor_fname = visitor_fname.Remove(this.textBoxFirstName.MaxLength);
            }
            this.textBoxFirstName.Text = visitor_fname;


            if (visitor_lname.Length > this.textBoxLastName.MaxLength)
            {
                // Same cut for the last name, at the box's 80 characters.
                visitor_lname = visitor_lname.Remove(this.textBoxLastName.MaxLength);
            }
            this.textBoxLastName.Text = visitor_lname;

            if (visitor_email.Length > this.textBoxEmail.MaxLength)
            {
                // The email is cut to the lead box's 80 characters and the shorter value is kept.
                visitor_email = visitor_email.Remove(this.textBoxEmail.MaxLength);
            }
            this.textBoxEmail.Text = visitor_email;

            // Case Info Tab
            string guestname = visitor_fname + visitor_lname;
            // The case name is built from the already shortened first and last name and then cut
            // to the case box's 80 characters.
            if (guestname.Length > textBoxCaseName.MaxLength)
            {
                guestname = guestname.Remove(textBoxCaseName.MaxLength);
            }
            textBoxCaseName.Text = guestname;

            // The email was already cut to the lead box's 80 characters. The case box also allows
            // 80, so this cut changes nothing while the two limits match.
            if (visitor_email.Length > this.textBoxCaseEmail.MaxLength)
            {
                visitor_email = visitor_email.Remove(textBoxCaseEmail.MaxLength);
            }
            this.textBoxCaseEmail.Text = visitor_email;

            // Leaves the cursor in the first-name box, as tabControlSalesforce_Click does.
            this.textBoxFirstName.Focus();
        }

        /// <summary>
        /// Returns the conversation text of the web chat whose Guest_User_ID matches this panel's
        /// chat, compared after trimming and ignoring case. The first match ends the search.
        /// Returns empty when no chat matches or the matching chat has no text.
        /// </summary>
        public string Get_Chat_Transcript()
        {
            // Stays empty unless a matching chat with text is found.
            string page_transcript = string.Empty;

            // _ConversationControls must be non-null here. The callers run this inside try blocks,
            // so a throw there only skips the task.
            foreach (object objIndex in _ConversationControls)
            {
                // GetType equality checks only exact ctrlWebChat instances; subclasses are not
                // considered.
                if (objIndex != null && objIndex.GetType() == typeof(SyraLin.UserControls.Conversation_Controls.ctrlWebChat))
                {
                    if (((SyraLin.UserControls.Conversation_Controls.ctrlWebChat)objIndex).UserObject != null && ((CSAPIOBJRef.APIObjects.oChatRequest)_UserObject) != null)
                    {
                        // Both Guest_User_ID values must be non-empty after trimming, so two chats
                        // without an id never match each other.
                        if (!string.IsNullOrEmpty(((CSAPIOBJRef.APIObjects.oChatRequest)((SyraLin.UserControls.Conversation_Controls.ctrlWebChat)objIndex).UserObject).Guest_User_ID.Trim()) && !string.IsNullOrEmpty(((CSAPIOBJRef.APIObjects.oChatRequest)_UserObject).Guest_User_ID.Trim()))
                        {
                            // Passing true makes the comparison ignore case: "ABC" and "abc"
                            // match.
                            if (string.Compare(((CSAPIOBJRef.APIObjects.oChatRequest)((SyraLin.UserControls.Conversation_Controls.ctrlWebChat)objIndex).UserObject).Guest_User_ID.Trim(), ((CSAPIOBJRef.APIObjects.oChatRequest)_UserObject).Guest_User_ID.Trim(), true) == 0)
                            {
                                if (!string.IsNullOrEmpty(((SyraLin.UserControls.Conversation_Controls.ctrlWebChat)objIndex)._ConversationText))
                                {
                                    page_transcript = ((SyraLin.UserControls.Conversation_Controls.ctrlWebChat)objIndex)._ConversationText.Trim();
                                    // Bare \n line endings become \r\n.
                                    page_transcript = page_transcript.Replace("\n", "\r\n");
                                }
                                break;
                            }
                        }
                    }
                }
            }
            return page_transcript;
        }

        /// <summary>
        /// Fills the lead fields and the logged calls from a matching lead.
        /// </summary>
        /// <param name="ipLead"></param>
        private void populate_lead_fields(Sf_Lead ipLead)
        {
            if (ipLead == null)
            {
                return;
            }

            //populate
            this.textBoxFirstName.Text = ipLead.fname;
            // Text set from code is not limited by MaxLength, so stored values longer than a box's
            // limit are shown in full.
            this.textBoxLastName.Text = ipLead.lname;
            this.textBoxCompany.Text = ipLead.company;
            this.textBoxTitle.Text = ipLead.title;
            this.textBoxWebsite.Text = ipLead.website;
            this.textBoxStreet.Text = ipLead.street;
            this.textBoxCity.Text = ipLead.city;
            this.textBoxState.Text = ipLead.state;
            this.textBoxCountry.Text = ipLead.country;
            this.textBoxPostalCode.Text = ipLead.postalcode;
            this.textBoxEmail.Text = ipLead.email;
            this.textBoxPhone.Text = ipLead.phone;
            // The lead's stored Description fills the notes box, so edits start from the stored
            // text.
            this.textBoxOpNotes.Text = ipLead.opNotes;

            //take care of the tasks
            string chat_transcript = string.Empty;
            // Each task adds "subject\r\ndescription\r\n\r\n". Adding stops at the first task that
            // would pass the box's 32000-character limit, and later tasks are skipped even if
            // shorter. With tasks of about 20000 and 15000 characters, only the first is shown.
            foreach (Sf_Task element in ipLead.lead_tasklist)
            {
                // Null tasks are skipped.
                if (element != null)
                {
                    string sub_chat_transcript = element.subject + "\r\n" + element.chathistory + "\r\n\r\n";
                    // A task whose subject and history are both blank yields only line breaks,
                    // which Trim removes, so it is left out.
                    if (!string.IsNullOrEmpty(sub_chat_transcript.Trim()))
                    {
                        string etp = chat_transcript + sub_chat_transcript;
                        // Worked number: 31990 characters so far plus a 20-character task gives
                        // 32010, over 32000, so adding stops here.
                        if (etp.Length > this.textBoxChatTranscript.MaxLength)
                        {
                            //reach default length do not attach any more
                            break;
                        }
                        chat_transcript = etp;
                    }
                }
            }
            // With no task text the box shows a fixed line instead of staying blank.
            if (!string.IsNullOrEmpty(chat_transcript))
            {
                this.textBoxChatTranscript.Text = chat_transcript;
            }
            else
            {
                this.textBoxChatTranscript.Text = "There are no calls logged for this lead.";
            }
        }

        /// <summary>
        /// Fills the case fields and the logged calls from a matching case.
        /// </summary>
        /// <param name="ipCase"></param>
        private void populate_case_fields(Sf_Case ipCase)
        {
            if (ipCase == null)
            {
                return;
            }

            //populate
            this.textBoxCaseName.Text = ipCase.supname;
            this.textBoxCaseCompany.Text = ipCase.supcompany;
            this.textBoxCaseEmail.Text = ipCase.supemail;
            this.textBoxCasePhone.Text = ipCase.supphone;
            // Case values are set from code too, so they are not cut to the box limits; the stored
            // Description fills the notes box.
            this.textBoxCaseOpNotes.Text = ipCase.opNotes;

            //take care of the tasks
            string chat_transcript = string.Empty;
            // Same rule as for leads, against the case transcript box's 32000-character limit.
            foreach (Sf_Task element in ipCase.case_tasklist)
            {
                if (element != null)
                {
                    string sub_chat_transcript = element.subject + "\r\n" + element.chathistory + "\r\n\r\n";
                    // A task that is blank apart from its line breaks is left out.
                    if (!string.IsNullOrEmpty(sub_chat_transcript.Trim()))
                    {
                        string etp = chat_transcript + sub_chat_transcript;
                        // The joined text is measured against the case transcript box's 32000
                        // characters.
                        if (etp.Length > this.textBoxCaseChatTranscript.MaxLength)
                        {
                            //reach default length do not attach any more
                            break;
                        }
                        chat_transcript = etp;
                    }
                }
            }
            if (!string.IsNullOrEmpty(chat_transcript))
            {
                this.textBoxCaseChatTranscript.Text = chat_transcript;
            }
            else
            {
                // With no task text the case calls box shows a fixed line.
                this.textBoxCaseChatTranscript.Text = "There are no calls logged for this case.";
            }
        }

        /// <summary>
        /// The placeholders are real text, not hints: they fill the boxes that validate_Lead_Input
        /// checks for length and pattern.
        /// </summary>
        private void clear_lead_fields()
        {
            // The names are emptied, not given placeholders; reset_control fills them from the
            // visitor and a picked lead from its record.
            this.textBoxFirstName.Clear();
            this.textBoxLastName.Clear();
            this.textBoxCompany.Text = "Your Company";
            this.textBoxTitle.Text = "Mr/Ms/Mrs";
            this.textBoxWebsite.Text = "www.YourDomain.com";
            this.textBoxStreet.Text = "Street1";
            this.textBoxCity.Text = "City";
            this.textBoxState.Text = "State";
            this.textBoxCountry.Text = "Country";
            this.textBoxPostalCode.Text = "12345";
            // reset_control replaces this placeholder with the visitor's email, but picking None
            // on the matching tab leaves it in place.
            this.textBoxEmail.Text = "name@domain.com";
            this.textBoxPhone.Text = "123-123-1234";
            this.textBoxOpNotes.Text = "Please enter your notes...";
            this.textBoxChatTranscript.Clear();
            this.textBoxChatTranscript.Text = "There are no calls logged for this lead.";
        }

        /// <summary>
        /// Resets the Case Info boxes: the name is emptied, the other boxes get placeholders, and
        /// the calls box gets its no-calls text.
        /// </summary>
        private void clear_case_fields()
        {
            this.textBoxCaseName.Clear();
            this.textBoxCaseCompany.Text = "Your Company";
            this.textBoxCaseEmail.Text = "name@domain.com";
            this.textBoxCasePhone.Text = "123-123-1234";
            this.textBoxCaseOpNotes.Text = "Please enter your notes...";
            this.textBoxCaseChatTranscript.Clear();
            this.textBoxCaseChatTranscript.Text = "There are no calls logged for this lead.";
        }

        /// <summary>
        /// Fills the matching leads tab with one radio button per lead plus "None"
        /// </summary>
        private void populate_matching_leads_tab()
        {
            //Get the list
            if (matching_leads == null)
            {
                return;
            }

            // The table is rebuilt from scratch on each call. Clearing it drops the previous
            // buttons along with the handlers attached to them.
            int TotalLeadsNum = matching_leads.Count;
            if (TotalLeadsNum < 1)
            {
                return;
            }

            //Redim the radio buttons to N options
            this.tableLayoutPanelMatchingLeads.Controls.Clear();

            // There is one slot more than there are leads; the last index holds the "None" choice.
            // Button names carry the list index after the underscore, "Lrb_0" to "Lrb_{N-1}" plus
            // "Lrb_-1", and Lrb_CheckedChanged parses that back into selected_lead_index.
            r = new RadioButton[TotalLeadsNum + 1];
            for (int k = 0; k < TotalLeadsNum; k++)
            {
                // Buttons are anchored right and labels left, so each pair meets at the column
                // border.
                this.r[k] = new RadioButton();
                this.r[k].Name = "Lrb_" + k;
                this.r[k].Anchor = System.Windows.Forms.AnchorStyles.Right;
                this.r[k].AutoSize = true;
                this.r[k].Checked = false;
            }
            r[TotalLeadsNum] = new RadioButton();
            r[TotalLeadsNum].Name = "Lrb_-1";
            r[TotalLeadsNum].Anchor = System.Windows.Forms.AnchorStyles.Right;
            r[TotalLeadsNum].AutoSize = true;
            r[TotalLeadsNum].Checked = false;

            // The labels follow the buttons: l[k] describes matching_leads[k], and the last label
            // reads None.
            l = new Label[TotalLeadsNum + 1];

            int counter = 0;
            foreach (object objData in matching_leads)
            {
                l[counter] = new Label();
                l[counter].Name = "Llbl_" + counter;
                l[counter].Anchor = System.Windows.Forms.AnchorStyles.Left;
                l[counter].AutoSize = true;
                // Set_Matching_Leads stores only Sf_Lead items, so each entry gets its text here.
                if (objData.GetType() == typeof(Sf_Lead))
                {
                    // The label reads "Lead ID: id", then a line "Name: last first (email)".
                    string transferValue = "Lead ID: " + ((Sf_Lead)objData).id + "\r\n" +
                                            "Name: " + ((Sf_Lead)objData).lname + " " + ((Sf_Lead)objData).fname + " (" + ((Sf_Lead)objData).email + ")";
                    l[counter].Text = transferValue;
                    counter++;
                }
            }
            l[TotalLeadsNum] = new Label();
            l[TotalLeadsNum].Name = "Llbl_-1";
            l[TotalLeadsNum].Anchor = System.Windows.Forms.AnchorStyles.Left;
            l[TotalLeadsNum].AutoSize = true;
            l[TotalLeadsNum].Text = "None";

            // Button and label are added in pairs. With two columns, each pair fills one row,
            // button first.
            for (int ctr = 0; ctr < TotalLeadsNum + 1; ctr++)
            {
                this.tableLayoutPanelMatchingLeads.Controls.Add(this.r[ctr]);
                this.tableLayoutPanelMatchingLeads.Controls.Add(this.l[ctr]);
            }
            // "None" is checked before any handler is attached, so this first selection neither
            // switches tabs nor clears fields. The index is set by hand instead.
            r[TotalLeadsNum].Checked = true;
            selected_lead_index = -1;

            // The count includes the None button, so choosing None after a lead also runs the
            // handler and returns the form to placeholders.
            int toRegister = TotalLeadsNum + 1;
            for (int k = 0; k < toRegister; k++)
            {
                this.r[k].CheckedChanged += new System.EventHandler(this.Lrb_CheckedChanged);
            }
        }

        /// <summary>
        /// Fills the matching cases tab with one radio button per case plus "None"
        /// </summary>
        private void populate_matching_cases_tab()
        {
            //Get the list
            if (matching_cases == null)
            {
                return;
            }

            int TotalCasesNum = matching_cases.Count;
            if (TotalCasesNum < 1)
            {
                return;
            }

            //Redim the radio buttons to N options
            this.tableLayoutPanelMatchingCases.Controls.Clear();

            // As for leads: one slot per case plus "None" last, named "Crb_0" to "Crb_{N-1}" and
            // "Crb_-1".
            Cr = new RadioButton[TotalCasesNum + 1];
            for (int k = 0; k < TotalCasesNum; k++)
            {
                // Anchoring matches the leads tab: buttons right, labels left.
                this.Cr[k] = new RadioButton();
                this.Cr[k].Name = "Crb_" + k;
                this.Cr[k].Anchor = System.Windows.Forms.AnchorStyles.Right;
                this.Cr[k].AutoSize = true;
                this.Cr[k].Checked = false;
            }
            Cr[TotalCasesNum] = new RadioButton();
            Cr[TotalCasesNum].Name = "Crb_-1";
            Cr[TotalCasesNum].Anchor = System.Windows.Forms.AnchorStyles.Right;
            Cr[TotalCasesNum].AutoSize = true;
            Cr[TotalCasesNum].Checked = false;

            // Cl[k] describes matching_cases[k], and the last label reads None.
            Cl = new Label[TotalCasesNum + 1];

            int counter = 0;
            foreach (object objData in matching_cases)
            {
                Cl[counter] = new Label();
                Cl[counter].Name = "Clbl_" + counter;
                Cl[counter].Anchor = System.Windows.Forms.AnchorStyles.Left;
                Cl[counter].AutoSize = true;
                if (objData.GetType() == typeof(Sf_Case))
                {
                    // The label reads "Case ID: id", then a line "Name: supplied name (supplied
                    // email)".
                    string transferValue = "Case ID: " + ((Sf_Case)objData).id + "\r\n" +
                                            "Name: " + ((Sf_Case)objData).supname + " (" + ((Sf_Case)objData).supemail + ")";
                    Cl[counter].Text = transferValue;
                    counter++;
                }
            }
            Cl[TotalCasesNum] = new Label();
            Cl[TotalCasesNum].Name = "Clbl_-1";
            Cl[TotalCasesNum].Anchor = System.Windows.Forms.AnchorStyles.Left;
            Cl[TotalCasesNum].AutoSize = true;
            Cl[TotalCasesNum].Text = "None";

            for (int ctr = 0; ctr < TotalCasesNum + 1; ctr++)
            {
                // Each button and label pair fills one row of the two-column table.
                this.tableLayoutPanelMatchingCases.Controls.Add(this.Cr[ctr]);
                this.tableLayoutPanelMatchingCases.Controls.Add(this.Cl[ctr]);
            }
            // "None" is checked before the handlers are attached, so no handler runs for it.
            Cr[TotalCasesNum].Checked = true;
            selected_case_index = -1;

            // Every button, None included, gets Crb_CheckedChanged.
            int toRegister = TotalCasesNum + 1;
            for (int k = 0; k < toRegister; k++)
            {
                this.Cr[k].CheckedChanged += new System.EventHandler(this.Crb_CheckedChanged);
            }
        }

        /// <summary>
        /// Runs when the control loads; reset_control then contacts the CRM and fills the tabs and
        /// forms.
        /// </summary>
        private void ctrlSalesforce_Load(object sender, System.EventArgs e)
        {
            reset_control();
        }

        /// <summary>
        /// Fires for the button losing its check as well as the one gaining it; only the checked
        /// one acts. The index is parsed from the name: "Lrb_2" gives 2 and "Lrb_-1" gives -1. A
        /// lead index loads that lead over fresh placeholders. -1 leaves the placeholders, so Save
        /// creates a new lead. Either way the Lead Info tab is shown.
        /// </summary>
        private void Lrb_CheckedChanged(object sender, System.EventArgs e)
        {
            //Radio buttons, if checked will assign index
            //to the reference variable
            if(sender.GetType() == typeof(RadioButton))
            {
                RadioButton radio_button = (RadioButton)sender;
                try
                {
                    if (radio_button.Checked)
                    {
                        //Get index of button
                        int selected_radio_button = Convert.ToInt32(radio_button.Name.Substring(radio_button.Name.IndexOf("_") + 1));
                        //Assign it to the selected lead index
                        selected_lead_index = selected_radio_button;
                        //Switch to view/edit lead info
                        if (selected_lead_index > -1)
                        {
                            // An index in range loads that lead. Anything else leaves placeholders
                            // and keeps the parsed index, which Update_Lead later treats as a
                            // create.
                            if (matching_leads != null)
                            {
                                if (selected_lead_index >= 0 && selected_lead_index < matching_leads.Count)
                                {
                                    Sf_Lead emptyLead = (Sf_Lead)matching_leads[selected_lead_index];
                                    if (emptyLead != null)
                                    {
                                        this.clear_lead_fields();
                                        populate_lead_fields(emptyLead);
                                    }
                                    else
                                    {
                                        this.clear_lead_fields(); 
                                    }
                                }
                                else
                                {
                                    this.clear_lead_fields();
                                }
                            }
                            else
                            {
                                this.clear_lead_fields();
                            }
                        }
                        else
                        {
                            this.clear_lead_fields();
                        }

                        this.tabControlSalesforce.SelectedTab = this.tabItemLeadInfo;
                    }
                }
                catch (Exception ex)
                {
                    // If parsing fails the selection falls back to -1, which means create.
                    selected_lead_index = -1;
                }
            }
        }

        /// <summary>
        /// Same scheme as Lrb_CheckedChanged, for cases and the Case Info tab.
        /// </summary>
        private void Crb_CheckedChanged(object sender, System.EventArgs e)
        {
            //Radio buttons, if checked will assign index
            //to the reference variable
            if (sender.GetType() == typeof(RadioButton))
            {
                RadioButton radio_button = (RadioButton)sender;
                try
                {
                    if (radio_button.Checked)
                    {
                        //Get index of button
                        int selected_radio_button = Convert.ToInt32(radio_button.Name.Substring(radio_button.Name.IndexOf("_") + 1));
                        //Assign it to the selected case index
                        selected_case_index = selected_radio_button;
                        //Switch to view/edit case info
                        if (selected_case_index > -1)
                        {
                            // An index out of range or a null entry leaves the case placeholders;
                            // Update_Case then creates a new case.
                            if (matching_cases != null)
                            {
                                if (selected_case_index >= 0 && selected_case_index < matching_cases.Count)
                                {
                                    Sf_Case emptyCase = (Sf_Case)matching_cases[selected_case_index];
                                    if (emptyCase != null)
                                    {
                                        clear_case_fields();
                                        populate_case_fields(emptyCase);
                                    }
                                    else
                                    {
                                        clear_case_fields();
                                    }
                                }
                                else
                                {
                                    clear_case_fields();
                                }
                            }
                            else
                            {
                                clear_case_fields();
                            }
                        }
                        else
                        {
                            clear_case_fields();
                        }

                        this.tabControlSalesforce.SelectedTab = this.tabItemCaseInfo;
                    }
                }
                catch (Exception ex)
                {
                    // A name that does not parse sets the case choice back to create.
                    selected_case_index = -1;
                }
            }
        }

        /// <summary>
        /// Validate, confirm, save, then reset. validate_Lead_Input has already focused the failing
        /// box, and switching to Lead Info makes it visible. A failed save keeps the form as
        /// entered for another try.
        /// </summary>
        private void buttonSaveLead_Click(object sender, System.EventArgs e)
        {
            //Validate the required fields of the Lead Info tab
            if (validate_Lead_Input())
            {
                // Get confirmation
                System.Windows.Forms.DialogResult dlgResult = MessageBox.Show("Are you sure you wish to save to Salesforce?", "Save Lead", MessageBoxButtons.YesNo);
                // Only Yes goes on to save; No leaves the form and the selection unchanged.
                if (dlgResult == System.Windows.Forms.DialogResult.Yes)
                {
                    //Do the save
                    if (Save_Lead())
                    {
                        // reset_control runs the search again and replaces the form with fresh
                        // values.
                        this.reset_control();
                    }
                    else
                    {
                        // A failed login may already have shown its own message box; this one
                        // follows it.
                        MessageBox.Show("There was an error in saving the details to salesforce. Please try again.");
                    }
                }
            }
            else
            {
                this.tabControlSalesforce.SelectedTab = this.tabItemLeadInfo;
            }
        }

        /// <summary>
        /// Same flow as the lead save, against the Case Info tab.
        /// </summary>
        private void buttonSaveCase_Click(object sender, System.EventArgs e)
        {
            //Validate the required fields of the Case Info tab
            if (validate_Case_Input())
            {
                // Get confirmation
                System.Windows.Forms.DialogResult dlgResult = MessageBox.Show("Are you sure you wish to save to Salesforce?", "Save Case", MessageBoxButtons.YesNo);
                // Only Yes goes on to save; No leaves the form as it is.
                if (dlgResult == System.Windows.Forms.DialogResult.Yes)
                {
                    //Do the save
                    if (Save_Case())
                    {
                        // reset_control searches again, so a newly created case can show up as a
                        // match.
                        this.reset_control();
                    }
                    else
                    {
                        // Shown for any false result from Save_Case, including missing credentials
                        // and a declined duplicate.
                        MessageBox.Show("There was an error in saving the details to salesforce. Please try again.");
                    }
                }
            }
            else
            {
                // validate_Case_Input has already focused the failing box; bringing the Case Info
                // tab forward makes it visible.
                this.tabControlSalesforce.SelectedTab = this.tabItemCaseInfo;
            }
        }

        /// <summary>
        /// Tab Control Panel onClick handler: to handle focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlSalesforce_Click(object sender, System.EventArgs e)
        {
            // Focuses the lead first-name box on any tab click, including a click on a case tab.
            this.textBoxFirstName.Focus();
        }

        /// <summary>
        /// The href "return" comes from the heading labels' markup, and the comparison ignores
        /// case. HideSalesForceUserControl is called on the container of every web chat in
        /// _ConversationControls that has a chat request.
        /// </summary>
        private void LabelMarkupLink_Clicked(object sender, DevComponents.DotNetBar.MarkupLinkClickEventArgs e)
        {
            // The return link in each heading label is handled here.
            if (!string.IsNullOrEmpty(e.HRef))
            {
                if (e.HRef.ToLower() == "return")
                {
                    foreach (object objIndex in _ConversationControls)
                    {
                        if (objIndex != null && objIndex.GetType() == typeof(SyraLin.UserControls.Conversation_Controls.ctrlWebChat))
                        {
                            // The check on this panel's own _UserObject means a control built
                            // without a chat request hides nothing.
                            if (((SyraLin.UserControls.Conversation_Controls.ctrlWebChat)objIndex).UserObject != null && ((CSAPIOBJRef.APIObjects.oChatRequest)_UserObject) != null)
                            {
                                    ((SyraLin.UserControls.Conversation_Controls.ctrlWebChat)objIndex).ChatContainer.HideSalesForceUserControl();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selecting the whole text on click lets the operator replace a placeholder such as "Your
        /// Company" by typing over it. An empty box is left alone.
        /// </summary>
        private void textBoxCompany_Click(object sender, System.EventArgs e)
        {
            // Selecting the whole text lets the operator type over a placeholder in one step.
            if (textBoxCompany.Text != "")
            {
                textBoxCompany.SelectAll();
            }
        }

        /// <summary>
        /// Same select-all on click for the title box.
        /// </summary>
        private void textBoxTitle_Click(object sender, System.EventArgs e)
        {
            if (textBoxTitle.Text != "")
            {
                textBoxTitle.SelectAll();
            }
        }

        /// <summary>
        /// Same select-all on click, so the phone placeholder "123-123-1234" can be typed over.
        /// </summary>
        private void textBoxPhone_Click(object sender, System.EventArgs e)
        {
            if (textBoxPhone.Text != "")
            {
                textBoxPhone.SelectAll();
            }
        }

        /// <summary>
        /// Same select-all on click for the website box.
        /// </summary>
        private void textBoxWebsite_Click(object sender, System.EventArgs e)
        {
            if (textBoxWebsite.Text != "")
            {
                textBoxWebsite.SelectAll();
            }
        }

        /// <summary>
        /// Same select-all on click, so the email placeholder can be replaced by typing.
        /// </summary>
        private void textBoxEmail_Click(object sender, System.EventArgs e)
        {
            if (textBoxEmail.Text != "")
            {
                textBoxEmail.SelectAll();
            }
        }

        /// <summary>
        /// Same select-all on click for the street box.
        /// </summary>
        private void textBoxStreet_Click(object sender, System.EventArgs e)
        {
            if (textBoxStreet.Text != "")
            {
                textBoxStreet.SelectAll();
            }
        }

        /// <summary>
        /// Same select-all on click for the city box.
        /// </summary>
        private void textBoxCity_Click(object sender, System.EventArgs e)
        {
            if (textBoxCity.Text != "")
            {
                textBoxCity.SelectAll();
            }
        }

        /// <summary>
        /// Same select-all on click for the state box, whose placeholder is "State".
        /// </summary>
        private void textBoxState_Click(object sender, System.EventArgs e)
        {
            if (textBoxState.Text != "")
            {
                textBoxState.SelectAll();
            }
        }

        /// <summary>
        /// Same select-all on click for the country box.
        /// </summary>
        private void textBoxCountry_Click(object sender, System.EventArgs e)
        {
            if (textBoxCountry.Text != "")
            {
                textBoxCountry.SelectAll();
            }
        }

        /// <summary>
        /// Same select-all on click for the postal code box.
        /// </summary>
        private void textBoxPostalCode_Click(object sender, System.EventArgs e)
        {
            if (textBoxPostalCode.Text != "")
            {
                textBoxPostalCode.SelectAll();
            }
        }

        private void textBoxLastName_Click(object sender, System.EventArgs e)
        {
            if (textBoxLastName.Text != "")
            {
                textBoxLastName.SelectAll();
            }
        }

        private void textBoxOpNotes_Click(object sender, System.EventArgs e)
        {
            if (textBoxOpNotes.Text != "")
            {
                textBoxOpNotes.SelectAll();
            }
        }

        /// <summary>
        /// Same select-all on click for the case company box.
        /// </summary>
        private void textBoxCaseCompany_Click(object sender, System.EventArgs e)
        {
            if (textBoxCaseCompany.Text != "")
            {
                textBoxCaseCompany.SelectAll();
            }
        }

        /// <summary>
        /// Same select-all on click for the case phone box.
        /// </summary>
        private void textBoxCasePhone_Click(object sender, System.EventArgs e)
        {
            if (textBoxCasePhone.Text != "")
            {
                textBoxCasePhone.SelectAll();
            }
        }

        /// <summary>
        /// Same select-all on click for the case email box.
        /// </summary>
        private void textBoxCaseEmail_Click(object sender, System.EventArgs e)
        {
            if (textBoxCaseEmail.Text != "")
            {
                textBoxCaseEmail.SelectAll();
            }
        }

        /// <summary>
        /// Same select-all on click, so the notes placeholder on the Case Info tab can be typed
        /// over.
        /// </summary>
        private void textBoxCaseOpNotes_Click(object sender, System.EventArgs e)
        {
            if (textBoxCaseOpNotes.Text != "")
            {
                textBoxCaseOpNotes.SelectAll();
            }
        }
        #endregion
    }
}
