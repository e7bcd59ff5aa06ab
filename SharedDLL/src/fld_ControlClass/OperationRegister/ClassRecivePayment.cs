/*
 * Gathers one receive or payment document: header fields plus lists of cheques, cash lines, bank
 * transfers, discounts and detail rows. Several nested row types fill themselves from the data
 * context by ID, and the others take ready values. The Sum properties total their list on every
 * read and throw if that list was never assigned. TotalAmount is stored, not computed, so the
 * caller keeps it consistent with the lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;

namespace SharedDLL.fld_ControlClass.OperationRegister
{
    public class ClassRecivePayment
    {
        public int idRecivePay { get; set; }
        public decimal FishID { get; set; }
        public string Description { get; set; }
        public int UserID { get; set; }
        public DateTime RecDate { get; set; }
        public DateTime DateSett { get; set; }
        public string VisitorName { get; set; }
        public int customerid { get; set; }
        public string customerName { get; set; }
        public int VisitorID { get; set; }
        public decimal DocumentNumber { get; set; }
        public int ReportID { get; set; }
        public string RasCheque { get; set; }
        public int? ReferID { get; set; }

        /// <summary>
        /// Cheque row filled for refer IDs 22, 24 or 27. For those IDs BankChek comes from the
        /// Banks table, and SahebeChek is set to a fixed text label.
        /// </summary>
        public class ListeChek
        {
            public string ShomareChek { get; set; }
            public DateTime TarikhSarresid { get; set; }
            public decimal MablagheChek { get; set; }
            public string BankChek { get; set; }
            public string Jari { get; set; }
            public string PoshtNomre { get; set; }
            public string Tozihat { get; set; }
            public string SahebeChek { get; set; }
            /// <summary>
            /// Looks up the cheque by Check_ID. If there is no match, the fields stay unset, so
            /// TarikhSarresid is DateTime.MinValue and MablagheChek is 0. Any exception goes to
            /// ClassExceptions.exeption and leaves the object partly filled.
            /// </summary>
            public ListeChek(int idChequ, AccountingDataContextDataContext dbCon)
            {
                try
                {
                    var _cheque = dbCon.Checks.Where(w => w.Check_ID == idChequ).FirstOrDefault();
                    if (_cheque != null)
                    {
                        ShomareChek = _cheque.Check_SerialID;
                        // A null calendar date falls back to the current time, and a null amount
                        // falls back to 0.
                        TarikhSarresid = _cheque.Check_CalendarDate != null ? (DateTime)_cheque.Check_CalendarDate : DateTime.Now;
                        MablagheChek = _cheque.Check_Amount != null ? (decimal)_cheque.Check_Amount : 0;
                        // For any other refer ID, BankChek stays null. Check_AllBankID is matched
                        // against Bank_ID, giving name and branch joined by a space, e.g. "Melli"
                        // and "Central" give "Melli Central".
                        if (_cheque.Check_ReferID == 22 || _cheque.Check_ReferID == 24 || _cheque.Check_ReferID == 27)
                        {
                            BankChek = dbCon.Banks.Where(w => w.Bank_ID == _cheque.Check_AllBankID).
                                Select(s => s.Bank_Name + " " + s.Bank_Branch).FirstOrDefault();
                                
                        }
                        Jari = _cheque.Check_checking;
                        PoshtNomre = _cheque.Check_RowID;
                        Tozihat = _cheque.Check_Description;
                        if (_cheque.Check_ReferID == 22 || _cheque.Check_ReferID == 24 || _cheque.Check_ReferID == 27)
                        {
                            SahebeChek = "خودمان";
                        }
                    }
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
            }

            /// <summary>
            /// Builds the row from supplied values with no database access.
            /// </summary>
            public ListeChek(string Serial, DateTime CalendarDate, decimal Amount, string bankName, string jari, string _PoshtNomre, string _Description, string ChequOwner)
            {
                ShomareChek = Serial;
                TarikhSarresid = CalendarDate;
                MablagheChek = Amount;
                BankChek = bankName;
                Jari = jari;
                PoshtNomre = _PoshtNomre;
                Tozihat = _Description;
                SahebeChek = ChequOwner;
            }

            public ListeChek()
            {
            }
        }
        /// <summary>
        /// Cheque row for every refer ID outside 22, 24 and 27, the exact complement of ListeChek.
        /// Here the bank name comes from AllBanks and the owner from Customers.
        /// </summary>
        public class ListeChekCustomer
        {
            public string ShomareChek { get; set; }
            public DateTime TarikhSarresid { get; set; }
            public decimal MablagheChek { get; set; }
            public string BankChek { get; set; }
            public string Jari { get; set; }
            public string PoshtNomre { get; set; }
            public string Tozihat { get; set; }
            public string SahebeChek { get; set; }
            public ListeChekCustomer(int idChequ, AccountingDataContextDataContext dbCon)
            {
                try
                {
                    var _cheque = dbCon.Checks.Where(w => w.Check_ID == idChequ).FirstOrDefault();
                    if (_cheque != null)
                    {
                        ShomareChek = _cheque.Check_SerialID;
                        TarikhSarresid = _cheque.Check_CalendarDate != null ? (DateTime)_cheque.Check_CalendarDate : DateTime.Now;
                        MablagheChek = _cheque.Check_Amount != null ? (decimal)_cheque.Check_Amount : 0;
                        if (_cheque.Check_ReferID != 22 && _cheque.Check_ReferID != 24 && _cheque.Check_ReferID != 27)
                        {
                            // If no AllBanks row matches, FirstOrDefault gives null and the
                            // concatenation treats it as empty, so a branch "Central" yields "
                            // Central".
                            BankChek = dbCon.AllBanks.Where(w => w.AllBank_ID == _cheque.Check_AllBankID).
                                Select(s => s.AllBank_Name).FirstOrDefault() + " " + _cheque.Check_BranchName;
                        }
                        Jari = _cheque.Check_checking;
                        PoshtNomre = _cheque.Check_RowID;
                        Tozihat = _cheque.Check_Description;
                        if (_cheque.Check_ReferID != 22 && _cheque.Check_ReferID != 24 && _cheque.Check_ReferID != 27)
                        {
                            // The owner is the customer name plus a space plus the family name. It
                            // is null when no customer matches Check_CustomerID.
                            SahebeChek = dbCon.Customers.Where(w => w.Customer_ID == _cheque.Check_CustomerID)
                                .Select(s => s.Customer_Name + " " + s.Customer_family).FirstOrDefault();
                        }
                    }
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
            }

            /// <summary>
            /// Builds the row from supplied values with no database access.
            /// </summary>
            public ListeChekCustomer(string Serial, DateTime CalendarDate, decimal Amount, string bankName, string jari, string _PoshtNomre, string _Description, string ChequOwner)
            {
                ShomareChek = Serial;
                TarikhSarresid = CalendarDate;
                MablagheChek = Amount;
                BankChek = bankName;
                Jari = jari;
                PoshtNomre = _PoshtNomre;
                Tozihat = _Description;
                SahebeChek = ChequOwner;
            }

            public ListeChekCustomer()
            {
            }
        }

        /// <summary>
        /// Cash line holding a name, amount and description exactly as passed.
        /// </summary>
        public class ListeNaghdi
        {
            public string NameSandogh { get; set; }
            public decimal Mablagh { get; set; }
            public string Tozihat { get; set; }
            public ListeNaghdi(string CashName, decimal Amount, string Description)
            {
                NameSandogh = CashName;
                Mablagh = Amount;
                Tozihat = Description;
            }
        }

        public class ListeHavale
        {
            public string NameBank { get; set; }
            public decimal Mablagh { get; set; }
            public string Tozihat { get; set; }

            /// <summary>
            /// There is no try/catch here, so query exceptions reach the caller. NameBank is null
            /// when no bank matches BankID, otherwise name and branch joined by a space.
            /// </summary>
            public ListeHavale(int BankID, decimal Amount, string Description, AccountingDataContextDataContext dbCon)
            {
                NameBank = dbCon.Banks.Where(w => w.Bank_ID == BankID).Select(s => s.Bank_Name + " " + s.Bank_Branch).FirstOrDefault();
                Mablagh = Amount;
                Tozihat = Description;
            }
        }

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
            /// Loads one bank's account details. idBank is assigned before the query, so it holds
            /// the requested ID even when the bank is missing or the lookup throws.
            /// </summary>
            public BankInfo(int BankID, AccountingDataContextDataContext dbCon)
            {
                try
                {
                    idBank = BankID;
                    var _infoBank = dbCon.Banks.Where(w => w.Bank_ID == BankID).FirstOrDefault();
                    if (_infoBank != null)
                    {
                        NameBank = _infoBank.Bank_Name;
                        ShobeBank = _infoBank.Bank_Branch;
                        SahebeHeasab = _infoBank.Bank_AccountOwner_Name;
                        ShomareHesab = _infoBank.Bank_AccountNumber;
                        ShomareKart = _infoBank.Bank_CardNumber;
                        Shaba = _infoBank.Bank_Shaba;
                        NoeHesab = _infoBank.Bank_Account_Type;
                        Telefon = _infoBank.Bank_Tell;
                        WebSite = _infoBank.Bank_WebSite;
                        Address = _infoBank.Bank_Address;
                        Tozihat = _infoBank.Bank_Description;
                        // A second query maps Bank_CurrencyID to its CurrencyUnit_Title, giving
                        // null when no unit matches.
                        VahedePool = dbCon.CurrencyUnits.Where(w => w.CurrencyUnit_ID == _infoBank.Bank_CurrencyID).Select(s => s.CurrencyUnit_Title).FirstOrDefault();
                    }
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }
            }
        }

        /// <summary>
        /// Discount line holding an amount and description exactly as passed.
        /// </summary>
        public class ListeTakhfif
        {
            public decimal Mablagh { get; set; }
            public string Tozihat { get; set; }
            public ListeTakhfif(decimal Amount, string Description)
            {
                Mablagh = Amount;
                Tozihat = Description;
            }
        }

        public List<ListeChek> lstChequ { get; set; }
        public List<ListeChekCustomer> lstChequCustomer { get; set; }
        public List<ListeNaghdi> lstCash { get; set; }
        public List<ListeHavale> lstHavaleBank { get; set; }
        public List<ListeTakhfif> lstDiscount { get; set; }
        public List<LstDetailPayAndRecive> lstDeatail { get; set; }
        /// <summary>
        /// Recomputed on every read; a list with 150000 and 50000 gives 200000. If lstCash was
        /// never assigned, LINQ Sum throws ArgumentNullException, and the four totals below behave
        /// the same for their own lists.
        /// </summary>
        public decimal SumCash { get { return lstCash.Sum(s => s.Mablagh); } }
        public decimal SumHavaleBanki { get { return lstHavaleBank.Sum(s => s.Mablagh); } }
        public decimal SumDiscount { get { return lstDiscount.Sum(s => s.Mablagh); } }
        public decimal SumChequ { get { return lstChequ.Sum(s => s.MablagheChek); } }
        public decimal SumChequCustomer { get { return lstChequCustomer.Sum(s => s.MablagheChek); } }
        /// <summary>
        /// Not derived from the sums above; it holds whatever the caller sets.
        /// </summary>
        public decimal TotalAmount { get; set; }


        /// <summary>
        /// Detail row with all-nullable fields and no logic, filled by whoever builds the list.
        /// </summary>
        public class LstDetailPayAndRecive
        {
            public int? idDetail { get; set; }
            public string DescriptionDetail { get; set; }
            public string Sharh { get; set; }
            public decimal? AmountDetail { get; set; }
            public int? RowNum { get; set; }
            public int? ReferDetail { get; set; }
            public LstDetailPayAndRecive()
            {
            }
        }
    }
}
