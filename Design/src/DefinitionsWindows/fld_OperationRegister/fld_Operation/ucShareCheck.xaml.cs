/*
 * Lists the cheques of one bank for one of three operations chosen by ReferID: depositing cheques
 * into an account, passing our own cheques, or collecting customer cheques. It then posts the
 * ticked ones. The constructor stores the bank, currency and mode and reads the exact-match search
 * option. PagingInitial then wires the pager command, sets atf and the titles, and loads the first
 * page into lstCheckGrid. Ticking a row gives it the next Row number from rowlast, and the
 * number-box keys and the checkbox also re-sort lstCheckGrid so picked cheques lead. The save
 * button, the print buttons and the save shortcut all end in one of the three save methods, and a
 * print button sets canPrint and PrintfileName first so the posted selection is printed
 * afterwards.
 */
using DataBase;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for ucShareCheck.xaml
    /// </summary>
    public partial class ucShareCheck : UserControl
    {
       
        /// <summary>
        /// Set from the constructor's last argument. Only the first pass-mode load in PagingInitial
        /// reads it.
        /// </summary>
        bool PassCheque = false;
        /// <summary>
        /// Passed to the pass and collection loads as a filter, to every posting call, to the
        /// bank-coding lookup and to PrintCheque.
        /// </summary>
        public int BankID;
        /// <summary>
        /// Shown in lblBankName. PrintChequToAccount reads the label text back rather than this
        /// field.
        /// </summary>
        public string BankName;
       
        List<AccountingDataContext.Check> lstCheck = new List<AccountingDataContext.Check>();
        /// <summary>
        /// Filled by SaveChequPass with the ticked rows and cleared when the screen is cancelled.
        /// </summary>
        List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount> lstSelect = new List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount>();
        /// <summary>
        /// The rows of the current page. Each load replaces this list, each tick through the number
        /// box or checkbox replaces it with a re-sorted copy, and searches filter it without
        /// changing it. Saves read the ticks from here.
        /// </summary>
        List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount> lstCheckGrid = new List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount>();
        /// <summary>
        /// Used twice per cycle: after every load to run SetChecquPerformanceLastID on the new
        /// list, and before every posting to run ControlChequeConflict on the ticked rows.
        /// </summary>
        SharedDLL.DocumentEngine.OperationLoad.GetChequeOperationLoad loadItem = new SharedDLL.DocumentEngine.OperationLoad.GetChequeOperationLoad();
        /// <summary>
        /// Chooses between substring and exact matching in SearchCheckNumber.
        /// </summary>
        bool IsSameSearch = false;
        /// <summary>
        /// Overwritten by the four-argument constructor. The parameterless constructor leaves it at
        /// 1.
        /// </summary>
        int CurrencyID = 1;
        /// <summary>
        /// The mode value. Every switch and if in this class compares it with csPublic.enuPublic
        /// values, and a value matching none of them loads and saves nothing.
        /// </summary>
        int ReferID = 0;
        /// <summary>
        /// Stays 0 until PagingInitial sets it for a known mode. It is then passed to GetPrintFile
        /// and PrintCheque.
        /// </summary>
        int atf = 0;
        /// <summary>
        /// Created in the constructor and handed to the pager. The parameterless constructor leaves
        /// it null.
        /// </summary>
        RoutedUICommand changedIndex;
        /// <summary>
        /// Written through the out argument of GetDocumentCheck on each load and copied into
        /// ucPaging.TotalCount afterwards.
        /// </summary>
        int TotalRowCount = 0;
        /// <summary>
        /// True only between a print-button click and the end of the save it starts, unless a later
        /// save shortcut runs before btnSave_Click resets it.
        /// </summary>
        bool canPrint = false;
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Counter behind the Row number of each ticked cheque. It is never reset while the control
        /// lives, including across page changes.
        /// </summary>
        int rowlast = 0;
        /// <summary>
        /// Report file name taken from the Tag of the print button that was pressed, and used once
        /// posting succeeds.
        /// </summary>
        string PrintfileName = "";

        #region پیش نیاز
        /// <summary>
        /// Builds and translates the control only. No mode, bank, pager wiring or load is set up,
        /// so ReferID stays 0 and no operation runs.
        /// </summary>
        public ucShareCheck()
        {
            InitializeComponent();

            // Converts the control's texts to Farsi after the XAML elements exist.
            Lang.ConvertLanguage(this, (int)csLanguageManage.enuLanguage.Farsi);
        }

        /// <summary>
        /// The working constructor. PassChequejustforOneBank defaults to false and affects only the
        /// first pass-mode load.
        /// </summary>
        public ucShareCheck(int _BankID, string _BankName, int _ReferID, int _CurrencyID, bool PassChequejustforOneBank = false)
        {


            // Must run first because the following lines set named XAML elements such as
            // dtpDateTransferDate and lblBankName.
            InitializeComponent();
            Lang.ConvertLanguage(this, (int)csLanguageManage.enuLanguage.Farsi);

            // Any failure below is passed to ClassExceptions, and the control is still returned
            // half set up.
            try
            {
                PassCheque = PassChequejustforOneBank;
                BankID = _BankID;
                BankName = _BankName;
                CurrencyID = _CurrencyID;
                // The operation date shared across the program is the default transfer date.
                // Today's date is used only when none is set.
                if (SharedClassStatic.OperationDatetime != null)
                    dtpDateTransferDate.SelectedDateTime = SharedClassStatic.OperationDatetime;
                else
                    dtpDateTransferDate.SelectedDateTime = System.DateTime.Now;
                // The label is also the bank name printed later, because PrintChequToAccount reads
                // lblBankName.Content.
                lblBankName.Content = BankName;
                // Read once at construction, so changing the option needs the screen to be
                // reopened.
                IsSameSearch = SettingCkequeRowIdTheSame();
                ReferID = _ReferID;
                // Created before PagingInitial, which hands this command to ucPaging and binds its
                // handler.
                changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucShareCheck));
                PagingInitial();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Returns false when the option lookup throws, so substring search is the fallback.
        /// </summary>
        private bool SettingCkequeRowIdTheSame()
        {
            var result = false;
            try
            {
               
                // Reads the user option that makes cheque and back-number searches require equal
                // text.
                result = new DataBase.Class.ClassUserOptions().CheckOption_BooleanValue((int)csUserOption.guidUserOption.ckequeRowIdTheSame);
              
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Runs once from the constructor. It attaches paging, then for the current ReferID sets
        /// atf, loads the first page, sets the title and shows or hides columns.
        /// </summary>
        private void PagingInitial()
        {
            try
            {
                // The pager raises changedIndex, and this binding reloads the current mode's page,
                // so the handlers must be attached before the first load.
                ucPaging.ChangedIndexCommand = this.changedIndex;
                CommandBinding cb = new CommandBinding();
                cb.Command = changedIndex;
                cb.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(cb);
                // A ReferID that matches no case leaves atf at 0, the grid empty and the title
                // unchanged.
                switch (ReferID)
                {
                    case (int)csPublic.enuPublic.latterInAccount:
                        {
                            // atf picks this mode's report files in splbtnPrint_Loaded_1 and is
                            // passed to PrintCheque.
                            atf = 71;
                            LoadInToAccount();
                            lblTitle.Content = "گذاشتن چک به حساب در";
                            // The deposit list has no submission date column.
                            colDateSubmission.Visibility = Visibility.Collapsed;
                        }
                        break;

                    case (int)csPublic.enuPublic.latterPass:
                        {
                            // Pass mode uses the value 120 as atf for report lookup and printing.
                            atf = 120;
                            // Only the first load uses the one-bank flag from the constructor.
                            // Later reloads pass false.
                            LoadChequPass(dtpDateTransferDate.SelectedDateTime, PassCheque);
                            lblTitle.Content = "پاس کردن چک خودمان از";
                            // Pass mode shows the transfer and submission dates in place of the
                            // plain date column.
                            colDateTransfer.Visibility = Visibility.Visible;
                            colDate.Visibility = Visibility.Collapsed;
                            colDateSubmission.Visibility = Visibility.Visible;
                        }
                        break;
                    case (int)csPublic.enuPublic.latterReceive:
                        {   
                            // Collection mode uses the value 50 as atf.
                            atf = 50;
                            LoadChequVosul(dtpDateTransferDate.SelectedDateTime);
                            lblTitle.Content = "وصولی چک مشتری";
                            // Collection mode keeps the submission date column visible.
                            colDateSubmission.Visibility = Visibility.Visible;
                        }
                        break;
                }
                // TotalRowCount is filled by the load through its out argument, so it must be read
                // after the load.
                ucPaging.TotalCount = this.TotalRowCount;
            }
            catch (Exception ex)
            {
                // A failure in any load or in the pager wiring is reported here, and the remaining
                // steps are skipped.
                ClassExceptions.exeption(ex, "");
            }
        }

        #region تغییر شماره صفحه
        /// <summary>
        /// Runs each time the pager raises changedIndex. The loads read ucPaging.PageIndex
        /// themselves, so the values read here do not drive them.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int pageIndex = ucPaging.PageIndex;
            int pageSize = ucPaging.PageSize;

            // Reloads the same mode as PagingInitial, so a page change drops any search filter and
            // shows the full new page.
            switch (ReferID)
            {
                case (int)csPublic.enuPublic.latterInAccount:
                    // Deposit reload takes no date.
                    LoadInToAccount();
                    break;

                case (int)csPublic.enuPublic.latterPass:
                    // Paging always reloads pass cheques without the one-bank restriction, even
                    // when the screen was opened with it.
                    LoadChequPass(dtpDateTransferDate.SelectedDateTime, false);
                    break;
                case (int)csPublic.enuPublic.latterReceive:
                    // Collection reload uses the current picker date.
                    LoadChequVosul(dtpDateTransferDate.SelectedDateTime);
                    break;

            }
            // Refreshes the pager total from the count the reload returned.
            ucPaging.TotalCount = this.TotalRowCount;
        }
        #endregion

        #region گذاشتن چک به حساب
        /// <summary>
        /// Loads one page of cheques to deposit. It passes the user, the document types, the page
        /// index and 0 to GetDocumentCheck, and TotalRowCount receives the total.
        /// </summary>
        private void LoadInToAccount()
        {
            try
            {
                // Documents 20 and 26 are listed for depositing, without a bank or date filter.
                // Pass uses 22 with this bank and date, and collection uses 23 with this bank and
                // date.
                lstCheckGrid = new Report.SQLReport.Classess.ClassFillMyForm().GetDocumentCheck(SharedClassStatic.USID, null, null, null, null, null, null, null, null, null, "20,26", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, new int?(ucPaging.PageIndex), new int?(0), out TotalRowCount, null, false);
                // Runs on the fresh list before it is bound, as all three loads do.
                loadItem.SetChecquPerformanceLastID(lstCheckGrid);
                // Clearing first makes the grid drop the old list before binding the new instance.
                grdCheck.ItemsSource = null;
                grdCheck.ItemsSource = lstCheckGrid;
            }
            catch (Exception ex)
            {
                // If the load throws, lstCheckGrid and the grid keep the previous page.
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region وصولی چک
        /// <summary>
        /// Loads one page of collection cheques for this bank. date and the picker value are both
        /// passed, and every caller shown passes the picker value as date, so the two are equal.
        /// </summary>
        private void LoadChequVosul(DateTime? date)
        {
            try
            {
                // BankID goes in the fifth argument here, but in the sixth for the pass load.
                lstCheckGrid = new Report.SQLReport.Classess.ClassFillMyForm().GetDocumentCheck(SharedClassStatic.USID, null, null, null, this.BankID, null, null, null, null, null, "23", null, null, date, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, new int?(ucPaging.PageIndex), new int?(0), out TotalRowCount, this.dtpDateTransferDate.SelectedDateTime, false);
                loadItem.SetChecquPerformanceLastID(lstCheckGrid);
                grdCheck.ItemsSource = null;
                // Binding the new list replaces whatever search subset the grid showed.
                grdCheck.ItemsSource = lstCheckGrid;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region پاس چک
        /// <summary>
        /// Loads one page of pass cheques. PassChequejustforOneBank becomes GetDocumentCheck's last
        /// argument, which the deposit and collection loads set to false.
        /// </summary>
        private void LoadChequPass(DateTime? date, bool PassChequejustforOneBank = false)
        {
            try
            {
                // Same call as the collection load except for BankID's position, document type 22
                // and the one-bank flag.
                lstCheckGrid = new Report.SQLReport.Classess.ClassFillMyForm().GetDocumentCheck(SharedClassStatic.USID, null, null, null, null, this.BankID, null, null, null, null, "22", null, null, date, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, new int?(ucPaging.PageIndex), new int?(0), out TotalRowCount, this.dtpDateTransferDate.SelectedDateTime, PassChequejustforOneBank);
                loadItem.SetChecquPerformanceLastID(lstCheckGrid);
                grdCheck.ItemsSource = null;
                // As in the other loads, a successful reload clears any search filter shown in the
                // grid.
                grdCheck.ItemsSource = lstCheckGrid;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region انتخاب سطر در گرید
        /// <summary>
        /// Selects the row under the pointer when the button goes down, so
        /// chkSelect_PreviewMouseLeftButtonUp, which reads SelectedItem, sees the row that was
        /// clicked.
        /// </summary>
        private void grdCheck_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                FrameworkElement clickedElement = e.OriginalSource as FrameworkElement;
                // ParentOfType walks up from the clicked element. It returns null when the click
                // is outside any row, for example on a header, and then nothing is selected.
                Telerik.Windows.Controls.GridView.GridViewRow clickedRow = Telerik.Windows.Controls.ParentOfTypeExtensions.ParentOfType<Telerik.Windows.Controls.GridView.GridViewRow>(clickedElement); if (clickedRow != null)
                {
                    clickedRow.IsSelected = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region جستجو شماره
        /// <summary>
        /// Called after every key released in the cheque-number box. It rebinds the grid to a
        /// filtered copy, or to lstCheckGrid when both boxes are empty.
        /// </summary>
        private void SearchCheckNumber()
        {
            try
            {

                // The user option decides matching. When it is off, the search box matches any
                // part of the number. When it is on, the number must be equal. The cheque number
                // takes priority over the back number, and with both boxes empty the full page is
                // shown again.
                if (!IsSameSearch)
                {
                    // The emptiness test trims, but the filter below uses the text as typed, so
                    // spaces around it take part in the match.
                    if (txtCheckNumber.Text.Trim() != "")
                    {
                        // Searching only filters the rows already loaded for the current page. It
                        // does not query the database.
                        List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount> searchList = lstCheckGrid.Where(c => c.SerialID.Contains(txtCheckNumber.Text)).ToList();
                        // An empty match leaves the grid with no source, which the save methods
                        // that check ItemsSource treat as nothing to save.
                        if (searchList.Count > 0)
                        {
                            grdCheck.ItemsSource = searchList;
                            // The first match is selected, so Space or Enter can tick it straight
                            // away.
                            grdCheck.SelectedIndex = 0;
                        }
                        else
                            grdCheck.ItemsSource = null;
                    }
                    else if (txtBackNumberCheck.Text.Trim() != "")
                    {
                        // Back-number search is used only when the cheque-number box is empty.
                        List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount> searchList = lstCheckGrid.Where(c => c.RowIDCheck.Contains(txtBackNumberCheck.Text)).ToList();
                        if (searchList.Count > 0)
                        {
                            grdCheck.ItemsSource = null;
                            grdCheck.ItemsSource = searchList;
                            grdCheck.SelectedIndex = 0;
                        }
                        else
                            grdCheck.ItemsSource = null;
                    }
                    else
                        grdCheck.ItemsSource = lstCheckGrid;
                }
                else
                {
                    if (txtCheckNumber.Text.Trim() != "")
                    {
                        // Exact mode compares the whole string with ordinal, case-sensitive
                        // equality. For example, "123" matches "123" but not "0123".
                        List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount> searchList = lstCheckGrid.Where(c => c.SerialID == txtCheckNumber.Text).ToList();
                        if (searchList.Count > 0)
                        {
                            grdCheck.ItemsSource = searchList;
                            grdCheck.SelectedIndex = 0;
                        }
                        else
                            grdCheck.ItemsSource = null;
                    }
                    else if (txtBackNumberCheck.Text.Trim() != "")
                    {
                        // Exact match on the back number, used only when the cheque-number box is
                        // empty.
                        List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount> searchList = lstCheckGrid.Where(c => c.RowIDCheck == txtBackNumberCheck.Text).ToList();
                        if (searchList.Count > 0)
                        {
                            grdCheck.ItemsSource = null;
                            grdCheck.ItemsSource = searchList;
                            grdCheck.SelectedIndex = 0;
                        }
                        else
                            grdCheck.ItemsSource = null;
                    }
                    else
                        grdCheck.ItemsSource = lstCheckGrid;
                }

            }
            catch (Exception ex)
            {
                // A failure while filtering is reported and leaves the grid as it was.
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region دکمه جستحو
        /// <summary>
        /// Reloads the current page for the picked date. Nothing happens when the picker is empty
        /// or in deposit mode.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Searching by date only reloads pass and collection screens. Deposit lists do not
                // depend on the date.
                if (dtpDateTransferDate.SelectedDateTime.HasValue)
                {
                    if (ReferID == (int)csPublic.enuPublic.latterReceive)
                    {
                        LoadChequVosul(dtpDateTransferDate.SelectedDateTime);
                    }
                    else if (ReferID == (int)csPublic.enuPublic.latterPass)
                    {
                        // The reload passes false, so the one-bank restriction from the
                        // constructor is not applied.
                        LoadChequPass(dtpDateTransferDate.SelectedDateTime, false);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region دکمه ذخیره

        /// <summary>
        /// Handler of the plain save button.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Clears any print request left from an earlier print-button attempt, so Save only
            // posts.
            canPrint = false;
            // Goes through the same dispatch the print buttons use.
            this.SaveChequs();
        }
        /// <summary>
        /// Sends the save to the method for the current mode. An unknown ReferID does nothing.
        /// </summary>
        private void SaveChequs()
        {
            switch (ReferID)
            {
                case (int)csPublic.enuPublic.latterInAccount:
                    {
                        SaveChequInToAccount();
                    }
                    break;
                case (int)csPublic.enuPublic.latterPass:
                    {
                        SaveChequPass();
                    }
                    break;

                case (int)csPublic.enuPublic.latterReceive:
                    {
                        SaveChequVosul();
                    }
                    break;

            }
        }
        #endregion

        #region گذاشتن چک به حساب
        /// <summary>
        /// Posts the ticked cheques as a deposit into BankID. It silently returns when the date is
        /// empty or nothing is ticked. It checks access first, then chooses a project, then checks
        /// for conflicts, then posts, logs, shows the documents, closes and prints if asked.
        /// </summary>
        private void SaveChequInToAccount()
        {

            try
            {
                // Checks the user's access to the deposit form before any other step.
                if (ClassSettings.CheckAccessUser((int)enuFormAccess.frmChequeInfoTakinToInAccount, null))
                {
                    // An empty date or no ticked row ends the save without any message.
                    if (this.dtpDateTransferDate.SelectedDateTime != null)
                    {  if (lstCheckGrid.Any(a => a.Select == true))
                        {
                            // The date on which the cheques are deposited.
                            DateTime dateTransferCheck = this.dtpDateTransferDate.SelectedDateTime ?? System.DateTime.Now;
                            DateTime envDate = DateTime.Now;

                            // Filled by the posting call with the accounting documents it
                            // produced, and shown in the result window.
                            List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting> showMessageAccounting = new List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting>();
                            // Project 1 is used unless the project option below picks another.
                            int project = 1;
                            string messageError = "";
                            // When projects are used in operations, a single cheque reuses the
                            // project from that cheque's earlier document, and a multi-cheque
                            // batch asks the user to choose one. Otherwise project 1 is used.
                            if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)csUserOption.guidUserOption.UseProjectInOperation))
                            {
                                // The ticked rows decide which project path is taken.
                                var chk = lstCheckGrid.Where(a => a.Select == true).ToList();
                                if (chk.Count == 1)
                                {
                                    // With exactly one ticked cheque, FirstOrDefault returns that
                                    // cheque, and its earlier document type is looked up to reuse
                                    // its project.
                                    int checkDoc = reposit.GetDocumentTypeIdForCheque(chk.FirstOrDefault().CheckID);
                                    project = new SharedDLL.fld_ControlClass.fld_Project.csDefinitProject().LoadPreviousProject(true, null, checkDoc);
                                }
                                else
                                    project = new SharedDLL.fld_ControlClass.fld_Project.csDefinitProject().SelectProject(true, null);
                            }

                            // Nothing is posted when loadItem reports a conflict among the
                            // selected cheques. In that case no message is shown here.
                            if (!loadItem.ControlChequeConflict(lstCheckGrid.Where(w => w.Select).ToList()))
                                if (new DataBase.SaveToDatabase.InsertEditChequeOperation().insertChequeToAccount(lstCheckGrid.Where(w => w.Select).OrderBy(w => w.Row).ToList(), dateTransferCheck, BankID, this.CurrencyID, out showMessageAccounting, out messageError, project))
                                {
                            // The log loop reads lstCheckGrid, the same list posting used, so
                            // every posted cheque is logged even when a search has narrowed the
                            // grid.
                            foreach (var item in lstCheckGrid.Where(w => w.Select).ToList())
                            {
                                // Writes one log entry per posted cheque, keyed by CheckID.
                                new ClassSettings().SaveLog((int)csPublic.enuPublic.frmChequeInfoTakinToInAccount, item.CheckID);
                            }
                            // The singular text is used when exactly one accounting document comes
                            // back, and the plural text otherwise.
                            Design.DefinitionsWindows.fld_Common.winShowMessageAccounting winShowMessageAccounting = new Design.DefinitionsWindows.fld_Common.winShowMessageAccounting(showMessageAccounting, showMessageAccounting.Count == 1 ? Lang.ChangLanguage("Message.ChequeWasChargedAccountingDocumentIsFollows", "چک به حساب گذاشته شد و سند حسابداری آن به صورت زیر می باشد") + " :" : Lang.ChangLanguage("Message.WereTakenIntoAccountAndChequeAccountingDocumentsFollows", "چک ها به حساب گذاشته شدند و اسناد حسابداری آن به صورت زیر می باشد") + " :");
                            // Modal, so the control closes only after the user dismisses the
                            // result window.
                            winShowMessageAccounting.ShowDialog();
                            // Printing below runs after closing and uses this instance's
                            // lstCheckGrid, picker date and bank label.
                            Design.Classes.StaticVariable.mainWindows.closeWin(this);
                                    // canPrint is set only by the print buttons, and btnSave_Click
                                    // resets it. This way a plain save never prints, while a print
                                    // button saves first and then prints the same selection.
                                    if (canPrint)
                                    {
                                        // The printed rows are the posted rows, in the same Row
                                        // order.
                                        PrintChequToAccount(PrintfileName, lstCheckGrid.Where(w => w.Select == true).OrderBy(w => w.Row).ToList());
                                    }
                                }
                                else
                                    if (messageError != "")
                                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PaymentAccountingDocumentNumber", messageError), Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        }
                    }
                }
                else
                {
                    // Without access, a message is shown and nothing is loaded or posted.
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", System.Windows.MessageBoxButton.OK);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Failures from the project choice, the conflict check or the posting are reported
                // here, and the control stays open.
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region وصولی چک
        /// <summary>
        /// Posts the ticked cheques as collected into BankID. Unlike deposit, it refuses the whole
        /// batch when any cheque falls due after the collection date, and it posts only CheckIDs
        /// together with the bank's coding.
        /// </summary>
        private void SaveChequVosul()
        {

            try
            {
                // Checks access to the cheque-receipt form first.
                if (ClassSettings.CheckAccessUser((int)enuFormAccess.frmChequeReceipt, null))
                {

                    // Receives the accounting documents from insertChequVosol.
                    List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting> showMessageAccounting = new List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting>();
                    // The inner catch reports failures after the access check, and the outer catch
                    // reports any failure in the check itself.
                    try
                    {
                        // An empty date ends the save silently.
                        if (this.dtpDateTransferDate.SelectedDateTime != null)
                        {
                            // No ticked row ends the save silently.
                            if (lstCheckGrid.Any(a => a.Select == true))
                            { 
                                // Collection is refused when any selected cheque falls due after
                                // the chosen collection date. In that case nothing is posted and
                                // the screen stays open.
                                if (lstCheckGrid.Any(a => a.Select == true && a.CalendarDate > this.dtpDateTransferDate.SelectedDateTime))
                                {
                                    // For example, a cheque due on the 10th with the 5th as
                                    // collection date stops the batch with this warning.
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PaymentAccountingDocumentNumber", "تاریخ سررسید حداقل یکی از چکها از تاریخ وصول چک بیشتر است"), Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                                    return;
                                }
                                // The collection date sent to the posting.
                                DateTime dateTransferCheck = this.dtpDateTransferDate.SelectedDateTime ?? System.DateTime.Now;
                                DateTime envDate = DateTime.Now;
                                // Stays 0 when the bank record has no coding.
                                long shBankCode = 0;
                                // When a search found no match, ItemsSource is null and nothing is
                                // posted, even if rows in lstCheckGrid are ticked.
                                if (grdCheck.ItemsSource != null)
                                {                                  
                                    // The bank's coding is passed to the posting. A bank with no
                                    // coding is sent as 0.
                                    var bank = reposit.GetBank().Where(w => w.Bank_ID == BankID).FirstOrDefault();
                                    shBankCode = bank.Bank_Coding ?? 0;

                                    string messageError = "";
                                    // Project 1 is used unless the project option below picks
                                    // another.
                                    int project = 1;

                                     if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)csUserOption.guidUserOption.UseProjectInOperation))
                                    {
                                        // Same project choice as deposit: one ticked cheque reuses
                                        // its earlier project, and more than one asks the user.
                                        if (lstCheckGrid.Where(a => a.Select == true).ToList().Count == 1)
                                        {
                                            int checkDoc = reposit.GetDocumentTypeIdForCheque(lstCheckGrid.Where(a => a.Select == true).FirstOrDefault().CheckID);
                                            project = new SharedDLL.fld_ControlClass.fld_Project.csDefinitProject().LoadPreviousProject(true, null, checkDoc);
                                        }
                                        else
                                            project = new SharedDLL.fld_ControlClass.fld_Project.csDefinitProject().SelectProject(true, null);
                                    }

                                    // Only the CheckIDs are posted, in pick order.
                                    if (!loadItem.ControlChequeConflict(lstCheckGrid.Where(w => w.Select).ToList()))
                                        if (new DataBase.SaveToDatabase.InsertEditChequeOperation().insertChequVosol(lstCheckGrid.OrderBy(w => w.Row).Where(w => w.Select == true).Select(p => p.CheckID).ToList(), shBankCode, dateTransferCheck, System.DateTime.Now, this.CurrencyID, BankID, out showMessageAccounting, out messageError, project))
                                        {
                                            // A single plural text is used whatever the number of
                                            // documents.
                                            Design.DefinitionsWindows.fld_Common.winShowMessageAccounting winShowMessageAccounting = new Design.DefinitionsWindows.fld_Common.winShowMessageAccounting(showMessageAccounting,  Lang.ChangLanguage("Message.ChequeReceiptIssueAccountingDocuments", "چک ها وصول شد و شماره اسناد حسابداری آن به شرح زیر می باشد") + " :");
                                            // Logs the ticked rows of the grid's current source.
                                            // When a search narrows the grid, only the visible
                                            // ticked cheques are logged, although every ticked row
                                            // of lstCheckGrid was posted.
                                            foreach (var item in (grdCheck.ItemsSource as List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount>).Where(w => w.Select).ToList())
                                            {
                                                new ClassSettings().SaveLog((int)csPublic.enuPublic.frmChequeReceipt, item.CheckID);
                                            }
                                             // The control closes only after the result window is
                                             // dismissed.
                                             winShowMessageAccounting.ShowDialog();
                                            Design.Classes.StaticVariable.mainWindows.closeWin(this);
                                            if (canPrint)
                                            {
                                                // Prints the posted rows in Row order with the
                                                // chosen report file.
                                                PrintChequToAccount(PrintfileName, lstCheckGrid.OrderBy(w => w.Row).Where(w => w.Select == true).ToList());
                                            }
                                        }
                                        else
                                        if (messageError != "")
                                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PaymentAccountingDocumentNumber", messageError), Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);

                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ClassExceptions.exeption(ex, "");
                    }
                }
                else
                {
                    // Without access, a message is shown and nothing is posted.
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", System.Windows.MessageBoxButton.OK);
                    return;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region پاس چک
        /// <summary>
        /// Posts the ticked own cheques as passed. Unlike the other two saves, it checks neither
        /// for a date nor for ticked rows before reaching the project choice and the conflict
        /// check.
        /// </summary>
        private void SaveChequPass()
        {

            try
            {
                // Checks access to the cheque-pass form first.
                if (ClassSettings.CheckAccessUser((int)enuFormAccess.frmChequePass, null))
                {
                    // An empty picker falls back to the current time as the pass date.
                    DateTime dateTransferCheck = this.dtpDateTransferDate.SelectedDateTime ?? System.DateTime.Now;
                    DateTime envDate = DateTime.Now;
                    long shBankCode = 0;
                    string messageError = "";
                    List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting> showMessageAccounting = new List<SharedDLL.fld_ControlClass.fld_Bank.ShowMessageAccounting>();
                    // A search that found nothing leaves ItemsSource null, and then the save stops
                    // here.
                    if (grdCheck.ItemsSource != null)
                    {
                        // If BankID is missing from GetBank's rows, bank is null and the next line
                        // throws, which the catch reports.
                        var bank = reposit.GetBank().Where(b => b.Bank_ID == this.BankID).FirstOrDefault();
                        shBankCode = bank.Bank_Coding ?? 0;
                        // With no ticked rows this list is empty. Its count is then not 1, so the
                        // choose-project path is taken.
                        lstSelect = lstCheckGrid.Where(w => w.Select == true).ToList();
                        int project = 1;
                        if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)csUserOption.guidUserOption.UseProjectInOperation))
                        {
                            if (lstSelect.Count == 1)
                            {
                                int checkDoc = reposit.GetDocumentTypeIdForCheque(lstSelect.FirstOrDefault().CheckID);
                                project = new SharedDLL.fld_ControlClass.fld_Project.csDefinitProject().LoadPreviousProject(true, null, checkDoc);
                            }
                            else
                                project = new SharedDLL.fld_ControlClass.fld_Project.csDefinitProject().SelectProject(true, null);
                        }

                        // The conflict check and the posting read lstCheckGrid, not lstSelect.
                        if (!loadItem.ControlChequeConflict(lstCheckGrid.Where(w => w.Select).ToList()))
                            if (new DataBase.SaveToDatabase.InsertEditChequeOperation().insertChequPass(lstCheckGrid.OrderBy(w=>w.Row).Where(w => w.Select == true).Select(p => p.CheckID).ToList(), shBankCode, dateTransferCheck, System.DateTime.Now, this.CurrencyID, BankID, out showMessageAccounting, out messageError, project))
                            {
                                // Built before logging, and shown before the log entries are
                                // written.
                                Design.DefinitionsWindows.fld_Common.winShowMessageAccounting winShowMessageAccounting = new Design.DefinitionsWindows.fld_Common.winShowMessageAccounting(showMessageAccounting, Lang.ChangLanguage("Message.ChequeAndPassNumberAccountingDocuments", "چک ها پاس شد و شماره اسناد حسابداری آن به شرح زیر می باشد") + " :");

                                winShowMessageAccounting.ShowDialog();



                                // Logs only the ticked rows the grid currently shows, so a
                                // narrowed search logs fewer cheques than were posted.
                                foreach (var item in (grdCheck.ItemsSource as List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount>).Where(w => w.Select).ToList())
                                {
                                    new ClassSettings().SaveLog((int)csPublic.enuPublic.frmChequePass, item.CheckID);
                                }
                                // Closes after the result window is dismissed and logging has
                                // finished.
                                Design.Classes.StaticVariable.mainWindows.closeWin(this);
                                if (canPrint)
                                {
                                    // Prints the posted rows in Row order when a print button
                                    // started the save.
                                    PrintChequToAccount(PrintfileName, lstCheckGrid.OrderBy(w => w.Row).Where(w => w.Select == true).ToList());
                                }
                            }
                            else
                            {
                                // A failed posting with no error text shows nothing.
                                if (messageError != "")
                                {
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PaymentAccountingDocumentNumber", messageError), Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                                }

                            }
                    }
                }
                else
                {
                    // Without access, a message is shown and nothing is posted.
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", System.Windows.MessageBoxButton.OK);
                    return;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region دکمه لغو
        /// <summary>
        /// Asks for confirmation, clears every tick in the rows the grid shows and closes. Saying
        /// No leaves the screen unchanged.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                {
                    // Selections are cleared before closing so the shared row objects do not carry
                    // ticks elsewhere.
                    lstSelect.Clear();

                    // Clears ticks only in the grid's current source, which may be a search
                    // subset.
                    foreach (var item in grdCheck.ItemsSource)
                    {
                        (item as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).Select = false;
                    }
                    // Refresh makes the cleared checkboxes show before the control is closed.
                    grdCheck.Items.Refresh();
                    // Closes through the main window, as the saves do.
                    Design.Classes.StaticVariable.mainWindows.closeWin(this);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        #endregion

        #region تیک زدن
        /// <summary>
        /// Handler on the Select column header.
        /// </summary>
        private void lblSelect_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The header button inverts each visible row's tick, not sets all. Row numbers are
                // not assigned here, so cheques ticked this way keep Row 0 and are posted ahead of
                // those picked one by one.
                foreach (var item in grdCheck.ItemsSource)
                {
                    (item as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).Select = (item as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).Select == false ? true : false;
                }
                // The rows change in place, so the grid is refreshed rather than rebound.
                grdCheck.Items.Refresh();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region متن تغییر یافته
        private void txtCheckNumber_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region دکمه قبل و بعد
        public static decimal result = 0;
        /// <summary>
        /// Handles key release in the cheque-number box. Up and Down move the selection, Space or
        /// Enter toggle the tick on the selected row, and any other key refreshes the search.
        /// </summary>
        private void txtCheckNumber_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Up and Down move the grid selection while focus stays in the search box. Up
                // stops at the first row.
                if (e.Key == Key.Down)
                {
                    var selectItem = grdCheck.SelectedIndex;
                    // Down adds one to the selected index with no upper bound check here.
                    grdCheck.SelectedIndex = selectItem + 1;
                    return;
                }
                else if (e.Key == Key.Up)
                {
                    var selectItem = grdCheck.SelectedIndex;
                    grdCheck.SelectedIndex = selectItem - 1 < 0 ? 0 : selectItem - 1;
                    return;
                }
                else if ((e.Key == Key.Space || e.Key == Key.Enter) && grdCheck.SelectedItem != null)
                {
                    (grdCheck.SelectedItem as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).Select = !(grdCheck.SelectedItem as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).Select;
                    // Row is assigned only when the toggle above has just ticked the row.
                    if ((grdCheck.SelectedItem as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).Select)
                    {
                        (grdCheck.SelectedItem as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).Select = true;
                        // rowlast only ever grows, so every new pick gets a Row above all earlier
                        // picks, even after others were unticked. For example, ticking A, B, C
                        // gives Rows 1, 2, 3. Unticking B and ticking it again gives B Row 4, so
                        // the posting order becomes A, C, B.
                        rowlast = rowlast + 1;
                        (grdCheck.SelectedItem as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).Row = rowlast;
                    }
                    else
                    {
                        (grdCheck.SelectedItem as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).Select = false;
                        (grdCheck.SelectedItem as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).Row = 0;

                    }
                    (sender as TextBox).Text = "";
                    // Selected cheques are moved to the top in the order they were picked (Row
                    // ascending), and unselected ones follow with Row 0. Rebinding through null
                    // makes the grid take up the new list instance.
                    lstCheckGrid = lstCheckGrid.OrderByDescending(w => w.Select).ThenBy(p => p.Row).ToList();
                    // Rebinding through null replaces any search subset with the full re-sorted
                    // page.
                    grdCheck.ItemsSource = null;
                    // The box was just cleared, so the SearchCheckNumber call below keeps the full
                    // page unless the back-number box has text.
                    grdCheck.ItemsSource = lstCheckGrid;
                }
                // Runs after every key, so the grid follows the search text as it is typed.
                SearchCheckNumber();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region شماره چک وارد شده
        private void txtCheckNumber_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {

            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Fills the print drop-down with one button per report file for this atf and hooks each to
        /// Print_Click.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {

                // Clearing first keeps a second Loaded event from adding the buttons twice.
                stpPrint.Children.Clear();
                // atf selects the report files for the current operation. It is set in
                // PagingInitial from ReferID (71, 120 or 50), so this handler relies on
                // PagingInitial having run first.
                var formForPrint = new Report.fld_Report.csReportFilePrint().GetPrintFile(this.atf, "", 0);
                foreach (var item in formForPrint)
                {
                    // The pButton of each report file goes into the panel. Its Tag is read later
                    // as the file name.
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (Button item in stpPrint.Children)
                {
                    // Every child is cast to Button, so the panel must hold only buttons.
                    item.Click += new RoutedEventHandler(Print_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Handler for each drop-down print button.
        /// </summary>
        private void Print_Click(object sender, RoutedEventArgs e)
        {
            // The Tag of each print button carries the report file name to print with after
            // saving.
            PrintfileName = (sender as Button).Tag.ToString();
            // Makes the save that follows print after posting. If the save stops early, canPrint
            // stays true until btnSave_Click resets it.
            canPrint = true;
            // The save methods, not this handler, decide whether printing happens, since it runs
            // only after a successful posting.
            SaveChequs();
        }

        /// <summary>
        /// Handler for the main face of the split print button.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // The split button's main face uses the first report file in the drop-down. When no
            // report file is defined for this atf, it does nothing.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                // The Tag of the first drop-down button gives the report file name.
                PrintfileName = (((splbtnPrint.DropDownContent as StackPanel).Children[0] as Button)).Tag.ToString();
                canPrint = true;
                SaveChequs();
            }
        }
        /// <summary>
        /// Prints a cheque list with report file FileName, after checking print access. A null list
        /// prints the ticked rows of the grid's current source. A given list prints those rows.
        /// </summary>
        void PrintChequToAccount(string FileName, List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount> lstChequForPrint = null)
        {

            try
            {
                // Print access is checked separately from the operation's own access.
                if (!ClassSettings.CheckAccessUser((int)enuFormPrint.WIT, null))
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // The save methods pass a list, and the print shortcut passes null.
                if (lstChequForPrint == null)
                {
                    // With no explicit list, printing takes the ticked rows of whatever the grid
                    // currently shows. This may be a search subset rather than the whole page.
                    if (grdCheck.ItemsSource != null && (grdCheck.ItemsSource as List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount>).Any(a => a.Select == true))
                    {
                        // Only CheckIDs are sent, so the header is built from the IDs and not from
                        // the grid rows.
                        var clstId = (grdCheck.ItemsSource as List<SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount>).Where(a => a.Select == true).Select(s => s.CheckID).ToList();
                        // ListeChekHeader builds the report header from the chosen CheckIDs.
                        var header = new Report.fld_Report.ListeChek().ListeChekHeader(clstId);
                        // The bank, atf, report file, user, bank label and picker date all go to
                        // PrintCheque.
                        new Report.fld_Report.csPrintPrepare().PrintCheque(this.BankID, this.atf, FileName, SharedClassStatic.USID, lblBankName.Content.ToString() , header, dtpDateTransferDate.SelectedDateTime);
                        // One log entry is written per print, not one per cheque.
                        new ClassSettings().SaveLog((int)csPublic.enuPublic.WIT);
                    }
                }
                else
                {
                    // The order of the given list is kept, and the save methods sort it by Row.
                    var clstId = lstChequForPrint.Select(s => s.CheckID).ToList();
                    var header = new Report.fld_Report.ListeChek().ListeChekHeader(clstId);
                    new Report.fld_Report.csPrintPrepare().PrintCheque(this.BankID, this.atf, FileName, SharedClassStatic.USID, lblBankName.Content.ToString(), header, dtpDateTransferDate.SelectedDateTime);
                    new ClassSettings().SaveLog((int)csPublic.enuPublic.WIT);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }




        #region فرم شورتکات سیستم

        /// <summary>
        /// Shows the current shortcut texts for save, close and print next to their buttons.
        /// </summary>
        private void shortcutKey()
        {
            txbSaveNext.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveNext;
            txbCancel.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;
            txbPrint.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKPrint;
        }
        #endregion

        /// <summary>
        /// On load, puts focus in the cheque-number box and shows the shortcut texts.
        /// </summary>
        private void ucShareChecks_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The keyboard flow (search, arrows, Space or Enter to tick) starts from this box.
                txtCheckNumber.Focus();
                shortcutKey();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Maps each key pressed anywhere in the control to a shortcut operation.
        /// </summary>
        private void ucShareChecks_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey sets KeyboardShortcut.KeyOperation, which the switch reads right after.
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {

                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.Close:
                        // Close goes through the same confirmation as the cancel button.
                        this.btnCancel_Click(sender, e);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.Save:
                        // The save shortcut skips btnSave_Click, so canPrint keeps any value left
                        // from an earlier print attempt.
                        switch (ReferID)
                        {
                            case (int)csPublic.enuPublic.latterInAccount:
                                {
                                    SaveChequInToAccount();
                                }
                                break;
                            case (int)csPublic.enuPublic.latterPass:
                                {
                                    SaveChequPass();
                                }
                                break;

                            case (int)csPublic.enuPublic.latterReceive:
                                {
                                    SaveChequVosul();
                                }
                                break;


                        }
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.PrintPrint:

                        // The print shortcut prints the current selection without saving, and it
                        // always uses the first report file in the drop-down.
                        var PrintfileName = (((splbtnPrint.DropDownContent as StackPanel).Children[0] as Button)).Tag.ToString();
                        // With no drop-down buttons, Children[0] throws, and the catch below
                        // reports it.
                        PrintChequToAccount(PrintfileName,null);
                        break;
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Handles keys pressed in the grid.
        /// </summary>
        private void grdCheck_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                int RowIdGridCheck = 0;
                // Shift+A returns focus to the cheque-number box.
                if (e.Key == Key.A && (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)))
                {
                    txtCheckNumber.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtCheckNumber_PreviewKeyUp(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Space or Enter toggle the tick on the selected row, Right moves focus to the
        /// cheque-number box, and Down moves the selection. Unlike the cheque-number box, toggling
        /// here neither re-sorts lstCheckGrid nor reruns the search.
        /// </summary>
        private void txtBackNumberCheck_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Acts only when a row is selected.
                if ((e.Key == Key.Space || e.Key == Key.Enter) && grdCheck.SelectedItem != null)
                {
                    (grdCheck.SelectedItem as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).Select = !(grdCheck.SelectedItem as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).Select;
                    if ((grdCheck.SelectedItem as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).Select)
                    {
                        // Same numbering as the cheque-number box, so ticks from both boxes share
                        // one sequence.
                        rowlast = rowlast + 1;
                        (grdCheck.SelectedItem as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).Row = rowlast;
                    }
                    else
                    {
                        (grdCheck.SelectedItem as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).Row = 0;

                    }
                    (sender as TextBox).Text = "";
                }
                else if (e.Key == Key.Right)
                {
                    // Right returns focus to the cheque-number box.
                    txtCheckNumber.Focus();
                }
                else if (e.Key == Key.Down)
                {
                    var selectItem = grdCheck.SelectedIndex;
                    // Down moves the selection with no upper bound check here.
                    grdCheck.SelectedIndex = selectItem + 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Toggles the tick on the selected row when its checkbox is clicked, numbers it like the
        /// keyboard path does, re-sorts the page and returns focus to the search box.
        /// </summary>
        private void chkSelect_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The handler acts on the grid's SelectedItem, not on the clicked checkbox's row,
                // so it relies on the row already being selected.
                if ((grdCheck.SelectedItem as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).Select == false)
                {
                    (grdCheck.SelectedItem as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).Select = true;
                    // Takes the next number, the same way the keyboard paths do.
                    rowlast = rowlast + 1;
                    (grdCheck.SelectedItem as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).Row = rowlast;
                }
                else
                {
                    (grdCheck.SelectedItem as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).Select = false;
                    (grdCheck.SelectedItem as SharedDLL.fld_ControlClass.OperationRegister.CheckShareintoAccount).Row = 0;

                }

                // Picked rows move to the top in Row order, and unticked rows follow with Row 0.
                lstCheckGrid = lstCheckGrid.OrderByDescending(w => w.Select).ThenBy(p => p.Row).ToList();
                // Rebinding through null makes the grid show the new list instance, and it also
                // replaces any search subset.
                grdCheck.ItemsSource = null;
                grdCheck.ItemsSource = lstCheckGrid;
                // Sends focus back so the next key goes to the search box.
                txtCheckNumber.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Handles keys pressed in the date picker. Deposit mode ignores Enter here because its
        /// list does not depend on the date.
        /// </summary>
        private void dtpDateTransferDate_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter in the date picker reloads the list for the new date in pass and
                // collection modes.
                if (e.Key == Key.Enter && ReferID == (int)csPublic.enuPublic.latterReceive)
                {
                    LoadChequVosul(dtpDateTransferDate.SelectedDateTime);
                }
                else if (e.Key == Key.Enter && ReferID == (int)csPublic.enuPublic.latterPass)
                {
                    // The reload passes false, so the one-bank restriction is not applied.
                    LoadChequPass(dtpDateTransferDate.SelectedDateTime, false);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
