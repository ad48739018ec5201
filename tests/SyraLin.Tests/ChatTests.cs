/*
 * Drives the chat side of the program end to end over a real TCP link to the test server fixture,
 * plus a few unit-level checks of helpers used by chat. Each test builds its own client and, where
 * it needs the main window, signs in through that window's Connect menu. It then plays the web
 * visitor by writing lines on the fixture's control port and reading the server's replies there.
 * Private members of the forms are reached by reflection through Get and Call. A WinForms timer
 * answers any modal dialog and records its text in _said, so most tests end by asserting that no
 * dialog appeared. Dispose signs everything off, closes the forms a test opened and puts back the
 * Settings values captured when the test object was built.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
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
    // responses and greetings, S6 IP filters and the chat request staleness rule; through the main window: S5 the visitor
    // grid, S6 the IP filter list, S7 the request box (deny, accept), the visitor's typing and transfer.
    public class ChatTests : IClassFixture<SyraLinServerFixture>, IDisposable
    {
        /// <summary>
        /// A separate client session per test object, built from the fixture's A, WC and WV values,
        /// each with port 5222. The tests that do not use it still log it off in Dispose.
        /// </summary>
        private readonly ClientP _client = new ClientP(SyraLinServerFixture.A, 5222, SyraLinServerFixture.WC, 5222, SyraLinServerFixture.WV, 5222, false);
        /// <summary>
        /// Set from the client's event handlers, which can fire off the test thread; tests wait on
        /// them with timeouts, so a missing event fails the test instead of hanging it.
        /// </summary>
        private readonly ManualResetEventSlim _loginCompleted = new ManualResetEventSlim(), _chatOpen = new ManualResetEventSlim();

        /// <summary>
        /// xUnit builds a fresh instance for each test, so these subscriptions and the field
        /// initializers below, including the captured Settings values, are per test.
        /// </summary>
        public ChatTests(SyraLinServerFixture server)
        {
            TestHelpers.HandleAllEvents(_client);
            // Only the Login_Complete notice matters; other notice types are ignored here.
            _client.StatusNotification += n => { if (n.NoticeType == NotificationType.Login_Complete) _loginCompleted.Set(); };
            // Tests that drive the client directly wait on this as well as on the login, because
            // chat requests need the visitor chat connection to be up.
            _client.VisitorChatServerOnline += () => _chatOpen.Set();
        }

        /// <summary>
        /// Undoes a test in an order that avoids leftovers: the client logs off first, the dialog
        /// timer stops, and then the main window disconnects through its own menu handler and is
        /// disposed. Any form opened since construction is disposed, the visitor socket is closed,
        /// and the Settings fields are restored. Each step is guarded because most tests set up
        /// only part of this state.
        /// </summary>
        public void Dispose()
        {
            _client.LogOff();
            if (_dialogs != null) _dialogs.Stop();
            if (_main != null)
            {
                Call(_main, "mnuSyraLinDisconnect_Click", null, EventArgs.Empty);
                _main.Dispose();
            }
            // _before was captured when the test object was built, so only forms this test opened
            // are disposed; ToList takes a copy because disposing a form changes
            // Application.OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().Except(_before).ToList()) f.Dispose();
            if (_control != null) _control.Close();
            Settings.disableNotification = _notices;
            Settings.boolChatNotifications = _chatNotices;
            Settings.disableSounds = _sounds;
            Settings.SyraLin_View_Mode = _viewMode;
            Settings.boolFilterIPs = _filtering;
        }

        #region The main window (S5, S6, S7 as the program joins them)
        /// <summary>
        /// Instance members of any visibility, used by every reflection lookup in this class.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly List<Form> _before = Application.OpenForms.Cast<Form>().ToList();
        /// <summary>
        /// Captured at construction so Dispose can put back settings that the tests change, such as
        /// notifications, sounds and IP filtering.
        /// </summary>
        private readonly bool _notices = Settings.disableNotification, _chatNotices = Settings.boolChatNotifications, _sounds = Settings.disableSounds, _filtering = Settings.boolFilterIPs;
        private readonly int _viewMode = Settings.SyraLin_View_Mode;
        /// <summary>
        /// Texts of modal dialogs the timer answered; a non-empty list at the end of a test means
        /// the program showed an unexpected prompt.
        /// </summary>
        private readonly List<string> _said = new List<string>();
        /// <summary>
        /// Filled by the reader thread and drained by Visitor, which drops every line before the
        /// one it is looking for.
        /// </summary>
        private readonly ConcurrentQueue<string> _visitorSide = new ConcurrentQueue<string>();
        /// <summary>
        /// Every line heard on the visitor side, never drained, so a test can check afterwards that
        /// some reply never came; it is locked because the reader thread adds to it.
        /// </summary>
        private readonly List<string> _heard = new List<string>();
        private System.Windows.Forms.Timer _dialogs;
        private TcpClient _control;
        private StreamWriter _typed;
        private frmMainhWnd _main;

        /// <summary>
        /// Looks only at the object's runtime type, so a private field declared on a base class
        /// would not be found this way.
        /// </summary>
        private static object Get(object o, string field) { return o.GetType().GetField(field, Any).GetValue(o); }
        /// <summary>
        /// Invokes a method of any visibility by name, searching from the runtime type up through
        /// its base types. Each level is asked only for its own declarations, so a private method
        /// of a base type is found at that level, and the nearest declaration wins. This is how
        /// event handlers such as the menu clicks, and protected members such as OnMouseDown and
        /// WndProc, are run without real input.
        /// </summary>
        private static object Call(object o, string method, params object[] args)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, Any | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(o, args);
            }
        }

        /// <summary>Types a line on the visitor side (the control port); returns the server's first line starting with expect.</summary>
        private string Visitor(string line, string expect)
        {
            // A null line only waits, for replies that a step taken in the program itself
            // triggers.
            if (line != null) _typed.WriteLine(line);
            string found = null;
            // Lines that do not start with expect are dequeued and lost for later calls, so
            // callers should wait for replies in the order the server sends them. The match is on
            // the prefix only; the caller gets the whole line and usually takes its second
            // space-separated word as the new id.
            TestHelpers.Until(() => { string l; while (found == null && _visitorSide.TryDequeue(out l)) if (l.StartsWith(expect)) found = l; return found != null; }, "\"" + expect + "\" on the visitor side");
            return found;
        }

        /// <summary>Opens the control port, whose lines Visitor reads.</summary>
        private void OpenVisitorSide()
        {
            // Needs a running fixture; every visitor-side call later in the test goes through this
            // one socket.
            _control = new TcpClient(SyraLinServerFixture.A, SyraLinServerFixture.ControlPort);
            _typed = new StreamWriter(_control.GetStream()) { AutoFlush = true };
            StreamReader said = new StreamReader(_control.GetStream());
            // A background thread, so it never keeps the test process alive. A read error after
            // the socket closes just ends the loop.
            new Thread(() => { try { string l; while ((l = said.ReadLine()) != null) { _visitorSide.Enqueue(l); lock (_heard) _heard.Add(l); } } catch (Exception) { } }) { IsBackground = true }.Start();
        }

        /// <summary>Signs operator@example.com in through the main window's Connect menu in the given view; modal dialogs
        /// are recorded and answered Yes/OK.</summary>
        private void SignIn(int viewMode)
        {
            OpenVisitorSide();
            // A WinForms timer ticks on the UI thread, and a modal dialog's message loop keeps
            // pumping, so this handler still runs while a dialog blocks the test thread.
            _dialogs = new System.Windows.Forms.Timer { Interval = 100 };
            _dialogs.Tick += delegate
            {
                // Only modal forms still waiting for an answer are handled, so a dialog already
                // answered on an earlier tick is not answered or recorded twice.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList().Where(f => f.Modal && !f.IsDisposed && f.DialogResult == DialogResult.None))
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                    // Program message boxes keep their text in a msgbox_text field; other dialogs
                    // are recorded by their title.
                    _said.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    // Setting DialogResult closes a modal form. Yes is chosen when a button reads
                    // Yes once its & accelerator mark is removed, so confirmations such as
                    // deleting an IP go ahead; any other dialog gets OK.
                    f.DialogResult = f.Controls.OfType<Button>().Any(b => b.Text.Replace("&", "") == "Yes") ? DialogResult.Yes : DialogResult.OK;
                }
            };
            _dialogs.Start();
            // Balloons are not what these jobs are about; sounds go to the winmm stand-in.
            Settings.disableNotification = true;
            // Sounds are left on so that the sound calls run during the tests.
            Settings.disableSounds = false;
            TestHelpers.UseServers(SyraLinServerFixture.A, SyraLinServerFixture.WC, SyraLinServerFixture.WV);
            Settings.strSyraLinUsername = "operator@example.com";
            Settings.strSyraLinPassword = "demo";
            Settings.SyraLin_View_Mode = viewMode;
            // The window is created only after the server, credentials and view mode are in
            // Settings, and the test's connect call below uses them.
            _main = new frmMainhWnd();
            _main.Show();
            // Lets the window finish showing, so the account-creation form it may open exists and
            // can be closed before connecting.
            Application.DoEvents();
            foreach (frmAccountCreation first in Application.OpenForms.OfType<frmAccountCreation>().ToList()) first.Close();
            Call(_main, "mnuSyraLinConnect_Click", null, EventArgs.Empty);
            // Sign-in ends with the wallet form opening, which this helper takes as its sign of a
            // completed sign-in and then closes.
            TestHelpers.Until(() => Application.OpenForms.OfType<frmWalletCreation>().Any(), "the sign-in and the wallet form");
            foreach (frmWalletCreation w in Application.OpenForms.OfType<frmWalletCreation>().ToList()) w.Close();
        }

        /// <summary>The boxes in a main window's Chat Requests panel for the request with this id.</summary>
        private static IEnumerable<SyraLin.UserControls.ctlChatRequestBox> Boxes(frmMainhWnd w, string id)
        {
            // Matches on the request's session id as text, the same form as the ids the visitor
            // side returns; an empty result means no box for that request.
            return ((Panel)Get(w, "panelChatRequestContainer")).Controls.OfType<SyraLin.UserControls.ctlChatRequestBox>().Where(b => b.ChattingUserRequest.Help_Session_ID.ToString() == id);
        }

        private DataGridView Grid { get { return (DataGridView)Get(_main, "dgSiteActivity"); } }
        /// <summary>
        /// Finds a visitor's row by the id kept in its colRowID cell; null when the visitor has no
        /// row, which the leave check relies on.
        /// </summary>
        private DataGridViewRow Row(string visitor) { return Grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToString(r.Cells["colRowID"].Value) == visitor); }
        #endregion

        [Fact]
        public void VisitorGrid_ShowsPushedVisitors_FiltersThem_ShowsDetailsThumbnailsAndGeo_AndDropsThoseWhoLeave()
        {
            // Grid view, so visitors pushed by the server land in dgSiteActivity.
            SignIn(VIEW_MODE.SYRALIN_GRID_VIEW);
            // The fixture answers each "visitor" line with one whose second word is the new
            // visitor's id.
            string ann = Visitor("visitor Ann 1", "visitor v").Split(' ')[1], ben = Visitor("visitor Ben 2", "visitor v").Split(' ')[1];
            TestHelpers.Until(() => Row(ann) != null && Row(ben) != null, "the visitors in the grid");
            // The first visitor's row as the grid fills it: address, help status, website and
            // current page.
            Assert.Equal(new object[] { "127.0.0.1", "Unhelped", "www.example.com", "http://www.example.com/" },
                new[] { "colDisplay", "colStatus", "colWebsiteName", "colCurrentUrl" }.Select(c => Row(ann).Cells[c].Value));
            Assert.Equal("shop.example.com", Row(ben).Cells["colWebsiteName"].Value);

            // Website, status and idle filters; each one undone shows every row again.
            Func<bool[]> shown = () => new[] { Row(ann).Visible, Row(ben).Visible };
            // Selecting an index in these combo boxes applies the filter at once, so each
            // assertion that follows sees rows already shown or hidden.
            DevComponents.DotNetBar.ComboBoxItem site = (DevComponents.DotNetBar.ComboBoxItem)Get(_main, "cmbByWebsite"), status = (DevComponents.DotNetBar.ComboBoxItem)Get(_main, "cmbByStatus");
            // (Without Multiple Website Support only the primary website is offered.)
            site.SelectedIndex = site.Items.IndexOf("www.example.com");
            // Filtering by the primary website leaves only the first visitor shown, since the
            // second is on the shop site.
            Assert.Equal(new[] { true, false }, shown());
            site.SelectedIndex = 0;
            status.SelectedIndex = status.Items.IndexOf("Chatting/Being Enagaged");
            // Neither visitor is chatting yet, so the chatting status filter hides both.
            Assert.Equal(new[] { false, false }, shown());
            status.SelectedIndex = status.Items.IndexOf("Unhelped");
            Assert.Equal(new[] { true, true }, shown());
            status.SelectedIndex = 0;
            // A hide-idle toggle: the first click hides idle rows and the second undoes it.
            DevComponents.DotNetBar.ButtonItem idle = (DevComponents.DotNetBar.ButtonItem)Get(_main, "chkHideIdleVisitors");
            // Gives the first visitor an hour of inactivity in the text form the column uses,
            // enough for the idle filter to hide him.
            Row(ann).Cells["colActiveTime"].Value = " (0d 1h 0m 0s)";
            idle.RaiseClick();
            Assert.Equal(new[] { false, true }, shown());
            idle.RaiseClick();
            Assert.Equal(new[] { true, true }, shown());

            // A click on Ben's row shows his details; page thumbnails, marked paid once, are on at once: the stand-in's snaps fill the previews.
            System.Drawing.Rectangle cell = Grid.GetCellDisplayRectangle(Grid.Columns["colDisplay"].Index, Row(ben).Index, false);
            // Presses two pixels inside the second visitor's display cell, which selects his row
            // and fills the details panel.
            Call(Grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0));
            SyraLin.UserControls.ctlGridViewBrowserInfo details = (SyraLin.UserControls.ctlGridViewBrowserInfo)Get(_main, "_GridVisitorInfoPanel");
            // The panel shows the very object kept in the row's Tag, not a copy.
            Assert.Same(Row(ben).Tag, details.Visitor);
            ListView facts = (ListView)details.Controls.Find("listDetails", true)[0];
            Assert.Contains(facts.Items.Cast<ListViewItem>(), i => i.SubItems[0].Text == "Current Page" && i.SubItems[1].Text == "http://shop.example.com/");
            Visitor("paid 16", "feature 16");
            // page is assigned inside the wait below, since picPage0 appears only once the
            // thumbnails arrive.
            PictureBox preview = (PictureBox)details.Controls["picBrowserPreview"], page = null;
            TestHelpers.Until(() => preview.BackgroundImage != null && (page = (PictureBox)details.Controls.Find("picPage0", true).FirstOrDefault()) != null && page.BackgroundImage != null, "the thumbnails");
            Assert.Equal("http://shop.example.com/", preview.Tag);
            // A thumbnail opens its page; the grid's geo menu opens the locator for the visitor's IP.
            Call(page, "OnClick", EventArgs.Empty);
            // The explorer window's title is the page it opened.
            Assert.Contains(Application.OpenForms.OfType<frmWebExplorer>(), f => f.Text == "http://shop.example.com/");
            Call(_main, "sToolStripMenuItem_Click", null, EventArgs.Empty);
            // The geo menu builds the locator address from the selected visitor's IP as a query
            // value.
            Assert.Contains(Application.OpenForms.OfType<frmWebExplorer>(), f => f.Text == "http://geo.example/GeoIPLocator.aspx?ip=127.0.0.1");

            // S6: an address added and saved in the IP filter list hides its visitors while filtering is on; once it is deleted
            // there (after a Yes), filtering hides them no more.
            using (SyraLin.UserControls.frmIpFilterList list = new SyraLin.UserControls.frmIpFilterList(_main))
            {
                // Shown so that its grid and buttons behave as in use.
                list.Show();
                DataGridView ips = (DataGridView)Get(list, "dgIPFilterList");
                Call(list, "btnAddNewIP_Click", null, EventArgs.Empty);
                // Adding puts a row holding this prompt text, which is then overwritten with the
                // address to block.
                DataGridViewRow added = ips.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colIPAddress"].Value == "Enter the IP here.");
                added.Cells["colIPAddress"].Value = "127.0.0.1";
                Call(list, "btnSaveAll_Click", null, EventArgs.Empty);
                try
                {
                    // Saving stores the entry as hidden.
                    Assert.Contains(IPFilterManager.GetIPFilterList().Cast<IPFilter>(), f => f.IP == "127.0.0.1" && f.HideIP);
                    DevComponents.DotNetBar.ButtonItem filterIps = (DevComponents.DotNetBar.ButtonItem)Get(_main, "chkFilterIPs");
                    // (The saved setting may have it on already.)
                    if (filterIps.Checked) filterIps.RaiseClick();
                    // After the check above, filtering is known to be off, so this click turns it
                    // on.
                    filterIps.RaiseClick();
                    Assert.True(Settings.boolFilterIPs);
                    // Both visitors come from the blocked address, so both rows hide.
                    Assert.Equal(new[] { false, false }, shown());
                    filterIps.RaiseClick();
                    Assert.Equal(new[] { true, true }, shown());
                    // A click in the first column deletes the entry after a confirmation, which
                    // the dialog timer answers Yes to and records in _said.
                    Call(ips, "OnCellClick", new DataGridViewCellEventArgs(0, added.Index));
                    Assert.Empty(ips.Rows);
                    Assert.DoesNotContain(IPFilterManager.GetIPFilterList().Cast<IPFilter>(), f => f.IP == "127.0.0.1");
                    filterIps.RaiseClick();
                    Assert.Equal(new[] { true, true }, shown());
                    // A wildcard entry keeps to whole octets: 12.70.* does not hide 127.0.0.1.
                    Assert.True(IPFilterManager.AddIPFilter(new[] { new IPFilter { IPAddress = "12.70.*", HideIP = true } }));
                    // Turns filtering off and then on again, so the visibility below is checked
                    // with the wildcard entry in force.
                    filterIps.RaiseClick();
                    filterIps.RaiseClick();
                    Assert.Equal(new[] { true, true }, shown());
                    // The one dialog expected here is the delete confirmation; the list is cleared
                    // so the final check of this test still catches any other prompt.
                    Assert.Equal(new[] { "Are you sure you would like to delete this IP?" }, _said);
                    _said.Clear();
                }
                finally { foreach (string ip in new[] { "127.0.0.1", "12.70.*" }) while (IPFilterManager.RemoveIPFilter(new IPFilter { IP = ip })) { } }
            }

            // A request update shows a previously chatted visitor as such, and does not show an accepted request so.
            oChatRequest update = new oChatRequest { Guest_User_ID = ben, HelpStatus = 1 };
            // Runs the window's handler for a request update directly, with help status 1.
            Call(_main, "_Client_UpdateChatRequest", update);
            Assert.Equal("Previously Chatted.", Row(ben).Cells["colStatus"].Value);
            update.HelpStatus = 0;
            // Updates with status 0 and then 2 must take the earlier mark away again.
            Call(_main, "_Client_UpdateChatRequest", update);
            update.HelpStatus = 2;
            Call(_main, "_Client_UpdateChatRequest", update);
            Assert.NotEqual("Previously Chatted.", Row(ben).Cells["colStatus"].Value);

            // S7 in the grid: an accepted request's chat window is given the asking visitor, not the grid's first row.
            string asker = Row(ann).Index == 0 ? ben : ann, asked = Visitor("chat " + asker + " Any discounts?", "chat ").Split(' ')[1];
            // Picks as the asker whichever visitor is not in the grid's first row, so a chat
            // window wrongly given the first row would be caught.
            SyraLin.UserControls.ctlChatRequestBox request = null;
            TestHelpers.Until(() => (request = Boxes(_main, asked).FirstOrDefault()) != null, "the request box");
            ((DevComponents.DotNetBar.ButtonItem)Get(_main, "btnChatRequestPanel")).RaiseClick();
            ((Button)request.Controls["btnAccept"]).PerformClick();
            // The chat window is named after the visitor id; the wait also needs the chat session
            // to be enabled, not just the form to exist.
            frmChatContainer window = null;
            TestHelpers.Until(() => (window = Application.OpenForms.OfType<frmChatContainer>().FirstOrDefault(f => f.Name == "frmChatContainer_" + asker)) != null
                && ((ctrlWebChat)window.GetChatUserControl(window.Name)).SessionEnabled, "the chat window");
            ctrlWebChat chat = (ctrlWebChat)window.GetChatUserControl(window.Name);
            // The control's visitor is the asker's own grid object.
            Assert.Same(Row(asker).Tag, Get(chat, "_Visitor"));
            // Deletes the transcript this chat wrote, so later runs start with no log.
            Logger.DeleteLog(chat.LogName);

            // The fixture confirms the leave, and the program then drops only that visitor's row.
            Visitor("leave " + ann, "visitor " + ann + " left");
            TestHelpers.Until(() => Row(ann) == null, "Ann's row to go");
            Assert.NotNull(Row(ben));
            Assert.Empty(_said);
        }

        [Fact]
        public void ChatRequestBox_DenyDropsIt_AcceptOpensTheChat_TheVisitorsTypingShows_AndTransferHandsItToTheOtherOperator()
        {
            // Set by events of the second client, which signs in as the agent so that a transfer
            // has somewhere to go.
            oChatRequest agentGot = null;
            oChatRequestMessage agentHeard = null;
            _client.ChatRequestTransferedConversation += r => agentGot = r;
            _client.ChatRequestMessage += m => agentHeard = m;
            // Logged in before the main window so that the agent is already online when the
            // transfer list is built.
            _client.Login("agent@example.com", "agent", "5.0", UserPresence.Online);
            Assert.True(_loginCompleted.Wait(15000));
            SignIn(VIEW_MODE.SYRALIN_LEGACY_VIEW);
            // The first box for a request id, or null once it is gone.
            Func<string, SyraLin.UserControls.ctlChatRequestBox> box = id => Boxes(_main, id).FirstOrDefault();
            string dan = Visitor("visitor Dan 1", "visitor v").Split(' ')[1];

            // Deny takes the box away; the request is nobody's yet, so the server is not told.
            string first = Visitor("chat " + dan + " Are you open on Sunday?", "chat ").Split(' ')[1];
            // Waits for the box to appear; clicking Deny then removes it at once.
            TestHelpers.Until(() => box(first) != null, "the request box");
            ((Button)box(first).Controls["btnDeny"]).PerformClick();
            Assert.Null(box(first));

            // Accept takes ownership and opens the chat window.
            string second = Visitor("chat " + dan + " Hello again", "chat ").Split(' ')[1];
            // A second request from the same visitor gets a new id and a new box.
            TestHelpers.Until(() => box(second) != null, "the second request box");
            ((Button)box(second).Controls["btnAccept"]).PerformClick();
            // Accepting makes the server announce to the visitor which account took the chat.
            Assert.Equal("chat " + second + " accepted by operator@example.com", Visitor(null, "chat " + second + " accepted"));
            TestHelpers.Until(() => Application.OpenForms.OfType<frmChatContainer>().Any(f => f.Name == "frmChatContainer_" + dan), "the chat window");
            frmChatContainer window = Application.OpenForms.OfType<frmChatContainer>().Single(f => f.Name == "frmChatContainer_" + dan);
            ctrlWebChat chat = (ctrlWebChat)window.GetChatUserControl(window.Name);
            // The session turns on and the request's box goes away once ownership is confirmed.
            TestHelpers.Until(() => chat.SessionEnabled && box(second) == null, "the chat to be this operator's");

            // The visitor's typing shows in the window until the line arrives.
            ToolStripItem typing = (ToolStripItem)Get(window, "lblTypingIndicator");
            // A typing flag of 1 for this chat; the program shows the visitor's name in the status
            // strip.
            Visitor("typing " + second + " 1", "typing in chat " + second);
            TestHelpers.Until(() => typing.Text == "Dan is typing...", "the visitor's typing");
            Visitor("say " + second + " Do you deliver?", "said in chat " + second);
            TestHelpers.Until(() => chat._ConversationText.Contains("[Dan]: Do you deliver?"), "the visitor's line");
            // A line arriving from the visitor clears the typing text.
            Assert.Equal("", typing.Text);

            // Transfer offers the other available operator; choosing him hands the chat over and stops sending here. His
            // client reads it as a chat transferred to him, takes it and hears the visitor's next line.
            ToolStripDropDownItem transfer = (ToolStripDropDownItem)Button(chat, "btnTransfer");
            // The drop-down is filled only when it opens, so the opening handler runs before the
            // items are read.
            Call(chat, "btnTransfer_DropDownOpening", transfer, EventArgs.Empty);
            // The agent is the only other available operator, so the list holds exactly one entry.
            ToolStripItem agent = transfer.DropDownItems.Cast<ToolStripItem>().Single();
            Assert.Equal("Demo Agent (agent@example.com)", agent.Text);
            agent.PerformClick();
            Assert.Equal("chat " + second + " transferred to agent@example.com", Visitor(null, "chat " + second + " transferred"));
            TestHelpers.Until(() => agentGot != null, "the chat at the other operator");
            // The agent's client receives the request with Mod_ID set to 2.
            Assert.Equal(2, agentGot.Mod_ID);
            Assert.False(chat.SessionEnabled);
            Assert.Contains("Chat transferred to Demo Agent.", chat._ConversationText);
            // With the session handed over, this control refuses to send and returns false.
            Assert.False(chat.SendMessage("Still there?"));
            // The agent's client takes ownership itself, after which the visitor's next line goes
            // to it.
            _client.TakeChatRequestOwnership(agentGot);
            Visitor(null, "chat " + second + " accepted by agent@example.com");
            Visitor("say " + second + " Anyone there?", "said in chat " + second);
            TestHelpers.Until(() => agentHeard != null, "the visitor's next line at the other operator");
            Assert.Equal("Anyone there?", agentHeard.ChatMessage);
            // The denied request was never ended on the server, so no "ended" line for it was ever
            // heard.
            lock (_heard) Assert.DoesNotContain(_heard, l => l.StartsWith("chat " + first + " ended"));
            Assert.Empty(_said);
            Logger.DeleteLog(chat.LogName);
        }

        [Fact]
        public void RoundRobinWebsite_GivesEachRequestToOneAvailableOperatorInTurn_WhereItWaitsForHimAndIsAccepted()
        {
            // The operator and the agent of the same company, each signed in in his own main window.
            SignIn(VIEW_MODE.SYRALIN_LEGACY_VIEW);
            // Changed after the operator's sign-in, so the second window, created next, connects
            // as the agent.
            Settings.strSyraLinUsername = "agent@example.com";
            Settings.strSyraLinPassword = "agent";
            frmMainhWnd agent = new frmMainhWnd();
            frmMainhWnd[] screens = { _main, agent };
            Func<frmMainhWnd, string, SyraLin.UserControls.ctlChatRequestBox> box = (w, id) => Boxes(w, id).FirstOrDefault();
            // Round Robin for www.example.com, saved in the operator's settings; both consoles hear the server's answer.
            Action<int> roundRobin = on =>
            {
                // Opens settings on the alerts page, sets Round Robin and saves it through the
                // page's own button.
                using (frmSettingshWnd settings = new frmSettingshWnd(_main, SyraLin.UserControls.Setttings_Controls.InitialSettingsForm.AlertsNotices))
                {
                    settings.Show();
                    Control panel = (Control)Get(settings, "_SettingsAlertsNotices");
                    ((CheckBox)panel.Controls.Find("chkEnableRoundRobin", true)[0]).Checked = on == 1;
                    ((Button)panel.Controls.Find("btnRoundRobinSave", true)[0]).PerformClick();
                }
                // The save counts as done only when both consoles' copies of website 1 carry the
                // new flag from the server.
                TestHelpers.Until(() => screens.All(w => w.CS_AGSXMPP_Client.Websites.Cast<oWebsite>().Single(s => s.ID == 1).isRoundRobin == on), "Round Robin " + on + " at both operators");
            };
            bool agentAvailable = false;
            // |= keeps the flag true once the agent has been seen available, whatever presence
            // changes follow.
            _main.CS_AGSXMPP_Client.OperatorPresenceChange += p => agentAvailable |= p.ID == 2 && p.Presence == UserPresence.Available;
            agent.Show();
            Call(agent, "mnuSyraLinConnect_Click", null, EventArgs.Empty);
            try
            {
                // The agent's sign-in leaves him Not Available (his company has no wallet) until he sets himself Available.
                TestHelpers.Until(() => agent.MyAuthItem != null && (UserPresence)Get(agent, "_MyStatus") == UserPresence.NotAvailable, "the agent's sign-in");
                Call(agent, "mnuSyraLinAvailable_Click", null, EventArgs.Empty);
                TestHelpers.Until(() => agentAvailable, "the agent available at the operator's");
                string[] visitors = { Visitor("visitor Ann 1", "visitor v").Split(' ')[1], Visitor("visitor Bob 1", "visitor v").Split(' ')[1] };
                // Round Robin off: a request waits at both operators, as before.
                string anyone = Visitor("chat " + visitors[0] + " Anyone there?", "chat ").Split(' ')[1];
                // Before Round Robin, a request shows at both consoles.
                TestHelpers.Until(() => screens.All(w => box(w, anyone) != null), "the request at both operators");

                // Round Robin on: the two requests go one to each operator, shown waiting for him there only, and he accepts it.
                roundRobin(1);
                // The order is kept: asked[i] is the request of visitors[i], which the chat-window
                // check below relies on.
                string[] asked = visitors.Select(v => Visitor("chat " + v + " Is this in stock?", "chat ").Split(' ')[1]).ToArray();
                TestHelpers.Until(() => asked.All(id => screens.Any(w => box(w, id) != null)), "each request at an operator");
                // Each request must show at exactly one window, and Single fails if it shows at
                // both.
                frmMainhWnd[] at = asked.Select(id => screens.Single(w => box(w, id) != null)).ToArray();
                // Two requests go to two different operators, one each.
                Assert.NotSame(at[0], at[1]);
                for (int i = 0; i < 2; i++)
                {
                    Assert.Equal("Waiting for You", box(at[i], asked[i]).Controls["lblWaiting"].Text);
                    ((Button)box(at[i], asked[i]).Controls["btnAccept"]).PerformClick();
                    // The server names the account of whichever window accepted, so each
                    // acceptance is checked against that window's own sign-in.
                    Visitor(null, "chat " + asked[i] + " accepted by " + at[i].MyAuthItem.Email);
                    TestHelpers.Until(() => ((FormCollections)Get(at[i], "_frmCollection")).FormExists("frmChatContainer_" + visitors[i]), "the chat window at the operator");
                }
            }
            finally
            {
                // Turned off and the agent disconnected even when the test fails, so other tests
                // see Round Robin off.
                roundRobin(0);
                Call(agent, "mnuSyraLinDisconnect_Click", null, EventArgs.Empty);
            }
        }

        [Fact]
        public void ChatRequest_BeforeThePaneWasEverOpened_OpensItWithItsBox_AndItsBalloonRisesIntoViewAndAccepts()
        {
            SignIn(VIEW_MODE.SYRALIN_LEGACY_VIEW);
            // Balloons are turned back on for this test only; Dispose restores the setting.
            Settings.disableNotification = false;
            Settings.boolChatNotifications = true;
            // Asked for the second monitor where there is only one, balloons show on the first.
            bool secondMonitor = Settings.boolShowOnSecondMonitor;
            Settings.boolShowOnSecondMonitor = true;
            string fay = Visitor("visitor Fay 1", "visitor v").Split(' ')[1], asked = Visitor("chat " + fay + " Can I pay later?", "chat ").Split(' ')[1];
            // A balloon belongs to a request when its private ObjItem holds an oChatRequest with
            // that session id.
            Func<string, BalloonNotifyEX> balloonOf = id => Application.OpenForms.OfType<BalloonNotifyEX>().FirstOrDefault(b => Get(b, "ObjItem") is oChatRequest r && r.Help_Session_ID.ToString() == id);
            BalloonNotifyEX balloon = null;
            try
            {
                // The balloon counts as shown only once its bottom edge is inside the primary
                // screen's working area.
                TestHelpers.Until(() => (balloon = balloonOf(asked)) != null && balloon.Bottom <= Screen.PrimaryScreen.WorkingArea.Height, "the balloon to rise into view");
            }
            finally { Settings.boolShowOnSecondMonitor = secondMonitor; }
            // The request opened the chat request pane, which had not been opened before, and its
            // box is there.
            Assert.True(((DevComponents.DotNetBar.ButtonItem)Get(_main, "btnChatRequestPanel")).Checked);
            Assert.NotEmpty(Boxes(_main, asked));

            // A balloon closed otherwise than by its buttons or timer leaves the stack.
            string gil = Visitor("visitor Gil 1", "visitor v").Split(' ')[1], askedToo = Visitor("chat " + gil + " Do you ship abroad?", "chat ").Split(' ')[1];
            // A second visitor and request give a second balloon.
            BalloonNotifyEX other = null;
            TestHelpers.Until(() => (other = balloonOf(askedToo)) != null && other.Visible, "the second balloon");
            other.Close();
            // Closing a balloon directly removes it from the window's Notification stack.
            Assert.DoesNotContain(other, _main.Notification.Cast<BalloonNotifyEX>());

            ((Button)balloon.Controls["btnAccept"]).PerformClick();
            // Accept on the balloon works like Accept on the box and is announced to the visitor.
            Assert.Equal("chat " + asked + " accepted by operator@example.com", Visitor(null, "chat " + asked + " accepted"));
            frmChatContainer window = null;
            TestHelpers.Until(() => (window = Application.OpenForms.OfType<frmChatContainer>().FirstOrDefault(f => f.Name == "frmChatContainer_" + fay)) != null, "the chat window");
            Logger.DeleteLog(((ctrlWebChat)window.GetChatUserControl(window.Name)).LogName);
            Assert.Empty(_said);
        }

        [Fact]
        public void ChatRequestBox_OfARequestStillOpenAfterSignOutAndSignIn_IsShownOnce()
        {
            SignIn(VIEW_MODE.SYRALIN_LEGACY_VIEW);
            string gus = Visitor("visitor Gus 1", "visitor v").Split(' ')[1], asked = Visitor("chat " + gus + " Do you ship abroad?", "chat ").Split(' ')[1];
            TestHelpers.Until(() => Boxes(_main, asked).Any(), "the request box");

            ((DevComponents.DotNetBar.ButtonItem)Get(_main, "btnLogout")).RaiseClick();
            // Signing out and back in makes the server send the still-open request again.
            Call(_main, "mnuSyraLinConnect_Click", null, EventArgs.Empty);
            // _listChatRequestUserControls is keyed by the session id as an integer; once the
            // re-sent request is in it, there must still be just one box for it.
            TestHelpers.Until(() => Get(_main, "_listChatRequestUserControls") is SortedList boxes && boxes.ContainsKey(Convert.ToInt32(asked)), "the request sent again");
            Assert.Single(Boxes(_main, asked));
        }

        [Fact]
        public void MainWindow_DoubleClickOnItsOwnSurface_OpensTheVisitorGrid_AndAgainTheTree()
        {
            SignIn(VIEW_MODE.SYRALIN_LEGACY_VIEW);
            string gus = Visitor("visitor Gus 1", "visitor v").Split(' ')[1];
            Crownwood.DotNetMagic.Controls.TreeControl tree = (Crownwood.DotNetMagic.Controls.TreeControl)Get(_main, "treeItems");
            TestHelpers.Until(() => tree.GetNodeFromKey("oWebVisitor_" + gus) != null, "the visitor in the tree");
            // The borderless window's own surface shows around its panes; a double-click there (the mouse messages
            // Mono's X11 driver sends it) switches the view.
            System.Drawing.Point surface = new System.Drawing.Point(1, _main.ClientSize.Height / 2);
            // No child control at this point, so the messages below go to the form's own surface.
            Assert.Null(_main.GetChildAtPoint(surface));
            // Left button down, up, double-click and up, the order in which Windows delivers a
            // double-click. wParam 1 marks the left button held and lParam packs y in the high
            // word and x in the low word.
            Action doubleClick = () => { foreach (int msg in new[] { 0x201, 0x202, 0x203, 0x202 }) Call(_main, "WndProc", Message.Create(_main.Handle, msg, (IntPtr)1, (IntPtr)(surface.Y << 16 | surface.X))); };
            Control gridView = (Control)Get(_main, "dockSiteGridView");
            doubleClick();
            TestHelpers.Until(() => gridView.Visible && Row(gus) != null, "the visitor in the grid");
            doubleClick();
            TestHelpers.Until(() => !gridView.Visible && tree.GetNodeFromKey("oWebVisitor_" + gus) != null, "the visitor in the tree again");
            // Switching back by double-click leaves the saved view mode at the tree view.
            Assert.Equal(VIEW_MODE.SYRALIN_LEGACY_VIEW, Settings.SyraLin_View_Mode);
        }

        [Fact]
        public void AcceptedChat_SendsTypedLinesToTheVisitor_ShowsTheVisitorsLines_AndEnds()
        {
            // This test skips the main window and drives the client, the chat container and the
            // chat control directly.
            oChatRequest request = null;
            oChatRequestTakeOwnerShip taken = null;
            ManualResetEventSlim requested = new ManualResetEventSlim(), owned = new ManualResetEventSlim(), said = new ManualResetEventSlim();
            oChatRequestMessage visitorSaid = null;
            string visitor = null;
            // The server also sends the chats other tests left open; this one waits for its own visitor's.
            _client.AddChatRequest += r => { if (visitor != null && r.Guest_User_ID == visitor) { request = r; requested.Set(); } };
            // The server's answer to a take-ownership request comes back on this event.
            _client.ChatRequestOwnershipTakenByYou += t => { taken = t; owned.Set(); };
            _client.ChatRequestMessage += m => { visitorSaid = m; said.Set(); };
            _client.Login("operator@example.com", "demo", "5.0", UserPresence.Online);
            // Both the login and the visitor chat connection must be up before any chat request
            // can arrive.
            Assert.True(_loginCompleted.Wait(15000) && _chatOpen.Wait(10000));

            OpenVisitorSide();
            // visitor is set before the chat line is sent, so the request handler above can pick
            // out this visitor's request.
            visitor = Visitor("visitor Bob 1", "visitor ").Split(' ')[1];
            _typed.WriteLine("chat " + visitor + " Any discounts?");
            Assert.True(requested.Wait(10000));
            // Ownership is taken with the request object the server sent.
            _client.TakeChatRequestOwnership(request);
            Assert.True(owned.Wait(10000));
            Assert.Equal(ChatOwnerShipTakenStatus.SuccessfullyTaken, taken.OwnershipStatus);

            string key = "frmChatContainer_" + request.Guest_User_ID;
            // The window is keyed by the visitor id, as the main window names it;
            // AddConversationMessage later finds the control by this key.
            frmChatContainer container = new frmChatContainer(null, TreeItem.Item_Type.ChatUsr, request, null, "", false, key);
            // Built with the client already owning the chat, so the session starts enabled.
            ctrlWebChat chat = new ctrlWebChat(container, _client, request, null, "", false);
            Assert.True(chat.SessionEnabled);

            Assert.True(chat.SendMessage("Ten percent today."));
            // The server passes the operator's line on to the visitor as "reply", with the session
            // id and the sending account.
            Assert.Equal("reply " + request.Help_Session_ID + " operator@example.com: Ten percent today.", Visitor(null, "reply "));
            Assert.Contains("[Operator]: Ten percent today.", chat._ConversationText);

            _typed.WriteLine("say " + request.Help_Session_ID + " Great, thanks");
            Assert.True(said.Wait(10000));
            // The message from the client event is routed by key to the container's chat control,
            // where it is shown under the visitor's name.
            container.AddConversationMessage(TreeItem.Item_Type.ChatUsr, visitorSaid, null, key);
            Assert.Contains("[Bob]: Great, thanks", ((ctrlWebChat)container.GetChatUserControl(key))._ConversationText);

            chat.EndSession();
            // Ending the session tells the server, which tells the visitor who ended it; sending
            // afterwards is refused.
            Assert.Equal("chat " + request.Help_Session_ID + " ended by operator@example.com", Visitor(null, "chat " + request.Help_Session_ID + " ended"));
            Assert.False(chat.SendMessage("Still there?"));
            Logger.DeleteLog(chat.LogName);
        }

        [Fact]
        public void ChatWindow_IsFoundAndRemovedByItsConversationKey()
        {
            oChatRequest request = new oChatRequest { Help_Session_ID = 7, Guest_User_ID = "v7", Guest_Username = "Eve", Guest_User_IP = "10.0.0.7" };
            // Created without being shown; only naming and lookup are tested here.
            frmChatContainer container = new frmChatContainer(null, TreeItem.Item_Type.ChatUsr, request, null, "", false, "frmChatContainer_v7");
            FormCollections forms = new FormCollections();
            forms.Add(container);

            // The lookup ignores case: the key was stored with a lower-case v.
            Assert.True(forms.FormExists("frmChatContainer_V7"));
            Assert.Same(container, forms.GetRibbonFormByName("frmChatContainer_v7"));
            Assert.IsType<ctrlWebChat>(container.GetChatUserControl("frmChatContainer_v7"));
            forms.RemoveFormByName("frmChatContainer_v7");
            Assert.False(forms.FormExists("frmChatContainer_v7"));
        }

        [Fact]
        public void OutgoingBox_MarksWordsTheDictionaryDoesNotKnow_AndARightClickedSuggestionReplacesOne()
        {
            oChatRequest request = new oChatRequest { Help_Session_ID = 8, Guest_User_ID = "v8", Guest_Username = "Flo", Guest_User_IP = "10.0.0.8" };
            // Shown so that the rich text box has a window and can report character positions and
            // colours.
            frmChatContainer container = new frmChatContainer(null, TreeItem.Item_Type.ChatUsr, request, null, "", false, "frmChatContainer_v8");
            container.Show();
            RichTextBox box = (RichTextBox)Get(container.GetChatUserControl("frmChatContainer_v8"), "txtOutgoing");
            // The new control starts with the greeting in its outgoing box.
            box.Clear(); // the greeting
            // Each character goes in through SelectedText, as typing would, so the spell check
            // runs after each one.
            foreach (char typed in "helo wrold") box.SelectedText = typed.ToString();
            // Selects a range and checks that it is red; this moves the selection, so the caret is
            // checked before any later call of this.
            Func<int, int, bool> marked = (start, length) => { box.Select(start, length); return box.SelectionColor.ToArgb() == System.Drawing.Color.Red.ToArgb(); };
            Assert.Equal("helo wrold", box.Text);
            Assert.True(marked(0, 4) && marked(5, 5));

            // A right-click on "wrold" offers "world"; choosing it fixes the word and leaves the caret where it was.
            box.Select(2, 0);
            // Character 7 falls inside the second word, which spans characters 5 to 9.
            System.Drawing.Point at = box.GetPositionFromCharIndex(7);
            // A right-click there builds the box's context menu with suggestions for the word
            // under the mouse.
            Call(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, at.X + 1, at.Y + 1, 0));
            box.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "world").PerformClick();
            Assert.Equal("helo world", box.Text);
            // The caret placed at 2 before the right-click is back at 2 after the word is
            // replaced.
            Assert.Equal(2, box.SelectionStart);
            Assert.True(marked(0, 4));
            Assert.False(marked(5, 5));
            container.Dispose();
        }

        [Fact]
        public void VisitorNode_ShowsTheIpAndTimeOnSite()
        {
            // Arrival at 10:00:00 on some day.
            oWebVisitor v = new oWebVisitor { IP = "10.0.0.9", VisitArriveTimeDate = new DateTime(2024, 1, 1, 10, 0, 0) };
            // At 11:05:07 the same day the visitor has been on the site 1h 5m 7s, shown after the
            // IP; a time before arrival gives all zeros, not a negative span.
            Assert.Equal("10.0.0.9 (0d 1h 5m 7s)", WebVisitorNode.GetNodeText(v, new DateTime(2024, 1, 1, 11, 5, 7)));
            Assert.Equal("10.0.0.9 (0d 0h 0m 0s)", WebVisitorNode.GetNodeText(v, new DateTime(2024, 1, 1, 9, 0, 0)));
        }

        /// <summary>
        /// Finds an item on the control's toolStrip1 by name, searching nested controls too.
        /// </summary>
        private static ToolStripItem Button(Control owner, string name) { return ((ToolStrip)owner.Controls.Find("toolStrip1", true)[0]).Items[name]; }

        [Fact]
        public void EndedChats_AreWrittenToTheVisitorsTranscript_AndShownAsHistory()
        {
            // Both chats below use this same request, so both go to the one transcript named after
            // the visitor's IP.
            oChatRequest request = new oChatRequest { Help_Session_ID = 8, Guest_User_ID = "v8", Guest_Username = "Zoe", Guest_User_IP = "192.0.2.8" };
            foreach (string line in new[] { "Where is my order?", "Found it, thanks" })
            {
                // Made with no container and no client; the end-chat button still closes the
                // session and writes the log.
                ctrlWebChat chat = new ctrlWebChat(null, null, request, null, "", false);
                chat.DisplayMessage(new oChatRequestMessage { ChatMessage = line });
                Button(chat, "btnEndChat").PerformClick();
            }
            Button(new ctrlWebChat(null, null, request, null, "", false), "btnShowChatHistory").PerformClick();
            // The history is opened in an explorer window whose title is the transcript's path, so
            // the file is read from there.
            frmWebExplorer history = Application.OpenForms.OfType<frmWebExplorer>().Last();
            try
            {
                string log = File.ReadAllText(history.Text);
                Assert.EndsWith("192.0.2.8_webchat.txt", history.Text);
                // Each ended chat is appended in turn, its line followed by "Chat ended.", and the
                // first comes first.
                int first = log.IndexOf("[Zoe]: Where is my order?" + Environment.NewLine + "Chat ended."), second = log.IndexOf("[Zoe]: Found it, thanks" + Environment.NewLine + "Chat ended.");
                Assert.True(first >= 0 && second > first, log);
            }
            finally { history.Close(); Logger.DeleteLog("192.0.2.8_webchat"); }
            // A log name that climbs out of the log folder is refused with an ArgumentException.
            Assert.Throws<ArgumentException>(() => Logger.WriteToLog("../../../tmp/escaped", "text"));
        }

        [Fact]
        public void StoredCannedResponses_AreReadBack_AndTheChosenOneIsPutInTheOutgoingBox()
        {
            // Loaded and copied first, so the finally block can write back what was stored before.
            CS_ChatGreetings.LoadGreetingResponses(CS_ChatGreetings.Greetings.canned_responses);
            ArrayList saved = new ArrayList(CS_ChatGreetings._Responses);
            string greeting = Settings.strGreetingMessage;
            bool greet = Settings.boolUseCannedMessages;
            Settings.strGreetingMessage = "Welcome! ";
            Settings.boolUseCannedMessages = true;
            try
            {
                // The entries hold a quote, an ampersand, angle brackets and a line break, to
                // check that they survive being stored.
                CS_ChatGreetings.WriteNewGreetings(new ArrayList { "Say \"hi\" & <wave>", "Thanks for\r\nwaiting" }, CS_ChatGreetings.Greetings.canned_responses);
                CS_ChatGreetings.LoadGreetingResponses(CS_ChatGreetings.Greetings.canned_responses);
                // Each entry reads back wrapped in CRLF, and the CRLF inside the second one is
                // gone.
                Assert.Equal(new[] { "\r\nSay \"hi\" & <wave>\r\n", "\r\nThanks forwaiting\r\n" }, CS_ChatGreetings._Responses.Cast<string>());

                oChatRequest request = new oChatRequest { Help_Session_ID = 9, Guest_User_ID = "v9", Guest_Username = "Ann", Guest_User_IP = "192.0.2.9" };
                frmChatContainer container = new frmChatContainer(null, TreeItem.Item_Type.ChatUsr, request, null, "", false, "frmChatContainer_v9");
                ctrlWebChat chat = (ctrlWebChat)container.GetChatUserControl("frmChatContainer_v9");
                Button(chat, "btnCannedResponses").PerformClick();
                frmCannedResponses dialog = Application.OpenForms.OfType<frmCannedResponses>().Single();
                ((ListBox)dialog.Controls.Find("multiLineListBox1", true)[0]).SelectedIndex = 0;
                ((Button)dialog.Controls.Find("btnSelect", true)[0]).PerformClick();
                // The outgoing box gets the greeting followed by the chosen response, without the
                // CRLF it was read back with.
                Assert.Equal("Welcome! Say \"hi\" & <wave>", chat.Controls.Find("txtOutgoing", true)[0].Text);
                // Choosing a response closes the dialog.
                Assert.Empty(Application.OpenForms.OfType<frmCannedResponses>());
            }
            finally
            {
                CS_ChatGreetings.WriteNewGreetings(saved, CS_ChatGreetings.Greetings.canned_responses);
                Settings.strGreetingMessage = greeting;
                Settings.boolUseCannedMessages = greet;
            }
        }

        [Fact]
        public void Greetings_AreReadBackWithTheChosenOneMarked()
        {
            CS_ChatGreetings.LoadGreetingResponses(CS_ChatGreetings.Greetings.canned_greetings);
            ArrayList saved = new ArrayList(CS_ChatGreetings._Greetings);
            string greeting = Settings.strGreetingMessage;
            try
            {
                CS_ChatGreetings.WriteNewGreetings(new ArrayList { "Hi there!", "Good day, how may I help?" }, CS_ChatGreetings.Greetings.canned_greetings);
                // Set before loading, since loading is when the chosen greeting's index is worked
                // out.
                Settings.strGreetingMessage = "Good day, how may I help?";
                CS_ChatGreetings.LoadGreetingResponses(CS_ChatGreetings.Greetings.canned_greetings);
                Assert.Equal(new[] { "\r\nHi there!\r\n", "\r\nGood day, how may I help?\r\n" }, CS_ChatGreetings._Greetings.Cast<string>());
                // Index 1: the second greeting matches the setting, even though the stored entries
                // read back wrapped in CRLF.
                Assert.Equal(1, CS_ChatGreetings._greetings_selectionIndex);
            }
            finally
            {
                CS_ChatGreetings.WriteNewGreetings(saved, CS_ChatGreetings.Greetings.canned_greetings);
                Settings.strGreetingMessage = greeting;
            }
        }

        [Fact]
        public void BlockedIp_IsHiddenFromTheVisitorList_UntilUnblocked()
        {
            bool filtering = Settings.boolFilterIPs;
            // Filtering must be on for any entry to hide an address.
            Settings.boolFilterIPs = true;
            Func<string, bool> visible = ip => IPFilterManager.IPAddressIsVisible(new oWebVisitor { IP = ip });
            try
            {
                // An exact address, a wildcard block to hide and a wildcard block marked not
                // hidden, added in one call.
                Assert.True(IPFilterManager.AddIPFilter(new[] { new IPFilter { IPAddress = "198.51.100.7", HideIP = true }, new IPFilter { IPAddress = "198.51.101.*", HideIP = true }, new IPFilter { IPAddress = "198.51.102.*", HideIP = false } }));
                Assert.False(visible("198.51.100.7"));
                // An exact entry is not a prefix: .70 is not hidden by .7.
                Assert.True(visible("198.51.100.70"));
                Assert.False(visible("198.51.101.3"));
                // A block whose entry has HideIP false stays visible.
                Assert.True(visible("198.51.102.3"));
                Assert.Contains(IPFilterManager.GetIPFilterList().Cast<IPFilter>(), f => f.IP == "198.51.100.7" && f.HideIP);
                Settings.boolFilterIPs = false;
                // With filtering off, even a blocked address is visible.
                Assert.True(visible("198.51.100.7"));
                Settings.boolFilterIPs = true;
                Assert.True(IPFilterManager.RemoveIPFilter(new IPFilter { IP = "198.51.100.7" }));
                Assert.True(visible("198.51.100.7"));
                // Removing returns true while an entry was there and false once it is gone.
                Assert.False(IPFilterManager.RemoveIPFilter(new IPFilter { IP = "198.51.100.7" }));
            }
            finally
            {
                // Removed until none is left, so duplicates from a failed earlier run go too.
                foreach (string ip in new[] { "198.51.100.7", "198.51.101.*", "198.51.102.*" })
                    while (IPFilterManager.RemoveIPFilter(new IPFilter { IP = ip })) { }
                Settings.boolFilterIPs = filtering;
            }
        }

        [Fact]
        public void ChatRequest_GoesStaleAfter40SecondsUnheard_AndAnUpdateRenewsIt()
        {
            // Taken before the request is created, so start plus 40 seconds is not later than 40
            // seconds after its creation.
            DateTime start = DateTime.Now;
            using (InternalChatRequest held = new InternalChatRequest(new oChatRequest { Help_Session_ID = 10 }))
            {
                // At 40 seconds after creation or earlier, the request is not stale; 41 seconds or
                // more after now, it is.
                Assert.False(held.IsStale(start.AddSeconds(40)));
                Assert.True(held.IsStale(DateTime.Now.AddSeconds(41)));
                Assert.True(held.IsStale(DateTime.Now.AddSeconds(120)));
                DateTime renewed = DateTime.Now;
                // An update renews the request's time and replaces the request it holds, here with
                // help status 2.
                held.Update(new oChatRequest { Help_Session_ID = 10, HelpStatus = 2 });
                Assert.False(held.IsStale(renewed.AddSeconds(40)));
                Assert.Equal(2, held.ChatRequest.HelpStatus);
            }
        }
    }
}
