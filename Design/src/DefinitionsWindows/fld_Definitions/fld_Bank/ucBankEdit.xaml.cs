/*
 * Loads bank accounts from the repository into the lsvBank list, lets the user filter them by
 * name, and opens a selected bank in its own editor tab. The constructor and loadBank both read
 * the banks and the coding rows, copy each bank row into a csBank, and bind that list to the grid.
 * A double-click or Enter on the list calls ShowBank, which builds a ucBankDefinition, fills its
 * fields from the selected csBank, and adds it to tbcMain under a tab named from the bank ID.
 * Search always filters the full _lstBank rather than what the grid currently shows.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.fld_Repository;
using InputLanguage = System.Windows.Forms.InputLanguage;

namespace Design.DefinitionsWindows.fld_Definitions.fld_Bank
{
    // Coding is the table class; the name alone would be the Design.DefinitionsWindows.Coding namespace.
    using Coding = AccountingDataContext.Coding;
    /// <summary>
    /// Interaction logic for ucBankEdit.xaml
    /// </summary>
    public partial class ucBankEdit
    {
        /// <summary>
        /// All coding rows, reloaded together with the banks; ShowBank looks up the bank's coding
        /// row here and shows the title of that row's parent.
        /// </summary>
        List<Coding> _lstCodig = new List<Coding>();
        private readonly RepositoryService _reposit = new RepositoryService();
        /// <summary>
        /// Full mapped bank list; Search filters from this list, so clearing the search text brings
        /// every bank back.
        /// </summary>
        List<csBank> _lstBank = new List<csBank>();
        private readonly DockPanel _dkp;
        /// <summary>
        /// ID and list row of the bank most recently opened by ShowBank; both stay -1 until a bank
        /// is opened, and the row index is passed on to the editor.
        /// </summary>
        int _bankId = -1;
        int _indexlsv = -1;
        /// <summary>
        /// Chains to the main constructor with a new DockPanel, so the control can be created with
        /// no host panel.
        /// </summary>
        public ucBankEdit() : this(new DockPanel())
        {
        }

        public ucBankEdit(DockPanel _dkp)
        {
            InitializeComponent();

            // Any failure while reading or mapping goes to ClassExceptions.exeption, and the
            // control still appears, with the grid left unbound.
            try
            {
                this._dkp = _dkp;
                var lstBank = _reposit.GetBank().ToList();
                _lstCodig = _reposit.GetCoding().ToList();

                #region FillGrid...

                //Fill Data In csBank Class
                foreach (var c in lstBank)
                {
                    // A null currency becomes 1 and a null print ID becomes 0, so a bank with no
                    // stored currency later preselects the currency item whose tag is 1.
                    _lstBank.Add(new csBank
                    {
                        Name = c.Bank_Name,
                        AccountOwnerName = c.Bank_AccountOwner_Name,
                        AccountNumber = c.Bank_AccountNumber,
                        AccountType = c.Bank_Account_Type,
                        CardNumber = c.Bank_CardNumber,
                        Address = c.Bank_Address,
                        Tell = c.Bank_Tell,
                        Tellphonbank = c.Bank_TellphonBank,
                        Description = c.Bank_Description,
                        WebSite = c.Bank_WebSite,
                        Coding = c.Bank_Coding,
                        Shaba = c.Bank_Shaba,
                        ID = c.Bank_ID,
                        CurrencyID = c.Bank_CurrencyID ?? 1,
                        Branch = c.Bank_Branch,
                        Priority = c.Bank_Priority,
                        PortNumber = c.Bank_PortNumber,
                        Bank_PrintId = c.Bank_PrintID ?? 0
                    });
                }

                //Fill Data In Grid
                lsvBank.ItemsSource = null;
                // Resetting ItemsSource to null before assigning the list makes the ListView
                // rebuild its rows.
                lsvBank.ItemsSource = _lstBank;

                #endregion
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// بازخوانی بانک ها
        /// </summary>
        public void loadBank()
        {
            try
            {
                // A new list is built rather than clearing the old one, so a list already handed
                // out elsewhere is left as it was.
                _lstBank = new List<csBank>();
                var lstBank = _reposit.GetBank().ToList();
                _lstCodig = _reposit.GetCoding().ToList();

                #region FillGrid...

                //Fill Data In csBank Class
                foreach (var c in lstBank)
                {
                    _lstBank.Add(new csBank
                    {
                        Name = c.Bank_Name,
                        AccountOwnerName = c.Bank_AccountOwner_Name,
                        AccountNumber = c.Bank_AccountNumber,
                        AccountType = c.Bank_Account_Type,
                        CardNumber = c.Bank_CardNumber,
                        Address = c.Bank_Address,
                        Tell = c.Bank_Tell,
                        Tellphonbank = c.Bank_TellphonBank,
                        Description = c.Bank_Description,
                        WebSite = c.Bank_WebSite,
                        Coding = c.Bank_Coding,
                        Shaba = c.Bank_Shaba,
                        ID = c.Bank_ID,
                        CurrencyID = c.Bank_CurrencyID ?? 1,
                        Branch = c.Bank_Branch,
                        Priority = c.Bank_Priority,
                        PortNumber = c.Bank_PortNumber,
                        Bank_PrintId = c.Bank_PrintID ?? 0
                    });
                }

                //Fill Data In Grid
                lsvBank.ItemsSource = null;
                lsvBank.ItemsSource = _lstBank;

                #endregion
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region ShowBank

        private void lsvBank_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowBank();
        }

        private void ShowBank()
        {
            try
            {
                // With no selected row nothing happens.
                if (lsvBank.SelectedIndex != -1)
                {
                    _indexlsv = lsvBank.SelectedIndex;

                    var select = lsvBank.SelectedItem as csBank;
                    var newTabItem = new TabItem();
                    // The tab name is "tb" plus the bank ID, for example "tb7" for ID 7; the
                    // duplicate check below compares against this name.
                    newTabItem.Name = "tb" + select.ID;
                    _bankId = select.ID;
                    bool flag = false;
                    int tabindex = -1;
                    // The editor is created before the check for an existing tab; it receives this
                    // control, the tab control, the tab name, the bank ID, the list and the row
                    // index.
                    var ucbankDefinition = new ucBankDefinition(this, true, tbcMain, newTabItem.Name, select.ID,
                        lsvBank, _indexlsv);
                    ucbankDefinition.txtBankName.Text = select.Name != null ? select.Name : "";
                    ucbankDefinition.txtBranch.Text = select.Branch != null ? select.Branch : "";
                    ucbankDefinition.txtAccountOwnerName.Text = select.AccountOwnerName != null
                        ? select.AccountOwnerName
                        : "";
                    ucbankDefinition.txtAccountNumber.Text = select.AccountNumber != null
                        ? select.AccountNumber
                        : "";
                    ucbankDefinition.txtCardNumber.Text = select.CardNumber != null ? select.CardNumber : "";
                    ucbankDefinition.txtTell.Text = select.Tell != null ? select.Tell : "";
                    ucbankDefinition.txtTelephonbank.Text = select.Tellphonbank != null ? select.Tellphonbank : "";
                    ucbankDefinition.txtWebSite.Text = select.WebSite != null ? select.WebSite : "";
                    ucbankDefinition.txtAddress.Text = select.Address != null ? select.Address : "";
                    ucbankDefinition.txtShaba.Text = select.Shaba != null ? select.Shaba : "";
                    ucbankDefinition.txtDescription.Text = select.Description != null ? select.Description : "";
                    ucbankDefinition.txtAccountType.Text = select.AccountType != null ? select.AccountType : "";

                    // The currency item is found by parsing each item's Tag as an int and
                    // comparing it with CurrencyID; if ItemsSource is not a List<ComboBoxItem>,
                    // the ?. gives null and no item is selected, and a non-numeric tag throws into
                    // the catch below.
                    ucbankDefinition.cmbCurrency.SelectedItem =
                        (ucbankDefinition.cmbCurrency.ItemsSource as List<ComboBoxItem>)?.Where(w =>
                            int.Parse(w.Tag.ToString()) == select.CurrencyID).FirstOrDefault();
                    // PortNumber is used directly as the combo index; a null port gives -1, which
                    // clears the selection.
                    ucbankDefinition.cmbPortNumber.SelectedIndex = select.PortNumber ?? -1;
                    ucbankDefinition.txtPriority.Text = (select.Priority ?? 0).ToString();
                    //مقدار دهی ردیف بانکی
                    var q = _lstCodig.Where(c => c.Coding_Coding == select.Coding).FirstOrDefault();
                    // The print item is matched by comparing strings, so a Bank_PrintId of 0
                    // matches an item whose Tag is "0"; if nothing matches, the selection is null.
                    ucbankDefinition.cmbSetPrint.SelectedItem =
                        (ucbankDefinition.cmbSetPrint.ItemsSource as IEnumerable<ComboBoxItem>)?.Where(p =>
                                p.Tag.ToString() == select.Bank_PrintId.ToString()).FirstOrDefault();
                    if (q != null)
                    {
                        var v = _lstCodig.Where(c => c.Coding_Coding == q.Coding_Parent && (c.Coding_Recycle == false || c.Coding_Recycle == null)).FirstOrDefault();
                        if (v != null)
                            ucbankDefinition.txbCoding.Text = v.Coding_Title;
                    }

                    newTabItem.Content = ucbankDefinition;
                    // Looks for an open tab with the same name; tabindex ends up as the last
                    // matching position.
                    for (int i = 0; i < tbcMain.Items.Count; i++)
                    {
                        if ((tbcMain.Items[i] as TabItem).Name == newTabItem.Name)
                        {
                            tabindex = i;
                            flag = true;
                        }
                    }

                    foreach (var item in tbcMain.Items)
                    {
                        if ((item as TabItem).Name == newTabItem.Name)
                            flag = true;
                    }

                    // For a new bank, a closable header labelled with the bank name is added and
                    // selected; otherwise the existing tab gets focus and the editor built above
                    // is discarded.
                    if (!flag)
                    {
                        ucClosableTab tabHeader = new ucClosableTab(tbcMain, newTabItem);
                        tabHeader.lblName.Content = select.Name;
                        newTabItem.Header = tabHeader;
                        newTabItem.IsSelected = true;
                        tbcMain.Items.Add(newTabItem);
                    }
                    else
                    {
                        (tbcMain.Items[tabindex] as TabItem).Focus();
                    }

                    // Resetting the local flag has no effect beyond this call, since flag is
                    // declared fresh each time.
                    flag = false;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        private void Search()
        {
            try
            {
                List<csBank> lstSearch = new List<csBank>();
                lstSearch = _lstBank;
                // An empty or all-space search shows every bank; otherwise only banks with a
                // non-null name containing the trimmed text are kept, using String.Contains, which
                // is case-sensitive.
                if (txtSearch.Text.Trim() != "")
                    lstSearch = lstSearch.Where(c => c.Name != null && c.Name.Contains(txtSearch.Text.Trim())).ToList();

                // With an empty search, lstSearch is the same list instance as _lstBank, so
                // resetting to null first makes the ListView refresh.
                lsvBank.ItemsSource = null;
                lsvBank.ItemsSource = lstSearch;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                Search();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Every key release reruns the search, so the list follows the text as it is typed.
        /// </summary>
        private void txtSearch_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                Search();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtSearch_GotFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Switches the keyboard input language to the culture with LCID 1065 whenever the
                // search box gets focus; any error goes to the shared exception handler.
                InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(CultureInfo.GetCultureInfo(1065));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Focuses the search box on load, so typing can begin straight away.
        /// </summary>
        private void txtSearch_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtSearch.Focus();
        }

        /// <summary>
        /// Enter opens the selected bank, the same as a double-click.
        /// </summary>
        private void lsvBank_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                ShowBank();
        }
    }
}
