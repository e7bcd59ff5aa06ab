/*
 * Declares a field for each named control of the people definition form, grouped by tile region,
 * and wires those controls to their event handlers in HookEvents. HookEvents first points
 * ucNewCustomer at the control itself. It then subscribes the form-level Loaded and PreviewKeyDown
 * handlers, and then the per-control handlers one region at a time. Most text boxes share
 * NextPrv_PreviewKeyDown and most combo boxes share cmbopenClose_PreviewKeyDown, while digit-entry
 * boxes share one of two PreviewTextInput handlers. Every field must already hold a control when
 * HookEvents runs, and HookEvents must run only once per instance, because each += appends another
 * delegate.
 */
using System.Windows;
using System.Windows.Controls;
using RadTileView = Telerik.Windows.Controls.RadTileView;
using RadTileViewItem = Telerik.Windows.Controls.RadTileViewItem;
using RadFluidContentControl = Telerik.Windows.Controls.RadFluidContentControl;
using GartevelNumericTextBox = AsanControls.AsanNumericTextBox;
using GartevelDatePicker = AsanControls.AsanDatePicker;
using UCSearchPeopel = SharedDLL.fld_Control.fld_SearchControl.UCSearchPeopel;
using ucSearchAccountName = SharedDLL.fld_Control.fld_SearchControl.ucSearchAccountName;
using ucSimpleAccountName = SharedDLL.fld_Control.fld_SearchControl.ucSimpleAccountName;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    public partial class ucPeople : UserControl
    {
        #region Controls

        /// <summary>
        /// HookEvents sets this to the control itself before using it. Until then it is null, so
        /// anything that reads it before HookEvents runs gets null.
        /// </summary>
        internal ucPeople ucNewCustomer;
        internal Grid grdMain;
        /// <summary>
        /// Of the region groups below, Profile, Exchange, ReagentSponsor, Staff, Information and
        /// Different each declare a RadTileViewItem field. Bank and Buttons declare only grids and
        /// controls.
        /// </summary>
        internal RadTileView RadTileViewCustomer;

        #region Profile

        internal RadTileViewItem RadTileViewItemProfile;
        internal RadFluidContentControl click;
        internal Grid grdMainProfile;
        internal Label lblParent;
        internal Label lblCustomerCode;
        internal StackPanel stpCoding;
        /// <summary>
        /// Three radio buttons that get both a Checked handler and the shared
        /// NextPrv_PreviewKeyDown in HookEvents.
        /// </summary>
        internal RadioButton rdbParent;
        internal RadioButton rdbCoding;
        internal RadioButton rdbPrimeryFloatCoding;
        internal Label lblTypeCustomer;
        internal Label lblFirstName;
        internal Label lblLastName;
        internal Label lblNickName;
        internal Label lblMobile;
        internal Label lblMobile2;
        internal Label NationalCode;
        internal Label lblSubscriptionCode;
        internal Label lblTell;
        internal Label lblFax;
        internal Label lblEmail;
        internal TextBox txtAddress;
        internal TextBlock lblCustomer_FirstBed;
        internal TextBlock lblCustomer_FirstBes;
        internal Label lblPostRegion;
        internal Label lblPostalCode;
        internal TextBlock lblProvinceCus;
        internal TextBlock lblCityCus;
        internal Label lblAddress;
        internal TextBlock tbParentNum;
        internal ComboBox cmbParentNum;
        internal UCSearchPeopel ucParentCustomer;
        internal Button btnSearchCustomer;
        internal StackPanel stpCustomerCode;
        internal TextBox txtCustomerCode;
        internal Label lblCustomerCode1;
        internal StackPanel stpAuto;
        internal CheckBox chkAuto;
        /// <summary>
        /// Two accounting-parent pickers, each declared next to a search control:
        /// cmbAccountingParent beside ucParentAccount, and cmbSimpleAccountingParent beside
        /// ucSimpleParentAccount. Each combo gets its own SelectionChanged, PreviewKeyDown,
        /// DropDownOpened and DropDownClosed handlers instead of the shared combo key handler.
        /// </summary>
        internal ComboBox cmbAccountingParent;
        internal ucSearchAccountName ucParentAccount;
        internal ComboBox cmbSimpleAccountingParent;
        internal ucSimpleAccountName ucSimpleParentAccount;
        internal Button btnPrimeryFloatCoding;
        internal ComboBox cmbCustomerType;
        internal TextBox txtFirstName;
        internal TextBox txtLastName;
        internal TextBlock txbValidLastName;
        internal TextBox txtNickName;
        internal TextBox txtMobile;
        internal TextBlock txbValidMobile;
        internal TextBox txtMobile2;
        internal TextBlock txbValidMobile2;
        internal TextBox txtNationalCode;
        internal TextBlock txbValidNationalCode;
        internal TextBox txtEmail;
        internal TextBlock txbValidEmail;
        internal TextBox txtSubscriptionCode;
        internal TextBox txtTell;
        internal TextBox txtFax;
        /// <summary>
        /// GartevelNumericTextBox is the alias for AsanControls.AsanNumericTextBox declared at the
        /// top of the file. These two boxes get a GotFocus handler each, in addition to the shared
        /// key handler.
        /// </summary>
        internal GartevelNumericTextBox txtCustomer_BedFirst;
        internal GartevelNumericTextBox txtCustomer_BesFirst;
        internal ComboBox cmbPostRegion;
        internal TextBox txtPosalCode;
        internal TextBox txtEconomicCode;
        internal TextBox txtRegisterNumber;
        internal TextBox txtNationalNumber;
        internal ComboBox cmbProvinceCus;
        internal ComboBox cmbCityCus;
        internal Grid grdImage;
        internal Image imgCustomer;
        internal Button btnAddImage;

        #endregion

        #region Exchange

        internal RadTileViewItem RadTileViewItemExchange;
        internal Grid grdExchange;
        internal TextBlock lblAccountGroup;
        internal TextBlock lblAccountType;
        internal TextBlock lblAccountStatus;
        internal Label lblCustomerGroup;
        internal TextBlock lblGuaranteeDocument;
        internal TextBlock lblCustomer_Credit_ByDocument;
        internal TextBlock lblCustomer_Credit_NoDocument;
        internal TextBlock lblCurrencyUnit_CurrencyName;
        internal TextBlock lblCustomer_Clearing_Duration;
        internal TextBlock lblCustomer_Clearing_Time;
        internal ComboBox cmbAccountGroup;
        internal ComboBox cmbAccountType;
        internal ComboBox cmbAccountStatus;
        internal ComboBox cmbCustomerGroup;
        internal TextBox txtGuaranteeDocument;
        internal GartevelNumericTextBox txtCustomer_Credit_ByDocument;
        internal GartevelNumericTextBox txtCustomer_Credit_NoDocument;
        internal ComboBox cmbCurrencyUnit_CurrencyName;
        internal TextBox txtCustomer_Clearing_Duration;
        internal Grid grdlblCustomer_Clearing;
        internal Label lblWeek;
        internal Label lblDay;
        /// <summary>
        /// Seven weekday groups, Saturday through Friday, follow. Each group is a StackPanel, a
        /// CheckBox and a TextBlock whose names share the day as suffix after the stp, chk and txb
        /// prefixes.
        /// </summary>
        internal ComboBox cmbWeek;

        internal StackPanel stpSaturday;
        internal CheckBox chkSaturday;
        internal TextBlock txbSaturday;
        internal StackPanel stpSunday;
        internal CheckBox chkSunday;
        internal TextBlock txbSunday;
        internal StackPanel stpMonday;
        internal CheckBox chkMonday;
        internal TextBlock txbMonday;
        internal StackPanel stpTuesday;
        internal CheckBox chkTuesday;
        internal TextBlock txbTuesday;
        internal StackPanel stpWednesday;
        internal CheckBox chkWednesday;
        internal TextBlock txbWednesday;
        internal StackPanel stpThursday;
        internal CheckBox chkThursday;
        internal TextBlock txbThursday;
        internal StackPanel stpFriday;
        internal CheckBox chkFriday;
        internal TextBlock txbFriday;

        /// <summary>
        /// Thirty-one numbered groups, 1 to 31, follow in the same stp, chk and txb pattern. They
        /// sit beside cmbDay the way the weekday groups sit beside cmbWeek.
        /// </summary>
        internal ComboBox cmbDay;

        internal StackPanel stp1;
        internal CheckBox chk1;
        internal TextBlock txb1;
        internal StackPanel stp2;
        internal CheckBox chk2;
        internal TextBlock txb2;
        internal StackPanel stp3;
        internal CheckBox chk3;
        internal TextBlock txb3;
        internal StackPanel stp4;
        internal CheckBox chk4;
        internal TextBlock txb4;
        internal StackPanel stp5;
        internal CheckBox chk5;
        internal TextBlock txb5;
        internal StackPanel stp6;
        internal CheckBox chk6;
        internal TextBlock txb6;
        internal StackPanel stp7;
        internal CheckBox chk7;
        internal TextBlock txb7;
        internal StackPanel stp8;
        internal CheckBox chk8;
        internal TextBlock txb8;
        internal StackPanel stp9;
        internal CheckBox chk9;
        internal TextBlock txb9;
        internal StackPanel stp10;
        internal CheckBox chk10;
        internal TextBlock txb10;
        internal StackPanel stp11;
        internal CheckBox chk11;
        internal TextBlock txb11;
        internal StackPanel stp12;
        internal CheckBox chk12;
        internal TextBlock txb12;
        internal StackPanel stp13;
        internal CheckBox chk13;
        internal TextBlock txb13;
        internal StackPanel stp14;
        internal CheckBox chk14;
        internal TextBlock txb14;
        internal StackPanel stp15;
        internal CheckBox chk15;
        internal TextBlock txb15;
        internal StackPanel stp16;
        internal CheckBox chk16;
        internal TextBlock txb16;
        internal StackPanel stp17;
        internal CheckBox chk17;
        internal TextBlock txb17;
        internal StackPanel stp18;
        internal CheckBox chk18;
        internal TextBlock txb18;
        internal StackPanel stp19;
        internal CheckBox chk19;
        internal TextBlock txb19;
        internal StackPanel stp20;
        internal CheckBox chk20;
        internal TextBlock txb20;
        internal StackPanel stp21;
        internal CheckBox chk21;
        internal TextBlock txb21;
        internal StackPanel stp22;
        internal CheckBox chk22;
        internal TextBlock txb22;
        internal StackPanel stp23;
        internal CheckBox chk23;
        internal TextBlock txb23;
        internal StackPanel stp24;
        internal CheckBox chk24;
        internal TextBlock txb24;
        internal StackPanel stp25;
        internal CheckBox chk25;
        internal TextBlock txb25;
        internal StackPanel stp26;
        internal CheckBox chk26;
        internal TextBlock txb26;
        internal StackPanel stp27;
        internal CheckBox chk27;
        internal TextBlock txb27;
        internal StackPanel stp28;
        internal CheckBox chk28;
        internal TextBlock txb28;
        internal StackPanel stp29;
        internal CheckBox chk29;
        internal TextBlock txb29;
        internal StackPanel stp30;
        internal CheckBox chk30;
        internal TextBlock txb30;
        internal StackPanel stp31;
        internal CheckBox chk31;
        internal TextBlock txb31;

        /// <summary>
        /// Another StackPanel, CheckBox and TextBlock triple in the same naming pattern as the day
        /// groups.
        /// </summary>
        internal StackPanel stpViewRemained;
        internal CheckBox chkViewRemained;
        internal TextBlock txbViewRemained;

        #endregion

        #region Bank

        /// <summary>
        /// The bank section has no RadTileViewItem field. grdBankCustomer is its outermost declared
        /// element.
        /// </summary>
        internal Grid grdBankCustomer;
        internal Label lblBankName;
        internal StackPanel stpBankItem;
        internal TextBox txtBankName;
        internal Label lblBankBranch;
        internal Label lblAccountOwnerName;
        internal Label lblAccountNumber;
        internal TextBox txtBankBranch;
        internal TextBox txtAccountOwnerName;
        internal TextBox txtAccountNumber;
        internal TextBox txtCardNumber;
        internal Label lblShabaNumber;
        internal TextBox txtShabaNumber;
        internal Button btnAddBankItem;
        internal Label lblCardNumber;

        #endregion

        #region ReagentSponsor

        internal RadTileViewItem RadTileViewItemReagentSponsor;
        internal Grid grdReagentSponsor;
        internal Label lblName;
        internal StackPanel stpReagentSponsor;
        /// <summary>
        /// cmbReagentSponsor has two ComboBoxItem fields, so code can refer to each item directly
        /// instead of by index. HookEvents gives the combo only the shared key handler and no
        /// selection handler.
        /// </summary>
        internal ComboBox cmbReagentSponsor;
        internal ComboBoxItem cmbItemSponsor;
        internal ComboBoxItem cmbItemReagent;
        internal TextBox txtName;
        internal Label lblFamily;
        internal Label lblReagentSponsor;
        internal Label lblTellReagentSponsor;
        internal Label lblMobileReagentSponsor;
        internal TextBox txtFamily;
        internal TextBox txtTellReagentSponsor;
        internal TextBox txtMobileReagentSponsor;
        internal Button btnAddReagentSponsor;
        internal Label lblPostalCodeReagentSponsor;
        internal TextBox txtPostalCodeReagentSpansor;
        internal Label lblAddressReagentSponsor;
        internal Label lblDescriptionReagentSponsor;
        internal TextBox txtAddressReagentSponsor;
        internal TextBox txtDescriptionReagentSponsor;

        #endregion

        #region Staff

        internal RadTileViewItem RadTileViewItemStaff;
        internal Grid grdStaff;
        internal Label lblStaffName;
        internal StackPanel stpStaff;
        internal TextBox txtStaffName;
        internal Label lblStaffFamily;
        internal Label lblInternalNumber;
        internal Label lblStaffTell;
        internal Label lblStaffMobile;
        internal TextBox txtStaffFamily;
        internal TextBox txtInternalNumber;
        internal TextBox txtStaffTell;
        internal TextBox txtStaffMobile;
        internal TextBox txtStaffEmail;
        internal TextBox txtStaffDescription;
        internal Button btnAddStaff;
        internal Label lblStaffEmail;
        internal Label lblStaffDescription;

        #endregion

        #region Information

        internal RadTileViewItem RadTileViewItemInformationTo;
        internal Grid grdInformationTo;
        internal TextBlock lblMobileInformation;
        internal StackPanel stpMobileInfo;
        internal TextBox txtMobileInformation;
        internal Button btnAddMobile;
        internal StackPanel stpTellHomeInfo;
        internal TextBox txtTellHome;
        internal Button btnAddTellHome;
        internal StackPanel stpTellOfficeInfo;
        internal TextBox txtTellOffice;
        internal Button btnAddTellOffice;
        internal StackPanel stpTellManufactureInfo;
        internal TextBox txtTellManufacture;
        internal Button btnAddTellManufacture;
        internal StackPanel stpTellFaxInfo;
        internal TextBox txtFaxInformation;
        internal Button btnAddFax;
        /// <summary>
        /// Of this province and city pair, only cmbProvinceInformation gets a handler in
        /// HookEvents, and that handler is SelectionChanged.
        /// </summary>
        internal ComboBox cmbProvinceInformation;
        internal ComboBox cmbCityInformation;
        internal GroupBox grpAddressInformation;
        internal Grid grdAddressInformations;
        internal Label lblTitle;
        internal Button btnAddAddressInfo;
        internal TextBox txtTitleAddressInformation;
        internal Label lblAddressInformation;
        internal TextBox txtAddressInformation;
        internal TextBlock lblTellOffice;
        internal TextBlock lblTellHome;
        internal TextBlock lblTellManufacture;
        internal TextBlock lblFaxInformation;
        internal TextBlock lblProvinceInformation;
        internal TextBlock lblCityInformation;
        internal Grid grdTellInformation;
        internal StackPanel stpTellInformationTo;
        internal Grid grdAddressInformation;
        internal StackPanel stpAddressInformationTo;

        #endregion

        #region Different

        internal RadTileViewItem RadTileViewDifferent;
        internal Grid grdDifferent;
        internal TextBlock lblVisitors;
        internal TextBlock lblPercentVisitors;
        internal TextBlock lblAceessUsers;
        internal Label lblAccessPassword;
        internal TextBlock lblPercentDiscount;
        internal TextBlock lblPlaceOfDelivery;
        internal Label lblMarital;
        internal Label lblBirthDate;
        internal Label lblDurationTitle;
        internal Label lblDurationDate;
        internal Label lblWebSite;
        internal ComboBox cmbMarital;
        /// <summary>
        /// GartevelDatePicker is the alias for AsanControls.AsanDatePicker. Each of the two date
        /// pickers gets its own PreviewKeyDown handler rather than NextPrv_PreviewKeyDown.
        /// </summary>
        internal GartevelDatePicker dtpBirthDate;
        internal TextBox txtDurationTitle;
        internal GartevelDatePicker dtpDurationDate;
        internal TextBox txtWebSite;
        internal ComboBox cmbPriceList;
        internal TextBlock txbValidWebSite;
        internal ComboBox cmbVisitors;
        internal TextBox txtPercentVisitor;
        internal ComboBox cmbAccessUsers;
        internal TreeView trvAccessUser;
        internal TextBox txtAccessPassword;
        internal TextBox txtPercentDiscount;
        internal TextBox txtPlaceOfDelivery;
        internal Label lblDescription;
        internal TextBox txtDescription;
        internal Button btnAttachFile;
        internal CheckBox chkBongah;
        internal CheckBox chkIsActive;
        internal CheckBox chkOtherCustomer;

        #endregion

        #region Buttons

        /// <summary>
        /// Each action button in this region is declared together with two TextBlock fields named
        /// after it.
        /// </summary>
        internal Grid grdButtons;
        internal TextBlock txbSendSMS;
        internal MenuItem mnuSendSMS;
        internal MenuItem mnuSendTelegram;
        internal Button btnSaveNewCustomer;
        internal TextBlock txbSaveContent;
        internal TextBlock txbSaveAndNext;
        internal Button btnEditPeopleNext;
        internal TextBlock txbEditContentNext;
        internal TextBlock txbEditNext;
        internal Button btnSaveCustomer;
        internal TextBlock txbSaveCloseContent;
        internal TextBlock txbSaveAndClose;
        internal Button btnEditCustomer;
        internal TextBlock txbEditCloseContent;
        internal TextBlock txbEditAndClose;
        internal Button btnDeleteCustomer;
        internal TextBlock txbDeleteContent;
        internal TextBlock txbDelete;
        internal Button btnCancel;
        internal TextBlock txbCancelContent;
        internal TextBlock txbCancel;

        #endregion

        #endregion

        #region Event

        /// <summary>
        /// Subscribes every handler of the form in code. Each field it dereferences must be
        /// non-null, or the += on that line throws NullReferenceException and no later subscription
        /// is made. Call it once: a second call appends a second copy of every delegate, so each
        /// handler would run twice per event. It also has to run before the control is loaded, or
        /// ucNewCustomer_Loaded misses that load.
        /// </summary>
        private void HookEvents()
        {
            // Has to come before the next two lines, which dereference ucNewCustomer; without it
            // they throw NullReferenceException.
            ucNewCustomer = this;
            ucNewCustomer.Loaded += ucNewCustomer_Loaded;
            // PreviewKeyDown tunnels from the root down, so this handler sees every key pressed
            // inside the form before any child's PreviewKeyDown handler subscribed below. If it
            // marks a key as handled, those child handlers do not run for that key.
            ucNewCustomer.PreviewKeyDown += ucNewCustomer_PreviewKeyDown;

            #region Profile

            // Checked is raised only when a radio button becomes checked. No Unchecked handler is
            // subscribed, so when one button of the group clears another, only the newly checked
            // button's handler runs.
            rdbParent.PreviewKeyDown += NextPrv_PreviewKeyDown;
            rdbParent.Checked += rdbParent_Checked;
            rdbCoding.PreviewKeyDown += NextPrv_PreviewKeyDown;
            rdbCoding.Checked += rdbCoding_Checked;
            rdbPrimeryFloatCoding.PreviewKeyDown += NextPrv_PreviewKeyDown;
            rdbPrimeryFloatCoding.Checked += PrimeryFloatCoding_Checked;

            // For one key press, the tunnelling PreviewKeyDown runs before the bubbling KeyDown.
            // txtAddress_KeyDown_1 runs only if the preview stage left the event unhandled.
            txtAddress.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtAddress.KeyDown += txtAddress_KeyDown_1;

            // cmbParentNum gets DropDownClosed plus the shared combo key handler. It has no KeyUp
            // or SelectionChanged subscription.
            cmbParentNum.DropDownClosed += cmbParentNum_DropDownClosed;
            cmbParentNum.PreviewKeyDown += cmbopenClose_PreviewKeyDown;

            btnSearchCustomer.Click += btnSearchCustomer_Click;

            // PreviewTextInput runs before typed characters are inserted, and marking the event
            // handled rejects them. Pasted text and Backspace or Delete do not raise it, so
            // LostFocus is the other point at which this box's content reaches a handler.
            txtCustomerCode.PreviewTextInput += txtCustomerCode_PreviewTextInput;
            txtCustomerCode.LostFocus += txtCustomerCode_LostFocus;
            txtCustomerCode.PreviewKeyDown += NextPrv_PreviewKeyDown;

            // Both Checked and Unchecked are subscribed, so turning chkAuto on and turning it off
            // each reach a handler.
            chkAuto.PreviewKeyDown += NextPrv_PreviewKeyDown;
            chkAuto.Checked += chkAuto_Checked_1;
            chkAuto.Unchecked += chkAuto_Unchecked;

            // SelectionChanged is raised for any change of selection, including one set from code,
            // not only for user picks. DropDownOpened runs before the list is shown, and
            // DropDownClosed runs when it closes.
            cmbAccountingParent.SelectionChanged += cmbAccountingParent_SelectionChanged_1;
            cmbAccountingParent.PreviewKeyDown += cmbAccountingParent_PreviewKeyDown;
            cmbAccountingParent.DropDownClosed += cmbAccountingParent_DropDownClosed;
            cmbAccountingParent.DropDownOpened += cmbAccountingParent_DropDownOpened;

            // Same four-handler pattern as cmbAccountingParent, but with a separate set of
            // handlers for the simple picker.
            cmbSimpleAccountingParent.SelectionChanged += cmbSimpleAccountingParent_SelectionChanged_1;
            cmbSimpleAccountingParent.PreviewKeyDown += cmbSimpleAccountingParent_PreviewKeyDown;
            cmbSimpleAccountingParent.DropDownClosed += cmbSimpleAccountingParent_DropDownClosed;
            cmbSimpleAccountingParent.DropDownOpened += cmbSimpleAccountingParent_DropDownOpened;

            btnPrimeryFloatCoding.Click += btnPrimeryFloatCoding_Click;

            // This combo uses the trio that recurs below: DropDownClosed, the shared
            // cmbopenClose_PreviewKeyDown and its own KeyUp. DropDownClosed is raised when the
            // list closes whether or not the selection changed. It is not raised when arrow keys
            // change the selection while the list is closed, so KeyUp gives a second entry point
            // for that keyboard path.
            cmbCustomerType.DropDownClosed += cmbCustomerType_DropDownClosed;
            cmbCustomerType.PreviewKeyDown += cmbopenClose_PreviewKeyDown;
            cmbCustomerType.KeyUp += cmbCustomerType_KeyUp;

            txtFirstName.PreviewKeyDown += NextPrv_PreviewKeyDown;
            // txtLastName uses its own PreviewKeyDown handler instead of NextPrv_PreviewKeyDown,
            // unlike the neighbouring name fields.
            txtLastName.PreviewKeyDown += txtLastName_PreviewKeyDown;
            txtNickName.PreviewKeyDown += NextPrv_PreviewKeyDown;

            // txtMobile and txtMobile2 share txtMobile_PreviewTextInput, so that handler runs for
            // both boxes, and its sender tells which box raised the event. Any change to the
            // handler affects both fields.
            txtMobile.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtMobile.PreviewTextInput += txtMobile_PreviewTextInput;
            txtMobile2.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtMobile2.PreviewTextInput += txtMobile_PreviewTextInput;

            // txt_All_Convert_ToInt_PreviewTextInput is shared by twelve boxes across the regions,
            // from national code to information fax. Changing it changes what all of them accept.
            txtNationalCode.PreviewTextInput += txt_All_Convert_ToInt_PreviewTextInput;
            txtNationalCode.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtEmail.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtSubscriptionCode.PreviewTextInput += txt_All_Convert_ToInt_PreviewTextInput;
            txtSubscriptionCode.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtTell.PreviewTextInput += txt_All_Convert_ToInt_PreviewTextInput;
            txtTell.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtFax.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtFax.PreviewTextInput += txt_All_Convert_ToInt_PreviewTextInput;

            // GotFocus is raised each time the box receives focus, whether by mouse, by keyboard
            // or from code. It is not raised only on the first visit.
            txtCustomer_BedFirst.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtCustomer_BedFirst.GotFocus += txtCustomer_BedFirst_GotFocus;
            txtCustomer_BesFirst.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtCustomer_BesFirst.GotFocus += txtCustomer_BesFirst_GotFocus;

            // Same DropDownClosed, shared key handler and KeyUp trio as cmbCustomerType.
            cmbPostRegion.DropDownClosed += cmbPostRegion_DropDownClosed;
            cmbPostRegion.PreviewKeyDown += cmbopenClose_PreviewKeyDown;
            cmbPostRegion.KeyUp += cmbPostRegion_KeyUp;

            txtPosalCode.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtPosalCode.PreviewTextInput += txt_All_Convert_ToInt_PreviewTextInput;
            txtEconomicCode.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtRegisterNumber.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtNationalNumber.PreviewKeyDown += NextPrv_PreviewKeyDown;

            // Only the province combo gets SelectionChanged; cmbCityCus gets just the shared key
            // handler. SelectionChanged also fires when the selection is set from code.
            cmbProvinceCus.PreviewKeyDown += cmbopenClose_PreviewKeyDown;
            cmbProvinceCus.SelectionChanged += cmbProvinceCus_SelectionChanged;
            cmbCityCus.PreviewKeyDown += cmbopenClose_PreviewKeyDown;

            // The handler name does not follow the button name, so search for btnImage_Click_1 to
            // find this button's logic.
            btnAddImage.Click += btnImage_Click_1;

            #endregion

            #region Exchange

            // The four exchange combos that follow each repeat the DropDownClosed, shared key
            // handler and KeyUp trio, each with its own DropDownClosed and KeyUp handlers.
            cmbAccountGroup.DropDownClosed += cmbAccountGroup_DropDownClosed;
            cmbAccountGroup.PreviewKeyDown += cmbopenClose_PreviewKeyDown;
            cmbAccountGroup.KeyUp += cmbAccountGroup_KeyUp;

            cmbAccountType.DropDownClosed += cmbAccountType_DropDownClosed;
            cmbAccountType.PreviewKeyDown += cmbopenClose_PreviewKeyDown;
            cmbAccountType.KeyUp += cmbAccountType_KeyUp;

            cmbAccountStatus.DropDownClosed += cmbAccountStatus_DropDownClosed;
            cmbAccountStatus.PreviewKeyDown += cmbopenClose_PreviewKeyDown;
            cmbAccountStatus.KeyUp += cmbAccountStatus_KeyUp;

            cmbCustomerGroup.DropDownClosed += cmbCustomerGroup_DropDownClosed;
            cmbCustomerGroup.PreviewKeyDown += cmbopenClose_PreviewKeyDown;
            cmbCustomerGroup.KeyUp += cmbCustomerGroup_KeyUp;

            // The guarantee text box and the two credit numeric boxes get only the shared key
            // handler and no text-input handler.
            txtGuaranteeDocument.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtCustomer_Credit_ByDocument.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtCustomer_Credit_NoDocument.PreviewKeyDown += NextPrv_PreviewKeyDown;

            // Same trio as the other exchange combos; here the key handler is subscribed before
            // DropDownClosed, which does not matter because they are different events.
            cmbCurrencyUnit_CurrencyName.PreviewKeyDown += cmbopenClose_PreviewKeyDown;
            cmbCurrencyUnit_CurrencyName.DropDownClosed += cmbCurrencyUnit_CurrencyName_DropDownClosed;
            cmbCurrencyUnit_CurrencyName.KeyUp += cmbCurrencyUnit_CurrencyName_KeyUp;

            // The only exchange text box with a PreviewTextInput handler.
            txtCustomer_Clearing_Duration.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtCustomer_Clearing_Duration.PreviewTextInput += txt_All_Convert_ToInt_PreviewTextInput;

            // cmbWeek and cmbDay get only the shared key handler. The weekday and day check boxes
            // get no handlers in HookEvents.
            cmbWeek.PreviewKeyDown += cmbopenClose_PreviewKeyDown;
            cmbDay.PreviewKeyDown += cmbopenClose_PreviewKeyDown;

            #endregion

            #region Bank

            // Of the bank text boxes, only txtAccountNumber gets a PreviewTextInput handler. The
            // card and Shaba number boxes get only the shared key handler.
            txtBankName.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtBankBranch.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtAccountOwnerName.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtAccountNumber.PreviewTextInput += txt_All_Convert_ToInt_PreviewTextInput;
            txtAccountNumber.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtCardNumber.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtShabaNumber.PreviewKeyDown += NextPrv_PreviewKeyDown;
            // Only btnAddBankItem gets a Click handler in the bank region; the bank section has no
            // handler for a combo or tile.
            btnAddBankItem.Click += btnAddBankItem_Click;

            #endregion

            #region ReagentSponsor

            // The reagent and sponsor combo gets the shared key handler; its two fixed items have
            // no handlers of their own.
            cmbReagentSponsor.PreviewKeyDown += cmbopenClose_PreviewKeyDown;
            txtName.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtFamily.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtTellReagentSponsor.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtTellReagentSponsor.PreviewTextInput += txt_All_Convert_ToInt_PreviewTextInput;
            txtMobileReagentSponsor.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtMobileReagentSponsor.PreviewTextInput += txt_All_Convert_ToInt_PreviewTextInput;
            // The button also gets NextPrv_PreviewKeyDown. The button handles Enter and Space
            // itself only after the preview stage, so if that handler marks a key handled, the
            // button's own keyboard handling of that key is skipped. Mouse clicks still raise
            // Click.
            btnAddReagentSponsor.PreviewKeyDown += NextPrv_PreviewKeyDown;
            btnAddReagentSponsor.Click += btnAddReagentSponsor_Click;
            txtPostalCodeReagentSpansor.PreviewTextInput += txt_All_Convert_ToInt_PreviewTextInput;
            txtPostalCodeReagentSpansor.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtAddressReagentSponsor.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtDescriptionReagentSponsor.PreviewKeyDown += NextPrv_PreviewKeyDown;

            #endregion

            #region Staff

            // Staff text boxes share the key handler. The three number boxes use
            // txt_All_Parse_long_PreviewTextInput rather than the Convert_ToInt handler.
            txtStaffName.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtStaffFamily.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtInternalNumber.PreviewKeyDown += NextPrv_PreviewKeyDown;
            // txt_All_Parse_long_PreviewTextInput is shared by six boxes: three staff number boxes
            // and the information mobile, home and office boxes. Moving a field between this
            // handler and txt_All_Convert_ToInt_PreviewTextInput changes which one runs for it.
            txtInternalNumber.PreviewTextInput += txt_All_Parse_long_PreviewTextInput;
            txtStaffTell.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtStaffTell.PreviewTextInput += txt_All_Parse_long_PreviewTextInput;
            txtStaffMobile.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtStaffMobile.PreviewTextInput += txt_All_Parse_long_PreviewTextInput;
            txtStaffEmail.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtStaffDescription.PreviewKeyDown += NextPrv_PreviewKeyDown;
            btnAddStaff.PreviewKeyDown += NextPrv_PreviewKeyDown;
            btnAddStaff.Click += btnAddStaff_Click;

            #endregion

            #region Information

            // Each information entry box is paired with an Add button whose Click handler is
            // subscribed right after the box's key and input handlers.
            txtMobileInformation.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtMobileInformation.PreviewTextInput += txt_All_Parse_long_PreviewTextInput;
            btnAddMobile.Click += btnAddMobile_Click;

            txtTellHome.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtTellHome.PreviewTextInput += txt_All_Parse_long_PreviewTextInput;
            btnAddTellHome.Click += btnAddTellHome_Click;

            txtTellOffice.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtTellOffice.PreviewTextInput += txt_All_Parse_long_PreviewTextInput;
            btnAddTellOffice.Click += btnAddTellOffice_Click;

            // The manufacture and fax entry boxes use the Convert_ToInt input handler, while the
            // mobile, home and office boxes above use the Parse_long one.
            txtTellManufacture.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtTellManufacture.PreviewTextInput += txt_All_Convert_ToInt_PreviewTextInput;
            btnAddTellManufacture.Click += btnAddTellManufacture_Click;

            txtFaxInformation.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtFaxInformation.PreviewTextInput += txt_All_Convert_ToInt_PreviewTextInput;
            btnAddFax.Click += btnAddFax_Click;

            // cmbProvinceInformation gets only SelectionChanged and no key handler. HookEvents
            // subscribes nothing on cmbCityInformation.
            cmbProvinceInformation.SelectionChanged += cmbProvinceInformation_SelectionChanged;

            // btnAddAddressInfo gets only Click. The title and address boxes share the key
            // handler.
            btnAddAddressInfo.Click += btnAddAddressInfo_Click;
            txtTitleAddressInformation.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtAddressInformation.PreviewKeyDown += NextPrv_PreviewKeyDown;

            #endregion

            #region Different

            // A Label is not focusable by default, so this handler runs only while keyboard focus
            // is inside lblWebSite. It shares the handler subscribed on dtpDurationDate.
            lblWebSite.PreviewKeyDown += dtpDurationDate_PreviewKeyDown;
            cmbMarital.PreviewKeyDown += cmbopenClose_PreviewKeyDown;
            dtpBirthDate.PreviewKeyDown += dtpBirthDate_PreviewKeyDown;
            txtDurationTitle.PreviewKeyDown += NextPrv_PreviewKeyDown;
            dtpDurationDate.PreviewKeyDown += dtpDurationDate_PreviewKeyDown;
            txtWebSite.PreviewKeyDown += NextPrv_PreviewKeyDown;
            // cmbPriceList uses dtpBirthDate_PreviewKeyDown rather than the shared combo key
            // handler used by the other combos in this region.
            cmbPriceList.PreviewKeyDown += dtpBirthDate_PreviewKeyDown;

            // Same DropDownClosed, shared key handler and KeyUp trio as the exchange combos.
            cmbVisitors.DropDownClosed += cmbVisitors_DropDownClosed;
            cmbVisitors.PreviewKeyDown += cmbopenClose_PreviewKeyDown;
            cmbVisitors.KeyUp += cmbVisitors_KeyUp;

            txtPercentVisitor.PreviewKeyDown += NextPrv_PreviewKeyDown;
            cmbAccessUsers.PreviewKeyDown += cmbopenClose_PreviewKeyDown;
            txtAccessPassword.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtPercentDiscount.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtPlaceOfDelivery.PreviewKeyDown += NextPrv_PreviewKeyDown;

            // Same preview-then-bubble pair as txtAddress: txtDescription_KeyDown runs only if
            // NextPrv_PreviewKeyDown leaves the key unhandled.
            txtDescription.PreviewKeyDown += NextPrv_PreviewKeyDown;
            txtDescription.KeyDown += txtDescription_KeyDown;

            btnAttachFile.Click += btnAttachFile_Click;

            // The three check boxes get only the shared key handler and no Checked or Unchecked
            // handler.
            chkBongah.PreviewKeyDown += NextPrv_PreviewKeyDown;
            chkIsActive.PreviewKeyDown += NextPrv_PreviewKeyDown;
            chkOtherCustomer.PreviewKeyDown += NextPrv_PreviewKeyDown;

            #endregion

            #region Buttons

            // Of the two menu items, only mnuSendSMS gets a Click handler here. The action buttons
            // below get only Click and no key handler.
            mnuSendSMS.Click += mnuSendSMS_Click;
            // Handler names do not always follow button names: btnSaveNewCustomer goes to
            // btnNewCustomer_Click and btnSaveCustomer goes to btnSave_Click_1.
            btnSaveNewCustomer.Click += btnNewCustomer_Click;
            btnEditPeopleNext.Click += btnEditPeopleNext_Click;
            btnSaveCustomer.Click += btnSave_Click_1;
            btnEditCustomer.Click += btnEditCustomer_Click_1;
            btnDeleteCustomer.Click += btnDeleteCustomer_Click_1;
            btnCancel.Click += btnCancel_Click;

            #endregion
        }

        #endregion
    }
}
