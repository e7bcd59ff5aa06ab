/*
 * Keeps the payment grid's cheque summary rows in sync with the cheques picked in the `ucpay`
 * control and recomputes the totals shown beside the grid. Customer cheques (`Refer` 21) and own
 * cheques (`Refer` 22) each collapse into one row of `lstReceive`, whose `Price` is the
 * `MiangenRas_All` figure from `GetAverageChequ.CalculateRas`. After each change, the
 * `lstRasCheck` entries for that `Refer` are rebuilt from the grid. The combined date is then
 * shown in a fresh `ucTopUpAmount`, whose text boxes feed `printras`. Double-clicking a row first
 * checks the document status, then opens the matching edit window, then calls the add method again
 * so the row, `Sum` and the `Row` counter stay consistent.
 */
using AccountingDataContext;
using AsanControls;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass.fld_PrintChequ;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase.GetFromDatabase;
using static DataBase.ClassSettings;
using System.Linq.Expressions;
using Stimulsoft.Report;

namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucEditPay.xaml
    /// </summary>
    public partial class ucEditPay : System.Windows.Controls.UserControl
    {
        #region Calculate Ras
        /// <summary>
        /// محاسبه تاریخ میانگین و تاریخ میانگین همه چک ها
        /// </summary>
        private void CalculateRasAll(DateTime _dtRasShow)
        {
            // Rebuilds the summary panel for the date passed in, using the count and summed
            // `Amount` of `lstRasCheck`, then copies the shown values into `printras`.
            try
            {
                // Clearing first keeps exactly one `ucTopUpAmount` in the dock panel; otherwise
                // each recalculation would stack another control.
                dkpTopUpAmount.Children.Clear();

                ucTopUpAmount tp = new ucTopUpAmount(_dtRasShow, lstRasCheck.Count, lstRasCheck.Sum(w => w.Amount));

                dkpTopUpAmount.Children.Add(tp);

                // The `printras` values are parsed back from the control's text boxes, not from
                // the arguments. An empty box gives a null date, a zero count or a zero amount.
                printras.DateRasAll = tp.txtRasDate.Text != "" ? (DateTime?)Convert.ToDateTime(tp.txtRasDate.Text) : null;

                printras.CountRasAll = tp.txtNumberTopUpAmount.Text != "" ? Convert.ToInt32(tp.txtNumberTopUpAmount.Text) : 0;

                printras.AmountRasAll = tp.txtTotalAmountTopUpAmount.Text != "" ? Convert.ToDecimal(tp.txtTotalAmountTopUpAmount.Text) : 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region Name of Document Type
        /// <summary>
        /// توصیف کردن نام نوع سند
        /// </summary>
        /// <param name="Refer">نوع مرجع</param>
        /// <param name="ID">کد نوع مرجع</param>
        /// <returns></returns>
        private string CreateDesc(int? Refer, int? ID)
        {
            // Returns an empty string for any `Refer` other than 8 (bank), 9 (cash) or 10
            // (discount), including null. If the bank or cash lookup throws, the exception is
            // logged and the empty string is still returned.
            string TypeOfRef = "";
            try
            {
                switch (Refer)
                {
                    case 8:
                        var _B = BankMem.Where(w => w.Bank_ID == ID).FirstOrDefault();

                        TypeOfRef = Lang.ChangLanguage("General.PayAsBank", "پرداخت از بانک") + " " + _B.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + _B.Bank_Branch;

                        break;
                    case 9:
                        var _C = CashMem.Where(w => w.Cash_ID == ID).FirstOrDefault();
                        TypeOfRef = Lang.ChangLanguage("Message.CashPayment", "پرداخت نقدی از") + " " + _C.Cash_Name;

                        break;
                    case 10:
                        TypeOfRef = Lang.ChangLanguage("General.DisFac", "تخفیف");
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return TypeOfRef;
        }
        #endregion
        #region Add Customer Check To List
        private void grdShow_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			
		}

		private void grdShow_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
		{
			try
			{
				// `SelectedIndex` of -1 means no row is selected, so the double click does
				// nothing.
				if (grdShow.SelectedIndex != -1)
				{
					// Bank rows (`Refer` 8) are gated by their own bank operation's status,
					// matched on `BankOpID` (null treated as 0) and `IDCode`. Every other row is
					// gated by the status of the payment document as a whole.
					if ((grdShow.SelectedItem as cslstShowReceive).Refer == 8)
					{
						DocumentStatus _dc = lstBankOpStatus.Where(p => p.BankOpID == ((grdShow.SelectedItem as cslstShowReceive).BankOpID ?? 0) && p.idCodeDoc == (grdShow.SelectedItem as cslstShowReceive).IDCode).FirstOrDefault().DocStatus;

						// A definite document only gets a warning. A permanent (Dynamic) one must
						// be returned to temporary first. Any other status falls through to
						// editing.
						if (_dc == DocumentStatus.Definite)
						{
							csAsanMessageBox.Show(Lang.ChangLanguage("Message.BankingDocumentNo", "سند بانکی شماره") + " " + ((grdShow.SelectedItem as cslstShowReceive).IDCode ?? 0).ToString("0.##") + " " + Lang.ChangLanguage("Message.GhatiCanNotEdited", "قطعی شده و قابل ویرایش نمی باشد") + " ", Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);

							return;
						}
						else if (_dc == DocumentStatus.Dynamic)
						{
							csAsanMessageBox.Show(Lang.ChangLanguage("Message.BankingDocumentNo", "سند بانکی شماره") + " " + ((grdShow.SelectedItem as cslstShowReceive).IDCode ?? 0).ToString("0.##") + " " + Lang.ChangLanguage("Message.ChangeDaeimEditMov", "به حالت دائم تبدیل شده و برای ویرایش ابتدا باید به حالت موقت باز گردانده شود") + " ", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
							return;
						}
					}
					else
					{
						if (DocumentPay == DataBase.ClassSettings.DocumentStatus.Definite)
						{
							csAsanMessageBox.Show(Lang.ChangLanguage("Message.PaymentDocumentNumber", "سند پرداخت شماره") + " " + idCodeDefiniteDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.CanNotDeletedOrEdited", "قطعی شده و قابل حذف یا ویرایش نمی باشد") + " ", Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
							return;
						}
						else if (DocumentPay == DataBase.ClassSettings.DocumentStatus.Dynamic)
						{
							csAsanMessageBox.Show(Lang.ChangLanguage("Message.PaymentDocumentNumber", "سند پرداخت شماره") + " " + idCodeDefiniteDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.ChangeDaemToMovaghat", "به حالت دائم تبدیل شده و برای ویرایش یا حذف باید به حالت موقت برگردد") + " ", Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
							return;
						}
					}

					// Maps bank, cash and discount rows to edit types 1, 2 and 3. For example, a
					// cash row with `Refer` 9 opens `winEditPay` with type 2. Every other `Refer`
					// gives 0 and falls to the cheque branches.
					int _type = (grdShow.SelectedItem as cslstShowReceive).Refer == 8 ? 1 : (grdShow.SelectedItem as cslstShowReceive).Refer == 9 ? 2 : (grdShow.SelectedItem as cslstShowReceive).Refer == 10 ? 3 : 0;

					if (_type != 0)
					{
                            // The customer's currency defaults to 1 when it is not set.
                            winEditPay winEditPay = new winEditPay(_type, grdShow, CustomerFrm.CustomerCode.Currency_ID ?? 1, lstBankOpStatus, isReport);
                            winEditPay.ShowDialog();
                    }
                    else if ((grdShow.SelectedItem as cslstShowReceive).Refer == 21)
					{
							// Opens the customer cheque window for the date part of `dtpDate`.
							// After it closes, its `lblRas` text is kept, its size is saved under
							// key 103, and the summary row is rebuilt from the cheques selected in
							// `ucpay`.
							winCustomerDocumnet FrmCustomerDoc = new winCustomerDocumnet(((FarsiLibrary.WPF.Controls.FXDatePicker)this.dtpDate).SelectedDateTime.Value.Date, true, CustomerFrm.CustomerCode.Currency_ID ?? 1, ucpay, isReport);
							FrmCustomerDoc.ShowDialog();
							RasCheck = FrmCustomerDoc.lblRas.Text;
						csSettDevGrid sett = new csSettDevGrid();
						sett.SaveGridSettingWindow(Convert.ToInt32(FrmCustomerDoc.Width), Convert.ToInt32(FrmCustomerDoc.Height), 103);
                         AddCustomerCheckToListView();
                    }
                    else if ((grdShow.SelectedItem as cslstShowReceive).Refer == 22)
					{
						// The bank list is loaded for currency 1 before the own-cheque window
						// opens. The window's size is saved under key 107, then the `Refer` 22 row
						// is rebuilt.
						this.LoadComboboxBank(1);
						winOwnerDocument FrmOwnerDoc = new winOwnerDocument(lstComboBank, true,ucpay,false, ((FarsiLibrary.WPF.Controls.FXDatePicker)this.dtpDate).SelectedDateTime)  ;
							FrmOwnerDoc.ShowDialog();
						csSettDevGrid sett = new csSettDevGrid();
						sett.SaveGridSettingWindow(Convert.ToInt32(FrmOwnerDoc.Width), Convert.ToInt32(FrmOwnerDoc.Height), 107) ;
                        AddOwnerCheckToListView();
                    }
				}
			}
			catch (Exception ex)
			{
				ClassExceptions.exeption(ex, "");
			}
		}
        #endregion
        #region Loaded
        /// <summary>
        /// Fills `lstComboBank` with one item per bank in the given currency, treating a null bank
        /// currency as 1. Each item shows the name plus the branch label, and its `Tag` holds
        /// `Bank_ID`.
        /// </summary>
        private void LoadComboboxBank(int CurrencyID)
        {
            try
            {
                var lstBank = reposit.GetBank();

                var ss = new List<ComboBoxItem>();

                lstComboBank = lstBank.Where(w => (w.Bank_CurrencyID ?? 1) == CurrencyID).Select(b => new ComboBoxItem() { Content = b.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + b.Bank_Branch, Tag = b.Bank_ID }).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #region Add Owner Check To List
        /// <summary>
        /// Does nothing when `ucpay.lstSaveCheckOwner` is empty. The grid, total and `lstRasCheck`
        /// are then left as they were.
        /// </summary>
        public void AddOwnerCheckToListView()
        {
            try
            {


                string desc = "";
                if (ucpay.lstSaveCheckOwner.Count > 0)
                {
                    decimal SumAmount = 0;
                    decimal MiangenRas_All = 0;
                    GetAverageChequ calc = new GetAverageChequ();
                    // The returned date only goes into the row description. The out
                    // `MiangenRas_All` becomes the row's `Price`, and `SumAmount` is not used
                    // afterwards.
                    DateTime DateMiangeResult = calc.CalculateRas(ucpay.lstSaveCheckOwner, this.dtpDate.SelectedDateTime ?? DateTime.Now, out SumAmount, out MiangenRas_All);
                    desc = ucpay.lstSaveCheckOwner.Count + " " + Lang.ChangLanguage("Message.ChequeOurItemsTop", "فقره چک خودمان به رأس") + "  " + DateMiangeResult.ToString("yyyy/MM/dd");

                    // `++Row` reserves the next row number up front. `Refer` 22 marks the single
                    // own-cheque summary row.
                    cslstShowReceive lst = new cslstShowReceive(++Row, "", null, desc, MiangenRas_All, DateTime.Now, Lang.ChangLanguage("General.OurDoc", "اسناد خودمان"), Lang.ChangLanguage("Message.TheCheque", "پرداخت چک"), null, null, null, "", 22, 1);

                    // At most one `Refer` 22 row is kept. An existing row gets the new price and
                    // description in place instead of a second row being added.
                    var lstExis = lstReceive.Where(r => r.Refer == 22).FirstOrDefault();

                    if (lstExis == null)
                    {
                        lstReceive.Add(lst);

                        UpdateLayoutDataGrid();
                        grdShow.ItemsSource = lstReceive;
                    }
                    else
                    {
                        var indx = lstReceive.IndexOf(lstExis);

                        lstReceive[indx].Price = lst.Price;
                        lstReceive[indx].DescriptionAll = desc;

                        // Takes back the number reserved by `++Row`, since no row was added. For
                        // example, `Row` 3 becomes 4 at creation and is set back to 3 here.
                        this.Row = Row - 1;

                        UpdateLayoutDataGrid();
                        grdShow.ItemsSource = lstReceive;

                    }

                    CalcuteSumAmount();

                    // Removing only `ReferID` 22 entries and re-adding them from the grid keeps
                    // the customer entry intact. The own-cheque entry then carries the updated
                    // amount.
                    var lstRasCheckDel = lstRasCheck.Where(w => w.ReferID == 22).ToList();

                    foreach (var item in lstRasCheckDel)
                    {
                        lstRasCheck.Remove(item);
                    }

                    #region Check


                    var lstTot = lstReceive.Where(w => w.Refer == 22).ToList();
                    foreach (var item in lstTot)
                    {
                        csListCheckDocument lst1 = new csListCheckDocument();
                        lst1.Amount = item.Price;
                        lst1.ReferID = item.Refer;
                        // The date comes from the grid row, which was set to `DateTime.Now` when
                        // the row was first created and is not changed on update.
                        lst1.CalendarDate = item.Date;
                        lstRasCheck.Add(lst1);
                    }

                    #region Calculate Ras
                    GetAverageChequ cal = new GetAverageChequ();
                    // Runs over both summary entries, customer and own, so the panel shows one
                    // combined date for every cheque in the payment.
                    DateTime dt = cal.CalculateRas(lstRasCheck, this.dtpDate.SelectedDateTime ?? DateTime.Now, out SumAmount, out MiangenRas_All);

                    CalculateRasAll(dt);


                    #endregion
                    #endregion
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        #endregion
        /// <summary>
        /// Discount rows (`Refer` 10) are subtracted and every other row is added. For example, a
        /// 1,000 bank row, a 500 cheque row and a 200 discount row give 1,300. Requires
        /// `grdShow.ItemsSource` to be the `List&lt;cslstShowReceive&gt;`.
        /// </summary>
        private void CalcuteSumAmount()
        {
            Sum = (grdShow.ItemsSource as List<cslstShowReceive>).Where(c => c.Refer != 10).Sum(c => c.Price) - (grdShow.ItemsSource as List<cslstShowReceive>).Where(c => c.Refer == 10).Sum(c => c.Price);

            // With the "#,##" format a total of zero shows as an empty string, not "0".
            txbSum.Text = Sum.ToString("#,##");
        }
        /// <summary>
        /// Works like the own-cheque version but counts only cheques whose `Select` is true. With
        /// none selected, the `Refer` 21 row is removed rather than left unchanged.
        /// </summary>
        public void AddCustomerCheckToListView()
        {
            try
            {
                string desc = "";
                decimal SumAmount = 0;
                decimal MiangenRas_All = 0;
                if (ucpay.lstSaveCheckCustomer.Where(w => w.Select).ToList().Count > 0)
                {
                    GetAverageChequ calc = new GetAverageChequ();
                    // Only the selected cheques go into the calculation, so unselected ones affect
                    // neither the row price nor the description count.
                    DateTime DateMiangeResult = calc.CalculateRas(ucpay.lstSaveCheckCustomer.Where(w => w.Select).ToList(), this.dtpDate.SelectedDateTime ?? DateTime.Now, out SumAmount, out MiangenRas_All);
                    desc = ucpay.lstSaveCheckCustomer.Where(w => w.Select).ToList().Count + " " + Lang.ChangLanguage("Message.ChequeCustomerCountsTop", "فقره چک مشتری به رأس") + "  " + DateMiangeResult.ToString("yyyy/MM/dd");

                    cslstShowReceive lst = new cslstShowReceive(++Row, "", null, desc, MiangenRas_All, DateTime.Now, Lang.ChangLanguage("General.CustomerDoc", "اسناد مشتری"), Lang.ChangLanguage("Message.TheCheque", "پرداخت چک"), null, null, null, "", 21, 1);

                    // As with own cheques, one `Refer` 21 row is reused when present, and the
                    // reserved `Row` number is handed back.
                    var lstExis = lstReceive.Where(r => r.Refer == 21).FirstOrDefault();

                    if (lstExis == null)
                    {
                        lstReceive.Add(lst);

                        UpdateLayoutDataGrid();
                        grdShow.ItemsSource = lstReceive;
                    }
                    else
                    {
                        var indx = lstReceive.IndexOf(lstExis);

                        lstReceive[indx].Price = lst.Price;
                        lstReceive[indx].DescriptionAll = desc;

                        this.Row = Row - 1;

                        UpdateLayoutDataGrid();
                        grdShow.ItemsSource = lstReceive;
                        
                    }

                    // Same signed total as `CalcuteSumAmount`, with discount rows subtracted.
                    Sum = (grdShow.ItemsSource as List<cslstShowReceive>).Where(c => c.Refer != 10).Sum(c => c.Price) - (grdShow.ItemsSource as List<cslstShowReceive>).Where(c => c.Refer == 10).Sum(c => c.Price);

                    txbSum.Text = Sum.ToString("#,##");
                }
                else
                {
                    // No selected cheques remain, so any existing customer summary row is dropped
                    // and the total recalculated. If there was no row, the grid is untouched.
                    var lstExis = lstReceive.Where(r => r.Refer == 21).FirstOrDefault();

                    if (lstExis != null)
                    {
                        int indx = lstReceive.IndexOf(lstExis);
                        lstReceive.Remove(lstReceive[indx]);
                        
                        UpdateLayoutDataGrid();
                        grdShow.ItemsSource = lstReceive;
                        CalcuteSumAmount();
                    }
                }
                #region Check

                // Runs whether or not cheques were selected. After a removal there are no `Refer`
                // 21 rows left to re-add, so the customer entry disappears from `lstRasCheck` as
                // well.
                var lstRasCheckDel = lstRasCheck.Where(w => w.ReferID == 21).ToList();

                foreach (var item in lstRasCheckDel)
                {
                    lstRasCheck.Remove(item);
                }
                var lstTot = lstReceive.Where(w => w.Refer == 21).ToList();
                foreach (var item in lstTot)
                {
                    csListCheckDocument lst1 = new csListCheckDocument();
                    lst1.Amount = item.Price;
                    lst1.ReferID = item.Refer;
                    lst1.CalendarDate = item.Date;
                    lstRasCheck.Add(lst1);
                }

                #region Calculate Ras
                GetAverageChequ cal = new GetAverageChequ();
                // Recomputed even after all customer cheques are deselected, so the panel reflects
                // only the entries still in `lstRasCheck`.
                DateTime dt = cal.CalculateRas(lstRasCheck, this.dtpDate.SelectedDateTime ?? DateTime.Now, out SumAmount, out MiangenRas_All);

                CalculateRasAll(dt);

            }
                #endregion
                #endregion
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region Button Control
        private void grdShow_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
        }

        #endregion
    }
}
