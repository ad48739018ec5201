/*
 * Shows and edits the auto-away setting and its idle minutes. The constructor loads values from
 * Settings with Skip set, so the change events raised while loading write nothing back. After
 * that, each change is written to Settings at once, and toggling the check box also starts or
 * stops the main form's idle timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace SyraLin.UserControls.Setttings_Controls
{
    /// <summary>
    /// Status options: whether the console turns Away by itself when the operator is idle, and after
    /// how many minutes. The main form's idle timer reads Settings.minutesForAutoAway on every tick.
    /// </summary>
    public class ctlSettings_StatusMgmt : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkAutoAway;
        private System.Windows.Forms.NumericUpDown numAutoAwayMinutes;
        private DevComponents.DotNetBar.LabelX lblMinutes;

        private frmMainhWnd MainForm;

        // True while LoadSettings fills the controls, so the handlers do not write back.
        private bool Skip;

        public ctlSettings_StatusMgmt(frmMainhWnd _MainForm)
        {
            // Set before InitializeComponent so no change event from building or loading the
            // controls reaches Settings.
            Skip = true;
            InitializeComponent();
            MainForm = _MainForm;
            LoadSettings();
            Skip = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.chkAutoAway = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.numAutoAwayMinutes = new System.Windows.Forms.NumericUpDown();
            this.lblMinutes = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.numAutoAwayMinutes)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX5
            // 
            this.labelX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelX5.Location = new System.Drawing.Point(12, 10);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(482, 23);
            this.labelX5.Text = "Manage Status Options";
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(12, 40);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(600, 36);
            this.labelX1.Text = "Your status changes to Away while you are away from the computer and back to Available when you return.";
            this.labelX1.WordWrap = true;
            // 
            // chkAutoAway
            // 
            this.chkAutoAway.Location = new System.Drawing.Point(24, 86);
            this.chkAutoAway.Name = "chkAutoAway";
            this.chkAutoAway.Size = new System.Drawing.Size(230, 23);
            this.chkAutoAway.TabIndex = 0;
            this.chkAutoAway.Text = "Show me as Away when I am idle for";
            this.chkAutoAway.CheckedChangedEx += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.chkAutoAway_CheckedChangedEx);
            // 
            // numAutoAwayMinutes
            // 
            this.numAutoAwayMinutes.Location = new System.Drawing.Point(258, 87);
            this.numAutoAwayMinutes.Minimum = new decimal(1);
            this.numAutoAwayMinutes.Maximum = new decimal(240);
            this.numAutoAwayMinutes.Name = "numAutoAwayMinutes";
            this.numAutoAwayMinutes.Size = new System.Drawing.Size(55, 20);
            this.numAutoAwayMinutes.TabIndex = 1;
            this.numAutoAwayMinutes.Value = new decimal(10);
            this.numAutoAwayMinutes.ValueChanged += new System.EventHandler(this.numAutoAwayMinutes_ValueChanged);
            // 
            // lblMinutes
            // 
            this.lblMinutes.Location = new System.Drawing.Point(318, 86);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(60, 23);
            this.lblMinutes.Text = "minutes";
            // 
            // ctlSettings_StatusMgmt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.chkAutoAway);
            this.Controls.Add(this.numAutoAwayMinutes);
            this.Controls.Add(this.lblMinutes);
            this.Name = "ctlSettings_StatusMgmt";
            this.Size = new System.Drawing.Size(743, 517);
            ((System.ComponentModel.ISupportInitialize)(this.numAutoAwayMinutes)).EndInit();
            this.ResumeLayout(false);
        }

        private void LoadSettings()
        {
            // The minutes box below keeps values within 1 to 240, so a stored 0 shows as 1 and a
            // stored 300 shows as 240.
            chkAutoAway.Checked = Settings.boolAutoAway;
            // A stored value outside the box's range is shown clamped and stored only when changed.
            numAutoAwayMinutes.Value = Math.Max(numAutoAwayMinutes.Minimum, Math.Min(numAutoAwayMinutes.Maximum, Settings.minutesForAutoAway));
            // The minutes can be edited only while auto away is on.
            numAutoAwayMinutes.Enabled = chkAutoAway.Checked;
        }

        private void chkAutoAway_CheckedChangedEx(object sender, DevComponents.DotNetBar.Controls.CheckBoxXChangeEventArgs e)
        {
            // Runs even while Skip is set, so the minutes box follows the check box in every case.
            numAutoAwayMinutes.Enabled = chkAutoAway.Checked;
            if (Skip) return;

            Settings.boolAutoAway = chkAutoAway.Checked;
            // The main form's idle timer only runs while auto away is on.
            try
            {
                // Any exception from starting or stopping the timer is ignored; the setting has
                // already been saved.
                if (MainForm != null)
                {
                    if (Settings.boolAutoAway)
                        MainForm.LoadAutoAwayTimer();
                    else
                        MainForm.StopAutoAwayTimer();
                }
            }
            catch { }
        }

        private void numAutoAwayMinutes_ValueChanged(object sender, EventArgs e)
        {
            if (Skip) return;
            // The box shows no decimals, so the cast loses nothing, and the value always lies
            // within 1 to 240.
            Settings.minutesForAutoAway = (int)numAutoAwayMinutes.Value;
        }
    }
}
