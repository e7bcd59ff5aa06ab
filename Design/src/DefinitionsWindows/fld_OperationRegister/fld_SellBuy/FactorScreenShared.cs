using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using SharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Steps the invoice register screen (Factor) and the invoice and pre-invoice edit screens
    /// (ucEditFactor, ucEditPishFactor) take alike.
    /// </summary>
    internal static class FactorScreenShared
    {
        /// <summary>
        /// Opens the person definition (the fast form when the general setting the storage screens
        /// read says so, as ucEnterExitProduct does) and picks the saved person as the customer.
        /// </summary>
        internal static void NewPerson(Control owner, SharedDLL.fld_Control.fld_SearchControl.UCSearchPeopel CustomerFrm, ComboBox cmbSearchPeopel)
        {
            try
            {
                int Idcustomer = 0;
                AccountingDataContext.SettingsGeneral ConstSmartPerson = new SharedDLL.DocumentEngine.OperationLoad.GetEnterExitProductLoad().GetSettingsGeneral();
                if (ConstSmartPerson != null && ConstSmartPerson.SettingsGeneral_boolValue == true)
                {
                    var Showfrmfastdefine = new Design.DefinitionsWindows.fld_Definitions.fld_People.ucFastDefinePeople(false, "");
                    Showfrmfastdefine.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    Window Win_Factor = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = Showfrmfastdefine, FontFamily = owner.FontFamily, FontSize = owner.FontSize };
                    Win_Factor.ShowDialog();
                    Idcustomer = Showfrmfastdefine.idCustomerSave;
                }
                else
                {
                    var Showfrmpeople = new Design.DefinitionsWindows.fld_Definitions.fld_People.ucPeople(0);
                    Showfrmpeople.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    Window Win_Factor = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = Showfrmpeople, FontFamily = owner.FontFamily, FontSize = owner.FontSize };
                    Win_Factor.ShowDialog();
                    Idcustomer = Showfrmpeople.idSaveCustomer;
                }
                CustomerFrm.SearchCustomer();
                if (Idcustomer != 0)
                {
                    CustomerFrm.CustomerCode = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == Idcustomer).FirstOrDefault();
                    cmbSearchPeopel.SelectedIndex = 1;
                    cmbSearchPeopel.IsDropDownOpen = true;
                    cmbSearchPeopel.IsDropDownOpen = false;
                }
                else
                    cmbSearchPeopel.SelectedIndex = 0;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Ends any open cell edit and detaches the grid's rows, so that the caller's next
        /// ItemsSource assignment of the same list rebuilds them (the list raises no notifications).
        /// </summary>
        internal static void DetachRows(DataGrid grdFactorSale)
        {
            try
            {
                grdFactorSale.CommitEdit();
                grdFactorSale.CancelEdit();
                grdFactorSale.ItemsSource = null;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The first step of a save (Factor, ucEditPishFactor): ends the open cell and row edit, so
        /// the typed value reaches its row, and waits behind the recalculation that RowEdited
        /// queued for it (BeginInvoke, Normal priority), so the rows and totals read next are
        /// recalculated.
        /// </summary>
        internal static void EndEdit(DataGrid grid)
        {
            grid.CommitEdit(DataGridEditingUnit.Row, true);
            grid.Dispatcher.Invoke(new Action(() => { }), System.Windows.Threading.DispatcherPriority.Normal);
        }

        /// <summary>
        /// The typed field CalcForFactor takes, numbered as the screens' Percent_Amount_Factor.
        /// </summary>
        enum TypedField { DisPer1 = 1, DisAmount1 = 2, DisPer2 = 3, DisAmount2 = 4, AvarezPer = 5, AvarezAmount = 6, TaxPer = 7, TaxAmount = 8 }

        /// <summary>
        /// The typed field of each row member a percent or amount column binds.
        /// </summary>
        static readonly Dictionary<string, TypedField> FieldOfMember = new Dictionary<string, TypedField>
        {
            { "FactorDetail_DiscountPercent", TypedField.DisPer1 }, { "FactorDetail_DiscountAmount", TypedField.DisAmount1 },
            { "FactorDetail_DiscountPercent2", TypedField.DisPer2 }, { "FactorDetail_DiscountAmount2", TypedField.DisAmount2 },
            { "FactorDetail_DuesPercent", TypedField.AvarezPer }, { "FactorDetail_DuesAmount", TypedField.AvarezAmount },
            { "FactorDetail_TaxPercent", TypedField.TaxPer }, { "FactorDetail_TaxAmount", TypedField.TaxAmount }
        };

        /// <summary>
        /// CellEditEnding of the invoice grids (Factor, ucEditPishFactor). CellEditEnding runs
        /// before the binding writes the typed value, so the row is recalculated once the edit is
        /// in (RecalcRow, by the member the column binds; colUnit, the unit column, as
        /// "selectUnit"); a typed description goes to the temporary dictionary unless
        /// takePageUpOrDown (the screen's flag, read and cleared) says the dictionary filled it.
        /// Then the rows are drawn again and totals runs.
        /// </summary>
        internal static void RowEdited(DataGrid grid, DataGridCellEditEndingEventArgs e, ComboBox cmbVisitor, DataGridColumn colUnit, Func<bool> takePageUpOrDown, Action totals)
        {
            ClassFactorDetail row = e.Row.Item as ClassFactorDetail;
            if (e.EditAction != DataGridEditAction.Commit || row == null)
                return;
            string path = e.Column == colUnit ? "selectUnit" : ((e.Column as DataGridBoundColumn)?.Binding as Binding)?.Path.Path;
            grid.Dispatcher.BeginInvoke(new Action(() =>
            {
                try
                {
                    int visitorId = 0;
                    int.TryParse((cmbVisitor.SelectedItem as ComboBoxItem)?.Tag?.ToString(), out visitorId);
                    if (path == "FactorDetail_Description")
                    {
                        if (!string.IsNullOrEmpty(row.FactorDetail_Description) && !takePageUpOrDown())
                            new csTempDictionary().InsertTempDictionary(row.FactorDetail_Description);
                    }
                    else if (path != null)
                        RecalcRow(row, path, visitorId > 0, new ClassUserOptions().CheckOption_BooleanValue(401, null));
                    RefreshRows(grid);
                    totals();
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
            }));
        }

        /// <summary>
        /// The row class raises no change notifications, so the rows are drawn again after their
        /// amounts were recalculated in code; not while a cell is still being edited.
        /// </summary>
        internal static void RefreshRows(DataGrid grid)
        {
            var view = (System.ComponentModel.IEditableCollectionView)grid.Items;
            if (!view.IsEditingItem && !view.IsAddingNew)
                grid.Items.Refresh();
        }

        /// <summary>
        /// The row after its member <paramref name="path"/> was typed: count and unit set the
        /// stored count from the shown count, the total works the fee back and is kept as typed,
        /// a second-unit fee sets total and fee (both as ucEditFactor's CellEditEnding does), a
        /// percent or amount sets its partner, the commission amount its percent; without a
        /// visitor the row keeps no commission. <paramref name="takhfif2OnNet"/> is option 401 (the
        /// second discount on the amount left after the first).
        /// </summary>
        internal static void RecalcRow(ClassFactorDetail row, string path, bool hasVisitor, bool takhfif2OnNet)
        {
            TypedField field;
            if (!hasVisitor)
            {
                row.FactorDetail_VisitorPercent = 0;
                row.FactorDetail_VisitorAmount = 0;
            }
            if (path == "selectUnit" && row.selectUnit != null)
                row.FactorDetail_ProductUnit = row.selectUnit.idUnit;
            if (path == "DisplayCount" || path == "selectUnit")
                SetCountFromDisplayCount(row);
            if (FieldOfMember.TryGetValue(path, out field))
                row.CalcForFactor(row, takhfif2OnNet, field);
            else if (path == "FactorDetail_VisitorAmount" && hasVisitor)
            {
                decimal net = row.DisplayCount * row.FactorDetail_Fee - (row.FactorDetail_DiscountAmount + row.FactorDetail_DiscountAmount2);
                row.FactorDetail_VisitorPercent = net != 0 ? (double)(row.FactorDetail_VisitorAmount * 100 / net) : 0;
            }
            else if (path == "DisplayCount" || path == "selectUnit" || path == "FactorDetail_Fee" || path == "FactorDetail_TotalAmount" || (path == "FactorDetail_VisitorPercent" && hasVisitor))
                row.CalcForFactor(row, takhfif2OnNet, null, path == "FactorDetail_TotalAmount");
            else if (path == "FactorDetail_Fee_unit2_packingDetail" && (row.Displaycount_unit2_PackingDetail != 0 || row.FactorDetail_Count2 > 0))
            {
                row.FactorDetail_TotalAmount = (row.Displaycount_unit2_PackingDetail != 0 ? row.Displaycount_unit2_PackingDetail : row.FactorDetail_Count2.Value) * row.FactorDetail_Fee_unit2_packingDetail;
                row.FactorDetail_Fee = row.FactorDetail_TotalAmount.Value / row.DisplayCount;
            }
        }

        /// <summary>
        /// The stored count (third unit) from the shown count of the row's unit: the reverse of
        /// the edit screens' CalcuteCount, used after the count or the unit of a row was changed.
        /// </summary>
        internal static void SetCountFromDisplayCount(ClassFactorDetail factorRow)
        {
            if (factorRow.selectUnit != null && factorRow.selectUnit.idUnit == factorRow.unit1)
                factorRow.FactorDetail_Count = factorRow.DisplayCount * (decimal)((factorRow.RatioSecondTofirst != 0 ? factorRow.RatioSecondTofirst : 1) * (factorRow.RatioThirdToSecond != 0 ? factorRow.RatioThirdToSecond : 1));
            else if (factorRow.selectUnit != null && factorRow.selectUnit.idUnit == factorRow.unit2)
                factorRow.FactorDetail_Count = factorRow.DisplayCount * (decimal)(factorRow.RatioThirdToSecond != 0 ? factorRow.RatioThirdToSecond : 1);
            else
                factorRow.FactorDetail_Count = factorRow.DisplayCount;
        }

        /// <summary>
        /// The shown count from the stored count (third unit) for the row's unit: the edit
        /// screens' CalcuteCount, the reverse of SetCountFromDisplayCount.
        /// </summary>
        internal static void SetDisplayCountFromCount(ClassFactorDetail factorRow)
        {
            if (factorRow.selectUnit != null && factorRow.selectUnit.idUnit == factorRow.unit1)
                factorRow.DisplayCount = factorRow.FactorDetail_Count / (decimal)((factorRow.RatioSecondTofirst != 0 ? factorRow.RatioSecondTofirst : 1) * (factorRow.RatioThirdToSecond != 0 ? factorRow.RatioThirdToSecond : 1));
            else if (factorRow.selectUnit != null && factorRow.selectUnit.idUnit == factorRow.unit2)
                factorRow.DisplayCount = factorRow.FactorDetail_Count / (decimal)(factorRow.RatioThirdToSecond != 0 ? factorRow.RatioThirdToSecond : 1);
            else
                factorRow.DisplayCount = factorRow.FactorDetail_Count;
        }

        /// <summary>
        /// The checks before an invoice or pre-invoice is written: goods rows, a customer, a date,
        /// and a count above zero in every row; a row for which needsStore says so must also have
        /// a store. Shows the first failure and returns false.
        /// </summary>
        internal static bool CheckRows(List<ClassFactorDetail> rows, SharedDLL.fld_Control.fld_SearchControl.UCSearchPeopel CustomerFrm, DateTime? date, Func<ClassFactorDetail, bool> needsStore)
        {
            if (rows.Count == 0)
            {
                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct", "در تمامی ردیفها باید محصول انتخاب شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            if (CustomerFrm.CustomerCode == null || CustomerFrm.CustomerCode.Customer_ID <= 0)
            {
                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectCustomer", "لطفاً ابتدا شخص را انتخاب کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            if (date == null)
            {
                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.FirstSelectDate", "لطفاً ابتدا تاریخ را مشخص کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            foreach (var item in rows)
            {
                if (item.DisplayCount <= 0)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowCountUpZero", "تعداد در تمامی ردیفها باید بیشتر از صفر باشد") + " " + item.FactorDetail_ProductName, Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
                if (needsStore != null && needsStore(item))
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllMustSelectedRepository", "در تمامی ردیفها باید انبار انتخاب شود") + " " + item.FactorDetail_ProductName, Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
            }
            return true;
        }
    }
}
