/*
 * Lets the user pick a source document type and number, loads that document's detail rows as
 * copies and closes the window. The caller then reads lstFactorDetail, Customer_ID, ClearingDays
 * and AddingToDefault. btnSearch_Click opens a modal search control for the chosen type and writes
 * the picked document's number into txtFactorNumber; for the last group of types it also leaves
 * the picked id in Factor_ID. SetCopyFactor loads by that number, or by Factor_ID for that last
 * group, and reprices every row with CalcuteFeeAmount and then CalcuteCount. The save button, the
 * add button and the Enter key all lead to SetCopyFactor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Data;
using Design.Classes;
using SharedDLL;
using System.Windows.Controls.DataVisualization.Charting;
using Telerik.Windows.Controls;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for winFactorCopy.xaml
    /// </summary>
    public partial class winFactorCopy : Window
    {
        /// <summary>
        /// Used only to build the window title in the current language.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage lang = new  SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Result rows for the caller. It stays unassigned until SetCopyFactor loads a document
        /// that has at least one detail row.
        /// </summary>
        public List<ClassFactorDetail> lstFactorDetail { get; set; }
        /// <summary>
        /// Whole days between the factor date and the clearing date of the loaded document. Only
        /// the first two branches of SetCopyFactor set it; the third leaves its earlier value, 0 by
        /// default.
        /// </summary>
        public int ClearingDays { get; private set; }
        /// <summary>
        /// Set to true by btnAdd_Click before loading; nothing in this window sets it back to
        /// false.
        /// </summary>
        public bool AddingToDefault { get; private set; } = false;

        /// <summary>
        /// Id picked in the search dialog for types 33 and 46. The value 0 means no choice, and
        /// btnCancel_Click sets it back to 0.
        /// </summary>
        private int pishfactor_ID = 0;
        /// <summary>
        /// Holds either a factor id or, for types 34, 35 and 38, the selected id from the store
        /// control. The third branch of SetCopyFactor passes it to RelocationEdit_Load, so for
        /// those types a search must run before loading.
        /// </summary>
        private int Factor_ID = 0;
        /// <summary>
        /// Customer of the loaded document, or 0 when the source has no customer.
        /// </summary>
        public int Customer_ID = 0;
        DataBase.GetFromDatabase.GetFactorForLoad loadItem = new DataBase.GetFromDatabase.GetFactorForLoad();
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
        List<csCodingfloatRefer> lstcsCodingfloatRefer = new List<csCodingfloatRefer>();
        /// <summary>
        /// Translates the window's controls, sets the title in the active language, then copies the
        /// main window's font size and family and applies its font settings.
        /// </summary>
        public winFactorCopy()
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);

            Title = lang.ChangLanguage(
           "General.Copy of the factors issued",
           "کپی برداری از روی فاکتورهای صادر شده");

            this.FontSize = StaticVariable.mainWindows.FontSize;
            this.FontFamily = StaticVariable.mainWindows.FontFamily;
            StaticVariable.mainWindows.SetWinFont(this);
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Reads the type code from the selected item's Tag. With no selection or a Tag
                // that is not an integer this throws, and the catch at the end of the method
                // reports it.
                int OpType = int.Parse((cmbFactorType.SelectedItem as ComboBoxItem).Tag.ToString());

                if (OpType == 33 || OpType == 46)
                {
                    // The search control is shown modally in a bare window. After ShowDialog
                    // returns, the id the control holds is read back, and 0 means nothing was
                    // picked.
                    Report.SQLReport.Controls.ShowOperation.UcReportSearchPishFactor ctl = new Report.SQLReport.Controls.ShowOperation.UcReportSearchPishFactor(OpType, true);
                    Window x = new Window()
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen
                    };
                    x.FontFamily = FontFamily;
                    x.FontSize = FontSize;
                    x.Content = ctl;
                    x.ShowDialog();
                    // When no document was picked, txtFactorNumber keeps its previous text.
                    pishfactor_ID = ctl.idEditPishFactor;
                    if (pishfactor_ID != 0)
                    {
                        var pn = loadItem.GetPishFactorNumber(pishfactor_ID).PishFactor_FactorNum;
                        // The "0.##" format drops trailing zeros, so 1205.00 shows as "1205" and
                        // 12.50 as "12.5". A null number clears the box.
                        txtFactorNumber.Text = pn.HasValue ? pn.Value.ToString("0.##") : "";
                    }
                }
                else if (OpType == 1 || OpType == 2 || OpType == 31 || OpType == 32)
                {
                    Report.SQLReport.Controls.ShowOperation.UcReportSearchFactor ctl = new Report.SQLReport.Controls.ShowOperation.UcReportSearchFactor(OpType, true, 0);
                    Window x = new Window()
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen
                    };
                    x.FontFamily = FontFamily;
                    x.FontSize = FontSize;
                    x.Content = ctl;
                    x.ShowDialog();
                    // Only Factor_ID is overwritten here; pishfactor_ID keeps any value from an
                    // earlier search.
                    Factor_ID = ctl.idEditFactor;
                    if (Factor_ID != 0)
                    {
                        var fn = loadItem.GetFactorNumber(Factor_ID);
                        // With a null number the text box keeps whatever it showed before.
                        if (fn != null)
                            txtFactorNumber.Text = fn.Value.ToString("0.##");
                    }
                }
                else if (OpType == 34 || OpType == 35 || OpType == 38)
                {
                    Design.DefinitionsWindows.fld_Reports.fld_Store.ucReportEnterExitProduct ctl = new DefinitionsWindows.fld_Reports.fld_Store.ucReportEnterExitProduct(1, OpType, 0, null);
                    Window x = new Window()
                    {
                        FontSize = StaticVariable.mainWindows.FontSize,
                        FontFamily = StaticVariable.mainWindows.FontFamily,
                        Content = ctl,
                        WindowStartupLocation = WindowStartupLocation.CenterScreen
                    };
                    x.ShowDialog();
                    // This id stays in Factor_ID, and SetCopyFactor later uses it to load the same
                    // document.
                    Factor_ID = ctl.idHavaleSelect;
                    if (Factor_ID != 0)
                    {
                        var havale = loadItem.GetHavale(Factor_ID);

                        // If the lookup returns nothing, the box is cleared, so SetCopyFactor's
                        // number check stops the load.
                        if (havale != null)
                            txtFactorNumber.Text = havale.Havale_FishID.Value.ToString("#.##");
                        else
                            txtFactorNumber.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Delegates to SetCopyFactor; the extra catch only reports errors that escape it.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SetCopyFactor();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void SetCopyFactor()
        {
            try
            {
                // These receive out values from the loaders. None of them is read afterwards in
                // this method.
                long? Factor_HesabID = 0;
                long? Factor_HesabContactID = 0;
                int Factor_Tasvib = 0;
                bool IsChek = false;

                decimal percent;
                int rounddecimal;
                // TryParse leaves 0 on bad or empty input, so an empty percent means no markup and
                // an empty round means no rounding.
                decimal.TryParse(txtPercentAmount.Text, out percent);
                int.TryParse(txtRound.Text, out rounddecimal);
                // If the number is empty or not a decimal, nothing is loaded and the window stays
                // open.
                if (txtFactorNumber.Text.Trim() != "" && decimal.TryParse(txtFactorNumber.Text, out decimal result))
                {
                    int OpType = int.Parse((cmbFactorType.SelectedItem as ComboBoxItem).Tag.ToString());
                    if (OpType == 33 || OpType == 46)
                    {
                        List<PishFactor> lstPishFactor = new List<PishFactor>();
                        List<PishFactorDeatail> lstPishFactorDetail = new List<PishFactorDeatail>();
                        loadItem.GetPishFactor(result, OpType, null, out lstPishFactor, out lstPishFactorDetail, out Factor_Tasvib);

                        // When no detail rows come back, the user sees a message, lstFactorDetail
                        // is left as it was and the window stays open.
                        if (lstPishFactorDetail.Count == 0)
                        {
                            AsanMessageBox.csAsanMessageBox.Show("این سند قبلا حذف  شده", "پیام", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                        List<Unit> lstAllUnit = reposit.GetUnit();
                        List<Storage> lststore = reposit.GetStorage();
                        List<Visitor> lstVisitor = reposit.GetVisitor();
                        List<ClassFactorDetail> cfr = new List<ClassFactorDetail>();
                        // Turns the database header and detail rows into ClassFactorDetail rows,
                        // using the visitor, unit and storage lists for lookups.
                        loadItem.GetLoadPishFactorToItemSource(lstPishFactor.FirstOrDefault(), lstPishFactorDetail, lstVisitor, lstAllUnit, reposit.GetStorage(), out cfr);
                        lstFactorDetail = cfr;
                        // A null customer id becomes 0. The header list is taken to have a row
                        // whenever detail rows were found.
                        Customer_ID = (int)(lstPishFactor.FirstOrDefault().PishFactor_CustomerID != null ? lstPishFactor.FirstOrDefault().PishFactor_CustomerID : 0);
                        // Only the last row gets Visible; the other rows keep what the loader gave
                        // them.
                        if (lstFactorDetail.Count > 0)
                            lstFactorDetail[lstFactorDetail.Count - 1].visible = Visibility.Visible;
                        // The fee must be adjusted before CalcuteCount runs, because CalcuteCount
                        // multiplies by FactorDetail_Fee. Swapping the calls would price the
                        // amounts with the unadjusted fee.
                        foreach (var item in lstFactorDetail)
                        {
                            CalcuteFeeAmount(item, percent, rounddecimal);
                            CalcuteCount(item);
                        }
                        // Payment term in days, from the whole dates of the factor date and the
                        // clearing date. With no clearing date the term is 0; otherwise the factor
                        // date must be set, or .Value throws and the error is caught below.
                        ClearingDays = lstPishFactor.FirstOrDefault().PishFactor_ClearingDate != null ? (int)(lstPishFactor.FirstOrDefault().PishFactor_ClearingDate.Value.Date - lstPishFactor.FirstOrDefault().PishFactor_FactorDate.Value.Date).TotalDays : 0;

                    }
                    else if (OpType == 1 || OpType == 2 || OpType == 31 || OpType == 32)
                    {
                        // This local list hides the field of the same name, so the loader's coding
                        // references stay inside this branch.
                        List<csCodingfloatRefer> lstcsCodingfloatRefer = new List<csCodingfloatRefer>();

                        List<AccountingDataContext.Factor> lstfactor = new List<AccountingDataContext.Factor>();
                        List<FactorDetail> lstfactorDetail = new List<FactorDetail>();
                        List<Unit> lstAllUnit = reposit.GetUnit();
                        List<Storage> lststore = reposit.GetStorage();
                        List<Visitor> lstVisitor = reposit.GetVisitor();
                        string HavaleID = "";
                        // Loads the factor by number and type. Of the many outputs, only the
                        // header and detail lists are used below.
                        loadItem.GetFactorLoad(result, OpType, null, out lstfactor, out lstfactorDetail, out lstcsCodingfloatRefer, out Factor_HesabID, out Factor_HesabContactID, out Factor_Tasvib, out IsChek, out HavaleID);
                        if (lstfactorDetail.Count == 0)
                        {
                            AsanMessageBox.csAsanMessageBox.Show("فاکتوری با این شماره وجود ندارد.", "پیام", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }

                        List<AccountingDataContext.Factor> lst_factor = new List<AccountingDataContext.Factor>();
                        List<ClassFactorDetail> cfr = new List<ClassFactorDetail>();
                        loadItem.GetLoadFactorToItemSource(lstfactor.FirstOrDefault(), lstfactorDetail, lstVisitor, lstAllUnit, ref cfr, false);
                        lstFactorDetail = cfr;
                        Customer_ID = (int)(lstfactor.FirstOrDefault().Factor_CustomerID != null ? lstfactor.FirstOrDefault().Factor_CustomerID : 0);
                        if (lstFactorDetail.Count > 0)
                            lstFactorDetail[lstFactorDetail.Count - 1].visible = Visibility.Visible;
                        // When the factor date is missing, the clearing date is used in its place,
                        // so ClearingDays becomes 0. With no clearing date, ClearingDays is 0 too.
                        ClearingDays = lstfactor.FirstOrDefault().Factor_ClearingDate != null ? (int)(lstfactor.FirstOrDefault().Factor_ClearingDate.Value.Date - (lstfactor.FirstOrDefault().Factor_FactorDate != null ? lstfactor.FirstOrDefault().Factor_FactorDate.Value.Date : lstfactor.FirstOrDefault().Factor_ClearingDate.Value.Date)).TotalDays : 0;
                        // Same repricing order as the first branch: fee first, then count and
                        // amounts.
                        foreach (var item in lstFactorDetail)
                        {
                            CalcuteFeeAmount(item, percent, rounddecimal);
                            CalcuteCount(item);
                        }

                    }
                    else if (OpType == 34 || OpType == 35 || OpType == 38)
                    {
                        List<csCodingfloatRefer> lstcsCodingfloatRefer = new List<csCodingfloatRefer>();
                        List<AccountingDataContext.Factor> lstfactor = new List<AccountingDataContext.Factor>();
                        List<FactorDetail> lstfactorDetail = new List<FactorDetail>();
                        List<Unit> lstAllUnit = reposit.GetUnit();
                        List<Storage> lststore = reposit.GetStorage();
                        List<Visitor> lstVisitor = reposit.GetVisitor();
                        string HavaleID = "";

                        // For these types the rows come from RelocationEdit_Load, keyed by the
                        // Factor_ID left by the last search together with the typed number.
                        DataBase.GetFromDatabase.HavaleAndStoreLoad classhavale = new DataBase.GetFromDatabase.HavaleAndStoreLoad();
                        List<int> lstode = new List<int>();
                        DateTime? Havale_DateTime = null;
                        string Havale_ExpertName = null;
                        string Havale_Description = null;
                        decimal? Havale_PercentComission = null;
                        Havale havale = null;
                        // The ref values are filled by the loader, but only the returned rows and
                        // havale are used here.
                        var cfr = classhavale.RelocationEdit_Load(Factor_ID, txtFactorNumber.Text.Trim(), lstode, ref Havale_DateTime, ref Havale_ExpertName, ref Havale_Description, ref Havale_PercentComission, ref havale);

                        // No rows shows a message and returns, leaving the window open.
                        if (cfr.Count == 0)
                        {
                            AsanMessageBox.csAsanMessageBox.Show("برگه قبلا حذف  شده", "پیام", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                        lstFactorDetail = cfr;
                        // Unlike the other branches, this one does not mark the last row visible
                        // and does not set ClearingDays.
                        Customer_ID = (int)(havale.Havale_CustomerID != null ? havale.Havale_CustomerID : 0);

                        foreach (var item in lstFactorDetail)
                        {
                            CalcuteFeeAmount(item, percent, rounddecimal);
                            CalcuteCount(item);
                        }

                    }

                    // Reached after any valid number, including a type code that matches no
                    // branch; in that case the window closes with lstFactorDetail unchanged.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Builds up to three unit choices from the product's first, second and third unit ids,
        /// skipping ids that are null or 0. A title is looked up in lstAllUnit by id and is null
        /// when the id is missing there. On an exception, such as a null product, it returns the
        /// choices added so far.
        /// </summary>
        private List<ClassFactorDetail.csSelectUnit> SetUnitList(AccountingDataContext.Product product, List<AccountingDataContext.Unit> lstAllUnit)
        {
            List<ClassFactorDetail.csSelectUnit> res = new List<ClassFactorDetail.csSelectUnit>();
            try
            {
                if (product.Product_UnitFirst_ID != null && product.Product_UnitFirst_ID != 0)
                {
                    res.Add(new ClassFactorDetail.csSelectUnit()
                    {
                        idUnit = product.Product_UnitFirst_ID != null ? (int)product.Product_UnitFirst_ID : 0
                        ,
                        unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault()
                    });
                }
                if (product.Product_UnitSecond != null && product.Product_UnitSecond != 0)
                {
                    res.Add(new ClassFactorDetail.csSelectUnit()
                    {
                        idUnit = product.Product_UnitSecond != null ? (int)product.Product_UnitSecond : 0
                        ,
                        unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault()
                    });
                }
                if (product.Product_UnitThird != null && product.Product_UnitThird != 0)
                {
                    res.Add(new ClassFactorDetail.csSelectUnit()
                    {
                        idUnit = product.Product_UnitThird != null ? (int)product.Product_UnitThird : 0
                        ,
                        unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault()
                    });
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return res;
        }

        /// <summary>
        ///  محاسبه مبالغ آیتم فاکتور
        /// </summary>
        /// <param name="factorRow"></param>
        /// <param name="percent"></param>
        /// <param name="round"></param>
        private void CalcuteFeeAmount(ClassFactorDetail factorRow, decimal percent, int round)
        {
            try
            {
                // Without a selected unit the fee is left exactly as loaded, with no markup and no
                // rounding.
                if (factorRow.selectUnit != null)
                {
                    decimal Count = 0;
                    // The fee is taken as a price per third unit and scaled up to the selected
                    // unit, and a ratio of 0 counts as 1. For example, fee 100 with ratios 12 and
                    // 1 and unit1 selected gives Math.Round(100 × 12 × 1) = 1200.
                    if (factorRow.selectUnit.idUnit == factorRow.unit1)
                    {
                        Count = Math.Round(factorRow.FactorDetail_Fee * (decimal)((factorRow.RatioSecondTofirst == 0 ? 1 : factorRow.RatioSecondTofirst) * (factorRow.RatioThirdToSecond == 0 ? 1 : factorRow.RatioThirdToSecond)));
                    }
                    else if (factorRow.selectUnit.idUnit == factorRow.unit2)
                    {
                        Count = Math.Round(factorRow.FactorDetail_Fee * (decimal)(factorRow.RatioThirdToSecond == 0 ? 1 : factorRow.RatioThirdToSecond));
                    }
                    else
                    {
                        // For any other unit the fee is used as is and is not rounded to a whole
                        // number here.
                        Count = factorRow.FactorDetail_Fee;
                    }
                    // The markup is rounded to a whole number before it is added. With 10 percent,
                    // 1200 becomes 1200 + Math.Round(120) = 1320.
                    Count = Count + Math.Round(percent * Count / 100);
                    // round is a count of trailing zeros: 2 rounds to the nearest 100, so 1320
                    // becomes Math.Round(13.2) × 100 = 1300. Math.Round on decimal rounds halves
                    // to even, so 1250 gives 1200 and 1350 gives 1400. A value of 0 or less skips
                    // this rounding.
                    factorRow.FactorDetail_Fee = round > 0 ? Math.Round(Count / (decimal)(Math.Pow(10, round))) * (decimal)(Math.Pow(10, round)) : Count;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Turns the stored count into the count shown in the selected unit, then recomputes the
        /// discount, dealer, tax, dues, visitor and total amounts from that count and the current
        /// fee.
        /// </summary>
        private void CalcuteCount(ClassFactorDetail factorRow)
        {
            try
            {
                // Amounts are recomputed only for a row with a product, a positive count and a
                // selected unit; any other row just shows the stored count.
                if (factorRow.FactorDetail_ProductID != 0 && (factorRow.FactorDetail_Count > 0) && factorRow.selectUnit != null)
                {

                    if (factorRow.selectUnit.idUnit == factorRow.unit1)
                    {
                        // The count is taken as stored in the third unit and divided by the
                        // ratios, with a ratio of 0 counting as 1. A count of 24 with ratios 12
                        // and 1 shows as 2 in unit1.
                        factorRow.DisplayCount = factorRow.FactorDetail_Count / (decimal)((factorRow.RatioSecondTofirst != 0 ? factorRow.RatioSecondTofirst : 1) * (factorRow.RatioThirdToSecond != 0 ? factorRow.RatioThirdToSecond : 1));
                    }
                    else if (factorRow.selectUnit.idUnit == factorRow.unit2)
                    {
                        factorRow.DisplayCount = factorRow.FactorDetail_Count / (decimal)(factorRow.RatioThirdToSecond != 0 ? factorRow.RatioThirdToSecond : 1);
                    }
                    else if (factorRow.selectUnit.idUnit == factorRow.unit3)
                    {
                        // If the selected unit matches none of the three unit ids, DisplayCount
                        // keeps the value the loader gave it.
                        factorRow.DisplayCount = factorRow.FactorDetail_Count;
                    }
                    // Continuing the example, 2 × 1300 = 2600. Both discounts are percentages of
                    // this gross amount.
                    decimal Amount = factorRow.DisplayCount * factorRow.FactorDetail_Fee;
                    factorRow.FactorDetail_DiscountAmount = (Amount) * (Convert.ToDecimal(factorRow.FactorDetail_DiscountPercent)) / 100;
                    factorRow.FactorDetail_DiscountAmount2 = (Amount) * (Convert.ToDecimal(factorRow.FactorDetail_DiscountPercent2)) / 100;
                    // Dealer, tax, dues and visitor amounts are percentages of the amount after
                    // both discounts. With a 10 percent discount that base is 2600 − 260 = 2340,
                    // and 9 percent tax gives 210.6.
                    factorRow.FactorDetail_DealerAmount = (Amount - (factorRow.FactorDetail_DiscountAmount + factorRow.FactorDetail_DiscountAmount2)) * (Convert.ToDecimal(factorRow.FactorDetail_DealerPercent)) / 100;
                    factorRow.FactorDetail_TaxAmount = (Amount - (factorRow.FactorDetail_DiscountAmount + factorRow.FactorDetail_DiscountAmount2)) * (Convert.ToDecimal(factorRow.FactorDetail_TaxPercent)) / 100;
                    factorRow.FactorDetail_DuesAmount = (Amount - (factorRow.FactorDetail_DiscountAmount + factorRow.FactorDetail_DiscountAmount2)) * (Convert.ToDecimal(factorRow.FactorDetail_DuesPercent)) / 100;
                    factorRow.FactorDetail_VisitorAmount = (Amount - (factorRow.FactorDetail_DiscountAmount + factorRow.FactorDetail_DiscountAmount2)) * (Convert.ToDecimal(factorRow.FactorDetail_VisitorPercent)) / 100;
                    // The total adds only tax and dues to the net amount; dealer and visitor
                    // amounts are not part of it. In the example, 2340 + 210.6 = 2550.6 with no
                    // dues.
                    factorRow.FactorDetail_TotalAmount = Amount - (factorRow.FactorDetail_DiscountAmount + factorRow.FactorDetail_DiscountAmount2) + factorRow.FactorDetail_TaxAmount + factorRow.FactorDetail_DuesAmount;
                }
                else
                {
                    factorRow.DisplayCount = factorRow.FactorDetail_Count;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clears both picked ids and closes. lstFactorDetail and the other results keep whatever
        /// an earlier load gave them.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Factor_ID = 0;
                pishfactor_ID = 0;
                this.Close();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Enables the search button based on the combo box's own Tag, not on the Tag of the
        /// selected item.
        /// </summary>
        private void cmbFactorType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbFactorType.Tag.ToString() != "0")
            {
                btnSearch.IsEnabled = true;
            }
            else
            {
                btnSearch.IsEnabled = false;
            }
        }

        /// <summary>
        /// PreviewKeyDown tunnels, so Enter pressed on any control in the window starts the load.
        /// Marking the event handled keeps the focused control from also acting on the key.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    e.Handled = true;
                    SetCopyFactor();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The flag is set before loading and stays true even if the load stops early and the
        /// window remains open.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddingToDefault = true;
                SetCopyFactor();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
