/*
 * Lets a user find and pick a customer from an in-memory list, shown either as a DevExpress tree
 * grid that nests rows by Parent and Code or as a plain WPF ListView, chosen in the constructor by
 * general setting 444. Typing in txtSearchCuName reruns SearchCustomer, which filters
 * lstAllCustomer by up to six space-separated tokens, while an empty box reloads that list from
 * the database through ClassFillList. Selecting a row fills lblSEarchPersonDef and CustomerCode;
 * Return or double-click either calls Opentab or SelectItem by reflection on the host object in
 * frmPass or frmPass_EditPeople, or keeps the pick inside this control. The field typesearch, set
 * by the view builder, tells the handlers which view is live, so a view must be built before
 * SearchCustomer can do anything. A context-menu command, attached only when a marker file exists,
 * also reassigns the accounting codings of a customer's sub-accounts in the database.
 */
using AccountingDataContext;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Dynamic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using DevExpress.Xpf.Grid;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.DatabaseContext;
using System.Windows.Shapes;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.DocumentEngine.InsertOperation;

namespace SharedDLL.fld_Control.fld_SearchControl
{
    /// <summary>
    /// Interaction logic for UCSearchPeopel.xaml
    /// </summary>
    public partial class UCSearchPeopel : UserControl
    {
        /// <summary>
        /// When true, option 459's rule is bypassed in SelectedItemChanged and in the tree
        /// double-click handler, so a row for which GetCustomerParent returns true can still become
        /// the pick.
        /// </summary>
        public bool IsReport
        {
            get => _isRport;
            set => _isRport = value;
        }

        /// <summary>
        /// Currently picked customer, read by hosts. Three states occur: a real row from the view;
        /// an empty csCustomer after ResetSelect, TreeDevSelect, RefreshGrid_fromDb or an empty
        /// list-mode search; and null when option 459 rejects a tree row or when a list-mode lookup
        /// by ID finds nothing in the cache. Callers should check for null as well as for an empty
        /// object.
        /// </summary>
        public csCustomer CustomerCode = new csCustomer();
        bool _isRport = false;
        /// <summary>
        /// Row list used only in list mode (typesearch 2); ListViewSearchCustomer gives it its
        /// GridView and event handlers and places it in docSearchCustomer.
        /// </summary>
        ListView myList = new ListView();
        /// <summary>
        /// Holds a DevExpress GridControl only in tree mode; in list mode it stays a plain object,
        /// so every cast of it to GridControl yields null there. The tree-specific methods below
        /// assume tree mode.
        /// </summary>
        object treeDevSearchCustomer = new object();
        /// <summary>
        /// Second host tried by the Return and double-click handlers: when it is a UserControl and
        /// frmPass is not, its public Opentab method is called with the row's ID and NameFamily.
        /// Only the method name is looked up, and a missing method is skipped.
        /// </summary>
        public object frmPass_EditPeople ;
        /// <summary>
        /// First host tried by the Return and double-click handlers: as a UserControl it gets
        /// Opentab(ID, Customer_Coding); as a Window it gets SelectItem() with no arguments.
        /// Methods are found by name at run time, so a host without them is skipped.
        /// </summary>
        public object frmPass { get; set; }
        public bool OnlyPrimaryFloatCustomer { get; set; }
        /// <summary>
        /// Passed as the third argument of ClassFillList.GetAllCustomer on every database reload.
        /// It only takes effect at the next reload (empty search box or RefreshGrid_fromDb), since
        /// typed searches merely filter the cached list.
        /// </summary>
        public long? PrimeryFloatCoding = 0;
        public bool CurrencyPerson { get; set; }
        /// <summary>
        /// Becomes true during construction once InitializeComponent has run outside the designer;
        /// in the designer it stays false.
        /// </summary>
        public bool flagLoad { get; set; }
        /// <summary>
        /// Used by the constructor to read general settings 444 and 1522 for the current user id in
        /// SharedClassStatic.USID.
        /// </summary>
        RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// In-memory customer cache. It is replaced from the database only when the search box is
        /// empty (SearchCustomer, RefreshGrid_fromDb, dataGridSearchCustomer); typed searches
        /// filter this list without querying again, and TreeDevSelectCustomer and the list-mode
        /// selection handlers look customers up in it. Being public, hosts can read or replace it.
        /// </summary>
        public List<csCustomer> lstAllCustomer = new List<csCustomer>();
        /// <summary>
        /// When true, picking a customer still writes lblSEarchPersonDef.Text but no longer makes
        /// the label visible; ResetSelect hides the label either way.
        /// </summary>
        public bool ShowTextbox= false;
        /// <summary>
        /// View mode: 0 until a view is built (as in the designer), 1 for the DevExpress tree grid,
        /// 2 for the ListView. SearchCustomer and txtSearchCuName_PreviewKeyDown branch on it and
        /// do nothing in mode 0.
        /// </summary>
        int typesearch = 0;
        /// <summary>
        /// When true, Address is left out of the text that SearchCustomer matches tokens against.
        /// </summary>
        bool isNOTSearchAddress = false;
        bool IsSort = false;
        /// <summary>
        /// Translates the message TreeDevSelectCustomer shows when the requested customer is not in
        /// the cache.
        /// </summary>
        TranslateLanguage.Classes.csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Builds one of the two views and loads the initial list. Order matters: the view builder
        /// sets typesearch and, in tree mode, creates the columns that the grid-settings load and
        /// the column chooser need, and SearchCustomer runs last so the empty search box triggers
        /// the first database load into lstAllCustomer. Exceptions are passed to
        /// ClassExceptions.exeption and not rethrown, so a failure can leave a partly built
        /// control.
        /// </summary>
        public UCSearchPeopel()
        {
            try
            {
                if (flagLoad) return;
                flagLoad = false;
                InitializeComponent();
                // In the designer nothing else runs: no view is built, typesearch stays 0 and no
                // database access happens.
                if ( DesignerProperties.GetIsInDesignMode(this)) return;
                txtSearchCuName.Focus();
                flagLoad = true;

                // General setting 444 chooses the view; a missing setting or a null value counts
                // as false, which selects the DevExpress tree grid.
                bool RepCustGroup = (reposit.GetSettingsGeneral(444, SharedClassStatic.USID)?.SettingsGeneral_boolValue ?? false);

                SettingsGeneral isNOTSearchAddressFlag = reposit.GetSettingsGeneral(1522, SharedClassStatic.USID);
                // Ends up true only when setting 1522 exists and its value is true; a missing row
                // or null value keeps Address searchable.
                isNOTSearchAddress = isNOTSearchAddressFlag?.SettingsGeneral_boolValue == true
                    ? isNOTSearchAddressFlag.SettingsGeneral_boolValue ?? false
                    : false;

                if (RepCustGroup == false)
                {
                    // The GridControl must exist before DevSearchCustomer runs, because that
                    // method casts this field and fills it with columns.
                    treeDevSearchCustomer = new GridControl();
                    DevSearchCustomer();

                    // Applies column settings saved under grid key 76 to these columns; a return
                    // of 0 leads to building and saving a default layout below.
                    var tt = new csSettDevGrid().LoadGridSetting((treeDevSearchCustomer as GridControl).Columns.ToList(), 76);
                    if (tt == 0)
                    {
                        List<GridSetting> lsGridSetting = new List<GridSetting>();
                        // Default layout: every column is recorded with its header text, visible
                        // index and width for the current user, and only the code, name and
                        // balance columns are shown. colRemain exists only when user option 21
                        // allowed it in DevSearchCustomer, so without it just two columns are
                        // visible.
                        foreach (GridColumn setgrid in (treeDevSearchCustomer as GridControl).Columns.ToList())
                        {
                            GridSetting othersetting = new GridSetting();
                            othersetting.GridSettings_ColumnName = setgrid.Header.ToString();
                            othersetting.GridSettings_DateSet = DateTime.Now;
                            othersetting.GridSettings_Index = setgrid.VisibleIndex;
                            othersetting.GridSettings_ReferID = 76;
                            othersetting.GridSettings_USID = SharedClassStatic.USID;

                            if (setgrid.Name == "colNameFamily" || setgrid.Name == "colCode" || setgrid.Name == "colRemain")
                            {
                                othersetting.GridSettings_Visible = true;
                                setgrid.Visible = true;
                            }
                            else
                            {
                                othersetting.GridSettings_Visible = false;
                                setgrid.Visible = false;

                            }


                            // A column whose ActualWidth is NaN is stored with width 100;
                            // otherwise its measured width is kept.
                            if (double.IsNaN(setgrid.ActualWidth))
                                othersetting.GridSettings_With = 100;
                            else
                                othersetting.GridSettings_With = setgrid.ActualWidth;

                            lsGridSetting.Add(othersetting);
                        }

                        // Persisted so later loads under key 76 can find saved settings.
                        new csSettDevGrid().SaveSettingsDataGridDefault(lsGridSetting);

                    }
                    // Binds the live column collection to lsbColumns inside the expander, where
                    // columns can be shown or hidden; Expander_Collapsed_1 saves their state when
                    // it closes.
                    lsbColumns.ItemsSource = (treeDevSearchCustomer as GridControl).Columns;
                }
                else
                {

                    // List mode: a simpler ListView replaces the tree and the column expander is
                    // hidden.
                    ListViewSearchCustomer();
                }

                // The search box is empty at this point, so this loads lstAllCustomer from the
                // database and fills whichever view was built.
                SearchCustomer();
                flagLoad = true;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Builds list mode: sets typesearch to 2, hides the column expander and fills
        /// docSearchCustomer with myList showing code, name, customer group and balance. Only those
        /// four fields are displayed, though searches also match other fields such as phone numbers
        /// and address.
        /// </summary>
        void ListViewSearchCustomer()
        {
            try
            {
                typesearch = 2;
                // The expander holds the tree grid's column chooser, which has no meaning for this
                // ListView.
                ExapanSearchCustomer.Visibility = Visibility.Collapsed;
                GridView gridView = new GridView();
                gridView.AllowsColumnReorder = true;
                gridView.ColumnHeaderToolTip = "treeDevSearchCustomer";
                GridViewColumn CodeColumn = new GridViewColumn();
                CodeColumn.DisplayMemberBinding = new Binding("Code");
                CodeColumn.HeaderStringFormat = "General.Code";
                CodeColumn.Header = "کد";
                CodeColumn.Width = 100;
                gridView.Columns.Add(CodeColumn);
                GridViewColumn NameFamily = new GridViewColumn();
                NameFamily.DisplayMemberBinding = new Binding("NameFamily");
                NameFamily.HeaderStringFormat = "General.Family";
                NameFamily.Header = "نام و نام خانوادگی";
                NameFamily.Width = 100;
                gridView.Columns.Add(NameFamily);
                GridViewColumn CustomerGroup = new GridViewColumn();
                CustomerGroup.DisplayMemberBinding = new Binding("Group");
                CustomerGroup.HeaderStringFormat = "General.CustomerGroup";
                CustomerGroup.Header = "گروه مشتری";
                CustomerGroup.Width = 100;
                gridView.Columns.Add(CustomerGroup);
                // The balance column uses a cell template instead of DisplayMemberBinding so the
                // header can be a stretched, bottom-aligned GridViewColumnHeader and the value can
                // carry a number format.
                GridViewColumn Remain = new GridViewColumn();
                GridViewColumnHeader RemainGridViewColumnHeader = new GridViewColumnHeader();
                RemainGridViewColumnHeader.Content = "مانده";
                RemainGridViewColumnHeader.Width = 100;
                RemainGridViewColumnHeader.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Stretch;
                RemainGridViewColumnHeader.VerticalContentAlignment = System.Windows.VerticalAlignment.Bottom;
                RemainGridViewColumnHeader.VerticalAlignment = System.Windows.VerticalAlignment.Bottom;
                Remain.Header = RemainGridViewColumnHeader;
                Binding RemainBindig = new Binding();
                RemainBindig.Mode = BindingMode.OneWay;
                RemainBindig.Path = new PropertyPath("Remain");
                // Format #,## groups thousands and rounds away decimals: 1234567.6 shows as
                // 1,234,568 and -1500 as -1,500, while 0 shows as an empty cell because the format
                // has only optional digits.
                RemainBindig.StringFormat = "#,##";
                DataTemplate RemainDataTemplate = new DataTemplate();
                FrameworkElementFactory RemainFrameworkElementFactory = new FrameworkElementFactory(typeof(TextBlock));
                RemainFrameworkElementFactory.SetValue(TextBlock.TextProperty, RemainBindig);
                RemainDataTemplate.VisualTree = new FrameworkElementFactory(typeof(Grid));
                RemainDataTemplate.VisualTree.AppendChild(RemainFrameworkElementFactory);
                Remain.CellTemplate = RemainDataTemplate;
                gridView.Columns.Add(Remain);


                myList.View = gridView;
                myList.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                myList.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                // The same handlers are reached when txtSearchCuName_PreviewKeyDown forwards
                // Return to the list.
                myList.SelectionChanged += MyListView_SelectionChanged;
                myList.PreviewKeyDown += MyListView_PreviewKeyDown;
                myList.MouseDoubleClick += MyListView_MouseDoubleClick;

                // The panel is cleared first so exactly one view sits in docSearchCustomer;
                // TreeDevSelect and TreeDevSelectCustomer read Children[0] to tell the modes
                // apart.
                docSearchCustomer.Children.Clear();
                docSearchCustomer.Children.Add(myList);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Builds a plain WPF DataGrid view with columns users cannot reorder, and fills it in one
        /// pass. Unlike SearchCustomer it does not set typesearch, always searches Address, leaves
        /// SubscriptionCode and Group out of the matched text, and on an empty box reloads sorted
        /// by name then code without consulting option 450.
        /// </summary>
        void dataGridSearchCustomer()
        {

            DataGrid myDataGrid = new DataGrid();
            myDataGrid.Columns.Add(new DataGridTextColumn { CanUserReorder=false, Binding = new Binding("NameFamily"), HeaderStringFormat = "General.Family", Header = "نام و نام خانوادگی" });
            myDataGrid.Columns.Add(new DataGridTextColumn { CanUserReorder = false, Binding = new Binding("NickName"), HeaderStringFormat = "General.NickName", Header = "نام مستعار" });
            myDataGrid.Columns.Add(new DataGridTextColumn { CanUserReorder = false, Binding = new Binding("Code"), HeaderStringFormat = "General.Code", Header = "کد" });
            // User option 21 controls the balance column; a null option counts as true, so the
            // column appears unless the option is explicitly off.
            if (new ClassUserOptions().UserOption_boolValue(21) ?? true)
            {
                myDataGrid.Columns.Add(new DataGridTextColumn { CanUserReorder = false, Binding = new Binding("Remain"), HeaderStringFormat = "General.Remain", Header = "مانده" });
            }
            myDataGrid.Columns.Add(new DataGridTextColumn { CanUserReorder = false, Binding = new Binding("Parent"), HeaderStringFormat = "General.Parent", Header = "کد سرگروه" });
            myDataGrid.Columns.Add(new DataGridTextColumn { CanUserReorder = false, Binding = new Binding("NationalCode"), HeaderStringFormat = "General.NationalCode", Header = "کد ملی" });
            myDataGrid.Columns.Add(new DataGridTextColumn { CanUserReorder = false, Binding = new Binding("BirthDate"), HeaderStringFormat = "General.BirthDate", Header = "تاریخ تولد" });
            myDataGrid.Columns.Add(new DataGridTextColumn { CanUserReorder = false, Binding = new Binding("Tel"), HeaderStringFormat = "General.Tel", Header = "تلفن" });
            myDataGrid.Columns.Add(new DataGridTextColumn { CanUserReorder = false, Binding = new Binding("Mobile"), HeaderStringFormat = "General.Mobile", Header = "موبایل" });
            myDataGrid.Columns.Add(new DataGridTextColumn { CanUserReorder = false, Binding = new Binding("Address"), HeaderStringFormat = "General.Address", Header = "آدرس" });
            myDataGrid.Columns.Add(new DataGridTextColumn { CanUserReorder = false, Binding = new Binding("WebSite"), HeaderStringFormat = "General.WebSite", Header = "آدرس سایت" });
            myDataGrid.Columns.Add(new DataGridTextColumn { CanUserReorder = false, Binding = new Binding("Fax"), HeaderStringFormat = "General.Fax", Header = "فکس" });
            myDataGrid.Columns.Add(new DataGridTextColumn { CanUserReorder = false, Binding = new Binding("PostalCode"), HeaderStringFormat = "General.PostalCode", Header = "کد پستی" });
            myDataGrid.Columns.Add(new DataGridTextColumn { CanUserReorder = false, Binding = new Binding("RagionCode"), HeaderStringFormat = "General.RagionCode", Header = "ناحیه پستی" });
            myDataGrid.Columns.Add(new DataGridTextColumn { CanUserReorder = false, Binding = new Binding("AccountGroup"), HeaderStringFormat = "General.AccountGroup", Header = "گروه حساب" });
            myDataGrid.Columns.Add(new DataGridTextColumn { CanUserReorder = false, Binding = new Binding("AccountType"), HeaderStringFormat = "General.AccountType", Header = "نوع حساب" });
            myDataGrid.Columns.Add(new DataGridTextColumn { CanUserReorder = false, Binding = new Binding("AccountStatus"), HeaderStringFormat = "General.AccountStatus", Header = "وضعیت حساب" });
            myDataGrid.Columns.Add(new DataGridTextColumn { CanUserReorder = false, Binding = new Binding("GuruntyDocument"), HeaderStringFormat = "General.GuruntyDocument", Header = "سند ضمانت" });

            myDataGrid.SelectionChanged += MyListView_SelectionChanged;
            myDataGrid.PreviewKeyDown += treeDevSearchCustomer_PreviewKeyDown;
            myDataGrid.MouseDoubleClick += treeDevSearchCustomer_MouseDoubleClick;

            if (txtSearchCuName.Text.Trim() != string.Empty)
            {
                // Search tokens: Arabic-form ي and ك are mapped to Persian ی and ک, the text is
                // upper-cased and split on single spaces, and empty pieces from repeated spaces
                // are dropped. Example: "ali  0912" gives ALI and 0912. Only the typed text is
                // normalized; customer fields are only upper-cased.
                List<string> lstsearchText = txtSearchCuName.Text.Replace('ي', 'ی').Replace('ك', 'ک').ToUpper().Split(' ').ToList().Where(w => w != "").ToList();
                // A row matches when every token, up to six, occurs somewhere in its fields joined
                // and upper-cased; tokens after the sixth are ignored. Fields are joined without
                // separators, so a token can span two of them, e.g. Name ALI and Family REZA match
                // IRE. The Trim check above guarantees lstsearchText[0] exists.
                List<csCustomer> lstAllCustomer1 = lstAllCustomer.Where(w =>
                ((w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode).ToUpper().Contains(lstsearchText[0])
                && (lstsearchText.Count < 2 ? true : (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode).ToUpper().Contains(lstsearchText[1]))
                && (lstsearchText.Count < 3 ? true : (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode).ToUpper().Contains(lstsearchText[2]))
                && (lstsearchText.Count < 4 ? true : (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode).ToUpper().Contains(lstsearchText[3]))
                && (lstsearchText.Count < 5 ? true : (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode).ToUpper().Contains(lstsearchText[4]))
                && (lstsearchText.Count < 6 ? true : (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + w.Address + w.NationalCode).ToUpper().Contains(lstsearchText[5]))))
                   .ToList();
                myDataGrid.ItemsSource = null;
                myDataGrid.ItemsSource = lstAllCustomer1;
            }
            else
            {
                // Empty box: the cache is reloaded from the database for the current user and
                // PrimeryFloatCoding, ordered by name and then code.
                lstAllCustomer = new ClassFillList().GetAllCustomer(SharedClassStatic.USID, 1, PrimeryFloatCoding).OrderBy(p => p.NameFamily).ThenBy(p=>p.Code).ToList();
              
                    // Clearing ItemsSource and SelectedItem before assigning the reloaded list
                    // forces a full rebind and drops any stale selection.
                    myDataGrid.ItemsSource = null;
                    myDataGrid.SelectedItem = null;
                    myDataGrid.ItemsSource = lstAllCustomer;
                 
            }

            docSearchCustomer.Children.Clear();
            docSearchCustomer.Children.Add(myDataGrid);
        }
        /// <summary>
        /// Builds tree mode: sets typesearch to 1, configures the GridControl in
        /// treeDevSearchCustomer without full-value or recently-used lists in its filter popups,
        /// places it in docSearchCustomer, adds read-only columns, and turns it into a
        /// self-referencing tree. The caller must assign a GridControl to treeDevSearchCustomer
        /// first, because every step casts it.
        /// </summary>
        void DevSearchCustomer()
        {
            try
            {
                typesearch = 1;
                (treeDevSearchCustomer as GridControl).Name = "treeDevSearchCustomer";
                (treeDevSearchCustomer as GridControl).ShowAllTableValuesInFilterPopup = false;
                (treeDevSearchCustomer as GridControl).AllowMRUFilterList = false;
                (treeDevSearchCustomer as GridControl).AllowColumnMRUFilterList = false;

                // The grid enters the panel before it has columns; the columns below are added to
                // the same instance afterwards.
                docSearchCustomer.Children.Clear();
                docSearchCustomer.Children.Add(treeDevSearchCustomer as GridControl);

                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colCode",
                    Tag = "General.Code",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "کد",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = "Code",
                    Visible = true
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colNameFamily",
                    Tag = "General.Family",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "نام و نام خانوادگی",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = "NameFamily",
                    Visible = true
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colNickName",
                    Tag = "General.NickName",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "نام مستعار",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = "Nickname"
                });
                // The balance column is created only when user option 21 is true or unset, and it
                // sorts by value rather than display text. When it is absent, the formatting loop
                // below finds nothing and the constructor's default layout shows just code and
                // name.
                bool RepRemain;
                RepRemain = new ClassUserOptions().UserOption_boolValue(21) ?? true;
                if (RepRemain)
                {
                    (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                    {
                        Name = "colRemain",
                        Tag = "General.Remain",
                        HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                        Header = "مانده",
                        AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                        SortMode=DevExpress.XtraGrid.ColumnSortMode.Value,
                        FieldName = "Remain"
                    });
                }
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colSubscriptionCode",
                    Tag = "General.SubscriptionCode",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "کد اشتراک",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = "SubscriptionCode"
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colParent",
                    Tag = "General.Parent",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "کد سرگروه",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = "Parent"
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colNationalCode",
                    Tag = "General.NationalCode",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "کد ملی",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = "NationalCode"
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colBirthDate",
                    Tag = "General.BirthDate",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "تاریخ تولد",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    SortMode = DevExpress.XtraGrid.ColumnSortMode.Value,
                    FieldName = "BirthDate"
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colTel",
                    Tag = "General.Tel",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "تلفن",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = "Tel"
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colMobile",
                    Tag = "General.Mobile",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "موبایل",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = "Mobile"
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colAddress",
                    Tag = "General.Address",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "آدرس",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = "Address"
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colWebSite",
                    Tag = "General.WebSite",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "آدرس سایت",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = "WebSite"
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colFax",
                    Tag = "General.Fax",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "شماره فکس",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = "Fax"
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colPostalCode",
                    Tag = "General.PostalCode",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "کد پستی",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = "PostalCode"
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colRagionCode",
                    Tag = "General.RagionCode",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "ناحیه پستی",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = "RagionCode"
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colAccountGroup",
                    Tag = "General.AccountGroup",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "گروه حساب",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = "AccountGroup"
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colAccountType",
                    Tag = "General.AccountType",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "نوع حساب",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = "AccountType"
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colAccountStatus",
                    Tag = "General.AccountStatus",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "وضعیت حساب",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = "AccountStatus"
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colGuruntyDocument",
                    Tag = "General.GuruntyDocument",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "سند ضمانت",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = "GuruntyDocument"
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colCustomerGroup",
                    Tag = "General.CustomerGroup",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "گروه مشتری",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = "Group"
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colCustomerVisitor",
                    Tag = "General.CustomerVisitor",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "نام ویزیتور",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = "VisitorName"
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colVisitorPercent",
                    Tag = "General.VisitorPercent",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "درصد ویزیتور",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = "VisitorPercent"
                });
                (treeDevSearchCustomer as GridControl).Columns.Add(new GridColumn
                {
                    Name = "colDiscountPercent",
                    Tag = "General.DiscountPercent",
                    HorizontalHeaderContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Header = "درصد تخفیف",
                    AllowEditing = DevExpress.Utils.DefaultBoolean.False,
                    FieldName = "DiscountPercent"
                });

                // Gives the balance column the display format #,0.###, which groups thousands and
                // keeps up to three decimals: 1234.5 shows as 1,234.5 and 0 as 0. Editing stays
                // off, so the lookup settings serve only for display.
                foreach (GridColumn gridColumn in (treeDevSearchCustomer as GridControl).Columns)
                {
                    if (gridColumn.FieldName == "Remain")
                    {
                        GridColumn MycrtGridColumn = gridColumn;
                        DevExpress.Xpf.Grid.LookUp.LookUpEditSettings ecrtLookUpEditSettings = new DevExpress.Xpf.Grid.LookUp.LookUpEditSettings();
                        ecrtLookUpEditSettings.DisplayFormat = "#,0.###";
                        MycrtGridColumn.EditSettings = ecrtLookUpEditSettings;
                    }

                }
                // KeyFieldName Code and ParentFieldName Parent make the view nest each customer
                // under the row whose Code equals its Parent. SearchCustomer switches
                // TreeDerivationMode to ChildNodesSelector when option 470 is on, and its default
                // branch and RefreshGrid_fromDb set it back to Selfreference.
                TreeListView treeListView13 = new TreeListView();
                treeListView13.TreeDerivationMode = TreeDerivationMode.Selfreference;
                treeListView13.ParentFieldName = "Parent";
                treeListView13.KeyFieldName = "Code";
                treeListView13.Name = "treeListView13";

                (treeDevSearchCustomer as GridControl).View = treeListView13;
                (treeDevSearchCustomer as GridControl).SelectedItemChanged += treeDevSearchCustomer_SelectedItemChanged;
                (treeDevSearchCustomer as GridControl).PreviewKeyDown += treeDevSearchCustomer_PreviewKeyDown;
                (treeDevSearchCustomer as GridControl).MouseDoubleClick += treeDevSearchCustomer_MouseDoubleClick;
                (treeDevSearchCustomer as GridControl).PreviewMouseLeftButtonUp+= TreeDevSearch_PreviewMouseLeftButtonUp;





                //فقط در کامپیوتر ایجاد کننده 
                if (File.Exists("devmachine.key"))

                {
                    // The menu has a single item wired to Mi_Click, which reassigns the accounting
                    // codings of the selected customer's sub-accounts.
                    ContextMenu menu = new ContextMenu();
                    MenuItem mi = new MenuItem() { Header = "ست کردن تمام کدینگ حسابداری زیر گروه این حساب " };
                    mi.Click += Mi_Click;
                    menu.Items.Add(mi);
                    (treeDevSearchCustomer as GridControl).ContextMenu = menu;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void TreeDevSearch_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (CustomerCode == null)
            {
                var ss = (sender as GridControl).SelectedItem;
            }


        }

        /// <summary>
        /// Reassigns accounting codings for sub-accounts of the selected tree row. After three
        /// warnings and a Yes/No confirmation, it finds customers whose code with its last three
        /// digits removed equals the selected customer's code, skipping recycled ones and ones
        /// already on its coding. Each gets a new coding created under the parent of the selected
        /// customer's coding, and its old coding is deleted once the customer points at the new
        /// one. All work uses one data context opened here.
        /// </summary>
        private void Mi_Click(object sender, RoutedEventArgs e)
        {
            csCustomer selectd = (treeDevSearchCustomer as GridControl).SelectedItem as csCustomer;
            if (selectd == null)
                return;

            //این قسمت به معنی مرتب سازی کدینگ حسابداری میباشد با صلاحدید شرکت پشتیان اینکار صورت گرفته است

            csAsanMessageBox.Show($"این گزینه برای نیرو های پشتیبانی است .لطفا برای استفاده حتما با نیروهای پشتیبانی در تماس باشید ", "هشدار", MessageBoxButton.OK);
            csAsanMessageBox.Show($"توصیه میکنیم برای استفاده از این گزینه حتما با نیرو های پشتیبانی در تماس باشید ", "", MessageBoxButton.OK);
            csAsanMessageBox.Show($"این عمل قابل بازگشت نمی باشد . حتما از داده های خود پشتیبان تهیه نمایید و بقیه کاربان باید از سیستم خارج شوند ", "", MessageBoxButton.OK);
            if (csAsanMessageBox.Show($"آیا می خواهید تمام زیر گروه های حساب {selectd.NameFamily} را با کدینگ حسابداری جدید جایگزین نمایید ؟", "هشدار", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {

                using (AccountingDataContextDataContext document = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Child test traced: selected Code 12 matches Customer_CustomerCode 12001 and
                    // 12999 (prefix 12) but not 1201 (prefix 1) or 120010 (prefix 120); codes
                    // shorter than three digits give an empty prefix. A null Customer_Recycle
                    // counts as not recycled.
                    List<Customer> lscustomer = document.Customers.Where(p => (p.Customer_CustomerCode.ToString().Length >= 3 ? p.Customer_CustomerCode.ToString().Substring(0, p.Customer_CustomerCode.ToString().Length - 3) : "") == selectd.Code.ToString() && p.Customer_Coding != selectd.Customer_Coding && (p.Customer_Recycle == false || p.Customer_Recycle == null)).ToList();

                    // The selected customer's coding supplies the parent, Mahiat id and group id
                    // copied to every new coding.
                    Coding mycoding = document.Codings.Where(p => p.Coding_Coding == selectd.Customer_Coding).FirstOrDefault();


                    csCustomerAutocode ggg = new csCustomerAutocode();
                    InsertEditDeleteCoding xInsertEditDeleteCoding = new InsertEditDeleteCoding();
                    InsertEditDeleteCustomer insertEditDeleteCustomerCoding = new InsertEditDeleteCustomer();

                    foreach (Customer item in lscustomer)
                    {

                        Coding itemcoding = document.Codings.Where(p => p.Coding_Coding == item.Customer_Coding).FirstOrDefault();
                        // A fresh coding number under that shared parent is generated for each
                        // child, one per loop pass.
                        long newcodingcode = ggg.Customer_Coding(mycoding.Coding_Parent);
                        // The child's name and family joined by a space become the coding title.
                        // Only a positive return lets the customer move to the new coding and the
                        // old coding be deleted, so after a failed save this loop leaves the child
                        // on its old coding.
                        int valuereturn = xInsertEditDeleteCoding.SaveCoding(SharedClassStatic.USID, 1, item.Customer_Name + " " + item.Customer_family, newcodingcode, mycoding.Coding_Parent, DateTime.Now, mycoding.Coding_MahiatId, mycoding.Coding_GroupId, null, null, 0, document, false);
                        if (valuereturn > 0)
                        {
                            // The customer is repointed before its old coding is deleted, so this
                            // customer no longer references that coding when it is removed.
                            insertEditDeleteCustomerCoding.ChangeCustomerCoding(item.Customer_ID, newcodingcode, document);
                            xInsertEditDeleteCoding.DeleteCoding(document, itemcoding.Coding_ID);
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Runs the same search that typing triggers.
        /// </summary>
        private void btnSearchCu_Click(object sender, RoutedEventArgs e)
        {
            SearchCustomer();
        }
        bool IsSortSearch()
        {
            bool re = false;
            try
            {

                IsSort = new ClassUserOptions().CheckOption_BooleanValue(450, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
            return re;
        }
        /// <summary>
        /// Clears the current pick: hides and empties the label and sets CustomerCode to a new
        /// empty csCustomer, not null. The view's own selection is left as it is; TreeDevSelect
        /// clears that as well.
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
        /// Refreshes the active view from the search box. With text, it filters the cached
        /// lstAllCustomer in memory; with an empty box, it reloads the cache from the database.
        /// User option 1508 switches to an exact subscription-code match on the first token, and in
        /// tree mode option 470 leaves out rows that are some other row's parent. Does nothing
        /// while typesearch is 0; exceptions go to ClassExceptions.exeption.
        /// </summary>
        public void SearchCustomer()
        {
            try
            {

                if (typesearch == 1)
                {
                    if (txtSearchCuName.Text.Trim() != string.Empty)
                    {

                        if (new ClassUserOptions().CheckOption_BooleanValue(1508, null))
                        {
                            // Subscription mode uses only the first token after normalization,
                            // e.g. " ab12 cd" gives AB12. Here SubscriptionCode is compared as
                            // stored, so it must already equal the upper-cased token; the
                            // list-mode branch upper-cases it first.
                            string searchText= txtSearchCuName.Text.Replace('ي', 'ی').Replace('ك', 'ک').ToUpper().Split(' ').ToList().Where(w => w != "").FirstOrDefault();
                            List<csCustomer> lstAllCustomer1 = lstAllCustomer.Where(w =>
                            w.SubscriptionCode == searchText).ToList();

                            (treeDevSearchCustomer as GridControl).ItemsSource = null;

                            (treeDevSearchCustomer as GridControl).ItemsSource = lstAllCustomer1;
                        }
                        else if (new ClassUserOptions().CheckOption_BooleanValue(470, null))
                        {

                            // Tokenized as in the default branch; the matched text in both tree
                            // branches also includes SubscriptionCode and Group, and drops Address
                            // when setting 1522 is on.
                            List<string> lstsearchText = txtSearchCuName.Text.Replace('ي', 'ی').Replace('ك', 'ک').ToUpper().Split(' ').ToList().Where(w => w != "").ToList();
                            // In this mode, every customer that is some other row's Parent is
                            // left out of the search; lstAllCustomer itself keeps the group rows.
                            List<csCustomer> lstLeafCustomer = lstAllCustomer.Where(p => !lstAllCustomer.Any(q => q.Parent == p.Code)).ToList();
                            // Each of up to six tokens must occur in the joined text. Example:
                            // tokens REZA and 0912 match a row with Family Rezaei (upper-cased
                            // REZAEI) and Mobile 09121234567; a third token found in no field
                            // rejects the row.
                            List<csCustomer> lstAllCustomer1 = lstLeafCustomer.Where(w =>
                            ((w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + (isNOTSearchAddress ? "" : w.Address) + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[0])
                            && (lstsearchText.Count < 2 ? true : (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + (isNOTSearchAddress ? "" : w.Address) + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[1]))
                            && (lstsearchText.Count < 3 ? true : (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + (isNOTSearchAddress ? "" : w.Address) + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[2]))
                            && (lstsearchText.Count < 4 ? true : (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + (isNOTSearchAddress ? "" : w.Address) + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[3]))
                            && (lstsearchText.Count < 5 ? true : (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + (isNOTSearchAddress ? "" : w.Address) + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[4]))
                            && (lstsearchText.Count < 6 ? true : (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + (isNOTSearchAddress ? "" : w.Address) + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[5]))))
                               .ToList();
                            (treeDevSearchCustomer as GridControl).ItemsSource = null;

                            (treeDevSearchCustomer as GridControl).ItemsSource = lstAllCustomer1;

                            ((treeDevSearchCustomer as GridControl).View as TreeListView).TreeDerivationMode = TreeDerivationMode.ChildNodesSelector;
                        }
                        else
                        {
                            // Default tree search: all cached rows, group rows included, are
                            // filtered, and the view is set back to Selfreference derivation in
                            // case the option 470 branch changed it earlier.
                            List<string> lstsearchText = txtSearchCuName.Text.Replace('ي', 'ی').Replace('ك', 'ک').ToUpper().Split(' ').ToList().Where(w => w != "").ToList();
                            List<csCustomer> lstAllCustomer1 = lstAllCustomer.Where(w =>
                            ((w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + (isNOTSearchAddress ? "" : w.Address) + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[0])
                            && (lstsearchText.Count < 2 ? true : (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + (isNOTSearchAddress ? "" : w.Address) + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[1]))
                            && (lstsearchText.Count < 3 ? true : (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + (isNOTSearchAddress ? "" : w.Address) + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[2]))
                            && (lstsearchText.Count < 4 ? true : (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + (isNOTSearchAddress ? "" : w.Address) + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[3]))
                            && (lstsearchText.Count < 5 ? true : (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + (isNOTSearchAddress ? "" : w.Address) + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[4]))
                            && (lstsearchText.Count < 6 ? true : (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + (isNOTSearchAddress ? "" : w.Address) + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[5]))))
                               .ToList();


                            (treeDevSearchCustomer as GridControl).ItemsSource = null;

                            (treeDevSearchCustomer as GridControl).ItemsSource = lstAllCustomer1;
                            ((treeDevSearchCustomer as GridControl).View as TreeListView).TreeDerivationMode = TreeDerivationMode.Selfreference;

                        }
                    }
                    else
                    {
                        // An empty box reloads from the database, restores Selfreference
                        // derivation and clears both the selection and CustomerCode.
                        RefreshGrid_fromDb();
                    }
                }
                else if (typesearch == 2)
                {
                    if (txtSearchCuName.Text.Trim() != string.Empty)
                    {
                        if (new ClassUserOptions().CheckOption_BooleanValue(1508, null))
                        {
                            // List-mode subscription lookup upper-cases SubscriptionCode with a
                            // null check, so rows without a subscription code never match.
                            string searchText= txtSearchCuName.Text.Replace('ي', 'ی').Replace('ك', 'ک').ToUpper().Split(' ').ToList().Where(w => w != "").FirstOrDefault();
                            List<csCustomer> lstAllCustomer1 = lstAllCustomer.Where(w =>
                            w.SubscriptionCode?.ToUpper() == searchText).ToList();                           
                            myList.ItemsSource = null;

                            myList.ItemsSource = lstAllCustomer1;
                        }
                        else
                        {

                            // General list-mode search with the same matching as the tree default;
                            // list mode has no leaf-only option.
                            List<string> lstsearchText = txtSearchCuName.Text.Replace('ي', 'ی').Replace('ك', 'ک').ToUpper().Split(' ').ToList().Where(w => w != "").ToList();
                            List<csCustomer> lstAllCustomer1 = lstAllCustomer.Where(w =>
                            ((w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + (isNOTSearchAddress ? "" : w.Address) + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[0])
                            && (lstsearchText.Count < 2 ? true : (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + (isNOTSearchAddress ? "" : w.Address) + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[1]))
                            && (lstsearchText.Count < 3 ? true : (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + (isNOTSearchAddress ? "" : w.Address) + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[2]))
                            && (lstsearchText.Count < 4 ? true : (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + (isNOTSearchAddress ? "" : w.Address) + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[3]))
                            && (lstsearchText.Count < 5 ? true : (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + (isNOTSearchAddress ? "" : w.Address) + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[4]))
                            && (lstsearchText.Count < 6 ? true : (w.Name + w.Family + w.Nickname + w.Code + w.Tel + w.Mobile + (isNOTSearchAddress ? "" : w.Address) + w.NationalCode + w.SubscriptionCode + w.Group).ToUpper().Contains(lstsearchText[5]))))
                               .ToList();
                            myList.ItemsSource = null;

                            myList.ItemsSource = lstAllCustomer1;
                        }
                    }
                    else
                    {
                        // Option 450 picks the order of the reloaded list: true sorts by name then
                        // code, false by code then name. This local variable shadows the IsSort
                        // field, which stays unchanged.
                        bool IsSort = false;
                        IsSort = new ClassUserOptions().CheckOption_BooleanValue(450, null);
                        if (IsSort)
                        {
                            lstAllCustomer = new ClassFillList().GetAllCustomer(SharedClassStatic.USID, 1, PrimeryFloatCoding).OrderBy(p => p.NameFamily).ThenBy(p => p.Code).ToList();
                        }
                        else
                        {
                            lstAllCustomer = new ClassFillList().GetAllCustomer(SharedClassStatic.USID, 1, PrimeryFloatCoding).OrderBy(p => p.Code).ThenBy(p => p.NameFamily).ToList();
                        }
                        myList.ItemsSource = null;

                        myList.ItemsSource = lstAllCustomer;
                        // Clearing the selection and replacing CustomerCode with an empty
                        // csCustomer means a previous pick does not survive emptying the search
                        // box.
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
        /// Reloads lstAllCustomer from the database, rebinds the tree grid, clears its selection
        /// and resets CustomerCode to an empty csCustomer. It also restores Selfreference
        /// derivation, undoing option 470's switch. It expects tree mode, since it casts
        /// treeDevSearchCustomer to GridControl.
        /// </summary>
        public void RefreshGrid_fromDb()
        {

            ((treeDevSearchCustomer as GridControl).View as TreeListView).TreeDerivationMode = TreeDerivationMode.Selfreference;
            bool IsSort = false;
            // Same ordering rule as the list reload. Example: code 101 Sara and code 102 Ali
            // appear as Ali, Sara with option 450 on and as Sara, Ali with it off.
            IsSort = new ClassUserOptions().CheckOption_BooleanValue(450, null);
            if (IsSort)
            {
                lstAllCustomer = new ClassFillList().GetAllCustomer(SharedClassStatic.USID, 1, PrimeryFloatCoding).OrderBy(p => p.NameFamily).ThenBy(p => p.Code).ToList();
            }
            else
            {
                lstAllCustomer = new ClassFillList().GetAllCustomer(SharedClassStatic.USID, 1, PrimeryFloatCoding).OrderBy(p => p.Code).ThenBy(p => p.NameFamily).ToList();
            }



            (treeDevSearchCustomer as GridControl).ItemsSource = null;
            (treeDevSearchCustomer as GridControl).ItemsSource = lstAllCustomer;
            (treeDevSearchCustomer as GridControl).SelectedItem = null;
            CustomerCode = new csCustomer();
        }
        /// <summary>
        /// With user option 502 on, the keyboard input language is switched through
        /// System.Windows.Forms.InputLanguage as noted inline; focus then goes to the search box so
        /// typing starts a search at once. Exceptions go to ClassExceptions.exeption.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (new ClassUserOptions().CheckOption_BooleanValue(502, null))
                    System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(CultureInfo.GetCultureInfo(1065));//فارسی 

                txtSearchCuName.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            
        }
       

        /// <summary>
        /// Every text change reruns SearchCustomer, so deleting the last character triggers a
        /// database reload rather than a filter.
        /// </summary>
        private void txtSearchCuName_TextChanged(object sender, TextChangedEventArgs e)
        {
            SearchCustomer();
        }

        /// <summary>
        /// Keyboard bridge from the search box: Down moves focus into the active view, and Return
        /// is forwarded to that view's key handler with the text box as sender. Only Return is
        /// forwarded, which matters because the tree handler casts sender to GridControl for other
        /// keys.
        /// </summary>
        private void txtSearchCuName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (typesearch == 1)
                {
                    if (e.Key == Key.Down)
                    {
                        (treeDevSearchCustomer as GridControl).Focus();
                    }
                    else if (e.Key == Key.Return)
                    {
                        treeDevSearchCustomer_PreviewKeyDown(sender, e);
                    }
                }
                else if (typesearch == 2)
                {
                    if (e.Key == Key.Down)
                    {
                        myList.Focus();
                    }
                    else if (e.Key == Key.Return)
                    {
                        MyListView_PreviewKeyDown(sender, e);


                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Tracks the tree selection. With option 459 on and IsReport false, a row for which
        /// GetMonitorCustomer.GetCustomerParent returns true is refused: CustomerCode becomes null
        /// and the label text is cleared with its visibility untouched. Otherwise the row becomes
        /// CustomerCode and the label shows its name and code. A cleared selection (null
        /// SelectedItem) keeps the previous pick.
        /// </summary>
        private void treeDevSearchCustomer_SelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            try
            {
                {//نمایش اسم انتخاب شده
                    if ((treeDevSearchCustomer as GridControl).SelectedItem != null)
                    {
                        long? selcode = (((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).Code);
                        // GetCustomerParent is queried with the row's Code; its result only
                        // affects the outcome when option 459 is on and IsReport is false.
                        bool c = new GetMonitorCustomer().GetCustomerParent(selcode);

                        if (new ClassUserOptions().CheckOption_BooleanValue(459, null) && !IsReport)
                        {
                            if (!c)
                            {
                                csCustomer cutmersearch = (treeDevSearchCustomer as GridControl).SelectedItem as csCustomer;
                                if (ShowTextbox==false)
                                    lblSEarchPersonDef.Visibility = Visibility.Visible;
                                lblSEarchPersonDef.Text = (cutmersearch.NameFamily + " " + cutmersearch.Code).ToString();
                                CustomerCode = cutmersearch;
                            }
                            else
                            {
                                CustomerCode = null;
                                lblSEarchPersonDef.Text = "";
                            }
                        }
                        else
                        {
                            csCustomer cutmersearch = (treeDevSearchCustomer as GridControl).SelectedItem as csCustomer;
                            if (ShowTextbox == false)
                                lblSEarchPersonDef.Visibility = Visibility.Visible;
                            lblSEarchPersonDef.Text = (cutmersearch.NameFamily + " " + cutmersearch.Code).ToString();
                            CustomerCode = cutmersearch;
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
        /// Handles Return on the tree or forwarded from the search box. Hosts are tried in order:
        /// frmPass as UserControl gets Opentab(ID, Customer_Coding), then frmPass_EditPeople as
        /// UserControl gets Opentab(ID, NameFamily); with neither, the double-click logic runs and,
        /// inside a ComboBoxItem, the combo is set to index 1 and closed once a pick exists. Up on
        /// the first row or any non-navigation key returns focus to the search box; Left and Right
        /// expand and collapse.
        /// </summary>
        private void treeDevSearchCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            //در پنجره فاکتور فروش بر روی اشخاص نیز کلیک شود و کنترل آنها فعال گردد. چون رویداد جدستجو شیوه کار را تغییر می دهد، 
            //دو رویداد جداگانه در صورت استفاده کنترل اشخاص جستجو در آنها قید شده است و دو ای ویو جدا هم دارند
            if (e.Key == Key.Return)
            {
                UserControl Repfrmpass = frmPass as UserControl;
                UserControl Repfrmpass_EditPeople = frmPass_EditPeople as UserControl;
                if ((treeDevSearchCustomer as GridControl).SelectedItem != null && Repfrmpass != null)
                {

                    MethodInfo dynMethod = frmPass.GetType().GetMethod("Opentab");
                    if (dynMethod != null)
                    {
                        // Opentab is located by name at run time, so the host's method must accept
                        // the ID and the coding in this order.
                        dynMethod.Invoke(frmPass, new object[] { (((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).ID), ((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).Customer_Coding });

                    }
                }

                else if ((treeDevSearchCustomer as GridControl).SelectedItem != null && Repfrmpass_EditPeople != null)
                {
                    MethodInfo dynMethod = frmPass_EditPeople.GetType().GetMethod("Opentab");
                    if (dynMethod != null)
                    {
                        dynMethod.Invoke(frmPass_EditPeople, new object[] { (((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).ID), ((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).NameFamily });

                    }
                }

                else { 


                //فرم باز نشده پس شخص انتخاب شده است MouseDoubleClick در یوزر کنترل شخص 
                treeDevSearchCustomer_MouseDoubleClick(null, null);
                // The double-click handler ignores its sender and event args, so calling it with
                // nulls applies the same pick logic. CustomerCode is null only when option 459
                // refused the row, and then the combo stays open; an empty csCustomer from
                // ResetSelect still counts as a pick here.
                if (this.Parent is ComboBoxItem)
                {
                    ComboBox cmb = (((this.Parent as ComboBoxItem).Parent) as ComboBox);
                    if (CustomerCode != null)
                    {
                        cmb.SelectedIndex = 1;
                        cmb.IsDropDownOpen = false;
                    }
                }
                }
                // Return is marked handled in every branch so the key does not go on to other
                // handlers.
                e.Handled = true;
            }
            else if (e.Key == Key.Up && (sender as GridControl).View.FocusedRowHandle == 0)
            {
                // Up on row handle 0 hands focus back to the search box, pairing with the Down
                // handling in txtSearchCuName_PreviewKeyDown so the box and the first row form one
                // up/down path.
                txtSearchCuName.Focus();
            }
            else if (!(e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Right || e.Key == Key.Left || e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl))
            {
                // Any key other than the arrows and Ctrl sends focus back to the search box, so
                // typing while the grid has focus returns the user to searching; the key itself is
                // not marked handled.
                txtSearchCuName.Focus();
            }
            else if (e.Key == Key.Left && (sender as GridControl).SelectedItem != null)
            {
                // Left on a selected row: an expanded row moves the selection to its first child;
                // a collapsed row is expanded first and then stepped into. A row without children
                // keeps the selection.
                if (Is_Expanded_Current_Row())
                {
                    Goto_firstChild();
                }
                else
                {
                    Expand_Current_Row();
                    Goto_firstChild();
                }

                e.Handled = true;
            }
            else if (e.Key == Key.Right && (sender as GridControl).SelectedItem != null)
            {
                // Right on a selected row: an expanded row collapses; a collapsed row or a leaf
                // collapses its parent instead.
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
        /// Toggles the expanded state of the first selected row; used when a double-click hits a
        /// row that option 459 refuses as a pick. It reads sele[0], so a row must be selected.
        /// </summary>
        void Expnad_Collapse_Row()
        {
            var sele = (treeDevSearchCustomer as GridControl).GetSelectedRowHandles();
            TreeListNode dev;

            dev = ((treeDevSearchCustomer as GridControl).View as TreeListView).GetNodeByRowHandle(sele[0]);
            if (dev.IsExpanded)
                ((treeDevSearchCustomer as GridControl).View as TreeListView).CollapseNode(sele[0]);
            else
                ((treeDevSearchCustomer as GridControl).View as TreeListView).ExpandNode(sele[0]);
        }
        /// <summary>
        /// Expands the first selected row; callers check that SelectedItem is not null before
        /// calling.
        /// </summary>
        void Expand_Current_Row()
        {
            var sele = (treeDevSearchCustomer as GridControl).GetSelectedRowHandles();
            TreeListNode dev;

            dev = ((treeDevSearchCustomer as GridControl).View as TreeListView).GetNodeByRowHandle(sele[0]);

            ((treeDevSearchCustomer as GridControl).View as TreeListView).ExpandNode(sele[0]);
        }
        /// <summary>
        /// Collapses the first selected row; same precondition as Expand_Current_Row.
        /// </summary>
        void Collapse_Current_Row()
        {
            var sele = (treeDevSearchCustomer as GridControl).GetSelectedRowHandles();
            TreeListNode dev;

            dev = ((treeDevSearchCustomer as GridControl).View as TreeListView).GetNodeByRowHandle(sele[0]);

            ((treeDevSearchCustomer as GridControl).View as TreeListView).CollapseNode(sele[0]);
        }
        /// <summary>
        /// Reports whether the first selected row is expanded; the Left and Right key branches
        /// choose their action from it.
        /// </summary>
        bool Is_Expanded_Current_Row()
        {
            var sele = (treeDevSearchCustomer as GridControl).GetSelectedRowHandles();
            TreeListNode dev;

            dev = ((treeDevSearchCustomer as GridControl).View as TreeListView).GetNodeByRowHandle(sele[0]);
            return dev.IsExpanded;
        }

        /// <summary>
        /// Collapses the parent of the first selected row; a top-level row has no ParentNode and
        /// nothing happens.
        /// </summary>
        void Collapse_Parent_Row()
        {
            var sele = (treeDevSearchCustomer as GridControl).GetSelectedRowHandles();
            TreeListNode dev;

            dev = ((treeDevSearchCustomer as GridControl).View as TreeListView).GetNodeByRowHandle(sele[0]);
            if (dev.ParentNode != null)
                ((treeDevSearchCustomer as GridControl).View as TreeListView).CollapseNode(dev.ParentNode.RowHandle);
        }
        /// <summary>
        /// Moves the selection to the first child of the first selected row, if it has one. Setting
        /// SelectedItem raises SelectedItemChanged, which updates the label and CustomerCode for
        /// the child. Returns early when nothing is selected.
        /// </summary>
        void Goto_firstChild()
        {
            var sele = (treeDevSearchCustomer as GridControl).GetSelectedRowHandles();
            if (!sele.Any()) return;

            TreeListNode dev;

            dev = ((treeDevSearchCustomer as GridControl).View as TreeListView).GetNodeByRowHandle(sele[0]);
            if (dev.HasChildren)
            {
                (treeDevSearchCustomer as GridControl).SelectedItem = (dev.Nodes[0].Content as csCustomer);

            }
        }

        /// <summary>
        /// Double-click on the tree, also run for Return when no UserControl host is set.
        /// UserControl hosts get Opentab as in the key handler. A Window host gets SelectItem(),
        /// except that with option 459 on and IsReport false a row for which GetCustomerParent
        /// returns true is toggled open or closed instead. With no host, the same 459 rule decides
        /// between picking the row locally and toggling it; with 459 off or IsReport true nothing
        /// happens here, since SelectedItemChanged has already made the pick.
        /// </summary>
        private void treeDevSearchCustomer_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                //در پنجره فاکتور فروش بر روی اشخاص نیز کلیک شود و کنترل آنها فعال گردد. چون رویداد جدستجو شیوه کار را تغییر می دهد، 
                //دو رویداد جداگانه در صورت استفاده کنترل اشخاص جستجو در آنها قید شده است و دو ای ویو جدا هم دارند
                UserControl Repfrmpass = frmPass as UserControl;
                UserControl Repfrmpass_EditPeople = frmPass_EditPeople as UserControl;

                // Window and UserControl are separate WPF types, so at most one of the casts of
                // frmPass succeeds.
                Window RepfrmpassWindow = frmPass as Window;
                if ((treeDevSearchCustomer as GridControl).SelectedItem != null && Repfrmpass != null)
                {

                    MethodInfo dynMethod = frmPass.GetType().GetMethod("Opentab");
                    if (dynMethod != null)
                    {
                        dynMethod.Invoke(frmPass, new object[] { (((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).ID), ((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).Customer_Coding });

                    }
                }

                else if ((treeDevSearchCustomer as GridControl).SelectedItem != null && Repfrmpass_EditPeople != null)
                {
                    MethodInfo dynMethod = frmPass_EditPeople.GetType().GetMethod("Opentab");
                    if (dynMethod != null)
                    {
                        dynMethod.Invoke(frmPass_EditPeople, new object[] { (((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).ID), ((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).NameFamily });

                    }
                }
                else if ((treeDevSearchCustomer as GridControl).SelectedItem != null && RepfrmpassWindow != null)
                {
                    long? selcode = (((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).Code);
                    bool c = new GetMonitorCustomer().GetCustomerParent(selcode);

                    if (new ClassUserOptions().CheckOption_BooleanValue(459, null) && !IsReport)
                    {
                        if (!c)
                        {
                            MethodInfo dynMethod = frmPass.GetType().GetMethod("SelectItem");
                            if (dynMethod != null)
                            {
                                dynMethod.Invoke(frmPass, new object[] { });

                            }

                        }
                        else
                        {
                            if (new ClassUserOptions().CheckOption_BooleanValue(459, null) && !IsReport && c)
                            {
                                Expnad_Collapse_Row();
                            }
                        }
                    }
                    else
                    {
                        MethodInfo dynMethod = frmPass.GetType().GetMethod("SelectItem");
                        if (dynMethod != null)
                        {
                            dynMethod.Invoke(frmPass, new object[] { });

                        }
                    }
                }
                else if ((treeDevSearchCustomer as GridControl).SelectedItem != null)
                {
                    long? selcode = (((treeDevSearchCustomer as GridControl).SelectedItem as csCustomer).Code);
                    bool c = new GetMonitorCustomer().GetCustomerParent(selcode);

                    if (new ClassUserOptions().CheckOption_BooleanValue(459, null) && !IsReport)
                    {
                        if (!c)
                        {
                            csCustomer cutmersearch = (treeDevSearchCustomer as GridControl).SelectedItem as csCustomer;
                            if (ShowTextbox == false)
                                lblSEarchPersonDef.Visibility = Visibility.Visible;
                            lblSEarchPersonDef.Text = (cutmersearch.NameFamily + " " + cutmersearch.Code).ToString();
                            CustomerCode = cutmersearch;
                        }
                        else
                        {
                            if (new ClassUserOptions().CheckOption_BooleanValue(459, null) && !IsReport && c)
                            {
                                Expnad_Collapse_Row();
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
        /// Saves the tree's column visibility and widths under grid key 76 when the column expander
        /// closes. The expander is collapsed in list mode, so this runs from tree mode.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            new csSettDevGrid().SaveGridSetting((treeDevSearchCustomer as GridControl).Columns.ToList(), 76);
        }


        /// <summary>
        /// List selection: shows the row's name and code and sets CustomerCode to the cached entry
        /// with the same ID, which is null if the cache no longer holds it. A cleared selection
        /// keeps the previous pick.
        /// </summary>
        private void MyListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {

                if (myList.SelectedItem != null)
                {
                    csCustomer cutmersearch = myList.SelectedItem as csCustomer;
                    if (ShowTextbox == false)
                        lblSEarchPersonDef.Visibility = Visibility.Visible;
                    lblSEarchPersonDef.Text = (cutmersearch.NameFamily + " " + cutmersearch.Code).ToString();
                    CustomerCode = lstAllCustomer.Where(w => w.ID == cutmersearch.ID).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// List-mode counterpart of the tree key handler. Return goes to a UserControl host's
        /// Opentab; failing both UserControl hosts, SelectItem() is called on frmPass whatever its
        /// type. Any non-navigation key returns focus to the search box. Exceptions here are
        /// discarded without being passed to ClassExceptions.exeption.
        /// </summary>
        private void MyListView_PreviewKeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                //در پنجره فاکتور فروش بر روی اشخاص نیز کلیک شود و کنترل آنها فعال گردد. چون رویداد جدستجو شیوه کار را تغییر می دهد، 
                //دو رویداد جداگانه در صورت استفاده کنترل اشخاص جستجو در آنها قید شده است و دو ای ویو جدا هم دارند
                if (e.Key == Key.Return)
                {
                    UserControl Repfrmpass = frmPass as UserControl;
                    UserControl Repfrmpass_EditPeople = frmPass_EditPeople as UserControl;

                    if (myList.SelectedItem != null && Repfrmpass != null)
                    {

                        MethodInfo dynMethod = frmPass.GetType().GetMethod("Opentab");
                        if (dynMethod != null)
                        {
                            dynMethod.Invoke(frmPass, new object[] { ((myList.SelectedItem as csCustomer).ID), (myList.SelectedItem as csCustomer).Customer_Coding });

                        }
                    }

                    else if (myList.SelectedItem != null && Repfrmpass_EditPeople != null)
                    {
                        MethodInfo dynMethod = frmPass_EditPeople.GetType().GetMethod("Opentab");
                        if (dynMethod != null)
                        {
                            dynMethod.Invoke(frmPass_EditPeople, new object[] { ((myList.SelectedItem as csCustomer).ID), (myList.SelectedItem as csCustomer).NameFamily });

                        }
                    }
                    else { MethodInfo dynMethod = frmPass.GetType().GetMethod("SelectItem");
                        if (dynMethod != null)
                        {
                            dynMethod.Invoke(frmPass, new object[] { });

                        }
                    }

                }
                else if (!(e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Right || e.Key == Key.Left || e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl))
                {
                    txtSearchCuName.Focus();
                }

            }
            catch (Exception)
            {
            }
        }
        private void MyListView_DataContextChanged(object sender, MouseButtonEventArgs e)
        {
            try
            {
                MessageBox.Show("dfssd");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// List-mode double-click with the same host order as the tree version: UserControl hosts,
        /// then a Window host's SelectItem. With no host, the row becomes CustomerCode through the
        /// cache lookup by ID. No option 459 check applies in list mode, so any row can be picked.
        /// </summary>
        private void MyListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

            try
            {
                //در پنجره فاکتور فروش بر روی اشخاص نیز کلیک شود و کنترل آنها فعال گردد. چون رویداد جدستجو شیوه کار را تغییر می دهد، 
                //دو رویداد جداگانه در صورت استفاده کنترل اشخاص جستجو در آنها قید شده است و دو ای ویو جدا هم دارند
                UserControl Repfrmpass = frmPass as UserControl;
                UserControl Repfrmpass_EditPeople = frmPass_EditPeople as UserControl;
                Window RepfrmpassWindow = frmPass as Window;

                if (myList.SelectedItem != null && Repfrmpass != null)
                {

                    MethodInfo dynMethod = frmPass.GetType().GetMethod("Opentab");
                    if (dynMethod != null)
                    {
                        dynMethod.Invoke(frmPass, new object[] { ((myList.SelectedItem as csCustomer).ID), (myList.SelectedItem as csCustomer).Customer_Coding });

                    }
                }

                else if (myList.SelectedItem != null && Repfrmpass_EditPeople != null)
                {
                    MethodInfo dynMethod = frmPass_EditPeople.GetType().GetMethod("Opentab");
                    if (dynMethod != null)
                    {
                        dynMethod.Invoke(frmPass_EditPeople, new object[] { ((myList.SelectedItem as csCustomer).ID), (myList.SelectedItem as csCustomer).NameFamily });

                    }
                }
                else if (myList.SelectedItem != null && RepfrmpassWindow != null)
                {
                    MethodInfo dynMethod = frmPass.GetType().GetMethod("SelectItem");
                    if (dynMethod != null)
                    {
                        dynMethod.Invoke(frmPass, new object[] { });

                    }
                }
                else if (myList.SelectedItem != null)
                {
                    csCustomer cutmersearch = myList.SelectedItem as csCustomer;
                    if (ShowTextbox == false)
                        lblSEarchPersonDef.Visibility = Visibility.Visible;
                    lblSEarchPersonDef.Text = (cutmersearch.NameFamily + " " + cutmersearch.Code).ToString();
                    CustomerCode = lstAllCustomer.Where(w => w.ID == cutmersearch.ID).FirstOrDefault();
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Clears the selection in whichever view is in docSearchCustomer, empties the label text,
        /// resets CustomerCode to an empty csCustomer and focuses the search box. Unlike
        /// ResetSelect, the label's visibility is unchanged. A view must be in the panel, since
        /// Children[0] is read.
        /// </summary>
        public void TreeDevSelect()
        {
            try
            {
                txtSearchCuName.Focus();
                // Children[0] tells the modes apart: a ListView in list mode, the GridControl in
                // tree mode.
                if (docSearchCustomer.Children[0] is ListView)
                {
                    (docSearchCustomer.Children[0] as ListView).SelectedIndex = -1;
                }
                else
                {
                    (treeDevSearchCustomer as GridControl).SelectedItem = null;

                }
                lblSEarchPersonDef.Text = "";



                CustomerCode = new csCustomer();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }


        }

        /// <summary>
        /// Selects a customer by Customer_ID from the cache and returns it, or shows an access
        /// message and returns null when the cache has no such entry. The match is on Customer_ID,
        /// while the list handlers look up by ID. In tree mode the label shows name, family and
        /// code separated by spaces; in list mode the label is filled by
        /// MyListView_SelectionChanged when the selection changes.
        /// </summary>
        public csCustomer TreeDevSelectCustomer(int idcustomer)
        {
            csCustomer selitem = lstAllCustomer.Where(w => w.Customer_ID == idcustomer).FirstOrDefault();

            try
            {
                if (selitem==null)
                {
                    csAsanMessageBox.Show( Lang.ChangLanguage("Message.CanCashReciveDocument", "شما دسترسی به فاکتورهای این شخص را ندارید"),  Lang.ChangLanguage("", "پیام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    return null;
                }
                if (docSearchCustomer.Children[0] is ListView)
                {
                    (docSearchCustomer.Children[0] as ListView).SelectedItem = selitem;
                    CustomerCode = selitem;
                }
                else
                {
                    (treeDevSearchCustomer as GridControl).SelectedItem = selitem;
                    lblSEarchPersonDef.Text = selitem.Name + " " + selitem.Family + " " + selitem.Code;
                    (((docSearchCustomer.Children[0]) as GridControl)).SelectedItem = selitem;
                    CustomerCode = selitem;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // selitem is returned even when selecting it threw and the exception went to
            // ClassExceptions.exeption.
            return selitem;


        }
    }
}
