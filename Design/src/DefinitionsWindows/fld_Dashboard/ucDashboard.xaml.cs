/*
 * Sets up the dashboard tiles. On the first Loaded event each tile is wrapped in its dashboard
 * class, and the wrapper is recorded with the tile's name. Each tile's buttons sit in a StackPanel
 * inside a Grid whose second child is the tile content. The font buttons change that content's
 * FontSize. The setting button finds the content's wrapper by name in the recorded list and calls
 * its ShowSetting method by reflection.
 */
using Design.DefinitionsWindows.fld_Dashboard;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Dashboard
{
    /// <summary>
    /// Interaction logic for ucDashboard.xaml
    /// </summary>
    public partial class ucDashboard : UserControl
    {
        /// <summary>
        /// Loaded can fire again when the control re-enters the visual tree, and this flag keeps
        /// the wrappers from being created twice.
        /// </summary>
        private bool firstLoad = true;
        public ucDashboard()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Pairs a dashboard wrapper object with a type label and with the tile name that
        /// setting_Click matches against.
        /// </summary>
        class myclass
        {
            public myclass(object obj, string type, string _name)
            {
                classObject = obj;
                typeObject = type;
                name = _name;
            }
            public object classObject;
            public string name;
            public string typeObject;
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (firstLoad)
            {
                firstLoad = false;
                classess.Add(new myclass(new csChequeDashboard(tile1), "csChequeDashboard", "tile1"));
                classess.Add(new myclass(new csSaleDashboard(tile2), "csSaleDashboard", "tile2"));
                // The category tiles differ only in the two numeric arguments: (1, -1), (2, -1),
                // (1, 30) and (2, 30).
                classess.Add(new myclass(new csProductSaleByCategory(tile_ProductCategory1, 1, -1), "csProductSaleByCategory", "tile_ProductCategory1"));
                classess.Add(new myclass(new csProductSaleByCategory(tile_ProductCategory2, 2, -1), "csProductSaleByCategory", "tile_ProductCategory2"));
                classess.Add(new myclass(new csProductSaleByCategory(tile_ProductCategory3, 1, 30), "csProductSaleByCategory", "tile_ProductCategory3"));
                classess.Add(new myclass(new csProductSaleByCategory(tile_ProductCategory4, 2, 30), "csProductSaleByCategory", "tile_ProductCategory4"));
            }
        }
        System.Collections.Generic.List<myclass> classess = new System.Collections.Generic.List<myclass>();
        private void PlusFont_Click(object sender, RoutedEventArgs e)
        {
            ((((sender as Button).Parent as StackPanel).Parent as Grid).Children[1] as UserControl).FontSize++;
        }
        private void minusFont_Click(object sender, RoutedEventArgs e)
        {
            ((((sender as Button).Parent as StackPanel).Parent as Grid).Children[1] as UserControl).FontSize--;
        }
        private void setting_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var grid = (((sender as Button).Parent as StackPanel).Parent as Grid);
                var control = System.Windows.Media.VisualTreeHelper.GetChild(grid, 1);
                // This name must equal one of the tile names recorded in UserControl_Loaded,
                // otherwise the click does nothing.
                var name = control.GetValue(FrameworkElement.NameProperty).ToString();
                if (classess.Where(p => p.name == name).Any())
                {
                    var obj = classess.Where(p => p.name == name).FirstOrDefault().classObject;
                    // GetMethod finds only a public method, so a wrapper without ShowSetting is
                    // skipped silently. The method is invoked with no arguments, so it must take
                    // none.
                    var method = obj.GetType().GetMethod("ShowSetting");
                    if (method != null)
                    {
                        method.Invoke(obj, null);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
