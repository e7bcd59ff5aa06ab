/*
 * Shows a top-up summary: the three-argument constructor stores a date, count and amount, then
 * Load writes them formatted into three text fields.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucTopUpAmount.xaml
    /// </summary>
    public partial class ucTopUpAmount : UserControl
    {
        DateTime dtpRas = DateTime.Now;
        int count = 0;
        decimal price = 0;
        public ucTopUpAmount()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Only this constructor calls Load, so the parameterless one leaves the fields empty.
        /// </summary>
        public ucTopUpAmount(DateTime _dtpRas, int _count, decimal _price)
        {
            InitializeComponent();

            dtpRas = _dtpRas;
            count = _count;
            price = _price;
            Load();

        }
        void Load()
        {
            try
            {
                // "#,##" groups digits, so 1234567 shows as "1,234,567" in cultures using commas,
                // and zero shows as empty text.
                txtTotalAmountTopUpAmount.Text = price.ToString("#,##");
                txtNumberTopUpAmount.Text = count.ToString();
                // Years of 1300 or earlier, such as DateTime.MinValue, show as empty text.
                txtRasDate.Text = dtpRas.Date.Year > 1300 ? dtpRas.ToShortDateString() : "";


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }

}
