using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;

namespace DataBase.GetFromDatabase
{
    /// <summary>
    /// Reads bank operations for the bank operation forms.
    /// </summary>
    public partial class GetBankOperationLoad
    {
        /// <summary>
        /// True when a bank operation line of this refer already carries this transaction number,
        /// so the form can ask before saving a duplicate. Lines of operations in the recycle bin
        /// (flag true) do not count; a false or null flag does. The number is compared as given,
        /// and any failure is reported and answers false.
        /// </summary>
        public bool CheckTarakonesh(int referID, string transactionNumber)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    return db.BankOperationDetails.Any(d => d.BankOperationDetail_ReferID == referID
                        && d.BankOperationDetail_TransactionNumber == transactionNumber
                        && (d.BankOperation == null || d.BankOperation.BankOperation_Recycle != true));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }
        /// <summary>
        /// Customer cheques handed to this bank for collection (refer 23, the bank of their last
        /// performance) in the given currency (none counts as 1), handed in on or before the date
        /// and not recycled.
        /// </summary>
        public List<Check> GetCheckPassed(int currencyId, int bankId, DateTime date)
        {
            return GetBankCheques(23, currencyId, bankId, date);
        }

        /// <summary>
        /// Own cheques of this bank paid out and not yet passed (refer 22, the bank of their last
        /// performance) in the given currency (none counts as 1), delivered on or before the date
        /// and not recycled.
        /// </summary>
        public List<Check> GetCheckOwner(int currencyId, int bankId, DateTime date)
        {
            return GetBankCheques((int)Referal.CheckRecourds, currencyId, bankId, date);
        }

        private List<Check> GetBankCheques(int referId, int currencyId, int bankId, DateTime? date)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    return (from c in db.Checks
                            join p in db.CheckPerformances on c.Check_ID equals p.CheckPerformance_CheckID
                            where p.CheckPerformance_ID == db.CheckPerformances.Where(w => w.CheckPerformance_CheckID == c.Check_ID && (w.CheckPerformance_Recycle == null || w.CheckPerformance_Recycle == false)).Max(m => (int?)m.CheckPerformance_ID)
                                  && c.Check_ReferID == referId
                                  && (c.Check_Recycle == null || c.Check_Recycle == false)
                                  && (c.Check_CurrencyID ?? 1) == currencyId
                                  && p.CheckPerformance_BankID == bankId
                                  && (date == null || c.Check_DeliveryDate <= date)
                            select c).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return new List<Check>();
            }
        }

        /// <summary>
        /// Every customer (the callers skip the recycled ones themselves).
        /// </summary>
        public List<Customer> GetAllCustomer()
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    return db.Customers.ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return new List<Customer>();
            }
        }

        /// <summary>
        /// The accounting document of the cheque's last performance (null when it has none).
        /// </summary>
        public int? GetDocumentChequePerformance(int checkId)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    return (from c in db.Checks
                            join p in db.CheckPerformances on c.Check_ID equals p.CheckPerformance_CheckID
                            where p.CheckPerformance_ID == db.CheckPerformances.Where(w => w.CheckPerformance_CheckID == c.Check_ID && (w.CheckPerformance_Recycle == null || w.CheckPerformance_Recycle == false)).Max(m => (int?)m.CheckPerformance_ID)
                                  && c.Check_ID == checkId
                            select p.CheckPerformance_AccountingDocID).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;
            }
        }
        /// <summary>
        /// The banks (not recycled), numbered from 1: name, branch, account coding and currency
        /// (none counts as 1), Remind the balance of the bank's account, PassedSum the customer
        /// cheques in collection there and PayCheckSum its own cheques paid out and not yet passed.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_Bank.csBankOperation> GetLstBankOp()
        {
            List<SharedDLL.fld_ControlClass.fld_Bank.csBankOperation> result = new List<SharedDLL.fld_ControlClass.fld_Bank.csBankOperation>();
            try
            {
                List<Bank> banks;
                List<Coding> codings;
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    banks = db.Banks.Where(w => w.Bank_Recycle == null || w.Bank_Recycle == false).ToList();
                    codings = db.Codings.ToList();
                }
                int row = 1;
                foreach (Bank b in banks)
                {
                    int currency = b.Bank_CurrencyID ?? 1;
                    result.Add(new SharedDLL.fld_ControlClass.fld_Bank.csBankOperation(row++, b.Bank_Name, b.Bank_Branch, b.Bank_ID,
                        codings.Where(c => c.Coding_Coding == b.Bank_Coding).Select(c => c.Coding_Remained).FirstOrDefault() ?? 0,
                        GetBankCheques(23, currency, b.Bank_ID, null).Sum(c => c.Check_Amount ?? 0),
                        GetBankCheques((int)Referal.CheckRecourds, currency, b.Bank_ID, null).Sum(c => c.Check_Amount ?? 0),
                        currency, b.Bank_Coding));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }
        /// <summary>
        /// The highest accounting document code (AccountingDocument_IDCode) stored; 0 when there is
        /// none. The bank operation screen proposes the next one.
        /// </summary>
        public decimal GetMaxIDCode()
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    return db.AccountingDocuments.Max(m => m.AccountingDocument_IDCode) ?? 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return 0;
            }
        }

        /// <summary>
        /// The currency's title and its latest recorded price (the newest FluctuationsCommodityPrice
        /// of that currency; null when none is recorded).
        /// </summary>
        public void GetCurrency(int currencyId, ref string name, ref decimal? price)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    name = db.CurrencyUnits.Where(w => w.CurrencyUnit_ID == currencyId).Select(s => s.CurrencyUnit_Title).FirstOrDefault();
                    price = db.FluctuationsCommodityPrices.Where(w => w.FluctuationsCommodityPrices_CuurencyUnitID1 == currencyId)
                        .OrderByDescending(o => o.FluctuationsCommodityPrices_Date)
                        .Select(s => s.FluctuationsCommodityPrices_CuurencyUnitPrice).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The balance of the bank's account (Coding_Remained of its coding); null when the bank or
        /// its account is not found.
        /// </summary>
        public decimal? GetRemainCoding(int bankId)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    long? coding = db.Banks.Where(w => w.Bank_ID == bankId).Select(s => s.Bank_Coding).FirstOrDefault();
                    if (coding == null)
                        return null;
                    return db.Codings.Where(w => w.Coding_Coding == coding).Select(s => s.Coding_Remained).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;
            }
        }

        /// <summary>
        /// The CodeConfig row of the cheque-cashing account (PrimaryListType.Check_Nagd_Kon, row 5);
        /// null when it does not exist.
        /// </summary>
        public CodeConfig GetQuery()
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    return db.CodeConfigs.FirstOrDefault(w => w.CodeConfig_ID == (int)PrimaryListType.Check_Nagd_Kon);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;
            }
        }

        /// <summary>
        /// The bank row; null when it does not exist.
        /// </summary>
        public Bank GetBank(int bankId)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    return db.Banks.FirstOrDefault(w => w.Bank_ID == bankId);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;
            }
        }
    }
}
