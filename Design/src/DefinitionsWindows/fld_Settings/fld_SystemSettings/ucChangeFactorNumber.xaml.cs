/*
 * Renumbers the stored invoices (Factor rows) of one operation type so that they run consecutively
 * from a number the user types. The operation combo is filled with four items whose integer Tag is
 * matched against Factor_ReferID. On save, after a Yes/No confirmation and input checks, the code
 * loads the matching invoices that are not recycled, sorts them by the chosen date, and numbers
 * them in that order inside one TransactionScope. It then writes a log entry, reports how many
 * invoices changed and clears the number boxes. A key handler lets Enter and the arrow keys move
 * focus between the inputs.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.classes;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_Control.fld_SearchControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Settings.fld_SystemSettings
{
    /// <summary>
    /// Interaction logic for ucChangeFactorNumber.xaml
    /// </summary>
    public partial class ucChangeFactorNumber : UserControl
    {
        public ucChangeFactorNumber()
        {
            InitializeComponent();
            // Focus is requested on the operation combo so the user can start choosing without
            // clicking.
            cmbOperation.Focus();
        }



        private void cmbOperation_Loaded(object sender, RoutedEventArgs e)
        {
            LoadcmbOperaton();
        }
        /// <summary>
        /// The Tag values 1, 2, 31 and 32 are the only operation codes this screen can select;
        /// btnSave_Click parses the Tag back into an int and compares it with Factor_ReferID.
        /// Because Loaded can fire more than once, the list is rebuilt each time, and replacing
        /// ItemsSource drops any earlier selection.
        /// </summary>
        void LoadcmbOperaton()
        {
            try
            {
                var listSource = new List<ComboBoxItem>();
                listSource.Insert(0, new ComboBoxItem() { Content = "خرید", Tag = 1 });
                listSource.Insert(1, new ComboBoxItem() { Content = "فروش", Tag = 2 });
                listSource.Insert(2, new ComboBoxItem() { Content = "برگشت از خرید", Tag = 31 });
                listSource.Insert(3, new ComboBoxItem() { Content = "برگشت از فروش", Tag = 32 });
                cmbOperation.ItemsSource = null;
                cmbOperation.ItemsSource = listSource;
            }
            catch (Exception c)
            {

                ClassExceptions.exeption(c, "");
            }

        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            List<Factor> FactorItomList = new List<Factor>();

            try
            {
                if (csAsanMessageBox.Show("این عملیات غیرقابل بازگشت می باشد. آیا میخواهید حتماً عملیات انجام شود؟ ", "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    using (var projectcontext = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        var getData = new FactorRange
                        {
                            referOperation = 0,
                            startFactorNumber = 0,
                            endFactorNumber = 0
                        };


                        var ordertype = 0;

                        var newFactorNumber = 0;

                        // If nothing is selected, the ?. chain yields null, TryParse fails and
                        // sets referOperation to 0, which the check further down rejects.
                        Int32.TryParse((cmbOperation.SelectedItem as ComboBoxItem)?.Tag.ToString(), out getData.referOperation);
                        // SelectedIndex is -1 when no order type is chosen, which the ordertype <
                        // 0 check catches; 0 and 1 pick the sort in the switch below.
                        Int32.TryParse(cmbOrderType.SelectedIndex.ToString(), out ordertype);
                        // Text that is empty or not a number leaves newFactorNumber at 0, which is
                        // rejected below.
                        Int32.TryParse(txtNewFactorNumber.Text, out newFactorNumber);

                        // Empty boxes and text that does not parse are rejected here; a typed range
                        // of 0 to 0 selects every invoice of the type.
                        if (txtFromNumber.Text.Trim() == "" || !Int32.TryParse(txtFromNumber.Text, out getData.startFactorNumber))
                        {
                            csAsanMessageBox.Show("شماره فاکتور اولیه را وارد نمایید.", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                        if (txtEndNumber.Text.Trim() == "" || !Int32.TryParse(txtEndNumber.Text, out getData.endFactorNumber))
                        {
                            csAsanMessageBox.Show(" شماره فاکتور نهایی را وارد نمایید.", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                        if (getData.referOperation == 0)
                        {
                            csAsanMessageBox.Show("نوع عملیات را مشخص نمایید.", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                        if (ordertype < 0)
                        {
                            csAsanMessageBox.Show("نوع مرتب سازی را انتخاب نمایید.", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                        if (newFactorNumber == 0)
                        {
                            csAsanMessageBox.Show("شماره فاکتور جدید را وارد نمایید.", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                        // Equal bounds pass this check, so a range such as 5 to 5 renumbers a
                        // single invoice.
                        if (getData.startFactorNumber > getData.endFactorNumber)
                        {
                            csAsanMessageBox.Show("شماره فاکتور پایانی نمی تواند از شماره فاکتور ابتدایی بزرگتر باشد.", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }

                        if (getData.startFactorNumber == 0 && getData.endFactorNumber == 0)
                        {
                            // Rows whose Factor_Recycle is null count as not recycled, just like
                            // false.
                            FactorItomList = projectcontext.Factors.Where(f => (f.Factor_Recycle == false || f.Factor_Recycle == null) && f.Factor_ReferID == getData.referOperation).ToList();
                        }
                        else
                        {
                            // Both bounds are inclusive: a range of 10 to 12 takes invoices 10, 11
                            // and 12 of the chosen type.
                            FactorItomList = projectcontext.Factors
                    .Where(f => (f.Factor_Recycle == false || f.Factor_Recycle == null) && f.Factor_ReferID == getData.referOperation
                    && (f.Factor_FactorNum >= getData.startFactorNumber
                    && f.Factor_FactorNum <= getData.endFactorNumber))
                    .ToList();
                        }

                        if (FactorItomList.Count == 0)
                        {
                            csAsanMessageBox.Show(String.Format("از شماره  {0}  تا شماره  {1} ، فاکتور  {2}ی یافت نشد.", getData.startFactorNumber, getData.endFactorNumber, (cmbOperation.SelectedItem as ComboBoxItem).Content), "", MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }

                        // An order type other than 0 or 1 leaves the list in the order the query
                        // returned. OrderBy is stable, so invoices with the same date keep their
                        // relative order.
                        switch (ordertype)
                        {
                            case 0: // براساس تاریخ صدور
                                FactorItomList = FactorItomList.OrderBy(a => a.Factor_FactorDate).ToList();
                                break;

                            case 1: // براساس تاریخ درج
                                FactorItomList = FactorItomList.OrderBy(a => a.Factor_DateSet).ToList();
                                break;
                        }

                        // If SubmitChanges throws, Complete is never reached and disposing the
                        // scope does not commit. The exception then goes to the outer catch, so no
                        // invoice is renumbered.
                        using (var tr = new TransactionScope())
                        {
                            // The i-th invoice in sorted order gets newFactorNumber + i. For
                            // example, three invoices with new number 100 become 100, 101 and 102.
                            for (int i = 0; i < FactorItomList.Count; i++)
                            {
                                FactorItomList[i].Factor_FactorNum = newFactorNumber + i;
                            }
                            projectcontext.SubmitChanges();
                            tr.Complete();
                        }

                        string st = "";
                        // The log text has two forms: the 0-to-0 case records that all invoices of
                        // the type were renumbered, and any other range records the typed bounds
                        // and the new number.
                        if (getData.startFactorNumber == 0 && getData.endFactorNumber == 0)
                        {
                            st = "تغییر شماره همه ی فاکتورهای" + (cmbOperation.SelectedItem as ComboBoxItem).Content + "";
                        }
                        else
                        {
                            st = " تغییر شماره فاکتورهای  " + (cmbOperation.SelectedItem as ComboBoxItem).Content + " از شماره " + txtFromNumber.Text + " تا شماره " + txtEndNumber.Text + " به شماره جدید " + txtNewFactorNumber.Text;

                        }
                        new ClassSettings().SaveLog(989, 0, null, null, null, null, null, st);

                        string x = String.Format("تعداد {0} فاکتور {1} به شماره جدید تغییر پیدا کرد. ", FactorItomList.Count, (cmbOperation.SelectedItem as ComboBoxItem).Content);

                        csAsanMessageBox.Show(x, "", MessageBoxButton.OK, MessageBoxImage.Asterisk);

                        // Only the number boxes are cleared; the operation and order-type
                        // selections stay for the next run.
                        Clear();
                    }
                }
                else
                {
                    // Answering No leaves the database untouched.
                    return;
                }
            }
            catch (Exception l)
            {
                ClassExceptions.exeption(l, "");
            }
        }
        private void Clear()
        {
            txtEndNumber.Text = "";
            txtFromNumber.Text = "";
            txtNewFactorNumber.Text = "";
        }

        /// <summary>
        /// Enter and Left move to the next control, and Right moves to the previous one. Only the
        /// forward move marks the key handled, so a Right key press keeps routing after focus
        /// moves.
        /// </summary>
        private void NextCell_PreviewKeyDown(object sender, KeyEventArgs e)
        {

            if (e.Key == Key.Return || e.Key == Key.Left)
            {
                GoToNextTab();
                e.Handled = true;
            }
            if (e.Key == Key.Right)
            {
                GoToPreviousTab();
            }
        }

        /// <summary>
        /// رفتن به سلول قبلی
        /// </summary>
        private void GoToPreviousTab()
        {
            try
            {
                // MoveFocus starts from whichever element holds keyboard focus; if none is a
                // UIElement, nothing happens.
                var traversalRequest = new TraversalRequest(FocusNavigationDirection.Previous);

                var focusedElement = Keyboard.FocusedElement as UIElement;
                if (focusedElement != null)
                {
                    focusedElement.MoveFocus(traversalRequest);
                }
            }
            catch (Exception l)
            {
                ClassExceptions.exeption(l, "");
            }
        }

        /// <summary>
        /// رفتن به سلول بعدی
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                var traversalRequest = new TraversalRequest(FocusNavigationDirection.Next);

                var focusedElement = Keyboard.FocusedElement as UIElement;
                if (focusedElement != null)
                {
                    focusedElement.MoveFocus(traversalRequest);
                }
            }
            catch (Exception l)
            {
                ClassExceptions.exeption(l, "");
            }
        }

        /// <summary>
        /// These are fields rather than properties because btnSave_Click passes them to
        /// Int32.TryParse as out arguments, which properties cannot be.
        /// </summary>
        private sealed class FactorRange
        {
            public int referOperation;
            public int startFactorNumber;
            public int endFactorNumber;
        }
    }
}
