/*
 * Asks the user where to save with a save dialog, prefilled with FileName and limited to .xls. If
 * the dialog is confirmed, it writes the grid's TableView to that one Excel file, using cell
 * values rather than display text. All of this runs inside the constructor, so creating an
 * instance does the whole job. A cancelled dialog writes nothing, and any exception goes to
 * ClassExceptions.exeption.
 */
using System;
using Microsoft.Win32;
using DevExpress.XtraPrinting;
using DevExpress.Xpf.Grid;

namespace SharedDLL.fld_Control.Common
{
    public class ExcelExport
    {
        public ExcelExport(GridControl gridControl, string FileName)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                XlsExportOptions xlsOption = new XlsExportOptions();
                xlsOption.TextExportMode = TextExportMode.Value;
                xlsOption.ExportMode = XlsExportMode.SingleFile;
                saveFileDialog.FileName = FileName;
                saveFileDialog.Filter = "Excel File|*.XLS";
                saveFileDialog.DefaultExt = ".xls";
                saveFileDialog.Title = "انتخاب مسیر ذخیره اطلاعات";
                saveFileDialog.CheckPathExists = true;
                if (saveFileDialog.ShowDialog() == true)
                {
                    (gridControl.View as TableView).ExportToXls(saveFileDialog.FileName, xlsOption);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, " ");
            }
        }

    }
}
