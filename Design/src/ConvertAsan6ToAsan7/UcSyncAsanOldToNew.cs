/*
 * Converts purchase, sale and return invoices from the old ledger rows in lstRozname into
 * new-format invoice headers, invoice detail rows, accounting document rows and accounting
 * document headers, then bulk-inserts all four sets and continues with SerialConvertorAsan6. Rows
 * are grouped into one invoice per Factor, Atf, ActionDate and PersonID. Each group is joined to a
 * customer in lstCustomerAsan7 and to its descriptions, and then gets matching Atf 9 or Atf 10
 * rows attached. Two counters, both advanced once per group, serve as the in-memory keys that tie
 * each invoice to its details, its document rows and its document header. The method reads shared
 * class state (lstRozname, lstCustomerAsan7, lstRoznameDescription6, lstAnbar7, lstProductAsan7,
 * lstVisitotAsan7, counttt), which must be loaded before it runs; nothing is written to the
 * database until every group has been processed.
 */
namespace Design.ConvertAsan6ToAsan7
{
    using Newtonsoft.Json;
    using SharedDLL;
    using SharedDLL.fld_Control;
    using SharedDLL.fld_ControlClass.fld_JournalClass;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using DocumentEngine = SharedDLL.DocumentEngine;

    public partial class UcSyncAsanOldToNew : UserControl, IUcSyncAsanOldToNew
    {
        /// <summary>
        /// The progress bar only shows status text; every conversion step runs inside this one
        /// method, in sequence.
        /// </summary>
        private void ConvertSellBuy(UcProgressbar pb)
        {
            // Captured once, so every invoice header and document header written in this run
            // carries the same set timestamp.
            DateTime dateset = new DateTime();
            dateset = DateTime.Now;
            pb.SetProgress(1, "دریافت فاکتور ها از آسان 6", false, 1);
            // Called before the loop, which reads lstAnbar7 to map old warehouse IDs to new ones.
            this.FillAnbarlistasn7();
            AccountingDataContext.Cash cash = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Cashes.FirstOrDefault<AccountingDataContext.Cash>();
            // Loads the eight code configuration rows (IDs 2, 3, 13, 14, 0x11, 0x12, 0x16, 0x17)
            // in one query, so the lookups below can work on the in-memory list.
            List<AccountingDataContext.CodeConfig> lstCodeConfig = (from c in DataBase.ClassDataBaseAsan7.asan_dbAsan7.CodeConfigs
                where ((c.CodeConfig_ID == 2) || ((c.CodeConfig_ID == 3) || ((c.CodeConfig_ID == 13) || ((c.CodeConfig_ID == 14) || ((c.CodeConfig_ID == 0x11) || ((c.CodeConfig_ID == 0x12) || ((c.CodeConfig_ID == 0x16) || (c.CodeConfig_ID == 0x17))))))))
                select c).ToList<AccountingDataContext.CodeConfig>();
            // Each lookup dereferences its FirstOrDefault result directly, so all eight
            // configuration rows must exist or a NullReferenceException is thrown. A null
            // CodeConfig_Coding is passed through unchanged into RowDoc.CodingID.
            long? c3Byer = ((from w in lstCodeConfig
                where w.CodeConfig_ID == 3
                select w).FirstOrDefault<AccountingDataContext.CodeConfig>()).CodeConfig_Coding;
            long? c2Seler = ((from w in lstCodeConfig
                where w.CodeConfig_ID == 2
                select w).FirstOrDefault<AccountingDataContext.CodeConfig>()).CodeConfig_Coding;
            long? c13DistCostBuy = ((from w in lstCodeConfig
                where w.CodeConfig_ID == 13
                select w).FirstOrDefault<AccountingDataContext.CodeConfig>()).CodeConfig_Coding;
            long? c14DistCostSell = ((from w in lstCodeConfig
                where w.CodeConfig_ID == 14
                select w).FirstOrDefault<AccountingDataContext.CodeConfig>()).CodeConfig_Coding;
            long? c17TaxBuy = ((from w in lstCodeConfig
                where w.CodeConfig_ID == 0x11
                select w).FirstOrDefault<AccountingDataContext.CodeConfig>()).CodeConfig_Coding;
            long? c18TaxSell = ((from w in lstCodeConfig
                where w.CodeConfig_ID == 0x12
                select w).FirstOrDefault<AccountingDataContext.CodeConfig>()).CodeConfig_Coding;
            long? c22Sell = ((from w in lstCodeConfig
                where w.CodeConfig_ID == 0x16
                select w).FirstOrDefault<AccountingDataContext.CodeConfig>()).CodeConfig_Coding;
            long? c22Buy = ((from w in lstCodeConfig
                where w.CodeConfig_ID == 0x17
                select w).FirstOrDefault<AccountingDataContext.CodeConfig>()).CodeConfig_Coding;
            // Default store for detail rows whose old warehouse has no mapping: the first storage
            // in the new database, or 1 when the table is empty.
            int anbarAsan7 = (DataBase.ClassDataBaseAsan7.asan_dbAsan7.Storages.FirstOrDefault<AccountingDataContext.Storage>() != null) ? DataBase.ClassDataBaseAsan7.asan_dbAsan7.Storages.FirstOrDefault<AccountingDataContext.Storage>().Storage_ID : 1;
            // Only Atf 1, 2, 14 and 15 rows form invoices. The Join is an inner join that compares
            // PersonID as a string with Customer_SubscriptionCode, so a group with no matching
            // customer is dropped entirely. For example, rows with Factor 5, Atf 1, the same date
            // and PersonID 12 form one group, kept only if some customer has subscription code
            // "12". The GroupJoin matches the first row's Description_ID against each
            // description's ID cast to uint, and desctiptFactor may be empty.
            var lstGroupFactor = (from a in lstRozname
                where (a.Atf == 1) || (a.Atf == 2) || (a.Atf == 14) || (a.Atf == 15)
                group a by new { a.Factor, a.Atf, a.ActionDate, a.PersonID }).Join(lstCustomerAsan7, d => d.Key.PersonID.ToString(), per => per.Customer_SubscriptionCode, (d, per) => new { 
                d = d,
                per = per
            }).GroupJoin(lstRoznameDescription6, a => a.d.FirstOrDefault<Asan.Rozname>().Description_ID, dsc => (uint) dsc.ID, (a, desctiptss) => new { 
                factorid = a.d.Key,
                customerid = a.per.Customer_ID,
                CustomercodingsL = a.per.Customer_Coding,
                desctiptFactor = desctiptss,
                d = a.d
            }).ToList();
            // Atf 10 and Atf 9 rows with a nonzero KalaID lie outside the grouping filter. Each
            // invoice later picks up at most one of each, matched by Factor and PersonID.
            List<Asan.Rozname> grouRoznameDiscountBuy = (from w in lstRozname
                where (w.Atf == 10) && (w.KalaID != 0)
                select w).ToList<Asan.Rozname>();
            List<Asan.Rozname> grouRoznameDiscountBuySell = (from w in lstRozname
                where (w.Atf == 9) && (w.KalaID != 0)
                select w).ToList<Asan.Rozname>();
            // Both counters start at 0, so the first group gets 1. accdocmainid becomes
            // RowDoc.AccDocumentID, the header's AccDocumentId and AccountingDocument_ID;
            // countfactgroup becomes FactorDetail_FactorID and AccountingDocument_Number.
            int countfactgroup = 0;
            int accdocmainid = 0;
            List<ClassFactorDetail> factorsdetailasan7 = new List<ClassFactorDetail>();
            List<CsFactormainconvert> factorsasan7 = new List<CsFactormainconvert>();
            List<DocumentEngine.RowDoc> rowdocitems = new List<DocumentEngine.RowDoc>();
            List<AccountingDataContext.AccountingDocument> lstacdocasan7 = new List<AccountingDataContext.AccountingDocument>();
            TimeSpan timeee = new TimeSpan();
            // Times only the in-memory build loop. The elapsed time is stored in timeee after the
            // loop.
            Stopwatch sw = new Stopwatch();
            sw.Start();
            pb.SetProgress(1, "دریافت فاکتور ها از آسان 6", false, 1);
            foreach (var itemall in lstGroupFactor)
            {
                countfactgroup++;
                accdocmainid++;
                List<Asan.Rozname> roznames = itemall.d.ToList<Asan.Rozname>();
                // GetAtfAsan7 maps the old Atf of the group's first row to the refer ID used by
                // both the invoice header and the document header.
                int? rferfactorid = new int?(this.GetAtfAsan7(itemall.d.FirstOrDefault<Asan.Rozname>().Atf));
                // Only the first matching row is used, even if several Atf 9 or Atf 10 rows share
                // the invoice number and person.
                Asan.Rozname DiscountBuyse = (from w in grouRoznameDiscountBuySell
                    where (w.Factor == itemall.factorid.Factor) && (w.PersonID == itemall.factorid.PersonID)
                    select w).FirstOrDefault<Asan.Rozname>();
                Asan.Rozname DiscountSalese = (from w in grouRoznameDiscountBuy
                    where (w.Factor == itemall.factorid.Factor) && (w.PersonID == itemall.factorid.PersonID)
                    select w).FirstOrDefault<Asan.Rozname>();
                pb.SetProgress(1, "تبدیل فاکتورها ، جزئیات  و اسناد آنها از آسان 6 به آسان 7", false, 1);
                int firstAtf = itemall.d.FirstOrDefault<Asan.Rozname>().Atf;
                // Atf 2 and 14 groups post as purchase-side documents. All other groups (Atf 1 and
                // 15) take the else branch.
                if ((firstAtf == 2) || (firstAtf == 14) || (firstAtf == 9))
                {
                    // An attached Atf 9 row adds a credit of its price to coding c17TaxBuy.
                    // Amounts are converted to decimal by formatting to a string and parsing it
                    // back in the current culture.
                    if (DiscountBuyse != null)
                    {
                        rowdocitems.Add(new DocumentEngine.RowDoc { 
                            AccDocumentID = new int?(accdocmainid),
                            CodingID = c17TaxBuy,
                            Count = null,
                            DebtorAmount = null,
                            CreditorAmount = new decimal?(decimal.Parse(DiscountBuyse.Price.ToString())),
                            Description = (itemall.d.FirstOrDefault<Asan.Rozname>().Atf == 2) ? ("فاکتور خرید شماره  " + itemall.factorid.Factor) : ("برگشت از فروش شماره " + itemall.factorid.Factor + " ")
                        });
                    }
                    // The group total is debited to c2Seler for Atf 2 and to c13DistCostBuy for
                    // Atf 14, then credited in full to the customer's coding. For example, row
                    // prices 100 and 50 give a debit of 150 and a matching credit of 150.
                    if (itemall.d.FirstOrDefault<Asan.Rozname>().Atf == 2)
                    {
                        rowdocitems.Add(new DocumentEngine.RowDoc { 
                            AccDocumentID = new int?(accdocmainid),
                            CodingID = c2Seler,
                            CreditorAmount = null,
                            DebtorAmount = new decimal?(decimal.Parse(itemall.d.Sum<Asan.Rozname>(p => p.Price).ToString())),
                            Description = (itemall.d.FirstOrDefault<Asan.Rozname>().Atf == 2) ? ("خرید فاکتور شماره " + itemall.factorid.Factor) : ("برگشت از فروش شماره " + itemall.factorid.Factor + " ")
                        });
                    }
                    else
                    {
                        rowdocitems.Add(new DocumentEngine.RowDoc { 
                            AccDocumentID = new int?(accdocmainid),
                            CodingID = c13DistCostBuy,
                            CreditorAmount = null,
                            DebtorAmount = new decimal?(decimal.Parse(itemall.d.Sum<Asan.Rozname>(p => p.Price).ToString())),
                            Description = (itemall.d.FirstOrDefault<Asan.Rozname>().Atf == 2) ? ("خرید فاکتور شماره " + itemall.factorid.Factor) : ("برگشت از فروش شماره " + itemall.factorid.Factor + " ")
                        });
                    }
                    rowdocitems.Add(new DocumentEngine.RowDoc { 
                        AccDocumentID = new int?(accdocmainid),
                        CodingID = itemall.CustomercodingsL,
                        CreditorAmount = new decimal?(decimal.Parse(itemall.d.Sum<Asan.Rozname>(p => p.Price).ToString())),
                        DebtorAmount = null,
                        Description = (itemall.d.FirstOrDefault<Asan.Rozname>().Atf == 2) ? ("خرید فاکتور شماره " + itemall.factorid.Factor) : ("برگشت از فروش شماره " + itemall.factorid.Factor + " ")
                    });
                }
                else
                {
                    // An attached Atf 10 row adds a debit of its price to coding c17TaxBuy.
                    if (DiscountSalese != null)
                    {
                        rowdocitems.Add(new DocumentEngine.RowDoc { 
                            AccDocumentID = new int?(accdocmainid),
                            CodingID = c17TaxBuy,
                            Count = null,
                            DebtorAmount = new decimal?(decimal.Parse(DiscountSalese.Price.ToString())),
                            CreditorAmount = null,
                            Description = (itemall.d.FirstOrDefault<Asan.Rozname>().Atf == 1) ? ("فاکتور فروش شماره  " + itemall.factorid.Factor) : ("برگشت از خرید شماره " + itemall.factorid.Factor + " ")
                        });
                    }
                    // Sales-side totals leave out rows whose KalaID text starts with "999123". For
                    // example, prices 100 (KalaID 501) and 20 (KalaID starting 999123) post 100.
                    // The total is credited to c3Byer for Atf 1 or to c14DistCostSell otherwise,
                    // and debited to the customer.
                    if (itemall.d.FirstOrDefault<Asan.Rozname>().Atf == 1)
                    {
                        rowdocitems.Add(new DocumentEngine.RowDoc { 
                            AccDocumentID = new int?(accdocmainid),
                            CodingID = c3Byer,
                            CreditorAmount = new decimal?(decimal.Parse(itemall.d.Where<Asan.Rozname>(w => !(w.KalaID.ToString().StartsWith("999123"))).Sum<Asan.Rozname>(p => p.Price).ToString())),
                            DebtorAmount = null,
                            Description = (itemall.d.FirstOrDefault<Asan.Rozname>().Atf == 1) ? ("فاکتور فروش شماره  " + itemall.factorid.Factor) : ("برگشت از خرید شماره " + itemall.factorid.Factor + " ")
                        });
                    }
                    else
                    {
                        rowdocitems.Add(new DocumentEngine.RowDoc { 
                            AccDocumentID = new int?(accdocmainid),
                            CodingID = c14DistCostSell,
                            CreditorAmount = new decimal?(decimal.Parse(itemall.d.Where<Asan.Rozname>(w => !(w.KalaID.ToString().StartsWith("999123"))).Sum<Asan.Rozname>(p => p.Price).ToString())),
                            DebtorAmount = null,
                            Description = (itemall.d.FirstOrDefault<Asan.Rozname>().Atf == 1) ? ("فروش فاکتور شماره " + itemall.factorid.Factor) : ("برگشت از خرید شماره " + itemall.factorid.Factor + " ")
                        });
                    }
                    rowdocitems.Add(new DocumentEngine.RowDoc { 
                        AccDocumentID = new int?(accdocmainid),
                        CodingID = itemall.CustomercodingsL,
                        CreditorAmount = null,
                        DebtorAmount = new decimal?(decimal.Parse(itemall.d.Where<Asan.Rozname>(w => !(w.KalaID.ToString().StartsWith("999123"))).Sum<Asan.Rozname>(p => p.Price).ToString())),
                        Description = (itemall.d.FirstOrDefault<Asan.Rozname>().Atf == 1) ? ("فروش فاکتور شماره " + itemall.factorid.Factor) : ("برگشت از خرید شماره " + itemall.factorid.Factor + " ")
                    });
                }
                // One detail per ledger row. The fee is price divided by count, so Price 300 with
                // Tedad 3 gives a fee of 100 for both FactorDetail_Fee and FeeLastUnit.
                foreach (Asan.Rozname item in roznames)
                {
                    ClassFactorDetail clfd = new ClassFactorDetail {
                        FactorDetail_Count = decimal.Parse(item.Tedad.ToString()),
                        FactorDetail_Fee = decimal.Parse((item.Price / item.Tedad).ToString()),
                        FeeLastUnit = decimal.Parse((item.Price / item.Tedad).ToString()),
                        FactorDetail_ProductCode = new long?(item.KalaID)
                    };
                    // Uses the mapped new warehouse when lstAnbar7 has an entry for the old
                    // AnbarID, otherwise the default store from above.
                    if (lstAnbar7.Where<AnbarMoadel>(w => w.AnbarAs6 == item.AnbarID).FirstOrDefault<AnbarMoadel>() != null)
                    {
                        clfd.FactorDetail_StoreID = new int?(lstAnbar7.Where<AnbarMoadel>(w => w.AnbarAs6 == item.AnbarID).FirstOrDefault<AnbarMoadel>().AnbarAs7);
                    }
                    else
                    {
                        clfd.FactorDetail_StoreID = new int?(anbarAsan7);
                    }
                    // The product is found by code and dereferenced directly, so a KalaID with no
                    // product throws. The ProductID check below only filters out non-positive IDs.
                    clfd.FactorDetail_ProductID = lstProductAsan7.Where<AccountingDataContext.Product>(w => w.Product_Code == item.KalaID).FirstOrDefault<AccountingDataContext.Product>().Product_ID;
                    clfd.FactorDetail_ReferFactoDetailID = new int?(this.referDetailIdFactor(item.KalaID));
                    clfd.FactorDetail_TotalAmount = decimal.Parse(item.Price.ToString());
                    clfd.FactorDetail_VisitorPercent = (double) item.VisitorPercent;
                    // Clearing duration is the whole-day gap between the settlement date
                    // (converted from its string by DateTimeConvert, whose result must not be
                    // null) and the action date. A settlement on the 10th and an action on the 3rd
                    // give 7.
                    clfd.FactorDetail_ClearingDuration = double.Parse((this.DateTimeConvert(item.Date_tasvie.ToString()).Value.Date - item.ActionDate.Date).TotalDays.ToString());
                    clfd.FactorDetail_FactorID = countfactgroup;
                    clfd.FactorDetail_TaxAmount = 0M;
                    clfd.FactorDetail_TaxPercent = 0.0;
                    clfd.FactorDetail_DuesAmount = 0M;
                    clfd.FactorDetail_Description = item.SHR11;
                    // These two fields are filled with the invoice number and the product code,
                    // not discount values.
                    clfd.FactorDetail_DiscountAmount2 = itemall.factorid.Factor;
                    clfd.FactorDetail_DiscountPercent2 = item.KalaID;
                    // The discount is the pre-discount price minus the final price. For example,
                    // 120 and 100 give 20.
                    clfd.FactorDetail_DiscountAmount = Convert.ToDecimal((double) (item.Price_without_takhfif - item.Price));
                    clfd.FactorDetail_DiscountPercent = (double) item.Darsad_takhfif;
                    // Details whose product ID is not positive are skipped. The header and
                    // document rows are still built for that invoice.
                    if (clfd.FactorDetail_ProductID > 0)
                    {
                        factorsdetailasan7.Add(clfd);
                    }
                }
                // The attached Atf 9 row becomes an extra detail. Its fee is its whole price, not
                // divided by count, and its total is negated. It carries the fixed refer value
                // 0x2a and no discount fields.
                if (DiscountBuyse != null)
                {
                    ClassFactorDetail clfd = new ClassFactorDetail();
                    clfd.FactorDetail_Count = decimal.Parse(DiscountBuyse.Tedad.ToString());
                    clfd.FactorDetail_Fee = decimal.Parse(DiscountBuyse.Price.ToString());
                    clfd.FeeLastUnit = decimal.Parse(DiscountBuyse.Price.ToString());
                    clfd.FactorDetail_ProductCode = new long?(DiscountBuyse.KalaID);
                    if (lstAnbar7.Where<AnbarMoadel>(w => w.AnbarAs6 == DiscountBuyse.AnbarID).FirstOrDefault<AnbarMoadel>() != null)
                    {
                        clfd.FactorDetail_StoreID = new int?(lstAnbar7.Where<AnbarMoadel>(w => w.AnbarAs6 == DiscountBuyse.AnbarID).FirstOrDefault<AnbarMoadel>().AnbarAs7);
                    }
                    else
                    {
                        clfd.FactorDetail_StoreID = new int?(anbarAsan7);
                    }
                    clfd.FactorDetail_ProductID = lstProductAsan7.Where<AccountingDataContext.Product>(w => w.Product_Code == DiscountBuyse.KalaID).FirstOrDefault<AccountingDataContext.Product>().Product_ID;
                    clfd.FactorDetail_ReferFactoDetailID = 0x2a;
                    clfd.FactorDetail_TotalAmount = -decimal.Parse(DiscountBuyse.Price.ToString());
                    clfd.FactorDetail_VisitorPercent = (double) DiscountBuyse.VisitorPercent;
                    clfd.FactorDetail_ClearingDuration = double.Parse((this.DateTimeConvert(DiscountBuyse.Date_tasvie.ToString()).Value.Date - DiscountBuyse.ActionDate.Date).TotalDays.ToString());
                    clfd.FactorDetail_FactorID = countfactgroup;
                    clfd.FactorDetail_TaxAmount = 0M;
                    clfd.FactorDetail_TaxPercent = 0.0;
                    clfd.FactorDetail_DuesAmount = 0M;
                    clfd.FactorDetail_Description = DiscountBuyse.SHR11;
                    clfd.FactorDetail_DiscountAmount2 = itemall.factorid.Factor;
                    clfd.FactorDetail_DiscountPercent2 = DiscountBuyse.KalaID;
                    if (clfd.FactorDetail_ProductID > 0)
                    {
                        factorsdetailasan7.Add(clfd);
                    }
                }
                // Same as above for the attached Atf 10 row, with the clearing duration computed
                // before the store lookup.
                if (DiscountSalese != null)
                {
                    ClassFactorDetail clfd = new ClassFactorDetail();
                    clfd.FactorDetail_Count = decimal.Parse(DiscountSalese.Tedad.ToString());
                    clfd.FactorDetail_Fee = decimal.Parse(DiscountSalese.Price.ToString());
                    clfd.FeeLastUnit = decimal.Parse(DiscountSalese.Price.ToString());
                    clfd.FactorDetail_ProductCode = new long?(DiscountSalese.KalaID);
                    clfd.FactorDetail_ClearingDuration = double.Parse((this.DateTimeConvert(DiscountSalese.Date_tasvie.ToString()).Value.Date - DiscountSalese.ActionDate.Date).TotalDays.ToString());
                    if (lstAnbar7.Where<AnbarMoadel>(w => w.AnbarAs6 == DiscountSalese.AnbarID).FirstOrDefault<AnbarMoadel>() != null)
                    {
                        clfd.FactorDetail_StoreID = new int?(lstAnbar7.Where<AnbarMoadel>(w => w.AnbarAs6 == DiscountSalese.AnbarID).FirstOrDefault<AnbarMoadel>().AnbarAs7);
                    }
                    else
                    {
                        clfd.FactorDetail_StoreID = new int?(anbarAsan7);
                    }
                    clfd.FactorDetail_ProductID = lstProductAsan7.Where<AccountingDataContext.Product>(w => w.Product_Code == DiscountSalese.KalaID).FirstOrDefault<AccountingDataContext.Product>().Product_ID;
                    clfd.FactorDetail_ReferFactoDetailID = 0x2a;
                    clfd.FactorDetail_TotalAmount = -decimal.Parse(DiscountSalese.Price.ToString());
                    clfd.FactorDetail_VisitorPercent = (double) DiscountSalese.VisitorPercent;
                    clfd.FactorDetail_FactorID = countfactgroup;
                    clfd.FactorDetail_TaxAmount = 0M;
                    clfd.FactorDetail_TaxPercent = 0.0;
                    clfd.FactorDetail_DuesAmount = 0M;
                    clfd.FactorDetail_Description = DiscountSalese.SHR11;
                    clfd.FactorDetail_DiscountAmount2 = itemall.factorid.Factor;
                    clfd.FactorDetail_DiscountPercent2 = DiscountSalese.KalaID;
                    if (clfd.FactorDetail_ProductID > 0)
                    {
                        factorsdetailasan7.Add(clfd);
                    }
                }
                // Every invoice gets visitor 1 when any visitor exists in the new database,
                // otherwise null.
                int? visitorID = null;
                if (lstVisitotAsan7.Count > 0)
                {
                    visitorID = 1;
                }
                // The header amount is the unfiltered group total, so it includes "999123" rows
                // that the sales-side document rows leave out. Discount, dues and tax are zero,
                // and the description falls back to an empty string when no description matched.
                factorsasan7.Add(new CsFactormainconvert { 
                    ActionDate = new DateTime?(itemall.d.FirstOrDefault<Asan.Rozname>().ActionDate),
                    amount = decimal.Parse(itemall.d.Sum<Asan.Rozname>(p => p.Price).ToString()),
                    Customer_ID = itemall.customerid,
                    Dateset = new DateTime?(dateset),
                    discount = 0M,
                    dus = 0M,
                    FacturNumber = decimal.Parse(itemall.d.FirstOrDefault<Asan.Rozname>().Factor.ToString()),
                    Recycle = false,
                    ReferId = rferfactorid.Value,
                    tax = 0M,
                    Description = ((itemall.desctiptFactor.FirstOrDefault<Asan.RoznameDescription>() != null) ? itemall.desctiptFactor.FirstOrDefault<Asan.RoznameDescription>().Description : ""),
                    AccDocumentId = accdocmainid,
                    UserId = DataBase.ClassDataBaseAsan7.USID,
                    visitorId = visitorID,
                    Companyid = DataBase.ClassDataBaseAsan7.CompanyID,
                    VisitorPercent = itemall.d.FirstOrDefault<Asan.Rozname>().VisitorPercent
                });
                // The document header shares accdocmainid with the document rows and the invoice,
                // and shares its refer ID with the invoice.
                AccountingDataContext.AccountingDocument accDocx = new AccountingDataContext.AccountingDocument {
                    AccountingDocument_Number = new int?(countfactgroup),
                    AccountingDocument_ReferID = rferfactorid,
                    AccountingDocument_IDCode = new decimal?(accdocmainid),
                    AccountingDocument_Recycle = new bool?(false),
                    AccountingDocument_DateDoc = new DateTime?(itemall.d.FirstOrDefault<Asan.Rozname>().ActionDate),
                    AccountingDocument_DateSet = new DateTime?(dateset),
                    AccountingDocument_USID = new int?(DataBase.ClassDataBaseAsan7.USID),
                    AccountingDocument_ID = accdocmainid
                };
                lstacdocasan7.Add(accDocx);
                // Looks up the header just added, by its document ID, to show its invoice number
                // in the progress text.
                this.UpdateProgress(this.counttt, "فاکتور شماره : " + factorsasan7.Where<CsFactormainconvert>(w => w.AccDocumentId == accdocmainid).FirstOrDefault<CsFactormainconvert>().FacturNumber);
            }
            sw.Stop();
            timeee = sw.Elapsed;
            // One connection object is passed to all four inserts below.
            SqlConnection asan7conn = new SqlConnection {
                ConnectionString = DataBase.ClassDataBaseAsan7.ConnectionString
            };
            pb.SetProgress(1, "ذخیره فاکتورها از آسان 6 به آسان 7", false, 1);
            // The four sets are written one after another only after the loop completes, so an
            // exception while building any group leaves all four unwritten.
            InsertBulkFactor(factorsasan7, asan7conn);
            pb.SetProgress(1, "ذخیره جزئیات فاکتورها از آسان 6 به آسان 7", false, 1);
            InsertBulkFactorDetail(factorsdetailasan7, asan7conn);
            pb.SetProgress(1, "ذخیره سند جزئیات فاکتورها از آسان 6 به آسان 7", false, 1);
            InsertFactorDocumentdetail(rowdocitems, asan7conn);
            pb.SetProgress(1, "ذخیره سند فاکتورها از آسان 6 به آسان 7", false, 1);
            InsertFactorDocument(lstacdocasan7, asan7conn);
            // Resets the progress counter text before the serial conversion step, which runs next
            // with the same progress bar.
            this.txbprogress.Text = "0";
            this.SerialConvertorAsan6(pb);
        }
    }
}
