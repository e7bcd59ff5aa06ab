/*
 * Shows factor detail rows for the sale, buy and return ledgers in a grid, with filters, paging,
 * row marks, printing and an edit mode that groups rows by product. Two constructors run loadForm,
 * which picks the grid layout and mark type from referId, fills the filter combos, builds the
 * attribute combos, hides price columns by user option and then runs the first search through
 * PagingInitial. The list constructor instead binds a ready list and hides search and paging.
 * SearchFactorDetail reads every filter, including AvarezMAliatId from the tax checkboxes and
 * lstSearchAttribute from the attribute combos, binds one page and hands it to LoadMark, which
 * ticks saved marks and primes IsSelect for updateTotal1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL.fld_ControlClass.classes;

namespace Report.SQLReport.Controls
{
    public partial class UcReportSaleBuy2 : UserControl{
        /// <summary>
        /// Host object that grdSaleBuy2_MouseDoubleClick reaches through reflection. When it is
        /// null, or has no public LoadProductUnit method, double clicks do nothing.
        /// </summary>
        public object frmPass;
        /// <summary>
        /// Paging command created by the two constructors that run loadForm and bound in
        /// PagingInitial. The list constructor leaves it null because it never shows the pager.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        /// <summary>
        /// Looks up texts by key. Each call passes a key and a default text.
        /// </summary>
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Source of the product attributes and their values, used to build the attribute filter
        /// combos.
        /// </summary>
        private SharedDLL.DocumentEngine.OperationLoad.GetAttribute LoadOperationAttribute = new SharedDLL.DocumentEngine.OperationLoad.GetAttribute();
        /// <summary>
        /// Adds one label and one combo per product attribute into a new WrapPanel placed in
        /// grdSetting row 8, columns 1 to 3. Each combo starts with a placeholder item tagged 0,
        /// followed by the attribute's values tagged with their ids. The selection is set to 0
        /// before the handler is attached, so building the combos raises no filter update. With two
        /// attributes the controls are named txb1, cmb1, txb2 and cmb2.
        /// </summary>
        private void CreateControlRunTime()
        {
            try
            {
                var lstOfAttributes = LoadOperationAttribute.Load_Attributes(true);

                WrapPanel wrp = new WrapPanel();
                wrp.Orientation = Orientation.Horizontal;
                Grid.SetRow(wrp, 8);
                Grid.SetColumn(wrp, 1);
                Grid.SetColumnSpan(wrp, 3);
                grdSetting.Children.Add(wrp);
                for (int i = 0; i < lstOfAttributes.Count; i++)
                {
                    StackPanel stpAttribut = new StackPanel();
                    stpAttribut.Orientation = Orientation.Horizontal;
                    TextBlock txb = new TextBlock();
                    txb.Name = "txb" + (i + 1);
                    txb.Text = lstOfAttributes[i].Title + " :";
                    txb.HorizontalAlignment = HorizontalAlignment.Right;
                    txb.Margin = new Thickness(5);
                    stpAttribut.Children.Add(txb);
                    // Values are loaded once per attribute, so N attributes make N + 1 loader
                    // calls in total.
                    var lstOfAttValue = LoadOperationAttribute.Load_Attributes_Value_Product(lstOfAttributes[i].idAtt);
                    ComboBox cmb = new ComboBox();
                    ComboBoxItem a = new ComboBoxItem();
                    a.Content = "انتخاب کنید";
                    a.Tag = 0;
                    cmb.Name = "cmb" + (i + 1);
                    cmb.MinWidth = 150;
                    cmb.Items.Add(a);
                    cmb.Margin = new Thickness(5, 5, 30, 5);
                    for (int j = 0; j < lstOfAttValue.Count; j++)
                    {
                        ComboBoxItem b = new ComboBoxItem();
                        b.Content = lstOfAttValue[j].Title;
                        b.Tag = lstOfAttValue[j].id;
                        cmb.Items.Add(b);
                    }
                    cmb.SelectedIndex = 0;
                    cmb.SelectionChanged += cmbAttribute_SelectionChanged;
                    stpAttribut.Children.Add(cmb);
                    wrp.Children.Add(stpAttribut);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Rebuilds lstSearchAttribute from scratch on every change by walking every StackPanel in
        /// the sender's WrapPanel, so the string reflects all combos, not just the one that
        /// changed. Placeholders (index 0) and ids of 0 or less are skipped. For example, value ids
        /// 7 and 12 chosen in two combos give "7,12". It only stores the filter; the next search
        /// applies it.
        /// </summary>
        void cmbAttribute_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {

                // Reset first so ids from earlier selections do not remain. With no value chosen
                // in any combo, the field stays null.
                lstSearchAttribute = null;
                var wpr = (sender as ComboBox).Parent as StackPanel;
                var wprAtt = wpr.Parent as WrapPanel;
                foreach (var item in wprAtt.Children)
                {
                    foreach (var item1 in (item as StackPanel).Children)
                    {
                        if (item1 is ComboBox)
                        {
                            if ((item1 as ComboBox).SelectedIndex > 0)
                            {
                                int id = int.Parse(((item1 as ComboBox).SelectedItem as ComboBoxItem).Tag.ToString());
                                if (id > 0)
                                {
                                    lstSearchAttribute += string.IsNullOrEmpty(lstSearchAttribute) ? id.ToString() : "," + id.ToString();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Fills the product group combo with a placeholder first. Its tag is -1, but
        /// SearchFactorDetail and the print header test SelectedIndex &gt; 0 rather than the tag,
        /// so the placeholder never becomes a filter.
        /// </summary>
        private void LoadcmbGroup()
        {
            try
            {
                var lst = (new SharedDLL.LoadComboBoxes()).LoadProductGroup();
                lst.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });
                // Cleared first so the combo drops its old items before binding the new list.
                cmbProductGroup.ItemsSource = null;
                cmbProductGroup.ItemsSource = lst;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Used when called with no arguments or with both. A call with one int picks the
        /// single-parameter constructor below, because C# prefers an overload that needs no default
        /// values. loadForm may still replace TypeMark for referId 1, 2, 31 and 32.
        /// </summary>
        public UcReportSaleBuy2(int _referId = 0, int _TypeMark = 1) {
            referId = _referId;
            TypeMark = _TypeMark;
            InitializeComponent();
            // Must exist before loadForm, because PagingInitial inside it hands this command to
            // the pager and binds it.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportSaleBuy2));
            loadForm();
        }

        /// <summary>
        /// When user option 22 is false, removes the amount, discount, visitor, tax, dues, gross,
        /// remain and fee columns and hides the two sum boxes. The columns are removed rather than
        /// hidden, so later layout saves in Expander_Collapsed_1 cover only the remaining columns.
        /// Because it runs after LoadGridSetting in loadForm, a saved layout cannot bring them
        /// back.
        /// </summary>
        private void ColumnVisibility() {
            try {
                
                if (new ClassUserOptions().UserOption_boolValue(22) == false) {
                    grdSaleBuy2.Columns.Remove(colTotoalAmount);
                    grdSaleBuy2.Columns.Remove(colDiscountValue1);
                    grdSaleBuy2.Columns.Remove(colDiscountValue2);
                    grdSaleBuy2.Columns.Remove(colVisitorPrice);
                    grdSaleBuy2.Columns.Remove(colTaxPrice);
                    grdSaleBuy2.Columns.Remove(colDuesPrice);
                    grdSaleBuy2.Columns.Remove(colGrossAmount);
                    grdSaleBuy2.Columns.Remove(ColumnRemain);
                    grdSaleBuy2.Columns.Remove(colFeeAmount);
                    txtSumPrice.Visibility = Visibility.Collapsed;
                    txtSumDues.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Takes only referId, so TypeMark keeps its field value of 1 unless loadForm sets it for
        /// referId 1, 2, 31 or 32.
        /// </summary>
        public UcReportSaleBuy2(int _referId) {
            referId = _referId;
            InitializeComponent();
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportSaleBuy2));
            loadForm();
        }
        /// <summary>
        /// Order matters here. Grid layout and TypeMark are set first, then the filter and
        /// attribute combos are filled. PagingInitial runs last because its first search reads
        /// those combos and LoadMark reads TypeMark. Unlike the other setup methods, this one
        /// rethrows after logging, so a failure here also fails the constructor.
        /// </summary>
        private void loadForm() {
            try {
                // When this option is on, the time panel shows and SearchFactorDetail also sends
                // the start and end time of day.
                if (new ClassUserOptions().CheckOption_BooleanValue(452) == true) {//تنظیم نمایش تب ساعت در گزارش ها                   
                    stpTime.Visibility = Visibility.Visible;
                }
                cmbCustomer.TabIndex = 1;
                chWithoutTax.IsTabStop = true;
                cmbCustomer.Focus();
                // Index 0 is the unfiltered state. SearchFactorDetail treats only indexes above 0
                // as an active customer, product, user or visitor filter.
                cmbCustomer.SelectedIndex = 0;
                cmbProduct.SelectedIndex = 0;
                cmbUsers.SelectedIndex = 0;
                cmbVisitor.SelectedIndex = 0;

                // Maps referId to a saved grid layout id and a mark type: 1 gives 48 and 10, 2
                // gives 49 and 12, 31 gives 55 and 18, and 32 gives 56 and 19. Any other referId
                // loads no layout and keeps the TypeMark from the constructor.
                switch (referId)
                {
                    case 1:
                        new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(grdSaleBuy2.Columns.ToList(), 48);
                        TypeMark = 10;//مارک دفتر خرید۲

                        break;
                    case 2:
                        new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(grdSaleBuy2.Columns.ToList(), 49);
                        TypeMark = 12;//مارک دفتر فروش۲
                        break;
                    case 31:
                        new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(grdSaleBuy2.Columns.ToList(), 55);
                        TypeMark = 18;//مارک دفتر برگشت از خرید
                        break;
                    case 32:
                        new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(grdSaleBuy2.Columns.ToList(), 56);
                        TypeMark = 19;//مارک دفتر برگشت از فروش
                        break;
                }

                LoadVisitor();
                LoadcmbGroup();
                LoadUser();
                CreateControlRunTime();
                
                // Only the hour and minute of these values are read later, so the fixed day 2 does
                // not matter. Combined in SearchFactorDetail, the defaults give a window from
                // 00:00:00 to 23:59:59.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
                
                ColumnVisibility();
                PagingInitial();
                
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
                throw;
            }
        }
        /// <summary>
        /// Shows a list supplied by a caller instead of searching. loadForm is not run, so the
        /// filter combos stay empty, the pager is never bound and TypeMark stays 1. Only the layout
        /// for referId 1, 2, 31 or 32 is applied, and for referId 1 the remain column is also
        /// hidden.
        /// </summary>
        public UcReportSaleBuy2(List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> _lstFactorDetail, int _referId = 0) {
            referId = _referId;
            InitializeComponent();
            lstFactorDetailResult = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();
            lstFactorDetailResult = _lstFactorDetail;
            CallThisFromAnother();

            switch (referId)
            {
                case 1:
                    new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(grdSaleBuy2.Columns.ToList(), 48);
                    ColumnRemain.Visible = false;
                    break;
                case 2:
                    new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(grdSaleBuy2.Columns.ToList(), 49);
                    break;
                case 31:
                    new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(grdSaleBuy2.Columns.ToList(), 55);
                    break;
                case 32:
                    new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(grdSaleBuy2.Columns.ToList(), 56);
                    break;
            }

        }

        /// <summary>
        /// Switches the control to display only: the search expander, summary and pager are
        /// collapsed, and the second print button is shown, so printing goes through splbtnPrint1.
        /// </summary>
        private void CallThisFromAnother() {
            try {
                expSearch.Visibility = Visibility.Collapsed;
                grdSummary.Visibility = Visibility.Collapsed;
                ucPaging.Visibility = Visibility.Collapsed;
                splbtnPrint1.Visibility = Visibility.Visible;
                grdSaleBuy2.ItemsSource = null;
                grdSaleBuy2.ItemsSource = lstFactorDetailResult;
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Runs when the pager executes changedIndex. It reruns the search for the pager's current
        /// page and writes the returned total back to the pager.
        /// </summary>
        void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e) {
            int pageIndex = ucPaging.PageIndex;
            int pageSize = ucPaging.PageSize;
            ucPaging.TotalCount = SearchFactorDetail();
        }

        /// <summary>
        /// Hands changedIndex to the pager and binds it on this control, so when the pager executes
        /// it, the routed command reaches OnChangeIndexCommandHandler. The closing call runs the
        /// first search with the pager's initial page and size.
        /// </summary>
        private void PagingInitial() {
            try {
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding cb = new CommandBinding { Command = changedIndex };
                cb.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(cb);
                ucPaging.TotalCount = SearchFactorDetail();
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Fills the visitor combo with a placeholder tagged 0 at index 0, then the visitors. The
        /// search uses a visitor id only when an index above 0 is selected.
        /// </summary>
        private void LoadVisitor() {
            try {
                var lst = (new SharedDLL.LoadComboBoxes()).LoadVisitor();
                lst.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbVisitor.ItemsSource = null;
                cmbVisitor.ItemsSource = lst;
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Fills the user combo. The Tag of each later item is parsed as the user id in
        /// SearchFactorDetail, so tags must hold integer text.
        /// </summary>
        private void LoadUser() {
            try {
                var lst = (new SharedDLL.LoadComboBoxes()).LoadUsers();
                lst.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = lst;
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Reads every filter, checks the document number and date ranges, fetches one page of rows
        /// through GetFactorsDetail and binds it, then reapplies saved marks and shows the total.
        /// It returns the total record count for the pager. A range error shows a message and
        /// returns 0, leaving the grid as it was.
        /// </summary>
        private int SearchFactorDetail() {
            int RecourdCount = 0;
            try {
                decimal sumTotal = 0;

                int? StartNum_FID = null;
                int? EndNum_FID = null;

                // int.Parse throws on non-numeric text. The catch below logs it, and the method
                // returns 0 without searching.
                if (txtStartNum.Text != "") StartNum_FID = int.Parse(txtStartNum.Text);
                if (txtEndtNum.Text != "") EndNum_FID = int.Parse(txtEndtNum.Text);
                // The fallbacks only keep the DateTime construction valid; the range is sent as
                // null whenever a date picker is empty.
                DateTime startdate = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                // The date comes from the date picker and the hour and minute from the time
                // picker, with seconds forced to 0 at the start and 59 at the end. For example,
                // times 08:30 and 17:45 give 08:30:00 on the start day and 17:45:59 on the end
                // day. An empty time picker falls back to 00:00 at the start and 23:59 at the end.
                DateTime startDateTime = new DateTime(startdate.Year,startdate.Month,startdate.Day,tpkStart.Value?.Hour ?? 0, tpkStart.Value?.Minute ?? 0, 0);
                DateTime enddate = dtpEnd.SelectedDateTime ?? DateTime.Now.AddYears(100);
                DateTime endDateTime = new DateTime(enddate.Year,enddate.Month,enddate.Day,tpkEnd.Value?.Hour ?? 23, tpkEnd.Value?.Minute ?? 59, 59);
                // This is a lifted comparison on int?, so it is true only when both numbers are
                // given. A start of 50 with an end of 20 raises the error, while 50 with an empty
                // end does not.
                if (StartNum_FID > EndNum_FID)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }
                // Compares the date parts only, so the same day with a later start time passes
                // this check.
                if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null
                    && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }

                int? productGroupId = null;
                // Index 0 is the placeholder tagged -1, so the group filter is sent only for a
                // real group.
                if (cmbProductGroup.SelectedIndex > 0)
                {
                    productGroupId = int.Parse((cmbProductGroup.SelectedItem as ComboBoxItem).Tag.ToString());
                }
                var OB = new Report.SQLReport.Classess.ClassFillMyForm();
                // The customer is sent only when the combo is past its placeholder and the
                // customer picker holds a non-zero ID. The product filter depends on
                // chkShowChildOperation: unchecked sends the product ID with a null code, and
                // checked sends the product code with a null ID. An indeterminate state (IsChecked
                // null) fails both tests and sends neither. Time-of-day bounds are sent only while
                // the time panel is visible.
                lstFactorDetailResult = OB.GetFactorsDetail(cmbUsers.SelectedIndex > 0 ? int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null,
                        null, ucCustomer.CustomerCode.ID == 0 || cmbCustomer.SelectedIndex <= 0 ? (int?)null : ucCustomer.CustomerCode.ID,
                        dtpStart.SelectedDateTime != null ? startDateTime : (DateTime?)null, dtpEnd.SelectedDateTime != null ? endDateTime : (DateTime?)null, StartNum_FID, EndNum_FID, referId,
                        stpTime.Visibility == Visibility.Visible ? startDateTime.TimeOfDay : (TimeSpan?)null,
                        stpTime.Visibility == Visibility.Visible ? endDateTime.TimeOfDay : (TimeSpan?)null,
                        cmbVisitor.SelectedIndex > 0 ? int.Parse((cmbVisitor.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null,
                        chkShowChildOperation.IsChecked != false || ucProduct.SelectedProduct == null || ucProduct.SelectedProduct.Product_ID == 0 || cmbProduct.SelectedIndex <= 0
                        ? (int?)null : ucProduct.SelectedProduct.Product_ID, productGroupId,
                        chkShowChildOperation.IsChecked != true || ucProduct.SelectedProduct == null || ucProduct.SelectedProduct.Product_ID == 0
                        || cmbProduct.SelectedIndex <= 0 ? (long?)null : (long?)ucProduct.SelectedProduct.Product_Code,
                        AvarezMAliatId, lstSearchAttribute,
                        ucPaging.PageIndex, ucPaging.PageSize,
                        out RecourdCount, out sumTotal);

                // LoadMark reads the rows back from ItemsSource, so the new list must be bound
                // before it runs.
                grdSaleBuy2.ItemsSource = null;
                grdSaleBuy2.ItemsSource = lstFactorDetailResult;
                LoadMark();
                // The "#,##" format groups thousands, so 1234567 becomes 1,234,567, and a total of
                // 0 shows as empty text.
                txtSumPrice.Text = (sumTotal).ToString("#,##");
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return RecourdCount;
        }
        /// <summary>
        /// Resets to page 1 before searching, so a new search never starts on the page left from
        /// the previous one.
        /// </summary>
        private void btnView_Click_1(object sender, RoutedEventArgs e) {
            try {
                ucPaging.PageIndex = 1;
                ucPaging.TotalCount = SearchFactorDetail();
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Handles a row checkbox being checked. After LoadMark, IsSelect is the number of marked
        /// rows on this page plus one, and each Checked event counts it down. Checks raised while
        /// marked rows are being rebound therefore do not mark the current grid row. For example,
        /// with 3 marked rows IsSelect starts at 4: three rebinding checks bring it to 1, and the
        /// next user check brings it to 0 and marks the selected row.
        /// </summary>
        private void updateTotal1() {
            try {
                if (IsSelect != 0) IsSelect--;
                // When the countdown reaches 0, the check comes from the user, and the grid's
                // selected row is taken as the row whose box was checked.
                if (IsSelect == 0) (grdSaleBuy2.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).selectrow1 = true;
                grdSaleBuy2.UpdateLayout();
                grdSumRow1.Visibility = Visibility.Visible;
                // The total covers the marked rows in the grid's current list, which after a
                // search is one page. Sum skips null amounts and yields 0 when nothing matches, so
                // Value is present.
                var sumPrice = (grdSaleBuy2.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>)
                .Where(w => w.selectrow1).Sum(s => s.FactorDetail_TotalAmount);
                txbtotalRemain1.Text = sumPrice.Value.ToString("0,##");
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clears the mark on the grid's selected row, treating it as the row whose box was
        /// unchecked. It hides the sum row once no row is marked and recomputes the marked total.
        /// IsSelect is not changed here.
        /// </summary>
        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try {

                (grdSaleBuy2.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).selectrow1 = false;
                if (!(grdSaleBuy2.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>).Any(a => a.selectrow1)) {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                }
                var sumPrice = (grdSaleBuy2.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>)
               .Where(w => w.selectrow1).Sum(s => s.FactorDetail_TotalAmount);
                txbtotalRemain1.Text = sumPrice.Value.ToString("0,##");
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void chkSelect1_Checked_1(object sender, RoutedEventArgs e)
        {
            updateTotal1();
        }

        /// <summary>
        /// Saves the current column layout under the same ids loadForm loads it from: 48, 49, 55
        /// and 56 for referId 1, 2, 31 and 32. Any other referId saves nothing.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e) {
            try {
                switch (referId) {
                    case 1:
                        new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdSaleBuy2.Columns.ToList(), 48);
                        break;
                    case 2:
                        new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdSaleBuy2.Columns.ToList(), 49);
                        break;
                    case 31:
                        new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdSaleBuy2.Columns.ToList(), 55);
                        break;
                    case 32:
                        new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdSaleBuy2.Columns.ToList(), 56);
                        break;
                }
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Keeps the combo at index 0 or 1, where 0 means no customer filter. Any other selection
        /// becomes 1 when the picker holds a customer with an ID above 0. If DropDownOpened cleared
        /// the selection (index -1) and no customer was picked, it stays -1, which the search also
        /// treats as no filter because it tests SelectedIndex &lt;= 0.
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e) {
            if (cmbCustomer.SelectedIndex == 0) {
                cmbCustomer.SelectedIndex = 0;
            }
            else if (ucCustomer.CustomerCode.ID > 0) {
                cmbCustomer.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Any selection other than index 0, including the -1 left by DropDownOpened, becomes 1.
        /// The search then also requires ucProduct to hold a product with a non-zero Product_ID
        /// before filtering by it.
        /// </summary>
        private void cmbProduct_DropDownClosed(object sender, EventArgs e) {
            if (cmbProduct.SelectedIndex == 0) {
                cmbProduct.SelectedIndex = 0;
            }
            else {
                cmbProduct.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Clears the selection so the drop-down closes with either index 0 chosen explicitly or no
        /// choice, and moves focus into the customer search box.
        /// </summary>
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e) {
            cmbCustomer.SelectedItem = null;
            this.ucCustomer.txtSearchCuName.Focus();
        }

        /// <summary>
        /// Same as the customer drop-down, with focus moved to the product search box.
        /// </summary>
        private void cmbProduct_DropDownOpened(object sender, EventArgs e) {
            cmbProduct.SelectedItem = null;
            this.ucProduct.txtSearchAll.Focus();
        }

        /// <summary>
        /// chWithoutTax and chWithoutAvarez form one pair, encoded into AvarezMAliatId: neither
        /// gives 0, chWithoutTax only gives 5, chWithoutAvarez only gives 4, and both give 6.
        /// Checking one while the other is clear disables the chAllTax and chAllAvarez pair, and
        /// clearing both enables it again, so through these clicks the other pair stays disabled
        /// while either box is checked.
        /// </summary>
        private void chWithoutTax_Click(object sender, RoutedEventArgs e) {
            if (chWithoutTax.IsChecked == true && chWithoutAvarez.IsChecked == false) {
                chAllAvarez.IsEnabled = false;
                chAllTax.IsEnabled = false;
                AvarezMAliatId = 5;
            }
            else if (chWithoutTax.IsChecked == false && chWithoutAvarez.IsChecked == false) {
                chAllAvarez.IsEnabled = true;
                chAllTax.IsEnabled = true;
                AvarezMAliatId = 0;
            }
            else if (chWithoutTax.IsChecked == false && chWithoutAvarez.IsChecked == true) {
                AvarezMAliatId = 4;
            }
            else {
                AvarezMAliatId = 6;
            }
        }

        /// <summary>
        /// Mirror of chWithoutTax_Click, seen from chWithoutAvarez. Both handlers give the same
        /// code for the same pair of states; for example, only chWithoutAvarez checked gives 4 in
        /// either handler.
        /// </summary>
        private void chWithoutAvarez_Click(object sender, RoutedEventArgs e) {
            if (chWithoutAvarez.IsChecked == true && chWithoutTax.IsChecked == false) {
                chAllAvarez.IsEnabled = false;
                chAllTax.IsEnabled = false;
                AvarezMAliatId = 4;
            }
            else if (chWithoutAvarez.IsChecked == false && chWithoutTax.IsChecked == false) {
                chAllAvarez.IsEnabled = true;
                chAllTax.IsEnabled = true;
                AvarezMAliatId = 0;
            }
            else if (chWithoutAvarez.IsChecked == false && chWithoutTax.IsChecked == true) {
                AvarezMAliatId = 5;
            }
            else {
                AvarezMAliatId = 6;
            }
        }

        /// <summary>
        /// Second pair: neither gives 0, chAllAvarez only gives 1, chAllTax only gives 2, and both
        /// give 3. Checking one while the other is clear disables the chWithout pair, and clearing
        /// both enables it again. chAllAvarez_Click applies the same table from its own side.
        /// </summary>
        private void chAllTax_Click(object sender, RoutedEventArgs e) {
            if (chAllTax.IsChecked == true && chAllAvarez.IsChecked == false) {
                chWithoutAvarez.IsEnabled = false;
                chWithoutTax.IsEnabled = false;
                AvarezMAliatId = 2;
            }
            else if (chAllTax.IsChecked == false && chAllAvarez.IsChecked == false) {
                chWithoutAvarez.IsEnabled = true;
                chWithoutTax.IsEnabled = true;
                AvarezMAliatId = 0;
            }
            else if (chAllTax.IsChecked == false && chAllAvarez.IsChecked == true) {
                AvarezMAliatId = 1;
            }
            else {
                AvarezMAliatId = 3;
            }
        }

        private void chAllAvarez_Click(object sender, RoutedEventArgs e) {
            if (chAllAvarez.IsChecked == true && chAllTax.IsChecked == false) {
                chWithoutAvarez.IsEnabled = false;
                chWithoutTax.IsEnabled = false;
                AvarezMAliatId = 1;
            }
            else if (chAllAvarez.IsChecked == false && chAllTax.IsChecked == false) {
                chWithoutAvarez.IsEnabled = true;
                chWithoutTax.IsEnabled = true;
                AvarezMAliatId = 0;
            }
            else if (chAllAvarez.IsChecked == false && chAllTax.IsChecked == true) {
                AvarezMAliatId = 2;
            }
            else {
                AvarezMAliatId = 3;
            }
        }

        /// <summary>
        /// Rebuilds the print menu each time the button loads. It clears the panel, adds one button
        /// per print file returned for atf, and wires each to UcReportSaleBuy2_Click. Clearing
        /// first keeps repeated Loaded events from leaving earlier buttons in the panel.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e) {
            try {
                stpPrint.Children.Clear();
                var lst = (new Report.fld_Report.csReportFilePrint()).GetPrintFile(atf, "", 0);
                foreach (var item in lst) {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (var item in stpPrint.Children) {
                    (item as Button).Click += UcReportSaleBuy2_Click;
                }
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Prints the grid using the print file named by the clicked button's Tag. It first builds
        /// a header of the active filter texts, with null for each filter left at its placeholder.
        /// It then checks access with id 493, 494 or 495 for referId 1, 2 or 31, and 496 for
        /// anything else, and stops with a message if access is denied. With chkPrintSelect
        /// checked, only marked rows are printed; the same id is then logged.
        /// </summary>
        private void UcReportSaleBuy2_Click(object sender, RoutedEventArgs e) {
            try {
                var search = new Report.fld_Report.csSearchHeader();
                search.VisitorName = cmbVisitor.SelectedIndex > 0 ? (cmbVisitor.SelectedItem as ComboBoxItem).Content.ToString() : null;
                search.GroupKala = cmbProductGroup.SelectedIndex > 0 ? (cmbProductGroup.SelectedItem as ComboBoxItem).Content.ToString() : null;
                search.CustomerName = cmbCustomer.SelectedIndex > 0 ? ucCustomer.CustomerCode?.Name + ucCustomer.CustomerCode?.Family.ToString() : null;
                search.ProductName = cmbProduct.SelectedIndex > 0 ? ucProduct.SelectedProduct?.Product_Name.ToString() : null;
                search.UserName = cmbUsers.SelectedIndex > 0 ? (cmbUsers.SelectedItem as ComboBoxItem).Content.ToString() : null;
                if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(referId == 1 ? 493 : referId == 2 ? 494 : referId == 31 ? 495 : 496)) {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                string tag = (sender as Button).Tag.ToString();
                string header = "";
                // The control's tooltip, when set, becomes the report header; otherwise the header
                // is empty.
                if (ToolTip != null) header = ToolTip?.ToString();
                var dataGird = GridManager<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>.GetFilteredSortData(grdSaleBuy2);
                if (chkPrintSelect.IsChecked == false) {
                    new Report.fld_Report.csPrintPrepare().SaleBuy2Print(tag,SharedDLL.SharedClassStatic.USID , dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, header, dataGird, search);
                }
                else {
                    new Report.fld_Report.csPrintPrepare().SaleBuy2Print(tag,SharedDLL.SharedClassStatic.USID , dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, header, dataGird.Where(w => w.selectrow1).ToList(), search);
                }
                new SharedDLL.csSaveLog().SaveLog(referId == 1 ? 493 : referId == 2 ? 494 : referId == 31 ? 495 : 496); 
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Default action of the split button: acts as a click on its first print button, passing
        /// that button as sender so its Tag picks the print file. With no print files it does
        /// nothing.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e) {
            if (((splbtnPrint.DropDownContent as StackPanel)).Children.Count > 0) {
                Button p = ((splbtnPrint.DropDownContent as StackPanel)).Children[0] as Button;
                UcReportSaleBuy2_Click(p, null);
            }
        }

        /// <summary>
        /// Rows of the last search, or the list passed to the constructor. LoadMark binds a new
        /// list holding the same row objects, so after a search the grid's ItemsSource and this
        /// field are separate lists.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstFactorDetailResult = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();
        /// <summary>
        /// Mark type sent to LoadMarks and SaveMarks; loadForm sets it from referId.
        /// </summary>
        private int TypeMark = 1;
        private int referId = 0;
        /// <summary>
        /// Tax filter code from the four tax checkboxes, from 0 to 6. It stays null until one of
        /// them is clicked.
        /// </summary>
        private int? AvarezMAliatId = null;
        /// <summary>
        /// Comma-separated attribute value ids from the attribute combos, or null when none is
        /// chosen.
        /// </summary>
        private string lstSearchAttribute = null;

        /// <summary>
        /// Same menu building as splbtnPrint_Loaded_1, for the print button shown in list mode.
        /// </summary>
        private void splbtnPrint1_Loaded_1(object sender, RoutedEventArgs e) {
            try {
                stpPrint1.Children.Clear();
                var lst = (new Report.fld_Report.csReportFilePrint()).GetPrintFile(atf, "", 0);
                foreach (var item in lst) {
                    stpPrint1.Children.Add(item.pButton);
                }
                foreach (var item in stpPrint1.Children) {
                    (item as Button).Click += UcReportSaleBuy2_Click;
                }
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same default action, for the second print button shown by the list constructor.
        /// </summary>
        private void splbtnPrint1_Click_1(object sender, RoutedEventArgs e) {
            if (((splbtnPrint1.DropDownContent as StackPanel)).Children.Count > 0) {
                Button p = ((splbtnPrint1.DropDownContent as StackPanel)).Children[0] as Button;
                UcReportSaleBuy2_Click(p, null);
            }
        }

        /// <summary>
        /// Loads and saves the row marks; shared by LoadMark and MenuSaveMark_Click_1.
        /// </summary>
        SharedDLL.GetFromSharedDLL.GetReportLoad LoadOperationSelect = new SharedDLL.GetFromSharedDLL.GetReportLoad();


        /// <summary>
        /// Passed as the first argument to GetPrintFile by both print menus.
        /// </summary>
        private int atf = 6;
        /// <summary>
        /// Saves marks for the grid's current list. It sends the ids of the marked rows together
        /// with the ids of every row in the list, plus TypeMark and the current user id. A success
        /// message shows only when SaveMarks returns true; a false result is silent.
        /// </summary>
        private void MenuSaveMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                var lstOfOperationId = (grdSaleBuy2.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>)
                .Where(w => w.selectrow1).Select(w => Convert.ToInt64(w.FactorDetail_ID)).ToList();
                var lstAllOfOperationId = (grdSaleBuy2.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>)
                .Select(w => Convert.ToInt64(w.FactorDetail_ID)).ToList();
                var res = LoadOperationSelect.SaveMarks(lstOfOperationId, 0, TypeMark, SharedDLL.SharedClassStatic.USID, lstAllOfOperationId);
                if (res)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.CashNotRemovedPerformance", "ذخیره مارک ها با موفقیت انجام شد"),
                    Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void MenuSelectMark_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        //تعدادسطر های چک شده
        private int IsSelect = 0;
        /// <summary>
        /// Ticks selectrow1 on each row whose FactorDetail_ID matches a saved mark of this TypeMark
        /// and user, then rebinds a new list with the same rows so the checkboxes show the marks.
        /// Marks are only added here, never cleared. Each row scans the whole mark list, so the
        /// cost grows with rows times marks. There is no try block, so exceptions reach the handler
        /// in SearchFactorDetail.
        /// </summary>
        private void LoadMark()
        {
            var lstOfOpration = (grdSaleBuy2.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>).ToList();
            var lstMarkResult = LoadOperationSelect.LoadMarks(0, TypeMark, SharedDLL.SharedClassStatic.USID);
            foreach (var item in lstOfOpration){
                if (lstMarkResult.Any(w => w.MarkDetail_DocumentCodeID == item.FactorDetail_ID)) item.selectrow1 = true;
            }
            grdSaleBuy2.ItemsSource = null;
            grdSaleBuy2.ItemsSource = lstOfOpration;
            // Only rows marked on this page raise Checked when rebound, so only they are counted, plus one extra.
            IsSelect = lstOfOpration.Count(w => w.selectrow1) + 1;
        }

        /// <summary>
        /// Prints the grid through viewdev, using the same referId-based access ids as the print
        /// menu.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e) {
            try {
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdSaleBuy2, viewdev, referId == 1 ? 493 : referId == 2 ? 494 : referId == 31 ? 495 : 496);
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Passes the grid to ExcelExport with a title chosen by referId. Any referId other than 1,
        /// 2 and 31 gets the last title and access id 496.
        /// </summary>
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e) {
            try {
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdSaleBuy2,
                referId == 1 ? "دفتر خرید2" : referId == 2 ? "دفتر فروش 2" :
                referId == 31 ? "دفتر برگشت از خرید" : "دفتر برگشت از فروش",
                referId == 1 ? 493 : referId == 2 ? 494 : referId == 31 ? 495 : 496);
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Delete outside a text box removes the selected row, which Mi_Click allows only in edit
        /// mode. Every key is then mapped by KeyboardShortcut. The search shortcut runs the View
        /// button only while it is enabled and visible, so it stops working once btnChange_Click
        /// hides the button.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e) {
            try {
                if (e.Key == Key.Delete && !(e.OriginalSource is System.Windows.Controls.Primitives.TextBoxBase)) Mi_Click(null, null);
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation) {
                    case KeyOperationM.Search:
                        if (btnView.IsEnabled && btnView.Visibility == Visibility.Visible)
                            btnView_Click_1(sender, e);
                        break;
                }
            }
            catch (Exception ex) {
                SharedDLL.ClassExceptions.exeption(ex,"");
            }
        }

        /// <summary>
        /// Turns the report into an editable product list. It hides the View button and most
        /// columns, allows editing of quantity and description, and replaces the rows with one row
        /// per FactorDetail_ProductID. Each new row holds the summed FactorDetail_Count, the first
        /// row's code, serials, names and unit, and a fresh row number. For example, product 10
        /// with count 2, product 11 with 1 and product 10 with 3 become row 1 for product 10 with 5
        /// and row 2 for product 11 with 1. Disabling btnChange lets this run once.
        /// </summary>
        private void btnChange_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                btnView.Visibility = Visibility.Collapsed;
                
                colCustomer.Visible = false;
                colCustomerGroup.Visible = false;
                colFactorNum.Visible = false;
                colHavaleStore.Visible = false;
                ColumnRemain.Visible = false;
                colVisitorName.Visible = false;
                colAttribute.Visible = false;
                colClearDate.Visible = false;
                colDate.Visible = false;
                colDiscountPercent1.Visible = false;
                colDiscountPercent2.Visible = false;
                colDiscountValue1.Visible = false;
                colDiscountValue2.Visible = false;
                colDuesPercent.Visible = false;
                colDuesPrice.Visible = false;
                colExpireDate.Visible = false;
                colFeeAmount.Visible = false;
                colGrossAmount.Visible = false;
                colRowStore.Visible = false;
                colHavaleStore.Visible = false;
                colVisitorName.Visible = false;
                colVisitorPercent.Visible = false;
                colVisitorPrice.Visible = false;
                colTaxPercent.Visible = false;
                colTaxPrice.Visible = false;
                colTotoalAmount.Visible = false;
                colProductType.Visible = false;
                
                colQTY.AllowEditing = DevExpress.Utils.DefaultBoolean.True;
                colDescription.AllowEditing = DevExpress.Utils.DefaultBoolean.True;
                grdSaleBuy2.IsEnabled = true;
                var lstOfData = grdSaleBuy2.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>;
                // cnt is incremented inside the projection, which runs in first-appearance group
                // order during ToList, so row numbers start at 1.
                int cnt = 1;
                List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstResult = lstOfData.GroupBy(p => p.FactorDetail_ProductID).Select(l => {
                    var k = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail();
                    k.row = cnt++;
                    k.FactorDetail_ProductCode = l.FirstOrDefault().FactorDetail_ProductCode;
                    k.SerialPrimery = l.FirstOrDefault().SerialPrimery;
                    k.Product_Serial = l.FirstOrDefault().Product_Serial;
                    k.FactorDetail_Count = l.Sum(p => p.FactorDetail_Count);
                    k.FactorDetail_ProductName = l.FirstOrDefault().FactorDetail_ProductName;
                    k.FactorDetail_ProductShortName = l.FirstOrDefault().FactorDetail_ProductShortName;
                    k.FactorDetail_ProductID = l.Key;
                    k.FactorDetail_Unit = l.FirstOrDefault().FactorDetail_Unit;
                    return k;
                }).ToList();
                // Showing mnuDelete marks edit mode; Mi_Click checks it before removing any row.
                mnuDelete.Visibility = Visibility.Visible;
                grdSaleBuy2.ItemsSource =null;
                grdSaleBuy2.ItemsSource = lstResult;
                grdSaleBuy2.RefreshData();
                btnChange.IsEnabled = false;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Removes the selected row from the grid's list and refreshes. It does nothing without a
        /// selection or outside edit mode. In edit mode the grid holds the grouped list built by
        /// btnChange_Click, so only that list loses the row.
        /// </summary>
        private void Mi_Click(object sender, RoutedEventArgs e)
        {
            if (grdSaleBuy2.SelectedItem == null) return;
            if (mnuDelete.Visibility != Visibility.Visible) return;
            (grdSaleBuy2.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>).Remove(grdSaleBuy2.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail);
            grdSaleBuy2.RefreshData();
        }

        /// <summary>
        /// Enter moves focus to the next grid row when the key is released.
        /// </summary>
        private void grdSaleBuy2_PreviewKeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                grdSaleBuy2.View.MoveNextRow();
            }
        }

        /// <summary>
        /// Works only in edit mode, where quantity editing is on. It calls LoadProductUnit on
        /// frmPass by reflection with the row's product id and shows the returned window modally.
        /// If frmPass is null or lacks that public method, nothing happens. Any failure, such as a
        /// result that is not a Window, is logged by the catch.
        /// </summary>
        private void grdSaleBuy2_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                if (grdSaleBuy2.SelectedItem == null) return;
                if (colQTY.AllowEditing != DevExpress.Utils.DefaultBoolean.True) return;
                int pId = (int)(grdSaleBuy2.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail).FactorDetail_ProductID;

                if (frmPass != null)
                {
                    MethodInfo method = frmPass.GetType().GetMethod("LoadProductUnit");
                    if (method != null)
                    {
                        object res = method.Invoke(frmPass, new object[] { pId });
                        (res as Window).ShowInTaskbar = true;
                        (res as Window).ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
