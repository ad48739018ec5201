/*
 * Drives the launcher window: on load a worker thread asks the patch manager whether a newer
 * version exists, and the manager's events come back here on worker threads, so each handler
 * re-enters itself on the UI thread through Invoke before touching controls. If a patch exists, a
 * second thread downloads it while progress events update the bar and labels, and the finished
 * download is copied into place on the UI thread. The three outcomes (no patch, an error, or an
 * installed patch) each enable the start button and start a one-second countdown timer. When the
 * countdown reaches zero or the button is clicked, the timer is dropped, syralin.exe is started
 * from the launcher's folder and the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using DevComponents.DotNetBar;
using System.Timers;

namespace Launcher
{
    public partial class frmLauncher : Office2007Form
    {
        /// <summary>
        /// Raises the check, download and progress events handled below; it is created once in the
        /// constructor.
        /// </summary>
        private clPatchManager objPatchManager;
        private System.Threading.Thread threadBackgroundWorker;
        private System.Threading.Thread threadBackgroundWorker2;
        /// <summary>
        /// Countdown shown on the start button; each tick shows the value and then decrements it,
        /// so from 10 the text runs "(10)" down to "(1)" and the eleventh tick, finding 0,
        /// launches.
        /// </summary>
        private int timerCnter = 10;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread, which is
        /// why the tick path marshals through Invoke; the click handler sets this field to null,
        /// and the tick handler checks for that.
        /// </summary>
        private System.Timers.Timer _timerCountDownAutoStart;
        private int percentage = 0;
        /// <summary>
        /// Written by UpdateFileProgress and read by UpdateFileBytesRead, so the bar can name the
        /// file whose bytes are being counted.
        /// </summary>
        private string _currentFileName = "";
        private string _currentSpeed = "";

        public frmLauncher()
        {
            InitializeComponent();
            clFormPainter.ChangeFormColor(this, Color.Black);                      

            #region Patch Manager Events
            this.objPatchManager = new clPatchManager();
            this.objPatchManager.ErrorOnPatchCheck += new clPatchManager.dgErrorOnPatchCheck(objPatchManager_ErrorOnPatchCheck);
            this.objPatchManager.PatchDoesNotExist += new clPatchManager.dgPatchDoesNotExist(objPatchManager_PatchDoesNotExist);
            this.objPatchManager.PatchExists += new clPatchManager.dgPatchExists(objPatchManager_PatchExists);
            // Routes a failed file-list download, which carries only a version, into the same path
            // as a failed check, so it also shows a message and starts the countdown.
            this.objPatchManager.ErrorOnPatchFileListRetrieval += v => objPatchManager_ErrorOnPatchCheck("The files of version " + v + " could not be downloaded.");
            
            this.objPatchManager.UpdateFileBytesRead += new clPatchManager.dgTransferManager_UpdateFileBytesRead(objPatchManager_UpdateFileBytesRead);
            this.objPatchManager.UpdateFileProgress += new clPatchManager.dgTransferManager_UpdateFileProgress(objPatchManager_UpdateFileProgress);
            this.objPatchManager.UpdateFileXferSpeed += new clPatchManager.dgTransferManager_UpdateFileXferSpeed(objPatchManager_UpdateFileXferSpeed);
            this.objPatchManager.SetProgressBarValue += new clPatchManager.dgTransferManager_SetProgressBarValue(objPatchManager_SetProgressBarValue);

            this.objPatchManager.PatchDownloaded += new clPatchManager.dgPatchDownloaded(objPatchManager_PatchDownloaded);
            #endregion

            // Stays disabled until an outcome handler starts it; the 1000 ms interval makes each
            // tick one second of the countdown.
            _timerCountDownAutoStart = new System.Timers.Timer();
            _timerCountDownAutoStart.Interval = 1000;
            _timerCountDownAutoStart.Elapsed += new ElapsedEventHandler(_timerCountDownAutoStart_Elapsed);
            _timerCountDownAutoStart.Enabled = false;          
          
        }
        private void frmLauncher_Load(object sender, EventArgs e)
        {
            // The check runs off the UI thread so the window stays responsive; its result arrives
            // through PatchExists, PatchDoesNotExist or ErrorOnPatchCheck.
            threadBackgroundWorker = new Thread(new ThreadStart(this.objPatchManager.CheckServerVersion));
            threadBackgroundWorker.Priority = ThreadPriority.AboveNormal;
            threadBackgroundWorker.Start();
        }
        private void objPatchManager_PatchExists(string patchversion)
        {
            // Invoke calls this handler again on the UI thread with the same argument and waits
            // for it, the pattern each event handler below follows.
            if (InvokeRequired)
            {
                Invoke(new clPatchManager.dgPatchExists(objPatchManager_PatchExists), patchversion);
                return;
            }
            // The start button stays disabled and no countdown starts on this path until
            // PatchDownloaded enables both.
            btnStartSyraLin.Enabled = false;
            lblDownloadingVersion.Text = "Downloading version: " + patchversion;
            this.progressDownloading.Text = "Preparing to download version " + patchversion;
            this.progressDownloading.Visible = true;
            this.lblXferRate.Visible = true;
            this.lblDownloadingVersion.Visible = true;

            // Marked IsBackground, this download thread does not keep the process alive once the
            // form has closed.
            threadBackgroundWorker2 = new Thread(new ThreadStart(this.objPatchManager.DownloadPatch));
            threadBackgroundWorker2.Priority = ThreadPriority.Highest;
            threadBackgroundWorker2.IsBackground = true;
            threadBackgroundWorker2.Start();

        }

        private void objPatchManager_PatchDoesNotExist()
        {
            if (InvokeRequired)
            {
                Invoke(new clPatchManager.dgPatchDoesNotExist(objPatchManager_PatchDoesNotExist));
                return;
            }
            //Just start raw SyraLin timer
            _timerCountDownAutoStart.Enabled = true;
            _timerCountDownAutoStart.Start();
            
            btnStartSyraLin.Enabled = true;
            lblStatus.Text = "No Patch Is Available.";
        }

        private void objPatchManager_ErrorOnPatchCheck(string message)
        {
            if (InvokeRequired)
            {
                Invoke(new clPatchManager.dgErrorOnPatchCheck(objPatchManager_ErrorOnPatchCheck), message);
                return;
            }
            // After the message, the button is enabled and the countdown starts, so a failed check
            // still leads to launching the installed version.
            MessageBoxEx.Show("An error occurred:\r\n\r\n" + message);
            btnStartSyraLin.Enabled = true;
            _timerCountDownAutoStart.Enabled = true;
            _timerCountDownAutoStart.Start();
        }

        private void objPatchManager_SetProgressBarValue(int total_count)
        {
            if (InvokeRequired)
            {
                Invoke(new clPatchManager.dgTransferManager_SetProgressBarValue(objPatchManager_SetProgressBarValue), total_count);
                return;
            }
            // total_count is not used; the bar is fixed at 0 to 100 because UpdateFileBytesRead
            // supplies a percentage.
            this.progressDownloading.Maximum = 100; //Always set to 100 since we are calculating the percent downloaded
            
            this.progressDownloading.Minimum = 0;//Min should alway be zero
        }

        private void objPatchManager_UpdateFileXferSpeed(string bps)
        {
            if (InvokeRequired)
            {
                Invoke(new clPatchManager.dgTransferManager_UpdateFileXferSpeed(objPatchManager_UpdateFileXferSpeed), bps);
                return;
            }
            this.lblXferRate.Text = "Download Rate: " + bps;
            _currentSpeed = "Download Rate: " + bps;
        }

        private void objPatchManager_UpdateFileProgress(int current_count, int total_count, string file)
        {
            if (InvokeRequired)
            {
                Invoke(new clPatchManager.dgTransferManager_UpdateFileProgress(objPatchManager_UpdateFileProgress), current_count, total_count, file);
                return;
            }

            // Only the file name is kept; the counts are not shown.
            _currentFileName = file;
        }

        private void objPatchManager_UpdateFileBytesRead(long BytesRead, long TotalBytes, int percentage)
        {
            if (InvokeRequired)
            {
                Invoke(new clPatchManager.dgTransferManager_UpdateFileBytesRead(objPatchManager_UpdateFileBytesRead), BytesRead, TotalBytes, percentage);
                return;
            }
            
            this.progressDownloading.Text = "File: " + _currentFileName; 

            lblStatus.Text = "Downloading: (" + BytesRead.ToString() + "/" + TotalBytes.ToString() + ")";            

            // Percentages above Maximum (100) are not assigned: 100 fills the bar, while 101
            // leaves it at its previous value.
            if (percentage <= this.progressDownloading.Maximum)
            {
                this.progressDownloading.Value = percentage;
            }     

        }

        private void objPatchManager_PatchDownloaded()
        {
            if (this.InvokeRequired)
            {
                Invoke(new clPatchManager.dgPatchDownloaded(objPatchManager_PatchDownloaded));
                return;
            }

            this.progressDownloading.Text = "Patch Downloaded.....";
            lblStatus.Text = "Updating your installation......please wait...";
            
            // CopyPatchFiles runs synchronously on the UI thread, so the labels below change only
            // after copying returns.
            this.objPatchManager.CopyPatchFiles();
            
            btnStartSyraLin.Enabled = true;
            this.progressDownloading.Text = "Patch Installed.";
            // AvailablePatchVersion is read after copying, naming the version just installed.
            lblStatus.Text = "SyraLin v: " + this.objPatchManager.AvailablePatchVersion + " has successfully been installed.";
            lblDownloadingVersion.Text = "Update success!";

            //Just start raw SyraLin timer to auto launch SyraLin
            _timerCountDownAutoStart.Enabled = true;
            _timerCountDownAutoStart.Start();

        }

        private void btnStartSyraLin_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting the field to null is what the tick handler checks, so a tick already
                // running does not re-enable the timer; if the field is already null the exception
                // is caught and launching still goes ahead.
                _timerCountDownAutoStart.Stop();
                _timerCountDownAutoStart.Enabled = false;
                _timerCountDownAutoStart.Elapsed -= null;
                _timerCountDownAutoStart = null;
            }
            catch
            {

            }
            HandleCloseLoginForm();
        }

        /// <summary>
        /// The timer is disabled while a tick is handled, then re-enabled at the end unless a click
        /// has cleared the field in the meantime.
        /// </summary>
        private void _timerCountDownAutoStart_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (_timerCountDownAutoStart != null)
                _timerCountDownAutoStart.Enabled = false;

            if (timerCnter == 0)
            {
                // Runs the click handler on the timer thread; it reaches the UI thread through
                // HandleCloseLoginForm's Invoke.
                btnStartSyraLin_Click(null, null);
                return;
            }
            UpdateButtonText("Start SyraLin (" + timerCnter.ToString() + ")");
            timerCnter--;

            if (_timerCountDownAutoStart != null)
                _timerCountDownAutoStart.Enabled = true;
        }

        private delegate void dgUpdateButtonText(string mText);

        /// <summary>
        /// Called on the timer thread for every tick, so it marshals to the UI thread before
        /// setting the button text.
        /// </summary>
        private void UpdateButtonText(string mText)
        {
            if (InvokeRequired)
            {
                this.Invoke(new dgUpdateButtonText(UpdateButtonText), mText);
                return;
            }
            btnStartSyraLin.Text = mText;
        }
        private delegate void dgHandleCloseLoginForm();
        /// <summary>
        /// Can be reached from the timer's thread through btnStartSyraLin_Click, so it marshals
        /// before closing the form.
        /// </summary>
        private void HandleCloseLoginForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new dgHandleCloseLoginForm(HandleCloseLoginForm));
                return;
            }
            try
            {
                // Starting the game is best-effort: any exception from Process.Start is swallowed
                // and the form still closes, which ends Application.Run in Main and so the
                // launcher.
                Process.Start(Path.Combine(Application.StartupPath, "syralin.exe"));
            }
            catch
            {

            }
            this.Close();

        }

    }
}
