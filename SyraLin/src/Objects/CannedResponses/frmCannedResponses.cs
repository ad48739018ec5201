/*
 * Shows a picker of reusable chat replies loaded through CS_ChatGreetings, lets the user add, edit
 * or delete them, and passes a chosen reply to the owning web chat control. The button captions
 * act as the form's state: Create/OK/Save on one button and Edit/Cancel on the other decide what
 * each click does. SetResponseMode switches those captions, enables or disables the buttons, and
 * shows or hides the lower text panel. Every add, edit or delete writes the whole list box back
 * through WriteGreetingResponses. Choosing a reply by double-click or Select passes its
 * RemoveLines text to the chat control and closes the form, and closing also notifies that
 * control.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Media;
using System.Windows.Forms.VisualStyles;
using agsXMPP;
using agsXMPP.Collections;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.roster;
using agsXMPP.Xml;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.extensions.chatstates;
using agsXMPP.protocol.iq.disco;
using agsXMPP.protocol.iq.vcard;
using agsXMPP.protocol.iq.agent;
using agsXMPP.protocol.iq.version;
using agsXMPP.protocol.iq.time;
using agsXMPP.protocol.extensions.offline;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Menus;
using Crownwood.DotNetMagic.MenuStrip;
using Crownwood.DotNetMagic.Forms;
using CSAPIOBJRef;
using SKYPEAPILib;
using OscarLib;
using System.Web.Services.Protocols;
using System.Timers;
using SyraLin;
using SyraLin.Objects;
using Keyoti.RapidSpell;
using SyraLin.UserControls.Conversation_Controls;
#endregion

namespace SyraLin.Objects.CannedResponses
{
    /// <summary>
    /// _WebChatControl must be set before the form is shown so that it attaches to the chat window
    /// and reports closing; if it is null, responses can still be edited, but choosing one only
    /// closes the form.
    /// </summary>
    public class frmCannedResponses : Crownwood.DotNetMagic.Forms.DotNetMagicForm
    {
        /// <summary>
        /// Passed to SetResponseMode; the current mode is not stored anywhere, since the button
        /// captions carry it.
        /// </summary>
        private enum ResponseMode
        {
            normal,
            edit,
            delete,
            create
        }

        #region Designer Declarations
        private System.ComponentModel.IContainer components = null;
        private MultiLineListBox multiLineListBox1;
        private System.Windows.Forms.Panel panelCannedResponses;
        private System.Windows.Forms.RichTextBox txtResponse;
        private System.Windows.Forms.Panel panelCanResponseHolder;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ToolTip toolTip1;
        #endregion
        #region Public Declarations
        public ctrlWebChat _WebChatControl;
        #endregion
        #region Private Declarations
        /// <summary>
        /// Index of the last item selected while not editing; -1 means nothing is picked, which
        /// blocks Save and Delete, and Save uses it to replace the item in place.
        /// </summary>
        private int selectionIndex = -1;
        /// <summary>
        /// Item under the mouse at the last MouseMove, so the tooltip is only reset when the
        /// pointer reaches a different item or leaves all items (-1).
        /// </summary>
        private int indexAtPoint = -1;
        /// <summary>
        /// RemoveLines form of the selected item's text; Save compares the edited text against it
        /// to refuse edits that change nothing.
        /// </summary>
        private string strCanResponse;
        /// <summary>
        /// True from Edit until SetResponseMode(normal); while set, selection changes are ignored
        /// so selectionIndex stays on the edited item, and a real double-click does nothing.
        /// </summary>
        private bool boolEditing;
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";
        private Icon _CompanyIcon;
        #endregion
        #region Constructor
        /// <summary>
        /// The designer leaves room for the text panel below the list, so shrinking by its height
        /// hides that panel until ShowTextBoxPanel grows the form back; branding runs after
        /// InitializeComponent so its icon replaces the designer's icon.
        /// </summary>
        public frmCannedResponses()
        {
            InitializeComponent();
            HandlePrivateLabeling();
            this.Height -= panelCannedResponses.Height;
        }
        #endregion
        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The list and the four buttons fill the top 230 pixels, and the response box sits in a
        /// 55-pixel panel starting at y 230, which falls outside the client area once the
        /// constructor subtracts that height.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCannedResponses));
            this.panelCannedResponses = new System.Windows.Forms.Panel();
            this.txtResponse = new System.Windows.Forms.RichTextBox();
            this.panelCanResponseHolder = new System.Windows.Forms.Panel();
            this.multiLineListBox1 = new MultiLineListBox();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelCannedResponses.SuspendLayout();
            this.panelCanResponseHolder.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCannedResponses
            // 
            this.panelCannedResponses.Controls.Add(this.txtResponse);
            this.panelCannedResponses.Location = new System.Drawing.Point(0, 230);
            this.panelCannedResponses.Name = "panelCannedResponses";
            this.panelCannedResponses.Size = new System.Drawing.Size(398, 55);
            this.panelCannedResponses.TabIndex = 55;
            // 
            // txtResponse
            // 
            this.txtResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtResponse.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtResponse.ForeColor = System.Drawing.Color.Black;
            this.txtResponse.Location = new System.Drawing.Point(0, 0);
            this.txtResponse.Name = "txtResponse";
            this.txtResponse.Size = new System.Drawing.Size(398, 55);
            this.txtResponse.TabIndex = 0;
            this.txtResponse.Text = "";
            // 
            // panelCanResponseHolder
            // 
            this.panelCanResponseHolder.BackColor = System.Drawing.Color.FromArgb(187, 185, 186);
            this.panelCanResponseHolder.Controls.Add(this.multiLineListBox1);
            this.panelCanResponseHolder.Controls.Add(this.btnCreate);
            this.panelCanResponseHolder.Controls.Add(this.btnSelect);
            this.panelCanResponseHolder.Controls.Add(this.btnEdit);
            this.panelCanResponseHolder.Controls.Add(this.btnDelete);
            this.panelCanResponseHolder.Location = new System.Drawing.Point(0, 0);
            this.panelCanResponseHolder.Name = "panelCanResponseHolder";
            this.panelCanResponseHolder.Size = new System.Drawing.Size(398, 230);
            this.panelCanResponseHolder.TabIndex = 56;
            // 
            // multiLineListBox1
            // 
            this.multiLineListBox1.AllowEdit = false;
            this.multiLineListBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.multiLineListBox1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.multiLineListBox1.ForeColor = System.Drawing.Color.Black;
            this.multiLineListBox1.ItemSelectionIndex = -1;
            this.multiLineListBox1.Location = new System.Drawing.Point(0, 0);
            this.multiLineListBox1.Name = "multiLineListBox1";
            this.multiLineListBox1.ScrollAlwaysVisible = true;
            this.multiLineListBox1.SetSelectText = false;
            this.multiLineListBox1.Size = new System.Drawing.Size(395, 194);
            this.multiLineListBox1.TabIndex = 0;
            this.multiLineListBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.multiLineListBox1_MouseDoubleClick);
            this.multiLineListBox1.SelectedIndexChanged += new System.EventHandler(this.multiLineListBox1_SelectedIndexChanged);
            this.multiLineListBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.multiLineListBox1_MouseMove);
            // 
            // btnCreate
            // 
            this.btnCreate.ForeColor = System.Drawing.Color.Black;
            this.btnCreate.Location = new System.Drawing.Point(19, 197);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(75, 23);
            this.btnCreate.TabIndex = 9;
            this.btnCreate.Text = "Create";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Enabled = false;
            this.btnSelect.ForeColor = System.Drawing.Color.Black;
            this.btnSelect.Location = new System.Drawing.Point(298, 197);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 12;
            this.btnSelect.Text = "Select";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.ForeColor = System.Drawing.Color.Black;
            this.btnEdit.Location = new System.Drawing.Point(112, 197);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 10;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            this.btnDelete.Location = new System.Drawing.Point(205, 197);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 11;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 1500;
            this.toolTip1.ReshowDelay = 1500;
            // 
            // frmCannedResponses
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 0, 228);
            this.ClientSize = new System.Drawing.Size(397, 284);
            this.Controls.Add(this.panelCannedResponses);
            this.Controls.Add(this.panelCanResponseHolder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCannedResponses";
            this.ShowInTaskbar = false;
            this.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.Text = "Canned Responses";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCannedResponses_FormClosing);
            this.Load += new System.EventHandler(this.frmCannedResponses_Load);
            this.panelCannedResponses.ResumeLayout(false);
            this.panelCanResponseHolder.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #region Form Related

        /// <summary>
        /// Owning the form by the chat container keeps it above that window, and SetBounds moves
        /// its top-left corner onto the container's corner while keeping the current size.
        /// </summary>
        private void frmCannedResponses_Load(object sender, EventArgs e)
        {
            if (_WebChatControl != null)
            {
                this.Owner = _WebChatControl.ChatContainer;
                this.SetBounds(_WebChatControl.ChatContainer.Location.X, _WebChatControl.ChatContainer.Location.Y, this.Width, this.Height);
            }

            LoadCannedResponses();
        }

        /// <summary>
        /// Rebuilds the list: LoadGreetingResponses fills the shared static _Responses, each entry
        /// is added as its ToString text, and the shared list is then cleared; any exception is
        /// swallowed, keeping whatever items were already added.
        /// </summary>
        private void LoadCannedResponses()
        {
            try
            {   
                multiLineListBox1.Items.Clear();
                CS_ChatGreetings.LoadGreetingResponses(CS_ChatGreetings.Greetings.canned_responses);

                if (CS_ChatGreetings._Responses != null)
                {
                    for (int i = 0; i < CS_ChatGreetings._Responses.Count; i++)
                    {
                        multiLineListBox1.Items.Add(CS_ChatGreetings._Responses[i].ToString());
                    }
                }
                
                CS_ChatGreetings._Responses.Clear();
            }
            catch { }
        }

        /// <summary>
        /// Reverses the constructor's shrink; every call must be matched by a later
        /// SetResponseMode(normal), which subtracts the same 55 pixels, or the form would drift
        /// taller or shorter.
        /// </summary>
        private void ShowTextBoxPanel()
        {
            this.Height += panelCannedResponses.Height;
        }


        /// <summary>
        /// Runs on every close, including the close after a reply is chosen, so the chat control
        /// hears about each one.
        /// </summary>
        private void frmCannedResponses_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_WebChatControl != null)
                _WebChatControl.CannedResponsesClosed();
        }
        #endregion
        #region Button Click 

        /// <summary>
        /// Create mode grows the form itself, while edit mode leaves that to its caller; normal
        /// mode always shrinks the form, clears the editing flag and empties the box, so it must
        /// only be entered while the panel is shown.
        /// </summary>
        private void SetResponseMode(ResponseMode _type)
        {
            switch (_type)
            {
                case ResponseMode.edit:
                    this.ActiveControl = txtResponse;
                    btnCreate.Text = "Save";
                    // Edit stays enabled here because its caption becomes Cancel.
                    btnEdit.Text = "Cancel";
                    btnDelete.Enabled = false;
                    btnSelect.Enabled = false;
                    multiLineListBox1.Refresh();
                    break;
                case ResponseMode.normal:
                    btnCreate.Text = "Create";
                    btnEdit.Text = "Edit";
                    // These stay disabled until a new selection raises SelectedIndexChanged and
                    // calls EnableButtons.
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnSelect.Enabled = false;
                    this.Height -= panelCannedResponses.Height;
                    boolEditing = false;
                    txtResponse.Clear();
                    multiLineListBox1.Refresh();
                    break;
                case ResponseMode.create:
                    ShowTextBoxPanel();
                    btnCreate.Text = "OK";
                    this.ActiveControl = txtResponse;
                    btnEdit.Text = "Cancel";
                    btnEdit.Enabled = true;
                    btnDelete.Enabled = false;
                    btnSelect.Enabled = false;
                    multiLineListBox1.Refresh();
                    break;
                case ResponseMode.delete:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The caption picks the action: OK adds a new response, Save replaces the selected one,
        /// and Create opens the panel. Failed checks return with the panel still open so the text
        /// can be corrected.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (btnCreate.Text == "OK")//add new canned response
            {
                // Text whose RemoveLines form is the empty string is rejected; the item actually
                // stored is the FormatListBoxItem form of the raw text.
                if (CS_ChatGreetings.RemoveLines(txtResponse.Text) != "")
                {
                    multiLineListBox1.Items.Add(CS_ChatGreetings.FormatListBoxItem(txtResponse.Text));
                    // The whole list, including the new item, is written back so that storage
                    // matches what is shown.
                    CS_ChatGreetings.WriteGreetingResponses(multiLineListBox1, CS_ChatGreetings.Greetings.canned_responses);
                    SetResponseMode(ResponseMode.normal);
                }
                else
                {
                    MessageBox.Show("Please enter the desired response that you would like to have quick access to.");
                    return;
                }
            }
            else if (btnCreate.Text == "Save")
            {
                // Compares RemoveLines forms, so an edit that differs from the original only in
                // what RemoveLines strips is refused as unchanged.
                if (CS_ChatGreetings.RemoveLines(strCanResponse) != CS_ChatGreetings.RemoveLines(txtResponse.Text) )
                {
                    // This check uses TextLength of the raw text, unlike the RemoveLines test used
                    // when adding a new response.
                    if (selectionIndex != -1 && txtResponse.TextLength > 0)
                    {
                        // RemoveAt followed by Insert at the same index keeps the edited response
                        // in place; for example, editing item 2 of 5 leaves it at index 2.
                        multiLineListBox1.Items.RemoveAt(selectionIndex);
                        string strText = CS_ChatGreetings.FormatListBoxItem(txtResponse.Text);
                        multiLineListBox1.Items.Insert(selectionIndex, strText); //add back at index replacing current canned response
                        CS_ChatGreetings.WriteGreetingResponses(multiLineListBox1, CS_ChatGreetings.Greetings.canned_responses);
                        SetResponseMode(ResponseMode.normal);
                    }
                    else
                    {
                        MessageBox.Show("Please enter the desired response that you would like to have quick access to.");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Please Edit the current Canned Response or Cancel and select a different response to Edit.");
                    return;
                }
            }
            else if (btnCreate.Text == "Create") //show text box panel
            {
                SetResponseMode(ResponseMode.create);
            }
        }

        /// <summary>
        /// Edit sets boolEditing before changing the mode, then calls the double-click handler with
        /// null args, which in editing mode copies the selected item's RemoveLines text into the
        /// box instead of sending it.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (btnEdit.Text == "Edit") //show text box panel
            {
                boolEditing = true;
                SetResponseMode(ResponseMode.edit);
                ShowTextBoxPanel(); 
                multiLineListBox1_MouseDoubleClick(multiLineListBox1, null);
            }
            else if (btnEdit.Text == "Cancel") //hide text box panel
            { 
                // Cancel serves both create and edit; normal mode shrinks the form back and
                // discards the box's text.
                SetResponseMode(ResponseMode.normal); 
            }
        }

        /// <summary>
        /// Deletion needs both a selection and a Yes answer, after which the full list is rewritten
        /// to storage.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (selectionIndex != -1 &&
                MessageBox.Show("Delete selected Canned Response?", "Delete Response", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)

            {
                multiLineListBox1.Items.RemoveAt(selectionIndex);
                CS_ChatGreetings.WriteGreetingResponses(multiLineListBox1, CS_ChatGreetings.Greetings.canned_responses);
            }
        }

        /// <summary>
        /// Reuses the double-click path with null args; Select is disabled in create and edit
        /// modes, so this sends the reply and closes the form.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            multiLineListBox1_MouseDoubleClick(multiLineListBox1, null);
        }
        #endregion
        #region List Box Listeners

        /// <summary>
        /// Records the pick only outside editing, so clicking the list during an edit does not
        /// change which item Save replaces. Buttons are enabled only once non-empty text has been
        /// captured, and strCanResponse keeps its previous value when the new item's text is empty.
        /// </summary>
        private void multiLineListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (boolEditing == false)
                {
                    if (((ListBox)sender).Text != "")
                    {
                        strCanResponse = CS_ChatGreetings.RemoveLines(((ListBox)sender).Text);
                    }

                    selectionIndex = ((ListBox)sender).SelectedIndex; //used for remove/edit functionality

                    if (strCanResponse != null && strCanResponse != "")
                    {
                        EnableButtons();
                    }
                }
            }
            catch { }
        }

        private void multiLineListBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The buttons call this handler with null mouse event args; while editing, only
                // that call loads the text being edited.
                string strResult = ((ListBox)sender).Text;

                if (boolEditing == true)
                {
                    if (e == null && strResult != null && strResult  != "")
                    {
                        txtResponse.Text = CS_ChatGreetings.RemoveLines(strResult);
                    }
                }
                else
                {
                    // With no item selected the ListBox Text is empty, so nothing is sent and the
                    // form stays open.
                    if (strResult != "" && strResult != null)
                    {
                        if (_WebChatControl != null) _WebChatControl.SetTextFromResponse(CS_ChatGreetings.RemoveLines(strResult)); //Fill and Close
                        this.Close();
                    }
                }
            }
            catch { }
        }
        
        /// <summary>
        /// IndexFromPoint gives -1 over empty space; the tooltip is set only when the hovered index
        /// changes, so moving within one item does not restart its delay.
        /// </summary>
        private void multiLineListBox1_MouseMove(object sender, MouseEventArgs e)
        {
            Point point = new Point(e.X, e.Y);
            int index = ((ListBox)sender).IndexFromPoint(point);
            if (indexAtPoint != index)
            {
                if ((ListBox)sender != null)
                {
                    indexAtPoint = ((ListBox)sender).IndexFromPoint(point);
                    if (indexAtPoint != -1)
                    {
                        toolTip1.InitialDelay = 1500;
                        toolTip1.SetToolTip(this.multiLineListBox1, "Double-Click this Canned Response to use or Click Select Button");
                    }
                    else toolTip1.SetToolTip(this.multiLineListBox1, "");
                }
                else toolTip1.SetToolTip(this.multiLineListBox1, "");
            }
        }

        #endregion
        #region Helpers

        /// <summary>
        /// Enables all three selection-dependent buttons together; SetResponseMode(normal) is what
        /// disables them again.
        /// </summary>
        private void EnableButtons()
        {
            btnEdit.Enabled = true;
            btnDelete.Enabled = true;
            btnSelect.Enabled = true;
        }

        private void HandlePrivateLabeling()
        {
            // Settings.PrivateAffilaiteID picks the window branding; any unmatched ID, including
            // empty, gets the default SyraLin branding, and only one case also changes the visual
            // style.
            switch (Settings.PrivateAffilaiteID)
            {
                case "CS-BBBF74":
                    _ShortCompanyText = "Harbor Messenger";
                    _LongCompanyText = "Harbor Linguistics, LLC";
                    _CompanyIcon = SyraLin.Properties.Resources.galneLio;
                    break;
                case "CS-CRFL":
                    // Because branding runs after InitializeComponent, this replaces the
                    // designer's Plain style.
                    this.Style = VisualStyle.IDE2005;
                    _ShortCompanyText = "Orbit Messenger ";
                    _LongCompanyText = "Orbit Works";
                    _CompanyIcon = SyraLin.Properties.Resources.cre;
                    break;
                case "CS-EB26C0":
                    _ShortCompanyText = "Lingua Call Messenger";
                    _LongCompanyText = "Lingua Call";
                    _CompanyIcon = SyraLin.Properties.Resources._talleRa;
                    break;
                case "CS-DD81D6":
                    _ShortCompanyText = "SolvaBex Messenger";
                    _LongCompanyText = "Meridian Hosting";
                    _CompanyIcon = SyraLin.Properties.Resources.solvabexIconV2;
                    break;
                case "CLICKFORACALLCHAT":
                    _ShortCompanyText = "Ringback Chat";
                    _LongCompanyText = "Ringback Chat";
                    _CompanyIcon = SyraLin.Properties.Resources.garvevel;
                    break;
                default:
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    _CompanyIcon = SyraLin.Properties.Resources.ico_syralin;
                    break;
            }

            // Set after the switch, so every branch, including default, replaces the designer's
            // resource icon.
            this.Icon = _CompanyIcon;
        }
        #endregion

    }


}
