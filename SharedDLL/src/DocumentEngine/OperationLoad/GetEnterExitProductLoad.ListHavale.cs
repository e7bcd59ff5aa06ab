/*
 * Builds a page of document headers from the Factors table, each with its referral settings and
 * its non-recycled line items, and works out the next document number for refer ID 38.
 * Load_ListHavale filters Factors in stages: recycle state and refer ID in the database query,
 * then customer access, then a dynamic filter string. It then pages the rows newest first and maps
 * each one into a csAllHavale that runs two extra queries per row. Relocation_Factor can use a
 * context passed in by the caller or open its own. Both methods pass exceptions to
 * ClassExceptions.exeption and return a fallback value instead of throwing.
 */
using AccountingDataContext;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Linq.Dynamic;
using System.Linq.Dynamic.Core;
using System.Windows.Forms;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public partial class GetEnterExitProductLoad
    {
        public List<SharedDLL.fld_ControlClass.fld_Havale.csAllHavale> Load_ListHavale(bool? _chkShowDeleted, int _ReferID, List<int> _lstNoAccessCustomerID, bool _ShowNoAccessOption,string _query, DateTime _StartDate,DateTime _EndDate, int _initialRow, int _RowCount)
        {
            int count = 0;

            try
            {
                // The context stays open until the projection is turned into a list at the return,
                // because the per-row sub-queries use it.
                using (var dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta (1) as AccountingDataContextDataContext)
                {

                    // A Factor_ReferID of null becomes 0 in the checks below, so such rows never
                    // match this set.
                    int[] ReferEntertExit = { 34, 35, 36, 37, 38 };

                    IQueryable<AccountingDataContext.Factor> _ListHavale;

                    // Only an explicit true shows deleted rows, so null behaves like false.
                    if (_chkShowDeleted == true)
                    {

                        // Recycled rows are kept only when no other Factor points to them through
                        // Factor_EditID. A deleted document therefore appears, but a version
                        // replaced by an edit does not.
                        _ListHavale = dbCon.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null
                                     || (w.Factor_Recycle == true && !dbCon.Factors.Any(a => a.Factor_EditID == w.Factor_ID)))
                                    && (_ReferID == 0 ? ReferEntertExit.Contains(w.Factor_ReferID ?? 0) : w.Factor_ReferID == _ReferID));
                    }
                    else
                    {
                        _ListHavale = dbCon.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null)
                                     && (_ReferID == 0 ? ReferEntertExit.Contains(w.Factor_ReferID ?? 0) : w.Factor_ReferID == _ReferID));

                    }
                    IEnumerable<AccountingDataContext.Factor> _Order;
                    // The access filter applies only when a list is given and the no-access option
                    // is off. AsEnumerable moves this filter and every later step into memory. A
                    // null Customer_ID is checked as 0, so such rows are dropped when the list
                    // contains 0.
                    if (_lstNoAccessCustomerID != null && !_ShowNoAccessOption)
                    {
                        _Order = _ListHavale.AsEnumerable().Where(w => !_lstNoAccessCustomerID.Contains(w.Customer_ID ?? 0));
                    }
                    else
                    {
                        _Order = _ListHavale;
                    }

                    // A null _query also passes this check and reaches the dynamic Where.
                    if (_query != "")
                    {
                     
                        // If the access filter ran, AsQueryable wraps an in-memory sequence, so
                        // the string is evaluated against loaded objects rather than translated to
                        // SQL.
                        _Order = _Order.AsQueryable().Where(_query, _StartDate,_EndDate);
                    }


                    // Counts every row that passed the filters, before paging, by enumerating the
                    // filtered sequence on its own.
                    count = _Order.Count();
                    // Newest Factor_FactorDate comes first. For example, _initialRow 40 and
                    // _RowCount 20 skip 40 rows and return the next 20, which are rows 41 to 60 of
                    // the sorted set.
                    List<Factor> items =
                      _Order.OrderByDescending(x => x.Factor_FactorDate)
                          .Skip(_initialRow)
                          .Take(_RowCount).ToList();

                    // The projection is lazy and runs once per paged row when it is turned into a
                    // list. Referral settings match on parent ID, using the row's own
                    // Factor_ReferID when _ReferID is 0. They must also have the same Factor_SetNo
                    // and not be recycled. Each setting's type name is the Referral1_Desc of the
                    // first non-recycled Referrals1 row whose Referral1_ReferenceID equals its
                    // type ID. Line items are the non-recycled Factors1 rows whose parent is this
                    // Factor_ID, and they carry the header's Factor_Date and Factor_Time.
                    var all = items.Select(s => new SharedDLL.fld_ControlClass.fld_Havale.csAllHavale()
                    {
                        fld_Hav_ID = s.Factor_ID,
                        fld_Hav_Referid = s.Factor_ReferID,
                        fld_Hav_Date = s.Factor_FactorDate,
                        fld_Hav_NO = s.Factor_FactorNum,
                        fld_Hav_TarafCustomerID = s.Customer_ID,
                        fld_Hav_turID = s.Factor_turID,
                        fld_Hav_StoreinputID = s.Factor_StoreinputID,
                        fld_Hav_Price = s.Factor_Price,
                        fld_Hav_PaymentTypeID = s.Factor_PaymentTypeID,
                        fld_Hav_JobID = s.Factor_JobID,
                        fld_Hav_ExtraCost = s.Factor_ExtraCost,
                        fld_Hav_Tax = s.Factor_TaxVal,
                        fld_Hav_Discount = s.Factor_DiscountVal,
                        fld_Hav_Off = s.Factor_Off,
                        fld_Hav_FinalPrice = s.Factor_FinalPrice,
                        fld_Hav_UserID = s.Factor_UserID,
                        fld_Hav_Desc = s.Factor_Desc,
                        fld_Hav_Recycle = s.Factor_Recycle,
                        fld_Hav_EditDate = s.Factor_EditDate,
                        fld_Hav_EditID = s.Factor_EditID,
                        fld_Hav_EditDesc = s.Factor_EditDesc,
                        fld_Hav_EditTime = s.Factor_EditTime,
                        fld_Hav_StoreID = s.Factor_StoreID,
                        fld_Hav_BargiriID = s.Factor_BargiriID,
                        fld_Hav_Time = s.Factor_Time,
                        fld_OperatorUserID = s.Factor_OperatorUserID,
                        fld_Hav_OffDiscountPercent = s.Factor_OffDiscountPercent,
                        fld_Hav_ServiceRequestID = s.Factor_ServiceRequestID,
                        tbl_Referrals1Reference = dbCon.Referrals1.Where(w => w.Referral1_ParentID == (_ReferID == 0 ? s.Factor_ReferID : _ReferID)
                                                 && w.Referral1_Recycle == false && w.Referral1_SetNo == s.Factor_SetNo)
                                               .Select(a => new SharedDLL.fld_ControlClass.fld_Havale.FldReferrals1Reference()
                                               {
                                                   fld_Referrals1_Add = a.Referral1_Add,
                                                   fld_Referrals1_AddChild = a.Referral1_AddChildID,
                                                   fld_Referrals1_AddEdit = a.Referral1_AddEdit,
                                                   fld_Referrals1_AddEditDelete = a.Referral1_AddEditDelete,
                                                   fld_Referrals1_AddEditVisible = a.Referral1_AddEditVisible,
                                                   fld_Referrals1_AddIsActive = a.Referral1_AddIsActive,
                                                   fld_Referrals1_AddVisible = a.Referral1_AddVisible,
                                                   fld_ReferralReferencedate = a.Referral1_ReferenceDate,
                                                   fld_ReferralReferenceID = a.Referral1_ReferenceID,
                                                   fld_ReferralReferenceNo = a.Referral1_ReferenceNo,
                                                   fld_Referrals1_Value = a.Referral1_Value,
                                                   fld_ReferralReferencetypeID = a.Referral1_ReferenceTypeID,
                                                   fld_ReferralReferencetypeName = dbCon.Referrals1.FirstOrDefault(w => a.Referral1_ReferenceTypeID == w.Referral1_ReferenceID
                                                                                                                 && w.Referral1_Recycle == false).Referral1_Desc,
                                                   fld_Referrals1_Visible = a.Referral1_Visible
                                               }).ToList(),
                        tbl_Factors1 = dbCon.Factors1.Where(w => w.Factor1_Recycle == false && w.Factor1_ParentID == s.Factor_ID)
                                    .Select(a => new SharedDLL.fld_ControlClass.fld_Havale.FldFactors1()
                                    {
                                        fld_Hav1_ID = a.Factor1_ID,
                                        fld_Hav1_HavPrintID = a.Factor1_ParentID,
                                        fld_Hav1_ProductID = a.Factor1_ProductID,
                                        fld_Hav1_Tedad = a.Factor1_Count,
                                        fld_Hav1_Vahed = a.Factor1_Vahed,
                                        fld_Hav1_Mande = a.Factor1_Remain,
                                        fld_Hav1_wantPrice = a.Factor1_BuyPrice,
                                        fld_Hav1_PriceTotal = a.Factor1_Price,
                                        fld_Hav1_CheckDate = a.Factor1_CheckDate,
                                        fld_Hav1_CheckNO = a.Factor1_CheckNo,
                                        fld_Hav1_Bank = a.Factor1_Bank,
                                        fld_Hav1_Date = s.Factor_Date,
                                        fld_Hav1_Time = s.Factor_Time,
                                        fld_Hav1_Amount = a.Factor1_Amount,
                                        fld_Hav1_Off = a.Factor1_Off,
                                        fld_Hav1_Tax = a.Factor1_Tax,
                                        fld_Hav1_Free = a.Factor1_Free,
                                        fld_Hav1_Desc = a.Factor1_Desc,
                                        fld_Hav1_LastPrice = a.Factor1_LastPrice,
                                        fld_Hav1_Profit = a.Factor1_Profit,
                                        fld_Hav1_UnitPrice = a.Factor1_UnitPrice,
                                        fld_Hav1_BarcodeKala = a.Factor1_Barcode,
                                        fld_Hav1_ProductFamilyID = a.Factor1_ProductFamilyID,
                                        fld_Hav1_serial = a.Factor1_serial,
                                        fld_Hav1_unitID1 = a.Factor1_unitID1,
                                        fld_Hav1_unitID2 = a.Factor1_unitID2,
                                        fld_Hav1_unitID3 = a.Factor1_unitID3,
                                        fld_Hav1_TedadVahed1 = a.Factor1_TedadVahed1,
                                        fld_Hav1_TedadVahed2 = a.Factor1_TedadVahed2,
                                        fld_Hav1_TedadVahed3 = a.Factor1_TedadVahed3
                                    }).ToList(),
                    });

                    // The sub-queries inside the projection run here, while dbCon is still open.
                    return all.ToList();

                }
            }
            catch (Exception ex)
            {
                // The error goes to the shared exception handler, and execution continues to the
                // null return below.
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }




        /// <summary>
        /// Returns one more than the highest Factor_FactorNum among refer ID 38 rows whose recycle
        /// flag isn't true. For example, if the highest is 125 the result is 126, and if there are
        /// no such rows it is 1. It returns 0 on any exception.
        /// </summary>
        public decimal Relocation_Factor(AccountingDataContextDataContext dbCon1 = null)
        {
            try
            {
                // With no context passed in, a private one is opened and disposed here. A context
                // passed in by the caller is used as is and not disposed.
                if (dbCon1 == null)
                {
                    using (AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        // Max over a nullable column yields null for an empty set, and ?? turns
                        // that into 0.
                        decimal rowid = dbCon.Factors.Where(w => w.Factor_Recycle != true
                                          && w.Factor_ReferID == 38).Max(s => s.Factor_FactorNum) ?? 0;

                        return rowid + 1;
                    }
                }

                // This query matches the one above but runs on the caller's context, so it sees
                // whatever state that context holds.
                decimal rowid1 = dbCon1.Factors.Where(w => w.Factor_Recycle != true
                 && w.Factor_ReferID == 38).Max(s => s.Factor_FactorNum) ?? 0;

                return rowid1 + 1;
            }
            catch (Exception ex)
            {
                // Returns 0 after reporting the error. A successful call returns at least 1 unless
                // stored numbers are negative, so 0 marks failure.
                ClassExceptions.exeption(ex, "");
                return 0;
            }

        }
    }
}
