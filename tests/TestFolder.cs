using System;
using System.IO;
using System.Threading;
using Maintenance;
using Xunit;

// The settings and the workers are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Logger.Tests
{
    /// <summary>
    /// A new data folder, with the given snooper.ini, set up as the start does. Dispose stops the
    /// workers.
    /// </summary>
    internal class TestFolder : IDisposable
    {
        public string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public TestFolder(string ini = null)
        {
            Directory.CreateDirectory(this.Folder);
            if (ini != null)
                System.IO.File.WriteAllText(this.File("snooper.ini"), ini);
            IniSettings.SetAppDataPath(this.Folder);
            IniSettings.Load();
            ErrLogManager.Instance.Filename = this.File("log.txt");
        }

        public string File(string name)
        {
            return Path.Combine(this.Folder, name);
        }

        public string Log()
        {
            return System.IO.File.Exists(this.File("log.txt")) ? System.IO.File.ReadAllText(this.File("log.txt")) : string.Empty;
        }

        /// <summary>
        /// Waits up to 15 seconds for a worker to get something done.
        /// </summary>
        public static bool WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 150 && !done(); i++)
                Thread.Sleep(100);
            return done();
        }

        public void Dispose()
        {
            GraphWorker.Stop();
            FtpWorker.Stop();
        }
    }
}
