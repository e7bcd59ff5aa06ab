/*
 * Code-behind for one removable dependent row, hosted by the personnel register window, the
 * personnel edit control or the personnel edit window. Each constructor runs csLanguageManage over
 * the control's text. Picking a dependence type stores it in the public TypeDependence field and
 * then calls the host's check. Removal and the Enter/Tab focus hop go to a host chosen by frmname,
 * which only the register-window constructor sets, so the other two route removal to the edit
 * control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using Personals.Class;
using System.Management;
using System.Data.SqlClient;
using SharedDLL.TranslateLanguage.Classes;

namespace Personals.FolderPersonalsRegister
{
    /// <summary>
    /// Interaction logic for UCdependences.xaml
    /// </summary>
    public partial class UCdependences : UserControl
    {
        /// <summary>
        /// All three host fields start as fresh instances, and each constructor replaces at most
        /// one, leaving the others as default objects.
        /// </summary>
        PersonalsRegister personalRegister = new PersonalsRegister();
        USpersonalRegisterEdit uspersonalregedit = new USpersonalRegisterEdit();
        PersonalsEdit personalsEdit = new PersonalsEdit();
         public string TypeDependence;
        string frmname;
        public UCdependences(PersonalsRegister _PersonalsRegister,string _frmname)
        {
            InitializeComponent();
            csLanguageManage Language = new csLanguageManage();
            // Runs right after InitializeComponent so the named elements already exist when their
            // text is converted; the 2 is passed through as given.
            Language.ConvertLanguage(this, 2);
            personalRegister = _PersonalsRegister;
            frmname = _frmname;
        }

        public UCdependences(USpersonalRegisterEdit _uspersonalregedit)
        {
            InitializeComponent();
            csLanguageManage Language = new csLanguageManage();
            Language.ConvertLanguage(this, 2);
            uspersonalregedit = _uspersonalregedit;
        }
        public UCdependences(PersonalsEdit _PersonalsEdit)
        {
            InitializeComponent();
            csLanguageManage Language = new csLanguageManage();
            Language.ConvertLanguage(this, 2);
            personalsEdit = _PersonalsEdit;
            // Only the PersonalsEdit host gets today's date, time included, prefilled in the
            // picker.
            DatePicker.SelectedDateTime = DateTime.Now;
        }
        private void button_close_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The exact string "PersonalRegister" selects the register window; null from the
                // other two constructors sends removal to the edit control.
                if (frmname == "PersonalRegister")
                {
                    personalRegister.ItemRemoveDep(this);
                }
                else
                {
                    uspersonalregedit.ItemRemoveDep(this);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {

        }

        private void TxtNCode_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Accepts only text that parses as an Int32, e.g. '3'; a letter throws, and
                // Handled = true keeps it out of the box.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void TxtID_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void CmbDependence_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A change that adds nothing, such as clearing the selection, leaves TypeDependence
            // unchanged and skips the host's check.
            if (e.AddedItems.Count == 0)
                return;
            // Item strings under 10 characters are stored whole, e.g. a 4-character item as is.
            // Longer ones keep only the text from index 38 onward, so a 45-character string yields
            // its last 7 characters.
            if (e.AddedItems[0].ToString().Length<10)
            TypeDependence =e.AddedItems[0].ToString();
            else
            TypeDependence = e.AddedItems[0].ToString().Substring(38);

            // TypeDependence is set before this call, so the field already holds the new selection
            // when the host's check runs.
            if (frmname == "PersonalRegister")
            {
                personalRegister.check();
            }
            else
                uspersonalregedit.check();
        }

        private void button_close_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key==Key.Return||e.Key==Key.Tab)
            {
                try
                {
                    // Focus moves to the register window's add-dependence button only when the
                    // panel is focusable and has rows, and its last row, at index Count - 1, is
                    // focusable.
                    if (personalRegister.stackpanelDependence.Focusable)
                    {
                        if (personalRegister.stackpanelDependence.Children.Count != 0)
                        {
                            int i = personalRegister.stackpanelDependence.Children.Count;
                            if (personalRegister.stackpanelDependence.Children[i - 1].Focusable)
                            {
                                personalRegister.BtnDependence.Focus();
                            }
                            else
                            {
                            }
                        }

                    }
                    else if (uspersonalregedit.stackpanelDependence.Focusable)
                    {
                        if (personalRegister.stackpanelDependence.Children.Count != 0)
                        {
                            int i = personalRegister.stackpanelDependence.Children.Count;
                            if (personalRegister.stackpanelDependence.Children[i - 1].Focusable)
                            {
                                personalRegister.BtnDependence.Focus();
                            }
                            else
                            {
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void Txtfoc_GotFocus(object sender, RoutedEventArgs e)
        {
            // Whenever a box wired to this handler gains focus, sets the Windows Forms input
            // language to the culture with identifier 1065; it is not restored when focus leaves.
            System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo(1065));

        }

        
    }
}
