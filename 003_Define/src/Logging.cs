/*
 * Appends timestamped lines to a log file, each byte shifted up by one while encoding is on.
 * SetupLogFile changes the path that later calls append to, and loggingEnabled switches writing
 * off.
 */
using System;
using System.Text;
using System.IO;

namespace Define
{
    public static class Logging
    {
        static bool encodeLogging = true;
        static bool _loggingEnabled = true;
        public static bool loggingEnabled
        {
            get { return _loggingEnabled; }
            set { _loggingEnabled = value; }
        }
        static string logFile = "wb.dlog";
        public static void SetupLogFile(string logFile)
        {
            Logging.logFile = logFile;
        }
        public static void LogToFile(string logMessage)
        {
            if (!loggingEnabled) return;
            using (FileStream logWriter = new FileStream(logFile, FileMode.Append))
            {
                var now = DateTime.Now;
                // The hour is not zero-padded, minutes and seconds take two digits, milliseconds
                // take three, and each entry ends with CRLF.
                logMessage = now.ToString("dd/MM/yyyy") + " " + now.Hour.ToString("0") + ":" + now.Minute.ToString("00") + ":" + now.Second.ToString("00") + "." + now.Millisecond.ToString("000") + " --> " + logMessage + "\r\n";
                byte[] barr = Encoding.ASCII.GetBytes(logMessage);
                if (encodeLogging)
                {
                    // Each byte is raised by one, so "A" is written as "B". Non-ASCII characters
                    // have already become '?'.
                    for (long i = 0; i < barr.Length; i++)
                        barr[i]++;
                }
                logWriter.Write(barr, 0, barr.Length);
                logWriter.Flush();
                logWriter.Close();
            }
        }
        public static string GetExceptionAsLogString(Exception ex)
        {
            // Produces the type name, a space, then the message in double quotes.
            return ex.GetType().ToString() + " \"" + ex.Message + "\"";
        }
    }
}
