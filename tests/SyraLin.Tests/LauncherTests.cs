using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Launcher;
using Xunit;

namespace SyraLin.Tests
{
    // L2/L3 through clPatchManager against the update-server stand-in, reached as a proxy like http_proxy does.
    public class LauncherTests : IDisposable
    {
        private readonly string _data = Path.Combine(Path.GetTempPath(), "launchertest-" + Guid.NewGuid().ToString("N"));
        private readonly IWebProxy _oldProxy = WebRequest.DefaultWebProxy;
        private UpdateServer.UpdateServer _server;
        private readonly List<string> _events = new List<string>();

        private clPatchManager Start(string version)
        {
            Directory.CreateDirectory(Path.Combine(_data, "UPDATES/V5/PATCHES"));
            File.WriteAllText(Path.Combine(_data, "UPDATES/V5/version.txt"), version);
            _server = new UpdateServer.UpdateServer(_data, 0);
            _server.Start();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", _server.Port);
            return Watch(new clPatchManager());
        }

        private clPatchManager Watch(clPatchManager pm)
        {
            pm.PatchExists += v => _events.Add("exists " + v);
            pm.PatchDoesNotExist += () => _events.Add("none");
            pm.ErrorOnPatchCheck += m => _events.Add("error");
            pm.ErrorOnPatchFileListRetrieval += v => _events.Add("filelist error " + v);
            pm.UpdateFileProgress += (i, n, f) => _events.Add("file " + i + "/" + n + " " + f);
            pm.PatchDownloaded += () => _events.Add("downloaded");
            return pm;
        }

        public void Dispose()
        {
            if (_server != null) _server.Stop();
            WebRequest.DefaultWebProxy = _oldProxy;
            Directory.Delete(_data, true);
        }

        [Fact]
        public void NewVersionIsDownloadedAndCopiedIntoTheProgramFolder()
        {
            clPatchManager pm = Start("5.0.0.1");
            string[] names = { "lt-" + Guid.NewGuid().ToString("N") + "-a.txt", "lt-" + Guid.NewGuid().ToString("N") + "-b.dll" };
            string patch = Path.Combine(_data, "UPDATES/V5/PATCHES/5.0.0.1");
            Directory.CreateDirectory(patch);
            File.WriteAllText(Path.Combine(patch, "fileinfo.xml"), "<FileInfo><File>" + names[0] + "</File><File>" + names[1] + "</File></FileInfo>");
            File.WriteAllText(Path.Combine(patch, names[0]), "first file");
            File.WriteAllBytes(Path.Combine(patch, names[1]), new byte[20000]);

            pm.CheckServerVersion();
            pm.DownloadPatch();
            Assert.Equal(new[] { "exists 5.0.0.1", "file 1/2 " + names[0], "file 2/2 " + names[1], "downloaded" }, _events);

            pm.CopyPatchFiles();
            string copied = Path.Combine(Application.StartupPath, names[0]);
            try
            {
                Assert.Equal("first file", File.ReadAllText(copied));
                Assert.Equal(20000, new FileInfo(Path.Combine(Application.StartupPath, names[1])).Length);
                Assert.False(File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\Updates", names[0])));
            }
            finally
            {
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
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            Directory.CreateDirectory(_data);
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            Watch(new clPatchManager()).CheckServerVersion();
            Assert.Equal(new[] { "error" }, _events);
        }
    }
}
