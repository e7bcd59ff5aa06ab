/*
 * Sets up a WPF user control that edits a document made of ClassFactorDetail rows shown in
 * grdFactorSale, with a document number box, tax, dues and discount fields. An integer refer code
 * passed to the constructors selects which boxes, grid columns and menu items are shown, and is
 * stored in ReferFactor for later calls. A third constructor also keeps a SignalR hub proxy, hub
 * connection and dashboard and main windows. LoadFactorGroup reads the groups for the refer code,
 * builds their menu, and fills the number, tax and dues from the default group.
 * IspermitToSetDiscount hides the discount columns when a user option denies discounts. Each
 * method catches its exceptions and hands them to ClassExceptions.exeption with an empty message.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using SharedDLL.DocumentEngine.OperationLoad;
using AccountingDataContext;
using DataBase.GetFromDatabase;
using DataBase;
using DataBase.Class;

using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass.fld_CustomerClub;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_Control.fld_SearchControl;

using AsanControls;
using SharedDLL.fld_ControlClass.fld_Repository;

using Microsoft.AspNet.SignalR.Client;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for Factor.xaml
    /// </summary>
    public partial class Factor : UserControl
    {
        /// <summary>
        /// Refer code that drives layout and lookups; the parameterless constructor never sets it,
        /// so it stays 0 there.
        /// </summary>
        int ReferFactor = 0;
        private List<csCodingfloatReferWithDetail> lstcsCodingfloatReferWithdetail { get; set; }
        public ucSearchProduct SearchProductFactor { get; set; }

        /// <summary>
        /// The grid is bound to the same list object kept in lstFactor, so rows added through
        /// either reference are seen by the other without copying.
        /// </summary>
        public void SetItemsSourceFromOuter(System.Collections.Generic.List<ClassFactorDetail> list)
        {
            lstFactor = list;
            grdFactorSale.ItemsSource = list;


        }
        /// <summary>
        /// Detail rows of the document; replaced wholesale by SetItemsSourceFromOuter.
        /// </summary>
        private List<ClassFactorDetail> lstFactor = new List<ClassFactorDetail>();
        Customer DealerCustomer = new Customer();
        List<Visitor> lstVisitor = new List<Visitor>();
        /// <summary>
        /// Discount permission, reset to true and then passed by reference to the user option check
        /// in IspermitToSetDiscount.
        /// </summary>
        bool isPermiteosetDeicountok = true;
        ClassUserOptions UserOprionDb = new ClassUserOptions();
        GetFactorForLoad LoadFactorItem = new GetFactorForLoad();
        csAttributeProduct LoadAttribute = new csAttributeProduct();
        RepositoryService reposit = new RepositoryService();
        Havale HavaleFactor = new Havale();
        public object frmPass;
        List<csHavaleFactor> HavaleFactor1 = new List<csHavaleFactor>();
        List<Unit> unitMem = new List<Unit>();
        List<Storage> StorageMem = new List<Storage>();
        SharedDLL.fld_ControlClass.csProduct ProductSearch = new SharedDLL.fld_ControlClass.csProduct();
        List<csCodingfloatRefer> lstcsCodingfloatRefer = new List<csCodingfloatRefer>();
        /// <summary>
        /// ID of the default factor group chosen in LoadFactorGroup; stays 0 when no group is
        /// marked default.
        /// </summary>
        int factorGroupID = 0;
        bool isBarcodeRederSet = false;

        bool isSumProductWithSameName = false;
        int WithPayment = 0;
        bool DirectRecive = false;
        bool IsOpenAttribute = true;
        bool manualnum = false;
        int? visitorID = null;

        int DefaultCustomerID = 0;
        bool flagfirstload = true;
        string unit = "";
        int select = 0;
        string lastvisitorper = "";
        string lastvisitoramount = "";

        ClassFactorDetail fdClass = new ClassFactorDetail();
        bool IsPageUpOrDown = false;
        bool flagLoadRemain = false;
        bool flagBeforRemain = false;
        bool IsCreditDocument = true;
        bool isDontShowBuyPrice = false;
        bool canOpenSerialWin = true;
        private List<csFileAttach> lstFile = new List<csFileAttach>();
        string headerNamePrint = "";
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        bool flagLoad = false;
        bool flagLoadVisitor = false;
        bool PermissionContinueEnterInfo = true;
        bool IsOpenWinSaleProduct = false;
        bool firstEnter_to_searchPeople = true;
        bool IsDashboard = false;
        /// <summary>
        /// Hub connection and proxy stay null unless the dashboard constructor supplies them.
        /// </summary>
        public HubConnection DashBoardConnection = null;
        /// <summary>
        /// Percentages filled by GetTax_Dues for the default factor group; 0 until LoadFactorGroup
        /// finds one.
        /// </summary>
        double taxPercent = 0;
        double duesPercent = 0;
        Design.fld_Dashboard.WinDashboard windashBoard = null;
        public IHubProxy hubProxy;
        int visitorlast = 0;
        MainWindowsDev Mainwondow = null;
        double IsDiscountCustomer = 0;
        bool FlagFirstLoad2 = true;
        win_OtherCustomer winOtherCustomer = new win_OtherCustomer();
        bool test1 = false;
        bool isSerialExitForSaleAndReturnBuy = true;
        bool IsSerialSuccssed = true;
        bool IsVisitorPercent = true;
        string _Message = "";
        string msg = "";
        List<ClassFactorDetail.StoreProduct> AllStroeProducts = new List<ClassFactorDetail.StoreProduct>();
        bool flagSave = false;
        int OtherCustomerID = 0;
        long? visitorCoding = null;
        int atf = 1;
        DateTime dateClearingFirst = DateTime.Now;
        private List<csFileAttach> lstFileAttachHavale = new List<csFileAttach>();
        List<csDiscountCard> DiscountCards = new List<csDiscountCard>();
        bool willInsertDocumentforDiscountCard = false;
        /// <summary>
        /// Parameterless constructor: translates the control and applies the date from
        /// SharedClassStatic, but sets no refer code and hides no refer-specific controls.
        /// </summary>
        public Factor()
        {
            InitializeComponent();
            try
            {
                SharedDLL.TranslateLanguage.Classes.csLanguageManage TranslateLang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
                TranslateLang.ConvertLanguage(this, 2);
                // Unlike the other constructors, option 404 here leaves the number box editable
                // but takes it out of the tab order, and there is no read-only branch.
                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(404))
                {
                    txtFactorNumber.IsReadOnly = false;
                    txtFactorNumber.IsTabStop = false;
                    manualnum = false;
                }

                // Starts the people search combo on its first entry.
                cmbSearchPeopel.SelectedIndex = 0;


                // The shared operation date is copied into the date picker only when it is set;
                // the other constructors do not do this.
                if (SharedClassStatic.OperationDatetime != null)
                    dtpDate.SelectedDateTime = SharedClassStatic.OperationDatetime;
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, "" ); }


        }
        /// <summary>
        /// Main constructor: stores the refer code and the last visitor value, then adjusts the
        /// layout for that code.
        /// </summary>
        public Factor(int _Refer, int _visitorlast = 0)
        {
            try
            {
                // InitializeComponent runs inside the try, so a failure while building the XAML is
                // reported through ClassExceptions rather than thrown to the caller.
                InitializeComponent();
                visitorlast = _visitorlast;

                // When option 509 is on, the tax, dues and discount labels and boxes are all
                // collapsed; the dashboard constructor has no such check.
                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(509))
                {
                    lblTax.Visibility = Visibility.Collapsed;
                    txtTax.Visibility = Visibility.Collapsed;
                    lblDues.Visibility = Visibility.Collapsed;
                    txtDues.Visibility = Visibility.Collapsed;
                    lblDiscount.Visibility = Visibility.Collapsed;
                    txtDiscount.Visibility = Visibility.Collapsed;
                }
                SharedDLL.TranslateLanguage.Classes.csLanguageManage TranslateLang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
                TranslateLang.ConvertLanguage(this, 2);

                // Refer 51 marks the customer frame as a currency person, hides tax and dues,
                // shows the currency number, makes the number box editable and hides the store and
                // second count columns.
                if (_Refer == 51)
                {
                    CustomerFrm.CurrencyPerson = true;

                    lblTax.Visibility = Visibility.Collapsed; txtTax.Visibility = Visibility.Collapsed;
                    lblDues.Visibility = Visibility.Collapsed; txtDues.Visibility = Visibility.Collapsed;
                    txtFactorNumber.IsReadOnly = false;
                    txtCurrencyNumber.Visibility = Visibility.Visible;
                    txbCurrencyNum.Visibility = Visibility.Visible;
                    colRowStore.Visibility = Visibility.Collapsed;
                    colHavaleStore.Visibility = Visibility.Collapsed;

                    // The packing detail columns are collapsed only in this constructor; the
                    // dashboard constructor keeps them for refer 51.
                    colCount1_PackingDetail.Visibility = Visibility.Collapsed;
                    colCount2_PackingDetail.Visibility = Visibility.Collapsed;
                    colFee_unit2_packingDetail.Visibility = Visibility.Collapsed;
                    colPrCount2.Visibility = Visibility.Collapsed;
                }
                else
                {
                    // Refer 1 and 31 hide the profit menu; refer 51 never reaches this branch.
                    if (_Refer == 1 || _Refer == 31)
                    {
                        MenuFactorProfit.Visibility = Visibility.Collapsed;
                    }

                }
                ReferFactor = _Refer;

                // Option 404 on: the number box is editable and gets focus; off: it is read-only
                // and skipped by Tab, and manualnum is cleared.
                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(404))
                {
                    txtFactorNumber.IsReadOnly = false;
                    txtFactorNumber.Focus();
                }
                else
                {
                    txtFactorNumber.IsReadOnly = true;
                    txtFactorNumber.IsTabStop = false;
                    manualnum = false;
                }
                cmbSearchPeopel.SelectedIndex = 0;
                // Refer 40 hides the convert menu, refer 1 shows the default sale price menu and
                // refer 2 shows the gift card menu; these checks are independent, so only one can
                // match a given code.
                if (ReferFactor == 40)
                {
                    menuConvert.Visibility = Visibility.Collapsed;
                }
                if (ReferFactor == 1)
                {
                    MenuSetDefaultSalePrice.Visibility = Visibility.Visible;
                }
                if (ReferFactor == 2)
                {
                    menuGiftCard.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, "" ); }
        }
        /// <summary>
        /// امکان صدا زدن فاکتور فروش برای دشبورد
        /// </summary>
        /// <param name="_Refer"></param>
        /// <param name="_isDashBoard"></param>
        /// <param name="_hubProxy"></param>
        /// <param name="_Connection"></param>
        /// <param name="_winDashboard"></param>
        public Factor(int _Refer, bool _isDashBoard, IHubProxy _hubProxy, HubConnection _Connection, Design.fld_Dashboard.WinDashboard _winDashboard, MainWindowsDev _mianwindow)
        {
            // Dashboard constructor: same layout rules as the main constructor for refer 51, 1,
            // 31, 40, 1 and 2, plus hiding Save and Next for 33 and 46.
            try
            {
                InitializeComponent();
                hubProxy = _hubProxy;
                IsDashboard = _isDashBoard;
                DashBoardConnection = _Connection;
                Mainwondow = _mianwindow;
                windashBoard = _winDashboard;
                // The last visitor value is always reset to 0 on the dashboard path.
                visitorlast = 0;

                SharedDLL.TranslateLanguage.Classes.csLanguageManage TranslateLang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
                TranslateLang.ConvertLanguage(this, 2);

                if (_Refer == 51)
                {
                    CustomerFrm.CurrencyPerson = true;

                    lblTax.Visibility = Visibility.Collapsed; txtTax.Visibility = Visibility.Collapsed;
                    lblDues.Visibility = Visibility.Collapsed; txtDues.Visibility = Visibility.Collapsed;
                    txtFactorNumber.IsReadOnly = false;
                    txtCurrencyNumber.Visibility = Visibility.Visible;
                    txbCurrencyNum.Visibility = Visibility.Visible;
                    colRowStore.Visibility = Visibility.Collapsed;
                    colHavaleStore.Visibility = Visibility.Collapsed;

                    colPrCount2.Visibility = Visibility.Collapsed;

                }
                else
                {
                    if (_Refer == 1 || _Refer == 31)
                    {
                        MenuFactorProfit.Visibility = Visibility.Collapsed;
                    }

                }
                ReferFactor = _Refer;

                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(404))
                {
                    txtFactorNumber.IsReadOnly = false;
                    txtFactorNumber.Focus();
                }
                else
                {
                    txtFactorNumber.IsReadOnly = true;
                    txtFactorNumber.IsTabStop = false;
                    manualnum = false;
                }


                cmbSearchPeopel.SelectedIndex = 0;
                if (ReferFactor == 40)
                {
                    menuConvert.Visibility = Visibility.Collapsed;
                }

                if (ReferFactor == 1)
                {
                    MenuSetDefaultSalePrice.Visibility = Visibility.Visible;
                }
                if (ReferFactor == 2)
                {
                    menuGiftCard.Visibility = Visibility.Visible;
                }
                // Refer 33 or 46 hides the Save and Next button but keeps its space in the layout,
                // because Hidden is used instead of Collapsed.
                if (_Refer == 33 || _Refer == 46)
                {
                    btnSaveNext.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, "" ); }
        }

        /// <summary>
        /// Builds the items for a float code combo: entry 0 is a prompt with ID 0, and the codes
        /// returned for the given coding follow it, so the first real code sits at index 1. Returns
        /// null if loading fails, so callers must accept a null list.
        /// </summary>
        public List<csCodingfloatRefer> SetFloatReferlist(long? _coding)
        {
            try
            {
                List<csCodingfloatRefer> lstMem = new List<csCodingfloatRefer>();
                lstMem.Add(new csCodingfloatRefer { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });
                lstMem.AddRange(new LoadfloatCodeAndReferfloat().GetListCodingfloatRefer(_coding).ToList());
                return lstMem;
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, "" ); return null; }
        }
        /// <summary>
        /// Copies the shortcut key texts from the shared KeyboardShortcut settings into the four
        /// button captions.
        /// </summary>
        private void shortcutKey()
        {
            try
            {
                txbSaveNext.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveNext;
                txbSaveClose.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveClose;
                txbSavePrint.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSavePrint;
                txbCancel.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, "" ); }

        }
        /// <summary>
        /// Reads the discount permission for user option 10 and the current refer code; when it is
        /// denied, the amount and percent columns of both discount pairs are collapsed.
        /// </summary>
        public void IspermitToSetDiscount()
        {
            try
            {
                // Reset before the call so a denial from an earlier call does not carry over; if
                // the option check leaves the flag unchanged, discounts stay allowed.
                isPermiteosetDeicountok = true;
                UserOprionDb.PeoductUserOprionDiscountSet(10, ReferFactor, ref isPermiteosetDeicountok);
                // Columns are only ever collapsed here, never made visible again, so a later
                // allowed result does not restore them.
                if (!isPermiteosetDeicountok)
                {
                    colDisAmount1.Visibility = Visibility.Collapsed;
                    colDisPer1.Visibility = Visibility.Collapsed;
                    colDisAmount2.Visibility = Visibility.Collapsed;
                    colDisPer2.Visibility = Visibility.Collapsed;

                }
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, "" ); }

        }
        /// <summary>
        /// Loads the factor groups for this refer code into menuFactorGroup and applies the default
        /// group to the number, tax and dues fields.
        /// </summary>
        void LoadFactorGroup()
        {

            try
            {
                List<FactorGroup> list1 = new List<FactorGroup>();

                // Groups for refer 33 are loaded as for refer 2, while the number lookups below
                // still use ReferFactor itself.
                int refer = ReferFactor == 33 ? 2 : ReferFactor;




                LoadFactorItem.loadFactprGroup(refer, out list1);
                // Each group becomes a menu item holding the group in its Tag for menuF_Click;
                // items are added to whatever the menu already holds, so each call adds another
                // set.
                foreach (FactorGroup item in list1)
                {


                    MenuItem menu = new MenuItem();
                    menu.Header = item.FactorGroup_Title;
                    menu.Tag = item;
                    menu.Click += menuF_Click;
                    menuFactorGroup.Items.Add(menu);
                }
                if (list1.Count > 0)
                {
                    // Only the first group flagged as default is used; with none, the number, tax,
                    // dues and factorGroupID are left unchanged.
                    var def = list1.Where(w => w.FactorGroup_isDefault == true).FirstOrDefault();
                    if (def != null)
                    {
                        factorGroupID = def.FactorGroup_ID;
                        decimal num = LoadFactorItem.GetFactorNumber(ReferFactor, def.FactorGroup_ID);
                        LoadFactorItem.GetTax_Dues(def.FactorGroup_ID, out taxPercent, out duesPercent);
                        // Example: next number 1001 with a group end number of 1000 shows the
                        // group full message and then checks 1001 with CheckFactorNum; if the
                        // check is true the number is fetched again with group 0, otherwise 1001
                        // is kept.
                        if (num > def.FactorGroup_EndNumber)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("General.FactorGroup", "دسته فاکتور") + " " + def.FactorGroup_Title + " " + Lang.ChangLanguage("Message.isFullFactorGroup", "پر شده است"), "", System.Windows.MessageBoxButton.OK);
                            bool check = LoadFactorItem.CheckFactorNum(ReferFactor, num);
                            if (check)
                            {
                                // The "#.##" format drops trailing zeros and the decimal point, so
                                // 1001 shows as "1001" and 12.5 as "12.5", but a value of 0 gives
                                // an empty string.
                                txtFactorNumber.Text = LoadFactorItem.GetFactorNumber(ReferFactor, 0).ToString("#.##");
                            }
                            else

                               txtFactorNumber.Text = num.ToString("#.##");
                        }
                        else
                            txtFactorNumber.Text = num.ToString("#.##");
                    }



                }
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, "" ); }

        }

    }
}
