/*
 * Keeps the open log's state in static properties that raise StaticPropertyChanged, so WPF
 * bindings to static members can follow them, and keeps the per-channel state in Chanel objects
 * that raise their own PropertyChanged. ReadingModel fills the channels, their capacities and the
 * loading progress, and ChartsModel and PDFModel read them back for the charts and the report.
 * Selection flows from the channels to the store: a Chanel whose IsSelected is set true writes
 * itself into SelectedChanel. The percent of MaxCapacity is stored on each channel, so
 * RefreshCapacityMax has to run after MaxCapacity changes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;

namespace MS800
{
    /// <summary>
    /// Static store for the open log: its 36 channels, the selected channel, the capacities and the
    /// loading progress.
    /// </summary>
    internal class DataModel
    {
        static Dictionary<int, Color> _ColorDictionary;
        /// <summary>
        /// Readonly, so the collection is never replaced and bindings to ChanelList stay attached;
        /// CreateEmptyCollection clears and refills this same instance.
        /// </summary>
        static readonly ObservableCollection<Chanel> _ChanelList = new ObservableCollection<Chanel>();
        /// <summary>
        /// Starts as a channel with ID 0, no readings and a null Color, so bindings to
        /// SelectedChanel see an object rather than null before any channel is picked.
        /// </summary>
        static Chanel _SelectedChanel = new Chanel();
        static double _MaxCapacity;
        static double _CapacityAverage;
        static string _FileName;
        static int _LoadingMax;
        static int _LoadingValue;

        public static event PropertyChangedEventHandler StaticPropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling property's name, for example "MaxCapacity" from
        /// its setter; the sender is null because the members are static.
        /// </summary>
        public static void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string name = "")
        {
            StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Channel colours keyed 1 to 36. Until SettingsModel.LoadColors finds a stored palette it
        /// is a copy of SettingsModel.ColorsReserve, made on first read.
        /// </summary>
        public static Dictionary<int, Color> ColorDictionary
        {
            get
            {
                // The palette is copied into a new dictionary, so changing its entries leaves
                // SettingsModel.ColorsReserve as it was.
                if (_ColorDictionary == null) _ColorDictionary = new Dictionary<int, Color>(SettingsModel.ColorsReserve);
                return _ColorDictionary;
            }

            set
            {
                _ColorDictionary = value;
                // Only replacing the whole dictionary notifies; changing an entry of the current
                // dictionary raises nothing.
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The 36 channels, indexed 0 to 35 for channels 1 to 36, like the chart series.
        /// </summary>
        public static ObservableCollection<Chanel> ChanelList
        {
            get
            {
                return _ChanelList;
            }
        }

        public static Chanel SelectedChanel
        {
            get
            {
                return _SelectedChanel;
            }

            set
            {
                // No equality check is made, so every assignment notifies, even one that sets the
                // same channel again.
                _SelectedChanel = value;
                OnPropertyChanged();
            }
        }

        public static double MaxCapacity
        {
            get
            {
                return _MaxCapacity;
            }

            set
            {
                _MaxCapacity = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The mean capacity of the channels with readings.
        /// </summary>
        public static double CapacityAverage
        {
            get
            {
                return _CapacityAverage;
            }

            set
            {
                _CapacityAverage = value;
                OnPropertyChanged();
            }
        }

        public static string FileName
        {
            get
            {
                return _FileName;
            }

            set
            {
                _FileName = value;
                OnPropertyChanged();
            }
        }

        public static int LoadingMax
        {
            get
            {
                return _LoadingMax;
            }

            set
            {
                _LoadingMax = value;
                OnPropertyChanged();
            }
        }

        public static int LoadingValue
        {
            get
            {
                return _LoadingValue;
            }

            set
            {
                _LoadingValue = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// False when no channel has readings, including when the list is empty.
        /// </summary>
        public static bool IsThereChanelData()
        {
            return ChanelList.Any(chanel => chanel.ChanelData.Count > 0);
        }

        /// <summary>
        /// Recomputes each channel's percent of MaxCapacity after the rating changes.
        /// </summary>
        public static void RefreshCapacityMax()
        {
            // For example, Capacity_d 2.4 with MaxCapacity 3 gives 2.4 / 3 * 100 = 80. A
            // MaxCapacity of 0 gives infinity, or NaN for a channel whose capacity is also 0,
            // since this is double division.
            foreach (var chanel in ChanelList)
                chanel.CapacityPercentMax = chanel.Capacity_d / MaxCapacity * 100;
        }

        /// <summary>
        /// One reading of a channel; Time is in whole seconds.
        /// </summary>
        public class Indicators
        {
            public int Time { get; set; }
            public double Voltage { get; set; }
            public double Current { get; set; }
            public double Temperature { get; set; }
            public double Capacity { get; set; }
        }

        /// <summary>
        /// One channel's state. Each setter stores its value and then raises PropertyChanged with
        /// the property's name.
        /// </summary>
        public class Chanel : INotifyPropertyChanged
        {
            int _ID;
            bool _ToShow;
            bool _ToShowOnChart;
            double _Capacity_d;
            double _CapacityPercent;
            double _CapacityPercentMax;
            int _Time_d;
            string _StopReason;
            /// <summary>
            /// Starts as an empty collection, so Count checks such as IsThereChanelData work before
            /// any log is read.
            /// </summary>
            ObservableCollection<Indicators> _ChanelData = new ObservableCollection<Indicators>();
            SolidColorBrush _Color;
            bool _IsSelected;

            public event PropertyChangedEventHandler PropertyChanged;
            public void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string name = "")
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            }

            public int ID
            {
                get { return _ID; }
                set { _ID = value; OnPropertyChanged(); }
            }

            /// <summary>
            /// True when the channel has readings; only such a channel can be selected.
            /// </summary>
            public bool ToShow
            {
                get { return _ToShow; }
                set { _ToShow = value; OnPropertyChanged(); }
            }

            public bool ToShowOnChart
            {
                get { return _ToShowOnChart; }
                set { _ToShowOnChart = value; OnPropertyChanged(); }
            }

            public double Capacity_d
            {
                get { return _Capacity_d; }
                set { _Capacity_d = value; OnPropertyChanged(); }
            }

            public double CapacityPercent
            {
                get { return _CapacityPercent; }
                set { _CapacityPercent = value; OnPropertyChanged(); }
            }

            public double CapacityPercentMax
            {
                get { return _CapacityPercentMax; }
                set { _CapacityPercentMax = value; OnPropertyChanged(); }
            }

            /// <summary>
            /// Working time in whole seconds.
            /// </summary>
            public int Time_d
            {
                get { return _Time_d; }
                set { _Time_d = value; OnPropertyChanged(); }
            }

            public string StopReason
            {
                get { return _StopReason; }
                set { _StopReason = value; OnPropertyChanged(); }
            }

            public ObservableCollection<Indicators> ChanelData
            {
                get { return _ChanelData; }
                // Replacing the collection notifies through this property; adding readings to it
                // raises only the collection's own CollectionChanged.
                set { _ChanelData = value; OnPropertyChanged(); }
            }

            public SolidColorBrush Color
            {
                get { return _Color; }
                set { _Color = value; OnPropertyChanged(); }
            }

            /// <summary>
            /// Setting it true makes this channel DataModel.SelectedChanel.
            /// </summary>
            public bool IsSelected
            {
                get { return _IsSelected; }
                set
                {
                    _IsSelected = value;
                    OnPropertyChanged();
                    // Only a true value moves the selection, and setting false leaves
                    // SelectedChanel pointing at this channel. The other channels' IsSelected
                    // values aren't cleared here.
                    if (value) SelectedChanel = this;
                }
            }
        }
    }
}
