/*
 * Reads every amanat kala range row from the accounting database into a list of csAmanatRange
 * items, numbered from 1 in the order the rows come back, with missing amounts and minute bounds
 * set to 0.
 */
using SharedDLL.fld_ControlClass.fld_Amanat;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using AccountingDataContext;
using SharedDLL.DatabaseContext;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public class GetAmanatKalaRange
    {
        public List<csAmanatRange> getListAmanatrange()
        {
            List<csAmanatRange> _csAmanat = new List<csAmanatRange>();
            try
            {
                using (AccountingDataContextDataContext dbcon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var dlistAmanat = dbcon.AmanatKalaRanges.ToList();
                    int Row = 0;
                    // Row is captured and incremented as each row is projected, so three rows get
                    // Row 1, 2 and 3; this runs in memory over the list already loaded.
                    _csAmanat = (from a in dlistAmanat
                                 select new csAmanatRange()
                                 {
                                     Row = ++Row,
                                     AmanatRangeAmount = a.AmanatRange_Amount ?? 0,
                                     AmanatRangeFromMin = a.AmanatRange_fromMin ?? 0,
                                     AmanatRangeToMin = a.AmanatRange_ToMin ?? 0,
                                     AmanatRangeID = a.id
                                 }).ToList();
                }
            }
            catch (Exception ex)
            {
                // After the error is reported the caller still gets a list, empty from its initial
                // value, not null.
                ClassExceptions.exeption(ex, "");
            }
            return _csAmanat;
        }

    }
}
