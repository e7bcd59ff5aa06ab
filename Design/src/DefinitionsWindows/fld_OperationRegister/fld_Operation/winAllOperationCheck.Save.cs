using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using DataBase;
using DataBase.SaveToDatabase;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.GartevelMessageBox;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    public partial class winAllOperationCheck
    {
        /// <summary>
        /// Saves the cheque operation the window was opened for, through the cheque engine the
        /// operation belongs to: 0 hands the cheques back, 2 cashes them, 6 and 8 record a bounced
        /// own cheque (8 in the hand of the bearer chosen in the window) and 7 and 9 a bounced
        /// received cheque, returned to its owner or passed to the person chosen. On success the
        /// document numbers are shown and the window closes; on failure it stays open.
        /// </summary>
        void SaveOperation()
        {
            try
            {
                if (lstCheck == null || lstCheck.Count == 0)
                    return;
                bool ok = false;
                string MassagePreCheck = "";
                lstIDcode = new List<ShowMessageAccounting>();
                switch (OperationID)
                {
                    case 0://عودت
                        ok = new InsertEditChequeOperation().OdatChequeBank(lstCheck, PrimeryFloatCoding(cmbPrimeryfloatCodingownodat, ChechCustomer_ID),
                            dtpDate.SelectedDateTime, CurrencyID, dtpDate.SelectedDateTime, out lstIDcode);
                        break;
                    case 2://نقد کردن
                        // The cheques are cashed in the name of the person set as the cheque
                        // cashier (code configuration row Check_Nagd_Kon).
                        int? naghdKon = LstCodeConfig.Where(c => c.CodeConfig_ID == (int)PrimaryListType.Check_Nagd_Kon).Select(c => c.CodeConfig_CustomerID).FirstOrDefault();
                        ok = new InsertEditChequeOperation().NaghdChequeBank(lstCheck, dtpPassCheck.SelectedDateTime, CurrencyID, naghdKon,
                            dtpPassCheck.SelectedDateTime, out lstIDcode, out MassagePreCheck);
                        break;
                    case 6://ثبت برگشتی چک پرداختی
                        // A cheque of the previous financial year is recorded in that year's
                        // database.
                        if (FromOldDB)
                        {
                            using (var dc = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, OldConnectionString) as AccountingDataContextDataContext)
                            {
                                ok = new InsertEditChequeOperation().ReturnOwwnChequeBank(lstCheck, PrimeryFloatCoding(cmbPrimeryfloatCodingOwnerCheck, ChechCustomer_ID),
                                    dtpReturnCustomer.SelectedDateTime, CurrencyID, out lstIDcode, 1, dc);
                            }
                        }
                        else
                            ok = new InsertEditChequeOperation().ReturnOwwnChequeBank(lstCheck, PrimeryFloatCoding(cmbPrimeryfloatCodingOwnerCheck, ChechCustomer_ID),
                                dtpReturnCustomer.SelectedDateTime, CurrencyID, out lstIDcode);
                        break;
                    case 8://ثبت برگشتی آورنده
                        ok = new InsertEditChequeOperation().ReturnOwwnChequeBank(lstCheck, PrimeryFloatCoding(cmbPrimeryfloatCodingownodat, ChechCustomer_ID),
                            dtpDate.SelectedDateTime, CurrencyID, out lstIDcode, 1, null, ucCustomerAvarandeCheque.CustomerCode?.Customer_ID);
                        break;
                    case 7://ثبت برگشتی طرف حساب
                    case 9://ثبت برگشتی چک دریافتی
                        var other = ucCustomerPassed.CustomerCode;
                        ok = new InsertRecivePayment().SaveReturnChequ(lstCheck, PrimeryFloatCoding(cmbPrimeryfloatCodingOwnerPassed, ChechCustomer_ID),
                            rdbReturnOwnerPassed.IsChecked, rdbReturnOtherPassed.IsChecked, rdbReturnOtherPassed.IsChecked == true ? 1 : 0,
                            other?.Customer_ID ?? 0, other?.Currency_ID ?? 1, CurrencyID, other?.Customer_Coding, null,
                            dtpReturnCustomerPassed.SelectedDateTime ?? DateTime.Now, 1, lstcsCodingfloatRefer, lstcsCodingfloatReferCustomer, out lstIDcode);
                        break;
                    default:
                        return;
                }
                if (ok)
                {
                    string numbers = string.Join("، ", lstIDcode.Select(s => s.AccountingNumber.ToString("0.##")));
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.OperationSuccessful", "عملیات با موفقیت ثبت شد") + (numbers != "" ? "\n" + Lang.ChangLanguage("Message.AccountingDocumentNumber", "شماره سند حسابداری") + " : " + numbers : ""),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    this.Close();
                }
                else
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ErrorInSave", "خطا در ثبت عملیات") + (MassagePreCheck != "" ? "\n" + MassagePreCheck : ""),
                        Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The coding the operation is booked against: the floating coding chosen in the combo,
        /// or the customer's own coding when none is chosen (index 0 is the empty entry).
        /// </summary>
        long PrimeryFloatCoding(ComboBox cmb, int customerID)
        {
            if (cmb.SelectedIndex > 0 && cmb.SelectedItem is csPrimeryFloatCodingDetail)
                return (cmb.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding ?? 0;
            return LstCustomer.Where(c => c.Customer_ID == customerID).Select(c => c.Customer_Coding).FirstOrDefault() ?? 0;
        }
    }
}
