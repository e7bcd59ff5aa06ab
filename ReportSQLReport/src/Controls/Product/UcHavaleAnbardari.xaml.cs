/*
 * Shows a paged grid of Havale detail rows for one product and reloads the page whenever the
 * ucPaging control signals a page change. The constructor creates a routed command, hands it to
 * ucPaging and binds it to OnChangeIndexCommandHandler, so each page change calls load again with
 * the stored productID. load fetches only the rows for the current PageIndex and PageSize, along
 * with a count. It binds the rows to grdHavale and pushes the count back to ucPaging.TotalCount.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using Report.SQLReport.Classess;
using SharedDLL;
using DevExpress.Xpf.Editors;

namespace Report.SQLReport.Controls.Product
{
    /// <summary>
    /// Interaction logic for UcHavaleAnbardari.xaml
    /// </summary>
    public partial class UcHavaleAnbardari : UserControl
    {
        #region threadinfo

        private readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Remembered by load so that page changes reload the same product; it is 0 until load is
        /// first called, and the constructor's initial load runs with that 0.
        /// </summary>
        int productID = 0;
        private int RowAllCount2;

        #endregion
        public UcHavaleAnbardari()
        {
            InitializeComponent();
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcHavaleAnbardari));

            PagingInitial();
        }




        public void load(int _ProductID)
        {
            productID = _ProductID;
            int count = 0;

            // Only the product ID and the paging values are passed, and every other filter
            // argument is null; count comes back through the out parameter and becomes ucPaging's
            // TotalCount.
            List<SharedDLL.fld_ControlClass.fld_Havale.csHavaleDetail> lst = new ClassFillMyForm().GetListHavaleDetail(null, null, null, _ProductID, null, null, null, null, null, null, null, ucPaging.PageIndex, ucPaging.PageSize, out count);


            RowAllCount2 = count;

            grdHavale.ItemsSource = null;
            grdHavale.ItemsSource = lst;
            ucPaging.TotalCount = count;

        }


        #region threadfunction
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pagingIndex = ucPaging.PageIndex;
            int pageSize = ucPaging.PageSize;

            load(productID);
            ucPaging.TotalCount = RowAllCount2;
        }
        #endregion
        #region Events
        //Private Method(s)
        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding loadingCommand = new CommandBinding()
                {
                    Command = changedIndex
                };
                loadingCommand.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(loadingCommand);

                load(productID);
                ucPaging.TotalCount = RowAllCount2;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        #endregion

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {

        }

        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {
        }

        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
        }

    }
}
