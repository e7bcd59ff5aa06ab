/*
 * Generates free codes for new customers and for new child entries in the coding tree.
 * Get_Auto_Code loads live customers under a parent (or with no parent) and scans upward for the
 * first unused CustomerCode, returning it as text or an error marker. Customer_Coding and
 * Customer_CodingEkhtetamieh read the sorted child codings of a parent and return the first gap in
 * the sequence formed by appending a suffix to the parent, with the suffix width set by the
 * parent's size. Customer_Coding opens its own context, while Customer_CodingEkhtetamieh works on
 * the caller's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SharedDLL.GetFromSharedDLL
{
    public class csCustomerAutocode
    {
        /// <summary>
        /// Returns a full code for a top-level request or only the new digits for a child request,
        /// "-1" or "-2" when the range count is full, an empty string when nothing free is found,
        /// and null on exception.
        /// </summary>
        public string Get_Auto_Code(string _Parent)
        {
            try
            {
                string Code = "";
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // An empty parent maps to 0; other non-numeric text makes Convert.ToInt64
                    // throw, which ends in the catch and returns null.
                    long parentNum = _Parent == string.Empty ? 0 : Convert.ToInt64(_Parent);
                    // Customers with a null parent are loaded for every parent, so their codes
                    // block the same numbers in each scan.
                    var q_Customers = dbCon.Customers.Where(w => ((w.Customer_ParentNum == null) || (w.Customer_ParentNum == parentNum)) && ((w.Customer_Recycle == false)|| (w.Customer_Recycle == null))).ToList();
                    if (_Parent == "0" || _Parent == string.Empty)
                    {
                        // Top-level codes run from 101 to 9998, since the loop stops before 9999.
                        if (q_Customers.Count >= 9999)
                        {
                            Code = "-1";//کد تکراری
                            return Code;
                        }
                        for (int i = 101; i < 9999; i++)
                        {
                            // The first number held by no loaded customer wins: with 101 and 102
                            // taken the result is "103", and with no customers it is "101".
                            if (q_Customers.Any() == false || q_Customers.Any(a => a.Customer_CustomerCode == i) == false)
                            {
                                Code = i.ToString();
                                return Code;
                            }
                        }
                    }
                    else
                    {
                        // Parents of up to nine characters get a three-digit suffix; longer
                        // parents get six digits.
                        if (_Parent.Length <= 9)
                        {
                            if (q_Customers.Count >= 999)
                            {
                                Code = "-2";//کد تکراری
                                return Code;
                            }
                            // Candidates are full codes built by appending digits to the parent
                            // text, so parent "12" scans 12001 to 12999.
                            long start = long.Parse(_Parent + "001");
                            long end = long.Parse(_Parent + "999");
                            for (long i = start; i <= end; i++)
                            {
                                if (q_Customers.Any() == false || q_Customers.Any(a => a.Customer_CustomerCode == i) == false)
                                {
                                    // Only the appended digits are returned: for 12005 under "12",
                                    // Substring(2, 3) gives "005", keeping leading zeros.
                                    Code = i.ToString().Substring(_Parent.Length, 3);
                                    return Code;
                                }
                            }
                        }
                        else
                        {
                            // When this count is reached nothing is assigned, so the empty Code is
                            // returned further down.
                            if (q_Customers.Count >= 999999)
                            {
                                //خطای تکراری
                            }
                            else
                            {
                                // The parent plus six digits must fit in a long; a parent of 14 or
                                // more digits overflows, long.Parse throws and the catch returns
                                // null.
                                long start = long.Parse(_Parent + "000001");
                                long end = long.Parse(_Parent + "999999");
                                for (long i = start; i <= end; i++)
                                {
                                    if (q_Customers.Any() == false || q_Customers.Any(a => a.Customer_CustomerCode == i) == false)
                                    {
                                        Code = i.ToString().Substring(_Parent.Length, 6);
                                        return Code;
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached with Code still empty when a scan finds no free number or the six-digit
                // branch is full.
                return Code;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;
            }
        }
        /// <summary>
        /// Returns the next free child coding under _ashkhasCoding, -1 when the code after the last
        /// child is already used, or 0 when the parent is null, fits no supported range (for
        /// example 1000 to 10000), or an error occurs.
        /// </summary>
        public long Customer_Coding(long? _ashkhasCoding)
        {
            long Result = 0;


            
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Sorting ascending lets a walk from the first expected code find the lowest
                    // gap.
                    List<long?> q_Codings = dbCon.Codings.Where(w => w.Coding_Parent == _ashkhasCoding && (w.Coding_Recycle == false || w.Coding_Recycle == null)).Select(s => s.Coding_Coding).OrderBy(o => o.Value).ToList();
                    // A parent below 1000 takes a two-digit suffix, so parent 12 gets first child
                    // 1201.
                    if ((q_Codings).Count <= 0 && _ashkhasCoding < 1000)
                    {
                        return Result = long.Parse(_ashkhasCoding + "01");
                    }
                    else if ((q_Codings).Count > 0 && _ashkhasCoding < 1000)
                    {
                        long temp = long.Parse(_ashkhasCoding + "01");
                        // Each child is compared with the expected code; the first mismatch is a
                        // gap, so children 1201, 1202 and 1204 return 1203.
                        foreach (var item in q_Codings)
                        {
                            if (item.Value != temp)
                            {
                                return Result = temp;
                            }
                            temp++;
                            // With no gap, temp is one past the last child; the whole table is
                            // searched for that code under any parent, since 1201 to 1299 lead to
                            // 1300, which may lie in another parent's space.
                            if (item == q_Codings[q_Codings.Count - 1])
                            {
                                AccountingDataContext.Coding exe = dbCon.Codings.Where(w => w.Coding_Coding == temp && (w.Coding_Recycle == false || w.Coding_Recycle == null)).FirstOrDefault();
                                if (exe == null)
                                {
                                    return Result = temp;
                                }
                                else
                                {
                                    return Result = -1;
                                }

                            }

                        }
                    }
                    else if ((q_Codings).Count <= 0 && _ashkhasCoding < 100000 && _ashkhasCoding > 10000)
                    {
                        return Result = long.Parse(_ashkhasCoding + "00001");
                    }
                    else if ((q_Codings).Count > 0 && _ashkhasCoding < 100000 && _ashkhasCoding > 10000)
                    {
                        long temp = long.Parse(_ashkhasCoding + "00001");
                        foreach (var item in q_Codings)
                        {
                            if (item.Value != temp)
                            {
                                return Result = temp;
                            }
                            temp++;
                            if (item == q_Codings[q_Codings.Count - 1])
                            {
                                AccountingDataContext.Coding exe = dbCon.Codings.Where(w => w.Coding_Coding == temp && (w.Coding_Recycle == false || w.Coding_Recycle == null)).FirstOrDefault();
                                if (exe == null)
                                {
                                    return Result = temp;
                                }
                                else
                                {
                                    return Result = -1;
                                }
                            }
                        }
                    }
                    else if ((q_Codings).Count <= 0 && _ashkhasCoding < 10000000000 && _ashkhasCoding > 1000000000)
                    {
                        return Result = long.Parse(_ashkhasCoding + "0001");
                    }
                    else if ((q_Codings).Count > 0 && _ashkhasCoding < 10000000000 && _ashkhasCoding > 1000000000)
                    {
                        long temp = long.Parse(_ashkhasCoding + "0001");
                        foreach (var item in q_Codings)
                        {
                            if (item.Value != temp)
                            {
                                return Result = temp;
                            }
                            temp++;
                            if (item == q_Codings[q_Codings.Count - 1])
                            {

                                AccountingDataContext.Coding exe = dbCon.Codings.Where(w => w.Coding_Coding == temp && (w.Coding_Recycle == false || w.Coding_Recycle == null)).FirstOrDefault();
                                if (exe == null)
                                {
                                    return Result = temp;
                                }
                                else
                                {
                                    return Result = -1;
                                }
                            }
                        }
                    }
                    else if ((q_Codings).Count <= 0 && _ashkhasCoding < 100000000000000 && _ashkhasCoding > 10000000000000)
                    {
                        return Result = long.Parse(_ashkhasCoding.ToString() + "0001");
                    }
                    else if ((q_Codings).Count > 0 && _ashkhasCoding < 100000000000000 && _ashkhasCoding > 10000000000000)
                    {
                        long temp = long.Parse(_ashkhasCoding.ToString() + "0001");
                        foreach (var item in q_Codings)
                        {
                            if (item.Value != temp)
                            {
                                return Result = temp;
                            }
                            temp++;
                            if (item == q_Codings[q_Codings.Count - 1])
                            {
                                AccountingDataContext.Coding exe = dbCon.Codings.Where(w => w.Coding_Coding == temp && (w.Coding_Recycle == false || w.Coding_Recycle == null)).FirstOrDefault();
                                if (exe == null)
                                {
                                    return Result = temp;
                                }
                                else
                                {
                                    return Result = -1;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // Also reached when no branch matches or after an exception, leaving Result at 0.
            return Result;
        }
        /// <summary>
        /// Runs the same gap search as Customer_Coding on a context the caller owns and disposes;
        /// there is no 14-digit branch, and after the last child the next code is returned without
        /// a table-wide check.
        /// </summary>
        public long Customer_CodingEkhtetamieh(long? _ashkhasCoding, AccountingDataContext.AccountingDataContextDataContext dbCon)
        {
            long Result = 0;

            try
            {
                // Only rows whose Recycle is exactly false count here, so rows with a null flag
                // are left out, unlike in Customer_Coding.
                List<long?> q_Codings = dbCon.Codings.Where(w => w.Coding_Parent == _ashkhasCoding && w.Coding_Recycle == false).Select(s => s.Coding_Coding).OrderBy(o => o.Value).ToList();
                if ((q_Codings).Count <= 0 && _ashkhasCoding < 1000)
                {
                    return Result = long.Parse(_ashkhasCoding + "01");
                }
                else if ((q_Codings).Count > 0 && _ashkhasCoding < 1000)
                {
                    long temp = long.Parse(_ashkhasCoding + "01");
                    foreach (var item in q_Codings)
                    {
                        if (item.Value != temp)
                        {
                            return Result = temp;
                        }
                        temp++;
                        // With no gap the code after the last child is returned: children 1201 and
                        // 1202 give 1203.
                        if (item == q_Codings[q_Codings.Count - 1])
                        {
                            return Result = temp;
                        }
                    }
                }
                else if ((q_Codings).Count <= 0 && _ashkhasCoding < 100000 && _ashkhasCoding > 10000)
                {
                    return Result = long.Parse(_ashkhasCoding + "00001");
                }
                else if ((q_Codings).Count > 0 && _ashkhasCoding < 100000 && _ashkhasCoding > 10000)
                {
                    long temp = long.Parse(_ashkhasCoding + "00001");
                    foreach (var item in q_Codings)
                    {
                        if (item.Value != temp)
                        {
                            return Result = temp;
                        }
                        temp++;
                        if (item == q_Codings[q_Codings.Count - 1])
                        {
                            return Result = temp;
                        }
                    }
                }
                else if ((q_Codings).Count <= 0 && _ashkhasCoding < 10000000000 && _ashkhasCoding > 1000000000)
                {
                    return Result = long.Parse(_ashkhasCoding + "0001");
                }
                else if ((q_Codings).Count > 0 && _ashkhasCoding < 10000000000 && _ashkhasCoding > 1000000000)
                {
                    long temp = long.Parse(_ashkhasCoding + "0001");
                    foreach (var item in q_Codings)
                    {
                        if (item.Value != temp)
                        {
                            return Result = temp;
                        }
                        temp++;
                        if (item == q_Codings[q_Codings.Count - 1])
                        {
                            return Result = temp;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return Result;
            }
            // 0 also results when the parent is null or outside all three ranges.
            return Result;
        }
    }
}
