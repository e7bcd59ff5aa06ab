/*
 * Builds and checks the product-definition form of the Commodity user control. It fills the group,
 * model, design, produce and unit combo boxes, opens add-dialogs from their trailing "new"
 * entries, and collects discount-rule rows and serial rows into list controls. It also composes
 * the commodity code from a parent code held in lblCode plus a child code in txtCodeCommodity, and
 * saves a one-line opening-stock factor through InsertEditFactor. State is shared through the
 * class's list fields (lstGroup, lstUnit1 and others) and through lblCode and chkAuto. Setting
 * chkAuto from false to true is what triggers code generation. LoadCmbUnit1 must run before
 * LoadcmbUnit2, and both before LoadcmbDiscount, because each step copies from the previous one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using System.Data.Linq.SqlClient;
using Telerik.Windows.Controls;
using Microsoft.Win32;

using DataGridColumn = System.Windows.Controls.DataGridColumn;
using DataGridTextColumn = System.Windows.Controls.DataGridTextColumn;
using Binding = System.Windows.Data.Binding;
using MessageBox = System.Windows.MessageBox;
using Clipboard = System.Windows.Clipboard;
using Control = System.Windows.Controls.Control;
using UserControl = System.Windows.Controls.UserControl;
using ColumnChartSeries = DevExpress.Xpf.Charts.ColumnSeries2D;
using FontFamily = System.Windows.Media.FontFamily;
using Keyboard = System.Windows.Input.Keyboard;
using ListBox = System.Windows.Controls.ListBox;
using ProgressBar = System.Windows.Controls.ProgressBar;
using VerticalAlignment = System.Windows.VerticalAlignment;

using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.InsertOperation;
using DataBase;
using Stimulsoft.Report;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for Commodity.xaml
    /// </summary>
    public partial class Commodity : UserControl
    {
        /// <summary>
        /// Saves a single-line factor for one product and returns SaveFactor's result converted to
        /// decimal. idEftetahie becomes the factor's customer. The line total is FeeBuyeAmount
        /// times Countpr; for example, count 5 at fee 2000 gives 10000. That same product is used
        /// for the detail total, the factor total and the amount argument. On any exception the
        /// error is logged and 0 is returned.
        /// </summary>
        decimal SaveFactorEftetahie(int idEftetahie, int idProduct, decimal Countpr, int StoreID, decimal FeeBuyeAmount)
        {
            decimal result = 0;
            decimal FactorDetailID = 0;
            try
            {
                // The list holds exactly one detail line. Its fee and total must match the factor
                // total set below.
                List<ClassFactorDetail> lstClassFactorDetail = new List<ClassFactorDetail>()
                {
                    new ClassFactorDetail()
                {
                      FactorDetail_ProductID = idProduct,
                      FactorDetail_Count=Countpr,
                      FactorDetail_StoreID=StoreID,
                      FactorDetail_ReferFactoDetailID=41,
                      FactorDetail_Fee=FeeBuyeAmount,
                      FactorDetail_TotalAmount=FeeBuyeAmount*Countpr
                    }
                };

                int factorNum;
                int editid;

                AccountingDataContext.Factor tblFactor = new AccountingDataContext.Factor()
                    {
                        Factor_VisitorID = null,
                        Factor_ReferID = 1,
                        Factor_CustomerID = idEftetahie,
                        Factor_HavaleID = null,
                        Factor_USID = SharedClassStatic.USID,
                        Factor_RequestID = "",
                        Factor_VisitorPercent = null,
                        Factor_VisitorAmount = null,
                        Factor_FactorDate = DateTime.Now,
                        Factor_Description = "بابت موجودی اول دوره کالا",
                        Factor_FactorNum = 0,
                        Factor_DateSet = DateTime.Now,
                        Factor_Recycle = false,
                        Factor_RecycleUSID = null,
                        Factor_EditID = null,
                        Factor_TotalAmount = FeeBuyeAmount * Countpr,
                        Factor_ClearingDate = null,
                        Factor_CompanyID = ClassDataBaseGartevel7.CompanyID
                    };

                // The factorNum, FactorDetailID and editid outputs are received but not used after
                // the call. lstcsCodingfloatRefer is a class field passed through unchanged.
                result = Convert.ToDecimal(new InsertEditFactor().SaveFactor(tblFactor, 0L, 0L, lstClassFactorDetail, lstcsCodingfloatRefer, 1, "", FeeBuyeAmount * Countpr, 1, 1, out factorNum, out FactorDetailID, out editid, null, 1, 0, 0, false, null, 0, null));

            }
            catch (Exception ex)
            {
                // Errors are logged rather than rethrown, so callers see the initial 0 result when
                // the save fails.
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }

        #region load cmbGroup

        /// <summary>
        /// Rebuilds the group list. A "select" placeholder goes at index 0 and a "new" entry at the
        /// end, both with Tag -1. cmbGroupNew_DropDownClosed relies on "new" being the last item.
        /// </summary>
        void LoadcmbGroup()
        {
            try
            {
                lstGroup = new LoadComboBoxes().LoadProductGroup();
                lstGroup.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });
                lstGroup.Insert(lstGroup.Count, new ComboBoxItem() { Content = Lang.ChangLanguage("General.New", "جدید"), Tag = -1 });
                // ItemsSource is cleared first so the combo drops its old items before binding to
                // the freshly loaded list.
                cmbGroupNew.ItemsSource = null;
                cmbGroupNew.ItemsSource = lstGroup;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region load cmbModel

        /// <summary>
        /// Same placeholder-plus-"new" layout as the group list, applied to the model combo.
        /// </summary>
        void LoadcmbModel()
        {
            try
            {
                lstModel = new LoadComboBoxes().LoadProductModel();
                lstModel.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });
                lstModel.Insert(lstModel.Count, new ComboBoxItem() { Content = Lang.ChangLanguage("General.New", "جدید"), Tag = -1 });
                cmbModel.ItemsSource = null;
                cmbModel.ItemsSource = lstModel;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region load cmbDesign

        /// <summary>
        /// Same layout as the group list, applied to the design combo.
        /// </summary>
        void LoadcmbDesign()
        {
            try
            {
                lstDesign = new LoadComboBoxes().LoadProductDesign();
                lstDesign.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });
                lstDesign.Insert(lstDesign.Count, new ComboBoxItem() { Content = Lang.ChangLanguage("General.New", "جدید"), Tag = -1 });
                cmbDesign.ItemsSource = null;
                cmbDesign.ItemsSource = lstDesign;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region load cmbProduce

        /// <summary>
        /// Same layout as the group list, applied to the produce combo.
        /// </summary>
        void LoadcmbProduce()
        {
            try
            {
                lstProduce = new LoadComboBoxes().LoadProductProduce();
                lstProduce.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });
                lstProduce.Insert(lstProduce.Count, new ComboBoxItem() { Content = Lang.ChangLanguage("General.New", "جدید"), Tag = -1 });
                cmbProduce.ItemsSource = null;
                cmbProduce.ItemsSource = lstProduce;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Show Winwows

        /// <summary>
        /// Picking the last entry ("new") resets the selection to the placeholder and opens a modal
        /// add-group dialog. It then reloads the list and selects the group whose Tag matches the
        /// dialog's idGroup. A zero idGroup leaves the placeholder selected.
        /// </summary>
        private void cmbGroupNew_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbGroupNew.SelectedIndex == (cmbGroupNew.Items.Count - 1))
                {
                    cmbGroupNew.SelectedIndex = 0;
                    winAddProductGroup AddnewGroup = new winAddProductGroup(lstGroup);
                    AddnewGroup.ShowInTaskbar = true;
                    AddnewGroup.Topmost = true;
                    AddnewGroup.ShowDialog();
                    LoadcmbGroup();
                    // Tags are parsed as int; placeholder entries carry -1 and parse too. If no
                    // Tag matches, FirstOrDefault gives null and nothing is selected.
                    if (AddnewGroup.idGroup != 0)
                        cmbGroupNew.SelectedItem = (cmbGroupNew.ItemsSource as List<ComboBoxItem>).Where(w => int.Parse(w.Tag.ToString()) == AddnewGroup.idGroup).FirstOrDefault();
                    else
                        cmbGroupNew.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Works like the group handler, but it reloads all three unit combos, because units two
        /// and three are copied from lstUnit1. The unit list has no placeholder, so a zero UnitID
        /// selects the first real unit.
        /// </summary>
        private void cmbUnitOne_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbUnitOne.SelectedIndex == (cmbUnitOne.Items.Count - 1))
                {
                    winAddProductUnit AddNewUnit = new winAddProductUnit(lstUnit1);
                    AddNewUnit.ShowInTaskbar = true;
                    AddNewUnit.Topmost = true;
                    AddNewUnit.ShowDialog();
                    LoadCmbUnit1();
                    LoadcmbUnit2();

                    if (AddNewUnit.UnitID != 0)
                        cmbUnitOne.SelectedItem = (cmbUnitOne.ItemsSource as List<ComboBoxItem>).Where(w => int.Parse(w.Tag.ToString()) == AddNewUnit.UnitID).FirstOrDefault();
                    else
                        cmbUnitOne.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Loads the units and appends only a "new" entry, then selects index 0. With no units in
        /// the database, index 0 is the "new" entry itself.
        /// </summary>
        void LoadCmbUnit1()
        {
            try
            {
                lstUnit1 = new LoadComboBoxes().LoadProductUnit();
                lstUnit1.Insert(lstUnit1.Count, new ComboBoxItem() { Content = Lang.ChangLanguage("General.New", "جدید"), Tag = -1 });
                cmbUnitOne.ItemsSource = null;
                cmbUnitOne.ItemsSource = lstUnit1;
                cmbUnitOne.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Builds units two and three from lstUnit1, so lstUnit1 must already be loaded; if it is
        /// null, the exception is logged.
        /// </summary>
        public void LoadcmbUnit2()
        {
            try
            {
                List<ComboBoxItem> lstNewUnit2 = new List<ComboBoxItem>();
                // New ComboBoxItem objects are created because a WPF ComboBoxItem can have only
                // one parent and cannot be shared between combos.
                lstNewUnit2 = lstUnit1.Select(c => new ComboBoxItem()
                {
                    Content = c.Content,
                    Tag = c.Tag
                }).ToList();
                // Drops the trailing "new" entry copied from lstUnit1 and puts a "select"
                // placeholder at index 0. Unit two therefore offers placeholder plus real units,
                // with no way to add a unit.
                lstNewUnit2.RemoveAt(lstNewUnit2.Count - 1);
                lstNewUnit2.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });
                cmbUnitTwo.ItemsSource = null;
                cmbUnitTwo.ItemsSource = lstNewUnit2;

                List<ComboBoxItem> lstNewUnit3 = new List<ComboBoxItem>();
                // Unit three gets its own copy of unit two's items, placeholder included, for the
                // same single-parent reason.
                lstNewUnit3 = lstNewUnit2.Select(c => new ComboBoxItem()
                {
                    Content = c.Content,
                    Tag = c.Tag
                }).ToList();
                cmbUnitThree.ItemsSource = null;
                cmbUnitThree.ItemsSource = lstNewUnit3;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Appends to cmbPerBuy the units currently chosen in the three unit combos, so discounts
        /// can be expressed per unit. It does not clear cmbPerBuy; the caller does that first.
        /// </summary>
        public void LoadcmbDiscount()
        {
            try
            {
                ComboBoxItem Item;
                // Unit one counts only when a real unit is selected: the index is neither -1 nor
                // the trailing "new" entry.
                if (cmbUnitOne.SelectedIndex > -1 && cmbUnitOne.SelectedIndex < cmbUnitOne.Items.Count - 1)
                {
                    Item = new ComboBoxItem()
                    {
                        Content = (cmbUnitOne.SelectedItem as ComboBoxItem).Content,
                        Tag = (cmbUnitOne.SelectedItem as ComboBoxItem).Tag,
                    };

                    cmbPerBuy.Items.Add(Item);
                }
                // Index 0 of units two and three is the placeholder, so only indexes above 0 add a
                // unit. Choosing the same unit in two combos adds it twice.
                if (cmbUnitTwo.SelectedIndex > 0)
                {
                    Item = new ComboBoxItem()
                    {
                        Content = (cmbUnitTwo.SelectedItem as ComboBoxItem).Content,
                        Tag = (cmbUnitTwo.SelectedItem as ComboBoxItem).Tag,
                    };

                    cmbPerBuy.Items.Add(Item);
                }
                if (cmbUnitThree.SelectedIndex > 0)
                {
                    Item = new ComboBoxItem()
                    {
                        Content = (cmbUnitThree.SelectedItem as ComboBoxItem).Content,
                        Tag = (cmbUnitThree.SelectedItem as ComboBoxItem).Tag,
                    };

                    cmbPerBuy.Items.Add(Item);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Tasfiyeh

        private void rdbRial_Checked(object sender, RoutedEventArgs e)
        {
            txtPerAmount.IsEnabled = true;
        }
        private void rdbRial_Unchecked(object sender, RoutedEventArgs e)
        {
            txtPerAmount.IsEnabled = false;
        }

        private void rdbPercent_Unchecked(object sender, RoutedEventArgs e)
        {
            txtPerPersent.IsEnabled = false;
        }

        private void rdbPercent_Checked(object sender, RoutedEventArgs e)
        {
            txtPerPersent.IsEnabled = true;
        }

        /// <summary>
        /// Enables the quantity box and product combo used for product-type discounts.
        /// </summary>
        private void rdbAshantyun_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                LoadcmbProduct();
                txtAshantyun.IsEnabled = true;
                cmbProduct.IsEnabled = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void LoadcmbProduct()
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Also clears the unit text shown for the product-type discount, so stale text is not
        /// copied into the next row.
        /// </summary>
        private void rdbAshantyun_Unchecked(object sender, RoutedEventArgs e)
        {
            txtAshantyun.IsEnabled = false;
            txbUnitAshantun.Text = "";
            cmbProduct.IsEnabled = false;
        }

        /// <summary>
        /// Rebuilds cmbPerBuy whenever the tile changes state, so its units reflect the current
        /// unit selections. Marking the event handled stops it from routing further.
        /// </summary>
        private void radTileViewItemInformation_TileStateChanged_1(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            try
            {
                cmbPerBuy.Items.Clear();
                txbUnitAshantun.Text = "";
                LoadcmbDiscount();
                e.Handled = true;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Adds one discount row to lstDiscount from the per-buy inputs. The checked radio button
        /// decides the kind. lblCount.Tag records that kind: "0" for an amount, "1" for a percent,
        /// "2" for a product.
        /// </summary>
        private void btnPerAdd_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A purchase quantity and a per-buy unit are both required.
                if (txtPerBuy.Text.Trim() == "" || cmbPerBuy.SelectedIndex == -1)
                    return;
                // Because && binds tighter than ||, the row is refused when all three value boxes
                // are empty, or when a percent is entered outside 0 to 100. A non-numeric percent
                // makes decimal.Parse throw, and that is logged.
                if (txtPerAmount.Text.Trim() == "" && txtPerPersent.Text.Trim() == "" && txtAshantyun.Text.Trim() == "" ||
                  ((txtPerPersent.Text.Trim() != "" && (decimal.Parse(txtPerPersent.Text) < 0 || decimal.Parse(txtPerPersent.Text) > 100))))
                    return;

                ucDiscount uc1 = new ucDiscount(lstDiscount);
                uc1.lblCount.Content = txtPerBuy.Text;
                uc1.lblUnit.Content = (cmbPerBuy.SelectedItem as ComboBoxItem).Content;
                uc1.lblUnit.Tag = (cmbPerBuy.SelectedItem as ComboBoxItem).Tag;

                // The early returns inside these branches leave uc1 unadded, so no row appears.
                if (rdbRial.IsChecked == true)
                {
                    if (txtPerAmount.Text.Trim() == "")
                        return;
                    uc1.lblDiscount.Content = txtPerAmount.Text;
                    uc1.lblType.Content = Lang.ChangLanguage("Message.RialsDeals", "ریال تخفیف");
                    uc1.lblCount.Tag = "0";
                }
                else if (rdbPercent.IsChecked == true)
                {
                    if (txtPerPersent.Text.Trim() == "")
                        return;
                    uc1.lblDiscount.Content = txtPerPersent.Text;
                    uc1.lblType.Content = Lang.ChangLanguage("General.Discounts", "درصد تخفیف");
                    uc1.lblCount.Tag = "1";
                }
                else if (rdbAshantyun.IsChecked == true)
                {
                    // A product-type row needs a quantity and a product. Index 0 takes the combo
                    // item itself; index 1 requires a non-zero ProductFrm.SelectedProduct.
                    if (txtAshantyun.Text.Trim() == "" || cmbProduct.SelectedIndex == -1 || (cmbProduct.SelectedIndex == 1 && ProductFrm.SelectedProduct.Product_ID == 0))
                        return;
                    uc1.lblCountAshantyun.Content = txtAshantyun.Text;
                    uc1.lblUnitAshantyun.Content = txbUnitAshantun.Text;
                    // The row shows and tags either the combo item's content and Tag, or the name
                    // and ID of the product picked in ProductFrm.
                    uc1.lblDiscount.Content = (cmbProduct.SelectedIndex == 0) ? (cmbProduct.SelectedItem as ComboBoxItem).Content : ProductFrm.SelectedProduct.Product_Name;
                    uc1.lblDiscount.Tag = (cmbProduct.SelectedIndex == 0) ? (cmbProduct.SelectedItem as ComboBoxItem).Tag : ProductFrm.SelectedProduct.Product_ID;
                    uc1.lblType.Content = Lang.ChangLanguage("Message.AsAshantyvn", "بعنوان اشانتیون");
                    uc1.lblCount.Tag = "2";
                }
                lstDiscount.Items.Add(uc1);
                // Clears the inputs for the next row. The amount box is reset to "0" rather than
                // empty.
                cmbPerBuy.SelectedIndex = cmbProduct.SelectedIndex = -1;
                txtPerBuy.Text = txtPerPersent.Text = txtAshantyun.Text = txbUnitAshantun.Text = "";
                txtPerAmount.Text = "0";
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Serial

        /// <summary>
        /// Adds one serial row holding the typed text. No duplicate check is made, and txtSerial
        /// keeps its text afterwards.
        /// </summary>
        private void btnAddSerial_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtSerial.Text.Trim() == "")
                    return;
                ucAddSerial uc1 = new ucAddSerial(lstSerial);
                uc1.txtSerial.Text = txtSerial.Text;
                lstSerial.Items.Add(uc1);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region function CodeCommodity

        /// <summary>
        /// Generates a code only for a new product (productid is 0) while the IsFirstExeCodeProduct
        /// flag is set. The parent code in lblCode, or "0" without a parent, goes to
        /// CalcuteCommodityCode. The serial is the parent code followed by the child code.
        /// </summary>
        private void chkAuto_Checked(object sender, RoutedEventArgs e)
        {
            if (productid == 0 && IsFirstExeCodeProduct)
            {
                txtCodeCommodity.Text = LoadOperation.CalcuteCommodityCode(lblCode.Content != null ? lblCode.Content.ToString() : "0");
                txtSerialCommodity.Text = (lblCode.Content != null ? lblCode.Content.ToString() : "") + txtCodeCommodity.Text;
            }
        }

        /// <summary>
        /// Clears the code only for a new product; an existing product's code is kept.
        /// </summary>
        private void chkAuto_Unchecked(object sender, RoutedEventArgs e)
        {
            txtCodeCommodity.Text = productid > 0 ? txtCodeCommodity.Text : "";
        }

        /// <summary>
        /// Convert.ToInt32 throws on any non-digit input, and the catch marks the input handled,
        /// which blocks it. MaxLength is 6 under a 12-character parent code and 3 otherwise.
        /// Without a parent, the first digit must be above 0.
        /// </summary>
        private void txtCodeCommodity_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
                if (lblCode.Content != null)
                {
                    if (lblCode.Content.ToString().Length == 12)
                        txtCodeCommodity.MaxLength = 6;
                    else
                        txtCodeCommodity.MaxLength = 3;
                }
                else
                {
                    txtCodeCommodity.MaxLength = 3;
                    if (txtCodeCommodity.Text.Length <= 0)
                    {
                        if (!(Convert.ToInt32(e.Text.Substring(0, 1)) > 0))
                            e.Handled = true;
                    }
                }
            }
            catch
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Clears the parent code and code generation, then replaces the combo's third entry with a
        /// blank item and selects it. The combo therefore holds at most three items.
        /// </summary>
        private void trvParent_SelectedItemChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                lblCode.Content = null;
                chkAuto.IsChecked = false;
                if (cmbParentCodeCommodity.Items.Count == 3)
                    cmbParentCodeCommodity.Items.Remove(cmbParentCodeCommodity.Items[2]);
                ComboBoxItem cmbitem = new ComboBoxItem();
                cmbParentCodeCommodity.Items.Add(cmbitem);
                cmbParentCodeCommodity.SelectedIndex = 2;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbParentCodeCommodity_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns true and resets the sender combo to index 0 when the parent code has 18 decimal
        /// digits. The user is also told that level cannot be a parent. Any other length returns
        /// false.
        /// </summary>
        bool ControlLastLevel(long parentNUm, object sender)
        {
            bool b = false;
            try
            {
                if (parentNUm.ToString().Length == 18)
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.CantSelectLevel", "سطح پنجم نمیتواند به عنوان سر گروه انتخاب گردد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    (sender as ComboBox).SelectedIndex = 0; b = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return b;
        }
        /// <summary>
        /// Index 1 with a selected parent product makes that product's code the parent prefix. Any
        /// other choice clears the prefix.
        /// </summary>
        private void cmbParentCodeCommodity_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbParentCodeCommodity.SelectedIndex == 1 && ucProductParent.SelectedProduct != null && ucProductParent.SelectedProduct.Product_ID > 0)
                {
                    // A null Product_Code is checked as 0, which passes the length test. If the
                    // check refuses the parent, lblCode keeps its previous value.
                    if (!ControlLastLevel(ucProductParent.SelectedProduct.Product_Code ?? 0, sender))
                    {
                        lblCode.Content = null;
                        lblCode.Content = ucProductParent.SelectedProduct.Product_Code;
                        chkAuto.IsChecked = false;
                        // The Checked event fires only on a false-to-true change, so chkAuto is
                        // unchecked and rechecked to force chkAuto_Checked to regenerate the code.
                        chkAuto.IsChecked = true;
                    }
                }
                else
                {
                    lblCode.Content = null;
                    chkAuto.IsChecked = false;
                    chkAuto.IsChecked = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Checks and zero-pads the typed child code, then rebuilds the serial. Without a parent,
        /// codes below 100 trigger a warning and a regenerated code.
        /// </summary>
        private void txtCodeCommodity_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtCodeCommodity.Text.Trim() == "")
                    return;
                int x;
                // Text that does not fit an int is rejected with an error and cleared.
                if (!int.TryParse(txtCodeCommodity.Text, out x))
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.CodeNotCorrect", "کد وارد شده صحیح نیست"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    txtCodeCommodity.Text = "";
                    return;
                }
                if (lblCode.Content == null)
                {
                    if (Convert.ToInt32(txtCodeCommodity.Text) < 100)
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.CodeGroupAlarm", "کد سرگروه باید عددی بین 101 تا 999 باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);

                        // The uncheck and recheck makes chkAuto_Checked replace the rejected code.
                        chkAuto.IsChecked = false;
                        chkAuto.IsChecked = true;
                    }
                }
                else
                {
                    // Under a parent shorter than 12 characters the code is padded to 3 digits.
                    // For example, "7" becomes "007" and "42" becomes "042". After the first pad,
                    // "007" is length 3 and skips both later tests.
                    if (lblCode.Content.ToString().Length < 12)
                    {
                        if (Convert.ToInt32(txtCodeCommodity.Text) < 10 && txtCodeCommodity.Text.Trim().Length == 1)
                        {
                            txtCodeCommodity.Text = "00" + txtCodeCommodity.Text;
                        }

                        if (Convert.ToInt32(txtCodeCommodity.Text) < 10 && txtCodeCommodity.Text.Trim().Length == 2)
                        {
                            txtCodeCommodity.Text = "0" + txtCodeCommodity.Text;
                        }

                        else if (Convert.ToInt32(txtCodeCommodity.Text) < 100 && txtCodeCommodity.Text.Trim().Length == 2)
                        {
                            txtCodeCommodity.Text = "0" + txtCodeCommodity.Text;
                        }
                    }
                    else if (lblCode.Content.ToString().Length == 12)
                    {
                        // Under a 12-character parent the value is re-parsed, which drops leading
                        // zeros, and padded to 6 digits. For example, "42" and "0042" both become
                        // "000042".
                        if (Convert.ToInt32(txtCodeCommodity.Text) < 10)
                            txtCodeCommodity.Text = "00000" + Convert.ToInt32(txtCodeCommodity.Text);
                        else if (Convert.ToInt32(txtCodeCommodity.Text) < 100)
                            txtCodeCommodity.Text = "0000" + Convert.ToInt32(txtCodeCommodity.Text);
                        else if (Convert.ToInt32(txtCodeCommodity.Text) < 1000)
                            txtCodeCommodity.Text = "000" + Convert.ToInt32(txtCodeCommodity.Text);
                        else if (Convert.ToInt32(txtCodeCommodity.Text) < 10000)
                            txtCodeCommodity.Text = "00" + Convert.ToInt32(txtCodeCommodity.Text);
                        else if (Convert.ToInt32(txtCodeCommodity.Text) < 100000)
                            txtCodeCommodity.Text = "0" + Convert.ToInt32(txtCodeCommodity.Text);
                    }
                }
                // For example, parent "101" and code "042" give serial "101042"; without a parent,
                // the serial is just the code.
                txtSerialCommodity.Text = (lblCode.Content != null ? lblCode.Content.ToString() : "") + txtCodeCommodity.Text;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region functions
        /// <summary>
        /// Closes only after the user confirms with Yes.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            if (GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Are you Sure Window Close ?", "آیا از بسته شدن پنجره مطمئن هستید ؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
            {
                CloseMethod();
            }
        }

        /// <summary>
        /// Passes this control and true to the main window's closeWin.
        /// </summary>
        private void CloseMethod()
        {
            Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
        }
        /// <summary>
        /// Refuses if Get_auto_Code(999) returns any product. Otherwise, after confirmation, it
        /// fills code and serial with "999", sets the name, the first unit and type index 1, then
        /// calls SaveAllProduct(1).
        /// </summary>
        private void btnService_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int code = 999;
                List<AccountingDataContext.Product> lstAutoCodeProduct = LoadOperation.Get_auto_Code(code);

                if (lstAutoCodeProduct.Count > 0)
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.RepeatCodProductCheckNow", "این کد کالا قبلاً معرفی شده است لطفاً بررسی نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                if (GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoRegisteredServiceProducts", "آیا میخواهید کالاهای خدماتی ثبت گردد؟"), Lang.ChangLanguage("Message.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    txtCodeCommodity.Text = "999";
                    txtSerialCommodity.Text = "999";
                    txtNameCommodity.Text = Lang.ChangLanguage("Message.GoodsServices", "کالاهای خدماتی");
                    cmbUnitOne.SelectedIndex = 0;
                    cmbTypeCommodity.SelectedIndex = 1;
                    // The form fields are set before this call, in the order shown.
                    SaveAllProduct(1);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Mirrors btnService_Click with code 998 and type index 2. An existing product for that
        /// code stops the action with an error.
        /// </summary>
        private void btnServiceCount_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int code = 998;
                List<AccountingDataContext.Product> lstAutoCodeProduct = LoadOperation.Get_auto_Code(code);

                if (lstAutoCodeProduct.Count > 0)
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.RepeatCodProductCheckNow", "این کد کالا قبلاً معرفی شده است لطفاً بررسی نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                if (GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.GoodsRegisteredServiceNumber","آیا میخواهید کالاهای خدماتی تعدادی ثبت گردد؟" ),Lang.ChangLanguage("Header.Message","پیام"),MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    txtCodeCommodity.Text = "998";
                    txtSerialCommodity.Text = "998";
                    txtNameCommodity.Text = Lang.ChangLanguage("General.ProductServicesCount", "کالا های خدماتی تعدادی");
                    cmbUnitOne.SelectedIndex = 0;
                    // Type index 2 separates this entry from the 999 entry, which uses index 1.
                    cmbTypeCommodity.SelectedIndex = 2;
                    SaveAllProduct(1);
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
