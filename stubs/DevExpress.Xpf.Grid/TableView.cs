// Stand-in for DevExpress.Xpf.Grid (DevExpress WPF grid library): the table view, rows under column headers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;
using System.Windows;
using DevExpress.XtraPrinting;
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    public class TableView : GridViewBase
    {
        public static readonly DependencyProperty AutoWidthProperty = Register("AutoWidth", typeof(bool), typeof(TableView), false);
        public static readonly DependencyProperty RowStyleProperty = Register("RowStyle", typeof(Style), typeof(TableView), null);
        public static readonly DependencyProperty RowIndicatorContentTemplateProperty = Register("RowIndicatorContentTemplate", typeof(DataTemplate), typeof(TableView), null);
        public static readonly DependencyProperty IndicatorWidthProperty = Register("IndicatorWidth", typeof(double), typeof(TableView), double.NaN);
        public static readonly DependencyProperty SelectionModeProperty = Register("SelectionMode", typeof(TableViewSelectMode), typeof(TableView), TableViewSelectMode.Row);
        public static readonly DependencyProperty AllowFixedColumnMenuProperty = Register("AllowFixedColumnMenu", typeof(bool), typeof(TableView), false);
        public static readonly DependencyProperty AllowCascadeUpdateProperty = Register("AllowCascadeUpdate", typeof(bool), typeof(TableView), false);
        public static readonly DependencyProperty AllowBandMultiColumnMovingProperty = Register("AllowBandMultiColumnMoving", typeof(bool), typeof(TableView), false);
        public static readonly DependencyProperty AllowFixedColumnsMultiColumnMovingProperty = Register("AllowFixedColumnsMultiColumnMoving", typeof(bool), typeof(TableView), false);
        public static readonly DependencyProperty AllowFixedGroupsMultiColumnMovingProperty = Register("AllowFixedGroupsMultiColumnMoving", typeof(bool), typeof(TableView), false);
        public static readonly DependencyProperty AllowFocusedRowChangedProperty = Register("AllowFocusedRowChanged", typeof(bool), typeof(TableView), true);
        public static readonly DependencyProperty TotalSummaryPositionProperty = Register("TotalSummaryPosition", typeof(TotalSummaryPosition), typeof(TableView), TotalSummaryPosition.Bottom);
        public static readonly DependencyProperty ShowAutoFilterRowProperty = Register("ShowAutoFilterRow", typeof(bool), typeof(TableView), false);
        public static readonly DependencyProperty ShowFixedTotalSummaryProperty = Register("ShowFixedTotalSummary", typeof(bool), typeof(TableView), false);
        public static readonly DependencyProperty ShowCriteriaInAutoFilterRowProperty = Register("ShowCriteriaInAutoFilterRow", typeof(bool), typeof(TableView), false);

        private readonly FormatConditionCollection formatConditions = new FormatConditionCollection();

        /// <summary>Columns share the view's width instead of keeping their own.</summary>
        public bool AutoWidth
        {
            get { return (bool)GetValue(AutoWidthProperty); }
            set { SetValue(AutoWidthProperty, value); }
        }

        /// <summary>A style for the rows (TargetType RowControl; its data context is a RowData).</summary>
        public Style RowStyle
        {
            get { return (Style)GetValue(RowStyleProperty); }
            set { SetValue(RowStyleProperty, value); }
        }

        public DataTemplate RowIndicatorContentTemplate
        {
            get { return (DataTemplate)GetValue(RowIndicatorContentTemplateProperty); }
            set { SetValue(RowIndicatorContentTemplateProperty, value); }
        }

        public double IndicatorWidth
        {
            get { return (double)GetValue(IndicatorWidthProperty); }
            set { SetValue(IndicatorWidthProperty, value); }
        }

        public TableViewSelectMode SelectionMode
        {
            get { return (TableViewSelectMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        public bool AllowFixedColumnMenu
        {
            get { return (bool)GetValue(AllowFixedColumnMenuProperty); }
            set { SetValue(AllowFixedColumnMenuProperty, value); }
        }

        public bool AllowCascadeUpdate
        {
            get { return (bool)GetValue(AllowCascadeUpdateProperty); }
            set { SetValue(AllowCascadeUpdateProperty, value); }
        }

        public bool AllowBandMultiColumnMoving
        {
            get { return (bool)GetValue(AllowBandMultiColumnMovingProperty); }
            set { SetValue(AllowBandMultiColumnMovingProperty, value); }
        }

        public bool AllowFixedColumnsMultiColumnMoving
        {
            get { return (bool)GetValue(AllowFixedColumnsMultiColumnMovingProperty); }
            set { SetValue(AllowFixedColumnsMultiColumnMovingProperty, value); }
        }

        public bool AllowFixedGroupsMultiColumnMoving
        {
            get { return (bool)GetValue(AllowFixedGroupsMultiColumnMovingProperty); }
            set { SetValue(AllowFixedGroupsMultiColumnMovingProperty, value); }
        }

        public bool AllowFocusedRowChanged
        {
            get { return (bool)GetValue(AllowFocusedRowChangedProperty); }
            set { SetValue(AllowFocusedRowChangedProperty, value); }
        }

        public TotalSummaryPosition TotalSummaryPosition
        {
            get { return (TotalSummaryPosition)GetValue(TotalSummaryPositionProperty); }
            set { SetValue(TotalSummaryPositionProperty, value); }
        }

        public bool ShowAutoFilterRow
        {
            get { return (bool)GetValue(ShowAutoFilterRowProperty); }
            set { SetValue(ShowAutoFilterRowProperty, value); }
        }

        public bool ShowFixedTotalSummary
        {
            get { return (bool)GetValue(ShowFixedTotalSummaryProperty); }
            set { SetValue(ShowFixedTotalSummaryProperty, value); }
        }

        public bool ShowCriteriaInAutoFilterRow
        {
            get { return (bool)GetValue(ShowCriteriaInAutoFilterRowProperty); }
            set { SetValue(ShowCriteriaInAutoFilterRowProperty, value); }
        }

        /// <summary>Conditions that restyle the rows whose field matches.</summary>
        public FormatConditionCollection FormatConditions
        {
            get { return formatConditions; }
        }

        /// <summary>Writes the shown columns and rows to an Excel (XML spreadsheet) file, numbers as numbers
        /// (TextExportMode Value) and other cells as their shown text.</summary>
        public void ExportToXls(string filePath, XlsExportOptions options)
        {
            // The options argument is never read, so every export writes numbers as values and
            // other cells as shown text, and the file is an XML Spreadsheet 2003 document;
            // DevExpress applies the given XlsExportOptions and writes a binary XLS workbook.
            StringBuilder xml = new StringBuilder();
            xml.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            xml.AppendLine("<?mso-application progid=\"Excel.Sheet\"?>");
            xml.AppendLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
            xml.AppendLine("<Worksheet ss:Name=\"Sheet1\"><Table>");
            xml.Append("<Row>");
            foreach (string header in GetPrintHeaders())
                AppendCell(xml, header);
            xml.AppendLine("</Row>");
            IList<GridColumn> columns = VisibleColumns;
            int rowHandle = 0;
            foreach (IList<string> row in GetPrintRows())
            {
                xml.Append("<Row>");
                for (int i = 0; i < row.Count; i++)
                {
                    object value = DataControl != null && i < columns.Count ? DataControl.GetCellValue(rowHandle, columns[i]) : null;
                    if (value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint || value is long || value is ulong || value is float || value is double || value is decimal)
                        xml.Append("<Cell><Data ss:Type=\"Number\">").Append(Convert.ToString(value, CultureInfo.InvariantCulture)).Append("</Data></Cell>");
                    else
                        AppendCell(xml, row[i]);
                }
                xml.AppendLine("</Row>");
                rowHandle++;
            }
            xml.AppendLine("</Table></Worksheet></Workbook>");
            File.WriteAllText(filePath, xml.ToString(), Encoding.UTF8);
        }

        private static void AppendCell(StringBuilder xml, string text)
        {
            xml.Append("<Cell><Data ss:Type=\"String\">").Append(SecurityElement.Escape(text ?? string.Empty)).Append("</Data></Cell>");
        }

        internal override void ApplyTo(DataGrid grid)
        {
            base.ApplyTo(grid);
            Style rowStyle = RowStyle;
            if (rowStyle == null && DataControl is GridControl)
                rowStyle = ((GridControl)DataControl).RowStyle;
            if (formatConditions.Count > 0)
            {
                Style conditional = new Style(typeof(RowControl), rowStyle);
                foreach (FormatCondition condition in formatConditions)
                    condition.AddTo(conditional);
                rowStyle = conditional;
            }
            grid.RowStyle = rowStyle;
            if (RowIndicatorContentTemplate != null)
            {
                grid.RowHeaderTemplate = RowIndicatorContentTemplate;
                grid.HeadersVisibility = DataGridHeadersVisibility.All;
            }
            if (!double.IsNaN(IndicatorWidth))
                grid.RowHeaderWidth = IndicatorWidth;
            if (SelectionMode == TableViewSelectMode.Cell)
                grid.SelectionUnit = DataGridSelectionUnit.Cell;
        }
    }
}
