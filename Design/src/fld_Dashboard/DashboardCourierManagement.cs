/*
 * Stores and reads courier delivery requests for the dashboard, and supplies the company, customer
 * and invoice data used to fill one in. Each method opens its own data context through
 * GetContaxt().GetContaxta(1) inside a using block, so the methods share no state and can be
 * called in any order. InsertMessenger saves a courier row and then its item rows.
 * GetlsvDashBoardCourier lists saved couriers with source and destination customer names.
 * CompanyDetail, GetInfoCustomer, GetFactorDetail and CreateRequestCourierCode return lookup
 * values and a next tracking code. Every method catches exceptions, passes them to
 * ClassExceptions.exeption and returns a default value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;

namespace Design.fld_Dashboard
{
    public class DashboardCourierManagement
    {
        /// <summary>
        /// Insert New Courier
        /// </summary>
        /// <param name="NewDashBoardCourier"></param>
        /// <param name="lstCourierDetailsGetDestination"></param>
        /// <param name="lstCourierDetailsTakeSource"></param>
        /// <returns></returns>
        public bool InsertMessenger(AccountingDataContext.DashBoardCourier NewDashBoardCourier, List<CourierDetailsModel> lstCourierDetailsGetDestination, List<CourierDetailsModel> lstCourierDetailsTakeSource)
        {
            // Stays false when NewDashBoardCourier is null or when either submit throws, so
            // callers see a plain false with no exception.
            bool result = false;

            try
            {
                if (NewDashBoardCourier != null)
                {
                    using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        db.DashBoardCouriers.InsertOnSubmit(NewDashBoardCourier);

                        // The courier row is submitted on its own before any detail row is built,
                        // and each detail then copies NewDashBoardCourier.CourierID as it stands
                        // after this submit, so this call must come before the loops.
                        db.SubmitChanges();

                        //کالاهای باکس جابه جایی
                        if (lstCourierDetailsGetDestination != null)
                        {
                            // Items in this list carry product code, name, serial and the invoice
                            // line total as well as description, amount and type.
                            foreach (CourierDetailsModel e in lstCourierDetailsGetDestination)
                            {
                                DashBoardCourierDetail deatil = new DashBoardCourierDetail
                                {
                                    Description = e.Description,
                                    Amount = e.Amount,
                                    TypeID = e.TypeId,
                                    CreateDate = DateTime.Now,
                                    CourierID = NewDashBoardCourier.CourierID,
                                    ProductCode = e.ProductCode,
                                    ProductName = e.ProductName,
                                    ProductSerial = e.ProductSerial,
                                    TotalAmount = e.FactorDetailTotalAmount,
                                };
                                db.DashBoardCourierDetails.InsertOnSubmit(deatil);
                            }
                        }
                        //کالاهای دریافت از مبدا
                        if (lstCourierDetailsTakeSource != null)
                        {
                            // Items in this list copy only description, amount, type, date and
                            // courier id, so their product and total columns keep their default
                            // values.
                            foreach (CourierDetailsModel e in lstCourierDetailsTakeSource)
                            {
                                DashBoardCourierDetail deatil = new DashBoardCourierDetail
                                {
                                    Description = e.Description,
                                    Amount = e.Amount,
                                    TypeID = e.TypeId,
                                    CreateDate = DateTime.Now,
                                    CourierID = NewDashBoardCourier.CourierID,
                                };
                                db.DashBoardCourierDetails.InsertOnSubmit(deatil);
                            }
                        }

                        // Both detail lists go to the database in this one submit; if it throws,
                        // the courier row saved by the first submit stays in place and the method
                        // still returns false.
                        db.SubmitChanges();

                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

            return result;
        }

        public List<CourierModel> GetlsvDashBoardCourier()
        {
            List<CourierModel> Couriers = new List<CourierModel>();

            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {

                    int Row = 0;
                    // Both joins are inner joins on Customers, so a courier whose SourceID or
                    // DestinationID matches no customer is left out of the list. There is no
                    // ordering clause, so rows come in whatever order the database returns them.
                    var Result = (from Courier in db.DashBoardCouriers
                                  join customerSource in db.Customers on Courier.SourceID equals customerSource.Customer_ID
                                  join customerDestination in db.Customers on Courier.DestinationID equals customerDestination.Customer_ID
                                  select new CourierModel
                                  {
                                      DestinationAddress = Courier.DestinationAddress,
                                      DestinationName = customerDestination.Customer_Name,
                                      DestinationPhone = Courier.DestinationPhone,
                                      RecipientName = Courier.RecipientName,
                                      RecipientPhone = Courier.RecipientPhone,
                                      RentAmount = Courier.RentAmount,
                                      SendDate = Courier.SendTime,
                                      SourceName = customerSource.Customer_Name,
                                      SourcePhone = Courier.SourcePhone,
                                      SourceAddress = Courier.SourceAddress,
                                      CourierCode = Courier.RequestCode
                                  }).ToList();
                    if (Result != null)
                    {
                        // The rows are copied into new models only to number them, since Row is
                        // set here and not in the query. For example, three results get Row values
                        // 1, 2 and 3 in list order.
                        foreach (var item in Result)
                        {
                            var newItem = new CourierModel
                            {
                                DestinationAddress = item.DestinationAddress,
                                DestinationName = item.DestinationName,
                                DestinationPhone = item.DestinationPhone,
                                RecipientName = item.RecipientName,
                                RecipientPhone = item.RecipientPhone,
                                RentAmount = item.RentAmount,
                                Row = ++Row,
                                SendDate = item.SendDate,
                                SourceName = item.SourceName,
                                SourcePhone = item.SourcePhone,
                                SourceAddress = item.SourceAddress,
                                CourierCode = item.CourierCode,
                            };
                            Couriers.Add(newItem);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

            return Couriers;
        }
        //دریافت آدرس و تلفن مبدا
        public Company CompanyDetail()
        {
            Company Detail = new Company();

            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Gives null when the Companies table is empty. The new Company() created
                    // above is returned only if an exception occurs before this assignment.
                    Detail = db.Companies.FirstOrDefault();

                    return Detail;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

            return Detail;
        }
        //دریافت اطلاعات جزیئات فاکتور
        public List<CourierDetailsModel> GetFactorDetail(decimal? factorNumber)
        {
            List<CourierDetailsModel> Items = new List<CourierDetailsModel>();
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {

                    int Row = 0;
                    // Finds invoice lines by matching Factor_FactorNum to factorNumber, then joins
                    // each line to its product. Inner joins drop lines whose product id matches no
                    // product. Every item is tagged TypeId 3, and each row gets its own Guid from
                    // Guid.NewGuid as DetailModelID.
                    var Result = (from factor in db.Factors.Where(k => k.Factor_FactorNum == factorNumber)
                                  join factordetail in db.FactorDetails on factor.Factor_ID equals factordetail.FactorDetail_FactorID
                                  join Product in db.Products on factordetail.FactorDetail_ProductID equals Product.Product_ID
                                  select new CourierDetailsModel
                                  {
                                      ProductName = Product.Product_Name,
                                      Count = factordetail.FactorDetail_Count,
                                      FactorDetailID = factordetail.FactorDetail_ID,
                                      FactorDetailTotalAmount = factordetail.FactorDetail_TotalAmount,
                                      ProductCode = Product.Product_Code,
                                      ProductSerial = Product.Product_PrimerySerial,
                                      TypeId = 3,
                                      DetailModelID = Guid.NewGuid()
                                  }).ToList();
                    if (Result != null)
                    {
                        // Row numbers start at 1 and follow list order; all other fields,
                        // including the Guid, are copied unchanged.
                        foreach (var item in Result)
                        {
                            var newItem = new CourierDetailsModel
                            {
                                ProductName = item.ProductName,
                                Count = item.Count,
                                FactorDetailID = item.FactorDetailID,
                                FactorDetailTotalAmount = item.FactorDetailTotalAmount,
                                ProductCode = item.ProductCode,
                                ProductSerial = item.ProductSerial,
                                TypeId = item.TypeId,
                                DetailModelID = item.DetailModelID,
                                Row = ++Row,
                            };
                            Items.Add(newItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

            return Items;
        }
        //دریافت اطلاعات مبدا و مقصد
        public Customer GetInfoCustomer(int customerId)
        {
            Customer Result = new Customer();
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Gives null when no customer has this id. The empty Customer object is
                    // returned only if the query throws before assigning.
                    Result = db.Customers.Where(k => k.Customer_ID == customerId).FirstOrDefault();

                    return Result;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

            return Result;
        }
        //کد رهگیری جدید
        public long CreateRequestCourierCode()
        {
            long requestCode = 0;
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // The next code is one above the largest existing RequestCode, whatever the
                    // row count. For example, stored codes 5 and 9 give 10, and an empty table
                    // gives 1.
                    if (db.DashBoardCouriers.Count() > 0)
                        requestCode = db.DashBoardCouriers.Max(k => k.RequestCode) + 1;
                    else
                        requestCode = 1;

                    return requestCode;
                }
            }
            catch (Exception ex)
            {
                // After an exception the method returns 0, a value the success paths never
                // produce.
                ClassExceptions.exeption(ex);
            }

            return requestCode;
        }
    }
}
