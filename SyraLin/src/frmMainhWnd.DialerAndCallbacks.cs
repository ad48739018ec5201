/*
 * Handles three parts of the main window: auto-connecting networks when the timer fires, a Skype
 * dialer pad, and the grid of callback requests. Dialer handlers share txtPhoneNumber and the
 * boolDialSkypeUser flag, and act only when m_objSkype exists and reports an attached API. Each
 * callback request goes through ShowCallback, which drops duplicates through CallBackExistsInGrid
 * and normalizes the phone number. It then passes the request to AddCallbackToGrid, which moves to
 * the UI thread, builds and sorts the row, saves it to call.dat and may switch to the call-center
 * view. RemoveCallback and UpdateCallbackAsCalled later find rows by their colCallbackID cell.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Web;
using System.Xml;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Crownwood.DotNetMagic.Controls;

namespace SyraLin
{
	public partial class frmMainhWnd : DevComponents.DotNetBar.Office2007Form
	{
        #region "Skype Controls"
        /// <summary>
        /// Auto-connect tick: stops the timer first, so each start of the timer connects at most
        /// once, then opens every network whose connect-on-startup setting is on.
        /// </summary>
        private void timerAutoLogin_Tick(object sender, System.EventArgs e)
        {
            try
            {
                if ((Settings.boolLaunchOnStartup == true))
                {
                    timerAutoLogin.Interval = 5000;
                }

                // Stopping before any connect call means a slow or failing connect cannot let the
                // tick fire again and start a second round of logins.
                timerAutoLogin.Enabled = false;
                timerAutoLogin.Stop();

                // All network auto-connects need both the global SyraLin connect-on-startup flag
                // and remember-me; with either off, nothing connects.
                if ((Settings.SyraLinConnectOnStartup == true))
                {
                    if ((Settings.boolRememberMe == true))
                    {
                        // Only the SyraLin login also waits on _LoginAlert being false; the other
                        // networks below do not check it.
                        if ((Settings.SyraLinConnectOnStartup == true && Settings.boolRememberMe == true && _LoginAlert == false))
                        {
                            txtStatusInfo.Text = "Preparing Connection";
                            // Passing null sender and args calls the menu handler directly, the
                            // same as a user clicking Connect.
                            this.mnuSyraLinConnect_Click(null, null);
                        }
                        if ((Settings.MSNConnectOnStartup == true))
                        {
                            mnuMSNConnect_Click(null, null);
                        }
                        if ((Settings.YahooConnectOnStartup == true))
                        {
                            mnuYahooConnect_Click(null, null);
                        }
                        if ((Settings.AIMConnectOnStartUp == true))
                        {
                            this.mnuAIMConnect_Click(null, null);
                        }
                        if ((Settings.GoogleConnectOnStartup == true))
                        {
                            this.mnuGoogleConnect_Click(null, null);
                        }
                        if ((Settings.JabberConnectOnStartup == true))
                        {
                            this.mnuJabberConnect_Click(null, null);
                        }
                        if ((Settings.SkypeConnectOnStartUp == true))
                        {
                            this.mnuSkypeConnect_Click(null, null);
                        }
                        if ((Settings.ICQConnectOnStartup == true))
                        {
                            this.mnuICQConnect_Click(null, null);
                        }
                    }
                }
            }
            catch
            {
                // Any exception from a connect handler lands here, and the timer stays off, so no
                // retry happens on a later tick.
                timerAutoLogin.Enabled = false;
                timerAutoLogin.Stop();
            }
        }
        #endregion

        private void tabMain_Click(object sender, System.EventArgs e)
        {

        }
        #region "Tabs"

        private void tabMain_SelectionChanged(Crownwood.DotNetMagic.Controls.TabControl sender, Crownwood.DotNetMagic.Controls.TabPage oldPage, Crownwood.DotNetMagic.Controls.TabPage newPage)
        {
        }
        #endregion

        #region "Call Center Controls"


        private void EnableVOIPSuite()
        {
            if (this.InvokeRequired == true)
            {
                dgEnableVOIPSuite c = new dgEnableVOIPSuite(EnableVOIPSuite);
                this.Invoke(c);
            }
        }
        private void DisableVOIPSuite()
        {
            if (this.InvokeRequired == true)
            {
                dgEnableVOIPSuite c = new dgEnableVOIPSuite(DisableVOIPSuite);
                this.Invoke(c);
            }
        }

        #endregion

        #region "Dialer Pad"

        /// <summary>
        /// Switching to a US number clears the box and turns off Skype-user dialing, so later key
        /// filtering allows only dial characters.
        /// </summary>
        private void radioUSNumber_Click(System.Object sender, System.EventArgs e)
        {
            if ((((System.Windows.Forms.RadioButton)sender).Checked))
            {
                txtPhoneNumber.WatermarkText = "xxx-xxx-xxxx";
                this.boolDialSkypeUser = false;
                this.txtPhoneNumber.Text = "";
            }

        }

        /// <summary>
        /// Seeds the box with "+" so an international number starts in E.164 form; the user types
        /// the digits after it.
        /// </summary>
        private void radioInternationalNumber_Click(System.Object sender, System.EventArgs e)
        {
            if ((((System.Windows.Forms.RadioButton)sender).Checked))
            {
                txtPhoneNumber.WatermarkText = "+x-xxx-xxxx";
                this.boolDialSkypeUser = false;
                this.txtPhoneNumber.Text = "+";
            }

        }

        /// <summary>
        /// Skype-user mode sets boolDialSkypeUser, which makes txtPhoneNumber_KeyPress accept any
        /// character in a username.
        /// </summary>
        private void radioSkypeUser_Click(System.Object sender, System.EventArgs e)
        {
            if ((((System.Windows.Forms.RadioButton)sender).Checked))
            {
                txtPhoneNumber.WatermarkText = "Enter the Skype username";
                this.boolDialSkypeUser = true;
                this.txtPhoneNumber.Text = "";
            }

        }

        /// <summary>
        /// Places a call from the typed text once Skype is attached; otherwise it tells the user to
        /// install and log into Skype.
        /// </summary>
        private void dialerBtnTalk_Click(System.Object sender, System.EventArgs e)
        {
            if (this.m_objSkype != null)
            {

                // Because && binds tighter than ||, the call goes ahead when isSkypeConnected is
                // true and the status is apiAttachAvailable, or whenever the status is
                // apiAttachSuccess.
                if ((isSkypeConnected() == true && this.m_objSkype.APIAttachmentStatus == SKYPEAPILib.SkypeAPIAttachmentStatus.apiAttachAvailable
                     || this.m_objSkype.APIAttachmentStatus == SKYPEAPILib.SkypeAPIAttachmentStatus.apiAttachSuccess))
                {
                    // With an empty or whitespace-only box, nothing is dialed and no message is
                    // shown.
                    if ((this.txtPhoneNumber.Text.Trim() == ""))
                    {
                        return;
                    }

                    // The call-type combo decides the mode here and overrides any value set by the
                    // radio buttons: index 2 is a Skype username and any other index is a number.
                    if (this.cmbDialPadCallType.SelectedIndex == 2)
                    {
                        this.boolDialSkypeUser = true;
                    }
                    else
                    {
                        this.boolDialSkypeUser = false;
                    }

                    // For call type index 0, a leading "1" is added unless the text already starts
                    // with "+" or "1". Example: "5551234567" becomes "15551234567", and "+4420..."
                    // stays as typed.
                    if ((this.cmbDialPadCallType.SelectedIndex == 0 && !(this.txtPhoneNumber.Text.StartsWith("+")) && !(this.txtPhoneNumber.Text.StartsWith("1"))))
                    {
                        this.txtPhoneNumber.Text = this.txtPhoneNumber.Text.PadLeft(((int)(this.txtPhoneNumber.Text.Length + 1)), '1');
                    }

                    // PlaceSkypeCall's second argument is true to start a call; failures are
                    // dropped so the button never raises an error.
                    try
                    {
                        this.PlaceSkypeCall(this.txtPhoneNumber.Text.Trim(), true);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // Glass is turned off before each message box is shown; the same notice
                    // appears in both not-connected branches.
                    DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
                    DevComponents.DotNetBar.MessageBoxEx.Show("Install and log into skype before trying to use a dialer pad.", "Skype not connected", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            else
            {
                DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
                DevComponents.DotNetBar.MessageBoxEx.Show("Install and log into skype before trying to use a dialer pad.", "Skype not connected", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Hangs up by calling PlaceSkypeCall with false for the current number, then clears the
        /// box even if that call threw.
        /// </summary>
        private void dialerBtnEnd_Click(System.Object sender, System.EventArgs e)
        {
            if (this.m_objSkype != null)
            {
                if ((isSkypeConnected() == true && this.m_objSkype.APIAttachmentStatus == SKYPEAPILib.SkypeAPIAttachmentStatus.apiAttachAvailable
                     || this.m_objSkype.APIAttachmentStatus == SKYPEAPILib.SkypeAPIAttachmentStatus.apiAttachSuccess))
                {
                    try
                    {
                        this.PlaceSkypeCall(this.txtPhoneNumber.Text.Trim(), false);
                    }
                    catch
                    {
                    }
                    this.txtPhoneNumber.Text = "";
                }
                else
                {
                    MessageBoxEx.EnableGlass = false;
                    DevComponents.DotNetBar.MessageBoxEx.Show("Install and log into skype before trying to use a dialer pad.", "Skype not connected", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            else
            {
                DevComponents.DotNetBar.MessageBoxEx.EnableGlass = false;
                DevComponents.DotNetBar.MessageBoxEx.Show("Install and log into skype before trying to use a dialer pad.", "Skype not connected", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Filters typed characters. When m_objSkype is null every key is swallowed, and when Skype
        /// is present but not attached, no key is filtered.
        /// </summary>
        private void txtPhoneNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.m_objSkype != null)
            {

                if ((isSkypeConnected() == true && this.m_objSkype.APIAttachmentStatus == SKYPEAPILib.SkypeAPIAttachmentStatus.apiAttachAvailable
                     || this.m_objSkype.APIAttachmentStatus == SKYPEAPILib.SkypeAPIAttachmentStatus.apiAttachSuccess))
                {


                    try
                    {
                        // Enter acts as the Talk button. e.Handled is not set on this path.
                        if (e.KeyChar == '\r')
                        {
                            this.dialerBtnTalk_Click(null, null);
                        }
                        else
                        {
                            // Skype usernames skip this filter. Numbers accept only digits, '+',
                            // '*', '#' and backspace, and the empty-box and non-empty branches
                            // test the same set.
                            if (boolDialSkypeUser == false)
                            {
                                bool charfound = false;

                                if (this.txtPhoneNumber.Text.Trim() == "")
                                {
                                    // First character of the phone number
                                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '+' || e.KeyChar == '\b' || e.KeyChar == '*' || e.KeyChar == '#')
                                    {
                                        charfound = true;
                                    }
                                }
                                else
                                {
                                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '+' || e.KeyChar == '\b' || e.KeyChar == '*' || e.KeyChar == '#')
                                    {
                                        charfound = true;
                                    }
                                }

                                // Setting Handled to true stops the rejected character from
                                // reaching the text box.
                                if (charfound == false)
                                {
                                    e.Handled = true;
                                    return;
                                }
                                else
                                {
                                    e.Handled = false;
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        ex.Message.ToString();
                    }
                }

            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// On-screen keypad: each button's Tag chooses what is appended to txtPhoneNumber. The Talk
        /// and End buttons share this handler but are left to their own click handlers.
        /// </summary>
        private void dialerBtn_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Buttons without a Tag append nothing.
                if ((((System.Windows.Forms.Button)sender).Tag == null))
                {
                    return;
                }
                if ((((System.Windows.Forms.Button)sender).Tag.ToString() == "talk" || ((System.Windows.Forms.Button)sender).Tag.ToString() == "end"))
                {
                    return;
                }
                // Digit tags are appended as they are, so a Tag of "7" adds "7".
                if (VBScript.String.isNumeric(((System.Windows.Forms.Button)sender).Tag.ToString()))
                {
                    this.txtPhoneNumber.Text = this.txtPhoneNumber.Text + ((System.Windows.Forms.Button)sender).Tag.ToString();
                }
                else if ((((System.Windows.Forms.Button)sender).Tag.ToString() == "pound"))
                {
                    this.txtPhoneNumber.Text = this.txtPhoneNumber.Text + "#";
                }
                else if ((this.txtPhoneNumber.Text.Trim() == ""))
                {
                    // Any other tag is a dual-use key: it adds "+" when the box is empty or blank
                    // and "*" otherwise. Example: on an empty box it gives "+", after "+44" it
                    // gives "+44*".
                    this.txtPhoneNumber.Text = this.txtPhoneNumber.Text + "+";
                }
                else
                {
                    this.txtPhoneNumber.Text = this.txtPhoneNumber.Text + "*";
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion

        #region Callback Events

        /// <summary>
        /// Builds one grid row from a callback request. Calls from another thread are re-sent
        /// through Invoke, so all grid and file work runs on the UI thread.
        /// </summary>
        private void AddCallbackToGrid(CSAPIOBJRef.APIObjects.oCallbackRequest _Callback)
        {
            if (dgCallBack.InvokeRequired == true)
            {
                AddCallbackToGrid_BG c = new AddCallbackToGrid_BG(AddCallbackToGrid);
                this.Invoke(c, new object[] { _Callback });
            }
            else
            {
                DataGridViewRow newRow = null;
                DataGridViewTextBoxCell newCallbackID = null;
                DataGridViewTextBoxCell newCalled = null;
                DataGridViewTextBoxCell newCallDate = null;
                DataGridViewTextBoxCell newCustomerName = null;
                DataGridViewTextBoxCell newCustomerPhoneNumber = null;
                DataGridViewImageCell newCallBackType = null;
                DataGridViewImageCell newNotes = null;
                try
                {
                    if ((_Callback != null))
                    {
                        // Cells are added to the row by position further down, so their order must
                        // match the column order of dgCallBack.
                        newRow = new DataGridViewRow();
                        newCallbackID = new DataGridViewTextBoxCell();
                        newCalled = new DataGridViewTextBoxCell();
                        newCallDate = new DataGridViewTextBoxCell();
                        newCustomerName = new DataGridViewTextBoxCell();
                        newCustomerPhoneNumber = new DataGridViewTextBoxCell();
                        newCallBackType = new DataGridViewImageCell();
                        newCallBackType.ImageLayout = DataGridViewImageCellLayout.Zoom;
                        newNotes = new DataGridViewImageCell();
                        newCallbackID.Value = _Callback.CallBackID;
                        newCalled.Value = _Callback.HasRead;
                        // The colCalled cell's Tag keeps the request object itself, so later
                        // handlers can get the full callback back from a grid row.
                        newCalled.Tag = _Callback;
                        newNotes.Value = SyraLin.Properties.Resources.icon_edit;
                        newNotes.ImageLayout = DataGridViewImageCellLayout.Zoom;
                        newCustomerName.Value = _Callback.Name;
                        // The customer-name cell's Tag holds the message text shown for the row.
                        // The stock phrase in it is replaced with a sentence that names the site.
                        string strcallbackquestion = "";
                        if ((!string.IsNullOrEmpty(_Callback.Question)))
                        {
                            strcallbackquestion = _Callback.Question;

                            // The site is looked up by WebsiteID in _WebsiteList. Without a match
                            // the text stays unchanged.
                            if (strcallbackquestion.IndexOf("Callback Message left") > -1)
                            {
                                foreach (CSAPIOBJRef.APIObjects.oWebsite W in this._WebsiteList)
                                {
                                    if (W.ID == _Callback.WebsiteID)
                                    {
                                        // Example: for site domain "example.com", "Callback
                                        // Message left" becomes "A callback message was left for
                                        // example.com". The Skype branch replaces the longer
                                        // phrase, so the word "Skype" stays in the result.
                                        if (strcallbackquestion.IndexOf("Skype") == -1)
                                        {
                                            strcallbackquestion = strcallbackquestion.Replace("Callback Message left", "A callback message was left for " + W.Domain);
                                            break;
                                        }
                                        else
                                        {
                                            strcallbackquestion = strcallbackquestion.Replace("Skype Callback Message left", "A Skype callback message was left for " + W.Domain);
                                            break;
                                        }

                                    }
                                }
                            }

                        }
                        newCustomerName.Tag = strcallbackquestion;

                        // Callback_Preference_ID picks the contact channel. 1 shows an email icon
                        // and pulls an address out of the message, 0 shows a phone icon with
                        // PhoneNumber, and -1 looks at the text to decide.
                        if ((_Callback.Callback_Preference_ID == 1))
                        {
                            newCallBackType.Value = SyraLin.Properties.Resources.icon_email;
                            newCallBackType.ToolTipText = "Email";
                            // Line breaks are turned into spaces so the text can be split into
                            // words on one space character.
                            string toStrip = _Callback.Question;
                            toStrip = toStrip.Replace("\r\n", " ");
                            toStrip = toStrip.Replace("\n", " ");
                            // The loop does not break, so when several words pass the email test
                            // the last one wins.
                            foreach (string item in toStrip.Split(' '))
                            {
                                try
                                {
                                    var s = "";
                                    // The guard skips the one-character trim for empty words,
                                    // which appear where the text has two spaces in a row.
                                    if (item.Length - 1 >= 0)
                                    {
                                        s = item.Remove(item.Length - 1, 1);
                                    }

                                    if (Globals.IsEmail(item))
                                    {
                                        newCustomerPhoneNumber.Value = item;
                                    }
                                    else if (Globals.IsEmail(s))
                                    {
                                        newCustomerPhoneNumber.Value = s;
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    ex.ToString();
                                }
                            }
                        }
                        else if ((_Callback.Callback_Preference_ID == 0))
                        {
                            newCallBackType.Value = SyraLin.Properties.Resources.icon_call_center;
                            newCallBackType.ToolTipText = "Phone";
                            newCustomerPhoneNumber.Value = _Callback.PhoneNumber;
                        }
                        else if ((_Callback.Callback_Preference_ID == -1))
                        {
                            // Any stored number other than the literal "None" is shown as a phone
                            // callback.
                            if ((_Callback.PhoneNumber != "None"))
                            {
                                newCallBackType.Value = SyraLin.Properties.Resources.icon_call_center;
                                newCallBackType.ToolTipText = "phone";
                                newCustomerPhoneNumber.Value = _Callback.PhoneNumber;
                            }
                            else if (_Callback.Question.IndexOf("No email was provided.") >= 0)
                            {
                                // When no number is stored and the message says no email was
                                // given, a blank image is shown and the number cell shows "None".
                                newCallBackType.Value = SyraLin.Properties.Resources.null_img;
                                newCallBackType.ToolTipText = "Phone";
                                newCustomerPhoneNumber.Value = _Callback.PhoneNumber;
                            }
                            else if (_Callback.Question.IndexOf("Their email is") >= 0)
                            {
                                // Same word-by-word address search as the email branch above, for
                                // messages that mention an email.
                                newCallBackType.Value = SyraLin.Properties.Resources.icon_email;
                                newCallBackType.ToolTipText = "Email";
                                string toStrip = _Callback.Question;
                                toStrip = toStrip.Replace("\r\n", " ");
                                toStrip = toStrip.Replace("\n", " ");
                                foreach (string item in toStrip.Split(' '))
                                {
                                    try
                                    {
                                        var s = "";
                                        if (item.Length - 1 >= 0)
                                        {
                                            s = item.Remove(item.Length - 1, 1);
                                        }

                                        if (Globals.IsEmail(item))
                                        {
                                            newCustomerPhoneNumber.Value = item;
                                        }
                                        else if (Globals.IsEmail(s))
                                        {
                                            newCustomerPhoneNumber.Value = s;
                                        }
                                    }
                                    catch (System.Exception ex)
                                    {
                                        ex.ToString();
                                    }
                                }
                                // If no word passed the test, the cell shows "None" instead of
                                // staying blank. A -1 callback that matches none of these three
                                // texts keeps an empty type cell.
                                if ((newCustomerPhoneNumber.Value == null))
                                {
                                    newCustomerPhoneNumber.Value = "None";
                                }
                            }
                        }

                        newCallDate.Value = _Callback.DatePlaced;
                        // Final cell order: ID, notes icon, contact-type icon, delete icon, name,
                        // number, called flag, date.
                        newRow.Cells.Add(newCallbackID);
                        newRow.Cells.Add(newNotes);
                        newRow.Cells.Add(newCallBackType);
                        // The same variable is reused to build a separate delete-icon cell; the
                        // contact-type cell is already in the row.
                        newCallBackType = null;
                        newCallBackType = new DataGridViewImageCell();
                        newCallBackType.ImageLayout = DataGridViewImageCellLayout.Zoom;
                        newCallBackType.ToolTipText = "Delete";
                        newCallBackType.Value = SyraLin.Properties.Resources.icon_delete;
                        newRow.Cells.Add(newCallBackType);
                        newRow.Cells.Add(newCustomerName);
                        newRow.Cells.Add(newCustomerPhoneNumber);
                        newRow.Cells.Add(newCalled);
                        newRow.Cells.Add(newCallDate);
                        // HasRead values 1 and 2 grey out the row after it is added;
                        // AddCallbackNote sets 2.
                        dgCallBack.Rows.Add(newRow);
                        if (_Callback.HasRead == 1 || _Callback.HasRead == 2)
                        {
                            newRow.DefaultCellStyle.BackColor = Color.LightGray;
                            newRow.DefaultCellStyle.ForeColor = Color.Black;
                        }
                        newCallBackType = null;
                        newRow = null;
                        newCustomerName = null;
                        newCustomerPhoneNumber = null;
                        newCallbackID = null;
                        newCalled = null;
                        newCallDate = null;

                        // Each add re-sorts the whole grid by date, newest first. The grid's Tag
                        // records the column it is sorted by.
                        dgCallBack.Tag = "colCallDate";
                        dgCallBack.Sort(dgCallBack.Columns["colCallDate"], ListSortDirection.Descending);

                        // Every request shown is also written to call.dat, replacing any saved
                        // entry with the same ID.
                        this.SaveCallbackDataFile(_Callback);

                        // Only unread callbacks can switch to the call-center view, and only when
                        // AutoSwitchToCallCenter is on.
                        if ((_Callback.HasRead == 0 && Settings.AutoSwitchToCallCenter == true))
                        {
                            // Two minutes after the SyraLin connection time, each unread callback
                            // switches the view. Before that, only the first one does, which keeps
                            // the burst loaded at connect from switching again and again. Example:
                            // callbacks at 0:30 and 0:40 give one switch; one at 3:00 switches
                            // again.
                            TimeSpan timespan = System.DateTime.Now.Subtract(TimeSyraLinConnected);
                            if (timespan.TotalMinutes >= 2)
                            {
                                btnCallCenterDialPad.RaiseClick();
                                if (Settings.disableSounds == false && playCallbackSound == true)
                                {
                                    // SND_ASYNC returns at once so the UI keeps running, and
                                    // SND_NOSTOP keeps a sound that is already playing from being
                                    // cut off.
                                    SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strCallBackSound, 0, Convert.ToInt32(SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC | SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_NOSTOP));
                                }
                            }
                            else if ((this.InitialCallback == false))
                            {
                                // The flag is set before the click, so only the first unread
                                // callback in the first two minutes gets this switch.
                                this.InitialCallback = true;
                                this.btnCallCenterDialPad.RaiseClick();
                                if (Settings.disableSounds == false && playCallbackSound == true)
                                {
                                    SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strCallBackSound, 0, Convert.ToInt32(SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC | SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_NOSTOP));
                                }
                            }
                        }

                    }
                }
                catch (System.Exception ex)
                {
                    ex.ToString();
                }
                finally
                {
                    newNotes = null;
                    newCallBackType = null;
                    newRow = null;
                    newCustomerName = null;
                    newCustomerPhoneNumber = null;
                    newCallbackID = null;
                    newCalled = null;
                    newCallDate = null;
                }
            }
        }
        /// <summary>
        /// Entry point for a new callback request. Duplicates and requests for sites not in the
        /// client's list are dropped, and the phone number is normalized in place on the request
        /// object before the row is built.
        /// </summary>
        private void ShowCallback(CSAPIOBJRef.APIObjects.oCallbackRequest _CallBackRequest)
        {
            if ((CallBackExistsInGrid(_CallBackRequest) == false))
            {
                // Numbers that already start with "+" are left alone apart from the space removal
                // below.
                if (_CallBackRequest.PhoneNumber.StartsWith("+") == false)
                {
                    if (_CallBackRequest.PhoneNumber.StartsWith("0"))
                    {
                        // A leading "0" is removed. "0 " followed by digits is read as "+" plus a
                        // country code. Example: "0 44 20 7946" becomes "+44 20 7946" and then
                        // "+44207946" once spaces are removed.
                        if (_CallBackRequest.PhoneNumber.StartsWith("0 ") == false)
                        {
                            _CallBackRequest.PhoneNumber = _CallBackRequest.PhoneNumber.Remove(0, 1);
                        }
                        else
                        {
                            _CallBackRequest.PhoneNumber = _CallBackRequest.PhoneNumber.Remove(0, 1);
                            _CallBackRequest.PhoneNumber = _CallBackRequest.PhoneNumber.TrimStart();

                            _CallBackRequest.PhoneNumber = _CallBackRequest.PhoneNumber.PadLeft(_CallBackRequest.PhoneNumber.Length + 1, '+');
                        }

                        // If, after stripping dashes, brackets and spaces, the rest is numeric and
                        // not yet international, it is taken as North American. Example:
                        // "05551234567" becomes "+15551234567".
                        if (VBScript.String.isNumeric(_CallBackRequest.PhoneNumber.Replace("-", "").Replace("(", "").Replace(")", "").Replace(" ", "")) == true && _CallBackRequest.PhoneNumber.StartsWith("+") == false)
                        {
                            _CallBackRequest.PhoneNumber = "+1" + _CallBackRequest.PhoneNumber.Replace("-", "").Replace("(", "").Replace(")", "").Replace(" ", "");
                        }
                    }
                    else if (Globals.IsEmail(_CallBackRequest.PhoneNumber) == false && _CallBackRequest.PhoneNumber != "None")
                    {
                        // A number with a leading space is treated like the "0 " case: the space
                        // is dropped and "+" is added. Email addresses and the literal "None" skip
                        // this block.
                        if (_CallBackRequest.PhoneNumber.StartsWith(" "))
                        {
                            _CallBackRequest.PhoneNumber = _CallBackRequest.PhoneNumber.TrimStart();
                            _CallBackRequest.PhoneNumber = _CallBackRequest.PhoneNumber.PadLeft(_CallBackRequest.PhoneNumber.Length + 1, '+');
                        }
                        else
                        {
                            // Example: "(555) 123-4567" becomes "+15551234567".
                            _CallBackRequest.PhoneNumber = "+1" + _CallBackRequest.PhoneNumber.Replace("-", "").Replace("(", "").Replace(")", "").Replace(" ", "");
                        }
                    }
                }
                // All spaces are removed last, whichever branch ran, so the grid and saved file
                // hold no spaces.
                _CallBackRequest.PhoneNumber = _CallBackRequest.PhoneNumber.Replace(" ", "");
                // A number that is empty after normalization stops the request, and no row is
                // added.
                if (_CallBackRequest.PhoneNumber != null && _CallBackRequest.PhoneNumber.Trim().Length > 0)
                {
                    AddCallbackToGrid(_CallBackRequest);
                }
            }
        }

        /// <summary>
        /// Deletes the grid row whose colCallbackID matches; if no row matches, nothing changes.
        /// </summary>
        private void RemoveCallback(CSAPIOBJRef.APIObjects.oCallbackRequest _Callback)
        {

            try
            {
                DataGridViewRow rowToRemove = null;

                // The row is only noted inside the loop and removed after it, so the Rows
                // collection is not changed while it is being read.
                foreach (DataGridViewRow r in dgCallBack.Rows)
                {
                    if ((r != null && Convert.ToInt32(r.Cells["colCallbackID"].Value) == _Callback.CallBackID))
                    {
                        rowToRemove = r;
                        break;
                    }
                }

                if ((rowToRemove != null))
                {
                    // The message box is cleared only when the removed row is selected and its
                    // called flag is 1.
                    if (rowToRemove.Selected && Convert.ToInt32(rowToRemove.Cells["colCalled"].Value) == 1)
                    {
                        txtCallbackMessage.Clear();
                    }
                    dgCallBack.Rows.RemoveAt(rowToRemove.Index);
                }
                rowToRemove = null;

            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }

        /// <summary>
        /// Sets a row's called flag and colours. A has_read above zero greys the row; zero or below
        /// makes it white again. Only the first row with a matching ID is changed.
        /// </summary>
        private void UpdateCallbackAsCalled(CSAPIOBJRef.APIObjects.oCallbackRequest _Callback, int has_read)
        {

            try
            {
                foreach (DataGridViewRow r in dgCallBack.Rows)
                {
                    if (r != null && Convert.ToInt32(r.Cells["colCallbackID"].Value) == _Callback.CallBackID)
                    {
                        if (has_read > 0)
                        {
                            r.Cells["colCalled"].Value = has_read;
                            r.DefaultCellStyle.BackColor = Color.LightGray;
                            r.DefaultCellStyle.ForeColor = Color.Black;
                            break;
                        }
                        else
                        {
                            r.Cells["colCalled"].Value = has_read;
                            r.DefaultCellStyle.BackColor = Color.White;
                            r.DefaultCellStyle.ForeColor = Color.Black;
                            break;
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }

        /// <summary>
        /// Returns true when ShowCallback should skip the request: either its website is not among
        /// _Client.Websites, or a row with its ID already exists. Any exception returns false, so
        /// the request will be shown.
        /// </summary>
        private bool CallBackExistsInGrid(CSAPIOBJRef.APIObjects.oCallbackRequest _Callback)
        {

            try
            {
                bool blnFoundSite = false;
                // Site membership is checked against _Client.Websites, while AddCallbackToGrid
                // looks up domains in _WebsiteList.
                foreach (CSAPIOBJRef.APIObjects.oWebsite w in _Client.Websites)
                {
                    if ((w.ID == _Callback.WebsiteID))
                    {
                        blnFoundSite = true;
                        break;
                    }
                }

                if ((blnFoundSite == true))
                {
                    foreach (DataGridViewRow r in dgCallBack.Rows)
                    {
                        if ((r != null && Convert.ToInt32(r.Cells["colCallbackID"].Value) == _Callback.CallBackID))
                        {
                            // A request already in the grid that arrives again as read greys its
                            // row, so a repeat still updates how the row looks.
                            if (_Callback.HasRead == 1 || _Callback.HasRead == 2)
                            {
                                r.DefaultCellStyle.BackColor = Color.LightGray;
                                r.DefaultCellStyle.ForeColor = Color.Black;
                            }
                            return true;
                        }
                    }
                    return false;
                }
                // Unknown sites report true, which ShowCallback treats the same as a duplicate.
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Sends an operator memo to the server for a callback. The grid and call.dat are not
        /// updated here; a null callback or a failed send does nothing.
        /// </summary>
        public void AddCallbackNote(CSAPIOBJRef.APIObjects.oCallbackRequest _Callback, string CallbackNote)
        {

            try
            {
                if ((_Callback == null))
                {
                    return;
                }
                // HasRead 2 marks the callback as having a memo. The accept date and operator
                // fields are filled from the signed-in user, _MyAuthItem.
                _Callback.HasRead = 2;
                _Callback.DateAccepted = System.DateTime.Now;
                _Callback.OperatorAcceptedEmail = this._MyAuthItem.Email;
                _Callback.OperatorAcceptedID = this._MyAuthItem.UserID;
                _Callback.OperatorAcceptedMessage = CallbackNote;
                _Callback.CallBackUpdateType = CSAPIOBJRef.CallBackRequestUpdateType.NoteAppended;
                // NoteAppended tells CallBackUpdate which kind of change is being sent.
                this._Client.CallBackUpdate(_Callback);

            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Shows the memo tooltip for a read callback's row and hides it for unread rows.
        /// ToolTipProvider.Source records which row the tooltip currently shows.
        /// </summary>
        private void ShowOperatorCallbackNote(CSAPIOBJRef.APIObjects.oCallbackRequest _callback, DataGridViewRow dgRow)
        {
            // The provider is created the first time it is needed and then reused.
            if ((ToolTipProvider == null))
            {
                ToolTipProvider = new SyraLin.UserControls.SuperToolTipProviderEX();
            }

            try
            {
                // When the row already shown is passed again, nothing happens, so the tooltip is
                // not rebuilt or moved on repeated calls.
                if ((_callback != null) && dgRow != ToolTipProvider.Source)
                {
                    if (_callback.HasRead == 1 || _callback.HasRead == 2)
                    {
                        ToolTipProvider.Source = dgRow;
                        DevComponents.DotNetBar.SuperTooltipInfo t = new DevComponents.DotNetBar.SuperTooltipInfo();
                        t.HeaderText = "Callback Memo";
                        t.BodyImage = SyraLin.Properties.Resources.edit_16x16;
                        t.FooterImage = null;
                        // The body uses DotNetBar text markup: <br /> breaks lines and the anchor
                        // with href "ViewMemo" shows as a link. Line breaks in the memo are
                        // converted to the same markup.
                        t.BodyText = "Callback Received Date:  " + _callback.DatePlaced + "<br />" + "Last Activity:  " + _callback.DateAccepted + "<br />" + "Owner:  " + _callback.OperatorAcceptedEmail + "<br />" + "<a href=\"ViewMemo\">View/Append Memo</a>" + "<br /><br />" + "Note:  " + _callback.OperatorAcceptedMessage.Replace("\r\n", "<br />");
                        t.CustomSize = new System.Drawing.Size(300, 125);

                        this.superTooltip.DelayTooltipHideDuration = 0;
                        this.superTooltip.SetSuperTooltip(ToolTipProvider, t);

                        // A form at least half the screen wide shows the tooltip below the cursor,
                        // shifted down by SnapOffset.
                        if ((this.Width >= Screen.FromControl(this).WorkingArea.Width / 2))
                        {
                            ToolTipProvider.Show(Cursor.Position.X, Cursor.Position.Y + frmMainhWnd.SnapOffset);
                        }
                        else
                        {
                            // A narrower form whose left edge lies within one form width of the
                            // screen's left edge shows the tooltip at its right edge; otherwise
                            // the tooltip goes to the left of the form.
                            if (this.Location.X >= (Screen.FromControl(this).WorkingArea.X - this.Width) && this.Location.X <= (Screen.FromControl(this).WorkingArea.X + this.Width))
                            {
                                ToolTipProvider.Show(this.Right, Cursor.Position.Y);
                            }
                            else
                            {
                                // The tooltip is shifted left by its own 300-pixel width so it
                                // ends at the form's left edge.
                                ToolTipProvider.Show(this.Left - t.CustomSize.Width, Cursor.Position.Y);
                            }
                        }


                    }
                    else
                    {
                        // Clearing Source after hiding lets the next read row show the tooltip
                        // again.
                        if (ToolTipProvider != null && ToolTipProvider.Source != null)
                        {
                            ToolTipProvider.Hide();
                            ToolTipProvider.Source = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Stores each callback as one &lt;callback&gt; element per line in
        /// Documents\SyraLin\call.dat. The file has no root element, and each save keeps one entry
        /// per callback ID.
        /// </summary>
        protected void SaveCallbackDataFile(CSAPIOBJRef.APIObjects.oCallbackRequest callback)
        {
            try
            {
                // The existing file is read whole and then rewritten, so a save costs time in
                // proportion to the number of stored callbacks.
                if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\" + "\\call.dat") == true)
                {
                    System.IO.StreamReader file = System.IO.File.OpenText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\" + "\\call.dat");
                    string text = file.ReadToEnd();
                    file.Close();
                    file = null;

                    System.Xml.XmlDocument xmldoc = new XmlDocument();
                    // Wrapping the lines in <items> gives the text a single root so XmlDocument
                    // can parse it.
                    xmldoc.LoadXml("<items>" + text + "</items>");
                    System.Xml.XmlNodeList callbacknodes = xmldoc.SelectNodes("//items//callback");

                    System.IO.StringWriter sw;
                    // The callbacks are gathered in memory first, and call.dat is rewritten only
                    // once all of them are ready.
                    sw = new System.IO.StringWriter();
                    foreach (System.Xml.XmlNode node in callbacknodes)
                    {
                        if ((node != null))
                        {
                            // Entries with the same callback_id are left out, so the new entry
                            // replaces them. The updated callback moves to the end of the file.
                            if (node.Attributes["callback_id"].Value.ToString() != callback.CallBackID.ToString())
                            {
                                sw.WriteLine(node.OuterXml);
                            }
                        }
                    }
                    // Text fields are HTML-encoded so quotes, '<' and '&' in names or messages
                    // cannot break the attribute markup when the file is parsed again.
                    sw.WriteLine("<callback callback_id=\"" + callback.CallBackID + "\" has_read=\"" + callback.HasRead + "\" name=\"" + HttpUtility.HtmlEncode(callback.Name) + "\" number=\"" + HttpUtility.HtmlEncode(callback.PhoneNumber) + "\" callback_message=\"" + HttpUtility.HtmlEncode(callback.Question) + "\" operator_email=\"" + HttpUtility.HtmlEncode(callback.OperatorAcceptedEmail) + "\" operator_id=\"" + callback.OperatorAcceptedID + "\" operator_memo=\"" + HttpUtility.HtmlEncode(callback.OperatorAcceptedMessage) + "\" callback_date=\"" + callback.DatePlaced + "\" time_accepted=\"" + callback.DateAccepted + "\"></callback>");

                    sw.Flush();
                    File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\" + "\\call.dat", sw.ToString());
                    sw.Close();
                    sw = null;
                }
                else
                {
                    System.IO.StreamWriter sw;
                    // The first save creates the file with one entry. If the SyraLin folder is
                    // missing, CreateText throws and the empty catch drops the save.
                    sw = System.IO.File.CreateText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\" + "\\call.dat");
                    sw.WriteLine("<callback callback_id=\"" + callback.CallBackID + "\" has_read=\"" + callback.HasRead + "\" name=\"" + HttpUtility.HtmlEncode(callback.Name) + "\" number=\"" + HttpUtility.HtmlEncode(callback.PhoneNumber) + "\" callback_message=\"" + HttpUtility.HtmlEncode(callback.Question) + "\" operator_email=\"" + HttpUtility.HtmlEncode(callback.OperatorAcceptedEmail) + "\" operator_id=\"" + callback.OperatorAcceptedID + "\" operator_memo=\"" + HttpUtility.HtmlEncode(callback.OperatorAcceptedMessage) + "\" callback_date=\"" + callback.DatePlaced + "\" time_accepted=\"" + callback.DateAccepted + "\"></callback>");
                    sw.Flush();
                    sw.Close();
                    sw = null;
                }
            }
            catch
            {

            }
        }
        #endregion

    }
}
