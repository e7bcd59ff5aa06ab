/*
 * Lets the user search check records. The constructor fills two bank drop-downs from
 * RepositoryService. setFilterSearch turns the form's search criteria into one filter string, kept
 * in the Filter field. Searchbtn rebuilds that string and passes it, with a numeric code and
 * twelve date bounds, to the searchFrm method of the list control for the selected tab. A search
 * runs when the tab changes, when the search button is clicked, and on every edit of the serial
 * text box. The flagload field keeps the two receiver radio buttons inert until the constructor
 * has filled the drop-downs.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.OperationRegister;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Operation
{
    /// <summary>
    /// Interaction logic for ucCheck.xaml
    /// </summary>
    public partial class ucCheck : UserControl
    {
        /// <summary>
        /// Loads both bank lists, then puts a placeholder item with Tag 0 at index 0 of each combo.
        /// setFilterSearch only filters on a combo when SelectedIndex is above 0, so leaving the
        /// placeholder selected adds no bank condition.
        /// </summary>
        public ucCheck()
        {
            InitializeComponent();
            // GetBank feeds cmbReceiverCheckBank and GetAllBank feeds cmbBankName. The Tag of each
            // item built from them holds the ID that setFilterSearch later reads back with
            // int.Parse.
            bank = reposit.GetBank();
            Allbank = reposit.GetAllBank();
            // Two separate placeholder TextBlocks are built because a WPF element can have only
            // one logical parent, so one instance cannot be added to both combo boxes.
            var item = new TextBlock();
            item.Text = Lang.ChangLanguage("General.Select", "انتخاب کنید");
            // The placeholder is told apart from real items only by its position, since the filter
            // code tests SelectedIndex rather than this Tag value.
            item.Tag = 0;
            var item1 = new TextBlock();
            item1.Text = Lang.ChangLanguage("General.Select", "انتخاب کنید");
            item1.Tag = 0;
            cmbReceiverCheckBank.Items.Add(item1);
            cmbBankName.Items.Add(item);
            // Each item shows the bank name as Text and carries Bank_ID as Tag, the pair the
            // receiver-bank branch of setFilterSearch reads back.
            foreach (var c in bank)
            {
                var item2 = new TextBlock();
                item2.Text = c.Bank_Name;
                item2.Tag = c.Bank_ID;
                cmbReceiverCheckBank.Items.Add(item2);
            }
            foreach (var c in Allbank)
            {
                var item2 = new TextBlock();
                item2.Text = c.AllBank_Name;
                item2.Tag = c.AllBank_ID;
                cmbBankName.Items.Add(item2);
            }
            // Only cmbBankName is selected here; cmbReceiverCheckBank is set back to index 0 when
            // rdoPerson_Checked runs after loading.
            cmbBankName.SelectedIndex = 0;
            // Set last, so Checked events raised while InitializeComponent runs find flagload
            // false and leave the combos alone before they are filled.
            flagload = true;

        }
        /// <summary>
        /// Static, so this one list is shared by every ucCheck instance for the life of the
        /// process.
        /// </summary>
        public static List<CheckShareintoAccount> lstStaticCheck = new List<CheckShareintoAccount>();

        List<CheckShareintoAccount> lstCheck = new List<CheckShareintoAccount>();

        /// <summary>
        /// Each ucCheck creates its own RepositoryService; the constructor calls it once for each
        /// bank list.
        /// </summary>
        RepositoryService reposit = new RepositoryService();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang =
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// Guard read by rdoPerson_Checked and rdobank_Checked; it stays false until the end of the
        /// constructor.
        /// </summary>
        bool flagload = false;
        /// <summary>
        /// Both lists are replaced in the constructor by the repository results, so these empty
        /// lists are only seen before that.
        /// </summary>
        List<Bank> bank = new List<Bank>();
        List<AllBank> Allbank = new List<AllBank>();
        /// <summary>
        /// Name of the tab last searched. Starting empty means the first selection of any named tab
        /// runs a search.
        /// </summary>
        string ActiveTab = "";
        string Filter = "";
        /// <summary>
        /// Runs a search only when the selected tab's Name differs from ActiveTab. SelectionChanged
        /// is a bubbling routed event, so a change from a nested selector that leaves the same tab
        /// selected does not search again. A null or non-TabItem SelectedItem throws, and the
        /// exception goes to ClassExceptions.exeption.
        /// </summary>
        private void tbcOperation_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (ActiveTab != (tbcOperation.SelectedItem as TabItem).Name)
                {
                    // ActiveTab is updated before the search, so a failing search is not retried
                    // on the next event for the same tab.
                    ActiveTab = (tbcOperation.SelectedItem as TabItem).Name;
                    Searchbtn();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Rebuilds Filter, then calls searchFrm on the list control for the selected tab. It
        /// passes Filter, a code and twelve dates in start/end pairs: receive, calendar, pay,
        /// return, pass and vosol. Each code equals the Check_ReferID value that the matching
        /// checkbox excludes in setFilterSearch, for example 20 for tbiReceive and chkReceiveCheck;
        /// the all-checks tab passes 0.
        /// </summary>
        private void Searchbtn()
        {
            try
            {
                // Must run before the switch, since every branch reads Filter.
                setFilterSearch();
                // Dispatch is by the tab's Name string, so a TabItem whose Name matches no case
                // label gets no search.
                switch ((tbcOperation.SelectedItem as TabItem).Name)
                {
                    case "tbiAllCheck":
                        {
                            if (tbiAllCheck.IsSelected)
                            {
                                // An empty picker is sent as the current time. setFilterSearch
                                // writes a placeholder only for a picker that has a value, so this
                                // DateTime.Now sits in an argument slot the filter text does not
                                // reference.
                                var dt = DateTime.Now;
                                ucallCheck.searchFrm(Filter,
                                    0,
                                    dtpReciveDateStart.SelectedDateTime??dt,
                                    dtpReciveDateEnd.SelectedDateTime??dt,
                                    dtpCalenderDateStart.SelectedDateTime??dt,
                                    dtpCalenderDateEnd.SelectedDateTime??dt,
                                    dtpPayDateStart.SelectedDateTime??dt,
                                    dtpPayDateEnd.SelectedDateTime??dt,
                                    dtpReturnDateStart.SelectedDateTime??dt,
                                    dtpReturnDateEnd.SelectedDateTime??dt,
                                    dtpPassDateStart.SelectedDateTime??dt,
                                    dtpPassDateEnd.SelectedDateTime??dt,
                                    dtpVosolDateStart.SelectedDateTime??dt,
                                    dtpVosolDateEnd.SelectedDateTime??dt);
                            }

                            break;
                        }
                    case "tbiReceive":
                        {
                            var dt = DateTime.Now;
                            if (tbiReceive.IsSelected)
                                ucReceive.searchFrm(Filter,
                                    20,
                                    dtpReciveDateStart.SelectedDateTime??dt,
                                    dtpReciveDateEnd.SelectedDateTime??dt,
                                    dtpCalenderDateStart.SelectedDateTime??dt,
                                    dtpCalenderDateEnd.SelectedDateTime??dt,
                                    dtpPayDateStart.SelectedDateTime??dt,
                                    dtpPayDateEnd.SelectedDateTime??dt,
                                    dtpReturnDateStart.SelectedDateTime??dt,
                                    dtpReturnDateEnd.SelectedDateTime??dt,
                                    dtpPassDateStart.SelectedDateTime??dt,
                                    dtpPassDateEnd.SelectedDateTime??dt,
                                    dtpVosolDateStart.SelectedDateTime??dt,
                                    dtpVosolDateEnd.SelectedDateTime??dt);

                            break;
                        }
                    case "tbiCustomerPay":
                        {
                            var dt = DateTime.Now;
                            if (tbiCustomerPay.IsSelected)
                                ucCustomerPay.searchFrm(Filter,
                                    21,
                                    dtpReciveDateStart.SelectedDateTime??dt,
                                    dtpReciveDateEnd.SelectedDateTime??dt,
                                    dtpCalenderDateStart.SelectedDateTime??dt,
                                    dtpCalenderDateEnd.SelectedDateTime??dt,
                                    dtpPayDateStart.SelectedDateTime??dt,
                                    dtpPayDateEnd.SelectedDateTime??dt,
                                    dtpReturnDateStart.SelectedDateTime??dt,
                                    dtpReturnDateEnd.SelectedDateTime??dt,
                                    dtpPassDateStart.SelectedDateTime??dt,
                                    dtpPassDateEnd.SelectedDateTime??dt,
                                    dtpVosolDateStart.SelectedDateTime??dt,
                                    dtpVosolDateEnd.SelectedDateTime??dt);

                            break;
                        }
                    case "tbiOwnerPay":
                        {
                            var dt = DateTime.Now;

                            if (tbiOwnerPay.IsSelected)
                                ucOwnerPay.searchFrm(Filter,
                                    22,
                                    dtpReciveDateStart.SelectedDateTime??dt,
                                    dtpReciveDateEnd.SelectedDateTime??dt,
                                    dtpCalenderDateStart.SelectedDateTime??dt,
                                    dtpCalenderDateEnd.SelectedDateTime??dt,
                                    dtpPayDateStart.SelectedDateTime??dt,
                                    dtpPayDateEnd.SelectedDateTime??dt,
                                    dtpReturnDateStart.SelectedDateTime??dt,
                                    dtpReturnDateEnd.SelectedDateTime??dt,
                                    dtpPassDateStart.SelectedDateTime??dt,
                                    dtpPassDateEnd.SelectedDateTime??dt,
                                    dtpVosolDateStart.SelectedDateTime??dt,
                                    dtpVosolDateEnd.SelectedDateTime??dt);

                            break;
                        }
                    case "tbiPassed":
                        {
                            var dt = DateTime.Now;
                            if (tbiPassed.IsSelected)
                                ucPassed.searchFrm(Filter,
                                    23,
                                    dtpReciveDateStart.SelectedDateTime??dt,
                                    dtpReciveDateEnd.SelectedDateTime??dt,
                                    dtpCalenderDateStart.SelectedDateTime??dt,
                                    dtpCalenderDateEnd.SelectedDateTime??dt,
                                    dtpPayDateStart.SelectedDateTime??dt,
                                    dtpPayDateEnd.SelectedDateTime??dt,
                                    dtpReturnDateStart.SelectedDateTime??dt,
                                    dtpReturnDateEnd.SelectedDateTime??dt,
                                    dtpPassDateStart.SelectedDateTime??dt,
                                    dtpPassDateEnd.SelectedDateTime??dt,
                                    dtpVosolDateStart.SelectedDateTime??dt,
                                    dtpVosolDateEnd.SelectedDateTime??dt);

                            break;
                        }
                    case "tbiOwnerPassed":
                        {
                            var dt = DateTime.Now;

                            if (tbiOwnerPassed.IsSelected)
                                ucOwnerPassed.searchFrm(Filter,
                                    24,
                                    dtpReciveDateStart.SelectedDateTime??dt,
                                    dtpReciveDateEnd.SelectedDateTime??dt,
                                    dtpCalenderDateStart.SelectedDateTime??dt,
                                    dtpCalenderDateEnd.SelectedDateTime??dt,
                                    dtpPayDateStart.SelectedDateTime??dt,
                                    dtpPayDateEnd.SelectedDateTime??dt,
                                    dtpReturnDateStart.SelectedDateTime??dt,
                                    dtpReturnDateEnd.SelectedDateTime??dt,
                                    dtpPassDateStart.SelectedDateTime??dt,
                                    dtpPassDateEnd.SelectedDateTime??dt,
                                    dtpVosolDateStart.SelectedDateTime??dt,
                                    dtpVosolDateEnd.SelectedDateTime??dt);

                            break;
                        }
                    case "tbiCustomerPassed":
                        {
                            var dt = DateTime.Now;

                            if (tbiCustomerPassed.IsSelected)
                                ucCustomerPassed.searchFrm(Filter,
                                    25,
                                    dtpReciveDateStart.SelectedDateTime??dt,
                                    dtpReciveDateEnd.SelectedDateTime??dt,
                                    dtpCalenderDateStart.SelectedDateTime??dt,
                                    dtpCalenderDateEnd.SelectedDateTime??dt,
                                    dtpPayDateStart.SelectedDateTime??dt,
                                    dtpPayDateEnd.SelectedDateTime??dt,
                                    dtpReturnDateStart.SelectedDateTime??dt,
                                    dtpReturnDateEnd.SelectedDateTime??dt,
                                    dtpPassDateStart.SelectedDateTime??dt,
                                    dtpPassDateEnd.SelectedDateTime??dt,
                                    dtpVosolDateStart.SelectedDateTime??dt,
                                    dtpVosolDateEnd.SelectedDateTime??dt);

                            break;
                        }
                    // Code 27 goes with tbiReturnOwner and 26 with tbiReturnCustomer, matching
                    // chkOwnerReturn and chkCustomerReturn in setFilterSearch; these two cases are
                    // listed out of numeric order.
                    case "tbiReturnOwner":
                        {
                            var dt = DateTime.Now;

                            if (tbiReturnOwner.IsSelected)
                                ucReturnOwner.searchFrm(Filter,
                                    27,
                                    dtpReciveDateStart.SelectedDateTime??dt,
                                    dtpReciveDateEnd.SelectedDateTime??dt,
                                    dtpCalenderDateStart.SelectedDateTime??dt,
                                    dtpCalenderDateEnd.SelectedDateTime??dt,
                                    dtpPayDateStart.SelectedDateTime??dt,
                                    dtpPayDateEnd.SelectedDateTime??dt,
                                    dtpReturnDateStart.SelectedDateTime??dt,
                                    dtpReturnDateEnd.SelectedDateTime??dt,
                                    dtpPassDateStart.SelectedDateTime??dt,
                                    dtpPassDateEnd.SelectedDateTime??dt,
                                    dtpVosolDateStart.SelectedDateTime??dt,
                                    dtpVosolDateEnd.SelectedDateTime??dt);

                            break;
                        }
                    case "tbiReturnCustomer":
                        {
                            var dt = DateTime.Now;

                            if (tbiReturnCustomer.IsSelected)
                                ucReturnCustomer.searchFrm(Filter,
                                    26,
                                    dtpReciveDateStart.SelectedDateTime??dt,
                                    dtpReciveDateEnd.SelectedDateTime??dt,
                                    dtpCalenderDateStart.SelectedDateTime??dt,
                                    dtpCalenderDateEnd.SelectedDateTime??dt,
                                    dtpPayDateStart.SelectedDateTime??dt,
                                    dtpPayDateEnd.SelectedDateTime??dt,
                                    dtpReturnDateStart.SelectedDateTime??dt,
                                    dtpReturnDateEnd.SelectedDateTime??dt,
                                    dtpPassDateStart.SelectedDateTime??dt,
                                    dtpPassDateEnd.SelectedDateTime??dt,
                                    dtpVosolDateStart.SelectedDateTime??dt,
                                    dtpVosolDateEnd.SelectedDateTime??dt);

                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Expands a collapsed Expander when it or a child takes focus, and marks GotFocus handled
        /// so the bubbling event stops there. An Expander that is already open is left as is, and
        /// the event continues.
        /// </summary>
        private void Expander_GotFocus_1(object sender, RoutedEventArgs e)
        {

            // The direct cast throws if this handler is attached to anything other than an
            // Expander, and this method has no catch.
            Expander expande = (Expander)sender;

            if (expande.IsExpanded == false)
            {
                expande.IsExpanded = true;

                e.Handled = true;
            }
        }
        

        private void SearchCheck()
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// Runs the same search as a tab change on the currently selected tab, even when it is the
        /// tab searched last.
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Searchbtn();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Builds Filter as a chain of conditions joined by and, adding each one only when its
        /// control has a value. For example, serial 12, a cmbBankName item with Tag 5 and
        /// chkReceiveCheck unchecked give Check_SerialID.Contains("12") and Check_AllBankID =5 and
        /// Check_ReferID&lt;&gt;20. A parse failure on an amount or a Tag jumps to the catch, which
        /// reports it. Filter then keeps the conditions added so far, and Searchbtn still runs the
        /// search.
        /// </summary>
        void setFilterSearch()
        {
            try
            {
                // Reset first so conditions from the previous search never carry over.
                Filter = "";
                // Double quotes in the serial text are doubled before it is placed inside the
                // quoted Contains argument, so ab"c becomes Contains("ab""c"). Trim is used only
                // for the emptiness test; the untrimmed text goes into the filter.
                if (txtSerialCheck.Text.Trim() != "")
                    Filter = Filter != "" ? Filter + string.Format(" and  Check_SerialID.Contains(\"{0}\")", txtSerialCheck.Text.Replace("\"", "\"\"")) : string.Format("  Check_SerialID.Contains(\"{0}\")", txtSerialCheck.Text.Replace("\"", "\"\""));
                // The owner condition needs both a positive Customer_ID on FrmcmbOwnerCheck and a
                // non-placeholder selection in cmbOwnerCheck.
                if (FrmcmbOwnerCheck.CustomerCode.Customer_ID > 0 && cmbOwnerCheck.SelectedIndex > 0)
                    Filter = Filter != "" ? Filter + string.Format(" and  Check_CustomerID ={0}", FrmcmbOwnerCheck.CustomerCode.Customer_ID) : string.Format("  Check_CustomerID ={0}", FrmcmbOwnerCheck.CustomerCode.Customer_ID);

                // The receiver condition on Check_Recipient comes from a person, or failing that
                // from the bank combo. The radio handlers reset the hidden source to index 0, so
                // normally only the visible one passes its test.
                if (FrmcmbReceiverCheck.CustomerCode.Customer_ID > 0 && cmbReceiverCheck.SelectedIndex > 0)
                    Filter = Filter != "" ? Filter + string.Format(" and  Check_Recipient ={0}", FrmcmbReceiverCheck.CustomerCode.Customer_ID) : string.Format("  Check_Recipient ={0}", FrmcmbReceiverCheck.CustomerCode.Customer_ID);
                else if (cmbReceiverCheckBank.SelectedIndex > 0)
                {
                    // The Tag holds a Bank_ID set in the constructor. The same Check_Recipient
                    // column is therefore compared with either a customer ID or a bank ID,
                    // depending on the branch.
                    Filter = Filter != "" ? Filter + string.Format(" and  Check_Recipient ={0}", int.Parse((cmbReceiverCheckBank.SelectedItem as TextBlock).Tag.ToString())) : string.Format("  Check_Recipient ={0}", int.Parse((cmbReceiverCheckBank.SelectedItem as TextBlock).Tag.ToString()));
                }
                // The Tag is an AllBank_ID from the constructor; the placeholder at index 0 adds
                // nothing.
                if (cmbBankName.SelectedIndex > 0)
                    Filter = Filter != "" ? Filter + string.Format(" and Check_AllBankID ={0}", int.Parse((cmbBankName.SelectedItem as TextBlock).Tag.ToString()))
                    : string.Format(" Check_AllBankID ={0}", int.Parse((cmbBankName.SelectedItem as TextBlock).Tag.ToString()));

                // Convert.ToDecimal uses the current culture and throws on text that is not a
                // number, sending control to the catch. Start and end are handled separately, so
                // either bound can be used alone.
                if (txtStartAmount.Text.Trim() != "")
                    Filter = Filter != "" ? Filter + string.Format(" and Check_Amount>={0}", Convert.ToDecimal(txtStartAmount.Text.Trim())) : string.Format("  Check_Amount>={0}", Convert.ToDecimal(txtStartAmount.Text.Trim()));
                if (txtEndAmount.Text.Trim() != "")
                    Filter = Filter != "" ? Filter + string.Format(" and Check_Amount<={0}", Convert.ToDecimal(txtEndAmount.Text.Trim())) : string.Format("  Check_Amount<={0}", Convert.ToDecimal(txtEndAmount.Text.Trim()));

                // Each unchecked box excludes one Check_ReferID value. IsChecked is compared with
                // false, so a null state excludes nothing; with all eight boxes unchecked, eight
                // <> conditions are chained.
                if (chkReceiveCheck.IsChecked == false)
                    Filter = Filter != "" ? Filter + " and Check_ReferID<>20 " : "  Check_ReferID<>20 ";
                if (chkCustomerPay.IsChecked == false)
                    Filter = Filter != "" ? Filter + " and Check_ReferID<>21 " : "  Check_ReferID<>21 ";
                if (chkOwnerPay.IsChecked == false)
                    Filter = Filter != "" ? Filter + " and Check_ReferID<>22 " : "  Check_ReferID<>22 ";
                if (chkPassedCheck.IsChecked == false)
                    Filter = Filter != "" ? Filter + " and Check_ReferID<>23 " : "  Check_ReferID<>23 ";
                if (chkPassedOwner.IsChecked == false)
                    Filter = Filter != "" ? Filter + " and Check_ReferID<>24 " : "  Check_ReferID<>24 ";
                if (chkPassedCustomer.IsChecked == false)
                    Filter = Filter != "" ? Filter + " and Check_ReferID<>25 " : "  Check_ReferID<>25 ";
                if (chkCustomerReturn.IsChecked == false)
                    Filter = Filter != "" ? Filter + " and Check_ReferID<>26 " : "  Check_ReferID<>26 ";
                if (chkOwnerReturn.IsChecked == false)
                    Filter = Filter != "" ? Filter + " and Check_ReferID<>27 " : "  Check_ReferID<>27 ";

                // Each date pair adds a closed range when both pickers are set, otherwise a
                // one-sided bound. Each picker has a fixed placeholder index (@0 receive start, @1
                // receive end, up to @11) matching its position among the dates Searchbtn passes,
                // so an end-only bound uses @1 without @0.
                if (dtpReciveDateStart.SelectedDateTime != null && dtpReciveDateEnd.SelectedDateTime != null)
                {
                    if (Filter != "")
                        Filter += " and ";
                    Filter += "(Check_DeliveryDate >= @0 and Check_DeliveryDate <= @1)";
                }
                else if (dtpReciveDateStart.SelectedDateTime != null)
                {
                    if (Filter != "")
                        Filter += " and ";
                    Filter += "(Check_DeliveryDate >= @0)";
                }
                else if (dtpReciveDateEnd.SelectedDateTime != null)
                {
                    if (Filter != "")
                        Filter += " and ";
                    Filter += "(Check_DeliveryDate <= @1)";
                }
                if (dtpCalenderDateStart.SelectedDateTime != null && dtpCalenderDateEnd.SelectedDateTime != null)
                {
                    if (Filter != "")
                        Filter += " and ";
                    Filter += "(Check_CalendarDate >= @2 and Check_CalendarDate <= @3)";
                }
                else if (dtpCalenderDateStart.SelectedDateTime != null)
                {
                    if (Filter != "")
                        Filter += " and ";
                    Filter += "(Check_CalendarDate >= @2)";
                }
                else if (dtpCalenderDateEnd.SelectedDateTime != null)
                {
                    if (Filter != "")
                        Filter += " and ";
                    Filter += "(Check_CalendarDate <= @3)";
                }

                if (dtpPayDateStart.SelectedDateTime != null && dtpPayDateEnd.SelectedDateTime != null)
                {
                    if (Filter != "")
                        Filter += " and ";
                    Filter += "(Check_TransferDate >= @4 and Check_TransferDate <= @5)";
                }
                else if (dtpPayDateStart.SelectedDateTime != null)
                {
                    if (Filter != "")
                        Filter += " and ";
                    Filter += "(Check_TransferDate >= @4)";
                }
                else if (dtpPayDateEnd.SelectedDateTime != null)
                {
                    if (Filter != "")
                        Filter += " and ";
                    Filter += "(Check_TransferDate <= @5)";
                }

                if (dtpReturnDateStart.SelectedDateTime != null && dtpReturnDateEnd.SelectedDateTime != null)
                {
                    if (Filter != "")
                        Filter += " and ";
                    Filter += "(Check_ReturnsDate >= @6 and Check_ReturnsDate <= @7)";
                }
                else if (dtpReturnDateStart.SelectedDateTime != null)
                {
                    if (Filter != "")
                        Filter += " and ";
                    Filter += "(Check_ReturnsDate >= @6)";
                }
                else if (dtpReturnDateEnd.SelectedDateTime != null)
                {
                    if (Filter != "")
                        Filter += " and ";
                    Filter += "(Check_ReturnsDate <= @7)";
                }

                // The pass pair and the vosol pair both compare Check_RecoveryDate, with @8/@9 and
                // @10/@11 respectively, so setting both applies two ranges to that one column.
                if (dtpPassDateStart.SelectedDateTime != null && dtpPassDateEnd.SelectedDateTime != null)
                {
                    if (Filter != "")
                        Filter += " and ";
                    Filter += "(Check_RecoveryDate >= @8 and Check_RecoveryDate <= @9)";
                }
                else if (dtpPassDateStart.SelectedDateTime != null)
                {
                    if (Filter != "")
                        Filter += " and ";
                    Filter += "(Check_RecoveryDate >= @8)";
                }
                else if (dtpPassDateEnd.SelectedDateTime != null)
                {
                    if (Filter != "")
                        Filter += " and ";
                    Filter += "(Check_RecoveryDate <= @9)";
                }
                if (dtpVosolDateStart.SelectedDateTime != null && dtpVosolDateEnd.SelectedDateTime != null)
                {
                    if (Filter != "")
                        Filter += " and ";
                    Filter += "(Check_RecoveryDate >= @10 and Check_RecoveryDate <= @11)";
                }
                else if (dtpVosolDateStart.SelectedDateTime != null)
                {
                    if (Filter != "")
                        Filter += " and ";
                    Filter += "(Check_RecoveryDate >= @10)";
                }
                else if (dtpVosolDateEnd.SelectedDateTime != null)
                {
                    if (Filter != "")
                        Filter += " and ";
                    Filter += "(Check_RecoveryDate <= @11)";
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Switches the receiver choice to a person. It hides the bank combo and returns it to its
        /// placeholder, so the bank branch in setFilterSearch no longer applies. It does nothing
        /// until flagload is set.
        /// </summary>
        private void rdoPerson_Checked(object sender, RoutedEventArgs e)
        {
            if (flagload)
            {
                cmbReceiverCheckBank.Visibility = Visibility.Collapsed;
                cmbReceiverCheck.Visibility = Visibility.Visible;
                cmbReceiverCheckBank.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Switches the receiver choice to a bank. It shows the bank combo, gives
        /// FrmcmbReceiverCheck a new csCustomer, clears its label and returns cmbReceiverCheck to
        /// index 0, so the person branch in setFilterSearch fails its SelectedIndex test.
        /// </summary>
        private void rdobank_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (flagload)
                {
                    cmbReceiverCheckBank.Visibility = Visibility.Visible;
                    cmbReceiverCheck.Visibility = Visibility.Collapsed;
                    FrmcmbReceiverCheck.CustomerCode = new csCustomer();
                    FrmcmbReceiverCheck.lblSEarchPersonDef.Text = "";
                    cmbReceiverCheck.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Puts the cursor in the serial box once the control has loaded.
        /// </summary>
        private void ucChecks_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                txtSerialCheck.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Every edit of the serial text runs a full Searchbtn, which re-reads all the criteria,
        /// not just the serial, and searches the current tab.
        /// </summary>
        private void txtSerialCheck_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                Searchbtn();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// PreviewKeyDown tunnels from this control down, so this handler sees Q before the focused
        /// child does. e.Handled is not set, so the key press still continues its route.
        /// </summary>
        private void ucChecks_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // No modifier keys are tested, so Q alone or combined with Shift or Ctrl moves
                // focus to the serial box.
                if (e.Key == Key.Q)
                {

                    txtSerialCheck.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

    }
}
