/*
 * Hosts a customer picker. A search box filters a cached customer list into a DevExpress tree
 * grid, or into a ListView in another mode, and the chosen row is exposed through CustomerCode and
 * a label. The constructor builds the grid through DevSearchCustomer unless a general setting
 * turns it off, applies saved or default column layout, then calls SearchCustomer with the box
 * still empty, which loads lstAllCustomer from ClassFillList. Later typing re-filters that list in
 * memory, and clearing the box reloads it while keeping ticks by Customer_ID. Enter and
 * double-click hand the selection to a host object through reflected Opentab or SelectItem
 * methods, record it locally, or close a hosting ComboBox.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using System.Reflection;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.classes;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.AsanMessageBox;
using System.ComponentModel;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.TranslateLanguage.Classes;

namespace SharedDLL.fld_Control.fld_SearchControl
{
    public partial class ucSearchCustomer : UserControl
    {
        /// <summary>
        /// Second host object for the Enter and double-click paths. When it is a UserControl and
        /// frmPass is not, its Opentab method is invoked by reflection with the customer ID and
        /// NameFamily.
        /// </summary>
        public object frmPass_EditPeople = null;
        /// <summary>
        /// When true, the SelectIsEndAccountOnly option is ignored, so rows for which
        /// GetCustomerParent returns true can still become CustomerCode on selection or
        /// double-click.
        /// </summary>
        public bool IsReport
        {
            get { return _isRport; }
            set { _isRport = value; }
        }
        public bool CurrencyPerson { get; set; }
        /// <summary>
        /// Rows whose Select flag is set. It is rebuilt after every tick change and holds the
        /// same csCustomer instances the grid shows.
        /// </summary>
        public List<csCustomer> lstSelectedCustomers = new List<csCustomer>();
        /// <summary>
        /// The chosen customer. Reset and empty-search paths store a fresh csCustomer, while
        /// treeDevSearchCustomer_SelectedItemChanged stores null when it refuses a row under the
        /// end-account option. The ComboBox close on Enter checks only for null, so an empty
        /// csCustomer still counts there.
        /// </summary>
        public csCustomer CustomerCode = new csCustomer();
        private bool _isRport = false;
        public bool flagLoad { get; set; }
        /// <summary>
        /// Target of the typesearch 2 search path, which binds its results here instead of to the
        /// grid.
        /// </summary>
        private ListView myList = new ListView();
        /// <summary>
        /// Holds the GridControl once DevSearchCustomer replaces the plain object. Every grid
        /// member is reached by casting this field with as GridControl.
        /// </summary>
        public object treeDevSearchCustomer = new object();
        /// <summary>
        /// Passed unchanged to ClassFillList.GetAllCustomer each time the full list is reloaded.
        /// </summary>
        public long? PrimeryFloatCoding = 0;
        RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// In-memory copy of every customer from the last reload. Typed searches filter this list
        /// rather than querying again, and tick state lives on its csCustomer objects.
        /// </summary>
        public List<csCustomer> lstAllCustomer = new List<csCustomer>();
        /// <summary>
        /// Host object for selection hand-off, and its runtime type decides the path. As a
        /// UserControl it gets Opentab with ID and Customer_Coding, and as a Window it gets a
        /// parameterless SelectItem.
        /// </summary>
        public object frmPass { get; set; }
        /// <summary>
        /// When true, selecting a row fills the label text but doesn't switch the label to Visible.
        /// </summary>
        public bool ShowTextbox = false;
        /// <summary>
        /// Picks the SearchCustomer branch. DevSearchCustomer sets 1 for the tree grid, 2 binds to
        /// myList, and any other value makes SearchCustomer and the textbox key forwarding do
        /// nothing.
        /// </summary>
        private int typesearch = 0;
        /// <summary>
        /// Written by IsSortSearch from the SearchSort_WillCustomerSearch option.
        /// </summary>
        private bool IsSort = false;
        /// <summary>
        /// Supplies translated message text for TreeDevSelectCustomer, with the given Persian text
        /// passed as the default.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// The grid must exist before its columns can be read for layout and before SearchCustomer
        /// binds data to it, so the steps below run in that order.
        /// </summary>
        public ucSearchCustomer()
        {

            try
            {
                if (flagLoad)
                    return;
                flagLoad = false;
                InitializeComponent();
                // In the designer the constructor stops after InitializeComponent, so no settings
                // or customer data are read there.
                if (DesignerProperties.GetIsInDesignMode(this))
                    return;

                txtSearchCuName.Focus();
                flagLoad = true;
                // Reads general setting 444 for the current user. A missing row counts as false,
                // and false leads to the grid being built.
                var x = reposit.GetSettingsGeneral(444, SharedClassStatic.USID);
                bool IsSearchList = x?.SettingsGeneral_boolValue ?? false;
                // With the setting off, the tree grid is created and configured. With it on, no
                // grid is built and typesearch keeps its default, so the SearchCustomer call below
                // falls through both of its branches.
                if (!IsSearchList)
                {
                    treeDevSearchCustomer = new GridControl();
                    DevSearchCustomer();


                    // Loads the stored column layout under key 165, the same key
                    // Expander_Collapsed_1 saves with. A result of 0 triggers the default layout
                    // below.
                    var lstGridCustomer_Datatable = new csSettDevGrid().LoadGridSetting((treeDevSearchCustomer as GridControl).Columns.ToList(), 165);

                    if (lstGridCustomer_Datatable == 0)
                    {
                        List<GridSetting> setting = new List<GridSetting>();

                        foreach (var item in (treeDevSearchCustomer as GridControl).Columns.ToList())
                        {
                            GridSetting model = new GridSetting();
                            model.GridSettings_ColumnName = item.Header.ToString();
                            model.GridSettings_DateSet = DateTime.Now;
                            model.GridSettings_Index = item.VisibleIndex;
                            model.GridSettings_ReferID = 165;
                            model.GridSettings_USID = SharedClassStatic.USID;
                            // In the default layout only the selection tick, code, name and
                            // balance columns stay visible. Every other column is hidden both on
                            // the grid and in its setting row.
                            if (item.Name == "colNameFamily" || item.Name == "colCode" || item.Name == "colRemain" || item.Name == "colSelect")
                            {
                                model.GridSettings_Visible = true;
                                item.Visible = true;
                            }
                            else
                            {
                                model.GridSettings_Visible = false;
                                item.Visible = false;
                            }
                            // Columns not yet measured report NaN for ActualWidth, so a width of
                            // 100 is recorded instead.
                            if (double.IsNaN(item.ActualWidth))
                                model.GridSettings_With = 100;
                            else
                                model.GridSettings_With = item.ActualWidth;
                            setting.Add(model);
                        }

                    }
                    // The column list is bound to the live Columns collection, so a change made
                    // through it acts on the grid itself.
                    lsbColumns.ItemsSource = (treeDevSearchCustomer as GridControl).Columns;

                }
                // The box is still empty at this point, so SearchCustomer takes its reload branch
                // and fills lstAllCustomer and the grid for the first time.
                SearchCustomer();
                flagLoad = true;

            }
            catch (Exception ex)
            {
                // A failure anywhere in setup goes to ClassExceptions, and the control stays as
                // far as setup got.
                ClassExceptions.exeption(ex, "");
            }

        }

        #region تابع نمایش دست دوم
        /// <summary>
        /// Builds the tree grid from scratch. It places the grid in docSearchCustomer and adds one
        /// column per csCustomer field, with the editable Select tick first. It then attaches a
        /// self-referencing TreeListView and wires the key, mouse, selection and context-menu
        /// handlers the rest of the control relies on.
        /// </summary>
        private void DevSearchCustomer()
        {
            try
            {
                // Routes SearchCustomer and the textbox key forwarding to the grid code paths.
                typesearch = 1;
                (treeDevSearchCustomer as GridControl).Name = "treeDevSearchCustomer";
                (treeDevSearchCustomer as GridControl).ShowAllTableValuesInFilterPopup = false;
                (treeDevSearchCustomer as GridControl).AllowMRUFilterList = false;
                (treeDevSearchCustomer as GridControl).AllowColumnMRUFilterList = false;
                // Clearing first leaves this grid as the only child of docSearchCustomer, and
                // TreeDevSelectCustomer relies on that when it inspects Children[0].
                docSearchCustomer.Children.Clear();
                docSearchCustomer.Children.Add(treeDevSearchCustomer as GridControl);
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colSelect",
                    Tag = ("General.Select"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("انتخاب"),
                    FieldName = ("Select"),
                    Visible = true
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colCode",
                    Tag = ("General.Code"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("کد"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = ("Code"),
                    Visible = true
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colNameFamily",
                    Tag = ("General.Family"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("نام و نام خانوادگی"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = ("NameFamily"),
                    Visible = true
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colNickName",
                    Tag = ("General.NickName"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("نام مستعار"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = ("Nickname")
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colRemain",
                    Tag = ("General.Remain"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("مانده"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    SortMode = DevExpress.XtraGrid.ColumnSortMode.Value,
                    FieldName = ("Remain")
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colSubscriptionCode",
                    Tag = ("General.SubscriptionCode"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("کد اشتراک"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = ("SubscriptionCode")
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colParent",
                    Tag = ("General.Parent"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("کد سرگروه"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = ("Parent")
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colNationalCode",
                    Tag = ("General.NationalCode"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("کد ملی"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = ("NationalCode")
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colBirthDate",
                    Tag = ("General.BirthDate"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("تاریخ تولد"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    SortMode = DevExpress.XtraGrid.ColumnSortMode.Value,
                    FieldName = ("BirthDate")
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colTel",
                    Tag = ("General.Tel"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("تلفن"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = ("Tel")
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colMobile",
                    Tag = ("General.Mobile"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("موبایل"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = ("Mobile")
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colAddress",
                    Tag = ("General.Address"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("آدرس"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = ("Address")
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colWebSite",
                    Tag = ("General.WebSite"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("آدرس سایت"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = ("WebSite")
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colFax",
                    Tag = ("General.Fax"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("شماره فکس"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = ("Fax")
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colPostalCode",
                    Tag = ("General.PostalCode"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("کد پستی"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = ("PostalCode")
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colRagionCode",
                    Tag = ("General.RagionCode"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("ناحیه پستی"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = ("RagionCode")
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colAccountGroup",
                    Tag = ("General.AccountGroup"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("گروه حساب"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = ("AccountGroup")
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colAccountType",
                    Tag = ("General.AccountType"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("نوع حساب"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = ("AccountType")
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colAccountStatus",
                    Tag = ("General.AccountStatus"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("وضعیت حساب"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = ("AccountStatus")
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colGuruntyDocument",
                    Tag = ("General.GuruntyDocument"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("سند ضمانت"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = ("GuruntyDocument")
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colCustomerGroup",
                    Tag = ("General.CustomerGroup"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("گروه مشتری"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = ("Group")
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colCustomerVisitor",
                    Tag = ("General.CustomerVisitor"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("نام ویزیتور"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = ("VisitorName")
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colVisitorPercent",
                    Tag = ("General.VisitorPercent"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("درصد ویزیتور"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = ("VisitorPercent")
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn()
                {
                    Name = "colDiscountPercent",
                    Tag = ("General.DiscountPercent"),
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = ("درصد تخفیف"),
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = ("DiscountPercent")
                });

                // Only the balance column gets a display format. "#,##" groups thousands, so
                // 1234567 shows as 1,234,567 and a zero balance shows as an empty cell.
                foreach (GridColumn item in (treeDevSearchCustomer as GridControl).Columns)
                {
                    if (item.FieldName == "Remain")
                        item.EditSettings = new DevExpress.Xpf.Editors.Settings.TextEditSettings { DisplayFormat = "#,##" };
                }
                // Rows nest by value. A customer whose Parent equals another customer's Code
                // appears under it, so Code 101001 with Parent 101 sits beneath 101.
                var View = new TreeListView();

                View.TreeDerivationMode = TreeDerivationMode.Selfreference;
                View.ParentFieldName = "Parent";
                View.KeyFieldName = "Code";
                View.Name = "treeListView13";
                // CellValueChanging drives tick spreading, and ColumnHeaderClick drives the invert
                // behaviour of the Select header.
                View.CellValueChanging += View_CellValueChanging;
                View.ColumnHeaderClick += View_ColumnHeaderClick;

                (treeDevSearchCustomer as GridControl).View = View;

                (treeDevSearchCustomer as GridControl).SelectedItemChanged += treeDevSearchCustomer_SelectedItemChanged;
                (treeDevSearchCustomer as GridControl).PreviewKeyDown += treeDevSearchCustomer_PreviewKeyDown;
                (treeDevSearchCustomer as GridControl).MouseDoubleClick += treeDevSearchCustomer_MouseDoubleClick;
                (treeDevSearchCustomer as GridControl).PreviewMouseLeftButtonUp += TreeDevSearch_PreviewMouseLeftButtonUp; ;
                // The menu built here offers expand-all and collapse-all over the whole tree.
                ContextMenu cm = new ContextMenu();
                MenuItem mi = new MenuItem { Header = "باز کردن تمام سطوح" };
                mi.Click += new RoutedEventHandler(expandAllNodes);
                cm.Items.Add(mi);
                (treeDevSearchCustomer as GridControl).ContextMenu = cm;

                MenuItem mi2 = new MenuItem { Header = "بستن تمام سطوح" };
                mi2.Click += new RoutedEventHandler(CollapseAllNodes);
                cm.Items.Add(mi2);
                (treeDevSearchCustomer as GridControl).ContextMenu = cm;

                // When this file exists in the working directory, the grid's menu is replaced by
                // one holding only the recoding item. In that case expand-all and collapse-all are
                // no longer on the grid.
                if (System.IO.File.Exists("techsupport.tk7"))
                {
                    ContextMenu cm2 = new ContextMenu();
                    MenuItem mi3 = new MenuItem { Header = "ست کردن تمام کدینگ حسابداری زیر گروه این حساب " };
                    mi3.Click += Mi_Click;
                    cm2.Items.Add(mi3);
                    (treeDevSearchCustomer as GridControl).ContextMenu = cm2;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Clicking the Select header flips each tick in the rows currently bound, which is the
        /// filtered list rather than lstAllCustomer. With A ticked and B not, A ends unticked and B
        /// ticked.
        /// </summary>
        private void View_ColumnHeaderClick(object sender, DevExpress.Xpf.Grid.ColumnHeaderClickEventArgs e)
        {
            if (e.Column.Name == "colSelect")
            {
                var lst = ((treeDevSearchCustomer as GridControl).ItemsSource as List<csCustomer>);
                foreach (var item in lst)
                {
                    item.Select = !item.Select;
                }
                (treeDevSearchCustomer as GridControl).ItemsSource = null;
                (treeDevSearchCustomer as GridControl).ItemsSource = lst;
                (treeDevSearchCustomer as GridControl).RefreshData();
                (treeDevSearchCustomer as GridControl).UpdateLayout();
                // ItemsSource is cleared and reassigned just before this so the grid rereads the
                // changed ticks. The selection list is then rebuilt from lstAllCustomer, which
                // keeps ticks on rows hidden by the filter.
                lstSelectedCustomers = lstAllCustomer.Where(y => y.Select).ToList();
                // Marking the click handled and disallowing sorting keeps the header click from
                // also sorting by the tick column.
                e.AllowSorting = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Toggles the tick on the selected row, then copies the new state to every bound row whose
        /// code, as text, starts with the selected code. Ticking 101 also ticks 101001 and 1015,
        /// while 10 stays as it was.
        /// </summary>
        private void View_CellValueChanging(object sender, DevExpress.Xpf.Grid.TreeList.TreeListCellValueChangedEventArgs e)
        {
            // The tick is flipped from the row's current value rather than read from the edit
            // event arguments.
            if (!((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).Select)
                ((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).Select = true;
            else
                ((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).Select = false;
            var selectRow = ((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).Code.ToString();
            if (((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).Select)
            {

                // Matching is a string prefix over the bound list only, so rows filtered out by
                // the current search keep their ticks.
                var lst = ((treeDevSearchCustomer as GridControl).ItemsSource as List<csCustomer>).Where(y => y.Code.ToString().StartsWith(selectRow)).ToList();
                foreach (var item in lst)
                {
                    item.Select = true;
                }
            }
            else
            {
                var lst = ((treeDevSearchCustomer as GridControl).ItemsSource as List<csCustomer>).Where(y => y.Code.ToString().StartsWith(selectRow)).ToList();
                foreach (var item in lst)
                {
                    item.Select = false;
                }
            }

            // Rebuilt from the full cached list, so ticks made by prefix spreading and ticked rows
            // hidden by the current filter are included.
            lstSelectedCustomers = lstAllCustomer.Where(y => y.Select).ToList();
            (treeDevSearchCustomer as GridControl).RefreshData();
            (treeDevSearchCustomer as GridControl).UpdateLayout();
        }

        private void TreeDevSearch_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (CustomerCode == null)
            {
                var itm = (sender as GridControl).SelectedItem;
            }
        }

        /// <summary>
        /// Context-menu action that moves each direct child of the selected customer onto a newly
        /// generated accounting coding. Each new coding goes under the same parent as the selected
        /// customer's own coding. Three notices are shown first, then a Yes/No prompt, and only Yes
        /// makes changes.
        /// </summary>
        private void Mi_Click(object sender, RoutedEventArgs e)
        {
            csCustomer selectd = (treeDevSearchCustomer as GridControl).SelectedItem as csCustomer;
            // With no selected row, nothing is shown or changed.
            if (selectd == null)
                return;

            csAsanMessageBox.Show("این گزینه برای نیرو های پشتیبانی است .لطفا برای استفاده حتما با نیروهای پشتیبانی در تماس باشید ", "هشدار", MessageBoxButton.OK);
            csAsanMessageBox.Show("توصیه میکنیم برای استفاده از این گزینه حتما با نیرو های پشتیبانی در تماس باشید ", "", MessageBoxButton.OK);
            csAsanMessageBox.Show("این عمل قابل بازگشت نمی باشد . حتما از داده های خود پشتیبان تهیه نمایید و بقیه کاربان باید از سیستم خارج شوند ", "", MessageBoxButton.OK);

            if (csAsanMessageBox.Show($"آیا می خواهید تمام زیر گروه های حساب {selectd.NameFamily} را با کدینگ حسابداری جدید جایگزین نمایید ؟", "هشدار", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // One data context serves the query, the new codings, the customer updates and the
                // deletions.
                using (AccountingDataContextDataContext TccContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Direct children are customers whose code, minus its last three digits,
                    // equals the selected code. For 101, 101001 matches but 101001001 does not,
                    // and codes shorter than three digits compare as empty text. Rows already on
                    // the selected coding and recycled rows are skipped.
                    List<AccountingDataContext.Customer> itemcustmer = TccContext.Customers.Where(p => (p.Customer_CustomerCode.ToString().Length >= 3 ? p.Customer_CustomerCode.ToString().Substring(0, p.Customer_CustomerCode.ToString().Length - 3) : "") == selectd.Code.ToString() && p.Customer_Coding != selectd.Customer_Coding && (p.Customer_Recycle == false || p.Customer_Recycle == null)).ToList();
                    // The selected customer's coding row supplies the parent, Mahiat and group
                    // values copied into each new coding.
                    var FthCoding = TccContext.Codings.Where(p => p.Coding_Coding == selectd.Customer_Coding).FirstOrDefault();
                    var itmCUcode = new SharedDLL.GetFromSharedDLL.csCustomerAutocode();
                    var instCod = new InsertEditDeleteCoding();
                    var insertEditDeleteCustomer = new InsertEditDeleteCustomer();
                    foreach (var item in itemcustmer)
                    {
                        var itmCoding = TccContext.Codings.Where(p => p.Coding_Coding == item.Customer_Coding).FirstOrDefault();
                        // A fresh coding number is generated under that parent for each child
                        // before the coding is saved.
                        long cc = itmCUcode.Customer_Coding(FthCoding.Coding_Parent);
                        int IdCoding = instCod.SaveCoding(SharedClassStatic.USID, 1, item.Customer_Name + " " + item.Customer_family, cc, FthCoding.Coding_Parent, DateTime.Now, FthCoding.Coding_MahiatId, FthCoding.Coding_GroupId, null, null, 0, TccContext, false);
                        // Only a positive id from SaveCoding counts as success. The customer is
                        // moved to the new coding before the old one is deleted, and a failed save
                        // leaves that child untouched.
                        if (IdCoding > 0)
                        {
                            insertEditDeleteCustomer.ChangeCustomerCoding(item.Customer_ID, cc, TccContext);
                            instCod.DeleteCoding(TccContext, itmCoding.Coding_ID);
                        }
                    }
                }
            }
            //رفت روی فرزند ها و سرگروه ها 
        }
        #endregion

        /// <summary>
        /// The search button runs the same search as typing.
        /// </summary>
        private void btnSearchCu_Click(object sender, RoutedEventArgs e)
        {

            SearchCustomer();
        }
        /// <summary>
        /// Reads the SearchSort_WillCustomerSearch option into the IsSort field and passes failures
        /// to ClassExceptions.
        /// </summary>
        bool IsSortSearch()
        {
            bool Issort = false;
            try
            {
                IsSort = new ClassUserOptions().CheckOption_BooleanValue((int)ClassTools.CalculationMethod.SearchSort_WillCustomerSearch, null);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return Issort;
        }
        /// <summary>
        /// Clears the chosen customer by hiding and emptying the label and storing a fresh
        /// csCustomer. That object is not null, so null checks elsewhere treat it as present.
        /// </summary>
        public void ResetSelect()
        {
            try
            {
                lblSEarchPersonDef.Visibility = Visibility.Collapsed;
                lblSEarchPersonDef.Text = "";
                CustomerCode = new csCustomer();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Refreshes what the picker shows from the search box. Non-empty text filters
        /// lstAllCustomer in memory, and empty text reloads lstAllCustomer from ClassFillList.
        /// typesearch 1 binds the result to the tree grid and typesearch 2 binds it to myList.
        /// </summary>
        public void SearchCustomer()
        {
            try
            {
                if (typesearch == 1)
                {
                    // Trim leaves at least one non-space character here, so the space-split token
                    // lists below have at least one entry and lstsearchText[0] exists.
                    if (txtSearchCuName.Text.Trim() != string.Empty)
                    {
                        // With subscription-code search on, only an exact subscription-code match
                        // counts.
                        if (new ClassUserOptions().CheckOption_BooleanValue((int)ClassTools.CalculationMethod.SearchBy_subscriptionCode, null))
                        {
                            // Arabic yeh and kaf are mapped to their Persian forms, the text is
                            // upper-cased, and the first non-empty space-separated token is used.
                            // For example, "  ab12 x" gives "AB12".
                            string searchText = txtSearchCuName.Text.Replace('ي', 'ی').Replace('ك', 'ک').ToUpper().Split(' ').ToList().Where(w => w != "").ToList().FirstOrDefault();
                            List<csCustomer> list = lstAllCustomer.Where(w => w.SubscriptionCode == searchText).ToList();
                            (treeDevSearchCustomer as GridControl).ItemsSource = null;
                            (treeDevSearchCustomer as GridControl).ItemsSource = list;
                        }
                        else
                        {
                            // Tree-viewer mode searches only leaf customers.
                            if (new ClassUserOptions().CheckOption_BooleanValue((int)ClassTools.CalculationMethod.SearchCustomerWithTreeViewer, null))
                            {
                                List<string> lstsearchText = txtSearchCuName.Text.Replace('ي', 'ی').Replace('ك', 'ک').ToUpper().Split(' ').ToList().Where(w => w != "").ToList();
                                // A leaf is a customer that no other customer names as its Parent.
                                // The check scans the list once per customer, so cost grows with
                                // the square of the list size.
                                List<csCustomer> lstLeafCustomer = lstAllCustomer.Where(

         p => !lstAllCustomer.Any(q => q.Parent == p.Code)).ToList();
                                // Every token, up to six, must appear in the joined text of name,
                                // family, nickname, code, phones, address, national code,
                                // subscription code and group. A seventh or later token is
                                // ignored. Fields are joined with no separator, so "IRE" matches
                                // Name "Ali" plus Family "Rezaei". Results are then shown under
                                // ChildNodesSelector derivation instead of Selfreference.
                                List<csCustomer> list = lstLeafCustomer.Where(

                                    w => (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[0]) &&
                                    (lstsearchText.Count < 2 || (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[1])) &&
                                    (lstsearchText.Count < 3 || (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[2])) &&
                                    (lstsearchText.Count < 4 || (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[3])) &&
                                    (lstsearchText.Count < 5 || (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[4])) &&
                                    (lstsearchText.Count < 6 || (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[5]))
                                    ).ToList();


                                (treeDevSearchCustomer as GridControl).ItemsSource = null;
                                (treeDevSearchCustomer as GridControl).ItemsSource = list;
                                ((treeDevSearchCustomer as GridControl).View as TreeListView).TreeDerivationMode = TreeDerivationMode.ChildNodesSelector;
                            }
                            else
                            {
                                // Uses the same token matching as the tree-viewer path, but over
                                // all customers and with Selfreference nesting restored.
                                List<string> lstsearchText = txtSearchCuName.Text.Replace('ي', 'ی').Replace('ك', 'ک').ToUpper().Split(' ').ToList().Where(w => w != "").ToList();
                                List<csCustomer> list = lstAllCustomer.Where(

                                    w => (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[0]) &&
                                    (lstsearchText.Count < 2 || (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[1])) &&
                                    (lstsearchText.Count < 3 || (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[2])) &&
                                    (lstsearchText.Count < 4 || (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[3])) &&
                                    (lstsearchText.Count < 5 || (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[4])) &&
                                    (lstsearchText.Count < 6 || (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[5]))
                                    ).ToList();
                                (treeDevSearchCustomer as GridControl).ItemsSource = null;
                                (treeDevSearchCustomer as GridControl).ItemsSource = list;

                                ((treeDevSearchCustomer as GridControl).View as TreeListView).TreeDerivationMode = TreeDerivationMode.Selfreference;

                            }

                        }



                    }
                    else
                    {
                        ((treeDevSearchCustomer as GridControl).View as TreeListView).TreeDerivationMode = TreeDerivationMode.Selfreference;
                        // With the box empty, nesting goes back to Selfreference and the full list
                        // is fetched again. The option picks the order: name then code when set,
                        // code then name otherwise.
                        bool SortList = false;
                        SortList = new ClassUserOptions().CheckOption_BooleanValue((int)ClassTools.CalculationMethod.SearchSort_WillCustomerSearch, null);
                        // Ticks are remembered by Customer_ID text before the reload, because the
                        // reload yields new csCustomer objects that start unticked.
                        List<string> listselects = lstAllCustomer.Where(p => p.Select == true).Select(p => p.Customer_ID.ToString()).ToList();

                        if (SortList) //مرتب سازی لیست
                            lstAllCustomer = new ClassFillList().GetAllCustomer(SharedClassStatic.USID, 1, PrimeryFloatCoding).OrderBy(p => p.NameFamily).ThenBy(p => p.Code).ToList();
                        else
                            lstAllCustomer = new ClassFillList().GetAllCustomer(SharedClassStatic.USID, 1, PrimeryFloatCoding).OrderBy(p => p.Code).ThenBy(p => p.NameFamily).ToList();


                        // Re-ticks the reloaded rows whose IDs were ticked. An ID that the reload
                        // no longer returns is simply dropped.
                        List<csCustomer> lst = lstAllCustomer.Where(p => listselects.Contains(p.Customer_ID.ToString())).ToList();
                        foreach (var item in lst)
                        {
                            item.Select = true;
                        }
                        (treeDevSearchCustomer as GridControl).ItemsSource = null;
                        (treeDevSearchCustomer as GridControl).ItemsSource = lstAllCustomer;

                        (treeDevSearchCustomer as GridControl).SelectedItem = null;
                        // After the reload the grid selection and CustomerCode are cleared, so an
                        // earlier choice doesn't carry over.
                        CustomerCode = new csCustomer();
                    }
                }
                else if (typesearch == 2)
                {
                    // The typesearch 2 path mirrors the grid path but binds to myList and has no
                    // tree-viewer or tick handling.
                    if (txtSearchCuName.Text.Trim() != string.Empty)
                    {
                        if (new ClassUserOptions().CheckOption_BooleanValue((int)ClassTools.CalculationMethod.SearchBy_subscriptionCode, null))
                        {
                            string searchText = txtSearchCuName.Text.Replace('ي', 'ی').Replace('ك', 'ک').ToUpper().FirstOrDefault().ToString();
                            List<csCustomer> list = lstAllCustomer.Where(w => w.SubscriptionCode.ToUpper() == searchText).ToList();
                            (treeDevSearchCustomer as GridControl).ItemsSource = null;
                            (treeDevSearchCustomer as GridControl).ItemsSource = list;
                        }
                        else
                        {
                            // Applies the same six-token rule as the grid path, over all
                            // customers.
                            List<string> lstsearchText = txtSearchCuName.Text.Replace('ي', 'ی').Replace('ك', 'ک').ToUpper().Split(' ').ToList().Where(w => w != "").ToList();

                            List<csCustomer> list = lstAllCustomer.Where(

                                    w => (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[0]) &&
                                    (lstsearchText.Count < 2 || (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[1])) &&
                                    (lstsearchText.Count < 3 || (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[2])) &&
                                    (lstsearchText.Count < 4 || (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[3])) &&
                                    (lstsearchText.Count < 5 || (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[4])) &&
                                    (lstsearchText.Count < 6 || (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[5]))
                                    ).ToList();

                            myList.ItemsSource = null;
                            myList.ItemsSource = list;
                        }



                    }
                    else
                    {
                        // Reloads with the same ordering option as the grid path.
                        bool SortList = false;
                        SortList = new ClassUserOptions().CheckOption_BooleanValue((int)ClassTools.CalculationMethod.SearchSort_WillCustomerSearch, null);
                        if (SortList)//مرتب سازی لیست
                            lstAllCustomer = new ClassFillList().GetAllCustomer(SharedClassStatic.USID, 1, PrimeryFloatCoding).OrderBy(p => p.NameFamily).ThenBy(p => p.Code).ToList();
                        else
                            lstAllCustomer = new ClassFillList().GetAllCustomer(SharedClassStatic.USID, 1, PrimeryFloatCoding).OrderBy(p => p.Code).ThenBy(p => p.NameFamily).ToList();

                        myList.ItemsSource = null;
                        myList.ItemsSource = lstAllCustomer;

                        myList.SelectedItem = null;
                        CustomerCode = new csCustomer();
                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Puts keyboard focus in the search box when the control loads.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                txtSearchCuName.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Each text change reruns the whole search, including a full reload whenever the box
        /// becomes empty.
        /// </summary>
        private void txtSearchCuName_TextChanged(object sender, TextChangedEventArgs e)
        {
            SearchCustomer();
        }

        /// <summary>
        /// Lets the user leave the search box. Down moves focus to the grid, Enter runs the grid's
        /// Enter handling with the textbox as sender, and other keys stay in the box.
        /// </summary>
        private void txtSearchCuName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (typesearch == 1)
                {
                    if (e.Key == Key.Down)
                        (treeDevSearchCustomer as GridControl).Focus();
                    else if (e.Key == Key.Enter)
                        treeDevSearchCustomer_PreviewKeyDown(sender, e);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Copies the grid's current row into CustomerCode and the label.
        /// </summary>
        private void treeDevSearchCustomer_SelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            try
            {

                if ((treeDevSearchCustomer as GridControl).SelectedItem != null)
                {
                    var Customercode = (treeDevSearchCustomer as GridControl).SelectedItem as csCustomer;

                    // With SelectIsEndAccountOnly on and IsReport false, a row for which
                    // GetCustomerParent returns true is refused: CustomerCode becomes null and the
                    // label text empties. Otherwise the row becomes CustomerCode and the label
                    // shows NameFamily then Code, such as "Ali Rezaei 101001".
                    bool IsCustomerparent = new GetMonitorCustomer().GetCustomerParent(Customercode.Code);
                    //اگه گزینه انتخاب تماهی شخص باشد و کد انتخاب شده شامل فرزند باشد نباید انتخاب شود
                    if (new ClassUserOptions().CheckOption_BooleanValue((int)ClassTools.CalculationMethod.SelectIsEndAccountOnly, null) && !IsReport)
                    {
                        if (!IsCustomerparent)  //شامل فرزند نمی باشد
                        {
                            var item = (treeDevSearchCustomer as GridControl).SelectedItem as csCustomer;
                            if (!ShowTextbox)
                                lblSEarchPersonDef.Visibility = Visibility.Visible;

                            lblSEarchPersonDef.Text = (item.NameFamily + " " + item.Code).ToString();
                            CustomerCode = item;
                        }

                        else
                        {
                            // The value stored here is null rather than a fresh csCustomer, so
                            // after a refused row the Enter handler won't close a hosting
                            // ComboBox.
                            CustomerCode = null;
                            lblSEarchPersonDef.Text = "";
                        }
                    }
                    else
                    {

                        var item = (treeDevSearchCustomer as GridControl).SelectedItem as csCustomer;
                        if (!ShowTextbox)
                            lblSEarchPersonDef.Visibility = Visibility.Visible;
                        lblSEarchPersonDef.Text = (item.NameFamily + " " + item.Code).ToString();
                        CustomerCode = item;
                    }


                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Keyboard handling for the grid, also reached from the search box on Enter.
        /// </summary>
        private void treeDevSearchCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // On Enter the hosts are tried in order: frmPass as a UserControl, then
                // frmPass_EditPeople as a UserControl, otherwise the double-click logic.
                var NewCustomerControl = frmPass as UserControl;
                var NewCustomerVisitorControl = frmPass_EditPeople as UserControl;

                if ((treeDevSearchCustomer as GridControl).SelectedItem != null && NewCustomerControl != null)
                {

                    // Opentab is looked up by name at run time, and if the host has no public
                    // Opentab nothing happens.
                    MethodInfo method = frmPass.GetType().GetMethod("Opentab");

                    if (method != null)
                    {
                        // This host receives the ID and the Customer_Coding.
                        method.Invoke(frmPass, new object[] { ((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).ID, ((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).Customer_Coding });
                    }
                }
                else if ((treeDevSearchCustomer as GridControl).SelectedItem != null && NewCustomerVisitorControl != null)
                {
                    MethodInfo method = frmPass_EditPeople.GetType().GetMethod("Opentab");

                    if (method != null)
                    {
                        // This host receives the ID and NameFamily instead of the coding.
                        method.Invoke(frmPass_EditPeople, new object[] { ((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).ID, ((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).NameFamily });
                    }
                }

                else
                {
                    // The double-click handler doesn't read its arguments, so null sender and args
                    // can be passed.
                    treeDevSearchCustomer_MouseDoubleClick(null, null);
                    // When the control sits inside a ComboBoxItem and CustomerCode isn't null, the
                    // ComboBox moves to index 1 and its dropdown closes.
                    if ((this.Parent is ComboBoxItem))
                    {
                        ComboBox comboBox = (((this.Parent as ComboBoxItem).Parent as ComboBox));
                        if (CustomerCode != null)
                        {
                            comboBox.SelectedIndex = 1;
                            comboBox.IsDropDownOpen = false;
                        }
                    }
                }

            }
            else if (e.Key == Key.Up && (sender as GridControl).View.FocusedRowHandle == 0)
            {
                // Up on the first row, row handle 0, returns focus to the search box.
                txtSearchCuName.Focus();
            }
            else if (e.Key != Key.Up && e.Key != Key.Down && e.Key != Key.Right && e.Key != Key.Left && e.Key != Key.LeftCtrl && e.Key != Key.RightCtrl)
            {
                // Any key other than the arrows and Ctrl sends focus back to the search box, so
                // typing goes on in the search.
                txtSearchCuName.Focus();
            }
            else if (e.Key == Key.Left)
            {
                // Left opens the current row if it is closed, then moves the selection to its
                // first child.
                if (Is_Expanded_Current_Row())
                {
                    Goto_firstChild();
                }
                else
                {
                    Expand_Current_Row();
                    Goto_firstChild();
                }
                // Marking the key handled stops the grid's own Left or Right handling from running
                // afterwards.
                e.Handled = true;
            }
            else if (e.Key == Key.Right)
            {
                // Right closes the current row if it is open, and otherwise closes its parent.
                if (Is_Expanded_Current_Row())
                {
                    Collapse_Current_Row();
                }
                else
                {
                    Collapse_Parent_Row();
                }
                e.Handled = true;
            }



        }

        /// <summary>
        /// Flips the expand state of the first selected row. The double-click handler uses it for
        /// rows refused under the end-account option.
        /// </summary>
        private void Expnad_Collapse_Row()
        {
            int[] hndl = (treeDevSearchCustomer as GridControl).GetSelectedRowHandles();
            var node = ((treeDevSearchCustomer as GridControl).View as TreeListView).GetNodeByRowHandle(hndl[0]);
            if (node.IsExpanded)
                ((treeDevSearchCustomer as GridControl).View as TreeListView).CollapseNode(hndl[0]);
            else
                ((treeDevSearchCustomer as GridControl).View as TreeListView).ExpandNode(hndl[0]);
        }
        /// <summary>
        /// Acts on the first selected row only, and does nothing when no row is selected.
        /// </summary>
        private void Expand_Current_Row()
        {
            int[] hndl = (treeDevSearchCustomer as GridControl).GetSelectedRowHandles();
            if (!hndl.Any())
                return;
            var node = ((treeDevSearchCustomer as GridControl).View as TreeListView).GetNodeByRowHandle(hndl[0]);
            ((treeDevSearchCustomer as GridControl).View as TreeListView).ExpandNode(hndl[0]);
        }

        private void Collapse_Current_Row()
        {
            int[] hndl = (treeDevSearchCustomer as GridControl).GetSelectedRowHandles();
            if (!hndl.Any())
                return;
            var node = ((treeDevSearchCustomer as GridControl).View as TreeListView).GetNodeByRowHandle(hndl[0]);
            ((treeDevSearchCustomer as GridControl).View as TreeListView).CollapseNode(hndl[0]);
        }

        /// <summary>
        /// Returns false when no row is selected. Left then calls Expand_Current_Row and
        /// Goto_firstChild, and both return without doing anything.
        /// </summary>
        private bool Is_Expanded_Current_Row()
        {
            int[] hndl = (treeDevSearchCustomer as GridControl).GetSelectedRowHandles();
            if (!hndl.Any())
                return false;

            var node = ((treeDevSearchCustomer as GridControl).View as TreeListView).GetNodeByRowHandle(hndl[0]);
            return node.IsExpanded;
        }

        /// <summary>
        /// For a root row ParentNode is null, so nothing is collapsed.
        /// </summary>
        private void Collapse_Parent_Row()
        {
            int[] hndl = (treeDevSearchCustomer as GridControl).GetSelectedRowHandles();
            if (!hndl.Any())
                return;
            var node = ((treeDevSearchCustomer as GridControl).View as TreeListView).GetNodeByRowHandle(hndl[0]);
            if (node.ParentNode != null)
                ((treeDevSearchCustomer as GridControl).View as TreeListView).CollapseNode(node.ParentNode.RowHandle);
        }

        /// <summary>
        /// Selecting the first child raises SelectedItemChanged, so the label and CustomerCode
        /// follow the move.
        /// </summary>
        private void Goto_firstChild()
        {
            int[] hndl = (treeDevSearchCustomer as GridControl).GetSelectedRowHandles();
            if (!hndl.Any())
                return;
            var node = ((treeDevSearchCustomer as GridControl).View as TreeListView).GetNodeByRowHandle(hndl[0]);

            if (node.HasChildren)
            {
                (treeDevSearchCustomer as GridControl).SelectedItem = (node.Nodes[0].Content as csCustomer);
            }
        }

        /// <summary>
        /// Saves the current column layout under key 165, which the constructor loads on the next
        /// start.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            new csSettDevGrid().SaveGridSetting((treeDevSearchCustomer as GridControl).Columns.ToList(), 165);
        }

        /// <summary>
        /// Hands the current row to a host or records it locally. Hosts are tried in the same order
        /// as on Enter, with two more cases: a Window host gets SelectItem, and with no host the
        /// label and CustomerCode are set here.
        /// </summary>
        private void treeDevSearchCustomer_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var NewCustomerControl = frmPass as UserControl;
                var NewCustomerVisitorControl = frmPass_EditPeople as UserControl;
                // frmPass is tested as a UserControl first, so the Window case is reached only
                // when frmPass isn't a UserControl and frmPass_EditPeople isn't one either.
                var fm = frmPass as Window;
                if ((treeDevSearchCustomer as GridControl).SelectedItem != null && NewCustomerControl != null)
                {

                    MethodInfo method = frmPass.GetType().GetMethod("Opentab");

                    if (method != null)
                    {
                        method.Invoke(frmPass, new object[] { ((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).ID, ((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).Customer_Coding });
                    }
                }
                else if ((treeDevSearchCustomer as GridControl).SelectedItem != null && NewCustomerVisitorControl != null)
                {
                    MethodInfo method = frmPass_EditPeople.GetType().GetMethod("Opentab");

                    if (method != null)
                    {
                        method.Invoke(frmPass_EditPeople, new object[] { ((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).ID, ((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).NameFamily });
                    }
                }
                else if ((treeDevSearchCustomer as GridControl).SelectedItem != null && fm != null)
                {
                    var Customercode = (treeDevSearchCustomer as GridControl).SelectedItem as csCustomer;

                    // With SelectIsEndAccountOnly on and IsReport false, a row for which
                    // GetCustomerParent returns true isn't handed over, and its node is expanded
                    // or collapsed instead.
                    bool IsCustomerparent = new GetMonitorCustomer().GetCustomerParent(Customercode.Code);
                    //اگه گزینه انتخاب تماهی شخص باشد و کد انتخاب شده شامل فرزند باشد نباید انتخاب شود
                    if (new ClassUserOptions().CheckOption_BooleanValue((int)ClassTools.CalculationMethod.SelectIsEndAccountOnly, null) && !IsReport)
                    {
                        if (!IsCustomerparent)  //شامل فرزند نمی باشد
                        {
                            // SelectItem is called without arguments. This branch doesn't set
                            // CustomerCode, so the host sees whatever
                            // treeDevSearchCustomer_SelectedItemChanged stored.
                            MethodInfo method = frmPass.GetType().GetMethod("SelectItem");

                            if (method != null)
                                method.Invoke(frmPass, new object[] { });
                        }


                        if (new ClassUserOptions().CheckOption_BooleanValue((int)ClassTools.CalculationMethod.SelectIsEndAccountOnly, null) && !IsReport && IsCustomerparent)
                        {
                            Expnad_Collapse_Row();
                        }
                    }
                    else
                    {
                        // With the option off or IsReport set, every row is handed over.
                        MethodInfo method = frmPass.GetType().GetMethod("SelectItem");
                        if (method != null)
                            method.Invoke(frmPass, new object[] { });
                    }
                }
                else if ((treeDevSearchCustomer as GridControl).SelectedItem != null)
                {
                    // With no host, the option on and IsReport false, a row for which
                    // GetCustomerParent returns false becomes CustomerCode, and a refused row is
                    // opened or closed. With the option off this branch changes nothing, since the
                    // selection handler has already recorded the row.
                    var Customercode = (treeDevSearchCustomer as GridControl).SelectedItem as csCustomer;

                    bool IsCustomerparent = new GetMonitorCustomer().GetCustomerParent(Customercode.Code);
                    //اگه گزینه انتخاب تماهی شخص باشد و کد انتخاب شده شامل فرزند باشد نباید انتخاب شود
                    if (new ClassUserOptions().CheckOption_BooleanValue((int)ClassTools.CalculationMethod.SelectIsEndAccountOnly, null) && !IsReport)
                    {
                        if (!IsCustomerparent)  //شامل فرزند نمی باشد
                        {
                            var item = (treeDevSearchCustomer as GridControl).SelectedItem as csCustomer;
                            if (!ShowTextbox)
                                lblSEarchPersonDef.Visibility = Visibility.Visible;

                            lblSEarchPersonDef.Text = (item.NameFamily + " " + item.Code).ToString();
                            CustomerCode = item;
                        }


                        if (new ClassUserOptions().CheckOption_BooleanValue((int)ClassTools.CalculationMethod.SelectIsEndAccountOnly, null) && !IsReport && IsCustomerparent)
                        {
                            Expnad_Collapse_Row();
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
        /// Selects a customer by Customer_ID in whichever control docSearchCustomer shows, and
        /// returns that customer. The lookup is made in lstAllCustomer.
        /// </summary>
        public csCustomer TreeDevSelectCustomer(int idcustomer)
        {
            var Customer = lstAllCustomer.Where(w => w.Customer_ID == idcustomer).FirstOrDefault();
            try
            {
                // An ID missing from the cached list shows a no-access message and returns null,
                // and the current selection stays as it was.
                if (Customer == null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.CanCashReciveDocument", "شما دسترسی به فاکتورهای این شخص را ندارید"), Lang.ChangLanguage("", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return null;
                }
                // The first child of docSearchCustomer decides which control is updated.
                if (docSearchCustomer.Children[0] is ListView)
                {
                    (docSearchCustomer.Children[0] as ListView).SelectedItem = Customer;
                    CustomerCode = Customer;
                }
                else
                {
                    (treeDevSearchCustomer as GridControl).SelectedItem = Customer;
                    // This label text joins Name and Family separately, not the NameFamily used by
                    // the selection handlers.
                    lblSEarchPersonDef.Text = Customer.Name + " " + Customer.Family + " " + Customer.Code;

                    (docSearchCustomer.Children[0] as GridControl).SelectedItem = Customer;
                    CustomerCode = Customer;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // The customer found is returned even if updating the controls threw.
            return Customer;

        }




        /// <summary>
        /// Collapse-all action for the grid's context menu.
        /// </summary>
        private void CollapseAllNodes(object sender, RoutedEventArgs e)
        {
            try
            {
                ((treeDevSearchCustomer as GridControl).View as TreeListView).CollapseAllNodes();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Expand-all action for the grid's context menu.
        /// </summary>
        private void expandAllNodes(object sender, RoutedEventArgs e)
        {
            try
            {
                ((treeDevSearchCustomer as GridControl).View as TreeListView).ExpandAllNodes();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
