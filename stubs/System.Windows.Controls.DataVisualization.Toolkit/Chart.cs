// Stands in for the WPF Toolkit's charting assembly: a chart that shows the series written inside it.
namespace System.Windows.Controls.DataVisualization.Charting
{
    public class Chart : ContentControl
    {
    }
}
