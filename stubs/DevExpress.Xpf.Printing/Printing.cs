// Stand-in for DevExpress.Xpf.Printing (DevExpress WPF printing library): print preview of a control's rows as a table.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace DevExpress.Xpf.Printing
{
    /// <summary>A control that can hand its column headers and shown rows as text for printing or export.</summary>
    public interface IPrintableControl
    {
        IList<string> GetPrintHeaders();

        IEnumerable<IList<string>> GetPrintRows();
    }

    /// <summary>Links a printable control to a printed document.</summary>
    public class PrintableControlLink
    {
        public PrintableControlLink(IPrintableControl printableControl)
        {
            PrintableControl = printableControl;
        }

        public IPrintableControl PrintableControl { get; private set; }

        /// <summary>A document holding the control's headers and rows as a table.</summary>
        public FlowDocument CreateDocument()
        {
            FlowDocument document = new FlowDocument { FontFamily = new FontFamily("Tahoma"), FontSize = 11, ColumnWidth = double.PositiveInfinity };
            Table table = new Table { CellSpacing = 0, BorderBrush = Brushes.Gray, BorderThickness = new Thickness(0.5) };
            TableRowGroup group = new TableRowGroup();
            table.RowGroups.Add(group);
            IList<string> headers = PrintableControl.GetPrintHeaders();
            group.Rows.Add(MakeRow(headers, true));
            foreach (IList<string> row in PrintableControl.GetPrintRows())
                group.Rows.Add(MakeRow(row, false));
            document.Blocks.Add(table);
            return document;
        }

        private static TableRow MakeRow(IList<string> cells, bool header)
        {
            TableRow row = new TableRow();
            if (header)
                row.Background = Brushes.LightGray;
            foreach (string text in cells)
            {
                Paragraph paragraph = new Paragraph(new Run(text ?? string.Empty)) { Margin = new Thickness(2) };
                if (header)
                    paragraph.FontWeight = FontWeights.Bold;
                row.Cells.Add(new TableCell(paragraph) { BorderBrush = Brushes.Gray, BorderThickness = new Thickness(0.5) });
            }
            return row;
        }
    }

    public static class PrintHelper
    {
        /// <summary>Shows the link's document in a preview window (with its print button) owned by the window of owner.</summary>
        public static void ShowPrintPreview(FrameworkElement owner, PrintableControlLink link)
        {
            Window window = new Window
            {
                Title = "Print Preview",
                Width = 900,
                Height = 700,
                Content = new FlowDocumentReader { Document = link.CreateDocument(), ViewingMode = FlowDocumentReaderViewingMode.Page },
                FlowDirection = owner == null ? FlowDirection.LeftToRight : owner.FlowDirection
            };
            Window ownerWindow = owner == null ? null : Window.GetWindow(owner);
            if (ownerWindow != null)
                window.Owner = ownerWindow;
            window.ShowDialog();
        }
    }
}
