/*
 * Hosts a search panel where, depending on an integer mode set at construction, the user picks a
 * person or an account coding, a date range and options, then opens a report control for that
 * choice in a new closable tab or prints the people list. The constructor stores the mode and
 * flags, builds the XAML and calls loadForm, which shows the matching search control, fills the
 * float code list for modes 5 and 6 and sets TypeMark. ShowCardexSearch, reached through Opentab,
 * reads the current selection and picks the report control by mode and flags. Print buttons are
 * built when the print split button loads, and all of them route to ucSearchCustomer_Click, which
 * checks access, prints and writes a log entry keyed by mode.
 */
using Report.fld_Report;
using Report.SQLReport.Controls.CardIndex;
using SharedDLL;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Report.SQLReport.Controls.Kardex
{
    /// <summary>
    /// Interaction logic for UcReportSearchCardex.xaml
    /// </summary>
    public partial class UcReportSearchCardex : UserControl
    {
        /// <summary>
        /// Translates message keys for the boxes shown here; each call passes a key together with
        /// the fallback text.
        /// </summary>
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Mode selector read throughout: loadForm uses it to pick the search control, float list
        /// and TypeMark, ucSearchCustomer_Click uses it for the log index, and ShowCardexSearch
        /// uses it to choose the report control. ShowCardexSearch can overwrite it with 4.
        /// </summary>
        int type = 0;

        /// <summary>
        /// Passed as the header of the printed people list.
        /// </summary>
        private string HeaderName = "لیست اشخاص";
        /// <summary>
        /// Chosen for calls with exactly an int and a bool, because C# prefers this overload over
        /// the one that would need its optional parameters filled; ISRemainMonthlyShow stays false.
        /// The fields are set before loadForm runs because loadForm reads type.
        /// </summary>
        public UcReportSearchCardex(int _type,bool _ISCustomerOrCoding)
        {
            try
            {
                type = _type;
                ISCustomerOrCoding = _ISCustomerOrCoding;
                InitializeComponent();
                loadForm();
                // Mode 5 hides the child-operation option, but ShowCardexSearch still passes
                // chkShowChildOperation to the detail report, so the report gets whatever value
                // the hidden checkbox holds.
                if (type == 5)
                {
                    stpShowChildOperation.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Configures the named controls for the current type, so it must run after
        /// InitializeComponent. An exception is reported through ClassExceptions, and any setup
        /// after the failing step is skipped.
        /// </summary>
        private void loadForm()
        {
            try
            {
                #region if ShowDate is enable
                // User option 452 makes the time pickers panel visible; otherwise the panel keeps
                // its XAML visibility.
                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(452, null))
                {
                    stpTime.Visibility = Visibility.Visible;
                }
                #endregion
                #region SearchControlVisibility
                // Mode 6 searches account codings instead of people and sets TypeMark to 7;
                // whichever search control is used receives this control through frmPass.
                if (type == 6)
                {
                    SearchPeople2.Visibility = Visibility.Collapsed;
                    SearchAccountCoding.Visibility = System.Windows.Visibility.Visible;
                    SearchAccountCoding.frmPass = this;
                    TypeMark = 7;
                }
                else
                {
                    SearchPeople2.frmPass = this;
                    SearchPeople2.ShowTextbox = true;
                    SearchPeople2.lblSEarchPersonDef.Visibility = System.Windows.Visibility.Collapsed;
                }

                #region floatCode
                // TypeMark per mode: 1→3, 2→4, 3→5, 4 and 7→1, 5→6, and 6 keeps the 7 set above.
                // Modes 5 and 6 keep the float code panel and fill its list; any other value
                // leaves the panel as declared in XAML and TypeMark at its initial 1.
                switch (type)
                {
                    case 1:
                        {
                            stpFloatCode.Visibility = Visibility.Collapsed;
                            TypeMark = 3;
                        }
                        break;
                    case 2:
                        {
                            stpFloatCode.Visibility = Visibility.Collapsed;
                            TypeMark = 4;
                        }
                        break;
                    case 3:
                        {
                            stpFloatCode.Visibility = Visibility.Collapsed;
                            TypeMark = 5;
                        }
                        break;
                    case 4:
                        {
                            stpFloatCode.Visibility = Visibility.Collapsed;
                            TypeMark = 1;
                        }
                        break;
                    case 5:
                        {
                            SetFloatlist();
                            TypeMark = 6;
                        }
                        break;
                    case 6:
                        {
                            SetFloatlist();
                        }
                        break;
                    case 7:
                        {
                            stpFloatCode.Visibility = Visibility.Collapsed;
                            TypeMark = 1;
                        }
                        break;
                }
                #endregion

                // Both time pickers default to the second day of the current month, the start at
                // 00:00:00 and the end at 23:59:59 of that same day.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 02, 00, 00, 00);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 02, 23, 59, 59);

                #endregion
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Report variant code forwarded to every report control except the tree. Its initial 1
        /// covers modes without an explicit case. It is changed by loadForm and by the
        /// monthly-remaining branch, whose value of 2 then persists for later searches.
        /// </summary>
        int TypeMark = 1;
        /// <summary>
        /// When true, modes below 5 and mode 6 open the account coding cardex from
        /// SearchAccountCoding instead of the person cardex.
        /// </summary>
        public bool ISCustomerOrCoding = false;
        /// <summary>
        /// When true, those same modes open the cardex with monthly remaining balances; this is
        /// checked before ISCustomerOrCoding, so it takes precedence.
        /// </summary>
        public bool ISRemainMonthlyShow = false;
        /// <summary>
        /// Serves calls with only a mode or with all three arguments; otherwise it follows the same
        /// steps as the other constructor.
        /// </summary>
        public UcReportSearchCardex(int _type, bool _ISCustomerOrCoding = false,bool _ISRemainMonthlyShow = false)
        {
            try
            {
                ISRemainMonthlyShow = _ISRemainMonthlyShow;
                ISCustomerOrCoding = _ISCustomerOrCoding;
                type = _type;
                InitializeComponent();
                loadForm();
                if (type == 5)
                {
                    stpShowChildOperation.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Identifier passed to GetPrintFile to fetch the print layouts listed in the print
        /// drop-down.
        /// </summary>
        int atf = 102;

        /// <summary>
        /// Rebuilds the print button list on every Loaded event; clearing first keeps repeated
        /// loads from stacking duplicate buttons. Each button gets ucSearchCustomer_Click, which
        /// reads the button's Tag as the print mode.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> lstPrintFilePathLocal = new csReportFilePrint().GetPrintFile(atf, "", 0);

                foreach (csReportFilePrint pri in lstPrintFilePathLocal)
                {
                    stpPrint.Children.Add(pri.pButton);
                }

                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += ucSearchCustomer_Click;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clicking the main part of the split button runs the first layout in the drop-down,
        /// passing null event args because the handler does not read them; with no layouts nothing
        /// happens.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = ((splbtnPrint.DropDownContent as StackPanel).Children[0] as Button);
                ucSearchCustomer_Click(btn, null);
            }
        }
        public object frmPassShow;

        private void ucSearchCustomer_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                #region Date
                // A date picker whose SelectedIndex is 0 or less counts as having no bound, so
                // null goes into the print header for that side.
                csSearchHeader _Search = new csSearchHeader
                {
                    StartDate = dtpStart.SelectedIndex <= 0 ? (DateTime?)null : dtpStart.SelectedDateTime,
                    EndDate = dtpEnd.SelectedIndex <= 0 ? (DateTime?)null : dtpEnd.SelectedDateTime,
                };
                #endregion

                // Access right 508 is checked before printing; on denial the method returns, so
                // nothing is printed or logged.
                if (!csForSetting.CheckAccessUser(508, null))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // The button Tag holds the print mode, and the printed rows are the whole customer
                // list held by SearchPeople2, not a single selection.
                string PrintMode = (sender as Button).Tag.ToString();
                new csPrintPrepare().CustomerListPrint(PrintMode, HeaderName, SearchPeople2.lstAllCustomer, _Search);

                int SaveLogIndex = 0;


                // Log index per mode: 1→833 up through 6→838, and any other mode, including 7,
                // logs 839. After ShowCardexSearch has set type to 4, later prints log 836.
                switch (type)
                {
                    case 1:SaveLogIndex = 833;  break; 
                    case 2:SaveLogIndex = 834;  break;
                    case 3:SaveLogIndex = 835;  break;
                    case 4:SaveLogIndex = 836;  break;
                    case 5:SaveLogIndex = 837;  break;
                    case 6:SaveLogIndex = 838;  break;
                    default:SaveLogIndex = 839;  break;
                }

                new csSaveLog().SaveLog(SaveLogIndex, 0);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Builds the float code choices: a placeholder with ID 0, then each code, then one
        /// exclusion entry per code with the negated ID. Example: codes 3 and 8 give IDs 0, 3, 8,
        /// -3, -8, so a negative ID marks an "all except" choice. ShowCardexSearch treats index 0
        /// as no float filter.
        /// </summary>
        public void SetFloatlist()
        {
            try
            {
                List<csFloatCode> lstfloatCode = new List<csFloatCode>();
                lstfloatCode.Add(new csFloatCode { floatCodeID = 0, floatCodeTitle = "انتخاب کنید..." });
                List<csFloatCode> floatList = new LoadfloatCodeAndReferfloat().GetListOffloatCode().ToList();
                lstfloatCode.AddRange(floatList);
                foreach (var item in floatList)
                {
                    lstfloatCode.Add(new csFloatCode { floatCodeID = -1 * item.floatCodeID, floatCodeTitle = "همه به جز " + item.floatCodeTitle });
                }
                cmbFloatCode.ItemsSource = lstfloatCode;
                cmbFloatCode.SelectedIndex = 0;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void SearchPeople2_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }
        /// <summary>
        /// Delegates to ShowCardexSearch and returns false in every case.
        /// </summary>
        public bool Opentab(int _idCu, long? _Coding)
        {
            ShowCardexSearch(_idCu, _Coding);

            return false;
        }
        /// <summary>
        /// Returns true if any closable tab's Tag text equals the coding as text; a null coding
        /// converts to the empty string. As a side effect it collapses the search label.
        /// </summary>
        private bool isTabForCustomerOpen(long? _coding)
        {
            bool f = false;

            foreach (var item in tbcMain.Items)
            {
                if (item is CloseableTabItem)
                    if ((item as CloseableTabItem).Tag.ToString() == _coding.ToString())
                    {
                        f = true;
                    }
            }
            SearchPeople2.lblSEarchPersonDef.Visibility = Visibility.Collapsed;
            return f;
        }

        /// <summary>
        /// Validates the date range, then builds one report control chosen by mode and flags and
        /// adds it to tbcMain as a new tab. Errors are reported through ClassExceptions.
        /// </summary>
        private void ShowCardexSearch(int _CustomerId,long? _Coding)
        {
            try
            {
                // Stays null and is passed as the float code whenever the float combo is on its
                // placeholder.
                int? floatcode=null;
                // Compares calendar dates only, so a start later in the day than the end on the
                // same date is accepted; if either side is null the check is skipped.
                if (dtpStart.SelectedDateTime.HasValue && dtpEnd.SelectedDateTime.HasValue && dtpStart.SelectedDateTime.Value.Date> dtpEnd.SelectedDateTime.Value.Date)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                if (type < 5 || type == 6)
                {
                    if (!ISRemainMonthlyShow)
                    {
                        if (!ISCustomerOrCoding)
                        {
                            // Every report gets whole days: the start time becomes 00:00:00 and
                            // the end 23:59:59, so a start picked at 14:20 on a day reads from
                            // that day's midnight; a null pick is passed on as null. The person
                            // cardex gets float code 0 and an empty float title.
                            UcReportCustomerCardex ReportCardexCustomer = new UcReportCustomerCardex
                                (type, 
                                 SearchPeople2.CustomerCode.Customer_Coding,
                                 SearchPeople2.CustomerCode.ID,
                                 dtpStart.SelectedDateTime.HasValue ? new DateTime(dtpStart.SelectedDateTime.Value.Year, dtpStart.SelectedDateTime.Value.Month, dtpStart.SelectedDateTime.Value.Day, 00, 00, 00) : dtpStart.SelectedDateTime,
                                 dtpEnd.SelectedDateTime.HasValue ? new DateTime(dtpEnd.SelectedDateTime.Value.Year, dtpEnd.SelectedDateTime.Value.Month, dtpEnd.SelectedDateTime.Value.Day, 23, 59, 59) : dtpEnd.SelectedDateTime,
                                 chkShowDetail.IsChecked ?? false, chkShowChildOperation.IsChecked ?? false, chkDefaultCurrencyUnit.IsChecked ?? true
                                 , frmPassShow, 0, "", TypeMark);

                            CloseableTabItem TI = new CloseableTabItem();
                            TI.Content = ReportCardexCustomer;
                            TI.Tag = SearchPeople2.CustomerCode.Customer_Coding.ToString();
                            TI.Title = SearchPeople2.CustomerCode.Family;
                            tbcMain.Items.Add(TI);

                            // Focus is queued on the dispatcher, so it runs after this handler
                            // returns, once the new tab is already in the control.
                            Dispatcher.BeginInvoke(new Action(() => { TI.Focus(); }));
                        }
                        else
                        {
                             // Overwrites the field, so this search and every later one from this
                             // control, print logs included, run as mode 4.
                             type = 4;
                             // A float code is passed only when the combo is past its placeholder;
                             // it is the selected ID, negative for an exclusion, together with its
                             // title.
                             UcReportCustomerCardex ReportCardexCustomer = new UcReportCustomerCardex
                                (type,
                                 SearchAccountCoding.SelectCoding.Coding,
                                 0,
                                 dtpStart.SelectedDateTime.HasValue ? new DateTime(dtpStart.SelectedDateTime.Value.Year, dtpStart.SelectedDateTime.Value.Month, dtpStart.SelectedDateTime.Value.Day, 00, 00, 00) : dtpStart.SelectedDateTime,
                                 dtpEnd.SelectedDateTime.HasValue ? new DateTime(dtpEnd.SelectedDateTime.Value.Year, dtpEnd.SelectedDateTime.Value.Month, dtpEnd.SelectedDateTime.Value.Day, 23, 59, 59) : dtpEnd.SelectedDateTime,
                                 chkShowDetail.IsChecked ?? false, chkShowChildOperation.IsChecked ?? false, chkDefaultCurrencyUnit.IsChecked ?? true
                                 , frmPassShow, cmbFloatCode.SelectedIndex > 0 ? (cmbFloatCode.SelectedItem as csFloatCode).floatCodeID : floatcode, cmbFloatCode.SelectedIndex > 0 ? (cmbFloatCode.SelectedItem as csFloatCode).floatCodeTitle : "", TypeMark);

                            CloseableTabItem TI = new CloseableTabItem();
                            TI.Content = ReportCardexCustomer;
                            TI.Tag = SearchAccountCoding.SelectCoding.Coding.ToString();
                            TI.Title = SearchAccountCoding.SelectCoding.Title;
                            tbcMain.Items.Add(TI);

                            Dispatcher.BeginInvoke(new Action(() => { TI.Focus(); }));
                        }
                    }
                    else
                    {
                        // The value 2 stays in TypeMark for any later search from this control.
                        TypeMark = 2;
                        ucCustomerCardexWithMonthlyRemain ReportCardexCustomer = new ucCustomerCardexWithMonthlyRemain
                            (type,
                             SearchPeople2.CustomerCode.Customer_Coding,
                             SearchPeople2.CustomerCode.ID,
                             dtpStart.SelectedDateTime.HasValue ? new DateTime(dtpStart.SelectedDateTime.Value.Year, dtpStart.SelectedDateTime.Value.Month, dtpStart.SelectedDateTime.Value.Day, 00, 00, 00) : dtpStart.SelectedDateTime,
                             dtpEnd.SelectedDateTime.HasValue ? new DateTime(dtpEnd.SelectedDateTime.Value.Year, dtpEnd.SelectedDateTime.Value.Month, dtpEnd.SelectedDateTime.Value.Day, 23, 59, 59) : dtpEnd.SelectedDateTime,
                             chkShowDetail.IsChecked ?? false, chkShowChildOperation.IsChecked ?? false, chkDefaultCurrencyUnit.IsChecked ?? true
                             , frmPassShow, TypeMark);

                        CloseableTabItem TI = new CloseableTabItem();
                        TI.Content = ReportCardexCustomer;
                        // This tab is tagged with Code rather than Customer_Coding, so
                        // isTabForCustomerOpen matches it by that value.
                        TI.Tag = SearchPeople2.CustomerCode.Code.ToString();
                        TI.Title = SearchPeople2.CustomerCode.NameFamily + " " + SearchPeople2.CustomerCode.Code.ToString();
                        tbcMain.Items.Add(TI);

                        Dispatcher.BeginInvoke(new Action(() => { TI.Focus(); }));
                    }
                }
                else if (type == 5)
                {
                    // Argument order differs from the other reports: the ID comes before the
                    // coding, and the currency flag comes before the child-operation flag.
                    UcReportCustomerDetailCardex ReportCardexCustomer = new UcReportCustomerDetailCardex
                    (SearchPeople2.CustomerCode.ID,
                     SearchPeople2.CustomerCode.Customer_Coding,
                     dtpStart.SelectedDateTime.HasValue ? new DateTime(dtpStart.SelectedDateTime.Value.Year, dtpStart.SelectedDateTime.Value.Month, dtpStart.SelectedDateTime.Value.Day, 00, 00, 00) : dtpStart.SelectedDateTime,
                     dtpEnd.SelectedDateTime.HasValue ? new DateTime(dtpEnd.SelectedDateTime.Value.Year, dtpEnd.SelectedDateTime.Value.Month, dtpEnd.SelectedDateTime.Value.Day, 23, 59, 59) : dtpEnd.SelectedDateTime,
                     chkDefaultCurrencyUnit.IsChecked ?? true, chkShowChildOperation.IsChecked ?? false,
                    cmbFloatCode.SelectedIndex > 0 ? (cmbFloatCode.SelectedItem as csFloatCode).floatCodeID : floatcode, cmbFloatCode.SelectedIndex > 0 ? (cmbFloatCode.SelectedItem as csFloatCode).floatCodeTitle : "",
                     frmPassShow,TypeMark);

                    CloseableTabItem TI = new CloseableTabItem();
                    TI.Content = ReportCardexCustomer;
                    TI.Tag = SearchPeople2.CustomerCode.Customer_Coding.ToString();
                    TI.Title = SearchPeople2.CustomerCode.Family;
                    tbcMain.Items.Add(TI);

                    Dispatcher.BeginInvoke(new Action(() => { TI.Focus(); }));
                }
                else if (type == 7)
                {
                    // The tree report takes only the person ID; dates, options, float code and
                    // TypeMark are not passed to it.
                    ucTreeCustomerCardex Ctree = new ucTreeCustomerCardex
                    (SearchPeople2.CustomerCode.ID);
                    CloseableTabItem TI = new CloseableTabItem();
                    TI.Content = Ctree;
                    TI.Tag = SearchPeople2.CustomerCode.Customer_Coding.ToString();
                    TI.Title = SearchPeople2.CustomerCode.Family;
                    tbcMain.Items.Add(TI);

                    Dispatcher.BeginInvoke(new Action(() => { TI.Focus(); }));
                
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void SearchAccountCoding_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

    }
}
