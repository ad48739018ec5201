/*
 * Builds and shows, in a read-only rich text box, chat-link text for one of the parent form's
 * websites: a direct chat link, an email-signature HTML snippet and four query variants. The
 * constructor first sets branding fields from the affiliate setting. It then fills the combo from
 * the parent's website list and writes the text for the first website. After that, each committed
 * combo choice rewrites the whole text for the chosen website, reading the website ID by combo
 * index and the signed-in operator's email from the parent form. Clicking a link in the text opens
 * it in a separate browser window, and right-clicking shows a context menu whose items are enabled
 * from the current selection and text length.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyraLin.UserControls.FOD_Controls
{
    /// <summary>
    /// Shows ready-made chat links for one website at a time. Combo items are added in _WebsiteList
    /// order, one per website, so a combo index is also a list index.
    /// </summary>
    public class ctrlExternalChatLinks : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        #region Controls

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RichTextBox txtHTMLSnippet;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox cmbHTMLWebsites;
        private System.Windows.Forms.Label label68;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        internal ContextMenu mnuRightClick;
        private MenuItem mnuUndo;
        private MenuItem menuItem1;
        internal MenuItem mnuCut;
        private MenuItem mnuCopy;
        private MenuItem mnuPaste;
        private MenuItem mnuDelete;
        private MenuItem menuItem4;
        private MenuItem mnuSelectAll;

        #endregion Controls

        #region Variables

        private CSAPIOBJRef.APIObjects.oFeatureOnDemand _FOD = null;
        /// <summary>
        /// Source of _WebsiteList and MainForm.MyAuthItem.Email for both the constructor and the
        /// combo handler, so it must be set before either of them reads from it.
        /// </summary>
        private frmFeatureContainer _frmParent = null;
        /// <summary>
        /// Branding values; HandlePrivateLabeling sets these and _html_url together, with every
        /// case setting all four.
        /// </summary>
        private Icon _CompanyIcon;
        /// <summary>
        /// Host part of the Live Chat Link line only. The signature and the four variants use a
        /// fixed host instead.
        /// </summary>
        private string _html_url = "";
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";

        #endregion Variables

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check skips it here. Child
            // controls added to Controls are released by base.Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Constructor

        /// <summary>
        /// parent must be non-null, with a non-null _WebsiteList and MainForm.MyAuthItem, because
        /// the loop below reads both. fod is only stored.
        /// </summary>
        public ctrlExternalChatLinks(CSAPIOBJRef.APIObjects.oFeatureOnDemand fod, frmFeatureContainer parent)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            #region Labeling

            // Must run before the snippet is built below, because the links read _html_url, which
            // is set here.
            HandlePrivateLabeling();

            #endregion Labeling

            _FOD = fod;
            _frmParent = parent;
            // Items are added one per website in list order, which keeps combo index i equal to
            // _WebsiteList index i for the combo handler.
            foreach (CSAPIOBJRef.APIObjects.oWebsite web in _frmParent._WebsiteList)
            {
                cmbHTMLWebsites.Items.Add(web.Domain);
                // The snippet is built only for the first website. Setting SelectedIndex from code
                // does not raise SelectionChangeCommitted, so the text has to be written here.
                // With an empty website list the combo and the snippet stay blank.
                if (cmbHTMLWebsites.Items.Count == 1)
                {
                    // Selects the first item so the combo and the text agree on which website is
                    // shown.
                    cmbHTMLWebsites.SelectedIndex = 0;
                    txtHTMLSnippet.Text = "Live Chat Link:\r\n";
                    // For a website with ID 42 this gives
                    // ".../syralin_offsiteHandle.asp?csuid=42&email=" followed by the signed-in
                    // operator's email.
                    txtHTMLSnippet.Text += "https://www." + _html_url + "/syralin_offsiteHandle.asp?csuid=" + Convert.ToString(_frmParent._WebsiteList[0].ID) + "&email=" + _frmParent.MainForm.MyAuthItem.Email;
                    txtHTMLSnippet.Text += "\r\n\r\nEmail Signature:\r\n";
                    // The signature links back to the same handler and also loads an image tagged
                    // with the same csuid. Both IDs must refer to the same website.
                    txtHTMLSnippet.Text += "<a href=\"http://www.syralin.example/syralin_offsiteHandle.asp?csuid=" + _frmParent._WebsiteList[0].ID.ToString() + "&email=" + _frmParent.MainForm.MyAuthItem.Email + "\" target=\"_blank\"><img border=\"0\" src=\"http://adsrvr1.syralin.example/AppImages/IconImageSet.aspx?sig=1&csuid=" + _frmParent._WebsiteList[0].ID.ToString() + "\"></a>";
                    txtHTMLSnippet.Text += "\r\n\r\nHow To Change:\r\n";
                    // The four "How To Change" lines show the query variants: email=any, one
                    // operator's email, a department, or csuid alone for the queue.
                    txtHTMLSnippet.Text += " 1. You can change the link to http://www.syralin.example/syralin_offsiteHandle.asp?csuid=" + Convert.ToString(_frmParent._WebsiteList[0].ID) + "&email=any for any operator.\r\n";
                    txtHTMLSnippet.Text += " 2. You can change the link to http://www.syralin.example/syralin_offsiteHandle.asp?csuid=" + Convert.ToString(_frmParent._WebsiteList[0].ID) + "&email=" + _frmParent.MainForm.MyAuthItem.Email + " for a specific operator.\r\n";
                    txtHTMLSnippet.Text += " 3. You can change the link to http://www.syralin.example/syralin_offsiteHandle.asp?csuid=" + Convert.ToString(_frmParent._WebsiteList[0].ID) + "&department=department_name for a department. (note this will only work if departments are enabled)\r\n";
                    txtHTMLSnippet.Text += " 4. You can change the link to http://www.syralin.example/syralin_offsiteHandle.asp?csuid=" + Convert.ToString(_frmParent._WebsiteList[0].ID) + " this will bring the visitor directly to queue.\r\n";
                }
            }
        }

        #endregion Constructor

        #region Initializations

        /// <summary>
        /// Lays out the panel that fills the control, the heading labels, the website combo and the
        /// snippet box. The snippet box is anchored on all four sides, so it grows with the
        /// control, and it is read-only. It also wires the three handlers this control uses:
        /// LinkClicked, MouseDown and SelectionChangeCommitted.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.txtHTMLSnippet = new System.Windows.Forms.RichTextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmbHTMLWebsites = new System.Windows.Forms.ComboBox();
            this.label68 = new System.Windows.Forms.Label();
            this.mnuRightClick = new System.Windows.Forms.ContextMenu();
            this.mnuUndo = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mnuCut = new System.Windows.Forms.MenuItem();
            this.mnuCopy = new System.Windows.Forms.MenuItem();
            this.mnuPaste = new System.Windows.Forms.MenuItem();
            this.mnuDelete = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.mnuSelectAll = new System.Windows.Forms.MenuItem();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.labelX2);
            this.panel2.Controls.Add(this.labelX1);
            this.panel2.Controls.Add(this.txtHTMLSnippet);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.cmbHTMLWebsites);
            this.panel2.Controls.Add(this.label68);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(726, 635);
            this.panel2.TabIndex = 106;
            // 
            // labelX2
            // 
            this.labelX2.BorderSide = DevComponents.DotNetBar.eBorderSide.Top;
            this.labelX2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX2.Location = new System.Drawing.Point(16, 126);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(482, 23);
            this.labelX2.TabIndex = 166;
            this.labelX2.Text = "External Chat Link Code:";
            // 
            // labelX1
            // 
            this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.Top;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX1.Location = new System.Drawing.Point(14, 26);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(482, 23);
            this.labelX1.TabIndex = 165;
            this.labelX1.Text = "External Chat Links";
            // 
            // txtHTMLSnippet
            // 
            this.txtHTMLSnippet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHTMLSnippet.BackColor = System.Drawing.SystemColors.Control;
            this.txtHTMLSnippet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHTMLSnippet.Location = new System.Drawing.Point(12, 155);
            this.txtHTMLSnippet.Name = "txtHTMLSnippet";
            this.txtHTMLSnippet.ReadOnly = true;
            this.txtHTMLSnippet.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtHTMLSnippet.Size = new System.Drawing.Size(678, 458);
            this.txtHTMLSnippet.TabIndex = 101;
            this.txtHTMLSnippet.Text = "";
            this.txtHTMLSnippet.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txtHTMLSnippet_LinkClicked);
            this.txtHTMLSnippet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtHTMLSnippet_MouseDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::SyraLin.Properties.Resources.separator;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(300, 2);
            this.pictureBox1.TabIndex = 98;
            this.pictureBox1.TabStop = false;
            // 
            // cmbHTMLWebsites
            // 
            this.cmbHTMLWebsites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHTMLWebsites.ForeColor = System.Drawing.Color.Black;
            this.cmbHTMLWebsites.FormattingEnabled = true;
            this.cmbHTMLWebsites.Location = new System.Drawing.Point(15, 82);
            this.cmbHTMLWebsites.Name = "cmbHTMLWebsites";
            this.cmbHTMLWebsites.Size = new System.Drawing.Size(332, 21);
            this.cmbHTMLWebsites.TabIndex = 99;
            this.cmbHTMLWebsites.SelectionChangeCommitted += new System.EventHandler(this.cmbHTMLWebsites_SelectionChangeCommitted);
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.ForeColor = System.Drawing.Color.Black;
            this.label68.Location = new System.Drawing.Point(13, 66);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(133, 13);
            this.label68.TabIndex = 100;
            this.label68.Text = "Select Website to Manage";
            // 
            // mnuRightClick
            // 
            this.mnuRightClick.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuUndo,
            this.menuItem1,
            this.mnuCut,
            this.mnuCopy,
            this.mnuPaste,
            this.mnuDelete,
            this.menuItem4,
            this.mnuSelectAll});
            // 
            // mnuUndo
            // 
            this.mnuUndo.Index = 0;
            this.mnuUndo.Text = "Undo";
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 1;
            this.menuItem1.Text = "-";
            this.menuItem1.Visible = false;
            // 
            // mnuCut
            // 
            this.mnuCut.Index = 2;
            this.mnuCut.Text = "Cut";
            // 
            // mnuCopy
            // 
            this.mnuCopy.Index = 3;
            this.mnuCopy.Text = "Copy";
            // 
            // mnuPaste
            // 
            this.mnuPaste.Index = 4;
            this.mnuPaste.Text = "Paste";
            // 
            // mnuDelete
            // 
            this.mnuDelete.Index = 5;
            this.mnuDelete.Text = "Delete";
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 6;
            this.menuItem4.Text = "-";
            // 
            // mnuSelectAll
            // 
            this.mnuSelectAll.Index = 7;
            this.mnuSelectAll.Text = "Select All";
            // 
            // ctrlExternalChatLinks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel2);
            this.Name = "ctrlExternalChatLinks";
            this.Size = new System.Drawing.Size(726, 635);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Initializations

        #region Events

        /// <summary>
        /// Rebuilds the same text as the constructor for the chosen website. Keep the two in step
        /// when the wording changes. SelectedIndex is used directly as the _WebsiteList index. The
        /// combo is a DropDownList, so a committed user choice always has a valid index.
        /// </summary>
        private void cmbHTMLWebsites_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The plain assignment clears the previous website's text before the appends build the
            // new one. With += here, the texts for several websites would pile up.
            txtHTMLSnippet.Text = "Live Chat Link:\r\n";
            // SelectedIndex is read again in each line. For example, choosing the third domain
            // gives index 2, so every csuid in the text comes from _WebsiteList[2].ID.
            txtHTMLSnippet.Text += "https://www." + _html_url + "/syralin_offsiteHandle.asp?csuid=" + Convert.ToString(_frmParent._WebsiteList[cmbHTMLWebsites.SelectedIndex].ID) + "&email=" + _frmParent.MainForm.MyAuthItem.Email;
            txtHTMLSnippet.Text += "\r\n\r\nEmail Signature:\r\n";
            txtHTMLSnippet.Text += "<a href=\"http://www.syralin.example/syralin_offsiteHandle.asp?csuid=" + _frmParent._WebsiteList[cmbHTMLWebsites.SelectedIndex].ID.ToString() + "&email=" + _frmParent.MainForm.MyAuthItem.Email + "\" target=\"_blank\"><img border=\"0\" src=\"http://adsrvr1.syralin.example/AppImages/IconImageSet.aspx?sig=1&csuid=" + _frmParent._WebsiteList[cmbHTMLWebsites.SelectedIndex].ID.ToString() + "\"></a>";
            txtHTMLSnippet.Text += "\r\n\r\nHow To Change:\r\n";
            txtHTMLSnippet.Text += " 1. You can change the link to http://www.syralin.example/syralin_offsiteHandle.asp?csuid=" + Convert.ToString(_frmParent._WebsiteList[cmbHTMLWebsites.SelectedIndex].ID) + "&email=any for any operator.\r\n";
            txtHTMLSnippet.Text += " 2. You can change the link to http://www.syralin.example/syralin_offsiteHandle.asp?csuid=" + Convert.ToString(_frmParent._WebsiteList[cmbHTMLWebsites.SelectedIndex].ID) + "&email=" + _frmParent.MainForm.MyAuthItem.Email + " for a specific operator.\r\n";
            txtHTMLSnippet.Text += " 3. You can change the link to http://www.syralin.example/syralin_offsiteHandle.asp?csuid=" + Convert.ToString(_frmParent._WebsiteList[cmbHTMLWebsites.SelectedIndex].ID) + "&department=department_name for a department. (note this will only work if departments are enabled)\r\n";
            txtHTMLSnippet.Text += " 4. You can change the link to http://www.syralin.example/syralin_offsiteHandle.asp?csuid=" + Convert.ToString(_frmParent._WebsiteList[cmbHTMLWebsites.SelectedIndex].ID) + " this will bring the visitor directly to queue.\r\n";
        }

        /// <summary>
        /// e.LinkText is the link text the rich text box recognized under the click.
        /// </summary>
        private void txtHTMLSnippet_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Each click creates and shows a new, separate window. Earlier windows stay open and
            // are not tracked here.
            frmWebExplorer html_browser = new frmWebExplorer(e.LinkText);
            html_browser.Show();
        }

        /// <summary>
        /// Picks branding by affiliate ID. Any ID not listed gets the default branding.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            // String cases are matched exactly and case-sensitively. For example, "cs-crfl" does
            // not match "CS-CRFL" and gets the default branding.
            switch (SyraLin.Settings.PrivateAffilaiteID)
            {
                case "ALRARIACHAT":
                    this._html_url = "syralin.example";
                    this._ShortCompanyText = "Alpha Talk";
                    this._LongCompanyText = "Alpha Talk";
                    this._CompanyIcon = global::SyraLin.Properties.Resources.garvevel;
                    break;
                case "CS-BBBF74":
                    this._html_url = "syralin.example";
                    this._ShortCompanyText = "Bravo Talk";
                    this._LongCompanyText = "Bravo Group";
                    this._CompanyIcon = global::SyraLin.Properties.Resources.eldeliaLogo;
                    break;
                case "CS-CRFL":
                    this._html_url = "syralin.example";
                    this._ShortCompanyText = "Charlie Talk ";
                    this._LongCompanyText = "Charlie Works";
                    this._CompanyIcon = global::SyraLin.Properties.Resources.cre;
                    break;
                case "CS-EB26C0":
                    this._html_url = "syralin.example";
                    this._ShortCompanyText = "Delta Talk";
                    this._LongCompanyText = "Delta Services";
                    this._CompanyIcon = global::SyraLin.Properties.Resources._talleRa;
                    break;
                case "SELSANOR":
                    this._html_url = "syralin.example";
                    this._ShortCompanyText = "SelsaNor";
                    this._LongCompanyText = "SelsaNor Technologies, Inc.";
                    this._CompanyIcon = global::SyraLin.Properties.Resources.selsanor;
                    break;
                case "CS-DD81D6":
                    this._html_url = "syralin.example";
                    this._ShortCompanyText = "SolvaBex Messenger";
                    this._LongCompanyText = "Echo Hosting";
                    this._CompanyIcon = global::SyraLin.Properties.Resources.solvabexIconV2;
                    break;
                // Default branding: any affiliate ID not listed above, including an empty one,
                // lands here.
                default:
                    this._html_url = "syralin.example";
                    this._ShortCompanyText = "SyraLin";
                    this._LongCompanyText = "SyraLin Technologies, Inc.";
                    this._CompanyIcon = global::SyraLin.Properties.Resources.ico_syralin;
                    break;
            }
        }

        /// <summary>
        /// The snippet box is read-only, so Cut, Delete, Paste and Undo are always disabled. Copy
        /// is enabled only when text is selected, and Select All only when there is text.
        /// </summary>
        private void txtHTMLSnippet_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button opens the menu. Left clicks keep the box's normal selection
            // behavior.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                this.mnuCut.Enabled = false;
                this.mnuDelete.Enabled = false;
                this.mnuPaste.Enabled = false;
                this.mnuUndo.Enabled = false;
                // An empty SelectedText means nothing is selected, so there is nothing to copy.
                if (txtHTMLSnippet.SelectedText == "")
                {
                    this.mnuCopy.Enabled = false;
                }
                else
                {
                    this.mnuCopy.Enabled = true;
                }
                // TextLength counts characters. After the constructor has run with at least one
                // website it is above zero, so Select All is enabled.
                if (txtHTMLSnippet.TextLength <= 0)
                {
                    this.mnuSelectAll.Enabled = false;
                }
                else
                {
                    this.mnuSelectAll.Enabled = true;
                }

                int x, y;
                Point p;
                // The position comes from the screen cursor and has this control's Location
                // subtracted from it. For example, a cursor at (500, 300) with Location (10, 20)
                // gives (490, 280).
                Point tmpPos = Cursor.Position;
                x = tmpPos.X - this.Location.X;
                tmpPos = Cursor.Position;
                y = tmpPos.Y - this.Location.Y;
                p = new Point(x, y);
                // Tag records which text box opened the menu.
                mnuRightClick.Tag = txtHTMLSnippet;
                // Show places the menu at p, taken relative to this control, so p must be in this
                // control's coordinates.
                mnuRightClick.Show(this, p);
            }
        }

        private void mnuUndo_Click(object sender, System.EventArgs e)
        {
        }

        private void mnuCut_Click(object sender, EventArgs e)
        {
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
        }

        private void mnuPaste_Click(object sender, EventArgs e)
        {
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
        }

        private void mnuSelectAll_Click(object sender, EventArgs e)
        {
        }

        #endregion Events
    }
}
