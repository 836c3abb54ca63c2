namespace Maintenance
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Threading;

    /// <summary>
    /// Hands the files of a folder whose extension is in the filter to a processor, oldest first,
    /// at once and then every Interval or when signalled.
    /// </summary>
    internal class DirWatcher
    {
        private string folder;
        private string[] extensions;
        private IProcessFiles processor;
        private volatile bool abort = false;
        private AutoResetEvent gate = new AutoResetEvent(false);
        private Thread worker;
        public int MaxBatchSize { get; set; }
        public bool DeleteAfterProcess { get; set; }
        public TimeSpan Interval { get; set; }

        /// <summary>
        /// The filter is a comma-separated list of extensions such as ".mp3,.wav", case ignored.
        /// </summary>
        public DirWatcher(string folder, string filter, IProcessFiles processor)
        {
            this.folder = folder;
            this.extensions = filter.ToLowerInvariant().Split(new char[] { ',' }).Select(e => e.Trim()).ToArray();
            this.processor = processor;
        }

        /// <summary>
        /// Ends the wait, so the next pass runs now.
        /// </summary>
        public void Signal()
        {
            this.gate.Set();
        }

        public void Start()
        {
            Directory.CreateDirectory(this.folder);
            this.worker = new Thread(new ThreadStart(this.Watch)) {
                IsBackground = true
            };
            this.worker.Name = "DirWatcherThread";
            this.worker.Start();
        }

        public void Stop()
        {
            this.abort = true;
            this.gate.Set();
            // Gives the thread 2000 ms to finish before aborting it.
            if (!this.worker.Join(2000))
            {
                this.worker.Abort();
            }
            this.gate.Close();
        }

        private void Watch()
        {
            while (!this.abort)
            {
                try
                {
                    this.ProcessFiles();
                }
                catch (Exception exception)
                {
                    ErrLogManager.Instance.LogMessage("ERROR", "[DirWatcher] " + exception.Message);
                }
                this.gate.WaitOne(this.Interval);
            }
        }

        /// <summary>
        /// A file whose Process failed stays for a later pass.
        /// </summary>
        private void ProcessFiles()
        {
            var files = new DirectoryInfo(this.folder).GetFiles()
                .Where(f => this.extensions.Contains(f.Extension.ToLowerInvariant()))
                .OrderBy(f => f.LastWriteTime)
                .Take(this.MaxBatchSize);
            foreach (FileInfo file in files)
            {
                if (this.processor.Process(file.FullName) && this.DeleteAfterProcess)
                {
                    file.Delete();
                }
            }
        }
    }
}
