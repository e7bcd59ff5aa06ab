/*
 * Shows the names, phone numbers and addresses of both sponsors stored on one installment record.
 * The record is loaded once, by its ID, when the window is constructed.
 */
using System.Windows;
using System.Windows.Input;

using SharedDLL.GartevelMessageBox;
using SharedDLL.TranslateLanguage.Classes;

using DataBase.GetFromDatabase;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Installment
{
    /// <summary>
    /// Interaction logic for winSponserInstallment.xaml
    /// </summary>
    public partial class winSponserInstallment : Window
    {
        private GetInstallment LoadOperation = new GetInstallment();

        public winSponserInstallment(int InstallmentID)
        {
            InitializeComponent();
            // The text boxes are filled only here. Nothing in this window writes edits back to the
            // record or the database.
            AccountingDataContext.Installment Record = LoadOperation.GetLoadSponser(InstallmentID);
            txtNameSpansorOne.Text = Record.Installment_SpansorName1;
            txtTelSpansorOne.Text = Record.Installment_SpansorTel1;
            txtAdressSpansorOne.Text = Record.Installment_SpansorAdress1;
            txtNameSpansorTow.Text = Record.Installment_SpansorName2;
            txtTelSpansorTow.Text = Record.Installment_SpansorTel2;
            txtAdressSpansorTow.Text = Record.Installment_SpansorAdress2;
        }

        private void txt_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {

        }
    }
}
