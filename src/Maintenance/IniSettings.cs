using System;
using System.Drawing;
using IniHandler;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Maintenance
{
    /// <summary>
    /// Holds every setting as static fields. Load fills them from snooper.ini and Save writes most
    /// of them back, so callers read the fields directly after Load.
    /// </summary>
    internal static class IniSettings
    {
        private static string filename;
        private static string appDataPath;

        #region Snooper Logger
        public static Color LoggerChartBgStartColor;

        public static Color LoggerChartBgStopColor;

        public static Color LoggerCurveColor;

        public static Color LoggerCurveFillColor;

        public static Color LoggerBgColor;

        public static Color LoggerTriggLevelColor;

        public static Color LoggerGridColor;

        public static Color LoggerRawCurveColor;

        public static Color LoggerInfoBarColor;

        public static Color LoggerTextColor;

        public static string LoggerGraphTitle;

        public static string MailBodyText;

        public static int MarkerToneFrequency;

        public static string FtpServer = String.Empty;
        public static string FtpUser = String.Empty;
        public static string FtpPassword = String.Empty;
        public static string FtpFileFilter;
        public static int FtpMaxBatchSize;
        public static int LoggerGraphWidth = 1200;
        public static int LoggerGraphHeight = 700;
        public static bool FtpDelete;
        public static TimeSpan FtpInterval;
        public static bool FtpUploadSoundFiles;
        public static bool FtpUploadGraph;
        public static TimeSpan FtpUploadGraphInterval;
        public static TimeSpan FtpDateRange;
        public static string LoggerImageName;
        public static bool AutoDeleteToRecyclBin;

        public static bool LoggerShowLegend;
        public static bool LoggerShowGridLines;


        public static bool LoggerShowRawCurve;
        public static bool LoggerShowLevelCurve;
        public static bool LoggerShowTriggLine;
        public static int FtpPort;

        #endregion Snooper Logger


        // [FTP]
        public static string FtpPath;

        public static bool FtpUsePassiveMode;

        public static bool MailSendWithoutAttachment;

        public static int MailMaxSize;

        public static int DebugLogMax;

        public static bool GenerateXmlFile;
        private static string[] bitrate = new string[] { "8 Kbit/s", "16 Kbit/s", "24 Kbit/s", "32 Kbit/s", "64 Kbit/s", "96 Kbit/s",
                                                         "128 Kbit/s", "160 Kbit/s", "192 Kbit/s", "224 Kbit/s", "256 Kbit/s", 
                                                         "320 Kbit/s"};

        private static string[] samplerate = new string[] { "12 KHz", "16 KHz", "22.050 KHz", "24 KHz", "32 KHz", "44.1 KHz",
                                                            "48 KHz", "11.025 KHz" };

        public static string BitRate;

        public static string SampleRate;

        public static string SoundMode;


        public static TriggerTypeEnum TriggerDetection;

        public static double CalibrationFactor;

        public static ShowInfoEnum ShowInfo;
        public static bool EnableTrayIconBlink;
        public static int TrayIconIndex;

        public static int MaxAdjustableSensLevel;


        public static ReaderWriterLock locker = new ReaderWriterLock();

        public static void SetAppDataPath(string path)
        {
            appDataPath = path;
            // SetAppDataPath must run before Load, Save or any class that builds a path from
            // AppDataPath, or the file path is null.
            filename = System.IO.Path.Combine(appDataPath, "snooper.ini");
        }

        /// <summary>
        /// Lock protected load of settings
        /// </summary>
        internal static void Load()
        {
            // If the lock is not granted within 2000 ms this throws outside the try, so no field
            // is read and the release in finally is never reached.
            locker.AcquireWriterLock(2000);
            try
            {
                var reader = new IniReader(filename);
                MailBodyText = reader.ReadString("MAIL", "BODY", "Please hear the attached sound file");
                FtpUploadSoundFiles = reader.ReadInteger("FTP", "UPLOADSOUNDFILES", 0) == 1;
                FtpFileFilter = reader.ReadString("FTP", "FILEFILTER", ".mp3,.wav,.png,.enc,.bmp,.jpg,.xml");
                FtpMaxBatchSize = reader.ReadInteger("FTP", "MAXBATCH", 10);
                FtpDelete = reader.ReadInteger("FTP", "DELETE", 1) == 1;

                // INTERVAL and DATERANGE are stored as whole seconds, e.g. 7200 gives a two hour
                // date range.
                FtpInterval = new TimeSpan(0, 0, reader.ReadInteger("FTP", "INTERVAL", 30));
                FtpDateRange = new TimeSpan(0, 0, reader.ReadInteger("FTP", "DATERANGE", 7200));
                FtpServer = reader.ReadString("FTP", "SERVER", "");
                FtpUser = reader.ReadString("FTP", "USER", "");
                FtpPassword = reader.ReadString("FTP", "PASSWORD", "");
                LoggerImageName = reader.ReadString("FTP", "GRAPHNAME", "snooper_logger_graph.png");
                FtpUploadGraph = reader.ReadInteger("FTP", "UPLOADGRAPH", 0) == 1;
                FtpPath = reader.ReadString("FTP", "PATH", "/");
                FtpPort = reader.ReadInteger("FTP", "PORT", 21);
                FtpUsePassiveMode = reader.ReadInteger("FTP", "USEPASSIVEMODE", 1) == 1;

                FtpUploadGraphInterval = new TimeSpan(0, 0, reader.ReadInteger("LOGGER", "UPLOADGRAPHINTERVAL", 300));

                LoggerGraphWidth = reader.ReadInteger("LOGGER", "GRAPHWIDTH", 1200);
                LoggerGraphHeight = reader.ReadInteger("LOGGER", "GRAPHHEIGHT", 700);

                MarkerToneFrequency = reader.ReadInteger("SOUND", "MARKFREQ", 1500);
                MaxAdjustableSensLevel = reader.ReadInteger("SOUND", "MAXSENSADJLEVEL", 2000);

                // Colors are stored as signed ARGB integers. Opaque white is 0xFFFFFFFF, which is
                // written as -1.
                LoggerBgColor = Color.FromArgb(reader.ReadInteger("LOGGER", "BGCOLOR", Color.White.ToArgb()));
                LoggerTriggLevelColor = Color.FromArgb(reader.ReadInteger("LOGGER", "TRIGGCOLOR", Color.Red.ToArgb()));
                LoggerChartBgStartColor = Color.FromArgb(reader.ReadInteger("LOGGER", "CHARTBGSTARTCOLOR", Color.FromArgb(240, 0, 0, 0).ToArgb()));
                LoggerChartBgStopColor = Color.FromArgb(reader.ReadInteger("LOGGER", "CHARTBGSTOPCOLOR", Color.FromArgb(255, 0, 0, 0).ToArgb()));
                LoggerCurveColor = Color.FromArgb(reader.ReadInteger("LOGGER", "CURVECOLOR", Color.FromArgb(250, 0, 192, 0).ToArgb()));
                LoggerCurveFillColor = Color.FromArgb(reader.ReadInteger("LOGGER", "FILLCOLOR", Color.FromArgb(160, 0, 90, 0).ToArgb()));
                LoggerRawCurveColor = Color.FromArgb(reader.ReadInteger("LOGGER", "RAWCURVECOLOR", Color.FromArgb(70, 100, 255, 255).ToArgb()));
                LoggerInfoBarColor = Color.FromArgb(reader.ReadInteger("LOGGER", "INFOBARCOLOR", Color.FromArgb(255, 211, 211, 11).ToArgb()));
                LoggerTextColor = Color.FromArgb(reader.ReadInteger("LOGGER", "TEXTCOLOR", Color.FromArgb(255, 0, 0, 0).ToArgb()));

                LoggerGraphTitle = reader.ReadString("LOGGER", "GRAPHTITLE", "");

                AutoDeleteToRecyclBin = reader.ReadInteger("GENERAL", "DELTORECYCLE", 1) == 1;
                LoggerShowLegend = reader.ReadInteger("LOGGER", "SHOWLEGEND", 1) == 1;
                LoggerShowGridLines = reader.ReadInteger("LOGGER", "SHOWGRIDLINES", 1) == 1;

                MailMaxSize = reader.ReadInteger("MAIL", "MAXSIZE", 10000);
                // The stored key means "send with attachment", so the flag is inverted: 1 in the
                // file gives false here.
                MailSendWithoutAttachment = (reader.ReadInteger("MAIL", "SENDWITHATTACH", 1) == 0);
                DebugLogMax = reader.ReadInteger("DEBUG", "MAXSIZE", 2000);

                LoggerGridColor = Color.FromArgb(reader.ReadInteger("LOGGER", "GRIDCOLOR", Color.Gray.ToArgb()));

                GenerateXmlFile = reader.ReadInteger("GENERAL", "XMLGENERATION", 0) == 1;

                // BITRATE and SAMPLERATE are indexes into the tables above. An index outside 0..11
                // or 0..7 throws, and the catch then leaves every later field unread.
                BitRate = bitrate[reader.ReadInteger("SOUND", "BITRATE", 0)];
                SampleRate = samplerate[reader.ReadInteger("SOUND", "SAMPLERATE", 0)];
                SoundMode = reader.ReadInteger("SOUND", "STEREO", 1) == 1 ? "Stereo" : "Mono";
                LoggerShowRawCurve = reader.ReadInteger("LOGGER", "SHOWRAWCURVE", 0) == 1;
                LoggerShowLevelCurve = reader.ReadInteger("LOGGER", "SHOWLEVELCURVE", 1) == 1;
                LoggerShowTriggLine = reader.ReadInteger("LOGGER", "SHOWTRIGGLINE", 1) == 1;

                // Any nonzero value maps to MarkerTone, so only Level and MarkerTone survive a load.
                TriggerDetection = reader.ReadInteger("GENERAL", "TRIGGDETECTION", 0) == 0 ? TriggerTypeEnum.Level : TriggerTypeEnum.MarkerTone;

                // Parsed with the current culture. Save writes it with ToString the same way, so
                // the file is only portable between machines with the same decimal separator.
                CalibrationFactor = double.Parse(reader.ReadString("LOGGER", "CALFACTOR", "0"));

                ShowInfo = (ShowInfoEnum)reader.ReadInteger("LOGGER", "SHOWINFO", 1);

                EnableTrayIconBlink = reader.ReadInteger("GENERAL", "TRAYRECBLINK", 1) == 1;

                TrayIconIndex = reader.ReadInteger("GENERAL", "TRAYICONINDEX", 2);

            }
            catch
            {
                // A read failure keeps every field already assigned and leaves later ones at their
                // previous values. Nothing is rethrown.
                ErrLogManager.Instance.LogMessage("Error", "Problems reading settings from snooper.ini, possible that file is corrupt.");
            }
            finally
            {
                locker.ReleaseWriterLock();
            }
        }



        public static void Save()
        {
            // Writes without taking the lock. FTP server, user, password, port, path, file filter,
            // upload flags, bitrate, sample rate and stereo are never written back here.
            var writer = new IniReader(filename);
            // [LOGGER]
            writer.Write("LOGGER", "SHOWLEGEND", LoggerShowLegend ? 1 : 0);
            writer.Write("LOGGER", "SHOWGRIDLINES", LoggerShowGridLines ? 1 : 0);
            writer.Write("LOGGER", "BGCOLOR", LoggerBgColor.ToArgb());
            writer.Write("LOGGER", "TRIGGCOLOR", LoggerTriggLevelColor.ToArgb());
            writer.Write("LOGGER", "CHARTBGSTARTCOLOR", LoggerChartBgStartColor.ToArgb());
            writer.Write("LOGGER", "CHARTBGSTOPCOLOR", LoggerChartBgStopColor.ToArgb());
            writer.Write("LOGGER", "CURVECOLOR", LoggerCurveColor.ToArgb());
            writer.Write("LOGGER", "RAWCURVECOLOR", LoggerRawCurveColor.ToArgb());
            writer.Write("LOGGER", "FILLCOLOR", LoggerCurveFillColor.ToArgb());
            writer.Write("LOGGER", "GRIDCOLOR", LoggerGridColor.ToArgb());
            writer.Write("LOGGER", "INFOBARCOLOR", LoggerInfoBarColor.ToArgb());
            writer.Write("LOGGER", "TEXTCOLOR", LoggerTextColor.ToArgb());
            writer.Write("LOGGER", "GRAPHWIDTH", LoggerGraphWidth);
            writer.Write("LOGGER", "GRAPHHEIGHT", LoggerGraphHeight);
            // Convert.ToInt32 rounds fractional seconds to the nearest integer, banker's style on
            // .5.
            writer.Write("LOGGER", "UPLOADGRAPHINTERVAL", (Convert.ToInt32(FtpUploadGraphInterval.TotalSeconds)));
            writer.Write("LOGGER", "GRAPHTITLE", LoggerGraphTitle);

            // [FTP]
            writer.Write("FTP", "GRAPHNAME", LoggerImageName);
            writer.Write("FTP", "MAXBATCH", FtpMaxBatchSize);
            writer.Write("FTP", "INTERVAL", (Convert.ToInt32(FtpInterval.TotalSeconds)));
            writer.Write("FTP", "DATERANGE", (Convert.ToInt32(FtpDateRange.TotalSeconds)));
            writer.Write("FTP", "USEPASSIVEMODE", FtpUsePassiveMode ? 1 : 0);

            // [MAIL]
            writer.Write("MAIL", "BODY", MailBodyText);


            // [SOUND]
            writer.Write("SOUND", "MARKFREQ", MarkerToneFrequency);


            // [GENERAL]
            writer.Write("GENERAL", "DELTORECYCLE", AutoDeleteToRecyclBin ? 1 : 0);

            writer.Write("MAIL", "MAXSIZE", MailMaxSize);
            writer.Write("MAIL", "SENDWITHATTACH", MailSendWithoutAttachment ? 0 : 1);

            writer.Write("DEBUG", "MAXSIZE", DebugLogMax);

            writer.Write("GENERAL", "XMLGENERATION", GenerateXmlFile ? 1 : 0);

            writer.Write("GENERAL", "TRIGGDETECTION", TriggerDetection == TriggerTypeEnum.Level ? 0 : 1);

            writer.Write("LOGGER", "SHOWRAWCURVE", LoggerShowRawCurve ? 1 : 0);
            writer.Write("LOGGER", "SHOWLEVELCURVE", LoggerShowLevelCurve ? 1 : 0);
            writer.Write("LOGGER", "SHOWTRIGGLINE", LoggerShowTriggLine ? 1 : 0);

            writer.Write("LOGGER", "SHOWINFO", (int)ShowInfo);

            writer.Write("LOGGER", "CALFACTOR", CalibrationFactor.ToString());

            writer.Write("GENERAL", "TRAYRECBLINK", EnableTrayIconBlink ? 1 : 0);
            writer.Write("GENERAL", "TRAYICONINDEX", TrayIconIndex);

            writer.Write("SOUND", "MAXSENSADJLEVEL", MaxAdjustableSensLevel);
        }



        public static string AppDataPath { get { return appDataPath; } }



    }

}
