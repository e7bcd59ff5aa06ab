/*
 * Holds one printed person entry with company, personal details, amounts, shift fields and a print
 * date. It has no constructor of its own, so instances are created empty and filled by setting
 * properties.
 */
using System;
using DataBase;
using ReportPayroll;

namespace StandardPayroll.Class
{
    public class PrintPrivate
    {
        public int Row { get; set; }
        public int HeaderID { get; set; }
        public int PersonID { get; set; }
        public string CompanyName { get; set; }
        public string CompanyAddress { get; set; }
        public string Mahiat { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        public string FatherName { get; set; }
        public DateTime? BirthDate { get; set; }
        public string ShSh { get; set; }
        public string Tel { get; set; }
        public string Mobile { get; set; }
        public string NationalCode { get; set; }
        public string FromCity { get; set; }
        public string Address { get; set; }
        public DateTime? EmployeeDate { get; set; }
        /// <summary>
        /// The amounts are nullable decimals, so an unset value stays null rather than zero.
        /// </summary>
        public decimal? FixedInCome { get; set; }
        public decimal? house { get; set; }
        public decimal? KharBar { get; set; }
        public decimal? AeleMAndi { get; set; }
        public decimal? Bon { get; set; }
        /// <summary>
        /// TotalAmount is set on its own, and nothing here computes it from the amounts above or
        /// keeps it equal to their sum.
        /// </summary>
        public decimal? TotalAmount { get; set; }
        /// <summary>
        /// Shift hours and minutes are strings, so no numeric range is checked here.
        /// </summary>
        public string ShiftDayHour { get; set; }
        public string ShiftDayMin { get; set; }
        public string ShiftWeekHour { get; set; }
        public string ShiftWeekMin { get; set; }
        public DateTime? PrintDate { get; set; }
        public string AgreementBetween { get; set; }

    }
}
