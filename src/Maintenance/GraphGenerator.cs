/*
 * Runs a background thread that writes the logger graph image to the "ftp" folder under
 * IniSettings.LoggerImageName, then waits Interval before the next write. Each write holds the
 * static locker, which FtpProcessor also takes before uploading that image. Stop sets abort and
 * signals the gate, so a waiting thread wakes at once rather than after the full interval.
 */
namespace Maintenance
{
    using System;
    using System.IO;
    using System.Threading;

    internal class GraphGenerator : IDisposable
    {
        public static object locker = new object();
        private ILogger log = ErrLogManager.Instance;
        /// <summary>
        /// Volatile so the worker thread sees the flag set by Stop on another thread.
        /// </summary>
        private volatile bool abort = false;
        private AutoResetEvent gate = new AutoResetEvent(false);
        private Thread worker;
        public TimeSpan Interval { get; set; }

        public void Dispose()
        {
            this.Stop();
        }

        private void SaveGraph()
        {
            Logger.LoggerGraph graph = new Logger.LoggerGraph(new ZedGraph.ZedGraphControl());
            while (!this.abort)
            {
                try
                {
                    lock (locker)
                    {
                        graph.SaveFtpImage(Path.Combine(Path.Combine(IniSettings.AppDataPath, "ftp"), IniSettings.LoggerImageName));
                    }
                    // An Interval of zero makes this return immediately, so images are written
                    // back to back.
                    this.gate.WaitOne(this.Interval);
                }
                catch (Exception exception)
                {
                    this.log.LogMessage("ERROR", "[GraphGenerator] " + exception.Message);
                    // After a failed write the interval wait is skipped, so a failure is retried
                    // after one second.
                    Thread.Sleep(new TimeSpan(0, 0, 1));
                }
            }
        }

        public void Start()
        {
            this.worker = new Thread(new ThreadStart(this.SaveGraph)) {
                IsBackground = true
            };
            this.worker.Name = "GraphGeneratorThread";
            this.worker.Start();
        }

        public void Stop()
        {
            // The flag is set before the gate is signalled, so the woken thread finds abort true
            // and leaves the loop.
            this.abort = true;
            this.gate.Set();
            // Gives the thread 2000 ms to finish before aborting it.
            if (!this.worker.Join(2000))
            {
                this.worker.Abort();
            }
            // Closed only after the thread has ended or been aborted, so the loop no longer waits
            // on it.
            this.gate.Close();
        }
    }
}
