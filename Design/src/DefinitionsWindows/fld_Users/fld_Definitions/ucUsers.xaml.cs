/*
 * Provides a WPF screen that creates, edits or deletes an application user. It holds profile
 * fields, a user group and a management user, per-event and per-menu access denials, and
 * per-option restriction rows for stores, visitors, price lists, cashes, banks, toolbar entries of
 * a Factor screen and projects. The parameterless constructor prepares an empty form for a new
 * user. The (User, bool) constructor loads that user's stored data and shows either the edit or
 * the delete button. Loaders build the shared lists lstAccessEvent, lstAccessMenu and
 * userOptionsave, the bound grids change their items in place, and SaveUser or EditUser read them
 * back through GetAccessDenied and the options save calls, or copy everything from the user chosen
 * in cmbUsers.
 */
using DataBase;
using DataBase.Class;
using DataBase.GetFromDatabase;
using SharedDLL.DatabaseContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using System.Data;
using DataBase.SaveToDatabase;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Repository;
using DevExpress.Xpf.Ribbon;
using Newtonsoft.Json;
using SharedDLL.fld_ControlClass.fld_Model;
using Design.Classes;
using Design.DefinitionsWindows.fld_Edits.fld_Pay;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Factor = Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor;

namespace Design.DefinitionsWindows.fld_Users.fld_Definitions
{
    public partial class ucUsers : UserControl
    {
        public List<Design.Classes.HelpItemFill> lst3 { get; set; }
        /// <summary>
        /// The user being edited or deleted. Only the (User, bool) constructor sets it. EditUser,
        /// btnDelete_Click_1 and btnSaveLastOptionUserDefult_Click read its Users_ID and
        /// Users_UserName, and EditUser shows the stored username in its confirmation.
        /// </summary>
        User user;

        /// <summary>
        /// Holds one row per event returned by Check_Event_Users and is built by LoadAccessUsers.
        /// Each row's SelectedAccess is 0 (access) or 1 (no access). The search methods bind
        /// filtered views over the same row objects, and GetAccessDenied always reads this full
        /// list, not the view on screen.
        /// </summary>
        List<Design.Classes.AllEventAccess> lstAccessEvent = new List<Design.Classes.AllEventAccess>();
        /// <summary>
        /// Holds the ribbon entries built by LoadAccessUserMenu. SelectedAccess is 0, 1 or 2, and
        /// KeyName is the key that LoadUsers uses to match stored menu denials back onto rows.
        /// </summary>
        List<Design.Classes.AllEventAccess> lstAccessMenu = new List<Design.Classes.AllEventAccess>();
        /// <summary>
        /// Holds the stored access rows of the edited user, filled in LoadUsers.
        /// GetAccessDeniedLastUser declares its own local with the same name and does not touch
        /// this field.
        /// </summary>
        List<AccessUser> lstAccess = new List<AccessUser>();
        /// <summary>
        /// Reads events, a user's stored access rows and the group list that
        /// cmbGroup_DropDownClosed hands to the group dialog.
        /// </summary>
        UsersOperationSaveAndLoad LoadOperation = new UsersOperationSaveAndLoad();
        /// <summary>
        /// Supplies the full user list that SaveUser and EditUser filter in memory to check that a
        /// username is unique.
        /// </summary>
        RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// These defaults are replaced by translations in LoadAccessUsers. Createlstaccess reads
        /// them, so it must run after that method.
        /// </summary>
        string Show = "نمایش";
        string NotShow = "عدم نمایش";
        string DeActive = "غیر فعال";
        string Access = "دسترسی";
        string NoAccess = "عدم دسترسی";
        /// <summary>
        /// The translator used by every method for labels and messages. Both constructors declare a
        /// local Lang of their own for ConvertLanguage, so this field is not the instance those
        /// calls use.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// True gives the delete layout, with btnDelete visible and btnEdit collapsed. False gives
        /// the edit layout. Only the second constructor sets it.
        /// </summary>
        bool isDelete = false;


        #region UserOption
        /// <summary>
        /// One ClassUserOptionSave per option code, each with its detail rows. It is bound to
        /// lsvAccessUserUserOption and passed whole to saveUserOption or saveUserOptionedite, so
        /// the ticks and combo choices made in that list are what gets saved.
        /// </summary>
        List<ClassUserOptionSave> userOptionsave = new List<ClassUserOptionSave>();
        List<csOptionDetail> optiondetail = new List<csOptionDetail>();
        /// <summary>
        /// The option definitions returned by GetUserDetailForEdit. Each one becomes exactly one
        /// entry in userOptionsave, in the same order.
        /// </summary>
        List<UserOption> dbUserOprion = new List<UserOption>();
        /// <summary>
        /// This list and the ones below are filled through the out parameters of
        /// GetUserDetailForEdit. Each option code builds its detail rows from one of them: stores
        /// for 2, visitors for 4, price lists for 5, cashes for 6, banks for 17 and projects for
        /// 25.
        /// </summary>
        List<Storage> lststore = new List<Storage>();
        List<Bank> lstBanks = new List<Bank>();
        List<AccountingDataContext.Visitor> lstVisitor = new List<AccountingDataContext.Visitor>();
        List<Cash> lstCash = new List<Cash>();
        List<Dictionary<int, bool>> menus = new List<System.Collections.Generic.Dictionary<int, bool>>();
        List<TitlePriceList> lstTitlePriceList = new List<TitlePriceList>();
        List<UserOptionDetail> lstUserOptionDetail = new List<UserOptionDetail>();
        /// <summary>
        /// Holds the saved option rows for the user id given to GetUserDetailForEdit. The loaders
        /// match them by UserOptionDetail_Code and by UserOptionDetail_IntValue, which holds the id
        /// of the store, visitor, cash or other item, to decide each detail row's tick.
        /// </summary>
        List<UserOptionDetail> lstUserOptionDetail_Edit = new List<UserOptionDetail>();
        List<DocumentType> lstProject = new List<DocumentType>();
        #endregion
        /// <summary>
        /// Builds the form for a new user. Event rows start with SelectedAccess 0, and the option
        /// rows come from loadUserOption, which passes id 0 to GetUserDetailForEdit instead of an
        /// existing user's id.
        /// </summary>
        public ucUsers()
        {

            InitializeComponent();
            this.DataContext = new MyViewModel();
            csLanguageManage Lang = new csLanguageManage();
            Lang.ConvertLanguage(this, 2);
            shortcutKey();
            LoadGroup();
            LoadAccessUsers();
            LoadAccessUserMenu(2);
            // Builds the restriction rows from option defaults and from whatever rows
            // GetUserDetailForEdit returns for id 0, then binds them.
            loadUserOption();
            // LoadUser fills cmbUsers with a placeholder at index 0 so that nothing is copied
            // until a real user is picked.
            LoadUser();
            cmbGroup.Focus();
            LoadUsersManagementCombox();
        }

        /// <summary>
        /// Opens the screen for an existing user. Whether _isDelete is true or false, the two
        /// new-user save buttons are collapsed, and _isDelete alone decides whether edit or delete
        /// is offered.
        /// </summary>
        public ucUsers(User _user, bool _isDelete)
        {
            isDelete = _isDelete;
            user = _user;
            InitializeComponent();
            this.DataContext = new MyViewModel();
            csLanguageManage Lang = new csLanguageManage();
            Lang.ConvertLanguage(this, 2);
            shortcutKey();
            // Options are loaded first. LoadAccessUsers and LoadAccessUserMenu must run before
            // LoadUsers, because LoadUsers marks the saved denials on the lists they build.
            // LoadGroup and LoadUsersManagementCombox must also run first so LoadUsers can select
            // the stored items by Tag.
            loadUserOptionForEdite(user.Users_ID);
            LoadGroup();
            LoadUsersManagementCombox();
            LoadAccessUsers();
            LoadAccessUserMenu(2);
            
            LoadUsers(_user);
            // cmbUsers is still filled here so that GetAccessDeniedLastUser and
            // GetLastUserOptionDetial can read a chosen user. For any stored user (Users_ID > 0)
            // the combo is collapsed just below, so it cannot be used.
            LoadUser();
            // UserControl_PreviewKeyDown checks this Visibility before calling SaveUser, so with
            // these buttons collapsed their shortcut keys cannot create a new user from the edit
            // screen.
            btnSaveClose.Visibility = System.Windows.Visibility.Collapsed;
            btnSaveNext.Visibility = System.Windows.Visibility.Collapsed;
            btnDelete.Visibility = isDelete ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            btnEdit.Visibility = !isDelete ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            // For an existing user, the controls for creating a user from another user's settings
            // are hidden.
            if (user.Users_ID > 0)
            {
                cmbUsers.Visibility = System.Windows.Visibility.Collapsed;
                btnSaveLastOptionUser.Visibility = System.Windows.Visibility.Collapsed;
                txbNameUser.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Copies the shortcut captions from KeyboardShortcut into the text blocks beside the
        /// buttons. It sets labels only, and the keys themselves are acted on in
        /// UserControl_PreviewKeyDown.
        /// </summary>
        private void shortcutKey()
        {
            txbSaveNext.Text = KeyboardShortcut.PKSaveNext;
            txbSaveClose.Text = KeyboardShortcut.PKSaveClose;
            txbEdit.Text = KeyboardShortcut.PKEditClose;
            txbDelete.Text = KeyboardShortcut.PKDelete;
            txbClose.Text = KeyboardShortcut.PKClose;

        }

        /// <summary>
        /// Fills the form from a stored user. It selects the group and management items by Tag,
        /// copies the profile fields, decides whether the access box is editable, and then marks
        /// the stored denials on lstAccessEvent and lstAccessMenu. The password boxes are not
        /// filled, so both stay empty unless the user types a new password.
        /// </summary>
        void LoadUsers(User user)
        {
            try
            {
                foreach (ComboBoxItem item in cmbGroup.Items)
                {
                    // The (int) cast needs an int Tag, which both LoadGroup entries have. When no
                    // Tag equals the stored group id, the loop ends without selecting, cmbGroup
                    // keeps SelectedIndex -1, and EditUser later rejects the form as having no
                    // group.
                    if (item.Tag != null && (int)item.Tag == user.Users_GroupID)
                    {
                        cmbGroup.SelectedItem = item;
                        break;
                    }
                }
                foreach (ComboBoxItem item in cmbGroupManagement.Items)
                {
                    // A stored management id of 0 selects the placeholder, because
                    // LoadUserGroupManagement gives it Tag 0.
                    if (item.Tag != null && (int)item.Tag == user.GroupManagementUserID)
                    {
                        cmbGroupManagement.SelectedItem = item;
                        break;
                    }
                }
                txtEmail.Text = user.Users_Email;
                txtFamily.Text = user.Users_Family;
                txtName.Text = user.Users_Name;
                txtTell.Text = user.Users_Tell;
                txtUserName.Text = user.Users_UserName;

                // The access tab stays editable when the edited user is user 1 or the user in
                // ClassDataBaseAsan7.USID, or when the logged-in user is 1. In every other case
                // the whole access group box is disabled.
                if (!(user.Users_ID != 1 && user.Users_ID != ClassDataBaseAsan7.USID) || SharedClassStatic.USID == 1) grpAccess.IsEnabled = true;
                else grpAccess.IsEnabled = false;

                lstAccess = LoadOperation.Check_Access_Users(user.Users_ID);
                // Only rows that already exist in the two lists are updated. A stored row whose
                // event or key is missing from the current lists finds nothing and is dropped, so
                // it is not written again on the next save.
                foreach (var item in lstAccess)
                {
                    // Rows without an EventID are menu entries and are matched by KeyName, taking
                    // the stored type (1 hide, 2 inactive). A null type becomes -1, which matches
                    // no choice in the combo. Event rows exist only for denied events, so a row's
                    // presence alone sets No Access (1).
                    if (item.AccessUsers_EventID == null)
                    {
                        // For example, a stored row with no EventID, a KeyName equal to a menu
                        // row's KeyName and type 2 sets that menu row to inactive. If the KeyName
                        // is not among the ribbon entries found, find is null and nothing changes.
                        var find = lstAccessMenu.Where(w => w.KeyName == item.AccessUsers_KeyName).FirstOrDefault();
                        if (find != null) find.SelectedAccess = item.AccessUsers_NoAccesstype ?? -1;

                    }
                    else
                    {
                        var find = lstAccessEvent.Where(w => w.EventID == item.AccessUsers_EventID).FirstOrDefault();
                        if (find != null) find.SelectedAccess = 1;
                    }

                }

                // ItemsSource is cleared first because the same list instance is assigned again,
                // and the view would not otherwise rebuild to show the changed SelectedAccess
                // values.
                lsvAccessUser.ItemsSource = null;
                lsvAccessUser.ItemsSource = lstAccessEvent;

                lsvAccessUserMenu.ItemsSource = null;
                lsvAccessUserMenu.ItemsSource = lstAccessMenu;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Rebuilds cmbGroup from LoadUserGroup and then appends the "New" entry. All items are new
        /// objects, so the previous selection is not kept, and callers that need a selection must
        /// set it afterwards.
        /// </summary>
        void LoadGroup()
        {
            try
            {
                List<ComboBoxItem> lstItems = new DataBase.LoadComboBoxes().LoadUserGroup();
                // The "New" entry must stay the last item. SaveUser, EditUser and
                // cmbGroup_DropDownClosed all find it as Items.Count - 1, and its Tag of 0 is
                // never saved as a group id.
                lstItems.Add(new ComboBoxItem() { Content = Lang.ChangLanguage("General.New", "جدید"), Tag = 0 });
                cmbGroup.ItemsSource = null;
                cmbGroup.ItemsSource = lstItems;


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        void LoadUser()
        {
            try
            {
                // The Tags of these items hold user ids, which GetAccessDeniedLastUser and
                // GetLastUserOptionDetial turn into usid with int.Parse.
                List<ComboBoxItem> lstItems = new SharedDLL.LoadComboBoxes().LoadUsers();
                // Index 0 must stay the placeholder, because btnSaveLastOptionUser_Click treats
                // index 0 as nothing chosen.
                lstItems.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = lstItems;
                // Starting on the placeholder means a fresh form has no user to copy from until
                // one is picked.
                cmbUsers.SelectedIndex = 0;


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Refreshes the translated labels, then rebuilds lstAccessEvent from the events with every
        /// row set to access (0). A new list object replaces the old one, so choices made earlier
        /// are lost. SaveUser calls this after a save to reset the grid.
        /// </summary>
        public void LoadAccessUsers()
        {
            try
            {
                int Row = 0;
                // The labels are set again on every call, so the lists rebuilt after a save also
                // carry translated texts and not the defaults from the field initialisers.
                Show = Lang.ChangLanguage("General.Preview", "نمایش");
                NotShow = Lang.ChangLanguage("Message.Hide", "عدم نمایش");
                DeActive = Lang.ChangLanguage("Message.Inactive", "غیر فعال");
                Access = Lang.ChangLanguage("Message.Access", "دسترسی");
                NoAccess = Lang.ChangLanguage("Message.Inaccessibility", "عدم دسترسی");

                // Each event gets its own list from Createlstaccess(false). Those lists are built
                // from the labels above, so each row offers the translated texts for Access and No
                // access.
                List<Event> lstEvent = LoadOperation.Check_Event_Users();

                // Row is pre-incremented, so numbering starts at 1. Arabic yeh and kaf are changed
                // to their Persian forms so that SearchEvent, which normalises the search term the
                // same way, can match.
                lstAccessEvent = lstEvent.Select(a => new Design.Classes.AllEventAccess()
                {
                    Description = a.Event_Description.Replace('ي', 'ی').Replace('ك', 'ک'),
                    EventID = a.Event_ID,
                    row = ++Row,
                    lstAccess = Createlstaccess(false),
                    SelectedAccess = 0
                }).ToList();



                // The view is rebound because lstAccessEvent now points to a new list object.
                lsvAccessUser.ItemsSource = null;
                lsvAccessUser.ItemsSource = lstAccessEvent;


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }

        }
        /// <summary>
        /// Rebuilds the menu rows and returns lstAccessMenu as well as binding it, and the
        /// constructors ignore the return value. Both branches read StaticVariable.mainWindows. If
        /// it is null, the exception is logged and the empty list created above is returned.
        /// </summary>
        public List<Design.Classes.AllEventAccess> LoadAccessUserMenu(int _TypeRibbon = 2)
        {
            // The list is reset before the try block, so a failure returns an empty list rather
            // than the previous one.
            lstAccessMenu = new List<Design.Classes.AllEventAccess>();
            try
            {
                // Type 1 reads the tabs of a standard WPF Ribbon in the main window. Type 2 reads
                // the first category of the DevExpress ribbon. Any other value leaves the list
                // empty.
                if (_TypeRibbon == 1)
                {
                    int row = 0;
                    var categoris = ucEditPay.FindVisualChildren<System.Windows.Controls.Ribbon.RibbonTab>(StaticVariable.mainWindows).ToList();
                    lstAccessMenu = new ClassRibboonPermissionAndLanguage().LoadAccessUserMenuMicrosoft(categoris);
                    lsvAccessUserMenu.ItemsSource = null;
                    lsvAccessUserMenu.ItemsSource = lstAccessMenu;
                }
                else if (_TypeRibbon == 2)
                {
                    // Only the first category of RadRibbonViewTop is read. If it is not a
                    // RibbonDefaultPageCategory, the as cast gives null and that null is passed to
                    // LoadAccessUserMenuDev.
                    var categoris = StaticVariable.mainWindows.RadRibbonViewTop.Categories.FirstOrDefault();
                    lstAccessMenu = new ClassRibboonPermissionAndLanguage().LoadAccessUserMenuDev(categoris as RibbonDefaultPageCategory);
                    lsvAccessUserMenu.ItemsSource = null;
                    lsvAccessUserMenu.ItemsSource = lstAccessMenu;


                }
                return lstAccessMenu;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return lstAccessMenu;
            }

        }

        /// <summary>
        /// Filters the event grid by a substring of Description. Where returns the same row objects
        /// that lstAccessEvent holds, so a choice changed while filtered is kept in the full list
        /// that GetAccessDenied reads.
        /// </summary>
        void SearchEvent()
        {
            try
            {
                // Only the emptiness test trims the text. The search term itself is not trimmed,
                // so spaces typed before or after a word become part of the match.
                if (txtSearch.Text.Trim() != "")
                {
                    // The search term gets the same yeh and kaf replacement as the descriptions in
                    // LoadAccessUsers. Without it, text typed with an Arabic keyboard would find
                    // nothing.
                    string term = txtSearch.Text.Replace('ي', 'ی').Replace('ك', 'ک');
                    lsvAccessUser.ItemsSource = null;
                    // string.Contains is an ordinal, case-sensitive match. For example, typing
                    // part of a description finds the row, but a different letter case does not.
                    lsvAccessUser.ItemsSource = lstAccessEvent.Where(w => w.Description.Contains(term)).ToList();
                }
                else
                {
                    lsvAccessUser.ItemsSource = null;
                    lsvAccessUser.ItemsSource = lstAccessEvent;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Filters the menu grid the same way as SearchEvent. The filtered rows are the same
        /// objects as in lstAccessMenu, so choices made while filtered are saved.
        /// </summary>
        void SearchMenu()
        {
            try
            {
                if (txtSearchMenu.Text.Trim() != "")
                {
                    lsvAccessUserMenu.ItemsSource = null;
                    // Unlike SearchEvent, this search does not normalise yeh and kaf.
                    lsvAccessUserMenu.ItemsSource = lstAccessMenu.Where(w => w.Description.Contains(txtSearchMenu.Text)).ToList();
                }
                else
                {
                    lsvAccessUserMenu.ItemsSource = null;
                    lsvAccessUserMenu.ItemsSource = lstAccessMenu;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// The ids are the values stored as SelectedAccess. For menus: 0 show, 1 hide, 2 inactive.
        /// For events: 0 access, 1 no access. Zero always means allowed, which GetAccessDenied
        /// depends on.
        /// </summary>
        public List<Design.Classes.HelpItemFill> Createlstaccess(bool menu)
        {
            // Each call builds a fresh list, and LoadAccessUsers calls this once per event, so
            // every row owns a separate list instance. The label fields are read at the moment of
            // the call.
            List<Design.Classes.HelpItemFill> lst = new List<Design.Classes.HelpItemFill>();

            if (menu)
            {
                lst.Add(new Design.Classes.HelpItemFill() { TypeName = Show, ID = 0 });
                lst.Add(new Design.Classes.HelpItemFill() { TypeName = NotShow, ID = 1 });
                lst.Add(new Design.Classes.HelpItemFill() { TypeName = DeActive, ID = 2 });
            }
            else
            {
                lst.Add(new Design.Classes.HelpItemFill() { TypeName = Access, ID = 0 });
                lst.Add(new Design.Classes.HelpItemFill() { TypeName = NoAccess, ID = 1 });

            }
            return lst;
        }
        /// <summary>
        /// Creates a new user. Type 1 saves and clears the form for the next user, type 2 saves and
        /// closes, and type 3 saves with access and options copied from the user chosen in
        /// cmbUsers. The checks run in this order: permission 329, name, username, password repeat,
        /// group. Then come the confirmation, the username uniqueness check, the insert, and the
        /// follow-up options, font settings and log, all keyed on the new id. Last comes the reset
        /// or the close. Any exception is passed to ClassExceptions.
        /// </summary>
        void SaveUser(int type)
        {
            try
            {
                // 329 is the create permission and is also the id written to the log. EditUser
                // uses 330 and delete uses 331.
                if (!ClassSettings.CheckAccessUser(329, null))
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // Only the name and the username are required. Family, email and phone may be
                // empty.
                if (txtName.Text.Trim() == "")
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterNameForIntroductionMandatoryUser", "وارد کردن نام برای معرفی کاربر اجباری است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                if (txtUserName.Text.Trim() == "")
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterNameForIntroductionMandatoryUser", "وارد کردن نام کاربری برای معرفی کاربر اجباری است"),
                        Lang.ChangLanguage("Message.Error", "خطا"),
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // On create, an empty password skips the repeat check. EditUser compares the two
                // boxes always, so two empty boxes pass there as well.
                if (txtPassword.Password != "" && txtPassword.Password != txtRepetPassword.Password)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ClickEnterPasswordAndConfirmCarefully", "در وارد کردن رمز عبور و تکرار آن دقت نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // The last item is the "New" entry that LoadGroup appends, not a real group.
                // Choosing it counts as no group, the same as index -1.
                if (cmbGroup.SelectedIndex == -1 || cmbGroup.SelectedIndex == cmbGroup.Items.Count - 1)
                {

                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectTheUserGroup", "گروه کاربر را انتخاب نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Nothing is written until the user answers Yes. Answering No returns with the
                // form unchanged.
                if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRegisterNewUser", "آیا میخواهید کاربر جدید ثبت گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                {
                    // Username uniqueness is checked without regard to case, and recycled users
                    // are ignored, so a recycled user's name may be reused.
                    var finduser = reposit.GetUser().Where(w => (w.Users_Recycle == false || w.Users_Recycle == null) && w.Users_UserName.ToLower() == txtUserName.Text.ToLower()).FirstOrDefault();
                    // For example, typing "Admin" while an active user named "admin" exists is
                    // rejected, but the same name held only by a recycled user is accepted.
                    if (finduser != null)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheUsernameEnteredAlreadyPleaseChange", "این نام کاربری قبلاً وارد شده است لطفاً آن را تغییر دهید"), Lang.ChangLanguage("Message.Error", "خطا"),
                        MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                    int? usergroupid = null;
                    // Tag.ToString and Convert.ToInt32 turn the selected item's Tag into the group
                    // id, for example Tag 5 gives 5. The "New" entry was already refused above, so
                    // this is always a real group.
                    usergroupid = Convert.ToInt32((cmbGroup.SelectedItem as ComboBoxItem).Tag.ToString());
                    int? managementusergroupid = null;
                    // Unlike the group, the management choice goes through no check before this
                    // conversion.
                    managementusergroupid = Convert.ToInt32((cmbGroupManagement.SelectedItem as ComboBoxItem).Tag.ToString());

                    // SaveUsers returns the new user's id. A value of zero or less is treated as
                    // failure: no options, settings or log are written, no message is shown, and
                    // the form keeps what was typed.
                    int conuserid = 0;
                    // Type 3 takes its access denials from the user chosen in cmbUsers. The other
                    // types take them from the grids on this screen.
                    if (type == 3) conuserid = new InsertEditUsers().SaveUsers(usergroupid, txtUserName.Text, txtName.Text, txtFamily.Text, txtEmail.Text, txtTell.Text, txtPassword.Password, GetAccessDeniedLastUser(), "",managementusergroupid);
                    else conuserid = new InsertEditUsers().SaveUsers(usergroupid, txtUserName.Text, txtName.Text, txtFamily.Text, txtEmail.Text, txtTell.Text, txtPassword.Password, GetAccessDenied(), "",managementusergroupid);


                    // A positive return is the new user's id, which the follow-up settings,
                    // options and log are all keyed on.
                    if (conuserid > 0)
                    {

                        List<SettingsGeneral> lstSetting = new List<SettingsGeneral>();
                        // Every new user gets four font settings: codes 105 and 101 with font name
                        // "Asan7", and codes 102 and 106 with size 13. The bool value is false for
                        // all of them.
                        lstSetting.Add(new SettingsGeneral() { SettingsGeneral_Description = "با انتخاب این گزینه فونت منوی نرم افزار در هنگام بالا امدن تغییر می کند", SettingsGeneral_Code = 105, SettingsGeneral_boolValue = false, SettingsGeneral_Name = "FontNameMenu", SettingsGeneral_StringValue = "Asan7", SettingsGeneral_USID = conuserid });
                        lstSetting.Add(new SettingsGeneral() { SettingsGeneral_Description = "با انتخاب این گزینه فونت نرم افزار در هنگام بالا امدن تغییر می کند", SettingsGeneral_Code = 101, SettingsGeneral_boolValue = false, SettingsGeneral_Name = "FontName", SettingsGeneral_StringValue = "Asan7", SettingsGeneral_USID = conuserid });


                        // Type 3 copies the option rows of the chosen user. Otherwise the choices
                        // made on the restrictions tab are saved.
                        if (type == 3)
                        {
                            // This must run before the reset below, which moves cmbUsers back to
                            // the placeholder, because GetLastUserOptionDetial reads the chosen
                            // user from cmbUsers. The copies are stamped with conuserid.
                            var lstOption = GetLastUserOptionDetial(conuserid);
                            new InsertEditUsers().saveUserOptionLastUser(conuserid, lstOption);
                        }
                        else new InsertEditUsers().saveUserOption(conuserid, userOptionsave);

                        // The two size settings are added after the options are saved, but all
                        // four font settings are written together by SaveGeneralSettingFont below.
                        lstSetting.Add(new SettingsGeneral() { SettingsGeneral_Description = "با انتخاب این گزینه سایز فونت نرم افزار در هنگام بالا امدن تغییر می کند", SettingsGeneral_Code = 102, SettingsGeneral_boolValue = false, SettingsGeneral_Name = "FontSize", SettingsGeneral_intValue = 13, SettingsGeneral_USID = conuserid });
                        lstSetting.Add(new SettingsGeneral() { SettingsGeneral_Description = "با انتخاب این گزینه سایز فونت منوی نرم افزار در هنگام بالا امدن تغییر می کند", SettingsGeneral_Code = 106, SettingsGeneral_boolValue = false, SettingsGeneral_Name = "FontSizeMenu", SettingsGeneral_intValue = 13, SettingsGeneral_USID = conuserid });

                        // This runs after the user and options are written. If it throws, the
                        // catch is reached with the user already created, and the log and the
                        // success message are skipped.
                        new InsertEditUsers().SaveGeneralSettingFont(lstSetting);
                        new ClassSettings().SaveLog(329, conuserid);
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.NewUserSuccessfullySaved", "کاربر جدید با موفقیت ثبت شد                    \nچنانچه میخواهید تمامی تنظیماتی که برای کاربران خود ثبت کرده بودید را برای این کاربر نیز ثبت نمایید،\n به قسمت تنظیمات - تنظیمات جامع مراجعه نموده و ثبت برای همه ی کاربران را بزنید."), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);

                        // Types 1 and 3 clear the form for the next entry, and type 2 closes the
                        // screen.
                        switch (type)
                        {
                            case 1:
                            case 3:

                                // PasswordBox is not a TextBox, so the sweep below would miss
                                // these two boxes, and they are cleared separately.
                                txtPassword.Password = "";
                                txtRepetPassword.Password = "";
                                // This reaches every TextBox in the visual tree, including the
                                // three search boxes, not only the profile fields.
                                foreach (var item in ucEditPay.FindVisualChildren<TextBox>(this))
                                {

                                    item.Text = "";
                                }
                                // Index 0 is the placeholder in cmbUsers and cmbGroupManagement,
                                // but in cmbGroup it is the first real group. Option combos that
                                // are currently realised in the list are reset to index 0 as well.
                                foreach (var item in ucEditPay.FindVisualChildren<ComboBox>(this))
                                {

                                    item.SelectedIndex = 0;
                                }
                                // Rebuilding both lists drops the denials picked for the user just
                                // saved, so the next user starts with everything allowed.
                                LoadAccessUserMenu(2);
                                LoadAccessUsers();

                                break;
                            case 2:
                                StaticVariable.mainWindows.closeWin(this, true);

                                break;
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
        /// Turns the current grid choices into the denial rows passed to SaveUsers or EditUser,
        /// with events first and menus after. For example, events set to 1 and 0 and one menu set
        /// to 2 give two rows: one with the EventID and type 0, and one with EventID null, the
        /// menu's KeyName and type 2. If building the menu rows throws, the event rows already
        /// built are still returned.
        /// </summary>
        List<csAccessUsers> GetAccessDenied()
        {
            List<csAccessUsers> lstNisatdast = new List<csAccessUsers>();

            try
            {
                // Only non-zero choices are stored, so an allowed event or a shown menu leaves no
                // row. Event rows are always written with type 0 and menu rows with 1 or 2.
                // GetAccessDeniedLastUser relies on this split to tell the two kinds apart.
                var lstever = lstAccessEvent.Where(w => w.SelectedAccess != 0).ToList();
                lstNisatdast = lstever.Select(a => new csAccessUsers()
                {
                    EventID = a.EventID,
                    noAccesstype = 0,

                }).ToList();

                var lstMenu = lstAccessMenu.Where(w => w.SelectedAccess != 0).ToList();

                // TabName is copied along with KeyName, but LoadUsers matches stored menu rows
                // back by KeyName only.
                lstNisatdast.AddRange(lstMenu.Select(a => new csAccessUsers()
                {

                    EventID = null,
                    KeyName = a.KeyName,
                    TabName = a.TabName,
                    noAccesstype = a.SelectedAccess

                }).ToList());

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return lstNisatdast;
        }
        /// <summary>
        /// Reads the stored access rows of the user chosen in cmbUsers directly from the database
        /// and shapes them like the output of GetAccessDenied. SaveUsers and EditUser therefore
        /// receive the same form of rows whichever path is taken. The grids on this screen are not
        /// read in this path.
        /// </summary>
        List<csAccessUsers> GetAccessDeniedLastUser()
        {
            List<csAccessUsers> lstNisatdast = new List<csAccessUsers>();

            try
            {
                // GetContaxta(1, "") is cast with as. If the result is not an
                // AccountingDataContextDataContext, db is null, the first query throws into the
                // catch, and an empty list is returned.
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // The Tag is the chosen user's id. The placeholder at index 0 has Tag 0, which
                    // is why btnSaveLastOptionUser_Click only proceeds when SelectedIndex > 0.
                    int usid = int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString());
                    // Rows of type 0 are events and rows of type 1 or 2 are menus, following the
                    // split that GetAccessDenied writes. A menu type that is somehow null falls
                    // back to 1 (hide).
                    var lstAccess = db.AccessUsers.Where(w => w.AccessUsers_USID == usid && w.AccessUsers_NoAccesstype == 0).ToList();
                    lstNisatdast = lstAccess.Select(a => new csAccessUsers()
                    {
                        EventID = a.AccessUsers_EventID,
                        noAccesstype = 0,

                    }).ToList();
                    // A stored row whose type is null, or is any value other than 0, 1 or 2,
                    // matches neither query, so it is not copied.
                    var lstMenu = db.AccessUsers.Where(w => w.AccessUsers_USID == usid && (w.AccessUsers_NoAccesstype == 1 || w.AccessUsers_NoAccesstype == 2)).ToList();
                    lstNisatdast.AddRange(lstMenu.Select(a => new csAccessUsers()
                    {
                        EventID = null,
                        KeyName = a.AccessUsers_KeyName,
                        TabName = a.AccessUsers_TabName,
                        noAccesstype = a.AccessUsers_NoAccesstype ?? 1

                    }).ToList());



                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return lstNisatdast;
        }

        /// <summary>
        /// Copies every option detail row of the chosen user, whatever its code, for
        /// saveUserOptionLastUser. If anything throws, the list returned is empty.
        /// </summary>
        List<csOptionDetail> GetLastUserOptionDetial(int _userid)
        {
            var lstOptionDetail = new List<csOptionDetail>();

            try
            {
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Option rows are read from the user chosen in cmbUsers and re-stamped with
                    // _userid, so the copies belong to the user being saved. Null columns become 0
                    // or false.
                    int usid = int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString());
                    // All rows of that user are taken, with no filter on code, state or IntValue.
                    var lstUserOptionDetial = db.UserOptionDetails.Where(w => w.UserId == usid).ToList();
                    lstOptionDetail = lstUserOptionDetial.Select(a => new csOptionDetail()
                    {
                        UserOptionDetail_UserOption_Id = a.UserOptionDetail_UserOption_Id ?? 0,
                        UserOptionDetail_Code = a.UserOptionDetail_Code ?? 0,
                        UserOptionDetail_ParantCode = a.UserOptionDetail_ParantCode ?? 0,
                        UserOptionDetail_State = a.UserOptionDetail_State ?? false,
                        UserOptionDetail_IntValue = a.UserOptionDetail_IntValue,
                        UserId = _userid,
                    }).ToList();




                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return lstOptionDetail;
        }

        private void btnSaveNext_Click(object sender, RoutedEventArgs e)
        {
            // Type 1 saves the new user and then clears the form for the next one.
            SaveUser(1);
        }

        private void btnSaveClose_Click(object sender, RoutedEventArgs e)
        {
            // Type 2 saves the new user and then closes the screen.
            SaveUser(2);
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Closes the screen without saving. Any choices made on the form are discarded.
            StaticVariable.mainWindows.closeWin(this, true);
        }

        private void txtSearch_KeyUp_1(object sender, KeyEventArgs e)
        {
            // The search runs on every key release, including keys such as arrows that do not
            // change the text.
            SearchEvent();
        }

        private void txtSearchMenu_KeyUp_1(object sender, KeyEventArgs e)
        {
            SearchMenu();
        }

        /// <summary>
        /// Updates the user passed to the constructor. Type 4 copies access and options from the
        /// user chosen in cmbUsers, and any other value uses the grids and restriction ticks on
        /// this screen. The validation matches SaveUser, except that permission 330 is checked, the
        /// password pair is always compared, and the uniqueness check leaves out the user being
        /// edited.
        /// </summary>
        private void EditUser(int type)
        {
            try
            {
                if (!ClassSettings.CheckAccessUser(330, null))
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                if (txtName.Text.Trim() == "")
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterNameForTheUserRequired", "وارد کردن نام برای کاربر اجباری است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                if (txtUserName.Text.Trim() == "")
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EnterNameForTheUserRequired", "وارد کردن نام کاربری برای کاربر اجباری است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                if (txtPassword.Password != txtRepetPassword.Password)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ClickEnterPasswordAndConfirmCarefully", "در وارد کردن رمز عبور و تکرار آن دقت نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                if (cmbGroup.SelectedIndex == -1 || cmbGroup.SelectedIndex == cmbGroup.Items.Count - 1)
                {

                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectTheUserGroup", "گروه کاربر را انتخاب نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // The confirmation shows the stored username, not the text currently in the box.
                string username = user.Users_UserName;
                if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantTo", "آیا می خواهید") + " " + username + " " + Lang.ChangLanguage("Message.BeEdited", "ویرایش گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                {
                    // Same case-insensitive check as on create, but the edited user itself is
                    // excluded so that saving an unchanged name succeeds.
                    var finduser = reposit.GetUser().Where(w => (w.Users_Recycle == false || w.Users_Recycle == null) && w.Users_UserName.ToLower() == txtUserName.Text.ToLower() && w.Users_ID != user.Users_ID).FirstOrDefault();
                    if (finduser != null)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheUsernameEnteredAlreadyPleaseChange", "این نام کاربری قبلاً وارد شده است لطفاً آن را تغییر دهید"), Lang.ChangLanguage("Message.Error", "خطا"),
                        MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                    List<csAccessUsers> lstAcessDenied = new List<csAccessUsers>();

                    int? usergroupid = null;
                    usergroupid = Convert.ToInt32((cmbGroup.SelectedItem as ComboBoxItem).Tag.ToString());
                    int? managementusergroupid = null;
                    managementusergroupid = Convert.ToInt32((cmbGroupManagement.SelectedItem as ComboBoxItem).Tag.ToString());

                    int conuserid = 0;
                    // Type 4 copies access from the user chosen in cmbUsers. Options are then
                    // saved under user.Users_ID.
                    if (type == 4) conuserid = new InsertEditUsers().EditUser(user.Users_ID, usergroupid, txtUserName.Text, txtName.Text, txtFamily.Text, txtEmail.Text, txtTell.Text, txtPassword.Password, GetAccessDeniedLastUser(),managementusergroupid);
                    else conuserid = new InsertEditUsers().EditUser(user.Users_ID, usergroupid, txtUserName.Text, txtName.Text, txtFamily.Text, txtEmail.Text, txtTell.Text, txtPassword.Password, GetAccessDenied(),managementusergroupid);
                        // Options and the log are written only when EditUser returns a positive
                        // value. Otherwise the screen stays open and no message is shown.
                        if (conuserid > 0)
                    {
                        if (type == 4)
                        {
                            // GetLastUserOptionDetial stamps the copies with conuserid, while
                            // saveUserOptionLastUser receives user.Users_ID as the owner.
                            var lstOption = GetLastUserOptionDetial(conuserid);
                            new InsertEditUsers().saveUserOptionLastUser(user.Users_ID, lstOption);
                        }
                        else new InsertEditUsers().saveUserOptionedite(user.Users_ID, userOptionsave);

                        // Besides the user's id, the log call receives null and the value returned
                        // by EditUser.
                        new ClassSettings().SaveLog(330, user.Users_ID, null, conuserid);
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EditSuccess", "ویرایش با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        StaticVariable.mainWindows.closeWin(this, true);

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnEdit_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Type 1 takes access and options from this screen, not from cmbUsers.
                EditUser(1);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Deletes the user after three gates: user 1 is refused, permission 331 is checked, and a
        /// confirmation is shown. The log and the close happen only when DeleteUser returns true.
        /// On false the screen stays open and no message is shown.
        /// </summary>
        private void btnDelete_Click_1(object sender, RoutedEventArgs e)
        {
            // User 1 can never be deleted. This check runs before the permission check, so even a
            // user with delete rights is stopped.
            if (user.Users_ID == 1)
            {
                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.MainUserNotAccess", "امکان حذف کاربر اصلی وجود ندارد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            // The same id serves for the permission check and for the log entry written after a
            // successful delete.
            int tableId = 331;
            if (!ClassSettings.CheckAccessUser(tableId, null))
            {
                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            string username = user.Users_UserName;
            if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.BeEliminated", "حذف گردد؟") + " " + username + " " + Lang.ChangLanguage("Message.DoYouWantTo", "آیا میخواهید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                bool f = new InsertEditUsers().DeleteUser(user.Users_ID);
                if (f == true)
                {
                    new ClassSettings().SaveLog(tableId, user.Users_ID);
                    StaticVariable.mainWindows.closeWin(this, true);
                }

            }

        }
        #region UserOption

        /// <summary>
        /// Builds the restriction rows for a new user. Each option definition gets one
        /// ClassUserOptionSave, and the code blocks below fill its detail list from the matching
        /// item list and any saved rows. A code that no block handles is still added, with no
        /// detail list set here. Entries are appended to userOptionsave without clearing it first.
        /// </summary>
        public void loadUserOption()
        {
            try
            {
                int? AddressPic = 0;
                bool succss = new GetTableFromDataBase().GetUserDetailForEdit(0, out dbUserOprion, out lststore, out lstVisitor, out lstUserOptionDetail,out lstUserOptionDetail_Edit, out lstCash, out AddressPic, out lstTitlePriceList, out lstBanks,out lstProject);

                foreach (UserOption item in dbUserOprion)
                {
                    ClassUserOptionSave obj = new ClassUserOptionSave();
                    obj.CodeItemManually = (int)item.UserOption_Code;
                    obj.Desctiption = item.UserOption_Description;
                    obj.id = item.UserOption_ID;
                    obj.StateAll = true;
                    // Code 2 (stores) has an "all" row with id 0 first. Any store saved as false
                    // clears "all". Stores with no saved row start unticked. For example, saved
                    // rows {3: true, 5: false} give "all" false, store 3 ticked, store 5 unticked,
                    // and every other store unticked.
                    if (item.UserOption_Code == 2)
                    {
                        obj.lstDetailUserOption = new List<CalassUsserOprionDetail>();
                        obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 2, ParentCode = 2, Desctiption = "همه انبارها", StateItem = true, id = 0, CheckBoxVisible = true });
                        foreach (Storage st in lststore)
                        {
                            // Saved rows are matched by option code and by IntValue equal to the
                            // store id. If several rows match, FirstOrDefault takes the first one.
                            var state = lstUserOptionDetail_Edit.Where(w => w.UserOptionDetail_IntValue == st.Storage_ID && w.UserOptionDetail_Code == item.UserOption_Code).FirstOrDefault();
                            if (state != null)
                            {
                                // The saved state is cast to bool, so a saved row whose state is
                                // null makes the cast throw, and the rest of the load ends in the
                                // catch.
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 2, ParentCode = 2, Desctiption = st.Storage_Name, StateItem = (bool)state.UserOptionDetail_State, id = st.Storage_ID, CheckBoxVisible = true });
                                if ((bool)state.UserOptionDetail_State == false)
                                    obj.lstDetailUserOption.First().StateItem = false;

                            }
                            else
                            {
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 2, ParentCode = 2, Desctiption = st.Storage_Name, StateItem = false, id = st.Storage_ID, CheckBoxVisible = true });

                            }
                        }
                    }
                    // Code 4 (visitors) works like stores, except that visitors without a saved
                    // row start ticked.
                    if (item.UserOption_Code == 4)
                    {
                        obj.lstDetailUserOption = new List<CalassUsserOprionDetail>();
                        CalassUsserOprionDetail all = new CalassUsserOprionDetail() { CodeItemManual = 4, ParentCode = 4, Desctiption = "همه ویزیتورها", StateItem = true, id = 0, CheckBoxVisible = true };
                        obj.lstDetailUserOption.Add(all);
                        foreach (AccountingDataContext.Visitor vs in lstVisitor)
                        {
                            // For example, with visitors A and B and one saved row {A: false},
                            // "all" is unticked, A is unticked and B is ticked.
                            var state = lstUserOptionDetail_Edit.Where(w => w.UserOptionDetail_IntValue == vs.Visitor_Id && w.UserOptionDetail_Code == item.UserOption_Code).FirstOrDefault();
                            if (state != null)
                            {
                                // The description is the visitor's name and family name joined by
                                // one space.
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 4, ParentCode = 4, Desctiption = vs.Visitor_Name + " " + vs.Visitor_Family, StateItem = (bool)state.UserOptionDetail_State, id = vs.Visitor_Id, CheckBoxVisible = true });
                                if ((bool)state.UserOptionDetail_State == false)
                                    all.StateItem = false;

                            }
                            else
                            {
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 4, ParentCode = 4, Desctiption =vs.Visitor_Name + " " + vs.Visitor_Family, StateItem = true, id = vs.Visitor_Id, CheckBoxVisible = true });

                            }
                        }
                    }
                    // Code 5 (price lists) starts unsaved lists ticked. "All" is cleared by any
                    // list saved as false.
                    if (item.UserOption_Code == 5)
                    {
                        obj.lstDetailUserOption = new List<CalassUsserOprionDetail>();
                        CalassUsserOprionDetail all = new CalassUsserOprionDetail() { CodeItemManual = 5, ParentCode = 5, StateItem = true, Desctiption = "همه فی فروش ها ", id = 0, CheckBoxVisible = true };
                        obj.lstDetailUserOption.Add(all);
                        foreach (TitlePriceList tpl in lstTitlePriceList)
                        {
                            var state = lstUserOptionDetail_Edit.Where(w => w.UserOptionDetail_IntValue == tpl.ID && w.UserOptionDetail_Code == item.UserOption_Code).FirstOrDefault();

                            if (state != null)
                            {
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 5, ParentCode = 5, StateItem = (bool)state.UserOptionDetail_State, Desctiption = tpl.TitlePriceList_Title, id = tpl.ID, CheckBoxVisible = true });
                                if ((Boolean)state.UserOptionDetail_State == false)
                                    all.StateItem = false;

                            }
                            else
                            {
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 5, ParentCode = 5, StateItem = true, Desctiption = tpl.TitlePriceList_Title, id = tpl.ID, CheckBoxVisible = true });

                            }

                        }
                    }
                    #region 
                    if (item.UserOption_Code == 6)
                    {
                        obj.lstDetailUserOption = new List<CalassUsserOprionDetail>();
                        // Unlike the other lists, the cash "all" row reads its own saved row
                        // (IntValue 0). It is ticked only if that row says true, whatever the
                        // individual cashes hold.
                        var state_instant_purchase = lstUserOptionDetail_Edit.Where(w => w.UserOptionDetail_IntValue == 0 && w.UserOptionDetail_Code == 6).FirstOrDefault();
                        // The "all" cash row is ticked only on an explicit true, so a null state
                        // counts as unticked.
                        CalassUsserOprionDetail allnoCache = new CalassUsserOprionDetail() { CodeItemManual = 6, ParentCode = 6, StateItem = state_instant_purchase?.UserOptionDetail_State == true ? true : false, Desctiption = "همه صندوق ها ", id = 0, CheckBoxVisible = true };
                        obj.lstDetailUserOption.Add(allnoCache);
                        foreach (Cash icash in lstCash)
                        {
                            var state = lstUserOptionDetail_Edit.Where(w => w.UserOptionDetail_IntValue == icash.Cash_ID && w.UserOptionDetail_Code == item.UserOption_Code).FirstOrDefault();

                            if (state != null)
                            {
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 6, ParentCode = 6, StateItem = (bool)state.UserOptionDetail_State, Desctiption = icash.Cash_Name, id = icash.Cash_ID, CheckBoxVisible = true });

                            }
                            else
                            {
                                // Cashes with no saved row start unticked.
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 6, ParentCode = 6, StateItem = false, Desctiption = icash.Cash_Name, id = icash.Cash_ID, CheckBoxVisible = true });

                            }

                        }
                    }
            #endregion
                    // These codes are on/off settings shown as two rows, active (id 1) and
                    // inactive (id 2), with no checkboxes. Only the first row's StateItem carries
                    // the value, and here it starts from the option's default.
                    if (item.UserOption_Code == 7 || item.UserOption_Code == 3 || item.UserOption_Code == 8 || item.UserOption_Code == 9 || item.UserOption_Code == 10 || item.UserOption_Code == 11 || item.UserOption_Code == 12 || item.UserOption_Code == 13 || item.UserOption_Code == 14 || item.UserOption_Code == 15 || item.UserOption_Code == 16 || item.UserOption_Code == 19 || item.UserOption_Code == 20 || item.UserOption_Code == 21 || item.UserOption_Code == 22 || item.UserOption_Code == 23 || item.UserOption_Code == 24 || item.UserOption_Code == 1)
                    {
                        // Here the active row's StateItem comes from the option's own
                        // UserOption_StateItem, and the saved rows are not consulted.
                        // loadUserOptionForEdite does read them.
                        obj.lstDetailUserOption = new List<CalassUsserOprionDetail>();
                        obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = (int)item.UserOption_Code, ParentCode = (int)item.UserOption_Code, Desctiption = "فعال ", StateItem = (bool)item.UserOption_StateItem, id = 1, CheckBoxVisible = false });
                        obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = (int)item.UserOption_Code, ParentCode = (int)item.UserOption_Code, Desctiption = "غیر فعال", StateItem = true, id = 2, CheckBoxVisible = false });




                    }
                    // Code 17 (banks) starts unsaved banks unticked, and any bank saved as false
                    // clears "all".
                    if (item.UserOption_Code == 17)
                    {
                        obj.lstDetailUserOption = new List<CalassUsserOprionDetail>();
                        CalassUsserOprionDetail all = new CalassUsserOprionDetail() { CodeItemManual = 17, ParentCode = 17, Desctiption = "همه بانک ها", StateItem = true, id = 0, CheckBoxVisible = true };
                        obj.lstDetailUserOption.Add(all);
                        foreach (AccountingDataContext.Bank b in lstBanks)
                        {
                            var state = lstUserOptionDetail_Edit.Where(w => w.UserOptionDetail_IntValue == b.Bank_ID && w.UserOptionDetail_Code == item.UserOption_Code).FirstOrDefault();
                            if (state != null)
                            {
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 17, ParentCode = 17, Desctiption = b.Bank_Name, StateItem = (bool)state.UserOptionDetail_State, id = b.Bank_ID, CheckBoxVisible = true });
                                if ((bool)state.UserOptionDetail_State == false)
                                    all.StateItem = false;


                            }
                            else
                            {
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 17, ParentCode = 17, Desctiption = b.Bank_Name, StateItem = false, id = b.Bank_ID, CheckBoxVisible = true });

                            }

                        }

                    }

                    // Code 18 lists toolbar entries of a Factor screen. An instance is created
                    // only to read its menu. Saved rows then override the default ticked state by
                    // id.
                    if (item.UserOption_Code == 18)
                    {
                        obj.lstDetailUserOption = new List<CalassUsserOprionDetail>();

                        Factor pay = new Factor();
                        var mnu = pay.mnuToolBar;
                        List<CalassUsserOprionDetail> lstmenu = FactorMenus(mnu);

                        // Every saved code-18 row is applied by id. Rows whose id is not in the
                        // menu are ignored, and when two rows share an id the later one wins.
                        var lstBarkhord = lstUserOptionDetail_Edit.Where(p => p.UserOptionDetail_Code == 18);
                        foreach (UserOptionDetail uo in lstBarkhord)
                        {
                            CalassUsserOprionDetail m = lstmenu.Where(p => p.id == uo.UserOptionDetail_IntValue).FirstOrDefault();
                            if (m != null)
                            {
                                // A null saved state leaves the entry ticked.
                                m.StateItem = uo?.UserOptionDetail_State ?? true;
                            }
                        }
                        obj.lstDetailUserOption.AddRange(lstmenu);
                    }


                    // Code 25 (projects) starts "all" unticked and never changes it from the saved
                    // rows.
                    if (item.UserOption_Code == 25)
                    {
                        obj.lstDetailUserOption = new List<CalassUsserOprionDetail>();
                        CalassUsserOprionDetail all = new CalassUsserOprionDetail() { CodeItemManual = 25, ParentCode = 25, StateItem = false, Desctiption = "همه ی پروژه ها ", id = 0, CheckBoxVisible = true };
                        obj.lstDetailUserOption.Add(all);
                        foreach (DocumentType Lp in lstProject)
                        {
                            var state = lstUserOptionDetail_Edit.Where(w => w.UserOptionDetail_IntValue == Lp.DocumentType_ID && w.UserOptionDetail_Code == item.UserOption_Code).FirstOrDefault();

                            if (state != null)
                            {
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 25, ParentCode = 25, StateItem = (bool)state.UserOptionDetail_State, Desctiption = Lp.DocumentType_Title, id = Lp.DocumentType_ID, CheckBoxVisible = true });

                            }
                            else
                            {
                                // Projects with no saved row start unticked.
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 25, ParentCode = 25, StateItem = false, Desctiption = Lp.DocumentType_Title, id = Lp.DocumentType_ID, CheckBoxVisible = true });

                            }
                        }
                    }

                    // Every option is added here, including codes that none of the blocks above
                    // handled.
                    userOptionsave.Add(obj);

                }
                // Items.Refresh redraws rows, because the option objects are changed in code after
                // binding.
                lsvAccessUserUserOption.ItemsSource = userOptionsave;
                lsvAccessUserUserOption.Items.Refresh();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// An entry's id comes from its HeaderStringFormat. Entries without a positive numeric id
        /// are not listed, but their sub-items are still scanned.
        /// </summary>
        List<CalassUsserOprionDetail> FactorMenus(Menu menu)
        {
            List<CalassUsserOprionDetail> lst = new List<CalassUsserOprionDetail>();


            for (int i = 0; i < menu.Items.Count; i++)
            {
                // Separators and other children that are not MenuItem are skipped.
                if (!(menu.Items[i] is MenuItem))
                    continue;
                MenuItem tabitem = menu.Items[i] as MenuItem;
                int id = -1;
                // TryParse sets id to 0 when parsing fails, so a missing or non-numeric
                // HeaderStringFormat leaves the entry out. For example, "12" gives id 12 and is
                // listed, "abc" gives 0, and "-3" gives -3, which the test below excludes.
                int.TryParse(tabitem.HeaderStringFormat?.ToString() ?? "", out id);
                if (id> 0)
                {
                    // The Header text becomes the description, and a null Header gives an empty
                    // string.
                    lst.Add(new CalassUsserOprionDetail() { CodeItemManual = 18, ParentCode = 18, Desctiption = tabitem.Header?.ToString() ?? "", StateItem = true, id = id, CheckBoxVisible = true });
                }
                // Sub-items are appended right after their parent, so the list keeps the menu's
                // top-down order.
                var lst1 = FactorSubMenus(tabitem);
                if (lst1.Any())
                    lst.AddRange(lst1);

            }
            return lst;
        }
        /// <summary>
        /// Only one level below each top entry is scanned, and deeper items are not listed.
        /// </summary>
        List<CalassUsserOprionDetail> FactorSubMenus(MenuItem menu)
        {
            List<CalassUsserOprionDetail> lst = new List<CalassUsserOprionDetail>();
            for (int i = 0; i < menu.Items.Count; i++)
            {
                if (!(menu.Items[i] is MenuItem))
                    continue;
                MenuItem tabitem = menu.Items[i] as MenuItem;
                int id = -1;
                int.TryParse(tabitem.HeaderStringFormat?.ToString() ?? "", out id);
                if (id > 0)
                {
                    lst.Add(new CalassUsserOprionDetail() { CodeItemManual = 18, ParentCode = 18, Desctiption = tabitem.Header?.ToString() ?? "", StateItem = true, id = id, CheckBoxVisible = true });
                }


            }
            return lst;
        }

        /// <summary>
        /// Builds the same rows as loadUserOption, but passes the edited user's id to
        /// GetUserDetailForEdit, so lstUserOptionDetail_Edit holds that user's saved rows. On/off
        /// codes take their state and ComboSelectedIndex from those rows instead of from the option
        /// default. The edit constructor calls this first, before the access lists are built.
        /// </summary>
        public void loadUserOptionForEdite(int _UserId)
        {
            try
            {
                int? AddressPic = 0;
                bool succss = new GetTableFromDataBase().GetUserDetailForEdit(_UserId, out dbUserOprion, out lststore, out lstVisitor, out lstUserOptionDetail, out lstUserOptionDetail_Edit, out lstCash, out AddressPic, out lstTitlePriceList, out lstBanks, out lstProject);

                foreach (UserOption item in dbUserOprion)
                {
                    ClassUserOptionSave obj = new ClassUserOptionSave();
                    obj.CodeItemManually = (int)item.UserOption_Code;
                    obj.Desctiption = item.UserOption_Description;
                    obj.id = item.UserOption_ID;
                    obj.StateAll = true;
                    // The default index 0 shows the active row. On/off codes with saved data
                    // overwrite it below.
                    obj.ComboSelectedIndex = 0;
                    if (item.UserOption_Code == 2)
                    {
                        obj.lstDetailUserOption = new List<CalassUsserOprionDetail>();
                        CalassUsserOprionDetail all = new CalassUsserOprionDetail() { CodeItemManual = 2, ParentCode = 2, Desctiption = "همه انبارها", StateItem = true, id = 0, CheckBoxVisible = true };
                        obj.lstDetailUserOption.Add(all);
                        foreach (Storage st in lststore)
                        {
                            // Store rows follow the same rules as in loadUserOption: an unsaved
                            // store is unticked, and a store saved as false unticks "all".
                            var state = lstUserOptionDetail_Edit.Where(w => w.UserOptionDetail_IntValue == st.Storage_ID && w.UserOptionDetail_Code == item.UserOption_Code).FirstOrDefault();
                            if (state != null)
                            {
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 2, ParentCode = 2, Desctiption = st.Storage_Name, StateItem = (bool)state.UserOptionDetail_State, id = st.Storage_ID, CheckBoxVisible = true });
                                if ((bool)state.UserOptionDetail_State == false)
                                    all.StateItem = false;

                            }
                            else
                            {
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 2, ParentCode = 2, Desctiption = st.Storage_Name, StateItem = false, id = st.Storage_ID, CheckBoxVisible = true });

                            }
                        }
                    }
                    if (item.UserOption_Code == 4)
                    {
                        obj.lstDetailUserOption = new List<CalassUsserOprionDetail>();
                        CalassUsserOprionDetail all = new CalassUsserOprionDetail() { CodeItemManual = 4, ParentCode = 4, Desctiption = "همه ویزیتورها", StateItem = true, id = 0, CheckBoxVisible = true };
                        obj.lstDetailUserOption.Add(all);
                        foreach (AccountingDataContext.Visitor vs in lstVisitor)
                        {
                            var state = lstUserOptionDetail_Edit.Where(w => w.UserOptionDetail_IntValue == vs.Visitor_Id && w.UserOptionDetail_Code == item.UserOption_Code).FirstOrDefault();
                            if (state != null)
                            {
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 4, ParentCode = 4, Desctiption =vs.Visitor_Name+" "+vs.Visitor_Family, StateItem = (bool)state.UserOptionDetail_State, id = vs.Visitor_Id, CheckBoxVisible = true });
                                if ((bool)state.UserOptionDetail_State == false)
                                    all.StateItem = false;

                            }
                            else
                            {
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 4, ParentCode = 4, Desctiption =vs.Visitor_Name+" "+vs.Visitor_Family, StateItem = true, id = vs.Visitor_Id, CheckBoxVisible = true });

                            }
                        }
                    }
                    if (item.UserOption_Code == 5)
                    {
                        obj.lstDetailUserOption = new List<CalassUsserOprionDetail>();
                        CalassUsserOprionDetail all = new CalassUsserOprionDetail() { CodeItemManual = 5, ParentCode = 5, StateItem = true, Desctiption = "همه فی فروش ها ", id = 0, CheckBoxVisible = true };
                        obj.lstDetailUserOption.Add(all);
                        foreach (TitlePriceList tpl in lstTitlePriceList)
                        {
                            var state = lstUserOptionDetail_Edit.Where(w => w.UserOptionDetail_IntValue == tpl.ID && w.UserOptionDetail_Code == item.UserOption_Code).FirstOrDefault();

                            if (state != null)
                            {
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 5, ParentCode = 5, StateItem = (bool)state.UserOptionDetail_State, Desctiption = tpl.TitlePriceList_Title, id = tpl.ID, CheckBoxVisible = true });
                                if ((Boolean)state.UserOptionDetail_State == false)
                                    all.StateItem = false;

                            }
                            else
                            {
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 5, ParentCode = 5, StateItem = true, Desctiption = tpl.TitlePriceList_Title, id = tpl.ID, CheckBoxVisible = true });

                            }

                        }
                    }
                    #region
                    if (item.UserOption_Code == 6)
                    {
                        obj.lstDetailUserOption = new List<CalassUsserOprionDetail>();
                        var state_instant_purchase = lstUserOptionDetail_Edit.Where(w => w.UserOptionDetail_IntValue == 0 && w.UserOptionDetail_Code == 6).FirstOrDefault();
                        CalassUsserOprionDetail allnoCache = new CalassUsserOprionDetail() { CodeItemManual = 6, ParentCode = 6, StateItem = state_instant_purchase?.UserOptionDetail_State == true ? true : false, Desctiption = "همه صندوق ها ", id = 0, CheckBoxVisible = true };

                        obj.lstDetailUserOption.Add(allnoCache);
                        foreach (Cash icash in lstCash)
                        {
                            var state = lstUserOptionDetail_Edit.Where(w => w.UserOptionDetail_IntValue == icash.Cash_ID && w.UserOptionDetail_Code == item.UserOption_Code).FirstOrDefault();

                            if (state != null)
                            {
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 6, ParentCode = 6, StateItem = (bool)state.UserOptionDetail_State, Desctiption = icash.Cash_Name, id = icash.Cash_ID, CheckBoxVisible = true });

                            }
                            else
                            {
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 6, ParentCode = 6, StateItem = false, Desctiption = icash.Cash_Name, id = icash.Cash_ID, CheckBoxVisible = true });

                            }

                        }
                    }
            #endregion
                    if (item.UserOption_Code == 7 || item.UserOption_Code == 3 || item.UserOption_Code == 8 || item.UserOption_Code == 9 || item.UserOption_Code == 10 || item.UserOption_Code == 11 || item.UserOption_Code == 12 || item.UserOption_Code == 13 || item.UserOption_Code == 14 || item.UserOption_Code == 15 || item.UserOption_Code == 16 || item.UserOption_Code == 19 || item.UserOption_Code == 20 || item.UserOption_Code == 21 || item.UserOption_Code == 22 || item.UserOption_Code == 23 || item.UserOption_Code == 24 || item.UserOption_Code == 1)
                    {
                        obj.lstDetailUserOption = new List<CalassUsserOprionDetail>();
                        // A saved row for an on/off code picks the combo row: true gives index 0
                        // (active) and false gives index 1 (inactive). With no saved row the combo
                        // shows active.
                        var state = lstUserOptionDetail_Edit.Where(w => w.UserOptionDetail_Code == item.UserOption_Code).FirstOrDefault();
                        if (state != null)
                        {
                            if ((Boolean)state.UserOptionDetail_State)
                            {
                                // In both branches the inactive row is ticked. Only the active
                                // row's StateItem and ComboSelectedIndex differ.
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = (int)item.UserOption_Code, ParentCode = (int)item.UserOption_Code, Desctiption = "فعال ", StateItem = (bool)state.UserOptionDetail_State, id = 1, CheckBoxVisible = false });
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = (int)item.UserOption_Code, ParentCode = (int)item.UserOption_Code, Desctiption = "غیر فعال", StateItem = true, id = 2, CheckBoxVisible = false });
                                obj.ComboSelectedIndex = 0;
                            }
                            else
                            {
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = (int)item.UserOption_Code, ParentCode = (int)item.UserOption_Code, Desctiption = "فعال ", StateItem = (bool)state.UserOptionDetail_State, id = 1, CheckBoxVisible = false });
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = (int)item.UserOption_Code, ParentCode = (int)item.UserOption_Code, Desctiption = "غیر فعال", StateItem = true, id = 2, CheckBoxVisible = false });
                                obj.ComboSelectedIndex = 1;
                            }


                        }
                        // For code 16 and for every other on/off code, a missing saved row shows
                        // active with both rows ticked.
                        if (state == null && item.UserOption_Code == 16)
                        {
                            obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = (int)item.UserOption_Code, ParentCode = (int)item.UserOption_Code, Desctiption = "فعال ", StateItem = true, id = 1, CheckBoxVisible = false });
                            obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = (int)item.UserOption_Code, ParentCode = (int)item.UserOption_Code, Desctiption = "غیر فعال", StateItem = true, id = 2, CheckBoxVisible = false });
                            obj.ComboSelectedIndex = 0;
                        }
                        else if (state == null)
                        {
                            obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = (int)item.UserOption_Code, ParentCode = (int)item.UserOption_Code, Desctiption = "فعال ", StateItem = true, id = 1, CheckBoxVisible = false });
                            obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = (int)item.UserOption_Code, ParentCode = (int)item.UserOption_Code, Desctiption = "غیر فعال", StateItem = true, id = 2, CheckBoxVisible = false });
                            obj.ComboSelectedIndex = 0;
                        }



                    }
                    if (item.UserOption_Code == 17)
                    {
                        obj.lstDetailUserOption = new List<CalassUsserOprionDetail>();
                        CalassUsserOprionDetail all = new CalassUsserOprionDetail() { CodeItemManual = 17, ParentCode = 17, Desctiption = "همه بانک ها", StateItem = true, id = 0, CheckBoxVisible = true };
                        obj.lstDetailUserOption.Add(all);
                        foreach (AccountingDataContext.Bank b in lstBanks)
                        {
                            var state = lstUserOptionDetail_Edit.Where(w => w.UserOptionDetail_IntValue == b.Bank_ID && w.UserOptionDetail_Code == item.UserOption_Code).FirstOrDefault();
                            if (state != null)
                            {
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 17, ParentCode = 17, Desctiption = b.Bank_Name, StateItem = (bool)state.UserOptionDetail_State, id = b.Bank_ID, CheckBoxVisible = true });
                                if ((bool)state.UserOptionDetail_State == false)
                                    all.StateItem = false;


                            }
                            else
                            {
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 17, ParentCode = 17, Desctiption = b.Bank_Name, StateItem = false, id = b.Bank_ID, CheckBoxVisible = true });

                            }

                        }

                    }

                    if (item.UserOption_Code == 18)
                    {
                        obj.lstDetailUserOption = new List<CalassUsserOprionDetail>();

                        Factor pay = new Factor();
                        var mnu = pay.mnuToolBar;
                        List<CalassUsserOprionDetail> lstmenu = FactorMenus(mnu);

                        var lstBarkhord = lstUserOptionDetail_Edit.Where(p => p.UserOptionDetail_Code == 18);
                        foreach (UserOptionDetail uo in lstBarkhord)
                        {
                            // The same id matching as in loadUserOption: ids absent from the menu
                            // are ignored and later duplicates overwrite earlier ones.
                            CalassUsserOprionDetail m = lstmenu.Where(p => p.id == uo.UserOptionDetail_IntValue).FirstOrDefault();
                            if (m != null)
                            {
                                m.StateItem = uo?.UserOptionDetail_State ?? true;
                            }
                        }
                        obj.lstDetailUserOption.AddRange(lstmenu);
                    }
                    if (item.UserOption_Code == 25)
                    {
                        obj.lstDetailUserOption = new List<CalassUsserOprionDetail>();
                        CalassUsserOprionDetail all = new CalassUsserOprionDetail() { CodeItemManual = 25, ParentCode = 25, StateItem = false, Desctiption = "همه ی پروژه ها ", id = 0, CheckBoxVisible = true };
                        obj.lstDetailUserOption.Add(all);
                        foreach (DocumentType Lp in lstProject)
                        {
                            var state = lstUserOptionDetail_Edit.Where(w => w.UserOptionDetail_IntValue == Lp.DocumentType_ID && w.UserOptionDetail_Code == item.UserOption_Code).FirstOrDefault();

                            if (state != null)
                            {
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 25, ParentCode = 25, StateItem = (bool)state.UserOptionDetail_State, Desctiption = Lp.DocumentType_Title, id = Lp.DocumentType_ID, CheckBoxVisible = true });

                            }
                            else
                            {
                                obj.lstDetailUserOption.Add(new CalassUsserOprionDetail() { CodeItemManual = 25, ParentCode = 25, StateItem = false, Desctiption = Lp.DocumentType_Title, id = Lp.DocumentType_ID, CheckBoxVisible = true });

                            }
                        }
                    }

                    userOptionsave.Add(obj);

                }
                lsvAccessUserUserOption.ItemsSource = userOptionsave;
                lsvAccessUserUserOption.Items.Refresh();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// Runs when a detail checkbox is ticked. The option is found through the Tag of the
        /// StackPanel that directly contains the CheckBox. If the CheckBox's parent is not a
        /// StackPanel, the cast gives null and the exception is logged.
        /// </summary>
        private void chkUserOption_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Tag "0" marks the "all" row, and ticking it ticks every entry of that option.
                // The parent StackPanel's Tag is ParentCode, which equals the option's code.
                if ((sender as CheckBox).Tag.ToString() == "0")
                {
                    // int.Parse of the panel's Tag gives the option code. If no option has that
                    // code, FirstOrDefault returns null and the loop below throws into the catch.
                    var saveUserOption = userOptionsave.Where(w => w.CodeItemManually == int.Parse(((sender as CheckBox).Parent as StackPanel).Tag.ToString())).FirstOrDefault();
                    foreach (var item in saveUserOption.lstDetailUserOption)
                    {
                        // Every detail row of the option is set, including the "all" row itself.
                        item.StateItem = true;
                    }
                }
                else
                {
                    bool state = true;
                    var saveUserOption = userOptionsave.Where(w => w.CodeItemManually == int.Parse(((sender as CheckBox).Parent as StackPanel).Tag.ToString())).FirstOrDefault();
                    foreach (var item in saveUserOption.lstDetailUserOption)
                    {
                        if (item.id == 0)
                            continue;
                        if (!item.StateItem)
                        {
                            state = false;
                            break;
                        }
                    }
                }
                // Refresh is needed so the other rows in the open list show the StateItem values
                // set in code.
                lsvAccessUserUserOption.Items.Refresh();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void chkUserOption_Unchecked(object sender, RoutedEventArgs e)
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
        /// Runs on every close of the drop-down, even when no new choice was made, and then stores
        /// the current index again.
        /// </summary>
        private void cmbAccessUserOption_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // This applies only to on/off options, where the first row has no checkbox.
                // Selecting index 0 (active) stores true on that row, and any other index stores
                // false.
                if ((sender as ComboBox).ItemsSource != null)
                    if (!((sender as ComboBox).ItemsSource as List<CalassUsserOprionDetail>).FirstOrDefault().CheckBoxVisible)
                    {
                        if ((sender as ComboBox).SelectedIndex == 0)
                        {
                            ((sender as ComboBox).ItemsSource as List<CalassUsserOprionDetail>).FirstOrDefault().StateItem = true;
                        }
                        else
                        {
                            ((sender as ComboBox).ItemsSource as List<CalassUsserOprionDetail>).FirstOrDefault().StateItem = false;
                        }
                    }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbAccessUserOption_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsLoaded)
            {
                if ((sender as ComboBox).ItemsSource != null)
                {
                    if (((sender as ComboBox).ItemsSource as List<CalassUsserOprionDetail>).Count > 0)
                    {
                    }
                }
            }
        }

        private void lsvAccessUserUserOption_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Moves keyboard focus to the next element in tab order, starting from whatever has focus.
        /// Nothing happens when the focused element is not a UIElement.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);

                System.Windows.UIElement keyboardFocus = Keyboard.FocusedElement as System.Windows.UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// The same as GoToNextTab, but moves focus backwards in tab order.
        /// </summary>
        private void GoToPreviousTab()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Previous);

                System.Windows.UIElement keyboardFocus = Keyboard.FocusedElement as System.Windows.UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Keys other than Enter, Up and Down are left unhandled and reach the control as usual.
        /// </summary>
        private void txt_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter and Down move focus forward and Up moves it back. Marking the key handled
                // stops combos from changing selection and text boxes from taking the key.
                if (e.Key == Key.Return)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Up)
                {
                    GoToPreviousTab();
                    e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    GoToNextTab();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        #endregion

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey sets KeyboardShortcut.KeyOperation from the pressed key. The save actions
                // check visibility, so on the edit or delete screen the collapsed save buttons are
                // not triggered.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.EnSaveNext:
                        if (btnSaveNext.Visibility == System.Windows.Visibility.Visible)
                            SaveUser(1);
                        break;
                    // This case checks IsEnabled rather than Visibility, unlike the save case
                    // above.
                    case KeyOperationM.EnEditNoStay:
                        if (btnEdit.IsEnabled)
                            EditUser(1);
                        break;
                    // On the edit screen the save-and-close key falls through to editing.
                    case KeyOperationM.EnSaveClose:
                        if (btnSaveClose.Visibility == System.Windows.Visibility.Visible)
                            SaveUser(2);
                        else if (btnEdit.IsEnabled)
                            EditUser(1);
                        break;
                    case KeyOperationM.EnClose:
                        // The handlers are called directly with null sender and null args. Neither
                        // btnClose_Click nor btnDelete_Click_1 reads its arguments.
                        if (btnClose.IsEnabled)
                            btnClose_Click(null, null);
                        break;
                    case KeyOperationM.EnDelete:
                        if (btnDelete.IsEnabled)
                            btnDelete_Click_1(null, null);
                        break;
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void TxtUserName_OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // char.Parse throws when e.Text is not exactly one character. The catch then logs
                // it without setting Handled, so that input reaches the box.
                var text = char.Parse(e.Text);
                // Only characters with a code point from 0 to 128 are accepted in usernames. Other
                // characters are swallowed before they reach the box.
                if (char.ConvertToUtf32(e.Text, 0) < 0 || char.ConvertToUtf32(e.Text, 0) > 128)
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// در صورت انتخاب  کاربر اان صفحه مربوط به تعریف گروه کاربری نمایش داده میشود
        /// </summary>
        private void cmbGroup_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // The last entry is the "New" item added by LoadGroup. The selection is put back
                // to index 0 first so that "New" is never left selected. LoadGroup runs only after
                // the modal dialog closes, so any groups defined there appear in the list.
                if (cmbGroup.SelectedIndex == cmbGroup.Items.Count - 1)
                {
                    cmbGroup.SelectedIndex = 0;
                    // The dialog receives the current group list. After it closes, LoadGroup reads
                    // the groups again from the database.
                    var lstGroupUser = LoadOperation.Fill_User_Group();
                    winUserGroup wd = new winUserGroup(lstGroupUser);
                    wd.ShowDialog();

                    LoadGroup();

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Saves the new user as type 3 only when a real user is chosen. With the placeholder
        /// selected, the click does nothing and shows no message.
        /// </summary>
        private void btnSaveLastOptionUser_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (cmbUsers.SelectedIndex > 0)
                {
                    SaveUser(3);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Works on the user passed to the edit constructor. After the Yes answer it calls only
        /// DeleteOptionDefaultUser and, on success, SaveLog and the close. On false nothing else
        /// happens and no message is shown.
        /// </summary>
        private void btnSaveLastOptionUserDefult_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ProductInRow", "آیا مطمئن هستید می خواهید اطلاعات این کاربر را به حالت پیش فرض برمی گردانید؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // Restoring defaults deletes the user's option rows and closes the screen. The
                    // log entry reuses id 331.
                    bool stateSave = new InsertEditUsers().DeleteOptionDefaultUser(user.Users_ID);
                    if (stateSave == true)
                    {
                        new ClassSettings().SaveLog(331, user.Users_ID);
                        StaticVariable.mainWindows.closeWin(this, true);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        public Boolean CheckCpuntUser()
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    // CheckCpuntUser returns true when the limit read from the file exceeds the
                    // computed sum. A missing limit counts as 1. Any exception also returns true.
                    int sum = db.Users.Where(w => w.Users_Recycle == false || w.Users_Recycle == null).Sum(w => w.Users_ID);
                    // The path is built from the process's current working directory, not from the
                    // program's folder, so the result depends on where the process was started.
                    string strong = ConvertAsan6.Convert6.Get(System.IO.File.ReadAllText(@System.IO.Directory.GetCurrentDirectory() + "\\asan7.ir"));

                    var JSONObj = JsonConvert.DeserializeObject<mySoftwareLock>(strong);
                    int counUser = JSONObj.CountUser ?? 1;
                    if (counUser > sum)
                        return true;
                    else
                        return false;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
            return true;
        }

        /// <summary>
        /// Flips every event choice in the full list, not only the rows visible in a filtered view.
        /// It then rebinds the full list, so an active search filter stops applying. The menu rows
        /// are not touched.
        /// </summary>
        private void MenuChange_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                foreach (Design.Classes.AllEventAccess item in lstAccessEvent)
                {
                    // Allowed (0) and denied (1) swap, and any other value becomes 0.
                    item.SelectedAccess = item.SelectedAccess == 1 ? 0 : item.SelectedAccess == 0 ? 1 : 0;
                }
                lsvAccessUser.ItemsSource = null;
                lsvAccessUser.ItemsSource = lstAccessEvent;


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        private void txtSearchUserOption_KeyUp(object sender, KeyEventArgs e)
        {
            // The options are filtered again on every key release.
            SearchAccessUser();
        }
        void SearchAccessUser()
        {
            try
            {
                string replace = txtSearchUserOption.Text.Replace('ي', 'ی').Replace('ك', 'ک');
                // The filtered list holds the same ClassUserOptionSave objects, so ticks made
                // while filtered end up in userOptionsave and are saved.
                lsvAccessUserUserOption.ItemsSource = null;
                // Contains("") is true, so an empty box shows every option. Yeh and kaf are
                // normalised as in SearchEvent.
                lsvAccessUserUserOption.ItemsSource = userOptionsave.Where(a => a.Desctiption.Contains(replace)).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        #region Users Management
        /// <summary>
        /// Builds the management combo items from DashBoardLoadUsers with the placeholder first. If
        /// DashBoardLoadUsers throws, the empty list created above is returned.
        /// </summary>
        List<ComboBoxItem> LoadUserGroupManagement()
        {
            List<ComboBoxItem> lstComboItem = new List<ComboBoxItem>();
            try
            {
                lstComboItem = new SharedDLL.LoadComboBoxes().DashBoardLoadUsers();
                // The placeholder's Tag of 0 is what is saved as the management user id when none
                // is chosen.
                lstComboItem.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });

                return lstComboItem;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

                return lstComboItem;
            }
        }
        void LoadUsersManagementCombox()
        {
            try
            {
                // The new list replaces the old one, so the combo starts with no selection.
                // LoadUsers selects the stored management user afterwards.
                cmbGroupManagement.ItemsSource = null;
                cmbGroupManagement.ItemsSource = LoadUserGroupManagement();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion


    }
}
