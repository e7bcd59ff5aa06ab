/*
 * Adds special records (discount, dues, tax) and handles unit, attribute-grid and delete events
 * for the commodity form. Each special button follows the same order: check that its fixed serial
 * is not already used, check that code 999 exists, ask for confirmation, fill the form fields with
 * fixed values, and call SaveAllProduct(1). Changes to the unit combos rebuild the default-unit
 * list through LoadComboDisplayUnit, and attribute grid, combo and checkbox events all route to
 * AddAttrProductName. Deletion checks a user access right before deleting and, on success,
 * refreshes the edit list and closes the form.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using DataBase.GetFromDatabase;
using DataBase.SaveToDatabase;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass.fld_Attribute;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;
using System.Collections.Generic;
using DataBase;
using SharedDLL.AsanMessageBox;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for Commodity.xaml
    /// </summary>
    public partial class Commodity : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Adds the discount record with serial 999123, built as code "999" plus "123". It does
        /// nothing if that serial already exists or if code 999 is not yet defined.
        /// </summary>
        private void btnDiscount_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A non-empty result means serial 999123 is already in use, so the user is warned
                // and nothing is saved.
                List<Product> lst = LoadOperation.Get_auto_Code(999123);

                if (lst.Count > 0)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.RepeatCodProductCheckNow", "این کد کالا قبلاً معرفی شده است لطفاً بررسی نمایید"),
                        Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);

                    return;
                }

                // At least one product must come back for code 999 before a discount can be added;
                // an empty list stops the method with an error message.
                List<Product> Data = LoadOperation.Get_auto_Code(999);
                if (Data.Count <= 0)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.IntroduceDiscountsMustFirst", "برای معرفی تخفیف ابتدا باید کد 999 را تعریف کنید"),
                        Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);

                    return;
                }
                // Answering No leaves the form untouched, and nothing is saved.
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.WouldYouOff", "آیا میخواهید تخفیف ثبت گردد؟"),Lang.ChangLanguage("Header.Message", "پیام"),
                    MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // These assignments overwrite whatever the user had typed in the code, serial,
                    // name, unit and type fields with fixed values before SaveAllProduct(1) runs.
                    // The serial "999123" is the same value checked at the top of the method.
                    lblCode.Content = "999";
                    txtCodeCommodity.Text = "123";
                    txtSerialCommodity.Text = "999123";
                    txtNameCommodity.Text = Lang.ChangLanguage("General.DisFac", "تخفیف");
                    cmbUnitOne.SelectedIndex = 0;
                    cmbTypeCommodity.SelectedIndex = 3;

                    SaveAllProduct(1);
                }
            }
            catch (Exception err)
            {
                // Errors from the lookups or the save are passed to ClassExceptions.exeption with
                // an empty string, so the click handler returns normally and does not rethrow.
                SharedDLL.ClassExceptions.exeption(err, "");
            }
        }

        /// <summary>
        /// Follows the same check, confirm, fill and save steps as the discount button, using
        /// serial 999140 ("999" plus "140") and type index 4.
        /// </summary>
        private void btnDues_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Fails early if serial 999140 already exists.
                List<Product> lst = LoadOperation.Get_auto_Code(999140);

                if (lst.Count > 0)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.RepeatCodProductCheckNow", "این کد کالا قبلاً معرفی شده است لطفاً بررسی نمایید"),
                        Lang.ChangLanguage("Message.Error", " خطا"), MessageBoxButton.OK, MessageBoxImage.Error);

                    return;
                }

                // Like the discount path, this requires code 999 to exist; only the message key
                // differs.
                List<Product> Data = LoadOperation.Get_auto_Code(999);
                if (Data.Count <= 0)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ComplicationsShouldFirst", "برای معرفی عوارض ابتدا باید کد 999 را تعریف کنید"),
                        Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);

                    return;
                }
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouRecordedEvents", "آیا میخواهید عوارض ثبت گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"),
                    MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    lblCode.Content = "999";
                    txtCodeCommodity.Text = "140";
                    txtSerialCommodity.Text = "999140";
                    txtNameCommodity.Text = Lang.ChangLanguage("General.Dues", "عوارض");
                    cmbUnitOne.SelectedIndex = 0;
                    cmbTypeCommodity.SelectedIndex = 4;

                    SaveAllProduct(1);
                }
            }
            catch (Exception err)
            {
                SharedDLL.ClassExceptions.exeption(err, "");
            }
        }

        /// <summary>
        /// Follows the same steps as the discount and dues buttons, using serial 999141 ("999" plus
        /// "141") and type index 5.
        /// </summary>
        private void btnTax_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Fails early if serial 999141 already exists.
                List<Product> lst = LoadOperation.Get_auto_Code(999141);

                if (lst.Count > 0)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.RepeatCodProductCheckNow", "این کد کالا قبلاً معرفی شده است لطفاً بررسی نمایید"),
                        Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);

                    return;
                }
                List<Product> Data = LoadOperation.Get_auto_Code(999);
                if (Data.Count <= 0)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.IntroduceTaxMustFirst", "برای معرفی مالیات ابتدا باید کد 999 را تعریف کنید"),
                        Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);

                    return;
                }
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTaxRecords", "آیا میخواهید مالیات ثبت گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"),
                    MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    lblCode.Content = "999";
                    txtCodeCommodity.Text = "141";
                    txtSerialCommodity.Text = "999141";
                    txtNameCommodity.Text = Lang.ChangLanguage("General.Tax", "مالیات");
                    cmbUnitOne.SelectedIndex = 0;
                    cmbTypeCommodity.SelectedIndex = 5;

                    SaveAllProduct(1);
                }
            }
            catch (Exception err)
            {
                SharedDLL.ClassExceptions.exeption(err, "");
            }
        }

        /// <summary>
        /// Sets txbUnitAshantun according to which entry of cmbProduct is chosen. Index 0 uses
        /// cmbPerBuy, index 1 uses the selected product's units, and any other index leaves the
        /// text unchanged.
        /// </summary>
        private void cmbProduct_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                if (cmbProduct.SelectedIndex == 0)
                {
                    // Takes the content of the last cmbPerBuy item, and uses an empty string when
                    // the combo has no items.
                    txbUnitAshantun.Text = cmbPerBuy.Items.Count > 0 ? (cmbPerBuy.Items[cmbPerBuy.Items.Count - 1] as ComboBoxItem).Content.ToString() : "";
                }
                else if (cmbProduct.SelectedIndex == 1)
                {
                    // When the selected product's ID is 0, the method returns and the previous
                    // text stays as it was.
                    if (ProductFrm.SelectedProduct.Product_ID == 0)
                        return;

                    // Uses the highest unit that is set, trying third, then second, then first.
                    // The chosen ID is matched against each lstUnit1 Tag converted to int. For
                    // example, if the third unit is null and the second is 5, the text becomes the
                    // content of the lstUnit1 entry tagged 5. If no entry matches, FirstOrDefault
                    // gives null, and an empty string is used only when all three unit IDs are
                    // null.
                    txbUnitAshantun.Text = ProductFrm.SelectedProduct.Product_UnitThird != null ?
                        (lstUnit1.Where(w => Convert.ToInt32(w.Tag) == ProductFrm.SelectedProduct.Product_UnitThird).Select(s => s.Content.ToString()).FirstOrDefault()) :

                        ProductFrm.SelectedProduct.Product_UnitSecond != null ?
                        (lstUnit1.Where(w => Convert.ToInt32(w.Tag) == ProductFrm.SelectedProduct.Product_UnitSecond).Select(s => s.Content.ToString()).FirstOrDefault()) :

                        ProductFrm.SelectedProduct.Product_UnitFirst_ID != null ?
                        (lstUnit1.Where(w => Convert.ToInt32(w.Tag) == ProductFrm.SelectedProduct.Product_UnitFirst_ID).Select(s => s.Content.ToString()).FirstOrDefault()) : "";
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void grdAttribute_BeginningEdit_1(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                // Cancels editing of colintValue for any selected row whose AttType is not 2.
                // Other columns, and edits made with no row selected, are not blocked.
                if (e.Column == colintValue && grdAttribute.SelectedIndex > -1 && (grdAttribute.SelectedItem as csProductAttribute).AttType != 2)
                {
                    e.Cancel = true;
                    return;
                }


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void grdAttribute_CellEditEnding_1(object sender, DataGridCellEditEndingEventArgs e)
        {
            // Only edits that end in colintValue rebuild the attribute-based name.
            if (e.Column == colintValue)
            {
                AddAttrProductName();
            }
        }

        private void cmbMulti_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            AddAttrProductName();
        }

        private void chk_Checked_1(object sender, RoutedEventArgs e)
        {
            AddAttrProductName();
        }

        private void chk_Unchecked_1(object sender, RoutedEventArgs e)
        {
            AddAttrProductName();
        }

        private void btnReplaceName_Click_1(object sender, RoutedEventArgs e)
        {
            // An empty generated name leaves the commodity name unchanged.
            if (txbAttrProductName.Text != "")
            {
                txtNameCommodity.Text = txbAttrProductName.Text;
            }
        }

        private void cmbDefaulUnit_DropDownOpened_1(object sender, EventArgs e)
        {
            try
            {
                // The list is rebuilt each time the drop-down opens, so it matches the current
                // selections in the three unit combos.
                LoadComboDisplayUnit();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Rebuilds cmbDefaulUnit from the selections in the first, second and third unit combos.
        /// Each unit that is added becomes the selection in turn, so the last unit present ends up
        /// as the default.
        /// </summary>
        public void LoadComboDisplayUnit()
        {
            // The list is cleared first so repeated calls do not add duplicate entries.
            cmbDefaulUnit.Items.Clear();

            // The first unit is copied only when something is selected and it is not the last item
            // of cmbUnitOne. For example, with 5 items, indexes 0 to 3 qualify and index 4 does
            // not.
            if (cmbUnitOne.SelectedIndex > -1 && cmbUnitOne.SelectedIndex < cmbUnitOne.Items.Count - 1)
            {
                cmbDefaulUnit.Items.Add(new ComboBoxItem()
                {
                    Content = (cmbUnitOne.SelectedItem as ComboBoxItem).Content,
                    Tag = (cmbUnitOne.SelectedItem as ComboBoxItem).Tag
                });
                cmbDefaulUnit.SelectedIndex = 0;
            }

            // For the second and third combos, index 0 counts as "no unit", so only indexes above
            // 0 are copied.
            if (cmbUnitTwo.SelectedIndex > 0)
            {
                cmbDefaulUnit.Items.Add(new ComboBoxItem()
                {
                    Content = (cmbUnitTwo.SelectedItem as ComboBoxItem).Content,
                    Tag = (cmbUnitTwo.SelectedItem as ComboBoxItem).Tag
                });
                cmbDefaulUnit.SelectedIndex = 1;
            }

            if (cmbUnitThree.SelectedIndex > 0)
            {
                cmbDefaulUnit.Items.Add(new ComboBoxItem()
                {
                    Content = (cmbUnitThree.SelectedItem as ComboBoxItem).Content,
                    Tag = (cmbUnitThree.SelectedItem as ComboBoxItem).Tag
                });
                cmbDefaulUnit.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// Refreshes the default-unit list, then enforces the unitCheck level. A value above 1
        /// requires a second unit, a value of exactly 3 also requires a third, and 0 or 1 skips
        /// both checks.
        /// </summary>
        private void ChangUnit(object sender, SelectionChangedEventArgs e)
        {
          
            LoadComboDisplayUnit();

            if (unitCheck > 0)
            {
                if (unitCheck > 1)
                {
                    // If the second unit has been reset to index 0, the user is warned and the
                    // combo is put back to unitIndexTwo.
                    if (cmbUnitTwo.SelectedIndex == 0)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TreeUnitMustEnteredCorrectly", "حتما باید برای کالا واحد دومی انتخاب گردد"),
                            Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        cmbUnitTwo.SelectedIndex = unitIndexTwo;
                    }

                }
                if (unitCheck == 3)
                {
                    // If the third unit has been reset to index 0, the user is warned and the
                    // combo is put back to unitIndexThree.
                    if (cmbUnitThree.SelectedIndex == 0)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TreeUnitMustEnteredCorrectly", "حتما باید برای کالا واحد سومی انتخاب گردد"),
                            Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        cmbUnitThree.SelectedIndex = unitIndexThree;
                    }

                }
            }

        }

        private void btnDeleteCommodity_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // DeleteMethod has its own try/catch, so this outer catch only sees errors raised
                // outside it.
                DeleteMethod();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void DeleteMethod()
        {
            try
            {
                // Users without access right 298 are told they have no access, and nothing is
                // deleted.
                if (!ClassSettings.CheckAccessUser(298))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"),
                        MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                InsertEditProduct SavingOperation = new InsertEditProduct();

                // Deletes by productid and ProductName. The returned flag decides whether the
                // follow-up steps run, and a false result leaves the form open with no further
                // action here.
                bool flag = SavingOperation.DeleteProduct(productid, ProductName);

                if (flag)
                {
                    // The static flag on ucEditCommodity is set before the search on the
                    // uceditcommodity instance is re-run, so the edit list reflects the deletion.
                    // The form is then closed.
                    ucEditCommodity.flagisChange = true;
                    uceditcommodity.SearchProduct.searchProduct();

                    CloseMethod();

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
