/*
 * Builds a printable view of one receipt or payment record. The constructor loads the record by
 * id, copies its header fields, and sorts each detail line into cash, bank-transfer, discount or
 * cheque lists by its referral code. Each cheque entry loads its own row from the Check table, and
 * each bank-transfer entry looks up its bank name, so one receipt issues further queries per line.
 * The Sum properties total their lists on every read. All lookups go through the shared
 * ClassDataBaseAsan7.asan_dbAsan7 context.
 */
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataBase.fld_Report
{
    public class csCreteRecivePrint
    {
        public int idRecive { get; set; }
        public decimal FishID { get; set; }
        public string Description { get; set; }
        public int UserID { get; set; }
        public DateTime RecDate { get; set; }
        public DateTime DateSett { get; set; }
        public string VisitorName { get; set; }
        public int customerid { get; set; }
        public int VisitorID { get; set; }
        public decimal DocumentNumber { get; set; }
        /// <summary>
        /// Each total is recomputed from its list on every read, e.g. cash lines of 100 and 250
        /// give SumCash 350.
        /// </summary>
        public decimal SumCash { get { return lstCash.Sum(s => s.Mablagh); } }
        public decimal SumHavaleBanki { get { return lstHavaleBank.Sum(s => s.Mablagh); } }
        public decimal SumDiscount { get { return lstDiscount.Sum(s => s.Mablagh); } }
        /// <summary>
        /// Uses MablagheChek, which ListeChek reads from the Check row, rather than the receipt
        /// detail line's amount.
        /// </summary>
        public decimal SumChequ { get { return lstChequ.Sum(s => s.MablagheChek); } }


        public List<ListeChek> lstChequ { get; set; }
        public List<ListeNaghdi> lstCash { get; set; }
        public List<ListeHavale> lstHavaleBank { get; set; }
        public List<ListeTakhfif> lstDiscount { get; set; }


        /// <summary>
        /// Any exception during loading is passed to ClassExceptions.exeption and not rethrown, so
        /// the object keeps whichever fields were set before the failure; when no record matches
        /// the id, only idRecive is set.
        /// </summary>
        public csCreteRecivePrint(int RecivePayID)
        {
            try
            {
                idRecive = RecivePayID;
                var recv = ClassDataBaseAsan7.asan_dbAsan7.RecivePayments.Where(w => w.RecivePayment_ID == RecivePayID).FirstOrDefault();

                if (recv != null)
                {
                    this.FishID = recv.RecivePayment_FishID ?? 0;
                    this.Description = recv.RecivePayment_Description;
                    this.UserID = recv.RecivePayment_USID ?? 0;
                    // Missing dates fall back to the current time, so a printed date may be the
                    // moment of printing rather than a stored value.
                    this.RecDate = recv.RecivePayment_Date ?? DateTime.Now;
                    this.DateSett = recv.RecivePayment_DateSet ?? DateTime.Now;
                    this.VisitorID = recv.RecivePayment_VisitorID ?? 0;
                    // The visitor's first and family names are joined by a space, or the name is
                    // empty when the record has no visitor.
                    this.VisitorName = recv.Visitor != null ? recv.Visitor.Visitor_Name + " " + recv.Visitor.Visitor_Family : "";
                    this.customerid = recv.RecivePayment_CustomerID ?? 0;
                    // Finds the accounting document whose number equals this receipt id and takes
                    // its IDCode, or 0 when none matches.
                    DocumentNumber = ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments.Where(w => w.AccountingDocument_Number == idRecive).Select(s => s.AccountingDocument_IDCode).FirstOrDefault() ?? 0;
                    this.lstCash = new List<ListeNaghdi>();
                    this.lstChequ = new List<ListeChek>();
                    this.lstDiscount = new List<ListeTakhfif>();
                    this.lstHavaleBank = new List<ListeHavale>();
                    // Referral codes 6 and 9 go to cash, 8 and 11 to bank transfer, and 7 and 10
                    // to discount; any other code is treated as a cheque.
                    foreach (var item in recv.RecivePaymentDetails)
                    {
                        if (item.RecivePaymentDetail_ReferID == 6 || item.RecivePaymentDetail_ReferID == 9)
                        {
                            this.lstCash.Add(new ListeNaghdi(item.Cash.Cash_Name, item.RecivePaymentDetail_Amount ?? 0, item.RecivePaymentDetail_Description));
                        }
                        else if (item.RecivePaymentDetail_ReferID == 8 || item.RecivePaymentDetail_ReferID == 11)
                        {
                            this.lstHavaleBank.Add(new ListeHavale((item.RecivePaymentDetail_BankID ?? 0), item.RecivePaymentDetail_Amount ?? 0, item.RecivePaymentDetail_Description));
                        }
                        else if (item.RecivePaymentDetail_ReferID == 7 || item.RecivePaymentDetail_ReferID == 10)
                        {
                            this.lstDiscount.Add(new ListeTakhfif(item.RecivePaymentDetail_Amount ?? 0, item.RecivePaymentDetail_Description));
                        }
                        else
                        {
                            // Cheque lines carry only the cheque id; a missing id becomes 0, and
                            // ListeChek loads the remaining fields from the Check table.
                            this.lstChequ.Add(new ListeChek(item.RecivePaymentDetail_CheckID ?? 0));
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
    }


    /// <summary>
    /// Holds one cheque's printable fields, either loaded from the database by id or passed in
    /// directly through the second constructor; the parameterless constructor leaves every field at
    /// its default.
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
        public ListeChek(int idChequ)
        {

            try
            {

                var chequ = ClassDataBaseAsan7.asan_dbAsan7.Checks.Where(w => w.Check_ID == idChequ).FirstOrDefault();
                if (chequ != null)
                {
                    this.ShomareChek = chequ.Check_SerialID;
                    this.TarikhSarresid = chequ.Check_CalendarDate ?? DateTime.Now;
                    this.MablagheChek = chequ.Check_Amount ?? 0;
                    // For referral codes 22, 24 and 27, Check_AllBankID is matched against the
                    // Banks table and formatted as name plus branch. Otherwise it is matched
                    // against AllBanks and the cheque's own branch name is appended, so a missing
                    // AllBanks row yields a leading space followed by the branch.
                    if (chequ.Check_ReferID == 22 || chequ.Check_ReferID == 24 || chequ.Check_ReferID == 27)
                    {
                        this.BankChek = ClassDataBaseAsan7.asan_dbAsan7.Banks.Where(w => w.Bank_ID == chequ.Check_AllBankID).
                        Select(s => s.Bank_Name + " " + s.Bank_Branch).FirstOrDefault();
                    }
                    else
                    {
                        this.BankChek = ClassDataBaseAsan7.asan_dbAsan7.AllBanks.Where(w => w.AllBank_ID == chequ.Check_AllBankID).
                        Select(s => s.AllBank_Name).FirstOrDefault() + " " + chequ.Check_BranchName;
                    }
                    this.Jari = chequ.Check_checking;
                    this.PoshtNomre = chequ.Check_RowID;
                    this.Tozihat = chequ.Check_Description;
                    // The same three codes set the owner to a fixed label instead of looking up a
                    // customer; for other codes, a missing customer leaves the owner null.
                    if (chequ.Check_ReferID == 22 || chequ.Check_ReferID == 24 || chequ.Check_ReferID == 27)
                    {
                        this.SahebeChek = "خودمان";
                    }
                    else
                    {
                        this.SahebeChek = ClassDataBaseAsan7.asan_dbAsan7.Customers.Where(w => w.Customer_ID == chequ.Check_CustomerID).
                        Select(s => s.Customer_Name + " " + s.Customer_family).FirstOrDefault();
                    }

                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        public ListeChek(string Serial, DateTime CalendarDate, decimal Amount, string bankName, string jari, string _PoshtNomre, string _Description, string ChequOwner)
        {
            this.ShomareChek = Serial;
            this.TarikhSarresid = CalendarDate;
            this.MablagheChek = Amount;
            this.BankChek = bankName;
            this.Jari = jari;
            this.PoshtNomre = _PoshtNomre;
            this.Tozihat = _Description;
            this.SahebeChek = ChequOwner;
        }
        public ListeChek()
        {

        }
    }
    public class ListeNaghdi
    {
        public string NameSandogh { get; set; }
        public decimal Mablagh { get; set; }
        public string Tozihat { get; set; }
        public ListeNaghdi(string CashName, decimal Amount, string Description)
        {
            this.NameSandogh = CashName;
            this.Mablagh = Amount;
            this.Tozihat = Description;
        }
    }
    public class ListeHavale
    {
        public string NameBank { get; set; }
        public decimal Mablagh { get; set; }
        public string Tozihat { get; set; }
        /// <summary>
        /// Each construction runs a Banks query. The caller passes 0 when the detail line has no
        /// bank, and any BankID without a matching row leaves NameBank null.
        /// </summary>
        public ListeHavale(int BankID, decimal Amount, string Description)
        {
            this.NameBank = ClassDataBaseAsan7.asan_dbAsan7.Banks
                .Where(w => w.Bank_ID == BankID).Select(s => s.Bank_Name + " " + s.Bank_Branch).FirstOrDefault();
            this.Mablagh = Amount;
            this.Tozihat = Description;
        }
    }
}
