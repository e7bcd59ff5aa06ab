/*
 * Reads production-plan ("pish produce") records and product unit choices from the accounting
 * database. Each public query opens its own data context through GetContaxta, runs one LINQ query
 * that leaves out recycled rows, and disposes the context before returning. On failure, the
 * exception goes to ClassExceptions.exeption and the method returns its starting value: an empty
 * list, zero or null. SetUnitList builds a product's selectable units, and GetDefaultUnit picks
 * one of them.
 */
namespace SharedDLL.DocumentEngine.OperationLoad
{
    using SharedDLL.DatabaseContext;
    using SharedDLL.fld_ControlClass.fld_Produce;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Windows;
    using System.Windows.Documents;
    using Microsoft.AspNet.SignalR.Client;
    using System.Dynamic;
    using SharedDLL.fld_ControlClass.fld_JournalClass;
    using static SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail;
    using AccountingDataContext;
    using System.Data.Linq;
    using DevExpress.Xpf.Grid;
    using Newtonsoft.Json;
    using System.Security.Cryptography;

    public partial class csGetProduceOperation
    {
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Builds the list in fixed order (first, second, third unit) and skips any slot whose ID
        /// is null or zero. The title is looked up in lstAllUnit and is null when no unit there has
        /// that ID. For example, a product with only its first and third units set yields two
        /// entries.
        /// </summary>
        private List<csSelectUnit> SetUnitList(AccountingDataContext.Product product, List<AccountingDataContext.Unit> lstAllUnit)
        {
            List<csSelectUnit> lstUnit = new List<csSelectUnit>();
            csSelectUnit goSelectUnit = new csSelectUnit();
            try
            {
                if (product.Product_UnitFirst_ID != 0 && product.Product_UnitFirst_ID != null)
                {
                    lstUnit.Add(new csSelectUnit
                    {
                        idUnit = product.Product_UnitFirst_ID ?? 0,
                        unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault()
                    });
                }
                if (product.Product_UnitSecond != 0 && product.Product_UnitSecond != null)
                {
                    lstUnit.Add(new csSelectUnit
                    {
                        idUnit = product.Product_UnitSecond ?? 0,
                        unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault()
                    });
                }
                if (product.Product_UnitThird != 0 && product.Product_UnitThird != null)
                {
                    lstUnit.Add(new csSelectUnit
                    {
                        idUnit = product.Product_UnitThird ?? 0,
                        unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault()
                    });
                }
            }
            catch (Exception ex)
            {
                // The failure is logged, and any units added before it are still returned.
                ClassExceptions.exeption(ex, "");
            }
            return lstUnit;
        }

        #region pishProduce
        public List<PishProduceDetail> GetPishProduceDefination(int PishProduceID)
        {
            List<PishProduceDetail> lstFactorDetail = new List<PishProduceDetail>();
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // The recycle filter checks the parent PishProduce, so details are dropped
                    // only when their header's recycle flag is true; headers with a null or false
                    // flag keep their details.
                    lstFactorDetail = dbCon.PishProduceDetails.Where(w => w.PishProduce.PishProduce_Recycle != true && w.PishProduceDetail_PishProduceID == PishProduceID).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return lstFactorDetail;
        }
        public decimal GetFishID()
        {
            decimal functionReturnValue = 0M;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Only factors with refer ID 1 whose recycle flag is false or null are
                    // counted. Max yields null when no factor matches.
                    decimal? numMax = dbCon.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_ReferID == 1).Max(m => m.Factor_FactorNum);
                    // The next number is the highest existing number plus one: a maximum of 41
                    // gives 42, and no matching factor gives 1. The result stays 0 only when the
                    // query throws.
                    functionReturnValue = ((numMax != null) ? numMax ?? 0 : (numMax ?? 0)) + 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return functionReturnValue;
        }
        public List<PishProduceDetail> GetPishFactorDefination(int PishProduceID)
        {
            List<PishProduceDetail> lstFactorDetail = new List<PishProduceDetail>();
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // This runs the same query as GetPishProduceDefination, so both return the
                    // same rows for a given ID.
                    lstFactorDetail = dbCon.PishProduceDetails.Where(w => w.PishProduce.PishProduce_Recycle != true && w.PishProduceDetail_PishProduceID == PishProduceID).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return lstFactorDetail;
        }

        public PishProduce GetCheckExitID(int? _PishProduce_ID)
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Returns the header only when it exists and its recycle flag is null or
                    // false. Otherwise FirstOrDefault gives null.
                    return dbCon.PishProduces.Where(c => c.PishProduce_ID == _PishProduce_ID && (c.PishProduce_Recycle == null || c.PishProduce_Recycle == false)).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // This line is reached only after an exception has been logged.
            return null;
        }
        #endregion  pishProduce

        private csSelectUnit GetDefaultUnit(AccountingDataContext.Product product, List<AccountingDataContext.Unit> lstAllUnit)
        {
            List<csSelectUnit> lstPU = SetUnitList(product, lstAllUnit);
            // A default of zero or below means no default is set, so the first available unit is
            // used. Otherwise the unit with that ID is returned, or null when none of the
            // product's three unit slots holds it.
            if (product.Product_DefaultUnitShow <= 0)
                return lstPU.FirstOrDefault();
            return lstPU.Where(p => p.idUnit == product.Product_DefaultUnitShow).FirstOrDefault();
        }
    }
}
