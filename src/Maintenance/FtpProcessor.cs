/*
 * Uploads files to an FTP server described by IniSettings, logging each outcome and reporting
 * success as a boolean. Process checks whether the file is the logger graph image. If so, it
 * uploads while holding GraphGenerator.locker, the same lock GraphGenerator holds while writing
 * that image, so the two don't overlap. Credentials are reread under the settings reader lock
 * before every upload.
 */
namespace Maintenance
{
    using System;
    using System.IO;

    internal class FtpProcessor : IProcessFiles
    {
        private string password;
        private ILogger log = ErrLogManager.Instance;
        private string server;
        private string user;

        public bool Process(string file)
        {
            // Only base names are compared, so directory and extension are ignored:
            // "C:\data\ftp\graph.png" matches a configured name "graph.jpg" because both give
            // "graph".
            if (Path.GetFileNameWithoutExtension(file) != Path.GetFileNameWithoutExtension(IniSettings.LoggerImageName))
            {
                return this.TryUpload(file);
            }
            lock (GraphGenerator.locker)
            {
                return this.TryUpload(file);
            }
        }

        /// <summary>
        /// Any exception from the upload is logged with the file name and turned into false, so the
        /// caller gets no exception.
        /// </summary>
        private bool TryUpload(string file)
        {
            try
            {
                this.SendToFtpServer(file);
            }
            catch (Exception exception)
            {
                this.log.LogMessage("ERROR", string.Format("Error uploading {0}:{1}", Path.GetFileName(file), exception.Message));
                return false;
            }
            return true;
        }

        private void SendToFtpServer(string file)
        {
            this.SetCredentials();
            // The URI is rebuilt from the current port, host and path settings on each call, so
            // changed settings apply to the next upload.
            UriBuilder builder = new UriBuilder {
                Scheme = "ftp",
                Port = IniSettings.FtpPort,
                Host = IniSettings.FtpServer,
                Path = IniSettings.FtpPath
            };
            ftp client = new ftp(builder.Uri.ToString(), this.user, this.password) {
                usePassiveMode = IniSettings.FtpUsePassiveMode
            };
            // The remote name is the local file name alone, with its directory dropped.
            client.upload(Path.GetFileName(file), file);
            this.log.LogMessage("FTP", string.Format("'{0}' uploaded successfully to ftp server", Path.GetFileName(file)));
        }

        private void SetCredentials()
        {
            // Waits up to 2000 ms for the settings lock.
            IniSettings.locker.AcquireReaderLock(2000);
            try
            {
                this.server = IniSettings.FtpServer;
                this.user = IniSettings.FtpUser;
                this.password = IniSettings.FtpPassword;
            }
            finally
            {
                IniSettings.locker.ReleaseReaderLock();
            }
        }
    }
}
