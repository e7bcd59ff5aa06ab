/*
 * Merges pre-invoices (PishFactors) per customer and finds newly added ones. For each customer,
 * the pre-invoices are sorted by factor number and every later one is folded into the first. Each
 * fold moves detail lines and adds the total, then recycles the merged one, all in its own
 * database context and TransactionScope. Earlier folds stay committed if a later one fails or is
 * skipped.
 */
using AccountingDataContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace SharedDLL.fld_ControlClass.fld_PishFactor
{
    public class PishFactor_Helper
    {
        public void AggregationPishFactor(List<ClassFactor> pishfactors)
        {
            // Every distinct customer ID is processed separately, so pre-invoices of different
            // customers are never merged together.
            var faktors_customer = from p in pishfactors
                                   group p by p.Factor_CustomerID into P_F
                                   select P_F.Key;
            foreach (var item in faktors_customer)
            {
                List<ClassFactor> sorted_pishfactors = (from p in pishfactors where p.Factor_CustomerID == item orderby p.Factor_FactorNum select p).ToList();
                CollectTogether(sorted_pishfactors);
            }

        }
        public void AggregationPishFactor(List<ClassFactor> pishfactors,int _customerID)
        {
            List<ClassFactor> sorted_pishfactors = (from p in pishfactors where p.Factor_CustomerID == _customerID orderby p.Factor_FactorNum select p).ToList();
            CollectTogether(sorted_pishfactors);

        }
        private void CollectTogether(List<ClassFactor> list)
        {
            if (list.Count <= 1)
                return;
            // The lowest factor number becomes the base, and the others are appended to it in
            // ascending order.
            ClassFactor base_PishFactor = list.First();

            for (int i = 1; i <= list.Count - 1; i++)
            {
                AppendPishFactor(base_PishFactor, list[i]);
            }
        }
        private void AppendPishFactor(ClassFactor base_PishFactor, ClassFactor Second_pishFactor)
        {
            using (AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
            {
                using (TransactionScope Tscope = new TransactionScope())
                {

                    var second_factor = dbCon.PishFactors.Where(p => p.PishFactor_ID == Second_pishFactor.Factor_ID).FirstOrDefault();
                    var base_factor = dbCon.PishFactors.Where(p => p.PishFactor_ID == base_PishFactor.Factor_ID).FirstOrDefault();
                    // A pre-invoice with a positive visitor amount is left unmerged. Returning
                    // before Complete disposes the scope without committing, so no change is saved
                    // for it.
                    if (second_factor.PishFactor_VisitorAmount > 0)
                        return;
                    foreach (var item in dbCon.PishFactorDeatails.Where(p => p.PishFactorDetail_FactorID == Second_pishFactor.Factor_ID))
                    {
                        item.PishFactorDetail_FactorID = base_PishFactor.Factor_ID;
                        // Each moved line keeps the visitor of the pre-invoice it came from, since
                        // the base pre-invoice may have a different visitor.
                        item.PishFactorDetail_VisitorID = second_factor.PishFactor_VisitorID;
                    }
                    second_factor.PishFactor_Recycle = true;
                    second_factor.Factor_RecycleDateSet = DateTime.Now;
                    second_factor.PishFactor_RecycleUSID = SharedClassStatic.USID;
                    // Only the database row's total changes; the in-memory base_PishFactor passed
                    // in is not updated.
                    base_factor.PishFactor_TotalAmount += second_factor.PishFactor_TotalAmount;

                    dbCon.SubmitChanges();
                    Tscope.Complete();
                }
            }
        }
        public int NewPishFactorID()
        {
            int result = 0;


            // Returns the current highest PishFactor_ID, or 0 when the table is empty or the query
            // fails.
            try { using (AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext) { if (dbCon.PishFactors.Any()) result = dbCon.PishFactors.Max(y => y.PishFactor_ID); } }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

            return result;

        }
        public List<int> GetNewPishFactors(int oldID)
        {
             
                List<int> IDs = new List<int>();
            try { 
            using (AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
            {
                // Rows with a null recycle flag count as not recycled. Passing a value that
                // NewPishFactorID returned earlier gives the IDs added since then, as long as IDs
                // grow.
                IDs = dbCon.PishFactors.Where(y => y.PishFactor_ID > oldID && (y.PishFactor_Recycle == false || y.PishFactor_Recycle == null)).Select(p=>p.PishFactor_ID).ToList();
            }
                }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

            return IDs;

        }
    }
}
