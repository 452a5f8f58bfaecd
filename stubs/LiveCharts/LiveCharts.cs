// Stand-in for the core of LiveCharts 0.9: only the members that CalleTro.Charts calls. It draws nothing.
using System.Collections.Generic;
using System.Windows;

namespace LiveCharts
{
    public class SeriesCollection : List<ISeries>
    {
    }

    public interface ISeries
    {
        IChartValues ActualValues { get; }

        /// <summary>
        /// The chart that shows the series, set when the series is given to it; GetPoints places
        /// the points on its plot area.
        /// </summary>
        Wpf.Charts.Base.Chart Chart { get; set; }
    }

    public interface IChartValues
    {
        IEnumerable<ChartPoint> GetPoints(ISeries series);
    }

    public class ChartPoint
    {
        /// <summary>
        /// The value's index.
        /// </summary>
        public double X { get; set; }

        public double Y { get; set; }

        /// <summary>
        /// The point's place in pixels on the plot-area Canvas.
        /// </summary>
        public Point ChartLocation { get; set; }
    }
}
