/*
 * Builds an HTML embed snippet for one website from the parent container's website list, and lets
 * the user change the width and height written into it. On load, the combo is filled from that
 * list and the first entry's snippet is shown. A committed selection rebuilds the snippet from the
 * saved size. The Set Window button checks the typed size, rebuilds the snippet with it and then
 * stores it in Settings. Branding text, chosen once in the constructor from the affiliate setting,
 * forms the marker comments around the snippet. Both builders find the website by the combo's
 * selected index, so the combo and the list must stay in the same order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyraLin.UserControls.FOD_Controls
{
    /// <summary>
    /// Settings panel that shows the embed snippet for the selected website and saves the Flash
    /// window size. The size is read from and written to Settings, so it is shared by every website
    /// in the list.
    /// </summary>
    public class ctrlInlineFlashChat : UserControl
    {
        /// <summary>
        /// Designer container. Dispose releases it only when disposing is true and it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmbHTMLWebsites;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox txtHTMLSnippet;
        private System.Windows.Forms.Button btnFlashWindowSettings;
        private System.Windows.Forms.TextBox txtFlashWindowWidth;
        private System.Windows.Forms.TextBox txtFlashWindowHeight;
        private System.Windows.Forms.Label lblFlashWindowWidth;
        private System.Windows.Forms.Label lblFlashWindowHeight;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;

        private CSAPIOBJRef.APIObjects.oFeatureOnDemand _FOD;
        /// <summary>
        /// Owning container. Its _WebsiteList supplies both the combo items and the website ID
        /// written into the snippet.
        /// </summary>
        private frmFeatureContainer _frmParent;
        private Icon _CompanyIcon;
        /// <summary>
        /// The branding fields start empty, but HandlePrivateLabeling overwrites all three in the
        /// constructor, since its switch has a default case.
        /// </summary>
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The width and height boxes take at most three characters, and the
        /// snippet box is read-only, multiline and anchored on all four sides so it grows with the
        /// control. Only the combo's SelectionChangeCommitted, the button's Click and the control's
        /// Load are wired to handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbHTMLWebsites = new System.Windows.Forms.ComboBox();
            this.label68 = new System.Windows.Forms.Label();
            this.txtHTMLSnippet = new System.Windows.Forms.TextBox();
            this.btnFlashWindowSettings = new System.Windows.Forms.Button();
            this.txtFlashWindowWidth = new System.Windows.Forms.TextBox();
            this.txtFlashWindowHeight = new System.Windows.Forms.TextBox();
            this.lblFlashWindowWidth = new System.Windows.Forms.Label();
            this.lblFlashWindowHeight = new System.Windows.Forms.Label();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // cmbHTMLWebsites
            // 
            this.cmbHTMLWebsites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHTMLWebsites.ForeColor = System.Drawing.Color.Black;
            this.cmbHTMLWebsites.FormattingEnabled = true;
            this.cmbHTMLWebsites.Location = new System.Drawing.Point(46, 78);
            this.cmbHTMLWebsites.Name = "cmbHTMLWebsites";
            this.cmbHTMLWebsites.Size = new System.Drawing.Size(351, 21);
            this.cmbHTMLWebsites.TabIndex = 108;
            this.cmbHTMLWebsites.SelectionChangeCommitted += new System.EventHandler(this.cmbHTMLWebsites_SelectionChangeCommitted);
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.ForeColor = System.Drawing.Color.Black;
            this.label68.Location = new System.Drawing.Point(43, 62);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(133, 13);
            this.label68.TabIndex = 109;
            this.label68.Text = "Select Website to Manage";
            // 
            // txtHTMLSnippet
            // 
            this.txtHTMLSnippet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHTMLSnippet.ForeColor = System.Drawing.Color.Black;
            this.txtHTMLSnippet.Location = new System.Drawing.Point(41, 209);
            this.txtHTMLSnippet.Multiline = true;
            this.txtHTMLSnippet.Name = "txtHTMLSnippet";
            this.txtHTMLSnippet.ReadOnly = true;
            this.txtHTMLSnippet.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtHTMLSnippet.Size = new System.Drawing.Size(657, 408);
            this.txtHTMLSnippet.TabIndex = 101;
            // 
            // btnFlashWindowSettings
            // 
            this.btnFlashWindowSettings.Location = new System.Drawing.Point(318, 153);
            this.btnFlashWindowSettings.Name = "btnFlashWindowSettings";
            this.btnFlashWindowSettings.Size = new System.Drawing.Size(79, 23);
            this.btnFlashWindowSettings.TabIndex = 107;
            this.btnFlashWindowSettings.Text = "Set Window";
            this.btnFlashWindowSettings.UseVisualStyleBackColor = true;
            this.btnFlashWindowSettings.Click += new System.EventHandler(this.btnFlashWindowSettings_Click);
            // 
            // txtFlashWindowWidth
            // 
            this.txtFlashWindowWidth.BackColor = System.Drawing.Color.White;
            this.txtFlashWindowWidth.ForeColor = System.Drawing.Color.Black;
            this.txtFlashWindowWidth.Location = new System.Drawing.Point(269, 153);
            this.txtFlashWindowWidth.MaxLength = 3;
            this.txtFlashWindowWidth.Name = "txtFlashWindowWidth";
            this.txtFlashWindowWidth.Size = new System.Drawing.Size(43, 20);
            this.txtFlashWindowWidth.TabIndex = 105;
            // 
            // txtFlashWindowHeight
            // 
            this.txtFlashWindowHeight.BackColor = System.Drawing.Color.White;
            this.txtFlashWindowHeight.ForeColor = System.Drawing.Color.Black;
            this.txtFlashWindowHeight.Location = new System.Drawing.Point(269, 178);
            this.txtFlashWindowHeight.MaxLength = 3;
            this.txtFlashWindowHeight.Name = "txtFlashWindowHeight";
            this.txtFlashWindowHeight.Size = new System.Drawing.Size(43, 20);
            this.txtFlashWindowHeight.TabIndex = 106;
            // 
            // lblFlashWindowWidth
            // 
            this.lblFlashWindowWidth.AutoSize = true;
            this.lblFlashWindowWidth.BackColor = System.Drawing.Color.White;
            this.lblFlashWindowWidth.ForeColor = System.Drawing.Color.Black;
            this.lblFlashWindowWidth.Location = new System.Drawing.Point(43, 156);
            this.lblFlashWindowWidth.Name = "lblFlashWindowWidth";
            this.lblFlashWindowWidth.Size = new System.Drawing.Size(199, 13);
            this.lblFlashWindowWidth.TabIndex = 104;
            this.lblFlashWindowWidth.Text = "Flash Window Width (min 170/ max 300)";
            // 
            // lblFlashWindowHeight
            // 
            this.lblFlashWindowHeight.AutoSize = true;
            this.lblFlashWindowHeight.BackColor = System.Drawing.Color.White;
            this.lblFlashWindowHeight.ForeColor = System.Drawing.Color.Black;
            this.lblFlashWindowHeight.Location = new System.Drawing.Point(43, 182);
            this.lblFlashWindowHeight.Name = "lblFlashWindowHeight";
            this.lblFlashWindowHeight.Size = new System.Drawing.Size(202, 13);
            this.lblFlashWindowHeight.TabIndex = 103;
            this.lblFlashWindowHeight.Text = "Flash Window Height (min 200/ max 400)";
            // 
            // labelX1
            // 
            this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX1.Location = new System.Drawing.Point(22, 19);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(482, 23);
            this.labelX1.TabIndex = 164;
            this.labelX1.Text = "Embedded Flash Chat";
            // 
            // labelX2
            // 
            this.labelX2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX2.Location = new System.Drawing.Point(46, 124);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(482, 23);
            this.labelX2.TabIndex = 165;
            this.labelX2.Text = "HTML Code:";
            // 
            // ctrlInlineFlashChat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.cmbHTMLWebsites);
            this.Controls.Add(this.label68);
            this.Controls.Add(this.txtHTMLSnippet);
            this.Controls.Add(this.btnFlashWindowSettings);
            this.Controls.Add(this.txtFlashWindowWidth);
            this.Controls.Add(this.txtFlashWindowHeight);
            this.Controls.Add(this.lblFlashWindowWidth);
            this.Controls.Add(this.lblFlashWindowHeight);
            this.Name = "ctrlInlineFlashChat";
            this.Size = new System.Drawing.Size(726, 635);
            this.Load += new System.EventHandler(this.ctrlInlineFlashChat_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Neither argument is checked for null here. A null parent only fails later, when Load
        /// reads its website list.
        /// </summary>
        public ctrlInlineFlashChat(CSAPIOBJRef.APIObjects.oFeatureOnDemand fod, frmFeatureContainer parent)
        {
            // The branding switch reads only Settings, so it can run before the fields below are
            // set. It must run before Load, because the snippet markers use _ShortCompanyText.
            InitializeComponent();
            HandlePrivateLabeling();

            _FOD = fod;
            // Load reads _frmParent._WebsiteList, so the parent has to be set before the control
            // is shown.
            _frmParent = parent;
        }

        private void ctrlInlineFlashChat_Load(object sender, EventArgs e)
        {
            // Combo items are added in list order, so SelectedIndex also indexes _WebsiteList.
            // Both methods that build the snippet rely on this. With an empty list nothing is
            // selected and the snippet box stays blank.
            foreach (CSAPIOBJRef.APIObjects.oWebsite w in _frmParent._WebsiteList)
            {
                // The user sees the Domain. The ID used in the snippet is read back from the list
                // by the same index.
                cmbHTMLWebsites.Items.Add(w.Domain);
                // Only the first website is selected and rendered. Later items are just added to
                // the list.
                if (cmbHTMLWebsites.Items.Count == 1)
                {
                    // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
                    // the snippet has to be built here.
                    cmbHTMLWebsites.SelectedIndex = 0;
                    // GetInlineFlashSnippet also refills the width and height boxes from Settings,
                    // so Load shows the saved size without a separate step.
                    txtHTMLSnippet.Text = GetInlineFlashSnippet();
                    txtHTMLSnippet.Text = GetInlineFlashSnippet();
                }
            }
        }
        /// <summary>
        /// Builds the snippet from the current combo selection and the size saved in Settings. Any
        /// size typed into the text boxes is ignored.
        /// </summary>
        private string GetInlineFlashSnippet()
        {
            // On any failure the exception text is returned and is shown in place of the snippet.
            try
            {
                // The list element is cast to oWebsite. An element of any other type throws
                // InvalidCastException, which the catch below turns into the returned text.
                int intWebsiteID = ((CSAPIOBJRef.APIObjects.oWebsite)_frmParent._WebsiteList[cmbHTMLWebsites.SelectedIndex]).ID;
                string strWebsiteDomain = ((CSAPIOBJRef.APIObjects.oWebsite)_frmParent._WebsiteList[cmbHTMLWebsites.SelectedIndex]).Domain;
                string strAccount_Mode = Settings.Account_Mode.ToString();
                string strHTML = "";

                strHTML = "<!--BEGINNING OF " + _ShortCompanyText + " CODE-->" + "\r\n";
                strHTML += "<script>" + "\r\n";
                // The website ID is the only value that differs per website. The title and
                // messages below are fixed text.
                strHTML += "csuid=" + intWebsiteID + ";" + "\r\n";
                strHTML += "title=\"Live Assistance\";" + "\r\n";
                strHTML += "availmsg=\"Chat Live Here!\";" + "\r\n";
                strHTML += "unavailmsg=\"Live Chat Offline\";" + "\r\n";
                strHTML += "visitorname=\"Visitor\";" + "\r\n";
                // Because the size comes from Settings, it is whatever ChangeFlashSnippet saved
                // last. After saving width 250 and height 300, every website's snippet shows
                // width=250; and height=300;.
                strHTML += "width=" + Convert.ToString(Settings.FlashWindowWidth) + ";" + "\r\n";
                strHTML += "height=" + Convert.ToString(Settings.FlashWindowHeight) + ";" + "\r\n";
                strHTML += "</script>" + "\r\n";
                strHTML += "<div align=left>" + "\r\n";
                strHTML += "<script src=\"http://www.syralin.example/flashchat/fci.js\"></script>" + "\r\n";
                strHTML += "</div>" + "\r\n";
                // Every line ends with CR LF so that the multiline text box shows each part of the
                // snippet on its own line.
                strHTML += "<!--END OF " + _ShortCompanyText + " CODE-->" + "\r\n";

                // Resets both boxes to the saved size. Switching websites therefore drops any size
                // typed in but not yet set.
                txtFlashWindowHeight.Text = Convert.ToString(Settings.FlashWindowHeight);
                txtFlashWindowWidth.Text = Convert.ToString(Settings.FlashWindowWidth);
                return strHTML;
            }
            catch(Exception ex)
            {
                // ex.ToString() includes the exception type, message and stack trace, and all of
                // it ends up in the snippet box.
                string strERR = "";
                strERR = ex.ToString();
                return strERR;
            }
        }
        /// <summary>
        /// Checks the two size boxes. If both pass, it hands the typed size to ChangeFlashSnippet,
        /// which rebuilds the snippet and saves the size.
        /// </summary>
        private void btnFlashWindowSettings_Click(object sender, EventArgs e)
        {
            try
            {
                bool hasError = false;

                // The numeric check runs first so that Convert.ToInt32 is only reached for
                // parseable text. Accepted ranges are inclusive: width 170–300, height 200–400.
                // For example, width 300 passes but 301 fails.
                if (!VBScript.String.isNumeric(txtFlashWindowHeight.Text) || !VBScript.String.isNumeric(txtFlashWindowWidth.Text)) { hasError = true; }
                else if (Convert.ToInt32(txtFlashWindowWidth.Text) > 300 || Convert.ToInt32(txtFlashWindowHeight.Text) > 400) { hasError = true; }
                else if (Convert.ToInt32(txtFlashWindowWidth.Text) < 170 || Convert.ToInt32(txtFlashWindowHeight.Text) < 200) { hasError = true; }
                else if (txtFlashWindowWidth.TextLength <= 0 || txtFlashWindowHeight.TextLength <= 0) { hasError = true; }

                // Example: width 250 and height 300 pass every check and lead to
                // ChangeFlashSnippet(300, 250). Width 150 fails the lower bound, so both boxes
                // revert and nothing is saved.
                if (!hasError)
                {
                    txtFlashWindowHeight.Text = txtFlashWindowHeight.Text;
                    txtFlashWindowWidth.Text = txtFlashWindowWidth.Text;
                    // ChangeFlashSnippet takes height first, then width.
                    ChangeFlashSnippet(Convert.ToInt32(txtFlashWindowHeight.Text), Convert.ToInt32(txtFlashWindowWidth.Text));
                }
                else
                {
                    // Invalid input reverts both boxes to the saved size instead of showing a
                    // message.
                    txtFlashWindowHeight.Text = Convert.ToString(Settings.FlashWindowHeight);
                    txtFlashWindowWidth.Text = Convert.ToString(Settings.FlashWindowWidth);
                }

            }
            catch(Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Settings are saved only after the snippet is built. If building throws, the saved size
        /// stays unchanged and the box shows the exception text.
        /// </summary>
        private void ChangeFlashSnippet(int intHeight, int intWidth)
        {
            // Unlike GetInlineFlashSnippet, this takes the width and height from its arguments and
            // leaves the text boxes as typed. The rest of the markup is built the same way in both
            // methods, so a change to the markup has to be made in both.
            try
            {
                int intWebsiteID = ((CSAPIOBJRef.APIObjects.oWebsite)_frmParent._WebsiteList[cmbHTMLWebsites.SelectedIndex]).ID;
                string strWebsiteDomain = ((CSAPIOBJRef.APIObjects.oWebsite)_frmParent._WebsiteList[cmbHTMLWebsites.SelectedIndex]).Domain;
                string strHTML = "";
                string strAccount_Mode = Settings.Account_Mode.ToString();
                strHTML = "<!--BEGINNING OF " + _ShortCompanyText + " CODE-->" + "\r\n";
                strHTML += "<script>" + "\r\n";
                strHTML += "csuid=" + intWebsiteID + ";" + "\r\n";
                strHTML += "title=\"Live Assistance\";" + "\r\n";
                strHTML += "availmsg=\"Chat Live Here!\";" + "\r\n";
                strHTML += "unavailmsg=\"Live Chat Offline\";" + "\r\n";
                strHTML += "visitorname=\"Visitor\";" + "\r\n";
                // With ChangeFlashSnippet(300, 250), this line writes width=250; and the next
                // writes height=300;.
                strHTML += "width=" + intWidth + ";" + "\r\n";
                strHTML += "height=" + intHeight + ";" + "\r\n";
                strHTML += "</script>" + "\r\n";
                strHTML += "<div align=left>" + "\r\n";
                strHTML += "<script src=\"http://www.syralin.example/flashchat/fci.js\"></script>" + "\r\n";
                strHTML += "</div>" + "\r\n";
                strHTML += "<!--END OF " + _ShortCompanyText + " CODE-->" + "\r\n";

                txtHTMLSnippet.Text = strHTML;

                // Saving here is what makes the new size reach other websites: the next
                // GetInlineFlashSnippet call, for any selection, reads these values.
                Settings.FlashWindowHeight = intHeight;
                Settings.FlashWindowWidth = intWidth;
            }
            catch(Exception ex)
            {
                string strERR = "";
                strERR = ex.ToString();
                // Here the error text is written straight into the box, whereas
                // GetInlineFlashSnippet returns it to its caller.
                txtHTMLSnippet.Text = strERR;
            }
        }

        /// <summary>
        /// Raised only when the user commits a choice, so the selection made in Load does not
        /// rebuild the snippet a second time.
        /// </summary>
        private void cmbHTMLWebsites_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // GetInlineFlashSnippet already catches its own exceptions, so this catch only covers
            // assigning the result to the text box.
            try
            { 
                txtHTMLSnippet.Text = GetInlineFlashSnippet();             
            }
            catch { }
        }

        /// <summary>
        /// Sets the short text, long text and icon from the affiliate setting in every case. Of
        /// these, the snippet builders read only _ShortCompanyText.
        /// </summary>
        private void HandlePrivateLabeling()
        { 
                // Exact, case-sensitive match on the affiliate ID. Any other value, including an
                // unset one, gets the default branding.
                switch (Settings.PrivateAffilaiteID)
                {
                    // Each case assigns all three fields and then breaks, so exactly one branding
                    // applies.
                    case "CLICKFORACALLCHAT":
                        _ShortCompanyText = "Bluefin Talk";
                        _LongCompanyText = "Bluefin Talk";
                        _CompanyIcon = Properties.Resources.clickforcall;
                        break;
                    case "CS-BBBF74":
                        _ShortCompanyText = "Alder Desk";
                        _LongCompanyText = "Alder Linguistics Group";
                        _CompanyIcon = Properties.Resources.eldeliaLogo;
                        break;
                    case "CS-CRFL":
                        // The trailing space is carried into the snippet's BEGINNING/END marker
                        // comments.
                        _ShortCompanyText = "Juniper Desk ";
                        _LongCompanyText = "Juniper Commerce";
                        _CompanyIcon = Properties.Resources.cre;
                        break;
                    case "CS-EB26C0":
                        _ShortCompanyText = "Maple Lingua Desk";
                        _LongCompanyText = "Maple Lingua";
                        _CompanyIcon = Properties.Resources._1800Translate;
                        break;
                    case "SELSANOR":
                        _ShortCompanyText = "SelsaNor";
                        _LongCompanyText = "SelsaNor Technologies, Inc.";
                        _CompanyIcon = Properties.Resources.selsanor;
                        break;
                    case "CS-DD81D6":
                        _ShortCompanyText = "SolvaBex Messenger";
                        _LongCompanyText = "Cobalt Domains";
                        _CompanyIcon = Properties.Resources.solvabexIconV2;
                        break;
                    // Fallback branding for any affiliate ID that matches none of the cases above.
                    default:
                        _ShortCompanyText = "SyraLin";
                        _LongCompanyText = "SyraLin Technologies, Inc.";
                        _CompanyIcon = Properties.Resources.ico_syralin;
                        break;
                }
                  
        }
    }
}
