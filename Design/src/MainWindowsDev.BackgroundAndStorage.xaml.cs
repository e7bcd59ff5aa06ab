/*
 * Provides the main window's event handlers for changing and removing the per-user background
 * image and for opening many accounting, storage, payroll, report and tool screens from the ribbon
 * and menus. The background handlers run only when objectListsnew has no entry for the current
 * user and dkpCenter holds no children. The image choice is stored as the general setting with
 * code 2000 for the current user, and the delete handler removes that same row. Nearly every other
 * handler follows one sequence: show btnfileHelp, set Header and TitleForm, create a user control,
 * pass it to openWindowModel, then record a numeric log code through ClassSettings.SaveLog.
 */
using AccountingDataContext;
using Clock;
using DataBase;
using DataBase.GetFromDatabase;
using DataBase.SaveToDatabase;
using DevExpress.Xpf.Bars;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json;
using RestSharp;
using SharedDLL;
using SharedDLL.DatabaseContext;
using Stimulsoft.Base;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.Print;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using static Stimulsoft.Report.StiPrintAction;

namespace Design
{
    public partial class MainWindowsDev
    {
        #region leditUserPhotoChanegBackground

        /// <summary>
        /// Lets the current user pick an image file, copies it into the application's background
        /// folder, shows it at once in imgBackground and saves the copied path as that user's
        /// setting. Any exception from the dialog, the copy or the save goes to
        /// ClassExceptions.exeption instead of propagating out of the click.
        /// </summary>
        private void changeBackground_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // First guard: continue only when objectListsnew has no entry whose userId equals
                // the current USID. Otherwise the "all pages must be closed" warning in the outer
                // else is shown.
                if (objectListsnew.Where(w => w.userId == ClassDataBaseGartevel7.USID).ToList().Count == 0)
                {
                    // Second guard: dkpCenter must have no child elements. Both guards lead to the
                    // same warning text, so the user cannot tell which condition failed.
                    if (dkpCenter.Children.Count == 0)
                    {
                        string fileName;
                        // This is a WinForms OpenFileDialog inside a WPF window. Its filter allows
                        // only jpg, jpeg, gif and bmp files.
                        var dlg = new System.Windows.Forms.OpenFileDialog();
                        dlg.Filter = "Image Files(*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp";
                        // The dialog's result is not checked. A cancelled dialog is handled by the
                        // File.Exists test below.
                        dlg.ShowDialog();

                        // If the dialog was cancelled or the chosen path no longer exists, nothing
                        // happens and no message is shown.
                        if (File.Exists(dlg.FileName))
                        {
                            fileName = dlg.FileName;

                            // The image shown on screen is loaded from the file the user picked,
                            // not from the copy made below.
                            var image = new BitmapImage(new Uri(fileName));

                            var imgName = Path.GetFileName(fileName);
                            // GetDestinationPath receives only the file name and the folder name.
                            // Two different source files with the same name therefore map to the
                            // same destination.
                            var destination = GetDestinationPath(imgName, "ImageBackground");
                            // The ImageBackground folder under the current working directory is
                            // created if it is missing. This happens before File.Copy, which would
                            // throw if the target folder did not exist.
                            var iiiiiiiiii = System.IO.Directory.GetCurrentDirectory() + @"\ImageBackground\";
                            if (!Directory.Exists(iiiiiiiiii))
                                Directory.CreateDirectory(iiiiiiiiii);

                            // Overwrite is true, so choosing a file whose name matches an earlier
                            // copy replaces that copy instead of throwing.
                            File.Copy(fileName, destination, true);
                            imgBackground.ImageSource = image;
                            // Stores the copied destination path, not the original path, as the
                            // setting with code 2000 for the current user. This lets the saved
                            // background outlive the source file.
                            // RadMenuItemDeleteBackgrounds_ItemClick looks up this same code.
                            bool Save = new DataBase.SaveToDatabase.InsertEditClassSettings().SaveGenralSettingCurrentUser(2000, 0, 0, destination, "", "تصویر پیش زمینه نرم افزار", true, 2000, SharedDLL.SharedClassStatic.USID);

                        }
                    }
                    else
                    {
                        // Reached when dkpCenter still has child elements.
                        GartevelMessageBox.csGartevelMessageBox.Show("برای تغییر تصویر پس زمینه ،باید تمام صفحات بسته باشد", "هشدار", MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
                else
                {
                    // Reached when objectListsnew still holds an entry for the current user.
                    GartevelMessageBox.csGartevelMessageBox.Show("برای تغییر تصویر پس زمینه ،باید تمام صفحات بسته باشد", "هشدار", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Removes the current user's background setting, the SettingsGenerals row with code 2000,
        /// using the same two guards and the same warning as changeBackground_Click. It does not
        /// clear imgBackground, so the current image stays on screen until the program is entered
        /// again, as the message tells the user.
        /// </summary>
        private void RadMenuItemDeleteBackgrounds_ItemClick(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            if (objectListsnew.Where(w => w.userId == ClassDataBaseGartevel7.USID).ToList().Count == 0)
            {
                if (dkpCenter.Children.Count == 0)
                {
                    // The data context comes from GetContaxta(1, "") cast with as, and the using
                    // block disposes it after the delete.
                    using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                        // FirstOrDefault takes at most one matching row. If several rows match,
                        // only the first is deleted.
                        SettingsGeneral s = db.SettingsGenerals.Where(w => w.SettingsGeneral_Code == 2000 && w.SettingsGeneral_USID == SharedDLL.SharedClassStatic.USID).FirstOrDefault();
                        // When no background setting exists for this user, nothing is deleted and
                        // no message is shown.
                        if (s != null)
                        {
                            db.SettingsGenerals.DeleteOnSubmit(s);
                            // The delete is written to the database only here. The confirmation
                            // message appears only after SubmitChanges returns.
                            db.SubmitChanges();
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show("برای اعمال تغییرات، دوباره وارد برنامه شوید.", "پیام", MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                    }



                }
                else
                {
                    GartevelMessageBox.csGartevelMessageBox.Show("برای تغییر تصویر پس زمینه ،باید تمام صفحات بسته باشد", "هشدار", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            else
            {
                GartevelMessageBox.csGartevelMessageBox.Show("برای تغییر تصویر پس زمینه ،باید تمام صفحات بسته باشد", "هشدار", MessageBoxButton.OK, MessageBoxImage.Warning);
            }

        }
        #endregion

        #region Accounting

        /// <summary>
        /// Opens the closing-document screen. It is the first example of the shared pattern: show
        /// the help button, set Header, get TitleForm from Lang.ChangLanguage with a key and a
        /// Persian default, call OpenNewUc, build the control, then hand it to openWindowModel.
        /// </summary>
        private void RRadRibbonButtonClosing_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ClosingAccounting";

            TitleForm = Lang.ChangLanguage("Main.ClosingAccounting", "تنظیمات - اختتامیه");
            OpenNewUc();
            DefinitionsWindows.fld_OperationRegister.fld_ClosingBegining.uc_ClosingDocument closing = new DefinitionsWindows.fld_OperationRegister.fld_ClosingBegining.uc_ClosingDocument();
            openWindowModel(closing);
            // Records this action under log code 680. The other arguments are zero or null.
            new ClassSettings().SaveLog(680, 0, null, null, null, null, null);


        }

        #endregion

        #region Report Monthly Remain Accounting
        /// <summary>
        /// Opens the monthly customer remainder report. Unlike the closing handler, it does not
        /// call OpenNewUc before openWindowModel.
        /// </summary>
        private void RadMenuItemMonthlyRemainCustomer_OnItemClick(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportMonthlyRemainCustomer";
            TitleForm = Lang.ChangLanguage("Main.ReportsMonthlyRemainCustomer", "گزارشات  - مانده حساب ماهیانه اشخاص");
            Report.SQLReport.Controls.CardIndex.ucMonthlyRemainCustomer w = new Report.SQLReport.Controls.CardIndex.ucMonthlyRemainCustomer();
            openWindowModel(w);
            new ClassSettings().SaveLog(681, 0, null, null, null, null, null);



        }
        #endregion

        #region Report Storage
        /// <summary>
        /// Opens the product statistics by storage report and logs code 669.
        /// </summary>
        private void RadRibbonButtonAmarProductStore_Click_2(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportListsAmareProductStore";
            TitleForm = Lang.ChangLanguage("Main.ReportListsAmareMojodiStore", "گزارشات لیستها - آمار کالا بر اساس انبار");

            Report.SQLReport.Controls.List.UcReportProductStorage w = new Report.SQLReport.Controls.List.UcReportProductStorage();
            openWindowModel(w);
            new ClassSettings().SaveLog(669, 0, null, null, null, null, null);
        }
        /// <summary>
        /// Opens the order-point-by-storage report. It reuses the language key
        /// "Main.ReportListsAmareMojodiStore" from the handler above, with a different Persian
        /// default.
        /// </summary>
        private void RadRibbonButtonMinMaxOrderProductStore_Click_2(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportMinMaxOrderPointProductStore";
            TitleForm = Lang.ChangLanguage("Main.ReportListsAmareMojodiStore", "گزارشات لیستها - نقطه سفارش بر اساس انبار");

            Report.SQLReport.Controls.Kardex.ucMinMaxOrderProductWithStorage w = new Report.SQLReport.Controls.Kardex.ucMinMaxOrderProductWithStorage();
            openWindowModel(w);
            new ClassSettings().SaveLog(683, 0, null, null, null, null, null);
        }

        #endregion

        #region پنل میانبر برنامه نویسی شده

        /// <summary>
        /// Fills the shortcut grid each time the Loaded event fires. Every load replaces
        /// ItemsSource with a fresh result from LoadShortCut.
        /// </summary>
        private void lsbGroupGartevelShortcut_Loaded_1(object sender, RoutedEventArgs e)
        {
            GrdShortcuts.ItemsSource = new GetCodeConfig().LoadShortCut();
        }


        #endregion
        #region RRBReportFinancialRatio
        /// <summary>
        /// Opens the financial ratio report and logs code 684.
        /// </summary>
        private void RRBReportFinancialRatio_Click_1(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "ReportFinancialRatio";
            TitleForm = Lang.ChangLanguage("Main.ReportFinancialRatio", "گزارشات - نسبت های مالی");
            Report.SQLReport.Controls.FinancialRatio.UcReportFinancialRatio w = new Report.SQLReport.Controls.FinancialRatio.UcReportFinancialRatio();
            openWindowModel(w);

            new ClassSettings().SaveLog(684, 0, null, null, null, null, null);

        }
        #endregion
        #region مدیریت حقوق و دستمزد
        #region تسویه سنوات
        /// <summary>
        /// Three payroll settlement handlers follow. They build the same UcReportSettlement control
        /// and differ only in its constructor argument (1, 2 or 3), the Header, the Persian default
        /// title and the log code. They also share the language key
        /// "PayRoll.PayRollSettlementyears".
        /// </summary>
        private void RMIPayRollSettlementyears_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "PayRollSettlementyearsSanavat";

            TitleForm = Lang.ChangLanguage("PayRoll.PayRollSettlementyears", "ثبت عملیات و تنظیمات - تسویه سنوات");
            // The argument 1 is passed to the control unchanged.
            ReportPayroll.UcReportSettlement p = new ReportPayroll.UcReportSettlement(1);
            openWindowModel(p);
            new ClassSettings().SaveLog(1692, 0, null, null, null, null, null);
        }
        #endregion
        #region تسویه مرخصی
        private void RMIPayRollSettlementLeave_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "PayRollSettlementyearsLeave";

            TitleForm = Lang.ChangLanguage("PayRoll.PayRollSettlementyears", "ثبت عملیات و تنظیمات - تسویه مرخصی");
            // Same control as the previous handler, built with argument 2 and logged as 1693.
            ReportPayroll.UcReportSettlement p = new ReportPayroll.UcReportSettlement(2);
            openWindowModel(p);
            new ClassSettings().SaveLog(1693, 0, null, null, null, null, null);
        }
        #endregion
        #region تسویه عیدی
        private void RMIPayRollSettlementIdi_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "PayRollSettlementyearsIdi";

            TitleForm = Lang.ChangLanguage("PayRoll.PayRollSettlementyears", "ثبت عملیات و تنظیمات - تسویه عیدی");
            // Same control built with argument 3 and logged as 1694.
            ReportPayroll.UcReportSettlement p = new ReportPayroll.UcReportSettlement(3);
            openWindowModel(p);
            new ClassSettings().SaveLog(1694, 0, null, null, null, null, null);
        }
        #endregion
        #endregion

        #region RadRibbonButtonBankUsers_Click_2
        /// <summary>
        /// Opens the bank users statement report and logs code 685.
        /// </summary>
        private void RadRibbonButtonBankUsers_Click_2(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportBankBankSoratVaziat";
            TitleForm = Lang.ChangLanguage("Main.BankAccountsBankStatement", "گزارشات بانک - صورت وضعیت کاربران");
            Report.SQLReport.Controls.Bank.UcReportBankUsers w = new Report.SQLReport.Controls.Bank.UcReportBankUsers();
            openWindowModel(w);
            new ClassSettings().SaveLog(685, 0, null, null, null, null, null);
        }
        #endregion
        #region RadRibbonButtonTarazTest_Click_2
        /// <summary>
        /// Opens the trial balance report and logs code 691.
        /// </summary>
        private void RadRibbonButtonTarazTest_Click_2(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportAllTarazTraileTaraz";
            TitleForm = Lang.ChangLanguage("Main.TraileTaraz", "گزارشات تراز  - تراز آزمایشی");
            // The constructor arguments 3, 2 and true are passed to Taraz2To8Column unchanged.
            Report.SQLReport.Controls.Taraz.Taraz2To8Column w = new Report.SQLReport.Controls.Taraz.Taraz2To8Column(3, 2, true);
            openWindowModel(w);
            new ClassSettings().SaveLog(691, 0, null, null, null, null, null);
        }
        #endregion
        #region RadRibbonButtonReturnCheque_Click_2
        /// <summary>
        /// Opens the returned-cheque ledger report and logs code 692.
        /// </summary>
        private void RadRibbonButtonReturnCheque_Click_2(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportReturnDocument";
            TitleForm = Lang.ChangLanguage("Main.ReportReturnDocumentCheque", "گزارشات اسناد - دفتر چک های برگشتی");
            Report.SQLReport.Controls.fld_AverageChequ.UcReportReturnCheque w = new Report.SQLReport.Controls.fld_AverageChequ.UcReportReturnCheque();
            openWindowModel(w);
            new ClassSettings().SaveLog(692, 0, null, null, null, null, null);
        }
        #endregion
        #region حواله انبارداری
        #region جابه جایی کالا( ثبت حواله) - تایید حواله

        /// <summary>
        /// تابع چراغ عملیات به صفحه تایید و ثبت حواله
        /// </summary>
        /// <param name="ProduceID"> کد سند تولید</param>
        /// <param name="ProductCount">تعداد</param>
        /// <param name="ucpishproduce">پیش سند تولید</param>
        /// <returns>صفحه حواله</returns>
        public UserControl loadRelocationHavale(int ProduceID = 0, decimal ProductCount = 0, Report.SQLReport.Controls.ShowOperation.UcReportSearchPishProduceDetail ucpishproduce = null)
        {
            // A ProduceID of 0, the default, means no production document is linked, so the
            // parameterless constructor is used and ProductCount and ucpishproduce are ignored.
            // Any other ID passes all three values to the control, for example ID 15 with count
            // 4.5 and the calling pre-production detail control.
            if (ProduceID == 0)
            {
                DefinitionsWindows.fld_Storage.fld_Havale.ucRelocationHavale u = new DefinitionsWindows.fld_Storage.fld_Havale.ucRelocationHavale();
                return u;
            }
            else
            {
                DefinitionsWindows.fld_Storage.fld_Havale.ucRelocationHavale u = new DefinitionsWindows.fld_Storage.fld_Havale.ucRelocationHavale(ProduceID, ProductCount, ucpishproduce);
                return u;
            }
        }
        /// <summary>
        /// Always builds a ucHavaleShow for the given RelocationID and refer, including the default
        /// value 0 for both. It passes null for the second and third constructor arguments and 0
        /// for the last. Like loadRelocationHavale, it only returns the control.
        /// </summary>
        public UserControl loadRelocationHavaleConfirm(int RelocationID = 0, int refer = 0)
        {
            DefinitionsWindows.fld_Storage.fld_Havale.ucHavaleShow u = new DefinitionsWindows.fld_Storage.fld_Havale.ucHavaleShow(RelocationID, null, null, refer, 0);

            return u;
        }
        #endregion

        #region ثبت جابه جایی کالا در انبار
        /// <summary>
        /// برای ثبت جابه جایی کالا توسط انباردار در نظر گرفته شده
        /// </summary>
        private void RMIStorageTransferProductRegisterStorage_Click(object sender, ItemClickEventArgs e)
        {
            // The screen opens only while RadMenuItemSaveTransferProductStorage is both enabled
            // and visible. Otherwise the click does nothing and nothing is logged.
            if (RadMenuItemSaveTransferProductStorage.IsEnabled == true && RadMenuItemSaveTransferProductStorage.IsVisible == true)
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "StorageRelocationHavale";

                TitleForm = Lang.ChangLanguage("Main.StorageRelocationHavale", "انبارداری - جا\u200Cبه\u200Cجایی کالا در انبار");
                // Builds the same control that loadRelocationHavale returns for ProduceID 0, but
                // creates it directly.
                DefinitionsWindows.fld_Storage.fld_Havale.ucRelocationHavale u = new DefinitionsWindows.fld_Storage.fld_Havale.ucRelocationHavale();
                openWindowModel(u);
                new ClassSettings().SaveLog(693, 0, null, null, null, null, null);
            }
        }
        #endregion

        #region ویرایش جابه جایی کالای در انبار
        /// <summary>
        /// برای ویرایش جابه جایی کالا توسط انباردار در نظر گرفته شده
        /// </summary>
        private void RMIStorageTransferProductEditStorage_Click(object sender, ItemClickEventArgs e)
        {
            // Opens the transfer edit screen with no enabled or visible check, unlike the register
            // handler above.
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "StorageRelocationHavaleEdit";

            TitleForm = Lang.ChangLanguage("Main.StorageRelocationHavaleEdit", "انبارداری - ویرایش جا\u200Cبه\u200Cجایی کالا در انبار");
            DefinitionsWindows.fld_Storage.fld_EditHavale.ucEditRelocationHavale u = new DefinitionsWindows.fld_Storage.fld_EditHavale.ucEditRelocationHavale();
            openWindowModel(u);
            new ClassSettings().SaveLog(694, 0, null, null, null, null, null);
        }
        #endregion
        #endregion
        #region RadRibbonTransferExcelCustomer_Click_2
        /// <summary>
        /// Two Excel transfer handlers share Header "SettingTransferExcel" and one language key.
        /// One opens the customer converter (log code 771) and the other the product converter (log
        /// code 772).
        /// </summary>
        private void RadRibbonTransferExcelCustomer_Click_2(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "SettingTransferExcel";

            TitleForm = Lang.ChangLanguage("Main.TransferExcelSettings", "انتقال اطلاعات بین برنامه و اکسل");
            DefinitionsWindows.fld_ConvertExcel.uc_ConvertExcel_Customer frmconvert = new DefinitionsWindows.fld_ConvertExcel.uc_ConvertExcel_Customer();
            openWindowModel(frmconvert);
            new ClassSettings().SaveLog(771, 0, null, null, null, null, null);
        }
        #endregion

        #region RadRibbonTransferExcelProduct_Click_2
        private void RadRibbonTransferExcelProduct_Click_2(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "SettingTransferExcel";

            TitleForm = Lang.ChangLanguage("Main.TransferExcelSettings", "انتقال اطلاعات بین برنامه و اکسل");
            DefinitionsWindows.fld_ConvertExcel.uc_ConvertExcel_Product frmconvert1 = new DefinitionsWindows.fld_ConvertExcel.uc_ConvertExcel_Product();
            openWindowModel(frmconvert1);
            new ClassSettings().SaveLog(772, 0, null, null, null, null, null);
        }
        #endregion
        #region سند تولید توسط انباردار
        #region RadRibbonButtonProduceInStorage_ItemClick
        /// <summary>
        /// Opens the production document screen for the storekeeper. All its steps are wrapped in
        /// try/catch, so a failure while building the control is passed to ClassExceptions.exeption
        /// and the log entry is skipped.
        /// </summary>
        private void RadRibbonButtonProduceInStorage_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "RegisterProduceFormulaPerdef";

                TitleForm = Lang.ChangLanguage("General.ProduceFormula_fromStoreMan", "سند تولید توسط انباردار");
                OpenNewUc();
                // The arguments false, true, null and 0 are passed to UcAdvancedProduceReg
                // unchanged.
                DefinitionsWindows.fld_Produce.fld_RegisterProduce.UcAdvancedProduceReg chart = new DefinitionsWindows.fld_Produce.fld_RegisterProduce.UcAdvancedProduceReg(false, true, null, 0);
                openWindowModel(chart);
                new ClassSettings().SaveLog(695, 0, null, null, null, null, null);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #endregion
        #region دفتر روزنامه در انبارداری
        /// <summary>
        /// Opens the storage daily journal report after OpenNewUc and logs code 696.
        /// </summary>
        private void RRBStorageReportDetailRozname_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "StorageReportDetailEnterExitProduct";
            TitleForm = Lang.ChangLanguage("Main.StorageReportsFineEntryAndExitGoods", "گزارشات انبارداری - دفتر روزنامه در انبارداری");
            OpenNewUc();
            DefinitionsWindows.fld_Reports.fld_Store.UcReportDetailEnterExitStore msrrde = new DefinitionsWindows.fld_Reports.fld_Store.UcReportDetailEnterExitStore();
            openWindowModel(msrrde);
            new ClassSettings().SaveLog(696, 0, null, null, null, null, null);
        }
        #endregion
        #region بهای تمام شده کالای فروش رفته
        /// <summary>
        /// /بها تمام شده کالای فروش رفته
        /// </summary>
        private void RadMenuItemFiFoBenefitProductSale_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "StorageReportDetailEnterExitProduct";
            TitleForm = Lang.ChangLanguage("Main.StorageReportsFineEntryAndExitGoods", "گزارشات تراز - بهای تمام شده کالای فروش رفته");
            OpenNewUc();
            Report.SQLReport.Controls.Taraz.ucReportBahaeTamamShodehKala msrfbs = new Report.SQLReport.Controls.Taraz.ucReportBahaeTamamShodehKala();
            openWindowModel(msrfbs);
            new ClassSettings().SaveLog(697, 0, null, null, null, null, null);
        }
        #endregion
        #region برگه برچسب
        #region RadRibbonButtonLabel_Click
        /// <summary>
        /// Opens the numerator reprint screen, with Header "SettingPrintAgian", and logs code 698.
        /// </summary>
        private void RadRibbonButtonNumerator_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "SettingPrintAgian";
            TitleForm = Lang.ChangLanguage("Main.SettingPrintAgian", "گزارشات استاندارد - چاپ مجدد نمراتور");
            OpenNewUc();
            DefinitionsWindows.fld_Reports.fld_Numerator.ucNumeratorPrint radnumarator = new DefinitionsWindows.fld_Reports.fld_Numerator.ucNumeratorPrint();
            openWindowModel(radnumarator);
            new ClassSettings().SaveLog(698, 0, null, null, null, null, null);
        }

        /// <summary>
        /// Opens the label printing screen from the same folder as the numerator screen and logs
        /// code 8999.
        /// </summary>
        private void RadRibbonButtonLabel_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "SettingPrintLabel";
            TitleForm = Lang.ChangLanguage("Main.SettingPrintLabel", "گزارشات استاندارد - چاپ لیبل");
            OpenNewUc();
            DefinitionsWindows.fld_Reports.fld_Numerator.ucLabelPrint radnumarator = new DefinitionsWindows.fld_Reports.fld_Numerator.ucLabelPrint();
            openWindowModel(radnumarator);
            new ClassSettings().SaveLog(8999, 0, null, null, null, null, null);
        }

        #endregion
        #endregion
        #region دفتر تلفن
        #region RRBTelephoneBook_Click
        /// <summary>
        /// Opens the private phone book for editing. The arguments null, 1 and null are passed to
        /// ucPrivatePhoneBook unchanged.
        /// </summary>
        private void RRBTelephoneBook_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "TelephoneBook";
            TitleForm = Lang.ChangLanguage("Main.TelephoneBook", "تعاریف - دفتر تلفن");
            OpenNewUc();
            DefinitionsWindows.fld_MessageProject.ucPrivatePhoneBook ucPrivatePhoneBook = new DefinitionsWindows.fld_MessageProject.ucPrivatePhoneBook(null, 1, null);
            openWindowModel(ucPrivatePhoneBook);
            new ClassSettings().SaveLog(699, 0, null, null, null, null, null);
        }
        #endregion
        #region RRBReportTelephoneBook_Click_2
        /// <summary>
        /// Opens the phone book report without calling OpenNewUc and logs code 700.
        /// </summary>
        private void RRBReportTelephoneBook_Click_2(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "EditPhoneBookMessage";

            TitleForm = Lang.ChangLanguage("General.PrivatePhone", "گزارشات - دفتر تلفن");

            DefinitionsWindows.fld_MessageProject.ucReportPhoneBookPrivate ucReportPhoneBookPrivate = new DefinitionsWindows.fld_MessageProject.ucReportPhoneBookPrivate();
            openWindowModel(ucReportPhoneBookPrivate);
            new ClassSettings().SaveLog(700, 0, null, null, null, null, null);
        }
        #endregion
        #endregion
        #region RadRibbonButtonHamel_Click
        /// <summary>
        /// Opens the carrier definition as its own window. Show is used instead of openWindowModel,
        /// and it returns at once, so the log entry is written while that window is still open.
        /// </summary>
        private void RadRibbonButtonHamel_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            // The Header value begins with a space and is used exactly as written.
            Header = " RadRibbonButtonHamel";

            TitleForm = Lang.ChangLanguage("General.Hamel", "تعاریف - حامل");
            DefinitionsWindows.fld_Definitions.fld_StoreProduct.winProductHamel pl = new DefinitionsWindows.fld_Definitions.fld_StoreProduct.winProductHamel();
            pl.Show();
            new ClassSettings().SaveLog(701, 0, null, null, null, null, null);

        }
        #endregion 
        #region پایین ترین نقطه سفارش کالا همراه با سفارشات
        /// <summary>
        /// /پایین ترین نقطه سفارش کالا همراه با سفارشات
        /// </summary>
        private void RadRibbonButtonMaxOrderProductSefareshat_Click_2(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "MinOrderProductSefareshat";

            TitleForm = Lang.ChangLanguage("General.MinOrderProduct", "پایین ترین نقطه سفارش کالا همراه با سفارشات");
            OpenNewUc();
            Report.SQLReport.Controls.Kardex.ucMinMaxOrderProductSefareshat m = new Report.SQLReport.Controls.Kardex.ucMinMaxOrderProductSefareshat();
            openWindowModel(m);
            new ClassSettings().SaveLog(702, 0, null, null, null, null, null);
        }
        #endregion
        #region RadMenuItemReportError_Click_1
        /// <summary>
        /// Opens the error-finding report over all codes and logs code 703.
        /// </summary>
        private void RadMenuItemReportError_Click_1(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportFindError";
            TitleForm = Lang.ChangLanguage("Main.FindError", "گزارشات اصلاحات - خطایابی");
            Report.SQLReport.Controls.Daftar.UcReportAllCode uc = new Report.SQLReport.Controls.Daftar.UcReportAllCode();
            openWindowModel(uc);
            new ClassSettings().SaveLog(703, 0, null, null, null, null, null);
        }
        #endregion
        #region ReportClearingDateFactor_Click
        /// <summary>
        /// Opens the invoice clearing date report. It is the only handler here that gives the
        /// control a reference to this window.
        /// </summary>
        private void RMIReportClearingDateFactor_Click_1(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportClearingDateFactor";
            TitleForm = Lang.ChangLanguage("Main.ReportClearingDateFactor", "گزارشات - تاریخ تسویه فاکتور");

            Report.SQLReport.Controls.ShowOperation.UcReportClearingDateFactor m = new Report.SQLReport.Controls.ShowOperation.UcReportClearingDateFactor();
            // frmPass is set before openWindowModel, so the reference to this window is already in
            // place when the control is handed over.
            m.frmPass = this;
            openWindowModel(m);
            new ClassSettings().SaveLog(704, 0, null, null, null, null, null);
        }
        #endregion
        #region Kardex
        #region RMIReportCardindexProductRemove_Click_2
        /// <summary>
        /// Opens the product kardex search. The argument true is passed to
        /// UcReportSearchProductCardex unchanged, and the action is logged as 733.
        /// </summary>
        private void RMIReportCardindexProductRemove_Click_2(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ReportCardindexProduct";
            TitleForm = Lang.ChangLanguage("Main.IllegibleReportsCommodities", "گزارشات کاردکس - کالا");
            OpenNewUc();

            Report.SQLReport.Controls.Kardex.UcReportSearchProductCardex str = new Report.SQLReport.Controls.Kardex.UcReportSearchProductCardex(true);
            openWindowModel(str);
            new ClassSettings().SaveLog(733, 0, null, null, null, null, null);
        }
        #endregion
        #endregion
        #region RadRibbonButtonClosingDate_Click
        /// <summary>
        /// Builds the same uc_ClosingDocument with the same parameterless constructor as
        /// RRadRibbonButtonClosing_Click. Only the Header "ClosingAccountingDate", the Persian
        /// default title and log code 706 differ.
        /// </summary>
        private void RadRibbonButtonClosingDate_Click(object sender, ItemClickEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ClosingAccountingDate";

            TitleForm = Lang.ChangLanguage("Main.ClosingAccounting", "تنظیمات - اختتامیه تا تاریخ");
            OpenNewUc();
            DefinitionsWindows.fld_OperationRegister.fld_ClosingBegining.uc_ClosingDocument closing = new DefinitionsWindows.fld_OperationRegister.fld_ClosingBegining.uc_ClosingDocument();
            openWindowModel(closing);
            new ClassSettings().SaveLog(706, 0, null, null, null, null, null);
        }
        #endregion
    }
}
