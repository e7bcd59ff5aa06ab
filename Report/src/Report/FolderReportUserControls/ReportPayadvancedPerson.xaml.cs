/*
 * Builds a per-person ledger of salary advances for a date range and shows it in a list, with a
 * running balance and an overall debtor or creditor total. On load the window reads the person's
 * clear-cycle documents and pay bills, then calls searchPersonAdvanced. That method merges advance
 * records, clear-cycle documents and pay bills dated inside the range with an opening-balance row
 * for everything before the range. It sorts the rows by date, rewrites their descriptions and
 * accumulates the balance row by row. The print button hands the same rows and the overall total
 * to a Stimulsoft report.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Report.Class;
using System.Windows.Threading;
using System.Threading;
using System.Globalization;
using System.Data;
using DataBase;


namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for ReportPayadvancedPerson.xaml
    /// </summary>
    public partial class ReportPayadvancedPerson : Window
    {
        public string DataSource;
        public string ConnectionMain;
        public string ConnectionM;
        public string ConnectionS;
        /// <summary>
        /// Identity and range values come from the constructor; the rows read from the database are
        /// all filtered by PersonalID.
        /// </summary>
        int PersonalID = 0;
        string name = "";
        string family = "";
        string npersonal = "";
        /// <summary>
        /// Overall balance across all dates, set by searchPersonAdvanced and later printed by
        /// ButtonPrint_Click.
        /// </summary>
        double AllREmind = 0;
        /// <summary>
        /// Replaced in Window_Loaded_1 with the person's bills from the database before
        /// searchPersonAdvanced reads it.
        /// </summary>
        List<PayRollBill> Bill = new List<PayRollBill>();
        /// <summary>
        /// Each ChangLanguage call takes a resource key and the text to use as a fallback.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Stores only the person and range; no data is read until Window_Loaded_1 runs.
        /// </summary>
        public ReportPayadvancedPerson(int _PersonalID, DateTime _startDate, DateTime _EndDate, string _name, string _famiy, string _npersonal, List<PayRollBill> _Bill)
        {
            this.InitializeComponent();


            startDate = _startDate;
            EndDate = _EndDate;
            PersonalID = _PersonalID;
            name = _name;
            family = _famiy;
            npersonal = _npersonal;

        }

        ConvertorDateAndTime convertDT = new ConvertorDateAndTime();
        PersianCalendar pc = new PersianCalendar();
        private DateTime startDate;
        private DateTime EndDate;

        /// <summary>
        /// Drops every dictionary merged before, so resources come only from the given URI
        /// afterwards.
        /// </summary>
        public void Dictionary(string Name)
        {
            Resources.MergedDictionaries.Clear();
            Resources.MergedDictionaries.Add(new ResourceDictionary()
            {
                Source = new Uri(Name, UriKind.RelativeOrAbsolute)
            });
        }

        /// <summary>
        /// Expects a Persian calendar month number as text ("1" to "12") and returns that month's
        /// translated name; any other input returns an empty string.
        /// </summary>
        public string returnMonthNumber(string _num)
        {
            string name = "";
            switch (_num)
            {
                case "1":
                    name = Lang.ChangLanguage("PayRoll.April", "فروردین");
                    break;
                case "2":
                    name = Lang.ChangLanguage("PayRoll.May", "اردیبهشت");
                    break;
                case "3":
                    name = Lang.ChangLanguage("PayRoll.June", "خرداد");
                    break;
                case "4":
                    name = Lang.ChangLanguage("PayRoll.Bar", "تیر");
                    break;
                case "5":
                    name = Lang.ChangLanguage("PayRoll.August", "مرداد");
                    break;
                case "6":
                    name = Lang.ChangLanguage("PayRoll.September", "شهریور");
                    break;
                case "7":
                    name = Lang.ChangLanguage("PayRoll.Seal", "مهر");
                    break;
                case "8":
                    name = Lang.ChangLanguage("PayRoll.November", "آبان");
                    break;
                case "9":
                    name = Lang.ChangLanguage("PayRoll.December", "آذر");
                    break;
                case "10":
                    name = Lang.ChangLanguage("PayRoll.Di", "دی");
                    break;
                case "11":
                    name = Lang.ChangLanguage("PayRoll.ToMe", "بهمن");
                    break;
                case "12":
                    name = Lang.ChangLanguage("PayRoll.March", "اسفند");
                    break;


            }
            return name;
        }

        /// <summary>
        /// Rows shown in lstvPersonpay; ButtonPrint_Click also registers them as the report's
        /// detail data, so printing uses the result of the last search.
        /// </summary>
        List<Report.Class.ClassPayAdvanced> Q2 = new List<Report.Class.ClassPayAdvanced>();
        /// <summary>
        /// Filled in Window_Loaded_1 with only this person's documents, which is why the sums below
        /// apply no PersonalID filter to it.
        /// </summary>
        List<PayRollClearCycle> listClearCycle = new List<PayRollClearCycle>();
        public void searchPersonAdvanced()
        {
            try
            {
                using (Gartevel_dbGartevel7 dbg = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // Rebuilt on every call so repeated searches don't stack rows.
                    Q2 = new List<Report.Class.ClassPayAdvanced>();
                    Bill = Bill.Where(w => w.PERSONALID == PersonalID).ToList();
                    // Both range ends are inclusive and compared by calendar date only, so times
                    // of day are ignored.
                    var Advance_k = dbg.PayRollAdvanceds.Where(p => p.PERSONALID == PersonalID && p.ADVANCED_DATE.Value.Date >= startDate.Date && p.ADVANCED_DATE.Value.Date <= EndDate.Date).Select(p => new { p.PERSONALID, p.ADVANCED_AMONT, p.ADVANCED_RECIVEAMOUNT, p.ADVANCED_DATE, p.ADVANCED_DESCRIPTION });
                    foreach (var ob in Advance_k)
                    {
                        Q2.Add(new ClassPayAdvanced
                        {
                            PERSONALID = ob.PERSONALID.Value,
                            ADVANCED_AMONT = ob.ADVANCED_AMONT.Value,
                            ADVANCED_RECIVEAMOUNT = ob.ADVANCED_RECIVEAMOUNT.Value,
                            ADVANCED_DATE = ob.ADVANCED_DATE.Value,
                            Remain = 0,
                            ADVANCED_DESCRIPTION = ob.ADVANCED_DESCRIPTION
                        });
                    }

                   // A clear-cycle amount becomes a row by sign: an amount of -500 becomes a
                   // payment of 500, and +500 becomes a receipt of 500.
                   var listClearCycle1 = listClearCycle.Where(w => w.CLEARCYCLE_DATEEND.Value.Date >= startDate && w.CLEARCYCLE_DATEEND.Value.Date <= EndDate.Date).ToList();
                    foreach (var ob in listClearCycle1)
                    {
                        Q2.Add(new ClassPayAdvanced
                        {
                            PERSONALID = ob.PERSONALID.Value,
                            ADVANCED_AMONT = ob.CLEARCYCLE_ALLAMOUNT.Value < 0 ? -ob.CLEARCYCLE_ALLAMOUNT.Value : 0,
                            ADVANCED_RECIVEAMOUNT = ob.CLEARCYCLE_ALLAMOUNT.Value > 0 ? ob.CLEARCYCLE_ALLAMOUNT.Value : 0,
                            ADVANCED_DATE = ob.CLEARCYCLE_DATEEND.Value,
                            Remain = 0,

                            ADVANCED_DESCRIPTION = ob.CLEARCYCLE_TYPE == 1 ? "  " + Lang.ChangLanguage("PayRoll.March", "اسفند") + " " : ob.CLEARCYCLE_TYPE == 3 ? " " + Lang.ChangLanguage("PayRoll.LeaveSettlementDocument", "سند تسویه مرخصی") + " " : " " + Lang.ChangLanguage("PayRoll.IdiSettlementDocument", "سند تسویه عیدی"),
                        });
                    }
                    // Each pay bill counts as money received back, and its description names the
                    // Persian month of BILL_MONTH.
                    var bill1 = Bill.Where(w => w.BILL_MONTH.Value.Date >= startDate && w.BILL_MONTH.Value.Date <= EndDate.Date).ToList();
                    foreach (var ob in bill1)
                    {
                        Q2.Add(new ClassPayAdvanced
                        {
                            PERSONALID = ob.PERSONALID.Value,
                            ADVANCED_AMONT = 0,
                            ADVANCED_RECIVEAMOUNT = ob.BILL_NPAYMENT.Value,
                            ADVANCED_DATE = ob.BILL_MONTH.Value,
                            Remain = 0,
                            ADVANCED_DESCRIPTION = " " + Lang.ChangLanguage("PayRoll.PayStubsMonth", "فیش حقوقی ماه") + " " + returnMonthNumber(pc.GetMonth(ob.BILL_MONTH.Value.Date).ToString())
                        });
                    }

                    // The opening balance nets everything before startDate: received advances plus
                    // bill payments plus clear-cycle amounts, minus advances paid out.
                    double TotalRemind = 0;
                    var Cmprm = dbg.PayRollAdvanceds.Where(w => w.ADVANCED_DATE.Value.Date < startDate.Date && w.PERSONALID == PersonalID).Sum(p => p.ADVANCED_AMONT);
                    var Cmprm2 = dbg.PayRollAdvanceds.Where(w => w.ADVANCED_DATE.Value.Date < startDate.Date && w.PERSONALID == PersonalID).Sum(p => p.ADVANCED_RECIVEAMOUNT);
                    var Cmprm3 = Bill.Where(w => w.BILL_MONTH.Value.Date < startDate.Date && w.PERSONALID == PersonalID).Sum(p => p.BILL_NPAYMENT.Value);
                    var Cmprm4 = listClearCycle.Where(w => w.CLEARCYCLE_DATEEND.Value.Date < startDate.Date).Sum(p => p.CLEARCYCLE_ALLAMOUNT.Value);
                    var C1 = (Cmprm2 ?? 0) + Cmprm3 + (double?)Cmprm4;
                    var C2 = C1 - (Cmprm ?? 0);
                    // C2 comes from lifted nullable arithmetic, so the opening row is added only
                    // when every term has a value.
                    if (C2 != null)
                    {
                        Report.Class.ClassPayAdvanced CP = new Class.ClassPayAdvanced();
                        // PERSONALID 0 marks the opening-balance row; the description loop below
                        // leaves that row's text unchanged.
                        CP.PERSONALID = 0;
                        if ((double)C2 < 0)
                        {
                            CP.ADVANCED_AMONT = (double)C2 * -1;
                            CP.ADVANCED_RECIVEAMOUNT = 0;
                        }
                        else
                        {
                            CP.ADVANCED_AMONT = 0;
                            CP.ADVANCED_RECIVEAMOUNT = (double)C2;
                        }

                        CP.Remain = 0;
                        CP.ADVANCED_DESCRIPTION = Lang.ChangLanguage("Message.FromTheLast", "مانده از قبل");
                        Q2.Add(CP);

                    }




                    // Sorting by date is done before the running balance is computed, because each
                    // Remain depends on the rows that come before it.
                    Q2 = Q2.OrderBy(w => w.ADVANCED_DATE).ToList();
                    if (Q2.Count != 0)
                    {
                        foreach (var ob in Q2)
                        {
                            // Only real document rows get prefixed descriptions; the opening row
                            // keeps its own text but still feeds the running total.
                            if (ob.PERSONALID != 0)
                            {
                                // A row with no payout amount counts as a receipt; any other row
                                // counts as a payment.
                                if (ob.ADVANCED_AMONT == 0)
                                {
                                    if (ob.ADVANCED_DESCRIPTION != "")
                                    {
                                        // Pay-stub descriptions are left as built, and settlement
                                        // documents keep their text; any other receipt text gets
                                        // the "collected from" prefix.
                                        if (!ob.ADVANCED_DESCRIPTION.Contains(Lang.ChangLanguage("PayRoll.PayStubsMonth", "فیش حقوقی ماه")))
                                        {

                                            if (ob.ADVANCED_DESCRIPTION.Contains(Lang.ChangLanguage("PayRoll.SettlementDocument", "سند تسویه")))
                                            {
                                                ob.ADVANCED_DESCRIPTION = ob.ADVANCED_DESCRIPTION;
                                            }
                                            else
                                            {
                                                ob.ADVANCED_DESCRIPTION = " " + Lang.ChangLanguage("PayRoll.CollectedFrom", "دریافت  بابت") + "   " + ob.ADVANCED_DESCRIPTION;

                                            }
                                        }


                                    }

                                    else
                                    {
                                        ob.ADVANCED_DESCRIPTION = " " + Lang.ChangLanguage("General.Reception", "دریافت") + " ";

                                    }
                                }
                                else
                                {
                                    if (ob.ADVANCED_DESCRIPTION != "")
                                    {
                                        if (ob.ADVANCED_DESCRIPTION.Contains(Lang.ChangLanguage("PayRoll.SettlementDocument", "سند تسویه")))
                                        {
                                            ob.ADVANCED_DESCRIPTION = ob.ADVANCED_DESCRIPTION;

                                        }
                                        else
                                        {
                                            ob.ADVANCED_DESCRIPTION = " " + Lang.ChangLanguage("PayRoll.PaymentFor", "پرداخت از بابت") + "   " + ob.ADVANCED_DESCRIPTION;
                                        }
                                    }

                                    else
                                    {
                                        ob.ADVANCED_DESCRIPTION = " " + Lang.ChangLanguage("General.Pay", "پرداخت") + "  ";
                                    }
                                }

                                // Payouts raise the balance and receipts lower it; for example, an
                                // opening receipt of 200 gives -200, a 1000 advance gives 800,
                                // then a 300 bill gives 500.
                                TotalRemind = TotalRemind + ob.ADVANCED_AMONT - ob.ADVANCED_RECIVEAMOUNT;
                                ob.Remain = TotalRemind;

                            }
                            else
                            {
                                TotalRemind = TotalRemind + ob.ADVANCED_AMONT - ob.ADVANCED_RECIVEAMOUNT;
                                ob.Remain = TotalRemind;

                            }
                        }
                    }

                    // This total covers all dates, including after EndDate, so it can differ from
                    // the last row's Remain.
                    var RminAdvanced = dbg.PayRollAdvanceds.Where(w => w.PERSONALID == PersonalID).Sum(p => p.ADVANCED_AMONT);
                    var RRecivAdvanced = dbg.PayRollAdvanceds.Where(w => w.PERSONALID == PersonalID).Sum(p => p.ADVANCED_RECIVEAMOUNT);
                    var BillAdvanced = Bill.Sum(p => p.BILL_NPAYMENT.Value);
                    var CycleAdvanced = listClearCycle.Sum(p => p.CLEARCYCLE_ALLAMOUNT.Value);

                    // Uses the same sign as the running balance: a positive result means more was
                    // paid out than came back.
                    var R = (RRecivAdvanced ?? 0) + (double?)BillAdvanced + CycleAdvanced;
                    var remind = (RminAdvanced ?? 0) - R;
                    // Shown with thousands separators and no decimals; the same value is kept in
                    // AllREmind for printing.
                    txtMonde.Text = double.Parse(remind.ToString()).ToString("n0");
                    AllREmind = double.Parse(remind.ToString());
                    // A positive balance gets the General.Bed label, a negative one General.Bes,
                    // and zero shows no label.
                    if (remind > 0)
                        txbState.Text = Lang.ChangLanguage("General.Bed", "بدهکار") + "  ";//بدهکار
                    else if (remind < 0)
                        txbState.Text = Lang.ChangLanguage("General.Bes", "بستانکار") + "  ";//بستانکار
                    else
                        txbState.Text = "";//صفر

                    // The list is bound to the rebuilt Q2 and shows its current contents.
                    lstvPersonpay.ItemsSource = Q2;
                }
            }
            catch (Exception ex)
            {
                // Any failure in the queries or the row building is passed to the shared exception
                // handler, and the list keeps what it showed before.
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 dbg = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {

                    // Must run before searchPersonAdvanced, which reads listClearCycle and Bill
                    // without querying them itself.
                    listClearCycle = dbg.PayRollClearCycles.Where(w => w.PERSONALID == PersonalID).ToList();
                    Bill = dbg.PayRollBills.Where(w => w.PERSONALID == PersonalID).ToList();
                    searchPersonAdvanced();
                    txtFamily.Text = family;
                    txtName.Text = name;
                    txtPersonalCode.Text = npersonal;
                    // The range labels show the Persian calendar dates in year/month/day form.
                    lblfromdate.Content = convertDT.ConvertDateTimeEnglishToPersian(startDate.Date).ToString("yyyy/MM/dd");
                    lbltodate.Content = convertDT.ConvertDateTimeEnglishToPersian(EndDate.Date).ToString("yyyy/MM/dd");
                }



            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Switches the current thread's culture to PersianCulture before the report is
                // built.
                Thread.CurrentThread.CurrentCulture = new PersianCulture();
                Thread.CurrentThread.CurrentUICulture = new PersianCulture();
                PersonProfileClassPrint P = new PersonProfileClassPrint();
                P.PERSONALID = PersonalID;
                P.PersonFamily = family;
                P.PersonName = name;
                P.PrintDate = DateTime.Now;
                P.Todate = EndDate;
                P.FromDate = startDate;
                P.DoubleValu1 = AllREmind;

                Stimulsoft.Report.StiReport SR = new Stimulsoft.Report.StiReport();
                // The report template is loaded from the process's current directory.
                SR.Load(Environment.CurrentDirectory + "\\PayAdvancedPr.mrt");
                // The registered names must match the business objects the template refers to: one
                // header object and the detail rows in Q2.
                SR.RegBusinessObject("PayAdvancedPrintPerson", P);
                SR.RegBusinessObject("PayAdvancedDtPrint", Q2);
                SR.Compile();
                SR.Show();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Closes the window without printing.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
