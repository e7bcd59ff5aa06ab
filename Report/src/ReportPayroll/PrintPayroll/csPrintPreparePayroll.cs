/*
 * Opens a saved Stimulsoft template from the per-user RepFile folder, which is the same default
 * folder CreateStimul writes to. It binds data to the template under fixed names and shows the
 * preview. Errors are logged and not rethrown.
 */
using Report.Class;
using Report.FolderReportUserControls;
using SharedDLL;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;

namespace ReportPayroll.PrintPayroll
{
    /// <summary>
    /// برای نمایش گزارش ها استفاده می شود
    /// </summary>
    public class csPrintPreparePayroll
    {
        /// <summary>
        /// fileName is a bare file name that must already exist in the user folder, such as a Tag
        /// returned by GetPrintFile.
        /// </summary>
        public void PrintSet(string fileName, List<ClassBill> list, PersonProfileClassPrint classPrint)
        {
            try
            {
                StiReport report = new StiReport();
                report.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + fileName);
                // "BankListPay" and "DtRep" are the names the template must use to reach these two
                // objects.
                report.RegBusinessObject("BankListPay", list);
                report.RegBusinessObject("DtRep", classPrint);
                report.Compile();
                report.Show();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        public void PrintClearCycle(string fileName, PersonProfileClassPrint pcla, List<ClassPrintClearingList> printListAll)
        {
            try
            {
                StiReport report = new StiReport();
                report.Load(Environment.CurrentDirectory + "\\RepFile\\\\" + SharedClassStatic.UserName + "\\" + fileName);
                // This template is expected to reference "Profileclass" and "ClearListP" instead.
                report.RegBusinessObject("Profileclass", pcla);
                report.RegBusinessObject("ClearListP", printListAll);
                report.Compile();
                report.Show();


            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }
    }
}
