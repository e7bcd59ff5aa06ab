/*
 * A WPF control that lists every bank from the repository, narrows the list as the user types a
 * name, and opens a closable tab hosting a ucShareCheck for the bank the user picks. Load builds
 * the master list lstBankAll once, and SearchBank only filters that list, so the full list can be
 * restored without another repository call. Each pick sets PassChequejustforOneBank to true before
 * calling Check_intoAccount, which passes the flag and ReferID to the new tab and then resets the
 * flag to false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.fld_Bank;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Operation;


namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for ucShareCheckIntoAccount.xaml
    /// </summary>
    public partial class ucShareCheckIntoAccount : UserControl
    {
        /// <summary>
        /// Raw repository rows, kept only long enough to build lstBankAll.
        /// </summary>
        private List<AccountingDataContext.Bank> lstBank = new List<AccountingDataContext.Bank>();
        /// <summary>
        /// Master list that is bound on load and restored when the search box is blank; filtered
        /// results are new lists, so this one never shrinks.
        /// </summary>
        private List<csBankOperation> lstBankAll = new List<csBankOperation>();
        private RepositoryService reposit = new RepositoryService();
        private int ReferID = 0;
        /// <summary>
        /// Set to true by each selection handler and reset to false once a tab is opened, so its
        /// value at tab creation is the one set by the latest pick.
        /// </summary>
        private bool PassChequejustforOneBank = false;


        public ucShareCheckIntoAccount(int _ReferID)
        {
            InitializeComponent();

            try
            {
                ReferID = _ReferID;

                switch (ReferID)
                {
                    case 23:
                        break;

                    case 24:
                        break;

                    case 25:
                        break;
                }
                Load();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Runs once, from the constructor, so the row numbers and the master list are fixed for
        /// the control's lifetime.
        /// </summary>
        private void Load()
        {
            try
            {
                txtBankNameSearch.Focus();
                // Row numbers start at 1 and follow the repository's order. With three banks, the
                // rows are numbered 1, 2 and 3.
                int RowCount = 1;
                lstBank = reposit.GetBank().ToList();
                foreach (AccountingDataContext.Bank item in lstBank)
                {
                    // A bank with no currency gets CurrencyID 1 through the null-coalescing
                    // operator.
                    lstBankAll.Add(new csBankOperation(RowCount++, item.Bank_Name, item.Bank_Branch, item.Bank_ID, 0, 0,0, item.Bank_CurrencyID??1,0));
                }
                lsvCheckOperation.ItemsSource = lstBankAll;
                txtBankNameSearch.Focus();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void SearchBank()
        {
            try
            {
                // Text that is only spaces counts as blank and shows the full list.
                if (txtBankNameSearch.Text.Trim() != "")
                {
                    // Matching is a case-sensitive substring test on the untrimmed text, so "ank"
                    // matches "Bank North" but "ANK" does not.
                    List<csBankOperation> lstBankSearch = lstBankAll.Where(b => b.BankName.Contains(txtBankNameSearch.Text)).ToList();
                    if (lstBankSearch.Count > 0)
                    {
                        lsvCheckOperation.ItemsSource = lstBankSearch;
                    }
                    else
                    {
                        // When nothing matches, clearing ItemsSource empties the list rather than
                        // leaving the last results visible.
                        lsvCheckOperation.ItemsSource = null;
                    }
                }
                else
                {
                    lsvCheckOperation.ItemsSource = lstBankAll;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchBank();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvCheckOperation_MouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            PassChequejustforOneBank = true;
            Check_intoAccount();
        }

        /// <summary>
        /// Does nothing while no row is selected. Each call adds a new tab, so picking the same
        /// bank twice gives two tabs.
        /// </summary>
        private void Check_intoAccount()
        {
            try
            {
                if (lsvCheckOperation.SelectedIndex != -1)
                {
                    csBankOperation c = lsvCheckOperation.SelectedItem as csBankOperation;
                    ucShareCheck ucSCheck = new ucShareCheck(c.BankID, c.BankName, ReferID, c.CurrencyID, PassChequejustforOneBank);
                    TabItem tbi = new TabItem();
                    ucClosableTab tab = new ucClosableTab(tbcMain, tbi);
                    // The tab caption joins name and branch, which tells apart two branches of one
                    // bank.
                    tab.lblName.Content = c.BankName + " " + c.Branch;
                    tbi.Header = tab;
                    tbi.Content = ucSCheck;
                    tbi.IsSelected = true;
                    tbcMain.Items.Add(tbi);
                    // The reset happens only after a tab is built, so the next caller must set the
                    // flag again before the next call.
                    PassChequejustforOneBank = false;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void txtBankNameSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                SearchBank();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        private void lsvCheckOperation_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }

        private void ucShareCheckIntoAccounts_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                txtBankNameSearch.Focus();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtBankNameSearch_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Down)
                {
                    // Down arrow in the search box selects the first visible row and moves focus
                    // to the list, so the arrow keys continue there.
                    lsvCheckOperation.SelectedIndex = 0;
                    lsvCheckOperation.Focus();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvCheckOperation_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)////Enter
                {
                    // Enter reuses the mouse handler, which ignores its event arguments, so
                    // passing null is enough.
                    lsvCheckOperation_MouseLeftButtonUp_1(sender, null);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// The context-menu choice behaves exactly like clicking a row.
        /// </summary>
        private void MniSelect_status_Click(object sender, RoutedEventArgs e)
        {
            PassChequejustforOneBank = true;
            Check_intoAccount();
        }
    }
}
