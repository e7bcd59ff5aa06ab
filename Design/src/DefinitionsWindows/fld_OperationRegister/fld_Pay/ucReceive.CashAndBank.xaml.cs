/*
 * Handles the bank-deposit and cash-receipt parts of the receive form. Bank and cash combos are
 * filled from LstBank and LstChash, filtered by the current customer's currency, with a "Select"
 * entry at the top and a "New" entry at the end. The "New" routines open a definition dialog and
 * reload the combo. Keyboard handlers move focus between fields and trigger AddBankPayment or
 * AddCash. Those build cslstShowReceive rows in the shared lstReceive (Refer 11 for bank, 6 for
 * cash), merge repeated entries, rebuild the matching lstRasCheck entries, and then recompute the
 * average date, the total, the remaining balance and the status label.
 */
using AccountingDataContext;
using Design.Classes;
using Design.DefinitionsWindows.fld_Definitions.fld_Bank;
using DevExpress.Xpf.Grid;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using DataBase;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucReceive.xaml
    /// </summary>
    public partial class ucReceive : UserControl
    {
        #region 经 Functions

        #region 纬 Functions Of Cash




        /// <summary>
        /// Builds the cash combo for one currency and picks a sensible starting selection; both
        /// "New" routines call it again after a save.
        /// </summary>
        private void LoadComboCash(int CurrencyID)
        {

            List<ComboBoxItem> lstCash = new List<ComboBoxItem>();

            // A cash with no currency unit counts as currency 1, the same default used for the
            // customer's currency. AllowDrop is used here only to carry the cash's default flag,
            // which the selection step below reads.
            lstCash = LstChash.Where(w=> (w.Cash_CurrencyUnit_ID??1)== CurrencyID)
                   .Select(c => new ComboBoxItem
                   {
                       Content = c.Cash_Name,
                       Tag = c.Cash_ID,
                       AllowDrop = c.Cash_IsDefault ?? false
                   })
                .ToList();



            // Both sentinels have Tag 0, so the real cash entries are the items between index 1
            // and Count-2.
            lstCash.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
            lstCash.Insert(lstCash.Count, new ComboBoxItem() { Content = Lang.ChangLanguage("General.New", "جدید"), Tag = 0 });

            cmbCash.ItemsSource = null;
            cmbCash.ItemsSource = lstCash;
            // A count of 3 means exactly one real cash matches (Select, the cash, New), so that
            // cash is preselected. For example, a single cash in currency 1 ends at index 1.
            if (lstCash.Count == 3)
            {
                cmbCash.SelectedIndex = 1;
            }
            else
                cmbCash.SelectedItem = lstCash.Where(w => w.AllowDrop).FirstOrDefault();
        }

        /// <summary>
        /// Opens the cash definition control in a modal window; the list is disabled and
        /// Edit/Delete are hidden, so the dialog can only add.
        /// </summary>
        private void btnNewCash()
        {
            try
            {

                ucCash CashDefine = new ucCash(new DockPanel(), true, false);
                CashDefine.lsvCash.IsEnabled = false;
                CashDefine.btnDelete.Visibility = Visibility.Collapsed;
                CashDefine.btnEdit.Visibility = Visibility.Collapsed;
                Window md = new Window
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    Content = CashDefine,
                    FontFamily = this.FontFamily,
                    FontSize = this.FontSize
                };

                md.ShowDialog();
                // ShowDialog blocks until the window closes. A nonzero idCashSave is read as "a
                // cash was saved".
                if (CashDefine.idCashSave != 0)
                {
                    LstChash = LoadListDb.GetCash();
                    // The list is reloaded from the database and rebuilt for the customer's
                    // currency. A new cash in another currency is not in the combo, so the lookup
                    // below returns null and clears the selection.
                    LoadComboCash(CustomerFrm.CustomerCode.Currency_ID ?? 1);
                    // Finds the new entry by comparing each item's Tag with the saved id. Items
                    // with a null Tag are skipped before Convert.ToInt32 runs.
                    cmbCash.SelectedItem = cmbCash.Items.Cast<ComboBoxItem>().Where(w => w.Tag != null && Convert.ToInt32(w.Tag) == CashDefine.idCashSave).FirstOrDefault();
                    cmbCash.UpdateLayout();
                }
                else
                {
                    // Nothing was saved, so the combo goes back to the "Select" placeholder.
                    cmbCash.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion
        #region 纬 Functions Of Bank
        /// <summary>
        /// Builds the bank combo for one currency; each label is the bank name, the translated word
        /// for branch, and the branch.
        /// </summary>
        private void LoadComboboxBank(int CurrencyID)
        {
           
           

            List<ComboBoxItem> lstBank = new List<ComboBoxItem>();

            lstBank = LstBank.Where(w=> (w.Bank_CurrencyID??1)== CurrencyID).Select(b => new ComboBoxItem
            {
                Content = (b.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + b.Bank_Branch),
                Tag = b.Bank_ID
            })
                .ToList();



            lstBank.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
            lstBank.Insert(lstBank.Count, new ComboBoxItem() { Content = Lang.ChangLanguage("General.New", "جدید"), Tag = 0 });
            cmbBankPayment.ItemsSource = null;
            cmbBankPayment.ItemsSource = lstBank;
            // Starts on the "Select" placeholder; user option 1523 moves the selection to the
            // first entry after it.
            cmbBankPayment.SelectedIndex = 0;
            if (new ClassUserOptions().CheckOption_BooleanValue(1523) && cmbBankPayment.Items.Count > 0)
                cmbBankPayment.SelectedIndex = 1;
        }

        /// <summary>
        /// Same flow as the cash dialog: after a nonzero idBankSave, the bank list is reloaded, the
        /// combo is rebuilt and the new bank is selected by Tag.
        /// </summary>
        private void btnNewBank()
        {
            try
            {

                ucBankDefinition Mybank = new ucBankDefinition(new DockPanel(), true, false);
                Window md = new Window
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    Content = Mybank,
                    FontFamily = this.FontFamily,
                    FontSize = this.FontSize
                };

                md.ShowDialog();
                if (Mybank.idBankSave != 0)
                {
                    LstBank = LoadListDb.GetBank();
                    LoadComboboxBank(CustomerFrm.CustomerCode.Currency_ID??1);
                    cmbBankPayment.SelectedItem = cmbBankPayment.Items.Cast<ComboBoxItem>().Where(w => w.Tag != null && Convert.ToInt32(w.Tag) == Mybank.idBankSave).FirstOrDefault();
                    cmbBankPayment.UpdateLayout();
                }
                else
                {
                    cmbBankPayment.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        

        /// <summary>
        /// Enter moves to the next tab and consumes the key. Right arrow focuses the bank combo but
        /// leaves the key unhandled. Space is checked in a separate if, so it runs regardless of
        /// the branches above.
        /// </summary>
        private void txtBankPayment_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Right)
                {
                    cmbBankPayment.Focus();
                }
                if (e.Key == Key.Space)
                {
                    // Space fills in the whole TotalAmount. With the "#,#" format, 1234567 shows
                    // as "1,234,567" under a comma-grouping culture, and 0 gives an empty string.
                    txtBankPayment.Text = TotalAmount.ToString("#,#");
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Keyboard routing for the bank description box; only Enter leaves the key unhandled.
        /// </summary>
        private void txtDescriptionPayBank_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Non-empty descriptions are stored, trimmed, in the temporary dictionary
                    // before focus moves on.
                    if (txtDescriptionPayBank.Text != "")
                        new csTempDictionary().InsertTempDictionary(txtDescriptionPayBank.Text.Trim());
                    txtTransactionNumber.Focus();
                }
                else if (e.Key == Key.Up)
                {
                    // Up opens the person combo's dropdown and puts the caret in the customer
                    // search box.
                    cmbPersonName.IsDropDownOpen = true;
                    CustomerFrm.txtSearchCuName.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    txtDescriptionCash.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Next)
                {
                    // Key.Next and Key.Prior are PageDown and PageUp; they open the two dictionary
                    // pickers for this text box.
                    new csShowDictionary().dictionary(sender as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.Prior)
                {
                    new csShowDictionary().dictionarystatic(5, sender as TextBox);
                    e.Handled = true;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Enter on the transaction number commits the bank entry and moves focus to the cash
        /// section; Up and Down route the same way as in the description box.
        /// </summary>
        private void txtTransactionNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    AddBankPayment();
                    cmbCash.Focus();
                }
                else if (e.Key == Key.Up)
                {
                    cmbPersonName.IsDropDownOpen = true;
                    CustomerFrm.txtSearchCuName.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    txtDescriptionCash.Focus();
                    e.Handled = true;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Adds the typed bank amount to lstReceive as a Refer 11 row, or merges it into a matching
        /// row. It then recalculates the average date, the sum, the remainder and the status, and
        /// resets the bank inputs. Any exception is passed to ClassExceptions.exeption.
        /// </summary>
        private void AddBankPayment()
        {
            try
            {
           
                string desc = "";
                // Runs only when an amount is typed and a combo item other than the "Select"
                // placeholder at index 0 is selected; otherwise the method does nothing.
                if (txtBankPayment.Text.Trim() != "" && cmbBankPayment.SelectedIndex != -1 && cmbBankPayment.SelectedIndex != 0)
                {
                    desc = Lang.ChangLanguage("Message.DepositsInBanks", "واریز به بانک") + " " + (cmbBankPayment.SelectedItem as ComboBoxItem).Content.ToString();

                    // codeBank stays -1 when no bank in LstBank has the selected item's Tag as its
                    // id.
                    long codeBank = -1;
                    var AccBank = LstBank.Where(p => p.Bank_ID.ToString() == (cmbBankPayment.SelectedItem as ComboBoxItem).Tag.ToString()).FirstOrDefault();
                    if (AccBank != null)
                        codeBank = AccBank.Bank_Coding.Value;

                    // Convert.ToDecimal runs while the constructor arguments are evaluated, so a
                    // non-numeric amount throws before lstReceive is touched. Under the default
                    // number style, thousands separators such as "1,500" parse.
                    cslstShowReceive Receive = new cslstShowReceive(0, (cmbBankPayment.SelectedItem as ComboBoxItem).Content.ToString(), txtDescriptionPayBank.Text, desc,
                   Convert.ToDecimal(txtBankPayment.Text.Trim()), DateTime.Now, (cmbBankPayment.SelectedItem as ComboBoxItem).Content.ToString(), Lang.ChangLanguage("Message.CashBank", "نقدی به بانک"),
                   null,Convert.ToInt32((cmbBankPayment.SelectedItem as ComboBoxItem).Tag), codeBank, txtTransactionNumber.Text, 11, CustomerFrm.CustomerCode.Currency_ID??1, 0,0);


                    // LastBank holds the existing bank rows for the same bank id; only these are
                    // candidates for merging.
                    var LastBank = lstReceive.Where(r => r.BankID.ToString() == (cmbBankPayment.SelectedItem as ComboBoxItem).Tag.ToString() && r.Refer == 11).ToList();

                    // When general setting 1525 is on, every entry for a bank already in the list
                    // becomes its own row. When the setting is off, a row is added only if no
                    // existing row for that bank matches.
                    if (new ClassSettings().GetGeneralSetting(1525)?.SettingsGeneral_boolValue == true && LastBank.Count > 0)
                    { lstReceive.Add(Receive); }
                    else if (LastBank.Count == 0)
                    {
                        lstReceive.Add(Receive);
                    }
                    else
                    {
                        // A match needs the same trimmed Description and the same trimmed
                        // TransactionNumber. A difference in either one adds a new row.
                        bool flagc = false;
                        for (int i = 0; i < LastBank.Count; i++)
                        {
                            if (Receive.Description.Trim() == LastBank[i].Description.Trim() &&
                                Receive.TransactionNumber.Trim() == LastBank[i].TransactionNumber.Trim())
                            {
                                flagc = true;
                                break;
                            }
                        }
                        if (!flagc)
                            lstReceive.Add(Receive);
                        else
                        {
                            int index = -1;
                            // This lookup matches on the trimmed description and transaction
                            // number, the same way as the check above.
                            var drReference = lstReceive.Where(c => c.BankID == Receive.BankID && c.Description.Trim() == Receive.Description.Trim() && c.TransactionNumber.Trim() == Receive.TransactionNumber.Trim() && c.Refer == 11).FirstOrDefault();
                            if (drReference != null)
                            {
                                index = lstReceive.IndexOf(drReference);
                                // Merging adds the new amount to the existing row. For example, an
                                // existing 1,000 row plus a matching entry of 500 becomes one row
                                // of 1,500.
                                lstReceive[index].Price = lstReceive[index].Price + Convert.ToDecimal(txtBankPayment.Text.Trim());
                            }

                        }
                    }
                    UpdateLayoutDataGrid();
                    // The grid is bound to the same lstReceive instance, so it shows the merged or
                    // added row.
                    grdShow.ItemsSource = lstReceive;


                        decimal AverageCheques = 0;
                        // ToList copies the matches first, so items can be removed from
                        // lstRasCheck without changing it during enumeration. Every bank entry is
                        // dropped and rebuilt from the current rows.
                        foreach (var item in lstRasCheck.Where(w=>w.ReferID == 11).ToList())
                        {
                            lstRasCheck.Remove(item);
                        }
                        // One entry per bank row, stamped with the current time. Merged rows
                        // therefore count once, with their combined amount.
                        foreach (var item in lstReceive.Where(w=>w.Refer == 11).ToList())
                        {
                            csListCheckDocument cheque = new csListCheckDocument();
                            cheque.Amount = item.Price;
                            cheque.ReferID = item.Refer;
                            cheque.CalendarDate = DateTime.Now;
                            lstRasCheck.Add(cheque);
                        }
                    GetAverageChequ RasAverage = new GetAverageChequ();
                    // The average is computed against the document date, or the current time when
                    // no date is picked; the result is passed on to CalculateRasAll.
                    var DateAverage = RasAverage.CalculateRas1(lstRasCheck, dtpDate.SelectedDateTime ?? DateTime.Now, out AverageCheques);
                    CalculateRasAll(DateAverage);




                    // Sum covers every row in lstReceive, not only bank rows. The display shows
                    // its absolute value.
                    Sum = lstReceive.Sum(c => c.Price);
                    txbSum.Text = Math.Abs(Sum).ToString("#,##");

                    CalcutePrice();
                    decimal remain = CalcuteRemain();
                    txtRemained.Text = Math.Abs(remain).ToString("#,##");
                    // A positive remainder is labelled as liability and a negative one as credit;
                    // zero clears the label.
                    if (remain == 0)
                        lblStatus.Content = "";
                    else
                        lblStatus.Content = remain > 0 ? Lang.ChangLanguage("Message.Liability", "بدهکاری") : Lang.ChangLanguage("Message.Credit", "بستانکاری");

                    cmbBankPayment.SelectedIndex = 0;
                    txtBankPayment.Text = "";
                    txtDescriptionPayBank.Text = "";
                    txtTransactionNumber.Text = "";
                    // After the inputs are cleared, the amount box is refilled with the running
                    // total of all bank rows. For example, rows of 1,000 and 500 show "1,500", and
                    // a total of 0 leaves it empty.
                    txtBankPayment.Text = lstReceive.Where(c => c.Refer == 11).Sum(c => c.Price).ToString("#,##");
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The button does the same as Enter on the transaction number box, but leaves focus where
        /// it is.
        /// </summary>
        private void btnAddBankPayment_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddBankPayment();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region 纬 Functions Of Cash

        /// <summary>
        /// Enter moves to the next tab and consumes the key; Right arrow focuses the cash combo
        /// without consuming it.
        /// </summary>
        private void txtCash_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Right)
                {
                    cmbCash.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }



        private void txtDescriptionCash_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter adds the cash entry only when a combo item after the placeholder is
                // selected; the description is stored in the dictionary first.
                if (e.Key == Key.Return && cmbCash.SelectedIndex > 0)
                {
                    if (txtDescriptionCash.Text != "")
                        new csTempDictionary().InsertTempDictionary(txtDescriptionCash.Text.Trim());
                    AddCash();
                    btnAddDocument.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Return)
                {
                    btnAddDocument.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Up)
                {
                    txtDescriptionPayBank.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    txtDescriptionDocumnet.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Next)
                {
                    new csShowDictionary().dictionary(sender as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.Prior)
                {
                    new csShowDictionary().dictionarystatic(5, sender as TextBox);
                    e.Handled = true;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Cash version of AddBankPayment. It creates Refer 6 rows with the cash id set and the
        /// bank id null, and it has no transaction number.
        /// </summary>
        private void AddCash()
        {
            try
            {
                
                string desc = "";
                if (txtCash.Text.Trim() != "" && cmbCash.SelectedIndex != -1 && cmbCash.SelectedIndex != 0)
                {
                    // desc combines the translated "receive cash to" text with the selected cash's
                    // label.
                    desc = Lang.ChangLanguage("Message.GetCashTo", "دریافت نقدی به") + " " + (cmbCash.SelectedItem as ComboBoxItem).Content.ToString();
                    long codeCash = -1;
                    
                    // codeCash stays -1 when no cash in LstChash matches the selected item's Tag.
                    var AccCash = LstChash.Where(p => p.Cash_ID.ToString() == (cmbCash.SelectedItem as ComboBoxItem).Tag.ToString()).FirstOrDefault();
                    if (AccCash != null)
                        codeCash = AccCash.Cash_Coding.Value;
                    cslstShowReceive Receive = new cslstShowReceive(0, "", txtDescriptionCash.Text, desc,
                     Convert.ToDecimal(txtCash.Text.Trim()), DateTime.Now, (cmbCash.SelectedItem as ComboBoxItem).Content.ToString(), Lang.ChangLanguage("Message.GetCash", "دریافت نقدی"),
                     Convert.ToInt32((cmbCash.SelectedItem as ComboBoxItem).Tag),null, codeCash, "", 6, CustomerFrm.CustomerCode.Currency_ID ?? 1, 0,0);

                    // Candidates for merging are the existing cash rows with the same cash id. No
                    // general setting is checked here, unlike the bank path.
                    var lastcash = lstReceive.Where(r => r.CashID.ToString() == (cmbCash.SelectedItem as ComboBoxItem).Tag.ToString() && r.Refer == 6).ToList();
                    if (lastcash.Count == 0)
                    {
                        lstReceive.Add(Receive);
                    }
                    else
                    {
                        bool flagc = false;
                        for (int i = 0; i < lastcash.Count; i++)
                        {
                            // Cash rows merge on trimmed Description alone, since cash entries
                            // carry an empty transaction number.
                            if (Receive.Description.Trim() == lastcash[i].Description.Trim())
                            {
                                flagc = true;
                                break;
                            }
                        }
                        if (!flagc)
                            lstReceive.Add(Receive);
                        else
                        { 
                            int index = -1;
                            // As with banks, this lookup compares trimmed descriptions, the same
                            // way as the check above.
                            var drReference = lstReceive.Where(c => c.CashID == Receive.CashID && c.Description.Trim() == Receive.Description.Trim() && c.Refer == 6).FirstOrDefault();
                            if (drReference != null)
                            {
                                index = lstReceive.IndexOf(drReference);
                                // A matching entry adds to the existing row. For example, 2,000
                                // plus 300 with the same description becomes 2,300.
                                lstReceive[index].Price = lstReceive[index].Price + Convert.ToDecimal(txtCash.Text.Trim());
                            }

                        }
                    }



                    decimal AverageCheques = 0;
                    // Cash entries in lstRasCheck are rebuilt from scratch, copied with ToList
                    // before removal, the same way the bank path does it.
                    foreach (var item in lstRasCheck.Where(w=>w.ReferID == 6).ToList())
                    {
                        lstRasCheck.Remove(item);
                    }

                    foreach (var item in lstReceive.Where(w => w.Refer == 6).ToList())
                    {
                        csListCheckDocument cheque = new csListCheckDocument();
                        cheque.Amount = item.Price;
                        cheque.ReferID = item.Refer;
                        cheque.CalendarDate = DateTime.Now;
                        lstRasCheck.Add(cheque);
                    }

                    GetAverageChequ RasAverage = new GetAverageChequ();
                    var DateAverage =  RasAverage.CalculateRas1(lstRasCheck, dtpDate.SelectedDateTime ?? DateTime.Now, out AverageCheques);
                    CalculateRasAll(DateAverage);

                    // Here the average date is recalculated before the grid is rebound; the bank
                    // path rebinds first.
                    UpdateLayoutDataGrid();
                    grdShow.ItemsSource = lstReceive;

                    

                    Sum = lstReceive.Sum(c => c.Price);
                    txbSum.Text = Math.Abs(Sum).ToString("#,##");

                    CalcutePrice();
                    // The remainder after CalcutePrice decides the status label with the same sign
                    // rule as the bank path.
                    decimal remain = CalcuteRemain();
                    if (remain == 0)
                        lblStatus.Content = "";
                    else
                        lblStatus.Content = remain > 0 ? Lang.ChangLanguage("Message.Liability", "بدهکاری") : Lang.ChangLanguage("Message.Credit", "بستانکاری");
                    txtRemained.Text = Math.Abs(remain).ToString("#,##");

                    cmbCash.SelectedIndex = 0;
                    txtCash.Text = "";
                    txtDescriptionCash.Text = "";
                    // After the inputs are reset, the cash amount box shows the running total of
                    // all Refer 6 rows.
                    txtCash.Text = lstReceive.Where(c => c.Refer == 6).Sum(c => c.Price).ToString("#,##");

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Button counterpart of pressing Enter in the cash description box, without the dictionary
        /// insert or the focus move.
        /// </summary>
        private void btnAddCash_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddCash();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion
        #endregion


    }
}
