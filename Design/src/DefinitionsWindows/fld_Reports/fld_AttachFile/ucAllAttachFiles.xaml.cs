/*
 * Lists stored attachment files in a paged grid and lets the user filter them by text, operation
 * group and date range, open a file, or view the operation it belongs to. The constructor caches
 * refer names and non-recycled users, then wires a routed command so the paging control's page
 * changes call back into SearchFile. SearchFile builds a dynamic LINQ filter string, counts
 * matching rows and fetches one page from the attachment table, joins each row with the cached
 * users, labels its operation, and returns the total for the pager. Show-operation opens a
 * read-only editor, chosen by the row's refer id, in a modal window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using SharedDLL;
using System.Data.Linq;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass.fld_Repository;
using DataBase;
using AccountingDataContext;
using Design.DefinitionsWindows.fld_Edits.fld_SellBuy;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using Design.DefinitionsWindows.fld_Edits.fld_Pay;
using Design.DefinitionsWindows.fld_Edits.fld_Register;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using Microsoft.Win32;
using FarsiLibrary.WPF.Controls;
using DataBase.Class;
using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls.Primitives;

namespace Design.DefinitionsWindows.fld_Reports.fld_AttachFile
{
    /// <summary>
    /// Interaction logic for ucAllAttachFiles.xaml
    /// </summary>
    public partial class ucAllAttachFiles : UserControl
    {
        /// <summary>
        /// Refer rows cached once at construction; SearchFile looks up an operation label here by
        /// Refer_ID when the refer id isn't 0, null, 10 or 11.
        /// </summary>
        List<Refer> lstRefer = new List<Refer>();
        /// <summary>
        /// Users whose Users_Recycle is false or null; SearchFile inner-joins attachments to this
        /// list, so a file whose uploader isn't in it is left off the page.
        /// </summary>
        List<User> lstUser = new List<User>();
         /// <summary>
         /// Routed command handed to ucPaging in PagingInitial; executing it runs
         /// OnChangeIndexCommandHandler through the binding added there.
         /// </summary>
         readonly RoutedUICommand changedIndex;
        private readonly RepositoryService reposit = new RepositoryService();
        readonly csLanguageManage Lang = new csLanguageManage();
        public ucAllAttachFiles()
        {
            try
            {
                InitializeComponent();
                // Both lists must be filled before PagingInitial runs the first search, since the
                // grid projection joins and looks up against them.
                lstRefer = reposit.GetRefer().ToList();
                lstUser = reposit.GetUser().Where(w => w.Users_Recycle == false || w.Users_Recycle == null).ToList();
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucAllAttachFiles));
                // Index 0 means no operation filter in SearchFile.
                cmbOperation.SelectedIndex = 0;
                PagingInitial();
            }
            catch (Exception ex)
            {
                // A failure here is only reported, and the control keeps whatever was loaded
                // before the exception.
                ClassExceptions.exeption(ex, "");
            }
        }
        void PagingInitial()
        {
            try
            {
                // The paging control raises this command on page changes; the CommandBinding added
                // to this control's CommandBindings is what routes it to
                // OnChangeIndexCommandHandler.
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding dd = new CommandBinding { Command = changedIndex };
                dd.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(dd);
                // The first load is page 1 with 20 rows, and the returned total sizes the pager.
                ucPaging.TotalCount = SearchFile(1, 20);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {

            // Re-runs the search with the pager's current page and size, then feeds the new total
            // back so the page count follows the current filters.
            Int32 PageIndex = ucPaging.PageIndex;
            Int32 PageSize = ucPaging.PageSize;
            ucPaging.TotalCount = SearchFile(PageIndex, PageSize);
        }
        /// <summary>
        /// StartIndex is a 1-based page number and RowCount the page size; returns the count of all
        /// matching rows, not only the page, or 0 when the date range is rejected.
        /// </summary>
        private int SearchFile(int StartIndex, int RowCount)
        {
            var TotalCount = 0;
            try
            {
                #region PageSize

                // Rows to skip: for example, page 3 with 20 rows gives (3 - 1) * 20 = 40.
                Int32 startrowindex = (StartIndex - 1) * RowCount;

                List<AttachmentFile> attachmentFile = new List<AttachmentFile>();

                // The filter is a dynamic LINQ string; @0 and @1 are the date bounds and @2 the
                // search text, matching the argument order of the Where calls below.
                string Where = "";
                // Only the trimmed text decides whether the clause is added; the value bound to @2
                // is the untrimmed text box content.
                if (txtFileName.Text.Trim() != "")
                {
                    Where += "(Attachment_FileName.Contains(@2) or Attachment_Title.Contains(@2) or Attachment_FileExtention.Contains(@2))";
                }
                // Each combo index maps to a fixed set of Attachment_ReferID values, and the same
                // ids select the editor in btnShowOperation_Click_1.
                if (cmbOperation.SelectedIndex > 0)
                {
                    if (Where != "") Where += " and ";
                    switch (cmbOperation.SelectedIndex)
                    {
                        case 1://کالا
                            Where += " (Attachment_ReferID = 1 or Attachment_ReferID = 2 or Attachment_ReferID = 31 or Attachment_ReferID = 32 or Attachment_ReferID = 33 or Attachment_ReferID == 40 or Attachment_ReferID = 46) ";
                            break;
                        case 2://وجوه ریالی
                            Where += " (Attachment_ReferID = 3 or Attachment_ReferID = 4) ";
                            break;
                        case 3://سند حسابداری
                            Where += " (Attachment_ReferID = 0) ";
                            break;
                        case 4://انبار
                            Where += " (Attachment_ReferID = 34 or Attachment_ReferID = 35 or Attachment_ReferID = 36 or Attachment_ReferID = 37 or Attachment_ReferID = 38) ";
                            break;
                        case 5://تعریف شخص
                            Where += " (Attachment_ReferID = 10) ";
                            break;
                        case 6://تعریف کالا
                            Where += " (Attachment_ReferID = 11) ";
                            break;
                        case 7://تعریف ارزها
                            Where += " (Attachment_ReferID = 51) ";
                            break;
                        default:
                            break;
                    }
                }
                // The date clause is added when either picker has a value; the missing side gets
                // an open default below.
                if (dtpStartDate.SelectedDateTime != null || dtpEndDate.SelectedDateTime != null)
                {
                    // A start date after the end date shows an error and returns 0 before any
                    // query, leaving the grid as it was.
                    if (dtpStartDate.SelectedDateTime != null && dtpEndDate.SelectedDateTime != null && dtpStartDate.SelectedDateTime.Value.Date > dtpEndDate.SelectedDateTime.Value.Date)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.StartDateCanNotLargerThanTheEndDate", "تاریخ شروع نمی تواند از تاریخ پایان بزرگتر باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return 0;
                    }
                    if (Where != "") Where += " and ";
                    // Both bounds are inclusive.
                    Where += "(Attachment_DateSet >= @0 and Attachment_DateSet <= @1)";
                }
                if (Where != "")
                {
                    // Despite the names, dtpefrom holds the end date and dtpeto the start date; an
                    // empty end becomes 100 years from now, and an empty start becomes 1 January
                    // 1800.
                    DateTime dtpefrom = dtpEndDate.SelectedDateTime ?? DateTime.Now.AddYears(100);
                    DateTime dtpeto = dtpStartDate.SelectedDateTime ?? new DateTime(1800, 1, 1);
                    // The bounds cover whole days: a start of 5 March and an end of 10 March give
                    // 5 March 00:00:00 through 10 March 23:59:59.
                    var Wfrom = new DateTime(dtpeto.Year, dtpeto.Month, dtpeto.Day, 0, 0, 0);
                    var Wto = new DateTime(dtpefrom.Year, dtpefrom.Month, dtpefrom.Day, 23, 59, 59);
                    // The dates and text are always passed, even when the filter uses none or only
                    // some of the placeholders; the count and the page are two separate queries
                    // over the same filter.
                    TotalCount = ClassDataBaseAsan7.Attachment_DataBase.AttachmentFiles.AsQueryable().Where(Where, Wfrom, Wto, txtFileName.Text).Count();
                    attachmentFile = ClassDataBaseAsan7.Attachment_DataBase.AttachmentFiles.AsQueryable().Where(Where, Wfrom, Wto, txtFileName.Text).Skip(startrowindex).Take(RowCount).ToList();
                }
                else
                {
                    // With no filter, the whole table is counted and paged directly.
                    TotalCount = ClassDataBaseAsan7.Attachment_DataBase.AttachmentFiles.Count();
                    attachmentFile = ClassDataBaseAsan7.Attachment_DataBase.AttachmentFiles.Skip(startrowindex).Take(RowCount).ToList();
                }
                #endregion

                // Clearing ItemsSource first makes the grid drop the old rows before the new list
                // is bound.
                grdAttachFile.ItemsSource = null;
                // Inner join with lstUser: rows whose Attachment_USID matches no cached user are
                // dropped from the page, while TotalCount still counts them.
                grdAttachFile.ItemsSource = (from f in attachmentFile
                                             join u in lstUser on f.Attachment_USID equals u.Users_ID
                                             select new csFileAttach
                                             {
                                                 // A null date shows as now, and null operation and
                                                 // refer ids become 0; refer id 0 or null is labelled
                                                 // as an accounting document, 10 and 11 get fixed
                                                 // labels, and any other id takes its Refer_Name, or
                                                 // null if lstRefer has no match.
                                                 DateSet = f.Attachment_DateSet ?? DateTime.Now,
                                                 FileBinary = f.Attachment_File,
                                                 FileExtention = f.Attachment_FileExtention,
                                                 FileName = f.Attachment_FileName,
                                                 idAttach = f.Attachment_ID,
                                                 OperationID = f.Attachment_OperationID ?? 0,
                                                 Referid = f.Attachment_ReferID ?? 0,
                                                 Username = u.Users_UserName,
                                                 Description = f.Attachment_Title,
                                                 Operation = f.Attachment_ReferID == 0 ? Lang.ChangLanguage("General.AccountingDocument", "سند حسابداری") :
                                                             f.Attachment_ReferID == null ? Lang.ChangLanguage("General.AccountingDocument", "سند حسابداری") :
                                                             f.Attachment_ReferID == 10 ? Lang.ChangLanguage("General.Customer", "تعریف شخص") :
                                                             f.Attachment_ReferID == 11 ? Lang.ChangLanguage("General.Customer", "تعریف کالا") :
                                                             lstRefer.Where(w => w.Refer_ID == f.Attachment_ReferID).Select(s => s.Refer_Name).FirstOrDefault(),
                                             }).ToList();
                return TotalCount;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // Reached only after an exception; returns 0, or the count if the failure came after
            // counting.
            return TotalCount;
        }
        private void btnShowFile_Click_1(object sender, RoutedEventArgs e)
        {
            // Works on the row that holds the clicked button, falling back to the grid's
            // SelectedItem.
            csFileAttach clicked = (sender is FrameworkElement) ? (sender as FrameworkElement).DataContext as csFileAttach : null;
            if (clicked == null)
                clicked = grdAttachFile.SelectedItem as csFileAttach;
            // If neither the button's row nor a selection yields a csFileAttach, nothing opens.
            if (clicked != null)
                new ClassAttachmentFile().OpenFile(clicked);
        }
        /// <summary>
        /// Unlike btnShowFile_Click_1, this reads only the grid's SelectedItem, so a click with no
        /// selected row does nothing.
        /// </summary>
        private void btnShowOperation_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdAttachFile.SelectedItem != null)
                {
                    // Referid is the projected value, so a null refer id arrives as 0 and opens
                    // the accounting document editor; ids with no case do nothing.
                    switch ((grdAttachFile.SelectedItem as csFileAttach).Referid)
                    {
                        case 1://خرید
                        case 2://فروش
                        case 31://ضایعات
                        case 32://مرجوع خرید
                        case 33://مرجوع فروش
                        case 40://برگشت از حساب جاری
                        case 46://اقلام تولید
                        // Each case builds the editor for OperationID with IsEnabled false so it
                        // is view-only, hosts it in a centred window, and blocks in ShowDialog
                        // until the window closes.
                        var ucFactorDetail = new ucEditFactor((grdAttachFile.SelectedItem as csFileAttach).OperationID, (grdAttachFile.SelectedItem as csFileAttach).Referid, true, false, false, false, null)
                            { IsEnabled = false };
                        Window winFactorEdit = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = ucFactorDetail };
                        winFactorEdit.ShowDialog();
                        break;
                        case 3://دریافت
                        var winRecEdit = new fld_Edits.fld_Pay.ucEditRecive((grdAttachFile.SelectedItem as csFileAttach).OperationID, 0,new fld_OperationRegister.fld_Pay.ucReceive(), true, false) { IsEnabled = false };
                        Window winReciveEdit = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = winRecEdit };                      
                        winReciveEdit.ShowDialog();
                        break;
                        case 4://پرداخت
                        var winPayEdit = new fld_Edits.fld_Pay.ucEditPay((grdAttachFile.SelectedItem as csFileAttach).OperationID, 0, true, false, false) { IsEnabled = false };
                        Window winPayEditMain = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = winPayEdit };
                        winPayEditMain.ShowDialog();
                        break;
                        case 0://سند حسابداری
                        var winsEdit = new fld_Edits.fld_Register.ucEditAccountingDocument((grdAttachFile.SelectedItem as csFileAttach).OperationID, 0,false,false,false) { IsEnabled = false };
                        Window wisSeditMain = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = winsEdit };                        
                        wisSeditMain.ShowDialog();
                        break;
                        // Ids 34 to 37 share ucEditEnterExitProduct, which also receives the refer
                        // id; 38 goes to the relocation editor, although the warehouse filter
                        // groups it with 34 to 37.
                        case 34://ورود خروج
                        case 35://ورود خروج
                        case 36://ورود خروج
                        case 37://ورود خروج
                        var winEnterExitEdit = new fld_Edits.fld_SellBuy.ucEditEnterExitProduct((grdAttachFile.SelectedItem as csFileAttach).OperationID, (grdAttachFile.SelectedItem as csFileAttach).Referid, 0,false) { IsEnabled = false };
                        Window WinEnterExitrEditMain = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = winEnterExitEdit };
                        WinEnterExitrEditMain.ShowDialog();
                        break;
                        case 38://حواله
                        var winRelocationEdit = new fld_Edits.fld_SellBuy.ucEditRelocationProduct((grdAttachFile.SelectedItem as csFileAttach).OperationID, 0,false) { IsEnabled = false };
                        Window win_RelocationEdit = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = winRelocationEdit };
                        win_RelocationEdit.ShowDialog();
                        break;
                        case 10://تعریف شخص
                        var winPeopleEdit = new ucPeople((grdAttachFile.SelectedItem as csFileAttach).OperationID, null, null,false) { IsEnabled = false };
                        Window win_PeopleEdit = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = winPeopleEdit };
                        win_PeopleEdit.ShowDialog();
                        break;
                        case 11://تعریف کالا
                        var winProductEdit = new Commodity((grdAttachFile.SelectedItem as csFileAttach).OperationID, null, null,false) { IsEnabled = false };
                        Window win_ProductEdit = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = winProductEdit };
                        win_ProductEdit.ShowDialog();
                        break;
                        default:
                        break;
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // A failure while building or showing an editor is reported, and the dialog is
                // skipped.
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            // Resetting the pager first keeps its index on page 1, matching the fixed page 1 of 20
            // rows loaded here rather than ucPaging.PageSize.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchFile(1, 20);
        }

        private void txtFileName_KeyUp_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Runs a fresh count and page query on every key release, always from page 1.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchFile(1, 20);
        }
    }
}
