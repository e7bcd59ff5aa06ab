/*
 * Builds the control's whole visual tree in code, with a right-to-left flow. grdMain is stacked
 * from six sections: a header of entry fields and search controls, the item grid with its column
 * list, the description and totals line, a horizontally scrolling strip of amounts, the action
 * buttons, and the tool menu. InitializeComponent creates each element, stores it in a field and
 * attaches its handlers. Small helpers then nest the elements into panels and append each section
 * as the next grid row.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    public partial class ucEditPishFactor : System.Windows.Controls.UserControl
    {
        #region Layout

        internal Grid grdMain;
        internal Grid grdHeader;
        internal TextBox txtFactorNumber;
        internal AsanControls.AsanDatePicker dtpDate;
        internal ComboBox cmbVisitor;
        internal StackPanel stpFloatCodingVisitor;
        internal ComboBox cmbfloatVisitor;
        internal StackPanel stpPrimeryFloatCodingVisitor;
        internal ComboBox cmbPrimeryfloatCodingVisitor;
        internal TextBlock txbCustomerName;
        internal Button btnSearchCustomer;
        /// <summary>
        /// The combo box holds one item, cmbitemSaleFactor, whose content is CustomerFrm, so
        /// opening the drop-down shows the people search control inside it.
        /// </summary>
        internal ComboBox cmbSearchPeopel;
        internal ComboBoxItem cmbitemSaleFactor;
        internal SharedDLL.fld_Control.fld_SearchControl.UCSearchPeopel CustomerFrm;
        internal TextBlock txbErrorMessage;
        internal StackPanel stpPrimeryFloatCoding;
        internal ComboBox cmbPrimeryfloatCoding;
        internal StackPanel stpFloatCodingCustomer;
        internal ComboBox cmbfloat;
        internal Button btnSearch;
        internal TextBlock txbRequestNumber;
        internal AsanControls.AsanNumericTextBox txtRequestNumber;
        /// <summary>
        /// Two rows: an auto-height expander that holds lsbColumns, then a star row that gives
        /// grdFactorSale the rest of the height.
        /// </summary>
        internal Grid LayoutRoot1;
        internal ListBox lsbColumns;
        /// <summary>
        /// AutoGenerateColumns is off, so only the columns added in InitializeComponent appear, in
        /// the order of that array. CanUserAddRows is off, so rows come only from the items source.
        /// </summary>
        internal DataGrid grdFactorSale;
        internal MenuItem MenuDelete;
        internal MenuItem MenuEditProduct;
        internal MenuItem menuShowCardex;
        internal MenuItem menuDiscountCalcWithAnyProduct;
        internal MenuItem menuCalcTaxDues;
        /// <summary>
        /// Each row's cell is a button built from a factory, and its Click is routed to
        /// btnAdd_Click_1.
        /// </summary>
        internal DataGridTemplateColumn colAdd;
        internal DataGridTextColumn colRow;
        internal DataGridTemplateColumn colPrCode;
        internal DataGridTemplateColumn colProductSerial;
        internal DataGridTemplateColumn colPrName;
        internal DataGridTemplateColumn colPrShortName;
        internal DataGridTextColumn colPrCount;
        internal DataGridTextColumn colPrCount2;
        /// <summary>
        /// The unit combo binds its list to lstUnit and writes the chosen item back to selectUnit
        /// through a two-way binding.
        /// </summary>
        internal DataGridTemplateColumn colPrUnit;
        /// <summary>
        /// Each cell is a combo box whose content is a ListView of StroePr items, showing
        /// StoreName.
        /// </summary>
        internal DataGridTemplateColumn colStore;
        internal DataGridTextColumn colFee;
        internal DataGridTextColumn colTotalAmount;
        internal DataGridTemplateColumn colSerial;
        internal DataGridTextColumn colDisPer1;
        internal DataGridTextColumn colDisAmount1;
        internal DataGridTextColumn colDisPer2;
        internal DataGridTextColumn colDisAmount2;
        internal DataGridTextColumn colVisitorPer;
        internal DataGridTextColumn colVisitorAmount;
        internal DataGridTextColumn colTaxPer;
        internal DataGridTextColumn colTaxAmount;
        internal DataGridTextColumn colDuesPer;
        internal DataGridTextColumn colDuesAmount;
        internal DataGridTemplateColumn colExpire;
        internal DataGridTextColumn colClearing;
        internal DataGridTextColumn colDesc;
        internal DataGridTemplateColumn colAttribute;
        internal DataGridTextColumn colRowStore;
        internal DataGridTextColumn colHavaleStore;
        internal DataGridTextColumn colAvgFeeBuy;
        internal DataGridTextColumn colLastFeeBuy;
        internal TextBox txtFactorDescription;
        internal TextBox txttotallAmount;
        internal TextBlock txbClearing;
        internal AsanControls.AsanNumericTextBox txtClearingDay;
        internal Label lblAccount;
        /// <summary>
        /// The horizontal scroll bar is hidden and the vertical one disabled. The strip sits in a
        /// DockPanel between ScrollLeft and ScrollRight, which are docked to its ends.
        /// </summary>
        internal ScrollViewer scv;
        internal Grid grd;
        internal StackPanel stpCurrency;
        internal TextBlock lblCurrency;
        internal TextBlock txbCurrency;
        internal StackPanel stpCurrencyPrice;
        internal TextBlock lblCurrencyPrice;
        internal AsanControls.AsanNumericTextBox txtCurrencyPrice;
        internal StackPanel stpVisitorPer;
        internal TextBlock lblVisitorPer;
        internal AsanControls.AsanNumericTextBox txtVisitorPer;
        internal StackPanel stpVisitorAmount;
        internal TextBlock lblVisitorAmount;
        internal AsanControls.AsanNumericTextBox txtVisitorAmount;
        internal StackPanel stpVisitorAmount2;
        internal TextBlock lblVisitorAmount2;
        internal AsanControls.AsanNumericTextBox txtVisitorAmount2;
        internal TextBlock lblTax;
        internal AsanControls.AsanNumericTextBox txtTax;
        internal TextBlock lblDues;
        internal AsanControls.AsanNumericTextBox txtDues;
        internal TextBlock lblDiscount;
        internal AsanControls.AsanNumericTextBox txtDiscount;
        internal AsanControls.AsanNumericTextBox txtNettotallAmount;
        internal Button btnEdit;
        internal TextBlock txbEditNext;
        /// <summary>
        /// Starts collapsed, as do the confirm-and-send, cancel-confirm, cancel-definite and
        /// definite buttons. Only edit, the two print buttons, delete and close are visible at
        /// first.
        /// </summary>
        internal Button btnConfirm;
        internal TextBlock txbConfirm;
        internal Button btnConfirmAndSendToExpert;
        internal TextBlock txbConfirmAndSendToExpert;
        internal Button btnCancelConfirmAndSendToExpert;
        internal TextBlock txbCancelConfirmAndSendToExpert;
        internal Microsoft.Windows.Controls.SplitButton splbtnPrint;
        internal TextBlock txbEditAndPrint;
        internal StackPanel stpPrint;
        internal Button btnCancelDefinite;
        internal TextBlock txbCancelDefinite;
        internal Button btnDefinite;
        internal TextBlock txbCorroborate;
        internal Button btnDelete;
        internal TextBlock txbDelete;
        internal Microsoft.Windows.Controls.SplitButton splbtnJustPrint;
        internal TextBlock txbBtnPrint;
        internal TextBlock txbPrint;
        internal StackPanel stpJustPrint;
        internal Button btnCansel;
        internal TextBlock txbClose;
        internal Menu mnuToolBar;
        internal MenuItem Tools;
        internal MenuItem MenuSetBuyPrice;
        internal MenuItem MenuSetSellPrice;
        internal MenuItem MenuSetSellPriceto_avgBuy;
        internal MenuItem MenuFile;
        internal MenuItem menuPayesh;
        internal MenuItem menuClearing;
        internal Button ScrollLeft;
        internal Button ScrollRight;

        /// <summary>
        /// The order of the AddRow calls on grdMain fixes the vertical order of the sections, since
        /// each call takes the next row index. Moving a call moves that section.
        /// </summary>
        private void InitializeComponent()
        {
            PreviewKeyDown += UserControl_PreviewKeyDown_1;
            Loaded += UserControl_Loaded_1;
            KeyUp += UserControl_KeyUp;

            FlowDirection = FlowDirection.RightToLeft;
            grdMain = new Grid();
            Content = grdMain;

            #region Header
            grdHeader = new Grid();

            txtFactorNumber = new TextBox();
            txtFactorNumber.KeyUp += txtFactorNumber_KeyUp;

            dtpDate = new AsanControls.AsanDatePicker();

            cmbVisitor = new ComboBox();
            cmbVisitor.SelectionChanged += cmbVisitor_SelectionChanged_1;
            cmbVisitor.PreviewKeyDown += cmbVisitor_PreviewKeyDown;
            cmbVisitor.DropDownClosed += cmbVisitor_DropDownClosed;

            cmbfloatVisitor = new ComboBox();
            stpFloatCodingVisitor = FillPanel(new StackPanel(), cmbfloatVisitor);

            cmbPrimeryfloatCodingVisitor = new ComboBox();
            stpPrimeryFloatCodingVisitor = FillPanel(new StackPanel(), cmbPrimeryfloatCodingVisitor);

            txbCustomerName = new TextBlock();

            btnSearchCustomer = new Button { Content = "انتخاب شخص" };
            btnSearchCustomer.Click += btnSearchCustomer_Click;

            CustomerFrm = new SharedDLL.fld_Control.fld_SearchControl.UCSearchPeopel();
            cmbitemSaleFactor = new ComboBoxItem { Content = CustomerFrm };
            cmbSearchPeopel = new ComboBox();
            cmbSearchPeopel.Items.Add(cmbitemSaleFactor);
            cmbSearchPeopel.PreviewKeyDown += cmbSearchPeopel_PreviewKeyDown;
            cmbSearchPeopel.DropDownOpened += cmbSearchPeopel_DropDownOpened;
            cmbSearchPeopel.DropDownClosed += cmbSearchPeopel_DropDownClosed;
            cmbSearchPeopel.SelectionChanged += cmbSearchPeopel_SelectionChanged;

            txbErrorMessage = new TextBlock();

            cmbPrimeryfloatCoding = new ComboBox();
            stpPrimeryFloatCoding = FillPanel(new StackPanel(), cmbPrimeryfloatCoding);

            cmbfloat = new ComboBox();
            stpFloatCodingCustomer = FillPanel(new StackPanel(), cmbfloat);

            btnSearch = new Button { Content = "جستجو" };
            btnSearch.Click += btnSearch_Click_1;

            txbRequestNumber = new TextBlock();
            txtRequestNumber = new AsanControls.AsanNumericTextBox();

            grdHeader.Children.Add(FillPanel(new WrapPanel(),
                txtFactorNumber, dtpDate, cmbVisitor, stpFloatCodingVisitor, stpPrimeryFloatCodingVisitor,
                txbCustomerName, btnSearchCustomer, cmbSearchPeopel, txbErrorMessage, stpPrimeryFloatCoding,
                stpFloatCodingCustomer, btnSearch, txbRequestNumber, txtRequestNumber));
            AddRow(grdMain, grdHeader, GridLength.Auto);
            #endregion

            #region Items
            LayoutRoot1 = new Grid();

            lsbColumns = new ListBox();
            var expander = new Expander { Content = lsbColumns };
            expander.Collapsed += Expander_Collapsed_1;
            AddRow(LayoutRoot1, expander, GridLength.Auto);

            grdFactorSale = new DataGrid { AutoGenerateColumns = false, CanUserAddRows = false, SelectionMode = DataGridSelectionMode.Single };
            grdFactorSale.PreviewKeyDown += grdFactorSale_PreviewKeyDown_1;
            grdFactorSale.BeginningEdit += grdFactorSale_BeginningEdit_1;
            grdFactorSale.SelectionChanged += grdFactorSale_SelectionChanged_1;
            grdFactorSale.CellEditEnding += grdFactorSale_CellEditEnding;
            grdFactorSale.UnloadingRow += grdFactorSale_UnloadingRow_1;

            MenuDelete = new MenuItem { Header = "حذف ردیف" };
            MenuDelete.Click += MenuDelete_Click_1;
            MenuEditProduct = new MenuItem { Header = "ویرایش کالا" };
            MenuEditProduct.Click += MenuEditProduct_Click_1;
            menuShowCardex = new MenuItem { Header = "کاردکس کالا" };
            menuShowCardex.Click += menuShowCardex_Click;
            menuDiscountCalcWithAnyProduct = new MenuItem { Header = "تخفیف به ازای هر کالا" };
            menuDiscountCalcWithAnyProduct.Click += menuDiscountCalcWithAnyProduct_Click;
            menuCalcTaxDues = new MenuItem { Header = "محاسبه مالیات و عوارض" };
            menuCalcTaxDues.Click += menuCalcTaxDues_Click;

            var gridMenu = new ContextMenu();
            gridMenu.Items.Add(MenuDelete);
            gridMenu.Items.Add(MenuEditProduct);
            gridMenu.Items.Add(menuShowCardex);
            gridMenu.Items.Add(menuDiscountCalcWithAnyProduct);
            gridMenu.Items.Add(menuCalcTaxDues);
            grdFactorSale.ContextMenu = gridMenu;

            var addButton = new FrameworkElementFactory(typeof(Button));
            addButton.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(btnAdd_Click_1));
            colAdd = new DataGridTemplateColumn { Header = "", CellTemplate = new DataTemplate { VisualTree = addButton } };

            colRow = new DataGridTextColumn { Header = "ردیف", Binding = new Binding("Row") };
            colPrCode = TextTemplateColumn("کد کالا", "FactorDetail_ProductCode");
            colProductSerial = TextTemplateColumn("سریال کالا", "Product_Serial");
            colPrName = TextTemplateColumn("نام کالا", "FactorDetail_ProductName");
            colPrShortName = TextTemplateColumn("نام خلاصه", "FactorDetail_ProductShortName");
            colPrCount = new DataGridTextColumn { Header = "تعداد", Binding = new Binding("DisplayCount") };
            colPrCount2 = new DataGridTextColumn { Header = "تعداد ۲", Binding = new Binding("FactorDetail_Count2") };

            var unitCombo = new FrameworkElementFactory(typeof(ComboBox));
            unitCombo.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("lstUnit"));
            unitCombo.SetBinding(Selector.SelectedItemProperty, new Binding("selectUnit") { Mode = BindingMode.TwoWay });
            unitCombo.SetValue(ItemsControl.DisplayMemberPathProperty, "unitTitle");
            unitCombo.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(cmbUnitProduct_Loaded_1));
            unitCombo.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(cmbUnitProduct_AttachDropDownClosed));
            unitCombo.AddHandler(UIElement.KeyUpEvent, new KeyEventHandler(cmbVisitorDetail_KeyUp_1));
            colPrUnit = new DataGridTemplateColumn { Header = "واحد", CellTemplate = new DataTemplate { VisualTree = unitCombo } };

            var storeCombo = new FrameworkElementFactory(typeof(ComboBox));
            storeCombo.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(cmbStorage_Loaded_1));
            var storeList = new FrameworkElementFactory(typeof(ListView));
            storeList.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("StroePr"));
            storeList.SetValue(ItemsControl.DisplayMemberPathProperty, "StoreName");
            storeList.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(lsvStore_Loaded_1));
            storeList.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(lsvStore_SelectionChanged_1));
            storeCombo.AppendChild(storeList);
            colStore = new DataGridTemplateColumn { Header = "انبار", CellTemplate = new DataTemplate { VisualTree = storeCombo } };

            colFee = new DataGridTextColumn { Header = "فی", Binding = new Binding("FactorDetail_Fee") };
            colTotalAmount = new DataGridTextColumn { Header = "مبلغ کل", Binding = new Binding("FactorDetail_TotalAmount") };
            colSerial = TextTemplateColumn("سریال", "serial");
            colDisPer1 = new DataGridTextColumn { Header = "درصد تخفیف", Binding = new Binding("FactorDetail_DiscountPercent") };
            colDisAmount1 = new DataGridTextColumn { Header = "مبلغ تخفیف", Binding = new Binding("FactorDetail_DiscountAmount") };
            colDisPer2 = new DataGridTextColumn { Header = "درصد تخفیف ۲", Binding = new Binding("FactorDetail_DiscountPercent2") };
            colDisAmount2 = new DataGridTextColumn { Header = "مبلغ تخفیف ۲", Binding = new Binding("FactorDetail_DiscountAmount2") };
            colVisitorPer = new DataGridTextColumn { Header = "درصد بازاریاب", Binding = new Binding("FactorDetail_VisitorPercent") };
            colVisitorAmount = new DataGridTextColumn { Header = "مبلغ بازاریاب", Binding = new Binding("FactorDetail_VisitorAmount") };
            colTaxPer = new DataGridTextColumn { Header = "درصد مالیات", Binding = new Binding("FactorDetail_TaxPercent") };
            colTaxAmount = new DataGridTextColumn { Header = "مالیات", Binding = new Binding("FactorDetail_TaxAmount") };
            colDuesPer = new DataGridTextColumn { Header = "درصد عوارض", Binding = new Binding("FactorDetail_DuesPercent") };
            colDuesAmount = new DataGridTextColumn { Header = "عوارض", Binding = new Binding("FactorDetail_DuesAmount") };
            colExpire = TextTemplateColumn("تاریخ انقضا", "ExpireDate");
            colClearing = new DataGridTextColumn { Header = "تسویه", Binding = new Binding("FactorDetail_ClearingDuration") };
            colDesc = new DataGridTextColumn { Header = "شرح", Binding = new Binding("FactorDetail_Description") };
            colAttribute = TextTemplateColumn("صفات", "AttributesTitle");
            colRowStore = new DataGridTextColumn { Header = "ردیف انبار", Binding = new Binding("FactorDetail_RowStore") };
            colHavaleStore = new DataGridTextColumn { Header = "حواله انبار", Binding = new Binding("FactorDetail_HavaleStore") };
            colAvgFeeBuy = new DataGridTextColumn { Header = "میانگین فی خرید", Binding = new Binding("AVGBuyProductFee") };
            colLastFeeBuy = new DataGridTextColumn { Header = "آخرین فی خرید", Binding = new Binding("LastBuyProductFee") };

            foreach (var column in new DataGridColumn[]
            {
                colAdd, colRow, colPrCode, colProductSerial, colPrName, colPrShortName, colPrCount, colPrCount2,
                colPrUnit, colStore, colFee, colTotalAmount, colSerial, colDisPer1, colDisAmount1, colDisPer2,
                colDisAmount2, colVisitorPer, colVisitorAmount, colTaxPer, colTaxAmount, colDuesPer, colDuesAmount,
                colExpire, colClearing, colDesc, colAttribute, colRowStore, colHavaleStore, colAvgFeeBuy, colLastFeeBuy
            })
                grdFactorSale.Columns.Add(column);

            AddRow(LayoutRoot1, grdFactorSale, new GridLength(1, GridUnitType.Star));
            AddRow(grdMain, LayoutRoot1, new GridLength(1, GridUnitType.Star));
            #endregion

            #region Footer
            txtFactorDescription = new TextBox();
            txtFactorDescription.PreviewKeyDown += txtFactorDescription_PreviewKeyDown;
            txttotallAmount = new TextBox();
            txbClearing = new TextBlock();
            txtClearingDay = new AsanControls.AsanNumericTextBox();
            lblAccount = new Label();
            AddRow(grdMain, FillPanel(new WrapPanel(), txtFactorDescription, txttotallAmount, txbClearing, txtClearingDay, lblAccount), GridLength.Auto);

            lblCurrency = new TextBlock();
            txbCurrency = new TextBlock();
            stpCurrency = FillPanel(new StackPanel { Orientation = Orientation.Horizontal }, lblCurrency, txbCurrency);

            lblCurrencyPrice = new TextBlock();
            txtCurrencyPrice = new AsanControls.AsanNumericTextBox();
            stpCurrencyPrice = FillPanel(new StackPanel { Orientation = Orientation.Horizontal }, lblCurrencyPrice, txtCurrencyPrice);

            lblVisitorPer = new TextBlock();
            txtVisitorPer = new AsanControls.AsanNumericTextBox();
            txtVisitorPer.LostFocus += txtVisitorPer_LostFocus;
            stpVisitorPer = FillPanel(new StackPanel { Orientation = Orientation.Horizontal }, lblVisitorPer, txtVisitorPer);

            lblVisitorAmount = new TextBlock();
            txtVisitorAmount = new AsanControls.AsanNumericTextBox();
            txtVisitorAmount.LostFocus += txtVisitorAmount_LostFocus;
            stpVisitorAmount = FillPanel(new StackPanel { Orientation = Orientation.Horizontal }, lblVisitorAmount, txtVisitorAmount);

            lblVisitorAmount2 = new TextBlock();
            txtVisitorAmount2 = new AsanControls.AsanNumericTextBox();
            txtVisitorAmount2.LostFocus += txtVisitorAmount_LostFocus;
            stpVisitorAmount2 = FillPanel(new StackPanel { Orientation = Orientation.Horizontal }, lblVisitorAmount2, txtVisitorAmount2);

            lblTax = new TextBlock();
            txtTax = new AsanControls.AsanNumericTextBox();
            lblDues = new TextBlock();
            txtDues = new AsanControls.AsanNumericTextBox();
            lblDiscount = new TextBlock();
            txtDiscount = new AsanControls.AsanNumericTextBox();
            txtNettotallAmount = new AsanControls.AsanNumericTextBox();

            grd = new Grid();
            grd.Children.Add(FillPanel(new StackPanel { Orientation = Orientation.Horizontal },
                stpCurrency, stpCurrencyPrice, stpVisitorPer, stpVisitorAmount, stpVisitorAmount2,
                lblTax, txtTax, lblDues, txtDues, lblDiscount, txtDiscount, txtNettotallAmount));

            scv = new ScrollViewer
            {
                Content = grd,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden,
                VerticalScrollBarVisibility = ScrollBarVisibility.Disabled
            };
            ScrollLeft = new Button();
            ScrollRight = new Button();

            var scrollPanel = new DockPanel();
            DockPanel.SetDock(ScrollLeft, Dock.Left);
            DockPanel.SetDock(ScrollRight, Dock.Right);
            scrollPanel.Children.Add(ScrollLeft);
            scrollPanel.Children.Add(ScrollRight);
            scrollPanel.Children.Add(scv);
            AddRow(grdMain, scrollPanel, GridLength.Auto);
            #endregion

            #region Buttons
            txbEditNext = new TextBlock();
            btnEdit = new Button { Content = Captioned("ویرایش", txbEditNext) };
            btnEdit.Click += btnEdit_Click;

            txbConfirm = new TextBlock();
            btnConfirm = new Button { Content = Captioned("تایید", txbConfirm), Visibility = Visibility.Collapsed };
            btnConfirm.Click += btnConfirm_Click;

            txbConfirmAndSendToExpert = new TextBlock();
            txbConfirmAndSendToExpert.Text = "تأیید و ارسال برای کارشناس";
            btnConfirmAndSendToExpert = new Button { Content = txbConfirmAndSendToExpert, Visibility = Visibility.Collapsed };
            btnConfirmAndSendToExpert.Click += BtnConfirmAndSendToExpert_OnClick;

            txbCancelConfirmAndSendToExpert = new TextBlock();
            txbCancelConfirmAndSendToExpert.Text = "عدم تأیید";
            btnCancelConfirmAndSendToExpert = new Button { Content = txbCancelConfirmAndSendToExpert, Visibility = Visibility.Collapsed };
            btnCancelConfirmAndSendToExpert.Click += BtnCancelConfirmAndSendToExpert_OnClick;

            txbEditAndPrint = new TextBlock();
            stpPrint = new StackPanel();
            splbtnPrint = new Microsoft.Windows.Controls.SplitButton { Content = Captioned("ویرایش و چاپ", txbEditAndPrint), DropDownContent = stpPrint };
            splbtnPrint.Loaded += splbtnPrint_Loaded_1;
            splbtnPrint.Click += splbtnPrint_Click_1;

            txbCancelDefinite = new TextBlock();
            txbCancelDefinite.Text = "لغو تایید";
            btnCancelDefinite = new Button { Content = txbCancelDefinite, Visibility = Visibility.Collapsed };
            btnCancelDefinite.Click += btnCancelDefinite_Click;

            txbCorroborate = new TextBlock();
            btnDefinite = new Button { Content = Captioned("قطعی", txbCorroborate), Visibility = Visibility.Collapsed };
            btnDefinite.Click += btnDefinite_Click;

            txbDelete = new TextBlock();
            btnDelete = new Button { Content = Captioned("حذف", txbDelete) };
            btnDelete.Click += btnDelete_Click;

            txbBtnPrint = new TextBlock();
            txbPrint = new TextBlock();
            stpJustPrint = new StackPanel();
            splbtnJustPrint = new Microsoft.Windows.Controls.SplitButton
            {
                Content = FillPanel(new StackPanel { Orientation = Orientation.Horizontal }, txbBtnPrint, txbPrint),
                DropDownContent = stpJustPrint
            };
            splbtnJustPrint.Loaded += splbtnJustPrint_Loaded_1;
            splbtnJustPrint.Click += btnPrint_Click;

            txbClose = new TextBlock();
            btnCansel = new Button { Content = Captioned("بستن", txbClose) };
            btnCansel.Click += btnCansel_Click;

            AddRow(grdMain, FillPanel(new WrapPanel(),
                btnEdit, btnConfirm, btnConfirmAndSendToExpert, btnCancelConfirmAndSendToExpert, splbtnPrint,
                btnCancelDefinite, btnDefinite, btnDelete, splbtnJustPrint, btnCansel), GridLength.Auto);
            #endregion

            #region Tool Menu
            MenuSetBuyPrice = new MenuItem { Header = "قیمت خرید" };
            MenuSetBuyPrice.Click += MenuSetBuyPrice_Click;
            MenuSetSellPrice = new MenuItem { Header = "قیمت فروش" };
            MenuSetSellPrice.Click += MenuSetSellPrice_Click;
            MenuSetSellPriceto_avgBuy = new MenuItem { Header = "قیمت فروش به میانگین خرید" };
            MenuSetSellPriceto_avgBuy.Click += MenuSetSellPriceto_avgBuy_Click;
            MenuFile = new MenuItem { Header = "فایل ضمیمه" };
            MenuFile.Click += MenuFile_Click_1;

            var customerCardex = new MenuItem { Header = "کاردکس شخص" };
            customerCardex.Click += MenuCustomerCardex_Click;
            menuClearing = new MenuItem { Header = "مهلت تسویه" };
            menuClearing.Click += menuClearing_Click;
            menuPayesh = new MenuItem { Header = "پایش" };
            menuPayesh.Items.Add(customerCardex);
            menuPayesh.Items.Add(menuClearing);

            Tools = new MenuItem { Header = "ابزار" };
            Tools.Items.Add(MenuSetBuyPrice);
            Tools.Items.Add(MenuSetSellPrice);
            Tools.Items.Add(MenuSetSellPriceto_avgBuy);
            Tools.Items.Add(MenuFile);
            Tools.Items.Add(menuPayesh);

            mnuToolBar = new Menu();
            mnuToolBar.Items.Add(Tools);
            AddRow(grdMain, mnuToolBar, GridLength.Auto);
            #endregion
        }

        /// <summary>
        /// Runs on each unit combo's Loaded. Loaded can fire more than once for the same element,
        /// so the handler is removed before it is added. Without that, DropDownClosed would run
        /// once per load.
        /// </summary>
        private void cmbUnitProduct_AttachDropDownClosed(object sender, RoutedEventArgs e)
        {
            var combo = sender as ComboBox;
            // A sender that is not a ComboBox is ignored.
            if (combo == null)
                return;
            combo.DropDownClosed -= cmbUnitProduct_DropDownClosed_1;
            combo.DropDownClosed += cmbUnitProduct_DropDownClosed_1;
        }

        /// <summary>
        /// A button face: the caption followed by the shortcut-key text block.
        /// </summary>
        private static StackPanel Captioned(string caption, TextBlock key)
        {
            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            // The 4-unit right margin separates the caption from the shortcut text that follows
            // it.
            panel.Children.Add(new TextBlock { Text = caption, Margin = new Thickness(0, 0, 4, 0) });
            panel.Children.Add(key);
            return panel;
        }

        /// <summary>
        /// A read-only template column that shows one property of the row as text.
        /// </summary>
        private static DataGridTemplateColumn TextTemplateColumn(string header, string path)
        {
            // Only a CellTemplate is set and there is no editing template, so these cells display
            // the bound value and offer no editor.
            var text = new FrameworkElementFactory(typeof(TextBlock));
            text.SetBinding(TextBlock.TextProperty, new Binding(path));
            return new DataGridTemplateColumn { Header = header, CellTemplate = new DataTemplate { VisualTree = text } };
        }

        private static void AddRow(Grid grid, UIElement element, GridLength height)
        {
            // The row definition must exist before the index is taken. For example, on a grid with
            // two rows, this adds a third, Count - 1 is 2, and the element goes into row 2.
            grid.RowDefinitions.Add(new RowDefinition { Height = height });
            Grid.SetRow(element, grid.RowDefinitions.Count - 1);
            grid.Children.Add(element);
        }

        /// <summary>
        /// Children are added in argument order, which becomes their layout order. The panel is
        /// returned with its own type T so the result can be stored directly in a typed field such
        /// as a StackPanel.
        /// </summary>
        private static T FillPanel<T>(T panel, params UIElement[] children) where T : Panel
        {
            foreach (var child in children)
                panel.Children.Add(child);
            return panel;
        }

        #endregion

        /// <summary>
        /// The members come in pairs: each percent member has an odd value and its amount partner
        /// the next even value (1 and 2, up to 7 and 8).
        /// </summary>
        private enum Percent_Amount_Factor
        {
            DisPer1 = 1,
            DisAmount1 = 2,
            DisPer2 = 3,
            DisAmount2 = 4,
            AvarezPer = 5,
            AvarezAmount = 6,
            TaxPer = 7,
            TaxAmount = 8,
        }
    }
}
