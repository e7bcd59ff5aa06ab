using System;
using System.Windows;
using DataBase.SaveToDatabase;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale
{
    public partial class ucDeliverCurrencyOrders
    {
        /// <summary>
        /// Deletes the selected delivery of this order (InsertEditCurrencyOrder.DeleteDeliverOrders:
        /// the delivery and its invoice are recycled and the order's status is set back) after
        /// the user confirms, then reloads the list. With no selected row nothing happens.
        /// </summary>
        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csDeliverOrder item = lsvTahvil.SelectedItem as csDeliverOrder;
                if (item == null)
                    return;
                if (MessageBox.Show(Lang.ChangLanguage("Message.DoYouWantDelete", "آیا میخواهید حذف شود؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                    return;
                if (new InsertEditCurrencyOrder().DeleteDeliverOrders(item.ID, idCurrencyOrder ?? 0))
                    LoadCurrencyOrder();
                else
                    MessageBox.Show(Lang.ChangLanguage("Message.ErrorDelete", "خطا در حذف"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }
    }
}
