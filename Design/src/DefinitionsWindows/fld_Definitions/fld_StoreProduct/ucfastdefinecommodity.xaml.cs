/*
 * Implements a WPF form for quickly defining a product, with its parent, code, serial, units,
 * group, model, design, producer, type, sale price and description. The product code is the
 * parent's code with a child segment appended. A top-level code has 3 digits, and each lower level
 * adds 3 more, except that a 12-digit parent takes a 6-digit child. Parents with 18-digit codes
 * are refused. Choosing a parent stores its code in lblCode, and toggling chkAuto off and on
 * regenerates the code and serial from it. SaveProduct validates the form, writes one Product, and
 * then closes the form or replaces it with a fresh instance. Before saving it records the chosen
 * parent in ClassDataBaseAsan7.ProductHeaderTemp, and a new instance reads that value back to
 * preselect the same parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using DataBase;
using DataBase.GetFromDatabase;
using DataBase.SaveToDatabase;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using AccountingDataContext;
using Design.Classes;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for ucFastDefineCommodity.xaml
    /// </summary>
    public partial class ucFastDefineCommodity : UserControl
    {
        /// <summary>
        /// Holds the ID returned by SaveProductProfile after a successful save, so the code hosting
        /// this control can read the new product's ID. It stays 0 until then.
        /// </summary>
        public int idFastSaveProduct { get; set; }
        /// <summary>
        /// In fast mode the constructor sets this to the control itself. Otherwise it keeps
        /// whatever the host assigns.
        /// </summary>
        public Object objParent { get; set; }

        /// <summary>
        /// Makes sure the background preselection of the previous parent in the Loaded handler runs
        /// only once, even if Loaded is raised again.
        /// </summary>
        bool firstLoad = true;
        /// <summary>
        /// Used for automatic code generation and for the duplicate name and duplicate code checks
        /// before saving.
        /// </summary>
        ProductOperationSaveAndLoad LoadOperation = new ProductOperationSaveAndLoad();
        /// <summary>
        /// True when the form is opened in fast mode. Fast mode hides the "save and new" button and
        /// closes the hosting Window instead of going through the main window.
        /// </summary>
        bool IsFastFactor = false;
        /// <summary>
        /// Backs cmbGroup. Index 0 is the "Select" placeholder and the last item is "New", both
        /// tagged -1, and real groups sit between them. The list is also passed to the add-group
        /// dialog.
        /// </summary>
        List<System.Windows.Controls.ComboBoxItem> lstGroup;

        /// <summary>
        /// Model, design and producer lists follow the same layout as lstGroup: a placeholder at
        /// index 0, "New" last, real entries in between.
        /// </summary>
        List<ComboBoxItem> lstModel = new List<ComboBoxItem>();
        List<ComboBoxItem> lstDesign = new List<ComboBoxItem>();
        List<ComboBoxItem> lstProduce = new List<ComboBoxItem>();

        RepositoryService reposit = new RepositoryService();
        private csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// The three Load calls must run before LoadPage, and LoadPage must run before the parent
        /// preselection, so that every combo has items when chkAuto and the parent logic act on
        /// them.
        /// </summary>
        public ucFastDefineCommodity(bool _IsFastFactor = false)
        {
            InitializeComponent();
            // Applies translated texts to the control's elements before any data is loaded.
            new csLanguageManage().ConvertLanguage(this, 2);
            IsFastFactor = _IsFastFactor;
            if (IsFastFactor)
            {
                btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                objParent = this;
            }
            LoadcmbDesign();
            LoadcmbModel();
            LoadcmbProduce();
            LoadPage();
            // When the previous save recorded a parent ID, that product is looked up and shown in
            // ucParent, and the parent combo's index 1 is selected to mean "under a parent".
            if (ClassDataBaseAsan7.ProductHeaderTemp > 1)
            {
                cmbParentCodeCommodity.SelectedIndex = 1;
                SharedDLL.fld_Control.fld_SearchControl.ucSearchProduct root = new SharedDLL.fld_Control.fld_SearchControl.ucSearchProduct();
                csProduct selectedProductParent = root.TreeDevSelectProduct(ClassDataBaseAsan7.ProductHeaderTemp);
                ucParent.SelectedProduct = selectedProductParent;
                ucParent.txbProductName.Text = ucParent.SelectedProduct.Product_Name + " " + ucParent.SelectedProduct.Product_Code;
                cmbParentCodeCommodity.SelectedIndex = 1;
            }
            // Called with a null sender to sync lblCode and the generated code with the current
            // parent choice. Because the sender is null, ControlLastLevel cannot reset any combo
            // here.
            cmbParentCodeCommodity_DropDownClosed(null, null);
        }

        //-------------------------LoadPage
        private void LoadPage()
        {
            try
            {
                // cmbUnitOne gets no placeholder, so its index 0 is a real unit. cmbUnitTwo and
                // cmbUnitThree start with a "Select" item tagged 0. SaveProduct relies on this:
                // the first unit is missing only at index < 0, while the other two are unset at
                // index <= 0.
                LoadGroup();
                cmbUnitOne.Items.Clear();
                cmbUnitThree.Items.Clear();
                cmbUnitTwo.Items.Clear();
                List<ComboBoxItem> UnitLst = new LoadComboBoxes().LoadProductUnit();              
                cmbUnitThree.Items.Add(new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbUnitTwo.Items.Add(new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                foreach (ComboBoxItem ct in UnitLst)
                {
                    cmbUnitOne.Items.Add(new ComboBoxItem() { Content = ct.Content, Tag = ct.Tag });
                    cmbUnitThree.Items.Add(new ComboBoxItem() { Content = ct.Content, Tag = ct.Tag });
                    cmbUnitTwo.Items.Add(new ComboBoxItem() { Content = ct.Content, Tag = ct.Tag });
                }


                cmbUnitOne.SelectedIndex = 0;

                // Setting this raises chkAuto_Checked, and so generates an initial code, only if
                // the box was not already checked.
                chkAuto.IsChecked = true;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        //--------------------------FillCombos
        private void LoadGroup()
        {
            try
            {
                lstGroup = new LoadComboBoxes().LoadProductGroup();
                lstGroup.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });
                lstGroup.Insert(lstGroup.Count, new ComboBoxItem() { Content = Lang.ChangLanguage("General.New", "جدید"), Tag = -1 });
                // ItemsSource is set to null first so the combo rebinds to the newly built list
                // rather than keeping the old view.
                cmbGroup.ItemsSource = null;
                cmbGroup.ItemsSource = lstGroup;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        //-------------------------CodeCommodity
        private void txtCodeCommodity_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Convert.ToInt32 throws for any non-digit input. The catch then marks the input as
            // handled, which rejects the keystroke.
            try
            {
                Convert.ToInt32(e.Text);
                if (lblCode.Content != null)
                {
                    // A 12-digit parent takes a 6-digit child segment. Any other parent takes 3
                    // digits.
                    if (lblCode.Content.ToString().Length == 12)
                        txtCodeCommodity.MaxLength = 6;
                    else
                        txtCodeCommodity.MaxLength = 3;
                }
                else
                {
                    // For a top-level code, a leading zero is rejected: the first typed character
                    // is blocked when the box is empty and that digit is 0.
                    txtCodeCommodity.MaxLength = 3;

                    if (txtCodeCommodity.Text.Length > 0) return;

                    if (Convert.ToInt32(e.Text.Substring(0, 1)) > 0) return;

                    e.Handled = true;
                }
            }
            catch
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Normalizes the typed segment when focus leaves. Non-numeric text is cleared. Under a
        /// parent, the segment is left-padded with zeros to its fixed width, and an empty serial is
        /// filled from the full code.
        /// </summary>
        private void txtCodeCommodity_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (txtCodeCommodity.Text.Trim() == "") return;

                int codeNumber;
                if (!int.TryParse(txtCodeCommodity.Text, out codeNumber))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.CodeNotCorrect", "کد وارد شده صحیح نیست"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    txtCodeCommodity.Text = "";
                    return;
                }

                if (txtCodeCommodity.Text.Trim() == "") return;
                
                if (lblCode.Content == null)
                {
                    // Top-level codes below 100 trigger a warning. Turning chkAuto off and on then
                    // replaces the typed code with a generated one.
                    if (Convert.ToInt32(txtCodeCommodity.Text) < 100)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.CodeGroupAlarm", "کد سرگروه باید عددی بین 101 تا 999 باشد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        chkAuto.IsChecked = false;
                        chkAuto.IsChecked = true;
                    }
                }
                else if (lblCode.Content.ToString().Length < 12)
                {
                    // Pads the segment to 3 digits. For example, "7" becomes "007" on the first
                    // test, and "45" matches the length-2 branch below and becomes "045". A
                    // 2-character "05" also becomes "005".
                    if (Convert.ToInt32(txtCodeCommodity.Text) < 10 && txtCodeCommodity.Text.Trim().Length == 1)
                        txtCodeCommodity.Text = "00" + txtCodeCommodity.Text;

                    if (Convert.ToInt32(txtCodeCommodity.Text) < 10 && txtCodeCommodity.Text.Trim().Length == 2)
                        txtCodeCommodity.Text = "0" + txtCodeCommodity.Text;
                    else if (Convert.ToInt32(txtCodeCommodity.Text) < 100 && txtCodeCommodity.Text.Trim().Length == 2)
                        txtCodeCommodity.Text = "0" + txtCodeCommodity.Text;
                }
                else if (lblCode.Content.ToString().Length == 12)
                {
                    // Pads the segment to 6 digits. For example, "42" is below 100 and becomes
                    // "000042", and "1234" becomes "001234".
                    if (Convert.ToInt32(txtCodeCommodity.Text) < 10)
                        txtCodeCommodity.Text = "00000" + txtCodeCommodity.Text;
                    else if (Convert.ToInt32(txtCodeCommodity.Text) < 100)
                        txtCodeCommodity.Text = "0000" + txtCodeCommodity.Text;
                    else if (Convert.ToInt32(txtCodeCommodity.Text) < 1000)
                        txtCodeCommodity.Text = "000" + txtCodeCommodity.Text;
                    else if (Convert.ToInt32(txtCodeCommodity.Text) < 10000)
                        txtCodeCommodity.Text = "00" + txtCodeCommodity.Text;
                    else if (Convert.ToInt32(txtCodeCommodity.Text) < 100000)
                        txtCodeCommodity.Text = "0" + txtCodeCommodity.Text;
                }
                if (txtSerialCommodity.Text.Trim() == "") 
                    txtSerialCommodity.Text = (lblCode.Content != null ? lblCode.Content.ToString() : "") + txtCodeCommodity.Text;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Generates the next free child segment for the current parent, passing "0" when there is
        /// no parent. It also overwrites the serial with the parent code plus that segment.
        /// </summary>
        private void chkAuto_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                txtCodeCommodity.Text = LoadOperation.CalcuteCommodityCode(lblCode.Content != null ? lblCode.Content.ToString() : "0");
                txtSerialCommodity.Text = (lblCode.Content != null ? lblCode.Content.ToString() : "") + txtCodeCommodity.Text;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Clearing the code lets the user type it by hand.
        /// </summary>
        private void chkAuto_Unchecked(object sender, RoutedEventArgs e)
        {
            txtCodeCommodity.Text = "";
        }
        private void txtDescription_KeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                // Return inserts a carriage return at the caret and moves the caret past it, so
                // Enter adds a line in the description.
                if (e.Key == Key.Return)
                {
                    int iPosition = txtDescription.CaretIndex;
                    txtDescription.Text = txtDescription.Text.Insert(iPosition, "\r");
                    txtDescription.CaretIndex = iPosition + 1;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// afterSave picks what happens after a successful save: 0 closes the form, 1 replaces it
        /// with a new empty instance, and any other value leaves it open.
        /// </summary>
        private void SaveProduct(int afterSave)
        {
            try
            {
                // Records the chosen parent's ID, taken from btnSearchProduct.Tag, only when
                // ucParent also holds a valid product. Otherwise it records 0. A form created next
                // will preselect that parent.
                if (ucParent.SelectedProduct?.Product_ID > 0 && btnSearchProduct?.Tag != null)
                    ClassDataBaseAsan7.ProductHeaderTemp = int.Parse(btnSearchProduct.Tag.ToString());
                else
                    ClassDataBaseAsan7.ProductHeaderTemp = 0;

                // Every validation step below shows a message and returns without saving.
                if (!ClassSettings.CheckAccessUser(296))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }

                #region Check Entered_Values
                if (txtCodeCommodity.Text.Trim() == "" || txtNameCommodity.Text.Trim() == "")
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterCodeIsMandatory", "وارد کردن کد و نام کالا اجباری است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // The first unit is missing only when cmbUnitOne has no selection at all. The
                // second and third units are unset when their "Select" placeholder (index 0) is
                // chosen. A third unit needs a second, and a second needs a first.
                if (cmbUnitOne.SelectedIndex < 0 && cmbUnitTwo.SelectedIndex <= 0 && cmbUnitThree.SelectedIndex <= 0)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectUnits", "لطفاً واحد کالا را انتخاب نمایید"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                else if (cmbUnitTwo.SelectedIndex > 0 && cmbUnitOne.SelectedIndex < 0)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.IfTheSecondShouldFirstUnit", "در صورت انتخاب واحد دوم باید واحد اول انتخاب گردد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                else if (cmbUnitThree.SelectedIndex > 0 && cmbUnitTwo.SelectedIndex <= 0)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TreeUnitTwoUnit", "در صورت انتخاب واحد سوم باید واحد دوم انتخاب گردد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                double unit2 = 1;
                // A conversion ratio is checked only when its unit is selected. When the unit is
                // unset the value stays 1.
                if (cmbUnitTwo.SelectedIndex > 0 && !double.TryParse(txtUnit2.Text, out unit2))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.SecondUnitMustEnteredCorrectly", "در صورت انتخاب واحد دوم باید ضریب تبدیل آن صحیح وارد شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                double unit3 = 1;
                if (cmbUnitThree.SelectedIndex > 0 && !double.TryParse(txtUnit3.Text, out unit3))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TreeUnitMustEnteredCorrectly", "در صورت انتخاب واحد سوم باید ضریب تبدیل آن صحیح وارد شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                // A duplicate name only asks for confirmation. A duplicate code, checked further
                // down, blocks the save.
                if (LoadOperation.Check_Repeat_Name(txtNameCommodity.Text) != null)
                {
                    if (csAsanMessageBox.Show(
						Lang.ChangLanguage("Message.NameAlreadyGoodsStore", "کالا با این نام قبلاً ذخیره شده است آیا میخواهید این کالا ذخیره گردد؟"),
						Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                    {
                        return;
                    }
                }
                #endregion

                if (txtSerialCommodity.Text.Trim() == "") txtSerialCommodity.Text = (lblCode.Content != null ? lblCode.Content.ToString() : "") + txtCodeCommodity.Text;

                int? intProductModel = null;
                int? intProductDesign = null;
                int? intProductProduce = null;
                // The "Select" placeholder and the trailing "New" entry are excluded, so those
                // choices leave the optional IDs null.
                if (cmbModel.SelectedIndex > 0 && cmbModel.SelectedIndex < cmbModel.Items.Count - 1)
                    intProductModel = Convert.ToInt32((cmbModel.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag);
                if (cmbDesign.SelectedIndex > 0 && cmbDesign.SelectedIndex < cmbDesign.Items.Count - 1)
                    intProductDesign = Convert.ToInt32((cmbDesign.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag);
                if (cmbProduce.SelectedIndex > 0 && cmbProduce.SelectedIndex < cmbProduce.Items.Count - 1)
                    intProductProduce = Convert.ToInt32((cmbProduce.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag);

                string productCode = "";
                string productParentCode = "";
                // The full code is the parent code followed by the segment. For example, parent
                // 101 and segment "005" give 101005 with parent code 101. A top-level product uses
                // its segment alone, with parent code 0.
                if (lblCode.Content != null)
                {
                    productCode = lblCode.Content.ToString() + txtCodeCommodity.Text;
                    productParentCode = lblCode.Content.ToString();
                }
                else
                {
                    productCode = txtCodeCommodity.Text;
                    productParentCode = "0";
                }

                if (LoadOperation.Check_Repeat_Code(productCode) != null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.CodeRepeatedGoods", "کد وارد شده برای کالا تکراری است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                #region Calculate_Values
                int? intGroupID = null;
                int? UnitOneID = null;
                int? UnitTwoID = null;
                int? UnitThreeID = null;

                if (cmbGroup.SelectedIndex > 0 && cmbGroup.SelectedIndex < cmbGroup.Items.Count - 1)
                    intGroupID = Convert.ToInt32((cmbGroup.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag);

                // cmbUnitOne has no placeholder, so any selection, including index 0, counts as a
                // real unit.
                if (cmbUnitOne.SelectedIndex >= 0)
                    UnitOneID = Convert.ToInt32((cmbUnitOne.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag);

                if (cmbUnitTwo.SelectedIndex > 0)
                    UnitTwoID = Convert.ToInt32((cmbUnitTwo.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag);

                if (cmbUnitThree.SelectedIndex > 0)
                    UnitThreeID = Convert.ToInt32((cmbUnitThree.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag);

                #endregion
                // Product_Type is parsed from the ContentStringFormat of the selected type item,
                // not from its Tag. A blank ratio box stores 1. Code and parent code are stored as
                // 64-bit numbers, since 18-digit codes do not fit in an int.
                Product pro = new
                           Product
                           {
                               Product_Company_ID = 1,
                               Product_USID = ClassDataBaseAsan7.USID,
                               Product_GroupID = intGroupID,
                               Product_UnitFirst_ID = UnitOneID,
                               Product_UnitSecond = UnitTwoID,
                               Product_UnitThird = UnitThreeID,

                               Product_SizeFirstID = null,
                               Product_SizeSecondID = null,
                               Product_SizeThirdID = null,

                               Product_ModelID = intProductModel,
                               Product_DesignID = intProductDesign,
                               Product_ProduceID = intProductProduce,

                               Product_Name = txtNameCommodity.Text,
                               Product_RatioSecondTofirst = txtUnit2.Text.Trim() == "" ? 1 : Classes.ClassConvertor.ConvertToDouble(txtUnit2.Text),
                               Product_RatioThirdToSecond = txtUnit3.Text.Trim() == "" ? 1 : Classes.ClassConvertor.ConvertToDouble(txtUnit3.Text),
                               Product_Code = Convert.ToInt64(productCode),
                               Product_ParentCode = Convert.ToInt64(productParentCode),

                               Product_DuesPercent = null,
                               Product_TaxPercent = null,

                               Product_PrimerySerial = txtSerialCommodity.Text,
                               Product_PrimeryFiSale = Classes.ClassConvertor.ConvertTodecimal(((TextBox)txtFiSale).Text),

                               Product_VisitorPercent = null,
                               Product_MinOrderPoint = null,
                               Product_MaxOrderPoint = null,

                               Product_DefaultUnitShow = -1,
                               Product_GuaranteeDuration = null,

                               Product_LatinName = "",
                               Product_ShortName = "",
                               Product_Type = Convert.ToInt32((cmbTypeCommodity.SelectedItem as System.Windows.Controls.ComboBoxItem).ContentStringFormat.ToString()),
                               Product_MarkTitle = "",

                               Product_MinDegree = null,
                               Product_MaxDegree = null,
                               Product_Visit = null,
                               Product_KeepDescription = "",
                               Product_Description = txtDescription.Text,
                               Product_DateSet = System.DateTime.Now
                           };
                // A positive return is treated as the new product's ID. Any other value skips the
                // success path without a message.
                int lastId = new InsertEditProduct().SaveProductProfile(pro, null, null, null, null, null, null, null, null);
                if (lastId > 0)
                {
                    idFastSaveProduct = lastId;
                    new ClassSettings().SaveLog(296, lastId);
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.GoodsSuccessfully", "کالا با موفقیت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);

                    #region Actions_AfterSave
                    switch (afterSave)
                    {
                        case 0:
                            CloseMethod();
                            break;

                        case 1:
                            // The new instance runs its constructor again and so preselects the
                            // parent recorded in ProductHeaderTemp above. This case requires the
                            // control to sit directly inside a DockPanel.
                            ucFastDefineCommodity root = new ucFastDefineCommodity();
                            DockPanel C = (this.Parent as DockPanel);
                            C.Children.Clear();
                            C.Children.Add(root);
                            break;
                        default:
                            break;
                    }
                    #endregion
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        private void btnSaveNewCustomer_Click_1(object sender, RoutedEventArgs e)
        {
            SaveProduct(1);
        }

        private void btnSaveCustomer_Click_1(object sender, RoutedEventArgs e)
        {
            SaveProduct(0);
        }

        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            CloseMethod();
        }

        /// <summary>
        /// In normal mode the control is closed through the main window. In fast mode it closes the
        /// Window that hosts it.
        /// </summary>
        private void CloseMethod()
        {
            if (!IsFastFactor)
            {
                StaticVariable.mainWindows.closeWin(this, true);
            }
            else
            {
                Window win = Window.GetWindow(this);
                win.Close();
            }
        }
        /// <summary>
        /// Return on any element moves focus to the next one and is marked handled, so Enter works
        /// like Tab across the form.
        /// </summary>
        private void UserControl_KeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                UIElement element = e.OriginalSource as UIElement;
                if (e.Key == Key.Return)
                {
                    e.Handled = true;
                    element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        private void grdIdentify_Loaded_1(object sender, RoutedEventArgs e)
        {
            cmbGroup.Focus();
        }
        private void cmbGroup_Loaded_1(object sender, RoutedEventArgs e)
        {
            cmbGroup.Focus();
        }
        /// <summary>
        /// Space opens a closed dropdown. On an open one it closes the dropdown only while
        /// ucParent's search box is empty, so a space can still be typed into a non-empty search.
        /// Return on a closed dropdown moves to the next field.
        /// </summary>
        private void cmbGroup_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                if ((sender as ComboBox).IsDropDownOpen)
                {
                    if (this.ucParent.txtSearchAll.Text == "")
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
                else
                {
                    (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                    e.Handled = true;
                }
            }
            if (e.Key == Key.Return)
            {
                if (!(sender as ComboBox).IsDropDownOpen)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Moves focus from the element that has keyboard focus. Nothing happens if that element is
        /// not a UIElement.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = (Keyboard.FocusedElement as UIElement);
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        private void GoToPreviousTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement keyboardFocus = (Keyboard.FocusedElement as UIElement);
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Up and Down arrows step focus backward and forward between fields.
        /// </summary>
        private void txtNextprev_PreviewKeyDown(object sender, KeyEventArgs e)
        {

            if (e.Key == Key.Up)
            {
                GoToPreviousTab();
                e.Handled = true;
            }
            else if (e.Key == Key.Down)
            {
                GoToNextTab();
                e.Handled = true;
            }

        }
        /// <summary>
        /// Returns true when the candidate parent code has 18 digits, the deepest level, which
        /// cannot take children. In that case a ComboBox sender is reset to index 0. If an
        /// exception is caught, it returns false.
        /// </summary>
        bool ControlLastLevel(long parentNUm, object sender)
        {
            bool hasError = false;
            try
            {
                // For example, 101001001001000001 has 18 characters and is refused, while
                // 101001001001 (12 digits) is accepted.
                if (parentNUm.ToString().Length == 18)
                {
                    csAsanMessageBox.Show(
						Lang.ChangLanguage("Message.CantSelectLevel", "سطح پنجم نمیتواند به عنوان سر گروه انتخاب گردد"),
						Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    if (sender is ComboBox)
                        (sender as ComboBox).SelectedIndex = 0;
                    hasError = true;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
            return hasError;
        }

        /// <summary>
        /// Index 1 means "under a parent". With a valid, non-final parent, its code goes into
        /// lblCode and the code is regenerated. Any other choice makes the product top-level. When
        /// the parent is refused, lblCode is left unchanged.
        /// </summary>
        private void cmbParentCodeCommodity_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbParentCodeCommodity.SelectedIndex == 1 && ucParent.SelectedProduct != null && ucParent.SelectedProduct.Product_ID > 0)
                {
                    if (ControlLastLevel(ucParent.SelectedProduct.Product_Code ?? 0, sender) == false)
                    {
                        lblCode.Content = null;
                        lblCode.Content = ucParent.SelectedProduct.Product_Code;
                        // Setting IsChecked to true when it is already true raises no Checked
                        // event. Toggling through false forces chkAuto_Checked to run again.
                        chkAuto.IsChecked = false;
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
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Picking the trailing "New" entry opens the add-group dialog with the current list and
        /// then reloads the groups. The new group is then selected by matching its ID against the
        /// item Tags, or the placeholder is selected if nothing was added.
        /// </summary>
        private void cmbGroup_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbGroup.SelectedIndex == cmbGroup.Items.Count - 1)      //new group
                {
                    // The selection is moved off "New" before the dialog opens, so "New" never
                    // stays selected.
                    cmbGroup.SelectedIndex = 0;

                    winAddProductGroup AddnewGroup = new winAddProductGroup(lstGroup);                  
                    AddnewGroup.ShowDialog();
                    LoadGroup();
                    if (AddnewGroup.idGroup != 0)
                    {
                        cmbGroup.SelectedItem = ((cmbGroup.ItemsSource as List<ComboBoxItem>).Where(w => int.Parse(w.Tag.ToString()) == AddnewGroup.idGroup)).FirstOrDefault();
                    }
                    else
                        cmbGroup.SelectedIndex = 0;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Shows the configured shortcut key texts next to the save-and-next, save-and-close and
        /// cancel actions.
        /// </summary>
        private void shortcutKey()
        {
            txbSaveNext.Text = KeyboardShortcut.PKSaveNext;
            txbSaveClose.Text = KeyboardShortcut.PKSaveClose;
            txbCancel.Text = KeyboardShortcut.PKClose;
        }

        private void UcFastDefineCommodity_OnLoaded(object sender, RoutedEventArgs e)
        {

            // Access right 296 is checked again on load. Without it the control is closed through
            // the main window, whatever the mode.
            if (!ClassSettings.CheckAccessUser(296))
            {
                csAsanMessageBox.Show(
					Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
					Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                StaticVariable.mainWindows.closeWin(this, true);
            }
            else
            {
                shortcutKey();

                if (ClassDataBaseAsan7.ProductHeaderTemp > 0 && firstLoad)
                {
                    firstLoad = false;
                    // The previous parent is applied on a thread-pool thread, because it has to
                    // wait until ucParent has loaded its product list.
                    Task.Run(() => SetPreviousProduct());

                }
            }
        }

        /// <summary>
        /// Polls every 500 ms, by calling itself, until ucParent.lstAllProduct has items. It does
        /// not wait when the repository reports zero products. The count is fetched once and passed
        /// to each recursive call. UI changes are then made through ucParent's Dispatcher.
        /// </summary>
        private void SetPreviousProduct(int _ProductCount = 0)
        {
            if (_ProductCount == 0)
                _ProductCount = reposit.GetProductCount();
            
            if (_ProductCount > 0 && ucParent.lstAllProduct.Count == 0)
            {
                Thread.Sleep(500);
                SetPreviousProduct(_ProductCount);
                return;
            }
            else
            {
                ucParent.Dispatcher.Invoke(new System.Action(() =>
                {
                    csProduct selectedProductParent = ucParent.lstAllProduct.Where(w => w.Product_ID == ClassDataBaseAsan7.ProductHeaderTemp).FirstOrDefault();
                    cmbParentCodeCommodity.SelectedIndex = 1;
                    ucParent.SelectedProduct = selectedProductParent;
                    ucParent.txbProductName.Text = ucParent.SelectedProduct.Product_Name + " " + ucParent.SelectedProduct.Product_Code;
                    btnSearchProduct.Content = ucParent.SelectedProduct.Product_Name + " " + ucParent.SelectedProduct.Product_Code;
                    btnSearchProduct.Tag = ucParent.SelectedProduct.Product_ID;
                    cmbParentCodeCommodity.SelectedIndex = 1;
                    // Opening and then closing the dropdown raises DropDownClosed, which runs
                    // cmbParentCodeCommodity_DropDownClosed with the combo as sender. That applies
                    // the parent code and regenerates the product code.
                    cmbParentCodeCommodity.IsDropDownOpen = true;
                    cmbParentCodeCommodity.IsDropDownOpen = false;
                }));
            }
        }

        /// <summary>
        /// KeyboardShortcut.getKey maps the pressed key to an operation, and this handler then runs
        /// save-and-new, save-and-close or close to match.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                KeyboardShortcut.getKey((int)e.Key);

                if (KeyboardShortcut.KeyOperation == KeyOperationM.PK_SaveNew)
                {
                    SaveProduct(1);
                }
                else if (KeyboardShortcut.KeyOperation == KeyOperationM.PK_SaveClose)
                {
                    SaveProduct(0);
                }
                else if (KeyboardShortcut.KeyOperation == KeyOperationM.PK_Close)
                {
                    CloseMethod();
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Same flow as cmbGroup_DropDownClosed, using the add-model dialog and lstModel.
        /// </summary>
        private void cmbModel_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbModel.SelectedIndex == cmbModel.Items.Count - 1)      //new model
                {
                    cmbModel.SelectedIndex = 0;
                    winAddProductModel AddnewModel = new winAddProductModel(lstModel);
                    AddnewModel.ShowDialog();
                    LoadcmbModel();
                    if (AddnewModel.idModel != 0)
                    {
                        cmbModel.SelectedItem = ((cmbModel.ItemsSource as List<ComboBoxItem>).Where(w => int.Parse(w.Tag.ToString()) == AddnewModel.idModel)).FirstOrDefault();
                    }
                    else
                        cmbModel.SelectedIndex = 0;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Same flow as cmbGroup_DropDownClosed, using the add-design dialog and lstDesign.
        /// </summary>
        private void cmbDesign_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbDesign.SelectedIndex == cmbDesign.Items.Count - 1)      //new design
                {
                    cmbDesign.SelectedIndex = 0;

                    winAddProductDesign AddnewDesign = new winAddProductDesign(lstDesign);
                    AddnewDesign.ShowDialog();
                    LoadcmbDesign();
                    if (AddnewDesign.idDesign != 0)
                    {
                        cmbDesign.SelectedItem = ((cmbDesign.ItemsSource as List<ComboBoxItem>).Where(w => int.Parse(w.Tag.ToString()) == AddnewDesign.idDesign)).FirstOrDefault();
                    }
                    else
                        cmbDesign.SelectedIndex = 0;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Same flow as cmbGroup_DropDownClosed, using the add-producer dialog and lstProduce.
        /// </summary>
        private void cmbProduce_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbProduce.SelectedIndex == cmbProduce.Items.Count - 1)      //new produce
                {
                    cmbProduce.SelectedIndex = 0;

                    winAddProductProduce AddnewProduce = new winAddProductProduce(lstProduce);
                    AddnewProduce.ShowDialog();
                    LoadcmbProduce();
                    if (AddnewProduce.idProduce != 0)
                    {
                        cmbProduce.SelectedItem = ((cmbProduce.ItemsSource as List<ComboBoxItem>).Where(w => int.Parse(w.Tag.ToString()) == AddnewProduce.idProduce)).FirstOrDefault();
                    }
                    else
                        cmbProduce.SelectedIndex = 0;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Rebuilds lstModel with the "Select" placeholder first and "New" last, both tagged -1,
        /// and rebinds cmbModel to it. SaveProduct and the DropDownClosed handler depend on that
        /// layout.
        /// </summary>
        private void LoadcmbModel()
        {
            try
            {
                lstModel = new LoadComboBoxes().LoadProductModel();
                lstModel.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });
                lstModel.Insert(lstModel.Count, new ComboBoxItem() { Content = Lang.ChangLanguage("General.New", "جدید"), Tag = -1 });
                cmbModel.ItemsSource = null;
                cmbModel.ItemsSource = lstModel;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Rebuilds lstDesign with the same placeholder-first, "New"-last layout and rebinds
        /// cmbDesign.
        /// </summary>
        private void LoadcmbDesign()
        {
            try
            {
                lstDesign = new LoadComboBoxes().LoadProductDesign();
                lstDesign.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });
                lstDesign.Insert(lstDesign.Count, new ComboBoxItem() { Content = Lang.ChangLanguage("General.New", "جدید"), Tag = -1 });
                cmbDesign.ItemsSource = null;
                cmbDesign.ItemsSource = lstDesign;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        /// <summary>
        /// Rebuilds lstProduce with the same placeholder-first, "New"-last layout and rebinds
        /// cmbProduce.
        /// </summary>
        private void LoadcmbProduce()
        {
            try
            {
                lstProduce = new LoadComboBoxes().LoadProductProduce();
                lstProduce.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });
                lstProduce.Insert(lstProduce.Count, new ComboBoxItem() { Content = Lang.ChangLanguage("General.New", "جدید"), Tag = -1 });
                cmbProduce.ItemsSource = null;
                cmbProduce.ItemsSource = lstProduce;
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        private void txtUnit3_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

		/// <summary>
		/// Opens the product search dialog with its new-product button hidden and lets the user
		/// pick a parent.
		/// </summary>
		private void btnSearchProduct_Click(object sender, RoutedEventArgs e)
		{
            DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchProduct root = new DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchProduct(0, false, 0, true, true, true, false);
            root.FontFamily = this.FontFamily;
            root.FontSize = this.FontSize;
            root.btnNewProduct.Visibility = Visibility.Collapsed;
            root.ShowInTaskbar = true;

            root.ShowDialog();
            // The picked product's name and code are shown on the button, and its ID goes into the
            // button's Tag, which SaveProduct later stores as ProductHeaderTemp. An 18-digit
            // parent is still shown but does not change lblCode.
            if (root.selectProduct != null && root.selectProduct.Product_ID > 0)
            {
                btnSearchProduct.Content = root.selectProduct?.Product_Name + "  " + root.selectProduct.Product_Code;
                btnSearchProduct.Tag = root.selectProduct?.Product_ID;
                if (ControlLastLevel(root.selectProduct.Product_Code ?? 0, sender) == false)
                {
                    lblCode.Content = null;
                    lblCode.Content = root.selectProduct.Product_Code;
                    chkAuto.IsChecked = false;
                    chkAuto.IsChecked = true;
                }
            }
            else
            {
                // Closing the dialog without a valid choice makes the product top-level and
                // regenerates its code.
                lblCode.Content = null;
                chkAuto.IsChecked = false;
                chkAuto.IsChecked = true;
            }
        }
    }
}
