using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using Logger.Sqlite;
using Maintenance;
using ZedGraph;

namespace Logger
{
    /// <summary>
    /// Draws the logged levels of the last FtpDateRange and saves them as the FTP image.
    /// </summary>
    internal class LoggerGraph
    {
        private ZedGraphControl graph;
        private LogSqliteData dbLog = new LogSqliteData();

        public LoggerGraph(ZedGraphControl graph)
        {
            this.graph = graph;
        }

        /// <summary>
        /// Redraw the graph from the log database and save it as a png image of
        /// LoggerGraphWidth x LoggerGraphHeight pixels
        /// </summary>
        /// <param name="file">The image file</param>
        public void SaveFtpImage(string file)
        {
            DateTime now = DateTime.Now;
            DateTime from = now - IniSettings.FtpDateRange;

            // Level points (type 0) make the curve, a break (type 2) leaves a gap in it. A filled
            // curve draws over missing points, so each part between breaks is a curve of its own.
            List<PointPairList> parts = new List<PointPairList>() { new PointPairList() };
            foreach (LogDataItem item in this.dbLog.GetItems(from))
            {
                if (item.Type == 0)
                    parts[parts.Count - 1].Add(new XDate(item.TimeStamp), item.Level);
                else if (item.Type == 2 && parts[parts.Count - 1].Count > 0)
                    parts.Add(new PointPairList());
            }

            GraphPane pane = this.graph.GraphPane;
            pane.CurveList.Clear();
            pane.Title.Text = IniSettings.LoggerGraphTitle;
            pane.Title.FontSpec.FontColor = IniSettings.LoggerTextColor;
            pane.Fill = new Fill(IniSettings.LoggerBgColor);
            pane.Chart.Fill = new Fill(IniSettings.LoggerChartBgStartColor, IniSettings.LoggerChartBgStopColor, 90F);
            pane.Legend.IsVisible = IniSettings.LoggerShowLegend;
            pane.Legend.FontSpec.FontColor = IniSettings.LoggerTextColor;

            pane.XAxis.Type = AxisType.Date;
            pane.XAxis.Scale.Min = new XDate(from);
            pane.XAxis.Scale.Max = new XDate(now);
            pane.XAxis.Title.Text = "Time";
            pane.YAxis.Title.Text = "Level";
            foreach (Axis axis in new Axis[] { pane.XAxis, pane.YAxis })
            {
                axis.Title.FontSpec.FontColor = IniSettings.LoggerTextColor;
                axis.Scale.FontSpec.FontColor = IniSettings.LoggerTextColor;
                axis.MajorGrid.IsVisible = IniSettings.LoggerShowGridLines;
                axis.MajorGrid.Color = IniSettings.LoggerGridColor;
            }

            if (IniSettings.LoggerShowLevelCurve)
            {
                // Only the first part is named, so the legend shows the curve once.
                foreach (PointPairList part in parts)
                {
                    LineItem curve = pane.AddCurve(pane.CurveList.Count == 0 ? "Level" : string.Empty, part, IniSettings.LoggerCurveColor, SymbolType.None);
                    curve.Line.Fill = new Fill(IniSettings.LoggerCurveFillColor);
                }
            }

            pane.AxisChange();
            using (System.Drawing.Bitmap image = pane.GetImage(IniSettings.LoggerGraphWidth, IniSettings.LoggerGraphHeight, 96F))
            {
                image.Save(file, ImageFormat.Png);
            }
        }
    }
}
