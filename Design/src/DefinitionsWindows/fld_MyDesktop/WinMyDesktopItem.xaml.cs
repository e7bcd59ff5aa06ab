/*
 * Code-behind for a WPF window whose constructor only builds the controls declared in its XAML
 * markup.
 */
using SharedDLL;
using System;
using System.Media;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_MyDesktop
{
    /// <summary>
    /// Interaction logic for WinMyDesktopItem.xaml
    /// </summary>
    public partial class WinMyDesktopItem : Window
    {
        public WinMyDesktopItem()

        {
            // Must run before any code touches named XAML elements, since they stay null until
            // this call has loaded the markup.
            InitializeComponent();
        }

        //*******************************
        private void loadedWindo()
        {
            try
            {


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
