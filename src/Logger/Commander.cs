using System;
using Logger.Sqlite;
using Logger;
using Logger.Analyzer;
using Maintenance;

namespace Logger
{
    /// <summary>
    /// Class for handling of in commands (from RecordingDispatcher commands)
    /// </summary>
    internal class Commander
    {
        #region Private members
        private LogSqliteData dbLog;

        #endregion

        /// <summary>
        /// Method for executing commands
        /// </summary>
        /// <param name="cmd">The command to execute</param>
        public void Execute(TaskItem cmd)
        {

            // The database object is created lazily on the first command and reused afterwards.
            if (dbLog == null)
            {
                dbLog = new LogSqliteData();
            }

            DateTime dt = DateTime.Now;

            try
            {
                switch (cmd.TaskType)
                {
                    case TaskTypeEnum.Start:

                        // On start a type 2 entry is written first, then a type 0 entry, both with
                        // the same timestamp.
                        dbLog.Insert(new LogDataItem() { Type = 2, TimeStamp = dt });

                        dbLog.Insert(new LogDataItem() { Type = 0, TimeStamp = dt });

                        CheckFtpSettings();

                        if (IniSettings.FtpUploadGraph)
                            GraphWorker.Start();

                        // Params must be "sampleRate,channels". Channel "0" means mono and any
                        // other value means stereo. A bad or short string throws, which the outer
                        // catch swallows after the database writes and worker starts have already
                        // happened.
                        string[] sampleinfo = (cmd.Params as string).Split(new char[] { ',' });
                        Analyzer.DataCollector.Receiver.SampleRate = System.Convert.ToInt32(sampleinfo[0]);

                        if (sampleinfo[1] == "0")
                            Analyzer.DataCollector.Receiver.SampleDataType = SampleDataTypeEnum.Mono;
                        else
                            Analyzer.DataCollector.Receiver.SampleDataType = SampleDataTypeEnum.Stereo;

                        break;

                    case TaskTypeEnum.Stop:
                        dbLog.Insert(new LogDataItem() { Type = 2, TimeStamp = dt });
                        // Stopping signals the FTP worker once so pending files are handled,
                        // without stopping it.
                        GraphWorker.Stop();
                        FtpWorker.Signal();
                        break;

                    case TaskTypeEnum.DataLog:
                        {
                            dbLog.Insert(cmd.Params as LogDataItem);
                            break;
                        }

                    case TaskTypeEnum.Update:
                        // Settings are reloaded from disk so the FTP worker state follows the new
                        // upload flags.
                        IniSettings.Load();
                        CheckFtpSettings();
                        break;

                    case TaskTypeEnum.Trigger:
                        Analyzer.DataCollector.Receiver.TriggerReceived();
                        break;

                }
            }
            catch { }

        }

        /// <summary>
        /// The FTP worker runs whenever either sound file upload or graph upload is enabled.
        /// </summary>
        private static void CheckFtpSettings()
        {
            if (IniSettings.FtpUploadSoundFiles || IniSettings.FtpUploadGraph)
                FtpWorker.Start();
            else
                FtpWorker.Stop();
        }

    }
}
