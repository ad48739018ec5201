/*
 * Settings page for alerts, notifications, sounds and chat-request options that ties its controls
 * to the static Settings values. The constructor builds the controls, applies branding, copies
 * Settings into the controls through LoadSettings and, for admins, fills two website lists, all
 * while the shared Skip flag keeps most change handlers from writing back. After construction,
 * checkbox, counter and Browse handlers write user changes straight into Settings, and an explorer
 * bar on the left brings one of three stacked panels to the front. Sound schemes come from
 * SoundScheme: picking one copies its paths into Settings, and an Edit/Save button toggle renames
 * or saves the current scheme. Round robin and chat-request interval changes are sent per website
 * as oWebsite updates through UpdateCSStatus on whichever connection object is present.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using SyraLin.Objects.Sound_Schemes;
using SyraLin.Objects.Sounds;
using Microsoft.Win32;
using SyraLin.Properties;
using CSAPIOBJRef.APIObjects;
using System.Web;
using System.IO;
using System.Collections.Generic;
using CSAPIOBJRef;

namespace SyraLin.UserControls.Setttings_Controls
{
	/// <summary>
	/// Summary description for ctlSettings_AlertsNotices.
	/// </summary>
	public class ctlSettings_AlertsNotices : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Host window whose MyAuthItem decides admin access and whose CS_AGSXMPP_Client supplies
		/// the website list and the update call.
		/// </summary>
		private frmMainhWnd MainForm;
		/// <summary>
		/// Read by the website methods only when MainForm is null, through its csConnection
		/// property.
		/// </summary>
		private frmMainhWnd MainConsole;
		/// <summary>
		/// Shared re-entry guard. The constructor and HandleBalloonCheckState set it true while
		/// they change controls in code, and guarded handlers return at once while it is true.
		/// </summary>
		private bool Skip;
		/// <summary>
		/// Scheme name to save. It is written by the scheme combo's Validated and
		/// SelectedIndexChanged handlers and read by btnSoundScheme_Click; the empty string means
		/// no scheme has been chosen yet.
		/// </summary>
		private string selection = "";
		/// <summary>
		/// Used both as a combo item index and as a SoundScheme index. It starts at 0 and moves
		/// only on a scheme SelectedIndexChanged after construction.
		/// </summary>
		private int selectionIndex;
		/// <summary>
		/// Branding values filled by HandlePrivateLabeling from the affiliate ID in Settings.
		/// </summary>
		private string _html_url = "";
		private string _ShortCompanyText = "";
		private string _LongCompanyText = "";
		private Icon _CompanyIcon;
		private DevComponents.DotNetBar.LabelX labelX1;
		/// <summary>
		/// Holds the sound switches, the notification switches, the stacking counter, and the
		/// balloon and icon tooltip boxes that the designer hides.
		/// </summary>
		private Panel panelAlertOptions;
		private DevComponents.DotNetBar.LabelX labelX2;
		private DevComponents.DotNetBar.LabelX labelX9;
		/// <summary>
		/// Holds the ring counter plus the admin-only round robin and interval groups.
		/// </summary>
		private Panel panelChatRequestAlert;
		private DevComponents.DotNetBar.LabelX labelX3;
		private DevComponents.DotNetBar.LabelX labelX10;
		private DevComponents.DotNetBar.LabelX labelX8;
		private DevComponents.DotNetBar.LabelX labelX4;
		private DevComponents.DotNetBar.LabelX labelX5;
		private DevComponents.DotNetBar.LabelX labelX6;
		/// <summary>
		/// The three navigation items below are matched by their Name strings in mnuNavigate_Click.
		/// </summary>
		private DevComponents.DotNetBar.ButtonItem btnChatAlert;
		private DevComponents.DotNetBar.ButtonItem btnAlertOptions;
		private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem2;
		private DevComponents.DotNetBar.ButtonItem btnSoundEvents;
		/// <summary>
		/// Docked to the left by the designer; HandlePrivateLabeling may replace its stock style
		/// for one affiliate ID.
		/// </summary>
		private DevComponents.DotNetBar.ExplorerBar explorerFeatureOnDemand;
		/// <summary>
		/// Holds seven sound rows, each with a read-only name box, a Browse button and a Preview
		/// button, plus the scheme combo and its Edit/Save button.
		/// </summary>
		private Panel panelSoundEvents;
		private DevComponents.DotNetBar.LabelX labelX7;
		/// <summary>
		/// The designer range is 1 to 4 with a starting value of 4. LoadSettings and the
		/// ValueChanged handler both test against these bounds.
		/// </summary>
		private System.Windows.Forms.NumericUpDown UpDownMaxNotificationStack;
		/// <summary>
		/// Holds the strings "10" down to "1", and its KeyDown handler blocks typing, so selections
		/// come from that list.
		/// </summary>
		private System.Windows.Forms.DomainUpDown updown_TotalRings;
		private DevComponents.DotNetBar.LabelX labelX11;
		private System.Windows.Forms.RichTextBox txtWebVisitorSound;
		/// <summary>
		/// Items are appended in SoundScheme order by GetSoundSchemes. The designer leaves it
		/// disabled until Edit, or a Browse in Edit mode, enables it.
		/// </summary>
		private System.Windows.Forms.ComboBox cboSoundSchemes;
		private System.Windows.Forms.RichTextBox txtOperEnterSound;
		private System.Windows.Forms.RichTextBox txtCallBackSound;
		private System.Windows.Forms.RichTextBox txtCallSound;
		private System.Windows.Forms.RichTextBox txtOperExitSound;
		private System.Windows.Forms.RichTextBox txtReceiveMessageSound;
		private System.Windows.Forms.RichTextBox txtSendMessageSound;
		/// <summary>
		/// One tooltip component serves the whole page. SetToolTip changes its InitialDelay for
		/// every control it serves, and RemoveAll clears all of them.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip1;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkBoxDisableNotification;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkDisableWebVisitorSound;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkBoxDisableSounds;
		/// <summary>
		/// The four balloon boxes and their heading are hidden by the designer, but LoadSettings
		/// still loads their state and HandleBalloonCheckState keeps them single-choice.
		/// </summary>
		private DevComponents.DotNetBar.Controls.CheckBoxX chkBalloonLong;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkBalloonShort;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkBalloonMedium;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkBalloonOff;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkDisableBrowserNotifications;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkDisableChatNotifications;
		private DevComponents.DotNetBar.LabelX labelX13;
		private DevComponents.DotNetBar.LabelX labelX12;
		private DevComponents.DotNetBar.LabelX labelX15;
		private DevComponents.DotNetBar.LabelX labelX14;
		private DevComponents.DotNetBar.LabelX labelX20;
		private DevComponents.DotNetBar.LabelX labelX21;
		private DevComponents.DotNetBar.LabelX labelX22;
		private DevComponents.DotNetBar.LabelX labelX23;
		private DevComponents.DotNetBar.LabelX labelX19;
		private DevComponents.DotNetBar.LabelX labelX18;
		private DevComponents.DotNetBar.LabelX labelX17;
		private DevComponents.DotNetBar.LabelX labelX16;
		private DevComponents.DotNetBar.ButtonX btnWebVisitorSoundDialog;
		private DevComponents.DotNetBar.ButtonX btnCallBackDialog;
		private DevComponents.DotNetBar.ButtonX btnCallDialog;
		private DevComponents.DotNetBar.ButtonX btnSendSoundDialog;
		private DevComponents.DotNetBar.ButtonX btnReceiveSoundDialog;
		private DevComponents.DotNetBar.ButtonX btnOperExitDialog;
		private DevComponents.DotNetBar.ButtonX btnOperEnterDialog;
		/// <summary>
		/// Its Text, "Edit" or "Save", is the scheme editing state read by the Save handler, the
		/// Browse handlers and EnableSchemeChange.
		/// </summary>
		private DevComponents.DotNetBar.ButtonX btnSoundScheme;
		private DevComponents.DotNetBar.ButtonX btnWebVisitorPreview;
		private DevComponents.DotNetBar.ButtonX btnCallBackPreview;
		private DevComponents.DotNetBar.ButtonX btnCallPreview;
		private DevComponents.DotNetBar.ButtonX btnPreviewSend;
		private DevComponents.DotNetBar.ButtonX btnPreviewReceive;
		private DevComponents.DotNetBar.ButtonX btnPreviewOperExit;
		private DevComponents.DotNetBar.ButtonX btnPreviewOperEnter;
		private DevComponents.DotNetBar.LabelX lblRoundRobin;
		/// <summary>
		/// Has no change handler of its own; its state reaches the server only through
		/// btnRoundRobinSave_Click.
		/// </summary>
		private DevComponents.DotNetBar.Controls.CheckBoxX chkEnableRoundRobin;
		/// <summary>
		/// DropDownList style, so only domains added by LoadWebSites can be picked.
		/// </summary>
		private ComboBox cmbWebsites;
		private Button btnRoundRobinSave;
		/// <summary>
		/// Holds "60" down to "0" but accepts typed text, which is why both interval handlers parse
		/// and range-check it.
		/// </summary>
		private DomainUpDown intervalUpDown;
		private DevComponents.DotNetBar.LabelX lblMinutes;
		private DevComponents.DotNetBar.LabelX lblChatReqInterval;
		/// <summary>
		/// Shows either "Enter valid minutes" or nothing; only the interval handlers write it.
		/// </summary>
		private Label lblError;
		private Button btnIntervalSave;
		/// <summary>
		/// Separate site list for the interval setting, filled in the same order as cmbWebsites.
		/// </summary>
		private ComboBox cmbWebsitesChatReq;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkDisableIconToolTip;
		/// <summary>
		/// Owns toolTip1, which the designer creates with this container; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;

/// <summary>
/// Selects the branch in HandleBalloonCheckState; the numeric values are not read anywhere here.
/// </summary>
private enum BalloonChecked : int
	{
		balloonOff = 1, balloonShort = 2, balloonMedium = 3, balloonLong = 4
	}

/// <summary>
/// Exactly one of MainForm and MainConsole is set, depending on which constructor runs. The website
/// methods choose the connection by testing MainForm for null.
/// </summary>
public ctlSettings_AlertsNotices(frmMainhWnd _MainForm)
{

	// Skip stays true until construction ends, so handlers guarded by it do not write back to
	// Settings while LoadSettings fills the controls. Handlers without the guard still run during
	// loading: the ring and stack counters and the website combos.
	Skip = true;
	//
	// Required for Windows Form Designer support
	//
	InitializeComponent();
	
	
	//Set controls
	this.MainForm = _MainForm;
	
   // Must follow InitializeComponent because one affiliate case restyles explorerFeatureOnDemand.
   HandlePrivateLabeling();
        // Runs while Skip is true, so guarded handlers do not echo the loaded values back. If a
        // balloon flag is set, HandleBalloonCheckState inside it leaves Skip false, so the rest of
        // LoadSettings and LoadWebSites run with the guard off.
        LoadSettings();

        // Non-admins get the round robin and interval controls hidden. LoadWebSites is not called
        // for them, so the website combos stay empty.
        if (MainForm == null || MainForm.MyAuthItem == null || !MainForm.MyAuthItem.IsAdmin)
        {
            // A null MainForm or a null auth item counts as non-admin. The ring counter stays
            // visible for everyone; only the interval and round robin groups are hidden.
            lblChatReqInterval.Visible = false;
            intervalUpDown.Visible = false;
            lblMinutes.Visible = false;
            cmbWebsitesChatReq.Visible = false;
            btnIntervalSave.Visible = false;

            lblRoundRobin.Visible = false;
            chkEnableRoundRobin.Visible = false;
            cmbWebsites.Visible = false;
            btnRoundRobinSave.Visible = false;
        }
        else
            LoadWebSites();
	
       
	// From here on the guarded handlers write each user change into Settings.
	Skip = false;
}


/// <summary>
/// Copies Settings into the controls and also rewrites four sound flags so they agree with
/// disableSounds. Order matters: the ring selection runs first and OperatorSearch_Time is reset
/// last.
/// </summary>
private void LoadSettings()
{
		// When this changes the selection, SelectedItemChanged runs its handler, which has no Skip
		// check and saves the count and a search time straight away.
		updown_TotalRings.SelectedItem = Convert.ToString(Settings.TotalChatRequestRings);

		// Settings hold full paths. ReturnWaveNameFromPath keeps the text after the last
		// backslash, and an empty path shows as an empty box.
		txtOperEnterSound.Text	= ReturnWaveNameFromPath(Settings.strEnterSounds);
		txtOperExitSound.Text	= ReturnWaveNameFromPath(Settings.strExitSounds);
		txtReceiveMessageSound.Text = ReturnWaveNameFromPath(Settings.strIncomingSounds);
		txtSendMessageSound.Text	= ReturnWaveNameFromPath(Settings.strOutgoingSounds);
		txtCallBackSound.Text = ReturnWaveNameFromPath(Settings.strCallBackSound);
		txtCallSound.Text = ReturnWaveNameFromPath(Settings.strCallSound);
		txtWebVisitorSound.Text = ReturnWaveNameFromPath(Settings.strWebVisitorSound);

		// The sound boxes above come from Settings, not from the scheme GetSoundSchemes marks as
		// selected, so they keep the stored paths even when that scheme holds different ones.
		this.GetSoundSchemes();

		// Only the enter, exit, incoming and sending flags follow this switch; the web visitor
		// sound has its own flag below. The same mapping is repeated in
		// chkBoxDisableSounds_CheckedChangedEx, and both must change together.
		if (Settings.disableSounds == true) 
		{
			Settings.boolAllowEnterSounds   = false;
			Settings.boolAllowExitSounds    = false;
			Settings.boolAllowIncomingSounds = false;
			Settings.boolAllowSendingSounds  = false;
			// Setting Checked raises the change handler, which returns at once because Skip is
			// true.
			this.chkBoxDisableSounds.Checked = true;
		}
		else 
		{
			Settings.boolAllowEnterSounds = true;
			Settings.boolAllowExitSounds = true;
			Settings.boolAllowIncomingSounds = true;
			Settings.boolAllowSendingSounds = true;
			this.chkBoxDisableSounds.Checked = false;
		}

		// A direct copy: the box is checked exactly when disableNotification is true.
		if (Settings.disableNotification == true) 
		{
			this.chkBoxDisableNotification.Checked = true;
		}
		else 
		{
			chkBoxDisableNotification.Checked = false;
		}

		// The designer range is 1 to 4. A stored count outside it falls back to 1, since the
		// NumericUpDown Value setter throws for out-of-range values.
		if (Settings.intMaxToStack <= UpDownMaxNotificationStack.Maximum &&
			Settings.intMaxToStack >= UpDownMaxNotificationStack.Minimum)
		{
			// This raises UpDownMaxNotificationStack_ValueChanged when the value differs, and that
			// handler may store it back. Example: a stored 6 fails the range test, the box is set
			// to 1, and intMaxToStack becomes 1 if stacking is enabled.
			UpDownMaxNotificationStack.Value = Settings.intMaxToStack;
		}
		else 
		{
			UpDownMaxNotificationStack.Value = 1;
		}

		// Copied as it stands: checked means the web visitor sound is off.
		if (Settings.disableWebVisitorSound)
		{
			this.chkDisableWebVisitorSound.Checked = true;
		}
		else 
		{
			this.chkDisableWebVisitorSound.Checked = false;
		}

		// Settings hold "enabled" flags while the boxes read "Disable", so each check state is the
		// inverse of its flag.
		if(Settings.boolChatNotifications)
        {
            this.chkDisableChatNotifications.Checked = false;
        }
        else
        {
            this.chkDisableChatNotifications.Checked = true;
        }

        if (Settings.boolBrowserNotifications)
        {
            this.chkDisableBrowserNotifications.Checked = false;
        }
        else
        {
            this.chkDisableBrowserNotifications.Checked = true;
        }

        // Unlike the two notification boxes above, this flag and its box share one sense, so there
        // is no inversion.
        if (Settings.DisableBackgroundRunningMessage)
        {
            this.chkDisableIconToolTip.Checked = true;
        }
        else
        {
            this.chkDisableIconToolTip.Checked = false;
        }

		// Checked in the order Off, Short, Medium, Long, and the first true flag wins. If none is
		// set, no balloon box is checked.
		if (Settings.boolBalloonOff)
		{
			// Besides checking the box, this rewrites all four balloon flags. A stored state with
			// several true flags is reduced to the first one in this order.
			HandleBalloonCheckState(BalloonChecked.balloonOff);
		}
		else if (Settings.boolBalloonShort)
		{
			HandleBalloonCheckState(BalloonChecked.balloonShort);
		}
		else if (Settings.boolBalloonMedium)
		{
			HandleBalloonCheckState(BalloonChecked.balloonMedium);
		}
		else if (Settings.boolBalloonLong)
		{
			HandleBalloonCheckState(BalloonChecked.balloonLong);
		}

		// This runs after the ring count is selected above. Whatever the ring handler derived from
		// that count is replaced, so OperatorSearch_Time starts at 90000 on every load.
		Settings.OperatorSearch_Time = 90000;
}

/// <summary>
/// All three panels share one location and size, and BringToFront picks the visible one. The case
/// strings must match each button item's designer Name.
/// </summary>
private void mnuNavigate_Click(object sender, System.EventArgs e)
{
			
			
	// Layout is suspended while the panel order changes and resumed before the repaint.
	this.SuspendLayout();

	// The cast expects a ButtonItem sender, and all three navigation items wire their Click here.
	// A Name with no matching case changes nothing.
	switch (((DevComponents.DotNetBar.ButtonItem)sender).Name)
	{
		case "btnChatAlert":
					panelChatRequestAlert.BringToFront();
					break;
					
		case "btnSoundEvents":
                panelSoundEvents.BringToFront();
                break;
                
		case "btnAlertOptions":
					panelAlertOptions.BringToFront();
                break;
	}

	this.ResumeLayout();
	// Forces an immediate repaint so the panel just brought forward shows at once.
	this.Refresh();
}

#region "Check Box Events"

/// <summary>
/// Same guarded pattern as the other checkbox handlers: return under Skip, copy the sender's state
/// into Settings, and swallow any exception.
/// </summary>
private void chkDisableIconToolTip_CheckedChangedEx(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
{
    try
    {
        if (Skip) return;

        // The sender is this checkbox, so its Checked value is the new state.
        Settings.DisableBackgroundRunningMessage = ((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked;

    }
    catch
    {
    }
}

/// <summary>
/// Also keeps the four allow flags in step with the new switch, so the change applies without
/// reloading the page.
/// </summary>
private void chkBoxDisableSounds_CheckedChangedEx(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
{
    try
    {
        if (Skip) return;

        // Stored first; the four allow flags are then derived from it.
        Settings.disableSounds = ((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked;
        if (Settings.disableSounds == true)
        {
            Settings.boolAllowEnterSounds = false;
            Settings.boolAllowExitSounds = false;
            Settings.boolAllowIncomingSounds = false;
            Settings.boolAllowSendingSounds = false;
        }
        else
        {
            Settings.boolAllowEnterSounds = true;
            Settings.boolAllowExitSounds = true;
            Settings.boolAllowIncomingSounds = true;
            Settings.boolAllowSendingSounds = true;
        }
    }
    catch
    {
    }
}

/// <summary>
/// The web visitor sound has its own flag, and chkBoxDisableSounds does not touch it.
/// </summary>
private void chkDisableWebVisitorSound_CheckedChangedEx(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
{
    try
    {
        if (Skip) return;

        Settings.disableWebVisitorSound = ((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked;
    }
    catch
    {
    }
}

/// <summary>
/// Writes disableNotification as the box shows it; the chat and browser boxes keep their own flags.
/// </summary>
private void chkBoxDisableNotification_CheckedChangedEx(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
{
    try
    {
        if (Skip) return;

        Settings.disableNotification = ((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked;
    }
    catch
    {
    }
}

/// <summary>
/// The reverse of the inversion LoadSettings applies: checking the box clears
/// boolChatNotifications.
/// </summary>
private void chkDisableChatNotifications_CheckedChangedEx(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
{
    try
    {
        if (Skip) return;

        if (((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked)
        {
            Settings.boolChatNotifications = false;
        }
        else
        {
            Settings.boolChatNotifications = true;
        }
    }
    catch
    {
    }
}

/// <summary>
/// Same inversion, applied to boolBrowserNotifications.
/// </summary>
private void chkDisableBrowserNotifications_CheckedChangedEx(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
{
    try
    {
        if (Skip) return;

        if (((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked)
        {
            Settings.boolBrowserNotifications = false;
        }
        else
        {
            Settings.boolBrowserNotifications = true;
        }
    }
    catch
    {
    }
}

#endregion

#region "Alert Options Tab Controls"

/// <summary>
/// The count is stored only while stacking notifications are enabled. Otherwise the control moves
/// but Settings keep the old count. This has no Skip check, so it also runs when LoadSettings sets
/// Value.
/// </summary>
private void UpDownMaxNotificationStack_ValueChanged(object sender, System.EventArgs e)
{
    // Remembered so that a reading outside the bounds can be replaced by the last stored count.
    int prevValue = Settings.intMaxToStack;
    // Both bounds are read from the control itself each time, so the test follows any change to
    // the designer range.
    if (Convert.ToInt32(((System.Windows.Forms.NumericUpDown)sender).Value) <= ((System.Windows.Forms.NumericUpDown)sender).Maximum &&
        Convert.ToInt32(((System.Windows.Forms.NumericUpDown)sender).Value) >= ((System.Windows.Forms.NumericUpDown)sender).Minimum)
    {
        // boolEnableStackingNotifications is not set on this page; its current value decides
        // whether the new count is saved.
        if (Settings.boolEnableStackingNotifications == true)
        {
            Settings.intMaxToStack = Convert.ToInt32(((System.Windows.Forms.NumericUpDown)sender).Value);
        }
    }
    else
    {
        ((System.Windows.Forms.NumericUpDown)sender).Value = (decimal)prevValue;
    }
}

/// <summary>
/// Only a box becoming checked acts. Unchecking the current box leaves Settings as they were, so a
/// length is never cleared this way.
/// </summary>
private void chkBalloonOff_CheckedChangedEx(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
{
    // Skip is checked first so the unchecks HandleBalloonCheckState makes in code do not loop back
    // here.
    try
    {
        if (Skip) return;

        if (chkBalloonOff.Checked)
        {
            HandleBalloonCheckState(BalloonChecked.balloonOff);
        }
    }
    catch
    {
    }
}

/// <summary>
/// Same pattern, for the Medium length.
/// </summary>
private void chkBalloonMedium_CheckedChangedEx(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
{
    try
    {
        if (Skip) return;

        if (chkBalloonMedium.Checked)
        {
            HandleBalloonCheckState(BalloonChecked.balloonMedium);
        }
    }
    catch
    {
    }
}

/// <summary>
/// Same pattern, for the Short length.
/// </summary>
private void chkBalloonShort_CheckedChangedEx(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
{
    try
    {
        if (Skip) return;

        if (chkBalloonShort.Checked)
        {
            HandleBalloonCheckState(BalloonChecked.balloonShort);
        }
    }
    catch
    {
    }
}

/// <summary>
/// Same pattern, for the Long length.
/// </summary>
private void chkBalloonLong_CheckedChangedEx(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
{
    try
    {
        if (Skip) return;

        if (chkBalloonLong.Checked)
        {
            HandleBalloonCheckState(BalloonChecked.balloonLong);
        }
    }
    catch
    {
    }
}

#endregion

#region "Chat Alert Options Tab Controls"

/// <summary>
/// Saves the ring count and derives OperatorSearch_Time from it. There is no Skip check, so this
/// also runs when LoadSettings selects the stored ring count.
/// </summary>
private void updown_TotalRings_SelectedItemChanged(object sender, EventArgs e)
{
    try
    {
        // A missing sender or an empty selection returns early and leaves the stored count and
        // time unchanged.
        if (sender == null) return;
        if (((System.Windows.Forms.DomainUpDown)sender).SelectedItem == null) return;

        // The item strings are plain whole numbers, so Convert.ToInt32 parses them. The count is
        // stored first and then read back from Settings for the band test.
        Settings.TotalChatRequestRings = Convert.ToInt32(((System.Windows.Forms.DomainUpDown)sender).SelectedItem.ToString());
        // Rings map to a search time in bands: 1 to 4 give 40000, 5 to 7 give 60000, and 8 to 10
        // give 90000. For example, 6 rings sets 60000. A count above 10 matches no band and leaves
        // the previous value.
        if (Settings.TotalChatRequestRings < 5)
        {
            // Example: 3 rings gives 40000.
            Settings.OperatorSearch_Time = 40000;
        }
        else if (Settings.TotalChatRequestRings >= 5 && Settings.TotalChatRequestRings <= 7)
        {
            Settings.OperatorSearch_Time = 60000;
        }
        else if (Settings.TotalChatRequestRings >= 8 && Settings.TotalChatRequestRings <= 10)
        {
            Settings.OperatorSearch_Time = 90000;
        }
    }
    catch (Exception error)
    {
        // The exception text is captured and dropped; Settings keep whatever was written before
        // the throw.
        string errorNum = error.ToString();
    }
}

private void updown_TotalRings_KeyDown(object sender, KeyEventArgs e)
{
    // Blocks typing, so the value can only be one of the list items "1" to "10". This keeps free
    // text away from Convert.ToInt32 in the SelectedItemChanged handler.
    e.SuppressKeyPress = true;
}

#endregion

#region "Sound Scheme Events"

/// <summary>
/// All seven Browse handlers follow this pattern. FilterIndex is 1-based, so 2 preselects "All
/// files". The file is opened only to prove it can be read and is closed at once. If opening fails,
/// the message is shown and the setting is left unchanged, because the assignment comes after
/// OpenFile.
/// </summary>
private void btnCallDialog_Click(object sender, System.EventArgs e)
{
    // The stream only proves that the chosen file opens. It is declared outside the try so it can
    // be cleared at the end.
    System.IO.Stream myStream;
		OpenFileDialog openFileDialog1 = new OpenFileDialog();

		// Starts in the Themes\Sound Library folder under the program's start folder.
		// RestoreDirectory puts the process's current directory back after the dialog closes.
		string _Path = (Application.StartupPath + "\\Themes\\Sound Library\\");
		openFileDialog1.InitialDirectory = _Path;
		openFileDialog1.Filter = "wav files (*.wav)|*.wav|All files (*.*)|*.*";
		openFileDialog1.FilterIndex = 2 ;
		openFileDialog1.RestoreDirectory = true ;

		if(openFileDialog1.ShowDialog() == DialogResult.OK)
		{
			try
			{
				// OpenFile opens the chosen file read-only; an unreadable or locked file throws
				// into the catch below.
				if((myStream = openFileDialog1.OpenFile()) != null)
				{
					// The using block closes the file when it ends, so the sound file is not held
					// open after the setting is stored.
					using(myStream)
					{
						string txtFilm = openFileDialog1.FileName;

						// Settings keep the full path; only the file name is shown.
						Settings.strCallSound = openFileDialog1.FileName;
						txtCallSound.Text = ReturnWaveNameFromPath(txtFilm);
						
						// Only in Edit mode does a new file switch the page to Save mode; in Save
						// mode the button already reads Save.
						if(btnSoundScheme.Text == "Edit"){
							EnableSchemeChange();
						}
					}
				}
			}
			catch (Exception ex)
			{
			    // ex.Message is appended so the user sees the system's reason.
			    MessageBox.Show("Error: Could not read file from disk.  Original error: " + ex.Message);
			}
		}
		// Clears the locals before returning.
		myStream = null;
		openFileDialog1 = null;
		_Path = "";
}

/// <summary>
/// Same steps as btnCallDialog_Click, writing strCallBackSound and txtCallBackSound.
/// </summary>
private void btnCallBackDialog_Click(object sender, System.EventArgs e)
{
    System.IO.Stream myStream;
    OpenFileDialog openFileDialog1 = new OpenFileDialog();

    string _Path = (Application.StartupPath + "\\Themes\\Sound Library\\");
    openFileDialog1.InitialDirectory = _Path;
    openFileDialog1.Filter = "wav files (*.wav)|*.wav|All files (*.*)|*.*";
    openFileDialog1.FilterIndex = 2;
    openFileDialog1.RestoreDirectory = true;

    if (openFileDialog1.ShowDialog() == DialogResult.OK)
    {
        try
        {
            if ((myStream = openFileDialog1.OpenFile()) != null)
            {
                using (myStream)
                {
                    string txtFilm = openFileDialog1.FileName;

                    Settings.strCallBackSound = openFileDialog1.FileName;
                    txtCallBackSound.Text = ReturnWaveNameFromPath(txtFilm);

                    if (btnSoundScheme.Text == "Edit")
                    {
                        EnableSchemeChange();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show("Error: Could not read file from disk.  Original error: " + ex.Message);
        }
    }
    myStream = null;
    openFileDialog1 = null;
    _Path = "";
}

/// <summary>
/// Same steps, writing strEnterSounds and txtOperEnterSound.
/// </summary>
private void btnOperEnterDialog_Click(object sender, System.EventArgs e)
{
    System.IO.Stream myStream;
		OpenFileDialog openFileDialog1 = new OpenFileDialog();

		string _Path = (Application.StartupPath + "\\Themes\\Sound Library\\");
		openFileDialog1.InitialDirectory = _Path;
		openFileDialog1.Filter = "wav files (*.wav)|*.wav|All files (*.*)|*.*";
		openFileDialog1.FilterIndex = 2 ;
		openFileDialog1.RestoreDirectory = true ;

		if(openFileDialog1.ShowDialog() == DialogResult.OK)
		{
			try
			{
				if((myStream = openFileDialog1.OpenFile()) != null)
				{
					using(myStream)
					{
						string txtFilm = openFileDialog1.FileName;

						Settings.strEnterSounds = openFileDialog1.FileName;
						txtOperEnterSound.Text = ReturnWaveNameFromPath(txtFilm);
						if(btnSoundScheme.Text == "Edit"){
							EnableSchemeChange();
						}
					}
				}
			}
			catch (Exception ex)
			{
			    MessageBox.Show("Error: Could not read file from disk.  Original error: " + ex.Message);
			}
		}
		myStream = null;
		openFileDialog1 = null;
		_Path = "";
}

/// <summary>
/// Same steps, writing strExitSounds and txtOperExitSound.
/// </summary>
private void btnOperExitDialog_Click(object sender, System.EventArgs e)
{
    System.IO.Stream myStream;
		OpenFileDialog openFileDialog1 = new OpenFileDialog();

		string _Path = (Application.StartupPath + "\\Themes\\Sound Library\\");
		openFileDialog1.InitialDirectory = _Path;
		openFileDialog1.Filter = "wav files (*.wav)|*.wav|All files (*.*)|*.*";
		openFileDialog1.FilterIndex = 2 ;
		openFileDialog1.RestoreDirectory = true ;

		if(openFileDialog1.ShowDialog() == DialogResult.OK)
		{
			try
			{
				if((myStream = openFileDialog1.OpenFile()) != null)
				{
					using(myStream)
					{
						string txtFilm = openFileDialog1.FileName;

						Settings.strExitSounds = openFileDialog1.FileName;
						txtOperExitSound.Text = ReturnWaveNameFromPath(txtFilm);
						if(btnSoundScheme.Text == "Edit"){
							EnableSchemeChange();
						}
					}
				}
			}
			catch (Exception ex)
			{
			    MessageBox.Show("Error: Could not read file from disk.  Original error: " + ex.Message);
			}
		}
		myStream = null;
		openFileDialog1 = null;
		_Path = "";
}

/// <summary>
/// Same steps, writing strIncomingSounds and txtReceiveMessageSound.
/// </summary>
private void btnReceiveSoundDialog_Click(object sender, System.EventArgs e)
{
    System.IO.Stream myStream;
		OpenFileDialog openFileDialog1 = new OpenFileDialog();

		string _Path = (Application.StartupPath + "\\Themes\\Sound Library\\");
		openFileDialog1.InitialDirectory = _Path;
		openFileDialog1.Filter = "wav files (*.wav)|*.wav|All files (*.*)|*.*";
		openFileDialog1.FilterIndex = 2 ;
		openFileDialog1.RestoreDirectory = true ;

		if(openFileDialog1.ShowDialog() == DialogResult.OK)
		{
			try
			{
				if((myStream = openFileDialog1.OpenFile()) != null)
				{
					using(myStream)
					{
						string txtFilm = openFileDialog1.FileName;

						Settings.strIncomingSounds = openFileDialog1.FileName;
						txtReceiveMessageSound.Text = ReturnWaveNameFromPath(txtFilm);
						if(btnSoundScheme.Text == "Edit"){
							EnableSchemeChange();
						}
					}
				}
			}
			catch (Exception ex)
			{
			    MessageBox.Show("Error: Could not read file from disk.  Original error: " + ex.Message);
			}
		}
		myStream = null;
		openFileDialog1 = null;
		_Path = "";
}

/// <summary>
/// Same steps, writing strOutgoingSounds and txtSendMessageSound.
/// </summary>
private void btnSendSoundDialog_Click(object sender, System.EventArgs e)
{
    System.IO.Stream myStream;
		OpenFileDialog openFileDialog1 = new OpenFileDialog();

		string _Path = (Application.StartupPath + "\\Themes\\Sound Library\\");
		openFileDialog1.InitialDirectory = _Path;
		openFileDialog1.Filter = "wav files (*.wav)|*.wav|All files (*.*)|*.*";
		openFileDialog1.FilterIndex = 2 ;
		openFileDialog1.RestoreDirectory = true ;

		if(openFileDialog1.ShowDialog() == DialogResult.OK)
		{
			try
			{
				if((myStream = openFileDialog1.OpenFile()) != null)
				{
					using(myStream)
					{
						string txtFilm = openFileDialog1.FileName;

						Settings.strOutgoingSounds = openFileDialog1.FileName;
						txtSendMessageSound.Text = ReturnWaveNameFromPath(txtFilm);
						if(btnSoundScheme.Text == "Edit"){
							EnableSchemeChange();
						}
					}
				}
			}
			catch (Exception ex)
			{
			    MessageBox.Show("Error: Could not read file from disk.  Original error: " + ex.Message);
			}
		}
		myStream = null;
		openFileDialog1 = null;
		_Path = "";
}

/// <summary>
/// Same steps, writing strWebVisitorSound and txtWebVisitorSound.
/// </summary>
private void btnWebVisitorSoundDialog_Click(object sender, System.EventArgs e)
{
    System.IO.Stream myStream;
    OpenFileDialog openFileDialog1 = new OpenFileDialog();

    string _Path = (Application.StartupPath + "\\Themes\\Sound Library\\");
    openFileDialog1.InitialDirectory = _Path;
    openFileDialog1.Filter = "wav files (*.wav)|*.wav|All files (*.*)|*.*";
    openFileDialog1.FilterIndex = 2;
    openFileDialog1.RestoreDirectory = true;

    if (openFileDialog1.ShowDialog() == DialogResult.OK)
    {
        try
        {
            if ((myStream = openFileDialog1.OpenFile()) != null)
            {
                using (myStream)
                {
                    string txtFilm = openFileDialog1.FileName;

                    Settings.strWebVisitorSound = openFileDialog1.FileName;
                    txtWebVisitorSound.Text = ReturnWaveNameFromPath(txtFilm);
                    if (btnSoundScheme.Text == "Edit")
                    {
                        EnableSchemeChange();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show("Error: Could not read file from disk.  Original error: " + ex.Message);
        }
    }
    myStream = null;
    openFileDialog1 = null;
    _Path = "";
}

private void btnPreviewOperEnter_Click(object sender, System.EventArgs e)
{
			// Preview is gated on the text box, not on the stored path. SND_ASYNC returns at once,
			// and with SND_NOSTOP a click while another sound is still playing does not start this
			// one.
			if(txtOperEnterSound.Text != "")Sounds.PlaySound(Settings.strEnterSounds, 0, Convert.ToInt32(Sounds.PlaySoundFlags.SND_ASYNC | Sounds.PlaySoundFlags.SND_NOSTOP));
			else MessageBox.Show("Please search and choose a desired Enter sound to be played", "No Preview Avaliable");
}

/// <summary>
/// Same as the Enter preview; plays strExitSounds when txtOperExitSound shows a name.
/// </summary>
private void btnPreviewOperExit_Click(object sender, System.EventArgs e)
{
			if(txtOperExitSound.Text != "")Sounds.PlaySound(Settings.strExitSounds, 0, Convert.ToInt32(Sounds.PlaySoundFlags.SND_ASYNC | Sounds.PlaySoundFlags.SND_NOSTOP));
			else MessageBox.Show("Please search and choose a desired Exit sound to be played", "No Preview Avaliable");
}

/// <summary>
/// Plays strIncomingSounds, gated on txtReceiveMessageSound.
/// </summary>
private void btnPreviewReceive_Click(object sender, System.EventArgs e)
{
			if(txtReceiveMessageSound.Text != "")Sounds.PlaySound(Settings.strIncomingSounds, 0, Convert.ToInt32(Sounds.PlaySoundFlags.SND_ASYNC | Sounds.PlaySoundFlags.SND_NOSTOP));
			else MessageBox.Show("Please search and choose a desired Incoming sound to be played", "No Preview Avaliable");
}

/// <summary>
/// Plays strOutgoingSounds, gated on txtSendMessageSound.
/// </summary>
private void btnPreviewSend_Click(object sender, System.EventArgs e)
{
			if(txtSendMessageSound.Text != "")Sounds.PlaySound(Settings.strOutgoingSounds, 0, Convert.ToInt32(Sounds.PlaySoundFlags.SND_ASYNC | Sounds.PlaySoundFlags.SND_NOSTOP));
			else MessageBox.Show("Please search and choose a desired Send sound to be played", "No Preview Avaliable");
}

/// <summary>
/// Plays strCallSound, gated on txtCallSound.
/// </summary>
private void btnCallPreview_Click(object sender, System.EventArgs e)
{
			if(txtCallSound.Text != "")Sounds.PlaySound(Settings.strCallSound, 0, Convert.ToInt32(Sounds.PlaySoundFlags.SND_ASYNC | Sounds.PlaySoundFlags.SND_NOSTOP));
			else MessageBox.Show("Please search and choose a desired Send sound to be played", "No Preview Avaliable");
}

/// <summary>
/// Plays strCallBackSound, gated on txtCallBackSound.
/// </summary>
private void btnCallBackPreview_Click(object sender, System.EventArgs e)
{
    if (txtCallBackSound.Text != "")Sounds.PlaySound(Settings.strCallBackSound, 0, Convert.ToInt32(Sounds.PlaySoundFlags.SND_ASYNC | Sounds.PlaySoundFlags.SND_NOSTOP));
			else MessageBox.Show("Please search and choose a desired Send sound to be played", "No Preview Avaliable");
}

/// <summary>
/// Plays strWebVisitorSound, gated on txtWebVisitorSound.
/// </summary>
private void btnWebVisitorPreview_Click(object sender, System.EventArgs e)
{
    if (txtWebVisitorSound.Text != "")Sounds.PlaySound(Settings.strWebVisitorSound, 0, Convert.ToInt32(Sounds.PlaySoundFlags.SND_ASYNC | Sounds.PlaySoundFlags.SND_NOSTOP));
    else MessageBox.Show("Please search and choose a desired Incoming sound to be played", "No Preview Avaliable");
}

/// <summary>
/// Returns the text after the last backslash: "C:\Sounds\ring.wav" gives "ring.wav". A name with no
/// backslash comes back whole, and a trailing backslash gives "". A null path throws inside and
/// comes back as "" through the catch.
/// </summary>
private string ReturnWaveNameFromPath(string pathname)
{
    try
    {
        // An empty path returns early; the split below would give the same result.
        if (pathname == "")
            return "";

        string sPath = pathname;
        Array aParts;

        // Trace: "D:\x\y\z.wav" splits into four parts, iLength ends at 3, and part 3, "z.wav", is
        // returned. Forward slashes are not split on, so "D:/x/z.wav" comes back whole.
        aParts = sPath.Split('\\');
        // Split returns at least one part for any string, so iLength after the decrement is never
        // negative.
        int iLength = aParts.GetLength(0);
        iLength -= 1;

        sPath = (string)aParts.GetValue(iLength);
        aParts = null;

        return sPath;
    }
    catch
    {
        return "";
    }
}
#endregion

#region "Sound Schemes Code"

/// <summary>
/// Fills the scheme list from SoundScheme._Scheme in stored order, so a combo index equals a scheme
/// index for SchemeChanged and SaveScheme. Items are appended rather than replaced, so this must
/// run only once per control.
/// </summary>
private void GetSoundSchemes()
{
    try
    {
        bool isSelected = false;

        // Runs before the loop reads SoundScheme._Scheme.Count.
        SoundScheme.CreateSoundScheme();
        // Each pass adds one name, so after the loop item i names _Scheme[i].
        for (int i = 0; i < SoundScheme._Scheme.Count; i++)
        {
            this.cboSoundSchemes.Items.Add(((SchemeObject)SoundScheme._Scheme[i]).name);

            // If more than one scheme is flagged selected, the last one wins.
            if (Convert.ToBoolean(((SchemeObject)SoundScheme._Scheme[i]).selected) == true)
            {
                cboSoundSchemes.SelectedIndex = i;
                // Recorded so the fallback below does not override a flagged scheme.
                isSelected = true;
            }
        }
        // With no schemes, index 0 does not exist; the exception is swallowed and the combo stays
        // empty.
        if (!isSelected) cboSoundSchemes.SelectedIndex = 0;
    }
    catch
    {
    }
}

/// <summary>
/// Captures typed text so Save can rename the scheme at selectionIndex. selectionIndex itself
/// changes only when a list item is picked.
/// </summary>
private void cboSoundSchemes_Validated(object sender, System.EventArgs e)
{
			// Returns during construction. Afterwards, the typed or picked text replaces selection
			// when the combo loses focus and validates.
			if (Skip) return;
			selection = ((System.Windows.Forms.ComboBox)sender).Text;
}

private void cboSoundSchemes_MouseEnter(object sender, System.EventArgs e)
{
			// toolTip1 is shared by every control on this page. RemoveAll therefore also drops the
			// designer tooltips on the checkboxes, not just the one on the scheme combo.
			toolTip1.RemoveAll();
			// A zero reshow delay lets later tooltips appear at once when the pointer moves
			// between controls.
			toolTip1.ReshowDelay = 0;
}

/// <summary>
/// Runs only after construction, so the initial selection made in GetSoundSchemes does not
/// overwrite the stored sound paths. Settings get each full path, while the text boxes show only
/// the file name.
/// </summary>
private void cboSoundSchemes_SelectedIndexChanged(object sender, System.EventArgs e)
{
			if (Skip) return;
			// The picked item's text becomes the save name until the user edits it and the combo
			// validates.
			selection = (string)cboSoundSchemes.SelectedItem;
			selectionIndex = cboSoundSchemes.SelectedIndex;
			
			// The result may be null, which the test below handles. The index matches the
			// SoundScheme position because GetSoundSchemes filled the list in order.
			SchemeObject _Item = SoundScheme.SchemeChanged(selectionIndex);
			
			// A null scheme leaves both the text boxes and Settings unchanged.
			if (_Item != null)
			{
				this.txtSendMessageSound.Text = ReturnWaveNameFromPath(_Item.outgoingsound);
				txtReceiveMessageSound.Text = ReturnWaveNameFromPath(_Item.incomingsound);
				txtOperEnterSound.Text = ReturnWaveNameFromPath(_Item.entersound);
				txtOperExitSound.Text = ReturnWaveNameFromPath(_Item.exitsound);
				txtCallBackSound.Text = ReturnWaveNameFromPath(_Item.callbacksound);
				txtCallSound.Text = ReturnWaveNameFromPath(_Item.callsound);
				try
				{
				    // Reading webvisitorsound sits in its own try, so a failure there does not
				    // stop the other six paths from reaching Settings.
				    txtWebVisitorSound.Text = ReturnWaveNameFromPath(_Item.webvisitorsound);
				}
				catch(Exception WebSvCatch)
				{
				    // The exception is read and discarded, and the box keeps its previous text.
				    WebSvCatch.ToString();
				}
				
				Settings.strOutgoingSounds = _Item.outgoingsound;
				Settings.strIncomingSounds = _Item.incomingsound;
				Settings.strEnterSounds = _Item.entersound;
				Settings.strExitSounds = _Item.exitsound;
				Settings.strCallBackSound = _Item.callbacksound;
				Settings.strCallSound = _Item.callsound;
				// A scheme with no web visitor sound keeps the current one in Settings instead of
				// clearing it.
				if(_Item.webvisitorsound != null)
				{
				    Settings.strWebVisitorSound = _Item.webvisitorsound;
                }
			}
			// Clears only the local reference; the scheme object itself is not changed.
			_Item = null;
}

/// <summary>
/// The button text is the state. "Edit" unlocks the combo; "Save" calls SaveScheme for
/// selectionIndex under the name in selection and locks the combo again. The string comparisons
/// here and in the Browse handlers must match the designer text.
/// </summary>
private void btnSoundScheme_Click(object sender, System.EventArgs e)
{
			//Toggle the button into edit mode, or save mode depending on state of the button
			if(btnSoundScheme.Text == "Edit")
			{
				// The button switches to Save first, then the combo is enabled so a scheme can be
				// picked or renamed.
				btnSoundScheme.Text = "Save";
				cboSoundSchemes.Enabled = true;
				// The hint appears only while balloon tips are not switched off, and stays up for
				// 10000 ms.
				if(Settings.boolBalloonOff == false){
					// SetToolTip attaches the hint with the delay for the current balloon length,
					// and toolTip1.Show then displays it at once for 10000 ms.
					this.SetToolTip(cboSoundSchemes, "Save your choosen sounds to a scheme.\r\nYou may change scheme name by changing the text.\r\nUse the save button to apply changes.");
					toolTip1.Show("Save your choosen sounds to a scheme.\r\nYou may change a Scheme name by changing the text.\r\nUse the save button to apply changes.", cboSoundSchemes, 10000);
				}
			}
			else if(btnSoundScheme.Text == "Save")
			{
				// selection stays empty until the operator picks or types a scheme after
				// construction. Saving without touching the combo, including after a Browse, shows
				// the prompt.
				if(selection != "")
				{
					// SaveScheme receives only the remembered index and the current name.
					SoundScheme.SaveScheme(selectionIndex, selection);
					// A successful save returns the button to Edit and locks the combo again.
					btnSoundScheme.Text = "Edit";
					this.cboSoundSchemes.Enabled = false;
					// Renames the list entry only when the text differs, keeping the combo in step
					// with the saved name.
					if(cboSoundSchemes.Items[selectionIndex].ToString()!=selection)
					{
						// Replaces the item text at the same index, so combo positions and scheme
						// positions stay aligned.
						cboSoundSchemes.Items[selectionIndex] = selection;
					}
				}
				else
				{
					// The page stays in Save mode, so the user can pick or type a name and press
					// Save again.
					MessageBox.Show("Please enter a Scheme name to save");
				}
			}
}

/// <summary>
/// Called from the Browse handlers while in Edit mode, so choosing a new sound moves the page into
/// Save mode without pressing Edit.
/// </summary>
private void EnableSchemeChange(){
			// Same state change as pressing Edit but without the toggle check, so calling it twice
			// still leaves the page in Save mode.
			btnSoundScheme.Text = "Save";
			this.cboSoundSchemes.Enabled = true;
			// Mirrors the Edit branch: the hint appears only while balloons are not switched off.
			if(Settings.boolBalloonOff == false){
				this.SetToolTip(cboSoundSchemes, "Save your choosen sounds to a scheme.\r\nYou may change scheme name by changing the text.\r\nUse the save button to apply changes.");
				toolTip1.Show("Save your choosen sounds to a scheme.\r\nYou may change a Scheme name by changing the text.\r\nUse the save button to apply changes.", cboSoundSchemes, 10000);
			}
}
#endregion

#region "Alert SetToolTip Events"
/// <summary>
/// Makes the four balloon boxes act as a single choice and writes the matching Settings flags. Skip
/// is held true while the other boxes are unchecked, so their handlers do not re-enter here. On
/// return Skip is set to false whatever it was on entry, so a caller that needs it held must set it
/// again afterwards.
/// </summary>
private void HandleBalloonCheckState(BalloonChecked optionChecked)
{
    // Set first so the Checked changes below return early in their handlers.
    Skip = true;
    switch (optionChecked)
	{
		case BalloonChecked.balloonOff:
			// In each case the three other boxes are cleared first, then the chosen box is
			// checked.
			this.chkBalloonLong.Checked = false;
			this.chkBalloonMedium.Checked = false;
			this.chkBalloonShort.Checked = false;
            this.chkBalloonOff.Checked = true;

			// The four Settings flags are written to match the boxes, with exactly one of them
			// true.
			Settings.boolBalloonOff = true;
			Settings.boolBalloonLong = false;
			Settings.boolBalloonMedium = false;
			Settings.boolBalloonShort = false;
			break;

		case BalloonChecked.balloonShort:
			this.chkBalloonLong.Checked = false;
			this.chkBalloonMedium.Checked = false;
            this.chkBalloonOff.Checked = false;
            this.chkBalloonShort.Checked = true;

			Settings.boolBalloonShort = true;
			Settings.boolBalloonOff = false;
			Settings.boolBalloonMedium = false;
			Settings.boolBalloonLong = false;
			break;

		case BalloonChecked.balloonMedium:
			this.chkBalloonLong.Checked = false;
            this.chkBalloonOff.Checked = false;
			this.chkBalloonShort.Checked = false;
			this.chkBalloonMedium.Checked = true;

			Settings.boolBalloonMedium = true;
			Settings.boolBalloonOff = false;
			Settings.boolBalloonShort = false;
			Settings.boolBalloonLong = false;
			break;

		case BalloonChecked.balloonLong:
			this.chkBalloonOff.Checked = false;
			this.chkBalloonMedium.Checked = false;
			this.chkBalloonShort.Checked = false;
			this.chkBalloonLong.Checked = true;

			Settings.boolBalloonLong = true;
			Settings.boolBalloonMedium = false;
			Settings.boolBalloonShort = false;
			Settings.boolBalloonOff = false;
			break;
	}
    Skip = false;
}

/// <summary>
/// InitialDelay is in milliseconds: Long 2000, Medium 1000, Short 500. If balloons are not off but
/// none of the three length flags is set, no tooltip is attached.
/// </summary>
private void SetToolTip(Control button, string message)
{
			// Tests Settings, not the checkboxes, so it follows the last stored balloon choice.
			if (Settings.boolBalloonOff == false)
			{
				// Long is tested first, so if more than one length flag were set, the longest
				// delay would win.
				if(this.toolTip1 != null && Settings.boolBalloonLong == true)
				{
					this.toolTip1.InitialDelay = 2000;
					this.toolTip1.SetToolTip(button, message);
				}
				else if(this.toolTip1 != null && Settings.boolBalloonMedium == true)
				{
					this.toolTip1.InitialDelay = 1000;
					this.toolTip1.SetToolTip(button, message);
				}
				else if(this.toolTip1 != null && Settings.boolBalloonShort == true)
				{
					this.toolTip1.InitialDelay = 500;
					this.toolTip1.SetToolTip(button, message);
				}	
			}
			else
			{
				// With balloons off, every tooltip on the page is removed, the designer ones
				// included, not only the one for this control.
				toolTip1.RemoveAll();
				toolTip1.ReshowDelay = 0;
			}
}

#endregion

/// <summary>
/// Unknown or empty IDs fall through to the default branding.
/// </summary>
private void HandlePrivateLabeling()
{
    // The match is exact and case-sensitive on the stored affiliate string.
    switch (Settings.PrivateAffilaiteID)
    {
        case "CLICKFORACALLCHAT":
            {
                // _html_url gets the same value in every branch. The branches differ in the two
                // texts and the icon, and one of them also changes the explorer bar style.
                _html_url = "syralin.com";
                _ShortCompanyText = "Fabrikam Live";
                _LongCompanyText = "Fabrikam Live";
                _CompanyIcon = Resources.garvevel;
                break;
            }
        case "CS-BBBF74":
            {
                _ShortCompanyText = "Tailspin Talk";
                _html_url = "syralin.com";
                _LongCompanyText = "Tailspin Toys";
                _CompanyIcon = Resources.galneLio;
                break;
            }
        case "CS-CRFL":
            {
                _html_url = "syralin.com";
                _ShortCompanyText = "Wingtip Talk ";
                _LongCompanyText = "Wingtip Toys";
                _CompanyIcon = Resources.cre;
                explorerFeatureOnDemand.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.BlueSpecial;
                break;
            }
        case "CS-EB26C0":
            {
                _ShortCompanyText = "Litware Talk";
                _LongCompanyText = "Litware";
                _html_url = "syralin.com";
                _CompanyIcon = Resources._talleRa;
                break;
            }
        case "SELSANOR":
            {
                _html_url = "syralin.com";
                _ShortCompanyText = "SelsaNor";
                _LongCompanyText = "SelsaNor Technologies, Inc.";
                _CompanyIcon = Resources.selsanor;
                break;
            }
        default:
            {
                _html_url = "syralin.com";
                _ShortCompanyText = "SyraLin";
                _LongCompanyText = "SyraLin Technologies, Inc.";
                _CompanyIcon = Resources.ico_syralin;
                break;
            }
    }
}

/// <summary>
/// Both combos are filled in list order, so index 0 in each is Websites[0], which supplies the
/// initial round robin state and interval. With no websites, setting SelectedIndex to 0 throws, and
/// the catch skips the rest.
/// </summary>
private void LoadWebSites()
{
    try
    {
        // The two branches differ only in which object supplies Websites:
        // MainForm.CS_AGSXMPP_Client or MainConsole.csConnection.
        if(MainForm != null)
        {
            // Each domain goes into both combos, so an index refers to the same site in either
            // list.
            foreach (oWebsite web in MainForm.CS_AGSXMPP_Client.Websites)
            {
                cmbWebsites.Items.Add(web.Domain);
                cmbWebsitesChatReq.Items.Add(web.Domain);               
            }
            // Setting the index also fires the SelectedIndexChanged handlers, which set the same
            // values as the block below.
            cmbWebsites.SelectedIndex = 0;
            cmbWebsitesChatReq.SelectedIndex = 0;
            
            // The Count test guards the two Websites[0] reads below.
            if (MainForm.CS_AGSXMPP_Client.Websites.Count > 0)
            {
                // Any nonzero isRoundRobin counts as enabled.
                chkEnableRoundRobin.Checked = ((oWebsite)MainForm.CS_AGSXMPP_Client.Websites[0]).isRoundRobin == 0 ? false : true;
                // Set as text, so an interval outside the list items still appears in the box.
                intervalUpDown.Text = ((oWebsite)MainForm.CS_AGSXMPP_Client.Websites[0]).ChatRequestTimeInterval.ToString();
            }
        }
        else
        {
            // Console path: the same steps against csConnection.
            foreach (oWebsite web in MainConsole.csConnection.Websites)
            {
                cmbWebsites.Items.Add(web.Domain);
                cmbWebsitesChatReq.Items.Add(web.Domain);
            }
            cmbWebsites.SelectedIndex = 0;
            cmbWebsitesChatReq.SelectedIndex = 0;
            
            if (MainConsole.csConnection.Websites.Count > 0)
            {
                chkEnableRoundRobin.Checked = ((oWebsite)MainConsole.csConnection.Websites[0]).isRoundRobin == 0 ? false : true;
                intervalUpDown.Text = ((oWebsite)MainConsole.csConnection.Websites[0]).ChatRequestTimeInterval.ToString();
            }            
        }
        
    }
    catch
    {
    }
}

/// <summary>
/// Matches the picked domain case-insensitively. If several entries match, the last one sets the
/// box.
/// </summary>
private void cmbWebsites_SelectedIndexChanged(object sender, EventArgs e)
{
    try
    {
        // Chooses the connection the same way LoadWebSites does.
        if(MainForm != null)
        {
            foreach (oWebsite web in MainForm.CS_AGSXMPP_Client.Websites)
            {
                // Both sides are lower-cased before comparing. A null SelectedItem throws, and the
                // catch leaves the box unchanged.
                if (cmbWebsites.SelectedItem.ToString().ToLower().Equals(web.Domain.ToLower()))
                {
                    // Sets the box from the cached site. No Skip is needed here because the box
                    // has no handler to re-enter.
                    chkEnableRoundRobin.Checked = web.isRoundRobin == 0 ? false : true;
                }
            }
        }
        else
        {
            // Console path with the same matching.
            foreach (oWebsite web in MainConsole.csConnection.Websites)
            {
                if (cmbWebsites.SelectedItem.ToString().ToLower().Equals(web.Domain.ToLower()))
                {
                    chkEnableRoundRobin.Checked = web.isRoundRobin == 0 ? false : true;
                }
            }
        }
	    
    }
    catch
    {
    }
}

/// <summary>
/// Sends a new oWebsite carrying only the matched ID, the 1/0 flag and UpdateType. It also updates
/// the cached website, so re-selecting that domain shows the saved state. The checkbox has no
/// handler of its own, so nothing is sent until Save.
/// </summary>
private void btnRoundRobinSave_Click(object sender, EventArgs e)
{
    try
    {
        // Built fresh, so only the fields filled below are sent, not a copy of the cached site.
        oWebsite website = new oWebsite();
        // Maps the box to 1 when checked and 0 when not.
        website.isRoundRobin = chkEnableRoundRobin.Checked == true ? 1 : 0;
        if(MainForm != null)
        {
            foreach (oWebsite web in MainForm.CS_AGSXMPP_Client.Websites)
            {
                if (cmbWebsites.SelectedItem.ToString().ToLower().Equals(web.Domain.ToLower()))
                {
                    // Writing into the cached entry lets cmbWebsites_SelectedIndexChanged show the
                    // new state later.
                    web.isRoundRobin = website.isRoundRobin;
                    // If no domain matches, ID keeps its default value and the update is still
                    // sent.
                    website.ID = web.ID;
                }
            }

            // Tags the update as a round robin change.
            website.UpdateType = ObjectUpdateType.RoundRobin;
            // Any failure in this path lands in the empty catch, and no message is shown to the
            // user.
            MainForm.CS_AGSXMPP_Client.UpdateCSStatus(website);
        }
        else
        {
            // Console path with the same matching and update.
            foreach (oWebsite web in MainConsole.csConnection.Websites)
            {
                if (cmbWebsites.SelectedItem.ToString().ToLower().Equals(web.Domain.ToLower()))
                {
                    web.isRoundRobin = website.isRoundRobin;
                    website.ID = web.ID;
                }
            }

            website.UpdateType = ObjectUpdateType.RoundRobin;
            MainConsole.csConnection.UpdateCSStatus(website);
        }
    }
    catch
    {
    }
}

/// <summary>
/// Only sets or clears the error label; nothing is stored. Typed text that is not a whole number
/// lands in the catch and shows the same message. The accepted range, 0 to 60, matches the list
/// items.
/// </summary>
private void intervalUpDown_SelectedItemChanged(object sender, EventArgs e)
{
    try
    {
        // Example: "45" clears the label, while "-3" or "75" sets the message.
        int minutes = Convert.ToInt32(intervalUpDown.Text);
        if(minutes < 0 || minutes > 60)
        {
            lblError.Text = "Enter valid minutes";
        }
        else
        {
            lblError.Text = string.Empty;
        }
        
    }
    catch (Exception)
    {
        lblError.Text = "Enter valid minutes";
    }
}

/// <summary>
/// This path rejects empty or unparseable text, and values outside 0 to 60, matching
/// intervalUpDown_SelectedItemChanged.
/// </summary>
private void btnIntervalSave_Click(object sender, EventArgs e)
{
    try
    {
        // Empty text is rejected before any parsing.
        if (string.IsNullOrEmpty(intervalUpDown.Text))
        {
            lblError.Text = "Enter valid minutes";
        }
        else
        {
            oWebsite website = new oWebsite();
            // Only ID, interval and UpdateType are filled on the object sent. The cached entry for
            // the matched domain is updated as well.
            website.ChatRequestTimeInterval = Convert.ToInt32(intervalUpDown.Text);
            // Returns before any cached site is changed or anything is sent.
            if (website.ChatRequestTimeInterval < 0 || website.ChatRequestTimeInterval > 60)
            {
                lblError.Text = "Enter valid minutes";
                return;
            }
            if(MainForm != null)
            {
                foreach (oWebsite web in MainForm.CS_AGSXMPP_Client.Websites)
                {
                    // Uses the interval combo's selection, not cmbWebsites, so the two settings
                    // can target different sites.
                    if (cmbWebsitesChatReq.SelectedItem.ToString().ToLower().Equals(web.Domain.ToLower()))
                    {
                        web.ChatRequestTimeInterval = website.ChatRequestTimeInterval;
                        website.ID = web.ID;
                    }
                }

                // Tagged as an interval change. The ID is taken from the last matching site.
                website.UpdateType = ObjectUpdateType.ChatRequestInterval;
                MainForm.CS_AGSXMPP_Client.UpdateCSStatus(website);
                MainForm.CS_AGSXMPP_Client.UpdateCSStatus(website);
            }
            else
            {
                // Console path with the same matching and update.
                foreach (oWebsite web in MainConsole.csConnection.Websites)
                {
                    if (cmbWebsitesChatReq.SelectedItem.ToString().ToLower().Equals(web.Domain.ToLower()))
                    {
                        web.ChatRequestTimeInterval = website.ChatRequestTimeInterval;
                        website.ID = web.ID;
                    }
                }

                website.UpdateType = ObjectUpdateType.ChatRequestInterval;
                MainConsole.csConnection.UpdateCSStatus(website);
                MainConsole.csConnection.UpdateCSStatus(website);
            }
        }
    }
    catch(Exception)
    {
        // Parse failures and a null site selection end up here alike, and both show the minutes
        // message.
        lblError.Text = "Enter valid minutes";
    }
}

/// <summary>
/// Keeps the interval box in step with the picked site's cached value, which btnIntervalSave_Click
/// updates on save.
/// </summary>
private void cmbWebsitesChatReq_SelectedIndexChanged(object sender, EventArgs e)
{
    try
    {

        if(MainForm != null)
        {
            foreach (oWebsite web in MainForm.CS_AGSXMPP_Client.Websites)
            {
                // Same case-insensitive match as the round robin list; the last matching site sets
                // the text.
                if (cmbWebsitesChatReq.SelectedItem.ToString().ToLower().Equals(web.Domain.ToLower()))
                {
                    // Set as text, so the cached value shows even when it is not among the list
                    // items.
                    intervalUpDown.Text = web.ChatRequestTimeInterval.ToString();
                }
            }
        }
        else
        {
            foreach (oWebsite web in MainConsole.csConnection.Websites)
            {
                if (cmbWebsitesChatReq.SelectedItem.ToString().ToLower().Equals(web.Domain.ToLower()))
                {
                    intervalUpDown.Text = web.ChatRequestTimeInterval.ToString();
                }
            }
        }
    }
    catch
    {
    }
}

/// <summary>
/// Clean up any resources being used.
/// </summary>
protected override void Dispose(bool disposing)
{
	// Managed cleanup runs only when disposing is true; components owns toolTip1.
	if (disposing && components != null)
	{
		components.Dispose();
	}
	// The base class disposes the child controls and releases the window handle.
	base.Dispose(disposing);
}

#region Component Designer generated code
/// <summary>
/// Required method for Designer support - do not modify
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
{
	this.components = new System.ComponentModel.Container();
	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSettings_AlertsNotices));
	this.labelX1 = new DevComponents.DotNetBar.LabelX();
	this.panelAlertOptions = new System.Windows.Forms.Panel();
	this.chkBalloonLong = new DevComponents.DotNetBar.Controls.CheckBoxX();
	this.chkBalloonShort = new DevComponents.DotNetBar.Controls.CheckBoxX();
	this.chkBalloonMedium = new DevComponents.DotNetBar.Controls.CheckBoxX();
	this.chkBalloonOff = new DevComponents.DotNetBar.Controls.CheckBoxX();
	this.chkDisableBrowserNotifications = new DevComponents.DotNetBar.Controls.CheckBoxX();
	this.chkDisableChatNotifications = new DevComponents.DotNetBar.Controls.CheckBoxX();
	this.labelX13 = new DevComponents.DotNetBar.LabelX();
	this.labelX12 = new DevComponents.DotNetBar.LabelX();
	this.chkBoxDisableNotification = new DevComponents.DotNetBar.Controls.CheckBoxX();
	this.chkDisableWebVisitorSound = new DevComponents.DotNetBar.Controls.CheckBoxX();
	this.chkBoxDisableSounds = new DevComponents.DotNetBar.Controls.CheckBoxX();
	this.labelX11 = new DevComponents.DotNetBar.LabelX();
	this.UpDownMaxNotificationStack = new System.Windows.Forms.NumericUpDown();
	this.labelX7 = new DevComponents.DotNetBar.LabelX();
	this.labelX2 = new DevComponents.DotNetBar.LabelX();
	this.labelX9 = new DevComponents.DotNetBar.LabelX();
	this.labelX3 = new DevComponents.DotNetBar.LabelX();
	this.panelChatRequestAlert = new System.Windows.Forms.Panel();
	this.cmbWebsitesChatReq = new System.Windows.Forms.ComboBox();
	this.btnIntervalSave = new System.Windows.Forms.Button();
	this.lblError = new System.Windows.Forms.Label();
	this.intervalUpDown = new System.Windows.Forms.DomainUpDown();
	this.lblMinutes = new DevComponents.DotNetBar.LabelX();
	this.lblChatReqInterval = new DevComponents.DotNetBar.LabelX();
	this.btnRoundRobinSave = new System.Windows.Forms.Button();
	this.cmbWebsites = new System.Windows.Forms.ComboBox();
	this.chkEnableRoundRobin = new DevComponents.DotNetBar.Controls.CheckBoxX();
	this.lblRoundRobin = new DevComponents.DotNetBar.LabelX();
	this.labelX15 = new DevComponents.DotNetBar.LabelX();
	this.labelX14 = new DevComponents.DotNetBar.LabelX();
	this.updown_TotalRings = new System.Windows.Forms.DomainUpDown();
	this.labelX10 = new DevComponents.DotNetBar.LabelX();
	this.labelX8 = new DevComponents.DotNetBar.LabelX();
	this.labelX4 = new DevComponents.DotNetBar.LabelX();
	this.labelX5 = new DevComponents.DotNetBar.LabelX();
	this.labelX6 = new DevComponents.DotNetBar.LabelX();
	this.btnChatAlert = new DevComponents.DotNetBar.ButtonItem();
	this.btnAlertOptions = new DevComponents.DotNetBar.ButtonItem();
	this.explorerBarGroupItem2 = new DevComponents.DotNetBar.ExplorerBarGroupItem();
	this.btnSoundEvents = new DevComponents.DotNetBar.ButtonItem();
	this.explorerFeatureOnDemand = new DevComponents.DotNetBar.ExplorerBar();
	this.panelSoundEvents = new System.Windows.Forms.Panel();
	this.btnSoundScheme = new DevComponents.DotNetBar.ButtonX();
	this.btnWebVisitorPreview = new DevComponents.DotNetBar.ButtonX();
	this.btnCallBackPreview = new DevComponents.DotNetBar.ButtonX();
	this.btnCallPreview = new DevComponents.DotNetBar.ButtonX();
	this.btnPreviewSend = new DevComponents.DotNetBar.ButtonX();
	this.btnPreviewReceive = new DevComponents.DotNetBar.ButtonX();
	this.btnPreviewOperExit = new DevComponents.DotNetBar.ButtonX();
	this.btnPreviewOperEnter = new DevComponents.DotNetBar.ButtonX();
	this.btnWebVisitorSoundDialog = new DevComponents.DotNetBar.ButtonX();
	this.btnCallBackDialog = new DevComponents.DotNetBar.ButtonX();
	this.btnCallDialog = new DevComponents.DotNetBar.ButtonX();
	this.btnSendSoundDialog = new DevComponents.DotNetBar.ButtonX();
	this.btnReceiveSoundDialog = new DevComponents.DotNetBar.ButtonX();
	this.btnOperExitDialog = new DevComponents.DotNetBar.ButtonX();
	this.btnOperEnterDialog = new DevComponents.DotNetBar.ButtonX();
	this.labelX20 = new DevComponents.DotNetBar.LabelX();
	this.labelX21 = new DevComponents.DotNetBar.LabelX();
	this.labelX22 = new DevComponents.DotNetBar.LabelX();
	this.labelX23 = new DevComponents.DotNetBar.LabelX();
	this.labelX19 = new DevComponents.DotNetBar.LabelX();
	this.labelX18 = new DevComponents.DotNetBar.LabelX();
	this.labelX17 = new DevComponents.DotNetBar.LabelX();
	this.labelX16 = new DevComponents.DotNetBar.LabelX();
	this.txtWebVisitorSound = new System.Windows.Forms.RichTextBox();
	this.cboSoundSchemes = new System.Windows.Forms.ComboBox();
	this.txtOperEnterSound = new System.Windows.Forms.RichTextBox();
	this.txtCallBackSound = new System.Windows.Forms.RichTextBox();
	this.txtCallSound = new System.Windows.Forms.RichTextBox();
	this.txtOperExitSound = new System.Windows.Forms.RichTextBox();
	this.txtReceiveMessageSound = new System.Windows.Forms.RichTextBox();
	this.txtSendMessageSound = new System.Windows.Forms.RichTextBox();
	this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
	this.chkDisableIconToolTip = new DevComponents.DotNetBar.Controls.CheckBoxX();
	this.panelAlertOptions.SuspendLayout();
	((System.ComponentModel.ISupportInitialize)(this.UpDownMaxNotificationStack)).BeginInit();
	this.panelChatRequestAlert.SuspendLayout();
	((System.ComponentModel.ISupportInitialize)(this.explorerFeatureOnDemand)).BeginInit();
	this.panelSoundEvents.SuspendLayout();
	this.SuspendLayout();
	// 
	// labelX1
	// 
	this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.labelX1.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX1.Location = new System.Drawing.Point(12, 10);
	this.labelX1.Name = "labelX1";
	this.labelX1.Size = new System.Drawing.Size(482, 23);
	this.labelX1.TabIndex = 21;
	this.labelX1.Text = "Chat Request Alerts";
	// 
	// panelAlertOptions
	// 
	this.panelAlertOptions.Controls.Add(this.chkDisableIconToolTip);
	this.panelAlertOptions.Controls.Add(this.chkBalloonLong);
	this.panelAlertOptions.Controls.Add(this.chkBalloonShort);
	this.panelAlertOptions.Controls.Add(this.chkBalloonMedium);
	this.panelAlertOptions.Controls.Add(this.chkBalloonOff);
	this.panelAlertOptions.Controls.Add(this.chkDisableBrowserNotifications);
	this.panelAlertOptions.Controls.Add(this.chkDisableChatNotifications);
	this.panelAlertOptions.Controls.Add(this.labelX13);
	this.panelAlertOptions.Controls.Add(this.labelX12);
	this.panelAlertOptions.Controls.Add(this.chkBoxDisableNotification);
	this.panelAlertOptions.Controls.Add(this.chkDisableWebVisitorSound);
	this.panelAlertOptions.Controls.Add(this.chkBoxDisableSounds);
	this.panelAlertOptions.Controls.Add(this.labelX11);
	this.panelAlertOptions.Controls.Add(this.UpDownMaxNotificationStack);
	this.panelAlertOptions.Controls.Add(this.labelX7);
	this.panelAlertOptions.Controls.Add(this.labelX2);
	this.panelAlertOptions.Controls.Add(this.labelX9);
	this.panelAlertOptions.Controls.Add(this.labelX3);
	this.panelAlertOptions.ForeColor = System.Drawing.Color.Black;
	this.panelAlertOptions.Location = new System.Drawing.Point(200, 0);
	this.panelAlertOptions.Name = "panelAlertOptions";
	this.panelAlertOptions.Size = new System.Drawing.Size(543, 517);
	this.panelAlertOptions.TabIndex = 22;
	// 
	// chkBalloonLong
	// 
	this.chkBalloonLong.Location = new System.Drawing.Point(94, 450);
	this.chkBalloonLong.Name = "chkBalloonLong";
	this.chkBalloonLong.Size = new System.Drawing.Size(75, 23);
	this.chkBalloonLong.TabIndex = 117;
	this.chkBalloonLong.Text = "Long";
	this.chkBalloonLong.Visible = false;
	this.chkBalloonLong.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkBalloonLong_CheckedChangedEx);
	// 
	// chkBalloonShort
	// 
	this.chkBalloonShort.Location = new System.Drawing.Point(12, 452);
	this.chkBalloonShort.Name = "chkBalloonShort";
	this.chkBalloonShort.Size = new System.Drawing.Size(75, 23);
	this.chkBalloonShort.TabIndex = 116;
	this.chkBalloonShort.Text = "Short";
	this.chkBalloonShort.Visible = false;
	this.chkBalloonShort.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkBalloonShort_CheckedChangedEx);
	// 
	// chkBalloonMedium
	// 
	this.chkBalloonMedium.Location = new System.Drawing.Point(93, 421);
	this.chkBalloonMedium.Name = "chkBalloonMedium";
	this.chkBalloonMedium.Size = new System.Drawing.Size(75, 23);
	this.chkBalloonMedium.TabIndex = 115;
	this.chkBalloonMedium.Text = "Medium";
	this.chkBalloonMedium.Visible = false;
	this.chkBalloonMedium.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkBalloonMedium_CheckedChangedEx);
	// 
	// chkBalloonOff
	// 
	this.chkBalloonOff.Location = new System.Drawing.Point(12, 422);
	this.chkBalloonOff.Name = "chkBalloonOff";
	this.chkBalloonOff.Size = new System.Drawing.Size(75, 23);
	this.chkBalloonOff.TabIndex = 114;
	this.chkBalloonOff.Text = "Off";
	this.chkBalloonOff.Visible = false;
	this.chkBalloonOff.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkBalloonOff_CheckedChangedEx);
	// 
	// chkDisableBrowserNotifications
	// 
	this.chkDisableBrowserNotifications.Location = new System.Drawing.Point(12, 328);
	this.chkDisableBrowserNotifications.Name = "chkDisableBrowserNotifications";
	this.chkDisableBrowserNotifications.Size = new System.Drawing.Size(235, 23);
	this.chkDisableBrowserNotifications.TabIndex = 113;
	this.chkDisableBrowserNotifications.Text = "Disable BrowserTaskBar Notications Only";
	this.toolTip1.SetToolTip(this.chkDisableBrowserNotifications, "When checked disables web visitor taskbar notifications.");
	this.chkDisableBrowserNotifications.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkDisableBrowserNotifications_CheckedChangedEx);
	// 
	// chkDisableChatNotifications
	// 
	this.chkDisableChatNotifications.Location = new System.Drawing.Point(12, 299);
	this.chkDisableChatNotifications.Name = "chkDisableChatNotifications";
	this.chkDisableChatNotifications.Size = new System.Drawing.Size(229, 23);
	this.chkDisableChatNotifications.TabIndex = 112;
	this.chkDisableChatNotifications.Text = "Disable Chat TaskBar Notications Only";
	this.toolTip1.SetToolTip(this.chkDisableChatNotifications, "When checked disables chat taskbar notifications.");
	this.chkDisableChatNotifications.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkDisableChatNotifications_CheckedChangedEx);
	// 
	// labelX13
	// 
	this.labelX13.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX13.Location = new System.Drawing.Point(231, 238);
	this.labelX13.Name = "labelX13";
	this.labelX13.Size = new System.Drawing.Size(91, 23);
	this.labelX13.TabIndex = 111;
	this.labelX13.Text = "(min 1 - max 4)";
	// 
	// labelX12
	// 
	this.labelX12.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX12.Location = new System.Drawing.Point(12, 240);
	this.labelX12.Name = "labelX12";
	this.labelX12.Size = new System.Drawing.Size(173, 23);
	this.labelX12.TabIndex = 110;
	this.labelX12.Text = "Number of Notifications to Stack";
	// 
	// chkBoxDisableNotification
	// 
	this.chkBoxDisableNotification.Location = new System.Drawing.Point(12, 270);
	this.chkBoxDisableNotification.Name = "chkBoxDisableNotification";
	this.chkBoxDisableNotification.Size = new System.Drawing.Size(214, 23);
	this.chkBoxDisableNotification.TabIndex = 109;
	this.chkBoxDisableNotification.Text = "Disable All TaskBar Notifications";
	this.toolTip1.SetToolTip(this.chkBoxDisableNotification, "When checked disables all taskbar notifications.");
	this.chkBoxDisableNotification.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkBoxDisableNotification_CheckedChangedEx);
	// 
	// chkDisableWebVisitorSound
	// 
	this.chkDisableWebVisitorSound.Location = new System.Drawing.Point(12, 141);
	this.chkDisableWebVisitorSound.Name = "chkDisableWebVisitorSound";
	this.chkDisableWebVisitorSound.Size = new System.Drawing.Size(165, 23);
	this.chkDisableWebVisitorSound.TabIndex = 108;
	this.chkDisableWebVisitorSound.Text = "Disable Web Visitor Sound";
	this.toolTip1.SetToolTip(this.chkDisableWebVisitorSound, "When checked web visitor arrival sounds are disabled.");
	this.chkDisableWebVisitorSound.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkDisableWebVisitorSound_CheckedChangedEx);
	// 
	// chkBoxDisableSounds
	// 
	this.chkBoxDisableSounds.Location = new System.Drawing.Point(12, 112);
	this.chkBoxDisableSounds.Name = "chkBoxDisableSounds";
	this.chkBoxDisableSounds.Size = new System.Drawing.Size(200, 23);
	this.chkBoxDisableSounds.TabIndex = 107;
	this.chkBoxDisableSounds.Text = "Disable All Sound Notifications";
	this.toolTip1.SetToolTip(this.chkBoxDisableSounds, "When checked all sounds are disabled.");
	this.chkBoxDisableSounds.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkBoxDisableSounds_CheckedChangedEx);
	// 
	// labelX11
	// 
	this.labelX11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
	this.labelX11.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
	this.labelX11.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
	this.labelX11.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX11.Location = new System.Drawing.Point(12, 393);
	this.labelX11.Name = "labelX11";
	this.labelX11.Size = new System.Drawing.Size(513, 23);
	this.labelX11.TabIndex = 102;
	this.labelX11.Text = "Balloon Options";
	this.labelX11.Visible = false;
	// 
	// UpDownMaxNotificationStack
	// 
	this.UpDownMaxNotificationStack.Location = new System.Drawing.Point(188, 241);
	this.UpDownMaxNotificationStack.Maximum = new decimal(new int[] {
	4,
	0,
	0,
	0});
	this.UpDownMaxNotificationStack.Minimum = new decimal(new int[] {
	1,
	0,
	0,
	0});
	this.UpDownMaxNotificationStack.MinimumSize = new System.Drawing.Size(37, 0);
	this.UpDownMaxNotificationStack.Name = "UpDownMaxNotificationStack";
	this.UpDownMaxNotificationStack.Size = new System.Drawing.Size(37, 20);
	this.UpDownMaxNotificationStack.TabIndex = 98;
	this.toolTip1.SetToolTip(this.UpDownMaxNotificationStack, "Set maximum of notifications to display.");
	this.UpDownMaxNotificationStack.Value = new decimal(new int[] {
	4,
	0,
	0,
	0});
	this.UpDownMaxNotificationStack.ValueChanged += new System.EventHandler(this.UpDownMaxNotificationStack_ValueChanged);
	// 
	// labelX7
	// 
	this.labelX7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
	this.labelX7.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
	this.labelX7.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
	this.labelX7.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX7.Location = new System.Drawing.Point(12, 206);
	this.labelX7.Name = "labelX7";
	this.labelX7.Size = new System.Drawing.Size(513, 23);
	this.labelX7.TabIndex = 23;
	this.labelX7.Text = "Notification Options";
	// 
	// labelX2
	// 
	this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.labelX2.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX2.Location = new System.Drawing.Point(12, 10);
	this.labelX2.Name = "labelX2";
	this.labelX2.Size = new System.Drawing.Size(482, 23);
	this.labelX2.TabIndex = 22;
	this.labelX2.Text = "Alert Options";
	// 
	// labelX9
	// 
	this.labelX9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
	this.labelX9.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
	this.labelX9.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
	this.labelX9.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX9.Location = new System.Drawing.Point(12, 79);
	this.labelX9.Name = "labelX9";
	this.labelX9.Size = new System.Drawing.Size(513, 23);
	this.labelX9.TabIndex = 21;
	this.labelX9.Text = "Alert Options";
	// 
	// labelX3
	// 
	this.labelX3.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX3.Location = new System.Drawing.Point(12, 39);
	this.labelX3.Name = "labelX3";
	this.labelX3.Size = new System.Drawing.Size(482, 23);
	this.labelX3.TabIndex = 15;
	this.labelX3.Text = "Configure how the application handles sounds";
	// 
	// panelChatRequestAlert
	// 
	this.panelChatRequestAlert.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
	this.panelChatRequestAlert.Controls.Add(this.cmbWebsitesChatReq);
	this.panelChatRequestAlert.Controls.Add(this.btnIntervalSave);
	this.panelChatRequestAlert.Controls.Add(this.lblError);
	this.panelChatRequestAlert.Controls.Add(this.intervalUpDown);
	this.panelChatRequestAlert.Controls.Add(this.lblMinutes);
	this.panelChatRequestAlert.Controls.Add(this.lblChatReqInterval);
	this.panelChatRequestAlert.Controls.Add(this.btnRoundRobinSave);
	this.panelChatRequestAlert.Controls.Add(this.cmbWebsites);
	this.panelChatRequestAlert.Controls.Add(this.chkEnableRoundRobin);
	this.panelChatRequestAlert.Controls.Add(this.lblRoundRobin);
	this.panelChatRequestAlert.Controls.Add(this.labelX15);
	this.panelChatRequestAlert.Controls.Add(this.labelX14);
	this.panelChatRequestAlert.Controls.Add(this.updown_TotalRings);
	this.panelChatRequestAlert.Controls.Add(this.labelX1);
	this.panelChatRequestAlert.Controls.Add(this.labelX10);
	this.panelChatRequestAlert.Controls.Add(this.labelX8);
	this.panelChatRequestAlert.ForeColor = System.Drawing.Color.Black;
	this.panelChatRequestAlert.Location = new System.Drawing.Point(200, 0);
	this.panelChatRequestAlert.Name = "panelChatRequestAlert";
	this.panelChatRequestAlert.Size = new System.Drawing.Size(543, 517);
	this.panelChatRequestAlert.TabIndex = 24;
	// 
	// cmbWebsitesChatReq
	// 
	this.cmbWebsitesChatReq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	this.cmbWebsitesChatReq.FormattingEnabled = true;
	this.cmbWebsitesChatReq.Location = new System.Drawing.Point(164, 330);
	this.cmbWebsitesChatReq.Name = "cmbWebsitesChatReq";
	this.cmbWebsitesChatReq.Size = new System.Drawing.Size(121, 21);
	this.cmbWebsitesChatReq.TabIndex = 100;
	this.cmbWebsitesChatReq.SelectedIndexChanged += new System.EventHandler(this.cmbWebsitesChatReq_SelectedIndexChanged);
	// 
	// btnIntervalSave
	// 
	this.btnIntervalSave.Location = new System.Drawing.Point(301, 328);
	this.btnIntervalSave.Name = "btnIntervalSave";
	this.btnIntervalSave.Size = new System.Drawing.Size(75, 23);
	this.btnIntervalSave.TabIndex = 99;
	this.btnIntervalSave.Text = "Save";
	this.btnIntervalSave.UseVisualStyleBackColor = true;
	this.btnIntervalSave.Click += new System.EventHandler(this.btnIntervalSave_Click);
	// 
	// lblError
	// 
	this.lblError.AutoSize = true;
	this.lblError.ForeColor = System.Drawing.Color.Red;
	this.lblError.Location = new System.Drawing.Point(26, 364);
	this.lblError.Name = "lblError";
	this.lblError.Size = new System.Drawing.Size(0, 13);
	this.lblError.TabIndex = 98;
	// 
	// intervalUpDown
	// 
	this.intervalUpDown.BackColor = System.Drawing.Color.White;
	this.intervalUpDown.ForeColor = System.Drawing.Color.Black;
	this.intervalUpDown.Items.Add("60");
	this.intervalUpDown.Items.Add("59");
	this.intervalUpDown.Items.Add("58");
	this.intervalUpDown.Items.Add("57");
	this.intervalUpDown.Items.Add("56");
	this.intervalUpDown.Items.Add("55");
	this.intervalUpDown.Items.Add("54");
	this.intervalUpDown.Items.Add("53");
	this.intervalUpDown.Items.Add("52");
	this.intervalUpDown.Items.Add("51");
	this.intervalUpDown.Items.Add("50");
	this.intervalUpDown.Items.Add("49");
	this.intervalUpDown.Items.Add("48");
	this.intervalUpDown.Items.Add("47");
	this.intervalUpDown.Items.Add("46");
	this.intervalUpDown.Items.Add("45");
	this.intervalUpDown.Items.Add("44");
	this.intervalUpDown.Items.Add("43");
	this.intervalUpDown.Items.Add("42");
	this.intervalUpDown.Items.Add("41");
	this.intervalUpDown.Items.Add("40");
	this.intervalUpDown.Items.Add("39");
	this.intervalUpDown.Items.Add("38");
	this.intervalUpDown.Items.Add("37");
	this.intervalUpDown.Items.Add("36");
	this.intervalUpDown.Items.Add("35");
	this.intervalUpDown.Items.Add("34");
	this.intervalUpDown.Items.Add("33");
	this.intervalUpDown.Items.Add("32");
	this.intervalUpDown.Items.Add("31");
	this.intervalUpDown.Items.Add("30");
	this.intervalUpDown.Items.Add("29");
	this.intervalUpDown.Items.Add("28");
	this.intervalUpDown.Items.Add("27");
	this.intervalUpDown.Items.Add("26");
	this.intervalUpDown.Items.Add("25");
	this.intervalUpDown.Items.Add("24");
	this.intervalUpDown.Items.Add("23");
	this.intervalUpDown.Items.Add("22");
	this.intervalUpDown.Items.Add("21");
	this.intervalUpDown.Items.Add("20");
	this.intervalUpDown.Items.Add("19");
	this.intervalUpDown.Items.Add("18");
	this.intervalUpDown.Items.Add("17");
	this.intervalUpDown.Items.Add("16");
	this.intervalUpDown.Items.Add("15");
	this.intervalUpDown.Items.Add("14");
	this.intervalUpDown.Items.Add("13");
	this.intervalUpDown.Items.Add("12");
	this.intervalUpDown.Items.Add("11");
	this.intervalUpDown.Items.Add("10");
	this.intervalUpDown.Items.Add("9");
	this.intervalUpDown.Items.Add("8");
	this.intervalUpDown.Items.Add("7");
	this.intervalUpDown.Items.Add("6");
	this.intervalUpDown.Items.Add("5");
	this.intervalUpDown.Items.Add("4");
	this.intervalUpDown.Items.Add("3");
	this.intervalUpDown.Items.Add("2");
	this.intervalUpDown.Items.Add("1");
	this.intervalUpDown.Items.Add("0");
	this.intervalUpDown.Location = new System.Drawing.Point(23, 331);
	this.intervalUpDown.Name = "intervalUpDown";
	this.intervalUpDown.Size = new System.Drawing.Size(42, 20);
	this.intervalUpDown.TabIndex = 97;
	this.intervalUpDown.SelectedItemChanged += new System.EventHandler(this.intervalUpDown_SelectedItemChanged);
	// 
	// lblMinutes
	// 
	this.lblMinutes.ForeColor = System.Drawing.SystemColors.ControlText;
	this.lblMinutes.Location = new System.Drawing.Point(71, 328);
	this.lblMinutes.Name = "lblMinutes";
	this.lblMinutes.Size = new System.Drawing.Size(75, 23);
	this.lblMinutes.TabIndex = 96;
	this.lblMinutes.Text = "Minutes";
	// 
	// lblChatReqInterval
	// 
	this.lblChatReqInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
	this.lblChatReqInterval.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
	this.lblChatReqInterval.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
	this.lblChatReqInterval.ForeColor = System.Drawing.SystemColors.ControlText;
	this.lblChatReqInterval.Location = new System.Drawing.Point(15, 288);
	this.lblChatReqInterval.Name = "lblChatReqInterval";
	this.lblChatReqInterval.Size = new System.Drawing.Size(513, 23);
	this.lblChatReqInterval.TabIndex = 95;
	this.lblChatReqInterval.Text = "Chat Request Interval";
	// 
	// btnRoundRobinSave
	// 
	this.btnRoundRobinSave.Location = new System.Drawing.Point(301, 228);
	this.btnRoundRobinSave.Name = "btnRoundRobinSave";
	this.btnRoundRobinSave.Size = new System.Drawing.Size(75, 23);
	this.btnRoundRobinSave.TabIndex = 94;
	this.btnRoundRobinSave.Text = "Save";
	this.btnRoundRobinSave.UseVisualStyleBackColor = true;
	this.btnRoundRobinSave.Click += new System.EventHandler(this.btnRoundRobinSave_Click);
	// 
	// cmbWebsites
	// 
	this.cmbWebsites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	this.cmbWebsites.FormattingEnabled = true;
	this.cmbWebsites.Location = new System.Drawing.Point(164, 228);
	this.cmbWebsites.Name = "cmbWebsites";
	this.cmbWebsites.Size = new System.Drawing.Size(121, 21);
	this.cmbWebsites.TabIndex = 93;
	this.cmbWebsites.SelectedIndexChanged += new System.EventHandler(this.cmbWebsites_SelectedIndexChanged);
	// 
	// chkEnableRoundRobin
	// 
	this.chkEnableRoundRobin.Location = new System.Drawing.Point(12, 226);
	this.chkEnableRoundRobin.Name = "chkEnableRoundRobin";
	this.chkEnableRoundRobin.Size = new System.Drawing.Size(133, 23);
	this.chkEnableRoundRobin.TabIndex = 92;
	this.chkEnableRoundRobin.Text = "Enable Round Robin";
	this.toolTip1.SetToolTip(this.chkEnableRoundRobin, "When checked your website is visible.");
	// 
	// lblRoundRobin
	// 
	this.lblRoundRobin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
	this.lblRoundRobin.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
	this.lblRoundRobin.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
	this.lblRoundRobin.ForeColor = System.Drawing.SystemColors.ControlText;
	this.lblRoundRobin.Location = new System.Drawing.Point(14, 185);
	this.lblRoundRobin.Name = "lblRoundRobin";
	this.lblRoundRobin.Size = new System.Drawing.Size(513, 23);
	this.lblRoundRobin.TabIndex = 91;
	this.lblRoundRobin.Text = "Round Robin";
	// 
	// labelX15
	// 
	this.labelX15.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX15.Location = new System.Drawing.Point(154, 112);
	this.labelX15.Name = "labelX15";
	this.labelX15.Size = new System.Drawing.Size(96, 23);
	this.labelX15.TabIndex = 90;
	this.labelX15.Text = "(min 1 - max 10)";
	// 
	// labelX14
	// 
	this.labelX14.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX14.Location = new System.Drawing.Point(23, 112);
	this.labelX14.Name = "labelX14";
	this.labelX14.Size = new System.Drawing.Size(75, 23);
	this.labelX14.TabIndex = 89;
	this.labelX14.Text = "Total Rings";
	// 
	// updown_TotalRings
	// 
	this.updown_TotalRings.BackColor = System.Drawing.Color.White;
	this.updown_TotalRings.ForeColor = System.Drawing.Color.Black;
	this.updown_TotalRings.Items.Add("10");
	this.updown_TotalRings.Items.Add("9");
	this.updown_TotalRings.Items.Add("8");
	this.updown_TotalRings.Items.Add("7");
	this.updown_TotalRings.Items.Add("6");
	this.updown_TotalRings.Items.Add("5");
	this.updown_TotalRings.Items.Add("4");
	this.updown_TotalRings.Items.Add("3");
	this.updown_TotalRings.Items.Add("2");
	this.updown_TotalRings.Items.Add("1");
	this.updown_TotalRings.Location = new System.Drawing.Point(103, 114);
	this.updown_TotalRings.Name = "updown_TotalRings";
	this.updown_TotalRings.Size = new System.Drawing.Size(42, 20);
	this.updown_TotalRings.TabIndex = 86;
	this.updown_TotalRings.SelectedItemChanged += new System.EventHandler(this.updown_TotalRings_SelectedItemChanged);
	this.updown_TotalRings.KeyDown += new System.Windows.Forms.KeyEventHandler(this.updown_TotalRings_KeyDown);
	// 
	// labelX10
	// 
	this.labelX10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
	this.labelX10.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
	this.labelX10.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
	this.labelX10.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX10.Location = new System.Drawing.Point(12, 79);
	this.labelX10.Name = "labelX10";
	this.labelX10.Size = new System.Drawing.Size(513, 23);
	this.labelX10.TabIndex = 20;
	this.labelX10.Text = "Chat Request Options";
	// 
	// labelX8
	// 
	this.labelX8.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX8.Location = new System.Drawing.Point(12, 39);
	this.labelX8.Name = "labelX8";
	this.labelX8.Size = new System.Drawing.Size(482, 23);
	this.labelX8.TabIndex = 15;
	this.labelX8.Text = "Configure how many rings are heard when receiving a chat request";
	// 
	// labelX4
	// 
	this.labelX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.labelX4.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX4.Location = new System.Drawing.Point(12, 10);
	this.labelX4.Name = "labelX4";
	this.labelX4.Size = new System.Drawing.Size(482, 23);
	this.labelX4.TabIndex = 24;
	this.labelX4.Text = "Sound Events && Alert";
	// 
	// labelX5
	// 
	this.labelX5.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX5.Location = new System.Drawing.Point(12, 39);
	this.labelX5.Name = "labelX5";
	this.labelX5.Size = new System.Drawing.Size(482, 23);
	this.labelX5.TabIndex = 15;
	this.labelX5.Text = "Configure which sounds are played on incoming and outgoing events";
	// 
	// labelX6
	// 
	this.labelX6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
	this.labelX6.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
	this.labelX6.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
	this.labelX6.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX6.Location = new System.Drawing.Point(12, 79);
	this.labelX6.Name = "labelX6";
	this.labelX6.Size = new System.Drawing.Size(513, 23);
	this.labelX6.TabIndex = 22;
	this.labelX6.Text = "Sound Events";
	// 
	// btnChatAlert
	// 
	this.btnChatAlert.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
	this.btnChatAlert.Cursor = System.Windows.Forms.Cursors.Hand;
	this.btnChatAlert.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
	this.btnChatAlert.HotFontUnderline = true;
	this.btnChatAlert.HotForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
	this.btnChatAlert.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
	this.btnChatAlert.ImagePaddingHorizontal = 8;
	this.btnChatAlert.Name = "btnChatAlert";
	this.btnChatAlert.Text = "Chat Request Alerts";
	this.btnChatAlert.Click += new System.EventHandler(this.mnuNavigate_Click);
	// 
	// btnAlertOptions
	// 
	this.btnAlertOptions.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
	this.btnAlertOptions.Cursor = System.Windows.Forms.Cursors.Hand;
	this.btnAlertOptions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
	this.btnAlertOptions.HotFontUnderline = true;
	this.btnAlertOptions.HotForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
	this.btnAlertOptions.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
	this.btnAlertOptions.ImagePaddingHorizontal = 8;
	this.btnAlertOptions.Name = "btnAlertOptions";
	this.btnAlertOptions.Text = "Alert Options";
	this.btnAlertOptions.Click += new System.EventHandler(this.mnuNavigate_Click);
	// 
	// explorerBarGroupItem2
	// 
	this.explorerBarGroupItem2.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
	this.explorerBarGroupItem2.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
	this.explorerBarGroupItem2.BackStyle.BorderBottomWidth = 1;
	this.explorerBarGroupItem2.BackStyle.BorderColor = System.Drawing.Color.White;
	this.explorerBarGroupItem2.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
	this.explorerBarGroupItem2.BackStyle.BorderLeftWidth = 1;
	this.explorerBarGroupItem2.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
	this.explorerBarGroupItem2.BackStyle.BorderRightWidth = 1;
	this.explorerBarGroupItem2.CanCustomize = false;
	this.explorerBarGroupItem2.Cursor = System.Windows.Forms.Cursors.Default;
	this.explorerBarGroupItem2.DropShadow = false;
	this.explorerBarGroupItem2.ExpandButtonVisible = false;
	this.explorerBarGroupItem2.Expanded = true;
	this.explorerBarGroupItem2.Image = Resources.alerts_32;
	this.explorerBarGroupItem2.ImageIndex = 0;
	this.explorerBarGroupItem2.Name = "explorerBarGroupItem2";
	this.explorerBarGroupItem2.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Silver;
	this.explorerBarGroupItem2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
	this.btnAlertOptions,
	this.btnChatAlert,
	this.btnSoundEvents});
	this.explorerBarGroupItem2.Text = "Alerts && Notification Options";
	this.explorerBarGroupItem2.TitleHotStyle.BackColor = System.Drawing.Color.White;
	this.explorerBarGroupItem2.TitleHotStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(215)))), ((int)(((byte)(224)))));
	this.explorerBarGroupItem2.TitleHotStyle.CornerDiameter = 3;
	this.explorerBarGroupItem2.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
	this.explorerBarGroupItem2.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
	this.explorerBarGroupItem2.TitleHotStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
	this.explorerBarGroupItem2.TitleStyle.BackColor = System.Drawing.Color.White;
	this.explorerBarGroupItem2.TitleStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(215)))), ((int)(((byte)(224)))));
	this.explorerBarGroupItem2.TitleStyle.CornerDiameter = 3;
	this.explorerBarGroupItem2.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
	this.explorerBarGroupItem2.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
	this.explorerBarGroupItem2.TitleStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
	// 
	// btnSoundEvents
	// 
	this.btnSoundEvents.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
	this.btnSoundEvents.Cursor = System.Windows.Forms.Cursors.Hand;
	this.btnSoundEvents.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
	this.btnSoundEvents.HotFontUnderline = true;
	this.btnSoundEvents.HotForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
	this.btnSoundEvents.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
	this.btnSoundEvents.ImagePaddingHorizontal = 8;
	this.btnSoundEvents.Name = "btnSoundEvents";
	this.btnSoundEvents.Text = "Sound Events && Alerts";
	this.btnSoundEvents.Click += new System.EventHandler(this.mnuNavigate_Click);
	// 
	// explorerFeatureOnDemand
	// 
	this.explorerFeatureOnDemand.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
	this.explorerFeatureOnDemand.BackColor = System.Drawing.SystemColors.Control;
	this.explorerFeatureOnDemand.BackStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
	this.explorerFeatureOnDemand.BackStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
	this.explorerFeatureOnDemand.BackStyle.BackColorGradientAngle = 90;
	this.explorerFeatureOnDemand.Dock = System.Windows.Forms.DockStyle.Left;
	this.explorerFeatureOnDemand.GroupImages = null;
	this.explorerFeatureOnDemand.Groups.AddRange(new DevComponents.DotNetBar.BaseItem[] {
	this.explorerBarGroupItem2});
	this.explorerFeatureOnDemand.Images = null;
	this.explorerFeatureOnDemand.Location = new System.Drawing.Point(0, 0);
	this.explorerFeatureOnDemand.Name = "explorerFeatureOnDemand";
	this.explorerFeatureOnDemand.Size = new System.Drawing.Size(200, 517);
	this.explorerFeatureOnDemand.StockStyle = DevComponents.DotNetBar.eExplorerBarStockStyle.Silver;
	this.explorerFeatureOnDemand.TabIndex = 25;
	// 
	// panelSoundEvents
	// 
	this.panelSoundEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
	this.panelSoundEvents.Controls.Add(this.btnSoundScheme);
	this.panelSoundEvents.Controls.Add(this.btnWebVisitorPreview);
	this.panelSoundEvents.Controls.Add(this.btnCallBackPreview);
	this.panelSoundEvents.Controls.Add(this.btnCallPreview);
	this.panelSoundEvents.Controls.Add(this.btnPreviewSend);
	this.panelSoundEvents.Controls.Add(this.btnPreviewReceive);
	this.panelSoundEvents.Controls.Add(this.btnPreviewOperExit);
	this.panelSoundEvents.Controls.Add(this.btnPreviewOperEnter);
	this.panelSoundEvents.Controls.Add(this.btnWebVisitorSoundDialog);
	this.panelSoundEvents.Controls.Add(this.btnCallBackDialog);
	this.panelSoundEvents.Controls.Add(this.btnCallDialog);
	this.panelSoundEvents.Controls.Add(this.btnSendSoundDialog);
	this.panelSoundEvents.Controls.Add(this.btnReceiveSoundDialog);
	this.panelSoundEvents.Controls.Add(this.btnOperExitDialog);
	this.panelSoundEvents.Controls.Add(this.btnOperEnterDialog);
	this.panelSoundEvents.Controls.Add(this.labelX20);
	this.panelSoundEvents.Controls.Add(this.labelX21);
	this.panelSoundEvents.Controls.Add(this.labelX22);
	this.panelSoundEvents.Controls.Add(this.labelX23);
	this.panelSoundEvents.Controls.Add(this.labelX19);
	this.panelSoundEvents.Controls.Add(this.labelX18);
	this.panelSoundEvents.Controls.Add(this.labelX17);
	this.panelSoundEvents.Controls.Add(this.labelX16);
	this.panelSoundEvents.Controls.Add(this.txtWebVisitorSound);
	this.panelSoundEvents.Controls.Add(this.cboSoundSchemes);
	this.panelSoundEvents.Controls.Add(this.txtOperEnterSound);
	this.panelSoundEvents.Controls.Add(this.txtCallBackSound);
	this.panelSoundEvents.Controls.Add(this.txtCallSound);
	this.panelSoundEvents.Controls.Add(this.txtOperExitSound);
	this.panelSoundEvents.Controls.Add(this.txtReceiveMessageSound);
	this.panelSoundEvents.Controls.Add(this.txtSendMessageSound);
	this.panelSoundEvents.Controls.Add(this.labelX4);
	this.panelSoundEvents.Controls.Add(this.labelX6);
	this.panelSoundEvents.Controls.Add(this.labelX5);
	this.panelSoundEvents.ForeColor = System.Drawing.Color.Black;
	this.panelSoundEvents.Location = new System.Drawing.Point(200, 0);
	this.panelSoundEvents.Name = "panelSoundEvents";
	this.panelSoundEvents.Size = new System.Drawing.Size(543, 517);
	this.panelSoundEvents.TabIndex = 23;
	// 
	// btnSoundScheme
	// 
	this.btnSoundScheme.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	this.btnSoundScheme.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
	this.btnSoundScheme.Location = new System.Drawing.Point(304, 338);
	this.btnSoundScheme.Name = "btnSoundScheme";
	this.btnSoundScheme.Size = new System.Drawing.Size(75, 23);
	this.btnSoundScheme.TabIndex = 135;
	this.btnSoundScheme.Text = "Edit";
	this.btnSoundScheme.Click += new System.EventHandler(this.btnSoundScheme_Click);
	// 
	// btnWebVisitorPreview
	// 
	this.btnWebVisitorPreview.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	this.btnWebVisitorPreview.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
	this.btnWebVisitorPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnWebVisitorPreview.Image")));
	this.btnWebVisitorPreview.Location = new System.Drawing.Point(385, 303);
	this.btnWebVisitorPreview.Name = "btnWebVisitorPreview";
	this.btnWebVisitorPreview.Size = new System.Drawing.Size(36, 23);
	this.btnWebVisitorPreview.TabIndex = 134;
	this.btnWebVisitorPreview.Tooltip = "Preview";
	this.btnWebVisitorPreview.Click += new System.EventHandler(this.btnWebVisitorPreview_Click);
	// 
	// btnCallBackPreview
	// 
	this.btnCallBackPreview.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	this.btnCallBackPreview.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
	this.btnCallBackPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnCallBackPreview.Image")));
	this.btnCallBackPreview.Location = new System.Drawing.Point(385, 274);
	this.btnCallBackPreview.Name = "btnCallBackPreview";
	this.btnCallBackPreview.Size = new System.Drawing.Size(36, 23);
	this.btnCallBackPreview.TabIndex = 133;
	this.btnCallBackPreview.Tooltip = "Preview";
	this.btnCallBackPreview.Click += new System.EventHandler(this.btnCallBackPreview_Click);
	// 
	// btnCallPreview
	// 
	this.btnCallPreview.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	this.btnCallPreview.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
	this.btnCallPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnCallPreview.Image")));
	this.btnCallPreview.Location = new System.Drawing.Point(385, 246);
	this.btnCallPreview.Name = "btnCallPreview";
	this.btnCallPreview.Size = new System.Drawing.Size(36, 23);
	this.btnCallPreview.TabIndex = 132;
	this.btnCallPreview.Tooltip = "Preview";
	this.btnCallPreview.Click += new System.EventHandler(this.btnCallPreview_Click);
	// 
	// btnPreviewSend
	// 
	this.btnPreviewSend.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	this.btnPreviewSend.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
	this.btnPreviewSend.Image = ((System.Drawing.Image)(resources.GetObject("btnPreviewSend.Image")));
	this.btnPreviewSend.Location = new System.Drawing.Point(385, 217);
	this.btnPreviewSend.Name = "btnPreviewSend";
	this.btnPreviewSend.Size = new System.Drawing.Size(36, 23);
	this.btnPreviewSend.TabIndex = 131;
	this.btnPreviewSend.Tooltip = "Preview";
	this.btnPreviewSend.Click += new System.EventHandler(this.btnPreviewSend_Click);
	// 
	// btnPreviewReceive
	// 
	this.btnPreviewReceive.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	this.btnPreviewReceive.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
	this.btnPreviewReceive.Image = ((System.Drawing.Image)(resources.GetObject("btnPreviewReceive.Image")));
	this.btnPreviewReceive.Location = new System.Drawing.Point(385, 188);
	this.btnPreviewReceive.Name = "btnPreviewReceive";
	this.btnPreviewReceive.Size = new System.Drawing.Size(36, 23);
	this.btnPreviewReceive.TabIndex = 130;
	this.btnPreviewReceive.Tooltip = "Preview";
	this.btnPreviewReceive.Click += new System.EventHandler(this.btnPreviewReceive_Click);
	// 
	// btnPreviewOperExit
	// 
	this.btnPreviewOperExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	this.btnPreviewOperExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
	this.btnPreviewOperExit.Image = ((System.Drawing.Image)(resources.GetObject("btnPreviewOperExit.Image")));
	this.btnPreviewOperExit.Location = new System.Drawing.Point(385, 159);
	this.btnPreviewOperExit.Name = "btnPreviewOperExit";
	this.btnPreviewOperExit.Size = new System.Drawing.Size(36, 23);
	this.btnPreviewOperExit.TabIndex = 129;
	this.btnPreviewOperExit.Tooltip = "Preview";
	this.btnPreviewOperExit.Click += new System.EventHandler(this.btnPreviewOperExit_Click);
	// 
	// btnPreviewOperEnter
	// 
	this.btnPreviewOperEnter.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	this.btnPreviewOperEnter.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
	this.btnPreviewOperEnter.Image = Resources.icon_music;
	this.btnPreviewOperEnter.Location = new System.Drawing.Point(385, 130);
	this.btnPreviewOperEnter.Name = "btnPreviewOperEnter";
	this.btnPreviewOperEnter.Size = new System.Drawing.Size(36, 23);
	this.btnPreviewOperEnter.TabIndex = 128;
	this.btnPreviewOperEnter.Tooltip = "Preview";
	this.btnPreviewOperEnter.Click += new System.EventHandler(this.btnPreviewOperEnter_Click);
	// 
	// btnWebVisitorSoundDialog
	// 
	this.btnWebVisitorSoundDialog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	this.btnWebVisitorSoundDialog.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
	this.btnWebVisitorSoundDialog.Location = new System.Drawing.Point(304, 303);
	this.btnWebVisitorSoundDialog.Name = "btnWebVisitorSoundDialog";
	this.btnWebVisitorSoundDialog.Size = new System.Drawing.Size(75, 23);
	this.btnWebVisitorSoundDialog.TabIndex = 127;
	this.btnWebVisitorSoundDialog.Text = "Browse";
	this.btnWebVisitorSoundDialog.Click += new System.EventHandler(this.btnWebVisitorSoundDialog_Click);
	// 
	// btnCallBackDialog
	// 
	this.btnCallBackDialog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	this.btnCallBackDialog.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
	this.btnCallBackDialog.Location = new System.Drawing.Point(304, 274);
	this.btnCallBackDialog.Name = "btnCallBackDialog";
	this.btnCallBackDialog.Size = new System.Drawing.Size(75, 23);
	this.btnCallBackDialog.TabIndex = 126;
	this.btnCallBackDialog.Text = "Browse";
	this.btnCallBackDialog.Click += new System.EventHandler(this.btnCallBackDialog_Click);
	// 
	// btnCallDialog
	// 
	this.btnCallDialog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	this.btnCallDialog.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
	this.btnCallDialog.Location = new System.Drawing.Point(304, 246);
	this.btnCallDialog.Name = "btnCallDialog";
	this.btnCallDialog.Size = new System.Drawing.Size(75, 23);
	this.btnCallDialog.TabIndex = 125;
	this.btnCallDialog.Text = "Browse";
	this.btnCallDialog.Click += new System.EventHandler(this.btnCallDialog_Click);
	// 
	// btnSendSoundDialog
	// 
	this.btnSendSoundDialog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	this.btnSendSoundDialog.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
	this.btnSendSoundDialog.Location = new System.Drawing.Point(304, 217);
	this.btnSendSoundDialog.Name = "btnSendSoundDialog";
	this.btnSendSoundDialog.Size = new System.Drawing.Size(75, 23);
	this.btnSendSoundDialog.TabIndex = 124;
	this.btnSendSoundDialog.Text = "Browse";
	this.btnSendSoundDialog.Click += new System.EventHandler(this.btnSendSoundDialog_Click);
	// 
	// btnReceiveSoundDialog
	// 
	this.btnReceiveSoundDialog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	this.btnReceiveSoundDialog.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
	this.btnReceiveSoundDialog.Location = new System.Drawing.Point(304, 188);
	this.btnReceiveSoundDialog.Name = "btnReceiveSoundDialog";
	this.btnReceiveSoundDialog.Size = new System.Drawing.Size(75, 23);
	this.btnReceiveSoundDialog.TabIndex = 123;
	this.btnReceiveSoundDialog.Text = "Browse";
	this.btnReceiveSoundDialog.Click += new System.EventHandler(this.btnReceiveSoundDialog_Click);
	// 
	// btnOperExitDialog
	// 
	this.btnOperExitDialog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	this.btnOperExitDialog.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
	this.btnOperExitDialog.Location = new System.Drawing.Point(304, 159);
	this.btnOperExitDialog.Name = "btnOperExitDialog";
	this.btnOperExitDialog.Size = new System.Drawing.Size(75, 23);
	this.btnOperExitDialog.TabIndex = 122;
	this.btnOperExitDialog.Text = "Browse";
	this.btnOperExitDialog.Click += new System.EventHandler(this.btnOperExitDialog_Click);
	// 
	// btnOperEnterDialog
	// 
	this.btnOperEnterDialog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	this.btnOperEnterDialog.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
	this.btnOperEnterDialog.Location = new System.Drawing.Point(304, 130);
	this.btnOperEnterDialog.Name = "btnOperEnterDialog";
	this.btnOperEnterDialog.Size = new System.Drawing.Size(75, 23);
	this.btnOperEnterDialog.TabIndex = 121;
	this.btnOperEnterDialog.Text = "Browse";
	this.btnOperEnterDialog.Click += new System.EventHandler(this.btnOperEnterDialog_Click);
	// 
	// labelX20
	// 
	this.labelX20.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX20.Location = new System.Drawing.Point(31, 338);
	this.labelX20.Name = "labelX20";
	this.labelX20.Size = new System.Drawing.Size(90, 23);
	this.labelX20.TabIndex = 120;
	this.labelX20.Text = "Sound Schemes";
	this.labelX20.TextAlignment = System.Drawing.StringAlignment.Far;
	// 
	// labelX21
	// 
	this.labelX21.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX21.Location = new System.Drawing.Point(14, 305);
	this.labelX21.Name = "labelX21";
	this.labelX21.Size = new System.Drawing.Size(107, 23);
	this.labelX21.TabIndex = 119;
	this.labelX21.Text = "Web Visitor Sound";
	this.labelX21.TextAlignment = System.Drawing.StringAlignment.Far;
	// 
	// labelX22
	// 
	this.labelX22.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX22.Location = new System.Drawing.Point(8, 276);
	this.labelX22.Name = "labelX22";
	this.labelX22.Size = new System.Drawing.Size(113, 23);
	this.labelX22.TabIndex = 118;
	this.labelX22.Text = "Chat Request Sound";
	this.labelX22.TextAlignment = System.Drawing.StringAlignment.Far;
	// 
	// labelX23
	// 
	this.labelX23.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX23.Location = new System.Drawing.Point(20, 247);
	this.labelX23.Name = "labelX23";
	this.labelX23.Size = new System.Drawing.Size(101, 23);
	this.labelX23.TabIndex = 117;
	this.labelX23.Text = "Call Sound";
	this.labelX23.TextAlignment = System.Drawing.StringAlignment.Far;
	// 
	// labelX19
	// 
	this.labelX19.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX19.Location = new System.Drawing.Point(20, 219);
	this.labelX19.Name = "labelX19";
	this.labelX19.Size = new System.Drawing.Size(101, 23);
	this.labelX19.TabIndex = 116;
	this.labelX19.Text = "Outgoing Message";
	this.labelX19.TextAlignment = System.Drawing.StringAlignment.Far;
	// 
	// labelX18
	// 
	this.labelX18.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX18.Location = new System.Drawing.Point(20, 190);
	this.labelX18.Name = "labelX18";
	this.labelX18.Size = new System.Drawing.Size(101, 23);
	this.labelX18.TabIndex = 115;
	this.labelX18.Text = "Incoming Message";
	this.labelX18.TextAlignment = System.Drawing.StringAlignment.Far;
	// 
	// labelX17
	// 
	this.labelX17.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX17.Location = new System.Drawing.Point(46, 162);
	this.labelX17.Name = "labelX17";
	this.labelX17.Size = new System.Drawing.Size(75, 23);
	this.labelX17.TabIndex = 114;
	this.labelX17.Text = "Exit Sound";
	this.labelX17.TextAlignment = System.Drawing.StringAlignment.Far;
	// 
	// labelX16
	// 
	this.labelX16.ForeColor = System.Drawing.SystemColors.ControlText;
	this.labelX16.Location = new System.Drawing.Point(46, 131);
	this.labelX16.Name = "labelX16";
	this.labelX16.Size = new System.Drawing.Size(75, 23);
	this.labelX16.TabIndex = 113;
	this.labelX16.Text = "Enter Sound";
	this.labelX16.TextAlignment = System.Drawing.StringAlignment.Far;
	// 
	// txtWebVisitorSound
	// 
	this.txtWebVisitorSound.Enabled = false;
	this.txtWebVisitorSound.ForeColor = System.Drawing.Color.Black;
	this.txtWebVisitorSound.Location = new System.Drawing.Point(140, 305);
	this.txtWebVisitorSound.Multiline = false;
	this.txtWebVisitorSound.Name = "txtWebVisitorSound";
	this.txtWebVisitorSound.Size = new System.Drawing.Size(157, 20);
	this.txtWebVisitorSound.TabIndex = 110;
	this.txtWebVisitorSound.Text = "";
	// 
	// cboSoundSchemes
	// 
	this.cboSoundSchemes.Enabled = false;
	this.cboSoundSchemes.ForeColor = System.Drawing.Color.Black;
	this.cboSoundSchemes.FormattingEnabled = true;
	this.cboSoundSchemes.Location = new System.Drawing.Point(140, 340);
	this.cboSoundSchemes.MaxDropDownItems = 4;
	this.cboSoundSchemes.Name = "cboSoundSchemes";
	this.cboSoundSchemes.Size = new System.Drawing.Size(157, 21);
	this.cboSoundSchemes.TabIndex = 106;
	this.cboSoundSchemes.SelectedIndexChanged += new System.EventHandler(this.cboSoundSchemes_SelectedIndexChanged);
	this.cboSoundSchemes.MouseEnter += new System.EventHandler(this.cboSoundSchemes_MouseEnter);
	this.cboSoundSchemes.Validated += new System.EventHandler(this.cboSoundSchemes_Validated);
	// 
	// txtOperEnterSound
	// 
	this.txtOperEnterSound.Enabled = false;
	this.txtOperEnterSound.ForeColor = System.Drawing.Color.Black;
	this.txtOperEnterSound.Location = new System.Drawing.Point(141, 133);
	this.txtOperEnterSound.Multiline = false;
	this.txtOperEnterSound.Name = "txtOperEnterSound";
	this.txtOperEnterSound.Size = new System.Drawing.Size(157, 20);
	this.txtOperEnterSound.TabIndex = 82;
	this.txtOperEnterSound.Text = "";
	// 
	// txtCallBackSound
	// 
	this.txtCallBackSound.Enabled = false;
	this.txtCallBackSound.ForeColor = System.Drawing.Color.Black;
	this.txtCallBackSound.Location = new System.Drawing.Point(140, 276);
	this.txtCallBackSound.Multiline = false;
	this.txtCallBackSound.Name = "txtCallBackSound";
	this.txtCallBackSound.Size = new System.Drawing.Size(157, 20);
	this.txtCallBackSound.TabIndex = 101;
	this.txtCallBackSound.Text = "";
	// 
	// txtCallSound
	// 
	this.txtCallSound.Enabled = false;
	this.txtCallSound.ForeColor = System.Drawing.Color.Black;
	this.txtCallSound.Location = new System.Drawing.Point(140, 248);
	this.txtCallSound.Multiline = false;
	this.txtCallSound.Name = "txtCallSound";
	this.txtCallSound.Size = new System.Drawing.Size(156, 20);
	this.txtCallSound.TabIndex = 100;
	this.txtCallSound.Text = "";
	// 
	// txtOperExitSound
	// 
	this.txtOperExitSound.Enabled = false;
	this.txtOperExitSound.ForeColor = System.Drawing.Color.Black;
	this.txtOperExitSound.Location = new System.Drawing.Point(139, 161);
	this.txtOperExitSound.Multiline = false;
	this.txtOperExitSound.Name = "txtOperExitSound";
	this.txtOperExitSound.Size = new System.Drawing.Size(157, 20);
	this.txtOperExitSound.TabIndex = 87;
	this.txtOperExitSound.Text = "";
	// 
	// txtReceiveMessageSound
	// 
	this.txtReceiveMessageSound.Enabled = false;
	this.txtReceiveMessageSound.ForeColor = System.Drawing.Color.Black;
	this.txtReceiveMessageSound.Location = new System.Drawing.Point(139, 190);
	this.txtReceiveMessageSound.Multiline = false;
	this.txtReceiveMessageSound.Name = "txtReceiveMessageSound";
	this.txtReceiveMessageSound.Size = new System.Drawing.Size(156, 20);
	this.txtReceiveMessageSound.TabIndex = 88;
	this.txtReceiveMessageSound.Text = "";
	// 
	// txtSendMessageSound
	// 
	this.txtSendMessageSound.Enabled = false;
	this.txtSendMessageSound.ForeColor = System.Drawing.Color.Black;
	this.txtSendMessageSound.Location = new System.Drawing.Point(139, 219);
	this.txtSendMessageSound.Multiline = false;
	this.txtSendMessageSound.Name = "txtSendMessageSound";
	this.txtSendMessageSound.Size = new System.Drawing.Size(157, 20);
	this.txtSendMessageSound.TabIndex = 89;
	this.txtSendMessageSound.Text = "";
	// 
	// toolTip1
	// 
	this.toolTip1.AutoPopDelay = 5000;
	this.toolTip1.InitialDelay = 1000;
	this.toolTip1.ReshowDelay = 2000;
	this.toolTip1.ShowAlways = true;
	// 
	// chkDisableIconToolTip
	// 
	this.chkDisableIconToolTip.Location = new System.Drawing.Point(15, 354);
	this.chkDisableIconToolTip.Name = "chkDisableIconToolTip";
	this.chkDisableIconToolTip.Size = new System.Drawing.Size(235, 23);
	this.chkDisableIconToolTip.TabIndex = 118;
	this.chkDisableIconToolTip.Text = "Disable icon tool tip notification.";
	this.toolTip1.SetToolTip(this.chkDisableIconToolTip, "When checked the background running message will no longer be displayed.");
	this.chkDisableIconToolTip.Visible = false;
	this.chkDisableIconToolTip.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkDisableIconToolTip_CheckedChangedEx);
	// 
	// ctlSettings_AlertsNotices
	// 
	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	this.BackColor = System.Drawing.Color.Transparent;
	this.Controls.Add(this.explorerFeatureOnDemand);
	this.Controls.Add(this.panelAlertOptions);
	this.Controls.Add(this.panelChatRequestAlert);
	this.Controls.Add(this.panelSoundEvents);
	this.Name = "ctlSettings_AlertsNotices";
	this.Size = new System.Drawing.Size(743, 517);
	this.panelAlertOptions.ResumeLayout(false);
	((System.ComponentModel.ISupportInitialize)(this.UpDownMaxNotificationStack)).EndInit();
	this.panelChatRequestAlert.ResumeLayout(false);
	this.panelChatRequestAlert.PerformLayout();
	((System.ComponentModel.ISupportInitialize)(this.explorerFeatureOnDemand)).EndInit();
	this.panelSoundEvents.ResumeLayout(false);
	this.ResumeLayout(false);

}
#endregion
}
}
