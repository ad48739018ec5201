/*
 * Builds a small dialog in code and checks the typed domain against the account's existing
 * websites. When the domain is new, it sends an add update to the server and tells the parent page
 * to count one more seat. A validation failure shows a message and keeps the dialog open; success
 * closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;
using DevComponents.DotNetBar;
using SyraLin.UserControls.FOD_Controls;

namespace SyraLin
{
    /// <summary>
    /// Asks for the domain of a new website of the account, sends it to the server and tells the
    /// website page, which counts the new site as one more seat. The page opens it only while the
    /// Multiple Websites feature is subscribed or on trial.
    /// </summary>
    public class frmAddWebsite : Office2007Form
    {
        private readonly ctrlWebsiteManager _ParentControl;
        private readonly frmMainhWnd _MainForm;
        /// <summary>
        /// Controls are built here rather than in a designer file; Cancel closes the dialog through
        /// its DialogResult when the form is shown modally.
        /// </summary>
        private readonly TextBox txtDomain = new TextBox { Location = new Point(12, 34), Width = 336 };
        private readonly Button btnAddWebsite = new Button { Text = "Add Website", Location = new Point(182, 72), Width = 85 };
        private readonly Button btnCancel = new Button { Text = "Cancel", Location = new Point(273, 72), DialogResult = DialogResult.Cancel };

        public frmAddWebsite(ctrlWebsiteManager parent, frmMainhWnd mainForm)
        {
            _ParentControl = parent;
            _MainForm = mainForm;
            Text = "Add New Website";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 108);
            Controls.Add(new Label { Text = "Domain of the new website (for example www.example.com):", Location = new Point(12, 12), AutoSize = true });
            Controls.AddRange(new Control[] { txtDomain, btnAddWebsite, btnCancel });
            AcceptButton = btnAddWebsite;
            CancelButton = btnCancel;
            btnAddWebsite.Click += btnAddWebsite_Click;
        }

        private void btnAddWebsite_Click(object sender, EventArgs e)
        {
            string domain = txtDomain.Text.Trim();
            // Rejects an empty entry and any entry containing a space; nothing else about the
            // domain's format is checked.
            if (domain.Length == 0 || domain.IndexOf(' ') >= 0)
            {
                MessageBox.Show("Please enter the domain of the website, for example www.example.com.", "Missing Domain");
                txtDomain.Focus();
                return;
            }
            ClientAPI.ClientP client = _MainForm.CS_AGSXMPP_Client;
            int parentSiteID = 0;
            // The list is locked while it is scanned, so other code locking the same list cannot
            // change it mid-loop; the early return inside still releases the lock.
            lock (client.Websites)
            {
                foreach (oWebsite w in client.Websites)
                {
                    if (string.Equals(w.Domain, domain, StringComparison.OrdinalIgnoreCase))
                    {
                        MessageBox.Show("The website " + domain + " is already part of this account.", "Website Exists");
                        return;
                    }
                }
                // The new site takes the first site's ParentSiteID; with no sites it stays 0.
                if (client.Websites.Count > 0) parentSiteID = ((oWebsite)client.Websites[0]).ParentSiteID;
            }
            oWebsite site = new oWebsite();
            site.Domain = domain;
            site.ParentSiteID = parentSiteID;
            site.UpdateType = ObjectUpdateType.Add;
            // No reply is awaited, so the page counts the new seat as soon as the update is sent.
            client.WebsiteUpdate(site);
            _ParentControl.AddNewWebsiteSeat();
            Close();
        }
    }
}
