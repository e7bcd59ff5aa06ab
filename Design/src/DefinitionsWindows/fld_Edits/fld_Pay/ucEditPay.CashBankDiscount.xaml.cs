/*
 * Handles the cash, bank-payment, owner-document and discount buttons of the edit-pay control. The
 * cash and bank handlers open a winEditPay dialog in a numbered mode, copy its rows into
 * lstReceive and recompute totals. They then replace that payment kind's entries in lstRasCheck
 * and pass a recomputed average due date to CalculateRasAll. The document handler opens
 * winOwnerDocument with banks matching the customer's currency, saves the window size, then
 * refreshes totals and the cheque list. The discount handler only opens its dialog and recomputes
 * totals.
 */
using AccountingDataContext;
using DataBase.GetFromDatabase;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using FarsiLibrary.Utils;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucEditPay.xaml
    /// </summary>
    public partial class ucEditPay : UserControl
    {
        private void btnCash_Click_1(object sender, RoutedEventArgs e)
        {
            // Mode 5 opens the dialog for cash, with a currency of 1 when the customer has none.
            // ShowDialog blocks, so the reads below see the dialog's final list.
            winEditPay uw = new winEditPay(5, grdShow, CustomerFrm.CustomerCode.Currency_ID ?? 1, lstBankOpStatus, false);
            uw.ShowDialog();

            // Each row is copied into a new cslstShowReceive, so lstReceive holds its own objects,
            // not the dialog's instances.
            var temp = uw.lstReceive
                .Select(p => new cslstShowReceive { Row = p.Row, AccDocID = p.AccDocID, BankID = p.BankID, BankName = p.BankName, BankOpID = p.BankOpID, CashID = p.CashID, Coding = p.Coding, CurrencyID = p.CurrencyID, CustomerID = p.CustomerID, Date = p.Date, Description = p.Description, DescriptionAll = p.DescriptionAll, DetailID = p.DetailID, Float_CodingfloatReferCoding = p.Float_CodingfloatReferCoding, Float_CodingfloatReferID = p.Float_CodingfloatReferID, GiftCardID = p.GiftCardID, IDCode = p.IDCode, NameReceive = p.NameReceive, Price = p.Price, Refer = p.Refer, SerialGiftCard = p.SerialGiftCard, TitleReceive = p.TitleReceive, TransactionNumber = p.TransactionNumber }).ToList();
            // Clearing first makes lstReceive mirror the dialog exactly, with no leftover or
            // duplicated rows.
            lstReceive.Clear();
            lstReceive.AddRange(temp);
            CalcuteSumAmount();


            // These two sums only receive the out values of CalculateRas.
            decimal SumAmountAll = 0;
            decimal SumAmountPayAll = 0;

            // The matches are copied to a list first, so removing them does not change the
            // collection being enumerated.
            var temp2 = lstRasCheck.Where(w => w.ReferID == (int)ReceiveType.EditFactorPay_Cash_Pay)
                       .ToList();

            foreach (var lstPay in temp2)
            {
                lstRasCheck.Remove(lstPay);
            }

            // Only cash rows are added back, so other kinds already in lstRasCheck stay. With two
            // bank entries and one old cash entry, and three cash rows returned, the result holds
            // two bank and three cash entries.
            var lstRecTemp = lstReceive.Where(w => w.Refer == (int)ReceiveType.EditFactorPay_Cash_Pay).ToList();
            foreach (var lst in lstRecTemp)
            {
                csListCheckDocument lstRec = new csListCheckDocument();
                lstRec.Amount = lst.Price;
                lstRec.ReferID = lst.Refer;
                lstRec.CalendarDate = lst.Date;
                lstRasCheck.Add(lstRec);
            }

            GetAverageChequ getAverage = new GetAverageChequ();
            // The average due date is computed over all payment kinds in lstRasCheck, with the
            // selected document date, or now when none is selected, as the base. Both sums are
            // discarded.
            DateTime dateRas = getAverage.CalculateRas(lstRasCheck, dtpDate.SelectedDateTime ?? DateTime.Now, out SumAmountPayAll, out SumAmountAll);

            // The new average date is pushed to CalculateRasAll after every change of the cash
            // rows.
            CalculateRasAll(dateRas);
        }

        private void btnBankPay_Click_1(object sender, RoutedEventArgs e)
        {

            winEditPay uw = new winEditPay(4, grdShow, CustomerFrm.CustomerCode.Currency_ID ?? 1, lstBankOpStatus, false);
            uw.ShowDialog();

            // Unlike the cash handler, the dialog's own items are added without copying.
            lstReceive.Clear();
            lstReceive.AddRange(uw.lstReceive);
            CalcuteSumAmount();


            decimal SumAmountAll = 0;
            decimal SumAmountPayAll = 0;


            // Same replace step as for cash, limited to bank-payment entries.
            var temp = lstRasCheck.Where(w => w.ReferID == (int)ReceiveType.EditFactorPay_BankPay)
                       .ToList();

            foreach (var lstPay in temp)
            {
                lstRasCheck.Remove(lstPay);
            }

            var lstRecTemp = lstReceive.Where(w => w.Refer == (int)ReceiveType.EditFactorPay_BankPay).ToList();
            foreach (var lst in lstRecTemp)
            {
                csListCheckDocument lstRec = new csListCheckDocument();
                lstRec.Amount = lst.Price;
                lstRec.ReferID = lst.Refer;
                lstRec.CalendarDate = lst.Date;
                lstRasCheck.Add(lstRec);
            }

            GetAverageChequ getAverage = new GetAverageChequ();
            DateTime dateRas = getAverage.CalculateRas(lstRasCheck, dtpDate.SelectedDateTime ?? DateTime.Now, out SumAmountPayAll, out SumAmountAll);

            CalculateRasAll(dateRas);
        }

        private void btnDocument_Click_1(object sender, RoutedEventArgs e)
        {

            // A null currency on either side counts as 1, so a bank with no currency matches a
            // customer whose currency is 1. Each item shows the bank name, a translated branch
            // label and the branch, and its Tag holds the bank ID.
            lstComboBank = BankMem.Where(w => (w.Bank_CurrencyID ?? 1) == (CustomerFrm.CustomerCode.Currency_ID ?? 1))
                .Select(b => new ComboBoxItem
                {
                    Content = b.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + b.Bank_Branch,
                    Tag = b.Bank_ID
                }).ToList();

            winOwnerDocument uw = new winOwnerDocument(lstComboBank, true, ucpay, false, dtpDate.SelectedDateTime);
            uw.ShowDialog();

            // Convert.ToInt32 rounds the dialog's final size to whole pixels before it is saved
            // for the EditFactorPay window type.
            new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(uw.Width), Convert.ToInt32(uw.Height), (int)DataBase.Variables.PayReceiveType.EditFactorPay);

            CalcuteSumAmount();
            // Totals are recalculated first, then the owner cheques are shown in the list view.
            AddOwnerCheckToListView();
        }

        private void btnDiscount_Click_1(object sender, RoutedEventArgs e)
        {
            // Mode 6 is used for discount. Here lstReceive and lstRasCheck are left unchanged, so
            // only the totals are recalculated.
            winEditPay uw = new winEditPay(6, grdShow, CustomerFrm.CustomerCode.Currency_ID ?? 1, lstBankOpStatus, false);
            uw.ShowDialog();
            CalcuteSumAmount();
        }
    }
}
