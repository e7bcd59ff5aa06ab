/*
 * Loads one Banks row by its Bank_ID from the shared ClassDataBaseAsan7.asan_dbAsan7 context and
 * copies its columns onto flat string properties for use in a report. VahedePool comes from a
 * second query, the title of the CurrencyUnits row that matches the bank's Bank_CurrencyID. When
 * no bank row matches, only idBank is set and every other property stays null.
 */
using SharedDLL;
using System;
using System.Linq;
using System.Windows;
using DataBase;
using System.Windows.Controls;


namespace DataBase.fld_Report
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

        /// <summary>
        /// idBank is assigned before any query, so it keeps the requested id even when no row
        /// matches or a query throws. Exceptions are caught and handed to ClassExceptions.exeption
        /// with an empty second argument, and any properties not yet copied stay null.
        /// </summary>
        public BankInfo(int BankID)
        {
            try
            {
                this.idBank = BankID;

                var bankInfo = ClassDataBaseAsan7.asan_dbAsan7.Banks.Where(w => w.Bank_ID == BankID).FirstOrDefault();
                if (bankInfo != null)
                {
                    this.NameBank = bankInfo.Bank_Name;
                    this.ShobeBank = bankInfo.Bank_Branch;
                    this.SahebeHeasab = bankInfo.Bank_AccountOwner_Name;
                    this.ShomareHesab = bankInfo.Bank_AccountNumber;
                    this.ShomareKart = bankInfo.Bank_CardNumber;
                    this.Shaba = bankInfo.Bank_Shaba;
                    this.NoeHesab = bankInfo.Bank_Account_Type;
                    this.Telefon = bankInfo.Bank_Tell;
                    this.WebSite = bankInfo.Bank_WebSite;
                    this.Address = bankInfo.Bank_Address;
                    this.Tozihat = bankInfo.Bank_Description;
                    // VahedePool is null when no CurrencyUnits row has this CurrencyUnit_ID.
                    this.VahedePool = ClassDataBaseAsan7.asan_dbAsan7.CurrencyUnits.Where(w => w.CurrencyUnit_ID == bankInfo.Bank_CurrencyID).Select(s=>s.CurrencyUnit_Title).FirstOrDefault();
                }
            }
            catch (Exception e)
            {
                ClassExceptions.exeption(e, "");
            }
        }
    }
}
