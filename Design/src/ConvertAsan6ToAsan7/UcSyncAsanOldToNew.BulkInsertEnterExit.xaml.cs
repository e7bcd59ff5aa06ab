/*
 * Moves records from the older database into the newer one. The bulk-insert helpers stream typed
 * collections into named SQL tables through SqlBulkCopy, and two public routines call them in a
 * fixed order for receive/payment and cheque conversions. The enter/exit conversion groups the old
 * journal rows in lstRozname by factor number, operation code, date and person, and matches each
 * group to a customer. Each group gets a sequential factor ID that continues from the largest
 * existing one, and its detail rows get store and product lookups. Factor headers are then
 * bulk-inserted before their details, and the relocation step runs last.
 */
using ConvertAsan6;
using DataBase;
using DataBase.Class;
using DevExpress.Xpf.Charts;
using Design;
using SharedDLL;
using SharedDLL.fld_Control;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Design.ConvertAsan6ToAsan7
{
    /// <summary>
    /// Interaction logic for UcSyncAsanOldToNew.xaml
    /// </summary>
    public partial class UcSyncAsanOldToNew : UserControl, IUcSyncAsanOldToNew
    {
        #region BulkInsert
        /// <summary>
        /// Builds its own bulk copy from the static connection string. Each mapping pairs a
        /// property name exposed by ObjectDataReader with the destination column of the same name.
        /// Once any mapping is added, SqlBulkCopy writes only mapped columns, so a table column
        /// left out here gets its database default or null.
        /// </summary>
        private static void InsertBulkRecvivePayment(IEnumerable<RecivePayment> _Recpay, SqlConnection connection)
        {
            var bulkCopy = new SqlBulkCopy(ClassDataBaseAsan7.ConnectionString);
            bulkCopy.DestinationTableName = "RecivePayment";

            bulkCopy.ColumnMappings.Add("RecivePayment_CustomerID", "RecivePayment_CustomerID");
            bulkCopy.ColumnMappings.Add("RecivePayment_VisitorID", "RecivePayment_VisitorID");
            bulkCopy.ColumnMappings.Add("RecivePayment_USID", "RecivePayment_USID");
            bulkCopy.ColumnMappings.Add("RecivePayment_FishID", "RecivePayment_FishID");
            bulkCopy.ColumnMappings.Add("RecivePayment_AccountDoc_ID", "RecivePayment_AccountDoc_ID");
            bulkCopy.ColumnMappings.Add("RecivePayment_Date", "RecivePayment_Date");
            bulkCopy.ColumnMappings.Add("RecivePayment_ReferID", "RecivePayment_ReferID");
            bulkCopy.ColumnMappings.Add("RecivePayment_DateSet", "RecivePayment_DateSet");
            bulkCopy.ColumnMappings.Add("RecivePayment_Description", "RecivePayment_Description");
            bulkCopy.ColumnMappings.Add("RecivePayment_Recycle", "RecivePayment_Recycle");


            // WriteToServer reads rows from the reader until it is exhausted, in one call. A
            // server error surfaces as an exception to the caller, and no transaction is supplied
            // here.
            using (var ChequeReader = new ObjectDataReader<RecivePayment>(_Recpay))
            {
                bulkCopy.WriteToServer(ChequeReader);
            }
        }

        /// <summary>
        /// Same pattern as the payment header insert. The detail rows carry their header's ID in
        /// RecivePaymentDetail_RecivePaymentID, so the values in the collection must already match
        /// the header rows' IDs.
        /// </summary>
        private static void InsertBulkRecvivePaymentDetail(IEnumerable<RecivePaymentDetail> _Recpaydt, SqlConnection connection)
        {
            var bulkCopy = new SqlBulkCopy(ClassDataBaseAsan7.ConnectionString);
            bulkCopy.DestinationTableName = "RecivePaymentDetail";

            bulkCopy.ColumnMappings.Add("RecivePaymentDetail_RecivePaymentID", "RecivePaymentDetail_RecivePaymentID");
            bulkCopy.ColumnMappings.Add("RecivePaymentDetail_Amount", "RecivePaymentDetail_Amount");
            bulkCopy.ColumnMappings.Add("RecivePaymentDetail_ReferID", "RecivePaymentDetail_ReferID");
            bulkCopy.ColumnMappings.Add("RecivePaymentDetail_CashID", "RecivePaymentDetail_CashID");
            bulkCopy.ColumnMappings.Add("RecivePaymentDetail_Description", "RecivePaymentDetail_Description");
            bulkCopy.ColumnMappings.Add("RecivePaymentDetail_CheckID", "RecivePaymentDetail_CheckID");
            bulkCopy.ColumnMappings.Add("RecivePaymentDetail_BankID", "RecivePaymentDetail_BankID");
            bulkCopy.ColumnMappings.Add("RecivePaymentDetail_BankOperationID", "RecivePaymentDetail_BankOperationID");


            using (var ChequeReader = new ObjectDataReader<RecivePaymentDetail>(_Recpaydt))
            {
                bulkCopy.WriteToServer(ChequeReader);
            }
        }

        private static void InsertBulkCheck(IEnumerable<Check> _checks, SqlConnection connection)
        {
            var bulkCopy = new SqlBulkCopy(ClassDataBaseAsan7.ConnectionString);
            // CHECK is a reserved word in T-SQL, so the table name must be bracketed or the
            // generated insert fails.
            bulkCopy.DestinationTableName = "[Check]";

            bulkCopy.ColumnMappings.Add("Check_AllBankID", "Check_AllBankID");
            bulkCopy.ColumnMappings.Add("Check_ReferID", "Check_ReferID");
            bulkCopy.ColumnMappings.Add("Check_Recycle", "Check_Recycle");
            bulkCopy.ColumnMappings.Add("Check_RowID", "Check_RowID");
            bulkCopy.ColumnMappings.Add("Check_SerialID", "Check_SerialID");
            bulkCopy.ColumnMappings.Add("Check_CustomerID", "Check_CustomerID");
            bulkCopy.ColumnMappings.Add("Check_checking", "Check_checking");
            bulkCopy.ColumnMappings.Add("Check_Amount", "Check_Amount");
            bulkCopy.ColumnMappings.Add("Check_DeliveryDate", "Check_DeliveryDate");
            bulkCopy.ColumnMappings.Add("Check_CalendarDate", "Check_CalendarDate");
            bulkCopy.ColumnMappings.Add("Check_USID", "Check_USID");
            bulkCopy.ColumnMappings.Add("Check_DateSet", "Check_DateSet");



            using (var ChequeReader = new ObjectDataReader<Check>(_checks))
            {
                bulkCopy.WriteToServer(ChequeReader);
            }
        }

        /// <summary>
        /// Writes cheque performance rows with the same mapping-then-stream pattern. Each row
        /// points at its cheque through CheckPerformance_CheckID.
        /// </summary>
        private static void InsertBulkCheckPerformanc(IEnumerable<CheckPerformance> _CheckPerformance, SqlConnection connection)
        {
            var bulkCopy = new SqlBulkCopy(ClassDataBaseAsan7.ConnectionString);
            bulkCopy.DestinationTableName = "CheckPerformance";

            bulkCopy.ColumnMappings.Add("CheckPerformance_CheckID", "CheckPerformance_CheckID");
            bulkCopy.ColumnMappings.Add("CheckPerformance_ReferID", "CheckPerformance_ReferID");
            bulkCopy.ColumnMappings.Add("CheckPerformance_PerformanceDate", "CheckPerformance_PerformanceDate");
            bulkCopy.ColumnMappings.Add("CheckPerformance_DateSet", "CheckPerformance_DateSet");
            bulkCopy.ColumnMappings.Add("CheckPerformance_USID", "CheckPerformance_USID");
            bulkCopy.ColumnMappings.Add("CheckPerformance_Recycle", "CheckPerformance_Recycle");
            bulkCopy.ColumnMappings.Add("CheckPerformance_CustomerID", "CheckPerformance_CustomerID");
            bulkCopy.ColumnMappings.Add("CheckPerformance_BankID", "CheckPerformance_BankID");
            bulkCopy.ColumnMappings.Add("CheckPerformance_AccountingDocID", "CheckPerformance_AccountingDocID");


            using (var ChequeReader = new ObjectDataReader<CheckPerformance>(_CheckPerformance))
            {
                bulkCopy.WriteToServer(ChequeReader);
            }
        }
        #endregion BulkInsert
        /// <summary>
        /// Writes in a fixed order: accounting documents, their rows, receive/payment headers and
        /// details, then bank operations, cheques, cheque performance and bank operation details.
        /// In each header/detail pair here the header table is written first. Every call runs even
        /// if a collection is empty.
        /// </summary>
        public void UpdateOayReciveConvert(IEnumerable<AccountingDocument> lstDocumnetg, IEnumerable<SharedDLL.DocumentEngine.RowDoc> BedBesList,
            IEnumerable<RecivePayment> recp, IEnumerable<RecivePaymentDetail> recpDetail, IEnumerable<Check> lstcheckbulk, IEnumerable<CheckPerformance> lstchkperformancebulk, IEnumerable<BankOperationDetail> lstBankopDetailbulk, IEnumerable<BankOperation> lstBankopbulk, SqlConnection sqlc)
        {
            InsertFactorDocument(lstDocumnetg, sqlc);
            InsertFactorDocumentdetail(BedBesList, sqlc);
            InsertBulkRecvivePayment(recp,sqlc);
            InsertBulkRecvivePaymentDetail(recpDetail, sqlc);


            InsertBulkBankOperation(lstBankopbulk, sqlc);
            InsertBulkCheck(lstcheckbulk, sqlc);
            InsertBulkCheckPerformanc(lstchkperformancebulk, sqlc);
            InsertBulkBankOperationdetail(lstBankopDetailbulk, sqlc);
        }
        /// <summary>
        /// Uses the same sequence as the receive/payment conversion without the payment tables.
        /// ConvertBankOp runs only after all the bulk writes have returned.
        /// </summary>
        public void UpdateChequeConvert(IEnumerable<AccountingDocument> lstDocumnetg, IEnumerable<SharedDLL.DocumentEngine.RowDoc> BedBesList,
         IEnumerable<Check> lstcheckbulk, IEnumerable<CheckPerformance> lstchkperformancebulk, IEnumerable<BankOperationDetail> lstBankopDetailbulk, IEnumerable<BankOperation> lstBankopbulk, SqlConnection sqlc)
        {
            InsertFactorDocument(lstDocumnetg, sqlc);
            InsertFactorDocumentdetail(BedBesList, sqlc);
            InsertBulkBankOperation(lstBankopbulk, sqlc);
            InsertBulkCheck(lstcheckbulk, sqlc);
            InsertBulkCheckPerformanc(lstchkperformancebulk, sqlc);
            InsertBulkBankOperationdetail(lstBankopDetailbulk, sqlc);
            ConvertBankOp();

        }
        #region convert enterexit
        /// <summary>
        /// Converts old enter/exit journal rows into factor headers and factor detail rows, then
        /// hands over to the relocation step. The progress bar is updated before each phase.
        /// </summary>
        private void convertEnterExiteProduct(UcProgressbar pb)
        {
            pb.SetProgress(1, "دریافت انبار ها از آسان 6", false, 1);

            FillAnbarlistasn7();

            #region get accoundocument
            // Count is checked first because Max over an empty table of a non-nullable int throws.
            // For example, if the largest existing Factor_ID is 120, the first converted group
            // gets 121. With no factors the numbering starts at 1.
            int accoundocid = ClassDataBaseAsan7.asan_dbAsan7.Factors.Count();

            if (accoundocid > 0)
            {
                accoundocid = ClassDataBaseAsan7.asan_dbAsan7.Factors.Max(w => w.Factor_ID);
            }

            // Falls back to store ID 1 when the storage table is empty. It is used for rows whose
            // old warehouse has no mapping.
            int defaltstore = ClassDataBaseAsan7.asan_dbAsan7.Storages.FirstOrDefault() != null ? ClassDataBaseAsan7.asan_dbAsan7.Storages.FirstOrDefault().Storage_ID : 1;

            #endregion get accoundocument

            // Rows with the same factor number but a different date or person form separate
            // groups, and each group becomes its own factor. Only operation codes 40 to 43 are
            // kept.
            var groups = from a in lstRozname
                         group a by new
                         {
                             Factor = a.Factor,
                             Atf = a.Atf,
                             ActionDate = a.ActionDate,
                             personId = a.PersonID
                         } into d
                         where d.Key.Atf == 40 || d.Key.Atf == 42 || d.Key.Atf == 41 || d.Key.Atf == 43
                         select new
                         {
                             d.Key,
                             d
                         };
            List<ClassFactorDetail> lstexitDetail = new List<ClassFactorDetail>();

            List<CsFactormainconvert> lstFactorMain = new List<CsFactormainconvert>();
            List<SharedDLL.DocumentEngine.RowDoc> BedBesList = new List<SharedDLL.DocumentEngine.RowDoc>();
            List<AccountingDocument> acc1 = new List<AccountingDocument>();
            #region convert

            pb.SetProgress(1, "دریافت ورود و خروج کالا ها از آسان 6 به آسان 7", false, 1);

            foreach (var itemall in groups)
            {

                var pnn = itemall.d;
                // Takes the first matching customer for the group's person. If no customer has
                // that old coding, the group is skipped before it takes an ID.
                var customer = lstCustomerAsan7.Where(w => w.Customer_OldCoding == pnn.FirstOrDefault().PersonID).FirstOrDefault();
                if (customer == null)
                    continue;
                // This value is the header's AccDocumentId and every detail row's
                // FactorDetail_FactorID, which ties the two lists together before insertion.
                accoundocid++;
                int customerid = customer.Customer_ID;
                long? customercoding = customer.Customer_Coding;

                #region factorDetail
                // Stays 0 when the group has no rows left after the product-code filter. In that
                // case the header is still created with ReferId 0.
                int referdocfactorId = 0;
                // Rows whose product code text starts with "999123" get no detail row. They are
                // still included in the header amount summed below.
                foreach (Asan.Rozname item in pnn.Where(w=>!w.KalaID.ToString().StartsWith("999123")))
                {
                    // Maps the group's operation code to a refer ID: 40→34, 42→35, 41→36, 43→37.
                    // The code is the same for every row in the group, so the result does not
                    // change within the loop.
                    if (itemall.Key.Atf == 40)
                    {
                        referdocfactorId = 34;
                    }
                    else if (itemall.Key.Atf == 42)
                    {
                        referdocfactorId = 35;
                    }
                    else if (itemall.Key.Atf == 41)
                    {
                        referdocfactorId = 36;
                    }
                    else if (itemall.Key.Atf == 43)
                    {
                        referdocfactorId = 37;
                    }


                    ClassFactorDetail _exitdetail = new ClassFactorDetail();
                    // Converts the quantity through its string form. Parsing uses the current
                    // culture, which matches the culture ToString used.
                    _exitdetail.FactorDetail_Count = decimal.Parse(item.Tedad.ToString());
                    _exitdetail.FactorDetail_Fee = 0;
                    _exitdetail.FeeLastUnit = 0;
                    _exitdetail.FactorDetail_ProductCode = item.KalaID;
                    // Uses the first matching warehouse mapping for the old warehouse ID and falls
                    // back to the default store otherwise.
                    if (lstAnbar7.Where(w => w.AnbarAs6 == item.AnbarID).FirstOrDefault() != null)
                    {
                        _exitdetail.FactorDetail_StoreID = lstAnbar7.Where(w => w.AnbarAs6 == item.AnbarID).FirstOrDefault().AnbarAs7;
                    }
                    else
                    {
                        _exitdetail.FactorDetail_StoreID = defaltstore;
                    }

                    // A product code missing from lstProductAsan7 yields ID 0, and the check below
                    // then drops the row. Unknown products are skipped without any message.
                    _exitdetail.FactorDetail_ProductID = lstProductAsan7.Where(w => w.Product_Code == item.KalaID).FirstOrDefault() != null ? lstProductAsan7.Where(w => w.Product_Code == item.KalaID).FirstOrDefault().Product_ID : 0;
                    _exitdetail.FactorDetail_ReferFactoDetailID = referdocfactorId;
                    _exitdetail.FactorDetail_TotalAmount = 0;
                    _exitdetail.FactorDetail_VisitorPercent = 0;
                    _exitdetail.FactorDetail_ClearingDuration = 0;
                    _exitdetail.FactorDetail_FactorID = accoundocid;
                    _exitdetail.FactorDetail_TaxAmount = 0;
                    _exitdetail.FactorDetail_TaxPercent = 0;
                    _exitdetail.FactorDetail_DuesAmount = 0;
                    // These two fields carry the old factor number and product code on the detail
                    // row.
                    _exitdetail.FactorDetail_DiscountAmount2 = itemall.Key.Factor;
                    _exitdetail.FactorDetail_DiscountPercent2 = item.KalaID;

                    // Only rows with a resolved product are kept. For example, a group of three
                    // rows with one unknown code produces two details.
                    if (_exitdetail.FactorDetail_ProductID > 0)
                        lstexitDetail.Add(_exitdetail);

                }
                #endregion factordetail

                #region factor
                // The visitor is the literal ID 1 whenever any visitor exists, and null otherwise.
                // The list's contents are not consulted.
                int? visitorid = null;
                if (lstVisitotAsan7.Count > 0) visitorid= 1;
                // The amount is the sum of Price over all rows of the group. The factor number,
                // date and visitor percent come from its first row. Tax, discount and dues are
                // zero.
                CsFactormainconvert cs = new CsFactormainconvert
                {
                    ActionDate = pnn.FirstOrDefault().ActionDate,
                    amount = decimal.Parse(pnn.Sum(p => p.Price).ToString()),
                    Customer_ID = customerid,
                    Dateset = DateTime.Now,
                    Description = "",
                    discount = 0,
                    dus = 0,
                    FacturNumber = decimal.Parse(pnn.FirstOrDefault().Factor.ToString()),
                    Recycle = false,
                    ReferId = referdocfactorId,
                    tax = 0,
                    AccDocumentId =accoundocid,
                    UserId = ClassDataBaseAsan7.USID,
                    visitorId =visitorid,
                    Companyid = ClassDataBaseAsan7.CompanyID,
                    VisitorPercent = pnn.FirstOrDefault().VisitorPercent
                };
                lstFactorMain.Add(cs);
                #endregion factor
            }
            #endregion convert

            // Only the connection string is set here. The connection object is passed to both
            // inserts, with headers written before details.
            var sqlc= new SqlConnection();
            sqlc.ConnectionString = ClassDataBaseAsan7.ConnectionString;
            pb.SetProgress(1, "ذخیره ورود و خروج کالا ها  ", false, 1);

            InsertBulkFactor(lstFactorMain, sqlc);

            InsertBulkFactorDetail(lstexitDetail, sqlc);

            // Resets the progress text before the relocation step starts.
            txbprogress.Text = "0";
            convertRelocationProduct();
        }

        /// <summary>
        /// Computes the default store the same way as the enter/exit conversion and selects the
        /// journal rows with operation codes 65 or 66.
        /// </summary>
        private void convertRelocationProduct()
        {
            int defaltstore = ClassDataBaseAsan7.asan_dbAsan7.Storages.FirstOrDefault() != null ? ClassDataBaseAsan7.asan_dbAsan7.Storages.FirstOrDefault().Storage_ID : 1;
            var relocations = lstRozname.Where(w => w.Atf == 65 || w.Atf == 66).ToList();
            // This refers to the same List instance as relocations, not to a copy.
            var relocations2 = relocations;
        }
 
        #endregion
    }

}
