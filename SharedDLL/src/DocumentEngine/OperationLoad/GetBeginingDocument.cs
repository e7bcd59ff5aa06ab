/*
 * Turns opening-balance entries in the accounting database into display rows, and answers a few
 * lookup and existence questions about them. Entries are told apart by a numeric Refer. Definition
 * entries use 1 for customers, 2 for products, 3 and 4 for cash and bank rows and 5 for fixed
 * assets, and cheque entries use 20, 21, 22, 23 and 26. Each call opens its own context through
 * GetContaxt, unless GetCodeConfig or GeListInAccount is given one, and no state is kept between
 * calls, so they can come in any order. Failures go to ClassExceptions.exeption and come back as
 * null, 0 or false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL.fld_ControlClass;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL;

namespace SharedDLL.DocumentEngine.OperationLoad
{
   /// <summary>
   /// The class holds no fields, so nothing carries over from one call to the next; the database
   /// reached through each method's context is the only thing the methods share.
   /// </summary>
   public class GetBeginingDocument
    {

       /// <summary>
       /// Returns one row per active Refer 1 entry, with the matched customer's coding, name,
       /// customer code and the entry's amounts. An empty table gives an empty list, and any
       /// failure gives null.
       /// </summary>
       public List<AccontCoding> GeListCustomer()
       {
           try
           {
               // These start as empty lists, but the query results replace them before they are
               // used.
               List<DefinitionBeginingDocument> lstBegining = new List<DefinitionBeginingDocument>();
               List<Customer> lstCustomer = new List<Customer>();
               List<AccontCoding> lstAccont = new List<AccontCoding>();

               // The as cast gives null if GetContaxta returns another type. The first query then
               // throws, and the catch below turns that into a null result. Both source lists are
               // read fully with ToList, so the join below runs in memory, not in SQL.
               using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   // Only active rows with Refer 1 are taken.
                   lstBegining = dbCon.DefinitionBeginingDocuments.Where(w => (w.DefinitionBeginingDocument_Recycle == false || w.DefinitionBeginingDocument_Recycle ==

                       null) && w.DefinitionBeginingDocument_Refer == 1).ToList();
                   // All active customers are loaded, not only those an entry refers to, and the
                   // join below then matches them in memory.
                   lstCustomer = dbCon.Customers.Where(w => w.Customer_Recycle == false || w.Customer_Recycle == null).ToList();
                   int row = 1;
                   // This is a left join, so an opening entry whose customer is missing or
                   // recycled still yields a row. Its customer fields are null, and the name is
                   // just the separating space.
                   lstAccont = (from c in lstBegining join co in lstCustomer on c.DefinitionBeginingDocument_CustomerID equals co.Customer_ID into dd 
                                from z in dd.DefaultIfEmpty()  select new AccontCoding(){
                                // row++ runs once per projected item while ToList enumerates, so
                                // rows are numbered 1, 2, 3 in join order. The OrderBy keeps that
                                // order.
                                Row = row++,
                                Coding = z?.Customer_Coding,
                                CodingAccont = z?.Customer_Name + " " + z?.Customer_family,
                                CustomerCode = z?.Customer_CustomerCode,
                                CustomerID = z?.Customer_ID,
                                DeptorAmount = c.DefinitionBeginingDocument_Debtor ?? 0,
                                CreditorAmount = c.DefinitionBeginingDocument_Creditor ?? 0,
                                Description = c.DefinitionBeginingDocument_Description,
                                DocumentID = c.DefinitionBeginingDocument_ID
                                   }
                                ).OrderBy(p => p.Row).ToList(); 
                   // The list is complete before the using block ends, so disposing the context on
                   // return leaves it intact.
                   return lstAccont;
               }

           }
           catch (Exception Ex)
           {
               // The exception is logged with an empty second argument, and control then falls
               // through to the return below instead of rethrowing.
               ClassExceptions.exeption(Ex,"");
           }
           // Reached only after an exception, so null means failure while an empty list means
           // there were no matching entries.
           return null;
       }

       /// <summary>
       /// Builds one ClassFactorDetail line per active Refer 2 entry that has an active product,
       /// with count, fee, total, store, unit choices and serials. Returns null on failure.
       /// </summary>
       public List<ClassFactorDetail> GeListProduct()
       {
           try
           {
               List<DefinitionBeginingDocument> lstBegining = new List<DefinitionBeginingDocument>();
               List<Product> lstProduct = new List<Product>();
               List<ClassFactorDetail> lstAccont = new List<ClassFactorDetail>();

               // Same cast and fallback as in GeListCustomer: a null context makes the first query
               // throw into the catch.
               using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   // Only active rows with Refer 2 are taken.
                   lstBegining = dbCon.DefinitionBeginingDocuments.Where(w => (w.DefinitionBeginingDocument_Recycle == false || w.DefinitionBeginingDocument_Recycle ==
                       null) && w.DefinitionBeginingDocument_Refer == 2).ToList();
                   // Unlike GeListCustomer, this join is an inner join, so an entry whose product
                   // is missing or recycled is dropped instead of shown with empty fields.
                   lstProduct = dbCon.Products.Where(w => w.Product_Recycle == false || w.Product_Recycle == null).ToList();
                   // In each row, a null count, fee or total becomes 0. A null unit id gives
                   // FactorDetail_ProductUnit 0 and selectUnit null, and a missing product unit id
                   // gives unit1, unit2 or unit3 the value 0. FactorDetail_StoreName is null when
                   // the entry's store is missing or recycled. FactorDetail_ID reuses the entry
                   // id, which also fills each serial's FactorDetailID.
                   int Row = 1;
                   // The projection runs in memory, but StroePr, the store name and the unit lists
                   // each send their own query through dbCon for every row. The ToList below must
                   // run while the context is still open.
                   lstAccont = (from c in lstBegining
                                join z in lstProduct on c.DefinitionBeginingDocument_ProductID equals z.Product_ID
                                   select new ClassFactorDetail()
                                   {
                                       // Every product row is tagged with ReferFactoDetailID 41
                                       // and numbered from 1 in enumeration order.
                                       row = Row++,
                                       FactorDetail_ProductName = z.Product_Name,
                                       FactorDetail_ProductCode = z.Product_Code,
                                       FactorDetail_ReferFactoDetailID = 41,
                                       FactorDetail_ProductID = z.Product_ID,
                                       FactorDetail_Count = Convert.ToDecimal(c.DefinitionBeginingDocument_Count ?? 0),
                                       DisplayCount = Convert.ToDecimal(c.DefinitionBeginingDocument_Count ?? 0),
                                       FactorDetail_Fee = c.DefinitionBeginingDocument_FeeAmount ?? 0,
                                       FactorDetail_TotalAmount = Convert.ToDecimal(c.DefinitionBeginingDocument_TotalAmount ?? 0),
                                       StroePr = (from s in dbCon.Storages where s.Storage_Receyle == false || s.Storage_Receyle == null
                                                  join p in dbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == z.Product_ID) on s.Storage_ID equals p.StoreProduct_StorageID
                                                  into dd
                                                  from mm in dd.DefaultIfEmpty() select new ClassFactorDetail.StoreProduct
                                                  {
                                                      // StroePr lists every active storage, left-joined to
                                                      // this product's stock rows, so a storage with no
                                                      // stock row still appears with Count 0, and a null
                                                      // stored count also gives 0. For example, three
                                                      // active storages with stock of 5 in only one of
                                                      // them give counts 5, 0 and 0. A storage with
                                                      // several stock rows for the product appears once
                                                      // per row.
                                                      Count = mm != null ? (mm.StoreProduct_Count == null ? 0 : Convert.ToDecimal(mm.StoreProduct_Count)) : 0,
                                                      StoreID = s.Storage_ID,
                                                      StoreName = s.Storage_Name
                                                  }).ToList(),
                                       FactorDetail_StoreID = c.DefinitionBeginingDocument_StoreID,
                                       FactorDetail_StoreName = dbCon.Storages.Where(w => w.Storage_ID == c.DefinitionBeginingDocument_StoreID && (w.Storage_Receyle == false || w.Storage_Receyle ==
                                           null)).Select(w => w.Storage_Name).FirstOrDefault(),
                                       FactorDetail_ProductUnit = c.DefinitionBeginingDocument_UnitID ?? 0,
                                       lstUnit = dbCon.Units.Where(p => p.Unit_ID == c.DefinitionBeginingDocument_UnitID).Select(s => new ClassFactorDetail.csSelectUnit()
                                       {
                                           idUnit = s.Unit_ID,
                                           unitTitle = s.Unit_Unit
                                       }).ToList(),
                                       unit1 = z.Product_UnitFirst_ID != null ? Convert.ToInt32(z.Product_UnitFirst_ID) : 0,
                                       unit2 = z.Product_UnitSecond != null ? Convert.ToInt32(z.Product_UnitSecond) : 0,
                                       unit3 = z.Product_UnitThird != null ? Convert.ToInt32(z.Product_UnitThird) : 0,
                                       selectUnit = c.DefinitionBeginingDocument_UnitID != null ? dbCon.Units.Where(p => p.Unit_ID == c.DefinitionBeginingDocument_UnitID).Select(s => new ClassFactorDetail.csSelectUnit()
                                       {
                                           idUnit = s.Unit_ID,
                                           unitTitle = s.Unit_Unit
                                       }).FirstOrDefault() : null,
                                       FactorDetail_ID = c.DefinitionBeginingDocument_ID,
                                       lstSerial = c.SubSerialBeginings == null ? null : c.SubSerialBeginings.Select(s => new csProductSerial()
                                       {
                                           SerialID = s.SubSerialBegining_ID,
                                           FactorDetailID = c.DefinitionBeginingDocument_ID,
                                           ProductID = (c.DefinitionBeginingDocument_ProductID ?? 0),
                                           Serial = s.SubSerialBegining_Serial,
                                       }).ToList(),
                                       FactorDetail_Unit = dbCon.Units.Where(p => p.Unit_ID == c.DefinitionBeginingDocument_UnitID).Select(w => w.Unit_Unit).FirstOrDefault(),
                                   }
                     ).ToList(); 
                   // Every nested query has already run through ToList at this point, so the
                   // returned rows no longer need the context that is disposed here.
                   return lstAccont;
               }
           }
           catch (Exception Ex)
           {
               // A failure in any per-row query also lands here, so one bad row makes the whole
               // method return null.
               ClassExceptions.exeption(Ex,"");
           }
           // Null means failure; an empty list means there were no active Refer 2 entries with an
           // active product.
           return null;
       }

       /// <summary>
       /// Looks up an active opening entry by bank id and category. For example, Refer 3 and 4 are
       /// the categories that LoadCashBank reads. It returns null when there is none or the query
       /// fails.
       /// </summary>
       public DefinitionBeginingDocument GetCheckExitBank(int _Begining, int? Refer)
       {
           try
           {
               // Opens a short-lived context only for this single lookup; the entity is handed
               // back after the context is disposed.
               using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   // Matches on the bank id column, the given category and the active flag. With
                   // several matches there is no ordering, so which one FirstOrDefault returns is
                   // left to the database.
                   DefinitionBeginingDocument MemBank = dbCon.DefinitionBeginingDocuments.Where(c => c.DefinitionBeginingDocument_BankID == _Begining &&
                       c.DefinitionBeginingDocument_Refer == Refer && (c.DefinitionBeginingDocument_Recycle == null || c.DefinitionBeginingDocument_Recycle == false)).FirstOrDefault();
                   // Null here means no active entry was found, and a caller sees the same value
                   // after a failed query.
                   return MemBank;
               }
           }
           catch (Exception Ex)
           {
               ClassExceptions.exeption(Ex,"");
           }
           // Reached only after an exception has been logged.
           return null;
       }

       /// <summary>
       /// Returns active entries from both category 3 and category 4 together.
       /// </summary>
       public List<DefinitionBeginingDocument> GetLoadBankAndCash()
       {
           try
           {
               // Same cast and fallback as the other methods; a null context ends in the catch and
               // a null result.
               using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   // Both categories come back from one query with no ordering, so Refer 3 and
                   // Refer 4 rows may be mixed together.
                   List<DefinitionBeginingDocument> lstBegin = dbCon.DefinitionBeginingDocuments.Where(c => (c.DefinitionBeginingDocument_Refer == 3 || c.DefinitionBeginingDocument_Refer == 4) && 
                       (c.DefinitionBeginingDocument_Recycle == null || c.DefinitionBeginingDocument_Recycle == false)).ToList();
                   // An empty list when no such entries exist; null only after an exception.
                   return lstBegin;
               }
           }
           catch (Exception Ex)
           {
               ClassExceptions.exeption(Ex,"");
           }
           return null;
       }

       /// <summary>
       /// Lists cashes and banks that have an active currency, each with its opening amounts when
       /// an entry exists, numbered in one continuous sequence with cashes first.
       /// </summary>
       public List<AccontCoding> LoadCashBank()
       {
           try
           {
               using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   // Cashes are read with no Recycle filter, so a recycled cash still produces a
                   // row as long as its currency is active.
                   List<Cash> lstCash = dbCon.Cashes.ToList();
                   
                   // Banks are likewise read in full with no Recycle filter, and both joins below
                   // run in memory.
                   List<Bank> lstBank = dbCon.Banks.ToList();
                   // One counter serves both projections; before the bank projection runs, it is
                   // set again from the cash rows' maximum.
                   int row = 1;
                   // The Refer 4 entries are the ones matched to banks below, by Bank_ID against
                   // the entry's bank id column.
                   List<DefinitionBeginingDocument> lstBeginingCash = dbCon.DefinitionBeginingDocuments.Where(c => c.DefinitionBeginingDocument_Refer == 4 &&
                       (c.DefinitionBeginingDocument_Recycle == null || c.DefinitionBeginingDocument_Recycle == false)).ToList();
                   // The Refer 3 entries are the ones matched to cashes below, by Cash_ID against
                   // that same bank id column.
                   List<DefinitionBeginingDocument> lstBeginingBank = dbCon.DefinitionBeginingDocuments.Where(c => c.DefinitionBeginingDocument_Refer == 3 && 
                       (c.DefinitionBeginingDocument_Recycle == null || c.DefinitionBeginingDocument_Recycle == false)).ToList();
                   // Active currencies only. This list feeds both inner joins, so it decides which
                   // cashes and banks appear at all.
                   List<CurrencyUnit> lstCurrency = dbCon.CurrencyUnits.Where(c => c.CurrencyUnit_Receyle == false || c.CurrencyUnit_Receyle == null).ToList();

                   // Cash rows keep only cashes whose currency is an active CurrencyUnit, because
                   // this is an inner join. The join to opening entries is a left join, so a cash
                   // with no entry still appears with zero amounts, DocumentID 0 and an empty
                   // description.
                   List<AccontCoding> lstAccont = (from a in lstCash join currency in lstCurrency on a.Cash_CurrencyUnit_ID equals currency.CurrencyUnit_ID
                                                   join begining in lstBeginingBank on a.Cash_ID equals begining.DefinitionBeginingDocument_BankID into ff
                                                   from z in ff.DefaultIfEmpty()
                                                   select new AccontCoding()
                                                   {
                                                       // A cash with several matching Refer 3 entries
                                                       // appears once per entry, and each of those rows
                                                       // gets its own number.
                                                       Row = row++,
                                                       DocumentID = z != null ? z.DefinitionBeginingDocument_ID : 0,
                                                       Coding = a.Cash_Coding,
                                                       CashID = a.Cash_ID,
                                                       CodingAccont = a.Cash_Name,
                                                       CurrencyID = currency.CurrencyUnit_ID,
                                                       CurrencyName = currency.CurrencyUnit_Title,
                                                       IsCashOrBank = false,
                                                       CreditorAmount = z != null ? z.DefinitionBeginingDocument_Creditor ?? 0 : 0,
                                                       DeptorAmount = z != null ? z.DefinitionBeginingDocument_Debtor ?? 0 : 0,
                                                       Description = z != null ? z.DefinitionBeginingDocument_Description : "",
                                                   }).ToList();

                   // Bank rows continue the numbering after the cash rows. For example, 4 cash
                   // rows give bank rows 5, 6 and so on. Row is nullable, so Max over an empty
                   // list is null and numbering starts again at 1.
                   row = (lstAccont.Max(w => w.Row) ?? 0) + 1;

                   // Banks follow the same rules as cashes: the currency join drops banks without
                   // an active currency, and a bank with no opening entry still shows with zero
                   // amounts. IsCashOrBank is true only for these rows.
                   var lstcheque = (from Cbank in lstBank
                                    join currency in lstCurrency on Cbank.Bank_CurrencyID equals currency.CurrencyUnit_ID
                                    join begining in lstBeginingCash on Cbank.Bank_ID equals begining.DefinitionBeginingDocument_BankID into ff
                                    from z in ff.DefaultIfEmpty()
                                    select new AccontCoding()
                                    {
                                        // CashID holds Bank_ID for these rows, so IsCashOrBank is
                                        // what tells the two kinds apart. A bank with several
                                        // matching Refer 4 entries yields one row per entry.
                                        Row = row++,
                                        DocumentID = z != null ? z.DefinitionBeginingDocument_ID : 0,
                                        Coding = Cbank.Bank_Coding,
                                        CashID = Cbank.Bank_ID,
                                        CodingAccont = Cbank.Bank_Name,
                                        CurrencyID = currency.CurrencyUnit_ID,
                                        CurrencyName = currency.CurrencyUnit_Title,
                                        IsCashOrBank = true,
                                        CreditorAmount = z != null ? z.DefinitionBeginingDocument_Creditor ?? 0 : 0,
                                        DeptorAmount = z != null ? z.DefinitionBeginingDocument_Debtor ?? 0 : 0,
                                        Description = z != null ? z.DefinitionBeginingDocument_Description : "",
                                    }).ToList();


                   // Cash rows always come before bank rows in the result.
                   lstAccont.AddRange(lstcheque);
                   // The list is empty when no cash or bank has an active currency; null comes
                   // back only after an exception.
                   return lstAccont;

               }
           }
           catch (Exception Ex)
           {
               // Any failure, including one in either projection, is logged here, and the partial
               // list is discarded.
               ClassExceptions.exeption(Ex,"");
           }
           return null;
       }

       /// <summary>
       /// Builds cheque rows for the given Refer. The issuing bank name comes from AllBanks by the
       /// cheque's AllBank id, and the receiving bank name comes from Banks.
       /// </summary>
       public List<csListCheckDocument> GeListCustomerCheque(int ReferID)
       {
           try
           {
               List<ChequeBeginingDocument> lstCheque = new List<ChequeBeginingDocument>();
               List<AllBank> AllBankMem = new List<AllBank>();
               List<Bank> BankOwner = new List<Bank>();
               List<csListCheckDocument> lstComboCustome = new List<csListCheckDocument>();
               
               // Same context pattern as the other methods; a failed cast or query ends in the
               // catch with a null result.
               using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                  // Refer 20 also pulls cheques with Refer 26. Any other ReferID matches only
                  // itself. In both cases only active cheques are taken.
                  if(ReferID == 20){
                   lstCheque = dbCon.ChequeBeginingDocuments.Where(w => (w.ChequeBeginingDocument_Recycle ==
                       false || w.ChequeBeginingDocument_Recycle == null) && (w.ChequeBeginingDocument_Refer == 20 || 
                       w.ChequeBeginingDocument_Refer == 26)).ToList();

                  }else{ lstCheque = dbCon.ChequeBeginingDocuments.Where(w => (w.ChequeBeginingDocument_Recycle == false || 
                       w.ChequeBeginingDocument_Recycle == null) && w.ChequeBeginingDocument_Refer == ReferID).ToList();}

                   // Both bank lists are loaded with no Recycle filter, so recycled banks can
                   // still supply names and appear in the combo lists.
                   AllBankMem = dbCon.AllBanks.ToList();
                   BankOwner = dbCon.Banks.ToList();
                   // Numbering starts at 1 on every call and follows the order in which the
                   // cheques came back, with no sorting applied.
                   int row = 1;
                   // Bank and receiving-bank names are looked up in lists loaded once above, so
                   // each cheque costs no further query. An unknown id gives a null name.
                   lstComboCustome = lstCheque.Select(delegate(ChequeBeginingDocument c)
                   {
                       // Null fields take fallbacks: the amount and bank ids become 0, the date
                       // becomes the current local time at build, and Refer becomes 20. Each row
                       // gets its own newly built ListComboBankName holding every AllBank with an
                       // empty third value, so the work grows with cheques times banks.
                       return new csListCheckDocument()
                             {
                                 Row = row++,
                                 SerialID = c.ChequeBeginingDocument_Serial,
                                 Amount = c.ChequeBeginingDocument_Amount ?? 0,
                                 BankID = c.ChequeBeginingDocument_AllBankID ?? 0,
                                 BankName = AllBankMem.Where(w => w.AllBank_ID == c.ChequeBeginingDocument_AllBankID).Select(w => w.AllBank_Name).
                                 FirstOrDefault(),
                                 BranchName = c.ChequeBeginingDocument_Branch,
                                 CalendarDate = c.ChequeBeginingDocument_CalenderDate ?? DateTime.Now,
                                 checking = c.ChequeBeginingDocument_Checking,
                                 ReferID = c.ChequeBeginingDocument_Refer ?? 20,
                                 Description = c.ChequeBeginingDocument_Decscription,
                                 ListComboBankName = AllBankMem.Select(b => new csComboBank(b.AllBank_ID, b.AllBank_Name, "")).ToList(),
                                 BankRecieveName = BankOwner.Where(w => w.Bank_ID == c.ChequeBeginingDocument_RecieveBankID).Select(w => w.Bank_Name).
                                 FirstOrDefault(),
                                 BankRecieveID = c.ChequeBeginingDocument_RecieveBankID ?? 0,
                                 RowID = c.ChequeBeginingDocument_BackNumber,
                                 CheckID2 = c.ChequeBeginingDocument_ID
                             };
                   }).ToList();
                   // An empty list means no active cheques for that Refer; null means an exception
                   // occurred.
                   return lstComboCustome;
               }

           }
           catch (Exception Ex)
           {
               ClassExceptions.exeption(Ex,"");
           }
           return null;
       }

       /// <summary>
       /// Lists owner cheques. Each one's bank is named from the Banks table by the cheque's
       /// BankID, not by the AllBank id that customer cheques use.
       /// </summary>
       public List<csOwnerDocument> GeListOwnerCheque()
       {
           try
           {
               List<ChequeBeginingDocument> lstCheque = new List<ChequeBeginingDocument>();
               List<Bank> BankMem = new List<Bank>();
               List<csOwnerDocument> lstOwner = new List<csOwnerDocument>();
               using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   // Owner cheques use Refer 22, and only active rows are taken.
                   lstCheque = dbCon.ChequeBeginingDocuments.Where(w => (w.ChequeBeginingDocument_Recycle ==
                       false || w.ChequeBeginingDocument_Recycle == null) && w.ChequeBeginingDocument_Refer == 22).ToList();
                   // All banks, recycled ones included, feed both the name lookup and each row's
                   // combo list.
                   BankMem = dbCon.Banks.ToList();
                   int row = 1;
                   lstOwner = lstCheque.Select(delegate(ChequeBeginingDocument c)
                   {
                       // Here each combo entry carries the bank's account number as its third
                       // value. A null date falls back to the current time, and a null Refer falls
                       // back to 22, although the filter above lets only 22 through.
                       return new csOwnerDocument()
                             {
                                 Row = row++,
                                 SerialID = c.ChequeBeginingDocument_Serial,
                                 Amount = c.ChequeBeginingDocument_Amount ?? 0,
                                 BankID = c.ChequeBeginingDocument_BankID ?? 0,
                                 BankName = BankMem.Where(w => w.Bank_ID == c.ChequeBeginingDocument_BankID).Select(w => w.Bank_Name).
                                 FirstOrDefault(),
                                 DateClandar = c.ChequeBeginingDocument_CalenderDate ?? DateTime.Now,
                                 Checking = c.ChequeBeginingDocument_Checking,
                                 ReferID = c.ChequeBeginingDocument_Refer ?? 22,
                                 Description = c.ChequeBeginingDocument_Decscription,
                                 ListComboBankName = BankMem.Select(b => new csComboBank(b.Bank_ID, b.Bank_Name, b.Bank_AccountNumber)).ToList(),
                                 CheckID2 = c.ChequeBeginingDocument_ID,
                             };
                   }).ToList();
                   // Null only after an exception; otherwise one row per active Refer 22 cheque,
                   // numbered from 1.
                   return lstOwner;
               }
           }
           catch (Exception Ex)
           {
               ClassExceptions.exeption(Ex, "");
           }
           return null;
       }


       /// <summary>
       /// Returns the same rows as GeListOwnerCheque but without CheckID2, so the cheque id is left
       /// at its default.
       /// </summary>
       public List<csOwnerDocument> GeListOwnerChequeSave()
       {
           try
           {
               List<ChequeBeginingDocument> lstCheque = new List<ChequeBeginingDocument>();
               List<Bank> BankMem = new List<Bank>();
               List<csOwnerDocument> lstOwner = new List<csOwnerDocument>();
               // Opens its own context, independent of any earlier GeListOwnerCheque call.
               using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   
                   // Same Refer 22 and active filter as GeListOwnerCheque, so both methods select
                   // the same cheques for the same data.
                   lstCheque = dbCon.ChequeBeginingDocuments.Where(w => (w.ChequeBeginingDocument_Recycle ==
                       false || w.ChequeBeginingDocument_Recycle == null) && w.ChequeBeginingDocument_Refer == 22).ToList();
                   

                   BankMem = dbCon.Banks.ToList();
                   int row = 1;
                   lstOwner = lstCheque.Select(delegate(ChequeBeginingDocument c)
                   {
                       // Row numbering starts again at 1 for this call. Bank name, combo list and
                       // fallbacks are built exactly as in GeListOwnerCheque.
                       return new csOwnerDocument()
                       {
                           Row = row++,
                           SerialID = c.ChequeBeginingDocument_Serial,
                           Amount = c.ChequeBeginingDocument_Amount ?? 0,
                           BankID = c.ChequeBeginingDocument_BankID ?? 0,
                           BankName = BankMem.Where(w => w.Bank_ID == c.ChequeBeginingDocument_BankID).Select(w => w.Bank_Name).
                           FirstOrDefault(),
                           DateClandar = c.ChequeBeginingDocument_CalenderDate ?? DateTime.Now,
                           Checking = c.ChequeBeginingDocument_Checking,
                           ReferID = c.ChequeBeginingDocument_Refer ?? 22,
                           Description = c.ChequeBeginingDocument_Decscription,
                           ListComboBankName = BankMem.Select(b => new csComboBank(b.Bank_ID, b.Bank_Name, b.Bank_AccountNumber)).ToList(),
                       };
                   }).ToList();
                   // The list is complete before the context is disposed.
                   return lstOwner;
               }
           }
           catch (Exception Ex)
           {
               ClassExceptions.exeption(Ex, "");
           }
           return null;
       }

       /// <summary>
       /// Lists active received cheques as csCustomerDocumnet rows that start unselected and
       /// enabled, with the issuing bank named from AllBanks.
       /// </summary>
       public List<csCustomerDocumnet> GeListRecieveCheque()
       {
           try
           {
               List<ChequeBeginingDocument> lstCheque = new List<ChequeBeginingDocument>();
               List<AllBank> AllBankMem = new List<AllBank>();
               List<csCustomerDocumnet> lstCustomer = new List<csCustomerDocumnet>();
               
               using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                  
                  // Received cheques use Refer 20. A missing Refer defaults to 20.
                  lstCheque = dbCon.ChequeBeginingDocuments.Where(w => (w.ChequeBeginingDocument_Recycle ==
                       false || w.ChequeBeginingDocument_Recycle == null) && w.ChequeBeginingDocument_Refer == 20).ToList();


                   
                   // Loaded once with no Recycle filter; every name lookup below is an in-memory
                   // search of this list.
                   AllBankMem = dbCon.AllBanks.ToList();
                   int row = 1;
                   lstCustomer = lstCheque.Select(delegate(ChequeBeginingDocument c)
                   {
                       // Select starts false and Enable starts true on every row. RowID keeps a
                       // null back number as null, whereas GeListRecieveChequeSave turns it into
                       // an empty string. CheckID2 carries the cheque id.
                       return new csCustomerDocumnet()
                       {
                           Row = row++,
                           SerialID = c.ChequeBeginingDocument_Serial,
                           Amount = c.ChequeBeginingDocument_Amount ?? 0,
                           AllBankID = c.ChequeBeginingDocument_AllBankID ?? 0,
                           BankName = AllBankMem.Where(w => w.AllBank_ID == c.ChequeBeginingDocument_AllBankID).Select(w => w.AllBank_Name).
                           FirstOrDefault(),
                           BankBranch = c.ChequeBeginingDocument_Branch,
                           DateClandar = c.ChequeBeginingDocument_CalenderDate ?? DateTime.Now,
                           ReferID = c.ChequeBeginingDocument_Refer ?? 20,
                           CheckID2 = c.ChequeBeginingDocument_ID,
                           Description = c.ChequeBeginingDocument_Decscription,
                           Select = false,
                           Enable = true,
                           RowID = c.ChequeBeginingDocument_BackNumber
                       };
                   }).ToList();
                   // Null comes back only after an exception.
                   return lstCustomer;
               }
           }
           catch (Exception Ex)
           {
               ClassExceptions.exeption(Ex, "");
           }
           return null;

       }

       /// <summary>
       /// Builds csListCheckDocument rows for Refer 20 and 23 cheques without CheckID2,
       /// ListComboBankName or any receiving-bank field, so those keep their defaults.
       /// </summary>
       public List<csListCheckDocument> GeListRecieveChequeSave()
       {
           try
           {
               List<ChequeBeginingDocument> lstCheque = new List<ChequeBeginingDocument>();
               List<AllBank> AllBankMem = new List<AllBank>();
               List<csListCheckDocument> lstCustomer = new List<csListCheckDocument>();

               using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {

                   // Takes Refer 20 and 23 cheques but reports every row as Refer 20. A null back
                   // number becomes an empty string.
                   lstCheque = dbCon.ChequeBeginingDocuments.Where(w => (w.ChequeBeginingDocument_Recycle ==
                       false || w.ChequeBeginingDocument_Recycle == null) && (w.ChequeBeginingDocument_Refer == 20 || w.ChequeBeginingDocument_Refer == 23)).ToList();

                   // Loaded once and searched in memory for each cheque's bank name; recycled
                   // AllBanks are not filtered out.
                   AllBankMem = dbCon.AllBanks.ToList();
                   int row = 1;
                   lstCustomer = lstCheque.Select(delegate(ChequeBeginingDocument c)
                   {
                       // Row numbering runs across both kinds together. The rows are not sorted,
                       // so Refer 20 and Refer 23 cheques can come in any order.
                       return new csListCheckDocument()
                       {
                           Row = row++,
                           SerialID = c.ChequeBeginingDocument_Serial,
                           Amount = c.ChequeBeginingDocument_Amount ?? 0,
                           BankID = c.ChequeBeginingDocument_AllBankID ?? 0,
                           BankName = AllBankMem.Where(w => w.AllBank_ID == c.ChequeBeginingDocument_AllBankID).Select(w => w.AllBank_Name).
                           FirstOrDefault(),
                           BranchName = c.ChequeBeginingDocument_Branch,
                           CalendarDate = c.ChequeBeginingDocument_CalenderDate ?? DateTime.Now,
                           checking = c.ChequeBeginingDocument_Checking,
                           ReferID = 20,
                           Description = c.ChequeBeginingDocument_Decscription,
                           RowID = c.ChequeBeginingDocument_BackNumber ?? "",
                       };
                   }).ToList();
                   // Null only after an exception.
                   return lstCustomer;
               }
           }
           catch (Exception Ex)
           {
               ClassExceptions.exeption(Ex, "");
           }
           return null;


       }

       /// <summary>
       /// Lists active Refer 5 entries as fixed-asset rows and uses the entry's own name for the
       /// row title, since no other table is joined.
       /// </summary>
       public List<AccontCoding> LoadFixAsset()
       {
           try
           {
               using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   int row = 1;
                   // Only this one query runs. No coding, customer or currency fields are filled,
                   // so they keep their defaults.
                   List<DefinitionBeginingDocument> LstBegining = dbCon.DefinitionBeginingDocuments.Where(c => c.DefinitionBeginingDocument_Refer == 5 &&
                       (c.DefinitionBeginingDocument_Recycle == null || c.DefinitionBeginingDocument_Recycle == false)).ToList();
                   // For a fixed asset, its fee amount is shown as the debit. Credit is left at
                   // its default.
                   List<AccontCoding> lstAccont = LstBegining.Select(delegate(DefinitionBeginingDocument asset)
                   {
                       // Rows are numbered from 1 in the order the entries came back.
                       return new AccontCoding
                       {
                           Row = row++,
                           DocumentID = asset.DefinitionBeginingDocument_ID,
                           CodingAccont = asset.DefinitionBeginingDocument_Name,
                           DeptorAmount = asset.DefinitionBeginingDocument_FeeAmount ?? 0,
                           Description = asset.DefinitionBeginingDocument_Description
                       };
                   }).ToList();
                   // An empty list when there are no active fixed-asset entries.
                   return lstAccont;
               }
           }
           catch (Exception Ex)
           {
               ClassExceptions.exeption(Ex, "");
           }
           return null;
       }

       /// <summary>
       /// Looks up by the entry's own id, not by bank id.
       /// </summary>
       public DefinitionBeginingDocument GetCheckExitFixAsset(int _Begining)
       {
           try
           {
               using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   // A recycled entry with that id gives null, just as a missing one does, and the
                   // category is not checked.
                   DefinitionBeginingDocument Mem = dbCon.DefinitionBeginingDocuments.Where(c => c.DefinitionBeginingDocument_ID == _Begining &&
                       (c.DefinitionBeginingDocument_Recycle == null || c.DefinitionBeginingDocument_Recycle == false)).FirstOrDefault();
                   // The entity is returned after its context is disposed.
                   return Mem;
               }
           }
           catch (Exception Ex)
           {
               ClassExceptions.exeption(Ex,"");
           }
           return null;
       }
     
       /// <summary>
       /// Returns the first active cheque for that receiving bank, or null.
       /// </summary>
       public ChequeBeginingDocument GetLoadChequeVosoulBank(int _bankRecieveID)
       {
           try
           {
               using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   // Refer is not checked, so a cheque of any category with this receiving bank
                   // can match. When several match, FirstOrDefault takes whichever the database
                   // returns first.
                   ChequeBeginingDocument cheaue = dbCon.ChequeBeginingDocuments.Where(c => c.ChequeBeginingDocument_RecieveBankID ==
                        _bankRecieveID && (c.ChequeBeginingDocument_Recycle == null || c.ChequeBeginingDocument_Recycle == false)).FirstOrDefault();
                   // Null when no active cheque uses this receiving bank.
                   return cheaue;
               }
           }
           catch (Exception Ex)
           {
               ClassExceptions.exeption(Ex, "");
           }
           // Reached only after a logged exception, so a caller sees null both here and when
           // nothing was found.
           return null;
       }

       /// <summary>
       /// Builds the balancing row from CodeConfig 26 and places it after the last row, so the
       /// caller must pass the highest row number in use. A negative amount is posted as a debit
       /// and a positive one as a credit, for example -250 gives DeptorAmount 250 and 250 gives
       /// CreditorAmount 250. Zero gives an empty row.
       /// </summary>
       public AccontCoding GetCodeConfig(decimal _Amount, int maxRow, AccountingDataContextDataContext dbCon1 = null)
       {
           try
           {
              // With no context passed in, the method opens and disposes its own. A passed context
              // is used as is and stays open, so the caller keeps ownership of it.
              if(dbCon1 == null) {
                  // The context opened here belongs to this branch and is disposed when the branch
                  // returns.
                  using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                  {
                      CodeConfig config = dbCon.CodeConfigs.Where(w => w.CodeConfig_ID == 26).FirstOrDefault();
                      AccontCoding asasa = new AccontCoding();
                      // If Coding is null or not positive, the row comes back empty apart from its
                      // defaults, not null. If there is no CodeConfig row at all, reading config
                      // throws; the exception is logged and null is returned.
                      if (config.CodeConfig_Coding != null && config.CodeConfig_Coding > 0)
                      {
                          // Coding, title and customer come straight from config row 26, so every
                          // balancing row built here points to the same account.
                          asasa.Coding = config.CodeConfig_Coding;
                          asasa.CodingAccont = config.CodeConfig_Title;
                          asasa.CustomerID = config.CodeConfig_CustomerID;
                          // For example, a maxRow of 12 puts the balancing row at 13.
                          asasa.Row = maxRow + 1;
                          // In this branch the currency is always set to 1, whatever currency the
                          // other rows use.
                          asasa.CurrencyID = 1;
                          // At most one side ends up non-zero, and the other side is set to 0
                          // explicitly instead of being left at its default.
                          if (_Amount < 0)
                          {
                              asasa.DeptorAmount = Math.Abs(_Amount);
                              asasa.CreditorAmount = 0;
                          }
                          else if (_Amount > 0)
                          {
                              asasa.CreditorAmount = Math.Abs(_Amount);
                              asasa.DeptorAmount = 0;
                          }
                          else
                          {
                              // A zero amount still yields a filled row with coding, title and row
                              // number, not an empty one.
                              asasa.CreditorAmount = 0;
                              asasa.DeptorAmount = 0;
                          }

                      }
                      // Returned after the using block disposes the context; the row holds only
                      // copied values.
                      return asasa;
                  }
              }
              else{
                  
                      CodeConfig config = dbCon1.CodeConfigs.Where(w => w.CodeConfig_ID == 26).FirstOrDefault();
                      AccontCoding asasa = new AccontCoding();
                      // A missing config row throws here too, just as in the other branch, and
                      // ends in the catch with a null result.
                      if (config.CodeConfig_Coding != null && config.CodeConfig_Coding > 0)
                      {
                          asasa.Coding = config.CodeConfig_Coding;
                          asasa.CodingAccont = config.CodeConfig_Title;
                          asasa.CustomerID = config.CodeConfig_CustomerID;
                          // Same placement rule as the other branch: the balancing row goes one
                          // past maxRow.
                          asasa.Row = maxRow + 1;
                          asasa.CurrencyID = 1;
                          if (_Amount < 0)
                          {
                              // A negative amount gives the same positive debit in both branches;
                              // only the positive case differs.
                              asasa.DeptorAmount = Math.Abs(_Amount);
                              asasa.CreditorAmount = 0;
                          }
                          else if (_Amount > 0)
                          {
                              // Here a positive amount is stored as a negative credit, for example
                              // 250 gives CreditorAmount -250. The own-context branch stores it as
                              // a positive credit instead.
                              asasa.CreditorAmount = -Math.Abs(_Amount);
                              asasa.DeptorAmount = 0;
                          }
                          else
                          {
                              asasa.CreditorAmount = 0;
                              asasa.DeptorAmount = 0;
                          }

                      }
                      // The caller's context is left open and unchanged, since this branch only
                      // reads from it.
                      return asasa;
                  
              }
           }
           catch (Exception Ex)
           {
               // A failure in either branch ends here. With a passed context, this method has
               // changed nothing in it.
               ClassExceptions.exeption(Ex, "");
           }
           // A null here means failure, while an empty AccontCoding means the config had no
           // positive coding.
           return null;
       }

       /// <summary>
       /// Returns the id of the active customer whose coding matches CodeConfig 26. If there is no
       /// config, no customer, or a failure, it returns 0 and never null.
       /// </summary>
       public int? GetCodeConfigCustomerID()
       {
           try
           {
               using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   CodeConfig config = dbCon.CodeConfigs.Where(w => w.CodeConfig_ID == 26).FirstOrDefault();
                   // Unlike GetCodeConfig, a missing config row is checked here instead of being
                   // allowed to throw.
                   if (config != null)
                   {
                       // Matches the customer by Customer_Coding, not by CodeConfig_CustomerID. If
                       // several active customers share that coding, FirstOrDefault takes one of
                       // them in no set order.
                       Customer cust = dbCon.Customers.Where(w => w.Customer_Coding == config.CodeConfig_Coding && (w.Customer_Recycle == false || w.Customer_Recycle== null)).FirstOrDefault();
                       if (cust != null)
                           return cust.Customer_ID;
                   }
               }
           }
           catch (Exception Ex)
           {
               ClassExceptions.exeption(Ex, "");
           }
           // Although the return type is int?, this path always returns 0, so 0 is the only signal
           // that nothing was found.
           return 0;
       }
       

       /// <summary>
       /// Finds each cheque's Check row by serial and bank and sets its recipient to the receiving
       /// bank. If a match is missing, newcheck is null and the assignment throws; the exception is
       /// logged and null is returned.
       /// </summary>
       public List<Check> GeListInAccount(List<csListCheckDocument> lstcheque, AccountingDataContextDataContext dbCon1 = null)
       {
           try
           {
               List<Check> CheckBank = new List<Check>();
               // A passed context keeps tracking the changed entities, so the caller's
               // SubmitChanges saves the new recipients. The other path disposes its context
               // without submitting.
               if(dbCon1 != null){
                   // Each cheque is looked up with its own query, so a list of n cheques makes n
                   // round trips.
                   foreach (csListCheckDocument item in lstcheque)
                   {
                       // BankID must hold the AllBank id, as GeListCustomerCheque fills it,
                       // because it is compared with Check_AllBankID.
                       Check newcheck = dbCon1.Checks.Where(w => w.Check_SerialID == item.SerialID && w.Check_AllBankID == item.BankID &&
                           (w.Check_Recycle == null || w.Check_Recycle == false)).FirstOrDefault();
                       newcheck.Check_Recipient = item.BankRecieveID;
                       CheckBank.Add(newcheck);
                   }
                   // The entities stay attached to the caller's context, so the returned list
                   // matches what the caller's SubmitChanges will write.
                   return CheckBank;
               }
               // A null list makes the foreach throw, which the catch turns into null; an empty
               // list gives an empty result.
               using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   foreach (csListCheckDocument item in lstcheque)
                   {
                       Check newcheck = dbCon.Checks.Where(w => w.Check_SerialID == item.SerialID && w.Check_AllBankID == item.BankID &&
                           (w.Check_Recycle == null || w.Check_Recycle == false)).FirstOrDefault();
                       newcheck.Check_Recipient = item.BankRecieveID;
                       CheckBank.Add(newcheck);
                   }
                     // The context is disposed right after this, so the new recipients exist only
                     // on the returned objects.
                     return CheckBank;
               }
           }
           catch (Exception Ex)
           {
               // A failure partway through the loop discards the checks already updated in the
               // list, though with a passed context those entities remain changed in it.
               ClassExceptions.exeption(Ex, "");
           }
           return null;
       }

       /// <summary>
       /// The match is on the text of the code. For example, "11" matches 11, 110 and 1105.
       /// </summary>
       public List<Coding> GeListCoding(string FirstCoding)
       {
           try
           {
               List<Coding> lstCoding = new List<Coding>();
               List<AccontCoding> LstCodeAccount = new List<AccontCoding>();
               using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   // The code is turned into text for the StartsWith test, which LINQ to SQL sends
                   // to the database as a LIKE prefix match, so an empty prefix matches every
                   // active code.
                   lstCoding = dbCon.Codings.Where(w => (w.Coding_Recycle == false || w.Coding_Recycle ==
                       null) && w.Coding_Coding.ToString().StartsWith(FirstCoding)).ToList();
                   // Null comes back only after an exception; no match gives an empty list.
                   return lstCoding;
               }
           }
           catch (Exception Ex)
           {
               ClassExceptions.exeption(Ex, "");
           }
           return null;
           
       }

       /// <summary>
       /// True when any active opening entry with Refer 20 exists. A failure is logged and reported
       /// as false.
       /// </summary>
       public bool GeSaveDocument()
       {
           bool vv = false;
           try
           {
               using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   // Any runs as a single existence query, so no rows are loaded.
                   vv = dbCon.DefinitionBeginingDocuments.Any(w => w.DefinitionBeginingDocument_Refer == 20 && (w.DefinitionBeginingDocument_Recycle == false || w.DefinitionBeginingDocument_Recycle == null));
               }
           }
           catch (Exception Ex)
           {
               // A logged failure leaves vv at false, so the result reads as if no entry existed.
               ClassExceptions.exeption(Ex, "");
           }
           return vv;
       }

       /// <summary>
       /// Tells whether a category still needs its first opening entries. Customers (1) and
       /// products (2) need none to exist. Banks (3) and cashes (4) need exactly one to exist.
       /// Cheque categories 5, 6 and 7 use Refer 20, 21 and 23, and also need the Checks table to
       /// be empty. Any other value, or a failure, gives false.
       /// </summary>
       public bool CheckNewAsan6(int referAsan6)
       {
           bool vvt = false;
           try
           {
               using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext) 
               {
                   // Only one branch runs for a given number, and any unlisted number leaves vvt
                   // false.
                   if (referAsan6 == 1)
                   {
                       // Every row is loaded just to count it, and recycled rows are counted too.
                       List<Customer> lstCustomer = dbCon.Customers.ToList();
                       if(lstCustomer.Count == 0){
                           vvt = true;
                          }
                   }
                   else if (referAsan6 == 2)
                   {
                       // Recycled products count as existing, so a single recycled product makes
                       // the result false.
                       List<Product> lstProduct = dbCon.Products.ToList();
                       if (lstProduct.Count == 0)
                       {
                           vvt = true;
                       }
                   }
                   else if (referAsan6 == 3)
                   {
                       // Recycled banks are counted too, so a second bank that was recycled still
                       // makes this false.
                       List<Bank> lstBank = dbCon.Banks.ToList();
                       if (lstBank.Count == 1)
                       {
                           vvt = true;
                       }
                   }
                   else if (referAsan6 == 4)
                   {
                       List<Cash> lstCash = dbCon.Cashes.ToList();
                       if (lstCash.Count == 1)
                       {
                           vvt = true;
                       }
                   }
                   else if (referAsan6 == 5)
                   {
                       // Recycled cheque entries are counted as well, so any Refer 20 entry ever
                       // stored makes this false.
                       List<ChequeBeginingDocument> lstCheque = dbCon.ChequeBeginingDocuments.Where(w => w.ChequeBeginingDocument_Refer == 20).ToList();
                       // The whole Checks table is loaded only to count it, and recycled checks
                       // count too.
                       List<Check> lstcheck = dbCon.Checks.ToList();
                       if (lstCheque.Count == 0 && lstcheck.Count == 0)
                       {
                           vvt = true;
                       }
                   }
                   else if (referAsan6 == 6)
                   {
                       List<ChequeBeginingDocument> lstCheque = dbCon.ChequeBeginingDocuments.Where(w => w.ChequeBeginingDocument_Refer == 21).ToList();
                       List<Check> lstcheck = dbCon.Checks.ToList();
                       if (lstCheque.Count == 0 && lstcheck.Count == 0)
                       {
                           vvt = true;
                       }
                   }
                   else if (referAsan6 == 7)
                   {
                       List<ChequeBeginingDocument> lstCheque = dbCon.ChequeBeginingDocuments.Where(w => w.ChequeBeginingDocument_Refer == 23).ToList();
                       List<Check> lstcheck = dbCon.Checks.ToList();
                       if (lstCheque.Count == 0 && lstcheck.Count == 0)
                       {
                           vvt = true;
                       }
                   }

               }
           }
           catch (Exception Ex)
           {
               ClassExceptions.exeption(Ex, "");
           }
           // False after an exception as well, so a caller cannot tell a failure from a category
           // that already has entries.
           return vvt;
       }

       /// <summary>
       /// Checks the codes one at a time, with one query each, and returns the first code that
       /// already belongs to an active customer. An empty list, no match or a failure returns 0.
       /// </summary>
       public long GetIsNewCustomer(List<SharedDLL.fld_ControlClass.fld_Begining.csAsanGroupReadLoad.Person_Level_0> lstcustomer)
       {
           bool sa = false;
           try
           {
               using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   // Codes are tried in list order, so the result is the first code in the list
                   // that is already in use, not every one of them.
                   foreach (SharedDLL.fld_ControlClass.fld_Begining.csAsanGroupReadLoad.Person_Level_0 item in lstcustomer)
                   {
                       // One existence query per code, and the loop stops at the first match.
                       sa = dbCon.Customers.Any(w => w.Customer_CustomerCode == item.Code && (w.Customer_Recycle == false || w.Customer_Recycle == null));
                       if (sa == true)
                       {
                           return item.Code;
                       }
                   }
               }
           }
           catch (Exception Ex)
           {
               ClassExceptions.exeption(Ex, "");
           }
           // 0 also comes back after an exception or for a null list, and a matching code of 0
           // would look the same as no match.
           return 0;
       }
    }
}
