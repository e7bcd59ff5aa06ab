/*
 * Hosts a form that returns an item held in trust (amanat): it loads the trust record, its product
 * and its customer, then computes the fee from the stay between the exit time and the chosen
 * return time. The fee comes from a fixed amount for the minute range that contains the stay, or,
 * if no range matches, from minutes times the product's primary sale price. The Enter key steps
 * through the date, time, calculate and save controls. The save-and-close and print-menu buttons
 * all end in Save, with a mode of 1 or 2 and the clicked control as sender.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using DataBase;
using DataBase.GetFromDatabase;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Amanat;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_AmanatKala
{
    public partial class ucAmanatConvertFactor
    {
        private readonly csLanguageManage Lang;
        private GetFactorForLoad LoadFactorItem;
        private int AmanatID;
        /// <summary>
        ///  نگهداری کالای امانت شده
        /// </summary>
        private AmanatKala findAmanat;
        private Product myProduct;
        private Customer myCustomer;
        /// <summary>
        /// Cache of fee ranges; it starts empty and is filled on the first fee calculation, not in
        /// the constructor.
        /// </summary>
        private List<csAmanatRange> lstAmanatRand;
        /// <summary>
        /// Passed to GetPrintFile to select which print layouts are listed in the print drop-down.
        /// </summary>
        private int atf = 1;

        private void loadAmanatRange()
        {
            try
            {
                // On failure the list keeps its previous contents, so a failed load leaves it
                // empty and the next calculation tries to load it again.
                lstAmanatRand = new SharedDLL.DocumentEngine.OperationLoad.GetAmanatKalaRange().getListAmanatrange();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// محاسبات اجرت بر اساس دقیقه
        /// </summary>
        /// <param name="_min">دقیقه</param>
        private decimal CalcTotalAmount(int _min)
        {

            // Stays 0 when no range matches or loading fails, and BtnCalc_OnClick treats 0 as "no
            // range" and falls back to per-minute pricing.
            var result = default(decimal);

            csAmanatRange item;
            try
            {
                if (lstAmanatRand.Count == 0) loadAmanatRange();

                // Both range bounds are inclusive, and the first match in list order wins if
                // ranges overlap; e.g. ranges 0–60 → 50,000 and 61–120 → 80,000 give 80,000 for 90
                // minutes.
                item = lstAmanatRand
                  .Where(w => w.AmanatRangeFromMin <= _min && w.AmanatRangeToMin >= _min)
                  .FirstOrDefault<csAmanatRange>();

                if (item != null)
                {
                    result = item.AmanatRangeAmount;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }

        /// <summary>
        /// سازنده این فرم نوع نمایش فاکتور برنگشته از امانت می باشد
        /// </summary>
        public ucAmanatConvertFactor(int id)
        {
            // Fields are given empty objects before InitializeComponent, so they are non-null even
            // if the loading below throws partway.
            Lang = new csLanguageManage();
            LoadFactorItem = new GetFactorForLoad();
            myProduct = new Product();
            findAmanat = new AmanatKala();

            myCustomer = new Customer();

            lstAmanatRand = new List<csAmanatRange>();

            InitializeComponent();

            try
            {
                AmanatID = id;
                // The steps below run in order inside one try, so an exception (for example a null
                // start time, where .Value throws) leaves every later text box unfilled.
                findAmanat = new RepositoryService().GetAmanat(AmanatID);

                // A null product or customer id is looked up as 0.
                myProduct = new RepositoryService().GetProduct(findAmanat.AmanatKala_ProductId ?? 0);

                txtExitDate.Text = findAmanat.AmanatKala_DatetimeStart.Value.ToString("d");

                txtExitTime.Text = findAmanat.AmanatKala_DatetimeStart.Value.ToString("HH:mm");

                // The customer is fetched twice here for first name and family name, and again at
                // the end to set myCustomer.
                txtCustomeName.Text = new RepositoryService().GetCustomer(findAmanat.AmanatKala_CustomerId ?? 0).Customer_Name + " " +
                    new RepositoryService().GetCustomer(findAmanat.AmanatKala_CustomerId ?? 0).Customer_family;

                txtProductName.Text = myProduct.Product_Name;


                    // Shows the primary sale price as the default rate; BtnCalc_OnClick overwrites
                    // it when a range amount applies.
                    txtAmount.Text = myProduct.Product_PrimeryFiSale == null ? "0" : 
                        myProduct.Product_PrimeryFiSale.Value.ToString("#,#");

                txbVahed.Text = new RepositoryService().GetUnit().FirstOrDefault(y=> y.Unit_ID == myProduct.Product_UnitFirst_ID).Unit_Unit;


                // Both return pickers start at the current date and time, so pressing calculate
                // right away prices a stay that ends now.
                dtpReturn.SelectedDateTime = DateTime.Now;


                tpkReturn.Value = DateTime.Now;

                myCustomer = new RepositoryService().GetCustomer(findAmanat.AmanatKala_CustomerId ?? 0);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// محاسبق زمان بازگشت کالای امانت شده
        /// </summary>
        private void BtnCalc_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the date part of dtpReturn and only the hour and minute of tpkReturn are
                // used, and seconds are set to 0.
                if (tpkReturn.Value != null && dtpReturn.SelectedDateTime != null)
                {

                    //تاریخ بازگشت کالا
                    DateTime recivedatetime = new DateTime(dtpReturn.SelectedDateTime.Value.Year, dtpReturn.SelectedDateTime.Value.Month, dtpReturn.SelectedDateTime.Value.Day,
                        tpkReturn.Value.Value.Hour, tpkReturn.Value.Value.Minute, 0);

                    // Per-minute price used only when no range covers the stay; a null price gives
                    // 0.
                    decimal effectivedatetime = myProduct.Product_PrimeryFiSale == null ? 0 : myProduct.Product_PrimeryFiSale.Value;

                    // Only dates are compared, so a return earlier on the same day as the exit
                    // passes this check and gives a negative duration.
                    if (findAmanat.AmanatKala_DatetimeStart.Value.Date > recivedatetime.Date)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ خروج بزرگتر از تاریخ بازگشت می باشد"),
                            Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;

                    }

                    var myResult = recivedatetime.Subtract(findAmanat.AmanatKala_DatetimeStart.Value);
                    // Example: exit 10:00 and return 11:30 the same day give 1 hour and 30
                    // minutes.
                    var myHour = (int)myResult.TotalHours;
                    var myMinet = myResult.Minutes;
                    // TotalMinutes is rounded to whole minutes before the range lookup, so a
                    // 90-minute stay gives 90 and a range covering 90 is looked up.
                    var totalamuont = CalcTotalAmount((int)Math.Round(myResult.TotalMinutes));

                    // The displayed text puts minutes first, e.g. "30 : 1" for the 1:30 example.
                    txtCalculatorTime.Text = myMinet.ToString() + " : " + myHour;
                    if (totalamuont > 0)
                    {

                        // With a matching range the total is the range amount itself, not
                        // multiplied by time.
                        txtTotalAmount.Text = totalamuont.ToString("#,##");

                        // Unit price shown as range amount divided by the unrounded minutes, e.g.
                        // 45,000 / 90 = 500.
                        txtAmount.Text = ((totalamuont) / decimal.Parse(myResult.TotalMinutes.ToString())).ToString("#,##");

                    }
                    else
                    {
                        // Fallback when no range matches: rounded minutes times the product price,
                        // e.g. 90 × 1,000 = 90,000.
                        txtTotalAmount.Text = ((decimal.Parse(Math.Round(myResult.TotalMinutes).ToString(), NumberStyles.None)) * effectivedatetime).ToString("#,#");
                    }

                }
                else
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber",
                          "لطفا تاریخ و ساعت بازگشت  را وارد نمایید."),
                          Lang.ChangLanguage("Message.Warning", "هشدار"),
                          MessageBoxButton.OK,
                          MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void UcAmanatConvertFactor_OnLoaded(object sender, RoutedEventArgs e)
        {
            dtpReturn.Focus();
            // Fills the shortcut hint labels each time the control loads.
            shortcutKey();
        }

        /// <summary>
        /// نمایش کلید های میانبر
        /// </summary>
        private void shortcutKey()
        {
            try
            {
                txbSaveClose.Text = KeyboardShortcut.PKSaveClose;
                txbSavePrint.Text = KeyboardShortcut.PKSavePrint;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Enter on the date moves to the time picker, Enter on the time picker moves to the
        /// calculate button, Enter on calculate runs it and moves to save, and Enter on save saves.
        /// </summary>
        private void DtpReturn_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                tpkReturn.Focus();
            }
        }

        private void TpkReturn_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                btnCalc.Focus();
            }
        }

        private void BtnCalc_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // A null RoutedEventArgs is passed; BtnCalc_OnClick does not read it.
                BtnCalc_OnClick(sender, null);
                btnSaveAndClose.Focus();

            }
        }

        private void BtnSaveAndClose_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                BtnSaveAndClose_OnClick(sender, null);

            }
        }

        #region region prints

        private void PrintFactor(object sender, int ReciveID, int FactorID, decimal FishID)
        {
            try
            {
                // Id used both for the user permission check and as the log entry type after
                // printing.
                const int myPrintId = 10;
                if (!ClassSettings.CheckAccessUser(myPrintId))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // The print layout name is read from the clicked button's Tag, the same kind of
                // button the print drop-down creates.
                string printname = (sender as Button).Tag.ToString();

                // Prints the factor with the fixed title "بازگشت کالا" under the current user id.
                new csPrintPrepare().factorPrint(FactorID, 2, printname,
                   SharedClassStatic.USID, "بازگشت کالا",
                   ReciveID, true);

                // Logs the print with the factor and fish ids only after factorPrint returns
                // without throwing.
                if (myPrintId != 0)
                    new DataBase.ClassSettings().SaveLog(myPrintId,
                           FactorID, FishID);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion


        /// <summary>
        /// ذخیره تغییرات
        /// </summary>
        private void BtnSaveAndClose_OnClick(object sender, RoutedEventArgs e)
        {
            // Mode 1 is the save-and-close path; the print buttons call Save with mode 2.
            Save(1, sender);
        }

        /// <summary>
        /// کنترل شورت کت های صفحه
        /// </summary>
        private void UcAmanatConvertFactor_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // getKey stores the matched operation in the static KeyboardShortcut.KeyOperation,
            // which the switch then reads.
            KeyboardShortcut.getKey((int)e.Key);
            switch (KeyboardShortcut.KeyOperation)
            {
                case KeyOperationM.AmanatRecive1:
                    BtnSaveAndClose_OnClick(sender, null);
                    break;
                case KeyOperationM.AmanatRecive2:
                    SplbtnPrint_OnClick(sender, null);
                    break;

                default:
                    break;
            }
        }

        #region reandprintandsave

        private void SplbtnPrint_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clears first so repeated Loaded events do not append a second set of print
                // buttons.
                stpPrint.Children.Clear();
                List<csReportFilePrint> mListP =
                    new csReportFilePrint().GetPrintFile(atf, "");
                foreach (csReportFilePrint item in mListP)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                // Each listed print button saves with mode 2 and passes itself as sender, so Save
                // can know which layout was chosen.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += saveAndPrint;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void saveAndPrint(object sender, RoutedEventArgs e)
        {
            try
            {
                Save(2, sender);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void SplbtnPrint_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The main split button acts as the first listed print layout; if the list is
                // empty nothing happens.
                if (((splbtnPrint.DropDownContent as ScrollViewer).Content as StackPanel).Children.Count > 0)
                {
                    var item =
                        ((splbtnPrint.DropDownContent as ScrollViewer).Content as StackPanel).Children[0] as Button;
                    saveAndPrint(item, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion



}
}
