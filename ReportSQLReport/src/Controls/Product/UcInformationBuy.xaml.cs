/*
 * Lists the factor detail rows for one product in lsvBuyMonitor. Load sends the product ID, the
 * fixed code 1 and the optional price flag to LaodAttribute.GetInfoBuySale and binds the returned
 * rows. Exceptions are caught and passed to ClassExceptions.exeption, so a failed call leaves the
 * previous rows showing.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Data.SqlClient;
using AccountingDataContext;
using DevExpress.Xpf.Grid;
using SharedDLL;
using SharedDLL.DatabaseContext;

namespace Report.SQLReport.Controls.Product
{
    /// <summary>
    /// Interaction logic for UcInformationBuy.xaml
    /// </summary>
    public partial class UcInformationBuy : UserControl
    {
        public bool IsSave = false;
        SharedDLL.DocumentEngine.OperationLoad.csAttributeProduct LaodAttribute = new SharedDLL.DocumentEngine.OperationLoad.csAttributeProduct();
        public UcInformationBuy()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Calling Load with only an ID behaves as Load(id, false); the flag only reaches
        /// GetInfoBuySale and is not kept by the control.
        /// </summary>
        public void Load(int _ProductID, bool _IsPriceOption = false)
        {
            try
            {
                List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lst = LaodAttribute.GetInfoBuySale(_ProductID, 1, _IsPriceOption);


                // Clearing ItemsSource before reassigning makes the list refresh even when
                // GetInfoBuySale hands back the same list object.
                lsvBuyMonitor.ItemsSource = null;
                lsvBuyMonitor.ItemsSource = lst;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void lsvBuyMonitor_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail ite = lsvBuyMonitor.SelectedItem as SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail;
                System.Reflection.Assembly myAssembly = System.Reflection.Assembly.Load("Design");

                // Get the Type for the class
                Type myType = myAssembly.GetType("DefinitionsWindows.fld_Edits.fld_SellBuy");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
