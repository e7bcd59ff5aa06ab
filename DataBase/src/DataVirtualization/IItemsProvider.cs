using System.Collections.Generic;

namespace DataVirtualization
{
    /// <summary>
    /// A source that a virtualizing list reads one page at a time: FetchCount gives the number of
    /// rows, FetchRange the rows of one page (startIndex is zero-based) together with the current
    /// total.
    /// </summary>
    public interface IItemsProvider<T>
    {
        int FetchCount();

        IList<T> FetchRange(int startIndex, int pageCount, out int overallCount);
    }
}
