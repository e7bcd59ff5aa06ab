/*
 * Builds a stock ledger for one product from goods-movement headers and their detail lines, with a
 * running balance. Non-recycled storages and customers are first read into memory from the
 * accounting context. Matching movements are then pulled from the Bongah context and joined to
 * those lists in memory, since the two contexts are separate. Each kept row is numbered, its
 * description is rebuilt from customer names, and the balance is added up in date order. Any
 * exception is logged and the method returns null.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.Model.Bongah;
using SharedDLL.Model.Bongah.ReportBongah;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedDLL.GetFromSharedDLL
{
    public partial class GetHavaleBongah
    {
        public List<csPersonDetailbongah > LoadProductCardex(int ProductID, string _productName,long? _ProductCode,string _unitDefault, DateTime? startdate, DateTime? enddate
            , int pageNumber,int PageRowCount, out int RowCountAll, int? _customerID = null)
        {
            RowCountAll = 0;
            List<csPersonDetailbongah> Result=new List<csPersonDetailbongah>();

            List<Storage> ListStores = new List<Storage>();
            List<Customer> ListCustomers = new List<Customer>();

            try
            {
                // Only storages and customers whose recycle flag is false or null are kept, so
                // rows pointing at recycled ones drop out at the storage join or get no name.
                using (var context2 = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    ListStores = context2.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null).ToList();
                    ListCustomers = context2.Customers.Where(w => w.Customer_Recycle == false || w.Customer_Recycle == null).ToList();
                }

                using (var context = new BongahDataContext())
                {
                    long row = 1;

                    // Both date bounds are inclusive and a null bound leaves that side open;
                    // recycled headers are excluded.
                    var detail = context.Bongah.Where(w=>(w.Bonghah_Recycle==false ||w.Bonghah_Recycle==null)
                        && (startdate==null || w.Date>=startdate)
                        && (enddate == null || w.Date <= enddate)).Join(context.BongahDetail,
                        b => b.Bonghah_ID,
                        bd => bd.BongahDetail_BongahID,
                        (b, bd) => new
                        {
                            b,
                            bd
                        }).Where(h => h.bd.BonghahDetail_ProductID==ProductID)
                      .Select(p => new csPersonDetailbongah()
                      {
                          Date = p.b.Date,
                          TypeOperation = (p.b.Bonghah_ReferID==34 ?  "ورود کالا" : (p.b.Bonghah_ReferID == 35 ? "خروج کالا" : (p.b.Bonghah_ReferID == 38 ? "تغییر نام - خروج کالا" : "تغییر نام - ورود کالا"))),
                          Description = p.bd.BonghahDetail_Description,
                          PageNumber = p.b.BonghahPageNum,
                          EnterProduct = (p.b.Bonghah_ReferID==34 || p.b.Bonghah_ReferID==39 ? p.bd.BonghahDetail_Count : 0),
                          ExitProduct = (p.b.Bonghah_ReferID == 35 || p.b.Bonghah_ReferID == 38 ? p.bd.BonghahDetail_Count : 0),
                          Fee=p.bd.BonghahDetail_FeeAmount,
                          Total=p.bd.BonghahDetail_TotalAmount,
                          StorageID=p.bd.BonghahDetail_StoreID,
                          CustomerID=p.b.Bonghah_CustomerID,
                          HavaleNum=p.b.Bonghah_HavalehNumber,
                          Bonghah_CustomerTransfer_ID=p.b.Bonghah_CustomerTransfer_ID,

                      }).OrderBy(p=>p.Date).ToList();

                    // Counted before the storage join and customer filter, so this total can be
                    // larger than the number of rows returned.
                    RowCountAll = detail.Count;
                    
                    var detailClient= detail.Join(ListStores,
                        v => v.StorageID,
                        st => st.Storage_ID,
                        (v, st) => new {
                            v,
                            st
                        }).Where(a=>a.v.CustomerID==_customerID || _customerID==null || _customerID==0).Select(p => new csPersonDetailbongah()
                        {
                          Date = p.v.Date,
                          TypeOperation = p.v.TypeOperation,
                          Description = p.v.Description,
                          PageNumber = p.v.PageNumber,
                          EnterProduct = p.v.EnterProduct,
                          ExitProduct = p.v.ExitProduct,
                          Fee = p.v.Fee,
                          Total = p.v.Total,
                          StorageID = p.v.StorageID,
                          StorageName=p.st.Storage_Name,
                          ProductName=_productName,
                          ProductCode=_ProductCode ?? 0,
                          UnitName = _unitDefault,
                          CustomerID = p.v.CustomerID,
                            Bonghah_CustomerTransfer_ID = p.v.Bonghah_CustomerTransfer_ID,
                            HavaleNum = p.v.HavaleNum

                        }).ToList();

                    decimal row2 = 0;

                    // The balance starts at zero and follows the date order set by the earlier
                    // OrderBy. For example, entering 10 and then exiting 4 gives balances of 10
                    // and then 6.
                    decimal? remain = row2;
                    foreach (var item in detailClient)
                    {
                        // Row numbers start at 1 and are given only to rows that survived the join
                        // and filter.
                        item.row = row++;

                        var extraDesc = string.IsNullOrEmpty(item.Description) ? "" : "-" + item.Description;

                        // The result is the customer's family name, then a delivery note naming
                        // the transfer customer when that ID is set and non-zero, then the
                        // original description after a dash. An unmatched customer yields null,
                        // which concatenates as empty text.
                        item.Description = ListCustomers.Where(w=>w.Customer_ID==item.CustomerID).Select(s=>s.Customer_family).FirstOrDefault()
                            + (item.Bonghah_CustomerTransfer_ID == 0 || item.Bonghah_CustomerTransfer_ID == null ? "" :
                            " - تحویل به  " + ListCustomers.Where(w => w.Customer_ID == item.Bonghah_CustomerTransfer_ID).Select(s => s.Customer_family).FirstOrDefault())
                            + extraDesc;

                        remain = remain + item.EnterProduct - item.ExitProduct;
                        item.Remain = remain;
                    }

                    Result = detailClient;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

                // Callers must handle a null list; RowCountAll may already hold a count when this
                // happens.
                Result = null;
            }

            return Result;
        }

    }
}
