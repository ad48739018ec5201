/*
 * Chooses the branding that the rest of the program shows, such as names, links, icons, images,
 * window colors and whether the license agreement appears, from a partner code. Load first assigns
 * the SyraLin values and then overrides some of them for the partner code held in
 * Settings.PrivateAffilaiteID; other code then reads the static properties. All state is static
 * and shared, so Settings must hold the code before Load runs, and Load must run before the
 * properties are read. Until then the strings and images are null, FormColor is Color.Empty and
 * LicenseAgreementVisible is false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using DevComponents.DotNetBar;
namespace SyraLin
{
    public class clPrivateLabelSettings
    {
        #region Functions
        /// <summary>
        /// Load reads the partner code only once per call and replaces values rather than merging
        /// them, so it must be called again to pick up a changed code.
        /// </summary>
        public static void Load()
        {
            // Every property is reset to the SyraLin defaults first, so each partner case only
            // sets what differs and anything it skips keeps the default. Calling Load again after
            // the partner code changes therefore gives a clean result.
            ShortCompanyName = "SyraLin";
            LongCompanyName = "SyraLin Technologies, Inc.";
            CompanySiteURL = "http://www.syralin.com";
            CompanyManualURL = "http://www.syralin.com/manual/";
            // No case overrides this value, so every edition uses the SyraLin connect host.
            CompanyHTMLConnectURL = "syralin.com";
            CompanyIcon = Properties.Resources.ico_syralin;
            CompanyLoginSplashImage = Properties.Resources.splash;
            CompanyMainMenuLogoImage = Properties.Resources.syralin_36x36;
            // FormColor and FormColorScheme are meant to change as a pair, and only CS-CRFL
            // changes them. For example, code "CS-CRFL" gives the Blue scheme with LightBlue, and
            // every other code keeps Black and Black.
            FormColor = Color.Black;
            FormColorScheme = DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black;
            // Every partner case below sets this to false, so the license agreement stays visible
            // only when the code matches no case.
            LicenseAgreementVisible = true;

            // The partner code is compared exactly and case-sensitively, so it must match a case
            // label character for character. A null or unmatched code falls to default and leaves
            // the SyraLin defaults set above.
            switch (Settings.PrivateAffilaiteID)
            {
                case "ALRARIACHAT":
                    ShortCompanyName = "Ringback Chat";
                    LongCompanyName = "Ringback Chat";
                    CompanyManualURL = "http://www.syralin.com/ringback/";
                    CompanySiteURL = "http://www.ringback.example";
                    CompanyIcon = Properties.Resources.garvevel;
                    CompanyLoginSplashImage = Properties.Resources.garvevel_big;
                    // CompanyMainMenuLogoImage is an Image while the resource is an Icon, so
                    // ToBitmap makes a Bitmap copy of it. CompanyIcon keeps the Icon itself for
                    // window icons.
                    CompanyMainMenuLogoImage = Properties.Resources.garvevel.ToBitmap();
                    LicenseAgreementVisible = false;
                    break;
                case "CS-BBBF74":
                    ShortCompanyName = "Harbor Messenger";
                    LongCompanyName = "Harbor Linguistics, LLC";
                    CompanyIcon = Properties.Resources.eldeliaLogo;
                    CompanyManualURL = "http://www.harbor-linguistics.example";
                    CompanySiteURL = "http://www.harbor-linguistics.example";
                    CompanyLoginSplashImage = Properties.Resources.eldeliaLarge;
                    CompanyMainMenuLogoImage = Properties.Resources.eldeliaLogo.ToBitmap();
                    LicenseAgreementVisible = false;
                    break;
                case "CS-CRFL":
                    // This is the only case that changes the form colors, and it keeps the scheme
                    // and the plain color matched to each other.
                    FormColorScheme = DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Blue;
                    FormColor = Color.LightBlue;
                    ShortCompanyName = "Cartwheel Messenger";
                    LongCompanyName = "Cartwheel Commerce";
                    CompanySiteURL = "http://www.cartwheel-commerce.example";
                    CompanyManualURL = "http://www.syralin.com/manual/";
                    CompanyIcon = Properties.Resources.cre;
                    CompanyLoginSplashImage = Properties.Resources.creSplash;
                    CompanyMainMenuLogoImage = Properties.Resources.cre.ToBitmap();
                    LicenseAgreementVisible = false;
                    break;
                // This case sets only the names, links and icon, so the splash and menu logo
                // images stay the SyraLin defaults while the window icon is the partner's.
                case "CS-EB26C0":
                    ShortCompanyName = "Polyglot Line Messenger";
                    LongCompanyName = "Polyglot Line";
                    CompanyManualURL = "http://www.syralin.com/polyglotline/";
                    CompanySiteURL = "http://www.polyglot-line.example/";
                    CompanyIcon = Properties.Resources._talleRa;
                    LicenseAgreementVisible = false;
                    break;
                case "SELSANOR":
                    ShortCompanyName = "Relaytext";
                    LongCompanyName = "Relaytext Technologies, Inc.";
                    CompanyManualURL = "http://www.relaytext.example/";
                    CompanySiteURL = "http://www.www.relaytext.example/";
                    CompanyIcon = Properties.Resources.selsanor;
                    CompanyLoginSplashImage = Properties.Resources.selsanor_logo;
                    CompanyMainMenuLogoImage = Properties.Resources.selsanor.ToBitmap();
                    LicenseAgreementVisible = false;
                    break;
                case "CS-DD81D6":
                    ShortCompanyName = "Northwind Messenger";
                    LongCompanyName = "Northwind Hosting";
                    CompanyManualURL = "http://www.syralin.com/manual/";
                    CompanySiteURL = "http://www.northwind-hosting.example/";
                    CompanyIcon = Properties.Resources.solvabexIconV2;
                    CompanyLoginSplashImage = Properties.Resources.solvabexLogoLogin;
                    CompanyMainMenuLogoImage = Properties.Resources.solvabexIconV2.ToBitmap();
                    LicenseAgreementVisible = false;
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region Properties
        public static string AffiliateID { set; get; }
        /// <summary>
        /// Every property from here down is public, settable and assigned by Load, so any value set
        /// elsewhere lasts only until the next Load call.
        /// </summary>
        public static string ShortCompanyName { set; get; }
        public static string LongCompanyName { set; get; }
        public static string CompanySiteURL { set; get; }
        public static string CompanyManualURL { set; get; }
        public static string CompanyHTMLConnectURL { set; get; }
        /// <summary>
        /// The icon is typed Icon and the two images below are typed Image, so a partner icon used
        /// as a logo has to be converted, as the ToBitmap calls in Load do.
        /// </summary>
        public static Icon CompanyIcon { set; get; }
        public static Image CompanyLoginSplashImage { set; get; }
        public static Image CompanyMainMenuLogoImage { set; get; }
        public static DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme FormColorScheme { set; get; }
        /// <summary>
        /// Color is a struct, so before Load runs this holds Color.Empty rather than null.
        /// </summary>
        public static Color FormColor { set; get; }
        public static Boolean LicenseAgreementVisible { set; get; }
        #endregion
    }
}
