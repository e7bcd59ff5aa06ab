/*
 * A product editor screen that turns a picked image into a stored JPEG picture record, filters
 * keyboard input for numeric, integer and money boxes, and fills the lookup combo boxes and the
 * per-store order point grid. The productid field is shared state. It tags picture records,
 * decides whether the order point grid joins existing records, and becomes the ID of the Product
 * entity built on save. SaveProduct reads the form, runs its validations in a fixed order and
 * stops with 0 at the first failure. It then builds a Product and passes it, with the results of
 * the SaveFiSale, SaveSerials and related helpers, to InsertEditProduct.SaveProductProfile. A
 * positive returned ID then triggers the log entry and the attachment save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using System.Windows.Controls.DataVisualization.Charting;
using DataBase;
using DataBase.Class;
using AccountingDataContext;
using DataBase.SaveToDatabase;
using SharedDLL.AsanMessageBox;
using ClassConvertor = Design.Classes.ClassConvertor;
using SharedDLL;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using ClassUserOptions = SharedDLL.fld_ControlClass.classes.ClassUserOptions;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for Commodity.xaml
    /// </summary>
    public partial class Commodity : UserControl
    {
        #region converting
        /// <summary>
        /// Encodes the bitmap as a JPEG and returns a new ProductPicture holding the bytes and the
        /// current productid. A null input returns null. If encoding throws, the exception is
        /// reported and the picture object is still returned, without the picture bytes being set.
        /// </summary>
        private ProductPicture ImageSetToObject(BitmapImage _Image)
        {
            if (_Image == null)
                return null;
            ProductPicture image = new ProductPicture();
            try
            {

                MemoryStream ms = new MemoryStream();
                var e = new JpegBitmapEncoder();
                // The encoder needs a BitmapFrame, so the BitmapImage is wrapped in a single frame
                // before it is saved into the memory stream.
                e.Frames.Add(BitmapFrame.Create(_Image));
                e.Save(ms);
                image.Product_Picture = ms.GetBuffer();
                // Uses productid as it stands at the moment of the call.
                image.ProductPicture_Product_ID = productid;

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return image;
        }
        #endregion converting

        #region Buttons

        /// <summary>
        /// Shows a single-file dialog. On accept it loads the chosen file through ConvertImage,
        /// shows it as the preview, appends it to PhotosListBox, sets Flag and clears
        /// DeleteAllImage. On cancel it only clears the preview and leaves the list as it was.
        /// </summary>
        private void btnAddImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                

                Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
                openFileDialog.Multiselect = false;
                openFileDialog.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.png) | *.jpg; *.jpeg; *.jpe; *.png";
                if (openFileDialog.ShowDialog().Value)
                {
                    imgCommodity.Source = csSaveAndRetriveDataBaseImage.ConvertImage(null, openFileDialog.FileName);
                    Flag = true;
                    PhotosListBox.Items.Add(imgCommodity.Source);
                    DeleteAllImage = false;
                }
                else
                {
                    // Cancelling empties the preview even when earlier images are still in
                    // PhotosListBox.
                    imgCommodity.Source = null;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion Buttons     
        /// <summary>
        /// Handles text input before it reaches the box, and setting Handled drops the typed text.
        /// An empty box accepts only text that parses as an int: "5" is accepted and "." is
        /// dropped. Otherwise the current text with the new text appended must parse as a float:
        /// "12" + "." gives "12.", which is accepted, while "12." + "." is dropped. The test always
        /// appends at the end, whatever the caret position.
        /// </summary>
        private void OnlyInputNumeric(object sender, TextCompositionEventArgs e)
        {
            try
            {
                if ((sender as TextBox).Text.Trim() == "")
                {
                    int a;
                    if (!int.TryParse(e.Text, out a))
                        e.Handled = true;
                }
                else
                {
                    float a;
                    if (!float.TryParse((sender as TextBox).Text + e.Text, out a))
                        e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Each typed chunk must parse as an int on its own, so digits pass and letters, "." and a
        /// lone "-" are dropped.
        /// </summary>
        private void OnlyInputint(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int a;
                if (!int.TryParse(e.Text, out a))
                    e.Handled = true;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Works like OnlyInputNumeric, but tests a decimal and removes the commas from the current
        /// text first. For example "1,250" with "0" typed is tested as "12500" and accepted. An
        /// empty box still accepts only text that parses as an int.
        /// </summary>
        private void OnlyInputMoney(object sender, TextCompositionEventArgs e)
        {
            try
            {

                decimal a;
                // Computed before the empty check but used only in the non-empty branch.
                string ss = Regex.Replace((sender as TextBox).Text, @",", "");

                if ((sender as TextBox).Text.Trim() == "")
                {
                    int ss1;
                    if (!int.TryParse(e.Text, out ss1))
                        e.Handled = true;
                }
                else
                {

                    if (!decimal.TryParse(ss + e.Text, out a))
                        e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Checks the whole text of the box once commas are removed, and shows an error when it is
        /// not a decimal. The text itself is left unchanged, and an empty box is skipped without a
        /// message.
        /// </summary>
        private void OnlyDecimal(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((sender as TextBox).Text.Trim() == "")
                    return;
                decimal d;
                string Reslt = "";
                Reslt = Regex.Replace((sender as TextBox).Text, @",", "");
                if (!decimal.TryParse(Reslt, out d))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AmountNotCorrect"),Lang.ChangLanguage("Message.Error"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Walks the visual tree depth first. Each child is yielded before its own descendants,
        /// through nested recursive iterators. A null root yields nothing. The walk is lazy, so
        /// each enumeration traverses the tree again from the start.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                        yield return (T)child;

                    foreach (T childOfChild in FindVisualChildren<T>(child))
                        yield return childOfChild;
                }
            }
        }

        /// <summary>
        /// Disables the product picker and the percent and Ashantyun boxes and clears the Ashantun
        /// unit text. It then fills each lookup combo box, the order point grid and the store list
        /// in that order.
        /// </summary>
        private void setComboBox()
        {
            cmbProduct.IsEnabled = false;
            txtPerPersent.IsEnabled = false;
            txtAshantyun.IsEnabled = false;
            txbUnitAshantun.Text = "";
            LoadCmbUnit1();
            LoadcmbUnit2();
            LoadcmbGroup();
            LoadcmbDesign();
            LoadcmbModel();
            LoadcmbProduce();
            LoadOrderPoint();
            LoadStore();
        }
        /// <summary>
        /// Builds one grid row per store whose Storage_Receyle flag is false or null. For an
        /// existing product (productid not 0), stores are left-joined to the product's order point
        /// records by store ID. With stores A and B and a record only for B, A gets ID 0 and null
        /// min and max values, while B gets its record's values. A store with two records would get
        /// two rows. A new product gets bare rows with only the row number, store ID and store
        /// name.
        /// </summary>
        private void LoadOrderPoint()
        {
            try
            {
                var lstStore = reposit.GetStorage().Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null).ToList();
                // The lambdas capture this counter and increment it while ToList enumerates, so
                // rows are numbered from 1 in output order.
                int rows = 0;
                if (productid != 0)
                {
                    var lstOrderPoint = LoadOperation.Load_Order_Point(productid);
                    // Clearing ItemsSource first makes the grid drop its old rows before the new
                    // list is bound.
                    grdOrderPoint.ItemsSource = null;
                    grdOrderPoint.ItemsSource = lstStore.GroupJoin(lstOrderPoint
                            , s => s.Storage_ID, o => o.OrderPoint_StoreID, (s, o) => new { s, o })
                         .SelectMany(a => a.o.DefaultIfEmpty(), (a, p) => new csOrderPoint
                         {
                             Row = ++rows,
                             ID = p != null ? p.OrderPoint_ID : 0,
                             MaxOrderPoint = p == null ? null : p.OrderPoint_MaxPoint,
                             MinOrderPoint = p == null ? null : p.OrderPoint_MinPoint,
                             Storeid = a.s.Storage_ID,
                             StoreName = a.s.Storage_Name,
                             Productid = productid
                         }).ToList();
                }
                else
                {
                    grdOrderPoint.ItemsSource = null;
                    grdOrderPoint.ItemsSource = lstStore.Select(s => new csOrderPoint
                        {
                            Row = ++rows,
                            Storeid = s.Storage_ID,
                            StoreName = s.Storage_Name
                        }
                    ).ToList();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Both save buttons go through SaveAllProduct and differ only in the argument: 0 here, 1
        /// for the new-commodity button.
        /// </summary>
        private void btnSaveCommodity_Click_1(object sender, RoutedEventArgs e)
        {
            SaveAllProduct(0);
        }

        private void btnNewCommodity_Click(object sender, RoutedEventArgs e)
        {
            SaveAllProduct(1);
        }

        /// <summary>
        /// Returns the ID produced by SaveProductProfile. It returns 0 when a validation message
        /// stops the save or when any step throws, and each validation returns before anything is
        /// written.
        /// </summary>
        private int SaveProduct()
        {
            var IDparentTemp = 0;
            try
            {
                // When the ProductHeader option is on and the search button carries a non-empty
                // Tag, the Tag is parsed into the static ProductHeaderTemp, provided a parent
                // product with a positive ID is selected. With the option off or no Tag,
                // ProductHeaderTemp is reset to 0.
                if (new ClassUserOptions().CheckOption_BooleanValue((int)SharedDLL.fld_ControlClass.classes.ClassUserOptions.eOptionType.ProductHeader)
                    && btnSearchProduct?.Tag != null && btnSearchProduct?.Tag.ToString() != "")
                {
                    if (ucProductParent.SelectedProduct?.Product_ID > 0 && btnSearchProduct?.Tag != null)
                        ClassDataBaseAsan7.ProductHeaderTemp = int.Parse(btnSearchProduct.Tag.ToString());
                }
                else
                    ClassDataBaseAsan7.ProductHeaderTemp = 0;


                // Each ID stays null unless its combo box has a qualifying selection. The three
                // size IDs are never assigned and so are saved as null.
                int? groupid = null;
                int? modelid = null;
                int? designid = null;
                int? produceid = null;
                int? unitid1 = null;
                int? unitid2 = null;
                int? unitid3 = null;
                int? sizeid1 = null;
                int? sizeid2 = null;
                int? sizeid3 = null;
                int? perseeid = null;
                string code = "";
                string Parentcode = "0";


                // The product code is the label's prefix joined to the typed digits as text. For
                // example a prefix "12" and typed "005" give code "12005" and parent code "12".
                // Without a prefix the parent code is "0". Both are converted to Int64 further
                // down, so text that is not numeric throws there and ends in the catch with a
                // result of 0.
                if (lblCode.Content != null && lblCode.Content.ToString() != "")
                {
                    code = lblCode.Content.ToString() + txtCodeCommodity.Text;
                    Parentcode = lblCode.Content.ToString();
                }
                else
                {
                    code = txtCodeCommodity.Text;
                    Parentcode = "0";
                }
                // For group, model, design and producer, both index 0 and the last item count as
                // no selection, so only the items between them yield an ID from their Tag. The
                // first unit allows index 0 but excludes the last item. Units two and three and
                // the visit combo accept any index above 0. The visit combo reads its ID from
                // ContentStringFormat rather than Tag.
                if (cmbGroupNew.SelectedIndex > 0 && cmbGroupNew.SelectedIndex < cmbGroupNew.Items.Count - 1)
                    groupid = Convert.ToInt32((cmbGroupNew.SelectedItem as ComboBoxItem).Tag);
                if (cmbModel.SelectedIndex > 0 && cmbModel.SelectedIndex < cmbModel.Items.Count - 1)
                    modelid = Convert.ToInt32((cmbModel.SelectedItem as ComboBoxItem).Tag);
                if (cmbDesign.SelectedIndex > 0 && cmbDesign.SelectedIndex < cmbDesign.Items.Count - 1)
                    designid = Convert.ToInt32((cmbDesign.SelectedItem as ComboBoxItem).Tag);
                if (cmbProduce.SelectedIndex > 0 && cmbProduce.SelectedIndex < cmbProduce.Items.Count - 1)
                    produceid = Convert.ToInt32((cmbProduce.SelectedItem as ComboBoxItem).Tag);
                if (cmbUnitOne.SelectedIndex >= 0 && cmbUnitOne.SelectedIndex < cmbUnitOne.Items.Count - 1)
                    unitid1 = Convert.ToInt32((cmbUnitOne.SelectedItem as ComboBoxItem).Tag);
                if (cmbUnitTwo.SelectedIndex > 0)
                    unitid2 = Convert.ToInt32((cmbUnitTwo.SelectedItem as ComboBoxItem).Tag);
                if (cmbUnitThree.SelectedIndex > 0)
                    unitid3 = Convert.ToInt32((cmbUnitThree.SelectedItem as ComboBoxItem).Tag);
                if (cmbPerSee.SelectedIndex > 0)
                    perseeid = Convert.ToInt32((cmbPerSee.SelectedItem as ComboBoxItem).ContentStringFormat);
                // This check applies only when both order points are positive. Min 10 with max 5
                // is rejected, while min 10 with max 0 passes.
                if (ClassConvertor.ConvertToDouble(txtMinPointInformation.Text) > 0 && ClassConvertor.ConvertToDouble(txtMaxPointInformation.Text) > 0 && ClassConvertor.ConvertToDouble(txtMinPointInformation.Text) > ClassConvertor.ConvertToDouble(txtMaxPointInformation.Text))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "حداقل نقطه سفارش از حداکثر نقطه سفارس نباید بیشتر باشد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return 0;
                }
                var check = false;
                // When the SameSeriesNumber option is on, a true result from the repeat check on
                // the typed serial stops the save.
                if (new ClassUserOptions().CheckOption_BooleanValue((int)SharedDLL.fld_ControlClass.classes.ClassUserOptions.eOptionType.SameSeriesNumber))
                {
                    check = LoadOperation.Check_Repeat_PrimerySerial(txtSerialCommodity.Text);
                    if (check)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "سریال کالا به صورت تکراری قابل قبول نمی باشد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return 0;
                    }
                }
                    
                // Unit two is compared with unit one only when set. Unit three, when set, is
                // compared with both. For example units 3, none, 3 are rejected as first equal to
                // third.
                if (unitid2.HasValue && unitid1 == unitid2)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "واحد کالای اول و دوم نباید یکسان باشند"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return 0;
                }
                if (unitid3.HasValue)
                {
                    if (unitid1 == unitid3)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "واحد کالای اول و سوم نباید یکسان باشند"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return 0;
                    }
                    if (unitid2 == unitid3)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "واحد کالای دوم و سوم نباید یکسان باشند"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return 0;
                    }
                }
                // With packing checked, choosing a second or third unit is rejected. An int?
                // matches "is int" only when it has a value.
                if (chkProductPacking.IsChecked == true && (unitid2 is int || unitid3 is int))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.ProductPacking", "امکان فعال بودن ریز بسته بندی و چند واحدی به صورت همزمان نمی باشد."), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return 0;
                }
                #region product


                // The company ID is fixed at 1, and Product_ID carries the current productid.
                Product product = new Product();
                product.Product_Company_ID = 1;
                product.Product_ID = productid;
                product.Product_USID = ClassDataBaseAsan7.USID;
                product.Product_GroupID = groupid;
                product.Product_ModelID = modelid;
                product.Product_DesignID = designid;
                product.Product_ProduceID = produceid;
                product.Product_UnitFirst_ID = unitid1;
                product.Product_UnitSecond = unitid2;
                product.Product_UnitThird = unitid3;
                product.Product_SizeFirstID = sizeid1;
                product.Product_SizeSecondID = sizeid2;
                product.Product_SizeThirdID = sizeid3;
                product.Product_Name = txtNameCommodity.Text;
                // An empty or "0" ratio box is stored as 1. For example an empty txtUnit2 gives
                // 1.0, and "12" gives 12.
                product.Product_RatioSecondTofirst = txtUnit2.Text == "0" || txtUnit2.Text == "" ? ClassConvertor.ConvertToDouble("1") : ClassConvertor.ConvertToDouble(txtUnit2.Text); //BRATIO1=IIf(VUNIT2=0 OR VUNIT2='',1,VUNIT2);
                product.Product_RatioThirdToSecond = txtUnit3.Text == "0" || txtUnit3.Text == "" ? ClassConvertor.ConvertToDouble("1") : ClassConvertor.ConvertToDouble(txtUnit3.Text); //BRATIO2=IIf(VUNIT3=0 OR VUNIT3='',1,VUNIT3);
                // When a file named Debug.txt exists in the working directory, the code is shown
                // before each Int64 conversion, which tells which conversion threw.
                if (System.IO.File.Exists("Debug.txt"))
                    MessageBox.Show(code + "  کد کالا 1:");
                product.Product_Code = Convert.ToInt64(code); //BCODE=VCODE;
                if (System.IO.File.Exists("Debug.txt"))
                    MessageBox.Show(code + " Parent کد کالا 2:");
                product.Product_ParentCode = Convert.ToInt64(Parentcode); //BPARENTCODE=VPARENTCODE;
                if (System.IO.File.Exists("Debug.txt"))
                    MessageBox.Show(code + " product.Product_ParentCode کد کالا 3:");
                product.Product_DuesPercent = ClassConvertor.ConvertToDouble(txtAvarez.Text); //BAVERAZPERCENT=VAVAREZ;
                product.Product_TaxPercent = ClassConvertor.ConvertToDouble(txtTax.Text); //BTAXPERCENT=VTAX;
                product.Product_PrimerySerial = txtSerialCommodity.Text; //BPRIMERYSERIAL=VSERIAL;
                product.Product_PrimeryFiSale = ClassConvertor.ConvertTodecimal(((TextBox)txtFiSale).Text); //BPRIMERYINITIALSALE=VSALECOST;
                product.Product_LastFeeBuy = ClassConvertor.ConvertTodecimal(((TextBox)txtFeeBuy).Text); //BLASTPURCHASEEXPENSES=VBUYCOST;
                product.Product_VisitorPercent = ClassConvertor.ConvertToDouble(txtVisitor.Text); //BVISITORPERCENT=VVISITORPERCENT;
                product.Product_MinOrderPoint = ClassConvertor.ConvertToDouble(txtMinPointInformation.Text); //BMINORDERPOINT=VMINORDER;
                product.Product_MaxOrderPoint = ClassConvertor.ConvertToDouble(txtMaxPointInformation.Text); //BMAXORDERPOINT=VMAXORDER;
                // If no default unit or commodity type item is selected, the cast gives null and
                // the member access throws. The outer catch reports it and the method returns 0.
                product.Product_DefaultUnitShow = int.Parse((cmbDefaulUnit.SelectedItem as ComboBoxItem).Tag.ToString());
                product.Product_GuaranteeDuration = ClassConvertor.ConvertToint(txtGuaranteeInformation.Text); //BGUARENTIME=VWARRANTYTIME;
                product.Product_LatinName = txtNameLatin.Text; //BLATINNAME=VLATINNAME;
                product.Product_ShortName = txtNameSummery.Text; //BNICKNAME=VNICKNAME;
                product.Product_Type = Convert.ToInt32((cmbTypeCommodity.SelectedItem as ComboBoxItem).ContentStringFormat.ToString());
                product.Product_MarkTitle = txtMark.Text; //BMARK=VSIGN;
                product.Product_MinDegree = ClassConvertor.ConvertToDouble(txtMinTemperature.Text);
                product.Product_MaxDegree = ClassConvertor.ConvertToDouble(txtMaxemperature.Text);
                product.Product_Visit = perseeid;
                // Size, maximum weight and minimum value are parsed only when not empty, and an
                // empty box becomes 0. Text that does not parse throws and lands in the catch.
                product.Product_Size = txtSizeProduct.Text != "" ? Convert.ToInt64(txtSizeProduct.Text) : 0;
                product.Product_KeepDescription = txtDescriptionInformation.Text;
                product.Product_Description = txtDescription.Text;  //BCOMMENT=VDESCRIPTION;
                // The set date is refreshed to the local time on every save, including edits.
                product.Product_DateSet = DateTime.Now; //BDATESET=VDATES;
                product.Product_UseSerialAll = chkSerial.IsChecked;
                product.Product_MaxWeight = ((TextBox)txtMaxWeight).Text != "" ? Decimal.Parse(((TextBox)txtMaxWeight).Text) : decimal.Zero;
                product.Product_MinimumValue = ((TextBox)txtMinimumValue).Text != "" ? Decimal.Parse(((TextBox)txtMinimumValue).Text) : decimal.Zero;
                product.Product_Packing = rdbProductPacking.IsChecked;
                product.Product_PackingThreeUnits = rdbPaking3Units.IsChecked;
                product.Product_PackingUnitOne = txtPackingUnit1.Text;
                product.Product_PackingUnitTwo = txtPackingUnit2.Text;
                // Arguments are evaluated left to right, so each helper receives the completed
                // product and runs in the order written before SaveProductProfile is called. A
                // positive return value is the saved product's ID.
                IDparentTemp = new InsertEditProduct().SaveProductProfile(product, SaveFiSale(product), SaveSerials(product), SaveDiscount(product), SaveAttribute(product), saveOrderPiont(product), SaveCombination(product), SaveImage(), SaveProductDescription(product));

                // The log entry and the attachments in lstFile are saved against the returned ID
                // only when it is positive, and a 0 skips both.
                if (IDparentTemp > 0)
                {
                    new ClassSettings().SaveLog((int)SharedDLL.fld_ControlClass.classes.ClassLog.eRefrence.Product, IDparentTemp);
                    new ClassAttachmentFile().SaveFileAttachment(lstFile, IDparentTemp, (int)SharedDLL.classes.ClassAttachFile.ActionType.Product);
                }

                #endregion
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            // Starts at 0 and changes only when SaveProductProfile returns, so every early return
            // and every exception yields 0.
            return IDparentTemp;
        }

        private void checkunit()
        {
            try
            {
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

    }
}
