/*
 * Checks the produce rows on screen and, only when every check passes, saves them as a new
 * document through one of two InsertEditDeleteProduce paths, then reports, logs and may close the
 * window. Each failed check shows its own message and returns before anything is written, so the
 * order of the checks decides which problem the user sees first. Exceptions from the save path are
 * reported by the shared exception handler instead of a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace Design.DefinitionsWindows.fld_Produce.fld_registernew
{
    public partial class ucProduceRegister
    {
        /// <summary>
        /// Saves a new produce document (Refer 1), with the same checks the edit (EditDocument)
        /// makes: rows to save, no row with a zero count, debit and credit in balance, a store on
        /// every row except type 2, as many serials as the count on serial products. With a produce
        /// line (LineProduceID) the document is saved through that line, as the advanced register
        /// screen does. referprint 1 (the save button) closes the window after the save; 0 (save
        /// and print) keeps the rows on screen for the print that follows.
        /// </summary>
        private void SaveInDatabase(int referprint)
        {
            // Everything below, including the number parse and both save calls, runs inside this
            // try, so an exception leaves the window open.
            try
            {
                // Both recalculations run before any check, so the checks below read the rows as
                // they stand after them.
                calculatebedbes();
                calculatetypeproductbedorbes();

                // An empty row list stops here, before the count and balance tests.
                if (Prdetail.Count == 0)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.NotSelectedAnyItemsToRecord", "هیچ کالایی برای ثبت انتخاب نگردیده است"), Lang.ChangLanguage("General.Alarm", "توجه")
                        , MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // A single row with a zero count is enough to block the whole save.
                if (Prdetail.Any(a => a.ProduceDetail_Count == 0))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowCountUpZero", "کالایی با مقدار صفر نمی توانید ذخیره کنید"), Lang.ChangLanguage("Message.Warning", "هشدار")
                        , MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                // Any nonzero totalbed, positive or negative, stops the save.
                if (totalbed != 0)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.DebtorAndCreditorBalanceCheck", "تراز بدهکار و بستانکار را بررسی کنید"), Lang.ChangLanguage("General.Alarm", "توجه")
                        , MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                // Type 2 rows are exempt, and a store id of null or of 0 both count as missing.
                List<csProduceDetail> Prdetailbad = Prdetail.Where(w => w.ProduceDetail_ProductAndCustomerType != 2 && (w.ProduceDetail_StoreID == null || w.ProduceDetail_StoreID == 0)).ToList();
                if (Prdetailbad.Count > 0)
                {
                    // Gathers the code and name of every row without a store, one per line, so a
                    // single message names them all.
                    string result = "";
                    foreach (csProduceDetail item in Prdetailbad)
                    {
                        result += item.ProduceDetail_ProductAndCustomerCode + "    " + item.ProduceDetail_ProductAndCustomerName + "\n ";
                    }
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.ForProducts", "برای کالای") + " \n" + result + "  " + Lang.ChangLanguage("Message.WarehouseSelect", "انبار کالا را انتخاب کنید") + " ", Lang.ChangLanguage("General.Alarm", "توجه")
                        , MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                // The serial check stops at the first mismatching row, so the message names only
                // that row.
                foreach (csProduceDetail item in Prdetail)
                {
                    // A null list becomes empty, so a serial product with count 3 and no serials
                    // compares 3 with 0 and fails; products without serials pass whatever their
                    // list holds.
                    if (item.lstSerial == null)
                        item.lstSerial = new List<csProductSerial>();
                    if (item.ProduceDetail_Count != item.lstSerial.Count && item.Product_IsSerial == true)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AllRowSelectProduct", string.Format("کالای {0} تعداد سریال و تعداد اقلامش یکسان نیست", item.ProduceDetail_ProductAndCustomerName)), Lang.ChangLanguage("Message.Warning", "هشدار")
                            , MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                }

                decimal FormNumber = 0;
                // An empty form number saves as 0, and text that is not a number makes
                // decimal.Parse throw into the catch below.
                if (txtNumberForm.Text != "")
                {
                    FormNumber = decimal.Parse(txtNumberForm.Text);
                }
                CheckProduct(Prdetail);
                // Only debit rows count, and each is rounded to four places before summing:
                // 10.123456 and 5.5 give 10.1235 + 5.5 = 15.6235.
                decimal TotalAmount = Prdetail.Where(w => w.ProduceDetail_TotalAmountBed > 0).Sum(p => Math.Round(p.ProduceDetail_TotalAmountBed, 4));

                // A positive produce line id takes the line path, which needs no header built
                // here.
                if (LineProduceID > 0)
                {
                    new InsertEditDeleteProduce().SaveProduceDocumentLine(Prdetail, txtAdvancedtitle.Text, dtpset.SelectedDateTime.Value, TotalAmount, FormNumber, LineProduceID, producqty);
                }
                else
                {
                    // The header carries 0 as its accounting voucher id and the date picked on
                    // screen; with no date picked, .Value throws into the catch.
                    ProduceDocHeader objProduceDocHeader = new ProduceDocHeader()
                    {
                        ProduceDocHeader_Date = dtpset.SelectedDateTime.Value,
                        ProduceDocHeader_DateSet = DateTime.Now,
                        ProduceDocHeader_Recycle = false,
                        ProduceDocHeader_AccountingDocId = 0,
                        ProduceDocHeader_TotalAmount = TotalAmount,
                        ProduceDocHeader_Description = txtAdvancedtitle.Text,
                        ProduceDocHeader_USID = SharedClassStatic.USID,
                        // A document made from an entry receipt keeps the receipt, which the edit
                        // and the delete read back.
                        ProduceDocHeader_HavaleID = IDHavale > 0 ? IDHavale : (int?)null
                    };
                    // The new document is saved with Refer 1 and pishproduceid, using the same row
                    // list and form number checked above.
                    Tuple<decimal, decimal> returnvalue = new InsertEditDeleteProduce().SaveProduceDocument(objProduceDocHeader, Prdetail, FormNumber, producqty, 1, pishproduceid);
                    // A null result, or a value of zero or less in either item, counts as a failed
                    // save: the error shows and the method returns before the success message, the
                    // log and the close.
                    if (returnvalue == null || returnvalue.Item1 <= 0 || returnvalue.Item2 <= 0)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.Erorr", "خطا در ثبت"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }

                csAsanMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded", "ثبت با موفقیت انجام گردید"), Lang.ChangLanguage("Header.Message", "پیام")
                    , MessageBoxButton.OK, MessageBoxImage.Information);
                // The log entry under event code 797 is written only after a successful save.
                new SharedDLL.classes.ClassSettings().SaveLog(797, 0, null, null, null, null, null, "");
                // Any value other than 1 leaves the window open.
                if (referprint == 1)
                {
                    Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                }
            }
            catch (Exception ex)
            {
                // Nothing after the failing step runs; the error is reported here rather than in a
                // message box of this method.
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
