/*
 * Runs the launcher's update flow against a local UpdateServer that serves a temporary data
 * folder. Each test writes UPDATES/V5/version.txt and, if needed, a patch folder listing its files
 * in fileinfo.xml, then points WebRequest.DefaultWebProxy at the server's port. It then drives
 * clPatchManager directly, or shows frmLauncher and pumps the message loop. Handlers record what
 * the patch manager raises as short strings in _events, so a test can compare the whole sequence
 * at once; Dispose stops the server, restores the previous proxy and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Launcher;
using SyraLin.Objects;
using Xunit;

namespace SyraLin.Tests
{
    // L2/L3 through clPatchManager, L1/L4 through the launcher window, against the update-server stand-in
    // reached as a proxy like http_proxy does.
    public class LauncherTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder; Dispose
        /// deletes it recursively.
        /// </summary>
        private readonly string _data = Path.Combine(Path.GetTempPath(), "launchertest-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The default proxy is process-wide, so it is captured here and restored in Dispose;
        /// otherwise later tests would keep sending requests to a stopped server.
        /// </summary>
        private readonly IWebProxy _oldProxy = WebRequest.DefaultWebProxy;
        private UpdateServer.UpdateServer _server;
        private readonly List<string> _events = new List<string>();
        private frmLauncher _form;

        private clPatchManager Start(string version)
        {
            Directory.CreateDirectory(Path.Combine(_data, "UPDATES/V5/PATCHES"));
            File.WriteAllText(Path.Combine(_data, "UPDATES/V5/version.txt"), version);
            // The proxy port is read from Port only after Start, so the server must be started
            // before the proxy is set.
            _server = new UpdateServer.UpdateServer(_data, 0);
            _server.Start();
            // clPatchManager's requests now go through the local server, whatever host they name.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", _server.Port);
            return Watch(new clPatchManager());
        }

        private clPatchManager Watch(clPatchManager pm)
        {
            // Handlers must be attached before CheckServerVersion; a two-file patch, for example,
            // adds "file 1/2 a" and then "file 2/2 b".
            pm.PatchExists += v => _events.Add("exists " + v);
            pm.PatchDoesNotExist += () => _events.Add("none");
            // The error text is dropped, so the tests do not depend on its wording.
            pm.ErrorOnPatchCheck += m => _events.Add("error");
            pm.ErrorOnPatchFileListRetrieval += v => _events.Add("filelist error " + v);
            pm.UpdateFileProgress += (i, n, f) => _events.Add("file " + i + "/" + n + " " + f);
            pm.PatchDownloaded += () => _events.Add("downloaded");
            return pm;
        }

        // As Program.Main does, minus Application.Run: the window's Load starts the version check, whose
        // answer may already come while Show maps the window, so a test hooks the window before.
        private frmLauncher ShowLauncher(string version, Action<frmLauncher> before = null)
        {
            Start(version);
            _form = new frmLauncher();
            if (before != null) before(_form);
            _form.Show();
            return _form;
        }

        /// <summary>
        /// Searches nested controls and takes the first match; a missing name throws rather than
        /// returning null.
        /// </summary>
        private static Control Find(Form f, string name) { return f.Controls.Find(name, true)[0]; }

        private static bool Pump(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // Pumping on the test thread lets timer ticks and work posted to the window run; at 20
            // ms per round, 10 seconds is about 500 rounds.
            while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
            // Rechecked after the loop, so a timeout returns false and the assert can show the
            // current state.
            return done();
        }

        public void Dispose()
        {
            if (_form != null && !_form.IsDisposed)
            {   // end through the code's own Start SyraLin path, which stops the countdown timer
                Button start = (Button)Find(_form, "btnStartSyraLin");
                // PerformClick raises no click while the button is disabled, as it is during an
                // update.
                start.Enabled = true;
                start.PerformClick();
                _form.Dispose();
            }
            // _server stays null in tests that never call Start.
            if (_server != null) _server.Stop();
            WebRequest.DefaultWebProxy = _oldProxy;
            Directory.Delete(_data, true);
        }

        [Fact]
        public void NewVersionIsDownloadedAndCopiedIntoTheProgramFolder()
        {
            clPatchManager pm = Start("5.0.0.1");
            // GUID-based names keep the files copied into Application.StartupPath from overwriting
            // program files or clashing between runs.
            string[] names = { "lt-" + Guid.NewGuid().ToString("N") + "-a.txt", "lt-" + Guid.NewGuid().ToString("N") + "-b.dll" };
            string patch = Path.Combine(_data, "UPDATES/V5/PATCHES/5.0.0.1");
            Directory.CreateDirectory(patch);
            File.WriteAllText(Path.Combine(patch, "fileinfo.xml"), "<FileInfo><File>" + names[0] + "</File><File>" + names[1] + "</File></FileInfo>");
            File.WriteAllText(Path.Combine(patch, names[0]), "first file");
            // 20000 zero bytes give binary content that is checked by its length only.
            File.WriteAllBytes(Path.Combine(patch, names[1]), new byte[20000]);

            pm.CheckServerVersion();
            pm.DownloadPatch();
            // Progress uses a 1-based index and the file count, in fileinfo.xml order, between
            // "exists" and "downloaded".
            Assert.Equal(new[] { "exists 5.0.0.1", "file 1/2 " + names[0], "file 2/2 " + names[1], "downloaded" }, _events);

            pm.CopyPatchFiles();
            string copied = Path.Combine(Application.StartupPath, names[0]);
            try
            {
                Assert.Equal("first file", File.ReadAllText(copied));
                Assert.Equal(20000, new FileInfo(Path.Combine(Application.StartupPath, names[1])).Length);
                // After copying, the download folder under the Personal folder no longer holds the
                // file.
                Assert.False(File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\Updates", names[0])));
            }
            finally
            {
                // StartupPath is shared by all tests, so the copied files are removed even when an
                // assertion fails.
                foreach (string n in names) File.Delete(Path.Combine(Application.StartupPath, n));
            }
        }

        [Fact]
        public void SameOrOlderVersionReportsNoPatch()
        {
            clPatchManager pm = Start("4.9.0.0");
            pm.CheckServerVersion();
            Assert.Equal(new[] { "none" }, _events);
        }

        [Fact]
        public void OlderVersionWithATwoDigitPartReportsNoPatch()
        {
            clPatchManager pm = Start("4.10.0.0");
            pm.CheckServerVersion();
            Assert.Equal(new[] { "none" }, _events);
        }

        [Fact]
        public void MissingFileListIsReportedOnceAndNothingIsDownloaded()
        {
            clPatchManager pm = Start("5.0.0.2");
            pm.CheckServerVersion();
            pm.DownloadPatch();
            Assert.Equal(new[] { "exists 5.0.0.2", "filelist error 5.0.0.2" }, _events);
        }

        [Fact]
        public void UnreachableServerIsReportedAsCheckError()
        {
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            // A port that was free a moment ago is released again, so the proxy points at a port
            // with no listener.
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            // Dispose deletes _data, so it must exist even though Start is not called here.
            Directory.CreateDirectory(_data);
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            Watch(new clPatchManager()).CheckServerVersion();
            Assert.Equal(new[] { "error" }, _events);
        }
    
        [Fact]
        public void WindowWithNoUpdateCountsDownThenStartsSyraLinAndCloses()
        {
            List<string> texts = new List<string>();
            // The handler is attached before Show because the countdown may start during Show.
            frmLauncher form = ShowLauncher("4.9.0.0", f => { Control b = Find(f, "btnStartSyraLin"); b.TextChanged += (s, e) => texts.Add(b.Text); });
            Control status = Find(form, "lblStatus"), start = Find(form, "btnStartSyraLin");
            Assert.Equal("I am behind a firewall.", Find(form, "chkEnableFireWallPorts").Text);
            Assert.True(Find(form, "webBrowserBelvirioSite").Visible);

            Assert.True(Pump(() => status.Text == "No Patch Is Available.", 10), status.Text);
            Assert.True(start.Enabled);
            Assert.True(Pump(() => form.IsDisposed, 15), "launcher still open after the countdown");
            // One text per tick, counting from 10 down to 1.
            Assert.Equal(10, texts.Count);
            Assert.Equal("Start SyraLin (10)", texts[0]);
            Assert.Equal("Start SyraLin (1)", texts[9]);
        }

        [Fact]
        public void LauncherOfTheProgramFolder_InstallsAPatch_ThenStartsSyraLin_WhichTakesTheNewLauncher()
        {
            // The program folder as the build gives it (this test's own is one), copied so that the patch lands in the copy.
            string folder = Path.Combine(_data, "program");
            Directory.CreateDirectory(folder);
            // Copies every file of the test output folder, so launcher.exe runs from the copy
            // together with its dependencies.
            foreach (string f in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory)) File.Copy(f, Path.Combine(folder, Path.GetFileName(f)));
            string patch = Path.Combine(_data, "UPDATES/V5/PATCHES/5.0.0.4");
            Directory.CreateDirectory(patch);
            // The patch ships launcher.ex_; the asserts below expect it to replace launcher.exe
            // and leave no .ex_ behind.
            File.WriteAllText(Path.Combine(patch, "fileinfo.xml"), "<FileInfo><File>launcher.ex_</File></FileInfo>");
            File.WriteAllText(Path.Combine(patch, "launcher.ex_"), "new launcher");
            Start("5.0.0.4");
            // Redirecting output requires UseShellExecute false; ReadToEnd finishes only once
            // every process holding the pipe has exited.
            ProcessStartInfo start = new ProcessStartInfo(Path.Combine(folder, "launcher.exe")) { UseShellExecute = false, RedirectStandardOutput = true };
            // The child process cannot see this process's DefaultWebProxy, so the server is passed
            // through http_proxy.
            start.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + _server.Port;

            // This test holds SyraLin's one-copy guard, so the SyraLin that the Launcher starts applies the update and exits.
            // It writes to the Launcher's output, which ends once both have ended.
            using (new SyraLin_Startup.SingleInstance("SyraLin"))
            using (Process launcher = Process.Start(start))
                Assert.True(launcher.StandardOutput.ReadToEndAsync().Wait(60000), "the Launcher or the SyraLin it started still runs");
            Assert.False(File.Exists(Path.Combine(folder, "launcher.ex_")));
            Assert.Equal("new launcher", File.ReadAllText(Path.Combine(folder, "launcher.exe")));
        }

        [Fact]
        public void WindowInstallsFoundUpdateThenStartButtonCloses()
        {
            string name = "lt-" + Guid.NewGuid().ToString("N") + ".txt";
            string patch = Path.Combine(_data, "UPDATES/V5/PATCHES/5.0.0.3");
            Directory.CreateDirectory(patch);
            File.WriteAllText(Path.Combine(patch, "fileinfo.xml"), "<FileInfo><File>" + name + "</File></FileInfo>");
            File.WriteAllText(Path.Combine(patch, name), "patched");
            List<bool> enabled = new List<bool>();
            // Recording starts before Show, so the first disable is not missed.
            frmLauncher form = ShowLauncher("5.0.0.3", f => { Control b = Find(f, "btnStartSyraLin"); b.EnabledChanged += (s, e) => enabled.Add(b.Enabled); });
            Control start = Find(form, "btnStartSyraLin"), version = Find(form, "lblDownloadingVersion");
            try
            {
                // The downloading-version label reaches "Update success!" last; on a timeout the
                // message shows its current text.
                Assert.True(Pump(() => version.Text == "Update success!", 15), version.Text);
                Assert.Equal("SyraLin v: 5.0.0.3 has successfully been installed.", Find(form, "lblStatus").Text);
                Assert.Equal("Patch Installed.", Find(form, "progressDownloading").Text);
                // Exactly one disable followed by one enable.
                Assert.Equal(new[] { false, true }, enabled); // disabled while the update runs
                Assert.Equal("patched", File.ReadAllText(Path.Combine(Application.StartupPath, name)));

                ((Button)start).PerformClick();
                // The click disposes the window synchronously, with no pumping needed.
                Assert.True(form.IsDisposed);
            }
            finally
            {
                File.Delete(Path.Combine(Application.StartupPath, name));
            }
        }
    }
}
