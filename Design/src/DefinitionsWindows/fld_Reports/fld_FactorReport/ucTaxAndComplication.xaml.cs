/*
 * Lists the tax and dues rows recorded against one currency order and lets the user add, print or
 * delete them. The constructor stores the order id, restores the grid's column layout from setting
 * key 179 and loads the rows. Collapsing the expander saves the layout back under that same key.
 * RefreshDataGrid joins customers to TaxCurrencies for the order and skips recycled rows. It runs
 * again after the add dialog closes and after a successful delete.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for ucTaxAndComplication.xaml
    /// </summary>
    public partial class ucTaxAndComplication : UserControl
    {
       /// <summary>
       /// Order id that filters the rows, replaced by the constructor argument before the first
       /// load.
       /// </summary>
       int? CurrencyOID = 0;
       csLanguageManage Lang = new csLanguageManage();
       public ucTaxAndComplication(int? _CurrencyOrderID)
       {
           try
           {
               InitializeComponent();
               CurrencyOID = _CurrencyOrderID;

               csSettDevGrid Sett = new csSettDevGrid();
               // Key 179 must match the one used in Expander_Collapsed_1 so that a saved layout is
               // the one restored.
               Sett.LoadGridSetting(lsvFactor.Columns.ToList(), 179);

               RefreshDataGrid();


           }
           catch (Exception ex)
           {
               // Exceptions from building, loading settings or querying are passed to
               // ClassExceptions, and the control is still returned to its caller.
               SharedDLL.ClassExceptions.exeption(ex, " ");
           }
       }


       private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
       {
           csSettDevGrid Sett = new csSettDevGrid();
           // Stores the current column layout under the same key the constructor loads from.
           Sett.SaveGridSetting(lsvFactor.Columns.ToList(), 179);
       }
       private void viewdev_CellValueChanging(object sender, DevExpress.Xpf.Grid.CellValueChangedEventArgs e)
       {
       }

       private void btnAdd_Click(object sender, RoutedEventArgs e)
       {
           ucAddTaxAndComplications add = new ucAddTaxAndComplications();
           Window wnd = new Window() { Content = add, Height = 300, Width = 850 };
           // The dialog receives this order id so that the rows it adds belong to the order shown
           // here.
           add.CurrencyOrdId = CurrencyOID;
           wnd.WindowStartupLocation = WindowStartupLocation.CenterScreen;
           // ShowDialog blocks until the dialog closes, so the refresh below sees whatever the
           // dialog saved.
           wnd.ShowDialog();

           lsvFactor.UpdateLayout();
           lsvFactor.ItemsSource = null;

           RefreshDataGrid();
       }


       private void RefreshDataGrid()
       {
           using (AccountingDataContextDataContext dc = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
           {
               // Inner join: a tax row with no matching customer is left out, and a Recycle value
               // of false or null both count as not deleted.
               var ret = from c in dc.Customers
                         join t in dc.TaxCurrencies
                         on c.Customer_ID equals t.CustomerID
                         where t.CurrencyOrderID == CurrencyOID && (t.Recycle == false || t.Recycle == null)
                         select new { t, c };
               lsvFactor.ItemsSource = null;
               // The query runs inside the using block and the projection is materialised there,
               // before the context is disposed. Row numbers start at 1, so the third row
               // gets index 3.
               lsvFactor.ItemsSource = ret.AsEnumerable().Select((x,index)=>new csTaxCurrency() { 
                   index=index+1,
                   ID = x.t.ID,
                   AccountingDocumentID = x.t.AccountingDocumentID,
                   CustomerID = x.c.Customer_ID,
                   CustomerName = x.c.Customer_Name + " " + x.c.Customer_family,
                   Date = x.t.Date,
                   DateSet = x.t.DateSet,
                   Desc = x.t.Description,
                   Dues = x.t.Dues,
                   DuesDesc = x.t.DuesDescription,
                   Tax = x.t.Tax,
                   TaxDesc = x.t.TaxDescription,
               }).ToList();
           }

       }


       /// <summary>
       /// Opens a print preview of the grid as it currently stands.
       /// </summary>
       private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
       {
           try
           { viewdev.ShowPrintPreview(lsvFactor); }
           catch (Exception ex)
           {
               ClassExceptions.exeption(ex, "");
           }
       }
        private void MenuDeleteRow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // If nothing is selected, lst is null and is still passed to
                // DeleteDocument_taxCurrency.
                csTaxCurrency lst = lsvFactor.SelectedItem as csTaxCurrency;
                bool ret = new DocumentCurrencyOrder().DeleteDocument_taxCurrency(lst);
                // The grid is reloaded only when the delete reports success; a false result shows
                // no message.
                if (ret)
                {
                    RefreshDataGrid();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, " ");
            }
        }
    }
}
