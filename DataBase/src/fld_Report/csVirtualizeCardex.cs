/*
 * Supplies pages of csCardex rows for one customer and date range to a DataVirtualization items
 * provider. FetchCount builds the cardex through CreateCardex to count it and caches the count in
 * totalCount. FetchRange then reports that cached count and asks CreateCardex for a single slice,
 * so FetchCount must run first for overallCount to be correct.
 */
using System;
using System.Collections.Generic;
using DataVirtualization;
using SharedDLL.fld_ControlClass.fla_CardIndex;

namespace DataBase.fld_Report
{
    public class csVirtualizeCardex : IItemsProvider<csCardex>
    {
        private int totalCount;
        public int CustomerID { set; get; }
        public DateTime startDate { set; get; }
        public DateTime endDate { set; get; }

        public csVirtualizeCardex(int _CustomerID, DateTime _startDate, DateTime _endDate)
        {
            CustomerID = _CustomerID;
            startDate = _startDate;
            endDate = _endDate;
        }

        public int FetchCount()
        {

            // Each call creates a new CreateCardex and builds the rows just to take their count.
            totalCount = new CreateCardex().CreateCardexSellBuy(CustomerID, startDate, endDate, 0, 0).Count;
            
            return totalCount;

        }

        public IList<csCardex> FetchRange(int startIndex, int pageCount, out int overallCount)
        {
            overallCount = totalCount;
            // Turns the zero-based startIndex into one-based inclusive bounds: startIndex 0 with
            // pageCount 20 requests rows 1 through 20.
            startIndex = startIndex + 1;

            int end = startIndex + pageCount - 1;
            



            return new CreateCardex().CreateCardexSellBuy(CustomerID, startDate, endDate, startIndex, end);
           
           
        }




    }
}
