/*
 * Window with name, family and phone boxes that Enter moves through in that order, ending at the
 * OK handler. It keeps the PersonalsRegister window passed to its constructor in regper.
 * Dictionary replaces the window's merged resource dictionaries with the one at the given URI.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;

namespace Personals.FolderPersonalsRegister
{
    /// <summary>
    /// Interaction logic for Reagent.xaml
    /// </summary>
    public partial class Reagent : Window
    {
        public PersonalsRegister regper;
        public void Dictionary(string Name)
        {
            // Clearing first makes the new dictionary replace any earlier merged one instead of
            // stacking on top of it.
            this.Resources.MergedDictionaries.Clear();
            this.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri(Name, UriKind.RelativeOrAbsolute) });
        }
        public void SetData(string DataSource, string ConnectionMain, string ConnectionM, string ConnectionS)
        {
        }
        public Reagent(PersonalsRegister main)
        {
            InitializeComponent();
            regper = main;
        }
        public Reagent()
        {
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Empties all three boxes and returns the cursor to the name box for a fresh entry.
            TxtNAME.Text = "";
            TxtFAMILY.Text = "";
            TxtTELL.Text = "";
            TxtNAME.Focus();
        }


        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void TxtTELL_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Lets typed text through only if it parses as an Int32: '7' passes, while 'a' or '-'
            // throws and Handled = true keeps it out of the box.
            try
            {
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void TxtNAME_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void TxtFAMILY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                TxtTELL.Focus();
        }

        private void TxtTELL_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the last box runs the OK handler directly, passing along this key event as
            // its arguments.
            if (e.Key == Key.Return)
                BtnOk_Click(sender, e);
        }

        private void TxtNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                TxtFAMILY.Focus();
        }
    }
}
