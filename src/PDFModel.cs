using OxyPlot.Wpf;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace MS800
{
    /// <summary>
    /// Writes the PDF report from the open log, the chart images and the operator details.
    /// </summary>
    internal class PDFModel
    {
        const int ImageWidth = 800;
        const int ImageHeight = 450;
        const double Margin = 40;

        /// <summary>
        /// The chart images keyed Voltage, Current, Temperature, Capacity and CapacityBar, set by
        /// PDFCreatorWindow before GenerateDocument.
        /// </summary>
        public static Dictionary<string, BitmapSource> Images;

        /// <summary>
        /// Cleared when the document is written or writing fails; PDFCreatorWindow closes then.
        /// </summary>
        public static volatile bool IsWriting;

        static string _LoadingText;
        static int _LoadingValue;

        public static event PropertyChangedEventHandler StaticPropertyChanged;
        public static void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string name = "")
        {
            StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(name));
        }

        public static string LoadingText
        {
            get
            {
                return _LoadingText;
            }

            set
            {
                _LoadingText = value;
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
        /// True when the file exists and can't be opened for exclusive writing.
        /// </summary>
        public static bool IsFileLocked(string path)
        {
            if (!File.Exists(path)) return false;
            try
            {
                using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }

        /// <summary>
        /// "hh:mm:ss"; hours past 24 are kept, so 90000 gives "25:00:00".
        /// </summary>
        public static string SecondsToTime(int seconds)
        {
            return $"{seconds / 3600:00}:{seconds % 3600 / 60:00}:{seconds % 60:00}";
        }

        /// <summary>
        /// Renders the plot at a fixed size. Plots on tabs that aren't showing were never laid out,
        /// so the plot is measured and arranged at that size first, and laid out again afterwards.
        /// </summary>
        public static BitmapSource PlotToBitmap(Plot plot)
        {
            plot.Measure(new Size(ImageWidth, ImageHeight));
            plot.Arrange(new Rect(0, 0, ImageWidth, ImageHeight));
            var bitmap = new RenderTargetBitmap(ImageWidth, ImageHeight, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(plot);
            bitmap.Freeze();

            plot.InvalidateMeasure();
            plot.InvalidateArrange();
            if (VisualTreeHelper.GetParent(plot) is UIElement parent)
            {
                parent.InvalidateMeasure();
                parent.InvalidateArrange();
            }
            return bitmap;
        }

        /// <summary>
        /// Runs on PDFCreatorWindow's worker thread; texts and images are taken through the
        /// application's dispatcher, since they belong to the UI thread.
        /// </summary>
        public static void GenerateDocument(string filePath)
        {
            try
            {
                if (!GlobalFontSettings.UseWindowsFontsUnderWindows) GlobalFontSettings.UseWindowsFontsUnderWindows = true;
                var report = new Report();

                if (SettingsModel.Logo != null) report.Image(ToPng(SettingsModel.Logo), 60);

                var diagnosted = new[] { Tuple.Create(SettingsModel.NameToShow, "Settings_Name", SettingsModel.Name), Tuple.Create(SettingsModel.CompanyToShow, "Settings_Company", SettingsModel.Company) };
                var contacts = new[] { Tuple.Create(SettingsModel.EmailToShow, "Settings_Email", SettingsModel.Email), Tuple.Create(SettingsModel.PhoneToShow, "Settings_Phone", SettingsModel.Phone), Tuple.Create(SettingsModel.AddressToShow, "Settings_Address", SettingsModel.Address) };
                foreach (var group in new[] { Tuple.Create("PDF_Diagnosted", diagnosted), Tuple.Create("PDF_Contacts", contacts) })
                {
                    var shown = group.Item2.Where(item => item.Item1).ToList();
                    if (shown.Count == 0) continue;
                    report.Line(Text(group.Item1), report.Bold);
                    foreach (var item in shown) report.Line($"{Text(item.Item2)}: {item.Item3}", report.Regular);
                }

                report.Line($"{Text("PDF_ReportCreated")}: {DateTime.Now:yyyy-MM-dd HH:mm:ss}", report.Regular);
                report.Line($"{Text("Menu_FileName")}: {DataModel.FileName}", report.Regular);

                foreach (var key in new[] { "Voltage", "Current", "Temperature", "Capacity", "CapacityBar" })
                    report.Image(ToPng(Images[key]), 0, Text("PDF_" + key));

                report.Line($"{Text("PDF_CapacityAverage")}: {DataModel.CapacityAverage:F3}", report.Bold);
                report.Row(new[] { Text("PDF_CellNumber"), Text("PDF_TimeToWork"), Text("Data_CapacityOut"),
                    $"{Text("Data_CapacityAverage1")}{DataModel.CapacityAverage:F3}{Text("Data_CapacityAverage2")}",
                    Text("Data_CapacityPercentMax"), Text("Data_StopReason") }, report.Bold, 48);
                foreach (var chanel in DataModel.ChanelList.Where(chanel => chanel.ChanelData.Count > 0 && chanel.ToShowOnChart))
                {
                    report.Row(new[] { chanel.ID.ToString(), SecondsToTime(chanel.Time_d), chanel.Capacity_d.ToString("F3"),
                        chanel.CapacityPercent.ToString("F2"), chanel.CapacityPercentMax.ToString("F2"), chanel.StopReason }, report.Regular, 16);
                }

                report.Document.Save(filePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text("MessageBox_Error"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                IsWriting = false;
            }
        }

        static string Text(string key)
        {
            return Application.Current.Dispatcher.Invoke(() => Localizations.resources[key].ToString());
        }

        static byte[] ToPng(BitmapSource source)
        {
            return Application.Current.Dispatcher.Invoke(() =>
            {
                var encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(source));
                using (var stream = new MemoryStream())
                {
                    encoder.Save(stream);
                    return stream.ToArray();
                }
            });
        }

        /// <summary>
        /// Lays the report out top to bottom on A4 pages, adding a page when the next part doesn't
        /// fit.
        /// </summary>
        class Report
        {
            public readonly PdfDocument Document = new PdfDocument();
            public readonly XFont Regular = new XFont("Arial", 10, XFontStyleEx.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode));
            public readonly XFont Bold = new XFont("Arial", 10, XFontStyleEx.Bold, new XPdfFontOptions(PdfFontEncoding.Unicode));
            PdfPage page;
            XGraphics graphics;
            double y;

            double Width => page.Width.Point - 2 * Margin;

            public Report()
            {
                NewPage();
            }

            void NewPage()
            {
                graphics?.Dispose();
                page = Document.AddPage();
                graphics = XGraphics.FromPdfPage(page);
                y = Margin;
            }

            /// <summary>
            /// Starts a new page unless the next part, of the given height, fits on this one.
            /// </summary>
            void Reserve(double height)
            {
                if (y + height > page.Height.Point - Margin && y > Margin) NewPage();
            }

            public void Line(string text, XFont font)
            {
                Reserve(16);
                graphics.DrawString(text, font, XBrushes.Black, new XRect(Margin, y, Width, 16), XStringFormats.TopLeft);
                y += 16;
            }

            /// <summary>
            /// Draws the image under its title across the page, or at the given height when it
            /// isn't 0; the title stays on the image's page.
            /// </summary>
            public void Image(byte[] png, double height, string title = null)
            {
                var image = XImage.FromStream(new MemoryStream(png));
                double width = height > 0 ? height * image.PixelWidth / image.PixelHeight : Width;
                if (height <= 0) height = width * image.PixelHeight / image.PixelWidth;
                Reserve(height + (title == null ? 0 : 16));
                if (title != null) Line(title, Bold);
                graphics.DrawImage(image, Margin, y, width, height);
                y += height + 10;
            }

            /// <summary>
            /// A table row of equal columns with a frame; long texts wrap inside their cell.
            /// </summary>
            public void Row(string[] cells, XFont font, double height)
            {
                Reserve(height);
                double cellWidth = Width / cells.Length;
                var formatter = new XTextFormatter(graphics);
                for (int i = 0; i < cells.Length; i++)
                {
                    var cell = new XRect(Margin + i * cellWidth, y, cellWidth, height);
                    graphics.DrawRectangle(XPens.Black, cell);
                    formatter.DrawString(cells[i] ?? "", font, XBrushes.Black, new XRect(cell.X + 2, cell.Y + 2, cell.Width - 4, cell.Height - 4));
                }
                y += height;
            }
        }
    }
}
