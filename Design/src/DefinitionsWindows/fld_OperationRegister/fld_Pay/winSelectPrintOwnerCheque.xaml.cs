/*
 * Shows the cheques of a set of owner documents and prints the selected one on a report layout.
 * The constructor turns each document into a numbered csPrintChequ holding the holder name and the
 * print id of its bank, looked up in the data context. Radio buttons store a sign text and a
 * description text in two fields that the print handler reads when it builds the printed data.
 * Printing formats the amount, converts amount and date to words with csPrintChequMethod, finds
 * the report file for the print id and hands both to csPrintPrepare.ChequPrint. Exceptions in the
 * handlers go to the shared exception routine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using SharedDLL.fld_ControlClass.fld_PrintChequ;
using SharedDLL.AsanMessageBox;
using AccountingDataContext;
using SharedDLL.DocumentEngine;
using Report.fld_Report;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for winSelectPrintOwnerCheque.xaml
    /// </summary>
    public partial class winSelectPrintOwnerCheque : Window
    {
        
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Both fields start empty and stay empty until a radio button sets them, so printing first
        /// gives no sign and no description.
        /// </summary>
        string SignChequ = "";
        string DescriptionChequ = "";

        public winSelectPrintOwnerCheque()
        {
            InitializeComponent();
        }


        public winSelectPrintOwnerCheque(List<csOwnerDocument> ListChequeKhodeman,string nameFamily)
        {
            InitializeComponent();
            // The context is disposed after the loop; the grid is left holding plain csPrintChequ
            // objects.
            using (var unitOfWork = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
               
                List<csPrintChequ> _ListChequadata = new List<csPrintChequ>();

                int row = 1;
                foreach (var item in ListChequeKhodeman)
                {
                     csPrintChequ _GetDataCheque = new csPrintChequ();
                     // Runs one query per cheque; FirstOrDefault yields null when no bank matches
                     // or its print id is null, and that becomes 0 below.
                     int? GetPrintchequID = unitOfWork.Banks.Where(a => a.Bank_ID == item.BankID).Select(a => a.Bank_PrintID).FirstOrDefault();
                     _GetDataCheque.ChequeNumber = item.SerialID;
                     _GetDataCheque.BankName = item.BankName;
                     _GetDataCheque.BranchName = item.Branch;
                     // Uses the current culture's short date form, and this text is what
                     // RF_Date2Str later turns into words.
                     _GetDataCheque.DateDigit = item.DateClandar.ToShortDateString();
                     // Stored as text, and printing parses it back as a decimal.
                     _GetDataCheque.AmountDigit = item.Amount.ToString();
                     _GetDataCheque.CustomerChequ = nameFamily;
                     _GetDataCheque.PrintId = GetPrintchequID != null ? GetPrintchequID.Value : 0;
                     // Rows are numbered 1, 2, 3 in the order of the input list.
                     _GetDataCheque.Row = row++;
                     _ListChequadata.Add(_GetDataCheque);
                }
                grdCheque.ItemsSource = null;
                grdCheque.ItemsSource = _ListChequadata;
            }
        }
        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {


                csPrintChequ _Data = new csPrintChequ();

                // With no selected row the cast gives null and the next line throws, which the
                // catch block passes to the shared handler.
                csPrintChequ Getdatafiscal = (csPrintChequ)grdCheque.SelectedItem;
                // Grouped with "#,##", e.g. 1234567 prints as "1,234,567" and 1234567.5 rounds to
                // "1,234,568"; a zero amount formats to an empty string.
                _Data.AmountDigit = decimal.Parse(Getdatafiscal.AmountDigit).ToString("#,##");
                // The word form is built from the unformatted digit text, with the sign text
                // appended after the words.
                _Data.AmountString = (new csPrintChequMethod()).num2str(Getdatafiscal.AmountDigit, true) + SignChequ;
                _Data.BankName = Getdatafiscal.BankName;
                _Data.CustomerChequ = Getdatafiscal.CustomerChequ;
                _Data.DateDigit = Getdatafiscal.DateDigit;
                // The same sign text goes before the date words here, whereas it follows the
                // amount words.
                _Data.DateString = SignChequ + (new csPrintChequMethod()).RF_Date2Str(Getdatafiscal.DateDigit);
                _Data.Description = DescriptionChequ;





                // A null print id is sent as 0.
                AccountingDataContext.ReportFile PrintedFile = new Report.fld_Report.csReportFilePrint().GetPrintFile_With_printID(Getdatafiscal.PrintId != null ? Getdatafiscal.PrintId.Value : 0);
                // With no report file for the id, the user gets an error message and nothing is
                // printed.
                if (PrintedFile != null)
                {
                    // Keeps the part before the first dot and adds the print id, e.g. "Cheque.mrt"
                    // with id 3 becomes "Cheque3.mrt", and "a.b.mrt" becomes "a3.mrt".
                    string IssuesfileLoc = PrintedFile.Report_FileName.Split('.')[0] + Getdatafiscal.PrintId.ToString() + ".mrt";
                    Report.fld_Report.csPrintPrepare _Print = new Report.fld_Report.csPrintPrepare();
                    _Print.ChequPrint(IssuesfileLoc, SharedDLL.SharedClassStatic.USID, null, null, "چاپ", _Data);
                }
                else
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.DefaultPrinte isnot Selected", "فایل چاپی انتخاب نشده است."),
                                     Lang.ChangLanguage("Header.Message", "خطا"),
                                      MessageBoxButton.OK, MessageBoxImage.Hand);





            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);

            }

        }

        private void rdbTextEnd1_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The radio button's own caption becomes the sign text printed next to the amount
                // and date words.
                SignChequ = rdbTextEnd1.Content.ToString();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);

            }
        }

        private void rdbTextEnd2_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                SignChequ = rdbTextEnd2.Content.ToString();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);

            }
        }

        private void rdbTextEnd3_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                SignChequ = rdbTextEnd3.Content.ToString();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);

            }
        }

        private void rdbTextEnd4_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The fourth option clears the sign, so amount and date words print without it.
                SignChequ = "";
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);

            }
        }

        private void rdbText1_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The caption of the chosen radio button becomes the Description on the printed
                // cheque.
                DescriptionChequ = rdbText1.Content.ToString();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);

            }
        }

        private void rdbText2_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                DescriptionChequ = rdbText2.Content.ToString();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);

            }
        }

        private void rdbText3_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                DescriptionChequ = rdbText3.Content.ToString();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex);

            }
        }

        private void rdbText4_Checked(object sender, RoutedEventArgs e)
        {
            // The fourth option clears the description, so the printed cheque gets an empty
            // Description.
            DescriptionChequ = "";
        }
    }
}
