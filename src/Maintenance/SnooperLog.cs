using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Logger;

namespace Maintenance
{
    /// <summary>
    /// Appends to log.txt in the app data folder. Every instance shares one static lock, so writes
    /// from different threads do not interleave.
    /// </summary>
    internal class SnooperLog : ILogger
    {
        #region ILogger Members

        public string Filename { get; set; }

        public SnooperLog()
        {
            // AppDataPath must already be set, or Path.Combine throws on null.
            this.Filename = System.IO.Path.Combine(IniSettings.AppDataPath, "log.txt");
        }

        /// <summary>
        /// Log a message
        /// </summary>
        /// <param name="type">Error type such as Error,Info and Warning</param>
        /// <param name="message">Message to log </param>
        public void LogMessage(string type, string message)
        {
            try
            {
                lock (locker)
                {
                    // Up to 10 attempts, 100 ms apart, so a file held open by another process can
                    // block the caller for about one second. After the last failure the message is
                    // dropped.
                    int m = 10;
                    do
                    {
                        try
                        {
                            System.IO.File.AppendAllText(Filename, String.Format("{0:yyyy-MM-dd,HH:mm:ss},{1},{2}" + Environment.NewLine, DateTime.Now, type, message));
                            break;
                        }
                        catch
                        {
                            m--;
                            Thread.Sleep(100);
                        }

                    } while (m > 0);
                }
            }
            catch { }

        }



        /// <summary>
        /// Return all lines in log
        /// </summary>
        /// <returns>all lines</returns>
        public string[] GetAllLog()
        {
            lock (locker)
            {
                List<string> all = new List<string>(System.IO.File.ReadAllLines(Filename));
                // Reading the log also trims it on disk to the newest DebugLogMax lines, e.g. 2500
                // lines with a maximum of 2000 keeps the last 2000.
                if (all.Count > IniSettings.DebugLogMax)
                {
                    all.RemoveRange(0, all.Count - IniSettings.DebugLogMax);
                    this.Write(all.ToArray());
                }
                return all.ToArray();
            }
        }


        /// <summary>
        /// Write lines to log
        /// </summary>
        /// <param name="lines">Log lines</param>
        private void Write(string[] lines)
        {
            try
            {
                System.IO.File.WriteAllLines(Filename, lines);
            }
            catch { }
        }

        /// <summary>
        /// Return filelogsize in b,Kb,Mb or Gb
        /// </summary>
        /// <returns>string representation of size</returns>
        public string GetFilesSizeStr()
        {
            // Throws if the log file does not exist yet.
            FileInfo fi = new FileInfo(Filename);
            return Logger.IntToBytesExtension.ToBytes(fi.Length);
        }

        /// <summary>
        /// Delete all log lines in file
        /// </summary>
        public void ClearLog()
        {
            System.IO.File.WriteAllText(Filename, String.Empty);
        }

        #endregion

        private static object locker = new object();
    }
}
