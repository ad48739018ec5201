/*
 * Drives the feature window's settings pages end to end. Each test marks features paid on the
 * shared server fixture, signs in through the main window, opens pages with
 * HandleFeatureUserControl and works their private controls and handlers by reflection. A WinForms
 * timer answers every open modal dialog with Yes and records its text, so confirmations never
 * stall the UI thread. Features the client receives back from the server are queued in arrival
 * order, and Echo reads the latest value for an ID to confirm that a change made the round trip.
 * Dispose signs out and disposes every open form, so no window survives into the next test.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using CSAPIOBJRef.APIObjects;
using DevComponents.DotNetBar;
using SyraLin.Objects.Language_Pairs;
using SyraLin.UserControls.FOD_Controls;
using Xunit;
using FeatureType = SyraLin.frmFeatureContainer.FeatureType;

namespace SyraLin.Tests
{
    // S22: the feature window's other pages, opened through HandleFeatureUserControl after a sign-in to the server stand-in.
    public class FeaturePagesTests : IClassFixture<FeatureServerFixture>, IDisposable
    {
        /// <summary>
        /// Instance members of either visibility; every reflective lookup here uses it, so static
        /// fields or methods would not be found.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly FeatureServerFixture _server;
        /// <summary>
        /// Its ticks run on the UI thread only while messages are pumped, as by the
        /// Application.DoEvents calls here.
        /// </summary>
        private readonly System.Windows.Forms.Timer _dialogs = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>What the dialogs said; each is answered Yes.</summary>
        private readonly List<string> _said = new List<string>();
        /// <summary>The features as the server sent them back, in order.</summary>
        private readonly ConcurrentQueue<oFeatureOnDemand> _echoed = new ConcurrentQueue<oFeatureOnDemand>();
        /// <summary>
        /// Null until SignInAndOpenFeatures runs; Dispose checks it before signing out.
        /// </summary>
        private frmMainhWnd _main;
        private frmFeatureContainer _fod;

        public FeaturePagesTests(FeatureServerFixture server)
        {
            _server = server;
            _dialogs.Tick += delegate
            {
                // ToList takes a snapshot because answering closes the form and changes OpenForms
                // mid-loop; the DialogResult.None filter keeps a dialog that is answered but not
                // yet closed from being recorded twice.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToList())
                {
                    // Dialogs with a msgbox_text field are recorded by that text, which is what
                    // the cancel assertion matches; any other dialog is recorded by its caption.
                    FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                    _said.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    f.DialogResult = DialogResult.Yes;
                }
            };
        }

        public void Dispose()
        {
            if (_main != null)
            {
                // Signs out through the menu handler while the window still exists, then disposes
                // it.
                Call(_main, "mnuSyraLinDisconnect_Click", null, EventArgs.Empty);
                _main.Dispose();
            }
            _dialogs.Dispose();
            // Snapshot again, since disposing a form removes it from OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        }

        /// <summary>
        /// A misspelt field name makes GetField return null, so it surfaces as a
        /// NullReferenceException rather than a clear message.
        /// </summary>
        private static object Get(object o, string field) { return o.GetType().GetField(field, Any).GetValue(o); }
        /// <summary>
        /// Invoke wraps anything the handler throws in a TargetInvocationException.
        /// </summary>
        private static void Call(object o, string method, params object[] args) { o.GetType().GetMethod(method, Any).Invoke(o, args); }
        private static void Until(Func<bool> done, string what) { TestHelpers.Until(done, what); }

        /// <summary>Marks the features paid ("ID [value]"), signs in from the main window and opens the feature window from its Paid Features button.</summary>
        private void SignInAndOpenFeatures(params string[] paid)
        {
            // For "17 0,45" this sends "paid 17 0,45" and then "feature 17"; only the text before
            // the first space becomes the ID.
            foreach (string p in paid) _server.Command("paid " + p, "feature " + p.Split(' ')[0]);
            TestHelpers.UseServers(_server.A, _server.WC, _server.WV);
            Settings.strSyraLinUsername = "operator@example.com";
            Settings.strSyraLinPassword = "demo";
            // Connecting is left to the explicit handler call below, and notifications are turned
            // off.
            Settings.SyraLinConnectOnStartup = false;
            Settings.disableNotification = true;
            _dialogs.Start();
            _main = new frmMainhWnd();
            _main.Show();
            Application.DoEvents();
            foreach (frmAccountCreation first in Application.OpenForms.OfType<frmAccountCreation>().ToList()) first.Close();
            Call(_main, "mnuSyraLinConnect_Click", null, EventArgs.Empty);
            // Subscribed after the connect call, so only echoes arriving later are queued; each
            // test reads echoes only after its own changes.
            _main.CS_AGSXMPP_Client.UpdateFeatureOnDemand += _echoed.Enqueue;
            // The sign-in is complete when the main window asks for the wallet, which is left for later.
            Until(() => Application.OpenForms.OfType<frmWalletCreation>().Any(), "the sign-in");
            // Single fails if the sign-in opened more than one wallet window.
            Application.OpenForms.OfType<frmWalletCreation>().Single().Close();
            _main._FODSettings_Click(null, EventArgs.Empty);
            // The Paid Features handler stores the window it opens in this private field.
            _fod = (frmFeatureContainer)Get(_main, "_frmFeaturesOnDemandController");
        }

        private Control Page() { return (Control)Get(_fod, "_CurrentPage"); }

        private T Open<T>(FeatureType type) where T : Control
        {
            // DoEvents lets the page finish loading before the type check; pages shown inside a
            // container, such as LiveLook, are reached through Page().Controls instead.
            _fod.HandleFeatureUserControl(type, null, true);
            Application.DoEvents();
            return Assert.IsType<T>(Page());
        }

        private string Echo(int feature)
        {
            // LastOrDefault picks the newest echo for the ID and gives null until one arrives, so
            // Until keeps polling.
            oFeatureOnDemand f = _echoed.LastOrDefault(x => x.ID == feature);
            return f == null ? null : f.FODValue;
        }

        [Fact]
        public void Paid_SettingPagesSendTheirValueAndTheServerEchoesIt_CancelStopsAtBilling()
        {
            // Feature 17 starts as "0,45"; turning the box on below should change only the first
            // part, giving "1,45".
            SignInAndOpenFeatures("1", "17 0,45", "21 1", "23");

            // VOIP callback: the method picked (Skype) is the feature's value.
            ctrlVOIPCallback voip = Open<ctrlVOIPCallback>(FeatureType.CallbackWithSkype);
            ComboBox method = (ComboBox)Get(voip, "cmbCallBackMethod");
            // The echoed value is the selected index as text, so moving from 0 to 2 is expected
            // back as "2".
            Assert.Equal(0, method.SelectedIndex);
            method.SelectedIndex = 2;
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
            // handler is invoked directly.
            Call(voip, "cmbCallBackMethod_SelectionChangeCommitted", method, EventArgs.Empty);
            Until(() => Echo(1) == "2", "the callback method");

            // Auto chat invites: turned on with the wait it had.
            CheckBox autoChat = (CheckBox)Get(Open<ctrlAutoChatStarter>(FeatureType.AutoChatInvites), "chkEnableAutoChatStarter");
            Assert.False(autoChat.Checked);
            // The protected OnClick toggles the box as a user click would, which a plain Checked
            // assignment would not.
            Call(autoChat, "OnClick", EventArgs.Empty);
            Until(() => Echo(17) == "1,45", "auto chat invites on");

            // LiveLook: remote control instead of viewing.
            _fod.HandleFeatureUserControl(FeatureType.RemoteScreenAccess, null, true);
            ctrlLiveLook liveLook = Page().Controls.OfType<ctrlLiveLook>().Single();
            ((RadioButton)Get(liveLook, "chkEnableRemoteControl")).PerformClick();
            Until(() => Echo(21) == "2", "LiveLook remote control");

            // Salesforce: the signed-in operator made a sales agent; the page counts the agents into the feature's value.
            ctrlSalesforceIntegration salesforce = Open<ctrlSalesforceIntegration>(FeatureType.SalesForceIntegration);
            // Clicking cell (0, 0) makes the only operator a sales agent, so the agent count sent
            // as the value is "1".
            Call(salesforce, "dataGridViewOperators_CellContentClick", Get(salesforce, "dataGridViewOperators"), new DataGridViewCellEventArgs(0, 0));
            Until(() => Echo(23) == "1", "one sales agent");
            Assert.True(_main.MyAuthItem.IsSalesAgent);

            // Feature management: a cancel is asked of billing, which answers without marking it; the feature stays paid.
            ((ExplorerBarGroupItem)Get(_fod, "grpFeatures")).SubItems.Cast<BaseItem>().OfType<ButtonItem>().Single(b => b.Name == "btnFOD1").RaiseClick();
            ctrlFeatureManagement manage = Assert.IsType<ctrlFeatureManagement>(Page());
            // Counted before the cancel so that Until waits for a new answer and not one already
            // queued.
            int answers = _echoed.Count(f => f.ID == 1);
            Call(manage, "btnCancelSubscription_Click", null, EventArgs.Empty);
            // The confirmation is modal, so the handler returns only after the timer has recorded
            // and answered it.
            Assert.Contains(_said, s => s.StartsWith("CONFIRMATION: Cancel Feature On Demand: VOIP Callback"));
            Until(() => _echoed.Count(f => f.ID == 1) > answers, "billing's answer to the cancel");
            Assert.False(_echoed.Last(f => f.ID == 1).SubscriptionMarkedForCancellation);
            Assert.True(FeatureManager.IsActiveFeature(1));
        }

        [Fact]
        public void Paid_PagesWithTheirOwnPath_TermsCredentialsPairsAndSnippets()
        {
            SignInAndOpenFeatures("5", "9", "12", "13", "16", "21 1", "23");

            // Billing details: the page the window opens on.
            ctlFODBillingDetails billing = Assert.IsType<ctlFODBillingDetails>(Page());
            Assert.StartsWith("Features On Demand are billed to the wallet", ((Control)Get(billing, "lblBillingDetails")).Text);

            // LiveLook terms: below the LiveLook choice, the page scrolls to them whole; saved as the website's terms, which the server sends back.
            _fod.HandleFeatureUserControl(FeatureType.RemoteScreenAccess, null, true);
            ctrlLiveLookTOS terms = Page().Controls.OfType<ctrlLiveLookTOS>().Single();
            Button save = (Button)Get(terms, "btnUpdate");
            ScrollableControl page = (ScrollableControl)Page();
            // Scrolls the terms to the top of the viewport; the check then requires the save
            // button to lie fully inside both the visible page and the terms control.
            page.AutoScrollPosition = new Point(0, terms.Top);
            Rectangle shown = page.RectangleToScreen(page.ClientRectangle);
            shown.Intersect(terms.RectangleToScreen(terms.ClientRectangle));
            Assert.True(shown.Contains(save.RectangleToScreen(save.ClientRectangle)), save.Bounds + " of the terms " + terms.Bounds);
            oWebsite answered = null;
            // Subscribed before saving so that an early answer is not missed.
            _main.CS_AGSXMPP_Client.UpdateWebsite += w => answered = w;
            ((TextBox)Get(terms, "txtRemoteTOS")).Text = "The operator sees your screen only while you allow it.";
            save.PerformClick();
            Until(() => answered != null && answered.ID == 1 && answered.RemoteControlTOS == "The operator sees your screen only while you allow it.", "the saved terms");

            // Salesforce credentials: kept for the signed-in operator, tested against the Salesforce stand-in and sent to the server.
            ctrlSalesforceIntegration salesforce = Open<ctrlSalesforceIntegration>(FeatureType.SalesForceIntegration);
            oOperatorUpdate credentials = null;
            _main.CS_AGSXMPP_Client.OperatorSalesForceAgentUpdate += u => credentials = u;
            ((DataGridView)Get(salesforce, "dataGridViewOperators")).Rows[0].Selected = true;
            Call(salesforce, "buttonChange_Click", null, EventArgs.Empty);
            ((Control)Get(salesforce, "textBoxSfUsername")).Text = "sales@example.com";
            ((Control)Get(salesforce, "textBoxSfPassword")).Text = "secret";
            ((Control)Get(salesforce, "textBoxSfSecurityToken")).Text = "TOKEN1";
            Call(salesforce, "buttonSave_Click", null, EventArgs.Empty);
            Assert.Equal("API Connection: Active", ((Control)Get(salesforce, "labelConnStatus")).Text);
            Assert.Equal("Connected to Salesforce database: example.com", ((Control)Get(salesforce, "labelOrgName")).Text);
            Assert.Equal("sales@example.com", _main.MyAuthItem.SalesForceUsername);
            Until(() => credentials != null && credentials.SfUserName == "sales@example.com", "the server's answer to the credentials");

            // Language translation: the pairs come from the translation stand-in (reached as a proxy, as http_proxy does); one is installed.
            string glossary = Path.GetTempFileName();
            File.WriteAllText(glossary, "en\tfr\thello\tbonjour\n");
            // The test reads the listening port back from translator.Port after Start rather than
            // using the 0 passed here.
            TranslationServer.TranslationServer translator = new TranslationServer.TranslationServer(glossary, 0);
            // The default proxy is process-wide, so it is saved and restored in finally even when
            // an assertion fails.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            try
            {
                translator.Start();
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", translator.Port);
                ctrlLanguageTranslation translation = Open<ctrlLanguageTranslation>(FeatureType.LanguageTranslation);
                ListView choose = (ListView)Get(translation, "listChooseLanguagePair");
                Until(() => choose.Items.Count == 1, "the language pairs");
                choose.Items[0].Selected = true;
                Call(translation, "btnAddLanguagePair_Click", null, EventArgs.Empty);
                Assert.Contains("English to French", ((ListView)Get(translation, "listInstalledLanguagePairs")).Items.Cast<ListViewItem>().Select(i => i.Text));
                // Reading the pairs back checks that the install was persisted as well as listed
                // on the page.
                Assert.True(CS_LanguagePairs.LoadLanguagePairs());
                Assert.Contains("English to French", CS_LanguagePairs._LanguagePairList.Cast<object>().Select(p => p.ToString()));
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
                translator.Stop();
                File.Delete(glossary);
            }

            // Page thumbnails: the delay is kept in the settings (in milliseconds); the folder chosen before is kept and shown.
            int delay = Settings.ThumbnailDelayTime;
            string folder = Settings.strSaveThumbnailsToLocation;
            Settings.strSaveThumbnailsToLocation = Path.GetTempPath();
            ctrlPageThumbnails thumbnails = Open<ctrlPageThumbnails>(FeatureType.PageThumbnails);
            // Opening the page must keep the folder chosen earlier rather than replace it.
            Assert.Equal(Path.GetTempPath(), Settings.strSaveThumbnailsToLocation);
            Assert.Equal(Path.GetTempPath(), ((Control)Get(thumbnails, "txtSaveFileToLocation")).Text);
            Settings.strSaveThumbnailsToLocation = folder;
            ((NumericUpDown)Get(thumbnails, "numericUpDown1")).Value = 7;
            // The page shows seconds and stores milliseconds: 7 becomes 7000.
            Assert.Equal(7000, Settings.ThumbnailDelayTime);
            Settings.ThumbnailDelayTime = delay;

            // Inline flash chat: a window size in range is kept and written into the site's code.
            int width = Settings.FlashWindowWidth, height = Settings.FlashWindowHeight;
            ctrlInlineFlashChat flash = Open<ctrlInlineFlashChat>(FeatureType.EmbeddedFlashChat);
            ((Control)Get(flash, "txtFlashWindowWidth")).Text = "250";
            ((Control)Get(flash, "txtFlashWindowHeight")).Text = "300";
            ((Button)Get(flash, "btnFlashWindowSettings")).PerformClick();
            string code = ((Control)Get(flash, "txtHTMLSnippet")).Text;
            // The generated code is passed as the failure message so that a mismatch shows what
            // was produced.
            Assert.True(code.Contains("csuid=1;") && code.Contains("width=250;") && code.Contains("height=300;"), code);
            Assert.Equal(250, Settings.FlashWindowWidth);
            Settings.FlashWindowWidth = width;
            Settings.FlashWindowHeight = height;

            // External chat links (whose live chat link keeps its domain under each private label) and auction support: the first site's code.
            string affiliate = Settings.PrivateAffilaiteID;
            // Restored in finally so a failed assertion cannot leave this private label ID set for
            // later tests.
            Settings.PrivateAffilaiteID = "CS-DD81D6";
            try { Assert.Contains("https://www.syralin.example/syralin_offsiteHandle.asp?csuid=1&email=operator@example.com", ((Control)Get(Open<ctrlExternalChatLinks>(FeatureType.ExternalChatLink), "txtHTMLSnippet")).Text); }
            finally { Settings.PrivateAffilaiteID = affiliate; }
            // The auction snippet carries the same site number, 1, as the other snippets.
            Assert.Contains("var csuid =1;", ((Control)Get(Open<ctrlAuctionSupport>(FeatureType.AuctionSupport), "txtHTMLSnippet")).Text);
        }
    }
}
