/*
 * Builds a control that shows a copy-ready HTML and JavaScript snippet for each website in the
 * parent form's list. The constructor sets branding fields from the affiliate setting and keeps
 * the parent form, whose _WebsiteList drives everything else. On load, the combo box gets each
 * website's domain in list order, and the first website's snippet is shown. When the user commits
 * another choice, the selected index maps back into the same list and the snippet is rebuilt from
 * that website's ID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using agsXMPP.protocol.iq.agent;
using CSAPIOBJRef.APIObjects;
using DevComponents.DotNetBar;

namespace SyraLin.UserControls.FOD_Controls
{
    public partial class ctrlAuctionSupport : UserControl
    {
        /// <summary>
        /// These branding fields start empty and are overwritten by HandlePrivateLabeling during
        /// construction. Every case there sets the short text, the long text and the icon.
        /// </summary>
        private string _html_url = "";
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";


        private oFeatureOnDemand _FOD;
        /// <summary>
        /// Both the load and selection handlers read _WebsiteList through this field. It is
        /// assigned in the constructor, which completes before Load can fire, so both handlers find
        /// it set.
        /// </summary>
        private frmFeatureContainer _frmParent;
        private Icon _CompanyIcon;

        public ctrlAuctionSupport(oFeatureOnDemand fod, frmFeatureContainer parent)
        {
            InitializeComponent();

            // This reads only Settings.PrivateAffilaiteID, so it does not need fod or parent to be
            // assigned first.
            HandlePrivateLabeling();

            _FOD = fod;
            _frmParent = parent;


        }

        /// <summary>
        /// Items are added without clearing the combo box first, so the domains appear once only as
        /// long as this handler runs once.
        /// </summary>
        private void ctrlAuctionSupport_Load(object sender, EventArgs e)
        {

            // Items must be added one per website, none skipped or reordered, because the
            // selection handler indexes back into _WebsiteList.
            foreach (oWebsite webitem in _frmParent._WebsiteList)
            {
                cmbHTMLWebsites.Items.Add(webitem.Domain);

                // Only the first added domain is selected and rendered. Setting SelectedIndex in
                // code does not raise SelectionChangeCommitted, so the snippet must be filled
                // here. With an empty list, both controls stay blank.
                if (cmbHTMLWebsites.Items.Count == 1)
                {
                    cmbHTMLWebsites.SelectedIndex = 0;
                    // This reads the ID of the same first entry whose domain was just added, so
                    // the snippet matches the selected text.
                    txtHTMLSnippet.Text = GetAuctionsSnippet(((oWebsite)_frmParent._WebsiteList[0]).ID);
                }
            }
        }


        /// <summary>
        /// websiteID appears twice in the output. For ID 42 you get "var csuid =42;" and
        /// "chatframe.aspx?csuid=42". Every line is joined with CRLF.
        /// </summary>
        protected string GetAuctionsSnippet(int websiteID)
        {
            string snippet;

            // The snippet is built by concatenation, and websiteID is converted to text at both
            // places it appears. The emitted script escapes the page URL and the referrer, and
            // replaces an empty URL with '0'. Its write_ad function writes a linked image whose
            // click calls pu, which opens a 510 by 310 popup. It also writes a second image whose
            // query string carries the URL, the referrer and the current time in milliseconds.
            // Inside img_tag the tag name is split into two JavaScript string pieces that join
            // into an img tag when the script runs.
            snippet = "<!--BEGINNING OF SYRALIN CODE-->" +
                    "\r\n<script type=text/javascript>" +
                    "\r\n<!--" +
                    "\r\nvar adServerURL=\"http://adsrvr1.syralin.com/image_presence.aspx?csuid=\";" +
                    "\r\nvar csuid =" + websiteID + ";" +
                    "\r\nvar uref = escape(document.referrer);" +
                    "\r\nvar uurl = escape(document.URL);" +
                    "\r\nif (uurl == '') uurl = '0';" +
                    "\r\n" +
                    "\r\nfunction write_ad()" +
                    "\r\n{" +
                    "\r\nvar img_tag = \"<a href='javascript:pu(\\\"https://chat.syralin.com/chatframe.aspx?csuid=" + websiteID + "\\\",0);'/><i\" + \"mg border='0' \" + \"src='\" + adServerURL + csuid + \"' name='imgcs2' /></a>\";" +
                    "\r\nvar img_cs = \"<img name='imgcs1' src='http://adsrvr1.syralin.com/image_chatchecker.aspx?csinit=1&csuid=\" + csuid + \"&url=\" + uurl + \"&ref=\" + uref + \"&updTime=\" + (new Date()).getTime()+ \"' />\";" +
                    "\r\n" +
                    "\r\ndocument.write(\"<font style='white-space:nowrap'>\");" +
                    "\r\ndocument.write(img_tag);" +
                    "\r\ndocument.write(img_cs);" +
                    "\r\ndocument.write(\"</font>\");" +
                    "\r\n}" +
                    "\r\nfunction pu(URL,pop)" +
                    "\r\n{" +
                    "\r\neval(\"chatwin = window.open(URL, 'chatwin', 'toolbar=no,scrollbars=no,location=no,statusbar=no,menubar=no,resizable=no,width=510,height=310,left = 200,top = 200');\");" +
                    "\r\nchatwin.focus();" +
                    "\r\n}" +
                    "\r\n" +
                    "\r\nwrite_ad();" +
                    "\r\n//-->" +
                    "\r\n</script>" +
                    "\r\n<noscript>" +
                    "\r\n</noscript>" +
                    "\r\n<!--END OF SYRALIN CODE-->" +
                    "\r\n";


            return snippet;
        }

        private void cmbHTMLWebsites_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // Combo items are added in _WebsiteList order, so SelectedIndex is also the list
                // index. If anything throws, the text box keeps the previous snippet.
                txtHTMLSnippet.Text = GetAuctionsSnippet(((oWebsite)_frmParent._WebsiteList[cmbHTMLWebsites.SelectedIndex]).ID);
            }
            catch { }
        }

        /// <summary>
        /// This is called once, from the constructor. Matching is exact and case-sensitive on the
        /// setting's string, as with any C# string switch. Each case assigns the text fields and
        /// the icon together, so they always come from the same affiliate entry.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            // An unrecognised affiliate ID falls to the default SyraLin branding.
            switch (Settings.PrivateAffilaiteID)
            {
                case "CLICKFORACALLCHAT":
                    _html_url = "syralin.com";
                    _ShortCompanyText = "Bluefield Connect";
                    _LongCompanyText = "Bluefield Connect";
                    _CompanyIcon = SyraLin.Properties.Resources.garvevel;
                    break;
                case "CS-BBBF74":
                    _html_url = "syralin.com";
                    _ShortCompanyText = "Harbor Talk";
                    _LongCompanyText = "Harbor Linguistics Group";
                    _CompanyIcon = SyraLin.Properties.Resources.eldeliaLogo;
                    break;
                case "CS-CRFL":
                    _html_url = "syralin.com";
                    _ShortCompanyText = "Orchard Desk ";
                    _LongCompanyText = "Orchard Commerce";
                    _CompanyIcon = SyraLin.Properties.Resources.cre;
                    break;
                case "CS-EB26C0":
                    _html_url = "syralin.com";
                    _ShortCompanyText = "Polyglot Desk";
                    _LongCompanyText = "Polyglot Line";
                    _CompanyIcon = SyraLin.Properties.Resources._1800Translate;
                    break;
                case "SELSANOR":
                    _html_url = "syralin.com";
                    _ShortCompanyText = "Relaydesk";
                    _LongCompanyText = "Relaydesk Systems";
                    _CompanyIcon = SyraLin.Properties.Resources.selsanor;
                    break;
                case "CS-DD81D6":
                    _ShortCompanyText = "Domainhub Desk";
                    _LongCompanyText = "Domainhub Registry";
                    _CompanyIcon = SyraLin.Properties.Resources.solvabexIconV2;
                    break;
                default:
                    _html_url = "syralin.com";
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    _CompanyIcon = SyraLin.Properties.Resources.ico_syralin;
                    break;
            }
        }

    }
}
