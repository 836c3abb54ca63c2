using System;
using System.Linq;
using Logger.Analyzer;
using Logger.Analyzer.DataCollector;
using Logger.Sqlite;
using Xunit;

namespace Logger.Tests
{
    public class CommanderTests
    {
        [Fact]
        public void CommandsWriteTheirRowsAndSetTheReceiver()
        {
            using (new TestFolder())
            {
                Commander commander = new Commander();
                commander.Execute(new TaskItem() { TaskType = TaskTypeEnum.Start, Params = "44100,0" });
                Assert.Equal(44100, Receiver.SampleRate);
                Assert.Equal(SampleDataTypeEnum.Mono, Receiver.SampleDataType);
                commander.Execute(new TaskItem() { TaskType = TaskTypeEnum.DataLog, Params = new LogDataItem() { Type = 0, TimeStamp = DateTime.Now, Level = 62.5 } });
                commander.Execute(new TaskItem() { TaskType = TaskTypeEnum.Trigger });
                commander.Execute(new TaskItem() { TaskType = TaskTypeEnum.Stop });
                commander.Execute(new TaskItem() { TaskType = TaskTypeEnum.Start, Params = "48000,1" });
                Assert.Equal(SampleDataTypeEnum.Stereo, Receiver.SampleDataType);

                var items = new LogSqliteData().GetItems(DateTime.MinValue);
                Assert.Equal(new[] { 2, 0, 0, 1, 2, 2, 0 }, items.Select(i => i.Type));
                Assert.Equal(items[0].TimeStamp, items[1].TimeStamp);
                Assert.Equal(62.5, items[2].Level);
                Assert.Empty(new LogSqliteData().GetItems(DateTime.Now.AddMinutes(1)));
            }
        }

        [Fact]
        public void StartWithoutParametersStillWritesItsRows()
        {
            using (new TestFolder())
            {
                new Commander().Execute(new TaskItem() { TaskType = TaskTypeEnum.Start });
                Assert.Equal(new[] { 2, 0 }, new LogSqliteData().GetItems(DateTime.MinValue).Select(i => i.Type));
            }
        }

        [Fact]
        public void UpdateReloadsTheSettingsAndStartsTheFtpWorker()
        {
            using (TestFolder folder = new TestFolder())
            {
                Commander commander = new Commander();
                commander.Execute(new TaskItem() { TaskType = TaskTypeEnum.Update });
                Assert.DoesNotContain("Worker started", folder.Log());

                System.IO.File.WriteAllText(folder.File("snooper.ini"), "[FTP]\nUPLOADSOUNDFILES=1\n");
                commander.Execute(new TaskItem() { TaskType = TaskTypeEnum.Update });
                Assert.Contains("Worker started", folder.Log());
            }
        }
    }
}
