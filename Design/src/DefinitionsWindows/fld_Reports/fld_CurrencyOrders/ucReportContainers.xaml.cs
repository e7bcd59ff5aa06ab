/*
 * Shows a currency-order container report in a grid with six optional filters: storage, commerce,
 * product, type, part number and bar number. The constructor restores the saved column layout and
 * fills the storage and commerce combos from RepositoryService. It then runs Search once and
 * groups the rows by colShomareSabtSefaresh. The filled combos hold ComboBoxItem entries whose Tag
 * carries the id, with a placeholder at index 0 that Search treats as no filter. F2 or the search
 * button reruns Search, and collapsing the expander saves the column layout.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Repository;
using DevExpress.Xpf.Grid;
using System.Linq;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using AccountingDataContext;

namespace Design.DefinitionsWindows.fld_Reports.fld_CurrencyOrders
{
    /// <summary>
    /// Interaction logic for ucReportContainers.xaml
    /// </summary>
    public partial class ucReportContainers : UserControl
    {
        public ucReportContainers()
        {
            InitializeComponent();

            // Key 192 is also used by SaveGridSetting in Expander_Collapsed, so both must change
            // together.
            new csSettDevGrid().LoadGridSetting(this.grdcontainer.Columns.ToList(), 192);

            // The combos are filled before the first Search. With no selection their index is not
            // above zero, so that first search runs with no combo filter.
            loadCmbStores();
            loadCmbTypeTarkhis();
            
            Search();
            grdcontainer.GroupBy(colShomareSabtSefaresh, groupByColumn: true);
        }

        #region Event
        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            new csSettDevGrid().SaveGridSetting(this.grdcontainer.Columns.ToList(), 192);
        }
        private void PrintTable_Click(object sender, RoutedEventArgs e)
        {
            new csGeneralSettingControlOperation().PrintDev(grdcontainer, this.tbView);
        }
        #endregion

       public void Search()
        {
            // The Tag is parsed only for an index above zero, so a placeholder's null Tag is never
            // read. For example, a storage tagged 5 gives StorageId 5, while index 0 or -1 gives
            // null.
            int? StorageId = cmbStorageName.SelectedIndex > 0 ? int.Parse((cmbStorageName.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null;
            int? CommerceId = cmbCommerce.SelectedIndex >0?int.Parse((cmbCommerce.SelectedItem as ComboBoxItem).Tag.ToString()):(int?)null ;
            int? ProductId = cmbProduct.SelectedIndex > 0 ? ucProduct.SelectedProduct.Product_ID : (int?)null;
            int? TypeTarkhisId =  cmbTypeTarkhis.SelectedIndex >0?int.Parse((cmbTypeTarkhis.SelectedItem as ComboBoxItem).Tag.ToString()):(int?)null ;
            // Empty text boxes are sent as null, the same value used for an unset combo.
            string  PartNumber= this.txtPartNumber.Text == ""?null : this.txtPartNumber.Text;
            string BarNumber = this.txtBarNumber.Text == "" ? null : this.txtBarNumber.Text;
           

            // The argument order is storage, part number, bar number, commerce, product, type. The
            // sibling reports call the same method with some of these positions null.
            var LstSearch = new ClassFillMyForm().lstReportContainerInCurrencyOrder(StorageId , PartNumber,BarNumber, CommerceId ,ProductId , TypeTarkhisId);

            grdcontainer.ItemsSource = null;
            grdcontainer.ItemsSource = LstSearch;
        }
       
       private void cmbProduct_DropDownClosed(object sender, EventArgs e)
       {
           // This forces the index to 0 or 1, so Search's index test alone decides whether
           // ucProduct's product is used. After DropDownOpened sets the index to -1, closing the
           // drop-down lands on 1.
           if (cmbProduct.SelectedIndex == 0)
           {
               cmbProduct.SelectedIndex = 0;
           }
           else
           {
               cmbProduct.SelectedIndex = 1;
           }

       }

       private void cmbProduct_DropDownOpened(object sender, EventArgs e)
       {
           cmbProduct.SelectedItem = null;
           ucProduct.txtSearchAll.Focus();
       }

        public void loadCmbStores()
        {
            var lstStorage = new RepositoryService().GetStorage();
            var  lstCmbStorage = new System.Collections.Generic.List<System.Windows.Controls.ComboBoxItem>();
            // The placeholder at index 0 has a null Tag and acts as the "no filter" entry that
            // Search skips with its SelectedIndex > 0 test.
            lstCmbStorage.Insert(0, new ComboBoxItem() { Tag = null, Content = "انتخاب کنید" });
            // j always equals the list's count, so each Insert appends. With two storages, they
            // land at indices 1 and 2.
            int j = 1;
            foreach (var item in lstStorage)
            {
                lstCmbStorage.Insert(j++, new ComboBoxItem()
                {
                    Tag = item.Storage_ID,
                    Content = item.Storage_Name
                });
            }

                cmbStorageName.ItemsSource = null;
                cmbStorageName.ItemsSource =  lstCmbStorage ;
        }

        public void loadCmbTypeTarkhis()
        {
            // These entries go into cmbCommerce, whose Tag Search parses as CommerceId; each is
            // tagged with Commerce_Id and shows Commerce_Title.
            var lstTarkhisType = new RepositoryService().GetCommerce(3);
            var lstCmbTarkhisType = new System.Collections.Generic.List<System.Windows.Controls.ComboBoxItem>();
            lstCmbTarkhisType.Insert(0, new ComboBoxItem() { Tag = null, Content = "انتخاب کنید" });
            int j = 1;
            foreach (var item in lstTarkhisType)
            {
                lstCmbTarkhisType.Insert(j++, new ComboBoxItem()
                {
                    Tag = item.Commerce_Id,
                    Content = item.Commerce_Title
                });
            }

            cmbCommerce.ItemsSource = null;
            cmbCommerce.ItemsSource = lstCmbTarkhisType;
        }
         private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // PreviewKeyDown tunnels down from this control, so F2 runs Search even while a child
            // text box or combo has focus.
            if (e.Key == Key.F2)
            {
                Search();
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }


    }

    
}
