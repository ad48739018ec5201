/*
 * Sets static branding values at startup from an affiliate identifier kept in affiliate.dat beside
 * the executable. Load starts from a built-in default id. If the file exists, its text is parsed
 * as XML, and the first affiliate element with a non-empty id attribute replaces the default. If
 * the file is missing, it is written with the default id so later runs read the same value. Any
 * I/O or XML error is swallowed, leaving the id as it was. All display properties are then reset
 * to defaults and overridden for known ids, so Load must run before they are read.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;

namespace Launcher
{
    public class clPrivateLabelSettings
    {
        public static void Load()
        {
            // The default is assigned before the file is touched, so any failure below still
            // leaves a usable id.
            AffiliateID = "SYRALIN";

            string affiliateid = "";
            try {
                if (System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, "affiliate.dat")) == true)
                {
                    System.IO.TextReader trxml = null;
                    // The file holds an element fragment, possibly several sibling elements, which
                    // LoadXml rejects without a single root. For example, `<affiliate
                    // id="X"></affiliate>` becomes `<xml>\r\n<affiliate
                    // id="X"></affiliate></xml>\r\n`.
                    affiliateid = "<xml>\r\n";
                    trxml = new System.IO.StreamReader(System.IO.Path.Combine(Application.StartupPath, "affiliate.dat"));
                    affiliateid += trxml.ReadToEnd();
                    affiliateid += "</xml>\r\n";
                    if (trxml != null) { trxml.Close(); }
                    trxml = null;

                    if (affiliateid != "")
                    {
                        System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
                        // With a null resolver, DTDs and external entities in the file are not
                        // fetched.
                        xmldoc.XmlResolver = null;
                        xmldoc.LoadXml(affiliateid);
                        foreach (System.Xml.XmlNode xn in xmldoc.SelectNodes("//affiliate"))
                        {
                            if (xn != null)
                            {
                                // Elements with an empty id are skipped, and the first non-empty
                                // one wins. An affiliate element with no id attribute makes the
                                // indexer return null, and the exception lands in the empty catch.
                                if (xn.Attributes["id"].Value.ToString() != string.Empty)
                                {
                                    AffiliateID = xn.Attributes["id"].Value.ToString();
                                    break;
                                }
                            }
                        }

                        xmldoc = null;

                    }
                }
                else if (AffiliateID.Length > 0 && System.IO.File.Exists(System.IO.Path.Combine(Application.StartupPath, "affiliate.dat")) == false)
                {
                    // This is reached only when the file is absent. It writes the default id in
                    // the same element form the reading branch expects.
                    System.IO.StreamWriter swx = new System.IO.StreamWriter(System.IO.Path.Combine(Application.StartupPath, "affiliate.dat"));
                    swx.Write("<affiliate id=\"" + AffiliateID + "\"></affiliate>");
                    if (swx != null)
                    {
                        swx.Close();
                        swx.Flush();
                    }
                    swx = null;
                }
            }
            catch { }

            // These assignments run whatever happened above, so each call to Load resets every
            // branding value before the per-id overrides.
            ShortCompanyName = "SyraLin";
            LongCompanyName = "SyraLin Technologies, Inc.";
            CompanySiteURL = "http://www.syralin.com";
            CompanyManualURL = "http://www.syralin.com/manual/";
            CompanyHTMLConnectURL = "syralin.com";
            CompanyIcon = Launcher.Properties.Resources.SyraLin;
            FormColor = System.Drawing.Color.Black;
            FormColorScheme = eOffice2007ColorScheme.Silver;
            LicenseAgreementVisible = true;

            // The match is exact and case-sensitive. Unknown ids, including the built-in default,
            // fall to the default case and keep the values just set. No case changes CompanyIcon
            // or CompanyHTMLConnectURL.
            switch (AffiliateID)
            {

                case "ALRARIACHAT":
                    ShortCompanyName = "Birch Desk";
                    LongCompanyName = "Birch Desk";
                    CompanyManualURL = "http://www.syralin.com/alraria/";
                    CompanySiteURL = "http://www.alraria.com";
                    LicenseAgreementVisible = false;
                    break;

                case "CS-BBBF74":
                    ShortCompanyName = "Harbor Desk";
                    LongCompanyName = "Harbor Linguistics Ltd.";
                    CompanyManualURL = "http://www.harbor.example";
                    CompanySiteURL = "http://www.harbor.example";
                    LicenseAgreementVisible = false;
                    break;

                // This is the only case that changes the color scheme and form color, switching to
                // the Blue scheme with a light blue form color.
                case "CS-CRFL":
                    FormColorScheme = eOffice2007ColorScheme.Blue;
                    FormColor = System.Drawing.Color.LightBlue;
                    ShortCompanyName = "Maple Desk";
                    LongCompanyName = "Maple Storefront";
                    CompanySiteURL = "http://www.garvivan.com";
                    CompanyManualURL = "http://www.syralin.com/manual/";
                    LicenseAgreementVisible = false;
                    break;

                case "CS-EB26C0":
                    ShortCompanyName = "Cedar Desk";
                    LongCompanyName = "Cedar Interpreting";
                    CompanyManualURL = "http://www.syralin.com/tallera/";
                    CompanySiteURL = "http://www.tallera.com/";
                    LicenseAgreementVisible = false;
                    break;

                case "SELSANOR":
                    ShortCompanyName = "SelsaNor";
                    LongCompanyName = "SelsaNor Technologies, Inc.";
                    CompanyManualURL = "http://www.selsanor.com/";
                    CompanySiteURL = "http://www.selsanor.com/";
                    LicenseAgreementVisible = false;
                    break;

                case "CS-DD81D6":
                    ShortCompanyName = "SolvaBex Messenger";
                    LongCompanyName = "Summit Domains";
                    CompanyManualURL = "http://www.syralin.com/manual/";
                    CompanySiteURL = "http://www.pelralor.com/";
                    LicenseAgreementVisible = false;
                    break;


                default:
                    break;

            }
            
        }


        /// <summary>
        /// These are global static values with no synchronization. Load assigns them, and the rest
        /// of the program reads them afterward.
        /// </summary>
        public static string AffiliateID { get; set; }
        public static string ShortCompanyName { get; set; }
        public static string LongCompanyName { get; set; }
        public static string CompanySiteURL { get; set; }
        public static string CompanyManualURL { get; set; }
        public static string CompanyHTMLConnectURL { get; set; }
        public static System.Drawing.Icon CompanyIcon { get; set; }
        /// <summary>
        /// Load never assigns these two images, so they stay null until some other code sets them.
        /// </summary>
        public static System.Drawing.Image CompanyLoginSplashImage { get; set; }
        public static System.Drawing.Image CompanyMainMenuLogoImage { get; set; }
        /// <summary>
        /// The scheme and the color are set as a pair: Silver with black by default, and Blue with
        /// light blue for one id.
        /// </summary>
        public static eOffice2007ColorScheme FormColorScheme { get; set; }
        public static System.Drawing.Color FormColor { get; set; }
        public static bool LicenseAgreementVisible { get; set; }


    }
}
