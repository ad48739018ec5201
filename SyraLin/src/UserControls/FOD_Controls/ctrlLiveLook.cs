/*
 * Lets the user pick one of two modes for a feature-on-demand setting, shown as a pair of radio
 * buttons, and sends each choice to the server. The constructor applies branding from the
 * affiliate setting, then stores the feature object and the parent form. The Load handler later
 * reads the feature's value to check the matching button, so the constructor must have stored the
 * feature first. Each Click handler writes "1" or "2" into the same shared feature object, marks
 * it as updated, and sends it through the client on the parent's main form.
 */
using System;
using System.Windows.Forms;

namespace SyraLin.UserControls.FOD_Controls
{
    public partial class ctrlLiveLook : UserControl
    {
        #region Private Variables
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";
        /// <summary>
        /// Shared feature object: Load reads it and both Click handlers change it in place before
        /// sending it.
        /// </summary>
        private CSAPIOBJRef.APIObjects.oFeatureOnDemand _FOD;
        /// <summary>
        /// Gives access to the main form's client that sends feature updates; it must not be null
        /// when a button is clicked.
        /// </summary>
        private frmFeatureContainer _frmParent;
        private System.Drawing.Icon _CompanyIcon;
        #endregion

        #region Constructors
        public ctrlLiveLook(CSAPIOBJRef.APIObjects.oFeatureOnDemand fod, frmFeatureContainer parent)
        {
            InitializeComponent();
            // Needs nothing from the constructor's arguments, so it can run before they are
            // stored.
            HandlePrivateLabeling();
            _FOD = fod;
            _frmParent = parent;
        }
        #endregion


        private void ctrlLiveLook_Load(object sender, EventArgs e)
        {
            try
            {
                // The value is compared as text, so only an exact "2" selects the control button;
                // any other value, including "1", selects viewing. If the feature is null, the
                // exception is caught and the designer default (viewing checked) remains.
                if (_FOD.FODValue.ToString() == "2")
                {
                    chkEnableRemoteControl.Checked = true;
                    chkEnableRemoteViewing.Checked = false;
                }
                else
                {
                    chkEnableRemoteControl.Checked = false;
                    chkEnableRemoteViewing.Checked = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Maps the control button to value "2". Since WinForms radio buttons in one container
        /// uncheck each other automatically, Checked is normally already true here and the else
        /// branch only writes the opposite value.
        /// </summary>
        private void chkEnableRemoteControl_Click(object sender, EventArgs e)
        {
            try
            {
                if (chkEnableRemoteControl.Checked == true)
                {
                    _FOD.FODValue = "2";
                    _FOD.UpdateType =  CSAPIOBJRef.ObjectUpdateType.Updated;
                    _FOD.FODUpdateStatus =  CSAPIOBJRef.FeatureOnDemandUpdateType.LiveLookPluginRequest;
                    // Every click sends an update, even when the button was already selected.
                    _frmParent.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(_FOD);
                }
                else
                {
                    _FOD.FODValue = "1";
                    _FOD.UpdateType = CSAPIOBJRef.ObjectUpdateType.Updated;
                    _FOD.FODUpdateStatus = CSAPIOBJRef.FeatureOnDemandUpdateType.LiveLookPluginRequest;
                    _frmParent.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(_FOD);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Mirror of the control handler: viewing maps to "1", and the unchecked branch writes "2".
        /// The two handlers must keep the same value mapping as the Load check.
        /// </summary>
        private void chkEnableRemoteViewing_Click(object sender, EventArgs e)
        {
            try
            {
                if (chkEnableRemoteViewing.Checked == true)
                {
                    _FOD.FODValue = "1";
                    _FOD.UpdateType = CSAPIOBJRef.ObjectUpdateType.Updated;
                    _FOD.FODUpdateStatus = CSAPIOBJRef.FeatureOnDemandUpdateType.LiveLookPluginRequest;
                    _frmParent.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(_FOD);
                }
                else
                {
                    _FOD.FODValue = "2";
                    _FOD.UpdateType = CSAPIOBJRef.ObjectUpdateType.Updated;
                    _FOD.FODUpdateStatus = CSAPIOBJRef.FeatureOnDemandUpdateType.LiveLookPluginRequest;
                    _frmParent.MainForm.CS_AGSXMPP_Client.FeatureOnDemandUpdate(_FOD);
                }
            }
            catch (Exception) { }
        }



        #region Private Methods
        /// <summary>
        /// Picks the short name, long name and icon from a fixed table keyed by affiliate ID. The
        /// IDs are matched exactly and case-sensitively.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            switch (Settings.PrivateAffilaiteID)
            {
               
                case "CLICKFORACALLCHAT":
                    _ShortCompanyText = "Northwind Talk";
                    _LongCompanyText = "Northwind Talk";
                    _CompanyIcon = SyraLin.Properties.Resources.clickforcall;
                    break;
                case "CS-BBBF74":
                    _ShortCompanyText = "Fabrikam Desk";
                    _LongCompanyText = "Fabrikam Partners Group";
                    _CompanyIcon = SyraLin.Properties.Resources.eldeliaLogo;
                    break;
                case "CS-CRFL":
                    _ShortCompanyText = "Tailspin Desk ";
                    _LongCompanyText = "Tailspin Commerce";
                    _CompanyIcon = SyraLin.Properties.Resources.cre;
                    break;
                case "CS-EB26C0":
                    _ShortCompanyText = "Lingua Relay Desk";
                    _LongCompanyText = "Lingua Relay";
                    _CompanyIcon = SyraLin.Properties.Resources._1800Translate;
                    break;
                case "SELSANOR":
                    _ShortCompanyText = "SelsaNor";
                    _LongCompanyText = "SelsaNor Technologies, Inc.";
                    _CompanyIcon = SyraLin.Properties.Resources.selsanor;
                    break;
                case "CS-DD81D6":
                    _ShortCompanyText = "SolvaBex Messenger";
                    _LongCompanyText = "Webhost Partners";
                    _CompanyIcon = SyraLin.Properties.Resources.solvabexIconV2;
                    break;
                // Any unlisted or empty ID falls back to the default branding, so all three fields
                // are always set.
                default:
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    _CompanyIcon = SyraLin.Properties.Resources.ico_syralin;
                    break;

             }
        }
        #endregion
    }
}
