/*
 * Value converter that turns a ListViewItem into its 1-based position in the owning ListView, as
 * text, for row-number columns. Conversion is one-way only, since ConvertBack throws.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
namespace SharedDLL.fld_ControlClass.classes
{
    public class csRowConverter : IValueConverter
    {
        public object Convert(object value, Type TargetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (value != null)
                {
                    ListViewItem item = (ListViewItem)value;
                    ListView listView = ItemsControl.ItemsControlFromItemContainer(item) as ListView;
                    // IndexFromContainer gives a zero-based index, so the third item yields 2 and
                    // displays "3". An item that is not found gives -1 and displays "0", as do
                    // null input and any exception, such as a failed cast.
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
