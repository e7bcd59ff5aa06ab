/*
 * Shows one customer's currency statement between two optional dates in a grid, with printing,
 * export and drill-down from it. The constructor stores the customer, date range, Float_ID and
 * host object, fills the header text blocks and loads rows through FillList, and F2 later reloads
 * them with the same values. Print buttons are built when the split button loads, and each one
 * sends its Tag, the grid rows and the date range to csPrintPrepare. The show-document and
 * show-action buttons read the selected row, look up a loader method by name on frmPass through
 * reflection and host the returned content in a modal window. For bank operations, SetEvent fills
 * EventEdit and EventDelete first, and both are passed to that loader.
 */
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Xpf.Printing;
using DevExpress.XtraPrinting;
using SharedDLL.DocumentEngine.OperationLoad;
using System.Drawing.Printing;
using Stimulsoft.Report.Export;
using Report.fld_Report;
using System.Windows.Input;
namespace Report.SQLReport.Controls.CardIndex
{
    /// <summary>
    /// کاربر کنترل مربوط به کارتکس مشتری ارزی
    /// </summary>
    public partial class ucCurrencyCustomerCardex : UserControl
    {

        #region اعضا
        /// <summary>
        /// Replaced by the constructor argument. Its Customer_ID drives the query, its ID the
        /// printout, and its NameFamily and Code the header.
        /// </summary>
        private csCustomer customer = new csCustomer();
        /// <summary>
        /// A null start or end date leaves that side of the range open. The header then shows a
        /// placeholder, and the null is passed unchanged to the query and print calls.
        /// </summary>
        private DateTime? startdate;
        private DateTime? EndDate;
        /// <summary>
        /// Passed through unchanged to GetCurrencyCustomerCardex, and null is allowed.
        /// </summary>
        private int? Float_ID;
        /// <summary>
        /// Report title given to CustomerCardexPrint. The constructor sets it after FillList, which
        /// does not read it.
        /// </summary>
        private string Headerst = "";
        /// <summary>
        /// Key passed to GetPrintFile to choose which print options fill the drop-down.
        /// </summary>
        private int atf = 8;
        /// <summary>
        /// تنظیم چند زبانه
        /// </summary>

        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Host object whose loader methods are looked up by name and invoked through reflection.
        /// When it is null, the show-document and show-action buttons do nothing.
        /// </summary>
        private object frmPass;
        /// <summary>
        /// EventEdit and EventDelete are set by SetEvent before each loadBankOperationConfirm call; a Refer it does not map sets both to 0.
        /// </summary>
        int EventEdit = 0;
        int EventDelete = 0;
        #endregion
        /// <summary>
        /// سازنده
        /// </summary>
        public ucCurrencyCustomerCardex(csCustomer _customer, DateTime? _startdate, DateTime? _EndDate, int? _Float_ID, object _frmPass = null)
        {
            // These fields are assigned before FillList runs below, because the query reads the
            // customer, dates and Float_ID from them.
            startdate = _startdate;
            EndDate = _EndDate;
            customer = _customer;
            Float_ID = _Float_ID;
            frmPass = _frmPass;
            InitializeComponent();

            txbCustomerName.Text = _customer.NameFamily;
            txbCustomercode.Text = _customer.Code.ToString();
            // In the custom format, '/' is replaced by the current culture's date separator, and
            // the digits follow the current culture's calendar.
            txbFromDate.Text = startdate.HasValue ? startdate.Value.ToString("yyyy/MM/dd") : "   ابتدا   ";
            txbToDate.Text = EndDate.HasValue ? EndDate.Value.ToString("yyyy/MM/dd") : "   انتها   ";
            FillList();
            Headerst = "صورتحساب اشخاص ارزی";
        }

        #region متد ها
        /// <summary>
        /// پر کردن لیست
        /// </summary>
        private void FillList()
        {
            try
            {
                // Loads rows for the current user, the customer's Customer_ID, the date range and
                // Float_ID. If the query throws, the exception goes to ClassExceptions.exeption
                // before ItemsSource is touched, so the grid keeps its previous rows.
                var _ListCardex = new ClassFillMyForm().GetCurrencyCustomerCardex(SharedClassStatic.USID, customer.Customer_ID, startdate, EndDate, Float_ID);
                // Setting null first makes the assignment below always a change of value, even
                // when the same list instance comes back.
                grdCardex.ItemsSource = null;
                grdCardex.ItemsSource = _ListCardex;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared first because Loaded can fire again when the control is re-added to the
                // visual tree, and without this the buttons would be added twice.
                stpPrint.Children.Clear();
                var items = new csReportFilePrint().GetPrintFile(atf, "");

                foreach (var item in items)
                {
                    // Each item supplies a ready-made button. Its Tag later becomes the report
                    // type in UcReportAmareProductPrint_Click.
                    stpPrint.Children.Add(item.pButton);
                }

                // Every child is cast to Button. The handler is attached only after all buttons
                // are in the panel.
                foreach (Button b in stpPrint.Children)
                {
                    b.Click += UcReportAmareProductPrint_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }
        private void UcReportAmareProductPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The clicked button's Tag selects the report type. A button with a null Tag
                // throws here, and the catch reports it.
                var TypeReport = (sender as Button).Tag.ToString();
                // Rows are taken from the grid through GridManager rather than from a fresh query,
                // so the printout is built from the grid's current content.
                var report = GridManager<csCardex>.GetFilteredSortData(grdCardex);
                // The printout is keyed by customer.ID, while FillList queries by
                // customer.Customer_ID.
                new csPrintPrepare().CustomerCardexPrint(TypeReport, customer.ID, SharedClassStatic.USID, Headerst, startdate, EndDate, report);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Clicking the main part of the split button runs the first print option. It reuses
            // that option's handler, passing the button as sender and null event args, which the
            // handler never reads. With no options, nothing happens.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                UcReportAmareProductPrint_Click(btn, null);
            }
        }
        
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                csGeneralSettingControlOperation generalSettingControl = new csGeneralSettingControlOperation();
                // Hands the grid and its viewdev view to the shared print routine.
                generalSettingControl.PrintDev(grdCardex, viewdev, 1060);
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
                csGeneralSettingControlOperation generalSettingControl = new csGeneralSettingControlOperation();
                // Exports the grid's content to Excel under the given title, through the same
                // shared settings class.
                generalSettingControl.ExcelExport(grdCardex, "صورت حساب اشخاص ارزی", 1060);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion

        #region نمایش سند

        private void btnShowDocument_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                Window frmParent = frmPass as Window;
                // With no selected row, the cast yields null and this access throws, and the catch
                // reports it. The selection is read before frmPass is checked.
                var docId = (grdCardex.SelectedItem as csCardex).AccountingDocID;
                if (frmPass != null)
                {
                    // GetMethod finds only a public method with this exact name. If frmPass has
                    // none, the click does nothing; if it has several overloads, GetMethod throws
                    // AmbiguousMatchException.
                    var mi_method = frmPass.GetType().GetMethod("loadAccountingDocumentConfirm");
                    if (mi_method != null)
                    {
                        // The argument array must match the loader's parameters in count and type,
                        // or Invoke throws. An exception raised inside the loader arrives wrapped
                        // in TargetInvocationException.
                        var uc = mi_method.Invoke(frmPass, new object[] { Convert.ToInt32(docId), true, false });
                        // The returned content is hosted in a new centred window that copies this
                        // control's font settings. ShowDialog blocks until that window closes.
                        Window frm = new Window()
                        {
                            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen,
                            FontSize = FontSize,
                            FontFamily = FontFamily,
                            Content = uc
                        };
                        frm.ShowDialog();
                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        #endregion

        #region نمایش عملیات

        private void btnShowAction_Click(object sender, RoutedEventArgs e)
        {

            try
            {

                Window frmParent = frmPass as Window;
                // NumberID identifies the record and is converted to int for each loader call.
                // Refer picks the branch below and is also passed to the loader.
                var NumberID = (grdCardex.SelectedItem as csCardex).NumberID;
                var reference = (grdCardex.SelectedItem as csCardex).Refer;
                // These seven Refer values open through loadFactorConfirm. Branches are tried in
                // order, and a Refer that matches none of them, or a null frmPass, leaves the
                // click without effect.
                if (frmPass != null && (reference == (int)enuPortAction.Factor || reference == (int)enuPortAction.Factors || reference == (int)enuPortAction.FactorMessin || reference == (int)enuPortAction.FactorMessins || reference==(int)enuPortAction.RequestFactorFloat || reference==(int)enuPortAction.RequestPishFactorFloat || reference==(int)enuPortAction.RequestFromPortFactorFloat))
                {
                    var mi_method = frmPass.GetType().GetMethod("loadFactorConfirm");
                    if (mi_method != null)
                    {
                        bool HavePrice = false;
                        // Only RequestFromPortFactorFloat opens the factor with HavePrice set to
                        // true.
                        if (reference == (int)enuPortAction.RequestFromPortFactorFloat)
                            HavePrice = true;
                        var uc = mi_method.Invoke(frmPass, new object[] { reference, Convert.ToInt32(NumberID), HavePrice, true, true, false });
                        Window frm = new Window()
                        {
                            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen,
                            FontSize = FontSize,
                            FontFamily = FontFamily,
                            Content = uc
                        };
                        frm.ShowDialog();
                    }
                }
                else if (frmPass != null && (reference == (int)enuPortAction.Receive))
                {
                    var mi_method = frmPass.GetType().GetMethod("loadReceiveConfirm");
                    if (mi_method != null)
                    {
                        var uc = mi_method.Invoke(frmPass, new object[] { reference, Convert.ToInt32(NumberID), true });
                        Window frm = new Window()
                        {
                            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen,
                            FontSize = FontSize,
                            FontFamily = FontFamily,
                            Content = uc
                        };
                        frm.ShowDialog();
                    }
                }
                else if (frmPass != null && (reference == (int)enuPortAction.Pay))
                {
                    var mi_method = frmPass.GetType().GetMethod("loadPayConfirm");
                    if (mi_method != null)
                    {
                        var uc = mi_method.Invoke(frmPass, new object[] { reference, Convert.ToInt32(NumberID), true });
                        Window frm = new Window()
                        {
                            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen,
                            FontSize = FontSize,
                            FontFamily = FontFamily,
                            Content = uc
                        };
                        frm.ShowDialog();
                    }
                }
                else if (frmPass != null && ((reference == 8) || (reference == 11) || (reference == 12) || (reference == 13) || (reference == 14)
                    || (reference == 15) || (reference == 19) || (reference == 24) || (reference == 25) || (reference == 30)))
                {
                    var mi_method = frmPass.GetType().GetMethod("loadBankOperationConfirm");
                    if (mi_method != null)
                    {
                        // SetEvent must run before the argument array is built, because the array
                        // copies EventEdit and EventDelete as they are at that moment. Reference
                        // is never null here, since it matched one of the codes above. For
                        // example, Refer 24 yields 223 and 231.
                        SetEvent(reference.HasValue ? reference.Value : 0);
                        var uc = mi_method.Invoke(frmPass, new object[] { reference, Convert.ToInt32(NumberID), true, false, EventEdit, EventDelete });
                        Window frm = new Window()
                        {
                            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen,
                            FontSize = FontSize,
                            FontFamily = FontFamily,
                            Content = uc
                        };
                        frm.ShowDialog();
                    }
                }
                else if (frmPass != null && ((reference == (int)enuPortAction.FromTreasury) || (reference == (int)enuPortAction.ToTreasury)))
                {
                    // Treasury transfers and the Get/GetPort branch below call the same
                    // loadBongahConfirm with the same arguments, the last being 0.
                    var mi_method = frmPass.GetType().GetMethod("loadBongahConfirm");
                    if (mi_method != null)
                    {
                        var uc = mi_method.Invoke(frmPass, new object[] { reference, Convert.ToInt32(NumberID), 0 });
                        Window frm = new Window()
                        {
                            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen,
                            FontSize = FontSize,
                            FontFamily = FontFamily,
                            Content = uc
                        };
                        frm.ShowDialog();
                    }
                }

                else if (frmPass != null && ((reference == (int)enuPortAction.Get) || (reference == (int)enuPortAction.GetPort)))
                {
                    var mi_method = frmPass.GetType().GetMethod("loadBongahConfirm");
                    if (mi_method != null)
                    {
                        var uc = mi_method.Invoke(frmPass, new object[] { reference, Convert.ToInt32(NumberID), 0 });
                        Window frm = new Window()
                        {
                            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen,
                            FontSize = FontSize,
                            FontFamily = FontFamily,
                            Content = uc
                        };
                        frm.ShowDialog();
                    }
                }
                else if (frmPass != null && (reference == (int)enuPortAction.Produce))
                {

                    var mi_method = frmPass.GetType().GetMethod("loadProduceConfirm");
                    if (mi_method != null)
                    {

                        // loadProduceConfirm takes five arguments, and the last two are passed as
                        // 0.
                        var uc = mi_method.Invoke(frmPass, new object[] { reference, Convert.ToInt32(NumberID), true, 0, 0 });
                        Window frm = new Window()
                        {
                            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen,
                            FontSize = FontSize,
                            FontFamily = FontFamily,
                            Content = uc
                        };
                        frm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Maps a bank-operation Refer code to the pair of event codes passed as EventEdit and
        /// EventDelete. Codes 13 and 14 share one pair. A Refer with no branch here sets both
        /// fields to 0.
        /// </summary>
        private void SetEvent(int Refer)
        {
            // This reset keeps a pair left over from an earlier call from carrying into the next
            // one.
            EventEdit = 0;
            EventDelete = 0;
            // Branches are checked one by one. For example, Refer 15 skips the first four checks
            // and sets 224 and 232.
            if (Refer == 8)
            {
                EventEdit = 220;
                EventDelete = 228;
            }
            else if (Refer == 11)
            {
                EventEdit = 221;
                EventDelete = 229;
            }
            else if (Refer == 25)
            {
                EventEdit = 222;
                EventDelete = 230;
            }
            else if (Refer == 24)
            {
                EventEdit = 223;
                EventDelete = 231;
            }

            else if (Refer == 15)
            {
                EventEdit = 224;
                EventDelete = 232;
            }
            else if (Refer == 12)
            {
                EventEdit = 225;
                EventDelete = 233;
            }
            else if (Refer == 13 || Refer == 14)
            {
                EventEdit = 226;
                EventDelete = 234;
            }
            else if (Refer == 18)
            {
                EventEdit = 227;
                EventDelete = 235;
            }
        }

        #endregion

        private void grdCardex_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F2 re-runs FillList with the stored customer, dates and Float_ID. Other keys
                // pass through untouched, because e.Handled is never set.
                if (e.Key == Key.F2)
                {
                    FillList();
                }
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
                // PreviewKeyDown tunnels from this control down to the focused element, so this
                // handler sees F2 before the grid's own handler does.
                if (e.Key == Key.F2)
                {
                    FillList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
