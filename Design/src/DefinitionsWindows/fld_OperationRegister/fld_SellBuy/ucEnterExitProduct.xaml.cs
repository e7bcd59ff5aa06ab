/*
 * Lets the user edit a grid of goods-movement rows held in lstFactor, a list of ClassFactorDetail,
 * for the document kind given by ReferID, then save, print or close it. Editing the product,
 * count, unit, serial or attribute cells opens a modal window. That window's Closing handler
 * writes its result into the selected row, rebinds the grid and uses Dispatcher.BeginInvoke to
 * move the current cell once the dialog has gone. Because a plain List gives the grid no change
 * notice, row changes go through UpdateLayoutDataGrid, or a null ItemsSource, and then a fresh
 * assignment of the list. AddNewRow collapses the visible flag of the row that was last, and the
 * delete, Escape and row-unload paths set the flag back to Visible. Saving and printing call
 * SaveEnterExit with a mode number: 1 from the save-next button, 2 from save-close, and 3 with a
 * print layout name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using DataBase;
using System.Windows.Media.Animation;
using System.ComponentModel;
using AccountingDataContext;
using System.Data.Linq;
using Design.Classes;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.DocumentEngine.OperationLoad;
using System.Windows.Controls.DataVisualization.Charting;
using SharedDLL.fld_ControlClass.fld_Repository;
using System.Windows.Threading;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class ucEnterExitProduct : UserControl
    {
        RepositoryService reposit = new RepositoryService();

        /// <summary>
        /// Percent and amount codes numbered 1 to 8 in pairs. In this control only AvarezPer is
        /// passed on, to CalcForFactor when the unit drop-down closes.
        /// </summary>
        enum Percent_Amount_Factor
        {
            DisPer1 = 1,            
            DisAmount1 = 2,
            DisPer2 = 3,
            DisAmount2 = 4,
            AvarezPer = 5,
            AvarezAmount = 6,
            TaxPer = 7,
            TaxAmount = 8
        }

        /// <summary>
        /// Backs grdFactor. It starts empty, and UserControl_Loaded adds the first blank row.
        /// AddNewRow, DeleteRow and the navigation code index it by grid position, so they assume
        /// at least one row and the same order as the grid. grdFactor_PreviewKeyDown re-reads it
        /// from ItemsSource on every key, so it stays the instance the grid shows.
        /// </summary>
        List<ClassFactorDetail> lstFactor = new List<ClassFactorDetail>();
        /// <summary>
        /// Data helper used here for the next document number, general settings, loading a chosen
        /// product into the rows and fetching the stored document for printing.
        /// </summary>
        GetEnterExitProductLoad LoadOperation = new GetEnterExitProductLoad();
        /// <summary>
        /// Assigned from frm.selectProduct only after ShowDialog returns. Product_Closing runs
        /// during the window's closing, so the value it passes on is the one left by the previous
        /// search, or a new empty csProduct on the first search.
        /// </summary>
        csProduct ProductSearch = new csProduct();
        /// <summary>
        /// cc_MouseDoubleClick sets this false after it opens the attribute window itself. A
        /// BeginningEdit on the attribute column that follows then skips opening the same window
        /// again. grdFactor_BeginningEdit resets it to true at the end of every call.
        /// </summary>
        bool IsOpenAttribute = true;
        int ReferID = 0;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Filled through the out parameter of the winInsertSerials constructor, so it holds the
        /// constructor's result and not anything decided inside the dialog.
        /// </summary>
        bool IsSerialSuccssed = true;
        string unit = "";
        int select = 0;
        /// <summary>
        /// Replaced by the list that winFileAttachment returns, so it holds whatever the attachment
        /// window last reported.
        /// </summary>
        List<csFileAttach> lstFile = new List<csFileAttach>();
        /// <summary>
        /// Set when Page Down opens the dictionary on an empty description cell.
        /// grdFactor_CellEditEnding then skips storing that description once and clears the flag.
        /// </summary>
        bool  IsPageUpOrDown = false;
        /// <summary>
        /// Key passed to GetPrintFile to list the print layouts shown under the print split button.
        /// </summary>
        int atf = 70;//پرینت ورود و خروج کالا
        /// <summary>
        /// Only used to call CalcForFactor on a grid row. UserControl_Loaded declares a local with
        /// the same name, so this instance is never added to lstFactor.
        /// </summary>
        ClassFactorDetail fdClass = new ClassFactorDetail();

        public ucEnterExitProduct()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chains to the two-argument constructor with no dock panel.
        /// </summary>
        public ucEnterExitProduct(int _refer)
            : this(_refer, null)
        {
        }
        DockPanel dkp = null;
        /// <summary>
        /// ReferID is stored before InitializeComponent and before Loaded runs, because
        /// GetFactorNum and the serial and print logic read it.
        /// </summary>
        public ucEnterExitProduct(int _Refer, DockPanel _dkp)
        {
            dkp = _dkp;
            ReferID = _Refer;
            InitializeComponent();

        }
         

        #region Functions

        /// <summary>
        /// Appends a blank row only when the current last row already has a store. Otherwise it
        /// does nothing, so an unfinished row blocks new ones. On an empty list the Count - 1 index
        /// throws, and the catch reports it. For example, with one row whose store is set, a row is
        /// added at index 1, row 0 is collapsed and row 1's code cell goes into edit.
        /// </summary>
        private void AddNewRow()
        {

            try
            {
                if (lstFactor[lstFactor.Count - 1].FactorDetail_StoreID != null)
                {
                    ClassFactorDetail fd = new ClassFactorDetail();
                    lstFactor.Add(fd);
                    UpdateLayoutDataGrid();
                    grdFactor.ItemsSource = lstFactor;
                    // Starts the new row's quantity value at 1. unit_Closing later writes it into
                    // the count only when it is above 1, then sets it to 0.
                    Factor.MegdarKala = 1;
                    // Count - 2 is the row that was last before the add, whose visible flag is
                    // turned off.
                    lstFactor[lstFactor.Count - 2].visible = Visibility.Collapsed;
                    grdFactor.Focus();
                    grdFactor.SelectedIndex = this.grdFactor.Items.Count - 1;
                    // Putting the code cell into edit raises grdFactor_BeginningEdit, which opens
                    // the product search right away for the new row.
                    grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, colPrCode);
                    grdFactor.Focus();
                    grdFactor.BeginEdit();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Opens the attribute window for the selected row on double-click, then sets
        /// IsOpenAttribute false so the BeginningEdit raised by the same clicks does not open it a
        /// second time.
        /// </summary>
        private void cc_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                winSelectAttribute frm = new winSelectAttribute(grdFactor.SelectedItem as ClassFactorDetail, 38, false);
                frm.ShowDialog();

                IsOpenAttribute = false;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddNewRow();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        #region Data Grid

        /// <summary>
        /// Chooses a dialog by the column about to be edited. The code and name columns open
        /// product search, count and unit deal with multi-unit products, serial opens serial entry
        /// and attribute opens the attribute window. Each window is modal, and its Closing handler
        /// does the write-back and cell movement.
        /// </summary>
        private void grdFactor_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                if (e.Column == colPrCode || e.Column == colPrName)
                {
                    winSearchProduct frm = new winSearchProduct(41, false, 0, true, true, false, false);
                    frm.Closing += new CancelEventHandler(Product_Closing);
                    frm.ShowDialog();
                    ProductSearch = frm.selectProduct;

                    SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid c = new  SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid();
                    // Records the search window's final size under key 89 after the dialog has
                    // closed.
                    c.SaveGridSettingWindow(Convert.ToInt32(frm.Width), Convert.ToInt32(frm.Height), 89);

                }
                else if (e.Column == colPrCount)
                {
                    if (grdFactor.SelectedItem != null)
                    {
                        // The first part is true when no two of unit1, unit2 and unit3 are both
                        // non-zero, and the negation is true when at least two are. The extra
                        // all-three test is already covered by that. For example, unit1 = 1, unit2
                        // = 12 and unit3 = 0 opens the unit window, while unit1 = 1 alone does
                        // not.
                        if (!(((e.Row.Item as ClassFactorDetail).unit1 == 0 || (e.Row.Item as ClassFactorDetail).unit2 == 0)
                        && ((e.Row.Item as ClassFactorDetail).unit1 == 0 || (e.Row.Item as ClassFactorDetail).unit3 == 0)
                        && ((e.Row.Item as ClassFactorDetail).unit2 == 0 || (e.Row.Item as ClassFactorDetail).unit3 == 0))
                        || ((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit2 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0))
                        {
                            WinUnitProductxaml frm = new WinUnitProductxaml(e.Row.Item as ClassFactorDetail);
                            frm.Closing += new CancelEventHandler(unit_Closing);
                            frm.ShowDialog();
                        }
                    }
                }
                else if (e.Column == colUnit)
                {
                    if (grdFactor.SelectedItem != null)
                    {
                        // Same at-least-two-units test as the count column. When it passes, the
                        // displayed count is copied into FactorDetail_Count before the unit cell
                        // is edited.
                        if (!(((e.Row.Item as ClassFactorDetail).unit1 == 0 || (e.Row.Item as ClassFactorDetail).unit2 == 0)
                       && ((e.Row.Item as ClassFactorDetail).unit1 == 0 || (e.Row.Item as ClassFactorDetail).unit3 == 0)
                       && ((e.Row.Item as ClassFactorDetail).unit2 == 0 || (e.Row.Item as ClassFactorDetail).unit3 == 0))
                        || ((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit2 != 0
                        && (e.Row.Item as ClassFactorDetail).unit3 != 0))
                        {
                            int selectedIndex = grdFactor.SelectedIndex;

                            lstFactor[selectedIndex].FactorDetail_Count = lstFactor[selectedIndex].DisplayCount;
                        }
                    }
                }
                else if (e.Column == colSerial)
                {
                    // ReferID and mode 1 are handed to the serial window. Its Closing handler
                    // moves the cell on, and IsSerialSuccssed is already set when the constructor
                    // returns.
                    winInsertSerials frm = new winInsertSerials(grdFactor.SelectedItem as ClassFactorDetail, ReferID, out IsSerialSuccssed, 1);
                    frm.Closing += new CancelEventHandler(serial_Closing);
                    frm.ShowDialog();

                    // The missing-serial warning is shown only for ReferID 35 or 36. Other kinds
                    // pass silently.
                    if (IsSerialSuccssed == false && (ReferID == 35 || ReferID == 36))
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "سریال کالا موجود نمی باشد"),
                        Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
                else if (e.Column == colAttribute)
                {
                    if (IsOpenAttribute)
                    {
                        winSelectAttribute frm = new winSelectAttribute(grdFactor.SelectedItem as ClassFactorDetail, 38, false);
                        frm.ShowDialog();
                        IsOpenAttribute = true;
                    }
                }
                // Reset on every path, so a double-click suppresses at most one following
                // attribute edit.
                IsOpenAttribute = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Moves the current cell once the serial dialog closes. Display index 8 counts as the last
        /// stop and wraps to column 0. Otherwise the loop skips collapsed columns until the index
        /// reaches Columns.Count - 1. The loop reads visibility by position in Columns while the
        /// final lookup matches DisplayIndex, and these agree only while columns keep their
        /// declared order. Each move is queued with BeginInvoke so it runs after the dialog has
        /// finished closing and the grid can take focus.
        /// </summary>
        void serial_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                #region بعد از تخصیص سریال خروج به سطر بعدی و در صورت خالی بودن سلول یا میانبر به سطر دوم برود

                if (grdFactor.CurrentCell.Column.DisplayIndex == 8)
                {
                    Dispatcher.BeginInvoke((Action)(() =>
                  {
                      grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                      grdFactor.Focus();


                  }));
                    return;
                }
                else
                {
                    int nextDisplayIndex = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                    while (nextDisplayIndex < grdFactor.Columns.Count - 1 && grdFactor.Columns[nextDisplayIndex].Visibility == System.Windows.Visibility.Collapsed)
                    {
                        nextDisplayIndex++;
                    }

                    // Landing on a collapsed index 8 means nothing visible is left on the right,
                    // so the cell wraps to column 0 without editing.
                    if (nextDisplayIndex == 8 && grdFactor.Columns[nextDisplayIndex].Visibility == System.Windows.Visibility.Collapsed)
                    {
                        Dispatcher.BeginInvoke((Action)(() =>
                       {
                           grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                           grdFactor.Focus();

                       }));
                        return;
                    }

                    Dispatcher.BeginInvoke((Action)(() =>
                  {
                      // For example, current index 5 with 6 and 7 collapsed gives next index 8. If
                      // 8 is visible, that cell opens for edit.
                      grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, ((from w in grdFactor.Columns where w.DisplayIndex == nextDisplayIndex select w).FirstOrDefault<DataGridColumn>()));
                      grdFactor.Focus();
                      grdFactor.BeginEdit();

                  }));
                    return;

                }

                #endregion
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Writes the unit dialog's result into the selected row. The for loop only acts on the
        /// index equal to SelectedIndex. The grid is then rebound, the selection restored and the
        /// same next-column movement as after serial entry applied.
        /// </summary>
        void unit_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                int _selectedIndex = grdFactor.SelectedIndex;
                for (int i = 0; i < lstFactor.Count; i++)
                {
                    if (grdFactor.SelectedIndex == i)
                    {
                        // A quantity value above 1 replaces the count. For example, 12 sets the
                        // count to 12, while 0 or 1 leaves it unchanged. The value is then set to
                        // 0, so a later dialog does not reuse it.
                        lstFactor[i].FactorDetail_Count = Factor.MegdarKala > 1 ? Factor.MegdarKala : lstFactor[i].FactorDetail_Count;
                        // unit is a field this control never assigns after initialisation; while it
                        // is empty the row keeps the unit it already holds.
                        lstFactor[i].FactorDetail_Unit = string.IsNullOrEmpty(unit) ? lstFactor[i].FactorDetail_Unit : unit;
                        Factor.MegdarKala = 0;

                    }
                }

                UpdateLayoutDataGrid();
                grdFactor.ItemsSource = lstFactor;
                // Rebinding clears the selection, so the index saved before it is put back.
                grdFactor.SelectedIndex = _selectedIndex;

                if (grdFactor.CurrentCell.Column.DisplayIndex == 8)
                {
                    Dispatcher.BeginInvoke((Action)(() =>
                   {
                       grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                       grdFactor.Focus();


                   }));
                    return;
                }
                else
                {
                    int nextDisplayIndex = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                    while (nextDisplayIndex < grdFactor.Columns.Count - 1 && grdFactor.Columns[nextDisplayIndex].Visibility == System.Windows.Visibility.Collapsed)
                    {
                        nextDisplayIndex++;
                    }

                    if (nextDisplayIndex == 8 && grdFactor.Columns[nextDisplayIndex].Visibility == System.Windows.Visibility.Collapsed)
                    {
                        Dispatcher.BeginInvoke((Action)(() =>
                       {
                           grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                           grdFactor.Focus();

                       }));
                        return;
                    }

                    Dispatcher.BeginInvoke((Action)(() =>
                   {
                       grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, ((from w in grdFactor.Columns where w.DisplayIndex == nextDisplayIndex select w).FirstOrDefault<DataGridColumn>()));
                       grdFactor.Focus();
                       grdFactor.BeginEdit();

                   }));

                }

                // Reached only on the path that opens the next column for edit, because the other
                // branches return first.
                grdFactor.SelectedIndex = _selectedIndex;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }



        /// <summary>
        /// Reads the product chosen in the closing search window. A null product or an id of 0 or
        /// less, as when nothing was picked, leaves the rows untouched. Otherwise
        /// GetLoadProductToItemSource builds the new item list for the selected index. The cell
        /// then moves to display index 4 and begins edit once the dialog is gone.
        /// </summary>
        void Product_Closing(object sender, CancelEventArgs e)
        {
            try
            {

                csProduct _ProductSearch = (sender as winSearchProduct).SearchProduct.SelectedProduct;
                if (_ProductSearch != null)
                {
                    if (_ProductSearch.Product_ID > 0)
                    {
                        int _selectedIndex = grdFactor.SelectedIndex;

                        UpdateLayoutDataGrid();
                        // The grid is unbound first, so the list returned here is rebound in full.
                        grdFactor.ItemsSource = LoadOperation.GetLoadProductToItemSource(_ProductSearch, lstFactor, _selectedIndex, ProductSearch);
                        grdFactor.SelectedIndex = _selectedIndex;
                        Dispatcher.BeginInvoke((Action)(() =>
                       {
                           grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, (from w in grdFactor.Columns where w.DisplayIndex == 4 select w).FirstOrDefault<DataGridColumn>());
                           grdFactor.Focus();
                           grdFactor.BeginEdit();

                       }));
                        // Selection is set again after the queued move is scheduled, so the row
                        // stays selected while the deferred cell change runs.
                        grdFactor.SelectedIndex = _selectedIndex;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }




        #endregion
        #region Store

        /// <summary>
        /// Gives the store list focus and preselects its first entry, so it can be used from the
        /// keyboard as soon as it appears.
        /// </summary>
        private void lsvStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ListView).Focus();
                if ((sender as ListView).Items.Count > 0)
                    (sender as ListView).SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region Customer

        /// <summary>
        /// Opens the drop-down as soon as the combo box loads.
        /// </summary>
        private void cmbStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Index 2 starts defining a new person. When one is saved, NewPersonDefination moves the
        /// selection to 1.
        /// </summary>
        private void cmbCustomer_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbCustomer.SelectedIndex == 2)
                {
                    NewPersonDefination();
                    
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }


        #endregion

        /// <summary>
        /// Enter on the "+" column adds a row. Otherwise Enter uses the same collapsed-column skip
        /// and wrap at index 8 as the dialog handlers. Right moves to the lower display index and
        /// Left to the higher, and both stay in range because Right needs an index above 0 and Left
        /// one below 8. Numpad plus also adds a row.
        /// </summary>
        private void grdFactor_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    if (grdFactor.CurrentCell.Column.Header.ToString() == "+")
                    {
                        AddNewRow();
                        return;
                    }

                    if (grdFactor.CurrentCell.Column.DisplayIndex == 8)
                    {
                        Dispatcher.BeginInvoke((Action)(() =>
                     {
                         grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                         grdFactor.Focus();

                     }));
                        return;
                    }
                    else
                    {
                        int nextDisplayIndex = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                        while (nextDisplayIndex < grdFactor.Columns.Count - 1 && grdFactor.Columns[nextDisplayIndex].Visibility == System.Windows.Visibility.Collapsed)
                        {
                            nextDisplayIndex++;
                        }

                        if (nextDisplayIndex == 8 && grdFactor.Columns[nextDisplayIndex].Visibility == System.Windows.Visibility.Collapsed)
                        {
                            Dispatcher.BeginInvoke((Action)(() =>
                         {
                             grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                             grdFactor.Focus();

                         }));
                            return;
                        }

                        Dispatcher.BeginInvoke((Action)(() =>
                     {
                         grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, ((from w in grdFactor.Columns where w.DisplayIndex == nextDisplayIndex select w).FirstOrDefault<DataGridColumn>()));
                         grdFactor.Focus();
                         grdFactor.BeginEdit();
                         
                     }));

                    }
                }

                if (e.Key == Key.Right)
                {
                    if (grdFactor.CurrentCell.Column.DisplayIndex > 0)
                    {
                        int index = grdFactor.CurrentCell.Column.DisplayIndex - 1;
                        Dispatcher.BeginInvoke((Action)(() =>
                     {
                         grdFactor.Focus();
                         grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.CurrentItem, ((from w in grdFactor.Columns where w.DisplayIndex == index select w).FirstOrDefault<DataGridColumn>()));
                         grdFactor.BeginEdit();
                     }));

                    }
                }
                if (e.Key == Key.Left)
                {
                    if (grdFactor.CurrentCell.Column.DisplayIndex < 8)
                    {
                        int index = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                        Dispatcher.BeginInvoke((Action)(() =>
                     {
                         grdFactor.Focus();
                         grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.CurrentItem, ((from w in grdFactor.Columns where w.DisplayIndex == index select w).FirstOrDefault<DataGridColumn>()));
                         grdFactor.BeginEdit();
                     }));

                    }
                }

                if (e.Key == Key.Add)
                {
                    AddNewRow();
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Clears the selection each time the list opens, and cmbCustomer_DropDownClosed puts an
        /// index back afterwards.
        /// </summary>
        private void cmbCustomer_DropDownOpened_1(object sender, EventArgs e)
        {
            try
            {
                cmbCustomer.SelectedItem = null;
                cmbCustomer.UpdateLayout();
            }
            catch (Exception ex)
            {
               SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Writes the picked store's id and name into the grid's selected row. The loop stops at
        /// that index, so nothing is written when the grid has no selection. The store id written
        /// here is what AddNewRow checks before it adds a row.
        /// </summary>
        private void lsvStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((sender as ListView).SelectedIndex > -1)
                {
                    for (int i = 0; i < lstFactor.Count; i++)
                    {
                        if (grdFactor.SelectedIndex == i)
                        {
                            lstFactor[i].FactorDetail_StoreID = ((sender as ListView).SelectedItem as ClassFactorDetail.StoreProduct).StoreID;
                            lstFactor[i].FactorDetail_StoreName = ((sender as ListView).SelectedItem as ClassFactorDetail.StoreProduct).StoreName;
                            break;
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
        /// When a row container unloads and more than one item remains, the last row is marked
        /// visible again and the grid rebound, so the row's visibility follows deletions.
        /// </summary>
        private void grdFactor_UnloadingRow_1(object sender, DataGridRowEventArgs e)
        {
            try
            {
                if (grdFactor.Items.Count > 1)
                {
                    lstFactor[(lstFactor.Count - 1)].visible = Visibility.Visible;

                    UpdateLayoutDataGrid();
                    grdFactor.ItemsSource = lstFactor;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Returns 0 when the lookup throws. Formatted with "#.##" in UserControl_Loaded, 0 shows
        /// as an empty box, while 15 shows as "15".
        /// </summary>
        decimal GetFactorNum()
        {
            decimal FactorNum = 0;
            try
            {
                FactorNum = LoadOperation.GetFactorNum(ReferID);  
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return FactorNum;
        }

        /// <summary>
        /// Save with mode 1 and no print layout.
        /// </summary>
        private void btnSaveNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveEnterExit(1, ""); 
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Save with mode 2 and no print layout.
        /// </summary>
        private void btnSaveClose_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                SaveEnterExit(2, ""); 

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                // dkp is null when the control was built with the parameterless or single-argument
                // constructor; CloseEnterExit then closes it through the main window.
                CloseEnterExit();
           }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Makes the serial column editable. GoToNextCell skips read-only columns, so unchecking
        /// takes it out of Enter navigation.
        /// </summary>
        private void chkActive_Checked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                colSerial.IsReadOnly = false;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void chkActive_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                colSerial.IsReadOnly = true;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Passes the current attachment list to the window and keeps the list it hands back. The
        /// tooltip then shows the new count, for example 3 files gives a text with "3" between the
        /// two translated words.
        /// </summary>
        private void btnAttachFile_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                winFileAttachment frm = new winFileAttachment(lstFile, 0, 0, false);
                frm.ShowDialog();
                lstFile = frm.lstFileAttach;
                btnAttachFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }



        /// <summary>
        /// Commits, then cancels any edit still open, and unbinds the grid. Callers must assign
        /// ItemsSource again afterwards or the grid stays empty. With a plain List that fresh
        /// assignment is what makes added or removed rows appear.
        /// </summary>
        void UpdateLayoutDataGrid()
        {
            try
            {
                grdFactor.CommitEdit();
                grdFactor.CancelEdit();
                grdFactor.ItemsSource = null;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Opens either the fast or the full person form, depending on the general setting, in a
        /// centred modal window with this control's font. The form's own save-new button is hidden.
        /// An id of 0 afterwards means nothing was saved and the customer box is left alone.
        /// Otherwise the customer list is re-searched, the new person selected by id, their name,
        /// family and code shown, and the combo set to index 1.
        /// </summary>
        private void NewPersonDefination()
        {
            try
            {
                int idSaveCustomer = 0;

                if (CheckOptionFastNewCustomer())
                {
                    Design.DefinitionsWindows.fld_Definitions.fld_People.ucFastDefinePeople _UserControl = new Design.DefinitionsWindows.fld_Definitions.fld_People.ucFastDefinePeople(false, "");
                    _UserControl.btnSaveNewCustomer.Visibility = Visibility.Collapsed;

                    Window win = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = _UserControl };
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
 
                    
                    win.ShowDialog();
                    idSaveCustomer = _UserControl.idCustomerSave;
                }
                else
                {
                    Design.DefinitionsWindows.fld_Definitions.fld_People.ucPeople _UserControl = new Design.DefinitionsWindows.fld_Definitions.fld_People.ucPeople(0);
                    _UserControl.btnSaveNewCustomer.Visibility = Visibility.Collapsed;

                    Window win = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = _UserControl };
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    
                    win.ShowDialog();

                    idSaveCustomer = _UserControl.idSaveCustomer;
                }

                if (idSaveCustomer != 0)
                {
                    CustomerFrm.SearchCustomer();

                    CustomerFrm.CustomerCode = (from w in CustomerFrm.lstAllCustomer where w.Customer_ID == idSaveCustomer select w).FirstOrDefault<SharedDLL.fld_ControlClass.csCustomer>();
                    CustomerFrm.lblSEarchPersonDef.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + CustomerFrm.CustomerCode.Code;
                    cmbCustomer.SelectedIndex = 1;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns false when there is no settings row, when its boolean is null or when the lookup
        /// throws.
        /// </summary>
        private bool CheckOptionFastNewCustomer()
        {
            bool newCustomer = false;
            try
            {
                SettingsGeneral _SetGen = LoadOperation.GetSettingsGeneral();

                if( _SetGen !=null)
                newCustomer = _SetGen.SettingsGeneral_boolValue.GetValueOrDefault();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return newCustomer;
        }

        /// <summary>
        /// Restores the selection that opening the drop-down cleared. Index 0 stays at 0, and any
        /// other state goes to index 1 only when a customer with an ID above 0 is held.
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbCustomer.SelectedIndex == 0)
                {
                    cmbCustomer.SelectedIndex = 0;
                }
                else
                {
                    if (CustomerFrm.CustomerCode.ID > 0)
                        cmbCustomer.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Keyboard flow for the customer box. Tab with the list closed jumps to the first grid row
        /// at display index 2, and with it open focuses the name search. Space toggles the list
        /// unless search text has been typed while it is open. Enter opens the search when no
        /// customer is chosen, or starts entering rows when one is. Down with the list closed moves
        /// to the next control.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Tab)
                {
                    if (cmbCustomer.IsDropDownOpen == false)
                    {
                        Dispatcher.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            // Display index 2 is where row entry starts. GoToNextCell also uses it
                            // when moving to the next row.
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.Items[0], ((from s in grdFactor.Columns where s.DisplayIndex == 2 select s).FirstOrDefault<DataGridColumn>()));
                            grdFactor.Focus();
                            grdFactor.BeginEdit();

                        }
                        catch (Exception ex)
                        {
                            ClassExceptions.exeption(ex, "");
                        }

                    }));
                        e.Handled = true;
                    }
                    else
                    {
                        CustomerFrm.txtSearchCuName.Focus();
                        e.Handled = true;
                    }
                }
                if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen == true)
                    {
                        if (CustomerFrm.txtSearchCuName.Text == "")
                        {
                            (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Return)
                {

                    if (cmbCustomer.SelectedIndex == 0)
                    {

                        if (cmbCustomer.IsDropDownOpen == false)
                        {
                            cmbCustomer.IsDropDownOpen = true;
                            if (cmbCustomer.IsDropDownOpen == true)
                            {
                                CustomerFrm.txtSearchCuName.Focus();
                            }
                            e.Handled = true;
                        }
                        else
                        {
                            if (CustomerFrm.txtSearchCuName.Text == "")
                            {
                                cmbCustomer.IsDropDownOpen = !cmbCustomer.IsDropDownOpen;
                                e.Handled = true;
                            }

                        }
                    }

                    else if (CustomerFrm.CustomerCode == null || !(CustomerFrm.CustomerCode.Customer_ID > 0))
                    {
                        if (cmbCustomer.IsDropDownOpen == false)
                        {
                            cmbCustomer.IsDropDownOpen = true;
                            CustomerFrm.txtSearchCuName.Focus();
                            e.Handled = true;
                        }

                    }


                    else if (CustomerFrm.CustomerCode.Customer_ID > 0)
                    {
                        // A chosen customer fixes the combo at index 1 and puts row 0's display
                        // index 2 cell into edit immediately, not deferred.
                        cmbCustomer.SelectedIndex = 1;
                        grdFactor.SelectedIndex = 0;
                        grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.Items[0], ((from s in grdFactor.Columns where s.DisplayIndex == 2 select s).FirstOrDefault<DataGridColumn>()));
                        grdFactor.Focus();
                        grdFactor.BeginEdit();
                        e.Handled = true;
                    }

                }
                else if (e.Key == Key.Down)
                {
                    if (cmbCustomer.IsDropDownOpen == false)
                    {

                        GoToNextControl();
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
        /// Moves keyboard focus to the next element in tab order. Nothing happens when no UIElement
        /// has focus.
        /// </summary>
        private void GoToNextControl()
        {
            try
            {
                TraversalRequest focusNavigationDirection = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement voucherKindElement = Keyboard.FocusedElement as UIElement;
                if (voucherKindElement != null)
                {
                    voucherKindElement.MoveFocus(focusNavigationDirection);
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Moves keyboard focus to the previous element in tab order. Nothing happens when no
        /// UIElement has focus.
        /// </summary>
        private void GoToPreviousControl()
        {
            try
            {
                TraversalRequest focusNavigationDirection = new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement voucherKindElement = Keyboard.FocusedElement as UIElement;
                if (voucherKindElement != null)
                {
                    voucherKindElement.MoveFocus(focusNavigationDirection);
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// For the description text box, Enter stores the trimmed text in the temporary dictionary
        /// when it is not blank. Enter is left unhandled, so its normal behaviour still follows. Up
        /// and Down move focus, Page Down opens the dictionary and Page Up opens the static
        /// dictionary with key 7.
        /// </summary>
        private void txtNextPrev_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    if (txtDesc.Text.Trim() != "")
                        new SharedDLL.DocumentEngine.InsertOperation.csTempDictionary().InsertTempDictionary(txtDesc.Text.Trim());
                }
                else if (e.Key == Key.Up)
                {
                    GoToPreviousControl();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    GoToNextControl();
                    e.Handled = true;
                }
                else if (e.Key == Key.Next)
                {
                    new csShowDictionary().dictionary(sender as TextBox);
                    e.Handled = true;

                }
                else if (e.Key == Key.Prior)
                {
                    new csShowDictionary().dictionarystatic(7, sender as TextBox);
                    e.Handled = true;
                }
              
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Called before the shortcut saves. Moving focus off a text box makes a Text binding,
        /// which updates on lost focus by default, push the typed value before SaveEnterExit runs.
        /// </summary>
        private void changeFocuse()
        {
            try
            {
                TraversalRequest focusNavigationDirection = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement voucherKindElement = Keyboard.FocusedElement as UIElement;
                if (voucherKindElement != null)
                {
                    voucherKindElement.MoveFocus(focusNavigationDirection);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Grid keys are handled before the cell editor sees them. Enter and Left go to the next
        /// cell and Right to the previous one. Insert adds a row. Delete removes the row only when
        /// the current cell is not editing, so inside an editor it still deletes characters. Escape
        /// drops a trailing row with no product code when more than one row exists. Page Down and
        /// Page Up on the description column open the dictionaries.
        /// </summary>
        private void grdFactor_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                lstFactor = grdFactor.ItemsSource as List<ClassFactorDetail>;

                if (e.Key == Key.Return)
                {
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Left)
                {
                    GoToNextCell();

                    e.Handled = true;
                }
                else if (e.Key == Key.Right)
                {
                    GoToPreviousCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Insert)
                {
                    AddNewRow();
                }
                else
                    if (e.Key == Key.Delete && !((grdFactor.CurrentCell.Column?.GetCellContent(grdFactor.CurrentCell.Item)?.Parent as System.Windows.Controls.DataGridCell)?.IsEditing ?? false))
                {
                    DeleteRow();
                    e.Handled = true;
                }
                else
                    if (e.Key == Key.Escape && grdFactor.Items.Count > 1
                    && lstFactor[grdFactor.Items.Count - 1].FactorDetail_ProductCode == null)
                {

                    // Removes the blank trailing row, marks the row at the grid's last index
                    // visible and rebinds, so Escape takes back an unused AddNewRow.
                    try
                    {
                        lstFactor.Remove(lstFactor[grdFactor.Items.Count - 1]);

                        lstFactor[grdFactor.Items.Count - 1].visible = Visibility.Visible;
                        grdFactor.CancelEdit();
                        grdFactor.CommitEdit();
                        grdFactor.ItemsSource = null;
                        grdFactor.ItemsSource = lstFactor;
                        e.Handled = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        MessageBox.Show(ex + "");
                    }

                }
                else
                    if (e.Key == Key.Next && (DataGridColumn)grdFactor.CurrentCell.Column == colDesc)
                    {
                        // An empty cell sets IsPageUpOrDown, so the text picked from the
                        // dictionary is not stored again when the edit ends.
                        if ((grdFactor.CurrentCell.Column.GetCellContent(grdFactor.CurrentCell.Item) as TextBox).Text == "")
                            IsPageUpOrDown = true;
                        new csShowDictionary().dictionary(grdFactor.CurrentCell.Column.GetCellContent(grdFactor.CurrentCell.Item) as TextBox);
                        e.Handled = true;

                    }
                    else
                        if (e.Key == Key.Prior && (DataGridColumn)grdFactor.CurrentCell.Column == colDesc)
                        {
                            new csShowDictionary().dictionarystatic(7, grdFactor.CurrentCell.Column.GetCellContent(grdFactor.CurrentCell.Item) as TextBox);
                            e.Handled = true;
                        }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Needs a selection and at least two rows, so this path never empties the grid that
        /// AddNewRow indexes into. For example, with 3 rows and row 1 selected, rows 0 and 2
        /// remain, and the old row 2, now at index 1, is made visible.
        /// </summary>
        private void DeleteRow()
        {
            try
            {
                if (grdFactor.SelectedIndex > -1 && grdFactor.Items.Count > 1)
                {
                    grdFactor.CancelEdit();
                    // Works on the list the grid currently shows, which grdFactor_PreviewKeyDown
                    // keeps equal to lstFactor.
                    List<ClassFactorDetail> lstCar1 = grdFactor.ItemsSource as List<ClassFactorDetail>;
                    lstCar1.Remove(lstCar1[grdFactor.SelectedIndex]);
                    lstCar1[lstCar1.Count - 1].visible = Visibility.Visible;
                    grdFactor.CancelEdit();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = lstCar1;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// From the current cell, goes to the next editable column. A collapsed or read-only column
        /// becomes current and the method calls itself to step past it. Reaching the last display
        /// index on the last row returns to column 0 without editing. On any other row it moves
        /// down one row to display index 2. The add column adds a row instead. For example, at
        /// index 5 with 6 read-only, one recursion lands on 7 and opens it.
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                if (grdFactor.SelectedItem != null && grdFactor.CurrentCell != null)
                {
                    int cell = grdFactor.Columns.Count;
                    if (grdFactor.CurrentCell.Column == colAdd)
                    {
                        AddNewRow();
                    }
                    else if (grdFactor.CurrentCell.Column.DisplayIndex < cell - 1)
                    {
                        int Nextindex = grdFactor.CurrentCell.Column.DisplayIndex + 1;
                        DataGridColumn Clm = (from w in grdFactor.Columns where w.DisplayIndex == Nextindex select w).FirstOrDefault<DataGridColumn>();
                        if (Clm.Visibility == Visibility.Collapsed || Clm.IsReadOnly)
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, Clm);
                            GoToNextCell();
                        }
                        else
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, Clm);


                            grdFactor.Focus();
                            grdFactor.BeginEdit();
                        }

                    }
                    else
                    {
                        if (grdFactor.SelectedIndex == grdFactor.Items.Count - 1)
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, grdFactor.Columns[0]);
                            grdFactor.Focus();
                        }
                        else
                        {
                            grdFactor.SelectedIndex = grdFactor.SelectedIndex + 1;
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, ((from w in grdFactor.Columns where w.DisplayIndex == 2 select w).FirstOrDefault<DataGridColumn>()));
                            grdFactor.Focus();
                            grdFactor.BeginEdit();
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
        /// Steps to the previous editable column the same recursive way, but only while the display
        /// index is above 2. Columns 0 and 1 are never reached this way. A skipped column at index
        /// 2 is left current without editing.
        /// </summary>
        private void GoToPreviousCell()
        {
            try
            {
                if (grdFactor.SelectedItem != null && grdFactor.CurrentCell != null)
                {
                    int cell = grdFactor.Columns.Count;
                    if (grdFactor.CurrentCell.Column.DisplayIndex > 2)
                    {
                        int PreviousInex = grdFactor.CurrentCell.Column.DisplayIndex - 1;
                        DataGridColumn Clm = (from w in grdFactor.Columns where w.DisplayIndex == PreviousInex select w).FirstOrDefault<DataGridColumn>();
                        if (Clm.Visibility == Visibility.Collapsed || Clm.IsReadOnly)
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, Clm);
                            GoToPreviousCell();
                        }
                        else
                        {
                            grdFactor.CurrentCell = new DataGridCellInfo(grdFactor.SelectedItem, Clm);


                            grdFactor.Focus();
                            grdFactor.BeginEdit();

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
        /// Clears and refills the print layout buttons on each load, then wires every child button
        /// to Print_Click. Each button's Tag carries the layout name.
        /// </summary>
        private void splbtnPrint_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                //گزارش ورود و خروج كالا
                List<Report.fld_Report.csReportFilePrint> lstPrint = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (Report.fld_Report.csReportFilePrint cu in lstPrint)
                {
                    stpPrint.Children.Add(cu.pButton);
                }
                foreach (Button cu in stpPrint.Children)
                {
                    cu.Click += new RoutedEventHandler(Print_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves with mode 3 and the clicked layout's Tag as the file name.
        /// </summary>
        void Print_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveEnterExit(3, (sender as Button).Tag.ToString());
                
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// The main part of the split button prints with the first layout listed and does nothing
        /// when there is none. The print shortcut calls it with a null argument, which it does not
        /// use.
        /// </summary>
        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    string fileName = ((splbtnPrint.DropDownContent as StackPanel).Children[0] as Button).Tag.ToString();
                    SaveEnterExit(3, fileName);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints the stored document for the given id and does nothing when that id has no
        /// document. ReferID 34 to 37 each pick a title, and any other value leaves it empty. The
        /// detail rows are loaded for the same id and ReferID, printed with the layout file, and
        /// the print logged with code 20.
        /// </summary>
        void PrintEnterExit(string fileName, int idStorage)
        {
            try
            {
                AccountingDataContext.Factor Fc = LoadOperation.GetFactor(idStorage);
                if (Fc != null)
                {
                    string titr = "";
                    switch (ReferID)
                    {
                        case 34:
                            { titr = "ورود کالا به انبار"; } break;
                        case 35:
                            { titr = "خروج کالا از انبار"; } break;
                        case 36:
                            { titr = "برگشت از ورود کالا"; } break;
                        case 37:
                            { titr = "برگشت از خروج کالا"; } break;
                        
                    }

                    List<Report.fld_Report.csFactorDeatailPrint> _factorDetail =
                        new Report.fld_Report.csFactorDeatailPrint().FactorDeatailPrint(idStorage, ReferID, 0).ToList();
                    new Report.fld_Report.csPrintPrepare().PrintStorageEnterExitOperation(fileName, titr, Fc, _factorDetail);
                    new ClassSettings().SaveLog(20, Fc.Factor_ID, Fc.Factor_FactorNum,null);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Context-menu delete, with the same two-row minimum as the Delete key.
        /// </summary>
        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                DeleteRow();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the unit list as soon as it loads, so a unit can be picked without an extra click.
        /// </summary>
        private void cmbUnitProduct_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Recalculates the selected row after a unit is picked. Option 401's boolean and AvarezPer
        /// are passed to CalcForFactor. Without a selection nothing is recalculated.
        /// </summary>
        private void cmbUnitProduct_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                if (grdFactor.SelectedIndex > -1)
                {
                    int _selectIndex = grdFactor.SelectedIndex;
                    fdClass.CalcForFactor(
                         lstFactor[_selectIndex],
                         new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(401, null), Percent_Amount_Factor.AvarezPer, false);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Up and Down step the selection by one and stop at either end. For example, with 3 items
        /// at index 2, Down is ignored.
        /// </summary>
        private void cmbVisitorDetail_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Up && (sender as ComboBox).SelectedIndex > 0)
                {
                    (sender as ComboBox).SelectedIndex--;
                }
                else
                    if (e.Key == Key.Down && (sender as ComboBox).SelectedIndex < (sender as ComboBox).Items.Count - 1)
                    {
                        (sender as ComboBox).SelectedIndex++;

                    }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Shows the current save-print and close shortcuts as button captions.
        /// </summary>
        void shortcutKey()
        {
            try
            {
                txbSavePrint.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSavePrint;
                txbCancel.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Restores the column layout saved under 106 and adds the single blank row that AddNewRow
        /// and DeleteRow rely on. The date comes from the shared last operation date, or the
        /// current time when none is set, and the number box is filled from GetFactorNum.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new ClassSettings().LoadSettingsDataGrid(grdFactor.Columns.ToList<DataGridColumn>(), 106, false);

                // This local hides the field of the same name, so the field is not the row added
                // here.
                ClassFactorDetail fdClass = new ClassFactorDetail();
                lstFactor.Add(fdClass);
                grdFactor.ItemsSource = lstFactor;
                grdFactor.SelectedIndex = 0;
                dtpDate.Focus();

                ///کنترل نمایش تاریخ انتخاب شده قبلی

                if (SharedDLL.SharedClassStatic.OperationDatetime != null)
                    dtpDate.SelectedDateTime = SharedDLL.SharedClassStatic.OperationDatetime;
                else
                    dtpDate.SelectedDateTime = DateTime.Now;

                txtNunber.Text = GetFactorNum().ToString("#.##");

                shortcutKey();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// getKey sets the shared KeyOperation for the pressed key, and only the four cases below
        /// act on it. Save-next and save-close move focus first so pending text reaches its
        /// binding. Close goes straight to the main window's closeWin rather than through
        /// CloseEnterExit.
        /// </summary>
        private void UserControl_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.SavePrintEnterExit:   //print
                        {
                            splbtnPrint_Click(sender, null);
                            break;
                        }
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.SaveNextEnterExit:   //ذخیره و بعدی
                        {
                            changeFocuse();
                            SaveEnterExit(1, "");
                            break;
                        }
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.SaveExitEnterExit:   //ذخیره و خروج
                        {
                            changeFocuse();
                            SaveEnterExit(2, "");
                            break;
                        }
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.Close:   // خروج
                        {
                            Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                            break;
                        }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// When the unit cell's edit ends, the chosen unit's id is copied into
        /// FactorDetail_ProductUnit. When the description cell's edit ends, a non-empty text is
        /// added to the temporary dictionary, unless IsPageUpOrDown says it came from the
        /// dictionary. In that case the flag is only cleared.
        /// </summary>
        private void grdFactor_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                if (grdFactor.SelectedIndex > -1)
                {
                    int _selected = grdFactor.SelectedIndex;
                    if (e.Column == colUnit)
                    {
                        lstFactor[_selected].FactorDetail_ProductUnit = lstFactor[_selected].selectUnit.idUnit;
                    }
                    else if (e.Column == colDesc)
                    {
                        if (lstFactor[_selected].FactorDetail_Description != "")
                        {
                            if (IsPageUpOrDown == false)
                                new SharedDLL.DocumentEngine.InsertOperation.csTempDictionary().InsertTempDictionary(lstFactor[_selected].FactorDetail_Description);
                            else
                                IsPageUpOrDown = false;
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
        /// Saves the column layout under 106, the key UserControl_Loaded reads it back from.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new ClassSettings().SaveSettingsDataGrid(grdFactor.Columns.ToList<DataGridColumn>(), 106);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }



    }
}
