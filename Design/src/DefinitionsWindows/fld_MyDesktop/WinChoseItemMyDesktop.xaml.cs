/*
 * Builds the list of main-window ribbon menu entries shown in this window and marks each entry
 * with the stored no-access type of the given user. The constructor calls LoadAccessUserMenu to
 * fill the shared lstAccessMenu from the ribbon and bind it to the list view, then calls
 * loadedAccessUser to overlay the user's access records onto those same objects. The order
 * matters: loadedAccessUser only updates entries already in lstAccessMenu, so run before the list
 * is built it would match nothing.
 */
using DataBase.GetFromDatabase;
using Design.Classes;
using Design.DefinitionsWindows.fld_Edits.fld_Pay;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Ribbon;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Design.DefinitionsWindows.fld_MyDesktop
{
    public partial class WinChoseItemMyDesktop
    {
        AccountingDataContext.User user;
        /// <summary>
        /// Replaced wholesale by loadedAccessUser with the records returned for the user.
        /// </summary>
        List<AccountingDataContext.AccessUser> lstAccess = new List<AccountingDataContext.AccessUser>();
        /// <summary>
        /// Menu entries bound to lsvAccessUserMenu; rebuilt as a new list on every
        /// LoadAccessUserMenu call.
        /// </summary>
        List<AllEventAccess> lstAccessMenu = new List<AllEventAccess>();
        UsersOperationSaveAndLoad LoadOperation = new UsersOperationSaveAndLoad();
        public WinChoseItemMyDesktop(AccountingDataContext.User _user)
        {
            InitializeComponent();
            user = _user;
            LoadAccessUserMenu();
            loadedAccessUser(user);

        }

        private void loadedAccessUser(AccountingDataContext.User user)
        {
            try
            {
                lstAccess = LoadOperation.Check_Access_Users(user.Users_ID);
                foreach (AccountingDataContext.AccessUser item in lstAccess)
                {
                    // Only records without an event ID are applied; records that carry one are
                    // skipped here.
                    if (item.AccessUsers_EventID == null)
                    {
                        #region Update

                        // Matched by key name, taking the first menu entry if several share it;
                        // records with no matching entry are ignored.
                        var x = lstAccessMenu.Where(w => w.KeyName == item.AccessUsers_KeyName).FirstOrDefault();
                        if (x != null)
                            x.SelectedAccess = item.AccessUsers_NoAccesstype == null ? -1 : (int)item.AccessUsers_NoAccesstype;

                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Value 1 walks the main window's visual tree for RibbonTab controls, and the default 2
        /// takes only the first category of RadRibbonViewTop; any other value returns an empty list
        /// without touching the list view.
        /// </summary>
        public List<AllEventAccess> LoadAccessUserMenu(int _TypeRibbon = 2)
        {
            lstAccessMenu = new List<AllEventAccess>();
            try
            {
                if (_TypeRibbon == 1)
                {
                    List<System.Windows.Controls.Ribbon.RibbonTab> lstTempRibbonPayment = ucEditPay.FindVisualChildren<System.Windows.Controls.Ribbon.RibbonTab>(StaticVariable.mainWindows).ToList();
                    lstAccessMenu = new ClassRibboonPermissionAndLanguage().LoadAccessUserMenuMicrosoft(lstTempRibbonPayment);
                    lsvAccessUserMenu.ItemsSource = null;
                    lsvAccessUserMenu.ItemsSource = lstAccessMenu;
                }
                else if (_TypeRibbon == 2)
                {
                    RibbonPageCategoryBase lstTempRibbonPaymentt = StaticVariable.mainWindows.RadRibbonViewTop.Categories.FirstOrDefault();
                    // If the category is missing or of another type, the `as` cast passes null on
                    // to the loader.
                    lstAccessMenu = new ClassRibboonPermissionAndLanguage().LoadAccessUserMenuDev(lstTempRibbonPaymentt as RibbonDefaultPageCategory);
                    lsvAccessUserMenu.ItemsSource = null;
                    lsvAccessUserMenu.ItemsSource = lstAccessMenu;


                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                // The list is reset before the try, so after a failure it holds nothing or
                // whatever the loader returned before the exception.
                return lstAccessMenu;
            }
            return lstAccessMenu;
        }

        private void txtSearchMenu_KeyUp_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }
    }
}
