/*
 * Part of a payment entry form that lets the user pick or define a cash box, bank or visitor, and
 * record bank payments in a shared list that feeds the grid. Each combo box is built from cached
 * lists (LstCash, LstBank, visitor loads) filtered by the customer's currency, with 1 used when
 * the customer or currency is missing. The "new" dialogs reload the cached list and reselect the
 * saved item by matching its id against the ComboBoxItem Tag. AddBankPay turns the bank inputs
 * into rows in lstPay, optionally adds a transfer-fee row through the cost dialog, rebuilds the
 * refer-8 entries in lstRasCheck and recalculates the due-date average and the remaining amount.
 * Key handlers move focus through the inputs with Return, Up and Down, and open description
 * dictionaries with Page Down and Page Up. Every method passes any exception to
 * ClassExceptions.exeption instead of letting it escape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Design.Classes;
using Design.DefinitionsWindows.fld_Definitions.fld_Bank;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Operation;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    public partial class ucPay
    {
        /// <summary>
        /// Opens the cash definition control in a modal window; the list is disabled and Edit and
        /// Delete are hidden, so the dialog can only add a cash box. A non-zero idCashSave
        /// afterwards means one was saved.
        /// </summary>
        private void btnNewCash()
        {
            try
            {
                var CashDefine = new ucCash(new DockPanel(), true);
                CashDefine.lsvCash.IsEnabled = false;
                CashDefine.btnDelete.Visibility = Visibility.Collapsed;
                CashDefine.btnEdit.Visibility = Visibility.Collapsed;
                var wind = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = CashDefine };
                wind.FontFamily = this.FontFamily;
                wind.FontSize = this.FontSize;
                wind.ShowDialog();
                if (CashDefine.idCashSave != 0)
                {
                    // The cash list is fetched again so the new cash box is included before the
                    // combo is rebuilt for the customer's currency.
                    LstCash = LoadListDb.GetCash();
                    LoadComboCash(CustomerFrm.CustomerCode?.Currency_ID ?? 1);
                    // Finds the rebuilt item whose Tag equals the saved id; items with a null Tag
                    // are skipped so Convert.ToInt32 is never given null.
                    cmbCash.SelectedItem = ((from ComboBoxItem w in cmbCash.Items where w.Tag != null where Convert.ToInt32(w.Tag.ToString()) == CashDefine.idCashSave select w).FirstOrDefault());
                    cmbCash.UpdateLayout();
                }
                else
                {
                    // When nothing was saved, the selection goes back to the first entry.
                    cmbCash.SelectedIndex = 0;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Rebuilds the bank combo as a "select" entry, the banks whose currency matches
        /// CurrencyID, and a trailing "new" entry. A bank with no currency counts as currency 1, so
        /// with CurrencyID 1 it is listed.
        /// </summary>
        private void LoadComboboxBank(int CurrencyID)
        {
            try
            {
                var li = new List<ComboBoxItem>();

                // Each bank is shown as its name, the localized word for branch, and its branch;
                // its Bank_ID is stored in Tag for later lookups.
                lstcomoBank = ((from Bank b in LstBank
                                where (b.Bank_CurrencyID ?? 1) == CurrencyID
                                select
                                    new ComboBoxItem { Content = b.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + b.Bank_Branch, Tag = b.Bank_ID }).ToList());
                li.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                li.AddRange(lstcomoBank);


                // The trailing "new" entry has Tag 0, the same as the "select" entry, so Tag alone
                // does not tell these two apart.
                li.Add(new ComboBoxItem
                {
                    Content = Lang.ChangLanguage("General.New", "جدید"),
                    Tag = 0
                });

                // ItemsSource is cleared before the new list is assigned so the combo drops its
                // old items.
                cmbBankPay.ItemsSource = null;
                cmbBankPay.ItemsSource = li;
                cmbBankPay.SelectedIndex = 0;
                // When user option 1523 is on, index 1 is preselected, which is the first listed
                // bank when there is one.
                if (new ClassUserOptions().CheckOption_BooleanValue(1523) && cmbBankPay.Items.Count > 0)
                {
                    cmbBankPay.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the bank definition control in a modal window; a non-zero idBankSave afterwards
        /// means a bank was saved, and the cached bank list and combo are rebuilt so it can be
        /// selected.
        /// </summary>
        private void btnNewBank()
        {
            try
            {
                var Mybank = new ucBankDefinition(new DockPanel(), true);
                var wind = new Window
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    Content = Mybank
                };
                wind.FontFamily = this.FontFamily;
                wind.FontSize = this.FontSize;
                wind.ShowDialog();

                if (Mybank.idBankSave != 0)
                {
                    LstBank = LoadListDb.GetBank();
                    LoadComboboxBank(CustomerFrm.CustomerCode?.Currency_ID ?? 1);

                    cmbBankPay.SelectedItem =
                        ((from ComboBoxItem w in cmbBankPay.Items where w.Tag != null where Convert.ToInt32(w.Tag) == Mybank.idBankSave select w).FirstOrDefault());
                    cmbBankPay.UpdateLayout();
                }
                else
                {
                    cmbBankPay.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Fills the visitor combo with a centered "our" entry with Tag 0, the loaded visitors, and
        /// a "new" entry with no Tag, then selects the first entry.
        /// </summary>
        private void LoadComboVisitor()
        {
            try
            {
                cmbVisitorName.Items.Clear();
                cmbVisitorName.Items.Add(new ComboBoxItem
                {
                    Content = Lang.ChangLanguage("General.Our", "خودمان"),
                    Tag = 0,
                    VerticalContentAlignment = VerticalAlignment.Center,
                    HorizontalContentAlignment = HorizontalAlignment.Center
                });
                foreach (var c in new LoadComboBoxes().LoadVisitor()) cmbVisitorName.Items.Add(c);

                var cm = new ComboBoxItem();
                cm.Content = Lang.ChangLanguage("General.New", "جدید");
                cmbVisitorName.Items.Add(cm);
                cmbVisitorName.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Opens the visitor definition in a modal window and, when a visitor was saved, reloads
        /// the combo and selects the item whose Tag equals the new id.
        /// </summary>
        private void btnNewVisitor()
        {
            try
            {
                var visitor = new ucVisitorDefinition(true);
                var wind = new Window
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    Content = visitor
                };
                wind.FontFamily = this.FontFamily;
                wind.FontSize = this.FontSize;
                wind.ShowDialog();
                if (visitor.idVisitorSave != 0)
                {
                    LoadComboVisitor();
                    // The Tag null check skips the untagged "new" entry, so the lookup can only
                    // match a loaded visitor or the "our" entry.
                    cmbVisitorName.SelectedItem =
                        ((from ComboBoxItem w in cmbVisitorName.Items where w.Tag != null where Convert.ToInt32(w.Tag) == visitor.idVisitorSave select w).FirstOrDefault());
                    cmbVisitorName.UpdateLayout();
                }
                else
                {
                    cmbVisitorName.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Blocks typing into the bank amount while the combo is on its first "select" entry, so an
        /// amount cannot be entered without a bank.
        /// </summary>
        private void txtBankPay_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                if (cmbBankPay.SelectedIndex == 0)
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtBankPay_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return goes on to the bank description when an amount is entered; with an empty
                // amount it skips the bank section and goes to the cash combo.
                if ((sender as TextBox).Text.Trim() != "")
                {
                    if (e.Key == Key.Return) txtDescriptionPayBank.Focus();
                }
                else if (e.Key == Key.Return) cmbCash.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Return saves a non-empty description into the temporary dictionary and moves to the
        /// transaction number. Up opens the person drop-down and focuses its search box, and Down
        /// goes to the cash description.
        /// </summary>
        private void txtDescriptionPayBank_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    if (txtDescriptionPayBank.Text.Trim() != "")
                        new csTempDictionary().InsertTempDictionary(txtDescriptionPayBank.Text.Trim());
                    txtTransactionNumber.Focus();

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
                else if (e.Key == Key.Next)
                {
                    // Key.Next is Page Down and opens the description dictionary for this box;
                    // Key.Prior is Page Up and opens the fixed dictionary with the argument 5.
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

        private void txtTransactionNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return tries to add the bank payment and then moves to the cash combo, whether
                // or not a row was added.
                if (e.Key == Key.Return)
                {
                    AddBankPay();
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
        /// Adds a refer-8 bank payment row only when an amount is typed and a real bank is selected
        /// (not index -1 or the "select" entry at 0).
        /// </summary>
        private void AddBankPay()
        {
            try
            {
                var Dischargetitles = "";
                if (txtBankPay.Text.Trim() != "" && cmbBankPay.SelectedIndex != -1 && cmbBankPay.SelectedIndex != 0)
                {
                    Dischargetitles = Lang.ChangLanguage("General.PayAsBank", "پرداخت از بانک") + " " +
                                      (cmbBankPay.SelectedItem as ComboBoxItem).Content.ToString();

                    // CodingBank stays -1 when no cached bank has the selected Tag; otherwise it
                    // takes the bank's account coding.
                    long CodingBank = -1;
                    var coding = LstBank.Where(p => p.Bank_ID.ToString() == (cmbBankPay.SelectedItem as ComboBoxItem).Tag.ToString()).FirstOrDefault();
                    if (coding != null)
                        CodingBank = coding.Bank_Coding.Value;

                    // Looks up the non-recycled account for the bank's coding to check its
                    // balance.
                    var bc = LstCoding.Where(w => (!w.Coding_Recycle) && w.Coding_Coding == CodingBank).FirstOrDefault();
                    // Warns when the balance would go negative. For example, a remaining 1,000 and
                    // an amount of 1,500 give -500, and answering No leaves the inputs as they
                    // are.
                    if (bc != null && (bc.Coding_Remained ?? 0) - Convert.ToDecimal(txtBankPay.Text) < 0)
                    {
                        if (csAsanMessageBox.Show(string.Format(Lang.ChangLanguage("Message.ByPaying", "با پرداخت مبلغ") + " {0} " + Lang.ChangLanguage("Message.AsBank", "از بانک") + " {1} " + Lang.ChangLanguage("Message.BalanceWillBeNegativeIfYouWantToContinue", "موجودی منفی خواهد شد آیا ادامه می دهید؟"), txtBankPay.Text, bc.Coding_Title), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) ==
                            MessageBoxResult.No)
                            return;
                    }

                    // The row carries the bank name, the user's description, the generated title,
                    // the amount, the bank id, its coding, the transaction number and refer 8.
                    var Receive = new cslstShowReceive(
                                                        0
                                                      , (cmbBankPay.SelectedItem as ComboBoxItem).Content.ToString()
                                                      , txtDescriptionPayBank.Text
                                                      , Dischargetitles
                                                      , Convert.ToDecimal(txtBankPay.Text.Trim())
                                                      , DateTime.Now
                                                      , (cmbBankPay.SelectedItem as ComboBoxItem).Content.ToString()
                                                      , "پرداخت از بانک"
                                                      , null
                                                      , Convert.ToInt32((cmbBankPay.SelectedItem as ComboBoxItem).Tag)
                                                      , CodingBank
                                                      , txtTransactionNumber.Text
                                                      , 8
                                                      , CustomerFrm.CustomerCode?.Currency_ID ?? 1);
                    // Existing refer-8 rows for the same bank decide whether the new amount
                    // becomes a new row or is merged into an existing one.
                    var sl = lstPay.Where(r => r.BankID.ToString() == (cmbBankPay.SelectedItem as ComboBoxItem).Tag.ToString() && r.Refer == 8).ToList();

                    if (sl.Count == 0)
                    {
                        lstPay.Add(Receive);
                        UpdateLayoutDataGrid();
                        grdShow.ItemsSource = lstPay;
                    }
                    else
                    {
                        // A row for the same bank with the same trimmed description and
                        // transaction number is treated as the same payment. For example, an
                        // existing 200 plus a new 300 becomes a single row of 500; any other
                        // combination is added as a separate row.
                        bool IsAdd = false;
                        for (int i = 0; i < sl.Count; i++)
                        {
                            if (Receive.Description.Trim() == sl[i].Description.Trim()
                                && Receive.TransactionNumber.Trim() == sl[i].TransactionNumber.Trim())
                            {
                                IsAdd = true;
                                break;
                            }
                        }
                        if (!IsAdd) lstPay.Add(Receive);
                        else
                        {
                            int index = -1;
                            // This second lookup uses the same trimmed description and transaction
                            // number match as the loop, so it picks the same row.
                            var uR = sl.Where(c => Receive.Description.Trim() == c.Description.Trim() && Receive.TransactionNumber.Trim() == c.TransactionNumber.Trim()).FirstOrDefault();
                            if (uR != null)
                            {
                                index = lstPay.IndexOf(uR);
                                lstPay[index].Price = lstPay[index].Price + Convert.ToDecimal(txtBankPay.Text.Trim());
                            }
                        }
                        UpdateLayoutDataGrid();
                    }





                    // Adds a placeholder refer-12 operation for the transfer fee on this bank to
                    // lstOperations, then opens the cost dialog on its index so the user can enter
                    // the fee.
                    var bank = new csOperation();
                    bank.ReferID = 12;
                    bank.ReferName = "هزینه";
                    bank.BankID = Receive.BankID;
                    bank.CurrencyID = Receive.CurrencyID;
                    bank.ReferName = (cmbBankPay.SelectedItem as ComboBoxItem).Content.ToString();
                    bank.Description = "بابت کارمزد حواله " + (cmbBankPay.SelectedItem as ComboBoxItem).Content.ToString();
                    lstOperations.Add(bank);
                    // The count is taken after the placeholder is appended, so it still matches
                    // afterwards only if the placeholder survived the dialog.
                    var count = lstOperations.Count;
                    var wn = new winCost(lstOperations.Count - 1, lstOperations, 12, true);
                    wn.ShowDialog();
                    // The placeholder at the last index is removed when no fee amount was entered.
                    // If it was removed, the count drops and no fee row is added below.
                    if (lstOperations.Count > 0 && lstOperations[lstOperations.Count - 1].Creditor == 0)
                        lstOperations.RemoveAt(lstOperations.Count - 1);
                    if (count == lstOperations.Count)
                    {
                        // The fee row uses the description, Creditor amount and transaction number
                        // from the cost operation, with refer 12, so it is not counted in the
                        // refer-8 bank totals below.
                        var Receiveb = new cslstShowReceive(
                                                            0
                                                          , (cmbBankPay.SelectedItem as ComboBoxItem).Content.ToString()
                                                          , ""
                                                          , lstOperations[lstOperations.Count - 1].Description
                                                          , lstOperations[lstOperations.Count - 1].Creditor
                                                          , DateTime.Now
                                                          , (cmbBankPay.SelectedItem as ComboBoxItem).Content.ToString()
                                                          , "هزینه کارمزد بانک"
                                                          , null
                                                          , Convert.ToInt32((cmbBankPay.SelectedItem as ComboBoxItem).Tag)
                                                          , CodingBank
                                                          , lstOperations[lstOperations.Count - 1].TransactionNumber
                                                          , 12
                                                         , CustomerFrm.CustomerCode?.Currency_ID ?? 1);
                        lstPay.Add(Receiveb);
                    }
                    // ItemsSource is set to null and back to the same list so the grid re-reads
                    // rows that were added or changed in place.
                    grdShow.ItemsSource = null;
                    grdShow.ItemsSource = lstPay;


                    // All refer-8 entries are removed from lstRasCheck and rebuilt from the
                    // current bank rows, so merged amounts are not counted twice.
                    foreach (var cslst in lstRasCheck.Where(w => w.ReferID == 8).ToList())
                    {
                        lstRasCheck.Remove(cslst);
                    }
                    foreach (var lt in lstPay.Where(w => w.Refer == 8).ToList())
                    {
                        var lt1 = new csListCheckDocument();
                        lt1.Amount = lt.Price;
                        lt1.ReferID = lt.Refer;
                        lt1.CalendarDate = DateTime.Now;

                        lstRasCheck.Add(lt1);
                    }

                    decimal RemainedDay = 0;
                    var avg = new GetAverageChequ();
                    // The due-date average is calculated from the rebuilt entries and the form
                    // date, or from now when no date is picked; the result is passed to
                    // CalculateRasAll before the remaining amount is recalculated.
                    var tyser = avg.CalculateRas1(lstRasCheck, dtpDate.SelectedDateTime ?? DateTime.Now, out RemainedDay);

                    CalculateRasAll(tyser);
                    CalcuteRemain();

                    // The bank inputs are cleared so the next payment starts from the "select"
                    // entry.
                    cmbBankPay.SelectedIndex = 0;
                    txtBankPay.Text = "";
                    txtDescriptionPayBank.Text = "";
                    txtTransactionNumber.Text = "";



                    // The amount box then shows the running total of all refer-8 rows. With the
                    // "#,##" format, 1500000 appears as 1,500,000 and a total of 0 appears as an
                    // empty string.
                    txtBankPay.Text = lstPay.Where(c => c.Refer == 8)
                                                 .Sum(c => c.Price).ToString("#,##");




                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnAddBankPay_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddBankPay();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Return goes on to the cash description when a cash amount is entered; with an empty
        /// amount it jumps to the customer document input.
        /// </summary>
        private void txtCash_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((sender as TextBox).Text.Trim() != "")
                {
                    if (e.Key == Key.Return) txtDescriptionCash.Focus();
                }
                else if (e.Key == Key.Return)
                {
                    txtCustomerDocument.Focus();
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
                // Return adds a cash row only when a real cash box is selected (index above 0),
                // after saving a non-empty description into the temporary dictionary; in both
                // cases focus moves to the customer document add button.
                if (e.Key == Key.Return && cmbCash.SelectedIndex > 0)
                {
                    if (txtDescriptionCash.Text.Trim() != "")
                        new csTempDictionary().InsertTempDictionary(txtDescriptionCash.Text.Trim());
                    AddCash();
                    btnAddCustomerDocument.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Return)
                {
                    btnAddCustomerDocument.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Up)
                {
                    // Up goes back to the bank description and Down goes on to the customer
                    // document description. Page Down and Page Up open the same dictionaries as
                    // the bank description box.
                    txtDescriptionPayBank.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    txtDescriptionCustomerDocumnet.Focus();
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
    }
}
