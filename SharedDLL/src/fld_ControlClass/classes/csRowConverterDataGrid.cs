/*
 * Value converter that turns a DataGridRow into its 1-based position in the owning DataGrid, as
 * text, for row-number columns. Conversion is one-way only, since ConvertBack throws.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
namespace SharedDLL.fld_ControlClass.classes
{
    public class csRowConverterDataGrid : IValueConverter
    {
        public object Convert(object value, Type TargetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (value != null)
                {
                    DataGridRow item = (DataGridRow)value;
                    DataGrid listView = ItemsControl.ItemsControlFromItemContainer(item) as DataGrid;
                    // The index is zero-based, so the fifth row yields 4 and displays "5". A row
                    // that is not found gives -1 and displays "0", as do null input and any
                    // exception, such as a missing owning grid.
                    int index = listView.ItemContainerGenerator.IndexFromContainer(item);
                    int Number = index + 1;
                    return Number.ToString();
                }
                else
                    return "0";

            }
            catch
            {
                return "0";
            }
        }
        //----------------------------------
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
