using System;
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
using Crownwood.DotNetMagic.Controls;
using SyraLin.ClientAPI;
using SyraLin.Objects.Chat_Logger;
using SyraLin.UserControls.Conversation_Controls;
using SyraLin.ZALRITO;
using Xunit;

namespace SyraLin.Tests
{
    // S8 invite, S10 chat logs and archives, S11 operator chat, B2B chat and admin notices, S12 callbacks: operator@example.com in the main window, signed in
    // through its Connect menu; agent@example.com (or partner@example.org, another company's) through a second ClientP; the
    // visitor side through the control port.
    public class OperatorChatTests : IClassFixture<SyraLinServerFixture>, IDisposable
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly System.Windows.Forms.Timer _dialogs = new System.Windows.Forms.Timer { Interval = 100 };
        private readonly Dictionary<Type, Func<Form, bool>> _scripts = new Dictionary<Type, Func<Form, bool>>();
        private readonly HashSet<Form> _handled = new HashSet<Form>();
        private readonly Dictionary<Form, DateTime> _seen = new Dictionary<Form, DateTime>();
        private readonly List<string> _said = new List<string>();
        private readonly ConcurrentQueue<string> _visitorSide = new ConcurrentQueue<string>();
        private readonly TcpClient _control = new TcpClient(SyraLinServerFixture.A, SyraLinServerFixture.ControlPort);
        private readonly StreamWriter _typed;
        private readonly ClientP _agent = new ClientP(SyraLinServerFixture.A, 5222, SyraLinServerFixture.WC, 5222, SyraLinServerFixture.WV, 5222, false);
        private readonly bool _notices = Settings.disableNotification;
        private readonly List<Form> _before = Application.OpenForms.Cast<Form>().ToList();
        private frmMainhWnd _main;

        public OperatorChatTests(SyraLinServerFixture server)
        {
            _typed = new StreamWriter(_control.GetStream()) { AutoFlush = true };
            StreamReader said = new StreamReader(_control.GetStream());
            new Thread(() => { try { string l; while ((l = said.ReadLine()) != null) _visitorSide.Enqueue(l); } catch (Exception) { } }) { IsBackground = true }.Start();
            TestHelpers.HandleAllEvents(_agent);
            // Balloon notices are not what these jobs are about.
            Settings.disableNotification = true;
            _dialogs.Tick += delegate { AnswerDialogs(); };
            _dialogs.Start();
        }

        public void Dispose()
        {
            _dialogs.Stop();
            _agent.LogOff();
            if (_main != null)
            {
                Call(_main, "mnuSyraLinDisconnect_Click", null, EventArgs.Empty);
                _main.Dispose();
            }
            foreach (Form f in Application.OpenForms.Cast<Form>().Except(_before).ToList()) f.Dispose();
            _control.Close();
            Settings.disableNotification = _notices;
        }

        #region Helpers
        private static object Get(object o, string field) { return o.GetType().GetField(field, Any).GetValue(o); }
        private static object Call(object o, string method, params object[] args)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, Any | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(o, args);
            }
        }

        private static void Until(Func<bool> done, string what) { TestHelpers.Until(done, what); }

        /// <summary>Types a line on the visitor side (the control port) and returns the server's first line that starts with expect.</summary>
        private string Visitor(string line, string expect)
        {
            if (line != null) _typed.WriteLine(line);
            string found = null;
            Until(() => { string l; while (found == null && _visitorSide.TryDequeue(out l)) if (l.StartsWith(expect)) found = l; return found != null; }, "\"" + expect + "\" on the visitor side");
            return found;
        }

        /// <summary>Scripts the next modal dialog of type T: the step runs on each tick until it returns true (or 15 s pass,
        /// when the dialog is closed like an unscripted one, so that no dialog is left open).</summary>
        private void On<T>(Func<T, bool> step) where T : Form { _scripts[typeof(T)] = f => step((T)f); }

        /// <summary>Runs the scripts; any other modal dialog is recorded and answered Yes (message boxes) or closed.</summary>
        private void AnswerDialogs()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || f.IsDisposed || _handled.Contains(f)) continue;
                Func<Form, bool> step;
                if (!_seen.ContainsKey(f)) _seen[f] = DateTime.Now;
                if (_scripts.TryGetValue(f.GetType(), out step) && DateTime.Now < _seen[f].AddSeconds(15))
                {
                    if (step(f)) { _scripts.Remove(f.GetType()); _handled.Add(f); }
                    continue;
                }
                _handled.Add(f);
                FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                _said.Add(text != null ? (string)text.GetValue(f) : f.Text);
                f.DialogResult = f.Controls.OfType<Button>().Any(b => b.Text.Replace("&", "") == "Yes") ? DialogResult.Yes : DialogResult.OK;
            }
        }

        /// <summary>Signs operator@example.com in as the program does: server settings, the main window, its Connect menu.</summary>
        private void SignIn()
        {
            TestHelpers.UseServers(SyraLinServerFixture.A, SyraLinServerFixture.WC, SyraLinServerFixture.WV);
            Settings.strSyraLinUsername = "operator@example.com";
            Settings.strSyraLinPassword = "demo";
            Settings.SyraLin_View_Mode = 0;
            _main = new frmMainhWnd();
            _main.Show();
            Application.DoEvents();
            foreach (frmAccountCreation first in Application.OpenForms.OfType<frmAccountCreation>().ToList()) first.Close();
            Call(_main, "mnuSyraLinConnect_Click", null, EventArgs.Empty);
            // The wallet is not set up, so the main window asks for it once the sign-in is complete.
            Until(() => Application.OpenForms.OfType<frmWalletCreation>().Any(), "the sign-in and the wallet form");
            foreach (frmWalletCreation w in Application.OpenForms.OfType<frmWalletCreation>().ToList()) w.Close();
        }

        private void SignInAgent()
        {
            ManualResetEventSlim done = new ManualResetEventSlim();
            _agent.StatusNotification += n => { if (n.NoticeType == NotificationType.Login_Complete) done.Set(); };
            _agent.Login("agent@example.com", "agent", "5.0", UserPresence.Online);
            Until(() => done.IsSet, "the agent's sign-in");
        }

        private TreeControl Tree { get { return (TreeControl)Get(_main, "treeItems"); } }

        /// <summary>The agent writes to the main window, whose chat window answers with line; returns that window.</summary>
        private frmChatContainer ChatWithAgent(string line)
        {
            _agent.SendOperatorMessage(1, 2, "Demo Agent", "agent@example.com", "Are you there?");
            string key = "frmChatContainer_2_agent@example.com_1_operator@example.com";
            Until(() => Application.OpenForms.OfType<frmChatContainer>().Any(f => f.Name == key), "the chat window");
            frmChatContainer window = Application.OpenForms.OfType<frmChatContainer>().Single(f => f.Name == key);
            ctrlOperatorToOperatorChat chat = (ctrlOperatorToOperatorChat)window.GetChatUserControl(key);
            ((RichTextBox)Get(chat, "txtOutgoing")).Text = line;
            ((Button)Get(chat, "btnSendMessage")).PerformClick();
            return window;
        }

        /// <summary>The main window's Chat History item: the settings window on its Logs/History panel.</summary>
        private Control HistoryPanel()
        {
            Call(_main, "btnChatHistory_Click", null, EventArgs.Empty);
            return (Control)Get(Get(_main, "frmSettingsWnd"), "_SettingsLogs");
        }
        #endregion

        [Fact]
        public void Invite_FromTheVisitorTree_ReachesTheVisitor_AndTheChatRunsInTheNewWindow()
        {
            SignIn();
            string visitor = Visitor("visitor Carol 1", "visitor v").Split(' ')[1];
            Until(() => Tree.GetNodeFromKey("oWebVisitor_" + visitor) != null, "the visitor in the tree");
            Until(() => _main.CS_AGSXMPP_Client.VisitorChatServerConnected, "the chat server sign-in");

            // The visitor's node, then Send Message from its menu.
            Tree.SelectedNode = Tree.GetNodeFromKey("oWebVisitor_" + visitor);
            Call(_main, "mnuSyraLinSendMessage_Click", null, EventArgs.Empty);
            string invite = Visitor(null, "invite ");
            Assert.EndsWith(" to visitor " + visitor + " by operator@example.com", invite);
            string session = invite.Split(' ')[1];
            frmChatContainer window = Application.OpenForms.OfType<frmChatContainer>().Single(f => f.Name == "frmChatContainer_" + visitor);
            ctrlWebChat chat = (ctrlWebChat)window.GetChatUserControl(window.Name);
            Assert.Contains("Invitation sent to 127.0.0.1.", chat._ConversationText);

            // The server engages the chat to this operator; the operator's line reaches the visitor, and the visitor's line the window.
            Until(() => chat.SessionEnabled, "the chat to be engaged");
            RichTextBox outgoing = (RichTextBox)Get(chat, "txtOutgoing");
            outgoing.Text = "Hello Carol, can I help?";
            ((Button)Get(chat, "btnSendMessage")).PerformClick();
            Assert.Equal("reply " + session + " operator@example.com: Hello Carol, can I help?", Visitor(null, "reply " + session));
            Visitor("say " + session + " Just looking, thanks", "said in chat " + session);
            Until(() => chat._ConversationText.Contains("[Visitor]: Just looking, thanks"), "the visitor's line in the window");

            // Inviting the same visitor again opens no second window.
            Call(_main, "mnuSyraLinSendMessage_Click", null, EventArgs.Empty);
            Assert.Single(Application.OpenForms.OfType<frmChatContainer>());
            Assert.Empty(_said);
        }

        [Fact]
        public void OperatorChat_LinesAndTypingGoBothWaysBetweenTheMainWindowAndTheOtherOperator()
        {
            List<oOperatorMessage> toAgent = new List<oOperatorMessage>();
            List<oTypingIndicator> agentSees = new List<oTypingIndicator>();
            _agent.OperatorChatMessage += m => { lock (toAgent) toAgent.Add(m); };
            _agent.OperatorTypingIndicatorChange += t => { lock (agentSees) agentSees.Add(t); };
            SignIn();
            SignInAgent();

            // The agent writes first: the main window opens the chat window with the line.
            _agent.SendOperatorMessage(1, 2, "Demo Agent", "agent@example.com", "Are you there?");
            string key = "frmChatContainer_2_agent@example.com_1_operator@example.com";
            Until(() => Application.OpenForms.OfType<frmChatContainer>().Any(f => f.Name == key), "the chat window");
            frmChatContainer window = Application.OpenForms.OfType<frmChatContainer>().Single(f => f.Name == key);
            ctrlOperatorToOperatorChat chat = (ctrlOperatorToOperatorChat)window.GetChatUserControl(key);
            RichTextBox incoming = (RichTextBox)Get(chat, "txtIncoming"), outgoing = (RichTextBox)Get(chat, "txtOutgoing");
            Assert.Contains("[agent@example.com]: Are you there?", incoming.Text);

            // The agent's typing shows in the window's status bar.
            _agent.SendOperatorTypingChange(new oTypingIndicator { SenderID = 2, SenderEmail = "agent@example.com", RecepientID = 1, RecepientEmail = "operator@example.com", IsTyping = 1 });
            ToolStripItem typing = (ToolStripItem)Get(window, "lblTypingIndicator");
            Until(() => typing.Text == "agent@example.com is typing...", "the agent's typing");

            // Typing in the window tells the agent, sending delivers the line and clears the box, which stops the typing.
            outgoing.Text = "Yes, what's up?";
            Until(() => { lock (agentSees) return agentSees.Any(t => t.IsTyping == 1 && t.SenderID == 1); }, "the operator's typing at the agent");
            ((Button)Get(chat, "btnSendMessage")).PerformClick();
            Until(() => { lock (toAgent) return toAgent.Count > 0; }, "the line at the agent");
            Assert.Equal("operator@example.com", toAgent[0].FromOperatorEmail);
            Assert.Equal("Yes, what's up?", toAgent[0].ChatMessage);
            Assert.Contains("[operator@example.com]: Yes, what's up?", incoming.Text);
            Assert.Equal("", outgoing.Text);
            Until(() => { lock (agentSees) return agentSees.Last().IsTyping == 0; }, "the typing to stop at the agent");

            // A later line from the agent goes to the same window.
            _agent.SendOperatorMessage(1, 2, "Demo Agent", "agent@example.com", "Never mind.");
            Until(() => incoming.Text.Contains("[agent@example.com]: Never mind."), "the agent's second line");
            Assert.Single(Application.OpenForms.OfType<frmChatContainer>());
        }

        [Fact]
        public void B2BChat_AnOperatorOfAnotherCompanyIsAddedFromTheMainWindow_AndLinesGoBothWays()
        {
            List<oSyraLinB2BOperator> partnerGot = new List<oSyraLinB2BOperator>();
            List<oOperatorMessage> toPartner = new List<oOperatorMessage>();
            _agent.AddSyraLinB2bOperator += o => { lock (partnerGot) partnerGot.Add(o); };
            _agent.OperatorChatMessage += m => { lock (toPartner) toPartner.Add(m); };
            try
            {
                SignIn();
                ManualResetEventSlim done = new ManualResetEventSlim();
                _agent.StatusNotification += n => { if (n.NoticeType == NotificationType.Login_Complete) done.Set(); };
                _agent.Login("partner@example.org", "partner", "5.0", UserPresence.Online);
                Until(() => done.IsSet, "the partner's sign-in");

                // Add Contact asks for an operator's e-mail address and refuses a bare name.
                string network = null;
                frmAddContact dialog = null;
                On<frmAddContact>(add =>
                {
                    dialog = add;
                    TextBox name = (TextBox)Get(add, "txtUserName");
                    Action press = ((Button)Get(add, "btnAdd")).PerformClick;
                    network = ((ComboBox)Get(add, "cmbNetwork")).Text;
                    if (name.Text == "") { name.Text = "partner"; add.BeginInvoke(press); return false; }
                    if (!_said.Contains("Please enter the operator's e-mail address.")) return false;
                    name.Text = "partner@example.org";
                    add.BeginInvoke(press);
                    return true;
                });
                Call(_main, "mnuSyraLinAddContact_Click", null, EventArgs.Empty);
                dialog.Dispose();
                Assert.Equal("SyraLin operator (e-mail)", network);
                Assert.Equal(new[] { "Please enter the operator's e-mail address." }, _said);

                // The server joins the two: each side gets the other as a B2B operator.
                string key = "oSyraLinB2BOperator_3_1_operator@example.com";
                Until(() => Tree.GetNodeFromKey(key) != null, "the partner among the contacts");
                Assert.Equal("Partner Operator [partner@example.org]", Tree.GetNodeFromKey(key).Text);
                Until(() => { lock (partnerGot) return partnerGot.Any(o => o.Email == "operator@example.com"); }, "the operator at the partner");

                // Send Message on the contact opens the operator chat window; a line goes each way.
                Tree.SelectedNode = Tree.GetNodeFromKey(key);
                Call(_main, "mnuSyraLinSendMessage_Click", null, EventArgs.Empty);
                string win = "frmChatContainer_3_partner@example.org_1_operator@example.com";
                frmChatContainer window = Application.OpenForms.OfType<frmChatContainer>().Single(f => f.Name == win);
                ctrlOperatorToOperatorChat chat = (ctrlOperatorToOperatorChat)window.GetChatUserControl(win);
                RichTextBox incoming = (RichTextBox)Get(chat, "txtIncoming");
                ((RichTextBox)Get(chat, "txtOutgoing")).Text = "Shall we share the lead?";
                ((Button)Get(chat, "btnSendMessage")).PerformClick();
                Until(() => { lock (toPartner) return toPartner.Count > 0; }, "the line at the partner");
                Assert.Equal(new[] { "operator@example.com", "Shall we share the lead?" }, new[] { toPartner[0].FromOperatorEmail, toPartner[0].ChatMessage });
                _agent.SendOperatorMessage(1, 3, "Partner Operator", "partner@example.org", "Yes, send it over.");
                Until(() => incoming.Text.Contains("[partner@example.org]: Yes, send it over."), "the partner's line");
                Assert.Single(Application.OpenForms.OfType<frmChatContainer>());

                // Removing the contact (after a Yes) takes it from the tree; the server forgets the pair for the other tests.
                Tree.SelectedNode = Tree.GetNodeFromKey(key);
                Call(_main, "mnuSyraLinBuddyDelete_Click", null, EventArgs.Empty);
                Assert.Contains("Are you sure you want to remove this person from your buddy list?", _said);
                Until(() => Tree.GetNodeFromKey(key) == null, "the contact to go");
            }
            finally
            {
                File.Delete(BuddyManager.buddiesPath);
            }
        }

        [Fact]
        public void AdminNotice_SentFromTheZalriToTool_ReachesTheOtherOperator_AndShowsInTheNoticeWindow()
        {
            List<oAdminNotifyMessage> agentGot = new List<oAdminNotifyMessage>();
            _agent.AdministrationMessage += m => { lock (agentGot) agentGot.Add(m); };
            SignIn();
            SignInAgent();

            // The tool is opened modally from the main window's Menu > Admin Message; the script writes the notice and presses Send.
            string left = null;
            On<frmZalriToTool>(tool =>
            {
                RichTextBox text = (RichTextBox)Get(tool, "txtMessage");
                if (left == null)
                {
                    left = text.Text = "Servers restart at noon.";
                    tool.BeginInvoke((Action)((Button)Get(tool, "btnSendGlobalMessage")).PerformClick);
                    return false;
                }
                if (!_said.Contains("Administrator message was sent.")) return false;
                left = text.Text;
                tool.Close();
                return true;
            });
            ((DevComponents.DotNetBar.ButtonItem)Get(_main, "btnAdminMessage")).RaiseClick();
            Assert.Equal(new[] { "Administrator message was sent." }, _said);
            Assert.Equal("", left);

            Until(() => { lock (agentGot) return agentGot.Count > 0; }, "the notice at the agent");
            Assert.Equal("Servers restart at noon.", agentGot[0].Message);
            Assert.Equal(AdminMessageType.Notify, agentGot[0].NotifyMessageType);

            // The server gives the notice to every signed-in operator of the company, the sender's main window included.
            Until(() => Application.OpenForms.OfType<frmZalriToMessage_Received>().Any(), "the notice window");
            frmZalriToMessage_Received notice = Application.OpenForms.OfType<frmZalriToMessage_Received>().Single();
            RichTextBox shown = (RichTextBox)Get(notice, "txtZalriToMessages");
            Assert.EndsWith("Servers restart at noon.", shown.Text);

            // A second notice, from the agent, replaces the text of the same window.
            _agent.SendAdministrationMessage(new oAdminNotifyMessage { Message = "Lunch is in.", ParentSiteID = agentGot[0].ParentSiteID, MessageTime = DateTime.Now.ToString() });
            Until(() => shown.Text.EndsWith("Lunch is in."), "the second notice");
            Assert.DoesNotContain("noon", shown.Text);
            Assert.Single(Application.OpenForms.OfType<frmZalriToMessage_Received>());
            notice.Close();
            Assert.Null(Get(_main, "_ZalriToMessageWindow"));
        }

        [Fact]
        public void ACallbackPlacedAsTheOperatorSignsIn_IsInTheCallCenterGrid_ThoughThePaneWasNeverShown()
        {
            // Placed before the chat connection is open, so only what the sign-in brings can show it.
            string fay = Visitor("callback Fay 5550001111 Please call me back", "callback ").Split(' ')[1];
            SignIn();
            DataGridView grid = (DataGridView)Get(_main, "dgCallBack");
            Until(() => grid.Rows.Cast<DataGridViewRow>().Any(r => Convert.ToString(r.Cells["colCallbackID"].Value) == fay), "the callback in the grid");
        }

        [Fact]
        public void Callbacks_PlacedByVisitors_AreTakenNotedRepliedGivenBackDeletedAndShownAmongTheDeleted()
        {
            oCallbackRequest[] agentSees = new oCallbackRequest[0];
            _agent.CallbackRequestUpdate += list => agentSees = list.Cast<oCallbackRequest>().ToArray();
            Func<string, oCallbackRequest> atAgent = id => agentSees.FirstOrDefault(x => x.CallBackID.ToString() == id);
            SignIn();
            SignInAgent();
            // Both chat connections sign in after Login_Complete; an answer on each shows the server has them.
            foreach (ClientP client in new[] { _main.CS_AGSXMPP_Client, _agent })
            {
                bool answered = false;
                client.CallbackRequestUpdate += list => answered = true;
                Until(() => client.VisitorChatServerConnected, "the chat connection's sign-in");
                client.GetCallbackMessages(new oCallbackRequest { HasRead = -1, WebsiteID = -1 });
                Until(() => answered, "the chat server's callbacks");
            }
            DataGridView grid = (DataGridView)Get(_main, "dgCallBack");
            Func<string, DataGridViewRow> row = id => grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToString(r.Cells["colCallbackID"].Value) == id);
            ToolStripMenuItem possession = (ToolStripMenuItem)Get(_main, "mnuTakePossession");
            // Clicks reach the grid as mouse events, so the grid selects the row and raises its own cell events.
            Action<string, int, MouseButtons> click = (id, column, button) =>
            {
                System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(column, row(id).Index, false);
                MouseEventArgs at = new MouseEventArgs(button, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
                Call(grid, "OnMouseDown", at);
                Call(grid, "OnMouseUp", at);
                Call(grid, "OnMouseClick", at);
            };
            // A row is picked with the left button, then its menu opened with the right.
            Action<string> rightClick = id =>
            {
                click(id, 4, MouseButtons.Left);
                click(id, 4, MouseButtons.Right);
                Call(_main, "contextMenuCallCenter_Opening", null, new System.ComponentModel.CancelEventArgs());
            };
            Action<string, int> clickCell = (id, column) => { click(id, 4, MouseButtons.Left); click(id, column, MouseButtons.Left); };

            // A visitor asks for a call: the row appears, unclaimed, with the question.
            string dave = Visitor("callback Dave 5551234567 Please call me about pricing", "callback ").Split(' ')[1];
            Until(() => row(dave) != null && atAgent(dave) != null, "the callback in the grid and at the agent");
            Assert.Equal("+15551234567", row(dave).Cells["colNumber"].Value);
            Assert.Equal(0, Convert.ToInt32(row(dave).Cells["colCalled"].Value));
            rightClick(dave);
            Assert.Equal("Please call me about pricing", ((Control)Get(_main, "txtCallbackMessage")).Text);

            // Taking possession: the server keeps it, the agent sees it taken by this operator.
            Assert.Equal("Take Possession of this Call", possession.Text);
            possession.PerformClick();
            Until(() => atAgent(dave).HasRead == 2, "the possession at the agent");
            Assert.Equal("operator@example.com", atAgent(dave).OperatorAcceptedEmail);
            Assert.Equal(2, Convert.ToInt32(row(dave).Cells["colCalled"].Value));

            // A note, from the note column: the memo window sends it.
            clickCell(dave, 1);
            frmPhoneNumber memo = Application.OpenForms.OfType<frmPhoneNumber>().Single();
            ((TextBox)Get(memo, "txtValue")).Text = "Left a voicemail";
            ((Button)Get(memo, "btnOK")).PerformClick();
            Until(() => atAgent(dave).OperatorAcceptedMessage == "Left a voicemail", "the note at the agent");
            Until(() => ((oCallbackRequest)row(dave).Cells["colCalled"].Tag).OperatorAcceptedMessage == "Left a voicemail", "the note in the grid");

            // Giving it back (after a Yes) puts it in the queue again.
            rightClick(dave);
            Assert.Equal("Give Possession of this Call", possession.Text);
            possession.PerformClick();
            Assert.Contains("Are you sure you want to give possession of the selected callback message", _said);
            Until(() => atAgent(dave).HasRead == 1 && atAgent(dave).OperatorAcceptedID == 0, "the call back in the queue at the agent");

            // A visitor who left an e-mail address is answered by mail from the call column, which also claims the request.
            string outbox = Path.Combine(Path.GetTempPath(), "syralin-outbox-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("SYRALIN_OUTBOX", outbox);
            string erin = null;
            try
            {
                erin = Visitor("callback Erin erin@example.org Send me the brochure", "callback ").Split(' ')[1];
                Until(() => row(erin) != null, "the e-mail callback in the grid");
                clickCell(erin, 2);
                frmSyraLinEmailer mail = Application.OpenForms.OfType<frmSyraLinEmailer>().Single();
                Assert.Equal(new[] { "erin@example.org", "Re: Callback Reply", "Send me the brochure" },
                    new[] { "txtTo", "txtSubject", "txtBody" }.Select(f => ((Control)Get(mail, f)).Text));
                ((Control)Get(mail, "txtBody")).Text = "Here it is.";
                ((Button)Get(mail, "btnSend")).PerformClick();
                Until(() => mail.IsDisposed, "the mail to be sent");
                string sent = File.ReadAllText(Directory.GetFiles(outbox).Single());
                Assert.StartsWith("To: erin@example.org\r\nSubject: Re: Callback Reply", sent);
                Assert.EndsWith("\r\n\r\nHere it is.", sent);
                Until(() => atAgent(erin).HasRead == 2, "the e-mail callback claimed at the agent");
            }
            finally
            {
                Environment.SetEnvironmentVariable("SYRALIN_OUTBOX", null);
                if (Directory.Exists(outbox)) Directory.Delete(outbox, true);
            }

            // Deleting (after a Yes) takes the row away and moves the request among the deleted ones.
            clickCell(dave, 3);
            Assert.Null(row(dave));
            Until(() => atAgent(dave) == null, "the callback gone at the agent");

            // The deleted view (an admin's) lists it; deleting it there removes it for good.
            ComboBox view = (ComboBox)Get(_main, "cbCallbackOptions");
            view.SelectedIndex = 2;
            Until(() => row(dave) != null, "the deleted callback");
            Assert.Equal(3, Convert.ToInt32(row(dave).Cells["colCalled"].Value));
            clickCell(dave, 3);
            Assert.Contains("Are you sure you want to delete the selected callback message permanently?", _said);
            Assert.Null(row(dave));
            oCallbackRequest[] deleted = null;
            _agent.GetDeletedCallBackList += list => deleted = list.Cast<oCallbackRequest>().ToArray();
            // The delete went over the main window's chat connection and the agent asks over its account one: asked until it is gone.
            Until(() =>
            {
                if (deleted != null && !deleted.Any(x => x.CallBackID.ToString() == dave)) return true;
                deleted = null;
                _agent.GetDeletedCallbackMessages(new oCallbackRequest { OperatorID = -1, WebsiteID = -1 });
                Thread.Sleep(100);
                return false;
            }, "the callback gone for good at the agent");
            view.SelectedIndex = 0;
            Until(() => row(erin) != null, "the other callbacks again");

            // An update that no longer lists some callbacks takes each of their rows away.
            string gus = Visitor("callback Gus 5550002222 Call me", "callback ").Split(' ')[1], hal = Visitor("callback Hal 5550003333 Call me too", "callback ").Split(' ')[1];
            Until(() => row(gus) != null && row(hal) != null, "two more callbacks in the grid");
            agsXMPP.Xml.Dom.ElementList listed = new agsXMPP.Xml.Dom.ElementList();
            listed.Add((oCallbackRequest)row(erin).Cells["colCalled"].Tag);
            Call(_main, "_Client_CallbackRequestUpdate", listed);
            Assert.Equal(new[] { erin }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["colCallbackID"].Value)));
        }

        [Fact]
        public void LogsHistory_AClosedOperatorChatIsArchivedOnTheServer_FoundByDateInTheHistoryPanel_AndShown()
        {
            List<oArchivedConversation> agentFinds = new List<oArchivedConversation>();
            _agent.ArchivedConversations += a => { lock (agentFinds) agentFinds.Add(a); };
            SignIn();
            SignInAgent();
            // The server copy is kept only with Data Preservation (feature 3), marked paid for this test.
            _typed.WriteLine("paid 3");
            Until(() => _main.CS_AGSXMPP_Client.IsActiveFeature(3), "Data Preservation");
            string line = "Archive me " + Guid.NewGuid().ToString("N");
            try
            {
                ChatWithAgent(line).Close();
                // The server has it for the company: the agent finds it too.
                Func<oArchivedConversation> stored = () => { lock (agentFinds) return agentFinds.FirstOrDefault(a => a.ConversationText.Contains(line)); };
                Until(() =>
                {
                    _agent.ArchivedConversationUpdate(new oArchivedConversation { ParentWebsiteID = 1, UpdateType = ObjectUpdateType.Get });
                    Thread.Sleep(200);
                    return stored() != null;
                }, "the archive on the server");
                Assert.Equal(1, stored().OperatorID);
                Assert.Contains("[agent@example.com]: Are you there?", stored().ConversationText);

                // The history panel searches the archive by date, lists the chat and shows its text when it is chosen.
                Control panel = HistoryPanel();
                ListView found = (ListView)Get(panel, "lvArchive");
                TextBox shown = (TextBox)Get(panel, "txtConversation");
                Button search = (Button)Get(panel, "btnSearch");
                ((System.Windows.Forms.TabControl)Get(panel, "tabLogs")).SelectedIndex = 1;
                search.PerformClick();
                Func<ListViewItem> row = () => found.Items.Cast<ListViewItem>().FirstOrDefault(i => ((oArchivedConversation)i.Tag).ConversationText.Contains(line));
                Until(() => row() != null, "the chat among the archives");
                Assert.Equal("www.example.com", row().SubItems[2].Text);
                row().Selected = true;
                Assert.Contains("[operator@example.com]: " + line + "\r\n", shown.Text);

                // Chats outside the dates searched for are not listed.
                ((DateTimePicker)Get(panel, "dtFrom")).Value = DateTime.Today.AddDays(1);
                ((DateTimePicker)Get(panel, "dtTo")).Value = DateTime.Today.AddDays(2);
                int answers = 0;
                _main.CS_AGSXMPP_Client.ArchivedConversations += a => Interlocked.Increment(ref answers);
                search.PerformClick();
                Until(() => answers > 0, "the server's answer");
                Application.DoEvents();
                Assert.Empty(found.Items);
                Assert.Equal("", shown.Text);
            }
            finally { Logger.DeleteLog("agent_syralin"); _typed.WriteLine("unpaid 3"); }
        }

        [Fact]
        public void LogsHistory_AClosedOperatorChatIsLoggedOnThisComputer_AndTheHistoryPanelListsViewsAndDeletesTheLog()
        {
            SignIn();
            SignInAgent();
            string line = "Log me " + Guid.NewGuid().ToString("N");
            try
            {
                ChatWithAgent(line).Close();
                Control panel = HistoryPanel();
                ListBox logs = (ListBox)Get(panel, "lstLogs");
                Assert.Contains("agent_syralin", logs.Items.Cast<string>());

                // View opens the log in the program's browser window.
                logs.SelectedItem = "agent_syralin";
                ((Button)Get(panel, "btnViewLog")).PerformClick();
                frmWebExplorer history = Application.OpenForms.OfType<frmWebExplorer>().Last();
                string file = history.Text, log = File.ReadAllText(file);
                history.Close();
                Assert.Contains("[agent@example.com]: Are you there?", log);
                Assert.Contains("[operator@example.com]: " + line, log);

                // Delete asks first, then removes the file and its entry.
                ((Button)Get(panel, "btnDeleteLog")).PerformClick();
                Assert.Equal(new[] { "Delete the conversation log of agent_syralin?" }, _said);
                Assert.DoesNotContain("agent_syralin", logs.Items.Cast<string>());
                Assert.False(File.Exists(file));
            }
            finally { Logger.DeleteLog("agent_syralin"); }
        }
    }
}
