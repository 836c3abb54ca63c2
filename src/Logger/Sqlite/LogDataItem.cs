using System;

namespace Logger.Sqlite
{
    /// <summary>
    /// One row of the log database. Type 0 is a level point, 1 a trigger and 2 a break in the
    /// curve.
    /// </summary>
    internal class LogDataItem
    {
        public int Type { get; set; }

        public DateTime TimeStamp { get; set; }

        public double Level { get; set; }
    }
}
