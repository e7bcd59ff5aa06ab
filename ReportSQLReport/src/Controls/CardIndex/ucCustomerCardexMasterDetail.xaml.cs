/*
 * Lets the user pick one customer and a date range, then loads that customer's master/detail
 * cardex rows into the lstmaster dependency property or prints a Stimulsoft report for the same
 * customer and dates. A search can start from the search button, from F2 through the shared
 * keyboard-shortcut mapping, or from F2 inside the grid. cmbCustomer records whether a customer is
 * chosen: index 0 is the placeholder and index 1 means the embedded ucCustomer control holds a
 * customer. The host object in frmPass is called by reflection to build the accounting-document
 * view that opens for the selected grid row. Every handler passes any exception to
 * ClassExceptions.exeption rather than letting it escape.
 */
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_Control;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using SharedDLL.TranslateLanguage.Classes;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace Report.SQLReport.Controls.CardIndex
{
    /// <summary>
    /// Interaction logic for ucCustomerCardexMasterDetail.xaml
    /// </summary>
    public partial class ucCustomerCardexMasterDetail : UserControl
    {
        #region Field

        /// <summary>
        /// Translates the placeholder text in LoadUser, using the Persian text passed with the key
        /// as the fallback.
        /// </summary>
        private readonly csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Host object set from outside; BtnShowDocument_OnClick looks up a public method on it by
        /// name, so while it is null the show-document button does nothing.
        /// </summary>
        public object frmPass;

        /// <summary>
        /// Passed as the first argument to GetPrintFile when the print buttons are built; the shown
        /// code never changes it from 0.
        /// </summary>
        int atf = 0;


        #endregion

        #region Constructor
        public ucCustomerCardexMasterDetail()
        {
            InitializeComponent();
            // Runs after InitializeComponent, once the named controls exist.
            LoadUser();

        }
        #endregion


        #region Property

         // Using a DependencyProperty as the backing store for MasterDetail.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty MasterProperty =
            DependencyProperty.Register("lstmaster",
            typeof(List<csAccountMasterDetailCardex>), typeof(ucCustomerCardexMasterDetail));

        /// <summary>
        /// Search assigns a whole new list, so anything bound to this property is notified on each
        /// search rather than on edits made inside the list.
        /// </summary>
        public List<csAccountMasterDetailCardex> lstmaster
        {
            get { return (List<csAccountMasterDetailCardex>)GetValue(MasterProperty); }
            set { SetValue(MasterProperty, value); }
        }
        #endregion

        #region Method

        private void Search()
        {
            try
            {
                // Index 0 is the placeholder item, so no query runs until a customer has been
                // chosen.
                if (cmbCustomer.SelectedIndex == 0)
                {
                    csAsanMessageBox.Show("شخص را انتخاب کنید", "توجه", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // Sent as null together with the other null arguments; only the user, the customer
                // id and coding, and the two dates are supplied.
                int? TypeId = null;

                lstmaster = new ClassFillMyForm().FillCastomerCardexMasterDetail(SharedClassStatic.USID, TypeId, ucCustomer.CustomerCode.Customer_ID,
                    ucCustomer.CustomerCode.Customer_Coding, null, null, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, null, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                Search();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }




        private void LoadUser()
        {
            try
            {
                // Inserts the translated placeholder at index 0 with Tag 0, which is the index
                // that Search and cmbCustomer_DropDownClosed treat as "nothing selected".
                List<ComboBoxItem> ComboboxItems = new LoadComboBoxes().LoadUsers();
                ComboboxItems.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Expand()
        {
            try
            {
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Printing needs both a positive customer id in ucCustomer and the combo at index
                // 1; either check failing shows the same message box.
                if (ucCustomer.CustomerCode.Customer_ID > 0)
                {
                    if (cmbCustomer.SelectedIndex == 1)
                    {

                        StiReport report = new StiReport();
                        report.Load(@"F:\zalvonia\masterdetail.mrt");
                        report["FromDate"] = dtpStart.SelectedDateTime;
                        report["toDate"] = dtpEnd.SelectedDateTime;
                        report["CustomerCoding"] = ucCustomer.CustomerCode.Customer_Coding;
                        // Clears the connections stored in the template so that its queries use
                        // only the application's shared connection string added next.
                        report.Dictionary.Databases.Clear();
                        report.Dictionary.Databases.Add(new Stimulsoft.Report.Dictionary.StiSqlDatabase("a00011", SharedClassStatic.AsanConnectionString));
                        // The template has to be compiled before Render, and Render has to run
                        // before Show opens the viewer.
                        report.Compile();
                        report.Render();
                        report.Show();
                    }
                    else
                    {
                        csAsanMessageBox.Show("شخص انتخاب نشده است", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
                else
                {
                    csAsanMessageBox.Show("شخص انتخاب نشده است", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }



            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            // Clears the combo and moves the cursor to ucCustomer's name search box, so typing
            // while the list is open searches for a customer.
            cmbCustomer.SelectedItem = null;
            ucCustomer.txtSearchCuName.Focus();
        }

        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // If the placeholder is still selected it stays selected; otherwise, when
                // ucCustomer holds a customer with ID above 0, index 1 marks the choice. If
                // neither holds, the selection cleared on opening stays empty.
                if (cmbCustomer.SelectedIndex == 0)
                {
                    cmbCustomer.SelectedIndex = 0;
                }
                else if (ucCustomer.CustomerCode.ID > 0)
                {
                    cmbCustomer.SelectedIndex = 1;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Space opens a closed drop-down, but while it is open it closes it only when the
                // search box is empty, so spaces can still be typed inside a name.
                if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen)
                    {
                        if (ucCustomer.txtSearchCuName.Text == "")
                        {
                            (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                            // Marking the key handled stops the ComboBox's own handling of Space.
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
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
                // Clearing first means a repeated Loaded event does not add duplicate buttons.
                stpPrint.Children.Clear();
                List<fld_Report.csReportFilePrint> lstback = new fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (fld_Report.csReportFilePrint item in lstback)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Each child is cast to Button and sent to ucReportmaster_Click; a child of
                // another type gives a null reference that the catch reports.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += new RoutedEventHandler(ucReportmaster_Click);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void ucReportmaster_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each print button's Tag holds the identifier of its report.
                string Report = (sender as Button).Tag.ToString();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The split button's main click acts as a click on the first entry of its
                // drop-down list; an empty list does nothing.
                if (((splbtnPrint.DropDownContent as StackPanel).Children.Count) > 0)
                {
                    Button b = ((splbtnPrint.DropDownContent as StackPanel).Children[0] as Button);
                    ucReportmaster_Click(b, null);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        private void BtnShowDocument_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no row selected the cast yields null, and reading DocumentID throws into
                // the catch below.
                var result = (grdCardex.SelectedItem as csAccountMasterDetailCardex).DocumentID;
                if (this.frmPass != null)
                {
                    // GetMethod finds only a public method of that exact name; if the host has
                    // none, nothing opens.
                    MethodInfo method = frmPass.GetType().GetMethod("loadAccountingDocumentConfirm");
                    if (method != null)
                    {
                        // The document id is converted to int and passed as the only argument;
                        // whatever object comes back becomes the window's content.
                        object frmResult = method.Invoke(frmPass, new Object[] { Convert.ToInt32(result) });
                        Window win = new Window
                        {
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            FontSize = this.FontSize,
                            FontFamily = this.FontFamily,
                            Content = frmResult
                        };
                        // ShowDialog blocks until the document window is closed.
                        win.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey stores the mapped operation in the static KeyOperation field read on the
                // next line, so the two calls have to stay in this order.
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                SharedDLL.fld_ControlClass.classes.KeyOperationM keyOpration = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation;
                switch (keyOpration)
                {
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.F2:
                        // F2 starts a search only while the search button is enabled.
                        if (btnSearch.IsEnabled)
                            btnSearch_Click_1(sender, e);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void grdCardex_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F2 pressed in the grid runs Search directly, without checking whether the search
                // button is enabled.
                if (e.Key == Key.F2)
                {
                    Search();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
