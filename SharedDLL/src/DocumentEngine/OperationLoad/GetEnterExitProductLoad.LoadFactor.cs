/*
 * Finds one Factor by its ID, or by a parsed number within a ReferID while skipping recycled ones,
 * and returns its customer's ID and name through the out parameters.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public partial class GetEnterExitProductLoad
    {
        public Factor Load_FactorEnterExit(int? id, string txtNumber, decimal _Number, int ReferID,
            out int _Customer_ID, out string _Customer_Name)
        {
            _Customer_ID = 0;
            _Customer_Name = "";
            try
            {
                using (var _db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    Factor Factors = null;

                    // A null id also differs from 0 and takes this branch, so only 0 reaches the
                    // number lookup.
                    if (id != 0)
                        Factors = _db.Factors.Where(w => w.Factor_ID == id).FirstOrDefault();


                    else if (txtNumber != "")
                    {
                        // Unparsable text returns null, and the passed-in _Number is overwritten
                        // by the parsed value.
                        if (!decimal.TryParse(txtNumber, out _Number))
                        { return null; }

                        // Factor_Recycle != true lets both false and null through.
                        Factors = _db.Factors.Where(w => w.Factor_FactorNum == _Number && w.Factor_ReferID == ReferID && w.Factor_Recycle != true).FirstOrDefault();
                    }
                    if (Factors != null)
                    {
                        _Customer_ID = Factors.Customer.Customer_ID;
                        _Customer_Name = Factors.Customer.Customer_Name + " " + Factors.Customer.Customer_family + " " + Factors.Customer.Customer_CustomerCode;

                    }

                    // With id 0 and empty text no query runs, so this is null.
                    return Factors;
                }
            }
            catch (Exception ex)
            {
                // After logging, the method still returns null.
                ClassExceptions.exeption(ex, "");
            }
            return null;

        }





    }

}
