using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using AIM;
using Xunit;

namespace SyraLin.Tests
{
    // S16 AIM/ICQ through OscarChatClient against the OscarLib stand-in; S18 Yahoo through YmsgClient against stubs/YahooServer.
    public class ImTests
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

        private static string NewName(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8); }

        private static void Until(Func<bool> done)
        {
            DateTime end = DateTime.Now + Wait;
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(20);
            }
        }

        #region AIM / ICQ

        private class Oscar
        {
            public readonly OscarChatClient Client = new OscarChatClient();
            public readonly List<string> Events = new List<string>();
            public List<Contact> List;
            public bool? LoggedIn;
            public csammisrun.OscarLib.Cookie Offer;

            public Oscar()
            {
                Client.LoginStatus += ok => LoggedIn = ok;
                Client.ContactListCompleted += l => List = l;
                Client.Message += (c, m) => Add("msg " + c.Name + ": " + m);
                Client.PresenceUpdate += c => Add("presence " + c.Name + " " + c.Presence);
                Client.AuthRequest += (n, r) => Add("auth? " + n);
                Client.FileTransferRequest += (c, ip, f, size, key) => { Offer = key; Add("file? " + c.Name + " " + f + " " + size); };
                Client.FileTransferCompleted += key => Add("file done");
            }

            private void Add(string e) { lock (Events) Events.Add(e); }
            public bool Has(string e) { lock (Events) return Events.Contains(e); }

            public Oscar Login(string name, string password)
            {
                Client.Login(name, password);
                Until(() => List != null || LoggedIn == false);
                return this;
            }
        }

        [Fact]
        public void Aim_LogonBuddyListMessagePresenceAndFileTransfer()
        {
            string a = NewName("alice"), b = NewName("bob");
            Oscar alice = new Oscar().Login(a, "pw1"), bob = new Oscar().Login(b, "pw2");
            Assert.True(alice.LoggedIn);
            Assert.Empty(alice.List);

            Contact added = alice.Client.AddContact(b, "Buddies");
            Assert.Equal(b, added.Name);
            Assert.Equal("Buddies", added.Group);
            Assert.Null(alice.Client.AddContact(b, "NoSuchGroup"));
            bob.Client.AddContact(a, "Buddies");
            alice.Client.SendAuthRequest(b, "");
            Assert.True(bob.Has("auth? " + a));

            // Tags are stripped from incoming text.
            bob.Client.SendMessage(a, "<font>hello</font> alice");
            Assert.True(alice.Has("msg " + b + ": hello alice"));

            bob.Client.Presence = OscarPresence.Away;
            Assert.True(alice.Has("presence " + b + " Away"));

            string file = Path.GetTempFileName(), saved = file + ".saved";
            File.WriteAllBytes(file, new byte[20000]);
            alice.Client.SendFileTransferRequest(b, file);
            Assert.True(bob.Has("file? " + a + " " + Path.GetFileName(file) + " 20000"));
            bob.Client.AcceptFileTransfer(bob.Offer, saved);
            Until(() => alice.Has("file done") && bob.Has("file done"));
            Assert.Equal(20000, new FileInfo(saved).Length);

            // The buddy list is kept by the server: a new logon gets it back.
            bob.Client.Logout();
            Assert.True(alice.Has("presence " + b + " Offline"));
            Oscar again = new Oscar().Login(b, "pw2");
            Assert.Single(again.List);
            Assert.Equal(a, again.List[0].Name);
            File.Delete(file);
            File.Delete(saved);
        }

        [Fact]
        public void Aim_WrongPasswordFailsLogon()
        {
            string name = NewName("icq");
            new Oscar().Login(name, "right");
            Oscar wrong = new Oscar().Login(name, "wrong");
            Assert.False(wrong.LoggedIn);
            Assert.Null(wrong.List);
        }

        #endregion

        #region Yahoo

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
                    string config = Path.Combine(Path.GetTempPath(), "imtests-" + _yahoo.Port + ".config");
                    File.WriteAllText(config, "<?xml version=\"1.0\"?><configuration><appSettings><add key=\"chatServer\" value=\"127.0.0.1\"/>"
                        + "<add key=\"chatPort\" value=\"" + _yahoo.Port + "\"/></appSettings></configuration>");
                    _yahooDomain = AppDomain.CreateDomain("yahoo", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
                }
                for (int i = 0; i + 1 < accounts.Length; i += 2)
                    _yahoo.AddAccount(accounts[i], accounts[i + 1]);
                return (Ymsg)_yahooDomain.CreateInstanceAndUnwrap(typeof(Ymsg).Assembly.FullName, typeof(Ymsg).FullName);
            }
        }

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
            public string Login(string name, string password) { return _client.Login(name, password); }
            public void AddBuddy(string name) { _client.AddBuddy(name, "Friends"); }
            public bool IsBuddy(string name) { return _client.IsBuddy(name); }
            public void Send(string message, string to) { _client.SendInstantMessage(message, to); }
            public void Away() { _client.ClientPresence = Yahoo.YPresence.Away; }
            public void Logout() { _client.Logout(); }
        }

        [Fact]
        public void Yahoo_LoginFriendRequestMessageAndPresence()
        {
            string a = NewName("amy"), b = NewName("ben");
            Ymsg amy = NewYahooClient(a, "secret", b, "other"), ben = NewYahooClient();
            Assert.StartsWith("Y=v=1", amy.Login(a, "secret"));
            ben.Login(b, "other");

            amy.AddBuddy(b);
            Until(() => amy.Has("added " + b + " Y") && amy.Has("presence " + b + " Online") && ben.Has("request " + a));
            Assert.True(amy.IsBuddy(b));

            // Tags are stripped from incoming text.
            amy.Send("<b>hi</b> ben", b);
            Until(() => ben.Has("msg " + a + ": hi ben"));

            ben.Away();
            Until(() => amy.Has("presence " + b + " Away"));
            ben.Logout();
            Until(() => amy.Has("presence " + b + " Offline"));

            // The server keeps the list: a new login gets the buddy back.
            amy.Logout();
            Ymsg amy2 = NewYahooClient();
            amy2.Login(a, "secret");
            Assert.True(amy2.IsBuddy(b));
            amy2.Logout();
        }

        [Fact]
        public void Yahoo_WrongPasswordOrUnknownUserFailsLogin()
        {
            string a = NewName("zed");
            Assert.Throws<ApplicationException>(() => NewYahooClient(a, "secret").Login(a, "guess"));
            Assert.Throws<ApplicationException>(() => NewYahooClient().Login(NewName("nobody"), "secret"));
        }

        #endregion
    }
}
