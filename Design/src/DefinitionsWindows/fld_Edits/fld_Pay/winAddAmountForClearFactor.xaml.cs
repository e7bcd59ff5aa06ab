/*
 * Records an amount that settles one invoice against one receive or payment voucher of the same
 * customer. The constructor turns the nullable amounts into numbers and picks the voucher refer
 * code, Window_Loaded shows the totals and fills the voucher combo from the database, and
 * btnSave_Click checks the input and writes the settlement. The fields are the only state the
 * three handlers share, and they are set once in the constructor. A save writes through
 * SaveFactorRecive inside a TransactionScope, and the window closes only when that save returns
 * without an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.OperationRegister.FactorClass;

namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    /// <summary>
    /// Records an amount that settles an invoice: the amount is tied to one of the customer's
    /// receipts (payments for a purchase invoice) and the invoice's clearing status becomes
    /// settled (2) when the amount covers what is left, otherwise being settled (1).
    /// </summary>
    public partial class winAddAmountForClearFactor : Window
    {
        /// <summary>
        /// A null invoice total or received amount becomes 0, so the remainder shown and suggested
        /// is always defined.
        /// </summary>
        decimal TotalAmount;
        decimal ReciveAmount;
        int ReciveID;
        int? CustomerID;
        int? FactorID;
        /// <summary>
        /// RecivePayment_ReferID the voucher combo filters on. For example, a null
        /// _RecivePaymentRefer with _FactorReferID 1 gives 4, and with 2 gives 3.
        /// </summary>
        int ReciveRefer;

        public winAddAmountForClearFactor(decimal? _TotalAmount, decimal? _ReciveAmount, int _ReciveID, int? _CustomerID, int? _FactorID, int? _RecivePaymentRefer, int? _FactorReferID)
        {
            InitializeComponent();
            TotalAmount = _TotalAmount ?? 0;
            ReciveAmount = _ReciveAmount ?? 0;
            ReciveID = _ReciveID;
            CustomerID = _CustomerID;
            FactorID = _FactorID;
            // A purchase invoice (refer 1) is settled by payments (4), any other by receipts (3),
            // unless the row already names the kind of its voucher.
            ReciveRefer = _RecivePaymentRefer ?? (_FactorReferID == 1 ? 4 : 3);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The "#,##" format groups thousands (1500000 shows as 1,500,000) and shows
                // nothing for 0.
                txtFactorAmount.Text = TotalAmount.ToString("#,##");
                txtReciveAmount.Text = ReciveAmount.ToString("#,##");
                // An overpaid invoice gives a negative remainder here, shown with a minus sign.
                txtRemain.Text = (TotalAmount - ReciveAmount).ToString("#,##");
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Only this customer's vouchers of the chosen refer are listed, and a recycle
                    // flag of false or null both count as live. Newest first, so index 0 is the
                    // latest voucher.
                    var recives = db.RecivePayments.Where(w => w.RecivePayment_CustomerID == CustomerID && w.RecivePayment_ReferID == ReciveRefer
                                                           && (w.RecivePayment_Recycle == false || w.RecivePayment_Recycle == null))
                                                   .OrderByDescending(o => o.RecivePayment_Date).ToList();
                    foreach (var item in recives)
                    {
                        // The Tag keeps the voucher ID, which btnSave_Click reads back; the text
                        // is only the fish number and date.
                        ComboBoxItem it = new ComboBoxItem
                        {
                            Content = (item.RecivePayment_FishID ?? 0).ToString("0.##") + "  " + (item.RecivePayment_Date.HasValue ? item.RecivePayment_Date.Value.ToString("yyyy/MM/dd") : ""),
                            Tag = item.RecivePayment_ID
                        };
                        cmbRecive.Items.Add(it);
                        // Preselects the voucher the window was opened with, if it is still
                        // listed.
                        if (item.RecivePayment_ID == ReciveID)
                            cmbRecive.SelectedItem = it;
                    }
                }
                // Without that voucher, the newest one is chosen so a save has a target.
                if (cmbRecive.SelectedIndex < 0 && cmbRecive.Items.Count > 0)
                    cmbRecive.SelectedIndex = 0;
                decimal remain = TotalAmount - ReciveAmount;
                // Suggests the open remainder: a total of 1000 with 400 received gives "600". When
                // nothing is left, the field stays empty and the user must type an amount.
                txtAmount.Text = remain > 0 ? remain.ToString("0.##") : "";
                txtAmount.Focus();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                decimal amount;
                // Empty text, text that is not a number, zero and negative amounts are all
                // rejected before the database is touched.
                if (!decimal.TryParse(txtAmount.Text.Trim(), out amount) || amount <= 0)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show("مبلغ تسویه را وارد نمایید", "", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                // A missing invoice ID also blocks the save, under the voucher message.
                if (cmbRecive.SelectedItem == null || FactorID == null)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show("سند دریافت / پرداخت را انتخاب نمایید", "", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                int reciveID = Convert.ToInt32((cmbRecive.SelectedItem as ComboBoxItem).Tag);
                // The single entry carries the invoice's amounts as loaded; the new amount goes to
                // SaveFactorRecive separately.
                List<csFactorClear> lstClear = new List<csFactorClear>
                {
                    new csFactorClear { FactorID = FactorID.Value, TotalAmount = TotalAmount, ReciveAmount = ReciveAmount }
                };
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Writes made inside SaveFactorRecive commit only at ts.Complete. An exception
                    // before that rolls them back and skips Close.
                    using (TransactionScope ts = new TransactionScope())
                    {
                        // Clear result 1: an amount short of the remainder leaves the invoice
                        // being settled.
                        new InsertRecivePayment().SaveFactorRecive(lstClear, amount, reciveID, 1, db);
                        ts.Complete();
                    }
                }
                Close();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
