/*
 * Dialog that shows a decimal for editing and, on save, stores the parsed value in FactorNumber
 * and closes. Cancel closes it with the constructor's value still in FactorNumber, so callers read
 * that property once the window closes.
 */
using SharedDLL;
using Design.Classes;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AsanControls;
using DataBase;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for winFactorNumberQuestion.xaml
    /// </summary>
    public partial class winFactorNumberQuestion : Window
    {
        public decimal FactorNumber { get; set; }
        public winFactorNumberQuestion(decimal _Number)
        {
            InitializeComponent();
            FactorNumber = _Number;
            // The "#.##" format rounds to at most two decimals, so 12.345 shows as "12.35".
            txtFactorNumber.Text = _Number.ToString("#.##");

            // Takes the main window's font so the dialog matches it.
            this.FontFamily = StaticVariable.mainWindows.FontFamily;
            this.FontSize = StaticVariable.mainWindows.FontSize;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal _TempPrice;
                // If the text does not parse, the window stays open, FactorNumber is unchanged,
                // and no message is shown.
                if (decimal.TryParse(txtFactorNumber.Text, out _TempPrice))
                {                 
                    FactorNumber = _TempPrice;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
