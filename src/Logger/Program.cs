using System;
using System.Globalization;
using System.IO;
using Logger.Sqlite;
using Maintenance;

namespace Logger
{
    /// <summary>
    /// Starts the logger on a data folder and hands the typed commands, one a line, to Commander
    /// as the recording side would, until the input ends.
    /// </summary>
    internal static class Program
    {
        private const string Commands = "Commands: start <sampleRate>,<channels> | stop | data <level> | update | trigger | settings";

        private static void Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : Directory.GetCurrentDirectory();
            Directory.CreateDirectory(path);
            IniSettings.SetAppDataPath(path);
            IniSettings.Load();
            Commander commander = new Commander();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(new char[] { ' ' }, 2);
                string rest = words.Length > 1 ? words[1].Trim() : string.Empty;
                switch (words[0])
                {
                    case "start":
                        commander.Execute(new TaskItem() { TaskType = TaskTypeEnum.Start, Params = rest });
                        break;
                    case "stop":
                        commander.Execute(new TaskItem() { TaskType = TaskTypeEnum.Stop });
                        break;
                    case "data":
                        double level;
                        if (double.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out level))
                            commander.Execute(new TaskItem() { TaskType = TaskTypeEnum.DataLog, Params = new LogDataItem() { Type = 0, TimeStamp = DateTime.Now, Level = level } });
                        else
                            Console.WriteLine("Not a level: " + rest);
                        break;
                    case "update":
                        commander.Execute(new TaskItem() { TaskType = TaskTypeEnum.Update });
                        break;
                    case "trigger":
                        commander.Execute(new TaskItem() { TaskType = TaskTypeEnum.Trigger });
                        break;
                    case "settings":
                        new AdvPropFormThread().ShowDialog();
                        break;
                    default:
                        Console.WriteLine(Commands);
                        break;
                }
            }

            // Ends the workers before the runtime aborts their threads at exit.
            GraphWorker.Stop();
            FtpWorker.Stop();
        }
    }
}
