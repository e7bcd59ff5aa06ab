using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.fld_ControlClass.fla_CardIndex;

namespace Design.DefinitionsWindows.fld_Reports.fld_CardIndex
{
    public partial class ucCustomerCardex
    {
        /// <summary>
        /// Fills the grid with one page (1-based pageIndex) of the person's sale/purchase card
        /// between startdate and enddate (CreateCardex.CreateCardexSellBuy, which builds the
        /// whole card) and returns the number of card rows, for the pager.
        /// </summary>
        private int LoadCardex(int pageIndex, int pageSize)
        {
            try
            {
                List<csCardex> all = new DataBase.fld_Report.CreateCardex().CreateCardexSellBuy(customerid, startdate, enddate, 0, 0);
                if (pageIndex < 1)
                    pageIndex = 1;
                grdCardex.ItemsSource = null;
                grdCardex.ItemsSource = all.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
                return all.Count;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return 0;
        }
    }
}
