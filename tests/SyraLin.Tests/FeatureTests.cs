using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CSAPIOBJRef.APIObjects;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using SyraLin.UserControls.FOD_Controls;
using Xunit;

namespace SyraLin.Tests
{
    /// <summary>
    /// The SyraLin server stand-in with an account, one site, one department and its features, on three
    /// addresses of 127.41.x (ClientP always uses port 5222; x differs from run to run so that runs at the same time do not meet).
    /// </summary>
    public class FeatureServerFixture : IDisposable
    {
        public readonly string A, WC, WV;
        private readonly Process _server;
        private readonly string _data = Path.Combine(Path.GetTempPath(), "syralin-fod-" + Guid.NewGuid().ToString("N") + ".txt");
        private readonly TcpClient _control;
        private readonly StreamReader _said;
        private readonly StreamWriter _typed;

        public FeatureServerFixture()
        {
            string net = "127.41." + new Random().Next(1, 255) + ".";
            A = net + "1"; WC = net + "2"; WV = net + "3";
            File.WriteAllLines(_data, new[] {
                "account|1|operator@example.com|" + Encrypt.encrypt("demo") + "|Demo Operator|1|1",
                "account|2|agent@example.com|" + Encrypt.encrypt("agent") + "|Demo Agent|0|1",
                "website|1|1|www.example.com", "department|1|1|Sales",
                "feature|2|Departments|5", "feature|4|Operator Seats|10", "feature|6|Multiple Websites|5",
                "feature|10|Icon Editor|5", "feature|11|Popup Control|5", "feature|15|Chat Window Templates|5", "feature|20|Wallet|0", "feature|24|Conference Rooms|5", "feature|25|Exit Poll|2",
                "feature|1|VOIP Callback|5", "feature|5|Inline Flash Chat|5", "feature|9|Language Translation|10", "feature|12|Auction Support|5", "feature|13|External Chat Links|5",
                "feature|16|Page Thumbnails|5", "feature|17|Auto Chat Invites|5", "feature|21|LiveLook|20", "feature|23|Salesforce Integration|10" });
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SyraLinServer.exe");
            _server = Process.Start(new ProcessStartInfo(exe, "A:" + A + " WC:" + WC + " WV:" + WV + " CP:" + A + ":5294 DATA:" + _data)
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            _server.OutputDataReceived += (s, e) => { };
            _server.BeginOutputReadLine();
            for (int i = 0; i < 100 && _control == null; i++)
                try { _control = new TcpClient(A, 5294) { ReceiveTimeout = 10000 }; } catch (SocketException) { Thread.Sleep(100); }
            _said = new StreamReader(_control.GetStream());
            _typed = new StreamWriter(_control.GetStream()) { AutoFlush = true };
        }

        /// <summary>Sends a control-port command and waits for the server's line that starts with expect.</summary>
        public void Command(string line, string expect)
        {
            _typed.WriteLine(line);
            while (!_said.ReadLine().StartsWith(expect)) { }
        }

        public void Dispose()
        {
            _control.Close();
            _server.Kill();
            _server.WaitForExit();
            File.Delete(_data);
        }
    }

    // S22/S23: the feature window opened from the main window after its own sign-in to the server stand-in.
    public class FeatureTests : IClassFixture<FeatureServerFixture>, IDisposable
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly FeatureServerFixture _server;
        private System.Windows.Forms.Timer _dialogTimer;
        private readonly Dictionary<Type, Func<Form, bool>> _scripts = new Dictionary<Type, Func<Form, bool>>();
        private readonly HashSet<Form> _handled = new HashSet<Form>();
        /// <summary>What the message boxes and other unscripted dialogs said (each is answered No / closed).</summary>
        private readonly List<string> _said = new List<string>();
        /// <summary>Questions answered Yes (by their start); all others are answered No.</summary>
        private readonly List<string> _yes = new List<string>();
        /// <summary>The last value the server sent for each feature (set once the client has taken the feature's entry in;
        /// FeatureManager reads the client's list unlocked, so a test reads it only after that).</summary>
        private readonly ConcurrentDictionary<int, string> _values = new ConcurrentDictionary<int, string>();
        private frmMainhWnd _main;

        public FeatureTests(FeatureServerFixture server)
        {
            _server = server;
        }

        public void Dispose()
        {
            if (_main != null)
            {
                Call(_main, "mnuSyraLinDisconnect_Click", null, EventArgs.Empty);
                _main.Dispose();
                _dialogTimer.Dispose();
            }
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        }

        #region Helpers
        private static object Get(object o, string field) { return o.GetType().GetField(field, Any).GetValue(o); }
        private static object Call(object o, string method, params object[] args) { return o.GetType().GetMethod(method, Any).Invoke(o, args); }
        private static T Find<T>(Control root, Func<T, bool> match) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                T found = c as T != null && match((T)c) ? (T)c : Find(c, match);
                if (found != null) return found;
            }
            return null;
        }
        private static void Press(Control root, string text) { Find<Button>(root, b => b.Text == text && b.Enabled).PerformClick(); }

        private static void Until(Func<bool> done, string what) { TestHelpers.Until(done, what); }

        /// <summary>Scripts the next dialog of type T: the step runs on each tick until it returns true (it fills and clicks).</summary>
        private void On<T>(Func<T, bool> step) where T : Form { _scripts[typeof(T)] = f => step((T)f); }

        private void AnswerDialogs()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || f.IsDisposed || _handled.Contains(f)) continue;
                Func<Form, bool> step;
                if (_scripts.TryGetValue(f.GetType(), out step))
                {
                    // Run outside this tick: a timer does not tick again while its handler runs, and a step may open a message box.
                    _handled.Add(f);
                    f.BeginInvoke((MethodInvoker)delegate { if (step(f)) _scripts.Remove(f.GetType()); else _handled.Remove(f); });
                    continue;
                }
                _handled.Add(f);
                FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                string said = text != null ? (string)text.GetValue(f) : string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text));
                _said.Add(said);
                f.DialogResult = _yes.Any(said.StartsWith) ? DialogResult.Yes : DialogResult.No;
            }
        }

        private string Said(Action act)
        {
            int before = _said.Count;
            act();
            Until(() => Application.OpenForms.Cast<Form>().All(f => !f.Modal), "the dialogs to close");
            return string.Join(" | ", _said.Skip(before));
        }

        /// <summary>Signs in as the program does: server and account settings, the main window, its Connect menu.</summary>
        private frmWalletCreation SignIn()
        {
            TestHelpers.UseServers(_server.A, _server.WC, _server.WV);
            Settings.strSyraLinUsername = "operator@example.com";
            Settings.strSyraLinPassword = "demo";
            Settings.SyraLinConnectOnStartup = false;
            Settings.disableNotification = true; // balloon notices are not what these jobs are about
            // Dialogs are answered from this thread's message loop, where the forms live.
            _dialogTimer = new System.Windows.Forms.Timer { Interval = 100 };
            _dialogTimer.Tick += delegate { AnswerDialogs(); };
            _dialogTimer.Start();
            _main = new frmMainhWnd();
            _main.Show();
            Application.DoEvents();
            foreach (frmAccountCreation first in Application.OpenForms.OfType<frmAccountCreation>().ToList()) first.Close();
            Call(_main, "mnuSyraLinConnect_Click", null, EventArgs.Empty);
            _main.CS_AGSXMPP_Client.UpdateFeatureOnDemand += x => _values[x.ID] = x.FODValue;
            // The wallet is not set up, so the main window asks for it once the sign-in is complete.
            Until(() => Application.OpenForms.OfType<frmWalletCreation>().Any(), "the sign-in and the wallet form");
            return Application.OpenForms.OfType<frmWalletCreation>().Single();
        }

        private frmFeatureContainer OpenFromMenu(string menu)
        {
            Call(_main, menu, null, EventArgs.Empty);
            frmFeatureContainer f = (frmFeatureContainer)Get(_main, "_frmFeaturesOnDemandController");
            Application.DoEvents();
            return f;
        }

        private string Sent(int feature) { string v; return _values.TryGetValue(feature, out v) ? v : null; }

        private static Control Page(frmFeatureContainer f) { return (Control)Get(f, "_CurrentPage"); }

        /// <summary>Whether the page's panel is in front of its siblings (the page's way of showing one of its views).</summary>
        private static bool Front(Control page, string panel) { Control p = (Control)Get(page, panel); return p.Parent.Controls.GetChildIndex(p) == 0; }

        /// <summary>Whether the control is shown whole: within its parent's area, and so on up to its window.</summary>
        private static bool Whole(Control c)
        {
            for (; c.Parent != null; c = c.Parent) if (!c.Parent.ClientRectangle.Contains(c.Bounds)) return false;
            return true;
        }

        /// <summary>Asks for a trial on the feature's page; the server refuses it, and the page is shown anew as not active, Configure shut.</summary>
        private void RefusedTrial(frmFeatureContainer fod, ctrlFeatureManagement manage, int feature)
        {
            Said(() => Call(manage, "btn7DayTrial_Click", null, EventArgs.Empty));
            Until(() => Page(fod) != manage, "the page shown anew at the server's answer to the trial");
            Assert.False(FeatureManager.IsActiveFeature(feature));
            Assert.Equal("Not ACTIVE", ((Control)Get(Page(fod), "lblSettingValue")).Text);
            Assert.False(((ButtonX)Get(Page(fod), "btnConfigure")).Enabled);
        }

        /// <summary>How many times a page has said a template of this name was saved.</summary>
        private int Saved(string name) { return _said.Count(s => s.Contains("Template Name: " + name + " was saved")); }
        #endregion

        [Fact]
        public void Unpaid_TheWalletAndEachFeatureStopAtTheirGate()
        {
            foreach (string f in new[] { "2", "4", "6", "10", "20" }) _server.Command("unpaid " + f, "feature " + f);
            frmWalletCreation wallet = SignIn();

            // The wallet form sends the card; the server does not verify it, so nothing is subscribed.
            foreach (KeyValuePair<string, TextBox> field in (Dictionary<string, TextBox>)Get(wallet, "_Fields"))
                field.Value.Text = field.Key == "CCNumber" ? "4111111111111111" : "x";
            Press(wallet, "Create Wallet");
            Label status = (Label)Get(wallet, "lblStatus");
            Until(() => status.Text.StartsWith("The wallet could not be verified"), "the wallet answer");
            Assert.False(FeatureManager.IsActiveFeature(20));
            Press(wallet, "Later");

            // Departments: the window opens on the feature's management page, not the department page.
            frmFeatureContainer fod = OpenFromMenu("btnQTask_Departments_Click");
            ctrlFeatureManagement manage = Assert.IsType<ctrlFeatureManagement>(Page(fod));
            Assert.False(((ButtonX)Get(manage, "btnConfigure")).Enabled);
            Assert.Contains("need to have a wallet setup", Said(() => Call(manage, "btnBuyNow_Click", null, EventArgs.Empty)));
            Assert.False(FeatureManager.IsActiveFeature(2));

            // A trial is asked for (the page thanks at once); the server's answer leaves the feature unpaid and the page gated.
            // So too for Icon Editor in the window opened again: the closed window's pages no longer stop the answer.
            RefusedTrial(fod, manage, 2);
            fod.HandleFeatureUserControl(frmFeatureContainer.FeatureType.DepartmentManager, null, true);
            Assert.IsType<ctrlFeatureManagement>(Page(fod));
            fod.Close();
            fod = OpenFromMenu("btnQTask_Departments_Click");
            fod.HandleFeatureUserControl(frmFeatureContainer.FeatureType.IconEditor, null, true);
            RefusedTrial(fod, Assert.IsType<ctrlFeatureManagement>(Page(fod)), 10);
            fod.HandleFeatureUserControl(frmFeatureContainer.FeatureType.IconEditor, null, true);
            Assert.IsType<ctrlFeatureManagement>(Page(fod));

            // Websites: the page opens (the first site is free) but adding a site is refused.
            fod.HandleFeatureUserControl(frmFeatureContainer.FeatureType.MultipleWebsiteSupport, null, true);
            ctrlWebsiteManager sites = Assert.IsType<ctrlWebsiteManager>(Page(fod));
            Assert.Contains("This feature is not active", Said(() => sites.newWebsiteToolStripMenuItem_Click(null, EventArgs.Empty)));
            Assert.Single(fod._WebsiteList);

            // Operators: without paid seats the wizard asks for a trial or subscription; a subscription needs a wallet.
            ExplorerButton(fod, "btnOperators").RaiseClick();
            ctrlOperatorManager opPage = Assert.IsType<ctrlOperatorManager>(Page(fod));
            string stayedOn = null;
            On<frmAddNewOperatorWizard>(f =>
            {
                if (!(bool)Get(f, "FormLoaded")) return false;
                ((RadioButton)Get(f, "radioStartSubscription")).Checked = true;
                Press(f, "Next >");
                stayedOn = ((Wizard)Get(f, "wizard1")).SelectedPage.Name;
                Press(f, "Cancel");
                return true;
            });
            Assert.Contains("need to have a wallet setup", Said(() => opPage.btnAddNewOperator_Click(null, EventArgs.Empty)));
            Assert.Equal("wizardPageEnableFeature", stayedOn);
            Assert.Equal(2, _main.CS_AGSXMPP_Client.Operators.Cast<oOperator>().Select(o => o.ID).Distinct().Count());
        }

        [Fact]
        public void Paid_OperatorsDepartmentsAndWebsitesPagesAddThroughTheServer()
        {
            foreach (string f in new[] { "2", "4", "6" }) _server.Command("unpaid " + f, "feature " + f);
            Press(SignIn(), "Later");
            frmFeatureContainer fod = OpenFromMenu("btnQTask_Departments_Click");
            Assert.IsType<ctrlFeatureManagement>(Page(fod));

            // Marked paid on the server: the window's Departments button appears and opens the department page.
            _server.Command("paid 2", "feature 2");
            Until(() => _values.ContainsKey(2) && FeatureManager.IsActiveFeature(2), "departments to be paid");
            Until(() => ExplorerButton(fod, "btnDepartments") != null, "the Departments button");
            ExplorerButton(fod, "btnDepartments").RaiseClick();
            ctrlDepartmentManager deptPage = Assert.IsType<ctrlDepartmentManager>(Page(fod));
            // The page's Update button lies within its tab, and the add dialog's buttons within its window.
            Control update = (Control)Get(deptPage, "btnUpdateDepartment");
            Assert.True(update.Parent.ClientRectangle.Contains(update.Bounds), update.Bounds + " in " + update.Parent.ClientRectangle);
            bool whole = false;
            On<frmAddDepartment>(f =>
            {
                if (((ComboBox)Get(f, "cbWebsitesAddDepartment")).Items.Count == 0) return false;
                whole = Whole(Find<Button>(f, x => x.Text == "Cancel")) && Whole((Control)Get(f, "txtAddDepartmentName"));
                ((TextBox)Get(f, "txtAddDepartmentName")).Text = "Billing";
                Press(f, "Finish");
                return true;
            });
            Assert.Equal("", Said(deptPage.CreateNewDepartment));
            Assert.True(whole);
            Until(() => fod._DepartmentList.Cast<oDepartment>().Any(d => d.Name == "Billing"), "the new department");
            DataGridView grid = (DataGridView)Get(deptPage, "dgDepartments");
            Until(() => grid.Rows.Cast<DataGridViewRow>().Any(r => r.Cells.Cast<DataGridViewCell>().Any(c => "Billing".Equals(c.Value))), "the department in the page's grid");

            // Websites, paid with one site: adding one sends the site and one more seat, which the server keeps.
            _server.Command("paid 6 1", "feature 6");
            Until(() => _values.ContainsKey(6) && FeatureManager.IsActiveFeature(6) && ExplorerButton(fod, "btnWebsites") != null, "the Websites button");
            ExplorerButton(fod, "btnWebsites").RaiseClick();
            ctrlWebsiteManager sitePage = Assert.IsType<ctrlWebsiteManager>(Page(fod));
            AddWebsite(sitePage, "blog.example.com");
            Until(() => fod._WebsiteList.Any(w => w.Domain == "blog.example.com") && Sent(6) == "2", "the new site and its seat");

            // Operators, paid: the wizard adds an operator, whom the server then lists; the page counts three seats.
            _server.Command("paid 4", "feature 4");
            Until(() => _values.ContainsKey(4) && FeatureManager.IsActiveFeature(4), "operator seats to be paid");
            ExplorerButton(fod, "btnOperators").RaiseClick();
            ctrlOperatorManager opPage = Assert.IsType<ctrlOperatorManager>(Page(fod));
            On<frmAddNewOperatorWizard>(f =>
            {
                if (((System.Collections.ArrayList)Get(f, "_WebsiteList")).Count < 2) return false;
                ((TextBox)Get(f, "txtAddOperatorName")).Text = "New Agent";
                ((TextBox)Get(f, "txtAddOperatorEmail")).Text = "new.agent@example.com";
                ((TextBox)Get(f, "txtAddOperatorPassword")).Text = "secret";
                for (int i = 0; i < 6 && !Find<Button>(f, b => b.Text == "Finish").Enabled; i++) Press(f, "Next >");
                Press(f, "Finish");
                return true;
            });
            Said(() => opPage.btnAddNewOperator_Click(null, EventArgs.Empty));
            Until(() => _main.CS_AGSXMPP_Client.Operators.Cast<oOperator>().Any(o => o.Email == "new.agent@example.com"), "the new operator");
            Until(() => _said.Any(s => s.StartsWith("Operator creation completed")) && Sent(4) == "3", "the page's answer and the seats");

            // The toolbar's delete button is the item at its own place (nothing drawn over it); it deletes the chosen operator.
            Crownwood.DotNetMagic.Controls.TreeControl operators = (Crownwood.DotNetMagic.Controls.TreeControl)Get(opPage, "treeOperators");
            Until(() => (operators.SelectedNode = operators.Nodes.Cast<Crownwood.DotNetMagic.Controls.Node>().FirstOrDefault(n => ((oOperator)n.Tag).Email == "new.agent@example.com")) != null, "the new operator in the page");
            Call(opPage, "treeOperators_DoubleClick", null, EventArgs.Empty);
            BaseItem delete = (BaseItem)Get(opPage, "btnDeleteOperator");
            Rectangle place = delete.DisplayRectangle;
            ToolStripItem there = ((ToolStrip)((Control)Get(opPage, "ribbonBar1")).Controls[0]).GetItemAt(place.X + place.Width / 2, place.Y + place.Height / 2);
            Assert.Same(delete, there.Tag);
            _yes.Add("Are you sure you want to delete this operator?");
            Said(there.PerformClick);
            Until(() => !_main.CS_AGSXMPP_Client.Operators.Cast<oOperator>().Any(o => o.Email == "new.agent@example.com") && Sent(4) == "2", "the operator deleted");
        }

        [Fact]
        public void Paid_TemplatesConferenceRoomsAndExitPollPagesRoundTripTheServer()
        {
            foreach (string f in new[] { "10", "11", "15", "24", "25" }) _server.Command("paid " + f, "feature " + f);
            Press(SignIn(), "Later");
            frmFeatureContainer fod = OpenFromMenu("btnQTask_ConferenceRooms_Click");

            // Conference rooms: a new room comes back in the page's room list.
            ctrlConferenceRoom rooms = Assert.IsType<ctrlConferenceRoom>(Page(fod));
            ((TextBoxItem)Get(rooms, "txtRoomSubject")).TextBox.Text = "Weekly review";
            // Answered No first: nothing is created and the create button is usable again.
            Said(() => Call(rooms, "btnCreateConferenceRoom_Click", null, EventArgs.Empty));
            Assert.True(((ButtonItem)Get(rooms, "btnCreateConferenceRoom")).Enabled);
            _yes.Add("Are you sure you would like to create");
            Said(() => Call(rooms, "btnCreateConferenceRoom_Click", null, EventArgs.Empty));
            ItemContainer roomList = (ItemContainer)Get(rooms, "roomContainer");
            Until(() => roomList.SubItems.Cast<BaseItem>().Any(b => b.Text.Contains("Subject: Weekly review")), "the new room");

            // Chat window templates: a template made with the default logo is stored; the server's answer ends the upload and lists it.
            fod.HandleFeatureUserControl(frmFeatureContainer.FeatureType.LogoConversationControl, null, true);
            ctrlLogoConversation templates = Assert.IsType<ctrlLogoConversation>(Page(fod));
            Until(() => Front(templates, "panelManagePopups"), "the templates to load");
            ((TextBoxX)Get(templates, "txtTemplateName")).Text = "Evening";
            Assert.DoesNotContain("You must", Said(() => Call(templates, "btnCreateTemplate_Click", null, EventArgs.Empty)));
            ComboBox listed = (ComboBox)Get(templates, "cmbSelectAvailableTemplate");
            Until(() => listed.Items.Contains("Evening") && Saved("Evening") == 1 && Front(templates, "panelManagePopups"), "the new template");

            // Its edit with a new logo and chat name ends on the server's answer; listed anew, the template has both.
            string gif = Path.Combine(Path.GetTempPath(), "syralin-" + Guid.NewGuid().ToString("N") + ".gif");
            using (Bitmap image = new Bitmap(16, 16)) image.Save(gif, ImageFormat.Gif);
            ComboBox editable = (ComboBox)Get(templates, "cmbEditTemplates");
            editable.SelectedItem = "Evening";
            Call(templates, "cmbEditTemplates_SelectionChangeCommitted", editable, EventArgs.Empty);
            ((Control)Get(templates, "txtEditChatName")).Text = "Your name";
            ((Control)Get(templates, "txtEditedPoweredByImage")).Text = gif;
            Said(() => Call(templates, "btnSaveEditedTemplate_Click", null, EventArgs.Empty));
            Until(() => Saved("Evening") == 2, "the edit's answer");
            Call(templates, "LoadAvailableWindowTemplates", 1);
            Until(() => ((System.Collections.ArrayList)Get(templates, "_WindowDesignItems")).Cast<oWindowDesign>()
                .Any(d => d.TemplateName == "Evening" && d.ChatName == "Your name" && d.LogoImageBinaryData != null), "the edited template listed");

            // Icons: an uploaded online/offline pair comes back done and listed, and again when the page lists the site anew.
            fod.HandleFeatureUserControl(frmFeatureContainer.FeatureType.IconEditor, null, true);
            ctrlIconManager icons = Assert.IsType<ctrlIconManager>(Page(fod));
            Until(() => Front(icons, "panelManageTemplate"), "the icons to load");
            foreach (string box in new[] { "txtSyraLinIconTemplateOnline", "txtSyraLinIconTemplateOffline" }) ((Control)Get(icons, box)).Text = gif;
            ((Control)Get(icons, "txtSyraLinIconTemplateName")).Text = "Sunrise";
            Assert.Equal("", Said(() => Call(icons, "btnSyraLinIconTemplateUpload_Click", null, EventArgs.Empty)));
            ComboBox iconList = (ComboBox)Get(icons, "cmbSyraLinIconAvailableTemplates");
            Until(() => iconList.Items.Contains("Sunrise") && ((Control)Get(icons, "btnSyraLinIconTemplateUpload")).Enabled, "the uploaded icons");
            Call(icons, "cmbSiteIconManagerWebsites_SelectionChangeCommitted", null, EventArgs.Empty);
            Until(() => iconList.Items.Contains("Sunrise"), "the icons listed anew");

            // Popups: a saved popup comes back done and listed, and again when the page lists the site anew.
            fod.HandleFeatureUserControl(frmFeatureContainer.FeatureType.PopupControl, null, true);
            ctrlPopupControl popups = Assert.IsType<ctrlPopupControl>(Page(fod));
            Until(() => Front(popups, "panelManagePopups"), "the popups to load");
            foreach (string box in new[] { "txtCreateTemplateBgImage", "txtCreateTemplateYesImage", "txtCreateTemplateNoImage" }) ((Control)Get(popups, box)).Text = gif;
            ((Control)Get(popups, "txtTemplateName")).Text = "Spring sale";
            string said = Said(() => Call(popups, "btnCreateNewPopup_Click", null, EventArgs.Empty));
            ComboBox popupList = (ComboBox)Get(popups, "cmbPopupTemplates");
            Until(() => popupList.Items.Contains("Spring sale") && Saved("Spring sale") == 1, "the saved popup; the page said: " + said);
            Call(popups, "comboBoxManageTabWebsites_SelectionChangeCommitted", null, EventArgs.Empty);
            Until(() => popupList.Items.Contains("Spring sale"), "the popups listed anew");
            File.Delete(gif);
            // Chosen for editing, the popup fills the edit fields; deleted, it is listed no more.
            ComboBox chosen = (ComboBox)Get(popups, "comboBoxAvailableTemplates");
            chosen.SelectedItem = "Spring sale";
            Call(popups, "comboBoxAvailableTemplates_SelectionChangeCommitted", chosen, EventArgs.Empty);
            Assert.Equal("Spring sale/chatInv_bg1.gif", ((Control)Get(popups, "txtEditTemplatesBGImage")).Text);
            Assert.Contains("Template Removed", Said(() => Call(popups, "btnDeleteTemplate_Click", null, EventArgs.Empty)));
            Until(() => Front(popups, "panelManagePopups"), "the popups listed anew");
            Assert.DoesNotContain("Spring sale", popupList.Items.Cast<string>());

            // Exit poll: visitors' answers (sent here as the chat server would store them) are listed; turning the poll on is kept.
            Until(() => _main.CS_AGSXMPP_Client.VisitorChatServerConnected, "the chat server sign-in");
            foreach (string name in new[] { "Alice", "Bob" })
                _main.CS_AGSXMPP_Client.ExitPollUpdate(new oExitPoll { WebsiteID = 1, VisitorName = name, VisitorEmail = name + "@example.com", ExitPollComments = "Quick answers", UpdateType = CSAPIOBJRef.ObjectUpdateType.Add });
            // The answers go in over the chat connection and the page asks over the account one: wait until the server holds them.
            // One request at a time, so that no answer is on its way (to rebuild the grid) when the page is clicked.
            string stored = "";
            int asked = 0, answered = 0;
            ClientAPI.ClientP.dgExitPoll names = l => { stored = string.Join(",", l.OfType<oExitPoll>().Select(x => x.VisitorName)); answered++; };
            _main.CS_AGSXMPP_Client.ExitPollDetails += names;
            Func<string, bool> holds = what =>
            {
                if (answered < asked) return false;
                if (stored == what) return true;
                asked++;
                _main.CS_AGSXMPP_Client.GetExitPollDetails(new oExitPoll { WebsiteID = 1, UpdateType = CSAPIOBJRef.ObjectUpdateType.Export });
                return false;
            };
            Until(() => holds("Alice,Bob"), "the server to store the answers");
            fod.HandleFeatureUserControl(frmFeatureContainer.FeatureType.ExitPoll, null, true);
            ctrlExitPoll poll = Assert.IsType<ctrlExitPoll>(Page(fod));
            DataGridView polls = (DataGridView)Get(poll, "dgExitPoll");
            asked += 2; // the page asks twice as it loads
            Until(() => answered == asked && polls.Rows.Count == 2 && "Bob".Equals(polls.Rows[1].Cells["colName"].Value), "the visitors' answers");
            ((CheckBox)Get(poll, "chkEnableExitPoll")).Checked = true;
            Until(() => Sent(25) == "1", "the poll to be turned on");
            // A click on Bob's delete icon (his row not selected), confirmed, deletes his answer at the server, not the selected one.
            polls.Rows[0].Selected = true;
            Rectangle icon = polls.GetCellDisplayRectangle(1, 1, false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, icon.X + icon.Width / 2, icon.Y + icon.Height / 2, 0);
            _yes.Add("Are you sure you want to delete the selected poll?");
            Said(() => { Call(polls, "OnMouseDown", click); Call(polls, "OnMouseUp", click); });
            Until(() => holds("Alice"), "the server to delete Bob's answer");
            _main.CS_AGSXMPP_Client.ExitPollDetails -= names;
            Call(poll, "dgExitPoll_CellClick", polls, new DataGridViewCellEventArgs(3, 0));
            Assert.Contains(Application.OpenForms.OfType<frmExitPoll>(), f => f.Text == "Exit Poll: Alice");
        }

        [Fact]
        public void Paid_AWebsiteDeletedOnTheWebsitesPage_IsNotListedInAFeatureWindowOpenedLater()
        {
            Press(SignIn(), "Later");
            _server.Command("paid 6 2", "feature 6");
            Until(() => Sent(6) == "2" && FeatureManager.IsActiveFeature(6), "websites to be paid");
            _main.CS_AGSXMPP_Client.WebsiteUpdate(new oWebsite { Domain = "news.example.com", UpdateType = CSAPIOBJRef.ObjectUpdateType.Add });
            Until(() => _main.CS_AGSXMPP_Client.Websites.Cast<oWebsite>().Any(w => w.Domain == "news.example.com"), "the new site");

            // Tasks > Features On Demand > Websites: the site's delete cell, confirmed twice; the page then sends one seat less.
            frmFeatureContainer fod = OpenFromMenu("_FODSettings_Click");
            ExplorerButton(fod, "btnWebsites").RaiseClick();
            ctrlWebsiteManager sites = Assert.IsType<ctrlWebsiteManager>(Page(fod));
            DataGridView grid = (DataGridView)Get(sites, "dgWebsites");
            int row = grid.Rows.Cast<DataGridViewRow>().Single(r => "news.example.com".Equals(r.Cells[4].Value)).Index;
            _yes.AddRange(new[] { "Are you sure you want to delete this website?", "Remember," });
            Said(() => Call(sites, "dgWebsites_CellContentClick", grid, new DataGridViewCellEventArgs(2, row)));
            Until(() => Sent(6) == "1", "the server's answer to the delete and the seat");
            fod.Close();
            Assert.DoesNotContain(OpenFromMenu("_FODSettings_Click")._WebsiteList, w => w.Domain == "news.example.com");
        }

        [Fact]
        public void Paid_AWebsiteAddedInAFeatureWindowOpenedAgain_IsListedThereAndInTheNextWindow()
        {
            Press(SignIn(), "Later");
            _server.Command("paid 6", "feature 6");
            Until(() => _values.ContainsKey(6) && FeatureManager.IsActiveFeature(6), "websites to be paid");
            // The Websites page shown and its window closed; the window opened again adds a site on its Websites page.
            frmFeatureContainer fod = OpenFromMenu("_FODSettings_Click");
            ExplorerButton(fod, "btnWebsites").RaiseClick();
            fod.Close();
            fod = OpenFromMenu("_FODSettings_Click");
            ExplorerButton(fod, "btnWebsites").RaiseClick();
            ctrlWebsiteManager sites = Assert.IsType<ctrlWebsiteManager>(Page(fod));
            string count = "Websites (" + (fod._WebsiteList.Count + 1) + ")";
            AddWebsite(sites, "wiki.example.net");
            DataGridView grid = (DataGridView)Get(sites, "dgWebsites");
            Until(() => grid.Rows.Cast<DataGridViewRow>().Any(r => "wiki.example.net".Equals(r.Cells[4].Value)) && ExplorerButton(fod, "btnWebsites").Text == count, "the new site in the grid and the count");
            fod.Close();
            Assert.Contains(OpenFromMenu("_FODSettings_Click")._WebsiteList, w => w.Domain == "wiki.example.net");
        }

        /// <summary>The Websites page's New Website item: the dialog takes the domain and adds it, with nothing said.</summary>
        private void AddWebsite(ctrlWebsiteManager page, string domain)
        {
            On<frmAddWebsite>(f => { ((TextBox)Get(f, "txtDomain")).Text = domain; Press(f, "Add Website"); return true; });
            Assert.Equal("", Said(() => page.newWebsiteToolStripMenuItem_Click(null, EventArgs.Empty)));
        }

        private static ButtonItem ExplorerButton(frmFeatureContainer f, string name)
        {
            return ((ExplorerBarGroupItem)Get(f, "grpOperatorSeats")).SubItems.Cast<BaseItem>().OfType<ButtonItem>().FirstOrDefault(b => b.Name == name);
        }
    }
}
