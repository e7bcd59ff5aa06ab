/*
 * Works out the next number for several kinds of numbered records and maintains related data:
 * factor soft-deletion with its stock, serial, receipt and accounting-document side effects,
 * product serials with optional guarantees, stock counts, code config rows and cash entries with
 * their coding rows. Most methods only stage changes on the shared context
 * ClassDataBaseGartevel7.gartevel_dbGartevel7 and never call SubmitChanges, so the caller must
 * submit afterwards. SaveCash and DeleteCash instead open their own context and submit it
 * themselves. Every method catches its exceptions and hands them to ClassExceptions.exeption, so
 * failures show up only as default or partial return values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Windows;
using AccountingDataContext;
using DataBase.Document;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.classes;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace DataBase
{
    public partial class ClassEditionTables
    {
        /// <summary>
        /// Returns the highest live number plus one, reading a different table per ReferFactor:
        /// PishFactors for 33 and 46, CurrencyOrders for 51, and Factors for any other value,
        /// optionally limited to a factor group's range.
        /// </summary>
        public decimal GetFactorNumber(int ReferFactor, int FactorGroupID)
        {
            // Starts at 1, which is what the caller gets on an error or when FactorGroupID names a
            // group that does not exist.
            decimal FactorNo = 1;
            try
            {
               
                // A row counts as live when its Recycle flag is false or null. Recycled rows are
                // left out of the maximum, so if the highest-numbered row was recycled, its number
                // is handed out again.
                if (ReferFactor == 33 || ReferFactor == 46)
                {
                    // The "?? 0" turns an empty match into 0, so the first record of a kind gets
                    // number 1.
                    decimal Number1 =
                        ClassDataBaseGartevel7.gartevel_dbGartevel7.PishFactors.Where(
                            w => (w.PishFactor_Recycle == false || w.PishFactor_Recycle == null) && w.PishFactor_ReferID == ReferFactor)
                            .Max(s => s.PishFactor_FactorNum) ?? 0;
                    FactorNo = Number1 + 1;
                }
                else if (ReferFactor == 51)
                {
                    // For 51 the sequence is taken from CurrencyOrder_FishID rather than from a
                    // factor-number column.
                    decimal Number1 =
                        ClassDataBaseGartevel7.gartevel_dbGartevel7.CurrencyOrders.Where(
                            w => (w.CurrencyOrder_Recycle == false || w.CurrencyOrder_Recycle == null) && w.CurrencyOrder_ReferID == ReferFactor)
                            .Max(m => m.CurrencyOrder_FishID) ?? 0;
                    FactorNo = Number1 + 1;
                }
                else
                {
                    
                    // A group ID of 0 means no group, and numbering runs over all live factors
                    // with this ReferFactor.
                    if (FactorGroupID == 0)
                    {
                        decimal Number =
                            ClassDataBaseGartevel7.gartevel_dbGartevel7.Factors.Where(
                                w =>
                                    (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_ReferID == ReferFactor)
                                .Max(s => s.Factor_FactorNum) ?? 0;
                        FactorNo = Number + 1;
                        // Option 421 is read on every call. When it is set and ReferFactor is 2,
                        // the result is the larger of the next factor number and the next refer-33
                        // PishFactor number. For example, a factor maximum of 120 and a PishFactor
                        // maximum of 150 give 151.
                        bool ChechFishPish = new ClassUserOptions().CheckOption_BooleanValue(421);
                        if (ChechFishPish && ReferFactor == 2)
                        {
                            decimal Pish = ClassDataBaseGartevel7.gartevel_dbGartevel7.PishFactors.Where(w => (w.PishFactor_Recycle == false || w.PishFactor_Recycle == null) && w.PishFactor_ReferID == 33).Max(s => s.PishFactor_FactorNum) ?? 0;
                            Pish = Pish + 1;
                            if (Pish > FactorNo)
                            {
                                FactorNo = Pish;
                            }
                        }
                    }
                  
                    else
                    {
                        // If no group has this ID, FactorNo stays 1.
                        var facGroup = ClassDataBaseGartevel7.gartevel_dbGartevel7.FactorGroups.Where(w => w.FactorGroup_ID == FactorGroupID).FirstOrDefault();
                        if (facGroup != null)
                        {
                            // Both range bounds are inclusive, so a factor numbered exactly at the
                            // start or end number counts.
                            decimal Number =
                                ClassDataBaseGartevel7.gartevel_dbGartevel7.Factors.Where(
                                    w => (w.Factor_Recycle == false || w.Factor_Recycle == null)
                                    && w.Factor_ReferID == ReferFactor
                                    && w.Factor_FactorNum >= facGroup.FactorGroup_StartNumber
                                    && w.Factor_FactorNum <= facGroup.FactorGroup_EndNumber)
                                    .Max(s => s.Factor_FactorNum) ?? 0;
                            // Once the range is full, numbering continues after the highest
                            // number from the start onward.
                            if (Number >= facGroup.FactorGroup_EndNumber)
                            {
                                // For example, with a range of 1000 to 1999 whose highest number
                                // is 1999, and a live factor numbered 2005, this gives 2005, so
                                // the result becomes 2006.
                                Number =
                                    ClassDataBaseGartevel7.gartevel_dbGartevel7.Factors.Where(
                                        w => (w.Factor_Recycle == false || w.Factor_Recycle == null)
                                        && w.Factor_ReferID == ReferFactor
                                        && w.Factor_FactorNum >= facGroup.FactorGroup_StartNumber)
                                        .Max(s => s.Factor_FactorNum) ?? 0;
                            }
                            // 0 here means no live factor sits at or above the start number, so
                            // numbering begins at the group's start number. A null start number
                            // throws at .Value, which is caught, and the method then returns 1.
                            if (Number == 0)
                            {
                                FactorNo = facGroup.FactorGroup_StartNumber.Value;
                            }
                            else
                            {
                                // Continues from the highest live number inside the group's range.
                                // For example, with a range of 1000 to 1999 and a highest number
                                // of 1042, the result is 1043.
                                FactorNo = Number + 1;
                            }
                        }
                        }
                }

            }

            catch (Exception ex)
            {
                // The exception is not rethrown, so the caller receives whatever FactorNo held
                // when the failure happened.
                ClassExceptions.exeption(ex);
            }
            return FactorNo;
        }


        /// <summary>
        /// Repoints live Havale rows from the previous factor ID to the new factor, and points
        /// their detail rows from each edited factor detail to its replacement. The IDs are copied
        /// as newfactor and its detail rows hold them at the moment of the call. Changes are only
        /// staged on the shared context.
        /// </summary>
        private void UpdateFactorIDInHavale(int idFactorPrev, Factor newfactor)
        {
            try
            {
              
                var Havales = ClassDataBaseGartevel7.gartevel_dbGartevel7.Havales.Where(
                          w => w.Havale_FactorID == idFactorPrev && (w.Havale_Recycle == false || w.Havale_Recycle == null)).ToList();
                if (Havales.Count > 0)
                {
                    foreach (var h in Havales)
                    {
                        h.Havale_FactorID = newfactor.Factor_ID;
                    }
                }
                foreach (var row in newfactor.FactorDetails)
                {
                    // A null or 0 EditID means this detail row replaces no earlier row, so it has
                    // no detail links to move.
                    if ((row.FactorDetail_EditID != null) && (row.FactorDetail_EditID != 0))
                    {
                        // A detail is moved only while its parent Havale is live; details under
                        // recycled Havales keep the old detail ID.
                        var HavaleDetails = ClassDataBaseGartevel7.gartevel_dbGartevel7.HavaleDetails.Where(
                     w => w.HavaleDetail_FactorDetailID == row.FactorDetail_EditID && (w.Havale.Havale_Recycle == false || w.Havale.Havale_Recycle == null)).ToList();
                        if (HavaleDetails.Count > 0)
                        {
                            foreach (var h in HavaleDetails)
                            {
                                h.HavaleDetail_FactorDetailID = row.FactorDetail_ID;
                            }
                        }
                    }
                  
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        

        /// <summary>
        /// Soft-deletes a factor, then undoes its effects: stock counts from lstStore, receipts
        /// only when isDelete is true, its accounting document and its serials. Nothing is
        /// submitted here, and the returned result is never changed from 0.
        /// </summary>
        public decimal DeleteFactor(Factor FactorPrev, List<csStoreProduct> lstStore = null, bool isDelete = false)
        {
            decimal result = 0;
            try
            {
              
                // The factor row is kept and flagged as recycled, with the user and time stamped
                // for the record.
                FactorPrev.Factor_Recycle = true;
                FactorPrev.Factor_RecycleUSID = ClassDataBaseGartevel7.USID;
                FactorPrev.Factor_RecycleDateSet = DateTime.Now;
               
                    if (lstStore != null)
                    {
                        foreach (var row in lstStore)
                        {
                            // The direction comes from each entry's Exit flag, so the caller must
                            // pass the flags that reverse the original movement. For example, Exit
                            // true lowers the stock count.
                            UpdateStoreProduct(row.Exit, row.ProductID, row.storeID1, row.Count, ClassDataBaseGartevel7.USID, DateTime.Now);
                        }
                    }
                    if (isDelete)
                    {
                        DeleteFactorRecive(FactorPrev.Factor_ID, 0);
                    }
                    DocumentEngine DocE = new DocumentEngine();
                    // A factor with no accounting document passes 0 to DeleteDocument.
                    DocE.DeleteDocument(FactorPrev.Factor_AccountDocID ?? 0);

                    // Serials are matched through their detail row's factor ID, so the serials of
                    // every detail row of this factor are recycled.
                    DeleteProductSerial(FactorPrev.Factor_ID);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return result;
        }
        /// <summary>
        /// Stages one ProductSerial per entry in lstSerial for a single factor row. For ReferID 2,
        /// if the product has a guarantee duration above 0, a yes/no prompt shows the product name
        /// and the number of months, and answering yes also stages a guarantee per serial.
        /// </summary>
        public void SaveProductSerial(List<csProductSerial> lstSerial, int ReferID, DateTime factorDate, FactorDetail FactorRow)
        {
            try
            {
                // The product is loaded only for ReferID 2, so no other refer ID can trigger the
                // prompt or a guarantee.
                Product prGaranty = ReferID == 2 ? ClassDataBaseGartevel7.gartevel_dbGartevel7.Products.Where(w => w.Product_ID == FactorRow.FactorDetail_ProductID).FirstOrDefault() : null;
                bool flagGuaranty = false;
                if (prGaranty != null && prGaranty.Product_GuaranteeDuration != null && prGaranty.Product_GuaranteeDuration > 0 &&
                    csGartevelMessageBox.Show(prGaranty.Product_Name + " شامل " + prGaranty.Product_GuaranteeDuration + " ماه گارانتی است آیا میخواهید گارانتی نیز ثبت شود؟ ",
                    "توجه", MessageBoxButton.YesNo,
                                MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    flagGuaranty = true;
                }
                // The expiry date is the factor date plus the guarantee months when a guarantee is
                // chosen, otherwise the factor date itself. For example, 12 months from the 10th
                // of a month gives the 10th of the same month a year later. AddMonths clamps to
                // the last day of a shorter month.
                var SerialNumbers = lstSerial.Select(s => new ProductSerial
                {
                    FactorDetail = FactorRow,
                    ProductSerial_ID = s.SerialID,
                    ProductSerial_ReferID = ReferID,
                    ProductSerial_Serial = s.Serial,
                    ProductSerial_ExpireDate = flagGuaranty ? factorDate.AddMonths(prGaranty.Product_GuaranteeDuration.Value) : factorDate,
                    ProductSerial_Recycle = false,
                    ProductSerial_ProductID = s.ProductID,
                    ProductSerial_DateSet = DateTime.Now
                }).ToList();
                ClassDataBaseGartevel7.gartevel_dbGartevel7.ProductSerials.InsertAllOnSubmit(SerialNumbers);
                if (flagGuaranty)
                {
                    // Each guarantee is linked to its serial through the navigation property
                    // rather than an ID, starts on the factor date, has price 0 and leaves
                    // Guaranty_FactorDetailID unset.
                    var Guaranties = SerialNumbers.Select(g => new Guaranty() { Guaranty_DateSet = DateTime.Now, Guaranty_StartDate = factorDate, Guaranty_Description = "گارانتی هنگام خرید کالا", Guaranty_Mounth = prGaranty.Product_GuaranteeDuration.Value, Guaranty_Price = 0, ProductSerial = g, Guaranty_USID = ClassDataBaseGartevel7.USID }).ToList();
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.Guaranties.InsertAllOnSubmit(Guaranties);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Flags every serial of the factor's detail rows as recycled, already recycled ones
        /// included, which get a new stamp. For each serial, it also recycles at most one live
        /// guarantee that has no FactorDetailID, the kind that SaveProductSerial creates.
        /// </summary>
        public void DeleteProductSerial(int FactorID)
        {
            try
            {
                var Serial = ClassDataBaseGartevel7.gartevel_dbGartevel7.ProductSerials.Where(w => w.FactorDetail.FactorDetail_FactorID == FactorID).ToList();
                foreach (var row in Serial)
                {
                    row.ProductSerial_Recycle = true;
                    row.ProductSerial_RecycleDateSet = DateTime.Now;
                    row.ProductSerial_RecycleUSID = ClassDataBaseGartevel7.USID;
                    if (row.Guaranties != null && row.Guaranties.Any())
                    {
                        // Only the first matching guarantee is recycled; any others on the same
                        // serial stay live.
                        Guaranty gr = row.Guaranties.Where(w => w.Guaranty_FactorDetailID == null && (w.Guaranty_Recycle == false || w.Guaranty_Recycle == null)).FirstOrDefault();
                        if (gr != null)
                        {
                            gr.Guaranty_Recycle = true;
                            gr.Guaranty_RecycleDate = DateTime.Now;
                            gr.Guaranty_RecycleUSID = ClassDataBaseGartevel7.USID;
                        }
                    }
                }
              
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Adjusts the stock count for one product in one store: Sale subtracts Count and otherwise
        /// adds it. For example, a count of 10 with a sale of 3 becomes 7. With no existing row, a
        /// new row is staged starting at -3. A null Count makes the new count null through nullable
        /// arithmetic.
        /// </summary>
        public void UpdateStoreProduct(bool Sale, int? ProductID, int? StoreID, decimal? Count, int? USID, DateTime? Dateset)
        {
            try
            {
                var storeProduct = ClassDataBaseGartevel7.gartevel_dbGartevel7.StoreProducts.Where(w => w.StoreProduct_ProductID == ProductID && w.StoreProduct_StorageID == StoreID).FirstOrDefault();
                if (storeProduct == null)
                {
                    storeProduct = new StoreProduct()
                    {
                        StoreProduct_ProductID = ProductID,
                        StoreProduct_StorageID = StoreID,
                        StoreProduct_Count = (Sale ? -Count : Count),
                        StoreProduct_USID = USID,
                        StoreProduct_DateSet = Dateset
                    };
                    ClassDataBaseGartevel7.gartevel_dbGartevel7.StoreProducts.InsertOnSubmit(storeProduct);
                }
                else
                {
                    // The user and date are overwritten on every adjustment, so they reflect the
                    // latest change only.
                    storeProduct.StoreProduct_Count = Sale ? storeProduct.StoreProduct_Count - Count : storeProduct.StoreProduct_Count + Count;
                    storeProduct.StoreProduct_USID = USID;
                    storeProduct.StoreProduct_DateSet = Dateset;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Overwrites the coding and customer of the code config row with this ID, staging the
        /// change only. If no row exists, the null dereference is caught and nothing changes.
        /// </summary>
        public void UpdateCodeConfig(int ID, long? Codeing, int? CustomerID)
        {
            try
            {
                var CodeConfig = ClassDataBaseGartevel7.gartevel_dbGartevel7.CodeConfigs.Where(w => w.CodeConfig_ID == ID).FirstOrDefault();
                CodeConfig.CodeConfig_Coding = Codeing;
                CodeConfig.CodeConfig_CustomerID = CustomerID;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


        /// <summary>
        /// Inserts a cash entry when _cashId is null and edits it otherwise, in both cases writing
        /// a fresh coding row for it. Returns -1 for a duplicate name, a failed coding save or an
        /// error, and the cash ID on success.
        /// </summary>
        public int SaveCash(Cash _Cash, int? _cashId, long? Parent, DateTime? _DateTime, int _Type,
          int _Coding_ID)
        {
            var result = -1;
            try
            {
                using (var db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {

                    // All live cash rows are loaded into memory. When editing, the row being
                    // edited is excluded so its own name does not count as a duplicate.
                    var lstcash = db.Cashes.Where(a => a.Cash_Recycle == false || a.Cash_Recycle == null).ToList();

                    if (_cashId != null)
                    {
                        lstcash = lstcash.Where(a => a.Cash_ID != _cashId).ToList();
                    }

                    foreach (Cash cash in lstcash)
                    {
                        // Names are compared with ordinal, case-sensitive string equality, so
                        // names differing only in case are accepted.
                        if (cash.Cash_Name == _Cash.Cash_Name)
                        {
                            return -1;
                        }
                    }

                    if (_cashId == null)
                    {
                        db.Cashes.InsertOnSubmit(_Cash);
                        int low3 = 1;
                        // The group comes from the first digit of Parent: 1 to 5 gives 1, 6 to 8
                        // gives 2, 9 gives 3, and anything else keeps 1. For example, parent 6101
                        // gives group 2. A null Parent yields an empty string, so Substring throws
                        // and the method returns -1.
                        if (((Parent.ToString().Substring(0, 1) == "1") || (Parent.ToString().Substring(0, 1) == "2") || (Parent.ToString().Substring(0, 1) == "3") || (Parent.ToString().Substring(0, 1) == "4")) || Parent.ToString().Substring(0, 1) == "5")
                        {
                            low3 = 1;
                        }
                        else if ((Parent.ToString().Substring(0, 1) == "6") || (Parent.ToString().Substring(0, 1) == "7") || Parent.ToString().Substring(0, 1) == "8")
                        {
                            low3 = 2;
                        }
                        else if (Parent.ToString().Substring(0, 1) == "9")
                        {
                            low3 = 3;
                        }

                        Coding coding = new Coding()
                        {
                            Coding_USID = ClassDataBaseGartevel7.USID,
                            Coding_Company_ID = 1,
                            Coding_Title = _Cash.Cash_Name,
                            Coding_Coding = _Cash.Cash_Coding,
                            Coding_Parent = Parent,
                            Coding_DateSet = _DateTime,
                            Coding_Recycle = false,
                            Coding_Type = _Type,
                            Coding_Remained = 0,
                            Coding_GroupId = low3,

                        };
                        // The parent-derived fields are filled in before SaveCodingBase, which
                        // receives the completed coding row.
                        new InsertEditDeleteCoding().SetParentMahiAtAndGroup(db, coding, coding.Coding_Parent.Value);
                        if (new InsertEditDeleteCoding().SaveCodingBase(db, coding))
                        {
                            // One SubmitChanges commits the staged cash insert together with the
                            // coding. If SaveCodingBase returns false, nothing is submitted and
                            // the result stays -1.
                            db.SubmitChanges();
                            result = _Cash.Cash_ID;
                        }
                    }
                    else
                    {
                        // Only the name, currency unit and default flag are copied onto the stored
                        // cash row. The new coding row below takes its code from
                        // _Cash.Cash_Coding.
                        var cash = db.Cashes.Where(w => w.Cash_ID == _cashId).FirstOrDefault();
                        cash.Cash_Name = _Cash.Cash_Name;
                        cash.Cash_CurrencyUnit_ID = _Cash.Cash_CurrencyUnit_ID;
                        cash.Cash_IsDefault = _Cash.Cash_IsDefault;
                        // The old coding row is removed before the replacement is built, and both
                        // changes go through the same SubmitChanges below.
                        new InsertEditDeleteCoding().DeleteCoding(db, _Coding_ID);
                        int low3 = 1;
                        if (((Parent.ToString().Substring(0, 1) == "1") || (Parent.ToString().Substring(0, 1) == "2") || (Parent.ToString().Substring(0, 1) == "3") || (Parent.ToString().Substring(0, 1) == "4")) || Parent.ToString().Substring(0, 1) == "5")
                        {
                            low3 = 1;
                        }
                        else if ((Parent.ToString().Substring(0, 1) == "6") || (Parent.ToString().Substring(0, 1) == "7") || Parent.ToString().Substring(0, 1) == "8")
                        {
                            low3 = 2;
                        }
                        else if (Parent.ToString().Substring(0, 1) == "9")
                        {
                            low3 = 3;
                        }

                        Coding coding = new Coding()
                        {
                            Coding_USID = ClassDataBaseGartevel7.USID,
                            Coding_Company_ID = 1,
                            Coding_Title = _Cash.Cash_Name,
                            Coding_Coding = _Cash.Cash_Coding,
                            Coding_Parent = Parent,
                            Coding_DateSet = _DateTime,
                            Coding_Recycle = false,
                            Coding_Type = _Type,
                            Coding_Remained = 0,
                            Coding_GroupId = low3,

                        };
                        new InsertEditDeleteCoding().SetParentMahiAtAndGroup(db, coding, coding.Coding_Parent.Value);
                        if (new InsertEditDeleteCoding().SaveCodingBase(db, coding))
                        {
                            db.SubmitChanges();
                            result = _Cash.Cash_ID;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ClassExceptions.exeption(e);
            }
            return result;
        }

        /// <summary>
        /// Returns 0 when live accounting document lines still use this cash's coding, the cash ID
        /// when the coding and cash are deleted, and -1 otherwise. All work runs inside a
        /// TransactionScope that completes only when DeleteCoding reports success.
        /// </summary>
        public int DeleteCash(long? _cashCoding, int _coding_ID)
        {
            var result = -1;
            try
            {
                using (var db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    bool isDelete = false;
                    using (TransactionScope transactionScope = new TransactionScope())
                    {
                    // Lines under recycled accounting documents do not block deletion.
                    if (!db.AccountingDocDetails.Where(c => c.AccountingDocDetail_Coding == _cashCoding && (c.AccountingDocument.AccountingDocument_Recycle == false || c.AccountingDocument.AccountingDocument_Recycle == null)).Any())
                    {
                      isDelete= new InsertEditDeleteCoding().DeleteCoding(db, _coding_ID);
                        // The cash row is found by its coding among live rows. If none exists, the
                        // null dereference throws and the scope is disposed without completing.
                        var cash = db.Cashes.Where(c => c.Cash_Coding == _cashCoding && (c.Cash_Recycle == false || c.Cash_Recycle == null)).FirstOrDefault();
                        cash.Cash_Recycle = true;
                        // SubmitChanges runs even when DeleteCoding returned false. In that case
                        // the scope is never completed, so the submitted changes roll back.
                        db.SubmitChanges();
                        result = isDelete ? cash.Cash_ID : -1;
                    }
                    else
                    {
                        result = 0;
                    }
                    if (isDelete)
                    {transactionScope.Complete();
                    }
                    }
                     
                }
            }
            catch (Exception e)
            {
                // The exception is reported together with the code "CDB1010", and the method
                // returns whatever result held at that point.
                ClassExceptions.exeption(e, "CDB1010");
            }
            return result;
        }
    }
}
