/*
 * Saves the edits made on the product form. EditProduct first checks the user's access and the
 * form's input: name and code, the unit chain and conversion ratios, packing options and opening
 * stock. Each failed check shows a message and returns before anything is written. It then builds
 * a new Product from the controls plus fields copied from the stored record, and passes it, with
 * the order-point rows and the results of the Save* helpers, to EditProductProfile. On success it
 * may post an opening-stock document, then writes a log entry and re-binds attachments. Finally it
 * either closes the form or opens the product whose code is one higher. The class fields it relies
 * on, such as productid, productTypeBefore, unitCheck, lstFile, productSearch and isNewProduct,
 * are shared with the other parts of Commodity.
 */
using DevExpress.Xpf.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DataBase;
using Design.Classes;
using Microsoft.Win32;
using System.Data.Linq;
using System.Windows.Controls;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.GartevelMessageBox;
using System.Windows.Input;
using System.Data;
using AccountingDataContext;
using SharedDLL.fld_Control.fld_SearchControl;
namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for Commodity.xaml
    /// </summary>
    public partial class Commodity : UserControl
    {
        /// <summary>
        /// IsNextEdit only matters after a successful save: when true, the form moves on to the
        /// next product by code instead of closing. The checks run in a fixed order, and the first
        /// one that fails ends the method, so the database is never touched on invalid input.
        /// </summary>
        private void EditProduct(bool IsNextEdit = false)
        {
            try
            {
                // Holds the stored code of the product being edited; after saving, code + 1 is
                // used to find the next product to open.
                long productcodenext = 0;
                int? _unitFirstid = null;
                int? _unitSecondid = null;
                int? _unitThirdid = null;
                // In the first unit combo the last item means no unit, so only indexes 0 to
                // Count-2 give an id; with 5 items, index 4 leaves the id null. In the second and
                // third combos, index 0 means no unit instead.
                if (cmbUnitOne.SelectedIndex >= 0 && cmbUnitOne.SelectedIndex < cmbUnitOne.Items.Count - 1)
                    _unitFirstid = Convert.ToInt32((cmbUnitOne.SelectedItem as ComboBoxItem).Tag);

                if (cmbUnitTwo.SelectedIndex > 0)
                    _unitSecondid = Convert.ToInt32((cmbUnitTwo.SelectedItem as ComboBoxItem).Tag);

                if (cmbUnitThree.SelectedIndex > 0)
                    _unitThirdid = Convert.ToInt32((cmbUnitThree.SelectedItem as ComboBoxItem).Tag);

                // Permission 297 is checked here and is also the code passed to SaveLog once the
                // edit is stored.
                if (!DataBase.ClassSettings.CheckAccessUser(297, null))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                if (txtNameCommodity.Text.Trim() == "" || txtCodeCommodity.Text.Trim() == "")
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.EnterNameProductCodeRequired", "وارد کردن نام و کد کالا اجباری است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                // The full code is the label prefix joined to the typed code, so a prefix "12" and
                // a typed "005" are checked as "12005". Any non-null result stops the save.
                if (LoadOperation.Check_Repeat_Code_Name(productid, lblCode.Content + txtCodeCommodity.Text) != null)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.CodeRepeatedGoods", "کد وارد شده برای کالا تکراری است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                // Unit one counts as missing when nothing is selected or its last item is chosen.
                // At least one of the three unit combos must hold a real unit.
                if ((cmbUnitOne.SelectedIndex < 0 || (cmbUnitOne.SelectedIndex == cmbUnitOne.Items.Count - 1)) && (cmbUnitTwo.SelectedIndex <= 0) && (cmbUnitThree.SelectedIndex <= 0))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SelectUnits", "لطفاً واحد کالا را انتخاب نمایید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                // Together with the next check this enforces the chain: a second unit needs a
                // first one, and a third unit needs a second one.
                if ((cmbUnitTwo.SelectedIndex > 0) && (cmbUnitOne.SelectedIndex < 0 || (cmbUnitOne.SelectedIndex == cmbUnitOne.Items.Count - 1)))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.IfTheSecondShouldFirstUnit", "در صورت انتخاب واحد دوم باید واحد اول انتخاب گردد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                if (cmbUnitThree.SelectedIndex > 0 && (cmbUnitTwo.SelectedIndex <= 0))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TreeUnitTwoUnit", "در صورت انتخاب واحد سوم باید واحد دوم انتخاب گردد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                double unit2;
                // The parsed value is thrown away; this only makes sure the ratio text is numeric.
                // The ratio actually saved is read again from the text further down.
                if (cmbUnitTwo.SelectedIndex > 0 && !double.TryParse(txtUnit2.Text, out unit2))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SecondUnitMustEnteredCorrectly", "در صورت انتخاب واحد دوم باید ضریب تبدیل آن صحیح وارد شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                double unit3;
                if (cmbUnitThree.SelectedIndex > 0 && !double.TryParse(txtUnit3.Text, out unit3))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TreeUnitMustEnteredCorrectly", "در صورت انتخاب واحد سوم باید ضریب تبدیل آن صحیح وارد شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                // بررسی اینکه محصول تکراری نباشد
                if(LoadOperation.Check_Repeat_Name_Code(productid, txtNameCommodity.Text) != null)
                {
                    // A repeated name is only a warning: answering Yes lets the save go on, and
                    // only No returns.
                    if(csGartevelMessageBox.Show(Lang.ChangLanguage("Message.NameAlreadyGoodsStore", "کالا با این نام قبلاً ذخیره شده است آیا میخواهید این کالا ذخیره گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                    {
                        return;
                    }
                }
                // unitCheck sets how many unit levels this product must have: 2 requires a second
                // unit, 3 requires a third. The earlier chain check already ensures a third unit
                // implies a second.
                if (unitCheck == 2 && cmbUnitTwo.SelectedIndex <= 0)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TreeUnitMustEnteredCorrectly", "حتما باید برای کالا واحد دومی انتخاب گردد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                if (unitCheck == 3 && cmbUnitThree.SelectedIndex <= 0)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TreeUnitMustEnteredCorrectly", "حتما باید برای کالا واحد سومی انتخاب گردد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                // These three checks compare the ids read at the top. By the chain checks, a
                // second or third id can only be present when the units before it are chosen, so
                // the checks reject any two levels that use the same unit.
                if (_unitSecondid.HasValue && (_unitFirstid == _unitSecondid))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "واحد کالای اول و دوم نباید یکسان باشند"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                if (_unitThirdid.HasValue && _unitFirstid == _unitThirdid)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "واحد کالای اول و سوم نباید یکسان باشند"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                if (_unitThirdid.HasValue && _unitSecondid == _unitThirdid)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "واحد کالای دوم و سوم نباید یکسان باشند"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // Packing mode and multi-unit mode cannot be on together: having either a second
                // or a third unit is enough to block packing.
                if (chkProductPacking.IsChecked == true && (_unitSecondid.HasValue || _unitThirdid.HasValue))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ProductPacking", "امکان فعال بودن ریز بسته بندی و چند واحدی به صورت همزمان نمی باشد."), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // With packing on, one of the two packing types must be chosen and both packing
                // unit titles must be filled in.
                if (chkProductPacking.IsChecked == true)
                {
                    if (rdbProductPacking.IsChecked == false && rdbPaking3Units.IsChecked == false)
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show("نوع ریز بسته بندی را مشخص نمایید.", "", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    if (txtPackingUnit1.Text.Trim() == "" || txtPackingUnit2.Text.Trim() == "")
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show("عناوین واحد اول و دوم در ریز بسته بندی را مشخص نمایید.", "", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                }
                // These stay at zero unless a positive opening quantity is entered. A costumerId
                // above zero is what later triggers the opening-stock document.
                decimal count = 0;
                int costumerId = 0;
                decimal fi_Buy = 0;

                // The opening-stock checks run only when the quantity text parses as a decimal
                // greater than zero; empty, zero or non-numeric text skips them all.
                if (((TextBox)txtFirstCount).Text != null && decimal.TryParse(((TextBox)txtFirstCount).Text, out count) && count > 0)
                {
                    // The configured customer id is used when it is above zero. Otherwise a modal
                    // selection dialog opens with argument 26, and the save aborts if nothing is
                    // chosen in it (SelectCoding <= 0).
                    var code = LoadOperation.Fill_First_Count();
                    if (code.CodeConfig_CustomerID == null || code.CodeConfig_CustomerID <= 0)
                    {
                        Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.winCheckNaghdKon win = new Design.DefinitionsWindows.fld_OperationRegister.fld_Operation.winCheckNaghdKon(26);
                        win.ShowDialog();
                        if (win.SelectCoding <= 0)
                        {
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DefineCodeEftetahie", "برای ثبت موجودی اول دوره باید کد سند افتتاحیه انتخاب شود"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                        costumerId = win.SelectCustomerid;
                    }
                    else
                    {
                        costumerId = code.CodeConfig_CustomerID.Value;
                    }
                    // Index 0 of the store combo means no store, so a real store must be selected.
                    if (!(cmbFirstStore.SelectedIndex > 0))
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SelectStoreFirstProduct", "برای ثبت موجودی اول دوره باید نام انبار را انتخاب نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    // The buy fee only has to parse, so zero is accepted; the parsed value becomes
                    // fi_Buy for the opening document.
                    if (!decimal.TryParse(((TextBox)txtFeeBuy).Text, out fi_Buy))
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SelectStoreFirstProduct", "برای ثبت موجودی اول دوره باید مبلغ فی خرید را وارد کنید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                }

                // An empty serial defaults to the prefix plus the typed code, for example "12" +
                // "005" = "12005". It is written back to the box so the same text is stored as the
                // primary serial.
                if (txtSerialCommodity.Text.Trim() == "")
                    txtSerialCommodity.Text = (lblCode.Content != null? lblCode.Content.ToString() : "") + txtCodeCommodity.Text;

                // For group, model, design and produce, both index 0 and the last item give null;
                // only the items in between map to their Tag ids.
                int? _GroupID = cmbGroupNew.SelectedIndex <= 0 || cmbGroupNew.SelectedIndex >= cmbGroupNew.Items.Count - 1 ? (int?)null : Classes.ClassConvertor.ConvertToint(((ComboBoxItem) cmbGroupNew.SelectedItem).Tag.ToString());
                int? _modelid = cmbModel.SelectedIndex <= 0 || cmbModel.SelectedIndex >= cmbModel.Items.Count - 1 ? (int?)null : Classes.ClassConvertor.ConvertToint(((ComboBoxItem) cmbModel.SelectedItem).Tag.ToString());
                int? _designid = cmbDesign.SelectedIndex <= 0 || cmbDesign.SelectedIndex >= cmbDesign.Items.Count - 1 ? (int?)null : Classes.ClassConvertor.ConvertToint(((ComboBoxItem) cmbDesign.SelectedItem).Tag.ToString());
                int? _produceid = cmbProduce.SelectedIndex <= 0 || cmbProduce.SelectedIndex >= cmbProduce.Items.Count - 1 ? (int?)null : Classes.ClassConvertor.ConvertToint(((ComboBoxItem) cmbProduce.SelectedItem).Tag.ToString());

                // The unit ids are read again with the same rules used at the top: the last item
                // of the first combo, or index 0 of the others, gives null.
                int? _unitFirst = cmbUnitOne.SelectedIndex < 0 || cmbUnitOne.SelectedIndex >= cmbUnitOne.Items.Count - 1 ? (int?)null : Classes.ClassConvertor.ConvertToint(((ComboBoxItem) cmbUnitOne.SelectedItem).Tag.ToString());
                int? _unitSecond = cmbUnitTwo.SelectedIndex <= 0 ? (int?)null : Classes.ClassConvertor.ConvertToint(((ComboBoxItem) cmbUnitTwo.SelectedItem).Tag.ToString());
                int? _unitThird = cmbUnitThree.SelectedIndex <= 0 ? (int?)null : Classes.ClassConvertor.ConvertToint(((ComboBoxItem) cmbUnitThree.SelectedItem).Tag.ToString());

                // The visit value comes from the item's ContentStringFormat, not its Tag.
                int? _showNumber = cmbPerSee.SelectedIndex <= 0 ? (int?)null : Classes.ClassConvertor.ConvertToint(((ComboBoxItem) cmbPerSee.SelectedItem).ContentStringFormat.ToString());

                // The stored record supplies the fields this form does not edit: the three size
                // ids, the code and the parent code.
                Product product = LoadOperation.Fill_Product_ProductID(productid);
                // Keeps grid rows that have an ID above zero, a minimum of zero or more, or a
                // maximum above zero. The list is passed to EditProductProfile as well as copied
                // into the product.
                var lstOrderPoint = ((grdOrderPoint.ItemsSource as List<DataBase.Class.csOrderPoint>).Where(w => w.ID > 0 || w.MinOrderPoint >= 0 || w.MaxOrderPoint > 0)).ToList();


                // A fresh Product is filled in instead of changing the loaded one; Product_ID =
                // productid identifies which row EditProductProfile updates. Company and USID are
                // fixed at 1.
                Product product2 = new Product();
                product2.Product_Company_ID = 1;
                product2.Product_ID = productid;
                product2.Product_USID = 1;
                product2.Product_GroupID = _GroupID;
                product2.Product_ModelID = _modelid;
                product2.Product_DesignID = _designid;
                product2.Product_ProduceID = _produceid;
                product2.Product_UnitFirst_ID = _unitFirst;
                product2.Product_UnitSecond = _unitSecond;
                product2.Product_UnitThird = _unitThird;
                product2.Product_SizeFirstID = product.Product_SizeFirstID;
                product2.Product_SizeSecondID = product.Product_SizeSecondID;
                product2.Product_SizeThirdID = product.Product_SizeThirdID;
                product2.Product_Name = txtNameCommodity.Text;

                // A ratio typed as exactly "0" is stored as 1, and any other text is converted as
                // is: "0" gives 1.0 and "12" gives 12.0.
                product2.Product_RatioSecondTofirst = txtUnit2.Text == "0" ? Classes.ClassConvertor.ConvertToDouble("1") : Classes.ClassConvertor.ConvertToDouble(txtUnit2.Text);
                product2.Product_RatioThirdToSecond = txtUnit3.Text == "0" ? Classes.ClassConvertor.ConvertToDouble("1") : Classes.ClassConvertor.ConvertToDouble(txtUnit3.Text);
                productcodenext = product.Product_Code ?? 0;
                product2.Product_Code = product.Product_Code;
                product2.Product_ParentCode = product.Product_ParentCode;
                product2.Product_DuesPercent = Classes.ClassConvertor.ConvertToDouble(txtAvarez.Text);
                product2.Product_TaxPercent =  Classes.ClassConvertor.ConvertToDouble(txtTax.Text);
                product2.Product_PrimerySerial = txtSerialCommodity.Text;
                product2.Product_PrimeryFiSale = Classes.ClassConvertor.ConvertTodecimal(((TextBox)txtFiSale).Text);
                product2.Product_LastFeeBuy = Classes.ClassConvertor.ConvertTodecimal(((TextBox)txtFeeBuy).Text);
                product2.Product_VisitorPercent = Classes.ClassConvertor.ConvertToDouble(txtVisitor.Text);
                product2.Product_MinOrderPoint = Classes.ClassConvertor.ConvertToDouble(txtMinPointInformation.Text);
                product2.Product_MaxOrderPoint = Classes.ClassConvertor.ConvertToDouble(txtMaxPointInformation.Text);
                // The default display unit comes from the selected item's Tag, and falls back to 1
                // when nothing is selected.
                product2.Product_DefaultUnitShow = cmbDefaulUnit.SelectedItem != null?int.Parse( (cmbDefaulUnit.SelectedItem as ComboBoxItem).Tag.ToString()) : 1;
                product2.Product_GuaranteeDuration = Classes.ClassConvertor.ConvertToint(txtGuaranteeInformation.Text);
                product2.Product_LatinName = txtNameLatin.Text;
                product2.Product_ShortName = txtNameSummery.Text;
                product2.Product_Type = Convert.ToInt32((cmbTypeCommodity.SelectedItem as ComboBoxItem).ContentStringFormat.ToString());
                product2.Product_MarkTitle = txtMark.Text;
                product2.Product_MinDegree = Classes.ClassConvertor.ConvertToDouble(txtMinTemperature.Text);
                product2.Product_MaxDegree =  Classes.ClassConvertor.ConvertToDouble(txtMaxemperature.Text);
                product2.Product_Visit = _showNumber;
                // Size text is parsed as a whole number and then stored as a double; empty text
                // gives 0.
                product2.Product_Size = Convert.ToDouble((txtSizeProduct.Text != "" ? Convert.ToInt64(txtSizeProduct.Text) : 0));
                product2.Product_KeepDescription = txtDescriptionInformation.Text;
                product2.Product_Description = txtDescription.Text;
                product2.Product_DateSet = DateTime.Now;
                product2.Product_UseSerialAll = chkSerial.IsChecked;
                // Empty weight or minimum-value text is stored as 0; any other text goes through
                // decimal.Parse.
                product2.Product_MaxWeight = ((TextBox)txtMaxWeight).Text != "" ? decimal.Parse(((TextBox)txtMaxWeight).Text) : 0;
                product2.Product_MinimumValue = ((TextBox)txtMinimumValue).Text != "" ? decimal.Parse(((TextBox)txtMinimumValue).Text) : 0;

                // The packing type flags and titles are taken straight from the radio buttons and
                // text boxes.
                product2.Product_Packing = rdbProductPacking.IsChecked;
                product2.Product_PackingThreeUnits = rdbPaking3Units.IsChecked;
                product2.Product_PackingUnitOne = txtPackingUnit1.Text;
                product2.Product_PackingUnitTwo = txtPackingUnit2.Text;

                // Records who made the last edit and when, using the shared static user id.
                product2.Product_LastUSIDEdit = SharedDLL.SharedClassStatic.USID;
                product2.Product_LastEditDate = DateTime.Now;


                // productTypeBefore holds the type the form was loaded with. A different type is
                // accepted only when CheckTypeProductInEdit returns null or 0. This check runs
                // after product2 is built but before anything is written.
                if (productTypeBefore != Convert.ToInt32((cmbTypeCommodity.SelectedItem as ComboBoxItem).ContentStringFormat.ToString()))
                {
                    int? typeInEdit = LoadOperation.CheckTypeProductInEdit(productid);
                    if (typeInEdit != null && typeInEdit != 0)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ChangesProductQuestionSuccessful", "امکان ویرایش نوع کالا وجود ندارد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                }

                // C# evaluates arguments from left to right, so each Save* helper runs in the
                // order listed before EditProductProfile starts. The returned id is treated as
                // success only when it is above zero.
                int InsertId = new DataBase.SaveToDatabase.InsertEditProduct().EditProductProfile(product2, lstOrderPoint, SaveFiSale(product2), SaveSerials(product2), SaveImage(), SaveDiscount(product2), saveOrderPiont(product2),SaveAttribute(product2),SaveCombination(product2),SaveProductDescription(product2));

                // When the form was opened from a product search, that search is re-run to refresh
                // its list; otherwise the returned id is kept in idSaveProduct.
                if(productSearch != null)
                    productSearch.searchProduct();
                else
                    idSaveProduct = InsertId;

                // The change flag is set right after the call, before the returned id is checked.
                ucEditCommodity.flagisChange = true;

                if (InsertId > 0)
                {
                    decimal v = 0;
                    // An opening-stock document is posted only when a customer was resolved above,
                    // which needs a positive opening quantity. The store id comes from the
                    // selected store's Tag.
                    if (costumerId > 0)
                    {
                        v = SaveFactorEftetahie(costumerId, InsertId, count, int.Parse((cmbFirstStore.SelectedItem as ComboBoxItem).Tag.ToString()), fi_Buy);
                    }
                    DataBase.ClassSettings new_ClassSettings = new DataBase.ClassSettings();
                    // Logs the edit under permission code 297 for productid.
                    new_ClassSettings.SaveLog(297, productid);
                    // Re-binds the files in lstFile to the saved product id, with type 11.
                    new ClassAttachmentFile().EditFileAttach(lstFile, InsertId, 11, false);
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ChangesProductQuestionSuccessful", "اعمال تغییرات کالای مورد نظر با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    // An existing product edited without IsNextEdit closes the form. A new
                    // product, or a call with IsNextEdit, looks up the next product by code
                    // instead.
                    if(!isNewProduct && IsNextEdit == false)
                        CloseMethod();
                    else
                    {
                        var productList = new Product();
                        // A separate data context is opened only for this lookup, and the using
                        // block disposes it.
                        using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                        {
                            // Finds the product with the next code, skipping recycled ones
                            // (Recycle null or false); for example code 1040 looks for 1041. If
                            // none exists, the current form stays open.
                            productList = db.Products.Where(w => w.Product_Code == (productcodenext + 1) && (w.Product_Recycle == null || w.Product_Recycle == false)).FirstOrDefault();
                        }
                        if(productList != null)
                        {
                            // Opens the next product with the same form, passing true as the last
                            // argument. The current window is closed before the new one is opened.
                            Commodity win = new Commodity(productList.Product_ID, null, null, true);
                            Classes.StaticVariable.mainWindows.closeWin(this, true);
                            Classes.StaticVariable.mainWindows.openWindowModel(win);
                        }
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // An exception from any step, including the database call, is passed to the shared
                // exception handler, so the form stays open.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// The edit button saves with IsNextEdit left false, so an existing product closes after
        /// saving.
        /// </summary>
        private void btnEditCommodity_Click_1(object sender, RoutedEventArgs e)
        {
            EditProduct();
        }
        /// <summary>
        /// Lets Return insert a line break in the description box.
        /// </summary>
        private void txtDescriptionInformation_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Assigning Text moves the caret, so its position is taken first and then set
                    // one past the inserted character.
                    int caretPosition = (sender as TextBox).CaretIndex;
                    // Return inserts "\r" at the caret of the sender's text, and the result is
                    // written back into the box that received the key.
                    (sender as TextBox).Text = (sender as TextBox).Text.Insert(caretPosition, "\r");
                    (sender as TextBox).CaretIndex = caretPosition + 1;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Moves keyboard focus from the focused element to the next one in tab order. Nothing
        /// happens when the focused element is not a UIElement.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                var tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                var elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Same as GoToNextTab but moves focus to the previous element in tab order.
        /// </summary>
        private void GoToPreviousTab()
        {
            try
            {
                var tRequest = new TraversalRequest(FocusNavigationDirection.Previous);
                var elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
