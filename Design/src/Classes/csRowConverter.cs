/*
 * WPF value converter that numbers ListView rows. It takes the row's ListViewItem, finds the
 * ListView that owns it and returns its container index plus one as text, so the third row gives
 * "3".
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;

namespace Design.Classes
{
  public  class csRowConverter:IValueConverter
    {
        public object Convert(object value, Type TargetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // A null value, a value of the wrong type, an item without an owning ListView, or
                // an index of -1 all end as "0".
                if (value != null)
                {
                    ListViewItem item = (ListViewItem)value;
                    ListView listView = ItemsControl.ItemsControlFromItemContainer(item) as ListView;
                    int index = listView.ItemContainerGenerator.IndexFromContainer(item) + 1;
                    return (index).ToString();
                }

                return "0";
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// Conversion back is unsupported, so the converter suits one-way bindings only.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
