/*
 * Validates and saves a goods entry, exit or return document built from the grid rows, then stores
 * its attachments and moves on as the caller asks. SaveEnterExit first drops the trailing empty
 * row. It then checks that rows and a date exist and that each row has a positive count, a store,
 * and packing details when packed. For outgoing kinds it also checks stock when the user options
 * require it. After the user confirms, it builds a Factor header and hands it with the rows to
 * SaveFactor; only a positive new id leads on to storing lstFile and to the follow-up step.
 * NextEnterExit and CloseEnterExit replace or remove the screen, inside dkp when it is set and
 * through the main window otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using SharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class ucEnterExitProduct
    {
        /// <summary>
        /// Saves the goods entry, exit or return (refer ReferID, 34 to 37) with its lines. type 1
        /// opens a fresh screen of the same kind, 2 closes this one, 3 also prints the saved
        /// document with the report file <paramref name="fileName"/>. Mirrors the relocation save of
        /// ucRelocationProduct.
        /// </summary>
        void SaveEnterExit(int type, string fileName)
        {
            try
            {
                // The grid's own source is preferred; lstFactor is used only when ItemsSource is
                // not a List<ClassFactorDetail>.
                List<ClassFactorDetail> rows = (grdFactor.ItemsSource as List<ClassFactorDetail>) ?? lstFactor;
                // The empty row left by AddNewRow at the end is not saved.
                rows = rows.Where(w => (w.FactorDetail_ProductID ?? 0) > 0).ToList();
                // Counted after filtering, so a grid holding only the empty row gets this warning.
                if (rows.Count == 0)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct", "در تمامی ردیفها باید محصول انتخاب شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                if (dtpDate.SelectedDateTime == null)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.FirstSelectDate", "لطفاً ابتدا تاریخ را مشخص کنید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                // Checking stops at the first bad row and names its product code. Because of the
                // order of the checks, a row with count 0 and no store reports only the count.
                foreach (var item in rows)
                {
                    if (item.FactorDetail_Count <= 0)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowCountUpZero", "تعداد در تمامی ردیفها باید بیشتر از صفر باشد") + " " + item.FactorDetail_ProductCode, Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    if (item.FactorDetail_StoreID == null)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllMustSelectedRepository", string.Format("در ردیف کالای {0} انبار باید انتخاب شود", item.FactorDetail_ProductCode)), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    // A product with either packing flag needs at least one packing-list entry.
                    if ((item.FactorDetail_ProductPacking || item.FactorDetail_ProductPacking3Unit) && item.FactorDetail_PackingList.Count == 0)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show("مقدار ریز بسته بندی برای  " + item.FactorDetail_ProductName + " نمی تواند صفر باشد.", "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }
                // Goods leave the stores on an exit (35) and on a return of an entry (36); options
                // 462 and 414 then refuse a count above stock, as on the relocation screen.
                if (ReferID == 35 || ReferID == 36)
                {
                    String err = "";
                    // Either option alone turns on the stock check; GetProductFactorCountList
                    // fills err with the text shown before the refusal.
                    if (new ClassUserOptions().CheckOption_BooleanValue(462) || new ClassUserOptions().CheckOption_BooleanValue(414))
                    {
                        if (!new csAttributeProduct().GetProductFactorCountList(rows, out err))
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(err + "\nاجازه خروج کالا بیش تر از موجودی به شما داده نشده است", "خطا", MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                    }
                }
                // The question comes only after every check, so an invalid document is never
                // offered for saving.
                if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantSave", "آیا میخواهید این سند ثبت شود؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                    return;

                // The number is fetched at save time, not taken from txtNunber, as the relocation
                // save does.
                decimal fishNum = GetFactorNum();
                AccountingDataContext.Factor fa = new AccountingDataContext.Factor();
                fa.Factor_ReferID = ReferID;
                fa.Factor_USID = SharedClassStatic.USID;
                // The customer is set only when the combo's second entry (index 1) is chosen and a
                // loaded customer has a positive id; otherwise the document has no customer.
                fa.Factor_CustomerID = (cmbCustomer.SelectedIndex == 1 && CustomerFrm.CustomerCode != null && CustomerFrm.CustomerCode.Customer_ID > 0) ? CustomerFrm.CustomerCode.Customer_ID : (int?)null;
                // Value is present here because a null date returned earlier.
                fa.Factor_FactorDate = dtpDate.SelectedDateTime.Value;
                fa.Factor_Description = txtDesc.Text;
                fa.Factor_DateSet = DateTime.Now;
                fa.Factor_FactorNum = fishNum;
                fa.Factor_Recycle = false;
                fa.Factor_RecycleUSID = null;
                fa.Factor_EditID = null;
                // The header total is the sum of the row totals, with a null counted as 0: rows of
                // 100, null and 250 give 350.
                fa.Factor_TotalAmount = rows.Sum(s => s.FactorDetail_TotalAmount ?? 0);
                fa.Factor_CompanyID = SharedClassStatic.CompanyID;

                int FactorIDInsert;
                decimal accountNum;
                int reciveID;
                // The same total is passed again as the amount argument. accountNum and reciveID
                // are filled but not read afterwards.
                new InsertEditFactor().SaveFactor(fa, 0L, 0L, rows, null, ReferID, "", fa.Factor_TotalAmount ?? 0, 1, 1,
                    out FactorIDInsert, out accountNum, out reciveID, null, 1, 0, 0, false, null, 0, null);
                // A non-positive id ends the save quietly: no attachments are stored, no message
                // is shown and the screen stays as it is.
                if (FactorIDInsert <= 0)
                    return;

                // Attachments are keyed by the new id and ReferID. Clearing the list keeps them
                // from being saved again with a later document from this screen.
                new ClassAttachmentFile().SaveFileAttachment(lstFile, FactorIDInsert, ReferID);
                lstFile.Clear();
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.RegistrationWasSuccessful", "ثبت با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                // Any other type value leaves the screen open after the success message.
                switch (type)
                {
                    case 1:
                        NextEnterExit();
                        break;
                    case 2:
                        CloseEnterExit();
                        break;
                    case 3:
                        NextEnterExit();
                        // Printing uses the id just saved, after the fresh screen is open.
                        PrintEnterExit(fileName, FactorIDInsert);
                        break;
                }
            }
            catch (Exception ex)
            {
                // An exception from the checks, the save or the attachments ends here with this
                // message, and the screen is left open.
                SharedDLL.ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.ErrorsRecordingMovementGoods", "خطا در ثبت سند کالا"));
            }
        }

        /// <summary>A fresh screen of the same kind in place of this one.</summary>
        void NextEnterExit()
        {
            // When hosted in a docking panel, the main window rebuilds the screen there. Otherwise
            // this window is closed and a new screen with the same ReferID is opened.
            if (dkp != null)
                MainWindowsDev.Call_EnterExit(dkp, ReferID);
            else
            {
                Design.Classes.StaticVariable.mainWindows.closeWin(this);
                Design.Classes.StaticVariable.mainWindows.openWindowModel(new ucEnterExitProduct(ReferID));
            }
        }

        /// <summary>
        /// Removes the screen from dkp when it is hosted there; otherwise closes its window.
        /// </summary>
        void CloseEnterExit()
        {
            if (dkp != null)
                dkp.Children.Remove(this);
            else
                Design.Classes.StaticVariable.mainWindows.closeWin(this);
        }
    }
}
