/*
 * Shows one customer's cardex rows for a date range next to a grid of monthly remaining balances,
 * one page at a time through the ucPaging control. The full constructor loads the customer, stores
 * the filter values and then calls PagingInitial, which binds the pager's command so that every
 * page change reruns SearchCustomer. SearchCustomer refills the header text boxes and both grids.
 * Tick boxes on cardex rows keep running debit, credit and count totals; the ticks can be saved as
 * marks or restored from them, and IsSelect ties a restore to the Checked events that follow.
 * Detail buttons open the selected row's source document through methods looked up by name on
 * frmPass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using Microsoft.Windows.Controls;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using SharedDLL.fld_Control;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using DevExpress.Xpf.Grid;
using Report.fld_Report;
using Report.SQLReport.Classess;
namespace Report.SQLReport.Controls.CardIndex
{
    using Customer = AccountingDataContext.Customer;
    public partial class ucCustomerCardexWithMonthlyRemain : UserControl
    {
        #region LoadModal
        /// <summary>
        /// Routed command shared with ucPaging; only the full constructor creates it, so the
        /// parameterless constructor leaves the pager unbound.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Monthly remain rows from the latest SearchCustomer call; bound to grdMonthlyRemain and
        /// handed to printing.
        /// </summary>
        private List<csCardexRemainCustomer> ListcsCardexRemainCustomer = new List<csCardexRemainCustomer>();
        /// <summary>
        /// Filled by the same query as an out parameter on each SearchCustomer call.
        /// </summary>
        private List<csCardexRemainCustomer> ListcsCardexChkReturn = new List<csCardexRemainCustomer>();
        private List<csCardexRemainCustomer> ListcsCardexSellReturn = new List<csCardexRemainCustomer>();
        #region Fields
        /// <summary>
        /// Set only from constructor arguments.
        /// </summary>
        private bool ShowDetail = false;
        private bool isDefaultUnit = true;
        private bool ShowChildOp = false;

        private long? customercoding;
        /// <summary>
        /// Holds the ID of the customer record the constructor loaded, not the raw _customerid
        /// argument.
        /// </summary>
        private int customerid;
        private DateTime? startdate;
        private DateTime? enddate;
        /// <summary>
        /// Host object whose public methods are found by name to build the detail windows; when it
        /// is null, both detail buttons do nothing.
        /// </summary>
        private object frmPass;
        /// <summary>
        /// Cardex rows of the current page; the same objects are bound to grdCardex and carry the
        /// selectrow1 tick flag.
        /// </summary>
        private List<csCardex> lstCustomerCardex = new List<csCardex>();
        private csLanguageManage Lang = new csLanguageManage();
        private GetReportLoad LoadOperation = new GetReportLoad();
        private int CardexType = 0;
        /// <summary>
        /// Mark category passed to both SaveMarks and LoadMarks, so saved ticks only come back for
        /// the same value.
        /// </summary>
        private int TypeMark = 1;
        /// <summary>
        /// Passed to GetPrintFile when the print drop-down is filled.
        /// </summary>
        private int atf = 74;
        #endregion

        /// <summary>
        /// Only loads the XAML: no customer is loaded, no pager is bound and no query runs.
        /// </summary>
        public ucCustomerCardexWithMonthlyRemain()
        {
            InitializeComponent();
        }

        public ucCustomerCardexWithMonthlyRemain(int _type, long? _customercoding, int _customerid, DateTime? _startDate, DateTime? _endDate, bool _ShowDetail = false, bool _ShowChildOp = false, bool _isDefaultUnit = true, object _frmPass = null, int _TypeMark = 1)
        {
            InitializeComponent();

            decimal? remain = 0;
            // The remain returned here is not used; SearchCustomer loads the customer again and
            // shows a fresh value.
            Customer cusDetail = LoadOperation.Load_Customer_Coding(_customercoding, _customerid, out remain);

            CardexType = _type;
            TypeMark = _TypeMark;
            customercoding = _customercoding;
            // Takes the ID from the loaded record, so later queries, prints and marks all use the
            // resolved customer.
            customerid = cusDetail.Customer_ID;
            startdate = _startDate;
            enddate = _endDate;
            frmPass = _frmPass;
            ShowDetail = _ShowDetail;
            isDefaultUnit = _isDefaultUnit;
            ShowChildOp = _ShowChildOp;
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportCustomerCardex));
            // Must come after every field assignment, because it runs the first SearchCustomer,
            // which reads those fields.
            PagingInitial();
        }

        #endregion

        #region CommandExecutions

        /// <summary>
        /// Registers a CommandBinding on this control, so when the pager executes changedIndex the
        /// command routes to OnChangeIndexCommandHandler. It then runs the first query and gives
        /// the pager its total; any exception here is discarded without a message.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                var commandBinding = new CommandBinding { Command = changedIndex };
                commandBinding.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(commandBinding);
                // The returned total lets the pager work out how many pages exist.
                ucPaging.TotalCount = SearchCustomer();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// SearchCustomer reads PageIndex and PageSize from the pager itself, so re-querying is
        /// enough to load the newly chosen page.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pageIndex = ucPaging.PageIndex;
            int pageSize = ucPaging.PageSize;
            ucPaging.TotalCount = SearchCustomer();
        }

        #endregion

        #region Methods
        /// <summary>
        /// Returns the row total from the query's out parameter; if anything throws, the exception
        /// is logged and the value total had at that point, 0 if the query never finished, is
        /// returned.
        /// </summary>
        private int SearchCustomer()
        {
            int total = 0;
            try
            {
                decimal? remain = 0;
                // Reloaded on every page change so the remain text reflects current data.
                Customer customer = LoadOperation.Load_Customer_Coding(customercoding, customerid, out remain);

                if (customer != null)
                {
                    // With the custom "#,##" format, 1234567 shows as "1,234,567" and a remain of
                    // 0 shows as an empty text.
                    txbRemain.Text = (remain ?? 0).ToString("#,##");
                    txbName.Text = customer.Customer_Name + ' ' + customer.Customer_family;
                    txbCode.Text = customer.Customer_CustomerCode.ToString();
                    txbDate.Text = DateTime.Now.ToShortDateString();
                    // A null start or end date clears the matching text box.
                    txbStartDate.Text = startdate.HasValue ? startdate.Value.ToShortDateString() : null;
                    txbEndDate.Text = enddate.HasValue ? enddate.Value.ToShortDateString() : null;
                }
                decimal? sumBes = 0;
                decimal? sumBed = 0;
                string partName = null;


                // Besides the page of cardex rows, the call fills total, the debit and credit sums
                // and the three remain lists through out parameters.
                lstCustomerCardex = new ClassFillMyForm().GetCustomerCardexwithMonthlyRemain(null, null, customer.Customer_ID, customercoding, partName, startdate, enddate, null, null, null, ucPaging.PageIndex, ucPaging.PageSize, out total, out sumBed, out sumBes, out ListcsCardexRemainCustomer, out ListcsCardexChkReturn, out ListcsCardexSellReturn);

                txbHeader.Text = "کلیه عملکرد شخص";
                // Clearing ItemsSource before assigning makes each grid drop its old rows and bind
                // to the new list.
                grdCardex.ItemsSource = null;
                grdCardex.ItemsSource = lstCustomerCardex;
                grdMonthlyRemain.ItemsSource = null;
                grdMonthlyRemain.ItemsSource = ListcsCardexRemainCustomer;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
            return total;
        }

        /// <summary>
        /// Rebuilds the print buttons each time the split button loads; clearing first keeps a
        /// repeated Loaded event from adding duplicate buttons.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                var rptFile = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in rptFile)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every generated button shares one click handler, which reads the print type from
                // the button's Tag.
                foreach (var row in stpPrint.Children)
                {
                    (row as System.Windows.Controls.Button).Click += new RoutedEventHandler(ucCustomerCardex_Click);
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Checks access right 254 first and stops with a message if it is denied. Printing happens
        /// only when a cardex row is selected, but the log entry is saved whenever access passes.
        /// </summary>
        private void ucCustomerCardex_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!csForSetting.CheckAccessUser(254))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                };
                var cardex = grdCardex.ItemsSource as List<csCardex>;
                var cardex1 = grdMonthlyRemain.ItemsSource as List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardexRemainCustomer>;
                if (grdCardex.SelectedItem != null)
                {
                    // The Tag of the clicked print button carries the print type string handed to
                    // CustomerCardexRemainPrint.
                    var type = (sender as System.Windows.Controls.Button).Tag.ToString();
                    new csPrintPrepare().CustomerCardexRemainPrint(type, customerid, SharedClassStatic.USID, txbHeader.Text, startdate, enddate, cardex, cardex1);
                }
                new csForSetting().SaveLog(254, 0, null, null, startdate, enddate);
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Clicking the main part of the split button acts like the first drop-down button; with no
        /// buttons nothing happens.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                System.Windows.Controls.Button sender1 = (splbtnPrint.DropDownContent as StackPanel).Children[0] as System.Windows.Controls.Button;
                ucCustomerCardex_Click(sender1, null);
            }
        }

        #endregion

        #region Total

        /// <summary>
        /// Runs on each Checked event. After a mark restore, IsSelect counts down so that only the
        /// event that brings it to zero flags the selected row; outside a restore it is already
        /// zero and the row is flagged at once. It then sums only the flagged rows.
        /// </summary>
        void updateTotal1()
        {
            try
            {
                if (IsSelect != 0)
                    IsSelect = IsSelect -= 1;

                if (IsSelect == 0)
                    (grdCardex.SelectedItem as csCardex).selectrow1 = true;

                // Layout is updated before the sums are read from the flagged rows.
                this.grdCardex.UpdateLayout();
                grdSumRow1.Visibility = System.Windows.Visibility.Visible;


                // Rows with a null Bedehkar add nothing. With the "0,##" format, 1500 shows as
                // "1,500" and a zero sum shows as "0".
                decimal sumBed = (grdCardex.ItemsSource as List<csCardex>).Where(w => w.selectrow1 == true).Sum(s => s.Bedehkar) ?? 0;
                txbBed.Text = sumBed.ToString("0,##");

                decimal sumBes = (grdCardex.ItemsSource as List<csCardex>).Where(w => w.selectrow1 == true).Sum(s => s.Bestankar) ?? 0;
                txbBes.Text = sumBes.ToString("0,##");

                decimal sumCount = (grdCardex.ItemsSource as List<csCardex>).Where(w => w.selectrow1 == true).Sum(s => s.Count) ?? 0;
                txbDocumentCount.Text = sumCount.ToString("0,##");
            }
            catch (Exception exc)
            {
                System.Windows.MessageBox.Show(exc.Message);
            }
        }

        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {
            updateTotal1();
        }

        /// <summary>
        /// Clears the flag on the grid's selected row, hides the sum row once no row is flagged,
        /// and recomputes the same three sums as updateTotal1.
        /// </summary>
        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (grdCardex.SelectedItem as csCardex).selectrow1 = false;
                if (!(grdCardex.ItemsSource as List<csCardex>).Any(a => a.selectrow1 == true))
                {
                    grdSumRow1.Visibility = System.Windows.Visibility.Collapsed;
                }
                decimal sumBed = (grdCardex.ItemsSource as List<csCardex>).Where(w => w.selectrow1 == true).Sum(s => s.Bedehkar) ?? 0;
                txbBed.Text = sumBed.ToString("0,##");

                decimal sumBes = (grdCardex.ItemsSource as List<csCardex>).Where(w => w.selectrow1 == true).Sum(s => s.Bestankar) ?? 0;
                txbBes.Text = sumBes.ToString("0,##");

                decimal sumCount = (grdCardex.ItemsSource as List<csCardex>).Where(w => w.selectrow1 == true).Sum(s => s.Count) ?? 0;
                txbDocumentCount.Text = sumCount.ToString("0,##");
            }
            catch (Exception exc)
            {
                System.Windows.MessageBox.Show(exc.Message);
            }
        }

        #endregion

        /// <summary>
        /// Picks a loader by the selected row's Refer and finds it by name on frmPass through
        /// reflection. The loader is called with positional arguments that must match its
        /// parameters, and the object it returns is shown as the content of a modal window. A Refer
        /// with no branch, a null frmPass or a missing method opens nothing; exceptions are logged.
        /// </summary>
        void btnShowAction_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var win = frmPass as Window;
                int RelationID = (grdCardex.SelectedItem as csCardex).NumberID;
                int? Refer = (grdCardex.SelectedItem as csCardex).Refer;

                if (frmPass != null && (Refer == 1 || Refer == 2
                    || Refer == 31 || Refer == 32 ||
                    Refer == 49 || Refer == 51 ||
                    Refer == 53)
                    )
                {
                    var method = frmPass.GetType().GetMethod("loadFactorConfirm");


                    if (method != null)
                    {
                        // The third argument to loadFactorConfirm is true only for Refer 51.
                        var FactorBarge = false;
                        if (Refer == 51)
                            FactorBarge = true;

                        var invoke = method.Invoke(frmPass, new object[] { Refer, Convert.ToInt32(RelationID), FactorBarge, true, true, false });
                        Window wind = new Window
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = invoke
                        };
                        wind.ShowDialog();

                    }
                }
                else if (frmPass != null && Refer == 3)
                {
                    var method = frmPass.GetType().GetMethod("loadReceiveConfirm");

                    if (method != null)
                    {
                        var invoke = method.Invoke(frmPass, new object[] { Refer, Convert.ToInt32(RelationID), true });
                        Window wind = new Window
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = invoke
                        };
                        wind.ShowDialog();
                    }
                }
                else if (frmPass != null && Refer == 4)
                {
                    var method = frmPass.GetType().GetMethod("loadPayConfirm");

                    if (method != null)
                    {
                        var invoke = method.Invoke(frmPass, new object[] { Refer, Convert.ToInt32(RelationID), true });
                        Window wind = new Window
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = invoke
                        };
                        wind.ShowDialog();

                    }
                }
                else if (frmPass != null && (Refer == 8 ||
                    Refer == 11 ||
                    Refer == 12 ||
                    Refer == 13 ||
                    Refer == 14 ||
                    Refer == 15 ||
                    Refer == 19 ||
                    Refer == 24 ||
                    Refer == 25 ||
                    Refer == 30 ||
                    Refer == 18))
                {
                    var method = frmPass.GetType().GetMethod("loadBankOperationConfirm");

                    if (method != null)
                    {
                        // Must run before the invoke so that EventEdit and EventDelete match this
                        // Refer when they are passed in.
                        SetEvent(Refer ?? 0);
                        var invoke = method.Invoke(frmPass, new object[] { Refer, Convert.ToInt32(RelationID), true, false, EventEdit, EventDelete });
                        Window wind = new Window
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = invoke
                        };
                        wind.ShowDialog();

                    }
                }
                else if (frmPass != null && (Refer == 34 || Refer == 35))
                {
                    // Refer 34, 35, 38 and 39 all reach loadBongahConfirm with the same argument
                    // layout.
                    var method = frmPass.GetType().GetMethod("loadBongahConfirm");

                    if (method != null)
                    {
                        var invoke = method.Invoke(frmPass, new object[] { Refer, Convert.ToInt32(RelationID), 0 });
                        Window wind = new Window
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = invoke
                        };
                        wind.ShowDialog();
                    }
                }
                else if (frmPass != null && (Refer == 38 || Refer == 39))
                {
                    var method = frmPass.GetType().GetMethod("loadBongahConfirm");

                    if (method != null)
                    {
                        var invoke = method.Invoke(frmPass, new object[] { Refer, Convert.ToInt32(RelationID), 0 });
                        Window wind = new Window
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = invoke
                        };
                        wind.ShowDialog();
                    }
                }
                else if (frmPass != null && (Refer == 48))
                {
                    var method = frmPass.GetType().GetMethod("loadProduceConfirm");

                    if (method != null)
                    {
                        var invoke = method.Invoke(frmPass, new object[] { Refer, Convert.ToInt32(RelationID), true, 0, 0 });
                        Window wind = new Window
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = invoke
                        };
                        wind.ShowDialog();

                    }
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }

        }
        /// <summary>
        /// These fields are set by SetEvent before each loadBankOperationConfirm call. A Refer
        /// that SetEvent does not list sets both to 0.
        /// </summary>
        int EventEdit = 0;
        int EventDelete = 0;
        private void SetEvent(int Refer)
        {
            EventEdit = 0;
            EventDelete = 0;
            // For example, Refer 24 gives EventEdit 223 and EventDelete 231; Refer 13 and 14 share
            // the pair 226 and 234.
            if (Refer == 8)
            {
                EventEdit = 220;
                EventDelete = 228;
            }
            else if (Refer == 11)
            {
                EventEdit = 221;
                EventDelete = 229;
            }
            else if (Refer == 25)
            {
                EventEdit = 222;
                EventDelete = 230;
            }
            else if (Refer == 24)
            {
                EventEdit = 223;
                EventDelete = 231;
            }
            else if (Refer == 12)
            {
                EventEdit = 225;
                EventDelete = 233;
            }
            else if (Refer == 13 || Refer == 14)
            {
                EventEdit = 226;
                EventDelete = 234;
            }
            else if (Refer == 18)
            {
                EventEdit = 227;
                EventDelete = 235;
            }
        }
        /// <summary>
        /// Opens the accounting document behind the selected cardex row through
        /// loadAccountingDocumentConfirm on frmPass, shown in a modal window.
        /// </summary>
        void btnShowDocument_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var win = frmPass as Window;
                long? DocumentID = (long?)(grdCardex.SelectedItem as csCardex).AccountingDocID;

                if (frmPass != null)
                {
                    var method = frmPass.GetType().GetMethod("loadAccountingDocumentConfirm");
                    if (method != null)
                    {
                        // Convert.ToInt32 turns a null document ID into 0 and throws
                        // OverflowException for an ID beyond int range; that exception is caught
                        // and logged.
                        var invoke = method.Invoke(frmPass, new object[] { Convert.ToInt32(DocumentID), true, false });
                        Window wind = new Window
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = invoke
                        };
                        wind.ShowDialog();
                    }
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Prints the cardex grid as laid out in viewdev, passing 254 along with it.
        /// </summary>
        void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().PrintDev(grdCardex, viewdev, 254);
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Saves the AccountingDocIDs of the ticked rows in the current grid list as marks for this
        /// customer and TypeMark; rows with no document ID are saved as 0. Only a successful save
        /// shows a message.
        /// </summary>
        void MenuSaveMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {

                var selectedItem = (grdCardex.ItemsSource as List<csCardex>).Where(w => w.selectrow1 == true).Select(w => (long)(w.AccountingDocID ?? 0)).ToList();

                var x = LoadOperation.SaveMarks(selectedItem, customerid, TypeMark, SharedClassStatic.USID, null, null, null);
                if (x)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.CashNotRemovedPerformance", "ذخیره مارک ها با موفقیت انجام شد"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        int IsSelect = 0;
        /// <summary>
        /// Ticks every row whose AccountingDocID matches a saved mark, then rebinds the grid so the
        /// tick boxes show the flags.
        /// </summary>
        void MenuSelectMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // ToList copies the list but not the rows, so setting selectrow1 here also changes
                // the objects held in lstCustomerCardex.
                var cardex = (grdCardex.ItemsSource as List<csCardex>).ToList<csCardex>();
                var markdetail = LoadOperation.LoadMarks(customerid, TypeMark, SharedClassStatic.USID);
                foreach (var item in cardex)
                {
                    if (markdetail.Any(w => w.MarkDetail_DocumentCodeID == item.AccountingDocID))
                        item.selectrow1 = true;
                }

                grdCardex.ItemsSource = null;
                grdCardex.ItemsSource = cardex;
                // The counter starts one above the number of ticked rows on this page, for example
                // 3 ticked rows give 4. Each Checked event in updateTotal1 lowers it by one. The
                // event that brings it to zero also ticks the grid's selected row.
                IsSelect = cardex.Count(w => w.selectrow1 == true) + 1;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
    }
}
