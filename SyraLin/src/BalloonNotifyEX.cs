/*
 * Shows a borderless pop-up balloon for a chat request or a browsing visitor near the bottom-right
 * of the primary or second monitor, and moves it with a 100 ms WinForms timer that drives the
 * state machine held in task_state. The constructor fills in the texts, buttons and branding icon
 * and places the form at the bottom edge of the work area. Shown starts the timer. Each tick sets
 * Top from frmMain.Notification, the list shared by the balloons, then advances the state or hands
 * a queued balloon back to that list. Hovering stops the timer and leaving restarts it.
 * StopNotifyTimer marks the balloon closed before calling Close, so FormClosed does not remove it
 * from the list a second time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CSAPIOBJRef.APIObjects;

namespace SyraLin
{
    public partial class BalloonNotifyEX : Form
    {
        /// <summary>
        /// Work area of the monitor chosen in the constructor; its Height is the threshold in the
        /// tick past which the balloon counts as gone and is closed.
        /// </summary>
        private System.Drawing.Rectangle working_area = System.Drawing.Rectangle.Empty;
        /// <summary>
        /// Movement states read by timer_notification_Tick: raising until the balloon meets the one
        /// below it, stacked while it waits, closing while it slides away at 100 ms steps, closed
        /// to stop, and queued to hand the balloon to ShowQueued on every tick. Queued is only set
        /// from outside, through TaskNotifyState.
        /// </summary>
        public enum TaskState
        {
            raising = 1,
            closing = 2,
            stacked = 3,
            closed = 4,
            queued = 5
        }

        /// <summary>
        /// Only chat_request and browsing_user get text and buttons in SetVisibleControls; the
        /// other values leave the designer defaults, with empty labels and all three action buttons
        /// hidden.
        /// </summary>
        public enum NotificationType
        {
            chat_request = 1,
            browsing_user = 2,
            chat_message = 3,
            other = 4
        }

        /// <summary>
        /// Created on Shown by StartNotifyTimer and set back to null in FormClosed. The null checks
        /// throughout use it as the sign that the balloon is live.
        /// </summary>
        private System.Windows.Forms.Timer timer_notification = null;
        private frmMainhWnd frmMain = null;
        /// <summary>
        /// Opaque item passed to the main form's handlers. For chat_request, btnAccept_Click casts
        /// it to oChatRequest, so it must be one.
        /// </summary>
        private object ObjItem = null;

        private TaskState task_state = TaskState.raising;
        public TaskState TaskNotifyState
        {
            get { return task_state; }
            set { task_state = value; }
        }

        private NotificationType type_notify = NotificationType.other;
        public NotificationType NotifyType
        {
            get { return type_notify; }
            set { type_notify = value; }
        }

        private string message = "";
        private int cs_user_id = -1;

        /// <summary>
        /// InitializeComponent must run first because HookEvents, SetVisibleControls and
        /// HandlePrivateLabeling all touch the designer controls it creates.
        /// </summary>
        public BalloonNotifyEX(string Title, string BodyText, System.Drawing.Image BackgroundImage, frmMainhWnd _frmConsole, NotificationType _type, object _ObjItem, object _param)
        {
            this.type_notify = _type;
            this.frmMain = _frmConsole;
            this.ObjItem = _ObjItem;
            InitializeComponent();
            HookEvents();
            SetVisibleControls(Title, BodyText, BackgroundImage, _param);
            HandlePrivateLabeling();

            //convert the int selection of opacity from the selection to
            //percentage
            if (Settings.intOpacity == 100)
                Opacity = 1;
            else
                Opacity = Convert.ToDouble("0." + Settings.intOpacity.ToString(), System.Globalization.CultureInfo.InvariantCulture);

            // The second monitor is used only when the setting is on and more than one screen
            // exists, so a missing second screen falls back to the first.
            bool useSecondMonitor = Settings.boolShowOnSecondMonitor && Screen.AllScreens.Length > 1;

            //handle the notification onto the correct monitor
            if (!useSecondMonitor)
                working_area = Screen.AllScreens[0].WorkingArea;
            else
                working_area = Screen.AllScreens[1].WorkingArea;

            //set the spot where the notification will show
            if (!useSecondMonitor)
                this.Left = working_area.Width - this.Width;
            else
                this.Left = Screen.AllScreens[0].WorkingArea.Width + Screen.AllScreens[1].WorkingArea.Width - this.Width;

            //set the notification at the very bottom of the
            //selected monitor
            this.Top = working_area.Height;
            //SWP_NOACTIVATE | SWP_SHOWWINDOW
            Program.SetWindowPos(this.Handle, 0, this.Left, this.Top, this.Width, this.Height, 0x0010 | 0x0040);
        }

        /// <summary>
        /// Types other than the two handled cases fall through without touching any control.
        /// </summary>
        private void SetVisibleControls(string Title, string BodyText, System.Drawing.Image BackgroundImage, object _param)
        {
            switch (type_notify)
            {
                case NotificationType.chat_request:
                    //default visible properties
                    this.lblBodyText.Text = BodyText;
                    this.lblTitle.Text = Title;
                    this.BackgroundImage = BackgroundImage;
                    this.btnIgnore.Visible = true;
                    this.btnAccept.Visible = true;
                    this.btnStartChat.Visible = false;
                    break;
                case NotificationType.browsing_user:
                    // A non-null _param must convert to int, or Convert.ToInt32 throws; for
                    // example, a boxed 42 or the string "42" gives 42.
                    if (_param != null)
                        cs_user_id = Convert.ToInt32(_param);
                    this.lblBodyText.Text = BodyText;
                    this.lblTitle.Text = Title;
                    this.BackgroundImage = BackgroundImage;
                    this.btnStartChat.Visible = true;
                    this.btnIgnore.Visible = false;
                    this.btnAccept.Visible = false;
                    break;

            }
        }

        private void ctrlNotification_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The timer starts only once the form is on screen, so ticks never move a form that has
        /// not been shown.
        /// </summary>
        private void TaskNotification_Shown(object sender, EventArgs e)
        {
            StartNotifyTimer();
        }

        private void TaskNotification_Disposed(object sender, EventArgs e) { timer_notification?.Dispose(); }

        /// <summary>
        /// A balloon closed other than by StopNotifyTimer leaves the list here. Clearing frmMain makes
        /// the click handlers return early if they fire after closing.
        /// </summary>
        private void TaskNotification_FormClosed(object sender, FormClosedEventArgs e)
        {
            UnhookEvents();
            if (task_state != TaskState.closed)
                frmMain?.Notification.Remove(this);
            frmMain = null;
            timer_notification?.Dispose();
            timer_notification = null;
            ObjItem = null;
        }

        /// <summary>
        /// Closes through StopNotifyTimer, so the balloon leaves the shared list and its state
        /// becomes closed.
        /// </summary>
        public void CloseNotification()
        {
            StopNotifyTimer();
        }

        /// <summary>
        /// The null guard makes repeated calls harmless. The 100 ms interval is the step used while
        /// raising and closing, until PauseNotification swaps in the delay.
        /// </summary>
        public void StartNotifyTimer()
        {
            if (timer_notification == null)
            {
                timer_notification = new System.Windows.Forms.Timer();
                timer_notification.Tick += new System.EventHandler(this.timer_notification_Tick);
                timer_notification.Interval = 100;
                timer_notification.Enabled = true;
                timer_notification.Start();
            }
        }

        /// <summary>
        /// task_state is set to closed before Close, because FormClosed skips its own Remove when
        /// the state is closed. Close then raises FormClosed, which nulls timer_notification, so
        /// the tick handler does not restart the disposed timer. When the timer is already null,
        /// only Close runs.
        /// </summary>
        public void StopNotifyTimer()
        {
            if (timer_notification != null)
            {
                timer_notification.Enabled = false;
                timer_notification.Stop();
                timer_notification.Tick -= new System.EventHandler(this.timer_notification_Tick);
                timer_notification.Dispose();
                frmMain.Notification.Remove(this);
                this.task_state = TaskState.closed;
            }
            this.Close();
        }

        /// <summary>
        /// Switches the balloon to stacked and restarts the timer with a long delay, so the next
        /// tick comes only after that wait. With an intDelayDuration of 5000, a chat request waits
        /// 10000 ms and other types wait 5000 ms. This does nothing before the timer exists.
        /// </summary>
        public void PauseNotification()
        {
            if (timer_notification != null)
            {
                this.task_state = TaskState.stacked;
                timer_notification.Enabled = false;
                timer_notification.Stop();
                switch (type_notify)
                {
                    case NotificationType.chat_request:
                        // Chat requests stay on screen twice as long as other notifications.
                        timer_notification.Interval = Settings.intDelayDuration * 2;
                        break;
                    case NotificationType.browsing_user:
                        timer_notification.Interval = Settings.intDelayDuration;
                        break;
                    default:
                        timer_notification.Interval = Settings.intDelayDuration;
                        break;
                }
                timer_notification.Enabled = true;
                timer_notification.Start();
            }
        }

        /// <summary>
        /// Every child control forwards its mouse events to the same enter and leave handlers, so
        /// moving the pointer from the form onto a label or button keeps the timer stopped.
        /// MouseMove is routed to the enter handler as well, so a pointer resting inside the form
        /// keeps it stopped.
        /// </summary>
        private void HookEvents()
        {
            this.Disposed += new EventHandler(this.TaskNotification_Disposed);
            this.Shown += new EventHandler(this.TaskNotification_Shown);
            this.MouseEnter += new EventHandler(this.TaskNotification_MouseEnter);
            this.FormClosed += new FormClosedEventHandler(this.TaskNotification_FormClosed);
            this.MouseLeave += new EventHandler(this.TaskNotification_MouseLeave);
            this.MouseMove += new MouseEventHandler(this.TaskNotification_MouseEnter);
            this.MouseHover += new EventHandler(this.TaskNotification_MouseEnter);
            this.btnIgnore.MouseLeave += new EventHandler(this.TaskNotification_MouseLeave);
            this.btnIgnore.Click += new EventHandler(this.btnIgnore_Click);
            this.btnIgnore.MouseHover += new EventHandler(this.TaskNotification_MouseEnter);
            this.btnIgnore.MouseEnter += new EventHandler(this.TaskNotification_MouseEnter);
            this.btnAccept.MouseLeave += new EventHandler(this.TaskNotification_MouseLeave);
            this.btnAccept.Click += new EventHandler(this.btnAccept_Click);
            this.btnAccept.MouseHover += new EventHandler(this.TaskNotification_MouseEnter);
            this.btnAccept.MouseEnter += new EventHandler(this.TaskNotification_MouseEnter);
            this.btnClose.MouseLeave += new EventHandler(this.TaskNotification_MouseLeave);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnClose.MouseHover += new EventHandler(this.TaskNotification_MouseEnter);
            this.btnClose.MouseEnter += new EventHandler(this.TaskNotification_MouseEnter);
            this.btnStartChat.Click += new EventHandler(this.btnStartChat_Click);
            this.btnStartChat.MouseLeave += new EventHandler(this.TaskNotification_MouseLeave);
            this.btnStartChat.MouseHover += new EventHandler(this.TaskNotification_MouseEnter);
            this.btnStartChat.MouseEnter += new EventHandler(this.TaskNotification_MouseEnter);
            this.picIcon.MouseLeave += new System.EventHandler(this.TaskNotification_MouseLeave);
            this.picIcon.MouseHover += new System.EventHandler(this.TaskNotification_MouseEnter);
            this.picIcon.MouseEnter += new System.EventHandler(this.TaskNotification_MouseEnter);
            this.lblBodyText.MouseLeave += new System.EventHandler(this.TaskNotification_MouseLeave);
            this.lblBodyText.MouseHover += new System.EventHandler(this.TaskNotification_MouseEnter);
            this.lblBodyText.MouseEnter += new System.EventHandler(this.TaskNotification_MouseEnter);
            this.lblTitle.MouseLeave += new System.EventHandler(this.TaskNotification_MouseLeave);
            this.lblTitle.MouseHover += new System.EventHandler(this.TaskNotification_MouseEnter);
            this.lblTitle.MouseEnter += new System.EventHandler(this.TaskNotification_MouseEnter);
        }

        /// <summary>
        /// Runs from FormClosed, so after closing, a late mouse or click event does not reach the
        /// timer or the main form.
        /// </summary>
        private void UnhookEvents()
        {
            this.Disposed -= new EventHandler(this.TaskNotification_Disposed);
            this.Shown -= new EventHandler(this.TaskNotification_Shown);
            this.MouseEnter -= new EventHandler(this.TaskNotification_MouseEnter);
            this.FormClosed -= new FormClosedEventHandler(this.TaskNotification_FormClosed);
            this.MouseLeave -= new EventHandler(this.TaskNotification_MouseLeave);
            this.MouseMove -= new MouseEventHandler(this.TaskNotification_MouseEnter);
            this.MouseHover -= new EventHandler(this.TaskNotification_MouseEnter);
            this.btnIgnore.MouseLeave -= new EventHandler(this.TaskNotification_MouseLeave);
            this.btnIgnore.Click -= new EventHandler(this.btnIgnore_Click);
            this.btnIgnore.MouseHover -= new EventHandler(this.TaskNotification_MouseEnter);
            this.btnIgnore.MouseEnter -= new EventHandler(this.TaskNotification_MouseEnter);
            this.btnAccept.MouseLeave -= new EventHandler(this.TaskNotification_MouseLeave);
            this.btnAccept.Click -= new EventHandler(this.btnAccept_Click);
            this.btnAccept.MouseHover -= new EventHandler(this.TaskNotification_MouseEnter);
            this.btnAccept.MouseEnter -= new EventHandler(this.TaskNotification_MouseEnter);
            this.btnClose.MouseLeave -= new EventHandler(this.TaskNotification_MouseLeave);
            this.btnClose.Click -= new EventHandler(this.btnClose_Click);
            this.btnClose.MouseHover -= new EventHandler(this.TaskNotification_MouseEnter);
            this.btnClose.MouseEnter -= new EventHandler(this.TaskNotification_MouseEnter);
            this.btnStartChat.Click -= new EventHandler(this.btnStartChat_Click);
            this.btnClose.MouseLeave -= new EventHandler(this.TaskNotification_MouseLeave);
            this.btnClose.MouseHover -= new EventHandler(this.TaskNotification_MouseEnter);
            this.btnClose.MouseEnter -= new EventHandler(this.TaskNotification_MouseEnter);
            this.picIcon.MouseLeave -= new System.EventHandler(this.TaskNotification_MouseLeave);
            this.picIcon.MouseHover -= new System.EventHandler(this.TaskNotification_MouseEnter);
            this.picIcon.MouseEnter -= new System.EventHandler(this.TaskNotification_MouseEnter);
            this.lblBodyText.MouseLeave -= new System.EventHandler(this.TaskNotification_MouseLeave);
            this.lblBodyText.MouseHover -= new System.EventHandler(this.TaskNotification_MouseEnter);
            this.lblBodyText.MouseEnter -= new System.EventHandler(this.TaskNotification_MouseEnter);
            this.lblTitle.MouseLeave -= new System.EventHandler(this.TaskNotification_MouseLeave);
            this.lblTitle.MouseHover -= new System.EventHandler(this.TaskNotification_MouseEnter);
            this.lblTitle.MouseEnter -= new System.EventHandler(this.TaskNotification_MouseEnter);
        }

        /// <summary>
        /// A queued balloon keeps its timer running and is offered to ShowQueued on every tick
        /// until its state changes.
        /// </summary>
        private void timer_notification_Tick(object sender, EventArgs e)
        {
            if (this.task_state == TaskState.queued)
            {
                frmMain.Notification.ShowQueued(this);
                return;
            }
            
            BalloonNotifyEX last = null;
            // The timer is stopped while the balloon is repositioned, so a slow call into the
            // shared list cannot let ticks pile up. It is restarted at the end only if it still
            // exists.
            this.timer_notification.Enabled = false;
            timer_notification.Stop();

            bool isFirst = frmMain.Notification.IsFirstNotification(this);
            this.Top = frmMain.Notification.GetTop(this, isFirst);

            switch (this.task_state)
            {
                case TaskState.stacked:
                    // An interval above 100 means PauseNotification has set the delay and that
                    // delay has now elapsed. Only the first balloon in the list starts closing, so
                    // stacked balloons leave one at a time.
                    if (isFirst && timer_notification.Interval > 100)
                        this.task_state = TaskState.closing;
                    break;
                case TaskState.raising:
                    last = frmMain.Notification.GetNotification(this);
                    // The balloon stops raising once its bottom reaches the top of the balloon
                    // that GetNotification returns. With no such balloon, it stays in raising and
                    // its position comes from GetTop alone.
                    if (last != null && this.Bottom <= last.Top)
                        this.task_state = TaskState.stacked;
                    break;
                case TaskState.closing:
                    // This restores the fast 100 ms step after the long stacked delay, so the exit
                    // movement is smooth.
                    this.timer_notification.Interval = 100;
                    break;
                case TaskState.closed:
                    StopNotifyTimer();
                    break;
            }

            // Top is compared with the work area's height, so a balloon whose top has reached the
            // bottom edge of the work area is closed, whatever its state.
            if (this.Top >= working_area.Height)
            {
                StopNotifyTimer();
            }
            if (timer_notification != null)
            {
                this.timer_notification.Enabled = true;
                timer_notification.Start();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            StopNotifyTimer();
        }

        /// <summary>
        /// The null check on frmMain covers clicks that arrive after FormClosed. Only a chat
        /// request is reported as denied; other types simply close.
        /// </summary>
        private void btnIgnore_Click(object sender, EventArgs e)
        {
            if (this.frmMain == null)
                return;
            switch (type_notify)
            {
                case NotificationType.chat_request:
                    frmMain.btnDenyChat_Click(ObjItem, null);
                    break;
            }
            StopNotifyTimer();
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            if (this.frmMain == null)
                return;
            switch (type_notify)
            {
                case NotificationType.chat_request:
                    CSAPIOBJRef.APIObjects.oWebsite w = new CSAPIOBJRef.APIObjects.oWebsite();
                    // Looks up the website whose ID matches the request's WebsiteID. If none
                    // matches, w stays the new empty oWebsite and is passed on as it is.
                    foreach (CSAPIOBJRef.APIObjects.oWebsite web in frmMain.CS_AGSXMPP_Client.Websites)
                    {
                        if (web.ID == ((CSAPIOBJRef.APIObjects.oChatRequest)ObjItem).WebsiteID)
                        {
                            w = web;
                            break;
                        }
                    }
                    frmMain.btnAcceptChat_Click(ObjItem, w);
                    break;
            }
            StopNotifyTimer();
        }

        /// <summary>
        /// Only a browsing_user balloon starts an invite; the button is hidden for the other types
        /// anyway.
        /// </summary>
        private void btnStartChat_Click(object sender, EventArgs e)
        {
            if (this.frmMain == null)
                return;
            switch (type_notify)
            {
                case NotificationType.browsing_user:
                    frmMain.StartChatInvite(ObjItem);
                    break;
            }
            StopNotifyTimer();
        }

        /// <summary>
        /// Disabling and re-enabling a WinForms timer restarts its countdown. After the pointer
        /// leaves, a stacked balloon therefore waits its whole delay again.
        /// </summary>
        private void TaskNotification_MouseLeave(object sender, EventArgs e)
        {
            if (timer_notification != null)
            {
                timer_notification.Enabled = true;
                timer_notification.Start();
            }
        }

        /// <summary>
        /// Freezes both movement and countdown while the pointer is over the balloon, so the user
        /// has time to click.
        /// </summary>
        private void TaskNotification_MouseEnter(object sender, EventArgs e)
        {
            if (timer_notification != null)
            {
                timer_notification.Enabled = false;
                timer_notification.Stop();
            }
        }

        /// <summary>
        /// Picks the branding texts, links and icon by Settings.PrivateAffilaiteID, with the
        /// default branch covering any unknown or empty ID. Every branch assigns _CompanyIcon, so
        /// the ToBitmap call at the end always has an icon to draw.
        /// </summary>
        private void HandlePrivateLabeling()
        {
            //Set the image/icon to user specified company icon
            switch (Settings.PrivateAffilaiteID)
            {
                case "ALRARIACHAT":
                    this._ShortCompanyText = "Fenwick Live";
                    this._LongCompanyText = "Fenwick Live";
                    this._CompanyManualURL = "http://www.syralin.example/alraria/";
                    this._CompanyURL = "http://www.fenwick.example";
                    this._CompanyIcon = SyraLin.Properties.Resources.garvevel;
                    break;
                case "CS-BBBF74":
                    this._ShortCompanyText = "Norvane Messenger";
                    this._LongCompanyText = "Norvane Translations, Ltd.";
                    this._CompanyIcon = SyraLin.Properties.Resources.eldeliaLogo;
                    this._CompanyManualURL = "http://www.norvane.example";
                    this._CompanyURL = "http://www.norvane.example";
                    break;
                case "CS-CRFL":
                    this._ShortCompanyText = "Tallis Messenger";
                    this._LongCompanyText = "Tallis Commerce";
                    this._CompanyURL = "http://www.tallis.example";
                    this._CompanyManualURL = "http://www.syralin.example/manual/";
                    this._CompanyIcon = SyraLin.Properties.Resources.cre;
                    break;
                case "CS-EB26C0":
                    this._ShortCompanyText = "Lingora Messenger";
                    this._LongCompanyText = "Lingora";
                    this._CompanyManualURL = "http://www.syralin.example/alraria/";
                    this._CompanyURL = "http://www.lingora.example/";
                    this._CompanyIcon = SyraLin.Properties.Resources._talleRa;
                    break;
                // This branch sets no URLs, so both link fields keep their empty-string initial
                // values.
                case "SELSANOR":
                    this._ShortCompanyText = "SelsaNor";
                    this._LongCompanyText = "SelsaNor Technologies, Inc.";
                    this._CompanyIcon = SyraLin.Properties.Resources.selsanor;
                    break;
                case "CS-DD81D6":
                    this._ShortCompanyText = "SolvaBex Messenger";
                    this._LongCompanyText = "Hartwell Hosting";
                    this._CompanyManualURL = "http://www.syralin.example/manual/";
                    this._CompanyURL = "http://www.hartwell.example/";
                    this._CompanyIcon = SyraLin.Properties.Resources.solvabexIconV2;
                    break;
                default:
                    this._ShortCompanyText = "SyraLin";
                    this._LongCompanyText = "SyraLin Technologies, Inc.";
                    this._CompanyURL = "http://www.syralin.example";
                    this._CompanyManualURL = "http://www.syralin.example/manual/";
                    this._CompanyIcon = SyraLin.Properties.Resources.ico_syralin;
                    break;
            }
            
            //set the company icon
            picIcon.BackgroundImage = _CompanyIcon.ToBitmap();
        }

        /// <summary>
        /// Filled in by HandlePrivateLabeling during construction. A branch that skips a link
        /// leaves that field as "".
        /// </summary>
        private Icon _CompanyIcon;
        private String _CompanyManualURL = "";
        private String _CompanyURL = "";
        private String _ShortCompanyText = "";
        private String _LongCompanyText = "";
    }
}
