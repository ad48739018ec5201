/*
 * Reports how long the user has been idle, in milliseconds. It uses user32's GetLastInputInfo on
 * Windows and, where that cannot load, the X screen saver extension through libX11 and libXss. Any
 * failure returns 0, the same value as a user who was active this instant.
 */
using System;
using System.Runtime.InteropServices;

namespace SyraLin
{
    public class ApplicationIdle
    {
        public class Win32
        {
            /// <summary>
            /// Sequential layout matches the native LASTINPUTINFO: two 32-bit fields, so cbSize
            /// comes to 8.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            private struct LASTINPUTINFO
            {
                public uint cbSize;
                public uint dwTime;
            }

            [DllImport("user32.dll")]
            private static extern bool GetLastInputInfo(ref LASTINPUTINFO info);

            // Without user32 (Mono on X11) the X server's screen saver extension tells the idle time.
            [StructLayout(LayoutKind.Sequential)]
            private struct XScreenSaverInfo
            {
                /// <summary>
                /// IntPtr stands in for the C unsigned long fields so that the layout fits both
                /// 32-bit and 64-bit Xlib.
                /// </summary>
                public IntPtr window;
                public int state, kind;
                public IntPtr til_or_since, idle, eventMask;
            }

            [DllImport("libX11.so.6")]
            private static extern IntPtr XOpenDisplay(IntPtr name);
            [DllImport("libX11.so.6")]
            private static extern IntPtr XDefaultRootWindow(IntPtr display);
            [DllImport("libXss.so.1")]
            private static extern int XScreenSaverQueryInfo(IntPtr display, IntPtr drawable, ref XScreenSaverInfo info);
            /// <summary>
            /// The display is opened once and kept for later calls; if the open fails, this stays
            /// zero and the next call tries again.
            /// </summary>
            private static IntPtr _Display;

            /// <summary>
            /// Milliseconds since the user last used the keyboard or mouse; 0 where the system
            /// cannot tell.
            /// </summary>
            public static uint GetIdleTime()
            {
                // A missing user32 or entry point raises DllNotFoundException or
                // EntryPointNotFoundException, both subclasses of TypeLoadException, so either
                // case falls to the X11 path.
                try
                {
                    LASTINPUTINFO info = new LASTINPUTINFO();
                    info.cbSize = (uint)Marshal.SizeOf(info);
                    if (!GetLastInputInfo(ref info)) return 0;
                    // Both counts are milliseconds that wrap around; unsigned subtraction keeps
                    // the gap correct across the wrap, so a current count of 5 and a last input at
                    // 4294967290 give 11.
                    return (uint)Environment.TickCount - info.dwTime;
                }
                catch (TypeLoadException) // no user32 here, or one without GetLastInputInfo (Mono)
                {
                    try
                    {
                        if (_Display == IntPtr.Zero) _Display = XOpenDisplay(IntPtr.Zero);
                        XScreenSaverInfo x = new XScreenSaverInfo();
                        if (_Display == IntPtr.Zero || XScreenSaverQueryInfo(_Display, XDefaultRootWindow(_Display), ref x) == 0) return 0;
                        // The idle field is in milliseconds; the cast through long keeps its low
                        // 32 bits.
                        return (uint)(long)x.idle;
                    }
                    catch (Exception)
                    {
                        return 0;
                    }
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }
    }
}
