/*
 * Value converter that shows a DataGrid row's 1-based position, and can be written directly in
 * XAML as a markup extension.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;
using System.Windows.Markup;

namespace Report.Class
{
    public class RowToIndexDatagrid : MarkupExtension, IValueConverter
    {
        static RowToIndexDatagrid converter;

       
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            DataGridRow row = (DataGridRow)value;
            DataGrid grid = ItemsControl.ItemsControlFromItemContainer(row) as DataGrid;
            // The position comes from the grid's item container generator, so the first row gives
            // 0 and is shown as "1".
            int rowIndex = grid.ItemContainerGenerator.IndexFromContainer(row);
            return (rowIndex + 1).ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Every markup use gets the same static instance, created on first use.
            if (converter == null)
                converter = new RowToIndexDatagrid();
            return converter;
        }

    }
}
