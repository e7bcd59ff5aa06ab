/*
 * Shows summed cheque amounts by category and prints them as a report. The constructor loads every
 * non-recycled cheque, sums the amounts for each category into text blocks, and adds up the
 * section totals. When the print split button loads, it fills its dropdown with report buttons for
 * this form's id. Each report button reads the displayed figures back into a csDetailCheque and
 * passes it to csPrintPrepare with that button's report path. Printing relies on the text blocks
 * already holding numbers, so LoadCheque has to run first. Any exception goes to
 * ClassExceptions.exeption.
 */
using AccountingDataContext;
using Microsoft.Windows.Controls;
using Report.fld_Report;
using Report.Properties;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Cheque;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.Document
{
    public partial class UcReportDetailDocument : UserControl
    {
        /// <summary>
        /// Form id that is passed to GetPrintFile to choose which report files appear in the print
        /// dropdown.
        /// </summary>
        int atf = 7; //GUID Form UcReportDetailDocument

        public UcReportDetailDocument()
        {
            this.InitializeComponent();
            // The figures are loaded once, at construction, and are not refreshed later.
            LoadCheque();
        }
        void LoadCheque()
        {
            try
            {

                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Keeps cheques whose Check_Recycle is false or null and drops those set to
                    // true. Each box below sums Check_Amount for one Check_ReferID, labelled in
                    // the comments. For example, two code-20 cheques of 1500 and 250.5 show as
                    // "1,750.5". A cheque with code 22 goes to the overdue box when
                    // Check_CalendarDate is at or before now, and to the future box when it is
                    // after now. A null date makes both comparisons false, so that cheque is
                    // counted in neither. Each section total re-parses the formatted text, and
                    // decimal.Parse accepts the thousands separators.
                    var ListofCheque = db.Checks.Where(w => w.Check_Recycle == false || w.Check_Recycle == null).ToList();

                    //دسته چک های دریافتی :
                    txbRecieveDocumentCash.Text = ListofCheque.Where(w => w.Check_ReferID == 20).Sum(w => w.Check_Amount).Value.ToString("#,0.###") ?? "0";

                    //وصول به حساب :
                    txbRecieveDocumentInAccount.Text = ListofCheque.Where(w => w.Check_ReferID == 23).Sum(w => w.Check_Amount).Value.ToString("#,0.###") ?? "0";

                    //برگشت از پاس تاریخ :
                    txbRecieveDocumentReturn.Text = ListofCheque.Where(w => w.Check_ReferID == 26).Sum(w => w.Check_Amount).Value.ToString("#,0.###") ?? "0";

                    //برگشت از مشتریان :
                    txbRecieveDocumentReturnToCustomer.Text = ListofCheque.Where(w => w.Check_ReferID == 21).Sum(w => w.Check_Amount).Value.ToString("#,0.###") ?? "0";

                    //جمع دسته چکهای دریافتی
                    txbRecieveDocumentAll.Text = (decimal.Parse(txbRecieveDocumentCash.Text) + decimal.Parse(txbRecieveDocumentInAccount.Text) + decimal.Parse(txbRecieveDocumentReturn.Text) + decimal.Parse(txbRecieveDocumentReturnToCustomer.Text)).ToString("#,0.###");


                    //چکهای پرداختنی سر رسید گذشته :
                    txbPayDocumentDate.Text = ListofCheque.Where(w => w.Check_ReferID == 22 && w.Check_CalendarDate <= DateTime.Now).Sum(w => w.Check_Amount).Value.ToString("#,0.###") ?? "0";

                    //چکهای پرداخت آینده :
                    txbPayDocumentNoDate.Text = ListofCheque.Where(w => w.Check_ReferID == 22 && w.Check_CalendarDate > DateTime.Now).Sum(w => w.Check_Amount).Value.ToString("#,0.###") ?? "0";

                    //چکهااای برگشت از پاس تاریخ  :
                    txbPayDocumentReturn.Text = ListofCheque.Where(w => w.Check_ReferID == 27).Sum(w => w.Check_Amount).Value.ToString("#,0.###") ?? "0";

                    //جمع چکهای پرداختنی
                    txbPayDocumentAll.Text = (decimal.Parse(txbPayDocumentDate.Text) + decimal.Parse(txbPayDocumentNoDate.Text) + decimal.Parse(txbPayDocumentReturn.Text)).ToString("#,0.###");
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Clicking the main part of the split button prints with the first report listed in the
        /// dropdown.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no report files loaded, nothing is printed.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    System.Windows.Controls.Button aa = (splbtnPrint.DropDownContent as StackPanel).Children[0] as System.Windows.Controls.Button;
                    // The handler ignores its event args, so null is passed.
                    ucReportDocument_Click(aa, null);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {

                // Loaded can fire more than once. Clearing first keeps buttons and Click handlers
                // from being duplicated.
                stpPrint.Children.Clear();
                List<csReportFilePrint> ListReport = new csReportFilePrint().GetPrintFile(atf, "", 0);

                foreach (csReportFilePrint item in ListReport)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                // Wires every dropdown child to the shared print handler. The cast assumes each
                // child is a Button.
                foreach (object item in stpPrint.Children)
                {
                    (item as System.Windows.Controls.Button).Click += ucReportDocument_Click;
                }



            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Builds the report data from the text blocks, not from the database, so the report shows
        /// what is on screen.
        /// </summary>
        void ucReportDocument_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csDetailCheque csDetailCheque = new csDetailCheque();
                csDetailCheque.RecieveDocumentCash = decimal.Parse(txbRecieveDocumentCash.Text);
                csDetailCheque.RecieveDocumentInAccount = decimal.Parse(txbRecieveDocumentInAccount.Text);
                csDetailCheque.RecieveDocumentReturn = decimal.Parse(txbRecieveDocumentReturn.Text);
                csDetailCheque.RecieveDocumentReturnToCustomer = decimal.Parse(txbRecieveDocumentReturnToCustomer.Text);
                csDetailCheque.RecieveDocumentAll = decimal.Parse(txbRecieveDocumentAll.Text);

                csDetailCheque.PayDocumentDate = decimal.Parse(txbPayDocumentDate.Text);
                csDetailCheque.PayDocumentNoDate = decimal.Parse(txbPayDocumentNoDate.Text);
                csDetailCheque.PayDocumentReturn = decimal.Parse(txbPayDocumentReturn.Text);
                csDetailCheque.PayDocumentAll = decimal.Parse(txbPayDocumentAll.Text);

                // The sender's Tag holds the report file path that was set up by
                // csReportFilePrint.
                string pathReport = (sender as System.Windows.Controls.Button).Tag.ToString();
                string tagButton = (sender as System.Windows.Controls.Button).Content.ToString();


                // Sends the report path, the current SharedClassStatic.USID and the collected
                // totals to the print routine.
                new csPrintPrepare().PrintDetailCheque(pathReport, SharedClassStatic.USID, csDetailCheque);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

    }
}
