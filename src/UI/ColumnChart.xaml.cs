/*
 * Hosts a Windows Forms column chart inside a WPF user control and draws one column per channel in
 * DataModel.ChanelList, with each column's height set to Capacity_d. The constructor builds the
 * single chart area and places the chart in WinFormsHost. UpdateChart rebuilds the series, then
 * calls UpdateTitles and SetMaxCapacity, which scales the Y axis from DataModel.MaxCapacity.
 * GetChartImage renders the same chart at a fixed size into a WPF bitmap.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

namespace MS800.UI
{
    public partial class ColumnChart : UserControl
    {
        /// <summary>
        /// The Windows Forms chart that every method here draws on; it is public, so other code can
        /// change it directly.
        /// </summary>
        public Chart amperhourChart = new Chart();

        private List<double> _Values = new List<double>();
        public List<double> Values
        {
            get { return _Values; }
            set { _Values = value; }
        }
        public ColumnChart()
        {            
            InitializeComponent();
            ChartArea ColumnChartArea = new ChartArea();
            ColumnChartArea.Name = "ColumnChartArea";
            // Starting Y step only; UpdateChart and GetChartImage replace it through
            // SetMaxCapacity.
            ColumnChartArea.AxisY.Interval = 0.5;
            ColumnChartArea.AxisY.Title = Localizations.resources["Data_Capacity"].ToString();
            amperhourChart.ChartAreas.Add(ColumnChartArea);
            amperhourChart.Dock = System.Windows.Forms.DockStyle.Fill;
            amperhourChart.Location = new System.Drawing.Point(0, 0);
            amperhourChart.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            amperhourChart.Name = "amperhourChart";
            amperhourChart.TabIndex = 3;
            // A step of 1 on the X axis gives each channel ID its own label.
            amperhourChart.ChartAreas[0].AxisX.Interval = 1;
            // WinFormsHost is the WPF host element, and setting its Child is what puts the chart
            // on screen.
            WinFormsHost.Child = amperhourChart;
        }
        public void UpdateChart()
        {
            double maxCapacity = 0;
            // Clearing first means the new series always sits at index 0 and its points line up
            // with the list indexes, which the Points[i] colour lines below rely on.
            amperhourChart.Series.Clear();
            amperhourChart.Series.Add(new Series());
            for (int i = 0; i < DataModel.ChanelList.Count; i++)
            {

                amperhourChart.Series[0].Points.AddXY(DataModel.ChanelList[i].ID, DataModel.ChanelList[i].Capacity_d);
                if (DataModel.ChanelList[i].Capacity_d > maxCapacity)
                    maxCapacity = DataModel.ChanelList[i].Capacity_d;
                // Hidden channels keep their point, so the X positions stay fixed, but the point
                // is painted transparent.
                if (DataModel.ChanelList[i].ToShowOnChart)
                {
                    amperhourChart.Series[0].Points[i].Color = ConvertToWFColor(DataModel.ChanelList[i].Color.Color);
                }
                else
                {
                    amperhourChart.Series[0].Points[i].Color = ConvertToWFColor(Colors.Transparent);

                }

            }
            UpdateTitles();

            // The Y axis is scaled from the shared DataModel.MaxCapacity.
            SetMaxCapacity(DataModel.MaxCapacity);
        }
        /// <summary>
        /// Re-reads both axis titles from Localizations.resources, so a later call picks up changed
        /// resource strings.
        /// </summary>
        public void UpdateTitles()
        {
            amperhourChart.ChartAreas[0].AxisY.Title = Localizations.resources["Data_Capacity"].ToString();
            amperhourChart.ChartAreas[0].AxisX.Title = Localizations.resources["Data_Chanel"].ToString();

        }
        /// <summary>
        /// Temporarily resizes the chart to 800 by 333 and renders it as PNG into memory. It loads
        /// that PNG into a BitmapImage, then restores the size saved beforehand.
        /// </summary>
        public BitmapImage GetChartImage()
        {
            int _width = amperhourChart.Width;
            int _height = amperhourChart.Height;
            using (MemoryStream imageStream = new MemoryStream())
            {
                amperhourChart.Width = 800;
                amperhourChart.Height = 333;
                // The axis scale is reapplied before rendering at the export size.
                SetMaxCapacity(DataModel.MaxCapacity);
                amperhourChart.SaveImage(imageStream, ChartImageFormat.Png);
                // Rewinds the stream after SaveImage so the bitmap decoder reads from the first
                // byte.
                imageStream.Position = 0;
                BitmapImage bitmap = new BitmapImage();
                bitmap.BeginInit();
                // OnLoad makes EndInit read the whole stream now, so the bitmap stays usable after
                // the using block disposes the stream.
                bitmap.CacheOption = BitmapCacheOption.OnLoad;
                bitmap.StreamSource = imageStream;
                bitmap.EndInit();
                amperhourChart.Width = _width;
                amperhourChart.Height = _height;
                return(bitmap);
            }
        }
        /// <summary>
        /// Sets the Y step to a tenth of max and adds two steps of headroom: max 5 gives interval
        /// 0.5 and maximum 6. The X axis always ends at 36.5.
        /// </summary>
        public void SetMaxCapacity(double max)
        {
            amperhourChart.ChartAreas[0].AxisY.Interval = max / 10;
            amperhourChart.ChartAreas[0].AxisY.Maximum = (max + max / 10 * 2);
            amperhourChart.ChartAreas[0].AxisX.Maximum = 36.5;
        }
        private double GetInterval(double max)
        {
            double rez = Math.Round(max / 10, 2);
            return rez;
        }

        /// <summary>
        /// Copies alpha, red, green and blue unchanged, so transparency carries over to the chart.
        /// </summary>
        private System.Drawing.Color ConvertToWFColor(System.Windows.Media.Color wpfColor)
        {
            return System.Drawing.Color.FromArgb(wpfColor.A, wpfColor.R, wpfColor.G, wpfColor.B);
        }
    }
}
