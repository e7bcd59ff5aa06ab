/*
 * Shows a list of produce-detail rows that it receives, with a title, in a separate window. The
 * constructor stores the list and title, loads the XAML and translates the window. The Loaded
 * handler then puts the title into the header and binds the list to the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.fld_ControlClass.fld_Produce;

namespace Design.DefinitionsWindows.fld_Produce.fld_ReportProduce
{
    /// <summary>
    /// Interaction logic for WinShowProduceDtRep.xaml
    /// </summary>
    public partial class WinShowProduceDtRep : Window
    {
                List<csProduceDetail> ListProd = new List<csProduceDetail>();
                private string TitleForm = "";
        public WinShowProduceDtRep(List<csProduceDetail> _ListProd, string _TitleForm)
        {
            // Kept in fields because the controls are filled only in Window_Loaded_1.
            ListProd = _ListProd;
            TitleForm = _TitleForm;
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                txbHeader.Text = TitleForm;
                grdListProduceProduct.ItemsSource = ListProd;
                // Regenerates the grid's items from the bound list after ItemsSource is set.
                grdListProduceProduct.Items.Refresh();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
