/*
 * Shows one customer's cardex as a parent/child grid. The constructor wires a paging command and
 * calls LoadCustomerCardex. That method fetches detail rows and header rows from ClassFillMyForm,
 * merges header rows that share an accounting key or, for Refer 52, a same-day currency group, and
 * links detail rows to headers through KeyField and ParentField. It then binds the combined list
 * to grdCardex. Each page change reruns the whole load, and the print and menu handlers read
 * either the grid's list or lstcardexHeader, which are the same list after a load.
 */
namespace Report.SQLReport.Controls.CardIndex
{
    #region using

    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using SharedDLL.DocumentEngine.OperationLoad;
    using SharedDLL.fld_ControlClass.fla_CardIndex;
    using System.Linq;
    using System.Collections.Generic;
    using SharedDLL.AsanMessageBox;
    using SharedDLL.fld_ControlClass.onDemandClass;
    using SharedDLL.TranslateLanguage.Classes;
    using Report.SQLReport.Classess;

    #endregion

    /// <summary>
    /// Interaction logic for ucTreeCustomerCardex.xaml
    /// </summary>
    public partial class ucTreeCustomerCardex : UserControl
    {
        #region Declaration
        /// <summary>
        /// Customer passed to the constructor; every load, including reloads after a page change,
        /// uses it.
        /// </summary>
        int CustomerID;
        /// <summary>
        /// Routed command handed to the pager; it only has an effect because PagingInitial also
        /// adds a matching CommandBinding to this control.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new csLanguageManage();
        int CustomerId;
        /// <summary>
        /// Out targets of both service calls in LoadCustomerCardex, so they keep whatever the
        /// header call wrote last.
        /// </summary>
        decimal? SumCreditor, Sumdebtor;
        /// <summary>
        /// After a load this holds the merged header rows followed by all detail rows, and it is
        /// the same list object bound to grdCardex.
        /// </summary>
        List<csCardex> lstcardexHeader = new List<csCardex>();
        /// <summary>
        /// Written by both service calls; the header call runs second, so its count is what
        /// LoadCustomerCardex returns to the pager.
        /// </summary>
        int rowcount = 0;
        /// <summary>
        /// Key passed to GetPrintFile to choose which report files become print buttons.
        /// </summary>
        int atf = 151;
        #endregion
        #region New
        public ucTreeCustomerCardex(int _customerID)
        {
            InitializeComponent();
            CustomerID = _customerID;
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportCustomerCardex));
            // Must run after InitializeComponent, since it touches ucPaging and grdCardex.
            PagingInitial();
        }

        private void PagingInitial()
        {
            try
            {
                //set the changed index command to the 
                //command, that should be executed when the index has been changed.
                ucPaging.ChangedIndexCommand = changedIndex;
                //add a command binding to handle the changed-index command
                CommandBinding cb = new CommandBinding { Command = changedIndex };
                // The handler is attached before the binding is added, so the first page change
                // already reaches it.
                cb.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(cb);
                // The first load happens here, and the returned row count sizes the pager.
                ucPaging.TotalCount = LoadCustomerCardex(CustomerID);
            }
            catch (Exception ex)
            {
            }
        }

        private void OnChangeIndexCommandHandler(Object sender, ExecutedRoutedEventArgs e)
        {
            int i1 = ucPaging.PageIndex;
            int i2 = ucPaging.PageSize;

            // Every page change refetches everything; both service calls always ask for page 1
            // with a very large page size, so the pager's index does not narrow the query.
            ucPaging.TotalCount = LoadCustomerCardex(CustomerID);
        }
        #endregion
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
        #region LoadData
        private int LoadCustomerCardex(int _customerID)
        {
            int groupIndex = 0;
            try
            {

                CustomerId = _customerID;
                List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex> lstcardex = new List<csCardex>();
                lstcardex = new ClassFillMyForm().GetCustomerCardexDetail(SharedDLL.SharedClassStatic.USID, _customerID, null, null, null, null, null, null, null, "", 1, 10000000, out rowcount, out Sumdebtor, out SumCreditor, 1);


                //اتصال شماره سند و حسابداري آي دي سند برا گروه يندينگ
                for (int i1 = 0; i1 < lstcardex.Count; i1++)
                {
                    // Gives each detail row a distinct negative key, for example the first three
                    // rows get -1, -2 and -3, keeping them apart from header keys taken from
                    // AccountingDocID.
                    lstcardex[i1].KeyField = -1 * (i1 + 1);
                    // A detail row points at the header whose AccountingDocID equals this row's
                    // DocumentID; the join further down relies on the same match.
                    lstcardex[i1].ParentField = lstcardex[i1].DocumentID;
                    // Detail rows take no part in the running balance or the row numbering.
                    lstcardex[i1].Remain = 0;
                    lstcardex[i1].row = 0;
                    lstcardex[i1].Description = lstcardex[i1].DescriptionShort;
                }
                lstcardexHeader = new ClassFillMyForm().GetCustomerCardex(SharedDLL.SharedClassStatic.USID, null
                    , _customerID, null, null
                    , null, null, null, null, null, null, 1, 1000000, out rowcount, out SumCreditor, out Sumdebtor);
                for (int i1 = 0; i1 < lstcardexHeader.Count; i1++)
                {
                    lstcardexHeader[i1].ParentField = lstcardexHeader[i1].DocumentID;
                    // A header with no AccountingDocID gets key 0, so several such headers fall
                    // into one duplicate group below and are merged into a single row.
                    lstcardexHeader[i1].KeyField = lstcardexHeader[i1].AccountingDocID.HasValue ? (int)lstcardexHeader[i1].AccountingDocID.Value : 0;
                }

                // Finds header keys used by more than one row. The query is deferred, so Any and
                // the foreach each regroup the list; GroupBy reads the whole list before yielding,
                // so the removals inside the loop do not disturb it.
                var thgg = (from ffg in lstcardexHeader
                            group ffg by ffg.KeyField into p
                            where p.Count() > 1
                            select new tempClass
                            {
                                key = p.Key,
                                cnt = p.Count(),
                            });
                if (thgg.Any())
                {
                    foreach (var item in thgg)
                    {
                        List<csCardex> lst = lstcardexHeader.Where(p => p.KeyField == item.key).ToList();
                        // Collapses the rows sharing this key into one summary row, which is
                        // appended at the end of the list in place of the originals.
                        var t = Clone_csCardex(lst);
                        lstcardexHeader.RemoveAll(p => p.KeyField == item.key);
                        lstcardexHeader.Add(t);
                    }
                    //ترتيب دوباره رديف
                    int gg1 = 1;
                    // Renumbers from 1 in list order; this only happens when some rows were
                    // merged.
                    foreach (var item in lstcardexHeader)
                    {
                        item.row = gg1++;
                    }
                }

                groupIndex = 0;
                // Groups Refer 52 headers by calendar day, currency unit, rate and description;
                // only groups with two or more rows are merged. A header with a null Date throws
                // here, and the catch below reports it.
                var gg = lstcardexHeader
               .Where(p => p.Refer == 52)
               .GroupBy(p => new { p.Date.Value.Date, p.CurrencyUnit, p.CurrencyRate, p.Description })
               .Where(p => p.Count() > 1).ToList();
                if (gg.Any())
                {
                    foreach (var item in gg)
                    {
                        groupIndex++;
                        // The rows gathered for merging are matched on day, currency unit and rate
                        // only, without Refer or Description.
                        List<csCardex> lst = lstcardexHeader.Where(h => h.Date.Value.Date == item.Key.Date && h.CurrencyUnit == item.Key.CurrencyUnit
                            && h.CurrencyRate == item.Key.CurrencyRate).ToList();
                        csCardex dg = Clone_csCardex(lst);

                        // Detail rows of the same day with Refer 52 whose DocumentID equals an
                        // AccountingDocID in the group are moved under the new summary row's key.
                        var joinedItems = from d in lstcardex
                                          where d.Date.Value.Date == lst.First().Date.Value.Date
                                          && d.Refer == 52
                                          join l in lst on d.DocumentID equals l.AccountingDocID
                                          select d;
                        foreach (var v in joinedItems)
                        {
                            v.ParentField = dg.KeyField;
                        }
                        foreach (var ff in lst)
                        {
                            lstcardexHeader.Remove(ff);
                        }
                        lstcardexHeader.Add(dg);
                    }

                    //ترتيب و ماندهه يکدست
                    decimal mand = 0;
                    // Sorting by Date and the running balance happen only when at least one Refer
                    // 52 group was merged; otherwise headers keep the service's order and Remain
                    // values.
                    lstcardexHeader = lstcardexHeader.OrderBy(p => p.Date).ToList();

                    groupIndex = 1;
                    for (int i1 = 0; i1 < lstcardexHeader.Count; i1++)
                    {
                        lstcardexHeader[i1].row = groupIndex++;
                        // Running balance: previous Remain plus debit minus credit. For example,
                        // 100/0 then 0/30 gives 100 and then 70. A null Remain makes the next row
                        // start again from zero.
                        lstcardexHeader[i1].Remain = mand + lstcardexHeader[i1].Bedehkar - lstcardexHeader[i1].Bestankar;
                        mand = lstcardexHeader[i1].Remain ?? 0;
                    }
                }


                // Detail rows go after the headers in the same list, so the grid and PrintTitle
                // see both kinds.
                lstcardexHeader.AddRange(lstcardex);
                grdCardex.ItemsSource = null;
                grdCardex.ItemsSource = lstcardexHeader;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            // If loading failed, this returns the last count either call managed to set.
            return rowcount;

        }

        /// <summary>
        /// Builds one summary row from a non-empty list, since First throws on an empty one. Amount
        /// fields are summed, for example debits 100 and 50 give 150. Remain comes from the last
        /// row and all other fields from the first. ParentField 0 makes it a top-level row.
        /// </summary>
        static SharedDLL.fld_ControlClass.fla_CardIndex.csCardex Clone_csCardex(List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex> lst)
        {
            SharedDLL.fld_ControlClass.fla_CardIndex.csCardex dg = new SharedDLL.fld_ControlClass.fla_CardIndex.csCardex();
            dg.KeyField = lst.First().KeyField;
            dg.ParentField = 0;
            dg.Bedehkar = lst.Sum(p => p.Bedehkar);
            dg.Bestankar = lst.Sum(p => p.Bestankar);
            dg.ClearingDate = lst.First().ClearingDate;
            dg.Count = lst.Sum(p => p.Count);
            dg.Date = lst.First().Date;
            dg.DateSet = lst.First().DateSet;
            dg.desc = lst.First().desc;
            dg.Description = lst.First().Description;
            dg.DescriptionAll = lst.First().DescriptionAll;
            dg.DescriptionRow = lst.First().DescriptionRow;
            dg.DescriptionShort = lst.First().DescriptionShort;
            dg.DiscountAmount = lst.Sum(p => p.DiscountAmount);
            dg.DocumentID = lst.First().DocumentID;
            dg.IdCode = lst.First().IdCode;
            dg.Number = lst.First().Number;
            dg.Refer = lst.First().Refer;
            dg.RefertTitle = lst.First().RefertTitle;
            dg.TypeOperation = lst.First().TypeOperation;
            dg.Remain = lst.Last().Remain;
            dg.row = lst.First().row;
            return dg;
        }
        #endregion
        #region Print

        private void btnPrint_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first keeps the buttons from being added twice when Loaded fires again.
                stpPrint.Children.Clear();
                List<Report.fld_Report.csReportFilePrint> lst = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (Report.fld_Report.csReportFilePrint item in lst)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every report button in the drop-down gets this handler, and a click prints
                // with that button's report.
                foreach (object child in stpPrint.Children)
                {
                    (child as Button).Click += new RoutedEventHandler(btnPrint_Click);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((btnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button btn = sender as Button;
                    // Uses the clicked report button when it belongs to the drop-down; any other
                    // sender, such as the main button itself, falls back to the first report.
                    if (btn == null || !(btnPrint.DropDownContent as StackPanel).Children.Contains(btn))
                        btn = (btnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    PrintCardex(btn, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        private void PrintCardex(Button btn, object p)
        {
            try
            {
                List<csCardex> lst = new List<csCardex>();
                string reoprtSource = btn.Tag.ToString();
                // Takes the grid's list, which holds both header and detail rows.
                lst =  grdCardex.ItemsSource as List<csCardex>;
                if (chPrintParent.IsChecked == true)
                {
                    // Keeps only rows with ParentField 0, which after a load are the summary rows
                    // built by Clone_csCardex, plus any row whose DocumentID is 0.
                    var lst1 = lst.Where(a => a.ParentField == 0).ToList();
                    if (grdCardex.SortInfo.Any())
                    {
                        DevExpress.Xpf.Grid.GridSortInfo info = grdCardex.SortInfo.Last();
                        // Reproduces only the grid's last sort column by reading that property
                        // through reflection, so the printout follows the on-screen order for that
                        // column.
                        System.Reflection.PropertyInfo propt = typeof(csCardex).GetProperty(info.FieldName);
                        if (info.SortOrder == System.ComponentModel.ListSortDirection.Ascending)
                            lst1 = lst1.OrderBy(x => propt.GetValue(x, null)).ToList();
                        else
                            lst1 = lst1.OrderByDescending(x => propt.GetValue(x, null)).ToList();
                    }
                    new Report.fld_Report.csPrintPrepare().PrintMasterCardex(reoprtSource, lst1, SharedDLL.SharedClassStatic.USID);
                }
                else
                {
                    new Report.fld_Report.csPrintPrepare().PrintMasterCardex(reoprtSource, lst, SharedDLL.SharedClassStatic.USID);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }


        private void btnPrintTitle_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((btnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    // The title print always uses the first report in the drop-down.
                    Button btn = (btnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    PrintTitle(btn, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void PrintTitle(Button btn, object p)
        {
            List<csCardex> lst = new List<csCardex>();
            string reoprtSource = btn.Tag.ToString();
            // Not wrapped in try, so errors surface in btnPrintTitle_Click's catch. Rows with
            // KeyField 0 are headers without an AccountingDocID, and ParentField 0 selects summary
            // rows.
            var lst2 = lstcardexHeader.Where(a => a.ParentField == 0 || a.KeyField == 0).ToList();
            new Report.fld_Report.csPrintPrepare().PrintMasterCardex(reoprtSource, lst2, SharedDLL.SharedClassStatic.USID);
        }
        #endregion
        #region Menu

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Printing the table requires access right 1019; without it a message is shown and
                // nothing prints.
                if (!csForSetting.CheckAccessUser(1019, null))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser",@"شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", @"پيام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                new csGeneralSettingControlOperation().PrintDev(grdCardex, viewCardex, 1019);
             
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
               
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid as shown, under the same setting key as printing.
                new csGeneralSettingControlOperation().ExcelExport(grdCardex, "کاردکس با جزییات", 1019);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        /// <summary>
        /// Holds a duplicate key and its row count for the grouping in LoadCustomerCardex; only key
        /// and cnt are filled there.
        /// </summary>
        private class tempClass
        {
            public long key { get; internal set; }
            public int cnt { get; internal set; }
            public DateTime? Date { get; internal set; }
            public string CurrencyUnit { get; internal set; }
            public decimal? CurrencyRate { get; internal set; }
            public string Description { get; internal set; }
        }

    }
}
