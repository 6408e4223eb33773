/*
 * Reads channel data on a background thread and then copies it into the main data model. In
 * ProgressBar_Loaded, one thread runs ReadingModel.FillChanelsData while a second polls
 * ReadingModel.FlagIsReading every 100 ms. Once the flag is false, the second thread runs
 * WriteToMain on the UI thread. WriteToMain rebuilds DataModel.ChanelList from
 * ReadingModel.ChanelListTimed, picks the selected channel, fills the charts and hides the window.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace MS800.UI
{
    public partial class LoadingWindow : Window
    {
        public LoadingWindow()
        {
            InitializeComponent();
        }

        private void ProgressBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {

        }        


        private void WriteToMain()
        {
            Thread.Sleep(100);
            DataModel.ChanelList.Clear();
            int i = 1;
            bool FlagToSelect = true;
            // Each channel is copied into a new Chanel with its own ObservableCollection built
            // from ChanelData, so adding to or removing from a ChanelList entry's list leaves the
            // source list as it was.
            foreach (DataModel.Chanel chanel in ReadingModel.ChanelListTimed)
            {                                
                // i counts from 1, so colours are looked up by 1-based position: the third channel
                // takes ColorDictionary[3].
                DataModel.ChanelList.Add(new DataModel.Chanel()
                {
                    ID = chanel.ID,
                    ToShow = chanel.ToShow,
                    ToShowOnChart = chanel.ToShowOnChart,
                    Capacity_d = chanel.Capacity_d,
                    CapacityPercent = chanel.CapacityPercent,
                    CapacityPercentMax = chanel.CapacityPercentMax,
                    Time_d = chanel.Time_d,
                    StopReason = chanel.StopReason,
                    ChanelData = new System.Collections.ObjectModel.ObservableCollection<DataModel.Indicators>(chanel.ChanelData),
                    Color = new SolidColorBrush(DataModel.ColorDictionary[i]),
                    IsSelected = chanel.IsSelected
                });
                // Only the first channel with ToShow set becomes SelectedChanel and is forced onto
                // the chart; FlagToSelect stops later matches. If no channel has ToShow set,
                // SelectedChanel is left unchanged.
                if (FlagToSelect && DataModel.ChanelList[i - 1].ToShow)
                {
                    DataModel.SelectedChanel = DataModel.ChanelList[i - 1];
                    DataModel.SelectedChanel.ToShowOnChart = true;
                    FlagToSelect = false;
                }
                i++;
                // Advances loading progress by one step per copied channel.
                DataModel.LoadingValue++;
            }
            ChartsModel.FillCharts();
            Hide();               
        }
        private static void StartReading()
        {
            ReadingModel.FillChanelsData(MainWindow.data);         
        }
        private void ProgressBar_Loaded(object sender, RoutedEventArgs e)
        {
            // The flag is set before either thread starts, so the polling thread cannot find it
            // false and move on before reading has begun.
            ReadingModel.FlagIsReading = true;
            Thread readThread = new Thread(StartReading);
            readThread.Start();            
            Thread closeThread = new Thread(new ThreadStart(() =>
            {
                while (ReadingModel.FlagIsReading)
                {
                    Thread.Sleep(100);
                }               

                // Invoke runs WriteToMain on this window's UI thread, which Hide on the window
                // requires.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    WriteToMain();
                }));
            }));
            closeThread.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            WriteToMain();
        }
    }
}
