using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SyraLin.Objects
{
    /// <summary>
    /// Start-up helpers: the one-copy-at-a-time guard and the "launch on startup" entry under
    /// HKCU\Software\Microsoft\Windows\CurrentVersion\Run.
    /// </summary>
    public class SyraLin_Startup
    {
        /// <summary>
        /// Holds a named mutex and a lock on a file in the user's application-data folder for the life
        /// of the program; only the first copy of the user owns them.
        /// </summary>
        public class SingleInstance : IDisposable
        {
            private Mutex _Mutex;
            private bool _Owned;
            private FileStream _Lock;

            [DllImport("user32.dll")]
            private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
            [DllImport("user32.dll")]
            private static extern bool SetForegroundWindow(IntPtr hWnd);

            public SingleInstance(string name)
            {
                _Mutex = new Mutex(true, name, out _Owned);
                // Mono does not share a named mutex between processes; a file lock is, per user as the
                // session's mutex is on Windows. Only the mutex's owner opens the file: under Mono a
                // second handle on it, once closed, would free the lock of the whole process.
                if (!_Owned) return;
                try
                {
                    _Lock = new FileStream(Path.Combine(Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName, name + ".lock"), FileMode.OpenOrCreate);
                    _Lock.Lock(0, 1);
                }
                catch (IOException)
                {
                    _Mutex.ReleaseMutex();
                    _Owned = false;
                }
            }

            public bool IsSingleInstance
            {
                get { return _Owned; }
            }

            /// <summary>
            /// Restores and brings forward the main window of the other running copy, if it has one.
            /// </summary>
            public void RaiseOtherProcess()
            {
                Process me = Process.GetCurrentProcess();
                foreach (Process other in Process.GetProcessesByName(me.ProcessName))
                {
                    if (other.Id == me.Id || other.MainWindowHandle == IntPtr.Zero) continue;
                    try
                    {
                        ShowWindow(other.MainWindowHandle, 9); // SW_RESTORE
                        SetForegroundWindow(other.MainWindowHandle);
                    }
                    catch (Exception) { } // no user32 (Mono): nothing to raise
                    return;
                }
            }

            public void Dispose()
            {
                if (_Lock != null) _Lock.Close();
                if (_Mutex == null) return;
                if (_Owned) _Mutex.ReleaseMutex();
                _Mutex.Close();
                _Mutex = null;
            }
        }

        public class Link
        {
            private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
            private const string ValueName = "SyraLin";

            public static bool Exists()
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunKey))
                {
                    return key != null && key.GetValue(ValueName) != null;
                }
            }

            public static void setV5LaunchOnStartup()
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKey))
                {
                    key.SetValue(ValueName, "\"" + Application.ExecutablePath + "\"");
                }
            }

            public static void deleteValue()
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunKey, true))
                {
                    if (key != null) key.DeleteValue(ValueName, false);
                }
            }

            /// <summary>
            /// Points an existing entry (perhaps left by an older version) at this program.
            /// </summary>
            public static void updateV5LaunchOnStartup()
            {
                if (Exists()) setV5LaunchOnStartup();
            }
        }
    }
}
