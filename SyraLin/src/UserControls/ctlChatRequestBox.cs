/*
 * Shows one pending chat request as a bordered box and hands the operator's answer to the main
 * window. The constructor fills the labels, mostly through the ChattingUserRequest setter. It then
 * starts a half-second timer whose ticks flash the background and now and then play the callback
 * sound. Accept and Deny both stop that timer before calling the main window's handler with the
 * stored request, and Accept first looks up the request's website among the client's websites. The
 * page link opens only absolute http or https addresses, in a web explorer window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CSAPIOBJRef.APIObjects;

namespace SyraLin.UserControls
{
    /// <summary>
    /// One waiting chat request in the main window's request panel: who asks, what, from which
    /// page, and who it waits for, with Accept and Deny. Until it is answered the box flashes and
    /// rings every few seconds, at most Settings.TotalChatRequestRings times.
    /// </summary>
    public class ctlChatRequestBox : UserControl
    {
        private frmMainhWnd _MainForm;
        private oChatRequest _ChatRequest;
        /// <summary>
        /// Kept so the setter can put the waiting text back when a later update shows the request
        /// as not taken.
        /// </summary>
        private string _WaitingFor;
        private Timer tmrNotify;
        /// <summary>
        /// Counts ticks since the timer started: odd counts paint the box yellow and even ones
        /// white. It is never reset.
        /// </summary>
        private int _Ticks;
        private Label lblTitle;
        private Label lblQuestion;
        private LinkLabel lnkPage;
        private Label lblDetails;
        private Label lblWaiting;
        private Button btnAccept;
        private Button btnDeny;

        /// <summary>
        /// _Title and _Question fall back to the guest's name and first question when empty. _URL
        /// and _Referrer are the visitor's current and referring page, _GuestInfo its details.
        /// </summary>
        public ctlChatRequestBox(frmMainhWnd _frmMainh, oChatRequest _Request, string _Title, string _Question, string _WaitingText, string _URL, string _Referrer, string _GuestInfo)
        {
            InitializeComponent();
            _MainForm = _frmMainh;
            _WaitingFor = _WaitingText;
            // The setter runs before the title and question arguments are applied, so non-empty
            // arguments overwrite the text it builds from the request.
            ChattingUserRequest = _Request;
            if (!string.IsNullOrEmpty(_Title)) lblTitle.Text = _Title;
            if (!string.IsNullOrEmpty(_Question)) lblQuestion.Text = _Question;
            lnkPage.Text = _URL;
            lnkPage.Visible = !string.IsNullOrEmpty(_URL);
            // With referrer "a.com" and details "IE 8" this reads "From: a.com  IE 8"; without a
            // referrer only the details show.
            lblDetails.Text = (string.IsNullOrEmpty(_Referrer) ? "" : "From: " + _Referrer + "  ") + _GuestInfo;
            tmrNotify.Start();
        }

        /// <summary>
        /// The request as last sent by the server; setting it refreshes the box.
        /// </summary>
        public oChatRequest ChattingUserRequest
        {
            get { return _ChatRequest; }
            set
            {
                _ChatRequest = value;
                if (value == null) return;
                lblTitle.Text = (string.IsNullOrEmpty(value.Guest_Username) ? value.Guest_User_IP : value.Guest_Username) +
                    (string.IsNullOrEmpty(value.Guest_Email) ? "" : " <" + value.Guest_Email + ">");
                lblQuestion.Text = value.Inital_Help_Question;
                // All three conditions must hold for the taken text. A moderator ID with status 0,
                // or with no name, still shows the waiting text.
                if (value.Mod_ID > 0 && !string.IsNullOrEmpty(value.Mod_Username) && value.HelpStatus != 0)
                    lblWaiting.Text = "Taken by " + value.Mod_Username;
                else
                    lblWaiting.Text = _WaitingFor;
            }
        }

        public void StopNotifyTimer()
        {
            tmrNotify.Stop();
            // Resets the colour because the timer may stop on a yellow tick.
            BackColor = Color.White;
        }

        private void tmrNotify_Tick(object sender, EventArgs e)
        {
            _Ticks++;
            BackColor = (_Ticks % 2 == 0) ? Color.White : Color.LightYellow;
            // A ring every sixth tick (3 s), the box keeps flashing after the last ring.
            if (_Ticks % 6 == 0 && _Ticks / 6 <= Settings.TotalChatRequestRings && !Settings.disableSounds)
            {
                try
                {
                    SyraLin.Objects.Sounds.Sounds.PlaySound(Settings.strCallBackSound, 0, Convert.ToInt32(SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_FILENAME | SyraLin.Objects.Sounds.Sounds.PlaySoundFlags.SND_ASYNC));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Accepting takes ownership through the main window, with the request's website (an empty
        /// one when it is not in the client's list).
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            // Stopped before the null checks, so the box goes quiet even when nothing can be
            // accepted.
            StopNotifyTimer();
            if (_MainForm == null || _ChatRequest == null) return;
            oWebsite w = new oWebsite();
            if (_MainForm.CS_AGSXMPP_Client != null)
            {
                // Searches by ID and takes the first match; a missing client or no match leaves
                // the empty website.
                foreach (oWebsite web in _MainForm.CS_AGSXMPP_Client.Websites)
                {
                    if (web.ID == _ChatRequest.WebsiteID)
                    {
                        w = web;
                        break;
                    }
                }
            }
            _MainForm.btnAcceptChat_Click(_ChatRequest, w);
        }

        private void btnDeny_Click(object sender, EventArgs e)
        {
            StopNotifyTimer();
            if (_MainForm != null && _ChatRequest != null)
            {
                _MainForm.btnDenyChat_Click(_ChatRequest, EventArgs.Empty);
            }
        }

        private void lnkPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Uri link;
            // Relative addresses and other schemes are ignored, and an error opening the window is
            // swallowed.
            if (Uri.TryCreate(lnkPage.Text, UriKind.Absolute, out link) && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
            {
                try { new frmWebExplorer(link.AbsoluteUri).Show(); } catch { }
            }
        }

        private void InitializeComponent()
        {
            this.tmrNotify = new Timer();
            this.lblTitle = new Label();
            this.lblQuestion = new Label();
            this.lnkPage = new LinkLabel();
            this.lblDetails = new Label();
            this.lblWaiting = new Label();
            this.btnAccept = new Button();
            this.btnDeny = new Button();
            this.SuspendLayout();
            this.tmrNotify.Interval = 500;
            this.tmrNotify.Tick += new EventHandler(this.tmrNotify_Tick);
            this.lblTitle.Font = new Font(this.Font, FontStyle.Bold);
            this.lblTitle.SetBounds(4, 3, 208, 16);
            this.lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTitle.Name = "lblTitle";
            this.lblQuestion.SetBounds(4, 20, 208, 16);
            this.lblQuestion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblQuestion.Name = "lblQuestion";
            this.lnkPage.SetBounds(4, 37, 208, 16);
            this.lnkPage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lnkPage.Name = "lnkPage";
            this.lnkPage.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkPage_LinkClicked);
            this.lblDetails.SetBounds(4, 54, 208, 16);
            this.lblDetails.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblDetails.ForeColor = Color.DimGray;
            this.lblDetails.Name = "lblDetails";
            this.lblWaiting.SetBounds(4, 71, 150, 16);
            this.lblWaiting.ForeColor = Color.DarkRed;
            this.lblWaiting.Name = "lblWaiting";
            this.btnAccept.SetBounds(216, 8, 74, 24);
            this.btnAccept.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAccept.Image = global::SyraLin.Properties.Resources.liveChatIncoming_Yes;
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Text = "Accept";
            this.btnAccept.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnAccept.Click += new EventHandler(this.btnAccept_Click);
            this.btnDeny.SetBounds(216, 38, 74, 24);
            this.btnDeny.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDeny.Image = global::SyraLin.Properties.Resources.liveChatIncoming_No;
            this.btnDeny.Name = "btnDeny";
            this.btnDeny.Text = "Deny";
            this.btnDeny.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnDeny.Click += new EventHandler(this.btnDeny_Click);
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.AddRange(new Control[] { this.lblTitle, this.lblQuestion, this.lnkPage, this.lblDetails, this.lblWaiting, this.btnAccept, this.btnDeny });
            this.Name = "ctlChatRequestBox";
            this.Size = new Size(296, 92);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                tmrNotify.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
