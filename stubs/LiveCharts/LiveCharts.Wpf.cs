// Stand-in for LiveCharts.Wpf: only the members that CalleTro.Charts calls. It draws nothing: the
// chart's content is a Canvas holding the empty plot-area Canvas, then an empty TextBlock for each
// axis's title.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LiveCharts.Wpf.Charts.Base
{
    public abstract class Chart : UserControl
    {
        private readonly Canvas PlotArea = new Canvas { Background = Brushes.Transparent };
        private SeriesCollection _Series = new SeriesCollection();

        protected Chart()
        {
            Content = new Canvas { Children = { PlotArea, new TextBlock(), new TextBlock() } };
        }

        public List<Axis> AxisX { get; } = new List<Axis>();

        public List<Axis> AxisY { get; } = new List<Axis>();

        public UserControl DataTooltip { get; } = new UserControl();

        /// <summary>
        /// Setting the series ties each of them to this chart.
        /// </summary>
        public SeriesCollection Series
        {
            get
            {
                return _Series;
            }
            set
            {
                _Series = value;
                foreach (ISeries series in value)
                {
                    series.Chart = this;
                }
            }
        }

        /// <summary>
        /// Places an X and a Y value in pixels on the plot area, by the first axes' MinValue to
        /// MaxValue.
        /// </summary>
        internal Point ToPlotArea(double x, double y)
        {
            return new Point((x - AxisX[0].MinValue) / (AxisX[0].MaxValue - AxisX[0].MinValue) * PlotArea.ActualWidth,
                (AxisY[0].MaxValue - y) / (AxisY[0].MaxValue - AxisY[0].MinValue) * PlotArea.ActualHeight);
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            // Here the plot area takes the whole control's size, so ToPlotArea leaves no room for
            // axis labels, unlike LiveCharts, which insets the plot area by the space the axes
            // need.
            PlotArea.Width = sizeInfo.NewSize.Width;
            PlotArea.Height = sizeInfo.NewSize.Height;
        }
    }
}

namespace LiveCharts.Wpf
{
    public class CartesianChart : Charts.Base.Chart
    {
    }

    public class Axis
    {
        public bool ShowLabels { get; set; }
        /// <summary>
        /// MinValue and MaxValue start at 0 in this stub, while LiveCharts defaults them to NaN,
        /// which means the range is fitted to the data.
        /// </summary>
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public double FontSize { get; set; }
        public Func<double, string> LabelFormatter { get; set; }
        public SectionsCollection Sections { get; set; }
        public IList<string> Labels { get; set; }
    }

    public class AxisSection
    {
        public double Value { get; set; }
        public double SectionWidth { get; set; }
        public Brush Stroke { get; set; }
        public double StrokeThickness { get; set; }
    }

    public class SectionsCollection : List<AxisSection>
    {
    }

    public class LineSeries : ISeries
    {
        public Thickness Margin { get; set; }
        public bool DataLabels { get; set; }
        public double LineSmoothness { get; set; }
        public double StrokeThickness { get; set; }
        public Brush Stroke { get; set; }
        public Brush Fill { get; set; }
        public Geometry PointGeometry { get; set; }
        public double PointGeometrySize { get; set; }
        public IChartValues Values { get; set; }
        public IChartValues ActualValues
        {
            get
            {
                return Values;
            }
        }
        public Charts.Base.Chart Chart { get; set; }
    }

    public static class DefaultGeometries
    {
        public static Geometry Circle { get; } = new EllipseGeometry(new Point(0.5, 0.5), 0.5, 0.5);
    }
}
