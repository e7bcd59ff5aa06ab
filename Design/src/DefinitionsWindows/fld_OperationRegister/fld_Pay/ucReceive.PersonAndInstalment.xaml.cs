/*
 * Handles the receipt and installment-payment entry form: closing it, saving and reopening it,
 * keyboard navigation between fields, deleting rows from the receipt grid, choosing or creating
 * the paying customer, and confirming an installment receipt. The grid rows live in lstReceive,
 * which is shared with the remaining-balance and price helpers. Check rows are also tied to
 * lstSaveCheck and txtDocument. Choosing a customer sets the currency, bank, cash and float-coding
 * controls and rebuilds the embedded check control for that customer. The installment button
 * builds a RecivePayment and stores it, the received total, the discount total and the date on
 * instance fields before closing; nothing is written to the database there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Data;
using AccountingDataContext;
using DevExpress.Xpf.LayoutControl;
using System.IO;
using DataBase;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using System.Windows.Media.Effects;
using Validation;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass;
using Design.Classes;
using SharedDLL.DocumentEngine;
using DevExpress.Xpf.Printing;
using Distribution1;
using SharedDLL.fld_ControlClass.fld_Bank;
using DataBase.GetFromDatabase;
using Report.fld_Report;
using RestSharp;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    public partial class ucReceive : UserControl
    {
        /// <summary>
        /// Asks for confirmation only when the grid has rows. With an empty grid the form closes at
        /// once. Both paths share the same clean-up and close steps.
        /// </summary>
        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdShow.Items.Count > 0)
                {
                    if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                    {
                        // Pending amounts are cleared only when PrePaymentType is 0. With any
                        // other value, _PrePayAmount, _lstReceive and _lstSaveCheck keep their
                        // contents after the window closes.
                        if (this.PrePaymentType == 0)
                        {
                            this._PrePayAmount = 0;
                            this._lstReceive.Clear();
                            this._lstSaveCheck.Clear();
                        }
                        StaticVariable.mainWindows.closeWin(this, true);
                    }
                    else
                        return;
                }
                else
                {
                    if (this.PrePaymentType == 0)
                    {
                        this._PrePayAmount = 0;
                        this._lstReceive.Clear();
                        this._lstSaveCheck.Clear();
                    }
                    StaticVariable.mainWindows.closeWin(this, true);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Disables the save and print buttons while SaveReceivePayment runs, so a second click
        /// cannot start another save, then enables them again.
        /// </summary>
        private void SaveToNext()
        {
            try
            {
                int ID = 0;
                btnSaveToNext.IsEnabled = false;
                btnSaveToClose.IsEnabled = false;
                splbtnPrint.IsEnabled = false;
                ID = SaveReceivePayment();
                btnSaveToNext.IsEnabled = true;
                btnSaveToClose.IsEnabled = true;
                splbtnPrint.IsEnabled = true;
                // An ID of 0 or less means no record was saved. The form stays open with its rows
                // so the user can correct them.
                if (ID > 0)
                {
                    // The new empty form is created before this one is closed. The new instance
                    // then replaces it in the main window.
                    ucReceive usercontrol = new ucReceive();
                    StaticVariable.mainWindows.closeWin(this, false);
                    StaticVariable.mainWindows.openWindowModel(usercontrol);
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSaveToNext_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveToNext();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void dtpDate_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Enter stores the non-empty description in the temporary dictionary and moves to the next
        /// tab. Up and Down move focus to the discount box and the save button. PageDown (Key.Next)
        /// and PageUp (Key.Prior) open the two dictionary pickers. Each handled key sets e.Handled
        /// so the text box does not also process it.
        /// </summary>
        private void txtDescription_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    if (txtDescription.Text != "")
                        new csTempDictionary().InsertTempDictionary(txtDescription.Text.Trim());
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Up)
                {
                    this.txtDiscount.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    btnSaveToNext.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Next)
                {
                    new csShowDictionary().dictionary(sender as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.Prior)
                {
                    new csShowDictionary().dictionarystatic(5, sender as TextBox);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Rebuilds the context menu on every right click. Clearing it first stops Delete items and
        /// their handlers from piling up. The new menu holds only one Delete item.
        /// </summary>
        private void grdShow_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                m.Items.Clear();
                MenuItem m_item_delete = new MenuItem();
                m_item_delete.Header = Lang.ChangLanguage("General.Delete","حذف");
                m_item_delete.Click += new RoutedEventHandler(M_item_delete_Click);
                m.Items.Add(m_item_delete);
                grdShow.ContextMenu = m;
                CalcutePrice();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Deletes the selected grid row from lstReceive, then refreshes the grid, the remaining
        /// balance, the status label and the sum.
        /// </summary>
        private void M_item_delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int index = -1;
                if (grdShow.SelectedIndex != -1)
                {
                    // Finds the row's position by matching the selected grid object against
                    // lstReceive, because the grid is bound directly to that list.
                    index = lstReceive.IndexOf(grdShow.SelectedItem as cslstShowReceive);
                    // A Refer 20 row is tied to the saved-check list and the document text.
                    // Removing it also empties both, so no check data is left without its row.
                    if (lstReceive[index].Refer == 20)
                    {
                        lstSaveCheck.Clear();
                        txtDocument.Text = "";
                    }
                    lstReceive.RemoveAt(index);
                    // Detaching and reattaching the same list makes the grid read it again. A
                    // plain List raises no change notifications, so RemoveAt alone would not
                    // update the display.
                    UpdateLayoutDataGrid();
                    grdShow.ItemsSource = lstReceive;

                    // A positive remainder shows the liability label and a negative one shows the
                    // credit label; zero clears the label. The box shows the absolute value, so
                    // -1500 displays as "1,500" with the credit label. The "#,##" format turns 0
                    // into an empty string, so a zero balance shows a blank box.
                    decimal remain;
                    remain = CalcuteRemain();
                    if (remain != 0)
                        lblStatus.Content = remain > 0 ? Lang.ChangLanguage("Message.Liability", "بدهکاری") : Lang.ChangLanguage("Message.Credit", "بستانکاری");
                    else
                        lblStatus.Content = "";
                    txtRemained.Text = Math.Abs(remain).ToString("#,##");
                    // Shows the absolute value of the sum of every remaining row's Price,
                    // including Refer 7 rows.
                    txbSum.Text = Math.Abs(lstReceive.Sum(c => c.Price)).ToString("#,##");
                    CalcutePrice();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// When a customer with a positive ID is chosen, this fills the primary float list,
        /// recomputes the balance, and loads the bank and cash lists for the customer's currency.
        /// It then shows or hides the currency-rate panel and rebuilds the check control for that
        /// customer. Finally it fills and preselects the customer float codes and calls
        /// Check_otherCustomer. With no customer, it resets the check control and hides both float
        /// panels.
        /// </summary>
        private void cmbPersonName_DropDownClosed(object sender, EventArgs e)
        {
            try
            {

                if (CustomerFrm.CustomerCode?.Customer_ID > 0)
                {
                    SetPrimeryFloatcodinglist(CustomerFrm.CustomerCode?.Customer_ID);
                    decimal remain;
                    remain = CalcuteRemain();
                    txtRemained.Text = Math.Abs(remain).ToString("#,##");
                    if (remain == 0)
                        lblStatus.Content = "";
                    else
                        lblStatus.Content = remain > 0 ? Lang.ChangLanguage("Message.Liability", "بدهکاری") : Lang.ChangLanguage("Message.Credit", "بستانکاری");
                    cmbPersonName.SelectedIndex = 1;
                    // A null Currency_ID loads the lists for currency 1 here and compares as 0
                    // below. Either way, only a currency ID above 1 opens the currency panel.
                    LoadComboboxBank(CustomerFrm.CustomerCode.Currency_ID ?? 1);
                    LoadComboCash(CustomerFrm.CustomerCode.Currency_ID ?? 1);
                    if ((CustomerFrm.CustomerCode.Currency_ID ?? 0) > 1)
                    {
                        grdCurrency.Visibility = System.Windows.Visibility.Visible;
                        txbCurrency.Text = CustomerFrm.CustomerCode.Currency;
                        // Looks up the rate for the customer's currency on the selected date. When
                        // none is returned, txtCurrencyPrice keeps whatever text it already had.
                        decimal? price = new DataBase.GetFromDatabase.GetTableFromDataBase().GetFluctuations(CustomerFrm.CustomerCode.Currency_ID, dtpDate.SelectedDateTime);
                        if (price != null)
                        {
                            txtCurrencyPrice.Text = price.Value.ToString("#,##");
                        }

                    }
                    else
                    {
                        grdCurrency.Visibility = Visibility.Collapsed;
                        txtCurrencyPrice.Text = "";
                    }
                    // The check control is replaced rather than reused so that it is constructed
                    // with the newly chosen customer's ID.
                    dkpPay_ReciveCheck.Children.Clear();
                    ucPayReciveCheck usercontrol = new ucPayReciveCheck(CustomerFrm.CustomerCode?.Customer_ID??0);
                    dkpPay_ReciveCheck.Children.Add(usercontrol);
                    stpFloatCodingCustomer.Visibility = Visibility.Visible;
                    List<csCodingfloatRefer> floats = SetFloatReferlist(CustomerFrm.CustomerCode.Customer_Coding);
                    cmbfloatCustomer.ItemsSource = floats;

                    // General setting 488 for the current USID chooses the default float code. If
                    // the setting exists, the entry whose floatCodeID equals its int value is
                    // selected; if no entry matches, the selection is left alone. If the setting
                    // is missing, the placeholder at index 0 is selected.
                    var codeCostCenter = reposit.GetSettingsGeneral(488, SharedDLL.SharedClassStatic.USID);
                    if (codeCostCenter != null && codeCostCenter.SettingsGeneral_ID>0)
                    {
                        csCodingfloatRefer IsExit = floats.Where(w => w.CodingfloatRefer_floatCodeID == codeCostCenter.SettingsGeneral_intValue).FirstOrDefault();
                        if (IsExit != null)
                        {
                            cmbfloatCustomer.SelectedItem = cmbfloatCustomer.Items.Cast<csCodingfloatRefer>().ToList()
                                    .Where(w => w.CodingfloatRefer_floatCodeID == IsExit.CodingfloatRefer_floatCodeID).FirstOrDefault();
                        }
                           
                    }
                    else
                    {
                        cmbfloatCustomer.SelectedIndex = 0;
                    }
                    // A count of 1 means the list holds only the placeholder added by
                    // SetFloatReferlist. There is nothing to choose, so the panel is hidden.
                    if (floats.Count == 1)
                    {
                        stpFloatCodingCustomer.Visibility = Visibility.Collapsed;
                    }
                    Check_otherCustomer(CustomerFrm.CustomerCode);


                }
                else
                {
                    // No valid customer: a check control without a customer ID replaces the old
                    // one, and index 0 is selected in the person combo.
                    dkpPay_ReciveCheck.Children.Clear();
                    ucPayReciveCheck usercontrol = new ucPayReciveCheck();
                    dkpPay_ReciveCheck.Children.Add(usercontrol);
                    cmbPersonName.SelectedIndex = 0;
                    stpFloatCodingCustomer.Visibility = Visibility.Collapsed;
                    stpPrimeryFloatCoding.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns the float-code list for a coding, always starting with a placeholder entry whose
        /// floatCodeID is 0. Callers rely on that entry being at index 0 and on a count of 1
        /// meaning no real entries. On an exception it reports the error and returns null.
        /// </summary>
        public List<csCodingfloatRefer> SetFloatReferlist(long? _coding)
        {
            try
            {
                List<csCodingfloatRefer> lstFloat = new List<csCodingfloatRefer>();
                lstFloat.Add(new csCodingfloatRefer { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                lstFloat.AddRange(new SharedDLL.DocumentEngine.OperationLoad.LoadfloatCodeAndReferfloat().GetListCodingfloatRefer(_coding).ToList());
                return lstFloat;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                return null;
            }
        }
        /// <summary>
        /// Index 2 of the person combo starts defining a new person. After that, Customer is set
        /// from the chosen customer's coding, or 0 when none is chosen. It sits in its own try so
        /// it runs even if the first block fails.
        /// </summary>
        private void cmbPersonName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (cmbPersonName.SelectedIndex == 2)
                {
                    NewPersonDefination();
                }
                if (CustomerFrm.CustomerCode == null || CustomerFrm.CustomerCode?.Customer_ID == 0)
                {
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            try {  Customer = CustomerFrm.CustomerCode?.Customer_Coding ?? 0; }
               catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Runs the installment checks in order: the grid has a source, clearing mode is fully
        /// paid, rows exist, the date is set, and the total stays within MaxRecive. It then asks
        /// for confirmation. On Yes it builds the RecivePayment and stores it with the totals on
        /// the instance before closing the form.
        /// </summary>
        private void btnSaveReciveInstalment_Click_1(object sender, RoutedEventArgs e)
        {

            try
            {
                if (grdShow.ItemsSource != null)
                {
                    excptionwrite("2557:  بررسی مبلغ");
                    // In clearing mode, all rows, including Refer 7 rows, must reach TotalRecive.
                    // For example, TotalRecive 10,000,000 against rows summing 8,500,000 reports a
                    // 1,500,000 shortfall and stops.
                    if (Clearing == true && ((grdShow.ItemsSource as List<cslstShowReceive>).Sum(s => s.Price) < TotalRecive))
                    {
                        decimal muhazega;
                        muhazega = this.TotalRecive - (grdShow.ItemsSource as List<cslstShowReceive>).Sum(s => s.Price);
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheAmountEnteredIsNotEnough", "مبلغ وارد شده کافی نیست") + muhazega.ToString("#,##") + " " + Lang.ChangLanguage("Message.FractionalCurrencyAmount", "ریال کسری مبلغ") + " ",
                            Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    if (grdShow.Items.Count > 0)
                    {
                        int? visitorID = null;
                        if (dtpDate.SelectedDateTime == null)
                        {
                            excptionwrite("خالی بودن تاریخ");
                            return;
                        }
                        // Index 0 means no visitor, so visitorID stays null. Otherwise the ID
                        // comes from the Tag of the selected ComboBoxItem.
                        if (cmbVisitorName.SelectedIndex > 0)
                            visitorID = Convert.ToInt32((cmbVisitorName.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag);
                        if (dtpDate.SelectedDateTime != null)
                        {
                            List<cslstShowReceive> lstPay = new List<cslstShowReceive>();
                            lstPay =(grdShow.ItemsSource as List<cslstShowReceive>);
                            
                          
                            // Rows with Refer 7 are left out of the MaxRecive check and later
                            // summed on their own into _Discount. For example, 3,000,000 in other
                            // rows plus 200,000 in Refer 7 rows passes a MaxRecive of 3,100,000.
                            if (lstPay.Where(w => w.Refer != 7).Sum(s => s.Price) > MaxRecive)
                            {
                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.MostTheRemainingAmountPaymentReceived", "مبلغ دریافتی بیشتر از مانده کل قسط می باشد"),
                                    Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                                return;
                            }
                            

                            // The confirmation shows the sum of all rows, including Refer 7 rows.
                            // Clearing mode replaces the wording but uses the same amount.
                            string message = Lang.ChangLanguage("Message.WouldYouLikeReceiveInstallmentPayments", "آیا میخواهید دریافت قسط به مبلغ") + " " + lstPay.Sum(s => s.Price).ToString("#,##")
                                                + " " + Lang.ChangLanguage("Message.BeDone", "انجام شود؟") + " ";
                            if (Clearing == true)
                            {
                                message = Lang.ChangLanguage("Message.DoYouWantSumSettlementPaymentReceived", "آیا میخواهید تسویه قسط با مبلغ دریافتی") + " " + lstPay.Sum(s => s.Price).ToString("#,##")
                                                + " " + Lang.ChangLanguage("Message.BeDone", "انجام شود؟") + " ";

                            }
                            if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(message,
                                  Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                            {
                                List<ShowMessageAccounting> lstAccMassage = new List<ShowMessageAccounting>();

                                // Each excptionwrite call appends a progress note to the log file,
                                // when that file exists, so a failure can be traced to the last
                                // step written.
                                excptionwrite("2632:  ساختن شی دریافت");
                                RecivePayment recivepayAghsat = new RecivePayment();
                                excptionwrite("2632:  ذخیره کد شخص");
                                recivepayAghsat.RecivePayment_CustomerID = (Convert.ToInt32((txbCustomer.Tag)));
                                excptionwrite("2632:  ذخیره کد ویزیتور");
                                recivepayAghsat.RecivePayment_VisitorID = visitorID;
                                excptionwrite("2632:  ذخیره کد ویزیتور");
                                recivepayAghsat.RecivePayment_USID = SharedClassStatic.USID;
                                excptionwrite("2638:  ذخیره شماره سند");
                                // Convert.ToInt32 throws on non-numeric document text. The outer
                                // catch then reports the error, and no fields are stored and the
                                // form stays open.
                                recivepayAghsat.RecivePayment_FishID = Convert.ToInt32(txtDocumentNumber.Text);
                                excptionwrite("2649:  ذخیره تاریخ انتخابی");
                                recivepayAghsat.RecivePayment_Date = dtpDate.SelectedDateTime;
                                excptionwrite("2654:  ذخیره refer");
                                // Every installment receipt built here is given ReferID 3.
                                recivepayAghsat.RecivePayment_ReferID = 3;
                                excptionwrite("2665:  ذخیره تاریخ ثبت");
                                recivepayAghsat.RecivePayment_DateSet = DateSet;
                                excptionwrite("2649:  ذخیره توضیحات");
                                recivepayAghsat.RecivePayment_Description = txtDescription.Text;

                                this.AghsatNamber = Convert.ToInt32(this.txtDocumentNumber.Text);

                                this.recivepayAghsat = recivepayAghsat;
                                 // _totalRecive holds only the non-Refer 7 rows and _Discount
                                 // holds only the Refer 7 rows, so the two together add up to the
                                 // grid's total.
                                 _totalRecive = lstPay.Where(w => w.Refer != 7).Sum(s => s.Price);
                                _Discount =lstPay.Where(w => w.Refer == 7).Sum(s => s.Price);
                                 // Only the date part of the selected date-time is kept.
                                 _DateRecive =(DateTime) dtpDate.SelectedDateTime.Value.Date;

                                StaticVariable.mainWindows.closeWin(this, true); 



                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Appends the message only when the file at path already exists; it never creates the
        /// file. The writer is opened and disposed on each call.
        /// </summary>
        public void excptionwrite(string message)
        {
            if (System.IO.File.Exists(path))
            {
                using (StreamWriter sw = new StreamWriter(path, true))
                {
                    sw.WriteLine(message);
                }
            }

        }

        /// <summary>
        /// Enter moves to the bank amount box only when a bank above index 0 is selected. With no
        /// selection or index 0, it skips to the cash combo.
        /// </summary>
        private void cmbBankPayment_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return && cmbBankPayment.SelectedIndex != -1 && cmbBankPayment.SelectedIndex != 0)
                {
                    txtBankPayment.Focus();
                }
                else if (e.Key == Key.Return)
                {
                    cmbCash.Focus();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Entering the amount box clears its text and sets the foreground to black, so typing
        /// starts from an empty field.
        /// </summary>
        private void txtBankPayment_GotFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as AsanControls.AsanNumericTextBox).Text = "";
                (sender as TextBox).Foreground = new SolidColorBrush(Colors.Black);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Any key, not only Enter, moves focus to the discount box once the document text is
        /// non-empty. With empty text, non-Enter keys send focus to the add-document button.
        /// </summary>
        private void txtDocument_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return || this.txtDocument.Text.Trim() != "")
                {
                    txtDiscount.Focus();

                }
                else
                {
                    this.btnAddDocument.Focus();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The attachment dialog is modal and starts from the current lstFile. Its returned list
        /// then replaces lstFile, and the tooltip shows how many files it holds.
        /// </summary>
        private void btnAttachFile_Click_1(object sender, RoutedEventArgs e)
        {

            try
            {
                winFileAttachment win = new winFileAttachment(lstFile, 0, 0, false);

                win.ShowDialog();
                lstFile = win.lstFileAttach;
                btnAttachFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile","فایل ضمیمه") + " ";
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }



        /// <summary>
        /// Copies the Binary bytes into a memory stream and returns null for a null input. The
        /// stream is rewound to 0 because Image.FromStream reads from the current position. The
        /// stream is left open because a GDI+ image needs its source stream for as long as the
        /// image is in use.
        /// </summary>
        private System.Drawing.Image LoadImage(System.Data.Linq.Binary image)
        {

            if (image != null)
            {

                byte[] blob = image.ToArray();
                System.Drawing.Image sig; MemoryStream stream = new MemoryStream();
                stream.Write(blob, 0, blob.Length); stream.Position = 0; sig = System.Drawing.Image.FromStream(stream);
                return sig;
            }

            return null;
        }

        /// <summary>
        /// Commits and then cancels any edit in progress so no edit is pending when the source is
        /// detached. Callers must assign ItemsSource again afterwards.
        /// </summary>
        private void UpdateLayoutDataGrid()
        {
            grdShow.CommitEdit();
            grdShow.CancelEdit();
            grdShow.ItemsSource = null;
        }

        /// <summary>
        /// Requires access right 290. General setting 405 then chooses between the fast person form
        /// and the full people form. The chosen form opens modally with this control's font, and
        /// its save button is hidden. Afterwards the customer search is refreshed, the saved ID is
        /// selected in the tree, and person-combo index 1 is selected.
        /// </summary>
        private void NewPersonDefination()
        {
            try
            {

                int idSaveCustomer = 0;
              
                // Without access, the method returns before any form opens and the person combo
                // stays at index 2.
                if (!DataBase.ClassSettings.CheckAccessUser(290, null))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                if (CheckOptionFastNewCustomer())
                {

                    Design.DefinitionsWindows.fld_Definitions.fld_People.ucFastDefinePeople userControl = new Design.DefinitionsWindows.fld_Definitions.fld_People.ucFastDefinePeople(false, "");
                    userControl.btnSaveNewCustomer.Visibility = System.Windows.Visibility.Collapsed;
                    System.Windows.Window win = new System.Windows.Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = userControl };
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    win.ShowDialog();
                    idSaveCustomer = userControl.idCustomerSave;
                    CustomerFrm.SearchCustomer();
                    CustomerFrm.TreeDevSelectCustomer(idSaveCustomer);
                    cmbPersonName.SelectedIndex = 1;
                }
                else if (!CheckOptionFastNewCustomer())
                {
                    Design.DefinitionsWindows.fld_Definitions.fld_People.ucPeople userControl = new Design.DefinitionsWindows.fld_Definitions.fld_People.ucPeople(0);
                    userControl.btnSaveNewCustomer.Visibility = System.Windows.Visibility.Collapsed;
                    System.Windows.Window win = new System.Windows.Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = userControl };
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    win.ShowDialog();
                    idSaveCustomer = userControl.idSaveCustomer;
                    CustomerFrm.SearchCustomer();
                    CustomerFrm.TreeDevSelectCustomer(idSaveCustomer);
                    cmbPersonName.SelectedIndex = 1;
                }
                else if (idSaveCustomer != 0)
                {
                    CustomerFrm.SearchCustomer();
                    CustomerFrm.CustomerCode = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == idSaveCustomer).FirstOrDefault();
                    CustomerFrm.lblSEarchPersonDef.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + CustomerFrm.CustomerCode.Code;
                    cmbPersonName.SelectedIndex = 1;
                }
                else
                {
                    cmbPersonName.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Reads setting 405 for the current USID directly from SettingsGenerals. A missing record,
        /// a null bool value or an exception all give false.
        /// </summary>
        private bool CheckOptionFastNewCustomer()
        {
            bool result = false;
            try
            {
                var record = DataBase.ClassDataBaseAsan7.asan_dbAsan7.SettingsGenerals.Where(w => w.SettingsGeneral_Code == 405 && w.SettingsGeneral_USID == DataBase.ClassDataBaseAsan7.USID).FirstOrDefault();
                result = record == null ? false : record.SettingsGeneral_boolValue ?? false;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return result;

        }

        /// <summary>
        /// Rebuilds the print buttons from the report files that GetPrintFile returns. Clearing the
        /// panel first stops a second Loaded event from adding the buttons again.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {

                stpPrint.Children.Clear();
                List<csReportFilePrint> lstFilePrint = new csReportFilePrint().GetPrintFile(atf, "", 0);

                foreach (csReportFilePrint csFile in lstFilePrint)
                {
                    stpPrint.Children.Add(csFile.pButton);
                }

                // Every child is treated as a Button and wired to ucReceive_Click, which handles
                // all the print choices.
                foreach (object item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucReceive_Click);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
    
}
