/*
 * Fills two filter combo boxes, one with product groups and one with price lists, then fills a
 * data grid with price rows for the chosen product, group and price list. The search hides the
 * price columns from index 5 on, except the one matching the chosen list's tag, or shows them all
 * when no list is chosen. When the print drop-down loads, it is filled with buttons that all share
 * one click handler. That handler prints the grid's rows under a header built from the current
 * filter choices. Saving sends the grid's row list to a price-list insert and shows a message when
 * the insert succeeds.
 */
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for ucListSetFeeSaleNewDev.xaml
    /// </summary>
    public partial class ucListSetFeeSaleNewDev : UserControl
    {
        /// <summary>
        /// Supplies translated captions, falling back to the Persian text given with each key.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        SharedDLL.DocumentEngine.OperationLoad.GetProductProfit LoadOperation = new SharedDLL.DocumentEngine.OperationLoad.GetProductProfit();

        /// <summary>
        /// Number of rows returned by the last search, set at the end of searchProduct.
        /// </summary>
        int count = 0;
        /// <summary>
        /// Supplies the four price titles copied into the print header and passed to print
        /// preparation.
        /// </summary>
        SharedDLL.fld_ControlClass.fld_Product.csTitlePriceList TitleFeeSale = new SharedDLL.fld_ControlClass.fld_Product.csTitlePriceList();
        /// <summary>
        /// Passed as the first argument to GetPrintFile when the print buttons are built.
        /// </summary>
        int atf = 125;

        public ucListSetFeeSaleNewDev()
        {
            // Must run before the loaders, because they set properties on the named combo boxes.
            InitializeComponent();

            LoadcmbGroup();
            LoadcmbFeeSale();
            // Runs after both combos are filled, because the search reads their selected indexes.
            searchProduct();
        }

        private void LoadcmbGroup()
        {
            try
            {
                var listCmbItems = new SharedDLL.LoadComboBoxes().LoadProductGroup();
                // Placeholder with Tag -1; searchProduct and Printing test SelectedIndex > 0, so
                // this entry means no group filter.
                listCmbItems.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });
                this.cmbGroupProduct.SelectedIndex = 0;
                this.cmbGroupProduct.ItemsSource = null;
                this.cmbGroupProduct.ItemsSource = listCmbItems;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void LoadcmbFeeSale()
        {
            try
            {
                var listCmbItems = new SharedDLL.LoadComboBoxes().LoadFeeSale();
                listCmbItems.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });
                // Default price sits at index 1 with Tag 0. Choosing it gives parentFeeSale "[0]"
                // and shows only column 5 (0 + 5). Lists from LoadFeeSale follow it, and each
                // one's Tag picks column Tag + 5.
                listCmbItems.Insert(1, new ComboBoxItem() { Content = Lang.ChangLanguage("General.DefaultPrice", "قیمت پیش فرض"), Tag = 0 });
                this.cmbListPriceProduct.SelectedIndex = 0;
                this.cmbListPriceProduct.ItemsSource = null;
                this.cmbListPriceProduct.ItemsSource = listCmbItems;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Re-runs the search with the current filters; searchProduct also catches and reports its
        /// own exceptions.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                searchProduct();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        public void searchProduct()
        {
            try
            {
                // Wraps the chosen list's tag in brackets; for example, Tag 3 gives "[3]", and the
                // placeholder gives an empty string.
                var parentFeeSale = cmbListPriceProduct.SelectedIndex > 0 ? "[" + (this.cmbListPriceProduct.SelectedItem as ComboBoxItem).Tag.ToString() + "]" : "";

                Report.SQLReport.Classess.ClassFillMyForm filler = new Report.SQLReport.Classess.ClassFillMyForm();
                // Passes the product code only when ucProduct holds a product whose ID isn't 0 and
                // cmbParentProduct is past index 0, and otherwise passes "0". The group tag is
                // passed the same way, with "0" for no group.
                var listPrice = filler.GetListPrice(((this.ucProduct.SelectedProduct?.Product_ID != 0) && cmbParentProduct?.SelectedIndex > 0) ? this.ucProduct.SelectedProduct?.Product_Code.ToString() : "0", (this.cmbGroupProduct.SelectedIndex > 0) ? (this.cmbGroupProduct.SelectedItem as ComboBoxItem).Tag.ToString() : "0", parentFeeSale,false);

                int columncount = myDataGrid.Columns.Count;
                // Columns 0–4 are left alone. For example, Tag 2 hides columns 5 onward and then
                // shows column 7.
                if (cmbListPriceProduct.SelectedIndex > 0 )
                 {
                    for (int i = 5; i < columncount; i++)
                    {
                        myDataGrid.Columns[i].Visible = false;
                    }
                    // A tag that isn't numeric makes Parse throw, which the catch below reports,
                    // and the grid keeps its old rows.
                    var SelectedFefeSales = System.Int32.Parse((this.cmbListPriceProduct.SelectedItem as ComboBoxItem).Tag.ToString());
                    myDataGrid.Columns[SelectedFefeSales + 5].Visible = true;
                }
                else
                {
                    for (int i = 5; i < columncount; i++)
                    {
                        myDataGrid.Columns[i].Visible = true;
                    }
                }

                // Clears the source and selection before assigning the new list, so the grid
                // rebinds to it.
                this.myDataGrid.ItemsSource = null;
                this.myDataGrid.SelectedItem = null;
                this.myDataGrid.ItemsSource = listPrice;
                count = listPrice.Count;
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
                // Clearing first keeps repeated Loaded events from adding the buttons twice.
                this.stpPrint.Children.Clear();
                var list = (new Report.fld_Report.csReportFilePrint()).GetPrintFile(this.atf, "", 0);


                foreach (var item in list)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                // Wires every button to the same handler only after all of them are added; that
                // handler works out which print to run.
                foreach (var it in stpPrint.Children)
                {
                    ((Button)it).Click += new System.Windows.RoutedEventHandler(splbtnPrint_Click_1);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Prints only when the drop-down holds buttons. It uses the sender if it is one of
                // them, and otherwise uses the first button.
                if ((this.splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    var h = (((this.splbtnPrint.DropDownContent as StackPanel).Children.Contains(sender as UIElement) ? sender : (this.splbtnPrint.DropDownContent as StackPanel).Children[0]) as Button);
                    Printing(h, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        
        public void Printing(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button's Tag carries the print id handed to SetPriceListPrint.
                var PrintId = (sender as Button).Tag.ToString();
                string Tag = "";
                // The control's tooltip text is passed to print preparation as a tag; it stays
                // empty when there is no tooltip.
                if (this.ToolTip != null)
                    Tag = this.ToolTip?.ToString();


                Report.fld_Report.csSearchHeader ObjSearchHeader = new Report.fld_Report.csSearchHeader();
                // Each header field is null when its combo is on the placeholder. The product name
                // comes from ucProduct, not from the combo.
                ObjSearchHeader.ProductParenet = cmbParentProduct.SelectedIndex > 0 ? this.ucProduct.SelectedProduct.Product_Name.ToString() : null;
                ObjSearchHeader.ProductGroup = (this.cmbGroupProduct.SelectedIndex > 0) ? (this.cmbGroupProduct.SelectedItem as ComboBoxItem).Content.ToString() : null;
                ObjSearchHeader.FeeSale_Buy = (this.cmbListPriceProduct.SelectedIndex > 0) ? (this.cmbListPriceProduct.SelectedItem as ComboBoxItem).Content.ToString() : null;
                ObjSearchHeader.Title1 = TitleFeeSale.TitleFeeSale1;
                ObjSearchHeader.Title2 = TitleFeeSale.TitleFeeSale2;
                ObjSearchHeader.Title3 = TitleFeeSale.TitleFeeSale3;
                ObjSearchHeader.Title4 = TitleFeeSale.TitleFeeSale4;

                (new Report.fld_Report.csPrintPrepare()).SetPriceListPrint(PrintId, SharedDLL.SharedClassStatic.USID, null, null, Tag, this.myDataGrid.ItemsSource as System.Collections.Generic.List<SharedDLL.fld_ControlClass.csProduct>, TitleFeeSale, ObjSearchHeader);

                // Writes a log entry through SaveLog once print preparation has returned without
                // throwing.
                var ObjCls = new DataBase.ClassSettings();
                ObjCls.SaveLog(871, 0);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MarkModifyRow();

                // Sends the whole grid list, not just the edited rows. The cast yields null if
                // ItemsSource isn't a List<csProduct>.
                var _Obj = this.myDataGrid.ItemsSource as System.Collections.Generic.List<SharedDLL.fld_ControlClass.csProduct>;

                var result = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProductPrice().InsertPriceList(_Obj);
                // Only a true result shows a message; a false result ends silently.
                if (result)
                {

                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo", "ذخیره با موفقیت انجام شد"), Lang.ChangLanguage("Header.Information", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
        }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void MarkModifyRow()
        {
            try
            {

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        
        private void cmbParentProduct_DropDownClosed(object sender, EventArgs e)
        {
            try
            {

                // Reduces the selection to 0 or 1: index 0 stays, and any other index becomes 1.
                // That includes -1 left by DropDownOpened. Index 1 is what lets searchProduct pass
                // the product code.
                if (this.cmbParentProduct.SelectedIndex == 0)
                {
                    this.cmbParentProduct.SelectedIndex = 0;
                }
                else
                {
                    this.cmbParentProduct.SelectedIndex = 1;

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
                // Clears the selection and moves focus to the product search box when the
                // drop-down opens, so the user picks a product there.
                this.cmbParentProduct.SelectedItem = null;
                this.ucProduct.txtSearchAll.Focus();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void grdAccounting_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }
        
    }
}
