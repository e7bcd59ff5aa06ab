/*
 * Copies the grid's List<T> items and orders the copy by the grid's last sort column, reading the
 * property of T named by that column's FieldName through reflection; with no sort columns the copy
 * keeps its order. Any exception goes to ClassExceptions.exeption and yields null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpf.Grid;
using System.Reflection;

namespace SharedDLL.fld_ControlClass
{
    public class GridSorterClass<T>
    {
        public List<T> Sort(GridControl grd)
        {
            try
            {
                var source = (grd.ItemsSource as List<T>).ToList();
                if (grd.SortInfo.Any())
                {
                    var info = grd.SortInfo.Last();
                    var pi = typeof(T).GetProperty(info.FieldName);
                    if (info.SortOrder == System.ComponentModel.ListSortDirection.Ascending)
                        source = source.OrderBy(x => pi.GetValue(x, null)).ToList();
                    else
                        source = source.OrderByDescending(x => pi.GetValue(x, null)).ToList();
                }
                return source;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;

            }
        }
    }
}
