/*
 * Code-behind for a WPF user control whose only behaviour is building itself from its markup when
 * constructed.
 */
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Grid;
using Stimulsoft.Report;
using System.Windows;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.Customer
{
    /// <summary>
    /// Interaction logic for ucReminderForSpecialCustomer.xaml
    /// </summary>
    public partial class ucReminderForSpecialCustomer : UserControl
    {
        public ucReminderForSpecialCustomer()
        {
            // Named elements declared in the markup stay null until this call returns.
            InitializeComponent();
        }
    }
}
