using OxyPlot;
using OxyPlot.Wpf;
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;

namespace MS800
{
    /// <summary>
    /// Puts the channels of DataModel.ChanelList on the four line charts and the bar chart.
    /// </summary>
    internal class ChartsModel
    {
        /// <summary>
        /// Series i of each chart gets channel i's readings, every 10th and the last with "fast
        /// charts" on; its visibility follows the channel's ToShowOnChart.
        /// </summary>
        public static void FillCharts()
        {
            Plot[] plots = { MainWindow.VoltageChart, MainWindow.CurrentChart, MainWindow.TemperatureChart, MainWindow.CapacityChart };
            Func<DataModel.Indicators, double>[] values = { r => r.Voltage, r => r.Current, r => r.Temperature, r => r.Capacity };

            for (int i = 0; i < DataModel.ChanelList.Count; i++)
            {
                var chanel = DataModel.ChanelList[i];
                int last = chanel.ChanelData.Count - 1;
                var readings = chanel.ChanelData.Where((reading, n) => !SettingsModel.UseStep || n % 10 == 0 || n == last).ToList();
                for (int k = 0; k < plots.Length; k++)
                {
                    var series = plots[k].Series[i];
                    var value = values[k];
                    series.ItemsSource = readings.Select(reading => new DataPoint(reading.Time, value(reading))).ToList();
                    series.SetBinding(System.Windows.UIElement.VisibilityProperty, new Binding(nameof(DataModel.Chanel.ToShowOnChart)) { Source = chanel, Converter = new BooleanToVisibilityConverter() });
                }
            }

            foreach (var plot in plots) plot.InvalidatePlot();
            MainWindow.CapacityBarsChart.UpdateChart();
        }
    }
}
