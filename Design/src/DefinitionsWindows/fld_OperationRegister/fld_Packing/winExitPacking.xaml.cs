/*
 * Edits the packing rows (count and metrazh pairs) of one invoice detail and shows beside them a
 * stock grid equal to available stock minus what the edit grid holds, grouped by metrazh. The
 * constructors bind the detail's packing list to grdSale and take a snapshot of it, and
 * Window_Loaded loads the stock and computes the first balance. Adding a row, double-clicking
 * stock, deleting a row and changing the store all end in CalcStock, so the stock grid tracks
 * every edit. In edit mode the snapshot is added back to stock, so amounts already on this detail
 * count as available.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Packing
{
    /// <summary>
    /// Interaction logic for winExitPacking.xaml
    /// </summary>
    public partial class winExitPacking : Window
    {
        int ProductID;
        private SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail FactorDetail;
        public List<SharedDLL.fld_ControlClass.fld_Packing.csPacking> PackingList;
        /// <summary>
        /// Stock rows from the last FillStockList; CalcStock works on copies, so this list keeps
        /// the unreduced amounts between recalculations.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_Packing.csPacking> StockList = new List<SharedDLL.fld_ControlClass.fld_Packing.csPacking>();
        private bool isEditMode = false;
        /// <summary>
        /// Snapshot of the rows present when the form opened, used only to return them to stock in
        /// edit mode.
        /// </summary>
        private List<SharedDLL.fld_ControlClass.fld_Packing.csPacking> OriginalPackingList = new List<SharedDLL.fld_ControlClass.fld_Packing.csPacking>();
        private string HeaderUnit1;
        private string HeaderUnit2;
        /// <summary>
        /// When the detail's list is non-empty, grdSale edits its row objects directly, because
        /// PackingList holds the same list reference; otherwise a fresh list is used and callers
        /// read it through PackingList.
        /// </summary>
        public winExitPacking(int _ProductID, SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail detail, bool _isEditMode, string _headerUnit1, string _headerUnit2)
        {
            HeaderUnit1 = _headerUnit1;
            HeaderUnit2 = _headerUnit2;
            ProductID = _ProductID;
            // InitializeComponent must run before LoadForm, which sets column headers and item
            // sources on the generated controls.
            InitializeComponent();
            FactorDetail = detail;
            PackingList = detail.FactorDetail_PackingList;
            isEditMode = _isEditMode;
            LoadForm();
        }

        /// <summary>
        /// Same setup as the other constructor, but it then collapses GroupBoxMojodi; isReport is
        /// not read.
        /// </summary>
        public winExitPacking(int _ProductID, SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail detail, string _headerUnit1, string _headerUnit2, bool _isEditMode,bool isReport)
        {
            HeaderUnit1 = _headerUnit1;
            HeaderUnit2 = _headerUnit2;
            ProductID = _ProductID;
            InitializeComponent();
            FactorDetail = detail;
            PackingList = detail.FactorDetail_PackingList;
            isEditMode = _isEditMode;
            LoadForm();
            this.GroupBoxMojodi.Visibility = Visibility.Collapsed;
        }

        private void LoadForm()
        {
            // A null or empty unit name keeps the header defined in the XAML.
            if (HeaderUnit1!="" && HeaderUnit1!=null)
            {
                ColCount.Header = HeaderUnit1;
                colStockCount.Header = HeaderUnit1;
            }

            if (HeaderUnit2 != "" && HeaderUnit2 != null)
            {
                ColMetrazh.Header = HeaderUnit2;
                ColMetrazhKol.Header = "جمع " + HeaderUnit2;
                colStockMetrazh.Header = HeaderUnit2;
                colStockMetrazhKol.Header = "جمع " + HeaderUnit2;
            }

            // A null or empty list is replaced by one row numbered 1, so the grid always has a row
            // to type into.
            if (PackingList == null || !PackingList.Any())
            {
                PackingList = new List<SharedDLL.fld_ControlClass.fld_Packing.csPacking>();
                PackingList.Add(new SharedDLL.fld_ControlClass.fld_Packing.csPacking() { Row = 1 });
            }
            grdSale.ItemsSource = PackingList;
            // Copies only Count, Metrazh and ProductID into new objects, so later grid edits leave
            // the snapshot unchanged.
            OriginalPackingList = PackingList.Select(p => new SharedDLL.fld_ControlClass.fld_Packing.csPacking() { Count = p.Count, Metrazh = p.Metrazh, ProductID = p.ProductID }).ToList();


            grdSale.Focus();


            SharedDLL.LoadComboBoxes l = new LoadComboBoxes();
            // The first combo entry has a null Tag, which cmbStore_SelectionChanged turns into a
            // null store id.
            var ss = new System.Collections.Generic.List<ComboBoxItem> {new System.Windows.Controls.ComboBoxItem() {Tag = null, Content = "همه انبار ها"}};
            ss .AddRange(l.LoadStoreCombo_Allowed());
            cmbStore.ItemsSource = ss;
            cmbStore.SelectedIndex = 0;
            
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            FillStockList(null);
            CalcStock();
        }

        private void ColCount_Validate(object sender, DevExpress.Xpf.Grid.GridCellValidationEventArgs e)
        {
            float tedad = 0;
            // A null value becomes 0, and text that does not parse also leaves tedad at 0, so both
            // fail the check below.
            float.TryParse((e.Value ?? 0).ToString(),out tedad)   ;

            e.IsValid = tedad>0;
            if (!e.IsValid)
            {
                e.ErrorContent = "تعداد باید بزگتر از صفر باشد";
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
            }

        }

        /// <summary>
        /// Same rule as ColCount_Validate, applied to the metrazh column.
        /// </summary>
        private void GridColumn_Validate(object sender, DevExpress.Xpf.Grid.GridCellValidationEventArgs e)
        {
            float tedad = 0;
            float.TryParse((e.Value ?? 0).ToString(), out tedad);

            e.IsValid = tedad > 0;
            if (!e.IsValid)
            {
                e.ErrorContent = "متراژ باید بزگتر از صفر باشد";
                e.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
            }
        }

        private void grdPacking_PreviewKeyDown(object sender, KeyEventArgs e)
        {
                
            if (e.Key==Key.Return)
            {
                // Enter in the second-to-last visible column moves focus one row down and tries to
                // add a row; in any other column it just moves to the next cell.
                if ((grdSale.View as DevExpress.Xpf.Grid.TableView).DataControl.CurrentColumn.VisibleIndex == (grdSale.View as DevExpress.Xpf.Grid.TableView).VisibleColumns.Count - 2)
                {
                    (grdSale.View as DevExpress.Xpf.Grid.TableView).FocusedRowHandle += 1;
                    AddNewRow();
                }
                else
                {
                    (grdSale.View as DevExpress.Xpf.Grid.TableView).MoveNextCell();
                  
                }


            }
        }

        private void AddNewRow()
        {
            var myList = grdSale.ItemsSource as List<SharedDLL.fld_ControlClass.fld_Packing.csPacking>;
            // A row is added only when every existing row has a positive Count and Metrazh, so at
            // most one unfinished row exists.
            if (!myList.Any(p => ((p.Count <= 0) || (p.Metrazh <= 0))))
            {
                var newPack = new SharedDLL.fld_ControlClass.fld_Packing.csPacking()
                {
                    Row = myList.Any() ? myList.Max(p => p.Row) + 1 : 1
                };

                myList.Add(newPack);

                // Clearing and resetting ItemsSource forces the grid to show the appended item,
                // since a plain List raises no change notice.
                grdSale.ItemsSource = null;
                grdSale.ItemsSource = myList;


                (grdSale.View as DevExpress.Xpf.Grid.TableView).DataControl.CurrentColumn = ColCount;

                grdSale.SelectedItem = newPack;

                CalcStock();
            } 
        }

        private void grdStock_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var selected = grdStock.SelectedItem as SharedDLL.fld_ControlClass.fld_Packing.csPacking;
            if (selected == null)
                return;
            // Stock rows with Metrazh zero or below are ignored.
            if (selected.Metrazh>0)
            {
                var list = grdSale.ItemsSource as List<SharedDLL.fld_ControlClass.fld_Packing.csPacking> ;
                if (list.Any(p=>p.Metrazh==selected.Metrazh))
                {
                    // Double-clicking stock with metrazh 2.5 raises the first grid row of metrazh
                    // 2.5 by one, or appends a 2.5 row with Count 1 when none exists.
                    list.First(p => p.Metrazh == selected.Metrazh).Count++;
                }
                else
                {
                    list.Add(new SharedDLL.fld_ControlClass.fld_Packing.csPacking()
                    {
                        Count = 1,
                        Metrazh = selected.Metrazh,
                        Row = list.Count + 1
                    });

                }

                CalcStock();

                grdSale.RefreshData();
                grdStock.RefreshData();

            }
        }

        /// <summary>
        /// Rebuilds the stock grid from StockList minus the grid totals per metrazh.
        /// </summary>
        public void CalcStock()
        {

            var mylist = new List<SharedDLL.fld_ControlClass.fld_Packing.csPacking>();

            // Sums grid counts per metrazh, so rows 2.5×3 and 2.5×4 give one group 2.5×7.
            var sListGroup = (grdSale.ItemsSource as List<SharedDLL.fld_ControlClass.fld_Packing.csPacking>).GroupBy(p => p.Metrazh).Select(p=>
                new SharedDLL.fld_ControlClass.fld_Packing.csPacking()
                {
                    Count = p.Sum(q=>q.Count),
                    Metrazh = p.Key
                });


            ///copy clone
            foreach (var v in StockList)
            {
                // Clones each stock row so the subtraction below never alters StockList.
                mylist.Add(new SharedDLL.fld_ControlClass.fld_Packing.csPacking()
                {
                    Count = v.Count,
                    Metrazh = v.Metrazh,
                    ProductID = v.ProductID
                });
            }
            ///calc sum
            foreach (var item in sListGroup)
            {
                // With stock 2.5×10 and group 2.5×7, the stock row becomes 2.5×3; a group of
                // metrazh 4 with no stock row becomes 4×-2.
                var v = mylist.FirstOrDefault(p => p.Metrazh == item.Metrazh);
                if (v != null)
                    v.Count -= item.Count;
                else
                {
                    mylist.Add(new SharedDLL.fld_ControlClass.fld_Packing.csPacking()
                    {
                        Count = -1 * item.Count,
                        Metrazh = item.Metrazh

                    });
                }
            }
            var cnt = 1;
            // Drops rows whose metrazh is 0 or whose balance came out 0, then numbers the rest 1,
            // 2, 3 in order.
            IEnumerable<SharedDLL.fld_ControlClass.fld_Packing.csPacking> sList = mylist.Where(p => p.Metrazh != 0 && p.Count != 0).ToList().Select(q => new SharedDLL.fld_ControlClass.fld_Packing.csPacking()
            {
                Count = q.Count,
                Metrazh = q.Metrazh,
                Row = cnt++,
                ProductID = q.ProductID,
                ProductName = q.ProductName,
                StorageName = q.StorageName,
                StoreId = q.StoreId,
                ProductShortName = q.ProductShortName
            });
            grdStock.ItemsSource = sList.ToList();
            grdStock.RefreshData();
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            (grdSale.ItemsSource as List<SharedDLL.fld_ControlClass.fld_Packing.csPacking>).Remove(grdSale.SelectedItem as SharedDLL.fld_ControlClass.fld_Packing.csPacking);
            grdSale.RefreshData();

            CalcStock();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Closes without any extra step; edits already live in the bound list.
                this.Close();
            }
        }

        private void cmbStore_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The Tag holds the store id; the null-Tag entry passes null to RefreshStockList.
            var sid_ = (cmbStore.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag;
            int? sid = null;
            if (sid_ != null)
            {
                sid = int.Parse(sid_.ToString());
            }

            RefreshStockList(sid);

        }

        void RefreshStockList(int? sid)
        {
            FillStockList(sid);

            // Rebinding here is followed by CalcStock, which replaces the stock grid's source with
            // the net balance.
            grdStock.ItemsSource = null;
            grdStock.ItemsSource = StockList;

            CalcStock();
        }

        private void FillStockList(int? sid)
        {
            
            // Replaces StockList with a fresh query for this product and the given store id.
            StockList = new SharedDLL.fld_ControlClass.fld_Packing.csPacking().GetPackingList_Mojodi( this.ProductID,sid);
            if (isEditMode)
            {
                // In edit mode the opening snapshot is appended, so quantities already on this
                // detail are counted as available before the grid subtracts them again.
                StockList.AddRange(OriginalPackingList.Select(p => new SharedDLL.fld_ControlClass.fld_Packing.csPacking() { Count = p.Count, Metrazh = p.Metrazh, ProductID = p.ProductID }));
            }
        }


    }
}
