/*
 * Builds a filterable report of commerce and product records in a DevExpress grid. Search reads
 * the optional filters from the combo boxes, text boxes and the date picker, turns each unset one
 * into null, passes them to ClassFillMyForm().ReportSummeryAllComerce and binds the returned list
 * to grdReportCommerce. The constructor fills the lookup combos before running a first search,
 * then restores the saved column layout that Expander_Collapsed writes back under the same key.
 * The band buttons switch a band between showing all of its columns and showing one chosen column,
 * remembering the state in a bool field. The customer and product combos take their values from
 * the embedded ucCustomer and ucProduct search controls.
 */
using AccountingDataContext;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using Microsoft.Win32;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.fld_Control.Common;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.DocumentEngine.OperationLoad;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Reports.fld_CurrencyOrders
{
    public partial class ucReportCommerceProduct : UserControl
    {
        /// <summary>
        /// These flags start false, so the first click on a band button shows every column of that
        /// band; true means the next click hides them again and leaves only that band's chosen
        /// column visible.
        /// </summary>
        bool VisBandUnitPrice = false;
        bool VisBandPerfourm = false;
        bool VisBandSabtSefaresh = false;
        bool VisBandSeller = false;
        bool VisBandTakhsisArz = false;
        bool VisBandInsurancse = false;
        bool VisbandPay = false;
        bool VisTarkhisKar = false;
        bool VisTasvihKeshtiRani = false;
        bool VisAzadSaziTaahod = false;
        #region Constructor
        /// <summary>
        /// The combos must be filled before Search runs, because Search reads their selected items;
        /// with nothing selected yet, every filter is null on this first search.
        /// </summary>
        public ucReportCommerceProduct()
        {
            InitializeComponent();
            loadCmbStores();
            loadCmbTypeTarkhis();
            loadMojavez();
            LoadInsurance();
            Search();
            // The key 206 must match the one used in Expander_Collapsed, so the layout saved there
            // is the one loaded here.
            new csSettDevGrid().LoadGridSetting(grdReportCommerce.Columns.ToList(), 206);
        }
        #endregion

        #region exc
        /// <summary>
        /// PreviewKeyDown is a tunnelling event, so F2 reaches this handler and runs the search
        /// even while a child control inside the report has focus.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F2)
            {
                Search();
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            Search();
        }
        #endregion

        #region method
        public void Search()
        {
            // SelectedIndex <= 0 covers both -1 (no selection, as after a drop-down is opened) and
            // 0 (the placeholder item), and both give a null filter. The storage Tag holds a
            // string and the commerce Tags hold raw ids, so ToString followed by int.Parse reads
            // either kind. Product and customer ids come from the embedded search controls rather
            // than from the combo items.
            int? _ID_Storage = cmbStorageName.SelectedIndex <= 0 ? null : (int?)int.Parse((cmbStorageName.SelectedItem as ComboBoxItem).Tag.ToString()),
                _ID_Commerce = cmbCommerce.SelectedIndex <= 0 ? null : (int?)int.Parse((cmbCommerce.SelectedItem as ComboBoxItem).Tag.ToString()),
                _ID_Product = cmbProduct.SelectedIndex <= 0 ? null : (int?)ucProduct.SelectedProduct.Product_ID,
                _ID_Customer = cmbCustomer.SelectedIndex <= 0 ? null : (int?)ucCustomer.CustomerCode.Customer_ID,
                _ID_TypeTassviho = cmbTypeTarkhis.SelectedIndex <= 0 ? null : (int?)int.Parse((cmbTypeTarkhis.SelectedItem as ComboBoxItem).Tag.ToString()),
                _ID_Mojavez = cmbMojavez.SelectedIndex <= 0 ? null : (int?)int.Parse((cmbMojavez.SelectedItem as ComboBoxItem).Tag.ToString()),
                _ID_Insurance = cmbInsuranceName.SelectedIndex <= 0 ? null : (int?)int.Parse((cmbInsuranceName.SelectedItem as ComboBoxItem).Tag.ToString());
            // An empty text box is passed as null, in the same way as an unselected combo.
            string _PartProduct = txtPartNumber.Text == "" ? null : txtPartNumber.Text,
                    PerfourmNumber = txtPerfourmNumber.Text == "" ? null : txtPerfourmNumber.Text,
                    SellerNumber = txtSefareshNumber.Text == "" ? null : txtSefareshNumber.Text;
            DateTime? RecivePerfourmdate = dtpRecivePerfourm.SelectedDateTime == null ? null : dtpRecivePerfourm.SelectedDateTime;
            // The local s holds the report rows that the grid will show.
            List<csImportProductGeneral> s = new ClassFillMyForm().ReportSummeryAllComerce(_ID_Storage, _ID_Commerce, _ID_Product, _ID_Customer, _ID_TypeTassviho, _ID_Mojavez, _ID_Insurance, _PartProduct, PerfourmNumber, RecivePerfourmdate, SellerNumber);
            // Clearing ItemsSource first makes the grid drop the old rows before the new list is
            // bound.
            grdReportCommerce.ItemsSource = null;
            grdReportCommerce.ItemsSource = s;
        }
        /// <summary>
        /// Fills cmbStorageName with a placeholder followed by one item per storage, in the order
        /// the repository returns them; each Tag is the storage id as a string.
        /// </summary>
        public void loadCmbStores()
        {
            List<Storage> storage = new RepositoryService().GetStorage();

            List<ComboBoxItem> li = new List<ComboBoxItem>();
            // The placeholder at index 0 has a null Tag; Search reads index 0 as no filter, and
            // btnFindStorage_Click skips null tags when it matches.
            li.Insert(0, new ComboBoxItem { Tag = null, Content = "انتخاب کنید" });
            // i starts at 1, so Insert(i++) appends each item after the placeholder: for three
            // storages the items go to indexes 1, 2 and 3.
            int i = 1;
            foreach (Storage item in storage)
            {
                li.Insert(i++, new ComboBoxItem { Tag = item.Storage_ID.ToString(), Content = item.Storage_Name });
            }

            cmbStorageName.ItemsSource = null;
            cmbStorageName.ItemsSource = li;
        }
        /// <summary>
        /// Fills cmbCommerce, not cmbTypeTarkhis, from GetCommerce(3), using the same
        /// placeholder-then-items layout as loadCmbStores; here each Tag holds Commerce_Id itself.
        /// </summary>
        public void loadCmbTypeTarkhis()
        {
            List<Commerce> listTypeTarkhis = new RepositoryService().GetCommerce(3);
            List<ComboBoxItem> li = new List<ComboBoxItem>();
            li.Insert(0, new ComboBoxItem { Tag = null, Content = "انتخاب کنید" });
            int i = 1;
            foreach (Commerce item in listTypeTarkhis)
            {
                li.Insert(i++, new ComboBoxItem { Tag = item.Commerce_Id, Content = item.Commerce_Title });
            }

            cmbCommerce.ItemsSource = null;
            cmbCommerce.ItemsSource = li;
        }

        /// <summary>
        /// Fills cmbMojavez from GetCommerce(11), using the same layout and tags as
        /// loadCmbTypeTarkhis.
        /// </summary>
        public void loadMojavez()
        {
            List<Commerce> listTypeTarkhis = new RepositoryService().GetCommerce(11);
            List<ComboBoxItem> li = new List<ComboBoxItem>();
            li.Insert(0, new ComboBoxItem { Tag = null, Content = "انتخاب کنید" });
            int i = 1;
            foreach (Commerce item in listTypeTarkhis)
            {
                li.Insert(i++, new ComboBoxItem { Tag = item.Commerce_Id, Content = item.Commerce_Title });
            }

            cmbMojavez.ItemsSource = null;
            cmbMojavez.ItemsSource = li;
        }
        /// <summary>
        /// Fills cmbInsuranceName from GetCommerce(8), using the same layout and tags as
        /// loadCmbTypeTarkhis.
        /// </summary>
        public void LoadInsurance()
        {
            List<Commerce> listTypeTarkhis = new RepositoryService().GetCommerce(8);
            List<ComboBoxItem> li = new List<ComboBoxItem>();

            li.Insert(0, new ComboBoxItem { Tag = null, Content = "انتخاب کنید" });
            int i = 1;
            foreach (Commerce item in listTypeTarkhis)
            {
                li.Insert(i++, new ComboBoxItem { Tag = item.Commerce_Id, Content = item.Commerce_Title });
            }

            cmbInsuranceName.ItemsSource = null;
            cmbInsuranceName.ItemsSource = li;
        }
        #endregion

        /// <summary>
        /// Runs after DropDownOpened has cleared the selection. Picking the placeholder keeps index
        /// 0. Otherwise index 1 is selected only when ucCustomer holds a customer whose ID is above
        /// 0, and Search then reads Customer_ID from that customer. If neither holds, the index
        /// stays -1 and the customer filter is null.
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbCustomer.SelectedIndex == 0)
                cmbCustomer.SelectedIndex = 0;
            else if (ucCustomer.CustomerCode != null && ucCustomer.CustomerCode.ID > 0)
            {
                cmbCustomer.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Clearing the selection makes DropDownClosed decide the index afresh, and the focus goes
        /// to the customer search box.
        /// </summary>
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            cmbCustomer.SelectedItem = null;
            ucCustomer.txtSearchCuName.Focus();
        }

        /// <summary>
        /// Any index other than 0, including -1 after the clear in DropDownOpened, becomes 1
        /// without checking ucProduct, so Search will then read
        /// ucProduct.SelectedProduct.Product_ID.
        /// </summary>
        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {
            if (cmbProduct.SelectedIndex == 0)
                cmbProduct.SelectedIndex = 0;
            else
            {
                cmbProduct.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Clears the selection so DropDownClosed decides it afresh, and moves the focus to the
        /// product search box.
        /// </summary>
        private void cmbProduct_DropDownOpened(object sender, EventArgs e)
        {
            cmbProduct.SelectedItem = null;
            ucProduct.txtSearchAll.Focus();
        }

        /// <summary>
        /// Prints the grid through its view tbView.
        /// </summary>
        private void PrintTable_Click(object sender, RoutedEventArgs e)
        {
            new csGeneralSettingControlOperation().PrintDev(grdReportCommerce, tbView);
        }

        /// <summary>
        /// Toggles bandUnitPrice. When the flag is false, every column in the band is shown. When
        /// it is true, every column is hidden and then colVahedDollar is shown again. The flag
        /// flips at the end: the first click shows all columns, the second leaves only
        /// colVahedDollar.
        /// </summary>
        private void btnFeePrice_Click(object sender, RoutedEventArgs e)
        {
            // The lookup compares names exactly, so "bandUnitPrice" must match the band's Name in
            // the XAML; if no band matches, FirstOrDefault gives null.
            ObservableCollectionCore<GridColumn> band = grdReportCommerce.Bands.Where(a => a.Name == "bandUnitPrice").Select(a => a.Columns).FirstOrDefault();
            if (VisBandUnitPrice == false)
            {
                foreach (var item in band)
                {
                    item.Visible = true;
                }
            }
            else
            {
                foreach (var item in band)
                {
                    item.Visible = false;
                }
                colVahedDollar.Visible = true;
            }
            VisBandUnitPrice = !VisBandUnitPrice;
        }

        /// <summary>
        /// Works like btnFeePrice_Click on bandPerfourm, leaving colPoroufourmNumber visible when
        /// the band is collapsed.
        /// </summary>
        private void btnPerfourm_Click(object sender, RoutedEventArgs e)
        {
            ObservableCollectionCore<GridColumn> band = grdReportCommerce.Bands.Where(a => a.Name == "bandPerfourm").Select(a => a.Columns).FirstOrDefault();
            if (VisBandPerfourm == false)
            {
                foreach (var item in band)
                {
                    item.Visible = true;
                }
            }
            else
            {
                foreach (var item in band)
                {
                    item.Visible = false;
                }
                colPoroufourmNumber.Visible = true;
            }
            VisBandPerfourm = !VisBandPerfourm;
        }

        /// <summary>
        /// Works like btnFeePrice_Click on bandSabtSefaresh, leaving colShomareSabtSefaresh visible
        /// when the band is collapsed.
        /// </summary>
        private void btnSabtsefaresh_Click(object sender, RoutedEventArgs e)
        {
            ObservableCollectionCore<GridColumn> band = grdReportCommerce.Bands.Where(a => a.Name == "bandSabtSefaresh").Select(a => a.Columns).FirstOrDefault();
            if (VisBandSabtSefaresh == false)
            {
                foreach (var item in band)
                {
                    item.Visible = true;
                }
            }
            else
            {
                foreach (var item in band)
                {
                    item.Visible = false;
                }
                colShomareSabtSefaresh.Visible = true;
            }
            VisBandSabtSefaresh = !VisBandSabtSefaresh;
        }

        /// <summary>
        /// Works like btnFeePrice_Click on bandSeller, leaving colCustomerNameFamily visible when
        /// the band is collapsed.
        /// </summary>
        private void btnSeller_Click(object sender, RoutedEventArgs e)
        {
            ObservableCollectionCore<GridColumn> band = grdReportCommerce.Bands.Where(a => a.Name == "bandSeller").Select(a => a.Columns).FirstOrDefault();
            if (VisBandSeller == false)
            {
                foreach (var item in band)
                {
                    item.Visible = true;
                }
            }
            else
            {
                foreach (var item in band)
                {
                    item.Visible = false;
                }
                colCustomerNameFamily.Visible = true;
            }
            VisBandSeller = !VisBandSeller;
        }

        /// <summary>
        /// Works like btnFeePrice_Click on bandTakhsisArz, leaving colTakhsisArz visible when the
        /// band is collapsed.
        /// </summary>
        private void btnTakhsisArz_Click(object sender, RoutedEventArgs e)
        {
            ObservableCollectionCore<GridColumn> band = grdReportCommerce.Bands.Where(a => a.Name == "bandTakhsisArz").Select(a => a.Columns).FirstOrDefault();
            if (VisBandTakhsisArz == false)
            {
                foreach (var item in band)
                {
                    item.Visible = true;
                }
            }
            else
            {
                foreach (var item in band)
                {
                    item.Visible = false;
                }
                colTakhsisArz.Visible = true;
            }
            VisBandTakhsisArz = !VisBandTakhsisArz;
        }

        /// <summary>
        /// Works like btnFeePrice_Click on bandPay, leaving colSwiftTasvie visible when the band is
        /// collapsed.
        /// </summary>
        private void btnPay_Click(object sender, RoutedEventArgs e)
        {
            ObservableCollectionCore<GridColumn> band = grdReportCommerce.Bands.Where(a => a.Name == "bandPay").Select(a => a.Columns).FirstOrDefault();
            if (VisbandPay == false)
            {
                foreach (var item in band)
                {
                    item.Visible = true;
                }
            }
            else
            {
                foreach (var item in band)
                {
                    item.Visible = false;
                }
                colSwiftTasvie.Visible = true;
            }
            VisbandPay = !VisbandPay;
        }

        /// <summary>
        /// Works like btnFeePrice_Click and leaves colTahvilTarkhisKar visible; the band name here
        /// starts with a capital B, and the name comparison is case-sensitive.
        /// </summary>
        private void btnTarkhisKar_Click(object sender, RoutedEventArgs e)
        {
            ObservableCollectionCore<GridColumn> band = grdReportCommerce.Bands.Where(a => a.Name == "BandTarkhisKar").Select(a => a.Columns).FirstOrDefault();
            if (VisTarkhisKar == false)
            {
                foreach (var item in band)
                {
                    item.Visible = true;
                }
            }
            else
            {
                foreach (var item in band)
                {
                    item.Visible = false;
                }
                colTahvilTarkhisKar.Visible = true;
            }
            VisTarkhisKar = !VisTarkhisKar;
        }

        /// <summary>
        /// Works like btnFeePrice_Click on bandTasvieKeshtirani, leaving colTasvihKeshtiRani
        /// visible when the band is collapsed.
        /// </summary>
        private void btnTasvieKeshtirani_Click(object sender, RoutedEventArgs e)
        {
            ObservableCollectionCore<GridColumn> band = grdReportCommerce.Bands.Where(a => a.Name == "bandTasvieKeshtirani").Select(a => a.Columns).FirstOrDefault();
            if (VisTasvihKeshtiRani == false)
            {
                foreach (var item in band)
                {
                    item.Visible = true;
                }
            }
            else
            {
                foreach (var item in band)
                {
                    item.Visible = false;
                }
                colTasvihKeshtiRani.Visible = true;
            }
            VisTasvihKeshtiRani = !VisTasvihKeshtiRani;
        }

        /// <summary>
        /// Works like btnFeePrice_Click on bandAzadSaziTaahod, leaving colAzadSazi visible when the
        /// band is collapsed.
        /// </summary>
        private void btnAzadSaziTaahod_Click(object sender, RoutedEventArgs e)
        {
            ObservableCollectionCore<GridColumn> band = grdReportCommerce.Bands.Where(a => a.Name == "bandAzadSaziTaahod").Select(a => a.Columns).FirstOrDefault();
            if (VisAzadSaziTaahod == false)
            {
                foreach (var item in band)
                {
                    item.Visible = true;
                }
            }
            else
            {
                foreach (var item in band)
                {
                    item.Visible = false;
                }
                colAzadSazi.Visible = true;
            }
            VisAzadSaziTaahod = !VisAzadSaziTaahod;
        }

        /// <summary>
        /// Opens the storage picker as a modal dialog. After it closes, the chosen storage is
        /// matched to a combo item by comparing id strings, since the Tags in loadCmbStores are
        /// strings. If no item matches, FirstOrDefault gives null and the selection is cleared. If
        /// nothing was chosen, the placeholder is selected. No search is run here. Exceptions go to
        /// ClassExceptions.exeption.
        /// </summary>
        private void btnFindStorage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                winStorageSelector winStorage = new winStorageSelector();
                winStorage.ShowDialog();
                if (winStorage.Selected != null)
                {
                    // The Tag null check skips the placeholder, which loadCmbStores creates with a
                    // null Tag.
                    cmbStorageName.SelectedItem = (cmbStorageName.ItemsSource as List<ComboBoxItem>).FirstOrDefault(p => p.Tag != null && p.Tag.ToString() == winStorage.Selected.Storage_ID.ToString());
                    btnSearch.Focus();
                }
                else
                    cmbStorageName.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, " ");
            }
        }
        private void Freeze_Column_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                GridColumn  col = this.grdReportCommerce.Columns.GetColumnByName(sender.ToString());
                string s = this.grdReportCommerce.Columns.Select(p => p.Name).ToString();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Saves the current column layout under key 206 when the expander collapses; the
        /// constructor loads it back under the same key.
        /// </summary>
        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            new csSettDevGrid().SaveGridSetting(grdReportCommerce.Columns.ToList(), 206);
        }
    }
}
