/*
 * Builds a live cheque preview from a date picker, an amount box and a payee box, then prints or
 * designs a cheque report from that preview. Key-up handlers call showpreview, which fills the
 * preview text blocks with the digit and word forms of the date and amount. Radio buttons set two
 * shared fields: the description, and a sign suffix that is added only when a cheque object is
 * built. Two split buttons load the same list of report files. One list prints a csPrintChequ
 * built from the preview blocks. The other list opens that report in the Stimulsoft designer, then
 * saves the file and its print order.
 */
using System;
using System.Collections.Generic;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucPrintAllChequ.xaml
    /// </summary>
    public partial class ucPrintAllChequ
    {

        /// <summary>
        /// Set to a radio button's content by rdbText1 to rdbText3 and emptied by rdbText4; copied
        /// into Description for both printing and designing.
        /// </summary>
        string DescriptionChequ = "";
        /// <summary>
        /// Suffix added to both the amount words and the customer name when a csPrintChequ is
        /// built; stays empty until an rdbTextEnd button is checked, and rdbTextEnd4 empties it
        /// again.
        /// </summary>
        string SignChequ = "";
        /// <summary>
        /// Passed to GetPrintFile for both drop-down lists, and as a string to EditFileReport after
        /// designing.
        /// </summary>
        readonly int atf = 85;
        string strAmount = "";
        string str = "";
        
        public ucPrintAllChequ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds every preview block from the input controls; the print and design handlers read
        /// these blocks, not the inputs, so they use the values from the last call. It never makes
        /// the date words visible; only chkDate_Checked does that.
        /// </summary>
        public void showpreview()
        {
            try
            {
                if (dtpdatetime.SelectedDateTime.HasValue)
                {
                    // The digit date is the current culture's short date; RF_Date2Str turns that
                    // same string into the word form.
                    string d = dtpdatetime.SelectedDateTime.Value.ToShortDateString();
                    txbChequDateDigit.Text = d;
                    txbChequDateString.Text = new SharedDLL.fld_ControlClass.fld_PrintChequ.csPrintChequMethod().RF_Date2Str(d);

                    // Only an explicit false hides the words, so an indeterminate (null) check box
                    // leaves them as they were.
                    if (chkDate.IsChecked == false)
                        txbChequDateString.Visibility = System.Windows.Visibility.Hidden;
                }


                if (txtAmount.Text != "")
                {
                    string a = txtAmount.Text;
                    // Strips both the Arabic and the Latin comma used as thousands separators, so
                    // "1،250,000" reaches num2str as "1250000"; the digit block keeps the original
                    // text with its separators.
                    a = a.Replace("،", string.Empty);
                    a = a.Replace(",", string.Empty);
                    // Passes the check box's nullable IsChecked straight through, unlike the
                    // chkMoadel handlers, which pass a literal true or false.
                    txbChequAmountString.Text = new SharedDLL.fld_ControlClass.fld_PrintChequ.csPrintChequMethod().num2str(a, chkMoadel.IsChecked);
                    txbChequAmountDigit.Text = txtAmount.Text.ToString();
                }
                else
                {
                    // With no amount, both amount blocks are emptied so that a value from earlier
                    // cannot stay in the preview.
                    txbChequAmountString.Text = "";
                    txbChequAmountDigit.Text = "";
                }

                // The customer name is copied as typed; SignChequ is added only when a cheque is
                // printed or designed.
                txbChequCustomerString.Text = txtCustomer.Text;
                
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void txtAmount_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Clears the panel first so that running this again replaces the list and does not add the
        /// buttons twice. Each file from GetPrintFile gives one button, and each button gets the
        /// print handler, which reads the report file name from the button's Tag.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
               stpPrint.Children.Clear();

                List<Report.fld_Report.csReportFilePrint> _FilePrint =
                    new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);

                foreach (Report.fld_Report.csReportFilePrint o in _FilePrint)
                {
                    stpPrint.Children.Add(o.pButton);
                }

                foreach (object o in stpPrint.Children)
                {
                    (o as System.Windows.Controls.Button).Click += ucPrintChequ_Click;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// The split button's main part prints with the first listed file and passes null event
        /// args. It does nothing when the list is empty.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if ((((splbtnPrint.DropDownContent as System.Windows.Controls.ScrollViewer).Content as System.Windows.Controls.StackPanel)).Children.Count > 0)
                {
                    System.Windows.Controls.Button btn = ((((splbtnPrint.DropDownContent as System.Windows.Controls.ScrollViewer).Content as System.Windows.Controls.StackPanel)).Children[0] as System.Windows.Controls.Button);
                    ucPrintChequ_Click(btn, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// The Tag of the clicked button holds the report file name. The cheque fields come from
        /// the preview blocks, so anything typed since the last showpreview call is not included.
        /// </summary>
        private void ucPrintChequ_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                string strFileName = (sender as System.Windows.Controls.Button).Tag.ToString();

                SharedDLL.fld_ControlClass.fld_PrintChequ.csPrintChequ printChequ = new SharedDLL.fld_ControlClass.fld_PrintChequ.csPrintChequ();
                printChequ.AmountDigit = txbChequAmountDigit.Text;
                // For example, amount words W and sign S give "WS"; the same suffix also goes on
                // the customer name.
                printChequ.AmountString = txbChequAmountString.Text + SignChequ;
                printChequ.CustomerChequ = txbChequCustomerString.Text + SignChequ;
                printChequ.DateDigit = txbChequDateDigit.Text;
                printChequ.DateString = txbChequDateString.Text;
                printChequ.Description = DescriptionChequ;

                // Passes the user id from SharedClassStatic and this control's tooltip text, or
                // null when there is no tooltip.
                new Report.fld_Report.csPrintPrepare().ChequPrint(strFileName, SharedDLL.SharedClassStatic.USID, null, null, ToolTip?.ToString(), printChequ);

                // The log entry is written only after ChequPrint returns; an exception skips it
                // and goes to the shared handler.
                new DataBase.ClassSettings().SaveLog(715);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Refreshes the preview on every key release. Enter then moves focus on, so the form can
        /// be filled from the keyboard alone.
        /// </summary>
        private void txtAmount_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                showpreview();

                if (e.Key==System.Windows.Input.Key.Return)
                {
                    GoToNextTab();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Enter moves focus on. PageDown (Key.Next) opens the dictionary picker for this box, and
        /// PageUp (Key.Prior) opens dictionarystatic with argument 5. Both mark the key as handled.
        /// </summary>
        private void txtCustomer_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                showpreview();

                if (e.Key == System.Windows.Input.Key.Return)
                {
                    GoToNextTab();
                }
                else if (e.Key == System.Windows.Input.Key.Next)
                {
                    new Classes.csShowDictionary().dictionary(sender as System.Windows.Controls.TextBox);
                    e.Handled = true;
                }
                else if (e.Key == System.Windows.Input.Key.Prior)
                {
                    new Classes.csShowDictionary().dictionarystatic(5, sender as System.Windows.Controls.TextBox);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void dtpdatetime_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // The date picker only refreshes the preview; it has no Enter navigation.
                showpreview();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Asks the focused element to move focus to the next control in tab order. Nothing happens
        /// when the focused element is not a UIElement, for example when it is null.
        /// </summary>
        public void GoToNextTab()
        {
            try
            {
                System.Windows.Input.TraversalRequest tRequest = new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next);

                if (System.Windows.Input.Keyboard.FocusedElement is System.Windows.UIElement keyboardFocus) keyboardFocus.MoveFocus(tRequest);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Same as GoToNextTab, but moves to the previous control in tab order.
        /// </summary>
        private void GoToPreviousTab()
        {
            try
            {
                System.Windows.Input.TraversalRequest tRequest = new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Previous);

                if (System.Windows.Input.Keyboard.FocusedElement is System.Windows.UIElement keyboardFocus) keyboardFocus.MoveFocus(tRequest);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void rdbText1_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // The field feeds the printed Description, and the text block shows the same text
                // in the preview.
                DescriptionChequ = rdbText1.Content.ToString();
                txbDescription.Text = rdbText1.Content.ToString();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void rdbText2_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                DescriptionChequ = rdbText2.Content.ToString();
                txbDescription.Text = rdbText2.Content.ToString();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void rdbText3_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                DescriptionChequ = rdbText3.Content.ToString();
                txbDescription.Text = rdbText3.Content.ToString();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void rdbText4_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                DescriptionChequ = "";

                // Skips the preview update while txbDescription is still null; the field is still
                // emptied.
                if (txbDescription != null) txbDescription.Text = "";
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void rdbTextEnd1_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Only the field changes and the preview is not refreshed, so the suffix appears
                // only in the printed or designed output.
                SignChequ = rdbTextEnd1.Content.ToString();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void rdbTextEnd2_Checked(object sender, System.Windows.RoutedEventArgs e)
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

        private void rdbTextEnd3_Checked(object sender, System.Windows.RoutedEventArgs e)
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

        private void rdbTextEnd4_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                SignChequ ="";
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Loads the same file list as the print drop-down, but wires each button to the design
        /// handler.
        /// </summary>
        private void splbtnPrintDesign_Loaded_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                stpPrintDesign.Children.Clear();

                List<Report.fld_Report.csReportFilePrint> _FilePrint =
                    new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);

                foreach (Report.fld_Report.csReportFilePrint o in _FilePrint)
                {
                    stpPrintDesign.Children.Add(o.pButton);
                }

                foreach (object o in stpPrintDesign.Children)
                {
                    (o as System.Windows.Controls.Button).Click += ucPrintChequDesign_Click;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Calls the design handler with the first button found in splbtnPrint's drop-down panel,
        /// and does nothing when that panel is empty.
        /// </summary>
        private void splbtnPrintDesign_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if ((((splbtnPrint.DropDownContent as System.Windows.Controls.ScrollViewer).Content as System.Windows.Controls.StackPanel)).Children.Count > 0)
                {
                    System.Windows.Controls.Button btn = ((((splbtnPrint.DropDownContent as System.Windows.Controls.ScrollViewer).Content as System.Windows.Controls.StackPanel)).Children[0] as System.Windows.Controls.Button);
                    ucPrintChequDesign_Click(btn, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Loads the report from CurrentDirectory\RepFile\UserName\ plus the button's Tag and
        /// registers the preview values under the name "chequprint". It compiles the report, opens
        /// the designer, and then records the file and its order. The button's Uid must be an
        /// integer; otherwise int.Parse throws and the shared handler takes the exception.
        /// </summary>
        private void ucPrintChequDesign_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                using (Stimulsoft.Report.StiReport stiReport = new Stimulsoft.Report.StiReport())
                {
                    string strFileName = (sender as System.Windows.Controls.Button).Tag.ToString();
                    int id = int.Parse((sender as System.Windows.Controls.Button).Uid);
                    
                    stiReport.Load(Environment.CurrentDirectory + @"\RepFile\" + SharedDLL.SharedClassStatic.UserName + @"\" + strFileName);
                    SharedDLL.fld_ControlClass.fld_PrintChequ.csPrintChequ printChequ = new SharedDLL.fld_ControlClass.fld_PrintChequ.csPrintChequ();

                    printChequ.AmountDigit = txbChequAmountDigit.Text;
                    printChequ.AmountString = txbChequAmountString.Text + SignChequ;
                    printChequ.CustomerChequ = txbChequCustomerString.Text + SignChequ;
                    printChequ.DateDigit = txbChequDateDigit.Text;
                    printChequ.DateString = txbChequDateString.Text;
                    printChequ.Description = DescriptionChequ;
                    
                    // Registration and Compile happen before Design, so the designer shows the
                    // cheque fields with the current preview values.
                    stiReport.RegBusinessObject("chequprint", printChequ);

                    stiReport.Compile();

                    stiReport.Design();

                    // Keeps the name up to its first dot and adds ".mrt": "cheque.mrt" gives
                    // "cheque.mrt", and "a.b.mrt" gives "a.mrt". A name with no dot makes
                    // Substring throw, and the catch below handles it.
                    string strFilePath = Environment.CurrentDirectory + @"\RepFile\" + SharedDLL.SharedClassStatic.UserName + @"\" + strFileName.Substring(0, strFileName.IndexOf('.')) + ".mrt";

                    // Passes the button's caption as the display name, along with the file path,
                    // the file name, atf and the Uid-based id.
                    new SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.ClassAttachmentFile().EditFileReport(true,"", strFilePath ,strFileName ,"1", atf.ToString(), (sender as System.Windows.Controls.Button).Content.ToString(), id);

                    SetOrderPrint(1,id);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Forwards the priority and report id to SaveSetOrderPrint with the fixed argument 135;
        /// the design handler calls it with priority 1.
        /// </summary>
        private void SetOrderPrint(int? _Pri , int? _idRep) 
        {
            try
            {
                new SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.ClassAttachmentFile().SaveSetOrderPrint(_Pri , _idRep , 135);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Rebuilds the amount words with num2str(..., true), using the same comma stripping as
        /// showpreview. When the amount is empty, the blocks are left unchanged rather than
        /// emptied. Nothing runs while txbChequDateString is still null.
        /// </summary>
        private void chkMoadel_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (txbChequDateString != null)
                    if (txtAmount.Text != "")
                    {
                        string a = txtAmount.Text;
                        a = a.Replace("،", string.Empty);
                        a = a.Replace(",", string.Empty);
                        txbChequAmountString.Text = new SharedDLL.fld_ControlClass.fld_PrintChequ.csPrintChequMethod().num2str(a, true);
                        txbChequAmountDigit.Text = txtAmount.Text.ToString();
                    }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void chkDate_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Shows the date words again; showpreview only ever hides them.
                if (txbChequDateString != null)
                txbChequDateString.Visibility = System.Windows.Visibility.Visible;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void chkDate_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Hides the date words at once, without waiting for the next showpreview call.
                if (txbChequDateString != null)
                    txbChequDateString.Visibility = System.Windows.Visibility.Hidden;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Mirror of chkMoadel_Checked, with false passed to num2str.
        /// </summary>
        private void chkMoadel_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (txbChequDateString != null)
                    if (txtAmount.Text != "")
                    {
                        string a = txtAmount.Text;
                        a = a.Replace("،", string.Empty);
                        a = a.Replace(",", string.Empty);
                        txbChequAmountString.Text = new SharedDLL.fld_ControlClass.fld_PrintChequ.csPrintChequMethod().num2str(a, false);
                        txbChequAmountDigit.Text = txtAmount.Text.ToString();
                    }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Focus starts on the date, which is the first field in the keyboard path before
                // the amount and customer boxes.
                dtpdatetime.Focus();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
    }
}
