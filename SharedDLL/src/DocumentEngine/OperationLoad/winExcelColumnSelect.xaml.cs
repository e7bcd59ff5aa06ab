/*
 * Lists DevExpress grid columns in a list box so their visibility can be toggled. The select-all
 * and deselect-all boxes set Visible directly on the GridColumn objects the caller passed in, so
 * the caller's grid columns change with them, and each box unchecks the other. On closing, Columns
 * is set to that same list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DevExpress.Xpf.Grid;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    /// <summary>
    /// Interaction logic for winExcelColumnSelect.xaml
    /// </summary>
    public partial class winExcelColumnSelect : Window
    {
        public winExcelColumnSelect(List<GridColumn> _columns)
        {
            InitializeComponent();

            this.lsbColumns.ItemsSource = _columns;
        }

        /// <summary>
        /// Stays null until the window starts closing.
        /// </summary>
        public List<GridColumn> Columns { get; private set; }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Columns = this.lsbColumns.ItemsSource as List<GridColumn>;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void chkSelectAll_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The cast works because the constructor assigned a List<GridColumn> as
                // ItemsSource.
                foreach (GridColumn item in (this.lsbColumns.ItemsSource as List<GridColumn>))
                {
                    item.Visible = true;
                }

                // Unchecking the opposite box keeps the two options from both appearing checked.
                this.chkDeSelectAll.IsChecked = false;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, " ");
            }
        }

        private void chkDeSelectAll_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                foreach (GridColumn item in (this.lsbColumns.ItemsSource as List<GridColumn>))
                {

                    item.Visible = false;
                }
                this.chkSelectAll.IsChecked = false;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, " ");
            }
        }
    }
}
