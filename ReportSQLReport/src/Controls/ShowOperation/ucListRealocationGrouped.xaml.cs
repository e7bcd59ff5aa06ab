/*
 * Shows the relocation detail rows for a fixed set of ids in a grid, and prints either all rows or
 * only the checked ones. The ids are stored at construction but used only when the Loaded event
 * fires, so the grid stays empty until then. Both print buttons read the rows back from the grid's
 * ItemsSource and pass them to Print. Clicking the select column header flips the check flag of
 * the currently filtered rows.
 */
using AccountingDataContext;
using DevExpress.Xpf.Grid;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Report.fld_Report;

namespace Report.SQLReport.Controls.ShowOperation
{
    /// <summary>
    /// Interaction logic for ucListRealocationGrouped.xaml
    /// </summary>
    public partial class ucListRealocationGrouped : UserControl
    {
        List<int> ids;

        public ucListRealocationGrouped(List<int> _ids)
        {
            InitializeComponent();

            ids = _ids;
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

            var list = new Classess.ClassFillMyForm().GetRealocationDetial(ids);
            grdListRealocation.ItemsSource = list;
        }

        private void Print(List<ClassFactorDetail> result)
        {
            try
            {



                // The first entry's Tag names the print layout file; an empty lookup throws here
                // and is reported through the catch below, so nothing prints.
                List<csReportFilePrint> _TagSalelist = new csReportFilePrint().GetPrintFile(146, "", 0);
                string file1 = _TagSalelist[0].Tag.ToString();

                new csPrintPrepare().PrintRelocationTajmie(file1, "لیست تجمیعی جابجایی کالا", SharedClassStatic.USID, result);


            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        private void TableView_ColumnHeaderClick(object sender, ColumnHeaderClickEventArgs e)
        {
            if (e.Column == colSelect)
            {
                // Handled stops the grid's own header handling, and each filtered row is inverted
                // on its own, so a mixed selection ends up swapped rather than all checked.
                e.Handled = true;
                var li = SharedDLL.fld_ControlClass.classes.GridManager<ClassFactorDetail>.GetFilteredData(grdListRealocation);

                foreach (var item in li)
                {
                    item.selectrow1 = !item.selectrow1;
                }
                grdListRealocation.RefreshData();

            }
        }


        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            Print(grdListRealocation.ItemsSource as List<ClassFactorDetail>);
        }

        private void btnPrintSelectd_Click(object sender, RoutedEventArgs e)
        {
            Print((grdListRealocation.ItemsSource as List<ClassFactorDetail>).Where(p => p.selectrow1).ToList());
        }
    }
}
