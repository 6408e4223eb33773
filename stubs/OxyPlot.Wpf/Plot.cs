// Stand-in for the OxyPlot.Wpf chart control, which NuGet does not serve here. It holds only what
// the log reader calls: it draws each visible series as a polyline scaled to the control's bounds
// on a white background, and has no axes, zoom or tracker. The points are OxyPlot.Core DataPoints.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://oxyplot.org/wpf", "OxyPlot.Wpf")]

namespace OxyPlot.Wpf
{
    public class Plot : Control
    {
        public ObservableCollection<Series> Series { get; } = new ObservableCollection<Series>();

        public Plot()
        {
            Series.CollectionChanged += (sender, e) =>
            {
                if (e.NewItems != null)
                    foreach (Series series in e.NewItems) series.Owner = this;
                InvalidateVisual();
            };
        }

        /// <summary>
        /// There are no axes to reset: the lines always fill the control, so this only redraws.
        /// </summary>
        public void ResetAllAxes()
        {
            InvalidateVisual();
        }

        public void InvalidatePlot(bool updateData = true)
        {
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(Brushes.White, null, new Rect(RenderSize));
            var lines = Series.Where(s => s.Visibility == Visibility.Visible)
                .Select(s => new { Series = s, Points = s.Points().ToList() })
                .Where(l => l.Points.Count > 1).ToList();
            if (lines.Count == 0) return;

            var all = lines.SelectMany(l => l.Points).ToList();
            double minX = all.Min(p => p.X), maxX = all.Max(p => p.X);
            double minY = all.Min(p => p.Y), maxY = all.Max(p => p.Y);
            foreach (var line in lines)
            {
                var screen = line.Points.Select(p => new Point(
                    Scale(p.X, minX, maxX, ActualWidth),
                    ActualHeight - Scale(p.Y, minY, maxY, ActualHeight))).ToList();
                var geometry = new StreamGeometry();
                using (var context = geometry.Open())
                {
                    context.BeginFigure(screen[0], false, false);
                    context.PolyLineTo(screen.Skip(1).ToList(), true, false);
                }
                geometry.Freeze();
                var thickness = line.Series is LineSeries lineSeries ? lineSeries.StrokeThickness : 1;
                drawingContext.DrawGeometry(null, new Pen(new SolidColorBrush(line.Series.Color), thickness), geometry);
            }
        }

        private static double Scale(double value, double min, double max, double length)
        {
            return max > min ? (value - min) / (max - min) * length : length / 2;
        }
    }

    /// <summary>
    /// A line's data: its ItemsSource holds the DataPoints. Any change of its properties or points
    /// redraws the plot that holds it.
    /// </summary>
    public abstract class Series : ItemsControl
    {
        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register(nameof(Color), typeof(Color), typeof(Series), new PropertyMetadata(Colors.Black));

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        public string XAxisKey { get; set; }

        internal Plot Owner;

        internal IEnumerable<DataPoint> Points()
        {
            return (ItemsSource ?? new DataPoint[0]).OfType<DataPoint>();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            Owner?.InvalidateVisual();
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            Owner?.InvalidateVisual();
        }
    }

    public class LineSeries : Series
    {
        public static readonly DependencyProperty StrokeThicknessProperty =
            DependencyProperty.Register(nameof(StrokeThickness), typeof(double), typeof(LineSeries), new PropertyMetadata(2.0));

        public double StrokeThickness
        {
            get { return (double)GetValue(StrokeThicknessProperty); }
            set { SetValue(StrokeThicknessProperty, value); }
        }
    }
}
