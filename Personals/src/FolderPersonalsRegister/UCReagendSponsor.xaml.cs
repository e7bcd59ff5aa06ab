/*
 * Code-behind for one removable reagent or sponsor row, hosted either by the personnel register
 * window or by the personnel edit control. The string frmname picks the host, and the edit-control
 * constructor leaves it null, so removal then goes to that control. The phone box accepts only
 * text that parses as an integer. Enter or Tab there moves focus to the register window's add
 * button, and focusing certain boxes switches the keyboard input language.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Personals.Class;
using System.Management;
using System.Data.SqlClient;

namespace Personals.FolderPersonalsRegister
{
    /// <summary>
    /// Interaction logic for UCReagendSponsor.xaml
    /// </summary>
    public partial class UCReagendSponsor : UserControl
    {
        /// <summary>
        /// Both host fields start as fresh instances, and each constructor overwrites only one of
        /// them, so the other stays a default object.
        /// </summary>
        PersonalsRegister personreg = new PersonalsRegister();
        USpersonalRegisterEdit uspersonalregedit = new USpersonalRegisterEdit();
        string frmname;
        public UCReagendSponsor(PersonalsRegister _PersonalsRegister,string _frmname)
        {
            InitializeComponent();
            personreg = _PersonalsRegister;
            frmname = _frmname;
        }

        public UCReagendSponsor(USpersonalRegisterEdit _uspersonalregedit)
        {
            InitializeComponent();
            uspersonalregedit = _uspersonalregedit;
        }
        private void button_close_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                // Only the exact string "PersonalRegister" selects the register window; any other
                // value, including null from the second constructor, goes to the edit control.
                if (frmname == "PersonalRegister")
                {
                    personreg.ItemRemoveReag(this);
                }
                else
                {
                    uspersonalregedit.ItemRemoveReag(this);
                }
               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void TxtTELL_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Same integer filter as the phone box elsewhere: a single digit parses, while a
                // letter or a lone sign throws and the input is dropped.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void TxtTELL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Tab)
            {
                try
                {
                    // The reagent panel is tested first and the sponsor panel only if it isn't
                    // focusable. Focus jumps to the matching add button only when that panel has
                    // rows and its last row is focusable.
                    if (personreg.stackpanelReagent.Focusable)
                    {
                        if (personreg.stackpanelReagent.Children.Count != 0)
                        {
                            // Count - 1 is the last row, e.g. three rows give index 2; the Count
                            // != 0 check above keeps the index from reaching -1.
                            int i = personreg.stackpanelReagent.Children.Count;
                            if (personreg.stackpanelReagent.Children[i - 1].Focusable)
                            {
                                personreg.BtnReagent.Focus();
                            }
                            else
                            {
                            }
                        }
                    }
                    else if (personreg.stackpanelSponsor.Focusable)
                    {
                        if (personreg.stackpanelSponsor.Children.Count != 0)
                        {
                            int i = personreg.stackpanelSponsor.Children.Count;
                            if (personreg.stackpanelSponsor.Children[i - 1].Focusable)
                            {
                                personreg.BtnSponsor.Focus();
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
            // language to the culture with identifier 1065; nothing here switches it back when
            // focus leaves.
            System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo(1065));

        }

       
    }
}
