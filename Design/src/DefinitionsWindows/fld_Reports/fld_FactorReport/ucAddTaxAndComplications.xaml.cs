/*
 * Collects a tax amount and a dues amount for a currency order, checks that a customer and a date
 * are chosen, and stores them as one TaxCurrency row. It then asks the document engine for an
 * accounting document and closes the host window once that document exists. The caller sets
 * CurrencyOrdId before the user saves, and it is copied unchanged onto the row. The customer combo
 * box hosts CustomerFrm. Its dropdown, key and selection handlers keep that picker in step with
 * the SelectedIndex and CustomerCode values that the save handler later checks.
 */
namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Threading;
    
    /// <summary>
    /// Interaction logic for ucAddTaxAndComplications.xaml
    /// </summary>
    public partial class ucAddTaxAndComplications : UserControl
    {
        #region Properties
        /// <summary>
        /// Order the new tax row is linked to; if it is left null, the row is saved with a null
        /// CurrencyOrderID.
        /// </summary>
        public int? CurrencyOrdId { get; set; }

        #endregion

        #region Fields
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        #endregion

        #region Constructor
        public ucAddTaxAndComplications()
        {
            InitializeComponent();
        }

        #endregion

        #region Events
        /// <summary>
        /// The checks run in the order customer, date, then amounts, and the first failure shows a
        /// warning and returns before anything is written. Only when all of them pass are the row
        /// insert and the document request run inside one TransactionScope.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal ClaimsValue2 = decimal.Zero;
                decimal ValueTax = decimal.Zero;
                using (AccountingDataContext.AccountingDataContextDataContext dbContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // An index of 0 or -1 fails here, and so does a CustomerCode without a
                    // positive Customer_ID, which is the case after the dropdown handler replaces
                    // it with a new csCustomer.
                    if (this.cmbSearchPeopel.SelectedIndex < 1 || this.CustomerFrm.CustomerCode == null || this.CustomerFrm.CustomerCode.Customer_ID <= 0)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterPersonNamePlease", "لطفا نام شخص را وارد نمایید "), Lang.ChangLanguage("Message.Error","هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    if (this.dtpDate.SelectedDateTime == null)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterDatePlease", "لطفا تاریخ را وارد نمایید "), Lang.ChangLanguage("Message.Error", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    // Either box having text is enough, and text that does not parse still passes
                    // this check and is saved as zero: for example tax "abc" with dues "12.5"
                    // stores Tax 0 and Dues 12.5.
                    if (this.txtComplicatin.Text != "" || this.txtTax.Text != "")
                    {
                        {
                            AccountingDataContext.TaxCurrency tax = new AccountingDataContext.TaxCurrency();

                            tax.CurrencyOrderID = this.CurrencyOrdId;

                            tax.Date = this.dtpDate.SelectedDateTime;


                            // DateSet records the moment of saving, apart from the user-chosen
                            // Date above.
                            tax.DateSet = System.DateTime.Now;

                            // Parsing follows the current culture's number format, and Parse runs
                            // only after TryParse succeeded on the same text, so it cannot throw
                            // here.
                            bool chkTax = decimal.TryParse(this.txtTax.Text, out ValueTax);

                            if (chkTax)
                                tax.Tax = decimal.Parse(this.txtTax.Text);
                            else
                                tax.Tax = decimal.Zero;

                            tax.TaxDescription = this.txtTaxDescription.Text;

                            tax.USID = SharedDLL.SharedClassStatic.USID;

                            bool chkDues = decimal.TryParse(this.txtComplicatin.Text, out ValueTax);

                            if (chkDues)
                                tax.Dues = decimal.Parse(this.txtComplicatin.Text);
                            else
                                tax.Dues = decimal.Zero;

                            // The insert and the document request share dbContext inside this
                            // scope, and Complete is reached only for a positive document id;
                            // leaving the scope without Complete means its transaction is not
                            // committed.
                            using (System.Transactions.TransactionScope tscope = new System.Transactions.TransactionScope())
                            {
                                tax.DuesDescription = txtDuesDescription.Text;

                                tax.Description = txtDescription.Text;
                                // CustomerCode was checked above to hold a chosen customer.
                                tax.CustomerID = this.CustomerFrm.CustomerCode.Customer_ID;

                                dbContext.TaxCurrencies.InsertOnSubmit(tax);
                                dbContext.SubmitChanges();

                                SharedDLL.DocumentEngine.DocumentCurrencyOrder doc = new SharedDLL.DocumentEngine.DocumentCurrencyOrder();
                                decimal doucumentId = doc.InsertDocument_taxCurrency(dbContext, tax);

                                // A result of zero or less counts as failure: an error message is
                                // shown and the window stays open for another try.
                                if (doucumentId > 0)
                                {
                                    tscope.Complete();
                                    // The "#.#" format prints the id without a zero fraction, so
                                    // 1234 shows as "1234". Closing afterwards expects this
                                    // control to be the direct Content of a Window.
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SaveInformation", "اطلاعات با موفقیت ثبت گردید\n شماره سند حسابداری  = " + doucumentId.ToString("#.#")), Lang.ChangLanguage("Message.Error", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Information);
                                    (this.Parent as System.Windows.Window).Close();
                                }
                                else
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ErrorInSave", "ثبت اطلاعات باخطا مواجه شد "), Lang.ChangLanguage("Message.Error", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Stop);
                                }
                            }
                        }
                    }
                    else
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.FillTaxAndDues", "حتما باید یکی از فیلدهای عوارض و ارزش افزوده پر شده باشد "), Lang.ChangLanguage("Message.Error", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from validation, parsing, the database or the document engine all end
                // here, and none escape the click handler.
                SharedDLL.ClassExceptions.exeption(ex, " ");
            }
        }
        #endregion

        /// <summary>
        /// Opening the list focuses the search box, calls TreeDevSelect and replaces CustomerCode
        /// with a new csCustomer, so a customer picked earlier is dropped and must be chosen again
        /// before saving.
        /// </summary>
        private void cmbSearchPeopel_DropDownOpened(object sender, EventArgs e)
        {
            try
            {

                CustomerFrm.txtSearchCuName.Focus();

                CustomerFrm.TreeDevSelect();
                CustomerFrm.CustomerCode = new SharedDLL.fld_ControlClass.csCustomer();

                // UpdateLayout runs first so the dropdown content is laid out before the search
                // box is focused once more through the dispatcher.
                this.cmbSearchPeopel.UpdateLayout();
                this.CustomerFrm.Dispatcher.Invoke(new Action(() =>
                {
                    CustomerFrm.txtSearchCuName.Focus();
                }));
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbSearchPeopel_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Tab || e.Key == Key.Enter)
                {
                    // At index 0 the first Tab or Enter opens the list and focuses the search box.
                    // A second one, with an empty search box and CustomerCode set, closes the list
                    // and selects index 1, the value btnSave_Click accepts.
                    if (cmbSearchPeopel.SelectedIndex == 0)
                    {
                        if (!cmbSearchPeopel.IsDropDownOpen)
                        {
                            this.cmbSearchPeopel.IsDropDownOpen = true;
                            if (this.cmbSearchPeopel.IsDropDownOpen)
                            {
                                this.CustomerFrm.txtSearchCuName.Focus();
                            }
                            e.Handled = true;
                        }
                        else
                        {
                            if (CustomerFrm.txtSearchCuName.Text == "")
                            {
                                if (CustomerFrm.CustomerCode != null)
                                {
                                    cmbSearchPeopel.IsDropDownOpen = !cmbSearchPeopel.IsDropDownOpen;

                                    cmbSearchPeopel.SelectedIndex = 1;
                                }
                            }
                        }
                    }
                    else if (CustomerFrm.CustomerCode == null || CustomerFrm.CustomerCode.Customer_ID <= 0)
                    {
                        // At any other index with no valid customer, Tab or Enter reopens the list
                        // instead of moving on.
                        if (!cmbSearchPeopel.IsDropDownOpen)
                        {
                            this.cmbSearchPeopel.IsDropDownOpen = true;
                            this.CustomerFrm.txtSearchCuName.Focus();
                            e.Handled = true;
                        }
                    }

                }

                else if (e.Key == Key.Space)
                {
                    // Space opens a closed list. On an open list it closes it only while the
                    // search box is empty, so a space typed into non-empty search text is not
                    // swallowed.
                    if (!cmbSearchPeopel.IsDropDownOpen)
                    {
                        this.cmbSearchPeopel.IsDropDownOpen = true;
                        if (this.cmbSearchPeopel.IsDropDownOpen)
                        {
                            this.CustomerFrm.txtSearchCuName.Focus();
                        }
                        e.Handled = true;
                    }
                    else
                    {
                        if (CustomerFrm.txtSearchCuName.Text == "")
                        {
                            cmbSearchPeopel.IsDropDownOpen = !cmbSearchPeopel.IsDropDownOpen;
                            e.Handled = true;
                        }
                    }

                }
                else if (e.Key == Key.Down)
                {
                    // Down is marked handled while the list is closed, so the ComboBox does not
                    // act on it until the list is opened.
                    if (!this.cmbSearchPeopel.IsDropDownOpen)
                    {
                        e.Handled = true;
                    }
                }

            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Index 2 never remains selected: it is turned back into 1, which still passes the
        /// SelectedIndex &lt; 1 check in btnSave_Click.
        /// </summary>
        private void cmbSearchPeopel_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (this.cmbSearchPeopel.SelectedIndex == 2)
                {
                    this.cmbSearchPeopel.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

    }
}
