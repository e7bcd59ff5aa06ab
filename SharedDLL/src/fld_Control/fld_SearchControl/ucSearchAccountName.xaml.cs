/*
 * A WPF control that lets the user search the accounting chart of codes in a DevExpress tree grid,
 * pick a code and hand it to a host object. SearchCoding does the searching. When the search box
 * is empty it reloads every code into lstAllCoding, narrowed by the FilterCoding prefix if one is
 * set. When the box has text it filters that cached list by up to three space-separated terms.
 * Typing restarts a 500 ms DispatcherTimer, so the search runs only after a pause. Selecting a row
 * updates SelectCoding and the caption, and Enter or a double-click either passes the choice to
 * frmPass through reflection or expands or collapses the row.
 */
using SharedDLL.GartevelMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;


namespace SharedDLL.fld_Control.fld_SearchControl
{
    /// <summary>
    /// Interaction logic for ucSearchAccountName.xaml
    /// </summary>
    public partial class ucSearchAccountName : UserControl
    {
        /// <summary>
        /// The host object that receives the choice. closeInAnotherform looks up a public
        /// "SelectItem" or "Opentab" method on its runtime type, and acts only when the host is a
        /// Window or a UserControl.
        /// </summary>
        public object frmPass;
        /// <summary>
        /// کدینگ هائی که همه نمایش داده می شود
        /// </summary>
        List<AccountingDataContext.Coding> lstCoding = new List<AccountingDataContext.Coding>();
        /// <summary>
        /// کدینگ هائی که همه نمایش داده می شود
        /// </summary>
        List<csCoding> lstAllCoding = new List<csCoding>();
        /// <summary>
        /// این کد حسابی است که روی آن دابل کلیک شده و انتخاب شده
        /// </summary>
        public csCoding SelectCoding = new csCoding();
        /// <summary>
        /// در صورتی که در  صفحه گزارشگیر بصورت فامیل  سرچ  بزنم  کد های توصیفی انبار نیز  نمایش  داده شود
        /// </summary>
        public bool IsReport
        {
            // When true, treeDevSearchCoding_SelectedItemChanged skips the option 469 check, so
            // any code can be chosen.
            get;
            set;
        }
        /// <summary>
        /// برای  اینکه همه کد ها  نشان داده نشود
        /// </summary>
        public long FilterCoding
        {
            // Prefix filter applied to the decimal text of Coding. For example, 11 keeps 11, 110
            // and 1105 but drops 21. Zero or a negative value means no filtering.
            get;
            set;
        }

        /// <summary>
        /// Read once in the constructor from option 450. When true, every result list is ordered by
        /// Title and then by Coding.
        /// </summary>
        bool IsSort = false;
        DispatcherTimer timer = new DispatcherTimer();
        /// <summary>
        /// Time of the most recent text change. Timer_Tick compares it with the current time.
        /// </summary>
        DateTime lastchange = new DateTime();
        /// <summary>
        /// WPF raises Loaded again each time the control re-enters the visual tree. This flag
        /// limits the filtered load to the first Loaded event.
        /// </summary>
        bool flag_firstLoad = true;
        /// <summary>
        /// construcotor
        /// </summary>
        public ucSearchAccountName()
        {
            try
            {
                InitializeComponent();
                // IsSort must be set before SearchCoding runs, because SearchCoding chooses its
                // branch from it.
                IsSort = IsSortSearch();
                // This search runs before any property can be assigned, so FilterCoding is still 0
                // and the load is unfiltered. UserControl_Loaded applies the filter later.
                SearchCoding();
                txtSearchCoding.Focus();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        public csCoding SelectTreeGridWithCoding(long _coding)
        {
            // This lookup searches only lstAllCoding. A code that is not in it returns null and
            // leaves the selection unchanged.
            csCoding _item = lstAllCoding.Where(w => w.Coding == _coding).FirstOrDefault();
            try
            {
                if (_item == null)
                    return null;

                treeDevSearchCoding.SelectedItem = _item;
                txbCodingName.Text = _item.Title + " " + _item.Coding;
                SelectCoding = _item;
                // Assumes the ComboBoxItem's parent is a ComboBox. If it is not, _comboBox is null
                // and the resulting exception is passed to ClassExceptions.
                if (this.Parent is ComboBoxItem)
                {
                    ComboBox _comboBox = (this.Parent as ComboBoxItem).Parent as ComboBox;
                    _comboBox.IsDropDownOpen = true;
                    _comboBox.IsDropDownOpen = false;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return _item;
        }

        /// <summary>
        ///  گزینه در نظراست که  بر اساس  با  تطبیق مرتب شوند یا نه
        /// </summary>
        /// <returns></returns>
        private bool IsSortSearch()
        {

            bool result = false;
            try
            {

                // If reading the option throws, result stays false and searches are left unsorted.
                result = new ClassUserOptions().CheckOption_BooleanValue(450, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }
        /// <summary>
        /// سرچ کیدنگ حسابداری
        /// </summary>
        private void SearchCoding()
        {
            try
            {


                // The text is lowercased and split on single spaces, and only the first three
                // pieces are tested. For example, "cash 10" gives ["cash","10"], so Coding 1010
                // with Title "Cash" matches because "1010cash…" contains both pieces. Double
                // spaces produce empty pieces, and an empty piece matches every row.
                string[] splt = txtSearchCoding.Text.ToLower().Split(' ');
                if (IsSort == false)
                {



                    // Text that is empty or only whitespace reloads the full list instead of
                    // filtering it.
                    if (txtSearchCoding.Text.Trim() != "")
                    {
                        if (new ClassUserOptions().CheckOption_BooleanValue(470, null))
                        {
                            // Option 470 keeps only leaf accounts, that is, rows that no other row
                            // names as Parent, for this search; lstAllCoding itself keeps the
                            // full chart.
                            List<csCoding> lstLeafCoding = lstAllCoding.Where(p => !lstAllCoding.Any(q => q.Parent == p.Coding)).ToList();

                            // Each row is matched against the concatenation of Coding, Title and
                            // Customer_CustomerCode, lowercased. A row is kept only if every
                            // tested piece occurs somewhere in that string.
                            List<csCoding> _Data = lstLeafCoding.Where(w => $"{w.Coding}{w.Title}{w.Customer_CustomerCode}".ToLower().Contains(splt[0]) &&
                                (splt.Count() < 2 || $"{w.Coding}{w.Title}{w.Customer_CustomerCode}".ToLower().Contains(splt[1])) &&
                                (splt.Count() < 3 || $"{w.Coding}{w.Title}{w.Customer_CustomerCode}".ToLower().Contains(splt[2]))).ToList();

                            treeDevSearchCoding.ItemsSource = _Data;
                            treeDevSearchCoding.RefreshData();
                        }
                        else {

                            // Without option 470, parent codes are searched too.
                            List<csCoding> _Data = lstAllCoding.Where(w => $"{w.Coding}{w.Title}{w.Customer_CustomerCode}".ToLower().Contains(splt[0]) &&
                                (splt.Count() < 2 || $"{w.Coding}{w.Title}{w.Customer_CustomerCode}".ToLower().Contains(splt[1])) &&
                                (splt.Count() < 3 || $"{w.Coding}{w.Title}{w.Customer_CustomerCode}".ToLower().Contains(splt[2]))).ToList();

                            treeDevSearchCoding.ItemsSource = null;
                            treeDevSearchCoding.ItemsSource = _Data;

                        }
                    }
                    else
                    {

                        // This reload replaces the whole cache, so later text searches work on
                        // fresh data.
                        lstAllCoding = new ClassFillList().GetAllCoding(SharedClassStatic.USID, 1);

                        if (FilterCoding > 0)
                        {

                            // Prefix match on the digit string, not a numeric range.
                            lstAllCoding = lstAllCoding.Where(p => p.Coding.ToString().StartsWith(FilterCoding.ToString())).ToList();
                        }
                        // The selection is cleared before the source is swapped, so no row from
                        // the old list stays selected.
                        treeDevSearchCoding.SelectedItem = null;
                        treeDevSearchCoding.ItemsSource = null;
                        treeDevSearchCoding.ItemsSource = lstAllCoding;
                    }
                }
                else
                {

                    // Mirrors the unsorted branch above, but orders the matches by Title and then
                    // by Coding.
                    if (txtSearchCoding.Text.Trim() != "")
                    {
                        if (new ClassUserOptions().CheckOption_BooleanValue(470, null))
                        {

                            List<csCoding> lstLeafCoding = lstAllCoding.Where(p => !lstAllCoding.Any(q => q.Parent == p.Coding)).ToList();

                            List<csCoding> _Data = lstLeafCoding.Where(w => $"{w.Coding}{w.Title}{w.Customer_CustomerCode}".ToLower().Contains(splt[0]) &&
                            (splt.Count() < 2 || $"{w.Coding}{w.Title}{w.Customer_CustomerCode}".ToLower().Contains(splt[1])) &&
                            (splt.Count() < 3 || $"{w.Coding}{w.Title}{w.Customer_CustomerCode}".ToLower().Contains(splt[2]))).OrderBy(p => p.Title).ThenBy(p => p.Coding).ToList();

                            treeDevSearchCoding.ItemsSource = null;
                            treeDevSearchCoding.ItemsSource = _Data;
                        }
                        else
                        {
                            List<csCoding> _Data = lstAllCoding.Where(w => $"{w.Coding}{w.Title}{w.Customer_CustomerCode}".ToLower().Contains(splt[0]) &&
                            (splt.Count() < 2 || $"{w.Coding}{w.Title}{w.Customer_CustomerCode}".ToLower().Contains(splt[1])) &&
                            (splt.Count() < 3 || $"{w.Coding}{w.Title}{w.Customer_CustomerCode}".ToLower().Contains(splt[2]))).OrderBy(p => p.Title).ThenBy(p => p.Coding).ToList();

                            treeDevSearchCoding.ItemsSource = null;
                            treeDevSearchCoding.ItemsSource = _Data;

                        }
                    }
                    else
                    {
                        // The cache itself is stored sorted, so the unfiltered list also appears
                        // in title order.
                        lstAllCoding = new ClassFillList().GetAllCoding(SharedClassStatic.USID, 1).OrderBy(p => p.Title).ThenBy(p => p.Coding).ToList();
                        if (FilterCoding > 0)
                        {

                            lstAllCoding = lstAllCoding.Where(p => p.Coding.ToString().StartsWith(FilterCoding.ToString())).ToList();
                        }
                        treeDevSearchCoding.ItemsSource = null;
                        treeDevSearchCoding.SelectedItem = null;
                        treeDevSearchCoding.ItemsSource = lstAllCoding;
                    }

                }
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }




        /// <summary>
        /// بید از یک تایم زمان سرچ توسط لیست انجام میشود
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void txtSearchCoding_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Debounce. Each change restarts the 500 ms timer and records the time, and Timer_Tick
            // searches only once 500 ms have passed since the last change.
            timer.Interval = new TimeSpan(0, 0, 0, 0, 500);
            timer.Tick += Timer_Tick;
            timer.Stop();
            timer.Start();
            lastchange = DateTime.Now;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // If a tick comes slightly early and the check fails, the timer keeps running and
            // tries again on its next tick. Stopping the timer before the search makes one pause
            // produce exactly one search.
            if (lastchange.AddMilliseconds(500) < DateTime.Now && timer.IsEnabled)
            {
                timer.Stop();
                SearchCoding();
            }
        }

        /// <summary>
        /// Searches at once, without waiting for the typing delay.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            SearchCoding();
        }

        /// <summary>
        /// __Loaded__event
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

            // Runs after the host has set properties such as FilterCoding, so the prefix filter is
            // applied here. With no filter, the list loaded by the constructor stays.
            if (flag_firstLoad)
            {
                flag_firstLoad = false;
                if (FilterCoding > 0)
                {

                    lstAllCoding = new ClassFillList().GetAllCoding(SharedClassStatic.USID, 1);
                    lstAllCoding = lstAllCoding.Where(p => p.Coding.ToString().StartsWith(FilterCoding.ToString())).ToList();
                    treeDevSearchCoding.SelectedItem = null;
                    treeDevSearchCoding.ItemsSource = null;
                    treeDevSearchCoding.ItemsSource = lstAllCoding;
                }
            }            
              // Runs on every Loaded event, so the search box gets focus each time the control is
              // shown.
              txtSearchCoding.Focus();

        }

        /// <summary>
        /// وقتی که روی دکمه اینتر فشرده میشود مقدار انتخاباتی به فرم
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeDevSearchCoding_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Re-reads the current row into SelectCoding before acting. The handler is called with
            // a null argument, and with no row selected SelectCoding keeps its previous value.
            if (e.Key == Key.Return)
            {
                treeDevSearchCoding_SelectedItemChanged(treeDevSearchCoding, null);
                treeDevSearchCoding.Focus();

                if (SelectCoding != null)
                {
                    closeInAnotherform();

                }
                else
                {
                    Expand_Collapse_Row();
                }

            }

            else if (e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Right || e.Key == Key.Left || e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl)
            {

            }
            else
            {
                txtSearchCoding.Focus();
            }



            // Left moves down a level: it expands the current row if needed and then selects its
            // first child. Setting Handled stops the grid from also applying its own arrow
            // behaviour.
            if (e.Key == Key.Left && treeDevSearchCoding.GetSelectedRowHandles().Any())
            {
                if (Is_Expanded_Current_Row())
                {
                    Goto_firstChild();
                }

                else
                {
                    Expand_Current_Row();
                    Goto_firstChild();
                };

                e.Handled = true;
            }
            else if (e.Key == Key.Right && treeDevSearchCoding.GetSelectedRowHandles().Any())
            {
                // Right moves up a level: it collapses the current row if it is expanded,
                // otherwise it collapses the row's parent.
                if (Is_Expanded_Current_Row())
                {
                    Collapse_Current_Row();
                }

                else
                {
                    Collapse_Parent_Row();
                };
                e.Handled = true;
            }








        }

        /// <summary>
        /// وقتی که انتخاب سطر تغییر میکند
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeDevSearchCoding_SelectedItemChanged(object sender, DevExpress.Xpf.Grid.SelectedItemChangedEventArgs e)
        {
            // Also called directly from Enter and double-click with null arguments, so it must not
            // use sender or e.
            try
            {
                if (treeDevSearchCoding.SelectedItem != null)
                {
                    long? _coding = ((csCoding)treeDevSearchCoding.SelectedItem).Coding;
                    bool _codeParent = new GetMonitorCustomer().GetCodingParent(_coding);

                    // With option 469 on and not in report mode, only codes that GetCodingParent
                    // reports as false can be chosen. Otherwise SelectCoding becomes null and the
                    // caption is cleared, so Enter or double-click toggles the row instead of
                    // returning it.
                    if (new ClassUserOptions().CheckOption_BooleanValue(469, null) && this.IsReport == false)
                    {
                        if (_codeParent == false)
                        {
                            SelectCoding = ((csCoding)treeDevSearchCoding.SelectedItem);
                            txbCodingName.Text = SelectCoding.Title + " " + SelectCoding.Coding;
                        }


                        else
                        {
                            SelectCoding = null;
                            txbCodingName.Text = "";


                        }

                    }
                    else
                    {
                        SelectCoding = ((csCoding)treeDevSearchCoding.SelectedItem);
                        txbCodingName.Text = SelectCoding.Title + " " + SelectCoding.Coding;
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// مجمع درخت را تحت کنترل دارد
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroupBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                // Down anywhere in the group box moves focus into the tree, so the arrow keys then
                // move between rows.
                if (e.Key == Key.Down)
                {
                    treeDevSearchCoding.Focus();
                }
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// دابل کلیک در صورت انتخاب درخت
        /// </summary>
        private void closeInAnotherform()
        {
            try
            {

                if (frmPass != null)
                {

                    // Codes below 10, that is single-digit codes, are refused with a warning. A
                    // null SelectCoding makes this comparison false, so it does not block.
                    if (SelectCoding?.Coding < 10)
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show("سر گروه اصلی را نمی توان انتخاب کرد", "", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }


                    var _UserControl = frmPass as UserControl;
                    var _Window = frmPass as Window;
                    // Prefers a SelectItem method called with no arguments. Failing that, it calls
                    // Opentab with the selected row's ID and Coding.
                    if (treeDevSearchCoding.SelectedItem != null && _Window != null)
                    {

                        // GetMethod by name throws AmbiguousMatchException if the host overloads
                        // the method. That exception ends up in the catch below.
                        MethodInfo dynMethod = frmPass.GetType().GetMethod("SelectItem");
                        if (dynMethod != null)
                            dynMethod.Invoke(frmPass, new object[] { });
                        else
                        {
                            MethodInfo dynMethods = frmPass.GetType().GetMethod("Opentab");
                            if (dynMethods != null)
                                dynMethods.Invoke(frmPass, new object[] { ((csCoding)treeDevSearchCoding.SelectedItem).ID, ((csCoding)treeDevSearchCoding.SelectedItem).Coding });
                        }
                    }

                    else if (treeDevSearchCoding.SelectedItem != null && _UserControl != null)
                    {

                        MethodInfo dynMethod = frmPass.GetType().GetMethod("SelectItem");
                        if (dynMethod != null)
                            dynMethod.Invoke(frmPass, new object[] { });
                        else
                        {
                            MethodInfo dynMethods = frmPass.GetType().GetMethod("Opentab");
                            if (dynMethods != null)
                                dynMethods.Invoke(frmPass, new object[] { ((csCoding)treeDevSearchCoding.SelectedItem).ID, ((csCoding)treeDevSearchCoding.SelectedItem).Coding });
                        }
                    }
                }

            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// دابل کلیک که روی سطر انجام میشود
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeDevSearchCoding_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Same decision as Enter: return the selected code to the host, or toggle the row when
            // the code was refused.
            treeDevSearchCoding_SelectedItemChanged(null, null);

            if (SelectCoding != null)
            {
                closeInAnotherform();
            }

            else
            {
                Expand_Collapse_Row();
            }
        }

        /// <summary>
        /// Toggles the expanded state of the first selected row. It requires at least one selected
        /// row and a TreeListView as the grid's view.
        /// </summary>
        void Expand_Collapse_Row()
        {

            int[] _selected_Items_indexes = treeDevSearchCoding.GetSelectedRowHandles();

            DevExpress.Xpf.Grid.TreeListNode _node = (treeDevSearchCoding.View as DevExpress.Xpf.Grid.TreeListView).GetNodeByRowHandle(_selected_Items_indexes[0]);
            if (_node.IsExpanded)
                (treeDevSearchCoding.View as DevExpress.Xpf.Grid.TreeListView).CollapseNode(_selected_Items_indexes[0]);
            else
                (treeDevSearchCoding.View as DevExpress.Xpf.Grid.TreeListView).ExpandNode(_selected_Items_indexes[0]);
        }

        /// <summary>
        /// Expands the first selected row. Goto_firstChild relies on this having run first when the
        /// row was collapsed.
        /// </summary>
        void Expand_Current_Row()
        {

            int[] _selected_Items_indexes = treeDevSearchCoding.GetSelectedRowHandles();

            DevExpress.Xpf.Grid.TreeListNode _node = (treeDevSearchCoding.View as DevExpress.Xpf.Grid.TreeListView).GetNodeByRowHandle(_selected_Items_indexes[0]);
            (treeDevSearchCoding.View as DevExpress.Xpf.Grid.TreeListView).ExpandNode(_selected_Items_indexes[0]);
        }
        void Collapse_Current_Row()
        {

            int[] _selected_Items_indexes = treeDevSearchCoding.GetSelectedRowHandles();

            DevExpress.Xpf.Grid.TreeListNode _node = (treeDevSearchCoding.View as DevExpress.Xpf.Grid.TreeListView).GetNodeByRowHandle(_selected_Items_indexes[0]);
            (treeDevSearchCoding.View as DevExpress.Xpf.Grid.TreeListView).CollapseNode(_selected_Items_indexes[0]);
        }

        /// <summary>
        /// Reports whether the first selected row is expanded. The Left and Right handlers choose
        /// their action from it.
        /// </summary>
        bool Is_Expanded_Current_Row()
        {

            int[] _selected_Items_indexes = treeDevSearchCoding.GetSelectedRowHandles();

            DevExpress.Xpf.Grid.TreeListNode _node = (treeDevSearchCoding.View as DevExpress.Xpf.Grid.TreeListView).GetNodeByRowHandle(_selected_Items_indexes[0]);
            return _node.IsExpanded;

        }

        /// <summary>
        /// Collapses the selected row's parent node. A root row has no parent, so nothing happens.
        /// </summary>
        void Collapse_Parent_Row()
        {

            int[] _selected_Items_indexes = treeDevSearchCoding.GetSelectedRowHandles();

            DevExpress.Xpf.Grid.TreeListNode _node = (treeDevSearchCoding.View as DevExpress.Xpf.Grid.TreeListView).GetNodeByRowHandle(_selected_Items_indexes[0]);
            if (_node.ParentNode != null)
                (treeDevSearchCoding.View as DevExpress.Xpf.Grid.TreeListView).CollapseNode(_node.ParentNode.RowHandle);
        }

        /// <summary>
        /// Selects the content of the first child node. This does nothing when no row is selected
        /// or the row is a leaf.
        /// </summary>
        void Goto_firstChild()
        {

            int[] _selected_Items_indexes = treeDevSearchCoding.GetSelectedRowHandles();

            if (!_selected_Items_indexes.Any()) return;
            DevExpress.Xpf.Grid.TreeListNode _node = (treeDevSearchCoding.View as DevExpress.Xpf.Grid.TreeListView).GetNodeByRowHandle(_selected_Items_indexes[0]);
            if (_node.HasChildren)
            {
                treeDevSearchCoding.SelectedItem = _node.Nodes[0].Content as csCoding;

            }
        }

        /// <summary>
        /// Lets the keyboard reach the tree from the search box. Down moves focus to the tree, and
        /// Enter is forwarded to the tree's key handler, so Enter acts on the row already selected
        /// without waiting for the search timer.
        /// </summary>
        private void txtSearchCoding_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.Key == Key.Down)
                {
                    treeDevSearchCoding.Focus();
                }
                else if (e.Key == Key.Return)
                {
                    treeDevSearchCoding_PreviewKeyDown(sender, e);
                }



            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


    }
}
