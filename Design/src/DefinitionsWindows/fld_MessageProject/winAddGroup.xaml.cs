/*
 * A window for managing message groups. It lists the groups from csAllMethod().LoadGroup in
 * lstGroup and adds a group from the typed name. It can also delete the selected group after a
 * Yes/No confirmation. After every successful add or delete, LoadData runs again, so the list
 * always reflects the stored groups. The window can be dragged by its body with the left mouse
 * button.
 */
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL.GartevelMessageBox;
using Design.DefinitionsWindows.fld_MessageProject.Classes;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for winAddGroup.xaml
    /// </summary>
    public partial class winAddGroup : Window
    {
        /// <summary>
        /// Supplies the localized message and caption texts through ChangLanguage(key, default
        /// text).
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        public winAddGroup()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the named controls already exist when their texts
            // are converted.
            new csLanguageManage().ConvertLanguage(this,2);
            LoadData();
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button to be down. That holds here because this handler runs
            // on MouseLeftButtonDown.
            base.OnMouseLeftButtonDown(e);
            this.DragMove();
        }

        private void LoadData()
        {
            // A new csAllMethod is created for each load. Setting ItemsSource to null first drops
            // the old items before the fresh list is bound.
            List<csManageMessage> _List = new csAllMethod().LoadGroup();
            lstGroup.ItemsSource = null;
            lstGroup.ItemsSource = _List;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A name of only spaces is rejected, but a valid name is passed to SaveAddGroup
                // untrimmed, so "  Team " is saved with its spaces.
                if (txtGroupName.Text.Trim() != "")
                {
                    bool b = new csAllMethod().SaveAddGroup(txtGroupName.Text);
                    // When SaveAddGroup returns false, no message appears and the typed name stays
                    // in the box for another try.
                    if (b)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SaveSecretarySuccessfull", "ذخیره با موفقیت انجام شد"), Lang.ChangLanguage("General.NewGroup", "گروه جدید"), MessageBoxButton.OK, MessageBoxImage.Information);
                        txtGroupName.Text = "";
                        LoadData();
                    }
                }
                else
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseEnterTheGroupName", "لطفا نام گروه را وارد نمایید"), Lang.ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.ErrorInSaveSecretary", "خطا در ذخیره منشی هوشمند"));
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {            
            // SelectedIndex is -1 when no row is chosen, which leads to the warning in the else
            // branch.
            if (lstGroup.SelectedIndex != -1)
            {
                if (csGartevelMessageBox.Show(Lang.ChangLanguage("Message.EliminationTheGroupAreEliminated", "در صورت حذف گروه زیر گروه ها نیز حذف می گردد") + " \n" + Lang.ChangLanguage("Message.DoYouWantDeleteGroup", "آیا میخواهید گروه مورد نظر را حذف نمایید"), 
                Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // The selected row is cast to csManageMessage, and only its Id goes to
                    // DeleteGroup.
                    bool b = new csAllMethod().DeleteGroup(((lstGroup.SelectedItem as csManageMessage).Id));
                    if (b)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.RemovalOfSuccess", "حذف گروه با موفقیت انجام شد"), Lang.ChangLanguage("Message.Record", "ثبت"), MessageBoxButton.OK, MessageBoxImage.Information);
                        LoadData();
                    }
                } 
            }
            else
            {
                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectDesiredGroup", "لطفا گروه مورد نظر را انتخاب نمایید"), Lang.ChangLanguage("Message.Notification", "اخطار"), MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Each Save and Delete has already called csAllMethod, so closing discards only an
            // unsaved name in the text box.
            this.Close();
        }

        private void lstGroup_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
    }
}
