/*
 * Tests for the web services the program calls and for the program's own server-backed features.
 * WebServicesTests drives clSalesForce against a SOAP Salesforce service and ELDELIA.Translation
 * against a local TranslationServer that every WebRequest reaches through
 * WebRequest.DefaultWebProxy. WebServicesServerFixture starts SyraLinServer.exe once per test
 * class on loopback addresses chosen from the process id, passes it a data file, an outbox and a
 * stats file through environment variables, and talks to its control port one line at a time.
 * WebServicesProgramTests opens the main window against that server, sends it control commands to
 * mark features paid or to play a web visitor, and checks the forms, dialogs, outbox mails and
 * Salesforce records that result. Both test classes restore the proxy and the synchronization
 * context they change.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CSAPIOBJRef.APIObjects;
using SyraLin.Objects.Chat_Logger;
using SyraLin.Objects.Language_Pairs;
using SyraLin.Salesforce;
using SyraLin.UserControls;
using SyraLin.UserControls.Conversation_Controls;
using SyraLin.UserControls.Setttings_Controls;
using Xunit;

namespace SyraLin.Tests
{
    // S14 Salesforce through clSalesForce against the SforceService stand-in; S13 translation through
    // ELDELIA.Translation against stubs/TranslationServer, reached as a proxy like http_proxy does.
    public class WebServicesTests : IDisposable
    {
        /// <summary>
        /// How long each test waits for a Salesforce completion event before failing.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);
        /// <summary>
        /// Saved because Translator replaces the process-wide default proxy; Dispose puts it back.
        /// </summary>
        private readonly IWebProxy _oldProxy = WebRequest.DefaultWebProxy;
        private TranslationServer.TranslationServer _translator;
        private string _glossary;
        /// <summary>
        /// Saved so the context cleared in the constructor can be restored for other tests on this
        /// thread.
        /// </summary>
        private readonly SynchronizationContext _oldContext = SynchronizationContext.Current;

        public WebServicesTests()
        {
            // Completed events then come on pool threads, as they do off a form's thread.
            SynchronizationContext.SetSynchronizationContext(null);
        }

        public void Dispose()
        {
            // Restores the context and proxy, then stops the translator and deletes its glossary
            // if a translation test created them.
            SynchronizationContext.SetSynchronizationContext(_oldContext);
            WebRequest.DefaultWebProxy = _oldProxy;
            if (_translator != null) _translator.Stop();
            if (_glossary != null) File.Delete(_glossary);
        }

        #region Salesforce

        /// <summary>
        /// Builds a clSalesForce with a fixed username, the given password and an empty security
        /// token; an empty password is refused, as WrongCredentialsAreReported shows.
        /// </summary>
        private static clSalesForce Salesforce(string password)
        {
            oAuth auth = new oAuth();
            auth.SalesForceUsername = "operator@acme.example";
            auth.SalesForcePassword = password;
            auth.SalesForceSecurityToken = "";
            return new clSalesForce(auth);
        }

        /// <summary>
        /// Saves one lead on a new clSalesForce and blocks until either completion or
        /// UnhandeledException fires; on an unhandled exception the returned lead stays null.
        /// </summary>
        private static LeadItem SaveLead(LeadItem lead, out Exception error)
        {
            LeadItem saved = null;
            Exception err = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            clSalesForce sf = Salesforce("secret");
            // Both handlers set the same event, so whichever answer comes first ends the wait.
            sf.UnhandeledException += e => { err = e; done.Set(); };
            sf.SaveLeadCompleted += (l, e, chat) => { saved = l; err = e; done.Set(); };
            sf.SaveLead(lead, null);
            // Fails the test if no answer arrives within Wait, instead of hanging.
            Assert.True(done.Wait(Wait), "no answer to SaveLead");
            error = err;
            return saved;
        }

        [Fact]
        public void SavedLeadIsFoundByItsEmail()
        {
            // A random e-mail per run means the search below can match only the lead this test
            // saved.
            string email = "visitor-" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.org";
            Exception error;
            LeadItem saved = SaveLead(new LeadItem { FirstName = "Ann", LastName = "Lee", Company = "Acme", Email = email }, out error);
            Assert.Null(error);
            // A saved lead comes back with the ID the service assigned.
            Assert.False(string.IsNullOrEmpty(saved.ID));

            // The search takes a new clSalesForce, which signs in on its own.
            MatchingLeads found = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            clSalesForce sf = Salesforce("secret");
            sf.UnhandeledException += e => done.Set();
            sf.MatchingLeadsCompleted += leads => { found = leads; done.Set(); };
            // This instance has never signed in, so FindLead must sign in before it searches.
            sf.FindLead(email);
            Assert.True(done.Wait(Wait), "no answer to FindLead");
            // Assert.Single both checks the count and returns the one lead for the field checks.
            LeadItem lead = Assert.Single(found.Leads.Cast<LeadItem>());
            Assert.Equal(saved.ID, lead.ID);
            Assert.Equal("Lee", lead.LastName);
            Assert.Equal("Acme", lead.Company);
        }

        [Fact]
        public void LeadWithoutNameAndCompanyIsRefused()
        {
            Exception error;
            LeadItem lead = new LeadItem { Email = "nobody@example.org" };
            // The lead is handed back even when saving fails, and the error carries the service's
            // REQUIRED_FIELD_MISSING code.
            Assert.Same(lead, SaveLead(lead, out error));
            Assert.Contains("REQUIRED_FIELD_MISSING", error.Message);
        }

        [Fact]
        public void WrongCredentialsAreReported()
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            // An empty password makes the sign-in fail, reported through UnhandeledException with
            // the program's credentials message.
            clSalesForce sf = Salesforce("");
            sf.UnhandeledException += e => { error = e; done.Set(); };
            sf.FindLead("someone@example.org");
            Assert.True(done.Wait(Wait), "no answer to FindLead");
            Assert.StartsWith("There was a problem with your SalesForce login credentials", error.Message);
        }

        [Fact]
        public void SignedInSalesforceAnswersItsNextRequest()
        {
            string email = "visitor-" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.org";
            LeadItem saved = null;
            MatchingLeads found = null;
            Exception err = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            clSalesForce sf = Salesforce("secret");
            sf.UnhandeledException += e => { err = e; done.Set(); };
            // One event serves both calls; all three handlers set it.
            sf.SaveLeadCompleted += (l, e, chat) => { saved = l; err = e; done.Set(); };
            sf.MatchingLeadsCompleted += leads => { found = leads; done.Set(); };
            sf.SaveLead(new LeadItem { FirstName = "Ann", LastName = "Lee", Company = "Acme", Email = email }, null);
            Assert.True(done.Wait(Wait), "no answer to SaveLead");
            Assert.Null(err);

            // The same clSalesForce, now signed in, searches too.
            done.Reset();
            sf.FindLead(email);
            Assert.True(done.Wait(Wait), "no answer to FindLead");
            Assert.Equal(saved.ID, Assert.Single(found.Leads.Cast<LeadItem>()).ID);
        }

        [Fact]
        public void CaseSearchForAContactWithoutCasesFinishesEmpty()
        {
            string email = "contact-" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.org";
            // The contact is created straight through the SOAP service with a separate login, so
            // the program's code takes no part in setting it up.
            SyraLin.sforce.SforceService org = new SyraLin.sforce.SforceService();
            org.SessionHeaderValue = new SyraLin.sforce.SessionHeader { sessionId = org.login("auditor@acme.example", "x").sessionId };
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            System.Xml.XmlElement last = doc.CreateElement("LastName"), mail = doc.CreateElement("Email");
            last.InnerText = "Lee";
            mail.InnerText = email;
            // The sObject fields are XML elements named after the Contact fields; create returns
            // one result per object, and the first must report success.
            Assert.True(org.create(new[] { new SyraLin.sforce.sObject { type = "Contact", Any = new[] { last, mail } } })[0].success);

            MatchingCases found = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            clSalesForce sf = Salesforce("secret");
            sf.UnhandeledException += e => done.Set();
            // An empty ContactFound handler: the test waits only for the case search to complete.
            sf.ContactFound += c => { };
            sf.MatchingCasesCompleted += cases => { found = cases; done.Set(); };
            sf.FindCase(email);
            Assert.True(done.Wait(Wait), "no answer to FindCase");
            // The contact exists but has no cases, so the search completes with an empty list
            // rather than an error.
            Assert.Empty(found.Cases);
        }

        #endregion

        #region Translation

        /// <summary>
        /// Writes a glossary of tab-separated source language, target language, word and
        /// translation, starts the server on it with port 0 and reads back the port it listens on.
        /// </summary>
        private ELDELIA.Translation Translator()
        {
            _glossary = Path.GetTempFileName();
            File.WriteAllText(_glossary, "en\tfr\thello\tbonjour\nen\tfr\tthanks\tmerci\nen\tfr\torder\tcommande\nfr\ten\tbonjour\thello\n");
            _translator = new TranslationServer.TranslationServer(_glossary, 0);
            _translator.Start();
            // With the default proxy at the local server, requests to the real translation URL are
            // answered by it.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", _translator.Port);
            return new ELDELIA.Translation();
        }

        [Fact]
        public void MessageIsTranslatedToTheChosenPair()
        {
            ELDELIA.Translation t = Translator();
            t.ChangeLanguages("English to French");
            // An empty Excetpion after ChangeLanguages means the pair name was accepted.
            Assert.Equal("", t.Excetpion);
            Assert.True(t.Post(new Uri("http://translationfarm.eldelia.com/Translation"), ELDELIA.Translation.LanguageActions.Translate, "Hello, thanks for the order & more"));
            // Traced from the glossary: Hello becomes Bonjour with its capital kept, thanks
            // becomes merci, order becomes commande, and unlisted words and the ampersand pass
            // through once HTML-decoded.
            Assert.Equal("Bonjour, merci for the commande & more", WebUtility.HtmlDecode(t.Text.Message));
        }

        [Fact]
        public void MessageWithBracesIsTranslated_AndAnIncomingOneBack()
        {
            ELDELIA.Translation t = Translator();
            t.ChangeLanguages("English to French");
            Assert.True(t.Post(new Uri("http://translationfarm.eldelia.com/Translation"), ELDELIA.Translation.LanguageActions.Translate, "Hello {order}"));
            // Words inside braces are translated too: {order} becomes {commande}.
            Assert.Equal("Bonjour {commande}", WebUtility.HtmlDecode(t.Text.Message));
            // TranslateIncoming uses the pair the other way round, French to English, so Bonjour
            // comes back as Hello.
            Assert.True(t.Post(new Uri("http://translationfarm.eldelia.com/Translation"), ELDELIA.Translation.LanguageActions.TranslateIncoming, "Bonjour"));
            Assert.Equal("Hello", WebUtility.HtmlDecode(t.Text.Message));
        }

        [Fact]
        public void InstalledPairsAreListedAndAPairWithoutAnEngineFails()
        {
            ELDELIA.Translation t = Translator();
            Assert.True(t.Post(new Uri("http://translationfarm.eldelia.com/GetInstalledLanguagePairs"), ELDELIA.Translation.LanguageActions.LanguagePairs, ""));
            // The glossary lists only en to fr and fr to en, so exactly those two pairs are
            // installed, named in that order.
            Assert.Equal(new[] { "English to French", "French to English" }, Enumerable.Range(0, t._LanguagePairs.NameCount).Select(t._LanguagePairs.GetName));

            t.ChangeLanguages("English to German");
            // The glossary has no English to German lines, so Post returns false and Excetpion
            // holds the error text.
            Assert.False(t.Post(new Uri("http://translationfarm.eldelia.com/Translation"), ELDELIA.Translation.LanguageActions.Translate, "Hello"));
            Assert.StartsWith("Translate: error occured", t.Excetpion);
        }

        #endregion
    }

    /// <summary>The server stand-in on 127.N.0.21-23 (N from the process id), its data file named by
    /// $SYRALIN_DATA, a fresh outbox ($SYRALIN_OUTBOX) and a stats events file ($SYRALIN_STATS).</summary>
    public class WebServicesServerFixture : IDisposable
    {
        /// <summary>
        /// The second octet is the process id modulo 250 plus 1, so it stays between 1 and 250; for
        /// process id 1003 it is 1003 % 250 + 1 = 4, giving 127.4.0., and test processes running at
        /// once get different addresses.
        /// </summary>
        private static readonly string Net = "127." + (Process.GetCurrentProcess().Id % 250 + 1) + ".0.";
        public static readonly string A = Net + "21", WC = Net + "22", WV = Net + "23";
        /// <summary>
        /// Temporary data and stats files and a uniquely named outbox directory, all removed in
        /// Dispose.
        /// </summary>
        public readonly string Data = Path.GetTempFileName(), Stats = Path.GetTempFileName(), Outbox = Path.Combine(Path.GetTempPath(), "syralin-outbox-" + Guid.NewGuid().ToString("N"));
        private readonly Process _server;
        private readonly StreamReader _said;
        private readonly StreamWriter _typed;

        public WebServicesServerFixture()
        {
            // The server's data file: one account, two websites of company 1, a department and
            // four feature lines, with the password stored through Encrypt.encrypt.
            File.WriteAllLines(Data, new[] {
                "account|1|operator@example.com|" + Encrypt.encrypt("demo") + "|Demo Operator|1|1",
                "website|1|1|www.example.com", "website|2|1|shop.example.com", "department|1|1|Sales",
                "feature|9|Language Translation|10", "feature|20|Wallet|0", "feature|22|Web Statistics|5", "feature|23|Salesforce Integration|10" });
            // Set in this process before Process.Start, so the server inherits them in its
            // environment.
            Environment.SetEnvironmentVariable("SYRALIN_DATA", Data);
            Environment.SetEnvironmentVariable("SYRALIN_STATS", Stats);
            Environment.SetEnvironmentVariable("SYRALIN_OUTBOX", Outbox);
            // The control port 5292 is opened on the account server address; output is redirected
            // so the server's console lines do not reach the test output.
            _server = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SyraLinServer.exe"),
                "A:" + A + " WC:" + WC + " WV:" + WV + " CP:" + A + ":5292 DATA:" + Data) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            // Reading and discarding the output keeps the redirected pipe from filling up.
            _server.OutputDataReceived += (s, e) => { };
            _server.BeginOutputReadLine();
            TcpClient control = null;
            // Retries every 100 ms, up to 100 times, until the server's control port accepts a
            // connection.
            for (int i = 0; i < 100 && control == null; i++)
                try { control = new TcpClient(A, 5292) { ReceiveTimeout = 10000 }; } catch (SocketException) { Thread.Sleep(100); }
            // One stream serves both directions: replies are read through _said and commands
            // written through _typed, flushed after each write.
            _said = new StreamReader(control.GetStream());
            _typed = new StreamWriter(control.GetStream()) { AutoFlush = true };
        }

        /// <summary>Sends a control-port command and returns the server's first line that starts with expect.</summary>
        public string Command(string line, string expect) { return Command(line, l => l.StartsWith(expect)); }

        /// <summary>Sends a control-port command (none if null) and returns the server's first line that matches.</summary>
        public string Command(string line, Func<string, bool> match)
        {
            // A null line sends nothing and only waits, which lets a test wait for a line the
            // server prints on its own.
            if (line != null) _typed.WriteLine(line);
            string said;
            // Lines that do not match are read and dropped, so they are gone for later calls; each
            // read waits at most the 10-second ReceiveTimeout.
            while (!match(said = _said.ReadLine())) { }
            return said;
        }

        /// <summary>The mails in the outbox, as text.</summary>
        public string[] Mails { get { return Directory.Exists(Outbox) ? Directory.GetFiles(Outbox).Select(File.ReadAllText).ToArray() : new string[0]; } }

        public void Dispose()
        {
            // Stops the server before deleting the files it was using.
            _server.Kill();
            _server.WaitForExit();
            foreach (string v in new[] { "SYRALIN_DATA", "SYRALIN_STATS", "SYRALIN_OUTBOX" }) Environment.SetEnvironmentVariable(v, null);
            File.Delete(Data);
            File.Delete(Stats);
            if (Directory.Exists(Outbox)) Directory.Delete(Outbox, true);
        }
    }

    // S3 account creation and forgot password, S23 stats, S13 language pairs and translation of a web chat, S14 the
    // Salesforce panel of a web chat, each from the main window as the program opens them, against the server, web
    // service, Salesforce and translation stand-ins.
    public class WebServicesProgramTests : IClassFixture<WebServicesServerFixture>, IDisposable
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly WebServicesServerFixture _server;
        private readonly SynchronizationContext _oldContext = SynchronizationContext.Current;
        private readonly IWebProxy _oldProxy = WebRequest.DefaultWebProxy;
        /// <summary>
        /// Saved so Dispose can restore the notification switch this constructor turns off.
        /// </summary>
        private readonly bool _notices = Settings.disableNotification;
        private readonly System.Windows.Forms.Timer _dialogTimer = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>What the message boxes said; each is answered Yes.</summary>
        private readonly List<string> _said = new List<string>();
        private frmMainhWnd _main;
        private TranslationServer.TranslationServer _translator;
        private string _glossary;

        public WebServicesProgramTests(WebServicesServerFixture server)
        {
            _server = server;
            // As under Application.Run, background workers complete on this thread (their handlers touch the forms).
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            TestHelpers.PostToThisThread();
            // Balloon notices are not these jobs' concern.
            Settings.disableNotification = true;
            _dialogTimer.Tick += delegate
            {
                // Forms already answered are skipped; ToList takes a copy because answering closes
                // the form and changes OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToList())
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                    _said.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    f.DialogResult = DialogResult.Yes;
                }
            };
            _dialogTimer.Start();
        }

        public void Dispose()
        {
            // The timer is stopped first so it answers no dialogs raised while the window
            // disconnects.
            _dialogTimer.Stop();
            if (_main != null)
            {
                Call(_main, "mnuSyraLinDisconnect_Click", null, EventArgs.Empty);
                _main.Dispose();
            }
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            if (_translator != null) _translator.Stop();
            if (_glossary != null) File.Delete(_glossary);
            WebRequest.DefaultWebProxy = _oldProxy;
            SynchronizationContext.SetSynchronizationContext(_oldContext);
            Settings.disableNotification = _notices;
        }

        /// <summary>
        /// Looks the member up on the object's runtime type, so private fields of any form or
        /// control can be read.
        /// </summary>
        private static object Get(object o, string field) { return o.GetType().GetField(field, Any).GetValue(o); }
        private static object Call(object o, string method, params object[] args) { return o.GetType().GetMethod(method, Any).Invoke(o, args); }

        private static void Until(Func<bool> done, string what)
        {
            // Pumps the message queue every 20 ms so timers, posted completions and the dialog
            // timer run, and fails after 20 seconds naming what was awaited.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Presses the first enabled, visible button with that text anywhere under root.
        /// </summary>
        private static void Press(Control root, string text)
        {
            Button b = Find<Button>(root, x => x.Text == text && x.Enabled && x.Visible);
            Assert.True(b != null, "no enabled button " + text);
            b.PerformClick();
        }

        /// <summary>
        /// Depth-first: a control is tested before its children, and its children before its next
        /// sibling; returns null when nothing matches.
        /// </summary>
        private static T Find<T>(Control root, Func<T, bool> match) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                // A control of type T that fails the match is still searched below.
                T found = c is T && match((T)c) ? (T)c : Find(c, match);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>The main window, pointed at the server stand-in with these stored credentials (the first-run account form closed).</summary>
        private frmMainhWnd OpenMain(string email, string password)
        {
            // Points Settings at the fixture's servers and stores the credentials before the
            // window is built, since the window reads them while it loads.
            TestHelpers.UseServers(WebServicesServerFixture.A, WebServicesServerFixture.WC, WebServicesServerFixture.WV);
            Settings.strSyraLinUsername = email;
            Settings.strSyraLinPassword = password;
            _main = new frmMainhWnd();
            _main.Show();
            Application.DoEvents();
            // Closes the account creation form a first run may open, leaving only the main window.
            foreach (frmAccountCreation first in Application.OpenForms.OfType<frmAccountCreation>().ToList()) first.Close();
            return _main;
        }

        /// <summary>The main window's Connect, as the menu and the login panel do it.</summary>
        private void Connect()
        {
            // Calls the Connect menu handler directly, which signs in with the stored credentials.
            Call(_main, "mnuSyraLinConnect_Click", null, EventArgs.Empty);
            // The menus are enabled once the sign-in has completed.
            Until(() => _main.MyAuthItem != null && ((DevComponents.DotNetBar.ButtonItem)Get(_main, "btnQTask_Stats")).Enabled, "the sign-in");
        }

        [Fact]
        public void CreatedAccount_GetsAWelcomeMail_SignsIn_AndItsForgottenPasswordIsMailed()
        {
            // A random address gives each run a new account, mails addressed only to it, and a new
            // site.
            string email = "owner-" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.org";
            OpenMain("", "");
            Call(_main, "linkCreateSyraLinAccount_LinkClicked", null, null);
            frmAccountCreation f = Application.OpenForms.OfType<frmAccountCreation>().Single();
            Press(f, "Next >");                       // welcome
            Press(f, "Next >");                       // new customer
            // Without the licence box checked this page refuses to go on and shows a message
            // naming the agreement.
            Press(f, "Next >");                       // licence not agreed: refused
            Assert.Contains("End User Licence Agreement", _said.Last());
            ((CheckBox)Get(f, "chkEULA")).Checked = true;
            Press(f, "Next >");
            f.txtDomain.Text = "http://www.newshop.example";
            f.txtEmail.Text = f.txtConfirmEmail.Text = email;
            f.txtPassword.Text = f.txtConfirmPassword.Text = "s3cret";
            f.txtSecurityQuestion.Text = "Pet?";
            f.txtSecurityAnswer.Text = "Rex";
            f.txtUsername.Text = "New Owner";
            f.txtPhoneNumber.Text = "555-0100";
            Press(f, "Next >");                       // account information
            // The confirmation is answered Yes by the dialog timer and the account request goes
            // over ClientP.
            Press(f, "Next >");                       // confirm: asked, answered Yes, sent over ClientP
            Assert.Equal("Are you sure you would like to create this account?", _said.Last());
            Until(() => f.Text.EndsWith("Account Created!"), "the server's answer");
            // The finished page's text box carries a csuid= value for the new account.
            Assert.Contains("csuid=", ((TextBox)Get(f, "textBox1")).Text);
            Until(() => _server.Mails.Any(m => m.StartsWith("To: " + email)), "the welcome mail");
            Assert.Contains("Subject: SyraLin Account Administration", _server.Mails.Single(m => m.StartsWith("To: " + email)));
            // Creating the account stores its e-mail as the saved sign-in, so Connect below signs
            // in as the new owner.
            Assert.Equal(email, Settings.strSyraLinUsername);
            Press(f, "Finish");

            // The stored sign-in is the new account's; its company has the new site.
            _server.Command("paid 20", "feature 20");
            Connect();
            Assert.True(_main.MyAuthItem.PassedAuth);
            Assert.Equal("newshop.example", Assert.Single(_main.CS_AGSXMPP_Client.Websites.Cast<oWebsite>()).Domain);

            // Forgot password, from the login panel's link.
            ((Control)Get(_main, "txtUserLoginEmail")).Text = email;
            // The link handler uses the e-mail in the login box and reports the result in a
            // message box.
            Call(_main, "linkLabel_ForgotPassword_LinkClicked", null, null);
            Assert.Equal("Your password has been emailed to: " + email, _said.Last());
            Assert.Contains(_server.Mails, m => m.StartsWith("To: " + email) && m.Contains("Subject: SyraLin password reminder"));
        }

        [Fact]
        public void ForgotPassword_ForNoSuchAccount_MailsNothing()
        {
            OpenMain("", "");
            ((Control)Get(_main, "txtUserLoginEmail")).Text = "nobody@example.org";
            Call(_main, "linkLabel_ForgotPassword_LinkClicked", null, null);
            // No mail is addressed to the unknown e-mail; whether a message box appears is not
            // checked.
            Assert.DoesNotContain(_server.Mails, m => m.StartsWith("To: nobody@example.org"));
        }

        [Fact]
        public void Stats_UniqueVisitorsChartHasOneItemPerDayWithTheFilesCounts()
        {
            // 5 March: v1 twice and v2; 6 March: none; 7 March: v3; other site and other days left out.
            File.WriteAllLines(_server.Stats, new[] {
                "view\t2024-03-05T09:10:00\t1\tv1\t/\tWindows\ten\tFirefox", "view\t2024-03-05T15:00:00\t1\tv1\t/shop\tWindows\ten\tFirefox",
                "view\t2024-03-05T23:59:00\t1\tv2\t/\tLinux\tde\tChrome", "view\t2024-03-07T08:00:00\t1\tv3\t/\tMac\tfr\tSafari",
                "view\t2024-03-07T08:00:00\t2\tv4\t/\tMac\tfr\tSafari", "view\t2024-03-08T00:00:00\t1\tv5\t/\tMac\tfr\tSafari" });
            // Both the feature 20 and feature 22 lines must be marked paid before sign-in.
            _server.Command("paid 20", "feature 20");
            _server.Command("paid 22", "feature 22");
            OpenMain("operator@example.com", "demo");
            Connect();
            // The feature list reaches the client after sign-in, so this waits until feature 22 is
            // active.
            Until(() => FeatureManager.IsActiveFeature(22), "web statistics to be paid");
            Call(_main, "btnQTask_Stats_Click", null, EventArgs.Empty);
            frmGraphs g = Application.OpenForms.OfType<frmGraphs>().Single();

            ComboBox site = (ComboBox)Get(g, "cmbWebsite");
            // Chooses the site by its domain; site 1 in the data file.
            site.SelectedIndex = site.Items.IndexOf("www.example.com");
            ((ComboBox)Get(g, "cmbGraphType")).SelectedItem = SyraLin.syralin.stats.GraphType.Unique_Visitors;
            ((DateTimePicker)Get(g, "dateTimePicker1")).Value = new DateTime(2024, 3, 5, 14, 0, 0);
            ((DateTimePicker)Get(g, "dateTimePicker2")).Value = new DateTime(2024, 3, 7, 10, 0, 0);
            // The handler is called with the real button as sender, in case it reads the sender.
            Call(g, "btnGetGraph_Click", Get(g, "btnGetGraph"), EventArgs.Empty);
            // The chart object is set only when the graph work completes, so it is polled for.
            Until(() => Get(g, "_StatChart") != null, "the chart");

            object chart = Get(Get(g, "_StatChart"), "graph");
            IEnumerable<object> series = ((System.Collections.IEnumerable)chart.GetType().GetProperty("SeriesCollection").GetValue(chart)).Cast<object>();
            // The single series' Elements are read by reflection; there is one element per day in
            // the range.
            var items = ((System.Collections.IEnumerable)Get(series.Single(), "Elements")).Cast<dotnetCHARTING.WinForms.Element>();
            // For site 1: first day v1 twice and v2 gives 2 unique; second day none gives 0; third
            // day v3 gives 1; v4 is on site 2 and v5 falls after the range.
            Assert.Equal(new[] { 2.0, 0, 1 }, items.Select(e => e.YValue));
            Assert.Equal(new[] { 5, 6, 7 }, items.Select(e => e.XDateTime.Day));
            // The Y axis reaches the highest count, not the last day's.
            Assert.Equal(2f, ((dotnetCHARTING.WinForms.Chart)chart).YAxis.ScaleRange.ValueHigh);
            Assert.Empty(_said);
        }

        [Fact]
        public void LanguagePanel_ListsTheServersInstalledPairs()
        {
            // The glossary offers only German to English and English to Spanish.
            StartTranslator("en\tes\thello\thola\nde\ten\thallo\thello\n");
            _server.Command("paid 20", "feature 20");
            _server.Command("paid 9", "feature 9");
            OpenMain("operator@example.com", "demo");
            Connect();
            Until(() => FeatureManager.IsActiveFeature(9), "translation to be paid");

            // Opens settings straight on the language page.
            frmSettingshWnd settings = new frmSettingshWnd(_main, InitialSettingsForm.Language);
            settings.Show();
            ctlSettings_LanguageMgmt panel = (ctlSettings_LanguageMgmt)Get(settings, "_SettingsLanguage");
            ListView choose = (ListView)Get(panel, "listChooseLanguagePair"), installed = (ListView)Get(panel, "listInstalledLanguagePairs");
            // Waits for the worker to finish and for the panel to clear its _Translation, which
            // marks that the server's pairs were loaded.
            Until(() => !((System.ComponentModel.BackgroundWorker)Get(panel, "bgworker_GetLanguages")).IsBusy && Get(panel, "_Translation") == null, "the pairs from the server");
            string[] have = installed.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            // The choose list holds the server's pairs minus any the user already has installed;
            // both sides are sorted, so order does not matter.
            Assert.Equal(new[] { "German to English", "English to Spanish" }.Except(have).OrderBy(x => x), choose.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(x => x));
        }

        /// <summary>Starts the translation stand-in with these glossary lines and sends the web requests to it, as
        /// http_proxy does; Dispose stops it and deletes the glossary.</summary>
        private void StartTranslator(string glossary)
        {
            // The glossary sits beside the fixture's data file, in the temp directory, under a
            // unique name.
            _glossary = Path.Combine(Path.GetDirectoryName(_server.Data), Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(_glossary, glossary);
            _translator = new TranslationServer.TranslationServer(_glossary, 0);
            _translator.Start();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", _translator.Port);
        }

        /// <summary>Has the visitor name (giving email, if any) ask for a chat on the first site and accepts it in the main window's request box.</summary>
        private ctrlWebChat AcceptChat(string name, string question, out frmChatContainer window, out string session, string email = null)
        {
            // The server answers "visitor" with a line whose second word is the new visitor's id,
            // such as v followed by a number.
            string visitor = _server.Command("visitor " + name + " 1", l => l.StartsWith("visitor v") && l.Contains(" on ")).Split(' ')[1];
            string asked = "chat " + visitor + (email == null ? "" : " email=" + email) + " " + question;
            // The session id is the second word of the line ending "requested by" and the visitor
            // id.
            string id = session = _server.Command(asked, l => l.EndsWith(" requested by " + visitor)).Split(' ')[1];
            Panel requests = (Panel)Get(_main, "panelChatRequestContainer");
            ctlChatRequestBox box = null;
            // Waits for the request box whose Help_Session_ID matches this session, since several
            // chats may be pending.
            Until(() => (box = requests.Controls.OfType<ctlChatRequestBox>().FirstOrDefault(b => b.ChattingUserRequest.Help_Session_ID.ToString() == id)) != null, "the request box");
            ((DevComponents.DotNetBar.ButtonItem)Get(_main, "btnChatRequestPanel")).RaiseClick();
            ((Button)box.Controls["btnAccept"]).PerformClick();
            // Accepting opens a chat window named frmChatContainer_ and the visitor id; the test
            // waits until its session is enabled as well.
            frmChatContainer w = null;
            Until(() => (w = Application.OpenForms.OfType<frmChatContainer>().FirstOrDefault(f => f.Name == "frmChatContainer_" + visitor)) != null
                && ((ctrlWebChat)w.GetChatUserControl(w.Name)).SessionEnabled, "the chat window");
            window = w;
            return (ctrlWebChat)w.GetChatUserControl(w.Name);
        }

        [Fact]
        public void WebChat_SalesforcePanel_SavesALeadAndACaseWithTheVisitorsDataAndTranscript()
        {
            _server.Command("paid 20", "feature 20");
            _server.Command("paid 23", "feature 23");
            OpenMain("operator@example.com", "demo");
            Connect();
            Until(() => FeatureManager.IsActiveFeature(23), "Salesforce integration to be paid");
            // The operator's Salesforce sign-in, as the Salesforce integration page keeps it.
            _main.MyAuthItem.SalesForceUsername = "operator@acme.example";
            _main.MyAuthItem.SalesForcePassword = "secret";
            _main.MyAuthItem.SalesForceSecurityToken = "TOKEN";
            frmChatContainer window;
            string session;
            string email = "ann-" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.org";
            ctrlWebChat chat = AcceptChat("Ann", "Need a quote", out window, out session, email);
            // The visitor says a line, and the test waits for the server to confirm it was said in
            // this session.
            _server.Command("say " + session + " Twenty chairs please", "said in chat " + session);
            Until(() => chat._ConversationText.Contains("[Ann]: Twenty chairs please"), "the visitor's line");

            // This chat's e-mail is new, so nothing matches it yet.
            ctrlSalesforce panel = OpenSalesforce(chat, window, "Ann");
            Func<string, Control> box = name => (Control)Get(panel, name);
            // No record has the chat's e-mail yet: no matching tab, and Lead Info is open with the visitor's e-mail.
            Assert.Equal("Lead Info:", Tabs(panel));
            Assert.Equal(email, box("textBoxEmail").Text);
            // Each pair names a box as textBox plus the field name and the text typed into it.
            foreach (string[] f in new[] { new[] { "LastName", "Lee" }, new[] { "Company", "Acme" }, new[] { "Title", "Buyer" }, new[] { "Website", "www.acme.example" },
                new[] { "Phone", "555-123-4567" }, new[] { "Street", "1 Main St" }, new[] { "City", "Albany" }, new[] { "State", "NY" },
                new[] { "Country", "USA" }, new[] { "PostalCode", "12201" }, new[] { "OpNotes", "Wants twenty chairs" } })
                box("textBox" + f[0]).Text = f[1];
            ((Button)box("buttonXSaveLead")).PerformClick();
            // The success message reports the ID Salesforce gave the lead.
            Assert.Contains(_said, m => m.StartsWith("A lead was created successfully with an ID: 00Q"));
            // The lead is also recorded on the SyraLin server.
            _server.Command(null, "sales lead stored from operator@example.com");

            // The operator opens the Case Info tab.
            ((DevComponents.DotNetBar.TabControl)box("tabControlSalesforce")).SelectedTab = (DevComponents.DotNetBar.TabItem)Get(panel, "tabItemCaseInfo");
            Assert.Equal("Ann", box("textBoxCaseName").Text);
            foreach (string[] f in new[] { new[] { "Company", "Acme" }, new[] { "Phone", "555-123-4567" }, new[] { "Email", email }, new[] { "OpNotes", "Chairs arrived broken" } })
                box("textBoxCase" + f[0]).Text = f[1];
            ((Button)box("buttonXSaveCase")).PerformClick();
            Assert.True(_said.Any(m => m.StartsWith("A case was created successfully with an ID: 500")), string.Join(" | ", _said));

            // What the Salesforce stand-in now holds: the lead and the case, each with a task holding the transcript.
            SyraLin.sforce.SforceService sf = new SyraLin.sforce.SforceService();
            sf.SessionHeaderValue = new SyraLin.sforce.SessionHeader { sessionId = sf.login("auditor@acme.example", "x").sessionId };
            // Each query must return exactly one record; its fields come back as XML elements in
            // the order of the select list, Id first.
            Func<string, string[]> one = soql => sf.query(soql).records.Single().Any.Select(e => e.InnerText).ToArray();
            string[] lead = one("select Id, FirstName, LastName, Company, LeadSource, Description from Lead where Email='" + email + "'");
            // Skip(1) drops the Id; the description is prefixed with the operator's e-mail in
            // brackets.
            Assert.Equal(new[] { "Ann", "Lee", "Acme", "1", "[operator@example.com] said: Wants twenty chairs" }, lead.Skip(1));
            string[] kase = one("select Id, SuppliedName, SuppliedCompany, Origin, Description from Case where SuppliedEmail='" + email + "'");
            Assert.Equal(new[] { "Ann", "Acme", "1", "[operator@example.com] said: Chairs arrived broken" }, kase.Skip(1));
            // Each string lacks its closing quote, which the query below appends, so one loop
            // queries the lead's task by WhoId and the case's task by WhatId.
            foreach (string task in new[] { "WhoId='" + lead[0], "WhatId='" + kase[0] })
            {
                string[] t = one("select Subject, Description from Task where " + task + "'");
                // The task's subject is the visitor's opening question and its description holds
                // the transcript and the visitor's IP address.
                Assert.Equal("Need a quote", t[0]);
                Assert.Contains("[Ann]: Twenty chairs please", t[1]);
                Assert.Contains("IP Address: 127.0.0.1", t[1]);
            }
            Assert.DoesNotContain(_said, m => m.Contains("error"));

            // A later chat from the same e-mail: the panel offers the saved lead and case on its matching tabs, and picking
            // the lead loads it with its logged call.
            frmChatContainer window2;
            ctrlWebChat again = AcceptChat("Ann", "Any news?", out window2, out session, email);
            ctrlSalesforce found = OpenSalesforce(again, window2, "Ann");
            Assert.Equal("Matching Leads: Matching Leads, Matching Cases", Tabs(found));
            // Labels l (leads) and Cl (cases) each list the one saved record and then None.
            Assert.Equal(new[] { "Lead ID: " + lead[0] + "\r\nName: Lee Ann (" + email + ")", "None" }, ((Label[])Get(found, "l")).Select(x => x.Text));
            Assert.Equal(new[] { "Case ID: " + kase[0] + "\r\nName: Ann (" + email + ")", "None" }, ((Label[])Get(found, "Cl")).Select(x => x.Text));
            ((RadioButton[])Get(found, "r"))[0].Checked = true;
            Assert.Equal(0, (int)Get(found, "selected_lead_index"));
            Assert.Equal("Lead Info: Matching Leads, Matching Cases", Tabs(found));
            Assert.Equal(new[] { "Lee", "Acme", "Albany" }, new[] { "textBoxLastName", "textBoxCompany", "textBoxCity" }.Select(b => ((Control)Get(found, b)).Text));
            // The logged call starts with the first chat's question, then its transcript.
            string calls = ((Control)Get(found, "textBoxChatTranscript")).Text;
            Assert.StartsWith("Need a quote\r\n", calls);
            Assert.Contains("[Ann]: Twenty chairs please", calls);

            // A chat from an e-mail nobody has is offered nothing.
            frmChatContainer window3;
            ctrlWebChat other = AcceptChat("Bob", "Hello", out window3, out session, "bob-" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.org");
            Assert.Equal("Lead Info:", Tabs(OpenSalesforce(other, window3, "Bob")));
            // Removes the chat logs these three chats wrote.
            foreach (ctrlWebChat c in new[] { chat, again, other }) Logger.DeleteLog(c.LogName);
        }

        /// <summary>Opens the chat window's Salesforce panel and waits for it to take the visitor's name.</summary>
        private ctrlSalesforce OpenSalesforce(ctrlWebChat chat, frmChatContainer window, string name)
        {
            ((ToolStrip)chat.Controls.Find("toolStrip1", true)[0]).Items["btnSalesforce"].PerformClick();
            // Takes the first ctrlSalesforce found under the chat window.
            ctrlSalesforce panel = Find<ctrlSalesforce>(window, p => true);
            // The panel fills its fields after opening, so this waits for the first name to be the
            // visitor's.
            Until(() => ((Control)Get(panel, "textBoxFirstName")).Text == name, "the panel to take the visitor's name");
            return panel;
        }

        /// <summary>The Salesforce panel's open tab, then the matching tabs it shows.</summary>
        private static string Tabs(ctrlSalesforce panel)
        {
            DevComponents.DotNetBar.TabControl tabs = (DevComponents.DotNetBar.TabControl)Get(panel, "tabControlSalesforce");
            // Selected tab, a colon, then the visible tabs whose text starts with Matching; with
            // none, TrimEnd drops the trailing space, giving "Lead Info:".
            return (tabs.SelectedTab.Text + ": " + string.Join(", ", tabs.Tabs.Where(t => t.Visible && t.Text.StartsWith("Matching")).Select(t => t.Text))).TrimEnd();
        }

        [Fact]
        public void WebChat_TranslatesBothWaysThroughTheChosenLanguagePair_UntilSwitchedOff()
        {
            // Both directions are in the glossary, so the operator's English goes out in French
            // and the visitor's French comes back in English.
            StartTranslator("en\tfr\thello\tbonjour\nen\tfr\tthanks\tmerci\nen\tfr\torder\tcommande\nfr\ten\tbonjour\thello\nfr\ten\tmerci\tthanks\n");
            // The operator's installed pairs, as the language settings keep them.
            string installed = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\" + @"\LanguagePair\" + "LanguagePair.xml";
            // The user's installed pair file is saved now and put back in finally, so the test
            // leaves it as it found it.
            string before = File.Exists(installed) ? File.ReadAllText(installed) : null;
            ListView pairs = new ListView();
            pairs.Items.Add("English to French");
            // Writes English to French as the only installed pair, so the chat window offers it.
            CS_LanguagePairs.CreateLanguagePair(pairs);
            pairs.Dispose();
            try
            {
                _server.Command("paid 20", "feature 20");
                _server.Command("paid 9", "feature 9");
                OpenMain("operator@example.com", "demo");
                Connect();
                Until(() => FeatureManager.IsActiveFeature(9), "translation to be paid");
                frmChatContainer window;
                string session;
                ctrlWebChat chat = AcceptChat("Luc", "Bonjour", out window, out session);

                ToolStripComboBox choose = (ToolStripComboBox)Get(window, "cmbLanguagePairs");
                ToolStripButton translate = (ToolStripButton)Get(window, "btnTranslate");
                choose.SelectedIndex = choose.Items.IndexOf("English to French");
                // The first press turns translation on for this chat window.
                translate.PerformClick();
                Assert.True(window.boolTranslationOn);
                Assert.True(chat.SendMessage("Hello, thanks for the order"));
                // The visitor receives the French text, and the operator's conversation shows it
                // as a system translation line.
                Assert.Equal("reply " + session + " operator@example.com: Bonjour, merci for the commande", _server.Command(null, "reply " + session));
                Assert.Contains("[SYSTEM TRANSLATION]: Bonjour, merci for the commande", chat._ConversationText);
                _server.Command("say " + session + " Bonjour, merci", "said in chat " + session);
                // The visitor's French arrives in English with its capital kept: Bonjour, merci
                // becomes Hello, thanks.
                Until(() => chat._ConversationText.Contains("[Luc]: Hello, thanks"), "the visitor's line in English");

                // The second press turns translation off, and the next reply goes out as typed.
                translate.PerformClick();
                Assert.False(window.boolTranslationOn);
                Assert.True(chat.SendMessage("Hello"));
                Assert.Equal("reply " + session + " operator@example.com: Hello", _server.Command(null, "reply " + session));
                Assert.Empty(_said);
                Logger.DeleteLog(chat.LogName);
            }
            finally
            {
                // Restores the saved pair file, or deletes it when there was none before the test.
                if (before != null) File.WriteAllText(installed, before); else File.Delete(installed);
            }
        }
    }
}
