/*
 * Shows a grid of products with their order-point values per storage, or per storage group when
 * constructed with ForGroup true, and lets the user edit those values in place, print them and
 * save them. The constructor fills the storage and group filter combos and runs searchProduct once
 * before dataGridListProduct builds the columns, so that first search binds data to a grid with no
 * columns. Every order-point column carries a key in HeaderStringFormat: a name key for the min or
 * max column, a storage ID, or a negated group number. GetOrderPointColumn, searchProduct,
 * MyDataGrid_BeginningEdit and MarkModifyRow all rely on that key. Selecting, focusing or starting
 * to edit a cell with a covered key flags its row object, and btnSave_Click hands the whole bound
 * list to InsertOrderPointList, while keyboard handlers move the current cell and focus the text
 * box inside it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.DocumentEngine.InsertOperation;
using Report.SQLReport.Classess;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using DevExpress.Xpf.Printing;
using Microsoft.Win32;
using Stimulsoft.Base.Drawing;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_Product;
using Microsoft.Windows.Controls;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class ucListOrderPoint : UserControl
    {
        /// <summary>
        /// Supplies the storage list that decides which per-storage columns are built in non-group
        /// mode.
        /// </summary>
        GetProductProfit LoadOperation = new GetProductProfit();
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Created here rather than in markup; dataGridListProduct adds all of its columns and
        /// places it inside docSetProduct.
        /// </summary>
        DataGrid myDataGrid = new DataGrid();
        /// <summary>
        /// Row count of the last search result; the keyboard handlers use it as the upper bound
        /// when moving to a lower row.
        /// </summary>
        int count = 0;
        /// <summary>
        /// Number of grid columns once dataGridListProduct has run; searchProduct loops from 5 up
        /// to this value, so while it is still 0 those loops do nothing.
        /// </summary>
        int columncount = 0;
        /// <summary>
        /// Receives the names of the first three storages, or empty strings when fewer storages
        /// exist.
        /// </summary>
        csTitlePriceList TitleFeeSale = new csTitlePriceList();
        /// <summary>
        /// Chooses group mode: one max-order-point column plus one column per storage group,
        /// instead of a min-order-point column plus one column per storage.
        /// </summary>
        bool ForGroup = false;
        /// <summary>
        /// Passed as the first argument to GetPrintFile when the print buttons are built.
        /// </summary>
        int atf = 128;

        /// <summary>
        /// Order matters: the combos must be filled before searchProduct reads their selection, and
        /// searchProduct runs before dataGridListProduct, so the first load binds rows to a grid
        /// without columns and skips the visibility loops; the columns added afterwards display the
        /// rows that are already bound.
        /// </summary>
        public ucListOrderPoint(bool _ForGroup = false)
        {
            ForGroup = _ForGroup;
            InitializeComponent();
            LoadcmbStorage();
            LoadcmbGroup();
            // Starting the parent-product combo on its first entry makes the first search ignore
            // any product chosen in ucProduct.
            cmbParentProduct.SelectedIndex = 0;
            searchProduct();
            dataGridListProduct();
            // In group mode the storage filter and its label are hidden, and its selection is left
            // as loaded, so searchProduct applies neither a storage filter nor any column hiding.
            if (ForGroup)
            {
                cmbListStoreName.Visibility = Visibility.Collapsed;
                txbListStoreName.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Fills the product-group filter with a leading select entry tagged -1; searchProduct
        /// treats index 0 as no group filter and otherwise sends the chosen item's Tag as text.
        /// </summary>
        private void LoadcmbGroup()
        {
            try
            {
                List<ComboBoxItem> listload = new SharedDLL.LoadComboBoxes().LoadProductGroup();
                listload.Insert(0, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = -1
                });
                cmbGroupProduct.SelectedIndex = 0;
                cmbGroupProduct.ItemsSource = null;
                cmbGroupProduct.ItemsSource = listload;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Fills the storage filter: index 0 is the select entry, meaning no filter; index 1 is the
        /// default entry, whose Tag equals the min-order-point column key; the loaded storages
        /// follow. Because searchProduct matches the chosen Tag against column keys, picking the
        /// default entry leaves the min column as the only visible order-point column.
        /// </summary>
        private void LoadcmbStorage()
        {
            try
            {
                List<ComboBoxItem> listload = new SharedDLL.LoadComboBoxes().LoadStorageCombo();
                listload.Insert(0, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = -1
                });
                listload.Insert(1, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.default", "پیش فرض"),
                    Tag = "General.MinOrderPoint"
                });
                cmbListStoreName.SelectedIndex = 0;
                cmbListStoreName.ItemsSource = null;
                cmbListStoreName.ItemsSource = listload;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Reloads the rows from GetListOrderPoint using the product, group and storage filters,
        /// then sets which order-point columns are visible and rebinds the grid. It may run before
        /// the columns exist, as in the constructor, in which case only the data is bound.
        /// </summary>
        public void searchProduct()
        {
            try
            {
                // A chosen storage is sent as its Tag in square brackets, e.g. Tag "3" becomes
                // "[3]" and the default entry becomes "[General.MinOrderPoint]"; at index 0 or
                // below an empty string means no storage filter.
                string NameStorage = cmbListStoreName.SelectedIndex > 0
                    ? "[" + (cmbListStoreName.SelectedItem as ComboBoxItem).Tag.ToString() + "]"
                    : "";
                ClassFillMyForm ClassSQL = new ClassFillMyForm();

                // The product code is sent when a product is chosen in the search control and the
                // combo is on "selected product". Otherwise "0" is sent, which is used as the "no
                // filter" value for product and for group alike.
                var ListData = ClassSQL.GetListOrderPoint((ucProduct.SelectedProduct != null && ucProduct.SelectedProduct.Product_ID != 0 && cmbParentProduct?.SelectedIndex > 0) ? ucProduct.SelectedProduct.Product_Code.ToString() : "0", (cmbGroupProduct.SelectedIndex > 0 ? (cmbGroupProduct.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag.ToString() : "0"), NameStorage, ForGroup);

                // Columns 0 to 3 are fixed text columns and column 4 is the first order-point
                // column, which these loops never touch. With a storage chosen, every column from
                // 5 up is hidden and then the column whose key matches the Tag is shown again;
                // e.g. with eight columns and Tag "2", columns 5 to 7 are hidden and column "2"
                // reappears. If no key matches, FirstOrDefault returns null and the exception
                // lands in the catch block after the hiding has already happened.
                if (cmbListStoreName.SelectedIndex > 0)
                {
                    for (int i = 5; i < columncount; i++)
                    {
                        myDataGrid.Columns[i].Visibility = Visibility.Collapsed;
                    }
                    var columnselect = (cmbListStoreName.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag.ToString();
                    myDataGrid.Columns.Where(p => p.HeaderStringFormat == columnselect).FirstOrDefault().Visibility =
                        Visibility.Visible;
                }
                else
                {
                    // Without a storage filter every order-point column is shown again, which
                    // undoes any hiding left by an earlier filtered search.
                    for (int i = 5; i < columncount; i++)
                    {
                        myDataGrid.Columns[i].Visibility = Visibility.Visible;
                    }
                }

                // The old source is cleared and the selection reset before the new list is bound,
                // so no row from the previous result stays selected.
                myDataGrid.ItemsSource = null;
                myDataGrid.SelectedItem = null;
                myDataGrid.ItemsSource = ListData;
                myDataGrid.AlternatingRowBackground = System.Windows.Media.Brushes.LightGreen;
                // Saved for the keyboard handlers, which stop at the last row of this result.
                count = ListData.Count;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            searchProduct();
        }

        /// <summary>
        /// Builds the grid's columns once: four read-only text columns for code, serial, name and
        /// unit at positions 0 to 3, then the order-point template columns from position 4. Every
        /// column has reordering disabled, so each column's DisplayIndex stays equal to its
        /// position in Columns, which the keyboard handlers depend on.
        /// </summary>
        private void dataGridListProduct()
        {
            try
            {
                List<AccountingDataContext.Storage> listStorage = LoadOperation.GetListStorage();
                #region ساختن جدول

                myDataGrid.AutoGenerateColumns = false;
                myDataGrid.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                myDataGrid.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                myDataGrid.Margin = new Thickness(5, 5, 5, 5);

                myDataGrid.Columns.Add(new DataGridTextColumn()
                {
                    CanUserReorder = false,
                    Binding = new Binding("Product_Code"),
                    HeaderStringFormat = "General.ProductCode",
                    Header = "کد کالا",
                    IsReadOnly = true
                });

                myDataGrid.Columns.Add(new DataGridTextColumn()
                {
                    CanUserReorder = false,
                    Binding = new Binding("Product_PrimerySerial"),
                    HeaderStringFormat = "General.Serial",
                    Header = "سریال",
                    IsReadOnly = true,
                    MaxWidth = 200
                });

                myDataGrid.Columns.Add(new DataGridTextColumn()
                {
                    CanUserReorder = false,
                    Binding = new Binding("Product_Name"),
                    HeaderStringFormat = "General.ProductName",
                    Header = "نام کالا",
                    IsReadOnly = true,
                    MaxWidth = 500
                });

                myDataGrid.Columns.Add(new DataGridTextColumn()
                {
                    CanUserReorder = false,
                    Binding = new Binding("UnitDefault"),
                    HeaderStringFormat = "General.Unit",
                    MinWidth = 100,
                    Header = "واحد",
                    IsReadOnly = true,
                    MaxWidth = 150
                });

                // Non-group mode: the min-order-point column sits at position 4, followed by one
                // column per storage keyed by its Storage_ID, e.g. storage 3 gets key "3" and
                // binds OrderPoint3.
                if (!ForGroup)
                {
                    DataGridTemplateColumn PriceCalculate = GetOrderPointColumn("General.MinOrderPoint", "حداقل نقطه سفارش");
                    myDataGrid.Columns.Add(PriceCalculate);
                    foreach (var orderpoint in listStorage)
                    {
                        DataGridTemplateColumn PriceColumnVrorood = GetOrderPointColumn(orderpoint.Storage_ID.ToString(), orderpoint.Storage_Name);
                        myDataGrid.Columns.Add(PriceColumnVrorood);
                    }
                }
                else
                {
                    // Group mode: the max-order-point column takes position 4.
                    DataGridTemplateColumn MaxOrderPointColumn = GetOrderPointColumn("General.MaxOrderPoint", "حداکثر نقطه سفارش");
                    myDataGrid.Columns.Add(MaxOrderPointColumn);

                    var Storages = new RepositoryService().GetStorage();
                    // Each distinct positive Storage_GroupNumber yields one column, and storages
                    // with group 0 or below yield none; this storage list comes from
                    // RepositoryService rather than from listStorage.
                    var Groups = Storages.GroupBy(p => p.Storage_GroupNumber).Where(p => p.Key > 0).Select(p => p.Key);

                    foreach (var group in Groups)
                    {
                        // Negating the group number sends its key down the negative branch of
                        // GetOrderPointColumn and MarkModifyRow; e.g. group 2 gets key "-2" and
                        // binds OrderPointGroup2.
                        var OrderPointId = group * -1;
                        DataGridTemplateColumn PriceColumnVrorood = GetOrderPointColumn(OrderPointId.ToString(), "گروه انبار شماره " + group.ToString());
                        myDataGrid.Columns.Add(PriceColumnVrorood);
                    }
                }

                // Up to three storage names are copied, and a missing position becomes an empty
                // string.
                TitleFeeSale.TitleFeeSale1 = listStorage.Count > 0 ? listStorage[0].Storage_Name : "";
                TitleFeeSale.TitleFeeSale2 = listStorage.Count > 1 ? listStorage[1].Storage_Name : "";
                TitleFeeSale.TitleFeeSale3 = listStorage.Count > 2 ? listStorage[2].Storage_Name : "";
                // Recorded after every column exists, since searchProduct uses it as the end of
                // its visibility loops.
                columncount = myDataGrid.Columns.Count;
                

                #endregion

                myDataGrid.SelectedIndex = 0;
                // Handlers are attached here and this method runs once from the constructor; a
                // second call would add a second set of columns and a second copy of each handler.
                myDataGrid.PreviewKeyDown += myDataGrid_PreviewKeyDown;
                myDataGrid.SelectedCellsChanged += MyDataGrid_SelectedCellsChanged;
                myDataGrid.BeginningEdit += MyDataGrid_BeginningEdit;
                // The grid replaces whatever docSetProduct held before.
                docSetProduct.Children.Clear();
                docSetProduct.Children.Add(myDataGrid);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Makes an editable order-point column whose cell is a numeric text box named "asantext",
        /// bound two-way to a row field chosen from the key. The key must be one of the two name
        /// keys or an integer string, because any other value reaches int.Parse and throws.
        /// </summary>
        private DataGridTemplateColumn GetOrderPointColumn(string columnNumber, string header)
        {
            DataGridTemplateColumn orderPointColumn = new DataGridTemplateColumn();
            {
                orderPointColumn.CanUserReorder = false;
                orderPointColumn.HeaderStringFormat = columnNumber;
                orderPointColumn.Header = header;
                orderPointColumn.MaxWidth = 200;
            }
            // Key to field: "General.MinOrderPoint" maps to Product_MinOrderPoint,
            // "General.MaxOrderPoint" to Product_MaxOrderPoint, a positive number n to OrderPoint
            // n, and any other number to OrderPointGroup with the sign dropped; e.g. "5" binds
            // OrderPoint5 and "-2" binds OrderPointGroup2.
            var bindingorderpoint = columnNumber == "General.MinOrderPoint"
                ? new Binding("Product_MinOrderPoint")
                : columnNumber == "General.MaxOrderPoint"
                ? new Binding("Product_MaxOrderPoint")
                : int.Parse(columnNumber) > 0
                    ? new Binding("OrderPoint" + columnNumber)
                    : new Binding("OrderPointGroup" + ((-1) * int.Parse(columnNumber)).ToString());
            // PropertyChanged pushes each keystroke into the row object at once instead of waiting
            // for the box to lose focus.
            bindingorderpoint.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            bindingorderpoint.Mode = BindingMode.TwoWay;
            // The "#,##" format groups thousands with the current culture's separator, e.g.
            // 1234567 shows as 1,234,567, and a value of 0 shows as an empty box.
            bindingorderpoint.StringFormat = "#,##";
            FrameworkElementFactory stackpanel = new FrameworkElementFactory(typeof(AsanControls.AsanNumericTextBox));
            // Focusing the box runs MarkModifyRow, so entering a cell by mouse or through
            // FocusToInnerTextBox flags its row.
            stackpanel.AddHandler(AsanControls.AsanNumericTextBox.GotFocusEvent, new RoutedEventHandler(TExtGotFocus));
            stackpanel.SetBinding(TextBox.TextProperty, bindingorderpoint);

            DataTemplate orderpointtemplate = new DataTemplate();
            orderpointtemplate.VisualTree = stackpanel;
            // FocusToInnerTextBox looks the box up by this name inside the cell's template.
            stackpanel.Name = "asantext";
            orderPointColumn.CellTemplate = orderpointtemplate;
            return orderPointColumn;
        }

        private void TExtGotFocus(object sender, RoutedEventArgs e)
        {
            MarkModifyRow();
        }

        /// <summary>
        /// Flags the row when an edit starts: the min column sets IDOrderPointPrimary to 10, and a
        /// storage column keyed "1" to "20" sets the IDOrderPoint field of that number to the
        /// number itself, e.g. key "7" sets IDOrderPoint7 to 7; each sets modify. Storage keys
        /// above 20 and group keys leave the row as it is here, and the casts assume the grid's
        /// items are csProduct.
        /// </summary>
        private void MyDataGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                // Both a selected row and a current column are needed, since the column supplies
                // the key being tested.
                if (myDataGrid.SelectedItem != null && myDataGrid.CurrentCell.Column != null)
                {
                    if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "General.MinOrderPoint")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPointPrimary = 10;
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    // A separate if from the min check, but both cannot match at once because the
                    // min key is not numeric.
                    if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "1")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint1 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "2")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint2 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "3")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint3 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "4")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint4 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "5")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint5 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "6")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint6 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "7")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint7 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "8")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint8 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "9")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint9 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "10")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint10 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "11")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint11 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "12")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint12 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "13")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint13 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "14")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint14 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "15")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint15 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "16")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint16 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "17")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint17 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "18")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint18 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "19")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint19 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "20")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint20 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Selecting a cell is enough to flag its row, even if no value is changed afterwards.
        /// </summary>
        private void MyDataGrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            MarkModifyRow();
        }

        /// <summary>
        /// Applies the same mapping as MyDataGrid_BeginningEdit and also handles group keys "-1" to
        /// "-3", which set IDOrderPointGroup1 to IDOrderPointGroup3. It runs on cell selection and
        /// on text box focus, and it only ever sets modify to true and never clears it.
        /// </summary>
        private void MarkModifyRow()
        {
            try
            {
                if (myDataGrid.SelectedItem != null && myDataGrid.CurrentCell.Column != null)
                {
                    if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "General.MinOrderPoint")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPointPrimary = 10;
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    // The value stored is the key parsed back to a number, so each IDOrderPoint
                    // field equals its storage number and each group field holds the negative
                    // group number, e.g. key "-2" sets IDOrderPointGroup2 to -2.
                    if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "1")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint1 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "2")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint2 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "3")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint3 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "4")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint4 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "5")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint5 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "6")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint6 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "7")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint7 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "8")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint8 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "9")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint9 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "10")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint10 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "11")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint11 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "12")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint12 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "13")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint13 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "14")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint14 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "15")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint15 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "16")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint16 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "17")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint17 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "18")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint18 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "19")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint19 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "20")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPoint20 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "-1")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPointGroup1 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "-2")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPointGroup2 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                    else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "-3")
                    {
                        (myDataGrid.SelectedItem as csProduct).IDOrderPointGroup3 = int.Parse(myDataGrid.CurrentCell.Column.HeaderStringFormat);
                        (myDataGrid.SelectedItem as csProduct).modify = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Normalises the parent-product selection to 0 or 1: anything other than index 0,
        /// including the -1 left by DropDownOpened when nothing is picked, becomes index 1. So
        /// opening the list and closing it without a choice makes searchProduct filter by the
        /// product chosen in ucProduct.
        /// </summary>
        private void cmbParentProduct_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbParentProduct.SelectedIndex == 0)
                {
                    cmbParentProduct.SelectedIndex = 0;
                }
                else
                {
                    cmbParentProduct.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbParentProduct_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                // Clearing the selection here is what lets a drop-down closed without a pick end
                // up on index 1.
                cmbParentProduct.SelectedItem = null;
                // Sends the user straight to the search box of the product control.
                ucProduct.txtSearchAll.Focus();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Rebuilds the print drop-down whenever the button loads; the panel is cleared first so
        /// repeated Loaded events replace the report buttons rather than append to them.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<Report.fld_Report.csReportFilePrint> ListReport = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var R in ListReport)
                {
                    stpPrint.Children.Add(R.pButton);
                }
                // Each child is cast to Button and given the print handler, so every entry
                // GetPrintFile returns must supply a Button.
                foreach (var B in stpPrint.Children)
                {
                    (B as Button).Click += UcReportFeeSale_Click;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints the rows currently bound to the grid with the report named by the clicked
        /// button's Tag, passing the current filters as header text, then writes a print log entry.
        /// It reads only the sender, which lets splbtnPrint_Click_1 call it with null event args.
        /// </summary>
        private void UcReportFeeSale_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csProduct csProductForPrint = new csProduct();
                csProductForPrint.ProductGroup_Group =
                    cmbGroupProduct.SelectedIndex > 0
                    ? (cmbGroupProduct.SelectedItem as System.Windows.Controls.ComboBoxItem).Content.ToString()
                    : "";
                // With no product chosen, SelectedProduct?.Product_ID is null, which is not 0, so
                // when the combo is past index 0 the null-conditional name expression yields null
                // rather than an empty string.
                csProductForPrint.Product_ParentName = (ucProduct.SelectedProduct?.Product_ID != 0 && cmbParentProduct?.SelectedIndex > 0) ? ucProduct.SelectedProduct?.Product_Name.ToString() : "";
                csProductForPrint.ProductGroup_Group =
                    cmbListStoreName.SelectedIndex > 0
                        ? (cmbListStoreName.SelectedItem as System.Windows.Controls.ComboBoxItem).Content.ToString()
                        : "";
                // The button's Tag picks the report page; a button without a Tag throws here and
                // ends in the catch block before anything prints.
                string PrintPage = (sender as Button).Tag.ToString();
                string Tittle = "";
                // The report title comes from this control's own tooltip when one is set,
                // otherwise it stays empty.
                if (ToolTip != null)
                    Tittle = ToolTip.ToString();
                new Report.fld_Report.csPrintPrepare().SetOrderPointPrint(PrintPage,
                    SharedDLL.SharedClassStatic.USID, Tittle, myDataGrid.ItemsSource as List<csProduct>, csProductForPrint, ucProduct.SelectedProduct?.Product_Name ?? "", cmbGroupProduct.SelectedItem?.ToString() ?? "", cmbListStoreName.SelectedItem?.ToString() ?? "");

                // The log entry is written only after the print call returns without throwing.
                new SharedDLL.fld_ControlClass.onDemandClass.csForSetting().SaveLog((int)SharedDLL.Enums.LogEvents.PrintProductFeeSale, 0, null);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// A click on the main part of the split button prints with the first report in its
        /// drop-down; when the drop-down is empty nothing happens.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((((Microsoft.Windows.Controls.DropDownButton)(splbtnPrint)).DropDownContent as StackPanel).Children.Count > 0)
                {
                    object biButtons = (((Microsoft.Windows.Controls.DropDownButton)(splbtnPrint)).DropDownContent as StackPanel).Children[0] as System.Windows.Controls.Button;
                    UcReportFeeSale_Click(biButtons, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #region KeyDownForDataGridSelect

        /// <summary>
        /// Return and Left advance to the next column, wrapping to the next row, and are always
        /// marked handled; Down and Up move one row in the same column and begin editing. Up and
        /// Down are marked handled only when they move, so at the first or last row they fall
        /// through to the grid's own key handling.
        /// </summary>
        private void myDataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return || e.Key == Key.Left)
                {
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    int SelectRowIndex = myDataGrid.SelectedIndex;
                    // count bounds the move, so Down on the last row of the result is not handled
                    // here.
                    if (SelectRowIndex + 1 < count)
                    {
                        myDataGrid.SelectedIndex = SelectRowIndex + 1;
                        // The column's DisplayIndex is used as an index into Columns, which holds
                        // because no column can be reordered.
                        int Currentindex = myDataGrid.CurrentCell.Column.DisplayIndex;
                        myDataGrid.CurrentCell = new DataGridCellInfo(myDataGrid.SelectedItem,
                            myDataGrid.Columns[Currentindex]);
                        myDataGrid.Focus();
                        myDataGrid.BeginEdit();
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Up)
                {
                    int SelectRowIndex = myDataGrid.SelectedIndex;
                    // Row 0 is the top row; Up there is left to the grid.
                    if (SelectRowIndex > 0)
                    {
                        myDataGrid.SelectedIndex = SelectRowIndex - 1;
                        int Currentindex = myDataGrid.CurrentCell.Column.DisplayIndex;
                        myDataGrid.CurrentCell = new DataGridCellInfo(myDataGrid.SelectedItem,
                            myDataGrid.Columns[Currentindex]);
                        myDataGrid.Focus();
                        myDataGrid.BeginEdit();
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Moves the current cell to the next column in display order or, past the last column, to
        /// position 4 of the next row, then begins editing and focuses the cell's text box. It acts
        /// only while a row exists below the current one, so on the last row nothing moves, not
        /// even within that row. Example: with 8 columns and the cursor at display index 7,
        /// Nextindex is 8, which equals the count, so column 4 of the next row becomes current.
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                if (myDataGrid.SelectedItem != null && myDataGrid.CurrentCell != null)
                {
                    int ColumnCount = myDataGrid.Columns.Count;
                    int SelectRowIndex = myDataGrid.SelectedIndex;
                    if (SelectRowIndex + 1 < count)
                    {
                        int Nextindex = myDataGrid.CurrentCell.Column.DisplayIndex + 1;
                        var Column = myDataGrid.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault();
                        if (Nextindex == ColumnCount)
                        {
                            myDataGrid.SelectedIndex = SelectRowIndex + 1;
                            myDataGrid.SelectedItem = myDataGrid.Items[SelectRowIndex + 1];
                            // In group mode, when the wrap lands on row 1 and its max order point
                            // is empty, it is set to 0 before editing starts.
                            if (myDataGrid.SelectedIndex == 1 && ForGroup && !(myDataGrid.SelectedItem as csProduct).Product_MaxOrderPoint.HasValue)
                            {
                                (myDataGrid.SelectedItem as csProduct).Product_MaxOrderPoint = 0;
                            }
                            // Position 4 is the first order-point column, so the wrap skips the
                            // read-only text columns.
                            var cellInfo = new DataGridCellInfo(myDataGrid.SelectedItem, myDataGrid.Columns[4]);
                            myDataGrid.CurrentCell = cellInfo;
                            myDataGrid.Focus();
                            myDataGrid.BeginEdit();
                            // Focusing the text box fires its GotFocus handler, which flags the
                            // newly entered row.
                            FocusToInnerTextBox();
                        }
                        else
                        {
                            myDataGrid.CurrentCell = new DataGridCellInfo(myDataGrid.SelectedItem, Column);
                            myDataGrid.Focus();
                            myDataGrid.BeginEdit();
                            FocusToInnerTextBox();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Focuses the editor of the current cell by walking from the item's row container to the
        /// cells presenter inside it, then to the cell, then to the element named "asantext" in
        /// that cell's template. A cell that has no container, or whose content is not a
        /// ContentPresenter, is skipped without focusing anything.
        /// </summary>
        private void FocusToInnerTextBox()
        {
            DataGridRow row = myDataGrid.ItemContainerGenerator.ContainerFromItem(myDataGrid.CurrentCell.Item) as DataGridRow;
            DataGridCellsPresenter cellp = GetVisualChild<DataGridCellsPresenter>(row);

            // The cells presenter is asked for the container at the current column's position.
            DataGridCell cell = (DataGridCell)cellp.ItemContainerGenerator.ContainerFromIndex(myDataGrid.Columns.IndexOf(myDataGrid.CurrentCell.Column));
            if (cell != null)
            {
                ContentPresenter cp = cell.Content as ContentPresenter;
                if (cp != null)
                {
                    object obj = cp.ContentTemplate.FindName("asantext", cp);
                    (obj as TextBox).Focus();
                }
            }
        }

        /// <summary>
        /// Depth-first search of the visual tree: each child is tested before its own descendants
        /// and before later siblings, and the first match in that order is returned, or null when
        /// none exists.
        /// </summary>
        public static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            T child = default(T);
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);

            for (int i = 0; i < numVisuals; i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;

                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }

        #endregion

        /// <summary>
        /// Sends the whole bound list, flagged and unflagged rows alike, to InsertOrderPointList
        /// and shows a confirmation only when it returns true; a false result shows no message.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var ListProducts = myDataGrid.ItemsSource as List<csProduct>;
                var result = new InsertEditDeleteProductPrice().InsertOrderPointList(ListProducts);
                if (result)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.DoYouWantTo", "ذخیره با موفقیت انجام شد"),
                        Lang.ChangLanguage("Header.Information", "پیام"),
                        MessageBoxButton.OK,
                        MessageBoxImage.Asterisk);

                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
