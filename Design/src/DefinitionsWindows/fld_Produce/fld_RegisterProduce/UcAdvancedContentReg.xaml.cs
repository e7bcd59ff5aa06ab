/*
 * Hosts the editor for one production document: a grid of detail rows held in Prdetail, a one-row
 * footer grid with the column totals, and save, edit and delete actions that go through
 * InsertEditDeleteProduce. The constructor that is used sets the mode. It fills Prdetail either
 * from the formula of a produce id (setlistItem) or from an existing document header
 * (setlistItemLineDoc), and shows or hides buttons to match. Grid events change row amounts and
 * types in place and then call headerbind, which rebuilds the footer. The save and edit paths read
 * that footer's first item to check the balance, so headerbind must have run after the last
 * change. Quantities entered in the sub-quantity dialogs gather in producqty and are sent together
 * with Prdetail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Collections;
using DataBase;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.TranslateLanguage.Classes;
using Design.DefinitionsWindows.fld_Produce.fld_Forms;
using System.Windows.Threading;
using SharedDLL.DocumentEngine.OperationLoad;
using System.Data.Linq;
using AccountingDataContext;
using FarsiLibrary.WPF.Controls;
using GartevelMessageBox = SharedDLL.GartevelMessageBox;
using DocumentEngine = SharedDLL.DocumentEngine;
using fld_ControlClass = SharedDLL.fld_ControlClass;
using ClassEditionProduce = SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce;

namespace Design.DefinitionsWindows.fld_Produce.fld_RegisterProduce
{
    /// <summary>
    /// Interaction logic for UcAdvancedContentReg.xaml
    /// </summary>
    public partial class UcAdvancedContentReg : UserControl
    {
        #region Variable

        /// <summary>
        /// Produce id given to the constructors. The loaders receive the constructor argument
        /// directly rather than reading this field.
        /// </summary>
        private int idProduce = 0;
        List<csCustomer> lstCus;
        List<csProduct> lstProduct;
        /// <summary>
        /// Reader shared by all constructors: it returns document headers and detail rows, either
        /// from a produce formula or from a stored document.
        /// </summary>
        private csGetProduceOperation LoadOperation = new csGetProduceOperation();
        /// <summary>
        /// Sub-quantity entries collected by the colSub dialogs in
        /// grdListProduceProduct_BeginningEdit. Rows with TotalAmountBed above zero produce type 0
        /// entries and rows with TotalAmountBes above zero produce type 1 entries. The whole list
        /// is passed to SaveProduceDocument, SaveProduceDocumentLine or EditProduceDocument.
        /// </summary>
        public List<csConsumeProduceCount> producqty = new List<csConsumeProduceCount>();

        /// <summary>
        /// Document title. The line-document and edit constructors overwrite it with the header's
        /// ProduceDocHeader_Description. Only the edit constructor copies it into txtAdvancedtitle.
        /// </summary>
        private string Title = "";
        private decimal OldDocValue = 0;
        /// <summary>
        /// Becomes true only at the end of a constructor. Until then chkActive_Checked_1 and
        /// chkActive_Unchecked_1 do nothing, so check events raised while the XAML loads do not
        /// touch colSub. A constructor that ends in its catch block leaves this flag false.
        /// </summary>
        private bool flagload = false;
        private bool IsReport = true;
        /// <summary>
        /// Chooses the branch in SaveInDatabase: 0 builds a new document through
        /// SaveProduceDocument, any other value saves through SaveProduceDocumentLine with this id.
        /// Only the line-document constructor sets it.
        /// </summary>
        private int LineProduceID = 0;
        /// <summary>
        /// Id of the stored document header. Used to load its rows, and as the target of
        /// EditProduceDocument and DeleteDocumentProduce.
        /// </summary>
        private int IdDocHeader = 0;
        private bool ProduceEdit = false;

        /// <summary>
        /// Rows shown in the grid. Some handlers bind the grid to a ToList copy of this list. The
        /// copy holds the same row objects, so changes to a row's fields reach this list too.
        /// Adding and removing rows is done only on this list, and headerbind sums from it.
        /// </summary>
        List<csProduceDetail> Prdetail = new List<csProduceDetail>();
        /// <summary>
        /// Turns message keys into display text; the second argument is the fallback text used for
        /// that key.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Single context menu reused by the grid. Its items are cleared and rebuilt on every
        /// right-button release.
        /// </summary>
        ContextMenu cnmbtn = new ContextMenu();
        /// <summary>
        /// Set on Enter to the last column index (Columns.Count - 1). The navigation code compares
        /// the current column's DisplayIndex with it to decide that Enter or Left is at the end of
        /// a row. It is 0 until Enter is first pressed.
        /// </summary>
        int Entercolcount = 0;
        /// <summary>
        /// Row index after the selected row, saved on Enter. When the end of a row is reached,
        /// editing jumps to column 3 of this row.
        /// </summary>
        int selectConcumeRow = 0;
        public long MegdarKala = 1;
        #endregion

        #region Constructor

        /// <summary>
        /// Builds the control for a new document taken from the formula of _idProduce. Unlike the
        /// other constructors it has no try block, so an exception from the data calls reaches the
        /// caller. It also does not call ConvertLanguage or shortcutKey.
        /// </summary>
        public UcAdvancedContentReg(int _idProduce, List<csCustomer> _lstCus, List<csProduct> _lstProduct)
        {
            producqty = new List<csConsumeProduceCount>();
            lstCus = _lstCus;
            lstProduct = _lstProduct;
            idProduce = _idProduce;
            InitializeComponent();
            // Proposes the next manual document number. For example, a last code of 41 puts "42"
            // in txtNumberForm. A result of 0 or less leaves the text box as the XAML set it.
            decimal FirstCn = new DocumentEngine.InsertOperation.InsertEditDeleteProduce().GetLastProducManullCode(null);
            if (FirstCn > 0)
            {
                txtNumberForm.Text = "" + (FirstCn + 1);
            }

            // Appends the formula rows to Prdetail and fills the footer totals.
            setlistItem(_idProduce);

            flagload = true;

        }
        /// <summary>
        /// Same as the formula constructor, and it also keeps _Title, translates the control and
        /// shows the title box. An exception in the try block is passed to ClassExceptions, and
        /// flagload then stays false.
        /// </summary>
        public UcAdvancedContentReg(int _idProduce, List<csCustomer> _lstCus, List<csProduct> _lstProduct, string _Title)
        {
            producqty = new List<csConsumeProduceCount>();
            lstCus = _lstCus;
            lstProduct = _lstProduct;
            idProduce = _idProduce;
            Title = _Title;
            InitializeComponent();
            try
            {
                new csLanguageManage().ConvertLanguage(this, 2);
                shortcutKey();

                decimal FirstCn = new DocumentEngine.InsertOperation.InsertEditDeleteProduce().GetLastProducManullCode(null);
                if (FirstCn > 0)
                {
                    txtNumberForm.Text = "" + (FirstCn + 1);
                }

                txtAdvancedtitle.Visibility = System.Windows.Visibility.Visible;
                txbAdvancedtitle.Visibility = System.Windows.Visibility.Visible;

                setlistItem(_idProduce);

                flagload = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Builds an empty control with only a title. No rows are loaded, and the multiplier box
        /// txtAdvancedConNum is hidden, so setTextValu cannot be reached from its Enter key.
        /// </summary>
        public UcAdvancedContentReg(string _Title)
        {
            Title = _Title;
            producqty = new List<csConsumeProduceCount>();
            InitializeComponent();
            shortcutKey();
            new csLanguageManage().ConvertLanguage(this, 2);
            txtAdvancedtitle.Visibility = System.Windows.Visibility.Visible;
            txbAdvancedtitle.Visibility = System.Windows.Visibility.Visible;
            txtAdvancedConNum.Visibility = System.Windows.Visibility.Collapsed;
            txbAdvancedConNum.Visibility = System.Windows.Visibility.Collapsed;
            flagload = true;
        }

        /// <summary>
        /// Builds the control for a document line. LineProduceID becomes non-zero here, which sends
        /// SaveInDatabase down its SaveProduceDocumentLine branch. The header is read before
        /// InitializeComponent, so Title comes from the stored description when the header exists.
        /// </summary>
        public UcAdvancedContentReg(int _idProduce, List<csCustomer> _lstCus, List<csProduct> _lstProduct, string _Title, int _LineProduceID, int _IdDocHeader)
        {
            lstCus = _lstCus;
            LineProduceID = _LineProduceID;
            lstProduct = _lstProduct;
            idProduce = _idProduce;
            IdDocHeader = _IdDocHeader;
            try
            {

                // A null header leaves Title as it was; the rest of the setup still runs.
                var r = LoadOperation.GetProduceHeaderDoc(_IdDocHeader);
                if (r != null)
                {
                    Title = r.ProduceDocHeader_Description;
                }
                InitializeComponent();
                shortcutKey();
                new csLanguageManage().ConvertLanguage(this, 2);
                txtAdvancedtitle.Visibility = System.Windows.Visibility.Visible;
                txbAdvancedtitle.Visibility = System.Windows.Visibility.Visible;
                // With no header id, rows come from the formula. Otherwise the stored rows are
                // loaded with IsEdit false, which hides the add buttons, the date and btnSave.
                if (IdDocHeader == 0)
                    setlistItem(_idProduce);
                else
                {
                    setlistItemLineDoc(IdDocHeader, false);
                }
                flagload = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }


        /// <summary>
        /// Opens a stored document for editing or viewing. InitializeComponent runs first here
        /// because dtpset and txtNumberForm are filled from the header. _IsReport true gives a
        /// read-only view; otherwise btnEdit and btnDelete are shown.
        /// </summary>
        public UcAdvancedContentReg(int _idProduce, List<csCustomer> _lstCus, List<csProduct> _lstProduct, string _Title, bool _ProduceEdit, int _IdDocHeader, bool _IsReport = false)
        {
            InitializeComponent();
            shortcutKey();
            lstCus = _lstCus;
            ProduceEdit = _ProduceEdit;
            lstProduct = _lstProduct;
            idProduce = _idProduce;
            try
            {
                var r = LoadOperation.GetProduceHeaderDoc(_IdDocHeader);
                if (r != null)
                {
                    Title = r.ProduceDocHeader_Description;
                    dtpset.SelectedDateTime = r.ProduceDocHeader_Date;
                }

                IdDocHeader = _IdDocHeader;
                new csLanguageManage().ConvertLanguage(this, 2);
                txtAdvancedtitle.Text = Title;

                // A header without a manual code stores 0.
                OldDocValue = r.ProduceDocHeader_CodeDocManually.HasValue ? r.ProduceDocHeader_CodeDocManually.Value : 0;
                // String concatenation with a null nullable decimal yields "", so a missing manual
                // code leaves the box empty. A code of 42 shows "42".
                txtNumberForm.Text = "" + (r.ProduceDocHeader_CodeDocManually);
                // IsEdit true shows the add buttons, title and date again after setlistItemLineDoc
                // hides them. btnSave stays collapsed, so changes are stored through
                // btnEdit_Click.
                setlistItemLineDoc(IdDocHeader, true);
                flagload = true;

                // Report mode disables every input and the grid, and hides the save and add
                // buttons. UserControl_PreviewKeyDown checks button visibility, so the save
                // shortcut is disabled as well.
                if (_IsReport)
                {
                    btnSave.Visibility = Visibility.Collapsed;
                    txtAdvancedConNum.IsEnabled = false;
                    txtAdvancedtitle.IsEnabled = false;
                    txtNumberForm.IsEnabled = false;
                    grdListProduceProduct.IsEnabled = false;
                    dtpset.IsEnabled = false;

                    btnCustomeradd.Visibility = Visibility.Collapsed;
                    btnProductadd.Visibility = Visibility.Collapsed;
                }
                else
                {
                    txtAdvancedtitle.Visibility = Visibility.Visible;
                    txbAdvancedtitle.Visibility = Visibility.Visible;

                    btnEdit.Visibility = Visibility.Visible;
                    btnDelete.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        #endregion

        #region Methode
        /// <summary>
        /// Rebuilds the footer grid from Prdetail. First it copies each main column's width onto
        /// the footer column with the same index, so the footer lines up with the grid. Then it
        /// places a single csProduceDetail in the footer holding the sums of TotalAmountBed and
        /// TotalAmountBes, and shows Bes minus Bed in txbTarazBrdBes. The save and edit paths read
        /// dtgfooter.Items[0], so every change to Prdetail must be followed by a call here.
        /// </summary>
        void headerbind()
        {
            try
            {
                // Loops over the main grid's column count; the footer needs at least as many
                // columns, otherwise the indexing throws into the catch.
                for (int i = 0; i < grdListProduceProduct.Columns.Count; i++)
                {
                    dtgfooter.Columns[i].Width = grdListProduceProduct.Columns[i].Width;
                }

                csProduceDetail loo = new csProduceDetail();

                loo.ProduceDetail_TotalAmountBed = Prdetail.Sum(w => w.ProduceDetail_TotalAmountBed);
                loo.ProduceDetail_TotalAmountBes = Prdetail.Sum(w => w.ProduceDetail_TotalAmountBes);
                // Clearing before adding keeps exactly one item in the footer, the item that the
                // save checks read at index 0.
                dtgfooter.Items.Clear();
                dtgfooter.Items.Add(loo);
                dtgfooter.Items.Refresh();

                // Example: Bed total 1,500 and Bes total 1,200 show "-300". A balanced document
                // shows 0, which is the condition the save paths require. The "n0" format rounds
                // to whole units with group separators.
                txbTarazBrdBes.Text = (loo.ProduceDetail_TotalAmountBes - loo.ProduceDetail_TotalAmountBed).ToString("n0");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Loads the rows of a stored document header. All header inputs and the save button are
        /// hidden first; IsEdit true then shows the add buttons, title and date again, while
        /// btnSave stays hidden in both cases. The rows are appended to Prdetail rather than
        /// replacing it.
        /// </summary>
        private void setlistItemLineDoc(int iddocProducel, bool IsEdit = false)
        {
            try
            {
                txbAdvancedConNum.Visibility = System.Windows.Visibility.Collapsed;
                txtAdvancedConNum.Visibility = System.Windows.Visibility.Collapsed;
                txbAdvancedConNum.Visibility = System.Windows.Visibility.Collapsed;
                dtpset.Visibility = System.Windows.Visibility.Collapsed;
                txbdate.Visibility = System.Windows.Visibility.Collapsed;

                btnProductadd.Visibility = System.Windows.Visibility.Collapsed;
                btnCustomeradd.Visibility = System.Windows.Visibility.Collapsed;
                btnSave.Visibility = System.Windows.Visibility.Collapsed;
                txtAdvancedtitle.Visibility = System.Windows.Visibility.Collapsed;
                txbAdvancedtitle.Visibility = System.Windows.Visibility.Collapsed;

                if (IsEdit)
                {
                    btnProductadd.Visibility = System.Windows.Visibility.Visible;
                    btnCustomeradd.Visibility = System.Windows.Visibility.Visible;
                    txtAdvancedtitle.Visibility = System.Windows.Visibility.Visible;
                    txbAdvancedtitle.Visibility = System.Windows.Visibility.Visible;
                    dtpset.Visibility = System.Windows.Visibility.Visible;
                    txbdate.Visibility = System.Windows.Visibility.Visible;
                }

                // Reads the stored detail rows for the header id.
                var Prdetaill = LoadOperation.GetlistProduceDetail(iddocProducel);

                // AddRange appends. The constructors call this once, on an empty Prdetail.
                Prdetail.AddRange(Prdetaill);

                // List<T> raises no change notifications, so Items.Refresh is needed for the grid
                // to show rows added after binding.
                grdListProduceProduct.ItemsSource = Prdetail;
                grdListProduceProduct.Items.Refresh();

                headerbind();


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Appends the rows built from the produce formula to Prdetail, binds the grid and
        /// refreshes the footer.
        /// </summary>
        private void setlistItem(int idProducel)
        {
            try
            {
                Prdetail.AddRange(LoadOperation.GetlistProduceDetailFromFormul(idProducel));

                grdListProduceProduct.ItemsSource = Prdetail;
                grdListProduceProduct.Items.Refresh();

                headerbind();


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Scales every row by the number in txtAdvancedConNum. Each row's Count becomes CountOld
        /// times that number. The amount is then recomputed as Count times Fee and written to
        /// TotalAmountBed when that field is positive, and to TotalAmountBes otherwise. Because it
        /// always starts from CountOld, entering 5 and then 3 gives three times the base, not
        /// fifteen. Example: CountOld 2, multiplier 5, Fee 300 gives Count 10 and an amount of
        /// 3000.
        /// </summary>
        void setTextValu()
        {
            try
            {
                // Zero or a negative number changes nothing. Text that does not parse throws into
                // the catch, and the rows stay as they were.
                if (decimal.Parse(txtAdvancedConNum.Text) > 0)
                {
                    for (int i = 0; i < Prdetail.Count; i++)
                    {
                        Prdetail[i].ProduceDetail_Count = Prdetail[i].ProduceDetail_CountOld * decimal.Parse(txtAdvancedConNum.Text);
                        // A row with TotalAmountBed at 0, even one whose TotalAmountBes is also 0,
                        // gets its new amount in TotalAmountBes.
                        if (Prdetail[i].ProduceDetail_TotalAmountBed > 0)
                        {
                            Prdetail[i].ProduceDetail_TotalAmountBed = Prdetail[i].ProduceDetail_Count * Prdetail[i].ProduceDetail_Fee;
                        }
                        else
                        {
                            Prdetail[i].ProduceDetail_TotalAmountBes = Prdetail[i].ProduceDetail_Count * Prdetail[i].ProduceDetail_Fee;
                        }
                    }

                    grdListProduceProduct.ItemsSource = Prdetail;
                    grdListProduceProduct.Items.Refresh();
                    headerbind();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Enter applies the multiplier to all rows and moves focus to the title. The numeric
        /// keypad's Add key multiplies the number typed so far by 1000 (12 becomes 12000) without
        /// applying it to the rows.
        /// </summary>
        private void txtAdvancedConNum_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {

                    setTextValu();
                    txtAdvancedtitle.Focus();
                }
                else if (e.Key == Key.Add)
                {
                    txtAdvancedConNum.Text = (decimal.Parse(txtAdvancedConNum.Text) * 1000).ToString();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Blocks any typed text that does not parse as a decimal on its own. Each key press is
        /// checked alone, so digits pass but a lone separator or minus sign fails to parse and is
        /// not entered.
        /// </summary>
        private void txtAdvancedConNum_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                decimal.Parse(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Asks the main window to close this control.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Checks the rows and stores them. If LineProduceID is 0, a new document header is built
        /// and passed to SaveProduceDocument; otherwise the rows are handed to
        /// SaveProduceDocumentLine. Both branches first require a store on every row whose type is
        /// not 2, and a zero balance in the footer. After a successful store, both branches reset
        /// the grid and close the control.
        /// </summary>
        private void SaveInDatabase()
        {
            try
            {
                if (LineProduceID == 0)
                {
                    ClassEditionProduce chp = new ClassEditionProduce();

                    // In this branch a StoreID of either 0 or null counts as missing. Rows of type
                    // 2 are never checked.
                    var lstProdDetail = Prdetail.Where(w => w.ProduceDetail_ProductAndCustomerType != 2 &&
                       (w.ProduceDetail_StoreID == 0 || w.ProduceDetail_StoreID == null)).ToList();

                    if (lstProdDetail.Count > 0)
                    {

                        // Builds one line per row without a store, as code and name, for the
                        // warning.
                        string ss = "";
                        foreach (csProduceDetail pp in lstProdDetail)
                        {
                            ss += pp.ProduceDetail_ProductAndCustomerCode + "    " + pp.ProduceDetail_ProductAndCustomerName + "\n ";
                        }
                        GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ForProducts", "برای کالای") + " \n" + ss + "  " + Lang.ChangLanguage("Message.WarehouseSelect", "انبار کالا را انتخاب کنید") + " ",
                            Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    // Reads the totals headerbind put in the footer. Example: Bes 5,000 and Bed
                    // 5,000 pass; Bes 5,000 and Bed 4,800 stop the save with the balance message.
                    if ((dtgfooter.Items[0] as csProduceDetail).ProduceDetail_TotalAmountBes - (dtgfooter.Items[0] as csProduceDetail).ProduceDetail_TotalAmountBed != 0)
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DebtorAndCreditorBalanceCheck", "تراز بدهکار و بستانکار را بررسی کنید"), "", MessageBoxButton.OK, MessageBoxImage.None);
                        return;
                    }

                    // The manual document number defaults to 0 when the box is empty. Text that is
                    // not a number throws into the catch and nothing is saved.
                    decimal res = decimal.Parse(0 + "");
                    if (txtNumberForm.Text != "")
                    {
                        res = decimal.Parse(txtNumberForm.Text);

                    }

                    // Types are reset from the amounts before the header total is computed and the
                    // rows are sent, so the stored types match the amounts.
                    CheckProduct(Prdetail);

                    var produceDoc = new ProduceDocHeader();
                    // SelectedDateTime is nullable. UserControl_Loaded_1 fills it with the current
                    // time when it is empty, and the Value read here depends on that.
                    produceDoc.ProduceDocHeader_Date = dtpset.SelectedDateTime.Value;
                    produceDoc.ProduceDocHeader_DateSet = (DateTime?)DateTime.Now;
                    produceDoc.ProduceDocHeader_Recycle = false;
                    produceDoc.ProduceDocHeader_AccountingDocId = 0;
                    // Only rows with a positive TotalAmountBed count, each rounded to 4 decimals
                    // before summing. Example: 10.123456 and 5 give 15.1235.
                    produceDoc.ProduceDocHeader_TotalAmount = Prdetail.Where(w => w.ProduceDetail_TotalAmountBed > 0).
                        Sum(p => Math.Round(p.ProduceDetail_TotalAmountBed, 4));
                    produceDoc.ProduceDocHeader_Description = txtAdvancedtitle.Text;
                    produceDoc.ProduceDocHeader_USID = SharedClassStatic.USID;
                    // The call returns a pair of numbers. Success is shown only when both are
                    // above zero; otherwise the error message appears and the rows stay on screen.
                    Tuple<decimal, decimal> thisDoc =
                        new DocumentEngine.InsertOperation.InsertEditDeleteProduce().SaveProduceDocument(produceDoc,
                        Prdetail, res, producqty, 1, 0);
                    if (thisDoc.Item1 > 0 && thisDoc.Item2 > 0)
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded", "ثبت انجام گردید"), "", MessageBoxButton.OK, MessageBoxImage.None);
                        // Starts a fresh list and clears the footer before closing, so the control
                        // holds no saved rows.
                        Prdetail = new List<csProduceDetail>();
                        dtgfooter.Items.Clear();
                        grdListProduceProduct.ItemsSource = Prdetail;
                        txtAdvancedConNum.Text = "";
                        Classes.StaticVariable.mainWindows.closeWin(this, true);
                    }
                    else
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.Erorr", "خطا در ثبت"), "خطا", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
                else
                {
                    ClassEditionProduce chp = new ClassEditionProduce();

                    // In this branch only a StoreID of exactly 0 counts as missing; null is not
                    // tested.
                    var lstProdDetail = Prdetail.Where(w => w.ProduceDetail_ProductAndCustomerType != 2 &&
                      (w.ProduceDetail_StoreID == 0)).ToList();

                    if (lstProdDetail.Count > 0)
                    {

                        string ss = "";
                        foreach (csProduceDetail pp in lstProdDetail)
                        {
                            ss += pp.ProduceDetail_ProductAndCustomerCode + "    " + pp.ProduceDetail_ProductAndCustomerName + "\n ";
                        }
                        GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ForProducts", "برای کالای") + " \n" + ss + "  " + Lang.ChangLanguage("Message.WarehouseSelect", "انبار کالا را انتخاب کنید") + " ",
                            Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    if ((dtgfooter.Items[0] as csProduceDetail).ProduceDetail_TotalAmountBes - (dtgfooter.Items[0] as csProduceDetail).ProduceDetail_TotalAmountBed != 0)
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DebtorAndCreditorBalanceCheck", "تراز بدهکار و بستانکار را بررسی کنید"), "", MessageBoxButton.OK, MessageBoxImage.None);
                        return;
                    }

                    // Same manual-number parsing as the new-document branch: an empty box gives 0.
                    decimal res = decimal.Parse(0 + "");
                    if (txtNumberForm.Text != "")
                    {
                        res = decimal.Parse(txtNumberForm.Text);

                    }

                    // Sends the rows, the title, the date, the sum of positive TotalAmountBed
                    // values (not rounded here), the manual number, the line id and producqty.
                    // CheckProduct is not called on this path, so the row types go out as they
                    // are.
                    chp.SaveProduceDocumentLine(Prdetail, txtAdvancedtitle.Text, dtpset.SelectedDateTime.Value,
                        Prdetail.Where(w => w.ProduceDetail_TotalAmountBed > 0).Sum(p => p.ProduceDetail_TotalAmountBed), res, LineProduceID, producqty);

                    // The recorded message appears as soon as the call returns; an exception from
                    // it goes to the catch instead.
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded", "ثبت انجام گردید"), "", MessageBoxButton.OK, MessageBoxImage.None);
                    Prdetail = new List<csProduceDetail>();
                    dtgfooter.Items.Clear();
                    grdListProduceProduct.ItemsSource = Prdetail;
                    txtAdvancedConNum.Text = "";
                    Classes.StaticVariable.mainWindows.closeWin(this, true);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Save button handler; the same action runs from the PKSaveNext shortcut.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SaveInDatabase();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the store drop-down as soon as it loads, so the user can pick a store without
        /// another click.
        /// </summary>
        private void cmbStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ComboBox).IsDropDownOpen = true;
        }

        /// <summary>
        /// When the store list loads, it takes focus and preselects a store: the current row's
        /// SelectedStore if there is one, otherwise the first entry. An empty list selects nothing.
        /// </summary>
        private void lsvStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ListView).Focus();
                if ((sender as ListView).Items.Count > 0)
                {
                    if (grdListProduceProduct.SelectedIndex > -1 && (grdListProduceProduct.SelectedItem as csProduceDetail).SelectedStore != null)
                    {
                        (sender as ListView).SelectedItem = (grdListProduceProduct.SelectedItem as csProduceDetail).SelectedStore;
                    }
                    else
                        (sender as ListView).SelectedIndex = 0;
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Writes the chosen store's StoreID and StoreName into the grid's selected row. The loop
        /// only acts at the index equal to grdListProduceProduct.SelectedIndex, so nothing changes
        /// when no row is selected. The row objects in the ToList copy are the same as in Prdetail,
        /// so the change reaches Prdetail and the save-time store check.
        /// </summary>
        private void lsvStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((sender as ListView).SelectedIndex > -1)
                {
                    List<csProduceDetail> _pro = Prdetail.ToList();
                    for (int i = 0; i < _pro.Count; i++)
                    {
                        if (grdListProduceProduct.SelectedIndex == i)
                        {
                            _pro[i].ProduceDetail_StoreID = ((sender as ListView).SelectedItem as csProduceDetail.StoreProduct).StoreID;
                            _pro[i].ProduceDetail_StoreName = ((sender as ListView).SelectedItem as csProduceDetail.StoreProduct).StoreName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }


        }

        /// <summary>
        /// Rebuilds the context menu with a single translated Delete item on every right-button
        /// release. The handler is attached to a new MenuItem each time, so it runs once per click.
        /// </summary>
        private void grdListProduceProduct_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                cnmbtn.Items.Clear();
                MenuItem m1 = new MenuItem();
                m1.Header = Lang.ChangLanguage("General.Delete", "حذف");
                m1.Click += new RoutedEventHandler(m1_Click);

                cnmbtn.Items.Add(m1);

                grdListProduceProduct.ContextMenu = cnmbtn;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Removes the selected row from Prdetail, rebinds the grid to Prdetail and recomputes the
        /// footer. The header is compared with the same translated text used to build the item, so
        /// the comparison follows the current language.
        /// </summary>
        void m1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((sender as MenuItem).Header.ToString() == Lang.ChangLanguage("General.Delete", "حذف"))
                {
                    object selectedItem = grdListProduceProduct.SelectedItem;

                    // The row is removed from Prdetail itself, not from a copy the grid may be
                    // bound to, so the footer sums and the saved rows no longer include it.
                    Prdetail.Remove((selectedItem as csProduceDetail));
                    grdListProduceProduct.ItemsSource = Prdetail;
                    grdListProduceProduct.Items.Refresh();
                    headerbind();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Same store assignment as lsvStore_SelectionChanged_1, but it works on Prdetail directly
        /// instead of a copy.
        /// </summary>
        private void lsvStorep_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((sender as ListView).SelectedIndex > -1)
                {
                    List<csProduceDetail> _pro = Prdetail;
                    for (int i = 0; i < _pro.Count; i++)
                    {
                        if (grdListProduceProduct.SelectedIndex == i)
                        {
                            _pro[i].ProduceDetail_StoreID = ((sender as ListView).SelectedItem as csProduceDetail.StoreProduct).StoreID;
                            _pro[i].ProduceDetail_StoreName = ((sender as ListView).SelectedItem as csProduceDetail.StoreProduct).StoreName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Focuses the store list and selects its first entry when it has any.
        /// </summary>
        private void lsvStorep_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ListView).Focus();
            if ((sender as ListView).Items.Count > 0)
                (sender as ListView).SelectedIndex = 0;
        }

        /// <summary>
        /// Redirects editing in the grid. A row that already holds TotalAmountBed is not edited in
        /// the Bes column, and a row holding TotalAmountBes is not edited in the Bed column. In
        /// both cases focus moves, after the current event, to the next column, or at the end of a
        /// row to column 3 of the next row. The columns are recognised by their translated header
        /// text. For colSub, when it is editable, a dialog opens that fills producqty for the row's
        /// product.
        /// </summary>
        private void grdListProduceProduct_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                if (e.Column.Header.ToString() == Lang.ChangLanguage("General.Bes", "بستانکار"))
                {
                    if (grdListProduceProduct.SelectedItem != null)
                    {
                        if ((grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_TotalAmountBed > 0)
                        {
                            // At the end-of-row column, the last row only commits the edit. Any
                            // other row jumps to column 3 of the row saved in selectConcumeRow.
                            if (grdListProduceProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                            {
                                if (grdListProduceProduct.Items.Count == (grdListProduceProduct.SelectedIndex + 1))
                                {
                                    grdListProduceProduct.CommitEdit();
                                }
                                else
                                {
                                    // BeginInvoke defers the move until the current BeginningEdit
                                    // event has finished, because changing CurrentCell and
                                    // starting a new edit inside it would compete with the edit
                                    // being started.
                                    Dispatcher.BeginInvoke((Action)delegate()
                                    {
                                        grdListProduceProduct.SelectedIndex = selectConcumeRow;
                                        grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[3]);
                                        grdListProduceProduct.Focus();
                                        grdListProduceProduct.BeginEdit();
                                    });
                                }
                            }
                            else
                            {
                                // Moves to the column whose DisplayIndex is one higher than the
                                // current one. If no column has that DisplayIndex, FirstOrDefault
                                // gives null for the column.
                                int u = grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1;
                                Dispatcher.BeginInvoke((Action)delegate()
                                {
                                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == u).FirstOrDefault());
                                    grdListProduceProduct.Focus();
                                    grdListProduceProduct.BeginEdit();
                                });
                            }
                        }
                    }
                }
                else if (e.Column.Header.ToString() == Lang.ChangLanguage("General.Bed", "بدهکار"))
                {
                    if (grdListProduceProduct.SelectedItem != null)
                    {
                        if ((grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_TotalAmountBes > 0)
                        {
                            if (grdListProduceProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                            {
                                if (grdListProduceProduct.Items.Count == (grdListProduceProduct.SelectedIndex + 1))
                                {
                                    grdListProduceProduct.CommitEdit();
                                }
                                else
                                {
                                    Dispatcher.BeginInvoke((Action)delegate()
                                    {
                                        grdListProduceProduct.SelectedIndex = selectConcumeRow;
                                        grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[3]);
                                        grdListProduceProduct.Focus();
                                        grdListProduceProduct.BeginEdit();
                                    });
                                }
                            }
                            else
                            {
                                int u = grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1;
                                Dispatcher.BeginInvoke((Action)delegate()
                                {
                                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == u).FirstOrDefault());
                                    grdListProduceProduct.Focus();
                                    grdListProduceProduct.BeginEdit();
                                });
                            }
                        }
                    }
                }
                else if (e.Column == colSub)
                {
                    // colSub is editable only while chkActive is checked. Rows with a product code
                    // of 0 or less open no dialog.
                    if (!colSub.IsReadOnly)
                    {
                        if ((grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_ProductAndCustomerCode > 0)
                        {
                            if ((grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_TotalAmountBed > 0)
                            {
                                //ورودی ها
                                var item = grdListProduceProduct.SelectedItem as csProduceDetail;
                                // Opens the entry dialog with the product code as an int, the
                                // row's Count and the full producqty list.
                                WinSubQtyAdd win = new WinSubQtyAdd(int.Parse(item.ProduceDetail_ProductAndCustomerCode.ToString()), 0, 0, item.ProduceDetail_Count, producqty);
                                win.ShowDialog();
                                var lst = win.producqtyw;
                                // Removes every type 0 entry, for all products, before adding the
                                // dialog's list. The list returned by the dialog therefore
                                // replaces all type 0 entries, not only this product's.
                                producqty.RemoveAll(p => p.Produce_Type == 0);
                                foreach (var item1 in lst)
                                {
                                    // Copies the quantity, product id, type, enter id and
                                    // temporary id into new objects, so producqty does not hold
                                    // the objects the dialog returned.
                                    csConsumeProduceCount poo = new csConsumeProduceCount();
                                    poo.Produce_QTY = item1.Produce_QTY;
                                    poo.Produce_ProduceID = item1.Produce_ProduceID;
                                    poo.Produce_Type = item1.Produce_Type;
                                    poo.Produce_EnterId = item1.Produce_EnterId;
                                    poo.Produce_IDTemp = item1.Produce_IDTemp;


                                    producqty.Add(poo);

                                }
                            }
                            else if ((grdListProduceProduct.SelectedItem as csProduceDetail).ProduceDetail_TotalAmountBes > 0)
                            {
                                //خروجی ها

                                var wini = grdListProduceProduct.SelectedItem as csProduceDetail;
                                // Only this product's entries are passed to the consume dialog.
                                var ProduceqtyList = producqty.Where(w => w.Produce_ProduceID == wini.ProduceDetail_ProductAndCustomerCode).ToList();

                                WinProduceConsume win = new WinProduceConsume(int.Parse(wini.ProduceDetail_ProductAndCustomerCode.ToString()), 0, 0, ProduceqtyList);
                                win.ShowDialog();
                                var lst = win.ListConsum;

                                // A null result leaves the type 1 entries as they are. Otherwise
                                // this product's type 1 entries are replaced and the type is forced to 1.
                                if (lst != null)
                                {
                                    producqty.RemoveAll(w => w.Produce_Type == 1 && w.Produce_ProduceID == wini.ProduceDetail_ProductAndCustomerCode);
                                    foreach (var item1 in lst)
                                    {
                                        csConsumeProduceCount poo = new csConsumeProduceCount();
                                        poo.Produce_QTY = item1.Produce_QTY;
                                        poo.Produce_ProduceID = item1.Produce_ProduceID;
                                        poo.Produce_Type = 1;
                                        poo.Produce_DocID = item1.Produce_DocID;
                                        poo.Produce_EnterId = item1.Produce_EnterId;
                                        poo.Produce_IDTemp = item1.Produce_IDTemp;

                                        producqty.Add(poo);
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Recalculates a row after a cell edit, chosen by column. Fee and count edits recompute
        /// the amount as Fee times Count. Edits to the Bed and Bes amount columns set the row's
        /// type, or clear the opposite amount. Each branch then rebinds the grid to a copy of
        /// Prdetail and restores the selection, and the footer is rebuilt at the end.
        /// </summary>
        private void grdListProduceProduct_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                // On commit, the TextBox binding is pushed to the row first. Without it the row
                // would still hold the old value, because the binding normally updates after this
                // event, and the calculations below would use that old value.
                if (e.EditAction == DataGridEditAction.Commit)
                    (e.EditingElement as TextBox)?.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
                int row = grdListProduceProduct.SelectedIndex;
                List<csProduceDetail> _pro = Prdetail.ToList();

                if (e.Column == colFeeAmount)
                {
                    // Changing the fee writes fee times count to debit on a debit row, and to
                    // credit otherwise.
                    if (_pro[row].ProduceDetail_TotalAmountBed > 0)
                        _pro[row].ProduceDetail_TotalAmountBed = _pro[row].ProduceDetail_Fee * _pro[row].ProduceDetail_Count;
                    else
                        _pro[row].ProduceDetail_TotalAmountBes = _pro[grdListProduceProduct.SelectedIndex].ProduceDetail_Fee * _pro[row].ProduceDetail_Count;

                    // Setting ItemsSource to null and then to the list makes the grid read every
                    // row again, since neither list raises change notifications.
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = _pro;
                    grdListProduceProduct.SelectedIndex = row;
                    grdListProduceProduct.Focus();
                }

                else if (e.Column == colFeep)
                {
                    // Editing colFeep, the TotalAmountBed cell, acts only on the selected row and
                    // only when its Count is not 0. If TotalAmountBes is 0, a positive Bed gives
                    // type 3 and a zero Bed gives type 1. If TotalAmountBes is not 0,
                    // TotalAmountBed is reset to 0. Type 2 rows keep their type.
                    for (int i = 0; i < _pro.Count; i++)
                    {
                        if (grdListProduceProduct.SelectedIndex == i && _pro[i].ProduceDetail_Count != 0)
                        {
                            if (_pro[i].ProduceDetail_TotalAmountBes == 0)
                            {
                                if (_pro[i].ProduceDetail_TotalAmountBed > 0)
                                {
                                    if (_pro[i].ProduceDetail_ProductAndCustomerType != 2)
                                    {
                                        _pro[i].ProduceDetail_ProductAndCustomerType = 3;
                                    }
                                }
                                else if (_pro[i].ProduceDetail_TotalAmountBed == 0)
                                {
                                    if (_pro[i].ProduceDetail_ProductAndCustomerType != 2)
                                    {
                                        _pro[i].ProduceDetail_ProductAndCustomerType = 1;
                                    }

                                }
                            }
                            else
                            {
                                // A row cannot keep both amounts. Example: with Bes at 200, any
                                // value typed into the Bed cell is replaced by 0.
                                _pro[i].ProduceDetail_TotalAmountBed = 0;
                            }


                        }

                    }
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = _pro;
                }
                else if (e.Column == colTotalAmountp)
                {
                    // Mirror for colTotalAmountp, the TotalAmountBes cell. If Bed is 0, a positive
                    // Bes gives type 1 and a zero Bes gives type 3; otherwise Bes is reset to 0.
                    // Type 2 rows keep their type.
                    for (int i = 0; i < _pro.Count; i++)
                    {
                        if (grdListProduceProduct.SelectedIndex == i && _pro[i].ProduceDetail_Count != 0)
                        {
                            if (_pro[i].ProduceDetail_TotalAmountBed == 0)
                            {


                                if (_pro[i].ProduceDetail_TotalAmountBes > 0)
                                {
                                    if (_pro[i].ProduceDetail_ProductAndCustomerType != 2)
                                    {
                                        _pro[i].ProduceDetail_ProductAndCustomerType = 1;
                                    }
                                }
                                else if (_pro[i].ProduceDetail_TotalAmountBes == 0)
                                {
                                    if (_pro[i].ProduceDetail_ProductAndCustomerType != 2)
                                    {
                                        _pro[i].ProduceDetail_ProductAndCustomerType = 3;
                                    }

                                }
                            }
                            else
                            {
                                _pro[i].ProduceDetail_TotalAmountBes = 0;
                            }
                        }

                    }
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = _pro;
                }
                else if (e.Column == colPrCountp)
                {
                    // A count change recomputes the amount on the side the row already uses.
                    // Example: Count 4 and Fee 250 give 1000 in TotalAmountBes if it was positive,
                    // otherwise in TotalAmountBed. A negative TotalAmountBes matches neither test,
                    // so nothing is recomputed.
                    var item = e.Row.Item as csProduceDetail;
                    if (item.ProduceDetail_TotalAmountBes > 0)
                    {
                        item.ProduceDetail_TotalAmountBes = item.ProduceDetail_Count * item.ProduceDetail_Fee;
                    }
                    else if (item.ProduceDetail_TotalAmountBes == 0)
                    {
                        item.ProduceDetail_TotalAmountBed = item.ProduceDetail_Count * item.ProduceDetail_Fee;
                    }


                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = _pro;
                }
                // Focus and the selected row are restored after the rebinds in the branches above
                // reset them.
                grdListProduceProduct.Focus();
                grdListProduceProduct.SelectedIndex = row;

                headerbind();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Sets each row's type from its amounts, using the same rule as the colFeep edit. For rows
        /// with TotalAmountBes at 0: a positive TotalAmountBed gives type 3, and a zero
        /// TotalAmountBed gives type 1. Rows with a non-zero TotalAmountBes, and rows of type 2,
        /// are left unchanged. Example: Bed 500, Bes 0, type 1 becomes type 3. The list passed in
        /// then becomes Prdetail; the callers pass Prdetail itself.
        /// </summary>
        private void CheckProduct(List<csProduceDetail> _Prdetail)
        {
            try
            {
                for (int i = 0; i < _Prdetail.Count; i++)
                {
                    if (_Prdetail[i].ProduceDetail_TotalAmountBes == 0)
                    {
                        if (_Prdetail[i].ProduceDetail_TotalAmountBed > 0)
                        {
                            if (_Prdetail[i].ProduceDetail_ProductAndCustomerType != 2)
                            {
                                _Prdetail[i].ProduceDetail_ProductAndCustomerType = 3;
                            }
                        }
                        else if (_Prdetail[i].ProduceDetail_TotalAmountBed == 0)
                        {
                            if (_Prdetail[i].ProduceDetail_ProductAndCustomerType != 2)
                            {
                                _Prdetail[i].ProduceDetail_ProductAndCustomerType = 1;
                            }

                        }
                    }

                }

                Prdetail = _Prdetail;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Handles keys in the grid before it reacts to them. Enter is only recorded here; the move
        /// happens in grdListProduceProduct_KeyUp. Space fills the Bed or Bes cell with Fee times
        /// Count. The numeric keypad's Add key multiplies the fee or amount under the cursor by
        /// 1000 and writes the result into the open editor.
        /// </summary>
        private void grdListProduceProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {


                List<csProduceDetail> _pro = Prdetail.ToList();
                int selectedrowindex = grdListProduceProduct.SelectedIndex;
                if (e.Key == Key.Return)
                {
                    // Records the next row and the last column for the KeyUp navigation. Marking
                    // the key handled stops the DataGrid's own Enter handling, which would move
                    // down a row.
                    selectConcumeRow = grdListProduceProduct.SelectedIndex + 1;
                    Entercolcount = grdListProduceProduct.Columns.Count - 1;
                    e.Handled = true;
                }
                else if (e.Key == Key.Space)
                {
                    // Example: Fee 120 and Count 5 put 600 in TotalAmountBed (colFeep) or
                    // TotalAmountBes (colTotalAmountp). The key is not marked handled.
                    if (grdListProduceProduct.CurrentCell.Column == colFeep)
                    {
                        _pro[selectedrowindex].ProduceDetail_TotalAmountBed = _pro[grdListProduceProduct.SelectedIndex].ProduceDetail_Fee * _pro[selectedrowindex].ProduceDetail_Count;
                    }
                    else if (grdListProduceProduct.CurrentCell.Column == colTotalAmountp)
                    {
                        _pro[selectedrowindex].ProduceDetail_TotalAmountBes = _pro[grdListProduceProduct.SelectedIndex].ProduceDetail_Fee * _pro[selectedrowindex].ProduceDetail_Count;
                    }
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = _pro;
                    grdListProduceProduct.SelectedIndex = selectedrowindex;
                    grdListProduceProduct.Focus();
                }
                else if (e.Key == Key.Add)
                {
                    // Example: a fee of 25 becomes 25000, and the editing TextBox is rewritten to
                    // show it. The key is marked handled so no plus sign is typed. Each column is
                    // handled the same way on its own field.
                    if (grdListProduceProduct.CurrentCell.Column == colFeeAmount)
                    {

                        (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_Fee = (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_Fee * 1000;
                        ((grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)) as TextBox).SelectionStart = ((grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)) as TextBox).ToString().Length;
                        ((grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)) as TextBox).Text = (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_Fee.ToString();
                        ((grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)) as TextBox).SelectionStart = ((grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)) as TextBox).ToString().Length;
                        e.Handled = true;
                    }
                    if (grdListProduceProduct.CurrentCell.Column == colFeep)
                    {

                        (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed = (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed * 1000;
                        ((grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)) as TextBox).SelectionStart = ((grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)) as TextBox).ToString().Length;
                        ((grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)) as TextBox).Text = (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed.ToString();
                        ((grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)) as TextBox).SelectionStart = ((grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)) as TextBox).ToString().Length;
                        e.Handled = true;
                    }
                    else if (grdListProduceProduct.CurrentCell.Column == colTotalAmountp)
                    {

                        (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBes = (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBes * 1000;
                        ((grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)) as TextBox).SelectionStart = ((grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)) as TextBox).ToString().Length;
                        ((grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)) as TextBox).Text = (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBes.ToString();
                        ((grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)) as TextBox).SelectionStart = ((grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)) as TextBox).ToString().Length;
                        e.Handled = true;

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Rebinds the grid to Prdetail and looks for the first visible column, starting from index
        /// 2. It walks collection indexes while the column is collapsed, up to Count - 2. If the
        /// walk stops at index 23 and that column is collapsed, focus goes to column 0 without
        /// editing. Otherwise a deferred call starts editing the column whose DisplayIndex equals
        /// the index found.
        /// </summary>
        private void gtgloadfp()
        {
            int row = grdListProduceProduct.SelectedIndex;
            List<csProduceDetail> _pro = Prdetail;
            grdListProduceProduct.ItemsSource = null;
            grdListProduceProduct.ItemsSource = _pro;
            grdListProduceProduct.SelectedIndex = 0;

            int colu = 2;

            while (colu < grdListProduceProduct.Columns.Count - 1 && grdListProduceProduct.Columns[colu].Visibility == Visibility.Collapsed)
            {
                colu += 1;
            }
            if (colu == 23 && grdListProduceProduct.Columns[colu].Visibility == Visibility.Collapsed)
            {
                Dispatcher.BeginInvoke((Action)delegate()
                {

                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[0]);
                    grdListProduceProduct.Focus();
                });
            }
            else
            {
                Dispatcher.BeginInvoke((Action)delegate()
               {
                   grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == colu).FirstOrDefault());
                   grdListProduceProduct.Focus();
                   grdListProduceProduct.BeginEdit();
               });
                // This runs before the deferred call, so the call starts editing on the original
                // row, not on row 0 selected above. In the other branch row 0 stays selected.
                grdListProduceProduct.SelectedIndex = row;
            }


        }
        /// <summary>
        /// Does the keyboard navigation that PreviewKeyDown records for Enter. Enter moves to the
        /// next visible column, or at the end of a row to column 3 of the next row. On the last
        /// row, the end of a row only commits the edit. Right moves to the column with the next
        /// lower DisplayIndex and Left to the next higher one. Each move is deferred through the
        /// Dispatcher and starts editing the target cell.
        /// </summary>
        private void grdListProduceProduct_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    if (grdListProduceProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                    {
                        if (grdListProduceProduct.Items.Count == (grdListProduceProduct.SelectedIndex + 1))
                        {
                            grdListProduceProduct.CommitEdit();
                        }
                        else
                        {
                            Dispatcher.BeginInvoke((Action)delegate()
                            {
                                grdListProduceProduct.SelectedIndex = selectConcumeRow;
                                grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[3]);
                                grdListProduceProduct.Focus();
                                grdListProduceProduct.BeginEdit();
                            });
                        }
                    }

                    else
                    {
                        int u = grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1;
                        // Skips collapsed columns by collection index. The target is then looked
                        // up by DisplayIndex, so the skip assumes both orders match.
                        while (u < grdListProduceProduct.Columns.Count - 1 && grdListProduceProduct.Columns[u].Visibility == Visibility.Collapsed)
                        {
                            u += 1;
                        }
                        // If the walk ends at index 21 and that column is collapsed, focus goes to
                        // column 0 without editing, and the method returns before the normal move.
                        if (u == 21 && grdListProduceProduct.Columns[u].Visibility == Visibility.Collapsed)
                        {
                            Dispatcher.BeginInvoke((Action)delegate()
                            {

                                grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[0]);
                                grdListProduceProduct.Focus();
                            });
                            return;
                        }
                        Dispatcher.BeginInvoke((Action)delegate()
                        {
                            grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == u).FirstOrDefault());
                            grdListProduceProduct.Focus();
                            grdListProduceProduct.BeginEdit();

                        });

                    }

                }
                else if (e.Key == Key.Right && grdListProduceProduct.CurrentCell.Column.DisplayIndex > 0)
                {
                    int index = grdListProduceProduct.CurrentCell.Column.DisplayIndex - 1;


                    Dispatcher.BeginInvoke((Action)delegate()
                    {
                        grdListProduceProduct.Focus();
                        grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.CurrentItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                        grdListProduceProduct.BeginEdit();
                    });
                }
                else if (e.Key == Key.Left && grdListProduceProduct.CurrentCell.Column.DisplayIndex < grdListProduceProduct.Columns.Count - 1)
                {
                    // Entercolcount is 0 until Enter has been pressed once. So before that, Left
                    // in the column with DisplayIndex 0 takes this end-of-row branch and jumps to
                    // column 3 of the row in selectConcumeRow.
                    if (grdListProduceProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                    {
                        if (grdListProduceProduct.Items.Count == (grdListProduceProduct.SelectedIndex + 1))
                        {
                            grdListProduceProduct.CommitEdit();
                        }
                        else
                        {
                            Dispatcher.BeginInvoke((Action)delegate()
                            {
                                grdListProduceProduct.SelectedIndex = selectConcumeRow;
                                grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[3]);
                                grdListProduceProduct.Focus();
                                grdListProduceProduct.BeginEdit();
                            });
                        }
                    }
                    else
                    {
                        int index = grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1;


                        Dispatcher.BeginInvoke((Action)delegate()
                        {
                            grdListProduceProduct.Focus();
                            grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.CurrentItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == index).FirstOrDefault());
                            grdListProduceProduct.BeginEdit();
                        });

                    }
                }
                else if (e.Key == Key.Delete)
                {
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdListProduceProduct_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
         
        }
        #endregion

        /// <summary>
        /// Opens the product picker with the current rows and stores the picker's size under
        /// setting key 110. If the picker returns a list, that list replaces Prdetail. A null list
        /// leaves the rows as they were. Each returned row is copied into a new object, so the grid
        /// does not share rows with the dialog. Properties not listed in the copy, such as
        /// ProduceDetail_CountOld, get whatever the csProduceDetail constructor gives them.
        /// </summary>
        private void btnProductadd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WinProduceDocumentProduct dlg = new WinProduceDocumentProduct(1, "", Prdetail);
                dlg.ShowDialog();

                new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(dlg.Width), Convert.ToInt32(dlg.Height), 110);
                List<csProduceDetail> plist = dlg.prodAndCustomlist;
                List<csProduceDetail> Kslist = new List<csProduceDetail>();
                if (plist != null)
                {
                    IEnumerable<csProduceDetail> pCust = from c in plist
                                                         select new csProduceDetail
                                                         {
                                                             ExpireDate = c.ExpireDate,
                                                             FinalStoreID = c.FinalStoreID,
                                                             FinalStoreName = c.FinalStoreName,
                                                             FiSale = c.FiSale,
                                                             ProduceDetail_Count = c.ProduceDetail_Count,
                                                             ProduceDetail_Description = c.ProduceDetail_Description,
                                                             ProduceDetail_Fee = c.ProduceDetail_Fee,
                                                             ProduceDetail_ProductAndCustomerType = (c.ProduceDetail_ProductAndCustomerType == 2) ? c.ProduceDetail_ProductAndCustomerType : (c.ProduceDetail_TotalAmountBed > 0) ? 3 : (c.ProduceDetail_TotalAmountBes > 0) ? 1 : 3,
                                                             ProduceDetail_ProduceID = c.ProduceDetail_ProduceID,
                                                             ProduceDetail_ProductAndCustomerCode = c.ProduceDetail_ProductAndCustomerCode,
                                                             ProduceDetail_ProductAndCustomerID = c.ProduceDetail_ProductAndCustomerID,
                                                             ProduceDetail_ProductAndCustomerName = c.ProduceDetail_ProductAndCustomerName,
                                                             ProduceDetail_StoreID = c.ProduceDetail_StoreID,
                                                             ProduceDetail_StoreName = c.ProduceDetail_StoreName,
                                                             ProduceDetail_Coding = c.ProduceDetail_Coding,
                                                             ProduceDetail_TotalAmountBed = c.ProduceDetail_TotalAmountBed,
                                                             ProduceDetail_TotalAmountBes = c.ProduceDetail_TotalAmountBes,
                                                             ProduceDetail_Unit = c.ProduceDetail_Unit,

                                                             RatioSecondTofirst = c.RatioSecondTofirst,
                                                             RatioThirdToSecond = c.RatioThirdToSecond,
                                                             row = c.row,
                                                             SelectedFinalStore = c.SelectedFinalStore,
                                                             SelectedStore = c.SelectedStore,
                                                             StroePr = c.StroePr,
                                                             unit1 = c.unit1,
                                                             unit2 = c.unit2,
                                                             unit3 = c.unit3,
                                                             UnitOfProductlist = c.UnitOfProductlist,
                                                             visible = c.visible,

                                                         };

                    // The new list replaces Prdetail, so rows not returned by the picker are
                    // dropped. The grid is rebound and the footer rebuilt.
                    Prdetail = pCust.ToList();
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = Prdetail;
                    headerbind();

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same flow as btnProductadd_Click, but it uses the person chooser, takes its ChoosenList
        /// and stores the window size under key 111. The copy and type rules are the same.
        /// </summary>
        private void btnCustomeradd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WinChoosePersons dlg = new WinChoosePersons(Prdetail);
                dlg.ShowDialog();

                new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(dlg.Width), Convert.ToInt32(dlg.Height), 111);
                List<csProduceDetail> plist = dlg.ChoosenList;
                List<csProduceDetail> Kslist = new List<csProduceDetail>();
                if (plist != null)
                {
                    IEnumerable<csProduceDetail> pCust = from c in plist
                                                         select new csProduceDetail
                                                         {
                                                             ExpireDate = c.ExpireDate,
                                                             FinalStoreID = c.FinalStoreID,
                                                             FinalStoreName = c.FinalStoreName,
                                                             FiSale = c.FiSale,
                                                             ProduceDetail_Count = c.ProduceDetail_Count,
                                                             ProduceDetail_Description = c.ProduceDetail_Description,
                                                             ProduceDetail_Fee = c.ProduceDetail_Fee,
                                                             ProduceDetail_ProductAndCustomerType = (c.ProduceDetail_ProductAndCustomerType == 2) ? c.ProduceDetail_ProductAndCustomerType : (c.ProduceDetail_TotalAmountBed > 0) ? 3 : (c.ProduceDetail_TotalAmountBes > 0) ? 1 : 3,
                                                             ProduceDetail_ProduceID = c.ProduceDetail_ProduceID,
                                                             ProduceDetail_ProductAndCustomerCode = c.ProduceDetail_ProductAndCustomerCode,
                                                             ProduceDetail_ProductAndCustomerID = c.ProduceDetail_ProductAndCustomerID,
                                                             ProduceDetail_ProductAndCustomerName = c.ProduceDetail_ProductAndCustomerName,
                                                             ProduceDetail_StoreID = c.ProduceDetail_StoreID,
                                                             ProduceDetail_StoreName = c.ProduceDetail_StoreName,
                                                             ProduceDetail_Coding = c.ProduceDetail_Coding,
                                                             ProduceDetail_TotalAmountBed = c.ProduceDetail_TotalAmountBed,
                                                             ProduceDetail_TotalAmountBes = c.ProduceDetail_TotalAmountBes,
                                                             ProduceDetail_Unit = c.ProduceDetail_Unit,

                                                             RatioSecondTofirst = c.RatioSecondTofirst,
                                                             RatioThirdToSecond = c.RatioThirdToSecond,
                                                             row = c.row,
                                                             SelectedFinalStore = c.SelectedFinalStore,
                                                             SelectedStore = c.SelectedStore,
                                                             StroePr = c.StroePr,
                                                             unit1 = c.unit1,
                                                             unit2 = c.unit2,
                                                             unit3 = c.unit3,
                                                             UnitOfProductlist = c.UnitOfProductlist,
                                                             visible = c.visible,

                                                         };

                    Prdetail = pCust.ToList();
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = Prdetail;
                    headerbind();

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Stores changes to an existing document through EditProduceDocument, using IdDocHeader.
        /// It runs the same store and balance checks as the new-document save, except that only a
        /// StoreID of exactly 0 counts as missing. The header total is the sum of positive
        /// TotalAmountBed values without rounding. The control closes only when both returned
        /// numbers are above zero; otherwise it stays open with no message.
        /// </summary>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                ClassEditionProduce chh = new ClassEditionProduce();

                var lstProdDetail = Prdetail.Where(w => w.ProduceDetail_ProductAndCustomerType != 2 &&
                    (w.ProduceDetail_StoreID == 0)).ToList();

                if (lstProdDetail.Count > 0)
                {

                    string ss = "";
                    foreach (csProduceDetail pp in lstProdDetail)
                    {
                        ss += pp.ProduceDetail_ProductAndCustomerCode + "    " + pp.ProduceDetail_ProductAndCustomerName + "\n ";
                    }
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ForProducts", "برای کالای") + " \n" + ss + "  " + Lang.ChangLanguage("Message.WarehouseSelect", "انبار کالا را انتخاب کنید") + " ",
                        Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                if ((dtgfooter.Items[0] as csProduceDetail).ProduceDetail_TotalAmountBes - (dtgfooter.Items[0] as csProduceDetail).ProduceDetail_TotalAmountBed != 0)
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DebtorAndCreditorBalanceCheck", "تراز بدهکار و بستانکار را بررسی کنید"), "", MessageBoxButton.OK, MessageBoxImage.None);
                    return;
                }

                decimal res = decimal.Parse(0 + "");
                if (txtNumberForm.Text != "")
                {
                    res = decimal.Parse(txtNumberForm.Text);

                }

                // Row types are set from the amounts before the header is built, as in the
                // new-document save.
                CheckProduct(Prdetail);

                var produceDoc = new ProduceDocHeader();
                produceDoc.ProduceDocHeader_Date = dtpset.SelectedDateTime.Value;
                produceDoc.ProduceDocHeader_DateSet = (DateTime?)DateTime.Now;
                produceDoc.ProduceDocHeader_Recycle = false;
                produceDoc.ProduceDocHeader_AccountingDocId = 0;
                produceDoc.ProduceDocHeader_TotalAmount = Prdetail.Where(w => w.ProduceDetail_TotalAmountBed > 0).
                    Sum(p => p.ProduceDetail_TotalAmountBed);
                produceDoc.ProduceDocHeader_Description = txtAdvancedtitle.Text;
                produceDoc.ProduceDocHeader_USID = SharedClassStatic.USID;

                var thisDoc = new DocumentEngine.InsertOperation.InsertEditDeleteProduce().EditProduceDocument(produceDoc, Prdetail, res, producqty, IdDocHeader, 1);
                if (thisDoc.Item1 > 0 && thisDoc.Item2 > 0)
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded", "ویرایش با موفقیت انجام گردید"), "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    Prdetail = new List<csProduceDetail>();
                    dtgfooter.Items.Clear();
                    grdListProduceProduct.ItemsSource = Prdetail;
                    txtAdvancedConNum.Text = "";
                    Classes.StaticVariable.mainWindows.closeWin(this, true);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Gives a new document today's date when no date is set yet. The save paths read
        /// SelectedDateTime.Value, which would throw on an empty date.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!dtpset.SelectedDateTime.HasValue)
                    dtpset.SelectedDateTime = DateTime.Now;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Makes colSub editable, which lets grdListProduceProduct_BeginningEdit open the
        /// sub-quantity dialogs. Ignored until a constructor sets flagload.
        /// </summary>
        private void chkActive_Checked_1(object sender, RoutedEventArgs e)
        {
            if (flagload)
                colSub.IsReadOnly = false;
        }

        /// <summary>
        /// Makes colSub read-only again, so its dialogs stop opening. Ignored until flagload is
        /// set.
        /// </summary>
        private void chkActive_Unchecked_1(object sender, RoutedEventArgs e)
        {
            if (flagload)
                colSub.IsReadOnly = true;
        }

        /// <summary>
        /// Blocks typed text that Convert.ToDecimal cannot read on its own, so only digits can be
        /// entered, one key at a time.
        /// </summary>
        private void txtNumberForm_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToDecimal(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Asks for confirmation and then deletes the document with id IdDocHeader. On a true
        /// result it shows a message and closes the control. Any exception is swallowed here: it
        /// only marks the event handled and, unlike the other handlers, is not passed to
        /// ClassExceptions.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "آیا میخواهید سند تولید حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"),
                    MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    csProduceDetail election = grdListProduceProduct.ItemsSource as csProduceDetail;

                    // A false result leaves the control open and shows nothing.
                    bool Check = new DocumentEngine.InsertOperation.InsertEditDeleteProduce().DeleteDocumentProduce(IdDocHeader, 0);
                    if (Check)
                    {
                        GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "حذف با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"),
                    MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        Classes.StaticVariable.mainWindows.closeWin(this, true);
                    }

                }
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void cc_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

            try
            {
                 
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Shows the current shortcut next to each button: PKSaveNext for save, PKSaveClose for
        /// edit and PKSavePrint for delete. This is the same mapping UserControl_PreviewKeyDown
        /// uses.
        /// </summary>
        private void shortcutKey()
        {
            try
            {
                txbSave.Text = fld_ControlClass.classes.KeyboardShortcut.PKSaveNext;
                txbEdit.Text = fld_ControlClass.classes.KeyboardShortcut.PKSaveClose;
                txbDelete.Text = fld_ControlClass.classes.KeyboardShortcut.PKSavePrint;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }


        }

        /// <summary>
        /// Maps each key press to a shortcut action through the shared KeyboardShortcut state.
        /// getKey must run first because it sets KeyOperation. Each action runs only when its
        /// button is visible, so the shortcuts follow the mode chosen by the constructor; in report
        /// mode, for example, the save shortcut does nothing. The key is not marked handled.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);

                switch (fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {
                    case fld_ControlClass.classes.KeyOperationM.PKSaveNext:
                        {
                            if (btnSave.Visibility == Visibility.Visible)
                                SaveInDatabase();
                            break;
                        }
                    case fld_ControlClass.classes.KeyOperationM.PKSaveClose:
                        {
                            if (btnEdit.Visibility == System.Windows.Visibility.Visible)
                                btnEdit_Click(sender, e);
                            break;
                        }
                    case fld_ControlClass.classes.KeyOperationM.PKSavePrint:
                        {
                            if (btnDelete.Visibility == System.Windows.Visibility.Visible)
                                btnDelete_Click(sender, e);
                            break;
                        }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
