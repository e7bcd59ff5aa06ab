/*
 * WPF value converter that numbers DataGrid rows. It takes a DataGridRow, finds its owning
 * DataGrid and returns its container index plus one as text, so index 0 becomes "1".
 */
using System;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows;

namespace Design.Classes
{
  public  class csRowConverterDataGrid:IValueConverter
    {


        public object Convert(object value, Type TargetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {

                // A null value, a failed cast, a row without an owning DataGrid, or an unknown
                // container with index -1 all result in "0".
                if (value != null)
                {

                    DataGridRow item = (DataGridRow)value;
                    DataGrid listView = ItemsControl.ItemsControlFromItemContainer(item) as DataGrid;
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
