using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyraLin;
using SyraLin.UserControls.Setttings_Controls;
using Xunit;

namespace SyraLin.Tests
{
    /// <summary>
    /// The buddy list file, the settings panels that store preferences, and the notification stack.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "syralin-settings-" + Guid.NewGuid().ToString("N"));
        readonly string savedPath = BuddyManager.buddiesPath;

        public SettingsTests()
        {
            Directory.CreateDirectory(dir);
            BuddyManager.buddiesPath = Path.Combine(dir, "cs_BuddyList.xml");
            Settings.strAIMUsername = "me_aim";
            Settings.strMSNUsername = "me@msn.example";
            BuddyManager.Load();
        }

        public void Dispose()
        {
            BuddyManager.buddiesPath = savedPath;
            Directory.Delete(dir, true);
        }

        [Fact]
        public void BuddyList_IsSavedAndReadBack()
        {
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
            Assert.Equal(new[] { "Friends" }, BuddyManager._groupList.Cast<BuddyGroups>().Select(g => g.GroupName));
        }

        [Fact]
        public void BuddyList_KeepsOnlyTheSignedInAccountsContacts()
        {
            BuddyManager.AddContact("Bob", "bob_aim", false, Buddy.Medium.AIMUser);
            Settings.strAIMUsername = "someone_else";
            BuddyManager.Load();
            Assert.Null(BuddyManager.FindBuddy("bob_aim", Buddy.Medium.AIMUser));
        }

        [Fact]
        public void AddContact_DoesNotDuplicate()
        {
            BuddyManager.AddContact("Bob", "bob_aim", false, Buddy.Medium.AIMUser);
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

            Assert.False(BuddyManager.RenameGroup("Friends", "Work"));
            Assert.True(BuddyManager.RenameGroup("Friends", "Family"));
            Assert.Equal("Family", BuddyManager.FindBuddy("bob_aim", Buddy.Medium.AIMUser).GroupNameCS);

            Assert.True(BuddyManager.DeleteGroup("Family"));
            BuddyManager.Load();
            Assert.Equal("", BuddyManager.FindBuddy("bob_aim", Buddy.Medium.AIMUser).GroupNameCS);
            Assert.Equal(new[] { "Work" }, BuddyManager._groupList.Cast<BuddyGroups>().Select(g => g.GroupName));
        }

        [Fact]
        public void Contacts_BlockByNameUnblockByAddressRemove()
        {
            BuddyManager.AddContact("Bob", "bob_aim", false, Buddy.Medium.AIMUser);
            BuddyManager.BlockContact("Bob", Buddy.Medium.AIMUser);
            Assert.True(BuddyManager.FindBuddy("bob_aim", Buddy.Medium.AIMUser).blocked);
            // Unblocking goes by the contact's address only.
            BuddyManager.UnblockContact("Bob", Buddy.Medium.AIMUser);
            Assert.True(BuddyManager.FindBuddy("bob_aim", Buddy.Medium.AIMUser).blocked);
            BuddyManager.UnblockContact("bob_aim", Buddy.Medium.AIMUser);
            Assert.False(BuddyManager.FindBuddy("bob_aim", Buddy.Medium.AIMUser).blocked);

            BuddyManager.RemoveContact("Bob", Buddy.Medium.AIMUser);
            BuddyManager.Load();
            Assert.Null(BuddyManager.FindBuddy("bob_aim", Buddy.Medium.AIMUser));
        }

        static T Find<T>(Control panel, string name) where T : Control
        {
            return (T)panel.Controls.Find(name, true).Single();
        }

        [Fact]
        public void LookAndFeelPanel_StoresOpacityAndStyleThatSettingsReadsBack()
        {
            using (ctlSettings_TransparencySkins panel = new ctlSettings_TransparencySkins(null))
            {
                Find<TrackBar>(panel, "trackMainOpacity").Value = 60;
                Find<TrackBar>(panel, "trackNotificationOpacity").Value = 80;
            }
            Settings.Save();
            Settings.decMainOpacity = 1;
            Settings.intOpacity = 100;
            Settings.Load();
            Assert.Equal(0.6m, Settings.decMainOpacity);
            Assert.Equal(80, Settings.intOpacity);
            Settings.decMainOpacity = 1;
            Settings.intOpacity = 100;
            Settings.Save();
        }

        [Fact]
        public void StatusPanel_StoresAutoAwayThatSettingsReadsBack()
        {
            Settings.boolAutoAway = true;
            Settings.minutesForAutoAway = 10;
            using (ctlSettings_StatusMgmt panel = new ctlSettings_StatusMgmt(null))
            {
                Find<NumericUpDown>(panel, "numAutoAwayMinutes").Value = 25;
                Find<CheckBox>(panel, "chkAutoAway").Checked = false;
            }
            Settings.Save();
            Settings.boolAutoAway = true;
            Settings.minutesForAutoAway = 10;
            Settings.Load();
            Assert.False(Settings.boolAutoAway);
            Assert.Equal(25, Settings.minutesForAutoAway);
            Settings.boolAutoAway = true;
            Settings.Save();
        }

        [Fact]
        public void MasterBlockList_OnlyForListedOperators()
        {
            Settings.strMasterIPBlockPermissionList = "boss@example.com,admin@example.com";
            Assert.True(ctlSettings_BlockedIPMgmt.MayManageMasterList("Admin@Example.com"));
            Assert.False(ctlSettings_BlockedIPMgmt.MayManageMasterList("operator@example.com"));
            Assert.False(ctlSettings_BlockedIPMgmt.MayManageMasterList(""));
        }

        [Fact]
        public void Notifications_BeyondTheStackLimitWaitUntilOneCloses()
        {
            int saved = Settings.intMaxToStack;
            Settings.intMaxToStack = 1;
            NotificationCollection stack = new NotificationCollection();
            BalloonNotifyEX first = new BalloonNotifyEX("One", "first", null, null, BalloonNotifyEX.NotificationType.other, null, null);
            BalloonNotifyEX second = new BalloonNotifyEX("Two", "second", null, null, BalloonNotifyEX.NotificationType.other, null, null);
            try
            {
                stack.AddNotification(first);
                stack.AddNotification(second);
                Assert.Equal(BalloonNotifyEX.TaskState.raising, first.TaskNotifyState);
                Assert.Equal(BalloonNotifyEX.TaskState.queued, second.TaskNotifyState);
                Assert.False(second.Visible);

                stack.ShowQueued(second);
                Assert.Equal(BalloonNotifyEX.TaskState.queued, second.TaskNotifyState);

                stack.Remove(first);
                stack.ShowQueued(second);
                Assert.Equal(BalloonNotifyEX.TaskState.raising, second.TaskNotifyState);
                Assert.True(second.Visible);
                Assert.True(stack.IsFirstNotification(second));

                // A balloon closed other than by its own buttons or timer, or disposed, stops ticking
                // (a tick on it would throw).
                first.Close();
                second.Dispose();
                for (int i = 0; i < 15; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            }
            finally
            {
                Settings.intMaxToStack = saved;
                first.Dispose();
                second.Dispose();
            }
        }
    }
}
