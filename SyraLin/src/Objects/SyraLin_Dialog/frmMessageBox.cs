/*
 * Shows a small owned dialog next to the main window. It tells the user the application is going
 * into background mode and lets them choose whether to see the message again. Its title, icon and
 * text are branded by affiliate ID. The constructor builds the controls and then applies the
 * branding. Load needs mainRef to be set already; it attaches the dialog to the main window and
 * places it just below or above that window. OK hides the main window, while Cancel or closing
 * shows it again. Each path clears the main window's messageBoxShown flag when mainRef is still
 * set, and then drops mainRef so a later close does nothing to it.
 */
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyraLin.Objects.SyraLin_Dialog
{
    public class frmMessageBox : DotNetMagicForm
    {
        /// <summary>
        /// Must be assigned before the form is shown, because Load reads it without a null check.
        /// The button handlers and HideMain set it to null so that FormClosing leaves the main
        /// window alone afterwards.
        /// </summary>
        public frmMainhWnd mainRef;

        /// <summary>
        /// Set to true only when OK is pressed while the show-again box is unchecked.
        /// </summary>
        private bool bOkayDontShow;

        private Rectangle WorkAreaRectangle;

        /// <summary>
        /// The branding fields start empty, so an affiliate branch that does not set a URL leaves
        /// that URL empty.
        /// </summary>
        private string _CompanyURL = "";

        private string _CompanyManualURL = "";

        private string _ShortCompanyText = "";

        private string _LongCompanyText = "";

        private Icon _CompanyIcon;

        private IContainer components;

        private Panel panelMessageBox;

        private CheckBox chkMessageBoxShowAgain;

        private Label label1;
        
        private Button btnOK;

        private Button btnCancel;

        public frmMessageBox()
        {
            // Must run before HandlePrivateLabeling, which reads and rewrites label1.Text.
            InitializeComponent();
            HandlePrivateLabeling();
            
        }


        private void frmMessageBox_Load(object sender, EventArgs e)
        {
            // Owning the dialog keeps it above the main window. The main window is restored from
            // minimized only if it is visible, so that the offsets below are computed from a real
            // on-screen position.
            base.Owner = mainRef;
            if (mainRef.Visible && mainRef.WindowState == FormWindowState.Minimized)
            {
                mainRef.WindowState = FormWindowState.Normal;
            }

            // Returns the working area of the display that contains the rectangle currently held
            // in the field.
            WorkAreaRectangle = Screen.GetWorkingArea(WorkAreaRectangle);
            // The dialog's X always follows the main window's X.
            int num;
            Point location = mainRef.Location;
            if (location.X > WorkAreaRectangle.Width - mainRef.Width -10)
            {
                Point location2 = mainRef.Location;
                num = location2.X;
            }
            else
            {
                Point location3 = mainRef.Location;
                num = location3.X;
            }
            Point location4 = mainRef.Location;
            // Y is chosen by how close the main window is to the bottom of the working area. For a
            // working-area height of 1040: Y 1000 is above 950, so the dialog goes to 900; Y 920
            // is above 890 only, so it goes to 900; Y 500 is in neither band, so it goes to 548.
            if (location4.Y > WorkAreaRectangle.Height - 150)
            {
                Point location5 = mainRef.Location;
                if (location5.Y > WorkAreaRectangle.Height - 90)
                {
                    base.Location = new Point(num, mainRef.Location.Y - 100);
                }
                else
                {
                    base.Location = new Point(num, mainRef.Location.Y - 20);
                }
                return;
            }
            Point location6 = mainRef.Location;
            if (location6.X > WorkAreaRectangle.Width - mainRef.Width - 10)
            {
                base.Location = new Point(num, mainRef.Location.Y + 48);
            }
            else
            {
                base.Location = new Point(num, mainRef.Location.Y + 48);
            }
        }

        private void frmMessageBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            _ = bOkayDontShow;
            // Runs on every close. After OK, Cancel or HideMain, mainRef is already null, so the
            // main window is not shown again.
            btnClose_Click();
        }

        private void chkMessageBoxShowAgain_Click(object sender, EventArgs e)
        {
            _ = ((CheckBox)sender).Checked;
        }

        private void btnClose_Click()
        {
            if (mainRef != null)
            {
                mainRef.Show();
                mainRef.messageBoxShown = false;
                mainRef = null;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (mainRef != null)
            {
                // mainRef is nulled before Close so that the FormClosing handler does not show the
                // window that was just hidden.
                mainRef.Hide();
                mainRef.messageBoxShown = false;
                if (!chkMessageBoxShowAgain.Checked)
                {
                    bOkayDontShow = true;
                }
                // Refreshes the main window's notify-menu text while the hide setting is on.
                if (Settings.boolHideSyraLin)
                {
                    mainRef.setMnuNotifyShowMeText();
                }
                mainRef = null;
            }
            Close();
            Dispose(disposing: true);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (mainRef != null)
            {
                mainRef.Show();
                mainRef.messageBoxShown = false;
                mainRef = null;
            }
            Close();
            Dispose(disposing: true);
        }

        /// <summary>
        /// Hides the main window and clears mainRef, so that closing this dialog later does not
        /// bring the window back.
        /// </summary>
        public void HideMain()
        {
            if (mainRef != null)
            {
                mainRef.messageBoxShown = false;
                mainRef.Hide();
                mainRef = null;
            }
        }

        private void HandlePrivateLabeling()
        {
            string privateAffilaiteID = Settings.PrivateAffilaiteID;
            // A null or unknown ID falls to the default branding. Only one branch also changes the
            // visual style.
            switch (privateAffilaiteID)
            {
            case "ALRARIACHAT":
                _ShortCompanyText = "Fabrikam Chat";
                _LongCompanyText = "Fabrikam Chat";
                _CompanyManualURL = "http://www.syralin.example/fabrikam/";
                _CompanyURL = "http://www.fabrikam.example";
                _CompanyIcon = Properties.Resources.garvevel;
                break;
            case "CS-BBBF74":
                _ShortCompanyText = "Contoso Messenger";
                _LongCompanyText = "Contoso Linguistics, LLC";
                _CompanyManualURL = "http://www.contoso.example";
                _CompanyURL = "http://www.contoso.example";
                _CompanyIcon = Properties.Resources.eldeliaLogo;
                break;
            case "CS-CRFL":
                Style = VisualStyle.IDE2005;
                _ShortCompanyText = "Tailspin Messenger ";
                _LongCompanyText = "Tailspin Commerce";
                _CompanyURL = "http://www.tailspin.example";
                _CompanyManualURL = "http://www.syralin.example/manual/";
                _CompanyIcon = Properties.Resources.cre;
                break;
            case "CS-EB26C0":
                _ShortCompanyText = "Litware Messenger";
                _LongCompanyText = "Litware";
                _CompanyIcon = Properties.Resources._talleRa;
                break;
            case "CS-DD81D6":
                _ShortCompanyText = "Adatum Messenger";
                _LongCompanyText = "Adatum Hosting";
                _CompanyManualURL = "http://www.syralin.example/manual/";
                _CompanyURL = "http://www.adatum.example/";
                _CompanyIcon = Properties.Resources.solvabexIconV2;
                break;
            default:
                _ShortCompanyText = "SyraLin";
                _LongCompanyText = "SyraLin Technologies, Inc.";
                _CompanyURL = "http://www.syralin.example";
                _CompanyManualURL = "http://www.syralin.example/manual/";
                _CompanyIcon = Properties.Resources.ico_syralin;
                break;
            }
            // The form's icon and title come from whichever branch ran.
            base.Icon = _CompanyIcon;
            Text = _ShortCompanyText;
            // Only the word "SyraLin" in the designer text is swapped, so the label text must
            // keep that exact spelling.
            label1.Text = label1.Text.Replace("SyraLin", _ShortCompanyText);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container when disposing explicitly, then lets the base form
            // release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form's BackColor is also its TransparencyKey, so only the white panel that fills the
        /// client area is visible. The show-again box starts checked, which means OK leaves
        /// bOkayDontShow false unless the user unchecks it. StartPosition is overridden by Load,
        /// which sets Location directly.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(frmMessageBox));
            this.panelMessageBox = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkMessageBoxShowAgain = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelMessageBox.SuspendLayout();
            base.SuspendLayout();
            this.panelMessageBox.BackColor = System.Drawing.Color.White;
            this.panelMessageBox.Controls.Add(this.btnOK);
            this.panelMessageBox.Controls.Add(this.btnCancel);
            this.panelMessageBox.Controls.Add(this.chkMessageBoxShowAgain);
            this.panelMessageBox.Controls.Add(this.label1);
            this.panelMessageBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMessageBox.Location = new System.Drawing.Point(0, 0);
            this.panelMessageBox.Name = "panelMessageBox";
            this.panelMessageBox.Size = new System.Drawing.Size(237, 163);
            this.panelMessageBox.TabIndex = 58;
            this.btnOK.Font = new System.Drawing.Font("Arial", 8.25f);
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.Location = new System.Drawing.Point(37, 98);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 71;
            this.btnOK.Text = "Ok";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(btnOK_Click);
            this.btnCancel.Font = new System.Drawing.Font("Arial", 8.25f);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(123, 98);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 70;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(btnCancel_Click);
            this.chkMessageBoxShowAgain.AutoSize = true;
            this.chkMessageBoxShowAgain.Checked = true;
            this.chkMessageBoxShowAgain.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMessageBoxShowAgain.Font = new System.Drawing.Font("Arial", 7.55f);
            this.chkMessageBoxShowAgain.ForeColor = System.Drawing.Color.Black;
            this.chkMessageBoxShowAgain.Location = new System.Drawing.Point(37, 127);
            this.chkMessageBoxShowAgain.Name = "chkMessageBoxShowAgain";
            this.chkMessageBoxShowAgain.Size = new System.Drawing.Size(151, 18);
            this.chkMessageBoxShowAgain.TabIndex = 69;
            this.chkMessageBoxShowAgain.Text = "Show this message again";
            this.chkMessageBoxShowAgain.UseVisualStyleBackColor = true;
            this.chkMessageBoxShowAgain.Click += new System.EventHandler(chkMessageBoxShowAgain_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(11, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(214, 65);
            this.label1.TabIndex = 65;
            this.label1.Text = "SyraLin will now go into background mode\r\nso that you can remain online and keep\r\nworking.  If you wish to completely close \r\nSyraLin, right click on te taskbar icon \r\nand choose exit.";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 0, 228);
            base.ClientSize = new System.Drawing.Size(237, 163);
            base.Controls.Add(this.panelMessageBox);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmMessageBox";
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2007Silver;
            this.Text = "SyraLin";
            base.TransparencyKey = System.Drawing.Color.FromArgb(255, 0, 228);
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmMessageBox_FormClosing);
            base.Load += new System.EventHandler(frmMessageBox_Load);
            this.panelMessageBox.ResumeLayout(false);
            this.panelMessageBox.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
