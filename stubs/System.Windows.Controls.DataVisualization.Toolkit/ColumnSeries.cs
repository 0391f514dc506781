// Stands in for the WPF Toolkit's charting assembly: a series of plain columns, with no axes.
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;

namespace System.Windows.Controls.DataVisualization.Charting
{
    /// <summary>
    /// Draws one column for each item of ItemsSource: its height is the item's value under
    /// DependentValuePath, PixelsPerValue pixels a unit, and its caption the item's value under
    /// IndependentValuePath. Both are bound, so the columns follow the items as they change.
    /// </summary>
    public class ColumnSeries : ItemsControl
    {
        private const double PixelsPerValue = 20;

        public ColumnSeries()
        {
            FrameworkElementFactory panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            ItemsPanel = new ItemsPanelTemplate(panel);
        }

        public string DependentValuePath { get; set; }

        public string IndependentValuePath { get; set; }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new StackPanel { VerticalAlignment = VerticalAlignment.Bottom, Margin = new Thickness(10, 0, 10, 0) };
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            StackPanel column = (StackPanel)element;
            Rectangle bar = new Rectangle { Width = 60, Fill = Brushes.SteelBlue, LayoutTransform = new ScaleTransform(1, PixelsPerValue) };
            bar.SetBinding(FrameworkElement.HeightProperty, new Binding(DependentValuePath) { Source = item });
            TextBlock caption = new TextBlock { HorizontalAlignment = HorizontalAlignment.Center };
            caption.SetBinding(TextBlock.TextProperty, new Binding(IndependentValuePath) { Source = item });
            column.Children.Add(bar);
            column.Children.Add(caption);
        }
    }
}
