namespace Maintenance
{
    using System.ComponentModel;

    /// <summary>
    /// General, sound and debug settings. Copies the settings when constructed. Edits stay local
    /// until Apply writes them back.
    /// </summary>
    internal class MiscProp
    {
        private TriggerTypeEnum triggerDetection = IniSettings.TriggerDetection;
        private int markerToneFrequency = IniSettings.MarkerToneFrequency;
        private int maxAdjustableSensLevel = IniSettings.MaxAdjustableSensLevel;
        private bool autoDeleteToRecyclBin = IniSettings.AutoDeleteToRecyclBin;
        private bool generateXmlFile = IniSettings.GenerateXmlFile;
        private bool enableTrayIconBlink = IniSettings.EnableTrayIconBlink;
        private int trayIconIndex = IniSettings.TrayIconIndex;
        private int debugLogMax = IniSettings.DebugLogMax;

        public override string ToString()
        {
            return string.Empty;
        }

        public void Apply()
        {
            IniSettings.TriggerDetection = this.triggerDetection;
            IniSettings.MarkerToneFrequency = this.markerToneFrequency;
            IniSettings.MaxAdjustableSensLevel = this.maxAdjustableSensLevel;
            IniSettings.AutoDeleteToRecyclBin = this.autoDeleteToRecyclBin;
            IniSettings.GenerateXmlFile = this.generateXmlFile;
            IniSettings.EnableTrayIconBlink = this.enableTrayIconBlink;
            IniSettings.TrayIconIndex = this.trayIconIndex;
            IniSettings.DebugLogMax = this.debugLogMax;
        }

        [Category("General"), DisplayName("Trigger detection"), Description("How a recording is triggered, (default = Level)")]
        public TriggerTypeEnum TriggerDetection { get { return triggerDetection; } set { triggerDetection = value; } }

        [Category("Sound"), DisplayName("Marker tone frequency"), Description("Frequency of the marker tone in Hz, (default = 1500)")]
        public int MarkerToneFrequency { get { return markerToneFrequency; } set { markerToneFrequency = value; } }

        [Category("Sound"), DisplayName("Max sensitivity level"), Description("Highest adjustable sensitivity level, (default = 2000)")]
        public int MaxAdjustableSensLevel { get { return maxAdjustableSensLevel; } set { maxAdjustableSensLevel = value; } }

        [Category("General"), DisplayName("Delete to recycle bin"), Description("Deleted files go to the recycle bin, (default = true)")]
        public bool AutoDeleteToRecyclBin { get { return autoDeleteToRecyclBin; } set { autoDeleteToRecyclBin = value; } }

        [Category("General"), DisplayName("Generate xml file"), Description("Generate an xml file for each recording, (default = false)")]
        public bool GenerateXmlFile { get { return generateXmlFile; } set { generateXmlFile = value; } }

        [Category("General"), DisplayName("Tray icon blink"), Description("Blink the tray icon while recording, (default = true)")]
        public bool EnableTrayIconBlink { get { return enableTrayIconBlink; } set { enableTrayIconBlink = value; } }

        [Category("General"), DisplayName("Tray icon"), Description("Index of the tray icon, (default = 2)")]
        public int TrayIconIndex { get { return trayIconIndex; } set { trayIconIndex = value; } }

        [Category("Debug"), DisplayName("Max log lines"), Description("Lines kept in the error log, (default = 2000)")]
        public int DebugLogMax { get { return debugLogMax; } set { debugLogMax = value; } }
    }
}
