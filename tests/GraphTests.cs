using System;
using System.Drawing;
using System.IO;
using Logger.Sqlite;
using Maintenance;
using Xunit;

namespace Logger.Tests
{
    public class GraphTests
    {
        private static Size ImageSize(string file)
        {
            lock (GraphGenerator.locker)
            {
                using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(file))))
                    return image.Size;
            }
        }

        [Fact]
        public void StartRendersTheGraphIntoTheOutboxAndStopEndsIt()
        {
            using (TestFolder folder = new TestFolder("[FTP]\nUPLOADGRAPH=1\n[LOGGER]\nGRAPHWIDTH=640\nGRAPHHEIGHT=300\n"))
            {
                LogSqliteData db = new LogSqliteData();
                DateTime t = DateTime.Now.AddMinutes(-10);
                foreach (int level in new[] { 20, 50, 35 })
                    db.Insert(new LogDataItem() { Type = 0, TimeStamp = t = t.AddMinutes(1), Level = level });
                db.Insert(new LogDataItem() { Type = 2, TimeStamp = t.AddMinutes(1) });

                Commander commander = new Commander();
                commander.Execute(new TaskItem() { TaskType = TaskTypeEnum.Start, Params = "44100,0" });
                string file = Path.Combine(folder.File("ftp"), "snooper_logger_graph.png");
                Assert.True(TestFolder.WaitFor(() => File.Exists(file)));
                Assert.Equal(new Size(640, 300), ImageSize(file));

                commander.Execute(new TaskItem() { TaskType = TaskTypeEnum.Stop });
                Assert.Contains("Graph generator stopped", folder.Log());
            }
        }

        [Fact]
        public void AnEmptyDatabaseStillGivesAnImage()
        {
            using (TestFolder folder = new TestFolder())
            {
                new LoggerGraph(new ZedGraph.ZedGraphControl()).SaveFtpImage(folder.File("empty.png"));
                Assert.Equal(new Size(1200, 700), ImageSize(folder.File("empty.png")));
            }
        }
    }
}
