/*
 * Collects shared helpers for document and grid screens. CodingMahiatDiffrence checks a document's
 * debit and credit rows against each coding's MahiatId and asks the user whether to go on.
 * ExcelExport and the eventID overloads of PrintDev first check user access through csForSetting,
 * then act, then save a log entry for the event. EntezamiPerson classifies a coding number by its
 * leading digit. The class holds no state besides the language helper, and every method catches
 * its own exceptions and sends them to ClassExceptions.exeption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using System.Data.Linq;
using System.Linq.Expressions;
using SharedDLL.TranslateLanguage.Classes;
using System.Timers;
using SharedDLL.fld_ControlClass;
using SharedDLL.AsanMessageBox;

using DevExpress.Xpf.Grid;
using System.Windows.Threading;
using Microsoft.Win32;
using DevExpress.XtraPrinting;
using DevExpress.Xpf.Docking;


namespace SharedDLL.DocumentEngine.OperationLoad
{
    public class csGeneralSettingControlOperation
    {
        #region define

        /// <summary>
        /// Supplies localized text for the access-denied message.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();

        #endregion
        #region function

        /// <summary>
        /// Returns true when no row conflicts with its coding's MahiatId, or when the user answers
        /// Yes after seeing the conflicts. A No answer or any exception returns false. When
        /// dbConNew is given, it is used as is and is not disposed here.
        /// </summary>
        public bool CodingMahiatDiffrence(List<RowDoc> lstBed,List<RowDoc> lstBes, AccountingDataContextDataContext dbConNew = null)
        {
            bool result =  false;
            
            List<RowDoc> lstCoding;
            try
            {
                // Merges both row lists into one, keeping only CodingID and the two amounts, so
                // the join below treats debit and credit rows alike. A null list throws here, and
                // the method returns false.
                lstCoding = new List<RowDoc>();
                foreach (var item in lstBed)
                {
                    lstCoding.Add(new RowDoc()
                    {CodingID = item.CodingID,CreditorAmount = item.CreditorAmount,DebtorAmount = item.DebtorAmount
                    });
                }
                foreach (var item in lstBes)
                {
                    lstCoding.Add(new RowDoc()
                    {
                        CodingID = item.CodingID,
                        CreditorAmount = item.CreditorAmount,
                        DebtorAmount = item.DebtorAmount
                    });
                }
                if (dbConNew == null)
                {
                    using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                    {
                        // The codings are loaded into memory with ToList before the join, because
                        // lstCoding is a local list. A null MahiatId counts as 1 and is excluded.
                        // A row conflicts when a MahiatId 2 coding has CreditorAmount > 0 or a
                        // MahiatId 3 coding has DebtorAmount > 0. For example, a row of coding
                        // 1101 (MahiatId 2) with CreditorAmount 500 is flagged. Each matching row
                        // yields one result, so a coding used in two rows is listed twice.
                        var lstResult = (from p in db.Codings.Where(w => (w.Coding_MahiatId ?? 1) != 1 && (w.Coding_Recycle == null || w.Coding_Recycle == false)).ToList()
                                         join c in lstCoding on p.Coding_Coding equals c.CodingID
                                         where (p.Coding_MahiatId == 2 && c.CreditorAmount > 0) || (p.Coding_MahiatId == 3 && c.DebtorAmount > 0)
                                         select new { p.Coding_Coding, p.Coding_Title, p.Coding_MahiatId }).ToList();
                        // The message lists each conflicting coding as "Title = Coding" on its own
                        // line, and then asks for confirmation.
                        if (lstResult.Count > 0)
                        {
                            string Message = "ماهیت کد \n";
                            foreach (var item in lstResult)
                            {
                                Message = Message + item.Coding_Title + " = " + item.Coding_Coding + "\n";
                            }
                            Message = Message + "درست نمی باشد آیا میخواهید ادامه دهید ؟";
                            if (csAsanMessageBox.Show(Message, "توجه", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Exclamation) == System.Windows.MessageBoxResult.Yes)
                            {
                                result = true;
                            }
                        }
                        else
                        {
                            result = true;
                        }

                    }
                }
                else
                {
                    // Same check as above, but run against the caller's context instead of a new
                    // one.
                    var lstResult = (from p in dbConNew.Codings.Where(w => (w.Coding_MahiatId ?? 1) != 1 && (w.Coding_Recycle == null || w.Coding_Recycle == false)).ToList()
                                     join c in lstCoding on p.Coding_Coding equals c.CodingID
                                     where (p.Coding_MahiatId == 2 && c.CreditorAmount > 0) || (p.Coding_MahiatId == 3 && c.DebtorAmount > 0)
                                     select new { p.Coding_Coding, p.Coding_Title, p.Coding_MahiatId }).ToList();
                    if (lstResult.Count > 0)
                    {
                        string Message = "ماهیت کد \n";
                        foreach (var item in lstResult)
                        {
                            Message = Message + item.Coding_Title + " = " + item.Coding_Coding + "\n";
                        }
                        Message = Message + "درست نمی باشد آیا میخواهید ادامه دهید ؟";
                        if (csAsanMessageBox.Show(Message, "توجه", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Exclamation) == System.Windows.MessageBoxResult.Yes)
                        {
                            result = true;
                        }
                    }
                    else
                    {
                        result = true;
                    }
                }
                
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // Stays false unless one of the success branches set it.
            return result;
        }

        /// <summary>
        /// Lets the user pick the columns to export, exports the grid to an .xls file, and then
        /// restores the grid's column layout. The log entry is saved even when the user cancels the
        /// save dialog, but only when access is granted.
        /// </summary>
        public void ExcelExport(GridControl gridControl, string FileName,int eventID)
        {
            try
            {
                if (fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(eventID) == false)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    return;
                }
                
                // Detached copies of the columns are given to the selection window, so the user's
                // choices do not touch the grid until a file path is confirmed.
                List<GridColumn> lstColumns = gridControl.Columns.Select(p => new GridColumn()
                {
                    Header = p.Header,
                    Tag = p.Tag,
                    Visible = p.Visible,
                    Name = p.Name
                }).ToList();
                // Snapshot of each column's Visible and VisibleIndex, used after the export to put
                // the grid back as it was.
                List<GridColumn> lstColumnsTemp = gridControl.Columns.Select(p => new GridColumn()
                {
                    Header = p.Header,
                    Name = p.Name,
                    VisibleIndex = p.VisibleIndex,
                    Visible = p.Visible
                }).ToList();
                winExcelColumnSelect win = new winExcelColumnSelect(lstColumns);
                win.Width = 450;
                win.Height = 470;
                win.Title = "Excel انتخاب ستون برای خروجی";
                win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                // Modal, so the chosen visibility in win.Columns is final before the save dialog
                // opens.
                win.ShowDialog();
                SaveFileDialog dialog = new SaveFileDialog();
                XlsExportOptions op = new XlsExportOptions();
                op.TextExportMode = TextExportMode.Value;
                op.ExportMode = XlsExportMode.SingleFile;
                dialog.FileName = FileName;
                dialog.Filter = "Excel File|*.XLS";
                dialog.DefaultExt = ".xls";
                dialog.Title = "انتخاب مسیر ذخیره اطلاعات";
                dialog.CheckPathExists = true;
                // On cancel, the grid's columns are left untouched.
                if (dialog.ShowDialog() == true)
                {
                    foreach (var item in win.Columns.ToList())
                    {
                        // Grid columns are matched to the chosen copies by Header and Name
                        // together.
                        gridControl.Columns.FirstOrDefault(p => p.Header == item.Header && p.Name == item.Name).Visible = item.Visible;
                    }
                    (gridControl.View as TableView).ExportToXls(dialog.FileName, op);
                    // Restores both visibility and order from the snapshot, so the export leaves
                    // no visible change on screen.
                    foreach (var item in lstColumnsTemp)
                    {
                        gridControl.Columns.FirstOrDefault(p => p.Header == item.Header && p.Name == item.Name).Visible = item.Visible;
                        gridControl.Columns.FirstOrDefault(p => p.Header == item.Header && p.Name == item.Name).VisibleIndex = item.VisibleIndex;
                    }
                }
                // Logging happens only after the access check has passed.
                fld_ControlClass.onDemandClass.csForSetting cs = new fld_ControlClass.onDemandClass.csForSetting();
                cs.SaveLog(eventID);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, " ");
            }
        }

        /// <summary>
        /// Shows the preview with no access check and no log entry, unlike the overloads that take
        /// an eventID.
        /// </summary>
        public void PrintDev(GridControl grdSaleBuy1, TableView viewdev)
        {
            try
            {
                viewdev.ShowPrintPreview(grdSaleBuy1);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Checks access for eventID, shows the preview, and then logs the event. A denied user
        /// gets a message and nothing is logged.
        /// </summary>
        public void PrintDev(GridControl grdSaleBuy1, TableView viewdev,int eventID)
        {
            try
            {
                if (fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(eventID) == false)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    return;
                }
                viewdev.ShowPrintPreview(grdSaleBuy1);
                fld_ControlClass.onDemandClass.csForSetting cs = new fld_ControlClass.onDemandClass.csForSetting();
                cs.SaveLog(eventID);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Like the TableView overload, this one runs an access check before the preview and
        /// logging.
        /// </summary>
        public void PrintDev(GridControl grdSaleBuy1, TreeListView viewdev, int eventID)
        {
            try
            {               
                if (fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(eventID) == false)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    return;
                }
                // The log entry is saved only after ShowPrintPreview returns without throwing.
                viewdev.ShowPrintPreview(grdSaleBuy1);
                fld_ControlClass.onDemandClass.csForSetting cs = new fld_ControlClass.onDemandClass.csForSetting();
                cs.SaveLog(eventID);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns true unless the number's decimal text starts with "9". For example, 912345 gives
        /// false, while 112 or 0 gives true. A null argument makes .Value throw, and the catch
        /// makes the method return false.
        /// </summary>
        public bool EntezamiPerson(long? customercoding)

        {
            bool result = false;
            try
            {
                // A negative number starts with "-" here, so it counts as not starting with 9 and
                // returns true.
                string fetcoding = customercoding.Value.ToString().Substring(0, 1);
                if (fetcoding != "9")
                    result = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }

        #endregion
    }

}
