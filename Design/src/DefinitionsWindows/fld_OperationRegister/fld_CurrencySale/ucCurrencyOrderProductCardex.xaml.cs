/*
 * Shows the stock card of one currency order product: search loads the grid rows and summary
 * values in one report call and stores the order date for printing. When the print split button
 * loads, it lists the print files for code atf as buttons, and each one calls PrintList with the
 * grid rows. Any exception in a handler goes to ClassExceptions.exeption instead of propagating.
 */
using DataBase;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale
{
    /// <summary>
    /// Interaction logic for ucCurrencyOrderProductCardex.xaml
    /// </summary>
    public partial class ucCurrencyOrderProductCardex : UserControl
    {
        /// <summary>
        /// Set by search and read by PrintList, so printing before any search passes null.
        /// </summary>
        DateTime? orderdate;
        /// <summary>
        /// The print code passed to GetPrintFile to select which print layouts appear in the split
        /// button.
        /// </summary>
        int atf = 98;//کد پرینت
        public ucCurrencyOrderProductCardex()
        {
            InitializeComponent();
        }
        //جستجو
        public void search(DateTime? _date,int? _Order_ID,int? _orderDetail_ID)
        {
            try
            {
                orderdate = _date;
                decimal? totalcount;
                DateTime? dateorder;
                string productname;
                string CurrencyName;
                decimal? rialyLastFee;
                decimal? currencyLastFee;
                long? orderpricedetail;
                // A single call returns the grid rows and every summary value through out
                // parameters.
                var icardexDetail = new Report.SQLReport.Classess.ClassFillMyForm().CurrencyOrderProductCardex(_date, _Order_ID, _orderDetail_ID, out totalcount, out dateorder, out productname,
               out orderpricedetail, out rialyLastFee, out currencyLastFee, out CurrencyName);
                // Clearing the source first makes the grid rebind even if the same list instance
                // comes back.
                grdAmareProduct.ItemsSource = null;
                grdAmareProduct.ItemsSource = icardexDetail;

                // Each .Value throws if its value is null, and the catch then leaves the remaining
                // text blocks unchanged. With "#,##", 1234567 shows as "1,234,567" and zero shows
                // as an empty string.
                txbcount.Text = totalcount.Value.ToString("#,##");
                txbdateorder.Text = dateorder.Value.ToString("yyyy/MM/dd");
                txbRialyLastFee.Text = rialyLastFee.Value.ToString("#,##");
                txbcurrencyLastFee.Text = currencyLastFee.Value.ToString("#,##");


                txbproductName.Text = productname;
                txbCurrencyName1.Text = CurrencyName;


            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicking the main part of the button runs the first listed layout, and does
                // nothing when there are none.
                if ((this.splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {

                    var btn = (((this.splbtnPrint.DropDownContent as StackPanel).Children[0] as Button));
                    this.PrintList(btn, null);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first stops repeated Loaded events from adding duplicate buttons.
                this.stpPrint.Children.Clear();
                var result = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in result)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (Button item in stpPrint.Children)
                {
                    item.Click += PrintList;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        private void PrintList(object sender, RoutedEventArgs e)
        {//چاپ گزارش لیست
            try
            {
                // The button's Tag identifies the chosen print layout.
                var tagPrint = (sender as Button).Tag.ToString();

                // The grid must hold at least one row, because RemainCount is read from the first
                // row.
                new csPrintPrepare().CurrencyOrderProductCardexPrint(tagPrint, Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text.ToString(), SharedClassStatic.USID,
                   orderdate, (grdAmareProduct.ItemsSource as List<csCurrencyCardexdetail>).FirstOrDefault().RemainCount,
                   txbproductName.Text, 0, grdAmareProduct.ItemsSource as List<csCurrencyCardexdetail>);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            // Sends the grid as currently shown to print preview.
            try { viewdev.ShowPrintPreview(grdAmareProduct); }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {

        }
    }
}
