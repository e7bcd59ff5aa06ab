/*
 * Shows one product's details read-only with its newest stored picture, and prints barcode labels
 * for it. The constructor fills the fields from the passed product and the unit list. When the
 * print button loads, report layouts are fetched and added as buttons, and every one of them sends
 * its click to PrintLable. PrintLable reads the quantity and packs the product into a single
 * ClassFactorDetail row. It turns that row into label entries with the EAN label format and sends
 * them to the print layer, using the clicked button's Tag as the layout id. The main print button
 * reuses the first layout button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Microsoft.Win32;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using SharedDLL;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.Product;
using SharedDLL.fld_ControlClass.fld_Repository;


namespace Design.DefinitionsWindows.fld_Reports.fld_Numerator
{
    /// <summary>
    /// Interaction logic for ucDetailLabelPrint.xaml
    /// </summary>
    public partial class ucDetailLabelPrint : UserControl
    {
        public csProduct Product { get; private set; }
        private List<ProductPicture> _ProductPicture = new List<ProductPicture>();
        RepositoryService repository = new RepositoryService();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Product is set before InitializeComponent and before the discount check. For discount
        /// products the constructor returns right after the XAML is built, so the fields, read-only
        /// flags and picture stay unset.
        /// </summary>
        public ucDetailLabelPrint(csProduct _product)
        {
            Product = _product;
            InitializeComponent();
            if (Product.Product_Type == (int)ProductType.Discount)
                return;
            // Unit names are looked up by ID in this list. Unit 1 is looked up every time, while
            // units 2 and 3 are looked up only when their ID is above zero and otherwise show as
            // empty text.
            List<Unit> lstunit = repository.GetUnit();
            #region LoadData
            txtQTY.Focus();
            txtLatinName.Text = Product.Product_LatinName;
            // The last buy fee is shown with group separators and no decimals, e.g. 1250000
            // becomes 1,250,000. A null fee leaves the box empty.
            txtPriceFee.Text = Product.Product_LastFeeBuy != null ? Product.Product_LastFeeBuy.Value.ToString("N0") : null;
            txtProductCode.Text = Product.Product_Code.ToString();
            txtProductName.Text = Product.Product_Name;
            txtProductSerial.Text = Product.Product_PrimerySerial;
            txtProductShortName.Text = Product.Product_ShortName;
            txtDescription.Text = Product.Product_Description;
            txtProductUnit1.Text = lstunit.FirstOrDefault(p => p.Unit_ID == Product.Product_UnitFirst_ID).Unit_Unit;
            txtProductUnit2.Text = Product.Product_UnitSecond > 0 ? lstunit.FirstOrDefault(p => p.Unit_ID == Product.Product_UnitSecond).Unit_Unit : "";
            txtProductUnit3.Text = Product.Product_UnitThird > 0 ? lstunit.FirstOrDefault(p => p.Unit_ID == Product.Product_UnitThird).Unit_Unit : "";
            // Each product type maps to its own display label. The discount branch is not reached
            // here, because discount products returned earlier in the constructor.
            if (Product.Product_Type == (int)ProductType.AccountingProduct)
                txtProductType.Text = "کالا";
            if (Product.Product_Type == (int)ProductType.AccountingServices)
                txtProductType.Text = "خدمات";
            if (Product.Product_Type == (int)ProductType.setOfServices)
                txtProductType.Text = "خدمات تعدادی";
            if (Product.Product_Type == (int)ProductType.Discount)
                txtProductType.Text = "تخفیف";

            #endregion

            #region ReadOnly
            // Only these text fields are locked. The quantity box stays editable because it drives
            // printing, and the unit and type boxes are not changed here.
            txtDescription.IsReadOnly = true;
            txtLatinName.IsReadOnly = true;
            txtPriceFee.IsReadOnly = true;
            txtProductCode.IsReadOnly = true;
            txtProductName.IsReadOnly = true;
            txtProductSerial.IsReadOnly = true;
            txtProductShortName.IsReadOnly = true;
            #endregion

            #region Image


            // The attachment context for product pictures lives only inside this using block. The
            // picture bytes are decoded into the image before the context is disposed.
            using (SharedAttachmentDataBaseDataContext dbSharedattachment = new SharedDLL.DatabaseContext.GetContaxt().
                GetContaxta((int)SharedClass.attachmentType.ProductPic, "") as SharedAttachmentDataBaseDataContext)
            {
                _ProductPicture = dbSharedattachment.ProductPictures
                    .Where(w => w.ProductPicture_Product_ID == _product.Product_ID)
                    .ToList();

                // With several pictures, the one with the highest ProductPicture_ID is shown. With
                // none, Image keeps whatever source the XAML gave it.
                if (_ProductPicture.Any())
                    Image.Source =
                        csSaveAndRetriveDataBaseImage.loadimageFromByte(
                            _ProductPicture.OrderByDescending(w => w.ProductPicture_ID).FirstOrDefault().Product_Picture.ToArray());
            }
            #endregion
        }

        /// <summary>
        /// This runs each time the print button loads. Clearing the panel first keeps repeated
        /// loads from stacking duplicate buttons and duplicate Click handlers.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                // Fetches the print layouts registered for the label report, each carrying a
                // ready-made button.
                List<Report.fld_Report.csReportFilePrint> print_1 = new Report.fld_Report.csReportFilePrint().
            GetPrintFile((int)ReportClass.Repo_NumeratorID.Print_Label, "", 0);

                foreach (var pr in print_1)
                {
                    stpPrint.Children.Add(pr.pButton);
                }
                // Every child is cast to Button. Its Tag later tells PrintLable which layout to
                // print.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(PrintLable);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Shared by every layout button and by splbtnPrint_Click_1. The sender must be a Button
        /// whose Tag holds the print document id.
        /// </summary>
        private void PrintLable(object sender, RoutedEventArgs e)
        {
            try
            {
                int qty = 0;
                // An empty or non-numeric quantity shows a prompt and prints nothing.
                if (!int.TryParse(txtQTY.Text, out qty))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PrintLabel", "لطفا تعداد را وارد نمایید"),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                else if (int.Parse(txtQTY.Text) < 1000)
                {
                    string _idDocument_Print = (sender as Button).Tag.ToString();
                    int HasUnitOne = 0;
                    bool ConvertSucceeded = int.TryParse(Product.Product_UnitOne, out HasUnitOne);

                    List<ProductLabelPrint> lstLabalePrint = new List<ProductLabelPrint>();


                    List<ClassFactorDetail> _lstFactor = new List<ClassFactorDetail>();

                    // The product is packed into one detail row so the label code that takes
                    // factor rows can be used. Count carries the quantity, e.g. 25 in the box
                    // gives Count 25. Barcode and SerialPrimery take the primary serial, and
                    // ReferFactoDetailID carries the product type. A null fee or unit ID becomes
                    // 0.
                    _lstFactor.Add(new ClassFactorDetail
                    {
                        FactorDetail_ProductID = Product.Product_ID,
                        FactorDetail_ProductName = Product.Product_Name,
                        FactorDetail_Count = Decimal.Parse(qty.ToString()),
                        FactorDetail_ProductCode = Product.Product_Code,
                        FactorDetail_ProductLatin = Product.Product_LatinName,
                        FactorDetail_ProductDescription = Product.Product_Description,
                        LastBuyProductFee = Product.Product_LastFeeBuy.HasValue ? Product.Product_LastFeeBuy.Value : 0,
                        FactorDetail_ProductShortName = Product.Product_ShortName,
                        FactorDetail_PrimarySerial = Product.Product_PrimerySerial,
                        ProductImage = Product.Image,
                        Barcode = Product.Product_PrimerySerial,
                        FactorDetail_ReferFactoDetailID = Product.Product_Type,
                        SerialPrimery = Product.Product_PrimerySerial,
                        unit1 = Product.Product_UnitFirst_ID.HasValue ? Product.Product_UnitFirst_ID.Value : 0,
                        unit2 = Product.Product_UnitSecond.HasValue ? Product.Product_UnitSecond.Value : 0,
                        unit3 = Product.Product_UnitThird.HasValue ? Product.Product_UnitThird.Value : 0


                    });
                    var lstFactorDetailTemp = _lstFactor;


                    // The single row becomes label entries in the EAN label format. PrintLabel
                    // then sends them to the layout chosen by the button Tag, together with the
                    // current user ID.
                    lstLabalePrint = new csLablePrint().GetlabalePrintCount(lstFactorDetailTemp, (int)FormatBarcode.EanBarcodeLabel);
                    new Report.fld_Report.csPrintPrepare().PrintLabel(_idDocument_Print, SharedClassStatic.USID, lstLabalePrint);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// The main print action checks the quantity the same way as PrintLable and puts focus back
        /// in the box on failure. It then prints through the first layout button, so at least one
        /// layout must have loaded. With no layouts the indexer throws, and the catch block passes
        /// the exception on.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                int qty = 0;
                if (!int.TryParse(txtQTY.Text, out qty))
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PrintLabel", "لطفا تعداد را وارد نمایید"),
                        Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    txtQTY.Focus();
                    return;
                }
                if (int.Parse(txtQTY.Text) < 1000)
                {
                    PrintLable(stpPrint.Children[0], e);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }


        }

        #region TextBox Handling Key

        /// <summary>
        /// Focus is requested again once the control is shown, so typing starts in the quantity
        /// box.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            txtQTY.Focus();
        }

        /// <summary>
        /// Enter and Down move to the next focusable control, and Up moves to the previous one.
        /// Setting Handled stops the TextBox from also acting on the key.
        /// </summary>
        private void txtQTY_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return || e.Key == Key.Down)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Up)
                {
                    GoToPreviousTab();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Focus moves from whichever element currently has keyboard focus, not necessarily txtQTY.
        /// Nothing happens when no UIElement has focus.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tAdd = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tAdd);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same as GoToNextTab, but in the Previous direction.
        /// </summary>
        private void GoToPreviousTab()
        {
            try
            {
                TraversalRequest tAdd = new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tAdd);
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
