using System;
using System.Runtime.InteropServices;

namespace SyraLin
{
    public class ApplicationIdle
    {
        public class Win32
        {
            [StructLayout(LayoutKind.Sequential)]
            private struct LASTINPUTINFO
            {
                public uint cbSize;
                public uint dwTime;
            }

            [DllImport("user32.dll")]
            private static extern bool GetLastInputInfo(ref LASTINPUTINFO info);

            /// <summary>
            /// Milliseconds since the user last used the keyboard or mouse; 0 where the system
            /// cannot tell (no user32, as under Mono).
            /// </summary>
            public static uint GetIdleTime()
            {
                try
                {
                    LASTINPUTINFO info = new LASTINPUTINFO();
                    info.cbSize = (uint)Marshal.SizeOf(info);
                    if (!GetLastInputInfo(ref info)) return 0;
                    return (uint)Environment.TickCount - info.dwTime;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }
    }
}
