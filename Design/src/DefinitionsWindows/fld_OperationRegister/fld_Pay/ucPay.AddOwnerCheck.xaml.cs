/*
 * Keeps the pay grid and the cheque due-date list in step with the user's own cheques held in
 * lstSaveCheckOwner. When there are cheques, it replaces every refer-22 entry in lstRasCheck with
 * one entry per cheque whose ReferID is 0. It then computes a date from lstRasCheck with
 * CalculateRas1 and hands it to CalculateRasAll. Next it adds or updates a single refer-22 row in
 * lstPay holding the cheque total and a summary text, and recalculates the remainder. When the
 * list is empty, it removes that row and the refer-22 entries and recomputes the date the same
 * way.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SharedDLL.Classes;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_SearchControl;

#endregion

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucPay.xaml
    /// </summary>
    public partial class ucPay : UserControl
    {
        public void AddOwnerCheckToListView()
        {
            try
            {
                string strcompareCheck = "";

                if (lstSaveCheckOwner.Count > 0)
                {
                    decimal ras = 0;

                    // This date is used only in the summary text; its ras output is overwritten by
                    // the later call.
                    DateTime date = new GetAverageChequ().CalculateRas(lstSaveCheckOwner, DateTime.Now, out ras);
                    // ToList takes a copy so items can be removed while looping, and clearing the
                    // old refer-22 entries first stops repeated calls from stacking duplicates.
                    foreach (
                        var itm in
                            lstRasCheck.Where(w => w.ReferID == 22)
                                .ToList())
                    {
                        lstRasCheck.Remove(itm);
                    }

                    // Only cheques with ReferID 0 are copied, one entry each; for example, cheques
                    // of 1,000 and 3,000 give two refer-22 entries with those amounts and calendar
                    // dates.
                    foreach (
                        var itm in
                            lstSaveCheckOwner.Where(w => w.ReferID == 0).ToList())
                    {
                        var checkDocument = new csListCheckDocument();
                        checkDocument.Amount = itm.Amount;
                        checkDocument.ReferID = 22;
                        checkDocument.CalendarDate = itm.DateClandar;
                        lstRasCheck.Add(checkDocument);

                    }

                    var obji = new GetAverageChequ();
                    // Falls back to the current time when no date is picked in dtpDate.
                    DateTime rasDate = obji.CalculateRas1(lstRasCheck, dtpDate.SelectedDateTime ?? DateTime.Now, out ras);
                    CalculateRasAll(rasDate);

                    // The total is shown with group separators and no decimals, so 1,000 plus
                    // 3,000 reads 4,000.
                    txtOwnerDocument.Text = lstSaveCheckOwner.Sum(w => w.Amount).ToString("N0");
                    txtOwnerDocument.Foreground = new SolidColorBrush(Colors.Gray);
                    // The summary is built from the cheque count, a localized phrase and the
                    // computed date in yyyy/MM/dd form.
                    strcompareCheck = lstSaveCheckOwner.Count + " " + Lang.ChangLanguage("Message.ChequeOurItemsTop", "فقره چک خودمان به رأس") + "  " +
                                      date.ToString("yyyy/MM/dd");



                    // The currency falls back to 1 when the customer or its code is null.
                    cslstShowReceive obj = new cslstShowReceive(0, "", txtDescriptionOwnerDocumnet.Text, strcompareCheck,
                        lstSaveCheckOwner.Sum(w => w.Amount), DateTime.Now, Lang.ChangLanguage("General.OurDoc", "اسناد خودمان"),
                        Lang.ChangLanguage("Message.TheCheque", "پرداخت چک"), null, null, null, "", 22,
                        CustomerFrm.CustomerCode?.Currency_ID ?? 1, 0, 0);

                    // At most one refer-22 row is kept; an existing row has its price and both
                    // descriptions updated in place.
                    var checkIfOwnerCheque = lstPay.FirstOrDefault(r => r.Refer == 22);
                    if (checkIfOwnerCheque == null)
                    {
                        lstPay.Add(obj);
                        UpdateLayoutDataGrid();
                        grdShow.ItemsSource = lstPay;
                    }
                    else
                    {
                        var index = lstPay.IndexOf(checkIfOwnerCheque);
                        lstPay[index].Price = obj.Price;
                        lstPay[index].DescriptionAll = strcompareCheck;
                        lstPay[index].Description = txtDescriptionOwnerDocumnet.Text;
                        UpdateLayoutDataGrid();
                        grdShow.ItemsSource = lstPay;
                    }


                    // The description box is cleared only after it has been copied into the row.
                    txtDescriptionOwnerDocumnet.Text = "";
                    CalcuteRemain();
                }
                else
                {
                    // No cheques are left, so any refer-22 row is dropped and the remainder is
                    // recalculated.
                    var isExist = lstPay.Where(r => r.Refer == 22).FirstOrDefault();
                    if (isExist != null)
                    {
                        int index = lstPay.IndexOf(isExist);
                        lstPay.RemoveAt(index);
                        UpdateLayoutDataGrid();
                        grdShow.ItemsSource = lstPay;
                        CalcuteRemain();
                    }

                    foreach (
                        var itm in
                            lstRasCheck.Where(w => w.ReferID == 22)
                                .ToList())
                    {
                        lstRasCheck.Remove(itm);
                    }

                    // The date is recomputed from the entries that remain, so the result no longer
                    // counts the removed cheques.
                    decimal ras = 0;
                    DateTime rasDate = new GetAverageChequ().CalculateRas1(lstRasCheck, dtpDate.SelectedDateTime ?? DateTime.Now, out ras);
                    CalculateRasAll(rasDate);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
