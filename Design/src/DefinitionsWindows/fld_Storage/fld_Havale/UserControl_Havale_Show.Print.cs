using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using Report.fld_Report;

namespace Design.DefinitionsWindows.fld_Storage.fld_Havale
{
    public partial class ucHavaleShow
    {
        /// <summary>
        /// A layout button of the print split button (listed by GetPrintFile): prints the shown
        /// voucher with the report file the button's Tag names. The header carries what the
        /// screen shows; the lines are the grid's rows and the customer is the voucher's.
        /// </summary>
        private void ucHavaleShow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button b = sender as Button;
                if (b == null || b.Tag == null)
                    return;
                csHeaderReport header = new csHeaderReport
                {
                    NameGozaresh = txbHeader.Text,
                    Tozihat = txtDesc.Text,
                    Tozihat2 = txbHavaleType.Text,
                    ShomareDarkhast = txtNunber.Text,
                    TarikheSanad = dtpDate.SelectedDateTime,
                    CustomerName = txbName.Text
                };
                List<ClassFactorDetail> lines = grdHavale.ItemsSource as List<ClassFactorDetail> ?? new List<ClassFactorDetail>();
                new csPrintPrepare().PrintStorageHavaleh(b.Tag.ToString(), SharedDLL.SharedClassStatic.USID, header, customerDetail.Customer_ID, lines, new List<SharedDLL.fld_ControlClass.Product.csProductSerial>(), new csSearchHeader());
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex); }
        }
    }
}
