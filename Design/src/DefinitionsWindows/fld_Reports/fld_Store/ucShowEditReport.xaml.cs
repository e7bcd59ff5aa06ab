/*
 * Shows the edit history of one Havale row. The constructor stores the id and calls LoadHavale
 * once the XAML elements exist. LoadHavale reads the row and calls GetAllEditHavale, which walks
 * recursively through the rows that record its later edits. It puts the row and its sorted edits
 * into one list. Depending on the list length, it shows the single row, one side-by-side
 * comparison, or an overall comparison plus one expander per edit step. Last, it writes a log
 * entry whose code depends on the row's refer id and whether it has a Factor.
 */
using AccountingDataContext;
using DataBase;
using Design.DefinitionsWindows.fld_Reports.fld_FactorReport;
using Design.DefinitionsWindows.fld_Storage.fld_Havale;
using RestSharp.Extensions;
using SharedDLL;
using SharedDLL.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Reports.fld_Store
{
    /// <summary>
    /// Interaction logic for ucShowEditReport.xaml
    /// </summary>
    public partial class ucShowEditReport : UserControl
    {
        /// <summary>
        /// Id of the row whose history is shown; it is set once in the constructor.
        /// </summary>
        private int HavaleId;
        /// <summary>
        /// GetAllEditHavale appends to this list. It starts empty because LoadHavale runs only
        /// once, from the constructor.
        /// </summary>
        private List<Havale> lstAllHavale = new List<Havale>();
        public ucShowEditReport(int _idHavale)
        {
            HavaleId = _idHavale;
            // Must run before LoadHavale, which writes to dkpShowEdit, txbHeader and
            // lsbAllEditStorage defined in the XAML.
            InitializeComponent();
            LoadHavale();
        }

        /// <summary>
        /// Loads the havale.
        /// </summary>
        private void LoadHavale()
        {
            try
            {
                List<Havale> lstHavale = new List<Havale>();
                // If no row has this id, oHavale is null and the first use of its members throws
                // into the catch below.
                var oHavale = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.Havales.Where(w => w.Havale_ID == HavaleId).FirstOrDefault();
                lstHavale.Add(oHavale);
                GetAllEditHavale(HavaleId);
                if (lstAllHavale.Count > 0)
                {
                    // Sorts the collected edits by ascending id, after the starting row, which
                    // stays at index 0.
                    var lstAll = lstAllHavale.OrderBy(o => (o.Havale_ID)).ToList();
                    lstHavale.AddRange(lstAll);
                }
                // One element means no row was found whose Havale_EditID points to this row, so
                // only that row is shown.
                if (lstHavale.Count == 1)
                {
                    dkpShowEdit.Children.Clear();
                    txbHeader.Text = "این حواله حذف شده است";
                    ucHavaleShow oFirstHavale = new ucHavaleShow(lstHavale[0].Havale_ID, new TabControl(), new TabItem());
                    dkpShowEdit.Children.Add(oFirstHavale);
                }
                else if (lstHavale.Count == 2)
                {
                    txbHeader.Text = "تاریخچه اصلاحات " + (oHavale.Havale_ReferID == 34 ? "حواله ورود شماره " : "حواله خروج شماره ") + Convert.ToDecimal(oHavale.Havale_FishID).ToString("#.##");
                    dkpShowEdit.Children.Clear();
                    ucHavaleShow oFirstHavale = new ucHavaleShow(lstHavale[0].Havale_ID, new TabControl(), new TabItem());
                    ucHavaleShow oSecondHavale = new ucHavaleShow(lstHavale[1].Havale_ID, new TabControl(), new TabItem());
                    // The namespace prefix is needed because that comparison control has the same
                    // name as this class.
                    fld_FactorReport.ucShowEditReport userControl = new fld_FactorReport.ucShowEditReport(oFirstHavale, oSecondHavale);
                    dkpShowEdit.Children.Add(userControl);
                }
                else if (lstHavale.Count > 2)
                {
                    txbHeader.Text = txbHeader.Text = "تاریخچه اصلاحات " + (oHavale.Havale_ReferID == 34 ? "حواله ورود شماره " : "حواله خروج شماره ") + Convert.ToDecimal(oHavale.Havale_FishID).ToString("#.##") + " : این سند طی " + (lstHavale.Count - 1) + " مرحله ویرایش شده است";
                    dkpShowEdit.Children.Clear();
                    ucHavaleShow oFirstHavale = new ucHavaleShow(lstHavale[0].Havale_ID, new TabControl(), new TabItem());
                    // Compares the starting row with the last edit. Example: start 10 with edits
                    // 15 (EditID 10) and 22 (EditID 15) gives [10, 15, 22], so this compares 10
                    // with 22 and the header reports 2 steps.
                    ucHavaleShow oSecondHavale = new ucHavaleShow(lstHavale[lstHavale.Count - 1].Havale_ID, new TabControl(), new TabItem());
                    fld_FactorReport.ucShowEditReport userControl = new fld_FactorReport.ucShowEditReport(oFirstHavale, oSecondHavale);
                    dkpShowEdit.Children.Add(userControl);
                    lsbAllEditStorage.Items.Clear();
                    // Step i compares neighbours i-1 and i, so in the example step 1 is 10 vs 15
                    // and step 2 is 15 vs 22.
                    for (int i = 1; i < lstHavale.Count; i++)
                    {
                        Expander ex = new Expander { Header = "مرحله " + i, MaxHeight = 500, MaxWidth = 1100 };
                        DockPanel dkpStorage = new DockPanel();
                        ucHavaleShow oFirstOtherHavale = new ucHavaleShow(lstHavale[i - 1].Havale_ID, new TabControl(), new TabItem());
                        ucHavaleShow oSecondOtherHavale = new ucHavaleShow(lstHavale[i].Havale_ID, new TabControl(), new TabItem());
                        fld_FactorReport.ucShowEditReport userControl1 = new fld_FactorReport.ucShowEditReport(oFirstOtherHavale, oSecondOtherHavale);
                        dkpStorage.Children.Add(userControl1);
                        ex.Content = dkpStorage;
                        lsbAllEditStorage.Items.Add(ex);
                    }
                }
                // Picks the log code from the starting row. Refer id 34 gives 362 without a Factor
                // or 363 with one, refer id 35 gives 364 or 365, and any other refer id gives 0,
                // which skips logging.
                int oInt = oHavale.Havale_ReferID == 34 && oHavale.Factor == null ? 362 : oHavale.Havale_ReferID == 34 && oHavale.Factor != null ? 363 : oHavale.Havale_ReferID == 35 && oHavale.Factor == null ? 364 : oHavale.Havale_ReferID == 35 && oHavale.Factor != null ? 365 : 0;
                if (oInt != 0)
                {
                    ClassSettings oClass = new ClassSettings();
                    oClass.SaveLog(oInt, oHavale.Havale_ID, oHavale.Havale_FishID);
                }
            }
            catch (Exception ex)
            {
                // An exception anywhere above also skips the log entry.
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Gets all edit havale.
        /// </summary>
        /// <param name="havaleid">The havaleid.</param>
        private void GetAllEditHavale(int havaleid)
        {
            try
            {
                // Only the first row whose Havale_EditID equals the given id is followed, so each
                // level adds at most one row.
                var oFirstHavale = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.Havales.FirstOrDefault(w => w.Havale_EditID == havaleid);
                if (oFirstHavale != null)
                {
                    lstAllHavale.Add(oFirstHavale);
                    // Recursion continues from the found row until no row points back to it.
                    GetAllEditHavale(oFirstHavale.Havale_ID);
                }
            }
            catch (Exception ex)
            {
                // A failure at any depth stops the walk there. Rows already added stay in
                // lstAllHavale, and LoadHavale goes on with them.
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
