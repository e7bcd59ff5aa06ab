/*
 * Provides the WPF form for entering a new product, entering a product variation, or editing an
 * existing product; which mode applies depends on the constructor called. Each constructor builds
 * the visual tree, wires events, translates labels and copies the main window's font onto six tile
 * panels. It then fills the attribute grid and combo boxes, and for new entries also the
 * sale-price grid. The edit constructor also keeps the search and edit controls it receives and
 * calls LoadProduct with the product id. The helper methods each fetch one list and bind it to a
 * grid or combo box, passing any exception to the shared exception handler so it does not escape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.Product;
using SharedDLL.TranslateLanguage.Classes;
using DataBase.GetFromDatabase;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Repository;
using AccountingDataContext;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_Control;
using DataBase;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using MarkupConverter;
using Microsoft.Win32;
using System.Windows.Documents;
using AsanControls;
using SharedDLL.fld_ControlClass.fld_Attribute;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_Product;
using static SharedDLL.fld_ControlClass.classes.StaticProductAttributes;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for Commodity.xaml
    /// </summary>
    public partial class Commodity : UserControl
    {
        #region Properties
        List<csCodingfloatRefer> lstcsCodingfloatRefer { get; set; }
        public int idSaveProduct { get; set; }
        csLanguageManage Lang = new csLanguageManage();
        ProductOperationSaveAndLoad LoadOperation = new ProductOperationSaveAndLoad();
        /// <summary>
        /// Supplies the storage list read by LoadStore.
        /// </summary>
        RepositoryService reposit = new RepositoryService();
        List<csFileAttach> lstFile = new List<csFileAttach>();
        /// <summary>
        /// Stays 0 for both new-entry constructors; only the edit constructor sets it to the
        /// product being edited.
        /// </summary>
        int productid = 0;
        string ProductName = "";
        int unitCheck = 0;
        int unitIndexTwo = 0;
        int unitIndexThree = 0;
        /// <summary>
        /// Set only by the variation constructor, and before InitializeComponent, so it already
        /// holds its value while the rest of that constructor runs.
        /// </summary>
        bool isNewProduct = false;
        int productTypeBefore = 0;
        Product productEdit = new Product();
	/// <summary>
	/// Both new-entry constructors set this to true; the edit constructor leaves it false, so the
	/// flag tells a fresh entry apart from an edit.
	/// </summary>
	bool IsFirstExeCodeProduct = false;

        List<ComboBoxItem> lstUnit1 = new List<ComboBoxItem>();
        List<ComboBoxItem> lstGroup = new List<ComboBoxItem>();
        List<ComboBoxItem> lstModel = new List<ComboBoxItem>();
        List<ComboBoxItem> lstDesign = new List<ComboBoxItem>();
        List<ComboBoxItem> lstProduce = new List<ComboBoxItem>();
        // فیلد ها

        private ucSearchProduct productSearch;
        /// <summary>
        /// Held together with productSearch only when the control is opened for editing; both stay
        /// null for the new-entry constructors.
        /// </summary>
        private ucEditCommodity uceditcommodity;

        public bool Flag;

        bool DeleteAllImage = false;
        int atf = 138;
        bool firstLoad = true;

        #endregion

        List<csCombination> lstcombination = new List<csCombination>();
        #region Constructors

        // این سازنده جهت ثبت کالا مورد استفاده قرار میگیرد

        public Commodity()
        {
            // Must run before anything below, because the named controls (the tile items, chkAuto,
            // the grids) do not exist until the XAML is loaded.
            InitializeComponent();
            ConnectEvents();
            new csLanguageManage().ConvertLanguage(this, 2);

            (((radTileViewItemIdentify.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontFamily) = Classes.StaticVariable.mainWindows.FontFamily;
            (((radTileViewItemIdentify.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontSize) = Classes.StaticVariable.mainWindows.FontSize;

            (((radTileViewItemInformation.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontFamily) = Classes.StaticVariable.mainWindows.FontFamily;
            (((radTileViewItemInformation.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontSize) = Classes.StaticVariable.mainWindows.FontSize;

            (((radTileViewItemSell.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontFamily) = Classes.StaticVariable.mainWindows.FontFamily;
            (((radTileViewItemSell.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontSize) = Classes.StaticVariable.mainWindows.FontSize;

            (((radTileViewItemCombination.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontFamily) = Classes.StaticVariable.mainWindows.FontFamily;
            (((radTileViewItemCombination.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontSize) = Classes.StaticVariable.mainWindows.FontSize;

            (((radTileViewItemImage.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontFamily) = Classes.StaticVariable.mainWindows.FontFamily;
            (((radTileViewItemImage.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontSize) = Classes.StaticVariable.mainWindows.FontSize;

            (((radTileViewItemAttributes.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontFamily) = Classes.StaticVariable.mainWindows.FontFamily;
            (((radTileViewItemAttributes.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontSize) = Classes.StaticVariable.mainWindows.FontSize;
            // Grids and combo boxes are filled only after translation and font setup, so the bound
            // items appear inside the already prepared panels.
            LoadAttribute();
            LoadAttributeDynamic();
            setComboBox();
            LoadFeeSale();
            // A fresh entry starts with automatic coding switched on, which the edit constructor
            // does not do.
            IsFirstExeCodeProduct = true;
            chkAuto.IsChecked = true;
            // The combination tile is shown only when the user option for product combinations is
            // on; otherwise this constructor does not change its visibility.
            if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)OptionsEnum.UseCombinationOfProduct, null))
                radTileViewItemCombination.Visibility = Visibility.Visible;

        }

        // این سازنده جهت ثبت تنوع استفاده می شود
        public Commodity(bool _isNewProduct)
        {
            // Recording the flag is the only thing that sets this constructor apart from the
            // parameterless one; the rest repeats the same setup with the loads in a slightly
            // different order.
            isNewProduct = _isNewProduct;
            InitializeComponent();
            ConnectEvents();
            new csLanguageManage().ConvertLanguage(this, 2);

            (((radTileViewItemIdentify.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontFamily) = Classes.StaticVariable.mainWindows.FontFamily;
            (((radTileViewItemIdentify.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontSize) = Classes.StaticVariable.mainWindows.FontSize;

            (((radTileViewItemInformation.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontFamily) = Classes.StaticVariable.mainWindows.FontFamily;
            (((radTileViewItemInformation.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontSize) = Classes.StaticVariable.mainWindows.FontSize;

            (((radTileViewItemSell.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontFamily) = Classes.StaticVariable.mainWindows.FontFamily;
            (((radTileViewItemSell.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontSize) = Classes.StaticVariable.mainWindows.FontSize;

            (((radTileViewItemCombination.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontFamily) = Classes.StaticVariable.mainWindows.FontFamily;
            (((radTileViewItemCombination.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontSize) = Classes.StaticVariable.mainWindows.FontSize;

            (((radTileViewItemImage.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontFamily) = Classes.StaticVariable.mainWindows.FontFamily;
            (((radTileViewItemImage.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontSize) = Classes.StaticVariable.mainWindows.FontSize;

            (((radTileViewItemAttributes.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontFamily) = Classes.StaticVariable.mainWindows.FontFamily;
            (((radTileViewItemAttributes.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontSize) = Classes.StaticVariable.mainWindows.FontSize;
            // The sale-price grid is filled here as for a new product, before the attribute grid
            // and the combo boxes.
            LoadFeeSale();
            LoadAttribute();
            setComboBox();

            IsFirstExeCodeProduct = true;
            // As in the parameterless constructor, automatic coding starts checked for the new
            // variation.
            chkAuto.IsChecked = true;

            if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)OptionsEnum.UseCombinationOfProduct, null))
                radTileViewItemCombination.Visibility = Visibility.Visible;

        }



        // این سازنده جهت ویرایش یک کالا به کار می رود

        public Commodity(int _Productid, ucSearchProduct _productSearch, ucEditCommodity _uceditcommodity, bool isEditFromEdit = false)
        {
            // The caller's search and edit controls are stored before InitializeComponent so they
            // are available to anything the rest of the setup triggers.
            productSearch = _productSearch;
            productid = _Productid;
            uceditcommodity = _uceditcommodity;
            InitializeComponent();
            ConnectEvents();
            new csLanguageManage().ConvertLanguage(this, 2);

            (((radTileViewItemIdentify.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontFamily) = Classes.StaticVariable.mainWindows.FontFamily;
            (((radTileViewItemIdentify.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontSize) = Classes.StaticVariable.mainWindows.FontSize;

            (((radTileViewItemInformation.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontFamily) = Classes.StaticVariable.mainWindows.FontFamily;
            (((radTileViewItemInformation.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontSize) = Classes.StaticVariable.mainWindows.FontSize;

            (((radTileViewItemSell.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontFamily) = Classes.StaticVariable.mainWindows.FontFamily;
            (((radTileViewItemSell.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontSize) = Classes.StaticVariable.mainWindows.FontSize;

            (((radTileViewItemCombination.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontFamily) = Classes.StaticVariable.mainWindows.FontFamily;
            (((radTileViewItemCombination.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontSize) = Classes.StaticVariable.mainWindows.FontSize;

            (((radTileViewItemImage.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontFamily) = Classes.StaticVariable.mainWindows.FontFamily;
            (((radTileViewItemImage.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontSize) = Classes.StaticVariable.mainWindows.FontSize;

            (((radTileViewItemAttributes.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontFamily) = Classes.StaticVariable.mainWindows.FontFamily;
            (((radTileViewItemAttributes.Content as Telerik.Windows.Controls.RadFluidContentControl).LargeContent as ScrollViewer).FontSize) = Classes.StaticVariable.mainWindows.FontSize;

            // The extra "next" button appears only when editing was started from another edit, and
            // otherwise keeps its markup visibility.
            if (isEditFromEdit)
                btnEditCommodityNext.Visibility = Visibility.Visible;

            LoadAttributeDynamic();

            LoadAttribute();
            setComboBox();
            // The product is loaded last, after the attribute grid and combo boxes are filled, so
            // its values are applied to lists that are already populated.
            LoadProduct(_Productid);
            if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)OptionsEnum.UseCombinationOfProduct, null))
                radTileViewItemCombination.Visibility = Visibility.Visible;
        }
	
        #endregion
        //Functions

        #region Function

        // بارگذاری انبارها در کمبو باکس
        void LoadStore()
        {
            try
            {
                // Rows whose recycle flag is true are skipped. Each remaining storage becomes an
                // item that shows the name and carries the storage id in Tag; for example, stores
                // A (not recycled) and B (recycled) give one item, A.
                var lstcmb = (from stor in reposit.GetStorage()
                              where stor.Storage_Receyle != true
                              select new ComboBoxItem
                              {
                                  Content = stor.Storage_Name,
                                  Tag = stor.Storage_ID,
                              }).ToList();
                // A prompt item with Tag -1 goes in front of the real stores, so -1 means that no
                // store has been chosen yet.
                lstcmb.Insert(0, new ComboBoxItem
                    {
                        Content = Lang.ChangLanguage("General.Select", "انبار را انتخاب کنید"),
                        Tag = -1,
                    });
                cmbFirstStore.ItemsSource = lstcmb;
                // Selecting index 0 selects the prompt, so the combo box always opens on "select a
                // store" rather than on a real store.
                cmbFirstStore.SelectedIndex = 0;


            }
            catch (Exception ex)
            {
                // On failure the handler receives the exception with an empty message, and
                // cmbFirstStore keeps whatever items it had before.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        // بارگذاری نحوه ی تعیین قیمت
        public void LoadFeeSale()
        {
            try
            {


                // Reads the price titles defined in the user options; the grid shows exactly this
                // list, in the order returned.
                List<csFeeSale> lstFee = new DataBase.Class.ClassUserOptions().ProductShowTitlePrice();
                // Clearing ItemsSource first detaches the previous list before the new one is
                // bound, so repeated calls replace the rows instead of merging with them.
                grdFeeSaleProduct.ItemsSource = null;
                grdFeeSaleProduct.ItemsSource = lstFee;

            }
            catch (Exception EX)
            {
                // Exceptions are reported rather than rethrown, so a failed load leaves the grid
                // empty, or holding the previous rows if the error came before the reset.
                SharedDLL.ClassExceptions.exeption(EX, "");
            }
        }
        public void LoadAttribute()
        {
            try
            {
                // Loads the attribute list from csAttributeProduct with the arguments false and
                // null.
                var lst = new csAttributeProduct().Load_Attributes(false, null);
                // Reset to null before rebinding for the same reason as in LoadFeeSale.
                grdAttribute.ItemsSource = null;
                grdAttribute.ItemsSource = lst;
            }
            catch (Exception ex)
            {
                // Any load or binding error is passed to the shared handler, so construction
                // continues even when the attribute grid cannot be filled.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
        #endregion

    }
}
