/*
 * Builds a PDF report from four plots and a column chart while showing progress, then closes
 * itself. The constructor can flag every channel for charting, then starts a background thread.
 * That thread renders each chart to a bitmap on the UI thread, gathers the bitmaps in Images,
 * hands a copy to PDFModel and calls GenerateDocument. It then waits until PDFModel.IsWriting is
 * false and closes the window. A converter turns integer seconds into a time string for bindings.
 */
using MS800;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.Wpf;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace MS800.UI
{
    /// <summary>
    /// Interaction logic for PDFCreatorWindow.xaml
    /// </summary>
    public partial class PDFCreatorWindow : Window
    {
        Dictionary<string, BitmapSource> Images = new Dictionary<string, BitmapSource>();
        public PDFCreatorWindow(string filePath, bool isAll, Plot Voltage, Plot Current, Plot Temperature, Plot Capacity)
        {
            this.InitializeComponent();
            SetProgress("Loading_StartMessage", 1);
            // Marks every channel with ToShowOnChart before any chart is rendered.
            if (isAll)
            {
                for (int i = 0; i < DataModel.ChanelList.Count; i++)
                {
                    DataModel.ChanelList[i].ToShowOnChart = true;
                }
            }

            ColumnChart BarChart = new ColumnChart
            {
                Width = 800,
                Height = 450,
            };
            // Set before the thread starts so the wait loop at the end keeps the window open until
            // PDFModel clears the flag.
            PDFModel.IsWriting = true;
            new System.Threading.Thread(() =>
              {
              Images.Clear();
              SetProgress("PDF_LoadingCharts", 2);
              System.Threading.Thread.Sleep(100);
              // Rendering runs through Dispatcher.Invoke because the plots are UI objects. Invoke
              // blocks, so each image is added before the next progress step.
              Dispatcher.Invoke(() => { Images.Add("Voltage", PDFModel.PlotToBitmap(Voltage)); });

              SetProgress("PDF_LoadingCharts", 3);
              System.Threading.Thread.Sleep(100);
              Dispatcher.Invoke(() => { Images.Add("Current", PDFModel.PlotToBitmap(Current)); });

              SetProgress("PDF_LoadingCharts", 4);
              System.Threading.Thread.Sleep(100);
              Dispatcher.Invoke(() => { Images.Add("Temperature", PDFModel.PlotToBitmap(Temperature)); });

              SetProgress("PDF_LoadingCharts", 5);
              System.Threading.Thread.Sleep(100);
              Dispatcher.Invoke(() => { Images.Add("Capacity", PDFModel.PlotToBitmap(Capacity)); });

              SetProgress("PDF_LoadingCharts", 6);
              System.Threading.Thread.Sleep(100);
              Dispatcher.Invoke(() => {
                  BarChart.UpdateChart();
                  Images.Add("CapacityBar", (BitmapSource)BarChart.GetChartImage());
              });

              // Passing a new dictionary means a later Clear on this window's Images leaves
              // PDFModel's set intact.
              PDFModel.Images = new Dictionary<string, BitmapSource>(this.Images);
              PDFModel.GenerateDocument(filePath);
              while (PDFModel.IsWriting)
                  System.Threading.Thread.Sleep(100);
              Dispatcher.Invoke(() => { this.Close(); });

              }).Start();
        }

        /// <summary>
        /// Runs on the application dispatcher, so it can be called from the background thread.
        /// </summary>
        private static void SetProgress(string PhraseKey, int Value)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                // An unknown key keeps the previous text but still updates the progress value.
                if (Localizations.resources.Contains(PhraseKey))
                    PDFModel.LoadingText = Localizations.resources[PhraseKey].ToString();
                PDFModel.LoadingValue = Value;
            });
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {

        }
    }

    public class SecondsToTimeConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // Any non-int value, including null, shows as "00:00:00".
            if (value is int)
                return PDFModel.SecondsToTime((int)value);
            else
                return "00:00:00";
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The binding is one-way only.
            throw new System.NotSupportedException();
        }
    }
}
