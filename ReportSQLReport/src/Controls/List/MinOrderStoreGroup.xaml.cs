/*
 * Shows order-point rows per store group in grdMinMax, restoring its saved column layout on
 * construction and saving it when the expander collapses, both under the POrderbyStore key. The
 * first fill uses no parent product and keeps only rows whose neddedAnbardariMin is above zero.
 * The search button rebuilds the list from the radio buttons, the min check box and the chosen
 * parent product. Print buttons are built from the report files when the split button loads, and
 * each one prints the rows the grid currently shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_ListClass;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.DocumentEngine.OperationLoad;

namespace Report.SQLReport.Controls.List
{
    /// <summary>
    /// Interaction logic for ucMinMaxOrderStoreGroup.xaml
    /// </summary>
    public partial class ucMinMaxOrderStoreGroup : UserControl
    {
        /// <summary>
        /// Key passed to GetPrintFile to choose which report files appear as print buttons.
        /// </summary>
        int atf = 141;

        public ucMinMaxOrderStoreGroup()
        {
            InitializeComponent();

            csSettDevGrid csSetDev = new csSettDevGrid();
            // Runs after InitializeComponent because the grid's columns must exist before saved
            // settings can be applied to them.
            csSetDev.LoadGridSetting(grdMinMax.Columns.ToList(), (int)SharedClass.OpreationTableNameSettGrid.POrderbyStore);
          
                FillList();
            
        }

        private void FillList()
        {
            try
            {
                // The grid is cleared first, so if GetList throws, the grid stays empty and the
                // error goes to ClassExceptions.
                grdMinMax.ItemsSource = null;
                grdMinMax.ItemsSource = GetList(null).Where(a => a.neddedAnbardariMin > 0).ToList();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }


        }

        /// <summary>
        /// Each call builds a fresh list from ClassFillMyForm; a null code means no parent product
        /// was chosen.
        /// </summary>
        private static List<csProductOrderPoint> GetList(long? _ParenProductCode)
        {
            return new ClassFillMyForm().Get_OrderPointWithStoreGroup(_ParenProductCode);
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                csSettDevGrid csSetDev = new csSettDevGrid();
                // Saves the current column layout under the same key the constructor loads, so
                // changes persist between openings.
                csSetDev.SaveGridSetting(grdMinMax.Columns.ToList(), (int)SharedClass.OpreationTableNameSettGrid.POrderbyStore);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {

                stpPrint.Children.Clear();
                // Only Excel-type report files are listed; each file supplies a ready-made button
                // that is added to the drop-down panel.
                List<csReportFilePrint> lst = new csReportFilePrint().GetPrintFile(atf, "", (int)ReportFileType.ExcelFile);
                foreach (var item in lst)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every button in the panel is wired to Printing; the panel was cleared above, so
                // only the newly added buttons are wired here.
                foreach (Button child in this.stpPrint.Children)
                {
                    child.Click += Printing;
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicking the main part of the split button prints with the first layout button;
                // if no report files were loaded, nothing happens.
                if (((StackPanel)splbtnPrint.DropDownContent).Children.Count > 0)
                {
                    Button button = (Button)((StackPanel)splbtnPrint.DropDownContent).Children[0];
                    // Printing reads only the sender, so a null event argument is enough.
                    Printing(button, null);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void Printing(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button's Tag holds the path of the report template.
                String path = ((Button)sender).Tag.ToString();
                csSearchHeader _Search = new csSearchHeader();
                // Takes the rows as the grid shows them, with its filters and sort order applied.
                List<csProductOrderPoint> _ListSrc = GridManager<csProductOrderPoint>.GetFilteredSortData(grdMinMax);
                new csPrintPrepare().PrintPointOrderByStore(path, "نقطه سفارش کالا براساس گروه انبار", SharedClassStatic.USID, _ListSrc, _Search);


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }







        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Null when the combo is at index 0 or below, or when the selected product's code
                // is 0; otherwise that code. Example: index 1 with Product_Code 25 gives 25.
                long? parentProductCode = cmbProductParent.SelectedIndex <= 0 ? null : ucParentProduct.SelectedProduct.Product_Code == 0 ? null : ucParentProduct.SelectedProduct.Product_Code;

                Search(parentProductCode);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Each radio button is checked on its own; if none is checked, the grid keeps its current
        /// rows. With max order and the min box both checked, the list is fetched twice and the
        /// second, narrower result replaces the first.
        /// </summary>
        private void Search(long? parentProductCode)
        {
            try
            {
                if (rdButtonAll.IsChecked == true)
                {
                    grdMinMax.ItemsSource = null;
                    grdMinMax.ItemsSource = GetList(parentProductCode).ToList();
                }
                if (rdButtonMaxOrder.IsChecked == true)
                {
                    grdMinMax.ItemsSource = null;
                    grdMinMax.ItemsSource = GetList(parentProductCode).Where(a => a.neddedAnbardariMin > 0).ToList();

                    if (chBoxMin.IsChecked == true)
                    {
                        grdMinMax.ItemsSource = null;
                        grdMinMax.ItemsSource = GetList(parentProductCode).Where(a => a.neddedAnbardariMin > 0 && a.OrderPoint_MinPoint > 0).ToList();
                    }

                }
                if (rdButtonMinOrder.IsChecked == true)
                {

                    grdMinMax.ItemsSource = null;
                    // Min order shows the rows the default view leaves out, those with
                    // neddedAnbardariMin at or below zero.
                    grdMinMax.ItemsSource = GetList(parentProductCode).Where(a => a.neddedAnbardariMin <= 0).ToList();
                }
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, ""); }
        }

        #region Fill forms function

        /// <summary>
        /// After closing, the selection becomes 1 for anything but 0, including -1 when nothing is
        /// selected; for example, index 3 becomes 1.
        /// </summary>
        private void cmbProductParent_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbProductParent.SelectedIndex == 0)
                cmbProductParent.SelectedIndex = 0;
            else
                cmbProductParent.SelectedIndex = 1;
        }
     
        #endregion

    }
}
