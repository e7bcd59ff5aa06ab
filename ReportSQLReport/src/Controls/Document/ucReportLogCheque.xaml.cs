/*
 * Shows a grid of cheque history records and lets the user narrow it by handover users, the
 * recording user and date, print it, or open a customer's cardex. The constructor fills the three
 * user combos, restores the grid's column layout and loads every record into lstShowHistory, which
 * the grid binds to. Searching replaces that list with a filtered copy, so repeated searches
 * narrow it further until Load (also bound to F2) fetches it again. Printing either uses the
 * grid's own print path behind an access check, or a report template chosen from the buttons in
 * the print drop-down.
 */
using AccountingDataContext;
using Report.SQLReport.Classess;
using Report.fld_Report;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_Cheque;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Printing;

namespace Report.SQLReport.Controls.Document
{
    /// <summary>
    /// Interaction logic for ucreportlogcheque.xaml
    /// </summary>
    public partial class ucReportLogCheque : UserControl
    {
        #region Init

        /// <summary>
        /// Supplies the user list that fills all three user combos.
        /// </summary>
        RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// Not set here; it is handed on to the cardex control opened from the grid's menu.
        /// </summary>
        public object frmPass;
        /// <summary>
        /// Backing list for the grid; Load replaces it with fresh data and Search replaces it with
        /// a filtered subset of its current contents.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_Cheque.cs_LogCheque> lstShowHistory = new List<SharedDLL.fld_ControlClass.fld_Cheque.cs_LogCheque>();
        private SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Passed to GetPrintFile as the first argument when the print drop-down is built.
        /// </summary>
        private int atf = 160;

        public ucReportLogCheque()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it adds items to combos declared in the XAML.
            FillUserCombo();
            SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid _Code = new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid();
            // Uses the same key, 182, as SaveGridSetting in Expander_Collapsed, so the saved
            // column layout is the one restored here.
            _Code.LoadGridSetting(grdChequeHistory.Columns.ToList(), 182);
            Load();
        }
        public void Load()
        {
            try
            {
                // On failure the previous list stays bound and the exception goes to the shared
                // handler.
                lstShowHistory = new ClassFillMyForm().getListLogCheque();

                // Clearing ItemsSource first makes the grid rebind even when the same list
                // reference is assigned again.
                grdChequeHistory.ItemsSource = null;
                grdChequeHistory.ItemsSource = lstShowHistory;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void FillUserCombo()
        {
                   try
                    {

            
            // Each combo gets its own placeholder with Tag 0, which Search treats as no filter for
            // that field.
            ComboBoxItem comb1 = new ComboBoxItem();
            comb1.Tag = 0;
            comb1.Content = "انتخاب کنید";

            ComboBoxItem comb2 = new ComboBoxItem();
            comb2.Tag = 0;
            comb2.Content = "انتخاب کنید";

            ComboBoxItem comb3 = new ComboBoxItem();
            comb3.Tag = 0;
            comb3.Content = "انتخاب کنید";

            cmbTahvilDahande.Items.Add(comb1);
            cmbTahvilGirande.Items.Add(comb2);
            cmbUSER.Items.Add(comb3);

            // Three separate ComboBoxItem objects are made per user because a WPF element can
            // belong to only one items control.
            foreach (var varUser in reposit.GetUser())
            {
                ComboBoxItem comb = new ComboBoxItem();
                comb.Tag = varUser.Users_ID;
                comb.Content = varUser.Users_Name + " " + varUser.Users_Family;

                ComboBoxItem comb0 = new ComboBoxItem();
                comb0.Tag = varUser.Users_ID;
                comb0.Content = varUser.Users_Name + " " + varUser.Users_Family;

                ComboBoxItem comb4 = new ComboBoxItem();
                comb4.Tag = varUser.Users_ID;
                comb4.Content = varUser.Users_Name + " " + varUser.Users_Family;

                cmbTahvilDahande.Items.Add(comb);
                cmbTahvilGirande.Items.Add(comb0);
                cmbUSER.Items.Add(comb4);

            }

            // Only the two handover combos start on the placeholder; cmbUSER has no selection
            // until the user picks one.
            cmbTahvilDahande.SelectedIndex = 0;
            cmbTahvilGirande.SelectedIndex = 0;
                   }
                   catch (Exception ex)
                   {

                       SharedDLL.ClassExceptions.exeption(ex, "");
                   }
        }
        #endregion

        #region Menu & Shortcuts

        private void PrintTable_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int _UserId = 997;
                // The same number is the access check, the print call's user id and the id written
                // to the log.
                if (!csForSetting.CheckAccessUser(997))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }


                new csGeneralSettingControlOperation().PrintDev(grdChequeHistory, tbView, _UserId);
                // The log entry is written only after PrintDev returns without throwing.
                new SharedDLL.csSaveLog().SaveLog(_UserId, 0);


            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }
        #endregion

        #region Print
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {

                stpPrint.Children.Clear();
                // Rebuilt on every Loaded event; clearing first keeps earlier buttons from piling
                // up.
                List<Report.fld_Report.csReportFilePrint> lstPrintFile = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in lstPrintFile)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Each layout button prints with its own layout (its Tag holds the file name).
                foreach (var item1 in stpPrint.Children)
                {
                    (item1 as Button).Click += (s, ev) => PrintChequToAccount((s as Button).Tag.ToString());
                }
            }

            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }


        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
           
            // A plain click on the split button prints with the first layout in the drop-down and
            // does nothing if the list is empty.
            if (((((splbtnPrint.DropDownContent as StackPanel)).Children.Count) > 0))
            {

                string _Address = ((((splbtnPrint.DropDownContent as StackPanel)).Children[0] as Button)).Tag.ToString();

                PrintChequToAccount(_Address);

            }

        }

        /// <summary>
        /// Prints the cheque history the grid shows, filtered and in the grid's order, with the
        /// given template file.
        /// </summary>
        private void PrintChequToAccount(string fileName)
        {
            try
            {
                // Takes the rows as the grid currently filters and sorts them, not the raw
                // lstShowHistory.
                List<SharedDLL.fld_ControlClass.fld_Cheque.cs_LogCheque> lst = SharedDLL.fld_ControlClass.classes.GridManager<SharedDLL.fld_ControlClass.fld_Cheque.cs_LogCheque>.GetFilteredSortData(grdChequeHistory);
                csCompanyReport company = new csCompanyReport();
                csHeaderReport header = new csHeaderReport("گزارش تاریخچه چک", 0);
                Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                // Templates are looked up per user under RepFile in the working directory; the
                // file name comes from the clicked button's Tag.
                report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedDLL.SharedClassStatic.UserName + @"\" + fileName);
                // These registration names are the ones the template refers to, so renaming them
                // breaks the layout's bindings.
                report.RegBusinessObject("lstLogCheque", lst);
                report.RegBusinessObject("Header", header);
                report.RegBusinessObject("Company", company);
                report.Render();
                report.Show();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Events
        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            // Saves the column layout under the same key the constructor restores.
            new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdChequeHistory.Columns.ToList(), 182);

        }


        private void UserControl_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.F2)
            {
                Load();
            }
        }

        #endregion

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                int _iUSIDIn = 0;
                int _iUSIDOut = 0;
                int _users = 0;
                // The handover combos always have a selection, so SelectedItem is non-null here; a
                // placeholder Tag of 0 parses to 0.
                int.TryParse((cmbTahvilDahande.SelectedItem as ComboBoxItem).Tag.ToString(), out _iUSIDOut);
                int.TryParse((cmbTahvilGirande.SelectedItem as ComboBoxItem).Tag.ToString(), out _iUSIDIn);
                // With nothing selected in cmbUSER the null-conditional gives a null string,
                // TryParse fails and _users stays 0, so no user filter applies.
                int.TryParse((cmbUSER.SelectedItem as ComboBoxItem)?.Tag.ToString(), out _users);

                // The receiving (Girande) id goes first and the delivering (Dahande) id second,
                // matching Search's parameter order.
                Search(_iUSIDIn, _iUSIDOut, _users, dtpSave?.SelectedDateTime, txtChequeSerial.Text);

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        private void Search(int _userIdTahvilGirande, int _userIdTahvilDahande, int _userID, DateTime? _selectedDateTime, string _text)
        {
            try
            {
                // A zero id or a null date disables that condition; a date must equal
                // LogCheque_DateSet exactly. Example: ids 5, 0, 0 and no date keep only rows whose
                // receiver is 5, and a later search starts from those rows.
                lstShowHistory = lstShowHistory.Where(a => (a.LogCheque_USID_TahvilGirande == _userIdTahvilGirande || _userIdTahvilGirande == 0)
                                                && (a.LogCheque_USID_TahvilDahande == _userIdTahvilDahande || _userIdTahvilDahande == 0)
                                                && (a.LogCheque_USID == _userID || _userID == 0)
                                                && (a.LogCheque_DateSet == _selectedDateTime || _selectedDateTime == null)
                ).ToList();

                grdChequeHistory.ItemsSource = null;
                grdChequeHistory.ItemsSource = lstShowHistory;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        private void MenuShowCardex_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no selected row the cast yields null, and the exception raised on reading
                // it goes to the shared handler.
                Report.SQLReport.Controls.CardIndex.UcReportCustomerCardex _Cardex = new SQLReport.Controls.CardIndex.UcReportCustomerCardex(4, (grdChequeHistory.SelectedItem as SharedDLL.fld_ControlClass.fld_Cheque.cs_LogCheque).LogCheque_CustomerCoding, (grdChequeHistory.SelectedItem as SharedDLL.fld_ControlClass.fld_Cheque.cs_LogCheque).LogCheque_CustomerID, null, null, false, false, true, frmPass, 0, "", 1);
                System.Windows.Window win = new Window();
                win.Title = "کاردکس  " + (grdChequeHistory.SelectedItem as SharedDLL.fld_ControlClass.fld_Cheque.cs_LogCheque).LogCheque_CustomerName;
                win.Content = _Cardex;
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.FontSize = FontSize;
                win.FontFamily = FontFamily;
                // ShowDialog keeps this control blocked until the cardex window is closed.
                win.ShowDialog();
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

    }
}
