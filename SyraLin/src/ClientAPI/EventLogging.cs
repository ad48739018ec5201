using System;
using System.IO;

namespace SyraLin.ClientAPI
{
    /// <summary>
    /// Appends events, with the name of the place that raised them, to events.log in the user's
    /// SyraLin application-data folder. Logging never throws.
    /// </summary>
    public class EventLogging
    {
        public enum EventType
        {
            INFO,
            ERROR
        }

        private static readonly object _Lock = new object();

        public static string LogFile
        {
            get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SyraLin"), "events.log"); }
        }

        public static void WriteEvent(string source, Exception ex)
        {
            WriteEvent(source, EventType.ERROR, ex == null ? "" : ex.ToString());
        }

        public static void WriteEvent(string source, EventType type, string message)
        {
            try
            {
                lock (_Lock)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
                    File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + type + " " + source + ": " + message + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // A log that cannot be written is dropped.
            }
        }
    }
}
