/*
 * Maintains the rows of a receive-editing control: a grid whose ItemsSource list holds rows of
 * different Refer kinds, opened in modal dialogs for adding or editing, plus a running total and
 * an average due-date panel. The handlers share lstReceive and grdShow.ItemsSource, the Row
 * counter, lstRasCheck (amount and date entries fed to GetAverageChequ) and printras. After a
 * dialog changes rows, a handler first drops its own ReferID entries from lstRasCheck and rebuilds
 * them. It then recomputes the date and hands it to CalculateRasAll, which redraws the panel and
 * copies its values into printras. CalcuteSumAmount re-totals the grid. All saved cheques in
 * Receive.lstSaveCheck are shown as one summary row with Refer 20.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_PrintChequ;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_Control.fld_OnDemandControl;
using AccountingDataContext;
using DataBase;
using DataBase.GetFromDatabase;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;


namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucEditRecive.xaml
    /// </summary>
    public partial class ucEditRecive
    {

        #region Defintion
        /// <summary>
        /// Builds a selection list for the given coding. Index 0 is a prompt entry with ID 0, and
        /// the loaded entries follow it. On any exception it returns null instead of a list.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer> SetFloatReferlist(long? _coding)
        {
            try
            {
                List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer> lstLevel7 = new List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer>();
                lstLevel7.Add(new SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                lstLevel7.AddRange(new LoadfloatCodeAndReferfloat().GetListCodingfloatRefer(_coding).ToList());
                return lstLevel7;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        /// <summary>
        /// Builds a row description from the Refer kind and an ID. Refer 5 and 11 look the bank up
        /// in BankMem, 6 looks the cash box up in CashMem, and 7 is a fixed text. Any other Refer
        /// returns "". If no bank or cash box matches ID, reading its name throws, the exception
        /// goes to ClassExceptions.exeption, and "" is returned.
        /// </summary>
        private string CreateDesc(int? Refer, int? ID)
        {

            string desc = "";

            try
            {

                switch (Refer)
                {
                    case 5:

                        Bank itemBank = BankMem.Where(w => w.Bank_ID == ID).FirstOrDefault();
                        desc = Lang.ChangLanguage("Message.DepositsInBanks", "واریز به بانک") + " " + itemBank.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + itemBank.Bank_Branch;
                        break;
                    case 11:

                        Bank itemBank1 = BankMem.Where(w => w.Bank_ID == ID).FirstOrDefault();
                        desc = Lang.ChangLanguage("Message.DepositsInBanks", "واریز به بانک") + " " + itemBank1.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + itemBank1.Bank_Branch;
                        break;
                    case 6:

                        Cash itemCash2 = CashMem.Where(w => w.Cash_ID == ID).FirstOrDefault();
                        desc = Lang.ChangLanguage("Message.GetCashTo", "دریافت نقدی به") + " " + itemCash2.Cash_Name;
                        break;
                    case 7:
                        desc = Lang.ChangLanguage("General.DisFac", "تخفیف");

                        break;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return desc;

        }
        #endregion

        #region Function
        /// <summary>
        /// Rebuilds the single cheque summary row (Refer 20) and its entries in lstRasCheck from
        /// Receive.lstSaveCheck, then refreshes the due-date panel and the total. With no saved
        /// cheques, it removes that row and those entries instead.
        /// </summary>
        public void AddDocumnetToListView()
        {
            try
            {
                string desc = "";
                if (Receive.lstSaveCheck.Count > 0)
                {
                    decimal Amount = 0;
                    decimal TopUpAmount = 0;

                    GetAverageChequ avrg = new GetAverageChequ();
                    // The picker date is the reference date for the average; with no date picked,
                    // the current time is used.
                    DateTime Ras = avrg.CalculateRas(Receive.lstSaveCheck, ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpDate).SelectedDateTime ?? DateTime.Now, out Amount, out TopUpAmount);
                    desc = Receive.lstSaveCheck.Count.ToString() + " " + Lang.ChangLanguage("Message.ChequeEntryTop", "فقره چک به رأس") + "  " + Ras.ToString("yyyy/MM/dd");
                    // Row is advanced before the new row is built so the row gets the next number.
                    // It is stepped back in the else branch when an existing row is only updated,
                    // so Row grows only when a row is really added.
                    Row = Row + 1;
                    // The row's price is TopUpAmount from CalculateRas, and its Refer is 20. The
                    // later lookups by Refer == 20 depend on that value.
                    SharedDLL.DocumentEngine.cslstShowReceive itemdgRecive = new SharedDLL.DocumentEngine.cslstShowReceive(Row, "", null, desc, TopUpAmount, DateTime.Now, Lang.ChangLanguage("General.Documents", "اسناد"), Lang.ChangLanguage("Message.TheCheque", "دریافت چک"), null, null, null, "", 20, 1, 0, 0);
                    lstReceive = grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>;
                    // At most one cheque row is kept. A second call updates the price and
                    // description of the existing row rather than adding another.
                    var itemCheck = lstReceive.Where(r => r.Refer == 20).FirstOrDefault();
                    if (itemCheck == null)
                    {

                        lstReceive.Add(itemdgRecive);
                        UpdateLayoutDataGrid();
                        grdShow.ItemsSource = lstReceive;
                    }
                    else
                    {
                        var Index = lstReceive.IndexOf(itemCheck);
                        lstReceive[Index].Price = itemdgRecive.Price;
                        lstReceive[Index].DescriptionAll = desc;
                        Row = Row - 1;
                        UpdateLayoutDataGrid();
                        grdShow.ItemsSource = lstReceive;
                    }


                    // Old ReferID 20 entries are removed before each saved cheque is re-added.
                    // Without this, every call would add the cheques again and skew the average
                    // date and count.
                    foreach (var item in lstRasCheck.Where(w => w.ReferID == 20).ToList())
                    {
                        lstRasCheck.Remove(item);
                    }

                    foreach (var itemChequ in Receive.lstSaveCheck)
                    {
                        SharedDLL.DocumentEngine.csListCheckDocument CheckDoc = new SharedDLL.DocumentEngine.csListCheckDocument();
                        CheckDoc.Amount = itemChequ.Amount;
                        CheckDoc.ReferID = 20;
                        CheckDoc.CalendarDate = itemChequ.CalendarDate;
                        lstRasCheck.Add(CheckDoc);

                    }
                    // Unlike the first call, this averages over all of lstRasCheck, so bank and
                    // cash entries from other handlers are included. The TopUpAmount it returns is
                    // not used.
                    DateTime dtRasAver = new GetAverageChequ().CalculateRas1(lstRasCheck, ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpDate).SelectedDateTime ?? DateTime.Now, out TopUpAmount);
                    CalculateRasAll(dtRasAver);
                    CalcuteSumAmount();
                }
                else
                {
                    // The else branch uses the lstReceive field as it stands rather than
                    // re-reading grdShow.ItemsSource. When no Refer 20 row exists, IndexOf gives
                    // -1 and nothing changes.
                    var itemCheck = lstReceive.Where(r => r.Refer == 20).FirstOrDefault();
                    int Index = lstReceive.IndexOf(itemCheck);
                    if (Index >= 0)
                    {
                        lstReceive.Remove(lstReceive[Index]);
                        UpdateLayoutDataGrid();
                        grdShow.ItemsSource = lstReceive;
                        foreach (var item in lstRasCheck.Where(w => w.ReferID == 20).ToList())
                        {
                            lstRasCheck.Remove(item);
                        }
                        decimal TopUpAmount = 0;
                        CalculateRasAll(new GetAverageChequ().CalculateRas1(lstRasCheck, ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpDate).SelectedDateTime ?? DateTime.Now, out TopUpAmount));
                        CalcuteSumAmount();
                    }

                }



            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// Reformats the amount with group separators after each key and moves the caret to the
        /// end. Example: typing 1234567 in an en-US culture gives "1,234,567". Only group
        /// separators are allowed when parsing, so a decimal point, a sign or a letter makes Parse
        /// throw. The exception is then handled and the text stays as typed.
        /// </summary>
        private void txtBankPayment_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if ((sender as TextBox).Text.Trim() != "")
                {
                    var amount = double.Parse((sender as TextBox).Text.Trim(), System.Globalization.NumberStyles.AllowThousands);
                    (sender as TextBox).Text = string.Format(System.Threading.Thread.CurrentThread.CurrentCulture, "{0:#,0.##}", amount);
                    (sender as TextBox).Select((sender as TextBox).Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Opens the edit dialog that matches the selected row, but first blocks editing of locked
        /// documents.
        /// </summary>
        private void grdShow_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (grdShow.SelectedIndex != -1)
                {
                    // Refer 11 rows are checked against their own bank operation, found by
                    // BankOpID in lstBankOpStatus. All other rows are checked against the status
                    // of the whole payment document, DocumentPay. A Definite or Permanent status
                    // shows a message and returns before any dialog opens.
                    if ((grdShow.SelectedItem as SharedDLL.DocumentEngine.cslstShowReceive).Refer == 11)
                    {
                        BankOperationStatus bankSta = lstBankOpStatus.Where(w => w.BankOpID == (grdShow.SelectedItem as SharedDLL.DocumentEngine.cslstShowReceive).BankOpID).FirstOrDefault();
                        if (bankSta.DocStatus == ClassSettings.DocumentStatus.Definite)
                        {

                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.BankingDocumentNo", "سند بانکی شماره") + " " + bankSta.idCodeDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.GhatiCanNotEdited", "قطعی شده و قابل ویرایش نمی باشد") + " ", Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                        else if (bankSta.DocStatus == ClassSettings.DocumentStatus.Permanent)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.BankingDocumentNo", "سند بانکی شماره") + " " + bankSta.idCodeDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.ChangeDaeimEditMov", "به حالت دائم تبدیل شده و برای ویرایش ابتدا باید به حالت موقت باز گردانده شود") + " ", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                            return;
                        }
                    }
                    else
                    {

                        if (DocumentPay == ClassSettings.DocumentStatus.Definite)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.PaymentDocumentNumber", "سند پرداخت شماره") + " " + idCodeDefiniteDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.CanNotDeletedOrEdited", "قطعی شده و قابل حذف یا ویرایش نمی باشد") + " ", Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                            return;
                        }
                        else if (DocumentPay == ClassSettings.DocumentStatus.Permanent)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.PaymentDocumentNumber", "سند پرداخت شماره") + " " + idCodeDefiniteDoc.ToString("0.##") + " " + Lang.ChangLanguage("Message.ChangeDaemToMovaghat", "به حالت دائم تبدیل شده و برای ویرایش یا حذف باید به حالت موقت برگردد") + " ", Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                            return;
                        }

                    }

                    // Maps Refer to the dialog mode: 5 or 11 gives 1, 6 gives 2, 7 gives 3, and
                    // anything else gives 0. A result of 0 falls through to the cheque branches
                    // below.
                    var FormType = (grdShow.SelectedItem as SharedDLL.DocumentEngine.cslstShowReceive).Refer == 5 || (grdShow.SelectedItem as SharedDLL.DocumentEngine.cslstShowReceive).Refer == 11 ? 1 :
                                   (grdShow.SelectedItem as SharedDLL.DocumentEngine.cslstShowReceive).Refer == 6 ? 2 :
                                   (grdShow.SelectedItem as SharedDLL.DocumentEngine.cslstShowReceive).Refer == 7 ? 3 : 0;
                    if (FormType != 0)
                    {
                        // The grid itself is handed to the dialog, and the total is recomputed
                        // after it closes. A null currency defaults to 1.
                        winEditRecive EditRecive = new winEditRecive(FormType, grdShow, CustomerFrm.CustomerCode.Currency_ID ?? 1, lstBankOpStatus, isReport);
                        EditRecive.ShowDialog();
                        CalcuteSumAmount();

                    }
                    else
                    {
                        if ((grdShow.SelectedItem as SharedDLL.DocumentEngine.cslstShowReceive).Refer == 20)
                        {
                            // Opens the cheque dialog in edit mode. Its final size is saved under
                            // setting key 108, and the summary row and average date are then
                            // rebuilt from the edited Receive.lstSaveCheck.
                            winCheckDocument EditCheck = new winCheckDocument(true, Receive, true, ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpDate).SelectedDateTime ?? DateTime.Now);
                            EditCheck.ShowDialog();
                            RasCheck = EditCheck.lblRas.Content.ToString();
                            new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(EditCheck.Width), Convert.ToInt32(EditCheck.Height), 108);
                            AddDocumnetToListView();
                        }
                        else if ((grdShow.SelectedItem as SharedDLL.DocumentEngine.cslstShowReceive).Refer == 27)
                        {
                            // Refer 27 opens the same dialog but does not call
                            // AddDocumnetToListView, so the grid row and the due-date panel are
                            // not rebuilt here.
                            winCheckDocument EditCheck = new winCheckDocument(true, Receive, true, ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpDate).SelectedDateTime ?? DateTime.Now);
                            EditCheck.ShowDialog();
                            RasCheck = EditCheck.lblRas.Content.ToString();
                            new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(EditCheck.Width), Convert.ToInt32(EditCheck.Height), 108);
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Enter reuses the double-click handler. The null sender and args are fine because that
        /// handler reads only grdShow.
        /// </summary>
        private void grdShow_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.Key == Key.Return)
                    grdShow_MouseDoubleClick_1(null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void btnCash_Click_1(object sender, RoutedEventArgs e)
        {


            // Opens the add dialog in mode 5 without a bank-status list. It then rebuilds only the
            // ReferID 6 entries of lstRasCheck from the grid rows with Refer 6, using each row's
            // Price and Date.
            winEditRecive AddNewRecive = new winEditRecive(5, grdShow, CustomerFrm.CustomerCode.Currency_ID ?? 1, null, false);
            AddNewRecive.ShowDialog();
            CalcuteSumAmount();

            decimal Amount = 0;
            decimal TopUpAmount = 0;


            #region محاسبه مجدد متوسط رأس چک

            foreach (var item in lstRasCheck.Where(w => w.ReferID == 6).ToList())
            {
                lstRasCheck.Remove(item);
            }

            foreach (var item in lstReceive.Where(w => w.Refer == 6).ToList())
            {
                SharedDLL.DocumentEngine.csListCheckDocument itemCheck = new SharedDLL.DocumentEngine.csListCheckDocument();
                itemCheck.Amount = item.Price;
                itemCheck.ReferID = item.Refer;
                itemCheck.CalendarDate = item.Date;
                lstRasCheck.Add(itemCheck);
            }

            GetAverageChequ avrg = new GetAverageChequ();
            DateTime Ras = avrg.CalculateRas(lstRasCheck, ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpDate).SelectedDateTime ?? DateTime.Now, out TopUpAmount, out Amount);
            CalculateRasAll(Ras);
            #endregion
        }

        /// <summary>
        /// Totals Price over grdShow.ItemsSource, which must be a List of cslstShowReceive. The
        /// "#,##" format shows 1500 as "1,500" and a total of 0 as an empty string.
        /// </summary>
        private void CalcuteSumAmount()
        {
            Sum = ((grdShow.ItemsSource as List<SharedDLL.DocumentEngine.cslstShowReceive>).Sum(c => c.Price));
            txbSum.Text = Sum.ToString("#,##");


        }

        private void btnBankPay_Click_1(object sender, RoutedEventArgs e)
        {
            // Same flow as the cash button, but it opens mode 4 with lstBankOpStatus and refreshes
            // only the ReferID 11 entries from grid rows with Refer 11.
            winEditRecive AddNewRecive = new winEditRecive(4, grdShow, CustomerFrm.CustomerCode.Currency_ID ?? 1, lstBankOpStatus, false);
            AddNewRecive.ShowDialog();
            CalcuteSumAmount();

            decimal Amount = 0;
            decimal TopUpAmount = 0;


            #region محاسبه مجدد متوسط رأس چک

            foreach (var item in lstRasCheck.Where(w => w.ReferID == 11).ToList())
            {
                lstRasCheck.Remove(item);
            }

            foreach (var item in lstReceive.Where(w => w.Refer == 11).ToList())
            {
                SharedDLL.DocumentEngine.csListCheckDocument itemCheck = new SharedDLL.DocumentEngine.csListCheckDocument();
                itemCheck.Amount = item.Price;
                itemCheck.ReferID = item.Refer;
                itemCheck.CalendarDate = item.Date;
                lstRasCheck.Add(itemCheck);
            }

            GetAverageChequ avrg = new GetAverageChequ();
            DateTime Ras = avrg.CalculateRas(lstRasCheck, ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpDate).SelectedDateTime ?? DateTime.Now, out TopUpAmount, out Amount);
            CalculateRasAll(Ras);
            #endregion
        }

        /// <summary>
        /// Replaces the panel's content with a new ucTopUpAmount built from the given date, the
        /// count of lstRasCheck and the sum of its Amounts. The values are then read back from the
        /// control's text boxes into printras. An empty box gives a null date or 0. The date text
        /// is parsed with Convert.ToDateTime, so it depends on the current culture.
        /// </summary>
        private void CalculateRasAll(DateTime _dtRasShow)
        {
            try
            {
                dkpTopUpAmount.Children.Clear();
                fld_OperationRegister.fld_Pay.ucTopUpAmount ctrlTopUp = new fld_OperationRegister.fld_Pay.ucTopUpAmount(_dtRasShow, lstRasCheck.Count, lstRasCheck.Sum(w => w.Amount));
                dkpTopUpAmount.Children.Add(ctrlTopUp);
                printras.DateRasAll = ctrlTopUp.txtRasDate.Text != "" ? Convert.ToDateTime(ctrlTopUp.txtRasDate.Text) : (DateTime?)null;
                printras.CountRasAll = Convert.ToInt32(ctrlTopUp.txtNumberTopUpAmount.Text != "" ? Convert.ToInt32(ctrlTopUp.txtNumberTopUpAmount.Text) : 0);
                printras.AmountRasAll = Convert.ToDecimal(ctrlTopUp.txtTotalAmountTopUpAmount.Text != "" ? Convert.ToDecimal(ctrlTopUp.txtTotalAmountTopUpAmount.Text) : 0);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Opens the cheque dialog in add mode. Here the picker date is passed as is, with no
        /// DateTime.Now fallback when it is empty.
        /// </summary>
        private void btnDocument_Click_1(object sender, RoutedEventArgs e)
        {
            winCheckDocument AddNewCheck = new winCheckDocument(true, Receive, false, ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpDate).SelectedDateTime);
            AddNewCheck.ShowDialog();
            RasCheck = AddNewCheck.lblRas.Content.ToString();
            new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(AddNewCheck.Width), Convert.ToInt32(AddNewCheck.Height), 108);
            // AddDocumnetToListView already recomputes the panel. The block below then replaces
            // that result.
            AddDocumnetToListView();
            CalcuteSumAmount();

            decimal Amount = 0;
            decimal TopUpAmount = 0;


            #region محاسبه مجدد متوسط رأس چک

            // This removes every entry except ReferID 11 and 6, including the ReferID 20 copies
            // AddDocumnetToListView just added. They are rebuilt from Receive.lstSaveCheck with
            // each cheque's own ReferID, and the panel is redrawn from the new average.
            foreach (var item in lstRasCheck.Where(w => w.ReferID != 11 && w.ReferID != 6).ToList())
            {
                lstRasCheck.Remove(item);
            }

            foreach (var item in Receive.lstSaveCheck.Where(w => w.ReferID != 11 && w.ReferID != 6).ToList())
            {
                SharedDLL.DocumentEngine.csListCheckDocument itemCheck = new SharedDLL.DocumentEngine.csListCheckDocument();
                itemCheck.Amount = item.Amount;
                itemCheck.ReferID = item.ReferID;
                itemCheck.CalendarDate = item.CalendarDate;
                lstRasCheck.Add(itemCheck);
            }

            GetAverageChequ avrg = new GetAverageChequ();
            DateTime Ras = avrg.CalculateRas(lstRasCheck, ((FarsiLibrary.WPF.Controls.FXDatePicker)dtpDate).SelectedDateTime ?? DateTime.Now, out TopUpAmount, out Amount);
            CalculateRasAll(Ras);
            #endregion

        }

        #endregion
    }
}
