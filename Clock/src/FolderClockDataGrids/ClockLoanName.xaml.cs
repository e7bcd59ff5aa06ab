/*
 * Runs a small window for adding and deleting loan type names in PayRollLoanNames. Saving a new
 * name inserts it, then refills the owning ClockLoanContent's combo box with every name and
 * closes. On load the window is placed 50 units below the owner's top edge and lists all names in
 * the grid. Right-clicking a selected row attaches a Delete menu. The delete is refused while any
 * loan references the type; otherwise the row is removed and the window closes.
 */
using DataBase;
using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Clock.FolderClockDataGrids
{
    /// <summary>
    /// Interaction logic for ClockLoanName.xaml
    /// </summary>
    public partial class ClockLoanName : Window
    {
        /// <summary>
        /// Owning loan window, used for positioning on load and for refilling its combo after an
        /// insert.
        /// </summary>
        ClockLoanContent loancontent;
        double p = 0;
        double p1 = 0;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// One context menu reused for the grid. Its items are cleared and rebuilt on each
        /// right-click, so only one Delete entry ever exists.
        /// </summary>
        ContextMenu m = new ContextMenu();
        public ClockLoanName(ClockLoanContent _loancontent, double _p, double _p1)
        {
            InitializeComponent();
            csLanguageManage lang = new csLanguageManage();
            lang.ConvertLanguage(this, 2);
            loancontent = _loancontent;
            p = _p;
            p1 = _p1;
          

        }

        /// <summary>
        /// A blank or whitespace-only name is rejected with a message. A non-blank name is stored
        /// as typed, without trimming.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (txtLoanName.Text.Trim() != "")
            {
                using (Gartevel_dbGartevel7 Payroll = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    PayRollLoanName prln = new PayRollLoanName();
                    prln.LOAN_NAME = txtLoanName.Text;
                    Payroll.PayRollLoanNames.InsertOnSubmit(prln);
                    Payroll.SubmitChanges();
                    List<PayRollLoanName> PayRollLoanNameItem = Payroll.PayRollLoanNames.ToList();
                    // The owner's combo is cleared and refilled from the table, so it includes the
                    // new name. Clearing also drops its current selection.
                    loancontent.cmbLoanName.Items.Clear();
                    foreach (PayRollLoanName item in PayRollLoanNameItem)
                    {
                        loancontent.cmbLoanName.Items.Add(item.LOAN_NAME);
                    }
                }
                this.Close();


            }
            else
            {
                csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PleaseFillTheEmptyFields", "لطفا فیلد خالی را پر کنید") + "!", "", MessageBoxButton.OK);
            }

        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            using (Gartevel_dbGartevel7 Payroll = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                this.Left = loancontent.Left;
                this.Top = loancontent.Top + 50;
                List<PayRollLoanName> PayRollLoanNameItem = Payroll.PayRollLoanNames.ToList();
                grdloan.ItemsSource = PayRollLoanNameItem;

            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The menu is attached only when a row is selected, so right-clicking with no selection
        /// shows no Delete item.
        /// </summary>
        private void grdloan_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (grdloan.SelectedIndex != -1)
                {
                    m.Items.Clear();
                    MenuItem M_item_delete = new MenuItem();
                    M_item_delete.Header = Lang.ChangLanguage("General.Delete", "حذف");
                    // Each rebuild creates a new MenuItem, so the click handler is attached once
                    // per item.
                    M_item_delete.Click += M_item_delete_Click; ;
                    m.Items.Add(M_item_delete);
                    grdloan.ContextMenu = m;

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "" );
            }
        }

        private void M_item_delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MessageBoxResult result = csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.DoYouWantDeleteTheGroupTheLoan", "آیا گروه وام را حذف می کنید؟"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (result == MessageBoxResult.No)
                {
                    return;
                }
                else
                {
                    // The grid's ItemsSource is a List<PayRollLoanName>, so the selected item is
                    // cast back to read its ID.
                    int idloan = (grdloan.SelectedItem as PayRollLoanName).LOAN_NAME_ID;
                    using (Gartevel_dbGartevel7 Payroll = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                    {

                        // Deletion stops if any PayRollLoans row still points at this type, which
                        // keeps loan rows from referencing a missing type.
                        List<PayRollLoan> list = Payroll.PayRollLoans.Where(w => w.LOAN_NAMEID == idloan).ToList();
                        if (list.Count > 0)
                        {
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.LoanHasSubgroupYouAreNotToRemove", "این وام دارای زیر گروه است شما قادر به حذف آن نمی باشید"), "", MessageBoxButton.OK);
                            return;
                        }
                        PayRollLoanName loanname = Payroll.PayRollLoanNames.Where(w => w.LOAN_NAME_ID == idloan).FirstOrDefault();
                        Payroll.PayRollLoanNames.DeleteOnSubmit(loanname);
                        Payroll.SubmitChanges();
                        this.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }


}
