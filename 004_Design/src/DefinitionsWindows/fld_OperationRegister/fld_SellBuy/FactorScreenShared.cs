using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SharedDLL;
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
