/*
 * Edits one production formula as a list of csProduceDetail rows shown in grdListProduceProduct,
 * where each row is a product or a customer (ProductAndCustomerType 2) with a Bed or Bes amount, a
 * count and a fee. Rows come from four places: AddNewRow, the search dialog opened in
 * BeginningEdit, the two pick dialogs whose result is read back from
 * StaticVariable.mainWindows.ObjextAllSetting, or, in the edit constructor,
 * GetlistProduceDetailFromFormul. CellEditEnding keeps fee, count and the two amounts consistent
 * and sets the row type, while PreviewKeyDown records the Enter target that KeyUp then uses to
 * move between cells. Before saving, calculatebedbes writes the Bed-minus-Bes balance into
 * txbTarazBrdBes and calculatetypeproductbedorbes refreshes row types; savein, editin and
 * btnRegDocument_Click parse that text and go no further unless it is zero. The grid is bound to a
 * plain List, so structural changes are shown by rebinding ItemsSource or calling Items.Refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Design.Classes;
using Design.DefinitionsWindows.fld_Produce.fld_Forms;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.fld_Produce;
using System.Windows.Media.Effects;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.AsanMessageBox;


namespace Design.DefinitionsWindows.fld_Produce.fld_registernew
{
    /// <summary>
    /// Interaction logic for ucProduceFormul.xaml
    /// </summary>
    public partial class ucProduceFormul 
    {
        #region  Definitions

        /// <summary>
        /// Backing list for the grid and the list that every save, edit and validation step reads.
        /// It is replaced wholesale in several places (the pick dialogs, editin,
        /// LoadAdvanceProduct), so code must read the field each time rather than keep an earlier
        /// reference to it.
        /// </summary>
        private List<csProduceDetail> ListPruduceallP = new List<csProduceDetail>();
        /// <summary>
        /// Formula title given to the edit constructor; LoadAdvanceProduct copies it into
        /// txtTitleFormProduce, so it must be set before that call.
        /// </summary>
        private string title;
        /// <summary>
        /// Loader used by LoadAdvanceProduct to fetch the stored rows of an existing formula.
        /// </summary>
        csGetProduceOperation OperationLoad = new csGetProduceOperation();
        /// <summary>
        /// Set by the constructors. In the edit constructor it is the formula id used for loading,
        /// EditFormolProduce and DeleteFormolProduce; btnRegDocument_Click calls savein only when
        /// it equals 1.
        /// </summary>
        int FrmCode = 0;
        Boolean IsEdit = false;
        /// <summary>
        /// Receives the loaded rows in edit mode; LoadAdvanceProduct then points ListPruduceallP at
        /// this same list, so changes through either name hit one list until ListPruduceallP is
        /// reassigned.
        /// </summary>
        List<csProduceDetail> Prdetail = new List<csProduceDetail>();
        /// <summary>
        /// Display index treated as the last cell of a row by the Enter and Left handlers. It stays
        /// 0 until the first Enter press, when PreviewKeyDown sets it to Columns.Count - 1; with 6
        /// columns it becomes 5.
        /// </summary>
        int Entercolcount = 0;
        /// <summary>
        /// Row index one below the row where Enter was last pressed, set in PreviewKeyDown; KeyUp
        /// jumps there when Enter is pressed on the last cell of a row that is not the final one.
        /// Example: Enter on row 2 sets it to 3.
        /// </summary>
        int selectConcumeRow = 0;
        /// <summary>
        /// Reset to 1 by AddNewRow each time a row is appended.
        /// </summary>
        public long MegdarKala = 1;
        /// <summary>
        /// Context menu for the grid; the same instance is cleared and refilled on each right
        /// click.
        /// </summary>
        ContextMenu cnmbtn = new ContextMenu();

        /// <summary>
        /// Translator used for the tooltip and every message text; each call passes a key and a
        /// fallback text.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Holds the product returned by the last search dialog opened from BeginningEdit.
        /// </summary>
        SharedDLL.fld_ControlClass.csProduct ProductSearch = new SharedDLL.fld_ControlClass.csProduct();
        bool flsgsumzero = false;
        #endregion

        #region  Constructor

        /// <summary>
        /// This parameterless form adds the first empty row but sets no tooltip and does not
        /// translate the labels.
        /// </summary>
        public ucProduceFormul()
        {
            InitializeComponent();
            // The grid starts with one blank row, the row that the first pick in BeginningEdit
            // replaces.
            AddNewRow();

        }
        /// <summary>
        /// Form for a new formula: stores sFrmCode, seeds one blank row, translates the control's
        /// labels and sets its tooltip. savein reopens the form through this constructor after a
        /// successful save.
        /// </summary>
        public ucProduceFormul(int sFrmCode)
        {
            FrmCode = sFrmCode;

            InitializeComponent();
            // AddNewRow works on grdListProduceProduct, so it can only run after
            // InitializeComponent has created the grid.
            AddNewRow();
         
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            ToolTip = Lang.ChangLanguage("Message.FormOfAccounting", "فرم تولید حسابداری");

        }
        /// <summary>
        /// Form for an existing formula: sFrmCode is the id of the formula whose rows are loaded
        /// and _title fills the title box. No blank row is added, so the grid shows only the stored
        /// rows.
        /// </summary>
        public ucProduceFormul(int sFrmCode, bool _IsEdit, string _title)
        {
            FrmCode = sFrmCode;
            InitializeComponent();
            IsEdit = _IsEdit;
            // title must be set before LoadAdvanceProduct, which writes it into
            // txtTitleFormProduce.
            title = _title;

            LoadAdvanceProduct(FrmCode);


            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            ToolTip = Lang.ChangLanguage("Message.FormOfAccounting", "فرم تولید حسابداری");

        }

        #endregion

        #region  Functions
        /// <summary>
        /// Loads the stored rows of formula idProduce into Prdetail, binds them and switches the
        /// button set for editing. With btnRegDocument collapsed, the SaveNext shortcut (which
        /// checks that button's visibility) does nothing in this mode, while SaveClose reaches
        /// btnRegDocumentEdit.
        /// </summary>
        void LoadAdvanceProduct(int idProduce)
        {
            try
            {
                // AddRange appends; it runs once from the edit constructor, when Prdetail is still
                // empty.
                Prdetail.AddRange(OperationLoad.GetlistProduceDetailFromFormul(idProduce));
                txtTitleFormProduce.Text = title;
                grdListProduceProduct.ItemsSource = Prdetail;
                grdListProduceProduct.Items.Refresh();
                // An alias, not a copy: ListPruduceallP and Prdetail now name one list.
                ListPruduceallP = Prdetail;
                btnRegDocument.Visibility = Visibility.Collapsed;
                btnRegandPrintDocument.Visibility = Visibility.Collapsed;
                btnRegDocumentEdit.Visibility = Visibility.Visible;

            }
            catch (Exception exp)
            {

                // Most methods here pass exceptions to ClassExceptions.exeption instead of letting
                // them reach the caller; steps already done before the failure are not undone.
                ClassExceptions.exeption(exp, "");
            }
        }
        #region short cut
        /// <summary>
        /// Shows the current key bindings from KeyboardShortcut next to each button; called from
        /// Window_Loaded_1.
        /// </summary>
        void shortcutKey()
        {
            try
            {
                txbRegDocument.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveNext;
                txbRegandPrintDocument.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveClose;
                txbRegDocumentEdit.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKEditClose;
                txbRegDocumentDelete.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKDelete;
                txbClose.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;

            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }
        #endregion
        void headerbind()
        {
            try
            {
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// Opens the combo box's drop-down as soon as it loads, so its entries show without an
        /// extra click.
        /// </summary>
        private void cmbStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            ((ComboBox)sender).IsDropDownOpen = true;
        }
        /// <summary>
        /// Appends a blank csProduceDetail and opens the new last row for editing on the column
        /// chosen by header text. ItemsSource is set to null and back because ListPruduceallP is a
        /// plain List that raises no change notices, so the grid only shows the new row after a
        /// rebind; CancelEdit first ends any open cell edit before that rebind.
        /// </summary>
        void AddNewRow()
        {
            try
            {

                // The two branches differ only in that the non-empty case refreshes the balance
                // text; an empty list has nothing to sum.
                if (ListPruduceallP.Count == 0)
                {
                    csProduceDetail NewPProduct = new csProduceDetail();

                    ListPruduceallP.Add(NewPProduct);
                    grdListProduceProduct.CancelEdit();
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = ListPruduceallP;
                    this.MegdarKala = 1;

                        grdListProduceProduct.Focus();
                        grdListProduceProduct.SelectedIndex = grdListProduceProduct.Items.Count - 1;
                        // FirstOrDefault gives null when no column header matches, and the current
                        // cell then has no column.
                        grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.Header.ToString() == "کد").FirstOrDefault());
                        grdListProduceProduct.Focus();
                        grdListProduceProduct.BeginEdit();
                }
                else
                {
                    csProduceDetail NewPProduct = new csProduceDetail();

                    ListPruduceallP.Add(NewPProduct);
                    calculatebedbes();
                    grdListProduceProduct.CancelEdit();
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = ListPruduceallP;
                    this.MegdarKala = 1;

                    grdListProduceProduct.Focus();
                    grdListProduceProduct.SelectedIndex = grdListProduceProduct.Items.Count - 1;
                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.Header.ToString() == "کد").FirstOrDefault());
                    grdListProduceProduct.Focus();
                    grdListProduceProduct.BeginEdit();
                }
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// Sets ProductAndCustomerType from the amounts for each row that is not type 2: 3 when Bed
        /// is positive, else 1 when Bes is positive. Bed wins when both are positive, and a row
        /// with neither positive keeps its type. Example: Bed 0, Bes 500 gives 1; Bed 500, Bes 500
        /// gives 3.
        /// </summary>
        void calculatetypeproductbedorbes()
        {
            try
            {
                foreach (var item in ListPruduceallP)
                {
                    if (item.ProduceDetail_TotalAmountBed > 0 && item.ProduceDetail_ProductAndCustomerType != 2)
                    {
                        item.ProduceDetail_ProductAndCustomerType = 3;
                    }
                    else
                        if (item.ProduceDetail_TotalAmountBes > 0 && item.ProduceDetail_ProductAndCustomerType != 2)
                    {
                        item.ProduceDetail_ProductAndCustomerType = 1;
                    }
                }
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// Writes sum of Bed minus sum of Bes over all rows into txbTarazBrdBes. savein, editin and
        /// btnRegDocument_Click parse this text to decide whether to go on, so it is recomputed
        /// right before each check. Example: Bed total 1,500,000 and Bes total 1,200,000 give
        /// 300,000, shown as "300,000".
        /// </summary>
        void calculatebedbes()
        {
            try
            {
                var tarazPo = ListPruduceallP.Sum(w => w.ProduceDetail_TotalAmountBed) - ListPruduceallP.Sum(w => w.ProduceDetail_TotalAmountBes);
                // Zero is written as "0" explicitly because the "#,##" format turns zero into an
                // empty string, which the later decimal.Parse could not read.
                if (tarazPo == 0)
                    txbTarazBrdBes.Text = "0";
                else
                    txbTarazBrdBes.Text = tarazPo.ToString("#,##");
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }
        #endregion

        #region  Events
        /// <summary>
        /// Refills the context menu on every right click with a single delete entry wired to
        /// m1_Click. Clearing first keeps the menu at one entry, and since each click creates a
        /// fresh MenuItem, handlers do not pile up on one item.
        /// </summary>
        private void grdListProduceProduct_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {

            try
            {
                {
                    cnmbtn.Items.Clear();
                    {
                        MenuItem m1 = new MenuItem();
                        m1.Header = Lang.ChangLanguage("General.Delete", "حذف");
                        m1.Click += new RoutedEventHandler(m1_Click);
                        cnmbtn.Items.Add(m1);


                        grdListProduceProduct.ContextMenu = cnmbtn;


                    }
                }
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }


        }

        /// <summary>
        /// Starting an edit in the code or name column opens winQuestionProduce as a modal dialog
        /// and turns its pick into a row. A positive Product_ID gives a product row with its store
        /// list from storeproduce; otherwise a positive Customer_ID gives a type 2 customer row.
        /// The new row replaces the edited one, the grid is rebound, and editing moves to column 4.
        /// </summary>
        private void grdListProduceProduct_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                if (e.Column == colPrCodep || e.Column == colPrNamep)
                {

                    DefinitionsWindows.fld_Produce.fld_registernew.winQuestionProduce winQuestionProduce = new DefinitionsWindows.fld_Produce.fld_registernew.winQuestionProduce();

                    winQuestionProduce.ShowInTaskbar = true;
                        // ShowDialog blocks until the dialog closes, so the search results below
                        // are read only after the user has finished.
                        winQuestionProduce.ShowDialog();
                        ProductSearch = winQuestionProduce.ProductSearch;

                    // A product pick takes precedence; the customer branch is tried only when no
                    // product was picked, and with neither picked no row changes.
                    if (winQuestionProduce.ProductSearch.Product_ID > 0)
                    {
                        var selectRow = grdListProduceProduct.SelectedIndex;
                        SharedDLL.fld_ControlClass.csProduct cst = winQuestionProduce.ProductSearch;
                        List<csProduceDetail> listProduceDetailNew = new List<csProduceDetail>();
                        if (cst != null)
                        {
                            var newItem = new csProduceDetail()
                            {
                                ProduceDetail_ProduceID = cst.Product_ID,
                                ProduceDetail_ProductAndCustomerCode = cst.Product_Code ?? 0,
                                ProduceDetail_ProductAndCustomerID = cst.Product_ID,
                                ProduceDetail_ProductAndCustomerName = cst.Product_Name,
                                StroePr = new csGetProduceOperation().storeproduce(cst.Product_ID)
                            };

                            // A first row whose ProductAndCustomerID is 0 is the empty row from
                            // AddNewRow, so the whole list is cleared and the pick replaces it.
                            // Otherwise the edited row is removed and the new item is inserted at
                            // the same index, so a replaced row keeps its place.
                            if (ListPruduceallP.FirstOrDefault().ProduceDetail_ProductAndCustomerID == 0)
                            {
                                ListPruduceallP.Clear();
                            }
                            else
                             {
                                // Both branches remove the row at selectRow, since in the first
                                // one the two indexes are equal.
                                if (selectRow == selectConcumeRow)
                                {
                                    ListPruduceallP.RemoveAt(selectConcumeRow);
                                }
                                else
                                {
                                    ListPruduceallP.RemoveAt(selectRow);
                                }

                             }
                            // Clamps the insert position to 0..Count. After the list was cleared,
                            // Count is 0 and the row goes in at 0; after a removal, it goes back
                            // at selectRow. Example: 4 rows, selectRow 2: index 2 is removed, 3
                            // rows remain, and the new row is inserted at 2.
                            ListPruduceallP.Insert(Math.Min(Math.Max(selectRow, 0), ListPruduceallP.Count), newItem);
                            grdListProduceProduct.ItemsSource = null;

                            grdListProduceProduct.ItemsSource = ListPruduceallP;
                            grdListProduceProduct.SelectedIndex = selectRow;
                            grdListProduceProduct.Focus();
                            // Queued on the dispatcher so it runs after the grid has handled the
                            // rebind above; it then puts the cursor on column 4 of the restored
                            // row and opens an edit.
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                try
                                {
                                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[4]);
                                    grdListProduceProduct.Focus();
                                    grdListProduceProduct.BeginEdit();
                                }
                                catch (Exception)
                                {
                                    throw;
                                }
                            }));
                        }
                    }
                    else if (winQuestionProduce.CustomerSearch.Customer_ID > 0)
                    {
                        // Same replacement steps as the product branch, except the row also takes
                        // Customer_Coding, its type is fixed at 2, and no store list is loaded;
                        // type 2 rows are exempt from the store check in savein and editin.
                        var selectRow = grdListProduceProduct.SelectedIndex;
                        SharedDLL.fld_ControlClass.csCustomer cst = winQuestionProduce.CustomerSearch;
                        List<csProduceDetail> listProduceDetailNew = new List<csProduceDetail>();
                        if (cst != null)
                        {
                            var newItem = new csProduceDetail()
                            {
                                ProduceDetail_ProduceID = cst.Customer_ID,
                                ProduceDetail_ProductAndCustomerCode = cst.Code ?? 0,
                                ProduceDetail_ProductAndCustomerID = cst.Customer_ID,
                                ProduceDetail_ProductAndCustomerName = cst.NameFamily,
                                ProduceDetail_Coding = cst.Customer_Coding,
                                ProduceDetail_ProductAndCustomerType=2
                            };

                            if (ListPruduceallP.FirstOrDefault().ProduceDetail_ProductAndCustomerID == 0)
                            {
                                ListPruduceallP.Clear();
                            }
                            else
                            {
                                if (selectRow == selectConcumeRow)
                                {
                                    ListPruduceallP.RemoveAt(selectConcumeRow);
                                }
                                else
                                {
                                    ListPruduceallP.RemoveAt(selectRow);
                                }
                            }

                            ListPruduceallP.Insert(Math.Min(Math.Max(selectRow, 0), ListPruduceallP.Count), newItem);
                            grdListProduceProduct.ItemsSource = null;
                            grdListProduceProduct.ItemsSource = ListPruduceallP;
                            grdListProduceProduct.SelectedIndex = selectRow;
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                try
                                {
                                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[4]);
                                    grdListProduceProduct.Focus();
                                    grdListProduceProduct.BeginEdit();
                                }
                                catch (Exception)
                                {
                                    throw;
                                }
                            }));
                        }
                    }


                    if (e.Column == colTotalAmountp)
                    {
                        if (grdListProduceProduct.SelectedItem != null)
                        {
                            if ((((csProduceDetail)grdListProduceProduct.SelectedItem).ProduceDetail_TotalAmountBed > 0))
                            {
                                {
                                    if (grdListProduceProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                                    {
                                        if (grdListProduceProduct.Items.Count == grdListProduceProduct.SelectedIndex + 1)
                                        {
                                            grdListProduceProduct.CommitEdit();
                                        }
                                        else
                                        {
                                            this.Dispatcher.BeginInvoke(new Action(() =>
                                            {
                                                grdListProduceProduct.SelectedIndex = selectConcumeRow;
                                                grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[3]);
                                                grdListProduceProduct.Focus();
                                                grdListProduceProduct.BeginEdit();

                                            }));
                                        }
                                    }
                                    else
                                    {
                                        var next = grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1;
                                        this.Dispatcher.BeginInvoke(new Action(() =>
                                        {
                                            grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == next).FirstOrDefault());
                                            grdListProduceProduct.Focus();
                                            grdListProduceProduct.BeginEdit();
                                        }));
                                    }
                                }
                            }
                        }
                    }
                    else if (e.Column == colFeep)
                    {
                        if (grdListProduceProduct.SelectedItem != null)
                        {
                            if ((((csProduceDetail)grdListProduceProduct.SelectedItem).ProduceDetail_TotalAmountBes > 0))
                            {
                                {
                                    if (grdListProduceProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                                    {
                                        if (grdListProduceProduct.Items.Count == grdListProduceProduct.SelectedIndex + 1)
                                        {
                                            grdListProduceProduct.CommitEdit();
                                        }
                                        else
                                        {
                                            this.Dispatcher.BeginInvoke(new Action(() =>
                                            {
                                                grdListProduceProduct.SelectedIndex = selectConcumeRow;
                                                grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[3]);
                                                grdListProduceProduct.Focus();
                                                grdListProduceProduct.BeginEdit();

                                            }));
                                        }
                                    }
                                    else
                                    {
                                        var next = grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1;
                                        this.Dispatcher.BeginInvoke(new Action(() =>
                                        {
                                            grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == next).FirstOrDefault());
                                            grdListProduceProduct.Focus();
                                            grdListProduceProduct.BeginEdit();
                                        }));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// After a fee or count cell edit, recomputes the edited row so that Fee, Count and the
        /// amount agree and usually only one of Bed and Bes is non-zero. It works on a shallow copy
        /// of ListPruduceallP: the row objects are shared, so changes land on the originals, but
        /// the grid is then bound to the copy while ListPruduceallP still names the original list.
        /// The selected index is saved first because each rebind resets the selection.
        /// </summary>
        private void grdListProduceProduct_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {

                var row = grdListProduceProduct.SelectedIndex;
                List<csProduceDetail> ListPruduceall = ListPruduceallP.ToList();// کپی می گیریم هر وقت خط جدیدی اضافه می شود یکی اضافه شود 
                // colFeep is the cell that the Add-key handler treats as the Bed amount. With a
                // non-zero count and no Bes, Fee becomes Bed / Count and the type follows Bed; if
                // Bes is non-zero, Bed is zeroed instead. Example: Bed 1,200,000, Count 4 gives
                // Fee 300,000 and type 3; Bed 0 gives Fee 0 and type 1.
                if (e.Column == colFeep)
                {
                    for (int i = 0; i < ListPruduceall.Count; i++)
                    {
                        // Only the selected row is changed; the loop just finds it by index.
                        if (grdListProduceProduct.SelectedIndex == i)
                        {
                            // A zero count skips every change, which also avoids dividing by zero.
                            if (ListPruduceall[i].ProduceDetail_Count != 0 )
                            {
                                if (ListPruduceall[i].ProduceDetail_TotalAmountBes == 0)
                                {
                                    ListPruduceall[i].ProduceDetail_Fee = ListPruduceall[i].ProduceDetail_TotalAmountBed / ListPruduceall[i].ProduceDetail_Count;
                                
                                if(ListPruduceall[i].ProduceDetail_TotalAmountBed >0)
                                {
                                        if (ListPruduceall[i].ProduceDetail_ProductAndCustomerType != 2)
                                        {
                                            ListPruduceall[i].ProduceDetail_ProductAndCustomerType = 3;

                                        }
                                }
                                else if(ListPruduceall[i].ProduceDetail_TotalAmountBed == 0)
                                {
                                        if (ListPruduceall[i].ProduceDetail_ProductAndCustomerType != 2)
                                        {
                                            ListPruduceall[i].ProduceDetail_ProductAndCustomerType = 1;

                                        }

                                    }
                                }
                                else
                                {
                                    ListPruduceall[i].ProduceDetail_TotalAmountBed = 0;
                                }
                            }
                        }
                    }
                    // The grid is rebound to the copy so the recomputed values are displayed.
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = ListPruduceall;
                }
                else if (e.Column == colTotalAmountp)
                {
                    for (int i = 0; i < ListPruduceall.Count; i++)
                    {


                        if (grdListProduceProduct.SelectedIndex == i)
                        {
                            if (ListPruduceall[i].ProduceDetail_Count != 0)
                            {

                                if (ListPruduceall[i].ProduceDetail_TotalAmountBed == 0)
                                {
                                    ListPruduceall[i].ProduceDetail_Fee = ListPruduceall[i].ProduceDetail_TotalAmountBes / ListPruduceall[i].ProduceDetail_Count;
                                    if (ListPruduceall[i].ProduceDetail_TotalAmountBes > 0)
                                    {
                                        if (ListPruduceall[i].ProduceDetail_ProductAndCustomerType != 2)
                                        {
                                            ListPruduceall[i].ProduceDetail_ProductAndCustomerType = 1;
                                            // Only a non-customer row with a positive Bes queues
                                            // this jump; going through the dispatcher lets the
                                            // current edit finish before the cursor moves.
                                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                try
                                {
                                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[0]);
                                    grdListProduceProduct.Focus();
                                    grdListProduceProduct.BeginEdit();
                                }
                                catch (Exception)
                                {
                                    throw;
                                }
                            }));
                                        }

                                    }
                                    else if (ListPruduceall[i].ProduceDetail_TotalAmountBes == 0)
                                    {
                                        // A zero Bes leaves Fee at 0 and marks the row type 3.
                                        if (ListPruduceall[i].ProduceDetail_ProductAndCustomerType != 2)
                                        {
                                            ListPruduceall[i].ProduceDetail_ProductAndCustomerType = 3;

                                        }

                                    }
                                }
                                else
                                {
                                    ListPruduceall[i].ProduceDetail_TotalAmountBes = 0;
                                }
                            }
                        }
                    }
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = ListPruduceall;
                }

                else if (e.Column == colPrCountp)
                {
                    // For a count edit the amount is rebuilt as Count × Fee on the side in use:
                    // Bes when it is positive, otherwise Bed. Example: Fee 300,000, Count 5, Bes 0
                    // gives Bed 1,500,000. A negative Bes matches neither test and nothing
                    // changes.
                    csProduceDetail colcount = e.Row.Item as csProduceDetail;

                    if (colcount.ProduceDetail_TotalAmountBes > 0)
                    {
                        colcount.ProduceDetail_TotalAmountBes = colcount.ProduceDetail_Count * colcount.ProduceDetail_Fee;
                    }
                    else if (colcount.ProduceDetail_TotalAmountBes == 0)
                    {
                        colcount.ProduceDetail_TotalAmountBed = colcount.ProduceDetail_Count * colcount.ProduceDetail_Fee;
                    }

                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = ListPruduceall;
                }
                // The rebind reset the selection, so the row captured at the start is selected
                // again.
                grdListProduceProduct.Focus();
                grdListProduceProduct.SelectedIndex = row;
                headerbind();
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// Enter records the row below and the last column index for KeyUp and marks the key
        /// handled so the grid's own Enter handling does not run; the actual move happens in KeyUp.
        /// Add multiplies the amount under the cursor by 1000 and rewrites the cell text, so typing
        /// 250 then Add leaves 250000.
        /// </summary>
        private void grdListProduceProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                {
                    selectConcumeRow = grdListProduceProduct.SelectedIndex + 1;
                    // This is a collection count, while the handlers compare it with a
                    // DisplayIndex; the two agree only while columns keep their declared order.
                    Entercolcount = grdListProduceProduct.Columns.Count - 1;
                }
                e.Handled = true;
            }
            else if (e.Key == Key.Add)
            {
                // Only colFeep (Bed) and colTotalAmountp (Bes) react to Add; in other columns the
                // key is not marked handled and passes through.
                if (grdListProduceProduct.CurrentCell.Column == colFeep)
                {
                    ((csProduceDetail)grdListProduceProduct.CurrentCell.Item).ProduceDetail_TotalAmountBed = ((csProduceDetail)grdListProduceProduct.CurrentCell.Item).ProduceDetail_TotalAmountBed * 1000;
                    ((TextBox)grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)).SelectionStart = ((TextBox)grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)).ToString().Length;
                    ((TextBox)grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)).Text = ((csProduceDetail)grdListProduceProduct.CurrentCell.Item).ProduceDetail_TotalAmountBed.ToString();
                    ((TextBox)grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)).SelectionStart = ((TextBox)grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)).ToString().Length;
                    e.Handled = true;
                }
                else if (grdListProduceProduct.CurrentCell.Column == colTotalAmountp)
                {
                    ((csProduceDetail)grdListProduceProduct.CurrentCell.Item).ProduceDetail_TotalAmountBes = ((csProduceDetail)grdListProduceProduct.CurrentCell.Item).ProduceDetail_TotalAmountBes * 1000;
                    ((TextBox)grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)).SelectionStart = ((TextBox)grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)).ToString().Length;
                    ((TextBox)grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)).Text = ((csProduceDetail)grdListProduceProduct.CurrentCell.Item).ProduceDetail_TotalAmountBes.ToString();
                    ((TextBox)grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)).SelectionStart = ((TextBox)grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item)).ToString().Length;
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Moves the edit cursor after Enter, Right or Left, queuing each move on the dispatcher so
        /// it runs after the grid has finished with the key. Enter on the last cell of the final
        /// row appends a row through AddNewRow; on the last cell of another row it jumps to column
        /// 3 of row selectConcumeRow; elsewhere it steps to the next visible column.
        /// </summary>
        private void grdListProduceProduct_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                {
                    if (e.Key == Key.Return)
                    {

                        if (grdListProduceProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                        {
                            // Example: 3 items with row 2 selected means this is the final row, so
                            // a new blank row is added.
                            if (grdListProduceProduct.Items.Count == grdListProduceProduct.SelectedIndex + 1)
                            {
                                AddNewRow();

                                grdListProduceProduct.CommitEdit();
                            }
                            else
                            {
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    grdListProduceProduct.SelectedIndex = selectConcumeRow;
                                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[3]);
                                    grdListProduceProduct.Focus();
                                    grdListProduceProduct.BeginEdit();

                                }));
                            }
                        }
                        else
                        {

                            var next = grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1;
                            // Skips collapsed columns but stops at the last column even if that
                            // one is collapsed. Example: from display index 4 with columns 5 and 6
                            // collapsed, next becomes 7.
                            while (next < grdListProduceProduct.Columns.Count - 1 && grdListProduceProduct.Columns[next].Visibility == Visibility.Collapsed)
                            {
                                next += 1;
                            }
                            // If the scan stops at index 21 on a collapsed column, the cursor
                            // returns to column 0 without opening an edit.
                            if (next == 21 && grdListProduceProduct.Columns[next].Visibility == Visibility.Collapsed)
                            {
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[0]);
                                    grdListProduceProduct.Focus();
                                }));
                            }
                            else
                            {
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == next).FirstOrDefault());
                                    grdListProduceProduct.Focus();
                                    grdListProduceProduct.BeginEdit();
                                }));
                            }
                        }
                    }
                    else if (e.Key == Key.Right && grdListProduceProduct.CurrentCell.Column.DisplayIndex > 0)
                    {
                        // Right moves one display position down (index - 1) and opens an edit
                        // there; the condition above keeps it from acting at display index 0.
                        int kek = grdListProduceProduct.CurrentCell.Column.DisplayIndex - 1; ;
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {

                            grdListProduceProduct.Focus();
                            grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.CurrentItem,
                               grdListProduceProduct.Columns.Where(w => w.DisplayIndex == kek).FirstOrDefault());



                            grdListProduceProduct.BeginEdit();

                        }));
                    }
                    else if (e.Key == Key.Left && grdListProduceProduct.CurrentCell.Column.DisplayIndex < grdListProduceProduct.Columns.Count - 1)
                    {
                        // Left on the cell at Entercolcount acts like Enter there but never adds a
                        // row. Before the first Enter, Entercolcount is 0, so Left on display
                        // index 0 takes this path and on the final row only commits the edit.
                        if (grdListProduceProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                        {
                            if (grdListProduceProduct.Items.Count == grdListProduceProduct.SelectedIndex + 1)
                            {

                                grdListProduceProduct.CommitEdit();
                            }
                            else
                            {
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    grdListProduceProduct.SelectedIndex = selectConcumeRow;
                                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[3]);
                                    grdListProduceProduct.Focus();
                                    grdListProduceProduct.BeginEdit();

                                }));
                            }
                        }
                        else
                        {
                            // Otherwise Left moves one display position up (index + 1) and opens
                            // an edit there.
                            int kek = grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1;
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {

                                grdListProduceProduct.Focus();
                                grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.CurrentItem,
                                   grdListProduceProduct.Columns.Where(w => w.DisplayIndex == kek).FirstOrDefault());

                                grdListProduceProduct.BeginEdit();

                            }));
                        }


                    }
                    else if (e.Key == Key.Delete)
                    {

                    }
                }
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }



        #region  ثبت و حذف و ویرایش اجزاء فرمول
        #region  ثبت و حذف و  ویرایش اجزاء
        /// <summary>
        /// Closes this control through the main window host.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                StaticVariable.mainWindows.closeWin(this, true);
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }

        }
        /// <summary>
        /// Saves a new formula only if every check passes, in this order: at least one grid item, a
        /// zero balance, no row with both amounts zero, a store on each non-type-2 row, and a
        /// non-blank title. The first failure shows its message and stops. After SaveProduceSub,
        /// the control is closed and a fresh ucProduceFormul with the same FrmCode is opened, which
        /// starts with one blank row.
        /// </summary>
        private void savein()
        {
            try
            {
                // Balance and row types are refreshed first, since the checks below read
                // txbTarazBrdBes and the saved rows carry their type.
                calculatebedbes();
                calculatetypeproductbedorbes();
                if (grdListProduceProduct.Items.Count == 0)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.NotSelectedAnyItemsToRecord","هیچ کالایی برای ثبت انتخاب نگردیده است"), Lang.ChangLanguage("General.Alarm","توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    if (decimal.Parse(txbTarazBrdBes.Text) == 0)
                    {
                        var controlTr = ListPruduceallP.Where(w => w.ProduceDetail_ProductAndCustomerType != 2 && w.ProduceDetail_StoreID == null).ToList();
                        // A blank row, such as the trailing one AddNewRow appends after Enter on
                        // the last cell of the final row, has both amounts zero and holds up the
                        // save until it is filled or deleted.
                        var ControlZero = ListPruduceallP.Where(w => w.ProduceDetail_TotalAmountBed == 0 && w.ProduceDetail_TotalAmountBes == 0).ToList();

                        if (ControlZero.Count > 0)
                        {
                            string Res = "";
                            foreach (var item in ControlZero)
                            {
                                Res += item.ProduceDetail_ProductAndCustomerCode + "    " + item.ProduceDetail_ProductAndCustomerName + "\n ";
                            }
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.ForProducts","برای کالای") + " \n"
                            + Res + "   "+ Lang.ChangLanguage("Message.DebitOrCreditTo","بدهکاری یا بستانکاری را مشخص کنید")+" ", Lang.ChangLanguage("General.Alarm","توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                            return;
                        }
                        // controlTr lists rows with no StoreID unless they are type 2; store IDs
                        // are written by the store list selection handlers.
                        if (controlTr.Count > 0)
                        {
                            string Res = "";
                            foreach (var item in controlTr)
                            {
                                Res += item.ProduceDetail_ProductAndCustomerCode + "    " + item.ProduceDetail_ProductAndCustomerName + "\n ";
                            }
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.ForProducts","برای کالای") + " \n"
                            + Res + "  "+ Lang.ChangLanguage("Message.WarehouseSelect","انبار کالا را انتخاب کنید")+" ", Lang.ChangLanguage("General.Alarm","توجه"), MessageBoxButton.OK, MessageBoxImage.Information);


                        }
                        else
                        {
                            // A title of only spaces counts as blank because it is trimmed before
                            // the test.
                            if (this.txtTitleFormProduce.Text.Trim() != "")
                            {

                                new InsertEditDeleteProduce().SaveProduceSub(ListPruduceallP, txtTitleFormProduce.Text, null, null);
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded","ثبت با موفقیت انجام گردید"), Lang.ChangLanguage("Header.Message","پیام"), MessageBoxButton.OK, MessageBoxImage.Information);

                                StaticVariable.mainWindows.closeWin(this, true);
                                // The replacement form is built with the one-argument constructor,
                                // so it is a new, empty formula rather than an edit of the one
                                // just saved.
                                ucProduceFormul newratong = new ucProduceFormul(FrmCode);
                                StaticVariable.mainWindows.openWindowModel(newratong);
                            }
                            else
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.DearPleaseEnterTitle","عنوان را وارد کنید") + " \n  ", Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                            }

                        }
                    }
                    else
                    {

                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.DearPleaseCheckTheBalanceGoodsAndServicesProduction","تراز کالا و خدمات مصرفی را با تولیدی بررسی کنید") + " \n    "+ Lang.ChangLanguage("Message.ThankYou","با تشکر"), Lang.ChangLanguage("General.Alarm","توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }

            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }

        }
        /// <summary>
        /// With FrmCode 1 the formula is saved through savein. For any other code the rows are
        /// handed back rather than saved: with more than two grid items, a zero balance and no
        /// blank rows, ListPruduceallP goes to the main window through ChangeObjectCintent and the
        /// control closes. With one or two items the control closes after clearing
        /// ObjextAllSetting, without handing the rows over.
        /// </summary>
        private void btnRegDocument_Click(object sender, RoutedEventArgs e)
        {
            calculatebedbes();
            calculatetypeproductbedorbes();
            if (FrmCode == 1 )
            {
                savein();
            }
            else
            {
                if (grdListProduceProduct.Items.Count > 0)
                {
                    // Example: three items go through the balance and blank-row checks; two items
                    // skip them and close at once.
                    if (grdListProduceProduct.Items.Count > 2)
                    {
                        if (decimal.Parse(txbTarazBrdBes.Text) == 0)
                        {
                            var ControlZero = ListPruduceallP.Where(w => w.ProduceDetail_TotalAmountBed == 0 && w.ProduceDetail_TotalAmountBes == 0).ToList();
                            if (ControlZero.Count > 0)
                            {
                                string Res = "";
                                foreach (var item in ControlZero)
                                {
                                    Res += item.ProduceDetail_ProductAndCustomerCode + "    " + item.ProduceDetail_ProductAndCustomerName + "\n ";
                                }
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.ForProducts", "برای کالای") + " \n"
                                + Res + "   " + Lang.ChangLanguage("Message.DebitOrCreditTo", "بدهکاری یا بستانکاری را مشخص کنید") + " ", "توجه", MessageBoxButton.OK, MessageBoxImage.Information);
                                return;
                            }
                            // ObjextAllSetting is the same shared slot the pick dialogs use to
                            // return their lists, so it is cleared before the rows are passed on.
                            Design.Classes.StaticVariable.mainWindows.ObjextAllSetting = null;
                            Design.Classes.StaticVariable.mainWindows.ChangeObjectCintent(ListPruduceallP);
                            Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                        }
                        else
                        {

                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.DebitAndCreditBalanceShouldZero","تراز بدهکاری و بستانکاری باید صفر شود"), Lang.ChangLanguage("General.Alarm","توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                    }
                    else
                    {
                        Design.Classes.StaticVariable.mainWindows.ObjextAllSetting = null;
                        Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                    }

                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.NotSelectedAnyItemsToRecord","هیچ کالایی برای ثبت انتخاب نگردیده است"), Lang.ChangLanguage("General.Alarm","توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
        }

        /// <summary>
        /// When the store list appears it takes focus and preselects the selected row's
        /// SelectedStore if one is set, otherwise its first entry.
        /// </summary>
        private void lsvStore_Loaded_1(object sender, RoutedEventArgs e)
        {

            try
            {
                ((ListView)sender).Focus();
                if (((ListView)sender).Items.Count > 0)
                {
                    if (grdListProduceProduct.SelectedIndex > -1 && ((csProduceDetail)grdListProduceProduct.SelectedItem).SelectedStore != null)
                    {

                        ((ListView)sender).SelectedItem = ((csProduceDetail)grdListProduceProduct.SelectedItem).SelectedStore;
                    }
                    else
                        ((ListView)sender).SelectedIndex = 0;
                }
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// Copies the chosen store's StoreID and StoreName onto the grid's selected row; savein and
        /// editin later require StoreID on non-type-2 rows. The loop walks a copy of the list, but
        /// the row objects are shared, so the original rows change.
        /// </summary>
        private void lsvStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if (((ListView)sender).SelectedIndex > -1)
            {
                List<csProduceDetail> neww = ListPruduceallP.ToList();
                for (int i = 0; i < neww.Count; i++)
                {
                    if (grdListProduceProduct.SelectedIndex == i)
                    {
                        neww[i].ProduceDetail_StoreID = ((csProduceDetail.StoreProduct)((ListView)sender).SelectedItem).StoreID;
                        neww[i].ProduceDetail_StoreName = ((csProduceDetail.StoreProduct)((ListView)sender).SelectedItem).StoreName;
                    }
                }
            }
        }

        private void m1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The menu item header is set to the translated delete text in
                // grdListProduceProduct_PreviewMouseRightButtonDown. Delete runs only when the
                // header matches that translated text.
                if (((MenuItem)sender).Header.ToString() == Lang.ChangLanguage("General.Delete", "حذف"))
                {
                    var selecteditem = grdListProduceProduct.SelectedItem;
                    // Remove matches by reference and does nothing when no row is selected.
                    ListPruduceallP.Remove(selecteditem as csProduceDetail);
                    grdListProduceProduct.ItemsSource = ListPruduceallP;
                    // Refresh is needed because ItemsSource may already be this same list, in
                    // which case assigning it again shows no change.
                    grdListProduceProduct.Items.Refresh();

                }
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }

        }
        /// <summary>
        /// Asks for a yes/no confirmation and runs editin only on Yes.
        /// </summary>
        private void btnRegDocumentEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor","آیا میخواهید فرمول تولید ویرایش گردد؟"), Lang.ChangLanguage("Header.Message","پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    editin();

                }

            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }

        }

        /// <summary>
        /// Runs the same checks in the same order as savein, then stores the rows with
        /// EditFormolProduce under FrmCode. On success it empties the list and title and closes the
        /// control without opening a new one.
        /// </summary>
        private void editin()
        {
            try
            {
                calculatebedbes();
                calculatetypeproductbedorbes();
                if (grdListProduceProduct.Items.Count == 0)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.NotSelectedAnyItemsToRecord", "هیچ کالایی برای ثبت انتخاب نگردیده است"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {

                    // Parses the text calculatebedbes has just written, so the balance check
                    // reflects the current rows.
                    if (decimal.Parse(txbTarazBrdBes.Text) == 0)
                    {
                        var controlTr = ListPruduceallP.Where(w => w.ProduceDetail_ProductAndCustomerType != 2 && w.ProduceDetail_StoreID == null).ToList();
                        var ControlZero = ListPruduceallP.Where(w => w.ProduceDetail_TotalAmountBed == 0 && w.ProduceDetail_TotalAmountBes == 0).ToList();

                        if (ControlZero.Count > 0)
                        {
                            string Res = "";
                            foreach (var item in ControlZero)
                            {
                                Res += item.ProduceDetail_ProductAndCustomerCode + "    " + item.ProduceDetail_ProductAndCustomerName + "\n ";
                            }
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.ForProducts", "برای کالای") + " \n"
                            + Res + "   " + Lang.ChangLanguage("Message.DebitOrCreditTo", "بدهکاری یا بستانکاری را مشخص کنید") + " ", Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                            return;
                        }
                        if (controlTr.Count > 0)
                        {
                            string Res = "";
                            foreach (var item in controlTr)
                            {
                                Res += item.ProduceDetail_ProductAndCustomerCode + "    " + item.ProduceDetail_ProductAndCustomerName + "\n ";
                            }
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.ForProducts", "برای کالای") + " \n"
                            + Res + "  " + Lang.ChangLanguage("Message.WarehouseSelect", "انبار کالا را انتخاب کنید") + " ", Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);


                        }
                        else
                        {
                            if (txtTitleFormProduce.Text.Trim() != "")
                            {
                                new InsertEditDeleteProduce().EditFormolProduce(FrmCode, ListPruduceallP, txtTitleFormProduce.Text, null, null);
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded", "ویرایش با موفقیت انجام گردید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);
                                // A new empty list is bound so the grid is cleared before the
                                // control closes.
                                ListPruduceallP = new List<csProduceDetail>();

                                grdListProduceProduct.ItemsSource = ListPruduceallP;
                                txtTitleFormProduce.Text = "";
                                StaticVariable.mainWindows.closeWin(this, true);
                            }
                            else
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.DearPleaseEnterTitle", "عنوان را وارد کنید") + " \n  ", Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                            }
                        }
                    }
                    else
                    {

                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.DearPleaseCheckTheBalanceGoodsAndServicesProduction", "تراز کالا و خدمات مصرفی را با تولیدی بررسی کنید") + " \n    " + Lang.ChangLanguage("Message.ThankYou", "با تشکر"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                    }

                }
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }

        }
        /// <summary>
        /// After a Yes confirmation, deletes formula FrmCode. The success message and close happen
        /// only when DeleteFormolProduce returns true; a false result leaves the control open with
        /// no message.
        /// </summary>
        private void btnRegDocumentDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "آیا میخواهید فرمول تولید حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    var DeleteF = new InsertEditDeleteProduce().DeleteFormolProduce(FrmCode);
                    if (DeleteF)
                    {

                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor","حذف با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message","پیام"), MessageBoxButton.OK, MessageBoxImage.Information);

                        StaticVariable.mainWindows.closeWin(this, true);


                    }
                }
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }

        }


        #endregion
        #endregion


        /// <summary>
        /// Fills the shortcut labels and puts the cursor in the title box, from which Enter or Down
        /// moves into the grid.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                shortcutKey();

                txtTitleFormProduce.Focus();
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }

        }

        /// <summary>
        /// Maps a key to an operation through KeyboardShortcut: getKey is called with the key code,
        /// then the switch reads the static KeyOperation. Each operation runs its button's handler
        /// only if that button is visible, so in edit mode, where btnRegDocument is collapsed,
        /// SaveNext does nothing.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {

                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.SaveNext:
                        if (this.btnRegDocument.Visibility == Visibility.Visible)
                            btnRegDocument_Click(sender, e);
                        break;
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.SaveClose:
                        if (this.btnRegDocumentEdit.Visibility == Visibility.Visible)
                            btnRegDocumentEdit_Click(sender, e);
                        break;

                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.DeleteClose:
                        if (btnRegDocumentDelete.Visibility == Visibility.Visible)
                            btnRegDocumentDelete_Click(sender, e);
                        break;

                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.Close:
                        if (this.btnClose.Visibility == Visibility.Visible)
                            btnClose_Click(sender, e);
                        break;


                }

            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }

        }

        /// <summary>
        /// Opens WinChoosePersons on the current rows, saves its window size under grid setting 111
        /// and, after the dialog closes, reads the result from ObjextAllSetting. A null or non-list
        /// value leaves the rows as they are. Otherwise each returned row is copied into a new
        /// csProduceDetail and the copies become the whole of ListPruduceallP.
        /// </summary>
        private void btnCustomeradd_Click(object sender, RoutedEventArgs e)
        {
            DefinitionsWindows.fld_Produce.fld_Forms.WinChoosePersons winchoosepersons = new DefinitionsWindows.fld_Produce.fld_Forms.WinChoosePersons(ListPruduceallP);

            winchoosepersons.ShowDialog();
            // Runs after ShowDialog returns, so the size saved is the one the dialog had when it
            // closed.
            new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(winchoosepersons.Width), Convert.ToInt32(winchoosepersons.Height), 111);

            var list= Design.Classes.StaticVariable.mainWindows.ObjextAllSetting as List<csProduceDetail>;

            List<csProduceDetail> win = new List<csProduceDetail>();
            if (list!=null)
            {
                // The type is recomputed while copying: 2 stays 2; otherwise 3 when Bed is
                // positive, 1 when only Bes is positive, and 3 when both are zero. Unlike
                // calculatetypeproductbedorbes, a row with no amount becomes 3 here.
                var queryNewPofile = (from p in list
                                      select new csProduceDetail
                                      {
                                          ExpireDate = p.ExpireDate,
                                          FinalStoreID = p.FinalStoreID,
                                          FinalStoreName = p.FinalStoreName,
                                          FiSale = p.FiSale,
                                          ProduceDetail_Count = p.ProduceDetail_Count,
                                          ProduceDetail_Description = p.ProduceDetail_Description,
                                          ProduceDetail_Fee = p.ProduceDetail_Fee,
                                          ProduceDetail_ProductAndCustomerType = (p.ProduceDetail_ProductAndCustomerType == 2) ? p.ProduceDetail_ProductAndCustomerType : ((p.ProduceDetail_TotalAmountBed > 0) ? 3 : ((p.ProduceDetail_TotalAmountBes > 0) ? 1 : 3)),
                                          ProduceDetail_ProduceID = p.ProduceDetail_ProduceID,
                                          ProduceDetail_ProductAndCustomerCode = p.ProduceDetail_ProductAndCustomerCode,
                                          ProduceDetail_ProductAndCustomerID = p.ProduceDetail_ProductAndCustomerID,
                                          ProduceDetail_ProductAndCustomerName = p.ProduceDetail_ProductAndCustomerName,
                                          ProduceDetail_StoreID = p.ProduceDetail_StoreID,
                                          ProduceDetail_StoreName = p.ProduceDetail_StoreName,
                                          ProduceDetail_TotalAmountBed = p.ProduceDetail_TotalAmountBed,
                                          ProduceDetail_TotalAmountBes = p.ProduceDetail_TotalAmountBes,
                                          ProduceDetail_Unit = p.ProduceDetail_Unit,
                                          RatioSecondTofirst = p.RatioSecondTofirst,
                                          RatioThirdToSecond = p.RatioThirdToSecond,
                                          row = p.row,
                                          SelectedFinalStore = p.SelectedFinalStore,
                                          SelectedStore = p.SelectedStore,
                                          StroePr = p.StroePr,
                                          unit1 = p.unit1,
                                          unit2 = p.unit2,
                                          unit3 = p.unit3,
                                          UnitOfProductlist = p.UnitOfProductlist,
                                          visible = p.visible


                                      });
                foreach (var item in queryNewPofile)
                {
                    win.Add(item);
                }
                // The dialog's result replaces the list rather than being merged into it.
                ListPruduceallP = win;
                grdListProduceProduct.ItemsSource = null;
                grdListProduceProduct.ItemsSource = ListPruduceallP;
              
                headerbind();

            }
        }
        /// <summary>
        /// Same flow as btnCustomeradd_Click with WinProduceDocumentProduct, opened with 1, an
        /// empty string and the current rows, and its size saved under setting 110. The same copy
        /// and type rule apply to the returned rows.
        /// </summary>
        private void btnProductadd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DefinitionsWindows.fld_Produce.fld_Forms.WinProduceDocumentProduct win = new DefinitionsWindows.fld_Produce.fld_Forms.WinProduceDocumentProduct(1, "", ListPruduceallP);
                win.ShowDialog();
                new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(win.Width), Convert.ToInt32(win.Height), 110);

                var list = Design.Classes.StaticVariable.mainWindows.ObjextAllSetting as List<csProduceDetail>;

                List<csProduceDetail> wi = new List<csProduceDetail>();
                if (list != null)
                {
                    var queryNewPofile = (from p in list
                                          select new csProduceDetail
                                          {
                                              ExpireDate = p.ExpireDate,
                                              FinalStoreID = p.FinalStoreID,
                                              FinalStoreName = p.FinalStoreName,
                                              FiSale = p.FiSale,
                                              ProduceDetail_Count = p.ProduceDetail_Count,
                                              ProduceDetail_Description = p.ProduceDetail_Description,
                                              ProduceDetail_Fee = p.ProduceDetail_Fee,
                                              ProduceDetail_ProductAndCustomerType = (p.ProduceDetail_ProductAndCustomerType == 2) ? p.ProduceDetail_ProductAndCustomerType : ((p.ProduceDetail_TotalAmountBed > 0) ? 3 : ((p.ProduceDetail_TotalAmountBes > 0) ? 1 : 3)),
                                              ProduceDetail_ProduceID = p.ProduceDetail_ProduceID,
                                              ProduceDetail_ProductAndCustomerCode = p.ProduceDetail_ProductAndCustomerCode,
                                              ProduceDetail_ProductAndCustomerID = p.ProduceDetail_ProductAndCustomerID,
                                              ProduceDetail_ProductAndCustomerName = p.ProduceDetail_ProductAndCustomerName,
                                              ProduceDetail_StoreID = p.ProduceDetail_StoreID,
                                              ProduceDetail_StoreName = p.ProduceDetail_StoreName,
                                              ProduceDetail_TotalAmountBed = p.ProduceDetail_TotalAmountBed,
                                              ProduceDetail_TotalAmountBes = p.ProduceDetail_TotalAmountBes,
                                              ProduceDetail_Unit = p.ProduceDetail_Unit,
                                              RatioSecondTofirst = p.RatioSecondTofirst,
                                              RatioThirdToSecond = p.RatioThirdToSecond,
                                              row = p.row,
                                              SelectedFinalStore = p.SelectedFinalStore,
                                              SelectedStore = p.SelectedStore,
                                              StroePr = p.StroePr,
                                              unit1 = p.unit1,
                                              unit2 = p.unit2,
                                              unit3 = p.unit3,
                                              UnitOfProductlist = p.UnitOfProductlist,
                                              visible = p.visible


                                          });
                    foreach (var item in queryNewPofile)
                    {
                        wi.Add(item);
                    }
                    ListPruduceallP = wi;
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = ListPruduceallP;
                   
                    headerbind();

                }
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Same write as lsvStore_SelectionChanged_1 but walks ListPruduceallP itself rather than a
        /// copy; the effect on the rows is the same because they are the same objects.
        /// </summary>
        private void lsvStorep_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if (((ListView)sender).SelectedIndex > -1)
            {
                List<csProduceDetail> neww = ListPruduceallP;
                for (int i = 0; i < neww.Count; i++)
                {
                    if (grdListProduceProduct.SelectedIndex == i)
                    {
                        neww[i].ProduceDetail_StoreID = ((csProduceDetail.StoreProduct)((ListView)sender).SelectedItem).StoreID;
                        neww[i].ProduceDetail_StoreName = ((csProduceDetail.StoreProduct)((ListView)sender).SelectedItem).StoreName;
                    }
                }
            }
        }

        /// <summary>
        /// Focuses the list and selects its first entry; unlike lsvStore_Loaded_1 it does not
        /// restore the row's SelectedStore.
        /// </summary>
        private void lsvStorep_Loaded_1(object sender, RoutedEventArgs e)
        {
            ((ListView)sender).Focus();
            if (((ListView)sender).Items.Count > 0)
                ((ListView)sender).SelectedIndex = 0;
        }
        void gtgloadfp()
        {

            var rorow = grdListProduceProduct.SelectedIndex;
            var datasource = ListPruduceallP;

            grdListProduceProduct.ItemsSource = null;
            grdListProduceProduct.ItemsSource = datasource;
            grdListProduceProduct.SelectedIndex = 0;
            var kek = 2;
            while (kek < grdListProduceProduct.Columns.Count - 1 && grdListProduceProduct.Columns[kek].Visibility == Visibility.Collapsed)
            {
                kek = kek + 1;
            }

            if (kek == 23 && grdListProduceProduct.Columns[kek].Visibility == Visibility.Collapsed)
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[0]);
                    grdListProduceProduct.Focus();
                }));
            }
            else
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == kek).FirstOrDefault());
                    grdListProduceProduct.Focus();
                    grdListProduceProduct.BeginEdit();
                }));
                grdListProduceProduct.SelectedIndex = rorow;
            }
        }

        /// <summary>
        /// Appends a blank row through AddNewRow, the same step that Enter takes on the last cell
        /// of the final row.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddNewRow();
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Enter or Down in the title box moves to the first row at display index 2 and opens an
        /// edit; the key is marked handled so the text box does not act on it. With an empty grid,
        /// Items[0] throws and the exception goes to ClassExceptions.
        /// </summary>
        private void txtTitleFormProduce_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {   
                if (e.Key == Key.Return)
                {
                    grdListProduceProduct.SelectedIndex = 0;
                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.Items[0], grdListProduceProduct.Columns.Where(s => s.DisplayIndex == 2).FirstOrDefault());
                    grdListProduceProduct.Focus();
                    grdListProduceProduct.BeginEdit();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    grdListProduceProduct.SelectedIndex = 0;
                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.Items[0], grdListProduceProduct.Columns.Where(s => s.DisplayIndex == 2).FirstOrDefault());
                    grdListProduceProduct.Focus();
                    grdListProduceProduct.BeginEdit();
                    e.Handled = true;
                }
            }
            catch (Exception exp)
            {

                ClassExceptions.exeption(exp, "");
            }
        }
        #endregion
    }
}
