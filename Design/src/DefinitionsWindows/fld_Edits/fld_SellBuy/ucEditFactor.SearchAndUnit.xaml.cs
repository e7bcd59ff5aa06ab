/*
 * Lets the factor-editing control find an existing factor, or a currency order when ReferFactor is
 * 51, load it, and lock or unlock editing from its document status. Each search opens a modal
 * picker window that borrows this control's font and reads the chosen ID back after ShowDialog
 * returns. Closing the unit combo converts the selected row's stored count into the chosen unit
 * through CalcuteCount, then rebuilds that row's discount, dealer, tax, dues, visitor and total
 * amounts. Print and email handlers pass factorEdit's fields to PrintFactor, using 0 for a missing
 * factor number or USID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DataBase;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using Design.DefinitionsWindows.fld_Reports.fld_FactorReport;
using SharedDLL.fld_ControlClass;
using System.Windows.Media;
using Report.SQLReport.Controls.ShowOperation;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for ucEditFactor.xaml
    /// </summary>
    public partial class ucEditFactor : UserControl
    {
        #region [فاکتور موقت]

        /// <summary>
        /// جستجوی فاکتور موقت
        /// </summary>
        void SearchFactor()
        {
            try
            {
                UcReportSearchFactor ucReportSearchFactor = new UcReportSearchFactor(ReferFactor, true, 0);
                Window window = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen };
                window.FontFamily = this.FontFamily;
                window.FontSize = this.FontSize;
                window.Content = ucReportSearchFactor;
                // ShowDialog blocks until the picker window closes, so idEditFactor is read only
                // after the user has finished choosing.
                window.ShowDialog();
                // An idEditFactor of 0 is treated as no selection, which leaves the current form
                // and button states untouched.
                if (ucReportSearchFactor.idEditFactor != 0)
                {

                    // LoadFactor runs first. The status check that follows reads factorEdit's
                    // Factor_ID and Factor_ReferID, and a null refer ID is passed to it as 0.
                    LoadFactor(0, ucReportSearchFactor.idEditFactor);

                    decimal Number = 0;
                    // Number receives the document number through the out parameter. The messages
                    // format it with "0.##", so 125.50 shows as 125.5 and 125 shows as 125.
                    DataBase.ClassSettings.DocumentStatus Status = new ClassSettings().CheckDocumentStatus(factorEdit.Factor_ID, factorEdit.Factor_ReferID ?? 0, out Number);

                    // Exit and Daeim both disable the edit, edit-print and delete buttons and the
                    // row grid, and differ only in message text and icon. Any other status
                    // re-enables all four, so controls locked by an earlier search are unlocked
                    // again.
                    if (Status == ClassSettings.DocumentStatus.Exit)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DocumentNo", "سند شماره") + " " + Number.ToString("0.##") + " " + Lang.ChangLanguage("Message.GhatiCanNotEdited", "قطعی شده و قابل ویرایش نمی باشد") + " ", Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        this.btnEdit.IsEnabled = false;
                        this.splbtnEditPrint.IsEnabled = false;
                        this.btnDelete.IsEnabled = false;
                        this.grdFactorSale.IsEnabled = false;
                    }
                    else if (Status == ClassSettings.DocumentStatus.Daeim)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DocumentNo", "سند شماره") + " " + Number.ToString("0.##") + " " + Lang.ChangLanguage("Message.ChangeDaeimEditMov", "به حالت دائم تبدیل شده و برای ویرایش ابتدا باید به حالت موقت باز گردانده شود") + " ", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        this.btnEdit.IsEnabled = false;
                        this.splbtnEditPrint.IsEnabled = false;
                        this.btnDelete.IsEnabled = false;
                        this.grdFactorSale.IsEnabled = false;
                    }
                    else
                    {
                        this.btnEdit.IsEnabled = true;
                        this.splbtnEditPrint.IsEnabled = true;
                        this.btnDelete.IsEnabled = true;
                        this.grdFactorSale.IsEnabled = true;
                    }


                }
            }
            catch (Exception ex)
            {
                // Any failure in the picker, the loading or the status check ends up here. Button
                // states stay as they were at the point of failure.
                ClassExceptions.exeption(ex);
            }
        }

        #endregion

        void SearchCurrencyOrder()
        {
            try
            {
                ucSearchCurrencyOrder ucSearchCurrencyOrder = new ucSearchCurrencyOrder(2);
                Window window = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen };
                window.FontFamily = this.FontFamily;
                window.FontSize = this.FontSize;
                window.Content = ucSearchCurrencyOrder;
                window.ShowDialog();
                // The chosen currency-order ID is nullable, so both 0 and null count as no
                // selection and nothing is loaded.
                if (ucSearchCurrencyOrder.idEditCurrOrder != 0 && ucSearchCurrencyOrder.idEditCurrOrder != null)
                {
                    // The order's status is fetched separately through Load_CurrencyStatus before
                    // LoadCurrencyOrder fills the form. LoadCurrencyOrder takes the ID as its
                    // first argument, while LoadFactor above takes it second.
                    CurrencyOrder currencyOrder = LoadOperation.Load_CurrencyStatus(ucSearchCurrencyOrder.idEditCurrOrder);
                    int? status = currencyOrder.CurrencyOrder_Status;

                    LoadCurrencyOrder(ucSearchCurrencyOrder.idEditCurrOrder, 0);

                    decimal Number = 0;
                    // Status 1 locks the form with a warning and status 2 locks it with an
                    // information message. Any other value, including null, re-enables the edit,
                    // edit-print and delete buttons and the grid.
                    if (status == 1)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DocumentNo", "سند") + " " + Lang.ChangLanguage("Message.GhatiCanNotEdited", "قطعی شده و قابل ویرایش نمی باشد") + " ", Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        this.btnEdit.IsEnabled = false;
                        this.splbtnEditPrint.IsEnabled = false;
                        this.btnDelete.IsEnabled = false;
                        this.grdFactorSale.IsEnabled = false;
                    }
                    else if (status == 2)
                    {
                        csGartevelMessageBox.Show(" " + Number.ToString("0.##") + " " + Lang.ChangLanguage("Message.ChangeDaeimEditMov", "به حالت دائم تبدیل شده و برای ویرایش ابتدا باید به حالت موقت باز گردانده شود") + " ", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        this.btnEdit.IsEnabled = false;
                        this.splbtnEditPrint.IsEnabled = false;
                        this.btnDelete.IsEnabled = false;
                        this.grdFactorSale.IsEnabled = false;
                    }
                    else
                    {
                        this.btnEdit.IsEnabled = true;
                        this.splbtnEditPrint.IsEnabled = true;
                        this.btnDelete.IsEnabled = true;
                        this.grdFactorSale.IsEnabled = true;
                    }


                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // ReferFactor 51 selects the currency-order search, and every other value searches
                // ordinary factors.
                if (ReferFactor == 51)
                {
                    SearchCurrencyOrder();
                }
                else
                {
                    SearchFactor();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Sets DisplayCount from FactorDetail_Count, which the divisions treat as a count in the
        /// third unit, scaled to the unit chosen for the row. A zero ratio is treated as 1, so a
        /// missing ratio never causes a division by zero. For example, with RatioSecondTofirst 12,
        /// RatioThirdToSecond 10 and a count of 240, unit1 gives 240/(12*10)=2, unit2 gives
        /// 240/10=24 and unit3 gives 240.
        /// </summary>
        void CalcuteCount(ClassFactorDetail factorRow)
        {
            try
            {
                // Rows with no product, a count of zero or less, or no selected unit take the raw
                // count as DisplayCount.
                if (factorRow.FactorDetail_ProductID != 0 && factorRow.FactorDetail_Count > 0 && factorRow.selectUnit != null)
                {
                    // If the selected unit matches none of unit1, unit2 or unit3, no branch runs
                    // and DisplayCount keeps whatever value it had before.
                    if (factorRow.selectUnit.idUnit == factorRow.unit1)
                    {
                        factorRow.DisplayCount = factorRow.FactorDetail_Count / (decimal)((factorRow.RatioSecondTofirst != 0 ? factorRow.RatioSecondTofirst : 1) * (factorRow.RatioThirdToSecond != 0 ? factorRow.RatioThirdToSecond : 1));
                    }
                    else if (factorRow.selectUnit.idUnit == factorRow.unit2)
                    {
                        factorRow.DisplayCount = factorRow.FactorDetail_Count / (decimal)(factorRow.RatioThirdToSecond != 0 ? factorRow.RatioThirdToSecond : 1);

                    }
                    else if (factorRow.selectUnit.idUnit == factorRow.unit3)
                    {
                        factorRow.DisplayCount = factorRow.FactorDetail_Count;
                    }
                }
                else
                {
                    factorRow.DisplayCount = factorRow.FactorDetail_Count;
                }
            }
            catch (Exception ex)
            {
                // Because the exception is swallowed here, the caller carries on with the
                // DisplayCount the row already had.
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Opens the unit list as soon as the combo is loaded, so the user picks a unit at once.
        /// Closing the list then triggers the recalculation handler below.
        /// </summary>
        private void cmbUnitProduct_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ComboBox).IsDropDownOpen = true;
        }

        /// <summary>
        /// Recalculates the selected row after a unit is picked. Index access assumes the rows of
        /// grdFactorSale are in the same order as lstfactor. With no selected row (index -1)
        /// nothing changes.
        /// </summary>
        private void cmbUnitProduct_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                if (grdFactorSale.SelectedIndex > -1)
                {
                    int index = grdFactorSale.SelectedIndex;
                    // DisplayCount must be refreshed first, because every amount below is based on
                    // it rather than on the stored count.
                    CalcuteCount(lstfactor[index]);

                    decimal TypeFeeAmountrow = lstfactor[index].DisplayCount * lstfactor[index].FactorDetail_Fee;
                    decimal TypeFeeAmountrowRial = lstfactor[index].FactorDetail_Count * lstfactor[index].FactorDetail_Fee;

                    // Both discount amounts are percentages of the gross, which is DisplayCount ×
                    // Fee. The percent fields are doubles and are converted to decimal before the
                    // multiplication.
                    lstfactor[index].FactorDetail_DiscountAmount = TypeFeeAmountrow * Convert.ToDecimal(lstfactor[index].FactorDetail_DiscountPercent) / 100;
                    lstfactor[index].FactorDetail_DiscountAmount2 = TypeFeeAmountrow * Convert.ToDecimal(lstfactor[index].FactorDetail_DiscountPercent2) / 100;

                    // Dealer, tax, dues and visitor amounts are all percentages of the gross minus
                    // both discounts, not of the gross itself.
                    lstfactor[index].FactorDetail_DealerAmount = ((TypeFeeAmountrow - (lstfactor[index].FactorDetail_DiscountAmount + lstfactor[index].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstfactor[index].FactorDetail_DealerPercent) / 100);

                    lstfactor[index].FactorDetail_TaxAmount = ((TypeFeeAmountrow - (lstfactor[index].FactorDetail_DiscountAmount + lstfactor[index].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstfactor[index].FactorDetail_TaxPercent) / 100);

                    lstfactor[index].FactorDetail_DuesAmount = ((TypeFeeAmountrow - (lstfactor[index].FactorDetail_DiscountAmount + lstfactor[index].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstfactor[index].FactorDetail_DuesPercent) / 100);

                    lstfactor[index].FactorDetail_VisitorAmount = ((TypeFeeAmountrow - (lstfactor[index].FactorDetail_DiscountAmount + lstfactor[index].FactorDetail_DiscountAmount2)) * Convert.ToDecimal(lstfactor[index].FactorDetail_VisitorPercent) / 100);

                    // The total adds tax and dues to the net amount but leaves out the dealer and
                    // visitor amounts. For example, DisplayCount 2 and Fee 1000 give a gross of
                    // 2000. Discounts of 10% and 5% give 200 and 100, so the net is 1700. Tax at
                    // 9% gives 153 and dues are 0%, so the total is 2000 - 300 + 153 = 1853.
                    lstfactor[index].FactorDetail_TotalAmount = TypeFeeAmountrow - (lstfactor[index].FactorDetail_DiscountAmount + lstfactor[index].FactorDetail_DiscountAmount2) + lstfactor[index].FactorDetail_TaxAmount + lstfactor[index].FactorDetail_DuesAmount;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void cmbSearchPeopel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selecting item index 2 of the people search combo opens the new-person definition.
            // Other indexes do nothing here.
            if (cmbSearchPeopel.SelectedIndex == 2)
            {
                NewPersonDefination();
            }
        }

        private void splbtnEditPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
        }

        private void btnEmail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Fill_PrintFile runs before PrintFactor. This call passes the factor's request ID
                // and true as the last argument, where the print button passes an empty string and
                // false.
                Fill_PrintFile();
                PrintFactor(sender, factorEdit.Factor_ID, factorEdit.Factor_FactorNum ?? 0, 0, factorEdit.Factor_USID ?? 0, 0, factorEdit.Factor_RequestID, 0, true);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void ucPrintFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // In currency-order mode the FactorID field is printed instead of
                // factorEdit.Factor_ID.
                if (ReferFactor == 51)
                {
                    PrintFactor(sender, FactorID, factorEdit.Factor_FactorNum ?? 0, 0, factorEdit.Factor_USID ?? 0, 0, "", 0, false);
                }

                else if (!isEditInstalment)
                {
                    // Outside instalment editing, the factor is printed and the control stays
                    // open.
                    PrintFactor(sender, factorEdit.Factor_ID, factorEdit.Factor_FactorNum ?? 0, 0, factorEdit.Factor_USID ?? 0, 0, "", 0, false);
                }
                else
                {
                    // Instalment editing first saves the grid's current columns through
                    // SaveSettingsDataGrid, using 5 when ReferFactor is 1 and 6 for any other
                    // value.
                    new DataBase.ClassSettings().SaveSettingsDataGrid(grdFactorSale.Columns.ToList(), ReferFactor == 1 ? 5 : 6);
                    List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstFactorDetail = factorEdit.FactorDetails.GroupJoin(lstVisitor, d => d.FactorDetail_VisitorID, v => v.Visitor_Id, (d, newvis) => new { d, newvis }).SelectMany(a => a.newvis.DefaultIfEmpty(),
               (a, vis) => new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail()
               {
                   FactorDetail_FactorID = a.d.Factor.Factor_ID,
                   FactorDetail_ID = a.d.FactorDetail_ID,
                   FactorDetail_ProductCode = a.d.Product.Product_Code,
                   FactorDetail_ProductID = a.d.Product.Product_ID,
                   FactorDetail_ProductName = a.d.Product.Product_Name,
                   FactorDetail_ReferFactoDetailID = a.d.FactorDetail_ReferFactoDetailID,
                   FactorDetail_Fee = (a.d.FactorDetail_FeeAmount != null) ? Convert.ToDecimal(a.d.FactorDetail_FeeAmount) : 0,
                   FactorDetail_StoreID = a.d.Storage != null ? a.d.Storage.Storage_ID : 0,
                   FactorDetail_StoreName = a.d.Storage != null ? a.d.Storage.Storage_Name : "",
                   FactorDetail_VisitorAmount = (a.d.Factor_VisitorAmount != null) ? Convert.ToDecimal(a.d.Factor_VisitorAmount) : 0,
                   FactorDetail_VisitorPercent = (a.d.Factor_VisitorPercent != null) ? Convert.ToDouble(a.d.Factor_VisitorPercent) : 0,
                   FactorDetail_Count = (a.d.FactorDetail_Count != null) ? Convert.ToDecimal(a.d.FactorDetail_Count) : 0,
                   FactorDetail_TotalCurrencyAmount = (a.d.FactorDetail_TotalCurrencyAmount != null) ? Convert.ToDecimal(a.d.FactorDetail_TotalCurrencyAmount) : 0,
                   FactorDetail_DiscountPercent = (a.d.FactorDetail_DiscountPercent1 != null) ? Convert.ToDouble(a.d.FactorDetail_DiscountPercent1) : 0,
                   FactorDetail_DiscountAmount = (a.d.FactorDetail_DiscountAmount1 != null) ? Convert.ToDecimal(a.d.FactorDetail_DiscountAmount1) : 0,
                   FactorDetail_DiscountAmount2 = (a.d.FactorDetail_DiscountAmount12 != null) ? Convert.ToDecimal(a.d.FactorDetail_DiscountAmount12) : 0,
                   FactorDetail_DiscountPercent2 = (a.d.FactorDetail_DiscountPercent12 != null) ? Convert.ToDouble(a.d.FactorDetail_DiscountPercent12) : 0,
                   FactorDetail_ClearingDuration = (a.d.FactorDetail_ClearingDuration != null) ? Convert.ToDouble(a.d.FactorDetail_ClearingDuration) : 0,
                   FactorDetail_TotalAmount = (a.d.FactorDetail_TotalAmount != null) ? Convert.ToDecimal(a.d.FactorDetail_TotalAmount) : 0,
                   FactorDetail_Description = a.d.FactorDetail_Description,
                   FactorDetail_RowStore = a.d.FactorDetail_RowStore,
                   FactorDetail_HavaleStore = a.d.FactorDetail_HavaleStore,
                   FactorDetail_TaxAmount = (a.d.FactorDetail_TaxAmount != null) ? Convert.ToDecimal(a.d.FactorDetail_TaxAmount) : 0,
                   FactorDetail_TaxPercent = (a.d.FactorDetail_TaxPercent != null) ? Convert.ToDouble(a.d.FactorDetail_TaxPercent) : 0,
                   FactorDetail_Unit = a.d.Product.Product_UnitThird != null ? unitMem.Where(s => s.Unit_ID == a.d.Product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault() : (a.d.Product.Product_UnitSecond != null ? unitMem.Where(s => s.Unit_ID == a.d.Product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault() : (a.d.Product.Product_UnitFirst_ID != null ? unitMem.Where(s => s.Unit_ID == a.d.Product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault() : "ندارد")),
                   ExpireDate = a.d.FactorDetail_ExpireDate,
                   SelectVisitor = vis == null ? null : new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csVisitor()
                   {
                       VisitorName = vis.Visitor_Name + " " + vis.Visitor_Family,
                       VisitorID = vis.Visitor_Id,
                       VisitorCoding = (vis.Visitor_CustomerID != null ? CustomerFrm.lstAllCustomer.Where(s => s.Customer_Coding == vis.Visitor_CustomerID).Select(s => s.Customer_Coding).FirstOrDefault() ?? 0 : 0),
                   }
               }).ToList();
                    PrintFactor(sender, factorEdit.Factor_ID, factorEdit.Factor_FactorNum ?? 0, 0, factorEdit.Factor_USID ?? 0, 0, "", 0, false);
                    // After printing, instalment editing closes this control through closeWin on
                    // the main window.
                    Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
