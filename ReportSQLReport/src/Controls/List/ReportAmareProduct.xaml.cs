/*
 * Shows product statistics in grdAmareProduct, restoring its saved column layout under the
 * AmarProduct key and loading the data on construction and again on F2. Check boxes add or remove
 * per-store count columns: checking one adds a column bound to each row's lstCount, read through a
 * Convertor set to the store id from the box's Tag, and unchecking removes the columns whose
 * header matches the box's label. Print buttons come from the report files and print the grid's
 * filtered, sorted rows. Convertor, ColumnConverter and the DataGridUtil attached Name property
 * support these columns.
 */
using SharedDLL.DocumentEngine.OperationLoad;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_ListClass;
using System.Windows.Controls.DataVisualization.Charting;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.TranslateLanguage.Classes;
using System.Windows.Data;
using DevExpress.Xpf.Grid;
using System.Drawing;
using Report.SQLReport.Classess;
using Report.fld_Report;
using System.Windows;

namespace Report.SQLReport.Controls.List
{
    /// <summary>
    /// Interaction logic for UcReportAmareProduct.xaml
    /// </summary>
    public partial class UcReportAmareProduct : UserControl


    {
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        public UcReportAmareProduct()
        {
            InitializeComponent();
            try
            {
                csSettDevGrid csSetDev = new csSettDevGrid();
                csSetDev.LoadGridSetting(grdAmareProduct.Columns.ToList(), (int)SharedClass.OpreationTableNameSettGrid.AmarProduct);
                SearchProduct();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Holds the most recently loaded list; each search replaces it.
        /// </summary>
        List<ClassAmarProduct> lstAmareResult = new List<ClassAmarProduct>();
        /// <summary>
        /// Calls AmarProduct with every filter null and the flag true, binds the result and returns
        /// the total from the out value.
        /// </summary>
        int SearchProduct()
        {
            // Starts at 0, so a total is returned even if the call throws before writing the out
            // value.
            int? total = new int?(0);
            try
            {
                lstAmareResult = new ClassFillMyForm().AmarProduct(null, null, null, null, null, true, null, null, out total);
                grdAmareProduct.ItemsSource = null;
                grdAmareProduct.ItemsSource = lstAmareResult;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return total.Value;
        }

        /// <summary>
        /// Key passed to GetPrintFile to choose which report files appear as print buttons.
        /// </summary>
        int atf = 40;


        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {

                stpPrint.Children.Clear();
                // Only Excel-type files are listed; each supplies a button, and all buttons in the
                // panel are wired to the print handler below.
                List<csReportFilePrint> lst = new csReportFilePrint().GetPrintFile(atf, "", (int)ReportFileType.ExcelFile);
                foreach (var item in lst)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                foreach (Button child in this.stpPrint.Children)
                {
                    child.Click += UcReportAmareProductPrint_Click;
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Prints with the first layout button; if no report files were loaded, nothing
            // happens.
            if (((StackPanel)splbtnPrint.DropDownContent).Children.Count > 0)
            {
                Button button = (Button)((StackPanel)splbtnPrint.DropDownContent).Children[0];
                UcReportAmareProductPrint_Click(button, null);

            }
        }

        /// <summary>
        /// Prints the rows the grid shows, filtered and in the grid's order, with the template of
        /// the clicked layout button (its Tag holds the template file name).
        /// </summary>
        private void UcReportAmareProductPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string fileName = (sender as Button).Tag.ToString();
                List<ClassAmarProduct> lst = SharedDLL.fld_ControlClass.classes.GridManager<ClassAmarProduct>.GetFilteredSortData(grdAmareProduct);
                // The report gets a new, empty search header, because this view has no search
                // filters.
                new csPrintPrepare().AmareProductPrint(fileName, SharedDLL.SharedClassStatic.USID, "آمار کالا", lst, new csSearchHeader());
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }



      

        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            csSettDevGrid csSetDev = new csSettDevGrid();
            // Saves the layout under the same key the constructor loads.
            csSetDev.SaveGridSetting(grdAmareProduct.Columns.ToList(), (int)SharedClass.OpreationTableNameSettGrid.AmarProduct);
        }

        private void chk_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Iterates over a copy of the columns so that removing from the live collection
                // inside the loop is allowed. The label text is the second child of the check
                // box's parent panel, and every column with that header is removed. Any error is
                // ignored.
                foreach (GridColumn c in grdAmareProduct.Columns.ToList())
                {
                    if (c.Header.ToString() == (((sender as CheckBox).Parent as StackPanel).Children[1] as TextBlock).Text)
                    {
                        grdAmareProduct.Columns.Remove(c);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        private void chk_Checked(object sender, RoutedEventArgs e)
        {
            try
            {

                // Store id comes from the box's Tag, which must hold a boxed int; with no Tag it
                // is 0.
                int _StoreId = (sender as CheckBox).Tag != null ? (int)(sender as CheckBox).Tag : 0;
                // Each cell shows the count for this store from the row's lstCount, formatted with
                // up to two decimals. Example: lstCount holds StoreID 3 with Count 12.5 and Tag is
                // 3, so the cell shows 12.5.
                GridColumn g = new GridColumn
                {
                    Header = (((sender as CheckBox).Parent as StackPanel).Children[1] as TextBlock).Text,
                    Binding = new Binding("lstCount")
                    {
                        StringFormat = "0.##",
                        Converter = new Convertor { StoreId = _StoreId }
                    }
                };
                // Marks the column with its store id as text through the attached Name property.
                DataGridUtil.SetName(g, _StoreId.ToString());
                grdAmareProduct.Columns.Add(g);
            }
            catch (Exception)
            {
            }


        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid itself through its view, under the AmarProduct form id.
                new csGeneralSettingControlOperation().PrintDev(grdAmareProduct, viewdev, (int)Report.ReportManagement.Form.AmarProduct);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
               // F2 reloads the data with the same empty filters used at startup.
               if(e.Key == System.Windows.Input.Key.F2)
                {
                    SearchProduct();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }

    /// <summary>
    /// Picks, from a row's List&lt;CountProduct&gt;, the Count of the first entry whose StoreID
    /// matches StoreId, or 0 when none matches. The value must be such a list.
    /// </summary>
    public class Convertor : IValueConverter
    {
        public int StoreId { get; set; }
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var count = (value as List<CountProduct>).Where(w => w.StoreID == StoreId).FirstOrDefault();
            if (count != null) return count.Count;
            else return 0;

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The binding is one-way; writing a cell back through this converter throws.
            throw new NotSupportedException();
        }
    }



    /// <summary>
    /// Same mapping as FactorColumnConverter: Visible gives true, and false gives back Collapsed,
    /// not Hidden.
    /// </summary>
    public class ColumnConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((Visibility)value == Visibility.Visible)

                return true;

            else

                return false;

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            if ((bool)value)

                return Visibility.Visible;

            else

                return Visibility.Collapsed;

        }


    }

    /// <summary>
    /// Registers an attached string property, Name, which defaults to an empty string and can be
    /// set on any DependencyObject; chk_Checked uses it to store a column's store id.
    /// </summary>
    public class DataGridUtil
    {
        public static readonly DependencyProperty NameProperty =
                   DependencyProperty.RegisterAttached("Name", typeof(string), typeof(DataGridUtil),
                     new UIPropertyMetadata(""));

        public static string GetName(DependencyObject obj)
        {

            return (string)obj.GetValue(NameProperty);
        }
        public static void SetName(DependencyObject obj, string value)
        {
            obj.SetValue(NameProperty, value);
        }
    }
}
