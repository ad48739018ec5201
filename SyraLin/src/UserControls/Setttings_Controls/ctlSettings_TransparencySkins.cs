/*
 * Lets the operator set three window opacities and a window style, writing each change to Settings
 * as it is made. NewTrackBar builds each slider on a scale up to 100 with its own minimum.
 * LoadSettings fills the sliders from Settings, clamped to range, while Skip holds back the
 * value-changed handler. One handler serves all three sliders and tells them apart by sender; main
 * and conversation changes are also pushed to the main form at once. The style combo lists Skins
 * in order, so its index maps straight back to the array.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Crownwood.DotNetMagic.Common;

namespace SyraLin.UserControls.Setttings_Controls
{
    /// <summary>
    /// Look and feel options: how see-through the main window, the conversation windows and the
    /// notification windows are while they are not in use, and the visual style of the windows.
    /// Opacities are percentages on the sliders and fractions (0.2 to 1) in Settings, except the
    /// notification one, which Settings keeps as a percentage.
    /// </summary>
    public class ctlSettings_TransparencySkins : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX lblMainOpacity;
        private DevComponents.DotNetBar.LabelX lblConversationsOpacity;
        private DevComponents.DotNetBar.LabelX lblNotificationOpacity;
        private DevComponents.DotNetBar.LabelX lblSkin;
        private System.Windows.Forms.TrackBar trackMainOpacity;
        private System.Windows.Forms.TrackBar trackConversationsOpacity;
        private System.Windows.Forms.TrackBar trackNotificationOpacity;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSkins;

        private frmMainhWnd MainForm;

        // True while LoadSettings fills the controls, so the handlers do not write back.
        private bool Skip;

        /// <summary>The styles offered, in the order of the combo box.</summary>
        private static readonly VisualStyle[] Skins = new VisualStyle[] {
            VisualStyle.Office2007Black, VisualStyle.Office2007Blue, VisualStyle.Office2007Silver,
            VisualStyle.Office2003, VisualStyle.IDE2005, VisualStyle.Plain };

        public ctlSettings_TransparencySkins(frmMainhWnd _MainForm)
        {
            // Set before InitializeComponent so the values assigned in LoadSettings do not write
            // back to Settings.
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

        /// <summary>
        /// Every slider runs from its minimum to 100, moves in steps of 5 with ticks every 10, and
        /// starts at 100 until LoadSettings sets it.
        /// </summary>
        private TrackBar NewTrackBar(string name, int top, int minimum)
        {
            TrackBar bar = new TrackBar();
            bar.Name = name;
            bar.Location = new Point(200, top);
            bar.Size = new Size(300, 45);
            bar.Minimum = minimum;
            bar.Maximum = 100;
            bar.TickFrequency = 10;
            bar.SmallChange = 5;
            bar.LargeChange = 10;
            bar.Value = 100;
            return bar;
        }

        private DevComponents.DotNetBar.LabelX NewLabel(string name, int top, string text)
        {
            DevComponents.DotNetBar.LabelX label = new DevComponents.DotNetBar.LabelX();
            label.Name = name;
            label.Location = new Point(24, top);
            label.Size = new Size(170, 23);
            label.Text = text;
            return label;
        }

        private void InitializeComponent()
        {
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.lblMainOpacity = NewLabel("lblMainOpacity", 50, "Main window");
            this.lblConversationsOpacity = NewLabel("lblConversationsOpacity", 100, "Conversation windows");
            this.lblNotificationOpacity = NewLabel("lblNotificationOpacity", 150, "Notification windows");
            this.lblSkin = NewLabel("lblSkin", 210, "Window style");
            this.trackMainOpacity = NewTrackBar("trackMainOpacity", 45, 20);
            this.trackConversationsOpacity = NewTrackBar("trackConversationsOpacity", 95, 20);
            this.trackNotificationOpacity = NewTrackBar("trackNotificationOpacity", 145, 10);
            this.cmbSkins = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.SuspendLayout();
            // 
            // labelX5
            // 
            this.labelX5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelX5.Location = new System.Drawing.Point(12, 10);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(482, 23);
            this.labelX5.Text = "Manage Look && Feel Options";
            this.trackMainOpacity.ValueChanged += new System.EventHandler(this.trackOpacity_ValueChanged);
            this.trackConversationsOpacity.ValueChanged += new System.EventHandler(this.trackOpacity_ValueChanged);
            this.trackNotificationOpacity.ValueChanged += new System.EventHandler(this.trackOpacity_ValueChanged);
            // 
            // cmbSkins
            // 
            this.cmbSkins.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSkins.Location = new System.Drawing.Point(206, 210);
            this.cmbSkins.Name = "cmbSkins";
            this.cmbSkins.Size = new System.Drawing.Size(200, 21);
            this.cmbSkins.SelectionChangeCommitted += new System.EventHandler(this.cmbSkins_SelectionChangeCommitted);
            // 
            // ctlSettings_TransparencySkins
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.lblMainOpacity);
            this.Controls.Add(this.trackMainOpacity);
            this.Controls.Add(this.lblConversationsOpacity);
            this.Controls.Add(this.trackConversationsOpacity);
            this.Controls.Add(this.lblNotificationOpacity);
            this.Controls.Add(this.trackNotificationOpacity);
            this.Controls.Add(this.lblSkin);
            this.Controls.Add(this.cmbSkins);
            this.Name = "ctlSettings_TransparencySkins";
            this.Size = new System.Drawing.Size(743, 517);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Keeps a loaded value inside the slider's range, since assigning an out-of-range Value to
        /// a TrackBar throws.
        /// </summary>
        private static int Clamp(TrackBar bar, int value)
        {
            return Math.Max(bar.Minimum, Math.Min(bar.Maximum, value));
        }

        private void LoadSettings()
        {
            // The fraction is scaled and truncated: 0.555 gives 55, and 0.15 gives 15, which is
            // clamped up to 20.
            trackMainOpacity.Value = Clamp(trackMainOpacity, (int)(Settings.decMainOpacity * 100));
            trackConversationsOpacity.Value = Clamp(trackConversationsOpacity, (int)(Settings.decConversationsOpacity * 100));
            trackNotificationOpacity.Value = Clamp(trackNotificationOpacity, Settings.intOpacity);

            foreach (VisualStyle skin in Skins)
                cmbSkins.Items.Add(skin.ToString());
            // A style not in Skins selects the first entry, but Settings keeps its old value until
            // the user picks one.
            int index = Array.IndexOf(Skins, Settings._FormStyle);
            // SelectionChangeCommitted is raised only by a user's choice, not by setting
            // SelectedIndex here, so loading does not write the style back.
            cmbSkins.SelectedIndex = index < 0 ? 0 : index;
        }

        private void trackOpacity_ValueChanged(object sender, EventArgs e)
        {
            if (Skip) return;

            // Each slider has its own setting; the last branch is the notification slider.
            if (sender == trackMainOpacity)
            {
                // Percent becomes a fraction, so 55 gives 0.55.
                Settings.decMainOpacity = trackMainOpacity.Value / 100m;
                // The main form applies its opacity only while it is not the active window.
                if (MainForm != null) MainForm.SetMainOpacity();
            }
            else if (sender == trackConversationsOpacity)
            {
                Settings.decConversationsOpacity = trackConversationsOpacity.Value / 100m;
                // Both main form calls are skipped when no main form was given; the setting is
                // still stored.
                if (MainForm != null) MainForm.SetChatWindowOpacity();
            }
            else
            {
                // Read by each new notification window as it opens.
                Settings.intOpacity = trackNotificationOpacity.Value;
            }
        }

        private void cmbSkins_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Items were added in the same order as Skins, so the index picks the matching style;
            // only Settings changes here.
            if (cmbSkins.SelectedIndex < 0) return;
            Settings._FormStyle = Skins[cmbSkins.SelectedIndex];
        }
    }
}
