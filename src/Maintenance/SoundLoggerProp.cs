namespace Maintenance
{
    using System.Drawing;
    using System.ComponentModel;

    /// <summary>
    /// The logger graph settings. Copies the settings when constructed. Edits stay local until Apply
    /// writes them back.
    /// </summary>
    internal class SoundLoggerProp
    {
        private string graphTitle = IniSettings.LoggerGraphTitle;
        private bool showLegend = IniSettings.LoggerShowLegend;
        private bool showGridLines = IniSettings.LoggerShowGridLines;
        private bool showLevelCurve = IniSettings.LoggerShowLevelCurve;
        private bool showRawCurve = IniSettings.LoggerShowRawCurve;
        private bool showTriggLine = IniSettings.LoggerShowTriggLine;
        private ShowInfoEnum showInfo = IniSettings.ShowInfo;
        private double calibrationFactor = IniSettings.CalibrationFactor;
        private Color chartBgStartColor = IniSettings.LoggerChartBgStartColor;
        private Color chartBgStopColor = IniSettings.LoggerChartBgStopColor;
        private Color curveColor = IniSettings.LoggerCurveColor;
        private Color curveFillColor = IniSettings.LoggerCurveFillColor;
        private Color bgColor = IniSettings.LoggerBgColor;
        private Color triggLevelColor = IniSettings.LoggerTriggLevelColor;
        private Color gridColor = IniSettings.LoggerGridColor;
        private Color rawCurveColor = IniSettings.LoggerRawCurveColor;
        private Color infoBarColor = IniSettings.LoggerInfoBarColor;
        private Color textColor = IniSettings.LoggerTextColor;

        public override string ToString()
        {
            return string.Empty;
        }

        public void Apply()
        {
            IniSettings.LoggerGraphTitle = this.graphTitle;
            IniSettings.LoggerShowLegend = this.showLegend;
            IniSettings.LoggerShowGridLines = this.showGridLines;
            IniSettings.LoggerShowLevelCurve = this.showLevelCurve;
            IniSettings.LoggerShowRawCurve = this.showRawCurve;
            IniSettings.LoggerShowTriggLine = this.showTriggLine;
            IniSettings.ShowInfo = this.showInfo;
            IniSettings.CalibrationFactor = this.calibrationFactor;
            IniSettings.LoggerChartBgStartColor = this.chartBgStartColor;
            IniSettings.LoggerChartBgStopColor = this.chartBgStopColor;
            IniSettings.LoggerCurveColor = this.curveColor;
            IniSettings.LoggerCurveFillColor = this.curveFillColor;
            IniSettings.LoggerBgColor = this.bgColor;
            IniSettings.LoggerTriggLevelColor = this.triggLevelColor;
            IniSettings.LoggerGridColor = this.gridColor;
            IniSettings.LoggerRawCurveColor = this.rawCurveColor;
            IniSettings.LoggerInfoBarColor = this.infoBarColor;
            IniSettings.LoggerTextColor = this.textColor;
        }

        [Category("Graph"), DisplayName("Title"), Description("Title of the logger graph")]
        public string GraphTitle { get { return graphTitle; } set { graphTitle = value; } }

        [Category("Graph"), DisplayName("Show legend"), Description("Show the legend of the curves")]
        public bool ShowLegend { get { return showLegend; } set { showLegend = value; } }

        [Category("Graph"), DisplayName("Show grid lines"), Description("Show grid lines in the chart")]
        public bool ShowGridLines { get { return showGridLines; } set { showGridLines = value; } }

        [Category("Graph"), DisplayName("Show level curve"), Description("Show the curve of the logged levels")]
        public bool ShowLevelCurve { get { return showLevelCurve; } set { showLevelCurve = value; } }

        [Category("Graph"), DisplayName("Show raw curve"), Description("Show the curve of the raw sound data")]
        public bool ShowRawCurve { get { return showRawCurve; } set { showRawCurve = value; } }

        [Category("Graph"), DisplayName("Show trigger line"), Description("Show the trigger level as a line")]
        public bool ShowTriggLine { get { return showTriggLine; } set { showTriggLine = value; } }

        [Category("Graph"), DisplayName("Show info"), Description("What the info bar shows, (default = InfoBar)")]
        public ShowInfoEnum ShowInfo { get { return showInfo; } set { showInfo = value; } }

        [Category("Graph"), DisplayName("Calibration factor"), Description("Calibration factor of the levels, (default = 0)")]
        public double CalibrationFactor { get { return calibrationFactor; } set { calibrationFactor = value; } }

        [Category("Colors"), DisplayName("Chart background start"), Description("Start color of the chart background")]
        public Color ChartBgStartColor { get { return chartBgStartColor; } set { chartBgStartColor = value; } }

        [Category("Colors"), DisplayName("Chart background stop"), Description("Stop color of the chart background")]
        public Color ChartBgStopColor { get { return chartBgStopColor; } set { chartBgStopColor = value; } }

        [Category("Colors"), DisplayName("Curve"), Description("Color of the level curve")]
        public Color CurveColor { get { return curveColor; } set { curveColor = value; } }

        [Category("Colors"), DisplayName("Curve fill"), Description("Fill color below the level curve")]
        public Color CurveFillColor { get { return curveFillColor; } set { curveFillColor = value; } }

        [Category("Colors"), DisplayName("Background"), Description("Background color of the graph")]
        public Color BgColor { get { return bgColor; } set { bgColor = value; } }

        [Category("Colors"), DisplayName("Trigger line"), Description("Color of the trigger line")]
        public Color TriggLevelColor { get { return triggLevelColor; } set { triggLevelColor = value; } }

        [Category("Colors"), DisplayName("Grid"), Description("Color of the grid lines")]
        public Color GridColor { get { return gridColor; } set { gridColor = value; } }

        [Category("Colors"), DisplayName("Raw curve"), Description("Color of the raw curve")]
        public Color RawCurveColor { get { return rawCurveColor; } set { rawCurveColor = value; } }

        [Category("Colors"), DisplayName("Info bar"), Description("Color of the info bar")]
        public Color InfoBarColor { get { return infoBarColor; } set { infoBarColor = value; } }

        [Category("Colors"), DisplayName("Text"), Description("Color of the text")]
        public Color TextColor { get { return textColor; } set { textColor = value; } }
    }
}
