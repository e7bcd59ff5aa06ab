using System;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;

namespace DataBase.SaveToDatabase
{
    /// <summary>
    /// Saves and deletes visitors and visitor groups.
    /// </summary>
    public class InsertEditVisitor
    {
        /// <summary>
        /// Deletes a visitor that has no activity. A visitor named on any invoice, pre-invoice,
        /// production order, receipt, currency order, accounting line, customer or commission row
        /// is kept and 0 is returned ("has activity and cannot be removed"), as is an unknown id.
        /// Returns 1 when the row was deleted; a failure is reported and gives -1.
        /// </summary>
        public int DeleteVisitor(int VisitorID)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    Visitor visitor = db.Visitors.FirstOrDefault(v => v.Visitor_Id == VisitorID);
                    if (visitor == null)
                        return 0;

                    bool used = db.Factors.Any(f => f.Factor_VisitorID == VisitorID)
                        || db.FactorDetails.Any(f => f.FactorDetail_VisitorID == VisitorID)
                        || db.PishFactors.Any(f => f.PishFactor_VisitorID == VisitorID)
                        || db.PishFactorDeatails.Any(f => f.PishFactorDetail_VisitorID == VisitorID)
                        || db.PishProduces.Any(f => f.PishProduce_VisitorID == VisitorID)
                        || db.PishProduceDetails.Any(f => f.PishProduceDetail_VisitorID == VisitorID)
                        || db.RecivePayments.Any(r => r.RecivePayment_VisitorID == VisitorID)
                        || db.CurrencyOrders.Any(c => c.CurrencyOrder_VisitorID == VisitorID)
                        || db.AccountingDocDetails.Any(a => a.AccountingDocDetail_Visitor_ID == VisitorID)
                        || db.Customers.Any(c => c.Customer_Visitor_Id == VisitorID)
                        || db.VisitorProductPercents.Any(p => p.VisitorProductPercent_VisitorID == VisitorID);
                    if (used)
                        return 0;

                    db.Visitors.DeleteOnSubmit(visitor);
                    db.SubmitChanges();
                    return 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return -1;
            }
        }

        /// <summary>
        /// Saves a visitor group and returns its id. Without an id (null or 0) the group is added
        /// as a new row; with an id the stored row gets the group's name and description, and 0 is
        /// returned when no row has that id. A failure is reported and gives -1.
        /// </summary>
        public int SaveVisitorGroup(VisitorGroup group, int? VisitorGroupID = null)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    if (VisitorGroupID == null || VisitorGroupID == 0)
                    {
                        VisitorGroup newGroup = new VisitorGroup
                        {
                            VisitorGroup_Group = group.VisitorGroup_Group,
                            VisitorGroup_Description = group.VisitorGroup_Description
                        };
                        db.VisitorGroups.InsertOnSubmit(newGroup);
                        db.SubmitChanges();
                        return newGroup.VisitorGroup_ID;
                    }

                    VisitorGroup stored = db.VisitorGroups.FirstOrDefault(g => g.VisitorGroup_ID == VisitorGroupID);
                    if (stored == null)
                        return 0;
                    stored.VisitorGroup_Group = group.VisitorGroup_Group;
                    stored.VisitorGroup_Description = group.VisitorGroup_Description;
                    db.SubmitChanges();
                    return stored.VisitorGroup_ID;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return -1;
            }
        }

        /// <summary>
        /// Deletes a visitor group that no visitor belongs to and returns its id. A group still
        /// holding visitors, or an unknown id, is kept and gives 0; a failure is reported and
        /// gives -1.
        /// </summary>
        public int DeleteVisitorGroup(int VisitorGroupID)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    VisitorGroup stored = db.VisitorGroups.FirstOrDefault(g => g.VisitorGroup_ID == VisitorGroupID);
                    if (stored == null || db.Visitors.Any(v => v.Visitor_Group_ID == VisitorGroupID))
                        return 0;
                    db.VisitorGroups.DeleteOnSubmit(stored);
                    db.SubmitChanges();
                    return VisitorGroupID;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return -1;
            }
        }
    }
}
