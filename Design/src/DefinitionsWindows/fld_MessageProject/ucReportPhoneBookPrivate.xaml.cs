/*
 * Shows the private phone book in a DevExpress grid and lets the user search, check, add, edit and
 * delete contacts. LoadData fills AllFrame from csAllMethod, and the search, check-all and reload
 * paths all work from that one in-memory list. The grid is bound either to AllFrame itself or to a
 * filtered query over it. Add and edit open ucPrivatePhoneBook in a modal window and call LoadData
 * once it closes. Deletes reload the grid only when the delete method returns true, and the column
 * layout is loaded and saved under id 154.
 */
using System.Windows.Input;
using System.Data.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using DevExpress.Xpf.LayoutControl;
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using DataBase;
using System.Windows;
using SharedDLL.GartevelMessageBox;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    public partial class ucReportPhoneBookPrivate : UserControl
    {

        /// <summary>
        /// Full contact list from the last LoadData. Search filters this copy instead of querying
        /// again, so it only changes on the next reload.
        /// </summary>
        List<csManageMessage> AllFrame;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        public ucReportPhoneBookPrivate()
        {
            InitializeComponent();
            // Loading here fills the grid as soon as the control is created.
            LoadData();
        }

        void LoadData()
        {
            AllFrame = new csAllMethod().AllPrivatePhoneBook();
            // Clearing ItemsSource first makes the grid rebind even when the same list instance is
            // assigned again. The other handlers repeat this pattern.
            grdPhoneBook.ItemsSource = null;
            grdPhoneBook.ItemsSource = AllFrame;
            try
            {
                // Restores the column layout saved under id 154, the key Expander_Collapsed_1
                // writes to. A failure is only logged, so the rows still show, in default columns.
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(grdPhoneBook.Columns.ToList(), 154);
            }
            catch (System.Exception exp)
            {
                ClassExceptions.exeption(exp);
            }
        }

        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // This checks only that the grid is bound to a sequence of contacts. After a search,
                // ItemsSource is a LINQ query, so it is copied into a List before deleting.
                var chkList = (grdPhoneBook.ItemsSource as IEnumerable<csManageMessage>)?.ToList();
                if (chkList != null)
                {

                    // Every row currently bound is passed on, not only the checked ones; after a
                    // search this is the filtered set.
                    if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantDeletePersons", "آیا مایل به حذف اشخاص مورد نظر هستید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        bool res = new csAllMethod().DeletePhoneBookPrivate(chkList);
                        if (res)
                            LoadData();
                    }
                }
                else
                {
                    // Reached when ItemsSource is not a sequence of csManageMessage, for example
                    // when it is null.
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PeopleWantDeleteSelect", "اشخاص مورد نظر جهت حذف را انتخاب نمایید"), Lang.ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
            }
            catch (System.Exception exp)
            {
                ClassExceptions.exeption(exp, Lang.ChangLanguage("Message.ErrorClear", "خطا در پاک کردن اطلاعات"));
            }
        }

        private void txtSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // TextChanged can fire while the XAML is still loading, before grdPhoneBook is
                // set.
                if (grdPhoneBook != null)
                {
                    // Blank text, or the localized placeholder that LostFocus puts back, means no
                    // filter.
                    if (txtSearch.Text.Trim() != "" && txtSearch.Text != Lang.ChangLanguage("Message.SearchPhoneBookPrivate", "جستجو در دفتر تلفن اختصاصی نام - نام گروه - تلفن ها"))
                    {
                        grdPhoneBook.ItemsSource = null;
                        // Name and group match case-insensitively through ToLower, while the three
                        // phone fields match the trimmed text as typed. For example, " 0912" finds
                        // a Mobile of "09121234567", but a name only matches if it contains the
                        // leading space too. The result is a lazy query over AllFrame.
                        grdPhoneBook.ItemsSource = AllFrame.Where(p => p.CustomerName.ToLower().Contains(txtSearch.Text.ToLower()) ||
                            p.GroupName?.ToString().ToLower().Contains(txtSearch.Text.ToLower()) == true ||
                            p.Mobile?.ToString().Contains(txtSearch.Text.Trim()) == true ||
                            p.CustomerMob2?.ToString().Contains(txtSearch.Text.Trim()) == true ||
                            p.CustomerTell?.ToString().Contains(txtSearch.Text.Trim()) == true);
                    }
                    else
                    {
                        // With no filter the full list is bound again.
                        grdPhoneBook.ItemsSource = null;
                        grdPhoneBook.ItemsSource = AllFrame;
                    }
                }
            }
            catch (System.Exception exp)
            {
                ClassExceptions.exeption(exp);
            }
        }

        private void txtSearch_GotFocus(object sender, RoutedEventArgs e)
        {
            // Empties the box on focus when it shows the placeholder, so typing starts from
            // nothing.
            if (txtSearch.Text == Lang.ChangLanguage("Message.SearchPhoneBookPrivate ", "جستجو در دفتر تلفن اختصاصی نام - نام گروه - تلفن ها"))
            {
                txtSearch.Text = "";
            }
        }

        private void txtSearch_LostFocus(object sender, RoutedEventArgs e)
        {
            if (txtSearch.Text.Trim() == "")
            {
                txtSearch.Text = Lang.ChangLanguage("Message.SearchPhoneBookPrivate ", "جستجو در دفتر تلفن اختصاصی نام - نام گروه - تلفن ها");
            }
        }

        private void lstReport_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Rows whose GroupName is "0" do not open the editor and get a message instead.
                if (grdPhoneBook.SelectedItem != null && (grdPhoneBook.SelectedItem as csManageMessage).GroupName != "0")
                {
                    // Mode 2, with the grid passed to the editor.
                    ucPrivatePhoneBook u = new ucPrivatePhoneBook(2, grdPhoneBook);
                    Window window = new Window();
                    window.Content = u;
                    window.FontFamily = this.FontFamily;
                    window.FontSize = this.FontSize;
                    window.ShowInTaskbar = true;
                   // Handles are read before the dialog because LoadData rebinds the grid.
                   // Afterwards the row at the same handle is reselected, which is the same
                   // position in the reloaded list and not necessarily the same contact.
                   var hendelOldRow= grdPhoneBook.GetSelectedRowHandles();
                    window.ShowDialog();
                    LoadData();
                    grdPhoneBook.SelectedItem = grdPhoneBook.GetRow(hendelOldRow[0])as csManageMessage;
                }
                else
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Attention", "شخص موردنظر از اشخاص حسابداری انتخاب شده است و قابل ویرایش از دفتر تلفن نیست"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Question);
                }
            }
            catch (System.Exception exp)
            {
                ClassExceptions.exeption(exp);
            }
        }

        private void chkCheck_Checked(object sender, RoutedEventArgs e)
        {
            // Marks every contact in AllFrame, including ones hidden by an active search.
            // RefreshData redraws the grid because the items are changed in place.
            foreach (csManageMessage item in AllFrame)
            {
                if (item.Recycle == false)
                {
                    item.Recycle = true;
                }
            }

            grdPhoneBook.RefreshData();
        }

        private void chkCheck_Unchecked(object sender, RoutedEventArgs e)
        {
            // Reverse of chkCheck_Checked: clears the mark on all of AllFrame.
            foreach (var item in AllFrame)
            {
                if (item.Recycle == true)
                {
                    item.Recycle = false;
                }
            }

            grdPhoneBook.RefreshData();
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            // Mode 1, with no grid. The list is reloaded after the modal window closes so the new
            // contact appears.
            ucPrivatePhoneBook u = new ucPrivatePhoneBook(1);
            Window window = new Window();
            window.Content = u;
            window.FontFamily = this.FontFamily;
            window.FontSize = this.FontSize;
            window.ShowInTaskbar = true;
            window.ShowDialog();
            LoadData();
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves the column layout under id 154 each time the expander collapses, so
                // LoadData can restore it later.
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdPhoneBook.Columns.ToList(), 154);
            }
            catch (System.Exception exp)
            {
                ClassExceptions.exeption(exp);
            }
        }

        private void DeleteRow(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unlike btnDelete_Click, this works on the grid's selected rows rather than on
                // every bound row.
                var chkList = new List<csManageMessage>();
                foreach (var item in grdPhoneBook.SelectedItems)
                {
                    chkList.Add(item as csManageMessage);
                }
                // Only the focused row's GroupName is tested against "0"; the other selected rows
                // are passed on as they are.
                if (chkList != null && (grdPhoneBook.SelectedItem as csManageMessage).GroupName != "0")
                {

                    if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantDeletePersons", "آیا مایل به حذف اشخاص مورد نظر هستید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        bool res = new csAllMethod().DeletePhoneBookPrivate(chkList);
                        if (res)
                            LoadData();
                    }
                }
                else
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantDeletePersons", "شخص موردنظر از اشخاص حسابداری انتخاب شده است و قابل حذف از دفتر تلفن نیست"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Question);
                }
            }
            catch (System.Exception exp)
            {
                ClassExceptions.exeption(exp, Lang.ChangLanguage("Message.ErrorClear", "خطا در پاک کردن اطلاعات"));
            }
        }

        private void EditRow(object sender, RoutedEventArgs e)
        {

            // Same flow as lstReport_MouseDoubleClick, but without the try/catch around it.
            if (grdPhoneBook.SelectedItem != null && (grdPhoneBook.SelectedItem as csManageMessage).GroupName != "0")
            {
                ucPrivatePhoneBook u = new ucPrivatePhoneBook(2, grdPhoneBook);
                Window window = new Window();
                window.Content = u;
                window.FontFamily = this.FontFamily;
                window.FontSize = this.FontSize;
                window.ShowInTaskbar = true;
                var hendelOldRow = grdPhoneBook.GetSelectedRowHandles();
                window.ShowDialog();
                LoadData();
                grdPhoneBook.SelectedItem = grdPhoneBook.GetRow(hendelOldRow[0]) as csManageMessage;
            }
            else
            {
                csGartevelMessageBox.Show(Lang.ChangLanguage("Attention", "شخص موردنظر از اشخاص حسابداری انتخاب شده است و قابل ویرایش از دفتر تلفن نیست"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Question);
            }
        }
    }
}
