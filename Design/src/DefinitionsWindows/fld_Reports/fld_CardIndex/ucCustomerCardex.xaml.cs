/*
 * Shows a customer's cardex rows in grdCardex, pages through them with ucPaging, opens the linked
 * record of a selected row and prints the rows through Stimulsoft reports. The parameterized
 * constructor stores the cardex type, customer, date range and display options, then wires the
 * paging command and loads page 1; every later page change reloads through the same LoadCardex
 * call, whose return value becomes the pager's total count. View buttons pick an editor window
 * from the selected row's Refer code and show it modally. The print drop-down is rebuilt from
 * active ReportFiles rows each time it loads. Each print button checks a user access code derived
 * from CardexType before filling the report. The row checkboxes keep a running
 * Bedehkar/Bestankar/Count total of the marked rows.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using System.Data;
using System.Windows.Input;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.IO;
using System.Windows.Shell;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using System.Data.Linq;

namespace Design.DefinitionsWindows.fld_Reports.fld_CardIndex
{
    /// <summary>
    /// Interaction logic for ucCustomerCardex.xaml
    /// </summary>
    public partial class ucCustomerCardex : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Routed command handed to ucPaging; it is assigned only in the parameterized constructor,
        /// so it stays null when the parameterless constructor is used.
        /// </summary>
        private readonly System.Windows.Input.RoutedUICommand changedIndex;
        int customerid;
        DateTime startdate;
        DateTime enddate;
        private bool ShowDetail = false;
        private bool isDefaultUnit = true;
        private bool ShowChildOp = false;
        /// <summary>
        /// Decides which access code the print handler checks and logs (Customer 254, Seller 255,
        /// Operator 256, Factor 253, anything else 257).
        /// </summary>
        private CardexType CardexType;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        bool flag = true;
        /// <summary>
        /// ReportFiles rows are offered in the print menu only when their Report_Referid equals
        /// this value.
        /// </summary>
        int atf = 8;
        /// <summary>
        /// Only builds the XAML tree: no paging command is bound and no rows are loaded, so the
        /// grid stays empty until something else fills it.
        /// </summary>
        public ucCustomerCardex()
        {
            InitializeComponent();
        }
        /// <summary>
        /// PagingInitial must run after the fields are set, because its first LoadCardex call reads
        /// them to fetch page 1.
        /// </summary>
        public ucCustomerCardex(CardexType _type, int _customerid, DateTime _startDate, DateTime _endDate, bool _ShowDetail = false, bool _ShowChildOp = false, bool _isDefaultUnit = true)
        {
            InitializeComponent();
            CardexType = _type;
            customerid = _customerid;
            startdate = _startDate;
            enddate = _endDate;
            ShowDetail = _ShowDetail;
            isDefaultUnit = _isDefaultUnit;
            ShowChildOp = _ShowChildOp;
            changedIndex = new System.Windows.Input.RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucCustomerCardex));
            PagingInitial();
        }
        /// <summary>
        /// Opens the Factor cardex for one customer over 1900-01-01 to 2200-01-01, which in
        /// practice covers every date, with detail and child operations off and the default unit
        /// on.
        /// </summary>
        public ucCustomerCardex(int customerid)
            : this(CardexType.Factor, customerid, new DateTime(1900, 01, 01), new DateTime(2200, 01, 01))
        {
        }
        /// <summary>
        /// Binds the command before the first load, so the pager raises it on later page changes
        /// and the handler reloads with the new index; any failure is passed to the shared
        /// exception handler.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                this.ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding binding = new CommandBinding(this.changedIndex);
                binding.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                this.CommandBindings.Add(binding);
                // Page indexes start at 1; the count returned by LoadCardex tells the pager how
                // many pages to offer.
                ucPaging.TotalCount = LoadCardex(1, ucPaging.PageSize);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Reads the page index and size from the pager after it changes, reloads that page and
        /// refreshes the total in case the row count changed.
        /// </summary>
        void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int index = ucPaging.PageIndex;
            int pageSize = ucPaging.PageSize;
            ucPaging.TotalCount = LoadCardex(index, pageSize);
        }
        private void lsvCardex_Loaded_1(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Opens the selected row as an invoice in a modal window, passing its Number (null becomes
        /// 0) and its Refer code; nothing happens with no selection.
        /// </summary>
        private void btnShow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdCardex.SelectedItem != null)
                {
                    Decimal number = (grdCardex.SelectedItem as csCardex).Number != null
                        ? Convert.ToDecimal((grdCardex.SelectedItem as csCardex).Number) : 0;
                    var c = new DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor((grdCardex.SelectedItem as csCardex).NumberID, (int)(grdCardex.SelectedItem as csCardex).Refer, number, true);
                    System.Windows.Window w = new System.Windows.Window();
                    w.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                    w.Content = c;
                    w.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Chooses the viewer from the row's Refer code: invoice codes open a read-only invoice, 3
        /// a receipt, 4 a payment, the bank group a disabled bank-operation editor, and 0 or any
        /// other code the accounting document by DocumentID.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdCardex.SelectedItem != null)
                {

                    var w = new System.Windows.Window();
                    w.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                    switch ((grdCardex.SelectedItem as csCardex).Refer)
                    {
                        case 1:
                        case 2:
                        case 31:
                        case 32:
                        case 40:
                        case 51:
                        case 53:
                            var c = new DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor((grdCardex.SelectedItem as csCardex).NumberID, (int)(grdCardex.SelectedItem as csCardex).Refer, 0, true);
                            // Edit, delete and edit-print are hidden and only plain print stays
                            // visible, so the invoice can be viewed and printed but not changed
                            // from here.
                            c.btnDelete.Visibility = Visibility.Collapsed;
                            c.btnEdit.Visibility = Visibility.Collapsed;
                            c.splbtnEditPrint.Visibility = Visibility.Collapsed;
                            c.splbtnPrint.Visibility = Visibility.Visible;
                            w.Content = c;

                            w.ShowDialog();
                            break;
                        case 3:
                            // Number is null-coalesced to 0 before Convert.ToDecimal so a missing
                            // number still opens the receipt.
                            var d = new DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive((grdCardex.SelectedItem as csCardex).NumberID, Convert.ToDecimal((grdCardex.SelectedItem as csCardex).Number ?? 0), new fld_OperationRegister.fld_Pay.ucReceive(), true);
                            w.Content = d;
                            w.ShowDialog();
                            break;
                        case 4:
                            var d2 = new DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay((grdCardex.SelectedItem as csCardex).NumberID, Convert.ToDecimal((grdCardex.SelectedItem as csCardex).Number ?? 0), true);

                            w.Content = d2;
                            w.ShowDialog();
                            break;
                        case 8:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 18:
                        case 19:
                        case 24:
                        case 25:
                        case 30:
                            var d3 = new DefinitionsWindows.fld_Edits.fld_Register.ucEditBankOperation((grdCardex.SelectedItem as csCardex).NumberID, false, false, 0, 0);
                            // Disabling the whole control makes every input in the bank-operation
                            // editor read-only.
                            d3.IsEnabled = false;
                            w.Content = d3;
                            w.ShowDialog();
                            break;
                        // Code 0 and the default branch do the same thing; both open the
                        // accounting document with its Cancel button enabled so the window can be
                        // closed.
                        case 0:
                            var d4 = new DefinitionsWindows.fld_Edits.fld_Register.ucEditAccountingDocument((grdCardex.SelectedItem as csCardex).DocumentID, Convert.ToDecimal((grdCardex.SelectedItem as csCardex).Number ?? 0));
                            d4.btnCancel.IsEnabled = true;
                            w.Content = d4;
                            w.ShowDialog();
                            break;
                        default:
                            var d5 = new DefinitionsWindows.fld_Edits.fld_Register.ucEditAccountingDocument((grdCardex.SelectedItem as csCardex).DocumentID, Convert.ToDecimal((grdCardex.SelectedItem as csCardex).Number ?? 0));
                            d5.btnCancel.IsEnabled = true;
                            w.Content = d5;
                            w.ShowDialog();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Copies the LINQ Binary into a byte array and decodes it through a MemoryStream; null
        /// input yields null. The stream is left open because System.Drawing needs it for as long
        /// as the image is in use.
        /// </summary>
        System.Drawing.Image LoadImage(System.Data.Linq.Binary image)
        {
            if (image != null)
            {
                byte[] blob = image.ToArray();
                System.Drawing.Image newImage;

                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                stream.Write(blob, 0, blob.Length);
                newImage = System.Drawing.Image.FromStream(stream);
                return newImage;
            }
            else
                return null;
        }
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }
        private void btnShowDocument_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdCardex.SelectedItem != null)
                {
                    var w = new System.Windows.Window();
                    w.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;

                    var d4 = new DefinitionsWindows.fld_Edits.fld_Register.ucEditAccountingDocument((grdCardex.SelectedItem as csCardex).DocumentID, Convert.ToDecimal((grdCardex.SelectedItem as csCardex).Number ?? 0));
                    d4.btnCancel.IsEnabled = true;
                    w.Content = d4;
                    w.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Clearing first keeps repeated Loaded events from stacking duplicate buttons; each active
        /// report of reference 8 is added in Report_Pri order.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<ReportFile> lstPrint = ClassDataBaseAsan7.Attachment_DataBase.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == atf).OrderBy(p => p.Report_Pri).ToList();
                foreach (var item in lstPrint)
                {
                    Button btn = new Button();
                    btn.Content = item.Report_Title;
                    // The tag is the file name up to its first '.', then the report id, then
                    // ".mrt": "Cardex.mrt" with id 12 becomes "Cardex12.mrt". A name without '.'
                    // makes Substring throw, and the catch stops the remaining buttons.
                    btn.Tag = item.Report_FileName.Substring(0, item.Report_FileName.IndexOf('.')) + item.Report_ID + ".mrt";
                    btn.Background = null;
                    btn.MinWidth = 165;
                    btn.BorderBrush = null;
                    stpPrint.Children.Add(btn);
                    // The report file is handed over under the same name and id that the tag above
                    // combines, so the print handler can load it later by tag.
                    DataBase.fld_Report.csHeaderReport.CreateStimul(item.Report_FileName.ToString(), item.Report_ID.ToString(), item.Report_File);
                }
                // Handlers are attached in a second pass over all children; since the panel was
                // cleared and holds only these buttons, each one gets exactly one Click handler.
                foreach (var item in stpPrint.Children) { (item as Button).Click += new RoutedEventHandler(ucCustomerCardex_Click); }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Prints the current grid rows with the report named in the clicked button's Tag. When the
        /// access check fails, the user gets a message and nothing is printed or logged.
        /// </summary>
        void ucCustomerCardex_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int res = CardexType == CardexType.Customer ? 254 :
                    CardexType == CardexType.Seller ? 255 : CardexType == CardexType.Operator ? 256 : CardexType == CardexType.Factor ? 253 : 257;

                bool checkUser = DataBase.ClassSettings.CheckAccessUser(res);
                if (!checkUser)
                {
                    // Lang looks up the message by key and falls back to the given text.
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                var company = ClassDataBaseAsan7.asan_dbAsan7.Companies.Where(w => w.Company_ID == ClassDataBaseAsan7.CompanyID).FirstOrDefault();
                // Only the rows currently bound to the grid are printed; if ItemsSource is not a
                // List<csCardex> the cast gives null and the query below throws into the catch.
                var _source = grdCardex.ItemsSource as List<csCardex>;
                DataBase.fld_Report.csCompanyReport company_v = new DataBase.fld_Report.csCompanyReport();
                DataBase.fld_Report.csCustomerReport customer = new DataBase.fld_Report.csCustomerReport(customerid);
                DataBase.fld_Report.csHeaderReport header = new DataBase.fld_Report.csHeaderReport("", "", null, lblHeader.Content.ToString(), startdate, enddate, null, "",
                    ClassDataBaseAsan7.UserName == null ? "" : ClassDataBaseAsan7.UserName);
                List<CardexPrint> source;
                // Detail mode prints one row per child line, repeating the master fields. A master
                // with Bedehkar 500 and no Bestankar whose children total 200 and 300 gives two
                // rows with Bedehkard 200 and 300 and Bestankard 0. Masters with no children
                // produce no rows.
                if (ShowDetail)
                {
                    source = (from c in _source
                              from d in c.Children
                              select new CardexPrint
                              {
                                  MasterID = Convert.ToInt32(c.row),
                                  Bedehkar = c.Bedehkar ?? 0,
                                  Bestankar = c.Bestankar ?? 0,
                                  Count = c.Count,
                                  Date = c.Date == null ? "" : c.Date.Value.Date.ToShortDateString(),
                                  Description = c.Description,
                                  Remain = c.Remain ?? 0,
                                  Countd = d.Count,
                                  fee = d.fee,
                                  Descriptiond = d.Description,
                                  DiscountAmount = d.DiscountAmount,
                                  DiscountPer = d.DiscountPer,
                                  TotalAmount = d.TotalAmount,
                                  Bedehkard = c.Bedehkar == null ? 0 : d.TotalAmount,
                                  Bestankard = c.Bestankar == null ? 0 : d.TotalAmount
                              }
                               ).ToList();
                }
                else
                {
                    // Summary mode prints one row per master, with missing amounts and remain
                    // shown as 0 and a missing date as an empty string.
                    source = (from c in _source
                              select new CardexPrint
                              {
                                  MasterID=Convert.ToInt32(c.row),
                                  Bedehkar = c.Bedehkar ?? 0,
                                  Bestankar = c.Bestankar ?? 0,
                                  Count = c.Count,
                                  Date = c.Date == null ? "" : c.Date.Value.Date.ToShortDateString(),
                                  Description = c.Description,
                                  Remain = c.Remain ?? 0
                              }
                            ).ToList();
                }
                Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();


                string stamp = (sender as Button).Tag.ToString();
                // The report file is looked up in RepFile under the current working directory, not
                // the executable's folder, so a changed working directory breaks the path.
                report.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + stamp);

                // The names registered here must match the data sources the .mrt template expects.
                // Compile must come before Show.
                report.RegBusinessObject("Header", "Header", "Header", header);
                report.RegBusinessObject("Company", "Company", "Company", company_v);
                report.RegBusinessObject("Customer", "Customer", "Customer", customer);
                report.RegBusinessObject("CardexPrint", "Cardex", "Cardex", source);
                report.Compile();
                report.Show();
                // Logs the same access code used for the permission check, with the customer and
                // the date range.
                if (res != 0)
                    new DataBase.ClassSettings().SaveLog(res, customerid, StartDate: startdate, EndDate: enddate);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Clicking the main part of the split button prints with the first report in the
        /// drop-down; null event args are enough because the handler only reads the sender's Tag.
        /// With no reports, nothing happens.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucCustomerCardex_Click(btn, null);
            }
        }
        /// <summary>
        /// Marks the selected row and recomputes the totals over every marked row. Without a
        /// selection the null access throws, and the error is shown in a MessageBox.
        /// </summary>
        private void updateTotal1()
        {
            try
            {
                (grdCardex.SelectedItem as csCardex).selectrow1 = true;
                // Forces a layout pass so the grid shows the changed flag before the totals are
                // read.
                grdCardex.UpdateLayout();
                this.grdSumRow1.Visibility = Visibility.Visible;
                decimal bed = (grdCardex.ItemsSource as List<csCardex>).Where(w => w.selectrow1 == true).Sum(s => s.Bedehkar) ?? 0;
                // The "0,##" format rounds away the fraction and adds group separators.
                txbBed.Text = bed.ToString("0,##");
                decimal bes = (grdCardex.ItemsSource as List<csCardex>).Where(w => w.selectrow1 == true).Sum(s => s.Bestankar) ?? 0;
                txbBes.Text = bes.ToString("0,##");

                decimal count = (grdCardex.ItemsSource as List<csCardex>).Where(w => w.selectrow1 == true).Sum(s => s.Count) ?? 0;
                txbDocumentCount.Text = count.ToString("0,##");
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Acts on grdCardex.SelectedItem rather than the row that owns the checkbox, so the row
        /// must be selected when its box is ticked.
        /// </summary>
        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {
            updateTotal1();
        }
        /// <summary>
        /// Clears the selected row's mark, hides the total row once no row is marked, and
        /// recomputes the sums over the rows still marked.
        /// </summary>
        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (grdCardex.SelectedItem as csCardex).selectrow1 = false;

                if ((grdCardex.ItemsSource as List<csCardex>).Any(a => a.selectrow1 == true) == false)
                {
                    this.grdSumRow1.Visibility = Visibility.Collapsed;
                }
                decimal bed = (grdCardex.ItemsSource as List<csCardex>).Where(w => w.selectrow1 == true).Sum(s => s.Bedehkar) ?? 0;
                txbBed.Text = bed.ToString("0,##");
                decimal bes = (grdCardex.ItemsSource as List<csCardex>).Where(w => w.selectrow1 == true).Sum(s => s.Bestankar) ?? 0;
                txbBes.Text = bes.ToString("0,##");

                decimal count = (grdCardex.ItemsSource as List<csCardex>).Where(w => w.selectrow1 == true).Sum(s => s.Count) ?? 0;
                txbDocumentCount.Text = count.ToString("0,##");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Uses the same Refer-code dispatch as Button_Click_1, so a change to the code groups must
        /// be made in both places.
        /// </summary>
        private void btnShowAction_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdCardex.SelectedItem != null)
                {

                    var w = new System.Windows.Window();
                    w.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                    switch ((grdCardex.SelectedItem as csCardex).Refer)
                    {
                        case 1:
                        case 2:
                        case 31:
                        case 32:
                        case 40:
                        case 51:
                        case 53:
                            var c = new DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor((grdCardex.SelectedItem as csCardex).NumberID, (int)(grdCardex.SelectedItem as csCardex).Refer, 0, true);
                            c.btnDelete.Visibility = Visibility.Collapsed;
                            c.btnEdit.Visibility = Visibility.Collapsed;
                            c.splbtnEditPrint.Visibility = Visibility.Collapsed;
                            c.splbtnPrint.Visibility = Visibility.Visible;
                            w.Content = c;

                            w.ShowDialog();
                            break;
                        case 3:
                            var d = new DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive((grdCardex.SelectedItem as csCardex).NumberID, Convert.ToDecimal((grdCardex.SelectedItem as csCardex).Number ?? 0), new fld_OperationRegister.fld_Pay.ucReceive(), true);
                            w.Content = d;
                            w.ShowDialog();
                            break;
                        case 4:
                            var d2 = new DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay((grdCardex.SelectedItem as csCardex).NumberID, Convert.ToDecimal((grdCardex.SelectedItem as csCardex).Number ?? 0), true);

                            w.Content = d2;
                            w.ShowDialog();
                            break;
                        case 8:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 18:
                        case 19:
                        case 24:
                        case 25:
                        case 30:
                            var d3 = new DefinitionsWindows.fld_Edits.fld_Register.ucEditBankOperation((grdCardex.SelectedItem as csCardex).NumberID, false, false, 0, 0);
                            d3.IsEnabled = false;
                            w.Content = d3;
                            w.ShowDialog();
                            break;
                        case 0:
                            var d4 = new DefinitionsWindows.fld_Edits.fld_Register.ucEditAccountingDocument((grdCardex.SelectedItem as csCardex).DocumentID, Convert.ToDecimal((grdCardex.SelectedItem as csCardex).Number ?? 0));
                            d4.btnCancel.IsEnabled = true;
                            w.Content = d4;
                            w.ShowDialog();
                            break;
                        default:
                            var d5 = new DefinitionsWindows.fld_Edits.fld_Register.ucEditAccountingDocument((grdCardex.SelectedItem as csCardex).DocumentID, Convert.ToDecimal((grdCardex.SelectedItem as csCardex).Number ?? 0));
                            d5.btnCancel.IsEnabled = true;
                            w.Content = d5;
                            w.ShowDialog();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Opens the selected row's accounting document by DocumentID, like
        /// btnShowDocument_Click_1, whatever its Refer code.
        /// </summary>
        private void btnShowDocument_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdCardex.SelectedItem != null)
                {
                    var w = new System.Windows.Window();
                    w.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;

                    var d4 = new DefinitionsWindows.fld_Edits.fld_Register.ucEditAccountingDocument((grdCardex.SelectedItem as csCardex).DocumentID, Convert.ToDecimal((grdCardex.SelectedItem as csCardex).Number ?? 0));
                    d4.btnCancel.IsEnabled = true;
                    w.Content = d4;
                    w.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }
}
