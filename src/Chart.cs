/*
 * Builds LiveCharts Cartesian charts from an AxisSettings object and adds static helpers for line
 * series, pixel-to-value mapping and lightened brushes. CreateStandardChart fixes both axis ranges
 * from the settings, pads Y labels to a common width, and draws two light green horizontal lines
 * at the range limits plus a red vertical line at x = 0. The Grid overload just adds that chart to
 * the grid's children. createLineSeries returns a separate collection that nothing here attaches
 * to a chart, and the helpers share no state.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

using LiveCharts;
using LiveCharts.Wpf;
using LiveCharts.Geared;
using System;

namespace CalleTro.Charts
{
    public class Chart
    {
        // 创建标准曲线                        
        public static void CreateStandardChart(ref Grid grid, DataType.AxisSettings AxisSetting)
        {
            // 创建一个图形对象                      
            CartesianChart Chart = CreateStandardChart(AxisSetting);
           
            // 将绘图对象加入界面                               
            grid.Children.Add(Chart);
        }

        /// <summary>
        /// Returns a new chart with one X axis and one Y axis and no series.
        /// </summary>
        public static CartesianChart CreateStandardChart(DataType.AxisSettings AxisSetting)
        {
            // 创建一个图形对象                      
            CartesianChart Chart = new CartesianChart();

            // 添加X轴             
            Axis XAxis = new Axis();
            XAxis.ShowLabels = true;
            // Setting explicit minimum and maximum values turns off axis auto-scaling, so data
            // outside the range is clipped.
            XAxis.MinValue = AxisSetting.xAxisMinimum;
            XAxis.MaxValue = AxisSetting.xAxisMaximum;
            Chart.AxisX.Add(XAxis);           
            
            Axis YAxis = new Axis();
            YAxis.FontSize = 14;
            YAxis.ShowLabels = true;
            YAxis.MinValue = AxisSetting.yAxisMinimum;
            YAxis.MaxValue = AxisSetting.yAxisMaximum;
            // Runs for each Y tick. It appends yUnit plus four spaces, then measures the text with
            // a fixed 14-point font.
            YAxis.LabelFormatter = x =>
            {
                string Label = string.Format("{0}{1}    ", x, AxisSetting.yUnit);
                System.Drawing.Font LabelFont = new System.Drawing.Font("宋体", 14f, System.Drawing.FontStyle.Regular);
                System.Drawing.SizeF LabelSize = CalleTro.Common.TextHelper.MeasureString(Label, LabelFont);
                // This pads the label on the left until its measured width reaches 150. The first
                // prepend always happens because the loop seed is 150 minus the width. For
                // example, a 120-wide label seeds 30, gets a space, is remeasured, and repeats
                // until 150 or more. Labels already 150 wide are left unchanged.
                if (LabelSize.Width < 150f)
                {
                    // 左侧补空格, 使标签宽度一致
                    for (float LabelWidth = 150f - LabelSize.Width; LabelWidth < 150f; LabelWidth = CalleTro.Common.TextHelper.MeasureString(Label, LabelFont).Width)
                    {
                        Label = " " + Label;
                    }
                }
                // A new GDI font is created on every label call, so it is released here.
                LabelFont.Dispose();
                return Label;
            };

            // A SectionWidth of 0 makes each section a single line at Value rather than a shaded
            // band.
            AxisSection AxisSectionMin   = new AxisSection {Value = AxisSetting.RangeLineMinimum, SectionWidth = 0, Stroke = new SolidColorBrush(Colors.LightGreen), StrokeThickness = 1 };
            AxisSection AxisSectionMax = new AxisSection { Value = AxisSetting.RangeLineMaximum, SectionWidth = 0, Stroke = new SolidColorBrush(Colors.LightGreen), StrokeThickness = 1 };
            YAxis.Sections = new SectionsCollection { AxisSectionMin, AxisSectionMax };

            Chart.AxisY.Add(YAxis);
                       
            // Marks x = 0 with a red vertical line.
            XAxis.Sections = new SectionsCollection { new AxisSection {Value = 0, SectionWidth = 0, Stroke = new SolidColorBrush(Colors.Red), StrokeThickness = 1 } };

            Chart.Margin = new Thickness(5);
            Chart.DataTooltip.Visibility = Visibility.Hidden;

            return Chart;
        }


        // Line 折线系列 , 用户配置单条折线的颜色
        public static SeriesCollection createLineSeries(SolidColorBrush LineColor, double[] data)
        {
            // Straight segments (LineSmoothness 0), thin stroke, tiny points and no fill give a
            // plain polyline.
            LineSeries LineSeriesData = new LineSeries();
            LineSeriesData.Margin = new Thickness(2, 2, 2, 2);
            LineSeriesData.DataLabels = false;
            LineSeriesData.LineSmoothness = 0;
            LineSeriesData.StrokeThickness = 1;
            LineSeriesData.Stroke = LineColor;
            LineSeriesData.Fill = Brushes.Transparent;
            LineSeriesData.PointGeometry = DefaultGeometries.Circle;
            LineSeriesData.PointGeometrySize = 1;

            // The array is wrapped in Geared values at the highest quality setting.
            var LineData = new GearedValues<double>(data).WithQuality(Quality.Highest);
            LineSeriesData.Values = LineData;

            // 加入系列
            SeriesCollection SeriesLine = new SeriesCollection();
            SeriesLine.Add(LineSeriesData);
            return SeriesLine;
        }

        public static double PixelXPositionToXValue (double StartPosition , double MaxWidth , double ValueMax , double PixelPosition)
        {
            double XValueMin = 0;
            // Maps a pixel linearly onto 0..ValueMax. For example, start 50, width 450, ValueMax
            // 1000 and pixel 250 give (200 / 400) × 1000 = 500. If MaxWidth equals StartPosition,
            // the division yields infinity or NaN.
            double XPosition = (PixelPosition - StartPosition) / (MaxWidth - StartPosition) * (ValueMax - XValueMin) + XValueMin;
            return XPosition;

        }

        /// <summary>
        /// Blends each RGB channel toward 255 by the clamped percent and keeps alpha. For example,
        /// R = 100 at 50% gives 155 × 0.5 + 100 = 177.5, which the byte cast truncates to 177. At
        /// 0% the colour is unchanged, and at 100% it is white.
        /// </summary>
        public  static SolidColorBrush LightColor(Color color, int PercentValue)
        {
           
            float Red = color.R;
            float Green = color.G;
            float Blue = color.B;


            if (PercentValue < 0) PercentValue = 0;
            if (PercentValue > 100) PercentValue = 100;

            double N = PercentValue * 0.01;

            Red = (float)( Math.Abs((255f - Red) * N) + Red);
            Green = (float)( Math.Abs((255f - Green) * N) + Green);
            Blue = (float)(Math.Abs((255f - Blue) * N) + Blue); 

            if (Red < 0) Red = 0;
            if (Red > 255) Red = 255;
            if (Green < 0) Green = 0;
            if (Green > 255) Green = 255;
            if (Blue < 0) Blue = 0;
            if (Blue > 255) Blue = 255;

            Color PercentColor = Color.FromArgb(color.A , (byte)Red, (byte)Green, (byte)Blue);
            return new SolidColorBrush(PercentColor);
        }
    }
}
