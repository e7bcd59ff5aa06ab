/*
 * Holds one phone or mobile entry row that is hosted by either a PersonalsRegister or a
 * USpersonalRegisterEdit form, and the constructor used decides which host it serves. The close
 * button asks the host to remove this control, choosing the host by comparing formname with
 * "PersonalRegister". Typed text that Convert.ToInt32 cannot parse is rejected before it reaches
 * the box. Enter or Tab moves focus to the host's add button once the relevant host stack panel is
 * focusable and its last child is focusable.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Personals.FolderPersonalsRegister
{
    /// <summary>
    /// Interaction logic for addtellmob.xaml
    /// </summary>
    public partial class addtellmob : UserControl
    {
        /// <summary>
        /// Set only by the PersonalsRegister constructor; after the other constructor it stays
        /// null, which sends removal to uspersonalregedit.
        /// </summary>
        private string formname;
        // موقع تعریف تمام ماژولهای مورد استفاده

        PersonalsRegister personalregister = new PersonalsRegister();
        /// <summary>
        /// Whichever constructor runs, the other host field keeps its own freshly created instance
        /// instead of null, so the key handlers can read both hosts without a null check.
        /// </summary>
        Class.USpersonalRegisterEdit uspersonalregedit = new Class.USpersonalRegisterEdit();

        /// <summary>
        /// Pass "PersonalRegister" as _frmname for button_close_Click to remove this row from
        /// _personalregister; any other text routes removal to uspersonalregedit.
        /// </summary>
        public addtellmob(PersonalsRegister _personalregister,string _frmname)
        {
            try
            {
                InitializeComponent();
                personalregister = _personalregister;
                formname = _frmname;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public addtellmob(Class.USpersonalRegisterEdit _uspersonalregedit)
        {
            try
            {
                InitializeComponent();
                uspersonalregedit = _uspersonalregedit;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void button_close_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exact, case-sensitive match; null or any other string falls to the edit form.
                if (formname == "PersonalRegister")
                {
                    personalregister.removeItem(this);
                }else
                {
                    uspersonalregedit.removeItem(this);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtTelMob_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                // The result is discarded and only the parse matters: "7" parses and the character
                // is accepted, while "a" throws and setting Handled cancels the input.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void txtTelMob_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter || e.Key == System.Windows.Input.Key.Tab)
            {
                try
                {
                    // The branches are tried in order and only the first host panel found
                    // focusable is handled, so the PersonalsRegister phone panel takes precedence
                    // over its mobile panel and over the edit form.
                    if (personalregister.stackpanelTellMob.Focusable == true)
                    { //stackpanelTellMob
                        if (personalregister.stackpanelTellMob.Children.Count != 0)
                        {
                            // Count is taken first and the last child is read at Count - 1: with
                            // three rows, indx is 3 and Children[2] is checked. The Count != 0
                            // test above keeps this index from becoming -1.
                            int indx = personalregister.stackpanelTellMob.Children.Count;
                            if (personalregister.stackpanelTellMob.Children[(indx - 1)].Focusable == true)
                            {
                                personalregister.BtnADDTELL.Focus();
                            }
                        }
                    }
                    else if (personalregister.stackpanelmobile.Focusable == true)
                    { //stackpanelmobile
                        if (personalregister.stackpanelmobile.Children.Count != 0)
                        {
                            int indx = personalregister.stackpanelmobile.Children.Count;
                            if (personalregister.stackpanelmobile.Children[(indx - 1)].Focusable == true)
                            {
                                personalregister.BtnADDMob.Focus();
                            }
                        }
                    }
                    else if (uspersonalregedit.stackpanelmobile.Focusable == true)
                    {//stackpanelmobile
                        if (uspersonalregedit.stackpanelmobile.Children.Count != 0)
                        {
                            int indx = uspersonalregedit.stackpanelmobile.Children.Count;
                            if (uspersonalregedit.stackpanelmobile.Children[(indx - 1)].Focusable == true)
                            {
                                uspersonalregedit.BtnADDMob.Focus();
                            }
                        }
                    }
                    else if (uspersonalregedit.stackpanelmobile.Focusable== true)
                    {
                        if (uspersonalregedit.stackpanelmobile.Children.Count != 0)
                        {
                            int indx = uspersonalregedit.stackpanelmobile.Children.Count;
                            if (uspersonalregedit.stackpanelmobile.Children[(indx - 1)].Focusable == true)
                            {
                                uspersonalregedit.BtnADDMob.Focus();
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

        /// <summary>
        /// Only the PersonalsRegister phone panel is considered here; when it is focusable and has
        /// children, focus goes to BtnADDTELL whichever way the last-child test turns out.
        /// </summary>
        private void button_close_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter || e.Key == System.Windows.Input.Key.Tab)
            {
                if (personalregister.stackpanelTellMob.Focusable== true)
                { //stackpanelTellMob
                    if (personalregister.stackpanelTellMob.Children.Count != 0)
                    {
                        int indx = personalregister.stackpanelTellMob.Children.Count;
                        if (personalregister.stackpanelTellMob.Children[(indx - 1)].Focusable== true)
                        {
                            personalregister.BtnADDTELL.Focus();
                        }
                        else
                        {
                            personalregister.BtnADDTELL.Focus();
                        }
                    }
                }
            }
        }
    }
}
