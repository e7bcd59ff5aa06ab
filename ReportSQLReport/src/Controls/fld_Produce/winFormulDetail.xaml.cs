/*
 * Modal list of csProduct rows for confirming a formula. The caller reads ISOK after ShowDialog:
 * it is true only when the button was clicked and false when the window is closed any other way.
 */
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shell;
using AsanControls;
using System.Runtime.CompilerServices;
using DevExpress.Xpf.Grid;
using System.Drawing.Printing;

namespace Report.SQLReport.Controls.fld_Produce
{
    /// <summary>
    /// Interaction logic for winFormulDetail.xaml
    /// </summary>
    public partial class winFormulDetail : Window
    {
        public winFormulDetail(List<csProduct> products)
        {
            InitializeComponent();
            grdDetsilFomula.ItemsSource = products;
            // Starts false, so closing without the button reads as a refusal.
            ISOK = false;
        }

        public bool ISOK { get; set; }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Set before Close so it is in place when ShowDialog returns to the caller.
            ISOK = true;
            Close();
        }
    }
}
