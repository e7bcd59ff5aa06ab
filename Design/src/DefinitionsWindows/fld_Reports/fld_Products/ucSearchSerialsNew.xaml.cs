/*
 * Lists product serial records in a paged grid, filtered by product, serial text and three numeric
 * document numbers. From a selected row the user can open its factor or its customer cardex in a
 * new tab, and the user can print the listed rows. The constructor creates a routed command, and
 * PagingInitial hands it to the pager and binds it here, so each page change reruns Search. Search
 * passes the pager's index and size to ClassFillMyForm.GetSerialProductSelect and returns the
 * total count, which is written back to the pager. Print buttons are built from active report file
 * records, and a click loads a Stimulsoft template bound to the grid's current rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using DataBase;
using DataBase.Class;
using DataBase.fld_Report;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using Design.DefinitionsWindows.fld_Edits.fld_SellBuy;
using Design.DefinitionsWindows.fld_Reports.fld_CardIndex;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass.fld_Product;
using Stimulsoft.Report;

namespace Design.DefinitionsWindows.fld_Reports.fld_Products
{
    /// <summary>
    /// Plain property bag for one serial record: its product, its factor and refer label, and the
    /// serial text.
    /// </summary>
    public class csSerialInfo
    {
        public int? Row { get; set; }
        public int ID { get; set; }
        public string ProductName { get; set; }
        public long ProductCode { get; set; }
        public decimal FactorID { get; set; }
        public string FactorRefer { get; set; }
        public string SerialNo { get; set; }
        public int ProductID { get; set; }
    }

    public partial class ucSearchSerialsNew : UserControl
    {
        /// <summary>
        /// The same instance is assigned to the pager and registered in CommandBindings, so when
        /// the pager executes it the binding on this control receives it.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Running row number written into each grid item by Lsv1_LoadingRow, starting at 1.
        /// </summary>
        private int rowcounter = 1;
        /// <summary>
        /// Report_Referid value that selects which report files appear in the print menu.
        /// </summary>
        private int atf = 51;

        public ucSearchSerialsNew()
        {
            InitializeComponent();
            // Must be created before PagingInitial, which assigns it to the pager and binds it.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchSerialsNew));
            // PagingInitial also runs the first search, so the grid is filled as soon as the
            // control is constructed.
            PagingInitial();
        }

        /// <summary>
        /// Search reads the pager's PageIndex and PageSize itself, and the returned total is stored
        /// back on the pager.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int ps = ucPaging.PageIndex;
            int pz = ucPaging.PageSize;
            ucPaging.TotalCount = Search();
        }

        private void PagingInitial()
        {
            try
            {
                // The pager raises this command from inside this control, so the binding added
                // below on this control's CommandBindings handles it.
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding changeItemsCommandBinding = new CommandBinding
                {
                    Command = changedIndex,
                };
                changeItemsCommandBinding.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(changeItemsCommandBinding);
                // The initial load uses the pager's starting index and size.
                ucPaging.TotalCount = Search();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region element

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Grd1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void btn1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Resetting first makes a new filter start at the first page, so an old page index
                // from a longer result is not reused.
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = Search();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Returns the total match count from the query's out parameter; if anything throws before
        /// the query returns, the error is logged and 0 is returned with the grid left as it was.
        /// </summary>
        private int Search()
        {
            int count = 0;
            try
            {
                int? pr = null;
                decimal? dec = null;
                // Filters that are unset become null: the product ID is passed only when
                // cmbProduct has an index above 0 and the selected product's ID is not 0 (a null
                // SelectedProduct also yields null), and empty text boxes pass null. Non-empty
                // number boxes go through decimal.Parse, so text such as "12a" throws
                // FormatException, which is caught below.
                List<csSerialInfoNew> cs = new ClassFillMyForm().GetSerialProductSelect(SharedClassStatic.USID, ((ucProduct.SelectedProduct?.Product_ID != 0) && cmbProduct.SelectedIndex > 0) ? ucProduct.SelectedProduct?.Product_ID : pr, txtSearchSerial.Text == "" ? null : txtSearchSerial.Text, txtSearchFactNo.Text != "" ? decimal.Parse(txtSearchFactNo.Text) : dec, 
                    txtSearchHavaleNo.Text != "" ? decimal.Parse(txtSearchHavaleNo.Text) : dec, txtSearchProduceNo.Text != "" ? decimal.Parse(txtSearchProduceNo.Text) : dec, ucPaging.PageIndex, ucPaging.PageSize, out count);
                // Clearing the source first makes the grid drop its old binding before the new
                // page list is shown.
                Lsv1.ItemsSource = null;
                Lsv1.ItemsSource = cs;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return count;
        }

        /// <summary>
        /// Maps a refer code to a fixed label; the ten listed codes each have their own label and
        /// any other value gets the default label.
        /// </summary>
        string ReferFinder(int referid)
        {
            string referName = "";
            switch (referid)
            {
                case 1:
                    referName = "خرید";
                    break;
                case 2:
                    referName = "فروش";
                    break;
                case 31:
                    referName = "برگشت از خرید";
                    break;
                case 32:
                    referName = "برگشت از فروش";
                    break;
                case 33:
                    referName = "پیش فاکتور";
                    break;
                case 34:
                    referName = "ورود";
                    break;
                case 35:
                    referName = "خروج";
                    break;
                case 36:
                    referName = "برگشت از ورود";
                    break;
                case 37:
                    referName = "برگشت از خروج";
                    break;
                case 46:
                    referName = "سفارش";
                    break;
                default:
                    referName = "اشتباه";
                    break;
            }
            return referName;
        }

        #endregion

        #region print


        private void UserControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                // Enter anywhere in the control runs a search through btn1_Click, which also
                // resets the page index and updates the pager total.
                btn1_Click(btn1, null);
            }
        }

        /// <summary>
        /// Opens the selected row's customer cardex in a new closable tab whose header is the
        /// translated customer label followed by the customer name.
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                

                    csSerialInfoNew csInfo = Lsv1.SelectedItem as csSerialInfoNew;
                    ucCustomerCardex uc = new ucCustomerCardex(csInfo.CustomerID);
                    TabItem ti = new TabItem();
                    ucClosableTab ct = new ucClosableTab(tbcMain, ti);
                    ct.lblName.Content = (Lang.ChangLanguage("General.Customer", "مشتری ") +" "+ csInfo.CustomerName);

                    ti.Header = ct;
                    ti.Content = uc;
                    // Marking the tab selected before adding it makes it the active tab as soon as
                    // it joins tbcMain.
                    ti.IsSelected = true;
                    tbcMain.Items.Add(ti);

                
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        

        /// <summary>
        /// Opens the selected row's factor in a factor editor tab headed by the translated factor
        /// label and the FactorID.
        /// </summary>
        private void MenuItem_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                    csSerialInfoNew csInfo = Lsv1.SelectedItem as csSerialInfoNew;


                    ucEditFactor uc = new ucEditFactor(csInfo.FactorID, 2, true, false, false, false);



                    TabItem ti = new TabItem();
                    ucClosableTab ct = new ucClosableTab(tbcMain, ti);
                    ct.lblName.Content = Lang.ChangLanguage("General.Factor","فاکتور")+" "+ csInfo.FactorID;

                    ti.Header = ct;
                    ti.Content = uc;
                    ti.IsSelected = true;
                    tbcMain.Items.Add(ti);
                

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Each loaded row writes the counter into its item's Row and advances it, so items are
        /// numbered 1, 2, 3 in load order.
        /// </summary>
        private void Lsv1_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            csSerialInfoNew cs = e.Row.Item as csSerialInfoNew;
            cs.Row = rowcounter;
            ++rowcounter;

        }


        /// <summary>
        /// Rebuilds the print drop-down: clearing first keeps a repeated Loaded event from
        /// duplicating buttons, then one button is added per active report file with Report_Referid
        /// equal to atf, in Report_Pri order.
        /// </summary>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                var r = ClassDataBaseAsan7.Attachment_DataBase.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == atf).OrderBy(p => p.Report_Pri).ToList();
                foreach (AccountingDataContext.ReportFile reportFile in r)
                {
                    Button mn = new Button();
                    mn.Content = reportFile.Report_Title;
                    // The Tag is the file name up to its first dot plus the report ID and ".mrt",
                    // e.g. "Serials.mrt" with ID 7 gives "Serials7.mrt"; a name with no dot makes
                    // IndexOf return -1, Substring throws, and the catch ends the loop.
                    mn.Tag = reportFile.Report_FileName.Substring(0, reportFile.Report_FileName.IndexOf('.')) + reportFile.Report_ID + ".mrt";
                    mn.Background = null;
                    mn.MinWidth = 165;
                    mn.BorderBrush = null;

                    stpPrint.Children.Add(mn);
                    // Passes the stored report content with the same name and ID that make up the
                    // button's Tag.
                    csHeaderReport.CreateStimul(reportFile.Report_FileName.ToString(), reportFile.Report_ID.ToString(), reportFile.Report_File);

                }

                // Click handlers are attached in a second pass, so every button in stpPrint,
                // including any from earlier builds, goes to ucAmareProduct_Click.
                foreach (Object bt in stpPrint.Children)
                {
                    (bt as Button).Click += ucAmareProduct_Click;
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints with the template named by the clicked button's Tag, after an access check for
        /// report 259 that also writes a log entry; without access only a message is shown.
        /// </summary>
        private void ucAmareProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Set before the report is built so the report's formatting uses PersianCulture.
                System.Threading.Thread.CurrentThread.CurrentCulture = new PersianCulture();
                System.Threading.Thread.CurrentThread.CurrentUICulture = new PersianCulture();
                int reportId = 259;
                bool s = ClassSettings.CheckAccessUser(reportId);

                if (s == true)
                {
                    DataBase.ClassSettings clssettings = new DataBase.ClassSettings();
                    clssettings.SaveLog(259, 0, null, null, null, null);

                    List<SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew> li = new List<SharedDLL.fld_ControlClass.fld_Product.csSerialInfoNew>();
                    DataBase.fld_Report.csCompanyReport comp = new DataBase.fld_Report.csCompanyReport();
                    var header = new DataBase.fld_Report.csHeaderReport("", null, "", null, (DataBase.ClassDataBaseAsan7.UserName ?? ""));
                    AccountingDataContext.Company com =
                            DataBase.ClassDataBaseAsan7.asan_dbAsan7.Companies.Where(w => w.Company_ID == DataBase.ClassDataBaseAsan7.CompanyID)
                                .FirstOrDefault();

                    // Takes the grid's current ItemsSource, so the report holds only the page
                    // Search last loaded, not every match.
                    li = this.Lsv1.ItemsSource as List<csSerialInfoNew>;

                    StiReport report = new StiReport();
                    string zz = (sender as Button).Tag.ToString();
                    // The template path is the RepFile folder under the current directory plus the
                    // Tag.
                    report.Load(Environment.CurrentDirectory + "\\RepFile\\" + zz);
                    report.RegBusinessObject("Header", "Header", "Header", header);
                    report.RegBusinessObject("Company", "Company", "Company", comp);
                    report.RegBusinessObject("SerialInfo", "SerialInfo", "اطلاعات سریال", li);
                    report.Compile();
                    report.Show();
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser","شما اجازه دسترسی به این قسمت را ندارید"), "",
                            MessageBoxButton.OK);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        #endregion


        /// <summary>
        /// The split button's main part prints with the first report button, if any; with an empty
        /// menu nothing happens.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button b = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucAmareProduct_Click(b, null);
            }
        }

        /// <summary>
        /// Opens the selected row's factor in a new tab, the same way as MenuItem_Click_1.
        /// </summary>
        private void btnShow_Click(object sender, RoutedEventArgs e)
        {
            try
            {


                    csSerialInfoNew csInfo = Lsv1.SelectedItem as csSerialInfoNew;


                    ucEditFactor uc = new ucEditFactor(csInfo.FactorID, 2, true, false, false, false);



                    TabItem ti = new TabItem();
                    ucClosableTab ct = new ucClosableTab(tbcMain, ti);
                    ct.lblName.Content = Lang.ChangLanguage("General.Factor","فاکتور")+" " + csInfo.FactorID;

                    ti.Header = ct;
                    ti.Content = uc;
                    ti.IsSelected = true;
                    tbcMain.Items.Add(ti);
               

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the selected row's customer cardex in a new tab, the same way as MenuItem_Click.
        /// </summary>
        private void btnShowCardex_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csSerialInfoNew csInfo = Lsv1.SelectedItem as csSerialInfoNew;
                ucCustomerCardex uc = new ucCustomerCardex(csInfo.CustomerID);
                TabItem ti = new TabItem();
                ucClosableTab ct = new ucClosableTab(tbcMain, ti);
                ct.lblName.Content = Lang.ChangLanguage("General.Customer", "مشتری ") +" "+ csInfo.CustomerName;

                ti.Header = ct;
                ti.Content = uc;
                ti.IsSelected = true;
                tbcMain.Items.Add(ti);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
        }

        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {
        }

        private void cmbProduct_DropDownOpened(object sender, EventArgs e)
        {
        }
    }
}
