// Stand-in for LiveCharts.Geared: only the members that CalleTro.Charts calls. It draws nothing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace LiveCharts.Geared
{
    public enum Quality
    {
        Highest
    }

    public class GearedValues<T> : List<T>, IChartValues
    {
        public GearedValues(IEnumerable<T> data) : base(data)
        {
        }

        /// <summary>
        /// Nothing is drawn, so every quality keeps every value.
        /// </summary>
        public GearedValues<T> WithQuality(Quality quality)
        {
            return this;
        }

        public IEnumerable<ChartPoint> GetPoints(ISeries series)
        {
            return this.Select((value, index) =>
            {
                double y = Convert.ToDouble(value);
                return new ChartPoint { X = index, Y = y, ChartLocation = series.Chart.ToPlotArea(index, y) };
            });
        }
    }
}
