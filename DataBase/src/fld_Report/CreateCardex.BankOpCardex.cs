/*
 * Builds a customer's bank-operation cardex rows for a date range. Bank operations in the range
 * are joined to that customer's detail lines with selected refer IDs and grouped per operation,
 * date, refer ID and bank. Each group becomes one summary row, and each of its detail lines
 * becomes a child row. The Banks table is loaded into the shared BankMem field first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.fld_ControlClass;
using System.Windows;
using SharedDLL.fld_ControlClass.fla_CardIndex;
namespace DataBase.fld_Report
{
    public partial class CreateCardex
    {

        /// <summary>
        /// Returns one parent row per group. StartDate and EndDate are both inclusive. Errors are
        /// reported and an empty list is returned.
        /// </summary>
        public List<csCardex> CreateBankOpCardex(int CustomerID, Int64? CustomerCoding, DateTime StartDate, DateTime EndDate)
        {
           
            // Starts empty and is replaced only after the projection completes, so a failure
            // returns this empty list.
            List<csCardex> CardexList = new List<csCardex>();
            try
            {
                // Fills BankMem before any description is built.
                BankMem = ClassDataBaseAsan7.asan_dbAsan7.Banks.ToList();

                // The detail filter keeps only refer IDs 5, 8, 11, 13 and 14 for this customer.
                // Grouping on operation, date, refer ID and bank gives each operation one group
                // per refer ID and bank.
                var vBankOpCardex = ClassDataBaseAsan7.asan_dbAsan7.BankOperations
                    .Where(w => w.BankOperation_Date >= StartDate && w.BankOperation_Date <= EndDate)
                    .Join(ClassDataBaseAsan7.asan_dbAsan7.BankOperationDetails
                    .Where(w => (w.BankOperationDetail_ReferID == 5 ||
                                w.BankOperationDetail_ReferID == 8 ||
                                w.BankOperationDetail_ReferID == 11 ||
                                w.BankOperationDetail_ReferID == 13 ||
                                w.BankOperationDetail_ReferID == 14) &&
                                 w.BankOperationDetail_CustomerID == CustomerID),
                    b => b.BankOperation_ID, bd => bd.BankOperationDetail_BankOperationID, (b, bd) => new
                    {
                     BankOperation_ID=b.BankOperation_ID,
                     BankOperation_Date=b.BankOperation_Date,
                     BankOperationDetail_Amount=bd.BankOperationDetail_Amount,
                     BankOperationDetail_Description=bd.BankOperationDetail_Description,
                     BankOperationDetail_TransactionNumber=bd.BankOperationDetail_TransactionNumber,
                     BankOperationDetail_ReferID=bd.BankOperationDetail_ReferID,
                     BankOperationDetail_BankID=bd.BankOperationDetail_BankID
                    })
                    .GroupBy(
                    g => new {
                        BankOperation_ID=g.BankOperation_ID,
                        BankOperation_Date=g.BankOperation_Date,
                        BankOperationDetail_ReferID=g.BankOperationDetail_ReferID,
                        BankOperationDetail_BankID=g.BankOperationDetail_BankID
                               });


                // Refer IDs 8 and 14 fill Bedehkar, and 5, 11 and 13 fill Bestankar; the other
                // column stays null. For example, two refer-8 lines of 100 and 50 give Bedehkar
                // 150, Bestankar null, Total 150 and two children.
                CardexList = vBankOpCardex.Select(c => new csCardex()
                {
                    Date=c.Key.BankOperation_Date,
                    Description = CreateDescription(500,0,Convert.ToInt32(c.Key.BankOperationDetail_BankID),"",0),
                    Bedehkar = (c.Key.BankOperationDetail_ReferID == 8 || c.Key.BankOperationDetail_ReferID == 14) ? c.Sum(s=>s.BankOperationDetail_Amount) : null,
                    Bestankar = (c.Key.BankOperationDetail_ReferID == 5 || c.Key.BankOperationDetail_ReferID == 11 || c.Key.BankOperationDetail_ReferID == 13) ? c.Sum(s=>s.BankOperationDetail_Amount) : null,
                    Total = c.Sum(s=>s.BankOperationDetail_Amount),
                    Children=c.Select(s=>new csCardex(){FactorVisible=System.Windows.Visibility.Collapsed,
                                                                    DiscountVisible=System.Windows.Visibility.Collapsed,
                                                                    Date=s.BankOperation_Date,
                                                                    Description=CreateDescription(s.BankOperationDetail_ReferID,0,c.Key.BankOperation_ID,s.BankOperationDetail_TransactionNumber,0),
                                                                    TotalAmount=s.BankOperationDetail_Amount }).ToList()
                }).ToList();

                
            }
            catch (Exception ex)
            {
                // The exception is handled here and not rethrown, so callers see an empty list.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            return CardexList;
        }
    }
}
