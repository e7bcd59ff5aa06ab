/*
 * Code-behind for a WPF user control that only loads its XAML layout and adds no behavior.
 */
using System.Windows;
using System.Windows.Controls;
using DataBase;
using Stimulsoft.Report;

namespace Clock
{
    /// <summary>
    /// Interaction logic for ClockDefinationCard.xaml
    /// </summary>
    public partial class ClockDefinationCard : UserControl
    {

        public ClockDefinationCard()
        {
            // Builds the XAML-declared content; named child elements stay null until this runs.
            InitializeComponent();
        }

    }
}
