using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Maintenance;
using Xunit;

namespace Logger.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void EditedSettingsSurviveSaveThenLoad()
        {
            using (new TestFolder())
            {
                IniSettings.LoggerGraphTitle = "Garden";
                IniSettings.LoggerCurveColor = Color.FromArgb(255, 10, 20, 30);
                IniSettings.FtpInterval = TimeSpan.FromSeconds(90);
                IniSettings.MailSendWithoutAttachment = true;
                IniSettings.TriggerDetection = TriggerTypeEnum.MarkerTone;
                IniSettings.Save();
                IniSettings.LoggerGraphTitle = null;
                IniSettings.LoggerCurveColor = Color.Empty;
                IniSettings.FtpInterval = TimeSpan.Zero;
                IniSettings.MailSendWithoutAttachment = false;
                IniSettings.TriggerDetection = TriggerTypeEnum.Level;

                IniSettings.Load();
                Assert.Equal("Garden", IniSettings.LoggerGraphTitle);
                Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), IniSettings.LoggerCurveColor.ToArgb());
                Assert.Equal(TimeSpan.FromSeconds(90), IniSettings.FtpInterval);
                Assert.True(IniSettings.MailSendWithoutAttachment);
                Assert.Equal(TriggerTypeEnum.MarkerTone, IniSettings.TriggerDetection);
            }
        }

        [Fact]
        public void AFolderWithoutSnooperIniLoadsTheDefaults()
        {
            IniSettings.FtpPort = 0;
            IniSettings.LoggerImageName = null;
            using (new TestFolder())
            {
                Assert.Equal(21, IniSettings.FtpPort);
                Assert.Equal("snooper_logger_graph.png", IniSettings.LoggerImageName);
                Assert.Equal(TimeSpan.FromHours(2), IniSettings.FtpDateRange);
                Assert.Equal(Color.White.ToArgb(), IniSettings.LoggerBgColor.ToArgb());
                Assert.Equal(ShowInfoEnum.InfoBar, IniSettings.ShowInfo);
            }
        }

        [Fact]
        public void GetAllLogTrimsTheLogToTheNewestDebugLogMaxLines()
        {
            using (TestFolder folder = new TestFolder("[DEBUG]\nMAXSIZE=3\n"))
            {
                for (int i = 1; i <= 5; i++)
                    ErrLogManager.Instance.LogMessage("Info", "line " + i);

                string[] lines = ErrLogManager.Instance.GetAllLog();
                Assert.Equal(3, lines.Length);
                Assert.EndsWith("line 5", lines[2]);
                Assert.Equal(lines, File.ReadAllLines(folder.File("log.txt")));
            }
        }

        [Fact]
        public void GetAllLinesKeepsTheNewestLines()
        {
            using (new TestFolder())
            {
                LoggerDataFile data = new LoggerDataFile();
                for (int i = 1; i <= 5; i++)
                    data.AppendText("entry " + i);

                Assert.Equal(new[] { "entry 4", "entry 5" }, data.GetAllLines(2));
                Assert.Equal(5, data.GetAllLines().Length);
            }
        }

        [Fact]
        public void OkInTheDialogSavesTheEditedGroupsAndCancelSavesNothing()
        {
            using (TestFolder folder = new TestFolder())
            {
                Assert.Equal(10000, this.EditInDialog(false));
                Assert.False(File.Exists(folder.File("snooper.ini")));

                this.EditInDialog(true);
                IniSettings.MailMaxSize = 0;
                IniSettings.LoggerGraphWidth = 0;
                IniSettings.Load();
                Assert.Equal(500, IniSettings.MailMaxSize);
                Assert.Equal(640, IniSettings.LoggerGraphWidth);
            }
        }

        /// <summary>
        /// Changes a mail value and the image width in the dialog, clicks OK or Cancel and returns
        /// the mail value that IniSettings then holds.
        /// </summary>
        private int EditInDialog(bool ok)
        {
            using (frmAdvProperties form = new frmAdvProperties())
            {
                PropInfo info = (PropInfo)form.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                info.MailProp.MailMaxSize = 500;
                info.FtpProp.Image.Width = 640;
                form.Show();
                (ok ? form.AcceptButton : form.CancelButton).PerformClick();
                Assert.False(form.Visible);
            }
            return IniSettings.MailMaxSize;
        }
    }
}
