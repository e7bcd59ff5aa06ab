/*
 * Lists accounting documents one page at a time, filtered by user, customer or floating coding,
 * document type, number range, date and hour, and lets the user open, print or retype the selected
 * documents. The constructor hands a routed command to ucPaging, so each page change reruns
 * SearchDocument. SearchDocument reads every filter control, passes them with the page index and
 * size to FillDocumentTypeShow, fills the grid and returns the total row count that the pager
 * shows. CustomerFrm holds the picked customer, which the search, the print header and the coding
 * list all read. The print buttons are built when the split button loads, and they all share one
 * handler that checks access, prints the grid rows and writes a log.
 */
using AccountingDataContext;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Charts;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.fld_Control;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Documents;
using SharedDLL.DocumentEngine.OperationLoad;

namespace Report.SQLReport.Controls.Jurnals
{
    /// <summary>
    /// Interaction logic for UcReportDocumentType.xaml
    /// </summary>
    public partial class UcReportDocumentType : UserControl
    {
      #region Fields

        /// <summary>
        /// Raised by ucPaging when the page changes; PagingInitial binds it to
        /// OnChangeIndexCommandHandler on this control.
        /// </summary>
        private readonly RoutedUICommand changedIndex;

        //متغیر برای نمنش گزینه عدم دسترسی
        private bool ShowNoAccessOption = false;

        //**لیست یا مشتریانی که سطح دسترسی ندارند

        private List<long> lstNoAccessCustomerCoding;

        /// <summary>
        /// Translates a key to display text, falling back to the given text; used for the "select"
        /// placeholder items and the access message.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// Host form. ShowDocument calls its loadAccountingDocumentConfirm method by reflection,
        /// and while this is null no document opens.
        /// </summary>
        public object frmPass;

        /// <summary>
        /// Passed as the first argument to GetPrintFile when the print buttons are built.
        /// </summary>
        int atf = 12;
        #endregion


        #region Constractor

        public UcReportDocumentType()
        {
            try
            {

                InitializeComponent();
                ///بار گذاری تنظیمات گرید
                csSettDevGrid li = new csSettDevGrid();
                // Restores the saved column layout under the ucJournalSaleReport key;
                // Expander_Collapsed_1 saves under the same key.
                li.LoadGridSetting(grdDocument.Columns.ToList(), (int)csSettDevGrid.GridForSettingIndex.ucJournalSaleReport);
                ///نمایش تایم  ///بر اساس تنظیمات عمومی
                ClassUserOptions smOption = new ClassUserOptions();


                // The hour pickers are shown only when this user option is on, but SearchDocument
                // reads them either way.
                if (smOption.CheckOption_BooleanValue((int)enuUserOption.Journal_CheckAutoFilterTime, null))
                {
                    stpTime.Visibility = Visibility.Visible;
                }

                // The command must exist before PagingInitial hands it to ucPaging and binds it.
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportDocumentType));
                // PagingInitial runs the first search before the user and type combos are filled,
                // so their SelectedIndex is not above 0 and those filters are off for that search.
                PagingInitial();
                LoadUser();
                LoadDocumentType();
                // Start at hour 0 and end at 23:59:59; SearchDocument keeps only the hours, so the
                // default window is 0 to 23.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);


            }
            catch (Exception exc)
            {
                // A failure here is logged and the control is still created, possibly only partly
                // set up.
                ClassExceptions.exeption(exc, "");
            }

        }
        #endregion


        #region Function
        /// <summary>
        /// لود کردن تمامی کاربران
        /// </summary>
        private void LoadUser()
        {
            try
            {
                List<ComboBoxItem> lstCmb = new LoadComboBoxes().LoadUsers();

                // Placeholder at index 0 with Tag 0. SearchDocument only filters when
                // SelectedIndex is above 0, so this item means all users.
                lstCmb.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                // ItemsSource is cleared before the new list is assigned, so the combo rebinds to
                // the new items.
                cmbUsers.ItemsSource = null;


                cmbUsers.ItemsSource = lstCmb;
                cmbUsers.SelectedIndex = 0;


            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }

        }

        /// <summary>
        /// لود کردن تمامی انواع سند
        /// </summary>
        private void LoadDocumentType()
        {
            try
            {
                List<ComboBoxItem> lstCmb = new LoadComboBoxes().LoadDocumentType();

                // Same placeholder rule as the users combo: index 0 means no document type filter.
                lstCmb.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbDocumentType.ItemsSource = null;


                cmbDocumentType.ItemsSource = lstCmb;
                cmbDocumentType.SelectedIndex = 0;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        private void LoadCombo()
        {
            try
            {


            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }

        }


        private void PagingInitial()
        {
            try
            {
                this.ucPaging.ChangedIndexCommand = this.changedIndex;
                var commandBinding = new CommandBinding { Command = this.changedIndex };
                commandBinding.Executed += this.OnChangeIndexCommandHandler;
                // Added to this control's CommandBindings so that the command raised inside
                // ucPaging routes up to the handler here.
                this.CommandBindings.Add(commandBinding);
                // First search; the total it returns sets the page count.
                this.ucPaging.TotalCount = SearchDocument();

            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }

        }

        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int Page = ucPaging.PageIndex;
            int pageSize = ucPaging.PageSize;
            // SearchDocument reads PageIndex and PageSize from ucPaging itself, and the total it
            // returns refreshes the pager.
            ucPaging.TotalCount = SearchDocument();

        }



        /// <summary>
        /// جستجو در اسناد
        /// </summary>
        private int SearchDocument()
        {
            // Stays 0 when an exception is caught below, so the pager then shows no rows and the
            // grid keeps its previous content.
            int Total = 0;
            try
            {


                List<csDocument> lstData = new List<csDocument>();

                int? intCustomerID = null;
                long? longCustomerCoding = null;
                DateTime? ToDate, FromDate;
                decimal? startDocumentNum = null;
                decimal? endDocumentNum = null;


                int? intUserID = null;

                int? intDocumentTypeID = null;

                // An empty box leaves that end of the number range open. Text that is not a number
                // makes decimal.Parse throw, which ends the search in the catch below.
                if (txtStartNum.Text != "")
                    startDocumentNum = decimal.Parse(txtStartNum.Text);
                if (txtEndNum.Text != "")
                    endDocumentNum = decimal.Parse(txtEndNum.Text);


                // Only the picked hour reaches the query: 14:30 gives 14:00.
                TimeSpan StratTime = TimeSpan.FromHours(tpkStart.StartTime.Hours);

                // Like the start time, only the hour counts: 23:45 becomes 23:00.
                TimeSpan EndTime = TimeSpan.FromHours(tpkEnd.StartTime.Hours);


                FromDate = dtpStart.SelectedDateTime;
                ToDate = dtpEnd.SelectedDateTime;

                ClassFillMyForm FillMyForm = new ClassFillMyForm();




                // The user ID comes from the Tag of the chosen item; the placeholder at index 0
                // leaves it null.
                intUserID = (cmbUsers.SelectedIndex > 0 ? int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : intUserID);

                // The customer filter needs both a chosen customer row and a nonzero Customer_ID;
                // otherwise it stays null.
                intCustomerID = (CustomerFrm.CustomerCode.Customer_ID != 0 && cmbCustomer.SelectedIndex > 0) ? CustomerFrm.CustomerCode.Customer_ID : intCustomerID;

                // When the coding combo holds real entries, the coding comes from it: a chosen
                // entry sends its ParentCoding_Coding (null becomes 0), and the placeholder sends
                // null. With only the placeholder, a chosen customer's own Customer_Coding is sent
                // instead.
                if (cmbPrimeryfloatCoding.Items.Count > 1)
                    longCustomerCoding = cmbPrimeryfloatCoding.SelectedIndex > 0 ? ((cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding ?? 0) : longCustomerCoding;
                else
                    longCustomerCoding = cmbCustomer.SelectedIndex > 0 ? (CustomerFrm.CustomerCode.Customer_Coding ?? 0) : longCustomerCoding;

                // Total is returned through the out argument and becomes this method's result. The
                // document type follows the same index-above-0 rule as the user.
                lstData = FillMyForm.FillDocumentTypeShow(SharedClassStatic.USID, intUserID, intCustomerID, longCustomerCoding, FromDate, ToDate,
                    startDocumentNum, endDocumentNum, StratTime, EndTime,
                    cmbDocumentType.SelectedIndex > 0 ? int.Parse((cmbDocumentType.SelectedItem as ComboBoxItem).Tag.ToString()) : intDocumentTypeID,
                    ucPaging.PageIndex, ucPaging.PageSize, out Total);

                // Setting the source to null first makes the grid rebind even when the same kind
                // of list comes back.
                this.grdDocument.ItemsSource = null;
                this.grdDocument.ItemsSource = lstData;
            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }

            return Total;
        }

        #endregion


        #region Events
        private void lsvFactor_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            ShowDocument();
        }

        private void lsvFactor_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                ShowDocument();
        }

        /// <summary>
        /// Opens the accounting document of the selected row in a modal window, through the host
        /// form's loadAccountingDocumentConfirm. Nothing opens without a selected row, a host form
        /// or that method.
        /// </summary>
        private void ShowDocument()
        {
            try
            {
                csDocument row = grdDocument.SelectedItem as csDocument;
                if (row == null || frmPass == null)
                    return;
                System.Reflection.MethodInfo method = frmPass.GetType().GetMethod("loadAccountingDocumentConfirm");
                if (method != null)
                {
                    // Arguments are the document ID (null becomes 0), true and false. The returned
                    // object becomes the content of a centred window, and ShowDialog blocks until
                    // that window closes.
                    object result = method.Invoke(frmPass, new object[] { row.DocumentID ?? 0, true, false });
                    Window pWindow = new Window
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        FontSize = this.FontSize,
                        FontFamily = this.FontFamily,
                        Content = result
                    };
                    pWindow.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Fills cmbPrimeryfloatCoding with the floating account codings kept for the customer,
        /// after a first "select" item that means no coding filter. The coding given in
        /// selectedCoding is selected when the list holds it, otherwise the first item.
        /// </summary>
        private void SetPrimeryFloatcodinglist(int customerId, long? selectedCoding)
        {
            try
            {
                // A customerId of 0 or less gives an empty list, so the combo holds only the
                // placeholder, and SearchDocument then falls back to the customer's own coding.
                List<csPrimeryFloatCodingDetail> lst = customerId > 0 ? new SharedDLL.GetFromSharedDLL.GetContentToFillCommon().GetPrimeryFloatCoding(customerId) : new List<csPrimeryFloatCodingDetail>();
                lst.Insert(0, new csPrimeryFloatCodingDetail() { ParentCoding_Title = Lang.ChangLanguage("General.Select", "انتخاب کنید") });
                cmbPrimeryfloatCoding.DisplayMemberPath = "ParentCoding_Title";
                cmbPrimeryfloatCoding.ItemsSource = null;
                cmbPrimeryfloatCoding.ItemsSource = lst;
                // FindIndex gives -1 when the coding is missing, and index 0 is the placeholder.
                // The next line maps both to 0: with the coding at index 3 the combo shows item 3,
                // and with a missing coding it shows the placeholder.
                int index = selectedCoding == null ? 0 : lst.FindIndex(p => p.ParentCoding_Coding == selectedCoding);
                cmbPrimeryfloatCoding.SelectedIndex = index > 0 ? index : 0;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // Goes back to the first page, so the new filters are not applied to a page number
            // from an earlier result.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchDocument();
        }

        private void txtFactorNum_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter only resets the pager to the first page.
                ucPaging.ResetPageIndex();
            }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The panel is cleared first, so loading again does not add the buttons twice.
                stpPrint.Children.Clear();

                //*** چاپ 
                List<Report.fld_Report.csReportFilePrint> lstReport = new csReportFilePrint().GetPrintFile(atf, "", 0);

                #region بار گذاری دکمه های چاپ
                foreach (csReportFilePrint cs in lstReport)
                {
                    stpPrint.Children.Add(cs.pButton);
                }
                foreach (Button btn in stpPrint.Children)
                {
                    // Every print button shares this handler; the handler tells them apart by the
                    // button's Tag.
                    btn.Click += new RoutedEventHandler(ucSearchAccountDoc_Click);

                } 
                #endregion


            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }
        }

        private void ucSearchAccountDoc_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csSearchHeader SearchHeader = new csSearchHeader();

                // Header text is set only for filters that are active; an inactive filter gives
                // null.
                SearchHeader.CustomerName = (cmbCustomer.SelectedIndex > 0 ? CustomerFrm.CustomerCode.NameFamily.ToString() : null);
                SearchHeader.UserName = (cmbUsers.SelectedIndex > 0 ? (cmbUsers.SelectedItem as ComboBoxItem).Content.ToString() : null);
                SearchHeader.NoeSanad = (cmbDocumentType.SelectedIndex > 0 ? (cmbDocumentType.SelectedItem as ComboBoxItem).Content.ToString() : null);


                // The access check runs before any rows are read or printed; a refused user sees a
                // message and nothing is printed or logged.
                if (!csForSetting.CheckAccessUser((int)PublicMojavezFormsCode.frmReportDocumentType))
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // Takes the rows as the grid currently filters and sorts them, which is only the
                // page loaded by the last search.
                List<csDocument> lstData = GridManager<csDocument>.GetFilteredSortData(this.grdDocument);

                // The Tag of the clicked button picks the print type sent to
                // AccountDocumentStatusPrint.
                string PrintType = (sender as Button).Tag.ToString();
                csPrintPrepare sm = new csPrintPrepare();
                sm.AccountDocumentStatusPrint(PrintType, SharedClassStatic.USID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, lstData, SearchHeader, false, false);


                //** ثبت لاگ
                csForSetting st = new csForSetting();
                // The log entry is written only after the print call returns without an exception.
                st.SaveLog((int)enuLogFormName.frmJournalBuySaleReport,
                                                        (int)enumActionType.Operation,
                                                        null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);

            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Pressing the main part of the split button prints with the first dropdown button;
            // the handler reads only the sender, so passing null args is enough.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button s = ((splbtnPrint.DropDownContent as StackPanel).Children[0] as Button);

                ucSearchAccountDoc_Click(s, null);
            }

        }
        #endregion

        /// <summary>
        /// menuChangeType_Click calls this once per selected row and then calls SubmitChanges on
        /// the shared context once. An exception here is logged, and the loop goes on with the next
        /// row.
        /// </summary>
        private void UpdateDocumentType(int DocumentID, int DocumentTypeID)
        {
            try
            {
                csUpdateDocumentType sm = new csUpdateDocumentType();
                sm.UpdateDocumentType(DocumentID, DocumentTypeID);
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        private void menuChangeType_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selesectedItems = grdDocument.SelectedItems;
                if (selesectedItems.Count > 0)
                {
                    // Modal dialog for picking the new type. A DocumentTypeID of 0 or less after
                    // it closes means nothing was picked, and no row changes.
                    var winDocType = new winDocumentType(1);
                    winDocType.ShowDialog();

                    if (winDocType.DocumentTypeID > 0)
                    {

                        foreach (var doc in selesectedItems)
                        {
                            // A row without a DocumentID is sent as 0.
                            UpdateDocumentType((doc as csDocument).DocumentID ?? 0, winDocType.DocumentTypeID);
                        }
                        SharedClassStatic.gartevel_dbGartevel7_Shared.SubmitChanges();
                        // Looks up the title of the chosen type for the message; it is null when
                        // no type has that ID.
                        var DocType = (new RepositoryService().GetDocumentType().Where(w => w.DocumentType_ID == winDocType.DocumentTypeID).Select(s => s.DocumentType_Title)).FirstOrDefault();
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show("وضعیت اسناد انتخاب شده به " + DocType + " تغییر داده شد ", "پیام", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        // Reloads the current page so the grid shows the new types.
                        SearchDocument();
                    }
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        private void menuTransferToOther_Click(object sender, RoutedEventArgs e)
        {
            csGartevelMessageBox.Show("این قسمت در نسخه های بعدی نرم افزار تکمیل خواهد شد", "", System.Windows.MessageBoxButton.OK);
        }

        /// <summary>
        /// این متد دکمه اتر و فضای خالی را تشخیص میدهد و باعث باز شدن و بسته شدن مولتی سرچ کنترل می گردد
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)  //space
            {
                // While the list is open, Space closes it only when the customer search box is
                // empty, so spaces can still be typed into a name. While it is closed, Space opens
                // it.
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (CustomerFrm.txtSearchCuName.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                    e.Handled = true;
                }
            }

            else if (e.Key == Key.Return)  //Enter
            {
                // Enter moves focus to the next control instead of confirming the combo.
                GoToNextTab();
            }
        }

        private void GoToNextTab()
        {
            try
            {
                // Focus moves from whichever element has keyboard focus; nothing happens when no
                // element has focus.
                TraversalRequest tRequest = new TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next);
                UIElement keyboard_focusedElement = Keyboard.FocusedElement as UIElement;
                if (keyboard_focusedElement != null)
                {
                    keyboard_focusedElement.MoveFocus(tRequest);
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }


        private void grdAllPermanent_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

        }


        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbCustomer.SelectedIndex == 0)
            {
                cmbCustomer.SelectedIndex = 0;
            }
            else
            {
                // When a customer is picked in CustomerFrm (ID above 0), row 1 is selected, which
                // is what SearchDocument and the print header check for.
                if (CustomerFrm.CustomerCode.ID > 0)
                    cmbCustomer.SelectedIndex = 1;
            }

            // The coding list is rebuilt for the current customer on every close, with no coding
            // preselected, so an earlier coding choice is dropped.
            SetPrimeryFloatcodinglist(CustomerFrm.CustomerCode.Customer_ID, null);
        }

        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            // Clearing the selection sets SelectedIndex to -1 until the list closes, and focus
            // goes to the customer search box.
            cmbCustomer.SelectedItem = null;
            CustomerFrm.txtSearchCuName.Focus();
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                csGeneralSettingControlOperation op = new csGeneralSettingControlOperation();
                // Prints the grid through the shared setting operation, which receives the form
                // code used for logging.
                op.PrintDev(grdDocument, view, (int)enuLogFormName.frmJournalBuySaleReport);

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                csSettDevGrid li = new csSettDevGrid();
                // Saves the current column layout under the same key the constructor loads from.
                li.SaveGridSetting(grdDocument.Columns.ToList(), (int)csSettDevGrid.GridForSettingIndex.ucJournalSaleReport);

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey maps the key code to KeyboardShortcut.KeyOperation, which the switch then
                // reads; the search shortcut runs only while btnSearch is enabled.
                KeyboardShortcut.getKey((int)e.Key);

                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Search:
                        if (btnSearch.IsEnabled)
                            btnSearch_Click(sender, e);
                        break;


                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

    }
}
