/*
 * A WPF user control that shows one LiveCharts line series in a bordered chart, with a title area
 * beside it. Assigning Basedatas trims both lists with DelExtraData and redraws the chart. Each
 * redraw rebuilds the series, sets the x labels, raises the y maximum if needed and hooks a
 * mouse-move handler onto the inner plot canvas. On mouse move, the point whose horizontal band
 * holds the cursor is stored in LinePoint, whose setter raises OnMouseMoveGetPointData. Each
 * constructor calls InitializeComponent before CreateChart, because CreateChart adds to main_Grid.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using LiveCharts;
using LiveCharts.Wpf.Charts.Base;
using CalleTro.Charts.DataType;
using CalleTro.Common;
using System.Collections.Generic;

namespace CalleTro.Charts
{

    public partial class LineChart
    {

        /// <summary>
        /// Raised on every mouse move whose position falls in a point's band, with that point's
        /// index, y value and x label.
        /// </summary>
        public event OnMouseMoveGetPointDataEventHandler OnMouseMoveGetPointData;

        public delegate void OnMouseMoveGetPointDataEventHandler(object sender, PointData dataPoint);

        public struct PointData
        {
            /// <summary>
            /// Index of the point, rounded from its X, and also used to look up its label in
            /// xAxisDatas.
            /// </summary>
            public int number;
            public double value;
            public string xAxisLable;
        }
        /// <summary>
        /// 图表坐标参数结构体
        /// </summary>
        public struct chartDatas
        {
            public List<String> xAxisDatas; //x轴数据集
            public List<double> yAxisDatas; //y轴数据集
        }

        /// <summary>
        /// Only CreateChart reads these settings, so assigning new ones after construction does not
        /// rebuild the chart.
        /// </summary>
        public AxisSettings ChartAxisSettings { set; get; }
        private PointData _LinePoint;
        private PointData LinePoint
        {
            get
            {
                return _LinePoint;
            }

            set
            {
                _LinePoint = value;
                // Raised on every assignment, even when the point is the same as before, so
                // listeners get repeated calls while the cursor stays within one point's band.
                OnMouseMoveGetPointData?.Invoke(this, value);
            }
        }
        chartDatas _Basedatas;
        public chartDatas Basedatas
        {
            get
            {
                return _Basedatas;
            }

            set
            {
                // Both lists are trimmed with the same limit of 2000 before the struct is stored;
                // the ref lets the helper replace a list reference inside this copy.
                ProcessDatasHelper.DelExtraData(2000, ref value.yAxisDatas);
                ProcessDatasHelper.DelExtraData(2000, ref value.xAxisDatas);
                _Basedatas = value;
                // Redraws only when the whole struct is assigned; changing the lists through the
                // getter does not redraw.
                drawChart();
            }
        }
        /// <summary>
        /// Read only by drawChart, so it must be set before Basedatas to colour the line.
        /// </summary>
        public SolidColorBrush LineColor { set; get; }
        /// <summary>
        /// 只读图表数轴控件
        /// </summary>
        /// <returns>图表数轴数控件</returns>
        public LiveCharts.Wpf.CartesianChart Chart
        {
            get
            {
                return _Chart;
            }
        }
        /// <summary>
        /// 提示线数值:双向
        /// </summary>
        /// <returns>遮罩的值数值</returns>
        public double SectionValue
        {
            get
            {
                return _SectionValue;
            }

            set
            {
                // Writes to the first section of the first x axis; the field below only keeps the
                // value for the getter.
                var section = _Chart.AxisX[0].Sections[0];
                section.Value = value;
                _SectionValue = value;
            }
        }
        private double _SectionValue;
        /// <summary>
        /// Replaced in CreateChart by the standard chart, which is the instance actually shown.
        /// </summary>
        private LiveCharts.Wpf.CartesianChart _Chart;

        /// <summary>
        /// 标题控件名称
        /// </summary>
        public static DependencyProperty TitleNameProperty = DependencyProperty.Register("TitleName", typeof(string), typeof(LineChart), new PropertyMetadata(""));
        public string TitleName
        {
            get
            {
                return (string)GetValue(TitleNameProperty);
            }
            set
            {
                SetValue(TitleNameProperty, value);
            }
        }
        public LineChart()
        {
            this._Chart = new LiveCharts.Wpf.CartesianChart();
            ChartAxisSettings = new AxisSettings
            {
                xAxisMinimum = 0d,
                xAxisMaximum = 0d,
                xAxisInterval = 50d,
                yAxisMinimum = 0d,
                yAxisMaximum = 2000d,
                yAxisInterval = 500d,
                RangeLineMinimum = 800d,
                RangeLineMaximum = 1800d,
                yUnit = ""
            };
            InitializeComponent();
            CreateChart();
        }

        /// <summary>
        /// The defaults are overwritten by the passed settings before CreateChart reads them.
        /// </summary>
        public LineChart(AxisSettings chartAxisSettings)
        {
            this._Chart = new LiveCharts.Wpf.CartesianChart();
            ChartAxisSettings = new AxisSettings
            {
                xAxisMinimum = 0d,
                xAxisMaximum = 0d,
                xAxisInterval = 50d,
                yAxisMinimum = 0d,
                yAxisMaximum = 2000d,
                yAxisInterval = 500d,
                RangeLineMinimum = 800d,
                RangeLineMaximum = 1800d,
                yUnit = ""
            };
            InitializeComponent();
            this.ChartAxisSettings = chartAxisSettings;
            CreateChart();
        }

        /// <summary>
        /// The title font depends on the title border's actual size, so it is refitted on each size
        /// change.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            TitleChanged();
        }
        private void CreateChart()
        {
            // The chart is built from ChartAxisSettings, then wrapped in a gray border with
            // rounded corners inside main_Grid.
            _Chart = CalleTro.Charts.Chart.CreateStandardChart(ChartAxisSettings);
            var bd = new Border();
            bd.BorderThickness = new Thickness(1);
            bd.BorderBrush = System.Windows.Media.Brushes.Gray;
            bd.CornerRadius = new CornerRadius(5);

            bd.Child = _Chart;
            main_Grid.Children.Add(bd);
        }
        /// <summary>
        ///  绘制图表
        /// </summary>
        private void drawChart()
        {
            try
            {
                _Chart.Series.Clear();
                // Series was just cleared, so this branch always runs.
                if (_Chart.Series.Count == 0)
                {
                    var lineSeries = CalleTro.Charts.Chart.createLineSeries(LineColor, Basedatas.yAxisDatas.ToArray());
                    _Chart.Series = lineSeries;
                }
                // Any exception is swallowed by the empty catch. For an empty y list, Max throws
                // after the new series is set, leaving the axes unchanged and no handler attached.
                var ydatasMax = Basedatas.yAxisDatas.Max();
                // With 100 labels the x axis runs to 100, one unit per point index.
                _Chart.AxisX[0].MaxValue = Basedatas.xAxisDatas.Count;
                _Chart.AxisX[0].Labels = Basedatas.xAxisDatas;
                var yAmaxValue = _Chart.AxisY[0].MaxValue;
                // The y maximum only grows: a default of 2000 becomes 2500 for data peaking at
                // 2500, and later data peaking at 1500 leave it at 2500.
                if (ydatasMax > yAmaxValue)
                {
                    _Chart.AxisY[0].MaxValue = ydatasMax;
                }
                // Forces layout so the chart's inner canvases exist before the visual tree is
                // searched.
                main_Grid.UpdateLayout();
                var line = getlineChartArea(main_Grid);
                if (line != null)
                {
                    // The handler is removed first so each redraw leaves exactly one on the canvas.
                    line.MouseMove -= line_mousemove;
                    line.MouseMove += line_mousemove;
                }
            }
            catch (Exception)
            {
            }
        }

        private void TitleChanged()
        {
            // The font size starts from the title column's width (a width of 30 gives 20) and is
            // then shrunk until the title fits its area.
            tb_Title.FontSize = bd_Title.ActualWidth / 1.5;
            // A title area taller than it is wide gets its text laid out vertically.
            if (bd_Title.ActualWidth < bd_Title.ActualHeight)
                tb_Title.Text = TextHelper.HorizontalTextToVerticalText(TitleName);
            else
            {
                tb_Title.Text = TitleName;
            }
            SizeF containerSize = new SizeF
            {
                Height = (float)bd_Title.ActualHeight,
                Width = (float)bd_Title.ActualWidth
            };
            // A System.Drawing font of the same family and size is used to measure the text, and
            // is disposed of right after FontResize.
            var titleFont = new System.Drawing.Font(tb_Title.FontFamily.ToString(), (float)tb_Title.FontSize);
            var suitFontSize = TextHelper.FontResize(containerSize, tb_Title.Text, titleFont);
            titleFont.Dispose();
            tb_Title.FontSize = suitFontSize;
        }

        private void line_mousemove(object sender, MouseEventArgs e)
        {
            // The sender is the inner plot canvas; the chart is two parents up, matching the path
            // getlineChartArea took down.
            var cart = (((Canvas)sender).Parent as Canvas).Parent as LiveCharts.Wpf.CartesianChart;
            var series = cart.Series[0];
            var points = series.ActualValues.GetPoints(series);
            var r = 0;
            // r is taken from the gap between the first two points, so even spacing is assumed.
            // With fewer than two points r stays 0, and the strict comparisons then never match any
            // point.
            if (points.Count() >= 2)
            {
                r = (int)Math.Round((points.ElementAtOrDefault(1).ChartLocation.X - points.ElementAtOrDefault(0).ChartLocation.X) / 2.0);
            }
            // With points at X 10 and 30, r is 10, so a cursor at 25 matches the point at 30 (20 <
            // 25 < 40). A cursor exactly at 20 matches neither point, and when bands overlap the
            // first point wins.
            var p = points.FirstOrDefault(x => e.GetPosition((IInputElement)sender).X > x.ChartLocation.X - r &
            e.GetPosition((IInputElement)sender).X < x.ChartLocation.X + r);
            if (p != null)
            {
                // p.X is the point's index, so its label is read from xAxisDatas at that rounded
                // index.
                LinePoint = new PointData
                {
                    number = (int)Math.Round(p.X),
                    value = p.Y,
                    xAxisLable = Basedatas.xAxisDatas[(int)Math.Round(p.X)]
                };
            }

        }

        /// <summary>
        /// Goes down to the first CartesianChart, then its first Canvas, then that canvas's first
        /// Canvas, which is the plot area that receives mouse moves.
        /// </summary>
        private Canvas getlineChartArea(DependencyObject elem)
        {
            var ch = FindVisualChild<LiveCharts.Wpf.CartesianChart>(elem);
            var p = FindVisualChild<Canvas>(ch);
            var c = FindVisualChild<Canvas>(p);
            return c;
        }
        /// <summary>
        /// Depth-first search: each child is tested before its own descendants, from the first
        /// child to the last, and the first match is returned. Returns null when nothing matches.
        /// </summary>
        private childItem FindVisualChild<childItem>(DependencyObject obj)
            where childItem : DependencyObject
        {
            for (var i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                var child = System.Windows.Media.VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is childItem)
                {
                    return (childItem)child;
                }
                else
                {
                    var childOfChild = FindVisualChild<childItem>(child);
                    if (childOfChild != null)
                    {
                        return childOfChild;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Sets the width of every TextBlock with empty text directly under the chart's first
        /// canvas. Exact type names are compared, so subclasses of TextBlock are skipped.
        /// </summary>
        public void setTitleWidth(DependencyObject obj, double width)
        {
            var ch = FindVisualChild<LiveCharts.Wpf.CartesianChart>(obj);
            var p = FindVisualChild<Canvas>(ch);
            for (var i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(p); i++)
            {
                var element = System.Windows.Media.VisualTreeHelper.GetChild(p, i);

                if (element != null && string.Compare(element.GetType().ToString(), typeof(TextBlock).ToString(), false) == 0)
                {
                    var tx = element as TextBlock;
                    if (string.IsNullOrEmpty(tx.Text))
                        tx.Width = width;
                }
            }
        }
    }
}
