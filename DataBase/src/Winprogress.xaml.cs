/*
 * Shows a WPF window whose progress control can be set from any thread by queuing the new value
 * onto the window's dispatcher.
 */
namespace DataBase
{
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// Interaction logic for winprogress.xaml
	/// </summary>
	public partial class Winprogress : Window
	{
		public Winprogress()
		{
			InitializeComponent();
		}
		public void UpdateProgress(double progress)
		{
			// BeginInvoke returns at once, and the value is applied later on the UI thread at
			// background priority.
			this.Dispatcher.BeginInvoke(

				System.Windows.Threading.DispatcherPriority.Background,

				new System.Threading.SendOrPostCallback

				(
					  delegate {

						  progressPersonq.SetValue(System.Windows.Controls.Primitives.RangeBase.ValueProperty, progress);

					  }
				),

				null
			);
		}
	}
}
