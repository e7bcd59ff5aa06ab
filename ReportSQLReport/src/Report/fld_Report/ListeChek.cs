/*
 * Builds report rows that describe cheques. ListeChekHeader opens one data context and maps each
 * cheque ID to a row through the constructor that takes that context, so every lookup shares one
 * connection. The constructor that takes ready values fills a row without touching the database,
 * and the parameterless one leaves every property at its default. Errors go to
 * ClassExceptions.exeption. After an error, the list method returns null, while the per-cheque
 * constructor leaves a partly filled row.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Report.fld_Report
{
    public class ListeChek
    {
        public string ShomareChek { get; set; }
        public string ShomareHesab { get; set; }
        public DateTime TarikhSarresid { get; set; }
        public decimal MablagheChek { get; set; }
        public string BankChek { get; set; }
        public string BranchChek { get; set; }
        public string CodeShobe { get; set; }
        public string Jari { get; set; }

        public string PoshtNomre { get; set; }
        public string Tozihat { get; set; }
        public string SahebeChek { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public int? TransferDay { get; set; }

        public DateTime? TransfareDate { get; set; }
        public List<ListeChek> ListeChekHeader(List<int> lstChequID)
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // ToList runs every lookup before the using block disposes dbCon. Rows follow
                    // the order of lstChequID, duplicate IDs give duplicate rows, and an ID with
                    // no cheque gives a row left at its defaults.
                    List<ListeChek> listechek = lstChequID.Select(item => new ListeChek(item, dbCon)).ToList();
                    return listechek;
                }
            }
            catch (Exception err)
            {

                ClassExceptions.exeption(err);
            }
            // Reached only after an exception, so callers must handle null rather than an empty
            // list.
            return null;
        }
        public ListeChek(int idChequ, AccountingDataContextDataContext dbcon)
        {
            try
            {
                Check chequ = dbcon.Checks.Where(w => w.Check_ID == idChequ).FirstOrDefault();
                if (chequ != null)
                {
                    DeliveryDate = chequ.Check_DeliveryDate;
                    ShomareChek = chequ.Check_SerialID;
                    // A missing due date becomes the current time and a missing amount becomes 0,
                    // so these non-nullable fields are always set.
                    TarikhSarresid = chequ.Check_CalendarDate ?? DateTime.Now;
                    MablagheChek = chequ.Check_Amount ?? 0;
                    // For refer IDs 22, 24 and 27, Check_AllBankID is looked up in Banks and the
                    // branch comes from that bank row. Other cheques take the name from AllBanks
                    // and the branch stored on the cheque itself.
                    if (chequ.Check_ReferID == 22 || chequ.Check_ReferID == 24 || chequ.Check_ReferID == 27)
                    {
                        BankChek = dbcon.Banks.Where(w => w.Bank_ID == chequ.Check_AllBankID).Select(s => s.Bank_Name).FirstOrDefault();
                        BranchChek = dbcon.Banks.Where(w => w.Bank_ID == chequ.Check_AllBankID).Select(y => y.Bank_Branch).FirstOrDefault();
                    }
                    else
                    {
                        BankChek = dbcon.AllBanks.Where(w => w.AllBank_ID == chequ.Check_AllBankID).Select(s => s.AllBank_Name).FirstOrDefault();
                        BranchChek = chequ.Check_BranchName;
                    }

                    Jari = chequ.Check_checking;
                    PoshtNomre = chequ.Check_RowID;
                    Tozihat = chequ.Check_Description;
                    TransfareDate = chequ.Check_TransferDate;
                    // The same three refer IDs get a fixed owner label. Other cheques use the
                    // customer's name and family joined by a space, or null when no customer
                    // matches.
                    if (chequ.Check_ReferID == 22 || chequ.Check_ReferID == 24 || chequ.Check_ReferID == 27)
                        SahebeChek = "خودمان";
                    else
                        SahebeChek = dbcon.Customers.Where(w => w.Customer_ID == chequ.Check_CustomerID).Select(s => s.Customer_Name + " " + s.Customer_family).FirstOrDefault();

                }


            }
            catch (Exception err)
            {

                ClassExceptions.exeption(err);
            }
        }

        /// <summary>
        /// No database access, so BranchChek, CodeShobe, DeliveryDate, TransferDay and
        /// TransfareDate keep their defaults.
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
}
