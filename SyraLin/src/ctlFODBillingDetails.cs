/*
 * Shows billing details in a user control and rebrands the label text for a private-label
 * affiliate. The constructor builds the controls, then picks the short and long brand names and an
 * icon from the affiliate ID in settings. When the control loads, each listed casing of the
 * default brand name in the billing label is replaced with the short brand name. The brand fields
 * must be set before the load handler runs, and the constructor ensures this.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Web;
using Microsoft.Win32;

namespace SyraLin
{
    public partial class ctlFODBillingDetails : UserControl
    {
        public ctlFODBillingDetails()
        {
            InitializeComponent();
            #region Plabel Support
            // Runs after InitializeComponent and before Load fires, so the brand fields hold the
            // affiliate's values when the label is rewritten; left at their empty defaults, the
            // replacements would delete the brand name.
            HandlePrivateLabeling();
            
            #endregion
        }

        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";

        private void ctlFODBillingDetails_Load(object sender, EventArgs e)
        {
            // Rewrites the designer-set label text once, on load; for example, with affiliate ID
            // "SELSANOR", "SYRALIN" in the label becomes "SelsaNor".
            this.lblBillingDetails.Text = HandleFODDescriptionTextPL(this.lblBillingDetails.Text);
        }

        /// <summary>
        /// Each replacement works on the result of the one before it, and the rewritten text is
        /// returned.
        /// </summary>
        private string HandleFODDescriptionTextPL(string text)
        {
            string OutString = text;
            // String.Replace is case-sensitive, so each casing of the default brand is listed
            // separately. Any other casing, e.g. "SyraLin", is left unchanged.
            OutString = OutString.Replace("SYRALIN",_ShortCompanyText);
            OutString = OutString.Replace("SyraLin",_ShortCompanyText);
            OutString = OutString.Replace("Syralin", _ShortCompanyText);
            OutString = OutString.Replace("syralin",_ShortCompanyText);
            OutString = OutString.Replace("syraLin",_ShortCompanyText);
            return OutString;
        }

        private System.Drawing.Icon _CompanyIcon;
        /// <summary>
        /// Matches the affiliate ID exactly and case-sensitively; an unlisted ID, including null,
        /// falls to the default brand, so the label keeps the default name.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            switch (Settings.PrivateAffilaiteID)
            {
                case "ALRARIACHAT":
                    _ShortCompanyText = "Northwind Talk";
                    _LongCompanyText = "Northwind Talk";
                    _CompanyIcon = Properties.Resources.clickforcall;
                    break;
                case "CS-BBBF74":
                    _ShortCompanyText = "Fabrikam Talk";
                    _LongCompanyText = "Fabrikam Corporation";
                    _CompanyIcon = Properties.Resources.eldeliaLogo;
                    break;
                case "CS-CRFL":
                    _ShortCompanyText = "Contoso Talk";
                    _LongCompanyText = "Contoso Ltd";
                    _CompanyIcon = Properties.Resources.cre;
                    break;
                case "CS-EB26C0":
                    _ShortCompanyText = "Tailspin Talk";
                    _LongCompanyText = "Tailspin Group";
                    _CompanyIcon = Properties.Resources._talleRa;
                    break;
                case "SELSANOR":
                    _ShortCompanyText = "SelsaNor";
                    _LongCompanyText = "SelsaNor Technologies, Inc.";
                    _CompanyIcon = Properties.Resources.selsanor;
                    break;
                case "CS-DD81D6":
                    _ShortCompanyText = "SolvaBex Messenger";
                    _LongCompanyText = "Litware Group";
                    _CompanyIcon = Properties.Resources.solvabexIconV2;
                    break;
                default:
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    _CompanyIcon = Properties.Resources.ico_syralin;
                    break;
            }
        }



    }
}
