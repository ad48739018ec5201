/*
 * Checks that the chat client's preferences survive a round trip: the buddy list file, the
 * registry values the settings panels write when the settings window closes, the sound scheme and
 * canned message files, the server-side blocked IP and website options, and the notification
 * stack's queueing. xUnit builds a fresh instance for every test, so the constructor and Dispose
 * wrap each one: a unique registry key and an empty buddy file going in, both removed coming out.
 * Panels are driven through private fields and protected event raisers by reflection, as a user's
 * clicks would drive them. Tests that touch files under the Documents folder read the old contents
 * first and write them back in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using CSAPIOBJRef.APIObjects;
using SyraLin;
using SyraLin.Objects.Sound_Schemes;
using SyraLin.UserControls.Conversation_Controls;
using SyraLin.UserControls.Setttings_Controls;
using Xunit;

namespace SyraLin.Tests
{
    /// <summary>
    /// The buddy list file, the settings panels that store preferences, and the notification stack.
    /// </summary>
    public class SettingsTests : SettingsKept, IClassFixture<SyraLinServerFixture>
    {
        /// <summary>
        /// Public and non-public instance members, so Get and Call reach the windows' private panel
        /// fields and event handlers as well as protected On... methods inherited from the control
        /// classes.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        // The settings the panels store live under this test's own registry key (the affiliate id names it).
        readonly string key = "CS-TEST-" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the test thread whenever messages are pumped,
        /// including inside a modal dialog's own message loop; that is how a confirmation shown by
        /// a panel gets answered without the test blocking.
        /// </summary>
        readonly Timer answer = new Timer { Interval = 100 };

        public SettingsTests()
        {
            // Assigned before the first Load, so that load and every later save use this test's
            // key from the start.
            Settings.PrivateAffilaiteID = key;
            Settings.Load();
            // Every message box a panel asks is answered Yes.
            answer.Tick += delegate
            {
                // The list is copied first because setting DialogResult on a modal form closes it,
                // which changes Application.OpenForms during the loop; forms that already have a
                // result are skipped so they are not answered twice.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToList())
                    f.DialogResult = DialogResult.Yes;
            };
            answer.Start();
            // File.Delete does nothing when the file is missing, so each test starts with no saved
            // contacts whether or not an earlier run left a file behind.
            File.Delete(BuddyManager.buddiesPath);
            // The account names are set before Load because contacts are kept per signed-in
            // account; BuddyList_KeepsOnlyTheSignedInAccountsContacts shows that a contact saved
            // under me_aim disappears once another AIM name is loaded.
            Settings.strAIMUsername = "me_aim";
            Settings.strMSNUsername = "me@msn.example";
            BuddyManager.Load();
        }

        /// <summary>
        /// Stops the dialog timer first so it cannot tick during teardown, then disposes settings
        /// windows a failed test left open, then removes the buddy file and the whole registry
        /// subtree; passing false lets the delete return quietly when the key was never created.
        /// </summary>
        public override void Dispose()
        {
            answer.Dispose();
            foreach (frmSettingshWnd f in Application.OpenForms.OfType<frmSettingshWnd>().ToList()) f.Dispose();
            File.Delete(BuddyManager.buddiesPath);
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\" + key, false);
            base.Dispose();
        }

        /// <summary>
        /// Adds two contacts, puts Bob in a group directly through the fields and sets his phone,
        /// then reloads; since the reload reads the buddies file, every assertion after it checks
        /// what was written rather than what was left in memory.
        /// </summary>
        [Fact]
        public void BuddyList_IsSavedAndReadBack()
        {
            // The third argument is the blocked flag: Ann is added with true and is expected to
            // come back blocked. AddContact is expected to return true for a contact not yet
            // listed.
            Assert.True(BuddyManager.AddContact("Bob", "bob_aim", false, Buddy.Medium.AIMUser));
            Assert.True(BuddyManager.AddContact("Ann", "ann@msn.example", true, Buddy.Medium.MSNUser));
            BuddyManager._groupList.Add(new BuddyGroups { GroupName = "Friends" });
            BuddyManager.FindBuddy("bob_aim", Buddy.Medium.AIMUser).GroupNameCS = "Friends";
            BuddyManager.UpdateBuddyPhone("bob_aim", Buddy.Medium.AIMUser, "555-0100");

            BuddyManager.Load();

            Buddy bob = BuddyManager.FindBuddy("bob_aim", Buddy.Medium.AIMUser);
            Assert.Equal("Bob", bob.display_name);
            Assert.Equal("Friends", bob.GroupNameCS);
            Assert.Equal("555-0100", bob.phone_number);
            Assert.True(BuddyManager.FindBuddy("ann@msn.example", Buddy.Medium.MSNUser).blocked);
            // The group list is read through Cast and compared by name in order; exactly one
            // group, Friends, is expected after the reload.
            Assert.Equal(new[] { "Friends" }, BuddyManager._groupList.Cast<BuddyGroups>().Select(g => g.GroupName));
        }

        /// <summary>
        /// The contact is saved while me_aim is signed in; after the AIM name changes and the file
        /// is reloaded it is expected to be absent, so stored contacts are filtered by the account
        /// they were saved under.
        /// </summary>
        [Fact]
        public void BuddyList_KeepsOnlyTheSignedInAccountsContacts()
        {
            BuddyManager.AddContact("Bob", "bob_aim", false, Buddy.Medium.AIMUser);
            Settings.strAIMUsername = "someone_else";
            BuddyManager.Load();
            Assert.Null(BuddyManager.FindBuddy("bob_aim", Buddy.Medium.AIMUser));
        }

        [Fact]
        public void BuddyList_OldLayoutKeepsSyraLinContacts()
        {
            Settings.strSyraLinUsername = "me_op";
            // Writes a flat file in the older layout: acct me_op matches the SyraLin name set
            // above, and the uname value carries the SYRALINB2B: prefix, which the load is
            // expected to strip so the contact is found as bob_op of the SyraLinB2BUser medium.
            File.WriteAllText(BuddyManager.buddiesPath, "<buddies><buddy acct=\"me_op\" uname=\"SYRALINB2B:bob_op\" blocked=\"False\">Bob</buddy></buddies>");
            BuddyManager.Load();
            Assert.Equal("Bob", BuddyManager.FindBuddy("bob_op", Buddy.Medium.SyraLinB2BUser).display_name);
        }

        [Fact]
        public void AddContact_DoesNotDuplicate()
        {
            BuddyManager.AddContact("Bob", "bob_aim", false, Buddy.Medium.AIMUser);
            // Same address and medium twice; _buddies is expected to hold exactly one entry, so a
            // repeat add does not grow the list.
            BuddyManager.AddContact("Bob", "bob_aim", false, Buddy.Medium.AIMUser);
            Assert.Single(BuddyManager._buddies);
        }

        [Fact]
        public void Groups_RenameMovesContactsAndRefusesTakenNames()
        {
            BuddyManager.AddContact("Bob", "bob_aim", false, Buddy.Medium.AIMUser);
            BuddyManager._groupList.Add(new BuddyGroups { GroupName = "Friends" });
            BuddyManager._groupList.Add(new BuddyGroups { GroupName = "Work" });
            BuddyManager.FindBuddy("bob_aim", Buddy.Medium.AIMUser).GroupNameCS = "Friends";

            // Renaming onto an existing group name is refused with false; the rename to a free
            // name then returns true and carries Bob's group along with it.
            Assert.False(BuddyManager.RenameGroup("Friends", "Work"));
            Assert.True(BuddyManager.RenameGroup("Friends", "Family"));
            Assert.Equal("Family", BuddyManager.FindBuddy("bob_aim", Buddy.Medium.AIMUser).GroupNameCS);

            // After the group is deleted and the file reloaded, Bob stays listed with an empty
            // group name and only Work remains, so deleting a group keeps its members and clears
            // their group.
            Assert.True(BuddyManager.DeleteGroup("Family"));
            BuddyManager.Load();
            Assert.Equal("", BuddyManager.FindBuddy("bob_aim", Buddy.Medium.AIMUser).GroupNameCS);
            Assert.Equal(new[] { "Work" }, BuddyManager._groupList.Cast<BuddyGroups>().Select(g => g.GroupName));
        }

        [Fact]
        public void Contacts_BlockByNameUnblockByAddressRemove()
        {
            BuddyManager.AddContact("Bob", "bob_aim", false, Buddy.Medium.AIMUser);
            // Blocking is expected to accept the display name, Bob, while the unblock below needs
            // the address.
            BuddyManager.BlockContact("Bob", Buddy.Medium.AIMUser);
            Assert.True(BuddyManager.FindBuddy("bob_aim", Buddy.Medium.AIMUser).blocked);
            // Unblocking goes by the contact's address only.
            BuddyManager.UnblockContact("Bob", Buddy.Medium.AIMUser);
            Assert.True(BuddyManager.FindBuddy("bob_aim", Buddy.Medium.AIMUser).blocked);
            BuddyManager.UnblockContact("bob_aim", Buddy.Medium.AIMUser);
            Assert.False(BuddyManager.FindBuddy("bob_aim", Buddy.Medium.AIMUser).blocked);

            // Removal by display name, checked after a reload so the removal must have reached the
            // file.
            BuddyManager.RemoveContact("Bob", Buddy.Medium.AIMUser);
            BuddyManager.Load();
            Assert.Null(BuddyManager.FindBuddy("bob_aim", Buddy.Medium.AIMUser));
        }

        /// <summary>
        /// Searches all nested controls by name; Single throws when the name matches none or more
        /// than one, so a renamed or duplicated control fails the test at the lookup instead of
        /// acting on the wrong box.
        /// </summary>
        static T Find<T>(Control panel, string name) where T : Control
        {
            return (T)panel.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// GetField returns null for a name it does not find, which then fails as a
        /// NullReferenceException; private fields declared in a base class of the runtime type are
        /// not found by this search.
        /// </summary>
        static object Get(object o, string field) { return o.GetType().GetField(field, Any).GetValue(o); }
        /// <summary>
        /// GetMethod by name alone throws an ambiguity error when the method is overloaded, and any
        /// exception thrown inside the invoked method reaches the test wrapped in a
        /// TargetInvocationException.
        /// </summary>
        static void Call(object o, string method, params object[] args) { o.GetType().GetMethod(method, Any).Invoke(o, args); }
        static void Commit(ComboBox box, int index)
        {
            // Setting SelectedIndex in code raises SelectedIndexChanged but not
            // SelectionChangeCommitted, which the control raises only for a user's choice, so the
            // protected raiser is invoked to make the panel react as if the operator picked the
            // item.
            box.SelectedIndex = index;
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", Any).Invoke(box, new object[] { EventArgs.Empty });
        }

        /// <summary>The settings window opened on a panel as the main window opens it, without a main window.</summary>
        static frmSettingshWnd Open(InitialSettingsForm panel)
        {
            // Show raises the form's Load event, so whatever the window sets up on load is in
            // place before the test reaches into its fields.
            frmSettingshWnd settings = new frmSettingshWnd(null, panel);
            settings.Show();
            return settings;
        }

        [Fact]
        public void RegistryPanels_StoreWhatSettingsReadsBackAfterTheWindowCloses()
        {
            Settings.boolEnableStackingNotifications = true;
            // The reconnect preference lives in the application's user settings rather than the
            // registry, so its current value is kept here, the panel is set to the opposite, and
            // finally writes the original back.
            bool reconnect = Properties.Settings.Default.SyraLinReconnectOnDisconnect;
            frmSettingshWnd settings = Open(InitialSettingsForm.Connections);
            try
            {
                // Each panel is reached through the window's private field for it; p is fetched
                // again after every SwitchTo, once that page has been shown.
                Control p = (Control)Get(settings, "_SettingsConnections");
                Find<TextBox>(p, "txtAOLUsername").Text = "me_aim2";
                Find<TextBox>(p, "txtAOLPassword").Text = "aimpass";
                // A password longer than 16 characters is kept too.
                Find<TextBox>(p, "txtJabberPassword").Text = "a-jabber-passphrase-21";
                Find<TextBox>(p, "txtJabberServer").Text = "xmpp.example";
                // The port is entered as the text 5223; the load below is expected to return it as
                // the integer 5223.
                Find<TextBox>(p, "txtJabberServerPort").Text = "5223";
                Find<CheckBox>(p, "chkICQConnectOnStartup").CheckState = CheckState.Checked;

                settings.SwitchTo(InitialSettingsForm.AlertsNotices);
                p = (Control)Get(settings, "_SettingsAlertsNotices");
                Find<CheckBox>(p, "chkBoxDisableSounds").Checked = true;
                Find<CheckBox>(p, "chkDisableChatNotifications").Checked = true;
                Find<CheckBox>(p, "chkBalloonLong").Checked = true;
                Find<NumericUpDown>(p, "UpDownMaxNotificationStack").Value = 2;
                // DomainUpDown holds text items, so the ring count is chosen as the string 7 and
                // expected back as the integer 7 in TotalChatRequestRings.
                Find<DomainUpDown>(p, "updown_TotalRings").SelectedItem = "7";

                settings.SwitchTo(InitialSettingsForm.Startup);
                p = (Control)Get(settings, "_SettingsStartup");
                Find<CheckBox>(p, "chkSignInOnStart").Checked = true;
                Find<CheckBox>(p, "chkRememberMe").Checked = true;
                // Always the opposite of the stored value, so the check at the end proves a change
                // was saved whichever value the machine had before.
                Find<CheckBox>(p, "chkReconnectOnDisconnect").Checked = !reconnect;
                // Index 2 of the sign-in list is expected to be stored as status_away_to_web in
                // CSSigninAS.
                Commit(Find<ComboBox>(p, "cmbSignInAs"), 2);

                settings.SwitchTo(InitialSettingsForm.Contacts);
                Find<CheckBox>((Control)Get(settings, "_SettingsContacts"), "chkShowContactsTreeNode").Checked = false;
                settings.SwitchTo(InitialSettingsForm.Callbacks);
                Find<CheckBox>((Control)Get(settings, "_SettingsCallbacks"), "chkCacheCallbacks").Checked = false;
                settings.SwitchTo(InitialSettingsForm.Status);
                p = (Control)Get(settings, "_SettingsStatus");
                Find<NumericUpDown>(p, "numAutoAwayMinutes").Value = 25;
                Find<CheckBox>(p, "chkAutoAway").Checked = false;
                settings.SwitchTo(InitialSettingsForm.TransparencySkins);
                p = (Control)Get(settings, "_SettingsTransparencySkins");
                // The main opacity track at 60 is expected back as the decimal 0.6, while the
                // notification track at 80 is kept as the integer 80.
                Find<TrackBar>(p, "trackMainOpacity").Value = 60;
                Find<TrackBar>(p, "trackNotificationOpacity").Value = 80;

                // Closing the window is what saves.
                settings.Close();
                // Every value the panels set is overwritten in memory with something different, so
                // after Load each assertion can only pass if the value was read back from storage;
                // for example the Jabber port goes to 0 and must return as 5223.
                Settings.strAIMUsername = Settings.strAIMPassword = Settings.strJabberPassword = Settings._jabber_server = "";
                Settings._jabber_port = 0;
                Settings.ICQConnectOnStartup = Settings.disableSounds = Settings.boolBalloonLong = Settings.boolRememberMe = Settings.SyraLinConnectOnStartup = false;
                Settings.boolChatNotifications = Settings.boolAllowIncomingSounds = Settings.bolShowContactsTreeNode = Settings.CacheCallbacks = Settings.boolAutoAway = true;
                Settings.intMaxToStack = Settings.TotalChatRequestRings = Settings.minutesForAutoAway = Settings.intOpacity = 0;
                Settings.decMainOpacity = 1;
                Settings.CSSigninAS = "";
                Settings.Load();

                // Compared as object arrays so each element's type counts too: the port must come
                // back as an int, and a long or a string holding 5223 would not be equal.
                Assert.Equal(new object[] { "me_aim2", "aimpass", "xmpp.example", 5223, true },
                    new object[] { Settings.strAIMUsername, Settings.strAIMPassword, Settings._jabber_server, Settings._jabber_port, Settings.ICQConnectOnStartup });
                Assert.Equal("a-jabber-passphrase-21", Settings.strJabberPassword);
                // Disabling sounds turns off each chat sound; one balloon length is kept.
                Assert.True(Settings.disableSounds);
                Assert.False(Settings.boolAllowIncomingSounds || Settings.boolAllowSendingSounds || Settings.boolAllowEnterSounds || Settings.boolAllowExitSounds);
                Assert.False(Settings.boolChatNotifications);
                // Only the long balloon box was ticked, and of the four length flags exactly that
                // one is expected true.
                Assert.Equal(new[] { false, false, false, true }, new[] { Settings.boolBalloonOff, Settings.boolBalloonShort, Settings.boolBalloonMedium, Settings.boolBalloonLong });
                Assert.Equal(2, Settings.intMaxToStack);
                Assert.Equal(7, Settings.TotalChatRequestRings);
                Assert.True(Settings.SyraLinConnectOnStartup && Settings.boolRememberMe);
                Assert.Equal("status_away_to_web", Settings.CSSigninAS);
                // Reload drops the in-memory values and reads the saved user configuration again,
                // so the next check sees what was persisted.
                Properties.Settings.Default.Reload();
                Assert.Equal(!reconnect, Properties.Settings.Default.SyraLinReconnectOnDisconnect);
                // Each of these three boxes was unchecked in its panel, so all three must load
                // false even though they were forced to true above.
                Assert.False(Settings.bolShowContactsTreeNode || Settings.CacheCallbacks || Settings.boolAutoAway);
                Assert.Equal(25, Settings.minutesForAutoAway);
                Assert.Equal(0.6m, Settings.decMainOpacity);
                Assert.Equal(80, Settings.intOpacity);
            }
            finally
            {
                // Runs even after a failed assertion: the window is disposed and the original
                // reconnect value is saved back.
                settings.Dispose();
                Properties.Settings.Default.SyraLinReconnectOnDisconnect = reconnect;
                Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void SoundSchemes_TheChosenSchemeGivesTheSounds_AndAnEditedSchemeIsKeptUnderItsNewName()
        {
            // The scheme file sits in a SyraLin folder under the user's Documents; its old
            // contents are held in kept, or null when there was none, so finally can put things
            // back as they were.
            string file = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "SyraLin"), "SoundSchemes.xml");
            string kept = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                // Starting with no file, CreateSoundScheme is expected to build a single Default
                // scheme from the current sounds, both set to quiet.wav here.
                File.Delete(file);
                Settings.strIncomingSounds = Settings.strOutgoingSounds = @"C:\Sounds\quiet.wav";
                SoundScheme.CreateSoundScheme();
                Settings.strIncomingSounds = @"C:\Sounds\in.wav";
                Settings.strOutgoingSounds = @"C:\Sounds\out.wav";
                // SaveScheme stores the current sounds as scheme index 1 named Loud; the sounds
                // are then set back to quiet so that only choosing Loud in the panel can bring
                // in.wav and out.wav back.
                SoundScheme.SaveScheme(1, "Loud");
                Settings.strIncomingSounds = Settings.strOutgoingSounds = @"C:\Sounds\quiet.wav";

                using (frmSettingshWnd settings = Open(InitialSettingsForm.AlertsNotices))
                {
                    Control p = (Control)Get(settings, "_SettingsAlertsNotices");
                    ComboBox schemes = Find<ComboBox>(p, "cboSoundSchemes");
                    Assert.Equal(new[] { "Default", "Loud" }, schemes.Items.Cast<string>());
                    schemes.SelectedIndex = 1;
                    // Choosing Loud fills the send sound box with just the file name:
                    // C:\Sounds\out.wav shows as out.wav.
                    Assert.Equal("out.wav", Find<RichTextBox>(p, "txtSendMessageSound").Text);
                    Button edit = Find<Button>(p, "btnSoundScheme");
                    // The first click starts editing the scheme name; the Validated handler is
                    // called directly because no focus change happens here to raise it, and the
                    // second click ends editing, turning the button text back to Edit.
                    edit.PerformClick();
                    schemes.Text = "Loud 2";
                    Call(p, "cboSoundSchemes_Validated", schemes, EventArgs.Empty);
                    edit.PerformClick();
                    Assert.Equal("Edit", edit.Text);
                    settings.Close();
                }
                // Cleared, then loaded from the registry, where closing the window is expected to
                // have stored Loud's incoming sound.
                Settings.strIncomingSounds = "";
                Settings.Load();
                Assert.Equal(@"C:\Sounds\in.wav", Settings.strIncomingSounds);
                // Rebuilt from the file: the list is expected to hold Default and the renamed Loud
                // 2, with Loud 2 marked selected and still holding its outgoing sound.
                SoundScheme.CreateSoundScheme();
                Assert.Equal(new[] { "Default", "Loud 2" }, SoundScheme._Scheme.Cast<SchemeObject>().Select(x => x.name));
                Assert.True(((SchemeObject)SoundScheme._Scheme[1]).selected);
                Assert.Equal(@"C:\Sounds\out.wav", ((SchemeObject)SoundScheme._Scheme[1]).outgoingsound);
            }
            finally
            {
                if (kept != null) File.WriteAllText(file, kept); else File.Delete(file);
            }
        }

        [Fact]
        public void WelcomePage_CannedMessagesItemOpensTheGreetingsAndResponsesPanel_WhereAnEditedGreetingIsSaved()
        {
            // The canned categories file under the SyraLin CannedResponses folder in Documents;
            // its old contents are kept and written back in finally.
            string file = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses\cs_msgs_categories.xml";
            string kept = File.Exists(file) ? File.ReadAllText(file) : null;
            // Built before the try so that finally can always sign the window out and dispose it,
            // even when the sign-in fails.
            frmMainhWnd main = MainWindow("agent@example.com", "agent");
            try
            {
                Connect(main);
                // The main window's Settings opens the window on its Welcome page.
                using (frmSettingshWnd settings = new frmSettingshWnd(main))
                {
                    settings.Show();
                    ListView items = Find<ListView>((Control)Get(settings, "_SettingsWelcome"), "listViewSettings");
                    // Selecting the item and then raising the list's double-click runs whatever
                    // the Welcome page does on an item double-click, as a user's double-click
                    // would.
                    items.Items.Cast<ListViewItem>().Single(i => i.Text == "Manage Canned Messages").Selected = true;
                    Call(items, "OnDoubleClick", EventArgs.Empty);
                    // The container is expected to hold exactly one control, the panel the item
                    // opened, and it must be the greetings and responses panel.
                    Control panel = ((Control)Get(settings, "panelSettingsContainer")).Controls.Cast<Control>().Single();
                    Assert.IsType<ctlSettings_GreetingsResponsesMgmt>(panel);
                    Find<DataGridView>(panel, "dgCannedGreetings").Rows[0].Cells["colGreetingMessage"].Value = "Welcome to the shop, how may I help?";
                    Find<Button>(panel, "btnSaveAll").PerformClick();

                    // The greetings panel reached through the categories page is expected to show
                    // the edited first greeting, so Save All must have stored it where that panel
                    // reads from.
                    settings.SwitchTo(InitialSettingsForm.ManageCannedCategories);
                    DataGridView greetings = Find<DataGridView>((Control)Get(settings, "_SettingsGreetings"), "dgCannedGreetings");
                    Assert.Equal("Welcome to the shop, how may I help?", greetings.Rows[0].Cells["colGreetingMessage"].Value);
                }
            }
            finally
            {
                SignOutAndClose(main);
                if (kept != null) File.WriteAllText(file, kept); else File.Delete(file);
            }
        }

        [Fact]
        public void ResponseCategories_TheFirstOneIsAddedWhenNoneExistYet()
        {
            string file = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses\cs_msgs_categories.xml";
            string kept = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                // WriteAllText does not create folders, so the CannedResponses folder is made
                // first; CreateDirectory leaves an existing folder alone.
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses");
                // Only the greeting category: no response category yet.
                File.WriteAllText(file, "<messageslist><messages /><categories><defaultcategories><category strCategoryName=\"Canned Greetings\" /></defaultcategories><customcategories /></categories></messageslist>");
                using (frmSettingshWnd settings = Open(InitialSettingsForm.ManageCannedCategories))
                {
                    Control panel = (Control)Get(settings, "_SettingsGreetings");
                    Find<TextBox>(panel, "txtNewCategory").Text = "Sales";
                    // The new category is expected in the panel's combo box at once and, after the
                    // window is disposed, in the file as a strCategoryName attribute.
                    Find<Button>(panel, "btnAddCategory").PerformClick();
                    Assert.Contains("Sales", Find<ComboBox>(panel, "comboBoxEx1").Items.Cast<object>().Select(o => o.ToString()));
                }
                Assert.Contains("strCategoryName=\"Sales\"", File.ReadAllText(file));

                // A save that stops part way, at a message row without its flag, leaves the stored messages as they were.
                File.WriteAllText(file, "<messageslist><messages><message strCategoryName=\"Sales\" isChecked=\"false\">Ten percent today.</message></messages><categories /></messageslist>");
                // A one-table DataSet shaped like a message save: three text columns and one row
                // whose isChecked is null.
                System.Data.DataTable messages = new System.Data.DataSet().Tables.Add("tblMessages");
                foreach (string column in new[] { "strCategoryName", "isChecked", "message" }) messages.Columns.Add(column);
                messages.Rows.Add("Sales", null, "Free shipping.");
                // An exception here would fail the test, so the call is expected to return
                // normally while the file keeps its earlier message, Ten percent today.
                SyraLin.Objects.CannedResponses.CS_ChatGreetings.WriteMsgsCategories(messages.DataSet, SyraLin.Objects.CannedResponses.CS_ChatGreetings.Greetings.canned_msgs_categories, "Messages");
                Assert.Contains("Ten percent today.", File.ReadAllText(file));
            }
            finally
            {
                if (kept != null) File.WriteAllText(file, kept); else File.Delete(file);
            }
        }

        [Fact]
        public void GreetingTickedActiveInThePanel_StartsTheNextAcceptedWebChat_AfterARestartToo_UnlessCannedGreetingsAreOff()
        {
            string file = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\SyraLin\" + @"\CannedResponses\cs_msgs_categories.xml";
            string kept = File.Exists(file) ? File.ReadAllText(file) : null, active = null;
            // A web chat request built in memory; box makes a new chat control for it on each call
            // and returns what the outgoing message box starts with, which is the greeting when
            // canned greetings are on.
            oChatRequest request = new oChatRequest { Help_Session_ID = 12, Guest_User_ID = "v12", Guest_Username = "Lee", Guest_User_IP = "192.0.2.12" };
            Func<string> box = () => new ctrlWebChat(null, null, request, null, "", false).Controls.Find("txtOutgoing", true)[0].Text;
            try
            {
                // Runs twice, first with canned greetings enabled and then disabled, checking both
                // the open window and the values loaded after a restart in each state.
                foreach (bool enabled in new[] { true, false })
                {
                    using (frmSettingshWnd settings = Open(InitialSettingsForm.ManageCannedCategories))
                    {
                        Control panel = (Control)Get(settings, "_SettingsGreetings");
                        DataGridView greetings = Find<DataGridView>(panel, "dgCannedGreetings");
                        // A click on the second greeting's Active box; the Enable box as the operator leaves it.
                        Call(greetings, "OnCellContentClick", new DataGridViewCellEventArgs(1, 1));
                        // Then its text edited and Save All pressed.
                        greetings.Rows[1].Cells["colGreetingMessage"].Value = active = "Hi, welcome to the shoe shop!";
                        Find<Button>(panel, "btnSaveAll").PerformClick();
                        // The Enable box is set after Save All; the new chat below is expected to
                        // start with the greeting only when enabled, and with an empty box
                        // otherwise.
                        Find<CheckBox>(panel, "chk_EnableCannedGreetings").Checked = enabled;
                        Assert.Equal(enabled ? active : "", box());
                        settings.Close();
                    }
                    // A restart: Settings read back from what closing the window saved.
                    Settings.strGreetingMessage = "";
                    // Forced to the opposite of what the panel set, so the load must bring back
                    // the operator's choice.
                    Settings.boolUseCannedMessages = !enabled;
                    Settings.Load();
                    // The active greeting is expected back whether or not canned greetings are
                    // enabled; only the chat's starting text depends on the Enable box.
                    Assert.Equal(active, Settings.strGreetingMessage);
                    Assert.Equal(enabled ? active : "", box());
                }
            }
            finally
            {
                if (kept != null) File.WriteAllText(file, kept); else File.Delete(file);
            }
        }

        [Fact]
        public void ContactsPanel_ListsTheBlockedContacts_AndUnblockingIsKeptInTheBuddyList()
        {
            // Bob is added blocked and Ann is not, so only Bob is expected in the blocked list
            // when the panel opens.
            BuddyManager.AddContact("Bob", "bob_aim", true, Buddy.Medium.AIMUser);
            BuddyManager.AddContact("Ann", "ann@msn.example", false, Buddy.Medium.MSNUser);
            using (frmSettingshWnd settings = Open(InitialSettingsForm.Contacts))
            {
                Control p = (Control)Get(settings, "_SettingsContacts");
                ListView blocked = Find<ListView>(p, "lstBlockedContacts");
                // Each row shows the medium label first and the address in its second column, here
                // AIM and bob_aim.
                Assert.Equal(new[] { "AIM bob_aim" }, blocked.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text));

                // Blocking from the main window adds to the open list.
                BuddyManager.BlockContact("ann@msn.example", Buddy.Medium.MSNUser);
                // The block is made outside the panel, so the window is then told of the contact
                // through AddBuddiesToBlockList, which is expected to add Ann's row.
                settings.AddBuddiesToBlockList(BuddyManager.FindBuddy("ann@msn.example", Buddy.Medium.MSNUser));
                Assert.Equal(2, blocked.Items.Count);

                // The row's right-click menu: Unblock.
                blocked.FocusedItem = blocked.Items[0];
                Call(p, "lstBlockedContacts_MouseUp", blocked, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                Call(p, "UnblockBuddy", new ToolStripMenuItem("Unblock bob_aim?"), EventArgs.Empty);
                Assert.Equal(new[] { "ann@msn.example" }, blocked.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            }
            // Reloaded from the file: Bob's unblock and Ann's block are both expected to have been
            // saved.
            BuddyManager.Load();
            Assert.False(BuddyManager.FindBuddy("bob_aim", Buddy.Medium.AIMUser).blocked);
            Assert.True(BuddyManager.FindBuddy("ann@msn.example", Buddy.Medium.MSNUser).blocked);
        }

        [Fact]
        public void MainWindow_GroupMenu_CreatesRenamesAndDeletesGroupsInTheBuddyList()
        {
            BuddyManager.AddContact("Bob", "bob_aim", false, Buddy.Medium.AIMUser);
            // The same first-load registry value and notification switch that MainWindow sets,
            // without server credentials since this test never signs in.
            SysRegistry.SetReg("firstload", "false");
            Settings.disableNotification = true;
            frmMainhWnd main = new frmMainhWnd();
            // Tree nodes are keyed by group name, so a group's node is found by its name.
            Func<string, Crownwood.DotNetMagic.Controls.Node> node = k => main.treeItems.GetNodeFromKey(k);
            // Reloads the buddies file on each call, so it returns the groups as saved rather than
            // as held in memory.
            Func<string[]> groups = () => { BuddyManager.Load(); return BuddyManager._groupList.Cast<BuddyGroups>().Select(g => g.GroupName).ToArray(); };
            // The group name dialog is looked for after the menu handler has returned, so it is
            // still open; it is filled in, confirmed with OK, and expected to be disposed.
            Action<string> answer = name =>
            {
                frmGroupName dialog = Application.OpenForms.OfType<frmGroupName>().Single();
                Find<TextBox>(dialog, "txtGroupName").Text = name;
                Find<Button>(dialog, "btnOK").PerformClick();
                Assert.True(dialog.IsDisposed);
            };
            try
            {
                main.Show();
                // Pumps pending messages so the window finishes loading before the menu handlers
                // are called.
                Application.DoEvents();
                Call(main, "mnuCreateGroup_Click", null, EventArgs.Empty);
                answer("Friends");
                Assert.NotNull(node("Friends"));
                Assert.Equal(new[] { "Friends" }, groups());

                // After a restart the group is in the tree and on the contacts' Join Group menu.
                Call(main, "StopAllTimers");
                main.Dispose();
                main = new frmMainhWnd();
                main.Show();
                Application.DoEvents();
                Assert.NotNull(node("Friends"));
                // The contacts' Join Group menu is expected to list exactly the saved group.
                Assert.Equal(new[] { "Friends" }, ((ToolStripMenuItem)Get(main, "mnuGroupJoin")).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

                // The rename and delete handlers act on the tree's selected node, so the group's
                // node is selected first.
                main.treeItems.SelectedNode = node("Friends");
                Call(main, "mnuRenameGroup_Click", null, EventArgs.Empty);
                answer("Family");
                Assert.Null(node("Friends"));
                Assert.Equal("Family", node("Family").Text);
                Assert.Equal(new[] { "Family" }, groups());

                main.treeItems.SelectedNode = node("Family");
                Call(main, "mnuDeleteGroup_Click", null, EventArgs.Empty);
                Assert.Null(node("Family"));
                Assert.Empty(groups());
            }
            finally
            {
                // main may be the second window built above; its timers are stopped before it is
                // disposed, as in SignOutAndClose.
                Call(main, "StopAllTimers");
                main.Dispose();
            }
        }

        /// <summary>The main window, pointed at the server stand-in with these stored credentials.</summary>
        static frmMainhWnd MainWindow(string email, string password)
        {
            // Everything here must be in place before the window is constructed: the first-load
            // registry value, notifications off, the fixture's A, WC and WV handed to
            // TestHelpers.UseServers, and the stored credentials.
            SysRegistry.SetReg("firstload", "false");
            Settings.disableNotification = true;
            TestHelpers.UseServers(SyraLinServerFixture.A, SyraLinServerFixture.WC, SyraLinServerFixture.WV);
            Settings.strSyraLinUsername = email;
            Settings.strSyraLinPassword = password;
            return new frmMainhWnd();
        }

        /// <summary>Signs the main window in through its Connect menu and waits for the company's websites.</summary>
        static void Connect(frmMainhWnd main)
        {
            // The client held before connecting is kept so the wait below can tell a fresh client
            // from the previous one; this matters when Connect runs again after a disconnect, as
            // in the round robin test.
            ClientAPI.ClientP before = main.CS_AGSXMPP_Client;
            main.Show();
            Call(main, "mnuSyraLinConnect_Click", null, EventArgs.Empty);
            // The sign-in completes asynchronously, so the helper waits until there is an auth
            // item, a new client, and that client lists two websites.
            TestHelpers.Until(() => main.MyAuthItem != null && main.CS_AGSXMPP_Client != before && main.CS_AGSXMPP_Client.Websites.Count == 2, "the sign-in");
        }

        /// <summary>Signs the main window out and disposes it, with the wallet form its sign-in may have opened.</summary>
        static void SignOutAndClose(frmMainhWnd main)
        {
            // Disconnect first, then stop timers, then dispose any wallet creation forms the
            // sign-in opened; the forms list is copied because disposing a form removes it from
            // OpenForms.
            Call(main, "mnuSyraLinDisconnect_Click", null, EventArgs.Empty);
            Call(main, "StopAllTimers");
            foreach (frmWalletCreation w in Application.OpenForms.OfType<frmWalletCreation>().ToList()) w.Dispose();
            main.Dispose();
        }

        [Fact]
        public void ServerPanels_BlockedIPsListWhatTheServerKeeps_AndWebsiteSettingsSendTheBoxesNewState()
        {
            frmMainhWnd main = MainWindow("agent@example.com", "agent");
            try
            {
                Connect(main);
                // Kept as a function so the panel field is read again after SwitchTo instead of
                // reusing the earlier panel.
                Func<frmSettingshWnd, Control> panel = w => (Control)Get(w, "_SettingsBlockIPManage");
                Func<Control, string[]> listed = p => Find<ListView>(p, "lvBlockedIPs").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).ToArray();
                using (frmSettingshWnd settings = new frmSettingshWnd(main, InitialSettingsForm.BlockedIPs))
                {
                    settings.Show();
                    Control p = panel(settings);
                    foreach (string ip in new[] { "198.51.100.7", "198.51.100.8" })
                    {
                        Find<TextBox>(p, "txtIP").Text = ip;
                        Find<Button>(p, "btnBlock").PerformClick();
                    }
                    // Each block goes to the server, which answers later, so the test waits until
                    // both addresses are listed.
                    TestHelpers.Until(() => listed(p).Length == 2, "the blocked IPs from the server");
                    // Ticking the first row and pressing Unblock is expected to leave only the
                    // second address.
                    Find<ListView>(p, "lvBlockedIPs").Items[0].Checked = true;
                    Find<Button>(p, "btnUnblock").PerformClick();
                    Assert.Equal(new[] { "198.51.100.8 www.example.com" }, listed(p));

                    // Opened again, the panel lists what the server kept.
                    settings.SwitchTo(InitialSettingsForm.BlockedIPs);
                    TestHelpers.Until(() => listed(panel(settings)).Length > 0, "the list from the server");
                    Assert.Equal(new[] { "198.51.100.8 www.example.com" }, listed(panel(settings)));
                }
                // Website settings: a click on a box sends the state the box is turned to.
                using (frmSettingshWnd settings = new frmSettingshWnd(main, InitialSettingsForm.WebsiteSettings))
                {
                    settings.Show();
                    Control p = (Control)Get(settings, "_SettingsWebsiteSettingss");
                    CheckBox skip = Find<CheckBox>(p, "chkEnableChatCollection");
                    // The website picked in the panel's combo box, looked up by its ID in the main
                    // window's array, so its DirectQue shows what was sent.
                    oWebsite site = main.GetWebsiteFromArray(((oWebsite)main._WebsiteList[Find<ComboBox>(p, "cmbWebsites").SelectedIndex]).ID);
                    // Raising OnClick toggles the box as a user click would and runs its click
                    // handler; DirectQue is expected to be 1 when checked and 0 when not, and
                    // clicking twice checks both directions whatever the starting state.
                    Call(skip, "OnClick", EventArgs.Empty);
                    Assert.Equal(skip.Checked ? 1 : 0, site.DirectQue);
                    Call(skip, "OnClick", EventArgs.Empty);
                    Assert.Equal(skip.Checked ? 1 : 0, site.DirectQue);
                }
            }
            finally
            {
                SignOutAndClose(main);
            }
        }

        [Fact]
        public void RoundRobin_SavedFromTheAlertsPanel_KeepsTheWebsiteInTheTree_AndIsKeptAfterSigningInAgain()
        {
            // Legacy view, in which the test expects a tree node keyed oWebsite_1 for the
            // company's website.
            Settings.SyraLin_View_Mode = VIEW_MODE.SYRALIN_LEGACY_VIEW;
            frmMainhWnd main = MainWindow("operator@example.com", "demo");
            try
            {
                Connect(main);
                oWebsite answered = null;
                // Records the website the client reports through UpdateWebsite, which marks the
                // server's answer to the save.
                main.CS_AGSXMPP_Client.UpdateWebsite += w => answered = w;
                using (frmSettingshWnd settings = new frmSettingshWnd(main, InitialSettingsForm.AlertsNotices))
                {
                    settings.Show();
                    Control p = (Control)Get(settings, "_SettingsAlertsNotices");
                    Assert.Equal("www.example.com", Find<ComboBox>(p, "cmbWebsites").SelectedItem);
                    Find<CheckBox>(p, "chkEnableRoundRobin").Checked = true;
                    Find<Button>(p, "btnRoundRobinSave").PerformClick();
                    // Waits for that answer before the window closes.
                    TestHelpers.Until(() => answered != null, "the server's answer");
                }
                // The website node is expected to keep its domain text after the update.
                Assert.Equal("www.example.com", main.treeItems.GetNodeFromKey("oWebsite_1").Text);

                // Signing out and in again builds a new client, and the website it loads is
                // expected to carry the round robin flag as 1.
                Call(main, "mnuSyraLinDisconnect_Click", null, EventArgs.Empty);
                Connect(main);
                oWebsite site = (oWebsite)main.CS_AGSXMPP_Client.Websites[0];
                Assert.Equal(new object[] { "www.example.com", 1 }, new object[] { site.Domain, site.isRoundRobin });
            }
            finally
            {
                SignOutAndClose(main);
            }
        }

        [Fact]
        public void MasterBlockList_OnlyForListedOperators()
        {
            // A comma-separated list; the check is expected to ignore letter case, accept an
            // address on the list, and refuse one not on it or an empty string.
            Settings.strMasterIPBlockPermissionList = "boss@example.com,admin@example.com";
            Assert.True(ctlSettings_BlockedIPMgmt.MayManageMasterList("Admin@Example.com"));
            Assert.False(ctlSettings_BlockedIPMgmt.MayManageMasterList("operator@example.com"));
            Assert.False(ctlSettings_BlockedIPMgmt.MayManageMasterList(""));
        }

        [Fact]
        public void Notifications_BeyondTheStackLimitWaitUntilOneCloses()
        {
            // The stack limit is saved and set to 1, so a second balloon must wait; finally
            // restores it.
            int saved = Settings.intMaxToStack;
            Settings.intMaxToStack = 1;
            NotificationCollection stack = new NotificationCollection();
            BalloonNotifyEX first = new BalloonNotifyEX("One", "first", null, null, BalloonNotifyEX.NotificationType.other, null, null);
            BalloonNotifyEX second = new BalloonNotifyEX("Two", "second", null, null, BalloonNotifyEX.NotificationType.other, null, null);
            try
            {
                stack.AddNotification(first);
                stack.AddNotification(second);
                // The first balloon is raising while the second is queued and hidden.
                Assert.Equal(BalloonNotifyEX.TaskState.raising, first.TaskNotifyState);
                Assert.Equal(BalloonNotifyEX.TaskState.queued, second.TaskNotifyState);
                Assert.False(second.Visible);

                // Asking to show the queued balloon while the stack is full leaves it queued.
                stack.ShowQueued(second);
                Assert.Equal(BalloonNotifyEX.TaskState.queued, second.TaskNotifyState);

                // Once the first is removed, the same call raises the second, shows it, and makes
                // it first in the stack.
                stack.Remove(first);
                stack.ShowQueued(second);
                Assert.Equal(BalloonNotifyEX.TaskState.raising, second.TaskNotifyState);
                Assert.True(second.Visible);
                Assert.True(stack.IsFirstNotification(second));

                // A balloon closed other than by its own buttons or timer, or disposed, stops ticking
                // (a tick on it would throw).
                first.Close();
                second.Dispose();
                // Pumps messages for about 300 ms, 15 rounds of 20 ms, so timer ticks pending on
                // the closed and disposed balloons get their chance to run.
                for (int i = 0; i < 15; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            }
            finally
            {
                Settings.intMaxToStack = saved;
                // These run even after a failed assertion; calling Dispose on a form already
                // disposed is allowed.
                first.Dispose();
                second.Dispose();
            }
        }
    }
}
