/*
 * Shows a product's per-store list in a list view and offers print buttons for it. Load stores the
 * product it is given and binds the list fetched through a data context. When the print drop-down
 * loads, it is filled with buttons from a report-file lookup. Each button's Tag picks the print
 * type when the product and the list view's rows go to the print routine, which is followed by a
 * log entry. Errors in each step go to ClassExceptions.exeption rather than propagating.
 */
using AccountingDataContext;
using AsanControls;
using Microsoft.Windows.Controls;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.onDemandClass;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.Product
{
    /// <summary>
    /// Interaction logic for UcShowMojodiStore.xaml
    /// </summary>
    public partial class UcShowMojodiStore : UserControl
    {
        int productID=0;
        public  bool IsSave = false;
        csAttributeProduct LaodAttribute = new csAttributeProduct();
        csProduct productdrf = new csProduct();
        /// <summary>
        /// Passed to GetPrintFile to select which report files fill the print menu.
        /// </summary>
        int atf = 126;

        public UcShowMojodiStore()
        {
            
            InitializeComponent();
            
            // In the designer, this returns before Load so that no data context is opened.
            if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
                return;
            // The fields still hold 0 and a fresh csProduct here, so this first load uses those
            // defaults.
            Load(productID, productdrf);
        }

        public void Load(int _productID, csProduct _productdef)
        {
            try
            {
                productdrf=_productdef;
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "")as AccountingDataContextDataContext)
                {
                    var q = LaodAttribute.GetProductStoreList(_productID, db);
                    // Setting the source to null first makes the list view rebind even when the
                    // same collection object is assigned again.
                    lsvMojodiProduct.ItemsSource = null;
                    lsvMojodiProduct.ItemsSource = q;
                    
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

       

       


        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first keeps repeated Loaded events from adding duplicate buttons.
                stpPrint.Children.Clear();
                var q = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint item in q)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                // Every child is cast to Button, so any other element type throws, and the catch
                // below handles it.
                foreach (Button btnt in stpPrint.Children)
                {
                    btnt.Click += new RoutedEventHandler(ucPrintMonitoring_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Clicking the main part of the split button runs the first drop-down entry as the
        /// default. It does nothing when the list is empty.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var q = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                // The event args are null here, which works because the handler reads only sender.
                ucPrintMonitoring_Click(q, null);
            }
        }

        private void ucPrintMonitoring_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A missing Tag throws here, and the catch below handles it.
                String typePrint = (sender as Button).Tag.ToString();

                // This is null when the bound source is not a List<csProduct>.
                List<csProduct> lsvMonitoring = lsvMojodiProduct.ItemsSource as List<csProduct>;

                new csPrintPrepare().
                MonitoringAttributeProductPrint(typePrint, SharedClassStatic.USID, "موجودی کالا با صفات", DateTime.Now, DateTime.Now,productdrf , lsvMonitoring);



                new csForSetting().SaveLog(257,0,null,null,DateTime.Now,DateTime.Now,null);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }
    }
}
