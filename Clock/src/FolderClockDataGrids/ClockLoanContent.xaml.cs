/*
 * Runs a WPF window that creates or edits one payroll loan for one person: loan type, receive
 * date, total amount, instalment amount, instalment count, first payment date and a description.
 * On load the loan-type combo is filled from PayRollLoanNames, and AddTabContent copies an
 * existing PayRollLoans row into the fields when the person has one with the ID held in loanname.
 * The KeyUp handlers on the three number boxes recompute each other and write the last-instalment
 * amount into the description. Return and Escape move focus forward and back through the fields.
 * BtnSave_Click writes the row, refreshes the calling list window and closes; ClockLoanName is
 * opened from here to manage loan types.
 */
using DataBase;
using Microsoft.Win32;
using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Clock.FolderClockDataGrids
{
    /// <summary>
    /// Interaction logic for ClockLoanContent.xaml
    /// </summary>
  public partial class ClockLoanContent : Window
    {
        /// <summary>
        /// Person whose loan rows are read and written; set by both constructors.
        /// </summary>
        int Personalid = 0;
      /// <summary>
      /// Only the second constructor sets this. When true, the first name query in
      /// UserControl_Loaded_1 is skipped, so the new-loan branch runs: dates default to now and the
      /// first loan type is selected.
      /// </summary>
      bool flag = false;
      /// <summary>
      /// Holds the loan row ID passed as _loanid, not a name. The second constructor leaves it at
      /// 0, so AddTabContent and BtnSave_Click look up ID 0 for the person.
      /// </summary>
      int loanname = 0;
      Nullable<double> totalLoan = 0;
       csLanguageManage Lang = new csLanguageManage();
      /// <summary>
      /// List window refreshed through dtgAddPerson after a save; it is checked for null before
      /// use.
      /// </summary>
      WinLoanList winLoanList;

     

        public void Dictionary(string Name)
        {

                      
      }



      /// <summary>
      /// Opens the window in edit mode for the loan row _loanid. flag stays false, so Loaded fills
      /// the combo and then calls AddTabContent.
      /// </summary>
      public ClockLoanContent(WinLoanList _winLoanList,int _Personalid, int _loanid)
        {
            InitializeComponent();
            csLanguageManage lang = new csLanguageManage();
            lang.ConvertLanguage(this, 2);
            Personalid = _Personalid;
            winLoanList = _winLoanList;
            loanname = _loanid;
        }


        /// <summary>
        /// Opens the window for a new loan. loanname stays 0, so saving inserts a row unless the
        /// person already has a loan with ID 0.
        /// </summary>
        public ClockLoanContent(WinLoanList _winLoanList, int _Personalid, bool _flag)
        {
            InitializeComponent();
            csLanguageManage lang = new csLanguageManage();
            lang.ConvertLanguage(this, 2);
            Personalid = _Personalid;
            winLoanList = _winLoanList;
            flag = _flag;
        }



        

        /// <summary>
        /// Fills the form from the loan matching both the personal id argument and the loanname
        /// field. The first match is used. If nothing matches, every field keeps what Loaded put
        /// there.
        /// </summary>
        public void AddTabContent(int personal)
        {
            try
            {
                using (Gartevel_dbGartevel7 Payroll = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    List<PayRollLoan> item = Payroll.PayRollLoans.Where(w => w.PERSONALID == personal && w.ID == loanname).ToList();

                    if (item.Count != 0)
                    {
                        // The dates are set only when the stored value is non-null; otherwise the
                        // picker keeps its current value.
                        if (item.First().LOAN_LRDATE != null) DatePickerLoanRecive.SelectedDateTime = item.First().LOAN_LRDATE.Value.Date;
                        LAMOUNT.Text = item.First().LOAN_LAMOUNT == null ? "0" : item.First().LOAN_LAMOUNT.Value.ToString("n0");
                        totalLoan = (item.First().LOAN_LAMOUNT == null ? 0 : item.First().LOAN_LAMOUNT.Value);
                        INSAMOUNT.Text = (item.First().LOAN_INSAMOUNT == null ? "0" : item.First().LOAN_INSAMOUNT.Value.ToString("n0"));
                        if (item.First().LOAN_INSBDATE != null) DatePickerDatePayStart.SelectedDateTime = item.First().LOAN_INSBDATE.Value.Date;
                        // The combo holds plain name strings, so the stored type is matched by
                        // comparing its LOAN_NAME text with each item. If nothing matches, the
                        // selection is left unchanged.
                        List<PayRollLoanName> PayRollLoanNameItem = Payroll.PayRollLoanNames.Where(w => w.LOAN_NAME_ID == item.First().LOAN_NAMEID).ToList();
                        if (PayRollLoanNameItem.Count != 0)
                        {
                            foreach (var ss in cmbLoanName.Items)
                            {
                                if (PayRollLoanNameItem.FirstOrDefault().LOAN_NAME == ss.ToString())
                                {
                                    cmbLoanName.SelectedItem = ss;
                                    break;
                                }
                            }
                        }

                        string num1 = "";

                        // The instalment is re-parsed and re-formatted with fa-IR digit grouping,
                        // which is the same formatting INSAMOUNT_KeyUp applies while typing.
                        System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("fa-IR");
                        if (INSAMOUNT.Text.Trim() != "")
                        {
                            var num3 = double.Parse(INSAMOUNT.Text, System.Globalization.NumberStyles.AllowThousands);
                            INSAMOUNT.Text = string.Format(culture, "{0:N0}", num3);
                            // Moves the caret to the end after the text is replaced; otherwise it
                            // would jump to the start.
                            INSAMOUNT.Select(INSAMOUNT.Text.Length, 0);
                        }

                        if (INSAMOUNT.Text.Trim() != "" && INSAMOUNT.Text.Trim().Length >= 4 && LAMOUNT.Text.Trim() != "")
                        {
                            // This runs only once the instalment text has at least four
                            // characters. A typed value of 0
                            // still fails on the modulo and is reported by the catch.
                            if (Convert.ToInt64(double.Parse(LAMOUNT.Text)) % Convert.ToInt64(double.Parse(INSAMOUNT.Text)) != 0)
                            {
                                // When the total does not divide evenly, the count is one more
                                // than the whole number of full instalments, and the remainder
                                // becomes the last instalment. The whole amounts are divided,
                                // so 1,000,050 over 300,000 gives
                                // 3 + 1 = 4 instalments with a remainder of 100,050.
                                txtnumberLoan.Text = (Convert.ToInt64(double.Parse(LAMOUNT.Text)) / Convert.ToInt64(double.Parse(INSAMOUNT.Text)) + 1).ToString();
                                num1 = (Convert.ToInt64(double.Parse(LAMOUNT.Text)) % Convert.ToInt64(double.Parse(INSAMOUNT.Text))).ToString();
                            }
                            else
                            {
                                // For an even division the count is just the quotient, for example
                                // 900,000 / 300,000 = 3. num1 stays "", so the description holds
                                // only the label.
                                txtnumberLoan.Text = (Convert.ToInt64(double.Parse(LAMOUNT.Text)) / Convert.ToInt64(double.Parse(INSAMOUNT.Text))).ToString();
                            }
                        }

                        // The description is rebuilt from the remainder, not loaded from the
                        // stored LOAN_DESCRIPTION.
                        txtDescription.Text = "";
                        txtDescription.AppendText(num1.ToString() + " " + Lang.ChangLanguage("Fixed.PayTheLastInstallment", "مبلغ آخرین قسط") + " ");


                        // Switches the button caption to the translated "sign changes" text, so
                        // the form reads as an edit.
                        BtnSave.Content = Lang.ChangLanguage("Fixed.SignChanges", "ثبت تغییرات");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " خطا در بازیبی tabcontent");
            }

        }

        /// <summary>
        /// Both branches fill cmbLoanName before AddTabContent runs. This order matters, because
        /// AddTabContent finds the stored type by searching the combo items. The else branch runs
        /// when flag is true or when no loan types exist. It defaults both dates to now, loads the
        /// names again and selects the first item.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            using (Gartevel_dbGartevel7 Payroll = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                List<PayRollLoanName> payRollLoanNames = new List<PayRollLoanName>();
                if (!flag)
                    payRollLoanNames = Payroll.PayRollLoanNames.ToList();

                if (payRollLoanNames.Count != 0)
                {
                    foreach (PayRollLoanName item in payRollLoanNames)
                    {
                        cmbLoanName.Items.Add(item.LOAN_NAME);
                    }

                    AddTabContent(Personalid);
                }
                else
                {
                    BtnSave.Content = Lang.ChangLanguage("Message.Record", "ثبت");
                    DatePickerLoanRecive.SelectedDateTime = DateTime.Now;
                    DatePickerDatePayStart.SelectedDateTime = DateTime.Now;
                    payRollLoanNames = Payroll.PayRollLoanNames.ToList();

                    if (payRollLoanNames.Count != 0)
                    {
                        foreach (PayRollLoanName item in payRollLoanNames)
                        {
                            cmbLoanName.Items.Add(item.LOAN_NAME);
                        }
                        AddTabContent(Personalid);
                    }

                    cmbLoanName.SelectedIndex = 0;
                }
                cmbLoanName.Focus();

            }
        }
        /// <summary>
        /// Returns the largest AccountingDocument_IDCode plus one, or 1 when the table has no rows.
        /// For example, codes 5, 12 and 7 give 13. If the query throws, the exception is reported
        /// and the initial 1 is returned.
        /// </summary>
        private decimal GetIDCode()
        {
            decimal refmaster = 1;
            try
            {

                using (Gartevel_dbGartevel7 dc = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    List<Nullable<decimal>> mataStiff = dc.AccountingDocuments.Select(s => s.AccountingDocument_IDCode).ToList();
                    if (mataStiff.Count > 0)
                    {
                        refmaster = mataStiff.OrderByDescending(o => o.Value).First().Value;
                        refmaster += 1;
                    }
                    else
                        refmaster = 1;
                }

            }
            catch (Exception Exp)
            {

                SharedDLL.ClassExceptions.exeption(Exp, "");
            }
            return refmaster;
        }

        /// <summary>
        /// On each key release the total is re-parsed with thousands separators allowed,
        /// re-grouped, and the caret is moved to the end. When a count is present, the instalment
        /// becomes total / count rounded by the N0 format. For example, 1,000,000 / 3 = 333,333.33
        /// is shown as 333,333.
        /// </summary>
        private void LAMOUNT_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (LAMOUNT.Text.Trim() != "")
                {
                    System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("fa-IR");
                    var num = double.Parse(LAMOUNT.Text, System.Globalization.NumberStyles.AllowThousands);
                    LAMOUNT.Text = string.Format(culture, "{0:N0}", num);
                    LAMOUNT.Select(LAMOUNT.Text.Length, 0);

                    if (txtnumberLoan.Text.Trim() != "")
                    {
                        INSAMOUNT.Text = (double.Parse(LAMOUNT.Text) / double.Parse(txtnumberLoan.Text)).ToString("N0");
                    }
                }
                // Return moves on to the instalment box, and Escape moves back to the receive
                // date.
                if (e.Key == Key.Return)
                    INSAMOUNT.Focus();
                if (e.Key == Key.Escape)
                    DatePickerLoanRecive.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "string Format مشکل در ");
            }

        }

        /// <summary>
        /// Typing a count sets the instalment to the whole total divided by the count using integer
        /// division. The remainder of the total over that instalment is shown as the
        /// last-instalment amount. For example, 1,000,000 over 3 gives 333,333, and 1,000,000 %
        /// 333,333 = 1. A count of 0 throws a divide-by-zero exception, which the catch shows.
        /// </summary>
        private void txtnumberLoan_KeyUp(object sender, KeyEventArgs e)
        {

            try
            {
                string firstNumber = "";
                if (txtnumberLoan.Text.Trim() != "")
                {
                    if (txtnumberLoan.Text.Trim() != "" && LAMOUNT.Text.Trim() != "")
                    {
                        INSAMOUNT.Text = (Convert.ToInt64(double.Parse(LAMOUNT.Text)) / Convert.ToInt64((txtnumberLoan.Text))).ToString("n0");
                        firstNumber = (Convert.ToInt64(double.Parse(LAMOUNT.Text)) % Convert.ToInt64(double.Parse(INSAMOUNT.Text))).ToString();
                        txtDescription.Text = "";
                        txtDescription.AppendText(firstNumber.ToString() + " " + Lang.ChangLanguage("Fixed.PayTheLastInstallment", "مبلغ آخرین قسط") + " ");
                    }

                }
                // Return moves on to the first payment date, and Escape moves back to the
                // instalment box.
                if (e.Key == Key.Return)
                    DatePickerDatePayStart.Focus();
                if (e.Key == Key.Escape)
                    INSAMOUNT.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "string Format مشکل در ");
            }
        }

        /// <summary>
        /// Each typed chunk must convert to a double; otherwise e.Handled blocks it, so letters
        /// never reach the amount box.
        /// </summary>
        private void LAMOUNT_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToDouble(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The count box accepts only typed text that converts to an int.
        /// </summary>
        private void txtnumberLoan_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void INSAMOUNT_TextInput(object sender, TextCompositionEventArgs e)
        {

        }

        private void INSAMOUNT_TextChanged(object sender, TextChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// Stores the loan shown in the form: a new row when the window was opened for a new loan,
        /// otherwise the loan it was opened with. The loan type is matched by its name in the
        /// combo box. The list window is reloaded and this window closes.
        /// </summary>
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                double amount;
                double instalment;
                int count;
                // The save goes ahead only when a type and both dates are chosen, the amount and
                // instalment parse and are above zero, and the count parses as an integer.
                if (cmbLoanName.SelectedItem == null || DatePickerLoanRecive.SelectedDateTime == null || DatePickerDatePayStart.SelectedDateTime == null
                    || !double.TryParse(LAMOUNT.Text, out amount) || !double.TryParse(INSAMOUNT.Text, out instalment) || !int.TryParse(txtnumberLoan.Text, out count)
                    || amount <= 0 || instalment <= 0)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("General.FillInAllFields", "همه موارد را وارد کنید"), "", MessageBoxButton.OK);
                    return;
                }
                using (Gartevel_dbGartevel7 Payroll = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    string name = cmbLoanName.SelectedItem.ToString();
                    // Looks up the type row by its displayed name, taking the first row if several
                    // share it. If no row has that name, LOAN_NAMEID is stored as null.
                    PayRollLoanName loanName = Payroll.PayRollLoanNames.Where(w => w.LOAN_NAME == name).FirstOrDefault();
                    // Uses the same person and ID lookup as AddTabContent. In new-loan mode this
                    // finds nothing, so a fresh row is queued for insertion.
                    PayRollLoan loan = Payroll.PayRollLoans.Where(w => w.PERSONALID == Personalid && w.ID == loanname).FirstOrDefault();
                    if (loan == null)
                    {
                        loan = new PayRollLoan();
                        loan.PERSONALID = Personalid;
                        // The row is queued here, but it is only written at SubmitChanges, so the
                        // field assignments below still reach the insert.
                        Payroll.PayRollLoans.InsertOnSubmit(loan);
                    }
                    loan.LOAN_NAMEID = loanName == null ? (int?)null : loanName.LOAN_NAME_ID;
                    loan.LOAN_LRDATE = DatePickerLoanRecive.SelectedDateTime.Value.Date;
                    loan.LOAN_LAMOUNT = amount;
                    loan.LOAN_INSAMOUNT = instalment;
                    loan.LOAN_INSANUMBER = count;
                    loan.LOAN_INSBDATE = DatePickerDatePayStart.SelectedDateTime.Value.Date;
                    loan.LOAN_DESCRIPTION = txtDescription.Text;
                    // LOAN_DATESET and USID are stamped on every save, for a new row or an edited
                    // one.
                    loan.LOAN_DATESET = DateTime.Now;
                    loan.USID = ClassDataBaseGartevel7.USID.ToString();
                    Payroll.SubmitChanges();
                }
                // The list is refreshed only after SubmitChanges succeeds. If anything throws, the
                // catch reports it and the window stays open.
                if (winLoanList != null)
                    winLoanList.dtgAddPerson();
                this.Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// ShowDialog blocks until ClockLoanName closes. That window may clear and refill this
        /// window's cmbLoanName.
        /// </summary>
        private void btnNewLoanName_Click(object sender, RoutedEventArgs e)
        {
            Point loc = Mouse.GetPosition(null);
            ClockLoanName cln = new ClockLoanName(this, loc.X, loc.Y);
            cln.ShowDialog();
        }

        /// <summary>
        /// Mirrors the calculation in AddTabContent while the user types the instalment: the text
        /// is re-grouped, then the count is recomputed from the total.
        /// </summary>
        private void INSAMOUNT_KeyUp(object sender, KeyEventArgs e)
        {

            try
            {
                string num1 = "";
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("fa-IR");
                if (INSAMOUNT.Text.Trim() != "")
                {
                    var num = double.Parse(INSAMOUNT.Text, System.Globalization.NumberStyles.AllowThousands);
                    INSAMOUNT.Text = string.Format(culture, "{0:N0}", num);
                    INSAMOUNT.Select(INSAMOUNT.Text.Length, 0);
                }
                // Recomputation waits until the instalment text has at least four characters,
                // grouping separators included. For example, "999" leaves the count as it was.
                if (INSAMOUNT.Text.Trim() != "" && INSAMOUNT.Text.Trim().Length >= 4 && LAMOUNT.Text.Trim() != "")
                {
                    if (Convert.ToInt64(double.Parse(LAMOUNT.Text)) % Convert.ToInt64(double.Parse(INSAMOUNT.Text)) != 0)
                    {
                        // This has the same rounding as the edit path: the whole amounts are
                        // divided, and one is added for a remainder. For example, 500,000
                        // at 150,000 gives 3 + 1 = 4, with a last instalment of 50,000.
                        txtnumberLoan.Text = (Convert.ToInt64(double.Parse(LAMOUNT.Text)) / Convert.ToInt64(double.Parse(INSAMOUNT.Text)) + 1).ToString();
                        num1 = (Convert.ToInt64(double.Parse(LAMOUNT.Text)) % Convert.ToInt64(double.Parse(INSAMOUNT.Text))).ToString();
                    }
                    else
                    {
                        txtnumberLoan.Text = (Convert.ToInt64(double.Parse(LAMOUNT.Text)) / Convert.ToInt64(double.Parse(INSAMOUNT.Text))).ToString();
                    }
                }
                // The description is rewritten on every key release, even when no recalculation
                // ran; in that case it shows only the label.
                txtDescription.Text = "";
                txtDescription.AppendText(num1.ToString() + " " + Lang.ChangLanguage("Fixed.PayTheLastInstallment", "مبلغ آخرین قسط") + " ");
                // Return moves on to the count box, and Escape moves back to the total.
                if (e.Key == Key.Return)
                    txtnumberLoan.Focus();
                if (e.Key == Key.Escape)
                    LAMOUNT.Focus();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message ?? "");
            }
        }

        /// <summary>
        /// The Return chain runs combo, receive date, total, instalment, count, first payment date,
        /// description, then the save button. Escape steps back one field.
        /// </summary>
        private void cmbLoanName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                DatePickerLoanRecive.Focus();
        }

        private void DatePickerLoanRecive_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                LAMOUNT.Focus();
            if (e.Key == Key.Escape)
                cmbLoanName.Focus();
        }

        private void DatePickerDatePayStart_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                txtDescription.Focus();
            if (e.Key == Key.Escape)
                txtnumberLoan.Focus();
        }

        private void txtDescription_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                BtnSave.Focus();
            if (e.Key == Key.Escape)
                DatePickerDatePayStart.Focus();
        }

        /// <summary>
        /// Escape pressed on the window itself closes it without saving.
        /// </summary>
        private void Window_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                this.Close();
        }

        /// <summary>
        /// Same filter as the total: typed text that does not convert to a double is blocked.
        /// </summary>
        private void INSAMOUNT_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToDouble(e.Text);

            }
            catch
            {
                e.Handled = true;
            }
        }
    }

}
