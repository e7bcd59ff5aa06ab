/*
 * Lists the product calendar entries for one date as a vertical stack of detail controls and lets
 * the user add entries through a modal window. The constructor stores the date and fills the
 * panel; after the add window closes, the panel is cleared and refilled from a fresh query. Load
 * errors go to the shared exception handler, keeping any rows already added.
 */
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    public partial class UcProductCalendarCountent : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();
        DateTime date;
        public UcProductCalendarCountent(DateTime date)
        {
            InitializeComponent();
            this.date = date;
            GetProduct();
        }


        private void btnAddImportProduct_Click(object sender, RoutedEventArgs e)
        {
            WinAddProductInToCalendar _wincalNdar = new WinAddProductInToCalendar(date);
            // ShowDialog blocks until the window closes, so the reload below sees whatever that
            // window saved.
            _wincalNdar.ShowDialog();
            // GetProduct only appends, so without this clear every existing row would appear
            // twice.
            stkproduct.Children.Clear();
            GetProduct();
        }
        void GetProduct()
        {
            try
            {
                List<csProductCalendar> _calendar = new csCurrencyOrdersManagement().GetProductCalendars(date);
                // One detail control per entry, in list order; an empty list leaves the panel
                // empty.
                foreach (csProductCalendar item in _calendar)
                {
                    UcProductCalenderDetails _ucProduct = new UcProductCalenderDetails(item);
                    stkproduct.Children.Add(_ucProduct);

                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
