/*
 * Runs one-off repairs and consistency checks on the accounting database from a settings screen.
 * Most methods open their own LINQ to SQL context from GetContaxt().GetContaxta(1), change rows
 * and save with SubmitChanges. Most catch exceptions and pass them to
 * SharedDLL.ClassExceptions.exeption rather than rethrowing. Some repairs are a single stored
 * procedure call on SharedClassStatic.asan_dbAsan7_Shared, and two refill whole tables from text
 * files under CreateDBText with BULK INSERT inside an explicit transaction. Checking repairs add
 * one csReportResult per problem to lstAllResult: some replace the list and others append to it.
 * The combo handler shows dtpDate for item 24, and Clearing_Factor_Date uses whatever date the
 * picker holds when that repair runs.
 */
using AccountingDataContext;
using DataBase;
using Microsoft.Win32;
using Report.SQLReport.Classess;
using Design.Classes;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_Control;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using telegram;
using static BTR.Core.Linq.LinqToSqlExtensions;
using System.Transactions;
using System.Data.SqlClient;


namespace Design.DefinitionsWindows.fld_Settings.fld_Standard
{
    /// <summary>
    /// Interaction logic for ucAutoTarmim.xaml
    /// </summary>
    public partial class ucAutoTarmim : UserControl
    {
        #region constructor

        /// <summary>
        /// Holds the report rows for the checks. Control_Produce_Document_for_Movazene and
        /// AccountRemain replace it with a new list. tarmim_CheckPerformanceOrderID and
        /// ProductRemain append to whatever rows it already holds. Only
        /// Control_Produce_Document_for_Movazene binds it to grdResult.
        /// </summary>
        private List<csReportResult> lstAllResult = new List<csReportResult>();
        /// <summary>
        /// Every translated message and report row below is built with ChangLanguage from a
        /// resource key and a default text.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        public ucAutoTarmim()
        {
            // Only the XAML layout is loaded here; no database work happens until a repair method
            // or button handler runs.
            InitializeComponent();
        }

        #endregion
        #region Method

        #region Tarmim
        /// <summary>
        /// Turns each row returned by usp_Control_produceDoc_tavazon into a report line naming the
        /// production document by its manual code. An empty result gives an empty grid.
        /// </summary>
        private void Control_Produce_Document_for_Movazene()
        {
            try
            {
                int cnt = 1;
                // The counter is captured by the projection so rows are numbered 1, 2, 3… in
                // procedure order.
                lstAllResult = SharedClassStatic.asan_dbAsan7_Shared.usp_Control_produceDoc_tavazon().ToList().Select(p =>
                       new csReportResult { Row = cnt++, Description = string.Format("سند تولید شماره   {0}   را بررسی کنید", p.ProduceDocHeader_CodeDocManually) }).ToList();
                // The source is cleared first so the grid refreshes even when given a new list of
                // the same type.
                grdResult.ItemsSource = null;
                // lstAllResult is replaced rather than appended to, so rows left by any earlier
                // check disappear from the grid.
                grdResult.ItemsSource = lstAllResult;


            }
            catch (Exception exc)
            {
                // If the procedure call throws, the exception arrives here before either the list
                // or the grid has been touched, so both keep their previous contents.
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Gives products with no display unit a default. The matching non-recycled products are
        /// loaded into memory, changed in place and written by one SubmitChanges. Recycled products
        /// keep a missing or zero unit.
        /// </summary>
        private void Tarmim_Product_Units()
        {
            try
            {
                // GetContaxta(1) is cast with as, so a context of any other type becomes null and
                // the first query throws into the catch. The same pattern is used by every repair
                // that opens its own context.
                using (AccountingDataContextDataContext c = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Products with no default display unit, or unit 0, are set to unit 1.
                    List<AccountingDataContext.Product> p = c.Products.Where(a => (a.Product_Recycle == false || a.Product_Recycle == null) &&
                                                           (a.Product_DefaultUnitShow == null || a.Product_DefaultUnitShow == 0)).ToList();
                    foreach (var item in p)
                    {
                        item.Product_DefaultUnitShow = 1;
                    }
                    // All changed products are written in a single SubmitChanges. When no product
                    // matched, nothing is sent to the database.
                    c.SubmitChanges();
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Running this a second time writes the same text again, so repeating the repair has no
        /// further effect. An exception from the lookup or the save goes to the shared handler.
        /// </summary>
        private void Tarmim_factor_Options()
        {
            try
            {
                using (AccountingDataContextDataContext c = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Only the description of option 428 changes; if the row is missing nothing is
                    // written.
                    AccountingDataContext.Option p = c.Options.Where(a => a.Option_Code == 428).FirstOrDefault();
                    if (p != null)
                    {
                        p.Option_Description = "امکان قطعی کردن سفارش تولیدهای تایید نشده وجود نداشته باشد";
                        c.SubmitChanges();
                    }
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Delegates the whole repair to ClassFillMyForm.Tarmim_FillingCustomerID_InReminder. This
        /// method adds only the Yes/No gate and the closing message.
        /// </summary>
        private void Tarmim_Filling_CustomerID_InReminder()
        {
            try
            {
                // The repair runs only after the user confirms the data-loss warning.
                if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show("اجرای این ترمیم ممکن است موجب خرابی اطلاعات شود آیا ادامه می دهید؟", "", MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.Yes)
                {
                    ClassFillMyForm c = new ClassFillMyForm();
                    c.Tarmim_FillingCustomerID_InReminder();
                    // The success message is reached only when the repair call returns without
                    // throwing. Any exception jumps to the catch instead.
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show("ترمیم با موفقیت انجام شد", "", MessageBoxButton.OK, MessageBoxImage.Information);

                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        #region AsanProcedure
        /// <summary>
        /// Moves one receipt to a new date chosen by the user. The flow is: a confirmation prompt,
        /// then the receipt number from an InputBox, then validation of the receipt, then a date
        /// picker in a small modal window. The chosen date is then written to the receipt and to
        /// the rows linked through its accounting document.
        /// </summary>
        private void tarmim_change_date_of_receivePayment()
        {
            try
            {
                // This first message only informs. The Yes/No prompt on the next line is what
                // decides whether anything is changed.
                AsanMessageBox.csAsanMessageBox.Show("این ترمیم فقط تاریخ عملکرد دریافت را تغییر می دهد.");
                if (Design.GartevelMessageBox.csGartevelMessageBox.Show("آیا ادامه می دهید؟", "سوال", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    int FishID;
                    InputBox InputBox = new InputBox() { ShowInTaskbar = true, Title = "شماره برگه دریافت را وارد نمایید."};
                    // ShowDialog blocks until the input box closes, and Form_value is read only
                    // after that.
                    InputBox.ShowDialog();
                    string inputValue = InputBox.Form_value;
                  
                    // Cancelling the input dialog or entering non-numeric text stops here without
                    // changes.
                    if (!int.TryParse(inputValue, out FishID))
                    {
                        AsanMessageBox.csAsanMessageBox.Show("فقط عدد مورد قبول است.");
                        return;
                    }
                    // From here on a single context is used, so the receipt, document, check
                    // operations and checks changed below are all saved by the one SubmitChanges
                    // at the end.
                    using (AccountingDataContextDataContext tmp = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {


                        // Only non-recycled receipts of type 3 with the entered number qualify.
                        var receive = (from p in tmp.RecivePayments
                                       where p.RecivePayment_Recycle == false || p.RecivePayment_Recycle == null
                                       where p.RecivePayment_FishID == FishID && p.RecivePayment_ReferID == 3
                                       select p);
                        // Any and every later receive.FirstOrDefault() each run the query again
                        // against the database.
                        if (!receive.Any())
                        {
                            AsanMessageBox.csAsanMessageBox.Show("معتبر نیست.");
                            return;
                        }

                        // A receipt that includes detail lines of type 8 or 9 is refused, leaving
                        // its dates unchanged.
                        if (receive.FirstOrDefault().RecivePaymentDetails.Where(p => p.RecivePaymentDetail_ReferID == 8 || p.RecivePaymentDetail_ReferID == 9).Any())
                        {
                            AsanMessageBox.csAsanMessageBox.Show("فقط عملیاتی معتبر است که حواله بانکی در آن نباشد .");
                            return;
                        }

                        Window w = new Window();
                        // Each FirstOrDefault re-runs the query, but the context's identity
                        // tracking returns the same receipt object every time. The date assigned
                        // to it later is therefore the value SubmitChanges saves. If several
                        // receipts share the number, the first the database returns is used
                        // throughout. The picker opens on that receipt's current date.
                        AsanControls.AsanDatePicker asanDatePicker = new AsanControls.AsanDatePicker() { SelectedDate = receive.FirstOrDefault().RecivePayment_Date, Margin = new Thickness(10) };
                        w.Content = asanDatePicker;
                        w.Title = "تاریخ جدید را انتخاب کنید ";
                        w.ShowInTaskbar = true;
                        w.Height = 120;
                        w.Width = 200;
                        w.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                        // ShowDialog blocks until the window closes. There is no separate confirm
                        // step: asanDatePicker.SelectedDateTime is read as soon as the window is
                        // gone.
                        w.ShowDialog();


                        // The new date is applied to the receipt, its accounting document, each
                        // check operation in that document and the delivery date of each related
                        // check, so all of them stay consistent.
                        IQueryable<AccountingDataContext.CheckPerformance> performanceIquire = tmp.CheckPerformances.Where(p => p.CheckPerformance_AccountingDocID == receive.FirstOrDefault().RecivePayment_AccountDoc_ID && (p.CheckPerformance_Recycle == false || p.CheckPerformance_Recycle == null));
                        // Only non-recycled check operations of the receipt's accounting document
                        // are changed; recycled ones keep their old dates.
                        foreach (var item in performanceIquire)
                        {
                            item.CheckPerformance_PerformanceDate = asanDatePicker.SelectedDateTime;
                            tmp.Checks.Where(p => p.Check_ID == item.CheckPerformance_CheckID)
                                    .FirstOrDefault().Check_DeliveryDate = asanDatePicker.SelectedDateTime;

                        }

                        receive.FirstOrDefault().RecivePayment_Date = asanDatePicker.SelectedDateTime;

                        // The document is found by the same RecivePayment_AccountDoc_ID that
                        // selected the check operations above, so the document and its operations
                        // receive one date.
                        var accDoc = tmp.AccountingDocuments.Where(p => p.AccountingDocument_ID == receive.FirstOrDefault().RecivePayment_AccountDoc_ID).FirstOrDefault();
                        accDoc.AccountingDocument_DateDoc = asanDatePicker.SelectedDateTime;

                        // SubmitChanges wraps all pending updates in one transaction. If any
                        // update fails, none of the new dates is stored.
                        tmp.SubmitChanges();
                    }
                }

            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }

        }
        /// <summary>
        /// The first read of all operations is not inside a try block, so an exception there leaves
        /// this method uncaught. Errors inside the per-check loop are handled group by group.
        /// </summary>
        private void tarmim_CheckPerformanceOrderID()
        {
            // Numbers only the rows this method appends to lstAllResult, starting at 1 whatever
            // the list already holds.
            int cnt = 1;
            List<AccountingDataContext.CheckPerformance> ilist;
            using (AccountingDataContextDataContext tmp = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
            {
                // The full list is read once only to find the distinct check IDs; each group is
                // then re-read and saved in its own context, so a failure on one check is reported
                // and the loop moves on to the next.
                ilist = tmp.CheckPerformances.Where(p => (p.CheckPerformance_Recycle == null || p.CheckPerformance_Recycle == false)).ToList();
            }

            // The grouping runs in memory on the list read above. Only each group's Key is used
            // afterwards.
            var groups = from p in ilist
                         group p by p.CheckPerformance_CheckID;
            foreach (var item in groups)
            {
                try
                {
                    using (AccountingDataContextDataContext tmp = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        // Remains 0 if the re-read finds no operations for this check, and that 0
                        // is then what Check_ReferID would receive.
                        int performanceID = 0;
                        var iquire = tmp.CheckPerformances.Where(p => p.CheckPerformance_CheckID == item.Key && (p.CheckPerformance_Recycle == null || p.CheckPerformance_Recycle == false)).OrderBy(p => p.CheckPerformance_ID);
                        // Restarts for every check because it is declared inside the group loop.
                        var prew = 1;
                        foreach (var check in iquire)
                        {
                            // Order numbers restart at 1 per check and follow ascending
                            // CheckPerformance_ID, so a check with performances 40, 12, 25 gets
                            // 12→1, 25→2, 40→3.
                            check.CheckPerformance_OrderID = prew++;
                            // After the loop this holds the ReferID of the performance with the
                            // highest ID, which becomes the check's current state below; a null
                            // ReferID is stored as 0.
                            performanceID = check.CheckPerformance_ReferID ?? 0;


                        }
                        // The check row is located through the first performance of this group;
                        // each group comes from a non-empty key, but the query is re-run against
                        // the database, so it holds rows only if they still exist unrecycled.
                        var perfIquirableCheck = tmp.Checks.Where(p => p.Check_ID == iquire.FirstOrDefault().CheckPerformance_CheckID && (p.Check_Recycle == false || p.Check_Recycle == null));
                        // Any runs a separate query. The FirstOrDefault on the next line queries
                        // again and receives the same tracked check object.
                        if (perfIquirableCheck.Any())
                        {
                            perfIquirableCheck.FirstOrDefault().Check_ReferID = performanceID;

                        }
                        else
                        {
                            var ch = tmp.Checks.Where(p => p.Check_ID == iquire.FirstOrDefault().CheckPerformance_CheckID).FirstOrDefault();
                            // Checks that exist only in a recycled state are not updated; their
                            // serial is listed in the result grid for review instead.
                            lstAllResult.Add(new csReportResult() { Description = ch.Check_SerialID, Row = cnt++ });
                        }
                        // Each check is saved in its own context and transaction, so checks
                        // handled before an error keep their new order numbers and states.
                        tmp.SubmitChanges();
                    }
                }
                catch (Exception exc)
                {
                    SharedDLL.ClassExceptions.exeption(exc, "");
                }
            }
        }
        /// <summary>
        /// Writes fixed values to rows of the AllControls table, chosen by Control_ID. It resets
        /// integer settings, points several rows at other control classes and assemblies through
        /// Control_Name and Control_Assembly, retitles some rows and deletes two. Everything is
        /// saved by a single SubmitChanges at the end.
        /// </summary>
        private void Update_AllControl()
        {
            try
            {

                using (AccountingDataContextDataContext tmp = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // ControlAll is the table itself, so each Where below is its own database
                    // query. The context hands back the same tracked object when a row is loaded
                    // twice.
                    var ControlAll = tmp.AllControls;
                    // Controls 98 to 101, inclusive, have their second integer value reset to 0.
                    var X = ControlAll.Where(q => q.Control_ID <= 101 && q.Control_ID >= 98).ToList();
                    foreach (var item in X)
                    {
                        item.Control_intValue2 = 0;
                    }

                    // Control 42 is in this list and is also loaded again below as A2. Through
                    // identity tracking both edits land on one object, leaving both of its integer
                    // values at 0.
                    var A1 = ControlAll.Where(q => q.Control_ID == 8 || q.Control_ID == 33 || q.Control_ID == 34 || q.Control_ID == 35 || q.Control_ID == 36 || q.Control_ID == 42 || q.Control_ID == 159 || q.Control_ID == 160 || q.Control_ID == 168 || q.Control_ID == 169).ToList();
                    foreach (var item in A1)
                    {
                        item.Control_intValue2 = 0;
                    }
                    // The rows of the screens the seed names (CreateDBText's setlstAllControltxt.txt)
                    // are assumed to exist; 42, 94, 113, 156 and 175, whose screens no code names,
                    // are changed only where the database has them.
                    var A2 = ControlAll.Where(q => q.Control_ID == 42).FirstOrDefault();
                    if (A2 != null) A2.Control_intValue = 0;
                    var A3 = ControlAll.Where(q => q.Control_ID == 62).FirstOrDefault();
                    A3.Control_intValue = 1;
                    A3.Control_Name = " Report.SQLReport.Controls.List.UcReportAmarProduct2";
                    // Controls 86 and 87 both end up with the same control class and assembly.
                    var A4 = ControlAll.Where(q => q.Control_ID == 86 || q.Control_ID == 87).ToList();
                    foreach (var item in A4)
                    {
                        item.Control_Name = "Report.SQLReport.Controls.UcReportAllCashPay";
                        item.Control_Assembly = "Report";
                    }

                    var A5 = ControlAll.Where(q => q.Control_ID == 94).FirstOrDefault();
                    if (A5 != null) A5.Control_boolValue = false;

                    var A6 = ControlAll.Where(q => q.Control_ID == 109).FirstOrDefault();
                    A6.Control_Assembly = "Report";
                    A6.Control_Name = "Report.SQLReport.Controls.Daftar.UcReportEditDocument";

                    var A7 = ControlAll.Where(q => q.Control_ID == 111).FirstOrDefault();
                    A7.Control_Assembly = "Report";
                    A7.Control_Name = "Report.SQLReport.Controls.Document.UcReportShowChequeOp";

                    var A8 = ControlAll.Where(q => q.Control_ID == 113).FirstOrDefault();
                    if (A8 != null) A8.Control_intValue = 1;

                    var A9 = ControlAll.Where(q => q.Control_ID == 123).FirstOrDefault();
                    A9.Control_Title = "صفات ثابت کالا";
                    A9.Control_boolValue = false;

                    var A10 = ControlAll.Where(q => q.Control_ID == 137).FirstOrDefault();
                    A10.Control_Name = "Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucDefineAttribute";
                    A10.Control_Assembly = "Design";
                    A10.Control_Title = "صفات کالا پویا";
                    A10.Control_boolValue = true;

                    var A11 = ControlAll.Where(q => q.Control_ID == 150).FirstOrDefault();
                    A11.Control_Name = "Design.DefinitionsWindows.fld_Produce.fld_OrderProduce.ucOrderProduce";
                    A11.Control_Assembly = "Design";
                    A11.Control_Title = "ثبت سفارش تولید";
                    // Control_boolValue is set to null here, not to true or false as for the other
                    // rows.
                    A11.Control_boolValue = null;

                    var A12 = ControlAll.Where(q => q.Control_ID == 152).FirstOrDefault();
                    A12.Control_Name = "Design.DefinitionsWindows.fld_Produce.fld_OrderProduce.ucEditOrderProduce";
                    A12.Control_Assembly = "Design";
                    A12.Control_Title = "ویرایش سفارش تولید";

                    var A13 = ControlAll.Where(q => q.Control_ID == 156).FirstOrDefault();
                    if (A13 != null) A13.Control_intValue = 3;

                    var A14 = ControlAll.Where(q => q.Control_ID == 158).FirstOrDefault();
                    A14.Control_Name = "Design.DefinitionsWindows.fld_Produce.fld_EditeProduce.UcEditeProduce";
                    A14.Control_Assembly = "Design";
                    A14.Control_Title = "لیست سندهای تولید";

                    var A15 = ControlAll.Where(q => q.Control_ID == 175).FirstOrDefault();
                    if (A15 != null) A15.Control_boolValue = true;

                    var A17 = ControlAll.Where(q => q.Control_ID == 185).FirstOrDefault();
                    A17.Control_Title = "ویرایش منشی هوشمند";

                    var A19 = ControlAll.Where(q => q.Control_ID == 165).FirstOrDefault();
                    A19.Control_Name = "Report.SQLReport.Controls.ShowOperation.UcReportSearchFactor";
                    A19.Control_Assembly = "Report";
                    // Control 165 gets a full set of values at once: class, assembly, both
                    // integers and the flag.
                    A19.Control_intValue = 51;
                    A19.Control_intValue2 = 0;
                    A19.Control_boolValue = false;



                    // Controls 191 and 19 are deleted only when present, so running this again is
                    // harmless for them.
                    var A20 = ControlAll.Where(q => q.Control_ID == 191).FirstOrDefault();
                    if (A20 != null)
                    {
                        ControlAll.DeleteOnSubmit(A20);
                    }


                    var A21 = ControlAll.Where(q => q.Control_ID == 19).FirstOrDefault();
                    if (A21 != null)
                    {
                        ControlAll.DeleteOnSubmit(A21);

                    }
                    // Nothing is written before this line. If any lookup without a null check
                    // finds no row, the exception skips this call and none of the edits or deletes
                    // reach the database.
                    tmp.SubmitChanges();
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Rebuilds StoreProductAnbardari from scratch. After the table is emptied, each
        /// non-recycled warehouse's remaining quantities are read through usp_Amarkala_Anbardari,
        /// with the warehouse ID as the only non-null argument. Each quantity is inserted as a new
        /// row stamped with USID 1 and the current time.
        /// </summary>
        private void Tarmim_Amarkala_anbardari(UcProgressbar _ucprogressBar = null)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // When a progress bar is passed it is updated once, before the truncate, and
                    // not again during the load.
                    if (_ucprogressBar != null) _ucprogressBar.SetProgress(3, "پاک کردن اطلاعات موجودی انبار انبار داری  ", false, 1);
                    // The table is emptied before reloading, so an error partway through leaves
                    // stock only for the warehouses already processed.
                    db.ExecuteCommand("Truncate table StoreProductAnbardari");

                    // Warehouses are loaded into a list first, so the loop below works over a
                    // fixed set even though rows are inserted while it runs.
                    var AllStorage = db.Storages.Where(p => p.Storage_Receyle == false || p.Storage_Receyle == null).ToList();
                    foreach (var item in AllStorage)
                    {

                        // Each warehouse's remaining quantities come from the stored procedure and
                        // are written back one row per save.
                        var productInStore = SharedClassStatic.asan_dbAsan7_Shared.usp_Amarkala_Anbardari(item.Storage_ID, null, null, null);
                        foreach (var dr in productInStore)
                        {
                            AccountingDataContext.StoreProductAnbardari storeProductAnbardari = new AccountingDataContext.StoreProductAnbardari()
                            {
                                StoreProduct_ProductID = dr.Product_ID,
                                StoreProduct_Count = dr.remain,
                                StoreProduct_StorageID = item.Storage_ID,
                                StoreProduct_USID = 1,
                                StoreProduct_DateSet = DateTime.Now
                            };
                            // Each inserted row carries the product ID and remaining count from
                            // the procedure row, with the warehouse taken from the outer loop.
                            db.StoreProductAnbardaris.InsertOnSubmit(storeProductAnbardari);
                            db.SubmitChanges();
                        }
                    }

                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        private void Tarmim_Num_Relocation(UcProgressbar _ucprogressBar = null)
        {
            try
            {
                using (AccountingDataContextDataContext tmp = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {

                    int o = 1;

                    // Type 38 invoices not marked recycled are loaded, renumbered in memory and
                    // saved together. Invoices that tie on the old number keep whatever order the
                    // database returned. For example, old numbers 5, 7, 7, 12 become 1, 2, 3, 4,
                    // with the two 7s in either order.
                    List<AccountingDataContext.Factor> lstFactor = tmp.Factors.Where(w => w.Factor_Recycle != true && w.Factor_ReferID == 38).OrderBy(w => w.Factor_FactorNum).ToList();
                    foreach (AccountingDataContext.Factor fr in lstFactor)
                    {
                        // Transfers (type 38) are renumbered 1, 2, 3… in their existing number
                        // order, so gaps and duplicates disappear but the relative order is kept.
                        fr.Factor_FactorNum = 0; fr.Factor_FactorNum = o;
                        o++;
                    }
                    // All new numbers are written in one transaction, so a failure leaves every
                    // old number in place.
                    tmp.SubmitChanges();
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        private void Tarmim_Num_Produce(UcProgressbar _ucprogressBar = null)
        {
            try
            {
                using (AccountingDataContextDataContext tmp = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Documents of type 48 and all non-recycled production headers are each loaded
                    // once. The matching below then runs in memory against the header list, with
                    // no query per document.
                    List<AccountingDataContext.AccountingDocument> lstAccountDoc = tmp.AccountingDocuments.Where(w => w.AccountingDocument_Recycle != true && w.AccountingDocument_ReferID == 48).ToList();
                    List<AccountingDataContext.ProduceDocHeader> lstProduceHeader = tmp.ProduceDocHeaders.Where(w => w.ProduceDocHeader_Recycle != true).ToList();
                    // Where several headers share a manual code, the first in list order supplies
                    // the number.
                    foreach (var item in lstAccountDoc)
                    {
                        // A production document's number becomes the ID of the production header
                        // whose manual code equals its bill number; with no match it becomes 0.
                        item.AccountingDocument_Number = lstProduceHeader.Where(w => w.ProduceDocHeader_CodeDocManually == item.AccountingDocument_BillNumber).Select(w => w.ProduceDocHeader_ID).FirstOrDefault();
                    }
                    // Every type 48 document is written, including those whose number became 0
                    // because no header matched.
                    tmp.SubmitChanges();
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Resets the deny flag on every CodeConfig row, then sets it again only for the fourteen
        /// settings chosen through CodeConfigEnum.
        /// </summary>
        private void Tarmim_Deny_CodeConfig(UcProgressbar _ucprogressBar = null)
        {
            try
            {
                using (AccountingDataContextDataContext tmp = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // Every setting is first cleared and saved, then only the listed settings are
                    // marked as denied.
                    List<AccountingDataContext.CodeConfig> lstConfig = tmp.CodeConfigs.ToList();
                    foreach (var item in lstConfig)
                    {
                        item.CodeConfig_IsDeny = false;
                    }
                    // This first save commits the cleared flags on its own. If the second save
                    // fails, every setting is left not denied.
                    tmp.SubmitChanges();
                    // The selection filters the list already in memory, so it makes no query. An
                    // enum ID with no matching row is simply skipped.
                    List<AccountingDataContext.CodeConfig> lstNewConfig = lstConfig.Where(w => w.CodeConfig_ID == (int)CodeConfigEnum.TheseProductsHaveToBeenPaidBackToShop || w.CodeConfig_ID == (int)CodeConfigEnum.Profit
                                                        || w.CodeConfig_ID == (int)CodeConfigEnum.Expense || w.CodeConfig_ID == (int)CodeConfigEnum.TansferDebtAccount
                                                         || w.CodeConfig_ID == (int)CodeConfigEnum.DiscountForFactor || w.CodeConfig_ID == (int)CodeConfigEnum.SellWreckAccount
                                                         || w.CodeConfig_ID == (int)CodeConfigEnum.BuyWreckAccount || w.CodeConfig_ID == (int)CodeConfigEnum.MoveRiyalWreckAccount
                                                         || w.CodeConfig_ID == (int)CodeConfigEnum.ProfitLostOfRiyal || w.CodeConfig_ID == (int)CodeConfigEnum.RewardCoding
                                                         || w.CodeConfig_ID == (int)CodeConfigEnum.PunishmentCoding || w.CodeConfig_ID == (int)CodeConfigEnum.DiscountFoDebtor
                                                         || w.CodeConfig_ID == (int)CodeConfigEnum.DiscountFoCreditor || w.CodeConfig_ID == (int)CodeConfigEnum.BankAccount).ToList();

                    List<AccountingDataContext.ProduceDocHeader> lstAccountDoc = tmp.ProduceDocHeaders.Where(w => w.ProduceDocHeader_Recycle != true).ToList();

                    foreach (var item in lstNewConfig)
                    {
                        item.CodeConfig_IsDeny = true;
                    }
                    // Only the rows switched to true differ from what the first save wrote, so
                    // only those are updated here.
                    tmp.SubmitChanges();
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// All the repair work happens in usp_tarmim_Coding_GroupID. This method only reports an
        /// exception from that call.
        /// </summary>
        private void Tarmim_Group_Coding(UcProgressbar _ucprogressBar = null)
        {
            try
            {

                SharedClassStatic.asan_dbAsan7_Shared.usp_tarmim_Coding_GroupID();

            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Like Tarmim_Group_Coding, this is a single procedure call,
        /// usp_Tarmim_Havale_Factor_Produce, with its exceptions sent to the shared handler.
        /// </summary>
        private void Tarmim_Havale_Factor_Produce( UcProgressbar _ucprogressBar = null)
        {
            try
            {
                SharedClassStatic.asan_dbAsan7_Shared.usp_Tarmim_Havale_Factor_Produce();

            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Uses the date held by dtpDate as an inclusive cutoff. The combo handler sets the picker
        /// to the current time when item 24 is chosen, so with no change by the user every sales
        /// invoice up to that moment is affected.
        /// </summary>
        private void Clearing_Factor_Date(UcProgressbar _ucprogressBar = null)
        {
            try
            {

                using (AccountingDataContextDataContext tmp = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {


                    // Only non-recycled sales invoices dated on or before the date picker value
                    // are reset to draft; the picker is shown when combo item 24 is chosen.
                    var factors = tmp.Factors.Where(w => w.Factor_ReferID == (int)ParentType.forosh && (w.Factor_Recycle == null || w.Factor_Recycle == false) && w.Factor_FactorDate <= dtpDate.SelectedDateTime).ToList();

                    foreach (var item in factors)
                    {

                        // Invoices in any earlier clear status end up Draft, because the query
                        // does not filter on status.
                        item.Factor_ClearStatus = (int)CheckOrderEnum.Draft;
                    }
                    // All matching invoices are written in one transaction.
                    tmp.SubmitChanges();


                }

            }
            catch (Exception exc)
            {

                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// A single call to usp_tarmim_factors_not_have_havale carries out this repair. Only its
        /// exceptions are handled here.
        /// </summary>
        private void Tarmim_Factor_Not_have_Havale()
        {
            try
            {
                SharedClassStatic.asan_dbAsan7_Shared.usp_tarmim_factors_not_have_havale();



            }
            catch (Exception exc)
            {

                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Recalculates the stored balance of every non-recycled account (Coding) and customer from
        /// the document lines. It lists the accounts whose stored value differed, saves the
        /// corrected values for both, then runs sp_UpdateProductLastFeeAllProduct.
        /// </summary>
        public void AccountRemain()
        {
            try
            {
                using (AccountingDataContextDataContext d = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {

            
                // The result list is replaced, so rows from any earlier check are dropped.
                lstAllResult = new List<csReportResult>();
                var lstAllResultSum = new List<csReportResult>();
                // One counter numbers both account and customer rows, so customer rows continue
                // after the last account row. For example, three account mismatches are numbered 1
                // to 3 and the first customer mismatch is numbered 4.
                int rowss = 0;

                // Codings, customers and document lines are all loaded into memory, so the joins
                // and sums below run in C#. There, a null CurrencyID compared with 1 is false and
                // the line counts at rate 1.
                var code = d.Codings.Where(w => w.Coding_Recycle == false || w.Coding_Recycle == null).ToList();
                var customer = d.Customers.Where(w => w.Customer_Recycle == false || w.Customer_Recycle == null).ToList();
                var accountingDoc = d.AccountingDocDetails.Where(w => w.AccountingDocument.AccountingDocument_Recycle == false ||
                                                                                 w.AccountingDocument.AccountingDocument_Recycle == null)
                                                                                 .ToList();

               

                decimal? sumValue = null;


                // Each account's balance is debits minus credits across all non-recycled document
                // lines. Foreign-currency lines (CurrencyID above 1) are multiplied by their rate,
                // with a missing rate counted as 1; e.g. debit 100 at rate 3 and credit 50 in base
                // currency gives 250.
                var sumAccount = (from ac in code
                                  join dc in accountingDoc
                                                                    on ac.Coding_Coding equals dc.AccountingDocDetail_Coding into lst
                                  select new { Coding = ac.Coding_Coding, ID = ac.Coding_ID, RemindAcc = lst != null ? lst.Sum(s => ((s.AccountingDocDetail_DebtorAmount ?? 0) * (s.AccountingDocDetail_CurrencyID > 1 ? s.AccountingDocDetail_CurrencyPrice ?? 1 : 1)) - ((s.AccountingDocDetail_CreditorAmount ?? 0) * (s.AccountingDocDetail_CurrencyID > 1 ? s.AccountingDocDetail_CurrencyPrice ?? 1 : 1))) : sumValue }).ToList();

                // The assignment inside Remind writes the recalculated balance back onto the
                // tracked Coding entity, so building this list is also what changes the data saved
                // below.
                var sum = (from p in (from l in sumAccount
                                      join cd in code
                                      on l.Coding equals cd.Coding_Coding
                                      where cd.Coding_Remained != l.RemindAcc
                                      select new { l, p = cd }).ToList()
                           select new csReportResult
                           {
                               // An account with no document lines sums to 0, so a stored null
                               // balance counts as different and is set to 0.
                               Row = ++rowss,
                               Description = Lang.ChangLanguage("Message.Account", "حساب") + " " + p.p.Coding_Coding + " " + p.p.Coding_Title + " " + Lang.ChangLanguage("Message.Check", "را بررسی نمایید") + " ",
                               Remind = p.p.Coding_Remained = p.l.RemindAcc
                           }).ToList();

                // Customer balances use the same formula as accounts, matching lines by customer
                // ID instead of by coding.
                var sumCustomerAccount = (from ac in customer
                                          join dc in accountingDoc
                                                                           on ac.Customer_ID equals dc.AccountingDocDetail_Customer_ID into lst
                                          select new { ID = ac.Customer_ID, customerID = ac.Customer_ID, RemindAcc = lst != null ? lst.Sum(s => ((s.AccountingDocDetail_DebtorAmount ?? 0) * (s.AccountingDocDetail_CurrencyID > 1 ? s.AccountingDocDetail_CurrencyPrice ?? 1 : 1)) - ((s.AccountingDocDetail_CreditorAmount ?? 0) * (s.AccountingDocDetail_CurrencyID > 1 ? s.AccountingDocDetail_CurrencyPrice ?? 1 : 1))) : sumValue }).ToList();

                // As with accounts, the Remind assignment updates Customer_Remained on the tracked
                // entity; only customers whose stored balance differs are touched.
                var sumCustomer = (from p in (from l in sumCustomerAccount
                                              join cu in customer
                                              on l.customerID equals cu.Customer_ID
                                              where cu.Customer_Remained != l.RemindAcc
                                              select new { l, p = cu }).ToList()
                                   select new csReportResult
                                   {
                                       // These numbers continue the account sequence even though
                                       // the customer rows are never added to lstAllResult.
                                       Row = ++rowss,
                                       Description = Lang.ChangLanguage("Message.Account", "حساب") + " " + p.p.Customer_CustomerCode + " " + p.p.Customer_family + " " + Lang.ChangLanguage("Message.Check", "را بررسی نمایید") + " ",
                                       Remind = p.p.Customer_Remained = p.l.RemindAcc
                                   }).ToList();

                // Only the account mismatches are added to the grid; the customer list is computed
                // and applied to the entities but not shown.
                lstAllResult.AddRange(sum);

                // These batch updates set each column to its own current value in the database, so
                // the corrected balances reach the database through SubmitChanges on the tracked
                // entities.
                d.Codings.UpdateBatch<AccountingDataContext.Coding>(d.Codings, i => new AccountingDataContext.Coding { Coding_Remained = i.Coding_Remained });
                d.Customers.UpdateBatch<AccountingDataContext.Customer>(d.Customers, i => new AccountingDataContext.Customer { Customer_Remained = i.Customer_Remained });

              
                // SubmitChanges writes the corrected Coding_Remained and Customer_Remained values
                // held by the tracked entities, in one transaction.
                d.SubmitChanges();
                // The fee procedure runs as a separate call after the balances are saved, so an
                // error from it does not undo them.
                SharedClassStatic.asan_dbAsan7_Shared.sp_UpdateProductLastFeeAllProduct();

                }
            }
            catch (Exception exc)
            {

                SharedDLL.ClassExceptions.exeption(exc, "");
            }


        }
        /// <summary>
        /// Refills the Event table from CreateDBText\EventText.txt. The user must first confirm a
        /// prompt and then complete a backup through UcBackUp before the table contents are
        /// replaced.
        /// </summary>
        private void TarmimEvent()
        {
            try
            {
                using (AccountingDataContextDataContext tmp = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {


                    if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Main.DoYouWantRemoveAllInformationCurrent", "قبل از این ترمیم باید از پایگاه داده، فایل پشتیبان گرفته شود"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.Yes)
                    {

                        // Backup DataBase
                        var bkUp = new DefinitionsWindows.fld_BackUpAndRestor.UcBackUp();
                        // The backup window takes its font family and size from the main window
                        // and opens centred on screen.
                        var wind = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, FontSize = Classes.StaticVariable.mainWindows.FontSize, FontFamily = Classes.StaticVariable.mainWindows.FontFamily, Content = bkUp };
                        wind.ShowDialog();
                        // The event table is reloaded only after a successful backup and only if
                        // the data file exists in the program directory.
                        if (bkUp.IsSuccssedUpdate)
                        {
                            // If the file is missing, the method ends without changing anything
                            // and without a message.
                            if (File.Exists(Environment.CurrentDirectory + "\\CreateDBText\\EventText.txt"))
                            {
                                // An uncommitted reload is rolled back when the context is
                                // disposed, so a failed load keeps the current rows.
                                tmp.Connection.Open();
                                // The connection is opened by hand so every ExecuteCommand below
                                // runs on it, inside the one transaction begun here.
                                tmp.Transaction = tmp.Connection.BeginTransaction();
                                // Constraints on EventLog and AccessUser are disabled while Event
                                // is emptied and refilled. Re-enabling them later with CHECK
                                // CONSTRAINT, not WITH CHECK, does not re-validate rows already in
                                // those tables.
                                tmp.ExecuteCommand("ALTER TABLE dbo.[EventLog] NOCHECK CONSTRAINT ALL");
                                tmp.ExecuteCommand("ALTER TABLE dbo.[AccessUser] NOCHECK CONSTRAINT ALL");
                                tmp.ExecuteCommand("DELETE FROM [dbo].[Event]");
                                // Single quotes in the path are doubled so the file name stays
                                // inside the SQL string literal.
                                tmp.ExecuteCommand("BULK INSERT [dbo].[Event] FROM '" + (Environment.CurrentDirectory + "\\CreateDBText\\EventText.txt").Replace("'", "''") + "'  WITH  (CODEPAGE = 'ACP',FIELDTERMINATOR =',')");
                                tmp.ExecuteCommand("ALTER TABLE dbo.[EventLog] CHECK CONSTRAINT ALL");
                                tmp.ExecuteCommand("ALTER TABLE dbo.[AccessUser] CHECK CONSTRAINT ALL");
                                // Only this commit makes the delete, the reload and the constraint
                                // changes permanent.
                                tmp.Transaction.Commit();
                            }
                        }

                    }
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Unlike the event reload, this asks for no confirmation or backup. It does nothing,
        /// silently, when Zone.txt is missing.
        /// </summary>
        private void TarmimCityZone()
        {
            try
            {
                using (AccountingDataContextDataContext tmp = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    if (File.Exists(Environment.CurrentDirectory + "\\CreateDBText\\Zone.txt"))
                    {

                        // The zone table is emptied before loading, so it ends up holding exactly
                        // the file's rows. An uncommitted reload is rolled back when the context
                        // is disposed, so a failed load keeps the current rows.
                        tmp.Connection.Open();
                        tmp.Transaction = tmp.Connection.BeginTransaction();
                        // In SQL Server, TRUNCATE inside a transaction is rolled back with it, so
                        // a failed BULK INSERT leaves the old zones in place.
                        tmp.ExecuteCommand("TRUNCATE TABLE [dbo].[CityZone]");
                        tmp.ExecuteCommand("BULK INSERT [dbo].[CityZone] FROM '" + (Environment.CurrentDirectory + "\\CreateDBText\\Zone.txt").Replace("'", "''") + "'  WITH  (CODEPAGE = 'ACP',FIELDTERMINATOR =',')");
                        tmp.Transaction.Commit();
                    }
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Inserts one account under parent 80401, a configuration entry 532 tagged
        /// PayRoll.Insurance that carries the same account code, and one payroll setting. All three
        /// are saved by a single SubmitChanges.
        /// </summary>
        private void TarmimSalary()
        {
            try
            {
                using (AccountingDataContextDataContext tmp = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    //اضافه کردن حساب بیمه

                    AccountingDataContext.Coding c = new AccountingDataContext.Coding();

                    c.Coding_USID = 1;
                    c.Coding_Company_ID = 1;

                    c.Coding_Title = @"بیمه تکمیلی";
                    // Inserting fixed keys means a second run can fail on duplicates; the
                    // exception is reported and nothing from this method is saved.
                    c.Coding_Coding = 8040100033;
                    c.Coding_Parent = 80401;
                    c.Coding_DateSet = null;
                    c.Coding_Recycle = false;
                    c.Coding_Remained = 0;
                    tmp.Codings.InsertOnSubmit(c);


                    //اضافه کردن حساب بیمه در کد پیکر بندی
                    AccountingDataContext.CodeConfig co = new AccountingDataContext.CodeConfig();
                    co.CodeConfig_ID = 532;
                    co.CodeConfig_Title = @"بیمه تکمیلی";
                    // Repeats the Coding_Coding value given to the account above, so the entry and
                    // the new account share one code.
                    co.CodeConfig_Coding = 8040100033;
                    co.CodeConfig_Description = "";
                    co.CodeConfig_ProjectRefer = 1;
                    co.CodeConfig_TagName = "PayRoll.Insurance";
                    co.CodeConfig_Order = null;
                    tmp.CodeConfigs.InsertOnSubmit(co);

                    AccountingDataContext.PayRollConfig pc = new AccountingDataContext.PayRollConfig();
                    pc.PayRollConfig_Name = "تاریخ سال شروع تعطیلات";
                    // The payroll setting gets no explicit key and is saved in the same
                    // SubmitChanges as the two rows above.
                    pc.PayRollConfig_Value = 1;
                    pc.PayRollConfig_Description = "تاریخ سال شروع تعطیلات";
                    tmp.PayRollConfigs.InsertOnSubmit(pc);
                    tmp.SubmitChanges();
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Recounts stock for every row of StoreProduct from non-recycled invoice lines. Any
        /// missing product/warehouse rows are created first. Counts that differ are then corrected,
        /// with one report row appended per correction. Unlike the other repairs it works on the
        /// context DataBase.ClassDataBaseAsan7.asan_dbAsan7.
        /// </summary>
        private void ProductRemain()
        {
            try
            {
                var lstAllResultSum = new List<csReportResult>();
                // Numbering starts at 1 even though these rows are appended to lstAllResult, which
                // may already hold rows from another check.
                int rowss = 0;
                // Products whose code begins with 999 are left out of this list.
                var product = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Products.Where(w => (w.Product_Recycle == false || w.Product_Recycle == null) && !w.Product_Code.ToString().StartsWith("999")).ToList();
               
                var StoreProduct = DataBase.ClassDataBaseAsan7.asan_dbAsan7.StoreProducts.ToList();
               

                // Invoice lines and their invoices are loaded into memory, so the groupings and
                // joins below run in C# on these lists.
                var factorDetail = DataBase.ClassDataBaseAsan7.asan_dbAsan7.FactorDetails.Where(w => w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null).ToList();
                var factor = DataBase.ClassDataBaseAsan7.asan_dbAsan7.Factors.Where(w => w.Factor_Recycle == false || w.Factor_Recycle == null).ToList();
                var produceDetail = DataBase.ClassDataBaseAsan7.asan_dbAsan7.ProduceDocDetails.Where(w => w.ProduceDocHeader.ProduceDocHeader_Recycle == false || w.ProduceDocHeader.ProduceDocHeader_Recycle == null).ToList();

                // Stock rows keep their current counts until the recount below updates those that differ.

                // Every product/warehouse pair that appears in any invoice line is collected so a
                // stock row can be created for it if missing.
                var groupedDetails = (from fd in factorDetail
                                      group fd by new { fd.FactorDetail_ProductID, fd.FactorDetail_StoreID } into grp
                                      select new { PID = grp.FirstOrDefault().FactorDetail_ProductID, SID = grp.FirstOrDefault().FactorDetail_StoreID, grp }).ToList();

                // The left join keeps only pairs with no stock row. For example, a product sold
                // from warehouse 2 that has a row only for warehouse 1 gets a new row for
                // warehouse 2 with count 0.
                var newStoreProducts = new List<AccountingDataContext.StoreProduct>();
                newStoreProducts = (from gd in groupedDetails
                                    join sp in StoreProduct
                                    on new { pid = gd.PID, sid = gd.SID } equals new { pid = sp.StoreProduct_ProductID, sid = sp.StoreProduct_StorageID }
                                    into dAll
                                    from o in dAll.DefaultIfEmpty()
                                    where o == null
                                    select new AccountingDataContext.StoreProduct
                                    {
                                        StoreProduct_ProductID = gd.PID,
                                        StoreProduct_StorageID = gd.SID,
                                        StoreProduct_Count = 0,
                                        StoreProduct_USID = DataBase.ClassDataBaseAsan7.USID,
                                        StoreProduct_DateSet = DateTime.Now
                                    }).ToList();

                // When every pair already has a stock row, no bulk copy is made.
                if (newStoreProducts.Count > 0)
                {
                    // Missing stock rows are inserted in bulk outside the data context; the list
                    // is re-read afterwards so the new rows take part in the joins below.
                    SqlBulkCopy bulkCopy = new SqlBulkCopy(DataBase.ClassDataBaseAsan7.ConnectionString);
                    bulkCopy.DestinationTableName = "StoreProduct";
                    bulkCopy.ColumnMappings.Add("StoreProduct_ProductID", "StoreProduct_ProductID");
                    bulkCopy.ColumnMappings.Add("StoreProduct_StorageID", "StoreProduct_StorageID");
                    bulkCopy.ColumnMappings.Add("StoreProduct_Count", "StoreProduct_Count");
                    bulkCopy.ColumnMappings.Add("StoreProduct_USID", "StoreProduct_USID");
                    bulkCopy.ColumnMappings.Add("StoreProduct_DateSet", "StoreProduct_DateSet");
                    // The entity list is handed to WriteToServer as a data reader, and only the
                    // five mapped columns are copied.
                    using (var reader = new DataBase.Class.ObjectDataReader<AccountingDataContext.StoreProduct>(newStoreProducts))
                    {
                        bulkCopy.WriteToServer(reader);
                    }
                }

                StoreProduct = DataBase.ClassDataBaseAsan7.asan_dbAsan7.StoreProducts.ToList();
                // The shared context keeps the counts it first loaded, so they are re-read before
                // being compared with the recount.
                DataBase.ClassDataBaseAsan7.asan_dbAsan7.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, StoreProduct);

                // Invoice types 1, 32, 34 and 37 add to stock and 2, 31, 35 and 36 remove from it;
                // type 38 removes from its source warehouse and adds to Factor_FinalStoreID.
                var DVSum = (from fd in factorDetail
                             where fd.Factor.Factor_ReferID == 1 || fd.Factor.Factor_ReferID == 32 || fd.Factor.Factor_ReferID == 34 || fd.Factor.Factor_ReferID == 37
                             group fd by new { fd.FactorDetail_ProductID, fd.FactorDetail_StoreID } into grp
                             select new { countp = grp.Sum(sd => sd.FactorDetail_Count) ?? 0, CodeptoductIdKey = grp.Key }).ToList();
                // This sum holds the quantities that remove stock, keyed by the line's own
                // warehouse.
                var PBFUSum = (from fd in factorDetail
                               where fd.Factor.Factor_ReferID == 2 || fd.Factor.Factor_ReferID == 31 || fd.Factor.Factor_ReferID == 35 || fd.Factor.Factor_ReferID == 36
                               group fd by new { fd.FactorDetail_ProductID, fd.FactorDetail_StoreID } into grp
                               select new { countp = grp.Sum(sd => sd.FactorDetail_Count) ?? 0, CodeptoductIdKey = grp.Key }).ToList();
                var OutputSum = (from fd in factorDetail
                                 where fd.Factor.Factor_ReferID == 38
                                 group fd by new { fd.FactorDetail_ProductID, fd.FactorDetail_StoreID } into grp
                                 select new { countp = grp.Sum(sd => sd.FactorDetail_Count) ?? 0, CodeptoductIdKey = grp.Key }).ToList();
                // Transfers are summed a second time here, keyed by their destination warehouse.
                // Lines with no Factor_FinalStoreID add stock nowhere.
                var MoveFinalSum = (from fd in factorDetail
                                    where fd.Factor.Factor_ReferID == 38 &&
                                                fd.Factor_FinalStoreID != null
                                    group fd by new { fd.FactorDetail_ProductID, fd.Factor_FinalStoreID } into grp
                                    select new { countp = grp.Sum(sd => sd.FactorDetail_Count) ?? 0, CodeptoductIdKey = grp.Key }).ToList();
                // These left joins from StoreProduct give every stock row a value in each sum, 0
                // where no lines match. The inner joins that follow therefore keep every stock
                // row.
                var SaleSum = (from sp in StoreProduct
                               join Saled in DVSum
                               on new { pid = sp.StoreProduct_ProductID, sid = sp.StoreProduct_StorageID } equals new { pid = Saled.CodeptoductIdKey.FactorDetail_ProductID, sid = Saled.CodeptoductIdKey.FactorDetail_StoreID }
                               into lj
                               from SL in lj.DefaultIfEmpty()
                               select new { countp = SL != null ? SL.countp : 0, FactorDetail_StoreID = sp.StoreProduct_StorageID, FactorDetail_ProductID = sp.StoreProduct_ProductID }).ToList();
                var BuySum = (from sp in StoreProduct
                              join Saled in PBFUSum
                              on new { pid = sp.StoreProduct_ProductID, sid = sp.StoreProduct_StorageID } equals new { pid = Saled.CodeptoductIdKey.FactorDetail_ProductID, sid = Saled.CodeptoductIdKey.FactorDetail_StoreID }
                              into lj
                              from SL in lj.DefaultIfEmpty()
                              select new { countp = SL != null ? SL.countp : 0, FactorDetail_StoreID = sp.StoreProduct_StorageID, FactorDetail_ProductID = sp.StoreProduct_ProductID }).ToList();
                var MoveFinalSum38 = (from sp in StoreProduct
                                      join Saled in MoveFinalSum
                                      on new { pid = sp.StoreProduct_ProductID, sid = sp.StoreProduct_StorageID } equals new { pid = Saled.CodeptoductIdKey.FactorDetail_ProductID, sid = Saled.CodeptoductIdKey.Factor_FinalStoreID }
                                      into lj
                                      from SL in lj.DefaultIfEmpty()
                                      select new { countp = SL != null ? SL.countp : 0, FactorDetail_StoreID = sp.StoreProduct_StorageID, FactorDetail_ProductID = sp.StoreProduct_ProductID }).ToList();
                var OutputSum36 = (from sp in StoreProduct
                                   join Saled in OutputSum
                                   on new { pid = sp.StoreProduct_ProductID, sid = sp.StoreProduct_StorageID } equals new { pid = Saled.CodeptoductIdKey.FactorDetail_ProductID, sid = Saled.CodeptoductIdKey.FactorDetail_StoreID }
                                   into lj
                                   from SL in lj.DefaultIfEmpty()
                                   select new { countp = SL != null ? SL.countp : 0, FactorDetail_StoreID = sp.StoreProduct_StorageID, FactorDetail_ProductID = sp.StoreProduct_ProductID }).ToList();
                // The net count per stock row is added quantity minus removed quantity, plus
                // transfers in, minus transfers out; e.g. 10 in, 3 out, 2 received, 4 sent gives
                // 5.
                var f = (from s in SaleSum join b in BuySum on new { pid = s.FactorDetail_ProductID, sid = s.FactorDetail_StoreID } equals new { pid = b.FactorDetail_ProductID, sid = b.FactorDetail_StoreID } select new { countp = s.countp - b.countp, s.FactorDetail_StoreID, s.FactorDetail_ProductID }).ToList();
                // The transfers received at this warehouse are added to the running count.
                var g = (from s in f join b in MoveFinalSum38 on new { pid = s.FactorDetail_ProductID, sid = s.FactorDetail_StoreID } equals new { pid = b.FactorDetail_ProductID, sid = b.FactorDetail_StoreID } select new { countp = s.countp + b.countp, s.FactorDetail_StoreID, s.FactorDetail_ProductID }).ToList();
                // The transfers sent from this warehouse are subtracted last, giving the final
                // recounted quantity per stock row.
                var g1 = (from s in g join b in OutputSum36 on new { pid = s.FactorDetail_ProductID, sid = s.FactorDetail_StoreID } equals new { pid = b.FactorDetail_ProductID, sid = b.FactorDetail_StoreID } select new { countp = s.countp - b.countp, s.FactorDetail_StoreID, s.FactorDetail_ProductID }).ToList();

                // Assigning inside Remind updates the tracked StoreProduct entity, so only rows
                // whose count differs are changed and listed.
                var allResult = (from s in StoreProduct
                                 join b in g1
                                 on new { pid = s.StoreProduct_ProductID, sid = s.StoreProduct_StorageID } equals new { pid = b.FactorDetail_ProductID, sid = b.FactorDetail_StoreID }
                                 where s.StoreProduct_Count != b.countp
                                 select new csReportResult
                                 {
                                     Row = ++rowss,
                                     Description = Lang.ChangLanguage("Message.Illegibleproduct", "کاردکس کالای") + " " + s.Product.Product_Name + " " + Lang.ChangLanguage("Message.Check", "را بررسی نمایید") + " ",
                                     Remind = s.StoreProduct_Count = b.countp
                                 }).ToList();
                // The rows are added to what lstAllResult already holds rather than replacing it.
                lstAllResult.AddRange(allResult);

                DataBase.ClassDataBaseAsan7.asan_dbAsan7.StoreProducts.UpdateBatch(DataBase.ClassDataBaseAsan7.asan_dbAsan7.StoreProducts, x => new AccountingDataContext.StoreProduct { StoreProduct_Count = x.StoreProduct_Count });
                DataBase.ClassDataBaseAsan7.asan_dbAsan7.StoreProducts.UpdateBatch(DataBase.ClassDataBaseAsan7.asan_dbAsan7.StoreProducts, x => new AccountingDataContext.StoreProduct { StoreProduct_Count = x.StoreProduct_Count });

                // SubmitChanges saves the corrected counts held by the tracked StoreProduct
                // entities.
                DataBase.ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        #endregion
        #endregion

        #endregion

        #region Event
        /// <summary>
        /// Rebuilds invoice accounting documents through synchronizeFactorWithDocument. A No on the
        /// prompt or a failed password check ends the handler without any change.
        /// </summary>
        private void btnTarminDocumentFromFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TarmimDocumentFromFactorConfirm", "با انتخاب این گزینه سند فاکتور از روی فاکتور آن ویرایش میشود. آیا مطمئن هستید ؟"),
                    Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.Yes)
                {

                    SharedDLL.AsanMessageBox.winInputPassword pass = new SharedDLL.AsanMessageBox.winInputPassword();
                    pass.ShowDialog();
                    if (pass.Validate)
                    {
                        // Documents are rebuilt from invoices only after confirmation and a valid
                        // password.
                        var b = new UpdateReorderAccountingDocID().synchronizeFactorWithDocument();

                        // A false result shows no message at all; only success is reported.
                        if (b)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "ویرایش با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Uses the same prompt and password gate as the invoice button. After a valid password,
        /// four synchronizations run in order: production documents first, then
        /// synchronizeFactorfee, synchronizeIDCustomerProduct and synchronizeStorCountProduce.
        /// </summary>
        private void btnTarminProduce_Click(object sender, RoutedEventArgs e)
        {
            if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TarmimProduceConfirm", "با انتخاب این گزینه سند تولید از روی برگه آن ویرایش میشود. آیا مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.Yes)
            {

                SharedDLL.AsanMessageBox.winInputPassword pass = new SharedDLL.AsanMessageBox.winInputPassword();
                pass.ShowDialog();
                if (pass.Validate)
                {
                    var d = new UpdateReorderAccountingDocID().synchronizeProduceWithDocument();
                    if (d)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "ویرایش با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);

                    }

                    // These synchronizations run after a valid password whether or not the
                    // production sync succeeded, and their results are not checked.
                    var o = new UpdateReorderAccountingDocID().synchronizeFactorfee();
                    var p = new UpdateReorderAccountingDocID().synchronizeIDCustomerProduct();
                    var q = new UpdateReorderAccountingDocID().synchronizeStorCountProduce();

                }
            }
        }
        /// <summary>
        /// Runs when the combo's list closes, so the picker is shown or hidden for whichever item
        /// is selected at that moment.
        /// </summary>
        private void cmbTarmim_DropDownClosed(object sender, EventArgs e)
        {
            // Item 24 is the repair that uses a cutoff date, so the picker is shown only for it
            // and starts at the current time.
            if (cmbTarmim.SelectedIndex == 24)
            {
                // Hidden, used in the else branch, keeps the picker's layout space, so the rest of
                // the screen does not shift when it appears.
                dtpDate.Visibility = Visibility.Visible;
                // Choosing item 24 again resets the cutoff to the current time, dropping any date
                // picked earlier.
                dtpDate.SelectedDateTime = DateTime.Now;
            }
            else
            { dtpDate.Visibility = Visibility.Hidden; }
        }
        #endregion

    }
}
