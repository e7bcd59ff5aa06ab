/*
 * Part of the production-entry control. It loads formula rows into the Prdetail list shown in
 * grdListProduceProduct, rescales them when the user types a quantity, builds serial numbers for a
 * single produced row, and checks the rows before saving them or handing them back. setlistItem
 * and setTextValu both call FillNumerator_producToProduce, which attaches serials to the one row
 * whose ProduceDetail_TotalAmountBed is positive. saveProduce is the save entry point: it checks
 * access and options, then follows one of three paths. When Refer is 1 it stores directly; when
 * FrmCode is 1 it runs savein; otherwise it validates and passes Prdetail to the main window. The
 * store list handlers write the chosen store onto the grid's selected row, and savein later
 * requires a store on every row that is not type 2.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using SharedDLL.TranslateLanguage;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using Design.Classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass.classes;
using Report.SQLReport.Controls.ShowOperation;
using csAsanMessageBox = Design.GartevelMessageBox.csGartevelMessageBox;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.classes;
using DataBase;
using System.Windows.Controls.Ribbon;

namespace Design.DefinitionsWindows.fld_Produce.fld_registernew
{
    public partial class ucProduceRegister : UserControl
    {
        /// <summary>
        /// Appends the rows of formula idProducel to Prdetail instead of replacing them, so rows
        /// already in the list stay. After the append, only the last row is set to
        /// Visibility.Visible. Serials are then rebuilt and the grid is rebound.
        /// </summary>
        private void setlistItem(int idProducel)
        {
            try
            {
                Prdetail.AddRange(LoadOperation.GetlistProduceDetailFromFormul(idProducel));
                // Guards the Count - 1 index, which would throw when the formula returns no rows
                // and the list is empty.
                if (Prdetail.Count > 0)
                {
                    Prdetail[Prdetail.Count - 1].visible = Visibility.Visible;
                }
                // Passing 0 makes FillNumerator_producToProduce take the serial count from the
                // PishProduceDetail record instead of from a user-entered quantity.
                FillNumerator_producToProduce(0);

                grdListProduceProduct.ItemsSource = Prdetail;
                // Refresh makes the grid re-read the rows when this same list instance was already
                // its ItemsSource.
                grdListProduceProduct.Items.Refresh();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Builds numbered serials only when pishproduceid is set and exactly one row has a
        /// positive ProduceDetail_TotalAmountBed. That row receives the new list, which replaces
        /// any earlier one. cnt is the number of serials to make; 0 means the count is taken from
        /// the record.
        /// </summary>
        private void FillNumerator_producToProduce(decimal cnt)
        {
            if (pishproduceid > 0 && Prdetail.Count(p => p.ProduceDetail_TotalAmountBed > 0) == 1)
            {
                List<csProductSerial> lstSerial = new List<csProductSerial>();
                using (AccountingDataContextDataContext _at = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    List<PishProduceDetail> getpish = _at.PishProduceDetails
                        .Where(p => p.PishProduceDetail_ID == pishproduceid).ToList();

                    if (getpish != null)
                    {
                        // The product whose Product_PrimerySerial prefix, name, code and ID are
                        // stamped on every serial.
                        Product pdn = _at.Products.FirstOrDefault(p => p.Product_ID == getpish.First().PishProduceDetail_ProductID);

                        // Numbering starts from the record's NumeratorStartFrom, or from 0 when
                        // that is null.
                        decimal nfrom = getpish.FirstOrDefault()?.PishProduceDetail_NumeratorStartFrom ?? 0;
                        int produceid = getpish.FirstOrDefault().PishProduceDetail_ProduceID ?? 0;

                        if (produceid > 0)
                        {
                            ProduceDocHeader header = _at.ProduceDocHeaders
                                .Where(p => p.ProduceDocHeader_ID == getpish.FirstOrDefault().PishProduceDetail_ProduceID)
                                .FirstOrDefault();

                            // When the record is linked to a produce document, the QTY on that
                            // document's first type-3 line for the same product is added to the
                            // start. Example: start 100 with a document quantity of 20 gives 120
                            // as the first number.
                            nfrom += header?.ProduceDocDetails
                                .Where(p => p.ProduceDocDetail_TypeContent == 3
                                    && p.ProduceDocDetail_ProductOrCustomerID == getpish.FirstOrDefault().PishProduceDetail_ProductID)
                                .FirstOrDefault()?.ProduceDocDetail_QTY ?? 0;
                        }

                        if (cnt == 0)
                        {
                            // A zero cnt falls back to the record's own count, or to 0 when that
                            // is null, in which case no serials are made.
                            cnt = getpish.FirstOrDefault().PishProduceDetail_Count ?? 0;
                        }

                        for (int i = 0; i < cnt; i++)
                        {
                            // Left-pads the number to six characters. For example, 42 formats as
                            // "42", GetZero(4) gives "0000", and snum becomes "000042". Format
                            // "#.##" keeps up to two decimals, so 12.5 becomes "0012.5". A value
                            // of 0 formats as an empty string, which gives "000000". Numbers of
                            // six characters or more get no padding.
                            string snum = GetZero(6 - nfrom.ToString("#.##").Length) + nfrom.ToString("#.##");
                            // Steps by one per serial, so a fractional start keeps its fraction:
                            // 12.5, 13.5, 14.5.
                            nfrom++;
                            // The serial is the prefix followed by the padded number; for example,
                            // prefix "AB" and 42 give "AB000042".
                            string srow = string.Format("{0}{1}", pdn.Product_PrimerySerial, snum);

                            lstSerial.Add(new csProductSerial
                            {
                                Row = i + 1,
                                Serial = srow,
                                ProductName = pdn.Product_Name,
                                ProductCode = pdn.Product_Code ?? 0,
                                ProductID = pdn.Product_ID
                            });
                        }
                    }
                }
                // The guard at the top ensured exactly one row matches, so First finds it. The
                // list is assigned even when the loop produced no serials.
                Prdetail.Where(p => p.ProduceDetail_TotalAmountBed > 0).First().lstSerial = lstSerial;
            }
        }

        /// <summary>
        /// Returns v zero characters for v from 1 to 6. Any other value returns an empty string,
        /// including 0 and the negatives that occur when a formatted number is six characters or
        /// longer.
        /// </summary>
        string GetZero(int v)
        {
            switch (v)
            {
                case 1:
                    return "0";
                case 2:
                    return "00";
                case 3:
                    return "000";
                case 4:
                    return "0000";
                case 5:
                    return "00000";
                case 6:
                    return "000000";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Reads the quantity from txtAdvancedConNum and caps it at PishProduce_Count when that
        /// limit is positive. Every row's count is then rescaled from its ProduceDetail_CountOld,
        /// so repeated edits do not compound: CountOld 2 with quantity 5 always gives 10. The
        /// method also rebuilds the title, the descriptions and the serials.
        /// </summary>
        private void setTextValu()
        {
            string phholder = "";
            // unitholder keeps its empty value, so the title has two spaces between the quantity
            // and the name.
            string unitholder = "";

            decimal _newcount = 0;
            try
            {
                // Text that does not parse leaves _newcount at 0, and then nothing below runs.
                decimal.TryParse(txtAdvancedConNum.Text, out _newcount);

                if (PishProduce_Count > 0 && _newcount > PishProduce_Count)
                {
                    Design.GartevelMessageBox.csGartevelMessageBox.Show("تعداد بیش از سفارش مجاز نمی باشد ", "خطا",
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    // For example, an order of 10 and an entry of 15 continue as 10, and the box
                    // is rewritten as "10".
                    _newcount = PishProduce_Count;
                    txtAdvancedConNum.Text = PishProduce_Count.ToString("#.##");
                }

                if (_newcount > 0)
                {
                    // The title names the first type-3 row. When there is none the name is null,
                    // and the concatenation adds nothing for it.
                    phholder = Prdetail.Where(w => w.ProduceDetail_ProductAndCustomerType == 3)
                        .Select(w => w.ProduceDetail_ProductAndCustomerName).FirstOrDefault();
                    // The previous title is kept so it can be stripped from the descriptions below
                    // before the new one is added.
                    string oldtitle = myOriginaltitle;
                    myOriginaltitle = txtAdvancedConNum.Text + " " + unitholder + " " + phholder;
                    txtAdvancedtitle.Text = myOriginaltitle;

                    for (int i = 0; i < Prdetail.Count; i++)
                    {
                        // Parses the text box again; after the clamp rewrites the text, this value
                        // matches _newcount.
                        Prdetail[i].ProduceDetail_Count = Prdetail[i].ProduceDetail_CountOld * decimal.Parse(txtAdvancedConNum.Text);
                        // Rows with a positive Bed total keep their amount on the Bed side; all
                        // other rows get it on the Bes side. For example, Count 10 and Fee 3 give
                        // 30.
                        if (Prdetail[i].ProduceDetail_TotalAmountBed > 0)
                        {
                            Prdetail[i].ProduceDetail_TotalAmountBed = Prdetail[i].ProduceDetail_Count * Prdetail[i].ProduceDetail_Fee;
                        }
                        else
                        {
                            Prdetail[i].ProduceDetail_TotalAmountBes = Prdetail[i].ProduceDetail_Count * Prdetail[i].ProduceDetail_Fee;
                            if (Prdetail[i].ProduceDetail_ProductAndCustomerType == 2)
                            {
                                // The title is appended on every call, replacing the title added
                                // by the previous call so it appears only once.
                                string baseDesc = Prdetail[i].ProduceDetail_Desc;
                                // Example: Desc "Labor 3  Cake" with old title "3  Cake" and new
                                // title "5  Cake" becomes "Labor 5  Cake". A description that does
                                // not end with the old title keeps its text, and the new title is
                                // added after it.
                                if (!string.IsNullOrEmpty(oldtitle) && baseDesc != null && baseDesc.EndsWith(" " + oldtitle))
                                    baseDesc = baseDesc.Substring(0, baseDesc.Length - oldtitle.Length - 1);
                                Prdetail[i].ProduceDetail_Desc = baseDesc + " " + myOriginaltitle;
                            }
                        }
                        // Runs once per row inside the loop. Each call rebuilds the serial list
                        // from scratch with _newcount, so the last call's list is the one that
                        // remains.
                        FillNumerator_producToProduce(_newcount);
                    }

                    // Type-2 rows with a positive Bes total and an empty description get the title
                    // alone.
                    foreach (csProduceDetail d in Prdetail.Where(p => p.ProduceDetail_TotalAmountBes > 0
                                                                    && p.ProduceDetail_ProductAndCustomerType == 2))
                    {
                        if (d.ProduceDetail_Desc == "")
                            d.ProduceDetail_Desc = d.ProduceDetail_Desc + myOriginaltitle;
                    }

                    // Setting null first forces the grid to drop and re-read every row, so the
                    // recalculated counts and totals appear.
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = Prdetail;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtAdvancedConNum_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // Enter on "0" clears the box. Any other value moves focus to the title with its
                // text selected.
                if (e.Key == System.Windows.Input.Key.Return)
                {
                    if (txtAdvancedConNum.Text == "0")
                        txtAdvancedConNum.Text = "";
                    else
                    {
                        txtAdvancedtitle.Focus();
                        txtAdvancedtitle.SelectAll();
                    }
                }
                else if (e.Key == System.Windows.Input.Key.Add)
                {
                    // Numpad plus multiplies the value by 1000, so "5" becomes "5000". Non-numeric
                    // text makes decimal.Parse throw, and the catch below passes the exception to
                    // ClassExceptions.
                    txtAdvancedConNum.Text = (decimal.Parse(txtAdvancedConNum.Text) * 1000).ToString();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Accepts a typed chunk only when decimal.Parse succeeds. Digits pass; a lone sign or
        /// separator, such as the "+" from the numpad key above, fails to parse and is dropped.
        /// </summary>
        private void txtAdvancedConNum_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                decimal.Parse(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        #region save
        /// <summary>
        /// Stops at the first failing check and shows a message; the order is empty grid, zero
        /// count, nonzero txtAccountDifferences, rows with both totals zero, rows without a store,
        /// and empty title. Only when every check passes does it save through SaveProduceSub. The
        /// two calculation calls run before any of these checks.
        /// </summary>
        private void savein()
        {
            try
            {
                calculatebedbes();
                calculatetypeproductbedorbes();

                if (grdListProduceProduct.Items.Count == 0)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                Lang.ChangLanguage("Message.NotSelectedAnyItemsToRecord",
                                                    "هیچ کالایی برای ثبت انتخاب نگردیده است"),
                                                Lang.ChangLanguage("General.Alarm", "توجه")
                                                , MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                if (Prdetail.Any(a => a.ProduceDetail_Count == 0))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                Lang.ChangLanguage("Message.AllRowCountUpZero",
                                                    "کالایی با مقدار صفر نمی توانید ذخیره کنید"),
                                                Lang.ChangLanguage("Message.Warning", "هشدار")
                                                , MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                // decimal.Parse throws on non-numeric text; the catch at the end of the method
                // handles it.
                if (decimal.Parse(txtAccountDifferences.Text) == 0)
                {
                    // Type-2 rows are exempt from the store requirement; a StoreID of null or 0
                    // both count as missing.
                    List<csProduceDetail> Prdetailnotselectstore
                        = Prdetail.Where(w => w.ProduceDetail_ProductAndCustomerType != 2 &&
                                            (w.ProduceDetail_StoreID == null || w.ProduceDetail_StoreID == 0)
                                          ).ToList();

                    List<csProduceDetail> Prdetailnotselectstorebedbes
                      = Prdetail.Where(w => w.ProduceDetail_TotalAmountBed == 0 && w.ProduceDetail_TotalAmountBes == 0
                                          ).ToList();

                    // Rows with both totals zero are reported before missing stores, so one
                    // attempt shows only one list. Each line of the list holds a product code and
                    // name.
                    if (Prdetailnotselectstorebedbes.Count > 0)
                    {
                        string listproname = "";
                        foreach (csProduceDetail r in Prdetailnotselectstorebedbes)
                        {
                            listproname += r.ProduceDetail_ProductAndCustomerCode + "    " +
                            r.ProduceDetail_ProductAndCustomerName + "\n ";
                        }

                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                            Lang.ChangLanguage("Message.ForProducts", "برای کالای") + " \n" + listproname + "   "
                            + Lang.ChangLanguage("Message.DebitOrCreditTo",
                                                "بدهکاری یا بستانکاری را مشخص کنید") +
                                                    " ",
                    Lang.ChangLanguage("General.Alarm", "توجه")
                    , MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    if (Prdetailnotselectstore.Count > 0)
                    {
                        string listproname = "";
                        foreach (csProduceDetail r in Prdetailnotselectstore)
                        {
                            listproname += r.ProduceDetail_ProductAndCustomerCode + "    " +
                            r.ProduceDetail_ProductAndCustomerName + "\n ";
                        }

                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                            Lang.ChangLanguage("Message.ForProducts", "برای کالای") + " \n" + listproname + "  "
                            + Lang.ChangLanguage("Message.WarehouseSelect",
                                                "انبار کالا را انتخاب کنید") +
                            " ",
                    Lang.ChangLanguage("General.Alarm", "توجه")
                    , MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    // A title of only spaces counts as empty and leads to the message in the else
                    // branch.
                    if (txtAdvancedtitle.Text.Trim() != "")

                    {
                        // Tags is null when spTags shows none.
                        List<csTag> TagsPage = GetTagsFromPage();
                        new InsertEditDeleteProduce().SaveProduceSub(Prdetail, txtAdvancedtitle.Text, null, TagsPage);
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded", "ثبت با موفقیت انجام گردید"),
                                                                                 Lang.ChangLanguage("Header.Message", "پیام")
                                                                                   , MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        // Logs under code 797, the same number that saveProduce checks for access.
                        new SharedDLL.classes.ClassSettings().SaveLog(797, 0, null, null, null, null, null, "");
                        {
                            // After saving, this control closes and a new one opens with the same
                            // FrmCode and the arguments 2, false and 0.
                            Design.Classes.StaticVariable.mainWindows.closeWin(this, false);
                            ucProduceRegister winnew = new ucProduceRegister(FrmCode, 2, false, 0);
                            Design.Classes.StaticVariable.mainWindows.openWindowModel(winnew);
                        }
                    }
                    else
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                             Lang.ChangLanguage("Message.DearPleaseEnterTitle", "عنوان را وارد کنید") + " \n  ",
                         Lang.ChangLanguage("General.Alarm", "توجه")
                         , MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                Lang.ChangLanguage("Message.DearPleaseCheckTheBalanceGoodsAndServicesProduction",
                                                    "تراز کالا و خدمات مصرفی را با تولیدی بررسی کنید"),
                                                Lang.ChangLanguage("General.Alarm", "توجه")
                                                , MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns null, not an empty list, when spTags has no children. Each child must be a
        /// TextBlock whose Tag holds integer text; otherwise the cast or int.Parse throws. For
        /// example, Tag "15" with Text "urgent" gives a csTag with ID 15 and title "urgent".
        /// </summary>
        List<csTag> GetTagsFromPage()
        {
            List<csTag> Tags = null;
            if (spTags.Children.Count > 0)
            {
                Tags = new List<csTag>();
                foreach (TextBlock item in spTags.Children)
                {
                    Tags.Add(new csTag { Tag_ID = int.Parse(item.Tag.ToString()), Title = item.Text });
                }
            }
            return Tags;
        }

        /// <summary>
        /// Checks stock only for type-1 rows with a positive Bes total, using store 0 when none is
        /// chosen. At the first shortage it shows a message naming the product, code and store, and
        /// returns false. When an exception is logged, it returns the shared IsSuccssed field,
        /// which it set to true on entry.
        /// </summary>
        bool ControlAllMojodi()
        {
            IsSuccssed = true;
            try
            {
                foreach (csProduceDetail item in (Prdetail))
                {
                    decimal Mojodi = 0;

                    if (item.ProduceDetail_TotalAmountBes > 0 && item.ProduceDetail_ProductAndCustomerType == 1)
                    {

                        bool Issuccess = LoadAttribute.GetProductFactorCountStore(item.ProduceDetail_ProductAndCustomerID, item.ProduceDetail_StoreID ?? 0, out Mojodi, null, item);
                        if (!Issuccess)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show("کالای " + item.ProduceDetail_ProductAndCustomerName + " با کد " + item.ProduceDetail_ProductAndCustomerCode + " دارای موجودی کافی در انبار " + item.ProduceDetail_StoreName + " نیست "
                                                                , "خطا", MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return IsSuccssed;

        }
        #endregion "SAVE produce

        /// <summary>
        /// Access code 797 is checked first. The serial check follows, but only when option 466 is
        /// on and ProductSearch.Product_Type is 41. When Refer is 1, rows go to SaveInDatabase with
        /// referprint. Otherwise, FrmCode 1 runs savein, and any other FrmCode validates the rows
        /// and passes them to the main window without saving.
        /// </summary>
        private void saveProduce(int referprint = 0)
        {
            try
            {
                int _acc = 797;
                if (!DataBase.ClassSettings.CheckAccessUser(_acc, null))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.You don't have permission for creating new formula",
                                                "اجازه ثبت فرمول تولید به شما داده نشده است."),
                                                Lang.ChangLanguage("Header.Message", "پیام")
                                                , MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                if (new ClassUserOptions().CheckOption_BooleanValue(466, null) && ProductSearch.Product_Type == 41)
                {

                    // A false result shows a message and aborts the save.
                    bool res = new GetProductProfit().ControlSerialExitStore(null, Prdetail, 0);
                    if (!res)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PercentVisitorEnteredIncorrect", "شماره سریال وجود ندارد"),
                                                    Lang.ChangLanguage("Message.Error", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                }

                if (Refer == 1)
                {
                    if (new ClassUserOptions().CheckOption_BooleanValue(462, null))
                    {
                        // The stock check runs only with option 462 on; a shortage returns before
                        // anything is written.
                        if (!ControlAllMojodi()) return;
                    }
                    SaveInDatabase(referprint);

                }
                else
                {
                    calculatebedbes();
                    calculatetypeproductbedorbes();
                    if (FrmCode == 1)
                    {
                        savein();
                    }
                    else
                    {
                        if (grdListProduceProduct.Items.Count > 0)
                        {
                            if (grdListProduceProduct.Items.Count != 0)
                            {
                                // This path checks the balance before zero counts. Unlike savein,
                                // it requires neither a store nor a title.
                                if (decimal.Parse(txtAccountDifferences.Text) == 0)
                                {
                                    if (Prdetail.Any(a => a.ProduceDetail_Count == 0))
                                    {
                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                                    Lang.ChangLanguage("Message.AllRowCountUpZero",
                                                                        "کالایی با مقدار صفر نمی توانید ذخیره کنید"),
                                                                    Lang.ChangLanguage("Message.Warning", "هشدار")
                                                                    , MessageBoxButton.OK, MessageBoxImage.Warning);
                                        return;
                                    }

                                    List<csProduceDetail> Prdetailnotselectstore
                                        = Prdetail.Where(w =>
                                                              w.ProduceDetail_TotalAmountBed == 0 && w.ProduceDetail_TotalAmountBes == 0
                                                          ).ToList();

                                    if (Prdetailnotselectstore.Count > 0)
                                    {
                                        string listproname = "";
                                        foreach (csProduceDetail r in Prdetailnotselectstore)
                                        {
                                            listproname += r.ProduceDetail_ProductAndCustomerCode + "    " +
                                            r.ProduceDetail_ProductAndCustomerName + "\n ";
                                        }

                                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                            Lang.ChangLanguage("Message.ForProducts", "برای کالای") + " \n" + listproname + "   "
                                            + Lang.ChangLanguage("Message.DebitOrCreditTo",
                                                                "بدهکاری یا بستانکاری را مشخص کنید") +
                                                                    " ",
                                    "توجه"
                                    , MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                        return;
                                    }

                                    // ObjextAllSetting is cleared and Prdetail is passed through
                                    // ChangeObjectCintent before closing with true, so the rows go
                                    // to the main window, not to the database.
                                    Design.Classes.StaticVariable.mainWindows.ObjextAllSetting = null;
                                    Design.Classes.StaticVariable.mainWindows.ChangeObjectCintent(Prdetail);
                                    Design.Classes.StaticVariable.mainWindows.closeWin(this, true);

                                }
                                else
                                {
                                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                Lang.ChangLanguage("Message.DebitAndCreditBalanceShouldZero",
                                                    "تراز بدهکاری و بستانکاری باید صفر شود"),
                                                Lang.ChangLanguage("General.Alarm", "توجه")
                                                , MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                }
                            }
                            else
                            {
                                Design.Classes.StaticVariable.mainWindows.ObjextAllSetting = null;
                                Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                            }
                        }
                        else
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(
                                Lang.ChangLanguage("Message.NotSelectedAnyItemsToRecord",
                                                    "هیچ کالایی برای ثبت انتخاب نگردیده است"),
                                                Lang.ChangLanguage("General.Alarm", "توجه")
                                                , MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button always passes referprint 1.
                saveProduce(1);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        
        /// <summary>
        /// Opens the list as soon as the combo box loads, so a store can be picked without another
        /// click.
        /// </summary>
        private void cmbStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ComboBox).IsDropDownOpen = true;
        }

        /// <summary>
        /// Focuses the list and preselects the store already chosen for the grid's selected row. It
        /// falls back to the first entry when no row is selected or the row has no store yet.
        /// </summary>
        private void lsvStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ListView).Focus();

                if ((sender as ListView).Items.Count > 0)
                {
                    if (grdListProduceProduct.SelectedIndex > -1
                        && (grdListProduceProduct.SelectedItem as csProduceDetail).SelectedStore != null)
                    {
                        (sender as ListView).SelectedItem = (grdListProduceProduct.SelectedItem as csProduceDetail).SelectedStore;
                    }
                    else
                        (sender as ListView).SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Writes the picked store's ID and name onto the row at the grid's SelectedIndex. The list
        /// from ToList holds the same row objects as Prdetail, so the change reaches Prdetail.
        /// </summary>
        private void lsvStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((sender as ListView).SelectedIndex > -1)
                {
                    List<csProduceDetail> _detail = Prdetail.ToList();

                    // Only the index equal to the selection changes, so at most one row is
                    // updated. A SelectedIndex of -1 updates none.
                    for (int i = 0; i < _detail.Count; i++)
                    {
                        if (grdListProduceProduct.SelectedIndex == (i))
                        {
                            _detail[i].ProduceDetail_StoreID = ((sender as ListView).SelectedItem
                                                                as csProduceDetail.StoreProduct).StoreID;
                            _detail[i].ProduceDetail_StoreName = ((sender as ListView).SelectedItem
                                                                as csProduceDetail.StoreProduct).StoreName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

    }
}
