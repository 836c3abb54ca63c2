using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Logger.Tests
{
    /// <summary>
    /// Uploads to a real pyftpdlib server on a free loopback port.
    /// </summary>
    public class FtpTests : IDisposable
    {
        private string serverFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private int port;
        private Process server;

        public FtpTests()
        {
            Directory.CreateDirectory(this.serverFolder);
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            this.port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            ProcessStartInfo info = new ProcessStartInfo("/usr/bin/python3", string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -w -d {1} -u snoop -P secret", this.port, this.serverFolder)) {
                UseShellExecute = false,
                RedirectStandardError = true
            };
            this.server = Process.Start(info);
            this.server.BeginErrorReadLine();
            Assert.True(TestFolder.WaitFor(() => { try { using (new TcpClient("127.0.0.1", this.port)) return true; } catch (SocketException) { return false; } }));
        }

        public void Dispose()
        {
            this.server.Kill();
            this.server.WaitForExit();
        }

        private TestFolder Outbox(string password)
        {
            TestFolder folder = new TestFolder(string.Format("[FTP]\nSERVER=127.0.0.1\nPORT={0}\nUSER=snoop\nPASSWORD={1}\nUPLOADSOUNDFILES=1\n", this.port, password));
            Directory.CreateDirectory(folder.File("ftp"));
            File.WriteAllText(Path.Combine(folder.File("ftp"), "a.wav"), "sound");
            File.WriteAllText(Path.Combine(folder.File("ftp"), "b.txt"), "text");
            new Commander().Execute(new TaskItem() { TaskType = TaskTypeEnum.Update });
            return folder;
        }

        [Fact]
        public void UpdateUploadsTheFilesInTheFilterAndRemovesThem()
        {
            using (TestFolder folder = this.Outbox("secret"))
            {
                Assert.True(TestFolder.WaitFor(() => !File.Exists(Path.Combine(folder.File("ftp"), "a.wav"))));
                Assert.Equal("sound", File.ReadAllText(Path.Combine(this.serverFolder, "a.wav")));
                Assert.True(File.Exists(Path.Combine(folder.File("ftp"), "b.txt")));
                Assert.False(File.Exists(Path.Combine(this.serverFolder, "b.txt")));
            }
        }

        [Fact]
        public void AWrongPasswordKeepsTheFileAndLogsTheError()
        {
            using (TestFolder folder = this.Outbox("wrong"))
            {
                Assert.True(TestFolder.WaitFor(() => folder.Log().Contains("Error uploading a.wav")));
                Assert.True(File.Exists(Path.Combine(folder.File("ftp"), "a.wav")));
                Assert.False(File.Exists(Path.Combine(this.serverFolder, "a.wav")));
            }
        }
    }
}
