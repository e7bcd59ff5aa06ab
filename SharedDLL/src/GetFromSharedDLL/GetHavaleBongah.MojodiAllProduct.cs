/*
 * Reads records from two databases: the Bongah context, opened directly, and the accounting
 * context from GetContaxt().GetContaxta(1, ""). LoadMojodiAllProduct keeps the customer's products
 * of type 41 whose count under refer IDs 34/39 exceeds their count under 35/38. CheckMojodi needs
 * both a user permission and a customer flag. Check_Repeat_FullName_Tell finds drivers by name or
 * phone. The other methods build a year list or load product and customer lists. Every method
 * passes exceptions to ClassExceptions.exeption rather than throwing.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.Model.Bongah;
using static SharedDLL.Model.Bongah.ReportBongah.csBongahDetail;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;

namespace SharedDLL.GetFromSharedDLL
{
    public partial class GetHavaleBongah
    {
        /// <summary>
        /// Results come back through the out list, not a return value, and hold product IDs in the
        /// order they were first found.
        /// </summary>
        public void LoadMojodiAllProduct(int CustomerID, out List<int> listproductid)
        {
            // Set before the try, so the caller gets an empty list if the first query fails, or
            // the IDs added so far if a later query fails.
            listproductid = new List<int>();
            try
            {
                List<AccountingDataContext.StoreProduct> listmojodi = new List<AccountingDataContext.StoreProduct>();
                List<Storage> liststorage = new List<Storage>();
                List<int> allpoductid = new List<int>();
                using (BongahDataContext dbbongah = new BongahDataContext())
                {
                    // Collects each product ID that appears once or more on the customer's
                    // non-recycled Bongah headers; Distinct keeps each product from being checked
                    // twice.
                    allpoductid = dbbongah.Bongah.Where(w => w.Bonghah_CustomerID == CustomerID && (w.Bonghah_Recycle == false || w.Bonghah_Recycle == null)).Join(dbbongah.BongahDetail, b => b.Bonghah_ID, db => db.BongahDetail_BongahID, (b, db) => db.BonghahDetail_ProductID).Distinct().ToList();

                    for (int i = 0; i < allpoductid.Count(); i++)
                    {
                        int productid = allpoductid[i];
                        int? producttype = 0;
                        using (AccountingDataContextDataContext dbaccounting = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                        {
                            // A missing or recycled product yields the default 0 from
                            // FirstOrDefault, so the type check below skips it.
                            producttype = dbaccounting.Products.Where(w => w.Product_ID == productid && (w.Product_Recycle == false || w.Product_Recycle == null)).Select(w => w.Product_Type).FirstOrDefault();
                        }

                        // Only products whose type is exactly 41 are summed; any other type is
                        // never added to the result.
                        if (producttype == 41)
                        {

                            // Sums BonghahDetail_Count over the customer's non-recycled rows for
                            // this product under refer ID 34 or 39; the group is null when no such
                            // row exists.
                            var getSumVorod = dbbongah.Bongah.Where(w => w.Bonghah_Recycle == false || w.Bonghah_Recycle == null)
                                .Join(dbbongah.BongahDetail, b => b.Bonghah_ID, bd => bd.BongahDetail_BongahID, (b, bd) => new { b, bd })
                                .Where(h => (h.b.Bonghah_ReferID == 34 || h.b.Bonghah_ReferID == 39) && h.b.Bonghah_CustomerID == CustomerID && h.bd.BonghahDetail_ProductID == productid)
                                .GroupBy(h => h.bd.BonghahDetail_ProductID, h => h.bd)
                                .Select(nt => new { sumVorod = nt.Sum(c => c.BonghahDetail_Count) }).FirstOrDefault();


                            // The same sum over refer ID 35 or 38, which is subtracted from the
                            // first.
                            var getSumKhroj = dbbongah.Bongah.Where(w => w.Bonghah_Recycle == false || w.Bonghah_Recycle == null)
                               .Join(dbbongah.BongahDetail, b => b.Bonghah_ID, bd => bd.BongahDetail_BongahID, (b, bd) => new { b, bd })
                               .Where(h => (h.b.Bonghah_ReferID == 35 || h.b.Bonghah_ReferID == 38) && h.b.Bonghah_CustomerID == CustomerID && h.bd.BonghahDetail_ProductID == productid)
                               .GroupBy(h => h.bd.BonghahDetail_ProductID, h => h.bd)
                               .Select(nt => new { sumKhroj = nt.Sum(c => c.BonghahDetail_Count) }).FirstOrDefault();
                            // A missing group counts as 0, e.g. 10 and 4 give 6 and the product is
                            // kept, while no 34/39 rows and 3 rows under 35/38 give -3 and it is
                            // dropped.
                            var mojodi = (getSumVorod == null ? 0 : getSumVorod.sumVorod) - (getSumKhroj == null ? 0 : getSumKhroj.sumKhroj);
                            if (mojodi > 0)
                            {
                                listproductid.Add(productid);
                            }
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Has three results: true, false, or null after an exception, so callers must tell null
        /// apart from false.
        /// </summary>
        public bool? CheckMojodi(int CustomerID)
        {
            bool CheckProduct = false;
            List<Storage> LiatStorage = new List<Storage>();
            try
            {
                using (AccountingDataContextDataContext dbaccounting = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    bool? checkUser = false;
                    // User 1 skips the option lookup; other users need option code 15, and a
                    // missing option row gives null, which fails the check below.
                    if (SharedClassStatic.USID == 1)
                        checkUser = true;
                    else
                        checkUser = dbaccounting.UserOptionDetails.Where(w => w.UserId == SharedClassStatic.USID && w.UserOptionDetail_Code == 15).Select(w => w.UserOptionDetail_State).FirstOrDefault();

                    if (checkUser == true)
                    {
                        // An unknown customer or a null flag leaves CheckProduct false.
                        checkUser = dbaccounting.Customers.Where(w => w.Customer_ID == CustomerID).Select(w => w.Customer_BongahMojodiMinus).FirstOrDefault();
                        CheckProduct = checkUser == true ? true : false;
                    }
                }

                return CheckProduct;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;
            }
        }
        public List<CarDriver> Check_Repeat_FullName_Tell(string _FullName, string _Tell)
        {
            List<CarDriver> lstCarDriver;
            try
            {
                using (BongahDataContext db = new BongahDataContext())
                {
                    lstCarDriver = new List<CarDriver>();
                    lstCarDriver = db.CarDriver.Where(w => w.FullName == _FullName).ToList();
                    // The phone search runs only for a non-empty phone; an empty one would
                    // otherwise match drivers with a blank CellPhone.
                    if (!string.IsNullOrEmpty(_Tell))
                    {
                        lstCarDriver.AddRange(db.CarDriver.Where(w => w.CellPhone == _Tell).ToList());
                    }
                    // Distinct uses CarDriver's own equality, so a driver found by both name and
                    // phone appears once only if both copies compare equal.
                    lstCarDriver = lstCarDriver.Distinct().ToList();
                    return lstCarDriver;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // Reached only after an exception, so null means the lookup failed, not that no driver
            // matched.
            return null;
        }
        public List<csSelectDate> LoadGregorianDate()
        {
            List<csSelectDate> lstdate = new List<csSelectDate>();
            try
            {

                lstdate.Add(new csSelectDate() { idDate = 1, DateTitle = "    " });
                // The loop runs for i from 1 to 7, adding IDs 2 to 8 titled 2012 to 2018 after the
                // blank entry with ID 1.
                for (int i = 1; i < 8; i++)
                {
                    lstdate.Add(new csSelectDate() { idDate = i + 1, DateTitle = (2011 + i).ToString() });
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return lstdate;
        }
        public void MinProduct()
        {
            try
            {
                List<Product> lstproid = new List<Product>();
                List<Customer> lstCusid = new List<Customer>();
                using (AccountingDataContextDataContext dbaccounting = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // ToList runs both queries while the accounting context is still open; the
                    // loaded lists stay local to this method.
                    lstproid = dbaccounting.Products.Where(w => w.Product_Recycle == false || w.Product_Recycle == null).ToList();
                    lstCusid = dbaccounting.Customers.Where(w => w.Customer_Recycle == false || w.Customer_Recycle == null).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
