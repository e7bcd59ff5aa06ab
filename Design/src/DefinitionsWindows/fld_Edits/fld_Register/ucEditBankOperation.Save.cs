/*
 * Saves an edited bank operation in one call. SaveOperation first checks the edit right, the
 * loaded operation and the date. It then sorts each row of LstItemsEdit into the list that belongs
 * to the operation's Refer. Lists of the other kinds stay empty and are passed as they are, so one
 * Edit_OperationBank call serves every kind. The form's fields set while loading the document are
 * read throughout: bank, currency, the receive, performance, cheque and accounting IDs, and
 * IDCODE. On success the change flags are cleared and the operation is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using AccountingDataContext;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.fld_Reference;

namespace Design.DefinitionsWindows.fld_Edits.fld_Register
{
    public partial class ucEditBankOperation
    {
        /// <summary>
        /// Saves the edited bank operation: its rows are handed to InsertEditBankOperation.
        /// Edit_OperationBank in the lists of the operation's kind (the same lists the bank
        /// operation screen fills when it registers that kind), which recycles the old document
        /// and writes the new one under the same number. IsSuccssed tells the print whether the
        /// save went through; on success the document is loaded again.
        /// </summary>
        void SaveOperation()
        {
            try
            {
                // Reset first, so an early return or an exception leaves the print seeing a failed
                // save.
                IsSuccssed = false;
                // The right checked is the edit code of the loaded operation's kind, held in
                // EventIDEdit.
                if (!DataBase.ClassSettings.CheckAccessUser(EventIDEdit))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // With no operation loaded, the method returns without a message.
                if (BankOperation_ID <= 0 || Refer <= 0 || LstItemsEdit == null)
                    return;
                if (!dtpDateEdit.SelectedDateTime.HasValue)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterDates", "لطفاً تاریخ را وارد کنید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK);
                    return;
                }
                DateTime date = dtpDateEdit.SelectedDateTime.Value;
                // The document date and the registration time are kept apart. The registration
                // time is also the calendar date of a cheque written below.
                DateTime dateSet = DateTime.Now;

                List<DataBase.BankOperationDetailss> lstBankDetail = new List<DataBase.BankOperationDetailss>();
                List<csOperation> lstDetailOperation = new List<csOperation>();
                List<int> lstChequeVosulPass = new List<int>();
                List<Person> lstHavale = new List<Person>();
                List<Cost> lstCost = new List<Cost>();
                List<Transfer> lstTransfer = new List<Transfer>();
                List<Check> lstCheck = new List<Check>();
                List<CheckPerformance> lstCheckPerformance = new List<CheckPerformance>();
                List<csOperation> lstTransferByCheck = new List<csOperation>();
                // Stays 0 unless a cheque transfer row sets it.
                long checkNagdCoding = 0;

                // Refer is the same for every row, so all rows fall into one case. A Refer that
                // matches no case adds nothing, and the edit is sent with empty lists.
                foreach (csOperation item in LstItemsEdit)
                {
                    switch (Refer)
                    {
                        case (int)RefrenceName.payFromBank://واریز نقدی
                        case (int)RefrenceName.payToBank://برداشت نقدی
                            // A row without a cash box or coding is dropped without a message. The
                            // amount is Debtor for payFromBank and Creditor otherwise: a payToBank
                            // row with Creditor 500 becomes a detail of 500.
                            if (item.CashID != null && item.Coding != null)
                                lstBankDetail.Add(new DataBase.BankOperationDetailss(Refer == (int)RefrenceName.payFromBank ? item.Debtor : item.Creditor,
                                    item.TransactionNumber, item.Description, item.CashID.Value, item.Coding.Value));
                            break;
                        case (int)RefrenceName.PassCheck://وصول چک
                        case (int)RefrenceName.PassSandogh://پاس چک
                            // A collection uses the customer cheques of the row, a cheque pass the
                            // owner cheques. A null list adds nothing.
                            foreach (int id in (Refer == (int)RefrenceName.PassCheck ? item.lstCustomerCheck : item.lstOwnerCheck) ?? new List<int>())
                                lstChequeVosulPass.Add(id);
                            break;
                        case (int)RefrenceName.draft://حواله
                        case (int)RefrenceName.payedDraft:
                            // A missing coding is sent as 0. A second row with the same amount
                            // goes into the operation details, stamped with this screen's bank and
                            // currency.
                            lstHavale.Add(new Person { Amount = item.Debtor, Coding = item.Coding ?? 0, Description = item.Description, Customer_ID = item.CustomerID });
                            lstDetailOperation.Add(new csOperation { Debtor = item.Debtor, CustomerID = item.CustomerID, TransactionNumber = item.TransactionNumber, Description = item.Description, BankID = BankID, CurrencyID = CurrencyID });
                            break;
                        case (int)RefrenceName.Cost://هزینه
                            // A cost takes its amount from Creditor. Its mirror row carries no
                            // customer.
                            lstCost.Add(new Cost { Amount = item.Creditor, Description = item.Description });
                            lstDetailOperation.Add(new csOperation { Creditor = item.Creditor, TransactionNumber = item.TransactionNumber, Description = item.Description, BankID = BankID, CurrencyID = CurrencyID });
                            break;
                        case (int)RefrenceName.Miscellaneous://متفرقه
                        case (int)RefrenceName.Miscellaneous2:
                            // The row is copied with its own refer, and its bank and currency are
                            // replaced by those of the loaded operation.
                            lstDetailOperation.Add(new csOperation
                            {
                                Creditor = item.Creditor, Debtor = item.Debtor, CustomerID = item.CustomerID, TransactionNumber = item.TransactionNumber,
                                Description = item.Description, Coding = item.Coding, ReferName = item.ReferName, BankID = BankID, CurrencyID = CurrencyID, ReferID = item.ReferID
                            });
                            break;
                        case (int)RefrenceName.Transfer://انتقالی بدون صدور چک
                            // Two mirrored rows per transfer, as the bank operation screen writes
                            // them: one for the destination bank, one for this bank.
                            lstDetailOperation.Add(new csOperation { Creditor = item.Creditor, CustomerID = item.BankID, TransactionNumber = item.TransactionNumber, Description = item.Description, BankID = BankID, CurrencyID = CurrencyID, ReferID = (int)ReferDocument.Temp_Cash });
                            // Example: 1000 moved from this bank A to bank B (item.BankID) gives a
                            // Temp_Cash row for bank A naming B, and a Temp_Bank row for bank B
                            // naming A, each with Creditor 1000.
                            lstDetailOperation.Add(new csOperation { Creditor = item.Creditor, CustomerID = BankID, TransactionNumber = item.TransactionNumber, Description = item.Description, BankID = item.BankID, CurrencyID = CurrencyID, ReferID = (int)ReferDocument.Temp_Bank });
                            lstTransfer.Add(new Transfer { Amount = item.Creditor, CheckNumber = null, Description = item.Description, Coding = item.Coding });
                            break;
                        case (int)RefrenceName.Transfer_ByCheck://انتقالی با صدور چک
                            {
                                // The cheque is written to the person set as the cheque cashier
                                // (code configuration Check_Nagd_Kon), as the bank operation screen does.
                                CodeConfig naghdKon = LoadOperation.GetQuery();
                                // Without that configuration, the cheque goes to customer 0 and
                                // the coding stays 0.
                                int customerID = naghdKon?.CodeConfig_CustomerID ?? 0;
                                // Set again for each cheque row, so the last row's value is the
                                // one passed to the edit.
                                checkNagdCoding = naghdKon?.CodeConfig_Coding ?? 0;
                                Check check = new Check
                                {
                                    Check_AllBankID = BankID, Check_ReferID = (int)ReferDocument.ReceiveChequesTemp, Check_Recycle = false, Check_RowID = "1",
                                    Check_SerialID = item.CheckNumber, Check_CustomerID = customerID, Check_Recipient = customerID, Check_checking = "", Check_BranchName = "",
                                    Check_Description = item.Description, Check_Amount = item.Creditor, Check_CalendarDate = dateSet,
                                    Check_USID = DataBase.ClassDataBaseAsan7.USID, Check_DateSet = dateSet, Check_CurrencyID = CurrencyID, Check_CurrencyPrice = CurrencyPrice
                                };
                                lstCheck.Add(check);
                                // The performance points at the Check object itself, not an ID,
                                // because neither has been saved yet. Its performance date is the
                                // document date.
                                lstCheckPerformance.Add(new CheckPerformance
                                {
                                    Check = check, CheckPerformance_ReferID = (int)ReferDocument.ReceiveChequesTemp, CheckPerformance_PerformanceDate = date,
                                    CheckPerformance_DateSet = dateSet, CheckPerformance_USID = DataBase.ClassDataBaseAsan7.USID, CheckPerformance_Recycle = false,
                                    CheckPerformance_CustomerID = customerID, CheckPerformance_BankID = BankID
                                });
                                // Only the destination bank, refer name and transaction number of
                                // the row go along with the cheque.
                                lstTransferByCheck.Add(new csOperation { BankID = item.BankID, ReferName = item.ReferName, TransactionNumber = item.TransactionNumber });
                            }
                            break;
                    }
                }
                // The cheque of a pass or collection is the one loaded with the document when the
                // rows carry no cheque list.
                if ((Refer == (int)RefrenceName.PassCheck || Refer == (int)RefrenceName.PassSandogh) && lstChequeVosulPass.Count == 0 && CheckID > 0)
                    lstChequeVosulPass.Add(CheckID);

                // An empty cheque list is passed as null. The receive and performance IDs are
                // passed only when positive, and the loaded cheque only for a transfer by cheque;
                // everywhere else it is null.
                IsSuccssed = new DataBase.SaveToDatabase.InsertEditBankOperation().Edit_OperationBank(BankCoding, Refer, BankID, date, dateSet,
                    lstBankDetail, lstDetailOperation, lstChequeVosulPass.Count > 0 ? lstChequeVosulPass : null, lstHavale, lstCost, lstTransfer,
                    lstCheck, lstCheckPerformance, lstTransferByCheck, checkNagdCoding, CurrencyID, CurrencyPrice, 1,
                    true, Receive_ID > 0 ? Receive_ID : (int?)null, BankOperation_ID, Accounting_ID, IDCODE, CheckPerformanceID > 0 ? CheckPerformanceID : (int?)null, Refer == (int)RefrenceName.Transfer_ByCheck && CheckID > 0 ? CheckID : (int?)null);
                if (IsSuccssed)
                {
                    // The change flags are cleared only after a successful write, so a failed edit
                    // keeps them set.
                    Flag_Edit = Flag_Delete = FlagChangeDate = false;
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.EditSuccessfull", "ویرایش با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    LoadBankOperation(0);
                }
                else
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.ErrorInEdit", "خطا در ویرایش سند"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                // An exception leaves IsSuccssed false, so the print treats the save as failed.
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }
}
