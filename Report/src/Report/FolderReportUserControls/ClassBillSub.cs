/*
 * Holds one PERSONALID's time figures as strings, fee and count figures as doubles, company and
 * message text, and a date, as a flat record for a report. Values go in through the setters or the
 * full constructor, which copies each argument unchanged. The parameterless constructor leaves all
 * of them at their defaults.
 */
using DataBase;
using SharedDLL;
using System;
using System.Windows;
using System.Windows.Markup;

namespace Report.FolderReportUserControls
{
    public class ClassBillSub
    {
        //mohasebat kasrejazb
        public int PERSONALID { get; set; }
        /// <summary>
        /// The time values are strings, so this class does no arithmetic on them; whoever builds
        /// them sets any format they follow.
        /// </summary>
        public string AbsentTime { get; set; }
        public string LeaveTime { get; set; }
        public string RemindLeaveTime { get; set; }
        public string MissionTime { get; set; }
        public string EzafeKatiTime { get; set; }
        public string DirkardTime { get; set; }
        public string FridayTime { get; set; }
        /// <summary>
        /// Not a constructor parameter, so it stays null unless set afterwards.
        /// </summary>
        public string SumEzafeKatiTime { get; set; }
        public double MissionFee { get; set; }
        public double AbsentFee { get; set; }
        public double DirkardFee { get; set; }
        public double EzafeKariFee { get; set; }
        public double NightFee { get; set; }
        public double NightTimeOver { get; set; }
        public double DaylyFee { get; set; }      
        public double NumberOfDayWork { get; set; }
        public string Companyname { get; set; }
        public string Companyaddress { get; set; }
        public string companyTell { get; set; }
        public string ShoarTabligh { get; set; }
        public string Payam { get; set; }
        public string Payam1 { get; set; }
        public string Payam2 { get; set; }
        public string Payam3 { get; set; }
        public DateTime DateSet { get; set; }

        /// <summary>
        /// Parameter order differs from declaration order. _MissionTime comes before
        /// _RemindLeaveTime, _NightTimeOver comes before _NightFee, and _FridayTime comes last, so
        /// a positional call must follow this list rather than the property list.
        /// </summary>
        public ClassBillSub(int _PERSONALID, string _AbsentTime, string _LeaveTime, string _MissionTime, string _RemindLeaveTime, 
            string _EzafeKatiTime, string _DirkardTime, double  _MissionFee, double  _AbsentFee, double  _DirkardFee, double  _EzafeKariFee, 
            string _Companyname, string _Companyaddress, string _companyTell, string _ShoarTabligh, string _Payam, string _Payam1, 
            string _Payam2, string _Payam3, DateTime _DateSet, double  _NightTimeOver, double  _NightFee, double  _DaylyFee, 
            double  _NumberOfDayWork, string _FridayTime)
        {
            PERSONALID = _PERSONALID;
            AbsentTime = _AbsentTime;
            LeaveTime = _LeaveTime;
            MissionTime = _MissionTime;
            RemindLeaveTime = _RemindLeaveTime;
            EzafeKatiTime = _EzafeKatiTime;
            DirkardTime = _DirkardTime;
            MissionFee = _MissionFee;
            AbsentFee = _AbsentFee;
            DirkardFee = _DirkardFee;
            EzafeKariFee = _EzafeKariFee;
            Companyname = _Companyname;
            Companyaddress = _Companyaddress;
            companyTell = _companyTell;
            ShoarTabligh = _ShoarTabligh;
            FridayTime = _FridayTime;
            Payam = _Payam;
            Payam1 = _Payam1;
            Payam2 = _Payam2;
            Payam3 = _Payam3;
            DateSet = _DateSet;
            NightTimeOver = _NightTimeOver;
            NightFee = _NightFee;
            DaylyFee = _DaylyFee;
            NumberOfDayWork = _NumberOfDayWork;
        }

        /// <summary>
        /// Leaves strings null, numbers at zero and DateSet at DateTime.MinValue.
        /// </summary>
        public ClassBillSub()
        {
        }
    }
}
