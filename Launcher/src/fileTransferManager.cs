/*
 * Downloads a list of files over WebRequest into one local folder and reports progress through
 * optional events. DownloadFiles first announces the file count. For each name it raises a
 * per-file progress event and streams that file through DownloadFile. DownloadFile reports bytes
 * read on every chunk and, through RaiseSpeed, a speed at most every half second plus once at the
 * end. The first exception stops the batch and goes to ExceptionMessage instead of
 * DownloadCompleted.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Launcher
{
    #region PUBLIC ENUMS
    public enum TransferStyle { Single = 0x01, Multiple = 0x02 };
    public enum TransferType { Upload = 0x01, Download = 0x02 };
    #endregion

    public class FileTransferManager
    {
        #region VARIABLES
        #region PUBLIC EVENT VARIABLES
        public event dgDownloadCompleted DownloadCompleted;
        public event dgSetProgressBarValue SetProgressBarValue;
        public event dgUpdateFileProgress UpdateFileProgress;
        public event dgUpdateFileXferSpeed UpdateFileXferSpeed;
        public event dgUpdateFileBytesRead UpdateFileBytesRead;
        public event dgExceptionMessage ExceptionMessage;
        #endregion
        #region PUBLIC DELEGATE TYPES
        public delegate void dgDownloadCompleted();
        public delegate void dgSetProgressBarValue(int total_count);
        public delegate void dgUpdateFileProgress(int current_count, int total_count, string file);
        public delegate void dgUpdateFileXferSpeed(string bps);
        public delegate void dgUpdateFileBytesRead(long BytesRead, long TotalBytes, int percentage);
        public delegate void dgExceptionMessage(string error);
        #endregion
        private TransferType _TransferType;
        /// <summary>
        /// Each file is written to this folder joined with its listed name, so a name with
        /// subfolder parts needs those subfolders to exist already.
        /// </summary>
        private string _LocalDirectory;
        #endregion
        #region CONSTRUCTOR
        public FileTransferManager(TransferType transferType, string localDirectory)
        {
            _TransferType = transferType;
            _LocalDirectory = localDirectory;
        }
        #endregion
        #region PUBLIC METHODS
        //DOWNLOADS EACH FILE FROM baseUrl INTO THE LOCAL FOLDER, THEN RAISES DownloadCompleted
        public void DownloadFiles(string baseUrl, ArrayList fileNames)
        {
            try
            {
                // Events with no subscriber are null, so each one is checked before it is raised.
                if (SetProgressBarValue != null)
                {
                    SetProgressBarValue(fileNames.Count);
                }
                for (int i = 0; i < fileNames.Count; i++)
                {
                    string file = (string)fileNames[i];
                    if (UpdateFileProgress != null)
                    {
                        // The index is zero-based but the report is one-based, so the third of
                        // five files reports 3 of 5.
                        UpdateFileProgress(i + 1, fileNames.Count, file);
                    }
                    // For example, a base URL ending in a version folder plus the name a.dll gives
                    // that folder with /a.dll appended, saved locally as a.dll in _LocalDirectory.
                    DownloadFile(baseUrl + "/" + file, Path.Combine(_LocalDirectory, file));
                }
                if (DownloadCompleted != null)
                {
                    // Reached only when every file finished without an exception.
                    DownloadCompleted();
                }
            }
            catch (Exception ex)
            {
                if (ExceptionMessage != null)
                {
                    // A failure on any file ends the loop, so later files are not fetched and
                    // DownloadCompleted is not raised. Only the message text reaches subscribers.
                    ExceptionMessage(ex.Message);
                }
            }
        }
        #endregion
        #region PRIVATE METHODS
        /// <summary>
        /// Streams one URL into localFile in 8 KB chunks. FileMode.Create replaces any existing
        /// file.
        /// </summary>
        private void DownloadFile(string url, string localFile)
        {
            WebRequest wrRequest = WebRequest.Create(url);
            DateTime started = DateTime.Now;
            // Starting at MinValue makes the first chunk trigger a speed report at once.
            DateTime lastSpeed = DateTime.MinValue;
            long bytesRead = 0;
            byte[] buffer = new byte[8192];

            using (WebResponse wrResponse = wrRequest.GetResponse())
            using (Stream sStream = wrResponse.GetResponseStream())
            using (FileStream fsFile = new FileStream(localFile, FileMode.Create, FileAccess.Write))
            {
                // ContentLength is -1 when the server sends none, so the percentage below reports
                // 0.
                long totalBytes = wrResponse.ContentLength;
                int read;
                while ((read = sStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    fsFile.Write(buffer, 0, read);
                    bytesRead += read;

                    if (UpdateFileBytesRead != null)
                    {
                        // The arithmetic is done in long. For example, 40960 of 81920 bytes gives
                        // 4096000 / 81920 = 50.
                        UpdateFileBytesRead(bytesRead, totalBytes, totalBytes > 0 ? (int)(bytesRead * 100 / totalBytes) : 0);
                    }
                    // Throttles speed events to one per 500 ms or more, not one per chunk.
                    if ((DateTime.Now - lastSpeed).TotalMilliseconds >= 500)
                    {
                        RaiseSpeed(bytesRead, started);
                        lastSpeed = DateTime.Now;
                    }
                }
            }
            // A final report after the streams close, so short files that finish within the
            // throttle window still report their overall speed.
            RaiseSpeed(bytesRead, started);
        }
        private void RaiseSpeed(long bytesRead, DateTime started)
        {
            if (UpdateFileXferSpeed != null)
            {
                // The 1 ms floor keeps the division finite when no measurable time has passed.
                double seconds = Math.Max((DateTime.Now - started).TotalSeconds, 0.001);
                // For example, 2048000 bytes over 2 s gives 2000 KB / 2 = "1000.0 KB/s", formatted
                // with the current culture's decimal separator.
                UpdateFileXferSpeed((bytesRead / 1024.0 / seconds).ToString("0.0") + " KB/s");
            }
        }
        #endregion
    }
}
