/*
 * Lists multi-stage production lines in a read-only grid and opens a chosen line in a closable
 * tab. FillList() loads the whole list once into produceList. Every view the grid shows is cut
 * from that cached list and assigned as its ItemsSource: the radio-button status filter, the title
 * search, and the view rebuilt after the new-line dialog closes. rdoCheckrdNum records the active
 * filter so the search can combine with it. A double click looks up the selected line's
 * multi-production id and passes it, with the line id, to InsertTab, which hosts a
 * UcLineProduceSub in a new tab of tbMain.
 */
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using Design.DefinitionsWindows.fld_Produce.fld_ProduceLine;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Produce.fld_RegisterProduce
{
    /// <summary>
    /// Interaction logic for UcMultiProducReglist.xaml
    /// </summary>
    public partial class UcMultiProducReglist : UserControl
    {
        #region Variable
        /// <summary>
        /// Set to true at the end of construction; the radio Checked handlers ignore events until
        /// then, so a radio checked while InitializeComponent runs does not touch the grid early.
        /// </summary>
        bool flagLoad = false;
        /// <summary>
        /// Active filter: 0 and 1 are Status values matched against the list, and 3 means no status
        /// filter. The starting value 0 matches the FillList(0) call in the constructor.
        /// </summary>
        int rdoCheckrdNum = 0;
        List<csProduceList> produceList = new List<csProduceList>();
        List<AccountingDataContext.LineProduce> litmul = new List<AccountingDataContext.LineProduce>();
        /// <summary>
        /// 1-based row number written into each item as the grid loads its rows; it wraps back to 1
        /// after produceList.Count rows.
        /// </summary>
        int countrow = 1;
        #endregion
        public UcMultiProducReglist()
        {
            if (flagLoad == false)
            {
                csLanguageManage mylanguage = new csLanguageManage();
                InitializeComponent();
                flagLoad = true;

                dtgMultiProduceReg.IsReadOnly = true;


                // The cache must be loaded before it is filtered, so FillList() runs before
                // FillList(0); the first view shows only Status 0 rows.
                FillList();
                FillList(0);
                this.ToolTip = "خط تولید چند مرحله";
            }
        }

        /// <summary>
        /// insret Advanced produce
        /// </summary>
        private void InsertTab(int _idf, int _iDLine)
        {
            try
            {
                // The tab title and the UcLineProduceSub title both come from the grid's current
                // selection, so this must be called while a row is selected.
                TabItem tab = new TabItem();
                ucClosableTab innerClosableLineTab = new ucClosableTab(tbMain, tab);
                innerClosableLineTab.lblName.Content = (dtgMultiProduceReg.SelectedItem as csProduceList).Title;
                tab.Header = innerClosableLineTab;

                UcLineProduceSub newForm = new UcLineProduceSub(_idf, (dtgMultiProduceReg.SelectedItem as csProduceList).Title, 2, _iDLine);
                tab.Content = newForm;

                tbMain.Items.Add(tab);
                // Selecting the new tab brings it to the front straight after it is added.
                tbMain.SelectedItem = tab;
                tab.IsSelected = true;
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Mouse Duble Click on datagrid
        /// </summary>
        private void dtgAdvancedProduceReg_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when no row is selected, so a double click on an empty area
                // does nothing.
                if (dtgMultiProduceReg.SelectedIndex != -1)
                {

                    int iDLine = (int)(dtgMultiProduceReg.SelectedItem as csProduceList).id;
                    // If LineProduce_MultiProdId is null, reading .Value throws
                    // InvalidOperationException, which the catch below passes to ClassExceptions.
                    AccountingDataContext.LineProduce lin = new SharedDLL.DocumentEngine.OperationLoad.csGetProduceOperation().GetListLineProduce(iDLine);

                    // جستجو شماره تولید چند مرحله
                    InsertTab(lin.LineProduce_MultiProdId.Value, iDLine);
                    // Marking the event handled stops the double click from bubbling further up
                    // the visual tree.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #region FillList()
        /// <summary>
        /// fill list
        /// </summary>
        private void FillList(int _status)
        {
            try
            {
                // Filters the cached list only, with no database call; if no item has the given
                // Status, the grid shows an empty list.
                List<csProduceList> _list = produceList.Where(w => w.Status == _status).ToList();
                dtgMultiProduceReg.ItemsSource = _list;
                dtgMultiProduceReg.Items.Refresh();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        void FillList()
        {
            try
            {
                // Only replaces the cache; the grid keeps its old ItemsSource until a caller
                // assigns a new one.
                produceList = new csGetProduceOperation().GetFillList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion


        #region Search
        /// <summary>
        /// Search
        /// </summary>
        private void txtTitleSearch_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {

                // Text that is only whitespace counts as empty, but the match uses the untrimmed
                // text with string.Contains, which is case-sensitive. Example: "ab" with filter 1
                // shows only Status 1 rows whose Title contains "ab".
                if (txtTitleSearch.Text.Trim() != "")
                {
                    if (rdoCheckrdNum == 3)
                    {
                        dtgMultiProduceReg.ItemsSource = produceList.Where(W => W.Title.Contains(txtTitleSearch.Text)).ToList();
                        dtgMultiProduceReg.Items.Refresh();
                    }
                    else
                    {
                        dtgMultiProduceReg.ItemsSource = produceList.Where(W => W.Title.Contains(txtTitleSearch.Text) && W.Status == rdoCheckrdNum).ToList();
                        dtgMultiProduceReg.Items.Refresh();
                    }

                }

                else
                {
                    if (rdoCheckrdNum == 3)
                    {
                        // In "all" mode the grid is bound to the cached list itself rather than to
                        // a filtered copy.
                        dtgMultiProduceReg.ItemsSource = produceList;
                        dtgMultiProduceReg.Items.Refresh();
                    }
                    else
                    {
                        dtgMultiProduceReg.ItemsSource = produceList.Where(W => W.Status == rdoCheckrdNum).ToList();
                        dtgMultiProduceReg.Items.Refresh();
                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion


        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }



        private void btnNewLineProduce_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The dialog receives a copy of the cache; ShowDialog blocks until it closes, and
                // only then is the list reloaded.
                WinMultiProducList winNewMultiProduceLine = new WinMultiProducList(produceList.ToList());
                winNewMultiProduceLine.ShowDialog();

                FillList();
                // The filter is reapplied from the radio buttons' state rather than from
                // rdoCheckrdNum.
                if (rdoAll.IsChecked == true)
                {
                    dtgMultiProduceReg.ItemsSource = produceList;
                    dtgMultiProduceReg.Items.Refresh();

                }
                else if (rdoFlowProduce.IsChecked == true)
                {
                    FillList(0);
                }
                else
                {

                    FillList(1);
                }

            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void dtgMultiProduceReg_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                csProduceList _item = e.Row.Item as csProduceList;
                _item.row = countrow;

                countrow++;
                // Example with 5 cached items: rows are numbered 1 to 5, and after the fifth the
                // counter returns to 1 for the next load.
                if (countrow > produceList.Count)
                {
                    countrow = 1;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void dtgMultiProduceReg_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void rdoFlowProduce_Checked(object sender, RoutedEventArgs e)
        {
            try
            {

                // Ignored until construction sets flagLoad, because checking a radio inside
                // InitializeComponent would fire this handler.
                if (flagLoad == true)
                {
                    FillList(0);
                    rdoCheckrdNum = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void rdoProduced_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (flagLoad == true)
                {
                    FillList(1);
                    rdoCheckrdNum = 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void rdoAll_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (flagLoad == true)
                {
                    dtgMultiProduceReg.ItemsSource = produceList;
                    dtgMultiProduceReg.Items.Refresh();
                    // 3 is the "no status filter" value the search handler checks for.
                    rdoCheckrdNum = 3;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void TabItem_MouseDown(object sender, MouseButtonEventArgs e)
        {

        }
    }
}
