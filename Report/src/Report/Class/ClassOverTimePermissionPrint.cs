/*
 * Carries one overtime-permission row for printing: person id, permission date, personnel number,
 * name, job, group, a start-and-out time text and three general string columns. It has no logic;
 * the full constructor only copies values in.
 */
using System;

namespace Report.Class
{
    public class ClassOverTimePermissionPrint
    
    {
        public int PERSONALID { set; get; }
        public DateTime PermisionDate { set; get; }
        public string PERSONAL_NPERSONAL { set; get; }
        public string PERSONAL_NAMEFAMILY { set; get; }
        public string PERSONAL_JOB { set; get; }
        public string PERSONAL_GROUPNAME { set; get; }
        /// <summary>
        /// The start and out times arrive as one preformatted string, so any formatting happens
        /// before construction.
        /// </summary>
        public string TimeStartAndOut { set; get; }
        /// <summary>
        /// نوع استعلاجی
        /// </summary>
        public string String1 { set; get; }
        /// <summary>
        /// نوع حالت شیفت
        /// </summary>
        public string String2 { set; get; }
        /// <summary>
        /// string3 differs in case from String1 and String2; it is filled from the _string3
        /// parameter.
        /// </summary>
        public string string3 { set; get; }
        public ClassOverTimePermissionPrint()
     { 
        }
        #region سازنده برای گزارش اضافه کار ها
        /// <summary>
        /// Copies each of the ten arguments into the property of the same name in declared order.
        /// Nothing is validated or trimmed, so null strings stay null.
        /// </summary>
        public ClassOverTimePermissionPrint(int _PERSONALID, DateTime _PermisionDate, string _PERSONAL_NPERSONAL, string _PERSONAL_NAMEFAMILY, string _PERSONAL_JOB, string _PERSONAL_GROUPNAME, string _TimeStartAndOut, string _String1, string _String2, string _string3)
        {
            PERSONALID = _PERSONALID;
            PermisionDate = _PermisionDate;
            PERSONAL_NPERSONAL = _PERSONAL_NPERSONAL;
            PERSONAL_NAMEFAMILY = _PERSONAL_NAMEFAMILY;
            PERSONAL_JOB = _PERSONAL_JOB;
            PERSONAL_GROUPNAME = _PERSONAL_GROUPNAME;
            TimeStartAndOut = _TimeStartAndOut;
            String1 = _String1;
            String2 = _String2;
            string3 = _string3;
        }
        #endregion

    }
}
