/*
 * Turns the cash, discount and cheque inputs of the pay form into summary rows in lstPay, shows
 * them in grdShow and keeps the remaining amount up to date through CalcuteRemain. Each kind of
 * row has its own Refer code: 9 for cash and 10 for discount, both merged by description, and 21
 * for a single customer-cheque row. Cash and customer-cheque entries are also copied into
 * lstRasCheck, which CalculateRas1 turns into a date that CalculateRasAll shows and stores in
 * printras. The key handlers move focus from cash to customer documents, own documents, discount
 * and then description, and the cheque buttons open modal windows before the lists are rebuilt.
 */
using AccountingDataContext;
using Design.Classes;
using DevExpress.Xpf.Grid;
using FarsiLibrary.Utils;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.TranslateLanguage.Classes;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Data.Linq;
using System.Windows.Markup;
using System.Windows.Baml2006;
using SharedDLL.fld_ControlClass;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucPay.xaml
    /// </summary>
    public partial class ucPay : UserControl
    {
        #region افزودن پرداخت نقدی
        /// <summary>
        /// Runs only when an amount is typed and a cash box other than item 0 is picked; item 0
        /// counts as "no selection" because the method resets the combo to 0 when it finishes.
        /// </summary>
        void AddCash()
        {
            try
            {
                string Message = "";
                if (txtCash.Text.Trim() != "" && cmbCash.SelectedIndex != -1 && cmbCash.SelectedIndex != 0)
                {
                    Message = Lang.ChangLanguage("Message.CashPayment", "پرداخت نقدی از") + " " + (cmbCash.SelectedItem as ComboBoxItem).Content.ToString();

                    // Stays -1 when no cash record matches the combo item's Tag, so the account
                    // lookup below finds nothing and the negative-balance prompt is skipped.
                    long CodingCash = -1;

                    // The selected box is matched by comparing Cash_ID and the item's Tag as
                    // strings.
                    Cash dr = (from p in LstCash
                               where p.Cash_ID.ToString() == (cmbCash.SelectedItem as ComboBoxItem).Tag.ToString()
                               select p).FirstOrDefault();

                    if (dr != null)
                    {
                        CodingCash = dr.Cash_Coding.Value;

                    }

                    // Recycled accounts are ignored, so a cash box whose account is recycled gets
                    // no balance check.
                    AccountingDataContext.Coding dr1 = (from w in LstCoding
                                  where w.Coding_Recycle != true && w.Coding_Coding == CodingCash
                                  select w).FirstOrDefault();

                    // A null Coding_Remained counts as 0. For example, a remaining balance of 500
                    // and a payment of 800 give -300, so the user is asked to confirm. Answering
                    // No returns before anything is added.
                    if (dr1 != null && (dr1.Coding_Remained ?? 0) - Convert.ToDecimal(txtCash.Text) < 0)
                    {
                        if (csGartevelMessageBox.Show(string.Format(Lang.ChangLanguage("Message.ByPaying", "با پرداخت مبلغ") + " {0}   " + CustomerFrm.CustomerCode?.Currency +
                        "  " + Lang.ChangLanguage("Message.FromTheFund", "از صندوق") + " {1} " + Lang.ChangLanguage("Message.BalanceWillBeNegativeIfYouWantToContinue", "موجودی منفی خواهد شد آیا ادامه می دهید؟"),
                        txtCash.Text, dr1.Coding_Title), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                            return;
                    }

                    // Builds the candidate cash row with Refer 9 and the selected box id. The
                    // currency falls back to 1 when the customer has none, and both float fields
                    // are 0 unless a float item past index 0 is chosen.
                    cslstShowReceive Receive =
                        new cslstShowReceive(0, "", txtDescriptionCash.Text, Message, Convert.ToDecimal(txtCash.Text.Trim()), DateTime.Now,
                        (cmbCash.SelectedItem as ComboBoxItem).Content.ToString(),
                        "پرداخت نقدی",
                         (Convert.ToInt32((cmbCash.SelectedItem as ComboBoxItem).Tag)), null, CodingCash, "", 9,
                          CustomerFrm.CustomerCode?.Currency_ID ?? 1,
                          cmbfloatCash.SelectedIndex > 0 ? (cmbfloatCash.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeID : 0,
                          cmbfloatCash.SelectedIndex > 0 ? (cmbfloatCash.SelectedItem as csCodingfloatRefer).CodingfloatRefer_Coding : 0);

                    //اگر قبلا جزییات پرداخت نقدی به چک وارد نشده بود
                    var res = (from r in lstPay
                               where r.CashID.ToString() == (cmbCash.SelectedItem as ComboBoxItem).Tag.ToString() && r.Refer == 9
                               select r).ToList();
                    // With no earlier cash row for this box, the new row is added as is. Otherwise
                    // a row with the same trimmed description gets the new amount added to its
                    // Price, and only a new description adds a second row.
                    if (res.Count == 0)
                        lstPay.Add(Receive);
                    else //اگر قبلا جزییات پرداخت نقدی به چک وارد شده
                    {
                        bool ch = false;
                        for (int i = 0; i < res.Count; i++)
                        {
                            if (Receive.Description.Trim() == res[i].Description.Trim())
                            {
                                ch = true;
                                break;
                            }
                        }
                        if (!ch)
                            lstPay.Add(Receive);
                        else
                        {
                            // The row is found again by CashID, description and Refer 9, and its
                            // Price is increased in place rather than replaced.
                            int IndexTax = -1;
                            cslstShowReceive Tax =
                            (from c in lstPay
                             where c.CashID == Receive.CashID && c.Description.Trim() == Receive.Description.Trim() && c.Refer == 9
                             select c).FirstOrDefault();

                            if (Tax != null)
                            {
                                IndexTax = lstPay.IndexOf(Tax);
                                lstPay[IndexTax].Price = lstPay[IndexTax].Price + Convert.ToDecimal(txtCash.Text.Trim());
                            }
                        }
                    }

                    // The grid is refreshed and its ItemsSource is set again after lstPay changes.
                    UpdateLayoutDataGrid();

                    grdShow.ItemsSource = lstPay;
                    //محاسبه رأس در صورت اضافه شدن پرداخت نقدی
                    decimal Ras;
                    // All earlier cash entries are dropped from lstRasCheck and rebuilt from
                    // lstPay, one per cash row. This keeps merged amounts from being counted
                    // twice. Each entry is dated with the current time.
                    foreach (var _item in lstRasCheck.Where(w => w.ReferID == 9).ToList())
                    {
                        lstRasCheck.Remove(_item);
                    }
                    foreach (var item in lstPay.Where(w => w.Refer == 9).ToList())
                    {
                        csListCheckDocument _Item = new csListCheckDocument();
                        _Item.Amount = item.Price;
                        _Item.ReferID = item.Refer;
                        _Item.CalendarDate = DateTime.Now;
                        lstRasCheck.Add(_Item);
                    }
                    GetAverageChequ _Ras = new GetAverageChequ();
                    // The date picker's value is the base date, or the current time when no date
                    // is picked. Only the returned date is used here: it goes to CalculateRasAll.
                    DateTime _dtRasCheck = _Ras.CalculateRas1(lstRasCheck, dtpDate.SelectedDateTime ?? DateTime.Now, out Ras);
                    CalculateRasAll(_dtRasCheck);


                    CalcuteRemain();

                    // After the inputs are cleared, txtCash shows the total of every cash row. For
                    // example, rows of 1,000 and 2,500 show "3,500". A total of 0 formats to an
                    // empty string under "#,##".
                    cmbCash.SelectedIndex = 0;
                    txtCash.Text = "";
                    txtDescriptionCash.Text = "";

                    txtCash.Text = lstPay.Where(c => c.Refer == 9)
                        .Sum(c => c.Price).ToString("#,##");
                }
            }
            catch (Exception ex)
            {
                // Any failure is handed to the exeption extension, so the exception does not leave
                // this method.
                ex.exeption("");
            }
        }

        /// <summary>
        /// Same path as pressing Return on the cash combo, through AddCash.
        /// </summary>
        private void btnAddCash_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddCash();
            }
            catch (Exception ex)
            {
                ex.exeption("");
            }
        }

        /// <summary>
        /// Setting e.Handled on the keys below stops the combo's own handling of them.
        /// </summary>
        private void cmbCash_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return with a real selection adds a new cash box when the last item is chosen.
                // Otherwise it moves to the next tab, but only once the drop-down is closed, so
                // Return can still confirm a pick in the open list.
                if (cmbCash.SelectedIndex > 0 && e.Key == Key.Return)
                {
                    if (cmbCash.SelectedIndex == cmbCash.Items.Count - 1)
                    {
                        btnNewCash();
                    }
                    else
                    {
                        if (!cmbCash.IsDropDownOpen)
                        {
                            GoToNextTab();
                            e.Handled = true;
                        }
                    }
                }
                else if (e.Key == Key.Return)
                {
                    // Return with no cash selected skips ahead to the customer-documents button.
                    if (!cmbCash.IsDropDownOpen)
                    {
                        btnAddCustomerDocument.Focus();
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Space)
                {
                    // Space opens or closes the drop-down instead of typing.
                    cmbCash.IsDropDownOpen = !cmbCash.IsDropDownOpen;
                    e.Handled = true;
                }
                else if (e.Key == Key.Up && !cmbCash.IsDropDownOpen)
                {
                    // Up goes back to the bank-payment combo, but only while the list is closed so
                    // that Up still moves through the items.
                    cmbBankPay.Focus();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ex.exeption("");
            }
        }
        #endregion

        #region افزودن تخفیف
        /// <summary>
        /// The Return, Up and Down branches are checked first, so the D shortcut below applies only
        /// to other keys.
        /// </summary>
        private void txtDiscount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return with an amount goes on to the discount description. Return on an empty
                // box skips straight to the general description.
                if ((sender as AsanControls.AsanNumericTextBox).Text.Trim() != "" && e.Key == Key.Return)
                {

                    txtDescriptionDiscount.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Return)
                {
                    txtDescription.Focus();
                    e.Handled = true;

                }
                else if (e.Key == Key.Up)
                {
                    btnAddOwnerDocument.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    txtDescription.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.D && txtDiscount.Text != "" && decimal.Parse(txtDiscount.Text) > 0 && decimal.Parse(txtDiscount.Text) <= 100 && txtRemained.Text != "" && decimal.Parse(txtRemained.Text) > 0)
                {
                    // Pressing D turns a percentage from 0 (exclusive) to 100 into an amount of
                    // the remaining total. For example, a remainder of 2,000,000 and 5 give
                    // 100,000. A value that does not parse throws and is caught below.
                    txtDiscount.Text = ((decimal.Parse(txtRemained.Text) * decimal.Parse(txtDiscount.Text)) / 100).ToString();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ex.exeption("");
            }
        }

        private void txtDescriptionDiscount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {

                    // A non-empty description is stored with csTempDictionary before the discount
                    // is added, so it can be offered again later.
                    if (txtDescriptionDiscount.Text.Trim() != "")
                        new csTempDictionary().InsertTempDictionary(txtDescriptionDiscount.Text.Trim());
                    AddDiscount();

                    txtDescription.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Up)
                {
                    txtDescriptionOwnerDocumnet.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    txtDescription.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Next)
                {
                    // Page Down opens the description dictionary for this box.
                    csShowDictionary _csShowDictionary = new csShowDictionary();
                    _csShowDictionary.dictionary(sender as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.Prior)
                {
                    // Page Up opens the fixed dictionary with selector 5 for this box.
                    csShowDictionary _csShowDictionary = new csShowDictionary();
                    _csShowDictionary.dictionarystatic(5, sender as TextBox);
                    e.Handled = true;

                }
            }
            catch (Exception ex)
            {
                ex.exeption("");
            }
        }

        /// <summary>
        /// Works like AddCash, but needs only an amount. The rows carry Refer 10 and no cash id,
        /// and they are merged by description alone.
        /// </summary>
        void AddDiscount()
        {
            try
            {
                if (txtDiscount.Text.Trim() != "")
                {
                    // The discount row has no cash id, coding or float references, and the
                    // currency falls back to 1.
                    cslstShowReceive Receive =
                        new cslstShowReceive(0, "", txtDescriptionDiscount.Text, Lang.ChangLanguage("General.DisFac", "تخفیف"),
                        Convert.ToDecimal(txtDiscount.Text.Trim()), DateTime.Now, Lang.ChangLanguage("General.DisFac", "تخفیف"),
                        Lang.ChangLanguage("General.DisFac", "تخفیف"), null, null, null, "", 10,
                        CustomerFrm.CustomerCode?.Currency_ID ?? 1, 0, 0);

                    //اگر قبلا جزییات تخفیف وارد نشده بود
                    var res = (from r in lstPay
                               where r.Refer == 10
                               select r).ToList();
                    // Adding a description that already exists raises that row's Price instead of
                    // adding a row.
                    if (res.Count == 0)
                        lstPay.Add(Receive);
                    else  //اگر قبلا جزییات تخفیف ورد شده
                    {
                        bool ch = false;
                        for (int i = 0; i < res.Count; i++)
                        {
                            if (Receive.Description.Trim() == res[i].Description.Trim())
                            {
                                ch = true;
                                break;
                            }
                        }
                        if (!ch)
                            lstPay.Add(Receive);
                        else
                        {
                            int IndexTax = -1;

                            cslstShowReceive Tax =
                            (from c in lstPay
                             where c.Refer == 10 && c.Description.Trim() == Receive.Description.Trim()
                             select c).FirstOrDefault();

                            if (Tax != null)
                            {
                                IndexTax = lstPay.IndexOf(Tax);
                                lstPay[IndexTax].Price = lstPay[IndexTax].Price + Convert.ToDecimal(txtDiscount.Text.Trim());
                            }
                        }
                    }

                    // Discount rows are not put into lstRasCheck, so they never change the date
                    // shown by CalculateRasAll.
                    UpdateLayoutDataGrid();

                    grdShow.ItemsSource = lstPay;

                    CalcuteRemain();

                    txtDiscount.Text = "";
                    txtDescriptionDiscount.Text = "";

                    // txtDiscount is left showing the sum of all discount rows, formatted with
                    // "#,##".
                    txtDiscount.Text = lstPay.Where(c => c.Refer == 10)
                        .Sum(c => c.Price).ToString("#,##");
                }
            }
            catch (Exception ex)
            {
                ex.exeption("");
            }
        }

        private void btnAddDiscount_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddDiscount();
            }
            catch (Exception ex)
            {
                ex.exeption("");
            }
        }
        #endregion

        #region چک های مشتری
        private void btnAddCustomerDocument_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // SelectedDateTime.Value throws when no date is picked, and the catch below
                // handles it.
                DateTime? _date = new DateTime?(dtpDate.SelectedDateTime.Value);
                // The control passes itself to the modal window, and the window is fully closed
                // before the lines below read its results.
                winCustomerDocumnet frmCheck = new winCustomerDocumnet(_date, CustomerFrm.CustomerCode?.Currency_ID ?? 1, this);
                frmCheck.ShowDialog();
                // Stores the window's own label text in RasCheck.
                RasCheck = frmCheck.lblRas.Text;
                //ذخیره اندازه گراید واین موردر بسته شدن فرم
                new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(frmCheck.Width), Convert.ToInt32(frmCheck.Height), 103);

                // The customer-cheque summary row is rebuilt after every visit to the window, even
                // when nothing changed.
                AddCustomerCheckToListView();

                btnAddOwnerDocument.Focus();
            }
            catch (Exception ex)
            {
                ex.exeption("");
            }
        }

        //در این متد لیست چک های مشتری و محاسبه رأس آنها جمع بسته میشود
        public void AddCustomerCheckToListView()
        {
            // Keeps exactly one Refer 21 row in lstPay for all customer cheques. Its Price,
            // description and message are replaced, not added to, on each call. When the list is
            // empty, that row and the related lstRasCheck entries are removed.
            try
            {
                string Message = "";
                if (lstSaveCheckCustomer.Count > 0)
                {
                    decimal Ras;
                    // The amount shown and used as the row's Price comes from CalculateRas over
                    // the saved cheques based on the current time. The date it returns goes only
                    // into the message.
                    DateTime CheckRas = new GetAverageChequ().CalculateRas(lstSaveCheckCustomer, DateTime.Now, out Ras);
                    txtCustomerDocument.Text = Ras.ToString("N0");
                    txtCustomerDocument.Foreground = new SolidColorBrush(Colors.Gray);

                    // The message holds the cheque count followed by the returned date in
                    // yyyy/MM/dd form.
                    Message = lstSaveCheckCustomer.Count.ToString() + " " + Lang.ChangLanguage("Message.ChequeCustomerCountsTop", "فقره چک مشتری به رأس") + "  " + CheckRas.ToString("yyyy/MM/dd");

                    cslstShowReceive Receive =
                        new cslstShowReceive(0, "", txtDescriptionCustomerDocumnet.Text, Message, Ras, DateTime.Now,
                        Lang.ChangLanguage("", "اسناد مشتری"),
                        Lang.ChangLanguage("Message.TheCheque", "پرداخت چک"),
                        null, null, null, "", 21, 
                         CustomerFrm.CustomerCode?.Currency_ID ?? 1, 0, 0);

                    //محاسبه رأس در صورت اضافه شدن چک های مشتری
                    foreach (var _item in lstRasCheck.Where(w => w.ReferID == 20 || w.ReferID == 26).ToList())
                    {
                        lstRasCheck.Remove(_item);
                    }
                    // Only saved cheques with ReferID 4 are copied, each with its own calendar
                    // date and stored under ReferID 20. Entries with ReferID 20 or 26 are cleared
                    // first, so repeated calls do not pile up.
                    foreach (var item in lstSaveCheckCustomer.Where(w => w.ReferID == 4).ToList())
                    {
                        csListCheckDocument _Item = new csListCheckDocument();
                        _Item.Amount = item.Amount;
                        _Item.ReferID = 20;
                        _Item.CalendarDate = item.DateClandar;
                        lstRasCheck.Add(_Item);
                    }
                    GetAverageChequ _Ras = new GetAverageChequ();
                    // The out value here overwrites Ras, but Receive was built earlier, so the row
                    // keeps the first amount.
                    DateTime _dtRasCheck = _Ras.CalculateRas1(lstRasCheck, dtpDate.SelectedDateTime ?? DateTime.Now, out Ras);
                    CalculateRasAll(_dtRasCheck);

                    //اگر جزییات چک های مشتری قبلا وارد نشده بود
                    cslstShowReceive res = (from r in lstPay
                                            where r.Refer == 21
                                            select r).FirstOrDefault();

                    // The first call adds the row. Later calls update the existing row in place.
                    if (res == null)
                    {
                        lstPay.Add(Receive);
                        UpdateLayoutDataGrid();
                        grdShow.ItemsSource = lstPay;
                    }
                    else
                    {
                        int index = lstPay.IndexOf(res);
                        lstPay[index].Price = Receive.Price;
                        lstPay[index].DescriptionAll = Message;
                        lstPay[index].Description = txtDescriptionCustomerDocumnet.Text;
                        UpdateLayoutDataGrid();
                        grdShow.ItemsSource = lstPay;
                    }
                    txtDescriptionCustomerDocumnet.Text = "";
                    CalcuteRemain();
                }
                else
                {
                    // With no saved cheques, this branch clears only ReferID 20 entries from
                    // lstRasCheck and then recalculates the date from what is left.
                    cslstShowReceive res = (from r in lstPay
                                            where r.Refer == 21
                                            select r).FirstOrDefault();

                    foreach (var _item in lstRasCheck.Where(w => w.ReferID == 20).ToList())
                    {
                        lstRasCheck.Remove(_item);
                    }
                    decimal Ras;
                    DateTime _dtRasCheck = new GetAverageChequ().CalculateRas1(lstRasCheck, dtpDate.SelectedDateTime ?? DateTime.Now, out Ras);
                    CalculateRasAll(_dtRasCheck);

                    // IndexOf on a null row gives -1, so no customer-cheque row means no removal
                    // and no change to txtCustomerDocument.
                    int index = lstPay.IndexOf(res);
                    // The list row is left alone when there is no customer cheque row.
                    if (index != -1)
                    {
                        lstPay.RemoveAt(index);

                        UpdateLayoutDataGrid();
                        grdShow.ItemsSource = lstPay;
                        txtCustomerDocument.Text = "";
                        CalcuteRemain();
                    }
                }
            }
            catch (Exception ex)
            {
                ex.exeption("");
            }
        }
        #endregion

        #region چک های خودمان
        /// <summary>
        /// After the modal window closes, the saved size is stored and the own-cheque rows are
        /// rebuilt by AddOwnerCheckToListView. Focus then moves on to the discount box.
        /// </summary>
        private void btnAddOwnerDocument_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Passes the bank list, this control and the picked date, which may be null.
                winOwnerDocument frmsaveCheckOwner = new winOwnerDocument(lstcomoBank, this, dtpDate.SelectedDateTime);
                frmsaveCheckOwner.ShowDialog();
                //ذخیره اندازه گراید واین موردر بسته شدن فرم
                new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(frmsaveCheckOwner.Width), Convert.ToInt32(frmsaveCheckOwner.Height), 107);
                AddOwnerCheckToListView();

                txtDiscount.Focus();
            }
            catch (Exception ex)
            {
                ex.exeption("");
            }
        }
        #endregion

        #region افزودن رأس کلی

        /// <summary>
        /// Replaces the panel's content with a new ucTopUpAmount built from the given date, the
        /// entry count and the total amount in lstRasCheck. It then copies the values shown in that
        /// control into printras.
        /// </summary>
        private void CalculateRasAll(DateTime _dtRasShow)
        {
            try
            {
                dkpTopUpAmount.Children.Clear();
                // Clearing the panel first keeps only one summary control in it, however many
                // times this runs.
                ucTopUpAmount _ucTopUpAmount = new ucTopUpAmount(_dtRasShow, lstRasCheck.Count, lstRasCheck.Sum(w => w.Amount));
                dkpTopUpAmount.Children.Add(_ucTopUpAmount);
                // The values are read right after construction, so they are whatever the new
                // control put in its text boxes. An empty box gives a null date, a count of 0 or
                // an amount of 0.
                printras.DateRasAll = _ucTopUpAmount.txtRasDate.Text != "" ? Convert.ToDateTime(_ucTopUpAmount.txtRasDate.Text) : new DateTime?();
                printras.CountRasAll = (_ucTopUpAmount.txtNumberTopUpAmount.Text != "" ? Convert.ToInt32(_ucTopUpAmount.txtNumberTopUpAmount.Text) : 0);
                printras.AmountRasAll = (_ucTopUpAmount.txtTotalAmountTopUpAmount.Text != "" ? Convert.ToDecimal(_ucTopUpAmount.txtTotalAmountTopUpAmount.Text) : 0);
            }
            catch (Exception ex)
            {
                ex.exeption("");
            }
        }

        #endregion
    }
}
