/*
 * Lists the records returned by GetHavaleBongah.LoadShowMinCount for the count typed in
 * txtNewCount. SearchDetail runs once from the constructor and again on each click of
 * btnShowMinCount, and each run replaces the items in lsvMinCount.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows;
using SharedDLL;
using System.Windows.Controls;
using SharedDLL.Model.Bongah.ReportBongah;
using SharedDLL.GetFromSharedDLL;

namespace Design.DefinitionsWindows.fld_Bongah
{
    /// <summary>
    /// Interaction logic for winShowMinCountBongah.xaml
    /// </summary>
    public partial class winShowMinCountBongah : Window
    {
        #region LoadForm، Event Load
        public winShowMinCountBongah()
        {
            InitializeComponent();

            this.FontSize = Design.Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Design.Classes.StaticVariable.mainWindows.FontFamily;
            // Runs before the window is shown, using whatever text txtNewCount starts with.
            SearchDetail();
        }

        private void lsvFeeSizePrice_Loaded(object sender, RoutedEventArgs e)
        {
           
        }
        private void lsvFeeSizePrice_PreviewKeyDown(object sender, KeyEventArgs e)
        {
           
        }
        #endregion
        public int SearchDetail()
        {
            int resualt = 0;
            try
            {


                // Empty text is sent as 0; non-numeric text makes int.Parse throw, the catch logs
                // it, and the previous list stays shown.
                List<csPersonDetailbongah> lst = new GetHavaleBongah().LoadShowMinCount(txtNewCount.Text != "" ? int.Parse(txtNewCount.Text) : 0);
                // ItemsSource is cleared first, so the old items are dropped before the new list
                // is bound.
                lsvMinCount.ItemsSource = null;
                lsvMinCount.ItemsSource = lst;


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return resualt;

        }

        #region Method Load

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            txtNewCount.Focus();
        }
        private void btnShowMinCount_Click_1(object sender, RoutedEventArgs e)
        {
            SearchDetail();
        } 
        #endregion

    }
}
