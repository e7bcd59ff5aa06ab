/*
 * Builds the editor, confirm and edit-report user controls that the main window shows for a
 * record, and handles the ribbon clicks for storage, receive/pay editing and user management. Most
 * load* methods turn an optional ID into one of two controls: a blank control when the ID is null,
 * or one loaded for that record, with other null options replaced by 0 and report flags passed
 * through. The click handlers share window state. In order, they show btnfileHelp, set Header and
 * TitleForm, call OpenNewUc (all but two do), build a control, hand it to openWindowModel, and
 * then log an Operation through ClassSettings. Several of these controls are bound to dkpCenter,
 * and some come from a load* method called with default arguments. Two handlers first check that a
 * menu or ribbon item is enabled and visible. The static Call_EnterExit fills any DockPanel
 * without going through that sequence.
 */
using SharedDLL.TranslateLanguage.Classes;
using DataBase;
using SharedDLL;
using SharedDLL.TranslateLanguage;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Linq.Expressions;
using System.Data.Linq;
using Report;
using MarkupConverter;
using Design.DefinitionsWindows.fld_Users.fld_Definitions;
using Design.DefinitionsWindows.fld_Users.fld_Edit;
using Design.DefinitionsWindows.fld_Reports.fld_UserPerformance;
using Design.DefinitionsWindows.fld_Reports.fld_EditReport;
using Design.DefinitionsWindows;
using System.Data.SqlClient;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass;
using System.Windows.Controls.Primitives;
using System.Runtime;
using System.Windows.Markup;
using Design.DefinitionsWindows.fld_Storage.fld_Havale;
using Design.DefinitionsWindows.fld_Edits.fld_Installment;
using Design.DefinitionsWindows.fld_Edits.fld_Pay;
using Design.DefinitionsWindows.fld_Edits.fld_Operation;
using Design.DefinitionsWindows.fld_Edits.fld_Register;
using Design.DefinitionsWindows.fld_Edits.fld_SellBuy;
using Design.DefinitionsWindows.fld_Produce.fld_registernew;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Design.DefinitionsWindows.fld_OperationRegister.fld_CurrencySale;
using Design.DefinitionsWindows.fld_Reports.fld_Store.fld_StorageAccounting;
using Design.DefinitionsWindows.fld_Reports.fld_Bank;
using Design.DefinitionsWindows.fld_Storage.fld_EditHavale;
using Design.DefinitionsWindows.fld_Reports.fld_FactorReport;
using Design.DefinitionsWindows.fld_Reports.fld_Document;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Bars;
using Design.DefinitionsWindows.fld_Reports.fld_RecivePay;
using telegram;
using System.Windows.Interop;
using Design.DefinitionsWindows.fld_Storage;
using Microsoft.AspNet.SignalR.Client;
using WPFTaskbarNotifier;
using ucShowEditReport = Design.DefinitionsWindows.fld_Reports.fld_EditReport.ucShowEditReport;

namespace Design
{
    /// <summary>
    /// Interaction logic for MainWindowsDev.xaml
    /// </summary>
    /// 
    public partial class MainWindowsDev : Window
    {
        #region reports

        /// <summary>
        /// Instalment
        /// </summary>
        /// <param name="InstallID"> این آی دی در هال کیشی ذخیره شده است و میباست با کمک ان اقدام به بارگزاری جزییات قسط در هال کیشی شود </param>
        /// <param name="IsReport"> اگر از فرم گزارش فروش فراخوان شده باشد باید نتیجه بازگشتی آن از سمت نوع گزارش به بعد باشد و اگر از فرم ثبت فروش فراخوان شود باید در ها به بعد در نتیجه وجود داشته باشند</param> همچینین ازنو شماره سند و ذخیره و تسویه مجدد یا حذف ان صورت گیرد
        public UserControl loadEditInstalmentConfirm(int InstallID = 0, bool IsReport = true)
        {
            // Builds the installment editor for the given ID, handing it a newly created ucReceive
            // and a fixed true flag alongside IsReport; with the defaults the ID is 0 and IsReport
            // is true.
            UserControl uc = new ucEditInstallment(InstallID, IsReport, new ucReceive(), true);
            return uc;
        }


        /// <param name="win"></param> مقدار آن در ویندوز asan در متد ویرایش دسترسی سندسازی دارد که اگر برابر نال باشد باعث سند سازی نمیشود
        public UserControl loadReceiveTasviehConfirm(Window win = null, int FactorID = 0, int? CustomerID = null, decimal TotalAmount = 0, DateTime? dtpdate = null)
        {
            // The receipt always opens as a settlement (IsTasvieh), whatever the caller passes. A
            // null win is passed through unchanged.
            UserControl uc = new ucReceive(win, TotalAmount, FactorID, CustomerID, _dtpfactordate: dtpdate, _IsTasvieh: true);
            return uc;
        }

        /// <summary>
        /// Returns a blank payment editor when PayID is null and one loaded for that payment
        /// otherwise; RRBEditPayment_Click_1 calls it with no arguments, so it always gets the
        /// blank form.
        /// </summary>
        public UserControl loadPayConfirm(int referID = 0, int? PayID = null, bool IsReport = true)
        {
            if (PayID == null)
            {
                // In this branch referID and IsReport are not passed on; only the parameterless
                // constructor is used.
                UserControl uc = new ucEditPay();
                return uc;
            }
            else
            {
                // PayID is known to be non-null here, so .Value cannot throw; referID and IsReport
                // follow the ID in that order.
                UserControl uc = new ucEditPay(PayID.Value, referID, IsReport);
                return uc;
            }
        }


        /// <summary>
        /// Picks one of three ways to build the production register; every branch sets frmPass to
        /// this window so the control receives a reference back to it.
        /// </summary>
        public UserControl loadProduceConfirm(int referID = 0, int? ProduceID = null, bool IsReport = true, int _pishproduceid = 0, int productid = 0)
        {
            // Checked before _pishproduceid, so a null ProduceID yields the blank form whatever
            // _pishproduceid holds.
            if (ProduceID == null)
            {
                UserControl uc = new ucProduceRegister();
                (uc as ucProduceRegister).frmPass = this;
                return uc;
            }
            else if (_pishproduceid > 0)
            {
                // A positive _pishproduceid also yields a blank form even when ProduceID has a
                // value: ProduceID = 5 with _pishproduceid = 3 ignores the 5.
                UserControl uc = new ucProduceRegister();
                (uc as ucProduceRegister).frmPass = this;
                return uc;
            }
            else
            {
                // Only reached with a non-null ProduceID and a _pishproduceid of 0 or less.
                int id = ProduceID.HasValue == true ? ProduceID.Value : 0;
                // The same id goes in both the first and fourth argument, with an empty string and
                // true between; ProduceID = 5 and IsReport = true give ucProduceRegister(5, "",
                // true, 5, true).
                UserControl uc = new ucProduceRegister(id, "", true, id, IsReport)
                {
                    frmPass = this
                };
                return uc;
            }
        }
        /// <summary>
        /// ثبت سفارش تبدیل ارز
        /// </summary>
        /// <param name="CurrencyOrderID"> کد سفارش تبدیل ارز</param>
        /// <param name="CurrencyOrderFishID">کد مصرف سفارش تبدیل ارز</param>
        public UserControl loadCostCurrencyConfirm(int CurrencyOrderID, decimal? CurrencyOrderFishID, int costID, bool IsReport = false)
        {
            // A null fish ID is sent as 0, so the control receives the same value for "no fish ID"
            // and for an ID of 0; IsReport is handed over as the _IsShow flag, and costID as the
            // edit ID.
            UserControl uc = new ucCostOrderDetail(CurrencyOrderID, CurrencyOrderFishID == null ? 0 : CurrencyOrderFishID.Value, _costCurrency_EditID: costID, _IsShow: IsReport);
            return uc;
        }
        /// <summary>
        /// Window counterpart of loadCostCurrencyConfirm: it takes the same arguments and maps them
        /// the same way, for callers that need a standalone window rather than a control to dock.
        /// </summary>
        public Window loadCostCurrencyConfirmWin(int CurrencyOrderID, decimal? CurrencyOrderFishID, int costID, bool IsReport = false)
        {
            Window uc = new winCostOrderDetail(CurrencyOrderID, CurrencyOrderFishID == null ? 0 : CurrencyOrderFishID.Value, _costCurrency_EditID: costID, _IsShow: IsReport);
            return uc;
        }

        /// <summary>
        /// A null PayID gives a blank bank-operation editor; otherwise the editor is loaded for
        /// that ID with the report, edit-all and event-ID settings.
        /// </summary>
        public UserControl loadBankOperationConfirm(int referID = 0, int? PayID = null, bool IsReport = true, bool IsEditAll = false, int EventIDEdit = 0, int EventIDDelete = 0)
        {
            if (PayID == null)
            {
                UserControl uc = new ucEditBankOperation();
                return uc;
            }
            else
            {
                // The event IDs default to 0 and IsEditAll to false when the caller omits them, so
                // a plain call with an ID only sets IsReport.
                UserControl uc = new ucEditBankOperation(PayID.Value, IsReport: IsReport, _IsEditAll: IsEditAll, _EventIDEdit: EventIDEdit, _EventIDDelete: EventIDDelete);
                return uc;

            }
        }

        public UserControl loadChequeOperationConfirm(int? CheckID = null)
        {
            // Unlike the other loaders there is no separate blank branch: a null CheckID is passed
            // as 0 to the same constructor.
            UserControl uc = new ucEditChequOperation(CheckID == null ? 0 : CheckID.Value);
            return uc;

        }


        /// <summary>
        /// A null ID gives a blank editor; otherwise the document is loaded with a fixed 0 as the
        /// second constructor argument and the report and edit-all flags passed by name.
        /// </summary>
        public UserControl loadAccountingDocumentConfirm(int? AccountingDocID = null, bool IsReport = true, bool IsEditAll = false)
        {
            if (AccountingDocID == null)
            {
                UserControl uc = new ucEditAccountingDocument();
                return uc;
            }
            else
            {
                UserControl uc = new ucEditAccountingDocument(AccountingDocID.Value, 0, _isReport: IsReport, _IsEditAll: IsEditAll);
                return uc;
            }
        }


        /// <summary>
        /// A null ID gives a blank relocation editor. With an ID, a null FishID becomes 0 and
        /// IsReport is forwarded. IsReport defaults to false here, as in loadCostCurrencyConfirm,
        /// while the pay, produce, bank and accounting loaders default it to true.
        /// </summary>
        public UserControl loadStorageRelocationConfirm(int? RelocationID = null, decimal? FishID = null, bool IsReport = false)
        {
            if (RelocationID == null)
            {
                UserControl uc = new ucEditRelocationProduct();
                return uc;
            }
            else
            {
                UserControl uc = new ucEditRelocationProduct(RelocationID == null ? 0 : RelocationID.Value, FishID == null ? 0 : FishID.Value, IsReport);
                return uc;

            }
        }
        /// <summary>
        /// Wraps the generic edit-report control, which takes an Operation value selecting the kind
        /// of record alongside its ID; ucShowEditReport resolves to the fld_EditReport class
        /// through the alias in the usings.
        /// </summary>
        public UserControl loadShowEditReportConfirm(SharedDLL.fld_ControlClass.classes.Operation _OfType, int _ID)
        {

            UserControl uc = new ucShowEditReport(_OfType, _ID);
            return uc;

        }
        /// <summary>
        /// This and the loadShowEditReportConfirm* methods below each wrap one dedicated report
        /// control around a single record ID with no further options.
        /// </summary>
        public UserControl loadShowEditReportConfirmRecivePay(int _ID)
        {

            UserControl uc = new ucShowEditRecivePay(_ID);
            return uc;

        }
        public UserControl loadShowEditReportConfirmBank(int _ID)
        {

            UserControl uc = new ucReportEditBank(_ID);
            return uc;

        }

        public UserControl loadShowEditReportConfirmHavale(int _ID)
        {

            UserControl uc = new ucShowReportEditStorage(_ID);
            return uc;

        }
        public UserControl loadShowEditReportConfirmFactor(int _ID)
        {

            UserControl uc = new ucReportEditFactor(_ID);
            return uc;

        }
        public UserControl loadShowEditReportConfirmDocument(int _ID)
        {

            UserControl uc = new ucReportEditDocument(_ID);
            return uc;

        }
        /// <summary>
        /// Edit Entrance Storage Or Exit Storage
        /// </summary>
        public UserControl loadStorageEnterExitConfirm(int? EnteExitID = null, int referID = 0, decimal? FishID = null)
        {
            // A null ID gives a blank enter/exit editor; otherwise a null FishID becomes 0,
            // referID is passed through and a fixed true is added as the last argument.
            if (EnteExitID == null)
            {
                UserControl uc = new ucEditEnterExitProduct();
                return uc;
            }
            else
            {
                UserControl uc = new ucEditEnterExitProduct(EnteExitID == null ? 0 : EnteExitID.Value, referID, FishID == null ? 0 : FishID.Value, true);
                return uc;
            }
        }
        #endregion
        #region StorageEnterExit
        /// <summary>
        /// Opens the enter-product screen. Every ribbon handler below keeps the same order: help
        /// button, Header and TitleForm, OpenNewUc, build the screen, openWindowModel, and finally
        /// the log entry.
        /// </summary>
        private void RMIEnterProduct_Click_1(object sender, RoutedEventArgs e)
        {
            // The help button is made visible by every handler in this file that gets past its
            // guard.
            btnfileHelp.Visibility = Visibility.Visible;

            // Header holds a fixed English key for the screen, kept apart from the localized
            // TitleForm text.
            Header = "EnterProductToStore";
            // Lang.ChangLanguage is given a resource key together with Persian title text.
            TitleForm = Lang.ChangLanguage("Main.GoodsInStock", "ورود کالا به انبار");
            // OpenNewUc runs before the new control is constructed, so anything it does to the
            // current view happens first.
            OpenNewUc();
            // 34 is the mode passed to ucEnterExitProduct; the exit, return-enter and return-exit
            // handlers pass 35, 36 and 37. dkpCenter is the panel handed to the control.
            ucEnterExitProduct uc = new ucEnterExitProduct(34, dkpCenter);
            openWindowModel(uc);
            // The log entry is written only after the screen has been opened, with an Operation
            // value matching the Header.
            new ClassSettings().SaveLog(Operation.StorageEnterExitEnterProduct);
        }

        /// <summary>
        /// Same Header, mode 34, title key and log entry as RMIEnterProduct_Click_1, so both ribbon
        /// entries open an identical screen; only the Persian text beside the key differs.
        /// </summary>
        private void RadRibbonSplitButtonStorage_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "EnterProductToStore";
            TitleForm = Lang.ChangLanguage("Main.GoodsInStock", "ورود کالا با انبار");
            OpenNewUc();
            ucEnterExitProduct uc = new ucEnterExitProduct(34, dkpCenter);
            openWindowModel(uc);

            new ClassSettings().SaveLog(Operation.StorageEnterExitEnterProduct);
        }

        /// <summary>
        /// Static helper that replaces the given panel's content with an enter/exit screen in the
        /// mode given by refer. It adds the control directly and skips openWindowModel, Header,
        /// TitleForm and logging.
        /// </summary>
        public static void Call_EnterExit(DockPanel dkp, int refer)
        {
            ucEnterExitProduct uc = new ucEnterExitProduct(refer, dkp);
            // Clearing first leaves the panel holding only the new screen; without it the control
            // would be added after the old content.
            dkp.Children.Clear();
            dkp.Children.Add(uc);
        }
        private void RMIExitProduct_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "ExitProductFromStore";
            TitleForm = Lang.ChangLanguage("Main.GoodsOutOfStock", "خروج کالا از انبار");
            OpenNewUc();
            // Mode 35, the same number the exit-havale, exit-havale edit and edit-exit handlers
            // pass.
            ucEnterExitProduct uc = new ucEnterExitProduct(35, dkpCenter);
            openWindowModel(uc);
            new ClassSettings().SaveLog(Operation.StorageEnterExitExitProduct);
        }

        private void RMIReturnEnterProduct_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "ReturnEnterProductToStore";
            TitleForm = Lang.ChangLanguage("General.ReturnEnter", "برگشت از ورود کالا به انبار");
            OpenNewUc();
            ucEnterExitProduct uc = new ucEnterExitProduct(36, dkpCenter);
            openWindowModel(uc);
            new ClassSettings().SaveLog(Operation.StorageEnterExitReturnEnterProduct);
        }

        private void RMIReturnExitProduct_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "ReturnExitProductFromStore";
            TitleForm = Lang.ChangLanguage("General.ReturnExit", "برگشت از خروج کالا به انبار");
            OpenNewUc();
            ucEnterExitProduct uc = new ucEnterExitProduct(37, dkpCenter);
            openWindowModel(uc);
            new ClassSettings().SaveLog(Operation.StorageEnterExitReturnExitProduct);
        }

        private void RRBEditReceive_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            
            Header = "EditReceive";
            TitleForm = Lang.ChangLanguage("General.EditRecive", "ویرایش دریافت");
            OpenNewUc();
            // The receive editor comes from loadReceiveConfirm rather than a direct constructor,
            // just as the payment editor below comes from loadPayConfirm.
            openWindowModel(loadReceiveConfirm());
            new ClassSettings().SaveLog(Operation.EditReceive);
        }

        private void RRBEditPayment_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            
            Header = "EditPayment";
            TitleForm = Lang.ChangLanguage("General.EditPay", "ویرایش پرداخت");
            OpenNewUc();
            // Called with all defaults, so PayID is null and the blank ucEditPay is shown.
            openWindowModel(loadPayConfirm());
            new ClassSettings().SaveLog(Operation.EditPayment);
        }

        private void RRBstorageEnterExiteHavaleVorud_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "storageEnterExiteHavaleVorud";
            TitleForm = Lang.ChangLanguage("Main.StorageArrivalAndDepartureTransfersIn", "انبارداری ورود و خروج حواله ورود");
            OpenNewUc();
            // ucHavale takes the same 34 and dkpCenter pair as the enter-product screen.
            ucHavale uc = new ucHavale(34, dkpCenter);
            openWindowModel(uc);
            new ClassSettings().SaveLog(Operation.storageEnterExiteHavaleVorud);
        }

        private void RRBstorageEnterExitExitHavale_Click(object sender, RoutedEventArgs e)
        {
            // Returns early when the matching menu item is disabled or hidden, so the handler does
            // nothing unless that item is usable. In that case no help button, title, screen or
            // log entry is set.
            if (!RadMenuItemSaveExitHavale.IsEnabled || !RadMenuItemSaveExitHavale.IsVisible) return;
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "storageEnterExitExitHavale";
            TitleForm = Lang.ChangLanguage("Main.StorageArrivalAndDepartureTransfersOut", "انبارداری - ثبت حواله خروج");
            OpenNewUc();
            ucHavale uc = new ucHavale(35, dkpCenter);
            openWindowModel(uc);
            new ClassSettings().SaveLog(Operation.storageEnterExitExitHavale);
        }



        private void RMIstorageEnterExitEditeHavale_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "storageEnterExitEditeHavale";
            TitleForm = Lang.ChangLanguage("Main.EditTheEntryAndExitStorage", "انبارداری - ویرایش حواله ورود");
            OpenNewUc();
            // The havale editor receives only the mode number, without dkpCenter.
            ucEditHavale uc = new ucEditHavale(34);
            openWindowModel(uc);
            new ClassSettings().SaveLog(Operation.storageEnterExitEditHavale);
        }

        private void RMIstorageEnterExitExiteHavaleEdit_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "storageEnterExitExiteHavaleEdit";
            TitleForm = Lang.ChangLanguage("Main.StorageArrivalAndDepartureTransfersOutEdit", " انبارداری - ویرایش حواله خروج"); ;
            OpenNewUc();
            // Same editor as the entry-havale edit handler, differing only in passing 35 instead
            // of 34.
            ucEditHavale uc = new ucEditHavale(35);
            openWindowModel(uc);
            new ClassSettings().SaveLog(Operation.storageEnterExitExitHavaleEdit);

        }

        #endregion
        private void RRBRelocationProductTransfer_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "TransferRelocationProduct";
            TitleForm = Lang.ChangLanguage("General.Transfer", "جا\u200Cبه\u200Cجایی کالا");
            OpenNewUc();
            // The relocation screen takes only the panel and no mode number.
            ucRelocationProduct uc = new ucRelocationProduct(dkpCenter);
            openWindowModel(uc);
            new ClassSettings().SaveLog(Operation.TransferRelocationProduct);
        }

        private void RadMenuItemEditEnterProduct_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "StorageEditEnterProduct";
            TitleForm = Lang.ChangLanguage("Main.EditWarehousingGoods", "انبارداری ویرایش ورود کالا");
            OpenNewUc();
            // Here the panel comes first and the mode number second, the reverse of
            // ucEnterExitProduct's argument order; the four edit handlers pass 34 to 37 in turn.
            ucEditEnterExitProduct uc = new ucEditEnterExitProduct(dkpCenter, 34);
            openWindowModel(uc);
            new ClassSettings().SaveLog(Operation.StorageEditEnterProduct);
        }

        private void RMIStorageEditExitProduct_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "StorageEditExitProduct";
            TitleForm = Lang.ChangLanguage("Main.EditStorageTransit", "ویرایش خروج کالا از انبار");
            OpenNewUc();
            ucEditEnterExitProduct uc = new ucEditEnterExitProduct(dkpCenter, 35);
            openWindowModel(uc);
            new ClassSettings().SaveLog(Operation.StorageEditExitProduct);
        }

        private void RMIStorageEditReturnEnterProduct_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "StorageEditReturnEnterProduct";
            TitleForm = Lang.ChangLanguage("Main.StorageModifyTheReturnOfGoods", " ویرایش برگشت از ورود کالا به انبار");
            OpenNewUc();
            ucEditEnterExitProduct uc = new ucEditEnterExitProduct(dkpCenter, 36);
            openWindowModel(uc);
            new ClassSettings().SaveLog(Operation.StorageEditReturnEnterProduct);
        }

        private void RMIStorageEditReturnExitProduct_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "StorageEditReturnExitProduct";
            TitleForm = Lang.ChangLanguage("Main.StorageModifyTheReturnOfTransit", " ویرایش برگشت از خروج کالا به انبار");
            OpenNewUc();
            ucEditEnterExitProduct uc = new ucEditEnterExitProduct(dkpCenter, 37);
            openWindowModel(uc);
            new ClassSettings().SaveLog(Operation.StorageEditReturnExitProduct);
        }

        private void RRBStorageEditRelocationTransferProduct_Click_1(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "StorageEditRelocationTransferProduct";
            TitleForm = Lang.ChangLanguage("Main.StorageModifyTheMovementOfGoods", " ویرایش جا\u200Cبه\u200Cجایی کالا");
            OpenNewUc();
            // The defaults leave RelocationID null, so the blank relocation editor opens.
            openWindowModel(loadStorageRelocationConfirm());
            new ClassSettings().SaveLog(Operation.StorageEditRelocationTransferProduct);
        }

        /// <summary>
        /// Unlike the other user handlers, this one does not call OpenNewUc before opening the user
        /// definition screen.
        /// </summary>
        private void RRBUsersOperationUserDef_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "UsersOperationUserDef";
            TitleForm = Lang.ChangLanguage("Main.UsersUserDefinedActions", " عملیات  کاربران - تعریف کاربر");
            ucUsers uc = new ucUsers();
            openWindowModel(uc);
            new ClassSettings().SaveLog(Operation.UsersOperationUserDef);
        }

        private void RRBUsersOperationUserEdit_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "UsersOperationUserEdit";
            TitleForm = Lang.ChangLanguage("Main.UsersEditTheUser", " عملیات کاربران - ویرایش کاربر");
            OpenNewUc();
            // Fully qualified because two classes named ucSearchUsers are in scope, from the
            // fld_Edit and fld_UserPerformance namespaces, and the short name would be ambiguous.
            DefinitionsWindows.fld_Users.fld_Edit.ucSearchUsers uc = new DefinitionsWindows.fld_Users.fld_Edit.ucSearchUsers();
            this.openWindowModel(uc);
            new ClassSettings().SaveLog(Operation.UsersOperationUserEdit);
        }

        private void RadRibbonButtonDelete_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "UsersOperationUserDelete";
            TitleForm = Lang.ChangLanguage("Main.MembersDeletionUser", "کاربران - عملیات حذف کاربر");
            OpenNewUc();
            // The same search control as the edit handler, built with true; the Header and log
            // entry mark this as the delete action.
            DefinitionsWindows.fld_Users.fld_Edit.ucSearchUsers uc = new DefinitionsWindows.fld_Users.fld_Edit.ucSearchUsers(true);
            openWindowModel(uc);
            new ClassSettings().SaveLog(Operation.UsersOperationUserDelete);
        }

        private void RRBUsersOperationDetailOperation_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "UsersOperationDetailOperation";
            TitleForm = Lang.ChangLanguage("Main.MembersOfIndividualUsers", "کاربران - عملکرد فردی کاربران");
            OpenNewUc();
            // The fld_UserPerformance ucSearchUsers, not the one the edit and delete handlers use.
            DefinitionsWindows.fld_Reports.fld_UserPerformance.ucSearchUsers uc = new DefinitionsWindows.fld_Reports.fld_UserPerformance.ucSearchUsers();
            openWindowModel(uc);
            new ClassSettings().SaveLog(Operation.UsersOperationDetailOperation);
        }

        private void RRBUsersOperationAllOperation_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;

            Header = "UsersOperationAllOperation";
            TitleForm = Lang.ChangLanguage("Main.MembersOverallPerformanceUsers", "کاربران  -  عملکرد کلی کاربران");
            OpenNewUc();
            ucActionUser uc = new ucActionUser();
            openWindowModel(uc);
            new ClassSettings().SaveLog(Operation.UsersOperationAllOperation);
        }

        private void RRBUsersUsersLimitationToCode_Click(object sender, RoutedEventArgs e)
        {
            // Same guard as the exit-havale handler, keyed to RadRibbonButtonLimitUser; like the
            // user definition handler, this one also skips OpenNewUc.
            if (!RadRibbonButtonLimitUser.IsEnabled || !RadRibbonButtonLimitUser.IsVisible) return;

            btnfileHelp.Visibility = Visibility.Visible;

            Header = "UsersUsersLimitationToCode";
            TitleForm = Lang.ChangLanguage("Main.LimitUsersAccessToTheCode", " کاربران - محدودیت دسترسی کاربران به کدها  ");
            ucLimitedUsers uc = new ucLimitedUsers();
            openWindowModel(uc);
            new ClassSettings().SaveLog(Operation.UsersUsersLimitationToCode);

        }
    }
}
