using System;

using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;
using System.Xml;


namespace SyraLin
{
    /// <summary>
    /// Startup sequence: server addresses from the command line, launcher shutdown and update,
    /// affiliate id, saved settings, private-label settings, then a single running instance.
    /// </summary>
    static class Program
    {

        #region "API DECLARATIONS TO ADJUST NORMAL WINDOW SETTINGS"
        [DllImport("user32.dll")]

        public static extern bool ReleaseCapture();
        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HTCAPTION after ReleaseCapture makes Windows treat a drag
        /// as a drag on the title bar, which lets a borderless form be moved.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x2;
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool SetWindowPos(System.IntPtr hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
        public const int HWND_TOP = 0;
        public const int HWND_TOPMOST = -1;
        public const int HWND_BOTTOM = 1;
        public const int HWND_NOTOPMOST = -2;
        public const uint SWP_NOSIZE = 0x1;
        public const uint SWP_NOMOVE = 0x2;
        public const uint SWP_SHOWWINDOW = 0x40;
        public const uint SWP_NOACTIVATE = 0x10;
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern short FlashWindowEx(ref FLASHWINFO pwfi);

        /// <summary>
        /// The native FLASHWINFO layout. cbSize must be set to the marshalled size of this struct
        /// before it is passed to FlashWindowEx.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct FLASHWINFO
        {
            /// <summary>
            /// The size of the structure in bytes.
            /// </summary>
            public UInt16 cbSize;
            /// <summary>
            /// A Handle to the Window to be Flashed. The window can be either opened or minimized.
            /// </summary>
            public IntPtr hwnd;
            /// <summary>
            /// The Flash Status.
            /// </summary>
            public UInt32 dwFlags;
            /// <summary>
            /// The number of times to Flash the window.
            /// </summary>
            public UInt16 uCount;
            /// <summary>
            /// The rate at which the Window is to be flashed, in milliseconds. If Zero, the function uses the default cursor blink rate.
            /// </summary>
            public UInt32 dwTimeout;
        }

        public const UInt32 FLASHW_STOP = 0;        //Stop flashing. The system restores the window to its original state. 
        public const UInt32 FLASHW_CAPTION = 1;     //Flash the window caption. 
        public const UInt32 FLASHW_TRAY = 2;        //Flash the taskbar button. 
        public const UInt32 FLASHW_ALL = 3;         // Flash both the window caption and taskbar button.
        public const UInt32 FLASHW_TIMER = 4;       //Flash continuously, until the FLASHW_STOP flag is set. 
        /// <summary>
        /// 12 is FLASHW_TIMER (4) combined with the flag for stopping when the window reaches the
        /// foreground.
        /// </summary>
        public const UInt32 FLASHW_TIMERNOFG = 12;  //Flash continuously until the window comes to the foreground. 
        #endregion

        #region "DLL HANDLING & ADJUSTMENT METHODS"

        /// <summary>
        /// Module handles are declared as int. On a 64-bit process a handle may not fit in 32 bits.
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        public static extern int LoadLibrary(string lpLibFileName);

        [DllImport("kernel32", SetLastError = true)]
        public static extern bool FreeLibrary(int hLibModule);
        #endregion

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                
                if (args != null)
                {
                    try
                    {
                        if (args.Length > 0)
                        {
                            string[] Parts = null;
                            for (int i = 0; i < args.Length; i++)
                            {
                               // Each argument is matched by its key at the start (upper-cased), so
                               // a host ending in "a" ("WC:cs-beta:5222") is not the account server.
                               if (args[i].ToUpper().StartsWith("A:"))
                               {
                                   // The expected form is KEY:host:port, for example
                                   // "A:host:8080", which gives Parts[1] = "host" and Parts[2] =
                                   // "8080". A missing or non-numeric port throws, and the catch
                                   // below resets all three servers to the defaults.
                                   Parts = args[i].Split(Convert.ToChar(":"));
                                   if (Parts != null)
                                   {
                                       Settings.mAccountServer_Host = Parts[1].ToString();
                                       Settings.mAccountServer_PORT = Convert.ToInt32(Parts[2]);
                                   }
                               }
                               else if (args[i].ToUpper().StartsWith("WC:"))
                               {
                                   Parts = args[i].Split(Convert.ToChar(":"));
                                   if (Parts != null)
                                   {
                                       Settings.mWebChatServer_Host = Parts[1].ToString();
                                       Settings.mWebChatServer_PORT = Convert.ToInt32(Parts[2]);
                                   }
                               }
                                else if (args[i].ToUpper().StartsWith("WV:"))
                               {
                                   Parts = args[i].Split(Convert.ToChar(":"));
                                   if (Parts != null)
                                   {
                                       Settings.mWebVisitorServer_Host = Parts[1].ToString();
                                       Settings.mWebVisitorServer_PORT = Convert.ToInt32(Parts[2]);
                                   }
                               }
                            }




                        }
                        else { 
                                // With no arguments, every server falls back to the default hosts
                                // on port 80.
                                Settings.mAccountServer_Host = "203.0.113.133";
                                Settings.mAccountServer_PORT = 80;
                                Settings.mWebChatServer_Host = "203.0.113.153";
                                Settings.mWebChatServer_PORT = 80;
                                Settings.mWebVisitorServer_Host = "203.0.113.144";
                                Settings.mWebVisitorServer_PORT = 80;
                        }
                    }
                    catch
                    {
                            // A malformed argument replaces all three servers with the defaults,
                            // including any that were already parsed from earlier arguments.
                            Settings.mAccountServer_Host = "203.0.113.133";
                            Settings.mAccountServer_PORT = 80;
                            Settings.mWebChatServer_Host = "203.0.113.153";
                            Settings.mWebChatServer_PORT = 80;
                            Settings.mWebVisitorServer_Host = "203.0.113.144";
                            Settings.mWebVisitorServer_PORT = 80;
                    }
                }
                else
                {
                        Settings.mAccountServer_Host = "203.0.113.133";
                        Settings.mAccountServer_PORT = 80;
                        Settings.mWebChatServer_Host = "203.0.113.153";
                        Settings.mWebChatServer_PORT = 80;
                        Settings.mWebVisitorServer_Host = "203.0.113.144";
                        Settings.mWebVisitorServer_PORT = 80;
                }
            }
            catch
            {

            }



            // Runs before any settings are loaded or the single-instance check, so even a second
            // copy that exits at once still stops the launcher and applies a pending update.
            CheckForLauncherUpdates();




    #region "Load Affiliate Sttings"

            try
            {
                string sFile = "";
                System.IO.TextReader reader = null;
                //Check to see if there is no entry for affiliate id, but one exists embedded into the application
                if (System.IO.File.Exists(Path.Combine(Application.StartupPath, "affiliate.dat")))
                {
                    reader = null;


                    // The file holds bare affiliate elements with no single root, so it is wrapped
                    // in a root element to make a document XmlDocument can parse.
                    sFile = "<xml>\r\n";
                    reader = new System.IO.StreamReader(Path.Combine(Application.StartupPath, "affiliate.dat"));
                    sFile = sFile + reader.ReadToEnd();
                    sFile = sFile + "</xml>\r\n";

                    if (reader != null)
                    {
                        reader.Close();

                    }
                    reader = null;


                    if (sFile != "")
                    {
                        XmlDocument adoc = new XmlDocument();
                        // External entities and DTD references in the file are not resolved.
                        adoc.XmlResolver = null;
                        adoc.LoadXml(sFile);
                        foreach (XmlNode anode in adoc.SelectNodes("//affiliate"))
                        {


                            if (anode != null)
                            {
                                // The first affiliate with a non-empty id wins. An element with no
                                // id attribute throws, and the outer catch then leaves the
                                // affiliate id unchanged.
                                if (anode.Attributes["id"].Value.ToString() != String.Empty)
                                {
                                    Settings.PrivateAffilaiteID = anode.Attributes["id"].Value.ToString();
                                    break;
                                }
                            }
                        }
                        adoc = null;
                    }

                }
                else if (Settings.PrivateAffilaiteID.Length > 0 && System.IO.File.Exists(Path.Combine(Application.StartupPath, "affiliate.dat")) == false)
                {
                    // Writes the file only when an affiliate id is already set and no file exists,
                    // so later runs read it back from disk. An existing file is never overwritten
                    // here.
                    System.IO.StreamWriter MyFile = new System.IO.StreamWriter(Path.Combine(Application.StartupPath, "affiliate.dat"));
                    MyFile.Write("<affiliate id=\"" + Settings.PrivateAffilaiteID + "\"></affiliate>");
                    if (MyFile != null)
                    {
                        MyFile.Close();
                        MyFile.Flush();
                    }
                    MyFile = null;

                }
            }

            catch
            {
               
            }
    #endregion 

            #region "Load Saved Application Settings for Account & Workstation"
            
            // Account settings load after the affiliate step, so Settings.Load may overwrite the
            // affiliate id set above.
            Settings.Load();

            #endregion

            #region "Load Private Label Settings, if they exist"
            
            clPrivateLabelSettings.Load();

            #endregion


            //Determine if the application can run as a single instance
            SyraLin.
            Objects.SyraLin_Startup.SingleInstance MyApp = null;

            try
            {
            // If creating the single-instance guard throws, the outer catch starts the main form
            // anyway with no single-instance check.
            MyApp = new SyraLin.Objects.SyraLin_Startup.SingleInstance("SyraLin");

            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                //Run as single instance
                if (MyApp.IsSingleInstance)
                {
                    Application.Run(new frmMainhWnd());
                }
                else
                {

                    // A second copy does not open a window. It brings the running instance forward
                    // and exits.
                    MyApp.RaiseOtherProcess();
                }
            }
            finally
            {
                if (MyApp != null)
                {
                    // The guard is disposed only after Application.Run returns, so it stays held
                    // for the whole life of the main form.
                    MyApp.Dispose();
                }
            }
            }
            catch { 

                // Fallback start path. Exceptions from the form here are swallowed, and the
                // process then ends quietly.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                try
                {
                    Application.Run(new frmMainhWnd());
                }
                catch { 
                
                }
            
            }
        }

        static private void CheckForLauncherUpdates()
        {
            #region "Close Launcher if it is running"

            // Terminates All SyraLin Launcher Proceses

            try
            {


                //Get All Process Names containing the 
                //name "Launcher"
                Process[] oProcesses =
                   Process.GetProcessesByName("Launcher");


                if (oProcesses != null && oProcesses.Length > 0)
                {
                    //Loop through Every Process in array 
                    //of the same Name
                    for (int i = 0; i < oProcesses.Length; i++)
                    {
                        // Only processes whose product name is "syralin launcher"
                        // (case-insensitive) are killed. Reading MainModule of another process can
                        // throw, and that abandons the rest of the loop through the outer catch.
                        if (oProcesses[i].MainModule.FileVersionInfo.ProductName.ToLower() == "syralin launcher")
                        {
                            //Kill the Process
                            oProcesses[i].Kill();
                        }
                    }
                }


            }
            catch
            {
            }
            #endregion

            #region "Adjust Launcher Update if it exists"

            // The launcher is stopped first so that launcher.exe is not locked when the update
            // overwrites it.
            try
            {
                // Check if Launcher Update, File Exists
                if (File.Exists(Path.Combine(Application.StartupPath, "launcher.ex_")))
                {
                    //Copy Launcher update to Launcher

                    File.Copy(Path.Combine(Application.StartupPath, "launcher.ex_"), Path.Combine(Application.StartupPath, "launcher.exe"), true);
                    // The update file is deleted only after the copy succeeds, so a failed copy is
                    // retried on the next start.
                    File.Delete(Path.Combine(Application.StartupPath, "launcher.ex_"));
                }
            }
            catch
            {
            }
            #endregion

        }
    }

}
