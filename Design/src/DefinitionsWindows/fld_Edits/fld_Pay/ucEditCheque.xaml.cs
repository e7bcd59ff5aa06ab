/*
 * A WPF user control that finds an existing cheque by serial or row ID, fills the form from it,
 * and lets the user save edits or delete it. Pressing Enter in a search box calls LoadCheck, which
 * fetches the cheque through ClassEditCheque and stores it in OldCheck. It then picks the bank and
 * state lists by the cheque's refer code, fills the fields, and enables Save and Delete only for
 * refer codes 20 and 22. Save builds a new Check from the fields and, on success, clears the form
 * and logs the old and new cheque. Delete passes OldCheck to the same helper and logs it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Cheque;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine;
namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucEditCheque.xaml
    /// </summary>
    public partial class ucEditCheque : UserControl
    {
        /// <summary>
        /// Set only by LoadCheck and null when the last search found nothing; it is the
        /// before-image passed to the edit log and the cheque passed to Delete.
        /// </summary>
        public AccountingDataContext.Check OldCheck { get; private set; }

        /// <summary>
        /// One instance is shared by load, save and delete; after LoadCheck it also supplies
        /// OwnerNameofCheque for the customer label.
        /// </summary>
        ClassEditCheque EditCheck = new ClassEditCheque();

        public ucEditCheque()
        {
            InitializeComponent();

            LoadForm();
        }



        private void LoadForm()
        {
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AccountingDataContext.Check NewCheck = new AccountingDataContext.Check();
                {

                    NewCheck.Check_SerialID = txtSerial.Text;

                    NewCheck.Check_RowID = txtRowID.Text;

                    // Commas are stripped because LoadCheck shows the amount with "N0" grouping,
                    // so "1,250,000" parses to 1250000; empty or non-numeric text throws and is
                    // handled by the catch.
                    NewCheck.Check_Amount = (long.Parse(txtAmount.Text.Replace(",", "")));

                    NewCheck.Check_BranchName = txtBranch.Text;

                    NewCheck.Check_checking = txtChecking.Text;

                    NewCheck.Check_Description = txtDescription.Text;

                    // With no state selected, status 0 is saved; otherwise the status is the
                    // selected item's Tag.
                    NewCheck.Check_Status = cmbState.SelectedIndex == -1 ? 0 : int.Parse(((ComboBoxItem)cmbState.SelectedItem).Tag.ToString());

                    // With no bank selected, the cast yields null and reading Tag throws, which
                    // lands in the catch, so nothing is saved.
                    NewCheck.Check_AllBankID = int.Parse((cmbBankName.SelectedItem as ComboBoxItem).Tag.ToString());

                    NewCheck.Check_CalendarDate = dtpDateSarResid.SelectedDateTime;
                }

                // The log is written only after a successful save, pairing OldCheck with the new
                // values.
                if (EditCheck.Save(NewCheck))
                {
                    csAsanMessageBox.Show("عملیات با موفقیت انجام شد");

                    ResetForm();


                    LogDeliveryManager lm = new LogDeliveryManager();

                    lm.LogEditCheque(OldCheck, NewCheck);
                }
                else
                {
                    csAsanMessageBox.Show("شکست در عملیات");
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        /// <summary>
        /// Clears the input fields only, leaving the search boxes, the customer label and OldCheck
        /// untouched.
        /// </summary>
        private void ResetForm()
        {
            txtSerial.Text = "";
            txtRowID.Text = "";

            txtAmount.Text = "";

            txtBranch.Text = "";

            txtChecking.Text = "";

            txtDescription.Text = "";

            cmbState.SelectedIndex = -1;

            cmbBankName.SelectedIndex = -1;

            dtpDateSarResid.SelectedDateTime = null;
        }

        private void TextBlock_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // A serial search passes an empty row ID, and the row-ID handler does the reverse,
                // so LoadCheck receives only one key.
                LoadCheck(txtSearchSerial.Text, "");
            }
        }

        private void LoadCheck(string Serial, string RowID)
        {
            try
            {
                OldCheck = EditCheck.LoadCheck(Serial, RowID);



                if (OldCheck != null)
                {
                    LoadComboBoxes load = new LoadComboBoxes();


                    // Refer codes 20, 21, 23, 25 and 26 get the full bank list and a visible state
                    // combo. Codes 22, 24 and 27 get the payment bank list with the state hidden.
                    // Any other code keeps whatever lists an earlier load set.
                    if (OldCheck.Check_ReferID == 20 || OldCheck.Check_ReferID == 21 || OldCheck.Check_ReferID == 23 || OldCheck.Check_ReferID == 25 || OldCheck.Check_ReferID == 26)
                    {


                        cmbBankName.ItemsSource = load.LoadAllBank();

                        cmbState.ItemsSource = load.Get_CheckState();

                        cmbState.Visibility = Visibility.Visible;
                    }
                    else if (OldCheck.Check_ReferID == 22 || OldCheck.Check_ReferID == 24 || OldCheck.Check_ReferID == 27)
                    {
                        cmbBankName.ItemsSource = load.LoadBankPayment();

                        cmbState.Visibility = Visibility.Hidden;
                    }


                    txtSerial.Text = OldCheck.Check_SerialID;

                    txtRowID.Text = OldCheck.Check_RowID;

                    txtAmount.Text = OldCheck.Check_Amount?.ToString("N0");

                    txtBranch.Text = OldCheck.Check_BranchName;

                    txtChecking.Text = OldCheck.Check_checking;

                    txtDescription.Text = OldCheck.Check_Description;



                    // The bank is matched by comparing each item's Tag text with the stored bank
                    // ID; with no match the selection becomes null.
                    cmbBankName.SelectedItem = ((List<ComboBoxItem>)cmbBankName.ItemsSource).FirstOrDefault(p => p.Tag.ToString() == OldCheck.Check_AllBankID.ToString());


                    // Only refer code 20 restores its saved state; every other code shows no
                    // state.
                    if (OldCheck.Check_ReferID == 20)
                        cmbState.SelectedItem = ((List<ComboBoxItem>)cmbState.ItemsSource).FirstOrDefault(p => p.Tag.ToString() == OldCheck.Check_Status.ToString());
                    else
                        cmbState.SelectedIndex = -1;

                    dtpDateSarResid.SelectedDateTime = OldCheck.Check_CalendarDate;

                    txbCustomer.Text = EditCheck.OwnerNameofCheque;


                    // Save and Delete are enabled only for refer codes 20 and 22; any other code
                    // shows a message and disables both buttons.
                    if (OldCheck.Check_ReferID != 20 && OldCheck.Check_ReferID != 22)
                    {
                        csAsanMessageBox.Show("تنها چک هایی قابل ویرایش هستند که در وضعیت دریافت یا پرداخت خودمان باشند");

                        btnSave.IsEnabled = false;

                        btnDelete.IsEnabled = false;
                    }
                    else
                    {
                        btnSave.IsEnabled = true;

                        btnDelete.IsEnabled = true;
                    }
                }
                else
                {
                    // A search with no result clears the form.
                    ResetForm();
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }

        private void txtSearchRowID_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                LoadCheck("", txtSearchRowID.Text);
            }
        }

        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Deletes the cheque from the last load; on success the form is cleared and the
                // deletion logged.
                if (EditCheck.Delete(OldCheck))
                {
                    csAsanMessageBox.Show("عملیات با موفقیت انجام شد");

                    ResetForm();


                    LogDeliveryManager lm = new LogDeliveryManager();

                    lm.LogDeleteCheque(OldCheck);
                }
                else
                {
                    csAsanMessageBox.Show("شکست در عملیات");
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
