/*
 * Builds a price-list editor for products: six read-only product columns, a default sale price
 * column and one editable price column for each price list returned by GetFeeSale, all created in
 * code and placed in docSetProduct. The constructor fills the filter combos, builds the columns,
 * then runs searchProduct. That method loads rows for the chosen group, product and price list,
 * and hides every price column but the chosen one. Focus, edit and selection events call
 * MarkModifyRow, which flags the current row and the price slot being touched, and btnSave_Click
 * then passes the whole list to InsertPriceList. Keyboard handlers move through cells and rows,
 * and the print buttons send the loaded rows, the first three list titles and the filter captions
 * to a report.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Report.SQLReport.Classess;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Product;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;
using Report.fld_Report;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.AsanMessageBox;
namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for ucListSetFeeSale.xaml
    /// </summary>
    public partial class ucListSetFeeSale : UserControl
    {
            /// <summary>
            /// Source of the price-list definitions; each entry later becomes one price column,
            /// keyed by its ID.
            /// </summary>
            GetProductProfit LoadOperation = new GetProductProfit();
            csLanguageManage Lang = new csLanguageManage();
            System.Windows.Controls.DataGrid myDataGrid = new System.Windows.Controls.DataGrid();
            /// <summary>
            /// Number of rows loaded by the last searchProduct call; the Down, Enter and Left
            /// handlers only move on while SelectedIndex is below it.
            /// </summary>
            int count = 0;
            /// <summary>
            /// Total number of grid columns, fixed ones included, set once the columns are built;
            /// searchProduct uses it as the end of its show and hide loops.
            /// </summary>
            int columncount = 0;
            /// <summary>
            /// Holds the titles of the first three price lists for the printed report.
            /// </summary>
            csTitlePriceList TitleFeeSale = new csTitlePriceList();
            int atf = 125; // تنظیم چاپ لیست قیمت ها
            /// <summary>
            /// The order matters: the combos must be filled before searchProduct reads their
            /// selection, and dataGridListProduct must set columncount before searchProduct loops
            /// over the columns.
            /// </summary>
            public ucListSetFeeSale()
            {
                InitializeComponent();
                LoadcmbGroup();
                LoadcmbFeeSale();
                dataGridListProduct();
                searchProduct();
                cmbParentProduct.SelectedIndex = 0;
                myDataGrid.RowStyle = (System.Windows.Style)Resources["HighlightRow"];
                myDataGrid.Focus();
            }

            private void dataGridListProduct()
            {
                try
                {
                    // Each item here yields one price column after the default one, so the final
                    // column count depends on how many lists this returns.
                    var lt = LoadOperation.GetFeeSale();
                    // Turned off so that only the columns added below appear, rather than one
                    // column per property of the row objects.
                    myDataGrid.AutoGenerateColumns = false;
                    myDataGrid.Margin = new System.Windows.Thickness(5, 5, 5, 5);

                    // Columns 0 to 5 are fixed read-only product fields, and code elsewhere relies
                    // on their positions: searchProduct treats index 6 as the first price column,
                    // and GoToNextCell wraps to index 5.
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
                        Binding = new Binding("Product_ShortName"),
                        HeaderStringFormat = "General.ProductShortName",
                        Header = "نام مختصر",
                        IsReadOnly = true
                    });
                    // The #,## format adds thousands separators and leaves a zero remainder blank,
                    // because a custom format made only of # digits prints nothing for zero.
                    myDataGrid.Columns.Add(new DataGridTextColumn()
                    {
                        CanUserReorder = false,
                        Binding = new Binding("StoreCount") { StringFormat = "#,##" },
                        HeaderStringFormat = "General.Remain",
                        Width = 120,
                        Header = "مانده",
                        IsReadOnly = true,
                        MaxWidth = 150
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
                    // This local counter only counts the list columns added in the loop below; the
                    // field with the same name is set separately at the end of the method.
                    int columncount = 1;

                    // The default price sits at index 6, the first column after the six fixed
                    // ones.
                    var FirstPrice = GetFeeColumn("General.DefaultFeeSale", "قیمت پیش فرض");
                    myDataGrid.Columns.Add(FirstPrice);

                    foreach (var item in lt)
                    {
                        // The list ID becomes the column key: it goes into HeaderStringFormat and
                        // also picks the bound property. For example, ID 3 binds FeeSale3 and is
                        // matched as "3" in MarkModifyRow.
                        var column = GetFeeColumn(item.ID.ToString(), item.TitlePriceList_Title);
                        myDataGrid.Columns.Add(column);
                        columncount++;
                    }

                    //اضافه کردن عنوان فروش ها
                    TitleFeeSale.TitleFeeSale1 = lt.Count > 0 ? lt[0].TitlePriceList_Title : "";
                    // Lists that are missing leave empty titles; with only two lists,
                    // TitleFeeSale3 becomes an empty string.
                    TitleFeeSale.TitleFeeSale2 = lt.Count > 1 ? lt[1].TitlePriceList_Title : "";
                    TitleFeeSale.TitleFeeSale3 = lt.Count > 2 ? lt[2].TitlePriceList_Title : "";

                    // With four price lists this is 6 + 1 + 4 = 11.
                    this.columncount = myDataGrid.Columns.Count;
                    myDataGrid.SelectedIndex = 0;
                    // The grid is built only from the constructor, so these handlers are attached
                    // once.
                    myDataGrid.PreviewKeyDown += myDataGrid_PreviewKeyDown;
                    myDataGrid.SelectedCellsChanged += MyDataGrid_SelectedCellsChanged;
                    myDataGrid.BeginningEdit += MyDataGrid_BeginningEdit;
                    // Clearing the dock first leaves the grid as its only child.
                    docSetProduct.Children.Clear();
                    docSetProduct.Children.Add(myDataGrid);
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");

                }
            }

            /// <summary>
            /// Builds an editable price column whose cell is an AsanNumericTextBox.
            /// HeaderStringFormat carries the column key, which MarkModifyRow reads to learn which
            /// price slot the current cell belongs to.
            /// </summary>
            private DataGridTemplateColumn GetFeeColumn(string columnNumber, string header)
            {
                var DataGridTemplateColumnValue = new DataGridTemplateColumn();
                DataGridTemplateColumnValue.CanUserReorder = false;
                DataGridTemplateColumnValue.HeaderStringFormat = columnNumber;
                DataGridTemplateColumnValue.Header = header;
                DataGridTemplateColumnValue.MaxWidth = 200;
                Binding binding;
                // The default column binds Product_PrimeryFiSale. Every other column binds FeeSale
                // followed by the list ID, so the row type needs a matching property for each ID.
                if (columnNumber == "General.DefaultFeeSale")
                    binding = new Binding("Product_PrimeryFiSale");
                else
                    binding = new Binding("FeeSale" + columnNumber);

                // Two-way binding with PropertyChanged writes each keystroke back to the product
                // object, so the list handed to the save already holds the edited prices even if
                // the user never leaves the cell.
                binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                binding.Mode = BindingMode.TwoWay;
                // #,0.### groups thousands and keeps up to three decimals; for example, 1234.5
                // shows as 1,234.5 and zero shows as 0.
                binding.StringFormat = "#,0.###";
                var Asantxtfactory = new FrameworkElementFactory(typeof(AsanControls.AsanNumericTextBox));
                Asantxtfactory.SetBinding(TextBox.TextProperty, binding);
                DataTemplate MydataTemplate = new DataTemplate();
                // Giving focus to the text box also marks the row, so a price typed after clicking
                // into the box is flagged for saving.
                Asantxtfactory.AddHandler(UIElement.GotFocusEvent, new RoutedEventHandler(TExtGotFocus));

                MydataTemplate.VisualTree = Asantxtfactory;
                // This name lets FocusToInnerTextBox find the text box inside a generated cell.
                Asantxtfactory.Name = "asantext";
                DataGridTemplateColumnValue.CellTemplate = MydataTemplate;
                return DataGridTemplateColumnValue;
            }

            private void TExtGotFocus(object sender, RoutedEventArgs e)
            {
                MarkModifyRow();

            }

            private void MyDataGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
            {
                MarkModifyRow();
            }


            private void MyDataGrid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
            {
                MarkModifyRow();
            }

            /// <summary>
            /// Flags the selected product for saving and records which price slot changed, chosen
            /// by the key of the current column. The default column sets IDFeeSalePrimary to 10. A
            /// list column with key N from 1 to 10 sets IDFeeSaleN to N; for example, key "4" sets
            /// IDFeeSale4 = 4. Any other key, including the fixed product columns, leaves the row
            /// untouched.
            /// </summary>
            private void MarkModifyRow()
                {
                    try
                    {
                        // Without a selected row and a current column there is nothing to mark.
                        if (myDataGrid.SelectedItem != null && myDataGrid.CurrentCell.Column != null)
                        {
                            // This check stands apart from the chain below; the two sets of keys
                            // never overlap, so at most one branch runs.
                            if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "General.DefaultFeeSale")
                            {
                                (myDataGrid.SelectedItem as csProduct).IDFeeSalePrimary = 10;
                                (myDataGrid.SelectedItem as csProduct).modify = true;

                            }
                            if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "1")// اطلاعات قیمت اول و قیمت اول اصلی
                            {
                                (myDataGrid.SelectedItem as csProduct).IDFeeSale1 = 1;
                            (myDataGrid.SelectedItem as csProduct).modify = true;

                        }
                        else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "2")// اطلاعات قیمت دوم
                        {
                            (myDataGrid.SelectedItem as csProduct).IDFeeSale2 = 2;
                            (myDataGrid.SelectedItem as csProduct).modify = true;

                        }
                        else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "3")// اطلاعات قیمت سوم
                        {
                            (myDataGrid.SelectedItem as csProduct).IDFeeSale3 = 3;
                            (myDataGrid.SelectedItem as csProduct).modify = true;

                        }
                        else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "4")// اطلاعات قیمت چهارم
                        {
                            (myDataGrid.SelectedItem as csProduct).IDFeeSale4 = 4;
                            (myDataGrid.SelectedItem as csProduct).modify = true;

                        }
                        else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "5")// اطلاعات قیمت پنجم
                        {
                            (myDataGrid.SelectedItem as csProduct).IDFeeSale5 = 5;
                            (myDataGrid.SelectedItem as csProduct).modify = true;

                        }
                        else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "6")// اطلاعات قیمت ششم
                        {
                            (myDataGrid.SelectedItem as csProduct).IDFeeSale6 = 6;
                            (myDataGrid.SelectedItem as csProduct).modify = true;

                        }
                        else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "7")// اطلاعات قیمت هفتم
                        {
                            (myDataGrid.SelectedItem as csProduct).IDFeeSale7 = 7;
                            (myDataGrid.SelectedItem as csProduct).modify = true;

                        }
                        else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "8")// اطلاعات قیمت هشتم
                        {
                            (myDataGrid.SelectedItem as csProduct).IDFeeSale8 = 8;
                            (myDataGrid.SelectedItem as csProduct).modify = true;

                        }
                        else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "9")// اطلاعات قیمت نهم
                        {
                            (myDataGrid.SelectedItem as csProduct).IDFeeSale9 = 9;
                            (myDataGrid.SelectedItem as csProduct).modify = true;

                        }
                        else if (myDataGrid.CurrentCell.Column.HeaderStringFormat == "10")// اطلاعات قیمت دهم
                        {
                            (myDataGrid.SelectedItem as csProduct).IDFeeSale10 = 10;
                            (myDataGrid.SelectedItem as csProduct).modify = true;

                        }
                    }
                    }
                    catch (Exception ex)
                    {

                        ClassExceptions.exeption(ex, "");

                    }
                }
                /// <summary>
                /// Moving onto a price cell flags that row even if nothing in it is edited.
                /// </summary>
                private void MyDataGrid_SelectedCellsChanged(object sender, System.Windows.Controls.SelectedCellsChangedEventArgs e)
                {
                    MarkModifyRow();
                }
            private void MyDataGrid_CurrentCellChanged(object sender, System.EventArgs e)
            {
                MarkModifyRow();
            }
            /// <summary>
            /// Fills the group filter with a leading placeholder whose Tag is -1; searchProduct and
            /// the print header treat index 0 as no group filter.
            /// </summary>
            private void LoadcmbGroup()
            {
                try
                {
                    List<System.Windows.Controls.ComboBoxItem> cmb = new LoadComboBoxes().LoadProductGroup();
                    cmb.Insert(0, new System.Windows.Controls.ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });
                    cmbGroupProduct.SelectedIndex = 0;
                    cmbGroupProduct.ItemsSource = null;
                    cmbGroupProduct.ItemsSource = cmb;
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");

                }
            }
            /// <summary>
            /// Builds the price-list filter: index 0 means show all price columns, index 1 is the
            /// default price, and the loaded lists follow.
            /// </summary>
            private void LoadcmbFeeSale()
            {
                try
                {
                    List<System.Windows.Controls.ComboBoxItem> cmb = new LoadComboBoxes().LoadFeeSale();
                    cmb.Insert(0, new System.Windows.Controls.ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });
                    // Index 1 is "default price" with Tag 0. In searchProduct, Tag 0 plus 6 gives
                    // column index 6.
                    cmb.Insert(1, new System.Windows.Controls.ComboBoxItem() { Content = Lang.ChangLanguage("General.DefaultPrice", "قیمت پیش فرض"), Tag = 0 });
                    cmbListPriceProduct.SelectedIndex = 0;
                    cmbListPriceProduct.ItemsSource = null;
                    cmbListPriceProduct.ItemsSource = cmb;
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");

                }
            }



            /// <summary>
            /// Opening the drop-down clears the selection, so on close SelectedIndex is usually -1
            /// and this branch sets it to 1; only an index that is already 0 stays at 0.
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
                    ClassExceptions.exeption(ex, "");
                }
            }
            /// <summary>
            /// The selection is emptied here, which is what sends the close handler to item 1, and
            /// typing then goes to the product search box.
            /// </summary>
            private void cmbParentProduct_DropDownOpened(object sender, EventArgs e)
            {
                try
                {
                    cmbParentProduct.SelectedItem = null;
                    ucProduct.txtSearchAll.Focus();
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }

            }
            /// <summary>
            /// Return and Left both move to the next cell, while Down and Up move one row and keep
            /// the same column. Handled is set only when this code moves the cell itself, so the
            /// grid does not also act on the key.
            /// </summary>
            private void myDataGrid_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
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
                        var Selectindex = myDataGrid.SelectedIndex;
                        // Down is only taken over while SelectedIndex is below count; otherwise
                        // the grid handles the key itself.
                        if (Selectindex < count)
                        {
                            myDataGrid.SelectedIndex = Selectindex + 1;
                            // Reordering is disabled on every column, so DisplayIndex equals the
                            // column's position in Columns and can index it directly.
                            var Nextindex = myDataGrid.CurrentCell.Column.DisplayIndex;

                            myDataGrid.CurrentCell = new DataGridCellInfo(myDataGrid.SelectedItem, myDataGrid.Columns[Nextindex]);
                            myDataGrid.Focus();
                            myDataGrid.BeginEdit();

                            e.Handled = true;
                        }
                    }
                    else if (e.Key == Key.Up)
                    {
                        var Selectindex = myDataGrid.SelectedIndex;
                        // On the first row, Up is left to the grid's default handling.
                        if (Selectindex > 0)
                        {
                            myDataGrid.SelectedIndex = Selectindex - 1;
                            var Nextindex = myDataGrid.CurrentCell.Column.DisplayIndex;

                            myDataGrid.CurrentCell = new DataGridCellInfo(myDataGrid.SelectedItem, myDataGrid.Columns[Nextindex]);
                            myDataGrid.Focus();
                            myDataGrid.BeginEdit();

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
            /// Moves to the column with the next DisplayIndex in the same row. After the last
            /// column it moves to the next row at column index 5. Either way it then opens the edit
            /// and focuses the text box inside the cell. Example: with 11 columns and the current
            /// cell at DisplayIndex 10, Nextindex is 11, equal to the count, so the wrap branch
            /// runs.
            /// </summary>
            private void GoToNextCell()
            {
                try
                {
                    if (myDataGrid.SelectedItem != null && myDataGrid.CurrentCell != null)
                    {
                        var numbercolumn = myDataGrid.Columns.Count;
                        var Selectindex = myDataGrid.SelectedIndex;
                        if (Selectindex < count)
                        {
                            var Nextindex = myDataGrid.CurrentCell.Column.DisplayIndex + 1;
                            // FirstOrDefault gives null past the last column, but that case takes
                            // the wrap branch and never uses the value.
                            var CurrentColumn = myDataGrid.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault();
                            if (Nextindex == numbercolumn)
                            {
                                myDataGrid.SelectedIndex = Selectindex + 1;

                                myDataGrid.CurrentCell = new DataGridCellInfo(myDataGrid.SelectedItem, myDataGrid.Columns[5]);
                                myDataGrid.Focus();
                                myDataGrid.BeginEdit();
                                FocusToInnerTextBox();

                            }
                            else
                            {

                                myDataGrid.CurrentCell = new DataGridCellInfo(myDataGrid.SelectedItem, CurrentColumn);
                                myDataGrid.Focus();
                                myDataGrid.BeginEdit();
                                FocusToInnerTextBox();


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
            /// Reaches into the generated row to focus the AsanNumericTextBox of the current cell,
            /// so typing goes straight into the price box. It finds the cells presenter in the
            /// row's visual tree, takes the cell at the current column's index, and looks up the
            /// element named asantext in that cell's template.
            /// </summary>
            private void FocusToInnerTextBox()
            {

                DataGridRow Row = myDataGrid.ItemContainerGenerator.ContainerFromItem(myDataGrid.CurrentCell.Item) as DataGridRow;


                DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(Row);




                DataGridCell cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(myDataGrid.Columns.IndexOf(myDataGrid.CurrentCell.Column));
                if (cell != null)
                {
                    // Only template columns place a ContentPresenter in the cell; for the text
                    // columns this is null and nothing gets focus.
                    ContentPresenter filedtemplate = cell.Content as ContentPresenter;
                    if (filedtemplate != null)
                    {
                        object objectTemplate = filedtemplate.ContentTemplate.FindName("asantext", filedtemplate);
                        ((TextBox)objectTemplate).Focus();
                    }


                }
            }

            /// <summary>
            /// Depth-first search of the visual tree: each child is checked and then its subtree,
            /// and the first match ends the loop. It returns null when no descendant has type T.
            /// </summary>
            public static T GetVisualChild<T>(System.Windows.Media.Visual parent) where T : System.Windows.Media.Visual
            {
                T child = default(T);
                int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
                for (int i = 0; i < numVisuals; ++i)
                {
                    var v = (Visual)VisualTreeHelper.GetChild(parent, i);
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



            /// <summary>
            /// Ignores its input and always returns Red; ConvertBack throws, so it only works in
            /// one-way bindings.
            /// </summary>
            public class flagToColor : IValueConverter
            {

                public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
                {

                    return System.Windows.Media.Colors.Red;

                }

                public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
                {
                    throw new NotSupportedException();
                }
            }

            /// <summary>
            /// Rebuilds the print menu. It clears stpPrint before adding, so a repeated Loaded
            /// event does not pile up duplicate buttons, and then wires every button to the same
            /// report handler.
            /// </summary>
            private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
            {
                try
                {
                    stpPrint.Children.Clear();

                    List<csReportFilePrint> t = new csReportFilePrint().GetPrintFile(atf, "", 0); // جایگذاری بر اساس آی دی فرم برای فایل گزارش
                    foreach (var item in t)
                    {
                        stpPrint.Children.Add(item.pButton);
                    }
                    foreach (var item in stpPrint.Children)
                    {
                        (item as Button).Click += UcReportFeeSale_Click;
                    }
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
            }

            /// <summary>
            /// The clicked button's Tag names the report. Each filter caption goes to the report
            /// header only when a real choice is made, and index 0 in any combo sends null. The
            /// printed rows are the grid's current ItemsSource, so they follow the last search and
            /// include any unsaved edits.
            /// </summary>
            private void UcReportFeeSale_Click(object sender, RoutedEventArgs e)
            {
                try
                {
                    var Name = (sender as Button).Tag.ToString();
                    string Header = "";
                    if (this.ToolTip != null)
                        Header = this.ToolTip?.ToString();
                    csSearchHeader Search = new csSearchHeader();
                    // The parent product name comes from the product search control, and only when
                    // the parent combo is past index 0.
                    Search.ProductParenet = cmbParentProduct.SelectedIndex > 0 ? ucProduct.SelectedProduct.Product_Name.ToString() : null;
                    Search.ProductGroup = cmbGroupProduct.SelectedIndex > 0 ? (cmbGroupProduct.SelectedItem as System.Windows.Controls.ComboBoxItem).Content.ToString() : null;
                    Search.FeeSale_Buy = cmbListPriceProduct.SelectedIndex > 0 ? (cmbListPriceProduct.SelectedItem as System.Windows.Controls.ComboBoxItem).Content.ToString() : null;
                    Search.Title1 = TitleFeeSale.TitleFeeSale1;
                    Search.Title2 = TitleFeeSale.TitleFeeSale2;
                    Search.Title3 = TitleFeeSale.TitleFeeSale3;
                    Search.Title4 = TitleFeeSale.TitleFeeSale4;
                    new csPrintPrepare().SetPriceListPrint(Name, SharedClassStatic.USID, null, null, Header, myDataGrid.ItemsSource as List<csProduct>, TitleFeeSale, Search);
                    // Writes a log entry with the fixed code 871 after each print.
                    new csForSetting().SaveLog(871, 0, null, null, null, null, null);

                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
            }

            /// <summary>
            /// Clicking the main part of the split button prints with the first report in its
            /// drop-down; the handler never reads the null event args passed to it.
            /// </summary>
            private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
            {
                try
                {
                    if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                    {
                        var b = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                        UcReportFeeSale_Click(b, null);
                    }
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
            }

            /// <summary>
            /// Does the same as splbtnPrint_Loaded_1 and fills the same stpPrint panel.
            /// </summary>
            private void splbtnPrint1_Loaded_1(object sender, RoutedEventArgs e)
            {
                try
                {
                    stpPrint.Children.Clear();

                    List<csReportFilePrint> t = new csReportFilePrint().GetPrintFile(atf, "", 0); // جایگذاری بر اساس آی دی فرم برای فایل گزارش
                    foreach (var item in t)
                    {
                        stpPrint.Children.Add(item.pButton);
                    }
                    foreach (var item in stpPrint.Children)
                    {
                        (item as Button).Click += UcReportFeeSale_Click;
                    }
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
            }

            /// <summary>
            /// Reloads the rows for the current filters and sets which price columns are visible.
            /// The price-list Tag is wrapped in brackets, so Tag 2 becomes "[2]", and an empty
            /// string means no list. The product code is sent only when a product with a nonzero ID
            /// is picked and the parent combo is past index 0, and the group Tag only when a group
            /// is chosen; otherwise "0" is passed.
            /// </summary>
            public void searchProduct()
            {
                try
                {
                    int? pID = null;
                    string tag = cmbListPriceProduct.SelectedIndex > 0 ? "[" + (cmbListPriceProduct.SelectedItem as ComboBoxItem).Tag + "]" : "";
                    var lt = new ClassFillMyForm().GetListPrice(ucProduct.SelectedProduct?.Product_ID != 0 && cmbParentProduct?.SelectedIndex > 0 ? ucProduct.SelectedProduct?.Product_Code.ToString() : "0", cmbGroupProduct.SelectedIndex > 0 ? (cmbGroupProduct.SelectedItem as ComboBoxItem).Tag.ToString() : "0", tag, false);
                    if (cmbListPriceProduct.SelectedIndex > 0)
                    {
                        // With a list chosen, every column from index 6 up to columncount is
                        // hidden, then only the column at Tag + 6 is shown. For example, Tag 2
                        // shows column 8.
                        for (int i = 6; i < columncount; i++)
                        {
                            myDataGrid.Columns[i].Visibility = Visibility.Collapsed;
                        }
                        // Tag must parse as an integer and Tag + 6 must be below the column count,
                        // otherwise an exception lands in the catch.
                        int id = int.Parse((cmbListPriceProduct.SelectedItem as ComboBoxItem).Tag.ToString());
                        myDataGrid.Columns[id + 6].Visibility = Visibility.Visible;
                    }
                    else
                    {
                        // With no list chosen, every column from index 5 to the end is shown
                        // again, which undoes an earlier collapse.
                        for (int i = 5; i < columncount; i++)
                        {
                            myDataGrid.Columns[i].Visibility = Visibility.Visible;
                        }
                    }
                    myDataGrid.ItemsSource = null;
                    myDataGrid.SelectedItem = null;
                    myDataGrid.ItemsSource = lt;
                    myDataGrid.AlternatingRowBackground = Brushes.LightGreen;
                    // The key handlers use this row count as their limit, so it must follow each
                    // reload.
                    count = lt.Count;
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
            }

            private void btnSearch_Click(object sender, RoutedEventArgs e)
            {
                try
                {
                    searchProduct();
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");

                }
            }

            /// <summary>
            /// MarkModifyRow runs first so the row under the current cell is flagged even if none
            /// of the edit events fired for it. The whole list goes to InsertPriceList, carrying
            /// the modify and IDFeeSale flags set by MarkModifyRow. The success message appears
            /// only when the call returns true.
            /// </summary>
            private void btnSave_Click(object sender, RoutedEventArgs e)
            {
                try
                {
                    MarkModifyRow();
                    var lt = myDataGrid.ItemsSource as List<csProduct>;
                    bool ok = new InsertEditDeleteProductPrice().InsertPriceList(lt);
                    if (ok)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo", "ذخیره با موفقیت انجام شد"), Lang.ChangLanguage("Header.Information", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }

                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");

                }
            }
        }
}
