/*
 * Checks a remote update server for a newer program version, downloads that version's files into
 * an Updates folder under the user's Documents folder, and copies them beside the running
 * executable. CheckServerVersion reads a version string and compares it with the local
 * executable's file version. It sets AvailablePatchVersion and raises PatchExists or
 * PatchDoesNotExist. DownloadPatch depends on that check because it builds its URLs from
 * AvailablePatchVersion. It parses an XML file list into AvailablePatchFiles and hands the names
 * to a FileTransferManager, whose events are forwarded outward. CopyPatchFiles then moves whatever
 * sits in the Updates folder into the startup directory.
 */
using System;
using System.Linq;
using System.IO;
using System.Net;
using System.Collections;
using System.Xml;
using System.Diagnostics;
using Microsoft.Win32;

namespace Launcher
{
    public class clPatchManager
    {
        #region VARIABLES
        #region PUBLIC EVENT VARIABLES
        public event dgPatchExists PatchExists;
        public event dgPatchDownloaded PatchDownloaded;
        public event dgPatchDoesNotExist PatchDoesNotExist;
        public event dgErrorOnPatchCheck ErrorOnPatchCheck;
        public event dgErrorOnPatchFileListRetrieval ErrorOnPatchFileListRetrieval;
        public event dgTransferManager_SetProgressBarValue SetProgressBarValue;
        public event dgTransferManager_UpdateFileProgress UpdateFileProgress;
        public event dgTransferManager_UpdateFileXferSpeed UpdateFileXferSpeed;
        public event dgTransferManager_UpdateFileBytesRead UpdateFileBytesRead;

        /// <summary>
        /// Created once in the constructor with its handlers attached, so every DownloadPatch call
        /// reuses the same subscriptions.
        /// </summary>
        private FileTransferManager _TransferManager;
        #endregion
        #region PUBLIC DELEGATE TYPES
        public delegate void dgPatchExists(string patchversion);
        public delegate void dgPatchDownloaded();
        public delegate void dgPatchDoesNotExist();
        public delegate void dgErrorOnPatchCheck(string message);
        public delegate void dgErrorOnPatchFileListRetrieval(string patchversion);
        public delegate void dgTransferManager_SetProgressBarValue(int total_count);
        public delegate void dgTransferManager_UpdateFileProgress(int current_count, int total_count, string file);
        public delegate void dgTransferManager_UpdateFileXferSpeed(string bps);
        public delegate void dgTransferManager_UpdateFileBytesRead(long BytesRead, long TotalBytes, int percentage);
        #endregion
        #region PROPERTIES
        /// <summary>
        /// Set from the server text without trimming. RetrievePatchFiles and DownloadPatch append
        /// it as-is to the patch folder URLs.
        /// </summary>
        public string AvailablePatchVersion { get; set; }
        /// <summary>
        /// Only added to, never cleared, so entries from an earlier retrieval stay in the list
        /// handed to the next download.
        /// </summary>
        public ArrayList AvailablePatchFiles { get; set; }
        #endregion
        #endregion
        #region CONSTRUCTOR
        public clPatchManager()
        {
            
            //setup folder if it doesnt exist
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal)+"\\SyraLin\\Updates"))
            {
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\Updates");
            }


            //CREATE CLASS OBJECTS
            AvailablePatchFiles = new ArrayList();
            // The transfer manager writes into the same Updates folder that CopyPatchFiles later
            // empties.
            _TransferManager = new FileTransferManager(TransferType.Download, Environment.GetFolderPath(Environment.SpecialFolder.Personal)+"\\SyraLin\\Updates");


            // Each transfer event goes to a private handler that re-raises it as this class's own
            // event, so callers subscribe only on this class.
            _TransferManager.DownloadCompleted += new FileTransferManager.dgDownloadCompleted(_TransferManager_DownloadCompleted);
            _TransferManager.SetProgressBarValue += new FileTransferManager.dgSetProgressBarValue(_TransferManager_SetProgressBarValue);
            _TransferManager.UpdateFileProgress += new FileTransferManager.dgUpdateFileProgress(_TransferManager_UpdateFileProgress);
            _TransferManager.UpdateFileXferSpeed += new FileTransferManager.dgUpdateFileXferSpeed(_TransferManager_UpdateFileXferSpeed);
            _TransferManager.UpdateFileBytesRead += new FileTransferManager.dgUpdateFileBytesRead(_TransferManager_UpdateFileBytesRead);
            _TransferManager.ExceptionMessage += new FileTransferManager.dgExceptionMessage(_TransferManager_ExceptionMessage);
        }
        #endregion
        #region PUBLIC METHODS
        //CHECK ON THE UPDATE SERVER FOR NEW VERSIONS
        public void CheckServerVersion()
        {
            
            WebRequest wrRequest = null;
            WebResponse wrResponse = null;
            Stream sStream = null;
            StreamReader sReader = null;
            string strResponse = "";

            try
            {
                // A fixed version text file whose whole body is taken as the available version.
                wrRequest = WebRequest.Create("http://updates.example/UPDATES/V5/version.txt");
                wrResponse = wrRequest.GetResponse();
                sStream = wrResponse.GetResponseStream();
                sReader = new StreamReader(sStream);
                strResponse = sReader.ReadToEnd();

                //if there was a response... chk it againts current version
                if (strResponse.Length > 0)
                {
                    AvailablePatchVersion = strResponse;
                    if (new Version(strResponse.Trim()) > new Version(GetCurrentSyraLinVersion().Trim()))
                    {
                        //patch exists...
                        PatchExists(strResponse);
                    }
                    else
                    {
                        //no new patch..
                        PatchDoesNotExist();
                    }
                }
                else
                {
                    //no new patch..
                    PatchDoesNotExist();
                }
            }
            catch (Exception ex)
            {
                // Receives network and parse failures, and also any exception thrown by a
                // PatchExists or PatchDoesNotExist subscriber.
                ErrorOnPatchCheck(ex.Message);
            }
            finally
            {
                //cleanup
                if (sReader != null)
                {
                    // Closed in reverse order of opening. Each is guarded because an early failure
                    // leaves the later ones null.
                    sReader.Close();
                }
                if (sStream != null)
                {
                    sStream.Close();
                }
                if (wrResponse != null)
                {
                    wrResponse.Close();
                }

                wrRequest = null;
                wrResponse = null;
                sStream = null;
                sReader = null;
            }
        }
        /// <summary>
        /// Runs synchronously and returns only after every listed file has been fetched or the
        /// first failure has been reported.
        /// </summary>
        public void DownloadPatch()
        {
            //GET LIST OF FILES
            if (RetrievePatchFiles())
            {
                //DOWNLOAD FILES
                try
                {
                    // Failures inside DownloadFiles are caught there and surface through
                    // _TransferManager_ExceptionMessage, so this catch sees only exceptions thrown
                    // outside that method's own handler.
                    _TransferManager.DownloadFiles("http://updates.example/UPDATES/V5/PATCHES/" + AvailablePatchVersion, GetFileList());
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                }
            }
            else
            {
                // Raised when the file list could not be fetched or parsed, carrying the version
                // that was requested.
                ErrorOnPatchFileListRetrieval(AvailablePatchVersion);
            }
        }
        //COPIES DOWNLOADED PATCH FILES INTO THE PROGRAM DIRECTORY
        public void CopyPatchFiles()
        {
            //copies the files to the program directory
            //then deletes them from the updates folder
            try
            {
                // Takes every top-level file in the Updates folder, not only those named in the
                // patch list. Subfolders are ignored.
                foreach (string file in Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\SyraLin\\Updates"))
                {
                    string fileName = Path.GetFileName(file);
                    // Overwrites a same-named file in the startup folder. Each source is deleted
                    // only after its own copy succeeds.
                    File.Copy(file, Path.Combine(System.Windows.Forms.Application.StartupPath, fileName), true);
                    File.Delete(file);
                }
            }
            catch (Exception ex)
            {
                // A failure mid-way stops the loop: files already moved stay moved, and the rest
                // remain in Updates. The error is reported on the same event as the version check.
                ErrorOnPatchCheck(ex.Message);
            }
        }
        #endregion
        #region PRIVATE METHODS
        //GETS THE LIST OF FILES THAT WE HAVE TO GET
        private bool RetrievePatchFiles()
        {
            WebRequest wrRequest = null;
            WebResponse wrResponse = null;
            Stream sStream = null;
            StreamReader sReader = null;
            string strResponse = "";
            XmlDocument srXML = null;
            // Stays false unless the download and the XML parse both complete, because any
            // exception skips the assignment below.
            bool success = false;

            // The fileinfo.xml inside the server folder named after AvailablePatchVersion.
            string strPath = "http://updates.example/UPDATES/V5/PATCHES/" + AvailablePatchVersion + "/fileinfo.xml";

            try
            {
                wrRequest = WebRequest.Create(strPath);
                wrResponse = wrRequest.GetResponse();
                sStream = wrResponse.GetResponseStream();
                sReader = new StreamReader(sStream);
                strResponse = sReader.ReadToEnd();

                srXML = new XmlDocument();
                // The whole response is lowercased before parsing, so element names match //file
                // in any case, and every file name read from it is lowercase too.
                srXML.LoadXml(strResponse.ToLower());

                //LOOP THROUGH THE FILES AND ADD TO AVAILABLE PATCH FILE ARRAY
                foreach (XmlNode xNodeFile in srXML.SelectNodes("//file"))
                {
                    // Each file element anywhere in the document contributes its inner text as one
                    // file name, tagged with the current version.
                    PatchFile pFile = new PatchFile();
                    pFile.PatchVersion = AvailablePatchVersion;
                    pFile.Filename = xNodeFile.InnerText;

                    if (!AvailablePatchFiles.Contains(pFile))
                    {
                        AvailablePatchFiles.Add(pFile);
                    }
                }

                success = true;
            }
            catch (Exception)
            {
                // DownloadPatch reports the failure when this returns false
            }
            finally
            {
                if (sReader != null)
                {
                    sReader.Close();
                }
                if (sStream != null)
                {
                    sStream.Close();
                }
                if (wrResponse != null)
                {
                    wrResponse.Close();
                }

                wrRequest = null;
                wrResponse = null;
                sStream = null;
                sReader = null;
                srXML = null;
            }

            return success;
        }

        //Retrieves the file list for patch manager
        private ArrayList GetFileList()
        {
            // Projects the accumulated PatchFile entries to plain names, in list order, which is
            // the form DownloadFiles takes.
            ArrayList arrFileNames = new ArrayList();
            foreach (PatchFile pFile in AvailablePatchFiles)
            {
                arrFileNames.Add(pFile.Filename);
            }
            return arrFileNames;
        }
        
        #region FILE TRANSFER MANAGER EVENTS
        void _TransferManager_ExceptionMessage(string error)
        {
            // Any download failure is reported as a file-list error carrying the version. The
            // exception text itself is not passed on.
            ErrorOnPatchFileListRetrieval(AvailablePatchVersion);
        }
        void _TransferManager_UpdateFileBytesRead(Int64 BytesRead, Int64 TotalBytes, int percentage)
        {
            try
            {
                // Invoking an event with no subscribers throws here. The empty catch absorbs that
                // and any subscriber exception, so the download keeps running.
                UpdateFileBytesRead(BytesRead, TotalBytes, percentage);
            }
            catch { }
        }
        void _TransferManager_UpdateFileXferSpeed(string bps)
        {
            try
            {
                UpdateFileXferSpeed(bps);
            }
            catch { }
        }
        void _TransferManager_UpdateFileProgress(int current_count, int total_count, string file)
        {
            try
            {
                UpdateFileProgress(current_count, total_count, file);
            }
            catch { }
        }
        void _TransferManager_SetProgressBarValue(int total_count)
        {
            try
            {
                SetProgressBarValue(total_count);
            }
            catch { }
        }
        void _TransferManager_DownloadCompleted()
        {
            try
            {
                // Raised only after DownloadFiles has fetched every listed file.
                PatchDownloaded();
            }
            catch { }
        }
        #endregion

        public string GetCurrentSyraLinVersion()
        {
            // The fallback returned when the executable is missing or its version info cannot be
            // read.
            string version = "5.0.0.0";
            FileVersionInfo ver = null;
            try
            {
                // Reads the file version of a fixed executable name in the startup folder, the
                // folder CopyPatchFiles writes into.
                ver = FileVersionInfo.GetVersionInfo(Path.Combine(System.Windows.Forms.Application.StartupPath, "syralin.exe"));
                version = ver.FileVersion;
            }
            catch { }

            ver = null;
            return version;
        }

        private string ReplaceChars(string str)
        {
            string newStr = "";
            newStr = str;
            newStr = newStr.Replace(".", "");

            return newStr;
        }
        #endregion
    }




    /// <summary>
    /// Pairs a file name with the patch version it came from. It defines no equality of its own, so
    /// list lookups compare instances by reference.
    /// </summary>
    public class PatchFile
    {
        public string PatchVersion { get; set; }
        public string Filename { get; set; }
    }
}
