/*
 * A WPF user control for entering, editing and viewing production documents and production
 * formulas. Each constructor sets up the control for one entry point: a new document, a formula
 * copy, an existing formula, a store-side reallocation, a document header opened for editing or
 * reporting, or a single line document. Every path fills the shared Prdetail list from
 * LoadOperation, binds it to grdListProduceProduct and refreshes the grid, then shows or hides
 * inputs, columns and buttons to suit that mode. InitializeComponent has to run before any control
 * is touched, and several constructors set flagload only after their data has loaded.
 */
using AccountingDataContext;
using Design.Classes;
using Design.DefinitionsWindows.fld_Produce.fld_RegisterProduce;
using Microsoft.Win32;
using Report.SQLReport.Controls.ShowOperation;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Produce;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Effects;
using SharedDLL.DocumentEngine.InsertOperation;
using System.Data;
using System.Diagnostics;
using SharedDLL.TranslateLanguage.Classes;
using System.Xml.Linq;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.DocumentEngine.OperationLoad;

namespace Design.DefinitionsWindows.fld_Produce.fld_registernew
{
    /// <summary>
    /// Interaction logic for ucProduceRegister.xaml
    /// </summary>
    public partial class ucProduceRegister : UserControl
    {
        bool IsSuccssed = true;//هشدار عدم انتخاب کالا ایرادی ندارد
        int Entercolcount = 0;//تعداد مصرفی انتخاب شده و گرید      
        int selectConcumeRow = 0;//سطری که کالای مصرفی قرا دست
        /// <summary>
        /// Public, so the host can set it; it starts at 1 and nothing shown here changes it.
        /// </summary>
        public Int64 MegdarKala = 1;
        /// <summary>
        /// One instance is created with the control and shared by all its methods, not created per
        /// call.
        /// </summary>
        SharedDLL.fld_ControlClass.csProduct ProductSearch = new SharedDLL.fld_ControlClass.csProduct();
        int idProduce = 0;
        private ContextMenu cnmbtn = new ContextMenu();
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Loads headers, detail lines, formula lines and the next document number; created by a
        /// field initializer, so it already exists before any constructor body runs.
        /// </summary>
        SharedDLL.DocumentEngine.OperationLoad.csGetProduceOperation LoadOperation = new csGetProduceOperation();
        /// <summary>
        /// Public per-document count list; two constructors replace it with a fresh empty list
        /// before loading.
        /// </summary>
        public List<csConsumeProduceCount> producqty = new List<csConsumeProduceCount>();
        /// <summary>
        /// Detail rows shown in the grid. Loaders append to it rather than replace it, and the last
        /// row gets visible set to Visible.
        /// </summary>
        List<csProduceDetail> Prdetail = new List<csProduceDetail>();

        string title;
        UcAdvancedProduceReg advancedProduceReg;
        public object frmPass;
        string Title = "";
        /// <summary>
        /// Manual document number read from an edited header, or 0 when the header has none.
        /// </summary>
        decimal OldDocValue = 0;
        /// <summary>
        /// Becomes true only after a constructor has finished loading its rows.
        /// </summary>
        bool flagload = false;
        /// <summary>
        /// Starts as true; the edit constructor checks this field, not its _IsReport parameter,
        /// before comparing dates.
        /// </summary>
        bool IsReport = true;
        int LineProduceID = 0;
        int IdDocHeader = 0;
        int FrmCode = 0;
        int Refer = 1;
        bool isDebugMode = false;
        bool IsEdit = false;
        bool IsMulti = false;
        bool IsRondFee = false;
        bool ProduceEdit = false;
        bool fromStoreMan = false;
        int pishproduceid = 0;
        decimal PishProduce_Count = 0;
        /// <summary>
        /// Set to false when the loaded document's date is earlier than the last edit operation.
        /// </summary>
        bool UserCanEdit_op464 = true;
        string myOriginaltitle = "";
        decimal totalbed = 0;
        int atf = 80;
        bool IsOnlyConsumable = false;
        bool IsOnlyManufacturing = false;
        bool IsOnlyDebtor = false;
        bool IsOnlyCreditor = false;
        /// <summary>
        /// Holds the header's HavaleID when an existing header is loaded, or 0 when that value is
        /// null.
        /// </summary>
        int IDHavale = 0;

        /// <summary>
        /// Used for new documents and for formula copies. Refer 2 selects the accounting-formula
        /// layout; otherwise one empty row is added.
        /// </summary>
        public ucProduceRegister(int sFrmCode = 0, int _Refer = 1, bool _IsMulti = false, int ProduceID_forCopy = 0)
        {
            InitializeComponent();

            // A Debug.txt file in the current working directory turns on isDebugMode; the same
            // check appears in most constructors.
            if (File.Exists("Debug.txt"))
                isDebugMode = true;

            dtpset.SelectedDateTime = DateTime.Now;

            new csLanguageManage().ConvertLanguage(this);
            Refer = _Refer;
            IsMulti = _IsMulti;
            // In the accounting-formula layout the manual number, date and serial column are
            // hidden and the tag button is shown.
            if (Refer == 2)
            {
                shortcutKey();
                FrmCode = sFrmCode;
                this.ToolTip = Lang.ChangLanguage("Message.FormOfAccounting", "فرم تولید حسابداری");
                txtAdvancedConNum.Visibility = Visibility.Collapsed;
                txtNumberForm.Visibility = Visibility.Collapsed;
                dtpset.Visibility = Visibility.Collapsed;
                txbAdvancedConNum.Visibility = Visibility.Collapsed;
                txbNumberForm.Visibility = Visibility.Collapsed;
                txbdate.Visibility = Visibility.Collapsed;
                colSerial.Visibility = Visibility.Collapsed;
                btnTag.Visibility = Visibility.Visible;

                // A positive id loads that formula's lines as a copy. With 0, the grid starts with
                // one new row.
                if (ProduceID_forCopy > 0)
                    setlistItem(ProduceID_forCopy);
                else
                    AddNewRow();

                txtAdvancedtitle.Focus();
            }
            else
            {
                AddNewRow();
            }

            // Multi mode swaps the save-and-print button for print only.
            if (IsMulti)
            {
                splbtnSavePrint.Visibility = Visibility.Collapsed;
                splbtnPrint.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Opens an existing formula by form code. FrmCode is set before LoadAdvanceProduct and
        /// loadTags so both read the right formula.
        /// </summary>
        public ucProduceRegister(int sFrmCode, bool _IsEdit, string _title, int _Refer = 1)
        {
            FrmCode = sFrmCode;

            if (File.Exists("Debug.txt"))
                isDebugMode = true;

            InitializeComponent();
            shortcutKey();
            Refer = _Refer;
            IsEdit = _IsEdit;
            title = _title;
            LoadAdvanceProduct(FrmCode);
            txtAdvancedConNum.Visibility = Visibility.Collapsed;
            txtNumberForm.Visibility = Visibility.Collapsed;
            dtpset.Visibility = Visibility.Collapsed;
            txbAdvancedConNum.Visibility = Visibility.Collapsed;
            txbNumberForm.Visibility = Visibility.Collapsed;
            txbdate.Visibility = Visibility.Collapsed;
            colSerial.Visibility = Visibility.Collapsed;
            menuOrderRow.Visibility = Visibility.Visible;
            txtAdvancedtitle.Focus();
            new csLanguageManage().ConvertLanguage(this);
            this.ToolTip = Lang.ChangLanguage("Message.FormOfAccounting", "فرم تولید حسابداری");
            loadTags();
        }

        /// <summary>
        /// Builds one chip for each stored tag of this form. The tag id goes into the TextBlock's
        /// Tag as a string, and each chip's own context menu holds a delete item whose Tag points
        /// back to that chip. A null or empty result adds nothing.
        /// </summary>
        private void loadTags()
        {
            btnTag.Visibility = Visibility.Visible;
            List<csTag> lstTags = new csTag().LoadTags(FrmCode, TagType.جدول_تولید);
            if (lstTags != null && lstTags.Any())
            {
                for (int i = 0; i < lstTags.Count; i++)
                {
                    TextBlock tb = new TextBlock();
                    tb.Text = lstTags[i].Title;
                    tb.Tag = lstTags[i].Tag_ID.ToString();
                    tb.Margin = new Thickness(3);
                    tb.Foreground = Brushes.WhiteSmoke;
                    tb.Background = Brushes.DeepSkyBlue;

                    MenuItem menuItem = new MenuItem { Header = "حذف", Tag = tb };
                    menuItem.Click += Mi_Click;

                    tb.ContextMenu = new ContextMenu();
                    tb.ContextMenu.Items.Add(menuItem);

                    spTags.Children.Add(tb);
                }

            }
        }

        /// <summary>
        /// The menu item's Tag is the chip created in loadTags, so this removes exactly that chip
        /// from spTags; nothing here touches the database.
        /// </summary>
        void Mi_Click(object sender, RoutedEventArgs e)
        {
            spTags.Children.Remove((sender as MenuItem).Tag as TextBlock);
        }

        UcReportSearchPishProduceDetail PishProduceDetail;

        /// <summary>
        /// Opens a document from store management or for reallocation. Either flag sets
        /// fromStoreMan. The reallocation flag also swaps save for the send button and fills the
        /// store filter.
        /// </summary>
        public ucProduceRegister(int _idProduce, string _Title, bool _fromAnabardari_forRealocation = false, bool _fromStoreMan = false, int _pishproduceid = 0, UcReportSearchPishProduceDetail _PishProduceDetail = null, decimal _pishProduce_count = 0)
        {
            if (File.Exists("Debug.txt"))
                isDebugMode = true;

            PishProduce_Count = _pishProduce_count;
            producqty = new List<csConsumeProduceCount>();
            idProduce = _idProduce;
            Title = _Title;
            fromStoreMan = _fromStoreMan || _fromAnabardari_forRealocation;

            InitializeComponent();
            PishProduceDetail = _PishProduceDetail;
            try
            {

                pishproduceid = _pishproduceid;

                if (_fromAnabardari_forRealocation)
                {
                    btnSave.Visibility = Visibility.Collapsed;
                    splbtnSavePrint.Visibility = Visibility.Collapsed;
                    btnToAnabrdari.Visibility = Visibility.Visible;
                    cmbSelectStore_forFilter.Visibility = Visibility.Visible;

                    // Only storages whose Storage_Receyle is false or null are listed. The combo
                    // holds the Storage entities themselves, and the context is disposed once they
                    // have been added.
                    using (AccountingDataContextDataContext lst = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        List<Storage> lstStorage = lst.Storages.Where(p => p.Storage_Receyle == false || p.Storage_Receyle == null).ToList();

                        foreach (var row in lstStorage)
                        {
                            cmbSelectStore_forFilter.Items.Add(row);
                        }
                    }
                }

                new csLanguageManage().ConvertLanguage(this);
                shortcutKey();

                // اضافه کردن و ویرایش شماره سند دستی
                decimal number = new InsertEditDeleteProduce().GetLastProducManullCode(null);

                // Suggests the next manual number: a last code of 41 puts 42 in the box. When the
                // last code is 0 or less, the box keeps its XAML value.
                if (number > 0)
                {
                    txtNumberForm.Text = (number + 1).ToString();
                }

                txtAdvancedtitle.Visibility = Visibility.Visible;
                txbAdvancedtitle.Visibility = Visibility.Visible;

                // The document is loaded before the options run, so the average-price conversion
                // below works on rows that already exist.
                setlistItem(_idProduce);
                flagload = true;

                // Option 471 runs the average-price conversion at load time. IsRondFee is set
                // first, and only when option 468 is also on, so the conversion can read it.
                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(471, null))
                {
                    if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(468, null))
                    {
                        IsRondFee = true;
                    }

                    menuConvertAveragePrice_Click(null, null);
                }

                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(409, null))
                {
                    // The option value is negated, then truncated toward zero into days. For
                    // example, 7.9 becomes -7.9, then -7, so the earliest allowed date is seven
                    // days before now. The same limit is shown as a tooltip and a balloon.
                    decimal balanceDates = new DataBase.Class.ClassUserOptions().CheckOption_DecimalValue(409) * -1;

                    dtpset.MinDate = DateTime.Now.AddDays((int)Math.Truncate(balanceDates));
                    dtpset.ToolTip = Lang.ChangLanguage("Message.AccessDenaiToFactorBeforDate", "امکان ثبت سند تولید تا قبل از تاریخ") + " " + dtpset.MinDate.ToShortDateString() + " " + Lang.ChangLanguage("Message.There", "وجود ندارد");
                    csAsanMessageBox.ShowBaloon(Lang.ChangLanguage("Message.AccessDenaiToFactorBeforDate", "امکان ثبت سند تولید تا قبل از تاریخ") + " " + dtpset.MinDate.ToShortDateString() + " " + Lang.ChangLanguage("Message.There", "وجود ندارد"), "");
                }

                // Store-side users do not see fees, amounts, column settings, monitoring or the
                // last purchase fee.
                if (fromStoreMan || _fromAnabardari_forRealocation)
                {
                    colFeeAmount.Visibility = Visibility.Collapsed;
                    colTotalAmountBed.Visibility = Visibility.Collapsed;
                    colTotalAmountBes.Visibility = Visibility.Collapsed;
                    expSettColumn.Visibility = Visibility.Collapsed;
                    splbtnSavePrint.Visibility = Visibility.Collapsed;
                    btnMonitoring.Visibility = Visibility.Collapsed;
                    MenuMonitorProduct.Visibility = Visibility.Collapsed;
                    menuLastFeeBuy.Visibility = Visibility.Collapsed;
                }



            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Opens either a formula or a single line document. The header is read before
        /// InitializeComponent because that read needs only LoadOperation and no controls.
        /// </summary>
        public ucProduceRegister(int _idProduce, string _Title, int _LineProduceID, int _IdDocHeader)
        {
            if (File.Exists("Debug.txt"))
                isDebugMode = true;

            LineProduceID = _LineProduceID;
            idProduce = _idProduce;
            IdDocHeader = _IdDocHeader;
            try
            {
                ProduceDocHeader proheader = LoadOperation.GetProduceHeaderDoc(_IdDocHeader);

                if (proheader != null)
                {
                    Title = proheader.ProduceDocHeader_Description;
                }
                InitializeComponent();
                shortcutKey();
                new csLanguageManage().ConvertLanguage(this);

                txtAdvancedtitle.Visibility = Visibility.Visible;
                txbAdvancedtitle.Visibility = Visibility.Visible;
                // A header id of 0 means the lines come from the formula id; otherwise they come
                // from the document header.
                if (IdDocHeader == 0)
                    setlistItem(_idProduce);
                else
                {
                    setlistItemLineDoc(IdDocHeader);
                }
                flagload = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
        csAttributeProduct LoadAttribute = new csAttributeProduct();

        /// <summary>
        /// New-document entry point. The next automatic number comes from LoadOperation, the
        /// contract number fields are hidden, and one empty row is added.
        /// </summary>
        public ucProduceRegister(string _Title, UcAdvancedProduceReg _advancedProduceReg = null)
        {
            try
            {
                advancedProduceReg = _advancedProduceReg;
                if (File.Exists("Debug.txt"))
                    isDebugMode = true;
                Title = _Title;
                producqty = new List<csConsumeProduceCount>();

                InitializeComponent();
                shortcutKey();
                new csLanguageManage().ConvertLanguage(this);

                txtAdvancedtitle.Visibility = Visibility.Visible;
                txbAdvancedtitle.Visibility = Visibility.Visible;
                txtAdvancedConNum.Visibility = Visibility.Collapsed;
                txbAdvancedConNum.Visibility = Visibility.Collapsed;
                decimal autonumber = LoadOperation.GetProduceNumber();
                txtNumberForm.Text = autonumber.ToString();
                flagload = true;
                AddNewRow();

                dtpset.SelectedDateTime = DateTime.Now;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


        /// <summary>
        /// Opens an existing document header for editing or, with _IsReport, as read-only. The
        /// header supplies the title, date and HavaleID when it is found.
        /// </summary>
        public ucProduceRegister(int _idProduce, string Titl, bool _ProduceEdit, int _IdDocHeader, bool _IsReport = false)
        {
            InitializeComponent();

            if (File.Exists("Debug.txt"))
                isDebugMode = true;

            shortcutKey();
            ProduceEdit = _ProduceEdit;
            idProduce = _idProduce;
            try
            {
                ProduceDocHeader proheader = LoadOperation.GetProduceHeaderDoc(_IdDocHeader);

                if (proheader != null)
                {
                    Title = proheader.ProduceDocHeader_Description;
                    dtpset.SelectedDateTime = proheader.ProduceDocHeader_Date;
                    IDHavale = proheader.ProduceDocHeader_HavaleID ?? 0;
                }
                IdDocHeader = _IdDocHeader;
                if (IsReport)
                {
                    DateTime? lastEditOperation = new DataBase.GetFromDatabase.GetFactorForLoad().GetLastEditOperation();

                    if (lastEditOperation != null)
                    {
                        // A document dated before the last recorded edit operation is flagged as
                        // not editable.
                        if (proheader.ProduceDocHeader_Date < lastEditOperation)
                        {
                            UserCanEdit_op464 = false;
                        }
                    }
                }

                new csLanguageManage().ConvertLanguage(this);
                txtAdvancedtitle.Text = Title;
                OldDocValue = proheader.ProduceDocHeader_CodeDocManually.HasValue ? proheader.ProduceDocHeader_CodeDocManually.Value : 0;
                txtNumberForm.Text = proheader.ProduceDocHeader_CodeDocManually.ToString();
                // Passes true so the title and date fields stay visible for editing after
                // setlistItemLineDoc hides the other header inputs.
                setlistItemLineDoc(IdDocHeader, true);
                flagload = true;
                // In report mode the save buttons are hidden, the inputs and grid are locked, and
                // Excel and change menus are disabled. Otherwise the edit, delete and print
                // buttons are shown and the number is read-only.
                if (_IsReport)
                {
                    btnSave.Visibility = Visibility.Collapsed;
                    splbtnSavePrint.Visibility = Visibility.Collapsed;
                    txtAdvancedConNum.IsEnabled = false;
                    txtAdvancedtitle.IsEnabled = false;
                    txtNumberForm.IsEnabled = false;
                    grdListProduceProduct.IsReadOnly = true;
                    dtpset.IsEnabled = false;
                    splbtnPrint.Visibility = Visibility.Visible;
                    mnuExcel.IsEnabled = false;
                    mnuChange.IsEnabled = false;
                }
                else
                {
                    txtAdvancedtitle.Visibility = Visibility.Visible;
                    txbAdvancedtitle.Visibility = Visibility.Visible;
                    btnEdit.Visibility = Visibility.Visible;
                    splbtnEditPrint.Visibility = Visibility.Visible;
                    splbtnPrint.Visibility = Visibility.Visible;
                    btnDelete.Visibility = Visibility.Visible;
                    txtNumberForm.IsReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Takes the detail list that the main window keeps in ObjextAllSetting. Prdetail is
        /// replaced only when that list has items. Otherwise the current Prdetail is bound again,
        /// so earlier rows stay.
        /// </summary>
        void LoadMultiFormul()
        {
            try
            {
                if (StaticVariable.mainWindows.ObjextAllSetting != null)
                {
                    if ((StaticVariable.mainWindows.ObjextAllSetting as List<csProduceDetail>).Count > 0)
                    {
                        Prdetail = StaticVariable.mainWindows.ObjextAllSetting as List<csProduceDetail>;
                    }

                    if (Prdetail != null)
                    {
                        grdListProduceProduct.ItemsSource = Prdetail;
                        grdListProduceProduct.Items.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Appends the formula's lines and marks the last one visible. The grid gets a new list
        /// sorted by ProduceDetail_Order from high to low, so rows added to Prdetail later do not
        /// appear until it is rebound, though edits to the same row objects do. Then the buttons
        /// switch to edit mode.
        /// </summary>
        void LoadAdvanceProduct(int idProduce)
        {
            try
            {
                Prdetail.AddRange(LoadOperation.GetlistProduceDetailFromFormul(idProduce));
                if (Prdetail.Count > 0)
                    Prdetail[Prdetail.Count - 1].visible = Visibility.Visible;
                txtAdvancedtitle.Text = title;
                grdListProduceProduct.ItemsSource = Prdetail.OrderByDescending(w => w.ProduceDetail_Order).ToList();
                grdListProduceProduct.Items.Refresh();

                btnSave.Visibility = Visibility.Collapsed;
                splbtnSavePrint.Visibility = Visibility.Collapsed;
                btnEdit.Visibility = Visibility.Visible;
                splbtnEditPrint.Visibility = Visibility.Visible;
                splbtnPrint.Visibility = Visibility.Visible;
                btnDelete.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Hides the header inputs and save buttons and shows print. The IsEdit parameter, not the
        /// field, brings back the title and date. The document's lines are appended to Prdetail and
        /// the grid is bound to that same list. Items.Refresh is needed because a List raises no
        /// change events.
        /// </summary>
        private void setlistItemLineDoc(int iddocProducel, bool IsEdit = false)
        {
            try
            {
                txbAdvancedConNum.Visibility = Visibility.Collapsed;
                txtAdvancedConNum.Visibility = Visibility.Collapsed;
                txbAdvancedConNum.Visibility = Visibility.Collapsed;
                dtpset.Visibility = Visibility.Collapsed;
                txbdate.Visibility = Visibility.Collapsed;
                btnSave.Visibility = Visibility.Collapsed;
                splbtnSavePrint.Visibility = Visibility.Collapsed;
                txtAdvancedtitle.Visibility = Visibility.Collapsed;
                txbAdvancedtitle.Visibility = Visibility.Collapsed;
                splbtnPrint.Visibility = Visibility.Visible;
                if (IsEdit)
                {
                    txtAdvancedtitle.Visibility = Visibility.Visible;
                    txbAdvancedtitle.Visibility = Visibility.Visible;
                    dtpset.Visibility = Visibility.Visible;
                    txbdate.Visibility = Visibility.Visible;
                }

                List<csProduceDetail> list = LoadOperation.GetlistProduceDetail(iddocProducel);
                Prdetail.AddRange(list);
                if (Prdetail.Count > 0)
                    Prdetail[Prdetail.Count - 1].visible = Visibility.Visible;

                grdListProduceProduct.ItemsSource = Prdetail;
                grdListProduceProduct.Items.Refresh();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
