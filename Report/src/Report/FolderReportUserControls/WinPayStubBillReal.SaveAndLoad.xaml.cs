/*
 * Builds, saves and removes payroll bills for a single person, and loads the settings and
 * employment data that the bill calculation depends on. LodedFirst reads the system settings, the
 * person's record, shift data and legal-status data into window fields, adjusts StartDate and
 * EndDate to the employment period, then either calculates a new bill or shows an issued one.
 * Button_Click_1 branches on billState: at 0 it builds a PayRollBill from the form's text boxes,
 * inserts it with its loan installments and prints it; otherwise it moves the bill identified by
 * billIdDel to the recycle bin. Saving sets billState to 1, so the next click takes the recycle
 * branch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DataBase;
using Microsoft.Win32;
using Report.Class;
using Stimulsoft.Report;
using SharedDLL;
using MoreLinq;
using System.Data.Linq;
using AsanMessageBox = SharedDLL.AsanMessageBox;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinPayStubBillReal.xaml
    /// </summary>
    public partial class WinPayStubBillReal : Window
    {
        /// <summary>
        /// Saves the bill or moves it to the recycle bin, depending on billState. Any exception,
        /// including a parse failure in one of the text boxes, goes to ClassExceptions.exeption.
        /// When that happens, nothing after the failing step runs.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {

                // The check is textual: any minus sign in the net payment text blocks the save.
                // For example, "-1200" stops here and nothing is written to the database.
                if (tbNetPayment.Text.Trim().Contains("-"))
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.DearUserRotRegistered", "کاربر گرامی ثبت انجام نشد") + "\n " + Lang.ChangLanguage("PayRoll.TheNetAmountReceivedIsNegative", "مبلغ خالص دریافتی منفی می باشد") + " \n " + Lang.ChangLanguage("PayRoll.PleaseCheck", "لطفا بررسی کنید"), Lang.ChangLanguage("General.Alarm", "توجه"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    return;
                }
                ClassBillReport OBillReportClass = new ClassBillReport();

                List<PayRollBill> x = new List<PayRollBill>();
                int month = int.Parse(EndDate.Date.Month.ToString());
 
                // billState 0 means no bill has been issued yet, so a new one is inserted. Any
                // other value takes the recycle branch.
                if (billState == 0)//state save bill (insert)
                {
                    billsave = new PayRollBill();

                    // Every empty text box maps to 0. Any other text goes through double.Parse, so
                    // text such as "1,2a" throws FormatException and the bill is not inserted.
                    double d = 0;
                    billsave.PERSONALID = personalID;
                    billsave.BILL_OTHERMAZAYA = txtSayer.Text == "" ? d : double.Parse(txtSayer.Text);
                    billsave.BILL_DESCENDANTS = txtChildrenRight.Text == "" ? d : double.Parse(txtChildrenRight.Text);  //مزایای اولاد
                    billsave.BILL_LUNCH = txtNahar.Text == "" ? d : double.Parse(txtNahar.Text);        //مزایای نهار 
                    billsave.BILL_TRANSPORTATION = txtAyabZahab.Text == "" ? d : double.Parse(txtAyabZahab.Text); //مزایای ایاب ذهاب
                    billsave.BILL_BEN = txtBon.Text == "" ? d : double.Parse(txtBon.Text);                  //مزایای بن
                    billsave.BILL_GROCERY = txtKharbar.Text == "" ? d : double.Parse(txtKharbar.Text);      //مزایای خواربار
                    billsave.BILL_HOUSING = txtMaskan.Text == "" ? d : double.Parse(txtMaskan.Text);        //مزایای مسکن
                    billsave.BILL_EFFICIENCY = txtJazb.Text == "" ? d : double.Parse(txtJazb.Text);         //مزایای بازده و جذب
                    billsave.BILL_YEARS = txtSanavat.Text == "" ? d : double.Parse(txtSanavat.Text);        //مزایای سنوات
                    billsave.BILL_NUMBERDAYWORK = txtrozkarkard.Text == "" ? 0 : double.Parse(txtrozkarkard.Text);//روز کارکرد                            
                    billsave.BILL_REWARD = txtReward.Text == "" ? d : double.Parse(txtReward.Text);         //جایزه و فوق العاده عملکرد
                    billsave.BILL_FESTIVE = txtEIDI.Text == "" ? d : double.Parse(txtEIDI.Text);            //عیدی 
                    billsave.BILL_MISSION = txtMissionPrice.Text == "" ? d : double.Parse(txtMissionPrice.Text);//هزینه ماموریت
                    billsave.BILL_WANIGHT = txtNightWorkingPrice.Text == "" ? d : double.Parse(txtNightWorkingPrice.Text);//هزینه اضافه کاری شب کار
                    billsave.BILL_OFRIDAY = txtHolidayOverTimePrice.Text == "" ? d : double.Parse(txtHolidayOverTimePrice.Text);//هزینه روز های تعطیل کاری کار
                    billsave.BILL_NOVERTIME = txtRegularOverTimePrice.Text == "" ? d : double.Parse(txtRegularOverTimePrice.Text);//هزینه اضافه کاری عادی
                    billsave.BILL_SICK = txtbMorakhasiEstelagi.Text == "" ? d : double.Parse(txtbMorakhasiEstelagi.Text);//هزینه مرخصی استعلاجی
                    billsave.BILL_TAX = txtTAX.Text == "" ? d : double.Parse(txtTAX.Text);                  //مالیات
                    billsave.BILL_SPINSURNCE = txtBime.Text == "" ? d : double.Parse(txtBime.Text);         //بیمه کارگر
                    billsave.BILL_INSLOANS = txtVam.Text == "" ? d : double.Parse(txtVam.Text);             //اقساط وام
                    billsave.BILL_SHIFTS = txtShiftPay.Text == "" ? d : double.Parse(txtShiftPay.Text);     //هزینه نوبت کاری

                    billsave.BILL_DLAW = txtManegment.Text == "" ? d : double.Parse(txtManegment.Text);     //بن وتغذیه  
                    billsave.BILL_AAD = txtDorKari.Text == "" ? d : double.Parse(txtDorKari.Text);         //هزینه دورکاری
                    billsave.BILL_RefahAndAngize = txtRefahAndAngize .Text == "" ? d : double.Parse(txtRefahAndAngize.Text);     //رفاه و انگیزه

                    billsave.BILL_ABSENCE = txtAbsentDaysPrice.Text == "" ? d : double.Parse(txtAbsentDaysPrice.Text);//هزینه روز های غیبت
                    billsave.BILL_REBUK = txtReperimand.Text == "" ? d : double.Parse(txtReperimand.Text); //هزینه جریمه موارد خاصه 
                    billsave.BILL_PERSUADE = txtPersuetive1.Text == "" ? d : double.Parse(txtPersuetive1.Text); //هزینه تشویقی موارد خاصه 

                    billsave.BILL_NOPAYMENT = txtleavebedoonHoghoghPrice.Text == "" ? 0 : double.Parse(txtleavebedoonHoghoghPrice.Text);//هزینه مرخصی بدون حقوق

                    billsave.BILL_DEDUCTIONS = tbKosorat.Text == "" ? d : double.Parse(tbKosorat.Text);//هزینه کسورت
                    billsave.BILL_NOMOUNTH = tbEzafat.Text == "" ? d : double.Parse(tbEzafat.Text);//هزینه اضافات

                    billsave.BILL_NPAYMENT = tbNetPayment.Text == "" ? d : double.Parse(tbNetPayment.Text);//هزینه پرداختی خالص

                    // The pay month is derived from StartDate. LodedFirst may already have moved
                    // StartDate to the employment start date.
                    billsave.BILL_MONTH = convertDT.GetLastDateOfmonth(StartDate);//ماه و سال پرداختی
                    billsave.BILL_FAMILYRIGHT = txtFamilyFavorites.Text == "" ? d : double.Parse(txtFamilyFavorites.Text);//حق سرپرستی
                    billsave.BILL_FEE = txtPercent.Text == "" ? d : double.Parse(txtPercent.Text);   //کارمزد حسابداری      
                    billsave.BILL_DATESET = DateTime.Now.Date;//تاریخ ثبت عملکرد
                    billsave.BILL_BPAYMENT = txtBasepayment.Text == "" ? d : double.Parse(txtBasepayment.Text); //هزینه حقوق پایه
                    // Marks the stored bill with state 1, in the same step that later sets the
                    // window's billState to 1.
                    billsave.BILL_STATE = 1;
                    // The hourly rates are copied from window fields filled during the
                    // calculation, not from the text boxes.
                    billsave.BILL_HOURLYABCENTPRICE = HAbsentPrice;
                    billsave.BILL_HOURLYMISSIONPRICE = HMissionPrice;
                    billsave.BILL_HOURLYOFRIDAYPRICE = HOfraidayPrice;
                    billsave.BILL_HOURLYOVERTIMEPRICE = HOvertimePrice;
                    billsave.BILL_HOURLYPRICE = HourlyPrice;
                    billsave.BILL_HOURLYWANIGHTPRICE = HWanghtPrice;                    
                    // Holiday overtime is stored in hours. For example, 90 minutes becomes 90 / 60
                    // = 1.5.
                    billsave.BILL_OFRIDAYHOURS = holydayOvertime.TotalMinutes / 60;
                    // The user identifier is stored as its string form.
                    billsave.USID = ClassDataBaseAsan7.USID.ToString();
                    billsave.BILL_DAYLIFEE = 0;
                    billsave.BILL_MONTHNUM = monthindex;
                    billsave.BILL_MISSIONHOURS = txbmissiontime;
                    billsave.BILL_OVERTIMEHOURS = txbezafekaritime;
                    billsave.BILL_LEAVEHOURS = txbmorkhasitime;
                    billsave.BILL_ABSENCEHOURS = txbgaybattime;
                    billsave.BILL_NOVERTIMEHOURS = txbNightWorktime;
                    
                    
                    
                    // The bill is submitted on its own first, so that it exists in the table
                    // before its ID is read back and used by the loan rows.
                    ClassDataBaseAsan7.asan_dbAsan7.PayRollBills.InsertOnSubmit(billsave);//ifbill is not exist inster bill 
                    ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();

                    // Reads back this person's newest non-recycled bill by highest ID and treats
                    // it as the one just inserted. That ID links the loan payments to the bill and
                    // is kept in Bill_IDToDocumentSave.
                    List<PayRollBill> BillLast = (from s in ClassDataBaseAsan7.asan_dbAsan7.PayRollBills where s.PERSONALID == personalID && (s.BILL_Recycle == false || s.BILL_Recycle == null) orderby s.ID descending select s).ToList();
                    Bill_IDToDocumentSave = BillLast.First().ID;



                    // Collects the loan rows that are paid with this bill, so they can be passed
                    // to the printout.
                    List<ClassLoan> classloanprintlist = new List<ClassLoan>();
                    // Loan payments are only written when the grid has rows, and all of them go in
                    // one SubmitChanges call after the loop.
                    if (dtgloan.Items.Count != 0)
                    {
                        for (int i = 0; i < dtgloan.Items.Count; i++)
                        {
                            // Each grid row becomes one payment record for its loan ID and
                            // installment amount, dated today. The record is tied to the bill's
                            // month through EndDate, which LodedFirst may have moved to the end of
                            // employment.
                            PayRollPayLoan payroll = new PayRollPayLoan();
                            payroll.PAYLOAN_LOAN_ID = (dtgloan.Items[i] as ClassLoan).ID;
                            payroll.PAYLOAN_AMOUNT = (dtgloan.Items[i] as ClassLoan).LOAN_INSAMOUNT;
                            payroll.PAYLOAN_DATESET = DateTime.Now.Date;
                            payroll.PERSONALID = personalID;
                            payroll.USID = ClassDataBaseAsan7.USID.ToString();
                            payroll.PAYLOAN_DATEMONTH = EndDate.Date;
                            payroll.PAYLOAN_BILL_ID = BillLast.First().ID;
                            ClassDataBaseAsan7.asan_dbAsan7.PayRollPayLoans.InsertOnSubmit(payroll);
                            classloanprintlist.Add((dtgloan.Items[i] as ClassLoan));

                        }
                        ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();

                    }

                    // Printing becomes available only after a successful save.
                    btnprint.IsEnabled = true;
                    // Fills the person data for the printout with the name, the personnel code,
                    // today's date in Persian form and the job name.
                    pdper = new PersonalDefinition();
                    pdper.Family = txtPersonalName.Text;
                    pdper.PERSONAL_NPERSSONAL = txtPersonalCode.Text;
                    pdper.PERSONALID = personalID;
                    pdper.DateString = convertDT.ConvertDateTimeEnglishToStringPersian(DateTime.Now);
                    pdper.stringPerson1 = jobnam;
                    printBill(this.ClassBillSub, classloanprintlist, pd, billsave);
                    

                    // Disables saving and switches billState to 1, so the same button cannot
                    // insert a second bill for this window. Its next click takes the recycle
                    // branch.
                    btnSavePrint.IsEnabled = false;
                    billState = 1;

                }

                
                
             
                else//state of an issued bill in the selected month: move it to the recycle bin
                {


                    // Removal needs an explicit Yes. On No, nothing changes and the window stays
                    // open.
                    MessageBoxResult y3 = AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.AreYouSureYouWantRemovePersonJack", "آیا از حذف فیش این شخص اطمینان کامل دارید") + "  \n " + Lang.ChangLanguage("PayRoll.IfRemovalIsIrrecoverable", "در صورت حذف غیر قابل بازیابی می باشد"), "توجه.", MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
                    if (y3 == MessageBoxResult.Yes)
                    {



                        // Looks up the bill by billIdDel among bills that are not yet recycled. A
                        // bill that is already recycled or missing gives null, and the click then
                        // does nothing.
                        PayRollBill y = (from s in ClassDataBaseAsan7.asan_dbAsan7.PayRollBills where s.ID == billIdDel && (s.BILL_Recycle == false || s.BILL_Recycle == null) select s).FirstOrDefault();
                        if (y != null)
                        {
                            // The row is kept in the table and only flagged as recycled, with the
                            // time, a zero recycle ID and the user who did it.
                            y.BILL_Recycle = true;
                            y.BILL_RecycleDateSet = DateTime.Now;
                            y.BILL_RecycleID = 0;
                            y.BILL_RecycleUSID = ClassDataBaseAsan7.USID;

                            ClassDataBaseAsan7.asan_dbAsan7.SubmitChanges();

                            // The window closes only after the recycle flag has been submitted.
                            this.Close();

                        }
                    }



                }


            }
            catch (Exception z)
            {
                
                ClassExceptions.exeption(z, "");
            }
        }
        /// <summary>
        /// Returns the next accounting document code, which is the highest stored
        /// AccountingDocument_IDCode plus one. For example, stored codes 5, null and 12 give 13. An
        /// empty table gives 1, and so does a table where every code is null (null becomes 0, then
        /// 0 + 1). If the query throws, the initial value 1 is returned.
        /// </summary>
        private decimal GetIDCode()
        {
            decimal IDCode = 1; try
            {
                List<decimal?> x = (from s in ClassDataBaseAsan7.asan_dbAsan7.AccountingDocuments select s.AccountingDocument_IDCode).ToList();
                if (x.Count > 0)
                {

                    // Null stored codes are ignored when the highest value is taken.
                    IDCode = x.Max() ?? 0;
                    IDCode++;
                }
                else IDCode = 1;
            }
            catch (Exception z)
            {

                ClassExceptions.exeption(z, "");
            }
            return IDCode;
        
        }
        /// <summary>
        /// Loads all state that the bill calculation reads and must run before a bill is calculated
        /// or saved. The settings come first, then the person's employment dates, shift and
        /// insurance data, and then the night-shift window. CalcWeeklyWork depends on these and
        /// runs last, before the billState branch either calculates a new bill or shows the issued
        /// one through Sadershodeh. An exception at any step skips every step after it.
        /// </summary>
        public void LodedFirst()
        {
            try
            {

                // Totals every clearance-cycle amount recorded for this person into SumCycleClear,
                // which is 0 when there are none. Each row needs a non-null amount, because .Value
                // throws on null.
                List<PayRollClearCycle> cycleClear2 = (from s in ClassDataBaseAsan7.asan_dbAsan7.PayRollClearCycles where s.PERSONALID==personalID select s).ToList();
                if (cycleClear2.Count>0)
                {
                    SumCycleClear = cycleClear2.Sum(w => w.CLEARCYCLE_ALLAMOUNT.Value);

                }
                else
                {
                    SumCycleClear = 0;
                }
                OvertimeManualCalc();
                dtgRebukpersuadefill();

                // All system settings are read once. Each one is then picked out by its English
                // name.
                settingsystemR = ClassDataBaseAsan7.asan_dbAsan7.PayRollSettingSystems.ToList();

                // The billChangeManually flag decides, through TextBoxIsreadOnly, whether the bill
                // text boxes can be edited by hand.
                PayRollSettingSystem temp1 = settingsystemR.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "billChangeManually").FirstOrDefault();
                if (temp1 != null)
                {
                    TextBoxIsreadOnly(temp1.SETTINGSYSTEM_FLAG.Value);
                }

                // This setting can only turn flagOverAbsentDiffer on. For a person with a private
                // legal status, the value is overwritten further down.
                PayRollSettingSystem temp2 = settingsystemR.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "AbsentOverTimeDiffrence").FirstOrDefault();
                if (temp2 != null)
                {
                    if (temp2.SETTINGSYSTEM_FLAG == true && temp2.SETTINGSYSTEM_FLAG.HasValue == true)
                    {
                        flagOverAbsentDiffer = true;
                    }


                }

                // The value in SETTINGSYSTEM_SHARH goes to TABSMonthly when the code is 1111 and
                // to TABS for any other code. A missing row resets both to 0, while a row whose
                // flag is off leaves both unchanged.
                PayRollSettingSystem temp3 = settingsystemR.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "AbsentEfficency").FirstOrDefault();
                if (temp3 != null)
                {
                    if (temp3.SETTINGSYSTEM_FLAG == true && temp3.SETTINGSYSTEM_FLAG.HasValue == true)
                    {
                        if (temp3.SETTINGSYSTEM_Code == 1111)
                        {
                            TABSMonthly = double.Parse(temp3.SETTINGSYSTEM_SHARH);
                        }
                        else
                        {
                            TABS = double.Parse(temp3.SETTINGSYSTEM_SHARH);
                        }

                    }

                }
                else
                {
                    TABSMonthly = 0;
                    TABS = 0;
                }


                PayRollSettingSystem temp4 = settingsystemR.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "TwoInOutBetween").FirstOrDefault();
                if (temp4 != null)
                {
                    if (temp4.SETTINGSYSTEM_FLAG == true && temp4.SETTINGSYSTEM_FLAG.HasValue == true)
                    {
                        if (temp4.SETTINGSYSTEM_SHARH != "")
                        {
                            // SETTINGSYSTEM_SHARH is read as hours and minutes: the first two
                            // characters are the hours and the rest are the minutes. For example,
                            // "0130" gives 1 hour 30 minutes. A value shorter than two characters
                            // throws.
                            ToInOutBeetwentime = new TimeSpan(int.Parse(temp4.SETTINGSYSTEM_SHARH.Substring(0, 2)), int.Parse(temp4.SETTINGSYSTEM_SHARH.Substring(2)), 0);
                        }
                    }
                }
                PayRollSettingSystem temp5 = settingsystemR.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "NahariAbsentDicrease").FirstOrDefault();
                if (temp5 != null)
                {
                    if (temp5.SETTINGSYSTEM_FLAG == true && temp5.SETTINGSYSTEM_FLAG.HasValue == true)
                    {
                        // The text is parsed as a number only when the flag is on. A missing row
                        // sets the value to 0.
                        NahariAbsentTimeDatabase = double.Parse(temp5.SETTINGSYSTEM_SHARH);
                    }
                }
                else
                {
                    NahariAbsentTimeDatabase = 0;
                }


                // The loan installment box is always read-only. Installments come from the loan
                // grid instead.
                txtVam.IsReadOnly = true;


                PayRollPersonal PersonalDatabase = ClassDataBaseAsan7.asan_dbAsan7.PayRollPersonals.Where(w => w.PERSONALID == personalID).FirstOrDefault();

                if (PersonalDatabase != null) //if personal exsit in database
                {
                    // Keeps the person's database row for later use, and keeps the insurance
                    // number only when it is not empty.
                    Personaltablep = PersonalDatabase;
                    if (PersonalDatabase.PERSONAL_INSNUMBER != null)
                    {
                        if (PersonalDatabase.PERSONAL_INSNUMBER != "")
                        {
                            insurenumbrt = PersonalDatabase.PERSONAL_INSNUMBER;
                        }
                    }



                    
                    
                    // When the employment start date falls on or after the period start, the
                    // period starts at the employment date. For example, a period beginning on the
                    // 1st with a start date on the 10th is shortened to begin on the 10th. In that
                    // branch flagtarkkar is always set, while in the other branch it is set only
                    // for people whose state flag is true.
                    if (PersonalDatabase.PERSONAL_WBDATE.Value.Date >= StartDate.Date)
                    {
                        StartDate = PersonalDatabase.PERSONAL_WBDATE.Value.Date;
                        if (PersonalDatabase.PERSONAL_STATE.HasValue == true && PersonalDatabase.PERSONAL_STATE == true)
                        {
                            // For a person whose state flag is true, an end date that falls on or
                            // after the employment end date is clamped to the employment end date.
                            if (EndDate.Date >= PersonalDatabase.PERSONAL_DATEENDEMPLOY.Value.Date)//kharej shoadan az kar
                            {
                                EndDate = PersonalDatabase.PERSONAL_DATEENDEMPLOY.Value.Date;
                            }
                        }
                        flagtarkkar = true;
                    }
                    else
                    {
                        if (PersonalDatabase.PERSONAL_STATE.HasValue == true && PersonalDatabase.PERSONAL_STATE == true)
                        {
                            if (EndDate.Date >= PersonalDatabase.PERSONAL_DATEENDEMPLOY.Value.Date)//kharej shoadan az kar
                            {
                                EndDate = PersonalDatabase.PERSONAL_DATEENDEMPLOY.Value.Date;
                            }
                            flagtarkkar = true;
                        }
                    }
                }
                // The private insurance and shift rows for this person take precedence. The
                // general rows are used only when there is no private row.
                qbimehPrivate = ClassDataBaseAsan7.asan_dbAsan7.PayRollBIMEHPRIVATEs.Where(w => w.PERSONALID == personalID).FirstOrDefault();
                shiftPrivate = ClassDataBaseAsan7.asan_dbAsan7.PayRollSetShiftPrivates.Where(w => w.PERSONALID == personalID).FirstOrDefault();

                if (shiftPrivate == null)//public
                {
                    shiftpublic = ClassDataBaseAsan7.asan_dbAsan7.PayRollSetShiftPublics.FirstOrDefault();
                    // Flag2ShiftOk is set when any of the five checked second-shift time fields
                    // has a value. It is never reset to false here.
                    if (shiftpublic.SETSHIFTPUBLIC_INSUN2.HasValue == true || shiftpublic.SETSHIFTPUBLIC_INTHUR2.HasValue == true || shiftpublic.SETSHIFTPUBLIC_INTUE2.HasValue == true || shiftpublic.SETSHIFTPUBLIC_INWEN2.HasValue == true || shiftpublic.SETSHIFTPUBLIC_OUTMON2.HasValue == true)
                    {
                        Flag2ShiftOk = true;
                    }
                }
                else//private
                {
                    if (shiftPrivate.SETSHIFTPRIVATE_INSUN2.HasValue == true || shiftPrivate.SETSHIFTPRIVATE_INTHUR2.HasValue == true || shiftPrivate.SETSHIFTPRIVATE_INTUE2.HasValue == true || shiftPrivate.SETSHIFTPRIVATE_INWEN2.HasValue == true || shiftPrivate.SETSHIFTPRIVATE_OUTMON2.HasValue == true)
                    {
                        Flag2ShiftOk = true;
                    }
                }

                // The general legal-status row is read in any case. The branch below uses it only
                // when the person has no private row.
                leagalprivate = ClassDataBaseAsan7.asan_dbAsan7.PayRollLegalStatusPrivates.Where(w => w.PERSONALID == personalID).FirstOrDefault();
                leagalpublic = ClassDataBaseAsan7.asan_dbAsan7.PayRollLegalStatusPublics.FirstOrDefault();
                // The general insurance settings are needed whenever the person has no private
                // ones, whatever the legal status.
                if (qbimehPrivate == null)
                    qbimehPublic = ClassDataBaseAsan7.asan_dbAsan7.PayRollBIMEHPUBLICs.FirstOrDefault();// bimeh day


                if (leagalprivate == null)//melat
                {

                    // Both night-shift bounds and the Thursday shift bounds are rebuilt from hours
                    // and minutes only, so seconds are dropped.
                    nightstart = new TimeSpan(leagalpublic.LEGALSTATUSPUBLIC_STNSHIFT.Value.Hours, leagalpublic.LEGALSTATUSPUBLIC_STNSHIFT.Value.Minutes, 0);
                    nightend = new TimeSpan(leagalpublic.LEGALSTATUSPUBLIC_ETNSHIFT.Value.Hours, leagalpublic.LEGALSTATUSPUBLIC_ETNSHIFT.Value.Minutes, 0);

                    TES = new TimeSpan(leagalpublic.LEGALSTATUSPUBLIC_TBTHURSDAY.Value.Hours, leagalpublic.LEGALSTATUSPUBLIC_TBTHURSDAY.Value.Minutes, 0);// dartShift joma(az pas az azan jome ba ma'ozri i kari)
                    TEE = new TimeSpan(leagalpublic.LEGALSTATUSPUBLIC_TETHURSDAY.Value.Hours, leagalpublic.LEGALSTATUSPUBLIC_TETHURSDAY.Value.Minutes, 0);// payan shift joma


                    // An end after the start means a night window within the same day. An end
                    // before the start means the window crosses midnight: for example, 22:00 to
                    // 06:00 sets nightshift24. Equal bounds mean no night shift.
                    if (nightend.TotalMinutes > nightstart.TotalMinutes)
                    {
                        NightShiftHave = true;
                    }
                    else if (nightend.TotalMinutes < nightstart.TotalMinutes)
                    {
                        NightShiftHave = true;
                        nightshift24 = true;
                    }
                    else
                    {
                        NightShiftHave = false;
                    }

                   

                }
                else//dolati
                {
                    // With a private legal status, its own flag replaces the
                    // AbsentOverTimeDiffrence setting, and a null value counts as false.
                    if (leagalprivate.LEGALSTATUSPRIVATE_DIFFRENCEABSENTOVER != null)
                    {
                        if (leagalprivate.LEGALSTATUSPRIVATE_DIFFRENCEABSENTOVER == true)
                        {
                            flagOverAbsentDiffer = true;
                        }
                        else
                        {
                            flagOverAbsentDiffer = false;
                        }
                    }
                    else
                    {
                        flagOverAbsentDiffer = false;
                    }

                    nightstart = new TimeSpan(leagalprivate.LEGALSTATUSPRIVATE_STNSHIFT.Value.Hours, leagalprivate.LEGALSTATUSPRIVATE_STNSHIFT.Value.Minutes, 0);
                    nightend = new TimeSpan(leagalprivate.LEGALSTATUSPRIVATE_ETNSHIFT.Value.Hours, leagalprivate.LEGALSTATUSPRIVATE_ETNSHIFT.Value.Minutes, 0);

                    TES = new TimeSpan(leagalprivate.LEGALSTATUSPRIVATE_TBTHURSDAY.Value.Hours, leagalprivate.LEGALSTATUSPRIVATE_TBTHURSDAY.Value.Minutes, 0);
                    TEE = new TimeSpan(leagalprivate.LEGALSTATUSPRIVATE_TETHURSDAY.Value.Hours, leagalprivate.LEGALSTATUSPRIVATE_TETHURSDAY.Value.Minutes, 0);


                    if (nightend.TotalMinutes > nightstart.TotalMinutes)
                    {
                        NightShiftHave = true;
                    }
                    else if (nightend.TotalMinutes < nightstart.TotalMinutes)
                    {
                        nightshift24 = true;
                        NightShiftHave = true;
                    }
                    else
                    {
                        NightShiftHave = false;

                    }
                }


                // The weekly work calculation runs only after the shift, night-window and date
                // adjustments above are in place.
                CalcWeeklyWork();


                // For a new bill, the loan grid is filled and Loaded_flag is set before the
                // calculation and the form totals run. An issued bill is shown through Sadershodeh
                // instead.
                if (billState == 0)
                {
                    dtgloanfill();
                    Loaded_flag = true;
                    calculatetestbill();
                    GetSumtxt_in_Form();
                }
                else
                {

                    Sadershodeh();
                }


            }
            catch (Exception cal)
            {

                ClassExceptions.exeption(cal, "");
            }

        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {

            }
            catch (Exception rr)
            {
                
                ClassExceptions.exeption(rr,"");
            }
        }

        /// <summary>
        /// Keeps the installment amount of the selected loan row as it is before the cell edit
        /// starts, so the value from before the change is still available when the edit ends.
        /// </summary>
        private void dtgloan_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            dtgloanInsAmont = (dtgloan.SelectedItem as ClassLoan).LOAN_INSAMOUNT;
        }


       
    }
}
