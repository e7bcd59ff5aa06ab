/*
 * Decides what happens when a cell of the factor detail grid is about to enter edit mode.
 * Depending on the column and on the row's ClassFactorDetail, it either cancels the edit and moves
 * to the next cell, or opens a modal helper window: product search, packing, unit, dimension,
 * serial, attribute or fee. Results from these windows are written back both to the row item and
 * to the lstFactor entry at the grid's selected index. Which branch runs depends on ReferFactor
 * and on user options read through ClassUserOptions and SharedClassStatic.lstUserOptionDetail.
 * After the column branches, a separate step can copy a discount percent from an earlier row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL.fld_ControlClass.Product;
using System.Xml.Serialization;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.Classes;
using SharedDLL.fld_ControlClass;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Design.DefinitionsWindows.fld_OperationRegister;
using AccountingDataContext;
using System.Data;
using System.Windows.Media;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Packing;
using Design;
using SharedDLL;
using System.Windows.Media.Animation;
using DevExpress.Xpf.Grid;
using SharedDLL.fld_ControlClass.fld_Packing;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_Control.fld_OnDemandControl;
using Application = System.Windows.Application;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for Factor.xaml
    /// </summary>
    public partial class Factor : UserControl
    {
        
        /// <summary>
        /// Handler for grdFactorSale's BeginningEdit event, where e.Row.Item is cast to
        /// ClassFactorDetail throughout. Writes go to both the row item and
        /// lstFactor[grdFactorSale.SelectedIndex], so the row being edited is expected to be the
        /// selected one. Setting e.Cancel keeps the cell out of edit mode. Every helper window is
        /// opened with ShowDialog, so its results are read only after it closes.
        /// </summary>
        private void grdFactorSale_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                // If the row's FactorDetail_ReferFactoDetailID is 41 or 56 (null counts as 0), the
                // store and unit-price columns cannot be edited. For example, a row with ID 56
                // starting an edit on colStore returns here, before any dialog or the
                // IsOpenAttribute assignment at the end.
                if ((((e.Row.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID ?? 0) == 41 || ((e.Row.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID ?? 0) == 56) && (e.Column == colStore || e.Column == colPrUnit))
                {
                    e.Cancel = true;
                    this.GoToNextCell();
                    return;
                }
                else if (((e.Row.Item as ClassFactorDetail).FactorDetail_ReferFactoDetailID ?? 0) == 42 && (e.Column == colVisitorPer
                    || e.Column == colVisitorAmount))
                {
                    // Rows with ReferFactoDetailID 42 lock the visitor percent and visitor amount
                    // columns in the same way.
                    e.Cancel = true;
                    this.GoToNextCell();
                    return;
                }
                // colRow is never editable. There is no return here, so execution carries on
                // through the later checks, none of which act on colRow, and IsOpenAttribute is
                // still set at the end.
                if (e.Column == colRow)
                {
                    e.Cancel = true;
                }
                // The net fee column is always skipped. GoToNextCell runs first, then the edit of
                // this cell is cancelled.
                if (e.Column == colNetFee)
                {
                    GoToNextCell();
                    e.Cancel = true;
                    return;
                }

                // The product code or name column opens a product search only while HavaleFactor
                // has no positive Havale_ID. With a Havale_ID above 0, these columns edit
                // normally.
                if ((e.Column == colPrCode || e.Column == colPrName) && !(HavaleFactor.Havale_ID > 0))
                {
                    // isServiceAllow is passed to the search window. Options 414 (ReferFactor 2 or
                    // 31) and 461 (ReferFactor 33) turn it off when the ProductSearch held from
                    // the previous search has Product_Type 41. Because of the ?. operator, a null
                    // ProductSearch leaves it true.
                    bool isServiceAllow = true;
                    if (new ClassUserOptions().CheckOption_BooleanValue(414) && (ReferFactor == 2 || ReferFactor == 31) && ProductSearch?.Product_Type == 41)
                    {
                        isServiceAllow = false;
                    }
                    if (new ClassUserOptions().CheckOption_BooleanValue(461) && ReferFactor == 33 && ProductSearch?.Product_Type == 41)
                    {
                        isServiceAllow = false;
                    }

                    // isProduct becomes false as soon as any user option detail with code 9 has a
                    // true state.
                    bool isProduct = true;
                    var lstUserOptionDetail =
                        SharedDLL.SharedClassStatic.lstUserOptionDetail.Where(
                            w => w.UserOptionDetail_Code == 9 && w.UserOptionDetail_State == true)
                            .ToList();
                    if (lstUserOptionDetail.Count > 0)
                        isProduct = false;

                    int width, height;
                    // Option 516 selects the touch search window when true and winSearchProduct
                    // when false. Both paths attach Product_Closing, copy this control's font, and
                    // read back the selection and the window size after closing.
                    bool open = new ClassUserOptions().CheckOption_BooleanValue(516);
                    if (!open)
                    {
                        // The last constructor argument is the result of ReferFactor == 2.
                        var win = new winSearchProduct(ReferFactor, false, 0, isServiceAllow, isProduct, false, ReferFactor == 2);
                        win.Closing += Product_Closing;

                        win.ShowInTaskbar = true;
                        win.FontFamily = this.FontFamily;
                        win.FontSize = this.FontSize;
                        win.ShowDialog();
                        // CalcuteAmount runs only when isBarcodeRederSet is true. It runs after
                        // the dialog closes but before ProductSearch is replaced by the window's
                        // selection.
                        if (isBarcodeRederSet)
                            CalcuteAmount();
                        // ProductSearch keeps this selection, which feeds the isServiceAllow
                        // checks the next time a search starts.
                        ProductSearch = win.selectProduct;
                        width = Convert.ToInt32(win.Width);
                        height = Convert.ToInt32(win.Height);
                    }
                    else
                    {
                        var win = new winSearchProductTouch();
                        win.Closing += Product_Closing;

                        win.ShowInTaskbar = true;
                        win.FontFamily = this.FontFamily;
                        win.FontSize = this.FontSize;
                        win.ShowDialog();
                        if (isBarcodeRederSet)
                            CalcuteAmount();
                        ProductSearch = win.SelectedProduct;
                        width = Convert.ToInt32(win.Width);
                        height = Convert.ToInt32(win.Height);
                    }
                    // The final size of whichever search window was shown is passed to
                    // SaveGridSettingWindow together with 89.
                    new csSettDevGrid().SaveGridSettingWindow(width, height, 89);
                }
                else if (e.Column == colPrCount)
                {
                    // Count editing acts only when the grid has a selected item. Rows flagged
                    // FactorDetail_ProductPacking or FactorDetail_ProductPacking3Unit go through
                    // packing windows. All other rows go through the unit and dimension windows.
                    if (grdFactorSale.SelectedItem != null)
                    {
                        if ((e.Row.Item as ClassFactorDetail).FactorDetail_ProductPacking
                                       || (e.Row.Item as ClassFactorDetail).FactorDetail_ProductPacking3Unit)
                        {
                            // For ReferFactor 1 or 32, an ucPacking control is hosted in a bare
                            // window that is centred and sized to its content.
                            if (ReferFactor == 1 || ReferFactor == 32)//buy
                            {
                                var up = new ucPacking((int)(e.Row.Item as ClassFactorDetail).FactorDetail_ProductID,
                                    (e.Row.Item as ClassFactorDetail).FactorDetail_PackingList,
                                    (e.Row.Item as ClassFactorDetail).FactorDetail_ProductPacking_unit1_str,
                                    (e.Row.Item as ClassFactorDetail).FactorDetail_ProductPacking_unit2_str);
                                var w = new Window()
                                {
                                    ShowInTaskbar = true,
                                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                                    SizeToContent = SizeToContent.WidthAndHeight
                                };
                                // Escape closes the host window. However the window closes, the
                                // packing grid is read afterwards.
                                w.KeyDown += (object sen, KeyEventArgs e1) =>
                                {
                                    if (e1.Key == Key.Escape)//اگر کلید اسکیپ باشد پنجره بسته می شود
                                    {
                                        w.Close();
                                    }
                                };
                                w.Content = up;
                                w.ShowDialog();
                                // Only packing lines with MetrazhKol above 0 are kept. Because
                                // packingwarelist is a deferred query, each Sum and ToList below
                                // enumerates the grid's list again. Example: lines with MetrazhKol
                                // 2.5, 0 and 1.5 and Count 1, 3 and 1 give an MetrazhKol total of
                                // 4 and a Count total of 2, since the zero line is dropped.
                                var packingwarelist = (up.grdPacking.ItemsSource as List<csPacking>).Where(p => p.MetrazhKol > 0);
                                // Only FactorDetail_ProductPacking rows get their count and
                                // display counts replaced by the MetrazhKol total.
                                // ProductPacking3Unit rows keep their count.
                                if ((e.Row.Item as ClassFactorDetail).FactorDetail_ProductPacking)
                                {

                                    (e.Row.Item as ClassFactorDetail).FactorDetail_Count = (decimal)packingwarelist.Sum(p => p.MetrazhKol);
                                    (e.Row.Item as ClassFactorDetail).FactorDetail_DisplayCount = (decimal)packingwarelist.Sum(p => p.MetrazhKol);
                                    (e.Row.Item as ClassFactorDetail).DisplayCount = (decimal)packingwarelist.Sum(p => p.MetrazhKol);

                                    // The same totals are mirrored into the lstFactor entry at the
                                    // selected index.
                                    lstFactor[grdFactorSale.SelectedIndex].FactorDetail_Count = (decimal)packingwarelist.Sum(p => p.MetrazhKol);
                                    lstFactor[grdFactorSale.SelectedIndex].FactorDetail_DisplayCount = (decimal)packingwarelist.Sum(p => p.MetrazhKol);
                                    lstFactor[grdFactorSale.SelectedIndex].DisplayCount = (decimal)packingwarelist.Sum(p => p.MetrazhKol);


                                }
                                (e.Row.Item as ClassFactorDetail).Displaycount_unit1_PackingDetail = packingwarelist.Sum(p => p.Count);
                                // For both packing flags, the unit1 display total is the sum of
                                // Count and the unit2 display total is the sum of MetrazhKol. The
                                // filtered lines become the row's packing list.
                                lstFactor[grdFactorSale.SelectedIndex].Displaycount_unit1_PackingDetail = packingwarelist.Sum(p => p.Count);
                                (e.Row.Item as ClassFactorDetail).Displaycount_unit2_PackingDetail = (decimal)packingwarelist.Sum(p => p.MetrazhKol);
                                lstFactor[grdFactorSale.SelectedIndex].Displaycount_unit2_PackingDetail = (decimal)packingwarelist.Sum(p => p.MetrazhKol);
                                (e.Row.Item as ClassFactorDetail).FactorDetail_PackingList = packingwarelist.ToList();
                                lstFactor[grdFactorSale.SelectedIndex].FactorDetail_PackingList = packingwarelist.ToList();
                            }
                            else if (ReferFactor == 2 || ReferFactor == 31) //sell
                            {
                                // For ReferFactor 2 or 31, winExitPacking is used instead. It
                                // receives the row item itself along with the product id and the
                                // two unit labels.
                                winExitPacking win = new winExitPacking((int)(e.Row.Item as ClassFactorDetail).FactorDetail_ProductID, e.Row.Item as ClassFactorDetail, false,
                                    (e.Row.Item as ClassFactorDetail).FactorDetail_ProductPacking_unit1_str,
                                    (e.Row.Item as ClassFactorDetail).FactorDetail_ProductPacking_unit2_str);

                                win.ShowDialog();

                                // Filtering and write-back work the same way as in the ucPacking
                                // branch, except the lines are read from win.grdSale.
                                var packingwarelist = (win.grdSale.ItemsSource as List<csPacking>).Where(p => p.MetrazhKol > 0);
                                if ((e.Row.Item as ClassFactorDetail).FactorDetail_ProductPacking)
                                {
                                    (e.Row.Item as ClassFactorDetail).FactorDetail_Count = (decimal)packingwarelist.Sum(p => p.MetrazhKol);
                                    (e.Row.Item as ClassFactorDetail).FactorDetail_DisplayCount = (decimal)packingwarelist.Sum(p => p.MetrazhKol);
                                    (e.Row.Item as ClassFactorDetail).DisplayCount = (decimal)packingwarelist.Sum(p => p.MetrazhKol);

                                    lstFactor[grdFactorSale.SelectedIndex].FactorDetail_Count = (decimal)packingwarelist.Sum(p => p.MetrazhKol);
                                    lstFactor[grdFactorSale.SelectedIndex].FactorDetail_DisplayCount = (decimal)packingwarelist.Sum(p => p.MetrazhKol);
                                    lstFactor[grdFactorSale.SelectedIndex].DisplayCount = (decimal)packingwarelist.Sum(p => p.MetrazhKol);



                                }
                                (e.Row.Item as ClassFactorDetail).Displaycount_unit1_PackingDetail = packingwarelist.Sum(p => p.Count);
                                lstFactor[grdFactorSale.SelectedIndex].Displaycount_unit1_PackingDetail = packingwarelist.Sum(p => p.Count);
                                (e.Row.Item as ClassFactorDetail).Displaycount_unit2_PackingDetail = (decimal)packingwarelist.Sum(p => p.MetrazhKol);
                                lstFactor[grdFactorSale.SelectedIndex].Displaycount_unit2_PackingDetail = (decimal)packingwarelist.Sum(p => p.MetrazhKol);
                                (e.Row.Item as ClassFactorDetail).FactorDetail_PackingList = packingwarelist.ToList();
                                lstFactor[grdFactorSale.SelectedIndex].FactorDetail_PackingList = packingwarelist.ToList();

                                // A store picked in the packing window (index above 0) replaces
                                // the row's store. The ComboBoxItem Tag holds the store id, which
                                // is matched in the row's StroePr list to set SelectedStore and
                                // FactorDetail_StoreName.
                                if (win.cmbStore.SelectedIndex > 0)
                                {
                                    int packing_storeid = int.Parse((win.cmbStore.SelectedItem as ComboBoxItem).Tag.ToString());
                                    (e.Row.Item as ClassFactorDetail).FactorDetail_StoreID = packing_storeid;
                                    (e.Row.Item as ClassFactorDetail).SelectedStore = (e.Row.Item as ClassFactorDetail).StroePr.FirstOrDefault(p => p.StoreID == packing_storeid);
                                    (e.Row.Item as ClassFactorDetail).FactorDetail_StoreName = (e.Row.Item as ClassFactorDetail).StroePr.FirstOrDefault(p => p.StoreID == packing_storeid).StoreName;
                                }

                            }

                            // For ReferFactor values other than 1, 2, 31 and 32, no packing window
                            // opens, but focus still moves on and the grid refreshes its layout.
                            this.GoToNextCell();
                            grdFactorSale.UpdateLayout();
                        }
                        else
                        {
                            // The unit window opens when at least two of unit1, unit2 and unit3
                            // are non-zero. For example, unit1 = 1, unit2 = 0 and unit3 = 12 match
                            // the second clause. unit_Closing handles the result.
                            if (((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit2 != 0)
                                    || ((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0)
                                    || ((e.Row.Item as ClassFactorDetail).unit2 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0)
                                    || ((e.Row.Item as ClassFactorDetail).unit1 != 0 && (e.Row.Item as ClassFactorDetail).unit2 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0))
                            {
                                var win = new WinUnitProductxaml(e.Row.Item as ClassFactorDetail);
                                win.Closing += unit_Closing;
                                win.ShowDialog();
                                this.GoToNextCell();
                            }
                            // A positive minimum value with ReferFactor 2 or 33 opens the
                            // dimension window, possibly right after the unit window. Its
                            // AllDetailCount becomes the row's count and display counts. Length,
                            // height, width and detail count are copied over as well.
                            if ((e.Row.Item as ClassFactorDetail).FactorDetail_ProductMinimumValue != null
                                && (e.Row.Item as ClassFactorDetail).FactorDetail_ProductMinimumValue > 0
                                && (ReferFactor == 2 || ReferFactor == 33))
                            {
                                winAddDetailCount detailCount = new winAddDetailCount((e.Row.Item as ClassFactorDetail).FactorDetail_ProductMinimumValue);
                                detailCount.FontFamily = this.FontFamily;
                                detailCount.FontSize = this.FontSize;
                                detailCount.ShowDialog();
                                (e.Row.Item as ClassFactorDetail).FactorDetail_Count = detailCount.AllDetailCount;
                                (e.Row.Item as ClassFactorDetail).FactorDetail_DisplayCount = detailCount.AllDetailCount;
                                (e.Row.Item as ClassFactorDetail).DisplayCount = detailCount.AllDetailCount;
                                (e.Row.Item as ClassFactorDetail).FactorDetail_Length = detailCount.Length;
                                (e.Row.Item as ClassFactorDetail).FactorDetail_Height = detailCount.Height;
                                (e.Row.Item as ClassFactorDetail).FactorDetail_Width = detailCount.Width;
                                (e.Row.Item as ClassFactorDetail).FactorDetail_DetailCount = detailCount.Count;
                                // The same values are mirrored into the lstFactor entry at the
                                // selected index.
                                lstFactor[grdFactorSale.SelectedIndex].FactorDetail_Count = detailCount.AllDetailCount;
                                lstFactor[grdFactorSale.SelectedIndex].FactorDetail_DisplayCount = detailCount.AllDetailCount;
                                lstFactor[grdFactorSale.SelectedIndex].DisplayCount = detailCount.AllDetailCount;
                                lstFactor[grdFactorSale.SelectedIndex].FactorDetail_Length = detailCount.Length;
                                lstFactor[grdFactorSale.SelectedIndex].FactorDetail_Height = detailCount.Height;
                                lstFactor[grdFactorSale.SelectedIndex].FactorDetail_Width = detailCount.Width;
                                lstFactor[grdFactorSale.SelectedIndex].FactorDetail_DetailCount = detailCount.Count;
                                this.GoToNextCell();
                            }
                            else
                            {
                                // Otherwise, dimensions and detail count are reset to 0 on both
                                // the list entry and the row item. This stops values from an
                                // earlier dimension entry from lingering on a product without a
                                // minimum value.
                                lstFactor[grdFactorSale.SelectedIndex].FactorDetail_Length = 0;
                                lstFactor[grdFactorSale.SelectedIndex].FactorDetail_Height = 0;
                                lstFactor[grdFactorSale.SelectedIndex].FactorDetail_Width = 0;
                                lstFactor[grdFactorSale.SelectedIndex].FactorDetail_DetailCount = 0;
                                (e.Row.Item as ClassFactorDetail).FactorDetail_Length = 0;
                                (e.Row.Item as ClassFactorDetail).FactorDetail_Height = 0;
                                (e.Row.Item as ClassFactorDetail).FactorDetail_Width = 0;
                                (e.Row.Item as ClassFactorDetail).FactorDetail_DetailCount = 0;
                            }
                        }
                        // Refreshes the grid so the counts written above are displayed.
                        grdFactorSale.UpdateLayout();
                    }

                }
                else if (e.Column == colSerial)
                {
                    // Serial entry is skipped for ReferFactor 33 and 46. Otherwise it needs a row
                    // with a store id above 0 and canOpenSerialWin set.
                    if (ReferFactor != 33 && ReferFactor != 46)
                    {
                        ////سریال
                        if ((grdFactorSale.SelectedItem as ClassFactorDetail).FactorDetail_StoreID > 0
                            && canOpenSerialWin)
                        {
                            // IsSerialSuccssed is assigned by the constructor through the out
                            // parameter, so its value is already fixed before the dialog is shown.
                            var win = new winInsertSerials((grdFactorSale.SelectedItem as ClassFactorDetail), ReferFactor, out IsSerialSuccssed, 1);
                            win.ShowDialog();
                            // A missing serial produces a warning only for ReferFactor 2 or 31.
                            // For other values, a failure passes silently.
                            if (!IsSerialSuccssed && (ReferFactor == 2 || ReferFactor == 31))
                            {
                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "سریال کالا موجود نمی باشد"), Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            }
                        }
                    }
                }
                else if (e.Column == colAttribute &&
                    (ReferFactor == 1 || ReferFactor == 2 || ReferFactor == 31 || ReferFactor == 32
                     || ReferFactor == 33 || ReferFactor == 46)
                    )
                {
                    // The attribute window opens only while IsOpenAttribute is true, and only for
                    // the six ReferFactor values listed in the condition.
                    if (IsOpenAttribute)
                    {
                        winSelectAttribute win = new winSelectAttribute(grdFactorSale.SelectedItem as ClassFactorDetail, ReferFactor, false);
                        win.ShowDialog();
                        grdFactorSale.UpdateLayout();
                        IsOpenAttribute = true;
                    }

                }
                else if ((ReferFactor == 2 || ReferFactor == 32 || ReferFactor == 33)
                    && e.Column == colFee
                    && (e.Row.Item as ClassFactorDetail).FactorDetail_ProductID != 0)
                {
                    bool hasMoreThanOneFee = false;
                    // Fee options for the product come from PeoductUserOprionFeeShow called with 5
                    // and ReferFactor. That call also sets hasMoreThanOneFee through ref.
                    List<csFeeSale> lstFee = UserOprionDb.PeoductUserOprionFeeShow(5, ReferFactor, (int)(e.Row.Item as ClassFactorDetail).FactorDetail_ProductID, ref hasMoreThanOneFee);
                    csFeeSale customerpricelist = null;
                    // If the customer has a price list, the fee entry whose Title_ID matches it is
                    // looked for first.
                    if (CustomerFrm.CustomerCode.PriceList_ID > 0)
                    {
                        customerpricelist = lstFee.Where(p => p.Title_ID == CustomerFrm.CustomerCode.PriceList_ID).FirstOrDefault();
                    }

                    // A matching price-list entry with a positive Fee_SaleFi is applied directly
                    // to both the list entry and the row, and no selection window is shown.
                    if (customerpricelist != null && customerpricelist.Fee_SaleFi > 0)
                    {
                        lstFactor[grdFactorSale.SelectedIndex].FactorDetail_Fee = customerpricelist.Fee_SaleFi ?? 0;
                        (e.Row.Item as ClassFactorDetail).FactorDetail_Fee = customerpricelist.Fee_SaleFi ?? 0;
                        if ((customerpricelist.Fee_SaleFi ?? 0) == 0 && new ClassUserOptions().CheckOption_BooleanValue(497))
                        {
                            lstFactor[grdFactorSale.SelectedIndex].FactorDetail_Count = 0;
                            (e.Row.Item as ClassFactorDetail).FactorDetail_Count = 0;
                        }
                    }
                    else
                    {
                        // Without a usable price-list fee, the selection window opens only if the
                        // list is non-null, holds more than one entry or a positive first fee, and
                        // hasMoreThanOneFee is true.
                        if (lstFee != null && (lstFee.Count > 1 || lstFee.FirstOrDefault()?.Fee_SaleFi > 0) &&
                            hasMoreThanOneFee)
                        {
                            // IsOpenWinSaleProduct is true only while the fee window is open. The
                            // selected index is saved and restored around the dialog because the
                            // writes that follow index lstFactor with it.
                            IsOpenWinSaleProduct = true;
                            winFeeSaleProduct ws = new winFeeSaleProduct(lstFee);
                            int indexproduct = grdFactorSale.SelectedIndex;
                            ws.ShowDialog();
                            grdFactorSale.SelectedIndex = indexproduct;
                            // A FeeSelect of 0 or less leaves the existing fee unchanged.
                            if (ws.FeeSelect > 0)
                            {
                                lstFactor[grdFactorSale.SelectedIndex].FactorDetail_Fee = ws.FeeSelect;
                                (e.Row.Item as ClassFactorDetail).FactorDetail_Fee = ws.FeeSelect;
                            }
                            IsOpenWinSaleProduct = false;
                        }
                    }

                }
                else if (ReferFactor == 1 && e.Column == colTotalAmount
                    && (e.Row.Item as ClassFactorDetail).FactorDetail_ProductID != 0
                    && new ClassUserOptions().CheckOption_BooleanValue(440)
                    ) //ثبت قیمت های دستی کاربر
                {
                    // For ReferFactor 1 with option 440 on, the total amount column opens
                    // winFeeSale for the product. Nothing is read back from it here, and the edit
                    // itself is not cancelled.
                    var productfeesale = new winFeeSale((int)(e.Row.Item as ClassFactorDetail).FactorDetail_ProductID,
                        (e.Row.Item as ClassFactorDetail).FactorDetail_ProductName);
                    productfeesale.ShowDialog();
                }
                // With option 419 on, an empty or non-positive first discount percent is filled
                // from the last row that has a positive one. For example, rows with 5, 0 and 10
                // and a current value of 0 give 10. This check runs after, and independently of,
                // the column branches above.
                if (e.Column == colDisPer1 && lstFactor[grdFactorSale.SelectedIndex].FactorDetail_DiscountPercent <= 0
                    && lstFactor.Any(a => a.FactorDetail_DiscountPercent > 0) && new ClassUserOptions().CheckOption_BooleanValue(419))//مقدار تخفیف هر سطر از بالایی
                {
                    this.lstFactor[this.grdFactorSale.SelectedIndex].FactorDetail_DiscountPercent = this.lstFactor.Where(a => a.FactorDetail_DiscountPercent > 0).LastOrDefault().FactorDetail_DiscountPercent;
                }
                else if (e.Column == colDisPer2 && lstFactor[grdFactorSale.SelectedIndex].FactorDetail_DiscountPercent2 <= 0
                    && lstFactor.Any(a => a.FactorDetail_DiscountPercent2 > 0) && new ClassUserOptions().CheckOption_BooleanValue(419))//مقدار تخفیف هر سطر از بالایی
                {
                    // The second discount percent is handled the same way, and only when the
                    // column is colDisPer2 rather than colDisPer1.
                    this.lstFactor[this.grdFactorSale.SelectedIndex].FactorDetail_DiscountPercent2 = this.lstFactor.Where(a => a.FactorDetail_DiscountPercent2 > 0).LastOrDefault().FactorDetail_DiscountPercent2;
                }

                // Reached on every path that neither returns early nor throws, so the attribute
                // window stays enabled for the next edit.
                IsOpenAttribute = true;
            }
            catch (Exception ex)
            {
                // Exceptions are reported through ClassExceptions.exeption and not rethrown.
                // e.Cancel keeps whatever value it had when the exception occurred.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
