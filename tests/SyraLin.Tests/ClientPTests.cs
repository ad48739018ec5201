/*
 * Drives ClientP against a separate SyraLinServer process. The fixture writes a data file of
 * accounts, websites, departments and features, then starts the server on three loopback addresses
 * plus a control port. It polls the control port until a connection succeeds, and Dispose kills
 * the process and deletes the file. Each ClientPTests instance has its own ClientP, which gets
 * empty handlers for every event and then the test's own handlers. A failed login or a
 * Login_Complete notice releases the sign-in wait. The chat test plays the visitor by typing
 * commands on the control port.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;
using SyraLin.ClientAPI;
using Xunit;

namespace SyraLin.Tests
{
    /// <summary>What several test classes share.</summary>
    internal static class TestHelpers
    {
        /// <summary>ClientP raises its events without null checks, so every one gets an empty handler.</summary>
        public static void HandleAllEvents(ClientP client)
        {
            foreach (EventInfo ev in typeof(ClientP).GetEvents())
            {
                // Builds one parameter expression for each parameter of the delegate's Invoke, so
                // the lambda matches any event signature.
                ParameterExpression[] args = ev.EventHandlerType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
                // A body of Expression.Empty compiles to a no-op delegate of the exact handler
                // type, which AddEventHandler requires.
                ev.AddEventHandler(client, Expression.Lambda(ev.EventHandlerType, Expression.Empty(), args).Compile());
            }
        }

        /// <summary>Pumps the window messages until done holds, failing after 15 seconds.</summary>
        /// <summary>Points SyraLin's account, web chat and web visitor connections at these hosts, on port 5222.</summary>
        public static void UseServers(string account, string webChat, string webVisitor)
        {
            Settings.mAccountServer_Host = account;
            Settings.mWebChatServer_Host = webChat;
            Settings.mWebVisitorServer_Host = webVisitor;
            // The settings are static, so these values stay in place for later tests in the same
            // process.
            Settings.mAccountServer_PORT = Settings.mWebChatServer_PORT = Settings.mWebVisitorServer_PORT = 5222;
        }

        public static void Until(Func<bool> done, string what)
        {
            // This runs first so that posted completions arrive on the thread that pumps below.
            PostToThisThread();
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                // DoEvents runs queued window messages and posts on this thread. The 20 ms sleep
                // keeps the loop from spinning.
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Mono's WindowsFormsSynchronizationContext posts through one control, made on the thread that first used the
        /// type. xunit may run a later test on another thread, whose DoEvents never runs those posts (a web service's or
        /// a background worker's completion), so the control is made again on this thread when it is another's.
        /// </summary>
        public static void PostToThisThread()
        {
            // The field is static and private, so it is read by name with a null target.
            FieldInfo field = typeof(System.Windows.Forms.WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
            System.Windows.Forms.Control control = (System.Windows.Forms.Control)field.GetValue(null);
            // When no invoke is needed, the control already belongs to this thread and is kept.
            if (!control.InvokeRequired) return;
            control = new System.Windows.Forms.Control();
            // CreateControl gives the new control its handle on the current thread before it
            // replaces the old one.
            control.CreateControl();
            field.SetValue(null, control);
        }
    }

    /// <summary>Runs the SyraLin server stand-in on 127.N.0.11-13 (N from the process id, so that two
    /// test runs on one machine don't meet) with its own accounts.</summary>
    public class SyraLinServerFixture : IDisposable
    {
        /// <summary>
        /// The process id modulo 250, plus 1, gives a second octet from 1 to 250. For example, id
        /// 1003 gives 3 + 1, so the prefix is "127.4.0.".
        /// </summary>
        private static readonly string Net = "127." + (Process.GetCurrentProcess().Id % 250 + 1) + ".0.";
        public static readonly string A = Net + "11", WC = Net + "12", WV = Net + "13";
        public const int ControlPort = 5291;
        private readonly Process _server;
        private readonly string _data = Path.Combine(Path.GetTempPath(), "syralin-server-" + Guid.NewGuid().ToString("N") + ".txt");

        public SyraLinServerFixture()
        {
            // The sign-in tests below rely on these accounts, passwords and domains.
            File.WriteAllLines(_data, new[] {
                "account|1|operator@example.com|" + Encrypt.encrypt("demo") + "|Demo Operator|1|1",
                "account|2|agent@example.com|" + Encrypt.encrypt("agent") + "|Demo Agent|0|1",
                "account|3|partner@example.org|" + Encrypt.encrypt("partner") + "|Partner Operator|1|3",
                "website|1|1|www.example.com", "website|2|1|shop.example.com", "department|1|1|Sales", "feature|3|Data Preservation|5", "feature|4|Operator Seats|10", "feature|16|Page Thumbnails|5" });
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SyraLinServer.exe");
            _server = Process.Start(new ProcessStartInfo(exe, "A:" + A + " WC:" + WC + " WV:" + WV + " CP:" + A + ":" + ControlPort + " DATA:" + _data)
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            _server.OutputDataReceived += (s, e) => { };
            // An empty handler with BeginOutputReadLine keeps draining the redirected output, so
            // the server does not block on a full pipe.
            _server.BeginOutputReadLine();
            // There are up to 100 attempts 100 ms apart, about 10 seconds. A successful connect
            // that is closed at once shows the server is listening. If every attempt fails, the
            // constructor still returns and the tests fail later.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient(A, ControlPort).Close(); return; } catch (SocketException) { Thread.Sleep(100); }
            }
        }

        public void Dispose()
        {
            _server.Kill();
            // Waiting for exit before the delete means the file is no longer held by the process.
            _server.WaitForExit();
            File.Delete(_data);
        }
    }

    // S2 sign-in and S7 web chat through ClientP against the server stand-in.
    public class ClientPTests : IClassFixture<SyraLinServerFixture>, IDisposable
    {
        /// <summary>
        /// Field initialisers run per test instance, so each test gets a fresh client.
        /// </summary>
        private readonly ClientP _client = new ClientP(SyraLinServerFixture.A, 5222, SyraLinServerFixture.WC, 5222, SyraLinServerFixture.WV, 5222, false);
        private readonly ManualResetEventSlim _loginCompleted = new ManualResetEventSlim();
        /// <summary>
        /// Each stays null unless its event fired, which the failed-login test relies on.
        /// </summary>
        private oAuth _loggedIn, _failed;

        public ClientPTests(SyraLinServerFixture server)
        {
            TestHelpers.HandleAllEvents(_client);
            _client.LoggedIn += a => _loggedIn = a;
            _client.FailedLogin += a => { _failed = a; _loginCompleted.Set(); };
            // Success is awaited through the Login_Complete notice rather than LoggedIn, so the
            // checks on websites and operators run after that notice.
            _client.StatusNotification += n => { if (n.NoticeType == NotificationType.Login_Complete) _loginCompleted.Set(); };
        }

        /// <summary>
        /// Each test signs its own client off.
        /// </summary>
        public void Dispose() { _client.LogOff(); }

        private void SignIn(string email, string password)
        {
            _client.Login(email, password, "5.0", UserPresence.Online);
            // Either outcome sets the event. A timeout of 15 seconds fails the test with this
            // message.
            Assert.True(_loginCompleted.Wait(15000), "no reply to the sign-in");
        }

        [Fact]
        public void SignIn_RaisesLoggedInWithThePushedWebsitesAndOperators()
        {
            SignIn("operator@example.com", "demo");

            Assert.True(_loggedIn.PassedAuth);
            Assert.Equal(1, _loggedIn.UserID);
            Assert.Equal(new[] { "shop.example.com", "www.example.com" }, _client.Websites.Cast<oWebsite>().Select(w => w.Domain).OrderBy(d => d));
            // Distinct lets the same operator appear more than once in the client's list.
            Assert.Equal(new[] { "agent@example.com", "operator@example.com" }, _client.Operators.Cast<oOperator>().Select(o => o.Email).Distinct().OrderBy(e => e));
            Assert.Equal("operator@example.com", _client.MyOperatorItem.Email);
            Assert.False(_client.IsActiveFeature(4));
        }

        [Fact]
        public void WrongPassword_RaisesFailedLoginWithTheServersMessage()
        {
            SignIn("operator@example.com", "wrong");

            Assert.Null(_loggedIn);
            Assert.False(_failed.PassedAuth);
            Assert.Equal("Invalid email address or password.", _failed.AuthMessage);
        }

        [Fact]
        public void ChatRequestFromAVisitor_ReachesTheOperator_AndTheReplyReachesTheVisitor()
        {
            oChatRequest request = null;
            oChatRequestMessage visitorSaid = null;
            ManualResetEventSlim chatOpen = new ManualResetEventSlim(), requested = new ManualResetEventSlim(), said = new ManualResetEventSlim();
            _client.VisitorChatServerOnline += () => chatOpen.Set();
            _client.AddChatRequest += r => { request = r; requested.Set(); };
            _client.ChatRequestMessage += m => { visitorSaid = m; said.Set(); };
            SignIn("operator@example.com", "demo");
            // The chat server connection must be up before the visitor starts a chat.
            Assert.True(chatOpen.Wait(10000));

            using (TcpClient control = new TcpClient(SyraLinServerFixture.A, SyraLinServerFixture.ControlPort))
            {
                StreamReader visitorSide = new StreamReader(control.GetStream());
                StreamWriter typed = new StreamWriter(control.GetStream()) { AutoFlush = true };
                // With a receive timeout, a missing line makes ReadLine throw after 10 seconds
                // instead of hanging.
                control.ReceiveTimeout = 10000;
                // Skips every line until one starts with the prefix, then returns that line.
                Func<string, string> expect = prefix => { string l; while (!(l = visitorSide.ReadLine()).StartsWith(prefix)) { } return l; };

                typed.WriteLine("visitor Alice 1");
                // The server's line starts with "visitor " and its second word is the visitor's
                // id, which the chat command needs.
                string visitor = expect("visitor ").Split(' ')[1];
                typed.WriteLine("chat " + visitor + " Do you ship abroad?");
                Assert.True(requested.Wait(10000));
                Assert.Equal("Do you ship abroad?", request.Inital_Help_Question);
                Assert.Equal(visitor, request.Guest_User_ID);

                // The session id comes from the chat request the client received.
                typed.WriteLine("say " + request.Help_Session_ID + " Hello?");
                Assert.True(said.Wait(10000));
                Assert.Equal("Hello?", visitorSaid.ChatMessage);

                _client.SendChatRequestMessage(new oChatRequestMessage { Help_Session_ID = request.Help_Session_ID, ChatMessage = "Yes, we do." });
                // The server reports the operator's message as "reply", then the session id, then
                // the sender's email before the text.
                Assert.Equal("reply " + request.Help_Session_ID + " operator@example.com: Yes, we do.", expect("reply "));
            }
        }
    }
}
