/*
 * Builds report lists for cheques and product statistics. Each method runs a stored procedure
 * through SharedClassStatic.gartevel_dbGartevel7_Shared, then maps the result rows into display
 * objects, filling in row numbers and defaults for null fields. The owner-cheque method also opens
 * its own data context to read cheque groups and banks, and uses them to set each procedure call's
 * serial range and bank. The methods share no state and can be called in any order. Only the
 * cheque method catches exceptions; in the others, errors from the procedures reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.fld_ControlClass.ChequAvrage;
using AccountingDataContext;
using System.Data.Linq.SqlClient;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_ListClass;
using FarsiLibrary.Utils;
using System.Windows;
using System.Data.Linq;
using System.Windows.Controls;
using SharedDLL.fld_ControlClass;
using System.Windows.Interop;
using System.Drawing.Imaging; 
using Report.SQLReport;
using SharedDLL.fld_ControlClass;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Returns the cheques of one cheque group, or of every active group when the group id is
        /// null or 0. For each group, the group's start and end numbers are passed as the serial
        /// range, and the group's bank is passed too. _ChequeType filters by status code: a
        /// positive value keeps only that code, 0 keeps only cheques with no status, and null
        /// applies no filter.
        /// </summary>
        public List<ChequeGroup> GetGroupOwnerCheque(int? _USID, int? _GroupChequeID, string _SerialID, int? _ChequeType)
        {
            List<ChequeGroup> lst = new List<ChequeGroup>();
            List<ChequeGroup> lstChequeGroup = new List<ChequeGroup>();
            // On any exception the error is logged and lst is returned as it stands, so in the
            // all-groups branch it can hold the groups finished before the failure.
            try
            {
                using (AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    if (_GroupChequeID == 0 || !_GroupChequeID.HasValue)
                    {
                        // row is declared outside the loop, so numbering runs on across groups: if
                        // the first group yields 3 cheques, the second group's cheques start at
                        // Row 4.
                        int? ChequeSerialStart = 0;
                        int? ChequeSerialEnd = 0;
                        int row = 0;

                        // Only groups with refer id 21 that are not marked recycled are read, and
                        // the flag counts as unset when it is null or false.
                        List<FactorGroup> grouplIST = db.FactorGroups.Where(w=> w.FactorGroup_ReferID == 21  && (w.FactorGroup_Recycle == null || w.FactorGroup_Recycle == false)).ToList();
                        foreach (var item in grouplIST)
                        {

                            FactorGroup grouqcheque = db.FactorGroups.FirstOrDefault(w => w.FactorGroup_ID == item.FactorGroup_ID);
                            Bank bank = db.Banks.FirstOrDefault(w => w.Bank_ID == item.FactorGroup_BankID);

                            ChequeSerialStart = Convert.ToInt32(grouqcheque.FactorGroup_StartNumber);
                            ChequeSerialEnd = Convert.ToInt32(grouqcheque.FactorGroup_EndNumber);
                            // The end number is passed minus one, so a group numbered 100 to 150
                            // asks the procedure for serials 100 through 149.
                            var result = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_CheckGroupOwner(ChequeSerialStart, ChequeSerialEnd - 1, _SerialID, null, item.FactorGroup_BankID).ToList();
                            if (_ChequeType > 0)
                                result = result.Where(w => w.Check_ReferID == _ChequeType).ToList();
                            // lstChequeGroup is rebuilt for each group and then added to lst. The
                            // group's title, bank id and bank name are copied onto every row.
                            lstChequeGroup = (from d in result
                                              select new ChequeGroup()
                                              {
                                                  CustomerName = d.customerName,
                                                  DateClandar = d.Check_CalendarDate,
                                                  Row = ++row,
                                                  DatePass = d.Check_RecoveryDate,
                                                  DateReturn = d.Check_ReturnsDate,
                                                  DatePay = d.Check_TransferDate,
                                                  ReferID = d.Check_ReferID ?? 0,
                                                  SerialID = d.radif != null ? d.radif.ToString() : d.Check_SerialID,
                                                  Amount = d.Check_Amount ?? 0,
                                                  Status = d.Check_ReferID != null ? d.Check_ReferID == 22 ? "پرداخت شده" : d.Check_ReferID == 24 ? "پاس شده" : "برگشت زده شده" : "ثبت نشده",
                                                  BankID = item.FactorGroup_BankID ?? 0,
                                                  BankName = bank.Bank_Name,
                                                  TitleGroup = item.FactorGroup_Title,

                                              }).ToList();

                            lst.AddRange(lstChequeGroup);
                        }
                    }

                    else
                    {

                        int? ChequeSerialStart = 0;
                        int? ChequeSerialEnd = 0;
                        FactorGroup grouqcheque = new FactorGroup();
                        Bank bank = new Bank();
                        // For an id below zero the lookups are skipped, so the range stays 0 to 0
                        // and the bank id comes from a new, empty FactorGroup.
                        if (_GroupChequeID > 0)
                        {
                            grouqcheque = db.FactorGroups.FirstOrDefault(w => w.FactorGroup_ID == _GroupChequeID);

                            ChequeSerialStart = Convert.ToInt32(grouqcheque.FactorGroup_StartNumber);
                            ChequeSerialEnd = Convert.ToInt32(grouqcheque.FactorGroup_EndNumber);
                            bank = db.Banks.FirstOrDefault(w => w.Bank_ID == grouqcheque.FactorGroup_BankID);
                        }

                        var result = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_CheckGroupOwner(ChequeSerialStart, ChequeSerialEnd - 1, _SerialID, null, grouqcheque.FactorGroup_BankID).ToList();
                        if (_ChequeType > 0)
                            result = result.Where(w => w.Check_ReferID == _ChequeType).ToList();

                        int row = 0;
                        // Unlike the all-groups branch, this projection does not set BankID, so it
                        // keeps its default value.
                        lst = (from d in result
                               select new ChequeGroup()
                               {
                                   CustomerName = d.customerName,
                                   DateClandar = d.Check_CalendarDate,
                                   Row = ++row,
                                   DatePass = d.Check_RecoveryDate,
                                   DateReturn = d.Check_ReturnsDate,
                                   DatePay = d.Check_TransferDate,
                                   ReferID = d.Check_ReferID ?? 0,
                                   SerialID = d.radif != null ? d.radif.ToString() : d.Check_SerialID,
                                   Amount = d.Check_Amount ?? 0,
                                   Status = d.Check_ReferID != null ? d.Check_ReferID == 22 ? "پرداخت شده" : d.Check_ReferID == 24 ? "پاس شده" : "برگشت زده شده" : "ثبت نشده",
                                   BankName = bank.Bank_Name,
                                   TitleGroup = grouqcheque.FactorGroup_Title,
                               }).ToList();
                    }
                    // ReferID was set from Check_ReferID ?? 0, so this keeps the cheques whose
                    // status code is null or 0. When _ChequeType is null, both this test and the
                    // earlier "> 0" test are false, so no filter applies.
                    if (_ChequeType == 0)
                    {
                        lst = lst.Where(w => w.ReferID == 0).ToList();
                    }


                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return lst;
        }
        /// <summary>
        /// Returns product stock rows with their buy and sale fees. Only the date and the show-all
        /// flag reach the stored procedure; paging is not applied here, so RowCountAll equals the
        /// number of rows returned.
        /// </summary>
        public List<ClassAmarProduct> AmarProduct(int? _USID, int? _ProductId, int? _storeID, DateTime? _ToDate, int? _referId, bool _IsShowAllProduct, int? _StartPagt, int? _PageCount, out int? RowCountAll)
        {
            List<ClassAmarProduct> lst = new List<ClassAmarProduct>();
            RowCountAll = 0;
            int row = 0;
            // A missing date becomes 100 years from now, so in practice every transaction up to
            // the present is counted.
            if (!_ToDate.HasValue)
                _ToDate = DateTime.Now.AddYears(100);
            var result = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_AmarProductWithAvgFee(_ToDate, null, null, _IsShowAllProduct).ToList();
            RowCountAll = result.Count;
            lst = (from p in result
                   select new ClassAmarProduct()
                   {
                       ProductGroupName = p.ProductGroup_Group,
                       ProductGroupID = p.Product_GroupID,
                       ParentGroupCode = p.Product_ParentCode,
                       ShortName = p.Product_ShortName,
                       Product_MarkTitle = p.Product_MarkTitle != null ? p.Product_MarkTitle : "",
                       Product_LatinName = p.Product_LatinName != null ? p.Product_LatinName : "",
                       Product_PrimeryFiSale = p.Product_PrimeryFiSale,
                       Product_UnitOneName = p.Product_UnitFirstNme,
                       Product_UnitTwoName = p.Product_UnitSecondName,
                       Product_UnitThreeName = p.Product_UnitThirdName,
                       Product_GuaranteeDuration = p.Product_GuaranteeDuration,
                       Product_MaxOrderPoint = p.Product_MaxOrderPoint,
                       Product_MinOrderPoint = p.Product_MinOrderPoint,
                       Product_MinDegree = p.Product_MinDegree,
                       Product_MaxDegree = p.Product_MaxDegree,
                       Visit = p.Product_Visit == 0 ? "" : p.Product_Visit == 1 ? "" : p.Product_Visit == 2 ? "" : "",
                       Product_KeepDescription = p.Product_KeepDescription,
                       ProductCode = p.Product_Code ?? 0,
                       ProductID = p.Product_ID ?? 0,
                       ProductName = p.Product_Name,
                       Serial = p.Product_PrimerySerial,
                       Count = (decimal)p.Remain,
                       LastFeeBuy = p.LastBuyFee ?? 0,
                       LastFeeSale = p.LastSellFee ?? 0,
                       AverageFeeBuy = p.AvgFee ?? 0,
                       Product_TotalAmount = ((p.AvgFee ?? 0) * (decimal)p.Remain),
                       Product_PrimeryFiSaleShow = p.Product_PrimeryFiSale

                   }).ToList();
            return lst;
        }

        /// <summary>
        /// Returns one page of daily sale and buy totals for the current user
        /// (SharedClassStatic.USID), not for a passed user id. A second procedure, called with the
        /// same arguments, supplies the total row count across all pages.
        /// </summary>
        public List<csChartFactor> GetChartFactorSaleBuy(int? _CustomerID, DateTime? _FromDate, DateTime? _toDate, int? _referId, int? _StartPagt, int? _PageCount, out int RowCountAll)
        {
            List<csChartFactor> lst = new List<csChartFactor>();
            RowCountAll = 0;
            var result = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_ChartFactorSaleBuy(SharedClassStatic.USID, _CustomerID, _FromDate, _toDate, _referId, _StartPagt, _PageCount).ToList();
            var AllRow =SharedClassStatic.gartevel_dbGartevel7_Shared.sp_ChartFactorSaleBuyRowCont(SharedClassStatic.USID, _CustomerID, _FromDate, _toDate, _referId, _StartPagt, _PageCount).ToList();
            // A null count from the procedure becomes 0.
            RowCountAll = AllRow.FirstOrDefault().CountAllRow??0;
            // Numbering restarts at 1 on each page, because row++ hands out 1, 2, 3 and so on for
            // the rows in this result only.
            int row = 1;
            lst = (from d in result
                   select new csChartFactor()
                   {
                       Row = row++,
                       DateFactor = d.FactorDate,
                       TotalAmount = d.sumAmount,
                       TotalCount = d.sumCount
                   }).ToList();
            return lst;
        }

        /// <summary>
        /// Returns each product's warehouse in, out and remaining amounts, with a unit name picked
        /// per product from a unit list loaded once.
        /// </summary>
        public List<ClassAmarProduct> AmarProductHavale(int? _HavaleID, long? _CodeParent, int? StorageGroup, DateTime? ToDate)
        {
            List<ClassAmarProduct> lst = new List<ClassAmarProduct>();

            var result = SharedClassStatic.gartevel_dbGartevel7_Shared.usp_Amarkala_Anbardari(_HavaleID, _CodeParent, StorageGroup, ToDate).ToList();

            int row = 1;
            // The units are loaded into memory before the projection, so every row's unit lookup
            // searches this list rather than calling the database.
            List<AccountingDataContext.Unit> lstunit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetUnit();

            lst = (from p in result
                   select new ClassAmarProduct()
                   {
                       Row = row++,
                       Khoroj = p.khoroj ?? 0,
                       Count = p.remain ?? 0,
                       Vorod = p.vorod ?? 0,
                       Unit = p.Product_UnitThird > 0 ? lstunit.Where(w => w.Unit_ID == p.Product_UnitThird).Select(w => w.Unit_Unit).FirstOrDefault() : p.Product_UnitSecond > 0 ? lstunit.Where(w => w.Unit_ID == p.Product_UnitSecond).Select(w => w.Unit_Unit).FirstOrDefault() : lstunit.Where(w => w.Unit_ID == p.Product_UnitFirst_ID).Select(w => w.Unit_Unit).FirstOrDefault(),
                       ProductCode = p.Product_Code ?? 0,
                       ProductName = p.Product_Name,
                       Serial = p.Product_PrimerySerial,
                       ShortName = p.Product_ShortName
                   }).ToList();
            return lst;
        }

        /// <summary>
        /// Returns true when sp_FactorNotRepeate yields at least one row for the user, customer and
        /// date, and false when the result is null or empty.
        /// </summary>
        public bool ReprateFactor(int? _USID, int? _CustomerId, DateTime? _factordate)
        {
            ISingleResult<sp_FactorNotRepeateResult> Factorrepeate = SharedClassStatic.gartevel_dbGartevel7_Shared.sp_FactorNotRepeate(_USID, _CustomerId, _factordate);
            // Count() enumerates the single-use ISingleResult, so the result cannot be read again
            // after this line.
            if (Factorrepeate == null || Factorrepeate.Count() == 0)
                return false;
            else
                return true;
        }
    }
}
