using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace CalleTro.Charts.Demo
{
    /// <summary>
    /// Opens a window with a LineChart and an AnalysisTable of the same few values; hovering a
    /// point puts its label and value into the window's title.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var labels = new List<string> { "08:00", "09:00", "10:00", "11:00", "12:00", "13:00" };
            var values = new List<double> { 920, 1150, 1730, 1480, 1010, 1260 };

            // The title is laid out on SizeChanged, so it is given when the chart is made.
            var lineChart = new LineChart { TitleName = "温度", LineColor = Chart.LightColor(Colors.SteelBlue, 20) };
            var analysisTable = new AnalysisTable
            {
                TitleName = "温度",
                MinValue = values.Min().ToString("0.0"),
                MaxValue = values.Max().ToString("0.0"),
                AverageValue = values.Average().ToString("0.0")
            };

            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(150) });
            Grid.SetColumn(analysisTable, 1);
            grid.Children.Add(lineChart);
            grid.Children.Add(analysisTable);

            var window = new Window { Title = "CalleTro.Charts", Width = 800, Height = 450, Content = grid };
            // The chart's visual tree must exist before Basedatas hooks the hover.
            window.Loaded += (sender, e) =>
            {
                lineChart.Basedatas = new LineChart.chartDatas { xAxisDatas = labels, yAxisDatas = values };
                lineChart.SectionValue = 2;
            };
            lineChart.OnMouseMoveGetPointData += (sender, dataPoint) => window.Title = dataPoint.xAxisLable + ": " + dataPoint.value;

            new Application().Run(window);
        }
    }
}
