/*
 * A WPF control that lists production formula headers for the current user, narrows them by typed
 * words and chosen tag chips, and opens the selected formula in a ucProduceRegister control. Each
 * of the four constructors sets mode fields and then calls LoadForm, which shows or hides the
 * menus and the new button for that mode and fills the grid. Double click, Return in the search
 * box and Return in the grid all use the same mode test to choose between InsertTab (a new
 * closable tab in tbMain) and EditTab (a modal window). listProduce holds the loaded list that
 * Search filters in memory; delete, copy, edit and the active toggle write through other
 * components and then reload or update that list.
 */
using DevExpress.Xpf.Grid;
using Design.DefinitionsWindows.fld_Common;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using Design.DefinitionsWindows.fld_Produce.fld_registernew;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace Design.DefinitionsWindows.fld_Produce.fld_RegisterProduce
{
    /// <summary>
    /// Interaction logic for UcAdvancedProduceReg.xaml
    /// </summary>
    public partial class UcAdvancedProduceReg : UserControl
    {
        /// <summary>
        /// Supplies the texts of the delete prompts; each call passes a key and a Persian default
        /// text.
        /// </summary>
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Source of the header list read by fillList.
        /// </summary>
        SharedDLL.DocumentEngine.OperationLoad.csGetProduceOperation OperationLoad = new SharedDLL.DocumentEngine.OperationLoad.csGetProduceOperation();

        /// <summary>
        /// True only when the edit constructor passes true. It routes selection to EditTab, and
        /// fillList then also keeps inactive headers.
        /// </summary>
        bool EditProduce = false;
        /// <summary>
        /// When non-null and non-empty, fillList keeps only headers whose id is in this list; null
        /// or empty leaves the list unrestricted. A header with a null id is compared as 0.
        /// </summary>
        private List<int> FormulaID = null;
        /// <summary>
        /// Assigned in the third constructor after LoadForm has run. It is read only by the
        /// selection handlers, so the late assignment does not affect the first fill.
        /// </summary>
        bool fromStoreMan = false;
        public List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail> TemplistRows_of_oneFormul = new List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail>();
        /// <summary>
        /// PishProduceID, PishProduceDetail and PishProduce_Count are passed unchanged to every
        /// register control that InsertTab opens.
        /// </summary>
        int PishProduceID = 0;
        Report.SQLReport.Controls.ShowOperation.UcReportSearchPishProduceDetail PishProduceDetail;
        /// <summary>
        /// When greater than zero, InsertTab also makes the closing of a new tab close the window
        /// that hosts this control.
        /// </summary>
        private decimal PishProduce_Count = 0;
        /// <summary>
        /// Copied from LoadForm's isAnbardari argument. In this mode InsertTab(true) is used and
        /// every menu and the new button are hidden.
        /// </summary>
        private bool FromAnbardari_for_realocation = false;

        //ابجکت ها

        List<SharedDLL.fld_ControlClass.fld_Produce.csProduceList> listProduce = new List<SharedDLL.fld_ControlClass.fld_Produce.csProduceList>();
        /// <summary>
        /// Running row number that the LoadingRow handler gives each grid item; it wraps back to 1
        /// after listProduce.Count rows.
        /// </summary>
        int countrow = 1;
        List<SharedDLL.fld_ControlClass.fld_Produce.csProduceList> produceList = new List<SharedDLL.fld_ControlClass.fld_Produce.csProduceList>();
        /// <summary>
        /// Plain mode: no flags are set, so a selection opens InsertTab with its defaults, and the
        /// delete, copy and active menus are collapsed.
        /// </summary>
        public UcAdvancedProduceReg()
        {
            InitializeComponent();
            LoadForm(false, false);
        }

        /// <summary>
        /// FormulaID must be assigned before LoadForm runs, because LoadForm calls fillList, which
        /// reads it to restrict the list.
        /// </summary>
        public UcAdvancedProduceReg(
            int _PishProduceID,
            Report.SQLReport.Controls.ShowOperation.UcReportSearchPishProduceDetail _PishProduceDetail,
            List<int> _formulaIds, decimal _pishProduceCount = 0)
        {
            InitializeComponent();
            PishProduce_Count = _pishProduceCount;
            FormulaID = _formulaIds;
            PishProduceID = _PishProduceID;
            PishProduceDetail = _PishProduceDetail;
            LoadForm(false, false);
        }

        /// <summary>
        /// If both bool arguments are true, none of the four branches in the selection handlers
        /// matches, and selecting a row opens nothing. Hidden keeps the space of the new button in
        /// the layout, unlike Collapsed.
        /// </summary>
        public UcAdvancedProduceReg(
            bool Transfer_anbardari_from_produce, 
            bool _fromStoreMan, 
            List<int> _FormulaID = null,
            decimal _pishProduceCount = 0)
        {
            InitializeComponent();
            FormulaID = _FormulaID;
            PishProduce_Count = _pishProduceCount;
            LoadForm(false, Transfer_anbardari_from_produce);
            fromStoreMan = _fromStoreMan;
            if (fromStoreMan)
                btnNewLineProduce.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Passing false gives the same mode as the parameterless constructor.
        /// </summary>
        public UcAdvancedProduceReg(bool _EditProduce)
        {
            InitializeComponent();
            LoadForm(_EditProduce, false);
        }

        /// <summary>
        /// Runs once from each constructor. It sets the shortcut label, records the mode, adjusts
        /// visibility and loads the list. The edit branch is tested first, so it wins if both
        /// arguments are true.
        /// </summary>
        private void LoadForm(bool _EditProduce, bool isAnbardari)
        {
            shortcutKey();
            FromAnbardari_for_realocation = isAnbardari;
            // The delete and copy menus are not changed here, so they keep whatever visibility the
            // XAML gives them.
            if (_EditProduce)
            {
                EditProduce = _EditProduce;
                btnNewLineProduce.Visibility = System.Windows.Visibility.Collapsed;
                MenuActive.Visibility = System.Windows.Visibility.Visible;
            }
            else if (!isAnbardari)
            {
                // Plain mode: the new button stays visible, and only the three menus are
                // collapsed.
                MenuDelete.Visibility = System.Windows.Visibility.Collapsed;
                MenuCopy.Visibility = System.Windows.Visibility.Collapsed;
                MenuActive.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                EditProduce = false;
                MenuDelete.Visibility = System.Windows.Visibility.Collapsed;
                MenuCopy.Visibility = System.Windows.Visibility.Collapsed;
                btnNewLineProduce.Visibility = System.Windows.Visibility.Collapsed;
                MenuActive.Visibility = System.Windows.Visibility.Collapsed;
            }
            // Called last, so that EditProduce is already set when fillList decides whether
            // inactive headers are dropped.
            fillList();
        }

        /// <summary>
        /// Runs only when a row is selected. Exactly one of the three flags set, or none, picks a
        /// branch; any other combination falls through without opening anything.
        /// </summary>
        private void dtgAdvancedProduceReg_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                if (dtgAdvancedProduceReg.SelectedItem != null)
                {
                    // The flags map to calls as follows: none set gives InsertTab(); EditProduce
                    // gives EditTab(); the Anbardari flag gives InsertTab(true); fromStoreMan
                    // gives InsertTab(false, true).
                    if (!EditProduce && !FromAnbardari_for_realocation && !fromStoreMan)
                    {
                        SharedDLL.fld_ControlClass.fld_Produce.csProduceList gv = ((SharedDLL.fld_ControlClass.fld_Produce.csProduceList)dtgAdvancedProduceReg.SelectedItem);
                        InsertTab();
                        e.Handled = true;
                    }
                    else if (EditProduce && !FromAnbardari_for_realocation && !fromStoreMan)
                    {
                        SharedDLL.fld_ControlClass.fld_Produce.csProduceList gv = ((SharedDLL.fld_ControlClass.fld_Produce.csProduceList)dtgAdvancedProduceReg.SelectedItem);
                        EditTab();
                        e.Handled = true;
                    }
                    else if(!EditProduce && FromAnbardari_for_realocation && !fromStoreMan)
                    {
                        SharedDLL.fld_ControlClass.fld_Produce.csProduceList gv = ((SharedDLL.fld_ControlClass.fld_Produce.csProduceList)dtgAdvancedProduceReg.SelectedItem);
                        InsertTab(true);
                        e.Handled = true;
                    }
                    else if (!EditProduce && !FromAnbardari_for_realocation && fromStoreMan)
                    {
                        SharedDLL.fld_ControlClass.fld_Produce.csProduceList gv = ((SharedDLL.fld_ControlClass.fld_Produce.csProduceList)dtgAdvancedProduceReg.SelectedItem);
                        InsertTab(false, true);
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
               ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reloads listProduce from OperationLoad using the current search text, then narrows it in
        /// memory. Example: FormulaID {5, 9} with header ids 5, 7, 9 and null keeps 5 and 9.
        /// Outside edit mode, a header with isActive false is dropped, while true and null are both
        /// kept.
        /// </summary>
        private void fillList()
        {
            try
            {
                listProduce = OperationLoad.GetListHeaderProducDoc(SharedClassStatic.USID, null, 1, txtTitleSearch.Text, false);
                if (FormulaID != null && FormulaID.Any())
                    listProduce = listProduce.Where(p => FormulaID.Contains(p.id ?? 0)).ToList();
                if (!EditProduce)
                    listProduce = listProduce.Where(p => p.isActive == true || p.isActive == null).ToList();

                // Clearing the source first makes the grid drop its old rows before the new list
                // is bound.
                dtgAdvancedProduceReg.ItemsSource = null;
                dtgAdvancedProduceReg.ItemsSource = listProduce;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the selected header in a modal window centred on screen that uses this control's
        /// font. Execution pauses at ShowDialog, then clears the search text and reloads the list
        /// so the edits show. Tag chips remain in spTags, but the reloaded grid is not filtered by
        /// them until Search runs again.
        /// </summary>
        private void EditTab()
        {
            try
            {
                string txtTab = ((SharedDLL.fld_ControlClass.fld_Produce.csProduceList)dtgAdvancedProduceReg.SelectedItem).Title;
                // A header with a null id is passed as 0; the remaining arguments are passed as
                // literals.
                Design.DefinitionsWindows.fld_Produce.fld_registernew.ucProduceRegister ucEditProduce = new Design.DefinitionsWindows.fld_Produce.fld_registernew.ucProduceRegister(((SharedDLL.fld_ControlClass.fld_Produce.csProduceList)dtgAdvancedProduceReg.SelectedItem).id ?? 0, true, txtTab, 2);
                System.Windows.Window window = new System.Windows.Window();
                window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                window.FontFamily = this.FontFamily;
                window.FontSize = this.FontSize;
                window.Content = ucEditProduce;
                window.ShowDialog();

                txtTitleSearch.Text = "";
                fillList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the selected header in a new closable tab. Callers check that SelectedItem is not
        /// null, because the cast below reads it directly. The two flags and the PishProduce fields
        /// are forwarded to the register control.
        /// </summary>
        private void InsertTab(bool fromAnabardari_forRealocation = false,bool fromStoreMan=false)
        {
            try
            {
                TabItem newTabItem = new TabItem();
                SharedDLL.fld_ControlClass.fld_Produce.csProduceList gridItemAdvancedSearch = ((SharedDLL.fld_ControlClass.fld_Produce.csProduceList)dtgAdvancedProduceReg.SelectedItem);
                ucClosableTab headerTab = new ucClosableTab(tbMain, newTabItem);
                headerTab.lblName.Content = gridItemAdvancedSearch.Title;
                newTabItem.Header = headerTab;
                Design.DefinitionsWindows.fld_Produce.fld_registernew.ucProduceRegister ucEditProduce = new Design.DefinitionsWindows.fld_Produce.fld_registernew.ucProduceRegister(((SharedDLL.fld_ControlClass.fld_Produce.csProduceList)dtgAdvancedProduceReg.SelectedItem).id ?? 0,
                    ((SharedDLL.fld_ControlClass.fld_Produce.csProduceList)dtgAdvancedProduceReg.SelectedItem).Title, fromAnabardari_forRealocation,fromStoreMan, PishProduceID, PishProduceDetail, PishProduce_Count);
                newTabItem.Content = ucEditProduce;

                // The lambda subscribes to the header's Unloaded event, which fires when the
                // header leaves the visual tree, such as when its tab is removed; it then closes
                // the window that hosts this control.
                if(PishProduce_Count>0)
                   headerTab.Unloaded += (ee, ss) =>
                   {
                       SharedClassStatic.closeWin(this);
                   };

                // The tab is added before it is selected, because selection needs the tab to
                // already be part of tbMain.
                tbMain.Items.Add(newTabItem);
                newTabItem.IsSelected = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Search runs on every key release, arrows included, so the grid is filtered as the user
        /// types. Down moves focus into the grid. Return moves focus and opens the selected row by
        /// the same mode test as a double click.
        /// </summary>
        private void txtTitleSearch_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                Search();
                if (e.Key == Key.Down)
                {
                    dtgAdvancedProduceReg.Focus();
                }
                if (e.Key == Key.Return)
                {
                    dtgAdvancedProduceReg.Focus();
                    if (dtgAdvancedProduceReg.SelectedItem != null)
                    {
                        if (!EditProduce && !FromAnbardari_for_realocation && !fromStoreMan)
                        {
                            SharedDLL.fld_ControlClass.fld_Produce.csProduceList gv = ((SharedDLL.fld_ControlClass.fld_Produce.csProduceList)dtgAdvancedProduceReg.SelectedItem);
                            InsertTab();
                            e.Handled = true;
                        }
                        else if (EditProduce && !FromAnbardari_for_realocation && !fromStoreMan)
                        {
                            SharedDLL.fld_ControlClass.fld_Produce.csProduceList gv = ((SharedDLL.fld_ControlClass.fld_Produce.csProduceList)dtgAdvancedProduceReg.SelectedItem);
                            EditTab();
                            e.Handled = true;
                        }
                        else if (!EditProduce && FromAnbardari_for_realocation && !fromStoreMan)
                        {
                            SharedDLL.fld_ControlClass.fld_Produce.csProduceList gv = ((SharedDLL.fld_ControlClass.fld_Produce.csProduceList)dtgAdvancedProduceReg.SelectedItem);
                            InsertTab(true);
                            e.Handled = true;
                        }
                        else if (!EditProduce && !FromAnbardari_for_realocation && fromStoreMan)
                        {
                            SharedDLL.fld_ControlClass.fld_Produce.csProduceList gv = ((SharedDLL.fld_ControlClass.fld_Produce.csProduceList)dtgAdvancedProduceReg.SelectedItem);
                            // The field is true in this branch, so the call has the same effect as
                            // InsertTab(false, true) in the other handlers.
                            InsertTab(false, fromStoreMan);
                            e.Handled = true;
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
        /// Splits the trimmed text on spaces and drops empty pieces. A title must contain each of
        /// the first five words, case-insensitive and in any order; later words are ignored.
        /// Example: "ab cd" matches "CD mix AB". Each tag chip then narrows the result further.
        /// Empty text starts from the whole listProduce.
        /// </summary>
        private void Search()
        {
            try
            {
                List<SharedDLL.fld_ControlClass.fld_Produce.csProduceList> queryRes = new List<SharedDLL.fld_ControlClass.fld_Produce.csProduceList>();
                if (txtTitleSearch.Text.Trim() != "")
                {
                    string[] spl = txtTitleSearch.Text.Trim().Split(' ').Where(p => p != "").ToArray();
                    queryRes = listProduce.Where(w => w.Title.ToUpperInvariant().Contains(spl[0].ToUpperInvariant())
                        && (spl.Count() < 2 || w.Title.ToUpperInvariant().Contains(spl[1].ToUpperInvariant()))
                        && (spl.Count() < 3 || w.Title.ToUpperInvariant().Contains(spl[2].ToUpperInvariant()))
                        && (spl.Count() < 4 || w.Title.ToUpperInvariant().Contains(spl[3].ToUpperInvariant()))
                        && (spl.Count() < 5 || w.Title.ToUpperInvariant().Contains(spl[4].ToUpperInvariant()))
                        ).ToList();
                    dtgAdvancedProduceReg.ItemsSource = queryRes;
                    dtgAdvancedProduceReg.UpdateLayout();
                }
                else
                {
                    queryRes = listProduce;
                }
                // Tags are applied after the text filter, so the two filters combine with AND.
                if (spTags.Children.Count > 0)
                {
                    foreach (var item in spTags.Children)
                    {
                        // The chip's Text (the tag title) is matched as a substring of Tags_str,
                        // not its Tag_ID. A chip "ab" would therefore also keep a row tagged
                        // "abc".
                        queryRes = queryRes.Where(p => p.Tags_str.Contains((item as TextBlock).Text)).ToList();
                    }
                }
                dtgAdvancedProduceReg.ItemsSource = queryRes;
                dtgAdvancedProduceReg.UpdateLayout();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Numbers rows in the order the grid creates them. The counter wraps at the size of the
        /// full listProduce, not of the filtered source. Example: with 3 loaded headers, rows get
        /// 1, 2, 3, and the next row to load gets 1 again.
        /// </summary>
        private void dtgAdvancedProduceReg_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            try
            {
                SharedDLL.fld_ControlClass.fld_Produce.csProduceList gv = e.Row.Item as SharedDLL.fld_ControlClass.fld_Produce.csProduceList;
                gv.row = countrow;
                countrow++;
                if (countrow > listProduce.Count)
                {
                    countrow = 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Public, and also called from the shortcut handler. It opens an empty register tab titled
        /// "جدید" and gives the register control this instance.
        /// </summary>
        public void btnNewLineProduce_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TabItem newTabItem = new TabItem();
                ucClosableTab headerTab = new ucClosableTab(tbMain, newTabItem);
                headerTab.lblName.Content = "جدید";
                newTabItem.Header = headerTab;
                Design.DefinitionsWindows.fld_Produce.fld_registernew.ucProduceRegister ucEditProduce = new Design.DefinitionsWindows.fld_Produce.fld_registernew.ucProduceRegister("جدید", this);
                newTabItem.Content = ucEditProduce;
                tbMain.Items.Add(newTabItem);
                newTabItem.IsSelected = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Asks for confirmation, deletes the selected header's id (null is sent as 0) and, on
        /// success, reports it and reloads with an empty search text. When the delete call returns
        /// false, nothing is shown and the list is kept.
        /// </summary>
        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "آیا میخواهید فرمول تولید حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"),
                    MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce Insert = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce();
                    if (Insert.DeleteFormolProduce((dtgAdvancedProduceReg.SelectedItem as SharedDLL.fld_ControlClass.fld_Produce.csProduceList).id ?? 0))
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "حذف با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"),
                             MessageBoxButton.OK, MessageBoxImage.Information);

                        txtTitleSearch.Text = "";
                        fillList();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Shows the configured text of the "new" shortcut in txbNew.
        /// </summary>
        private void shortcutKey()
        {
            try
            {
                this.txbNew.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKNew;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// getKey stores the mapped operation in the static KeyOperation, which the switch then
        /// reads. The New operation fires the button only while it is Visible, so any mode that
        /// hides the button also disables its shortcut.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.New:
                        if (btnNewLineProduce.Visibility == System.Windows.Visibility.Visible)
                            btnNewLineProduce_Click(sender, e);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Focuses the search box on load so typing starts filtering at once.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this.txtTitleSearch.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens a new tab whose title is "کپی از " plus the selected title. The register control
        /// is built from the source formula id, with the other arguments passed as literals. A null
        /// id is passed as 0.
        /// </summary>
        private void MenuCopy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string txtTab = "کپی از " + ((SharedDLL.fld_ControlClass.fld_Produce.csProduceList)dtgAdvancedProduceReg.SelectedItem).Title;
                int formulaID = ((SharedDLL.fld_ControlClass.fld_Produce.csProduceList)dtgAdvancedProduceReg.SelectedItem).id ?? 0;
                TabItem newTabItem = new TabItem();
                ucClosableTab headerTab = new ucClosableTab(tbMain, newTabItem);
                headerTab.lblName.Content = txtTab;
                newTabItem.Header = headerTab;
                Design.DefinitionsWindows.fld_Produce.fld_registernew.ucProduceRegister ucEditProduce = new Design.DefinitionsWindows.fld_Produce.fld_registernew.ucProduceRegister(1, 2, false, formulaID);
                newTabItem.Content = ucEditProduce;
                tbMain.Items.Add(newTabItem);
                newTabItem.IsSelected = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Handled in the preview phase so that setting e.Handled stops the DataGrid's own Return
        /// handling, which would move the selection down a row. Only the matching branch marks the
        /// event handled.
        /// </summary>
        private void dtgAdvancedProduceReg_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    if (dtgAdvancedProduceReg.SelectedItem != null)
                    {
                        if (!EditProduce && !FromAnbardari_for_realocation && !fromStoreMan)
                        {
                            SharedDLL.fld_ControlClass.fld_Produce.csProduceList gv = ((SharedDLL.fld_ControlClass.fld_Produce.csProduceList)dtgAdvancedProduceReg.SelectedItem);
                            InsertTab();
                            e.Handled = true;
                        }
                        else if (EditProduce && !FromAnbardari_for_realocation && !fromStoreMan)
                        {
                            SharedDLL.fld_ControlClass.fld_Produce.csProduceList gv = ((SharedDLL.fld_ControlClass.fld_Produce.csProduceList)dtgAdvancedProduceReg.SelectedItem);
                            EditTab();
                            e.Handled = true;
                        }
                        else if (!EditProduce && FromAnbardari_for_realocation && !fromStoreMan)
                        {
                            SharedDLL.fld_ControlClass.fld_Produce.csProduceList gv = ((SharedDLL.fld_ControlClass.fld_Produce.csProduceList)dtgAdvancedProduceReg.SelectedItem);
                            InsertTab(true);
                            e.Handled = true;
                        }
                        else if (!EditProduce && !FromAnbardari_for_realocation && fromStoreMan)
                        {
                            SharedDLL.fld_ControlClass.fld_Produce.csProduceList gv = ((SharedDLL.fld_ControlClass.fld_Produce.csProduceList)dtgAdvancedProduceReg.SelectedItem);
                            InsertTab(false, true);
                            e.Handled = true;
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
        /// Shows the tag picker modally. If the chosen Tag_ID already has a chip, the method
        /// returns without adding a duplicate. Otherwise it adds a chip and filters again.
        /// </summary>
        private void btnTag_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                winInsertTag win = new winInsertTag();
                win.ShowDialog();
                if (win.SelectedTag != null)
                {
                    foreach (TextBlock item in spTags.Children)
                    {
                        // Chips store Tag_ID as a string in Tag, so both sides are compared as
                        // strings.
                        if (item.Tag.ToString() == win.SelectedTag.Tag_ID.ToString())
                            return;
                    }

                    TextBlock t = new TextBlock()
                    {
                        Text = win.SelectedTag.Title,
                        Tag = win.SelectedTag.Tag_ID.ToString(),
                        Margin = new Thickness(3),
                        Foreground = System.Windows.Media.Brushes.WhiteSmoke,
                        Background = System.Windows.Media.Brushes.DeepSkyBlue
                    };
                    // The menu item's Tag holds its chip, so Mi_Click knows which TextBlock to
                    // remove.
                    MenuItem DeleteTag = new MenuItem() { Header = "حذف", Tag = t };
                    DeleteTag.Click += Mi_Click;
                    t.ContextMenu = new System.Windows.Controls.ContextMenu();
                    t.ContextMenu.Items.Add(DeleteTag);
                    spTags.Children.Add(t);
                    Search();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Removes the chip that owns the clicked menu item, then filters again without it.
        /// </summary>
        private void Mi_Click(object sender, RoutedEventArgs e)
        {
            spTags.Children.Remove((sender as System.Windows.Controls.MenuItem).Tag as System.Windows.Controls.TextBlock);
            Search();
        }

        /// <summary>
        /// Flips the stored active flag of the selected header and then updates the grid item. A
        /// stored null counts as active, so null becomes false, true becomes false and false
        /// becomes true. The list is not reloaded, so the row stays in place.
        /// </summary>
        private void MenuActive_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (dtgAdvancedProduceReg.SelectedItem == null)
                    return;
                SharedDLL.fld_ControlClass.fld_Produce.csProduceList selected = (dtgAdvancedProduceReg.SelectedItem as SharedDLL.fld_ControlClass.fld_Produce.csProduceList);
                // The context is disposed at the end of the using block, after SubmitChanges has
                // written the change.
                using (AccountingDataContext.AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var s = db.ProduceHeaders.FirstOrDefault(p => p.ID == selected.id);
                    s.ProduceHeader_isActive = !(s.ProduceHeader_isActive ?? true);
                    db.SubmitChanges();
                }
                selected.isActive= !selected.isActive;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
