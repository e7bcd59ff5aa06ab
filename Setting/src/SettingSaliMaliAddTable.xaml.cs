/*
 * A window with two panels of option check boxes: ticking a box moves it from stpold to stpNew,
 * and unticking moves it back. The legal-private and legal-shift-private options depend on the
 * person option, so the check handlers keep them consistent with it. The select-all and
 * unselect-all boxes tick or untick every box in one panel and then clear themselves, so they act
 * like buttons.
 */
using System.Windows;
using System.Windows.Controls;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Linq;


namespace Setting
{
    /// <summary>
    /// Interaction logic for SettingSaliMaliAddTable.xaml
    /// </summary>
    public partial class SettingSaliMaliAddTable : Window
     {

        public SettingSaliMaliAddTable()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Clears all merged dictionaries before adding the one loaded from Name, so only that
        /// dictionary is merged afterwards; Name may be a relative or an absolute URI.
        /// </summary>
        public void Dictionary(string Name)
        {
            Resources.MergedDictionaries.Clear();
            Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri(Name, UriKind.RelativeOrAbsolute) });
        }
        private void btnclose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        private void btnSaveTable_Click(object sender, RoutedEventArgs e)
        {
 
        }

        private void chk_Checked(object sender, RoutedEventArgs e)
        {

            try
            {

                // The sender's name is used to find the same box by name, so it can be moved from
                // one panel to the other.
                string name = (sender as CheckBox).Name.ToString();
                this.stpold.Children.Remove(this.FindName(name) as CheckBox);
                this.stpNew.Children.Add(this.FindName(name) as CheckBox);

              
                // Ticking either legal-private option also ticks the person option, which raises
                // that box's Checked event.
                if (name==this.c2hklegalprivate.Name)
                {
                    if (this.c0hkperson.IsChecked==false)
                    {
                        this.c0hkperson.IsChecked = true;
                    }
                }
                if (name == this.c4hklegalShiftprivate.Name)
                {
                    if (this.c0hkperson.IsChecked == false)
                    {
                        this.c0hkperson.IsChecked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error is shown in a message box instead of leaving the handler.
                MessageBox.Show(ex.Message + " ");
            }

        }

        private void chk_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {

                string name = (sender as CheckBox).Name.ToString();
                // Mirrors chk_Checked: the box is taken out of stpNew and put back into stpold.
                this.stpNew.Children.Remove(this.FindName(name) as CheckBox);
                int d = int.Parse(name.Substring(1,1));
                this.stpold.Children.Add(this.FindName(name) as CheckBox);
            
                // Unticking the person option unticks both legal-private options, because each of
                // them needs the person option.
                if (name==this.c0hkperson.Name)
                 {
                    if (this.c2hklegalprivate.IsChecked==true)
                    {
                        this.c2hklegalprivate.IsChecked = false;
                    }
                    if (this.c4hklegalShiftprivate.IsChecked == true)
                    {
                        this.c4hklegalShiftprivate.IsChecked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " ");
            }


       

        }
   
        private void chkselectAll_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // A copy of the list is walked because ticking an option moves it, and possibly
                // others, out of stpold.
                foreach (CheckBox cb in this.stpold.Children.OfType<CheckBox>().ToList())
                {
                    string name = cb.Name.ToString();
               
                    (this.FindName(name) as CheckBox).IsChecked = true;
                   
                }
                // Clearing the select-all box straight away lets it be ticked again on the next
                // click.
                chkselectAll.IsChecked = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message ?? "");
            }
            
        }

        private void chkunselectAll_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The list is copied first because unticking a box moves it out of stpNew during
                // the loop.
                foreach (CheckBox cb in this.stpNew.Children.OfType<CheckBox>().ToList())
                {
                    string name = cb.Name.ToString();

                    (this.FindName(name) as CheckBox).IsChecked = false;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message ?? "");
            }
            // Runs outside the try block, so the box is cleared even after an error.
            chkunselectAll.IsChecked = false;
        }
    }
}
