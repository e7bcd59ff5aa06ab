/*
 * Drives the PishFactor editing control. LoadPage reads the type field, and for most types it
 * loads a record through LoadPishFactor. It then shows, hides or locks the buttons and inputs, and
 * restores the sales grid's column layout, saving a default layout when LoadSettingsDataGrid
 * returns 0. Opentab hands a factor ID to ShowCardexSearch, which loads it only if
 * isTabForFactorOpen finds no tab with that ID in the report search control. SetUnitList builds
 * the unit choices for a product, and CalcuteFeeAmount scales a detail row's fee to the chosen
 * unit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using AccountingDataContext;
using AsanControls;
using DataBase;
using Design.Classes;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using Microsoft.Windows.Controls;
using Microsoft.Windows.Controls.Primitives;
using Report.SQLReport.Controls.ShowOperation;
using SharedDLL;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for ucEditPishFactor.xaml
    /// </summary>
    public partial class ucEditPishFactor : UserControl
    {
        /// <summary>
        /// Builds the unit choices for a product's detail row from its first, second and third unit
        /// IDs, in that order, skipping any that are null or 0, so the list holds zero to three
        /// entries. Each title is looked up in lstAllUnit and is null when no unit there has that
        /// ID. If product is null, the first property access throws; the exception is logged and an
        /// empty list is returned.
        /// </summary>
        private List<ClassFactorDetail.csSelectUnit> SetUnitList(AccountingDataContext.Product product, List<AccountingDataContext.Unit> lstAllUnit)
        {
            List<ClassFactorDetail.csSelectUnit> lstscmb = new List<ClassFactorDetail.csSelectUnit>();
            try
            {
                // Null and 0 both mean no unit is set. Because null is excluded here, the ?? 0
                // below never takes effect.
                if (product.Product_UnitFirst_ID != null && product.Product_UnitFirst_ID != 0)
                {
                    lstscmb.Add(new ClassFactorDetail.csSelectUnit()
                    {
                        idUnit = product.Product_UnitFirst_ID ?? 0,
                        unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault()
                    });
                }
                if (product.Product_UnitSecond != null && product.Product_UnitSecond != 0)
                {
                    lstscmb.Add(new ClassFactorDetail.csSelectUnit()
                    {
                        idUnit = product.Product_UnitSecond ?? 0,
                        unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault()
                    });
                }
                if (product.Product_UnitThird != null && product.Product_UnitThird != 0)
                {
                    lstscmb.Add(new ClassFactorDetail.csSelectUnit()
                    {
                        idUnit = product.Product_UnitThird ?? 0,
                        unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault()
                    });
                }
            }
            catch (Exception ex)
            {
                // A failure part way through still returns the entries added before it.
                ClassExceptions.exeption(ex, "");
            }
            return lstscmb;
        }
        /// <summary>
        /// Multiplies the row's fee in place by the ratios that lie between the selected unit and
        /// the third unit, treating a ratio of 0 as 1. Example: RatioSecondTofirst 12,
        /// RatioThirdToSecond 10 and fee 5. Choosing unit1 gives 5 × 12 × 10 = 600, choosing unit2
        /// gives 5 × 10 = 50, and any other unit leaves 5. Each call multiplies the current fee, so
        /// a second call on the same row multiplies it again. With no selected unit nothing
        /// changes.
        /// </summary>
        private void CalcuteFeeAmount(ClassFactorDetail factorRow)
        {
            try
            {
                if (factorRow.selectUnit != null)
                {
                    if (factorRow.selectUnit.idUnit == factorRow.unit1)
                        factorRow.FactorDetail_Fee = factorRow.FactorDetail_Fee * (decimal)((factorRow.RatioSecondTofirst == 0 ? 1 : factorRow.RatioSecondTofirst) * (factorRow.RatioThirdToSecond == 0 ? 1 : factorRow.RatioThirdToSecond));
                    else if (factorRow.selectUnit.idUnit == factorRow.unit2)
                        factorRow.FactorDetail_Fee = factorRow.FactorDetail_Fee * (decimal)(factorRow.RatioThirdToSecond == 0 ? 1 : factorRow.RatioThirdToSecond);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Always returns false. The tab check and the load happen in ShowCardexSearch, and a
        /// failure there is logged rather than passed to the caller.
        /// </summary>
        public bool Opentab(int _FactorID)
        {
            ShowCardexSearch(_FactorID);
            return false;
        }
        /// <summary>
        /// Loads the record by ID, with factor number 0, unless a tab for that ID is already open
        /// in the report search control. This stops the same record being loaded again from there.
        /// </summary>
        void ShowCardexSearch(int _FactorID)
        {
            try
            {
                bool tabOpen = isTabForFactorOpen(_FactorID);
                if (tabOpen)
                {
                    return;
                }


                LoadPishFactor(0,_FactorID);


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Takes the first UcReportSearchPishFactor in the main window's visual tree and reports
        /// whether any CloseableTabItem in its tbcMain has a Tag whose text equals the ID. If no
        /// such control exists it returns false. A null ID becomes an empty string, so it matches
        /// only a tab whose Tag text is empty.
        /// </summary>
        private bool isTabForFactorOpen(int? _FactorID)
        {
            bool isOpen = false;
            var reportControl = Commodity.FindVisualChildren<Report.SQLReport.Controls.ShowOperation.UcReportSearchPishFactor>(StaticVariable.mainWindows).FirstOrDefault();
            if (reportControl == null)
                return false;
            var tabControl = reportControl.tbcMain;

            // The loop does not stop at a match; it only sets the flag, so one match or several
            // give the same result.
            foreach (var item in tabControl.Items)
            {
                if (item is CloseableTabItem && (item as CloseableTabItem).Tag.ToString() == _FactorID.ToString())
                {
                    isOpen = true;
                }
            }
            return isOpen;
        }

        /// <summary>
        /// Sets up the control for the current type value, with factorNumber naming the record to
        /// load. A type outside 3 to 9 leaves the control unchanged. For types 3 and 6 to 9, a
        /// return of 0 from LoadSettingsDataGrid causes a default column layout to be built and
        /// saved under the same reference ID.
        /// </summary>
        private void LoadPage()
        {

            // Type 6 is a view-only mode. Visitors are loaded before the record, and the grid and
            // every TextBox under grdMain become read-only. The customer search controls, the
            // first grid column and the edit, print and delete buttons are hidden, leaving only
            // the plain print button.
            if (type == 6)
            {
                LoadVisitor();
                LoadPishFactor(factorNumber, 0);
                grdFactorSale.IsReadOnly = true;
                btnSearchCustomer.Visibility = Visibility.Hidden;
                cmbSearchPeopel.Visibility = Visibility.Hidden;
                cmbVisitor.IsEnabled = false;
                dtpDate.IsEnabled = false;
                txtRequestNumber.Text = "";
                // The "#.##" format shows at most two decimals with no thousands grouping, and a
                // factorNumber of 0 formats as an empty string.
                txtFactorNumber.Text = factorNumber.ToString("#.##");
                grdFactorSale.Columns[0].Visibility = Visibility.Hidden;
                splbtnJustPrint.Visibility = Visibility.Visible;
                btnEdit.Visibility = Visibility.Hidden;
                splbtnPrint.Visibility = Visibility.Hidden;
                btnDelete.Visibility = Visibility.Hidden;
                StaticVariable.mainWindows.txbTitleOpenForm.Text = Lang.ChangLanguage("General.PishFactor", "پیش فاکتور");
                // When this returns 0, the loop below builds and saves a default layout for
                // reference ID 39.
                int result = new ClassSettings().LoadSettingsDataGrid(grdFactorSale.Columns.ToList(), 39);
                if (result == 0)
                {
                    List<GridSetting> listOfSet = new List<GridSetting>();
                    foreach (DataGridColumn column in grdFactorSale.Columns.ToList())
                    {
                        GridSetting gr = new GridSetting();
                        gr.GridSettings_ColumnName = column.Header.ToString();
                        gr.GridSettings_DateSet = DateTime.Now;
                        gr.GridSettings_Index = column.DisplayIndex;
                        gr.GridSettings_ReferID = 39;
                        gr.GridSettings_USID = ClassDataBaseAsan7.USID;

                        // Only these nine columns are visible in the default layout. Every other
                        // column is hidden both on screen and in the saved setting.
                        if (column == colAdd || column == colRow || column == colPrCode || column == colPrName || column == colPrCount || column == colPrUnit || column == colStore || column == colFee || column == colTotalAmount)
                        {
                            gr.GridSettings_Visible = true;
                            column.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            gr.GridSettings_Visible = false;
                            column.Visibility = Visibility.Hidden;
                        }

                        gr.GridSettings_With = column.ActualWidth == double.NaN ? 100 : column.ActualWidth;
                        listOfSet.Add(gr);
                    }
                    // The saved rows carry the current user's USID and the reference ID set above,
                    // so the default belongs to this user and this layout.
                    new ClassSettings().SaveSettingsDataGridDefault(listOfSet);
                }
                foreach (TextBox tb in Commodity.FindVisualChildren<TextBox>(grdMain))
                {
                    tb.IsReadOnly = true;
                }
            }
            else if (type == 4)
            {
                // Types 4 and 5 load the record, hide the edit, print and delete buttons, and move
                // the plain print button to grid row 2. Type 4 adds the confirm button.
                LoadPishFactor(factorNumber, 0);
                btnEdit.Visibility = Visibility.Hidden;
                splbtnJustPrint.SetValue(Grid.RowProperty, 2);
                splbtnPrint.Visibility = Visibility.Hidden;
                btnDelete.Visibility = Visibility.Hidden;
                StaticVariable.mainWindows.txbTitleOpenForm.Text = Lang.ChangLanguage("General.PishFactor", "پیش فاکتور");
                btnConfirm.Visibility = Visibility.Visible;
                txtFactorNumber.Text = factorNumber.ToString("#.##");
                // Inside this branch type is 4, so the ID is 37; the same expression gives 38 in
                // the type 5 branch. The return value is not checked, so no default layout is
                // written for these two types.
                new ClassSettings().LoadSettingsDataGrid(grdFactorSale.Columns.ToList(), type == 4 ? 37 : 38);
                // On the dashboard the confirm button gets a different caption, and
                // btnConfirmAndSendToExpert and btnCancelConfirmAndSendToExpert become visible.
                if (IsDashBoard)
                {
                    btnConfirm.Content = "تأیید و ارسال برای صدور فاکتور";
                    btnConfirmAndSendToExpert.Visibility=Visibility.Visible;
                    btnCancelConfirmAndSendToExpert.Visibility=Visibility.Visible;
                }
           
            }
            else if (type == 5)
            {
                // Same setup as type 4, except that the definite and cancel-definite buttons
                // appear instead of the confirm button.
                LoadPishFactor(factorNumber, 0);
                btnEdit.Visibility = Visibility.Hidden;
                splbtnJustPrint.SetValue(Grid.RowProperty, 2);
                splbtnPrint.Visibility = Visibility.Hidden;
                btnDelete.Visibility = Visibility.Hidden;
                StaticVariable.mainWindows.txbTitleOpenForm.Text = Lang.ChangLanguage("General.PishFactor", "پیش فاکتور");
                btnDefinite.Visibility = Visibility.Visible;
                btnCancelDefinite.Visibility = Visibility.Visible;
                txtFactorNumber.Text = factorNumber.ToString("#.##");
                new ClassSettings().LoadSettingsDataGrid(grdFactorSale.Columns.ToList(), type == 4 ? 37 : 38);
            }
            else if (type == 3)
            {
                // Type 3 loads no record. After UpdateLayoutDataGrid it disables delete, edit,
                // print and customer search, and moves the print, delete and cancel buttons to
                // rows 4 to 6. It then clears the description, amount, visitor, dues, tax,
                // discount and number fields, selects the first customer and visitor entries, and
                // leaves the factor number editable with focus.
                UpdateLayoutDataGrid();
                btnDelete.IsEnabled = false;
                btnEdit.IsEnabled = false;
                splbtnPrint.IsEnabled = false;
                btnSearchCustomer.IsEnabled = false;
                txbCustomerName.Visibility = Visibility.Hidden;

                splbtnJustPrint.SetValue(Grid.RowProperty, 4);
                btnDelete.SetValue(Grid.RowProperty, 5);
                btnCansel.SetValue(Grid.RowProperty, 6);
                txtFactorDescription.Text = "";
                txttotallAmount.Text = "";
                txtVisitorAmount.Text = "";
                txtVisitorPer.Text = "";
                txtDues.Text = "";
                txtTax.Text = "";
                txtNettotallAmount.Text = "";
                txtDiscount.Text = "";
                txtFactorNumber.Text = "";
                cmbSearchPeopel.SelectedIndex = 0;
                cmbVisitor.SelectedIndex = 0;
                txtFactorNumber.IsReadOnly = false;
                txtFactorNumber.Focus();
                lblAccount.Content = "";
                // The reference ID depends on ReferFactor: 33 gives 36 and any other value gives
                // 71. The same choice is stored on each default row below.
                int result = new ClassSettings().LoadSettingsDataGrid(grdFactorSale.Columns.ToList(), ReferFactor == 33 ? 36 : 71);
                if (result == 0)
                {
                    List<GridSetting> listOfSet = new List<GridSetting>();
                    foreach (DataGridColumn column in grdFactorSale.Columns.ToList())
                    {
                        GridSetting gr = new GridSetting();
                        gr.GridSettings_ColumnName = column.Header.ToString();
                        gr.GridSettings_DateSet = DateTime.Now;
                        gr.GridSettings_Index = column.DisplayIndex;
                        gr.GridSettings_ReferID = ReferFactor == 33 ? 36 : 71;
                        gr.GridSettings_USID = ClassDataBaseAsan7.USID;

                        if (column == colAdd || column == colRow || column == colPrCode || column == colPrName || column == colPrCount || column == colPrUnit || column == colStore || column == colFee || column == colTotalAmount)
                        {
                            gr.GridSettings_Visible = true;
                            column.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            gr.GridSettings_Visible = false;
                            column.Visibility = Visibility.Hidden;
                        }

                        gr.GridSettings_With = column.ActualWidth == double.NaN ? 100 : column.ActualWidth;
                        listOfSet.Add(gr);
                    }
                    new ClassSettings().SaveSettingsDataGridDefault(listOfSet);
                }
            }
            else if (type == 7)//تأیید سفارش
            {
                // Types 7 and 8 mirror types 4 and 5 but use the order caption for the form title.
                // They format the number with "#,##", which groups thousands, so 12345 shows as
                // 12,345.
                LoadPishFactor(factorNumber, 0);
                btnEdit.Visibility = Visibility.Hidden;
                splbtnPrint.Visibility = Visibility.Hidden;
                splbtnJustPrint.SetValue(Grid.RowProperty, 2);
                btnDelete.Visibility = Visibility.Hidden;
                StaticVariable.mainWindows.txbTitleOpenForm.Text = Lang.ChangLanguage("Order", "سفارش");
                btnConfirm.Visibility = Visibility.Visible;
                txtFactorNumber.Text = factorNumber.ToString("#,##");
                // In this branch the ID is 68; in the type 8 branch the same expression gives 69.
                // Unlike types 4 and 5, a result of 0 here writes a default layout.
                int result = new ClassSettings().LoadSettingsDataGrid(grdFactorSale.Columns.ToList(), type == 7 ? 68 : 69);
                if (result == 0)
                {
                    List<GridSetting> listOfSet = new List<GridSetting>();
                    foreach (DataGridColumn column in grdFactorSale.Columns.ToList())
                    {
                        GridSetting gr = new GridSetting();
                        gr.GridSettings_ColumnName = column.Header.ToString();
                        gr.GridSettings_DateSet = DateTime.Now;
                        gr.GridSettings_Index = column.DisplayIndex;
                        gr.GridSettings_ReferID = type == 7 ? 68 : 69;
                        gr.GridSettings_USID = ClassDataBaseAsan7.USID;

                        if (column == colAdd || column == colRow || column == colPrCode || column == colPrName || column == colPrCount || column == colPrUnit || column == colStore || column == colFee || column == colTotalAmount)
                        {
                            gr.GridSettings_Visible = true;
                            column.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            gr.GridSettings_Visible = false;
                            column.Visibility = Visibility.Hidden;
                        }

                        gr.GridSettings_With = column.ActualWidth == double.NaN ? 100 : column.ActualWidth;
                        listOfSet.Add(gr);
                    }
                    new ClassSettings().SaveSettingsDataGridDefault(listOfSet);
                }
                // Same dashboard adjustment as for type 4.
                if (IsDashBoard)
                {
                    btnConfirm.Content = "تأیید و ارسال برای صدور فاکتور";
                    btnConfirmAndSendToExpert.Visibility = Visibility.Visible;
                    btnCancelConfirmAndSendToExpert.Visibility = Visibility.Visible;
                }
            }
            else if (type == 8)//تأیید قطعی سفارش
            {
                // Like type 7, but it shows the definite and cancel-definite buttons in place of
                // the confirm button.
                LoadPishFactor(factorNumber, 0);
                btnEdit.Visibility = Visibility.Hidden;
                splbtnPrint.Visibility = Visibility.Hidden;
                splbtnJustPrint.SetValue(Grid.RowProperty, 2);
                btnDelete.Visibility = Visibility.Hidden;
                StaticVariable.mainWindows.txbTitleOpenForm.Text = Lang.ChangLanguage("Order", "سفارش");
                btnDefinite.Visibility = Visibility.Visible;
                txtFactorNumber.Text = factorNumber.ToString("#,##");
                btnCancelDefinite.Visibility = Visibility.Visible;
                int result = new ClassSettings().LoadSettingsDataGrid(grdFactorSale.Columns.ToList(), type == 7 ? 68 : 69);
                if (result == 0)
                {
                    List<GridSetting> listOfSet = new List<GridSetting>();
                    foreach (DataGridColumn column in grdFactorSale.Columns.ToList())
                    {
                        GridSetting gr = new GridSetting();
                        gr.GridSettings_ColumnName = column.Header.ToString();
                        gr.GridSettings_DateSet = DateTime.Now;
                        gr.GridSettings_Index = column.DisplayIndex;
                        gr.GridSettings_ReferID = type == 7 ? 68 : 69;
                        gr.GridSettings_USID = ClassDataBaseAsan7.USID;

                        if (column == colAdd || column == colRow || column == colPrCode || column == colPrName || column == colPrCount || column == colPrUnit || column == colStore || column == colFee || column == colTotalAmount)
                        {
                            gr.GridSettings_Visible = true;
                            column.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            gr.GridSettings_Visible = false;
                            column.Visibility = Visibility.Hidden;
                        }

                        gr.GridSettings_With = column.ActualWidth == double.NaN ? 100 : column.ActualWidth;
                        listOfSet.Add(gr);
                    }
                    new ClassSettings().SaveSettingsDataGridDefault(listOfSet);
                }
            }
            else if (type == 9)
            {
                // Type 9 is view-only like type 6, with some differences. It disables the customer
                // search controls instead of hiding them and leaves the request number text as it
                // is. It also formats the number with "#,##" and uses layout reference ID 70.
                LoadVisitor();
                LoadPishFactor(factorNumber, 0);
                grdFactorSale.IsReadOnly = true;
                dtpDate.Focus();
                cmbSearchPeopel.IsEnabled = false;
                cmbVisitor.IsEnabled = false;
                btnSearchCustomer.IsEnabled = false;

                dtpDate.IsEnabled = false;
                txtFactorNumber.Text = factorNumber.ToString("#,##");
                grdFactorSale.Columns[0].Visibility = Visibility.Hidden;
                splbtnJustPrint.Visibility = Visibility.Visible;
                btnEdit.Visibility = Visibility.Hidden;
                splbtnPrint.Visibility = Visibility.Hidden;
                btnDelete.Visibility = Visibility.Hidden;
                StaticVariable.mainWindows.txbTitleOpenForm.Text = Lang.ChangLanguage("General.PishFactor", "پیش فاکتور");

                // Every TextBox in grdMain's visual tree is set read-only, which covers the header
                // and total fields as well as any inside the grid.
                foreach (TextBox tb in Commodity.FindVisualChildren<TextBox>(grdMain))
                {
                    tb.IsReadOnly = true;
                }
                int result = new ClassSettings().LoadSettingsDataGrid(grdFactorSale.Columns.ToList(), 70);
                if (result == 0)
                {
                    List<GridSetting> listOfSet = new List<GridSetting>();
                    foreach (DataGridColumn column in grdFactorSale.Columns.ToList())
                    {
                        GridSetting gr = new GridSetting();
                        gr.GridSettings_ColumnName = column.Header.ToString();
                        gr.GridSettings_DateSet = DateTime.Now;
                        gr.GridSettings_Index = column.DisplayIndex;
                        gr.GridSettings_ReferID = 70;
                        gr.GridSettings_USID = ClassDataBaseAsan7.USID;

                        if (column == colAdd || column == colRow || column == colPrCode || column == colPrName || column == colPrCount || column == colPrUnit || column == colStore || column == colFee || column == colTotalAmount)
                        {
                            gr.GridSettings_Visible = true;
                            column.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            gr.GridSettings_Visible = false;
                            column.Visibility = Visibility.Hidden;
                        }

                        gr.GridSettings_With = column.ActualWidth == double.NaN ? 100 : column.ActualWidth;
                        listOfSet.Add(gr);
                    }
                    new ClassSettings().SaveSettingsDataGridDefault(listOfSet);
                }
            }
        }
    }
}
