/*
 * Lets the user move money between two cash boxes by recording one balanced accounting document,
 * with a debit row on the destination box and a credit row on the source box. On construction,
 * LoadCash fills both combo boxes with the cash boxes the user may access and shows a document
 * number. Picking a source shows its balance and narrows the destination list to boxes with the
 * same currency unit. SaveRelocation validates the input, asks for confirmation, posts the
 * document, then replaces this control with a fresh instance. Key handlers give Enter, arrow and
 * page keys fixed focus and dictionary behaviour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL;
using AccountingDataContext;
using DataBase;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Bank;
using System.ComponentModel;
using System.Windows.Markup;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    public partial class ucCashRelocation : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Source of the cash box list and the currency unit list used by LoadCash and
        /// SetCurrencyCachlist.
        /// </summary>
        RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// Reused by both selection handlers to read a cash box's remaining balance.
        /// </summary>
        DataBase.GetFromDatabase.GetTableFromDataBase LoadOperation = new DataBase.GetFromDatabase.GetTableFromDataBase();
        /// <summary>
        /// Cash boxes both present in the repository and returned by the access check in LoadCash.
        /// SetCurrencyCachlist searches it to find the selected source box and its currency. Items
        /// are only appended, and LoadCash runs once per instance.
        /// </summary>
        List<Cash> lstAccessCash = new List<Cash>();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Title of the source box's currency unit, set by SetCurrencyCachlist and appended after
        /// the amount in the success message. It is null when no matching unit exists, and string
        /// concatenation then treats it as empty.
        /// </summary>
        string currencyunit = "";

        public ucCashRelocation()
        {
            InitializeComponent();
            // Runs in the constructor, so a new instance created after a save reloads the lists
            // and the document number.
            LoadCash();
        }

        void LoadCash()
        {
            try
            {
                // The repository list fixes the order of the combo items. The temp list is filled
                // by the access check on the next line.
                var lstCash = reposit.GetCash(); var lstAccessCashTemp = new List<AccountingDataContext.Cash>();
                // The arguments 6 and 0 are passed through as given. The ref list receives the
                // cash records that the access check returns.
                new DataBase.Class.ClassUserOptions().UserOptionCasheAccessDenny(6, 0, ref lstAccessCashTemp);
                foreach (var item in lstCash)
                {
                    // Keeps a repository cash box only if the access list has the same Cash_ID,
                    // and adds the access-list record rather than the repository one. A Cash_ID
                    // repeated in the repository would be added twice.
                    var x = (from w in lstAccessCashTemp where w.Cash_ID == item.Cash_ID select w).FirstOrDefault();
                    if (x != null)
                        this.lstAccessCash.Add(x);
                }

                // Two separate ComboBoxItem lists are built because a WPF element can have only
                // one logical parent, so one set of items cannot be shown by both combo boxes. The
                // Tag holds Cash_Coding, which later code unboxes with a (long) cast.
                var first = (from c in lstAccessCash select new ComboBoxItem() { Content = c.Cash_Name, Tag = c.Cash_Coding }).ToList();
                var final = (from c in lstAccessCash select new ComboBoxItem() { Content = c.Cash_Name, Tag = c.Cash_Coding }).ToList();

                cmbFinalCash.ItemsSource = final;
                cmbFirstCash.ItemsSource = first;

                var doc = new DataBase.GetFromDatabase.GetFactorForLoad().GetAccountingDocumentMax();
                // The custom format "#.##" drops trailing zeros and adds no group separators, so a
                // value of 1250 displays as "1250" and 12.5 as "12.5".
                txtNumber.Text = doc.ToString("#.##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        void SaveRelocation()
        {
            try
            {
                // The date is checked first so the user gets a message. The other failed checks on
                // the next condition return without any message.
                if (!dtpDate.SelectedDateTime.HasValue)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TransferWasAccountingDocument", "ابتدا تاریخ سند جابه جایی وجه را انتخاب کنید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }          

                // All must hold: a non-blank amount, a source and a destination selected, and an
                // amount that parses as decimal. For example, "abc" or an empty destination makes
                // the method end without doing anything. amount is the value placed on both
                // document rows.
                if (txtAmount.Text.Trim() != "" && cmbFirstCash.SelectedIndex > -1 && cmbFinalCash.SelectedIndex > -1 && decimal.TryParse(txtAmount.Text, out decimal amount) && dtpDate.SelectedDateTime.HasValue)
                {
                    // Reads the source box's balance by its Cash_Coding tag to compare it with the
                    // requested amount.
                    decimal? mojodi = new DataBase.GetFromDatabase.GetTableFromDataBase().GetMojodiCash((long)(cmbFirstCash.SelectedItem as ComboBoxItem).Tag);
                    // A lifted comparison with a null balance is false, so a null balance takes
                    // the plain-confirmation branch. Example: balance 500 and amount 800 take this
                    // warning branch, while balance 1000 and amount 800 go to the else branch. The
                    // decimal.Parse here reads the same text that TryParse has already accepted.
                    if (mojodi < decimal.Parse(txtAmount.Text) && mojodi != null)
                    {
                        // A Yes/No prompt built from translated fragments and both cash box names.
                        // Only Yes continues to posting; No leaves the form as it is.
                        if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TransferOfFunds", "موجودی صندوق") + " " + (cmbFirstCash.SelectedItem as ComboBoxItem).Content + " " + Lang.ChangLanguage("Message.TransferOfFunds", "از مقدارجابه جایی وجه کمتر است") + "\n" + Lang.ChangLanguage("Message.TransferOfFunds", "انتقال وجه از") + " " + (cmbFirstCash.SelectedItem as ComboBoxItem).Content + " " + Lang.ChangLanguage("Message.To", "به") + " " + (cmbFinalCash.SelectedItem as ComboBoxItem).Content + " " + Lang.ChangLanguage("Message.BeDone", "انجام شود؟") + " ", Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                        {
                            // lstBed holds the debit rows and lstBes the credit rows. Each holds
                            // one row numbered 1, so a transfer of 800 debits the destination by
                            // 800 and credits the source by 800, and the document balances.
                            List<SharedDLL.DocumentEngine.RowDoc> lstBed = new List<SharedDLL.DocumentEngine.RowDoc>();
                            List<SharedDLL.DocumentEngine.RowDoc> lstBes = new List<SharedDLL.DocumentEngine.RowDoc>();

                            lstBed.Add(new SharedDLL.DocumentEngine.RowDoc()
                            {
                                CodingID = (long)(cmbFinalCash.SelectedItem as ComboBoxItem).Tag,
                                DebtorAmount = amount,
                                Row = 1,
                                Description = txtFinalDesc.Text
                            });
                            lstBes.Add(new SharedDLL.DocumentEngine.RowDoc()
                            {
                                CodingID = (long)(cmbFirstCash.SelectedItem as ComboBoxItem).Tag,
                                CreditorAmount = amount,
                                Row = 1,
                                Description = txtFirstDesc.Text
                            });
                            // The document type defaults to 1. When option 1431 is on, a dialog
                            // lets the user choose a type, and only a positive ID replaces the
                            // default.
                            int DocType = 1;
                            if (new ClassUserOptions().CheckOption_BooleanValue(1431, null))
                            {
                                var win = new SharedDLL.AsanMessageBox.winDocumentType(1);
                                win.ShowDialog();
                                if (win.DocumentTypeID > 0)
                                {
                                    DocType = win.DocumentTypeID;
                                }
                            }
                            // The document header takes the picked date and time as its document
                            // date and the current time as its set date. ReferID 0 and Recycle
                            // false are written as given.
                            AccountingDataContext.AccountingDocument doc = new AccountingDataContext.AccountingDocument()
                            {
                                AccountingDocument_USID = ClassDataBaseAsan7.USID,
                                AccountingDocument_ReferID = 0,
                                AccountingDocument_DocumentType = DocType,
                                AccountingDocument_DateDoc = dtpDate.SelectedDateTime.Value,
                                AccountingDocument_DateSet = DateTime.Now,
                                AccountingDocument_Recycle = false,
                            };
                            SharedDLL.DocumentEngine.DocumentEngin1 eng = new SharedDLL.DocumentEngine.DocumentEngin1();
                            int DocID;
                            // The time is stripped from the picked date for this argument, while
                            // the header above keeps the full value. The call returns the
                            // accounting number, treated as success only when positive, and the
                            // new document's ID through DocID.
                            decimal AccountID = eng.InsertDocumentDirect(doc, lstBed, lstBes, 0, null, null, dtpDate.SelectedDateTime.Value.Date, DateTime.Now, txtDescription.Text, out DocID, null, 1, null);
                            if (AccountID > 0)
                            {
                                // The message window receives a single entry that pairs the
                                // returned accounting number with the document ID.
                                List<ShowMessageAccounting> lstdocs = new List<ShowMessageAccounting>();
                                ShowMessageAccounting s = new ShowMessageAccounting()
                                {
                                    AccountingNumber = AccountID,
                                    Title = "شماره سند حسابداری انتقال وجه",
                                    AccountingID = DocID,
                                };
                                lstdocs.Add(s);
                                // Built from the main window's current title, the amount text
                                // exactly as typed, and currencyunit.
                                string messageTitile = Design.Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text + " " + Lang.ChangLanguage("Message.For", "به مبلغ") + " " + txtAmount.Text + " " + currencyunit + " " + Lang.ChangLanguage("Message.WasRecorded", "ثبت شد");
                                var winm = new Design.DefinitionsWindows.fld_Common.winShowMessageAccounting(lstdocs, messageTitile);
                                winm.ShowDialog();
                                // The replacement control is constructed before this one is
                                // closed. Its constructor runs LoadCash again, so the next
                                // transfer starts with fresh lists and a newly read document
                                // number.
                                ucCashRelocation uc = new ucCashRelocation();
                                Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                                Design.Classes.StaticVariable.mainWindows.openWindowModel(uc);
                            }
                            else
                            {
                                // Shown when InsertDocumentDirect returns zero or less. The form
                                // stays open with its input intact, so the user can try again.
                                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "سند ثبت نشد"), Lang.ChangLanguage("Header.Message", "خطا"), MessageBoxButton.OK, MessageBoxImage.Stop);
                            }
                        }
                    }
                    else
                    {
                        // Same flow as the warning branch above, but the prompt carries only the
                        // source and destination names, because the balance covers the amount or
                        // is unknown.
                        if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TransferOfFunds", "انتقال وجه از") + " " + (cmbFirstCash.SelectedItem as ComboBoxItem).Content + " " + Lang.ChangLanguage("Message.To", "به") + " " + (cmbFinalCash.SelectedItem as ComboBoxItem).Content + " " + Lang.ChangLanguage("Message.BeDone", "انجام شود؟") + " ", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {
                            // Builds the same debit row on the destination and credit row on the
                            // source as the warning branch. Any change to posting must be made in
                            // both branches.
                            List<SharedDLL.DocumentEngine.RowDoc> lstBed = new List<SharedDLL.DocumentEngine.RowDoc>();
                            List<SharedDLL.DocumentEngine.RowDoc> lstBes = new List<SharedDLL.DocumentEngine.RowDoc>();

                            lstBed.Add(new SharedDLL.DocumentEngine.RowDoc()
                            {
                                CodingID = (long)(cmbFinalCash.SelectedItem as ComboBoxItem).Tag,
                                DebtorAmount = amount,
                                Row = 1,
                                Description = txtFinalDesc.Text
                            });
                            lstBes.Add(new SharedDLL.DocumentEngine.RowDoc()
                            {
                                CodingID = (long)(cmbFirstCash.SelectedItem as ComboBoxItem).Tag,
                                CreditorAmount = amount,
                                Row = 1,
                                Description = txtFirstDesc.Text
                            });
                            int DocType = 1;
                            if (new ClassUserOptions().CheckOption_BooleanValue(1431, null))
                            {
                                var win = new SharedDLL.AsanMessageBox.winDocumentType(1);
                                win.ShowDialog();
                                if (win.DocumentTypeID > 0)
                                {
                                    DocType = win.DocumentTypeID;
                                }
                            }
                            AccountingDataContext.AccountingDocument doc = new AccountingDataContext.AccountingDocument()
                            {
                                AccountingDocument_USID = ClassDataBaseAsan7.USID,
                                AccountingDocument_ReferID = 0,
                                AccountingDocument_DocumentType = DocType,
                                AccountingDocument_DateDoc = dtpDate.SelectedDateTime.Value,
                                AccountingDocument_DateSet = DateTime.Now,
                                AccountingDocument_Recycle = false,
                            };
                            SharedDLL.DocumentEngine.DocumentEngin1 eng = new SharedDLL.DocumentEngine.DocumentEngin1();
                            int DocID;
                            // Same posting call and arguments as the warning branch. A positive
                            // result reopens a fresh control, and anything else shows the error
                            // message.
                            decimal AccountID = eng.InsertDocumentDirect(doc, lstBed, lstBes, 0, null, null, dtpDate.SelectedDateTime.Value.Date, DateTime.Now, txtDescription.Text, out DocID, null, 1, null);
                            if (AccountID > 0)
                            {
                                List<ShowMessageAccounting> lstdocs = new List<ShowMessageAccounting>();
                                ShowMessageAccounting s = new ShowMessageAccounting()
                                {
                                    AccountingNumber = AccountID,
                                    Title = "شماره سند حسابداری انتقال وجه",
                                    AccountingID = DocID,
                                };
                                lstdocs.Add(s);
                                string messageTitile = Design.Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text + " " + Lang.ChangLanguage("Message.For", "به مبلغ") + " " + txtAmount.Text + " " + currencyunit + " " + Lang.ChangLanguage("Message.WasRecorded", "ثبت شد");
                                var winm = new Design.DefinitionsWindows.fld_Common.winShowMessageAccounting(lstdocs, messageTitile);
                                winm.ShowDialog();
                                ucCashRelocation uc = new ucCashRelocation();
                                Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                                Design.Classes.StaticVariable.mainWindows.openWindowModel(uc);
                            }
                            else
                            {
                                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "سند ثبت نشد"), Lang.ChangLanguage("Header.Message", "خطا"), MessageBoxButton.OK, MessageBoxImage.Stop);
                            }
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing needs a Yes. This is the same confirmation that the Close shortcut uses in
            // UserControl_PreviewKeyDown.
            if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Exclamation) == System.Windows.MessageBoxResult.Yes)
            {

                Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
            }
        }

        private void cmbFirstCash_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbFirstCash.SelectedIndex > -1)
                {

                    // "#,##" groups thousands and rounds away decimals, so 1500000 shows as
                    // "1,500,000" and 1234.56 as "1,235". A null balance makes .Value throw, and
                    // the catch then skips the same-box check and the currency refresh.
                    txtFirstCash.Text = LoadOperation.GetRemainCash(long.Parse((cmbFirstCash.SelectedItem as ComboBoxItem).Tag.ToString())).Value.ToString("#,##");


                }

                if (cmbFinalCash.SelectedIndex > -1 && cmbFirstCash.SelectedIndex > -1)
                {
                    // The tags are compared as strings, so two boxes clash only when their
                    // Cash_Coding values print the same.
                    if ((cmbFirstCash.SelectedItem as ComboBoxItem).Tag.ToString() == (cmbFinalCash.SelectedItem as ComboBoxItem).Tag.ToString())
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("General.FundCanNotBeTogether", "صندوق مبدأ و مقصد نمی توانند با هم یکی باشند"), Lang.ChangLanguage("Header.Message", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        // Clearing the source raises SelectionChanged again inside this handler.
                        // With no source selected, that nested call leaves the balance text as it
                        // was and restores the full destination list through SetCurrencyCachlist.
                        cmbFirstCash.SelectedIndex = -1;
                    }
                }
                // Runs after every source change, including a cleared one, so the destination list
                // always matches the current source.
                SetCurrencyCachlist();
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbFinalCash_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbFinalCash.SelectedIndex > -1)
                {

                    // Uses the same "#,##" formatting, and the same handling of a null balance, as
                    // the source handler.
                    txtFinalCash.Text = LoadOperation.GetRemainCash(long.Parse((cmbFinalCash.SelectedItem as ComboBoxItem).Tag.ToString())).Value.ToString("#,##");
                }

                if (cmbFinalCash.SelectedIndex > -1 && cmbFirstCash.SelectedIndex > -1)
                {
                    if ((cmbFirstCash.SelectedItem as ComboBoxItem).Tag.ToString() == (cmbFinalCash.SelectedItem as ComboBoxItem).Tag.ToString())
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("General.FundCanNotBeTogether", "صندوق مبدأ و مقصد نمی توانند با هم یکی باشند"), Lang.ChangLanguage("Header.Message", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        // Only the destination is cleared here. The source handler's currency
                        // filtering is not rerun, so the destination list stays as the current
                        // source defined it.
                        cmbFinalCash.SelectedIndex = -1;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// With a source selected, the destination list is rebuilt with only the boxes that share
        /// the source's currency unit, and currencyunit is set. With no source, every accessible
        /// box is listed again.
        /// </summary>
        void SetCurrencyCachlist()
        {
            try
            {
                if (cmbFirstCash.SelectedIndex != -1)
                {
                    // Finds the source's Cash record in lstAccessCash by its Cash_Coding tag. If
                    // none matches, cashselect is null, the next line throws, and the catch
                    // reports it.
                    var cashselect = (from w in lstAccessCash
                                      where w.Cash_Coding == (long)(cmbFirstCash.SelectedItem as ComboBoxItem).Tag
                                      select w).FirstOrDefault();
                    // Example: if the source uses currency unit 2, only unit-2 boxes remain. The
                    // source itself is included, and the same-box check in the selection handlers
                    // catches it if it is picked.
                    var result = (from w in lstAccessCash.Where(w => w.Cash_CurrencyUnit_ID == cashselect.Cash_CurrencyUnit_ID) select w).ToList();
                    var first= (from c in result select new ComboBoxItem() { Content = c.Cash_Name, Tag = c.Cash_Coding }).ToList();
                   
                    currencyunit = (from w in reposit.GetCurrencyUnit() where w.CurrencyUnit_ID == cashselect.Cash_CurrencyUnit_ID select w.CurrencyUnit_Title).FirstOrDefault();
                    // New ComboBoxItem instances replace the old ones, so any earlier destination
                    // selection is lost and must be made again after the source changes.
                    cmbFinalCash.ItemsSource = first;
                }
                else
                {
                    cmbFinalCash.ItemsSource = (from c in lstAccessCash select new ComboBoxItem() { Content = c.Cash_Name, Tag = c.Cash_Coding }).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            SaveRelocation();
        }

        void shortcutKey()
        {
            // The two text blocks show the keys currently bound to save and close, as
            // KeyboardShortcut reports them.
            txbSaveNext.Text = KeyboardShortcut.PKSaveNext;
            txbCancel.Text = KeyboardShortcut.PKClose;
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // A shared operation date, when set, takes precedence over today. This lets the
                // form open on a date already in use elsewhere.
                if (SharedClassStatic.OperationDatetime != null)
                    dtpDate.SelectedDateTime = SharedClassStatic.OperationDatetime;
                else
                    dtpDate.SelectedDateTime = DateTime.Now;

                shortcutKey();
                // Focus starts on the date, which is the first value SaveRelocation checks.
                dtpDate.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey maps the pressed key, and KeyOperation is read straight after to decide
                // the action. Because PreviewKeyDown tunnels, this runs before the child controls'
                // own PreviewKeyDown handlers.
                KeyboardShortcut.getKey((int)e.Key);

                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Close:
                        {
                            if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Exclamation) == System.Windows.MessageBoxResult.Yes)
                            {
                                Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                            }
                            break;
                        }
                    // The save shortcut goes through the same validation and confirmation as the
                    // Save button.
                    case KeyOperationM.SAVE:
                        {
                            SaveRelocation();
                            break;
                        }
                }
                // Checked apart from the switch: Q moves focus to the date picker whichever child
                // had focus. e.Handled is not set here, so the key event continues on its route.
                if (e.Key == Key.Q)
                {
                    dtpDate.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #region get next and back fosorce
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                // Keyboard.FocusedElement may not be a UIElement, and in that case nothing moves.
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void GoToPreviousTab()
        {
            try
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    // Focus moves to the previous element in tab order, counted from whichever
                    // element currently has keyboard focus.
                    elementWithFocus.MoveFocus(request);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        private void cmbFirstCash_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Space)
                {
                    // Space toggles the drop-down. Marking it handled stops the ComboBox from also
                    // processing the Space.
                    cmbFirstCash.IsDropDownOpen = !cmbFirstCash.IsDropDownOpen;
                    e.Handled = true;
                }
                else if (e.Key == Key.Return)
                {
                    // Return is not marked handled here, so the ComboBox still receives it after
                    // focus has moved.
                    GoToNextTab();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtFirstDesc_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // A non-blank description is trimmed and stored by csTempDictionary before focus
                // moves on. A blank one only moves focus.
                if (e.Key == Key.Return && txtFirstDesc.Text.Trim() != "")
                {
                    new SharedDLL.DocumentEngine.InsertOperation.csTempDictionary().InsertTempDictionary(txtFirstDesc.Text.Trim());
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Return)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Next)
                {
                    // Key.Next is the Page Down key and opens the dictionary for this text box.
                    // Key.Prior is Page Up and opens dictionarystatic with the argument 5.
                    new Design.Classes.csShowDictionary().dictionary(sender as TextBox);
                    e.Handled = true;

                }
                else if (e.Key == Key.Prior)
                {
                    new Design.Classes.csShowDictionary().dictionarystatic(5, sender as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.Right)
                {
                    // The Right arrow moves focus backwards in tab order and is consumed, so it
                    // does not move the caret inside the text.
                    GoToPreviousTab();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtFinalDesc_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return && txtFinalDesc.Text.Trim() != "")
                {
                    // Same handling as the source description: the trimmed text is stored, and
                    // then focus moves on.
                    new SharedDLL.DocumentEngine.InsertOperation.csTempDictionary().InsertTempDictionary(txtFinalDesc.Text.Trim());
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Return)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Next)
                {
                    new Design.Classes.csShowDictionary().dictionary(sender as TextBox);
                    e.Handled = true;

                }
                else if (e.Key == Key.Prior)
                {
                    new Design.Classes.csShowDictionary().dictionarystatic(5, sender as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.Right)
                {
                    GoToPreviousTab();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtDescription_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return && txtDescription.Text.Trim() != "")
                {
                    // The document-wide description gets the same storing, dictionary and
                    // navigation keys as the row descriptions.
                    new SharedDLL.DocumentEngine.InsertOperation.csTempDictionary().InsertTempDictionary(txtDescription.Text.Trim());
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Return)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Next)
                {
                    new Design.Classes.csShowDictionary().dictionary(sender as TextBox);
                    e.Handled = true;

                }
                else if (e.Key == Key.Prior)
                {
                    new Design.Classes.csShowDictionary().dictionarystatic(5, sender as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.Right)
                {
                    GoToPreviousTab();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbFinalCash_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Space)
                {
                    cmbFinalCash.IsDropDownOpen = !cmbFinalCash.IsDropDownOpen;
                    e.Handled = true;
                }
                else if (e.Key == Key.Return)
                {
                    GoToNextTab();
                }
                else if (e.Key == Key.Left)
                {
                    GoToPreviousTab();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// There is no try/catch here, unlike the other key handlers. Only Return and Right are
        /// taken over, so digits and other keys reach the text box normally.
        /// </summary>
        private void txtAmount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                GoToNextTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Right)
            {
                GoToPreviousTab();
                e.Handled = true;
            }
        }
    }
}
