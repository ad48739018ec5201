/*
 * A one-row WinForms control that shows a single file transfer with a status label, a progress
 * bar, two link buttons and a close icon. The constructor sets up the incoming or outgoing view.
 * Worker code drives it through SetProgress, TransferCompleted and CancelTransfer, which each move
 * to the UI thread first. The link buttons use their own visible text as the state of the
 * transfer, and they call back into the owning chat container to accept, cancel or remove the
 * transfer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace SyraLin.UserControls
{
    public class ctrlFileTransfer : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.LinkLabel btnAction2;
        private System.Windows.Forms.LinkLabel btnAction1;
        private DevComponents.DotNetBar.LabelX lblStatus;
        private DevComponents.DotNetBar.Controls.ProgressBarX TransferProgressBar;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Opaque key supplied by the creator and kept here so the container can match this control
        /// to its transfer. The container itself is always given the control (this), not the key.
        /// </summary>
        public object TransferID;
        SyraLin.Objects.TreeItem.Item_Type ChatType = SyraLin.Objects.TreeItem.Item_Type.UnknownUsr;
        public enum FileTransferType
        {
            IncomingFileTransfer = 0,
            OutgoingFileTransfer = 1
        }
        /// <summary>
        /// Set once in the constructor. Decides what btnAction1 does and which texts the completion
        /// view shows.
        /// </summary>
        private FileTransferType _Type;
        frmMainhWnd frmMainh;
        frmChatContainer ChatContainer;
        private string _ShortCompanyText = "";
        private string _LongCompanyText = "";
        /// <summary>
        /// For incoming transfers this holds only a bare file name, placed under the save folder
        /// whenever a path is built. For outgoing transfers it holds the name exactly as passed in,
        /// or the full path picked through Browse.
        /// </summary>
        string file;
        private System.ComponentModel.IContainer components;

        public ctrlFileTransfer(FileTransferType TransferType, frmMainhWnd _frmMainh, frmChatContainer _ChatContainer, string IP, string filename, uint filesize, object key, 
            SyraLin.Objects.TreeItem.Item_Type _ChatType)
        {
            InitializeComponent();

            HandlePrivateLabeling();
            _Type = TransferType;
            frmMainh = _frmMainh;
            ChatContainer = _ChatContainer;
            ChatType = _ChatType;
            // Only incoming names are reduced. For example, a sender name of "docs\a.txt" becomes
            // "a.txt", so the later path is the save folder plus "\a.txt". Outgoing names are kept
            // unchanged.
            file = _Type == FileTransferType.IncomingFileTransfer ? LocalFileName(filename) : filename;
            TransferID = key;
            TransferProgressBar.Text = "";
            switch (_Type)
            {
                case FileTransferType.IncomingFileTransfer:
                    btnAction1.Text = "Accept";
                    btnAction2.Text = "Cancel";
                    lblStatus.Text = "Incoming file transfer. File name ( " + filename + " )";
                    // The size is shown as the raw byte count, for example "   Size ( 2048b )",
                    // and the text sits inside the progress bar itself.
                    TransferProgressBar.Text = "   Size ( " + filesize.ToString() + "b )";
                    break;
                case FileTransferType.OutgoingFileTransfer:
                    lblStatus.Text = "File request sent, awaiting user to accept.";
                    btnAction2.Text = "Cancel";
                    btnAction1.Text = "Browse";
                    // For outgoing transfers only Cancel is shown at first. The "Browse" text is
                    // still set, because btnAction1_Click checks for it.
                    btnAction1.Visible = false;
                    break;

            }

        }

        // reduces a received file name to its last path segment so it lands in the save folder
        private static string LocalFileName(string name)
        {
            if (name == null) return name;
            // The name is cut after the last backslash, slash or colon. For example, "x/y\z.txt"
            // gives "z.txt" and "C:z.txt" gives "z.txt". A name that ends in a separator gives an
            // empty string, and a name with no separator is returned unchanged.
            int idx = name.LastIndexOfAny(new[] { '\\', '/', ':' });
            return idx >= 0 ? name.Substring(idx + 1) : name;
        }

        // delegate and function for settings the progress bar in a thread-safe way
        #region Set Progress Of The Transfer Using Thread-safe Delegate Functions
        public delegate void SetProgressBar_BG(UInt32 Progress, UInt32 Total);
        /// <summary>
        /// Can be called from any thread. When it is called off the UI thread, it re-enters itself
        /// through Invoke with the same arguments, so every control update happens on the thread
        /// that owns the control.
        /// </summary>
        public void SetProgress(UInt32 Progress, UInt32 Total)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Invoke is synchronous, so the calling thread waits until the UI thread has
                    // applied the update.
                    this.Invoke(new SetProgressBar_BG(SetProgress), Progress, Total);
                }
                else
                {
                    if (!this.TransferProgressBar.Visible)
                    {
                        this.TransferProgressBar.Visible = true;
                    }
                    // For outgoing transfers, the first progress report is treated as the sign
                    // that the other side accepted. The waiting text is replaced here on every
                    // call.
                    if (_Type == FileTransferType.OutgoingFileTransfer)
                    {
                        lblStatus.Visible = true;
                        lblStatus.Text = "File Transfer Accepted";                             
                    }
                    // Maximum is set before Value so that the new Value falls within the range.
                    // The uint values go through an unchecked cast, so counts above int.MaxValue
                    // become negative. Any exception the bar raises is dropped by the empty catch
                    // below.
                    TransferProgressBar.Maximum = (int)Total;
                    TransferProgressBar.Value = (int)Progress;
                    TransferProgressBar.Refresh();
                    // Lets the container refresh its transfer tab after each progress step.
                    if (ChatContainer != null) ChatContainer.RefreshTransferTab();
                }
            }
            catch { }
        }
        #endregion
        #region Set File Transfer Was Completed By One Side
        public delegate void CloseTransfer_BG();
        /// <summary>
        /// Changes the control to its finished view. btnAction2 becomes "Close", so a later click
        /// only removes the control and does not send a cancel. For incoming transfers, btnAction1
        /// becomes "Open Folder".
        /// </summary>
        public void TransferCompleted()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new CloseTransfer_BG(TransferCompleted));
                }
                else
                {
                    switch (_Type)
                    {
                        case FileTransferType.IncomingFileTransfer:
                            lblStatus.Visible = true;
                            // The link's href is exactly the bare file name.
                            // lblStatus_MarkupLinkClick compares the clicked href against the same
                            // field to decide whether to open the file.
                            lblStatus.Text = "Transfer Completed, file ( <a href=\"" + file + "\">" + file + "</a> )";
                            btnAction2.Text = "Close";
                            // Moves btnAction1 left to x=328, from its designer position of 348,
                            // so the longer "Open Folder" text fits before btnAction2 at x=396.
                            btnAction1.SetBounds(328, 5, btnAction1.Width, btnAction1.Height);
                            btnAction1.Text = "Open Folder";
                            // Turns the button back on; it was disabled when Accept was clicked.
                            btnAction1.Enabled = true;
                            break;

                        case FileTransferType.OutgoingFileTransfer:
                            lblStatus.Visible = true;
                            lblStatus.Text = "Transfer Completed";
                            btnAction2.Text = "Close";
                            break;
                    }
                    // Fills the bar so the finished view always shows it as full.
                    TransferProgressBar.Value = TransferProgressBar.Maximum;

                }
            }
            catch { }
        }
        #endregion
        #region Set File Transfer Canceled By Either User/Contact
        public delegate void CancelTransfer_BG();
        /// <summary>
        /// Marks the transfer as canceled and fills the bar, but leaves both button texts as they
        /// are. Whatever btnAction2 shows at that moment decides what its next click does.
        /// </summary>
        public void CancelTransfer()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new CancelTransfer_BG(CancelTransfer));
                }
                else
                {
                    lblStatus.Visible = true;
                    lblStatus.Text = "Transfer was Canceled";
                    TransferProgressBar.Value = TransferProgressBar.Maximum;

                }
            }
            catch { }
        }
        #endregion

        #region Accept File Transfer Request Or Open Directory
        /// <summary>
        /// The branch taken depends on both the transfer direction and the current text of
        /// btnAction1.
        /// </summary>
        private void btnAction1_Click(object sender, System.EventArgs e)
        {
            try
            {
                switch (_Type)
                {
                    case FileTransferType.IncomingFileTransfer:
                        // accept the file and start the transfer
                        if (btnAction1.Text == "Accept")
                        {
                            // Disabled right away so a second click cannot accept the same
                            // transfer twice.
                            btnAction1.Enabled = false;
                            // The save folder is created before the path is handed to the
                            // container, so the receiving side has a directory to write into.
                            if (System.IO.Directory.Exists(Settings.strSaveFileTransferToLocation) == false)
                            {
                                System.IO.Directory.CreateDirectory(Settings.strSaveFileTransferToLocation);
                            }
                            // The target path is the save folder, a backslash and the bare name.
                            // With a folder of "D:\In" and a name of "a.txt", the path is
                            // "D:\In\a.txt".
                            if (ChatContainer != null) ChatContainer.AcceptFileTransferRequest(this, Settings.strSaveFileTransferToLocation + "\\" + file);
                        }
                        // the transfer is completed and they can open the folder
                        else if (btnAction1.Text == "Open Folder")
                        {
                            // The folder is opened only if the received file is actually present
                            // there.
                            if (System.IO.File.Exists(Settings.strSaveFileTransferToLocation + "\\" + file))
                            {
                                Process.Start(Settings.strSaveFileTransferToLocation);
                            }
                        }
                        break;
                    case FileTransferType.OutgoingFileTransfer:
                        if (btnAction1.Text == "Browse")
                        {
                            FileDialog dlg = new OpenFileDialog();
                            DialogResult result;
                            result = dlg.ShowDialog();
                            if (result == DialogResult.OK)
                            {
                                // Replaces the outgoing file with the chosen full path. This also
                                // changes what any later status link would compare against.
                                file = dlg.FileName;
                                lblStatus.Visible = true; 
                                lblStatus.Text = "Transfer File? " + file;
                                btnAction2.Enabled = true;
                            }
                        }
                        break;
                }
            }
            catch { }
        }
        #endregion

        #region Cancel The Transfer
        private void btnAction2_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The visible text acts as the state: "Cancel" before the transfer finishes,
                // "Close" after TransferCompleted. Any other text does nothing.
                switch (btnAction2.Text)
                {
                    // cancel the transfer
                    case "Cancel":
                        if (ChatContainer != null)
                        {
                            // The cancel is sent to the container first and the control is removed
                            // afterwards, so the container can still find this control while it
                            // cancels.
                            ChatContainer.CancelFileTransferRequest(this);
                            ChatContainer.RemoveFileTransferRequest(this);
                        }
                        // The control disposes itself only after the container calls have
                        // returned. An exception from the container skips the dispose, because the
                        // catch swallows it.
                        this.Dispose();
                        break;

                    // the transfer is complete, just clean up here
                    case "Close":
                        if (ChatContainer != null)
                        {
                            ChatContainer.RemoveFileTransferRequest(this);
                        }
                        this.Dispose();
                        break;
                }
            }
            catch { }

        }
        #endregion

        #region Clicked On Text Link -- Open File
        private void lblStatus_MarkupLinkClick(object sender, DevComponents.DotNetBar.MarkupLinkClickEventArgs e)
        {
            try
            {
                // Acts only on the link written by TransferCompleted, where the href is the bare
                // file name.
                if (e.HRef == file)
                {
                    if (System.IO.File.Exists(Settings.strSaveFileTransferToLocation + "\\" + file))
                    {
                        // Opens the file with its default handler through the shell, and only if
                        // the file exists under the save folder.
                        Process.Start(Settings.strSaveFileTransferToLocation+ "\\" + file);
                    }
                }
            }
            catch { }
        }
        #endregion
        #region Clicked On The X
        /// <summary>
        /// Clicked On The X
        /// </summary>
        private void picClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Like Close, this only removes the control and sends no cancel, even while a
                // transfer is still running.
                if (ChatContainer != null)
                {
                    ChatContainer.RemoveFileTransferRequest(this);
                }
                this.Dispose();
            }
            catch { }
        }
        #endregion

        #region Generate Private Labeling Text Based On Users Company Code
        /// <summary>
        /// Generate Private Labeling Text Based On Users Company Code
        /// </summary>
        private void HandlePrivateLabeling()
        {
            // Picks a short and a long branding text from the configured affiliate code. Any code
            // not listed falls through to the default texts.
            switch (Settings.PrivateAffilaiteID)
            {
                case "CLICKFORACALLCHAT":
                    _ShortCompanyText = "Partner Alpha Talk";
                    _LongCompanyText = "Partner Alpha Talk";
                    break;
                case "CS-BBBF74":
                    _ShortCompanyText = "Beta Talk";
                    _LongCompanyText = "Beta Partners Ltd.";
                    break;
                case "CS-CRFL":
                    _ShortCompanyText = "Gamma Talk ";
                    _LongCompanyText = "Gamma Commerce";
                    break;
                case "CS-EB26C0":
                    _ShortCompanyText = "Delta Talk";
                    _LongCompanyText = "Delta Services";
                    break;
                case "CS-DD81D6":
                    _ShortCompanyText = "Epsilon Talk";
                    _LongCompanyText = "Epsilon Hosting";
                    break;
                default:
                    _ShortCompanyText = "SyraLin";
                    _LongCompanyText = "SyraLin Technologies, Inc.";
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container, which owns the tooltip. The child controls are disposed
        /// by the base class through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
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
            this.btnAction2 = new System.Windows.Forms.LinkLabel();
            this.btnAction1 = new System.Windows.Forms.LinkLabel();
            this.lblStatus = new DevComponents.DotNetBar.LabelX();
            this.TransferProgressBar = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAction2
            // 
            this.btnAction2.AutoSize = true;
            this.btnAction2.Location = new System.Drawing.Point(396, 5);
            this.btnAction2.Name = "btnAction2";
            this.btnAction2.Size = new System.Drawing.Size(40, 13);
            this.btnAction2.TabIndex = 11;
            this.btnAction2.TabStop = true;
            this.btnAction2.Text = "Cancel";
            this.btnAction2.Click += new System.EventHandler(this.btnAction2_Click);
            // 
            // btnAction1
            // 
            this.btnAction1.AutoSize = true;
            this.btnAction1.Location = new System.Drawing.Point(348, 5);
            this.btnAction1.Name = "btnAction1";
            this.btnAction1.Size = new System.Drawing.Size(41, 13);
            this.btnAction1.TabIndex = 10;
            this.btnAction1.TabStop = true;
            this.btnAction1.Text = "Accept";
            this.btnAction1.Click += new System.EventHandler(this.btnAction1_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.Black;
            this.lblStatus.Location = new System.Drawing.Point(5, 5);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(310, 23);
            this.lblStatus.TabIndex = 9;
            this.lblStatus.Text = "Incoming File Transfer.  File Name (test.txt), Size (100kb)";
            this.lblStatus.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.lblStatus.WordWrap = true;
            this.lblStatus.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.lblStatus_MarkupLinkClick);
            // 
            // TransferProgressBar
            // 
            this.TransferProgressBar.BackgroundStyle.TextColor = System.Drawing.Color.White;
            this.TransferProgressBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F);
            this.TransferProgressBar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TransferProgressBar.Location = new System.Drawing.Point(439, 5);
            this.TransferProgressBar.Name = "TransferProgressBar";
            this.TransferProgressBar.Size = new System.Drawing.Size(65, 13);
            this.TransferProgressBar.TabIndex = 12;
            this.TransferProgressBar.Text = "   Size ( 87650b )";
            this.TransferProgressBar.TextVisible = true;
            // 
            // picClose
            // 
            this.picClose.BackgroundImage = global::SyraLin.Properties.Resources.liveChatIncoming_X;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Location = new System.Drawing.Point(513, 5);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(12, 12);
            this.picClose.TabIndex = 13;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // ctrlFileTransfer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.picClose);
            this.Controls.Add(this.TransferProgressBar);
            this.Controls.Add(this.btnAction2);
            this.Controls.Add(this.btnAction1);
            this.Controls.Add(this.lblStatus);
            this.Name = "ctrlFileTransfer";
            this.Size = new System.Drawing.Size(525, 30);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
