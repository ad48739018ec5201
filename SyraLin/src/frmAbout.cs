using System;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Forms;

namespace SyraLin
{
    /// <summary>
    /// The About box. The main window keeps one instance and opens no other while it is set, so
    /// closing this form must hand it back through DestroyAboutBox.
    /// </summary>
    public partial class frmAbout : DotNetMagicForm
    {
        public frmMainhWnd frmMainh;

        public frmAbout()
        {
            InitializeComponent();
            // The names come from the private-label settings, so a partner edition shows its own.
            lblProduct.Text = clPrivateLabelSettings.ShortCompanyName + " " + Application.ProductVersion;
            lblCompany.Text = clPrivateLabelSettings.LongCompanyName;
            lnkSite.Text = clPrivateLabelSettings.CompanySiteURL;
            this.Text = "About " + clPrivateLabelSettings.ShortCompanyName;
            if (clPrivateLabelSettings.CompanyIcon != null)
            {
                picLogo.Image = clPrivateLabelSettings.CompanyIcon.ToBitmap();
            }
        }

        private void lnkSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmWebExplorer browser = new frmWebExplorer(lnkSite.Text);
            browser.Show();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmAbout_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (frmMainh != null)
            {
                frmMainh.DestroyAboutBox();
            }
        }
    }
}
