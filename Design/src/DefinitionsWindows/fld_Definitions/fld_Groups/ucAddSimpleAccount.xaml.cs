/*
 * A user control for giving a parent accounting coding a short title, and for listing and deleting
 * those titles. Load fetches the coding list and rebinds the grid, and save, delete and
 * construction all rerun it. The parent picker ucParentAccount is the shared input. Its
 * SelectCoding.ID chooses the row to edit, and its Coding value is used to prefill the title when
 * the drop-down closes. Save then sends the ID and title to EditCodingSimple. Every handler sends
 * exceptions to SharedDLL.ClassExceptions.exeption instead of letting them reach WPF.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using DataBase;
using DataBase.GetFromDatabase;
using Design.Classes;
using DevExpress.Xpf.Grid;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Definitions.fld_Groups
{
    /// <summary>
    /// Interaction logic for ucAddSimpleAccount.xaml
    /// </summary>
    public partial class ucAddSimpleAccount
    {
        /// <summary>
        /// Translator for message texts; ChangLanguage takes a resource key and the text to use as
        /// a fallback.
        /// </summary>
        private readonly csLanguageManage Lang = new csLanguageManage();

        public ucAddSimpleAccount()
        {
            InitializeComponent();
            
                        
            try
            {
                // Load already catches and logs its own errors, so this catch mainly covers
                // anything thrown outside it.
                Load();
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
           
        }

        private void btnSaveAccount_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Checks run in order: an empty title first, then an ID of 0, which stands for no
                // parent chosen. Only text exactly equal to "" is rejected, so a title of spaces
                // passes.
                if (txtTitle.Text == "")
                {
                    csAsanMessageBox.Show("لطفا عنوان کدینگ حسابداری را انتخاب کنید", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                else if (ucParentAccount.SelectCoding.ID == 0)
                {
                    csAsanMessageBox.Show("لطفا کدینگ حسابداری را انتخاب کنید", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                else
                {
                    // The boolean result decides the UI reaction; on false nothing is shown and
                    // the title stays in the box for another try.
                    var Result = new InsertEditDeleteCoding().EditCodingSimple(ucParentAccount.SelectCoding.ID, txtTitle.Text, true);
                    if (Result)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقیت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        txtTitle.Text = "";
                        // Reloading fetches a fresh list, so the grid shows the new title;
                        // UpdateLayout forces the list to measure and arrange again right away.
                        Load();
                        lsvSimpleAccount.UpdateLayout();
                    }
                }

            }

            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
        }

        private void Load()
        {
           
            try
            {
                List<SharedDLL.fld_ControlClass.csCoding> LstCoding = new GetCodingOperationLoad().LoadCodingList();
                // Setting the source to null first drops the old binding before the new list is
                // attached.
                lsvSimpleAccount.ItemsSource = null;
                lsvSimpleAccount.ItemsSource = LstCoding;
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
           
        }

        private void cmbAccountingParent_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Looks up any title already stored for the selected coding's Coding value and
                // copies it into the box, so saving becomes an edit of it. When nothing is found,
                // the box keeps whatever was typed.
                var _Coding = new GetCoding().LoadSimpleText(ucParentAccount.SelectCoding.Coding);
                if (_Coding != null)
                {
                    txtTitle.Text = _Coding.Coding_SimpleTitle;
                }
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }

        }

        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                DeleteRow();
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
        }
        private void DeleteRow()
        {
            try
            {
                // The single & evaluates both sides; SelectedIndex above -1 is what guarantees a
                // row is chosen.
                if (lsvSimpleAccount.SelectedIndex > -1 & lsvSimpleAccount.Items.Count > 0)
                {
                    // A null ID on the selected coding becomes 0 before the delete call. If the
                    // selected item is not a csCoding, the member access throws and the catch
                    // below logs it.
                    var Result = new InsertEditDeleteCoding().DeleteSimpleCoding((lsvSimpleAccount.SelectedItem as SharedDLL.fld_ControlClass.csCoding).ID ?? 0);
                    if (Result == true)
                    {
                        // The list is reloaded only when the delete reports success.
                        Load();
                        lsvSimpleAccount.UpdateLayout();
                    }
                }
            }
            catch (Exception exception)
            {
                SharedDLL.ClassExceptions.exeption(exception, "");
            }
        }
    }
}
