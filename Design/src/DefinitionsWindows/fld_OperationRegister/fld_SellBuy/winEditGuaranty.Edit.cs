using System;
using System.Windows;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class winEditGuaranty
    {
        /// <summary>
        /// Saves the changed months, price, description and start date of the guaranty as ucGuaranty
        /// edits one: the old guaranty is deleted and a new one for the same serial and invoice line
        /// is written; the window then closes so the history is reloaded.
        /// </summary>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (garantyEdit == null || garantyEdit.Guaranty_ID <= 0)
                    return;
                int mounth;
                decimal price;
                if (!ucGuaranty.ReadGuarantyTerms(dtpStartGuaranty, txtGuarantyMounth, txtRecivePrice, out mounth, out price))
                    return;

                if (!new SharedDLL.DocumentEngine.InsertOperation.InsertEditFactor().DeleteGuaranty(garantyEdit.Guaranty_ID))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show("خطا در ویرایش گارانتی", "توجه", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                AccountingDataContext.Guaranty guaranty = new AccountingDataContext.Guaranty();
                guaranty.Guaranty_StartDate = dtpStartGuaranty.SelectedDateTime.Value;
                guaranty.Guaranty_DateSet = DateTime.Now;
                guaranty.Guaranty_Description = txtDescription.Text;
                guaranty.Guaranty_Mounth = mounth;
                guaranty.Guaranty_Price = price;
                guaranty.Guaranty_SerialID = garantyEdit.Guaranty_SerialID;
                guaranty.Guaranty_USID = DataBase.ClassDataBaseAsan7.USID;
                guaranty.Guaranty_FactorDetailID = garantyEdit.Guaranty_FactorDetailID;
                DataBase.ClassDataBaseAsan7.asan_dbAsan7.Guaranties.InsertOnSubmit(guaranty);
                DataBase.ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();

                SharedDLL.AsanMessageBox.csAsanMessageBox.Show("گارانتی با موفقیت ویرایش شد", "پیام", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
