/*
 * Asks for a title and hands it back through TitleDataBase, closing the window once a non-blank
 * title is confirmed by the button or the Return key. The button only shows while the trimmed text
 * is non-empty. Closing the window any other way leaves TitleDataBase unchanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Login {
    /// <summary>
    /// Interaction logic for winActiveDataBase.xaml
    /// </summary>
    public partial class winActiveDataBase : Window {
        public winActiveDataBase() {
            InitializeComponent();
        }

        public string TitleDataBase { get; set; }

        private void btnAcitive_Click(object sender, RoutedEventArgs e) {
            if (txtTitle.Text.Trim() != "") {
                // The untrimmed text is stored, so leading or trailing spaces are kept.
                TitleDataBase = txtTitle.Text;
                Close();
            }
        }

        private void txtTitle_TextChanged(object sender, TextChangedEventArgs e) {
            // Whitespace-only input such as "  " trims to empty and hides the button.
            if (txtTitle.Text.Trim() != "") {
                btnAcitive.Visibility = Visibility.Visible;
            } else
                btnAcitive.Visibility = Visibility.Collapsed;
        }

        private void txtTitle_Loaded(object sender, RoutedEventArgs e) {
            txtTitle.Focus();
        }

        private void txtTitle_KeyDown(object sender, KeyEventArgs e) {
            // Same check and result as btnAcitive_Click, so Return acts like the button.
            if (e.Key == Key.Return && txtTitle.Text.Trim() != "") {
                TitleDataBase = txtTitle.Text;
                Close();
            }
        }
    }
}
