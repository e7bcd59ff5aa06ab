/*
 * Fills the Commodity window's product form with one stored product so the user can view, edit or
 * delete it. LoadProduct fetches the product, its parent, serials, discounts, pictures,
 * attributes, combinations and description rows in one GetProductDetailForEdit call through out
 * parameters. It then copies each part into grids, combo boxes, text boxes and list boxes, in
 * region order. It also sets window fields that the rest of the class shares: ProductName,
 * productTypeBefore, unitCheck, unitIndexTwo, unitIndexThree, lstcombination and lstFile.
 * Combinations, serials, discounts and pictures are appended to whatever those lists already hold.
 * Any exception goes to ClassExceptions.exeption, so a failure part way leaves the form partly
 * filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using AsanControls;
using DataBase.Class;
using DataBase.GetFromDatabase;
using DevExpress.Xpf.Grid;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Attribute;
using SharedDLL.fld_ControlClass.fld_Product;
using SharedDLL.fld_ControlClass.classes;
using ClassUserOptions = DataBase.Class.ClassUserOptions;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for Commodity.xaml
    /// </summary>
    public partial class Commodity
    {
        #region LoadProductByID

        /// <summary>
        /// LoadProduct
        /// </summary>
        /// <param name="idProduct">idProduct</param>
        private void LoadProduct(int idProduct)
        {
            // The id is read back through this anonymous object, both for the detail query and for
            // the usage checks further down.
            var databaseProductId = new
            {
                idProduct = idProduct
            };
            try
            {
                // Puts the window into existing-product mode: edit and delete are shown and both
                // save buttons are hidden. This happens before the lookup, so it holds even when
                // no product is found.
                btnEditCommodity.Visibility = Visibility.Visible;
                btnDeleteCommodity.Visibility = Visibility.Visible;
                btnSaveCommodity.Visibility = Visibility.Collapsed;
                btnSaveNewCommodity.Visibility = Visibility.Collapsed;
                // These initial objects only satisfy the declarations, because every out argument
                // is assigned again by GetProductDetailForEdit.
                var products = new Product();
                var parentProduct = new Product();
                var picProduct = new List<ProductPicture>();
                var feeSale = new List<FactorDetail>();
                var subProductFiSales = new List<SubSaleFiProduct>();
                var productAttributes = new List<ProductAttribute>();
                var productSerial = new List<SubProductSerial>();
                var productDiscounts = new List<ProductDiscount>();
                var productCombinations = new List<Combination>();
                var productDetailDoConnectionDesc = new List<ProductDescription>();
                // One query returns every related set this method needs. The product id is the
                // only input, and all results arrive through the out parameters.
                var result = new GetTableFromDataBase().GetProductDetailForEdit(databaseProductId.idProduct, out products, out parentProduct, out feeSale, out subProductFiSales,out productSerial,out productDiscounts, out picProduct, out productAttributes, out productCombinations, out productDetailDoConnectionDesc);
                // A null product leaves every field below untouched, with edit and delete visible
                // but not enabled here.
                if (products != null)
                {
                    btnEditCommodity.IsEnabled = true;
                    btnDeleteCommodity.IsEnabled = true;
                    // Keeps the loaded name in the ProductName member.
                    ProductName = products.Product_Name;

                    #region Combination

                    // The attribute values are loaded once and shared by all combinations. Each of
                    // a combination's three value ids is then resolved to its display string by
                    // first match, and an id with no match gives null.
                    List<AttributeValue> attributeValue = reposit.GetAttributeValue();
                    foreach (Combination productCombination in productCombinations)
                    {
                        var comboDetail = new csCombination();
                        comboDetail.AttValue1 = productCombination.Combination_AttValue1;
                        comboDetail.AttValue2 = productCombination.Combination_AttValue2;
                        comboDetail.AttValue3 = productCombination.Combination_AttValue3;
                        comboDetail.StrAttValue1 = attributeValue.Where(w=>w.AttributeVlue_ID == productCombination.Combination_AttValue1)
                            .Select(w=> w.AttributeVlue_StringValue).FirstOrDefault();
                        comboDetail.StrAttValue2 = attributeValue.Where(w => w.AttributeVlue_ID == productCombination.Combination_AttValue2)
                            .Select(w => w.AttributeVlue_StringValue).FirstOrDefault();
                        comboDetail.StrAttValue3 = attributeValue.Where(w => w.AttributeVlue_ID == productCombination.Combination_AttValue3)
                            .Select(w => w.AttributeVlue_StringValue).FirstOrDefault();
                        comboDetail.BasePrice = productCombination.Combination_BasePrice;
                        comboDetail.LastPrice = productCombination.Combination_FinalPrice;
                        comboDetail.PercentDiscount = productCombination.Combination_PercentDiscount;
                        comboDetail.PriceDiscount = productCombination.Combination_PriceDiscount;
                        lstcombination.Add(comboDetail);
                    }
                    // Clearing ItemsSource first forces the grid to rebind. Assigning the same
                    // list instance again would not refresh it.
                    grdCombination.ItemsSource = null;
                    grdCombination.ItemsSource = lstcombination;
                    #endregion

                    #region ProductAttribiute
                    // grdAttribute must already be bound to a List<csProductAttribute>. Otherwise
                    // the cast gives null, the Where call in the loop throws, and the catch ends
                    // loading.
                    var attribute = grdAttribute.ItemsSource as List<csProductAttribute>;
                    foreach (ProductAttribute productAttribute in productAttributes)
                    {
                        // Stored attributes are matched to grid rows by attribute id. A stored
                        // attribute with no matching row is skipped.
                        var productAttribuete = attribute.Where(w => w.idAtt == productAttribute.ProductAttribute_Attribute_ID)
                            .FirstOrDefault();
                        if (productAttribuete != null)
                        {
                            // Null stored values become 0 and false, so the grid row never holds
                            // nulls for these two.
                            productAttribuete.intValue = productAttribute.ProductAttribute_intValue ?? 0;
                            productAttribuete.boolvalue = productAttribute.ProductAttribute_BoolValue ?? false;
                            productAttribuete.idProductAttribute = productAttribute.ProductAttribute_ID;
                            // The chosen value is the first entry in the row's lstValue whose Tag
                            // parses to the stored value id. Tags must be integer strings, because
                            // int.Parse throws on anything else.
                            if (productAttribute.ProductAttribute_AttributeValue_ID != null)
                                productAttribuete.SelectValue = productAttribuete.lstValue.Where(w =>
                                    w.Tag != null
                                    &&
                                    int.Parse(w.Tag.ToString()) ==
                                    productAttribute.ProductAttribute_AttributeValue_ID).FirstOrDefault();
                        }


                    }
                    grdAttribute.ItemsSource = null;
                    grdAttribute.ItemsSource = attribute;
                    #endregion

                    #region ProductDetail

                    #region Group
                    // The group combo is scanned until the first Button item, which ends the scan.
                    // Every ComboBoxItem before it whose Tag converts to the group id becomes
                    // selected, so a later duplicate wins. Items must be either Buttons or
                    // ComboBoxItems, because the as cast gives null for anything else.
                    if (products.Product_GroupID != null)
                    {
                        foreach (object item in cmbGroupNew.Items)
                        {
                            if (item is Button)
                            {
                                break;
                            }
                            else
                            {
                                if ((item as ComboBoxItem).Tag != null)
                                {
                                    if (Convert.ToInt32((item as ComboBoxItem).Tag) == products.Product_GroupID)
                                        cmbGroupNew.SelectedItem = item;

                                }
                            }

                        }
                    }

                    #endregion

                    #region Model
                    // Selects the model the same way: stop at a Button and select the ComboBoxItem
                    // whose Tag equals the model id.
                    if (products.Product_ModelID != null)
                    {
                        foreach (object item in cmbModel.Items)
                        {
                            if (item is Button)
                                break;
                            if ((item as ComboBoxItem).Tag != null)
                            {
                                if (Convert.ToInt32((item as ComboBoxItem).Tag) == products.Product_ModelID)
                                    cmbModel.SelectedItem = item;
                            }

                        }
                    }

                    #endregion

                    #region Designe
                    // Same Button-terminated scan, here for the design id.
                    if (products.Product_DesignID != null)
                    {
                        foreach (object item in cmbDesign.Items)
                        {
                            if (item is Button)
                            {
                                break;
                            }
                            else
                            {
                                if ((item as ComboBoxItem).Tag != null)
                                {
                                    if (Convert.ToInt32((item as ComboBoxItem).Tag) == products.Product_DesignID)
                                        cmbDesign.SelectedItem = item;
                                }
                            }
                        }
                    }
                    #endregion

                    #region Producer
                    // Same Button-terminated scan, here for the producer id.
                    if (products.Product_ProduceID != null)
                    {
                        foreach (object item in cmbProduce.Items)
                        {
                            if (item is Button)
                            {
                                break;
                            }
                            else
                            {
                                if ((item as ComboBoxItem).Tag != null)
                                {
                                    if (Convert.ToInt32((item as ComboBoxItem).Tag) == products.Product_ProduceID)
                                        cmbProduce.SelectedItem = item;
                                }
                            }
                        }
                    }
                    #endregion

                    #region CodingCms
                    // An existing product's code is shown read-only. The automatic-code panel and
                    // the parent-code combo are hidden, so the code cannot be regenerated here.
                    txtCodeCommodity.Text = products.Product_Code.ToString();
                    txtCodeCommodity.IsReadOnly = true;
                    stpAuto.Visibility = Visibility.Collapsed;
                    cmbParentCodeCommodity.Visibility = Visibility.Collapsed;
                    #endregion

                    #region ParentCode
                    // The parent is shown in a label built in code and placed at row 1, column 2
                    // of grdIdentify. For example, parent "Pen" with code 1203 shows "Pen 1203".
                    // Hiding the search button stops the parent from being changed.
                    var lblParent = new Label();
                    if (parentProduct != null)
                    {

                        lblParent.Content = parentProduct.Product_Name + " " + parentProduct.Product_Code;
                        lblParent.HorizontalAlignment = HorizontalAlignment.Left;
                        lblParent.VerticalAlignment = VerticalAlignment.Center;
                        Grid.SetRow(lblParent, 1);
                        Grid.SetColumn(lblParent, 2);
                        grdIdentify.Children.Add(lblParent);
                        btnSearchProduct.Visibility = Visibility.Collapsed;
                    }
                    #endregion

                    txtSerialCommodity.Text = products.Product_PrimerySerial;
                    txtNameCommodity.Text = products.Product_Name;
                    txtNameSummery.Text = products.Product_ShortName;
                    txtNameLatin.Text = products.Product_LatinName;
                    txtMark.Text = products.Product_MarkTitle;
                    // "#,##" adds group separators, so 1234567 shows as "1,234,567". A zero value
                    // also formats to an empty string, the same as null.
                    txtFiSale.Text = products.Product_PrimeryFiSale == null ? "" : products.Product_PrimeryFiSale.Value.ToString("#,##");
                    txtFeeBuy.Text = products.Product_LastFeeBuy == null ? "" : products.Product_LastFeeBuy.Value.ToString("#,##");
                    // The type item is found by comparing its ContentStringFormat with the type
                    // number as text, so type 2 selects the item whose ContentStringFormat is "2".
                    // No match selects nothing.
                    cmbTypeCommodity.SelectedItem = cmbTypeCommodity.Items.Cast<ComboBoxItem>().Where(w => w.ContentStringFormat == products.Product_Type.ToString()).FirstOrDefault();
                    // Keeps the type as loaded in a window field, with null stored as 0.
                    productTypeBefore = products.Product_Type ?? 0;
                    // Nullable ToString with no format is used, so a tax of 9 shows as "9" and
                    // null shows as an empty box.
                    txtTax.Text = products.Product_TaxPercent.HasValue ? products.Product_TaxPercent.ToString() : "";
                    txtAvarez.Text = products.Product_DuesPercent.HasValue ? products.Product_DuesPercent.ToString() : "";
                    txtVisitor.Text = products.Product_VisitorPercent.HasValue ? products.Product_VisitorPercent.ToString() : "";
                    chkSerial.IsChecked = products.Product_UseSerialAll;
                    rdbProductPacking.IsChecked = products.Product_Packing;
                    #region Packing
                    rdbPaking3Units.IsChecked = products.Product_PackingThreeUnits;
                    txtPackingUnit1.Text = products.Product_PackingUnitOne;
                    txtPackingUnit2.Text = products.Product_PackingUnitTwo;
                    // "#.##" keeps at most two decimals and drops a leading zero, so 0.5 shows as
                    // ".5". The Information region writes this box again with one decimal.
                    txtMaxWeight.Text = products.Product_MaxWeight == null ? "" : products.Product_MaxWeight.Value.ToString("#.##");
                    // Either packing option turns on the packing checkbox and enables its panel.
                    // With neither option set, both keep their current state.
                    if (rdbPaking3Units.IsChecked == true || rdbProductPacking.IsChecked == true)
                    {
                        stpProductPacking.IsEnabled = true;
                        chkProductPacking.IsChecked = true;
                    }
                    #endregion
                    #region Currency
                    // The first unit uses the same Button-terminated scan. unitCheck is set to 1
                    // for each item scanned before the Button. The second and third units below
                    // raise it to 2 or 3, so it ends at the highest unit level found.
                    foreach (object item in cmbUnitOne.Items)
                    {
                        if (item is Button)
                        {
                            break;
                        }
                        else
                        {
                            if ((item as ComboBoxItem).Tag != null)
                            {
                                if (Convert.ToInt32((item as ComboBoxItem).Tag) == products.Product_UnitFirst_ID)
                                    cmbUnitOne.SelectedItem = item;

                            }
                        }
                        unitCheck = 1;
                    }

                    if (products != null)
                    {
                        // These two loops have no Button stop, so every item in cmbUnitTwo and
                        // cmbUnitThree must be a ComboBoxItem. A null second unit still walks the
                        // items but matches none.
                        if (products.Product_UnitSecond != 0)
                        {
                            foreach (object item in cmbUnitTwo.Items)
                            {

                                if ((item as ComboBoxItem).Tag != null)
                                {
                                    if (Convert.ToInt32((item as ComboBoxItem).Tag) == products.Product_UnitSecond)
                                    {
                                        cmbUnitTwo.SelectedItem = item;
                                        unitCheck = 2;
                                        // Keeps the selected position for the second unit
                                        // alongside the level.
                                        unitIndexTwo = cmbUnitTwo.SelectedIndex;
                                    }
                                }
                            }
                        }
                        // The third unit is skipped when it is null or 0. When found, unitCheck
                        // becomes 3 and its index is kept.
                        if (products.Product_UnitThird != null && products.Product_UnitThird != 0)
                        {
                            foreach (object item in cmbUnitThree.Items)
                            {

                                if ((item as ComboBoxItem).Tag != null)
                                {
                                    if (Convert.ToInt32((item as ComboBoxItem).Tag) == products.Product_UnitThird)
                                    {
                                        cmbUnitThree.SelectedItem = item;
                                        unitCheck = 3;
                                        unitIndexThree = cmbUnitThree.SelectedIndex;
                                    }
                                }

                            }
                        }

                    }

                    #endregion
                    #region Ratio

                    // Ratios are shown with plain ToString, so a ratio of 12 shows as "12".
                    txtUnit2.Text = products.Product_RatioSecondTofirst.ToString();
                    txtUnit3.Text = products.Product_RatioThirdToSecond.ToString();
                    #endregion

                    #region ControlAccessDelete
                    // A data context is opened only for the usage check below and is disposed when
                    // the block ends.
                    using (var dc = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                        // The product counts as used when any row not in the recycle bin (Recycle
                        // null or false) refers to it. The checked sources are factor, currency
                        // order, havale and pishfactor details, plus produce doc and produce
                        // details whose type field is not 2. The || chain stops at the first table
                        // that has a match.
                        if (dc.FactorDetails.Any(w => w.FactorDetail_ProductID == databaseProductId.idProduct && (w.Factor.Factor_Recycle == null || w.Factor.Factor_Recycle == false)) 
                            || dc.CurrencyOrderDetails.Any(a => a.CurrencyOrderDetail_ProductID == databaseProductId.idProduct && (a.CurrencyOrder.CurrencyOrder_Recycle == null || a.CurrencyOrder.CurrencyOrder_Recycle == false)) 
                            || dc.HavaleDetails.Any(a => a.HavaleDetail_ProductID == databaseProductId.idProduct && (a.Havale.Havale_Recycle == null || a.Havale.Havale_Recycle == false)) 
                            || dc.PishFactorDeatails.Any(a => a.PishFactorDetail_ProductID == databaseProductId.idProduct && (a.PishFactor.PishFactor_Recycle == null || a.PishFactor.PishFactor_Recycle == false)) 
                            || dc.ProduceDocDetails.Any(a => (a.ProduceDocDetail_ProductOrCustomerID == databaseProductId.idProduct) && a.ProduceDocDetail_TypeContent!=2 && (a.ProduceDocDetail_Recycle==null || a.ProduceDocDetail_Recycle==false)) 
                            || dc.ProduceDetails.Any(a => (a.ProduceHeader.ProduceHeader_Recycle == null || a.ProduceHeader.ProduceHeader_Recycle == false) && a.ProduceDetail_ProductOrCustomerID == databaseProductId.idProduct && a.ProduceDetail_Type!=2))
                        {
                            // A used product has its units and packing locked, so the unit
                            // structure behind existing documents cannot change.
                            cmbUnitOne.IsEnabled = false;
                            cmbUnitTwo.IsEnabled = false;
                            cmbUnitThree.IsEnabled = false;
                            chkProductPacking.IsEnabled = false;
                            // A ratio box is disabled only when its unit is null. A used product
                            // that has a second or third unit keeps that ratio editable.
                            if (products.Product_UnitSecond == null)
                                txtUnit2.IsEnabled = false;
                            if (products.Product_UnitThird == null)
                                txtUnit3.IsEnabled = false;
                        }
                    }

                    #endregion
                    #endregion

                    #region ProductFreeSale
                    // This call passes the window's productid field, not the idProduct argument,
                    // so the two must refer to the same product. The flag passed by ref is not
                    // read afterwards.
                    var productPriceFeeSole = false;
                    var productFeeSoleDetail =
                        new ClassUserOptions().PeoductUserOprionFeeShow(5,2,productid,ref productPriceFeeSole);
                    // Any row edit still open in the grid is abandoned before its source is
                    // replaced.
                    grdFeeSaleProduct.CancelEdit();
                    grdFeeSaleProduct.ItemsSource = null;
                    grdFeeSaleProduct.ItemsSource = productFeeSoleDetail;
                    #endregion
                    #region Serials
                    // Each stored serial becomes a ucAddSerial row in lstSerial, built with its id
                    // and set read-only so the loaded text cannot be typed over.
                    if (productSerial.Count > 0)
                    {
                        foreach (SubProductSerial ProductSerial in productSerial)
                        {
                            var productSerialItem = new ucAddSerial(lstSerial, false, ProductSerial.SubProductSerial_ID);
                            productSerialItem.txtSerial.Text = ProductSerial.SubProductSerial_Serial;
                            productSerialItem.txtSerial.IsReadOnly = true;
                            lstSerial.Items.Add(productSerialItem);
                        }
                    }
                    #endregion

                    #region Discount
                    // Each discount becomes a ucDiscount row showing count and unit.
                    // ProductDiscount_UnitID.Value throws when the unit id is null, which ends
                    // loading through the catch. Type 0 shows an amount, type 1 a percent and type
                    // 2 a gift product. Any other type shows only count and unit.
                    if (productDiscounts.Count > 0)
                    {
                        foreach (ProductDiscount productDiscount in productDiscounts)
                        {
                            var productDiscountItem = new ucDiscount(lstDiscount, false,productDiscount.ProductDiscount_ID);
                            productDiscountItem.lblCount.Content = productDiscount.ProductDiscount_CountSale.ToString();
                            Unit unitDiscount = LoadOperation.Fill_Unit_Discount(productDiscount.ProductDiscount_UnitID.Value);
                            productDiscountItem.lblUnit.Content = unitDiscount.Unit_Unit;
                            if (productDiscount.ProductDiscount_Type == 0)
                            {
                                // The amount uses "#,##", so 50000 shows as "50,000", and null or
                                // 0 shows as empty.
                                productDiscountItem.lblDiscount.Content = productDiscount.ProductDiscount_Amount == null ? "" : productDiscount.ProductDiscount_Amount.Value.ToString("#,##");
                                productDiscountItem.lblType.Content = Lang.ChangLanguage("Message.RialsDeals");
                            }
                            else if (productDiscount.ProductDiscount_Type == 1)
                            {
                                // The percent is shown unformatted, so 10 shows as "10".
                                productDiscountItem.lblDiscount.Content = productDiscount.ProductDiscount_Percent.ToString();
                                productDiscountItem.lblType.Content = Lang.ChangLanguage("General.Discounts");
                            }
                            else if (productDiscount.ProductDiscount_Type == 2)
                            {
                                //اشانتیون
                                Product productAshantyun = productDiscount.ProductDiscount_ProductIDAshantyun == null ? null : LoadOperation.Product_Discount_Ashantyun(productDiscount.ProductDiscount_ProductIDAshantyun.Value);
                                // For a gift discount, the gift product is the one given by
                                // ProductIDAshantyun. When that id is null, the gift is this same
                                // product, loaded by id.
                                productDiscountItem.lblCountAshantyun.Content = productDiscount.ProductDiscount_CountAshantyun.ToString();
                                Product productEdit = productDiscount.ProductDiscount_ProductIDAshantyun == null ? LoadOperation.Fill_Product_ProductID(databaseProductId.idProduct) : LoadOperation.Product_Discount_Ashantyun(productDiscount.ProductDiscount_ProductIDAshantyun.Value);
                                Unit unit;
                                // The gift's unit label uses the product's highest unit that is
                                // set: third, then second, then first. If none is set, it stays
                                // empty.
                                if (productEdit.Product_UnitThird != null)
                                {
                                    unit = LoadOperation.Product_Unit_Third(productEdit.Product_UnitThird.Value);
                                }
                                else if (productEdit.Product_UnitSecond != null)
                                {
                                    unit = LoadOperation.Product_Unit_Second(productEdit.Product_UnitSecond.Value);
                                }
                                else if (productEdit.Product_UnitFirst_ID != null)
                                {
                                    unit = LoadOperation.Product_Unit_First(productEdit.Product_UnitFirst_ID.Value);
                                }
                                else
                                {
                                    unit = null;
                                }
                                // product holds the gift product for its name. It stays null when
                                // the gift is this product, and the localized "this product" text
                                // is shown instead.
                                Product product = productDiscount.ProductDiscount_ProductIDAshantyun == null ? null : LoadOperation.Product_Discount_Ashantyun(productDiscount.ProductDiscount_ProductIDAshantyun.Value);
                                productDiscountItem.lblUnitAshantyun.Content = unit != null ? unit.Unit_Unit : "";
                                productDiscountItem.lblDiscount.Content = productDiscount.ProductDiscount_ProductIDAshantyun == null ? Lang.ChangLanguage("General.ThisProduct", "همین کالا") : product.Product_Name;
                                productDiscountItem.lblType.Content =  Lang.ChangLanguage("Message.AsAshantyvn", "بعنوان اشانتیون"); 
                            }
                            // Rows are added in the order the discounts were returned.
                            lstDiscount.Items.Add(productDiscountItem);
                        }
                    }
                    #endregion

                    #region Information
                    // Information values use plain ToString, so null numbers show as empty boxes.
                    txtGuaranteeInformation.Text = products.Product_GuaranteeDuration.ToString();
                    txtMinPointInformation.Text = products.Product_MinOrderPoint.ToString();
                    txtMaxPointInformation.Text = products.Product_MaxOrderPoint.ToString();
                    txtMinTemperature.Text = products.Product_MinDegree.ToString();
                    txtMaxemperature.Text = products.Product_MaxDegree.ToString();
                    txtDescription.Text = products.Product_Description;
                    // This overwrites the max weight written in the Packing region, now with at
                    // most one decimal, so 12.34 shows as "12.3".
                    txtMaxWeight.Text = products.Product_MaxWeight == null ? "" : products.Product_MaxWeight.Value.ToString("#.#");
                    txtMinimumValue.Text = products.Product_MinimumValue == null ? "" : products.Product_MinimumValue.Value.ToString("#.#");
                    txtSizeProduct.Text = products.Product_Size.ToString();
                    txtDescriptionInformation.Text = products.Product_KeepDescription;
                    // Visibility codes 0, 1 and 2 map to combo indexes 1, 2 and 3. Any other value
                    // leaves the current selection unchanged.
                    if (products.Product_Visit == 0)
                        cmbPerSee.SelectedIndex = 1;
                    else if (products.Product_Visit == 1)
                        cmbPerSee.SelectedIndex = 2;
                    else if (products.Product_Visit == 2)
                        cmbPerSee.SelectedIndex = 3;
                    #endregion

                    #region Picture
                    // The main image is the picture with the highest ProductPicture_ID. The list
                    // box below still gets every picture, in the order returned.
                    if (picProduct != null && picProduct.Count > 0)
                        imgCommodity.Source = csSaveAndRetriveDataBaseImage.loadimageFromByte(picProduct.OrderByDescending(w => w.ProductPicture_ID).FirstOrDefault().Product_Picture.ToArray());
                    foreach (ProductPicture pic in picProduct)
                    {
                        var img = csSaveAndRetriveDataBaseImage.loadimageFromByte(pic.Product_Picture.ToArray());

                        PhotosListBox.Items.Add(img);
                    }
                    #endregion

                    #region Attachment
                    // Attachments are loaded by the window's productid with category 11. The
                    // tooltip shows their count, for example 3 files give the "with" text, then
                    // "3", then the attachment text.
                    lstFile = new SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.ClassAttachmentFile().LoadFileAttach(productid, 11);
                    btnAttachFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";
                    #endregion

                    #region DescriptionSeo
                    // The display-unit combo is filled before its index is set, since the index
                    // refers to the items just loaded. A null default becomes -1, which clears the
                    // selection.
                    LoadComboDisplayUnit();
                    cmbDefaulUnit.SelectedIndex = products.Product_DefaultUnitShow ?? -1;
                    // Every description row writes all ten boxes, so with several rows the last
                    // one wins. With no rows the boxes keep their current text.
                    foreach (ProductDescription pd in productDetailDoConnectionDesc)
                    {
                        txtAtribute1.Text = pd.ProductDescription_Desc1;
                        txtAtribute2.Text = pd.ProductDescription_Desc2;
                        txtAtribute3.Text = pd.ProductDescription_Desc3;
                        txtAtribute4.Text = pd.ProductDescription_Desc4;
                        txtAtribute5.Text = pd.ProductDescription_Desc5;
                        txtAtribute6.Text = pd.ProductDescription_Desc6;
                        txtAtribute7.Text = pd.ProductDescription_Desc7;
                        txtAtribute8.Text = pd.ProductDescription_Desc8;
                        txtAtribute9.Text = pd.ProductDescription_Desc9;
                        txtAtribute10.Text = pd.ProductDescription_Desc10;
                    }
                    #endregion
                }

            }
            catch (System.Exception ex)
            {
                // Errors are handed to the shared handler with an empty message. Controls filled
                // before the failure keep their values.
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
    }
}
