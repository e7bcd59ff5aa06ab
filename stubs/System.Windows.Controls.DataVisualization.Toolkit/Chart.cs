// Stand-in for System.Windows.Controls.DataVisualization.Toolkit (Charting.Chart): a panel that shows the series placed in it.
namespace System.Windows.Controls.DataVisualization.Charting
{
    /// <summary>
    /// Holds its series as children laid over each other; each series inherits the chart's
    /// DataContext, so a series bound with ItemsSource="{Binding}" draws what the chart is given.
    /// </summary>
    public class Chart : Grid
    {
        public Chart()
        {
            MinHeight = 100;
            MinWidth = 100;
        }
    }
}
