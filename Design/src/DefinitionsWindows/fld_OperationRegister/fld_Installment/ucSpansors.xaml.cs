/*
 * Collects the details of two sponsors and hands them to the caller through public properties. On
 * save, btnSave_Click copies the "Three" text boxes into the first sponsor's properties and the
 * "Four" boxes into the second's, then closes the window hosting the control. The caller reads the
 * properties after that window closes.
 */
#region Using Directives

using AccountingDataContext;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

#endregion Using Directives

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Installment
{
    /// <summary>
    /// Interaction logic for ucSpansors.xaml
    /// </summary>
    public partial class ucSpansors : UserControl
    {
        public string SpansorName1 { get; set; }

        public string SpansorTel1 { get; set; }

        public string SpansorAdress1 { get; set; }

        public string SpansorName2 { get; set; }

        public string SpansorTel2 { get; set; }

        public string SpansorAdress2 { get; set; }

        public int SpansorCustomerID1 { get; set; }

        public int SpansorCustomerID2 { get; set; }

        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        public ucSpansors()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // The properties ending in 1 take the "Three" fields, and those ending in 2 take the
            // "Four" fields.
            SpansorName1 = txtNameSpansorThree.Text;
            SpansorTel1 = txtTelSpansorThree.Text;
            SpansorAdress1 = txtAdressSpansorThree.Text;
            SpansorName2 = txtNameSpansorFour.Text;
            SpansorTel2 = txtTelSpansorFour.Text;
            SpansorAdress2 = txtAdressSpansorFour.Text;
            // Set to CustomerFrm1's customer ID only when cmbSearchPeopel is past index 0;
            // otherwise it is 0.
            SpansorCustomerID1 = cmbSearchPeopel.SelectedIndex > 0 ? CustomerFrm1.CustomerCode.ID : 0;
            (this.Parent as Window).Close();
        }

        private void cmbSearchPeopel_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
        }

        private void cmbSearchPeopel_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void cmbSearchPeopel_DropDownOpened(object sender, EventArgs e)
        {
        }

        private void cmbSearchPeopel2_DropDownOpened(object sender, EventArgs e)
        {
        }

        private void cmbSearchPeopel2_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txt_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtAdressSpansorTow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
