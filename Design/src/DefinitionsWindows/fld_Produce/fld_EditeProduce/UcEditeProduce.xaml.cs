/*
 * Shows a paged, filterable list of produce documents loaded through csGetProduceOperation. The
 * filters are a date range, a user, a number range and a search number. Both constructors build
 * the UI and fill the user combo, then wire the pager's routed command so that every page change
 * calls fillList again. In Havale mode (IsHavale), double-clicking a row only records its id in
 * IdProduce and closes the control, so the caller can read the choice. Otherwise the row opens in
 * a modal ucProduceRegister, and the list is reloaded when that dialog closes. Printing sends the
 * grid's rows to csPrintPrepare and then writes a log entry.
 */
using DevExpress.Xpf.Grid;
using FarsiLibrary.WPF.Controls;
using Design.DefinitionsWindows.fld_Produce.fld_registernew;
using Microsoft.Windows.Controls;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Produce.fld_EditeProduce
{
    /// <summary>
    /// Interaction logic for UcEditeProduce.xaml
    /// </summary>
    /// 
    public partial class UcEditeProduce : UserControl
    {
        #region Declaration      
        /// <summary>
        /// Not read by any method here; fillList creates its own csGetProduceOperation for each
        /// query.
        /// </summary>
        csGetProduceOperation OperationLoad = new csGetProduceOperation();
        /// <summary>
        /// Brings Repository service from shared dll for working with database operations.
        /// </summary>
        RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// Represents ClassFillList 
        /// </summary>
        ClassFillList classFillList = new ClassFillList();
        csLanguageManage lang = new csLanguageManage();
        RoutedUICommand changedIndex;

        /// <summary>
        /// Holds the rows of the current page only; fillList replaces it on every query.
        /// </summary>
        List<csProduceList> listProduce = new List<csProduceList>();
        /// <summary>
        /// Set once by dtgListProduceDoc_Loaded; public so that other code can check whether the
        /// grid has loaded.
        /// </summary>
        public bool flagload = false;
        /// <summary>
        /// Output of a Havale-mode selection, read by the caller after the control closes; it stays
        /// 0 if nothing was chosen or the row had no id.
        /// </summary>
        public int IdProduce = 0;
        bool IsHavale = false;
        int ReferHavale = 0;
        #endregion
        #region New and load
        public UcEditeProduce(bool _LoadFromReport = false, bool _Ishavale = false, int _ReferHavale = 0)
        {
            // These fields are assigned before InitializeComponent and PagingInitial because the
            // first fillList call already reads IsHavale and ReferHavale.
            LoadFromReport = _LoadFromReport;
            IsHavale = _Ishavale;
            ReferHavale = _ReferHavale;
            // flagIntialized starts false on every new instance, so this block runs once per
            // construction.
            if (!flagIntialized)
            {
                InitializeComponent();
                flagIntialized = true;


                // The command must exist before PagingInitial, which hands it to the pager and
                // binds its handler.
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcEditeProduce));
                // LoadUser runs before PagingInitial because fillList reads cmbUsers.SelectedIndex
                // to build the user filter.
                LoadUser();
                PagingInitial();
                txtTitleSearch.Focus();
                if (IsHavale)
                {
                    txbTypeHavale.Visibility = System.Windows.Visibility.Visible;
                    stpTypeHavale.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Nothing sets IsHavale or ReferHavale here, so they keep their defaults of false and 0
        /// and the Havale panels stay as the XAML defines them.
        /// </summary>
        public UcEditeProduce()
        {
            if (!flagIntialized)
            {
                InitializeComponent();
                flagIntialized = true;


                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcEditeProduce));
                LoadUser();
                PagingInitial();
                txtTitleSearch.Focus();
                if (IsHavale)
                {
                    txbTypeHavale.Visibility = System.Windows.Visibility.Visible;
                    stpTypeHavale.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }
        bool flagIntialized = false;

        public bool LoadFromReport = false;
        /// <summary>
        /// Connects the pager to this control and then loads the first page; gridPaging1.TotalCount
        /// takes the total that fillList returns.
        /// </summary>
        void PagingInitial()
        {
            try
            {
                //command for paging event
                gridPaging1.ChangedIndexCommand = changedIndex;
                CommandBinding bind = new CommandBinding(changedIndex);
                bind.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                // With the binding added to this control, whenever the pager executes
                // changedIndex, OnChangeIndexCommandHandler is called.
                this.CommandBindings.Add(bind);
                gridPaging1.TotalCount = fillList();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pageIndex = gridPaging1.PageIndex, pageSize = gridPaging1.PageSize;
            // Queries again with the pager's current PageIndex and PageSize, and updates the total
            // so the pager can recompute its page count.
            gridPaging1.TotalCount = fillList();
        }
        /// <summary>
        /// Runs one paged query from the current filter controls and shows the resulting rows. It
        /// returns the server-side total row count, or 0 if the call fails.
        /// </summary>
        int fillList()
        {
            try
            {
                int? Count = 0;
                decimal? nulldecimal = null;
                int? nullint = null;
                bool? HavaleFilter = null;

                // The Havale filter applies only in Havale mode: "all" gives null (no filter),
                // rdbSabtNashode gives false, and any other choice gives true. Outside that mode
                // it stays null.
                if (IsHavale)
                {
                    if (rdbSabtAll.IsChecked == true)
                        HavaleFilter = null;
                    else if (rdbSabtNashode.IsChecked == true)
                        HavaleFilter = false;
                    else
                        HavaleFilter = true;
                }
                // Each blank text box becomes null, meaning no filter on that field. Filled boxes
                // are parsed as decimals, so non-numeric text throws, the catch below handles it,
                // and the method returns 0. The user filter comes from the selected item's Tag,
                // but only when an item past the placeholder at index 0 is selected.
                listProduce = new csGetProduceOperation().GetListHeaderProducDoc(SharedClassStatic.USID, nullint, null,
                    dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime,

                                                                 (cmbUsers.SelectedIndex) > 0 ? (int?)int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : nullint,
                                                                 txtNumberFrom.Text != "" ? (decimal?)decimal.Parse(txtNumberFrom.Text) : nulldecimal,
                                                                 txtNumberTo.Text != "" ? (decimal?)decimal.Parse(txtNumberTo.Text) : nulldecimal,
                                                                   txtTitleSearch.Text != "" ? (decimal?)decimal.Parse(txtTitleSearch.Text) : nulldecimal, gridPaging1.PageIndex,
                                                                   gridPaging1.PageSize,
                                                                                               HavaleFilter, ReferHavale, out Count).ToList();



                // Clearing ItemsSource and then assigning a new list forces the grid to rebind,
                // even when the row objects compare the same.
                dtgListProduceDoc.ItemsSource = null;
                dtgListProduceDoc.ItemsSource = listProduce.ToList();


                // A null out count is treated as 0 records.
                return Count ?? 0;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                return 0;
            }
        }
        /// <summary>
        /// fill users combo
        /// </summary>
        void LoadUser()
        {
            try
            {
                List<ComboBoxItem> listUser = new LoadComboBoxes().LoadUsers();
                listUser.Insert(0, new ComboBoxItem() { Content = lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = listUser;
                cmbUsers.SelectedIndex = 0;
             
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Passed to GetPrintFile to choose which print layouts are offered for this list.
        /// </summary>
        int atf = 79;
        private void dtgListProduceDoc_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!flagload)
                {
                    flagload = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }



        }
        #endregion
        #region Event
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Classes.StaticVariable.mainWindows.closeWin(this, true);
        }

        private void dtgListProduceDoc_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // In Havale mode the control acts as a picker. The row id (or 0 when the id is
                // null) is stored, and the control closes so that the caller can read IdProduce.
                if (dtgListProduceDoc.SelectedItem != null)
                {
                    if (IsHavale)
                    {
                        IdProduce = (dtgListProduceDoc.SelectedItem as csProduceList).id ?? 0;
                        Classes.StaticVariable.mainWindows.closeWin(this, true);
                    }
                    else
                    {

                        IdProduce = (dtgListProduceDoc.SelectedItem as csProduceList).id ?? 0;
                        var voucher_produce = dtgListProduceDoc.SelectedItem as csProduceList;
                        if (voucher_produce != null)
                        {
                            ucProduceRegister uc = new ucProduceRegister(IdProduce, voucher_produce.Title, true, voucher_produce.id ?? 0, LoadFromReport);
                            // The row handle is captured before the dialog opens, because fillList
                            // rebinds the grid afterwards and the focus would otherwise be lost.
                            var selecteditem = dtgListProduceDoc.GetSelectedRowHandles()[0];
                            
                            Window h = new Window();
                            h.Content = uc;
                            // ShowDialog blocks until the register window closes, so the reload
                            // below picks up any edits made there.
                            h.ShowDialog();


                            var pageIndex = gridPaging1.PageIndex;
                            var pageSize = gridPaging1.PageSize;
                            // Reloads the page the user was on; the pager index is not reset.
                            gridPaging1.TotalCount = fillList();
                            
                            (dtgListProduceDoc.View as TableView).FocusedRowHandle = selecteditem;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtTitleSearch_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter with text runs a search from page one and selects the text for the next
                // entry. Enter in an empty box just moves to the start date.
                if (e.Key == Key.Return && txtTitleSearch.Text != "")
                {
                    search();
                    txtTitleSearch.SelectAll();
                }
                else
                {
                    if (e.Key == Key.Return)
                    {
                        dtpStart.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        void search()
        {
            try
            {
                // The pager goes back to its first page so a new filter never lands on a page
                // beyond its results.
                gridPaging1.ResetPageIndex();
                gridPaging1.TotalCount = fillList();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void dtpStart_DropDownClosed(object sender, EventArgs e)
        {
        }

        private void txtNumberFrom_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && txtNumberFrom.Text != "")
            {
                // Enter fills "to" with "from" only when "to" is empty. For example, from "120"
                // with an empty "to" becomes the range 120–120, which matches one number.
                txtNumberTo.Text = txtNumberTo.Text != "" ? txtNumberTo.Text : txtNumberFrom.Text;
                txtNumberTo.SelectAll();
                txtNumberTo.Focus();
            }
        }

        private void txtNumberTo_KeyUp(object sender, KeyEventArgs e)
        {
            // A search runs only when both ends of the range are filled; Enter with either box
            // empty does nothing.
            if (e.Key == Key.Return && txtNumberFrom.Text != "" && txtNumberTo.Text != "")
            {
                search();
                txtNumberTo.SelectAll();
            }
        }

        private void txtNumberFrom_GotFocus(object sender, RoutedEventArgs e)
        {
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                search();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {

                // The panel is cleared first so that repeated Loaded events do not add duplicate
                // print buttons.
                stpPrint.Children.Clear();
                var pr = new csReportFilePrint().GetPrintFile(atf, "",0);
                foreach (var item in pr)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every child of stpPrint is cast to Button to attach the print handler.
                foreach (Button item in stpPrint.Children)
                {
                    item.Click += new RoutedEventHandler(PrintDocumentList);
                }


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicking the main part of the split button prints with the first layout in the
                // drop-down. If the drop-down is empty, nothing happens.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    PrintDocumentList(btn, null);

                }
             
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        void PrintDocumentList(object sender, RoutedEventArgs e)
        {
            try
            {
                DateTime? start = null, end = null;
                if (dtpStart.SelectedDateTime.HasValue)
                    start = dtpStart.SelectedDateTime.Value;

                if (dtpEnd.SelectedDateTime.HasValue)
                    end = dtpEnd.SelectedDateTime.Value;

                // The Tag of the clicked layout button tells PrintProduceDocumentList which layout
                // to print.
                string pT = (sender as Button).Tag.ToString();
                // The rows to print are taken from the grid through
                // GridManager.GetFilteredSortData, not from listProduce.
                List<csProduceList> listPrint = GridManager<csProduceList>.GetFilteredSortData(dtgListProduceDoc);

                new csPrintPrepare().PrintProduceDocumentList(pT, Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text.ToString(), SharedClassStatic.USID, listPrint, start, end);

                // The log id depends on whether the control was opened from a report. The other
                // log fields are 0 or null because a list print has no single document, person or
                // date range.
                int Log_Id = LoadFromReport ? 895 : 896;
                var log = new DataBase.ClassSettings();
                int Num_doc =0;
                decimal? Debit = null;
                int? person_id = null;
                DateTime? from_date = null;
                DateTime? to_date = null;
                log.SaveLog(Log_Id, Num_doc, Debit, person_id, from_date, to_date);
             


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
    }
}
