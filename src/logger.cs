/*
 * Appends timestamped lines to one log file, by default under local application data, locking so
 * concurrent calls write in turn.
 */
using System;
using System.IO;

namespace WindowsFormsAppConverter
{
    internal static class logger
    {
        private static readonly object _sync = new object();

        /// <summary>
        /// Settable; GetLogFilePath and WriteLog read it on each call.
        /// </summary>
        public static string Path { get; set; } = System.IO.Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "TalbeBex PDF to Text Converter Tool",
            "Logs");

        public static string GetLogFilePath()
        {
            return System.IO.Path.Combine(Path, "PdfToText.log");
        }

        public static void WriteLog(string message)
        {
            lock (_sync)
            {
                // Creates the folder if missing before appending.
                Directory.CreateDirectory(Path);
                File.AppendAllText(GetLogFilePath(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + message + Environment.NewLine);
            }
        }
    }
}
