/*
 * Finds the next document number for a refer type by reading the highest live number (Recycle
 * false or null) and adding one. Without a supplied context it opens its own through
 * GetContaxta(1) and picks the source by ReferFactor: PishFactors for 33 and 46, CurrencyOrders
 * for 51, and otherwise Factors, which may be bounded by a FactorGroup's number range. With a
 * supplied context only the plain Factors maximum for that refer ID is used. Errors are logged and
 * yield 0.
 */
using System;
using System.Linq;
using System.Windows;

namespace SharedDLL.GetFromSharedDLL
{
    public class DistributionFactorNumber
    {
        public decimal GetFactorNumber(int ReferFactor,int FactorGroupID,AccountingDataContext.AccountingDataContextDataContext dbConNew=null)
        {
            // Stays 1 and is returned as is when a FactorGroupID is given but no such group row
            // exists.
            decimal Result = 1;
            try
            {
                if (dbConNew == null)
                {

                    using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                    {
                        if (ReferFactor == 33 || ReferFactor == 46)
                        {
                            // Max over an empty set gives null, so ?? 0 makes the first number 1;
                            // existing numbers 7 and 12 give 13.
                            decimal qRes = dbCon.PishFactors.Where(w => (w.PishFactor_Recycle == false || w.PishFactor_Recycle == null) && w.PishFactor_ReferID == ReferFactor).Max(s => s.PishFactor_FactorNum) ?? 0;
                            Result = qRes + 1;
                        }
                        else if (ReferFactor == 51)
                        {
                            // For 51 the sequence comes from CurrencyOrder_FishID, not from a
                            // factor number column.
                            decimal qRes = dbCon.CurrencyOrders.Where(w => (w.CurrencyOrder_Recycle == false || w.CurrencyOrder_Recycle == null) && w.CurrencyOrder_ReferID == ReferFactor).Max(m => m.CurrencyOrder_FishID) ?? 0;
                            Result = qRes + 1;
                        }
                        else
                        {

                            if (FactorGroupID == 0)
                            {
                                if (ReferFactor == 1)
                                {
                                    // For ReferFactor 1, rows with refer ID 51 are counted in the
                                    // same maximum, so both types share one sequence.
                                    decimal qRes = dbCon.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && (w.Factor_ReferID == ReferFactor || w.Factor_ReferID == 51)).Max(s => s.Factor_FactorNum) ?? 0;
                                    Result = qRes + 1;
                                }
                                else
                                {
                                    decimal qRes = dbCon.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_ReferID == ReferFactor).Max(s => s.Factor_FactorNum) ?? 0;
                                    Result = qRes + 1;
                                }
                                // When option 421 is on and ReferFactor is 2, the PishFactors
                                // sequence for refer ID 33 is also checked and the larger next
                                // number wins: a Factors max of 10 and a PishFactors max of 15
                                // return 16, otherwise 11.
                                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(421, dbCon) && ReferFactor == 2)
                                {
                                    decimal FromPish = dbCon.PishFactors.Where(w => (w.PishFactor_Recycle == false || w.PishFactor_Recycle == null) && w.PishFactor_ReferID == 33).Max(s => s.PishFactor_FactorNum) ?? 0;
                                    FromPish = FromPish + 1;
                                    if (FromPish > Result)
                                    {
                                        return FromPish;
                                    }
                                }
                            }
                            else
                            {
                                var facGroup = dbCon.FactorGroups.Where(w => w.FactorGroup_ID == FactorGroupID).FirstOrDefault();
                                if (facGroup != null)
                                {
                                    // Only numbers inside the group's start-to-end range count, so
                                    // other groups of the same type do not affect the result. When
                                    // the group is exhausted, all numbers from StartNumber upwards
                                    // count and the result can exceed EndNumber, because there is
                                    // no check against it.
                                    decimal MaxInCurrGroup = dbCon.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_ReferID == ReferFactor && w.Factor_FactorNum >= facGroup.FactorGroup_StartNumber && w.Factor_FactorNum <= facGroup.FactorGroup_EndNumber).Max(s => s.Factor_FactorNum) ?? 0;
                                    // Example: in group 1000 to 1999 with 1999 already used, the
                                    // search widens to every number from 1000 up, so a stored 2005
                                    // gives 2006.
                                    if (MaxInCurrGroup >= facGroup.FactorGroup_EndNumber)
                                    {
                                        MaxInCurrGroup = dbCon.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_ReferID == ReferFactor && w.Factor_FactorNum >= facGroup.FactorGroup_StartNumber).Max(s => s.Factor_FactorNum) ?? 0;
                                    }
                                    // A maximum of 0 means the group has no live number yet, so
                                    // numbering starts at StartNumber itself rather than
                                    // StartNumber + 1; the int cast drops any fraction.
                                    if (MaxInCurrGroup == 0)
                                    {
                                        Result = (int)facGroup.FactorGroup_StartNumber;
                                    }
                                    else
                                    {
                                        Result = MaxInCurrGroup + 1;
                                    }
                                }

                            }
                        }
                    }

                }
                else
                {
                    // A supplied context skips refer types 33, 46 and 51, the group range and
                    // option 421, and is not disposed here, so its owner keeps control of it.
                    decimal qRes = dbConNew.Factors.Where(w => (w.Factor_Recycle == false || w.Factor_Recycle == null) && w.Factor_ReferID == ReferFactor).Max(s => s.Factor_FactorNum) ?? 0;
                    Result = qRes + 1;
                }
                return Result;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and 0 is returned instead of being thrown.
                ClassExceptions.exeption(ex, "");
                return 0;
            }
        }
    }
}
