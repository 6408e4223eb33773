/*
 * Checks how PDFModel formats durations and how it detects a locked file.
 */
using System.IO;
using MS800;
using Xunit;

namespace LogReader.Tests
{
    public class PDFModelTests
    {
        [Theory]
        [InlineData(3723, "01:02:03")]
        [InlineData(90000, "25:00:00")]
        public void WritesSecondsAsHoursMinutesSeconds(int seconds, string expected)
        {
            Assert.Equal(expected, PDFModel.SecondsToTime(seconds));
        }

        [Fact]
        public void AFileIsLockedOnlyWhileAnotherHolderHasIt()
        {
            string path = Path.GetTempFileName();
            // An open handle with FileShare.None makes the file count as locked. Once it is
            // closed, or the file is deleted, the file is not locked.
            using (new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.None))
                Assert.True(PDFModel.IsFileLocked(path));
            Assert.False(PDFModel.IsFileLocked(path));
            File.Delete(path);
            Assert.False(PDFModel.IsFileLocked(path));
        }
    }
}
