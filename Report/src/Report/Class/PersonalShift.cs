/*
 * Loads weekly work schedules from the database and uses them to split one day's actual entry and
 * exit times into overtime, absence and night time. Each PersonalShift holds a person id and, for
 * every day from Saturday to Friday, two scheduled shifts given as in and out times of day.
 * GetPersonalShift reads per-person rows, and GetPersonalShiftPublic reads general rows with id 0.
 * GetLegalTimeOnDay loads the person's rows and falls back to the general rows when none exist. It
 * then picks the weekday's four times and hands them, with a fixed 20:00–06:00 night window, to
 * Calculate_Time, which does the arithmetic.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Report.Class
{
    public class PersonalShift
    {
        /// <summary>
        /// This is zero for rows built from the general schedule and the person's id for per-person
        /// rows; GetLegalTimeOnDay filters on it.
        /// </summary>
        public int PersonalID { set; get; }

        /// <summary>
        /// The first-shift start for each weekday, as a time of day. Calculate_Time reads a day as
        /// having no schedule when both of its starts are zero.
        /// </summary>
        public TimeSpan SathurdayIN_1 { set; get; }
        public TimeSpan SundayIN_1 { set; get; }
        public TimeSpan MondayIN_1 { set; get; }
        public TimeSpan tuesdayIN_1 { set; get; }
        public TimeSpan wednesdayIN_1 { set; get; }
        public TimeSpan thursdayIN_1 { set; get; }
        public TimeSpan FridayIN_1 { set; get; }

        /// <summary>
        /// The second-shift start for each weekday. Calculate_Time treats TimeSpan.Zero here as no
        /// second shift when the person stays past the end of the first shift.
        /// </summary>
        public TimeSpan SathurdayIN_2 { set; get; }
        public TimeSpan SundayIN_2 { set; get; }
        public TimeSpan MondayIN_2 { set; get; }
        public TimeSpan tuesdayIN_2 { set; get; }
        public TimeSpan wednesdayIN_2 { set; get; }
        public TimeSpan thursdayIN_2 { set; get; }
        public TimeSpan FridayIN_2 { set; get; }

        /// <summary>
        /// The first-shift end for each weekday. Calculate_Time processes the first shift only when
        /// this is later than the actual entry.
        /// </summary>
        public TimeSpan SathurdayOut_1 { set; get; }
        public TimeSpan SundayOut_1 { set; get; }
        public TimeSpan MondayOut_1 { set; get; }
        public TimeSpan tuesdayOut_1 { set; get; }
        public TimeSpan wednesdayOut_1 { set; get; }
        public TimeSpan thursdayOut_1 { set; get; }
        public TimeSpan FridayOut_1 { set; get; }

        /// <summary>
        /// The second-shift end for each weekday. The second-shift part of Calculate_Time runs only
        /// when this is later than the actual entry.
        /// </summary>
        public TimeSpan SathurdayOut_2 { set; get; }
        public TimeSpan SundayOut_2 { set; get; }
        public TimeSpan MondayOut_2 { set; get; }
        public TimeSpan tuesdayOut_2 { set; get; }
        public TimeSpan wednesdayOut_2 { set; get; }
        public TimeSpan thursdayOut_2 { set; get; }
        public TimeSpan FridayOut_2 { set; get; }

        public PersonalShift()
        {
            
        }

        /// <summary>
        /// کانستراکتور آبجکت پیشفرض
        /// </summary>
        /// <param name="_personalID"></param>
        /// <param name="_SathurdayIN_1"></param>
        /// <param name="_SundayIN_1"></param>
        /// <param name="_MondayIN_1"></param>
        /// <param name="_tuesdayIN_1"></param>
        /// <param name="_wednesdayIN_1"></param>
        /// <param name="_thursdayIN_1"></param>
        /// <param name="_FridayIN_1"></param>
        /// <param name="_SathurdayIN_2"></param>
        /// <param name="_SundayIN_2"></param>
        /// <param name="_MondayIN_2"></param>
        /// <param name="_tuesdayIN_2"></param>
        /// <param name="_wednesdayIN_2"></param>
        /// <param name="_thursdayIN_2"></param>
        /// <param name="_FridayIN_2"></param>
        /// <param name="_SathurdayOut_1"></param>
        /// <param name="_SundayOut_1"></param>
        /// <param name="_MondayOut_1"></param>
        /// <param name="_tuesdayOut_1"></param>
        /// <param name="_wednesdayOut_1"></param>
        /// <param name="_thursdayOut_1"></param>
        /// <param name="_FridayOut_1"></param>
        /// <param name="_SathurdayOut_2"></param>
        /// <param name="_SundayOut_2"></param>
        /// <param name="_MondayOut_2"></param>
        /// <param name="_tuesdayOut_2"></param>
        /// <param name="_wednesdayOut_2"></param>
        /// <param name="_thursdayOut_2"></param>
        /// <param name="_FridayOut_2"></param>
        public PersonalShift(int _personalID, TimeSpan _SathurdayIN_1, TimeSpan _SundayIN_1, TimeSpan _MondayIN_1, TimeSpan _tuesdayIN_1,
           TimeSpan _wednesdayIN_1, TimeSpan _thursdayIN_1, TimeSpan _FridayIN_1, TimeSpan _SathurdayIN_2, TimeSpan _SundayIN_2,
           TimeSpan _MondayIN_2, TimeSpan _tuesdayIN_2, TimeSpan _wednesdayIN_2, TimeSpan _thursdayIN_2, TimeSpan _FridayIN_2,
           TimeSpan _SathurdayOut_1, TimeSpan _SundayOut_1, TimeSpan _MondayOut_1, TimeSpan _tuesdayOut_1, TimeSpan _wednesdayOut_1,
           TimeSpan _thursdayOut_1, TimeSpan _FridayOut_1, TimeSpan _SathurdayOut_2, TimeSpan _SundayOut_2, TimeSpan _MondayOut_2,
           TimeSpan _tuesdayOut_2, TimeSpan _wednesdayOut_2, TimeSpan _thursdayOut_2, TimeSpan _FridayOut_2)
        {
            // The 28 times arrive in four groups (all first starts, all second starts, all first
            // ends, all second ends), each group running Saturday to Friday.
            this.PersonalID = _personalID;

            this.SathurdayIN_1 = _SathurdayIN_1;
            this.SundayIN_1 = _SundayIN_1;
            this.MondayIN_1 = _MondayIN_1;
            this.tuesdayIN_1 = _tuesdayIN_1;
            this.wednesdayIN_1 = _wednesdayIN_1;
            this.thursdayIN_1 = _thursdayIN_1;
            this.FridayIN_1 = _FridayIN_1;

            this.SathurdayIN_2 = _SathurdayIN_2;
            this.SundayIN_2 = _SundayIN_2;
            this.MondayIN_2 = _MondayIN_2;
            this.tuesdayIN_2 = _tuesdayIN_2;
            this.wednesdayIN_2 = _wednesdayIN_2;
            this.thursdayIN_2 = _thursdayIN_2;
            this.FridayIN_2 = _FridayIN_2;

            this.SathurdayOut_1 = _SathurdayOut_1;
            this.SundayOut_1 = _SundayOut_1;
            this.MondayOut_1 = _MondayOut_1;
            this.tuesdayOut_1 = _tuesdayOut_1;
            this.wednesdayOut_1 = _wednesdayOut_1;
            this.thursdayOut_1 = _thursdayOut_1;
            this.FridayOut_1 = _FridayOut_1;

            this.SathurdayOut_2 = _SathurdayOut_2;
            this.SundayOut_2 = _SundayOut_2;
            this.MondayOut_2 = _MondayOut_2;
            this.tuesdayOut_2 = _tuesdayOut_2;
            this.wednesdayOut_2 = _wednesdayOut_2;
            this.thursdayOut_2 = _thursdayOut_2;
            this.FridayOut_2 = _FridayOut_2;
        }

        /// <summary>
        /// Builds one PersonalShift for every row of the per-person schedule table and returns them
        /// as a list, materializing the whole table on each call.
        /// </summary>
        public static List<PersonalShift> GetPersonalShift()//برای خواندن شیفت شخصی
        {
            // Each column is turned into text and parsed back as a DateTime, keeping only
            // TimeOfDay, so any date part is dropped. If DateTime.Parse cannot read a value's text
            // under the current culture, it throws FormatException and no list is returned.
            List<PersonalShift> ps = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollSetShiftPrivates.Select(s => new PersonalShift((int)s.PERSONALID,
                DateTime.Parse(s.SETSHIFTPRIVATE_INSAT1.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPRIVATE_INSUN1.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPRIVATE_INMON1.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPRIVATE_INTUE1.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPRIVATE_INWEN1.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPRIVATE_INTHUR1.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPRIVATE_INFRI1.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPRIVATE_INSAT2.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPRIVATE_INSUN2.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPRIVATE_INMON2.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPRIVATE_INTUE2.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPRIVATE_INWEN2.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPRIVATE_INTHUR2.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPRIVATE_INFRI2.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPRIVATE_OUTSAT1.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPRIVATE_OUTSUN1.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPRIVATE_OUTMON1.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPRIVATE_OUTTUE1.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPRIVATE_OUTWEN1.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPRIVATE_OUTTHUR1.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPRIVATE_OUTFRI1.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPRIVATE_OUTSAT2.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPRIVATE_OUTSUN2.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPRIVATE_OUTMON2.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPRIVATE_OUTTUE2.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPRIVATE_OUTWEN2.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPRIVATE_OUTTHUR2.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPRIVATE_OUTFRI2.ToString()).TimeOfDay)).ToList();
            return ps;
        }

        /// <summary>
        /// Uses the same conversion as GetPersonalShift, but over the general schedule table, with
        /// PersonalID fixed at 0 for every row.
        /// </summary>
        public static List<PersonalShift> GetPersonalShiftPublic()//برای خواندن شیفت عمومی
        {
            List<PersonalShift> ps = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.PayRollSetShiftPublics.Select(s => new PersonalShift(0,
                DateTime.Parse(s.SETSHIFTPUBLIC_INSAT1.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPUBLIC_INSUN1.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPUBLIC_INMON1.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPUBLIC_INTUE1.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPUBLIC_INWEN1.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPUBLIC_INTHUR1.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPUBLIC_INFRI1.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPUBLIC_INSAT2.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPUBLIC_INSUN2.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPUBLIC_INMON2.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPUBLIC_INTUE2.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPUBLIC_INWEN2.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPUBLIC_INTHUR2.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPUBLIC_INFRI2.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPUBLIC_OUTSAT1.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPUBLIC_OUTSUN1.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPUBLIC_OUTMON1.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPUBLIC_OUTTUE1.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPUBLIC_OUTWEN1.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPUBLIC_OUTTHUR1.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPUBLIC_OUTFRI1.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPUBLIC_OUTSAT2.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPUBLIC_OUTSUN2.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPUBLIC_OUTMON2.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPUBLIC_OUTTUE2.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPUBLIC_OUTWEN2.ToString()).TimeOfDay,
                DateTime.Parse(s.SETSHIFTPUBLIC_OUTTHUR2.ToString()).TimeOfDay, DateTime.Parse(s.SETSHIFTPUBLIC_OUTFRI2.ToString()).TimeOfDay)).ToList();
            return ps;
        }

        /// <summary>
        /// Computes overtime, absence and night time for one day from the actual entry and exit
        /// times of day. It rereads the schedule table on every call.
        /// </summary>
        public static void GetLegalTimeOnDay(DayOfWeek day, TimeSpan EntryTime, TimeSpan ExitTime, int PersonalID, out TimeSpan OverTime, out TimeSpan AbsentTime, out TimeSpan NightTime)
        {
            //روال برگرداندن زمان قانونی اضافه کار بوسیله این متد جانمایزی شده که درصورتمند نیاز شود تغیر نماییم
            /*در مدت زمان مشخص شده*/

            //دریافت شیفت کاری شخص مورد نظر
            List<PersonalShift> ListPSAll = GetPersonalShift();
            ListPSAll = ListPSAll.Where(p => p.PersonalID == PersonalID).ToList();//فیلتر کردن رکورد های مورد نظر

            // These locals receive the results of each Calculate_Time call. They stay zero if the
            // loop never runs, for example when both tables are empty.
            TimeSpan OT = new TimeSpan(0, 0, 0);
            TimeSpan NT = new TimeSpan(0, 0, 0);
            TimeSpan AT = new TimeSpan(0, 0, 0);

            // C# requires every out parameter to be assigned before the method returns, so they
            // are zeroed here and overwritten at the end.
            NightTime = new TimeSpan(0, 0, 0);
            AbsentTime = new TimeSpan(0, 0, 0);
            OverTime = new TimeSpan(0, 0, 0);

            //برای کنترل شیفت عمومی
            if (ListPSAll.Count() == 0)
            {
                // When the person has no rows of their own, every general schedule row is used
                // instead.
                ListPSAll = GetPersonalShiftPublic();
            }

            long sj = 0, OneMinuteInLegalOver = 0, minuteLegalOverFirst = 0, minuteLegalOverSecond = 0,minuteLegalOverLong=0;
            // The night window runs from 20:00 to 06:00 the next day. Because the start is later
            // than the end, Calculate_Time moves the end to 30:00.
            TimeSpan SNT = new TimeSpan(20, 0, 0);
            TimeSpan ENT = new TimeSpan(6, 0, 0);

            

            // Each row overwrites OT, AT and NT instead of adding to them, so with several rows
            // only the last row's result reaches the out parameters.
            foreach (PersonalShift ListPS in ListPSAll)
            {
                // Every DayOfWeek value has a case, so each row contributes exactly one weekday's
                // four schedule times.
                switch (day)
                {
                    case DayOfWeek.Saturday:
                       Calculate_Time(ListPS.SathurdayIN_1, ListPS.SathurdayOut_1, ListPS.SathurdayIN_2, ListPS.SathurdayOut_2, EntryTime, ExitTime, SNT, ENT, out OT, out AT, out NT);
                        break;
                    case DayOfWeek.Sunday:
                        Calculate_Time(ListPS.SundayIN_1, ListPS.SundayOut_1, ListPS.SundayIN_2, ListPS.SundayOut_2, EntryTime, ExitTime, SNT, ENT, out OT, out AT, out NT);
                        break;
                    case DayOfWeek.Monday:
                        Calculate_Time(ListPS.MondayIN_1, ListPS.MondayOut_1, ListPS.MondayIN_2, ListPS.MondayOut_2, EntryTime, ExitTime, SNT, ENT, out OT, out AT, out NT);
                        break;
                    case DayOfWeek.Tuesday:
                         Calculate_Time(ListPS.tuesdayIN_1, ListPS.tuesdayOut_1, ListPS.tuesdayIN_2, ListPS.tuesdayOut_2, EntryTime, ExitTime, SNT, ENT, out OT, out AT, out NT);
                        break;
                    case DayOfWeek.Wednesday:
                        Calculate_Time(ListPS.wednesdayIN_1, ListPS.wednesdayOut_1, ListPS.wednesdayIN_2, ListPS.wednesdayOut_2, EntryTime, ExitTime, SNT, ENT, out OT, out AT, out NT);
                        break;
                    case DayOfWeek.Thursday:
                        Calculate_Time(ListPS.thursdayIN_1, ListPS.thursdayOut_1, ListPS.thursdayIN_2, ListPS.thursdayOut_2, EntryTime, ExitTime,SNT,ENT, out OT, out AT, out NT);
                        break;
                    case DayOfWeek.Friday:
                       Calculate_Time(ListPS.FridayIN_1, ListPS.FridayOut_1, ListPS.FridayIN_2, ListPS.FridayOut_2, EntryTime, ExitTime, SNT, ENT, out OT, out AT, out NT);
                        break;
                }
                    
            }
            NightTime = NT;
            OverTime = OT;
            AbsentTime = AT;
        }


        /// <summary>
        /// متدی برای محاسبه زمان اضافه کار در یک ردیف شیفت
        /// </summary>
        /// <param name="v1">زمان ورود شیفت1</param>
        /// <param name="o1">زمان خروج شیفت1</param>
        /// <param name="v2">زمان ورود شیفت2</param>
        /// <param name="o2">زمان خروج شیفت2</param>
        /// <param name="entry">زمان ورود واقعی</param>
        /// <param name="exit">زمان خروج واقعی</param>
        /// <param name="SNT">شروع شیفت شب</param>
        /// <param name="ENT">پایان شیفت شب</param>
        /// <param name="OT">زمان اضافه کار</param>
        /// <param name="AT">زمان غبت</param>
        /// <param name="NT">زمان اضافه کار شب</param>
        public static void Calculate_Time(TimeSpan v1, TimeSpan o1, TimeSpan v2, TimeSpan o2, TimeSpan entry, TimeSpan exit, TimeSpan SNT, TimeSpan ENT, out TimeSpan OT, out TimeSpan AT, out TimeSpan NT)
        {
            // The results are sums of the differences added by the blocks below. The blocks do not
            // exclude each other, so more than one of them can add to the same result.
            OT = new TimeSpan(00, 00, 00);
            NT = new TimeSpan(00, 00, 00);
            AT = new TimeSpan(00, 00, 00);
            // This rolls the night end past midnight when the window wraps. SNT 20:00 with ENT
            // 06:00 gives ENT 30:00, so an exit below 24:00 is never later than ENT.
            if (SNT > ENT) ENT = new TimeSpan(24, 00, 0) + ENT;
            //حالتی که هیج ورود و خروجی برای شخص ثبت نشده باشد
            if (v1 == v2 && v1 == TimeSpan.Parse("00:00:00"))
            {
                // This applies only when both shift starts are midnight: time before SNT counts as
                // overtime and time after it as night time. With entry 08:00, exit 22:00 and SNT
                // 20:00, the result is OT 12:00 and NT 02:00. Zero o1 and o2 then keep the later
                // blocks from running.
                if (SNT > entry && SNT >= exit)
                {
                    OT += exit - entry;
                }
                else if (SNT > entry && SNT <exit)
                {
                    OT += SNT - entry;
                    NT += exit - SNT;
                }
            }
            //*******************
            //اگر زمان خروج بیشتر از زمان ورود باشد
            if (o1 > entry)
            {
                // This branch runs when the first shift ends after the actual entry. An arrival
                // before v1 adds the early part as overtime, and an arrival at or after v1 adds
                // the lateness as absence. With v1 08:00, entry 07:30 gives OT 00:30 and entry
                // 08:15 gives AT 00:15.
                if (v1 > entry)
                {
                    OT += v1 - entry;
                }
                else if (entry >= v1)
                {
                    AT += entry - v1;
                }

                // Leaving at or before the first shift's end adds the early leave as absence, but
                // only when exit is after entry. For example, o1 12:00 with exit 11:40 adds AT
                // 00:20.
                if (o1 >= exit)
                {
                    if (exit > entry)
                        AT += o1 - exit;
                }

                // Staying past o1 adds overtime up to exit, or only up to v2 when a second shift
                // starts before exit; a zero v2 counts as no second shift. With o1 12:00, v2 13:00
                // and exit 14:00, this adds OT 01:00. Both SNT branches add the same amounts.
                if (o1 < exit)
                {
                    if (SNT >= exit)//اگر زمان شروع شیفت شب قبل از خروج باشد
                    {
                        if (v2 >= exit || v2 == TimeSpan.Zero) //فقط برای آخر هفته حائز اهمیت می باشد
                            OT += exit - o1;
                        else if (v2 < exit)
                        {
                            OT += v2 - o1;
                        }
                    }
                    else if (SNT < exit)
                    {
                        if (v2 >= exit || v2 == TimeSpan.Zero)
                        {
                            OT += exit - o1;
                        }
                        else if (v2 < exit)
                            OT += v2 - o1;
                    }

                }

            }
            //******************

            if ((entry > o1 || exit > v2) && o2 > entry)
            {
                // This block needs o2 after entry, plus an arrival after o1 or an exit after v2.
                // An arrival between o1 and v2 adds the wait as overtime, and a later arrival adds
                // the lateness as absence. With o1 12:00, v2 13:00 and entry 12:30, the result is
                // OT 00:30.
                if (entry > o1 && v2 >= entry)
                {
                    OT += v2 - entry;
                }
                else if (entry > o1 && v2 < entry)
                {
                    AT += entry - v2;
                }

                // Leaving before the second shift's end adds the missing part as absence, without
                // comparing exit to entry.
                if (o2 > exit)
                {
                    AT += o2 - exit;

                }
                else if (exit >= o2)
                {
                    // When exit is at or before the night start, all time after o2 counts as
                    // overtime. For example, o2 17:00 with exit 19:00 gives OT 02:00.
                    if (SNT >= exit)
                        OT += exit - o2;//اگر زمان شروع شیفت شب قبل از خروج باشد
                    else if (SNT < exit)
                    {
                        // When exit is past SNT and within the rolled ENT, the whole span from o2
                        // counts as night time. With o2 17:00, exit 21:00 and SNT 20:00, the
                        // result is NT 04:00.
                        if (ENT >= o2 && ENT >= exit)
                        {
                            NT += exit - o2;
                        }
                        else if (exit > ENT)
                        {
                            // An exit after ENT splits the stay into night time up to ENT and
                            // overtime beyond it. With ENT rolled to 30:00, this needs an exit
                            // past 30 hours.
                            NT += ENT - o2;
                            OT += exit - ENT;
                        }
                    }
                }
                
            }
        }
    }
}
