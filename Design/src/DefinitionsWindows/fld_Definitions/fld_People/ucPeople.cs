/*
 * A WPF user control for entering a person's record, with one constructor for a new entry and one
 * for editing an existing customer by id. Both constructors translate the control's texts, copy
 * the main window's font family and size onto the scroll viewers of six tile-view items, load the
 * combo boxes, and show two coding radio buttons when user options 1511 and 1512 are on. The
 * new-entry path then presets parent customer and parent account choices from a static header id
 * and from general settings 90, 91 and 92 through CheckSetting. The edit path stores the customer
 * id, loads that customer, and collapses txtCustomer_BedFirst, txtCustomer_BesFirst and their two
 * labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using SharedDLL.fld_ControlClass.fld_AccountDocument;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    /// <summary>
    /// Interaction logic for ucPeople.xaml
    /// </summary>
    public partial class ucPeople : UserControl
    {
        /// <summary>
        /// Item lists for the combo boxes; each instance starts with its own empty lists.
        /// </summary>
        List<ComboBoxItem> lstCustomerType = new List<ComboBoxItem>();
        List<ComboBoxItem> lstCustomerGroup = new List<ComboBoxItem>();
        List<ComboBoxItem> lstPostalRegion = new List<ComboBoxItem>();
        List<ComboBoxItem> lstAccountType = new List<ComboBoxItem>();
        List<ComboBoxItem> lstAccountGroup = new List<ComboBoxItem>();
        List<ComboBoxItem> lstAccountStatus = new List<ComboBoxItem>();
        List<ComboBoxItem> lstCurrencyUnit = new List<ComboBoxItem>();
        AccountingDataContext.Coding Coding = new AccountingDataContext.Coding();
        List<csPrimeryFloatCodingDetail> lstfload = new List<csPrimeryFloatCodingDetail>();
        DataBase.GetFromDatabase.CustomerOperationSaveAndLoad LoadOperation = new DataBase.GetFromDatabase.CustomerOperationSaveAndLoad();
        /// <summary>
        /// Both dates stay null until something in the partial class assigns them.
        /// </summary>
        DateTime? BirthDate = null;
        DateTime? DurationDate = null;

        bool _Edit = false;
        /// <summary>
        /// Stays 1 on the new-entry path; the edit constructor sets it to 3.
        /// </summary>
        int typecoding = 1;
        /// <summary>
        /// Becomes true only when general setting 448 exists and its boolean value is true.
        /// </summary>
        bool ShowTypeAccounting = false;
        bool IsCodingParent = false;
        DispatcherTimer DispatcherTimer = new DispatcherTimer();
        /// <summary>
        /// Remains 0 for a new entry; the edit constructor stores the id it is given here.
        /// </summary>
        int customerid = 0;
        string CustomerName = "";
        decimal? Remained = null;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Holds the index passed to the new-entry constructor, 0 when the caller gives none.
        /// </summary>
        int indexcmbtype = 0;
        /// <summary>
        /// Each flag starts true and is declared beside a ListBox that is created in code rather
        /// than in the XAML.
        /// </summary>
        bool flag = true;
        System.Windows.Controls.ListBox lstMobile = new System.Windows.Controls.ListBox();
        bool flag1 = true;
        System.Windows.Controls.ListBox lstTellHome = new System.Windows.Controls.ListBox();
        bool flag2 = true;
        System.Windows.Controls.ListBox lstTelloffice = new System.Windows.Controls.ListBox();
        bool flag3 = true;
        System.Windows.Controls.ListBox lstTelManufac = new System.Windows.Controls.ListBox();
        bool flag4 = true;
        System.Windows.Controls.ListBox lstFax = new System.Windows.Controls.ListBox();
        bool flag7 = true;
        System.Windows.Controls.ListBox lstAddressInformation = new System.Windows.Controls.ListBox();
        bool IsPossibleCoding = true;
        long? ashkhasCoding = 0;
        SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
        string strMessageValidation = "";
        List<SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.csFileAttach> lstFile = new List<SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.csFileAttach>();
        /// <summary>
        /// Builds the control for a new person; callers may pass an index that is kept in
        /// indexcmbtype.
        /// </summary>
        public ucPeople(int _indexcmbtype = 0)
        {
            // Named controls exist only after InitializeComponent, and the language conversion and
            // font lines below dereference them.
            InitializeComponent();
            #region Language

            SharedDLL.TranslateLanguage.Classes.csLanguageManage l = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            // The language manager walks this control before any other setup, so texts set later
            // are not translated by this call.
            l.ConvertLanguage(this,2);

            #endregion

            (((RadTileViewItemProfile.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            (((RadTileViewItemProfile.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            //---------------------------------------------
            (((RadTileViewItemReagentSponsor.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            (((RadTileViewItemReagentSponsor.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            //---------------------------------------------
            (((RadTileViewItemStaff.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            (((RadTileViewItemStaff.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            //---------------------------------------------
            (((RadTileViewItemInformationTo.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            (((RadTileViewItemInformationTo.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            //---------------------------------------------
            (((RadTileViewItemExchange.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            (((RadTileViewItemExchange.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            //---------------------------------------------
            (((RadTileViewDifferent.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            (((RadTileViewDifferent.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            //---------------------------------------------

            indexcmbtype = _indexcmbtype;
            LoadComboBox();
            // Only the new-entry path checks chkAuto; the edit constructor leaves it at its XAML
            // state.
            chkAuto.IsChecked = true;
            // New entries start with focus on txtFamily, while the edit path focuses cmbParentNum.
            txtFamily.Focus();

            SharedDLL.fld_ControlClass.classes.ClassUserOptions opt = new SharedDLL.fld_ControlClass.classes.ClassUserOptions();
            // These lines only ever make the radio buttons visible; when an option is off, each
            // keeps the visibility the XAML gives it.
            if (opt.CheckOption_BooleanValue(1511))
                rdbPrimeryFloatCoding.Visibility = System.Windows.Visibility.Visible;
            if (opt.CheckOption_BooleanValue(1512))
                rdbCoding.Visibility = System.Windows.Visibility.Visible;

            //فعال سازی انتخاب طرف حساب در هنگام ایجاد شخص جدید
            AccountingDataContext.SettingsGeneral ST = new DataBase.GetFromDatabase.GetCodeConfig().LoadGeneralSettingCodeTheme(448);
            // The null check covers a missing setting. When it is true, the full parent-account
            // combo is shown and the simple one collapsed; otherwise both keep their XAML
            // visibility.
            if (ST != null && ST.SettingsGeneral_boolValue == true)
            {
                ShowTypeAccounting = true;
                cmbAccountingParent.Visibility = System.Windows.Visibility.Visible;
                cmbSimpleAccountingParent.Visibility = System.Windows.Visibility.Collapsed;
            }
            // A positive static header id presets the parent customer. The customer is looked up
            // in ucParentCustomer.lstAllCustomer first, so the tree is asked to select it only
            // when found. SelectedIndex is set to 1 whether or not it is found.
            if (DataBase.ClassDataBaseGartevel7.CustomerHeaderTemp > 0)
            {
                cmbParentNum.SelectedIndex = 1;
                SharedDLL.fld_ControlClass.csCustomer csh = ucParentCustomer.lstAllCustomer.Where(w => w.Customer_ID == DataBase.ClassDataBaseGartevel7.CustomerHeaderTemp).FirstOrDefault();
                var SelectValue = csh;
                if (csh != null)
                {
                    var result = ucParentCustomer.TreeDevSelectCustomer(csh.Customer_ID);
                }
                cmbParentNum.SelectedIndex = 1;
            }
            // Runs last, so the settings it reads can override the header preset above.
            CheckSetting();
        }

        /// <summary>
        /// Applies three general settings as defaults for the parent customer and the two
        /// parent-account pickers. Any exception goes to SharedDLL.ClassExceptions.exeption, which
        /// ends the remaining steps but does not stop the constructor that called this method.
        /// </summary>
        void CheckSetting()
        {
            try
            {
                /// Setting For Customer_ID_Parent
                /////////////////////////////////
                var settingCustomer = new DataBase.ClassSettings().GetGeneralSetting(90);
                // Short-circuit order means the tree is asked to select a customer only when
                // setting 90 exists and holds a positive id. The combo index changes only if that
                // selection returns non-null.
                if (settingCustomer != null && settingCustomer.SettingsGeneral_intValue > 0 &&
                    ucParentCustomer.TreeDevSelectCustomer((int)settingCustomer.SettingsGeneral_intValue) != null)
                {
                    cmbParentNum.IsDropDownOpen = true;
                    cmbParentNum.IsDropDownOpen = false;
                    cmbParentNum.SelectedIndex = 1;
                }

                /// Setting For AccountingParent
                /////////////////////////////////
                var settingParentAccounting = new DataBase.ClassSettings().GetGeneralSetting(91);
                // A missing setting yields a null string through ?., and TryParse then fails and
                // leaves 0, so nothing is selected. For example "1203" parses to 1203 and is
                // passed to SelectTreeGridWithCoding, while "abc" gives 0 and the block is
                // skipped.
                long accountingId = 0;
                long.TryParse(settingParentAccounting?.SettingsGeneral_StringValue, out accountingId);
                if (accountingId > 0)
                {
                    var res = ucParentAccount.SelectTreeGridWithCoding(accountingId);
                    // The combo moves to index 1 only when the tree grid reports a selection.
                    if (res != null)
                        cmbAccountingParent.SelectedIndex = 1;
                }

                /// Setting For AccountingParentSimple
                /////////////////////////////////
                var settingParentAccountingSimple = new DataBase.ClassSettings().GetGeneralSetting(92);
                // Parsed the same way as setting 91, so a missing or non-numeric value leaves 0
                // and is ignored.
                long accountingIdSimple = 0;
                long.TryParse(settingParentAccountingSimple?.SettingsGeneral_StringValue, out accountingIdSimple);
                if (accountingIdSimple > 0)
                {
                    // The result is not checked here, and no SelectedIndex is changed for the
                    // simple picker.
                    ucSimpleParentAccount.SelectListWithCoding(accountingIdSimple);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Builds the control for editing customer _idCustomer. Unlike the new-entry constructor,
        /// it does not read setting 448 or the static header id and does not call CheckSetting.
        /// </summary>
        public ucPeople(int _idCustomer, SharedDLL.fld_Control.fld_SearchControl.UCSearchPeopel _peopleSearch, AccountingDataContext.Customer _allCustomer = null, bool isEditFromEdit = false)
        {
            // peopleSearch is assigned even before InitializeComponent, so it is already set when
            // the control is built.
            peopleSearch = _peopleSearch;
            InitializeComponent();
            // Overrides the field's initial 1 before LoadCustomer runs, so the edit path sees 3.
            typecoding = 3;
            #region Language

            SharedDLL.TranslateLanguage.Classes.csLanguageManage l = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
            l.ConvertLanguage(this,2);

            #endregion

            (((RadTileViewItemProfile.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            (((RadTileViewItemProfile.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            //---------------------------------------------
            (((RadTileViewItemReagentSponsor.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            (((RadTileViewItemReagentSponsor.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            //---------------------------------------------
            (((RadTileViewItemStaff.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            (((RadTileViewItemStaff.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            //---------------------------------------------
            (((RadTileViewItemInformationTo.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            (((RadTileViewItemInformationTo.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            //---------------------------------------------
            (((RadTileViewItemExchange.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            (((RadTileViewItemExchange.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            //---------------------------------------------
            (((RadTileViewDifferent.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            (((RadTileViewDifferent.Content as Telerik.Windows.Controls.RadFluidContentControl)).LargeContent as ScrollViewer).FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            //---------------------------------------------

            LoadComboBox();

            SharedDLL.fld_ControlClass.classes.ClassUserOptions opt = new SharedDLL.fld_ControlClass.classes.ClassUserOptions();
            if (opt.CheckOption_BooleanValue(1511))
                rdbPrimeryFloatCoding.Visibility = System.Windows.Visibility.Visible;
            if (opt.CheckOption_BooleanValue(1512))
                rdbCoding.Visibility = System.Windows.Visibility.Visible;

            // Both values are stored before LoadCustomer is called, so they are already set when
            // it runs.
            customerid = _idCustomer;
            allCustomer = _allCustomer;
            // The next-edit button is only ever made visible, and only when the caller asks for
            // it.
            if (isEditFromEdit)
                btnEditPeopleNext.Visibility = System.Windows.Visibility.Visible;
            LoadCustomer(_idCustomer);
            // These four controls are collapsed after the load, so any values LoadCustomer puts in
            // them are not visible in edit mode.
            txtCustomer_BedFirst.Visibility = Visibility.Collapsed;
            txtCustomer_BesFirst.Visibility = Visibility.Collapsed;
            lblCustomer_FirstBed.Visibility = Visibility.Collapsed;
            lblCustomer_FirstBes.Visibility = Visibility.Collapsed;
            cmbParentNum.Focus();
        }
    }
}
