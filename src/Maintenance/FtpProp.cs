namespace Maintenance
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// FTP upload settings and the graph image. Copies the settings when constructed. Edits stay
    /// local until Apply writes them back.
    /// </summary>
    internal class FtpProp
    {
        private int ftpMaxBatchSize = IniSettings.FtpMaxBatchSize;
        private TimeSpan ftpInterval = IniSettings.FtpInterval;
        private bool ftpUsePassiveMode = IniSettings.FtpUsePassiveMode;
        private ImageProp image = new ImageProp();

        public override string ToString()
        {
            return string.Empty;
        }

        public void Apply()
        {
            IniSettings.FtpMaxBatchSize = this.ftpMaxBatchSize;
            IniSettings.FtpInterval = this.ftpInterval;
            IniSettings.FtpUsePassiveMode = this.ftpUsePassiveMode;
            this.image.Apply();
        }

        [Category("FTP"), DisplayName("Max batch size"), Description("Files uploaded in one pass, (default = 10)")]
        public int FtpMaxBatchSize { get { return ftpMaxBatchSize; } set { ftpMaxBatchSize = value; } }

        [Category("FTP"), DisplayName("Interval"), Description("Time between upload passes (hh:mm:ss), (default = 00:00:30)")]
        public TimeSpan FtpInterval { get { return ftpInterval; } set { ftpInterval = value; } }

        [Category("FTP"), DisplayName("Passive mode"), Description("Use passive mode, (default = true)")]
        public bool FtpUsePassiveMode { get { return ftpUsePassiveMode; } set { ftpUsePassiveMode = value; } }

        [Category("FTP"), DisplayName("Image"), Description("Logger graph image")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ImageProp Image { get { return image; } set { image = value; } }
    }
}
