/*
 * Answers lookup and validation questions about invoice records (Factors) and related tables
 * through LINQ to SQL. Each method opens its own data context with GetContaxt().GetContaxta(1,
 * ""), runs one or a few queries, and disposes the context before returning. No state is kept
 * between calls. When anything throws, the exception goes to ClassExceptions.exeption and a fixed
 * fallback is returned (an empty list, null, false or true). Callers cannot tell that fallback
 * apart from a real answer.
 */
using AutoMapper;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.OperationRegister.FactorClass;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using System.Linq;
using DataBase.Class;

namespace DataBase.GetFromDatabase
{
    public partial class GetFactorForLoad
    {
        /// <summary>
        /// Builds at most one report row. A row is built for a factor that matches the ID, has
        /// clear status null, 0 or 1, has refer ID 1 or 2, and is not recycled.
        /// </summary>
        public List<csFactorClear> GetNotClearFactorReport(int? FactorID)
        {
            AccountingDataContext.Factor lstFactor = new Factor();
            List<csFactorClear> lstHa = new List<csFactorClear>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext contaxt = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // The lifted comparison is false for a null FactorID, so the query runs only
                    // for positive IDs.
                    if (FactorID > 0 )
                        lstFactor =
                            contaxt.Factors.FirstOrDefault(
                                w =>
                                w.Factor_ID == FactorID && (w.Factor_ClearStatus == null || w.Factor_ClearStatus == 0 || w.Factor_ClearStatus == 1) &&
                                (w.Factor_ReferID == 2 || w.Factor_ReferID == 1) && (w.Factor_Recycle==false || w.Factor_Recycle==null));
                    // FirstOrDefault gives null when no row matches, which leaves the list empty.
                    if (lstFactor != null)
                    {

                        // The customer is read with a separate query keyed on the factor's
                        // customer ID.
                        Customer cu = contaxt.Customers.Where(w => w.Customer_ID == lstFactor.Factor_CustomerID).FirstOrDefault();
                        csFactorClear FC = new csFactorClear();
                        // A missing date falls back to the current time, and a missing number or
                        // amount falls back to 0.
                        FC.FactorDate = lstFactor.Factor_FactorDate ?? System.DateTime.Now;
                        FC.FactorID = lstFactor.Factor_ID;
                        FC.FactorNumber = lstFactor.Factor_FactorNum ?? 0;
                        FC.TotalAmount = lstFactor.Factor_TotalAmount ?? 0;
                        // The Visitor navigation property is read while the context is still open.
                        // The name is empty when there is no visitor.
                        FC.VisitorName = lstFactor.Visitor != null ? lstFactor.Visitor.Visitor_Name + " " + lstFactor.Visitor.Visitor_Family : "";
                        FC.CustomerID = lstFactor.Factor_CustomerID;
                        FC.CustomerNameFamily = cu.Customer_Name + " " + cu.Customer_family;
                        FC.isSelect = false;
                        lstHa.Add(FC);
                        foreach (csFactorClear item in lstHa)
                        {
                            // Sum over nullable amounts gives null for a factor with no receipts,
                            // hence the ?? 0. For example, receipts of 100 and 250 give 350.
                            item.ReciveAmount = contaxt.FactorRecives.Where(w => w.FactorRecive_FactorID == item.FactorID).Sum(s => s.FactorRecive_Amount) ?? 0;
                        }
                    }
                }
            }
            catch (Exception ext)
            {
                ClassExceptions.exeption(ext, "");
            }
            return lstHa;
        }
        /// <summary>
        /// Returns the non-recycled PishFactor with this ID. It returns null when there is no match
        /// and also after an error.
        /// </summary>
        public PishFactor GetCheckExitID(int? _PishFactor_ID)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext contaxt = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    PishFactor lstpish = contaxt.PishFactors.Where(c => c.PishFactor_ID == _PishFactor_ID && (c.PishFactor_Recycle == null || c.PishFactor_Recycle == false)).FirstOrDefault();
                    return lstpish;
                }
            }
            catch (Exception ext)
            {
                ClassExceptions.exeption(ext, "");
            }
            return null;
        }
        public bool GetCheckHavale(int? _Havale_ID)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext contax = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // True when any HavaleFactorProduce row of type 1 points at this havale. An
                    // error also yields false.
                    return contax.HavaleFactorProduces.Any(c => c.HavaleFactorProduce_HavaleID == _Havale_ID && c.HavaleFactorProduce_Type == 1);
                }
            }
            catch (Exception ext)
            {
                ClassExceptions.exeption(ext, "");
            }
            return false;

        }

        /// <summary>
        /// Gives the earliest date the user may still edit back to, or null when the
        /// DeleteBackEditOperation option is 0 or less.
        /// </summary>
        public DateTime? GetLastEditOperation()
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext contaxt = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // The option value is used as a number of days.
                    decimal DeleteBackEditOperation = new ClassUserOptions().CheckOption_DecimalValue(SharedDLL.Resource.OptionDescription.UserOptionBaseOptions.DeleteBackEditOperation);
                    if (DeleteBackEditOperation > 0)
                    {
                        // Takes the latest DateDoc among the current USID's non-recycled
                        // accounting documents. Now is used when there are none or all dates are
                        // null.
                        DateTime dateMax = contaxt.AccountingDocuments.Where(
                              w => w.AccountingDocument_USID == SharedClassStatic.USID && (w.AccountingDocument_Recycle == false || w.AccountingDocument_Recycle == null)).Max(
                                  w => w.AccountingDocument_DateDoc) ?? DateTime.Now;
                        // A latest date in the past is raised to now. With the option at 7, a
                        // document dated earlier gives a result of now minus 7 days. A document
                        // dated 3 days ahead gives a result 4 days ago.
                        if (dateMax < DateTime.Now) dateMax = DateTime.Now;
                        // The decimal is negated and then converted with Convert.ToInt32, which
                        // rounds a fractional day count to the nearest whole number before
                        // subtracting.
                        dateMax = dateMax.AddDays(Convert.ToInt32(-DeleteBackEditOperation));
                        return dateMax;
                    }
                }
            }
            catch (Exception ext)
            {
                ClassExceptions.exeption(ext, "");
            }
            return null;
        }
        /// <summary>
        /// True when a non-recycled factor of the same refer type already carries this request
        /// number.
        /// </summary>
        public bool RepeateRequestNumber(int ReferFactor, decimal? requestNum)
        {
            bool check = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext contaxt = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    if (contaxt.Factors.Any(w => w.Factor_ReferID == ReferFactor && w.Factor_RequestNumber == requestNum && (w.Factor_Recycle == false || w.Factor_Recycle == null)))    // chech tekerare bodan factor
                    {
                        check = true;
                    }
                }
            }
            catch (Exception ext)
            {
                ClassExceptions.exeption(ext, "");
            }
            return check;
        }

        public bool GetCheckNextFactor(decimal factorNumber)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext contaxt = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Max ignores recycled factors and yields null when none remain.
                    decimal? maxNumFactor = contaxt.Factors.Where(c => c.Factor_Recycle == null || c.Factor_Recycle == false).Max(w => w.Factor_FactorNum);
                    // Only a number exactly one above the current maximum returns false. With a
                    // maximum of 120, 121 gives false and 125 gives true. A null maximum never
                    // matches, so it gives true.
                    if ((factorNumber - 1) == maxNumFactor)
                    {
                        return false;
                    }
                    else
                        return true;
                }
            }
            catch (Exception ext)
            {
                ClassExceptions.exeption(ext, "");
            }
            // An error also reports true.
            return true;
        }

        public bool GetCheckLastFactor(decimal factorNumber)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext contaxt = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Despite its name, maxNumFactor holds the smallest non-recycled factor number
                    // here.
                    decimal? maxNumFactor = contaxt.Factors.Where(c => c.Factor_Recycle == null || c.Factor_Recycle == false).Min(w => w.Factor_FactorNum);
                    // Only a number exactly one below the minimum returns false. With a minimum of
                    // 10, 9 gives false and 8 gives true.
                    if ((factorNumber + 1) == maxNumFactor)
                    {
                        return false;
                    }
                    else
                        return true;
                }
            }
            catch (Exception ext)
            {
                ClassExceptions.exeption(ext, "");
            }
            // An error reports true, the same as any non-matching number.
            return true;
        }
        
    }
}
