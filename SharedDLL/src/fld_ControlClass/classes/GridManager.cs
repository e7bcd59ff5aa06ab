/*
 * Reads rows back out of a DevExpress GridControl as typed lists of T. GetFilteredData walks the
 * grid's visible rows, so only rows that pass the current filter are returned. The Sort overloads
 * reorder a list by reflection on the grid's sort column, and GetFilteredSortData chains the
 * filtering and the sorting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpf.Grid;
using System.ComponentModel;
using System.Reflection;

namespace SharedDLL.fld_ControlClass.classes
{
    public static class GridManager<T>
    {
        //گرفتن لیست داده های فیلتر شده
        public static List<T> GetFilteredData(GridControl grid)
        {
            List<T> list = new List<T>();
            for (int i = 0; i < grid.VisibleRowCount; i++)
            {
                int rowHandle = grid.GetRowHandleByVisibleIndex(i);
                // Group header rows have their own handles and no data object behind them, so they
                // are skipped and only data rows are cast to T.
                if (grid.IsGroupRowHandle(rowHandle))
                    continue;
                list.Add((T)grid.GetRow(rowHandle));
            }
            return list;
        }
        //مرتب سازی
        public static List<T> Sort(GridControl grd)
        {
            // ToList copies the bound list, so sorting never reorders the grid's own ItemsSource.
            List<T> list = (grd.ItemsSource as List<T>).ToList();

            if (grd.SortInfo.Any())
            {
                list = GridManager<T>.Sort(grd, list);
            }
            return list;
        }
        private static List<T> Sort(GridControl grd, List<T> list)
        {
            if (grd.SortInfo.Count > 0)
            {
                // Only the last sort entry counts. Its field name is looked up as a property of T
                // and the values are compared as objects, so they must be comparable with each
                // other. LINQ ordering is stable, so ties keep their input order.
                GridSortInfo si = grd.SortInfo.Last();
                PropertyInfo pi = typeof(T).GetProperty(si.FieldName);
                if (si.SortOrder == ListSortDirection.Ascending)
                    list = list.OrderBy(x => pi.GetValue(x, null)).ToList<T>();
                else
                    list = list.OrderByDescending(x => pi.GetValue(x, null)).ToList<T>();
            }
            return list;
        }
        //گرفتن لیست مرتب شده و فیلتر شده
        public static List<T> GetFilteredSortData(GridControl grid)
        {
            List<T> list = GetFilteredData(grid).ToList<T>();
            return Sort(grid, list);
        }
    }
}
