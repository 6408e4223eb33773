/*
 * Hosts a WPF main window that loads a CSV log and shows per-channel voltage, current, temperature
 * and capacity charts, a capacity bar chart and a data grid. The constructor loads settings and
 * the saved language, then adds 36 line series to each line chart and publishes the chart controls
 * through static fields. Opening a file needs two confirmations, the file dialog and a
 * maximum-capacity dialog, before the lines are read into the static data array and a non-modal
 * loading window is shown. Other handlers export PDFs, select channels, switch language, change
 * line width and close the application.
 */
using Microsoft.Win32;
using MS800.UI;
using OxyPlot;
using OxyPlot.Wpf;
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Media.Imaging;

namespace MS800
{
    public partial class MainWindow : Window
    {
        #region WPF PROPERTIES

        /// <summary>
        /// Assigned from the XAML controls in the constructor, so they stay null until a MainWindow
        /// has been constructed.
        /// </summary>
        public static Plot VoltageChart;
        public static Plot CurrentChart;
        public static Plot TemperatureChart;
        public static Plot CapacityChart;
        public static ColumnChart CapacityBarsChart;

        #endregion WPF PROPERTIES

        /// <summary>
        /// Reassigned on every confirmed open, even when the read fails, so after a rejected file
        /// it may be null or hold a single line.
        /// </summary>
        public static string[] data;

        public MainWindow()
        {
            InitializeComponent();

            // Settings load before the series are built because each series takes its
            // StrokeThickness from SettingsModel.LineWidth.
            SettingsModel.Load();
            Title += $" v{Assembly.GetExecutingAssembly().GetName().Version.ToString()}";
            Localizations.SetSavedLanguage(Properties.Settings.Default.ClientLanguage);
            LanguageSelection.ItemsSource = Localizations.GetLanguagesList();
            LanguageSelection.SelectedItem = Properties.Settings.Default.ClientLanguage;
            // A saved language missing from the list leaves SelectedIndex at -1, so the selection
            // falls back to "English (USA)". Setting SelectedItem also raises
            // LanguageSelection_SelectionChanged.
            if (LanguageSelection.SelectedIndex == -1) LanguageSelection.SelectedItem = "English (USA)";

            VoltageChart = Voltage;
            CurrentChart = Current;
            TemperatureChart = Temperature;
            CapacityChart = Capacity;
            CapacityBarsChart = CapacityBarChart;

            #region Building charts

            // Channels are numbered 1 to 36 to match ColorDictionary keys, giving each chart 36
            // series named like "Voltage_Chanel5" that share the "AxisX" axis key.
            for (int i = 1; i <= 36; i++)
            {
                Voltage.Series.Add(new LineSeries { Name = $"Voltage_Chanel{i.ToString()}", Color = DataModel.ColorDictionary[i], Visibility = Visibility.Visible, StrokeThickness = SettingsModel.LineWidth, XAxisKey = "AxisX" });
                Current.Series.Add(new LineSeries { Name = $"Current_Chanel{i.ToString()}", Color = DataModel.ColorDictionary[i], Visibility = Visibility.Visible, StrokeThickness = SettingsModel.LineWidth, XAxisKey = "AxisX" });
                Temperature.Series.Add(new LineSeries { Name = $"Temperature_Chanel{i.ToString()}", Color = DataModel.ColorDictionary[i], Visibility = Visibility.Visible, StrokeThickness = SettingsModel.LineWidth, XAxisKey = "AxisX" });
                Capacity.Series.Add(new LineSeries { Name = $"Capacity_Chanel{i.ToString()}", Color = DataModel.ColorDictionary[i], Visibility = Visibility.Visible, StrokeThickness = SettingsModel.LineWidth, XAxisKey = "AxisX" });
            }

            #endregion Building charts

            // Runs after the series exist; the grid headers take their text from the current
            // language resources.
            ReadingModel.CreateEmptyCollection();
            UpdateGridHeaders();
        }

        #region MenuItem Click

        private void OpenFile_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog()
            {
                Filter = "Log Files (*.csv) | *.csv| All files (*.*) | *.*"
            };

            // Cancelling either the file dialog or the capacity dialog returns without changing
            // any state.
            if (openFileDialog.ShowDialog() == true)
            {
                var maxCapacityWindow = new MaxCapacityWindow();
                maxCapacityWindow.ShowDialog();

                if (maxCapacityWindow.Result == MessageBoxResult.OK)
                {
                    data = ReadingModel.ReadFile(openFileDialog.FileName);
                    // A null result and a one-line file are both rejected with the invalid-file
                    // message.
                    if (data != null && data.Length > 1)
                    {
                        DataModel.FileName = Path.GetFileName(openFileDialog.FileName);
                        DataModel.MaxCapacity = maxCapacityWindow.ResultValue;
                        // The loading maximum adds 36, the channel count, to the line count: a
                        // 1000-line file gives 1036.
                        DataModel.LoadingMax = data.Length + 36;
                        DataModel.LoadingValue = 0;
                        // A fresh empty channel clears any selection left from a previous file.
                        DataModel.SelectedChanel = new DataModel.Chanel();

                        var loading = new LoadingWindow();
                        // Show is non-modal, so this method resets the axes and returns while the
                        // loading window is still open.
                        loading.Show();

                        Voltage.ResetAllAxes();
                        Current.ResetAllAxes();
                        Temperature.ResetAllAxes();
                        Capacity.ResetAllAxes();
                    }
                    else
                    {
                        MessageBox.Show($"{Localizations.resources["MessageBox_InvalidFile"].ToString()}", $"{Localizations.resources["MessageBox_Error"].ToString()}", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
        }

        private void SaveToPDF_Click(object sender, RoutedEventArgs e)
        {
            // The menu items named "PDFButtonSelected" and "PDFButtonAll" set the matching radio
            // button before export; any other sender keeps the current radio choice.
            if (sender is System.Windows.Controls.MenuItem)
            {
                var name = ((System.Windows.Controls.MenuItem)sender).Name;
                if (name == "PDFButtonSelected")
                {
                    PDFRadiobuttonSelected.IsChecked = true;
                }
                else if (name == "PDFButtonAll")
                {
                    PDFRadiobuttonAll.IsChecked = true;
                }
            }

            // With no channel data, only a warning is shown and no save dialog opens.
            if (DataModel.IsThereChanelData())
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog()
                {
                    Filter = "PDF Files (*.pdf) | *.pdf",
                    FileName = $"{Path.GetFileNameWithoutExtension(DataModel.FileName)}_report.pdf"
                };

                if (saveFileDialog.ShowDialog() == true)
                {
                    // A file already locked by another process is refused before any axis is reset
                    // or the export window opens.
                    if (!PDFModel.IsFileLocked(saveFileDialog.FileName))
                    {
                        // The axes are reset before the charts are handed to the export window, so
                        // the export uses the full range rather than the user's zoom.
                        Voltage.ResetAllAxes();
                        Current.ResetAllAxes();
                        Temperature.ResetAllAxes();
                        Capacity.ResetAllAxes();

                        bool isCheced = (bool)PDFRadiobuttonAll.IsChecked;

                        var pdfSaving = new PDFCreatorWindow(saveFileDialog.FileName, isCheced, Voltage, Current, Temperature, Capacity);
                        pdfSaving.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show($"{Localizations.resources["MessageBox_FileISOpenedBy"].ToString()}", $"{Localizations.resources["MessageBox_Error"].ToString()}", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show($"{Localizations.resources["MessageBox_NoData"].ToString()}", $"{Localizations.resources["MessageBox_Warning"].ToString()}", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void SelectChanel(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The ListBox index is used directly as an index into ChanelList, so both lists must
            // stay in the same order.
            int index = ((System.Windows.Controls.ListBox)sender).SelectedIndex;
            // Only the clicked channel is flagged IsSelected. Clearing the selection (index -1) or
            // clicking a channel whose ToShow is false replaces SelectedChanel with an empty
            // channel.
            if (index >= 0 && DataModel.ChanelList[index].ToShow)
            {
                for (int i = 0; i < DataModel.ChanelList.Count; i++)
                {
                    if (i == index)
                        DataModel.ChanelList[i].IsSelected = true;
                    else
                        DataModel.ChanelList[i].IsSelected = false;
                }
            }
            else
            {
                DataModel.SelectedChanel = new DataModel.Chanel();
            }
        }

        private void OpenSettings_Click(object sender, RoutedEventArgs e)
        {
            // Tab index 2 of MainTabControl is treated as the settings tab.
            MainTabControl.SelectedIndex = 2;
        }

        private void SelectLogo_Click(object sender, RoutedEventArgs e)
        {
            SettingsModel.LoadNewLogo();
        }

        private void RefreshSettings_Click(object sender, RoutedEventArgs e)
        {
            SettingsModel.Load();
        }

        private void SaveSettings_Click(object sender, RoutedEventArgs e)
        {
            SettingsModel.Save();
        }

        private void LanguageSelection_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (LanguageSelection.SelectedIndex >= 0)
            {
                // The language is applied first, then its flag image is looked up through
                // LanguagesFlags. Any exception from the lookup or from image loading is caught,
                // and the BitmapImage is still assigned to SettingsModel.Flag.
                Localizations.SetSavedLanguage((string)LanguageSelection.SelectedItem);
                var flag = new BitmapImage();
                try
                {
                    flag.BeginInit();
                    flag.UriSource = new Uri($"pack://application:,,,/Localisation/Flags/{Localizations.LanguagesFlags[(string)LanguageSelection.SelectedItem]}");
                    flag.EndInit();
                }
                catch { }
                SettingsModel.Flag = flag;

                // Refreshes the texts that depend on the language resources: the bar chart titles
                // and the grid headers.
                CapacityBarChart.UpdateTitles();
                UpdateGridHeaders();
            }
        }

        private void ChangeLineWidth_Click(object sender, RoutedEventArgs e)
        {
            if (sender is System.Windows.Controls.Button)
            {
                // The button's Content text, "Left" or "Right", picks the direction. Width never
                // falls below 1: at 2, Left gives 1, and at 1, 1 - 1 is not greater than 0, so it
                // stays. "Right" has no upper bound.
                var name = ((System.Windows.Controls.Button)sender).Content.ToString();
                if (name == "Left" && SettingsModel.LineWidth - 1 > 0) SettingsModel.LineWidth--;
                if (name == "Right") SettingsModel.LineWidth++;
            }
        }

        private void UpdateGridHeaders()
        {
            // Columns 0 to 4 are time, voltage, current, temperature and capacity, so the grid
            // must keep at least five columns in this order.
            DataGrid.Columns[0].Header = $"{Localizations.resources["Data_Time"].ToString()}";
            DataGrid.Columns[1].Header = $"{Localizations.resources["Data_Voltage"].ToString()}";
            DataGrid.Columns[2].Header = $"{Localizations.resources["Data_Current"].ToString()}";
            DataGrid.Columns[3].Header = $"{Localizations.resources["Data_Temperature"].ToString()}";
            DataGrid.Columns[4].Header = $"{Localizations.resources["Data_Capacity"].ToString()}";
        }

        private void ResetChart_Click(object sender, RoutedEventArgs e)
        {
            // Tabs 0 to 3 map to the four line charts. Tab 4 is the bar chart, which is redrawn
            // instead of having its axes reset.
            if (ChartsTabControl.SelectedIndex == 0) Voltage.ResetAllAxes();
            if (ChartsTabControl.SelectedIndex == 1) Current.ResetAllAxes();
            if (ChartsTabControl.SelectedIndex == 2) Temperature.ResetAllAxes();
            if (ChartsTabControl.SelectedIndex == 3) Capacity.ResetAllAxes();
            if (ChartsTabControl.SelectedIndex == 4) CapacityBarChart.UpdateChart();
        }

        #endregion MenuItem Click

        #region Button Click

        private void SetMaxCapacity_Click(object sender, RoutedEventArgs e)
        {
            var maxCapacityWindow = new MaxCapacityWindow();
            maxCapacityWindow.ShowDialog();

            if (maxCapacityWindow.Result == MessageBoxResult.OK)
            {
                // The new maximum is stored first so that RefreshCapacityMax and the bar chart
                // both use it.
                DataModel.MaxCapacity = maxCapacityWindow.ResultValue;
                DataModel.RefreshCapacityMax();
                CapacityBarChart.SetMaxCapacity(DataModel.MaxCapacity);
            }
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            // Shutdown ends the application even while other windows, such as a non-modal loading
            // window, are still open.
            Application.Current.Shutdown();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Closing the main window by any route also shuts down the whole application.
            Application.Current.Shutdown();
        }

        private void SetChanelsColors_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog blocks until the color dialog closes.
            var colorSetter = new ChanelsColorSetter();
            colorSetter.ShowDialog();
        }

        #endregion Button Click
    }
}
