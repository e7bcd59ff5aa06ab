/*
 * A WPF picker lists cheque groups joined with their banks, filtered by a search box. Selecting a
 * group lists the numbers in its StartNum to EndNum range that GetShowChequeNumber does not
 * return. Picking a number by double click or Enter fills ChequNumber, Bank_Name, Bank_ID and
 * Jari, then closes through mainWindows.closeWin, so the caller reads them after close. Enter
 * moves the keyboard from the search box to the grid, then to the number list, and there confirms
 * the pick. Each handler passes its exceptions to ClassExceptions.exeption instead of rethrowing.
 */
using AccountingDataContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucChequNumbers.xaml
    /// </summary>
    public partial class ucChequNumbers : UserControl
    {
        /// <summary>
        /// Set only in selectChequNumber, together with the three properties below, just before the
        /// window closes.
        /// </summary>
        public string ChequNumber { get; set; }
        public string Bank_Name { get; set; }
        public int Bank_ID { get; set; }
        public string Jari { get; set; }

        SharedDLL.DocumentEngine.OperationLoad.GetChequeOperationLoad LoadOperation = new SharedDLL.DocumentEngine.OperationLoad.GetChequeOperationLoad();
        /// <summary>
        /// Replaced on every LoadChequGroup call, so it always holds the latest fetch.
        /// </summary>
        List<FactorGroup> lstChequGroup = new List<FactorGroup>();
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();

        public ucChequNumbers()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because LoadChequGroup reads txtSearch and
            // writes grdAllChequGroup.
            LoadChequGroup();
        }

        private void LoadChequGroup()
        {
            try
            {
                // Groups are fetched again on each call, and TextChanged calls this on every
                // keystroke.
                lstChequGroup = LoadOperation.GetFactorGroup();

                // Row is numbered before the search filter runs, so filtered rows keep their
                // position among all joined groups. If only the second of three groups matches, it
                // shows Row 2.
                int rowss = 0;
                // Whitespace-only text counts as empty and shows every group. Otherwise the
                // untrimmed text must be a case-sensitive substring of Title or BankName.
                if (txtSearch.Text.Trim() != "")
                {
                    // Clearing ItemsSource first makes the grid drop the old list before the new
                    // one is bound.
                    grdAllChequGroup.ItemsSource = null;
                    // This is an inner join, so groups whose bank ID matches no bank from GetBank
                    // are left out. BankName is the bank name and branch joined by a space.
                    grdAllChequGroup.ItemsSource = (from c in lstChequGroup
                                                    join b in reposit.GetBank() on c.FactorGroup_BankID equals b.Bank_ID
                                                    select new SharedDLL.fld_ControlClass.ChequAvrage.csChequGroup()
                                                    {
                                                        ID = c.FactorGroup_ID,
                                                        BankID = c.FactorGroup_BankID ?? 0,
                                                        BankName = b.Bank_Name + " " + b.Bank_Branch,
                                                        StartNum = c.FactorGroup_StartNumber ?? 0,
                                                        EndNum = c.FactorGroup_EndNumber ?? 0,
                                                        Title = c.FactorGroup_Title,
                                                        Row = ++rowss
                                                    } into chequGroup
                                                    where chequGroup.Title.Contains(txtSearch.Text) || chequGroup.BankName.Contains(txtSearch.Text)
                                                    select chequGroup).ToList();
                }
                else
                {
                    grdAllChequGroup.ItemsSource = null;
                    grdAllChequGroup.ItemsSource = (from c in lstChequGroup
                                                    join b in reposit.GetBank() on c.FactorGroup_BankID equals b.Bank_ID
                                                    select new SharedDLL.fld_ControlClass.ChequAvrage.csChequGroup()
                                                    {
                                                        ID = c.FactorGroup_ID,
                                                        BankID = c.FactorGroup_BankID ?? 0,
                                                        BankName = b.Bank_Name + " " + b.Bank_Branch,
                                                        StartNum = c.FactorGroup_StartNumber ?? 0,
                                                        EndNum = c.FactorGroup_EndNumber ?? 0,
                                                        Title = c.FactorGroup_Title,
                                                        Row = ++rowss
                                                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void grdAllChequGroup_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Rebinding the grid clears its selection. This check then skips the update, and
                // lstRemainChequ keeps its last list.
                if (grdAllChequGroup.SelectedItem != null)
                { 
                    // Builds every number from StartNum to EndNum inclusive. For 100 to 104 that
                    // gives five numbers, and an EndNum below StartNum gives none.
                    List<decimal> allNum = new List<decimal>();
                    for (decimal i = (grdAllChequGroup.SelectedItem as SharedDLL.fld_ControlClass.ChequAvrage.csChequGroup).StartNum;
                        i <= (grdAllChequGroup.SelectedItem as SharedDLL.fld_ControlClass.ChequAvrage.csChequGroup).EndNum; i++)
                    {
                        allNum.Add(i);
                    }

                    List<decimal> lstChequ = LoadOperation.GetShowChequeNumber();
                    // Drops numbers found in lstChequ. If 101 and 103 are listed there, the range
                    // 100 to 104 shows 100, 102 and 104.
                    allNum = allNum.Where(w => !lstChequ.Contains(w)).ToList();
                    lstRemainChequ.ItemsSource = null;
                    lstRemainChequ.ItemsSource = allNum;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            LoadChequGroup();
        }

        private void lstRemainChequ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                selectChequNumber();
        }

        private void lstRemainChequ_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            selectChequNumber();
        }

        private void selectChequNumber()
        {
            try
            {
                if (lstRemainChequ.SelectedItem != null)
                {
                    // Jari is the account owner name of the bank whose ID matches the selected
                    // group's BankID. The grid selection is read again here, so it must still be
                    // set when the number is picked.
                    Jari = reposit.GetBank().Where(w => w.Bank_ID == (grdAllChequGroup.SelectedItem as SharedDLL.fld_ControlClass.ChequAvrage.csChequGroup).BankID)
                        .FirstOrDefault().Bank_AccountOwner_Name;
                    // The format drops trailing zeros and shows at most two decimals, so 1234
                    // becomes "1234".
                    ChequNumber = Convert.ToDecimal(lstRemainChequ.SelectedItem).ToString("#.##");
                    Bank_Name = (grdAllChequGroup.SelectedItem as SharedDLL.fld_ControlClass.ChequAvrage.csChequGroup).BankName;
                    Bank_ID = (grdAllChequGroup.SelectedItem as SharedDLL.fld_ControlClass.ChequAvrage.csChequGroup).BankID;
                    // The result properties are set before closing, so the caller can read them
                    // once closeWin returns.
                    Classes.StaticVariable.mainWindows.closeWin(this, true);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            txtSearch.Focus();
        }

        private void grdAllChequGroup_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter on a selected group with remaining numbers moves focus to the first of
                // them. Handled keeps the grid from acting on the same Enter.
                if (e.Key == Key.Return && grdAllChequGroup.SelectedItem != null && lstRemainChequ.Items.Count > 0)
                {
                    lstRemainChequ.Focus();
                    lstRemainChequ.SelectedIndex = 0;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtSearch_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    grdAllChequGroup.Focus();

                    // Selecting the first row when none is chosen raises SelectionChanged, which
                    // fills the number list.
                    if (grdAllChequGroup.SelectedIndex == -1)
                        grdAllChequGroup.SelectedIndex = 0;
                }
                else if (e.Key == Key.Up && grdAllChequGroup.SelectedIndex > 0)
                    grdAllChequGroup.SelectedIndex--;
                else if (e.Key == Key.Down && grdAllChequGroup.SelectedIndex < grdAllChequGroup.Items.Count - 1)
                    grdAllChequGroup.SelectedIndex++;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
