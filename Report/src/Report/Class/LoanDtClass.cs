/*
 * Holds one loan line for a report: the person's id, number and name, the loan's name and
 * description, its total, installment amount and count, start and loan dates, remaining balance,
 * paid installment count, paid amount and loan id. It has no logic: values are copied in by the
 * full constructor or set one by one after the empty one.
 */
using System;

namespace Report.Class
{
    public class LoanDtClass
    {
        public int PERSONALID { set; get; }
        public string PersonName { set; get; }
        public string PERSONAL_NPERSSONAL { set; get; }
        public string Defination { set; get; }
        public double Loan_ALLAMONT { set; get; }
        public double Loan_InsAmount { set; get; }
        public double Loan_InsNum { set; get; }
        public DateTime Loan_DATEStart { set; get; }
        public DateTime Loan_DATELoan { set; get; }
        public double Loan_Remain { set; get; }
        public string Loan_Name { set; get; }
        public double Loan_PayInsNum { set; get; }
        public double Loan_PayAmount { set; get; }
        public int Loan_LoanID { set; get; }
        /// <summary>
        /// The parameter order differs from the property order, because the personnel number comes
        /// before the person's name. Callers that pass arguments by position must follow this
        /// signature, not the property list.
        /// </summary>
        public LoanDtClass(int _PERSONALID, string _PERSONAL_NPERSSONAL, string _PersonName, string _Defination, double _Loan_ALLAMONT,
            double _Loan_InsAmount, double _Loan_InsNum, DateTime _Loan_DATEStar, DateTime _Loan_DATELoan, double _Loan_Remain,
            string _Loan_Name, double _Loan_PayInsNum, double _Loan_PayAmount,int _Loan_LoanID)
        {
            this.PERSONALID = _PERSONALID;
            this.PERSONAL_NPERSSONAL = _PERSONAL_NPERSSONAL;
            this.PersonName = _PersonName;
            this.Defination = _Defination;
            this.Loan_ALLAMONT = _Loan_ALLAMONT;
            this.Loan_InsAmount = _Loan_InsAmount;
            this.Loan_InsNum = _Loan_InsNum;
            this.Loan_DATEStart = _Loan_DATEStar;
            this.Loan_DATELoan = _Loan_DATELoan;
            this.Loan_Remain = _Loan_Remain;
            this.Loan_Name = _Loan_Name;
            this.Loan_PayInsNum = _Loan_PayInsNum;
            this.Loan_PayAmount = _Loan_PayAmount;
            this.Loan_LoanID = _Loan_LoanID;
        }

        /// <summary>
        /// Every property keeps its default value: zero for numbers, null for strings and
        /// DateTime.MinValue for dates.
        /// </summary>
        public LoanDtClass()
        {
            
        }
    }
}
