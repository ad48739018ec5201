/*
 * Holds part of the main form's shared state and handlers: static reconnect and callback-sound
 * fields, plus the delegate and enum types for the chat networks, presence and central server. It
 * also holds the handlers for the visitor grid filters, the callback view, Salesforce picklist
 * loading and launch-on-startup. The filter combos are read through the lists _listWebsites,
 * _listOperators and _listStatuses, where index i holds the ID for combo item i. Each selection
 * writes a registry value and then passes that ID to a _GridSearchPanel_ method. Salesforce work
 * runs in order: InitializeSalesForce, then DescribeSObjects, and DisposeSalesForce tears the
 * client down once the describe completes or fails. Most of the handlers swallow any exception in
 * an empty catch, so a failure silently ends the rest of that handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using XihSolutions.DotMSN;
using SyraLin.ClientAPI;

namespace SyraLin
{
    public partial class frmMainhWnd : Office2007Form
    {
        //Server State
        //Reconnect IM
        int reconnectStatus = Convert.ToInt32(CSAPIOBJRef.UserPresence.Available);
        /// <summary>
        /// Static, so the three slots are shared by every instance of the form; each slot starts as
        /// null.
        /// </summary>
        public static string[] timesUnavailable = new string[3];

        /// <summary>
        /// Starts true; in this file it is only set to false, by
        /// cbCallbackOptions_SelectedIndexChanged_1 while that combo is enabled.
        /// </summary>
        static bool playCallbackSound = true;
        /// <summary>
        /// Static like the fields above, so one table serves every instance of the form.
        /// </summary>
        static Hashtable reconnectIM = new Hashtable();

        //Server State: End

        #region  Yahoo Chat Functions
        private delegate void AddMailItem(string key, string name, int mail_cnt);
        private delegate void RemoveMailItem(string key);
        private delegate void YahooEmailReceived(string contact);
        private delegate void OpenChatConversationWindow(string strUserName, Yahoo.ChatEventArgs e);
        private delegate void YahooConnectionLost();
        private delegate void dgYahooUserPresenceChange(Yahoo.ContactPresenceArgs Contact);
        private delegate void MailBoxStatusReceivedDeletegate();
        private delegate void MailBoxStatusChangedDeletegate();
        private delegate void MailBoxNewMailDeletegate();
        #endregion

        #region Google Chat Functions
        /// <summary>
        /// Public, unlike most of the delegates here, so code outside this class can name the type.
        /// </summary>
        public delegate void OnGoogleDisconnected();
        private delegate void ClearGoogleTreeItems();
        private delegate void OpenGoogleChatConversationWindow(string strUserName);
        #endregion

        #region Jabber Chat Functions
        public delegate void OnJabberDisconnected();
        private delegate void ClearJabberTreeItems();
        private delegate void OpenJabberChatConversationWindow(string strUserName);
        private delegate void JabberReconnectOnDisconnect();
        #endregion

        #region Skype Chat Functions
        private delegate void SkypeEmailReceived(string contact);
        #endregion

        #region MSN Chat Functions
        /// <summary>
        /// Has the same signature as a standard event handler, sender plus EventArgs.
        /// </summary>
        private delegate void dgObjectWithSenderAndArgs(object sender, System.EventArgs e);
        private delegate void AddMSNUserToList(Contact contact);
        private delegate void RemoveMSNUserFromList(Contact contact);
        private delegate void UpdateMSNUserStatus(Contact contact);
        private delegate void SetMSNFailedLogin(string text);
        private delegate void SetMSNServerSignOff();
        private delegate void CreateConversationDelegate(Conversation conversation);
        private delegate void ContactInvitedUs(Contact contact);
        private delegate void UpdateContactlistDelegate();
        #endregion 

        #region AIM And ICQ Chat
        /// <summary>
        /// Type of Medium
        /// </summary>
        public enum Medium_Status
        {
            /// <summary>
            /// The explicit values start at 1, so a default Medium_Status of 0 matches no member.
            /// </summary>
            Online = 1,
            Offline = 2
        }

        /// <summary>
        /// Sets a Tree Medium Online or Offline.
        /// </summary>
        /// <param name="_Type"></param>
        /// <param name="_Status"></param>
        private delegate void ChangeTreeMediumStatus(SyraLin.Objects.TreeItem.Item_Type _Type, Medium_Status _Status);
        private delegate void LoginErrorAlert_BG(string message);
        private delegate void AddBuddiesToList_BG(List<AIM.Contact> _ContactList);
        private delegate void BuddyPresenceUpdate_BG(AIM.Contact buddy);
        private delegate void chat_FileRequest_BG(AIM.Contact c, string IP, string filename, uint filesize, csammisrun.OscarLib.Cookie key);
        private delegate void delAIMLoginStatus(bool LoggedIn);
        private delegate void delICQLoginStatus(bool LoggedIn);
        private delegate void delOnAIMAddBuddy(AIM.Contact buddy);
        private delegate void delOnICQAddBuddy(AIM.Contact buddy);
        public enum BlockTypeVal
        {
            Local = 1,
            Global = 2,
            Master = 3
        }
        /// <summary>
        /// To Change the TreeView Icons. Dependent to Network
        /// </summary>
        private enum TreeMediumStatusIcon
        {
            /// <summary>
            /// Offline is 0, so an uninitialized TreeMediumStatusIcon reads as Offline.
            /// </summary>
            Offline = 0,
            Online = 1,
            Chatting = 2,
            Away = 3,
            Blocked = 4
        }
        private delegate void ChangeTreeViewIconStatus(Crownwood.DotNetMagic.Controls.Node _BuddyNode, TreeMediumStatusIcon _StatusIcon);
        #endregion

        #region Presence
        private delegate void mnuSyraLinAvailable_Click_BG(object sender, System.EventArgs e);
        private delegate void mnuSyraLinAwayToWeb_Click_BG(object sender, System.EventArgs e);
        private delegate void mnuSyraLinDisconnect_BG(object sender, System.EventArgs e);
        private delegate void mnuSyraLinNotAvailable_Click_BG(object sender, System.EventArgs e);
        public delegate void dgChangeStatusText(string text);
        #endregion

        #region Central Server
        private delegate void AddCallbackToGrid_BG(CSAPIOBJRef.APIObjects.oCallbackRequest _Callback);
        private delegate void RemoveChat_FromGrid_BG(CSAPIOBJRef.APIObjects.oChatRequest objItem);
        private delegate void ShowFeaturesOnDemand_BG();
        private delegate void dgEnableVOIPSuite();
        public delegate void dgCS_AGSXMPP_Client_GetWebsitesForEditors(CSAPIOBJRef.APIObjects.oWebsite Website);
        public delegate void dgCsS_AGSXMPP_Client_EditUserSettings(CSAPIOBJRef.APIObjects.oSettings Settings);
        private delegate void dg_StatsService_GetMovingGraphCompleted(object sender, SyraLin.syralin.stats.GetMovingGraphTypeCompletedEventArgs e);
        #endregion

        /// <summary>
        /// No explicit values, so server1 to server3 are 0, 1 and 2; ServerType below likewise runs
        /// from 0 to 3.
        /// </summary>
        private enum ServerDetails : int
        {
            server1,
            server2,
            server3
        }

        #region Structs
        private enum ServerType : int
        {
            primary,
            secondary,
            localhost1,
            CS_56_SERVER
        }

        /// <summary>
        /// The members follow the order of the Win32 WINDOWPOS structure (hwnd, hwndInsertAfter, x,
        /// y, cx, cy, flags), and that order matters if it is marshaled from a window message.
        /// </summary>
        public struct WINDOWPOS
        {
            public IntPtr hwnd;
            public IntPtr hwndInsertAfter;
            public uint x;
            public uint y;
            public uint cx;
            public uint cy;
            public uint flags;
        }
        #endregion

        #region Call Back Functions

        #region DataGridView and ComboBox Options

        #region Filter IPS

        /// <summary>
        /// Deletes a specific website from the ComboBox list.
        /// </summary>
        /// <param name="website_id"></param>
        public void RemoveFilterWebsite(int website_id)
        {
            try
            {
                // Walks _listWebsites by index because the same index addresses the matching
                // cmbByWebsite item.
                for (int i = 0; i < _listWebsites.Count; i++)
                {
                    // An entry that Convert.ToInt32 cannot convert throws; the empty catch then
                    // ends the search, leaving the rest of the list unchecked.
                    if (Convert.ToInt32(_listWebsites[i]) == website_id)
                    {
                        // The combo item and the list entry are removed at the same index, which
                        // keeps the two aligned for the SelectedIndex lookups below.
                        this.cmbByWebsite.Items.RemoveAt(i);
                        _listWebsites.RemoveAt(i);
                        // Stops at the first match, so a duplicate ID leaves its later copies in
                        // place.
                        break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Deletes a specific operator from the ComboBox list.
        /// </summary>
        /// <param name="operator_id"></param>
        public void RemoveFilterOperator(int operator_id)
        {
            try
            {
                for (int i = 0; i < _listOperators.Count; i++)
                {
                    if (Convert.ToInt32(_listOperators[i]) == operator_id)
                    {
                        // Same paired removal as for websites: combo item first, then the
                        // _listOperators entry at the same index.
                        this.cmbByOperator.Items.RemoveAt(i);
                        _listOperators.RemoveAt(i);
                        break;
                    }
                }
            }
            catch { }
        }
        public void SetIPFilteringOption()
        {
            try
            {
                // The IP filter list is fetched again on each call rather than cached.
                System.Collections.ArrayList listFilterIps = IPFilterManager.GetIPFilterList();
                // Copies the saved setting into the checkbox; chkFilterIPs_Click does the
                // opposite, copying the checkbox into the setting.
                chkFilterIPs.Checked = Settings.boolFilterIPs;
                _GridSearchPanel_FilterIps(listFilterIps, chkFilterIPs.Checked);
            }
            catch { }
        }

        private void chkFilterIPs_Click(object sender, EventArgs e)
        {
            try
            {
                System.Collections.ArrayList listFilterIps = IPFilterManager.GetIPFilterList();
                // Saves the new checked state before the grid is refiltered, so the setting
                // changes even if the filtering call throws.
                Settings.boolFilterIPs = chkFilterIPs.Checked;
                _GridSearchPanel_FilterIps(listFilterIps, chkFilterIPs.Checked);
            }
            catch { }
        }

        private void btnFilterIPList_Click(object sender, EventArgs e)
        {
            try
            {
                _GridSearchPanel_ShowFilterIPList();
            }
            catch { }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                _GridSearchPanel_RefreshIPList();
            }
            catch { }
        }
        #endregion

        private void cmbByOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The registry value is written before the ID lookup, so it stays written even if
                // the lookup below fails.
                SysRegistry.SetReg("gridFilter_filterOperator", cmbByOperator.SelectedText);
                // The combo's SelectedIndex reads the ID from _listOperators; an index outside
                // that list throws, and the catch drops the filter change.
                _GridSearchPanel_FilterByOperatorChange(Convert.ToInt32(_listOperators[cmbByOperator.SelectedIndex]), cmbByOperator.Text);
            }
            catch
            {
            }
        }

        private void cmbByStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SysRegistry.SetReg("gridFilter_filterStatus", cmbByStatus.SelectedText);
                // Same pattern for status: the registry value is written first, then the ID is
                // taken from _listStatuses at the selected index.
                _GridSearchPanel_FilterByStatusChange(Convert.ToInt32(_listStatuses[cmbByStatus.SelectedIndex]));
            }
            catch
            {
            }
        }

        private void cmbByWebsite_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SysRegistry.SetReg("gridFilter_filterWebsite", cmbByWebsite.SelectedText);
                // The website ID comes from _listWebsites at the selected index, and the combo's
                // Text is passed along with it.
                _GridSearchPanel_FilterByWebsiteChange(Convert.ToInt32(_listWebsites[cmbByWebsite.SelectedIndex]), cmbByWebsite.Text);
            }
            catch
            {
            }
        }

        private void chkHideConversationsOperatorIsIn_Click(object sender, EventArgs e)
        {
            try
            {
                // bool.ToString() stores "True" or "False" in the registry.
                SysRegistry.SetReg("gridFilter_filterActiveConv", chkHideConversationsOperatorIsIn.Checked.ToString());
                _GridSearchPanel_HideYourActiveConversations(chkHideConversationsOperatorIsIn.Checked);
            }
            catch
            {
            }
        }

        private void chkHideIdleVisitors_Click(object sender, EventArgs e)
        {
            try
            {
                SysRegistry.SetReg("gridFilter_filterIdle", chkHideIdleVisitors.Checked.ToString());
                _GridSearchPanel_HideIdleUsers(chkHideIdleVisitors.Checked);
            }
            catch
            {
            }
        }

        #region Call Back DataGridView Options

        private void cbCallbackOptions_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            try
            {
                CSAPIOBJRef.APIObjects.oCallbackRequest objGetCallback = new CSAPIOBJRef.APIObjects.oCallbackRequest();
                // The grid is cleared before any request is made, even when the selected item
                // matches none of the cases below.
                dgCallBack.Rows.Clear();

                // Any change made while the combo is enabled turns the callback sound off.
                // playCallbackSound is static, so this is shared by every form instance.
                if (cbCallbackOptions.Enabled == true)
                {
                    playCallbackSound = false;
                }

                // The item text is matched against the strDeletedCallback, strCallbackAll and
                // strActiveCallback constants; an item that matches none of them sends no request.
                switch (cbCallbackOptions.SelectedItem.ToString())
                {
                    case strDeletedCallback/* "View only Deleted Callbacks"*/:
                        // Admins send -1 as OperatorID; everyone else sends their own UserID, and
                        // the same rule repeats in each case.
                        objGetCallback.OperatorID = (MyAuthItem.IsAdmin == true ? -1 : MyAuthItem.UserID);
                        objGetCallback.WebsiteID = -1;

                        // Only the deleted view sets CallBackUpdateType, and it leaves HasRead as
                        // the new oCallbackRequest holds it.
                        objGetCallback.CallBackUpdateType = CSAPIOBJRef.CallBackRequestUpdateType.GetNewCallback;
                        _Client.GetDeletedCallbackMessages(objGetCallback);

                        break;
                    case strCallbackAll:/*"View all Callbacks except Deleted ones"*/
                        objGetCallback.OperatorID = (MyAuthItem.IsAdmin == true ? -1 : MyAuthItem.UserID);
                        // HasRead is -1 here, while the new-callbacks view below sends
                        // Convert.ToInt32(false), which is 0.
                        objGetCallback.HasRead = -1;
                        objGetCallback.WebsiteID = -1;

                        if (_Client != null && _Client != null)
                        {
                            _Client.GetCallbackMessages(objGetCallback);
                        }
                        
                        break;
                    case strActiveCallback:/*"View only New Callbacks"*/
                        objGetCallback.OperatorID = (MyAuthItem.IsAdmin == true ? -1 : MyAuthItem.UserID);
                        objGetCallback.HasRead = Convert.ToInt32(false);
                        objGetCallback.WebsiteID = -1;

                        if (_Client != null && _Client != null)
                        {
                            _Client.GetCallbackMessages(objGetCallback);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {

            }
        }
        #endregion

        #endregion

        #region Statistics
        private void btnSyraLinPanel_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region frmMainhWnd_Sidebar_Notification
        /// <summary>
        /// List of Item containing all the Salesforce picklists
        /// </summary>
        public SyraLin.Salesforce.PickLists PickListItems { get; set; }

        private void SalesForceAPI_DescribeSObjectsCompleted( SyraLin.Salesforce.PickLists ListItems)
        {
            try
            {
                // The picklists are stored before the client is disposed, so PickListItems
                // outlives the client; another describe needs InitializeSalesForce again, because
                // DescribeSObjects does nothing while SalesForceAPI is null.
                PickListItems = ListItems;
                DisposeSalesForce();
            }
            catch (Exception ex)
            {
                EventLogging.WriteEvent("clSalesForce.DescribeSObjectsCompleted", ex);
            }
        }

        private void SalesForceAPI_UnhandeledException(Exception ex)
        {
            try
            {
                //show error
                EventLogging.WriteEvent("SalesForceAPI_UnhandeledException", ex);
                // Disposes on any reported exception, so a failed client is not reused by
                // DescribeSObjects.
                DisposeSalesForce();

                if (ex.Message.IndexOf("Features On Demand") > -1 && displayedError == false)
                {
                    MessageBoxEx.EnableGlass = false;
                    MessageBoxEx.Show(ex.Message, "Salesforce Login Error", MessageBoxButtons.OK);
                    displayedError = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Initializes SalesForce API Call.
        /// </summary>
        public void InitializeSalesForce()
        {
            // Needs all three credentials to be non-empty and no existing client, so calling this
            // again neither creates a second client nor subscribes the handlers twice.
            if (MyAuthItem != null && !string.IsNullOrEmpty(MyAuthItem.SalesForceUsername) && !string.IsNullOrEmpty(MyAuthItem.SalesForcePassword) && !string.IsNullOrEmpty(MyAuthItem.SalesForceSecurityToken) && SalesForceAPI == null)
            {
                SalesForceAPI = new SyraLin.Salesforce.clSalesForce(MyAuthItem);
                SalesForceAPI.DescribeSObjectsCompleted += new SyraLin.Salesforce.clSalesForce.dgDescribeSObjectsCompleted(SalesForceAPI_DescribeSObjectsCompleted);
                SalesForceAPI.UnhandeledException += new SyraLin.Salesforce.clSalesForce.dgUnhandeledException(SalesForceAPI_UnhandeledException);
            }
        }

        /// <summary>
        /// Disposes all SalesForce objects.
        /// </summary>
        public void DisposeSalesForce()
        {
            try
            {
                if (SalesForceAPI != null)
                {
                    // Unsubscribing with new delegate instances works because delegates compare
                    // equal when their target and method match.
                    SalesForceAPI.DescribeSObjectsCompleted -= new SyraLin.Salesforce.clSalesForce.dgDescribeSObjectsCompleted(SalesForceAPI_DescribeSObjectsCompleted);
                    SalesForceAPI.UnhandeledException -= new SyraLin.Salesforce.clSalesForce.dgUnhandeledException(SalesForceAPI_UnhandeledException);
                    SalesForceAPI.Logout();
                }
                // Runs whether or not a client existed, so after this method InitializeSalesForce
                // can create a new one.
                SalesForceAPI = null;
            }
            catch { }
        }

        /// <summary>
        /// Calls SalesForce API
        /// </summary>
        public void DescribeSObjects()
        {
            try
            {
                if (SalesForceAPI != null)
                {
                    // The three object names are sent as one comma-separated string in a single
                    // call.
                    SalesForceAPI.DescribeSObjects("case,lead,contact");
                }
            }
            catch { }
        }

        #region frmMainhWnd_Sidebar_startup
        /// <summary>
        /// Event. Turns LaunchOnStartup on or off
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkLaunchOnStartup_CheckedChangedEx(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
        {
            try
            {
                // The state is read from sender cast to CheckBoxX, not from the event args.
                if (((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked)
                {
                    //Add to startup programs if it doesn't exist yet.
                    if (Objects.SyraLin_Startup.Link.Exists() == false)
                    {
                        // The Exists check comes first, so checking the box again does not add a
                        // second startup entry.
                        SyraLin.Objects.SyraLin_Startup.Link.setV5LaunchOnStartup();
                    }

                    // The setting is updated whether or not the startup entry already existed.
                    Settings.boolLaunchOnStartup = true;
                }
                else
                {
                    //Remove Startup Program
                    if (Objects.SyraLin_Startup.Link.Exists() == true)
                    {
                        // Deletes the entry only when it exists, so unchecking an already-absent
                        // entry just clears the setting.
                        Objects.SyraLin_Startup.Link.deleteValue();
                    }

                    Settings.boolLaunchOnStartup = false;
                }
            }
            catch { }
        }
        #endregion 
        #endregion

        #endregion
    }
}
