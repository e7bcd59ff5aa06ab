/*
 * Manages customer-club reward rules and turns them into loyalty points for a sale. Rules are read
 * as active (non-recycled) rows, and Save replaces the whole active set: it recycles every current
 * row, inserts list entries with ID 0 as new rows, and writes entries with an ID as new rows
 * linked back to their old ones. ProcessRules reads the active rules through GetAllRules and, for
 * one invoice, adds up the points each rule in its date window awards. Every public method catches
 * and logs its own exceptions, returning an empty list, false or an empty card instead of
 * throwing.
 */
using SharedDLL.fld_ControlClass.fld_CustomerClub;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedDLL.DocumentEngine.InsertOperation
{
    public class InsertEditDeleteCustomerClubRules
    {
        /// <summary>
        /// Returns the non-recycled rules numbered from 1 in query order, with product name and
        /// code looked up per rule; a rule whose product is not found gets a null name and code 0.
        /// </summary>
        public List<csCustomerClubRule> GetAllRules()
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = (AccountingDataContext.AccountingDataContextDataContext)new DatabaseContext.GetContaxt().GetContaxta(1,""))
                {
                    // An empty table short-circuits to an empty list, so no rule query or product
                    // lookups are run.
                    if (dbCon.CustomerClubRules.Any())
                    {
                        var data = dbCon.CustomerClubRules.Where(p => p.CustomerClubRules_Recycle == false).ToList();
                        // The counter is captured by the Select lambda and incremented once per
                        // projected item, so row numbers follow list order.
                        int cnt = 1;
                        return data.Select(q => new csCustomerClubRule
                        {
                            row = cnt++,
                            ID = q.CustomerClubRules_ID,
                            EndDate = q.CustomerClubRules_EndDate,
                            StartDate = q.CustomerClubRules_StartDate,
                            fromPrice = q.CustomerClubRules_fromPrice ?? 0,
                            ToPrice = q.CustomerClubRules_ToPrice ?? 0,
                            PointPrice = q.CustomerClubRules_PointPrice ?? 0,
                            ProductID = q.CustomerClubRules_ProductID ?? 0,
                            ProductName = dbCon.Products.FirstOrDefault(w => w.Product_ID == q.CustomerClubRules_ProductID)?.Product_Name,
                            ProductCode = dbCon.Products.FirstOrDefault(w => w.Product_ID == q.CustomerClubRules_ProductID)?.Product_Code ?? 0
                        }).ToList();
                    }
                    else
                    {
                        return new List<csCustomerClubRule>();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return new List<csCustomerClubRule>();
            }
        }

        /// <summary>
        /// Replaces the active rule set with the given list, so any active rule left out of the
        /// list stays recycled after the call.
        /// </summary>
        public bool Save(List<csCustomerClubRule> rules)
        {
            try
            {
                // Recycling all current rows first means the Edit step below finds its old rows
                // already recycled and only adds the EditID link to them.
                var lastRules = GetAllRules();
                Delete(lastRules);
                var insertrules = rules.Where(p => p.ID == 0).ToList();
                Insert(insertrules);
                var Editrules = rules.Where(p => p.ID != 0).ToList();
                // Insert, Edit and Delete log their own exceptions instead of throwing, so
                // reaching this return does not show that each step stored its rows.
                Edit(Editrules);
                return true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }

        /// <summary>
        /// Stamps every new row with the current time and the user in SharedClassStatic.USID, and
        /// submits all of them in one SubmitChanges call.
        /// </summary>
        private bool Insert(List<csCustomerClubRule> rules)
        {
            try
            {
                var data = rules.Select(p => new AccountingDataContext.CustomerClubRule
                {
                    CustomerClubRules_DateSet = DateTime.Now,
                    CustomerClubRules_StartDate = p.StartDate,
                    CustomerClubRules_EndDate = p.EndDate,
                    CustomerClubRules_fromPrice = p.fromPrice,
                    CustomerClubRules_ToPrice = p.ToPrice,
                    CustomerClubRules_PointPrice = p.PointPrice,
                    CustomerClubRules_ProductID = p.ProductID,
                    CustomerClubRules_USID = SharedClassStatic.USID
                }).ToList();

                using (AccountingDataContext.AccountingDataContextDataContext dbCon = (AccountingDataContext.AccountingDataContextDataContext)new DatabaseContext.GetContaxt().GetContaxta(1, ""))
                {
                    dbCon.CustomerClubRules.InsertAllOnSubmit(data);
                    dbCon.SubmitChanges();
                }
                return true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }

        /// <summary>
        /// For each rule it writes a fresh row and recycles the row with the rule's ID, setting its
        /// EditID to the new row's ID.
        /// </summary>
        private void Edit(List<csCustomerClubRule> rules)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = (AccountingDataContext.AccountingDataContextDataContext)new DatabaseContext.GetContaxt().GetContaxta(1, ""))
                {
                    // All per-item submits run inside this scope, so an exception before Complete
                    // rolls back every rule written by this call.
                    using (System.Transactions.TransactionScope scope = new System.Transactions.TransactionScope())
                    {
                        foreach (var item in rules)
                        {
                            var newRules = new AccountingDataContext.CustomerClubRule
                            {
                                CustomerClubRules_DateSet = DateTime.Now,
                                CustomerClubRules_StartDate = item.StartDate,
                                CustomerClubRules_EndDate = item.EndDate,
                                CustomerClubRules_fromPrice = item.fromPrice,
                                CustomerClubRules_ToPrice = item.ToPrice,
                                CustomerClubRules_PointPrice = item.PointPrice,
                                CustomerClubRules_ProductID = item.ProductID,
                                CustomerClubRules_USID = SharedClassStatic.USID
                            };

                            dbCon.CustomerClubRules.InsertOnSubmit(newRules);
                            // The new row must be submitted here because its generated ID only
                            // exists after SubmitChanges, and the old row's EditID below needs it.
                            dbCon.SubmitChanges();

                            // An ID with no matching row still gets its new row; only the recycle
                            // and link step is skipped.
                            var data = dbCon.CustomerClubRules.FirstOrDefault(p => p.CustomerClubRules_ID == item.ID);
                            if (data != null)
                            {
                                data.CustomerClubRules_Recycle = true;
                                data.CustomerClubRules_RecycleDate = DateTime.Now;
                                data.CustomerClubRules_RecycleUSID = SharedClassStatic.USID;
                                data.CustomerClubRules_EditID = newRules.CustomerClubRules_ID;
                            }
                            dbCon.SubmitChanges();
                        }
                        scope.Complete();
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// A soft delete that only sets the recycle flag, date and user; IDs with no row are
        /// skipped, and all changes go in one submit.
        /// </summary>
        private void Delete(List<csCustomerClubRule> rules)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = (AccountingDataContext.AccountingDataContextDataContext)new DatabaseContext.GetContaxt().GetContaxta(1, ""))
                {
                    foreach (var item in rules)
                    {
                        var data = dbCon.CustomerClubRules.FirstOrDefault(p => p.CustomerClubRules_ID == item.ID);
                        if (data != null)
                        {
                            data.CustomerClubRules_Recycle = true;
                            data.CustomerClubRules_RecycleDate = DateTime.Now;
                            data.CustomerClubRules_RecycleUSID = SharedClassStatic.USID;
                        }
                    }
                    dbCon.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Returns an empty card when the invoice's Factor_ReferID is not 2; otherwise the card
        /// holds the points from all active rules added together.
        /// </summary>
        public csDiscountCard ProcessRules(int factorID)
        {
            try
            {
                var rules = GetAllRules();
                decimal sumPoints = 0;
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = (AccountingDataContext.AccountingDataContextDataContext)new DatabaseContext.GetContaxt().GetContaxta(1,""))
                {
                    // An unknown invoice ID makes FirstOrDefault return null, and the resulting
                    // exception is caught below, so the caller gets an empty card.
                    int? returnFatorID = dbCon.Factors.FirstOrDefault(p => p.Factor_ID == factorID).Factor_ReferID;
                    if (returnFatorID != 2)
                    {
                        return new csDiscountCard{};
                    }
                    var facDetails = dbCon.FactorDetails.Where(p => p.FactorDetail_FactorID == factorID)
                    .Select(p => new
                    {
                        total = p.FactorDetail_TotalAmount,
                        productID = p.FactorDetail_ProductID,
                        productCode = p.Product.Product_Code
                    }).ToList();
                    foreach (var item in rules)
                    {
                        // A rule counts only while StartDate is at or before now and EndDate at or
                        // after now.
                        if (!(item.StartDate > DateTime.Now || item.EndDate < DateTime.Now))
                        {
                            //میزان خرید کاربر از این محصول
                            var sumFactorItems = facDetails.Where(p => p.productCode.ToString().StartsWith(item.ProductCode.ToString())).Sum(q => q.total);
                            int countAwards = 0;
                            // Spend must be strictly above fromPrice to earn anything. Below
                            // ToPrice, or when ToPrice is 0 (no upper price), it earns one award;
                            // otherwise it earns whole multiples of ToPrice. With fromPrice 100,
                            // ToPrice 500 and PointPrice 10, spend 300 gives 10 points and 1200
                            // gives 20.
                            if (sumFactorItems > item.fromPrice)
                            {
                                if (item.ToPrice == 0 || sumFactorItems < item.ToPrice)
                                {
                                    countAwards = 1;
                                }
                                else
                                {
                                    countAwards = (int)(sumFactorItems / item.ToPrice);
                                }
                            }
                            // Points from every active rule are added together, so one invoice
                            // line can earn points under several rules whose codes share a prefix.
                            sumPoints += (countAwards * item.PointPrice);
                        }
                    }
                    return new csDiscountCard { pointPrice = sumPoints };
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return new csDiscountCard { };
            }
        }
    }
}
