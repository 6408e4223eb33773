using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Media;

namespace MS800
{
    /// <summary>
    /// Reads the tester's log: one reading a line, "channel;time;voltage;current;temperature;
    /// capacity;stop reason".
    /// </summary>
    internal class ReadingModel
    {
        /// <summary>
        /// The channels built by the last FillChanelsData, handed to DataModel.ChanelList by the
        /// loading window on the UI thread.
        /// </summary>
        public static List<DataModel.Chanel> ChanelListTimed = new List<DataModel.Chanel>();

        /// <summary>
        /// Set by the loading window before the reading thread starts; cleared when reading ends.
        /// </summary>
        public static volatile bool FlagIsReading;

        /// <summary>
        /// The file's lines, or null when it can't be read.
        /// </summary>
        public static string[] ReadFile(string path)
        {
            try
            {
                return File.ReadAllLines(path);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Accepts '.' or ',' as the decimal mark whatever the culture.
        /// </summary>
        public static bool TryParseDouble(string text, out double value)
        {
            return double.TryParse(text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// Fills DataModel.ChanelList with 36 channels without readings.
        /// </summary>
        public static void CreateEmptyCollection()
        {
            DataModel.ChanelList.Clear();
            for (int i = 1; i <= 36; i++)
                DataModel.ChanelList.Add(new DataModel.Chanel { ID = i, Color = new SolidColorBrush(DataModel.ColorDictionary[i]) });
        }

        /// <summary>
        /// Builds the 36 channels from the log's lines into ChanelListTimed, one LoadingValue step a
        /// line. A line that doesn't fit the log format, the header among them, is skipped.
        /// </summary>
        public static void FillChanelsData(string[] lines)
        {
            try
            {
                var chanels = new List<DataModel.Chanel>();
                for (int i = 1; i <= 36; i++) chanels.Add(new DataModel.Chanel { ID = i });
                ChanelListTimed = chanels;

                foreach (string line in lines)
                {
                    DataModel.LoadingValue++;
                    string[] fields = line.Split(';');
                    int id, time;
                    double voltage, current, temperature, capacity;
                    if (fields.Length != 7
                        || !int.TryParse(fields[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out id) || id < 1 || id > 36
                        || !int.TryParse(fields[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out time)
                        || !TryParseDouble(fields[2], out voltage) || !TryParseDouble(fields[3], out current)
                        || !TryParseDouble(fields[4], out temperature) || !TryParseDouble(fields[5], out capacity))
                        continue;

                    var chanel = chanels[id - 1];
                    chanel.ChanelData.Add(new DataModel.Indicators { Time = time, Voltage = voltage, Current = current, Temperature = temperature, Capacity = capacity });
                    chanel.Time_d = time;
                    chanel.Capacity_d = capacity;
                    if (fields[6].Trim() != "") chanel.StopReason = fields[6].Trim();
                }

                var withData = chanels.Where(chanel => chanel.ChanelData.Count > 0).ToList();
                DataModel.CapacityAverage = withData.Count > 0 ? withData.Average(chanel => chanel.Capacity_d) : 0;
                foreach (var chanel in withData)
                {
                    chanel.ToShow = true;
                    chanel.CapacityPercent = chanel.Capacity_d / DataModel.CapacityAverage * 100;
                    chanel.CapacityPercentMax = chanel.Capacity_d / DataModel.MaxCapacity * 100;
                }
            }
            finally
            {
                // The loading window waits for this flag, also when reading fails.
                FlagIsReading = false;
            }
        }
    }
}
