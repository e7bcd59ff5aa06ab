/*
 * Code-behind for a window for entering a name, a family name and a phone number. Return moves
 * focus from TxtNAME to TxtFAMILY and then to TxtTELL, and the phone box rejects typed text that
 * Convert.ToInt32 cannot parse.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Personals
{
    /// <summary>
    /// Interaction logic for Sponsor.xaml
    /// </summary>
    public partial class Sponsor : Window
    {
        /// <summary>
        /// Set by the one-argument constructor; the parameterless constructor leaves it null.
        /// </summary>
        public PersonalsRegister regper;
        public void Dictionary(string Name)
        {
            // Clearing first leaves only the dictionary named here merged; a string that is not a
            // valid URI makes the Uri constructor throw.
            Resources.MergedDictionaries.Clear();
            Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri(Name, UriKind.RelativeOrAbsolute) });

        }
        public void SetData(string DataSource, string ConnectionMain, string ConnectionM, string ConnectionS)
        {
            return;
        }
        public Sponsor(PersonalsRegister main)
        {
            InitializeComponent();
            regper = main;
        }

        public Sponsor()
        {
            
        }
        /// <summary>
        /// Empties all three boxes and returns focus to the first so a new entry can start.
        /// </summary>
        private void BtnNEW_Click(object sender, RoutedEventArgs e)
        {
            TxtNAME.Text = "";
            TxtFAMILY.Text = "";
            TxtTELL.Text = "";
            TxtNAME.Focus();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
           Close();
        }

        private void TxtTELL_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Each piece of typed text is parsed on its own; any failure marks the event
                // handled, so the character never reaches the box.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void TxtNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return) TxtFAMILY.Focus();
        }

        private void TxtFAMILY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return) TxtTELL.Focus();
        }
    }
}
