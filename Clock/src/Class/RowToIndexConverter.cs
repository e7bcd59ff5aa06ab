/*
 * Numbers DataGrid rows from 1 for display in WPF bindings. Convert receives the DataGridRow
 * itself, finds the DataGrid that owns it and gets the row's index from the grid's generator. It
 * returns that index plus one as a string, so index 0 shows "1". When used as a markup extension,
 * it hands out one shared static instance. Conversion goes one way only, and ConvertBack throws.
 */
using DataBase;
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows;
namespace Clock.Class
{
    public class RowToIndexConverter : MarkupExtension, IValueConverter
    {
        // Converter
        #region Public Methods

        // Convert
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value must be a DataGridRow, or this cast throws InvalidCastException.
            DataGridRow row = (DataGridRow)value;
            DataGrid datagrid = ItemsControl.ItemsControlFromItemContainer(row) as DataGrid;
            int itemindex = datagrid.ItemContainerGenerator.IndexFromContainer(row);
            return ((itemindex + 1).ToString());
        }

        // Convert Back
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
        #region Constructors

        // Converter
        public RowToIndexConverter()
        {
        }

        #endregion Constructors
        private static RowToIndexConverter converter = null;

        // Provide Value
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (converter == null)
                converter = new RowToIndexConverter();

            return converter;
        }
    }
}
