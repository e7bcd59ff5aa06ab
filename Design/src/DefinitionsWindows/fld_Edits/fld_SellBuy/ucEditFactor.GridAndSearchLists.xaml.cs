/*
 * Handles the start of a cell edit in the invoice detail grid by opening the dialog that fits the
 * edited column: product search, packing or unit entry for the count, sale-price choice, serial
 * entry or extra attributes, while some cells are simply cancelled. Dialog results are written
 * both to the row item and to the lstfactor entry at the grid's SelectedIndex, so the selected row
 * must be the row being edited. Closing handlers finish two of these flows: Product_Closing stores
 * the chosen product in ProductSearch and calls productFillInlist, and unit_Closing recalculates
 * the row's amounts and rebinds the grid. A customer search list sets DealerCustomer on Enter, and
 * its window closes on Escape.
 */
using AccountingDataContext;
using DataBase.Class;
using DataBase.GetFromDatabase;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Packing;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Packing;
using SharedDLL.fld_ControlClass.Product;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static SharedDLL.DocumentEngine.InsertOperation.InsertEditFactor;
using Factor = Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for ucEditFactorxaml.xaml
    /// </summary>
    public partial class ucEditFactor : UserControl
    {
        #region Grid Factor

        //----------  بعد از وارد شدن کالا ----------
        #region BeginningEdit
        private void grdFactorSale_BeginningEdit_1(object sender, DataGridBeginningEditEventArgs e)
        {
            // Any exception from a dialog or cast is handed to ClassExceptions.exeption, so the
            // edit carries on with whatever values were already written.
            try
            {

                //------------- غير ویرایش ستون  -------------
                if ((((e.Row.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 41 ||
                     (e.Row.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 56)) &&
                    (e.Column == colStore || e.Column == colPrUnit))
                {
                    // Rows whose ReferFactoDetailID is 41 or 56 keep their store and unit; the
                    // edit is cancelled and focus jumps to the next cell instead.
                    e.Cancel = true;
                    GoToNextCell();
                }

                   //----- جست و جوی کالا------
                   else if ((e.Column == colPrCode ||e.Column == colPrName) && 
                        status != FactorStatus.EditFactor) // موقع ویرایش کالا قابل تغییر نیست
                {
                    // In EditTarh status a saved row (ID above zero) that already has havale
                    // details may not change product, so the edit is cancelled before the search
                    // window opens.
                    if (status == FactorStatus.EditTarh &&
                        (grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_ID > 0)
                    {
                        if (LoadFactorItem.GetHavaleDetailsAny((grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_ID))
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    //--------- عدم تغیير کالا در سند زده شده  ---------
                    if (ReferFactor == 51 && CurrOrderEdit != null && CurrOrderEdit.CurrencyOrder_ID > 0)
                    {
                        // When ReferFactor is 51 and the order is saved, recorded costs block a
                        // product change; the warning returns early without setting e.Cancel.
                        bool hazine = LoadFactorItem.CheckCostorder(CurrOrderEdit.CurrencyOrder_ID);
                        if (hazine)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowCountUpZero", "روی این سفارش هزینه ثبت شده است و امکان تغییر کالا وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    }

                    //------ جست و جوی کالا ------
                    var SearchProductSource = new winSearchProduct(ReferFactor, false, 0, true, true);
                    // The Closing handler is attached before ShowDialog, so Product_Closing
                    // consumes the selection while the window closes, before ShowDialog returns.
                    SearchProductSource.Closing += new System.ComponentModel.CancelEventHandler(Product_Closing);
                    SearchProductSource.ShowInTaskbar = true;
                    SearchProductSource.SearchProduct.TreeDevSelectProduct(0);
                    SearchProductSource.FontFamily = this.FontFamily;
                    SearchProductSource.FontSize = this.FontSize;
                    SearchProductSource.ShowDialog();
                    // After the dialog returns, its final width and height are saved under setting
                    // key 89.
                    new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(SearchProductSource.Width), Convert.ToInt32(SearchProductSource.Height), 89);
                }
                else

                //------- وارد کردن تعداد کالا در فاکتور فروش ------
                if (e.Column == colPrCount)
                {
                    // Count edits need a selected row, because the results are also written to
                    // lstfactor at SelectedIndex.
                    if (grdFactorSale.SelectedItem != null)
                    {
                        //-------واحد برنامه ای یا بسته بندی وجود دارد------
                        if (((e.Row.Item as ClassFactorDetail).FactorDetail_ProductPacking || (e.Row.Item as ClassFactorDetail).FactorDetail_ProductPacking3Unit))
                        {
                            // ReferFactor 1 or 32 uses ucPacking inside a plain host window, and 2
                            // or 31 uses winExitPacking; any other value with packing just moves
                            // to the next cell.
                            if (ReferFactor == 1 || ReferFactor == 32)
                            {
                                ucPacking PackingProduct = new ucPacking((int)(e.Row.Item as ClassFactorDetail).FactorDetail_ProductID, (e.Row.Item as ClassFactorDetail).FactorDetail_PackingList, (e.Row.Item as ClassFactorDetail).FactorDetail_ProductPacking_unit1_str, (e.Row.Item as ClassFactorDetail).FactorDetail_ProductPacking_unit2_str);
                                Window win = new Window();
                                win.ShowInTaskbar = true;
                                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                                win.SizeToContent = SizeToContent.WidthAndHeight;
                                // Escape closes the host window, so ShowDialog returns with
                                // whatever packing rows the grid holds at that moment.
                                win.KeyDown += (sen, e1) =>
                                {
                                    if (e1.Key == Key.Escape)
                                    {
                                        win.Close();
                                    }
                                };
                                win.Content = PackingProduct;
                                win.ShowDialog();
                                // Only packing rows with MetrazhKol above zero are kept; rows of
                                // 3, 0 and 2.5 give two rows and a total of 5.5. The query is
                                // deferred, so every Sum and ToList below runs the filter again
                                // over the grid's list.
                                var DataSource = ((PackingProduct.grdPacking.ItemsSource as List<csPacking>).Where(p => p.MetrazhKol > 0));


                                // The summed metrage becomes the count only for
                                // FactorDetail_ProductPacking; a row with only the three-unit flag
                                // gets its packing list but keeps its count.
                                if ((e.Row.Item as ClassFactorDetail).FactorDetail_ProductPacking)
                                {
                                    (e.Row.Item as ClassFactorDetail).FactorDetail_Count = (decimal)DataSource.Sum(p => p.MetrazhKol);
                                    (e.Row.Item as ClassFactorDetail).FactorDetail_DisplayCount = (decimal)DataSource.Sum(p => p.MetrazhKol);
                                    (e.Row.Item as ClassFactorDetail).DisplayCount = (decimal)DataSource.Sum(p => p.MetrazhKol);

                                    // The same totals are mirrored into the lstfactor entry at the
                                    // selected index, which assumes that index points at e.Row.
                                    lstfactor[grdFactorSale.SelectedIndex].FactorDetail_Count = (decimal)DataSource.Sum(p => p.MetrazhKol);
                                    lstfactor[grdFactorSale.SelectedIndex].FactorDetail_DisplayCount = (decimal)DataSource.Sum(p => p.MetrazhKol);
                                    lstfactor[grdFactorSale.SelectedIndex].DisplayCount = (decimal)DataSource.Sum(p => p.MetrazhKol);
                                }
                                (e.Row.Item as ClassFactorDetail).FactorDetail_PackingList = DataSource.ToList();
                                // ToList runs once per target, so the row item and the list entry
                                // each receive their own list holding the same packing objects.
                                lstfactor[grdFactorSale.SelectedIndex].FactorDetail_PackingList = DataSource.ToList();


                            }
                            else if (ReferFactor == 2 || ReferFactor == 31)
                            {
                                // winExitPacking receives the row item itself together with the
                                // two packing unit labels.
                                winExitPacking ExitPacking = new winExitPacking((int)(e.Row.Item as ClassFactorDetail).FactorDetail_ProductID, e.Row.Item as ClassFactorDetail, true, (e.Row.Item as ClassFactorDetail).FactorDetail_ProductPacking_unit1_str, (e.Row.Item as ClassFactorDetail).FactorDetail_ProductPacking_unit2_str);
                                ExitPacking.ShowDialog();
                                var DataSource = ((ExitPacking.grdSale.ItemsSource as List<csPacking>).Where(p => p.MetrazhKol > 0));


                                if ((e.Row.Item as ClassFactorDetail).FactorDetail_ProductPacking)
                                {
                                    (e.Row.Item as ClassFactorDetail).FactorDetail_Count = (decimal)DataSource.Sum(p => p.MetrazhKol);
                                    (e.Row.Item as ClassFactorDetail).FactorDetail_DisplayCount = (decimal)DataSource.Sum(p => p.MetrazhKol);
                                    (e.Row.Item as ClassFactorDetail).DisplayCount = (decimal)DataSource.Sum(p => p.MetrazhKol);

                                    lstfactor[grdFactorSale.SelectedIndex].FactorDetail_Count = (decimal)DataSource.Sum(p => p.MetrazhKol);
                                    lstfactor[grdFactorSale.SelectedIndex].FactorDetail_DisplayCount = (decimal)DataSource.Sum(p => p.MetrazhKol);
                                    lstfactor[grdFactorSale.SelectedIndex].DisplayCount = (decimal)DataSource.Sum(p => p.MetrazhKol);
                                }

                                (e.Row.Item as ClassFactorDetail).FactorDetail_PackingList = DataSource.ToList();
                                lstfactor[grdFactorSale.SelectedIndex].FactorDetail_PackingList = DataSource.ToList();
                            }
                            // Both packing branches end here, so the cell is left and the layout
                            // refreshed to show the new count.
                            GoToNextCell();
                            grdFactorSale.UpdateLayout();
                        }
                        //------واحد برنامه ای یا بسته بندی وجود ندارد -----

                        else
                        {



                            //------- واحد ند وجود داشته باشد -------
                            if (((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit2 != 0) ||
                               ((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0) ||
                               ((e.Row.Item as ClassFactorDetail).unit2 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0) ||
                               ((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit2 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0))
                            {
                                // The unit window opens when at least two of unit1, unit2 and
                                // unit3 are nonzero; unit1=1, unit2=0, unit3=12 opens it, while
                                // unit1=1 alone does not.
                                WinUnitProductxaml winunit = new WinUnitProductxaml(e.Row.Item as ClassFactorDetail);
                                // unit_Closing applies the chosen unit and count when this window
                                // closes, before ShowDialog returns.
                                winunit.Closing += new CancelEventHandler(unit_Closing);
                                winunit.ShowDialog();
                            }

                            //----------   حداقل مقدار دارد ------------
                            decimal? DetailCount;
                            // A nonzero minimum value switches count entry to winAddDetailCount,
                            // which also returns length, height, width and piece count.
                            if ((e.Row.Item as ClassFactorDetail).FactorDetail_ProductMinimumValue != 0 && (e.Row.Item as ClassFactorDetail).FactorDetail_ProductMinimumValue != null)
                            {
                                DetailCount = (e.Row.Item as ClassFactorDetail).FactorDetail_ProductMinimumValue;

                                // The cast to decimal cannot throw here because null was excluded
                                // just above.
                                winAddDetailCount winCountP = new winAddDetailCount((decimal)DetailCount);
                                winCountP.FontFamily = this.FontFamily;
                                winCountP.FontSize = this.FontSize;
                                winCountP.ShowDialog();

                                (e.Row.Item as ClassFactorDetail).FactorDetail_Count = winCountP.AllDetailCount;
                                (e.Row.Item as ClassFactorDetail).FactorDetail_DisplayCount = winCountP.AllDetailCount;
                                (e.Row.Item as ClassFactorDetail).DisplayCount = winCountP.AllDetailCount;
                                (e.Row.Item as ClassFactorDetail).FactorDetail_Length = winCountP.Length;
                                (e.Row.Item as ClassFactorDetail).FactorDetail_Height = winCountP.Height;
                                (e.Row.Item as ClassFactorDetail).FactorDetail_Width = winCountP.Width;
                                (e.Row.Item as ClassFactorDetail).FactorDetail_DetailCount = winCountP.Count;
                                // Layout is refreshed before moving on so the grid shows the
                                // dialog's count and dimensions.
                                grdFactorSale.UpdateLayout();
                                GoToNextCell();

                            }

                        }
                    }
                }



                else if ((ReferFactor == 2 || ReferFactor == 32 || ReferFactor == 33) &&
                    (e.Column == colFee && (e.Row.Item as ClassFactorDetail).FactorDetail_ProductID != 0))
                {
                    // For ReferFactor 2, 32 or 33, a fee edit on a row that has a product can
                    // offer saved sale prices, gated by user option 465.
                    SharedDLL.fld_ControlClass.classes.ClassUserOptions OP = new SharedDLL.fld_ControlClass.classes.ClassUserOptions();
                    if (OP.CheckOption_BooleanValue(465)) // قیمت های فروش کالا را نشان بده
                    {
                        bool OfeShow = false;
                        // OfeShow comes back through ref and must be true as well for the price
                        // window to appear.
                        var ShowSaleP = UserOprionDb.PeoductUserOprionFeeShow(5, ReferFactor, (int)(e.Row.Item as ClassFactorDetail).FactorDetail_ProductID, ref OfeShow);

                        // The price window opens for several prices, or for exactly one with a
                        // positive Fee_SaleFi; a single price of zero opens nothing.
                        if (ShowSaleP != null && (ShowSaleP.Count > 1 || ((ShowSaleP.Count == 1) && ShowSaleP.FirstOrDefault().Fee_SaleFi > 0)) && (OfeShow))
                        {
                            // IsOpenWinSaleProduct is raised only while the price window is open
                            // and lowered right after it closes.
                            IsOpenWinSaleProduct = true;
                            var WinSaleP = new winFeeSaleProduct(ShowSaleP);
                            WinSaleP.ShowDialog();
                            // A FeeSelect of zero means nothing was chosen, so the existing fee is
                            // kept.
                            if (WinSaleP.FeeSelect > 0)
                            {
                                lstfactor[grdFactorSale.SelectedIndex].FactorDetail_Fee = WinSaleP.FeeSelect;
                                (e.Row.Item as ClassFactorDetail).FactorDetail_Fee = WinSaleP.FeeSelect;
                            }
                            IsOpenWinSaleProduct = false;
                        }
                    }
                }


                /// ---- ثبت سريال کالا ---------
                else if (e.Column == colSerial && ReferFactor != 33 && ReferFactor != 46 && canOpenSerialWin) ///هزینه و درخواست خرید را مربوط به سریال
                {
                    // Serials are entered only when canOpenSerialWin is set, ReferFactor is
                    // neither 33 nor 46, and the row already has a store; IsSerialSuccssed is
                    // filled by the window's constructor.
                    if ((grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_StoreID > 0)
                    {
                        winInsertSerials winIns = new winInsertSerials((grdFactorSale.SelectedItem as ClassFactorDetail), ReferFactor, out IsSerialSuccssed);
                        winIns.ShowDialog();
                    }

                }

                //---  ثبت مشخصات بیشتر برای کالایی که امکان سپردن ندارند
                else if (e.Column == colAttribute)
                {
                    // The attribute window edits the selected row directly; the third argument is
                    // passed as true.
                    winSelectAttribute winSelAttribute = new winSelectAttribute(grdFactorSale.SelectedItem as ClassFactorDetail, ReferFactor, true);
                    winSelAttribute.ShowDialog();
                }
                //------- اضافه نکردن شماره ردیف 
                else if (e.Column == colRow)
                {
                    // The row-number column is never editable.
                    e.Cancel = true;
                }
            }

            catch (Exception exc) { ClassExceptions.exeption(exc); }
        }
        #endregion

        #endregion

        #region PreviewTextInput

        /// <summary>
        /// Enter in the customer list closes the search window, and the list's selection at that
        /// moment decides the dealer.
        /// </summary>
        private void lsvCustomerSearchList_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {

                    // A SelectedIndex of -1 means nothing is chosen, so DealerCustomer is cleared
                    // rather than left at an earlier choice.
                    if (!((ListView)sender).SelectedIndex.Equals(-1))
                    {
                        Customer myObject = ((ListView)sender).SelectedItem as Customer;
                        DealerCustomer = myObject;
                    }
                    else
                    {
                        DealerCustomer = null;
                    }
                    winSearchCustomer.Close();
                }
            }
            catch (Exception exc) { ClassExceptions.exeption(exc); }
        }

        #endregion
        #region KeyUp
        /// <summary>
        /// Escape closes whichever window raised the event.
        /// </summary>
        private void winSearchCustomer_KeyUp(object sender, KeyEventArgs e)
        {
            //--------عملیات بستن صفحه-----
            if (e.Key == Key.Escape)
                (sender as Window).Close();
        }

        #endregion
        /// <summary>
        /// Runs as the unit window closes: it takes the count from the shared Factor.MegdarKala and
        /// rebuilds the selected row's amounts from DisplayCount and fee.
        /// </summary>
        private void unit_Closing(object sender, CancelEventArgs e)
        {
            // The index is captured first so the selection can be restored after ItemsSource is
            // reassigned below.
            var s = grdFactorSale.SelectedIndex;
            if (!s.Equals(-1))
            {
                // A MegdarKala of zero or less keeps the row's current count.
                lstfactor[s].FactorDetail_Count = Factor.MegdarKala > 0 ? Factor.MegdarKala : lstfactor[s].FactorDetail_Count;
                // CalcuteCount runs before the amounts because Amount below is built from
                // DisplayCount.
                CalcuteCount(lstfactor[s]);
                lstfactor[s].FactorDetail_Unit = unit;
                // This count-times-fee total is overwritten further down by the discounted total.
                lstfactor[s].FactorDetail_TotalAmount = lstfactor[s].FactorDetail_Count * lstfactor[s].FactorDetail_Fee;
                // Worked example: DisplayCount 10 and fee 1000 give Amount 10000; discounts of 5%
                // and 2% give 500 and 200, leaving a net of 9300; tax of 9% gives 837 and dues of
                // 3% give 279.
                decimal Amount = lstfactor[s].DisplayCount * lstfactor[s].FactorDetail_Fee;
                lstfactor[s].FactorDetail_DiscountAmount = (Amount * Convert.ToDecimal(lstfactor[s].FactorDetail_DiscountPercent)) / 100;
                lstfactor[s].FactorDetail_DiscountAmount2 = (Amount * Convert.ToDecimal(lstfactor[s].FactorDetail_DiscountPercent2)) / 100;
                // Dealer, tax, dues and visitor amounts are all percentages of the amount after
                // both discounts.
                lstfactor[s].FactorDetail_DealerAmount = ((Amount - ((lstfactor[s].FactorDetail_DiscountAmount) + (lstfactor[s].FactorDetail_DiscountAmount2))) * Convert.ToDecimal(lstfactor[s].FactorDetail_DealerPercent)) / 100;
                lstfactor[s].FactorDetail_TaxAmount = ((Amount - ((lstfactor[s].FactorDetail_DiscountAmount) + (lstfactor[s].FactorDetail_DiscountAmount2))) * Convert.ToDecimal(lstfactor[s].FactorDetail_TaxPercent)) / 100;
                lstfactor[s].FactorDetail_DuesAmount = ((Amount - ((lstfactor[s].FactorDetail_DiscountAmount) + (lstfactor[s].FactorDetail_DiscountAmount2))) * Convert.ToDecimal(lstfactor[s].FactorDetail_DuesPercent)) / 100;
                lstfactor[s].FactorDetail_VisitorAmount = ((Amount - ((lstfactor[s].FactorDetail_DiscountAmount) + (lstfactor[s].FactorDetail_DiscountAmount2))) * Convert.ToDecimal(lstfactor[s].FactorDetail_VisitorPercent)) / 100;

                // Only tax and dues are added back, so with the example above the total is 10000 -
                // 700 + 837 + 279 = 10416; dealer and visitor amounts are stored but not added.
                lstfactor[s].FactorDetail_TotalAmount = (Amount - (lstfactor[s].FactorDetail_DiscountAmount + lstfactor[s].FactorDetail_DiscountAmount2) + lstfactor[s].FactorDetail_TaxAmount + lstfactor[s].FactorDetail_DuesAmount);
                // MegdarKala is shared through Factor, so it is reset to stop this count from
                // carrying over to the next unit selection.
                Factor.MegdarKala = 0;
            }

            // Whether or not a row was selected, the grid is refreshed and rebound, and the
            // invoice totals are recalculated with CalcuteAmount.
            UpdateLayoutDataGrid();
            grdFactorSale.ItemsSource = lstfactor;
            grdFactorSale.SelectedIndex = s;
            grdFactorSale.Focus();
            CalcuteAmount();
        }
        /// <summary>
        /// Runs as the product search window closes, while it still holds the selection.
        /// </summary>
        private void Product_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                var SelectedProduct = (sender as winSearchProduct).SearchProduct.SelectedProduct;
                // No selection, or an ID of zero or less, leaves the row unchanged.
                if (SelectedProduct?.Product_ID > 0)
                {
                    // For ReferFactor 51, products of type 42 are silently ignored.
                    if (ReferFactor == 51 && SelectedProduct.Product_Type == 42)
                        return;

                    // In EditTarh or EditFactor status only products of type 42 are accepted; any
                    // other product shows a warning balloon and is dropped.
                    if ((status == FactorStatus.EditTarh || status == FactorStatus.EditFactor) && SelectedProduct.Product_Type != 42)
                    {
                        csAsanMessageBox.ShowBaloon("به دلیل اینکه حواله ای  برای این فاکتور صادر شده است ، فقط تخفیف می تواند اضافه شود", "هشدار");
                        return;
                    }

                    // ProductSearch hands the choice to productFillInlist, which reads it to fill
                    // the row.
                    ProductSearch = SelectedProduct;
                    productFillInlist();
                }
            }
            catch (Exception exc) { ClassExceptions.exeption(exc); }
        }
    }
}
