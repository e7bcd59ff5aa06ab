/*
 * Shows the bank payment list printout. PrintBankFile loads a Stimulsoft template from the
 * PrintPayRoll folder under the current working directory, registers the bill list and the profile
 * header as business objects, then renders and displays the report.
 */
using Report.Class;
using Report.FolderReportUserControls;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using SharedDLL;

namespace ReportPayroll.Class
{
    /// <summary>
    /// پرینت های حقوق و دستمزد
    /// </summary>
    public class csPrintPayroll
    {
        /// <summary>
        /// پرینت لیست بانک
        /// </summary>
        /// <param name="printAdvanced"></param>
        /// <param name="pclass"></param>
        public void PrintBankFile(List<ClassBill> printAdvanced, PersonProfileClassPrint pclass)
        {
            try
            {
                StiReport Report = new StiReport();

                Report.Load(Environment.CurrentDirectory + @"\PrintPayRoll\BankListPrint.mrt");

                Report.RegBusinessObject("BankListPay", printAdvanced);
                Report.RegBusinessObject("DtRep",pclass);
                Report.Render();
                Report.Show();
            }
            catch (Exception exp)
            {
                // Any failure, such as a missing template file, goes to ClassExceptions.exeption
                // instead of propagating to the caller.
                ClassExceptions.exeption(exp,"");
            }

        }

    }
}
