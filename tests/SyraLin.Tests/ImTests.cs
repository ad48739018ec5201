/*
 * Drives the chat clients end to end against local servers: each test signs parties in, passes
 * presence and lines between them, and checks what arrives on each side. The other party lives
 * either in an application domain of its own (Oscar, Ymsg, MsnPeer, made through NewPeer or
 * NewYahooClient, reached through proxies) or as an in-process XmppPeer on the local XMPP server.
 * Tests of the main window go through WithMainWindow, which builds frmMainhWnd on its own STA
 * thread, drives its private handlers and fields by reflection, cancels modal dialogs and compares
 * their titles with the expected ones, then tears everything down. Until is the shared polling
 * wait for every asynchronous effect; it pumps the message loop only on the window's thread,
 * marked by the thread-static _ui.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using AIM;
using Crownwood.DotNetMagic.Controls;
using SyraLin.UserControls.Conversation_Controls;
using Xunit;
using Xmpp = agsXMPP.protocol.client;
using Msn = XihSolutions.DotMSN;

namespace SyraLin.Tests
{
    // S16 AIM/ICQ through the main window and OscarChatClient against stubs/OscarServer; S18 Yahoo through YmsgClient against stubs/YahooServer;
    // S19 Google Talk/Jabber and S17 MSN through the main window (prosody on 127.0.0.4 from .ci/prosody.sh; stubs/MsnServer);
    // S20 Skype through the main window, its contacts played with the SKYPEAPILib stand-in's FromContact.
    public class ImTests
    {
        /// <summary>
        /// Upper bound for each Until wait; each domain has its own copy of this static, with the
        /// same value.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

        /// <summary>
        /// Appends the first eight hex digits of a fresh GUID (format "N" has no dashes), so "amy"
        /// becomes "amy" plus eight hex characters. Names then don't collide with accounts or buddy
        /// lists that servers kept from earlier tests or runs.
        /// </summary>
        private static string NewName(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>
        /// Checks done before each 20 ms sleep, so a condition already true costs no delay, and
        /// fails with "timed out " plus what once Wait has passed. On the main window's thread it
        /// also runs Application.DoEvents, because that thread's events and timers would otherwise
        /// be blocked by this very loop.
        /// </summary>
        private static void Until(Func<bool> done, string what = "")
        {
            DateTime end = DateTime.Now + Wait;
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out " + what);
                // _ui is thread-static, so only the thread WithMainWindow starts pumps messages;
                // peers on other threads or in other domains only sleep.
                if (_ui) Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        #region AIM / ICQ

        /// <summary>
        /// Maps an environment variable name to the domain made for it; an entry also marks that
        /// its server is already running, so each server starts once and later peers of that kind
        /// share one domain.
        /// </summary>
        private static readonly Dictionary<string, AppDomain> _peerDomains = new Dictionary<string, AppDomain>();

        /// <summary>
        /// Starts a server stand-in once, named in the variable where its library stand-in looks, and a domain of its own
        /// for the other party's sessions, so that they share nothing with the operator's but the server.
        /// </summary>
        private static T NewPeer<T>(string variable, Func<System.Net.IPEndPoint> startServer) where T : MarshalByRefObject
        {
            // Locking on the type keeps parallel tests from starting the same server twice or
            // racing on the dictionary; NewYahooClient takes the same lock.
            lock (typeof(ImTests))
            {
                AppDomain domain;
                if (!_peerDomains.TryGetValue(variable, out domain))
                {
                    // Port 0 is handed to the server and the port actually bound is read back from
                    // its endpoint. The variable is set in this process before the domain exists,
                    // so code in the new domain that reads it finds that address.
                    Environment.SetEnvironmentVariable(variable, "127.0.0.1:" + startServer().Port);
                    // ApplicationBase is this domain's folder, so the new domain loads the same
                    // test and client assemblies.
                    _peerDomains[variable] = domain = AppDomain.CreateDomain(variable, null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
                }
                // A new T is made inside the domain on every call; because T derives from
                // MarshalByRefObject the caller gets a proxy, and each call on it runs in the
                // peer's domain with that domain's statics.
                return (T)domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
            }
        }

        private static Oscar NewOscar()
        {
            return NewPeer<Oscar>("OSCAR_SERVER", () => { var s = new OscarServer.OscarServer(System.Net.IPAddress.Loopback, 0); s.Start(); return s.EndPoint; });
        }

        /// <summary>
        /// One OSCAR session of the other party. Client events become strings in _events ("msg
        /// name: text", "presence name status", "file done") that the test side queries across the
        /// domain boundary with Has.
        /// </summary>
        public class Oscar : MarshalByRefObject
        {
            private readonly OscarChatClient _client = new OscarChatClient();
            private readonly List<string> _events = new List<string>();
            /// <summary>
            /// Set when the server's contact list arrives; stays null until then, which is how
            /// Login tells waiting from done.
            /// </summary>
            public List<Contact> List;
            /// <summary>
            /// Null means no login answer yet, false a refused login; Login stops waiting on either
            /// a list or false.
            /// </summary>
            public bool? LoggedIn;

            public Oscar()
            {
                _client.LoginStatus += ok => LoggedIn = ok;
                _client.ContactListCompleted += l => List = l;
                _client.Message += (c, m) => Add("msg " + c.Name + ": " + m);
                _client.PresenceUpdate += c => Add("presence " + c.Name + " " + c.Presence);
                _client.FileTransferCompleted += key => Add("file done");
            }

            /// <summary>
            /// Events can come on the client's own threads while the test polls Has, so both sides
            /// lock the list.
            /// </summary>
            private void Add(string e) { lock (_events) _events.Add(e); }
            public bool Has(string e) { lock (_events) return _events.Contains(e); }

            public Oscar Login(string name, string password)
            {
                _client.Login(name, password);
                // A refused login is expected to bring no list (the wrong-password test checks
                // this), so LoggedIn == false is what ends the wait in that case. Returning this
                // lets callers chain NewOscar().Login(...).
                Until(() => List != null || LoggedIn == false);
                return this;
            }

            public void AddContact(string name, string group) { _client.AddContact(name, group); }
            public void Say(string to, string message) { _client.SendMessage(to, message); }
            public void SendFile(string to, string path) { _client.SendFileTransferRequest(to, path); }
            public void Logout() { _client.Logout(); }
        }

        [Fact]
        public void Aim_WrongPasswordFailsLogon()
        {
            string name = NewName("icq");
            // The fresh name is only ever used with "right" first, so the later login with "wrong"
            // is the one that should be refused.
            NewOscar().Login(name, "right");
            Oscar wrong = NewOscar().Login(name, "wrong");
            // False rather than null shows an answer came back, and the null List shows the
            // refusal brought no contact list.
            Assert.False(wrong.LoggedIn);
            Assert.Null(wrong.List);
        }

        #endregion

        #region Yahoo

        /// <summary>
        /// Made once under the lock and kept for the whole run; every Ymsg and the tree test run in
        /// _yahooDomain.
        /// </summary>
        private static YahooServer.YahooServer _yahoo;
        private static AppDomain _yahooDomain;

        /// <summary>
        /// Starts the server once, and a domain whose config file points chatServer/chatPort at it, as
        /// SyraLin.exe.config does; the clients run in that domain.
        /// </summary>
        private static Ymsg NewYahooClient(params string[] accounts)
        {
            lock (typeof(ImTests))
            {
                if (_yahoo == null)
                {
                    _yahoo = new YahooServer.YahooServer(0);
                    _yahoo.Start();
                    // The port is part of the file name, so servers on different ports get
                    // different files in the temp folder.
                    string config = Path.Combine(Path.GetTempPath(), "imtests-" + _yahoo.Port + ".config");
                    File.WriteAllText(config, "<?xml version=\"1.0\"?><configuration><appSettings><add key=\"chatServer\" value=\"127.0.0.1\"/>"
                        + "<add key=\"chatPort\" value=\"" + _yahoo.Port + "\"/></appSettings></configuration>");
                    _yahooDomain = AppDomain.CreateDomain("yahoo", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
                }
                // accounts is read as name, password pairs: (a, "secret", b, "other") adds two
                // accounts, and a trailing name without a password is skipped by the i + 1 bound.
                // Accounts are added on every call, not only the first.
                for (int i = 0; i + 1 < accounts.Length; i += 2)
                    _yahoo.AddAccount(accounts[i], accounts[i + 1]);
                // Every call returns a proxy to a new client in the shared Yahoo domain.
                return (Ymsg)_yahooDomain.CreateInstanceAndUnwrap(typeof(Ymsg).Assembly.FullName, typeof(Ymsg).FullName);
            }
        }

        /// <summary>
        /// A Yahoo session in the Yahoo domain, recording events as strings such as "added id data"
        /// and "request id" for Has.
        /// </summary>
        public class Ymsg : MarshalByRefObject
        {
            private readonly Yahoo.Ymsg.YmsgClient _client = new Yahoo.Ymsg.YmsgClient();
            private readonly List<string> _events = new List<string>();

            public Ymsg()
            {
                _client.PrivateMessage += (s, e) => Add("msg " + e.ID + ": " + e.Data);
                _client.PresenceChange += (s, e) => Add("presence " + e.Name + " " + e.Presence);
                _client.FriendRequest += (s, e) => Add("request " + e.ID);
                _client.AddBuddyConfirm += (s, e) => Add("added " + e.ID + " " + e.Data);
            }

            private void Add(string e) { lock (_events) _events.Add(e); }
            public bool Has(string e) { lock (_events) return _events.Contains(e); }
            /// <summary>
            /// Returns the client's result string; the tests expect it to begin with "Y=v=1" on
            /// success and an ApplicationException on a refused login.
            /// </summary>
            public string Login(string name, string password) { return _client.Login(name, password); }
            public void AddBuddy(string name) { _client.AddBuddy(name, "Friends"); }
            public bool IsBuddy(string name) { return _client.IsBuddy(name); }
            public void Send(string message, string to) { _client.SendInstantMessage(message, to); }
            /// <summary>
            /// Setting ClientPresence is what reaches the server; it shows up as a presence event
            /// at the other party.
            /// </summary>
            public void Away() { _client.ClientPresence = Yahoo.YPresence.Away; }
            public void Logout() { _client.Logout(); }
        }

        [Fact]
        public void Yahoo_LoginFriendRequestMessageAndPresence()
        {
            string a = NewName("amy"), b = NewName("ben");
            // Both accounts are registered by amy's call; ben's call adds none and reuses the same
            // server and domain.
            Ymsg amy = NewYahooClient(a, "secret", b, "other"), ben = NewYahooClient();
            Assert.StartsWith("Y=v=1", amy.Login(a, "secret"));
            ben.Login(b, "other");

            amy.AddBuddy(b);
            // One AddBuddy must have three effects: amy's confirmation with data "Y", ben's
            // presence reaching amy, and a friend request from amy reaching ben.
            Until(() => amy.Has("added " + b + " Y") && amy.Has("presence " + b + " Online") && ben.Has("request " + a));
            Assert.True(amy.IsBuddy(b));

            // Tags are stripped from incoming text.
            amy.Send("<b>hi</b> ben", b);
            Until(() => ben.Has("msg " + a + ": hi ben"));

            // Away, then logout, must reach amy in that order as two distinct presence events.
            ben.Away();
            Until(() => amy.Has("presence " + b + " Away"));
            ben.Logout();
            Until(() => amy.Has("presence " + b + " Offline"));

            // The server keeps the list: a new login gets the buddy back.
            amy.Logout();
            // amy2 is a separate client object with no local list, so its buddy can only come from
            // this login.
            Ymsg amy2 = NewYahooClient();
            amy2.Login(a, "secret");
            Assert.True(amy2.IsBuddy(b));
            amy2.Logout();
        }

        [Fact]
        public void Yahoo_WrongPasswordOrUnknownUserFailsLogin()
        {
            string a = NewName("zed");
            // zed's account exists with "secret", so this login fails on the password.
            Assert.Throws<ApplicationException>(() => NewYahooClient(a, "secret").Login(a, "guess"));
            // This name was never added to the server, so the login fails on the unknown user.
            Assert.Throws<ApplicationException>(() => NewYahooClient().Login(NewName("nobody"), "secret"));
        }

        /// <summary>
        /// A contact amy saved earlier (BuddyManager.AddContact), whom the server does not list for her, is double-clicked
        /// in the tree after she signs in: its chat window opens and lines pass both ways with ben. The main window runs in
        /// the domain whose config file points SyraLin at the server.
        /// </summary>
        [Fact]
        public void Yahoo_DoubleClickingAContactInTheTreeOpensItsChat()
        {
            string a = NewName("amy"), b = NewName("ben");
            NewYahooClient(a, "secret", b, "other");
            // Data crosses domains through SetData/GetData under the "amy ben" key; a string array
            // can be copied across.
            _yahooDomain.SetData("amy ben", new[] { a, b });
            // DoCallBack runs the static method inside the Yahoo domain, so the main window and
            // its Settings live where the config file points at the server.
            _yahooDomain.DoCallBack(YahooChatFromTheTree);
        }

        /// <summary>
        /// Runs in the Yahoo domain; ben's Ymsg is made directly here, since this code is already
        /// inside that domain.
        /// </summary>
        private static void YahooChatFromTheTree()
        {
            string[] names = (string[])AppDomain.CurrentDomain.GetData("amy ben");
            string amy = names[0], ben = names[1];
            // Mono's HttpUtility otherwise installs System.Web's configuration, which has no appSettings in a second domain.
            System.Web.Util.HttpEncoder.Current = System.Web.Util.HttpEncoder.Default;
            Ymsg peer = new Ymsg();
            peer.Login(ben, "other");
            // Settings and the saved contact are in place before the main window is built, so the
            // tree shows ben without the server listing him.
            Settings.strYahooUsername = amy;
            Settings.strYahooPassword = "secret";
            BuddyManager.Load();
            BuddyManager.AddContact(ben, ben, false, Buddy.Medium.YahooUser);
            WithMainWindow(main =>
            {
                // Handlers are private, so Call invokes them by reflection with the sender and
                // arguments a click would pass.
                Call(main, "mnuYahooConnect_Click", null, EventArgs.Empty);
                Node node = BuddyNode(main, ben, Buddy.Medium.YahooUser);
                // Selecting the node and then calling the tree handler with it plays the
                // double-click described above.
                main.treeItems.SelectedNode = node;
                Call(main, "HandleYahoo_TreeItems", node);
                // Chat windows are keyed "frmChatContainer_" + own name + "_" + contact;
                // ChatWindow waits until that form is visible.
                ctrlYahooChat chat = ChatWindow<ctrlYahooChat>("frmChatContainer_" + amy + "_" + ben);
                Send(chat, "hi ben");
                Until(() => peer.Has("msg " + amy + ": hi ben"), "for amy's line");
                peer.Send("hello amy", amy);
                // The transcript shows incoming lines as "[sender]: text".
                Until(() => Incoming(chat).Contains("[" + ben + "]: hello amy"), "for ben's line");
            });
            // ben signs out only after WithMainWindow has closed the window and disconnected amy.
            peer.Logout();
        }

        #endregion

        #region Main window: Google Talk, Jabber, MSN, Skype

        /// <summary>
        /// Instance members of any visibility, so private fields and handlers of forms and controls
        /// can be reached; statics are not found with these flags.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// A loopback address of its own, so the XMPP server can listen apart from the other
        /// servers on 127.0.0.1.
        /// </summary>
        private const string XmppHost = "127.0.0.4";
        /// <summary>
        /// Each thread has its own copy, false by default; only the window's thread sets it.
        /// </summary>
        [ThreadStatic] private static bool _ui;
        /// <summary>
        /// The field is looked up on the runtime type; an unknown name gives a null FieldInfo and
        /// so a NullReferenceException.
        /// </summary>
        private static object Get(object o, string field) { return o.GetType().GetField(field, Any).GetValue(o); }
        /// <summary>
        /// An exception thrown by the invoked handler arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static void Call(object o, string method, params object[] args) { o.GetType().GetMethod(method, Any).Invoke(o, args); }

        /// <summary>
        /// Runs the test on a thread of its own with the main window, answering (and recording) any modal dialog,
        /// which must be the titles given; the window and its chat windows are closed afterwards.
        /// </summary>
        private static void WithMainWindow(Action<frmMainhWnd> test, params string[] notices)
        {
            // Exceptions on the window's thread are captured and rethrown on the test thread,
            // keeping the original stack and assertion message.
            ExceptionDispatchInfo failed = null;
            // Titles of the dialogs the timer answered, in order; written on the window's thread
            // and read only after Join.
            List<string> said = new List<string>();
            // Mono's WindowsFormsSynchronizationContext posts through a control made on the thread that first uses the type;
            // made here, it stays on the tests' thread instead of the short-lived one below.
            RuntimeHelpers.RunClassConstructor(typeof(WindowsFormsSynchronizationContext).TypeHandle);
            Thread ui = new Thread(() =>
            {
                _ui = true;
                frmMainhWnd main = null;
                // A Forms timer ticks through the window thread's message loop, which keeps
                // running inside ShowDialog, so it can end dialogs that would otherwise block the
                // test forever.
                System.Windows.Forms.Timer dialogs = new System.Windows.Forms.Timer { Interval = 100 };
                dialogs.Tick += delegate
                {
                    // Only forms still unanswered count, so a dialog is recorded once; ToList
                    // snapshots OpenForms because answered dialogs close during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToList())
                    {
                        said.Add(f.Text);
                        // Setting DialogResult on a modal form ends its ShowDialog with Cancel.
                        f.DialogResult = DialogResult.Cancel;
                    }
                };
                try
                {
                    dialogs.Start();
                    Settings.SyraLinConnectOnStartup = false;
                    Settings.disableNotification = true; // balloon notices are not what these jobs are about
                    // Not a first run (GetReg makes the key that SetReg needs): a first run's account wizard keeps its ClientP,
                    // whose "server down" notice would come later.
                    SysRegistry.GetReg("firstload", "false");
                    SysRegistry.SetReg("firstload", "false");
                    main = new frmMainhWnd();
                    main.Show();
                    // Lets the shown window handle its pending load and paint messages before the
                    // test drives it.
                    Application.DoEvents();
                    test(main);
                }
                catch (Exception ex) { failed = ExceptionDispatchInfo.Capture(ex); }
                finally
                {
                    // XMPP peers are closed whatever happened, so no session stays signed in for
                    // the next test; the lock matches the one the XmppPeer constructor takes.
                    lock (XmppPeer.All) foreach (XmppPeer peer in XmppPeer.All) peer.Con.Close();
                    // Every disconnect handler is tried in turn; one that throws, or a main that
                    // was never built, is passed over so teardown goes on.
                    foreach (string menu in new[] { "mnuJabberDisconnect_Click", "mnuGoogleDisconnect_Click", "mnuMSNDisconnect_Click", "mnuYahooDisconnect_Click" })
                        try { Call(main, menu, null, EventArgs.Empty); } catch (Exception) { }
                    dialogs.Dispose();
                    if (main != null) main.Dispose();
                    // Snapshot first, since disposing forms removes them from OpenForms.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                    // Removes the saved contacts file so buddies added here don't carry into the
                    // next test.
                    File.Delete(BuddyManager.buddiesPath);
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // The test gets two minutes; a test error is rethrown before the dialog check, so the
            // real failure is the one reported.
            Assert.True(ui.Join(120000), "the test did not finish");
            if (failed != null) failed.Throw();
            // Titles must match in count and order: the Skype test expects exactly one "Skype not
            // connected", and a test that names none fails if any dialog appeared.
            Assert.Equal(notices, said);
        }

        private static Node BuddyNode(frmMainhWnd main, string name, Buddy.Medium medium)
        {
            // Finds the buddy under either the offline or the online contacts node, both read from
            // private fields of the window.
            return BuddySystem.GetBuddyFromTree((Node)Get(main, "_OfflineContactsNode"), (Node)Get(main, "_ContactsNode"), name, medium);
        }

        /// <summary>
        /// Online means the node sits directly under _ContactsNode; a null node counts as offline,
        /// so callers can poll before the node exists.
        /// </summary>
        private static bool Online(frmMainhWnd main, Node node) { return node != null && node.Parent == Get(main, "_ContactsNode"); }

        private static T ChatWindow<T>(string key) where T : Control
        {
            frmChatContainer window = null;
            // The assignment in the lambda keeps the form found; only a visible form whose Name is
            // exactly the key counts.
            Until(() => (window = Application.OpenForms.OfType<frmChatContainer>().FirstOrDefault(f => f.Name == key && f.Visible)) != null, "for the chat window " + key);
            // The control under the same key is cast to T, so a window holding another kind of
            // chat fails with InvalidCastException.
            return (T)window.GetChatUserControl(key);
        }

        /// <summary>Types a line in a chat control and presses Send.</summary>
        private static void Send(Control chat, string line)
        {
            ((RichTextBox)Get(chat, "txtOutgoing")).Text = line;
            ((Button)Get(chat, "btnSendMessage")).PerformClick();
        }

        /// <summary>
        /// The chat's transcript box, where sent and received lines are shown.
        /// </summary>
        private static string Incoming(Control chat) { return ((RichTextBox)Get(chat, "txtIncoming")).Text; }

        /// <summary>Starts prosody with .ci/prosody.sh unless 127.0.0.4:5222 already answers.</summary>
        private static void StartProsody([CallerFilePath] string here = "")
        {
            // A successful connection means a server already listens, so nothing is started; a
            // refused one raises SocketException and falls through to the script.
            try { new System.Net.Sockets.TcpClient(XmppHost, 5222).Close(); return; }
            catch (System.Net.Sockets.SocketException) { }
            // here defaults to this source file's path through CallerFilePath, so the script is
            // found two folders above this file's folder, whatever the working directory.
            string script = Path.Combine(Path.GetDirectoryName(here), "..", "..", ".ci", "prosody.sh");
            // The quoted path is passed to bash; up to fifteen minutes (900000 ms) are allowed,
            // and a non-zero exit fails the test.
            using (Process p = Process.Start(new ProcessStartInfo("bash", "\"" + script + "\"") { UseShellExecute = false }))
            {
                Assert.True(p.WaitForExit(900000), "prosody.sh did not finish");
                Assert.Equal(0, p.ExitCode);
            }
        }

        /// <summary>A plain XMPP client on prosody: approves every subscription request and records what arrives.</summary>
        private class XmppPeer
        {
            /// <summary>
            /// Every peer ever made, so teardown in WithMainWindow can close their connections;
            /// each access locks the list.
            /// </summary>
            public static readonly List<XmppPeer> All = new List<XmppPeer>();
            public readonly agsXMPP.XmppClientConnection Con = new agsXMPP.XmppClientConnection();
            private readonly List<string> _seen = new List<string>();

            public XmppPeer(string user, string password)
            {
                // Set by the OnLogin handler and polled, so the constructor returns only once the
                // peer is signed in.
                bool on = false;
                Con.Server = XmppHost;
                Con.Username = user;
                Con.Password = password;
                Con.Resource = "peer";
                lock (All) All.Add(this);
                Con.OnLogin += s => on = true;
                // Messages are recorded as "msg user: body", with the sender's local part only.
                Con.OnMessage += (s, m) => Add("msg " + m.From.User + ": " + m.Body);
                Con.OnPresence += (s, p) =>
                {
                    // Every presence is recorded with its type, e.g. "presence bob available"; a
                    // subscribe is answered with subscribed to the sender's bare JID.
                    Add("presence " + p.From.User + " " + p.Type);
                    if (p.Type == Xmpp.PresenceType.subscribe) Con.Send(new Xmpp.Presence { Type = Xmpp.PresenceType.subscribed, To = new agsXMPP.Jid(p.From.Bare) });
                };
                Con.Open();
                Until(() => on, "for " + user + "'s sign-in");
                // Presence goes out after login, so other parties see this peer as available.
                Con.SendMyPresence();
            }

            private void Add(string e) { lock (_seen) _seen.Add(e); }
            public bool Has(string e) { lock (_seen) return _seen.Contains(e); }
            /// <summary>
            /// Clears the history so later Has checks only see what comes after.
            /// </summary>
            public void Forget() { lock (_seen) _seen.Clear(); }
            /// <summary>
            /// Both helpers build the JID as user@XmppHost.
            /// </summary>
            public void Subscribe(string user) { Con.Send(new Xmpp.Presence { Type = Xmpp.PresenceType.subscribe, To = new agsXMPP.Jid(user + "@" + XmppHost) }); }
            public void Say(string user, string text) { Con.Send(new Xmpp.Message { Type = Xmpp.MessageType.chat, To = new agsXMPP.Jid(user + "@" + XmppHost), Body = text }); }
        }

        /// <summary>alice and bob have each other on their rosters (kept by prosody); returns bob, signed in.</summary>
        private static XmppPeer Befriend()
        {
            StartProsody();
            XmppPeer alice = new XmppPeer("alice", "secret1"), bob = new XmppPeer("bob", "secret2");
            // Each subscribes to the other and each peer approves automatically, so the rosters
            // end up mutual; seeing the other available proves it.
            alice.Subscribe("bob");
            bob.Subscribe("alice");
            Until(() => alice.Has("presence bob available") && bob.Has("presence alice available"), "for the subscriptions");
            // alice's plain connection leaves and bob's history is cleared, so a later "presence
            // alice available" can only come from the main window's sign-in.
            alice.Con.Close();
            Until(() => bob.Has("presence alice unavailable"), "for alice's peer to leave");
            bob.Forget();
            return bob;
        }

        /// <summary>
        /// alice signs in through the main window's connect menu; bob (a plain client) is in her tree, his message opens
        /// the network's chat window, her reply reaches him; his leaving and coming back show in the tree, and the
        /// disconnect menu signs her off and closes the window.
        /// </summary>
        private static void XmppThroughMainWindow(frmMainhWnd main, bool google)
        {
            XmppPeer bob = Befriend();
            Buddy.Medium medium = google ? Buddy.Medium.GoogleUser : Buddy.Medium.JabberUser;
            DevComponents.DotNetBar.BubbleButton status = (DevComponents.DotNetBar.BubbleButton)Get(main, google ? "btnGoogleStatus" : "btnJabberStatus");
            // Image indices the test expects on the status button and on bob's node when signed in
            // and signed off; Google and Jabber use different pairs.
            int on = google ? 15 : 17, off = google ? 16 : 18;
            if (google)
            {
                // A name without a domain is taken to be on the Google server setting.
                Settings.strGoogleUsername = "alice";
                Settings.strGooglePassword = "secret1";
                Settings._google_server = XmppHost;
            }
            else
            {
                Settings.strJabberUsername = "alice";
                Settings.strJabberPassword = "secret1";
                Settings._jabber_server = Settings._jabber_connect_server = XmppHost;
                Settings._jabber_port = 5222;
            }
            Call(main, google ? "mnuGoogleConnect_Click" : "mnuJabberConnect_Click", null, EventArgs.Empty);
            Until(() => bob.Has("presence alice available") && status.ImageIndex == on, "for the sign-in");
            Node node = null;
            // node is assigned inside the lambda so the last node found can be checked for its
            // image.
            Until(() => Online(main, node = BuddyNode(main, "bob", medium)) && node.ImageIndex == on, "for bob in the tree");

            bob.Say("alice", "hello alice");
            // bob's first message is what opens the chat window, and his line must already be in
            // it once the window is visible.
            Control chat = ChatWindow<Control>("frmChatContainer_alice_bob");
            Assert.IsType(google ? typeof(ctrlGoogleTalkChat) : typeof(ctrlJabberChat), chat);
            Assert.Contains("[bob]: hello alice", Incoming(chat));
            Send(chat, "hi bob");
            Until(() => bob.Has("msg alice: hi bob"), "for the reply");
            Assert.Contains("[alice]: hi bob", Incoming(chat));
            bob.Say("alice", "later");
            Until(() => Incoming(chat).Contains("[bob]: later"), "for the second line");
            // Later lines reuse the same window instead of opening another.
            Assert.Single(Application.OpenForms.OfType<frmChatContainer>());

            bob.Con.Close();
            // Closing bob's connection must move his node out of the online node and give it the
            // signed-off image.
            Until(() => !Online(main, node = BuddyNode(main, "bob", medium)) && node != null && node.ImageIndex == off, "for bob offline");
            // A fresh connection for bob signs in again; alice is still subscribed, so each must
            // see the other online.
            bob = new XmppPeer("bob", "secret2");
            Until(() => Online(main, BuddyNode(main, "bob", medium)) && bob.Has("presence alice available"), "for bob back online");

            // Disconnecting must sign alice off, set the status image to off and close every chat
            // window.
            Call(main, google ? "mnuGoogleDisconnect_Click" : "mnuJabberDisconnect_Click", null, EventArgs.Empty);
            Until(() => bob.Has("presence alice unavailable"), "for alice to sign off");
            Assert.Equal(off, status.ImageIndex);
            Assert.Empty(Application.OpenForms.OfType<frmChatContainer>());
            bob.Con.Close();
        }

        [Fact]
        public void Jabber_SignInRosterPresenceAndChatThroughTheMainWindow()
        {
            // Same scenario for both networks; only settings, menus, status button and image
            // indices differ.
            WithMainWindow(main => XmppThroughMainWindow(main, false));
        }

        [Fact]
        public void GoogleTalk_SignInRosterPresenceAndChatThroughTheMainWindow()
        {
            WithMainWindow(main => XmppThroughMainWindow(main, true));
        }

        /// <summary>A user of the MSN server stand-in (MSN_SERVER), who reaches SyraLin's Messenger only through the server.</summary>
        private static MsnPeer NewMsnPeer()
        {
            return NewPeer<MsnPeer>("MSN_SERVER", () => { var s = new MsnServer.MsnServer(System.Net.IPAddress.Loopback, 0); s.Start(); return s.EndPoint; });
        }

        /// <summary>
        /// The other MSN party, made in the MSN_SERVER domain by NewMsnPeer, so its session shares
        /// no state with the main window's Messenger.
        /// </summary>
        public class MsnPeer : MarshalByRefObject
        {
            private readonly Msn.Messenger _messenger = new Msn.Messenger();
            private readonly List<string> _heard = new List<string>();

            public void SignIn(string mail, string password, string contact)
            {
                _messenger.Credentials.Account = mail;
                _messenger.Credentials.Password = password;
                _messenger.Connect();
                // Waits for Connected before AddNewContact, so the addition is sent on a signed-in
                // session.
                Until(() => _messenger.Connected, "for " + mail + "'s sign-in");
                _messenger.Nameserver.AddNewContact(contact);
            }

            /// <summary>
            /// Looks the contact up in this session's list and reports its Online flag.
            /// </summary>
            public bool Sees(string mail) { return _messenger.Nameserver.ContactList.GetContact(mail).Online; }
            public bool Heard(string line) { lock (_heard) return _heard.Contains(line); }
            public void SignOut() { _messenger.Disconnect(); }

            public void Say(string mail, string text)
            {
                // Each Say opens a new conversation; the handler is attached before Invite and
                // sending, so replies on this switchboard are recorded as "sender mail: text".
                Msn.Conversation talk = _messenger.CreateConversation();
                talk.Switchboard.TextMessageReceived += (s, e) => { lock (_heard) _heard.Add(e.Sender.Mail + ": " + e.Message.Text); };
                talk.Invite(_messenger.Nameserver.ContactList.GetContact(mail));
                talk.Switchboard.SendTextMessage(new Msn.TextMessage(text));
            }
        }

        [Fact]
        public void Msn_TwoUsersSeeEachOtherOnlineAndAContactsMessageOpensTheChatWindow()
        {
            WithMainWindow(main =>
            {
                // Fresh mail-style names, so each run uses accounts and lists no earlier run left
                // on the server.
                string alice = NewName("alice") + "@msn.example", bob = NewName("bob") + "@msn.example";
                MsnPeer peer = NewMsnPeer();
                // bob signs in and adds alice before she connects.
                peer.SignIn(bob, "pw2", alice);
                Settings.strMSNUsername = alice;
                Settings.strMSNPassword = "pw1";
                Call(main, "mnuMSNConnect_Click", null, EventArgs.Empty);
                Until(() => main.messenger.Connected, "for alice's sign-in");

                // Added through the Add Contact window (not shown: its Add button's handler runs).
                using (frmAddContact add = new frmAddContact(main))
                {
                    ((ComboBox)Get(add, "cmbNetwork")).SelectedItem = "MSN";
                    ((TextBox)Get(add, "txtUserName")).Text = bob;
                    Call(add, "btnAdd_Click", null, EventArgs.Empty);
                }
                // Waits for both directions: bob online in alice's tree and alice online in bob's
                // list.
                Until(() => Online(main, BuddyNode(main, bob, Buddy.Medium.MSNUser)) && peer.Sees(alice), "for each to see the other online");

                peer.Say(alice, "hello alice");
                // bob's message opens alice's chat window, keyed by her address then his.
                ctrlMSNChat chat = ChatWindow<ctrlMSNChat>("frmChatContainer_" + alice + "_" + bob);
                Until(() => Incoming(chat).Contains("[" + bob + "]: hello alice"), "for bob's line");
                Send(chat, "hi bob");
                Until(() => peer.Heard(alice + ": hi bob"), "for alice's line");

                peer.SignOut();
                // bob signing out must move his node out of the online node.
                Until(() => !Online(main, BuddyNode(main, bob, Buddy.Medium.MSNUser)), "for bob offline");
            });
        }

        /// <summary>
        /// The operator signs in to AIM, then to ICQ, through the main window; the other party, signed in elsewhere on the
        /// OSCAR server stand-in, is added through the Add Contact window and shows online in the tree, and sees the
        /// operator come online and go. Its line opens the chat window and the reply reaches it; over AIM its file, once
        /// accepted in the chat window, arrives intact.
        /// </summary>
        [Fact]
        public void AimAndIcq_TwoPartiesSeeEachOtherChatAndSendAFileThroughTheMainWindow()
        {
            WithMainWindow(main =>
            {
                // The same steps run twice in one main window, first over AIM, then over ICQ.
                foreach (bool icq in new[] { false, true })
                {
                    // An ICQ name is a GUID hash cast to uint, a string of one to ten decimal
                    // digits (at most 4294967295); AIM names use NewName.
                    string me = icq ? ((uint)Guid.NewGuid().GetHashCode()).ToString() : NewName("alice");
                    string other = icq ? ((uint)Guid.NewGuid().GetHashCode()).ToString() : NewName("bob");
                    Buddy.Medium medium = icq ? Buddy.Medium.ICQUser : Buddy.Medium.AIMUser;
                    Oscar peer = NewOscar().Login(other, "pw2");
                    // The other party adds the operator to its list first, so it can see the
                    // operator come online.
                    peer.AddContact(me, icq ? "General" : "Buddies");
                    if (icq) { Settings.strICQUsername = me; Settings.strICQPassword = "pw1"; }
                    else { Settings.strAIMUsername = me; Settings.strAIMPassword = "pw1"; }
                    Call(main, icq ? "mnuICQConnect_Click" : "mnuAIMConnect_Click", null, EventArgs.Empty);
                    // Waits for both sides: the other party sees the operator online, and the
                    // window reports the network connected.
                    Until(() => peer.Has("presence " + me + " Online") && (icq ? main.isICQConnected() : main.isAIMConnected()), "for the sign-in");

                    using (frmAddContact add = new frmAddContact(main))
                    {
                        ((ComboBox)Get(add, "cmbNetwork")).SelectedItem = icq ? "ICQ" : "AIM";
                        ((TextBox)Get(add, "txtUserName")).Text = other;
                        Call(add, "btnAdd_Click", null, EventArgs.Empty);
                    }
                    // The contact added through the window must show under the online node.
                    Until(() => Online(main, BuddyNode(main, other, medium)), "for the other party in the tree");

                    peer.Say(me, "hello");
                    Control chat = ChatWindow<Control>("frmChatContainer_" + me + "_" + other);
                    Until(() => Incoming(chat).Contains("[" + other + "]: hello"), "for the other party's line");
                    Send(chat, "hi");
                    Until(() => peer.Has("msg " + me + ": hi"), "for the reply");

                    // Only the AIM pass sends a file.
                    if (!icq)
                    {
                        // 50000 random bytes written to a temp file make a payload whose exact
                        // copy can be checked.
                        byte[] bytes = new byte[50000];
                        new Random().NextBytes(bytes);
                        string file = Path.GetTempFileName();
                        File.WriteAllBytes(file, bytes);
                        // The receiver saves under strSaveFileTransferToLocation with the sender's
                        // file name, which is the path the test reads back.
                        Settings.strSaveFileTransferToLocation = Path.GetTempPath();
                        string saved = Settings.strSaveFileTransferToLocation + "\\" + Path.GetFileName(file);
                        peer.SendFile(me, file);
                        // The chat's form lists pending transfer offers; the first offer's
                        // btnAction1_Click handler accepts it.
                        SortedList offers = ((frmChatContainer)chat.FindForm()).ListFileTransfers;
                        Until(() => offers.Count == 1, "for the offer");
                        Call(offers.GetByIndex(0), "btnAction1_Click", null, EventArgs.Empty);
                        // The sender's completion event is awaited, then the saved bytes must
                        // equal the originals exactly.
                        Until(() => peer.Has("file done"), "for the transfer");
                        Assert.Equal(bytes, File.ReadAllBytes(saved));
                        File.Delete(file);
                        File.Delete(saved);
                    }

                    // Signing off must reach the other party as an Offline presence before it logs
                    // out.
                    Call(main, icq ? "mnuICQDisconnect_Click" : "mnuAIMDisconnect_Click", null, EventArgs.Empty);
                    Until(() => peer.Has("presence " + me + " Offline"), "for the operator to sign off");
                    peer.Logout();
                }
            });
        }

        /// <summary>
        /// Skype chats run in Skype's own window: a contact's message only marks the contact as chatting in the tree.
        /// </summary>
        [Fact]
        public void Skype_SignInContactsChatAndDialPadThroughTheMainWindow()
        {
            WithMainWindow(main =>
            {
                // The window's Skype object, whose FromContact plays contacts and messages in the
                // test.
                SKYPEAPILib.Access skype = main.m_objSkype;
                List<string> calls = new List<string>();
                // Records each call change as type and status, e.g. "clsOutgoing cpsRinging".
                skype.CallStatusChanged += (c, s) => calls.Add(c.Type + " " + s);
                TextBox number = (TextBox)Get(main, "txtPhoneNumber");
                ((ComboBox)Get(main, "cmbDialPadCallType")).SelectedIndex = 0;
                number.Text = "5551234567";
                // Skype is not connected yet, so no call may start; the notice this raises is the
                // one "Skype not connected" title WithMainWindow is given.
                Call(main, "dialerBtnTalk_Click", null, EventArgs.Empty); // not signed in: a notice, no call
                Assert.Empty(calls);

                // carol is reported before sign-in and must be online in the tree once the connect
                // handler has run.
                skype.FromContact("carol", SKYPEAPILib.SkypeOnlineStatus.olOnline, null);
                Settings.strSkypeUsername = "operator.one";
                Settings.strSkypePassword = "pw";
                Call(main, "mnuSkypeConnect_Click", null, EventArgs.Empty);
                Assert.Equal(7, ((DevComponents.DotNetBar.BubbleButton)Get(main, "btnSkypeStatus")).ImageIndex);
                Node carol = BuddyNode(main, "carol", Buddy.Medium.SkypeUser);
                Assert.True(Online(main, carol));
                // dave is reported after sign-in and must appear online at once, with no wait.
                skype.FromContact("dave", SKYPEAPILib.SkypeOnlineStatus.olOnline, null);
                Assert.True(Online(main, BuddyNode(main, "dave", Buddy.Medium.SkypeUser)));

                // A contact's message only changes carol's node image and her IsChatting flag.
                skype.FromContact("carol", SKYPEAPILib.SkypeOnlineStatus.olOnline, "hello");
                Assert.Equal(55, carol.ImageIndex);
                Assert.Equal(1, ((Buddy)carol.Key).IsChatting);

                // Signed in now, the same number is dialed: the box must show it with a leading
                // "1", the call rings, End cancels it, and the box is cleared.
                Call(main, "dialerBtnTalk_Click", null, EventArgs.Empty);
                Assert.Equal("15551234567", number.Text);
                Call(main, "dialerBtnEnd_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "clsOutgoing cpsRinging", "clsOutgoing cpsCancelled" }, calls);
                Assert.Equal("", number.Text);

                // dave going offline must move his node out of the online node, with image index
                // 12.
                skype.FromContact("dave", SKYPEAPILib.SkypeOnlineStatus.olOffline, null);
                Node dave = BuddyNode(main, "dave", Buddy.Medium.SkypeUser);
                Assert.False(Online(main, dave));
                Assert.Equal(12, dave.ImageIndex);
                // Disconnecting must take carol out of the online node too.
                Call(main, "mnuSkypeDisconnect_Click", null, EventArgs.Empty);
                Assert.False(Online(main, BuddyNode(main, "carol", Buddy.Medium.SkypeUser)));
            }, "Skype not connected");
        }

        #endregion
    }
}
