/*
 * Menu and ribbon click handlers of the main window. Most follow one pattern: show the help
 * button, set the Header key and a localized TitleForm (Lang.ChangLanguage with a fallback text),
 * build a user control, hand it to openWindowModel, then call ClassSettings().SaveLog with a
 * numeric code. Some handlers call OpenNewUc first, and some open a separate window with Show or
 * ShowDialog instead of a page. The closing handler empties a temp folder and may start an
 * automatic backup, chosen by user option 305 or general setting 446. The two data-clearing
 * handlers refuse to run while the current user has pages open. Question_required_forColse sorts
 * controls by type.
 */
using AccountingDataContext;
using Clock;
using DataBase;
using Design.Classes;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json;
using Report.SQLReport;
using Report.SQLReport.Controls.fld_Produce;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_Control;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using System;
using System.ComponentModel;
using System.Data.Entity.Core.EntityClient;
using System.Data.Linq;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Drawing;
using DevExpress.Xpf.Grid;
using Report;

namespace Design
{
    public partial class MainWindowsDev : Window
    {
        /// <summary>
        /// Opens the production-forecast report list in single-stage mode; the multi-stage handler
        /// below builds the same control with true instead of false.
        /// </summary>
        private void RadMenuItemProduceEstimate_Click(object sender, RoutedEventArgs e)
        {
            // Any exception from building or opening the control is passed to
            // ClassExceptions.exeption rather than escaping the event handler.
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "ProduceEstimate";
                TitleForm = Lang.ChangLanguage("General.ProduceEstimate", "گزارشات -  پیش بینی تولید");
                // ObjextAllSetting on the shared main-window instance is reset before the control
                // is created; of the handlers here, only the two forecast handlers do this.
                Design.Classes.StaticVariable.mainWindows.ObjextAllSetting = null;
                Design.DefinitionsWindows.fld_Produce.fld_ReportProduce.ucReportProduceFormulelist uc = new Design.DefinitionsWindows.fld_Produce.fld_ReportProduce.ucReportProduceFormulelist(false);
                openWindowModel(uc);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Same as the single-stage forecast handler except for the header key, the title, and the
        /// true argument that selects multi-stage mode.
        /// </summary>
        private void RadMenuItemMultiProduceEstimate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "MultiProduceEstimate";
                TitleForm = Lang.ChangLanguage("General.MultiProduceEstimate", "گزارشات -  پیش بینی تولید چند مرحله ای");
                Design.Classes.StaticVariable.mainWindows.ObjextAllSetting = null;
                Design.DefinitionsWindows.fld_Produce.fld_ReportProduce.ucReportProduceFormulelist uc = new Design.DefinitionsWindows.fld_Produce.fld_ReportProduce.ucReportProduceFormulelist(true);
                openWindowModel(uc);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Opens UcRepProducedProduct with argument 1. The log call is inside the try, so it is
        /// written only if openWindowModel returns without throwing.
        /// </summary>
        private void RadMenuItemUseProduce_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "ReportUseProduce";
                TitleForm = Lang.ChangLanguage("General.UseProduce", "گزارشات -  کالاهای مصرف شده");
                Design.DefinitionsWindows.fld_Produce.fld_ReportProduce.UcRepProducedProduct uc = new Design.DefinitionsWindows.fld_Produce.fld_ReportProduce.UcRepProducedProduct(1);
                openWindowModel(uc);
                new ClassSettings().SaveLog(458, 0);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Opens ucIncreaseStock from the Report library. It shares the header key
        /// "ReportcanProduce" and log code 457 with RBGcanProduce, which opens UcCanProduce
        /// instead, so the two entries are logged identically.
        /// </summary>
        private void RadMenuItemcanProduce_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "ReportcanProduce";
                TitleForm = Lang.ChangLanguage("General.CanProduce", "گزارشات - کالاهای قابل تولید");
                Report.SQLReport.Controls.fld_Produce.ucIncreaseStock uc = new Report.SQLReport.Controls.fld_Produce.ucIncreaseStock();
                openWindowModel(uc);
                new ClassSettings().SaveLog(457, 0);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Has no try/catch, unlike the report handlers, so an exception here leaves the handler.
        /// OpenNewUc runs before the control is built; ucPermenent is created with mode argument 2.
        /// </summary>
        private void RMIPermenntJurnalToTemp_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "ConvertPermenntJurnalToTemp";
            TitleForm = Lang.ChangLanguage("Main.ConvertPaperDocumentsPermanentTemporary", "تبدیل سند روزنامه دائم به موقت");
            OpenNewUc();
            Design.DefinitionsWindows.fld_OperationRegister.fld_JournalDocument.ucPermenent uc = new Design.DefinitionsWindows.fld_OperationRegister.fld_JournalDocument.ucPermenent(2);
            openWindowModel(uc);
            new ClassSettings().SaveLog(399, 0);
        }
        /// <summary>
        /// ucEditEnterExitProduct receives the dkpCenter docking container and the value 34; log
        /// code 48 is recorded after the page opens.
        /// </summary>
        private void RMIStorageEditEnterProduct_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "StorageEditEnterProduct";
            TitleForm = Lang.ChangLanguage("Main.WarehousingOfGoods", "ویرایش ورود کالا به انبار");
            OpenNewUc();
            Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditEnterExitProduct uc = new Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditEnterExitProduct(dkpCenter, 34);
            openWindowModel(uc);
            new ClassSettings().SaveLog(48, 0);
        }

        /// <summary>
        /// Same header key and log code as RadMenuItemcanProduce, but this one opens UcCanProduce
        /// from the Design project.
        /// </summary>
        private void RBGcanProduce_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "ReportcanProduce";
                TitleForm = Lang.ChangLanguage("General.CanProduce", "گزارش کالاهای قابل تولید");
                Design.DefinitionsWindows.fld_Produce.fld_ReportProduce.UcCanProduce uc = new Design.DefinitionsWindows.fld_Produce.fld_ReportProduce.UcCanProduce();
                openWindowModel(uc);
                new ClassSettings().SaveLog(457, 0);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Calls OpenNewUc and then opens the product cardex search page; log code 775.
        /// </summary>
        private void RRBStorageReportDetailEnterExitProduct_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "StorageReportDetailEnterExitProduct";
            TitleForm = Lang.ChangLanguage("Main.StorageReportsFineEntryAndExitGoods", "گزارشات انبارداری - کاردکس کالا انبارداری");
            OpenNewUc();
            Design.DefinitionsWindows.fld_Storage.fld_Report.ucSearchProductCardexStorage uc = new Design.DefinitionsWindows.fld_Storage.fld_Report.ucSearchProductCardexStorage();
            openWindowModel(uc);
            new ClassSettings().SaveLog(775, 0);
        }
        /// <summary>
        /// Opens the visitor definition page with argument false; unlike several definition
        /// handlers, it does not call OpenNewUc first.
        /// </summary>
        private void RRBDefinationVisitorVisitorDefination_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationVisitorVisitorDefination";
            TitleForm = Lang.ChangLanguage("Main.DefinitionsDefinitionVisitorsVisitor", " تعریف ویزیتور");
            Design.DefinitionsWindows.fld_Definitions.fld_People.ucVisitorDefinition uc = new Design.DefinitionsWindows.fld_Definitions.fld_People.ucVisitorDefinition(false);
            openWindowModel(uc);
            new ClassSettings().SaveLog(154, 0);

        }
        /// <summary>
        /// Returns silently when RadMenuItemNewStorage is disabled or hidden, so the storage form
        /// opens through this path only when that menu item itself is usable.
        /// </summary>
        private void RMIDefinationStorageDefination_Click2(object sender, RoutedEventArgs e)
        {
            if (RadMenuItemNewStorage.IsEnabled == false || RadMenuItemNewStorage.IsVisible == false)
                return;
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationStorageDefination";
            TitleForm = Lang.ChangLanguage("Main.DefinitionsDefineWarehouseWarehouse", " تعریف انبار");
            OpenNewUc();
            Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucStorageDefinition uc = new Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucStorageDefinition(dkpCenter);
            openWindowModel(uc);
            new ClassSettings().SaveLog(397, 0);
        }
        /// <summary>
        /// Same guard as the storage handler, applied to RadMenuItemNewBank. The check order is
        /// reversed (visibility first), but the result is the same.
        /// </summary>
        private void RRBDefinationBankDefination_Click2(object sender, RoutedEventArgs e)
        {
            if (RadMenuItemNewBank.IsVisible == false || RadMenuItemNewBank.IsEnabled == false)
                return;
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationBankDefination";
            TitleForm = Lang.ChangLanguage("Main.DefinitionsDefinitionBankBank", " تعریف بانک");
            // ucBankDefinition gets dkpCenter and two false flags; no OpenNewUc call precedes it.
            Design.DefinitionsWindows.fld_Definitions.fld_Bank.ucBankDefinition uc = new Design.DefinitionsWindows.fld_Definitions.fld_Bank.ucBankDefinition(dkpCenter, false, false);
            openWindowModel(uc);
            new ClassSettings().SaveLog(158, 0);
        }
        /// <summary>
        /// Keeps currency units whose CurrencyUnit_Receyle is null or false, so rows with the flag
        /// unset count as active. ShowDialog blocks, so SaveLog(166) runs only after the dialog
        /// closes.
        /// </summary>
        private void RadRibbonSplitButtonUnits_Click_2(object sender, RoutedEventArgs e)
        {
            var GetCurrencyUnit = reposit.GetCurrencyUnit().Where(c => c.CurrencyUnit_Receyle == null || c.CurrencyUnit_Receyle == false).ToList();
            Design.DefinitionsWindows.fld_Definitions.fld_People.winAddCurrencyUnit win = new Design.DefinitionsWindows.fld_Definitions.fld_People.winAddCurrencyUnit(GetCurrencyUnit);
            win.ShowDialog();
            new ClassSettings().SaveLog(166, 0);
        }

        /// <summary>
        /// winAddProductUnit is opened with Show, which does not block, so SaveLog(167) runs at
        /// once rather than after the window closes. The unit list is loaded before the window is
        /// constructed.
        /// </summary>
        private void RadMenuItemProductUnitt_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "Definitions.fld_Definitions.ProductUnitt";
            TitleForm = Lang.ChangLanguage("General.ProductUnit", "واحد کالا");
            OpenNewUc();
            Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.winAddProductUnit win = new Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.winAddProductUnit(new LoadComboBoxes().LoadProductUnit());
            win.Show();
            new ClassSettings().SaveLog(167, 0);
        }

        /// <summary>
        /// Does the same as RadRibbonSplitButtonUnits_Click_2, including the filter, modal dialog
        /// and log code 166, but also sets the help button, header and title first.
        /// </summary>
        private void RadRibbonButtonfMonetaryUnit_Click_2(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "Definitions.fld_Definitions.MonetaryUnit";
            TitleForm = Lang.ChangLanguage("General.MonetaryUnitt", "واحد پولی");
            var GetCurrencyUnit = reposit.GetCurrencyUnit().Where(c => c.CurrencyUnit_Receyle == null || c.CurrencyUnit_Receyle == false).ToList();
            Design.DefinitionsWindows.fld_Definitions.fld_People.winAddCurrencyUnit win = new Design.DefinitionsWindows.fld_Definitions.fld_People.winAddCurrencyUnit(GetCurrencyUnit);
            win.ShowDialog();
            new ClassSettings().SaveLog(166, 0);
        }
        /// <summary>
        /// ucDefineAttribute(false) opens the fixed-attribute page; the dynamic handler below
        /// passes true. Both use the same localization key, differ only in fallback text, and log
        /// code 408.
        /// </summary>
        private void RMIDefinationProductAttributeProductStatic_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationProductAttributeProductFix";
            TitleForm = Lang.ChangLanguage("Main.ProductDefinitionsCharacteristicsGoods", " صفات کالا ثابت");
            Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucDefineAttribute uc = new Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucDefineAttribute(false);
            openWindowModel(uc);
            new ClassSettings().SaveLog(408, 0);
        }
        /// <summary>
        /// Dynamic counterpart of the handler above; apart from the header key and fallback title,
        /// only the constructor flag differs.
        /// </summary>
        private void RMIDefinationProductAttributeProductDynamic_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationProductAttributeProductDynamic";
            TitleForm = Lang.ChangLanguage("Main.ProductDefinitionsCharacteristicsGoods", " صفات کالا پویا");
            Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucDefineAttribute uc = new Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucDefineAttribute(true);
            openWindowModel(uc);
            new ClassSettings().SaveLog(408, 0);
        }

        /// <summary>
        /// Window closing handler. It first removes temporary files and then may run a backup, all
        /// inside one try. e.Cancel is never set, so the window closes even if cleanup or backup
        /// fails.
        /// </summary>
        private void winMain_Closing_1(object sender, CancelEventArgs e)
        {
            try
            {
                // Only files directly inside the "themp" folder under the working directory are
                // deleted; subfolders and the folder itself are left in place.
                if (Directory.Exists(Environment.CurrentDirectory + "\\themp") == true)
                {
                    DirectoryInfo di = new DirectoryInfo(Environment.CurrentDirectory + "\\themp");
                    foreach (FileInfo file in di.GetFiles())
                    {
                        file.Delete(); ;
                    }
                }

                // Server_pathFile is filled only in the server-backup branch; the local branch
                // never reads it.
                string Server_pathFile = "";
                // User option 305 chooses between the server-backup branch and the local-folder
                // branch; exactly one of them runs on each close.
                if (new ClassUserOptions().CheckOption_BooleanValue(305))
                {
                    #region "پشتیبان در سرور"
                    // The context comes from GetContaxta(1, "") cast with as, and the using block
                    // disposes it as soon as the path has been read.
                    using (AccountingDataContext.AccountingDataContextDataContext AccountingDataContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                        {

                            // Reads the string value of general setting 305 for the current USID,
                            // skipping null values; FirstOrDefault yields null when no matching
                            // row exists.
                            Server_pathFile = AccountingDataContext.SettingsGenerals.Where(a => a.SettingsGeneral_Code == 305
                             && a.SettingsGeneral_StringValue != null
                             && a.SettingsGeneral_USID == SharedDLL.SharedClassStatic.USID
                           ).Select(a => a.SettingsGeneral_StringValue).FirstOrDefault();
                        }
                    if (Server_pathFile != "")
                    {
                        // backUpSave is called with true in both branches of this handler and also
                        // in the automatic local backup below.
                        Design.DefinitionsWindows.fld_BackUpAndRestor.UcBackUp uc = new Design.DefinitionsWindows.fld_BackUpAndRestor.UcBackUp();
                        uc.backUpSave(true);
                    }
                    #endregion
                }
                else
                {
                    #region "پشتیبان در کشور"
                    // The local branch runs only if a folder named after the current database name
                    // exists under Asan7BackUp in the working directory.
                    if (System.IO.Directory.Exists(Environment.CurrentDirectory + "\\Asan7BackUp\\" + DataBase.ClassDataBaseAsan7.asan_dbAsan7.Connection.Database))
                    {
                        // Setting 446 for the current user decides whether the automatic local
                        // backup runs.
                        var BackUpAutomobileSave = new RepositoryService().GetSettingsGeneral(446, SharedDLL.SharedClassStatic.USID);

                        // A missing setting row (null) or a bool value that is not true skips the
                        // backup.
                        if (BackUpAutomobileSave != null && BackUpAutomobileSave.SettingsGeneral_boolValue == true)
                        {
                            Design.DefinitionsWindows.fld_BackUpAndRestor.UcBackUp uc = new Design.DefinitionsWindows.fld_BackUpAndRestor.UcBackUp();
                            uc.backUpSave(true);
                        }
                    }
                    #endregion
                }

            }
            catch (Exception ex1)
            {
                // Any failure during file deletion, the settings lookup or the backup is only
                // reported here, and closing continues.
                ClassExceptions.exeption(ex1);
            }

        }
        /// <summary>
        /// Opens the quick person-definition page with false and an empty string as arguments; log
        /// code 444.
        /// </summary>
        private void RMIDefinationCustomerFastDefCustomer_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationCustomerFastDefCustomer";
            TitleForm = Lang.ChangLanguage("Main.QuickDefinitionsDefineThosePersons", " تعریف سریع اشخاص");
            Design.DefinitionsWindows.fld_Definitions.fld_People.ucFastDefinePeople uc = new Design.DefinitionsWindows.fld_Definitions.fld_People.ucFastDefinePeople(false, "");
            openWindowModel(uc);
            new ClassSettings().SaveLog(444, 0);
        }
        /// <summary>
        /// Opens the quick product-definition page with false; log code 445.
        /// </summary>
        private void RMIDefinationProductFastDefination_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "DefinationProductFastDefination";
            TitleForm = Lang.ChangLanguage("Main.ProductDefinitionsQuickDefinitionGoods", " تعریف سریع کالا");
            Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucFastDefineCommodity uc = new Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucFastDefineCommodity(false);
            openWindowModel(uc);
            new ClassSettings().SaveLog(445, 0);
        }
        /// <summary>
        /// Clears all data of the current account. It runs only when no page is open for the
        /// current user, the user confirms twice, and the backup dialog reports success.
        /// </summary>
        private void RRBSettingInformationClear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                Header = "SettingInformationClear";
                TitleForm = Lang.ChangLanguage("Main.ClearOptions", "تنظیمات پاک کردن اطلاعات");
                // objectListsnew holds the open pages; any entry whose userId equals the current
                // USID blocks the clearing with a warning, and the handler returns.
                if (objectListsnew.Where(w => w.userId == DataBase.ClassDataBaseAsan7.USID).ToList().Count > 0)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Main.DoYouWantRemoveAllInformationCurrent", "قبل از پاک کردن اطلاعات باید تمام صفحات بسته شده باشند"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                // Only Yes continues. No and Cancel both end the handler without changes.
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Main.DoYouWantRemoveAllInformationCurrent", "آیا میخواهید کلیه اطلاعات حساب جاری حذف گردد؟"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.YesNoCancel, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                {
                    // The second prompt leads to the backup dialog; answering No ends the handler
                    // with nothing deleted.
                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Main.DoYouWantRemoveAllInformationCurrent", "قبل از پاک کردن اطلاعات باید از پایگاه داده، فایل پشتیبان گرفته شود"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.Yes)
                    {
                        Design.DefinitionsWindows.fld_BackUpAndRestor.UcBackUp uc = new Design.DefinitionsWindows.fld_BackUpAndRestor.UcBackUp();
                        // The backup control is hosted in a plain modal window that copies the
                        // main window's font size and family.
                        Window win = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = StaticVariable.mainWindows.FontSize, FontFamily = StaticVariable.mainWindows.FontFamily, Content = uc };
                        win.ShowDialog();
                        // Deletion proceeds only if the backup control reports success after its
                        // dialog closes; closing the dialog without a successful backup leaves the
                        // data untouched.
                        if (uc.IsSuccssedUpdate)
                        {
                            // IsSystemDeleteData stays true while DeleteData runs and is reset
                            // in the finally block, together with GRD_Main and the progress bar.
                            IsSystemDeleteData = true;
                            try
                            {
                            // The progress bar is added to dkpCenter on the first run only and is
                            // collapsed afterwards, never removed.
                            if (ucprogressBarMainWindow.Parent == null)
                                dkpCenter.Children.Add(ucprogressBarMainWindow);
                            // The visibility change is sent through the window's Dispatcher before
                            // the deletion starts.
                            Dispatcher.Invoke(new Func<Visibility>(() => ucprogressBarMainWindow.Visibility = Visibility.Visible));
                            // The progress control is set to its starting state before DeleteData,
                            // which receives the same control to report its progress.
                            ucprogressBarMainWindow.SetProgress(1, "پاک کردن تمامی اطلاعات", false, 1);
                            // GRD_Main is disabled while DeleteData runs on this thread; the
                            // finally block turns it back on.
                            GRD_Main.IsEnabled = false;
                            CreateDataBase create = new CreateDataBase();
                            // DeleteData runs synchronously. If it throws, the success message is
                            // skipped, the finally block restores the UI, and the outer catch
                            // reports the exception.
                            create.DeleteData(1, ucprogressBarMainWindow);
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.NoAccessToBuyMoreLast", "پاک کردن اطلاعات با موفقیت انجام شد"), Lang.ChangLanguage("Message.Information", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                            }
                            finally
                            {
                                GRD_Main.IsEnabled = true;
                                IsSystemDeleteData = false;
                                ucprogressBarMainWindow.Visibility = Visibility.Collapsed;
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
        /// Clears operational data. It applies the same open-page guard as the full clear, but it
        /// shows no confirmation or backup step here; it opens ucDeleteInformation(1) as a page and
        /// logs code 767.
        /// </summary>
        private void RRBSettingInformationClearOperation_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                // Uses the same header key as the full-clear handler; only the fallback title
                // differs.
                Header = "SettingInformationClear";
                TitleForm = Lang.ChangLanguage("Main.ClearOptions", "تنظیمات پاک کردن اطلاعات گردشی");
                // Same check as in the full-clear handler: any open page of the current user stops
                // the handler before the page is created.
                if (objectListsnew.Where(w => w.userId == DataBase.ClassDataBaseAsan7.USID).ToList().Count > 0)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Main.DoYouWantRemoveAllInformationCurrent", "قبل از پاک کردن اطلاعات باید تمام صفحات بسته شده باشند"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                Design.DefinitionsWindows.fld_Settings.fld_Standard.ucDeleteInformation uc = new Design.DefinitionsWindows.fld_Settings.fld_Standard.ucDeleteInformation(1);
                openWindowModel(uc);
                new ClassSettings().SaveLog(767, 0);


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Opens the report design page; log code 452 is written after the page opens.
        /// </summary>
        private void RRBSettingPrintManegment_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "SettingPrintManegment";
            TitleForm = Lang.ChangLanguage("Main.PrintManagementSettings", "تنظیمات مدیریت چاپ");
            Design.DefinitionsWindows.fld_Reports.DesignAllReport.ucDesignAllReport uc = new Design.DefinitionsWindows.fld_Reports.DesignAllReport.ucDesignAllReport();
            openWindowModel(uc);
            new ClassSettings().SaveLog(452, 0);
        }

        /// <summary>
        /// winAllCustomerBank is opened with Show, not ShowDialog, so the log entry is written
        /// right away and the main window stays usable.
        /// </summary>
        private void RadMenuItemCustomerBank_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "RadMenuItemCustomerBank";
            TitleForm = Lang.ChangLanguage("General.CustomerBank", "بانک مشتری");
            Design.DefinitionsWindows.fld_Definitions.fld_Bank.winAllCustomerBank win = new Design.DefinitionsWindows.fld_Definitions.fld_Bank.winAllCustomerBank();
            win.Show();
            new ClassSettings().SaveLog(446, 0);
        }

        /// <summary>
        /// Returns true when uc is an instance of one of the listed control types, or of a type
        /// derived from one, since each test uses is. Null and every other object give false. The
        /// result depends only on the object's type, not on its state.
        /// </summary>
        public bool Question_required_forColse(object uc)
        {

            if ((uc is Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor)
                || (uc is Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive)
                || (uc is Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucPay)
                || (uc is Design.DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument.UcBeginingDocument)
                || (uc is Design.DefinitionsWindows.fld_ConvertExcel.uc_ConvertExcel_Customer)
                || (uc is Design.DefinitionsWindows.fld_ConvertExcel.uc_ConvertExcel_Product)
                || (uc is Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.ucListSetFeeSale)
                || (uc is Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.ucListSetFeeBuyFirst)
                || (uc is Design.DefinitionsWindows.fld_Storage.fld_Havale.ucHavale)
                || (uc is Design.DefinitionsWindows.fld_Storage.fld_Havale.ucRelocationHavale)
                || (uc is Design.DefinitionsWindows.fld_Storage.fld_Anbargardani.ucWarehouseHandling)
                || (uc is Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay)
                || (uc is Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive)
                || (uc is Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditPishFactor)
                || (uc is Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor)
                || (uc is Design.DefinitionsWindows.fld_Edits.fld_Register.ucEditAccountingDocument)
                || (uc is Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditRelocationProduct)
                || (uc is Design.DefinitionsWindows.fld_Storage.fld_EditHavale.ucEditHavale)
                || (uc is Design.DefinitionsWindows.fld_Storage.fld_Havale.ucTransferProduct)
                || (uc is Design.DefinitionsWindows.fld_Bongah.ucHavaleBongah)
                || (uc is Design.DefinitionsWindows.fld_Bongah.ucTransferBongah)
                || (uc is Design.DefinitionsWindows.fld_Produce.fld_OrderProduce.ucOrderProduce)
                || (uc is Design.DefinitionsWindows.fld_Produce.fld_OrderProduce.ucEditOrderProduce)
                || (uc is Design.DefinitionsWindows.fld_Produce.fld_registernew.ucProduceRegister)
                || (uc is Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditPishFactor)
                || (uc is Design.DefinitionsWindows.fld_Product.ucSetProfitForProducts)

                )
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
