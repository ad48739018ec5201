/*
 * Lets a user choose how callbacks for a feature-on-demand are handled, by mapping three dropdown
 * entries to the string codes "0", "1" and "2" held in the feature object's value. On load it
 * fills the list and selects the entry that matches the current value. When the user commits a new
 * choice, it writes the code, marks the object for a single-item update and sends it through the
 * parent form's main client. If sending throws, the value and selection are restored and an error
 * box is shown. Branding text is chosen once, in the constructor, from the affiliate setting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyraLin.UserControls.FOD_Controls
{
    public partial class ctrlVOIPCallback : UserControl
    {
        // variables
        CSAPIOBJRef.APIObjects.oFeatureOnDemand _FOD;
        /// <summary>
        /// Short branding name, used as the caption of the error message box, so
        /// HandlePrivateLabeling must set it before any selection change.
        /// </summary>
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";
        frmFeatureContainer _frmParent;
        private System.Drawing.Icon _CompanyIcon;

        /// <summary>
        /// fod is kept by reference and changed in place when the selection changes; parent
        /// supplies the client that sends updates.
        /// </summary>
        public ctrlVOIPCallback(CSAPIOBJRef.APIObjects.oFeatureOnDemand fod, frmFeatureContainer parent)
        {
            InitializeComponent();
            HandlePrivateLabeling();

            _FOD = fod;
            _frmParent = parent;       
        }

        private void ctrlVOIPCallback_Load(object sender, EventArgs e)
        {
            // Item order must match the codes: index 0 is "0", 1 is "1" and 2 is "2". Both
            // switches depend on this.
            cmbCallBackMethod.Items.Add("None");
            cmbCallBackMethod.Items.Add("Manual Callback");
            cmbCallBackMethod.Items.Add("Skype");

            // A value outside "0" to "2", or null, matches no case, so SelectedIndex stays -1 and
            // nothing appears selected.
            switch (_FOD.FODValue)
            {
                case "0":
                    cmbCallBackMethod.SelectedIndex = 0;
                    break;
                case "1" :
                    cmbCallBackMethod.SelectedIndex = 1;
                    break;
                case "2" :
                    cmbCallBackMethod.SelectedIndex = 2;
                    break;
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for user choices, not for the SelectedIndex
        /// assignments in Load or the rollback below, so those do not send updates again.
        /// </summary>
        private void cmbCallBackMethod_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Saved so that a failed send can restore both the object and the dropdown.
            string previousValue = _FOD.FODValue;
            try
            {
                switch (((ComboBox)sender).SelectedIndex)
                {
                    case 0:
                        _FOD.FODValue = "0"; // none
                        break;
                    case 1 :
                        _FOD.FODValue = "1"; // manual
                        break;
                    case 2 :
                        _FOD.FODValue = "2"; // skype
                        break;
                }

                // Marks the object as a single-item update of an existing feature before it is
                // sent.
                _FOD.UpdateType = CSAPIOBJRef.ObjectUpdateType.UPDATE_SINGLEITEM;
                _FOD.FODUpdateStatus = CSAPIOBJRef.FeatureOnDemandUpdateType.FODUPDATE_UPDATE;

                _frmParent.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(_FOD);
            }
            catch (Exception er)
            {
                er.ToString();
                _FOD.FODValue = previousValue;
                // Maps the saved code back to its index, e.g. "1" gives 1; any other value gives
                // -1, which clears the selection.
                cmbCallBackMethod.SelectedIndex = previousValue == "0" ? 0 : previousValue == "1" ? 1 : previousValue == "2" ? 2 : -1;
                MessageBox.Show("The callback method could not be updated: " + er.Message, _ShortCompanyText, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets all three branding fields from the affiliate setting, one case per known ID.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            // An unknown or null affiliate ID falls through to the default SyraLin branding.
            switch (Settings.PrivateAffilaiteID)
            {
                case "CLICKFORACALLCHAT":
                    _ShortCompanyText = "Northwind Connect";
                    _LongCompanyText = "Northwind Connect";
                    _CompanyIcon = global::SyraLin.Properties.Resources.clickforcall;
                    break;
                case "CS-BBBF74":
                    _ShortCompanyText = "Harbor Talk";
                    _LongCompanyText = "Harbor Linguistics Group";
                    _CompanyIcon = global::SyraLin.Properties.Resources.eldeliaLogo;
                    break;
                case "CS-CRFL":
                    _ShortCompanyText = "Cobalt Talk ";
                    _LongCompanyText = "Cobalt Works";
                    _CompanyIcon = global::SyraLin.Properties.Resources.cre;
                    break;
                case "CS-EB26C0":
                    _ShortCompanyText = "Meridian Talk";
                    _LongCompanyText = "Meridian Services";
                    _CompanyIcon = global::SyraLin.Properties.Resources._1800Translate;
                    break;
                case "SELSANOR":
                    _ShortCompanyText = "Beacon";
                    _LongCompanyText = "Beacon Systems Corp.";
                    _CompanyIcon = global::SyraLin.Properties.Resources.selsanor;
                    break;
                case "CS-DD81D6":
                    _ShortCompanyText = "Summit Talk";
                    _LongCompanyText = "Summit Domains";
                    _CompanyIcon = global::SyraLin.Properties.Resources.solvabexIconV2;
                    break;
                default:
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    _CompanyIcon = global::SyraLin.Properties.Resources.ico_syralin;
                    break;
            }
        }
    }
}
