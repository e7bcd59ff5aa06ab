/*
 * Lets the user build or edit a customer's purchase price list: a header with title, description
 * and start and end dates, a grid of products whose price cells can be edited, attached files and
 * print buttons. The parameterless constructor starts a new list with no filters, and the other
 * constructor loads an existing header by HeaderID and locks the customer. btnSearch_Click copies
 * the group and product filters from the combos into GroupID and ParentCode and refills the grid
 * through searchProduct, which also sets count, the row bound that keyboard navigation relies on.
 * btnSave_Click validates the header and runs CheckFeeBuy to reject date ranges that overlap
 * another list of the same customer sharing products. It then saves the details and attachments
 * and closes the control. Down, Return and Up move the edit cursor through the grid and put focus
 * into the price text box of the target cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using AccountingDataContext;
using Design.Classes;
using Report;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass.fld_Product;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for ucListSetFeeBuy.xaml
    /// </summary>
    public partial class ucListSetFeeBuy : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// Number of rows loaded by the last successful searchProduct. GoToNextCell and
        /// GoToLastCell compare SelectedIndex against it.
        /// </summary>
        int count = 0;
        /// <summary>
        /// Customer filter, and the customer ID passed to InsertPriceListBuy on save. In a new list
        /// it is null until btnSearch_Click sets it. A value above zero also lets btnSearch_Click
        /// and btnSave_Click pass their customer check.
        /// </summary>
        int? CustomerID = 0;
        /// <summary>
        /// Group filter for GetListFeePrice. Null means the placeholder at index 0 of
        /// cmbGroupProduct is chosen.
        /// </summary>
        int? GroupID = 0;
        /// <summary>
        /// Product code filter for GetListFeePrice. It is taken from ucProduct when
        /// cmbParentProduct is past index 0, and is null otherwise.
        /// </summary>
        long? ParentCode = 0;
        /// <summary>
        /// True only when the parameterless constructor built the control. It selects the
        /// CheckFeeBuy query and is passed to GetListFeePrice and InsertPriceListBuy.
        /// </summary>
        bool IsNew = false;
        /// <summary>
        /// Zero for a new list. Otherwise it holds the stored header being edited, which makes
        /// searchProduct load by header and makes CheckFeeBuy skip this header.
        /// </summary>
        int HeaderID = 0;
        /// <summary>
        /// Record passed in for editing, whose customer fields the print reads. In a new list it
        /// stays a fresh csFeeBuy.
        /// </summary>
        csFeeBuy feebuy = new csFeeBuy();
        /// <summary>
        /// Passed to GetPrintFile when the print buttons are built, and not used elsewhere here.
        /// </summary>
        private int atf = 130;
        /// <summary>
        /// Attachments held in memory until btnSave_Click stores them under the saved header ID.
        /// </summary>
        List<csFileAttach> lstFile = new List<csFileAttach>();

        /// <summary>
        /// Starts an empty new list with no customer, group or product filter. The grid stays
        /// unfilled until btnSearch_Click runs.
        /// </summary>
        public ucListSetFeeBuy()
        {
            InitializeComponent();
            LoadcmbGroup();

            // Set after LoadcmbGroup, so the group combo shows its placeholder at index 0 once
            // ItemsSource is in place.
            cmbParentProduct.SelectedIndex = 0;
            cmbGroupProduct.SelectedIndex = 0;
            CustomerID = null;
            GroupID = null;
            ParentCode = null;
            IsNew = true;

        }

        /// <summary>
        /// Opens an existing list for editing, with _GroupID and _ParentCode as the group and
        /// product filters. IsNew keeps its initial false.
        /// </summary>
        public ucListSetFeeBuy(csFeeBuy _feebuy,int? _GroupID,long? _ParentCode)
        {
            InitializeComponent();
            CustomerID = _feebuy.Customer_ID;
            GroupID = _GroupID;
            ParentCode = _ParentCode;
            // HeaderID must be set before searchProduct runs: it loads by header when HeaderID is
            // non-zero and falls back to the filters only when it is zero.
            HeaderID = _feebuy.FeeBuy_HeaderID;
            searchProduct();

            feebuy = _feebuy;
            // The customer of a saved list cannot be changed. CustomerID already holds it, and
            // that satisfies the customer check in search and save.
            cmbCustomer.IsEnabled = false;
            dtpStart.SelectedDateTime = _feebuy.FeeBuy_StartDate;
            dtpEnd.SelectedDateTime = _feebuy.FeeBuy_EndDate;
            txtTitle.Text = _feebuy.FeeBuy_Title;
            txtDescription.Text = _feebuy.FeeBuy_Description;
            csCustomer customer = ucCustomer.TreeDevSelectCustomer(_feebuy.Customer_ID);
            ucCustomer.CustomerCode = customer;
            // Index 1 matches the SelectedIndex > 0 checks elsewhere. With the combo disabled,
            // those checks still pass through CustomerID.
            cmbCustomer.SelectedIndex = 1;

            LoadcmbGroup();
        }

        /// <summary>
        /// Puts the product groups behind a placeholder at index 0 whose Tag is -1. Callers treat
        /// SelectedIndex &gt; 0 as a real group and parse its Tag as an int.
        /// </summary>
        private void LoadcmbGroup()
        {
            try
            {
                
                List<ComboBoxItem> indige = new LoadComboBoxes().LoadProductGroup();

                indige.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });

                cmbGroupProduct.SelectedIndex = 0;
                cmbGroupProduct.ItemsSource = null;
                cmbGroupProduct.ItemsSource = indige;


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
         
        }

        /// <summary>
        /// Normalizes the selection to 0 or 1. DropDownOpened clears the selection to index -1, so
        /// closing on anything but the placeholder lands on 1. Search and CheckFeeBuy read index 1
        /// as filtering by the product in ucProduct.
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
            catch (Exception ex) { ClassExceptions.exeption(ex);}
        }

        /// <summary>
        /// Clearing the selection lets DropDownClosed tell whether the placeholder was picked.
        /// Focus then moves to ucProduct's search box.
        /// </summary>
        private void cmbParentProduct_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                cmbParentProduct.SelectedItem = null;
                ucProduct.txtSearchAll.Focus();

            }
            catch (Exception ex){ ClassExceptions.exeption(ex);}
        }

        /// <summary>
        /// Depth-first search: each child is tested, then its subtree is searched before the next
        /// sibling, and the first match wins. Returns null when parent has no descendant of type T.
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

        /// <summary>
        /// Rebuilds the print buttons from GetPrintFile(atf) each time the control loads, and every
        /// button gets UcReportFeeSale_Click. Clearing the panel first keeps repeated Loaded events
        /// from stacking duplicate buttons.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();

                List<csReportFilePrint> reportfiles = new csReportFilePrint().GetPrintFile(atf);

                foreach (csReportFilePrint item in reportfiles)
                {
                    stpPrint.Children.Add(item.pButton);
                }


                foreach (Button But in stpPrint.Children)
                {
                    But.Click += UcReportFeeSale_Click;

                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }


        }

        /// <summary>
        /// Prints the grid rows with a header snapshot. Customer fields come from feebuy, while
        /// title, description and dates come from the current controls, so unsaved edits appear on
        /// the printout.
        /// </summary>
        private void UcReportFeeSale_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csFeeBuy feebuys = new csFeeBuy();
                feebuys.Customer_Code = feebuy.Customer_Code;
                feebuys.Customer_ID = feebuy.Customer_ID;
                feebuys.Customer_Name = feebuy.Customer_Name;
                feebuys.FeeBuy_Title = txtTitle.Text;
                feebuys.FeeBuy_Description = txtDescription.Text;
                feebuys.FeeBuy_StartDate = dtpStart.SelectedDateTime;
                feebuys.FeeBuy_EndDate = dtpEnd.SelectedDateTime;

                // The clicked button's Tag names the print format. A sender without a Tag throws,
                // and the catch logs it.
                string printFormat = (sender as Button).Tag.ToString();
                string namefileprint = "";
                // The control's ToolTip, when set, is passed on as the print file name.
                if (this.ToolTip != null)
                    namefileprint = this.ToolTip.ToString();

                new csPrintPrepare().SetFeeBuyListPrint(printFormat, SharedClassStatic.USID,null,null,namefileprint, grdListBuyPrice.ItemsSource as List<csProduct>, feebuys);

                new csForSetting().SaveLog(496);


            }
            catch (Exception ex){ ClassExceptions.exeption(ex);}
        }

        /// <summary>
        /// Clicking the main part of the split button prints with the first format in the dropdown,
        /// and does nothing when the dropdown is empty. Null event args are fine because
        /// UcReportFeeSale_Click never reads them.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (((StackPanel)splbtnPrint.DropDownContent).Children.Count > 0)
                {
                    Button btn = ((StackPanel)splbtnPrint.DropDownContent).Children[0] as Button;
                    UcReportFeeSale_Click(btn, null);

                }

            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Same rebuild as splbtnPrint_Loaded_1 on the same stpPrint panel, so whichever Loaded
        /// fires last decides the buttons.
        /// </summary>
        private void splbtnPrint1_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();

                List<csReportFilePrint> reportfiles = new csReportFilePrint().GetPrintFile(atf);

                foreach (csReportFilePrint item in reportfiles)
                {
                    stpPrint.Children.Add(item.pButton);
                }


                foreach (Button But in stpPrint.Children)
                {
                    But.Click += UcReportFeeSale_Click;

                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }

        /// <summary>
        /// Refills the grid. With HeaderID zero, the query uses ParentCode, GroupID, CustomerID and
        /// IsNew. Otherwise it loads the stored details of that header and ignores the filters.
        /// </summary>
        public void searchProduct()
        {
            try
            {
                List<csProduct> _products;
                if (HeaderID == 0)
                    _products = new ClassFillMyForm().GetListFeePrice(ParentCode, GroupID, CustomerID, IsNew);
                else
                    _products = new ClassFillMyForm().GetListFeePrice(HeaderID);

                grdListBuyPrice.ItemsSource = null;
                grdListBuyPrice.SelectedItem = null;
                grdListBuyPrice.ItemsSource = _products;

                grdListBuyPrice.AlternatingRowBackground = Brushes.LightGreen;
                // If the query throws, count keeps its previous value, and navigation keeps using
                // the old bound.
                count = _products.Count;




            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Returns false, after a warning, only when another header of the same customer overlaps
        /// the chosen dates and shares a product with the current filter. An exception is logged
        /// and the method returns true.
        /// </summary>
        private bool CheckFeeBuy()
        {
            bool result = true;
            try
            {
                using (AccountingDataContextDataContext accountDB = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {

                    List<ProductFeeBuyHeader> ListHeader = new List<ProductFeeBuyHeader>();
                    // A new list is compared with every header of the customer. An edited list
                    // skips its own header so that it does not clash with itself.
                    if (IsNew)
                        ListHeader = accountDB.ProductFeeBuyHeaders.Where(w => w.ProductFeeBuyHeader_CustomerID == ucCustomer.CustomerCode.ID).ToList();
                    else
                        ListHeader = accountDB.ProductFeeBuyHeaders.Where(w => w.ProductFeeBuyHeader_CustomerID == ucCustomer.CustomerCode.ID && w.ProductFeeBuyHeader_ID != HeaderID).ToList();


                    foreach (ProductFeeBuyHeader item in ListHeader)
                    {


                        // Three overlap cases against the chosen range. For a range of 10 to 20,
                        // an existing 15–30 matches by its start and 5–12 by its end. 1–30 matches
                        // by covering the whole range, while 21–25 matches none and is skipped. A
                        // null picker date makes every comparison false.
                        if ((item.ProductFeeBuyHeader_StartDate >= dtpStart.SelectedDateTime && item.ProductFeeBuyHeader_StartDate <= dtpEnd.SelectedDateTime) ||
                            (item.ProductFeeBuyHeader_EndDate <= dtpEnd.SelectedDateTime && item.ProductFeeBuyHeader_EndDate >= dtpStart.SelectedDateTime) ||
                            (item.ProductFeeBuyHeader_StartDate <= dtpStart.SelectedDateTime && item.ProductFeeBuyHeader_EndDate >= dtpEnd.SelectedDateTime))
                        {
                            int? CategoryID = null;
                            long? Code = null;
                            // Same filter rules as btnSearch_Click: the placeholder group gives
                            // null, and a product counts only when one is chosen and
                            // cmbParentProduct is past index 0.
                            int? ProductGroupID = cmbGroupProduct.SelectedIndex > 0 ? int.Parse((cmbGroupProduct.SelectedItem as ComboBoxItem).Tag.ToString()) : CategoryID;
                            long? ProductID = (ucProduct.SelectedProduct?.Product_ID != 0 && cmbParentProduct?.SelectedIndex > 0) ? long.Parse(ucProduct.SelectedProduct?.Product_Code.ToString()) : Code;
                            // The products covered by the current filter come from sp_CheckFeeBuy.
                            // They depend only on the filter, not on the header in the loop.
                            List<sp_CheckFeeBuyResult> ProductStandardParent = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_CheckFeeBuy(SharedClassStatic.USID, ProductID, ProductGroupID).ToList();
                            List<csProduct> productstandard = ProductStandardParent.Select(p => new csProduct { Product_ID = p.Product_ID }).ToList();

                            List<ProductFeeBuyDetial> ListDetail = accountDB.ProductFeeBuyDetials.Where(w => w.ProductFeeBuyDetial_HeaderID == item.ProductFeeBuyHeader_ID).ToList();
                            // Detail rows with a null product ID become 0. They match nothing in
                            // the intersection unless the procedure also returns ID 0.
                            List<csProduct> productstandarddate = ListDetail.Select(p => new csProduct
                            {
                                Product_ID = (int)(p.ProductFeeBuyDetial_ProductID == null ? 0 : p.ProductFeeBuyDetial_ProductID)
                            }).ToList();

                            // One product found in both sets, under one overlapping header, is
                            // enough to block the save.
                            if (productstandard.Select(w => w.Product_ID).Intersect(productstandarddate.Select(w => w.Product_ID)).Any())
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "در تاریخ انتخابی، کالاهای یکسانی وجود دارند"), Lang.ChangLanguage("Message.Error", "هشدار"),
                                   MessageBoxButton.OK, MessageBoxImage.Warning);
                                return false;
                            }
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

            return result;
        }

        /// <summary>
        /// Since &amp;&amp; binds tighter than ||, this passes in two cases. One is an ID-bearing
        /// customer chosen in the enabled combo past index 0. The other is CustomerID already
        /// holding an ID, as in edit mode or after an earlier search.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ucCustomer.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0 && cmbCustomer.IsEnabled || CustomerID > 0)
                {
                    long? Code = null;
                    int? CategoryID = null;
                    // The query runs without a customer filter. Afterwards CustomerID takes the
                    // chosen customer, and btnSave_Click later saves under it.
                    CustomerID = null;
                    // The placeholder at index 0 maps to null before any Tag is parsed, so its Tag
                    // of -1 is never used.
                    GroupID = cmbGroupProduct.SelectedIndex > 0 ? int.Parse((cmbGroupProduct.SelectedItem as ComboBoxItem).Tag.ToString()) : CategoryID;
                    ParentCode = (ucProduct.SelectedProduct.Product_ID != 0 && cmbParentProduct.SelectedIndex > 0) ? ucProduct.SelectedProduct.Product_Code : Code;
                    // In edit mode HeaderID is non-zero, so this reload returns the stored details
                    // and the new filters do not change the rows.
                    searchProduct();

                    CustomerID = ucCustomer.CustomerCode.ID;
                }
                else
                {
                    csGartevelMessageBox.Show( Lang.ChangLanguage("Message.SelectCustomerName", "ابتدا نام شخص را انتخاب نمایید"), Lang.ChangLanguage("Header.Information", "پیام"),
                           MessageBoxButton.OK, MessageBoxImage.Information);
                }

            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }
        }



        /// <summary>
        /// Flags the selected product as modified when the current cell lies in the column whose
        /// HeaderStringFormat is "General.Price". It runs on each grid selection change, so it
        /// marks whichever row is selected at that moment.
        /// </summary>
        private void MarkModifyRow()
        {
            try
            {
                if (grdListBuyPrice.SelectedItem != null && grdListBuyPrice.CurrentCell.Column != null)
                {
                    if (grdListBuyPrice.CurrentCell.Column.HeaderStringFormat == "General.Price")
                    {
                        (grdListBuyPrice.SelectedItem as csProduct).modify = true;

                    }
                }
            }
            catch (Exception ex){ ClassExceptions.exeption(ex);}
        }

        /// <summary>
        /// Saving needs a filled grid, and only searchProduct fills it. For a new list that means
        /// btnSearch_Click has already set CustomerID. The checks run in order (title, both dates,
        /// date order, overlap), and the first failure stops with a message.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((ucCustomer.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0 && cmbCustomer.IsEnabled || CustomerID > 0) && grdListBuyPrice.ItemsSource != null)
                {
                    if (txtTitle.Text == "")
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "حتما باید عنوان قرارداد مشخص باشد"), Lang.ChangLanguage("Message.Error", "خطا"),
                            MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    if (dtpStart.SelectedDateTime == null || dtpEnd.SelectedDateTime == null)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "حتما باید تاریخ شروع و پایان قرارداد مشخص باشد"), Lang.ChangLanguage("Message.Error", "خطا"),
                            MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    // Only the date parts are compared, so a start at 10:00 and an end at 08:00 on
                    // the same day pass.
                    if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"),
                            MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    // CheckFeeBuy reads the customer from ucCustomer, while the save itself uses
                    // CustomerID.
                    if (CheckFeeBuy())
                    {
                        int _headerID = 0;
                        List<csProduct> _priceBuyDetail = grdListBuyPrice.ItemsSource as List<csProduct>;
                        // For a new list, IsNew and a HeaderID of 0 go in, and the header ID the
                        // insert assigns comes back in _headerID. When the insert returns false,
                        // nothing further happens here.
                        if (new InsertEditDeleteProductPrice().InsertPriceListBuy(_priceBuyDetail, CustomerID,
                            dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, txtTitle.Text, txtDescription.Text, IsNew, HeaderID, out _headerID))
                        {
                            // Attachments are stored under the ID returned by the insert, so files
                            // added to a new list attach to the header just created.
                            new ClassAttachmentFile().SaveFileAttachment(lstFile, _headerID, csEnumTableOpration.FeeBuy);

                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo", "ذخیره با موفقیت انجام شد"), Lang.ChangLanguage("Header.Information", "پیام"),
                           MessageBoxButton.OK, MessageBoxImage.Information);

                            // The control is closed only after a successful save.
                            StaticVariable.mainWindows.closeWin(this, true);
                        }
                    }

                }
                else
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SelectCustomerName", "ابتدا نام شخص را انتخاب نمایید"), Lang.ChangLanguage("Header.Information", "پیام"),
                           MessageBoxButton.OK, MessageBoxImage.Information);
                }

            }
            catch (Exception ex) { ClassExceptions.exeption(ex); }


        }

        /// <summary>
        /// Down and Return move forward through the cells, and Up moves one row back. Marking the
        /// event handled stops the grid's own key navigation from moving as well.
        /// </summary>
        private void grdFactorSale_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Down || e.Key == Key.Return)
                {
                    GoToNextCell();
                    e.Handled = true;

                }
                else if (e.Key == Key.Up)
                {
                    GoToLastCell();
                    e.Handled = true;
                }

            }
            catch (Exception ex){ ClassExceptions.exeption(ex);}
        }

        /// <summary>
        /// Moves to the previous row at Columns[5], which is declaration order, not display order,
        /// and opens that cell for editing. From index 3 it goes to 2; on the first row it stays.
        /// </summary>
        private void GoToLastCell()
        {
            try
            {
                if (grdListBuyPrice.SelectedItem != null && grdListBuyPrice.CurrentCell != null)
                {
                    int colIndex = grdListBuyPrice.SelectedIndex;
                    int Rows = grdListBuyPrice.Columns.Count;
                    int Nextrow = grdListBuyPrice.SelectedIndex;
                    if (Nextrow > 0 && Nextrow < count)
                    {
                        grdListBuyPrice.SelectedIndex = Nextrow - 1;
                        grdListBuyPrice.CurrentCell = new DataGridCellInfo(grdListBuyPrice.SelectedItem, grdListBuyPrice.Columns[5]);
                        grdListBuyPrice.Focus();
                        grdListBuyPrice.BeginEdit();

                        FocusToInnerTextBox();

                    }
                }

            }
            catch (Exception ex){ ClassExceptions.exeption(ex);}
        }

        /// <summary>
        /// Moves to the next displayed column of the current row, or after the last displayed
        /// column to Columns[5] of the next row. With 7 columns and the cursor at display index 6,
        /// Nextindex is 7, equal to the column count, so the row advances.
        /// </summary>
        private void GoToNextCell()
        {
            try
            {
                if (grdListBuyPrice.SelectedItem != null && grdListBuyPrice.CurrentCell != null)
                {
                    int colIndex = grdListBuyPrice.SelectedIndex;
                    int Rows = grdListBuyPrice.Columns.Count;
                    int Nextrow = grdListBuyPrice.SelectedIndex;
                    if (Nextrow < count)
                    {
                        int Nextindex = grdListBuyPrice.CurrentCell.Column.DisplayIndex + 1;
                        // The lookup uses DisplayIndex, so reordered columns are followed in
                        // screen order.
                        DataGridColumn colnext = grdListBuyPrice.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault();
                        if (Nextindex == Rows)
                        {
                            grdListBuyPrice.SelectedIndex = Nextrow + 1;
                            grdListBuyPrice.CurrentCell = new DataGridCellInfo(grdListBuyPrice.SelectedItem, grdListBuyPrice.Columns[5]);
                            grdListBuyPrice.Focus();
                            grdListBuyPrice.BeginEdit();

                            FocusToInnerTextBox();
                        }
                        else
                        {
                            grdListBuyPrice.CurrentCell = new DataGridCellInfo(grdListBuyPrice.SelectedItem, colnext);
                            grdListBuyPrice.Focus();
                            grdListBuyPrice.BeginEdit();

                            FocusToInnerTextBox();
                        }
                    }

                }

            }
            catch (Exception ex){ ClassExceptions.exeption(ex);}

        }

        /// <summary>
        /// Focuses the TextBox named txbProductFeeBuy in the current cell and selects its text, so
        /// typing replaces the value. It walks from the row container to the cells presenter, the
        /// cell, and the cell's ContentPresenter template. It has no try block, so exceptions
        /// surface in the calling navigation method's catch.
        /// </summary>
        private void FocusToInnerTextBox()
        {
          
            

            var c1 = grdListBuyPrice.ItemContainerGenerator.ContainerFromItem(grdListBuyPrice.CurrentCell.Item) as DataGridRow;
            var c2 = GetVisualChild<DataGridCellsPresenter>(c1);
            // The cell is located by the column's position in Columns.
            var c3 = (DataGridCell)c2.ItemContainerGenerator.ContainerFromIndex(grdListBuyPrice.Columns.IndexOf(grdListBuyPrice.CurrentCell.Column));
            // c3 is null when the cell has no generated container, and nothing is focused then.
            if (c3 != null)
            {
                var c4 = c3.Content as ContentPresenter;
                if (c4 != null)
                {
                    
                    // The name is looked up in the template the cell's presenter currently shows.
                    var c5 = c4.ContentTemplate.FindName("txbProductFeeBuy", c4);
                    (c5 as TextBox).Focus();
                    (c5 as TextBox).SelectAll();
                  
               
                }
               
            }


        }

       

        private void grdListBuyPrice_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            MarkModifyRow();
        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            
        }

        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The dialog gets the in-memory list and HeaderID. ShowDialog blocks until the dialog
        /// closes, and its list then replaces lstFile. For a new list the files stay in memory
        /// until btnSave_Click stores them.
        /// </summary>
        private void btnAttachFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                winFileAttachment win = new winFileAttachment(lstFile, HeaderID, csEnumTableOpration.FeeBuy, false);
                win.ShowDialog();
                lstFile = win.lstFileAttach;


                // This count stands as shown for a new list; for a saved list it is replaced
                // below.
                btnAttachFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";

                // For a saved list, after the dialog closes, the list is reloaded from storage
                // under HeaderID, replacing what the dialog returned.
                if (HeaderID != 0)
                    lstFile = new ClassAttachmentFile().LoadFileAttach(HeaderID, csEnumTableOpration.FeeBuy);

                // Set again so that the count matches the list reloaded from storage.
                btnAttachFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";

            }
            catch (Exception ex){ ClassExceptions.exeption(ex);}
        }
    }
}
