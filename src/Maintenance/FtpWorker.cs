/*
 * Keeps at most one DirWatcher over the "ftp" folder under the application data path, handing
 * matching files to an FtpProcessor. It processes them in batches at the configured interval and
 * can delete them afterwards. Start and Stop act only when the static field allows it, so repeated
 * calls do nothing. Signal is ignored while no watcher exists.
 */
namespace Maintenance
{
    using System;
    using System.IO;

    internal static class FtpWorker
    {
        private static DirWatcher watcher;

        public static void Signal()
        {
            if (watcher != null)
            {
                watcher.Signal();
            }
        }

        public static void Start()
        {
            if (watcher == null)
            {
                // Batch size, delete flag and interval are read only here, so changes take effect
                // only after Stop and Start.
                watcher = new DirWatcher(Path.Combine(IniSettings.AppDataPath, "ftp"), IniSettings.FtpFileFilter, new FtpProcessor()) {
                    MaxBatchSize = IniSettings.FtpMaxBatchSize,
                    DeleteAfterProcess = IniSettings.FtpDelete,
                    Interval = IniSettings.FtpInterval
                };
                watcher.Start();
                ErrLogManager.Instance.LogMessage("FTP", "Worker started");
            }
        }

        public static void Stop()
        {
            if (watcher != null)
            {
                try
                {
                    watcher.Stop();
                    ErrLogManager.Instance.LogMessage("FTP", "Worker stopped");
                }
                catch (Exception exception)
                {
                    ErrLogManager.Instance.LogMessage("Warning", "[FtpWorker] " + exception.Message);
                }
                // Cleared even when Stop throws, so a later Start can create a fresh watcher.
                watcher = null;
            }
        }
    }
}
