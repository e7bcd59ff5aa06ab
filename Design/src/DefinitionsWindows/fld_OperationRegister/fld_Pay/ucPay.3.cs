/*
 * Part of a payment form that keeps a running balance over cash, cheque, document and factor
 * entries and updates the screen to match. Handlers for the cheque, document and cash child
 * controls copy each amount into a paired "Plus" or "Mines" holder and then call Calculation.
 * Calculation totals all eight sources, shows the total in lblDiffrent, and shows or hides the
 * credit panels from the factors' Refer values. It also enables the save buttons from the balance
 * and fills txtCreditRates. Deleting rows from the factor grid follows the same path through
 * RemoveItem. The att field links Calculation to text_temp.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using SharedDLL.fld_ControlClass;
using Microsoft.AspNet.SignalR.Client.Http;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.OperationRegister;
using SharedDLL.fld_ControlClass.OperationRegister.FactorClass;
using Design.Properties;
using static SharedDLL.fld_ControlClass.fld_SubSystem.ClassHelper;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucPay.xaml
    /// </summary>
    public partial class ucPay : UserControl
    {
       

        private void RemoveItem(bool GridClear)
        {
            // Takes a snapshot with ToList first, because removing a row from the bound list can
            // also change SelectedItems while it is being read.
            ucFactor.GridFactor.SelectedItems.OfType<csFactorClear>().ToList().ForEach(w => ucFactor.FactorList.Remove(w));
            // Only rows whose Refer equals eFactorClear are passed to OrderList; other rows keep
            // their order.
            csFactorClear.OrderList(ucFactor.FactorList.Where(w => w.Refer == (int)PublicVariables.eFactorClear).ToList());
            // An empty list, or a list with a single Refer value, collapses the credit panels.
            // This method never shows them, so the following Calculation call sets their final
            // state.
            if (ucFactor.FactorList.Select(w => w.Refer).Distinct().Count() < 2)
            {
                grdAccountCredit.Visibility=Visibility.Collapsed;
                grdAccountCreditf.Visibility = Visibility.Collapsed;
                grdResult.ColumnDefinitions[2].Width = new GridLength(0);
                grdResult.ColumnDefinitions[3].Width = new GridLength(0);
            }


            // Shows the unformatted total; Calculation replaces it with the formatted one straight
            // after in the Delete-key path.
            decimal vCodeStatusnow = ucCashPlus.Pay + ucChqPlus.Pay + ucDocumentPlus.Pay + ucFactor.FactorList.Sum(c => c.Price) + ucCashMines.Pay + ucChqMines.Pay + ucDocumentMines.Pay + ucFactorMines.FactorList.Sum(c => c.Price);
            lblDiffrent.Content = vCodeStatusnow;
        }
        private void Calculation()
        {
            // Adds every Plus and Mines holder and both factor lists. For example, cash plus 500
            // and a factor sum of -800 give -300.
            decimal vCodeStatusnow = ucCashPlus.Pay + ucChqPlus.Pay + ucDocumentPlus.Pay + ucFactor.FactorList.Sum(c => c.Price);
            vCodeStatusnow = vCodeStatusnow + ucCashMines.Pay + ucChqMines.Pay + ucDocumentMines.Pay + ucFactorMines.FactorList.Sum(c => c.Price);

         
            
            // The "#,#" format groups digits, for example 1234567 becomes "1,234,567", and shows
            // zero as an empty string.
            lblDiffrent.Content = (vCodeStatusnow).ToString("#,#");


            // Mixed Refer values lock the detail grid, the number box and both save buttons, and
            // open the two 280-wide credit columns.
            bool mixedRefer = ucFactor.FactorList.Select(w => w.Refer).Distinct().Count() > 1;
            if (mixedRefer)
            {
                grdTafsili.IsEnabled = false;
                btnSaveWithOpen.IsEnabled = false;
                btnSave.IsEnabled = false;
                txtNumber.IsEnabled = false;
                grdAccountCredit.Visibility = Visibility.Visible;
                grdAccountCreditf.Visibility = Visibility.Visible;
                grdResult.ColumnDefinitions[2].Width = new GridLength(280);
                grdResult.ColumnDefinitions[3].Width = new GridLength(280);
              




            }
            else
            {
                grdTafsili.IsEnabled = true;
                txtNumber.IsEnabled = true;
                // On an empty list FirstOrDefault returns 0, so having no factors is handled like
                // a single Refer of 0 and the credit panels are hidden.
                if (ucFactor.FactorList.Select(w => w.Refer).Distinct().FirstOrDefault() == 0)
                {
                    grdAccountCredit.Visibility = Visibility.Collapsed;
                    grdAccountCreditf.Visibility = Visibility.Collapsed;
                    grdResult.ColumnDefinitions[2].Width = new GridLength(0);
                    grdResult.ColumnDefinitions[3].Width = new GridLength(0);

                }
                else
                {
                    grdAccountCredit.Visibility = Visibility.Visible;
                    grdAccountCreditf.Visibility = Visibility.Visible;
                    grdResult.ColumnDefinitions[2].Width = new GridLength(280);
                    grdResult.ColumnDefinitions[3].Width = new GridLength(280);
                }
            }
            // Runs after the Refer checks, so it decides the final state of both save buttons:
            // only a negative balance without a mix of Refer values enables them, zero does not.
            if (vCodeStatusnow >= 0 || mixedRefer)
            {
                btnSaveWithOpen.IsEnabled = false;
                btnSave.IsEnabled = false;
            }
            else
            {
                btnSaveWithOpen.IsEnabled = true;
                btnSave.IsEnabled = true;
            }
            
            // Fills the credit rate only when Refer is 0 and the balance is not negative. A
            // negative factor sum clears and locks the box. Otherwise the box gets the raw balance
            // and att is cleared, which stops text_temp from overwriting it.
            if (ucFactor.FactorList.Select(w => w.Refer).Distinct().FirstOrDefault() == 0 && (vCodeStatusnow >= 0))
            {
                if (ucFactor.FactorList.Sum(c => c.Price) < 0)
                {
                    txtCreditRates.Text = "";
           

                    txtCreditRates.IsEnabled = false;
                }
                else
                {
                    txtCreditRates.IsEnabled = true;
                    txtCreditRates.Text = vCodeStatusnow.ToString();
                    att = false;
                }

      

            }

        }

        private void GridFactor_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Only the Delete key reacts; rows are removed first so that the recalculation sees
            // the reduced list.
            if (Key.Delete == e.Key)
            {
                RemoveItem(true);





                Calculation();
            }
        }


        #region Event
        private void ucChq_EChange(decimal Price)
        {
        
            // A checked payable option puts the cheque amount on the Plus side, otherwise on the
            // Mines side. The other side is set to 0 so the amount is never counted twice.
            if (ucChq.rdoPeyable.IsChecked == true)
            {
                ucChqPlus.Pay = ucChq.Price;
                ucChqMines.Pay = 0;
                
                }
            else
            {
                ucChqMines.Pay = ucChq.Price;
                ucChqPlus.Pay = 0;
               }

            Calculation();
        }

        private void ucDocument_EressFactor(List<csListCheckDocument> FactorList)
        {
            // Hands the chosen documents to the factor control before splitting the amount the
            // same way as cheques.
            ucFactor.CheckDocuments = FactorList;

            if (ucDocument.rdoPeyable.IsChecked == true)
            {
                ucDocumentPlus.Pay = ucDocument.Price;
                ucDocumentMines.Pay = 0;

            }
            else
            {
                ucDocumentMines.Pay = ucDocument.Price;
                ucDocumentPlus.Pay = 0;
             
            }
            Calculation();
        }

        private void ucCash_EReceivemony(CashBoxe cashBoxe)
        {
            // Keeps the selected cash box. The received amount goes to the Plus side and the paid
            // amount to the Mines side, both from the cash control.
            Cashboxe = cashBoxe;
            ucCashPlus.Pay = ucCash.Receivemony;
            ucCashMines.Pay = ucCash.Paymoney;
            Calculation();
        }

        private void ucControl_EReSetAll()
        {

            txtDebit.Text = "";
            txtCreditRates.Text = "";
            sComment.Text = "";
            // Switches to tab 0, then tab 1, then back to 0, resetting each tab's option and list.
            // The control ends on the first tab before Refreshh.
            ucCash.tabCash.SelectedIndex = 0;

            ucCash.rdoA.IsChecked = true;
            ucCash.txtAmount.Text = "";

            ucCash.cmbCash.ItemsSource = null;
            ucCash.tabCash.SelectedIndex = 1;

            ucCash.rdoC.IsChecked = true;
           
            ucCash.cmbCashfrom.ItemsSource = null;

            ucCash.tabCash.SelectedIndex = 0;
            ucCash.Refreshh();
            ucChq.tabCheck.SelectedIndex = 0;

            ucChq.btnSeach.IsChecked = false;

            ucChq.txtCode.Text = "";
            ucChq.txtAmount.Text = "";

            ucChq.txtRequesterDescription.Text = "";


            ucChq.Refreshh();

            ucDocument.txtDocumentCode.Text = "";
            ucDocument.cmbDocument.SelectedItem = null;


            // Unbinds both factor views and sets HaveRecord to false.
            ucFactor.GridFactor.ItemsSource = null;
            ucFactor.TreeListView1.ItemsSource = null;
            HaveRecord = false;
        }

        #endregion

        private void chckStatusVefagh_Checked(object sender, RoutedEventArgs e)
        {
            dternalVisibility();
        }

        /// <summary>
        /// Starts true and is set to false by Calculation once it has written the balance into
        /// txtCreditRates.
        /// </summary>
        private bool att = true;
        private void text_temp(decimal prices)
        {
            try
            {
                // Copies the price into txtCreditRates only while att is true and Refer is 0. A
                // negative price clears and locks the box, and any exception is shown in a message
                // box.
                if (ucFactor.FactorList.Select(w => w.Refer).Distinct().FirstOrDefault() == 0 && att)
                {
                    
                    
                    if (prices < 0)
                    {
                        txtCreditRates.Text = "";
                       
                        txtCreditRates.IsEnabled = false;
                    }
                    else
                    {
                        txtCreditRates.IsEnabled = true;
                        txtCreditRates.Text = prices.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(SharedDLL.ClassExceptions.TestAndGenerateExceptions(ex));
            }
        }
        
    }
}
