/*
 * Supplies report screens with data from the shared accounting data context. Each method calls one
 * or more stored procedures on SharedClassStatic.asan_dbAsan7_Shared, or the repository service
 * for users, and projects the rows into report classes. The methods share no state beyond that
 * static context and SharedClassStatic.USID, which FillFactors reads instead of taking a user id.
 * Every method but GetUser catches exceptions, hands them to ClassExceptions.exeption and returns
 * what it had built so far, so an error shows up as an empty list, zero or a partial total rather
 * than a throw.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_ListClass;
using SharedDLL.fld_ControlClass.fld_TarazClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        #region USER
        /// <summary>
        /// Both parameters are ignored. Every user from the repository is returned, password field
        /// left empty.
        /// </summary>
        public List<csUser> GetUser(int? _USID, int? _VistiotId)
        {
            List<csUser> userList = new List<csUser>();
            // A new RepositoryService is created on each call, and the Select builds fresh csUser
            // objects, so the returned list holds no User instances from the repository.
            List<User> Users = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetUser();
            userList = Users.Select(b => new csUser
            {
                Users_Company_ID = b.Users_Company_ID,
                Users_DateSet = b.Users_DateSet,
                Users_Email = b.Users_Email,
                Users_Family = b.Users_Family,
                Users_Gender = b.Users_Gender,
                Users_GroupID = b.Users_GroupID,
                Users_ID = b.Users_ID,
                Users_Name = b.Users_Name,
                Users_Password = null,
                Users_Tell = b.Users_Tell,
                Users_UserName = b.Users_UserName,
                Users_USID = b.Users_USID,               
            }).ToList();
            return userList; ;
        }

        #endregion

        #region ACCOUNT

        /// <summary>
        /// Returns accounting document lines for one customer within the given date and time
        /// window, capped by _CountTop, in the order the procedure returns them. The second
        /// procedure argument is always passed as null.
        /// </summary>
        public List<RemainedStepOperationDetail> GetCustomerAccountDetailLastTop(int? _USID, int? _CountTop, int? _Customer_ID, DateTime? DateFrom, DateTime? DateTo, TimeSpan? fromTime, TimeSpan? ToTime)
        {
            // Stays empty if the procedure call or the projection throws, because the assignment
            // below only runs after ToList has finished.
            List<RemainedStepOperationDetail> DataToReturn = new List<RemainedStepOperationDetail>();
            try
            {

                List<sp_CustomerAccountLastTopResult> List = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_CustomerAccountLastTop(_USID, null, _Customer_ID, DateFrom, DateTo, fromTime, ToTime, _CountTop).ToList();
                // The Select lambda captures this counter, and ToList enumerates in order, so
                // ++rownum gives the first row 1, the second 2, and so on.
                int rownum = 0;
                DataToReturn = List.Select(c => new RemainedStepOperationDetail
                {

                    CreditAmount = c.AccountingDocDetail_CreditorAmount,
                    Date = c.AccountingDocument_DateDoc,
                    DebturAmount = c.AccountingDocDetail_DebtorAmount,
                    Description = c.AccountingDocDetail_Description,
                    IDCODE = c.AccountingDocument_IDCode,
                    Row = ++rownum,
                    ReferID = c.AccountingDocument_ReferID,
                    NumberID = c.AccountingDocument_Number,
                    BillNumberID = c.AccountingDocument_BillNumber,
                    AccountingID = c.AccountingDocument_ID

                }).ToList();

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
            return DataToReturn;
        }
        #endregion

        #region SAVAGE

        /// <summary>
        /// Returns a money total for product quantities still held as of _dateTo. Lines with refer
        /// codes 31 and 32 are first netted against earlier lines with codes 1 and 2. Each
        /// product's net quantity is then valued at the fees of its newest lines. Positive
        /// quantities add to the total and negative ones subtract from it.
        /// </summary>
        public decimal FillFactors(DateTime? _dateTo)
        {
            decimal SummPrice = 0;
            try
            {


                // Selects lines using the static SharedClassStatic.USID rather than a parameter.
                List<sp_FactorsListMojodiResult> factorLists = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_FactorsListMojodi(SharedDLL.SharedClassStatic.USID, _dateTo).ToList();
                List<ClassMojodiFactor> Saving = new List<ClassMojodiFactor>();
                List<ClassMojodiFactor> SavingSabt = new List<ClassMojodiFactor>();

                List<ClassMojodiFactor> outFactore = new List<ClassMojodiFactor>();
                List<ClassMojodiFactor> outFactoreSabt = new List<ClassMojodiFactor>();
                List<ClassMojodiFactor> outFactoreResult = new List<ClassMojodiFactor>();
                List<ClassMojodiFactor> SavingResult = new List<ClassMojodiFactor>();
                // Each .Value below throws InvalidOperationException on a null column. Control
                // then goes to the catch, and the method returns 0 because nothing has been added
                // to SummPrice yet.
                Saving = factorLists.Where(w => w.Factor_ReferID == 1).Select(f => new ClassMojodiFactor
                {
                    CountProduct = f.FactorDetail_Count.Value,
                    CustomerID = f.Factor_CustomerID.Value,
                    FactorDate = f.Factor_FactorDate.Value,
                    FactorDetailID = f.FactorDetail_ID,
                    FactorID = f.Factor_ID,
                    FactorRefer = f.Factor_ReferID.Value,
                    FeeProduct = f.FactorDetail_FeeAmount.Value,
                    ProductID = f.FactorDetail_ProductID.Value,

                }).ToList();
                SavingSabt = factorLists.Where(w => w.Factor_ReferID == 31).Select(f => new ClassMojodiFactor
                {
                    CountProduct = f.FactorDetail_Count.Value,
                    CustomerID = f.Factor_CustomerID.Value,
                    FactorDate = f.Factor_FactorDate.Value,
                    FactorDetailID = f.FactorDetail_ID,
                    FactorID = f.Factor_ID,
                    FactorRefer = f.Factor_ReferID.Value,
                    FeeProduct = f.FactorDetail_FeeAmount.Value,
                    ProductID = f.FactorDetail_ProductID.Value,
                }).ToList();

                outFactore = factorLists.Where(w => w.Factor_ReferID == 2).Select(f => new ClassMojodiFactor
                {
                    CountProduct = f.FactorDetail_Count.Value,
                    CustomerID = f.Factor_CustomerID.Value,
                    FactorDate = f.Factor_FactorDate.Value,
                    FactorDetailID = f.FactorDetail_ID,
                    FactorID = f.Factor_ID,
                    FactorRefer = f.Factor_ReferID.Value,
                    FeeProduct = f.FactorDetail_FeeAmount.Value,
                    ProductID = f.FactorDetail_ProductID.Value,

                }).ToList();
                outFactoreSabt = factorLists.Where(w => w.Factor_ReferID == 32).Select(f => new ClassMojodiFactor
                {
                    CountProduct = f.FactorDetail_Count.Value,
                    CustomerID = f.Factor_CustomerID.Value,
                    FactorDate = f.Factor_FactorDate.Value,
                    FactorDetailID = f.FactorDetail_ID,
                    FactorID = f.Factor_ID,
                    FactorRefer = f.Factor_ReferID.Value,
                    FeeProduct = f.FactorDetail_FeeAmount.Value,
                    ProductID = f.FactorDetail_ProductID.Value,

                }).ToList();
                // Each code-31 line is offset against code-1 lines with the same product, customer
                // and fee that are dated strictly earlier. The entries in sabtList are the same
                // objects held in Saving, so reducing or removing them changes Saving too.
                foreach (var item in SavingSabt)
                {

                    List<int> ff = new List<int>();
                    List<ClassMojodiFactor> sabtList = Saving.Where(w => w.ProductID == item.ProductID && w.CustomerID == item.CustomerID
                       && w.FactorDate < item.FactorDate && w.FeeProduct == item.FeeProduct).ToList();


                    if (sabtList.Count > 0)
                    {

                        // Example: an item of 10 against matches of 3 and 4 (sum 7) sends 3 to
                        // outFactoreResult and removes both matches from Saving.
                        if (item.CountProduct > sabtList.Sum(w => w.CountProduct))
                        {
                            outFactoreResult.Add(new ClassMojodiFactor
                            {
                                CountProduct = item.CountProduct - sabtList.Sum(w => w.CountProduct),
                                CustomerID = item.CustomerID,
                                FactorDate = item.FactorDate,
                                FactorDetailID = item.FactorDetailID,
                                FeeProduct = item.FeeProduct,
                                ProductID = item.ProductID,
                                FactorID = item.FactorID
                            });

                            foreach (var w in sabtList)
                            {
                                Saving.Remove(w);
                            }

                        }
                        else
                        {
                            decimal inter = 0;
                            // Matches are consumed in list order until the item's count is
                            // covered. For an item of 5 against matches 3 and 4, the 3 is removed
                            // and the 4 is left at 2. Against matches 2 and 3, both are removed,
                            // because an exact fit never passes the strict > test.
                            foreach (var w in sabtList)
                            {
                                if ((w.CountProduct + inter) > item.CountProduct)
                                {
                                    w.CountProduct = w.CountProduct + inter - item.CountProduct;
                                    break;
                                }
                                inter += w.CountProduct;
                                Saving.Remove(w);

                            }
                        }

                    }
                    else
                    {
                        // With no earlier match, the whole code-31 line counts on the subtracted
                        // side.
                        outFactoreResult.Add(item);
                    }

                }
                // Mirrors the loop above: code-32 lines offset earlier code-2 lines in outFactore,
                // and any excess or unmatched quantity goes to SavingResult, the added side.
                foreach (var item in outFactoreSabt)
                {

                    List<ClassMojodiFactor> sabtList = outFactore.Where(w => w.ProductID == item.ProductID && w.CustomerID == item.CustomerID
                       && w.FactorDate < item.FactorDate && w.FeeProduct == item.FeeProduct).ToList();


                    if (sabtList.Count > 0)
                    {

                        if (item.CountProduct > sabtList.Sum(w => w.CountProduct))
                        {

                            SavingResult.Add(new ClassMojodiFactor
                            {
                                CountProduct = item.CountProduct - sabtList.Sum(w => w.CountProduct),
                                CustomerID = item.CustomerID,
                                FactorDate = item.FactorDate,
                                FactorDetailID = item.FactorDetailID,
                                FeeProduct = item.FeeProduct,
                                ProductID = item.ProductID,
                                FactorID = item.FactorID
                            });

                            foreach (var w in sabtList)
                            {
                                outFactore.Remove(w);
                            }

                        }
                        else
                        {
                            decimal inter = 0;
                            foreach (var w in sabtList)
                            {
                                if ((w.CountProduct + inter) > item.CountProduct)
                                {
                                    w.CountProduct = w.CountProduct + inter - item.CountProduct;
                                    break;
                                }
                                inter += w.CountProduct;
                                outFactore.Remove(w);

                            }
                        }

                    }
                    else
                    {
                        SavingResult.Add(item);
                    }

                }
                // The results are appended only after both loops. Because of this, the code-32
                // loop never matches lines produced by the code-31 loop.
                Saving.AddRange(SavingResult);
                outFactore.AddRange(outFactoreResult);
                // Only products returned by this search are valued. Lines for any other product ID
                // are left out of the total.
                System.Data.Linq.ISingleResult<sp_ProductSearchResult> productLists = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_ProductSearch(1, null, null, null, null);

                foreach (var pr in productLists)
                {
                    // Net quantity is the added-side count minus the subtracted-side count for
                    // this product. A balance of exactly 0 contributes nothing.
                    decimal balance = Saving.Where(w => w.ProductID == pr.Product_ID).Sum(w => w.CountProduct) - outFactore.Where(w => w.ProductID == pr.Product_ID).Sum(w => w.CountProduct);
                    if (balance > 0)
                    {
                        decimal interSum = 0;

                        // Walks added-side lines newest first, charging full lines until one would
                        // reach the balance, then charges only the remainder. For example, balance
                        // 7 with newest lines of 5 at fee 10 and 4 at fee 8 gives 50 + 2×8 = 66.
                        foreach (var item in Saving.Where(w => w.ProductID == pr.Product_ID).OrderByDescending(w => w.FactorDate).ThenByDescending(w => w.FactorNumber).ToList())
                        {
                            if ((item.CountProduct + interSum) >= balance)
                            {
                                // On the first line interSum is 0, where balance - interSum
                                // already equals balance, so both branches give the same
                                // remainder.
                                decimal fff = interSum == 0 ? balance : (balance - interSum);
                                SummPrice += (fff) * item.FeeProduct;

                                break;
                            }
                            else
                            {

                                interSum += item.CountProduct;
                                SummPrice += (item.CountProduct) * item.FeeProduct;
                            }
                        }
                    }
                    else if (balance < 0)
                    {
                        decimal interSum = 0;
                        // Made positive so the same walk can run over subtracted-side lines. Each
                        // charge is negated, so SummPrice goes down.
                        balance = balance * (-1);
                        foreach (var item in outFactore.Where(w => w.ProductID == pr.Product_ID).OrderByDescending(w => w.FactorDate).ThenByDescending(w => w.FactorNumber).ToList())
                        {

                            if ((item.CountProduct + interSum) >= balance)
                            {
                                decimal fff = interSum == 0 ? balance : (balance - interSum);
                                SummPrice += (fff) * item.FeeProduct * (-1);

                                break;
                            }
                            else
                            {

                                interSum += item.CountProduct;
                                SummPrice += (item.CountProduct) * item.FeeProduct * (-1);
                            }

                        }
                    }

                }
            }
            catch (Exception ex)
            {

                // SummPrice keeps whatever was added before the failure, so an exception partway
                // through the product loop returns a partial total.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return SummPrice;
        }


        #endregion


        #region BACKOFFICE

        /// <summary>
        /// Fetches one page of edit-report rows by passing _StartPage and _PageCount to
        /// sp_EditReport, and maps each row to csAllEditDocument.
        /// </summary>
        public List<csAllEditDocument> FillEditReport(int USID, long? _customerCoding, int? _customerId,
                  int? Users, decimal? FromNum, decimal? ToNum, DateTime? DateFrom, DateTime? DateTo, TimeSpan? fromTime, TimeSpan? ToTime, int? _StartPage,
       int? _PageCount, out int RowCountAll)
        {

            List<csAllEditDocument> EditListDocument = new List<csAllEditDocument>();
            // An out parameter must be assigned before every return path, including the one
            // through the catch.
            RowCountAll = 0;
            try
            {

                List<sp_EditReportResult> list = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_EditReport(USID, _customerCoding, _customerId, DateFrom, DateTo, fromTime, ToTime, _StartPage,
             _PageCount).ToList();
                // The row-count procedure receives exactly the same arguments as the page query.
                List<sp_EditReportRowCountResult> listRowCount = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_EditReportRowCount(USID, _customerCoding, _customerId, DateFrom, DateTo, fromTime, ToTime, _StartPage,
             _PageCount).ToList();

                // A null RecycleDate or DateDoc becomes DateTime.Now at mapping time, while a null
                // DateSet makes .Value throw, which yields an empty list. Operation uses the row's
                // DescriptionString only when ReferId is exactly 0. A null ReferId falls to
                // CreateDescription(0) instead. A RowNum outside the Int16 range makes
                // Convert.ToInt16 throw OverflowException, which also ends in an empty list.
                EditListDocument = list.Select(p => new csAllEditDocument
                {

                    CustomerName = p.NameFamily,
                    DateSabt = p.DateSet.Value,
                    DateRecycle = p.RecycleDate != null ? p.RecycleDate.GetValueOrDefault() : DateTime.Now,
                    Date = p.DateDoc != null ? p.DateDoc.GetValueOrDefault() : DateTime.Now,
                    Operation = p.ReferId != null && p.ReferId == 0 ? p.DescriptionString : CreateDescription(p.ReferId != null ? p.ReferId.GetValueOrDefault() : 0),
                    ID = p.ID,
                    ReferId = p.ReferId,
                    Row = Convert.ToInt16(p.RowNum),
                    FishID = p.FishId != null ? p.FishId.GetValueOrDefault() : 0,
                }).ToList();
                if (listRowCount.FirstOrDefault() != null)
                {
                }



            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return EditListDocument;
        }

        #endregion


        /// <summary>
        /// Returns the Id from the first row sp_GetIdFromReferAndNumber gives for a refer code and
        /// number.
        /// </summary>
        public int GetIdFromNumberAndRefer(int ReferId, decimal? Number)
        {
            int id = 0;
            try
            {
                sp_GetIdFromReferAndNumberResult List = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.sp_GetIdFromReferAndNumber(ReferId, Number).FirstOrDefault();
                // A result of 0 stands both for no matching row and, through the catch, for a
                // failed call, so callers cannot tell the two apart.
                id = List != null ? List.Id : 0;
            }
            catch (Exception ex)
            {


                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return id;
        }
    }
}
