using System.Collections.Generic;
using System.IO;
using Logger;
using System.Threading;

namespace Maintenance
{
    /// <summary>
    /// Plain text file of logger data, one entry per line. All instances share one static lock.
    /// </summary>
    internal class LoggerDataFile
    {
        private string filename;

        public LoggerDataFile()
        {
            filename = System.IO.Path.Combine(IniSettings.AppDataPath, "logdata.dat");
        }

        public LoggerDataFile(string filename)
        {
            this.filename = filename;
        }

        public string GetFilesSizeStr()
        {
            FileInfo fi = new FileInfo(filename);
            return Logger.IntToBytesExtension.ToBytes(fi.Length);
        }

        public string[] GetAllLines(int maxCount)
        {
            List<string> lines = new List<string>();

            lock (locker)
            {
                lines.AddRange(System.IO.File.ReadAllLines(filename));
            }

            // Keeps the newest maxCount lines. Unlike the error log, the file itself is not
            // shortened.
            if (lines.Count > maxCount)
            {
                lines.RemoveRange(0, lines.Count - maxCount);
            }
            return lines.ToArray();
        }

        /// <summary>
        /// Return all lines in log
        /// </summary>
        /// <returns>all lines</returns>
        public string[] GetAllLines()
        {
            List<string> lines = new List<string>();

            lock (locker)
            {
                lines.AddRange(System.IO.File.ReadAllLines(filename));
            }

            return lines.ToArray();
        }

        public void AppendText(string txt)
        {
            lock (locker)
            {
                // Uses "\n" instead of Environment.NewLine. ReadAllLines accepts either ending.
                System.IO.File.AppendAllText(filename, txt + "\n");
            }
        }

        public void Clear()
        {
            lock (locker)
            {
                // File.Create truncates the file to zero length. It is retried up to 10 times at
                // 100 ms while another handle holds it, and it fails silently after that.
                int m = 10;
                do
                {
                    try
                    {
                        using (System.IO.File.Create(filename)) { }
                        return;
                    }
                    catch
                    {
                        m--;
                        Thread.Sleep(100);
                    }
                } while (m > 0);
            }
        }

        private static object locker = new object();
    }
}
