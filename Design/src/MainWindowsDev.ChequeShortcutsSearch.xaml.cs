/*
 * Maps ribbon and menu clicks, keyboard shortcuts and requests raised by shared-library controls
 * to the screens they open. Most menu handlers follow one pattern: show the help button, set
 * Header and a localized TitleForm, build a user control, hand it to openWindowModel and record a
 * log entry. winMain_KeyDown looks up a stored shortcut record and, through reflection, creates
 * the control or window it names, choosing constructor arguments from whichever values the record
 * holds. CallFormFromShareDll takes an integer form-type code and opens the matching edit control
 * inside a new modal window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;

using System.Linq;
using System.Windows.Documents;
using System.Windows.Interop;

using System.Net.NetworkInformation;
using System.Windows.Media.Animation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using Design.Classes;
using System.Data.Entity;

namespace Design
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindowsDev : Window
    {
        /// <summary>
        /// Each menu handler sets Header, TitleForm and the help button before calling
        /// openWindowModel, so the values are already in place when the new control is shown.
        /// </summary>
        private void RadMenuItemChequOudat_Click(object sender, RoutedEventArgs e)
        {

            btnfileHelp.Visibility = Visibility.Visible;
            Header = "RegisterChequOudat";
            TitleForm = Lang.ChangLanguage("Message.ReturningCheque", " عملیات عودت چک");
            // The same ucShowChequOperation control backs three handlers; only the integer passed
            // to its constructor differs (4 here, 1 and 5 in the next two handlers).
            Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.ucShowChequOperation frm = new Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.ucShowChequOperation(4);
            openWindowModel(frm);
            // SaveLog gets a different first number in each handler and 0 as its second argument;
            // some handlers in this file make no SaveLog call.
            new DataBase.ClassSettings().SaveLog(580, 0);
        }
        private void RadMenuItemChequOperation_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "RegisterChequOperation";
            TitleForm = Lang.ChangLanguage("General.ShowChequoperation", "مشاهده عملکرد چک");
            Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.ucShowChequOperation frm = new Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.ucShowChequOperation(1);
            openWindowModel(frm);
            new DataBase.ClassSettings().SaveLog(581, 0);
        }
        private void RRBEditCheckAffairs_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "RegisterChequAffairs";
            TitleForm = Lang.ChangLanguage("General.CheckAffairs", "ویرایش عملیات چک");
            Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.ucShowChequOperation frm = new Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.ucShowChequOperation(5);
            openWindowModel(frm);
            new DataBase.ClassSettings().SaveLog(582, 0);
        }
        private void RadMenuItemFactorGroup_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "RegisterFactorGroup";
            TitleForm = Lang.ChangLanguage("General.FactorGroup", " عملیات دسته فاکتور");
            Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.ucDefineFactorGroup frm =  new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.ucDefineFactorGroup();
            openWindowModel(frm);
            new DataBase.ClassSettings().SaveLog(574, 0);
        }
        private void RadMenuItemChequGroup_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "RegisterChequGroup";
            TitleForm = Lang.ChangLanguage("General.ChequGroup", " عملیات دسته چک");
            Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.ucChequGroup frm = new Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.ucChequGroup();
            openWindowModel(frm);
            new DataBase.ClassSettings().SaveLog(575, 0);
        }
        private void RadRibbonButtonShortCut_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            Header = "RegisterShortCutKey";
            TitleForm = Lang.ChangLanguage("General.ShortcutKey", "تنظیمات کلیدهای میانبر");
            Design.DefinitionsWindows.fld_Settings.fld_SystemSettings.ucShortCutKeys frm = new Design.DefinitionsWindows.fld_Settings.fld_SystemSettings.ucShortCutKeys();
            openWindowModel(frm);
            new DataBase.ClassSettings().SaveLog(586, 0);
        }

        /// <summary>
        /// Main-window key handler that runs stored keyboard shortcuts. Any exception raised while
        /// loading or creating the target form is caught and passed to ClassExceptions.
        /// </summary>
        private void winMain_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                // While IsSystemDeleteData is true, every key press is ignored, including the
                // function keys handled further down.
                if (!IsSystemDeleteData)
                {

                    // pal holds the upper-cased key name, such as "D1" for the top-row 1 or
                    // "LEFTSHIFT", and is matched against stored shortcuts and the Shift cases
                    // below.
                    String pal = e.Key.ToString().ToUpper();

                    // WPF reports Alt combinations and F10 as Key.System. Marking them handled
                    // stops the default system-menu behaviour, and they skip the shortcut lookup.
                    if (e.Key == Key.System)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        // The modifier state as lower-case text, for example "control" or "shift",
                        // or "control, shift" when both are held. It is paired with pal to find a
                        // stored shortcut.
                        String ShortcutKey = Keyboard.Modifiers.ToString().ToLower();
                        Design.DefinitionsWindows.fld_Settings.fld_SystemSettings.csShortcut shrtcut = new Design.DefinitionsWindows.fld_Settings.fld_SystemSettings.csShortcut();


                        // The check that IsPossibleToInsert returns false, together with the out
                        // value replacing shrtcut, is what drives the code below: the returned
                        // record's ShortCut_ControlID names the control to open. When it returns
                        // true, only the Shift handling in the else branch runs.
                        if (shrtcut.IsPossibleToInsert(pal, ShortcutKey, out shrtcut) == false)
                        {
                            // With no record returned there is nothing to open. The early return
                            // also skips the function-key dispatch at the end of this method.
                            if (shrtcut == null)
                                return;
                            // The AllControl row describes the target: the assembly name, the full
                            // type name, a title and up to three optional constructor values.
                            AccountingDataContext.AllControl ControlPass = new DataBase.GetFromDatabase.GetCodeConfig().LoadControlMain(shrtcut.ShortCut_ControlID);

                                // The assembly is loaded by name and the type is found by its full
                                // name, so a row can point at any form type the loader can
                                // resolve.
                                System.Reflection.Assembly assem = System.Reflection.Assembly.Load(ControlPass.Control_Assembly);
                                System.Type _type = assem.GetType(ControlPass.Control_Name);
                                var values = new object[0];
                                // Constructor arguments come from whichever values are set, in a
                                // fixed order. For example, intValue=4 with intValue2=2 and no
                                // boolValue gives {4, 2}. intValue2 is used only together with
                                // intValue, so a row holding only intValue2 falls back to the
                                // parameterless constructor.
                                if (ControlPass.Control_intValue != null && ControlPass.Control_boolValue != null && ControlPass.Control_intValue2 != null)
                                {
                                    values = new object[] { ControlPass.Control_intValue, ControlPass.Control_boolValue, ControlPass.Control_intValue2 };
                                }
                                else if (ControlPass.Control_intValue != null && ControlPass.Control_boolValue != null)
                                {

                                    values = new object[] { ControlPass.Control_intValue, ControlPass.Control_boolValue };

                                }
                                else if (ControlPass.Control_intValue != null && ControlPass.Control_intValue2 != null)
                                {
                                    values = new object[] { ControlPass.Control_intValue, ControlPass.Control_intValue2 };

                                }
                                else if (ControlPass.Control_intValue != null)
                                {
                                    values = new object[] { ControlPass.Control_intValue };
                                }
                                else if (ControlPass.Control_boolValue != null)
                                {
                                    values = new object[] { ControlPass.Control_boolValue };
                                }
                                TitleForm = ControlPass.Control_Title;
                                // With no arguments, the parameterless constructor is used.
                                if (values.Length == 0)
                                {
                                    object controlInstance = Activator.CreateInstance(_type);
                                    Type Main = controlInstance.GetType();
                                    // Only the direct base type's name is compared. A type whose
                                    // direct base is not named UserControl is cast to Window and
                                    // shown as a separate, non-modal window.
                                    if (Main.BaseType.Name == "UserControl")
                                    {
                                        UserControl b = (UserControl)controlInstance;
                                        openWindowModel(b);
                                    }
                                    else
                                    {

                                        Window g = (Window)controlInstance;
                                        g.Show();
                                    }


                                }
                                else
                                {
                                    // Activator picks the constructor whose parameters match the
                                    // boxed argument values, for example (int, bool) for a
                                    // two-value row holding intValue and boolValue.
                                    object controlInstance = Activator.CreateInstance(_type, values);
                                    Type Main = controlInstance.GetType();
                                    // Only in this branch, any public instance field named
                                    // frmPassShow, frmPass or frmpass is set to this window,
                                    // giving the created form a reference back to the main window.
                                    System.Reflection.FieldInfo[] fields = _type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                                    foreach (System.Reflection.FieldInfo field in fields)
                                        if (field.Name == "frmPassShow" || field.Name == "frmPass" || field.Name == "frmpass")
                                        {
                                            field.SetValue(controlInstance, this);
                                        }

                                    if (Main.BaseType.Name == "UserControl")
                                    {

                                        UserControl b = (UserControl)controlInstance;
                                        openWindowModel(b);
                                    }
                                    else
                                    {
                                        Window g = (Window)controlInstance;
                                        g.Show();
                                    }
                                }
                        }
                        else
                        {
                            // When no stored shortcut exists for the combination, Shift+1 locks
                            // the page. The LEFTSHIFT check ignores the Shift key being pressed on
                            // its own.
                            if (ShortcutKey == "shift" && pal != "LEFTSHIFT")
                            {
                                switch (pal)
                                {
                                    case "D1":
                                        LockPage();
                                        break;
                                }
                            }
                        }
                    }
                    // In WPF's Key enumeration, 90 to 101 are F1 to F12. F10 arrives as
                    // Key.System, so it is detected through SystemKey instead. This dispatch runs
                    // even after a stored shortcut has opened a form.
                    if (((int)e.Key >= 90 && (int)e.Key <= 101) || e.SystemKey == Key.F10)
                    {


                        new FunctionKeyShortcut().FunctionKey(e.Key, this);


                    }

                }
            }
            catch (Exception exp)
            {
                // Reflection failures such as an unknown assembly or type, a missing matching
                // constructor, or a failed cast all end here.
                SharedDLL.ClassExceptions.exeption(exp, " ");
            }
        }

        /// <summary>
        /// Walks every AllControl row and creates each type with the same argument rules as
        /// winMain_KeyDown, without showing anything. An exception from any row stops the loop and
        /// is not caught here.
        /// </summary>
        private void TestAllShortcuts()
        {
            
            List<AccountingDataContext.AllControl> read = DataBase.ClassDataBaseAsan7.asan_dbAsan7.AllControls.ToList();
            for (int i=0;i<read.Count;i++)
            {
                AccountingDataContext.AllControl o = read[i];
                // The type lookup and the choice of constructor arguments mirror the shortcut
                // handler above, so a row that passes here can also be created from a key press.
                System.Reflection.Assembly assem = System.Reflection.Assembly.Load(o.Control_Assembly);
                System.Type _type = assem.GetType(o.Control_Name);
                var values = new object[0];
                if (o.Control_intValue != null && o.Control_boolValue != null && o.Control_intValue2 != null)
                {
                    values = new object[] { o.Control_intValue, o.Control_boolValue, o.Control_intValue2 };
                }
                else if (o.Control_intValue != null && o.Control_boolValue != null)
                {

                    values = new object[] { o.Control_intValue, o.Control_boolValue };

                }
                else if (o.Control_intValue != null && o.Control_intValue2 != null)
                {
                    values = new object[] { o.Control_intValue, o.Control_intValue2 };

                }
                else if (o.Control_intValue != null)
                {
                    values = new object[] { o.Control_intValue };
                }
                else if (o.Control_boolValue != null)
                {
                    values = new object[] { o.Control_boolValue };
                }
               
                // The created instances are not kept. The loop checks only that each row can be
                // constructed.
                if (values.Length == 0)
                {
                    
                    object controlInstance = Activator.CreateInstance(_type);
                  
                }
                else
                {
                    
                    object controlInstance = Activator.CreateInstance(_type, values);
                  
                }
            }
            MessageBox.Show("EEEEEEEEEEEEEiiiiiiiiiiiiiivvvvvvvvaaaaaaaaaaaaaaaaaaaaaallllllllllll");
        }

        #region منوهای دسترسی سریع درون فرم مین
        //مرتب سازی سند
        private void RadRibbonButtonSortDocument_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
        
             // TitleForm is set before Header here, the reverse of the order in the handlers
             // above. This handler makes no SaveLog call.
             TitleForm = Lang.ChangLanguage("General.SortDocument", "مرتب سازی سند");
            Header = "RadRibbonButtonSortDocument";
            Design.DefinitionsWindows.fld_Settings.fld_Standard.ucSortDocumentNumber f = new Design.DefinitionsWindows.fld_Settings.fld_Standard.ucSortDocumentNumber();
            openWindowModel(f);

        }
        //تمدید لیست گارانتی
        private void RadMenuItemGuaranty_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            
             TitleForm = Lang.ChangLanguage("General.Garanti", "تمدید گارانتی");
            Header = "RadMenuItemGuaranty";
            Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.ucGuaranty f = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.ucGuaranty();
            openWindowModel(f);
            new DataBase.ClassSettings().SaveLog(595, 0);
        }
        //پوسته برنامه
      
        private void RadRibbonButtonTheme_Click(object sender, RoutedEventArgs e)
        {
            btnfileHelp.Visibility = Visibility.Visible;
            // TitleForm is set from a localization key plus the default text passed alongside it.
            TitleForm = Lang.ChangLanguage("General.ShortCutKey", "پوسته برنامه");
                     
            Header = "RadRibbonButtonTheme";
            Design.DefinitionsWindows.fld_Settings.fld_Theme.ucThemeEditor fTheme = new Design.DefinitionsWindows.fld_Settings.fld_Theme.ucThemeEditor();
            openWindowModel(fTheme);
        }
      //گزارش کارکرد جزئیات کارت پرسنلی
        private void RMIpayrollreportdetilkarkard_Click(object sender, RoutedEventArgs e)
        {
            // Exceptions from building the report control are caught and reported instead of
            // reaching the menu.
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
           
                TitleForm = Lang.ChangLanguage("General.bill", "گزارش کارکرد پرسنل");

                Header = "RMIpayrollreportdetilkarkard";
                // OpenNewUc runs after Header and TitleForm are set and before the report control
                // is created and opened.
                OpenNewUc();

                ReportPayroll.ReportDetialkarkard a = new ReportPayroll.ReportDetialkarkard();
                openWindowModel(a);
            }
            catch (Exception x)
            {
                SharedDLL.ClassExceptions.exeption(x, " ");
            }

        }

        //خروجی ttm
        private void RadRibbonButtonTTMS_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnfileHelp.Visibility = Visibility.Visible;
                // The question window is modal, so ResultTtms is read only after it closes.
                Design.DefinitionsWindows.fld_Reports.fld_TTMS.winAskTTMS WnTtms = new Design.DefinitionsWindows.fld_Reports.fld_TTMS.winAskTTMS();
                     WnTtms.ShowDialog();
                // ResultTtms 1 opens the older tax-output control and 2 opens UcFillTaxToTTMS96.
                // Any other result opens nothing.
                if (WnTtms.ResultTtms == 1)
                {
                    TitleForm = Lang.ChangLanguage("General.tax", "خروجی مالیات سال 1395 و قبل از آن");

                    Header = "RadRibbonButtonTTMS";
                    OpenNewUc();
                    Design.DefinitionsWindows.fld_Reports.fld_TTMS.UcFillTaxToTTMS b = new Design.DefinitionsWindows.fld_Reports.fld_TTMS.UcFillTaxToTTMS();
                    openWindowModel(b);
                }
                else if (WnTtms.ResultTtms == 2)
                {
                    TitleForm = Lang.ChangLanguage("General.tax", "خروجی مالیات سال 1396 به بعد");

                    Header = "RadRibbonButtonTTMS96";
                    OpenNewUc();
                    Design.DefinitionsWindows.fld_Reports.fld_TTMS.UcFillTaxToTTMS96 b = new Design.DefinitionsWindows.fld_Reports.fld_TTMS.UcFillTaxToTTMS96();
                    openWindowModel(b);
                }
                // This log entry is written whatever ResultTtms was, including when no control was
                // opened.
                new DataBase.ClassSettings().SaveLog(709, 0);

            }
            catch (Exception x)
            {
                SharedDLL.ClassExceptions.exeption(x, " ");
            }

        }

        #endregion

        #region پنجره ها و  عملیاتهای فعال

        private void RadDockingToolbars_ActivePaneChanged(object sender, Telerik.Windows.Controls.Docking.ActivePangeChangedEventArgs e)
        {

        }


        #endregion

        #region سایرمنوها

        private void RadRibbonViewTop_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
        //خروج
        private void RibbonApplicationMenuItem_Click(object sender, RoutedEventArgs e)
        {
            
            // Shutting down the application closes every window, not only this one.
            Application.Current.Shutdown();
        }

        #endregion

        private void RRBReportJurnalNote2_Click_1(object sender, RoutedEventArgs e)
        {

        }



        private void RadRibbonComboBox_Language_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        public Boolean dkp { get; set; }
        public int refer { get; set; }

        /// <summary>
        /// Unloaded is a routed event, so an unload raised by a child element reaches this handler.
        /// When its OriginalSource is a ClassCallForm, the values it carries are turned into a form
        /// request.
        /// </summary>
        private void dkpCenter_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any other unloading element yields null here and is ignored.
                SharedDLL.fld_ControlClass.ClassCallForm Bundle = e.OriginalSource as SharedDLL.fld_ControlClass.ClassCallForm;
                if (Bundle != null)
                {
                    // No file list is passed, so a form type 1012 request from this path opens the
                    // attachment window with a null list.
                    CallFormFromShareDll(Bundle.formType, Bundle.idforCall, Bundle.NumForcall, Bundle.fishId, Bundle.ReferId);
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }

        }

        /// <summary>
        /// Dispatches on _formType and opens the matching edit screen as a modal dialog. A code
        /// matching no branch does nothing. _referId defaults to the caller's value, and lstFile is
        /// used only by code 1012.
        /// </summary>
        private void CallFormFromShareDll(int? _formType,int? _idforCall,int? _NumForcall,decimal? _fishId,int _referId, List<SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.csFileAttach> lstFile = null)
        {
            try
            {
             
                //اصلاحیه سند
                if (_formType == 1000)
                {
                    // Branches that read _idforCall.Value throw InvalidOperationException when the
                    // id is null. The catch below reports it, and no window opens.
                    Design.DefinitionsWindows.fld_Edits.fld_Register.ucEditAccountingDocument frm= new Design.DefinitionsWindows.fld_Edits.fld_Register.ucEditAccountingDocument(_idforCall.Value, 0, true,false,false);

                    // Each user control is wrapped in a new centered Window. ShowDialog blocks
                    // until it closes, so this method returns only after the edit is finished.
                    Window wind = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = frm };
                    wind.ShowDialog();
                }
                //اصلاحیه فاکتور
                else if (_formType==2000)
                {
                    Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor frm = new Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor(_idforCall.Value,0, _referId);

                    Window wind = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = frm };
                    wind.ShowDialog();
                }
                // اصلاحیه دریافت
                else if (_formType == 3000)
                {

                    // A new ucReceive instance is passed into ucEditRecive as its third argument.
                    Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive frm = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditRecive(_idforCall.Value, 0,new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive (),true,false);
                    Window wind = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = frm };
                    wind.ShowDialog();
                }

                //اصلاحیه  پرداخت
                else if (_formType == 4000)
                {
                    Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay frm = new Design.DefinitionsWindows.fld_Edits.fld_Pay.ucEditPay(_idforCall.Value, 0, true,false,false );
                    Window wind = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = frm };
                    wind.ShowDialog();
                }
                //  عملیات بانکی
                else if (_formType == 5000)
                {
                    Design.DefinitionsWindows.fld_Edits.fld_Register.ucEditBankOperation frm = new Design.DefinitionsWindows.fld_Edits.fld_Register.ucEditBankOperation(_idforCall.Value, true, false, 0,0);
                    Window wind = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = frm };
                    wind.ShowDialog();
                }
                //تراز سند افتتاحیه 
                else if (_formType == 1001)
                {
                    Design.DefinitionsWindows.fld_Edits.fld_Register.ucEditAccountingDocument frm = new Design.DefinitionsWindows.fld_Edits.fld_Register.ucEditAccountingDocument(_idforCall.Value, 0, false,false,false);
                    // Only the 1001 and 1014 branches copy the main window's font size and family
                    // to the dialog. The other dialogs keep default fonts.
                    Window wind = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = frm, FontSize = this.FontSize, FontFamily = this.FontFamily };
                    wind.ShowDialog();
                }
                //اصلاحیه فاکتور خرید 
                else if (_formType == 7000)
                {
                    Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor frm = new Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor(_idforCall.Value, _NumForcall.Value, true, false,false,false, null);

                    Window wind = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = frm };
                    wind.ShowDialog();
                }
                //اصلاحیه پیش فاکتور خرید 
                else if (_formType == 6000)
                {

                    // tyle and Op are passed to ucEditPishFactor unchanged, as the third and
                    // second constructor arguments.
                    int tyle = 6;

                    int Op = 33;
                    // Convert.ToDecimal on a null nullable int returns 0, so a missing id opens
                    // the control with id 0 instead of throwing.
                    Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditPishFactor frm = new Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditPishFactor(Convert.ToDecimal(_idforCall), Op, tyle,false);
                    Window wind = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = frm};
                    wind.ShowDialog();
                }
                //حواله جابجایی
                else if (_formType == 1005)
                {

                    // Branches using ?? 0 open their control with id 0 or fish id 0 when those
                    // values are null, rather than failing the way the .Value branches do.
                    Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditRelocationProduct frm = new Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditRelocationProduct(_idforCall?? 0,_fishId??0 ,false );
                    Window wind = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = frm };
                    wind.ShowDialog();
                }
                //حواله ورود و خروج
                else if (_formType == 1006)
                {

                    Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditEnterExitProduct frm = new Design.DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditEnterExitProduct(_idforCall ?? 0,_referId, _fishId ?? 0, false);
                    Window wind = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = frm };
                    wind.ShowDialog();
                }
                //حواله بنگاه
                else if (_formType == 1007)
                {

                    // _referId is passed first, then false, 56 and the id, defaulting to 0 when
                    // null.
                    Design.DefinitionsWindows.fld_Bongah.ucHavaleBongah frm = new Design.DefinitionsWindows.fld_Bongah.ucHavaleBongah(_referId, false, 56, _idforCall ?? 0);
                    Window wind = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = frm };
                    wind.ShowDialog();
                }
                //حواله انتقالی بنگاه
                else if (_formType == 1008)
                {

                    Design.DefinitionsWindows.fld_Bongah.ucTransferBongah frm = new Design.DefinitionsWindows.fld_Bongah.ucTransferBongah(_referId, false, true,_idforCall??0);
                    Window wind = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = frm };
                    wind.ShowDialog();
                }
                //تولید
                else if (_formType == 1010)
                {

                    Design.DefinitionsWindows.fld_Produce.fld_registernew.ucProduceRegister frm = new Design.DefinitionsWindows.fld_Produce.fld_registernew.ucProduceRegister(0,"",false,_idforCall.Value,true);
                    Window wind = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = frm };
                    wind.ShowDialog();
                }
                //ویرایش حواله در انبار
                else if (_formType == 1011)
                {

                    Design.DefinitionsWindows.fld_Storage.fld_EditHavale.ucEditHavale frm = new Design.DefinitionsWindows.fld_Storage.fld_EditHavale.ucEditHavale( _referId, _idforCall??0,_fishId??0,true);
                    Window wind = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = frm };
                    wind.ShowDialog();
                }
                //ShowAttachment
                else if (_formType == 1012)
                {
                    
                    // The attachment window is a Window itself, so it is shown directly rather
                    // than wrapped, with lstFile as given (possibly null).
                    Design.DefinitionsWindows.winFileAttachment fa = new  Design.DefinitionsWindows.winFileAttachment(lstFile,0,0,false);
                    fa.ShowDialog();
                }
                //حواله جابجایی
                else if (_formType == 1013)
                {
                    Design.DefinitionsWindows.fld_Storage.fld_EditHavale.ucEditRelocationHavale frm = new Design.DefinitionsWindows.fld_Storage.fld_EditHavale.ucEditRelocationHavale(_idforCall??0,_fishId??0,true);
                    Window wind = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = frm };
                    wind.ShowDialog();
                }
                //ویرایش سند جاری
                else if (_formType == 1014)
                {
                    // Differs from code 1000 only in the fourth constructor argument (true instead
                    // of false) and in copying the main window's font settings.
                    Design.DefinitionsWindows.fld_Edits.fld_Register.ucEditAccountingDocument frm = new Design.DefinitionsWindows.fld_Edits.fld_Register.ucEditAccountingDocument(_idforCall.Value, 0, true,true,false);
                    Window wind = new Window() { WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen, Content = frm, FontSize = this.FontSize, FontFamily = this.FontFamily };
                    wind.ShowDialog();

                }

            }
            catch (Exception ex)
            {
                // Any failure while building or showing a dialog is reported here instead of
                // reaching the Unloaded handler.
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }
        private void SearchMenu_KeyUp(object sender, KeyEventArgs e)
        {
            // Only the End key reacts. Other keys pass through.
            if (e.Key == System.Windows.Input.Key.End)
            {
                MessageBox.Show("");
            }
        }
        /// <summary>
        /// The combo box lists every lstAccessMenu entry without the IsVisibility filter used by
        /// the AutoCompleteBox below.
        /// </summary>
        private void SearchMenudd_Loaded(object sender, RoutedEventArgs e)
        {
            (sender as ComboBox).ItemsSource = lstAccessMenu;
        }

        /// <summary>
        /// Only visible menu entries are offered, and only their Description text, so a selection
        /// is identified by that description.
        /// </summary>
        private void SearchMenuSSS_Loaded(object sender, RoutedEventArgs e)
        {
            (sender as AutoCompleteBox).ItemsSource = lstAccessMenu.Where(w=>w.IsVisibility).Select(p => p.Description);
            // Keeps a reference to the search box so other code can reach it later.
            AtSearchHeader = sender as AutoCompleteBox;
        }

        private void SearchMenuSSS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Stores the box's current text instead of a selected object, matching the
            // description-only items set in the Loaded handler.
            KeyNameOfSelectedInsearchFrm = (sender as AutoCompleteBox).Text;
            
        }

        private void RadSplitContainerRight_Loaded_1(object sender, RoutedEventArgs e)
        {
            // The checks below read only the local defaultsetting list.
            List<AccountingDataContext.SettingsGeneral> defaultsetting = new List<AccountingDataContext.SettingsGeneral>();

            try
            {
                if (defaultsetting.Count > 0)
                {
                    // The right split container is collapsed only when an entry with code 301
                    // exists and its bool value is true. Otherwise the container keeps its
                    // visibility.
                    if (defaultsetting.Where(w => w.SettingsGeneral_Code.Value == 301).FirstOrDefault() != null)
                    {
                        if (defaultsetting.Where(w => w.SettingsGeneral_Code.Value == 301).FirstOrDefault().SettingsGeneral_boolValue == true)
                        {
                            RadSplitContainerRight.Visibility = Visibility.Collapsed;
                        }
                    }

                }

            }
            catch (Exception x)
            {
                SharedDLL.ClassExceptions.exeption(x,"");
            }
        }
    }
}
