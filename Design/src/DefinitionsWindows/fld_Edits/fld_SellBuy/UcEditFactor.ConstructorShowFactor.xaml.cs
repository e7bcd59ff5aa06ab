/*
 * Sets up a WPF user control that edits or shows one sell or buy document, and lets the user pick
 * a customer and check discount rights. The constructor stores its flags, builds the visual tree,
 * and loads the document through LoadFactor or LoadCurrencyOrder. It then sets which fields and
 * grid columns are visible or editable from the document type, show mode, report mode, a general
 * setting, customer-access limits and user options. For types other than Bill and BillReturn, it
 * loads a saved grid column layout, or creates and saves a default layout when none is found.
 * OpenCustomerInWin feeds the chosen customer into the shared CustomerFrm state and starts editing
 * the grid; IspermitToSetDiscount decides whether the discount columns show.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DataBase.Class;
using SharedDLL.fld_Control.fld_OnDemandControl;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Repository;
using RestSharp;
using SharedDLL.fld_ControlClass;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;

#endregion Using

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    public partial class ucEditFactor : UserControl
    {
        #region Constractor
        /// <summary>
        /// _frmPass, _flagShow, _Refer and _IsEditAll are stored before InitializeComponent, while
        /// isReport is only set after LoadComboVisitor runs.
        /// </summary>
        public ucEditFactor(int _factorid, int _Refer, bool _flagShow = false, bool IsSabtSefaresh = false,bool _IsReport=false,bool _IsEditAll=false,object _frmPass=null)
        {
            frmPass = _frmPass;
            flagShowFactor = _flagShow;
            ReferFactor = _Refer;
            IsEditAll = _IsEditAll;
            // Must come before any line that touches named controls, because those fields are only
            // set once the component is initialized.
            InitializeComponent();
            LoadComboVisitor();
            isReport = _IsReport;
           
            unitMem = reposit.GetUnit();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            // Show mode locks the header amount and number boxes and hides the delete and
            // edit-product menus, but it shows the packing menu.
            if (flagShowFactor)
            {
                this.MenuDelete.Visibility = Visibility.Collapsed;
                this.MenuEditProduct.Visibility = Visibility.Collapsed;
                txtDues.IsEnabled = false;
                txtDiscount.IsEnabled = false;
                txtNettotallAmount.IsEnabled = false;
                txtRequestNum.IsEnabled = false;
                txttotallAmount.IsEnabled = false;
                txtTotalRemain.IsEnabled = false;
                txtVisitorAmount.IsEnabled = false;
                txtVisitorPer.IsEnabled = false;
                txtFactorNumber.IsEnabled = false;
                txtCurrencyPrice.IsEnabled = false;
                txtTax.IsEnabled = false;
                colSerial.IsReadOnly = false;
                this.MenuShowProductPacking.IsEnabled = true;
                this.MenuShowProductPacking.Visibility = Visibility.Visible;
                
            }
            if (isReport)
            {
                this.menuEdit.Visibility = Visibility.Visible;
                this.colSerial.IsReadOnly = false;

            }
            // Reads general setting 445 for the current user. A missing row or a null bool value
            // both count as off.
            var settingOnlyCustomer = reposit.GetSettingsGeneral(445, SharedDLL.SharedClassStatic.USID);
            var onlyCustomer = settingOnlyCustomer != null && (settingOnlyCustomer.SettingsGeneral_boolValue ?? false);//تنها تفصیلی
       
            // When the setting is on, the customer combo is hidden and a button is shown in its
            // place; flagSearhCustomer records which picker is active.
            if (onlyCustomer)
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
            // Only the first limit row's Access flag picks the mode, and only rows with a customer
            // code act as prefixes. When Access is true, the codes are allowed prefixes, so any
            // customer whose code starts with none of them goes into lstNoAccessCustomerID. For
            // example, with prefixes 10 and 20, customer 3001 is listed and 1005 is not. When
            // Access is false, the prefixes are denied, so 1005 is listed instead. If no row has a
            // code, or Access is null, the list is left as it was.
            if (SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == true)
            {
                lstNoAccessCustomerID = new List<int>(CustomerFrm.lstAllCustomer.Where(w => !SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Code.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID));
            }
            else if (SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null) && SharedDLL.SharedClassStatic.lstLimitUser.First().CustomerAccessUser_Access == false)
            {
                lstNoAccessCustomerID = new List<int>(CustomerFrm.lstAllCustomer.Where(w => SharedDLL.SharedClassStatic.lstLimitUser.Any(a => a.CustomerAccessUser_CustomerCode != null && w.Code.ToString().StartsWith(a.CustomerAccessUser_CustomerCode.ToString()))).Select(s => s.Customer_ID));

            }
            var clClassUserOptions = new SharedDLL.fld_ControlClass.classes.ClassUserOptions();
            // The second request-number box shows only when the user option is on and the document
            // is not a Bill.
            if (clClassUserOptions.CheckOption_BooleanValue((int)SharedDLL.ClassOption.EnumOption.ReturnTwoRequestNumber) && ReferFactor != (int)clGartevelDocuments.Bill)
            {
                this.txbRequestNum.Visibility = Visibility.Visible;
                this.txtRequestNum.Visibility = Visibility.Visible;
            }
            #region  ReferFactor

            // Bill and BillReturn documents hide tax, dues, visitor and store fields and show the
            // currency number instead. A Bill in order mode (IsSabtSefaresh) loads through
            // LoadCurrencyOrder with the id as its first argument; every other case uses
            // LoadFactor(0, id).
            if (ReferFactor == (int)clGartevelDocuments.Bill || ReferFactor == (int)clGartevelDocuments.BillReturn)
            {
                this.txtTax.Visibility = Visibility.Hidden;
                this.lblTax.Visibility = Visibility.Hidden;
                this.lblDues.Visibility = Visibility.Hidden;
                this.txtDues.Visibility = Visibility.Hidden;
                this.lblVisitorAmount.Visibility = Visibility.Hidden;
                this.txtVisitorAmount.Visibility = Visibility.Hidden;
                this.lblVisitorPer.Visibility = Visibility.Hidden;
                this.txtVisitorPer.Visibility = Visibility.Hidden;
                menuEdit.Visibility = Visibility.Hidden;
                this.txtCurrencyNumber.Visibility = Visibility.Visible;
                this.txbCurrencyNum.Visibility = Visibility.Visible;

                this.colRowStore.Visibility = Visibility.Hidden;
                this.colHavaleStore.Visibility = Visibility.Hidden;


                if (!IsSabtSefaresh)
                {
                    LoadFactor(0, _factorid);
                }
                else
                {
                    LoadCurrencyOrder(_factorid, 0);
                }
            }
            else
            {
                LoadFactor(0, _factorid);
            }
            #endregion  ReferFactor
            // ReferSell is the key under which the grid column layout is loaded and saved below.
            // It defaults to the document type plus two, is replaced for Bill, and in report mode
            // has a separate value for each of the four sell and buy types.
            var ReferSell = ReferFactor + 2;

            if (ReferFactor == (int)clGartevelDocuments.Bill)
            {
                ReferSell = 80;
            }
            if (ReferFactor == (int)clGartevelDocuments.Bill || ReferFactor == (int)clGartevelDocuments.BillReturn)
            {

                expSettColumn.Visibility = Visibility.Hidden;
                this.colSerial.Visibility = Visibility.Hidden;
                ValidationRule listValidationRule = new Design.Classes.csValidationPishFactor();
                // The existing row rules are cleared before the csValidationPishFactor rule is
                // added, so it is the only row validator for these document types.
                grdFactorSale.RowValidationRules.Clear();
                grdFactorSale.RowValidationRules.Add(listValidationRule);
                
                colStore.Visibility = Visibility.Hidden;
                colTaxAmount.Visibility = Visibility.Hidden;
                colTaxPer.Visibility = Visibility.Hidden;
                colDuesAmount.Visibility = Visibility.Hidden;
                colDuesPer.Visibility = Visibility.Hidden;
                colExpire.Visibility = Visibility.Hidden;
                colClearing.Visibility = Visibility.Hidden;
                colAttribute.Visibility = Visibility.Hidden;
                colSerial.Visibility = Visibility.Hidden;
                colDisAmount2.Visibility = Visibility.Hidden;
                colDisPer2.Visibility = Visibility.Hidden;
                // Of the two discount pairs, only the first stays visible for Bill types.
                colDisAmount1.Visibility = Visibility.Visible;
                colDisPer1.Visibility = Visibility.Visible;
                cmbVisitor.Visibility = Visibility.Collapsed;
                txbVisitorNameTitle.Visibility = Visibility.Collapsed;
                btnSearch.Visibility = Visibility.Collapsed;

                this.txtCurrencyNumber.Visibility = Visibility.Visible;
                this.txbCurrencyNum.Visibility = Visibility.Visible;

                this.colRowStore.Visibility = Visibility.Hidden;
                this.colHavaleStore.Visibility = Visibility.Hidden;

                this.colWidth.Visibility = Visibility.Hidden;
                this.colHeight.Visibility = Visibility.Hidden;
                this.colCount1_PackingDetail.Visibility = Visibility.Hidden;
                this.colCount2_PackingDetail.Visibility = Visibility.Hidden;
                this.colFee_unit2_packingDetail.Visibility = Visibility.Hidden;
                this.colLength.Visibility = Visibility.Hidden;
                this.colDetailCount.Visibility = Visibility.Hidden;
                this.colPrCount2.Visibility = Visibility.Hidden;

                this.colAvgFeeBuy.Visibility = Visibility.Hidden;
                this.colLastFeeBuy.Visibility = Visibility.Hidden;
                this.colPicture.Visibility = Visibility.Hidden;

            }
            else
            {
                // The discount columns are set before the saved layout is applied, so a layout
                // that is found can override them.
                IspermitToSetDiscount();
                if (isReport)
                {

                    if (ReferFactor == (int)clGartevelDocuments.SellFactor)
                    {
                        ReferSell = 159;
                    }
                    else if (ReferFactor == (int)clGartevelDocuments.SellReturn)
                    {
                        ReferSell = 160;
                    }
                    else if (ReferFactor == (int)clGartevelDocuments.BuyFactor)
                    {
                        ReferSell = 161;
                    }
                    else if (ReferFactor == (int)clGartevelDocuments.BuyReturn)
                    {
                        ReferSell = 162;
                    }
                }
                // A return value of 0 means no stored layout matched this key and user, which
                // triggers building a default.
                int _layoutFound = new DataBase.ClassSettings().LoadSettingsDataGrid(grdFactorSale.Columns.ToList(), ReferSell,false);
                if (_layoutFound == 0)
                {
                    List<GridSetting> lstGridsettings = new List<GridSetting>();
                    foreach (var _gridSetting in grdFactorSale.Columns.ToList())
                    {
                        GridSetting _GridSetting = new GridSetting
                        {
                            GridSettings_ColumnName = _gridSetting.Header.ToString(),
                            GridSettings_DateSet = DateTime.Now,
                            GridSettings_Index = (_gridSetting.DisplayIndex == -1 ? (lstGridsettings.Count > 0 ? lstGridsettings.Max(o => o.GridSettings_Index) + 1 : 0) : _gridSetting.DisplayIndex),
                            GridSettings_ReferID = ReferSell,
                            GridSettings_USID = DataBase.ClassDataBaseGartevel7.USID
                        };
                        // The default layout shows only these nine core columns and collapses the
                        // rest, both on screen and in the saved rows.
                        if (_gridSetting == colAdd || _gridSetting == colRow || _gridSetting == colPrCode || _gridSetting == colPrName || _gridSetting == colPrCount || _gridSetting == colPrUnit || _gridSetting == colStore || _gridSetting == colFee || _gridSetting == colTotalAmount)
                        {
                            _GridSetting.GridSettings_Visible = true;
                            _gridSetting.Visibility =  Visibility.Visible;
                        }
                        else
                        {
                            _GridSetting.GridSettings_Visible = false;
                            _gridSetting.Visibility =  Visibility.Collapsed;
                        }
                        // Width is taken from the column's rendered ActualWidth at this point.
                        _GridSetting.GridSettings_With = (_gridSetting.ActualWidth == Double.NaN ? 100 : _gridSetting.ActualWidth);
                        lstGridsettings.Add(_GridSetting);
                    }
                    // Saving the default means the next load under the same ReferSell finds a
                    // layout and skips this branch.
                    new DataBase.ClassSettings().SaveSettingsDataGridDefault(lstGridsettings);
                }
            }
            #region if isReport || flagShowFactor
            // Report and show modes make the control read-only. Every column and the grid itself
            // are locked, and the header pickers and date are disabled. Print and previous/next
            // navigation are shown while edit and delete are hidden.
            if (isReport || flagShowFactor)
            {
                for (int i = 0; i < grdFactorSale.Columns.Count; i++)
                {
                    grdFactorSale.Columns[i].IsReadOnly = true;
                }
                colSerial.IsReadOnly = false;
                cmbVisitor.IsEnabled = false;
                this.txtVisitorAmount.IsReadOnly = this.txtVisitorPer.IsReadOnly = true;
                cmbSearchPeopel.IsEnabled = false;
                lblShowError.Text = "";
                dtpDate.IsEnabled = false;
                // Hides the first grid column.
                grdFactorSale.Columns[0].Visibility = Visibility.Collapsed;
                splbtnPrint.Visibility = Visibility.Visible;
                btnPrevFactor.Visibility = Visibility.Visible;
                btnNextFactor.Visibility = Visibility.Visible;
                btnEdit.Visibility = Visibility.Collapsed;
                splbtnEditPrint.Visibility = Visibility.Collapsed;
                btnDelete.Visibility = Visibility.Collapsed;
                this.stpFloatCodingCustomer.IsEnabled = false;
                this.stpFloatCodingVisitor.IsEnabled = false;
                grdFactorSale.IsReadOnly = true;
                // Walks the visual tree under grdMain and sets every TextBox it finds to
                // read-only, covering boxes not switched off one by one above.
                foreach (var _visualTextBox in Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.Commodity.FindVisualChildren<System.Windows.Controls.TextBox>(grdMain))
                {
                    _visualTextBox.IsReadOnly = true;
                }
            }
            #endregion

            #region if flagShowFactor && ReferFactor == 53 || ReferFactor == 51)
            // Because && binds tighter than ||, this runs for a BillReturn in show mode, or for a
            // Bill in report mode. It shows the store column again after the Bill branch hid it,
            // and trims the detail columns.
            if ((flagShowFactor && ReferFactor == (int)clGartevelDocuments.BillReturn) || ReferFactor == (int)clGartevelDocuments.Bill && _IsReport)
            {
                colStore.Visibility = Visibility.Visible;
                this.colSerial.Visibility = Visibility.Hidden;
                this.colPrShortName.Visibility = Visibility.Hidden;
                this.colPrBrandName.Visibility = Visibility.Hidden;
                this.colCount1_PackingDetail.Visibility = Visibility.Hidden;
                this.colCount2_PackingDetail.Visibility = Visibility.Hidden;
                this.colFee_unit2_packingDetail.Visibility = Visibility.Hidden;
                this.colHeight.Visibility = Visibility.Hidden;
                this.colWidth.Visibility = Visibility.Hidden;
                this.colLength.Visibility = Visibility.Hidden;

                this.colAvgFeeBuy.Visibility = Visibility.Hidden;
                this.colLastFeeBuy.Visibility = Visibility.Hidden;

                this.colDetailCount.Visibility = Visibility.Hidden;
                this.colGrossAmount.Visibility = Visibility.Hidden;
                this.colPicture.Visibility = Visibility.Hidden;
            }

            #endregion

            #region IsCustomerClubSalarySell

            // The customer club menu appears only on an editable sell return, not in report mode.
            if (_Refer == (int)clGartevelDocuments.SellReturn && !_IsReport)
            {
                menuCustomerClub.Visibility = Visibility.Visible;
            }

            #endregion

        }
        #endregion Constractor

        #region OpenCustomerInWin
        /// <summary>
        /// Opens the customer search as a modal dialog and saves its final size under window key 88
        /// once it closes. A Customer_ID of 0 or less is treated as no choice and changes nothing.
        /// Any exception, including one from an empty grid when Items[0] is read, is passed to
        /// ClassExceptions.exeption.
        /// </summary>
        private void OpenCustomerInWin()
        {
            try
            {
                winSearchCustomer frm = new winSearchCustomer(false, false);
                frm.ShowInTaskbar = true;
                frm.FontFamily = this.FontFamily;
                frm.FontSize = this.FontSize;
                frm.ShowDialog();
                //اندازه نمایش نرم افزار
                new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(frm.Width), Convert.ToInt32(frm.Height), 88);

                if (frm.searchcustomer.Customer_ID > 0)
                {
                    // Stores the chosen customer in the shared CustomerFrm state, then shows its
                    // name and code on the button and copies its currency.
                    CustomerFrm.CustomerCode = frm.searchcustomer;
                    btnSearchCustomer.Content = frm.searchcustomer.NameFamily + " " + frm.searchcustomer.Code.Value.ToString();
                    txtCurrency.Text = CustomerFrm.CustomerCode.Currency;
                    grdFactorSale.SelectedIndex = 0;
                    // Check_otherCustomer runs before focus moves back to the grid.
                    Check_otherCustomer(frm.searchcustomer);
                    if (grdFactorSale.ItemsSource != null)
                    {
                        // Puts the current cell on the first row, in the column displayed third
                        // (DisplayIndex 2), and opens it for editing so the user can type the
                        // first line right away.
                        grdFactorSale.CurrentCell = new DataGridCellInfo(grdFactorSale.Items[0], grdFactorSale.Columns.Where(s => s.DisplayIndex == 2).FirstOrDefault());
                        grdFactorSale.Focus();
                        grdFactorSale.BeginEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        #endregion OpenCustomerInWin


        /// <summary>
        /// Sets isPermiteosetDeicountok through a ref call on the SETDiscountWhenSell option for
        /// the current document type. If that call leaves it true, column visibility is not touched
        /// here. Otherwise the ViewOnlyDiscountWhenSell option decides: if it passes, all four
        /// discount columns are shown; if not, all four are collapsed.
        /// </summary>
        public void IspermitToSetDiscount()
        {
            isPermiteosetDeicountok = true;
            UserOprionDb.PeoductUserOprionDiscountSet((int)ClassOption.EnumOption.SETDiscountWhenSell, ReferFactor, ref isPermiteosetDeicountok);

            if (!isPermiteosetDeicountok) // درصورت عدم دسترس به مبنی پدر بازنگری میشود
            {
                // The second check uses its own local flag, so a passing view-only check does not
                // turn isPermiteosetDeicountok back to true.
                bool SecondIsPermiteosetDeicountok = true;
                UserOprionDb.PeoductUserOprionDiscountSet((int)ClassOption.EnumOption.ViewOnlyDiscountWhenSell, ReferFactor, ref SecondIsPermiteosetDeicountok);
                if (!SecondIsPermiteosetDeicountok)
                {
                    colDisAmount1.Visibility = Visibility.Collapsed;
                    colDisPer1.Visibility = Visibility.Collapsed;
                    colDisAmount2.Visibility = Visibility.Collapsed;
                    colDisPer2.Visibility = Visibility.Collapsed;
                }
                else
                {
                    colDisAmount1.Visibility = Visibility.Visible;
                    colDisPer1.Visibility = Visibility.Visible;
                    colDisAmount2.Visibility = Visibility.Visible;
                    colDisPer2.Visibility = Visibility.Visible;
                }
            }
        }

    }

}
