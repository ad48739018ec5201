using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CSAPIOBJRef;
using CSAPIOBJRef.APIObjects;
using SyraLin.ClientAPI;
using SyraLin.Objects;
using SyraLin.Objects.CannedResponses;
using SyraLin.Objects.Chat_Logger;
using SyraLin.UserControls.Conversation_Controls;
using Xunit;

namespace SyraLin.Tests
{
    // S7 web chat through the chat control and its container against the server stand-in; S10 transcripts, S9 canned
    // responses, S6 IP filters and the chat request staleness rule.
    public class ChatTests : IClassFixture<SyraLinServerFixture>, IDisposable
    {
        private readonly ClientP _client = new ClientP(SyraLinServerFixture.A, 5222, SyraLinServerFixture.WC, 5222, SyraLinServerFixture.WV, 5222, false);
        private readonly ManualResetEventSlim _loginCompleted = new ManualResetEventSlim(), _chatOpen = new ManualResetEventSlim();

        public ChatTests(SyraLinServerFixture server)
        {
            TestHelpers.HandleAllEvents(_client);
            _client.StatusNotification += n => { if (n.NoticeType == NotificationType.Login_Complete) _loginCompleted.Set(); };
            _client.VisitorChatServerOnline += () => _chatOpen.Set();
        }

        public void Dispose() { _client.LogOff(); }

        [Fact]
        public void AcceptedChat_SendsTypedLinesToTheVisitor_ShowsTheVisitorsLines_AndEnds()
        {
            oChatRequest request = null;
            oChatRequestTakeOwnerShip taken = null;
            ManualResetEventSlim requested = new ManualResetEventSlim(), owned = new ManualResetEventSlim(), said = new ManualResetEventSlim();
            oChatRequestMessage visitorSaid = null;
            _client.AddChatRequest += r => { request = r; requested.Set(); };
            _client.ChatRequestOwnershipTakenByYou += t => { taken = t; owned.Set(); };
            _client.ChatRequestMessage += m => { visitorSaid = m; said.Set(); };
            _client.Login("operator@example.com", "demo", "5.0", UserPresence.Online);
            Assert.True(_loginCompleted.Wait(15000) && _chatOpen.Wait(10000));

            using (TcpClient control = new TcpClient(SyraLinServerFixture.A, SyraLinServerFixture.ControlPort))
            {
                StreamReader visitorSide = new StreamReader(control.GetStream());
                StreamWriter typed = new StreamWriter(control.GetStream()) { AutoFlush = true };
                control.ReceiveTimeout = 10000;
                Func<string, string> expect = prefix => { string l; while (!(l = visitorSide.ReadLine()).StartsWith(prefix)) { } return l; };

                typed.WriteLine("visitor Bob 1");
                string visitor = expect("visitor ").Split(' ')[1];
                typed.WriteLine("chat " + visitor + " Any discounts?");
                Assert.True(requested.Wait(10000));
                _client.TakeChatRequestOwnership(request);
                Assert.True(owned.Wait(10000));
                Assert.Equal(ChatOwnerShipTakenStatus.SuccessfullyTaken, taken.OwnershipStatus);

                string key = "frmChatContainer_" + request.Guest_User_ID;
                frmChatContainer container = new frmChatContainer(null, TreeItem.Item_Type.ChatUsr, request, null, "", false, key);
                ctrlWebChat chat = new ctrlWebChat(container, _client, request, null, "", false);
                Assert.True(chat.SessionEnabled);

                Assert.True(chat.SendMessage("Ten percent today."));
                Assert.Equal("reply " + request.Help_Session_ID + " operator@example.com: Ten percent today.", expect("reply "));
                Assert.Contains("[Operator]: Ten percent today.", chat._ConversationText);

                typed.WriteLine("say " + request.Help_Session_ID + " Great, thanks");
                Assert.True(said.Wait(10000));
                container.AddConversationMessage(TreeItem.Item_Type.ChatUsr, visitorSaid, null, key);
                Assert.Contains("[Bob]: Great, thanks", ((ctrlWebChat)container.GetChatUserControl(key))._ConversationText);

                chat.EndSession();
                Assert.Equal("chat " + request.Help_Session_ID + " ended by operator@example.com", expect("chat " + request.Help_Session_ID + " ended"));
                Assert.False(chat.SendMessage("Still there?"));
                Logger.DeleteLog(chat.LogName);
            }
        }

        [Fact]
        public void ChatWindow_IsFoundAndRemovedByItsConversationKey()
        {
            oChatRequest request = new oChatRequest { Help_Session_ID = 7, Guest_User_ID = "v7", Guest_Username = "Eve", Guest_User_IP = "10.0.0.7" };
            frmChatContainer container = new frmChatContainer(null, TreeItem.Item_Type.ChatUsr, request, null, "", false, "frmChatContainer_v7");
            FormCollections forms = new FormCollections();
            forms.Add(container);

            Assert.True(forms.FormExists("frmChatContainer_V7"));
            Assert.Same(container, forms.GetRibbonFormByName("frmChatContainer_v7"));
            Assert.IsType<ctrlWebChat>(container.GetChatUserControl("frmChatContainer_v7"));
            forms.RemoveFormByName("frmChatContainer_v7");
            Assert.False(forms.FormExists("frmChatContainer_v7"));
        }

        [Fact]
        public void VisitorNode_ShowsTheIpAndTimeOnSite()
        {
            oWebVisitor v = new oWebVisitor { IP = "10.0.0.9", VisitArriveTimeDate = new DateTime(2024, 1, 1, 10, 0, 0) };
            Assert.Equal("10.0.0.9 (0d 1h 5m 7s)", WebVisitorNode.GetNodeText(v, new DateTime(2024, 1, 1, 11, 5, 7)));
            Assert.Equal("10.0.0.9 (0d 0h 0m 0s)", WebVisitorNode.GetNodeText(v, new DateTime(2024, 1, 1, 9, 0, 0)));
        }

        private static ToolStripItem Button(Control owner, string name) { return ((ToolStrip)owner.Controls.Find("toolStrip1", true)[0]).Items[name]; }

        [Fact]
        public void EndedChats_AreWrittenToTheVisitorsTranscript_AndShownAsHistory()
        {
            oChatRequest request = new oChatRequest { Help_Session_ID = 8, Guest_User_ID = "v8", Guest_Username = "Zoe", Guest_User_IP = "192.0.2.8" };
            foreach (string line in new[] { "Where is my order?", "Found it, thanks" })
            {
                ctrlWebChat chat = new ctrlWebChat(null, null, request, null, "", false);
                chat.DisplayMessage(new oChatRequestMessage { ChatMessage = line });
                Button(chat, "btnEndChat").PerformClick();
            }
            Button(new ctrlWebChat(null, null, request, null, "", false), "btnShowChatHistory").PerformClick();
            frmWebExplorer history = Application.OpenForms.OfType<frmWebExplorer>().Last();
            try
            {
                string log = File.ReadAllText(history.Text);
                Assert.EndsWith("192.0.2.8_webchat.txt", history.Text);
                int first = log.IndexOf("[Zoe]: Where is my order?" + Environment.NewLine + "Chat ended."), second = log.IndexOf("[Zoe]: Found it, thanks" + Environment.NewLine + "Chat ended.");
                Assert.True(first >= 0 && second > first, log);
            }
            finally { history.Close(); Logger.DeleteLog("192.0.2.8_webchat"); }
            Assert.Throws<ArgumentException>(() => Logger.WriteToLog("../../../tmp/escaped", "text"));
        }

        [Fact]
        public void StoredCannedResponses_AreReadBack_AndTheChosenOneIsPutInTheOutgoingBox()
        {
            CS_ChatGreetings.LoadGreetingResponses(CS_ChatGreetings.Greetings.canned_responses);
            ArrayList saved = new ArrayList(CS_ChatGreetings._Responses);
            string greeting = Settings.strGreetingMessage;
            bool greet = Settings.boolUseGreetingMessage;
            Settings.strGreetingMessage = "Welcome! ";
            Settings.boolUseGreetingMessage = true;
            try
            {
                CS_ChatGreetings.WriteNewGreetings(new ArrayList { "Say \"hi\" & <wave>", "Thanks for\r\nwaiting" }, CS_ChatGreetings.Greetings.canned_responses);
                CS_ChatGreetings.LoadGreetingResponses(CS_ChatGreetings.Greetings.canned_responses);
                Assert.Equal(new[] { "\r\nSay \"hi\" & <wave>\r\n", "\r\nThanks forwaiting\r\n" }, CS_ChatGreetings._Responses.Cast<string>());

                oChatRequest request = new oChatRequest { Help_Session_ID = 9, Guest_User_ID = "v9", Guest_Username = "Ann", Guest_User_IP = "192.0.2.9" };
                frmChatContainer container = new frmChatContainer(null, TreeItem.Item_Type.ChatUsr, request, null, "", false, "frmChatContainer_v9");
                ctrlWebChat chat = (ctrlWebChat)container.GetChatUserControl("frmChatContainer_v9");
                Button(chat, "btnCannedResponses").PerformClick();
                frmCannedResponses dialog = Application.OpenForms.OfType<frmCannedResponses>().Single();
                ((ListBox)dialog.Controls.Find("multiLineListBox1", true)[0]).SelectedIndex = 0;
                ((Button)dialog.Controls.Find("btnSelect", true)[0]).PerformClick();
                Assert.Equal("Welcome! Say \"hi\" & <wave>", chat.Controls.Find("txtOutgoing", true)[0].Text);
                Assert.Empty(Application.OpenForms.OfType<frmCannedResponses>());
            }
            finally
            {
                CS_ChatGreetings.WriteNewGreetings(saved, CS_ChatGreetings.Greetings.canned_responses);
                Settings.strGreetingMessage = greeting;
                Settings.boolUseGreetingMessage = greet;
            }
        }

        [Fact]
        public void BlockedIp_IsHiddenFromTheVisitorList_UntilUnblocked()
        {
            bool filtering = Settings.boolFilterIPs;
            Settings.boolFilterIPs = true;
            Func<string, bool> visible = ip => IPFilterManager.IPAddressIsVisible(new oWebVisitor { IP = ip });
            try
            {
                Assert.True(IPFilterManager.AddIPFilter(new[] { new IPFilter { IPAddress = "198.51.100.7", HideIP = true }, new IPFilter { IPAddress = "198.51.101.*", HideIP = true }, new IPFilter { IPAddress = "198.51.102.*", HideIP = false } }));
                Assert.False(visible("198.51.100.7"));
                Assert.True(visible("198.51.100.70"));
                Assert.False(visible("198.51.101.3"));
                Assert.True(visible("198.51.102.3"));
                Assert.Contains(IPFilterManager.GetIPFilterList().Cast<IPFilter>(), f => f.IP == "198.51.100.7" && f.HideIP);
                Settings.boolFilterIPs = false;
                Assert.True(visible("198.51.100.7"));
                Settings.boolFilterIPs = true;
                Assert.True(IPFilterManager.RemoveIPFilter(new IPFilter { IP = "198.51.100.7" }));
                Assert.True(visible("198.51.100.7"));
                Assert.False(IPFilterManager.RemoveIPFilter(new IPFilter { IP = "198.51.100.7" }));
            }
            finally
            {
                foreach (string ip in new[] { "198.51.100.7", "198.51.101.*", "198.51.102.*" })
                    while (IPFilterManager.RemoveIPFilter(new IPFilter { IP = ip })) { }
                Settings.boolFilterIPs = filtering;
            }
        }

        [Fact]
        public void ChatRequest_GoesStaleAfter40SecondsUnheard_AndAnUpdateRenewsIt()
        {
            DateTime start = DateTime.Now;
            using (InternalChatRequest held = new InternalChatRequest(new oChatRequest { Help_Session_ID = 10 }))
            {
                Assert.False(held.IsStale(start.AddSeconds(40)));
                Assert.True(held.IsStale(DateTime.Now.AddSeconds(41)));
                Assert.True(held.IsStale(DateTime.Now.AddSeconds(120)));
                DateTime renewed = DateTime.Now;
                held.Update(new oChatRequest { Help_Session_ID = 10, HelpStatus = 2 });
                Assert.False(held.IsStale(renewed.AddSeconds(40)));
                Assert.Equal(2, held.ChatRequest.HelpStatus);
            }
        }
    }
}
