/*
 * Lists receive and payment journal headers in grdJournal and lets the user filter them by user,
 * report type and date range. The constructor adds the report-type items, selects the first one
 * and loads every header, and that load then fills the user combo. The search button rebuilds the
 * grid from the current filter values. The two detail buttons look up a method by name on the host
 * object frmPass and show the content it returns in a modal window.
 */
namespace Report.SQLReport.Controls.Jurnals
{
    using Report.SQLReport.Classess;
    using SharedDLL;
    using SharedDLL.AsanMessageBox;
    using SharedDLL.GetFromSharedDLL;
    using SharedDLL.TranslateLanguage.Classes;
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;

    public partial class ucAllReceivePayment : UserControl
    {
        private GetReportLoad LoadOperation = new GetReportLoad();
        /// <summary>
        /// EventDelete and EventEdit are written only by SetEvent, which sets them as a pair from a
        /// Refer code.
        /// </summary>
        private int EventDelete;
        private int EventEdit;
        /// <summary>
        /// The host object passed to the constructor. It may be null, in which case
        /// btnDocument_Click does nothing. Its public methods loadAccountingDocumentConfirm and
        /// loadReceiveConfirm are found by name through reflection.
        /// </summary>
        public object frmPass;
        private csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// The type-combo index is set after LoadReportType adds its items, and FillList loads
        /// every row.
        /// </summary>
        public ucAllReceivePayment(object _frmPass = null)
        {
            this.InitializeComponent();
            this.frmPass = _frmPass;
            this.LoadReportType();
            this.cmbNoeGozaresh.SelectedIndex = 0;
            this.FillList();
        }

        private void btnDocument_Click(object sender, RoutedEventArgs e)
        {
            // Yields 0 when no row is selected or the row has no document id, so the guard below
            // skips the whole action.
            int num = (this.grdJournal.SelectedItem as SharedDLL.usp_AllJournalReceivePaymentHeaderResult)?.RecivePayment_AccountDoc_ID ?? 0;
            if (num > 0)
            {
                try
                {
                    if (this.frmPass != null)
                    {
                        MethodInfo method = this.frmPass.GetType().GetMethod("loadAccountingDocumentConfirm");
                        if (method != null)
                        {
                            // The arguments are passed by position as (document id, true, false).
                            // If the host method's parameters do not match, Invoke throws and the
                            // catch below handles it.
                            object content = method.Invoke(this.frmPass, new object[] { num, true, false });
                            // The returned content is hosted in a new centred window that uses
                            // this control's font, and ShowDialog blocks until that window closes.
                            Window window2 = new Window
                            {
                                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                                FontSize = this.FontSize,
                                FontFamily = this.FontFamily,
                                Content = content
                            };
                            window2.ShowDialog();
                        }
                    }
                }
                catch (Exception exception)
                {
                    ClassExceptions.exeption(exception, "");
                }
            }
        }

        private void btnReceivePayment_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // If no row is selected, or frmPass is null, this line throws and the error goes
                // to the catch below instead of opening anything.
                int recivePayment_ID = (this.grdJournal.SelectedItem as SharedDLL.usp_AllJournalReceivePaymentHeaderResult).RecivePayment_ID;
                MethodInfo method = this.frmPass.GetType().GetMethod("loadReceiveConfirm");
                if (method != null)
                {
                    // The report-type tag is passed as the first argument. For example, it is 0
                    // when the first combo item is selected.
                    int num2 = Convert.ToInt32((this.cmbNoeGozaresh.SelectedItem as ComboBoxItem).Tag);
                    object content = method.Invoke(this.frmPass, new object[] { num2, Convert.ToInt32(recivePayment_ID), true });
                    Window window2 = new Window
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        FontSize = this.FontSize,
                        FontFamily = this.FontFamily,
                        Content = content
                    };
                    window2.ShowDialog();
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            this.SearchFactorDetail();
        }

        private void FillList()
        {
            try
            {
                // Clearing ItemsSource first makes the grid drop its old rows before the new list
                // is bound.
                this.grdJournal.ItemsSource = null;
                // All four filters are null, so every header is loaded.
                this.grdJournal.ItemsSource = new ClassFillMyForm().Get_AllJournalReceivePaymentHeader(null, null, null, null);
                // The user combo is filled after the grid, and its selection is reset to the
                // placeholder item.
                this.LoadUser();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void LoadReportType()
        {
            try
            {
                // The three tags are 0, 3 and 4. The constructor selects index 0, and
                // SearchFactorDetail treats tag 0 as "no type filter".
                this.cmbNoeGozaresh.Items.Add(new ComboBoxItem { Content = "همه", Tag = 0 });
                this.cmbNoeGozaresh.Items.Add(new ComboBoxItem { Content = "دریافتی", Tag = 3 });
                this.cmbNoeGozaresh.Items.Add(new ComboBoxItem { Content = "پرداختی", Tag = 4 });
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void LoadUser()
        {
            try
            {
                System.Collections.Generic.List<ComboBoxItem> items = new LoadComboBoxes().LoadUsers();
                // The placeholder goes at index 0 with tag 0, which SearchFactorDetail maps to a
                // null user filter.
                items.Insert(0, new ComboBoxItem
                {
                    Content = this.Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = 0
                });
                this.cmbUsers.ItemsSource = null;
                this.cmbUsers.ItemsSource = items;
                this.cmbUsers.SelectedIndex = 0;
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Checks the dates, builds nullable filters from the combos and pickers, and rebinds the
        /// grid. It returns 0 when the dates are rejected and otherwise the selected report-type
        /// tag, including after a failed query. btnSearch_Click_1 ignores the return value.
        /// </summary>
        private int SearchFactorDetail()
        {
            int num = 0;
            try
            {
                // Only the date parts are compared, and only when both pickers have a value. For
                // example, a start on the 10th and an end on the 5th shows the error and leaves
                // the grid unchanged.
                if ((this.dtpStart.SelectedDateTime.HasValue && this.dtpEnd.SelectedDateTime.HasValue) && (this.dtpStart.SelectedDateTime.Value.Date > this.dtpEnd.SelectedDateTime.Value.Date))
                {
                    csAsanMessageBox.Show(this.Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), this.Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return 0;
                }
                else
                {
                    int? nullable;
                    int? nullable2;
                    // A tag of 0 or less means no type filter (null). For example, tag 3 becomes a
                    // type filter of 3.
                    if (Convert.ToInt32((this.cmbNoeGozaresh.SelectedItem as ComboBoxItem).Tag) <= 0)
                    {
                        nullable2 = null;
                        nullable = nullable2;
                    }
                    else
                    {
                        nullable = new int?(Convert.ToInt32((this.cmbNoeGozaresh.SelectedItem as ComboBoxItem).Tag));
                    }
                    this.grdJournal.ItemsSource = null;
                    // The arguments are, in order, user, type, start date and end date, and null
                    // means unfiltered. The dates are cut to midnight with .Date.
                    System.Collections.Generic.List<SharedDLL.usp_AllJournalReceivePaymentHeaderResult> source = new ClassFillMyForm().Get_AllJournalReceivePaymentHeader((Convert.ToInt32((this.cmbUsers.SelectedItem as ComboBoxItem).Tag) > 0) ? new int?(Convert.ToInt32((this.cmbUsers.SelectedItem as ComboBoxItem).Tag)) : null, nullable, this.dtpStart.SelectedDateTime.HasValue ? new DateTime?(this.dtpStart.SelectedDateTime.Value.Date) : null, this.dtpEnd.SelectedDateTime.HasValue ? new DateTime?(this.dtpEnd.SelectedDateTime.Value.Date) : null);
                    this.grdJournal.ItemsSource = source.ToList<SharedDLL.usp_AllJournalReceivePaymentHeaderResult>();
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return Convert.ToInt32((this.cmbNoeGozaresh.SelectedItem as ComboBoxItem).Tag);
        }

        /// <summary>
        /// Maps a Refer code to an edit and delete value pair. For example, Refer 8 gives 220 and
        /// 228, and Refer 13 or 14 gives 0xe2 and 0xea. A code that matches no branch leaves both
        /// fields unchanged.
        /// </summary>
        private void SetEvent(int Refer)
        {
            if (Refer == 8)
            {
                this.EventEdit = 220;
                this.EventDelete = 228;
            }
            else if (Refer == 11)
            {
                this.EventEdit = 0xdd;
                this.EventDelete = 0xe5;
            }
            else if (Refer == 0x19)
            {
                this.EventEdit = 0xde;
                this.EventDelete = 230;
            }
            else if (Refer == 0x18)
            {
                this.EventEdit = 0xdf;
                this.EventDelete = 0xe7;
            }
            else if (Refer == 11)
            {
                this.EventEdit = 0xe0;
                this.EventDelete = 0xe8;
            }
            else if (Refer == 12)
            {
                this.EventEdit = 0xe1;
                this.EventDelete = 0xe9;
            }
            else if ((Refer == 13) || (Refer == 14))
            {
                this.EventEdit = 0xe2;
                this.EventDelete = 0xea;
            }
            else if (Refer == 0x12)
            {
                this.EventEdit = 0xe3;
                this.EventDelete = 0xeb;
            }
        }


    }
}
