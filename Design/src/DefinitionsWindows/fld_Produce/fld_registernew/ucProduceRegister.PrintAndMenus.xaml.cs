/*
 * Event handlers for a production entry screen whose detail rows, held in Prdetail and shown in
 * grdListProduceProduct, are chosen, printed, re-stored and repriced. The print drop-downs are
 * filled on Loaded from the report list for atf. Each button carries its report path in Tag, and
 * each print path passes the grid's ItemsSource, the form number and the title boxes to
 * csPrintPrepare. Context-menu handlers rewrite row amounts and then rebind the grid, setting
 * ItemsSource to null first so the grid rebuilds from the edited list. The code treats type 1 rows
 * as carrying their amount in Bes and type 3 rows in Bed, and every handler except the two
 * conversion menus reports exceptions through ClassExceptions.exeption instead of letting them
 * escape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using Design.Classes;
using Design.DefinitionsWindows.fld_Produce.fld_Forms;
using DataBase;
using DevExpress.Xpf.Grid;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.classes;

namespace Design.DefinitionsWindows.fld_Produce.fld_registernew
{
    /// <summary>
    /// Interaction logic for ucProduceRegister.xaml
    /// </summary>
    public partial class ucProduceRegister : UserControl
    {
        #region Event
        #region Click

        /// <summary>
        /// Opens the chooser seeded with the current rows and stores its size under setting key 111
        /// once it closes. When a list comes back, Prdetail is replaced with copies of the chosen
        /// rows; a null result leaves Prdetail and the grid as they were.
        /// </summary>
        private void btnCustomeradd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WinChoosePersons ChoosePersons = new WinChoosePersons(Prdetail);
                ChoosePersons.ShowDialog();
                csSettDevGrid sGrid = new csSettDevGrid();
                sGrid.SaveGridSettingWindow(Convert.ToInt32(ChoosePersons.Width), Convert.ToInt32(ChoosePersons.Height), 111);
                List<csProduceDetail> Ch = ChoosePersons.ChoosenList;
                List<csProduceDetail> lPrdetail = new List<csProduceDetail>();
                if (Ch != null)
                {
                    // Each chosen row is copied into a new csProduceDetail, so the grid holds its
                    // own instances, and properties not named here are not carried over. Type 2 is
                    // kept; otherwise a positive Bed gives 3, else a positive Bes gives 1, else 3.
                    // For example a type 1 row with Bed 500 and Bes 0 becomes type 3, and one with
                    // both amounts zero also becomes 3.
                    var items = Ch.Select(c => new csProduceDetail()
                   
                        {
                            ExpireDate = c.ExpireDate,
                            FinalStoreID = c.FinalStoreID,
                            FinalStoreName = c.FinalStoreName,
                            FiSale = c.FiSale,
                            ProduceDetail_Count = c.ProduceDetail_Count,
                            ProduceDetail_Description = c.ProduceDetail_Description,
                            ProduceDetail_Fee = c.ProduceDetail_Fee,
                            ProduceDetail_ProductAndCustomerType = c.ProduceDetail_ProductAndCustomerType == 2 ? c.ProduceDetail_ProductAndCustomerType : (c.ProduceDetail_TotalAmountBed > 0 ? 3 : (c.ProduceDetail_TotalAmountBes > 0 ? 1 : 3)),
                            ProduceDetail_ProduceID = c.ProduceDetail_ProduceID,
                            ProduceDetail_ProductAndCustomerCode = c.ProduceDetail_ProductAndCustomerCode,
                            ProduceDetail_ProductAndCustomerID = c.ProduceDetail_ProductAndCustomerID,
                            ProduceDetail_ProductAndCustomerName = c.ProduceDetail_ProductAndCustomerName,
                            ProduceDetail_StoreID = c.ProduceDetail_StoreID,
                            ProduceDetail_StoreName = c.ProduceDetail_StoreName,
                            ProduceDetail_Coding = c.ProduceDetail_Coding,
                            ProduceDetail_TotalAmountBed = c.ProduceDetail_TotalAmountBed,
                            ProduceDetail_TotalAmountBes = c.ProduceDetail_TotalAmountBes,
                            ProduceDetail_Unit = c.ProduceDetail_Unit,
                            RatioSecondTofirst = c.RatioSecondTofirst,
                            RatioThirdToSecond = c.RatioThirdToSecond,
                            row = c.row,
                            SelectedFinalStore = c.SelectedFinalStore,
                            SelectedStore = c.SelectedStore,
                            StroePr = c.StroePr,
                            unit1 = c.unit1,
                            unit2 = c.unit2,
                            unit3 = c.unit3,
                            UnitOfProductlist = c.UnitOfProductlist,
                            visible = c.visible,
                        });

                    lPrdetail = items.ToList();

                    Prdetail = lPrdetail;
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = Prdetail;
                }

            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }

        }

        #endregion

        #region MouseDoubleClick

        private void cc_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }

        }

        #endregion

        #region OnLoaded

        /// <summary>
        /// Rebuilds the save-and-print drop-down each time the control loads. Clearing first keeps
        /// repeated Loaded events from stacking extra buttons, and every button then gets
        /// PrintProduceDetailSave, which reads the report path from the button's Tag.
        /// </summary>
        private void SplbtnSavePrint_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpSavePrint.Children.Clear();

                var items = new csReportFilePrint().GetPrintFile(atf);
                foreach (csReportFilePrint pl in items)
                {
                    stpSavePrint.Children.Add(pl.pButton);
                }
                foreach (Button menu in stpSavePrint.Children)
                {
                    menu.Click += PrintProduceDetailSave;
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
        }

        /// <summary>
        /// Same build as the save drop-down, but these buttons route to PrintProduceDetailEdit,
        /// which hands the path to EditProduce.
        /// </summary>
        private void SplbtnEditPrint_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpEditPrint.Children.Clear();

                var items = new csReportFilePrint().GetPrintFile(atf);
                foreach (csReportFilePrint pl in items)
                {
                    stpEditPrint.Children.Add(pl.pButton);
                }
                foreach (Button menu in stpEditPrint.Children)
                {
                    menu.Click += PrintProduceDetailEdit;
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
        }

        /// <summary>
        /// Same build again; these buttons print the current rows directly through
        /// PrintProduceDetail.
        /// </summary>
        private void SplbtnPrint_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();

                var items = new csReportFilePrint().GetPrintFile(atf);
                foreach (csReportFilePrint pl in items)
                {
                    stpPrint.Children.Add(pl.pButton);
                }
                foreach (Button menu in stpPrint.Children)
                {
                    menu.Click += PrintProduceDetail;
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
        }

        #endregion

        #region OnClick

        /// <summary>
        /// The main part of this split button only saves with saveProduce(0); printing happens
        /// through its drop-down buttons.
        /// </summary>
        private void SplbtnSavePrint_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                saveProduce(0);

            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");

            }
        }

        /// <summary>
        /// Prints the grid rows with the report whose path is in the clicked button's Tag. Access
        /// code 886 gates the print, and the same code is written to the log after the print call
        /// returns.
        /// </summary>
        private void PrintProduceDetail(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!DataBase.ClassSettings.CheckAccessUser(886))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.You don't have permission for printing formula", "اجازه چاپ فرمول به شما داده نشده است."), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK,  MessageBoxImage.Asterisk);
                    return;
                }
                string reportPath = (sender as Button).Tag.ToString();
                decimal form;
                form = 0;
                // TryParse leaves form at 0 when the text is not a number, so a box holding "abc"
                // prints with form 0.
                decimal.TryParse(txtNumberForm.Text, out form);
                csPrintPrepare pp = new csPrintPrepare();

                // The grid's ItemsSource goes through an as-cast, so the report receives null
                // rather than an exception when the grid is bound to something other than a
                // List<csProduceDetail>.
                pp.PrintProduceDetail(reportPath, StaticVariable.mainWindows.txbTitleOpenForm.Text.ToString(), SharedClassStatic.USID, grdListProduceProduct.ItemsSource as List<csProduceDetail>, txtAdvancedtitle.Text,form);
                new ClassSettings().SaveLog(886);
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
        }

        private void PrintProduceDetailSave(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves before building the print, so the report is made from the rows as they
                // stand after the save; the print arguments match those in PrintProduceDetail.
                saveProduce(0);
                string reportPath = (sender as Button).Tag.ToString();
                decimal form;
                form = 0;
                decimal.TryParse(txtNumberForm.Text, out form);
                csPrintPrepare pp = new csPrintPrepare();

                pp.PrintProduceDetail(reportPath, StaticVariable.mainWindows.txbTitleOpenForm.Text.ToString(), SharedClassStatic.USID, grdListProduceProduct.ItemsSource as List<csProduceDetail>, txtAdvancedtitle.Text,form);
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
        }

        private void PrintProduceDetailEdit(object sender, RoutedEventArgs e)
        {
            try
            {
                string reportPath = (sender as Button).Tag.ToString();
                // Hands the report path and 1 to EditProduce; the split button's main part instead
                // calls the other EditProduce overload with the first drop-down button and 0.
                EditProduce(reportPath, 1);
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
        }

        private void SplbtnEditPrint_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {

                // Does nothing when the edit drop-down holds no buttons, so a click before its
                // list is filled has no effect.
                if ((splbtnEditPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    var b = (splbtnEditPrint.DropDownContent as StackPanel).Children[0] as Button;
                    EditProduce(b,0);
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");

            }
        }

        private void SplbtnPrint_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Uses the first button of splbtnEditPrint's drop-down as the sender, so that
                // button's Tag picks the report; e is passed as null, which PrintProduceDetail
                // never reads.
                if ((splbtnEditPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    var b = (splbtnEditPrint.DropDownContent as StackPanel).Children[0] as Button;
                    PrintProduceDetail(b, null);
                   
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");

            }
        }

        #endregion

        #region Collapsed
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Writes the grid's current column layout under settings key 131 when the expander
                // closes.
                new ClassSettings().SaveSettingsDataGrid(grdListProduceProduct.Columns.ToList(), 131);
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");

            }
        }
        #endregion


        #region Menu
        private void MenuDelete_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Nothing happens without a selected row; the removal itself is left to DeleteRow.
                if (grdListProduceProduct.SelectedItem != null)
                {
                        DeleteRow();
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");

            }
        }
        private void MenuStorage_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // A selected row is needed only to open the dialog. The chosen store is then
                // applied to every row that already has a non-zero store, not just the selected
                // one.
                if (grdListProduceProduct.SelectedItem != null)
                {
                    winShowStorage storageWindow = new winShowStorage();
                    storageWindow.ShowDialog();
                    int OpenWinStorageID=storageWindow.storeID;
                    // A store id of 0 or less from the dialog changes nothing, and rows whose
                    // store id is null or 0 keep it.
                    if (OpenWinStorageID > 0)
                    {
                        for (int i = 0; i < Prdetail.Count; i++)
                        {
                            if (Prdetail[i].ProduceDetail_StoreID != null && Prdetail[i].ProduceDetail_StoreID != 0)
                            {
                                Prdetail[i].ProduceDetail_StoreID = OpenWinStorageID;

                                Prdetail[i].SelectedStore = new csProduceDetail.StoreProduct();
                                // The store name is looked up by the new id in that row's own
                                // StroePr list.
                                Prdetail[i].SelectedStore.StoreName =
                                    Prdetail[i].StroePr.Where(w => w.StoreID == OpenWinStorageID).FirstOrDefault().
                                        StoreName;
                                Prdetail[i].SelectedStore.StoreID = OpenWinStorageID;
                            }

                        }
                        grdListProduceProduct.ItemsSource = Prdetail;
                        // Assigning the same list to ItemsSource again does not redraw the grid,
                        // so Items.Refresh is what shows the new store values.
                        grdListProduceProduct.Items.Refresh();
                    }
                } 
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
        }
        #endregion


        #region OptionDefine 

        /// <summary>
        /// Returns false only when a type 41 product is loaded, option 462 is on, and the selected
        /// row is a type 1 row with a store whose stock check fails. Every other path, including an
        /// exception, returns true.
        /// </summary>
        bool ControlOption_Can_Sale_more_than_Stock()
        {
            bool flag = true;
            try
            {
                if (ProductSearch != null && ProductSearch.Product_Type == 41)
                {
                    // The selected index addresses both Prdetail and the grid's Items, so the
                    // check depends on the grid showing Prdetail in the same order. With no
                    // selection the index is -1, and the resulting exception is reported while the
                    // result stays true.
                    int row = grdListProduceProduct.SelectedIndex;
                    if (new ClassUserOptions().CheckOption_BooleanValue(462, null) &&
                        Prdetail[row].ProduceDetail_StoreID > 0 && Prdetail[row].ProduceDetail_ProductAndCustomerType == 1)
                    {
                        decimal ShowCount = 0;
                        // The check gets the row's product and store, with a null store id sent as
                        // 0, and returns the verdict, filling ShowCount with an amount.
                        bool cc =
                            LoadAttribute.GetProductFactorCountStore(
                                (grdListProduceProduct.Items[row] as csProduceDetail).ProduceDetail_ProductAndCustomerID,
                                (grdListProduceProduct.Items[row] as csProduceDetail).ProduceDetail_StoreID ?? 0, out ShowCount, null, grdListProduceProduct.Items[row] as csProduceDetail);

                        if (cc == false)
                        {
                            csAsanMessageBox.Show("اجازه فروش کالا بیش تر از موجودی به شما داده نشده است", "خطا", MessageBoxButton.OK,
                                     MessageBoxImage.Hand);
                            // A ShowCount of 0 zeroes the row count, and any other value is added
                            // to it. For example count 10 with ShowCount 4 becomes 14.
                            Prdetail[row].ProduceDetail_Count += ShowCount == 0 ? -(Prdetail[row].ProduceDetail_Count) : ShowCount;
                            // The focus move is queued on the dispatcher so it runs after the
                            // current event work finishes. It then puts the grid into edit on the
                            // column with that header text.
                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                                try
                                {
                                    grdListProduceProduct.CurrentCell =
                                        new DataGridCellInfo(grdListProduceProduct.SelectedItem,
                                            grdListProduceProduct.Columns.Where(
                                                w => w.Header.ToString() == "مقدار").FirstOrDefault());
                                    grdListProduceProduct.Focus();
                                    grdListProduceProduct.BeginEdit();
                                }
                                catch (Exception expt)
                                {
                                    ClassExceptions.exeption(expt, "");
                                }
                            }));
                            return false;
                        }
                    }

                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
            return flag;
        }
        #endregion



        /// <summary>
        /// Does nothing unless ProduceEdit is true. GetLastFeeFactor is given the rows, the picked
        /// date (now when none is picked) and 1.
        /// </summary>
        private void menuLastFeeBuy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ProduceEdit)
                {

                    var lProDs = LoadOperation.GetLastFeeFactor(Prdetail, dtpset.SelectedDateTime ?? DateTime.Now, 1);
                    foreach (csProduceDetail c in lProDs)
                    {
                        // Each returned row's amount becomes count times fee on whichever side
                        // already held a positive amount. For example count 3, fee 200, Bed 500
                        // and Bes 0 give Bed 600 and Bes 0, while a row with neither side positive
                        // stays at zero on both sides.
                        var Price = c.ProduceDetail_Count * c.ProduceDetail_Fee;
                        c.ProduceDetail_TotalAmountBed =
                            c.ProduceDetail_TotalAmountBed > 0 ? Price : 0;
                        c.ProduceDetail_TotalAmountBes =
                            c.ProduceDetail_TotalAmountBes > 0 ? Price : 0;
                    }
                    grdListProduceProduct.ItemsSource = null;
                    // The grid is bound to the list GetLastFeeFactor returned.
                    grdListProduceProduct.ItemsSource = lProDs;
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x, "");
            }
        }

        /// <summary>
        /// Moves every row to the other side: Bed and Bes are swapped, type 1 becomes 3 and type 3
        /// becomes 1, and type 2 rows swap amounts but keep their type. For example type 1 with Bes
        /// 500 and Bed 0 becomes type 3 with Bed 500, the same pairing the chooser's type rule
        /// produces.
        /// </summary>
        private void mnuConvertItems_Click(object sender, RoutedEventArgs e)
        {
            var list = grdListProduceProduct.ItemsSource as List<csProduceDetail>;
            foreach (var pro in list)
            {
                var a = pro.ProduceDetail_TotalAmountBes;
                var d = pro.ProduceDetail_TotalAmountBed;
                pro.ProduceDetail_TotalAmountBed = a;
                pro.ProduceDetail_TotalAmountBes = d;
                if (pro.ProduceDetail_ProductAndCustomerType == 1)
                    pro.ProduceDetail_ProductAndCustomerType = 3;
                else if (pro.ProduceDetail_ProductAndCustomerType == 3)
                    pro.ProduceDetail_ProductAndCustomerType = 1;
            }
            grdListProduceProduct.ItemsSource = null;
            grdListProduceProduct.ItemsSource = list;

        }

        /// <summary>
        /// Reprices type 1 rows at their product's average buy fee, then rebalances the type 3 rows
        /// so their Bed total follows the new Bes total.
        /// </summary>
        private void menuConvertAveragePrice_Click(object sender, RoutedEventArgs e)
        {
            var list = grdListProduceProduct.ItemsSource as List<csProduceDetail>;
            // This is the Bes total over all rows before repricing, and it serves as the base for
            // the proportional split below.
            decimal SumTotalBes = list.Sum(p => p.ProduceDetail_TotalAmountBes);
            using (AccountingDataContextDataContext dbContext = (AccountingDataContextDataContext)new GetContaxt().GetContaxta())
            {
                foreach (var item in list.Where(p => p.ProduceDetail_ProductAndCustomerType == 1))
                {
                    // Products flagged as recycled are not found. Such a row is marked
                    // CantchangePrice, like one whose average fee is missing or not positive.
                    Product product = dbContext.Products.Where(p => p.Product_ID == item.ProduceDetail_ProductAndCustomerID && (p.Product_Recycle == null || p.Product_Recycle == false)).FirstOrDefault();
                    if (product != null && product.Product_AvgFeeBuy > 0 && product != null && product.Product_AvgFeeBuy != null)
                    {
                        // The fee is rounded to whole units when IsRondFee is set and to two
                        // places otherwise, and Bes uses the rounded fee. For example an average
                        // of 123.456 with count 2 gives fee 123.46 and Bes 246.92, or fee 123 and
                        // Bes 246 with IsRondFee; Math.Round rounds exact midpoints to even by
                        // default.
                        item.ProduceDetail_Fee = IsRondFee ? Math.Round((decimal)product.Product_AvgFeeBuy, 0) :
                            Math.Round((decimal)product.Product_AvgFeeBuy, 2);
                        item.ProduceDetail_TotalAmountBes = item.ProduceDetail_Count * (IsRondFee ? Math.Round((decimal)product.Product_AvgFeeBuy, 0)
                                                        : Math.Round((decimal)product.Product_AvgFeeBuy, 2));
                        item.CantchangePrice = false;
                    }
                    else
                    {
                        item.CantchangePrice = true;
                    }
                }
                // lasTotal is a deferred query, so each Count() or First() below filters the list
                // again.
                var lasTotal = list.Where(p => p.ProduceDetail_ProductAndCustomerType == 3);
                decimal sumtotalExchange = list.Sum(p => p.ProduceDetail_TotalAmountBes);
                // Rebalancing happens only when repricing changed the Bes total; otherwise the
                // type 3 rows keep their amounts and fees.
                if (sumtotalExchange != SumTotalBes)
                {

                    // A single type 3 row takes the whole new Bes total as Bed, and its fee is
                    // that total over its count. For example a total of 1200 over count 4 gives
                    // fee 300.
                    if (lasTotal.Count() == 1)
                    {
                        lasTotal.First().ProduceDetail_TotalAmountBed = sumtotalExchange;
                        lasTotal.First().ProduceDetail_Fee = list.Sum(p => p.ProduceDetail_TotalAmountBes) / (lasTotal.First().ProduceDetail_Count);
                    }
                    else
                    {
                        // With no type 3 rows this loop has nothing to do.
                        foreach (var lt in list.Where(p => p.ProduceDetail_ProductAndCustomerType == 3))
                        {
                            // For every debit row but the last, the new amount is the new credit
                            // total scaled by the row's old share of the old credit total, e.g.
                            // old credits 1000, row debit 400, new credits 1200 gives 480. The
                            // last row takes the new total minus what the earlier rows received,
                            // so the debit rows sum to the credit total.
                            decimal val = lt == list.Where(p => p.ProduceDetail_ProductAndCustomerType == 3).Last() ? (sumtotalExchange - list.Where(p => p.ProduceDetail_ProductAndCustomerType == 3 && p != lt).Sum(p => p.ProduceDetail_TotalAmountBed)) : (sumtotalExchange * (lt.ProduceDetail_TotalAmountBed / SumTotalBes));
                            lt.ProduceDetail_TotalAmountBed = val;
                            lt.ProduceDetail_Fee = val / lt.ProduceDetail_Count;
                        }
                    }
                }
            }
            grdListProduceProduct.ItemsSource = null;
            grdListProduceProduct.ItemsSource = list;

            // Any type 1 row left at its old price raises a balloon warning after the grid is
            // rebound.
            if (list.Where(p => p.ProduceDetail_ProductAndCustomerType == 1).Any(p => p.CantchangePrice))
                csAsanMessageBox.ShowBaloon("قیمت ردیف های قرمز رنگ بروز نشد", "");
        }
        #endregion
    }
}
