/*
 * Runs as one step of the year-closing transfer, reading orders and their lines from the old
 * database (dbCon) and queuing copies in the new one (dbConNew). Nothing is written until the
 * single SubmitChanges at the end, so the orders and lines of one run are stored together.
 */
using AccountingDataContext;
using SharedDLL;
using System;
using System.Linq;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_ClosingBegining
{
    internal partial class BastanHesab_Arzi
    {
        /// <summary>
        /// Copies every live currency order of the old year that is not fully delivered (status 2)
        /// into the new database, dated DateSet and with status 0 (not delivered). The later steps
        /// match by the keys set here: the new order keeps the old order's ID in
        /// CurrencyOrder_EditID (Tahvil_save), and each new order line keeps the old line's ID as
        /// text in CurrencyOrderDetail_Description (CostCurrency_Save). The copied orders get no
        /// voucher of their own.
        /// </summary>
        void CurrencyOrder_save(CodeConfig FactorArzi)
        {
            try
            {
                // Both tests accept null, so an order with no recycle flag or no status counts as
                // live and open, and status 1 orders are carried over as well as status 0. ToList
                // finishes the query on the old database before anything is inserted into the new
                // one.
                var oldOrders = dbCon.CurrencyOrders.Where(p => (p.CurrencyOrder_Recycle == false || p.CurrencyOrder_Recycle == null)
                    && (p.CurrencyOrder_Status == null || p.CurrencyOrder_Status != 2)).ToList();

                foreach (var old in oldOrders)
                {
                    // The copy gets its own ID from the new database, while the number, fish id,
                    // customer, visitor share and total carry over unchanged.
                    // CurrencyOrder_DateSet records the moment of the copy; the order date is the
                    // closing's DateSet.
                    var order = new CurrencyOrder
                    {
                        CurrencyOrder_CustomerID = old.CurrencyOrder_CustomerID,
                        CurrencyOrder_Date = DateSet,
                        CurrencyOrder_DateSet = DateTime.Now,
                        CurrencyOrder_Description = old.CurrencyOrder_Description,
                        CurrencyOrder_EditID = old.CurrencyOrder_ID,
                        CurrencyOrder_FishID = old.CurrencyOrder_FishID,
                        CurrencyOrder_Number = old.CurrencyOrder_Number,
                        CurrencyOrder_Recycle = false,
                        CurrencyOrder_ReferID = old.CurrencyOrder_ReferID,
                        CurrencyOrder_Status = 0,
                        CurrencyOrder_TotalAmount = old.CurrencyOrder_TotalAmount,
                        CurrencyOrder_USID = SharedClassStatic.USID,
                        CurrencyOrder_VisitorAmount = old.CurrencyOrder_VisitorAmount,
                        CurrencyOrder_VisitorID = old.CurrencyOrder_VisitorID,
                        CurrencyOrder_VisitorPercent = old.CurrencyOrder_VisitorPercent,
                    };
                    dbConNew.CurrencyOrders.InsertOnSubmit(order);

                    // Lines are read with a separate query for each order, so the number of
                    // queries grows with the number of open orders.
                    foreach (var od in dbCon.CurrencyOrderDetails.Where(p => p.CurrencyOrderDetail_OrderID == old.CurrencyOrder_ID).ToList())
                    {
                        // The line points at the new order through the CurrencyOrder association
                        // rather than an id, because the order has no id until submit; LINQ to SQL
                        // fills the foreign key in when both rows are inserted. Count and amounts
                        // are copied exactly as stored on the old line.
                        dbConNew.CurrencyOrderDetails.InsertOnSubmit(new CurrencyOrderDetail
                        {
                            CurrencyOrder = order,
                            CurrencyOrderDetail_ReferID = od.CurrencyOrderDetail_ReferID,
                            CurrencyOrderDetail_ProductID = od.CurrencyOrderDetail_ProductID,
                            CurrencyOrderDetail_StoreID = od.CurrencyOrderDetail_StoreID,
                            CurrencyOrderDetail_Count = od.CurrencyOrderDetail_Count,
                            CurrencyOrderDetail_DiscountPercent = od.CurrencyOrderDetail_DiscountPercent,
                            CurrencyOrderDetail_DiscountAmount = od.CurrencyOrderDetail_DiscountAmount,
                            CurrencyOrderDetail_ClearingDuration = od.CurrencyOrderDetail_ClearingDuration,
                            CurrencyOrderDetail_FeeAmount = od.CurrencyOrderDetail_FeeAmount,
                            CurrencyOrderDetail_TotalAmount = od.CurrencyOrderDetail_TotalAmount,
                            CurrencyOrderDetail_Description = od.CurrencyOrderDetail_ID.ToString(),
                            CurrencyOrderDetail_CurrencyID = od.CurrencyOrderDetail_CurrencyID,
                            CurrencyOrderDetail_CurrencyPrice = od.CurrencyOrderDetail_CurrencyPrice,
                            CurrencyOrderDetail_ExpireDate = od.CurrencyOrderDetail_ExpireDate,
                            CurrencyOrderDetail_DiscountPercent12 = od.CurrencyOrderDetail_DiscountPercent12,
                            CurrencyOrderDetail_DiscountAmount12 = od.CurrencyOrderDetail_DiscountAmount12,
                            CurrencyOrderDetail_TaxPercent = od.CurrencyOrderDetail_TaxPercent,
                            CurrencyOrderDetail_TaxAmount = od.CurrencyOrderDetail_TaxAmount,
                            CurrencyOrderDetail_DuesPercent = od.CurrencyOrderDetail_DuesPercent,
                            CurrencyOrderDetail_DuesAmount = od.CurrencyOrderDetail_DuesAmount,
                            CurrencyOrderDetail_ProductUnit_ID = od.CurrencyOrderDetail_ProductUnit_ID,
                            CurrencyOrderDetail_Displayfee = od.CurrencyOrderDetail_Displayfee,
                            CurrencyOrderDetail_DisplayCount = od.CurrencyOrderDetail_DisplayCount,
                        });
                    }
                }
                // With no open transaction, SubmitChanges wraps all queued inserts in one
                // transaction, so a failure stores none of them.
                dbConNew.SubmitChanges();
            }
            catch (Exception ex)
            {
                // The error is reported, and the method then returns normally to its caller.
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
