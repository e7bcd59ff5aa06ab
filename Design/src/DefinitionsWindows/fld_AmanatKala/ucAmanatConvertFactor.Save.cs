/*
 * Turns a returned consignment into a one-line sale invoice and then records the return. Save
 * checks the return date and time and the amount already shown in txtTotalAmount, then works out
 * the length of the stay in minutes from findAmanat's start time. It builds the detail row and the
 * Factor header and passes both to InsertEditFactor.SaveFactor. Only a positive factor id lets it
 * mark the consignment through EditAmanatStatus, print when asked, and close the tab. It reads
 * state the control holds in findAmanat, myProduct and AmanatID.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using Design.Classes;
using SharedDLL;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.GartevelMessageBox;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace Design.DefinitionsWindows.fld_AmanatKala
{
    public partial class ucAmanatConvertFactor
    {
        /// <summary>
        /// Turns the returned consignment into a sale invoice (refer 2) for its customer: one line
        /// of the product, counted in minutes of the stay, at the amount worked out by the
        /// calculate button; the line has no store, so no stock moves (the goods came back). The
        /// consignment is then marked returned (InsertEditAmanat.EditAmanatStatus). type 1 saves and
        /// closes; type 2 saves, prints the invoice with the print button given as sender, and
        /// closes.
        /// </summary>
        private void Save(int type, object sender)
        {
            try
            {
                if (tpkReturn.Value == null || dtpReturn.SelectedDateTime == null)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "لطفا تاریخ و ساعت بازگشت  را وارد نمایید."),
                        Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                decimal totalAmount;
                // Commas are stripped first, so a displayed "1,250,000" parses as 1250000; text
                // that does not parse, or a zero amount, means the calculate step has not produced
                // a figure yet.
                if (!decimal.TryParse(txtTotalAmount.Text.Replace(",", ""), out totalAmount) || totalAmount <= 0)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.CalculateFirst", "ابتدا مبلغ را محاسبه نمایید"),
                        Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                // The day comes from the date picker and the hour and minute from the time picker,
                // with seconds set to zero.
                DateTime recivedatetime = new DateTime(dtpReturn.SelectedDateTime.Value.Year, dtpReturn.SelectedDateTime.Value.Month, dtpReturn.SelectedDateTime.Value.Day,
                    tpkReturn.Value.Value.Hour, tpkReturn.Value.Value.Minute, 0);
                // Rounded whole minutes of the stay, for example a start of 10:00 and a return of
                // 12:30 give 150. A null start time throws here, and the catch block reports it.
                decimal minutes = (decimal)Math.Round(recivedatetime.Subtract(findAmanat.AmanatKala_DatetimeStart.Value).TotalMinutes);
                // The floor of one minute keeps the count positive and keeps the fee division
                // below from dividing by zero when the return is at or before the start.
                if (minutes <= 0)
                    minutes = 1;

                List<ClassFactorDetail> rows = new List<ClassFactorDetail>()
                {
                    new ClassFactorDetail()
                    {
                        FactorDetail_ProductID = myProduct.Product_ID,
                        FactorDetail_Count = minutes,
                        DisplayCount = minutes,
                        FactorDetail_Fee = totalAmount / minutes,
                        FactorDetail_TotalAmount = totalAmount,
                        FactorDetail_ReferFactoDetailID = myProduct.Product_Type,
                    }
                };

                Factor fa = new Factor()
                {
                    Factor_ReferID = 2,
                    Factor_USID = SharedClassStatic.USID,
                    Factor_CustomerID = findAmanat.AmanatKala_CustomerId,
                    Factor_FactorDate = recivedatetime,
                    Factor_Description = Lang.ChangLanguage("Amanat.ReturnProduct", "بازگشت کالا") + " " + findAmanat.AmanatKala_BillNumber,
                    Factor_DateSet = DateTime.Now,
                    Factor_FactorNum = 0,
                    Factor_Recycle = false,
                    Factor_TotalAmount = totalAmount,
                    Factor_CompanyID = SharedClassStatic.CompanyID,
                };

                int factorID;
                decimal accountNum;
                int reciveID;
                new InsertEditFactor().SaveFactor(fa, 0L, 0L, rows, null, 2, "", totalAmount, 1, 1,
                    out factorID, out accountNum, out reciveID, null, 1, 0, 0, false, null, 0, null);
                // On a non-positive id the consignment is left unmarked and the screen stays open.
                if (factorID <= 0)
                    return;

                // The status changes only after the invoice is saved, so a failed invoice never
                // leaves a consignment marked as returned.
                new InsertEditAmanat().EditAmanatStatus(AmanatID);
                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.RegistrationWasSuccessful", "ثبت با موفقیت انجام شد"),
                    Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);

                // Printing needs the clicked button as sender, so type 2 with any other sender
                // behaves like type 1. The factor number is read back from the same header object.
                if (type == 2 && sender is Button)
                    PrintFactor(sender, reciveID, factorID, fa.Factor_FactorNum ?? 0);

                // The screen sits in a closable tab of ucAmanatReturnProduct.
                StaticVariable.mainWindows.closeWin(this, false);
            }
            catch (Exception ex)
            {
                // Any exception is reported here and the tab stays open.
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
