/*
 * Sets up the control that edits or creates one factor, configured by a refer value and an
 * optional record id. The constructor stores the refer value, builds the XAML parts, loads units,
 * translates the screen and fills the visitor combo. It then makes sure grid column settings exist
 * for this refer, limits which customers are reachable, and shows or hides fields according to
 * stored settings and the refer value. It ends by loading an existing record when an id is given,
 * or by leaving a blank, add-ready form. Any exception along the way is passed to the shared
 * exception handler, so the control may be left only partly set up.
 */
using AccountingDataContext;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for ucEditFactor.xaml
    /// </summary>
    public partial class ucEditFactor : UserControl
    {
        #region mmbValidation
        decimal factorNumber { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// _Refer selects which screen layout and columns are used. _factorID above zero loads that
        /// record; zero or less opens an empty form.
        /// </summary>
        public ucEditFactor(int _Refer, int _factorID = 0)
        {
            try
            {
                ReferFactor = _Refer;
                //نصب کامپوننت های فرم
                InitializeComponent();
                unitMem = reposit.GetUnit();
                #region Load docment
                new csLanguageManage().ConvertLanguage(this, 2);
                LoadComboVisitor();
                // Grid settings are stored per refer, using the refer value plus two, except that
                // refer 51 uses 80. For example, refer 2 reads and writes settings under 4.
                int colrefer = ReferFactor + 2;
                if (ReferFactor == 51)
                {
                    colrefer = 80;
                }
                // The deletion user and date fields and the customer, float, visitor and coding
                // combos all start hidden or disabled.
                txbUSIDDelLable.Visibility = Visibility.Collapsed;
                txbDeleteUSID.Visibility = Visibility.Collapsed;
                txbDateDelete.Visibility = Visibility.Collapsed;
                cmbSearchPeopel.IsEnabled = false;
                cmbfloat.IsEnabled = false;
                cmbVisitor.IsEnabled = false;
                cmbfloatVisitor.IsEnabled = false;
                cmbPrimeryfloatCoding.IsEnabled = false;
                IspermitToSetDiscount();
                //------------------------------LoadGridSetting----------------------------
                int countGrid = new DataBase.ClassSettings().LoadSettingsDataGrid(grdFactorSale.Columns.ToList(), colrefer);
                if (countGrid == 0)
                {
                    var lstGridSettings = new List<GridSetting>();
                    foreach (var item in grdFactorSale.Columns.ToList())
                    {
                        var grdSettings = new GridSetting
                        {
                            GridSettings_ColumnName = item.Header.ToString(),
                            GridSettings_DateSet = DateTime.Now,
                            GridSettings_Index = item.DisplayIndex == -1 ? (lstGridSettings.Count > 0 ? lstGridSettings.Max(o => o.GridSettings_Index) + 1 : 0) : item.DisplayIndex,
                            GridSettings_ReferID = colrefer,
                            GridSettings_USID = DataBase.ClassDataBaseAsan7.USID
                        };
                        // Only these nine columns are visible by default. Every other column is
                        // collapsed both in the saved setting and on the grid itself.
                        if (item == colAdd || item == colRow || item == colPrCode || item == colPrName || item == colPrCount ||
                       item == colPrUnit || item == colStore || item == colFee || item == colTotalAmount)
                        {
                            grdSettings.GridSettings_Visible = true;
                            item.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            grdSettings.GridSettings_Visible = false;
                            item.Visibility = Visibility.Collapsed;
                        }

                        // A NaN width is saved as 100 so that a number is always stored.
                        if (Double.IsNaN(item.ActualWidth)) grdSettings.GridSettings_With = 100;
                        else grdSettings.GridSettings_With = item.ActualWidth;
                        lstGridSettings.Add(grdSettings);
                    }
                    // These defaults are saved before the refer-specific column removal further
                    // down, so they still include columns that are later removed from the grid.
                    new DataBase.ClassSettings().SaveSettingsDataGridDefault(lstGridSettings);
                }

                //-------------------------------------------------------------------------

                if (SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) &&
                    SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
                {
                    // Collects the ids of customers whose code does not start with any limit code.
                    // For example, with limit code 12, customer code 1234 stays reachable and
                    // customer code 45 is added to the no-access list.
                    lstNoAccessCustomerID = CustomerFrm.lstAllCustomer.Where(w => !SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null &&
                     w.Code.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID).ToList();
                }

                var setting = reposit.GetSettingsGeneral(445, SharedDLL.SharedClassStatic.USID);
                // A missing setting or a setting with no bool value counts as false.
                bool _serchSetPerson = setting == null ? false : setting.SettingsGeneral_boolValue.HasValue ? setting.SettingsGeneral_boolValue.Value : false;
                // When the setting is on, the customer combo is replaced by a search button and
                // flagSearhCustomer records that choice.
                if (_serchSetPerson)
                {
                    cmbSearchPeopel.Visibility = Visibility.Collapsed;
                    btnSearchCustomer.Visibility = Visibility.Visible;
                    flagSearhCustomer = true;
                }
                else
                {
                    cmbSearchPeopel.Visibility = Visibility.Visible;
                    btnSearchCustomer.Visibility = Visibility.Collapsed;
                }

                // The request number fields are shown only when user option 412 is on, and never
                // for refer 51.
                if ((new ClassUserOptions()).CheckOption_BooleanValue(412) && ReferFactor != 51)
                {
                    txbRequestNum.Visibility = Visibility.Visible;
                    txtRequestNum.Visibility = Visibility.Visible;
                }

                // For refers 51 and 53, the grid's row validation is replaced by a single
                // csValidationPishFactor rule. The visitor, tax and dues fields are hidden and the
                // currency number fields are shown.
                if (ReferFactor == 51 || ReferFactor == 53)
                {
                    CustomerFrm.CurrencyPerson = true;
                    var rulePishFactor = new Design.Classes.csValidationPishFactor();
                    grdFactorSale.RowValidationRules.Clear();
                    grdFactorSale.RowValidationRules.Add(rulePishFactor);

                    cmbVisitor.Visibility = Visibility.Collapsed;
                    txbVisitorNameTitle.Visibility = Visibility.Collapsed;
                    txbVisitor.Visibility = Visibility.Collapsed;
                    lblTax.Visibility = Visibility.Collapsed;
                    txtTax.Visibility = Visibility.Collapsed;
                    lblDues.Visibility = Visibility.Collapsed;
                    txtDues.Visibility = Visibility.Collapsed;

                    txtCurrencyNumber.Visibility = Visibility.Visible;
                    txbCurrencyNum.Visibility = Visibility.Visible;
                    // Removes columns that these refers do not use. Removing a column that is
                    // already gone does not throw, so the repeated removals below have no further
                    // effect.
                    grdFactorSale.Columns.Remove(colStore);
                    grdFactorSale.Columns.Remove(colTaxAmount);
                    grdFactorSale.Columns.Remove(colTaxPer);
                    grdFactorSale.Columns.Remove(colDuesAmount);
                    grdFactorSale.Columns.Remove(colDuesPer);
                    grdFactorSale.Columns.Remove(colExpire);
                    grdFactorSale.Columns.Remove(colSerial);
                    grdFactorSale.Columns.Remove(colDisAmount2);
                    grdFactorSale.Columns.Remove(colDisPer2);
                    grdFactorSale.Columns.Remove(colRowStore);
                    grdFactorSale.Columns.Remove(colHavaleStore);
                    grdFactorSale.Columns.Remove(colDesc);
                    grdFactorSale.Columns.Remove(colCount1_PackingDetail);
                    grdFactorSale.Columns.Remove(colCount2_PackingDetail);
                    grdFactorSale.Columns.Remove(colFee_unit2_packingDetail);

                    grdFactorSale.Columns.Remove(colPrCount2);
                    grdFactorSale.Columns.Remove(colPrCount2);
                    grdFactorSale.Columns.Remove(colProductSerial);
                    grdFactorSale.Columns.Remove(colPrShortName);
                    grdFactorSale.Columns.Remove(colPrLatinName);
                    grdFactorSale.Columns.Remove(colPrBrandName);
                    grdFactorSale.Columns.Remove(colDetailCount);
                    grdFactorSale.Columns.Remove(colLength);
                    grdFactorSale.Columns.Remove(colWidth);
                    grdFactorSale.Columns.Remove(colHeight);
                    grdFactorSale.Columns.Remove(colGrossAmount);
                    grdFactorSale.Columns.Remove(colVisitorPer);
                    grdFactorSale.Columns.Remove(colVisitorAmount);
                    grdFactorSale.Columns.Remove(colTaxPer);
                    grdFactorSale.Columns.Remove(colTaxAmount);
                    grdFactorSale.Columns.Remove(colClearing);

                    grdFactorSale.Columns.Remove(colAttribute);
                    grdFactorSale.Columns.Remove(colRowStore);
                    grdFactorSale.Columns.Remove(colHavaleStore);
                    grdFactorSale.Columns.Remove(colAvgFeeBuy);
                    grdFactorSale.Columns.Remove(colLastFeeBuy);

                    grdFactorSale.Columns.Remove(colPicture);
                }
                #endregion
                #region Load factor
                // Refer 51 loads its record through LoadCurrencyOrder. All other refers use
                // LoadFactor, which takes the id as its second argument.
                if (_factorID > 0 && ReferFactor == 51)
                {
                    LoadCurrencyOrder(_factorID, 0);
                }
                else if (_factorID > 0)
                {
                    LoadFactor(0, _factorID);
                }
                //If want to add factor 
                else
                {
                    // With no record to load, the delete, edit and print buttons are disabled, the
                    // text fields are cleared, and the customer and visitor combos select their
                    // first item.
                    btnDelete.IsEnabled = false;
                    btnEdit.IsEnabled = false;
                    splbtnEditPrint.IsEnabled = false;
                    txtFactorDescription.Text = "";
                    txttotallAmount.Text = "";
                    txtVisitorAmount.Text = "";
                    txtVisitorPer.Text = "";
                    cmbSearchPeopel.SelectedIndex = 0;
                    cmbVisitor.SelectedIndex = 0;
                }
                #endregion
                // The customer club menu is shown only for refer 2.
                if (_Refer == 2)
                {
                    menuCustomerClub.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
    }
}
