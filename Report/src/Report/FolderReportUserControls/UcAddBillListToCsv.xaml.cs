/*
 * Lists payroll bills for a range of months and exports them to a CSV file. The constructor loads
 * every person and calls fillBill, which reads the bills for the months between startmon and
 * endmon that are not recycled. It joins each bill to its person and binds the resulting ClassBill
 * rows to lstPersonalList. The month combo boxes reset startmon or endmon and call fillBill again.
 * The save button writes the grid's rows plus a localized header to a CSV file in a folder the
 * user picks, and menu items hand the same grid to the shared print and Excel helpers.
 */
using SharedDLL.AsanMessageBox;
using DataBase;
using SharedDLL.DocumentEngine.OperationLoad;
using MoreLinq;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for UcAddBillListToCsv.xaml
    /// </summary>
    public partial class UcAddBillListToCsv : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Every person, loaded once in the constructor; fillBill and the CSV export look up each
        /// bill's person here instead of querying per bill.
        /// </summary>
        List<PayRollPersonal> personlist = new List<PayRollPersonal>();
        /// <summary>
        /// The PayRollBill rows for the current month range, replaced on each fillBill call.
        /// </summary>
        List<PayRollBill> Billlist = new List<PayRollBill>();
        /// <summary>
        /// Supplies localized text: ChangLanguage takes a key and a default text.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public UcAddBillListToCsv()
        {
            InitializeComponent();
            using (var dbAsan7 = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                // Personnel must be loaded before fillBill, which dereferences a person for every
                // bill.
                personlist = dbAsan7.PayRollPersonals.ToList();
                fillBill();
            }
        }
        /// <summary>
        /// Builds a header row and one row per bill in memory, then writes them all at once; any
        /// exception, including a bill with no matching person, is caught and reported, so no
        /// message box follows.
        /// </summary>
        void SetcsvFileBillList()
        {
            try
            {
                string saveFilename = "";
                // Only the folder is chosen; the file name is fixed, so each export to the same
                // folder replaces the last one.
                FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                System.Windows.Forms.DialogResult result = folderDialog.ShowDialog();

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    saveFilename = folderDialog.SelectedPath + @"\" + Lang.ChangLanguage("General.PayRollBillList", "لیست فیش") + ".csv";
                }
                else
                {
                    return;
                }


                // Makes sure the file exists before the rows are built; File.CreateText below
                // truncates or creates it anyway.
                if (!System.IO.File.Exists(saveFilename))
                {
                    System.IO.File.Create(saveFilename).Close();
                }

                string delimiter = ",";
                // Each array is one CSV line; the header and every data row must keep the same
                // column order.
                List<string[]> output = new List<string[]>();


                // Add Header
                output.Add(new string[] {
                     Lang.ChangLanguage("PayRoll.PersonnelCode","کد پرسنلی"),
                     Lang.ChangLanguage("General.Name","نام"),
                     Lang.ChangLanguage("General.LastName","نام خانوادگی"),
                     Lang.ChangLanguage("PayRoll.PersonalGroup","رسته"),
                     Lang.ChangLanguage("PayRoll.FishOfTheMonth","فیش ماه"),
                     Lang.ChangLanguage("PayRoll.BasicRights","حقوق پایه"),
                     Lang.ChangLanguage("PayRoll.Reward","پاداش"),
                     Lang.ChangLanguage("PayRoll.Years","سنوات"),
                     Lang.ChangLanguage("PayRoll.Housing","مسکن"),
                     Lang.ChangLanguage("PayRoll.Grocery","خوار و بار"),
                     Lang.ChangLanguage("PayRoll.Ben","بن"),
                     Lang.ChangLanguage("PayRoll.TransportationTransportation","ایاب ذهاب"),
                     Lang.ChangLanguage("PayRoll.Truth","حق جذب"),
                     Lang.ChangLanguage("PayRoll.Commission","پورسانت"),
                     Lang.ChangLanguage("PayRoll.RightShift","حق شیفت"),
                     Lang.ChangLanguage("PayRoll.WelfareAndMotivation","رفاهی و انگیزشی"),
                     Lang.ChangLanguage("PayRoll.ChildAllowance","حق اولاد"),
                     Lang.ChangLanguage("PayRoll.Lunch","ناهاری"),
                     Lang.ChangLanguage("PayRoll.RegularOvertime","اضافه کاری عادی"),
                     Lang.ChangLanguage("PayRoll.OvertimeHolidays","اضافه کاری تعطیلات"),
                     Lang.ChangLanguage("PayRoll.SubjectNightWork","مشمول شب کاری"),
                     Lang.ChangLanguage("General.Mission","ماموریت"),
                     Lang.ChangLanguage("PayRoll.FamilyFavorites","عائله مندی"),
                     Lang.ChangLanguage("PayRoll.Hortatory","تشویقی"),
                     Lang.ChangLanguage("PayRoll.RightManagement","حق مدیریت"),
                     Lang.ChangLanguage("PayRoll.Teleworking","دورکاری"),
                     Lang.ChangLanguage("PayRoll.OtherBenefits","سایر مزایا"),
                     Lang.ChangLanguage("Fixed.UnpaidLeave","مرخصی بدون حقوق"),
                     Lang.ChangLanguage("PayRoll.Reproach","توبیخی"),
                     Lang.ChangLanguage("PayRoll.Absence","غیبت"),
                     Lang.ChangLanguage("PayRoll.DeductLoan","کسر وام"),
                     Lang.ChangLanguage("Fixed.SickLeave","مرخصی استعلاجی"),
                     Lang.ChangLanguage("General.Tax","مالیات"),
                     Lang.ChangLanguage("PayRoll.InsuranceDeduction","کسر بیمه"),
                     Lang.ChangLanguage("PayRoll.TotalSalaryBenefits","مجموع حقوق مزایا"),
                     Lang.ChangLanguage("PayRoll.TheTotalDeficit","مجموع کسری"),
                     Lang.ChangLanguage("PayRoll.NetPaymentReceipt","خالص مبلغ پرداختی فیش"),
                     "ساعت اضافه کاری",
                     "ساعت اضافه کاری تعطیلات",
                     "ساعت غیبت"
                });
                // Rows come back from lstPersonalList through GridManager rather than from the
                // billp field.
                var billp = SharedDLL.fld_ControlClass.classes.GridManager<ClassBill>.GetFilteredSortData(lstPersonalList);
                foreach (var item in billp)
                {
                    // A bill with no matching person leaves person null, and the next member
                    // access throws into the catch below.
                    var person = personlist.Where(w => w.PERSONALID == item.PersonalID).FirstOrDefault();
                    // Hours are converted to whole minutes, for example 1.5 hours → 90 minutes, so
                    // they can be written as hours:minutes below.
                    int t1 = int.Parse(Math.Round((item.BILL_OVERTIMEHOURS * 60), 0).ToString());
                    int t2 = int.Parse(Math.Round((item.BILL_ABSENCEHOURS * 60), 0).ToString());
                    int t3 = int.Parse(Math.Round((item.BILL_OFRIDAYHOURS * 60), 0).ToString());

                    // The last three values are t1, t3, t2 to match the header order of overtime,
                    // holiday overtime and absence; 90 minutes becomes "1:30".
                    output.Add(new string[] {
                         person.PERSONAL_NPERSSONAL,
                         person.PERSONAL_NAME,
                         person.PERSONAL_FAMILY,
                         person.PERSONAL_GNAME,
                         item.monthname,
                         item.BILL_BPAYMENT.ToString(),
                         item.BILL_REWARD.ToString(),
                         item.BILL_YEARS.ToString(),
                         item.BILL_HOUSING.ToString(),
                         item.BILL_GROCERY.ToString(),
                         item.BILL_BEN.ToString(),
                         item.BILL_TRANSPORTATION.ToString(),
                         item.BILL_EFFICIENCY.ToString(),
                         item.BILL_FEE.ToString(),
                         item.BILL_SHIFTS.ToString(),
                         item.BILL_RefahAndAngize.ToString(),
                         item.BILL_DESCENDANTS.ToString(),
                         item.BILL_LUNCH.ToString(),
                         item.BILL_NOVERTIME.ToString(),
                         item.BILL_OFRIDAY.ToString(),
                         item.BILL_WANIGHT.ToString(),
                         item.BILL_MISSION.ToString(),
                         item.BILL_FAMILYRIGHT.ToString(),
                         item.BILL_PERSUADE.ToString(),
                         item.BILL_DLAW.ToString(),
                         item.BILL_AAD.ToString(),
                         item.BILL_OTHERMAZAYA.ToString(),
                         item.BILL_NOPAYMENT.ToString(),
                         item.BILL_REBUK.ToString(),
                         item.BILL_ABSENCE.ToString(),
                         item.BILL_INSLOANS.ToString(),
                         item.BILL_SICK.ToString(),
                         item.BILL_TAX.ToString(),
                         item.BILL_SPINSURNCE.ToString(),
                         item.BILL_NOMOUNTH.ToString(),
                         item.BILL_DEDUCTIONS.ToString(),
                         item.BILL_NPAYMENT.ToString(),
                         (t1/60)+":"+(t1%60),
                         (t3/60)+":"+(t3%60),
                         (t2/60)+":"+(t2%60)
                    });
                }
                // Each row's fields are joined with commas into one line.
                int length = output.Count;
                using (System.IO.TextWriter tw = System.IO.File.CreateText(saveFilename))
                {
                    for (int index = 0; index < length; index++)
                    {
                        tw.WriteLine(string.Join(delimiter, output[index]));
                    }
                }
                // Shown only after every line has been written without an exception.
                csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.PreparationFinishedFiles", "تهیه فایل به اتمام رسید"));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// The rows bound to the grid; rebuilt from scratch on every fillBill call.
        /// </summary>
        List<ClassBill> billp = new List<ClassBill>();
        /// <summary>
        /// One-based month numbers chosen in the From and To combo boxes; both start at 1, so the
        /// first load shows month 1 only.
        /// </summary>
        int startmon = 1;
        int endmon = 1;

        /// <summary>
        /// Reads bills between the two chosen months, skips those marked recycled (null counts as
        /// not recycled), and turns each into a ClassBill with missing amounts set to 0.
        /// </summary>
        void fillBill()
        {
            using (var dbAsan7 = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                billp = new List<ClassBill>();
                // The bounds are swapped when the From month is later, so From 5 and To 2 still
                // selects months 2 to 5.
                if (startmon > endmon)
                {
                    Billlist = dbAsan7.PayRollBills.Where(w => w.BILL_MONTHNUM >= endmon && w.BILL_MONTHNUM <= startmon&& (w.BILL_Recycle==null || w.BILL_Recycle == false)).ToList();
                }
                else
                {
                    Billlist = dbAsan7.PayRollBills.Where(w => w.BILL_MONTHNUM >= startmon && w.BILL_MONTHNUM <= endmon && (w.BILL_Recycle == null || w.BILL_Recycle == false)).ToList();
                }
                // Row numbers restart at 1 on each reload and follow the order the database
                // returns the bills.
                int i = 1;
                foreach (var item in Billlist)
                {
                    // Uses the in-memory person list; if a bill has no match, person is null and
                    // the initializer throws out of fillBill.
                    var person = personlist.Where(w => w.PERSONALID == item.PERSONALID).FirstOrDefault();
                    ClassBill temp = new ClassBill()
                    {
                        Row = i++,
                        NPERSONAL = person.PERSONAL_NPERSSONAL,
                        namefamily = person.PERSONAL_NAME + " " + person.PERSONAL_FAMILY,
                        PersonalGroup = person.PERSONAL_GNAME,
                        PersonalID = person.PERSONALID,
                        monthname = item.BILL_MONTHNUM.ToString(),
                        BILL_BPAYMENT = item.BILL_BPAYMENT ?? 0,
                        BILL_REWARD = item.BILL_REWARD ?? 0,
                        BILL_YEARS = item.BILL_YEARS ?? 0,
                        BILL_HOUSING = item.BILL_HOUSING ?? 0,
                        BILL_GROCERY = item.BILL_GROCERY ?? 0,
                        BILL_BEN = item.BILL_BEN ?? 0,
                        BILL_TRANSPORTATION = item.BILL_TRANSPORTATION ?? 0,
                        BILL_EFFICIENCY = item.BILL_EFFICIENCY ?? 0,
                        BILL_FEE = item.BILL_FEE ?? 0,
                        BILL_SHIFTS = item.BILL_SHIFTS ?? 0,
                        BILL_RefahAndAngize = item.BILL_RefahAndAngize ?? 0,
                        BILL_DESCENDANTS = item.BILL_DESCENDANTS ?? 0,
                        BILL_LUNCH = item.BILL_LUNCH ?? 0,
                        BILL_NOVERTIME = item.BILL_NOVERTIME ?? 0,
                        BILL_OFRIDAY = item.BILL_OFRIDAY ?? 0,
                        BILL_WANIGHT = item.BILL_WANIGHT ?? 0,
                        BILL_MISSION = item.BILL_MISSION ?? 0,
                        BILL_FAMILYRIGHT = item.BILL_FAMILYRIGHT ?? 0,
                        BILL_PERSUADE = item.BILL_PERSUADE ?? 0,
                        BILL_DLAW = item.BILL_DLAW ?? 0,
                        BILL_AAD = item.BILL_AAD ?? 0,
                        BILL_OTHERMAZAYA = item.BILL_OTHERMAZAYA ?? 0,
                        BILL_NOPAYMENT = item.BILL_NOPAYMENT ?? 0,
                        BILL_REBUK = item.BILL_REBUK ?? 0,
                        BILL_ABSENCE = item.BILL_ABSENCE ?? 0,
                        BILL_INSLOANS = item.BILL_INSLOANS ?? 0,
                        BILL_SICK = item.BILL_SICK ?? 0,
                        BILL_TAX = item.BILL_TAX ?? 0,
                        BILL_SPINSURNCE = item.BILL_SPINSURNCE ?? 0,
                        BILL_NOMOUNTH = (item.BILL_NOMOUNTH ?? 0),
                        BILL_DEDUCTIONS = item.BILL_DEDUCTIONS ?? 0,
                        BILL_NPAYMENT = item.BILL_NPAYMENT ?? 0,
                        BILL_HOLYDEYOVERTIME = item.BILL_OFRIDAYHOURS ?? 0,
                        BILL_OVERTIMEHOURS = item.BILL_OVERTIMEHOURS ?? 0,
                        BILL_ABSENCEHOURS = item.BILL_ABSENCEHOURS ?? 0,
                        Bill_OverTime_str = GetTimeSpanFromDecimal(item.BILL_OVERTIMEHOURS ?? 0),
                        Bill_OverTimeHoliday_str = GetTimeSpanFromDecimal(item.BILL_OFRIDAYHOURS ?? 0),
                    };
                    billp.Add(temp);
                }
                // Rebinding to a new list replaces the grid's rows on every reload.
                lstPersonalList.ItemsSource = billp;
            }
        }

        /// <summary>
        /// Formats fractional hours as "hours : minutes", for example 2.75 → floor 2, fraction 0.75
        /// → 45 minutes → "2 : 45".
        /// </summary>
        string GetTimeSpanFromDecimal(double item)
        {
            double fractional = item - Math.Floor(item);
            // Minutes are rounded to the nearest whole minute from the fractional hour.
            int minute = (int)Math.Round(60 * fractional);
            return Math.Floor(item).ToString("f0") + " : " + minute.ToString("f0");
        }

        private void CmbFrom_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is zero-based, so the first combo item is month 1; the grid
                // reloads as soon as the list closes.
                startmon = CmbFrom.SelectedIndex + 1;
                fillBill();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void CmbTo_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Sets the upper end of the range the same way as CmbFrom and reloads the grid.
                endmon = CmbTo.SelectedIndex + 1;
                fillBill();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        bool orderType = true;

        /// <summary>
        /// The export catches its own exceptions, so none escape this click handler.
        /// </summary>
        private void btnFilesave_Click(object sender, RoutedEventArgs e)
        {
            SetcsvFileBillList();
        }

        private void MenuPrintTableDeposit_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Hands the grid and the viewdev element to the shared print helper with the same
                // numeric id used by the Excel export.
                new csGeneralSettingControlOperation().PrintDev(lstPersonalList, viewdev, 1712);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Hands the grid to the shared Excel helper with a fixed report title.
                new csGeneralSettingControlOperation().ExcelExport(lstPersonalList, "گزارش لیست فیش", 1712);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
