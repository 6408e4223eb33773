/*
 * A WPF window for editing the colours of 36 channels, each shown as a Border named Chanel1 to
 * Chanel36. The constructor loads the current colours from DataModel.ColorDictionary into the
 * borders, and clicking a border picks a new colour through the Windows Forms colour dialog. Until
 * Save is pressed, edits live only in the borders' backgrounds, so Cancel and Refresh leave the
 * stored colours untouched. Save copies the colours from the borders into the dictionary, the
 * channel list and the series of four charts, refreshes the capacity bars chart and then persists
 * the colours.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace MS800.UI
{
    /// <summary>
    /// Interaction logic for ChanelsColorSetter.xaml
    /// </summary>
    public partial class ChanelsColorSetter : Window
    {
        public ChanelsColorSetter()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the named borders must exist before their
            // backgrounds can be set.
            SetSavedColors();
        }
        private void SetSavedColors()
        {
            // Channel n reads key n, for keys 1 to 36. A fresh brush is built from each Color
            // value, so a later edit to a border does not change the stored colour.
            Chanel1.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[1]);
            Chanel2.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[2]);
            Chanel3.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[3]);
            Chanel4.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[4]);
            Chanel5.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[5]);
            Chanel6.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[6]);
            Chanel7.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[7]);
            Chanel8.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[8]);
            Chanel9.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[9]);
            Chanel10.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[10]);

            Chanel11.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[11]);
            Chanel12.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[12]);
            Chanel13.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[13]);
            Chanel14.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[14]);
            Chanel15.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[15]);
            Chanel16.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[16]);
            Chanel17.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[17]);
            Chanel18.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[18]);
            Chanel19.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[19]);
            Chanel20.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[20]);

            Chanel21.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[21]);
            Chanel22.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[22]);
            Chanel23.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[23]);
            Chanel24.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[24]);
            Chanel25.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[25]);
            Chanel26.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[26]);
            Chanel27.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[27]);
            Chanel28.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[28]);
            Chanel29.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[29]);
            Chanel30.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[30]);

            Chanel31.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[31]);
            Chanel32.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[32]);
            Chanel33.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[33]);
            Chanel34.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[34]);
            Chanel35.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[35]);
            Chanel36.Background = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[36]);

        }
        /// <summary>
        /// The sender is cast to Border, so this handler only works when attached to a Border. Any
        /// dialog result other than OK leaves the background as it was.
        /// </summary>
        private void Border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Forms.ColorDialog loadBinFileDialog = new System.Windows.Forms.ColorDialog();
            if (loadBinFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ((System.Windows.Controls.Border)sender).Background = new System.Windows.Media.SolidColorBrush(ConvertToWFColor(loadBinFileDialog.Color));
            }
        }
        /// <summary>
        /// Copies alpha, red, green and blue unchanged; both colour types hold each component as a
        /// byte in the range 0 to 255.
        /// </summary>
        private System.Windows.Media.Color ConvertToWFColor(System.Drawing.Color wfColor)
        {
            return System.Windows.Media.Color.FromArgb(wfColor.A, wfColor.R, wfColor.G, wfColor.B);
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            // Channel i maps to dictionary key i but to index i-1 in ChanelList and in each
            // chart's Series, so each of those must hold at least 36 entries.
            for (int i = 1; i <= 36; i++)
            {
                string ChanelName = "Chanel" + i.ToString();
                // FindName looks the border up by its XAML name. The cast to SolidColorBrush on
                // the next line holds only while every border background is a solid brush, which
                // is what SetSavedColors, Border_MouseDown and SetDefault_Click assign.
                System.Windows.Controls.Border ChanelBorder = (System.Windows.Controls.Border)this.FindName(ChanelName);
                DataModel.ColorDictionary[i] = ((System.Windows.Media.SolidColorBrush)ChanelBorder.Background).Color;

                // The dictionary is updated first, so the channel list and the four charts read
                // the new colour from it.
                DataModel.ChanelList[i-1].Color = new System.Windows.Media.SolidColorBrush(DataModel.ColorDictionary[i]);
                MainWindow.VoltageChart.Series[i - 1].Color = DataModel.ColorDictionary[i];
                MainWindow.CurrentChart.Series[i - 1].Color = DataModel.ColorDictionary[i];
                MainWindow.TemperatureChart.Series[i - 1].Color = DataModel.ColorDictionary[i];
                MainWindow.CapacityChart.Series[i - 1].Color = DataModel.ColorDictionary[i];
            }

            // Called once, after all 36 colours have been written, rather than once per channel.
            MainWindow.CapacityBarsChart.UpdateChart();
            // Runs only after the dictionary and charts are updated, so it persists the colours
            // picked in this window.
            SettingsModel.SaveColors();
            Close();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without writing the border colours anywhere, which discards any unsaved
            // picks.
            Close();
        }
        private void Refresh_Click(object sender, RoutedEventArgs e)
        {
            // Reloads the borders from the dictionary, undoing unsaved picks and defaults.
            SetSavedColors();
        }

        private void SetDefault_Click(object sender, RoutedEventArgs e)
        {
            // Fills the borders from SettingsModel.ColorsReserve keys 1 to 36. Only the borders
            // change; the dictionary, charts and saved settings stay as they are until Save is
            // pressed.
            for (int i = 1; i <= 36; i++)
            {
                string ChanelName = "Chanel" + i.ToString();
                System.Windows.Controls.Border ChanelBorder = (System.Windows.Controls.Border)this.FindName(ChanelName);
                ChanelBorder.Background = new System.Windows.Media.SolidColorBrush(SettingsModel.ColorsReserve[i]);
            }
        }
    }
}
