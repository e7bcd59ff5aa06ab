/*
 * Shows a caller's produce formulas in a grid so rows can be marked, then hands the list back
 * through ProducesSelected when submit closes the hosting window. The grid is bound directly to
 * the caller's list, so select-all and row edits change those same items. Callers should read
 * ProducesSelected after the window closes.
 */
using DevExpress.Xpf.Grid;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Design.DefinitionsWindows.fld_Produce.fld_EditeProduce
{
    /// <summary>
    /// Interaction logic for UcEditProduceFormulaSelectRows.xaml
    /// </summary>
    public partial class UcEditProduceFormulaSelectRows : UserControl
    {
        ucProduceFormulaEditRows ucProduceFormulaEditRows = new ucProduceFormulaEditRows();

        /// <summary>
        /// Stays null unless submit is clicked; then it holds the bound list itself, every row
        /// included, with IsSelected flags as edited.
        /// </summary>
        public List<csProduceFormula> ProducesSelected = null;
        bool PageLoaded = false;
        public UcEditProduceFormulaSelectRows(List<csProduceFormula> produces)
        {
            try
            {
                InitializeComponent();


                grdProduceFormula.ItemsSource = null;
                grdProduceFormula.ItemsSource = produces;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, " ");
            }
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The as-cast gives null if the ItemsSource is not a List<csProduceFormula>.
                ProducesSelected = grdProduceFormula.ItemsSource as List<csProduceFormula>;
                (this.Parent as Window).Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, " ");
            }
        }

        private void chkSelectAll_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // IsChecked is bool?, so both false and the indeterminate null are skipped.
                if (chkSelectAll.IsChecked == true)
                {

                    foreach (var item in grdProduceFormula.ItemsSource as List<csProduceFormula>)
                    {
                        item.IsSelected = true;
                    }

                    // Forces the grid to redraw the flags changed in place on the bound items.
                    grdProduceFormula.RefreshData();

                    PageLoaded = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, " ");
            }
        }
    }
}
