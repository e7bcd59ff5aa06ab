/*
 * Same pattern as `winCheckNaghdKon`, but it registers an account coding taken from `ucAccount`
 * instead of a customer. `btnSave_Click` passes the coding's ID and coding with `primaryID` to
 * `SaveChequNaghdKon`. Only on success does it fill `SelectAccountingid` and `SelectCoding` and
 * close the window. Choosing combo entry 2 opens no form; it copies the current
 * `ucAccount.SelectCoding` into the name text and switches the combo to entry 1.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using AccountingDataContext;
using DataBase.SaveToDatabase;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for winSetAccounting.xaml
    /// </summary>
    public partial class winSetAccounting : Window
    {
        /// <summary>
        /// 0 unless the save succeeds; a null coding ID is stored as 0.
        /// </summary>
        public int SelectAccountingid { get; set; }
        public long SelectCoding { get; set; }

        int primaryID = 0;
        csLanguageManage Lang = new csLanguageManage();

        public winSetAccounting(int _primaryID)
        {
            InitializeComponent();
            primaryID = _primaryID;
            new csLanguageManage().ConvertLanguage(this, 2);
            // Only 31 changes the title; other values keep the translated XAML title.
            switch (primaryID)
            {
                case 31:
                    txbTitle.Text = Lang.ChangLanguage("DataBase.Opening", "بنگاه");
                    break;
            }
        }

        private void cmbAccounting_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                // `newAccountingAdd` normally moves the combo to entry 1. If it throws, for
                // example when `SelectCoding` is null, the index stays 2 and is reset to 0 here.
                if (cmbAccounting.SelectedIndex == 2)
                {
                    newAccountingAdd();
                    if (cmbAccounting.SelectedIndex == 2)
                        cmbAccounting.SelectedIndex = 0;
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
        private void newAccountingAdd()
        {
            try
            {
                int idSaveAccounting = 0;
                // Shows the title and coding of the current `SelectCoding` in the name text; a
                // null `SelectCoding` throws and is caught below.
                ucAccount.txbCodingName.Text = ucAccount.SelectCoding.Title + " " + ucAccount.SelectCoding.Coding;
                cmbAccounting.SelectedIndex = 1;
                cmbAccounting.IsDropDownOpen = true;
                cmbAccounting.IsDropDownOpen = false;
                cmbAccounting.UpdateLayout();
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Needs entry 1 and a coding ID above 0. A null ID fails the comparison, so
                // nothing is saved.
                if (cmbAccounting.SelectedIndex == 1 && ucAccount.SelectCoding.ID > 0)
                {
                    InsertEditBankOperation ins = new InsertEditBankOperation();
                    // Uses the same save method as the cheque window, with the coding's ID in
                    // place of a customer ID.
                    bool result = ins.SaveChequNaghdKon(ucAccount.SelectCoding.ID, ucAccount.SelectCoding.Coding, primaryID);
                    if (result == true)
                    {
                        SelectAccountingid = ucAccount.SelectCoding.ID ?? 0; ;
                        SelectCoding = ucAccount.SelectCoding.Coding ?? 0;
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("General.Code", "کد") + " " + txbTitle.Text + " " + Lang.ChangLanguage("Message.CriticismWasRecordedFromSettings", "ثبت شد شما میتوانید از منوی تنظیمات کدهای اصلی آن را تغییر دهید"), Lang.ChangLanguage("Header.Message   ", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                        this.Close();
                    }
                }
            }
            catch (Exception exp)
            {
                // A failed save is reported through the shared handler, and the window stays open.
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
    }
}
