/*
 * Validates the product entry form and, if every check passes, saves the product and optionally
 * records an opening-stock invoice for it, then closes or reopens the form. SaveAllProduct runs
 * its guards in a fixed order, and each failing guard shows a message and returns. It then calls
 * SaveProduct, and calls SaveFactorEftetahie only when a customer id for the opening document was
 * obtained. The other methods turn the form's grids, list boxes and text boxes into lists of
 * database entities, and several of them read the shared productid field. Each catches exceptions,
 * reports them through ClassExceptions.exeption and returns null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using AccountingDataContext;
using DataBase;
using DataBase.Class;
using DataBase.GetFromDatabase;
using Design.Classes;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Operation;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Attribute;
using SharedDLL.fld_ControlClass.fld_Product;
using SharedDLL.fld_ControlClass.Product;
using SharedDLL.TranslateLanguage.Classes;
using System.Collections.Generic;
using System.Linq;
using AsanControls;
using System.Windows.Documents;


namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
	/// <summary>
	/// Interaction logic for Commodity.xaml
	/// </summary>
	public partial class Commodity : UserControl
	{
        #region Method

        /// <summary>
        /// برای ذخیره اطلاعات محصول
        /// </summary>
        /// <param name="type"></param>
		void SaveAllProduct(int type)
		{
			try
			{
				// The user must have access to this menu id before anything is validated or saved.
				int menuId = 296;
				if (!ClassSettings.CheckAccessUser(menuId))
				{
					csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);

					return;
				}
				// Both name and code are required, and text that is only whitespace counts as
				// empty.
				if (txtNameCommodity.Text.Trim() == "" || txtCodeCommodity.Text.Trim() == "")
				{
					csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterNameProductCodeRequired", "وارد کردن نام و کد کالا اجباری است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
					return;
				}
				// Uniqueness is checked on the label prefix joined to the typed code, so prefix
				// "A" with code "12" is looked up as "A12".
				if (LoadOperation.Check_Repeat_Code(lblCode.Content + txtCodeCommodity.Text) != null)
				{
					csAsanMessageBox.Show(Lang.ChangLanguage("Message.CodeRepeatedGoods", "کد وارد شده برای کالا تکراری است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);

					return;
				}
				// The first unit counts as missing when nothing is selected or the last item is
				// selected. Units two and three count as chosen only at an index above 0, so index
				// 0 means none. The save is rejected only when none of the three units is chosen.
				if ((cmbUnitOne.SelectedIndex < 0 || cmbUnitOne.SelectedIndex == cmbUnitOne.Items.Count - 1) && cmbUnitTwo.SelectedIndex <= 0 && !(cmbUnitThree.SelectedIndex > 0))
				{
					csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectUnits", "لطفاً واحد کالا را انتخاب نمایید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
					return;
				}
				// Units must be filled in order: a second unit is only valid when a real first
				// unit is chosen.
				if (cmbUnitTwo.SelectedIndex > 0 && (cmbUnitOne.SelectedIndex < 0 || cmbUnitOne.SelectedIndex == cmbUnitOne.Items.Count - 1))
				{
					csAsanMessageBox.Show(Lang.ChangLanguage("Message.SecondUnitFirstUnit", "در صورت انتخاب واحد دوم باید واحد اول انتخاب گردد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
					return;
				}
				// Likewise a third unit requires a second unit at an index above 0.
				if (cmbUnitThree.SelectedIndex > 0 && !(cmbUnitTwo.SelectedIndex > 0))
				{
					csAsanMessageBox.Show(Lang.ChangLanguage("Message.TreeUnitTwoUnit", "در صورت انتخاب واحد سوم باید واحد دوم انتخاب گردد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
					return;
				}
				// When the second unit is chosen, its conversion factor text must parse as a
				// double.
				if (cmbUnitTwo.SelectedIndex > 0 && !double.TryParse(txtUnit2.Text, out double convertUnit2))
				{
					csAsanMessageBox.Show(Lang.ChangLanguage("Message.SecondUnitMustEnteredCorrectly", "در صورت انتخاب واحد دوم باید ضریب تبدیل آن صحیح وارد شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
					return;
				}
				// The same parse rule applies to the third unit's conversion factor.
				if (cmbUnitThree.SelectedIndex > 0 && !double.TryParse(txtUnit3.Text, out double convertUnit3))
				{
					csAsanMessageBox.Show(Lang.ChangLanguage("Message.TreeUnitMustEnteredCorrectly", "در صورت انتخاب واحد سوم باید ضریب تبدیل آن صحیح وارد شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
					return;
				}
				// These defaults mean that with no positive opening count, customerid stays 0 and
				// no opening invoice is saved later.
				decimal FirstCount = 0;
				decimal feeBuy = 0;
				int customerid = 0;
               
                // Non-numeric or empty text simply skips the opening-stock branch, because
                // TryParse leaves FirstCount at 0.
                if (txtFirstCount.Text != null && decimal.TryParse(txtFirstCount.Text, out FirstCount))
				{
					if (FirstCount > decimal.Zero)
					{
						// The configured customer id is used when it is positive. Otherwise the
						// user picks one in winCheckNaghdKon, and a non-positive selection aborts
						// the save.
						var _codeconfig = LoadOperation.Fill_First_Count();
						if (_codeconfig.CodeConfig_CustomerID == null || _codeconfig.CodeConfig_CustomerID <= 0)
						{
							winCheckNaghdKon _CheckCoding = new winCheckNaghdKon(26);
							_CheckCoding.ShowDialog();
							if (_CheckCoding.SelectCoding <= 0)
							{
								csAsanMessageBox.Show(Lang.ChangLanguage("Message.DefineCodeEftetahie", "برای ثبت موجودی اول دوره باید کد سند افتتاحیه انتخاب شود"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
								return;
							}
							customerid = _CheckCoding.SelectCustomerid;
						}
						else customerid = _codeconfig.CodeConfig_CustomerID.Value;
						// Store index 0 is treated as no store chosen.
						if (cmbFirstStore.SelectedIndex <= 0)
						{
							csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectStoreFirstProduct", "برای ثبت موجودی اول دوره باید نام انبار را انتخاب نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
							return;
						}
						// A purchase fee must parse as a decimal before any opening stock can be
						// recorded.
						if (!decimal.TryParse(txtFeeBuy.Text, out feeBuy))
						{
							csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectStoreFirstProduct", "برای ثبت موجودی اول دوره باید مبلغ فی خرید را وارد کنید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
							return;
						}
					}
				}

				// With packing enabled, one of the two packing radio buttons must be checked.
				if (chkProductPacking.IsChecked == true)
				{
					if (rdbProductPacking.IsChecked == false && rdbPaking3Units.IsChecked == false) {
						csAsanMessageBox.Show("نوع ریز بسته بندی را مشخص نمایید.","",MessageBoxButton.OK, MessageBoxImage.Warning);
						return;
					}
					if (rdbPaking3Units.IsChecked == false && rdbProductPacking.IsChecked == false) {
						csAsanMessageBox.Show("نوع ریز بسته بندی را مشخص نمایید.", "", MessageBoxButton.OK, MessageBoxImage.Warning);
						return;
					}
					// Both packing unit titles must be non-blank.
					if (txtPackingUnit1.Text.Trim() == "" || txtPackingUnit2.Text.Trim() == "") {
						csAsanMessageBox.Show("عناوین واحد اول و دوم در ریز بسته بندی را مشخص نمایید.", "", MessageBoxButton.OK, MessageBoxImage.Warning);
						return;
					}
				}
				// A duplicate name is only a warning: Yes continues the save and No aborts it. The
				// question comes after all the hard checks, so it is never asked for a save that
				// would fail anyway.
				if (LoadOperation.Check_Repeat_Name(txtNameCommodity.Text) != null)
				{
					if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.NameAlreadyGoodsStore", "کالا با این نام قبلاً ذخیره شده است آیا میخواهید این کالا ذخیره گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
						return;
				}
				// An empty serial defaults to the prefix joined to the code, with a null prefix
				// treated as empty, and it is filled in before SaveProduct is called.
				if (txtSerialCommodity.Text.Trim() == "")
					txtSerialCommodity.Text = (lblCode.Content != null ? lblCode.Content.ToString() : "") + txtCodeCommodity.Text;
				decimal factornum = decimal.Zero;
				// A non-positive result from SaveProduct skips everything below without any
				// message from this method.
				var productid = SaveProduct();
				if (productid > 0)
				{
					if (customerid > 0)
					{
						// The store id is parsed from the Tag of the selected store item. The
						// count and fee are the values already validated above.
						factornum = SaveFactorEftetahie(customerid, productid, FirstCount, int.Parse((cmbFirstStore.SelectedItem as ComboBoxItem).Tag.ToString()), feeBuy);
					}
					// The message includes the invoice number formatted with "#.##", so 125 shows
					// as "125" and 12.5 as "12.5".
					if (factornum > decimal.Zero)
					{
						// BeginInvoke queues the message on the dispatcher, so it appears after
						// this method finishes, including any CloseMethod call below.
						Dispatcher.BeginInvoke(new Action(() =>
						{
							csAsanMessageBox.Show(Lang.ChangLanguage("Message.ProductRegistrationSuccessful", "ثبت کالا با موفقیت انجام شد") + "\n" + Lang.ChangLanguage("Message.FactorNumberEftetahie", "شماره فاکتور ثبت شده برای موجودی اولیه =") + " " + factornum.ToString("#.##"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);

						}));
					}
					else
					{
						// For a new product with no opening invoice, no success message is shown.
						if (!isNewProduct)
							Dispatcher.BeginInvoke(new Action(() =>
							{
								csAsanMessageBox.Show(Lang.ChangLanguage("Message.ProductRegistrationSuccessful", "ثبت کالا با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
							}));
					}


					// In the new-product path the id is stored in idSaveProduct and the form
					// closes, whatever the type argument is.
					if (isNewProduct)
					{
						idSaveProduct = productid;
						CloseMethod();
						return;
					}
					// Type 0 just closes. Type 1 closes and opens a fresh Commodity through the
					// main window. Any other value leaves the form open.
					switch (type)
					{
						case 0:
							CloseMethod();
							break;
						case 1:
							CloseMethod();
							Design.Classes.StaticVariable.mainWindows.openWindowModel(new Commodity());
							break;
					}
				}

			}
			catch (Exception ex)
			{
				// Any exception, including a failed int.Parse of the store tag, is reported here
				// and the form stays open.
				ClassExceptions.exeption(ex);
			}

		}
		/// <summary>
		/// ذخیره سازی محدوده های موجودی
		/// </summary>
		/// <param name="_product"></param>
		/// <returns></returns>
		List<OrderPoint> saveOrderPiont(Product _product)
		{
			try
			{
				var list = new List<OrderPoint>();
				// The grid's ItemsSource must be a List of csOrderPoint. Rows are kept when max is
				// above 0 or min is 0 or more, so max 0 with min -1 is dropped.
				List<csOrderPoint> orderpiont = (grdOrderPoint.ItemsSource as List<csOrderPoint>).Where(w => w.MaxOrderPoint > 0 || w.MinOrderPoint >= 0).ToList();
				foreach (csOrderPoint item in orderpiont)
				{
					// Existing rows keep their own ID and product id. New rows have no ID and take
					// the productid field.
					if (item.ID > 0)
					{
						OrderPoint _order = new OrderPoint();
						_order.OrderPoint_ID = item.ID;
						_order.OrderPoint_MaxPoint = item.MaxOrderPoint;
						_order.OrderPoint_MinPoint = item.MinOrderPoint;
						_order.OrderPoint_StoreID = item.Storeid;
						_order.OrderPoint_ProductID = item.Productid;
						list.Add(_order);
					}
					else
					{
						OrderPoint _order2 = new OrderPoint();
						_order2.OrderPoint_MaxPoint = item.MaxOrderPoint;
						_order2.OrderPoint_MinPoint = item.MinOrderPoint;
						_order2.OrderPoint_ProductID = productid;
						_order2.OrderPoint_StoreID = item.Storeid;
						list.Add(_order2);
					}
				}
				return list;

			}
			catch (Exception ex)
			{
				ClassExceptions.exeption(ex);
			}
			// Null is returned only after an exception has been reported.
			return null;
		}
		/// <summary>
		/// تبدیل اطلاعات کارمزد فروش به دیتابیس
		/// </summary>
		/// <param name="_product"></param>
		/// <returns></returns>
		List<SubSaleFiProduct> SaveFiSale(Product _product)
		{
			try
			{
				List<SubSaleFiProduct> lstfeesale = new List<SubSaleFiProduct>();
				// A grid with no ItemsSource yields an empty list rather than null.
				if (grdFeeSaleProduct.ItemsSource != null)
				{
					foreach (var item in grdFeeSaleProduct.ItemsSource)
					{
						SubSaleFiProduct _subsale = new SubSaleFiProduct();
						// Each item is cast to csFeeSale, and its row number becomes the fee order
						// number.
						_subsale.SubSaleFiProduct_TitleID = (item as csFeeSale).Title_ID;
						_subsale.SubSaleFiProduct_SaleFi = (item as csFeeSale).Fee_SaleFi;
						_subsale.SubSaleFiProduct_FeeOrderNumber = (item as csFeeSale).row;
						// The id is set from the productid field, and the entity is also linked to
						// the passed Product.
						_subsale.SubSaleFiProduct_ID = productid;
						_subsale.Product = _product;
						lstfeesale.Add(_subsale);
					}
				}
				return lstfeesale;
			}
			catch (Exception ex)
			{
				ClassExceptions.exeption(ex);
			}
			return null;
		}
		/// <summary>
		/// تبدیل اطلاعات کاربرگ به دیتابیس
		/// </summary>
		/// <param name="_product"></param>
		/// <returns></returns>
		List<Combination> SaveCombination(Product _product)
		{
			try
			{
				List<Combination> _lstCombination = new List<Combination>();
				// A null or empty lstcombination gives an empty list.
				if (lstcombination != null && lstcombination.Count > 0)
				{
					foreach (var item in lstcombination)
					{
						// Existing combinations keep their ID, while new ones leave it at its
						// default. Both are stamped with the current user and DateTime.Now and
						// marked active.
						if (item.CombinationID > 0)
						{
							Combination _combination = new Combination { Combination_ID = item.CombinationID.HasValue ? item.CombinationID.Value : 0, Combination_AttValue1 = item.AttValue1, Combination_AttValue2 = item.AttValue2, Combination_AttValue3 = item.AttValue3, Combination_BasePrice = item.BasePrice, Combination_FinalPrice = item.LastPrice, Combination_PercentDiscount = item.PercentDiscount, Combination_PriceDiscount = item.PriceDiscount, Combination_UserID = SharedClassStatic.USID, Combination_LastUpdateDate = DateTime.Now, Combination_IsActive = true };
							_lstCombination.Add(_combination);
						}
						else
						{
							Combination _combination = new Combination { Combination_AttValue1 = item.AttValue1, Combination_AttValue2 = item.AttValue2, Combination_AttValue3 = item.AttValue3, Combination_BasePrice = item.BasePrice, Combination_FinalPrice = item.LastPrice, Combination_PercentDiscount = item.PercentDiscount, Combination_PriceDiscount = item.PriceDiscount, Combination_UserID = SharedClassStatic.USID, Combination_LastUpdateDate = DateTime.Now, Combination_IsActive = true };
							_lstCombination.Add(_combination);
						}
					}


				}
				return _lstCombination;
			}
			catch (Exception ex)
			{

				ClassExceptions.exeption(ex);
			}
			return null;
		}
		/// <summary>
		/// تبدیل اطلاعات تصاویر به دیتابیس
		/// </summary>
		/// <returns></returns>
		List<BitmapImage> SaveImage()
		{
			try
			{
				List<BitmapImage> images = new List<BitmapImage>();
				// When DeleteAllImage is set, the result is an empty list, so no images are kept.
				if (!DeleteAllImage)
				{
					foreach (var item in PhotosListBox.Items)
					{
						// Each list box item is passed to CreateImage with the arguments 150 and
						// 140.
						BitmapImage imge = csSaveAndRetriveDataBaseImage.CreateImage(item as BitmapImage, 150, 140);
						images.Add(imge);
					}
				}
				return images;
			}
			catch (Exception ex)
			{
				ClassExceptions.exeption(ex);
			}
			return null;
		}
		/// <summary>
		/// تبدیل اطلاعات سریال به دیتابیس
		/// </summary>
		/// <param name="_product"></param>
		/// <returns></returns>
		List<SubProductSerial> SaveSerials(Product _product)
		{
			try
			{
				List<SubProductSerial> lstserial = new List<SubProductSerial>();
				// An empty serial list returns null, not an empty list, so callers must handle
				// null.
				if (lstSerial.Items.Count <= 0)
					return null;
				foreach (var item in lstSerial.Items)
				{
					// Only ucAddSerial items are read. Blank serials are skipped, and each entry
					// carries its serialID so existing rows can be matched.
					if (item is ucAddSerial)
					{
						if ((item as ucAddSerial).txtSerial.Text.Trim() == "")
							continue;
						SubProductSerial _serial = new SubProductSerial();
						_serial.Product = _product;
						_serial.SubProductSerial_Serial = (item as ucAddSerial).txtSerial.Text;
						_serial.SubProductSerial_ID = (item as ucAddSerial).serialID;
						lstserial.Add(_serial);
					}
				}
				return lstserial;
			}
			catch (Exception ex)
			{

				ClassExceptions.exeption(ex);
			}
			return null;
		}
		/// <summary>
		/// تبدیل اطلاعات ویژگی محصولات به دیتابیس
		/// </summary>
		/// <param name="_product"></param>
		/// <returns></returns>
		List<ProductAttribute> SaveAttribute(Product _product)
		{
			try
			{
				List<ProductAttribute> _lstproductAttribute = new List<ProductAttribute>();
				var attdata = grdAttribute.ItemsSource as List<csProductAttribute>;
				// Only attributes with a true flag, a nonzero number or a selected value are
				// saved.
				var _lst = attdata.Where(w => w.boolvalue == true || w.intValue != decimal.Zero || w.SelectValue != null).ToList();
				foreach (var item in _lst)
				{
					var _productattribute = new ProductAttribute();
					int? SelectValue = null;
					decimal? intValue = null; ;
					if (item.SelectValue != null)
						SelectValue = int.Parse(item.SelectValue.Tag.ToString());
					// A numeric value of zero is stored as null rather than 0.
					if (item.intValue != decimal.Zero)
						intValue = item.intValue;
					_productattribute.ProductAttribute_AttributeValue_ID = SelectValue;
					_productattribute.ProductAttribute_BoolValue = item.boolvalue;
					_productattribute.ProductAttribute_intValue = intValue;
					_productattribute.ProductAttribute_Product_ID = productid;
					_productattribute.ProductAttribute_Attribute_ID = item.idAtt;
					// Attributes without an existing record get ID 0.
					_productattribute.ProductAttribute_ID = item.idProductAttribute.HasValue ? item.idProductAttribute.Value : 0;
					_lstproductAttribute.Add(_productattribute);
				}
				return _lstproductAttribute;
			}
			catch (Exception ex)
			{
				ClassExceptions.exeption(ex);
			}
			return null;
		}
		/// <summary>
		/// تبدیل اطلاعات تخفیف محصول به دیتابیس
		/// </summary>
		/// <param name="_product"></param>
		/// <returns></returns>
		List<ProductDiscount> SaveDiscount(Product _product)
		{
			try
			{
				List<ProductDiscount> _lstdiscount = new List<ProductDiscount>();
				// An empty discount list returns null, not an empty list.
				if (lstDiscount.Items.Count <= 0)
					return null;
				foreach (var item in lstDiscount.Items)
				{
					if (item is ucDiscount)
					{
						ProductDiscount _discount = new ProductDiscount();
						// The count label's Tag selects the discount kind. Items with no Tag, or
						// with a Tag other than "0", "1" or "2", are skipped.
						if ((item as ucDiscount).lblCount.Tag == null) continue;
						// Kind "0" stores a fixed amount converted from the discount label text,
						// with the percent left null.
						if ((item as ucDiscount).lblCount.Tag.ToString() == "0")
						{
							_discount.Product = _product;
							_discount.ProductDiscount_ID = (item as ucDiscount).discountID;
							_discount.ProductDiscount_UnitID = Convert.ToInt32((item as ucDiscount).lblUnit.Tag);
							_discount.ProductDiscount_CountSale = Convert.ToInt32((item as ucDiscount).lblCount.Content);
							_discount.ProductDiscount_Percent = null;
							_discount.ProductDiscount_Amount = ClassConvertor.ConvertTodecimal((item as ucDiscount).lblDiscount.Content.ToString());
							_discount.ProductDiscount_Type = 0;
							_discount.ProductDiscount_UnitIDAshantyun = null;
							_discount.ProductDiscount_CountAshantyun = null;
							_discount.ProductDiscount_ProductIDAshantyun = null;
							_discount.ProductDiscount_FromAmount = null;
							_discount.ProductDiscount_ToAmount = null;
							_lstdiscount.Add(_discount);
						}
						else if ((item as ucDiscount).lblCount.Tag.ToString() == "1")
						{
							_discount.Product = _product;
							_discount.ProductDiscount_ID = (item as ucDiscount).discountID;
							_discount.ProductDiscount_UnitID = Convert.ToInt32((item as ucDiscount).lblUnit.Tag);
							_discount.ProductDiscount_CountSale = Convert.ToInt32((item as ucDiscount).lblCount.Content);
							_discount.ProductDiscount_Percent = float.Parse((item as ucDiscount).lblDiscount.Content.ToString());
							_discount.ProductDiscount_Amount = null;
							_discount.ProductDiscount_Type = 1;
							_discount.ProductDiscount_UnitIDAshantyun = null;
							_discount.ProductDiscount_CountAshantyun = null;
							_discount.ProductDiscount_ProductIDAshantyun = null;
							_discount.ProductDiscount_FromAmount = null;
							_discount.ProductDiscount_ToAmount = null;
							_lstdiscount.Add(_discount);

						}
						else if ((item as ucDiscount).lblCount.Tag.ToString() == "2")
						{
							int? ProductIDAshantyun = null;
							if ((item as ucDiscount).lblDiscount.Tag != null)
								ProductIDAshantyun = Convert.ToInt32((item as ucDiscount).lblDiscount.Tag);
							_discount.Product = _product;
							_discount.ProductDiscount_ID = (item as ucDiscount).discountID;
							_discount.ProductDiscount_UnitID = Convert.ToInt32((item as ucDiscount).lblUnit.Tag);
							_discount.ProductDiscount_CountSale = Convert.ToInt32((item as ucDiscount).lblCount.Content);
							_discount.ProductDiscount_Percent = null;
							_discount.ProductDiscount_Amount = null;
							_discount.ProductDiscount_Type = 2;
							_discount.ProductDiscount_UnitIDAshantyun = null;
							_discount.ProductDiscount_CountAshantyun = float.Parse((item as ucDiscount).lblCountAshantyun.Content.ToString());
							_discount.ProductDiscount_ProductIDAshantyun = ProductIDAshantyun;
							_discount.ProductDiscount_FromAmount = null;
							_discount.ProductDiscount_ToAmount = null;
							_lstdiscount.Add(_discount);
						}
					}
				}

				return _lstdiscount;
			}
			catch (Exception ex)
			{
				ClassExceptions.exeption(ex);
			}
			return null;
		}
		/// <summary>
		/// تبدیل اطلاعات کالا به دیتابیس
		/// </summary>
		/// <param name="_product"></param>
		/// <returns></returns>
		List<ProductDescription> SaveProductDescription(Product _product)
		{
			// On success the result is a single-element list holding all ten description texts,
			// even if they are empty.
			List<ProductDescription> _lstdescription = new List<ProductDescription>();
			try
			{
				ProductDescription _description = new ProductDescription();
				_description.Product = _product;
				_description.ProductDescription_Desc1 = txtAtribute1.Text;
				_description.ProductDescription_Desc2 = txtAtribute2.Text;
				_description.ProductDescription_Desc3 = txtAtribute3.Text;
				_description.ProductDescription_Desc4 = txtAtribute4.Text;
				_description.ProductDescription_Desc5 = txtAtribute5.Text;
				_description.ProductDescription_Desc6 = txtAtribute6.Text;
				_description.ProductDescription_Desc7 = txtAtribute7.Text;
				_description.ProductDescription_Desc8 = txtAtribute8.Text;
				_description.ProductDescription_Desc9 = txtAtribute9.Text;
				_description.ProductDescription_Desc10 = txtAtribute10.Text;
				_lstdescription.Add(_description);
				return _lstdescription;
			}
			catch (Exception ex)
			{
				ClassExceptions.exeption(ex);
			}
			return null;
		}
		#endregion
	}
}
