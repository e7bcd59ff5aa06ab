using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL.DocumentEngine;

namespace Report.SQLReport.Controls.Taraz
{
    public partial class ucAsan6Taraz
    {
        /// <summary>
        /// One row with the summed balance of every cash box's account up to EndDate. Each box's
        /// coding is recorded, so the later rows do not count it again.
        /// </summary>
        RowDoc Cash(AccountingDataContextDataContext dbcon, Nullable<DateTime> EndDate)
        {
            decimal remain = 0;
            foreach (long coding in dbcon.Cashes.Where(c => c.Cash_Coding != null).Select(c => c.Cash_Coding.Value).ToList())
            {
                if (AddCodingTolist(coding))
                    remain += CodingRemain(dbcon, EndDate, coding);
            }
            return new RowDoc()
            {
                Description = "موجودی صندوق",
                DebtorAmount = remain > 0 ? remain : 0,
                CreditorAmount = remain <= 0 ? remain : 0
            };
        }

        /// <summary>
        /// One row with the summed balance of every bank's account up to EndDate. Each bank's
        /// coding is recorded, so the later rows do not count it again.
        /// </summary>
        RowDoc BankRemain(AccountingDataContextDataContext dbcon, Nullable<DateTime> EndDate)
        {
            decimal remain = 0;
            foreach (long coding in dbcon.Banks.Where(b => b.Bank_Coding != null).Select(b => b.Bank_Coding.Value).ToList())
            {
                if (AddCodingTolist(coding))
                    remain += CodingRemain(dbcon, EndDate, coding);
            }
            return new RowDoc()
            {
                Description = "موجودی بانک",
                DebtorAmount = remain > 0 ? remain : 0,
                CreditorAmount = remain <= 0 ? remain : 0
            };
        }

        /// <summary>
        /// Balances of the people's accounts up to EndDate (codings not already recorded by an
        /// earlier row): people with a debit balance go into List_bedehkaran and those with a
        /// credit balance into List_bestankaran, each list numbered from firstRow and opened by
        /// double-clicking its row. Returns the two summary rows, debtors (CodingID -1) and
        /// creditors (CodingID -2), with the signs the other rows use.
        /// </summary>
        List<RowDoc> GetRamin_BedehkarabBestankaran(AccountingDataContextDataContext dbcon, Nullable<DateTime> EndDate, int firstRow)
        {
            List_bedehkaran = new List<RowDoc>();
            List_bestankaran = new List<RowDoc>();
            var balances = (from a in dbcon.AccountingDocuments
                            join ad in dbcon.AccountingDocDetails on a.AccountingDocument_ID equals ad.AccountingDocDetail_AccDocumentID
                            where (a.AccountingDocument_Recycle == null || a.AccountingDocument_Recycle == false) && (EndDate == null || a.AccountingDocument_DateDoc.Value.Date <= EndDate)
                            group ad by ad.AccountingDocDetail_Coding into g
                            select new
                            {
                                Coding = g.Key,
                                remain = g.Sum(ad => ((ad.AccountingDocDetail_DebtorAmount * (ad.AccountingDocDetail_CurrencyID > 1 ? ad.AccountingDocDetail_CurrencyPrice : 1)) ?? 0) -
                                                     ((ad.AccountingDocDetail_CreditorAmount * (ad.AccountingDocDetail_CurrencyID > 1 ? ad.AccountingDocDetail_CurrencyPrice : 1)) ?? 0))
                            }).ToList();
            var people = dbcon.Customers.Where(c => (c.Customer_Recycle == false || c.Customer_Recycle == null) && c.Customer_Coding != null)
                                        .Select(c => new { Coding = c.Customer_Coding.Value, Name = c.Customer_Name + " " + c.Customer_family }).ToList();
            int rowDebtor = firstRow;
            int rowCreditor = firstRow;
            foreach (var person in people)
            {
                if (!AddCodingTolist(person.Coding))
                    continue;
                decimal remain = balances.Where(b => b.Coding == person.Coding).Select(b => b.remain).FirstOrDefault();
                if (remain > 0)
                    List_bedehkaran.Add(new RowDoc() { Row = rowDebtor++, CodingID = person.Coding, Description = person.Name, DebtorAmount = remain, CreditorAmount = 0, DebtorAmountShow = remain });
                else if (remain < 0)
                    List_bestankaran.Add(new RowDoc() { Row = rowCreditor++, CodingID = person.Coding, Description = person.Name, DebtorAmount = 0, CreditorAmount = remain, CreditorAmountShow = Math.Abs(remain) });
            }
            return new List<RowDoc>()
            {
                new RowDoc() { CodingID = -1, Description = "بدهکاران", DebtorAmount = List_bedehkaran.Sum(r => r.DebtorAmount ?? 0), CreditorAmount = 0 },
                new RowDoc() { CodingID = -2, Description = "بستانکاران", DebtorAmount = 0, CreditorAmount = List_bestankaran.Sum(r => r.CreditorAmount ?? 0) }
            };
        }
    }
}
