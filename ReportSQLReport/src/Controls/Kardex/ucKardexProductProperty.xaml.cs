/*
 * Lists product properties in a DevExpress grid as soon as the control is created, with menus that
 * print or export that grid under access code 1026. Search is public, so a caller can reload the
 * list later.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using Report.SQLReport.Classess;

namespace Report.SQLReport.Controls.Kardex
{
    /// <summary>
    /// Interaction logic for ucKardexProductProperty.xaml
    /// </summary>
    public partial class ucKardexProductProperty : UserControl
    {
        public ucKardexProductProperty()
        {
            InitializeComponent();
            // Loading from the constructor means the grid is already filled when the control first
            // appears.
            Search();
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                //*************************( On Print Table Custome By DevExpress )******************************//
                new csGeneralSettingControlOperation().PrintDev(grdKardexProperty, viewdev, 1026);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The export uses the same 1026 code as printing and a fixed sheet title.
                new csGeneralSettingControlOperation().ExcelExport(grdKardexProperty, "ویژگی کالا", 1026);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        public void Search()
        {
            try
            {
                var lst = new ClassFillMyForm().ListProductDescription();
                // Clearing first makes the grid rebind to the new list; any load error is reported
                // through ClassExceptions and the grid keeps its old rows.
                grdKardexProperty.ItemsSource = null;
                grdKardexProperty.ItemsSource = lst;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
