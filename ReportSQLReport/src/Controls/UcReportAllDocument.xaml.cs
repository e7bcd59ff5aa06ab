/*
 * Queries accounting document rows through ClassFillMyForm, shows them page by page in a
 * DevExpress grid, and lets the user print, export, open and mark them. Both constructors bind the
 * paging command in PagingInitial, which runs SearchAllDocument at once. Page changes, the view
 * button and the Search shortcut run it again, and the count it returns becomes
 * ucPaging.TotalCount. SearchAllDocument picks the query from the level radio buttons, binds the
 * rows, then LoadMark applies the user's saved marks and, when any row is marked, CalculateRas
 * fills the summary row. The second constructor presets account, end date and IsTaraz for a
 * caller, and IsTaraz decides how btnShow_Click opens a document.
 */
using AccountingDataContext;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.ChequAvrage;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace Report.SQLReport.Controls
{
    /// <summary>
    /// Interaction logic for UcReportAllDocument.xaml
    /// </summary>
    public partial class UcReportAllDocument : UserControl
    {
        #region "var"

        /// <summary>
        /// btnShow_Click looks up and invokes "loadAccountingDocumentConfirm" on this object by
        /// reflection when IsTaraz is true; the second constructor sets it.
        /// </summary>
        public object frmpass;
        public object frmPass;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Set only by the second constructor. It selects the reflection path in btnShow_Click, and
        /// it lets the account filter apply even when cmbAccountingCode is at index 0 or below.
        /// </summary>
        bool IsTaraz = false;
        /// <summary>
        /// Passed to both print paths. SearchAllDocument fills it only while it is null, so once a
        /// search leaves it non-null, later searches keep that value even if the user picks another
        /// account.
        /// </summary>
        long? coding = null;
        DateTime? ToDate = null;
        decimal? ToNumber = null;
        /// <summary>
        /// Holds the page last returned by the query. LoadMark rebinds the grid to a ToList copy,
        /// so afterwards the grid's list is a different instance holding the same row objects.
        /// </summary>
        List<ClassAllDocument> lstResult = new List<ClassAllDocument>();
        /// <summary>
        /// Handed to ucPaging and bound to OnChangeIndexCommandHandler in PagingInitial, so it must
        /// exist before PagingInitial runs.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Values 1, 2 and 3 stand for rdoAllLevel, rdoOneLevel and rdoInLevel. Starting at 2 means
        /// a first search with rdoOneLevel checked does not count as a level change.
        /// </summary>
        int ChosenRadioForLevel = 2; // این متغیر مشخص می کند که کدام رادیو برای نمایش جزئیات یا کل  مورد نمایش است
        /// <summary>
        /// Passed to GetPrintFile to choose which print files fill both print drop-downs.
        /// </summary>
        int atf = 4;
        /// <summary>
        /// Shared by LoadMark and MenuSaveMark_Click_1 for reading and writing the user's marks.
        /// </summary>
        GetReportLoad LoadOperationSelect = new GetReportLoad();
        /// <summary>
        /// LoadMark sets it to the number of loaded marks plus one, or to 1 when there are none.
        /// </summary>
        private int IsSelect = 0;
        /// <summary>
        /// When a caller supplies it, btnShow_Click adds opened documents to it as closeable tabs;
        /// when it is null, they open in a modal window.
        /// </summary>
        TabControl tbmain = null;

        #endregion


        #region "Public method"

        public UcReportAllDocument()
        {
            InitializeComponent();
            csSettDevGrid s = new csSettDevGrid();


            // Restores the saved column layout under key 122; Expander_Collapsed_1 saves it under
            // the same key.
            s.LoadGridSetting(grdAllDocumentReport.Columns.ToList(), 122);


            // The time pickers appear only when this user option is on. SearchAllDocument passes
            // picked times to the query only while they are visible.
            if (new ClassUserOptions().CheckOption_BooleanValue(452))
            {
                stpTime.Visibility = Visibility.Visible;
            }
            this.changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportAllDocument));
            // PagingInitial runs the first search before SetFloatlist fills cmbFloatCode and
            // before UserControl_Loaded sets the account combo. That search therefore runs with no
            // float filter, and with the account filter only if the combo's starting index is
            // above 0.
            this.PagingInitial();
            SetFloatlist();
        }
        public UcReportAllDocument(long _coding, DateTime? _ToDate, decimal? _ToNumber, TabControl _tbmain, object _frmpass, bool _IsTaraz, bool AllLevel)
        {
            InitializeComponent();
            coding = _coding;
            ToDate = _ToDate;
            if (ToDate != null)
                dtpEndDate.SelectedDateTime = ToDate;
            ToNumber = _ToNumber;
            tbmain = _tbmain;
            frmpass = _frmpass;
            IsTaraz = _IsTaraz;
            // SelectCoding may still be null here. It must exist before the preset coding is
            // stored, because SearchAllDocument reads SelectCoding.Coding.
            if (ucAccount.SelectCoding == null)
                ucAccount.SelectCoding = new csCoding();
            ucAccount.SelectCoding.Coding = coding;
            // Index 1 keeps the combo above 0, so the preset account filter applies in
            // SearchAllDocument.
            cmbAccountingCode.SelectedIndex = 1;



            csSettDevGrid s = new csSettDevGrid();

            s.LoadGridSetting(grdAllDocumentReport.Columns.ToList(), 122);

            if (new ClassUserOptions().CheckOption_BooleanValue(452))
            {
                stpTime.Visibility = Visibility.Visible;
            }
            brdAllDocument.Visibility = Visibility.Collapsed;

            // Checking rdoAllLevel makes the master query run at level 1; otherwise the radio
            // buttons keep their XAML state.
            rdoAllLevel.IsChecked = AllLevel;
           
            // The second print split button is made visible here; the first constructor does not
            // touch it.
            splbtnPrint1.Visibility = Visibility.Visible;


            // The header shows the preset end date as yyyy/MM/dd, or the other label when no end
            // date was given.
            if (ToDate != null)
                txtToDate.Text = "تا تاریخ : " + ToDate?.ToString("yyyy/MM/dd");
            else
            {
                txtToDate.Text = "تا آخرین عملکرد : ";
            }
            this.changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportAllDocument));
            // This first search already uses the preset account and end date, because both are set
            // above.
            this.PagingInitial();
            SetFloatlist();

        }

        /// <summary>
        /// Builds the float-code list with a leading entry of ID 0 ahead of the loaded codes.
        /// SearchAllDocument treats index 0 as "no float filter", so that entry must stay first. On
        /// failure the error goes to ClassExceptions and the combo is left unchanged.
        /// </summary>
        public void SetFloatlist()
        {
            try
            {
                var _lstResult = new List<csFloatCode>()
                {
                    new csFloatCode(){floatCodeID =0,floatCodeTitle = "انتخاب کنید..."}
                };
                LoadfloatCodeAndReferfloat Fclass = new LoadfloatCodeAndReferfloat();
                _lstResult.AddRange(Fclass.GetListOffloatCode().ToList());
                cmbFloatCode.ItemsSource = _lstResult;
                cmbFloatCode.SelectedIndex = 0;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion

        #region Paging
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int PageIndex = this.ucPaging.PageIndex;
            int PageSize = this.ucPaging.PageSize;
            // SearchAllDocument reads ucPaging.PageIndex and PageSize itself, so the search
            // returns the page the pager now shows and refreshes its total.
            ucPaging.TotalCount = SearchAllDocument();
        }
        /// <summary>
        /// Any exception here, including one from the first search, is caught with no message
        /// shown.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                this.ucPaging.ChangedIndexCommand = this.changedIndex;
                CommandBinding cmdBinding = new CommandBinding { Command = this.changedIndex };
                cmdBinding.Executed += new ExecutedRoutedEventHandler(this.OnChangeIndexCommandHandler);
                this.CommandBindings.Add(cmdBinding);

                ucPaging.TotalCount = SearchAllDocument();

               
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the total row count from the query's out parameter, or 0 when the date range is
        /// rejected.
        /// </summary>
        private int SearchAllDocument()
        {
            int count = 0;
            decimal? sumBed = 0;
            decimal? sumBes = 0;
            int? floatid = null;
            if (coding == null)
            {
                // Coding becomes null when the account's coding is 0 or the account combo is at
                // index 0 or below.
                coding = ucAccount.SelectCoding.Coding == 0 || cmbAccountingCode.SelectedIndex <= 0 ? null : ucAccount.SelectCoding.Coding;
            }
            // With no start date, 1800-01-01 is used so there is no lower bound. The time comes
            // from tpkStart or defaults to midnight, so a picked 08:30 gives a start of 08:30:00.
            var st = dtpStartDate.SelectedDateTime ?? new DateTime(1800, 01, 01);
            DateTime startDate = new DateTime(st.Year, st.Month, st.Day, tpkStart.Value?.Hour ?? 00, tpkStart.Value?.Minute ?? 00, 00, 00);
            // With no end date, the end lies a hundred years ahead. The time defaults to 23:59:59,
            // so the whole end day is included.
            var ed = dtpEndDate.SelectedDateTime ?? DateTime.Now.AddYears(100);
            DateTime endDate = new DateTime(ed.Year, ed.Month, ed.Day, tpkEnd.Value?.Hour ?? 23, tpkEnd.Value?.Minute ?? 59, 59);
           


            // Compares only the date parts, and only when both dates are picked. A same-day range
            // whose start time is later than its end time passes this check.
            if (dtpStartDate.SelectedDateTime != null && dtpEndDate.SelectedDateTime != null && dtpStartDate.SelectedDateTime?.Date > dtpEndDate.SelectedDateTime?.Date)
            {
                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                return 0;
            }
            else
            {

                // Must run before the query, because a level change resets PageIndex to 1, and the
                // query reads PageIndex.
                GetRadioButenChanged();
                if (rdoInLevel.IsChecked == true) // so load all details
                {
                    
                    // The detail view passes the raw picker dates, and the picked times while the
                    // time pickers are shown. Level 3 selects the detail query.
                    lstResult = new ClassFillMyForm().GetAllDocumentTajmiee(null, 3, ucAccount.SelectCoding.Coding == 0 || (cmbAccountingCode.SelectedIndex <= 0 && !IsTaraz) ? (string)null : ucAccount.SelectCoding.Coding.ToString(), dtpStartDate.SelectedDateTime, dtpEndDate.SelectedDateTime, null, stpTime.Visibility == Visibility.Visible ? startDate.TimeOfDay : (TimeSpan?)null, stpTime.Visibility == Visibility.Visible ? endDate.TimeOfDay : (TimeSpan?)null, cmbFloatCode.SelectedIndex > 0 ? ((cmbFloatCode.SelectedItem as csFloatCode).floatCodeID) : floatid, ucPaging.PageIndex, ucPaging.PageSize, out count, out sumBes, out sumBed);
                    // Clearing the source before assigning the new list makes the grid drop the
                    // old rows first.
                    grdAllDocumentReport.ItemsSource = null;
                    grdAllDocumentReport.ItemsSource = lstResult;
                    // The operation column is hidden in the detail view and shown again in both
                    // master views.
                    ColshowOperation.Visible = false;
                }
                else // so load just master
                {
                    // The master query uses level 1 for rdoAllLevel and level 2 otherwise. Unlike
                    // the detail query it receives the defaulted start and end values with their
                    // times merged in, and it takes the float ID before the two time spans rather
                    // than after them.
                    lstResult = new ClassFillMyForm().GetAllDocument(null, rdoAllLevel.IsChecked == true ? 1 : 2, ucAccount.SelectCoding.Coding == 0 || (cmbAccountingCode.SelectedIndex <= 0 && !IsTaraz) ? (string)null : ucAccount.SelectCoding.Coding.ToString(), startDate, endDate, null, cmbFloatCode.SelectedIndex > 0 ? ((cmbFloatCode.SelectedItem as csFloatCode).floatCodeID) : floatid, stpTime.Visibility == Visibility.Visible ? startDate.TimeOfDay : (TimeSpan?)null, stpTime.Visibility == Visibility.Visible ? endDate.TimeOfDay : (TimeSpan?)null, ucPaging.PageIndex, ucPaging.PageSize, out count, out sumBes, out sumBed);
                    grdAllDocumentReport.ItemsSource = null;
                    grdAllDocumentReport.ItemsSource = lstResult;
                    ColshowOperation.Visible = true;

                }
               
                // Must follow the binding, because LoadMark reads the grid's ItemsSource as a
                // List<ClassAllDocument>.
                LoadMark();
                // The "#,##" format gives 1234567 as "1,234,567", while a sum of 0 shows as an
                // empty string. Value expects the query to have set both sums.
                txtSumBed.Text = sumBed.Value.ToString("#,##");
                txtSumBes.Text = sumBes.Value.ToString("#,##");
              
                return count;
            }
        }

        #endregion

        #region "Btn events"

        private void btnView_Click_1(object sender, RoutedEventArgs e)
        {

            try
            {
                // A new search always starts from page 1. Any exception from the search is caught
                // with nothing shown.
                ucPaging.PageIndex = 1;
                ucPaging.TotalCount = SearchAllDocument();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Acts only when the checked radio differs from ChosenRadioForLevel. In that case it
        /// records the new level, resets the pager to page 1 and shows the document number and
        /// description columns only for the one-level view. If the same level is still checked,
        /// nothing changes and the current page is kept.
        /// </summary>
        private void GetRadioButenChanged()
        {
            try
            {
                if (rdoOneLevel.IsChecked == true && ChosenRadioForLevel != 2) // load one level
                {
                    ChosenRadioForLevel = 2;
                    ucPaging.PageIndex = 1;
                    colDocumentNumber.Visible = true;
                    ColDescription.Visible = true;
                }
                else if (rdoAllLevel.IsChecked == true && ChosenRadioForLevel != 1) // load all levels
                {
                    ChosenRadioForLevel = 1;
                    ucPaging.PageIndex = 1;
                    colDocumentNumber.Visible = false;
                    ColDescription.Visible = false;
                }
                else if (rdoInLevel.IsChecked == true && ChosenRadioForLevel != 3) // load all details
                {
                    ChosenRadioForLevel = 3;
                    ucPaging.PageIndex = 1;
                    colDocumentNumber.Visible = false;
                    ColDescription.Visible = false;
                }

            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message);
            }
        }

        private void btnShow_Click(object sender, RoutedEventArgs e)
        {
            try
            {


                if (!IsTaraz)
                {
                    // With no row selected, the cast yields null, the member access throws, and
                    // the catch below reports it.
                    int Documentid = (grdAllDocumentReport.SelectedItem as ClassAllDocument).Documentid;


                    // The call form travels as the source of an UnloadedEvent raised on the parent
                    // DockPanel, for a handler further up the tree to act on.
                    ClassCallForm cl = new ClassCallForm()
                    {
                        formType = 1000,
                        idforCall = Convert.ToInt32(Documentid),
                        NumForcall = 0,
                        fishId = 0,
                    };

                    (Parent as DockPanel).RaiseEvent(new RoutedEventArgs(DockPanel.UnloadedEvent, cl));
                }
                else
                {
                    Window w = frmpass as Window;
                    if (grdAllDocumentReport.SelectedItem != null && frmpass != null)
                    {
                        // The method is found by name on frmpass's runtime type and called with
                        // the document ID, true and false. If no such method exists, nothing
                        // happens.
                        MethodInfo method = frmpass.GetType().GetMethod("loadAccountingDocumentConfirm");
                        if (method != null)
                        {
                            object ch = method.Invoke(frmpass, new object[] { (grdAllDocumentReport.SelectedItem as ClassAllDocument).Documentid, true, false });
                            if (tbmain != null)
                            {
                                var TI = new CloseableTabItem() { Content = ch, Tag = (grdAllDocumentReport.SelectedItem as ClassAllDocument).Documentid, Title = Lang.ChangLanguage("General.Doc", "سند") + " " + (grdAllDocumentReport.SelectedItem as ClassAllDocument).AccountName };
                                tbmain.Items.Add(TI);

                                // Queues the focus call on the dispatcher, so it runs after the
                                // new tab has been processed.
                                Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    TI.Focus();
                                }));
                            }
                            else
                            {
                                // The modal window copies this control's font so the opened
                                // document matches it.
                                Window EditAccountingDocument = new Window();
                                EditAccountingDocument.Content = ch;
                                EditAccountingDocument.FontFamily = this.FontFamily;
                                EditAccountingDocument.FontSize = this.FontSize;
                                EditAccountingDocument.ShowDialog();
                            }
                        }
                    }
                }

            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }

        /// <summary>
        /// Clicking the main part of the split button runs the first drop-down entry, passing that
        /// button so its Tag supplies the report path.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {

            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button sender1 = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                UcReportcAllDocument_Click(sender1, null);
            }
        }

        /// <summary>
        /// Runs on every Loaded. It clears the panel before re-adding the print buttons from
        /// GetPrintFile, then hooks each button to the print handler.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                List<csReportFilePrint> lstOfAccessPrint = new csReportFilePrint().GetPrintFile(atf);

                foreach (var item in lstOfAccessPrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(UcReportcAllDocument_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void UcReportcAllDocument_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Without access right 279 the user only sees a message and nothing is printed or
                // logged.
                if (!csForSetting.CheckAccessUser(279))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                if (grdAllDocumentReport.ItemsSource != null)
                {
                    // Prints the rows as currently filtered and sorted in the grid, so the
                    // printout follows the user's grid filters.
                    var el = GridManager<ClassAllDocument>.GetFilteredSortData(grdAllDocumentReport);

                    // The selected account combo text is passed as a label, or null when the combo
                    // is at index 0 or below.
                    new csPrintPrepare().AllDocumentPrint((sender as Button).Tag.ToString(), SharedClassStatic.USID, dtpStartDate.SelectedDateTime, dtpEndDate.SelectedDateTime, cmbAccountingCode.SelectedIndex > 0 ? (cmbAccountingCode.SelectedItem as ComboBoxItem).Content.ToString() : null, el, coding);


                    new csSaveLog().SaveLog(279, 0, null, null, dtpStartDate.SelectedDateTime, dtpEndDate.SelectedDateTime);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Same as the first split button, but runs the second print handler.
        /// </summary>
        private void splbtnPrint1_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint1.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button sender1 = (splbtnPrint1.DropDownContent as StackPanel).Children[0] as Button;
                UcReportcAllDocument1_Click(sender1, null);
            }
        }

        /// <summary>
        /// Fills the second split button's panel from the same print file list, hooked to
        /// UcReportcAllDocument1_Click.
        /// </summary>
        private void splbtnPrint1_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint1.Children.Clear();
                List<csReportFilePrint> lstOfAccessPrint = new csReportFilePrint().GetPrintFile(atf);

                foreach (var item in lstOfAccessPrint)
                {
                    stpPrint1.Children.Add(item.pButton);
                }

                foreach (var item in stpPrint1.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(UcReportcAllDocument1_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Differs from UcReportcAllDocument_Click in two ways: it prints the whole bound page
        /// list, ignoring grid filtering and sorting, and it writes the log through csForSetting.
        /// </summary>
        private void UcReportcAllDocument1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!csForSetting.CheckAccessUser(279))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                if (grdAllDocumentReport.ItemsSource != null)
                {
                    string reportPath = (sender as Button).Tag.ToString();


                     new csPrintPrepare().AllDocumentPrint(reportPath, SharedClassStatic.USID, dtpStartDate.SelectedDateTime, dtpEndDate.SelectedDateTime, cmbAccountingCode.SelectedIndex > 0 ? (cmbAccountingCode.SelectedItem as ComboBoxItem).Content.ToString() : null, grdAllDocumentReport.ItemsSource as List<ClassAllDocument>, coding);


                    new csForSetting().SaveLog(279, 0, null, null, dtpStartDate.SelectedDateTime, dtpEndDate.SelectedDateTime);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion


        /// <summary>
        /// Space opens a closed drop-down and marks the key handled so the combo does not also act
        /// on it; with the drop-down open, Space is left alone. Enter moves focus to the next
        /// control.
        /// </summary>
        private void cmbAccountingCode_PreviewKeyDown(object sender, KeyEventArgs e)
        {

            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {

                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                    e.Handled = true;

                }

            }
            else if (e.Key == Key.Return)
            {
                GoToNextTab();

            }
        }

        /// <summary>
        /// Moves keyboard focus to the next element in tab order. If the focused element is not a
        /// UIElement, nothing happens.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;

                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void cmbAccountingCode_DropDownClosed(object sender, EventArgs e)
        {
            try
            {



                if (cmbAccountingCode.SelectedIndex == 0)
                {
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }



        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {

            try
            {


                csGeneralSettingControlOperation l = new csGeneralSettingControlOperation();
                // Prints the grid through its view, under access code 279.
                l.PrintDev(grdAllDocumentReport, viewdev, 279);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {

            try
            {


                csGeneralSettingControlOperation l = new csGeneralSettingControlOperation();
                // Exports the grid to Excel with the given title string.
                l.ExcelExport(grdAllDocumentReport, "دفتر کل", 279);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

            try
            {
                // Loaded fires after the constructor's first search, so only later searches see
                // index 1 and apply the account filter.
                cmbAccountingCode.SelectedIndex = 1;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);

            }




        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {

            try
            {


                csSettDevGrid s = new csSettDevGrid();
                // Saves the column layout under key 122, which both constructors load.
                s.SaveGridSetting(grdAllDocumentReport.Columns.ToList(), 122);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }




        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Maps the pressed key to an operation. Only Search is handled, and only while
                // btnView is enabled.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Search:

                        if (btnView.IsEnabled == true)
                            btnView_Click_1(sender, e);
                        break;

                }


            }


            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);

            }

        }


        private void MenuSaveMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves the IDs of the marked rows on the current page, and passes every ID on
                // that page as the set to clear. For page rows 5, 6 and 7 with only 6 marked, 6 is
                // saved and 5, 6 and 7 are sent for clearing. A success message appears only when
                // SaveMarks returns true.
                List<long> LstToSave = (grdAllDocumentReport.ItemsSource as List<ClassAllDocument>).Where(w => w.selectrow1).Select(w => Convert.ToInt64(w.Documentid)).ToList();
                List<long> LstToDeleted = (grdAllDocumentReport.ItemsSource as List<ClassAllDocument>).Select(w => Convert.ToInt64(w.Documentid)).ToList();
                var blnChecked = LoadOperationSelect.SaveMarks(LstToSave, 0, 26, SharedClassStatic.USID, LstToDeleted, null, null);
                if (blnChecked == true)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.CashNotRemovedPerformance", "ذخیره مارک ها با موفقیت انجام شد"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }
        private void LoadMark()
        {
            // Works on a copy of the bound list. Rows whose Documentid matches a saved mark get
            // selectrow1 set to true; flags that are already set stay as they are.
            var lstOfDocument = (grdAllDocumentReport.ItemsSource as List<ClassAllDocument>).ToList();
            var Data = LoadOperationSelect.LoadMarks(0, 25, SharedClassStatic.USID);
            foreach (var item in lstOfDocument)
            {
                if (Data.Any(w => w.MarkDetail_DocumentCodeID == item.Documentid))
                    item.selectrow1 = true;
            }
            grdAllDocumentReport.ItemsSource = null;
            grdAllDocumentReport.ItemsSource = lstOfDocument;
            // With saved marks for IDs 10 and 12 on a page holding 10 and 11, only row 10 is
            // marked and IsSelect becomes 3.
            IsSelect = Data != null ? (Data.Count + 1) : 1;
            // The summary row is shown and recalculated only when at least one row is marked;
            // otherwise it is hidden.
            if (grdAllDocumentReport.ItemsSource != null)
                if (!(grdAllDocumentReport.ItemsSource as List<ClassAllDocument>).Any(a => a.selectrow1))
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                }
                else
                {
                    grdSumRow1.Visibility = Visibility.Visible;
                    CalculateRas();
                }

        }

        /// <summary>
        /// Flips the selected row's mark whichever column is being edited. The summary row is
        /// refreshed only when the edit is on colSelect.
        /// </summary>
        private void viewdev_CellValueChanging(object sender, DevExpress.Xpf.Grid.CellValueChangedEventArgs e)
        {
            if (grdAllDocumentReport.SelectedItem == null) return;
            if (!(grdAllDocumentReport.SelectedItem as ClassAllDocument).selectrow1)
                (grdAllDocumentReport.SelectedItem as ClassAllDocument).selectrow1 = true;
            else (grdAllDocumentReport.SelectedItem as ClassAllDocument).selectrow1 = false;

            if (e.Column == colSelect && grdAllDocumentReport.ItemsSource != null)
            {
                if (!(grdAllDocumentReport.ItemsSource as List<ClassAllDocument>).Any(a => a.selectrow1))
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                }
                else
                {
                    grdSumRow1.Visibility = Visibility.Visible;
                    CalculateRas();
                }
            }


        }
        /// <summary>
        /// Builds three lists from the marked rows and passes them to CalculateRasReport, then
        /// shows five of its six outputs. With marked rows of Debtor 100 and Creditor 50, the first
        /// list gets two dated entries, the second gets the 100 and the third gets the 50. A row
        /// with both amounts above 0 lands in both of the last two lists.
        /// </summary>
        public void CalculateRas()
        {
            try
            {
                string BedDate = "";
                string BedPrice = "";
                string BesDate = "";
                string BesPrice = "";
                string TotalRemain = "";
                string TitleRemain = "";

                List<csRasCheque> LstSandogh = new List<csRasCheque>();
                List<csRasCheque> LstBedehkari = new List<csRasCheque>();
                List<csRasCheque> LstBestankari = new List<csRasCheque>();



                // This list holds every marked row, with only its date as both the normal and the
                // effective date.
                LstSandogh = (grdAllDocumentReport.ItemsSource as List<ClassAllDocument>).Where(w => w.selectrow1).ToList().Select(c => new csRasCheque()
                {
                    Ras_Date = c.Date,
                    Ras_Date_Effected = c.Date,
                }).ToList();


                // Only marked rows with Debtor above 0, carrying that amount.
                LstBedehkari = (grdAllDocumentReport.ItemsSource as List<ClassAllDocument>).Where(w => w.selectrow1 && w.Debtor > 0).ToList().Select(c => new csRasCheque()
                {
                    Ras_Date = c.Date,
                    Ras_Date_Effected = c.Date,
                    Ras_Bedehkar = c.Debtor,
                }).ToList();


                // Only marked rows with Creditor above 0, carrying that amount.
                LstBestankari = (grdAllDocumentReport.ItemsSource as List<ClassAllDocument>).Where(w => w.selectrow1 && w.Creditor > 0).ToList().Select(c => new csRasCheque()
                {
                    Ras_Date = c.Date,
                    Ras_Date_Effected = c.Date,
                    Ras_Bestankar = c.Creditor,
                }).ToList();
                GetAverageChequ ch = new GetAverageChequ();

                ch.CalculateRasReport(LstSandogh, LstBedehkari, LstBestankari, out BedDate, out BedPrice, out BesDate, out BesPrice, out TitleRemain, out TotalRemain);

                txbBedDate.Text = BedDate;
                txbBedPrice.Text = BedPrice;

                txbBesDate.Text = BesDate;
                txbBesPrice.Text = BesPrice;
                txbBedBesRemain.Text = TotalRemain;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
