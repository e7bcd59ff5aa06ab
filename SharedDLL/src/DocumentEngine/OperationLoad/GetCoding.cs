/*
 * Reads and adjusts the chart of accounting codings through LINQ to SQL queries. Each public
 * method opens its own accounting data context through GetContaxt().GetContaxta(1, ""), runs one
 * lookup or update, and disposes the context when its using block ends. No state is shared between
 * calls, so they can be called in any order. Failures are passed to ClassExceptions.exeption and
 * become a null or false result rather than being thrown, so callers cannot tell a failed query
 * from an empty or negative answer. LoadUpdateCoding writes data; the other methods only read.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public class GetCoding
    {
        /// <summary>
        /// Returns the non-recycled codings flagged for the simple list, each mapped to a csCoding
        /// that carries its simple title rather than its full title. Parent, ID and MahiatID are
        /// copied as stored. Returns null on failure, which differs from the empty list returned
        /// when nothing matches.
        /// </summary>
        public List<csCoding> LoadCodingSimple()
        {
            try
            {
                using (AccountingDataContextDataContext Acc = (AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // ToList runs the query while the context is still open. A deferred query
                    // could not be enumerated after the using block disposes the context.
                    List<csCoding> codingss =
                        Acc.Codings.Where(w => w.Coding_IsSimpleList == true &&
                                               (w.Coding_Recycle == false || w.Coding_Recycle == null)).Select(
                            coding => new csCoding
                            {
                                Coding = coding.Coding_Coding,
                                Title = coding.Coding_SimpleTitle,
                                Parent = coding.Coding_Parent,
                                ID = coding.Coding_ID,
                                MahiatID = coding.Coding_MahiatId
                            }).ToList();
                    return codingss;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return null;
            }
        }
        /// <summary>
        /// Marks five fixed codings (10401, 5, 8, 6 and 30101) as simple-list entries and gives
        /// each one a fixed simple title. Returns nothing and reports errors only through
        /// ClassExceptions.
        /// </summary>
        public void LoadUpdateCoding()
        {
            try
            {
                using (AccountingDataContextDataContext Acc = (AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    var kk = Acc.Codings.FirstOrDefault(w => w.Coding_Coding == 10401);

                    // Only the flag of coding 10401 is checked. Once it is true the whole block is
                    // skipped, so the five updates are applied once and later calls change
                    // nothing, even if one of the other four was altered afterwards.
                    if (kk.Coding_IsSimpleList == false || kk.Coding_IsSimpleList == null)
                    {
                        kk.Coding_IsSimpleList = true;
                        kk.Coding_SimpleTitle = "بدهکاران";


                        var k1 = Acc.Codings.FirstOrDefault(w => w.Coding_Coding == 5);
                        k1.Coding_IsSimpleList = true;
                        k1.Coding_SimpleTitle = "سرمایه";

                        var k2 = Acc.Codings.FirstOrDefault(w => w.Coding_Coding == 8);
                        k2.Coding_IsSimpleList = true;
                        k2.Coding_SimpleTitle = "هزینه";

                        var k3 = Acc.Codings.FirstOrDefault(w => w.Coding_Coding == 6);
                        k3.Coding_IsSimpleList = true;
                        k3.Coding_SimpleTitle = "درآمد";

                        var k4 = Acc.Codings.FirstOrDefault(w => w.Coding_Coding == 30101);
                        k4.Coding_IsSimpleList = true;
                        k4.Coding_SimpleTitle = "بستانکاران";

                        // One SubmitChanges sends all five changed rows together. Nothing is
                        // written to the database before this point.
                        Acc.SubmitChanges();



                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);

            }
        }
        /// <summary>
        /// Returns the first coding whose code matches, including recycled ones, unlike
        /// GetCodingown. Returns null when no row matches or on failure.
        /// </summary>
        public Coding LoadSimpleText(long? coding)
        {
            try
            {
                using (AccountingDataContextDataContext Acc = (AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    var GetCoding = (from w in Acc.Codings
                                     where w.Coding_Coding == coding
                                     select w).FirstOrDefault();
                    return GetCoding;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return null;
            }
        }
        /// <summary>
        /// Does the same lookup as LoadSimpleText but skips codings whose Coding_Recycle is true,
        /// and treats null as not recycled.
        /// </summary>
        public Coding GetCodingown(long? coding)
        {
            try
            {
                using (AccountingDataContextDataContext Acc = (AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {

                    var GetCoding = Acc.Codings.FirstOrDefault(w => w.Coding_Coding == coding && (w.Coding_Recycle == false || w.Coding_Recycle == null));
                    return GetCoding;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return null;
            }
        }
        /// <summary>
        /// True only when at least one CodeConfig row for this coding has CodeConfig_IsDeny set to
        /// true. False when there is no such row, when the flag is false or null, and on failure.
        /// </summary>
        public bool GetCodingInCodeConfig(long? _coding)
        {
            var result = false;
            try
            {
                using (AccountingDataContextDataContext Acc = (AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    result = Acc.CodeConfigs.Any(w => w.CodeConfig_Coding == _coding && w.CodeConfig_IsDeny == true);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);

            }
            return result;
        }
        /// <summary>
        /// Builds a list of distinct parent codings for the non-recycled customers, each with the
        /// title of the matching non-recycled coding. The parent comes from cutting digits off the
        /// end of the customer's code, and how many are cut depends on the code's length.
        /// </summary>
        public List<csCoding> LoadParentCodingBegining()
        {
            try
            {
                using (AccountingDataContextDataContext Acc = (AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {

                    List<Customer> cuss = Acc.Customers.Where(w => w.Customer_Recycle == null || w.Customer_Recycle == false).ToList();
                    List<csCoding> cudCoding = new List<csCoding>();

                    foreach (var Customer in cuss)
                    {

                        int Lenth = Customer.Customer_Coding.ToString().Length;
                        long? Parent;

                        // Examples: the 10-digit 1040100012 keeps its first 5 digits, giving
                        // 10401. The 5-digit 10401 keeps 3, giving 104. The 3-digit 104 keeps 1,
                        // giving 1. Any other length drops the last 4 digits, so the 8-digit
                        // 10401001 gives 1040.
                        switch (Lenth)
                        {
                            case 10:
                                Parent = long.Parse(Customer.Customer_Coding.ToString().Substring(0, Lenth - 5));
                                break;
                            case 5:
                                Parent = long.Parse(Customer.Customer_Coding.ToString().Substring(0, Lenth - 2));
                                break;
                            case 3:
                                Parent = long.Parse(Customer.Customer_Coding.ToString().Substring(0, Lenth - 2));
                                break;
                            default:
                                Parent = long.Parse(Customer.Customer_Coding.ToString().Substring(0, Lenth - 4));
                                break;
                        }

                        // Each parent is added once, in the order it is first met. A parent with
                        // no matching non-recycled coding is still added, with a null Title.
                        if (cudCoding.Any(w => w.Coding == Parent) == false || cudCoding.Count == 0)
                        {
                            // Like the other queries, this one treats a null Coding_Recycle as
                            // not recycled.
                            string Title = Acc.Codings.Where(w => (w.Coding_Recycle == false || w.Coding_Recycle == null) && w.Coding_Coding == Parent).Select(w => w.Coding_Title).FirstOrDefault();

                            csCoding c_Coding = new csCoding();
                            c_Coding.Coding = Parent;
                            c_Coding.Title = Title;
                            cudCoding.Add(c_Coding);
                        }
                    }

                    return cudCoding;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return null;
            }
        }
        /// <summary>
        /// True when any bank row uses this coding as its Bank_Coding. A null argument returns
        /// false without querying, although the context is still opened.
        /// </summary>
        public bool IsCustomerCodingBank(long? codingcustomer)
        {
            bool result = false;
            try
            {
                using (AccountingDataContextDataContext Acc = (AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    if (codingcustomer.HasValue)
                    {
                        if (Acc.Banks.Any(w => w.Bank_Coding == codingcustomer))
                        {
                            result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return result;
        }
        /// <summary>
        /// Makes the same check as IsCustomerCodingBank, against cash rows by Cash_Coding.
        /// </summary>
        public bool IsCustomerCodingCash(long? codingcustomer)
        {
            var result = false;
            try
            {
                using (AccountingDataContextDataContext Acc = (AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    if (codingcustomer.HasValue)
                    {
                        if (Acc.Cashes.Any(w => w.Cash_Coding == codingcustomer))
                        {
                            result = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return result;
        }
    }
}
