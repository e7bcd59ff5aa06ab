/*
 * Hosts a user control whose button handler loads a theme resource dictionary from a pack URI in
 * the Design assembly and sets its "c1" entry to red.
 */
using Microsoft.Windows.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Design.DefinitionsWindows.fld_Settings.fld_SystemSettings
{
    /// <summary>
    /// Interaction logic for ucCreateThem.xaml
    /// </summary>
    public partial class ucCreateThem : UserControl
    {
        public ucCreateThem()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            string s = @"pack://application:,,,/Design;component/Them/blue-sizeA/DicBlue.xaml";
            ResourceDictionary dict = new ResourceDictionary();

                dict.Source = new System.Uri(s, UriKind.RelativeOrAbsolute);
                // Assigned after Source is set, so this value replaces any "c1" entry the loaded
                // XAML defined.
                dict["c1"] = Colors.Red;
        }
    }
}
