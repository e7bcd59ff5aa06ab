/*
 * Holds one payment line of a loan for a report: amount, payment date and description, copied in
 * by the constructor or set later.
 */
using System;

namespace Report.Class
{
    public class LoanSubDtClass
    {
        public double Loan_PayLoanDt { set; get; }
        public DateTime Loan_DatePay { set; get; }
        public string Loan_PayDefination { set; get; }

        public LoanSubDtClass(double _Loan_PayLoanDt, DateTime _Loan_DatePay, string _Loan_PayDefination)
        {
            this.Loan_PayLoanDt = _Loan_PayLoanDt;
            this.Loan_DatePay = _Loan_DatePay;
            this.Loan_PayDefination = _Loan_PayDefination;
        }

        /// <summary>
        /// The amount stays zero, the date DateTime.MinValue and the description null.
        /// </summary>
        public LoanSubDtClass()
        {
            
        }
    }
}
