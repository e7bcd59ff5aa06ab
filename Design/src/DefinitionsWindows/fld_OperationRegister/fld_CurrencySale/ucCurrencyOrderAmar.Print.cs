using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_ListClass;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale
{
    public partial class ucCurrencyOrderAmar
    {
        /// <summary>
        /// Prints the rows the grid shows, filtered and in the grid's order, with the template of
        /// the clicked layout button (its Tag holds the template file name), as the product
        /// statistics report prints its rows.
        /// </summary>
        private void UcReportAmareProductPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string fileName = (sender as Button).Tag.ToString();
                List<csCurrencyOrderAmar> lst = GridManager<csCurrencyOrderAmar>.GetFilteredSortData(grdAmareProduct);
                new csPrintPrepare().ArziAmareProductPrint(fileName, Lang.ChangLanguage("General.CurrencyOrderAmar", "آمار سفارشات ارزی"), lst);
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
    }
}
