/*
 * Builds a grid of sold or bought product lines, splitting each line's count across up to three
 * unit levels with the two conversion ratios stored on the line. The constructor keeps details
 * that have a positive product ID and a selected unit, turns each row that passes into a
 * UnitGrouped with a running row number, and looks up the three unit titles in the repository's
 * unit list. Any exception goes to ClassExceptions.exeption and stops the loop, leaving the rows
 * bound before it in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL;


namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class winAllCountOfProducts : Window
    {
        /// <summary>
        /// Lists only rows whose FactorDetail_ReferFactoDetailID is 41; a row that passes the
        /// filter with another value is skipped and the loop goes on to the rows after
        /// it.
        /// </summary>
        public winAllCountOfProducts(List<ClassFactorDetail> factors)
        {
            var list = new List<UnitGrouped>();
            InitializeComponent();
            var i = 1;
            try
            {
                var rService = new RepositoryService();
                var units = rService.GetUnit();
                var sumfactors = factors.Where(p => p.FactorDetail_ProductID > 0 && p.selectUnit != null);
                foreach (var item in sumfactors)
                {
                    if (item.FactorDetail_ReferFactoDetailID == 41)
                    {
                        var g = new UnitGrouped();
                        // Example: Count 25, ratios 2 and 3 give 25 / 6, truncated to Qty1 4; the
                        // remainder 1 gives Qty2 (int)(1 / 3) = 0 and Qty3 1 % 3 = 1. A zero ratio
                        // product throws here and ends the loop through the catch.
                        g.Qty1 = (int)(item.FactorDetail_Count / (decimal)(item.RatioSecondTofirst * item.RatioThirdToSecond));
                        double qty2 = (double)item.FactorDetail_Count % (item.RatioSecondTofirst * item.RatioThirdToSecond);
                        g.Qty2 = (int)(qty2 / item.RatioThirdToSecond);
                        g.Qty3 = qty2 % item.RatioThirdToSecond;
                        g.unitID = item.selectUnit?.idUnit ?? 0;
                        g.Title = item.selectUnit.unitTitle;
                        g.Qty = (double)item.FactorDetail_Count;
                        g.ProductName = item.FactorDetail_ProductName;
                        // Only rows that pass the filter are numbered, so numbering starts at 1
                        // and has no gaps.
                        g.Row = i++;
                        // Unit1 must match a repository unit or this throws; unit2 and unit3 fall
                        // back to a null title.
                        g.TitleVahed1 = units.Where(p => p.Unit_ID == item.unit1).FirstOrDefault().Unit_Unit;
                        g.TitleVahed2 = units.Where(p => p.Unit_ID == item.unit2).FirstOrDefault()?.Unit_Unit;
                        g.TitleVahed3 = units.Where(p => p.Unit_ID == item.unit3).FirstOrDefault()?.Unit_Unit;
                        list.Add(g);
                        // Assigned inside the loop, so the grid shows the rows built so far even
                        // when a later row throws.
                        grdStore.ItemsSource = list;
                    }
                    else
                        continue;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// One grid row: Qty is the raw detail count and Qty1 to Qty3 are its split across the
        /// three unit levels.
        /// </summary>
        public class UnitGrouped
        {
            public int Row { get; set; }
            public string ProductName { get; set; }
            public string Title { get; set; }
            public double Qty { get; set; }
            public int unitID { get; set; }
            public int Type { get; set; }
            public string TitleVahed1 { get; set; }
            public double Qty1 { get; set; }
            public string TitleVahed2 { get; set; }
            public double Qty2 { get; set; }
            public string TitleVahed3 { get; set; }
            public double Qty3 { get; set; }
        }
    }
}
