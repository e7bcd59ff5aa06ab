/*
 * Builds carried-over balance rows for cash boxes and bank accounts in the account-control grid.
 * Each balance comes from the first non-recycled Coding row with the same code and is split by
 * sign: a positive remainder becomes the debit, a negative one the credit as its absolute value,
 * and null gives zero on both sides. The mouse handler gathers active cash boxes and banks that
 * are missing from the grid, drops those tied to a current-year bonus payment, and appends the
 * rest. The Get helpers each build one row, and GetCash/GetBank also read a list of such pending
 * entries to derive currency price and fee.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_ClosingBegining
{
    /// <summary>
    /// Interaction logic for ucControlAccount.xaml
    /// </summary>
    public partial class ucControlAccount : UserControl
    {

        #region GetCash/Bank

        /// <summary>
        /// Builds a carried-over entry for one cash box. The price comes from the entry in deleted
        /// with the same coding, so deleted must already hold one; with none, FirstOrDefault gives
        /// null and reading its amounts throws. Price is that entry's debit if positive, else its
        /// credit, and fee is the absolute balance divided by the price. Example: a balance of -500
        /// and a deleted entry with credit 500 give price 500 and fee 1.
        /// </summary>
        private AccontCoding GetCash(Cash p, List<AccontCoding> deleted)
        {
            // Each repeated Where/FirstOrDefault expression below is evaluated on its own, so the
            // same Coding lookup runs several times per call.
            return new AccontCoding
           {
               Coding = p.Cash_Coding,
               CashID = p.Cash_ID,
               CustomerCode = null,
               CustomerID = null,
               CurrencyID = p.Cash_CurrencyUnit_ID,
               Description = "نقل از سال قبل",
               DeptorAmount = dbCon.Codings.Where(e => e.Coding_Coding == p.Cash_Coding && (e.Coding_Recycle == false || e.Coding_Recycle == null)).FirstOrDefault().Coding_Remained > 0 ? dbCon.Codings.Where(e => e.Coding_Coding == p.Cash_Coding && (e.Coding_Recycle == false || e.Coding_Recycle == null)).FirstOrDefault().Coding_Remained ?? 0 : 0,
               CreditorAmount = dbCon.Codings.Where(e => e.Coding_Coding == p.Cash_Coding && (e.Coding_Recycle == false || e.Coding_Recycle == null)).FirstOrDefault().Coding_Remained < 0 ? Math.Abs(dbCon.Codings.Where(e => e.Coding_Coding == p.Cash_Coding && (e.Coding_Recycle == false || e.Coding_Recycle == null)).FirstOrDefault().Coding_Remained ?? 0) : 0,
               CurrencyPrice = deleted.Where(q => q.Coding == p.Cash_Coding).FirstOrDefault().DeptorAmount > 0 ? deleted.Where(q => q.Coding == p.Cash_Coding).FirstOrDefault().DeptorAmount : deleted.Where(q => q.Coding == p.Cash_Coding).FirstOrDefault().CreditorAmount,
               Currencyfee = Math.Abs((dbCon.Codings.Where(e => e.Coding_Coding == p.Cash_Coding && (e.Coding_Recycle == false || e.Coding_Recycle == null)).FirstOrDefault().Coding_Remained ?? 0) / (deleted.Where(q => q.Coding == p.Cash_Coding).FirstOrDefault().DeptorAmount > 0 ? deleted.Where(q => q.Coding == p.Cash_Coding).FirstOrDefault().DeptorAmount : deleted.Where(q => q.Coding == p.Cash_Coding).FirstOrDefault().CreditorAmount))
           };
        }


        /// <summary>
        /// Bank counterpart of GetCash, with the same rules and the same need for a matching entry
        /// in deleted. The bank's ID goes into CashID, the same field a cash box uses.
        /// </summary>
        private AccontCoding GetBank(Bank p, List<AccontCoding> deleted)
        {
            return new AccontCoding
           {
               Coding = p.Bank_Coding,
               CashID = p.Bank_ID,
               CustomerCode = null,
               CustomerID = null,
               CurrencyID = p.Bank_CurrencyID,
               Description = "نقل از سال قبل",
               DeptorAmount = dbCon.Codings.Where(e => e.Coding_Coding == p.Bank_Coding && (e.Coding_Recycle == false || e.Coding_Recycle == null)).FirstOrDefault().Coding_Remained > 0 ? dbCon.Codings.Where(e => e.Coding_Coding == p.Bank_Coding && (e.Coding_Recycle == false || e.Coding_Recycle == null)).FirstOrDefault().Coding_Remained ?? 0 : 0,
               CreditorAmount = dbCon.Codings.Where(e => e.Coding_Coding == p.Bank_Coding && (e.Coding_Recycle == false || e.Coding_Recycle == null)).FirstOrDefault().Coding_Remained < 0 ? Math.Abs(dbCon.Codings.Where(e => e.Coding_Coding == p.Bank_Coding && (e.Coding_Recycle == false || e.Coding_Recycle == null)).FirstOrDefault().Coding_Remained ?? 0) : 0,
               CurrencyPrice = deleted.Where(q => q.Coding == p.Bank_Coding).FirstOrDefault().DeptorAmount > 0 ? deleted.Where(q => q.Coding == p.Bank_Coding).FirstOrDefault().DeptorAmount : deleted.Where(q => q.Coding == p.Bank_Coding).FirstOrDefault().CreditorAmount,
               Currencyfee = Math.Abs((dbCon.Codings.Where(e => e.Coding_Coding == p.Bank_Coding && (e.Coding_Recycle == false || e.Coding_Recycle == null)).FirstOrDefault().Coding_Remained ?? 0) / (deleted.Where(q => q.Coding == p.Bank_Coding).FirstOrDefault().DeptorAmount > 0 ? deleted.Where(q => q.Coding == p.Bank_Coding).FirstOrDefault().DeptorAmount : deleted.Where(q => q.Coding == p.Bank_Coding).FirstOrDefault().CreditorAmount))
           };
        }
        #endregion


        #region GetCashRow/BankRow

        /// <summary>
        /// Builds a numbered grid row from a Coding record the caller has already fetched, so no
        /// lookup happens here, and currency and cod must not be null. rowCash is passed by ref and
        /// post-incremented: a call with rowCash 3 gives Row 3 and leaves 4 for the next call.
        /// </summary>
        private AccontCoding GetCashRow(ref int rowCash, long? cashCoding, string cashName, int cashID, CurrencyUnit currency, AccountingDataContext.Coding cod)
        {
            // A null Coding_Remained fails both comparisons, so both amounts are zero; a value of
            // -250 gives debit 0 and credit 250.
            return new AccontCoding
            {
                Row = rowCash++,
                Coding = cashCoding,
                CodingAccont = cashName,
                CashID = cashID,
                CurrencyID = currency.CurrencyUnit_ID,
                CurrencyName = currency.CurrencyUnit_Title,
                IsCashOrBank = false,
                DeptorAmount = cod.Coding_Remained > 0 ? cod.Coding_Remained ?? 0 : 0,
                CreditorAmount = cod.Coding_Remained < 0 ? Math.Abs(cod.Coding_Remained ?? 0) : 0,
                Description = ""
            };
        }


        /// <summary>
        /// Same as GetCashRow but for a bank. Because the counter is passed by ref, one counter can
        /// run through both helpers and number cash and bank rows in a single sequence.
        /// </summary>
        private AccontCoding GetBankRow(ref int rowCash, long? bankCoding, string bankName, int bankID, CurrencyUnit currency, AccountingDataContext.Coding cod)
        {
            return new AccontCoding
            {
                Row = rowCash++,
                Coding = bankCoding,
                CodingAccont = bankName,
                CashID = bankID,
                CurrencyID = currency.CurrencyUnit_ID,
                CurrencyName = currency.CurrencyUnit_Title,
                IsCashOrBank = false,
                DeptorAmount = cod.Coding_Remained > 0 ? cod.Coding_Remained ?? 0 : 0,
                CreditorAmount = cod.Coding_Remained < 0 ? Math.Abs(cod.Coding_Remained ?? 0) : 0,
                Description = ""
            };
        }
        #endregion


        #region lblLastDebit/lblLastDebitor
        /// <summary>
        /// Appends carried-over rows for every cash box and bank whose recycle flag is false or
        /// null and that is not yet in the grid. A grid row only counts when it has the same coding
        /// and IsCashOrBank false, so a row of the other kind with the same coding does not block
        /// the entry.
        /// </summary>
        public void lblLastDebit_MouseDown(object sender, MouseButtonEventArgs args)
        {
            // Holds the candidate rows, which are pruned by bonus payments before any of them
            // reach the grid.
            List<AccontCoding> deleted = new List<AccontCoding>();
            foreach (var p in dbCon.Cashes.Where(e => (e.Cash_Recycle == false || e.Cash_Recycle == null)))
            {
                // Checked against the grid as it was before this handler ran, since nothing is
                // added until the end.
                if (!gridControlAccount.Items.Cast<AccontCoding>().Any(q => q.Coding == p.Cash_Coding && q.IsCashOrBank == false))
                {
                    // New entries get a null Row, the cash box name, a search text prefixed with
                    // the account kind, and the currency title looked up by currency ID.
                    deleted.Add(new AccontCoding
                    {
                        Row = null,
                        Coding = p.Cash_Coding,
                        CashID = p.Cash_ID,
                        CustomerCode = null,
                        CustomerID = null,
                        CashOrBankName = p.Cash_Name,
                        ForSerachCashOrBankNameAndDescription = "صندوق " + p.Cash_Name,
                        ForSerachCustomerCodeAndCustomerName = p.Cash_Name,
                        CurrencyID = p.Cash_CurrencyUnit_ID,
                        CurrencyName = dbCon.CurrencyUnits.Where(q => q.CurrencyUnit_ID == p.Cash_CurrencyUnit_ID).FirstOrDefault().CurrencyUnit_Title,
                        Description = "نقل از سال قبل",
                        IsCashOrBank = false,
                        DeptorAmount = dbCon.Codings.Where(e => e.Coding_Coding == p.Cash_Coding && (e.Coding_Recycle == false || e.Coding_Recycle == null)).FirstOrDefault().Coding_Remained > 0 ? dbCon.Codings.Where(e => e.Coding_Coding == p.Cash_Coding && (e.Coding_Recycle == false || e.Coding_Recycle == null)).FirstOrDefault().Coding_Remained ?? 0 : 0,
                        CreditorAmount = dbCon.Codings.Where(e => e.Coding_Coding == p.Cash_Coding && (e.Coding_Recycle == false || e.Coding_Recycle == null)).FirstOrDefault().Coding_Remained < 0 ? Math.Abs(dbCon.Codings.Where(e => e.Coding_Coding == p.Cash_Coding && (e.Coding_Recycle == false || e.Coding_Recycle == null)).FirstOrDefault().Coding_Remained ?? 0) : 0,
                        // The entry's own amount (its debit or its credit, the balance's absolute
                        // value), and the balance over that amount, 1. The entry is not in deleted
                        // while it is built, so it cannot be looked up there.
                        CurrencyPrice = Math.Abs(dbCon.Codings.Where(e => e.Coding_Coding == p.Cash_Coding && (e.Coding_Recycle == false || e.Coding_Recycle == null)).FirstOrDefault().Coding_Remained ?? 0),
                        Currencyfee = 1
                    });
                }
            }

            // Banks follow the same steps, and the check looks only at the grid. A bank whose
            // coding matches a cash entry already in deleted is still added.
            foreach (var p in dbCon.Banks.Where(e => (e.Bank_Recycle == false || e.Bank_Recycle == null)))
            {
                if (!gridControlAccount.Items.Cast<AccontCoding>().Any(q => q.Coding == p.Bank_Coding && q.IsCashOrBank == false))
                {
                    deleted.Add(new AccontCoding
                    {
                        Row = null,
                        Coding = p.Bank_Coding,
                        CashID = p.Bank_ID,
                        CustomerCode = null,
                        CustomerID = null,
                        CashOrBankName = p.Bank_Name,
                        ForSerachCashOrBankNameAndDescription = "حساب بانکی " + p.Bank_Name,
                        ForSerachCustomerCodeAndCustomerName = p.Bank_Name,
                        CurrencyID = p.Bank_CurrencyID,
                        CurrencyName = dbCon.CurrencyUnits.Where(q => q.CurrencyUnit_ID == p.Bank_CurrencyID).FirstOrDefault().CurrencyUnit_Title,
                        Description = "نقل از سال قبل",
                        IsCashOrBank = false,
                        DeptorAmount = dbCon.Codings.Where(e => e.Coding_Coding == p.Bank_Coding && (e.Coding_Recycle == false || e.Coding_Recycle == null)).FirstOrDefault().Coding_Remained > 0 ? dbCon.Codings.Where(e => e.Coding_Coding == p.Bank_Coding && (e.Coding_Recycle == false || e.Coding_Recycle == null)).FirstOrDefault().Coding_Remained ?? 0 : 0,
                        CreditorAmount = dbCon.Codings.Where(e => e.Coding_Coding == p.Bank_Coding && (e.Coding_Recycle == false || e.Coding_Recycle == null)).FirstOrDefault().Coding_Remained < 0 ? Math.Abs(dbCon.Codings.Where(e => e.Coding_Coding == p.Bank_Coding && (e.Coding_Recycle == false || e.Coding_Recycle == null)).FirstOrDefault().Coding_Remained ?? 0) : 0,
                        // The entry's own amount (its debit or its credit, the balance's absolute
                        // value), and the balance over that amount, 1. The entry is not in deleted
                        // while it is built, so it cannot be looked up there.
                        CurrencyPrice = Math.Abs(dbCon.Codings.Where(e => e.Coding_Coding == p.Bank_Coding && (e.Coding_Recycle == false || e.Coding_Recycle == null)).FirstOrDefault().Coding_Remained ?? 0),
                        Currencyfee = 1
                    });
                }
            }

            #region delete items code where are  in BounsPay

            // Selects bonus payments of MyGeneral.Year whose cash or bank coding matches a pending
            // entry. ToList fixes this set before the loop starts changing deleted.
            var bonusPayDeleted2 = dbCon.BounsPays.Where(q => q.BounsPay_Year == MyGeneral.Year && deleted.Any(p => p.Coding == q.Cash_Coding || p.Coding == q.Bank_Coding)).ToList();

            foreach (var bonusPay in bonusPayDeleted2)
            {
                // Removes only the first entry matching each bonus payment, so if both codings of
                // one payment match, one entry stays. When an earlier pass already removed the
                // match, FirstOrDefault gives null and List.Remove(null) just returns false.
                deleted.Remove(deleted.Where(q => q.Coding == bonusPay.Cash_Coding || q.Coding == bonusPay.Bank_Coding).FirstOrDefault());
            }
            #endregion


            // The remaining entries are appended after the rows already in the grid, cash boxes
            // first and then banks, in the order they were collected.
            foreach (var deleted2 in deleted)
            {
                gridControlAccount.Items.Add(deleted2);
            }
        }

        #endregion

    }
}
