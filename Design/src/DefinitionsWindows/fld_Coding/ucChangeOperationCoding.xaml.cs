/*
 * Presents a set of buttons, each of which opens another editor in its own window. Most handlers
 * follow one pattern: create the hosted control, wrap it in a new Window, copy this control's font
 * family and size onto that window, centre it on screen and show it modally. Because `ShowDialog`
 * blocks, each handler returns only after the user closes the opened window. The two
 * production-related handlers also write a log entry through `ClassSettings` before showing their
 * window. The customer-code handler instead hands its control to the main window's own modal
 * opener.
 */
using DataBase;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Design.DefinitionsWindows.fld_Coding
{
    /// <summary>
    /// Interaction logic for ucChangeOperationCoding.xaml
    /// </summary>
    public partial class ucChangeOperationCoding : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();
        public ucChangeOperationCoding()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
        private void cmbAccountingParentNext_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }

        private void cmbAccountingParentNext_DropDownClosed(object sender, EventArgs e)
        {
            try
            {


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, ""); ;
            }
        }

        private void cmbAccountingParentNext_DropDownOpened(object sender, EventArgs e)
        {

        }
        private void cmbAccountingParentLast_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }

        private void cmbAccountingParentLast_DropDownClosed(object sender, EventArgs e)
        {

        }

        private void cmbAccountingParentLast_DropDownOpened(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hosts `ucChangeCodingOp` in a fresh Window. A new top-level Window does not inherit
        /// fonts from this control's visual tree, so FontFamily and FontSize are copied explicitly
        /// to keep the hosted editor's typeface consistent with this screen.
        /// </summary>
        private void btnSaveAccountName_Click(object sender, RoutedEventArgs e)
        {
            Design.DefinitionsWindows.fld_Coding.fld_ChangeOperationCoding.ucChangeCodingOp win = new fld_ChangeOperationCoding.ucChangeCodingOp();
            Window wi = new Window();
            wi.Title = "تغییر عملکرد کدینگ";
            wi.Content = win;
            wi.FontFamily = this.FontFamily;
            wi.FontSize = this.FontSize;
            wi.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // 200 + 50 gives a fixed height of 250 device-independent units and a width of 400.
            // The customer, product, storage and attribute dialogs below use the same size, so a
            // change here affects only this dialog.
            wi.Height = 200 + 50;
            wi.Width = 400;
            wi.ShowInTaskbar = true;
            wi.ShowActivated = true;
            wi.ShowDialog();
        }

        private void btnSaveCustomer_Click(object sender, RoutedEventArgs e)
        {

            // Same pattern as the coding dialog, hosting `ucChangeCustomerCode`. The order of the
            // property assignments does not matter, because all of them are set before
            // `ShowDialog` displays the window.
            Design.DefinitionsWindows.fld_Coding.fld_ChangeOperationCoding.ucChangeCustomerCode win = new fld_ChangeOperationCoding.ucChangeCustomerCode();
            Window wi = new Window();
            wi.FontFamily = this.FontFamily;
            wi.FontSize = this.FontSize;

            wi.Content = win;
            wi.ShowInTaskbar = true;
            wi.ShowActivated = true;
            wi.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            wi.Title = "تغییر عملکرد اشخاص";
            wi.Height = 200 + 50;
            wi.Width = 400;
            wi.ShowDialog();

        }

        private void btnSaveProduct_Click(object sender, RoutedEventArgs e)
        {

            // Product dialog: hosts `ucProductChangeOp` with the same fixed 250 by 400 size and
            // centred placement.
            Design.DefinitionsWindows.fld_Coding.fld_ChangeOperationCoding.ucProductChangeOp ucChange = new fld_ChangeOperationCoding.ucProductChangeOp();
            Window win = new Window();
            win.FontFamily = this.FontFamily;
            win.FontSize = this.FontSize;

            win.Content = ucChange;
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Title = "تغییر عملکرد کالا";
            win.Height = 200 + 50;
            win.Width = 400;
            win.ShowInTaskbar = true;
            win.ShowActivated = true;
            win.ShowDialog();
        }

        private void LoadStorage()
        {
        }

        private void btnSaveStorage_Click(object sender, RoutedEventArgs e)
        {
            // Storage dialog: hosts `ucChangeStorageOp` in a 250 by 400 modal window that takes
            // its fonts from this control.
            Design.DefinitionsWindows.fld_Coding.fld_ChangeOperationCoding.ucChangeStorageOp ucChange = new fld_ChangeOperationCoding.ucChangeStorageOp();
            Window win = new Window();
            win.FontFamily = this.FontFamily;
            win.FontSize = this.FontSize;
            win.Content = ucChange;
            win.ShowInTaskbar = true;
            win.ShowActivated = true;
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Title = "تغییر عملکرد انبار";
            win.Height = 200 + 50;
            win.Width = 400;
            win.ShowDialog();
        }

        private void cmbCustomerLast_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }

        private void cmbCustomerLast_DropDownClosed(object sender, EventArgs e)
        {

        }

        private void cmbCustomerLast_DropDownOpened(object sender, EventArgs e)
        {

        }

        private void cmbCustomerNext_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }

        private void cmbCustomerNext_DropDownClosed(object sender, EventArgs e)
        {

        }

        private void cmbCustomerNext_DropDownOpened(object sender, EventArgs e)
        {

        }

        private void cmbProductLast_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }

        private void cmbProductLast_DropDownClosed(object sender, EventArgs e)
        {

        }

        private void cmbProductLast_DropDownOpened(object sender, EventArgs e)
        {

        }

        private void LoadAttribute()
        {
        }


        private void btnSaveAllAttribute_Click(object sender, RoutedEventArgs e)
        {

            // Attribute dialog: hosts `ucProductAttribute` with the same construction and sizing
            // as the other fixed-size dialogs.
            Design.DefinitionsWindows.fld_Coding.fld_ChangeOperationCoding.ucProductAttribute ucChange = new fld_ChangeOperationCoding.ucProductAttribute();
            Window win = new Window();
            win.FontFamily = this.FontFamily;
            win.FontSize = this.FontSize;
            win.Content = ucChange;
            win.ShowInTaskbar = true;
            win.ShowActivated = true;
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Title = "تغییر صفت کالا";
            win.Height = 200 + 50;
            win.Width = 400;
            win.ShowDialog();
        }

        /// <summary>
        /// `winConvertCodingBegining` is itself a Window, so only its startup location is set here
        /// and it keeps its own size and fonts. Exceptions thrown while creating or showing it go
        /// to the shared exception handler instead of escaping the click handler.
        /// </summary>
        private void btnSaveProduct1_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                winConvertCodingBegining win = new winConvertCodingBegining();
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.ShowDialog();

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, ""); ;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Hosts `ucProduceFormulaEditRows` without a size or startup location, so the window
            // opens at WPF's default size and position.
            Design.DefinitionsWindows.fld_Produce.fld_EditeProduce.ucProduceFormulaEditRows win = new fld_Produce.fld_EditeProduce.ucProduceFormulaEditRows();
            Window wi = new Window();
            wi.FontFamily = this.FontFamily;
            wi.FontSize = this.FontSize;
            wi.Content = win;
            wi.ShowInTaskbar = true;
            // The log entry is written before `ShowDialog`, so it is recorded as soon as the
            // window opens, even if the user closes it immediately.
            ClassSettings clssetting = new ClassSettings();
            clssetting.SaveLog(911, 0,
                                                  null, null, null, null);
            wi.ShowDialog();

        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {

            // Hosts `ucRepairProduceDocument` in a larger fixed window, 600 wide by 400 high,
            // centred on screen.
            Design.DefinitionsWindows.fld_Produce.fld_Repair.ucRepairProduceDocument win = new fld_Produce.fld_Repair.ucRepairProduceDocument();

            Window win1 = new Window();
            win1.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win1.FontFamily = this.FontFamily;
            win1.FontSize = this.FontSize;
            win1.Height = 400;
            win1.Width = 600;
            win1.Content = win;
            win1.ShowInTaskbar = true;
            // As in `Button_Click`, the log call comes before the modal display, so the entry
            // exists whatever happens inside the dialog.
            ClassSettings clssetting = new ClassSettings();
            clssetting.SaveLog(912, 0,
                                                     null, null, null, null);
            win1.ShowDialog();
        }

        private void btnCustomerCodeNew_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the other handlers, this one builds no Window. The main window reference is
            // passed to the control's constructor, and the control is then opened through
            // `openWindowModel` on that same main window. `Classes.StaticVariable.mainWindows`
            // must already be assigned, or the call throws a `NullReferenceException`.
            ucChangeOperationCustomerCode win = new ucChangeOperationCustomerCode(Classes.StaticVariable.mainWindows);
            Classes.StaticVariable.mainWindows.openWindowModel(win);
        }

        private void btnChangeCodingWithDetail_Click(object sender, RoutedEventArgs e)
        {
            // Uses `SizeToContent.WidthAndHeight` instead of a fixed size, so the window grows or
            // shrinks to fit whatever size the hosted control measures.
            ucChangeOperationCoding_withDetail win = new ucChangeOperationCoding_withDetail();
            Window wi = new Window();
            wi.FontFamily = this.FontFamily;
            wi.FontSize = this.FontSize;

            wi.Content = win;
            wi.ShowInTaskbar = true;
            wi.ShowActivated = true;
            wi.SizeToContent = SizeToContent.WidthAndHeight;
            wi.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            wi.ShowDialog();
        }

        private void btnChangeBankOperation_Click(object sender, RoutedEventArgs e)
        {
            // Bank operation editor: opened the same content-sized, centred, modal way as the
            // detailed coding dialog.
            Design.DefinitionsWindows.fld_Definitions.fld_Bank.uc_ChangeBankOperatoin win = new fld_Definitions.fld_Bank.uc_ChangeBankOperatoin();
            Window wi = new Window();
            wi.FontFamily = this.FontFamily;
            wi.FontSize = this.FontSize;

            wi.Content = win;
            wi.ShowInTaskbar = true;
            wi.ShowActivated = true;
            wi.SizeToContent = SizeToContent.WidthAndHeight;
            wi.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            wi.ShowDialog();
        }
    }
}
