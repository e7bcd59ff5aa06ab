/*
 * Handles keyboard movement and the discount and cheque-document entries of the receive control,
 * keeping lstReceive, its grid and the totals in step. Discounts become rows with Refer 7, merged
 * by trimmed description. All saved cheques collapse into a single Refer 20 row, whose amount and
 * average due date come from GetAverageChequ. Each change to lstReceive ends the same way: refresh
 * the grid, re-sum Price into Sum, call CalcutePrice and CalcuteRemain, then show the remainder
 * with a liability or credit label. Cheque entries with ReferID 20 in lstRasCheck are replaced as
 * a whole, and CalculateRasAll shows the combined average of every entry and copies its figures
 * into printras.
 */
using AsanControls;
using csAsanMessageBox = Design.GartevelMessageBox.csGartevelMessageBox;
using Design.Classes;
using Design.DefinitionsWindows.fld_Definitions;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Printing;
using Distribution1;
using FarsiLibrary.Utils;
using Microsoft.Win32;
using Report;
using SettingPayroll;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Linq;


using SharedDLL;
using classes = SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_PrintChequ;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;

using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.DocumentEngine.InsertOperation;


namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucReceive.xaml
    /// </summary>
    public partial class ucReceive : UserControl
    {
        #region CustomerControl
        /// <summary>
        /// Enter on a selected cash box (index above 0) either calls btnNewCash for the last item
        /// or moves to the next tab. Enter with index 0 or -1 jumps to btnAddDocument. Space
        /// toggles the drop-down, and Up with it closed goes back to cmbBankPayment. Apart from the
        /// last-item case, Enter is marked handled only while the drop-down is closed, so an open
        /// list keeps its own Enter handling.
        /// </summary>
        private void cmbCash_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (cmbCash.SelectedIndex > 0 && e.Key == Key.Return)
                {
                    // Selecting the last entry and pressing Enter calls btnNewCash, and this path
                    // does not mark the key handled.
                    if (cmbCash.SelectedIndex==cmbCash.Items.Count-1)
                        btnNewCash();
                    else
                    {
                        if (!cmbCash.IsDropDownOpen)
                        {
                            GoToNextTab();
                            e.Handled = true;
                        }
                    }
                }
                else if (e.Key==Key.Return)
                {
                    // Reached for Enter when SelectedIndex is 0 or -1, so focus skips straight to
                    // the document button.
                    if (!cmbCash.IsDropDownOpen)
                    {
                        btnAddDocument.Focus();
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Space)
                {
                    cmbCash.IsDropDownOpen = !cmbCash.IsDropDownOpen;
                    e.Handled = true;
                }
                else if (e.Key == Key.Up&&!cmbCash.IsDropDownOpen)
                {
                    cmbBankPayment.Focus();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        /// <summary>
        /// Enter leads to the discount description when an amount was typed, and otherwise to the
        /// general description. Up and Down move to btnAddDocument and txtDescription.
        /// </summary>
        private void txtDiscount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((sender as AsanNumericTextBox).Text.Trim() != "" && e.Key == Key.Return)
                {
                    txtDescriptionDiscount.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Return)
                {
                    txtDescription.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Up)
                {
                    btnAddDocument.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    txtDescription.Focus();
                    e.Handled = true;
                }
                else if (e.Key==Key.D && txtDiscount.Text != "" && Convert.ToDecimal(txtDiscount.Text) > 0 && Convert.ToDecimal(txtDiscount.Text) <= 100 && txtRemained.Text != "" && Convert.ToDecimal(txtRemained.Text) > 0)
                {
                    // The D key turns a percentage into an amount of the remaining balance, but
                    // only for values above 0 and up to 100 with a positive remainder. For
                    // example, 15 with a remainder of 2,000,000 becomes 2,000,000 × 15 / 100 =
                    // 300000, written unformatted. Text that Convert.ToDecimal cannot parse throws
                    // and ends in the catch.
                    txtDiscount.Text = (Convert.ToDecimal(txtRemained.Text) * Convert.ToDecimal(txtDiscount.Text) / 100).ToString();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// PageDown (Key.Next) and PageUp (Key.Prior) open the two dictionary pickers for the
        /// sender text box. Up and Down leave for the document description and the general
        /// description.
        /// </summary>
        private void txtDescriptionDiscount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // A non-empty description is saved to the temporary dictionary in trimmed form
                    // before AddDiscount runs, while the text is still in the box.
                    if (txtDescriptionDiscount.Text != "")
                        new csTempDictionary().InsertTempDictionary((txtDescriptionDiscount.Text.Trim()));
                    // AddDiscount reads both discount boxes, so it must run before they are
                    // changed. It clears the description and refills txtDiscount with the discount
                    // total.
                    AddDiscount();
                    txtDescription.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Up)
                {
                    txtDescriptionDocumnet.Focus();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    txtDescription.Focus();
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
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Adds the typed amount as a discount row with Refer 7, then refreshes the grid and
        /// totals; a blank txtDiscount does nothing. A new trimmed description adds a row, while a
        /// repeated one adds the amount to the existing row's Price. This method therefore never
        /// adds a second Refer 7 row with a description already present.
        /// </summary>
        private void AddDiscount()
        {
            try
            {
                // Users whose option 19 is false get the denial message and nothing is added. The
                // user whose USID is 1 passes whatever the option says.
                if (new classes.ClassUserOptions().UserOption_boolValue(19) == false&&SharedClassStatic.USID!=1)
                {
                    csAsanMessageBox.Show("اجازه ثبت تخفیف به شما داده نشده است،در صورت نیاز با مدیر سیستم تماس بگیرید", "",
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                if (txtDiscount.Text.Trim() != "")
                {
                    int l_iID = 0;
                    string l_strDescription = "";
                    string txtDesc = txtDescriptionDiscount.Text;
                    string txtRefer = Lang.ChangLanguage("General.DisFac", "تخفیف");
                    decimal txtAmount = Convert.ToDecimal(txtDiscount.Text.Trim());
                    DateTime date1 = DateTime.Now;
                    string strBuyEntry = Lang.ChangLanguage("General.DisFac", "تخفیف");
                    string strdisnumber = Lang.ChangLanguage("General.DisFac", "تخفیف");
                    // The row carries Refer 7 and the typed amount. Its currency is the
                    // customer's, or 1 when the customer has none. The localized discount label
                    // fills three of its text arguments.
                    cslstShowReceive Receive = new cslstShowReceive(l_iID, l_strDescription, txtDesc, txtRefer, txtAmount,
                        date1, strBuyEntry, strdisnumber, null, null, null, "", 7, CustomerFrm.CustomerCode.Currency_ID ?? 1, 0, 0L);
                    List<cslstShowReceive> l_lstReceive1 = lstReceive.Where(r => r.Refer == 7).ToList();

                    // With no earlier discount rows the new row is added directly. Otherwise the
                    // loop below checks whether any existing row shares the trimmed description.
                    if (l_lstReceive1.Count == 0)
                    {
                        lstReceive.Add(Receive);

                    }
                    else
                    {
                        bool Voland = false;
                        for (int i = 0; i < l_lstReceive1.Count; i++)
                        {
                            if (Receive.Description.Trim() == l_lstReceive1[i].Description.Trim())
                            {
                                Voland = true;
                                break;
                            }
                        }
                        if (Voland == false)
                            lstReceive.Add(Receive);
                        else
                        {
                            int d = -1;
                            // The match here compares trimmed Description, as the loop above does,
                            // so the amount is added to the row the loop matched.
                            var item = lstReceive.Where(c => c.Refer == 7 && c.Description.Trim() == Receive.Description.Trim()).FirstOrDefault();
                            if (item != null)
                            {

                                d = lstReceive.IndexOf(item);
                                // Example: a row described "Seasonal" holding 50,000 plus a new
                                // 20,000 with the same description leaves one row of 70,000. The
                                // amount is read again from txtDiscount, the same trimmed text
                                // that set Receive.Price.
                                lstReceive[d].Price += Convert.ToDecimal(txtDiscount.Text.Trim());
                            }
                        }
                    }
                    // UpdateLayoutDataGrid runs before ItemsSource is assigned again. Sum is the
                    // signed total of every Price, and txbSum shows only its magnitude.
                    UpdateLayoutDataGrid();
                    grdShow.ItemsSource = lstReceive;
                    Sum = lstReceive.Sum(c => c.Price);
                    // The "#,##" format prints zero as an empty string, so a total of 0 leaves
                    // txbSum blank; the same holds for txtRemained below.
                    txbSum.Text = (Math.Abs(Sum)).ToString("#,##");
                    CalcutePrice();
                    decimal l_decRemain =CalcuteRemain();
                    
                    // The sign of the CalcuteRemain result picks the label. Above zero shows the
                    // liability text, below zero the credit text, and exactly zero clears it.
                    if (l_decRemain == 0)
                        lblStatus.Content = "";
                    else
                        lblStatus.Content = l_decRemain > 0 ? Lang.ChangLanguage("Message.Liability", "بدهکاری") : Lang.ChangLanguage("Message.Credit", "بستانکاری");
                    txtRemained.Text = (Math.Abs(l_decRemain)).ToString("#,##");

                    txtDiscount.Text = "";
                    // The box is refilled with the sum of every Refer 7 row, so it shows the total
                    // discount rather than the last amount typed; after 50,000 and 20,000 it shows
                    // 70,000.
                    txtDiscount.Text = lstReceive.Where(c => c.Refer == 7).Sum(c => c.Price).ToString("#,##");
                    txtDescriptionDiscount.Text = "";
                }
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, ""); }
        }
        private void btnAddDiscount_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddDiscount();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #region Document
        /// <summary>
        /// Opens the cheque dialog modally with this control and the selected date. The following
        /// lines run only after it closes: they read its lblRas text into RasCheck and save its
        /// final width and height under id 108.
        /// </summary>
        private void btnAddDocument_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                winCheckDocument frmCheckDocument = new winCheckDocument(this,dtpDate.SelectedDateTime);
                frmCheckDocument.ShowDialog();
                RasCheck = frmCheckDocument.lblRas.Content.ToString();
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(frmCheckDocument.Width), Convert.ToInt32(frmCheckDocument.Height), 108);
                // The list view is rebuilt from lstSaveCheck as it stands after the dialog, then
                // focus moves to the discount box.
                AddDocumnetToListView();
                txtDiscount.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Mirrors the cheque list into lstReceive. With cheques present, it updates the first
        /// Refer 20 row or adds one when none exists; with none, it removes that row. Either way it
        /// ends with the same totals and remainder refresh as AddDiscount.
        /// </summary>
        public void AddDocumnetToListView()
        {
            try
            {
                string Comment = "";
                if (lstSaveCheck.Count > 0)
                {
                    decimal Mablag_cheks = 0;
                    decimal decRasCheck = 0;
                    GetAverageChequ getAverageChequ = new GetAverageChequ();
                    // CalculateRas1 returns the average due date of the saved cheques, using the
                    // selected date or now when none is picked, and gives back the amount through
                    // decRasCheck. That amount is shown greyed in txtDocument and becomes the
                    // row's Price.
                    DateTime rass = getAverageChequ.CalculateRas1(lstSaveCheck, dtpDate.SelectedDateTime ?? DateTime.Now, out decRasCheck);
                    txtDocument.Text = decRasCheck.ToString("N0");
                    txtDocument.Foreground = new SolidColorBrush(Colors.Gray);
                    // The row text is the cheque count, a localized phrase and the average date in
                    // yyyy/MM/dd form.
                    Comment = lstSaveCheck.Count.ToString() + " " + Lang.ChangLanguage("Message.ChequeEntryTop", "فقره چک به رأس") + "  "+rass.ToString("yyyy/MM/dd");
                    cslstShowReceive Receive = new cslstShowReceive(0, "", txtDescriptionDocumnet.Text, Comment, decRasCheck, DateTime.Now, Lang.ChangLanguage("General.Documents", "اسناد"), Lang.ChangLanguage("Message.TheCheque", "دریافت چک"), null, null, null, "", 20, CustomerFrm.CustomerCode.Currency_ID ?? 1, 0, 0L);
                    cslstShowReceive dt = lstReceive.Where(r => r.Refer == 20).FirstOrDefault();
                    if (dt == null)
                    {
                        lstReceive.Add(Receive);
                    }
                    else
                    {
                        // An existing cheque row is updated in place, so its position in the grid
                        // stays the same; only Price, DescriptionAll and Description are
                        // overwritten.
                        int index = lstReceive.IndexOf(dt);
                        lstReceive[index].Price = Receive.Price;
                        lstReceive[index].DescriptionAll = Comment;
                        lstReceive[index].Description = txtDescriptionDocumnet.Text;

                    }
                    // Entries tagged ReferID 20 are cleared and added again from lstSaveCheck, one
                    // per cheque with its amount and date, so repeated calls never duplicate them;
                    // entries with other ReferID values stay. The matches are copied with ToList
                    // first, because removing from lstRasCheck while enumerating it would throw.
                    List<csListCheckDocument> l_lstcsListCheckDocument = lstRasCheck.Where(w => w.ReferID == 20).ToList();
                    foreach (var item in l_lstcsListCheckDocument)
                    {
                        lstRasCheck.Remove(item);
                    }
                    foreach (var item in lstSaveCheck)
                    {
                        csListCheckDocument ls = new csListCheckDocument();
                        ls.Amount = item.Amount;
                        ls.ReferID = 20;
                        ls.CalendarDate = item.CalendarDate;
                        lstRasCheck.Add(ls);
                    }
                    // This call covers every entry in lstRasCheck, not only these cheques, and its
                    // date feeds the combined panel. It overwrites decRasCheck, which is why the
                    // row's Price was set from the first call beforehand.
                    GetAverageChequ getAverageChequ1 = new GetAverageChequ();
                    DateTime rc = getAverageChequ1.CalculateRas1(lstRasCheck, dtpDate.SelectedDateTime ?? DateTime.Now, out decRasCheck);
                    CalculateRasAll(rc);
                    UpdateLayoutDataGrid();
                    grdShow.ItemsSource = lstReceive;
                    txtDescriptionDocumnet.Text = "";
                }
                else
                {
                    // When no cheques are left, the cheque row and its average entries are
                    // dropped. IndexOf returns -1 when none exists, and then nothing is removed.
                    cslstShowReceive dt = lstReceive.Where(r => r.Refer == 20).FirstOrDefault();
                    int index = lstReceive.IndexOf(dt);
                    if (index != -1)
                    {
                        lstReceive.RemoveAt(index);
                        lstRasCheck.RemoveAll(w => w.ReferID == 20);
                        decimal decRasCheck = 0;
                        CalculateRasAll(new GetAverageChequ().CalculateRas1(lstRasCheck, dtpDate.SelectedDateTime ?? DateTime.Now, out decRasCheck));
                        UpdateLayoutDataGrid();
                        grdShow.ItemsSource = lstReceive;
                        txtDocument.Text = "";
                        
                    }

                }
                // Runs after both branches, including when no cheque row was found to remove, so
                // the totals are always recomputed.
                Sum = lstReceive.Sum(c => c.Price);
                txbSum.Text = Math.Abs((Sum)).ToString("#,##");
                CalcutePrice();
                decimal l_decRemain = CalcuteRemain();
                if (l_decRemain == 0)
                    lblStatus.Content ="";
                else
                    lblStatus.Content=l_decRemain > 0 ? Lang.ChangLanguage("Message.Liability", "بدهکاری") : Lang.ChangLanguage("Message.Credit", "بستانکاری");
                txtRemained.Text = (Math.Abs(l_decRemain)).ToString("#,##");
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, ""); }
        }

        
        #endregion
        /// <summary>
        /// Replaces the panel's contents with a new ucTopUpAmount built from the given date and
        /// from the count and total of lstRasCheck, then copies the figures it shows into printras.
        /// The values are read from the control's text boxes right after it is constructed. An
        /// empty box gives a null date or zero.
        /// </summary>
        private void CalculateRasAll(DateTime _dtRasShow)
        {
            try
            {
                dkpTopUpAmount.Children.Clear();
                ucTopUpAmount ucTop = new ucTopUpAmount(_dtRasShow, lstRasCheck.Count, lstRasCheck.Sum(w => w.Amount));
                dkpTopUpAmount.Children.Add(ucTop);
                // Convert.ToDateTime parses the box text under the current culture. Text it cannot
                // read throws into the catch, and the count and amount in printras are then left
                // unchanged.
                printras.DateRasAll = ucTop.txtRasDate.Text != "" ? Convert.ToDateTime(ucTop.txtRasDate.Text) : (DateTime?)null;
                printras.CountRasAll = ucTop.txtNumberTopUpAmount.Text != "" ? Convert.ToInt32(ucTop.txtNumberTopUpAmount.Text) : 0;
                printras.AmountRasAll = ucTop.txtTotalAmountTopUpAmount.Text != "" ? Convert.ToDecimal(ucTop.txtTotalAmountTopUpAmount.Text) : 0;
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, ""); }

        }
    }
}
