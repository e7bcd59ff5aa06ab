/*
 * Lists stock transfer records ("Havale" rows) filtered by product text, the enter and exit
 * checkboxes and an optional date range, shows them one page at a time, and prints the shown rows
 * through report templates. The constructor loads the customer restriction list and the
 * show-restricted option once, then PagingInitial wires the pager's routed command and runs the
 * first search. Every search path (pager command, search button, key-up in the product box) goes
 * through SearchHavale, which fills lsvHavale and returns the total count for the pager. Print
 * buttons are built from active report records when the split button loads, and each one prints
 * whatever lsvHavale currently holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;


using FarsiLibrary.Utils;
using DataBase;
using DataBase.GetFromDatabase;
using Design.DefinitionsWindows.fld_Reports.fld_General;
using SharedDLL;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Controls.Primitives;
using System.Threading;
using DataBase.fld_Report;

namespace Design.DefinitionsWindows.fld_Reports.fld_Store
{
    /// <summary>
    /// Interaction logic for ucReportEnterExitGroupDateProduct.xaml
    /// </summary>
    public partial class ucReportEnterExitGroupDateProduct : UserControl
    {
        #region Variable
        bool ShowNoAccessOption = false;
        /// <summary>
        /// Shared by every search; its ReportFile-free loader methods feed both the restriction
        /// list and each page of results.
        /// </summary>
        HavaleAndStoreLoad LoadOperation = new HavaleAndStoreLoad();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        readonly System.Windows.Input.RoutedUICommand changedIndex;
        /// <summary>
        /// Loaded once in the constructor and passed unchanged to every search together with
        /// ShowNoAccessOption.
        /// </summary>
        private List<int> lstNoAccessCustomerID;
        /// <summary>
        /// Refer ID used to pick which report files appear in the print dropdown.
        /// </summary>
        int atf = 37;
        #endregion
        public ucReportEnterExitGroupDateProduct()
        {
            try
            {
                InitializeComponent();
                lstNoAccessCustomerID = LoadOperation.Report_LimitAccess_Customer_EnterExit_Product();
                ShowNoAccessOption = ClassGetOptions.OptionShowNoAccessCustomerInReport();
                // The Persian culture is set on the current thread here and again before printing,
                // so date formatting in both paths uses it.
                Thread.CurrentThread.CurrentCulture = new DataBase.Class.PersianCulture();
                Thread.CurrentThread.CurrentUICulture = new DataBase.Class.PersianCulture();
                // Created before PagingInitial, which hands this same command to the pager and
                // binds it back to this control.
                this.changedIndex = new System.Windows.Input.RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucReportEnterExitGroupDateProduct));

                PagingInitial();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = this.changedIndex;
                CommandBinding cBinding = new CommandBinding(this.changedIndex);
                cBinding.Executed += this.OnChangeIndexCommandHandler;
                this.CommandBindings.Add(cBinding);
                // The first search asks for page 1 with the size parsed from the pager's selected
                // combo item text, so that text must be an integer.
                ucPaging.TotalCount = SearchHavale(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void OnChangeIndexCommandHandler(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            // Page index is 1-based here; SearchHavale turns it into a row offset.
            int StartIndex = ucPaging.PageIndex;
            int MaxEnd = ucPaging.PageSize;
            ucPaging.TotalCount = SearchHavale(StartIndex, MaxEnd);
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            // The pager goes back to the first page before searching, so a new filter never starts
            // on a page that no longer exists.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchHavale(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
        }

        private void btnPrint_Click_1(object sender, RoutedEventArgs e)
        {

        }

        private int SearchHavale(int StartIndex, int RowCount)
        {
            int Result = 0;
            try
            {
                // Converts the 1-based page to a row offset: page 3 with 20 rows per page gives (3
                // - 1) * 20 = 40 rows skipped.
                int Start = (StartIndex - 1) * RowCount;

                string whStrSearch = "";

                if (txtProductSearch.Text.Trim() != "")
                {
                    // @0 is a placeholder in the filter string; the raw search text is passed
                    // separately to the loader along with the string.
                    whStrSearch = whStrSearch + "(Product.Product_Name.Contains(@0) or Product.Product_LatinName.Contains(@0) or Product.Product_ShortName.Contains(@0) or Product.Product_Code.value.ToString().Contains(@0))";

                }

                // Each unchecked direction box adds an exclusion by refer ID, joined with " and ";
                // with both unchecked, rows with either ID are excluded.
                if (chkEnterHavale.IsChecked == false)
                {
                    if (whStrSearch != "")
                        whStrSearch += " and ";

                    whStrSearch += " (Havale.Havale_ReferID <> 34) ";
                }

                if (chkExitHavale.IsChecked == false)
                {
                    if (whStrSearch != "")
                        whStrSearch += " and ";

                    whStrSearch += " (Havale.Havale_ReferID <> 35) ";
                }


                // The date clause is added when either picker has a value; the missing side falls
                // back to the defaults below.
                if (dtpStart.SelectedDateTime != null || dtpEnd.SelectedDateTime != null)
                {
                    // A start after the end stops the search with an error and returns 0, so the
                    // pager shows no rows and lsvHavale keeps its previous contents.
                    if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null
                        && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"),
                            Lang.ChangLanguage("Message.Error", "خطا"),
                            MessageBoxButton.OK, MessageBoxImage.Error);
                        return 0;
                    }
                    if (whStrSearch != "")
                        whStrSearch += " and ";

                    whStrSearch += "(Havale.Havale_Date >= @1 and Havale.Havale_Date <= @2)";
                }
                // @1 and @2 always get values even when no date clause is in the string; with only
                // an end date set, the range starts at 1800-01-01.
                DateTime? From = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                // An empty end picker becomes 100 years from now, which covers every stored date
                // in practice.
                DateTime? End = dtpEnd.SelectedDateTime ?? Convert.ToDateTime(DateTime.Now.AddYears(100));


                // Clearing first means that when the loader throws, the list is left empty rather
                // than showing rows from the last filter.
                lsvHavale.ItemsSource = null;
                lsvHavale.ItemsSource = LoadOperation.Search_Report_Enter_Exit_Group_Date_Product(lstNoAccessCustomerID, ShowNoAccessOption, whStrSearch, Start, RowCount, From, End, txtProductSearch.Text, out Result);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            // Result is the number of rows before paging, for the pager; 0 when the search
            // failed or was refused.
            return Result;
        }

        private void GridViewColumnHeader_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void txtProductSearch_KeyUp_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Each key release reruns the search from page 1, so typing refreshes the list letter
            // by letter.
            ucPaging.ResetPageIndex();
            ucPaging.TotalCount = SearchHavale(1, int.Parse((ucPaging.cbPageSize.SelectedItem as ComboBoxItem).Content.ToString()));
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared first because Loaded can fire again, which would otherwise add a second
                // set of buttons.
                stpPrint.Children.Clear();
                // Only active reports with the refer ID in atf are offered, ordered by Report_Pri;
                // the first one is what the split button's main part prints.
                List<ReportFile> ReportFileList = ClassDataBaseAsan7.Attachment_DataBase.ReportFiles.Where(p => p.Report_Active == true && p.Report_Referid == atf)
                    .OrderBy(p => p.Report_Pri).ToList();

                foreach (ReportFile rf in ReportFileList)
                {
                    // The Tag holds the template file name: the stored name up to its first dot,
                    // then the report ID, then ".mrt", so "Stock.mrt" with ID 5 gives
                    // "Stock5.mrt".
                    stpPrint.Children.Add(new Button
                    {
                        Content = rf.Report_Title,
                        Tag = rf.Report_FileName.Substring(0, rf.Report_FileName.IndexOf('.')) + rf.Report_ID + ".mrt",
                        Background = null,
                        MinWidth = 165,
                        BorderBrush = null

                    });
                    csHeaderReport.CreateStimul(rf.Report_FileName.ToString(), rf.Report_ID.ToString(), rf.Report_File);
                }
                // Handlers are attached in a second pass over the panel, after all buttons exist.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click +=
                        new RoutedEventHandler(ucReportEnterExitGroupDateProduct_Click);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Prints the rows currently in lsvHavale with the template named in the clicked button's
        /// Tag; the split button also calls it directly with a null event.
        /// </summary>
        private void ucReportEnterExitGroupDateProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Thread.CurrentThread.CurrentCulture = new DataBase.Class.PersianCulture();
                Thread.CurrentThread.CurrentUICulture = new DataBase.Class.PersianCulture();

                // Users without permission 360 get a message and nothing is loaded or logged.
                if (!DataBase.ClassSettings.CheckAccessUser(360))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"),
                          Lang.ChangLanguage("Header.Message", "پیام"),
                          MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                List<SharedDLL.fld_ControlClass.fld_Havale.csHavaleDetail> dt = new List<SharedDLL.fld_ControlClass.fld_Havale.csHavaleDetail>();

                // Only the rows of the current page are printed, since lsvHavale holds one page; a
                // source of another type casts to null.
                dt = lsvHavale.ItemsSource as List<SharedDLL.fld_ControlClass.fld_Havale.csHavaleDetail>;

                Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();

                string Rname = (sender as Button).Tag.ToString();

                // Templates are read from the RepFile folder under the current directory, by the
                // name stored in the Tag.
                report.Load(Environment.CurrentDirectory + @"\RepFile\" + Rname);

                DataBase.fld_Report.csCompanyReport cmp_Rep;
                DataBase.fld_Report.csHeaderReport hdr_Rep;
                DateTime? From = null;
                // Unlike SearchHavale, empty pickers stay null here, so the header shows no date
                // instead of the search defaults.
                DateTime? End = null;
                if (dtpStart.SelectedDateTime != null)
                {
                    From = dtpStart.SelectedDateTime.Value;
                }

                if (dtpEnd.SelectedDateTime != null)
                {
                    End = dtpEnd.SelectedDateTime.Value;
                }



                cmp_Rep = new DataBase.fld_Report.csCompanyReport();
                // The header takes the main window's open-form title, the two dates and the user
                // name, with an empty string when no user name is set.
                hdr_Rep = new DataBase.fld_Report.csHeaderReport("", "",null,
                                                                    Design.Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text,
                                                                    From,
                                                                    End,
                                                                    null,"" , ClassDataBaseAsan7.UserName == null ? "" : ClassDataBaseAsan7.UserName
                                                                    , 0);


                // The header, company and row list are registered under the names Header, Company
                // and Detail before compiling.
                report.RegBusinessObject("Header", "Header", "Header", hdr_Rep);
                report.RegBusinessObject("Company", "Company", "Company", cmp_Rep);
                report.RegBusinessObject("Detail", "Detail", "Detail", dt);

                report.Compile();
                report.Show();
                //*****************اضافه کردن لاگ
                DataBase.ClassSettings UA = new DataBase.ClassSettings();
                // The log is written only after the report has compiled and shown without an
                // exception.
                UA.SaveLog(360, 0);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Clicking the main part of the split button prints with the first template in the
            // dropdown, and does nothing when no template was loaded.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucReportEnterExitGroupDateProduct_Click(btn, null);
            }       
        }
    }
}
