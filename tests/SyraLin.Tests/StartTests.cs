/*
 * Tests for the program's start path and main window, driven through reflection into non-public
 * members. SettingsKept snapshots the writable public static fields of Settings when each test
 * instance is built and writes them back on Dispose, so settings changed by Program.Main or
 * Settings.Load do not leak into later tests. StartPathTests invokes Main while the test itself
 * holds the single-instance guard, so Main reads its arguments, affiliate file and launcher update
 * but opens no window. StartWindowTests builds frmMainhWnd directly against the shared server
 * fixture and answers modal dialogs from a WinForms timer. Each test writes to a registry key
 * under HKCU\SOFTWARE named by a unique affiliate id, and Dispose deletes it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;
using DevComponents.DotNetBar;
using Microsoft.Win32;
using SyraLin.ClientAPI;
using SyraLin.Objects;
using Xunit;

namespace SyraLin.Tests
{
    /// <summary>Keeps Settings' static fields, which the start path reloads, for the tests that follow.</summary>
    public class SettingsKept : IDisposable
    {
        /// <summary>
        /// Const fields (IsLiteral) and readonly fields (IsInitOnly) are left out because
        /// FieldInfo.SetValue cannot restore them; the values are read when the test instance is
        /// built, so before the test body runs.
        /// </summary>
        private readonly Dictionary<FieldInfo, object> _kept = typeof(Settings).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

        /// <summary>
        /// Virtual so subclasses delete their own files and keys first and then call this to
        /// restore Settings.
        /// </summary>
        public virtual void Dispose()
        {
            foreach (KeyValuePair<FieldInfo, object> f in _kept) f.Key.SetValue(null, f.Value);
            // The private label is reloaded after the fields are restored, so the branding matches
            // the restored affiliate id again instead of the last test's.
            clPrivateLabelSettings.Load();
        }
    }

    // S1: the start path of Program.Main, Settings in the emulated registry, the private label.
    public class StartPathTests : SettingsKept
    {
        /// <summary>
        /// Main is static and non-public, so it is reached by reflection and invoked with the
        /// argument array boxed as its single parameter.
        /// </summary>
        private static readonly MethodInfo Main = typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
        /// <summary>
        /// Internal so StartWindowTests can write the same affiliate file beside the startup path
        /// before running Main.
        /// </summary>
        internal static readonly string Affiliate = Path.Combine(Application.StartupPath, "affiliate.dat");
        /// <summary>
        /// Main replaces launcher.exe with the contents of launcher.ex_ and deletes launcher.ex_,
        /// as the first test checks.
        /// </summary>
        private static readonly string LauncherUpdate = Path.Combine(Application.StartupPath, "launcher.ex_"), Launcher = Path.Combine(Application.StartupPath, "launcher.exe");
        /// <summary>
        /// A fresh GUID per test instance gives each test its own registry key, so saved settings
        /// from one test never show up in another.
        /// </summary>
        private readonly string _key = "CS-TEST-" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// Every registry key name this test may cause Settings to write under; Dispose deletes
        /// each one.
        /// </summary>
        private readonly List<string> _keys = new List<string>();

        public StartPathTests() { _keys.Add(_key); }

        public override void Dispose()
        {
            // File.Delete does not throw for a missing file, so all three paths are deleted
            // whether or not the test created them.
            foreach (string f in new[] { Affiliate, LauncherUpdate, Launcher }) File.Delete(f);
            // Passing false makes DeleteSubKeyTree skip keys that were never created instead of
            // throwing.
            foreach (string k in _keys) Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\" + k, false);
            base.Dispose();
        }

        /// <summary>Runs Program.Main while this test holds the single-instance guard, so Main stops before opening a window.</summary>
        internal static void RunSecondCopy(params string[] args)
        {
            // The test takes the guard named SyraLin first, so the SingleInstance that Main
            // creates finds it held and Main returns before building its window.
            using (SyraLin_Startup.SingleInstance first = new SyraLin_Startup.SingleInstance("SyraLin"))
            {
                // If another running copy already held the guard, Main's early return would prove
                // nothing, so the test stops here.
                Assert.True(first.IsSingleInstance);
                // Main gets the arguments exactly as a command line would give them.
                Main.Invoke(null, new object[] { args });
            }
            // Checked after the guard is released, so a window Main might have opened would still
            // be listed in OpenForms.
            Assert.Empty(Application.OpenForms.OfType<frmMainhWnd>());
        }

        private void UseAffiliate(string id)
        {
            // The first entry has an empty id and the second the wanted one, so the file exercises
            // the rule that the first non-empty id wins.
            File.WriteAllText(Affiliate, "<affiliate id=\"\"></affiliate>\r\n<affiliate id=\"" + id + "\"></affiliate>");
            // The affiliate id also names the registry key Settings are saved under, so it is
            // recorded for deletion in Dispose.
            if (!_keys.Contains(id)) _keys.Add(id);
        }

        [Fact]
        public void Start_ReadsServersAffiliateAndLauncherUpdate_AndASecondCopyOpensNoWindow()
        {
            // CS-CRFL is an id the private label knows, so its branding and colour scheme can be
            // checked below.
            UseAffiliate("CS-CRFL");
            File.WriteAllText(LauncherUpdate, "new launcher");
            File.WriteAllText(Launcher, "old launcher");

            // Each argument is a key prefix (A, WC or WV) then host:port; here all three are
            // present and well formed, so none fall back to defaults.
            RunSecondCopy("A:acct.example:6000", "WC:chat.example:6001", "WV:visitors.example:6002");

            Assert.Equal("acct.example:6000 chat.example:6001 visitors.example:6002", Servers());
            Assert.Equal("new launcher", File.ReadAllText(Launcher));
            Assert.False(File.Exists(LauncherUpdate));
            // The first non-empty affiliate id picks the edition and the registry key the settings live in.
            Assert.Equal("CS-CRFL", Settings.PrivateAffilaiteID);
            Assert.Equal("Cartwheel Messenger", clPrivateLabelSettings.ShortCompanyName);
            Assert.Equal(DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Blue, clPrivateLabelSettings.FormColorScheme);
            // RememberMe was written under SOFTWARE\CS-CRFL, which shows the start path saved the
            // settings under the affiliate's key.
            Assert.NotNull(Registry.CurrentUser.OpenSubKey(@"SOFTWARE\CS-CRFL").GetValue("RememberMe"));

            // Without the file, a known affiliate id is written back for the next start.
            File.Delete(Affiliate);
            // Settings.PrivateAffilaiteID still holds CS-CRFL from the first run, and Main writes
            // that id back into a new affiliate.dat.
            RunSecondCopy("A:acct.example:6000");
            Assert.Equal("<affiliate id=\"CS-CRFL\"></affiliate>", File.ReadAllText(Affiliate));

            // The guard is free again once its holder is gone.
            using (SyraLin_Startup.SingleInstance again = new SyraLin_Startup.SingleInstance("SyraLin")) Assert.True(again.IsSingleInstance);
        }

        [Fact]
        public void ASecondSyraLinProcess_OfTheSameUser_ExitsWhileTheFirstCopyRuns()
        {
            // Holds the guard while a real SyraLin.exe starts, so that process, not Main invoked
            // in this one, must find the guard taken.
            using (SyraLin_Startup.SingleInstance first = new SyraLin_Startup.SingleInstance("SyraLin"))
            using (Process second = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SyraLin.exe")) { UseShellExecute = false }))
            {
                Assert.True(first.IsSingleInstance);
                // Up to 30 seconds for the second process to exit on its own; exiting shows it
                // gave up when it saw the guard held.
                bool exited = second.WaitForExit(30000);
                // Kill before asserting so a failed test leaves no SyraLin process running.
                if (!exited) second.Kill();
                Assert.True(exited, "a second SyraLin opened its window");
            }
        }

        /// <summary>
        /// Puts all three host:port pairs on one line, in account, web chat, web visitor order, so
        /// one assertion compares the whole result.
        /// </summary>
        private static string Servers()
        {
            return Settings.mAccountServer_Host + ":" + Settings.mAccountServer_PORT + " " + Settings.mWebChatServer_Host + ":" + Settings.mWebChatServer_PORT
                + " " + Settings.mWebVisitorServer_Host + ":" + Settings.mWebVisitorServer_PORT;
        }

        [Fact]
        public void Arguments_AreMatchedByTheirKey_AndABadOneGivesTheDefaultServers()
        {
            // A fresh affiliate id makes Settings read from and save to this test's own empty key.
            UseAffiliate(_key);
            // The arguments come in WC, WV, A order yet land in the right fields, so Main matches
            // them by prefix, not position.
            RunSecondCopy("WC:cs-beta:6001", "WV:visitors.example:6002", "A:acct.example:6000");
            Assert.Equal("acct.example:6000 cs-beta:6001 visitors.example:6002", Servers());

            string defaults = "203.0.113.133:80 203.0.113.153:80 203.0.113.144:80";
            // WC has no port, and then all three servers get the defaults, including the well
            // formed A argument.
            RunSecondCopy("A:acct.example:6000", "WC:chat.example");
            Assert.Equal(defaults, Servers());
            // Empties the account host so the defaults below must come from Main itself, not from
            // the previous call.
            Settings.mAccountServer_Host = "";
            // With no arguments at all, Main again sets all three default servers.
            RunSecondCopy();
            Assert.Equal(defaults, Servers());
        }

        [Fact]
        public void Settings_SurviveSaveAndLoad_WithThePasswordStoredEncrypted()
        {
            // Pointing Settings at this test's new key makes Load read a key with no entries, so
            // every value comes from Load's defaults.
            Settings.PrivateAffilaiteID = _key;
            Settings.Load();
            // Absent entries read as Load's defaults, which differ from the field initializers.
            Assert.Equal(30, Settings.minutesForAutoAway);
            Assert.False(Settings.boolFilterIPs);
            Assert.Equal(170000, Settings.OperatorSearch_Time);

            // Each setting below gets a value that differs from Load's defaults, so the reload
            // after clearing proves it was saved.
            Settings.boolRememberMe = true;
            Settings.SyraLinConnectOnStartup = true;
            Settings.mIamFirewalled = true;
            Settings.strSyraLinUsername = "operator@example.com";
            Settings.strSyraLinPassword = "demo";
            Settings.minutesForAutoAway = 5;
            Settings.IMViewSize = new System.Drawing.Size(320, 700);
            Settings.CSSigninAS = "status_away_to_web";
            Settings.Save();
            // Save leaves the field in plain text; only the registry copy is encrypted.
            Assert.Equal("demo", Settings.strSyraLinPassword);

            // Clears the saved fields, so any value seen after Load must have come back from the
            // registry.
            Settings.boolRememberMe = Settings.SyraLinConnectOnStartup = Settings.mIamFirewalled = false;
            Settings.strSyraLinUsername = Settings.strSyraLinPassword = "";
            Settings.Load();

            Assert.True(Settings.boolRememberMe && Settings.SyraLinConnectOnStartup && Settings.mIamFirewalled);
            Assert.Equal("operator@example.com", Settings.strSyraLinUsername);
            Assert.Equal("demo", Settings.strSyraLinPassword);
            Assert.Equal(5, Settings.minutesForAutoAway);
            Assert.Equal(new System.Drawing.Size(320, 700), Settings.IMViewSize);
            Assert.Equal("status_away_to_web", Settings.CSSigninAS);
            // Reads the raw registry value that Save wrote for the password.
            string stored = (string)Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + _key).GetValue("SyraLin_Password");
            // The stored text differs from the password, and Encrypt.decrypt on it gives the
            // password back.
            Assert.NotEqual("demo", stored);
            Assert.Equal("demo", Encrypt.decrypt(stored));
        }

        [Fact]
        public void PrivateLabel_IsChosenByTheExactAffiliateId()
        {
            // An affiliate id with its own branding, which also hides the licence agreement page.
            Settings.PrivateAffilaiteID = "CS-EB26C0";
            clPrivateLabelSettings.Load();
            Assert.Equal("Polyglot Line Messenger", clPrivateLabelSettings.ShortCompanyName);
            Assert.False(clPrivateLabelSettings.LicenseAgreementVisible);

            // The id is matched exactly: the lower-case form of the same id, an unknown id and an
            // empty one all fall back to the default branding.
            foreach (string other in new[] { "cs-eb26c0", "UNKNOWN", "" })
            {
                Settings.PrivateAffilaiteID = other;
                clPrivateLabelSettings.Load();
                Assert.Equal("SyraLin", clPrivateLabelSettings.ShortCompanyName);
                // The default branding shows the licence agreement and uses the Black Office 2007
                // colour scheme.
                Assert.True(clPrivateLabelSettings.LicenseAgreementVisible);
                Assert.Equal(DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black, clPrivateLabelSettings.FormColorScheme);
            }
        }
    }

    // S2 sign-in / sign-out and S4 presence through the main window against the server stand-in.
    public class StartWindowTests : SettingsKept, IClassFixture<SyraLinServerFixture>
    {
        /// <summary>
        /// Reaches the window's private fields and handlers as well as its public ones.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly string _key = "CS-TEST-" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// A WinForms timer ticks only while messages are pumped; a modal dialog's own message loop
        /// and the DoEvents calls while waiting both pump them, so the tick reaches the dialog
        /// while it is showing.
        /// </summary>
        private readonly System.Windows.Forms.Timer _dialogTimer = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>What each modal dialog said; every one is answered OK.</summary>
        private readonly List<string> _said = new List<string>();
        private frmMainhWnd _main;
        /// <summary>
        /// A second operator's client, signed in outside the window to watch presence changes
        /// through the server.
        /// </summary>
        private ClientP _agent;
        /// <summary>The presence of operator 1 as the other operator's client last heard it.</summary>
        private UserPresence? _seen;

        public StartWindowTests(SyraLinServerFixture server)
        {
            _dialogTimer.Tick += delegate
            {
                // ToList takes a copy first because answering a dialog closes it and changes
                // OpenForms during the loop; forms already answered or disposed are skipped.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList().Where(f => f.Modal && !f.IsDisposed && f.DialogResult == DialogResult.None))
                {
                    // The program's own message box keeps its text in a private msgbox_text field;
                    // other dialogs are recorded by their title.
                    FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                    _said.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    // Setting DialogResult on a modal form ends its ShowDialog with OK.
                    f.DialogResult = DialogResult.OK;
                }
            };
            _dialogTimer.Start();
            // As Program does, with this test's own registry key (the affiliate id names it).
            Settings.PrivateAffilaiteID = _key;
            // Points Settings at the shared server fixture's three addresses before the window is
            // built.
            TestHelpers.UseServers(SyraLinServerFixture.A, SyraLinServerFixture.WC, SyraLinServerFixture.WV);
            Settings.Load();
            clPrivateLabelSettings.Load();
            // Without this the window treats the start as a first run and opens account creation;
            // FirstRun_OpensAccountCreation_AndDoesNotSignIn deletes the value to test exactly
            // that.
            SysRegistry.SetReg("firstload", "false");
        }

        public override void Dispose()
        {
            // Signs the watching client off first so it stops receiving events that write to
            // _seen.
            if (_agent != null) _agent.LogOff();
            if (_main != null)
            {
                // Disconnects and stops the window's timers before it is disposed, so no timer or
                // handler acts on a signed-in, disposed window.
                Call("mnuSyraLinDisconnect_Click", null, EventArgs.Empty);
                Call("StopAllTimers");
                _main.Dispose();
            }
            // Disposes forms the test left open, such as the wallet or account creation forms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            _dialogTimer.Stop();
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\" + _key, false);
            // The branding test makes Main switch to the CS-CRFL affiliate id, so settings may
            // also have been written under that key.
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\CS-CRFL", false);
            base.Dispose();
        }

        /// <summary>
        /// Reads a private field of the window by name; GetField returns null for a wrong name, and
        /// the call then throws.
        /// </summary>
        private T Get<T>(string field) { return (T)typeof(frmMainhWnd).GetField(field, Any).GetValue(_main); }
        private void Call(string method, params object[] args) { typeof(frmMainhWnd).GetMethod(method, Any).Invoke(_main, args); }

        private static void Until(Func<bool> done, string what) { TestHelpers.Until(done, what); }

        private void OpenWindow()
        {
            _main = new frmMainhWnd();
            _main.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// The status text names the signed-in account, so this matches only after a successful
        /// sign-in as that operator.
        /// </summary>
        private bool SignedIn { get { return Get<LabelItem>("txtStatusInfo").Text == "Logged In. [operator@example.com]"; } }

        private void TypeAndSignIn(string email, string password, bool rememberMe)
        {
            Get<ComboBox>("txtUserLoginEmail").Text = email;
            Get<TextBox>("txtUserLoginPassword").Text = password;
            Get<CheckBox>("chkRememberMe").Checked = rememberMe;
            // PerformClick runs the login button's Click handler, as a user's click would.
            Get<Button>("btnCSLogin").PerformClick();
        }

        /// <summary>The wallet is not set up, so an administrator's sign-in ends at the wallet form; "Later" gives the console back.</summary>
        private void AnswerWalletLater()
        {
            // Sign-in completes before the wallet form opens, so this waits for the form to
            // appear.
            Until(() => Application.OpenForms.OfType<frmWalletCreation>().Any(), "the wallet form");
            // The form must have exactly one button labelled Later; Single throws otherwise.
            Application.OpenForms.OfType<frmWalletCreation>().Single().Controls.OfType<Button>().Single(b => b.Text == "Later").PerformClick();
        }

        [Fact]
        public void SignIn_FromTheLoginPanel_ShowsWebsitesAndOperators_AndSignOutReturnsToIt()
        {
            OpenWindow();
            Panel login = Get<Panel>("panelLogin"), main = Get<Panel>("panelMain");
            // Before sign-in the login panel fills the window.
            Assert.Equal(DockStyle.Fill, login.Dock);
            TypeAndSignIn("operator@example.com", "demo", true);
            Until(() => SignedIn, "the sign-in");
            AnswerWalletLater();

            Assert.True(Settings.bolSyraLinLoggedIn);
            // A lower child index is nearer the front in WinForms z-order, so after sign-in the
            // main panel is in front of the login panel.
            Assert.True(_main.Controls.GetChildIndex(main) < _main.Controls.GetChildIndex(login));
            Assert.Equal(DockStyle.None, login.Dock);
            Crownwood.DotNetMagic.Controls.TreeControl tree = Get<Crownwood.DotNetMagic.Controls.TreeControl>("treeItems");
            // Operators reach the tree after the sign-in itself, so this waits for them and then
            // checks the websites.
            Until(() => tree.GetNodeFromKey("oOperator_2_1") != null, "the operators in the tree");
            Assert.NotNull(tree.GetNodeFromKey("oWebsite_1"));
            Assert.NotNull(tree.GetNodeFromKey("oWebsite_2"));
            // Remember me keeps the login for the next start.
            Assert.Equal("operator@example.com", SysRegistry.GetReg("csLogins", ""));
            Assert.Equal("True", SysRegistry.GetReg("RememberMe", ""));

            // ButtonItem is a DotNetBar item, not a Control, so its Click is raised with
            // RaiseClick.
            Get<ButtonItem>("btnLogout").RaiseClick();
            Assert.False(Settings.bolSyraLinLoggedIn);
            Assert.Equal("Offline.", Get<LabelItem>("txtStatusInfo").Text);
            Assert.Equal(DockStyle.Fill, login.Dock);
            // Sign-out puts the login panel back in front and docks it to fill again.
            Assert.True(_main.Controls.GetChildIndex(login) < _main.Controls.GetChildIndex(main));
            Assert.True(Get<Button>("btnCSLogin").Enabled);
            // The email stays in the login box after sign-out because Remember me was checked at
            // sign-in.
            Assert.Equal("operator@example.com", Get<ComboBox>("txtUserLoginEmail").Text);
            Assert.Empty(_said);
        }

        [Fact]
        public void AResellersAffiliateFile_BrandsTheMainWindow_AndItsSignInShowsTheWebsites()
        {
            // Program reads affiliate.dat beside SyraLin.exe at start; the file goes at once, so no other test sees the brand.
            File.WriteAllText(StartPathTests.Affiliate, "<affiliate id=\"CS-CRFL\"></affiliate>");
            // Main reads the affiliate file and the arguments, pointing Settings at the fixture on
            // port 5222; finally removes the file even if Main throws.
            try { StartPathTests.RunSecondCopy("A:" + SyraLinServerFixture.A + ":5222", "WC:" + SyraLinServerFixture.WC + ":5222", "WV:" + SyraLinServerFixture.WV + ":5222"); }
            finally { File.Delete(StartPathTests.Affiliate); }
            // Main switched the affiliate id to CS-CRFL, so firstload is set again under that key;
            // otherwise the window would open account creation.
            SysRegistry.SetReg("firstload", "false");
            OpenWindow();
            // The window title and the login label take the reseller's short company name.
            Assert.Equal("Cartwheel Messenger", _main.Text);
            Assert.Equal("Cartwheel Messenger Login Email Address:", Get<LabelX>("lblLoginEmailAddress").Text);

            TypeAndSignIn("operator@example.com", "demo", false);
            Until(() => SignedIn, "the sign-in");
            AnswerWalletLater();
            Crownwood.DotNetMagic.Controls.TreeControl tree = Get<Crownwood.DotNetMagic.Controls.TreeControl>("treeItems");
            Until(() => tree.GetNodeFromKey("oWebsite_1") != null && tree.GetNodeFromKey("oWebsite_2") != null, "the company's websites in the tree");
        }

        [Fact]
        public void WrongPassword_ShowsTheServersMessage_AndLeavesTheLoginPanelReady()
        {
            OpenWindow();
            TypeAndSignIn("operator@example.com", "wrong", false);
            // Waits both for the message to be recorded and for every modal form to close, so the
            // login panel has been reset before it is checked.
            Until(() => _said.Count > 0 && Application.OpenForms.Cast<Form>().All(f => !f.Modal), "the failure message");

            // Exactly one dialog, carrying the text the server returned for the failed sign-in.
            Assert.Equal(new[] { "Invalid email address or password." }, _said);
            Assert.False(Settings.bolSyraLinLoggedIn);
            Assert.True(Get<Button>("btnCSLogin").Enabled);
            Assert.Equal("Sign In", Get<Button>("btnCSLogin").Text);
            Assert.Equal(DockStyle.Fill, Get<Panel>("panelLogin").Dock);
            // The password box is cleared after the failure, while the email and panel stay ready
            // for another try.
            Assert.Equal("", Get<TextBox>("txtUserLoginPassword").Text);
        }

        [Fact]
        public void SignInAtStart_WithRememberMe_ConnectsWithoutTyping()
        {
            // Saved before the window is built, since the window reads them while it loads.
            Settings.boolRememberMe = Settings.SyraLinConnectOnStartup = true;
            Settings.strSyraLinUsername = "operator@example.com";
            Settings.strSyraLinPassword = "demo";
            Settings.Save();
            OpenWindow();
            Assert.Equal("operator@example.com", Get<ComboBox>("txtUserLoginEmail").Text);
            Assert.True(Get<CheckBox>("chkLoginAtStart").Checked);

            // Launch on startup is the Run entry of the user's registry.
            bool launched = SyraLin_Startup.Link.Exists();
            CheckBox launch = Get<CheckBox>("chkLaunchOnStartup");
            launch.Checked = !launched;
            Assert.Equal(!launched, SyraLin_Startup.Link.Exists());
            launch.Checked = launched;
            Assert.Equal(launched, SyraLin_Startup.Link.Exists());

            // No button is pressed here; the sign-in comes from the window's automatic login at
            // start.
            Until(() => SignedIn, "the sign-in at start");
        }

        [Fact]
        public void FirstRun_OpensAccountCreation_AndDoesNotSignIn()
        {
            // Deleting firstload makes the window treat the start as a first run.
            Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + _key, true).DeleteValue("firstload");
            OpenWindow();
            Assert.Single(Application.OpenForms.OfType<frmAccountCreation>());
            // On a first run the automatic login timer is not started, so the window does not sign
            // in.
            Assert.False(Get<System.Windows.Forms.Timer>("timerAutoLogin").Enabled);
        }

        /// <summary>Signs in a second operator of the same company, who sees presence through the server, then the window.</summary>
        private void SignInWatched()
        {
            // Connects to the same fixture addresses on port 5222 as the window.
            _agent = new ClientP(SyraLinServerFixture.A, 5222, SyraLinServerFixture.WC, 5222, SyraLinServerFixture.WV, 5222, false);
            TestHelpers.HandleAllEvents(_agent);
            bool agentIn = false;
            // As a console does (its tree nodes hold the client's operators), the watcher keeps each change it is told.
            _agent.OperatorPresenceChange += p =>
            {
                // The watcher's own operator objects are updated too, as a console keeps them in
                // its tree.
                foreach (oOperator o in _agent.Operators.Cast<oOperator>().Where(o => o.ID == p.ID)) o.Presence = p.Presence;
                // Only changes for operator 1 are recorded; each test waits on _seen reaching a
                // given presence.
                if (p.ID == 1) _seen = p.Presence;
            };
            _agent.StatusNotification += n => { if (n.NoticeType == NotificationType.Login_Complete) agentIn = true; };
            // The watcher must be signed in first, or it would miss the window's presence changes.
            _agent.Login("agent@example.com", "agent", "5.0", UserPresence.Online);
            Until(() => agentIn, "the other operator's sign-in");
            OpenWindow();
            TypeAndSignIn("operator@example.com", "demo", false);
            Until(() => SignedIn, "the sign-in");
            // The wallet form keeps the operator not available until it is put off.
            Until(() => _seen == UserPresence.NotAvailable, "not available under the wallet form");
            AnswerWalletLater();
            Until(() => _seen == UserPresence.Available, "available after the wallet form");
        }

        [Fact]
        public void GlobalStatus_StepsAwayNotAvailableAvailable_AndTheOtherOperatorsSeeIt()
        {
            SignInWatched();
            ButtonItem global = Get<ButtonItem>("btnGlobalStatus");
            // Each click moves one step: Available to Away, Away to NotAvailable, NotAvailable
            // back to Available.
            global.RaiseClick();
            Until(() => _seen == UserPresence.Away, "away from the global status button");
            global.RaiseClick();
            Until(() => _seen == UserPresence.NotAvailable, "not available from the global status button");
            // The global away flag stays set in the NotAvailable step, not only in the Away one.
            Assert.True(Settings.boolIsGlobalAway);
            global.RaiseClick();
            Until(() => _seen == UserPresence.Available, "available again");
            Assert.Empty(_said);
        }

        [Fact]
        public void AutoAway_OnceIdleLongerThanItsMinutes_ShowsAwayToTheOtherOperators()
        {
            SignInWatched();
            // No keyboard or mouse reaches this X server, so any idle time is over zero minutes.
            Settings.minutesForAutoAway = 0;
            // Calls the idle timer's handler directly instead of waiting for its interval.
            Call("CheckIdleTimer_Tick", null, EventArgs.Empty);
            Until(() => _seen == UserPresence.Away, "away once idle");
            Assert.True(Settings.boolIsGlobalAway);
        }

        [Fact]
        public void AwayToWeb_FromTheStatusMenu_ReachesTheOtherOperators()
        {
            SignInWatched();
            // Clicking the status menu item both sends the presence and checks that item.
            ToolStripMenuItem awayToWeb = Get<ToolStripMenuItem>("mnuSyraLinAwayToWeb");
            awayToWeb.PerformClick();
            Until(() => _seen == UserPresence.AwayToWeb, "away to web visitors from the status menu");
            Assert.True(awayToWeb.Checked);
            Get<ToolStripMenuItem>("mnuSyraLinAvailable").PerformClick();
            Until(() => _seen == UserPresence.Available, "available from the status menu");
        }
    }
}
