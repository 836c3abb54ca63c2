using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using Maintenance;

namespace Logger.Sqlite
{
    /// <summary>
    /// The log database, logdata.db in the app data folder. Every call opens its own connection,
    /// so instances on different threads do not share one.
    /// </summary>
    internal class LogSqliteData
    {
        private string connectionString;

        public LogSqliteData()
        {
            this.connectionString = "Data Source=" + System.IO.Path.Combine(IniSettings.AppDataPath, "logdata.db");
            // Timestamps are stored as ticks.
            this.Execute("CREATE TABLE IF NOT EXISTS logdata (id INTEGER PRIMARY KEY, type INTEGER, timestamp INTEGER, level REAL)", null);
        }

        public void Insert(LogDataItem item)
        {
            this.Execute("INSERT INTO logdata (type, timestamp, level) VALUES (@type, @timestamp, @level)", item);
        }

        /// <summary>
        /// Return the items from a time on, oldest first
        /// </summary>
        /// <param name="from">The oldest time to return</param>
        /// <returns>the items</returns>
        public List<LogDataItem> GetItems(DateTime from)
        {
            List<LogDataItem> items = new List<LogDataItem>();
            using (SqliteConnection connection = new SqliteConnection(this.connectionString))
            using (SqliteCommand cmd = new SqliteCommand("SELECT type, timestamp, level FROM logdata WHERE timestamp >= @from ORDER BY timestamp, id", connection))
            {
                cmd.Parameters.AddWithValue("@from", from.Ticks);
                connection.Open();
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        items.Add(new LogDataItem() { Type = reader.GetInt32(0), TimeStamp = new DateTime(reader.GetInt64(1)), Level = reader.GetDouble(2) });
                    }
                }
            }
            return items;
        }

        private void Execute(string sql, LogDataItem item)
        {
            using (SqliteConnection connection = new SqliteConnection(this.connectionString))
            using (SqliteCommand cmd = new SqliteCommand(sql, connection))
            {
                if (item != null)
                {
                    cmd.Parameters.AddWithValue("@type", item.Type);
                    cmd.Parameters.AddWithValue("@timestamp", item.TimeStamp.Ticks);
                    cmd.Parameters.AddWithValue("@level", item.Level);
                }
                connection.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
