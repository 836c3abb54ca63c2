using System;
using Logger.Sqlite;

namespace Logger.Analyzer.DataCollector
{
    /// <summary>
    /// Holds the sample format of the recording side and records its triggers.
    /// </summary>
    internal static class Receiver
    {
        public static int SampleRate { get; set; }

        public static SampleDataTypeEnum SampleDataType { get; set; }

        /// <summary>
        /// Writes a trigger (type 1) at the current time to the log database.
        /// </summary>
        public static void TriggerReceived()
        {
            new LogSqliteData().Insert(new LogDataItem() { Type = 1, TimeStamp = DateTime.Now });
        }
    }
}
