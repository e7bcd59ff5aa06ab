/*
 * Modal choice among four radio buttons, mapped in order to 1 to 4 and read from SelectedType
 * after the window closes.
 */
using System.Windows;
using SharedDLL;

namespace Report.SQLReport.Controls.fld_Produce
{
    /// <summary>
    /// Interaction logic for winSelectTypeCalcMasraf.xaml
    /// </summary>
    public partial class winSelectTypeCalcMasraf : Window
    {
        public winSelectTypeCalcMasraf()
        {
            InitializeComponent();
            this.FontFamily = SharedDLL.SharedClassStatic.fontfamily;
            // Defaults to 1, so closing the window without the button still leaves a valid type.
            SelectedType = 1;
        }

        public int SelectedType { get; private set; }

        private void BtnSelect_Click(object sender, RoutedEventArgs e)
        {
            // The first checked radio button wins; if none is checked, SelectedType keeps its
            // earlier value, 1 by default.
            if (rdAnabardariSelected.IsChecked == true)
            {
                SelectedType = 1;
            }
            else if (rdHesabdariSelected.IsChecked == true)
            {
                SelectedType = 2;
            }
            else if (rdAnabardariOther.IsChecked == true)
            {
                SelectedType = 3;
            }
            else if (rdHesabdariOther.IsChecked == true)
            {
                SelectedType = 4;
            }
            // Closes on every click, whatever was chosen.
            this.Close();
        }
    }
}
