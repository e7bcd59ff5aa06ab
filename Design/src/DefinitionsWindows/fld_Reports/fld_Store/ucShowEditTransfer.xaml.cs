/*
 * Shows the edit history of one Havale row, rendering each version with ucTransferProduct, which
 * takes only a row id. The constructor stores the id, builds the XAML elements and calls
 * LoadHavale. LoadHavale reads the starting row and has GetAllEditHavale collect the chain of rows
 * whose Havale_EditID links to the previous one. It then lays out either the single row, one
 * comparison, or an overall comparison plus per-step expanders in lsbAllEditStorage. Afterwards it
 * saves a log entry whose code comes from the starting row's refer id and Factor.
 */
using DataBase;
using Design.DefinitionsWindows.fld_Reports.fld_FactorReport;
using Design.DefinitionsWindows.fld_Storage.fld_Havale;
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
    /// Interaction logic for ucShowEditTransfer.xaml
    /// </summary>
    public partial class ucShowEditTransfer : UserControl
    {

        private int HavaleId;
        /// <summary>
        /// The recursive method appends to this list, so it must be empty when LoadHavale starts;
        /// that holds because only the constructor calls it.
        /// </summary>
        private List<Havale> lstAllHavale = new List<Havale>();

        public ucShowEditTransfer(int _idHavale)
        {
            HavaleId = _idHavale;
            // Creates dkpShowEdit, txbHeader and lsbAllEditStorage, which LoadHavale uses.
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
                var oHavale = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.Havales.Where(w => w.Havale_ID == HavaleId).FirstOrDefault() ;
                // The requested row is always at index 0, even if the query returned null. In that
                // case the later member accesses throw and the catch handles it.
                lstHavale.Add(oHavale);
                GetAllEditHavale(HavaleId);
                if (lstAllHavale.Count > 0)
                {
                    // Orders the collected edits by id, so the final list follows id order rather
                    // than the order the walk found them in.
                    var lstAll = lstAllHavale.OrderBy(o => (o.Havale_ID)).ToList() ;
                    lstHavale.AddRange(lstAll);
                }
                // No edit rows were found, so only the requested row is shown, without a
                // comparison.
                if (lstHavale.Count == 1)
                {
                    dkpShowEdit.Children.Clear();
                    txbHeader.Text = "این حواله حذف شده است";
                    ucTransferProduct oFirstHavale = new ucTransferProduct(lstHavale[0].Havale_ID);
                    dkpShowEdit.Children.Add(oFirstHavale);
                }
                else if (lstHavale.Count == 2)
                {
                    // The header picks its label from the starting row's refer id (34 or any other
                    // value). It shows Havale_FishID formatted with up to two decimals, so 12.50
                    // becomes "12.5".
                    txbHeader.Text = "تاریخچه اصلاحات " + (oHavale.Havale_ReferID == 34 ? "حواله ورود شماره " : "حواله خروج شماره ") + Convert.ToDecimal(oHavale.Havale_FishID).ToString("#.##");
                    dkpShowEdit.Children.Clear();
                    ucTransferProduct oFirstHavale = new ucTransferProduct(lstHavale[0].Havale_ID);
                    ucTransferProduct oSecondHavale = new ucTransferProduct(lstHavale[1].Havale_ID);
                    fld_FactorReport.ucShowEditReport userControl = new fld_FactorReport.ucShowEditReport(oFirstHavale, oSecondHavale);
                    dkpShowEdit.Children.Add(userControl);
                }
                else if (lstHavale.Count > 2)
                {
                    // The step count is lstHavale.Count - 1, so four rows report three edit steps.
                    txbHeader.Text = txbHeader.Text = "تاریخچه اصلاحات " + (oHavale.Havale_ReferID == 34 ? "حواله ورود شماره " : "حواله خروج شماره ") + Convert.ToDecimal(oHavale.Havale_FishID).ToString("#.##") + " : این سند طی " + (lstHavale.Count - 1) + " مرحله ویرایش شده است";
                    dkpShowEdit.Children.Clear();
                    ucTransferProduct oFirstHavale = new ucTransferProduct(lstHavale[0].Havale_ID);
                    // The overall comparison sets the row at index 0 against the newest version at
                    // the end of the list.
                    ucTransferProduct oSecondHavale = new ucTransferProduct(lstHavale[lstHavale.Count - 1].Havale_ID);
                    fld_FactorReport.ucShowEditReport userControl = new fld_FactorReport.ucShowEditReport(oFirstHavale, oSecondHavale);
                    dkpShowEdit.Children.Add(userControl);
                    lsbAllEditStorage.Items.Clear();
                    // Builds one expander per edit, each in its own DockPanel. With four rows,
                    // steps 1 to 3 compare rows 0-1, 1-2 and 2-3.
                    for (int i = 1; i < lstHavale.Count; i++)
                    {
                        Expander ex = new Expander { Header = "مرحله " + i, MaxHeight = 500, MaxWidth = 1100 };
                        DockPanel dkpStorage = new DockPanel();
                        ucTransferProduct oFirstOtherHavale = new ucTransferProduct(lstHavale[i - 1].Havale_ID);
                        ucTransferProduct oSecondOtherHavale = new ucTransferProduct(lstHavale[i].Havale_ID);
                        fld_FactorReport.ucShowEditReport userControl1 = new fld_FactorReport.ucShowEditReport(oFirstOtherHavale, oSecondOtherHavale);
                        dkpStorage.Children.Add(userControl1);
                        ex.Content = dkpStorage;
                        lsbAllEditStorage.Items.Add(ex);
                    }
                }
                // Refer id 34 or 35, with or without a Factor, gives a code from 362 to 365. Any
                // other refer id gives 0, and no log is written.
                int oInt = oHavale.Havale_ReferID == 34 && oHavale.Factor == null ? 362 : oHavale.Havale_ReferID == 34 && oHavale.Factor != null ? 363 : oHavale.Havale_ReferID == 35 && oHavale.Factor == null ? 364 : oHavale.Havale_ReferID == 35 && oHavale.Factor != null ? 365 : 0;
                if (oInt != 0)
                {
                    ClassSettings oClass = new ClassSettings();
                    oClass.SaveLog(oInt, oHavale.Havale_ID, oHavale.Havale_FishID);
                }
            }
            catch (Exception ex)
            {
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
                // Looks for the row that records an edit of havaleid; when several match, only the
                // first is taken.
                var oFirstHavale = DataBase.ClassDataBaseGartevel7.gartevel_dbGartevel7.Havales.FirstOrDefault(w => w.Havale_EditID == havaleid);
                if (oFirstHavale != null)
                {
                    lstAllHavale.Add(oFirstHavale);
                    // Depth grows by one per edit and ends at the first id with no row pointing to
                    // it.
                    GetAllEditHavale(oFirstHavale.Havale_ID);
                }
            }
            catch (Exception ex)
            {
                // Errors end the walk early but are handled here, so LoadHavale still shows the
                // rows collected so far.
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
