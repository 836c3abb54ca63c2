/*
 * Holds five graph and FTP image settings for editing. The System.ComponentModel attributes give
 * them display names and descriptions. Values are copied from IniSettings when an instance is
 * created, and edits stay local until Apply writes all five back.
 */
namespace Maintenance
{
    using System;
    using System.ComponentModel;

    internal class ImageProp
    {
        /// <summary>
        /// Field initializers run at construction, so each instance is a snapshot, and later
        /// IniSettings changes are not seen.
        /// </summary>
        private int height = IniSettings.LoggerGraphHeight;
        private string name = IniSettings.LoggerImageName;
        private TimeSpan loggerUploadInterval = IniSettings.FtpUploadGraphInterval;
        private TimeSpan ftpDateRange = IniSettings.FtpDateRange;
        private int width = IniSettings.LoggerGraphWidth;

        /// <summary>
        /// Returns an empty string, so the object shows no text wherever it is displayed as a
        /// string.
        /// </summary>
        public override string ToString()
        {
            return string.Empty;
        }

        /// <summary>
        /// All five values are written back, unchanged ones included, and none are checked. A width
        /// of 0, for example, is stored as is.
        /// </summary>
        public void Apply()
        {
            IniSettings.LoggerGraphWidth = this.width;
            IniSettings.LoggerGraphHeight = this.height;
            // A running GraphGenerator keeps its old interval, because GraphWorker reads this
            // setting only when creating one.
            IniSettings.FtpUploadGraphInterval = this.loggerUploadInterval;
            // FtpProcessor and GraphGenerator read this name on each call, so a new name applies
            // to their next upload check and image write.
            IniSettings.LoggerImageName = this.name;
            IniSettings.FtpDateRange = this.ftpDateRange;
        }

        /// <summary>
        /// This is the only property here with a Category attribute; the others carry none.
        /// </summary>
        [Category("FTP"), DisplayName("Timespan"), Description("Timespan from present time to show in graph (hh:mm:ss), (default = 02:00:00)")]
        public TimeSpan FtpDateRange
        {
            get
            {
                return this.ftpDateRange;
            }
            set
            {
                this.ftpDateRange = value;
            }
        }

        /// <summary>
        /// Backed by IniSettings.FtpUploadGraphInterval through Apply, despite the property's name.
        /// </summary>
        [DisplayName("Interval"), Description("Image generation interval (hh:mm:ss), (default = 00:05:00)")]
        public TimeSpan LoggerUploadToFTPInterval
        {
            get
            {
                return this.loggerUploadInterval;
            }
            set
            {
                this.loggerUploadInterval = value;
            }
        }

        [Description("Pixel height of image when saving, (default = 700)"), DisplayName("Image Height")]
        public int Height
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }

        [DisplayName("Image Name"), Description("Image name")]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        [DisplayName("Image Width"), Description("Pixel width of image when saving, (default = 1200)")]
        public int Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }
    }
}
