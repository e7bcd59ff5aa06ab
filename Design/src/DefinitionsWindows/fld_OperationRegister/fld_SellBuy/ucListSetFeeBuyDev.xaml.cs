/*
 * Edits one customer's buy price list: a title, a start and end date, a description, a grid of
 * products and any attached files. Products reach the grid through searchProduct, which either
 * queries by the group, product and customer filters or loads the rows of an existing header, and
 * merges the results without repeating a Product_ID. Saving checks the customer, the title and the
 * dates, then uses CheckFeeBuy to reject a period that overlaps another list of the same customer
 * sharing a product. After that it inserts the list, stores the attachments under the returned id
 * and closes the window. The grid handlers edit rows in lstProduce by the grid's selected index:
 * keyboard moves between cells, adding and deleting rows, a product search dialog, and unit choice
 * through the shared static Factor.MegdarKala.
 */
using AccountingDataContext;
using Design.Classes;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data; 
using System.Linq; 
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media; 
using System.Windows.Input;
using SharedDLL.fld_ControlClass.fld_Repository;
using static SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail;
using AsanControls;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class ucListSetFeeBuyDev : UserControl
    {
        #region Define
        /// <summary>
        /// Rows that the grid editing handlers index by grdProduct.SelectedIndex, so they rely on
        /// its order matching the grid rows; only AddNewRow and DeleteRow add to it here.
        /// </summary>
        List<ClassFactorDetail> lstProduce = new List<ClassFactorDetail>(); 
        /// <summary>
        /// Product picked in the search dialog; productFillInlist copies it into the selected row
        /// and then sets it to null.
        /// </summary>
        csProduct ProductSearch = new csProduct();
        /// <summary>
        /// Unit table used to turn unit ids into titles; only the parameterless constructor fills
        /// it, so with the other constructor title lookups return null.
        /// </summary>
        List<Unit> unitMem = new List<Unit>();
        RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// AddNewRow adds a row only while this is true; it starts true.
        /// </summary>
        bool PermissionContinueEnterInfo = true;
        /// <summary>
        /// Set when PageUp or PageDown fills the description cell from a dictionary, so the next
        /// CellEditEnding skips storing that text in the temp dictionary once and then clears the
        /// flag.
        /// </summary>
        bool IsPageUpOrDown = false;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Attachments kept in memory until a successful save, when they are stored under the
        /// returned FeeBuyID with code 61.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.csFileAttach> lstFile = new List<SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.csFileAttach>();
        
        #endregion
         
        #region Variable
        /// <summary>
        /// Title of the unit chosen for the last filled row, or empty when it has none.
        /// </summary>
        string unit = "";
        /// <summary>
        /// Number of rows the last searchProduct query returned, counted before they are merged
        /// with the rows already in the grid.
        /// </summary>
        int count = 0;
        /// <summary>
        /// Zero means a new list: searchProduct queries by filters. Otherwise it loads that
        /// header's rows, and CheckFeeBuy leaves this header out when IsNew is false.
        /// </summary>
        int HeaderID = 0;
        /// <summary>
        /// Nullable so btnSearch_Click can run the query with no customer and then store the chosen
        /// customer id.
        /// </summary>
        int? CustomerID = 0;
        int? GroupID = 0;
        long? ParentCode = 0;
        /// <summary>
        /// Passed to GetListFeePrice and InsertPriceListBuy, and selects which header query
        /// CheckFeeBuy runs.
        /// </summary>
        bool IsNew = false;
        /// <summary>
        /// Keeps the selected row across the rebinding in productFillInlist.
        /// </summary>
        int select = 0;
        /// <summary>
        /// Header given to the edit constructor; printing copies its customer code, id and name.
        /// </summary>
        SharedDLL.fld_ControlClass.fld_Product.csFeeBuy feebuy = new SharedDLL.fld_ControlClass.fld_Product.csFeeBuy();
        /// <summary>
        /// Form code passed to GetPrintFile to fetch the print buttons for this list.
        /// </summary>
        int atf = 130;
        #endregion

        #region Function
        /// <summary>
        /// Builds the control for a new list. CustomerID stays 0, so search and save need a
        /// customer chosen in ucCustomer with the customer combo enabled.
        /// </summary>
        public ucListSetFeeBuyDev()
        {
            InitializeComponent(); 
            LoadcmbGroup();  
            // Needed before any product fill, because the row's unit titles are looked up in this
            // list.
            unitMem = reposit.GetUnit();
        }

        /// <summary>
        /// Builds the control for an existing list: the header's customer, dates, title and
        /// description fill the form, and its rows are loaded into the grid.
        /// </summary>
        public ucListSetFeeBuyDev(SharedDLL.fld_ControlClass.fld_Product.csFeeBuy _feebuy, int? _GroupID,long? _ParentCode)
        {
            InitializeComponent();  
            CustomerID = _feebuy.Customer_ID;
            GroupID = _GroupID;
            ParentCode = _ParentCode;
            HeaderID = _feebuy.FeeBuy_HeaderID;
            // CustomerID, GroupID, ParentCode and HeaderID are set first because searchProduct
            // reads HeaderID, or ParentCode, GroupID and CustomerID when HeaderID is 0.
            searchProduct();
            feebuy = _feebuy;
            // With the customer combo disabled, the save and search checks can pass only through
            // CustomerID > 0.
            cmbCustomer.IsEnabled = false;
            dtpStart.SelectedDateTime = _feebuy.FeeBuy_StartDate;
            dtpEnd.SelectedDateTime = _feebuy.FeeBuy_EndDate;
            TitleContract.Text = _feebuy.FeeBuy_Title;
            txtDescription.Text = _feebuy.FeeBuy_Description;
            // The customer search item is set to the header's customer, so CheckFeeBuy filters by
            // ucCustomer.CustomerCode.ID the same way it does for a new list.
            csCustomer Customer = ucCustomer.TreeDevSelectCustomer(_feebuy.Customer_ID);
            ucCustomer.CustomerCode = Customer;
            // Index 1 marks the customer as chosen, matching the SelectedIndex > 0 test used by
            // save and search.
            cmbCustomer.SelectedIndex = 1;  
            LoadcmbGroup();
        }
         
        private void btnAttachFile_Click(object sender, RoutedEventArgs e)
        {
            try
            { 
                // The dialog gets the in-memory list and returns the edited one, which is kept. A
                // null list makes the tooltip line throw, and the catch below logs it.
                winFileAttachment wfa = new winFileAttachment(lstFile, HeaderID, 61, false);
                wfa.ShowDialog();
                lstFile = wfa.lstFileAttach;
                // The tooltip shows how many files are attached now, built from translated text
                // around lstFile.Count.
                btnAttachFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";

            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Checks run in a fixed order, and each failure shows a message and stops: customer and
        /// bound grid, then title, then both dates, then start not after end, then overlap with
        /// other lists. Only after all pass is the list inserted.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A save needs either a selected customer from the search item with an enabled
                // customer combo, or a positive CustomerID. It also needs a bound grid.
                if (((ucCustomer.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0 && cmbCustomer.IsEnabled) || CustomerID > 0) && grdProduct.ItemsSource != null)
                {
                    if(TitleContract.Text=="")
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "حتما باید عنوان قرارداد مشخص باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    if (dtpStart.SelectedDateTime==null||dtpEnd.SelectedDateTime==null)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "حتما باید تاریخ شروع و پایان قرارداد مشخص باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    // Only the date parts are compared, so a start and end on the same day pass
                    // even when the start time is later.
                    if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    // False when another list of this customer overlaps the period and shares a
                    // product; CheckFeeBuy shows its own warning in that case.
                    bool checkDate = CheckFeeBuy();
                    if (checkDate)
                    {
                        int FeeBuyID = 0;
                        // The rows saved are the grid's current source, bound by searchProduct as
                        // a List<csProduct>.
                        var lstSale = grdProduct.ItemsSource as List<csProduct>;
                        // Returns whether the insert or edit succeeded, and gives the stored
                        // header id in FeeBuyID.
                        bool di = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProductPrice().InsertPriceListBuy(lstSale, CustomerID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, TitleContract.Text, txtDescription.Text, IsNew, HeaderID, out FeeBuyID);
                        if (di)
                        {
                            // Attachments are saved only after a successful insert, under the id
                            // just returned, so a new list's files go to its new header.
                            new ClassAttachmentFile().SaveFileAttachment(lstFile, FeeBuyID, 61);
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo", "ذخیره با موفقیت انجام شد"), Lang.ChangLanguage("Header.Information", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            // Closes the hosting window after the success message.
                            Design.Classes.StaticVariable.mainWindows.closeWin(this,true); 
                        }
                    }
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectCustomerName", "ابتدا نام شخص را انتخاب نمایید"), Lang.ChangLanguage("Header.Information", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Loads the customer's other headers and tests each one's date range against the selected
        /// range. For each overlapping header it compares the product ids of that header's detail
        /// rows with the products sp_CheckFeeBuy returns for the current filters. The first shared
        /// id shows a warning and returns false. If any step throws, the exception is logged and
        /// Output stays true.
        /// </summary>
        private bool CheckFeeBuy()
        {
            bool Output = true;
            try
            {
                using (var data = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Starts empty, so a customer with no headers skips the loop and the check
                    // passes.
                    var FeeBuyHead = new List<AccountingDataContext.ProductFeeBuyHeader>().ToList();
                    // A new list is checked against all of the customer's headers; an edited one
                    // leaves out its own HeaderID so it does not clash with itself.
                    if(IsNew)
                        FeeBuyHead = data.ProductFeeBuyHeaders.Where(w => w.ProductFeeBuyHeader_CustomerID == ucCustomer.CustomerCode.ID).ToList();
                    else
                        FeeBuyHead = data.ProductFeeBuyHeaders.Where(w => w.ProductFeeBuyHeader_CustomerID == ucCustomer.CustomerCode.ID && w.ProductFeeBuyHeader_ID != HeaderID).ToList();

                    foreach (var item in FeeBuyHead)
                    {
                        // Three overlap cases: the existing start falls in the new range, the
                        // existing end falls in it, or the existing range covers it. For a new
                        // range from day 10 to day 20: an existing 15–30 matches the first case,
                        // 1–12 the second, 5–25 the third, and 1–9 none.
                        if ((item.ProductFeeBuyHeader_StartDate >= dtpStart.SelectedDateTime &&
                            item.ProductFeeBuyHeader_StartDate <= dtpEnd.SelectedDateTime) ||
                            (item.ProductFeeBuyHeader_EndDate <= dtpEnd.SelectedDateTime && item.ProductFeeBuyHeader_EndDate >= dtpStart.SelectedDateTime) ||
                            (item.ProductFeeBuyHeader_StartDate <= dtpStart.SelectedDateTime && item.ProductFeeBuyHeader_EndDate >= dtpEnd.SelectedDateTime))
                        {
                            int? GroupProductCode = null;
                            long? ProductParentCode = null;
                            // Index 0 is the placeholder from LoadcmbGroup, so only a real group
                            // gives a tag value; otherwise the group filter is null.
                            var Gp = cmbGroupProduct.SelectedIndex > 0 ? int.Parse((cmbGroupProduct.SelectedItem as ComboBoxItem).Tag.ToString()) : GroupProductCode;
                            // The product code is used only when a product is chosen and the
                            // parent product combo is past index 0; otherwise it is null.
                            var Codep = ucProduct.SelectedProduct?.Product_ID != 0 && cmbParentProduct?.SelectedIndex > 0 ? long.Parse(ucProduct.SelectedProduct?.Product_Code.ToString()) : ProductParentCode;
                             
                            // The product set compared is the one this procedure returns for the
                            // current user and filters, not the grid rows.
                            var lstSearch = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_CheckFeeBuy(SharedDLL.SharedClassStatic.USID, Codep, Gp).ToList();

                            var current = lstSearch.Select(p => new csProduct() { Product_ID = p.Product_ID }).ToList();
                            
                            var lstFeeBuyDetial = data.ProductFeeBuyDetials.Where(w => w.ProductFeeBuyDetial_HeaderID == item.ProductFeeBuyHeader_ID).ToList();
                            // Detail rows with a null product id count as id 0.
                            var lst = lstFeeBuyDetial.Select(p => new csProduct() {Product_ID= p.ProductFeeBuyDetial_ProductID ?? 0 }).ToList();
                            // Any id present on both sides stops the check at once, so later
                            // headers are not examined.
                            if (current.Select(w=>w.Product_ID). Intersect(lst.Select(w => w.Product_ID)).Any())
                            {
                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "در تاریخ انتخابی، کالاهای یکسانی وجود دارند"), Lang.ChangLanguage("Message.Error", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

            return Output;
        }

        /// <summary>
        /// Needs the same customer condition as saving. It reads the group and product filters from
        /// the combos, runs searchProduct, and leaves the chosen customer in CustomerID.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            { 
                if ((ucCustomer.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0 && cmbCustomer.IsEnabled) || CustomerID>0)
                {
                    long? ProductParentCode = null;
                    int? GroupProductCode = null;
                    // Cleared before the query so GetListFeePrice gets a null customer and filters
                    // only by group and product code.
                    CustomerID = null;
                    GroupID = cmbGroupProduct.SelectedIndex > 0 ? int.Parse((cmbGroupProduct.SelectedItem as ComboBoxItem).Tag.ToString()) : GroupProductCode;
                    // Takes the chosen product's code only when a product is selected and the
                    // parent combo is past index 0; otherwise null means no product filter.
                    ParentCode = ucProduct.SelectedProduct.Product_ID != 0 && cmbParentProduct.SelectedIndex > 0 ? ucProduct.SelectedProduct.Product_Code : ProductParentCode;
                    searchProduct();
                    // Set after the query so the save check CustomerID > 0 passes and
                    // InsertPriceListBuy gets this customer.
                    CustomerID = ucCustomer.CustomerCode.ID;
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectCustomerName", "ابتدا نام شخص را انتخاب نمایید"), Lang.ChangLanguage("Header.Information", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Runs the filter query when HeaderID is 0 and the header query otherwise, then appends
        /// only products not yet in the grid. Example: the grid holds products 1 and 2 and the
        /// query returns 2 and 3; the grid becomes 1, 2, 3 and count is 2.
        /// </summary>
        public void searchProduct()
        {
            try
            {
                List<csProduct> Source = new List<csProduct>();
                if (HeaderID == 0)
                    Source = new ClassFillMyForm().GetListFeePrice(ParentCode, GroupID, CustomerID, IsNew);
                else
                    Source = new ClassFillMyForm().GetListFeePrice(HeaderID);

                // ToList makes a new list, so assigning it as ItemsSource is a new instance and
                // the grid shows the appended rows.
                var current = ((grdProduct.ItemsSource as List<csProduct>) ?? new List<csProduct>()).ToList();
                
                // The existing rows keep their place and edits; a returned product is added only
                // if its Product_ID is not already in the grid.
                current.AddRange(Source.Where(s => !current.Any(c => c.Product_ID == s.Product_ID)).ToList());
                
                // Selection is cleared before rebinding so no old row stays selected.
                grdProduct.SelectedItem = null;
                grdProduct.ItemsSource = current;
                count = Source.Count; 
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Fills the group combo with the product groups behind a placeholder at index 0 tagged -1.
        /// Search and the overlap check treat only an index above 0 as a chosen group.
        /// </summary>
        void LoadcmbGroup()
        {
            try
            {
                var listComboBoxItem = new LoadComboBoxes().LoadProductGroup();
                listComboBoxItem.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select","انتخاب کنید"), Tag = -1 });
                cmbGroupProduct.SelectedIndex = 0;
                cmbGroupProduct.ItemsSource = null;
                cmbGroupProduct.ItemsSource = listComboBoxItem;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Builds the print dropdown from the report files for form code atf. Clearing first keeps
        /// repeated Loaded events from adding the buttons twice.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> _FilePrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in _FilePrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every button runs the same print handler, which reads the print type from the
                // button's Tag.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += UcReportFeeSale_Click;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Clicking the main part of the split button prints with the first dropdown entry, and
        /// does nothing when there are none.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button item = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    // The event args are passed as null; the print handler does not read them.
                    UcReportFeeSale_Click(item, null);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Builds a print header from the form's current title, description and dates plus the
        /// customer fields of feebuy. It prints the grid rows with the type from the clicked
        /// button's Tag and logs action 496.
        /// </summary>
        private void UcReportFeeSale_Click(object sender, RoutedEventArgs e)
        {
            var feeBuy = new SharedDLL.fld_ControlClass.fld_Product.csFeeBuy();
            // For a new list, feebuy is a fresh object, so these customer fields hold its
            // defaults.
            feeBuy.Customer_Code = feebuy.Customer_Code;
            feeBuy.Customer_ID = feebuy.Customer_ID;
            feeBuy.Customer_Name = feebuy.Customer_Name;
            feeBuy.FeeBuy_Title = TitleContract.Text;
            feeBuy.FeeBuy_Description = txtDescription.Text;
            feeBuy.FeeBuy_StartDate = dtpStart.SelectedDateTime;
            feeBuy.FeeBuy_EndDate = dtpEnd.SelectedDateTime;
            string prinType = (sender as Button).Tag.ToString();
            // The control's ToolTip, if any, goes to the print as its link text.
            string link = ""; if (ToolTip != null) link = ToolTip?.ToString();
            new csPrintPrepare().SetFeeBuyListPrint(prinType, SharedDLL.SharedClassStatic.USID, null, null, link, grdProduct.ItemsSource as List<csProduct>, feeBuy); 
            new csForSetting().SaveLog(496, 0, null, null, null, null);
        }

        /// <summary>
        /// Holds the parent product combo to two states: index 0 when nothing is chosen, and index
        /// 1 otherwise. Search and the overlap check read index 1 as a chosen product.
        /// </summary>
        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbParentProduct.SelectedIndex == 0)
                { cmbParentProduct.SelectedIndex = 0; }
                else
                {
                    cmbParentProduct.SelectedIndex = 1;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Opening clears the combo's selection and moves focus to the product search box so the
        /// user can type at once.
        /// </summary>
        private void cmbProduct_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                cmbParentProduct.SelectedItem = null;
                ucProduct.txtSearchAll.Focus();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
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


         

        #region Grid Event
        /// <summary>
        /// Acts on the lstProduce row at the grid's selected index. The unit column copies the
        /// chosen unit id; the count column sets FactorDetail_Count, limited for type 42; the
        /// description column stores non-empty text in the temp dictionary.
        /// </summary>
        private void grdProduct_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                if (grdProduct.SelectedIndex > -1)
                {
                    var selectedIndex = grdProduct.SelectedIndex;
                    if (e.Column == colPrUnit)
                    {
                        // The row's selectUnit must be set, otherwise this throws and the catch
                        // logs it.
                        lstProduce[selectedIndex].FactorDetail_ProductUnit = lstProduce[selectedIndex].selectUnit.idUnit;
                    }
                    else if (e.Column == colRequestCount)
                    {
                        if (lstProduce[selectedIndex].FactorDetail_ReferFactoDetailID == 42)
                        {
                            // Only type 42 rows are limited, using DisplayCount: 150 becomes 100,
                            // while 101 stays 101 because the test is greater than 101.
                            if ((grdProduct.CurrentCell.Item as ClassFactorDetail).DisplayCount > 101)
                            {
                                (grdProduct.CurrentCell.Item as ClassFactorDetail).DisplayCount = 100;
                                lstProduce[selectedIndex].DisplayCount = 100;
                            }
                            lstProduce[selectedIndex].FactorDetail_Count = lstProduce[selectedIndex].DisplayCount;
                        }
                        else 
                        {
                            // Other types take the typed RequestCount as both the stored and the
                            // displayed count.
                            lstProduce[selectedIndex].FactorDetail_Count = lstProduce[selectedIndex].RequestCount;
                            lstProduce[selectedIndex].DisplayCount = lstProduce[selectedIndex].RequestCount;
                        }
                    }
                    else if (e.Column == colDesc)
                    {
                        if (lstProduce[selectedIndex].FactorDetail_Description != "")
                        {
                            // Text just picked with PageUp or PageDown is not stored again; the
                            // flag is cleared so the next typed description is stored.
                            if (!IsPageUpOrDown)
                                new csTempDictionary().InsertTempDictionary(lstProduce[selectedIndex].FactorDetail_Description);
                            else
                                IsPageUpOrDown = false;
                        }
                    }
                    grdProduct.UpdateLayout();
                }
                else {
                    // With no selected row the flag is still reset, so it cannot linger into a
                    // later edit.
                    IsPageUpOrDown = false;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Decides per column whether editing starts. The unit column is editable only for types 41
        /// and 56 and is otherwise skipped with GoToNextCell. The row number column never edits.
        /// The code and name columns open the product search. The count column opens the unit
        /// dialog when the product has two or more units.
        /// </summary>
        private void grdProduct_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                if ((e.Row.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID != 41 && (e.Row.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID != 56 && e.Column == colPrUnit)
                {
                    e.Cancel = true; GoToNextCell();
                    return;
                }

                if (e.Column == colRow)
                {
                    e.Cancel = true;
                }
                if (e.Column == colPrCode || e.Column == colPrName)
                {
                    // Product_Closing fills the row while this dialog closes, before ShowDialog
                    // returns.
                    winSearchProduct win = new winSearchProduct(0, false);
                    {
                        win.Closing += Product_Closing;
                        win.ShowInTaskbar = true;
                        win.FontFamily = this.FontFamily;
                        win.FontSize = this.FontSize;
                        win.ShowDialog();
                        ProductSearch = win.selectProduct;

                        // Stores the dialog's final size under grid setting 89.
                        new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(win.Width),Convert.ToInt32(win.Height),89);
                    }
                }
                if (e.Column == colPrCount)
                {
                    if (grdProduct.SelectedItem != null)
                    {
                        var row = e.Row.Item as ClassFactorDetail;
                        // True when at least two of the three unit ids are non-zero, so there is a
                        // unit to choose between.
                        if ((row.unit1 != 0 && row.unit2 != 0) || (row.unit1 != 0 && row.unit3 != 0) || (row.unit2 != 0 && row.unit3 != 0))
                        {
                            WinUnitProductxaml winRu = new WinUnitProductxaml((e.Row.Item as ClassFactorDetail));
                            // unit_Closing runs unitset, which copies the dialog's quantity and
                            // unit into the row.
                            winRu.Closing += unit_Closing;
                            winRu.ShowDialog();
                        }
                    }
                }
               
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Once a type 42 row is selected, every column except description, add, row number, name,
        /// code and count becomes read-only. This handler never sets them back to editable.
        /// </summary>
        private void grdProduct_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (grdProduct.SelectedItem != null)
                {
                    if ((grdProduct.SelectedItem as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 42)
                    {
                        foreach (DataGridColumn column in grdProduct.Columns)
                        {
                            if (column != colDesc && column != colAdd && column != colRow && column != colPrName && column != colPrCode && column != colPrCount)
                            {
                                column.IsReadOnly = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Maps keys to grid actions. Enter and Left move to the next cell, and Right moves to the
        /// previous one. Add multiplies a count, Insert adds a row, and Delete outside an edit
        /// removes the row. Escape drops an empty last row. Other keys on the count cell limit
        /// types 42 to 45, and PageUp or PageDown on the description cell open a dictionary.
        /// </summary>
        private void grdProduct_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    GoToNextCell(); e.Handled = true;
                }
                else if (e.Key == Key.Add)
                {
                    if (grdProduct.CurrentCell.Column == colPrCount)
                    {
                        // For types other than 42 and 45, Add multiplies the displayed count by
                        // 1000, so 5 becomes 5000.
                        if ((grdProduct.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID != 42 && (grdProduct.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID != 45)
                        {
                            (grdProduct.CurrentCell.Item as ClassFactorDetail).DisplayCount = (grdProduct.CurrentCell.Item as ClassFactorDetail).DisplayCount * 1000;
                            ((grdProduct.CurrentCell.Column.GetCellContent(grdProduct.CurrentCell.Item)) as TextBox).SelectionStart = ((grdProduct.CurrentCell.Column.GetCellContent(grdProduct.CurrentCell.Item)) as TextBox).ToString().Length;
                            e.Handled = true;
                        }
                    }
                }
                else if (e.Key == Key.Left)
                {
                    GoToNextCell(); e.Handled = true;
                }
                else if (e.Key == Key.Right)
                {
                    GoToPreviousCell(); e.Handled = true;
                }
                else if (e.Key == Key.Insert)
                {
                    AddNewRow();
                }
                else if (e.Key == Key.Delete && !((grdProduct.CurrentCell.Column?.GetCellContent(grdProduct.CurrentCell.Item)?.Parent as System.Windows.Controls.DataGridCell)?.IsEditing ?? false))
                {
                    DeleteRow(); e.Handled = true;
                }
                else if (e.Key == Key.Escape &&
                    lstProduce[grdProduct.Items.Count - 1].FactorDetail_ProductCode == null
                    && grdProduct.Items.Count > 1)
                {

                    try
                    {
                        grdProduct.SelectedIndex = grdProduct.Items.Count - 1;
                        DeleteRow();
                    }
                    catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
                }
                else if (grdProduct.CurrentCell.Column == colPrCount)
                {
                    // Types 42 to 45 are limited to 100 when the displayed count is above 101, as
                    // in CellEditEnding.
                    if ((grdProduct.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 42 ||
                        (grdProduct.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 43 ||
                        (grdProduct.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 44 ||
                        (grdProduct.CurrentCell.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 45)
                    {
                        if ((grdProduct.CurrentCell.Item as ClassFactorDetail).DisplayCount > 101)
                        {
                            (grdProduct.CurrentCell.Item as ClassFactorDetail).DisplayCount = 100;
                            ((grdProduct.CurrentCell.Column.GetCellContent(grdProduct.CurrentCell.Item)) as TextBox).SelectionStart = ((grdProduct.CurrentCell.Column.GetCellContent(grdProduct.CurrentCell.Item)) as TextBox).ToString().Length; e.Handled = true;
                        }
                    }
                }
                else if (e.Key == Key.Prior && grdProduct.CurrentCell.Column == colDesc)
                {
                    // PageUp always marks the text as a dictionary pick; PageDown does so only
                    // when the cell was empty.
                    IsPageUpOrDown = true;
                    new csShowDictionary().dictionarystatic(4, (grdProduct.CurrentCell.Column.GetCellContent(grdProduct.CurrentCell.Item)) as TextBox); e.Handled = true;
                }
                else if (e.Key == Key.Next && grdProduct.CurrentCell.Column == colDesc)
                {
                    if (((grdProduct.CurrentCell.Column.GetCellContent(grdProduct.CurrentCell.Item)) as TextBox).Text == "")
                        IsPageUpOrDown = true;

                    new csShowDictionary().dictionary((grdProduct.CurrentCell.Column.GetCellContent(grdProduct.CurrentCell.Item)) as TextBox); e.Handled = true;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Removes the selected row. When it is the only row, a blank row replaces it so the grid
        /// never goes empty. Otherwise the new last row gets the visible add button. Rebinding to
        /// null and back makes the grid redraw the changed list.
        /// </summary>
        void DeleteRow()
        {
            try
            {
                if (grdProduct.SelectedIndex > -1 && grdProduct.Items.Count == 1)
                {
                    // The pending edit is cancelled before removal so it is not committed to a row
                    // that is about to go.
                    grdProduct.CancelEdit();
                    lstProduce.Remove(lstProduce[grdProduct.SelectedIndex]);
                    var class2 = new ClassFactorDetail();
                    grdProduct.CancelEdit();
                    grdProduct.ItemsSource = null;
                    lstProduce.Add(class2);
                    grdProduct.ItemsSource = lstProduce;
                }
                else if (grdProduct.SelectedIndex > -1 && grdProduct.Items.Count > 1)
                {
                    grdProduct.CancelEdit();
                    lstProduce.Remove(lstProduce[grdProduct.SelectedIndex]);
                    // The new last row shows the add button, which AddNewRow hides on every row
                    // but the newest.
                    lstProduce[lstProduce.Count - 1].visible = Visibility.Visible;
                    grdProduct.CancelEdit();
                    grdProduct.ItemsSource = null;
                    grdProduct.ItemsSource = lstProduce;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The context menu delete runs the same rules as the Delete key.
                DeleteRow();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Fills the selected row only when the dialog returns a product with a positive id;
        /// closing without a pick leaves the row as it was.
        /// </summary>
        private void Product_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                var selectedProduct = (sender as winSearchProduct).selectProduct;
                if (selectedProduct != null && selectedProduct.Product_ID > 0)
                {
                    ProductSearch = selectedProduct;
                    productFillInlist();
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Copies the picked product into the selected lstProduce row. It resets the counts to 1,
        /// locks columns by product type, builds the row's unit list and picks its unit. It then
        /// rebinds the grid and queues a move into the request count cell. It returns false only
        /// when the user declines a duplicate.
        /// </summary>
        private bool productFillInlist()
        {
            bool Output = true;

            try
            {
                if (ProductSearch != null)
                    if (ProductSearch.Product_ID > 0)
                    {
                        // The duplicate question is asked only when user option 413 is on;
                        // otherwise the same product may fill several rows without a prompt.
                        if (lstProduce.Any(a => a.FactorDetail_ProductID == ProductSearch.Product_ID) && new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(413))
                        {
                            // IndexOf is 0-based, so adding 1 gives the row number shown, such as
                            // 1 for the first row.
                            var index = lstProduce.IndexOf(lstProduce.Where(w => w.FactorDetail_ProductID == ProductSearch.Product_ID).FirstOrDefault()) + 1;
                            if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ProductInRow", "این کالا در ردیف شماره") + index + Lang.ChangLanguage("Message.IsExistContinue", "وجود دارد آیا ادامه میدهید؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Hand) == MessageBoxResult.No)
                                return false;
                        }

                        // The row written is the grid's selected index, so a grid with no
                        // selection leaves index -1 and the catch logs the error.
                        int selectedIndex = grdProduct.SelectedIndex;
                        //اضافه کردن کالا به لیست
                        lstProduce[selectedIndex].FactorDetail_ProductID = ProductSearch.Product_ID;
                        lstProduce[selectedIndex].FactorDetail_ProductName = ProductSearch.Product_Name;
                        lstProduce[selectedIndex].FactorDetail_ProductCode = ProductSearch.Product_Code;
                        lstProduce[selectedIndex].FactorDetail_ProductLatin = ProductSearch.Product_LatinName;
                        lstProduce[selectedIndex].FactorDetail_ProductDescription = ProductSearch.Product_Description;
                        lstProduce[selectedIndex].StockPrice = ProductSearch.Product_StockPrice ?? 0;
                        lstProduce[selectedIndex].FactorDetail_ReferFactoDetailID = ProductSearch.Product_Type;
                        lstProduce[selectedIndex].SerialPrimery = ProductSearch.Product_PrimerySerial;
                        lstProduce[selectedIndex].FactorDetail_Count = 1;
                        lstProduce[selectedIndex].flagAshantune = true;
                        lstProduce[selectedIndex].DisplayCount = 1;
                        lstProduce[selectedIndex].RequestCount = 1;
                        // Type 55 locks every column except description, add, row number, name and
                        // code, which includes the count column.
                        if (lstProduce[selectedIndex].FactorDetail_ReferFactoDetailID == 55)
                        {
                            lstProduce[selectedIndex].FactorDetail_Count = 1;
                            foreach (DataGridColumn column in grdProduct.Columns)
                            {
                                if (column != colDesc && column != colAdd && column != colRow && column != colPrName && column != colPrCode)
                                {
                                    column.IsReadOnly = true;
                                }
                            }

                        }
                        // Types 42 to 44 lock the same columns but keep the count column editable.
                        if (lstProduce[selectedIndex].FactorDetail_ReferFactoDetailID == 42 || lstProduce[selectedIndex].FactorDetail_ReferFactoDetailID == 43 || lstProduce[selectedIndex].FactorDetail_ReferFactoDetailID == 44)
                        {
                            lstProduce[selectedIndex].FactorDetail_Count = 1;
                            foreach (DataGridColumn column in grdProduct.Columns)
                            {
                                if (column != colDesc && column != colAdd && column != colRow && column != colPrName && column != colPrCode && column != colPrCount)
                                {
                                    column.IsReadOnly = true;
                                }
                            }
                        }


                        //ایجاد لیست واحدها
                        lstProduce[selectedIndex].RatioSecondTofirst = ProductSearch.Product_RatioSecondTofirst ?? 1;
                        // Missing ratios default to 1 and missing unit ids to 0; the unit checks
                        // below read 0 as no unit.
                        lstProduce[selectedIndex].RatioThirdToSecond = ProductSearch.Product_RatioThirdToSecond ?? 1;
                        lstProduce[selectedIndex].unit1 = ProductSearch.Product_UnitFirst_ID ?? 0;
                        lstProduce[selectedIndex].unit2 = ProductSearch.Product_UnitSecond ?? 0;
                        lstProduce[selectedIndex].unit3 = ProductSearch.Product_UnitThird ?? 0;
                        lstProduce[selectedIndex].FactorDetail_ProductID = ProductSearch.Product_ID;
                        lstProduce[selectedIndex].lstUnit = new List<csSelectUnit>();

                        //نمایش متن واحدها در نتیجه جستجو بر اساس واحد پیش فرض موجود در تعریف کالا
                        if (lstProduce[selectedIndex].unit1 != 0)
                        {
                            // Units are added in first, second, third order; a unit id not found
                            // in unitMem gets a null title.
                            lstProduce[selectedIndex].lstUnit.Add(new csSelectUnit { idUnit = lstProduce[selectedIndex].unit1, unitTitle = unitMem.Where(w => w.Unit_ID == lstProduce[selectedIndex].unit1).Select(s => s.Unit_Unit).FirstOrDefault() });
                        }
                        if (lstProduce[selectedIndex].unit2 != 0)
                        {
                            lstProduce[selectedIndex].lstUnit.Add(new csSelectUnit { idUnit = lstProduce[selectedIndex].unit2, unitTitle = unitMem.Where(w => w.Unit_ID == lstProduce[selectedIndex].unit2).Select(s => s.Unit_Unit).FirstOrDefault() });
                        }
                        if (lstProduce[selectedIndex].unit3 != 0)
                        {
                            lstProduce[selectedIndex].lstUnit.Add(new csSelectUnit { idUnit = lstProduce[selectedIndex].unit3, unitTitle = unitMem.Where(w => w.Unit_ID == lstProduce[selectedIndex].unit3).Select(s => s.Unit_Unit).FirstOrDefault() });
                        }

                        // Product_DefaultUnitShow is a position in lstUnit, used only when it is
                        // set, not -1 and within the list. Example: two units with a default of 1
                        // picks the second. A default of 2 falls back, and the fallback picks the
                        // last unit when a second or third unit exists, otherwise the first.
                        if (ProductSearch.Product_DefaultUnitShow != null && ProductSearch.Product_DefaultUnitShow != -1 && lstProduce[selectedIndex].lstUnit.Count() > (ProductSearch.Product_DefaultUnitShow ?? -1))
                        {
                            lstProduce[selectedIndex].selectUnit = lstProduce[selectedIndex].lstUnit[ProductSearch.Product_DefaultUnitShow ?? -1];
                        }
                        else
                        {
                            if (lstProduce[selectedIndex].unit3 != 0)
                                lstProduce[selectedIndex].selectUnit = lstProduce[selectedIndex].lstUnit[lstProduce[selectedIndex].lstUnit.Count - 1];
                            else if (lstProduce[selectedIndex].unit2 != 0)
                                lstProduce[selectedIndex].selectUnit = lstProduce[selectedIndex].lstUnit[lstProduce[selectedIndex].lstUnit.Count - 1];
                            else if (lstProduce[selectedIndex].unit1 != 0)
                                lstProduce[selectedIndex].selectUnit = lstProduce[selectedIndex].lstUnit[0];
                        }
                        // Keeps the chosen unit's title, or an empty string when the product has
                        // no units.
                        unit = lstProduce[selectedIndex].selectUnit != null ? lstProduce[selectedIndex].selectUnit.unitTitle : "";


                        // The selection is saved and restored around the rebinding, which would
                        // otherwise reset it.
                        select = grdProduct.SelectedIndex;
                        grdProduct.CancelEdit();
                        grdProduct.ItemsSource = null;
                        grdProduct.ItemsSource = lstProduce;
                        grdProduct.SelectedIndex = select;
                        grdProduct.Focus();

                        //انتقال به سلول خاصی بعد از انتخاب کالای مورد نظر
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            try
                            {

                                // Queued on the UI thread, so it runs after this method and the
                                // rebinding finish. It then moves to the column whose
                                // HeaderStringFormat is General.RequestCount and starts editing.
                                grdProduct.CurrentCell = new DataGridCellInfo(grdProduct.SelectedItem, grdProduct.Columns.Where(w => w.HeaderStringFormat == "General.RequestCount").FirstOrDefault());
                                grdProduct.Focus();
                                grdProduct.BeginEdit();

                            }
                            catch (Exception)
                            {
                                // The outer catch has already finished when this queued action
                                // runs, so an error here is rethrown instead of being logged by
                                // it.
                                throw;
                            }
                        }));
                    }
                // Cleared whether or not a row was filled, so each fill needs a new pick.
                ProductSearch = null;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return Output;
        }

        /// <summary>
        /// Runs after the unit dialog closes, so the quantity it left in Factor.MegdarKala is
        /// copied into the row.
        /// </summary>
        private void unit_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                unitset();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Uses Factor.MegdarKala when it is positive and keeps the row's count otherwise, then
        /// copies the chosen unit's title and id. For example, 12 sets both the count and the
        /// display to 12, while 0 keeps the old count. It resets the shared value to 0 so a later
        /// call does not reuse it.
        /// </summary>
        void unitset()
        {
            try
            {
                int selectedIndex = grdProduct.SelectedIndex;
                if (selectedIndex >= 0)
                {
                    lstProduce[selectedIndex].FactorDetail_Count = Factor.MegdarKala > 0 ? Factor.MegdarKala : lstProduce[selectedIndex].FactorDetail_Count;
                    lstProduce[selectedIndex].DisplayCount = lstProduce[selectedIndex].FactorDetail_Count;
                    // The row's selectUnit must be set, otherwise the catch logs the error and the
                    // grid is not rebound.
                    lstProduce[selectedIndex].FactorDetail_Unit = lstProduce[selectedIndex].selectUnit.unitTitle;
                    lstProduce[selectedIndex].FactorDetail_ProductUnit = lstProduce[selectedIndex].selectUnit.idUnit;
                    Factor.MegdarKala = 0;
                }
                // Rebinding runs even with no selected row, and restoring index -1 then leaves
                // nothing selected.
                grdProduct.CancelEdit();
                grdProduct.ItemsSource = null;
                grdProduct.ItemsSource = lstProduce;
                grdProduct.SelectedIndex = selectedIndex;
                grdProduct.Focus();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Moves right through columns by DisplayIndex. From the add column it adds a row.
        /// Collapsed or read-only columns are skipped by recursion. From the last column on the
        /// last row it returns to column 0 of the same row; on other rows it goes to the next row
        /// at display index 2 and starts editing.
        /// </summary>
        void GoToNextCell()
        {
            try
            {
                if (grdProduct.SelectedItem != null && grdProduct.CurrentCell != null)
                {
                    var ColumnsCounts = grdProduct.Columns.Count;

                    if (grdProduct.CurrentCell.Column == colAdd)
                    {
                        AddNewRow();
                    }
                    else if (grdProduct.CurrentCell.Column.DisplayIndex < ColumnsCounts - 1)
                    {
                        var Nextindex = grdProduct.CurrentCell.Column.DisplayIndex + 1;


                        DataGridColumn columnNext = grdProduct.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault();
                        // A skipped column becomes the current cell before the recursive call, so
                        // the next step starts from it; the recursion stops at the last column at
                        // the latest.
                        if (columnNext.Visibility == Visibility.Collapsed || columnNext.IsReadOnly == true)
                        {
                            grdProduct.CurrentCell = new DataGridCellInfo(grdProduct.SelectedItem, columnNext);
                            GoToNextCell();
                        }
                        else
                        {
                            grdProduct.CurrentCell = new DataGridCellInfo(grdProduct.SelectedItem, columnNext);
                            grdProduct.Focus();
                            grdProduct.BeginEdit();
                        }
                    }
                    else if (grdProduct.SelectedIndex == grdProduct.Items.Count - 1)
                    {
                        // No edit starts here, so focus rests on the row's first column.
                        grdProduct.CurrentCell = new DataGridCellInfo(grdProduct.SelectedItem, grdProduct.Columns[0]);
                        grdProduct.Focus();
                    }
                    else
                    {
                        grdProduct.SelectedIndex = grdProduct.SelectedIndex + 1;
                        // The next row starts at the column with display index 2, the same lower
                        // bound GoToPreviousCell uses.
                        grdProduct.CurrentCell = new DataGridCellInfo(grdProduct.SelectedItem, grdProduct.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                        grdProduct.Focus();
                        grdProduct.BeginEdit();
                    }
                }

            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Moves left by DisplayIndex but never past display index 2, and never changes the row.
        /// Collapsed or read-only columns are skipped by recursion; if the column at index 2 is
        /// read-only, the current cell stays there without editing.
        /// </summary>
        void GoToPreviousCell()
        {
            try
            {
                if (grdProduct.SelectedItem != null && grdProduct.CurrentCell != null)
                {
                    var ColumnsCounts = grdProduct.Columns.Count;

                    if (grdProduct.CurrentCell.Column.DisplayIndex > 2)
                    {
                        var PreviousInex = grdProduct.CurrentCell.Column.DisplayIndex - 1;

                        DataGridColumn columnPrevisou = grdProduct.Columns.Where(w => w.DisplayIndex == PreviousInex).FirstOrDefault();
                        if (columnPrevisou.Visibility == Visibility.Collapsed || columnPrevisou.IsReadOnly == true)
                        {
                            grdProduct.CurrentCell = new DataGridCellInfo(grdProduct.SelectedItem, columnPrevisou);
                            GoToPreviousCell();
                        }
                        else
                        {
                            grdProduct.CurrentCell = new DataGridCellInfo(grdProduct.SelectedItem, columnPrevisou);
                            grdProduct.Focus();
                            grdProduct.BeginEdit();
                        }
                    }
                }

            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }


        

        /// <summary>
        /// Adds a blank row at the end, hides the add button on the previous last row, and sets the
        /// shared quantity to 1. It then selects the new row and edits its product code column. The
        /// row count is checked before adding; past the limit a warning shows and nothing changes.
        /// </summary>
        void AddNewRow()
        {
            try
            {
                if (lstProduce.Count < 501)
                {
                    if (PermissionContinueEnterInfo == true)
                    {
                        var class2 = new ClassFactorDetail();
                        lstProduce.Add(class2);
                        // Only the newest row shows the plus button.
                        if (lstProduce.Count > 1)
                            lstProduce[lstProduce.Count - 2].visible = Visibility.Collapsed;
                        grdProduct.CancelEdit();
                        grdProduct.ItemsSource = null;
                        grdProduct.ItemsSource = lstProduce;
                        // The shared quantity starts at 1 for the new row; unitset reads and then
                        // clears it.
                        Factor.MegdarKala = 1;

                        grdProduct.Focus();
                        grdProduct.SelectedIndex = grdProduct.Items.Count - 1;
                        // The column is found by its literal header text, so a column whose header
                        // differs leaves no target column.
                        grdProduct.CurrentCell = new DataGridCellInfo(grdProduct.SelectedItem, grdProduct.Columns.Where(w => w.Header.ToString() == "کد کالا").FirstOrDefault());
                        grdProduct.Focus();
                        grdProduct.BeginEdit();
                    }
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.NoAccessToBuyMoreLast", "حداکـثر ردیف های مجاز در یک فاکتور 500 عدد می باشد"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }


        /// <summary>
        /// The add button shares AddNewRow with the Insert key and the add column.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddNewRow();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        #endregion


        #region ComboBox Event
        /// <summary>
        /// Up and Down step through the combo's items, stopping at the first and last item.
        /// </summary>
        private void cmbVisitorDetail_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Up && (sender as ComboBox).SelectedIndex > 0)
                {
                    (sender as ComboBox).SelectedIndex--;
                }
                else if (e.Key == Key.Down && (sender as ComboBox).SelectedIndex < (sender as ComboBox).Items.Count - 1)
                {
                    (sender as ComboBox).SelectedIndex++;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// The unit combo opens as soon as the cell editor loads, so the user can pick a unit
        /// without another click.
        /// </summary>
        private void cmbUnitProduct_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Stores the chosen position on the picked csSelectUnit; no pick (index -1) leaves it
        /// unchanged.
        /// </summary>
        private void cmbUnitProduct_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                if ((sender as ComboBox).SelectedIndex != -1)
                {
                    ((sender as ComboBox).SelectedItem as csSelectUnit).Selectedindex = (sender as ComboBox).SelectedIndex;
                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
        #endregion 
        #endregion 
    }
}
