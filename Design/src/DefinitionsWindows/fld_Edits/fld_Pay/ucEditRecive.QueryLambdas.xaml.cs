/*
 * Private helpers for the ucEditRecive control that map receipt detail and check rows into display
 * rows and match codings and currencies against the customer selected in CustomerFrm. Mapping
 * looks up bank, cash and bank-operation data in the in-memory lists AllBankMem, BankMem, CashMem
 * and lstBankOpStatus, so those lists must be filled before any row is built. The predicates read
 * CustomerFrm.CustomerCode or lstReceive each time they run, so the current customer or receive
 * list must already be set.
 */
using AccountingDataContext;
using DataBase.GetFromDatabase;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Bank;
using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using SharedDLL.fld_Control;
using SharedDLL.DocumentEngine;

namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucEditRecive.xaml
    /// </summary>
    public partial class ucEditRecive : UserControl
    {
        
        /// <summary>
        /// True when the coding reference belongs to the current customer, compared by coding
        /// value.
        /// </summary>
        private bool MatchesCustomerCoding(csCodingfloatRefer w) => w.CodingfloatRefer_Coding == CustomerFrm.CustomerCode.Customer_Coding;

        /// <summary>
        /// Applies the same comparison as MatchesCustomerCoding.
        /// </summary>
        private bool MatchesCustomerCodingAlt(csCodingfloatRefer w) => w.CodingfloatRefer_Coding == CustomerFrm.CustomerCode.Customer_Coding;

        /// <summary>
        /// Builds one editable check row: the amount comes from the receipt detail and every other
        /// field comes from the check.
        /// </summary>
        private csListCheckDocument ToCheckDocument(RecivePaymentDetail c , Check ch)
        {
            // A null refer ID, bank ID or amount becomes 0, and a null date becomes the current
            // time. A bank ID with no match in AllBankMem gives a null BankName. ListComboBankName
            // builds a new list of all banks for each row.
            return new csListCheckDocument()
            {
                CheckID = ch.Check_ID,
                ReferID = ch.Check_ReferID ?? 0,
                Amount = c.RecivePaymentDetail_Amount ?? 0,
                CalendarDate = ch.Check_CalendarDate ?? DateTime.Now,
                BankID = ch.Check_AllBankID ?? 0,
                BankName = AllBankMem.Where(w => w.AllBank_ID == ch.Check_AllBankID).Select(s => s.AllBank_Name).FirstOrDefault(),
                BranchName = ch.Check_BranchName,
                checking = ch.Check_checking,
                DeliveryDate = ch.Check_DeliveryDate ?? DateTime.Now,
                Description = ch.Check_Description,
                RowID = ch.Check_RowID,
                SerialID = ch.Check_SerialID,
                ListComboBankName = AllBankMem.Select(b => new csComboBank( b.AllBank_ID,b.AllBank_Name, "")).ToList(),
                Check_CustomerCode = ch.Check_CustomerCode
            };
        }

        /// <summary>
        /// Builds one display row from a receipt detail, choosing DescriptionAll, Coding, IDCode,
        /// TitleReceive and AccDocID by RecivePaymentDetail_ReferID.
        /// </summary>
        private cslstShowReceive ToShowReceive(RecivePaymentDetail d)
        {
            // Customer and MultiCheck describe by bank ID, Cash by cash ID and Discount by 0, and
            // any other refer gets a fixed error text. For example, a Cash detail with CashID 5
            // gives CreateDesc(Cash, 5), Coding from the CashMem row with ID 5 and a null IDCode.
            // A null currency defaults to 1. MultiCheck takes its document ID from the linked bank
            // operation, and all others take it from the parent receipt.
            return new cslstShowReceive()
            {
                DetailID = d.RecivePaymentDetail_ID,
                CurrencyID = d.RecivePaymentDetail_CurrencyID ?? 1,
                Description = d.RecivePaymentDetail_Description ?? "",
                Price = d.RecivePaymentDetail_Amount ?? 0,
                DescriptionAll =
                    d.RecivePaymentDetail_ReferID == (int)ReceiveRefer.Customer ||
                    d.RecivePaymentDetail_ReferID == (int)ReceiveRefer.MultiCheck
                        ? CreateDesc(d.RecivePaymentDetail_ReferID, d.RecivePaymentDetail_BankID)
                        : d.RecivePaymentDetail_ReferID == (int)ReceiveRefer.Cash
                            ? CreateDesc(d.RecivePaymentDetail_ReferID, d.RecivePaymentDetail_CashID)
                            : d.RecivePaymentDetail_ReferID == (int)ReceiveRefer.Discount
                                ? CreateDesc(d.RecivePaymentDetail_ReferID, 0)
                                : "خطا در نمایش ",
                Refer = d.RecivePaymentDetail_ReferID ?? 0,
                BankID = d.RecivePaymentDetail_BankID,
                BankName = BankMem.Where(w => w.Bank_ID == d.RecivePaymentDetail_BankID).Select(s => s.Bank_Name).FirstOrDefault() + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + BankMem.Where(w => w.Bank_ID == d.RecivePaymentDetail_BankID).Select(s => s.Bank_Branch).FirstOrDefault(),
                CashID = d.RecivePaymentDetail_CashID,
                Coding = d.RecivePaymentDetail_ReferID == (int)ReceiveRefer.MultiCheck ? BankMem.Where(w=>w.Bank_ID==d.RecivePaymentDetail_BankID).Select(s=>s.Bank_Coding).FirstOrDefault() : d.RecivePaymentDetail_ReferID == (int)ReceiveRefer.Cash ? CashMem.Where(w=>w.Cash_ID==d.RecivePaymentDetail_CashID).Select(s=>s.Cash_Coding).FirstOrDefault() : null,
                IDCode = d.RecivePaymentDetail_ReferID == (int)ReceiveRefer.MultiCheck ? lstBankOpStatus.Where(w => w.RecivePaymentId == d.RecivePaymentDetail_ID).FirstOrDefault().idCodeDoc : (decimal?)null,
                TitleReceive = d.RecivePaymentDetail_ReferID == (int)ReceiveRefer.Customer || d.RecivePaymentDetail_ReferID == (int)ReceiveRefer.MultiCheck ? Lang.ChangLanguage("Message.CashBank", "نقدی به بانک") : d.RecivePaymentDetail_ReferID == (int)ReceiveRefer.Cash ? Lang.ChangLanguage("Message.GetCash", "دریافت نقدی") : d.RecivePaymentDetail_ReferID == (int)ReceiveRefer.Discount ? Lang.ChangLanguage("General.DisFac", "تخفیف") : Lang.ChangLanguage("Message.TheCheque", "دریافت چک"),
                BankOpID = d.RecivePaymentDetail_BankOperationID,
                AccDocID = d.RecivePaymentDetail_ReferID == (int)ReceiveRefer.MultiCheck ? d.BankOperation.BankOperation_AccDocumentID : d.RecivePayment.RecivePayment_AccountDoc_ID
            };
        }

        /// <summary>
        /// Matches the currency unit of the first receive row, so lstReceive must hold at least one
        /// row.
        /// </summary>
        private bool IsFirstReceiveCurrency(CurrencyUnit w) => w.CurrencyUnit_ID == lstReceive[0].CurrencyID;

        /// <summary>
        /// A customer with no currency counts as currency 1, the same default that ToShowReceive
        /// gives rows with a null currency.
        /// </summary>
        private bool HasOtherCurrency(cslstShowReceive a) => a.CurrencyID != (CustomerFrm.CustomerCode.Currency_ID ?? 1);

        /// <summary>
        /// Applies the same test as HasOtherCurrency.
        /// </summary>
        private bool HasOtherCurrencyAlt(cslstShowReceive a) => a.CurrencyID != (CustomerFrm.CustomerCode.Currency_ID ?? 1);
    }
}
