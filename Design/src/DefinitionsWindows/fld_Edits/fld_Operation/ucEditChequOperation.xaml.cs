/*
 * Loads one cheque operation by id, fills the date, bank and grid according to its kind, and lets
 * the user edit, delete or print it. The constructor stores the loaded record in the shared
 * performance field, and every later handler reads it. Only a collection (refer 23) shows the
 * print button and keeps the bank combo and edit button. The two return kinds (26, 27) hide those
 * controls and can only be deleted. Delete and print check the user's access for an operation id
 * and write a log entry after they succeed, and keyboard shortcuts call the same handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using DataBase;
using DataBase.fld_Report;
using Design.Classes;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.ChequAvrage;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using Stimulsoft.Report;

namespace Design.DefinitionsWindows.fld_Edits.fld_Operation
{
    /// <summary>
    /// Interaction logic for ucEditChequOperation.xaml
    /// </summary>
    public partial class ucEditChequOperation
    {
        // تعریف آبجکتها و متغیرهای عمومی مورد استفاده در کلاس

        GetChequeOperationLoad LoadOperation = new GetChequeOperationLoad(); // آبجکت لود سند چک
        /// <summary>
        /// Filled by LoadOperationChequ and read by every later handler; edit and print return
        /// early when it is still null.
        /// </summary>
        CheckPerformance performance; // آبجکت عملکرد چک
        RepositoryService reposit = new RepositoryService(); // آبجکت مخزن اصلی
        csLanguageManage Lang = new csLanguageManage(); // آبجکت زبان
        /// <summary>
        /// Comes back as an out value of GetChequPerformance; only the delete handler reads it, to
        /// choose the message for a return to customer.
        /// </summary>
        bool ExitPrimaryCode; // بررسی وجود سند اصلی

        // تابع سازنده کلاس که شماره سند را به عنوان ورودی می‌گیرد
        public ucEditChequOperation(int idOperation)
        {
            // InitializeComponent must run first so that the named controls exist before the load
            // fills them.
            InitializeComponent();
            LoadOperationChequ(idOperation); // لود کردن سند چک
        }

        // تابع لود کردن سند چک
        private void LoadOperationChequ(int id)
        {
            // Any failure while loading goes to ClassExceptions.exeption instead of escaping the
            // constructor.
            try
            {
                // مقداردهی متغیرهای مورد نیاز
                string ReferNo;
                // These locals receive the reference number, year, serial number and title from
                // GetChequPerformance and are passed on to the kind-specific loader that builds
                // the grid rows.
                int? DocYear;
                int? DocSNo;
                string Title;
                string Desc;
                string UserId;

                // دریافت عملکرد چک از پایگاه داده
                performance = LoadOperation.GetChequPerformance(id, out ReferNo, out DocYear, out DocSNo,
                    out Title, out ExitPrimaryCode);

                // دریافت وضعیت تایید چک
                decimal? numberVosol = LoadOperation.GetChequDocNumber(performance);

                // A null result leaves the date, bank and grid as they were in the XAML.
                if (performance != null)
                {
                    // Starts empty, so a refer id other than 23, 26 or 27 still binds an empty
                    // grid.
                    List<csEditPerformance> lst = new List<csEditPerformance>();

                    // مقداردهی تاریخ عملکرد
                    dtpDate.SelectedDateTime = performance.CheckPerformance_PerformanceDate;

                    // بررسی نوع عملکرد
                    switch (performance.CheckPerformance_ReferID)
                    {
                        // Collection keeps the bank combo and edit button visible and is the only
                        // kind that shows the print button; btnEdit_Click saves only refer 23.
                        case 23:
                            #region وصول چک

                            splbtnPrint.Visibility = Visibility.Visible; // نمایش دکمه چاپ
                            cmbBank.ItemsSource = new LoadComboBoxes().LoadBankPayment(); // بارگذاری لیست بانک‌ها
                            // Selects the item whose Tag parses to the cheque's bank id; a null
                            // BankID or no match gives null from FirstOrDefault, so nothing is
                            // selected, and a non-numeric Tag makes int.Parse throw into the
                            // catch.
                            cmbBank.SelectedItem = cmbBank.Items.Cast<ComboBoxItem>() // انتخاب بانک مربوط به چک
                                .Where(w => int.Parse(w.Tag.ToString()) == performance.CheckPerformance_BankID)
                                .FirstOrDefault();
                            // Receives the values read above together with numberVosol and returns
                            // the rows shown in the grid.
                            lst = LoadOperation.GetChequVosol(performance, numberVosol, ReferNo, DocYear, DocSNo,
                                Title, out Desc, out UserId); // لود کردن اطلاعات وصول چک
                            break;

                            #endregion

                        // Return to customer hides the bank controls and the edit button, so the
                        // user can only delete or cancel.
                        case 26:
                            #region عودت به مشتری

                            txbBank.Visibility = Visibility.Collapsed;
                            cmbBank.Visibility = Visibility.Collapsed;

                            lst = LoadOperation.GetChequReturnCustomer(performance, numberVosol, ReferNo, DocYear,
                                DocSNo, Title, out Desc, out UserId); // لود کردن اطلاعات عودت چک به مشتری
                            btnEdit.Visibility = Visibility.Collapsed;
                            break;

                            #endregion

                        // Return to issuer hides the same controls as case 26; its loader takes
                        // neither DocSNo nor Title.
                        case 27:
                            #region عودت به صادر کننده

                            {
                                txbBank.Visibility = Visibility.Collapsed;
                                cmbBank.Visibility = Visibility.Collapsed;

                                lst = LoadOperation.GetChequReturnOwner(performance, numberVosol, ReferNo, DocYear,
                                    out Desc, out UserId); // لود کردن اطلاعات عودت چک به صادر کننده
                                btnEdit.Visibility = Visibility.Collapsed;
                                break;
                            }

                            #endregion
                    }

                    // بارگذاری اطلاعات عملکرد چک در جدول
                    grdOperation.ItemsSource = null;
                    // The source is cleared first and then set, so the grid rebinds to the new
                    // list.
                    grdOperation.ItemsSource = lst;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        // تابع حذف سند چک
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string Message = "";
                int OpertionId = 0;

                // Each kind sets a localized message and an operation id; the same id is used for
                // the access check and for the log entry after a successful delete.
                switch (performance.CheckPerformance_ReferID)
                {
                    case 23:
                        Message = Lang.ChangLanguage("Message.TransferChequToReciveDoc",
                            "با حذف این سند چک از اسناد در جریان وصول به اسناد دریافتی منتقل می شود آیا ادامه میدهید؟");
                        OpertionId = 237;
                        break;

                    case 26:
                        // For a return to customer, the text depends on whether an accounting
                        // document exists and ExitPrimaryCode is true; both branches use operation
                        // id 584.
                        if (performance.AccountingDocument != null && ExitPrimaryCode)
                        {
                            Message = Lang.ChangLanguage("Message.TransferReturnChequToShareAcc",
                                "با حذف این سند چک از اسناد برگشتی به اسناد در جریان وصول منتقل می شود آیا ادامه میدهید؟");
                            OpertionId = 584;
                        }
                        else
                        {
                            Message = Lang.ChangLanguage("Message.TransferReturnChequToReciveChequ",
                                "با حذف این سند چک از اسناد برگشتی به اسناد دریافتی منتقل می شود آیا ادامه میدهید؟");
                            OpertionId = 584;
                        }

                        break;

                    case 27:
                        Message = Lang.ChangLanguage("Message.TransferReturnChequToReciveChequ",
                            "با حذف این سند چک از اسناد برگشتی به اسناد پرداختنی منتقل می شود آیا ادامه میدهید؟");
                        OpertionId = 600;
                        break;
                }

                #region بررسی اجازه دسترسی

                // The access check runs before the confirmation prompt, so a user without access
                // is never asked; for an unmatched refer id, OpertionId is still 0 and that value
                // is checked.
                if (!ClassSettings.CheckAccessUser(OpertionId))
                {
                    csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"),
                        Lang.ChangLanguage("Message.Error", "خطا"),
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                #endregion

                // The question is built from two localized parts joined with a space; any answer
                // other than Yes does nothing.
                if (csAsanMessageBox.Show(
                    Lang.ChangLanguage("Message.DoyouWantGetNumber", "آیا میخواهید این عملیات") + " " +
                    Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟"),
                    Lang.ChangLanguage("Header.Message", "پیام"),
                    MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // Deletes by the performance id and returns a bool; false shows the error
                    // message and keeps the control open.
                    var ok = new DataBase.SaveToDatabase.InsertEditChequeOperation().
                         DeleteCheckPerformance(performance.CheckPerformance_ID);

                    if (ok)
                    {
                        // The log entry is written only after a successful delete, with the
                        // operation id that passed the access check.
                        new ClassSettings().SaveLog(OpertionId, performance.CheckPerformance_ID);
                        csAsanMessageBox.Show(
                            Lang.ChangLanguage("Message.DocumentWasDeletedSuccessfully", "سند با موفقیت حذف شد"),
                            Lang.ChangLanguage("Header.Message", "پیام"),
                            MessageBoxButton.OK, MessageBoxImage.Information);
                        StaticVariable.mainWindows.closeWin(this, true);
                    }
                    else
                        csAsanMessageBox.Show(
                            Lang.ChangLanguage("Message.ErrorInDeleteDoc", "خطا در حذف سند"),
                            Lang.ChangLanguage("Message.Error", "خطا"),
                            MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        // Saves the new date and bank of a collection (refer 23); the returns (26, 27) cannot be
        // edited, only deleted, so for them nothing happens.
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // This guard also covers the Ins shortcut, which calls this handler directly with
                // null event args.
                if (performance == null || performance.CheckPerformance_ReferID != 23)
                    return;
                // Both date and bank are required before saving.
                if (dtpDate.SelectedDateTime == null || cmbBank.SelectedItem == null)
                {
                    csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.PleaseCompleteInformation", "لطفا تاریخ و بانک را وارد کنید"),
                        Lang.ChangLanguage("Message.Error", "خطا"),
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                string MessagePerCheck;
                // The bank id is parsed from the selected item's Tag, the same convention used to
                // select it on load; on failure, MessagePerCheck is added to the end of the error
                // text.
                var ok = new DataBase.SaveToDatabase.InsertEditChequeOperation().EditCheckPerformance(
                    performance.CheckPerformance_ID, dtpDate.SelectedDateTime.Value,
                    int.Parse((cmbBank.SelectedItem as ComboBoxItem).Tag.ToString()), out MessagePerCheck);
                if (ok)
                {
                    csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.EditSuccessfull", "ویرایش با موفقیت انجام شد"),
                        Lang.ChangLanguage("Header.Message", "پیام"),
                        MessageBoxButton.OK, MessageBoxImage.Information);
                    StaticVariable.mainWindows.closeWin(this, true);
                }
                else
                    csAsanMessageBox.Show(
                        Lang.ChangLanguage("Message.ErrorInEdit", "خطا در ویرایش سند") + " " + MessagePerCheck,
                        Lang.ChangLanguage("Message.Error", "خطا"),
                        MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        // تابع انصراف و بازگشت به صفحه قبلی
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes the control without saving.
            StaticVariable.mainWindows.closeWin(this, true);
        }

        // رویداد بارگذاری دکمه چاپ
        private void splbtnPrint_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared first because a WPF Loaded event can fire more than once, and without it
                // the dropdown would gain a second set of buttons.
                stpPrint.Children.Clear();
                // بارگذاری گزارش‌های مربوط به چک
                List<ReportFile> Report = new List<ReportFile>(
                    ClassDataBaseAsan7.Attachment_DataBase.ReportFiles.Where(
                        p => p.Report_Active == true && p.Report_Referid == 50).OrderBy(p => p.Report_Pri).ToList());
                // The query keeps only active report files with refer id 50, sorted by Report_Pri;
                // the first button becomes the default for the split button's main click.
                foreach (ReportFile report in Report)
                {
                    // Tag is the file name up to its first dot, then the report id, then ".mrt";
                    // for example "Cheque.mrt" with id 12 gives "Cheque12.mrt", the name
                    // PrintChequToAccount loads from RepFile.
                    stpPrint.Children.Add(new Button()
                    {
                        Content = report.Report_Title,
                        Tag = report.Report_FileName.Substring(0, report.Report_FileName.IndexOf('.')) + report.Report_ID +
                              ".mrt",
                        Background = null,
                        MinWidth = 165,
                        BorderBrush = null,
                    });

                    #region ساخت هدر گزارشات

                    // Called once for each listed report with its file name, id as text and stored
                    // file content.
                    csHeaderReport.CreateStimul(report.Report_FileName, report.Report_ID.ToString(),
                        report.Report_File);

                    #endregion
                }

                // Click handlers are attached only after all buttons exist, and each one sends its
                // own Tag to the print method.
                foreach (object obj in stpPrint.Children)
                {
                    (obj as Button).Click += Print_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        // تابع چاپ سند
        private void Print_Click(object sender, RoutedEventArgs e)
        {
            // The sender is one of the dropdown buttons, and its Tag holds the .mrt file name.
            PrintChequToAccount((sender as Button).Tag.ToString());
        }

        // رویداد کلیک دکمه چاپ
        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {
            // The split button's main part prints with the first listed report; with no reports
            // loaded it does nothing.
            if (((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0))
            {
                string FileName = ((splbtnPrint.DropDownContent as StackPanel).Children[0] as Button).Tag.ToString();
                PrintChequToAccount(FileName);
            }
        }

        // تابع چاپ سند به حساب
        private void PrintChequToAccount(string FileName)
        {
            try
            {
                if (performance != null)
                {
                    #region بررسی اجازه دسترسی

                    // Operation id 591 is checked on every print and logged afterwards with 0 as
                    // the second argument.
                    if (!ClassSettings.CheckAccessUser(591))
                    {
                        csAsanMessageBox.Show(
                            Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                            Lang.ChangLanguage("Message.Error", "خطا"),
                            MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                    #endregion

                    List<ListeChek> lstCehque = new List<ListeChek>();
                    // The report receives a one-item cheque list; a null cheque id becomes 0, and
                    // so does a null bank id below.
                    lstCehque.Add(new ListeChek(performance.CheckPerformance_CheckID ?? 0));

                    // آبجکت عمومی هدر گزارش  
                    csCompanyReport csCompany = new csCompanyReport();

                    BankInfo bankobj = new BankInfo(performance.CheckPerformance_BankID ?? 0);

                    //نام سند
                    string Title = "";
                    decimal numberVosol = 0;
                    // The header gets an empty title and 0 as the number, not the values read
                    // during load, and its Number field is a fixed text followed by the bank name.
                    string Number = "چک به حساب بانک " + bankobj.NameBank;


                    csHeaderReport csHeader =
                        new csHeaderReport(Title, numberVosol, Number, performance.CheckPerformance_PerformanceDate,
                            performance.CheckPerformance_USID ?? 0, 0, "",
                            0);

                    //تعریف گزارش جدید
                    StiReport stiReport = new StiReport();


                    //لود کردن گزارش ازطریق فایل  
                    stiReport.Load(System.Environment.CurrentDirectory + "\\RepFile\\" + FileName);
                    //ارسال اطلاعات هدر به فایل
                    stiReport.RegBusinessObject("EtelateKoli", csHeader);
                    //ارسال اطلاعات بانک به فایل
                    stiReport.RegBusinessObject("Bank", bankobj);
                    //ارسال اطلاعات چک به فایل
                    stiReport.RegBusinessObject("Chek", lstCehque);
                    //ارسال اطلاعات کمپانی به فایل
                    stiReport.RegBusinessObject("Sherkat", csCompany);
                    // The four business objects must be registered under the names the template
                    // uses before Compile, and Show comes after compilation.
                    stiReport.Compile();
                    stiReport.Show();


                    // The log entry is written only when the report was loaded and shown without
                    // an exception.
                    new ClassSettings().SaveLog(591, 0);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region shortcutKey

        /// <summary>
        /// Copies the shortcut labels from KeyboardShortcut into the hint text blocks; runs on
        /// every Loaded.
        /// </summary>
        private void shortcutKey()
        {
            txbEditClose.Text = KeyboardShortcut.PKEditClose;
            txbDelete.Text = KeyboardShortcut.PKDelete;
            txbCancel.Text = KeyboardShortcut.PKClose;
            txbPrint.Text = KeyboardShortcut.PKPrint;
        }

        #endregion

        #region رویدادهای مربوط به فرم

        /// <summary>
        /// فعال کردن شورت کاتها هنگام لود شدن پنجره
        /// </summary>
        private void UcEditChequOperation_OnLoaded(object sender, RoutedEventArgs e)
        {
            shortcutKey();

            #region تنظیم فوکوس

            // Focus starts on the date picker.
            dtpDate.Focus();

            #endregion
        }

        // رویداد فشردن کلیدهای رابط کاربری
        private void UcEditChequOperation_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey stores its result in KeyboardShortcut.KeyOperation, which the switch
                // reads next, so these two lines must stay in this order.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Esc:
                        StaticVariable.mainWindows.closeWin(this, true);
                        break;
                    case KeyOperationM.Del:
                        // Handlers are called with null event args: Del runs delete with its
                        // prompt, Ins runs edit, and Print uses the first report.
                        btnDelete_Click(sender, null);
                        break;
                    case KeyOperationM.Ins:
                        btnEdit_Click(sender, null);
                        break;
                    case KeyOperationM.Print:
                        splbtnPrint_Click(sender, null);
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion
    }
}
