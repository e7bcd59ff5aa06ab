/*
 * Lists the detail rows passed in, totals their debit and credit amounts, and opens a detail view
 * for the row the user picks. btnShowAction_Click reads the selected row's ReferID and uses it to
 * pick one loader method on the host object given to the constructor. It looks that method up by
 * name through reflection and shows the returned object as the content of a modal window in this
 * control's font. For bank operations, SetEvent first fills EventEdit and EventDelete, which are
 * then passed to the loader. Refer values with no branch do nothing, and Refer 45 only shows a
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Microsoft.Win32;
using System.Reflection;

namespace Report.SQLReport.Controls.List
{
    /// <summary>
    /// Interaction logic for ucCustomerAccountDetailLastTop.xaml
    /// </summary>
    public partial class UcCustomerAccountDetailLastTop : UserControl
    {
        /// <summary>
        /// Host whose public methods are looked up by name. When it is null, every branch except
        /// Refer 45 is skipped.
        /// </summary>
        object frmPass;
        /// <summary>
        /// Used only by the Refer 52 branch, to load the cost currency record for a row.
        /// </summary>
        SharedDLL.GetFromSharedDLL.GetReportLoad LoadOperation = new SharedDLL.GetFromSharedDLL.GetReportLoad();
        /// <summary>
        /// Set by SetEvent for bank operations and passed to loadBankOperationConfirm; a Refer it
        /// does not map sets both to 0.
        /// </summary>
        int EventEdit = 0;
        int EventDelete = 0;
        /// <summary>
        /// The list is bound as given, and both totals are computed once here from it.
        /// </summary>
        public UcCustomerAccountDetailLastTop(List<SharedDLL.fld_ControlClass.fld_ListClass.RemainedStepOperationDetail> _itemList, object _frmPass)
        {
            this.InitializeComponent();
            grdChild.ItemsSource = _itemList;
            frmPass = _frmPass;
            // Null amounts count as 0. The "#,##" format groups thousands with the current
            // culture's separator, so 1234567 shows as 1,234,567, and a zero total shows as an
            // empty string.
            txbBedehkar.Text = _itemList.Sum(w => w.DebturAmount ?? 0).ToString("#,##");
            txbBestankar.Text = _itemList.Sum(w => w.CreditAmount ?? 0).ToString("#,##");
        }


        private void btnShowAction_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                Window frm = frmPass as Window;
                // With no row selected, the cast gives null and reading NumberID throws; the catch
                // at the end reports that through the shared handler.
                int? selectedobjectID = (grdChild.SelectedItem as SharedDLL.fld_ControlClass.fld_ListClass.RemainedStepOperationDetail).NumberID;
                int? selectedRefer = (grdChild.SelectedItem as SharedDLL.fld_ControlClass.fld_ListClass.RemainedStepOperationDetail).ReferID;
                // Refer values 1, 2, 31, 32, 40, 49, 51 and 53 all open through loadFactorConfirm.
                if (frmPass != null && (
                    (selectedRefer == 1) || (selectedRefer == 2) || (selectedRefer == 31) || (selectedRefer == 32) || (selectedRefer == 49) || (selectedRefer == 51) || (selectedRefer == 53) || (selectedRefer == 40)
                    ))
                {


                    // GetMethod matches by name only. If the host has several public methods of
                    // this name, it throws AmbiguousMatchException. If it has none, the result is
                    // null and nothing opens.
                    MethodInfo dynMethod = frmPass.GetType().GetMethod("loadFactorConfirm");
                    if (dynMethod != null)
                    {
                        bool isbarg = false;
                        // Only Refer 51 passes true as the third argument.
                        if (selectedRefer == 51) isbarg = true;
                        // A null NumberID becomes 0, because the int? boxes to null and
                        // Convert.ToInt32(object) returns 0 for null. The argument array must
                        // match the host method's parameters in count and type, or Invoke throws.
                        object ob = dynMethod.Invoke(frmPass, new object[] { selectedRefer ,Convert.ToInt32(selectedobjectID),isbarg,true,true,true});
                        Window win1 = new Window()
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = ob,
                        };
                        // ShowDialog blocks until the user closes the window, so this control
                        // opens one detail window at a time.
                        win1.ShowDialog();

                    }
                }
                else if (frmPass != null && (selectedRefer == 3))
                {
                    MethodInfo dynMethod = frmPass.GetType().GetMethod("loadReceiveConfirm");
                    if (dynMethod != null)
                    {
                        object ob = dynMethod.Invoke(frmPass, new object[] { selectedRefer ,Convert.ToInt32(selectedobjectID),true});
                        Window win1 = new Window()
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = ob,
                        };
                        win1.ShowDialog();
                    }
                }
                else if (frmPass != null && selectedRefer == 4)
                {
                    MethodInfo dynMethod = frmPass.GetType().GetMethod("loadPayConfirm");
                    if (dynMethod != null)
                    {
                        object ob = dynMethod.Invoke(frmPass, new object[] { selectedRefer ,Convert.ToInt32(selectedobjectID),true});
                        Window win1 = new Window()
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = ob,
                        };
                        win1.ShowDialog();
                    }
                }
                else if (frmPass != null && (selectedRefer == 8 || selectedRefer == 11 || selectedRefer == 12 || selectedRefer == 13 || selectedRefer == 14 || selectedRefer == 15 || selectedRefer == 19 || selectedRefer == 24 || selectedRefer == 25 || selectedRefer == 30 || selectedRefer == 18)
)
                {
                    // Must run before the Invoke below, which reads the fields it sets. For
                    // example, Refer 8 passes 220 and 228, while Refer 15, 19 or 30 pass 0 and 0.
                    SetEvent(selectedRefer ?? 0);
                    MethodInfo dynMethod = frmPass.GetType().GetMethod("loadBankOperationConfirm");
                    if (dynMethod != null)
                    {
                        // Arguments, in order: the Refer, the row id, true, false, then the edit
                        // and delete codes.
                        object ob = dynMethod.Invoke(frmPass, new object[] { selectedRefer ,Convert.ToInt32(selectedobjectID),true,false,EventEdit,EventDelete});
                        Window win1 = new Window()
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = ob,
                        };
                        win1.ShowDialog();
                    }
                }
                else if (frmPass != null && (selectedRefer == 34 || selectedRefer == 35))
                {
                    // Refer 34, 35, 38 and 39 call the host's three-argument loadBongahConfirm (the
                    // third, the print id, is 0).
                    MethodInfo dynMethod = frmPass.GetType().GetMethod("loadBongahConfirm");
                    if (dynMethod != null)
                    {
                        object ob = dynMethod.Invoke(frmPass, new object[] { selectedRefer ,Convert.ToInt32(selectedobjectID),0 });
                        Window win1 = new Window()
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = ob,
                        };
                        win1.ShowDialog();
                    }
                }
                else if (frmPass != null && (selectedRefer == 38 || selectedRefer == 39))
                {
                    MethodInfo dynMethod = frmPass.GetType().GetMethod("loadBongahConfirm");
                    if (dynMethod != null)
                    {
                        object ob = dynMethod.Invoke(frmPass, new object[] { selectedRefer ,Convert.ToInt32(selectedobjectID),0 });
                        Window win1 = new Window()
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = ob,
                        };
                        win1.ShowDialog();
                    }
                }
                else if (frmPass != null && (selectedRefer == 48 ))
                {
                    selectedobjectID = (grdChild.SelectedItem as SharedDLL.fld_ControlClass.fld_ListClass.RemainedStepOperationDetail).NumberID;
                    MethodInfo dynMethod = frmPass.GetType().GetMethod("loadProduceConfirm");
                    if (dynMethod != null)
                    {
                        // loadProduceConfirm takes the Refer, the row id, true and two zeros.
                        object ob = dynMethod.Invoke(frmPass, new object[] { selectedRefer ,Convert.ToInt32(selectedobjectID),true,0,0 });
                        Window win1 = new Window()
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = ob,
                        };
                        win1.ShowDialog();
                    }
                }

                else if (frmPass != null && (selectedRefer == 52))
                {
                    // This branch keys on the row's AccountingID rather than NumberID. The loaded
                    // record supplies the order, fish and cost currency ids that the loader takes.
                    var CostCurrenciesIDS = (grdChild.SelectedItem as SharedDLL.fld_ControlClass.fld_ListClass.RemainedStepOperationDetail).AccountingID;
                    AccountingDataContext.CostCurrency model = LoadOperation.LoadCostCurrency(CostCurrenciesIDS);
                    MethodInfo dynMethod = frmPass.GetType().GetMethod("loadCostCurrencyConfirm");
                    if (dynMethod != null)
                    {
                        // If LoadCostCurrency gives back null, reading its fields throws and the
                        // catch reports it.
                        object ob = dynMethod.Invoke(frmPass, new object[] { model.CostCurrency_OrderID, model.CostCurrency_FishID, model.CostCurrency_ID,true });
                        Window win1 = new Window()
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = ob,
                        };
                        win1.ShowDialog();

                    }

                }

                else if (selectedRefer == 45)//تسهیلات
                {
                    // This check does not test frmPass, so the message appears even when no host
                    // was passed.
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show("به منوی اقساط ،مشاهده اقساط مراجعه کنید " ,"" ,MessageBoxButton.OK ,MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown inside an invoked host method arrive here wrapped in
                // TargetInvocationException.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Maps a bank operation type to its edit and delete event codes. Types with no branch
        /// set both to 0, e.g. a Refer 15 entry opened after a Refer 8 entry is passed 0, not 220
        /// and 228.
        /// </summary>
        private void SetEvent(int Refer)
        {
            // Resetting first keeps the codes from an earlier row from carrying over to a Refer
            // with no branch.
            EventEdit = 0;
            EventDelete = 0;
                // The first three branches return early and the rest simply reach the end of the
                // method, so each call sets at most one pair.
                if (Refer == 8)//دریافت چک
                {
                    EventEdit = 220;
                    EventDelete = 228;
                    return;
                }
                else if (Refer == 11)////پرداخت چک
                {
                    EventEdit = 221;
                    EventDelete = 229;
                    return;
                }
                else if (Refer == 25)//دریافت حوالجات
                {
                    EventEdit = 222;
                    EventDelete = 230;
                    return;
                }
                else if (Refer == 24)//پرداخت حواله
                {
                    EventEdit = 223;
                    EventDelete = 231;
                }
                else if (Refer == 12)//واریز به حساب
                {
                    EventEdit = 225;
                    EventDelete = 233;
                }
                else if (Refer == 13 || Refer == 14)////واریز چک به حساب،برداشت چک از حساب
                {
                    EventEdit = 226;
                    EventDelete = 234;
                }
                else if (Refer == 18)//دستی
                {
                    EventEdit = 227;
                    EventDelete = 235;
                }

        }





    }



}
