/*
 * Writes an edited goods entry, exit or return as a new document linked to the loaded one.
 * EditEnterExit checks the grid rows and the date, asks for confirmation, then builds a Factor
 * that keeps the old number and refer and points back through Factor_EditID.
 * InsertEditFactor.EditFactor writes it and returns the new ID. The attachment files are then
 * saved under that new ID, and the screen is reopened, closed or printed and closed, depending on
 * type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Design.Classes;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    public partial class ucEditEnterExitProduct
    {
        /// <summary>
        /// Writes the changes of the loaded goods entry, exit or return (FactorPrev) with the lines
        /// in the grid. type 1 opens a fresh edit screen of the same kind, 2 closes this one, 3 also
        /// prints the edited document with the report file in the Tag of <paramref name="sender"/>.
        /// </summary>
        void EditEnterExit(int type, object sender)
        {
            try
            {
                // Nothing is loaded while StorageID is 0.
                if (StorageID <= 0 || FactorPrev == null || FactorPrev.Factor_ID <= 0)
                    return;
                // The grid's own list is used when it is a List of ClassFactorDetail, otherwise
                // lstFactor. Rows without a product are left out, so a grid of only blank rows
                // stops at the next warning.
                List<ClassFactorDetail> rows = ((grdFactor.ItemsSource as List<ClassFactorDetail>) ?? lstFactor)
                    .Where(w => (w.FactorDetail_ProductID ?? 0) > 0).ToList();
                if (rows.Count == 0)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct", "در تمامی ردیفها باید محصول انتخاب شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                if (dtpDate.SelectedDateTime == null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.FirstSelectDate", "لطفاً ابتدا تاریخ را مشخص کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                // The first row with a count of zero or less, or with no store, stops the whole
                // edit; the message names its product code.
                foreach (var item in rows)
                {
                    if (item.FactorDetail_Count <= 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowCountUpZero", "تعداد در تمامی ردیفها باید بیشتر از صفر باشد") + " " + item.FactorDetail_ProductCode, Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    if (item.FactorDetail_StoreID == null)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllMustSelectedRepository", string.Format("در ردیف کالای {0} انبار باید انتخاب شود", item.FactorDetail_ProductCode)), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantEdit", "آیا میخواهید تغییرات این سند ثبت شود؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                    return;

                AccountingDataContext.Factor fa = new AccountingDataContext.Factor();
                fa.Factor_ReferID = FactorPrev.Factor_ReferID;
                fa.Factor_USID = SharedClassStatic.USID;
                // A customer chosen on the screen replaces the old one only when the combo is at
                // index 1 and that customer has a positive ID. In any other case the old customer
                // is kept.
                fa.Factor_CustomerID = (cmbCustomer.SelectedIndex == 1 && CustomerFrm.CustomerCode != null && CustomerFrm.CustomerCode.Customer_ID > 0) ? CustomerFrm.CustomerCode.Customer_ID : FactorPrev.Factor_CustomerID;
                fa.Factor_FactorDate = dtpDate.SelectedDateTime.Value;
                fa.Factor_Description = txtDesc.Text;
                fa.Factor_DateSet = DateTime.Now;
                // The number and refer are copied, so the edited document keeps the old number,
                // and Factor_EditID links it to the row it replaces.
                fa.Factor_FactorNum = FactorPrev.Factor_FactorNum;
                fa.Factor_Recycle = false;
                fa.Factor_RecycleUSID = null;
                fa.Factor_EditID = FactorPrev.Factor_ID;
                // Row totals are summed with null as 0: totals of 200, null and 300 give 500.
                fa.Factor_TotalAmount = rows.Sum(s => s.FactorDetail_TotalAmount ?? 0);
                fa.Factor_CompanyID = SharedClassStatic.CompanyID;

                int newID;
                decimal accountNum;
                // The same total goes in as both amount arguments. accountNum is returned but not
                // used here.
                new InsertEditFactor().EditFactor(FactorPrev, fa, rows, null, null, null, ReferID, "",
                    fa.Factor_TotalAmount ?? 0, fa.Factor_TotalAmount ?? 0, 1, 1, out newID, out accountNum, null);
                // A non-positive ID means nothing was written; the method returns without a
                // message and the screen stays open.
                if (newID <= 0)
                    return;

                // The attachments follow the new ID. Clearing the list keeps a later save from
                // attaching them again.
                new ClassAttachmentFile().SaveFileAttachment(lstFile, newID, ReferID);
                lstFile.Clear();
                csAsanMessageBox.Show(Lang.ChangLanguage("Message.EditWasSuccessful", "ویرایش با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                // A type other than 1, 2 or 3 leaves the screen open after the success message.
                switch (type)
                {
                    case 1:
                        StaticVariable.mainWindows.closeWin(this, true);
                        // The fresh screen gets the same dkp and ReferID, so it edits the same
                        // kind of document.
                        StaticVariable.mainWindows.openWindowModel(new ucEditEnterExitProduct(dkp, ReferID));
                        break;
                    case 2:
                        StaticVariable.mainWindows.closeWin(this, true);
                        break;
                    case 3:
                        // The print runs only when the button's Tag holds a file name; the screen
                        // closes in both cases.
                        string fileName = (sender as Button)?.Tag?.ToString();
                        if (!string.IsNullOrEmpty(fileName))
                            PrintEnterExit(fileName, newID);
                        StaticVariable.mainWindows.closeWin(this, true);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors go to ClassExceptions. Anything EditFactor already wrote stays, and the
                // screen stays open.
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
