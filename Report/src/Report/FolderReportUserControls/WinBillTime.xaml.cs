/*
 * Builds, saves, prints and deletes one person's monthly pay slip in a WPF window, for the date
 * range and bill state given to the constructor. In new-bill mode (billState 0), Window_Loaded_1
 * loads the clear-cycle total, the encourage and rebuke entries, the legal insurance settings and
 * the open loans, then GetSumtxt_in_Form turns the text boxes into gross pay, insurance, bracketed
 * tax, deductions, net pay and the advance balance. Button_Click_1 then inserts a PayRollBill and
 * its PayRollPayLoan rows and prints them through printBill. It then posts an accounting document
 * built from matching debtor and creditor rows. In existing-bill mode (billState 1), the same
 * button recycles the bill given by its ID, deletes its loan payments and recycles the linked
 * clear-cycle row and accounting document. Fields loaded during startup are shared with the totals
 * code, and Loaded_flag keeps edit and focus events from recalculating before loading has
 * finished.
 */
using DataBase;
using Report.Class;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL.TranslateLanguage.Classes;
using AccountingDataContext;
using SharedDLL.AsanMessageBox;
using System.IO;
using System.Data.Linq;
using System.Drawing;
using MoreLinq;
namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinBillTime.xaml
    /// </summary>
    public partial class WinBillTime : Window
    {
        System.Globalization.PersianCalendar ptcalander = new System.Globalization.PersianCalendar();
        /// <summary>
        /// Converts EndDate into the Persian date stored as BILL_MONTH, and the current time into
        /// the date string printed on the slip.
        /// </summary>
        Class.ConvertorDateAndTime convertDT = new Report.Class.ConvertorDateAndTime();
        /// <summary>
        /// While false, GetSumtxt_in_Form returns at once, so focus-lost and grid-edit events
        /// raised during construction and loading cannot compute totals from half-filled text
        /// boxes. Only the new-bill path of Window_Loaded_1 sets it, after the loan grid and txtVam
        /// are filled.
        /// </summary>
        bool Loaded_flag = false;
        public List<PersonalTableNew> PersonalTableNewReport = new List<PersonalTableNew>();

        /// <summary>
        /// Copied into PersonalDefinition.stringPerson1 for the printed slip when a bill is saved.
        /// </summary>
        string jobnam = "";
        /// <summary>
        /// Passed to printBill, which writes the mission time into it before registering it with
        /// the report as ClassBillSubRep.
        /// </summary>
        ClassBillSub ClassBillSub = new ClassBillSub();
        /// <summary>
        /// personalID selects every row queried here. billState 0 means a new bill is computed and
        /// saved, and 1 turns the save button into a delete button. monthindex is stored as
        /// BILL_MONTHNUM.
        /// </summary>
        int personalID, billState = 0, monthindex = 0;

        /// <summary>
        /// Balance left after this bill, computed in GetSumtxt_in_Form as advancedSum minus net
        /// pay; a positive value is labelled as owed and a negative one as creditor, both on screen
        /// and on the printed slip.
        /// </summary>
        double advancedSumAfterBill = 0;
        /// <summary>
        /// Balance before this bill; printBill adds the before and after balance lines to the slip
        /// only when this is nonzero.
        /// </summary>
        double advancedSum = 0;

        /// <summary>
        /// Person-specific legal status, the first non-recycled row for this person; when none
        /// exists, the public row in leagalpublic supplies the insurance percentage and the
        /// bro-work insurance amount instead.
        /// </summary>
        PayRollLegalStatusPrivate leagalprivate = new PayRollLegalStatusPrivate();
        PayRollLegalStatusPublic leagalpublic = new PayRollLegalStatusPublic();

        /// <summary>
        /// The month range; every date filter in this window compares against StartDate.Date and
        /// EndDate.Date, both ends inclusive.
        /// </summary>
        DateTime StartDate, EndDate; string Namemonth;

        /// <summary>
        /// Fixed monthly insurance taken from the private legal status when it is positive; any
        /// value above zero replaces the percentage-based insurance in GetSumtxt_in_Form.
        /// </summary>
        double MablaghFixBimeh = 0;
        double OvertimeManal = 0;
        double WorkingTimeInmonth = 0;
        /// <summary>
        /// ID of the bill saved in this window, passed to the report as Bill_Id.
        /// </summary>
        int Bill_IDPr = 0;
        PayRollBill billSadershodeh = new PayRollBill();


        double AllshiftWorkInmonth = 0.0;
        double AllShifthoursinmonth = 0.0;

        List<ClassMIssLeavGheybat> ListLMGN = new List<ClassMIssLeavGheybat>();
        /// <summary>
        /// Loan rows bound to dtgloan and later credited in the accounting document; dtgloanfill
        /// and LoanFill only add to it and never clear it, so each call appends to what is already
        /// there.
        /// </summary>
        List<ClassLoan> dtgsource = new List<ClassLoan>();

        /// <summary>
        /// Passed to printBill by the print button; the save path builds and prints its own local
        /// PersonalDefinition of the same name instead.
        /// </summary>
        PersonalDefinition pdper = new PersonalDefinition();
        /// <summary>
        /// Loaded in the constructor; its Customer_ID selects the customer whose coding receives
        /// the net-pay credit when a bill is saved.
        /// </summary>
        PayRollPersonal person = new PayRollPersonal();

        /// <summary>
        /// Looks up translated text by key, with the Persian text given as the second argument used
        /// for that key.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// ID of the existing bill that the delete branch of Button_Click_1 recycles; set only when
        /// the window opens with billState 1.
        /// </summary>
        int billIdDel = 0;

        /// <summary>
        /// Total of CLEARCYCLE_ALLAMOUNT over every clear-cycle row of the person, recomputed on
        /// each load.
        /// </summary>
        double SumCycleClear = 0.0;

        /// <summary>
        /// Printable copy of this month's encourage and rebuke entries, registered with the report
        /// as ClassBillpersuade.
        /// </summary>
        List<Class.ClassRebukPersuadePrintcs> listrebukApersuadPrint = new List<Report.Class.ClassRebukPersuadePrintcs>();
	  
       /// <summary>
       /// Worked time for the month: TotalHours multiplies the hourly base payment both in the
       /// gross total and in the accounting row, and rounded TotalMinutes is saved as
       /// BILL_NUMBERDAYWORK.
       /// </summary>
       TimeSpan wotrking = new TimeSpan(0, 0, 0);

        List<ClassConflictList> conflictlist = new List<Report.Class.ClassConflictList>();

        /// <summary>
        /// Total mission time, added to by calcMission and saved as hours; for example 90 minutes
        /// gives BILL_MISSIONHOURS 1.5.
        /// </summary>
        TimeSpan tspMissionSum = new TimeSpan(0, 0, 0);
        /// <summary>
        /// When true, GetSumtxt_in_Form shows zero advances and resets both advance fields to 0
        /// instead of computing the balance.
        /// </summary>
        bool flagisExeptDateBill = false;
        /// <summary>
        /// Flags choosing which earnings enter the insurance base in GetSumtxt_in_Form; it starts
        /// as a new object, so the flag checks run on whatever values that object holds.
        /// </summary>
        PayRollBIMEHPRIVATE qbimehPrivate = new PayRollBIMEHPRIVATE();
        PayRollBIMEHPUBLIC qbimehPublic = new PayRollBIMEHPUBLIC();

        /// <summary>
        /// Opens a data context only to load the PayRollPersonal row and stores the range and mode.
        /// In delete mode the save button is relabelled and the bill ID kept; otherwise printing
        /// stays disabled until a bill has been saved.
        /// </summary>
        public WinBillTime(int _PERSONALID,
            DateTime _firstDateOfmonth,
            DateTime _LastDateOfmonth,string _namemonth,int _billState,int _monthindex,int _billIddel)
        {
            using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                Loaded_flag = false;
                InitializeComponent();

                personalID = _PERSONALID;

                StartDate = _firstDateOfmonth;
                EndDate = _LastDateOfmonth;
                Namemonth = _namemonth;

                billState = _billState;
                monthindex = _monthindex;
                // FirstOrDefault yields null when the person has no row, and the save path reads
                // person.Customer_ID without a check.
                person = db.PayRollPersonals.Where(w => w.PERSONALID == personalID).FirstOrDefault();
                if (_billState == 1)
                {
                    btnSavePrint.Content = Lang.ChangLanguage("PayRoll.RemoveTheJack", "حذف فیش") + " ";
                    billIdDel = _billIddel;
                }
                else
                {
                    btnprint.IsEnabled = false;
                }
            }
        }
        /// <summary>
        /// Loads everything the slip needs for the person, then branches on billState. Any
        /// exception here is passed to ClassExceptions.exeption and the window stays open in
        /// whatever state the loading reached.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // Clear-cycle rows are not filtered by recycle flag or date, so every row of
                    // the person counts toward SumCycleClear.
                    List<PayRollClearCycle> clearcycle = db.PayRollClearCycles.Where(w => w.PERSONALID == personalID).ToList();

                    if (clearcycle.Count > 0)
                    {
                        SumCycleClear = (from l in clearcycle
                                         select l.CLEARCYCLE_ALLAMOUNT.Value).Sum();
                    }
                    else
                    {
                        SumCycleClear = 0;
                    }

                    dtgRebukpersuadefill();

                    // A null recycle flag counts as not recycled, the same convention used for the
                    // setting, mission and bill lookups in this window.
                    leagalprivate = db.PayRollLegalStatusPrivates.Where(w=>w.PERSONALID==personalID && (w.LEGALSTATUSPRIVATE_Recycle == false || w.LEGALSTATUSPRIVATE_Recycle == null)).FirstOrDefault();

                    if (leagalprivate != null)
                    {
                        // Only a positive fixed amount is taken; null or zero leaves
                        // MablaghFixBimeh at 0, so GetSumtxt_in_Form falls back to the percentage
                        // of the insurance base.
                        if (leagalprivate.LEGALSTATUSPRIVATE_BimehFixMonthlyAmount.HasValue)
                        {
                            if(leagalprivate.LEGALSTATUSPRIVATE_BimehFixMonthlyAmount.Value>0)
                            MablaghFixBimeh = leagalprivate.LEGALSTATUSPRIVATE_BimehFixMonthlyAmount.Value;
                        }
                    }

                    // Takes the first public legal-status row without any filter;
                    // GetSumtxt_in_Form reads it only when no private row was found.
                    leagalpublic = db.PayRollLegalStatusPublics.FirstOrDefault();

                    // The order matters in the new-bill path. dtgloanfill must fill txtVam before
                    // Loaded_flag lets GetSumtxt_in_Form run, and Calcworking runs before the
                    // final GetSumtxt_in_Form call. Any other state loads the previously issued
                    // bill through LoadBollSadershode instead.
                    if (billState == 0)
                    {
                        //فیش حقوق ماهه الان لود میشه

                        dtgloanfill();
                        Loaded_flag = true;

                        Calcworking();
                        GetSumtxt_in_Form();
                    }
                    else
                    {
                        //فیش حقوق قبلی حقوق ماه شخص لود میشه

                        LoadBollSadershode();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void setLeagal()
        {
            try
            {
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Fills both the on-screen grid and the print list from this month's encourage and rebuke
        /// records. The grid is hidden when there are no records, or when the
        /// RebukAndPersuadeDetailInbill setting is missing or has its flag set to false. The print
        /// list is built whatever that setting says.
        /// </summary>
        private void dtgRebukpersuadefill()
	    {
            try
	        {
                using (Asan_dbAsan7 dbrp = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    PayRollSettingSystem statusPrint = dbrp.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "RebukAndPersuadeDetailInbill" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                    // Comparing .Date on both sides makes the range inclusive by calendar day; a
                    // record at any time on EndDate's day is included.
                    List<PayRollEncourageAndRebuke> dtgrp = dbrp.PayRollEncourageAndRebukes.Where(w => w.PERSONALID == personalID && w.ENCOURAGEANDREBUKE_DATE.Value.Date >= StartDate.Date && w.ENCOURAGEANDREBUKE_DATE.Value.Date <= EndDate.Date).ToList();

                    if (dtgrp.Count > 0)
                    {
                        // A new list is created only when records exist; with none, the print list
                        // keeps its previous contents.
                        listrebukApersuadPrint = new List<ClassRebukPersuadePrintcs>();

                        foreach (PayRollEncourageAndRebuke item in dtgrp)
                        {
                            ClassRebukPersuadePrintcs c = new ClassRebukPersuadePrintcs();
                            c.PERSONALID = item.PERSONALID.Value;
                            c.IDRebAndPers =item.ID;
                            c.Sharh = item.ENCOURAGEANDREBUKE_DESCRIPTION;
                            c.Datetrandp = item.ENCOURAGEANDREBUKE_DATE.Value.Date;
                            // A true type is labelled as encouragement and false as reprimand,
                            // using the translated text of each key.
                            if (item.ENCOURAGEANDREBUKE_TYPE.Value == true)
                            {
                                c.TypeR = Lang.ChangLanguage("General.Encouragement", "تشویق");
                            }
                            else
                            {
                                c.TypeR = Lang.ChangLanguage("General.Reprimand", "توبیخ");
                            }
                            c.Amount = item.ENCOURAGEANDREBUKE_AMOUNT.Value;
                            listrebukApersuadPrint.Add(c);
                        }

                        // The grid is bound to the entity rows themselves, while the report
                        // receives the ClassRebukPersuadePrintcs copies built above.
                        dtgRebukAndPersuade.ItemsSource = dtgrp;
                    }
                    else
                    {
                        dtgRebukAndPersuade.Visibility=Visibility.Collapsed;
                    }

                    // The setting can only hide the grid, never show it, so an empty month stays
                    // hidden even when the flag is on.
                    if (statusPrint != null)
                    {
                       
                        if (statusPrint.SETTINGSYSTEM_FLAG == false)
                        {
                            dtgRebukAndPersuade.Visibility = Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        dtgRebukAndPersuade.Visibility = Visibility.Collapsed;
                    }
                }


    }
            catch (Exception ex)
	        {
                SharedDLL.ClassExceptions.exeption(ex, "");
	        }
        }
        /// <summary>
        /// Rebuilds the loan rows of an already issued bill. Only loans that have a PayRollPayLoan
        /// row in that bill are kept, each showing the amount paid in that bill. The remainder
        /// counts payments dated before StartDate together with this bill's payment.
        /// </summary>
        private void LoanFill(int _billId)
        {
            try
            {
                using (Asan_dbAsan7 dbpb = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // Loans whose first installment date falls on or before the last day of the
                    // month, whatever their state.
                    List<PayRollLoan> loan = dbpb.PayRollLoans.Where(w => w.PERSONALID == personalID && w.LOAN_INSBDATE.Value.Date <= EndDate.Date).ToList();
                    List<PayRollLoanName> loanname = dbpb.PayRollLoanNames.ToList();


                    // The join runs in memory over the loaded loan list, pairing each loan with
                    // its name through LOAN_NAMEID; a loan whose name row is missing drops out.
                    IEnumerable<ClassLoan> join2 = from one in loan
                                                   join n in dbpb.PayRollLoanNames on one.LOAN_NAMEID equals n.LOAN_NAME_ID
                                                   select new ClassLoan(
                                                      one.PERSONALID.Value,
                                                       (double)one.LOAN_INSAMOUNT.Value,
                                                       one.LOAN_INSANUMBER.Value,
                                                       one.LOAN_INSBDATE.Value,
                                                       (double)one.LOAN_LAMOUNT.Value,
                                                       one.LOAN_LRDATE.Value,
                                                       one.LOAN_NAMEID.Value,
                                                       one.ID,
                                                       n.LOAN_NAME,
                                                       one.LOAN_CodingID==null?(long?)null:(long)one.LOAN_CodingID.Value
                                                       );


                    // Payments recorded against the bill being shown; a loan appears in the grid
                    // only if one of these matches its ID.
                    List<PayRollPayLoan> PayLoan = dbpb.PayRollPayLoans.Where(w => w.PAYLOAN_BILL_ID == _billId).ToList();

                    foreach (ClassLoan item in join2)
                    {
                        PayRollPayLoan paid = PayLoan.Where(w => w.PAYLOAN_LOAN_ID == item.ID).FirstOrDefault();
                        if (paid != null)
                        {
                            dtgsource.Add(new ClassLoan()
                            {
                                PERSONALID = item.PERSONALID,
                                LOAN_INSAMOUNT = item.LOAN_INSAMOUNT,
                                LOAN_INSANUMBER = item.LOAN_INSANUMBER,
                                LOAN_INSBDATE = item.LOAN_INSBDATE,
                                LOAN_LAMOUNT = item.LOAN_LAMOUNT,
                                LOAN_LRDATE = item.LOAN_LRDATE,
                                LOAN_NAMEID = item.LOAN_NAMEID,
                                ID = item.ID,
                                LOAN_NAME = item.LOAN_NAME,
                                LOAN_Remind = item.LOAN_Remind
                            });
                        }
                    }
                    double sum = 0.0;
                    int counter = 0;
                    List<PayRollPayLoan> Loaninmonth = new List<PayRollPayLoan>();

                    foreach (ClassLoan item in dtgsource)
                    {
                        // Payments made before this month give sumyear. For example, a 10,000,000
                        // loan with 7,000,000 paid earlier and 1,000,000 in this bill shows an
                        // installment of 1,000,000 and a remainder of 2,000,000.
                        List<PayRollPayLoan> year = dbpb.PayRollPayLoans.Where(w => w.PERSONALID == personalID && w.PAYLOAN_LOAN_ID == item.ID && w.PAYLOAN_DATEMONTH.Value.Date < StartDate.Date).ToList();
                        double sumyear = 0.0;
                        if (year.Count > 0)
                        {
                            sumyear = year.Sum(p => p.PAYLOAN_AMOUNT.Value);
                        }
                        counter = 0;
                        sum = 0;

                        // The installment shown is replaced by the amount actually recorded for
                        // this loan in the bill, not the loan's planned installment.
                        item.LOAN_INSAMOUNT= PayLoan.Where(w => w.PAYLOAN_LOAN_ID == item.ID).FirstOrDefault().PAYLOAN_AMOUNT.Value;

                        // sum is 0 at this point, so the test compares the whole loan amount with
                        // the installment. With a 10,000,000 loan, a 12,000,000 installment and
                        // 9,000,000 paid earlier, the installment becomes 1,000,000 and the
                        // remainder 0.
                        if (item.LOAN_LAMOUNT - sum < item.LOAN_INSAMOUNT )
                        {
                            item.LOAN_INSAMOUNT = item.LOAN_LAMOUNT - sumyear;
                            item.LOAN_Remind = (item.LOAN_LAMOUNT - sumyear) - item.LOAN_INSAMOUNT;
                        }
                        else
                        {
                            item.LOAN_Remind = (item.LOAN_LAMOUNT - sumyear) - item.LOAN_INSAMOUNT;
                        }
                    }

                    double sumAllLoan = 0.0;
                    foreach (ClassLoan ita in dtgsource)
                    {
                        sumAllLoan += ita.LOAN_INSAMOUNT;
                    }

                    // The grid shows the whole list, including any rows added by earlier calls.
                    dtgloan.ItemsSource = dtgsource;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a plain message box rather than passed to ClassExceptions.
                MessageBox.Show(ex.Message ?? "");
            }
        }
        /// <summary>
        /// Adds OUT minus IN for each non-recycled mission whose start date falls in the month. The
        /// total is added onto tspMissionSum, which this method does not reset.
        /// </summary>
        private void calcMission()
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    List<PayRollMission> missions = db.PayRollMissions.Where(w => (w.MISSION_Recycle == false || w.MISSION_Recycle == null) && w.PERSONALID == personalID && w.MISSION_INDATETIME.Value.Date <= EndDate.Date && w.MISSION_INDATETIME.Value.Date >= StartDate.Date).ToList();

                    foreach (PayRollMission item in missions)
                    {
                        // Reading .Value on both times means a mission without an end time throws,
                        // and the catch below reports it.
                        tspMissionSum += item.MISSION_OUTDATETIME.Value - item.MISSION_INDATETIME.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Regroups the typed number by thousands in the fa-IR format and moves the caret to the
        /// end. The parse allows only digits and group separators, so a sign or decimal point
        /// throws and shows the message box.
        /// </summary>
        private void txtDouble_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if ((sender as System.Windows.Controls.TextBox).Text != "")
                {
                    System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("fa-IR");

                    // Parsing and formatting both use fa-IR, so the separator written by the
                    // previous keystroke is accepted on the next one.
                    double thisNumber = double.Parse((sender as System.Windows.Controls.TextBox).Text, System.Globalization.NumberStyles.AllowThousands, ci);
                    (sender as System.Windows.Controls.TextBox).Text = string.Format(ci, "{0:N0}", thisNumber);

                    (sender as System.Windows.Controls.TextBox).Select((sender as System.Windows.Controls.TextBox).Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message + "string Format مشکل در ");
            }
        }
        /// <summary>
        /// Any text box losing focus recomputes all totals; this does nothing until Loaded_flag is
        /// set.
        /// </summary>
        private void AllTextFocusLost(object sender, RoutedEventArgs e)
        {


            GetSumtxt_in_Form();
            
        }
        /// <summary>
        /// Recomputes the whole slip from the text boxes: gross pay, insurance, bracketed tax,
        /// total deductions, net pay and the advance balance. It writes its results back into text
        /// boxes, which Button_Click_1 later parses to save the bill.
        /// </summary>
        private void GetSumtxt_in_Form()
        {
            if (!Loaded_flag)
                return;

            // Gross pay. The base payment is an hourly rate multiplied by worked hours, and every
            // other field is a flat amount; for example a rate of 100,000 over 176 hours adds
            // 17,600,000.
            double txtSUMmaza = Valu_e(txtEIDI.Text)
                     + Valu_e(txtReward.Text)
                      + Valu_e(txtMissionPrice.Text)
                  + Valu_e(txtSanavat.Text)
                 + Valu_e(txtJazb.Text)
                 + Valu_e(txtMaskan.Text)
                 + Valu_e(txtKharbar.Text)
                 + Valu_e(txtBon.Text)
                 + Valu_e(txtAyabZahab.Text)
                 + Valu_e(txtNahar.Text)
                 + Valu_e(txtChildrenRight.Text)
                  + Valu_e(txtBasepayment.Text)  * wotrking.TotalHours
                 + Valu_e(txtFamilyFavorites.Text)
                 + Valu_e(txtPersuetive1.Text)
                 + Valu_e(txtSayer.Text)
                 + Valu_e(txtDorKari.Text) ;

          

            double adrinsuarenc = 0;
            double BrowkingInsurance = 0;
            string desctax = "";
            double MabtopBimeWithoutcalc = 0;

            // The insurance percentage and the bro-work insurance amount come from the private
            // status when one exists, and from the public row otherwise.
            if (leagalprivate != null)
            {
                double cal = !leagalprivate.LEGALSTATUSPRIVATE_ADRINSURANCE.HasValue ? 0.0 : leagalprivate.LEGALSTATUSPRIVATE_ADRINSURANCE.Value;
                adrinsuarenc = cal;

                // برای تامین اجتماعی
                BrowkingInsurance = leagalprivate.LEGALSTATUSPRIVATE_BimehBroWork.HasValue ? leagalprivate.LEGALSTATUSPRIVATE_BimehBroWork.GetValueOrDefault() : 0.0;
            }
            else
            {
                double day = !leagalpublic.LEGALSTATUSPUBLIC_ADRINSURANCE.HasValue ? 0.0 : leagalpublic.LEGALSTATUSPUBLIC_ADRINSURANCE.Value;
                adrinsuarenc = day;

                //برای تامین اجتماعی
                BrowkingInsurance = leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork.HasValue ? leagalpublic.LEGALSTATUSPUBLIC_BimehBroWork.GetValueOrDefault() : 0.0;
            }


            // The insurance base adds only the fields whose flag is true; a false or null flag
            // leaves that field out. The base payment has no flag here. Unlike Valu_e, these
            // parses throw on an empty box, and the exception leaves the method before any totals
            // are written.
            if (qbimehPrivate != null)
            {
                //برای تامین اجتماعی
                if (qbimehPrivate.BIMEHPRIVATE_BRWORKRS == true)
                {
                    // This term is the amount held in the legal status, not a text box value.
                    MabtopBimeWithoutcalc += BrowkingInsurance;
                }

                if (qbimehPrivate.BIMEHPRIVATE_MREWARD == true)
                {
                    MabtopBimeWithoutcalc += double.Parse(txtReward.Text);
                }
                if (qbimehPrivate.BIMEHPRIVATE_AHOUSING == true)
                {
                    MabtopBimeWithoutcalc += double.Parse(txtMaskan.Text);
                }
                if (qbimehPrivate.BIMEHPRIVATE_AFOOD == true)
                {
                    MabtopBimeWithoutcalc += double.Parse(txtKharbar.Text);
                }
                if (qbimehPrivate.BIMEHPRIVATE_ALUNCH == true)
                {
                    MabtopBimeWithoutcalc += double.Parse(txtNahar.Text);
                }
                if (qbimehPrivate.BIMEHPRIVATE_PERSUASIVE == true)
                {
                    MabtopBimeWithoutcalc += double.Parse(txtPersuetive1.Text);
                }
                if (qbimehPrivate.BIMEHPRIVATE_BON == true)
                {
                    MabtopBimeWithoutcalc += double.Parse(txtBon.Text);
                }
                if (qbimehPrivate.BIMEHPRIVATE_TRANSPORTATION == true)
                {
                    MabtopBimeWithoutcalc += double.Parse(txtAyabZahab.Text);
                }

                if (qbimehPrivate.BIMEHPRIVATE_FAMILYFAVORATES == true)
                {
                    MabtopBimeWithoutcalc += double.Parse(txtFamilyFavorites.Text);
                }
                if (qbimehPrivate.BIMEHPRIVATE_OTHERS == true)
                {
                    MabtopBimeWithoutcalc += double.Parse(txtSayer.Text);
                }
                if (qbimehPrivate.BIMEHPRIVATE_EFFICIENCY == true)
                {
                    MabtopBimeWithoutcalc += double.Parse(txtJazb.Text);
                }
                if (qbimehPrivate.BIMEHPRIVATE_AAD == true)
                {
                    MabtopBimeWithoutcalc += double.Parse(txtDorKari.Text);
                }
            }
            else
            {
            }

            // A positive fixed amount wins over the percentage. Otherwise, for example, a base of
            // 20,000,000 at 7 percent gives 1,400,000.
            if (MablaghFixBimeh > 0)
            {
                txtBime.Text = MablaghFixBimeh.ToString("n0");
            }
            else
            {
                txtBime.Text = ((MabtopBimeWithoutcalc) * adrinsuarenc / 100).ToString("n0");
            }

            // Mabtop starts as gross pay and is reduced by the width of each bracket that is fully
            // passed; Taxwork collects the tax.
            double Mabtop = 0.0;
            double Taxwork = 0;

            string stringDes = "";

            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    Mabtop = txtSUMmaza;
                    // Person-specific brackets replace the general table whenever the person has
                    // at least one; the brackets are applied in the order the query returns them,
                    // as no ordering is requested.
                    List<PayRollTax> GetTax = db.PayRollTaxes.ToList();
                    List<PayRollTaxPrivate> PriTax = db.PayRollTaxPrivates.Where(w => w.PERSONALID == personalID).ToList();
                    // Ceiling of the last bracket that was fully passed, so each bracket's width
                    // is its own ceiling minus this value.
                    double prevCeiling = 0;


                    if (PriTax.Count != 0)
                    {

                        foreach (PayRollTaxPrivate item in PriTax)
                        {
                            if (item.TAXPRIVATE_TOAMOUNT != null)
                            {
                                // A bracket with a ceiling that the total earnings exceed is taxed
                                // on its width above the previous ceiling, and that width is then
                                // subtracted from the remaining amount. Otherwise, or when there is
                                // no ceiling, the remaining amount is taxed at the bracket's
                                // percentage and no later bracket applies. For
                                // example, earnings of 10,000,000 with a first bracket of
                                // 4,000,000 at 0% and a second with no ceiling at 10% give 0 +
                                // 600,000.
                                if (txtSUMmaza > item.TAXPRIVATE_TOAMOUNT)
                                {
                                    Mabtop = Mabtop - (item.TAXPRIVATE_TOAMOUNT.Value - prevCeiling);
                                    Taxwork += ((item.TAXPRIVATE_TOAMOUNT.Value - prevCeiling) / 100) * item.TAXPRIVATE_PERSENT.Value;

                                    desctax += stringDes + "  " + Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") + "   " + ((item.TAXPRIVATE_TOAMOUNT.Value - prevCeiling) / 100) * item.TAXPRIVATE_PERSENT.Value + " \n";
                                    prevCeiling = item.TAXPRIVATE_TOAMOUNT.Value;
                                }
                                else
                                {
                                    Taxwork += (Mabtop / 100) * item.TAXPRIVATE_PERSENT.Value;

                                    desctax += stringDes + "  " + Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") + "   " + (Mabtop / 100) * item.TAXPRIVATE_PERSENT.Value + " \n";
                                    break;
                                }
                            }
                            else
                            {
                                // A bracket without a ceiling taxes the remaining amount without
                                // leaving the loop, so any rows after it also tax that same
                                // remainder.
                                Taxwork += (Mabtop / 100) * item.TAXPRIVATE_PERSENT.Value;

                                desctax +=  stringDes+ "  " + Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") + "   " + (Mabtop / 100) * item.TAXPRIVATE_PERSENT.Value + " \n";
                            }
                        }
                    }
                    else
                    {
                        // The same bracket walk over the general tax table, used only when the
                        // person has no private brackets.
                        foreach (PayRollTax item in GetTax)
                        {
                            if (item.TAX_TOAMOUNT != null)
                            {
                                if (txtSUMmaza > item.TAX_TOAMOUNT)
                                {
                                    Mabtop = Mabtop - (item.TAX_TOAMOUNT.Value - prevCeiling);
                                    Taxwork += ((item.TAX_TOAMOUNT.Value - prevCeiling) / 100) * item.TAX_PERCENT.Value;

                                    desctax +=  stringDes+ "  " + Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") + "   " + ((item.TAX_TOAMOUNT.Value - prevCeiling) / 100) * item.TAX_PERCENT.Value + " \n";
                                    prevCeiling = item.TAX_TOAMOUNT.Value;
                                }
                                else
                                {
                                    Taxwork += (Mabtop / 100) * item.TAX_PERCENT.Value;

                                    desctax += stringDes + "  " + Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") + "   " + (Mabtop / 100) * item.TAX_PERCENT.Value + " \n";
                                    break;
                                }
                            }
                            else
                            {
                                Taxwork += (Mabtop / 100) * item.TAX_PERCENT.Value;

                                desctax +=  stringDes+ "  " + Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") + "   " + (Mabtop / 100) * item.TAX_PERCENT.Value + " \n";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure here leaves Taxwork at whatever it reached, and the code below still
                // displays it and continues.
                System.Windows.MessageBox.Show(ex.Message ?? "");
            }


            // Tax is shown rounded with grouping; the deduction total below reads it back through
            // Valu_e, so the rounded figure is what gets deducted.
            txtTAX.Text = Taxwork.ToString("n0");
            txtTAX.ToolTip = desctax;


            // Deductions are loan installments, reprimand, tax, insurance and supplementary
            // insurance, each read through Valu_e so an empty box counts as zero.
            double tat=Valu_e(txtVam.Text)
                                       + Valu_e(txtReperimand.Text)
                                       + Valu_e(txtTAX.Text)
                                       +Valu_e(txtBime.Text)+Valu_e(txtBimeTakmili.Text);
            tbKosorat.Text = tat.ToString("N0");
            tbEzafat.Text = txtSUMmaza.ToString("N0");
            // Net pay is gross minus deductions; Button_Click_1 later saves these three labels as
            // BILL_NOMOUNTH, BILL_DEDUCTIONS and BILL_NPAYMENT.
            tbNetPayment.Text = (txtSUMmaza - tat).ToString("N0");

            if (!flagisExeptDateBill)
            {
                txtMosaedeh.Text = advancedSum.ToString("n0");

                // With an advance balance of 5,000,000 and net pay of 3,000,000, this gives
                // -(3,000,000 - 5,000,000) = 2,000,000, which is labelled as owed.
                advancedSumAfterBill = -((txtSUMmaza - tat) - advancedSum);

                txtMosaedehrem.Text = advancedSumAfterBill.ToString("n0");

                if (advancedSumAfterBill > 0)
                {
                    txbMobdeallAfter.Text = "  " + Lang.ChangLanguage("Fixed.IsOwed", "بدهکار می باشد") + " ";
                }
                else if (advancedSumAfterBill < 0)
                {
                    txbMobdeallAfter.Text = "  " + Lang.ChangLanguage("Fixed.CreditorIs", "بستانکار می باشد") + " ";
                }
                else
                {
                    txbMobdeallAfter.Text = "";
                }


                // The label before the bill follows the sign of advancedSum in the same way:
                // positive is owed, negative is creditor and zero shows nothing.
                if (advancedSum > 0)
                {
                    txbMandehBefore.Text = "  " + Lang.ChangLanguage("Fixed.IsOwed", "بدهکار می باشد") + " ";
                }
                else if (advancedSum < 0)
                {
                    txbMandehBefore.Text = "  " + Lang.ChangLanguage("Fixed.CreditorIs", "بستانکار می باشد") + " ";
                }
                else
                {
                    txbMandehBefore.Text = "";
                }
            }
            else
            {
                txtMosaedeh.Text = "0";
                txtMosaedehrem.Text = "0";

                advancedSumAfterBill = 0;
                advancedSum = 0;
            }
        }
        /// <summary>
        /// Converts text with the current culture through NumericConverter.ConvertBack; a null
        /// result gives 0, and any other result is unboxed as a double.
        /// </summary>
        private double Valu_e(string text)
        {
            SmarterDB.CodeProject.DataEntry.NumericConverter nc = new SmarterDB.CodeProject.DataEntry.NumericConverter();
            object result = nc.ConvertBack(text, typeof(double), null, System.Globalization.CultureInfo.CurrentCulture);
            return result == null ? 0.0 : (double)result;

        }
        /// <summary>
        /// Builds the loan rows for a new bill from every loan started by EndDate. Loans whose
        /// payments add up exactly to the loan amount are removed, and each other loan's
        /// installment is capped at its unpaid balance. Finally it binds the grid and writes the
        /// installment total to txtVam.
        /// </summary>
        public void dtgloanfill()
        {
            try
            {
                using (Asan_dbAsan7 dbpb = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    List<PayRollLoan> loan = dbpb.PayRollLoans.Where(w => w.PERSONALID == personalID && w.LOAN_INSBDATE.Value.Date <= EndDate.Date).ToList();

                    List<PayRollPersonal> personalstate = dbpb.PayRollPersonals.Where(w => w.PERSONALID == personalID && w.PERSONAL_STATE == false).ToList();

                    List<PayRollLoanName> loanname = dbpb.PayRollLoanNames.ToList();
                    IEnumerable<ClassLoan> join2 = from one in loan
                                                   join n in dbpb.PayRollLoanNames on one.LOAN_NAMEID equals n.LOAN_NAME_ID
                                                   select new ClassLoan(
                                                      one.PERSONALID.Value,
                                                       (double)one.LOAN_INSAMOUNT.Value,
                                                       one.LOAN_INSANUMBER.Value,
                                                       one.LOAN_INSBDATE.Value,
                                                       (double)one.LOAN_LAMOUNT.Value,
                                                       one.LOAN_LRDATE.Value,
                                                       one.LOAN_NAMEID.Value,
                                                       one.ID,
                                                       n.LOAN_NAME,
                                                       one.LOAN_CodingID==null?(long?)null:(long)one.LOAN_CodingID.Value
                                                       );

                    foreach (ClassLoan item in join2)
                    {
                        dtgsource.Add(new ClassLoan()
                        {
                            PERSONALID = item.PERSONALID,
                            LOAN_INSAMOUNT = item.LOAN_INSAMOUNT,
                            LOAN_INSANUMBER = item.LOAN_INSANUMBER,
                            LOAN_INSBDATE = item.LOAN_INSBDATE,
                            LOAN_LAMOUNT = item.LOAN_LAMOUNT,
                            LOAN_LRDATE = item.LOAN_LRDATE,
                            LOAN_NAMEID = item.LOAN_NAMEID,
                            ID = item.ID,
                            LOAN_NAME = item.LOAN_NAME,
                            LOAN_Remind = item.LOAN_Remind
                        });
                    }
                    double sum = 0.0;
                    int counter = 0;
                    List<PayRollPayLoan> Loaninmonth = new List<PayRollPayLoan>();

                    // Every payment of the person, of any date and any bill, counts toward the
                    // amount already paid on a loan.
                    Loaninmonth = dbpb.PayRollPayLoans.Where(w => w.PERSONALID == personalID).ToList();
                    List<ClassLoan> dellinst = new List<ClassLoan>();
                    foreach (ClassLoan item in dtgsource)
                    {
                        List<PayRollPayLoan> year = Loaninmonth.Where(w => w.PAYLOAN_LOAN_ID == item.ID).ToList();
                        double sumyear = 0.0;

                        if (year.Count > 0)
                        {
                            sumyear = year.Sum(p => p.PAYLOAN_AMOUNT).Value;
                            // Only an exact match with the loan amount marks a loan as settled and
                            // removes it from the grid.
                            if (sumyear == item.LOAN_LAMOUNT)
                            {
                                dellinst.Add(item);
                            }
                            else
                            {
                                counter = 0;
                                sum = 0;
                                foreach (PayRollPayLoan itemPayLaon in Loaninmonth)
                                {
                                    if (item.ID == itemPayLaon.PAYLOAN_LOAN_ID)
                                    {
                                        sum += itemPayLaon.PAYLOAN_AMOUNT.Value;
                                        counter++;
                                    }
                                }

                                // If the balance is smaller than the installment, the installment
                                // is cut to the balance and nothing remains: a 10,000,000 loan
                                // with 9,500,000 paid and 1,000,000 due gets 500,000. With
                                // 3,000,000 paid instead, the remainder is 6,000,000.
                                if (item.LOAN_LAMOUNT - sum < item.LOAN_INSAMOUNT)
                                {
                                    item.LOAN_INSAMOUNT = item.LOAN_LAMOUNT - sum;
                                    item.LOAN_Remind = (item.LOAN_LAMOUNT - sum) - item.LOAN_INSAMOUNT;
                                }
                                else
                                {
                                    item.LOAN_Remind = (item.LOAN_LAMOUNT - sum) - item.LOAN_INSAMOUNT;
                                }
                            }
                        }
                        else
                        {
                            // A loan with no payments yet takes the same path with sum 0, so its
                            // remainder is the loan amount minus one installment.
                            counter = 0;
                            sum = 0;
                            foreach (PayRollPayLoan itemPayLaon in Loaninmonth)
                            {
                                if (item.ID == itemPayLaon.PAYLOAN_LOAN_ID)
                                {
                                    sum += itemPayLaon.PAYLOAN_AMOUNT.Value;
                                    counter++;
                                }
                            }

                            if (item.LOAN_LAMOUNT-sum < item.LOAN_INSAMOUNT)
                            {
                                item.LOAN_INSAMOUNT = item.LOAN_LAMOUNT - sum;
                                item.LOAN_Remind = (item.LOAN_LAMOUNT - sum) - item.LOAN_INSAMOUNT;
                            }
                            else
                            {
                                item.LOAN_Remind = (item.LOAN_LAMOUNT - sum) - item.LOAN_INSAMOUNT;
                            }
                        }
                    }
                    // Settled loans are removed after the loop, because removing from a List<T>
                    // while a foreach is enumerating it throws.
                    foreach (ClassLoan item in dellinst)
                    {
                        dtgsource.Remove(item);
                    }
                    double sumAllLoan = 0.0;
                    foreach (ClassLoan item in dtgsource)
                    {
                        sumAllLoan += item.LOAN_INSAMOUNT;
                    }

                    dtgloan.ItemsSource = dtgsource;

                    // Written without grouping; Valu_e and double.Parse both read it back in
                    // GetSumtxt_in_Form and the save path.
                    txtVam.Text = sumAllLoan.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message ?? "");
            }
        }
        /// <summary>
        /// Installment of the row as it was when editing began, set in dtgloan_BeginningEdit; the
        /// edit handler uses the difference from it to adjust the remainder.
        /// </summary>
        double dtgloanInsAmont = 0;
        /// <summary>
        /// Acts only on a committed edit in the column whose header equals the translated
        /// InstalmentAmount text. The remainder moves opposite to the change: with an old
        /// installment of 1,000,000, a new one of 1,500,000 and 4,000,000 remaining, the remainder
        /// becomes 3,500,000. Then txtVam and all totals are recomputed.
        /// </summary>
        private void dtgloan_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                if (e.EditAction == DataGridEditAction.Commit && e.Column.Header.ToString() == Lang.ChangLanguage("General.InstalmentAmount", "مبلغ قسط"))
                {
                    double summableg = 0.0;
                    // The edited row is matched back into dtgsource by loan ID.
                    ClassLoan row = dtgsource.Where(w => w.ID == (e.Row.Item as ClassLoan).ID).FirstOrDefault();
                    row.LOAN_INSAMOUNT = Valu_e((e.EditingElement as TextBox).Text);
                    row.LOAN_Remind = row.LOAN_Remind- (row.LOAN_INSAMOUNT- dtgloanInsAmont);

                    for (int j = 0; j < dtgloan.Items.Count; j++)
                    {
                        summableg += ((ClassLoan)(dtgloan.Items[j])).LOAN_INSAMOUNT;
                    }

                    txtVam.Text = summableg.ToString();
                }
                

                GetSumtxt_in_Form();

                // Rebinding is queued at Background priority because WPF does not allow refreshing
                // the item collection while the grid's edit transaction is still open.
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() =>
                {
                    dtgloan.ItemsSource = null;

                    dtgloan.ItemsSource = dtgsource;
                }));
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void dtgloan_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // Uses the grid's selected item, which is the row being edited when editing starts
            // from a selected cell.
            dtgloanInsAmont = (dtgloan.SelectedItem as ClassLoan).LOAN_INSAMOUNT;
        }
        private void txtrozkarkard_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void txtrozkarkard_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Prints with the fields, so it shows the bill saved in this window and the field pdper,
        /// not the local one built during save.
        /// </summary>
        private void btnprint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                printBill(ClassBillSub, dtgsource, pdper,billsave);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Saved as BILL_HOURLYPRICE.
        /// </summary>
        double HourlyPrice = 0;
        PayRollBill billsave = new PayRollBill();
        /// <summary>
        /// With billState 0 it saves a new bill, its loan payments and an accounting document, then
        /// prints. With any other state it asks for confirmation and recycles the bill given by
        /// billIdDel. Any exception goes to ClassExceptions; changes already submitted before the
        /// exception stay in the database.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {

                    if (billState == 0)
                    {

                        // The button is disabled before any work, so a second click cannot start
                        // another insert while this handler runs.
                        btnSavePrint.IsEnabled = false;
                        // Account codings of project 1; each earnings or deduction row picks one
                        // by CodeConfig_ID, and a missing ID throws before the bill is inserted.
                        List<CodeConfig> codinLearn = db.CodeConfigs.Where(w => w.CodeConfig_ProjectRefer == 1).ToList();
                        Customer _Costumer = db.Customers.Where(w => w.Customer_ID == person.Customer_ID).FirstOrDefault();
                        // debar collects the earnings to be debited and crddebar the deductions,
                        // loans and net pay to be credited; both must balance for the document
                        // engine.
                        List<SharedDLL.DocumentEngine.RowDoc> debar = new List<SharedDLL.DocumentEngine.RowDoc>();
                        List<SharedDLL.DocumentEngine.RowDoc> crddebar = new List<SharedDLL.DocumentEngine.RowDoc>();
                        // Zero values used when a text box is empty: n for the double bill fields
                        // and n1 for the decimal document amounts.
                        double n = 0;
                        decimal n1 = 0;


                        billsave = new PayRollBill();
       billsave.PERSONALID = personalID;
       // The parses use the current culture, whose default styles accept the thousands separators
       // written by "n0" formatting.
       billsave.BILL_OTHERMAZAYA = txtSayer.Text == "" ? n : double.Parse(txtSayer.Text);
       debar.Add(new SharedDLL.DocumentEngine.RowDoc()
       {
           CodingID = codinLearn.Where(w => w.CodeConfig_ID == 528).FirstOrDefault().CodeConfig_Coding,
           DebtorAmount = (txtSayer.Text == "" ? n1 : decimal.Parse(txtSayer.Text)),
           Description = lblMonth.Text
       });

 /////////////////////// حقوق و دستمزد گروه فرزندان

                        billsave.BILL_DESCENDANTS=(txtChildrenRight.Text==""?n:double.Parse(txtChildrenRight.Text));

 /////////////////////// حقوق و دستمزد گروه ناهار   

                            billsave.BILL_LUNCH=(txtNahar.Text==""?n:double.Parse(txtNahar.Text));

 /////////////////////// حقوق و دستمزد گروه رفت و آمد 
                            billsave.BILL_TRANSPORTATION=(txtAyabZahab.Text==""?n:double.Parse(txtAyabZahab.Text));

 /////////////////////// حقوق و دستمزد گروه بن/////////////////////////////

      billsave.BILL_BEN=(txtBon.Text==""?n:double.Parse(txtBon.Text));

///////////////////////حقوق و دستمزد گروه خوراکی دوره ای  ////////////////////////////
      billsave.BILL_GROCERY=(txtKharbar.Text==""?n:double.Parse(txtKharbar.Text));

///////////////////////حقوق و دستمزد گروه مسکن///////////////////////////////
      billsave.BILL_HOUSING=(txtMaskan.Text==""?n:double.Parse(txtMaskan.Text));

                            billsave.BILL_EFFICIENCY=(txtJazb.Text==""?n:double.Parse(txtJazb.Text));
                            

                            billsave.BILL_MISSION=(txtMissionPrice.Text==""?n:double.Parse(txtMissionPrice.Text));

                            debar.Add(new SharedDLL.DocumentEngine.RowDoc()
                            {
                                CodingID = codinLearn.Where(w => w.CodeConfig_ID == 524).FirstOrDefault().CodeConfig_Coding,
                                DebtorAmount = (txtMissionPrice.Text == "" ? n1 : decimal.Parse(txtMissionPrice.Text)),
                                Description = lblMonth.Text
                            });

                            billsave.BILL_YEARS = (txtSanavat.Text == "" ? n : double.Parse(txtSanavat.Text));
                            billsave.BILL_AAD = (txtDorKari.Text == "" ? n : double.Parse(txtDorKari.Text));

/////////////عیدی///////////////////////
        billsave.BILL_REWARD=(txtReward.Text==""?n:double.Parse(txtReward.Text));
        billsave.BILL_FESTIVE=(txtEIDI.Text==""?n:double.Parse(txtEIDI.Text));

        debar.Add(new SharedDLL.DocumentEngine.RowDoc()
        {
            CodingID = codinLearn.Where(w => w.CodeConfig_ID == 508).FirstOrDefault().CodeConfig_Coding,
            DebtorAmount = (txtEIDI.Text == "" ? n1 : decimal.Parse(txtEIDI.Text)),
            Description = lblMonth.Text
        });

debar.Add(new SharedDLL.DocumentEngine.RowDoc()
{
    CodingID = codinLearn.Where(w => w.CodeConfig_ID == 519).FirstOrDefault().CodeConfig_Coding,
    DebtorAmount = (txtChildrenRight.Text == "" ? n1 : decimal.Parse(txtChildrenRight.Text)),
    Description = lblMonth.Text
});

debar.Add(new SharedDLL.DocumentEngine.RowDoc()
{
    CodingID = codinLearn.Where(w => w.CodeConfig_ID == 520).FirstOrDefault().CodeConfig_Coding,
    DebtorAmount = (txtNahar.Text == "" ? n1 : decimal.Parse(txtNahar.Text)),
    Description = lblMonth.Text
});

debar.Add(new SharedDLL.DocumentEngine.RowDoc()
{
    CodingID = codinLearn.Where(w => w.CodeConfig_ID == 514).FirstOrDefault().CodeConfig_Coding,
    DebtorAmount = (txtAyabZahab.Text == "" ? n1 : decimal.Parse(txtAyabZahab.Text)),
    Description = lblMonth.Text
});

debar.Add(new SharedDLL.DocumentEngine.RowDoc()
{
    CodingID = codinLearn.Where(w => w.CodeConfig_ID == 513).FirstOrDefault().CodeConfig_Coding,
    DebtorAmount = (txtBon.Text == "" ? n1 : decimal.Parse(txtBon.Text)),
    Description = lblMonth.Text
});

debar.Add(new SharedDLL.DocumentEngine.RowDoc()
{
    CodingID = codinLearn.Where(w => w.CodeConfig_ID == 512).FirstOrDefault().CodeConfig_Coding,
    DebtorAmount = (txtKharbar.Text == "" ? n1 : decimal.Parse(txtKharbar.Text)),
    Description = lblMonth.Text
});

debar.Add(new SharedDLL.DocumentEngine.RowDoc()
{
    CodingID = codinLearn.Where(w => w.CodeConfig_ID == 511).FirstOrDefault().CodeConfig_Coding,
    DebtorAmount = (txtMaskan.Text == "" ? n1 : decimal.Parse(txtMaskan.Text)),
    Description = lblMonth.Text
});

debar.Add(new SharedDLL.DocumentEngine.RowDoc()
{
    CodingID = codinLearn.Where(w => w.CodeConfig_ID == 515).FirstOrDefault().CodeConfig_Coding,
    DebtorAmount = (txtJazb.Text == "" ? n1 : decimal.Parse(txtJazb.Text)),
    Description = lblMonth.Text
});

debar.Add(new SharedDLL.DocumentEngine.RowDoc()
{
    CodingID = codinLearn.Where(w => w.CodeConfig_ID == 510).FirstOrDefault().CodeConfig_Coding,
    DebtorAmount = (txtSanavat.Text == "" ? n1 : decimal.Parse(txtSanavat.Text)),
    Description = lblMonth.Text
});

debar.Add(new SharedDLL.DocumentEngine.RowDoc()
{
    CodingID = codinLearn.Where(w => w.CodeConfig_ID == 509).FirstOrDefault().CodeConfig_Coding,
    DebtorAmount = (txtReward.Text == "" ? n1 : decimal.Parse(txtReward.Text)),
    Description = lblMonth.Text
});


        billsave.BILL_MISSION=(txtMissionPrice.Text==""?n:double.Parse(txtMissionPrice.Text));

        billsave.BILL_WANIGHT=0;
        billsave.BILL_OFRIDAY=0;
        billsave.BILL_NOVERTIME=0;
        billsave.BILL_SICK=0;
        // The bill row stores tax as 0; the computed tax reaches only the creditor row for coding
        // 502 and the deduction total.
        billsave.BILL_TAX=0;
        billsave.BILL_SPINSURNCE=txtBime.Text==""?n:double.Parse(txtBime.Text);
        billsave.BILL_Insurance=(txtBimeTakmili.Text==""?n:double.Parse(txtBimeTakmili.Text));
        billsave.BILL_INSLOANS=(txtVam.Text==""?n:double.Parse(txtVam.Text));

        crddebar.Add(new SharedDLL.DocumentEngine.RowDoc()
        {
            CodingID = codinLearn.Where(w => w.CodeConfig_ID == 502).FirstOrDefault().CodeConfig_Coding,
            CreditorAmount = (txtTAX.Text == "" ? n1 : decimal.Parse(txtTAX.Text)),
            Description = lblMonth.Text
        });

        crddebar.Add(new SharedDLL.DocumentEngine.RowDoc()
        {
            CodingID = codinLearn.Where(w => w.CodeConfig_ID == 501).FirstOrDefault().CodeConfig_Coding,
            CreditorAmount = (txtBime.Text == "" ? n1 : decimal.Parse(txtBime.Text)),
            Description = lblMonth.Text
        });

        crddebar.Add(new SharedDLL.DocumentEngine.RowDoc()
        {
            CodingID = codinLearn.Where(w => w.CodeConfig_ID == 532).FirstOrDefault().CodeConfig_Coding,
            CreditorAmount = (txtBimeTakmili.Text == "" ? n1 : decimal.Parse(txtBimeTakmili.Text)),
            Description = lblMonth.Text
        });

/////////////////////تسهیلات انتقال به حساب حقوق /////////////////////////

                        foreach (ClassLoan item in dtgsource)
                        {
                            // Each loan installment is credited to the coding carried by its loan
                            // row, with the loan name added to the description.
                            crddebar.Add(new SharedDLL.DocumentEngine.RowDoc()
                            {
                                CodingID = item.LOAN_Coding,
                                CreditorAmount = decimal.Parse(item.LOAN_INSAMOUNT.ToString()),
                                Description = item.LOAN_NAME + " " + lblMonth.Text
                            });
                        }


        billsave.BILL_BPAYMENT=(txtBasepayment.Text==""?n:double.Parse(txtBasepayment.Text));
        // The base payment is posted as hourly rate times worked hours, rounded; Math.Round on a
        // decimal rounds halves to even. For example 100,000 × 175.5 hours gives 17,550,000.
        decimal btr = txtBasepayment.Text == "" ? n1 : ((decimal.Parse(txtBasepayment.Text)) * (decimal)(wotrking.TotalHours));
        btr = Math.Round(btr);
        debar.Add(new SharedDLL.DocumentEngine.RowDoc() {
            CodingID = codinLearn.Where(w => w.CodeConfig_ID == 507).FirstOrDefault().CodeConfig_Coding,
            DebtorAmount = btr,
            Description = lblMonth.Text
        });
        
        
        billsave.BILL_ABSENCE=0;
////////////////////////////////تنبیه دوره ای////////////////////////////
        billsave.BILL_REBUK=(txtReperimand.Text==""?n:double.Parse(txtReperimand.Text));
        crddebar.Add(new SharedDLL.DocumentEngine.RowDoc()
        {
            CodingID = codinLearn.Where(w => w.CodeConfig_ID == 506).FirstOrDefault().CodeConfig_Coding,
            CreditorAmount = (txtReperimand.Text == "" ? n1 : decimal.Parse(txtReperimand.Text)),
            Description = lblMonth.Text
        });

        billsave.BILL_PERSUADE=(txtPersuetive1.Text==""?n:double.Parse(txtPersuetive1.Text));
        debar.Add(new SharedDLL.DocumentEngine.RowDoc()
        {
            CodingID = codinLearn.Where(w => w.CodeConfig_ID == 526).FirstOrDefault().CodeConfig_Coding,
            DebtorAmount = (txtPersuetive1.Text == "" ? n1 : decimal.Parse(txtPersuetive1.Text)),
            Description = lblMonth.Text
        });
        billsave.BILL_NOPAYMENT=0;
        // The totals are read from the labels filled by GetSumtxt_in_Form, so they match the
        // screen at the moment of saving.
        billsave.BILL_DEDUCTIONS=(tbKosorat.Text==""?n:double.Parse(tbKosorat.Text));
        billsave.BILL_NOMOUNTH=(tbEzafat.Text==""?n:double.Parse(tbEzafat.Text));
        billsave.BILL_NPAYMENT=(tbNetPayment.Text==""?n:double.Parse(tbNetPayment.Text.Replace(",","")));

        // Net pay is credited to the person's customer coding and carries Customer_ID; a null
        // customer throws here before the bill is inserted.
        crddebar.Add(new SharedDLL.DocumentEngine.RowDoc() {
            CodingID = _Costumer.Customer_Coding,
            CreditorAmount = (tbNetPayment.Text == "" ? n1 : decimal.Parse(tbNetPayment.Text)),
            Description = lblMonth.Text,
            Customer_ID = _Costumer.Customer_ID
        });
 ///////////////////////////////////////////////////////////
           
           billsave.BILL_MONTH= convertDT.ConvertDateTimeEnglishToPersian(EndDate);

           billsave.BILL_FAMILYRIGHT=(txtFamilyFavorites.Text==""?n:double.Parse(txtFamilyFavorites.Text));

           debar.Add(new SharedDLL.DocumentEngine.RowDoc()
           {
               CodingID = codinLearn.Where(w => w.CodeConfig_ID == 525).FirstOrDefault().CodeConfig_Coding,
               DebtorAmount = (txtFamilyFavorites.Text == "" ? n1 : decimal.Parse(txtFamilyFavorites.Text)),
               Description = lblMonth.Text
           });
        
 
           billsave.BILL_FEE=0;
           billsave.BILL_DATESET=DateTime.Now.Date;
           billsave.BILL_HOURLYABCENTPRICE=0;
           billsave.BILL_HOURLYMISSIONPRICE=0;
           billsave.BILL_HOURLYOFRIDAYPRICE=0;
           billsave.BILL_HOURLYOVERTIMEPRICE=0;
           billsave.BILL_HOURLYPRICE=HourlyPrice;
           billsave.BILL_HOURLYWANIGHTPRICE=0;
           billsave.BILL_OFRIDAYHOURS=0;

           billsave.USID = ClassDataBaseAsan7.USID.ToString();

           billsave.BILL_DAYLIFEE =0;

           // Stores worked minutes, rounded to whole minutes; 10,530.4 minutes gives 10,530.
           billsave.BILL_NUMBERDAYWORK = (Math.Round(wotrking.TotalMinutes, 0));

           billsave.BILL_MONTHNUM=monthindex;

           // Stored as hours with a fraction, which printBill turns back into hours and minutes.
           billsave.BILL_MISSIONHOURS=(tspMissionSum.TotalMinutes / 60);
           billsave.BILL_OVERTIMEHOURS=0;
           billsave.BILL_LEAVEHOURS=0;
           billsave.BILL_ABSENCEHOURS=0;
           billsave.BILL_NOVERTIMEHOURS=0;

 ////////////////////////////Insert/////////////////////////////
           db.PayRollBills.InsertOnSubmit(billsave);
           // This submit is needed to give the new bill its ID before the loan payments and the
           // accounting document reference it.
           db.SubmitChanges();
           // The person's bill with the highest ID is taken as the one just inserted, and its ID
           // links the loan payments below.
           List<PayRollBill> AllPayBil = db.PayRollBills.Where(w => w.PERSONALID == personalID).OrderByDescending(w => w.ID).ToList();
           Bill_IDPr = AllPayBil.First().ID;

           List<ClassLoan> InsLaonToMontghsor = new List<ClassLoan>();
           // One PayRollPayLoan per grid row, dated EndDate and linked to the bill; a later
           // LoanFill for this bill finds exactly these rows. The same rows are collected for the
           // printed slip.
           if (dtgloan.Items.Count != 0)
           {
               for (int i = 0; i < dtgloan.Items.Count; i++)
               {
                   PayRollPayLoan insloan = new PayRollPayLoan();

                   insloan.PAYLOAN_LOAN_ID = ((ClassLoan)(dtgloan.Items[i])).ID;
                   insloan.PAYLOAN_AMOUNT = ((ClassLoan)(dtgloan.Items[i])).LOAN_INSAMOUNT;
                   insloan.PAYLOAN_DATESET = DateTime.Now.Date;
                   insloan.PERSONALID = personalID;
                   insloan.USID = ClassDataBaseAsan7.USID.ToString();
                   insloan.PAYLOAN_DATEMONTH = EndDate.Date;
                   insloan.PAYLOAN_BILL_ID = AllPayBil.First().ID;
                   db.PayRollPayLoans.InsertOnSubmit(insloan);

                   InsLaonToMontghsor.Add((ClassLoan)(dtgloan.Items[i]));
               }
               db.SubmitChanges();
           }

           btnprint.IsEnabled = true;

           // A local PersonalDefinition built from the form's text hides the field of the same
           // name within this block.
           PersonalDefinition pdper = new PersonalDefinition();
           pdper.Family = txtPersonalName.Text;
           pdper.PERSONAL_NPERSSONAL = txtPersonalCode.Text;
           pdper.PERSONALID = personalID;
           pdper.DateString = convertDT.ConvertDateTimeEnglishToStringPersian(DateTime.Now);
           pdper.stringPerson1 = jobnam;

           // The slip is printed before the accounting document is created, so it does not depend
           // on that step succeeding.
           printBill(ClassBillSub, InsLaonToMontghsor, pdper, billsave);

           btnSavePrint.IsEnabled = false;
           // After saving, the window behaves as if it had opened on an existing bill.
           billState = 1;

           decimal idCode = GetIDCode();

////ایجاد سند حسابداری برای فیش حقوق ماهانه
           debar = debar.Where(w => w.DebtorAmount > 0).ToList();
           crddebar = crddebar.Where(w => w.CreditorAmount > 0).ToList();
           AccountingDataContext.AccountingDocument newDoc = new AccountingDataContext.AccountingDocument();
           int idDoc = 0;
           // Creates the accounting document from the two row lists with reference 54, the bill
           // ID, the next code, EndDate as its date and a description built from the month and the
           // customer's name. The new document ID comes back through idDoc.
           decimal tes = new SharedDLL.DocumentEngine.DocumentEngin1().InsertDocumentPayRoll(newDoc,
                  debar,
                  crddebar,
                  54,
                  billsave.ID,
                  idCode,
                  EndDate,
                  DateTime.Now,
                  "سند حقوق " + lblMonth.Text + " " + _Costumer.Customer_Name + " " + _Costumer.Customer_family,
                  out idDoc);
           // Storing the document ID on the bill lets the delete branch find and recycle the same
           // document, using the same reference 54.
           billsave.BILL_AccountingDocument_ID = idDoc;
           db.SubmitChanges();

           SharedDLL.AsanMessageBox.csAsanMessageBox.Show("اطلاعات با موفقیت ثبت شد", "پیام", MessageBoxButton.OK, MessageBoxImage.Information);

           Bill_IDPr = billsave.ID;

           // Records the save in the log with code 1674; the delete branch uses 1673.
           new ClassSettings().SaveLog(1674, billsave.ID, personalID,
               null, StartDate, EndDate);
                    }
                else
                {
                    MessageBoxResult dr = SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.AreYouSureYouWantRemovePersonJack", "آیا از حذف فیش این شخص اطمینان کامل دارید") + "  \n " + Lang.ChangLanguage("PayRoll.IfRemovalIsIrrecoverable", "در صورت حذف غیر قابل بازیابی می باشد")
                        , Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.YesNo, MessageBoxImage.Information);

                    if (dr == MessageBoxResult.Yes)
                    {

                        // Only a bill that is not already recycled can be removed; if none is
                        // found, nothing changes and the window stays open.
                        PayRollBill billdel = db.PayRollBills.Where(w => w.ID == billIdDel && (w.BILL_Recycle == false || w.BILL_Recycle == null)).FirstOrDefault();
                        if (billdel != null)
                        {
                            // The loan payments of the bill are hard-deleted, while the bill
                            // itself is only marked as recycled; the query is never null, so the
                            // check always passes.
                            var paybill = db.PayRollPayLoans.Where(w => w.PAYLOAN_BILL_ID == billdel.ID);
                            if (paybill != null)
                            {
                                db.PayRollPayLoans.DeleteAllOnSubmit(paybill);
                            }

                            billdel.BILL_RecycleID = 0;
                            billdel.BILL_RecycleUSID = ClassDataBaseAsan7.USID;
                            billdel.BILL_RecycleDateSet = DateTime.Now;
                            billdel.BILL_Recycle = true;

                            // Recycles the type-2 clear-cycle row of this person whose end date is
                            // the bill's month date, if one exists.
                            PayRollClearCycle clear = db.PayRollClearCycles.Where(w => w.PERSONALID == personalID && w.CLEARCYCLE_DATEEND.Value.Date == billdel.BILL_MONTH.Value.Date && (w.CLEARCYCLE_Recycle == false || w.CLEARCYCLE_Recycle == null) && w.CLEARCYCLE_TYPE == 2).FirstOrDefault();
                            if (clear != null)
                            {
                                clear.CLEARCYCLE_Recycle = true;
                                clear.CLEARCYCLE_RecycleDateSet = DateTime.Now;
                                clear.CLEARCYCLE_RecycleUSID = ClassDataBaseAsan7.USID;
                            }



                            // The linked accounting document is recycled only if it carries both
                            // the stored ID and reference 54.
                            AccountingDataContext.AccountingDocument accdoc = db.AccountingDocuments.Where(w => w.AccountingDocument_ID == billdel.BILL_AccountingDocument_ID && w.AccountingDocument_ReferID == 54).FirstOrDefault();

                            if (accdoc != null)
                            {
                                accdoc.AccountingDocument_Recycle = true;
                                accdoc.AccountingDocument_RecycleDateSet = DateTime.Now;
                                accdoc.AccountingDocument_RecycleUSID = ClassDataBaseAsan7.USID;
                            }

                            // A single submit applies the payment deletions and every recycle flag
                            // together.
                            db.SubmitChanges();

                            new ClassSettings().SaveLog(1673, billdel.ID, personalID,
                                null, StartDate, EndDate);

                            this.Close();
                        }
                    }

                    
                }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Returns one more than the largest accounting document code, or 1 when there are no
        /// documents. When every code is null, Max gives null, the ?? gives 0 and the result is
        /// also 1. If the query fails, the initial value 1 is returned.
        /// </summary>
        private decimal GetIDCode()
        {
            decimal maxcode = decimal.One;

            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    List<decimal?> Code = db.AccountingDocuments.Select(s => s.AccountingDocument_IDCode).ToList();
                    if (Code.Count > 0)
                    {
                        // The largest code is taken, null codes ignored. For example,
                        // existing codes 7, 12 and 9 give 12, and the next code is 13.
                        maxcode = Code.Max() ?? 0;
                        maxcode = maxcode + 1;
                    }
                    else maxcode = decimal.One;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return maxcode;
        }
        /// <summary>
        /// Copies the bill's nullable amounts into a ClassBill with 0 for null, then adds the
        /// company logo and name, the person's picture and the advance balance lines. It then loads
        /// the report template, registers the five data sources and shows the report.
        /// </summary>
        public void printBill(ClassBillSub ps, List<ClassLoan> pl, PersonalDefinition pd,PayRollBill _bil)
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    PayRollCompany company = db.PayRollCompanies.FirstOrDefault();

                    // BILL_NUMBERDAYWORK is read with .Value directly, unlike the other fields, so
                    // a bill without it throws and the catch below reports the error.
                    ClassBill pp = new ClassBill
                    {
                        BILL_DEDUCTIONS = _bil.BILL_DEDUCTIONS.HasValue?_bil.BILL_DEDUCTIONS.Value:0,
                        BILL_NOMOUNTH= _bil.BILL_NOMOUNTH.HasValue?_bil.BILL_NOMOUNTH.Value:0,
                        BILL_NPAYMENT = _bil.BILL_NPAYMENT.HasValue?_bil.BILL_NPAYMENT.Value:0,
                        BILL_EFFICIENCY = _bil.BILL_EFFICIENCY.HasValue?_bil.BILL_EFFICIENCY.Value:0,
                        BILL_FESTIVE = _bil.BILL_FESTIVE.HasValue?_bil.BILL_FESTIVE.Value:0,
                        Bill_Id = Bill_IDPr,
                        BILL_INSLOANS = _bil.BILL_INSLOANS.HasValue?_bil.BILL_INSLOANS.Value:0,
                        BILL_SPINSURNCE = _bil.BILL_SPINSURNCE.HasValue?_bil.BILL_SPINSURNCE.Value:0,
                        BILL_DESCENDANTS = _bil.BILL_DESCENDANTS.HasValue?_bil.BILL_DESCENDANTS.Value:0,
                        BILL_NOVERTIME= _bil.BILL_NOVERTIME.HasValue?_bil.BILL_NOVERTIME.Value:0,
                        BILL_RBPAYMENT= _bil.BILL_RBPAYMENT.HasValue? _bil.BILL_RBPAYMENT.Value:0,
                        BILL_LUNCH= _bil.BILL_LUNCH.HasValue?_bil.BILL_LUNCH.Value:0,
                        BILL_TRANSPORTATION= _bil.BILL_TRANSPORTATION.HasValue?_bil.BILL_TRANSPORTATION.Value:0,
                        BILL_BEN= _bil.BILL_BEN.HasValue?_bil.BILL_BEN.Value:0,
                        BILL_SLEAVE= _bil.BILL_SLEAVE.HasValue?_bil.BILL_SLEAVE.Value:0,
                        BILL_GROCERY= _bil.BILL_GROCERY.HasValue?_bil.BILL_GROCERY.Value:0,
                        BILL_YEARS= _bil.BILL_YEARS.HasValue?_bil.BILL_YEARS.Value:0,
                        BILL_OFRIDAY=_bil.BILL_OFRIDAY.HasValue?_bil.BILL_OFRIDAY.Value:0,
                        BILL_FEE = _bil.BILL_FEE.HasValue?_bil.BILL_FEE.Value:0,
                        BILL_REWARD= _bil.BILL_REWARD.HasValue?_bil.BILL_REWARD.Value:0,
                        BILL_ABSENCE= _bil.BILL_ABSENCE.HasValue?_bil.BILL_ABSENCE.Value:0,
                        BILL_NOPAYMENT= _bil.BILL_NOPAYMENT.HasValue?_bil.BILL_NOPAYMENT.Value:0,
                        BILL_SICK= _bil.BILL_SICK.HasValue?_bil.BILL_SICK.Value:0,
                        BILL_ENTITLEMENT=_bil.BILL_ENTITLEMENT.HasValue?_bil.BILL_ENTITLEMENT.Value:0,
                        BILL_NUMBERDAYWORK=_bil.BILL_NUMBERDAYWORK.Value,
                        BILL_MISSION=_bil.BILL_MISSION.HasValue?_bil.BILL_MISSION.Value:0,
                        BILL_WANIGHT=_bil.BILL_WANIGHT.HasValue?_bil.BILL_WANIGHT.Value:0,
                        BILL_AAD= _bil.BILL_AAD.HasValue?_bil.BILL_AAD.Value:0,
                        BILL_NOVERTIMEHOURS =_bil.BILL_NOVERTIMEHOURS.HasValue?_bil.BILL_NOVERTIMEHOURS.Value:0,

                        BILL_MISSIONHOURS = _bil.BILL_MISSIONHOURS.HasValue? _bil.BILL_MISSIONHOURS.Value:0,
                        
                    };
                   

                    // Mission hours become whole minutes and then an h:m string without padding:
                    // 1.75 hours gives 105 minutes and "1:45", and 1.1 hours gives 66 and "1:6".
                    int basexM = int.Parse(Math.Round(pp.BILL_MISSIONHOURS * 60).ToString());

                    ps.MissionTime = (basexM / 60) + ":" + (basexM % 60);


                    pp.BILL_ABSENCEHOURS = _bil.BILL_ABSENCEHOURS.HasValue ? _bil.BILL_ABSENCEHOURS.Value : 0;

                    pp.BILL_OVERTIMEHOURS = _bil.BILL_OVERTIMEHOURS.HasValue ? _bil.BILL_OVERTIMEHOURS.Value : 0;
                    pp.BILL_LEAVEHOURS = _bil.BILL_LEAVEHOURS.HasValue ? _bil.BILL_LEAVEHOURS.Value : 0;

                    pp.BILL_HOURLYABSENTPRICE = _bil.BILL_HOURLYABCENTPRICE.HasValue ? _bil.BILL_HOURLYABCENTPRICE.Value : 0;
                    pp.BILL_HOURLYMISSIONPRICE = _bil.BILL_HOURLYMISSIONPRICE.HasValue ? _bil.BILL_HOURLYMISSIONPRICE.Value : 0;
                    pp.BILL_HOURLYOFRIDAYPRICE = _bil.BILL_HOURLYOFRIDAYPRICE.HasValue ? _bil.BILL_HOURLYOFRIDAYPRICE.Value : 0;
                    pp.BILL_HOURLYOVERTIMEPRICE = _bil.BILL_HOURLYOVERTIMEPRICE.HasValue ? _bil.BILL_HOURLYOVERTIMEPRICE.Value : 0;
                    pp.BILL_HOURLYPRICE = _bil.BILL_HOURLYPRICE.HasValue ? _bil.BILL_HOURLYPRICE.Value : 0;
                    pp.BILL_HOURLYWANGHITPRICE = _bil.BILL_HOURLYWANIGHTPRICE.HasValue ? _bil.BILL_HOURLYWANIGHTPRICE.Value : 0;
                    pp.BILL_OFRIDAYHOURS = _bil.BILL_OFRIDAYHOURS.HasValue ? _bil.BILL_OFRIDAYHOURS.Value : 0;

                    pp.BILL_BPAYMENT = _bil.BILL_BPAYMENT.HasValue ? _bil.BILL_BPAYMENT.Value : 0;
                    pp.BILL_HOUSING = _bil.BILL_HOUSING.HasValue ? _bil.BILL_HOUSING.Value : 0;
                    pp.BILL_FAMILYRIGHT = _bil.BILL_FAMILYRIGHT.HasValue ? _bil.BILL_FAMILYRIGHT.Value : 0;
                    pp.BILL_PERSUADE = _bil.BILL_PERSUADE.HasValue ? _bil.BILL_PERSUADE.Value : 0;
                    pp.BILL_REBUK = _bil.BILL_REBUK.HasValue ? _bil.BILL_REBUK.Value : 0;

                    pp.BILL_TAX = _bil.BILL_TAX.HasValue ? _bil.BILL_TAX.Value : 0;
                    pp.BILL_OTHERMAZAYA = _bil.BILL_OTHERMAZAYA.HasValue ? _bil.BILL_OTHERMAZAYA.Value : 0;
                    pp.BILL_BIMEHTAKMILI = _bil.BILL_Insurance.HasValue ? _bil.BILL_Insurance.Value : 0;


                    // Without a company row, the slip has no logo and no company name.
                    if (company != null)
                    {
                        pp.BrandCompany = LoadImage(company.COMPANY_BRAND);
                        pp.string1 = company.COMPANY_CNAMEPERSIAN;
                    }


                    PayRollPicture pic = db.PayRollPictures.Where(w => w.PERSONALID == personalID).FirstOrDefault();

                    if (pic != null)
                    {
                        pd.PersonImage = LoadImage(pic.PICTURE_PICTURE);
                    }

                    // The before and after balance lines are set only for a nonzero advance
                    // balance; the sign of advancedSumAfterBill picks the owed or creditor
                    // wording.
                    if (advancedSum != 0)
                    {
                        if (advancedSumAfterBill > 0)
                        {
                            pp.AmountMondep = "  " + Lang.ChangLanguage("PayRoll.LeftBeforeIssuingReceipt", "مانده قبل از صدور فیش") + " :  " + advancedSum.ToString("n0") + "  ریال ";
                            pp.AmountMondepAfterBill = " " + Lang.ChangLanguage("PayRoll.RemainingAfterIssuanceOfTheReceipt", "مانده بعداز صدور فیش") + " :  " + advancedSumAfterBill.ToString("n0") + "  " + Lang.ChangLanguage("Message.Rails", "ریال") + "   " + Lang.ChangLanguage("Fixed.IsOwed", "بدهکار می باشد") + "  ";
                        }
                        else
                        {
                            pp.AmountMondep = "  " + Lang.ChangLanguage("PayRoll.LeftBeforeIssuingReceipt", "مانده قبل از صدور فیش") + " :  " + advancedSum.ToString("n0") + "  ریال ";
                            pp.AmountMondepAfterBill = "  " + Lang.ChangLanguage("PayRoll.RemainingAfterIssuanceOfTheReceipt", "مانده بعداز صدور فیش") + " :  " + advancedSumAfterBill.ToString("n0") + "  " + Lang.ChangLanguage("Message.Rails", "ریال") + "   " + Lang.ChangLanguage("Fixed.CreditorIs", "بستانکار می باشد");
                        }
                    }

                    Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                    // The report is shown only when the PrintPayRoll folder exists under the
                    // current directory; otherwise nothing appears and no error is raised.
                    if (System.IO.Directory.Exists(Environment.CurrentDirectory + "\\PrintPayRoll"))
                    {
                        report.Load(Environment.CurrentDirectory + "\\PrintPayRoll\\BillReporttim.mrt");
                        // These names must match the data sources defined in BillReporttim.mrt, or
                        // the report cannot bind them.
                        report.RegBusinessObject("ClassLoanRep", pl);
                        report.RegBusinessObject("PersonalDefinationRep", pd);
                        report.RegBusinessObject("ClassBillSubRep", ps);
                        report.RegBusinessObject("ClassBillRep", pp);
                        report.RegBusinessObject("ClassBillpersuade", listrebukApersuadPrint);
                        report.Compile();
                        report.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Returns null for a null binary. Otherwise it copies the bytes into a MemoryStream and
        /// decodes them; the stream stays open because a GDI+ image created from a stream needs
        /// that stream for as long as the image is in use.
        /// </summary>
        private System.Drawing.Image LoadImage(System.Data.Linq.Binary image)
        {
            if (image != null)
            {
                byte[] data = image.ToArray();
                System.Drawing.Image img;
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                ms.Write(data, 0, data.Length);
                ms.Position = 0;
                img = System.Drawing.Image.FromStream(ms);
                return img;
            }
            else
                return null;
        }


    }
}
