/*
 * Loads a factor (invoice) and lets the user choose how much of each of its lines to move through
 * the store, then hands the chosen lines back through public fields. A factor is found by number
 * (Enter in txtNumber), by id passed to a constructor, or through the search dialog, and
 * LoadFactor fills the header labels and binds grdFactor to a List of csHavaleFactor rows.
 * Quantities per row are set by typing in ColCount, through the unit dialog, by scanning barcodes
 * and technical serials in GetBarcode, or all at once with btnTahvilAllFactor. ReferID, fixed by
 * the constructor, picks the column headers, the factor kinds searched for and the serial
 * duplicate check. On save, rows with a positive entered count become ClassFactorDetail items in
 * lstFactorHavale, and IsFinishFactor becomes false if any row was entered only in part.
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
using AccountingDataContext;
using Design.DefinitionsWindows.fld_Edits.fld_SellBuy;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using DataBase.Class;
using SharedDLL.GartevelMessageBox;
using Report.SQLReport.Controls.ShowOperation;
using csProduct = SharedDLL.fld_ControlClass.csProduct;

namespace Design.DefinitionsWindows.fld_Storage.fld_Havale
{
    /// <summary>
    /// Interaction logic for winShowFactor.xaml
    /// </summary>
    public partial class winShowFactor : Window
    {
        private int ReferID; // نوع ارجاع حواله ورودی یا خروجی است
        /// <summary>
        /// Data access for factor numbers, factor lists, customers and the rows shown in the grid.
        /// </summary>
        private DataBase.GetFromDatabase.HavaleAndStoreLoad LoadOperation = new DataBase.GetFromDatabase.HavaleAndStoreLoad();
        private RepositoryService reposit = new RepositoryService();
        List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstHavaleShow = new List<ClassFactorDetail>();
        /// <summary>
        /// Date of the loaded factor, set by LoadFactor from Factor_FactorDate.
        /// </summary>
        public DateTime FactorDate;
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        private bool isShow = false;//اگر اطلاعات نمایش داده شوند مقدار آن یک می شود
        private int FactorID = 0;//در صورت ویرایش فاکتور آی دی فاکتور ذخیره می شود
        /// <summary>
        /// When true, the search button is hidden; set only by the constructor that takes a
        /// dashboard flag.
        /// </summary>
        public bool ISDashboard = false;
        /// <summary>
        /// Starts true and is only ever set to false, by saveFactorHavale, when some grid row's
        /// entered count differs from its remaining count.
        /// </summary>
        public bool IsFinishFactor = true;//بررسی می کند که آیا فاکتور تکمیل شده یا نه
        public List<ClassFactorDetail> lstFactorHavale = new List<ClassFactorDetail>();//ممکن است یک فاکتور به صورت جزیی تحاویل کالا دریافت یا تحویل کالا داده باشد در این حالت حواله صادر نمی شود و تنها اطلاعات بازگردانده می شود

        #region newCodeEdit 
        /// <summary>
        /// Looks up products by serial and checks whether a technical serial was already used.
        /// </summary>
        private DataBase.GetFromDatabase.GetFactorForLoad LoadFactorItem = new DataBase.GetFromDatabase.GetFactorForLoad();
        private List<csProductSerial> lstSeial = new List<csProductSerial>();//لیست مشخصات کالاهای مربوط به تمام سریال های فنی وارد شده
        #endregion

        /// <summary>
        /// Leaves ReferID at 0, so Window_Loaded sets neither column-header pair and LoadFactor
        /// uses the sell-factor kinds.
        /// </summary>
        public winShowFactor()
        {
            InitializeComponent();

            //#####تبدیل زبان###############
            SharedDLL.TranslateLanguage.Classes.csLanguageManage ChangeLang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            ChangeLang.ConvertLanguage(this, 2);
        }

        /// <summary>
        /// Same setup as the three-argument constructor, plus the dashboard flag, which is assigned
        /// after InitialShowFactor has run.
        /// </summary>
        public winShowFactor(int _RfereID, bool _isShow, bool _isDashBoard, int _FactorID = 0)
        {
            InitializeComponent();
            InitialShowFactor(_RfereID, _isShow, _FactorID);
            ISDashboard = _isDashBoard;
            if (ISDashboard)//اگر از داشبوردد صادر شده باشد فقط تحویل گرفته ها باز می گردند
            {
                btnSearch.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        public winShowFactor(int _RfereID, bool _isShow, int _FactorID = 0)
        {
            InitializeComponent();
            InitialShowFactor(_RfereID, _isShow, _FactorID);
        }

        /// <summary>
        /// Shared setup for the parameterised constructors: copies the main window's font,
        /// translates the window, and stores the refer kind, show mode and factor id. In show mode
        /// txtNumber is read-only and txtNumber_KeyUp_1 ignores Enter, so the factor cannot be
        /// replaced by typing.
        /// </summary>
        private void InitialShowFactor(int _RfereID, bool _isShow, int _FactorID)
        {
            //###عملیات اندازه قلم###############
            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;

            //#####تبدیل زبان###############
            SharedDLL.TranslateLanguage.Classes.csLanguageManage ChangeLang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            ChangeLang.ConvertLanguage(this, 2);
            ReferID = _RfereID;
            isShow = _isShow;
            FactorID = _FactorID;

            if (isShow)
            {
                txtNumber.IsReadOnly = true;
            }
        }

        /// <summary>
        /// ReferID 34 labels the columns as received and inputs, and 35 as delivered and outputs.
        /// When a factor id was given, its number is read and the factor loaded at once, so the
        /// window opens already filled.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                txtNumber.Focus();
                if (ReferID == 34)
                {
                    ColCountTahvili.Header = Lang.ChangLanguage("Message.Checked", "تحویل گرفته شده");
                    ColCount.Header = Lang.ChangLanguage("Message.NumberOfInputs", "تعداد ورودی");
                }
                else
                    if (ReferID == 35)
                    {
                        ColCountTahvili.Header = Lang.ChangLanguage("Message.Delivered", "تحویل داده شده");
                        ColCount.Header = Lang.ChangLanguage("Message.NumberOfOutputs", "تعداد خروجی");
                    }

                if (FactorID > 0)
                {
                    decimal _Number = LoadOperation.Load_Factor_Number_Window(FactorID);
                    LoadFactor(_Number, FactorID);
                    // Format "#.##" writes a zero as an empty string, so a missing number leaves
                    // the box blank.
                    txtNumber.Text = (_Number) != 0 ? _Number.ToString("#.##") : "";
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }

        /// <summary>
        /// Closes the window and raises the static cancel flag on ucHavale; only the close and
        /// cancel buttons set this flag, not btnSave_Click.
        /// </summary>
        private void btnClose_Click_1(object sender, RoutedEventArgs e)
        {
            Close();
            ucHavale.IsCancel = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
            ucHavale.IsCancel = true;
        }

        /// <summary>
        /// Fills the header and grid for one factor. With factorID 0, factors are searched by
        /// Number. ReferID 34 searches purchase invoices and sell returns; any other value searches
        /// sell factors and buy returns. With a factorID, that factor is loaded directly. A factor
        /// that already has a store transfer (Factor_HavaleID non-zero) is refused with a message
        /// and the view is cleared. Any other result with not exactly one factor clears the grid
        /// and the title.
        /// </summary>
        private void LoadFactor(decimal Number, int factorID = 0)
        {
            try
            {
                int _Referid = (ReferID == 34) ? (int)DataBase.Enum_Storage_Refers.Invoice : (int)DataBase.Enum_Storage_Refers.SellFactor;
                int _Factorid = (ReferID == 34) ? (int)DataBase.Enum_Accounting_Factor.SellReturn : (int)DataBase.Enum_Accounting_Factor.BuyReturn;

                List<Factor> fc;
                if (factorID == 0)
                {
                    fc = LoadOperation.Load_Factor_Window(Number, _Referid, _Factorid);
                }
                else
                {
                    fc = LoadOperation.Load_Factor_Window(factorID);
                }
                // When several factors share the number, the user picks one in winFactorList. If
                // none is picked (idFactor 0), fc keeps several entries and falls to the clearing
                // branch below.
                if (fc.Count > 1)
                {
                    winFactorList facList = new winFactorList(fc);
                    facList.ShowDialog();
                    if (facList.idFactor != 0)
                    {
                        fc = fc.Where(w => w.Factor_ID == facList.idFactor).ToList();
                    }
                }


                if (fc != null && fc.Count == 1)
                {
                    if (fc.FirstOrDefault().Factor_HavaleID != null && fc.FirstOrDefault().Factor_HavaleID != 0)
                    {
                        txtNumber.Text = "";
                        grdFactor.ItemsSource = null;
                        string Str = Lang.ChangLanguage("Message.FactorNumbers", "فاکتور شماره") + " {0} " + Lang.ChangLanguage("Message.StorageTransferIssuedMayNotIssuedDraft", "از روی حواله انبارداری صادر شده و نمی توان از روی آن حواله جدید صادر کرد");
                        csGartevelMessageBox.Show(string.Format(Str, (fc.FirstOrDefault().Factor_FactorNum ?? 0).ToString("#.##")), "", MessageBoxButton.OK, MessageBoxImage.Stop);
                        return;
                    }

                    // Format "#.#" rounds to one decimal and writes 0 as an empty string.
                    txtNumber.Text = Number.ToString("#.#");

                    // A null customer id is passed as 0.
                    Customer _Cas = LoadOperation.Load_Customer(fc.FirstOrDefault().Factor_CustomerID ?? 0);

                    txbDate.Text = fc.FirstOrDefault().Factor_FactorDate.Value.ToShortDateString();

                    txbName.Text = _Cas.Customer_Name + " " + _Cas.Customer_family;

                    txbCode.Text = _Cas.Customer_CustomerCode.ToString();

                    // The title follows the factor's refer id: purchase, sell, sell return, buy
                    // return or currency purchase, and otherwise a display-error text.
                    lblTitle.Content = (fc.FirstOrDefault().Factor_ReferID == (int)Enum_Storage_Refers.Invoice) ? Lang.ChangLanguage("General.BuyFactor", "فاکتور خرید") :
                                        (fc.FirstOrDefault().Factor_ReferID == (int)Enum_Storage_Refers.SellFactor) ? Lang.ChangLanguage("General.SellFactor", "فاکتور فروش") :
                                        (fc.FirstOrDefault().Factor_ReferID == (int)Enum_Accounting_Factor.SellReturn) ? Lang.ChangLanguage("General.SellsReturn", "برگشت از فروش") :
                                        (fc.FirstOrDefault().Factor_ReferID == (int)Enum_Accounting_Factor.BuyReturn) ? Lang.ChangLanguage("General.BuysReturns", "برگشت از خرید") :
                                        (fc.FirstOrDefault().Factor_ReferID == (int)Enum_Accounting_Factor.CurrencyBuy) ? Lang.ChangLanguage("General.BuysReturns", "خرید ارزی") : Lang.ChangLanguage("Message.ErrorDisplay", "خطا در نمایش");


                    // The returned rows carry the counts that the grid edits and that the save and
                    // barcode paths read (TotalCount, Remained, CountTahvil, CountEnetrExit).
                    List<csHavaleFactor> LstShow = LoadOperation.Load_Factor_Havale_Window(fc.FirstOrDefault());
                    FactorDate = fc.FirstOrDefault().Factor_FactorDate.Value;
                    // Clearing ItemsSource before assigning the new list makes the grid rebuild
                    // even when it is given the same list again; List does not raise change
                    // notices. The same pattern is used after every edit below.
                    grdFactor.ItemsSource = null;

                    grdFactor.ItemsSource = LstShow;
                }
                else
                {
                    grdFactor.ItemsSource = null;
                    lblTitle.Content = "";

                }


            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }

        /// <summary>
        /// Enter loads a factor by the typed number, but only outside show mode and only when the
        /// text parses as a decimal. Text that does not parse is ignored.
        /// </summary>
        private void txtNumber_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && !isShow)
            {
                decimal result;
                if (txtNumber.Text != "" && decimal.TryParse(txtNumber.Text, out result))
                {
                    LoadFactor(result);
                }
            }
        }
        //تنظیم واحد های کالا
        private List<ClassFactorDetail.csSelectUnit> SetUnitList(int? unitone, int? unittwo, int? unitthree, List<Unit> lstAllUnit)
        {
            List<ClassFactorDetail.csSelectUnit> lst1 = new List<ClassFactorDetail.csSelectUnit>();
            try
            {
                if (unitone != 0 && unitone != null)
                {
                    lst1.Add(new ClassFactorDetail.csSelectUnit()
                    {
                        idUnit = unitone ?? 0,
                        unitTitle = lstAllUnit.Where(w => w.Unit_ID == unitone).Select(s => s.Unit_Unit).FirstOrDefault()
                    }
                             );
                }
                if (unittwo != 0 && unittwo != null)
                {
                    lst1.Add(new ClassFactorDetail.csSelectUnit()
                    {
                        idUnit = unittwo ?? 0,
                        unitTitle = lstAllUnit.Where(w => w.Unit_ID == unittwo).Select(s => s.Unit_Unit).FirstOrDefault()
                    }
                             );
                }
                if (unitthree != 0 && unitthree != null)
                {
                    lst1.Add(new ClassFactorDetail.csSelectUnit()
                    {
                        idUnit = unitthree ?? 0,
                        unitTitle = lstAllUnit.Where(w => w.Unit_ID == unitthree).Select(s => s.Unit_Unit).FirstOrDefault()
                    }
                             );
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
            return lst1;
        }

        //ذخیره و نمایش حواله ها
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //اینجا عملیات ذخیره سازی موقت موجودی حواله ها انجام می گیرد
                saveFactorHavale();
                Close();
            }
            catch (Exception Exs)
            {
                ClassExceptions.exeption(Exs, "");
            }
        }
        /// <summary>
        /// افزودن حواله ها به لیست حواله های ایجاد شده
        /// </summary>
        /// <returns></returns>
        private List<ClassFactorDetail> saveFactorHavale()
        {
            try
            {
                if (grdFactor.Items.Count != 0 && !isShow)
                {
                    //کالاهای مورد نظر حواله شده
                    List<Unit> lstUnit = reposit.GetUnit();//تمام واحد ها
                    // Only rows with a positive entered quantity are returned. RemainCount holds
                    // the row's TotalCount. The loop below compares every grid row's entered count
                    // with its remaining quantity to mark a factor as not fully handled.
                    lstFactorHavale = ((grdFactor.ItemsSource as List<csHavaleFactor>).Where(w => w.CountEnetrExit > 0).Select(f => new ClassFactorDetail()
                    {
                        RemainCount = f.TotalCount,
                        ExpireDate = f.ExpireDate,
                        DisplayCount = f.CountEnetrExit,
                        FactorDetail_Count = f.CountEnetrExit,
                        FactorDetail_Description = f.Desc,
                        FactorDetail_FactorID = f.FactorID,
                        FactorDetail_ProductCode = long.Parse(f.ProductCode),
                        FactorDetail_ProductID = f.ProductID,
                        FactorDetail_ProductName = f.ProductName,
                        FactorDetail_StoreID = f.StoreID,
                        FactorDetail_StoreName = f.StoreName,
                        SelectedStore = new ClassFactorDetail.StoreProduct()
                        {
                            StoreID = f.StoreID,
                            StoreName = f.StoreName
                        },
                        visible = System.Windows.Visibility.Hidden,
                        FactorDetail_ID = f.FactorDetailID,
                        //در صورت تغییر واحد های اصلی کالا مشکلی در ذخیره سازی ایجاد نشود
                        RatioSecondTofirst = f.RatioSecondTofirst,
                        RatioThirdToSecond = f.RatioThirdToSecond,
                        unit1 = Convert.ToInt32(f.unit1),
                        unit2 = Convert.ToInt32(f.unit2),
                        unit3 = Convert.ToInt32(f.unit3),
                        lstUnit = SetUnitList(f.unit1, f.unit2, Convert.ToInt32(f.unit3), lstUnit),
                        selectUnit = SetUnitList(f.unit1, f.unit2, Convert.ToInt32(f.unit3), lstUnit)[0],
                        StroePr = f.StroePr.Select(c => new ClassFactorDetail.StoreProduct
                        {
                            Count = c.Count,
                            StoreID = c.StoreID,
                            StoreName = c.StoreName
                        }).ToList(),
                        lstSerial = f.lstSerial != null ? f.lstSerial.Select(s => new csProductSerial() { SerialID = s.SerialID, FactorDetailID = f.FactorDetailID, ProductID = f.ProductID, Serial = s.Serial }).ToList() : null
                    })).ToList();
                    // Checks every grid row, including those left out of lstFactorHavale because
                    // their count is 0.
                    foreach (csHavaleFactor item in (grdFactor.ItemsSource as List<csHavaleFactor>))
                    {
                        if (item.CountEnetrExit != item.Remained)
                        {
                            IsFinishFactor = false;
                        }
                    }
                    return lstFactorHavale;
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
            return null;
        }


        /// <summary>
        /// After the count column is edited, an entered count above the row's Remained quantity is
        /// rejected with a message and set back to 0. The row is taken from SelectedItem, the row
        /// being edited.
        /// </summary>
        private void grdFactor_CellEditEnding_1(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.Column == ColCount)
            {
                decimal _Coutn = (grdFactor.SelectedItem as csHavaleFactor).CountEnetrExit;

                if (_Coutn > (grdFactor.SelectedItem as csHavaleFactor).Remained)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheEnteredValueGreaterThanAmountRemaining", "مقدار وارد شده بیش از مقدار باقیمانده است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Stop);
                    (grdFactor.SelectedItem as csHavaleFactor).CountEnetrExit = 0;
                }
            }
        }

        /// <summary>
        /// Opening the unit column of a row with at least two non-zero units shows the unit dialog
        /// instead of editing in the cell. The dialog gets the units, ratios and product name of
        /// the row.
        /// </summary>
        private void grdFactor_BeginningEdit_1(object sender, DataGridBeginningEditEventArgs e)
        {
            if (!e.Cancel && e.Column == colUnit)
            {
                if (grdFactor.SelectedItem != null && ((e.Row.Item as csHavaleFactor).unit1 != 0 && (e.Row.Item as csHavaleFactor).unit2 != 0 || (e.Row.Item as csHavaleFactor).unit1 != 0 && (e.Row.Item as csHavaleFactor).unit3 != 0 || (e.Row.Item as csHavaleFactor).unit2 != 0 && (e.Row.Item as csHavaleFactor).unit3 != 0 || (e.Row.Item as csHavaleFactor).unit1 != 0 && (e.Row.Item as csHavaleFactor).unit2 != 0 && (e.Row.Item as ClassFactorDetail).unit3 != 0))
                {
                    ClassFactorDetail db = new ClassFactorDetail()
                    {
                        unit1 = (e.Row.Item as csHavaleFactor).unit1,
                        unit2 = (e.Row.Item as csHavaleFactor).unit2,
                        unit3 = (e.Row.Item as csHavaleFactor).unit3,
                        RatioSecondTofirst = (e.Row.Item as csHavaleFactor).RatioSecondTofirst,
                        RatioThirdToSecond = (e.Row.Item as csHavaleFactor).RatioThirdToSecond,
                        FactorDetail_ProductName = (e.Row.Item as csHavaleFactor).ProductName
                    };
                    // The static MegdarKala is reset before the dialog opens, so unit_Closing can
                    // tell whether the dialog left a quantity (non-zero) or not (still 0).
                    Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor.MegdarKala = 0;
                    Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.WinUnitProductxaml _unit = new Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.WinUnitProductxaml(db);
                    _unit.Closing += new System.ComponentModel.CancelEventHandler(unit_Closing);
                    _unit.ShowDialog();

                }

            }
        }
        /// <summary>
        /// Runs as the unit dialog closes. A non-zero MegdarKala above the selected row's Remained
        /// is rejected with a message. Otherwise it becomes the row's entered count at
        /// SelectedIndex and the grid is rebound so the new value shows.
        /// </summary>
        void unit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor.MegdarKala != 0 && grdFactor.SelectedItem != null)
            {
                if ((grdFactor.SelectedItem as csHavaleFactor).Remained < Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor.MegdarKala)
                {

                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.TheEnteredValueGreaterThanAmountRemaining", "مقدار وارد شده بیش از مقدار باقیمانده است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Stop);
                }
                else
                {
                    List<csHavaleFactor> _List = grdFactor.ItemsSource as List<csHavaleFactor>;

                    _List[grdFactor.SelectedIndex].CountEnetrExit = Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor.MegdarKala;

                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = _List;
                }
            }
        }

        private void grdFactor_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {

            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }

        /// <summary>
        /// Opens the factor search and catches anything it throws.
        /// </summary>
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchFactor();
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }

        }

        /// <summary>
        /// Hosts UcReportSearchFactor in a plain modal window. Its refer kind follows the same
        /// ReferID rule as LoadFactor, and chkReturn switches it to the return kind (sell return
        /// for 34, buy return otherwise). When a factor is chosen, its number is read from the
        /// database and LoadFactor loads it by id; a null number becomes 0.
        /// </summary>
        private void SearchFactor()
        {
            try
            {
                int Referid = (ReferID == 34) ? (int)DataBase.Enum_Storage_Refers.Invoice : (int)DataBase.Enum_Storage_Refers.SellFactor;
                int Factorid = (ReferID == 34) ? (int)DataBase.Enum_Accounting_Factor.SellReturn : (int)DataBase.Enum_Accounting_Factor.BuyReturn;
                if (chkReturn.IsChecked == true)
                    Referid = Factorid;

                UcReportSearchFactor search = new UcReportSearchFactor(Referid, true, true, 1);
                Window window = new Window
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    FontFamily = this.FontFamily,
                    FontSize = this.FontSize,
                    Content = search
                };
                window.ShowDialog();

                if (search.idEditFactor != 0)
                {
                    decimal _Nuber;
                    using (AccountingDataContextDataContext _DataContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        _Nuber = _DataContext.Factors.Where(w => w.Factor_ID == search.idEditFactor).Select(w => w.Factor_FactorNum).FirstOrDefault() ?? 0;
                    }
                    LoadFactor(_Nuber, search.idEditFactor);
                }
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }


        }




        //تعیین نحوه ثبت سریال فنی 

        private void chkTitle_Checked(object sender, RoutedEventArgs e)
        {
            if (chkTitle.IsChecked == true)
            {
                txtBarcode.IsReadOnly = false;
                ColCount.IsReadOnly = true;
            }
            else
            {
                txtBarcode.IsReadOnly = true;
                ColCount.IsReadOnly = false;
                txtBarcode.Focus();
            }

        }

        /// <summary>
        /// Enter on the check box also runs the barcode entry, using the text already in
        /// txtBarcode.
        /// </summary>
        private void chkTitle_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                GetBarcode();
            }
        }


        /// <summary>
        /// جستجوی مشخصات کالای مربوط به بارکد های وارد شده
        /// </summary>
        /// <param name="_BarCode">بارکدهای کالا</param>
        /// <returns>بازگشت مشخصات کالای مربوط به بارکد وارد شده</returns>
        private csProduct GetBarcodeSearchProduct(string _BarCode)
        {
            csProduct _Product = new csProduct();
            try
            {
                _Product = LoadFactorItem.GetProductWithSerial(_BarCode);
            }
            catch (Exception Ex)
            {
                SharedDLL.ClassExceptions.exeption(Ex, "");
            }
            return _Product;
        }


        /// <summary>
        /// Reads one scan, finds its product among the grid rows and adds to the entered count of
        /// the first row that has room. When the serial-and-main-serial option is on, the scan is
        /// split: the last 6 characters are the technical serial, the rest is the product code, and
        /// an optional "n*" prefix gives a count. For example, "3*ABC123456" (length 11): '*' is at
        /// index 1, so _pl is 2, count is 3, the code is Substring(2, 11 - 8) = "ABC" and the
        /// serial is "123456". With that option off, the whole text is the code, count stays 1 and
        /// the serial keeps its initial value.
        /// </summary>
        private void GetBarcode()
        {
            string swBarcode = txtBarcode.Text;
            
            if (swBarcode.Trim() == "")
                return;

            string numerator = "";//سریال فنی
            string barcode = "";//سریال اصلی کالا
            int count = 1;//تعدادی از کالا که حواله شده

            if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)DataBase.Enum_User_Options.PR_EnetrSerialANDMainSerial))
            {

                // With the serial-only option also on, the whole scan is taken as the technical
                // serial, while the product code is still cut from the same text below.
                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)DataBase.Enum_User_Options.PR_EnetrSerialOnly))
                {
                    numerator = txtBarcode.Text;
                }
                else
                {
                    if (swBarcode.Length < 7)
                    {
                        Design.GartevelMessageBox.csGartevelMessageBox.Show("با توجه به فعال بودن ویژگی وارد کردن سریال فنی همراه با سریال اصلی کالا ، طول سریال وارد شده کوتاه می باشد ", "خطا", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        txtBarcode.SelectAll();
                        return;
                    }
                    // Takes the last 6 characters as the technical serial. The length check above
                    // needs at least 7 characters, so at least one character is left for the code.
                    numerator = txtBarcode.Text.Substring((swBarcode.Length) - 6, 6);
                }
                if (swBarcode.Length < 7)
                {
                    Design.GartevelMessageBox.csGartevelMessageBox.Show("با توجه به فعال بودن ویژگی وارد کردن سریال فنی همراه با سریال اصلی کالا ، طول سریال وارد شده کوتاه می باشد ", "خطا", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    txtBarcode.SelectAll();
                    return;
                }
                if (txtBarcode.Text.Contains("*"))
                {
                    int _pl = txtBarcode.Text.IndexOf("*") + 1;
                    count = int.Parse(txtBarcode.Text.Substring(0, _pl - 1));
                    barcode = txtBarcode.Text.Substring(_pl, swBarcode.Length - (_pl + 6));
                }
                else barcode = txtBarcode.Text.Substring(0, swBarcode.Length - 6);
            }
            else
            {
                barcode = txtBarcode.Text;
            }



            // Without a loaded factor there is nothing to match against, so the scan is ignored.
            List<csHavaleFactor> lstOrder = (grdFactor.ItemsSource as List<csHavaleFactor>);
            if (lstOrder == null)
                return;
            csProduct myProduct = GetBarcodeSearchProduct(barcode);

            // With the sum-unit option on and no explicit count, one scan counts as a whole pack:
            // the two unit ratios multiplied, each defaulting to 1. Ratios 12 and 2 give 24; a
            // product with no ratios gives 1.
            if (count == 1 && new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)DataBase.Enum_User_Options.PR_CalculateSumUnit))
                count = (int)((myProduct.Product_RatioSecondTofirst ?? 1) * (myProduct.Product_RatioThirdToSecond ?? 1));


            // This query is deferred, so it is evaluated again by Any() and again by the foreach
            // below. A product that appears on several rows is credited once, on the first row
            // that still has room, and Alert(1) is raised only when no row has room.
            var findProduct = lstOrder.Where(w => w.ProductID == myProduct.Product_ID);

            // A product that is not on any row of the loaded factor raises alert 2 and nothing
            // changes.
            if (!(findProduct.Any()))//اگر لیست بارکد بارکدی موجود در لیست فروش وجود نداشت خطا
            {
                Alert(2);
                return;
            }

            else
            {

                // Two duplicate checks on the technical serial when serials are entered. The first
                // looks only in the serial list of the first row with this product, not in its
                // other rows. The second asks the database whether this serial and product already
                // have an action for the same ReferID. Either one stops the scan with a message.
                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue((int)DataBase.Enum_User_Options.PR_EnetrSerialANDMainSerial))
                {
                    //اینجا باید کنترل تکراری بودن برای یک سریال فنی در یک سند صورت بگیرد
                    if (lstOrder.Where(p => p.ProductID == myProduct.Product_ID).Any())//حتما پیش از این یک بار بارکد مورد نظر وارد شده
                    {
                        List<csProductSerial> lstSeil = lstOrder.Where(p => p.ProductID == myProduct.Product_ID).First().lstSerial;

                        if (lstSeil != null && lstSeil.Where(p => p.Serial == numerator).Any())
                        {

                            Design.GartevelMessageBox.csGartevelMessageBox.Show("این سریال فنی در همین حواله وجود دارد ، امکان ثبت دوباره آن نمی باشد.", "خطا", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                    }

                    if (LoadFactorItem.isActionDuplicate_for_Serial_numerator(numerator, myProduct.Product_ID, ReferID))
                    {

                        Design.GartevelMessageBox.csGartevelMessageBox.Show("امکان ثبت این سریال نمی باشد ، جهت اطلاعات بیشتر سابقه سریال را بررسی نمایید .", "خطا", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    //لازم به کنترل سریال فنی در سند نمی باشد چرا که قبلا در سند هم کنترل شده

                }

                //بررسی این که این کالای وارد شده قبلا در این حواله وجود دارد یا خیر
               
                bool isAdded = false;
                // A row has room when entered plus count does not exceed TotalCount minus
                // CountTahvil. With TotalCount 10, CountTahvil 4 and 5 already entered, a count of
                // 2 gives 7 > 6, so the next row of the product is tried.
                foreach (csHavaleFactor _SwapOrDeleteOrder in findProduct)
                {

                    if (_SwapOrDeleteOrder.CountEnetrExit + count <= _SwapOrDeleteOrder.TotalCount - _SwapOrDeleteOrder.CountTahvil)//تعداد نباید بیشتر از آن مقداری که در سند وجود دارد باشد
                    {
                        _SwapOrDeleteOrder.CountEnetrExit += count;

                        //اگر  آرایه خالی باشد مقدار دهی می شود
                        if (_SwapOrDeleteOrder.lstSerial == null)
                            _SwapOrDeleteOrder.lstSerial = new List<csProductSerial>();

                        // The serial is stored with only its text; SerialID, product and detail
                        // ids stay unset until saveFactorHavale copies them into new
                        // csProductSerial objects.
                        _SwapOrDeleteOrder.lstSerial.Add(new csProductSerial() { Serial = numerator });
                        isAdded = true;
                        break;
                    }

                }
                // Alert 1 fires when no row of this product can take the count; the grid is still
                // rebound and the scan text selected, ready for the next scan.
                if (!isAdded)
                {
                    Alert(1);
                }
                grdFactor.ItemsSource = null;
                grdFactor.ItemsSource = lstOrder;
                txtBarcode.SelectAll();
            }
        }

        /// <summary>
        /// Shows a stop message by code: 1 when serials would exceed the product count, 2 when no
        /// product on the factor matches the scan. Other values show nothing.
        /// </summary>
        private void Alert(int v)
        {
            switch (v)
            {
                case 1:

                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.FactorNumbers", "تعداد سریال فنی از تعداد کالاها بیشتر می شود"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Stop);

                    break;

                case 2:
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.FactorNumbers", "در این الگو کالایی با این سریال فنی وجود ندارد"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Stop);
                    break;

                default:
                    break;
            }


        }

        /// <summary>
        /// Enter in the barcode box runs one scan. Focus stays on the box, so scans can follow one
        /// after another.
        /// </summary>
        private void txtBarcode_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)//این کنترل باید قبل از کنترل انتر باشد
            {
                txtBarcode.Focus();
                GetBarcode();
            }
        }

        /// <summary>
        /// Sets every row's entered count to its Remained quantity and rebinds the grid. With no
        /// factor loaded, the list is null, and the resulting exception is caught and logged.
        /// </summary>
        private void btnTahvilAllFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<csHavaleFactor> LstShow = grdFactor.ItemsSource as List<csHavaleFactor>;
                foreach (csHavaleFactor item in LstShow)
                {
                    item.CountEnetrExit = item.Remained;
                }
                grdFactor.ItemsSource = null;
                grdFactor.ItemsSource = LstShow;
            }
            catch (Exception Ex)
            {
                ClassExceptions.exeption(Ex, "");
            }
        }
    }
}
