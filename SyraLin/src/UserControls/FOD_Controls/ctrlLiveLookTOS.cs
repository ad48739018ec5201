/*
 * A user control that lets an operator pick one of the parent form's websites from a drop-down,
 * shows that site's remote-control terms-of-service text in an editable box, and sends the edited
 * text through the parent's main form client. On load, the combo box is filled from the parent's
 * website list in the same order, so a combo index also serves as an index into that list.
 * Changing the selection copies the matching site's text into the box, and the Update button
 * writes it back after checking it is not blank. The constructor also chooses branding text and an
 * icon from the configured affiliate ID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyraLin.UserControls.FOD_Controls
{
    public class ctrlLiveLookTOS : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.LabelX labelX1;
        private ComboBox cbWebsites;
        private TextBox txtRemoteTOS;
        private Button btnUpdate;
        private Label lblError;

        #region Variables

        /// <summary>
        /// Both fields are set by the constructor, before the Load event can fire, so the handlers
        /// can read _frmParent once the control is shown.
        /// </summary>
        CSAPIOBJRef.APIObjects.oFeatureOnDemand _FOD = null;
        frmFeatureContainer _frmParent = null;
        /// <summary>
        /// These three branding fields are filled only by HandlePrivateLabeling.
        /// </summary>
        private Icon _CompanyIcon;
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";

        #endregion Variables

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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

        public ctrlLiveLookTOS(CSAPIOBJRef.APIObjects.oFeatureOnDemand fod, frmFeatureContainer parent)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            #region Labeling

            HandlePrivateLabeling();

            #endregion Labeling

            _FOD = fod;
            _frmParent = parent;
        }

        #endregion Constructor

        #region Initializations

        private void InitializeComponent()
        {
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.cbWebsites = new System.Windows.Forms.ComboBox();
            this.txtRemoteTOS = new System.Windows.Forms.TextBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.lblError = new System.Windows.Forms.Label();
            this.SuspendLayout();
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
            this.labelX1.TabIndex = 166;
            this.labelX1.Text = "Remote Screen Terms Of Service Agreement";
            // 
            // cbWebsites
            // 
            this.cbWebsites.DropDownHeight = 50;
            this.cbWebsites.FormattingEnabled = true;
            this.cbWebsites.IntegralHeight = false;
            this.cbWebsites.Location = new System.Drawing.Point(14, 79);
            this.cbWebsites.Name = "cbWebsites";
            this.cbWebsites.Size = new System.Drawing.Size(285, 21);
            this.cbWebsites.TabIndex = 177;
            this.cbWebsites.SelectedIndexChanged += new System.EventHandler(this.cbWebsites_SelectedIndexChanged);
            // 
            // txtRemoteTOS
            // 
            this.txtRemoteTOS.Location = new System.Drawing.Point(14, 129);
            this.txtRemoteTOS.Multiline = true;
            this.txtRemoteTOS.Name = "txtRemoteTOS";
            this.txtRemoteTOS.Size = new System.Drawing.Size(520, 235);
            this.txtRemoteTOS.TabIndex = 180;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(14, 410);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 181;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(20, 382);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(0, 13);
            this.lblError.TabIndex = 182;
            // 
            // ctrlLiveLookTOS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.txtRemoteTOS);
            this.Controls.Add(this.cbWebsites);
            this.Controls.Add(this.labelX1);
            this.Name = "ctrlLiveLookTOS";
            this.Size = new System.Drawing.Size(726, 635);
            this.Load += new System.EventHandler(this.ctrlLiveLookTOS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Initializations

        #region Events

        private void ctrlLiveLookTOS_Load(object sender, EventArgs e)
        {
            LoadWebsites();
        }

        private void LoadWebsites()
        {
            try
            {
                // Domains are added in list order. The first add sets SelectedIndex to 0, which
                // raises SelectedIndexChanged and loads the first site's text at that point. Later
                // passes skip this because the index is no longer -1.
                foreach (CSAPIOBJRef.APIObjects.oWebsite web in _frmParent._WebsiteList)
                {
                    cbWebsites.Items.Add(web.Domain);
                    if (cbWebsites.SelectedIndex == -1)
                        cbWebsites.SelectedIndex = 0;
                }

                // Copies the selected site's text again once the list is filled. Any exception,
                // such as a null parent list, is swallowed, which leaves the combo box and the
                // text box empty or partly filled.
                if (cbWebsites != null && cbWebsites.SelectedIndex >= 0 && _frmParent != null &&
                    _frmParent._WebsiteList != null && _frmParent._WebsiteList.Count > 0)
                    txtRemoteTOS.Text = _frmParent._WebsiteList[cbWebsites.SelectedIndex].RemoteControlTOS;
            }
            catch { }
        }

        private void HandlePrivateLabeling()
        {
            // Unmatched IDs, including null, fall through to the default branding.
            switch (SyraLin.Settings.PrivateAffilaiteID)
            {
                case "ALRARIACHAT":
                    this._ShortCompanyText = "Alpha Talk";
                    this._LongCompanyText = "Alpha Talk";
                    this._CompanyIcon = global::SyraLin.Properties.Resources.garvevel;
                    break;
                case "CS-BBBF74":
                    this._ShortCompanyText = "Bravo Talk";
                    this._LongCompanyText = "Bravo Group";
                    this._CompanyIcon = global::SyraLin.Properties.Resources.eldeliaLogo;
                    break;
                case "CS-CRFL":
                    this._ShortCompanyText = "Charlie Talk ";
                    this._LongCompanyText = "Charlie Works";
                    this._CompanyIcon = global::SyraLin.Properties.Resources.cre;
                    break;
                case "CS-EB26C0":
                    this._ShortCompanyText = "Delta Talk";
                    this._LongCompanyText = "Delta Services";
                    this._CompanyIcon = global::SyraLin.Properties.Resources._talleRa;
                    break;
                case "SELSANOR":
                    this._ShortCompanyText = "SelsaNor";
                    this._LongCompanyText = "SelsaNor Technologies, Inc.";
                    this._CompanyIcon = global::SyraLin.Properties.Resources.selsanor;
                    break;
                case "CS-DD81D6":
                    this._ShortCompanyText = "SolvaBex Messenger";
                    this._LongCompanyText = "Echo Hosting";
                    this._CompanyIcon = global::SyraLin.Properties.Resources.solvabexIconV2;
                    break;
                default:
                    this._ShortCompanyText = "SyraLin";
                    this._LongCompanyText = "SyraLin Technologies, Inc.";
                    this._CompanyIcon = global::SyraLin.Properties.Resources.ico_syralin;
                    break;
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // Trim makes whitespace-only input count as empty, so the error is shown and
                // nothing is sent. Text that passes the check is saved untrimmed.
                if (string.IsNullOrEmpty(txtRemoteTOS.Text.Trim()))
                {
                    lblError.Text = "Please enter Terms of Service";
                    return;
                }
                else
                {
                    lblError.Text = string.Empty;
                }

                // The combo index maps directly to the list position because LoadWebsites added
                // items in list order. With nothing selected the index is -1, the indexer throws,
                // and the catch below discards the click silently.
                var website = _frmParent._WebsiteList[cbWebsites.SelectedIndex] as CSAPIOBJRef.APIObjects.oWebsite;
                website.RemoteControlTOS = txtRemoteTOS.Text;
                // The update type marks which field this update carries before the site object is
                // passed to WebsiteUpdate.
                website.UpdateType = CSAPIOBJRef.ObjectUpdateType.UPDATE_RemoteControlTOS;
                // Any failure here is swallowed, and lblError stays empty, so the user gets no
                // sign that the send failed.
                _frmParent.MainForm.CS_AGSXMPP_Client.WebsiteUpdate(website);
            }
            catch { }
        }

        private void cbWebsites_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The same guard as in LoadWebsites. It skips the copy when the selection is cleared
            // (index -1) or the parent list is missing or empty.
            if (cbWebsites != null && cbWebsites.SelectedIndex >= 0 && _frmParent != null &&
                    _frmParent._WebsiteList != null && _frmParent._WebsiteList.Count > 0)
                txtRemoteTOS.Text = _frmParent._WebsiteList[cbWebsites.SelectedIndex].RemoteControlTOS;
        }
        #endregion Events
    }
}
