/*
 * Sets up an invoice-editing control from a refer code and a set of flags. The constructor stores
 * the incoming ids and flags, localizes the UI, works out which customers the current user may not
 * see, and then picks a layout: report mode, refer 40 without instalment editing, pre-invoice
 * refers 51 and 53, other refers, or instalment editing. Most layouts load saved grid column
 * settings for a settings key. When that load returns 0, they build and save a default set with
 * nine fixed visible columns and hide the rest. Rows come from LoadFactor or LoadCurrencyOrder,
 * and CalcuteAmount then sums the bound rows into the summary text boxes. Exceptions in each
 * method go to ClassExceptions.exeption and are not rethrown.
 */
using AccountingDataContext;
using DataBase;
using Design.Classes;
using PrintClasses;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.TranslateLanguage.Classes;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Management;
using System.Printing;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    public partial class ucEditFactor : UserControl
    {
        #region Constructor

        public ucEditFactor(int _factorID, int _Refer, decimal FishID, bool _flagShow, bool _isEditInstalment = false, bool _isReciveInstalment = false,
            bool _IsReport = false)
        {
            try
            {
                // The fields are assigned before InitializeComponent, and the branches below read
                // ReferFactor and isEditInstalment rather than the parameters.
                ReferFactor     = _Refer;
                idFactor        = _factorID;
                flagShowFactor  = _flagShow;
                factorFishID    = FishID;
                isEditInstalment = _isEditInstalment;
                isReciveInstalment = _isReciveInstalment;
                InitializeComponent();
                unitMem = reposit.GetUnit();
                new csLanguageManage().ConvertLanguage(this, 2);
                //=========================GetAccessCustomerDaynamic===========================
                if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                {
                    // Only the first limit entry's Access flag picks the mode. When it is true,
                    // the configured code prefixes act as an allow list: every customer whose code
                    // starts with none of them is added to lstNoAccessCustomerID. For example,
                    // with prefix "12", code 1205 is allowed and code 1305 is blocked. If no entry
                    // has a code, the list is left unchanged.
                    lstNoAccessCustomerID = CustomerFrm.lstAllCustomer.Where(w => !SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null &&
                                                                           w.Code.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();
                }
                else if (SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
                {
                    // When the first entry's Access flag is false, the prefixes act as a deny list
                    // instead. Customers whose code starts with any configured prefix are the ones
                    // added to lstNoAccessCustomerID.
                    lstNoAccessCustomerID = CustomerFrm.lstAllCustomer.Where(w => SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null &&
                                 w.Code.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();
                }
                //=================================================================================
                if (_IsReport)
                {
                    // Report mode disables editing, printing, email and delete, and makes the
                    // number and description read-only. It does not return, so the refer-based
                    // layout below is still applied on top.
                    btnEdit.IsEnabled            = false;
                    splbtnEditPrint.IsEnabled    = false;
                    btnDelete.IsEnabled          = false;
                    splbtnEmail.IsEnabled        = false;
                    txtFactorDescription.IsReadOnly = true;
                    txtFactorNumber.IsReadOnly   = true;
                    btnCansel.IsEnabled          = false;

                    // The people search combo is reduced to the single "PersonName" item.
                    cmbSearchPeopel.Items.Clear();
                    cmbSearchPeopel.Items.Add("PersonName");
                }

                LoadComboVisitor();

                // The custom "#.##" format rounds to at most two decimals and drops a zero integer
                // part. For example, 12.345 becomes "12.35", 12.5 becomes "12.5", and 0 becomes an
                // empty string.
                txtFactorNumber.Text = FishID.ToString("#.##");

                // With refer 40 and no instalment editing, the invoice is shown for viewing only.
                // The visitor and people combos are disabled, edit, print and delete are hidden,
                // the instalment button is shown, and the grid is read-only.
                if (_Refer == 40 && !isEditInstalment)
                {
                    cmbVisitor.IsEnabled                = false;
                    cmbSearchPeopel.IsEnabled           = false;

                    lblShowError.Visibility     = Visibility.Hidden;
                    txtFactorNumber.IsReadOnly  = true;
                    btnEdit.Visibility          = Visibility.Hidden;
                    splbtnEditPrint.Visibility  = Visibility.Hidden;
                    btnInstalment.Visibility    = Visibility.Visible;
                    btnDelete.Visibility        = Visibility.Hidden;
                    grdFactorSale.IsReadOnly    = true;
                    IspermitToSetDiscount();
                    //-start setting gereed
                    if (new ClassSettings().LoadSettingsDataGrid(grdFactorSale.Columns.ToList(), 65, false) == 0)
                    {

                        // Grid settings for this view are stored under key 65. This default list
                        // is built only when no saved settings were loaded for that key.
                        List<GridSetting> lstGridSetting = new List<GridSetting>();
                        foreach (DataGridColumn column in grdFactorSale.Columns.ToList())
                        {
                            // When a column has no display index (-1), it gets one more than the
                            // highest index stored so far, or 0 if the list is still empty. For
                            // example, columns with display indexes 0, 1 and -1 are stored with
                            // indexes 0, 1 and 2.
                            lstGridSetting.Add(new GridSetting()
                            {
                                GridSettings_ColumnName = column.Header.ToString(),
                                GridSettings_DateSet = DateTime.Now,
                                GridSettings_Index = column.DisplayIndex != -1 ? column.DisplayIndex : (lstGridSetting.Count > 0 ? lstGridSetting.Max(o => o.GridSettings_Index) + 1 : 0),
                                GridSettings_ReferID = 65,
                                GridSettings_USID = ClassDataBaseGartevel7.USID,
                                GridSettings_Visible = (column == colAdd || column == colRow || column == colPrCode || column == colPrName || column == colPrCount || column == colPrUnit
                                                                     || column == colStore || column == colFee || column == colTotalAmount) ? true : false,
                                GridSettings_With = column.ActualWidth == double.NaN ? 100 : column.ActualWidth
                            });



                            // The same nine columns flagged visible in the stored default are
                            // shown, and every other column is hidden, so the grid on screen
                            // matches what was saved.
                            if (column == colAdd || column == colRow || column == colPrCode || column == colPrName || column == colPrCount || column == colPrUnit
                                                                    || column == colStore || column == colFee || column == colTotalAmount)
                            {
                                column.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                column.Visibility = Visibility.Hidden;
                            }
                        }

                        // After this save, later openings of this view find the settings and skip
                        // building the default.
                        new ClassSettings().SaveSettingsDataGridDefault(lstGridSetting);
                    }
                    // The invoice rows are loaded only after the column layout is settled, and
                    // UpdateLayout then forces a layout pass.
                    LoadFactor(0, _factorID);
                    UpdateLayout();
                }
                else if (!isEditInstalment)
                {

                    #region PishFactor
                    //---------------------------------------------------
                    if (ReferFactor == 51 || ReferFactor == 53)
                    {
                        // Refers 51 and 53 get the pre-invoice layout. The error text is cleared,
                        // and the store, tax, dues, expiry, serial and second-discount columns are
                        // hidden. The visitor selector is hidden and the currency number is shown.
                        // This branch does not read or save grid settings.
                        lblShowError.Text          = "";
                        expSettColumn.Visibility   = Visibility.Hidden;
                        colSerial.Visibility       = Visibility.Hidden;

                        // The rule list is cleared before the pre-invoice rule is added, so only
                        // that rule validates rows.
                        ValidationRule varrifDate = new Classes.csValidationPishFactor();
                        grdFactorSale.RowValidationRules.Clear();
                        grdFactorSale.RowValidationRules.Add(varrifDate);

                        //---------------------------------
                        colStore.Visibility       = Visibility.Hidden;
                        colTaxAmount.Visibility   = Visibility.Hidden;
                        colTaxPer.Visibility      = Visibility.Hidden;
                        colDuesAmount.Visibility  = Visibility.Hidden;
                        colDuesPer.Visibility     = Visibility.Hidden;
                        colExpire.Visibility      = Visibility.Hidden;
                        colSerial.Visibility      = Visibility.Hidden;
                        colDisAmount2.Visibility  = Visibility.Hidden;
                        colDisPer2.Visibility     = Visibility.Hidden;
                        //---------------------------------
                        cmbVisitor.Visibility          = Visibility.Hidden;
                        txbVisitorNameTitle.Visibility = Visibility.Hidden;
                        //---------------------------------
                        txtCurrencyNumber.Visibility   = Visibility.Visible;
                        txbCurrencyNum.Visibility      = Visibility.Visible;
                        //----------------------------------
                        colRowStore.Visibility   = Visibility.Hidden;
                        colHavaleStore.Visibility = Visibility.Hidden;
                        // Refer 51 is loaded through LoadCurrencyOrder, and refer 53 through
                        // LoadFactor.
                        if (ReferFactor == 51)
                            LoadCurrencyOrder(_factorID, 0);
                        else
                            LoadFactor(0, _factorID);
                    }
                    #endregion PishFactor
                    else
                    {
                        // For all other refers, the invoice is loaded first and the discount
                        // permission is applied. Then the column settings are resolved.
                        LoadFactor(0, _factorID);
                        IspermitToSetDiscount();

                        // The settings key is ReferFactor + 2; for example, refer 1 gives key 3.
                        int refer = ReferFactor + 2;
                        if (ReferFactor == 51)
                        {
                            refer = 80;
                        }



                        // isReport is a field, separate from the _IsReport parameter. When it is
                        // set, refers 1, 2, 31 and 32 switch to settings keys 159, 160, 161 and
                        // 162, and other refers keep the key computed above.
                        if (isReport)
                        {
                            if (ReferFactor == 1)
                            {
                                refer = 159;
                            }
                            else if (ReferFactor == 2)
                            {
                                refer = 160;
                            }
                            else if (ReferFactor == 31)
                            {
                                refer = 161;
                            }
                            else if (ReferFactor == 32)
                            {
                                refer = 162;
                            }

                        }



                        // A result of 0 means nothing was stored for this key. In that case a
                        // default with the same nine visible columns is built and saved.
                        if (new ClassSettings().LoadSettingsDataGrid(grdFactorSale.Columns.ToList(), refer, false) == 0)
                        {

                            List<GridSetting> lstGridSetting = new List<GridSetting>();
                            foreach (DataGridColumn column in grdFactorSale.Columns.ToList())
                            {
                                lstGridSetting.Add(new GridSetting()
                                {
                                    GridSettings_ColumnName = column.Header.ToString(),
                                    GridSettings_DateSet = DateTime.Now,
                                    GridSettings_Index = column.DisplayIndex != -1 ? column.DisplayIndex : (lstGridSetting.Count > 0 ? lstGridSetting.Max(o => o.GridSettings_Index) + 1 : 0),
                                    GridSettings_ReferID = ReferFactor + 2,
                                    GridSettings_USID = ClassDataBaseGartevel7.USID,
                                    GridSettings_Visible = (column == colAdd || column == colRow || column == colPrCode || column == colPrName || column == colPrCount || column == colPrUnit
                                                                     || column == colStore || column == colFee || column == colTotalAmount) ? true : false,
                                    GridSettings_With = column.ActualWidth == double.NaN ? 100 : column.ActualWidth
                                });



                                if (column == colAdd || column == colRow || column == colPrCode || column == colPrName || column == colPrCount || column == colPrUnit
                                                                     || column == colStore || column == colFee || column == colTotalAmount)
                                {
                                    column.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    column.Visibility = Visibility.Hidden;
                                }
                            }

                            new ClassSettings().SaveSettingsDataGridDefault(lstGridSetting);
                        }
                    }

                    //-end
                    cmbSearchPeopel.Items.Refresh();
                    // This forces a layout pass after the column visibility changes.
                    UpdateLayout();
                }
                else
                {
                    // Instalment editing keeps the grid editable and leaves the buttons as they
                    // are. It only applies the discount permission and resolves column settings
                    // under key ReferFactor + 2 before loading the invoice.
                    IspermitToSetDiscount();
                    if (new ClassSettings().LoadSettingsDataGrid(grdFactorSale.Columns.ToList(), ReferFactor + 2, false) == 0)
                    {

                        List<GridSetting> lstGridSetting = new List<GridSetting>();

                        foreach (DataGridColumn column in grdFactorSale.Columns.ToList())
                        {
                            lstGridSetting.Add(new GridSetting()
                            {
                                GridSettings_ColumnName = column.Header.ToString(),
                                GridSettings_DateSet = DateTime.Now,
                                GridSettings_Index = column.DisplayIndex != -1 ? column.DisplayIndex : (lstGridSetting.Count > 0 ? lstGridSetting.Max(o => o.GridSettings_Index) + 1 : 0),
                                GridSettings_ReferID = ReferFactor + 2,
                                GridSettings_USID = ClassDataBaseGartevel7.USID,
                                GridSettings_Visible = (column == colAdd || column == colRow || column == colPrCode || column == colPrName || column == colPrCount || column == colPrUnit
                                                                     || column == colStore || column == colFee || column == colTotalAmount) ? true : false,
                                GridSettings_With = column.ActualWidth == double.NaN ? 100 : column.ActualWidth
                            });



                            if (column == colAdd || column == colRow || column == colPrCode || column == colPrName || column == colPrCount || column == colPrUnit
                                                                     || column == colStore || column == colFee || column == colTotalAmount)
                            {
                                column.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                column.Visibility = Visibility.Hidden;
                            }
                        }

                        new ClassSettings().SaveSettingsDataGridDefault(lstGridSetting);
                    }
                    // Unlike the refer-40 branch, loading here happens after the settings step,
                    // with no UpdateLayout call.
                    LoadFactor(0, _factorID);
                }
            }
            catch (Exception exc) { ClassExceptions.exeption(exc, ""); }
        }
        #endregion Constructor

        #region Calculation
        /// <summary>
        /// Recomputes the summary fields from the rows bound to grdFactorSale and then refreshes
        /// the visitor amount. When the grid has no ItemsSource, nothing is updated. If ItemsSource
        /// is not a List&lt;ClassFactorDetail&gt;, the cast yields null, and the resulting
        /// exception is caught and logged.
        /// </summary>
        public void CalcuteAmount()
        {
            try
            {
                if (grdFactorSale.ItemsSource != null)
                {
                    // The gross amount is Fee times DisplayCount summed over rows whose refer type
                    // is not 42, 43 or 44, because those three types are added separately as
                    // adjustments below. For example, rows of 1000×2 and 500×1 give 2500.
                    decimal DiscountVolume = (grdFactorSale.ItemsSource as List<ClassFactorDetail>).Where(w => w.FactorDetail_ReferFactoDetailID != 42 && w.FactorDetail_ReferFactoDetailID != 43 && w.FactorDetail_ReferFactoDetailID != 44).Sum(s => s.FactorDetail_Fee * s.DisplayCount);

                    txttotallAmount.Text = (DiscountVolume).ToString("#,##0.##");
                    //-----------------------------------------------------
                    decimal Discount = (grdFactorSale.ItemsSource as List<ClassFactorDetail>).Sum(s => s.FactorDetail_DiscountAmount)
                                     + (grdFactorSale.ItemsSource as List<ClassFactorDetail>).Sum(s => s.FactorDetail_DiscountAmount2)
                                     - (grdFactorSale.ItemsSource as List<ClassFactorDetail>).Where(w => w.FactorDetail_ReferFactoDetailID == 42).Sum(s => s.FactorDetail_TotalAmount ?? 0);
                    txtDiscount.Text = Discount.ToString("#,##0.##");
                    //-----------------------------------------------------
                    decimal Tax = (grdFactorSale.ItemsSource as List<ClassFactorDetail>).Sum(s => s.FactorDetail_TaxAmount ?? 0)
                                + (grdFactorSale.ItemsSource as List<ClassFactorDetail>).Where(w => w.FactorDetail_ReferFactoDetailID == 44).Sum(s => s.FactorDetail_TotalAmount ?? 0);
                    txtTax.Text = Tax.ToString("#,##0.##");
                    //-----------------------------------------------------
                    decimal Dues = (grdFactorSale.ItemsSource as List<ClassFactorDetail>).Sum(s => s.FactorDetail_DuesAmount ?? 0)
                                     + (grdFactorSale.ItemsSource as List<ClassFactorDetail>).Where(w => w.FactorDetail_ReferFactoDetailID == 43).Sum(s => s.FactorDetail_TotalAmount ?? 0);
                    txtDues.Text = (Dues).ToString("#,##0.##");
                    //------------------------------------------------------
                    txtTotalCount.Text = (lstfactor.Where(w => w.FactorDetail_ReferFactoDetailID == 41).Sum(w => w.DisplayCount)).ToString("#,##0.##");
                    //=========================#total==============================
                    txtNettotallAmount.Text = (DiscountVolume + Tax + Dues - Discount).ToString("#,##0.##");
                    //=============================================================
                    CalcVisitorAmount();
                }
            }
            catch (Exception exc) { ClassExceptions.exeption(exc, ""); }
        }
        #endregion Calculation
        #region Method
       
        /// <summary>
        /// Builds a float-code list for a coding ID, with a placeholder entry (ID 0) first so the
        /// list always has a "choose" item. The loader's results follow it. On any exception the
        /// method logs and returns null, so callers must handle a null list.
        /// </summary>
        public List<csCodingfloatRefer> SetFloatReferlist(long? _coding)
        {
            try
            {
                List<csCodingfloatRefer> lstFloat = new List<csCodingfloatRefer>();
                lstFloat.Add(new csCodingfloatRefer() { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                lstFloat.AddRange(new SharedDLL.DocumentEngine.OperationLoad.LoadfloatCodeAndReferfloat().GetListCodingfloatRefer(_coding).ToList());
                return lstFloat;

            }
            catch (Exception exc) { ClassExceptions.exeption(exc, ""); }
            return null;
        }
        
        private bool CheckHavale()
        {
            try
            {
                // Returns true as soon as any current row's count is below the count recorded for
                // the same product in _FactorDetailold; otherwise it returns false. Only the first
                // old row per product is used, and a product missing from the old list compares
                // against 0. For example, an old count of 5 and a new count of 3 returns true. An
                // exception also yields false.
                foreach (var item in grdFactorSale.ItemsSource as List<ClassFactorDetail>)
                {
                    decimal Count = _FactorDetailold.Where(w => w.FactorDetail_ProductID == item.FactorDetail_ProductID).Select(w => w.FactorDetail_Count).FirstOrDefault() ?? 0;
                    if (Count > item.FactorDetail_Count)
                        return true;
                }
            }
            catch (Exception exc) { ClassExceptions.exeption(exc, ""); }
            return false;
        }
        private void CheckHavaleFactor(ClassFactorDetail FactorRow)
        {
            try
            {
                // RemainCount is taken from LoadFactorItem.GetCheckHavaleFactor using the row's
                // detail ID and its HavaleDetailID. If the call throws, the error is logged and
                // RemainCount keeps its previous value.
                FactorRow.RemainCount = LoadFactorItem.GetCheckHavaleFactor(FactorRow.FactorDetail_ID, FactorRow.HavaleDetailID);
            }
            catch (Exception exc) { ClassExceptions.exeption(exc, ""); }
        }

        #endregion Method

    }
}
