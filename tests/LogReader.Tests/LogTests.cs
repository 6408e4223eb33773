/*
 * Tests the static log-reading models. A semicolon-separated log with both decimal marks, an
 * unknown channel and an unparsable time is written to a temporary file, read back with ReadFile
 * and parsed by FillChanelsData. The tests then check per-channel readings, capacity statistics
 * and display flags. Other tests cover a missing file, a failed parse, decimal parsing,
 * channel-data detection and selection.
 */
using System.IO;
using System.Linq;
using MS800;
using Xunit;

// The models keep their state in static members, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LogReader.Tests
{
    public class LogTests
    {
        /// <summary>
        /// Channel 37 is not one of the 36 channels and the "abc" time cannot be parsed, so the
        /// test expects neither row to add a reading.
        /// </summary>
        static readonly string[] Log =
        {
            "channel;time;voltage;current;temperature;capacity;stop reason",
            "1;0;3.60;1.0;25.0;0.0;",
            "2;0;3,55;1,0;24,5;0,0;",
            "1;60;3.70;1.0;25.5;1.5;Voltage limit",
            "37;60;3.7;1.0;25.0;1.0;",
            "2;abc;3.7;1.0;25.0;1.0;",
            "2;60;3,65;1,0;25,0;2,5;",
            "1;120;3.75;0.0;26.0;2.0;",
            "",
        };

        static string WriteLog()
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, Log);
            return path;
        }

        /// <summary>
        /// Sets MaxCapacity, LoadingValue and FlagIsReading before parsing, so earlier tests cannot
        /// leave their values behind. The temporary file is deleted once its lines are in memory.
        /// </summary>
        static void ReadLog()
        {
            string path = WriteLog();
            string[] lines = ReadingModel.ReadFile(path);
            File.Delete(path);
            DataModel.MaxCapacity = 4;
            DataModel.LoadingValue = 0;
            ReadingModel.FlagIsReading = true;
            ReadingModel.FillChanelsData(lines);
        }

        [Fact]
        public void ReadsTheChannelsOfALog()
        {
            ReadLog();

            var chanels = ReadingModel.ChanelListTimed;
            Assert.Equal(Enumerable.Range(1, 36), chanels.Select(chanel => chanel.ID));
            Assert.False(ReadingModel.FlagIsReading);
            // Every line is counted, including the header and the blank last line, giving 9.
            Assert.Equal(Log.Length, DataModel.LoadingValue);

            var first = chanels[0];
            Assert.Equal(new[] { 0, 60, 120 }, first.ChanelData.Select(reading => reading.Time));
            Assert.Equal(3.75, first.ChanelData[2].Voltage);
            Assert.Equal(26.0, first.ChanelData[2].Temperature);
            // Time_d and Capacity_d come from the last row, at 120 s with 2.0. StopReason keeps
            // "Voltage limit", because the later empty field does not overwrite it.
            Assert.Equal(120, first.Time_d);
            Assert.Equal(2.0, first.Capacity_d);
            Assert.Equal("Voltage limit", first.StopReason);

            var second = chanels[1];
            Assert.Equal(2, second.ChanelData.Count);
            Assert.Equal(3.65, second.ChanelData[1].Voltage);
            Assert.Null(second.StopReason);

            // The average is taken over channels that have data: (2.0 + 2.5) / 2 = 2.25.
            Assert.Equal(2.25, DataModel.CapacityAverage, 6);
            Assert.Equal(2.0 / 2.25 * 100, first.CapacityPercent, 6);
            Assert.Equal(2.5 / 2.25 * 100, second.CapacityPercent, 6);
            // These are measured against MaxCapacity 4: 2.0 / 4 * 100 = 50 and 2.5 / 4 * 100 =
            // 62.5.
            Assert.Equal(50, first.CapacityPercentMax, 6);
            Assert.Equal(62.5, second.CapacityPercentMax, 6);

            // Only channels 1 and 2 have readings, so only they are shown. None is put on the
            // chart by reading alone.
            Assert.Equal(new[] { 1, 2 }, chanels.Where(chanel => chanel.ToShow).Select(chanel => chanel.ID));
            Assert.Empty(chanels[35].ChanelData);
            Assert.DoesNotContain(chanels, chanel => chanel.ToShowOnChart);
        }

        [Fact]
        public void AnUnreadableFileGivesNull()
        {
            Assert.Null(ReadingModel.ReadFile(Path.Combine(Path.GetTempPath(), "missing", "log.csv")));
        }

        [Fact]
        public void AFailedReadStillClearsTheFlag()
        {
            ReadingModel.FlagIsReading = true;
            // Null input must throw, and FlagIsReading must still end up false.
            Assert.ThrowsAny<System.Exception>(() => ReadingModel.FillChanelsData(null));
            Assert.False(ReadingModel.FlagIsReading);
        }

        [Theory]
        [InlineData("3.25", true, 3.25)]
        [InlineData("3,25", true, 3.25)]
        [InlineData("three", false, 0)]
        public void ParsesEitherDecimalMark(string text, bool parsed, double expected)
        {
            Assert.Equal(parsed, ReadingModel.TryParseDouble(text, out double value));
            // A failed parse leaves the output at 0.
            Assert.Equal(expected, value);
        }

        [Fact]
        public void ChannelDataAndMaxCapacityFollowTheChannelList()
        {
            DataModel.ChanelList.Clear();
            for (int i = 1; i <= 36; i++) DataModel.ChanelList.Add(new DataModel.Chanel { ID = i });
            // 36 channels with no readings count as no data.
            Assert.False(DataModel.IsThereChanelData());

            ReadLog();
            DataModel.ChanelList.Clear();
            foreach (var chanel in ReadingModel.ChanelListTimed) DataModel.ChanelList.Add(chanel);
            Assert.True(DataModel.IsThereChanelData());

            // With a lower maximum the percentages are recalculated: 2.0 / 2.5 * 100 = 80 and 2.5
            // / 2.5 * 100 = 100.
            DataModel.MaxCapacity = 2.5;
            DataModel.RefreshCapacityMax();
            Assert.Equal(80, DataModel.ChanelList[0].CapacityPercentMax, 6);
            Assert.Equal(100, DataModel.ChanelList[1].CapacityPercentMax, 6);
        }

        [Fact]
        public void SelectingAChannelMakesItTheSelectedChannel()
        {
            var chanel = new DataModel.Chanel { ID = 5 };
            chanel.IsSelected = true;
            Assert.Same(chanel, DataModel.SelectedChanel);
        }
    }
}
