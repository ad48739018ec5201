/*
 * Settings panel that lets the user turn an automatic chat invitation on or off and pick how many
 * seconds to wait before it fires. Both values live in one feature-on-demand string shaped
 * "flag,seconds", where flag is "1" for on and anything else for off. On load the string is parsed
 * into the checkbox and combo box. Each user change rebuilds the string, pushes it through the
 * parent form's client and then requests a template reset for every website the parent lists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyraLin.UserControls.FOD_Controls
{
    public class ctrlAutoChatStarter : UserControl
    {
        /// <summary>
        /// Feature record whose FODValue holds the "flag,seconds" pair; it is read in Load and
        /// rewritten on every user change.
        /// </summary>
        CSAPIOBJRef.APIObjects.oFeatureOnDemand _FOD;
        /// <summary>
        /// Supplies the client used to send updates and the website list that drives the reset
        /// requests.
        /// </summary>
        frmFeatureContainer _frmParent;
        /// <summary>
        /// Branding texts and icon, filled by HandlePrivateLabeling according to the affiliate
        /// setting.
        /// </summary>
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";

        private System.Drawing.Icon _CompanyIcon;

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbSecondsToWait;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkEnableAutoChatStarter;

        /// <summary>
        /// The fields are assigned after InitializeComponent, which only wires Load; Load runs
        /// later when the control is shown, so _FOD is set by the time it is read.
        /// </summary>
        public ctrlAutoChatStarter(CSAPIOBJRef.APIObjects.oFeatureOnDemand fod, frmFeatureContainer parent)
        {
            InitializeComponent();
            HandlePrivateLabeling();
            _FOD = fod;
            _frmParent = parent;
        }

        private void ctrlAutoChatStarter_Load(object sender, EventArgs e)
        {
            // Offers 1 through 89 seconds; the bound is exclusive, so 90 is not listed.
            for (int i = 1; i < 90; i++)
            {
                cmbSecondsToWait.Items.Add(i.ToString());
            }
            try
            {
                // For "1,30" index 1 gives "30". A value with no comma throws IndexOutOfRange and
                // a null value throws NullReference; both land in the catch.
                string _FODValue = _FOD.FODValue.Split(Convert.ToChar(","))[1].ToString();
                cmbSecondsToWait.Text = _FODValue;
            }
            catch
            {
                 // Falls back to enabled with 45 seconds and writes that back into the record, so
                 // the next block reads flag "1" and checks the box.
                 _FOD.FODValue = "1,45";
                cmbSecondsToWait.Text = "45";
            }
            try
            {
                // Only the exact text "1" enables; "0", "true" or an empty first part leave the
                // box unchecked.
                if (_FOD.FODValue.Split(Convert.ToChar(","))[0].ToString() == "1")
                {
                    chkEnableAutoChatStarter.Checked = true;
                }
                else
                {
                    chkEnableAutoChatStarter.Checked = false;
                }
            }
            catch
            {
                chkEnableAutoChatStarter.Checked = false; 
            }

            
        }

        /// <summary>
        /// Setting Checked in Load does not raise Click, so loading never sends an update. With the
        /// default AutoCheck, the box has already toggled when Click runs, so Checked is the new
        /// state.
        /// </summary>
        private void chkEnableAutoChatStarter_Click(object sender, EventArgs e)
        {
            try
            {
                if (chkEnableAutoChatStarter.Checked)
                {
                    // With the box checked and 30 selected the record becomes "1,30"; the seconds
                    // part is whatever the combo shows, including an empty string.
                    _FOD.FODValue = "1," + cmbSecondsToWait.Text;
                }
                else
                {
                    _FOD.FODValue = "0," + cmbSecondsToWait.Text;
                }
                _FOD.UpdateType = CSAPIOBJRef.ObjectUpdateType.FeatureOnDemandUpdate;
                _FOD.FODUpdateStatus = CSAPIOBJRef.FeatureOnDemandUpdateType.AutoChatStarterUpdate;
                _frmParent.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(_FOD);
                // Starts one asynchronous request per non-null website, each on its own WebClient.
                // Any exception, from the update call or a URI, is swallowed and stops the
                // remaining requests.
                foreach (CSAPIOBJRef.APIObjects.oWebsite w in _frmParent._WebsiteList)
                {
                    if (w != null)
                    {
                        System.Net.WebClient _TemplateResetClient = new System.Net.WebClient();
                        _TemplateResetClient.OpenReadCompleted += new System.Net.OpenReadCompletedEventHandler(_TemplateResetClient_OpenReadCompleted);
                        _TemplateResetClient.OpenReadAsync(new Uri("http://adlink.syralin.com/JSBuilder.aspx?csuid=" + w.ID + "&TemplateReset=1"));
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Raised only by a user selection, not by the Text assignment in Load. It builds the same
        /// string as the checkbox handler and triggers the same update and resets.
        /// </summary>
        private void cmbSecondsToWait_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                if (chkEnableAutoChatStarter.Checked)
                {
                    _FOD.FODValue = "1," + cmbSecondsToWait.Text;
                }
                else
                {
                    _FOD.FODValue = "0," + cmbSecondsToWait.Text;
                }
                _FOD.UpdateType = CSAPIOBJRef.ObjectUpdateType.FeatureOnDemandUpdate;
                _FOD.FODUpdateStatus = CSAPIOBJRef.FeatureOnDemandUpdateType.AutoChatStarterUpdate;
                _frmParent.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(_FOD);
                foreach (CSAPIOBJRef.APIObjects.oWebsite w in _frmParent._WebsiteList)
                {
                    if (w != null)
                    {
                        System.Net.WebClient _TemplateResetClient = new System.Net.WebClient();
                        _TemplateResetClient.OpenReadCompleted += new System.Net.OpenReadCompletedEventHandler(_TemplateResetClient_OpenReadCompleted);
                        _TemplateResetClient.OpenReadAsync(new Uri("http://adlink.syralin.com/JSBuilder.aspx?csuid=" + w.ID + "&TemplateReset=1"));
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// e.Result throws when the request failed or was cancelled, and the empty catch absorbs
        /// that. On success the body is read into a local string.
        /// </summary>
        private void _TemplateResetClient_OpenReadCompleted(object sender,System.Net.OpenReadCompletedEventArgs e)
        {
            try
            {
                System.IO.StreamReader _oSR = new System.IO.StreamReader(e.Result);
                string _sResult = _oSR.ReadToEnd();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Any affiliate ID not matched by a case gets the default branding.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            switch (SyraLin.Settings.PrivateAffilaiteID)
            {
                case "CLICKFORACALLCHAT":
                    _ShortCompanyText = "Northwind Talk";
                    _LongCompanyText = "Northwind Talk";
                    _CompanyIcon = Properties.Resources.clickforcall;
                    break;
                case "CS-BBBF74":
                    _ShortCompanyText = "Lingua Desk";
                    _LongCompanyText = "Lingua Works Group";
                    _CompanyIcon = Properties.Resources.eldeliaLogo;
                    break;
                case "CS-CRFL":
                    _ShortCompanyText = "Storefront Desk ";
                    _LongCompanyText = "Storefront Kit";
                    _CompanyIcon = Properties.Resources.cre;
                    break;
                case "CS-EB26C0":
                    _ShortCompanyText = "Polyglot Line Desk";
                    _LongCompanyText = "Polyglot Line";
                    _CompanyIcon = Properties.Resources._1800Translate;
                    break;
                case "SELSANOR":
                    _ShortCompanyText = "SelsaNor";
                    _LongCompanyText = "SelsaNor Technologies, Inc.";
                    _CompanyIcon = Properties.Resources.selsanor;
                    break;
                case "CS-DD81D6":
                    _ShortCompanyText = "SolvaBex Messenger";
                    _LongCompanyText = "Webhost Partners";
                    _CompanyIcon = Properties.Resources.solvabexIconV2;
                    break;
                default:
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    _CompanyIcon = Properties.Resources.ico_syralin;
                    break;
            }
        }

        /// <summary>
        /// Disposes designer-created components before the base control releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Child controls are configured between SuspendLayout and ResumeLayout so layout is not
        /// recalculated for each property set. Load, Click and SelectionChangeCommitted are wired
        /// to their handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbSecondsToWait = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkEnableAutoChatStarter = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelX1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX1.Location = new System.Drawing.Point(14, 26);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(482, 23);
            this.labelX1.TabIndex = 169;
            this.labelX1.Text = "Auto Chat Invites";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(212, 145);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 173;
            this.label2.Text = "(Time in seconds)";
            // 
            // cmbSecondsToWait
            // 
            this.cmbSecondsToWait.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecondsToWait.FormattingEnabled = true;
            this.cmbSecondsToWait.Location = new System.Drawing.Point(32, 141);
            this.cmbSecondsToWait.Name = "cmbSecondsToWait";
            this.cmbSecondsToWait.Size = new System.Drawing.Size(174, 21);
            this.cmbSecondsToWait.TabIndex = 172;
            this.cmbSecondsToWait.SelectionChangeCommitted += new System.EventHandler(this.cmbSecondsToWait_SelectionChangeCommitted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 125);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 13);
            this.label1.TabIndex = 171;
            this.label1.Text = "Time to wait to auto-engage:";
            // 
            // chkEnableAutoChatStarter
            // 
            this.chkEnableAutoChatStarter.AutoSize = true;
            this.chkEnableAutoChatStarter.Location = new System.Drawing.Point(32, 93);
            this.chkEnableAutoChatStarter.Name = "chkEnableAutoChatStarter";
            this.chkEnableAutoChatStarter.Size = new System.Drawing.Size(143, 17);
            this.chkEnableAutoChatStarter.TabIndex = 170;
            this.chkEnableAutoChatStarter.Text = "Enable Auto-Chat Starter";
            this.chkEnableAutoChatStarter.UseVisualStyleBackColor = true;
            this.chkEnableAutoChatStarter.Click += new System.EventHandler(this.chkEnableAutoChatStarter_Click);
            // 
            // ctrlAutoChatStarter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbSecondsToWait);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkEnableAutoChatStarter);
            this.Controls.Add(this.labelX1);
            this.Name = "ctrlAutoChatStarter";
            this.Size = new System.Drawing.Size(726, 635);
            this.Load += new System.EventHandler(this.ctrlAutoChatStarter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
