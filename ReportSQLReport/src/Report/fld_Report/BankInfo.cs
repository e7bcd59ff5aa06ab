/*
 * Loads one bank account record by its ID into flat properties for a report, along with the title
 * of the account's currency. All the work is done in the constructor, which opens its own data
 * context and disposes it before returning. If no bank matches, or any step throws, every property
 * except idBank stays null, because the exception is caught and dropped.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using System;
using System.Linq;

namespace Report.fld_Report
{
    public class BankInfo
    {
        public int idBank { get; set; }
        public string NameBank { get; set; }
        public string ShobeBank { get; set; }
        public string SahebeHeasab { get; set; }
        public string ShomareHesab { get; set; }
        public string ShomareKart { get; set; }
        public string Shaba { get; set; }
        public string NoeHesab { get; set; }
        public string Telefon { get; set; }
        public string WebSite { get; set; }
        public string Address { get; set; }
        public string Tozihat { get; set; }
        public string VahedePool { get; set; }

        public BankInfo(int BankID)
        {
            try
            {
                // Set before the query, so the requested ID is kept even when the lookup finds
                // nothing or fails.
                idBank = BankID;
                // The context is cast with as, so a context of another type leaves dbcon null and
                // the next query throws into the empty catch.
                using (AccountingDataContextDataContext dbcon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    Bank Banks = dbcon.Banks.Where(w => w.Bank_ID == BankID).FirstOrDefault();
                    if (Banks != null)
                    {
                        NameBank = Banks.Bank_Name;
                        ShobeBank = Banks.Bank_Branch;
                        SahebeHeasab = Banks.Bank_AccountOwner_Name;
                        ShomareHesab = Banks.Bank_AccountNumber;
                        ShomareKart = Banks.Bank_CardNumber;
                        Shaba = Banks.Bank_Shaba;
                        NoeHesab = Banks.Bank_Account_Type;
                        Telefon = Banks.Bank_Tell;
                        WebSite = Banks.Bank_WebSite;
                        Address = Banks.Bank_Address;
                        Tozihat = Banks.Bank_Description;
                        // A second query against CurrencyUnits; VahedePool stays null when no unit
                        // matches Bank_CurrencyID.
                        VahedePool = dbcon.CurrencyUnits.Where(w => w.CurrencyUnit_ID == Banks.Bank_CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault();
                    }

                }
            }
            catch (Exception)
            {


            }
        }
    }
}
