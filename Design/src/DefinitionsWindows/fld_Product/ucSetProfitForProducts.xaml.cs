/*
 * Loads a product list, computes a new profit value and a new sale price for each listed row, and
 * writes them back to the Products table. SearchProducts fills AllProducts and binds only leaf
 * products (those no other product names as parent) to grdProduct. Calculate and CalcNewFeeSale
 * first rerun that search, then write computed cells into the grid and flag rows through
 * MarkModifyRow. The two save handlers read the flagged rows back and submit them through one data
 * context each. ShomareBarge, kept in step with txtShomareBarge, goes into every search, and
 * IsNewSaleChanged gates the sale-price save.
 */
using AccountingDataContext;
using Microsoft.Win32;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.DocumentEngine.OperationLoad;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using SharedDLL.fld_ControlClass.classes;
using DevExpress.Xpf.Grid;


namespace Design.DefinitionsWindows.fld_Product
{
    /// <summary>
    /// Interaction logic for ucSetProfitForProducts.xaml
    /// </summary>
    public partial class ucSetProfitForProducts : UserControl
    {
        /// <summary>
        /// Holds the result of the last search, parent products included. Calculate and
        /// CalcNewFeeSale replace it with the grid's bound leaf list, and btnSave_Click reads its
        /// flagged rows.
        /// </summary>
        List<csProduct> AllProducts = new List<csProduct>();
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Number taken from txtShomareBarge by int.TryParse and passed to GetProductList on every
        /// search. A failed parse sets it to 0, which is also its starting value.
        /// </summary>
        int ShomareBarge = 0;
        public ucSetProfitForProducts()
        {
            InitializeComponent();
            csSettDevGrid SettDevGrid = new csSettDevGrid();
            // Restores the saved column layout under key 190. Expander_Collapsed stores it under
            // the same key, so the two keys must stay equal for the layout to round-trip.
            SettDevGrid.LoadGridSetting(grdProduct.Columns.ToList(), 190);


        }

        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            csSettDevGrid SettDevGrid = new csSettDevGrid();
            // Stores the current column layout under key 190, the key the constructor loads from.
            SettDevGrid.SaveGridSetting(grdProduct.Columns.ToList(), 190);
        }

        private void cmbParentProduct_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Only index 0 is kept as chosen. Every other state becomes index 1, including -1
                // after DropDownOpened cleared the selection. So closing the list without a pick
                // selects index 1, and SearchProducts sees either 0 or a positive index.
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

        private void cmbParentProduct_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                // Clearing the selection here is what lets DropDownClosed turn a
                // closed-without-choice list into index 1. Focus moves to the product search box
                // so the user can type at once.
                cmbParentProduct.SelectedItem = null;
                ucProduct.txtSearchAll.Focus();

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            // Uses the stored ShomareBarge rather than reparsing the text box. The text box
            // handlers keep that value current.
            SearchProducts(ShomareBarge);
        }

        private void SearchProducts(int ShomareBarge = 0)
        {
            try
            {
                // A parent code limits the query only when ucProduct has a product and the combo
                // is past index 0. With no product selected, the null-conditional comparison is
                // null != 0, which is true, but the code read is still null, so no filter applies.
                long? ProductparetCode = null;
                if (ucProduct.SelectedProduct?.Product_ID != 0 && cmbParentProduct?.SelectedIndex > 0)
                {
                    ProductparetCode = ucProduct.SelectedProduct?.Product_Code;
                }



                // ShomareBarge goes in as the last argument. The other arguments are fixed for
                // this screen.
                AllProducts = new ClassFillList().GetProductList(SharedClassStatic.USID, null, ProductparetCode, 1, null, true, false, 1, true,ShomareBarge);
                // Keeps only products whose code is no other product's Product_ParentCode, which
                // drops group rows. For example, codes 10, 11 and 12, where 11 and 12 name 10 as
                // parent, leave 11 and 12. The nested Any makes this scale with the square of the
                // list size.
                List<csProduct> myList = AllProducts.Where(p => !AllProducts.Any(a => a.Product_ParentCode == p.Product_Code)).ToList();
                // Row numbers restart at 1 on every search and follow the order GetProductList
                // returned.
                int parentRow = 1;
                foreach (var parent in myList)
                {


                    parent.Row = parentRow++;


                }

                // Clearing ItemsSource before assigning the new list makes the grid drop the
                // previous binding before it shows the new rows.
                grdProduct.ItemsSource = null;
                grdProduct.ItemsSource = myList;


            }

            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

        }

        //Next With Keyboard 

        private void txtPercent_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Left or Return moves focus forward, and Right moves it back. Setting Handled keeps
            // the text box from also acting on the key.
            if (e.Key == Key.Left || e.Key == Key.Return)
            {
                GoNext();
                e.Handled = true;
            }
            if (e.Key == Key.Right)
            {
                GoPrevious();
                e.Handled = true;
            }
        }

        private void GoNext()
        {
            try
            {
                // Moves from whatever element holds keyboard focus. If no UIElement is focused,
                // nothing happens.
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement uiElement = Keyboard.FocusedElement as UIElement;
                if (uiElement != null)
                {
                    uiElement.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void GoPrevious()
        {
            try
            {
                // Same as GoNext, but in the Previous direction.
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement uiElement = Keyboard.FocusedElement as UIElement;
                if (uiElement != null)
                {
                    uiElement.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }


        private void PrintTable_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csGeneralSettingControlOperation GeneralSettingControlOperation = new csGeneralSettingControlOperation();
              // Prints the grid through the shared helper with key 1077, the same key the Excel
              // export uses.
              GeneralSettingControlOperation.PrintDev(grdProduct, tbView, 1077);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            csGeneralSettingControlOperation GeneralSettingControlOperation = new csGeneralSettingControlOperation();
            // Exports the grid with a fixed sheet title and key 1077.
            GeneralSettingControlOperation.ExcelExport(grdProduct, "تعیین قیمت فروش", 1077);

        }



        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire more than once. Clearing first stops buttons from piling up, and
                // because the panel is emptied, the click handler below is attached only once to
                // each new button.
                stpPrint.Children.Clear();
                // atf (166) selects which report files become print buttons.
                List<csReportFilePrint> FilePrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint t in FilePrint)
                {
                    this.stpPrint.Children.Add(t.pButton);
                }
                // Every generated print button shares the split button handler, which prints
                // with the button clicked.
                foreach (var item in stpPrint.Children)
                {

                    (item as Button).Click += new RoutedEventHandler(splbtnPrint_Click_1);

                }

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {

            try
            {
                // Printing uses the clicked report button's Tag (the first one's for the split
                // button itself) as the report title, so a missing Tag throws inside Printing.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    // A click raised by one of the dropdown's buttons prints that report. Any
                    // other sender, such as the split button itself, falls back to the first
                    // button. stpPrint and the DropDownContent panel are used here as the same
                    // list.
                    Button btn = (stpPrint.Children.Contains(sender as UIElement) ? sender : (splbtnPrint.DropDownContent as StackPanel).Children[0]) as Button;
                    Printing(btn);
                }


            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void Printing(Button btn, Object p = null)
        {
            try
            {
                // The report title is the button's Tag. A null Tag throws here, and the catch
                // below logs it.
                string Title = btn.Tag.ToString();
                csSearchHeader searchHeader = new csSearchHeader();
                // The header names the parent product only when the parent combo is past index 0,
                // matching the filter SearchProducts applied.
                searchHeader.ProductParenet =  cmbParentProduct.SelectedIndex > 0 ? ucProduct.SelectedProduct?.Product_Name.ToString() : null;
                // Prints the rows as the grid currently filters and sorts them, not the whole
                // AllProducts list.
                List<csProduct> myList = GridManager<csProduct>.GetFilteredSortData(grdProduct);
                csPrintPrepare csPrintPrepare = new csPrintPrepare();
                csPrintPrepare.SetProductProfit(Title, SharedClassStatic.USID, myList, searchHeader);
                DataBase.ClassSettings SaveLog = new DataBase.ClassSettings();
                // Logs the print under code 1078 after the report has been prepared.
                SaveLog.SaveLog(1078, 0, null, null, null, null, null);
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

        }

        private void tbView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Only edits made with a selected row and a non-null current value flag that row. The
            // column comes from the view's current column, so the edited cell must still be
            // current when this runs.
            if (grdProduct.SelectedItem != null && grdProduct.CurrentCellValue != null)
                MarkModifyRow(grdProduct.SelectedItem as csProduct, (grdProduct.View as TableView).DataControl.CurrentColumn as GridColumn);
        }

        private void MarkModifyRow(csProduct myproduct, GridColumn gridColumn)
        {
            try
            {
                if (myproduct != null)
                {
                    // Columns are recognised by Tag. A profit edit flags the row for
                    // btnSave_Click. Edits in other columns leave the row unflagged, and a column
                    // with a null Tag throws and is logged.
                    if (gridColumn.Tag.ToString() == "General.ProductProfit")
                    {
                        myproduct.modify = true;
                    }
                    // A new sale price edit also sets IsNewSaleChanged, without which
                    // btnSaveNewFeeSale_Click writes nothing.
                    if (gridColumn.Tag.ToString() == "General.ProductNewFeeSale")
                    {
                        myproduct.modify = true;
                        IsNewSaleChanged = true;

                    }

                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

        }

        private void grdProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Return and Down go to the next row, and Up goes to the previous one. Handled is not
            // set, so the grid still receives these keys too.
            if (e.Key == Key.Return || e.Key == Key.Down)
                tbView.MoveNextRow();
            else if (e.Key == Key.Up)
                tbView.MovePrevRow();

        }

        /// <summary>
        /// Rounds toward zero by the step chosen in cmbRound. Index 0 keeps the value, and 1, 2 and
        /// 3 cut to multiples of 1000, 10000 and 100000. For example, 1234567 gives 1234567,
        /// 1234000, 1230000 and 1200000. Any other index, -1 included, returns 0. A quotient
        /// outside the int range throws on the cast and returns -1.
        /// </summary>
        private decimal CreateRoundedNumber(decimal calculatedValue)
        {

            decimal result = 0;
            try
            {
                switch (cmbRound.SelectedIndex)
                {
                    case 0:

                        result = calculatedValue;


                        break;
                    case 1:

                        result = ((int)(calculatedValue / 1000)) * 1000;
                        break;

                    case 2:

                        result = ((int)(calculatedValue / 10000)) * 10000;
                        break;

                    case 3:

                        result = ((int)(calculatedValue / 100000)) * 100000;
                        break;
                }

                return result;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
                return -1;
            }
        }
        /// <summary>
        /// Same rounding as CreateRoundedNumber, but driven by cmbRoundNewFeeSale, so the profit
        /// and sale-price steps can differ. For example, 345678 at index 2 gives 340000.
        /// </summary>
        private decimal CreateRoundedNumberNewFeeSale(decimal calculatedValue)
        {

            decimal result = 0;
            try
            {
                switch (cmbRoundNewFeeSale.SelectedIndex)
                {
                    case 0:

                        result = calculatedValue;


                        break;
                    case 1:

                        result = ((int)(calculatedValue / 1000)) * 1000;
                        break;

                    case 2:

                        result = ((int)(calculatedValue / 10000)) * 10000;
                        break;

                    case 3:

                        result = ((int)(calculatedValue / 100000)) * 100000;
                        break;
                }

                return result;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
                return -1;
            }
        }

        private void btnCalc_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The target column is found by its column chooser caption, so this text must
                // match that caption exactly, or colProfit will be null.
                var NewFeeSale = "حاشیه سود";
                Calculate(NewFeeSale);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Writes one computed value per filtered row into the column whose chooser caption equals
        /// SelectedColName. cmbTitle picks the base: Product_LastFeeBuy, Product_FeeBuyRial or
        /// Product_FeeNowCurrency. cmbPercent index 0 means percent, and any other index means a
        /// fixed amount. cmbUpDown picks the direction.
        /// </summary>
        private void Calculate(string SelectedColName)
        {

            // Divisor that turns the entered figure into a percentage of the base.
            int ddd = 100;
            try
            {
                decimal myTxt;
                // Text that does not parse leaves myTxt at 0, and the myTxt != 0 test below then
                // skips every write.
                decimal.TryParse(txtPercent.Text, out myTxt);

                // The cap of 100 applies only in percent mode. Fixed amounts have no upper limit.
                if (myTxt > 100 && cmbPercent.SelectedIndex == 0)
                {
                    AsanMessageBox.csAsanMessageBox.Show("حداکثر ضریب تغییر حاشیه سود 100 درصد می باشد", "", MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                // With nothing bound yet, the first press only loads products, and a second press
                // is needed to calculate.
                if (grdProduct.ItemsSource == null)
                {
                    SearchProducts(ShomareBarge);
                    return;
                }
                else
                {
                    // On No, nothing changes. On Yes, the search reruns and replaces the grid's
                    // objects, so edits and flags on the old objects are not carried into this
                    // calculation.
                    if (AsanMessageBox.csAsanMessageBox.Show("مبلغ های قبلی  پاک می شوند آیا ادامه می دهید؟", "", MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.No)
                        return;
                    SearchProducts(ShomareBarge);


                    // Rows follow the grid's current filter. The loop counter i is passed to
                    // SetCellValue as the row handle for each item in turn.
                    List<csProduct> myList = GridManager<csProduct>.GetFilteredData(grdProduct);

                    // A zero amount or a combo with no selection writes nothing and leaves
                    // AllProducts as the full search result.
                    if (myTxt != 0 && cmbPercent.SelectedIndex >= 0 && cmbTitle.SelectedIndex >= 0)
                    {
                        int i = 0;


                        // FirstOrDefault yields null when no column caption matches.
                        GridColumn colProfit = grdProduct.Columns.Where(p => p.ActualColumnChooserHeaderCaption.ToString() == SelectedColName).FirstOrDefault();

                        int UpDown;
                        decimal NewPrice;
                        if (cmbTitle.SelectedIndex == 0)
                        {
                            if (cmbPercent.SelectedIndex == 0)
                            {
                                // UpDown is 0 for a margin, 1 for an increase and -1 for a
                                // decrease, so the result is cost*p/100 plus cost times UpDown,
                                // or cost minus cost*p/100 for a decrease.
                                // With cost 200000 and 10: margin 20000, increase 220000, decrease
                                // 180000.
                                UpDown = cmbUpDown.SelectedIndex == 0 ? 0 : cmbUpDown.SelectedIndex == 1 ? 1 : -1;

                                decimal? Plus, Rate, Total;
                                foreach (csProduct csProduct in myList)
                                {
                                    Plus = csProduct.Product_LastFeeBuy * myTxt;
                                    Rate = Plus / ddd;

                                    Total = csProduct.Product_LastFeeBuy * UpDown;
                                    Total = UpDown < 0 ? -Total - Rate : Rate + Total;

                                    // A null base makes Total null, which becomes 0 before
                                    // rounding.
                                    NewPrice = CreateRoundedNumber(Total ?? 0);

                                    grdProduct.SetCellValue(i, colProfit, NewPrice);

                                    // Flagging each written row is what lets btnSave_Click pick it
                                    // up.
                                    MarkModifyRow(csProduct, colProfit);

                                    i++;
                                }
                            }
                            else
                            {
                                decimal? Rate;

                                foreach (csProduct csProduct in myList)
                                {
                                    decimal myValue;

                                    // In fixed-amount mode, index 0 adds myTxt and any other index
                                    // subtracts it, unlike percent mode, where index 1 raises the
                                    // value. A rounded negative result is clamped to 0. For
                                    // example, a base of 50000 minus 60000 gives 0.
                                    if (cmbUpDown.SelectedIndex == 0)
                                    {
                                        Rate = csProduct.Product_LastFeeBuy + myTxt;
                                        myValue = CreateRoundedNumber(Rate ?? 0);
                                    }
                                    else
                                    {
                                        Rate = csProduct.Product_LastFeeBuy - myTxt;
                                        myValue = CreateRoundedNumber(Rate ?? 0);
                                        if (myValue < 0) myValue = 0;
                                    }


                                    // With chCellNotZero checked, a row whose base is 0 gets 0
                                    // rather than the amount. For example, base 0 plus 5000 writes
                                    // 0 when checked and 5000 when unchecked.
                                    if (chCellNotZero.IsChecked == true)
                                    {
                                        if (csProduct.Product_LastFeeBuy != 0)
                                        {
                                            grdProduct.SetCellValue(i, colProfit, myValue);
                                        }
                                        else if (csProduct.Product_LastFeeBuy == 0)
                                        {
                                            grdProduct.SetCellValue(i, colProfit, 0);
                                        }

                                    }
                                    else
                                    {
                                        grdProduct.SetCellValue(i, colProfit, myValue);

                                    }
                                    i++;
                                    MarkModifyRow(csProduct, colProfit);
                                }
                            }
                        }
                        else if (cmbTitle.SelectedIndex == 1)
                        {
                            if (cmbPercent.SelectedIndex == 0)
                            {
                                // Same percent formula as the first base, applied to
                                // Product_FeeBuyRial.
                                UpDown = cmbUpDown.SelectedIndex == 0 ? 0 : cmbUpDown.SelectedIndex == 1 ? 1 : -1;

                                decimal? Plus, Rate, Total;
                                foreach (csProduct csProduct in myList)
                                {
                                    Plus = csProduct.Product_FeeBuyRial * myTxt;
                                    Rate = Plus / ddd;
                                    Total = csProduct.Product_FeeBuyRial * UpDown;
                                    Total = UpDown < 0 ? -Total - Rate : Rate + Total;
                                    NewPrice = CreateRoundedNumber(Total ?? 0);
                                    grdProduct.SetCellValue(i, colProfit, NewPrice);

                                    i++;
                                    MarkModifyRow(csProduct, colProfit);
                                }
                            }
                            else
                            {
                                decimal? Total;

                                foreach (csProduct csProduct in myList)
                                {
                                    decimal myValue;

                                    if (cmbUpDown.SelectedIndex == 0)
                                    {
                                        Total = csProduct.Product_FeeBuyRial + myTxt;
                                        myValue = CreateRoundedNumber(Total ?? 0);
                                    }
                                    else
                                    {
                                        Total = csProduct.Product_FeeBuyRial - myTxt;
                                        myValue = CreateRoundedNumber(Total ?? 0);
                                        if (myValue < 0) myValue = 0;
                                    }

                                    // Unlike the first base, the unchecked case is tested as ==
                                    // false, so an indeterminate check box writes nothing for this
                                    // row, although the row is still flagged.
                                    if (chCellNotZero.IsChecked == true)
                                    {
                                        if (csProduct.Product_FeeBuyRial != 0)
                                        {
                                            grdProduct.SetCellValue(i, colProfit, myValue);
                                        }
                                        else if (csProduct.Product_FeeBuyRial == 0)
                                        {
                                            grdProduct.SetCellValue(i, colProfit, 0);
                                        }

                                    }
                                    else if (chCellNotZero.IsChecked == false)
                                    {
                                        grdProduct.SetCellValue(i, colProfit, myValue);
                                    }

                                    i++;
                                    MarkModifyRow(csProduct, colProfit);
                                }
                            }
                        }
                        else if (cmbTitle.SelectedIndex == 2)
                        {
                            if (cmbPercent.SelectedIndex == 0)
                            {
                                // Same percent formula, applied to Product_FeeNowCurrency.
                                UpDown = cmbUpDown.SelectedIndex == 0 ? 0 : cmbUpDown.SelectedIndex == 1 ? 1 : -1;
                                decimal? Plus, Rate, Total;
                                foreach (csProduct csProduct in myList)
                                {
                                    Plus = csProduct.Product_FeeNowCurrency * myTxt;
                                    Rate = Plus / ddd;
                                    Total = csProduct.Product_FeeNowCurrency * UpDown;
                                    Total = UpDown < 0 ? -Total - Rate : Rate + Total;
                                    NewPrice = CreateRoundedNumber(Total ?? 0);

                                    grdProduct.SetCellValue(i, colProfit, NewPrice);

                                    i++;
                                    MarkModifyRow(csProduct, colProfit);
                                }
                            }
                            else
                            {
                                decimal? Rate;

                                foreach (csProduct csProduct in myList)
                                {
                                    decimal myValue;


                                    if (cmbUpDown.SelectedIndex == 0)
                                    {
                                        Rate = csProduct.Product_FeeNowCurrency + myTxt;
                                        myValue = CreateRoundedNumber(Rate ?? 0);
                                    }
                                    else
                                    {
                                        Rate = csProduct.Product_FeeNowCurrency - myTxt;
                                        myValue = CreateRoundedNumber(Rate ?? 0);
                                        if (myValue < 0) myValue = 0;
                                    }

                                    // Same zero handling as for Product_FeeBuyRial, including no
                                    // write when the check box is indeterminate.
                                    if (chCellNotZero.IsChecked == true)
                                    {

                                        if (csProduct.Product_FeeNowCurrency != 0)
                                        { 
                                          grdProduct.SetCellValue(i, colProfit, myValue); 
                                        }

                                        else if (csProduct.Product_FeeNowCurrency == 0)
                                        {
                                           grdProduct.SetCellValue(i, colProfit, 0);  
                                        }

                                        
                                    }
                                    else if (chCellNotZero.IsChecked == false)
                                    {
                                         grdProduct.SetCellValue(i, colProfit, myValue);
                                    }
                                    i++;
                                    MarkModifyRow(csProduct, colProfit);
                                }
                            }
                        }

                        // RefreshData redraws the cells written above.
                        grdProduct.RefreshData();
                        // Points AllProducts at the bound leaf list, which holds the flagged
                        // objects, so btnSave_Click saves them.
                        this.AllProducts = grdProduct.ItemsSource as List<csProduct>;
                    }




                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

       
        /// <summary>
        /// Copies ProductProfit of each flagged row in AllProducts onto the Products record with
        /// the same Product_ID. All records are submitted together in one SubmitChanges, then the
        /// save is logged under 1079 and a message is shown.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {

            using (var dbContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                // Only rows flagged by MarkModifyRow are saved. With no flagged rows,
                // SubmitChanges runs with nothing to write.
                List<csProduct> Temp = AllProducts.Where<csProduct>(a => a.modify == true).ToList();

                foreach (csProduct item in Temp)
                {
                    var myResult = dbContext.Products.Where<Product>(a => a.Product_ID == item.Product_ID).FirstOrDefault();
                
                    myResult.Product_Profit = item.ProductProfit;                

                }
                dbContext.SubmitChanges();
            }

            DataBase.ClassSettings SaveLog = new DataBase.ClassSettings();
            SaveLog.SaveLog(1079, 0, null, null, null, null, null);

            AsanMessageBox.csAsanMessageBox.Show("ذخیره با موفقیت انجام شد.", "", MessageBoxButton.OK, MessageBoxImage.Information);


        }

        private void cmbTitle_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var data = cmbTitle.SelectedItem as ComboBoxItem;

            // Mirrors the chosen item's text into the label next to the zero check box.
            txttitleCheckbox.Text = data.Content.ToString();
        }

       



   private void btnCalcNewFeeSale_Click(object sender, RoutedEventArgs e)
        {

            var colName = (cmbTitle2.SelectedItem as ComboBoxItem)?.Tag?.ToString();
            CalcNewFeeSale(colName);

        }
        /// <summary>
        /// Sets each filtered row's new sale cell to its ProductProfit plus a base chosen by
        /// cmbTitle2: indexes 0 to 3 select Product_LastFeeBuy, Product_FeeBuyRial,
        /// Product_FeeNowCurrency and Product_PrimeryFiSale. The result is rounded by
        /// cmbRoundNewFeeSale. ProductProfit is read from the objects the rerun search returned.
        /// </summary>
        private void CalcNewFeeSale(string colName)
        {
            try
            {

                if (grdProduct.ItemsSource == null)
                {
                    SearchProducts(ShomareBarge);
                    return;
                }
                else
                {
                    if (AsanMessageBox.csAsanMessageBox.Show("مبلغ های قبلی  پاک می شوند، آیا ادامه می دهید؟", "", MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.No)
                        return;
                    SearchProducts(ShomareBarge);


                    // Row handle passed to SetCellValue, advanced once per filtered row.
                    int rowCounter = 0;

                    // Set before any cell is written, so btnSaveNewFeeSale_Click accepts flagged
                    // rows even if no branch below runs.
                    IsNewSaleChanged = true;

                    List<csProduct> myList = GridManager<csProduct>.GetFilteredData(grdProduct);


                    if (cmbTitle2.SelectedIndex == 0) // Last Rail Fee buy
                    {
                        foreach (csProduct myProduct in myList)
                        {
                            // A null profit or base makes sale null, and it is rounded as 0. For
                            // example, profit 20000 plus base 180000 gives 200000 at index 0.
                            var sale = myProduct.ProductProfit + myProduct.Product_LastFeeBuy;
                            decimal myValue = CreateRoundedNumberNewFeeSale(sale ?? 0);
                            if (chCellNotZeroForSale.IsChecked == true)
                            {

                                // The zero test uses the base price that was chosen.
                                if (myProduct.Product_LastFeeBuy != 0)
                                {
                                    grdProduct.SetCellValue(rowCounter, colProductNewFeeSale, myValue);

                                }
                                else if (myProduct.Product_LastFeeBuy == 0)
                                {
                                    grdProduct.SetCellValue(rowCounter, colProductNewFeeSale, 0);

                                }

                            }
                            else if (chCellNotZeroForSale.IsChecked == false)
                            {


                                grdProduct.SetCellValue(rowCounter, colProductNewFeeSale, myValue);
                            }


                            rowCounter++;

                            MarkModifyRow(myProduct, colProductNewFeeSale);

                        }
                    }
                    // These are separate if blocks, but each tests a different index, so at most
                    // one loop runs. Index -1 runs none.
                    if (cmbTitle2.SelectedIndex == 1)
                    {
                        foreach (csProduct myProduct in myList)
                        {
                            var sale = myProduct.ProductProfit + myProduct.Product_FeeBuyRial;
                            decimal myValue = CreateRoundedNumberNewFeeSale(sale ?? 0);
                            if (chCellNotZeroForSale.IsChecked == true)
                            {

                                if (myProduct.Product_FeeBuyRial != 0)
                                {
                                    grdProduct.SetCellValue(rowCounter, colProductNewFeeSale, myValue);

                                }
                                else if (myProduct.Product_FeeBuyRial == 0)
                                {
                                    grdProduct.SetCellValue(rowCounter, colProductNewFeeSale, 0);

                                }

                            }
                            else if (chCellNotZeroForSale.IsChecked == false)
                            {

                               
                                grdProduct.SetCellValue(rowCounter, colProductNewFeeSale, myValue);
                            }

                            rowCounter++;
                            MarkModifyRow(myProduct, colProductNewFeeSale);

                        }
                    }
                    if (cmbTitle2.SelectedIndex == 2)
                    {
                        foreach (csProduct myProduct in myList)
                        {
                            var sale = myProduct.ProductProfit + myProduct.Product_FeeNowCurrency;
                            decimal myValue = CreateRoundedNumberNewFeeSale(sale ?? 0);
                            if (chCellNotZeroForSale.IsChecked == true)
                            {

                                if (myProduct.Product_FeeNowCurrency != 0)
                                {
                                    grdProduct.SetCellValue(rowCounter, colProductNewFeeSale, myValue);

                                }
                                else if (myProduct.Product_FeeNowCurrency == 0)
                                {
                                    grdProduct.SetCellValue(rowCounter, colProductNewFeeSale, 0);

                                }

                            }
                            else if (chCellNotZeroForSale.IsChecked == false)
                            {

                            
                                grdProduct.SetCellValue(rowCounter, colProductNewFeeSale, myValue);
                            }

                            rowCounter++;
                            MarkModifyRow(myProduct, colProductNewFeeSale);

                        }
                    }
                    if (cmbTitle2.SelectedIndex == 3)
                    {
                        foreach (csProduct myProduct in myList)
                        {
                            var sale = myProduct.ProductProfit + myProduct.Product_PrimeryFiSale;
                            decimal myValue = CreateRoundedNumberNewFeeSale(sale ?? 0);
                            if (chCellNotZeroForSale.IsChecked == true)
                            {

                                if (myProduct.Product_PrimeryFiSale != 0)
                                {
                                    grdProduct.SetCellValue(rowCounter, colProductNewFeeSale, myValue);

                                }
                                else if (myProduct.Product_PrimeryFiSale == 0)
                                {
                                    grdProduct.SetCellValue(rowCounter, colProductNewFeeSale, 0);

                                }

                            }
                            else if (chCellNotZeroForSale.IsChecked == false)
                            {

                                
                                grdProduct.SetCellValue(rowCounter, colProductNewFeeSale, myValue);
                            }

                            rowCounter++;
                            MarkModifyRow(myProduct, colProductNewFeeSale);

                        }
                    }

                    // Redraws the new sale cells.
                    grdProduct.RefreshData();
                    // Rebinds AllProducts to the grid's list, as Calculate does.
                    this.AllProducts = grdProduct.ItemsSource as List<csProduct>;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }






        }

        /// <summary>
        /// Writes NewFeeSale of each flagged row into Product_PrimeryFiSale and logs the save under
        /// 1080. It reads the grid's bound list rather than AllProducts, and a null list is treated
        /// as empty.
        /// </summary>
        private void btnSaveNewFeeSale_Click(object sender, RoutedEventArgs e)
        {

            using (var dbContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                // Rows are taken only while IsNewSaleChanged is true. Because Where is lazy, the
                // flag is checked as the loop enumerates.
                var Temp = (grdProduct.ItemsSource as List<csProduct> ?? new List<csProduct>()).Where(a => a.modify == true && this.IsNewSaleChanged == true);

                foreach (csProduct item in Temp)
                {
                    var myResult = dbContext.Products.Where<Product>(a => a.Product_ID == item.Product_ID).FirstOrDefault();

                    // Convert.ToDecimal turns a null NewFeeSale into 0.
                    myResult.Product_PrimeryFiSale = Convert.ToDecimal(item.NewFeeSale);

                }
                dbContext.SubmitChanges();
            }

            DataBase.ClassSettings SaveLog = new DataBase.ClassSettings();
            SaveLog.SaveLog(1080, 0, null, null, null, null, null);
            AsanMessageBox.csAsanMessageBox.Show("ذخیره با موفقیت انجام شد.", "", MessageBoxButton.OK, MessageBoxImage.Information);

        }

        private void cmbTitle2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var data = cmbTitle2.SelectedItem as ComboBoxItem;
            // The null-conditional chain leaves the label empty when nothing, or no ComboBoxItem,
            // is selected.
            this.txtTitle.Text = data?.Content?.ToString();
        }

        private void btnProductParent_Click(object sender, RoutedEventArgs e)
        {
         
        }

        private void MenuChangePrProfut_Click(object sender, RoutedEventArgs e)
        {
            List<csProduct> products = GridManager<csProduct>.GetFilteredData(grdProduct);

            // The selected row's margin is copied to every filtered row. A null margin copies 0,
            // and with no row selected nothing is copied.
            if (grdProduct.SelectedItem as csProduct == null) return;
            decimal profitValue = (grdProduct.SelectedItem as csProduct).ProductProfit ?? 0.00m;
            int rowCounter = 0;
            foreach (csProduct product in products)
            {
                // The counter is the row handle. Each row is flagged as a profit edit so
                // btnSave_Click saves the copied value.
                this.grdProduct.SetCellValue(rowCounter, colProductProfit, profitValue);


                rowCounter++;
                MarkModifyRow(product, this.colProductProfit);

            }

        }

        #region variables

        /// <summary>
        /// Passed to GetPrintFile to choose which report buttons appear.
        /// </summary>
        int atf = 166;

        #endregion

        /// <summary>
        /// Set by CalcNewFeeSale or by an edit in the new sale column. btnSaveNewFeeSale_Click
        /// saves nothing while it is false.
        /// </summary>
        bool IsNewSaleChanged = false;

        private void btnSearchCuOrder_Click(object sender, RoutedEventArgs e)
        {
            // Non-numeric text makes TryParse set ShomareBarge to 0 before the search.
            int.TryParse(txtShomareBarge.Text, out ShomareBarge);
            SearchProducts(ShomareBarge);
        }

        private void txtShomareBarge_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter both parses and searches, so no button press is needed.
                int.TryParse(txtShomareBarge.Text, out ShomareBarge);
                SearchProducts(ShomareBarge);
            }
        }

        /// <summary>
        /// Keeps ShomareBarge in step with the text as it changes, so btnSearch_Click_1 and the
        /// calculation searches use the typed number even without Enter.
        /// </summary>
        private void txtShomareBarge_SelectionChanged(object sender, RoutedEventArgs e)
        {
            int.TryParse(txtShomareBarge.Text, out ShomareBarge);
        }
    }


}
